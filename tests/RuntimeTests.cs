using System;
using Xunit;

public unsafe class RuntimeTests
{
	[Fact]
	public void RunsAsA32BitProcess()
	{
		Assert.Equal(4, IntPtr.Size);
		Assert.False(Environment.Is64BitProcess);
		Assert.Equal(24, sizeof(std.bm));
		Assert.Equal(112, sizeof(Json.Reader));
	}
}

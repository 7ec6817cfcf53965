/*
 * Checks the runtime helpers under the library: process width and the struct sizes the other
 * tests' offsets assume, byte scrambling, hex digits, byte I/O on a C file, time reading and
 * breakdown, and wide and narrow memory comparison. The file test works on a real FILE handle
 * opened through libc.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;

public unsafe class RuntimeTests
{
	/// <summary>
	/// tmpfile opens a temporary file for update, so bytes written can be read back after rewind.
	/// </summary>
	[DllImport("libc")] static extern _iobuf* tmpfile();
	[DllImport("libc")] static extern void rewind(_iobuf* file);
	[DllImport("libc")] static extern int fclose(_iobuf* file);

	[Fact]
	public void RunsAsA32BitProcess()
	{
		// Every raw offset in these tests assumes 4-byte pointers, a 24-byte string and a 112-byte
		// reader.
		Assert.Equal(4, IntPtr.Size);
		Assert.False(Environment.Is64BitProcess);
		Assert.Equal(24, sizeof(std.String));
		Assert.Equal(112, sizeof(Json.Reader));
	}

	[Theory]
	[InlineData("scramble me")]
	[InlineData("even length!")]
	public void ScrambleIsUndoneByUnscramble(string text)
	{
		byte[] bytes = Encoding.ASCII.GetBytes(text);
		fixed (byte* p = bytes)
		{
			Module1.Scramble(null, (sbyte*)p, bytes.Length);
			Assert.NotEqual(text, Encoding.ASCII.GetString(bytes));
			Module1.Unscramble(null, (sbyte*)p, bytes.Length);
		}
		Assert.Equal(text, Encoding.ASCII.GetString(bytes));
	}

	[Fact]
	public void HexDigitValueReadsBothLetterCases()
	{
		Assert.Equal(0, Module1.HexDigitValue(null, (byte)'0'));
		Assert.Equal(9, Module1.HexDigitValue(null, (byte)'9'));
		Assert.Equal(10, Module1.HexDigitValue(null, (byte)'a'));
		Assert.Equal(15, Module1.HexDigitValue(null, (byte)'F'));
		// A non-hex character yields 0, the same as '0'.
		Assert.Equal(0, Module1.HexDigitValue(null, (byte)'g'));
	}

	[Fact]
	public void BytesGoThroughAFile()
	{
		_iobuf* file = tmpfile();
		Assert.True(Module1.WriteByte((sbyte)'A', file));
		// -1 writes the byte 0xFF, which must count as success and later read back as data.
		Assert.True(Module1.WriteByte(-1, file));
		rewind(file);
		sbyte b = 0;
		Assert.True(Module1.ReadByte(&b, file));
		Assert.Equal((sbyte)'A', b);
		Assert.True(Module1.ReadByte(&b, file));
		Assert.Equal(-1, b);
		// At the end nothing is stored; a put-back 0xFF is not taken for EOF.
		Assert.False(Module1.ReadByte(&b, file));
		Assert.True(Module1.UnreadByte(&b, file));
		b = 0;
		Assert.True(Module1.ReadByte(&b, file));
		Assert.Equal(-1, b);
		fclose(file);
	}

	[Fact]
	public void TimeIsReadAndBrokenDown()
	{
		long stored;
		long now = Module1.CurrentTime(&stored);
		// The returned and stored times must agree and lie within five seconds of the managed
		// clock.
		Assert.Equal(now, stored);
		Assert.InRange(now - DateTimeOffset.UtcNow.ToUnixTimeSeconds(), -5L, 5L);
		long instant = 951782400L; // 2000-02-29 00:00:00 UTC
		int* fields = stackalloc int[9];
		Assert.Equal(0, Module1.LocalTime((tm*)fields, &instant));
		DateTime local = DateTimeOffset.FromUnixTimeSeconds(instant).ToLocalTime().DateTime;
		// The fields follow tm order, with month and day of year counted from 0 and the year
		// counted from 1900.
		Assert.Equal(new[] { local.Second, local.Minute, local.Hour, local.Day, local.Month - 1, local.Year - 1900, (int)local.DayOfWeek, local.DayOfYear - 1 },
			new[] { fields[0], fields[1], fields[2], fields[3], fields[4], fields[5], fields[6], fields[7] });
		long before = -1L, past = 32535216000L; // one second after the largest time, 3000-12-31 23:59:59 UTC
		// A negative time and one past the supported range fail with the same code.
		Assert.Equal(22, Module1.LocalTime((tm*)fields, &before));
		Assert.Equal(22, Module1.LocalTime((tm*)fields, &past));
		Assert.Equal(new[] { -1, -1, -1, -1, -1, -1, -1, -1, -1 }, new[] { fields[0], fields[1], fields[2], fields[3], fields[4], fields[5], fields[6], fields[7], fields[8] });
		Assert.Equal(22, Module1.LocalTime((tm*)fields, null));
	}

	[Fact]
	public void MemoryHelpersCompareUnsigned()
	{
		char* a = stackalloc char[4];
		Assert.True(Module1.wmemset(a, 'x', 4) == a);
		a[2] = '\u9000';
		char* b = stackalloc char[4];
		Module1.wmemset(b, 'x', 4);
		Assert.True(Module1.wmemchr(a, '\u9000', 4) == a + 2);
		Assert.True(Module1.wmemchr(a, 'y', 4) == null);
		// The result is exactly 1, not just any positive number.
		Assert.Equal(1, Module1.wmemcmp(a, b, 4));
		Assert.Equal(-1, Module1.CompareWideChars(b, a, 4));
		// The first two chars match; the difference is at index 2.
		Assert.Equal(0, Module1.CompareWideChars(a, b, 2));
		char wanted = '\u9000';
		Assert.True(Module1.FindWideChar(a, 4, &wanted) == a + 2);
		// The search stops at the given count, so the char at index 2 is not found with a count of
		// 2.
		Assert.True(Module1.FindWideChar(a, 2, &wanted) == null);
		sbyte* high = stackalloc sbyte[] { 65, -128 };
		sbyte* low = stackalloc sbyte[] { 65, 127 };
		// -128 is the byte 0x80, which sorts above 127 only when chars compare unsigned.
		Assert.Equal(1, Module1.CompareChars(high, low, 2));
		Assert.Equal(-1, Module1.CompareChars(low, high, 2));
		Assert.Equal(0, Module1.CompareChars(low, high, 1));
	}
}

using System.Runtime.InteropServices;

// The program's text helper class: [0] a string (DestroyLibFunc releases it).
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct CLibFunc
{
}

internal unsafe partial class Module1
{
	/// <summary>
	/// Reverses len bytes in place, swapping from both ends towards the middle (Scramble, Unscramble).
	/// </summary>
	internal static void reverse(byte* s, int len)
	{
		byte* end = s + len - 1;
		while (s < end)
		{
			byte swap = *s;
			*s = *end;
			*end = swap;
			s++;
			end--;
		}
	}
}

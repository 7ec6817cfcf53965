/*
 * Shared helpers and tests for the native narrow and wide strings, whose 24-byte layout keeps
 * short text inline and longer text on the heap. The helpers make zero-terminated copies,
 * construct strings in unmanaged memory and read text back. To read, they pick the buffer from the
 * capacity word at byte 20 and check the terminator each time. The tests cover the inline-to-heap
 * crossing, self-assignment, moves and ReplaceAll in both widths.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;

public unsafe class StringTests
{
	// A 0-terminated copy of text, freed with the process.
	internal static sbyte* C(string text)
	{
		// Encoded as UTF-8 with a trailing zero; the memory is never freed.
		byte[] bytes = Encoding.UTF8.GetBytes(text + "\0");
		IntPtr p = Marshal.AllocHGlobal(bytes.Length);
		Marshal.Copy(bytes, 0, p, bytes.Length);
		return (sbyte*)p;
	}

	internal static std.String* Str(string text)
	{
		std.String* s = (std.String*)Marshal.AllocHGlobal(24);
		Module1.ConstructEmptyString(s);
		Module1.StringAssignOperator(s, C(text));
		return s;
	}

	internal static string Text(std.String* s)
	{
		// A capacity below 16 means the text is in the inline buffer at byte 0; otherwise byte 0
		// holds the heap pointer.
		sbyte* p = *(int*)((byte*)s + 20) < 16 ? (sbyte*)s : *(sbyte**)s;
		Assert.Equal(0, p[Module1.StringSize(s)]);
		return new string(p, 0, (int)Module1.StringSize(s), Encoding.UTF8);
	}

	// A wide string laid out by hand (inline up to 7 chars, else outside memory), used only as a source.
	static std.WideString* WideView(string text)
	{
		byte* s = (byte*)Marshal.AllocHGlobal(24);
		// Eight chars fill the 16-byte inline buffer, so at most seven plus the terminator fit
		// inline.
		char* chars = text.Length < 8 ? (char*)s : (char*)Marshal.AllocHGlobal(2 * text.Length + 2);
		for (int i = 0; i <= text.Length; i++)
		{
			chars[i] = i < text.Length ? text[i] : '\0';
		}
		// A heap text's pointer goes at byte 0; byte 16 then gets the size and byte 20 a capacity
		// of at least 7, the inline limit.
		if (text.Length >= 8)
		{
			*(char**)s = chars;
		}
		*(int*)(s + 16) = text.Length;
		*(int*)(s + 20) = Math.Max(7, text.Length);
		return (std.WideString*)s;
	}

	static string WideText(std.WideString* s)
	{
		int size = *(int*)((byte*)s + 16);
		char* p = *(int*)((byte*)s + 20) < 8 ? (char*)s : *(char**)s;
		Assert.Equal('\0', p[size]);
		return new string(p, 0, size);
	}

	[Fact]
	public void StringsCrossFromInlineToHeap()
	{
		std.String* s = Str("0123456789abcde");
		// Fifteen chars plus the terminator fill the inline buffer exactly; appending 'f' makes 16
		// and forces the move to the heap.
		Assert.Equal(15, *(int*)((byte*)s + 20));
		Module1.StringAppendOperator(s, (sbyte)'f');
		Assert.True(*(int*)((byte*)s + 20) >= 16);
		Module1.StringAppendOperator(s, Str("+tail"));
		Assert.Equal("0123456789abcdef+tail", Text(s));
		Module1.StringAssignOperator(s, C("short"));
		Assert.Equal("short", Text(s));
		Module1.DestroyString(null, s);
		// Destruction resets the capacity to the inline value 15 and leaves the string empty.
		Assert.Equal(15, *(int*)((byte*)s + 20));
		Assert.True(Module1.StringEmpty(s));
		std.String* filled = (std.String*)Marshal.AllocHGlobal(24);
		Module1.ConstructString(filled, 16u, (sbyte)'z');
		Assert.Equal(new string('z', 16), Text(filled));
	}

	[Fact]
	public void AssigningFromItselfKeepsTheText()
	{
		std.String* s = Str("abcdefghijklmnopqrstuvwxyz");
		Module1.StringAssignOperator(s, s);
		Assert.Equal("abcdefghijklmnopqrstuvwxyz", Text(s));
		// Text from inside the same heap block, then from inside the inline buffer.
		Module1.StringAssignOperator(s, *(sbyte**)s + 20);
		Assert.Equal("uvwxyz", Text(s));
		s = Str("uvwxyz");
		Module1.StringAssignOperator(s, (sbyte*)s + 3);
		Assert.Equal("xyz", Text(s));
	}

	[Fact]
	public void MoveLeavesTheSourceEmptyAndUsable()
	{
		std.String* source = Str("a heap string of some length");
		std.String* target = (std.String*)Marshal.AllocHGlobal(24);
		// Move-constructing into raw memory: the target takes the heap text and the source is left
		// as a usable empty string.
		Module1.ConstructStringByMove(target, source);
		Assert.Equal("a heap string of some length", Text(target));
		Assert.Equal("", Text(source));
		Module1.StringAppendOperator(source, C("again"));
		Assert.Equal("again", Text(source));
		Module1.ConstructStringByMove(target, source);
		Assert.Equal("again", Text(target));
	}

	[Theory]
	[InlineData("a-b-c-d", "-", "--", "a--b--c--d")]
	[InlineData("a--b--c", "--", "-", "a-b-c")]
	[InlineData("one two", "o", "oo", "oone twoo")]
	[InlineData("nothing here", "xyz", "!", "nothing here")]
	[InlineData("abc", "", "x", "abc")]
	public void ReplaceAllReplacesEveryMatchOnce(string source, string old, string replacement, string expected)
	{
		// "oone twoo" shows each match is replaced once and inserted text is not searched again;
		// an empty pattern replaces nothing.
		std.String* s = Str(source);
		Module1.ReplaceAll(null, s, Str(old), Str(replacement));
		Assert.Equal(expected, Text(s));
		// The same cases run on hand-built wide strings, copied into a wide string the library
		// owns.
		std.WideString* w = (std.WideString*)Marshal.AllocHGlobal(24);
		Module1.CopyWideString(w, WideView(source));
		Module1.ReplaceAll(null, w, WideView(old), WideView(replacement));
		Assert.Equal(expected, WideText(w));
		Module1.DestroyWideString(w);
		Assert.Equal("", WideText(w));
	}
}

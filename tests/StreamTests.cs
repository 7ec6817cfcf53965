/*
 * Drives the native string buffer and the streams and styled writers built on it. A helper opens a
 * 64-byte buffer in a given mode with a stream over it, so text written through the output calls
 * is read back by line reads and underflow. Tests read internal words directly: stream state in
 * its first word, buffer state at byte 60, and the writers' document, indent and child-value
 * fields at fixed offsets. The open mode decides whether written text can be read back.
 */
using System.Runtime.InteropServices;
using Xunit;
using static StringTests;

public unsafe class StreamTests
{
	// A string buffer opened with mode and a stream over it.
	static std.InputStream* Stream(int mode, out std.StringBuffer* buffer)
	{
		buffer = Module1.ConstructStringBuffer((std.StringBuffer*)Marshal.AllocHGlobal(64), mode);
		return (std.InputStream*)Module1.ConstructStream((std.ios_base*)Marshal.AllocHGlobal(12), buffer);
	}

	static string Line(std.InputStream* s)
	{
		// The line starts as "?" so a read that extracts nothing leaves a visible marker.
		std.String* line = Str("?");
		Module1.InputStreamReadLine(s, line, (sbyte)'\n');
		return Text(line);
	}

	static int State(std.StringBuffer* b) => *(int*)((byte*)b + 60);

	[Fact]
	public void StyledStreamWriterTextReadsBackLineByLine()
	{
		std.InputStream* s = Stream(3, out std.StringBuffer* b);
		Json.StyledStreamWriter* w = stackalloc Json.StyledStreamWriter[1];
		// The writer takes the stream pointer as an int, which fits because the process is 32-bit.
		Module1.ConstructStyledStreamWriter(w, (int)s, C("  "));
		Module1.StyledStreamWriterPushValue(w, Str("a"));
		Module1.StyledStreamWriterWriteIndent(w);
		Module1.StyledStreamWriterIndent(w);
		Module1.StyledStreamWriterWriteWithIndent(w, Str("b"));
		// The text reads "a", an empty line, then "b" under the two-space indent added by Indent.
		Assert.Equal("a", Line(s));
		Assert.Equal("", Line(s));
		Assert.Equal(0, *(int*)s);
		Assert.Equal("  b", Line(s));
		// The stream's first word becomes 1 once the last, unterminated line reaches the end, and
		// 3 when the next read finds nothing and leaves "?".
		Assert.Equal(1, *(int*)s);
		Assert.Equal("?", Line(s));
		Assert.Equal(3, *(int*)s);
		Module1.StyledStreamWriterUnindent(w);
		// The indent string lives at byte 16 of the stream writer; unindenting drops the two
		// spaces.
		Assert.Equal("", Text((std.String*)((byte*)w + 16)));
		Module1.StringBufferTidy(b);
	}

	[Fact]
	public void PushBuffersChildValuesOnlyWhileFlagged()
	{
		Json.StyledWriter* w = stackalloc Json.StyledWriter[1];
		Module1.ConstructStyledWriter(w);
		// Before the flag at byte 72 is set, "a" goes to the document at byte 16; after it, "b"
		// goes to the child-value vector at byte 4.
		Module1.StyledWriterPushValue(w, Str("a"));
		*((byte*)w + 72) = 1;
		Module1.StyledWriterPushValue(w, Str("b"));
		Assert.Equal("a", Text((std.String*)((byte*)w + 16)));
		Assert.Equal("b", Text(Module1.StringVectorAt((std.StringVector*)((byte*)w + 4), 0)));
		std.InputStream* s = Stream(3, out std.StringBuffer* b);
		Json.StyledStreamWriter* sw = stackalloc Json.StyledStreamWriter[1];
		Module1.ConstructStyledStreamWriter(sw, (int)s, C(""));
		*((byte*)sw + 68) = 1;
		// The stream writer's flag is at byte 68 and its vector at byte 0; with the flag set
		// nothing reaches the stream, so underflow finds no input.
		Module1.StyledStreamWriterPushValue(sw, Str("c"));
		Assert.Equal("c", Text(Module1.StringVectorAt((std.StringVector*)sw, 0)));
		Assert.Equal(-1, Module1.StringBufferUnderflow(b));
	}

	[Fact]
	public void StyledWriterIndentsByWhatTheDocumentEndsIn()
	{
		Json.StyledWriter* w = stackalloc Json.StyledWriter[1];
		Module1.ConstructStyledWriter(w);
		std.String* doc = (std.String*)((byte*)w + 16);
		Module1.StringAssignOperator((std.String*)((byte*)w + 40), C("   "));
		// With a three-space indent: on the empty document "a" gets only the indent; after a
		// letter "b" gets a newline plus indent; after the appended newline "c" gets only the
		// indent; after the appended space "d" is written bare.
		Module1.StyledWriterWriteWithIndent(w, Str("a"));
		Module1.StyledWriterWriteWithIndent(w, Str("b"));
		Module1.StringAppendOperator(doc, (sbyte)'\n');
		Module1.StyledWriterWriteWithIndent(w, Str("c"));
		Module1.StringAppendOperator(doc, (sbyte)' ');
		Module1.StyledWriterWriteWithIndent(w, Str("d"));
		Assert.Equal("   a\n   b\n   c d", Text(doc));
		Module1.StyledWriterUnindent(w);
		Assert.Equal("", Text((std.String*)((byte*)w + 40)));
	}

	[Fact]
	public void PutBackNeedsAReadCharAndKeepsConstantText()
	{
		std.InputStream* s = Stream(3, out std.StringBuffer* b);
		Module1.OutputStreamWriteChar((int)s, (sbyte)'a');
		// Nothing has been read yet, so there is no position to put a character back into.
		Assert.Equal(-1, Module1.StringBufferPutBack(b, 'a'));
		Module1.InputStreamReadLine(s, Str(""), (sbyte)'a');
		*(int*)((byte*)b + 60) |= 2;
		// With bit 2 of the buffer state set by hand, only the character just read may be put
		// back.
		Assert.Equal(-1, Module1.StringBufferPutBack(b, 'x'));
		Assert.Equal('a', Module1.StringBufferPutBack(b, 'a'));
		Assert.Equal('a', Module1.StringBufferUnderflow(b));
	}

	[Fact]
	public void UnderflowSeesLaterWritesUnlessModeBarsIt()
	{
		std.InputStream* s = Stream(3, out std.StringBuffer* b);
		Module1.OutputStreamWriteString((int)s, Str("a\n"));
		Assert.Equal("a", Line(s));
		// All written text has been read, so underflow reports the end with -1.
		Assert.Equal(-1, Module1.StringBufferUnderflow(b));
		// Past the first block: the buffer grows and keeps the read position.
		Module1.OutputStreamWriteString((int)s, Str(new string('b', 40)));
		Assert.Equal('b', Module1.StringBufferUnderflow(b));
		// Mode 2 takes the write yet offers nothing to read back; in mode 1 the write itself
		// leaves 4 in the stream's first word.
		s = Stream(2, out b);
		Module1.OutputStreamWriteChar((int)s, (sbyte)'x');
		Assert.Equal(-1, Module1.StringBufferUnderflow(b));
		s = Stream(1, out b);
		Module1.OutputStreamWriteChar((int)s, (sbyte)'x');
		Assert.Equal(4, *(int*)s);
		Assert.Equal(-1, Module1.StringBufferUnderflow(b));
	}

	[Fact]
	public void TidyFreesAnOwnedBufferOnce()
	{
		std.InputStream* s = Stream(3, out std.StringBuffer* b);
		Module1.OutputStreamWriteChar((int)s, (sbyte)'a');
		// The single write set the buffer state to 1; the second Tidy must find nothing left to
		// free.
		Assert.Equal(1, State(b));
		Module1.StringBufferTidy(b);
		Module1.StringBufferTidy(b);
		Assert.Equal(0, State(b));
		Assert.Equal(-1, Module1.StringBufferUnderflow(b));
	}

	[Fact]
	public void GetStateMapsOpenModes()
	{
		Assert.Equal(2, Module1.StringBufferGetState(null, 1));
		Assert.Equal(4, Module1.StringBufferGetState(null, 2));
		Assert.Equal(0, Module1.StringBufferGetState(null, 3));
		Assert.Equal(12, Module1.StringBufferGetState(null, 10));
		Assert.Equal(16, Module1.StringBufferGetState(null, 7));
	}

	[Fact]
	public void FlagsAndPositions()
	{
		var ios = (std.ios_base*)Stream(3, out _);
		Module1.SetUppercase(Module1.SetHex(ios));
		// SetHex returns the stream it was given, so SetUppercase chains on it; both set bits in
		// the flags word at byte 4.
		Assert.Equal(0x805, *(int*)((byte*)ios + 4));
		std.StreamPosition* p = stackalloc std.StreamPosition[1];
		// 5000000000 does not fit in 32 bits, so the round trip shows the offset is kept as 64
		// bits; the 3 stored at byte 8 is added to it.
		Module1.StreamPositionFromOffset(p, 5000000000L);
		*(long*)((byte*)p + 8) = 3;
		Assert.Equal(5000000003L, Module1.StreamPositionToOffset(p));
		Json.FastWriter* f = stackalloc Json.FastWriter[1];
		Module1.EnableYamlCompatibility(f);
		Assert.Equal(1, *((byte*)f + 28));
	}

	[Fact]
	public void ControlCharactersAreOneTo31()
	{
		// 0 is the string terminator and -1 a negative char, so neither counts.
		Assert.False(Module1.IsControlCharacter(0));
		Assert.True(Module1.IsControlCharacter(1));
		Assert.True(Module1.IsControlCharacter(31));
		Assert.False(Module1.IsControlCharacter(32));
		Assert.False(Module1.IsControlCharacter(-1));
		Assert.True(Module1.ContainsControlCharacter(C("ab\tc")));
		// The scan stops at the terminator, so the tab after it is never seen.
		Assert.False(Module1.ContainsControlCharacter(C("abc\0\t")));
	}
}

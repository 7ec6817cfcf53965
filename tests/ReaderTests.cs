/*
 * Parses JSON text with the native reader and inspects the value tree and error list through raw
 * offsets. The helpers allocate a 112-byte reader and a 16-byte null root. They look members up by
 * key, and array elements by index through the value's map, since arrays keep elements in the same
 * kind of map keyed by index. The tests cover each value kind and escape, where comments attach
 * when collection is on, the strict root rule, and line and column of errors for each newline
 * style.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;
using static StringTests;

public unsafe class ReaderTests
{
	/// <summary>
	/// Strict mode takes its features from FeaturesStrictMode; the other overload uses the reader's
	/// own defaults.
	/// </summary>
	static Json.Reader* NewReader(bool strict = false)
	{
		Json.Reader* r = (Json.Reader*)Marshal.AllocHGlobal(112);
		Json.Features f;
		return strict ? Module1.ConstructReader(r, Module1.FeaturesStrictMode(&f)) : Module1.ConstructReader(r);
	}

	static bool Parse(Json.Reader* r, string doc, out Json.Value* root, bool collect = false)
	{
		// The root starts as a null value in fresh unmanaged memory; ReaderParse fills it in place
		// and returns whether parsing succeeded.
		root = Module1.ConstructValue((Json.Value*)Marshal.AllocHGlobal(16), Json.ValueType.nullValue);
		return Module1.ReaderParse(r, Str(doc), root, collect);
	}

	static Json.Value* Member(Json.Value* v, string key) => Module1.ValueConstMemberByString(v, Str(key));

	static Json.Value* At(Json.Value* array, int i)
	{
		Json.Value.CZString key;
		std.MapIterator it;
		// The value's first word points to its map, so an index lookup is a map find with an index
		// CZString followed by an iterator dereference.
		Module1.TreeFind(*(std.MapTree**)array, &it, Module1.ConstructCZStringIndex(&key, i));
		return Module1.ValueIteratorDeref((Json.ValueIteratorBase*)&it);
	}

	static byte[] Bytes(sbyte* s)
	{
		int n = 0;
		while (s[n] != 0) n++;
		byte[] b = new byte[n];
		Marshal.Copy((IntPtr)s, b, 0, n);
		return b;
	}

	static string Comment(Json.Value* v, Json.CommentPlacement at)
	{
		// The comment slots are a pointer at byte 12, indexed by placement; a missing slot array
		// and an empty slot both give null.
		sbyte** slots = *(sbyte***)((byte*)v + 12);
		return slots == null || slots[(int)at] == null ? null : Encoding.ASCII.GetString(Bytes(slots[(int)at]));
	}

	[Fact]
	public void ParsesNestedValuesOfEveryKind()
	{
		Json.Value* root;
		// 4000000000 is too big for int, so it is expected as uint, while 2e3 is read as a real
		// even though it is whole.
		Assert.True(Parse(NewReader(), "{\"o\": {\"a\": [-12, 4000000000, 1.5, 2e3, true, false, null, []]},\n"
			+ " \"s\": \"q\\\" b\\\\ s\\/ \\b\\f\\n\\r\\t \\u00e9 \\ud83d\\ude00 \\uD836\\uDC00\", \"n\": [1e400, -1e400]}", out root));
		Json.Value* a = Member(Member(root, "o"), "a");
		Assert.Equal(Json.ValueType.arrayValue, Module1.ValueGetType(a));
		Assert.True(Module1.ValueIsValidIndex(a, 7u));
		Assert.False(Module1.ValueIsValidIndex(a, 8u));
		Assert.Equal(Json.ValueType.intValue, Module1.ValueGetType(At(a, 0)));
		Assert.Equal(-12, *(int*)At(a, 0));
		Assert.Equal(Json.ValueType.uintValue, Module1.ValueGetType(At(a, 1)));
		Assert.Equal(4000000000u, *(uint*)At(a, 1));
		Assert.Equal(Json.ValueType.realValue, Module1.ValueGetType(At(a, 2)));
		Assert.Equal(1.5, *(double*)At(a, 2));
		Assert.Equal(Json.ValueType.realValue, Module1.ValueGetType(At(a, 3)));
		Assert.Equal(2000.0, *(double*)At(a, 3));
		Assert.True(Module1.ValueIsBool(At(a, 4)) && *(bool*)At(a, 4));
		Assert.True(Module1.ValueIsBool(At(a, 5)) && !*(bool*)At(a, 5));
		Assert.True(Module1.ValueIsNull(At(a, 6)));
		Assert.Equal(Json.ValueType.arrayValue, Module1.ValueGetType(At(a, 7)));
		Json.Value* s = Member(root, "s");
		Assert.True(Module1.ValueIsString(s));
		Assert.Equal(0x100, *(int*)((byte*)s + 8) & 0x100);
		byte[] expected = { (byte)'q', (byte)'"', 32, (byte)'b', (byte)'\\', 32, (byte)'s', (byte)'/', 32, 8, 12, 10, 13, 9, 32,
			0xC3, 0xA9, 32, 0xF0, 0x9F, 0x98, 0x80, 32, 0xF0, 0x9D, 0xA0, 0x80 };
		Assert.Equal(expected, Bytes(Module1.ValueAsCString(s)));
		// Past the double range: infinity, as %lf reads it.
		Assert.Equal(double.PositiveInfinity, *(double*)At(Member(root, "n"), 0));
		Assert.Equal(double.NegativeInfinity, *(double*)At(Member(root, "n"), 1));
	}

	[Fact]
	public void CommentsSkippedOrAttached()
	{
		const string doc = "// before\n{\"a\": 1, // same\n \"b\": /* b */ 2}\n/* after */";
		Json.Value* root;
		Assert.True(Parse(NewReader(), doc, out root));
		Assert.Equal(2, *(int*)Member(root, "b"));
		// Without collection, neither the root nor a member carries any comment.
		Assert.False(Module1.StyledWriterHasCommentForValue(null, root));
		Assert.False(Module1.StyledWriterHasCommentForValue(null, Member(root, "a")));

		Assert.True(Parse(NewReader(), doc, out root, true));
		Assert.Equal("// before\n", Comment(root, Json.CommentPlacement.commentBefore));
		Assert.Equal("/* after */", Comment(root, Json.CommentPlacement.commentAfter));
		// A comment on the same line after a value's comma attaches to that value, while one just
		// before a value attaches before it.
		Assert.Equal("// same\n", Comment(Member(root, "a"), Json.CommentPlacement.commentAfterOnSameLine));
		Assert.Equal("/* b */", Comment(Member(root, "b"), Json.CommentPlacement.commentBefore));
		Assert.Null(Comment(Member(root, "b"), Json.CommentPlacement.commentAfterOnSameLine));

		// A /* */ comment running onto the next line goes before the next value; comments before one value join.
		Assert.True(Parse(NewReader(), "[1 /* a\n b */, 2]", out root, true));
		Assert.Null(Comment(At(root, 0), Json.CommentPlacement.commentAfterOnSameLine));
		Assert.Equal("/* a\n b */", Comment(At(root, 1), Json.CommentPlacement.commentBefore));
		Assert.True(Parse(NewReader(), "/*a*/ /*b*/ 1", out root, true));
		Assert.Equal("/*a*/\n/*b*/", Comment(root, Json.CommentPlacement.commentBefore));
	}

	[Fact]
	public void StrictRootMustBeArrayOrObject()
	{
		Json.Value* root;
		Assert.True(Parse(NewReader(), "5", out root));
		// A strict reader rejects a bare number as the root.
		Assert.False(Parse(NewReader(true), "5", out root));
		Assert.True(Parse(NewReader(true), "{}", out root));
		// Features without comments collect none.
		Assert.True(Parse(NewReader(true), "[1] // c", out root, true));
		Assert.False(Module1.StyledWriterHasCommentForValue(null, root));
		Parse(NewReader(true), "[/* c */ 1]", out root, true);
		Assert.False(Module1.StyledWriterHasCommentForValue(null, root) || Module1.StyledWriterHasCommentForValue(null, At(root, 0)));
	}

	[Theory]
	[InlineData("\n")]
	[InlineData("\r")]
	[InlineData("\r\n")]
	public void ErrorsAtLineAndColumn(string nl)
	{
		var cases = new[] {
			("{\"a\": 1,{0} \"b\" 2}", 2, 6),
			("[1,{0}{0}2 3]", 3, 3),
			("[{0}\"a\\x\"]", 2, 1),
			("[1,{0} 1.2.3]", 2, 2),
			("{\"a\":{0}1", 2, 2),
		};
		foreach (var (doc, line, column) in cases)
		{
			Json.Reader* r = NewReader();
			Json.Value* root;
			Assert.False(Parse(r, doc.Replace("{0}", nl), out root));
			// The reader's error deque starts at byte 20 and must hold exactly one entry.
			Assert.Equal(1u, Module1.ErrorInfoDequeSize((std.ErrorInfoDeque*)((byte*)r + 20)));
			// The first error is reached through the block table at byte 24; its location pointer
			// sits at byte 4 of the entry.
			byte* info = **(byte***)((byte*)r + 24);
			int l, c;
			Module1.ReaderGetLocationLineAndColumn(r, *(sbyte**)(info + 4), &l, &c);
			Assert.Equal((line, column), (l, c));
		}
	}
}

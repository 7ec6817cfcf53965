/*
 * Tests the native JSON value: member insertion and lookup by several key types, size and index
 * rules, teardown of large member maps, comments, comparison operators, and map iteration and
 * search. Values are 16-byte blocks in unmanaged memory. Objects and arrays keep members in a map
 * reached through the value's first word, which the iterator and map tests walk directly. Helpers
 * build null values, objects whose members hold each key's char code, and raw CZString keys.
 */
using System.Runtime.InteropServices;
using Xunit;
using static StringTests;
using V = Json.Value;

public unsafe class ValueTests
{
	static V* New() => Module1.ConstructValue((V*)Marshal.AllocHGlobal(16), Json.ValueType.nullValue);

	// An object with one member per char of keys, each holding its char code.
	static V* Object(string keys)
	{
		// The fresh null value is re-constructed as an object; each member is created by insertion
		// and then constructed with an int.
		V* v = Module1.ConstructValue(New(), Json.ValueType.objectValue);
		foreach (char c in keys)
		{
			Module1.ConstructValue(Module1.ValueMemberOrInsert(v, C(c.ToString())), (int)c);
		}
		return v;
	}

	static V.CZString* Key(string s)
	{
		// A CZString built by hand: the key pointer at byte 0 and 0 at byte 4.
		V.CZString* k = (V.CZString*)Marshal.AllocHGlobal(8);
		*(sbyte**)k = C(s);
		*(int*)((byte*)k + 4) = 0;
		return k;
	}

	[Fact]
	public void MembersByCharStdStringAndStaticKeys()
	{
		V* v = New();
		// Inserting into a null value turns it into an object.
		Module1.ConstructValue(Module1.ValueMemberOrInsert(v, C("b")), 2);
		Module1.ConstructValue(Module1.ValueMemberOrInsert(v, Str("a long key, past sixteen")), 1);
		Json.StaticString key;
		Module1.ConstructStaticString(&key, C("c"));
		Module1.ConstructValue(Module1.ValueMemberOrInsert(v, &key), 3);
		// A member inserted through a std string key is found through a char pointer key, and
		// lookup of an existing key adds nothing.
		Assert.Equal(1, *(int*)Module1.ValueMemberOrInsert(v, C("a long key, past sixteen")));
		Assert.Equal(3, *(int*)Module1.ValueConstMemberByString(v, Str("c")));
		Assert.Equal(2, *(int*)Module1.ValueMemberOrInsert(v, Str("b")));
		// A missing member reads as null, which LogicalNot treats as true.
		Assert.True(Module1.ValueLogicalNot(Module1.ValueConstMemberByString(v, Str("zz"))));
		Assert.Equal(3u, Module1.ValueSize(v));
		// Lookup on a null value also yields null.
		Assert.True(Module1.ValueLogicalNot(Module1.ValueConstMemberByString(New(), Str("a"))));
		Module1.DestroyValue(v);
	}

	[Fact]
	public void SizeEmptyAndValidIndex()
	{
		V* nul = New(), empty = Object(""), filled = Object("xy");
		Assert.True(Module1.ValueEmpty(nul) && Module1.ValueEmpty(empty));
		Assert.False(Module1.ValueEmpty(filled));
		Assert.Equal(0u, Module1.ValueSize(nul) + Module1.ValueSize(empty));
		Assert.Equal(2u, Module1.ValueSize(filled));
		// For an object, valid indices run below its member count.
		Assert.True(Module1.ValueIsValidIndex(filled, 1));
		Assert.False(Module1.ValueIsValidIndex(filled, 2) || Module1.ValueIsValidIndex(empty, 0));
		// An array's size is its last index + 1.
		V* array = Module1.ConstructValue(New(), Json.ValueType.arrayValue);
		foreach (int i in new[] { 4, 0 })
		{
			Module1.FindOrInsertMember(array, Module1.ConstructCZStringIndex((V.CZString*)Marshal.AllocHGlobal(8), i));
		}
		// Indices 4 and 0 give size 5, not 2.
		Assert.Equal(5u, Module1.ValueSize(array));
		Assert.True(Module1.ValueIsValidIndex(array, 4) && !Module1.ValueIsValidIndex(array, 5));
	}

	[Fact]
	public void LongMemberChainsAreDestroyed()
	{
		// Ascending indices make a chain of right children, descending keys one of left children.
		V* array = Module1.ConstructValue(New(), Json.ValueType.arrayValue), obj = New();
		V.CZString key;
		// Keys from "40000" down to "20001" all have five digits, so text order matches numeric
		// order and each new key sorts before the last.
		for (int i = 0; i < 20000; i++)
		{
			Module1.FindOrInsertMember(array, Module1.ConstructCZStringIndex(&key, i));
			Module1.ValueMemberOrInsert(obj, C((40000 - i).ToString()));
		}
		Assert.Equal((20000u, 20000u), (Module1.ValueSize(array), Module1.ValueSize(obj)));
		// The test only needs both destroys to return on 20000-deep chains.
		Module1.DestroyValue(array);
		Module1.DestroyValue(obj);
	}

	[Fact]
	public void ClearEmptiesAnObjectThatStaysUsable()
	{
		V* v = Object("mcxae");
		// The value stays an object after Clear, so a new insert adds exactly one member.
		Module1.ValueClear(v);
		Assert.True(Module1.ValueEmpty(v));
		Module1.ValueMemberOrInsert(v, C("k"));
		Assert.Equal(1u, Module1.ValueSize(v));
		Module1.DestroyValue(v);
	}

	[Fact]
	public void CommentSetSeenAndReplaced()
	{
		V* v = Module1.ConstructValue(New(), 7);
		Assert.False(Module1.StyledWriterHasCommentForValue(null, v));
		Module1.ValueSetComment(v, C("// one"), Json.CommentPlacement.commentAfter);
		Assert.True(Module1.ValueHasComment(v, Json.CommentPlacement.commentAfter));
		Assert.False(Module1.ValueHasComment(v, Json.CommentPlacement.commentBefore));
		Assert.True(Module1.StyledWriterHasCommentForValue(null, v));
		Module1.ValueSetComment(v, C("/* two */"), Json.CommentPlacement.commentAfter);
		// The comment slots sit behind the pointer at byte 12 with commentAfter at index 2; the
		// second set replaced the first text.
		Assert.Equal("/* two */", new string((*(sbyte***)((byte*)v + 12))[2]));
		Module1.DestroyValue(v);
		// A null value that becomes an object keeps its comments.
		v = New();
		Module1.ValueSetComment(v, C("// keep me"), Json.CommentPlacement.commentBefore);
		Module1.ValueMemberOrInsert(v, C("a"));
		Assert.True(Module1.ValueHasComment(v, Json.CommentPlacement.commentBefore));
	}

	// The six operators for a < b, in the order <, <=, >=, >, ==, !=.
	static string Ops(V* a, V* b) => string.Concat(Module1.ValueLess(a, b) ? 1 : 0, Module1.ValueLessOrEqual(a, b) ? 1 : 0,
		Module1.ValueGreaterOrEqual(a, b) ? 1 : 0, Module1.ValueGreater(a, b) ? 1 : 0, Module1.ValueEquals(a, b) ? 1 : 0, Module1.ValueNotEquals(a, b) ? 1 : 0);

	static V* StringValue(string s)
	{
		Json.StaticString t;
		Module1.ConstructStaticString(&t, s == null ? null : C(s));
		return Module1.ConstructValue(New(), &t);
	}

	[Fact]
	public void ComparisonOperators()
	{
		// Each string is the six operator results for that relation, in Ops order.
		const string less = "110001", equal = "011010", greater = "001101";
		Assert.Equal(less, Ops(Module1.ConstructValue(New(), 1), Module1.ConstructValue(New(), 2)));
		Assert.Equal(greater, Ops(Module1.ConstructValue(New(), 2), Module1.ConstructValue(New(), 1)));
		// An int sorts before a string regardless of their contents.
		Assert.Equal(less, Ops(Module1.ConstructValue(New(), 9), StringValue("a")));
		Assert.Equal(equal, Ops(StringValue("abc"), StringValue("abc")));
		Assert.Equal(less, Ops(StringValue("abc"), StringValue("abd")));
		// A value from a null static string sorts before one from an empty string.
		Assert.Equal(less, Ops(StringValue(null), StringValue("")));
		// Size decides before members; then the first differing value.
		Assert.Equal(less, Ops(Object("z"), Object("ab")));
		V* changed = Object("ab");
		Module1.ConstructValue(Module1.ValueMemberOrInsert(changed, C("b")), 0);
		// Member "b" holds 98 in the first object and 0 in the second, so the first is greater.
		Assert.Equal(greater, Ops(Object("ab"), changed));
		Assert.Equal(equal, Ops(Object("ab"), Object("ab")));
	}

	[Fact]
	public void IteratorVisitsMembersInKeyOrderBothWays()
	{
		V* v = Object("mcxae");
		std.MapTree* map = *(std.MapTree**)v;
		// The iterators are set up by hand: the node word of it starts at the leftmost node and
		// end at the map's head node, the map's first word.
		Json.ValueIteratorBase it, end;
		*(std.MapNode**)&it = *Module1.TreeLeftmostNode(map);
		*(std.MapNode**)&end = *(std.MapNode**)map;
		((byte*)&it)[4] = ((byte*)&end)[4] = 0;
		string seen = "";
		for (; !Module1.ValueIteratorIsEqual(&it, &end); Module1.ValueIteratorIncrement(&it))
		{
			seen += (char)*(int*)Module1.ValueIteratorDeref(&it);
		}
		for (int i = 0; i < 5; i++)
		{
			Module1.ValueIteratorDecrement(&it);
			seen += (char)*(int*)Module1.ValueIteratorDeref(&it);
		}
		// Forward from the leftmost node visits "mcxae" in key order, "acemx"; five decrements
		// from end walk back "xmeca".
		Assert.Equal("acemxxmeca", seen);
	}

	[Fact]
	public void FindAndEqualRange()
	{
		std.MapTree* map = *(std.MapTree**)Object("bd");
		std.MapIterator b, c, d;
		std.MapIteratorRange range;
		Module1.TreeFind(map, &b, Key("b"));
		Module1.TreeFind(map, &d, Key("d"));
		Module1.TreeFind(map, &c, Key("c"));
		// The found node holds the value at byte 8, here the int 'd'.
		Assert.Equal('d', (char)*(int*)((byte*)Module1.MapIteratorDereference(&d) + 8));
		// A missing key gives the end position, the map's head node.
		Assert.Equal(*(int*)map, *(int*)&c);
		Module1.TreeEqualRange(map, &range, Key("b"));
		// The range for "b" runs from its node to the next key's node.
		Assert.Equal(new[] { *(int*)&b, *(int*)&d }, new[] { ((int*)&range)[0], ((int*)&range)[1] });
		Module1.TreeEqualRange(map, &range, Key("c"));
		// For the missing "c" both ends are the node of "d", the first key after it.
		Assert.Equal(new[] { *(int*)&d, *(int*)&d }, new[] { ((int*)&range)[0], ((int*)&range)[1] });
	}
}

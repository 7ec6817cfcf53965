using System.Runtime.InteropServices;
using Xunit;
using static StringTests;
using V = Json.Value;

public unsafe class ValueTests
{
	static V* New() => Module1.btc((V*)Marshal.AllocHGlobal(16), Json.ValueType.nullValue);

	// An object with one member per char of keys, each holding its char code.
	static V* Object(string keys)
	{
		V* v = Module1.btc(New(), Json.ValueType.objectValue);
		foreach (char c in keys)
		{
			Module1.btc(Module1.bud(v, C(c.ToString())), (int)c);
		}
		return v;
	}

	static V.CZString* Key(string s)
	{
		V.CZString* k = (V.CZString*)Marshal.AllocHGlobal(8);
		*(sbyte**)k = C(s);
		*(int*)((byte*)k + 4) = 0;
		return k;
	}

	[Fact]
	public void MembersByCharStdStringAndStaticKeys()
	{
		V* v = New();
		Module1.btc(Module1.bud(v, C("b")), 2);
		Module1.btc(Module1.bud(v, Str("a long key, past sixteen")), 1);
		Json.StaticString key;
		Module1.brg(&key, C("c"));
		Module1.btc(Module1.bud(v, &key), 3);
		Assert.Equal(1, *(int*)Module1.bud(v, C("a long key, past sixteen")));
		Assert.Equal(3, *(int*)Module1.dbv(v, Str("c")));
		Assert.Equal(2, *(int*)Module1.bud(v, Str("b")));
		Assert.True(Module1.bua(Module1.dbv(v, Str("zz"))));
		Assert.Equal(3u, Module1.bty(v));
		Assert.True(Module1.bua(Module1.dbv(New(), Str("a"))));
		Module1.DestroyValue(v);
	}

	[Fact]
	public void SizeEmptyAndValidIndex()
	{
		V* nul = New(), empty = Object(""), filled = Object("xy");
		Assert.True(Module1.btz(nul) && Module1.btz(empty));
		Assert.False(Module1.btz(filled));
		Assert.Equal(0u, Module1.bty(nul) + Module1.bty(empty));
		Assert.Equal(2u, Module1.bty(filled));
		Assert.True(Module1.buh(filled, 1));
		Assert.False(Module1.buh(filled, 2) || Module1.buh(empty, 0));
		// An array's size is its last index + 1.
		V* array = Module1.btc(New(), Json.ValueType.arrayValue);
		foreach (int i in new[] { 4, 0 })
		{
			Module1.FindOrInsertMember(array, Module1.bst((V.CZString*)Marshal.AllocHGlobal(8), i));
		}
		Assert.Equal(5u, Module1.bty(array));
		Assert.True(Module1.buh(array, 4) && !Module1.buh(array, 5));
	}

	[Fact]
	public void LongMemberChainsAreDestroyed()
	{
		// Ascending indices make a chain of right children, descending keys one of left children.
		V* array = Module1.btc(New(), Json.ValueType.arrayValue), obj = New();
		V.CZString key;
		for (int i = 0; i < 20000; i++)
		{
			Module1.FindOrInsertMember(array, Module1.bst(&key, i));
			Module1.bud(obj, C((40000 - i).ToString()));
		}
		Assert.Equal((20000u, 20000u), (Module1.bty(array), Module1.bty(obj)));
		Module1.DestroyValue(array);
		Module1.DestroyValue(obj);
	}

	[Fact]
	public void ClearEmptiesAnObjectThatStaysUsable()
	{
		V* v = Object("mcxae");
		Module1.bub(v);
		Assert.True(Module1.btz(v));
		Module1.bud(v, C("k"));
		Assert.Equal(1u, Module1.bty(v));
		Module1.DestroyValue(v);
	}

	[Fact]
	public void CommentSetSeenAndReplaced()
	{
		V* v = Module1.btc(New(), 7);
		Assert.False(Module1.StyledWriterHasCommentForValue(null, v));
		Module1.buw(v, C("// one"), Json.CommentPlacement.commentAfter);
		Assert.True(Module1.bux(v, Json.CommentPlacement.commentAfter));
		Assert.False(Module1.bux(v, Json.CommentPlacement.commentBefore));
		Assert.True(Module1.StyledWriterHasCommentForValue(null, v));
		Module1.buw(v, C("/* two */"), Json.CommentPlacement.commentAfter);
		Assert.Equal("/* two */", new string((*(sbyte***)((byte*)v + 12))[2]));
		Module1.DestroyValue(v);
		// A null value that becomes an object keeps its comments.
		v = New();
		Module1.buw(v, C("// keep me"), Json.CommentPlacement.commentBefore);
		Module1.bud(v, C("a"));
		Assert.True(Module1.bux(v, Json.CommentPlacement.commentBefore));
	}

	// The six operators for a < b, in the order <, <=, >=, >, ==, !=.
	static string Ops(V* a, V* b) => string.Concat(Module1.btl(a, b) ? 1 : 0, Module1.btm(a, b) ? 1 : 0,
		Module1.btn(a, b) ? 1 : 0, Module1.bto(a, b) ? 1 : 0, Module1.btp(a, b) ? 1 : 0, Module1.btq(a, b) ? 1 : 0);

	static V* StringValue(string s)
	{
		Json.StaticString t;
		Module1.brg(&t, s == null ? null : C(s));
		return Module1.btc(New(), &t);
	}

	[Fact]
	public void ComparisonOperators()
	{
		const string less = "110001", equal = "011010", greater = "001101";
		Assert.Equal(less, Ops(Module1.btc(New(), 1), Module1.btc(New(), 2)));
		Assert.Equal(greater, Ops(Module1.btc(New(), 2), Module1.btc(New(), 1)));
		Assert.Equal(less, Ops(Module1.btc(New(), 9), StringValue("a")));
		Assert.Equal(equal, Ops(StringValue("abc"), StringValue("abc")));
		Assert.Equal(less, Ops(StringValue("abc"), StringValue("abd")));
		Assert.Equal(less, Ops(StringValue(null), StringValue("")));
		// Size decides before members; then the first differing value.
		Assert.Equal(less, Ops(Object("z"), Object("ab")));
		V* changed = Object("ab");
		Module1.btc(Module1.bud(changed, C("b")), 0);
		Assert.Equal(greater, Ops(Object("ab"), changed));
		Assert.Equal(equal, Ops(Object("ab"), Object("ab")));
	}

	[Fact]
	public void IteratorVisitsMembersInKeyOrderBothWays()
	{
		V* v = Object("mcxae");
		std.qa* map = *(std.qa**)v;
		Json.ValueIteratorBase it, end;
		*(std.qq**)&it = *Module1.bxq(map);
		*(std.qq**)&end = *(std.qq**)map;
		((byte*)&it)[4] = ((byte*)&end)[4] = 0;
		string seen = "";
		for (; !Module1.bsh(&it, &end); Module1.bse(&it))
		{
			seen += (char)*(int*)Module1.bsd(&it);
		}
		for (int i = 0; i < 5; i++)
		{
			Module1.bsf(&it);
			seen += (char)*(int*)Module1.bsd(&it);
		}
		Assert.Equal("acemxxmeca", seen);
	}

	[Fact]
	public void FindAndEqualRange()
	{
		std.qa* map = *(std.qa**)Object("bd");
		std.po b, c, d;
		std.qp range;
		Module1.bwc(map, &b, Key("b"));
		Module1.bwc(map, &d, Key("d"));
		Module1.bwc(map, &c, Key("c"));
		Assert.Equal('d', (char)*(int*)((byte*)Module1.bwe(&d) + 8));
		Assert.Equal(*(int*)map, *(int*)&c);
		Module1.bxn(map, &range, Key("b"));
		Assert.Equal(new[] { *(int*)&b, *(int*)&d }, new[] { ((int*)&range)[0], ((int*)&range)[1] });
		Module1.bxn(map, &range, Key("c"));
		Assert.Equal(new[] { *(int*)&d, *(int*)&d }, new[] { ((int*)&range)[0], ((int*)&range)[1] });
	}
}

/*
 * Exercises the native containers through raw pointers, reading their fields at fixed word offsets
 * of a 32-bit layout. Each test builds a deque, vector or string in stack or unmanaged memory and
 * drives it through the Module1 calls. It then checks both the visible results and internal words
 * such as end and capacity. Pointer payloads are small integers cast to pointers, so elements are
 * stored and compared but never dereferenced.
 */
using System.Runtime.InteropServices;
using Xunit;
using static StringTests;

public unsafe class ContainerTests
{
	/// <summary>
	/// Builds an empty string in s before assigning, so s must already be writable memory the size
	/// of a string; the ANSI copy is freed at once, which relies on the assignment having copied
	/// the text.
	/// </summary>
	static void Str(std.String* s, string text)
	{
		System.IntPtr p = Marshal.StringToHGlobalAnsi(text);
		Module1.ConstructEmptyString(s);
		Module1.StringAssignOperator(s, (sbyte*)p);
		Marshal.FreeHGlobal(p);
	}

	[Fact]
	public void NodeStackPushesAcrossBlocksAndMapGrowth()
	{
		std.NodeStack* s = stackalloc std.NodeStack[1];
		Module1.ConstructNodeStack(s);
		Assert.True(Module1.NodeStackEmpty(s));
		for (int i = 1; i <= 40; i++)
		{
			// The integer posing as a pointer is only stored and read back, so each pushed value
			// is recognisable by its number.
			Json.Value* v = (Json.Value*)i;
			Module1.NodeStackPush(s, &v);
			Assert.Equal(i, (int)*Module1.NodeStackTop(s));
		}
		Assert.Equal(16, ((int*)s)[2]);
		int* it = stackalloc int[3];
		Module1.ValuePointerDequeConstIteratorAdopt((std.ValuePointerDequeConstIterator*)it, (std.ValuePointerDequeValue*)s);
		// Writing 37 into the iterator's third word and reading 38 shows that word counts from the
		// front: values 1 to 40 sit at positions 0 to 39.
		it[2] = 37;
		Assert.Equal(38, (int)*Module1.ValuePointerDequeIteratorValue((std.ValuePointerDequeIterator*)it));
		for (int i = 40; i > 0; i--)
		{
			Assert.Equal(i, (int)*Module1.NodeStackTop(s));
			Module1.NodeStackPop(s);
		}
		Assert.True(Module1.NodeStackEmpty(s));
		Json.Value* w = (Json.Value*)99;
		Module1.NodeStackPush(s, &w);
		Assert.Equal(99, (int)*Module1.NodeStackTop(s));
	}

	[Fact]
	public void ErrorListGrowsShrinksAndClears()
	{
		// Five words of stack, used directly as the deque object.
		int* e = stackalloc int[5];
		Module1.ErrorInfoDequeResize((std.ErrorInfoDeque*)e, 10);
		Assert.Equal(10u, Module1.ErrorInfoDequeSize((std.ErrorInfoDeque*)e));
		Assert.Equal(16, e[2]);
		// The element added by growth must read 0 at byte 28; it is reached through the tenth slot
		// of the table held in the second word.
		Assert.Equal(0, *(int*)(((byte**)e[1])[9] + 28));
		Module1.ErrorInfoDequeResize((std.ErrorInfoDeque*)e, 3);
		Assert.Equal(3u, Module1.ErrorInfoDequeSize((std.ErrorInfoDeque*)e));
		Module1.ErrorInfoDequeResize((std.ErrorInfoDeque*)e, 5);
		Assert.Equal(5u, Module1.ErrorInfoDequeSize((std.ErrorInfoDeque*)e));
		Module1.ErrorInfoDequeClear((std.ErrorInfoDeque*)e);
		// Clearing zeroes the table pointer and the three words after it, not just the size.
		Assert.Equal(new[] { 0, 0, 0, 0 }, new[] { e[1], e[2], e[3], e[4] });
	}

	[Fact]
	public void PointerVectorGrowsAndPushesItsOwnElement()
	{
		int* v = stackalloc int[3];
		Module1.ConstructPathArgumentPointerVector((std.PathArgumentPointerVector*)v);
		for (int i = 1; i <= 4; i++)
		{
			Json.PathArgument* p = (Json.PathArgument*)i;
			Module1.PathArgumentPointerVectorPushBack((std.PathArgumentPointerVector*)v, &p);
		}
		// End equals capacity here, so the next push must reallocate while its argument points
		// into the old storage.
		Assert.Equal(v[1], v[2]);
		// Pushes the vector's own second element; finding 2 at index 4 shows the value was read
		// before the old block was released.
		Module1.PathArgumentPointerVectorPushBack((std.PathArgumentPointerVector*)v, (Json.PathArgument**)v[0] + 1);
		int* a = (int*)v[0];
		Assert.Equal(new[] { 1, 2, 3, 4, 2 }, new[] { a[0], a[1], a[2], a[3], a[4] });
		Module1.DestroyPathArgumentPointerVector((std.PathArgumentPointerVector*)v);
		Assert.Equal(0, v[0]);
	}

	[Fact]
	public void StringVectorMovesCopiesAndClears()
	{
		std.StringVector* v = stackalloc std.StringVector[1];
		std.String* s = stackalloc std.String[1];
		Module1.ConstructStringVector(v);
		for (int i = 0; i < 3; i++)
		{
			Str(s, "long string number " + i);
			Module1.StringVectorPushBackMoved(v, s);
		}
		Assert.Equal(((int*)v)[1], ((int*)v)[2]);
		// The same case for strings: element 1 is moved in while the vector is full, its text
		// lands at index 3 and the moved-from slot reads empty.
		Module1.StringVectorPushBackMoved(v, Module1.StringVectorAt(v, 1));
		Assert.Equal("long string number 1", Text(Module1.StringVectorAt(v, 3)));
		Assert.Equal("long string number 2", Text(Module1.StringVectorAt(v, 2)));
		Assert.Equal("", Text(Module1.StringVectorAt(v, 1)));
		std.StringVectorIterator b, e;
		Module1.StringVectorBegin(v, &b);
		Module1.StringVectorEnd(v, &e);
		// Four 24-byte strings span 96 bytes between begin and end.
		Assert.Equal(96, *(int*)&e - *(int*)&b);
		Module1.StringVectorClear(v);
		// Clear keeps the storage, so the capacity word still differs from the start word.
		Assert.True(Module1.StringVectorEmpty(v) && ((int*)v)[2] != ((int*)v)[0]);
		Module1.DestroyStringVector(v);
		Assert.Equal(0, ((int*)v)[2]);

		// The bytes are passed as a StyledWriter with the flag at byte 72 set, so the pushed value
		// is copied into the string vector at byte 4 and s keeps its text.
		byte* w = stackalloc byte[76];
		w[72] = 1;
		Str(s, "a value that stays put");
		Module1.StyledWriterPushValue((Json.StyledWriter*)w, s);
		Assert.Equal("a value that stays put", Text(s));
		Assert.Equal("a value that stays put", Text(Module1.StringVectorAt((std.StringVector*)(w + 4), 0)));
		Module1.DestroyStringVector((std.StringVector*)(w + 4));
	}

	[Fact]
	public void UninitializedCopiesAndPathArgumentVectorDestroy()
	{
		std.String* s = stackalloc std.String[2];
		Str(s, "a text longer than fifteen");
		Str(s + 1, "short");
		// Room for two 24-byte strings; the copy constructs into raw memory without destroying
		// anything there first.
		std.String* d = (std.String*)Marshal.AllocHGlobal(48);
		Assert.True(Module1.UninitializedCopyStrings(s, s + 2, d, null) == d + 2);
		Assert.Equal("a text longer than fifteen", Text(d));
		Assert.Equal("short", Text(d + 1));
		// The long source's heap pointer differs from the copy's, so the text was duplicated
		// rather than shared.
		Assert.NotEqual(*(int*)s, *(int*)d);

		Json.PathArgument* p = stackalloc Json.PathArgument[2];
		Str((std.String*)p, "first key, long enough");
		Str((std.String*)(p + 1), "k");
		((long*)p)[3] = 0x200000005;
		// Room for two 32-byte path arguments: a 24-byte key string followed by 8 bytes that are
		// copied as they are, as the check on the copy's fourth long shows.
		Json.PathArgument* q = (Json.PathArgument*)Marshal.AllocHGlobal(64);
		Json.PathArgument* end = Module1.UninitializedCopyPathArguments(p, p + 2, q, null);
		Assert.True(end == q + 2);
		Assert.Equal("first key, long enough", Text((std.String*)q));
		Assert.Equal("k", Text((std.String*)(q + 1)));
		Assert.Equal(0x200000005, ((long*)q)[3]);
		// Three words set to the start and twice the end of the copies; destroying through them
		// zeroes all three.
		int* v = stackalloc int[3] { (int)q, (int)end, (int)end };
		Module1.DestroyPathArgumentVector((std.PathArgumentVector*)v);
		Assert.Equal(new[] { 0, 0, 0 }, new[] { v[0], v[1], v[2] });
	}
}

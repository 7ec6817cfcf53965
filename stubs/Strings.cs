// Stand-in for the C++ standard library's narrow (std.String) and wide (std.WideString) strings: tidy,
// assign, append, resize, find and replace in the 32-bit layout the converted code reads:
// [0..15] inline text or a heap pointer at [0], [16] size, [20] capacity. The text always ends in
// a 0 char. Narrow and wide share the helpers below, which take the char width in bytes.
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
	internal static void StringTidyStorage(std.String* self, [MarshalAs(UnmanagedType.U1)] bool built, uint newsize)
	{
		StringTidy((byte*)self, built, newsize, 1);
	}

	internal static std.String* StringAssign(std.String* self, std.String* right, uint off, uint count)
	{
		StringReplace((byte*)self, 0u, uint.MaxValue, StringText((byte*)right, 1) + off, StringCountFrom((byte*)right, off, count), 1);
		return self;
	}

	internal static std.String* StringAssign(std.String* self, sbyte* p, uint count)
	{
		StringReplace((byte*)self, 0u, uint.MaxValue, (byte*)p, count, 1);
		return self;
	}

	internal static std.String* StringAssign(std.String* self, uint count, sbyte ch)
	{
		StringReplaceWithChars((byte*)self, 0u, uint.MaxValue, count, ch);
		return self;
	}

	internal static std.String* StringAppend(std.String* self, std.String* right, uint off, uint count)
	{
		StringReplace((byte*)self, StringSize(self), 0u, StringText((byte*)right, 1) + off, StringCountFrom((byte*)right, off, count), 1);
		return self;
	}

	internal static std.String* StringAppend(std.String* self, sbyte* p, uint count)
	{
		StringReplace((byte*)self, StringSize(self), 0u, (byte*)p, count, 1);
		return self;
	}

	internal static std.String* StringAppend(std.String* self, uint count, sbyte ch)
	{
		StringReplaceWithChars((byte*)self, StringSize(self), 0u, count, ch);
		return self;
	}

	internal static void StringResize(std.String* self, uint newsize)
	{
		uint size = StringSize(self);
		// Growing pads with 0 chars, as resize does; shrinking cuts the tail.
		if (newsize > size)
		{
			StringReplaceWithChars((byte*)self, size, 0u, newsize - size, 0);
		}
		else
		{
			StringReplace((byte*)self, newsize, uint.MaxValue, null, 0u, 1);
		}
	}

	internal static uint StringFindChars(std.String* self, sbyte* p, uint off, uint count)
	{
		return StringFind((byte*)self, (byte*)p, off, count, 1);
	}

	internal static std.String* StringReplaceWithString(std.String* self, uint pos, uint len, std.String* right, uint roff, uint count)
	{
		StringReplace((byte*)self, pos, len, StringText((byte*)right, 1) + roff, StringCountFrom((byte*)right, roff, count), 1);
		return self;
	}

	internal static void WideStringTidyStorage(std.WideString* self, [MarshalAs(UnmanagedType.U1)] bool built, uint newsize)
	{
		StringTidy((byte*)self, built, newsize, 2);
	}

	internal static std.WideString* WideStringAssign(std.WideString* self, std.WideString* right, uint off, uint count)
	{
		StringReplace((byte*)self, 0u, uint.MaxValue, StringText((byte*)right, 2) + off * 2u, StringCountFrom((byte*)right, off, count), 2);
		return self;
	}

	internal static uint WideStringFindChars(std.WideString* self, char* p, uint off, uint count)
	{
		return StringFind((byte*)self, (byte*)p, off, count, 2);
	}

	internal static std.WideString* WideStringReplaceWithString(std.WideString* self, uint pos, uint len, std.WideString* right, uint roff, uint count)
	{
		StringReplace((byte*)self, pos, len, StringText((byte*)right, 2) + roff * 2u, StringCountFrom((byte*)right, roff, count), 2);
		return self;
	}

	/// <summary>
	/// The text stays inline while the capacity is below 16 bytes' worth of chars (15 narrow, 7
	/// wide, leaving room for the terminator); from there on [0] holds a heap pointer.
	/// </summary>
	internal static byte* StringText(byte* text, int width)
	{
		return (uint)(16 / width) <= *(uint*)(text + 20) ? *(byte**)text : text;
	}

	internal static void StringTidy(byte* text, bool built, uint newsize, int width)
	{
		uint inlineCapacity = (uint)(16 / width - 1);
		if (built && inlineCapacity < *(uint*)(text + 20))
		{
			byte* heap = *(byte**)text;
			memmove(text, heap, newsize * (uint)width);
			delete(heap);
		}
		*(uint*)(text + 20) = inlineCapacity;
		*(uint*)(text + 16) = newsize;
		for (int i = 0; i < width; i++)
		{
			text[newsize * width + i] = 0;
		}
	}

	/// <summary>
	/// The count of chars from off, cut at the end of the string (uint.MaxValue means all of them).
	/// </summary>
	internal static uint StringCountFrom(byte* text, uint off, uint count)
	{
		uint available = *(uint*)(text + 16) - off;
		return count < available ? count : available;
	}

	/// <summary>
	/// Grows the capacity to at least newsize, keeping the text; by half again at least, so that
	/// repeated appends don't copy the text each time.
	/// </summary>
	internal static void StringReserve(byte* text, uint newsize, int width)
	{
		uint capacity = *(uint*)(text + 20);
		if (newsize <= capacity)
		{
			return;
		}
		uint newCapacity = capacity + capacity / 2u;
		if (newCapacity < newsize)
		{
			newCapacity = newsize;
		}
		byte* heap = (byte*)@new((newCapacity + 1u) * (uint)width);
		memmove(heap, StringText(text, width), (*(uint*)(text + 16) + 1u) * (uint)width);
		if ((uint)(16 / width) <= capacity)
		{
			delete(*(void**)text);
		}
		*(byte**)text = heap;
		*(uint*)(text + 20) = newCapacity;
	}

	/// <summary>
	/// Replaces the chars [pos, pos + len) with count chars from source; assign and append are the
	/// cases that replace everything and nothing at the end.
	/// </summary>
	internal static byte* StringReplace(byte* text, uint pos, uint len, byte* source, uint count, int width)
	{
		uint size = *(uint*)(text + 16);
		if (len > size - pos)
		{
			len = size - pos;
		}
		// The source may lie inside this string, which the moves below overwrite or reallocate,
		// so it is copied aside first.
		uint bytes = count * (uint)width;
		byte* copy = (byte*)@new(bytes);
		memmove(copy, source, bytes);
		uint newsize = size - len + count;
		StringReserve(text, newsize, width);
		byte* chars = StringText(text, width);
		// The tail moves with its terminator.
		memmove(chars + (pos + count) * width, chars + (pos + len) * width, (size - pos - len + 1u) * (uint)width);
		memmove(chars + pos * width, copy, bytes);
		delete(copy);
		*(uint*)(text + 16) = newsize;
		return text;
	}

	internal static void StringReplaceWithChars(byte* text, uint pos, uint len, uint count, sbyte ch)
	{
		byte* chars = (byte*)@new(count);
		for (uint i = 0u; i < count; i++)
		{
			chars[i] = (byte)ch;
		}
		StringReplace(text, pos, len, chars, count, 1);
		delete(chars);
	}

	/// <summary>
	/// The first position at or after off where the count chars at pattern stand, or
	/// uint.MaxValue. An empty pattern is found at off itself.
	/// </summary>
	internal static uint StringFind(byte* text, byte* pattern, uint off, uint count, int width)
	{
		uint size = *(uint*)(text + 16);
		if (off > size || count > size - off)
		{
			return uint.MaxValue;
		}
		byte* chars = StringText(text, width);
		for (uint position = off; position <= size - count; position++)
		{
			if (CompareChars((sbyte*)(chars + position * width), (sbyte*)pattern, count * (uint)width) == 0)
			{
				return position;
			}
		}
		return uint.MaxValue;
	}
}

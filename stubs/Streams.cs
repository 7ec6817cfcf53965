// Stand-in for the C++ standard library's stream buffer, string buffer, input and output streams
// and ios_base members the converted code calls.
// Stream buffer part (std.StreamBuffer): [0] get first, [4] get next, [8] get last, [12] put first,
// [16] put next, [20] put last. Streams (std.OutputStream, std.InputStream): [0] state (1 eof,
// 2 fail, 4 bad), [4] format flags, [8] the string buffer, the only stream buffer there is.

internal unsafe partial class Module1
{
	internal static sbyte* StreamBufferReadStart(std.StreamBuffer* self)
	{
		return *(sbyte**)self;
	}

	internal static sbyte* StreamBufferReadPosition(std.StreamBuffer* self)
	{
		return *(sbyte**)((byte*)self + 4);
	}

	internal static sbyte* StreamBufferReadEnd(std.StreamBuffer* self)
	{
		return *(sbyte**)((byte*)self + 8);
	}

	internal static sbyte* StreamBufferWritePosition(std.StreamBuffer* self)
	{
		return *(sbyte**)((byte*)self + 16);
	}

	internal static void StreamBufferMoveReadPosition(std.StreamBuffer* self, int n)
	{
		*(sbyte**)((byte*)self + 4) += n;
	}

	internal static void StreamBufferSetReadArea(std.StreamBuffer* self, sbyte* first, sbyte* next, sbyte* last)
	{
		*(sbyte**)self = first;
		*(sbyte**)((byte*)self + 4) = next;
		*(sbyte**)((byte*)self + 8) = last;
	}

	internal static void StreamBufferSetWriteArea(std.StreamBuffer* self, sbyte* first, sbyte* last)
	{
		*(sbyte**)((byte*)self + 12) = first;
		*(sbyte**)((byte*)self + 16) = first;
		*(sbyte**)((byte*)self + 20) = last;
	}

	internal static std.StringBuffer* ConstructStringBuffer(std.StringBuffer* buffer, int mode)
	{
		StreamBufferSetReadArea((std.StreamBuffer*)buffer, null, null, null);
		StreamBufferSetWriteArea((std.StreamBuffer*)buffer, null, null);
		*(int*)((byte*)buffer + 56) = 0;
		*(int*)((byte*)buffer + 60) = StringBufferGetState(buffer, mode);
		return buffer;
	}

	// Appends ch; false when the buffer is constant.
	internal static bool StringBufferWriteChar(std.StringBuffer* buffer, sbyte ch)
	{
		std.StreamBuffer* part = (std.StreamBuffer*)buffer;
		int* state = (int*)((byte*)buffer + 60);
		if ((*state & 2) != 0)
		{
			return false;
		}
		if (StreamBufferWritePosition(part) == *(sbyte**)((byte*)buffer + 20))
		{
			// Full (or not yet made): move the text into a bigger block, keeping the read position.
			// The get area is kept even when reading is barred; StringBufferUnderflow checks that.
			sbyte* old = *(sbyte**)((byte*)buffer + 12);
			int used = (int)(StreamBufferWritePosition(part) - old);
			int size = used * 2 + 32;
			sbyte* grown = (sbyte*)@new((uint)size);
			memmove(grown, old, (uint)used);
			StreamBufferSetReadArea(part, grown, grown + (StreamBufferReadPosition(part) - old), grown + (StreamBufferReadEnd(part) - old));
			if ((*state & 1) != 0)
			{
				delete(old);
			}
			*state |= 1;
			StreamBufferSetWriteArea(part, grown, grown + size);
			*(sbyte**)((byte*)buffer + 16) = grown + used;
		}
		*StreamBufferWritePosition(part) = ch;
		*(sbyte**)((byte*)buffer + 16) += 1;
		// Writes only append, so the write position is the high-water mark.
		*(sbyte**)((byte*)buffer + 56) = StreamBufferWritePosition(part);
		return true;
	}

	// Input and output streams share this layout, so one stream over a buffer serves as both.
	internal static std.ios_base* ConstructStream(std.ios_base* stream, std.StringBuffer* buffer)
	{
		*(int*)stream = 0;
		// skipws | dec, the flags a new stream starts with.
		*(int*)((byte*)stream + 4) = 513;
		*(std.StringBuffer**)((byte*)stream + 8) = buffer;
		return stream;
	}

	internal static int IosBaseSetFlags(std.ios_base* self, int flags, int mask)
	{
		int old = *(int*)((byte*)self + 4);
		*(int*)((byte*)self + 4) = (old & ~mask) | (flags & mask);
		return old;
	}

	internal static int IosBaseSetFlags(std.ios_base* self, int flags)
	{
		return IosBaseSetFlags(self, flags, flags);
	}

	internal static int OutputStreamWriteChar(int os, sbyte ch)
	{
		if (!StringBufferWriteChar(*(std.StringBuffer**)((byte*)os + 8), ch))
		{
			*(int*)os |= 4;
		}
		return os;
	}

	internal static int OutputStreamWriteString(int os, std.String* text)
	{
		sbyte* chars = (sbyte*)StringText((byte*)text, 1);
		for (int i = 0; i < *(int*)((byte*)text + 16); i++)
		{
			OutputStreamWriteChar(os, chars[i]);
		}
		return os;
	}

	internal static std.InputStream* InputStreamGetLine(std.InputStream* @is, std.String* str, sbyte delim)
	{
		std.InputStream.sentry* sentry = stackalloc std.InputStream.sentry[1];
		*(std.InputStream**)sentry = @is;
		*((byte*)sentry + 4) = (byte)(*(int*)@is == 0 ? 1 : 0);
		int state = 2;
		if (InputSentryIsOk(sentry))
		{
			StringResize(str, 0u);
			std.StringBuffer* buffer = *(std.StringBuffer**)((byte*)@is + 8);
			while (true)
			{
				int c = StringBufferUnderflow(buffer);
				if (c == -1)
				{
					state |= 1;
					break;
				}
				StreamBufferMoveReadPosition((std.StreamBuffer*)buffer, 1);
				// Any char taken, the delimiter included, means the read did not fail.
				state &= ~2;
				if ((sbyte)c == delim)
				{
					break;
				}
				StringAppend(str, 1u, (sbyte)c);
			}
		}
		*(int*)@is |= state;
		DestroyInputSentry(sentry);
		return @is;
	}

	// The stand-in's sentry, streams and ios_base hold no lock, locale or owned buffer, so ending
	// them releases nothing.
	internal static void DestroyInputSentryBase(std.InputStream._Sentry_base* self)
	{
	}

	internal static void DestroyStreamStateIos(std.StreamStateOwner* self)
	{
	}

	internal static void DestroyStreamMemberIos(std.StreamMemberOwner* self)
	{
	}

	internal static void DestroyIosBase(std.StreamIos* self)
	{
	}

	internal static Json.StyledWriter* ConstructStyledWriter(Json.StyledWriter* writer)
	{
		*(int*)writer = 0;
		ConstructStringVector((std.StringVector*)((byte*)writer + 4));
		ConstructEmptyString((std.String*)((byte*)writer + 16));
		ConstructEmptyString((std.String*)((byte*)writer + 40));
		*(int*)((byte*)writer + 64) = 74;
		*(int*)((byte*)writer + 68) = 3;
		*((byte*)writer + 72) = 0;
		return writer;
	}

	// The output stream is given here, as the helpers write to it before any document is written.
	internal static Json.StyledStreamWriter* ConstructStyledStreamWriter(Json.StyledStreamWriter* writer, int os, sbyte* indentation)
	{
		ConstructStringVector((std.StringVector*)writer);
		*(int*)((byte*)writer + 12) = os;
		ConstructEmptyString((std.String*)((byte*)writer + 16));
		*(int*)((byte*)writer + 40) = 74;
		StringAssignOperator(ConstructEmptyString((std.String*)((byte*)writer + 44)), indentation);
		*((byte*)writer + 68) = 0;
		return writer;
	}
}

/*
 * Supplies the low-level pieces a JSON reader runs on: raw-layout strings, a deque of value
 * pointers used as the reader's node stack, a deque of 40-byte error records, and the allocators
 * behind both deques. ReaderParse copies the document into the reader's own string and parses the
 * span from its first character to its length. ReaderGetLocationLineAndColumn later turns a
 * pointer into that span into 1-based line and column numbers. Structures are reached through
 * fixed byte offsets: a string keeps its length at 16 and its capacity at 20, and both deques keep
 * their element count at 16. The allocation helpers return null for a zero count, send oversized
 * or failed requests to ThrowBadAllocation, and the matching free helpers ignore the count and
 * release through delete.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Zeroes both 4-byte words of the iterator base, so neither word holds a leftover value, and
	/// returns the same pointer so the call can be chained.
	/// </summary>
	internal unsafe static std._Iterator_base12* ConstructIteratorBase(std._Iterator_base12* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}

	internal unsafe static void DestroyIteratorBase(std._Iterator_base12* self)
	{
	}

	/// <summary>
	/// The sentry is cast to its base type at the same address, so this relies on the base part
	/// sitting at offset 0 of the sentry.
	/// </summary>
	internal unsafe static void DestroyInputSentry(std.InputStream.sentry* self)
	{
		DestroyInputSentryBase((std.InputStream._Sentry_base*)self);
	}

	internal unsafe static std._Ignore* ConstructIgnore(std._Ignore* self)
	{
		return self;
	}

	/// <summary>
	/// The allocator carries no fields, so assignment has nothing to copy and only returns self.
	/// </summary>
	[SpecialName]
	internal unsafe static std.AssignedAllocator* AssignEmptyAllocator(std.AssignedAllocator* self, std.AssignedAllocator* other)
	{
		return self;
	}

	/// <summary>
	/// ConstructFeatures and FeaturesAll set the same two flags (1, 0). FeaturesStrictMode sets
	/// them the other way round (0, 1).
	/// </summary>
	internal unsafe static Json.Features* ConstructFeatures(Json.Features* self)
	{
		*(sbyte*)self = 1;
		*(sbyte*)((byte*)self + 1) = 0;
		return self;
	}

	internal unsafe static Json.Features* FeaturesAll(Json.Features* self)
	{
		*(sbyte*)self = 1;
		*(sbyte*)((byte*)self + 1) = 0;
		return self;
	}

	internal unsafe static Json.Features* FeaturesStrictMode(Json.Features* self)
	{
		*(sbyte*)self = 0;
		*(sbyte*)((byte*)self + 1) = 1;
		return self;
	}

	/// <summary>
	/// Each equality is checked in turn and the first match returns, so duplicate candidates cost
	/// nothing; the overload below adds a fifth candidate.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool CharIsOneOf(sbyte c, sbyte c1, sbyte c2, sbyte c3, sbyte c4)
	{
		return c == c1 || c == c2 || c == c3 || c == c4;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool CharIsOneOf(sbyte c, sbyte c1, sbyte c2, sbyte c3, sbyte c4, sbyte c5)
	{
		return c == c1 || c == c2 || c == c3 || c == c4 || c == c5;
	}

	/// <summary>
	/// Scans the half-open range [begin, end) for a line feed (10) or carriage return (13) and
	/// returns true at the first one. An empty or reversed range returns false without reading any
	/// byte.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ContainsNewLine(sbyte* begin, sbyte* end)
	{
		if (begin < end)
		{
			do
			{
				sbyte ch = *begin;
				if (ch == 10 || ch == 13)
				{
					return true;
				}
				begin += 1;
			}
			while (begin < end);
		}
		return false;
	}

	/// <summary>
	/// Copies document into the reader's own string first, so the pointers handed to the
	/// pointer-based ReaderParse stay valid while the caller's string changes or goes away.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ReaderParse(Json.Reader* self, std.String* document, Json.Value* root, [MarshalAs(UnmanagedType.U1)] bool collectComments)
	{
		std.String* text = (std.String*)((byte*)self + 40);
		StringAssignOperator(text, document);
		// A capacity below 16 means the characters sit inline at the start of the string object;
		// otherwise the first word holds a pointer to heap storage.
		sbyte* begin = ((uint)(*(int*)((byte*)text + 20)) < 16u) ? ((sbyte*)text) : (*(sbyte**)text);
		// Offset 56 of the reader is offset 16 of the string at 40, which is the string's length.
		uint length = (uint)(*(int*)((byte*)self + 56));
		// The end pointer is begin plus the length, so a 5-character document is parsed over begin
		// through begin + 5, excluding the terminator.
		return ReaderParse(self, begin, (int)length + begin, root, collectComments);
	}

	/// <summary>
	/// Reads the next token into token; callers get back a token that is not a comment only when
	/// the flag byte at offset 108 is set.
	/// </summary>
	internal unsafe static void ReaderSkipCommentTokens(Json.Reader* self, Json.Reader.Token* token)
	{
		// With the flag set, comment tokens are read past until some other token type arrives;
		// with it clear exactly one token is read, which may itself be a comment.
		if (*((sbyte*)self + 108) != 0)
		{
			do
			{
				ReaderReadToken(self, token);
			}
			while (*(Json.Reader.TokenType*)token == Json.Reader.TokenType.tokenComment);
		}
		else
		{
			ReaderReadToken(self, token);
		}
	}

	/// <summary>
	/// Only the message string at offset 12 is prepared; the first 12 bytes of the 40-byte record
	/// are left for the caller to fill.
	/// </summary>
	internal unsafe static Json.Reader.ErrorInfo* ConstructErrorInfo(Json.Reader.ErrorInfo* self)
	{
		// Size and capacity are zeroed before StringTidyStorage is called on the string at offset 12.
		std.String* message = (std.String*)((byte*)self + 12);
		*(int*)((byte*)message + 16) = 0;
		*(int*)((byte*)message + 20) = 0;
		StringTidyStorage(message, false, 0u);
		return self;
	}

	internal unsafe static void DestroyErrorInfo(Json.Reader.ErrorInfo* self)
	{
		// Passing true makes StringTidyStorage release the message's storage rather than only
		// reset it.
		StringTidyStorage((std.String*)((byte*)self + 12), true, 0u);
	}

	/// <summary>
	/// Records the error first, then returns ReaderRecoverFromError's result of skipping ahead to
	/// skipUntilToken. The error is kept even if that skip fails.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ReaderAddErrorAndRecover(Json.Reader* self, std.String* message, Json.Reader.Token* token, Json.Reader.TokenType skipUntilToken)
	{
		ReaderAddError(self, message, token, null);
		return ReaderRecoverFromError(self, skipUntilToken);
	}

	/// <summary>
	/// The reader begins with its value-pointer deque, so the cast reaches it directly; the back
	/// element is the value currently being built, and the deque must not be empty.
	/// </summary>
	internal unsafe static Json.Value* ReaderCurrentValue(Json.Reader* self)
	{
		return *ValuePointerDequeBack((std.ValuePointerDeque*)self);
	}

	/// <summary>
	/// Walks from the buffer start (offset 64) toward location, counting line breaks, and reports
	/// 1-based numbers: the column is location minus the start of its line plus one, and the line
	/// is the break count plus one. Example: for "a\r\nbc" with location at 'c', the CR LF pair
	/// counts as one break, lineStart becomes index 3, so line is 2 and column is 4 - 3 + 1 = 2.
	/// </summary>
	internal unsafe static void ReaderGetLocationLineAndColumn(Json.Reader* self, sbyte* location, int* line, int* column)
	{
		sbyte* current = *(sbyte**)((byte*)self + 64);
		sbyte* lineStart = current;
		*line = 0;
		if (current < location)
		{
			// Offset 68 holds the end of the buffer, so the scan cannot run past the text even
			// when location lies beyond it.
			while (current != *(sbyte**)((byte*)self + 68))
			{
				sbyte ch = *current;
				current += 1;
				if (ch == 13)
				{
					// A CR followed by LF is consumed as a single break, so Windows-style line
					// ends are not counted twice.
					if (*current == 10)
					{
						current += 1;
					}
					lineStart = current;
					*line = *line + 1;
				}
				else if (ch == 10)
				{
					lineStart = current;
					*line = *line + 1;
				}
				// The check follows the character just consumed, so a break that ends immediately
				// before location still moves lineStart and counts toward the line.
				if (current >= location)
				{
					break;
				}
			}
		}
		*column = (int)location - (int)lineStart + 1;
		*line = *line + 1;
	}

	internal unsafe static void DestroyErrorInfoDequeIterator(std.ErrorInfoDequeIterator* self)
	{
	}

	/// <summary>
	/// Size and capacity are zeroed before StringTidyStorage runs, so it starts from an empty string.
	/// </summary>
	internal unsafe static std.String* ConstructEmptyString(std.String* self)
	{
		*(int*)((byte*)self + 16) = 0;
		*(int*)((byte*)self + 20) = 0;
		StringTidyStorage(self, false, 0u);
		return self;
	}

	/// <summary>
	/// Builds an empty string, then takes over _Right's contents through StringMoveFrom.
	/// </summary>
	internal unsafe static std.String* ConstructStringByMove(std.String* self, std.String* _Right)
	{
		*(int*)((byte*)self + 16) = 0;
		*(int*)((byte*)self + 20) = 0;
		StringTidyStorage(self, false, 0u);
		StringMoveFrom(self, _Right);
		return self;
	}

	internal unsafe static std.String* StringAssignOperator(std.String* self, std.String* _Right)
	{
		// Assigning a string to itself is skipped so it never reads from storage it is about to
		// overwrite.
		if (self != _Right)
		{
			// Offset 0 with count uint.MaxValue asks for the whole of _Right rather than a
			// substring.
			StringAssign(self, _Right, 0u, uint.MaxValue);
		}
		return self;
	}

	/// <summary>
	/// Measures a NUL-terminated C string by hand, then assigns that many bytes; _Ptr must not be
	/// null, since its first byte is read.
	/// </summary>
	internal unsafe static std.String* StringAssignOperator(std.String* self, sbyte* _Ptr)
	{
		uint length;
		if (*_Ptr != 0)
		{
			sbyte* terminator = _Ptr;
			do
			{
				terminator += 1;
			}
			while (*terminator != 0);
			// Example: for "abc" the terminator pointer stops at index 3, giving a length of 3; an
			// empty string takes the else branch and yields 0 without scanning.
			length = (uint)unchecked((int)((long)terminator - (long)_Ptr));
		}
		else
		{
			length = 0u;
		}
		return StringAssign(self, _Ptr, length);
	}

	internal unsafe static std.String* StringAppendOperator(std.String* self, std.String* _Right)
	{
		return StringAppend(self, _Right, 0u, uint.MaxValue);
	}

	/// <summary>
	/// Uses the same terminator scan as the assignment overload, so appending "" passes a length of
	/// 0 and "xy" passes 2.
	/// </summary>
	internal unsafe static std.String* StringAppendOperator(std.String* self, sbyte* _Ptr)
	{
		uint length;
		if (*_Ptr != 0)
		{
			sbyte* terminator = _Ptr;
			do
			{
				terminator += 1;
			}
			while (*terminator != 0);
			length = (uint)unchecked((int)((long)terminator - (long)_Ptr));
		}
		else
		{
			length = 0u;
		}
		return StringAppend(self, _Ptr, length);
	}

	/// <summary>
	/// Appends one copy of the character, through the count-and-character form of StringAppend.
	/// </summary>
	internal unsafe static std.String* StringAppendOperator(std.String* self, sbyte _Ch)
	{
		return StringAppend(self, 1u, _Ch);
	}

	internal unsafe static std.String* StringAppend(std.String* self, std.String* _Right)
	{
		return StringAppend(self, _Right, 0u, uint.MaxValue);
	}

	/// <summary>
	/// Offset 16 is the character count, excluding the terminator; StringEmpty reads the same word.
	/// </summary>
	internal unsafe static uint StringSize(std.String* self)
	{
		return (uint)(*(int*)((byte*)self + 16));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool StringEmpty(std.String* self)
	{
		return *(int*)((byte*)self + 16) == 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool InputSentryIsOk(std.InputStream.sentry* self)
	{
		return *((sbyte*)self + 4) != 0;
	}

	/// <summary>
	/// The node stack is a thin wrapper whose storage is a value-pointer deque at the same address,
	/// so each operation casts self and forwards to the deque.
	/// </summary>
	internal unsafe static std.NodeStack* ConstructNodeStack(std.NodeStack* self)
	{
		ConstructValuePointerDeque((std.ValuePointerDeque*)self);
		return self;
	}

	internal unsafe static void NodeStackPush(std.NodeStack* self, Json.Value** _Val)
	{
		ValuePointerDequePushBack((std.ValuePointerDeque*)self, _Val);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool NodeStackEmpty(std.NodeStack* self)
	{
		// Reads the deque's element count at offset 16 directly instead of forwarding to
		// ValuePointerDequeEmpty, with the same result.
		return *(int*)((byte*)self + 16) == 0;
	}

	/// <summary>
	/// Returns a pointer to the slot at the back, so callers can read or replace the top value in
	/// place; the stack must not be empty.
	/// </summary>
	internal unsafe static Json.Value** NodeStackTop(std.NodeStack* self)
	{
		return ValuePointerDequeBack((std.ValuePointerDeque*)self);
	}

	internal unsafe static void NodeStackPop(std.NodeStack* self)
	{
		ValuePointerDequePopBack((std.ValuePointerDeque*)self);
	}

	/// <summary>
	/// Grows by pushing default-constructed records one at a time and shrinks by popping from the
	/// back, so the records kept keep their positions; an equal size changes nothing.
	/// </summary>
	internal unsafe static void ErrorInfoDequeResize(std.ErrorInfoDeque* self, uint _Newsize)
	{
		while ((uint)(*(int*)((byte*)self + 16)) < _Newsize)
		{
			ErrorInfoDequePushBackDefault(self);
		}
		while (_Newsize < (uint)(*(int*)((byte*)self + 16)))
		{
			ErrorInfoDequePopBack(self);
		}
	}

	internal unsafe static uint ErrorInfoDequeSize(std.ErrorInfoDeque* self)
	{
		return (uint)(*(int*)((byte*)self + 16));
	}

	/// <summary>
	/// Clearing hands everything to ErrorInfoDequeTidy, which is responsible for destroying the
	/// records and freeing the blocks.
	/// </summary>
	internal unsafe static void ErrorInfoDequeClear(std.ErrorInfoDeque* self)
	{
		ErrorInfoDequeTidy(self);
	}

	/// <summary>
	/// Only the position word at offset 8 moves; the iterator's link to its deque in the first word
	/// is unchanged.
	/// </summary>
	internal unsafe static std.ErrorInfoDequeIterator* ErrorInfoDequeIteratorNext(std.ErrorInfoDequeIterator* self)
	{
		*(int*)((byte*)self + 8) = *(int*)((byte*)self + 8) + 1;
		return self;
	}

	/// <summary>
	/// Compares positions only, so two iterators are treated as equal by offset alone, whichever
	/// deque they were taken from.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ErrorInfoDequeIteratorNotEquals(std.ErrorInfoDequeIterator* self, std.ErrorInfoDequeIterator* _Right)
	{
		return *(int*)((byte*)self + 8) != *(int*)((byte*)_Right + 8);
	}

	/// <summary>
	/// Moves _Right's contents into self and leaves _Right empty. Inline text is copied byte for
	/// byte, while heap text is handed over by copying its pointer.
	/// </summary>
	internal unsafe static void StringMoveFrom(std.String* self, std.String* _Right)
	{
		// Capacity below 16 means the text is stored inline, so the bytes themselves must be
		// copied; a pointer would leave self aiming into _Right.
		if ((uint)(*(int*)((byte*)_Right + 20)) < 16u)
		{
			// Length plus one also copies the terminating NUL; for "hi" that is 3 bytes.
			uint byteCount = (uint)(*(int*)((byte*)_Right + 16) + 1);
			if (byteCount != 0u)
			{
				memmove((void*)self, (void*)_Right, byteCount);
			}
		}
		else
		{
			bool constructed = false;
			try
			{
				if (self == null)
				{
					constructed = true;
				}
				else
				{
					*(int*)self = *(int*)_Right;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					delete((void*)self, (void*)self);
				}
			}
			*(int*)_Right = 0;
		}
		*(int*)((byte*)self + 16) = *(int*)((byte*)_Right + 16);
		*(int*)((byte*)self + 20) = *(int*)((byte*)_Right + 20);
		// With size and capacity already copied to self, tidying _Right with false resets it to an
		// empty inline string without freeing the buffer self now holds.
		StringTidyStorage(_Right, false, 0u);
	}

	internal unsafe static std.String* StringAssign(std.String* self, std.String* _Right)
	{
		return StringAssign(self, _Right, 0u, uint.MaxValue);
	}

	internal unsafe static void ConstructAllocatorFromOther(std.ConvertedAllocator* self, std.ConvertibleAllocator* other)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ValuePointerDequeEmpty(std.ValuePointerDeque* self)
	{
		return *(int*)((byte*)self + 16) == 0;
	}

	/// <summary>
	/// Only the count at offset 16 is decremented; pointer elements need no teardown, so the
	/// vacated slot is left as it is. The deque must not be empty, or the count would fall to -1.
	/// </summary>
	internal unsafe static void ValuePointerDequePopBack(std.ValuePointerDeque* self)
	{
		*(int*)((byte*)self + 16) = *(int*)((byte*)self + 16) - 1;
		// Once the last element is gone, the word at offset 12 is reset to 0, so the next push
		// starts the deque again from a zero offset.
		if (*(int*)((byte*)self + 16) == 0)
		{
			*(int*)((byte*)self + 12) = 0;
		}
	}

	internal unsafe static std.ErrorInfoAllocator* ConstructErrorInfoAllocator(std.ErrorInfoAllocator* self)
	{
		return self;
	}

	/// <summary>
	/// The allocator is stateless, so result is returned untouched with nothing copied into it.
	/// </summary>
	internal unsafe static std.ErrorInfoDequeAllocator* ErrorInfoDequeGetAllocator(std.ErrorInfoDequeBase* self, std.ErrorInfoDequeAllocator* result)
	{
		return result;
	}

	/// <summary>
	/// The limit 107374182 is the largest count whose size, count * 40, still fits in 32 bits.
	/// Larger counts leave the pointer null and fall through to ThrowBadAllocation. A count of 0
	/// returns null without calling ThrowBadAllocation.
	/// </summary>
	internal unsafe static Json.Reader.ErrorInfo* ErrorInfoDequeAllocateBlock(std.ErrorInfoDequeAllocator* self, uint _Count)
	{
		void* memory = null;
		if (_Count != 0u)
		{
			// Example: a count of 3 asks @new for 120 bytes, one 40-byte record each.
			if (_Count <= 107374182u)
			{
				memory = @new(_Count * 40u);
			}
			if (memory == null)
			{
				ThrowBadAllocation();
				return null;
			}
		}
		return (Json.Reader.ErrorInfo*)memory;
	}

	/// <summary>
	/// Each block here holds one record, so the element offset is masked directly by the map size
	/// minus one. The mask acts as a modulo only when the map size at offset 8 is a power of two;
	/// for example a map of 8 and offset 13 gives block 5.
	/// </summary>
	internal unsafe static uint ErrorInfoDequeGetBlock(std.ErrorInfoDequeValue* self, uint _Off)
	{
		return (uint)(*(int*)((byte*)self + 8) - 1) & _Off;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ErrorInfoDequeIteratorEquals(std.ErrorInfoDequeIterator* self, std.ErrorInfoDequeIterator* _Right)
	{
		return *(int*)((byte*)self + 8) == *(int*)((byte*)_Right + 8);
	}

	internal unsafe static void DestroyValuePointerDequeIterator(std.ValuePointerDequeIterator* self)
	{
	}

	/// <summary>
	/// The deque value is cast to its tracked container base at the same address, so destroying it
	/// runs only that base teardown.
	/// </summary>
	internal unsafe static void DestroyValuePointerDequeValue(std.ValuePointerDequeValue* self)
	{
		DestroyTrackedContainerBase((std._Container_base12*)self);
	}

	internal unsafe static void DestroyErrorInfoDequeValue(std.ErrorInfoDequeValue* self)
	{
		DestroyTrackedContainerBase((std._Container_base12*)self);
	}

	internal unsafe static void DestroyValuePointerDequeConstIterator(std.ValuePointerDequeConstIterator* self)
	{
	}

	internal unsafe static std.ValuePointerAllocator* ConstructValuePointerAllocator(std.ValuePointerAllocator* self)
	{
		return self;
	}

	/// <summary>
	/// TrackedContainerOrphanAll runs before the buffer in the first word is released. The word is
	/// then zeroed so nothing keeps pointing at freed memory.
	/// </summary>
	internal unsafe static void ValuePointerDequeFreeProxy(std.ValuePointerDequeBase* self)
	{
		TrackedContainerOrphanAll((std._Container_base12*)self);
		delete(*(void**)self);
		*(int*)self = 0;
	}

	internal unsafe static std.ValuePointerDequeAllocator* ValuePointerDequeGetAllocator(std.ValuePointerDequeBase* self, std.ValuePointerDequeAllocator* result)
	{
		return result;
	}

	/// <summary>
	/// 1073741823 is the 32-bit maximum divided by 4, so count &lt;&lt; 2 cannot overflow.
	/// Oversized or failed requests go to ThrowBadAllocation.
	/// </summary>
	internal unsafe static Json.Value** ValuePointerDequeAllocateBlock(std.ValuePointerDequeAllocator* self, uint _Count)
	{
		void* memory = null;
		if (_Count != 0u)
		{
			if (_Count <= 1073741823u)
			{
				// Example: 5 pointers of 4 bytes each request 20 bytes.
				memory = @new(_Count << 2);
			}
			if (memory == null)
			{
				ThrowBadAllocation();
				return null;
			}
		}
		return (Json.Value**)memory;
	}

	/// <summary>
	/// The count is not used; delete frees the whole block from the pointer alone.
	/// </summary>
	internal unsafe static void ValuePointerDequeFreeBlock(std.ValuePointerDequeAllocator* self, Json.Value** _Ptr, uint _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static void ValuePointerDequeFreeMap(std.ValuePointerDequeMapAllocator* self, Json.Value*** _Ptr, uint _Count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Four pointers share a block, so the offset is divided by 4 before the wrap mask; with a map
	/// of 8 and offset 13, 13 &gt;&gt; 2 = 3 and 3 &amp; 7 = 3.
	/// </summary>
	internal unsafe static uint ValuePointerDequeGetBlock(std.ValuePointerDequeValue* self, uint _Off)
	{
		return (uint)(*(int*)((byte*)self + 8) - 1) & _Off >> 2;
	}

	/// <summary>
	/// Matches the 40-byte record limit used by the error-record allocators, so a size check and an
	/// allocation agree.
	/// </summary>
	internal unsafe static uint ErrorInfoDequeMaxSize(std.ErrorInfoDeque* self)
	{
		return 107374182u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ErrorInfoDequeEmpty(std.ErrorInfoDeque* self)
	{
		return *(int*)((byte*)self + 16) == 0;
	}

	internal unsafe static Json.Reader.ErrorInfo* ErrorInfoAllocatorAllocate(std.ErrorInfoAllocator* self, uint _Count)
	{
		void* memory = null;
		if (_Count != 0u)
		{
			if (_Count <= 107374182u)
			{
				memory = @new(_Count * 40u);
			}
			if (memory == null)
			{
				ThrowBadAllocation();
				return null;
			}
		}
		return (Json.Reader.ErrorInfo*)memory;
	}

	/// <summary>
	/// Performs the same orphan, free and zero sequence as the value-pointer deque's proxy release.
	/// </summary>
	internal unsafe static void ErrorInfoDequeFreeProxy(std.ErrorInfoDequeBase* self)
	{
		TrackedContainerOrphanAll((std._Container_base12*)self);
		delete(*(void**)self);
		*(int*)self = 0;
	}

	internal unsafe static std.ErrorInfoDequeAllocator* ConstructErrorInfoDequeAllocator(std.ErrorInfoDequeAllocator* self)
	{
		return self;
	}

	internal unsafe static void ErrorInfoDequeFreeBlock(std.ErrorInfoDequeAllocator* self, Json.Reader.ErrorInfo* _Ptr, uint _Count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// The map holds 4-byte pointers to record blocks, so it uses the pointer limit and the shift
	/// by 2 rather than the 40-byte record math.
	/// </summary>
	internal unsafe static Json.Reader.ErrorInfo** ErrorInfoDequeAllocateMap(std.ErrorInfoDequeMapAllocator* self, uint _Count)
	{
		void* memory = null;
		if (_Count != 0u)
		{
			if (_Count <= 1073741823u)
			{
				memory = @new(_Count << 2);
			}
			if (memory == null)
			{
				ThrowBadAllocation();
				return null;
			}
		}
		return (Json.Reader.ErrorInfo**)memory;
	}

	internal unsafe static void ErrorInfoDequeFreeMap(std.ErrorInfoDequeMapAllocator* self, Json.Reader.ErrorInfo** _Ptr, uint _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static void ErrorInfoDequeIteratorCheckCompatible(std.ErrorInfoDequeIterator* self, std.ErrorInfoDequeIterator* other)
	{
	}

	/// <summary>
	/// Copies the deque's first word into the iterator so it points back to the same owner; a null
	/// deque leaves the iterator as it was.
	/// </summary>
	internal unsafe static void ErrorInfoDequeIteratorAdopt(std.ErrorInfoDequeIterator* self, std.ErrorInfoDequeValue* _Pdeque)
	{
		if (_Pdeque != null)
		{
			*(int*)self = *(int*)_Pdeque;
		}
	}

	/// <summary>
	/// The mutable iterator shares its layout with the const one, so reading the element is
	/// forwarded through a cast.
	/// </summary>
	internal unsafe static Json.Value** ValuePointerDequeIteratorValue(std.ValuePointerDequeIterator* self)
	{
		return ValuePointerDequeConstIteratorValue((std.ValuePointerDequeConstIterator*)self);
	}

	/// <summary>
	/// The largest count of 4-byte pointers whose byte size fits in 32 bits, matching the pointer
	/// allocators below.
	/// </summary>
	internal unsafe static uint ValuePointerDequeMaxSize(std.ValuePointerDeque* self)
	{
		return 1073741823u;
	}

	internal unsafe static void ValuePointerAllocatorDeallocate(std.ValuePointerAllocator* self, Json.Value** _Ptr, uint count)
	{
		delete(_Ptr);
	}

	internal unsafe static Json.Value** ValuePointerAllocatorAllocate(std.ValuePointerAllocator* self, uint _Count)
	{
		void* memory = null;
		if (_Count != 0u)
		{
			if (_Count <= 1073741823u)
			{
				memory = @new(_Count << 2);
			}
			if (memory == null)
			{
				ThrowBadAllocation();
				return null;
			}
		}
		return (Json.Value**)memory;
	}

	internal unsafe static std.ValuePointerDequeAllocator* ConstructValuePointerDequeAllocator(std.ValuePointerDequeAllocator* self)
	{
		return self;
	}

	internal unsafe static Json.Value*** ValuePointerDequeAllocateMap(std.ValuePointerDequeMapAllocator* self, uint _Count)
	{
		void* memory = null;
		if (_Count != 0u)
		{
			if (_Count <= 1073741823u)
			{
				memory = @new(_Count << 2);
			}
			if (memory == null)
			{
				ThrowBadAllocation();
				return null;
			}
		}
		return (Json.Value***)memory;
	}

	internal unsafe static void ValueBlockPointerAllocatorDeallocate(std.ValueBlockPointerAllocator* self, Json.Value*** _Ptr, uint count)
	{
		delete(_Ptr);
	}

	internal unsafe static void ErrorInfoAllocatorDeallocate(std.ErrorInfoAllocator* self, Json.Reader.ErrorInfo* _Ptr, uint count)
	{
		delete(_Ptr);
	}

	internal unsafe static uint ErrorInfoDequeAllocatorMaxSize(std.ErrorInfoDequeAllocator* self)
	{
		return 107374182u;
	}

	internal unsafe static void ErrorInfoPointerAllocatorDeallocate(std.ErrorInfoPointerAllocator* self, Json.Reader.ErrorInfo** _Ptr, uint count)
	{
		delete(_Ptr);
	}

	internal unsafe static Json.Reader.ErrorInfo** ErrorInfoPointerAllocatorAllocate(std.ErrorInfoPointerAllocator* self, uint _Count)
	{
		void* memory = null;
		if (_Count != 0u)
		{
			if (_Count <= 1073741823u)
			{
				memory = @new(_Count << 2);
			}
			if (memory == null)
			{
				ThrowBadAllocation();
				return null;
			}
		}
		return (Json.Reader.ErrorInfo**)memory;
	}

	/// <summary>
	/// Subtracts _Off from the position at offset 8, so a negative _Off moves the iterator forward;
	/// ValuePointerDequeIteratorAdvance is the mirror image.
	/// </summary>
	internal unsafe static std.ValuePointerDequeIterator* ValuePointerDequeIteratorRetreat(std.ValuePointerDequeIterator* self, int _Off)
	{
		*(int*)((byte*)self + 8) = *(int*)((byte*)self + 8) - _Off;
		return self;
	}

	internal unsafe static std.DequeProxyAllocator* ConstructDequeProxyAllocator(std.DequeProxyAllocator* self)
	{
		return self;
	}

	/// <summary>
	/// Container proxies are 8 bytes each, so the limit 536870911 is the 32-bit maximum divided by
	/// 8 and count &lt;&lt; 3 cannot overflow; example: 2 proxies request 16 bytes.
	/// </summary>
	internal unsafe static std._Container_proxy* DequeProxyAllocatorAllocate(std.DequeProxyAllocator* self, uint _Count)
	{
		void* memory = null;
		if (_Count != 0u)
		{
			if (_Count <= 536870911u)
			{
				memory = @new(_Count << 3);
			}
			if (memory == null)
			{
				ThrowBadAllocation();
				return null;
			}
		}
		return (std._Container_proxy*)memory;
	}

	internal unsafe static void DequeProxyAllocatorDeallocate(std.DequeProxyAllocator* self, std._Container_proxy* _Ptr, uint _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static uint ValuePointerDequeAllocatorMaxSize(std.ValuePointerDequeAllocator* self)
	{
		return 1073741823u;
	}

	internal unsafe static Json.Value*** ValueBlockPointerAllocatorAllocate(std.ValueBlockPointerAllocator* self, uint _Count)
	{
		void* memory = null;
		if (_Count != 0u)
		{
			if (_Count <= 1073741823u)
			{
				memory = @new(_Count << 2);
			}
			if (memory == null)
			{
				ThrowBadAllocation();
				return null;
			}
		}
		return (Json.Value***)memory;
	}

	internal unsafe static uint ErrorInfoAllocatorTraitsMaxSize(std.ErrorInfoAllocator* _Al)
	{
		return 107374182u;
	}

	internal unsafe static std.ValuePointerDequeIterator* ValuePointerDequeIteratorAdvance(std.ValuePointerDequeIterator* self, int _Off)
	{
		*(int*)((byte*)self + 8) = *(int*)((byte*)self + 8) + _Off;
		return self;
	}

	internal unsafe static std.ContainerProxyAllocator* ConstructContainerProxyAllocator(std.ContainerProxyAllocator* self)
	{
		return self;
	}

	internal unsafe static void ContainerProxyAllocatorDeallocate(std.ContainerProxyAllocator* self, std._Container_proxy* _Ptr, uint count)
	{
		delete(_Ptr);
	}

	internal unsafe static std._Container_proxy* ContainerProxyAllocatorAllocate(std.ContainerProxyAllocator* self, uint _Count)
	{
		void* memory = null;
		if (_Count != 0u)
		{
			if (_Count <= 536870911u)
			{
				memory = @new(_Count << 3);
			}
			if (memory == null)
			{
				ThrowBadAllocation();
				return null;
			}
		}
		return (std._Container_proxy*)memory;
	}

	internal unsafe static uint ValuePointerAllocatorTraitsMaxSize(std.ValuePointerAllocator* _Al)
	{
		return 1073741823u;
	}

	internal unsafe static uint ErrorInfoAllocatorMaxSize(std.ErrorInfoAllocator* self)
	{
		return 107374182u;
	}

	/// <summary>
	/// Same owner hand-off as ErrorInfoDequeIteratorAdopt, for the const value-pointer iterator.
	/// </summary>
	internal unsafe static void ValuePointerDequeConstIteratorAdopt(std.ValuePointerDequeConstIterator* self, std.ValuePointerDequeValue* _Pdeque)
	{
		if (_Pdeque != null)
		{
			*(int*)self = *(int*)_Pdeque;
		}
	}

	internal unsafe static uint ValuePointerAllocatorMaxSize(std.ValuePointerAllocator* self)
	{
		return 1073741823u;
	}

	/// <summary>
	/// Forwards to InputStreamGetLine with an explicit delimiter, so the caller picks the character
	/// that ends a line.
	/// </summary>
	internal unsafe static std.InputStream* InputStreamReadLine(std.InputStream* _Istr, std.String* _Str, sbyte _Delim)
	{
		return InputStreamGetLine(_Istr, _Str, _Delim);
	}

	internal unsafe static std.String* MoveStringReference(std.String* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The compared allocators are never read, so any two count as equal; this returns false and
	/// StringAllocatorEquals returns true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool StatelessAllocatorNotEquals(std.ConvertibleAllocator* _Left, std.ConvertibleAllocator* _Right)
	{
		return false;
	}

	internal unsafe static Json.Value** ForwardValuePointer(Json.Value** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copy-constructs a record in place from source; a null _Ptr skips construction entirely.
	/// </summary>
	internal unsafe static void ErrorInfoDequeAllocatorConstructCopy(std.ErrorInfoDequeAllocator* self, Json.Reader.ErrorInfo* _Ptr, Json.Reader.ErrorInfo* source)
	{
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
			}
			else
			{
				ConstructErrorInfo(_Ptr, source);
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)_Ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static Json.Value** ForwardValuePointerArgument(Json.Value** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Stores a copy of the 4-byte pointer held in source into the slot at _Ptr; a null slot is
	/// skipped.
	/// </summary>
	internal unsafe static void ValuePointerDequeAllocatorConstruct(std.ValuePointerDequeAllocator* self, Json.Value** _Ptr, Json.Value** source)
	{
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
			}
			else
			{
				*(int*)_Ptr = *(int*)source;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)_Ptr, (void*)_Ptr);
			}
		}
	}

	/// <summary>
	/// Pointer elements own nothing, so destroying one needs no work.
	/// </summary>
	internal unsafe static void ValuePointerDequeAllocatorDestroy(std.ValuePointerDequeAllocator* self, Json.Value** _Ptr)
	{
	}

	internal unsafe static std.ValuePointerDequeMapAllocator* ConstructValuePointerDequeMapAllocator(std.ValuePointerDequeMapAllocator* self, std.ValuePointerDequeAllocator* _Right)
	{
		return self;
	}

	internal unsafe static void ValuePointerDequeAllocatorDestroyBlock(std.ValuePointerDequeAllocator* self, Json.Value*** _Ptr)
	{
	}

	/// <summary>
	/// Only the message string at offset 12 owns storage, so releasing it with true is all a record
	/// needs on teardown.
	/// </summary>
	internal unsafe static void ErrorInfoDequeAllocatorDestroy(std.ErrorInfoDequeAllocator* self, Json.Reader.ErrorInfo* _Ptr)
	{
		StringTidyStorage((std.String*)((byte*)_Ptr + 12), true, 0u);
	}

	internal unsafe static std.ErrorInfoDequeMapAllocator* ConstructErrorInfoDequeMapAllocator(std.ErrorInfoDequeMapAllocator* self, std.ErrorInfoDequeAllocator* _Right)
	{
		return self;
	}

	/// <summary>
	/// Relocates a run of block pointers and returns the slot after the last one written. memmove
	/// tolerates overlap, so the map can shift its pointers within one buffer.
	/// </summary>
	internal unsafe static Json.Reader.ErrorInfo** MoveErrorInfoPointers(Json.Reader.ErrorInfo** _First, Json.Reader.ErrorInfo** _Last, Json.Reader.ErrorInfo** _Dest, std.ErrorInfoDequeMapAllocator* _Al)
	{
		// The byte distance shifted right by 2 is the number of 4-byte pointers; for 3 pointers
		// that is 12 >> 2 = 3, and 12 bytes are then moved.
		int count = (int)((long)_Last - (long)_First >> 2);
		uint byteCount = unchecked((uint)(count * 4));
		// Adding the byte count to memmove's return (the destination) gives _Dest plus the count,
		// e.g. _Dest + 3 for three pointers.
		return (Json.Reader.ErrorInfo**)((byte*)memmove((void*)_Dest, (void*)_First, byteCount) + (int)byteCount);
	}

	internal unsafe static void DestroyErrorInfoPointerRange(Json.Reader.ErrorInfo** _First, Json.Reader.ErrorInfo** _Last, std.ErrorInfoDequeMapAllocator* _Al)
	{
	}

	internal unsafe static void ErrorInfoDequeAllocatorDestroyPointer(std.ErrorInfoDequeAllocator* self, Json.Reader.ErrorInfo** _Ptr)
	{
	}

	internal unsafe static Json.Value*** MoveValueBlockPointers(Json.Value*** _First, Json.Value*** _Last, Json.Value*** _Dest, std.ValuePointerDequeMapAllocator* _Al)
	{
		int count = (int)((long)_Last - (long)_First >> 2);
		uint byteCount = unchecked((uint)(count * 4));
		return (Json.Value***)((byte*)memmove((void*)_Dest, (void*)_First, byteCount) + (int)byteCount);
	}

	internal unsafe static void DestroyValueBlockPointerRange(Json.Value*** _First, Json.Value*** _Last, std.ValuePointerDequeMapAllocator* _Al)
	{
	}

	internal unsafe static void DequeProxyAllocatorDestroy(std.DequeProxyAllocator* self, std._Container_proxy* _Ptr)
	{
	}

	/// <summary>
	/// A standalone form of the record allocation, with the same 107374182 limit and 40-byte
	/// stride; the second argument is not read.
	/// </summary>
	internal unsafe static Json.Reader.ErrorInfo* AllocateErrorInfoArray(uint _Count, Json.Reader.ErrorInfo* unused)
	{
		void* memory = null;
		if (_Count != 0u)
		{
			if (_Count <= 107374182u)
			{
				memory = @new(_Count * 40u);
			}
			if (memory == null)
			{
				ThrowBadAllocation();
				return null;
			}
		}
		return (Json.Reader.ErrorInfo*)memory;
	}

	internal unsafe static Json.Value** AllocateValuePointerArray(uint _Count, Json.Value** unused)
	{
		void* memory = null;
		if (_Count != 0u)
		{
			if (_Count <= 1073741823u)
			{
				memory = @new(_Count << 2);
			}
			if (memory == null)
			{
				ThrowBadAllocation();
				return null;
			}
		}
		return (Json.Value**)memory;
	}

	internal unsafe static Json.Reader.ErrorInfo** AllocateErrorInfoPointerArray(uint _Count, Json.Reader.ErrorInfo** unused)
	{
		void* memory = null;
		if (_Count != 0u)
		{
			if (_Count <= 1073741823u)
			{
				memory = @new(_Count << 2);
			}
			if (memory == null)
			{
				ThrowBadAllocation();
				return null;
			}
		}
		return (Json.Reader.ErrorInfo**)memory;
	}

	internal unsafe static Json.Value*** AllocateValueBlockPointerArray(uint _Count, Json.Value*** unused)
	{
		void* memory = null;
		if (_Count != 0u)
		{
			if (_Count <= 1073741823u)
			{
				memory = @new(_Count << 2);
			}
			if (memory == null)
			{
				ThrowBadAllocation();
				return null;
			}
		}
		return (Json.Value***)memory;
	}

	internal unsafe static std._Container_proxy* AllocateContainerProxyArray(uint _Count, std._Container_proxy* unused)
	{
		void* memory = null;
		if (_Count != 0u)
		{
			if (_Count <= 536870911u)
			{
				memory = @new(_Count << 3);
			}
			if (memory == null)
			{
				ThrowBadAllocation();
				return null;
			}
		}
		return (std._Container_proxy*)memory;
	}

	/// <summary>
	/// Default construction is forwarded to the plain record allocator through a cast, which relies
	/// on both allocator types being stateless.
	/// </summary>
	internal unsafe static void ErrorInfoDequeAllocatorConstructDefault(std.ErrorInfoDequeAllocator* self, Json.Reader.ErrorInfo* _Ptr)
	{
		ErrorInfoAllocatorConstruct((std.ErrorInfoAllocator*)self, _Ptr);
	}

	internal unsafe static std.InputStream* ForwardInputStream(std.InputStream* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.String* ForwardStringReference(std.String* _Arg)
	{
		return _Arg;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool StringAllocatorEquals(std.ConvertibleAllocator* _Left, std.ConvertibleAllocator* _Right)
	{
		return true;
	}

	internal unsafe static Json.Reader.ErrorInfo* ForwardErrorInfo(Json.Reader.ErrorInfo* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same null-skip and copy-construct path as ErrorInfoDequeAllocatorConstructCopy, reached
	/// through the plain record allocator.
	/// </summary>
	internal unsafe static void ConstructErrorInfoElementCopy(std.ErrorInfoAllocator* _Al, Json.Reader.ErrorInfo* _Ptr, Json.Reader.ErrorInfo* source)
	{
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
			}
			else
			{
				ConstructErrorInfo(_Ptr, source);
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)_Ptr, (void*)_Ptr);
			}
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool StatelessAllocatorEquals(std.ComparedAllocator* left, std.ComparedAllocator* right)
	{
		return true;
	}

	/// <summary>
	/// Copies one 4-byte pointer into the slot; used with the plain pointer allocator, like
	/// ValuePointerDequeAllocatorConstruct for the deque one.
	/// </summary>
	internal unsafe static void ConstructValuePointerElement(std.ValuePointerAllocator* _Al, Json.Value** _Ptr, Json.Value** source)
	{
		bool constructed = false;
		try
		{
			if (_Ptr == null)
			{
				constructed = true;
			}
			else
			{
				*(int*)_Ptr = *(int*)source;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)_Ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static void DestroyValuePointerElement(std.ValuePointerAllocator* _Al, Json.Value** _Ptr)
	{
	}

	internal unsafe static std.ValueBlockPointerAllocator* ConstructValueBlockPointerAllocator(std.ValueBlockPointerAllocator* self, std.ValuePointerAllocator* other)
	{
		return self;
	}

	internal unsafe static void DestroyValueBlockPointerElement(std.ValuePointerAllocator* _Al, Json.Value*** _Ptr)
	{
	}

	/// <summary>
	/// Mirrors ErrorInfoDequeAllocatorDestroy: only the message string at offset 12 is released.
	/// </summary>
	internal unsafe static void DestroyErrorInfoElement(std.ErrorInfoAllocator* _Al, Json.Reader.ErrorInfo* _Ptr)
	{
		StringTidyStorage((std.String*)((byte*)_Ptr + 12), true, 0u);
	}

	internal unsafe static std.ErrorInfoPointerAllocator* ConstructErrorInfoPointerAllocator(std.ErrorInfoPointerAllocator* self, std.ErrorInfoAllocator* other)
	{
		return self;
	}

	internal unsafe static Json.Reader.ErrorInfo** ForwardErrorInfoPointers(Json.Reader.ErrorInfo** _Src)
	{
		return _Src;
	}

	/// <summary>
	/// Copies pointers into raw storage with the same byte math as MoveErrorInfoPointers; since
	/// pointers need no construction, a plain memmove is enough.
	/// </summary>
	internal unsafe static Json.Reader.ErrorInfo** UninitializedCopyErrorInfoPointers(Json.Reader.ErrorInfo** _First, Json.Reader.ErrorInfo** _Last, Json.Reader.ErrorInfo** _Dest, std.ErrorInfoDequeMapAllocator* _Al)
	{
		int count = (int)((long)_Last - (long)_First >> 2);
		uint byteCount = unchecked((uint)(count * 4));
		return (Json.Reader.ErrorInfo**)((byte*)memmove((void*)_Dest, (void*)_First, byteCount) + (int)byteCount);
	}

	/// <summary>
	/// Writes _Src into *_Dest and returns _Dest, so the caller keeps the address of the stored
	/// slot.
	/// </summary>
	internal unsafe static Json.Reader.ErrorInfo*** StoreErrorInfoPointers(Json.Reader.ErrorInfo*** _Dest, Json.Reader.ErrorInfo** _Src)
	{
		*_Dest = _Src;
		return _Dest;
	}

	/// <summary>
	/// Always returns null, whatever pointer is passed.
	/// </summary>
	internal unsafe static Json.Reader.ErrorInfo** NullErrorInfoPointers(Json.Reader.ErrorInfo** pointer)
	{
		return null;
	}

	/// <summary>
	/// The returned tag is an empty marker used to pick the overload of
	/// DestroyErrorInfoPointerRange that takes it; that overload does nothing.
	/// </summary>
	internal unsafe static std._Scalar_ptr_iterator_tag ErrorInfoPointerRangeCategory(Json.Reader.ErrorInfo** first, Json.Reader.ErrorInfo** last)
	{
		return default(std._Scalar_ptr_iterator_tag);
	}

	internal unsafe static void DestroyErrorInfoPointerRange(Json.Reader.ErrorInfo** _First, Json.Reader.ErrorInfo** _Last, std.ErrorInfoDequeMapAllocator* _Al, std._Scalar_ptr_iterator_tag tag)
	{
	}

	internal unsafe static void DestroyErrorInfoPointerElement(std.ErrorInfoAllocator* _Al, Json.Reader.ErrorInfo** _Ptr)
	{
	}

	internal unsafe static Json.Value*** ForwardValueBlockPointers(Json.Value*** _Src)
	{
		return _Src;
	}

	/// <summary>
	/// Same copy math as the record-pointer version: byte distance &gt;&gt; 2 pointers, times 4
	/// bytes, returning _Dest advanced by the count.
	/// </summary>
	internal unsafe static Json.Value*** UninitializedCopyValueBlockPointers(Json.Value*** _First, Json.Value*** _Last, Json.Value*** _Dest, std.ValuePointerDequeMapAllocator* _Al)
	{
		int count = (int)((long)_Last - (long)_First >> 2);
		uint byteCount = unchecked((uint)(count * 4));
		return (Json.Value***)((byte*)memmove((void*)_Dest, (void*)_First, byteCount) + (int)byteCount);
	}

	/// <summary>
	/// Stores _Src into the slot at _Dest and returns that slot.
	/// </summary>
	internal unsafe static Json.Value**** StoreValueBlockPointers(Json.Value**** _Dest, Json.Value*** _Src)
	{
		*_Dest = _Src;
		return _Dest;
	}

	internal unsafe static Json.Value*** NullValueBlockPointers(Json.Value*** pointer)
	{
		return null;
	}

	internal unsafe static std._Scalar_ptr_iterator_tag ValueBlockPointerRangeCategory(Json.Value*** first, Json.Value*** last)
	{
		return default(std._Scalar_ptr_iterator_tag);
	}

	internal unsafe static void DestroyValueBlockPointerRange(Json.Value*** _First, Json.Value*** _Last, std.ValuePointerDequeMapAllocator* _Al, std._Scalar_ptr_iterator_tag tag)
	{
	}

	internal unsafe static void DestroyContainerProxyElement(std.ContainerProxyAllocator* _Al, std._Container_proxy* _Ptr)
	{
	}

	internal unsafe static std._Container_proxy* ForwardContainerProxy(std._Container_proxy* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Forwards to ErrorInfoAllocatorConstruct, which performs the default construction of one
	/// record at _Ptr.
	/// </summary>
	internal unsafe static void ConstructErrorInfoElementDefault(std.ErrorInfoAllocator* _Al, Json.Reader.ErrorInfo* _Ptr)
	{
		ErrorInfoAllocatorConstruct(_Al, _Ptr);
	}
}

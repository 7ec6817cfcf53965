using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	internal unsafe static std._Iterator_base12* ConstructIteratorBase(std._Iterator_base12* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}

	internal unsafe static void DestroyIteratorBase(std._Iterator_base12* self)
	{
	}

	internal unsafe static void DestroyInputSentry(std.bt.sentry* self)
	{
		Module1.DestroyInputSentryBase((std.bt._Sentry_base*)self);
	}

	internal unsafe static std._Ignore* ConstructIgnore(std._Ignore* self)
	{
		return self;
	}

	[SpecialName]
	internal unsafe static std.ob* AssignEmptyAllocator(std.ob* self, std.ob* other)
	{
		return self;
	}

	/// <summary>
	/// ConstructFeatures and FeaturesAll set the same two flags (1, 0). FeaturesStrictMode sets them the other way round (0, 1).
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
	/// True if the range holds a CR or LF. An empty range (begin &gt;= end) gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ContainsNewLine(sbyte* begin, sbyte* end)
	{
		if (begin < end)
		{
			do
			{
				sbyte b = *begin;
				if (b == 10 || b == 13)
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
	/// Copies the document into the reader's own string at offset 40 and parses that copy. The
	/// begin and end pointers therefore refer to text the reader holds, not to the caller's string.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ReaderParse(Json.Reader* self, std.bm* document, Json.Value* root, [MarshalAs(UnmanagedType.U1)] bool collectComments)
	{
		byte* ptr = (byte*)self + 40;
		Module1.StringAssignOperator((std.bm*)ptr, document);
		std.bm* ptr2 = (std.bm*)ptr;
		// This is the standard library string layout. When capacity is below 16 the characters are
		// stored inline in the object; otherwise the first word points to heap storage.
		sbyte* ptr3 = ((uint)(*(int*)((byte*)ptr2 + 20)) < 16u) ? ((sbyte*)ptr2) : (*(sbyte**)ptr2);
		uint num = (uint)(*(int*)((byte*)self + 56));
		// The end pointer is begin plus the length stored at offset 56, which is the copy's size
		// field (40 + 16).
		return Module1.ReaderParse(self, ptr3, (int)num + ptr3, root, collectComments);
	}

	/// <summary>
	/// When the byte at offset 108 is set, comment tokens are read and dropped, so the token handed
	/// back is never a comment. When it is clear, comments reach the caller as ordinary tokens.
	/// </summary>
	internal unsafe static void ReaderSkipCommentTokens(Json.Reader* self, Json.Reader.Token* token)
	{
		if (*((sbyte*)self + 108) != 0)
		{
			do
			{
				Module1.ReaderReadToken(self, token);
			}
			while (*(Json.Reader.TokenType*)token == Json.Reader.TokenType.tokenComment);
		}
		else
		{
			Module1.ReaderReadToken(self, token);
		}
	}

	internal unsafe static Json.Reader.ErrorInfo* ConstructErrorInfo(Json.Reader.ErrorInfo* self)
	{
		// Size and capacity are zeroed before StringTidyStorage is called on the string at offset 12.
		std.bm* ptr = (std.bm*)((byte*)self + 12);
		*(int*)((byte*)ptr + 16) = 0;
		*(int*)((byte*)ptr + 20) = 0;
		Module1.StringTidyStorage(ptr, false, 0u);
		return self;
	}

	internal unsafe static void DestroyErrorInfo(Json.Reader.ErrorInfo* self)
	{
		Module1.StringTidyStorage((std.bm*)((byte*)self + 12), true, 0u);
	}

	/// <summary>
	/// Records the error first, then returns ReaderRecoverFromError's result of skipping ahead to skipUntilToken. The
	/// error is kept even if that skip fails.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ReaderAddErrorAndRecover(Json.Reader* self, std.bm* message, Json.Reader.Token* token, Json.Reader.TokenType skipUntilToken)
	{
		Module1.ReaderAddError(self, message, token, null);
		return Module1.ReaderRecoverFromError(self, skipUntilToken);
	}

	internal unsafe static Json.Value* ReaderCurrentValue(Json.Reader* self)
	{
		return *Module1.ValuePointerDequeBack((std.oe*)self);
	}

	/// <summary>
	/// Turns a pointer into the text into a 1-based line and column. CR, LF and CRLF each count as
	/// one line break. For "a\nbc" with location at 'c' (offset 3), the break moves the line start
	/// to offset 2, so line = 2 and column = 3 - 2 + 1 = 2.
	/// </summary>
	internal unsafe static void ReaderGetLocationLineAndColumn(Json.Reader* self, sbyte* location, int* line, int* column)
	{
		sbyte* ptr = *(sbyte**)((byte*)self + 64);
		sbyte* ptr2 = ptr;
		*line = 0;
		// If location is at or before the start of the text, no characters are scanned: line ends
		// up 1 and the column is measured from the text start.
		if (ptr < location)
		{
			// The scan also stops at the stored end pointer, so a location past the end of the
			// text cannot run the loop past the buffer.
			while (ptr != *(sbyte**)((byte*)self + 68))
			{
				sbyte b = *ptr;
				ptr += 1;
				if (b == 13)
				{
					// A CR followed by LF is one break. The LF is consumed here so it is not
					// counted a second time.
					if (*ptr == 10)
					{
						ptr += 1;
					}
					// The line start is set after the break characters, so a column counts from 1
					// at the first character of the line.
					ptr2 = ptr;
					*line = *line + 1;
				}
				else if (b == 10)
				{
					ptr2 = ptr;
					*line = *line + 1;
				}
				// Break once the scan reaches the location, so breaks after it are not counted.
				if (ptr >= location)
				{
					break;
				}
			}
		}
		*column = (int)((int)location - (int)ptr2 + 1);
		*line = *line + 1;
	}

	internal unsafe static void DestroyErrorInfoDequeIterator(std.od* self)
	{
	}

	/// <summary>
	/// Size and capacity are zeroed before StringTidyStorage runs, so it starts from an empty string.
	/// </summary>
	internal unsafe static std.bm* ConstructEmptyString(std.bm* self)
	{
		*(int*)((byte*)self + 16) = 0;
		*(int*)((byte*)self + 20) = 0;
		Module1.StringTidyStorage(self, false, 0u);
		return self;
	}

	/// <summary>
	/// Builds an empty string, then takes over _Right's contents through StringMoveFrom.
	/// </summary>
	internal unsafe static std.bm* ConstructStringByMove(std.bm* self, std.bm* _Right)
	{
		*(int*)((byte*)self + 16) = 0;
		*(int*)((byte*)self + 20) = 0;
		Module1.StringTidyStorage(self, false, 0u);
		Module1.StringMoveFrom(self, _Right);
		return self;
	}

	internal unsafe static std.bm* StringAssignOperator(std.bm* self, std.bm* _Right)
	{
		// The self check keeps assigning a string to itself from copying over its own buffer.
		// uint.MaxValue as the count means "to the end of _Right".
		if (self != _Right)
		{
			Module1.StringAssign(self, _Right, 0u, uint.MaxValue);
		}
		return self;
	}

	/// <summary>
	/// Counts characters up to the terminator ("abc" gives 3). An empty string gives 0 without
	/// reading past its first byte.
	/// </summary>
	internal unsafe static std.bm* StringAssignOperator(std.bm* self, sbyte* _Ptr)
	{
		uint num;
		if (*_Ptr != 0)
		{
			sbyte* ptr = _Ptr;
			do
			{
				ptr += 1;
			}
			while (*ptr != 0);
			num = (uint)unchecked((int)((long)ptr - (long)_Ptr));
		}
		else
		{
			num = 0u;
		}
		return Module1.StringAssign(self, _Ptr, num);
	}

	internal unsafe static std.bm* StringAppendOperator(std.bm* self, std.bm* _Right)
	{
		return Module1.StringAppend(self, _Right, 0u, uint.MaxValue);
	}

	internal unsafe static std.bm* StringAppendOperator(std.bm* self, sbyte* _Ptr)
	{
		uint num;
		if (*_Ptr != 0)
		{
			sbyte* ptr = _Ptr;
			do
			{
				ptr += 1;
			}
			while (*ptr != 0);
			num = (uint)unchecked((int)((long)ptr - (long)_Ptr));
		}
		else
		{
			num = 0u;
		}
		return Module1.StringAppend(self, _Ptr, num);
	}

	internal unsafe static std.bm* StringAppendOperator(std.bm* self, sbyte _Ch)
	{
		return Module1.StringAppend(self, 1u, _Ch);
	}

	internal unsafe static std.bm* StringAppend(std.bm* self, std.bm* _Right)
	{
		return Module1.StringAppend(self, _Right, 0u, uint.MaxValue);
	}

	internal unsafe static uint StringSize(std.bm* self)
	{
		return (uint)(*(int*)((byte*)self + 16));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool StringEmpty(std.bm* self)
	{
		return *(int*)((byte*)self + 16) == 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool InputSentryIsOk(std.bt.sentry* self)
	{
		return *((sbyte*)self + 4) != 0;
	}

	internal unsafe static std.oc* ConstructNodeStack(std.oc* self)
	{
		Module1.ConstructValuePointerDeque((std.oe*)self);
		return self;
	}

	internal unsafe static void NodeStackPush(std.oc* self, Json.Value** _Val)
	{
		Module1.ValuePointerDequePushBack((std.oe*)self, _Val);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool NodeStackEmpty(std.oc* self)
	{
		return *(int*)((byte*)self + 16) == 0;
	}

	internal unsafe static Json.Value** NodeStackTop(std.oc* self)
	{
		return Module1.ValuePointerDequeBack((std.oe*)self);
	}

	internal unsafe static void NodeStackPop(std.oc* self)
	{
		Module1.ValuePointerDequePopBack((std.oe*)self);
	}

	/// <summary>
	/// Grows or shrinks one element at a time until the count at offset 16 equals _Newsize. Equal
	/// sizes do nothing.
	/// </summary>
	internal unsafe static void ErrorInfoDequeResize(std.of* self, uint _Newsize)
	{
		while ((uint)(*(int*)((byte*)self + 16)) < _Newsize)
		{
			Module1.ErrorInfoDequePushBackDefault(self);
		}
		while (_Newsize < (uint)(*(int*)((byte*)self + 16)))
		{
			Module1.ErrorInfoDequePopBack(self);
		}
	}

	internal unsafe static uint ErrorInfoDequeSize(std.of* self)
	{
		return (uint)(*(int*)((byte*)self + 16));
	}

	internal unsafe static void ErrorInfoDequeClear(std.of* self)
	{
		Module1.ErrorInfoDequeTidy(self);
	}

	internal unsafe static std.od* ErrorInfoDequeIteratorNext(std.od* self)
	{
		*(int*)((byte*)self + 8) = *(int*)((byte*)self + 8) + 1;
		return self;
	}

	/// <summary>
	/// Iterators are compared only by the offset at +8. The owning container is not checked, so
	/// comparing iterators from different containers gives a meaningless result.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ErrorInfoDequeIteratorNotEquals(std.od* self, std.od* _Right)
	{
		return *(int*)((byte*)self + 8) != *(int*)((byte*)_Right + 8);
	}

	/// <summary>
	/// Takes over _Right's contents.
	/// </summary>
	internal unsafe static void StringMoveFrom(std.bm* self, std.bm* _Right)
	{
		// An inline source is copied as size + 1 bytes so the terminator comes along. A heap
		// source hands over its pointer and has that pointer cleared.
		if ((uint)(*(int*)((byte*)_Right + 20)) < 16u)
		{
			uint num = (uint)(*(int*)((byte*)_Right + 16) + 1);
			if (num != 0u)
			{
				memmove((void*)self, (void*)_Right, num);
			}
		}
		else
		{
			sbyte** p = (sbyte**)self;
			bool flag = false;
			try
			{
				if (self == null)
				{
					flag = true;
				}
				else
				{
					*(int*)self = *(int*)_Right;
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					Module1.delete((void*)p, (void*)self);
				}
			}
			*(int*)_Right = 0;
		}
		*(int*)((byte*)self + 16) = *(int*)((byte*)_Right + 16);
		*(int*)((byte*)self + 20) = *(int*)((byte*)_Right + 20);
		// _Right is reset last, so it is left as a usable empty string rather than sharing the
		// buffer it gave away.
		Module1.StringTidyStorage(_Right, false, 0u);
	}

	internal unsafe static std.bm* StringAssign(std.bm* self, std.bm* _Right)
	{
		return Module1.StringAssign(self, _Right, 0u, uint.MaxValue);
	}

	internal unsafe static void ConstructAllocatorFromOther(std.db* self, std.dd* other)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ValuePointerDequeEmpty(std.oe* self)
	{
		return *(int*)((byte*)self + 16) == 0;
	}

	/// <summary>
	/// Decrements the count at offset 16. Once it reaches 0, the start offset at +12 is reset so
	/// the next element begins again at slot 0.
	/// </summary>
	internal unsafe static void ValuePointerDequePopBack(std.oe* self)
	{
		*(int*)((byte*)self + 16) = *(int*)((byte*)self + 16) - 1;
		if (*(int*)((byte*)self + 16) == 0)
		{
			*(int*)((byte*)self + 12) = 0;
		}
	}

	internal unsafe static std.oh* ConstructErrorInfoAllocator(std.oh* self)
	{
		return self;
	}

	internal unsafe static std.oj* ErrorInfoDequeGetAllocator(std.oi* self, std.oj* result)
	{
		return result;
	}

	/// <summary>
	/// The limit 107374182 is the largest count whose size, count * 40, still fits in 32 bits.
	/// Larger counts leave ptr null and fall through to ThrowBadAllocation. A count of 0 returns null without
	/// calling ThrowBadAllocation.
	/// </summary>
	internal unsafe static Json.Reader.ErrorInfo* ErrorInfoDequeAllocateBlock(std.oj* self, uint _Count)
	{
		void* ptr = null;
		if (_Count != 0u)
		{
			if (_Count <= 107374182u)
			{
				ptr = Module1.@new(_Count * 40u);
			}
			if (ptr == null)
			{
				Module1.ThrowBadAllocation();
				return null;
			}
		}
		return (Json.Reader.ErrorInfo*)ptr;
	}

	/// <summary>
	/// Masking with map size minus one acts as a modulo only while the map size at offset 8 is a
	/// power of two. There is no shift here, so each offset maps to its own slot.
	/// </summary>
	internal unsafe static uint ErrorInfoDequeGetBlock(std.oo* self, uint _Off)
	{
		return (uint)(*(int*)((byte*)self + 8) - 1) & _Off;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ErrorInfoDequeIteratorEquals(std.od* self, std.od* _Right)
	{
		return *(int*)((byte*)self + 8) == *(int*)((byte*)_Right + 8);
	}

	internal unsafe static void DestroyValuePointerDequeIterator(std.op* self)
	{
	}

	internal unsafe static void DestroyValuePointerDequeValue(std.oq* self)
	{
		Module1.DestroyTrackedContainerBase((std._Container_base12*)self);
	}

	internal unsafe static void DestroyErrorInfoDequeValue(std.oo* self)
	{
		Module1.DestroyTrackedContainerBase((std._Container_base12*)self);
	}

	internal unsafe static void DestroyValuePointerDequeConstIterator(std.os* self)
	{
	}

	internal unsafe static std.ot* ConstructValuePointerAllocator(std.ot* self)
	{
		return self;
	}

	/// <summary>
	/// TrackedContainerOrphanAll runs before the buffer in the first word is released. The word is then zeroed so nothing
	/// keeps pointing at freed memory.
	/// </summary>
	internal unsafe static void ValuePointerDequeFreeProxy(std.og* self)
	{
		Module1.TrackedContainerOrphanAll((std._Container_base12*)self);
		Module1.delete(*(void**)self);
		*(int*)self = 0;
	}

	internal unsafe static std.ou* ValuePointerDequeGetAllocator(std.og* self, std.ou* result)
	{
		return result;
	}

	/// <summary>
	/// 1073741823 is the 32-bit maximum divided by 4, so count &lt;&lt; 2 cannot overflow.
	/// Oversized or failed requests go to ThrowBadAllocation.
	/// </summary>
	internal unsafe static Json.Value** ValuePointerDequeAllocateBlock(std.ou* self, uint _Count)
	{
		void* ptr = null;
		if (_Count != 0u)
		{
			if (_Count <= 1073741823u)
			{
				ptr = Module1.@new(_Count << 2);
			}
			if (ptr == null)
			{
				Module1.ThrowBadAllocation();
				return null;
			}
		}
		return (Json.Value**)ptr;
	}

	internal unsafe static void ValuePointerDequeFreeBlock(std.ou* self, Json.Value** _Ptr, uint _Count)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static void ValuePointerDequeFreeMap(std.oy* self, Json.Value*** _Ptr, uint _Count)
	{
		Module1.delete(_Ptr);
	}

	/// <summary>
	/// Four elements share a slot: slot = (offset &gt;&gt; 2) &amp; (map size - 1). With a map size
	/// of 8 and offset 13, that is 3 &amp; 7 = 3.
	/// </summary>
	internal unsafe static uint ValuePointerDequeGetBlock(std.oq* self, uint _Off)
	{
		return (uint)(*(int*)((byte*)self + 8) - 1) & _Off >> 2;
	}

	/// <summary>
	/// Matches the 40-byte limit used by the allocation routines, so size checks and allocations
	/// agree.
	/// </summary>
	internal unsafe static uint ErrorInfoDequeMaxSize(std.of* self)
	{
		return 107374182u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ErrorInfoDequeEmpty(std.of* self)
	{
		return *(int*)((byte*)self + 16) == 0;
	}

	internal unsafe static Json.Reader.ErrorInfo* ErrorInfoAllocatorAllocate(std.oh* self, uint _Count)
	{
		void* ptr = null;
		if (_Count != 0u)
		{
			if (_Count <= 107374182u)
			{
				ptr = Module1.@new(_Count * 40u);
			}
			if (ptr == null)
			{
				Module1.ThrowBadAllocation();
				return null;
			}
		}
		return (Json.Reader.ErrorInfo*)ptr;
	}

	internal unsafe static void ErrorInfoDequeFreeProxy(std.oi* self)
	{
		Module1.TrackedContainerOrphanAll((std._Container_base12*)self);
		Module1.delete(*(void**)self);
		*(int*)self = 0;
	}

	internal unsafe static std.oj* ConstructErrorInfoDequeAllocator(std.oj* self)
	{
		return self;
	}

	internal unsafe static void ErrorInfoDequeFreeBlock(std.oj* self, Json.Reader.ErrorInfo* _Ptr, uint _Count)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static Json.Reader.ErrorInfo** ErrorInfoDequeAllocateMap(std.oz* self, uint _Count)
	{
		void* ptr = null;
		if (_Count != 0u)
		{
			if (_Count <= 1073741823u)
			{
				ptr = Module1.@new(_Count << 2);
			}
			if (ptr == null)
			{
				Module1.ThrowBadAllocation();
				return null;
			}
		}
		return (Json.Reader.ErrorInfo**)ptr;
	}

	internal unsafe static void ErrorInfoDequeFreeMap(std.oz* self, Json.Reader.ErrorInfo** _Ptr, uint _Count)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static void ErrorInfoDequeIteratorCheckCompatible(std.od* self, std.od* other)
	{
	}

	/// <summary>
	/// A null _Pdeque leaves the first word unchanged rather than reading through null.
	/// </summary>
	internal unsafe static void ErrorInfoDequeIteratorAdopt(std.od* self, std.oo* _Pdeque)
	{
		if (_Pdeque != null)
		{
			*(int*)self = *(int*)_Pdeque;
		}
	}

	internal unsafe static Json.Value** ValuePointerDequeIteratorValue(std.op* self)
	{
		return Module1.ValuePointerDequeConstIteratorValue((std.os*)self);
	}

	internal unsafe static uint ValuePointerDequeMaxSize(std.oe* self)
	{
		return 1073741823u;
	}

	internal unsafe static void ValuePointerAllocatorDeallocate(std.ot* self, Json.Value** _Ptr, uint count)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static Json.Value** ValuePointerAllocatorAllocate(std.ot* self, uint _Count)
	{
		void* ptr = null;
		if (_Count != 0u)
		{
			if (_Count <= 1073741823u)
			{
				ptr = Module1.@new(_Count << 2);
			}
			if (ptr == null)
			{
				Module1.ThrowBadAllocation();
				return null;
			}
		}
		return (Json.Value**)ptr;
	}

	internal unsafe static std.ou* ConstructValuePointerDequeAllocator(std.ou* self)
	{
		return self;
	}

	internal unsafe static Json.Value*** ValuePointerDequeAllocateMap(std.oy* self, uint _Count)
	{
		void* ptr = null;
		if (_Count != 0u)
		{
			if (_Count <= 1073741823u)
			{
				ptr = Module1.@new(_Count << 2);
			}
			if (ptr == null)
			{
				Module1.ThrowBadAllocation();
				return null;
			}
		}
		return (Json.Value***)ptr;
	}

	internal unsafe static void ValueBlockPointerAllocatorDeallocate(std.pa* self, Json.Value*** _Ptr, uint count)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static void ErrorInfoAllocatorDeallocate(std.oh* self, Json.Reader.ErrorInfo* _Ptr, uint count)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static uint ErrorInfoDequeAllocatorMaxSize(std.oj* self)
	{
		return 107374182u;
	}

	internal unsafe static void ErrorInfoPointerAllocatorDeallocate(std.pb* self, Json.Reader.ErrorInfo** _Ptr, uint count)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static Json.Reader.ErrorInfo** ErrorInfoPointerAllocatorAllocate(std.pb* self, uint _Count)
	{
		void* ptr = null;
		if (_Count != 0u)
		{
			if (_Count <= 1073741823u)
			{
				ptr = Module1.@new(_Count << 2);
			}
			if (ptr == null)
			{
				Module1.ThrowBadAllocation();
				return null;
			}
		}
		return (Json.Reader.ErrorInfo**)ptr;
	}

	/// <summary>
	/// Only moves the offset at +8. The caller must keep the result inside the container's range.
	/// </summary>
	internal unsafe static std.op* ValuePointerDequeIteratorRetreat(std.op* self, int _Off)
	{
		*(int*)((byte*)self + 8) = *(int*)((byte*)self + 8) - _Off;
		return self;
	}

	internal unsafe static std.pc* ConstructDequeProxyAllocator(std.pc* self)
	{
		return self;
	}

	/// <summary>
	/// 536870911 is the 32-bit maximum divided by 8, the limit for 8-byte elements.
	/// </summary>
	internal unsafe static std._Container_proxy* DequeProxyAllocatorAllocate(std.pc* self, uint _Count)
	{
		void* ptr = null;
		if (_Count != 0u)
		{
			if (_Count <= 536870911u)
			{
				ptr = Module1.@new(_Count << 3);
			}
			if (ptr == null)
			{
				Module1.ThrowBadAllocation();
				return null;
			}
		}
		return (std._Container_proxy*)ptr;
	}

	internal unsafe static void DequeProxyAllocatorDeallocate(std.pc* self, std._Container_proxy* _Ptr, uint _Count)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static uint ValuePointerDequeAllocatorMaxSize(std.ou* self)
	{
		return 1073741823u;
	}

	internal unsafe static Json.Value*** ValueBlockPointerAllocatorAllocate(std.pa* self, uint _Count)
	{
		void* ptr = null;
		if (_Count != 0u)
		{
			if (_Count <= 1073741823u)
			{
				ptr = Module1.@new(_Count << 2);
			}
			if (ptr == null)
			{
				Module1.ThrowBadAllocation();
				return null;
			}
		}
		return (Json.Value***)ptr;
	}

	internal unsafe static uint ErrorInfoAllocatorTraitsMaxSize(std.oh* _Al)
	{
		return 107374182u;
	}

	internal unsafe static std.op* ValuePointerDequeIteratorAdvance(std.op* self, int _Off)
	{
		*(int*)((byte*)self + 8) = *(int*)((byte*)self + 8) + _Off;
		return self;
	}

	internal unsafe static std.pe* ConstructContainerProxyAllocator(std.pe* self)
	{
		return self;
	}

	internal unsafe static void ContainerProxyAllocatorDeallocate(std.pe* self, std._Container_proxy* _Ptr, uint count)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static std._Container_proxy* ContainerProxyAllocatorAllocate(std.pe* self, uint _Count)
	{
		void* ptr = null;
		if (_Count != 0u)
		{
			if (_Count <= 536870911u)
			{
				ptr = Module1.@new(_Count << 3);
			}
			if (ptr == null)
			{
				Module1.ThrowBadAllocation();
				return null;
			}
		}
		return (std._Container_proxy*)ptr;
	}

	internal unsafe static uint ValuePointerAllocatorTraitsMaxSize(std.ot* _Al)
	{
		return 1073741823u;
	}

	internal unsafe static uint ErrorInfoAllocatorMaxSize(std.oh* self)
	{
		return 107374182u;
	}

	internal unsafe static void ValuePointerDequeConstIteratorAdopt(std.os* self, std.oq* _Pdeque)
	{
		if (_Pdeque != null)
		{
			*(int*)self = *(int*)_Pdeque;
		}
	}

	internal unsafe static uint ValuePointerAllocatorMaxSize(std.ot* self)
	{
		return 1073741823u;
	}

	internal unsafe static std.bt* InputStreamReadLine(std.bt* _Istr, std.bm* _Str, sbyte _Delim)
	{
		return Module1.InputStreamGetLine(_Istr, _Str, _Delim);
	}

	internal unsafe static std.bm* MoveStringReference(std.bm* _Arg)
	{
		return _Arg;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool StatelessAllocatorNotEquals(std.dd* _Left, std.dd* _Right)
	{
		return false;
	}

	internal unsafe static Json.Value** ForwardValuePointer(Json.Value** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Constructs the element in place from source. A null destination skips construction.
	/// </summary>
	internal unsafe static void ErrorInfoDequeAllocatorConstructCopy(std.oj* self, Json.Reader.ErrorInfo* _Ptr, Json.Reader.ErrorInfo* source)
	{
		Json.Reader.ErrorInfo* ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr == null)
			{
				flag = true;
			}
			else
			{
				Module1.ConstructErrorInfo(_Ptr, source);
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module1.delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static Json.Value** ForwardValuePointerArgument(Json.Value** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Places one 4-byte pointer value into the slot. A null slot is skipped.
	/// </summary>
	internal unsafe static void ValuePointerDequeAllocatorConstruct(std.ou* self, Json.Value** _Ptr, Json.Value** source)
	{
		Json.Value** ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr == null)
			{
				flag = true;
			}
			else
			{
				*(int*)_Ptr = *(int*)source;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module1.delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static void ValuePointerDequeAllocatorDestroy(std.ou* self, Json.Value** _Ptr)
	{
	}

	internal unsafe static std.oy* ConstructValuePointerDequeMapAllocator(std.oy* self, std.ou* _Right)
	{
		return self;
	}

	internal unsafe static void ValuePointerDequeAllocatorDestroyBlock(std.ou* self, Json.Value*** _Ptr)
	{
	}

	internal unsafe static void ErrorInfoDequeAllocatorDestroy(std.oj* self, Json.Reader.ErrorInfo* _Ptr)
	{
		Module1.StringTidyStorage((std.bm*)((byte*)_Ptr + 12), true, 0u);
	}

	internal unsafe static std.oz* ConstructErrorInfoDequeMapAllocator(std.oz* self, std.oj* _Right)
	{
		return self;
	}

	/// <summary>
	/// Copies whole 4-byte pointers and returns the end of the destination. Three pointers give 12
	/// bytes, and the result is _Dest + 12. memmove allows the ranges to overlap.
	/// </summary>
	internal unsafe static Json.Reader.ErrorInfo** MoveErrorInfoPointers(Json.Reader.ErrorInfo** _First, Json.Reader.ErrorInfo** _Last, Json.Reader.ErrorInfo** _Dest, std.oz* _Al)
	{
		int num = (int)((long)_Last - (long)_First >> 2);
		uint num2 = unchecked((uint)(num * 4));
		return (Json.Reader.ErrorInfo**)((byte*)memmove((void*)_Dest, (void*)_First, num2) + (int)num2);
	}

	internal unsafe static void DestroyErrorInfoPointerRange(Json.Reader.ErrorInfo** _First, Json.Reader.ErrorInfo** _Last, std.oz* _Al)
	{
	}

	internal unsafe static void ErrorInfoDequeAllocatorDestroyPointer(std.oj* self, Json.Reader.ErrorInfo** _Ptr)
	{
	}

	internal unsafe static Json.Value*** MoveValueBlockPointers(Json.Value*** _First, Json.Value*** _Last, Json.Value*** _Dest, std.oy* _Al)
	{
		int num = (int)((long)_Last - (long)_First >> 2);
		uint num2 = unchecked((uint)(num * 4));
		return (Json.Value***)((byte*)memmove((void*)_Dest, (void*)_First, num2) + (int)num2);
	}

	internal unsafe static void DestroyValueBlockPointerRange(Json.Value*** _First, Json.Value*** _Last, std.oy* _Al)
	{
	}

	internal unsafe static void DequeProxyAllocatorDestroy(std.pc* self, std._Container_proxy* _Ptr)
	{
	}

	internal unsafe static Json.Reader.ErrorInfo* AllocateErrorInfoArray(uint _Count, Json.Reader.ErrorInfo* unused)
	{
		void* ptr = null;
		if (_Count != 0u)
		{
			if (_Count <= 107374182u)
			{
				ptr = Module1.@new(_Count * 40u);
			}
			if (ptr == null)
			{
				Module1.ThrowBadAllocation();
				return null;
			}
		}
		return (Json.Reader.ErrorInfo*)ptr;
	}

	internal unsafe static Json.Value** AllocateValuePointerArray(uint _Count, Json.Value** unused)
	{
		void* ptr = null;
		if (_Count != 0u)
		{
			if (_Count <= 1073741823u)
			{
				ptr = Module1.@new(_Count << 2);
			}
			if (ptr == null)
			{
				Module1.ThrowBadAllocation();
				return null;
			}
		}
		return (Json.Value**)ptr;
	}

	internal unsafe static Json.Reader.ErrorInfo** AllocateErrorInfoPointerArray(uint _Count, Json.Reader.ErrorInfo** unused)
	{
		void* ptr = null;
		if (_Count != 0u)
		{
			if (_Count <= 1073741823u)
			{
				ptr = Module1.@new(_Count << 2);
			}
			if (ptr == null)
			{
				Module1.ThrowBadAllocation();
				return null;
			}
		}
		return (Json.Reader.ErrorInfo**)ptr;
	}

	internal unsafe static Json.Value*** AllocateValueBlockPointerArray(uint _Count, Json.Value*** unused)
	{
		void* ptr = null;
		if (_Count != 0u)
		{
			if (_Count <= 1073741823u)
			{
				ptr = Module1.@new(_Count << 2);
			}
			if (ptr == null)
			{
				Module1.ThrowBadAllocation();
				return null;
			}
		}
		return (Json.Value***)ptr;
	}

	internal unsafe static std._Container_proxy* AllocateContainerProxyArray(uint _Count, std._Container_proxy* unused)
	{
		void* ptr = null;
		if (_Count != 0u)
		{
			if (_Count <= 536870911u)
			{
				ptr = Module1.@new(_Count << 3);
			}
			if (ptr == null)
			{
				Module1.ThrowBadAllocation();
				return null;
			}
		}
		return (std._Container_proxy*)ptr;
	}

	internal unsafe static void ErrorInfoDequeAllocatorConstructDefault(std.oj* self, Json.Reader.ErrorInfo* _Ptr)
	{
		Module1.ErrorInfoAllocatorConstruct((std.oh*)self, _Ptr);
	}

	internal unsafe static std.bt* ForwardInputStream(std.bt* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.bm* ForwardStringReference(std.bm* _Arg)
	{
		return _Arg;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool StringAllocatorEquals(std.dd* _Left, std.dd* _Right)
	{
		return true;
	}

	internal unsafe static Json.Reader.ErrorInfo* ForwardErrorInfo(Json.Reader.ErrorInfo* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ConstructErrorInfoElementCopy(std.oh* _Al, Json.Reader.ErrorInfo* _Ptr, Json.Reader.ErrorInfo* source)
	{
		Json.Reader.ErrorInfo* ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr == null)
			{
				flag = true;
			}
			else
			{
				Module1.ConstructErrorInfo(_Ptr, source);
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module1.delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool StatelessAllocatorEquals(std.da* left, std.da* right)
	{
		return true;
	}

	internal unsafe static void ConstructValuePointerElement(std.ot* _Al, Json.Value** _Ptr, Json.Value** source)
	{
		Json.Value** ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr == null)
			{
				flag = true;
			}
			else
			{
				*(int*)_Ptr = *(int*)source;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module1.delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static void DestroyValuePointerElement(std.ot* _Al, Json.Value** _Ptr)
	{
	}

	internal unsafe static std.pa* ConstructValueBlockPointerAllocator(std.pa* self, std.ot* other)
	{
		return self;
	}

	internal unsafe static void DestroyValueBlockPointerElement(std.ot* _Al, Json.Value*** _Ptr)
	{
	}

	internal unsafe static void DestroyErrorInfoElement(std.oh* _Al, Json.Reader.ErrorInfo* _Ptr)
	{
		Module1.StringTidyStorage((std.bm*)((byte*)_Ptr + 12), true, 0u);
	}

	internal unsafe static std.pb* ConstructErrorInfoPointerAllocator(std.pb* self, std.oh* other)
	{
		return self;
	}

	internal unsafe static Json.Reader.ErrorInfo** ForwardErrorInfoPointers(Json.Reader.ErrorInfo** _Src)
	{
		return _Src;
	}

	internal unsafe static Json.Reader.ErrorInfo** UninitializedCopyErrorInfoPointers(Json.Reader.ErrorInfo** _First, Json.Reader.ErrorInfo** _Last, Json.Reader.ErrorInfo** _Dest, std.oz* _Al)
	{
		int num = (int)((long)_Last - (long)_First >> 2);
		uint num2 = unchecked((uint)(num * 4));
		return (Json.Reader.ErrorInfo**)((byte*)memmove((void*)_Dest, (void*)_First, num2) + (int)num2);
	}

	internal unsafe static Json.Reader.ErrorInfo*** StoreErrorInfoPointers(Json.Reader.ErrorInfo*** _Dest, Json.Reader.ErrorInfo** _Src)
	{
		*_Dest = _Src;
		return _Dest;
	}

	internal unsafe static Json.Reader.ErrorInfo** NullErrorInfoPointers(Json.Reader.ErrorInfo** pointer)
	{
		return null;
	}

	internal unsafe static std._Scalar_ptr_iterator_tag ErrorInfoPointerRangeCategory(Json.Reader.ErrorInfo** first, Json.Reader.ErrorInfo** last)
	{
		return default(std._Scalar_ptr_iterator_tag);
	}

	internal unsafe static void DestroyErrorInfoPointerRange(Json.Reader.ErrorInfo** _First, Json.Reader.ErrorInfo** _Last, std.oz* _Al, std._Scalar_ptr_iterator_tag tag)
	{
	}

	internal unsafe static void DestroyErrorInfoPointerElement(std.oh* _Al, Json.Reader.ErrorInfo** _Ptr)
	{
	}

	internal unsafe static Json.Value*** ForwardValueBlockPointers(Json.Value*** _Src)
	{
		return _Src;
	}

	internal unsafe static Json.Value*** UninitializedCopyValueBlockPointers(Json.Value*** _First, Json.Value*** _Last, Json.Value*** _Dest, std.oy* _Al)
	{
		int num = (int)((long)_Last - (long)_First >> 2);
		uint num2 = unchecked((uint)(num * 4));
		return (Json.Value***)((byte*)memmove((void*)_Dest, (void*)_First, num2) + (int)num2);
	}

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

	internal unsafe static void DestroyValueBlockPointerRange(Json.Value*** _First, Json.Value*** _Last, std.oy* _Al, std._Scalar_ptr_iterator_tag tag)
	{
	}

	internal unsafe static void DestroyContainerProxyElement(std.pe* _Al, std._Container_proxy* _Ptr)
	{
	}

	internal unsafe static std._Container_proxy* ForwardContainerProxy(std._Container_proxy* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ConstructErrorInfoElementDefault(std.oh* _Al, Json.Reader.ErrorInfo* _Ptr)
	{
		Module1.ErrorInfoAllocatorConstruct(_Al, _Ptr);
	}
}

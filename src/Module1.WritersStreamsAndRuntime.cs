internal unsafe partial class Module1
{
	/// <summary>
	/// Constructs a string in place at _Ptr from source, and does nothing when _Ptr is null. The
	/// length and capacity fields at offsets 16 and 20 are zeroed and StringTidyStorage(false) sets
	/// the empty state before StringMoveFrom runs. This way the move never reads leftover bytes in
	/// raw memory.
	/// </summary>
	internal static void ConstructStringInPlace(std.StringAllocator* allocator, std.String* _Ptr, std.String* source)
	{
		if (_Ptr != null)
		{
			*(int*)((byte*)_Ptr + 16) = 0;
			*(int*)((byte*)_Ptr + 20) = 0;
			StringTidyStorage(_Ptr, false, 0u);
			StringMoveFrom(_Ptr, source);
		}
	}

	/// <summary>
	/// Every argument except the node is ignored. The pair stored 16 bytes into the node goes to
	/// MapPairSelectKey, so the result is the key part of that entry.
	/// </summary>
	internal static Json.PathArgument* GetTreeNodeValue(std.MapTree* allocator, std.MapNode* _Rootnode, std.TreeUnusedArgument unused1, std.TreeUnusedTag unused2, std.TreeUnusedArgument unused3, int unused4)
	{
		return MapPairSelectKey((std.MapTreeTraits*)allocator, (std.MapPair*)((byte*)_Rootnode + 16));
	}

	internal static std.String* ForwardStringPointer(std.String* _Src)
	{
		return _Src;
	}

	/// <summary>
	/// Copy-constructs each string in [_First, _Last) into raw storage at _Dest through
	/// CopyConstructStrings, and returns what that call returns.
	/// </summary>
	internal static std.String* UninitializedCopyStrings(std.String* _First, std.String* _Last, std.String* _Dest, std.StringVectorAllocator* _Al)
	{
		return CopyConstructStrings(_First, _Last, _Dest, _Al, null, default(std._Nonscalar_ptr_iterator_tag));
	}

	internal static std.String** StoreStringPointer(std.String** _Dest, std.String* _Src)
	{
		*_Dest = _Src;
		return _Dest;
	}

	internal static Json.PathArgument** ForwardPathArgumentPointers(Json.PathArgument** _Src)
	{
		return _Src;
	}

	/// <summary>
	/// Uses memmove, so overlapping source and destination ranges are handled. byteCount is the
	/// element count times the pointer size: 3 pointers of 4 bytes give 12. The result is _Dest
	/// advanced by byteCount, one past the last slot written. An empty range moves nothing and
	/// returns _Dest.
	/// </summary>
	internal static Json.PathArgument** MovePathArgumentPointers(Json.PathArgument** _First, Json.PathArgument** _Last, Json.PathArgument** _Dest, std.PathArgumentPointerVectorAllocator* _Al)
	{
		uint byteCount = (uint)((_Last - _First) * sizeof(Json.PathArgument*));
		return (Json.PathArgument**)((byte*)memmove((void*)_Dest, (void*)_First, byteCount) + byteCount);
	}

	internal static Json.PathArgument*** StorePathArgumentPointers(Json.PathArgument*** _Dest, Json.PathArgument** _Src)
	{
		*_Dest = _Src;
		return _Dest;
	}

	/// <summary>
	/// Releases only the string storage at the start of the path argument. The object's own memory
	/// stays allocated.
	/// </summary>
	internal static void DestroyPathArgument(std.PathArgumentVectorAllocator* allocator, Json.PathArgument* _Ptr)
	{
		StringTidyStorage((std.String*)_Ptr, true, 0u);
	}

	internal static Json.PathArgument* ForwardPathArgument(Json.PathArgument* _Src)
	{
		return _Src;
	}

	internal static Json.PathArgument* UninitializedCopyPathArguments(Json.PathArgument* _First, Json.PathArgument* _Last, Json.PathArgument* _Dest, std.PathArgumentVectorAllocator* _Al)
	{
		return CopyConstructPathArguments(_First, _Last, _Dest, _Al, null, default(std._Nonscalar_ptr_iterator_tag));
	}

	internal static Json.PathArgument** StorePathArgumentPointer(Json.PathArgument** _Dest, Json.PathArgument* _Src)
	{
		*_Dest = _Src;
		return _Dest;
	}

	/// <summary>
	/// Node pointers need no cleanup, so destroying one does nothing.
	/// </summary>
	internal static void DestroyNodePointer(std.MapNodeAllocator* allocator, std.MapNode** _Ptr)
	{
	}

	internal static void DestroyString(std.StringVectorAllocator* allocator, std.String* _Ptr)
	{
		StringTidyStorage(_Ptr, true, 0u);
	}

	/// <summary>
	/// The pointer is copied only when _Ptr is non-null.
	/// </summary>
	internal static void ConstructNodePointer(std.MapNodeAllocator* allocator, std.MapNode** _Ptr, std.MapNode** source)
	{
		if (_Ptr != null)
		{
			*_Ptr = *source;
		}
	}

	/// <summary>
	/// Returns the same constant whatever the allocator, as do ValueAllocatorMaxSize,
	/// NodePointerAllocatorMaxSize and NodePointerMaxSize.
	/// </summary>
	internal static uint TreeNodeMaxSize(std.MapTree* allocator)
	{
		return 107374182u;
	}

	/// <summary>
	/// An iterator is one node pointer, so copying its first 4 bytes copies the whole iterator.
	/// </summary>
	internal static std.TreeIterator* CopyMapIterator(std.MapConstIterator* source, std.TreeIterator* target)
	{
		*(int*)target = *(int*)source;
		return target;
	}

	/// <summary>
	/// The pair lives 16 bytes past the node that the iterator points to.
	/// </summary>
	internal static std.MapPair* GetMapIteratorPair(std.TreeIterator* iterator)
	{
		return (std.MapPair*)(*(byte**)iterator + 16);
	}

	/// <summary>
	/// Two iterators are equal exactly when they point at the same node.
	/// </summary>
	internal static bool MapIteratorEquals(std.TreeIterator* iterator, std.TreeIterator* _Right)
	{
		return *(int*)iterator == *(int*)_Right;
	}

	internal static bool MapIteratorNotEquals(std.TreeIterator* iterator, std.TreeIterator* _Right)
	{
		return !(*(int*)iterator == *(int*)_Right);
	}

	internal static uint ValueAllocatorMaxSize(std.TreeNodeAllocator* allocator)
	{
		return 107374182u;
	}

	internal static uint NodePointerAllocatorMaxSize(std.MapNodeAllocator* _Al)
	{
		return 107374182u;
	}

	internal static uint NodePointerMaxSize(std.MapNodeAllocator* allocator)
	{
		return 107374182u;
	}

	/// <summary>
	/// Orders pairs first by key through CZStringLess, then by the value at offset 8 through
	/// ValueLess. The value is only compared when neither key is less than the other. Equal keys
	/// with a smaller left value give true. A greater left key gives false without looking at the
	/// values.
	/// </summary>
	internal static bool MapPairLess(std.MapPair* _Left, std.MapPair* _Right)
	{
		if (!CZStringLess((Json.Value.CZString*)_Left, (Json.Value.CZString*)_Right))
		{
			if (CZStringLess((Json.Value.CZString*)_Right, (Json.Value.CZString*)_Left) || !ValueLess((Json.Value*)((byte*)_Left + 8), (Json.Value*)((byte*)_Right + 8)))
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Pairs are equal only when both key and value match. The value comparison is skipped when the
	/// keys differ.
	/// </summary>
	internal static bool MapPairEquals(std.MapPair* _Left, std.MapPair* _Right)
	{
		return CZStringEquals((Json.Value.CZString*)_Left, (Json.Value.CZString*)_Right) && ValueEquals((Json.Value*)((byte*)_Left + 8), (Json.Value*)((byte*)_Right + 8));
	}

	internal static std.MapNode* SelectNode(std.MapTree* allocator, std.MapNode* _Node, std.MapPair* unused)
	{
		return _Node;
	}

	internal static std.String* NullStringPointer(std.String* unused)
	{
		return null;
	}

	internal static Json.PathArgument** NullPathArgumentPointers(Json.PathArgument** unused)
	{
		return null;
	}

	/// <summary>
	/// Same memmove-based move as MovePathArgumentPointers. The allocator, pointer and tag
	/// arguments only select this overload and are never read.
	/// </summary>
	internal static Json.PathArgument** CopyPathArgumentPointers(Json.PathArgument** _First, Json.PathArgument** _Last, Json.PathArgument** _Dest, std.PathArgumentPointerVectorAllocator* unusedAllocator, Json.PathArgument** unusedPointer, std._Scalar_ptr_iterator_tag unusedTag)
	{
		uint byteCount = (uint)((_Last - _First) * sizeof(Json.PathArgument*));
		return (Json.PathArgument**)((byte*)memmove((void*)_Dest, (void*)_First, byteCount) + byteCount);
	}

	internal static void DestroyPathArgumentElement(std.PathArgumentAllocator* _Al, Json.PathArgument* _Ptr)
	{
		StringTidyStorage((std.String*)_Ptr, true, 0u);
	}

	internal static Json.PathArgument* NullPathArgument(Json.PathArgument* unused)
	{
		return null;
	}

	internal static void DestroyStringElement(std.StringAllocator* _Al, std.String* _Ptr)
	{
		StringTidyStorage(_Ptr, true, 0u);
	}

	internal static std.MapIterator* ForwardAddress(std.MapIterator* _Arg)
	{
		return _Arg;
	}

	internal static bool* ForwardFlag(bool* _Arg)
	{
		return _Arg;
	}

	internal static void DestroyPathArgumentAt(std.PathArgumentAllocator* allocator, Json.PathArgument* _Ptr)
	{
		StringTidyStorage((std.String*)_Ptr, true, 0u);
	}

	internal static void DestroyStringAt(std.StringAllocator* allocator, std.String* _Ptr)
	{
		StringTidyStorage(_Ptr, true, 0u);
	}

	/// <summary>
	/// Always releases the string storage. Bit 1 of flags also frees the object's memory, and the
	/// same pointer is returned either way.
	/// </summary>
	internal static void* DeletePathArgument(Json.PathArgument* argument, uint flags)
	{
		StringTidyStorage((std.String*)argument, true, 0u);
		if ((flags & 1u) != 0u)
		{
			delete((void*)argument);
		}
		return (void*)argument;
	}

	internal static void* DeleteString(std.String* text, uint flags)
	{
		StringTidyStorage(text, true, 0u);
		if ((flags & 1u) != 0u)
		{
			delete((void*)text);
		}
		return (void*)text;
	}

	/// <summary>
	/// Compares a single char at each pointer, not whole strings.
	/// </summary>
	internal static bool CharEquals(sbyte* _Left, sbyte* _Right)
	{
		return *_Left == *_Right;
	}

	/// <summary>
	/// Maps the end-of-stream value -1 to 0 and returns any other value unchanged, so the result
	/// never equals -1.
	/// </summary>
	internal static int NotEof(int* _Meta)
	{
		int value = *_Meta;
		int result;
		if (value == -1)
		{
			result = 0;
		}
		else
		{
			result = value;
		}
		return result;
	}

	/// <summary>
	/// Sets flag 2048 within mask 3584 of the stream base's format flags. It returns the same
	/// object so that calls can be chained.
	/// </summary>
	internal static std.ios_base* SetHex(std.ios_base* _Iosbase)
	{
		IosBaseSetFlags(_Iosbase, 2048, 3584);
		return _Iosbase;
	}

	/// <summary>
	/// The one-argument IosBaseSetFlags overload adds flag 4. The stream base is returned for
	/// chaining.
	/// </summary>
	internal static std.ios_base* SetUppercase(std.ios_base* _Iosbase)
	{
		IosBaseSetFlags(_Iosbase, 4);
		return _Iosbase;
	}

	/// <summary>
	/// Adding 255 in byte arithmetic subtracts one, so the test is true only for codes 1 through
	/// 31. For example, 10 becomes 9, which is true. 0 wraps to 255 and 32 becomes 31, both false.
	/// Negative chars also land above 30.
	/// </summary>
	internal static bool IsControlCharacter(sbyte ch)
	{
		bool result;
		if ((byte)(ch + 255) > 30)
		{
			result = false;
		}
		else
		{
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Scans up to the terminating zero with the same 1..31 test as IsControlCharacter. It returns
	/// true at the first hit and false for an empty string. str must point to a zero-terminated
	/// buffer.
	/// </summary>
	internal static bool ContainsControlCharacter(sbyte* str)
	{
		sbyte current = *str;
		while (current != 0)
		{
			if ((byte)(current + 255) <= 30)
			{
				return true;
			}
			str++;
			current = *str;
		}
		return false;
	}

	/// <summary>
	/// Tears down the stream member 80 bytes into the owner. Its own destructor runs first, then
	/// the shared base, the reverse of construction order.
	/// </summary>
	internal static void DestroyStreamState(std.StreamStateOwner* owner)
	{
		std.StreamStateOwner* member = (std.StreamStateOwner*)((byte*)owner + 80);
		DestroyStreamStateIos(member);
		DestroyIosBase((std.StreamIos*)member);
	}

	/// <summary>
	/// Sets the single byte flag at offset 28 of the writer to 1.
	/// </summary>
	internal static void EnableYamlCompatibility(Json.FastWriter* writer)
	{
		*(sbyte*)((byte*)writer + 28) = 1;
	}

	/// <summary>
	/// The byte at offset 72 decides where text goes. When it is set, the text is copied into the
	/// string vector at offset 4 to be emitted later. When it is clear, the text is appended
	/// straight to the document string at offset 16.
	/// </summary>
	internal static void StyledWriterPushValue(Json.StyledWriter* writer, std.String* value)
	{
		if (*((byte*)writer + 72) != 0)
		{
			StringVectorPushBackCopy((std.StringVector*)((byte*)writer + 4), value);
		}
		else
		{
			StringAppend((std.String*)((byte*)writer + 16), value, 0u, uint.MaxValue);
		}
	}

	/// <summary>
	/// Starts a new indented line in the document at offset 16. If the document is non-empty and
	/// ends in a space, nothing is added at all. If it ends in anything other than a newline, one
	/// newline is appended first. The indent string at offset 40 is then appended, so an empty
	/// document only gets the indent.
	/// </summary>
	internal static void StyledWriterWriteIndent(Json.StyledWriter* writer)
	{
		uint length = (uint)(*(int*)((byte*)writer + 32));
		if (length != 0u)
		{
			std.String* document = (std.String*)((byte*)writer + 16);
			sbyte* text;
			// A capacity of 16 or more means the characters are in a separate buffer whose pointer
			// is stored at the start. Otherwise they sit inline in the object.
			if (16u <= (uint)(*(int*)((byte*)document + 20)))
			{
				text = *(sbyte**)document;
			}
			else
			{
				text = (sbyte*)document;
			}
			// length is at least 1 here, so length - 1 indexes the last char.
			sbyte last = text[length - 1u];
			if (last == 32)
			{
				return;
			}
			if (last != 10)
			{
				StringAppend(document, 1u, (sbyte)10);
			}
		}
		StringAppend((std.String*)((byte*)writer + 16), (std.String*)((byte*)writer + 40), 0u, uint.MaxValue);
	}

	internal static void StyledWriterWriteWithIndent(Json.StyledWriter* writer, std.String* value)
	{
		StyledWriterWriteIndent(writer);
		StringAppend((std.String*)((byte*)writer + 16), value, 0u, uint.MaxValue);
	}

	/// <summary>
	/// Shortens the indent string at offset 40 by the indent size at offset 68. For example, length
	/// 6 with size 3 leaves 3.
	/// </summary>
	internal static void StyledWriterUnindent(Json.StyledWriter* writer)
	{
		StringResize((std.String*)((byte*)writer + 40), (uint)(*(int*)((byte*)writer + 56) - *(int*)((byte*)writer + 68)));
	}

	/// <summary>
	/// True if the value has a comment in any of the three placements. The checks stop at the first
	/// one found.
	/// </summary>
	internal static bool StyledWriterHasCommentForValue(Json.StyledWriter* writer, Json.Value* value)
	{
		bool result;
		if (ValueHasComment(value, Json.CommentPlacement.commentBefore) || ValueHasComment(value, Json.CommentPlacement.commentAfterOnSameLine) || ValueHasComment(value, Json.CommentPlacement.commentAfter))
		{
			result = true;
		}
		else
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Same buffering choice as StyledWriterPushValue, but the flag is at offset 68 and the vector
	/// at offset 0. When not buffering, the text goes straight to the stream held at offset 12.
	/// </summary>
	internal static void StyledStreamWriterPushValue(Json.StyledStreamWriter* writer, std.String* value)
	{
		if (*((byte*)writer + 68) != 0)
		{
			StringVectorPushBackCopy((std.StringVector*)writer, value);
		}
		else
		{
			OutputStreamWriteString(*(int*)((byte*)writer + 12), value);
		}
	}

	/// <summary>
	/// Unlike StyledWriterWriteIndent, this always writes a newline and then the indent string at
	/// offset 16. It does not check what was written before.
	/// </summary>
	internal static void StyledStreamWriterWriteIndent(Json.StyledStreamWriter* writer)
	{
		OutputStreamWriteString(OutputStreamWriteChar(*(int*)((byte*)writer + 12), (sbyte)10), (std.String*)((byte*)writer + 16));
	}

	/// <summary>
	/// Writes a newline, the indent and then the value to the stream at offset 12, in that order.
	/// </summary>
	internal static void StyledStreamWriterWriteWithIndent(Json.StyledStreamWriter* writer, std.String* value)
	{
		OutputStreamWriteString(OutputStreamWriteChar(*(int*)((byte*)writer + 12), (sbyte)10), (std.String*)((byte*)writer + 16));
		OutputStreamWriteString(*(int*)((byte*)writer + 12), value);
	}

	/// <summary>
	/// Deepens indentation by appending the per-level indent string at offset 44 to the current
	/// indent at offset 16.
	/// </summary>
	internal static void StyledStreamWriterIndent(Json.StyledStreamWriter* writer)
	{
		StringAppend((std.String*)((byte*)writer + 16), (std.String*)((byte*)writer + 44), 0u, uint.MaxValue);
	}

	/// <summary>
	/// Reverses StyledStreamWriterIndent by cutting the indent string by the size stored at offset
	/// 60.
	/// </summary>
	internal static void StyledStreamWriterUnindent(Json.StyledStreamWriter* writer)
	{
		StringResize((std.String*)((byte*)writer + 16), (uint)(*(int*)((byte*)writer + 32) - *(int*)((byte*)writer + 60)));
	}

	internal static bool StyledStreamWriterHasCommentForValue(Json.StyledStreamWriter* writer, Json.Value* value)
	{
		bool result;
		if (ValueHasComment(value, Json.CommentPlacement.commentBefore) || ValueHasComment(value, Json.CommentPlacement.commentAfterOnSameLine) || ValueHasComment(value, Json.CommentPlacement.commentAfter))
		{
			result = true;
		}
		else
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Builds a string of _Count copies of _Ch in raw memory. Zeroing and tidying first give
	/// StringAssign an empty string to fill.
	/// </summary>
	internal static std.String* ConstructString(std.String* text, uint _Count, sbyte _Ch)
	{
		*(int*)((byte*)text + 16) = 0;
		*(int*)((byte*)text + 20) = 0;
		StringTidyStorage(text, false, 0u);
		StringAssign(text, _Count, _Ch);
		return text;
	}

	internal static void DestroyWideString(std.WideString* text)
	{
		WideStringTidyStorage(text, true, 0u);
	}

	/// <summary>
	/// Vector layout: the begin pointer is at offset 0 and the end pointer at offset 4.
	/// </summary>
	internal static std.StringVectorIterator* StringVectorBegin(std.StringVector* vector, std.StringVectorIterator* result)
	{
		*(int*)result = *(int*)vector;
		return result;
	}

	internal static std.StringVectorIterator* StringVectorEnd(std.StringVector* vector, std.StringVectorIterator* result)
	{
		*(int*)result = *(int*)((byte*)vector + 4);
		return result;
	}

	/// <summary>
	/// The vector is empty exactly when begin equals end.
	/// </summary>
	internal static bool StringVectorEmpty(std.StringVector* vector)
	{
		return *(int*)vector == *(int*)((byte*)vector + 4);
	}

	/// <summary>
	/// Elements are 24 bytes each. There is no range check, so _Pos must be below the size.
	/// </summary>
	internal static std.String* StringVectorAt(std.StringVector* vector, uint _Pos)
	{
		return (std.String*)(*(byte**)vector + _Pos * 24u);
	}

	/// <summary>
	/// Destroys every element in [begin, end), then sets end back to begin. The buffer itself is
	/// not freed here.
	/// </summary>
	internal static void StringVectorClear(std.StringVector* vector)
	{
		UntrackedContainerOrphanAll((std._Container_base0*)vector);
		StringVectorDestroyRange(vector, *(int*)vector, *(int*)((byte*)vector + 4));
		*(int*)((byte*)vector + 4) = *(int*)vector;
	}

	/// <summary>
	/// Steps the read position back one char to return _Meta to the stream. It returns -1 when
	/// there is no read area or nothing precedes the position. It also returns -1 when _Meta
	/// differs from the previous char and bit 2 of the mode word at offset 60 is set. On success
	/// the char overwrites the previous one unless _Meta is -1, and the result follows NotEof.
	/// </summary>
	internal static int StringBufferPutBack(std.StringBuffer* buffer, int _Meta)
	{
		if (StreamBufferReadPosition((std.StreamBuffer*)buffer) != null && StreamBufferReadPosition((std.StreamBuffer*)buffer) > StreamBufferReadStart((std.StreamBuffer*)buffer))
		{
			if (_Meta != -1)
			{
				sbyte* previous = StreamBufferReadPosition((std.StreamBuffer*)buffer) - 1;
				if ((sbyte)_Meta != *previous && (*(int*)((byte*)buffer + 60) & 2) != 0)
				{
					return -1;
				}
			}
			StreamBufferMoveReadPosition((std.StreamBuffer*)buffer, -1);
			if (_Meta != -1)
			{
				*StreamBufferReadPosition((std.StreamBuffer*)buffer) = (sbyte)_Meta;
			}
			int result;
			if (_Meta == -1)
			{
				result = 0;
			}
			else
			{
				result = _Meta;
			}
			return result;
		}
		return -1;
	}

	/// <summary>
	/// Returns the next char as 0..255 without consuming it. If the read area is used up, the mode
	/// word at offset 60 lacks bit 4 and a write area exists, the read end is extended to the
	/// high-water mark at offset 56. That mark is first raised to the write position if the write
	/// position is further on, so written chars become readable. Otherwise the result is -1.
	/// </summary>
	internal static int StringBufferUnderflow(std.StringBuffer* buffer)
	{
		if (StreamBufferReadPosition((std.StreamBuffer*)buffer) == null)
		{
			return -1;
		}
		if (StreamBufferReadPosition((std.StreamBuffer*)buffer) < StreamBufferReadEnd((std.StreamBuffer*)buffer))
		{
			// Casting through byte keeps chars above 127 from turning into negative values that
			// could equal -1.
			return (byte)(*StreamBufferReadPosition((std.StreamBuffer*)buffer));
		}
		if ((*(int*)((byte*)buffer + 60) & 4) == 0 && StreamBufferWritePosition((std.StreamBuffer*)buffer) != null)
		{
			sbyte** seekHigh = (sbyte**)((byte*)buffer + 56);
			if (StreamBufferWritePosition((std.StreamBuffer*)buffer) > StreamBufferReadPosition((std.StreamBuffer*)buffer) || *seekHigh > StreamBufferReadPosition((std.StreamBuffer*)buffer))
			{
				if (*seekHigh < StreamBufferWritePosition((std.StreamBuffer*)buffer))
				{
					*seekHigh = StreamBufferWritePosition((std.StreamBuffer*)buffer);
				}
				StreamBufferSetReadArea((std.StreamBuffer*)buffer, StreamBufferReadStart((std.StreamBuffer*)buffer), StreamBufferReadPosition((std.StreamBuffer*)buffer), *seekHigh);
				return (byte)(*StreamBufferReadPosition((std.StreamBuffer*)buffer));
			}
		}
		return -1;
	}

	internal static std.String* StringVectorIteratorValue(std.StringVectorIterator* iterator)
	{
		return *(std.String**)iterator;
	}

	/// <summary>
	/// Advances by one 24-byte element.
	/// </summary>
	internal static std.StringVectorIterator* StringVectorIteratorNext(std.StringVectorIterator* iterator)
	{
		*(byte**)iterator += 24;
		return iterator;
	}

	internal static bool StringVectorConstIteratorEquals(std.StringVectorConstIterator* iterator, std.StringVectorConstIterator* _Right)
	{
		return *(int*)iterator == *(int*)_Right;
	}

	internal static bool StringVectorConstIteratorNotEquals(std.StringVectorConstIterator* iterator, std.StringVectorConstIterator* _Right)
	{
		return !(*(int*)iterator == *(int*)_Right);
	}

	internal static std.String* ConstructString(std.String* text, sbyte* _Ptr, uint _Count)
	{
		*(int*)((byte*)text + 16) = 0;
		*(int*)((byte*)text + 20) = 0;
		StringTidyStorage(text, false, 0u);
		StringAssign(text, _Ptr, _Count);
		return text;
	}

	/// <summary>
	/// Zeroing and tidying turn the raw memory into a valid empty wide string. The whole of _Right
	/// is then copied, using offset 0 and count uint.MaxValue.
	/// </summary>
	internal static std.WideString* CopyWideString(std.WideString* text, std.WideString* _Right)
	{
		*(int*)((byte*)text + 16) = 0;
		*(int*)((byte*)text + 20) = 0;
		WideStringTidyStorage(text, false, 0u);
		WideStringAssign(text, _Right, 0u, uint.MaxValue);
		return text;
	}

	/// <summary>
	/// Only zeroes the length and capacity fields. The allocator argument is never used.
	/// </summary>
	internal static std.StringBase* ResetStringSize(std.StringBase* text, std.CharAllocator* unusedAllocator)
	{
		*(int*)((byte*)text + 16) = 0;
		*(int*)((byte*)text + 20) = 0;
		return text;
	}

	/// <summary>
	/// Bit 1 of the mode word marks storage the buffer owns, and only then is it deleted. The read
	/// and write areas are cleared and the high-water mark is zeroed. Bit 1 is cleared so that a
	/// second call cannot delete the storage again.
	/// </summary>
	internal static void StringBufferTidy(std.StringBuffer* buffer)
	{
		if ((*(int*)((byte*)buffer + 60) & 1) != 0)
		{
			delete((void*)StreamBufferReadStart((std.StreamBuffer*)buffer));
		}
		StreamBufferSetReadArea((std.StreamBuffer*)buffer, null, null, null);
		StreamBufferSetWriteArea((std.StreamBuffer*)buffer, null, null);
		*(int*)((byte*)buffer + 56) = 0;
		*(int*)((byte*)buffer + 60) &= -2;
	}

	/// <summary>
	/// Only the element pointer is stored. The vector argument is not kept.
	/// </summary>
	internal static std.StringVectorIterator* StringVectorIteratorInit(std.StringVectorIterator* iterator, std.String* _Parg, std._Container_base0* _Pvector)
	{
		*(std.String**)iterator = _Parg;
		return iterator;
	}

	internal static std.String* StringVectorConstIteratorValue(std.StringVectorConstIterator* iterator)
	{
		return *(std.String**)iterator;
	}

	internal static std.StringVectorConstIterator* StringVectorConstIteratorNext(std.StringVectorConstIterator* iterator)
	{
		*(byte**)iterator += 24;
		return iterator;
	}

	/// <summary>
	/// Performs no check at all.
	/// </summary>
	internal static void CheckIteratorCompatible(std.StringVectorConstIterator* iterator, std.StringVectorConstIterator* other)
	{
	}

	/// <summary>
	/// The offset goes into the first 8 bytes. The second 8-byte field and the 4-byte field at
	/// offset 16 are zeroed.
	/// </summary>
	internal static std.StreamPosition* StreamPositionFromOffset(std.StreamPosition* position, long _Off)
	{
		*(long*)position = _Off;
		*(long*)((byte*)position + 8) = 0L;
		*(int*)((byte*)position + 16) = 0;
		return position;
	}

	/// <summary>
	/// The offset is the sum of the two 8-byte fields, so 100 and 0 give 100.
	/// </summary>
	internal static long StreamPositionToOffset(std.StreamPosition* position)
	{
		return *(long*)((byte*)position + 8) + *(long*)position;
	}

	/// <summary>
	/// The sentry's status byte is at offset 4.
	/// </summary>
	internal static bool SentryIsOk(std.OutputStream.sentry* sentry)
	{
		return *((byte*)sentry + 4) != 0;
	}

	internal static std.StringCharAllocator* SelectOther(std.StringCharAllocator* current, std.StringCharAllocator* other)
	{
		return other;
	}

	internal static std.StringStorage* ResetBufferSize(std.StringStorage* text)
	{
		*(int*)((byte*)text + 16) = 0;
		*(int*)((byte*)text + 20) = 0;
		return text;
	}

	/// <summary>
	/// Translates open-mode bits into buffer state bits. Mode bit 1 clear adds 4, mode bit 2 clear
	/// adds 2, mode bit 8 adds 8, and mode bit 4 adds 16. For example, mode 3 gives 0, mode 1 gives
	/// 2 and mode 2 gives 4.
	/// </summary>
	internal static int StringBufferGetState(std.StringBuffer* buffer, int _Mode)
	{
		int state;
		if ((_Mode & 1) != 0)
		{
			state = 0;
		}
		else
		{
			state = 4;
		}
		if ((_Mode & 2) == 0)
		{
			state |= 2;
		}
		if ((_Mode & 8) != 0)
		{
			state |= 8;
		}
		if ((_Mode & 4) != 0)
		{
			state |= 16;
		}
		return state;
	}

	internal static std.StringVectorConstIterator* StringVectorConstIteratorInit(std.StringVectorConstIterator* iterator, std.String* _Parg, std._Container_base0* _Pvector)
	{
		*(std.String**)iterator = _Parg;
		return iterator;
	}

	/// <summary>
	/// Keeps the current allocator and ignores _Right. SelectOther and SelectSourceAllocator
	/// instead return their second argument.
	/// </summary>
	internal static std.StringCharAllocator* SelectAllocator(std.StringCharAllocator* current, std.CharAllocator* _Right)
	{
		return current;
	}

	internal static std.CharAllocator* CopyAllocator(std.CharAllocator* current, std.CharAllocator* _Al)
	{
		return current;
	}

	internal static std.CharAllocator* SelectSourceAllocator(std.CharAllocator* current, std.CharAllocator* source)
	{
		return source;
	}

	internal static std.CharacterSlot* StoreCharacter(std.CharacterSlot* target, sbyte _Ch)
	{
		*(sbyte*)target = _Ch;
		return target;
	}

	internal static std.String* ForwardStringValue(std.String* _Val)
	{
		return _Val;
	}

	internal static void AllocatorConstructString(std.StringVectorAllocator* allocator, std.String* _Ptr, std.String* source)
	{
		ConstructStringValue((std.StringAllocator*)allocator, _Ptr, source);
	}

	internal static void AllocatorConstructStringCopy(std.StringVectorAllocator* allocator, std.String* _Ptr, std.String* source)
	{
		ConstructStringCopy((std.StringAllocator*)allocator, _Ptr, source);
	}

	internal static std.CharacterSlot* StoreCharacterAt(std.CharacterSlot* target, sbyte _Ch)
	{
		*(sbyte*)target = _Ch;
		return target;
	}

	internal static std.String* ForwardStringArgument(std.String* _Arg)
	{
		return _Arg;
	}

	internal static void ConstructStringWith(std.StringAllocator* _Al, std.String* _Ptr, std.String* source)
	{
		ConstructStringValue(_Al, _Ptr, source);
	}

	internal static std.String* ForwardStringSource(std.String* _Arg)
	{
		return _Arg;
	}

	internal static void ConstructStringWithCopy(std.StringAllocator* _Al, std.String* _Ptr, std.String* source)
	{
		ConstructStringCopy(_Al, _Ptr, source);
	}

	/// <summary>
	/// Copy-constructs in place and skips a null _Ptr. Otherwise the raw memory is set empty and
	/// all of _Val is assigned. ConstructStringValue below does the same with source.
	/// </summary>
	internal static void ConstructStringCopy(std.StringAllocator* allocator, std.String* _Ptr, std.String* _Val)
	{
		if (_Ptr != null)
		{
			*(int*)((byte*)_Ptr + 16) = 0;
			*(int*)((byte*)_Ptr + 20) = 0;
			StringTidyStorage(_Ptr, false, 0u);
			StringAssign(_Ptr, _Val, 0u, uint.MaxValue);
		}
	}

	internal static void ConstructStringValue(std.StringAllocator* allocator, std.String* _Ptr, std.String* source)
	{
		if (_Ptr != null)
		{
			*(int*)((byte*)_Ptr + 16) = 0;
			*(int*)((byte*)_Ptr + 20) = 0;
			StringTidyStorage(_Ptr, false, 0u);
			StringAssign(_Ptr, source, 0u, uint.MaxValue);
		}
	}

	/// <summary>
	/// Returns a pointer to the first _C within _N chars, or null if there is none. An _N of 0
	/// returns null.
	/// </summary>
	internal static char* wmemchr(char* _S, char _C, uint _N)
	{
		while (0u < _N)
		{
			if (*_S == _C)
			{
				return _S;
			}
			_S++;
			_N--;
		}
		return null;
	}

	/// <summary>
	/// Compares as unsigned values and returns -1 or 1 at the first difference. It returns 0 when
	/// all _N chars match; for example, 'a' against 'b' gives -1.
	/// </summary>
	internal static int wmemcmp(char* _S1, char* _S2, uint _N)
	{
		while (0u < _N)
		{
			if (*_S1 != *_S2)
			{
				int result = -1;
				if ((uint)(*_S1) >= (uint)(*_S2))
				{
					result = -result;
				}
				return result;
			}
			_S1++;
			_S2++;
			_N--;
		}
		return 0;
	}

	/// <summary>
	/// Fills _N chars and returns the start. An _N of 0 writes nothing.
	/// </summary>
	internal static char* wmemset(char* _S, char _C, uint _N)
	{
		char* current = _S;
		if (0u < _N)
		{
			do
			{
				*current = _C;
				current++;
				_N--;
			}
			while (_N > 0u);
		}
		return _S;
	}

	/// <summary>
	/// Thin wrapper over _localtime64_s that returns its error code.
	/// </summary>
	internal static int LocalTime(tm* _Tm, long* _Time)
	{
		return _localtime64_s(_Tm, _Time);
	}

	internal static long CurrentTime(long* _Time)
	{
		return _time64(_Time);
	}

	/// <summary>
	/// A count of 0 returns 0 before any char is read. Otherwise this works like wmemcmp.
	/// </summary>
	internal static int CompareWideChars(char* _First1, char* _First2, uint _Count)
	{
		if (_Count == 0u)
		{
			return 0;
		}
		char* left = _First1;
		char* right = _First2;
		uint remaining = _Count;
		while (0u < remaining)
		{
			if (*left != *right)
			{
				int result = -1;
				if ((uint)(*left) >= (uint)(*right))
				{
					result = -result;
				}
				return result;
			}
			left++;
			right++;
			remaining--;
		}
		return 0;
	}

	/// <summary>
	/// A count of 0 returns null. The wanted char is read once before the scan starts.
	/// </summary>
	internal static char* FindWideChar(char* _First, uint _Count, char* _Ch)
	{
		if (_Count == 0u)
		{
			return null;
		}
		char* current = _First;
		uint remaining = _Count;
		char wanted = *_Ch;
		while (0u < remaining)
		{
			if (*current == wanted)
			{
				return current;
			}
			current++;
			remaining--;
		}
		return null;
	}

	/// <summary>
	/// Compares as unsigned bytes, so chars above 127 sort after ASCII. It stops after _Count
	/// bytes; for example, count 2 on "ab" and "ac" returns -1.
	/// </summary>
	internal static int CompareChars(sbyte* _First1, sbyte* _First2, uint _Count)
	{
		if (_Count == 0u)
		{
			return 0;
		}
		byte* left = (byte*)_First1;
		byte* right = (byte*)_First2;
		uint remaining = _Count;
		while (true)
		{
			if (*left > *right)
			{
				return 1;
			}
			if (*left < *right)
			{
				return -1;
			}
			if (remaining == 1u)
			{
				return 0;
			}
			remaining--;
			left++;
			right++;
		}
	}

	/// <summary>
	/// Stores the byte only when fgetc succeeds. A result of -1, meaning end of file or an error,
	/// returns false and leaves *_Byte unchanged.
	/// </summary>
	internal static bool ReadByte(sbyte* _Byte, _iobuf* _File)
	{
		int value = fgetc(_File);
		if (value == -1)
		{
			return false;
		}
		*_Byte = (sbyte)value;
		return true;
	}

	internal static bool WriteByte(sbyte _Byte, _iobuf* _File)
	{
		bool result;
		if (fputc(_Byte, _File) == -1)
		{
			result = false;
		}
		else
		{
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Pushes the byte back into the file and returns false when ungetc reports -1.
	/// </summary>
	internal static bool UnreadByte(sbyte* _Byte, _iobuf* _File)
	{
		bool result;
		if (ungetc((byte)(*_Byte), _File) == -1)
		{
			result = false;
		}
		else
		{
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Releases the string storage at the start of libFunc.
	/// </summary>
	internal static void DestroyLibFunc(CLibFunc* libFunc)
	{
		StringTidyStorage((std.String*)libFunc, true, 0u);
	}

	/// <summary>
	/// Same teardown as DestroyStreamState, for the member at offset 120.
	/// </summary>
	internal static void DestroyStreamMember(std.StreamMemberOwner* owner)
	{
		std.StreamMemberOwner* member = (std.StreamMemberOwner*)((byte*)owner + 120);
		DestroyStreamMemberIos(member);
		DestroyIosBase((std.StreamIos*)member);
	}

	/// <summary>
	/// Replaces every occurrence of strOld in strSrc with strNew, scanning left to right. The
	/// search resumes right after each inserted text, so strNew is never rescanned. For example,
	/// src "aa", old "a" and new "ab" give matches at 0 and then 2, so the result is "abab".
	/// uint.MaxValue marks not found.
	/// </summary>
	internal static void ReplaceAll(CLibFunc* libFunc, std.WideString* strSrc, std.WideString* strOld, std.WideString* strNew)
	{
		uint position = 0u;
		uint oldLength = (uint)(*(int*)((byte*)strOld + 16));
		uint newLength = (uint)(*(int*)((byte*)strNew + 16));
		uint* oldCapacity = (uint*)((byte*)strOld + 20);
		while (true)
		{
			uint searchLength = (uint)(*(int*)((byte*)strOld + 16));
			char* oldText;
			// A capacity of 8 or more means the wide text is behind the stored pointer. Otherwise
			// it is inline.
			if (8u <= *oldCapacity)
			{
				oldText = *(char**)strOld;
			}
			else
			{
				oldText = (char*)strOld;
			}
			position = WideStringFindChars(strSrc, oldText, position, searchLength);
			// An empty old text matches everywhere: replace nothing instead of looping forever.
			if (position == uint.MaxValue || oldLength == 0u)
			{
				break;
			}
			WideStringReplaceWithString(strSrc, position, oldLength, strNew, 0u, uint.MaxValue);
			position = newLength + position;
		}
	}

	/// <summary>
	/// Narrow-string form of the overload above. It runs the same loop, but the inline threshold is
	/// 16.
	/// </summary>
	internal static void ReplaceAll(CLibFunc* libFunc, std.String* strSrc, std.String* strOld, std.String* strNew)
	{
		uint position = 0u;
		uint oldLength = (uint)(*(int*)((byte*)strOld + 16));
		uint newLength = (uint)(*(int*)((byte*)strNew + 16));
		uint* oldCapacity = (uint*)((byte*)strOld + 20);
		while (true)
		{
			uint searchLength = (uint)(*(int*)((byte*)strOld + 16));
			sbyte* oldText;
			if (16u <= *oldCapacity)
			{
				oldText = *(sbyte**)strOld;
			}
			else
			{
				oldText = (sbyte*)strOld;
			}
			position = StringFindChars(strSrc, oldText, position, searchLength);
			// An empty old text matches everywhere: replace nothing instead of looping forever.
			if (position == uint.MaxValue || oldLength == 0u)
			{
				break;
			}
			StringReplaceWithString(strSrc, position, oldLength, strNew, 0u, uint.MaxValue);
			position = newLength + position;
		}
	}

	/// <summary>
	/// Reverses the bytes, then adds a shift to each one, with byte wraparound. The shift starts at
	/// 2*len-6 and drops by 2 per byte. For example, len 3 gives shifts 0, -2 and -4. Unscramble
	/// undoes this exactly.
	/// </summary>
	internal static void Scramble(CLibFunc* libFunc, sbyte* str, int len)
	{
		if (len != 0)
		{
			reverse((byte*)str, len);
			int index = 0;
			if (0 < len)
			{
				int shift = len * 2 - 6;
				do
				{
					str[index] = (sbyte)(str[index] + shift);
					index++;
					shift = shift - 2;
				}
				while (index < len);
			}
		}
	}

	/// <summary>
	/// Adds shifts starting at 2*(3-len) and rising by 2, then reverses. The shifts are applied
	/// before the reverse, so each one cancels Scramble's shift at the same position. For example,
	/// len 3 gives 0, 2 and 4 against Scramble's 0, -2 and -4.
	/// </summary>
	internal static void Unscramble(CLibFunc* libFunc, sbyte* str, int len)
	{
		if (len != 0)
		{
			int index = 0;
			if (0 < len)
			{
				int shift = (3 - len) << 1;
				do
				{
					str[index] = (sbyte)(str[index] + shift);
					index++;
					shift = shift + 2;
				}
				while (index < len);
			}
			reverse((byte*)str, len);
		}
	}

	/// <summary>
	/// Byte wraparound turns each test into a range check. '0'..'9' give 0..9, and 'A'..'F' and
	/// 'a'..'f' give 10..15; for example, 'c' (99) minus 87 is 12. Any other byte returns 0, the
	/// same value as '0'.
	/// </summary>
	internal static byte HexDigitValue(CLibFunc* libFunc, byte val)
	{
		if ((byte)(val + 208) <= 9)
		{
			return (byte)(val - 48);
		}
		if ((byte)(val + 191) <= 5)
		{
			return (byte)(val - 55);
		}
		if ((byte)(val + 159) <= 5)
		{
			return (byte)(val - 87);
		}
		return 0;
	}
}

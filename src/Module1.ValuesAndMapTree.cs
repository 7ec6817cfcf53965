/*
 * Gives low-level layout access to JSON values, the ordered map that holds array and object
 * members, and the vectors and allocators around them, all through fixed byte offsets. A value
 * keeps its payload in the first 8 bytes, its type in the low byte of the word at offset 8, and a
 * word at offset 12 that every constructor zeroes. Array and object values point to a heap map
 * whose head node is used as the end marker. Each map node keeps its left link at 0, parent at 4,
 * right at 8, colour and nil flags at 12 and 13, and the key/value pair from 16. The three-word
 * vectors share one layout: first at 0, last at 4 and end of capacity at 8. Push-back code grows
 * them through the reserve helpers before writing at the last pointer.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Sets up the string member at offset 12 as an empty string in memory the caller has already
	/// got. The size word at +16 and the capacity word at +20 are zeroed before StringTidyStorage
	/// is called with false. A null _Ptr does nothing.
	/// </summary>
	internal unsafe static void ErrorInfoAllocatorConstruct(std.ErrorInfoAllocator* allocator, Json.Reader.ErrorInfo* _Ptr)
	{
		try
		{
			if (_Ptr == null)
			{
				return;
			}
			std.String* text = (std.String*)((byte*)_Ptr + 12);
			*(int*)((byte*)text + 16) = 0;
			*(int*)((byte*)text + 20) = 0;
			StringTidyStorage(text, false, 0u);
		}
		catch
		{
			// The two-pointer delete form is the one paired with constructing in place, so the
			// caller's storage is handed back before the exception goes on.
			delete((void*)_Ptr, (void*)_Ptr);
			throw;
		}
	}

	/// <summary>
	/// Copy-constructs an ErrorInfo in place from _Val through ConstructErrorInfo, skipping a null
	/// target.
	/// </summary>
	internal unsafe static void ErrorInfoAllocatorConstruct(std.ErrorInfoAllocator* allocator, Json.Reader.ErrorInfo* _Ptr, Json.Reader.ErrorInfo* _Val)
	{
		try
		{
			if (_Ptr == null)
			{
				return;
			}
			ConstructErrorInfo(_Ptr, _Val);
		}
		catch
		{
			delete((void*)_Ptr, (void*)_Ptr);
			throw;
		}
	}

	/// <summary>
	/// Each element here is a single 4-byte pointer, so building one only copies the word from _Val
	/// into _Ptr.
	/// </summary>
	internal unsafe static void ValuePointerAllocatorConstruct(std.ValuePointerAllocator* allocator, Json.Value** _Ptr, Json.Value** _Val)
	{
		try
		{
			if (_Ptr == null)
			{
				return;
			}
			*(int*)_Ptr = *(int*)_Val;
		}
		catch
		{
			delete((void*)_Ptr, (void*)_Ptr);
			throw;
		}
	}

	/// <summary>
	/// Pointer elements own nothing, so there is nothing to tear down.
	/// </summary>
	internal unsafe static void ValuePointerAllocatorDestroy(std.ValuePointerAllocator* allocator, Json.Value** _Ptr)
	{
	}

	internal unsafe static void ValuePointerAllocatorDestroyBlock(std.ValuePointerAllocator* allocator, Json.Value*** _Ptr)
	{
	}

	/// <summary>
	/// Releases only the string at offset 12, the single member of ErrorInfo that this code frees.
	/// Passing true tells StringTidyStorage to free the buffer.
	/// </summary>
	internal unsafe static void ErrorInfoAllocatorDestroy(std.ErrorInfoAllocator* allocator, Json.Reader.ErrorInfo* _Ptr)
	{
		StringTidyStorage((std.String*)((byte*)_Ptr + 12), true, 0u);
	}

	/// <summary>
	/// Copies a run of 4-byte pointers with memmove, so source and target ranges may overlap, and
	/// returns the end of the copied range.
	/// </summary>
	internal unsafe static Json.Reader.ErrorInfo** CopyErrorInfoPointers(Json.Reader.ErrorInfo** _First, Json.Reader.ErrorInfo** _Last, Json.Reader.ErrorInfo** _Dest, std.ErrorInfoDequeMapAllocator* allocator, std._Scalar_ptr_iterator_tag tag)
	{
		// Shifting right by 2 and multiplying by 4 rounds the distance down to whole pointers. For
		// example, a 10-byte span copies 8 bytes, or two pointers.
		uint byteCount = (uint)((((int)_Last - (int)_First) >> 2) * 4);
		return (Json.Reader.ErrorInfo**)((byte*)memmove((void*)_Dest, (void*)_First, byteCount) + (int)byteCount);
	}

	/// <summary>
	/// Writes the same pointer value from _Val into _Count consecutive slots and returns the slot
	/// after the last one written. A zero count leaves _Dest unchanged.
	/// </summary>
	internal unsafe static Json.Reader.ErrorInfo** FillErrorInfoPointers(Json.Reader.ErrorInfo** _Dest, uint _Count, Json.Reader.ErrorInfo** _Val)
	{
		if (0u < _Count)
		{
			do
			{
				*(int*)_Dest = *(int*)_Val;
				_Count = _Count - 1u;
				_Dest = _Dest + 1;
			} while (_Count > 0u);
		}
		return _Dest;
	}

	internal unsafe static void ErrorInfoAllocatorDestroyPointer(std.ErrorInfoAllocator* allocator, Json.Reader.ErrorInfo** _Ptr)
	{
	}

	/// <summary>
	/// Does the same job as CopyErrorInfoPointers for the pointer-to-block map, again rounding the
	/// byte span down to a multiple of 4.
	/// </summary>
	internal unsafe static Json.Value*** CopyValueBlockPointers(Json.Value*** _First, Json.Value*** _Last, Json.Value*** _Dest, std.ValuePointerDequeMapAllocator* allocator, std._Scalar_ptr_iterator_tag tag)
	{
		uint byteCount = (uint)((((int)_Last - (int)_First) >> 2) * 4);
		return (Json.Value***)((byte*)memmove((void*)_Dest, (void*)_First, byteCount) + (int)byteCount);
	}

	/// <summary>
	/// Fills _Count slots with the block pointer from _Val and returns the slot after the last one.
	/// Zero slots returns _Dest as it was.
	/// </summary>
	internal unsafe static Json.Value*** FillValueBlockPointers(Json.Value*** _Dest, uint _Count, Json.Value*** _Val)
	{
		if (0u < _Count)
		{
			do
			{
				*(int*)_Dest = *(int*)_Val;
				_Count = _Count - 1u;
				_Dest = _Dest + 1;
			} while (_Count > 0u);
		}
		return _Dest;
	}

	internal unsafe static void ContainerProxyAllocatorDestroy(std.ContainerProxyAllocator* allocator, std._Container_proxy* _Ptr)
	{
	}

	/// <summary>
	/// Frees the string at offset 12 first. Bit 0 of flags then decides whether the ErrorInfo
	/// memory itself is deleted. self is returned either way.
	/// </summary>
	internal unsafe static void* DeleteErrorInfo(Json.Reader.ErrorInfo* self, uint flags)
	{
		StringTidyStorage((std.String*)((byte*)self + 12), true, 0u);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self);
		}
		return (void*)self;
	}

	internal unsafe static void UntrackedIteratorAdopt(std._Iterator_base0* self, void* parent)
	{
	}

	/// <summary>
	/// Always returns null, so callers get no container back from this iterator.
	/// </summary>
	internal unsafe static std._Container_base0* UntrackedIteratorGetContainer(std._Iterator_base0* self)
	{
		return null;
	}

	/// <summary>
	/// The static string is one word: the char pointer given here, stored without copying the text.
	/// </summary>
	internal unsafe static Json.StaticString* ConstructStaticString(Json.StaticString* self, sbyte* czstring)
	{
		*(int*)self = (int)czstring;
		return self;
	}

	internal unsafe static sbyte* StaticStringToCharPointer(Json.StaticString* self)
	{
		return (sbyte*)(*(int*)self);
	}

	internal unsafe static sbyte* StaticStringCStr(Json.StaticString* self)
	{
		return (sbyte*)(*(int*)self);
	}

	internal unsafe static void DestroyPathArgumentKey(Json.PathArgument* self)
	{
		StringTidyStorage((std.String*)self, true, 0u);
	}

	/// <summary>
	/// Frees a string buffer with free. A null pointer is skipped.
	/// </summary>
	internal unsafe static void ValueAllocatorReleaseString(Json.DefaultValueAllocator* self, sbyte* value)
	{
		if (value != null)
		{
			free((void*)value);
		}
	}

	/// <summary>
	/// A new iterator holds a null node pointer at offset 0 and sets its flag byte at offset 4 to
	/// 1. ValueIteratorIsEqual reads that byte.
	/// </summary>
	internal unsafe static Json.ValueIteratorBase* ConstructValueIteratorBase(Json.ValueIteratorBase* self)
	{
		*(int*)self = 0;
		*(sbyte*)((byte*)self + 4) = 1;
		return self;
	}

	internal unsafe static Json.Value* ValueIteratorDeref(Json.ValueIteratorBase* self)
	{
		// The node pointer plus 24 passes the 16-byte link and flag header and the 8-byte CZString
		// key, so the result is the mapped Value.
		return (Json.Value*)(*(int*)self + 24);
	}

	internal unsafe static void ValueIteratorIncrement(Json.ValueIteratorBase* self)
	{
		TreeIteratorIncrement((std.TreeIterator*)self);
	}

	internal unsafe static void ValueIteratorDecrement(Json.ValueIteratorBase* self)
	{
		TreeIteratorDecrement((std.TreeIterator*)self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ValueIteratorIsEqual(Json.ValueIteratorBase* self, Json.ValueIteratorBase* other)
	{
		// If self has the flag byte set, the two are equal exactly when other has it set too.
		// Otherwise the node pointers at offset 0 are compared.
		if (*((byte*)self + 4) != 0)
		{
			return *((byte*)other + 4) != 0;
		}
		return *(int*)self == *(int*)other;
	}

	/// <summary>
	/// Uses the same two-field layout as ConstructValueIteratorBase: null node pointer and flag
	/// byte 1.
	/// </summary>
	internal unsafe static Json.ValueConstIterator* ConstructValueConstIterator(Json.ValueConstIterator* self)
	{
		*(int*)self = 0;
		*(sbyte*)((byte*)self + 4) = 1;
		return self;
	}

	internal unsafe static Json.ValueIterator* ConstructValueIterator(Json.ValueIterator* self)
	{
		*(int*)self = 0;
		*(sbyte*)((byte*)self + 4) = 1;
		return self;
	}

	/// <summary>
	/// A comment record starts with a null text pointer.
	/// </summary>
	internal unsafe static Json.Value.CommentInfo* ConstructCommentInfo(Json.Value.CommentInfo* self)
	{
		*(int*)self = 0;
		return self;
	}

	/// <summary>
	/// A CZString is two words: a char pointer at 0 and an int at 4. This overload leaves the
	/// pointer null and stores the index.
	/// </summary>
	internal unsafe static Json.Value.CZString* ConstructCZStringIndex(Json.Value.CZString* self, int index)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = index;
		return self;
	}

	/// <summary>
	/// Swaps both words, pointer and index, so each object ends up with the other's full state.
	/// </summary>
	internal unsafe static void CZStringSwap(Json.Value.CZString* self, Json.Value.CZString* other)
	{
		int text = *(int*)self;
		*(int*)self = *(int*)other;
		*(int*)other = text;
		int index = *(int*)((byte*)self + 4);
		*(int*)((byte*)self + 4) = *(int*)((byte*)other + 4);
		*(int*)((byte*)other + 4) = index;
	}

	internal unsafe static int CZStringIndex(Json.Value.CZString* self)
	{
		return *(int*)((byte*)self + 4);
	}

	internal unsafe static sbyte* CZStringCStr(Json.Value.CZString* self)
	{
		return (sbyte*)(*(int*)self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool CZStringIsStatic(Json.Value.CZString* self)
	{
		// Reads the word at offset 4, the same one CZStringIndex returns, and reports true when it
		// is 0.
		return *(int*)((byte*)self + 4) == 0;
	}

	/// <summary>
	/// Builds a value of the given kind in place. The type byte is written first, the word at +12
	/// is cleared, and then the payload gets the zero that suits the kind.
	/// </summary>
	internal unsafe static Json.Value* ConstructValue(Json.Value* self, Json.ValueType type)
	{
		*(int*)((byte*)self + 8) = *(int*)((byte*)self + 8) & -512 | (int)type & 255;
		*(int*)((byte*)self + 12) = 0;

		switch (type)
		{
			case Json.ValueType.intValue:
			case Json.ValueType.uintValue:
				*(int*)self = 0;
				break;
			case Json.ValueType.realValue:
				*(double*)self = 0.0;
				break;
			case Json.ValueType.stringValue:
				*(int*)self = 0;
				break;
			case Json.ValueType.booleanValue:
				*(sbyte*)self = 0;
				break;
			case Json.ValueType.arrayValue:
			case Json.ValueType.objectValue:
				{
					// arrayValue and objectValue own an 8-byte map on the heap. If setting up its head
					// throws, the block is deleted before the exception passes on. A null allocation
					// leaves a null map pointer in the value.
					std.ValueMap* map = (std.ValueMap*)@new(8u);
					try
					{
						if (map != null)
						{
							*(int*)map = 0;
							*(int*)((byte*)map + 4) = 0;
							*(int*)map = (int)TreeCreateHeadNode((std.MapTreeAllocatorBase*)map);
						}
					}
					catch
					{
						delete((void*)map);
						throw;
					}
					*(int*)self = (int)map;
					break;
				}
		}
		return self;
	}

	/// <summary>
	/// Each scalar overload uses its own mask constant with the type OR so that the low byte ends
	/// as the stated kind, then zeroes +12 and stores the payload at offset 0.
	/// </summary>
	internal unsafe static Json.Value* ConstructValue(Json.Value* self, int value)
	{
		*(int*)((byte*)self + 8) = *(int*)((byte*)self + 8) & -255 | (int)Json.ValueType.intValue;
		*(int*)((byte*)self + 12) = 0;
		*(int*)self = value;
		return self;
	}

	internal unsafe static Json.Value* ConstructValue(Json.Value* self, uint value)
	{
		*(int*)((byte*)self + 8) = *(int*)((byte*)self + 8) & -254 | (int)Json.ValueType.uintValue;
		*(int*)((byte*)self + 12) = 0;
		*(int*)self = (int)value;
		return self;
	}

	internal unsafe static Json.Value* ConstructValue(Json.Value* self, double value)
	{
		*(int*)((byte*)self + 8) = *(int*)((byte*)self + 8) & -253 | (int)Json.ValueType.realValue;
		*(int*)((byte*)self + 12) = 0;
		*(double*)self = value;
		return self;
	}

	/// <summary>
	/// Stores the static string's char pointer itself, so the value shares the caller's text and
	/// owns no copy.
	/// </summary>
	internal unsafe static Json.Value* ConstructValue(Json.Value* self, Json.StaticString* value)
	{
		*(int*)((byte*)self + 8) = *(int*)((byte*)self + 8) & -508 | (int)Json.ValueType.stringValue;
		*(int*)((byte*)self + 12) = 0;
		*(int*)self = *(int*)value;
		return self;
	}

	internal unsafe static Json.Value* ConstructValue(Json.Value* self, [MarshalAs(UnmanagedType.U1)] bool value)
	{
		*(int*)((byte*)self + 8) = *(int*)((byte*)self + 8) & -251 | (int)Json.ValueType.booleanValue;
		*(int*)((byte*)self + 12) = 0;
		*(bool*)self = value;
		return self;
	}

	internal unsafe static Json.ValueType ValueGetType(Json.Value* self)
	{
		// Only the low byte of the word at offset 8 holds the type; casting to sbyte drops the
		// upper bits.
		return (Json.ValueType)(sbyte)(*(int*)((byte*)self + 8));
	}

	internal unsafe static int ValueCompare(Json.Value* self, Json.Value* other)
	{
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ValueLessOrEqual(Json.Value* self, Json.Value* other)
	{
		// a <= b is computed as not (b < a), so only ValueLess decides the order.
		return !ValueLess(other, self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ValueGreaterOrEqual(Json.Value* self, Json.Value* other)
	{
		// a >= b is computed as not (a < b).
		return !ValueLess(self, other);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ValueGreater(Json.Value* self, Json.Value* other)
	{
		// The operands are swapped, so ValueGreater(a, b) is ValueLess(b, a).
		return ValueLess(other, self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ValueNotEquals(Json.Value* self, Json.Value* other)
	{
		// Defined as the negation of ValueEquals, so the two always give opposite answers.
		return !ValueEquals(self, other);
	}

	internal unsafe static sbyte* ValueAsCString(Json.Value* self)
	{
		// Returns the payload word as a char pointer without checking the type, so callers must
		// know the value is a string.
		return (sbyte*)(*(int*)self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ValueEmpty(Json.Value* self)
	{
		sbyte type = (sbyte)(*(int*)((byte*)self + 8));
		// Only nullValue, arrayValue and objectValue are measured by size. Every other kind reports
		// false whatever it holds.
		if (type != (sbyte)Json.ValueType.nullValue && type != (sbyte)Json.ValueType.arrayValue && type != (sbyte)Json.ValueType.objectValue)
		{
			return false;
		}
		return ValueSize(self) == 0u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ValueLogicalNot(Json.Value* self)
	{
		// True for nullValue alone. A false boolean or a zero number gives false here.
		return (sbyte)(*(int*)((byte*)self + 8)) == (sbyte)Json.ValueType.nullValue;
	}

	internal unsafe static void ValueClear(Json.Value* self)
	{
		// Subtracting arrayValue as unsigned sends every kind below it above 1. For example,
		// booleanValue gives 0xFFFFFFFF, so only arrayValue and objectValue reach the map.
		if ((uint)((sbyte)(*(int*)((byte*)self + 8)) - (sbyte)Json.ValueType.arrayValue) <= 1u)
		{
			ValueMapClear((std.ValueMap*)(*(int*)self));
		}
	}

	/// <summary>
	/// Passes false as the third argument to ValueResolveReference, like the std.String overload.
	/// </summary>
	internal unsafe static Json.Value* ValueMemberOrInsert(Json.Value* self, sbyte* key)
	{
		return ValueResolveReference(self, key, false);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ValueIsValidIndex(Json.Value* self, uint index)
	{
		// Valid indices run from 0 up to but not including the size reported by ValueSize.
		return index < ValueSize(self);
	}

	/// <summary>
	/// When the capacity word at +20 is 16 or more, the text lives on the heap and offset 0 holds
	/// its pointer. Below 16, the string's own bytes hold the text inline.
	/// </summary>
	internal unsafe static Json.Value* ValueMemberOrInsert(Json.Value* self, std.String* key)
	{
		sbyte* text;
		if (16u <= (uint)(*(int*)((byte*)key + 20)))
		{
			text = (sbyte*)(*(int*)key);
		}
		else
		{
			text = (sbyte*)key;
		}
		return ValueResolveReference(self, text, false);
	}

	/// <summary>
	/// Uses the same inline-or-heap choice as ValueMemberOrInsert, then looks the member up through
	/// ValueConstMember.
	/// </summary>
	internal unsafe static Json.Value* ValueConstMemberByString(Json.Value* self, std.String* key)
	{
		sbyte* text;
		if (16u <= (uint)(*(int*)((byte*)key + 20)))
		{
			text = (sbyte*)(*(int*)key);
		}
		else
		{
			text = (sbyte*)key;
		}
		return ValueConstMember(self, text);
	}

	internal unsafe static Json.Value* ValueMemberOrInsert(Json.Value* self, Json.StaticString* key)
	{
		// This overload passes true to ValueResolveReference, while the char-pointer and string
		// overloads pass false.
		return ValueResolveReference(self, (sbyte*)(*(int*)key), true);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ValueIsNull(Json.Value* self)
	{
		// Each type test reads the same low byte at offset 8 and compares it with one kind.
		return (sbyte)(*(int*)((byte*)self + 8)) == (sbyte)Json.ValueType.nullValue;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ValueIsBool(Json.Value* self)
	{
		return (sbyte)(*(int*)((byte*)self + 8)) == (sbyte)Json.ValueType.booleanValue;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ValueIsInt(Json.Value* self)
	{
		return (sbyte)(*(int*)((byte*)self + 8)) == (sbyte)Json.ValueType.intValue;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ValueIsUInt(Json.Value* self)
	{
		return (sbyte)(*(int*)((byte*)self + 8)) == (sbyte)Json.ValueType.uintValue;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ValueIsIntegral(Json.Value* self)
	{
		sbyte type = (sbyte)(*(int*)((byte*)self + 8));
		// booleanValue counts as integral here, alongside intValue and uintValue.
		return type == (sbyte)Json.ValueType.intValue || type == (sbyte)Json.ValueType.uintValue || type == (sbyte)Json.ValueType.booleanValue;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ValueIsDouble(Json.Value* self)
	{
		return (sbyte)(*(int*)((byte*)self + 8)) == (sbyte)Json.ValueType.realValue;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ValueIsNumeric(Json.Value* self)
	{
		// Adds realValue to the integral kinds, so booleans also count as numeric.
		return ValueIsIntegral(self) || (sbyte)(*(int*)((byte*)self + 8)) == (sbyte)Json.ValueType.realValue;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ValueIsString(Json.Value* self)
	{
		return (sbyte)(*(int*)((byte*)self + 8)) == (sbyte)Json.ValueType.stringValue;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ValueIsArray(Json.Value* self)
	{
		sbyte type = (sbyte)(*(int*)((byte*)self + 8));
		// nullValue passes both this check and the one for objectValue.
		return type == (sbyte)Json.ValueType.nullValue || type == (sbyte)Json.ValueType.arrayValue;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ValueIsObject(Json.Value* self)
	{
		sbyte type = (sbyte)(*(int*)((byte*)self + 8));
		// Mirrors ValueIsArray with objectValue in place of arrayValue, so null passes this test
		// too.
		return type == (sbyte)Json.ValueType.nullValue || type == (sbyte)Json.ValueType.objectValue;
	}

	/// <summary>
	/// Picks the text pointer with the same capacity-16 rule as the member lookups and forwards it
	/// to the char-pointer overload.
	/// </summary>
	internal unsafe static void ValueSetComment(Json.Value* self, std.String* comment, Json.CommentPlacement placement)
	{
		sbyte* text;
		if (16u <= (uint)(*(int*)((byte*)comment + 20)))
		{
			text = (sbyte*)(*(int*)comment);
		}
		else
		{
			text = (sbyte*)comment;
		}
		ValueSetComment(self, text, placement);
	}

	internal unsafe static void PathInvalidPath(Json.Path* self, std.String* path, int location)
	{
	}

	/// <summary>
	/// All three words start null: first, last and end of capacity.
	/// </summary>
	internal unsafe static std.PathArgumentPointerVector* ConstructPathArgumentPointerVector(std.PathArgumentPointerVector* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	internal unsafe static void PathArgumentPointerVectorPushBack(std.PathArgumentPointerVector* self, Json.PathArgument** _Val)
	{
		// last is the current end of the elements. A source address counts as inside when first <=
		// _Val < last.
		uint last = (uint)(*(int*)((byte*)self + 4));
		// _Val may point into this vector's own storage, and growing it could move that storage.
		// In that case the element index is taken first and the source is rebuilt from the new
		// base after PathArgumentPointerVectorReserve.
		bool inside = !((uint)_Val >= last) && !((uint)(*(int*)self) > (uint)_Val);
		if (inside)
		{
			// Elements are 4-byte pointers, so the byte offset is shifted right by 2. For example,
			// _Val at first + 8 gives index 2, and after any reserve the source is new first + 8.
			int index = ((int)_Val - *(int*)self) >> 2;
			// last equal to end of capacity means there is no room left, so one slot is reserved
			// before writing.
			if ((int)last == *(int*)((byte*)self + 8))
			{
				PathArgumentPointerVectorReserve(self, 1u);
			}
			Json.PathArgument** source = (Json.PathArgument**)(index * 4 + *(int*)self);
			Json.PathArgument** target = (Json.PathArgument**)(*(int*)((byte*)self + 4));
			try
			{
				if (target != null)
				{
					*(int*)target = *(int*)source;
				}
			}
			catch
			{
				delete((void*)target, (void*)target);
				throw;
			}
			*(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 4;
		}
		else
		{
			if ((int)last == *(int*)((byte*)self + 8))
			{
				PathArgumentPointerVectorReserve(self, 1u);
			}
			Json.PathArgument** target = (Json.PathArgument**)(*(int*)((byte*)self + 4));
			try
			{
				if (target != null)
				{
					*(int*)target = *(int*)_Val;
				}
			}
			catch
			{
				delete((void*)target, (void*)target);
				throw;
			}
			*(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 4;
		}
	}

	/// <summary>
	/// Destroying the vector frees its storage through PathArgumentPointerVectorTidy.
	/// </summary>
	internal unsafe static void DestroyPathArgumentPointerVector(std.PathArgumentPointerVector* self)
	{
		PathArgumentPointerVectorTidy(self);
	}

	/// <summary>
	/// Iterators are single words that copy the first pointer (Begin) or the last pointer (End).
	/// </summary>
	internal unsafe static std.PathArgumentPointerVectorIterator* PathArgumentPointerVectorBegin(std.PathArgumentPointerVector* self, std.PathArgumentPointerVectorIterator* result)
	{
		*(int*)result = *(int*)self;
		return result;
	}

	internal unsafe static std.PathArgumentPointerVectorIterator* PathArgumentPointerVectorEnd(std.PathArgumentPointerVector* self, std.PathArgumentPointerVectorIterator* result)
	{
		*(int*)result = *(int*)((byte*)self + 4);
		return result;
	}

	internal unsafe static std.PathArgumentVector* ConstructPathArgumentVector(std.PathArgumentVector* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	internal unsafe static void DestroyPathArgumentVector(std.PathArgumentVector* self)
	{
		PathArgumentVectorTidy(self);
	}

	internal unsafe static std.PathArgumentVectorIterator* PathArgumentVectorBegin(std.PathArgumentVector* self, std.PathArgumentVectorIterator* result)
	{
		*(int*)result = *(int*)self;
		return result;
	}

	internal unsafe static std.PathArgumentVectorIterator* PathArgumentVectorEnd(std.PathArgumentVector* self, std.PathArgumentVectorIterator* result)
	{
		*(int*)result = *(int*)((byte*)self + 4);
		return result;
	}

	/// <summary>
	/// The size word at +4 starts at 0, and then a head node is made and stored at offset 0.
	/// TreeEnd returns that head, so an empty map's begin and end meet there.
	/// </summary>
	internal unsafe static std.ValueMap* ConstructValueMap(std.ValueMap* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)self = (int)TreeCreateHeadNode((std.MapTreeAllocatorBase*)self);
		return self;
	}

	/// <summary>
	/// The head node acts as the end iterator.
	/// </summary>
	internal unsafe static std.MapIterator* TreeEnd(std.MapTree* self, std.MapIterator* result)
	{
		*(int*)result = *(int*)self;
		return result;
	}

	/// <summary>
	/// The size is kept in the word at offset 4, so this and TreeEmpty need no walk over the tree.
	/// </summary>
	internal unsafe static uint TreeSize(std.MapTree* self)
	{
		return (uint)(*(int*)((byte*)self + 4));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TreeEmpty(std.MapTree* self)
	{
		return *(int*)((byte*)self + 4) == 0;
	}

	/// <summary>
	/// Finds the first node whose key is not less than _Keyval. If that is the head, or _Keyval is
	/// less than its key, the key is missing and the head (end) is returned. For example, keys a
	/// and c with a search for b give lower bound c; b &lt; c, so the result is end.
	/// </summary>
	internal unsafe static std.MapIterator* TreeFind(std.MapTree* self, std.MapIterator* result, Json.Value.CZString* _Keyval)
	{
		std.MapNode* node = TreeLowerBoundNode(self, _Keyval);
		*(int*)result = (int)(node == *(std.MapNode**)self || CZStringLess(_Keyval, TreeNodeKey(self, node)) ? *(std.MapNode**)self : node);
		return result;
	}

	internal unsafe static std.MapIterator* ConstructMapIterator(std.MapIterator* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal unsafe static std.MapPair* MapIteratorDereference(std.MapIterator* self)
	{
		// The pair starts 16 bytes into the node, after the three links and the colour and nil
		// bytes. The key sits at the start of the pair.
		return (std.MapPair*)(*(int*)self + 16);
	}

	internal unsafe static std.MapPair* MapIteratorArrow(std.MapIterator* self)
	{
		return (std.MapPair*)(*(int*)self + 16);
	}

	internal unsafe static std.MapIterator* MapIteratorNext(std.MapIterator* self)
	{
		// Steps to the in-order successor through the shared tree-iterator routine. The map and
		// value iterators both use it.
		TreeIteratorIncrement((std.TreeIterator*)self);
		return self;
	}

	internal unsafe static std.MapIterator* MapIteratorPrevious(std.MapIterator* self)
	{
		TreeIteratorDecrement((std.TreeIterator*)self);
		return self;
	}

	internal unsafe static std.MapPair* MapConstIteratorDereference(std.MapConstIterator* self)
	{
		return (std.MapPair*)(*(int*)self + 16);
	}

	internal unsafe static std.MapConstIterator* MapConstIteratorNext(std.MapConstIterator* self)
	{
		TreeIteratorIncrement((std.TreeIterator*)self);
		return self;
	}

	internal unsafe static std.MapConstIterator* MapConstIteratorPrevious(std.MapConstIterator* self)
	{
		TreeIteratorDecrement((std.TreeIterator*)self);
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool MapConstIteratorEquals(std.MapConstIterator* self, std.MapConstIterator* _Right)
	{
		// Two iterators are equal exactly when they point at the same node.
		return *(int*)self == *(int*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool MapConstIteratorNotEquals(std.MapConstIterator* self, std.MapConstIterator* _Right)
	{
		return *(int*)self != *(int*)_Right;
	}

	internal unsafe static std.StringVector* ConstructStringVector(std.StringVector* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	/// <summary>
	/// Takes _Right's storage. self is zeroed, the container bases are swapped, the three pointers
	/// are copied, and _Right's are zeroed, leaving _Right as an empty vector.
	/// </summary>
	internal unsafe static std.StringVector* ConstructStringVector(std.StringVector* self, std.StringVector* _Right)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		UntrackedContainerSwapAll((std._Container_base0*)self, (std._Container_base0*)_Right);
		*(int*)self = *(int*)_Right;
		*(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
		*(int*)((byte*)self + 8) = *(int*)((byte*)_Right + 8);
		*(int*)_Right = 0;
		*(int*)((byte*)_Right + 4) = 0;
		*(int*)((byte*)_Right + 8) = 0;
		return self;
	}

	internal unsafe static void StringVectorPushBackMoved(std.StringVector* self, std.String* _Val)
	{
		// Same inside test and reserve-before-write order as PathArgumentPointerVectorPushBack,
		// but with 24-byte strings.
		uint last = (uint)(*(int*)((byte*)self + 4));
		bool inside = !((uint)_Val >= last) && !((uint)(*(int*)self) > (uint)_Val);
		if (inside)
		{
			// Dividing by 24 turns the byte offset into an element index. For example, _Val at
			// first + 48 gives index 2.
			int index = ((int)_Val - *(int*)self) / 24;
			if ((int)last == *(int*)((byte*)self + 8))
			{
				StringVectorReserve(self, 1u);
			}
			std.String* source = (std.String*)(index * 24 + *(int*)self);
			std.String* target = (std.String*)(*(int*)((byte*)self + 4));
			try
			{
				if (target != null)
				{
					*(int*)((byte*)target + 16) = 0;
					*(int*)((byte*)target + 20) = 0;
					StringTidyStorage(target, false, 0u);
					StringMoveFrom(target, source);
				}
			}
			catch
			{
				delete((void*)target, (void*)target);
				throw;
			}
			*(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 24;
		}
		else
		{
			if ((int)last == *(int*)((byte*)self + 8))
			{
				StringVectorReserve(self, 1u);
			}
			std.String* target = (std.String*)(*(int*)((byte*)self + 4));
			try
			{
				if (target != null)
				{
					*(int*)((byte*)target + 16) = 0;
					*(int*)((byte*)target + 20) = 0;
					StringTidyStorage(target, false, 0u);
					StringMoveFrom(target, _Val);
				}
			}
			catch
			{
				delete((void*)target, (void*)target);
				throw;
			}
			*(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 24;
		}
	}

	internal unsafe static void DestroyStringVector(std.StringVector* self)
	{
		StringVectorTidy(self);
	}

	internal unsafe static Json.PathArgument** PathArgumentPointerVectorIteratorValue(std.PathArgumentPointerVectorIterator* self)
	{
		return (Json.PathArgument**)(*(int*)self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool PathArgumentPointerVectorIteratorEquals(std.PathArgumentPointerVectorIterator* self, std.PathArgumentPointerVectorIterator* _Right)
	{
		return *(int*)self == *(int*)_Right;
	}

	internal unsafe static Json.PathArgument* PathArgumentVectorIteratorValue(std.PathArgumentVectorIterator* self)
	{
		return (Json.PathArgument*)(*(int*)self);
	}

	internal unsafe static std.PathArgumentVectorIterator* PathArgumentVectorIteratorNext(std.PathArgumentVectorIterator* self)
	{
		*(int*)self = *(int*)self + 32;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool PathArgumentVectorIteratorNotEquals(std.PathArgumentVectorIterator* self, std.PathArgumentVectorIterator* _Right)
	{
		return *(int*)self != *(int*)_Right;
	}

	/// <summary>
	/// Offset 0 holds the head node pointer, and this deletes it.
	/// </summary>
	internal unsafe static void DestroyTreeComparatorBase(std.MapTreeComparatorBase* self)
	{
		delete((void*)(*(int*)self));
	}

	internal unsafe static void DestroyTreeTraitsBase(std.MapTreeTraits* self)
	{
		delete((void*)(*(int*)self));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool PathArgumentPointerVectorInside(std.PathArgumentPointerVector* self, Json.PathArgument** _Ptr)
	{
		// True when first <= _Ptr < last, the same test the push-back code uses before a reserve.
		return !((uint)_Ptr >= (uint)(*(int*)((byte*)self + 4))) && !((uint)(*(int*)self) > (uint)_Ptr);
	}

	/// <summary>
	/// Does nothing when there is no storage. Otherwise it orphans iterators, frees the block of
	/// pointers, and nulls all three words. The PathArgument objects pointed to are not deleted
	/// here.
	/// </summary>
	internal unsafe static void PathArgumentPointerVectorTidy(std.PathArgumentPointerVector* self)
	{
		if (*(int*)self != 0)
		{
			UntrackedContainerOrphanAll((std._Container_base0*)self);
			delete((void*)(*(int*)self));
			*(int*)self = 0;
			*(int*)((byte*)self + 4) = 0;
			*(int*)((byte*)self + 8) = 0;
		}
	}

	internal unsafe static void PathArgumentPointerVectorOrphanRange(std.PathArgumentPointerVector* self, Json.PathArgument** first, Json.PathArgument** last)
	{
	}

	internal unsafe static std.PathArgumentPointerAllocator* ConstructPathArgumentPointerAllocator(std.PathArgumentPointerAllocator* self)
	{
		return self;
	}

	internal unsafe static std.PathArgumentPointerVectorBase* ConstructPathArgumentPointerVectorBase(std.PathArgumentPointerVectorBase* self, std.PathArgumentPointerAllocator* allocator)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	internal unsafe static std.PathArgumentPointerVectorAllocator* PathArgumentPointerVectorGetAllocator(std.PathArgumentPointerVectorBase* self, std.PathArgumentPointerVectorAllocator* result)
	{
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool PathArgumentVectorInside(std.PathArgumentVector* self, Json.PathArgument* _Ptr)
	{
		return !((uint)_Ptr >= (uint)(*(int*)((byte*)self + 4))) && !((uint)(*(int*)self) > (uint)_Ptr);
	}

	/// <summary>
	/// Like PathArgumentPointerVectorTidy, except these elements are whole PathArgument objects
	/// that need destroying.
	/// </summary>
	internal unsafe static void PathArgumentVectorTidy(std.PathArgumentVector* self)
	{
		if (*(int*)self != 0)
		{
			UntrackedContainerOrphanAll((std._Container_base0*)self);
			// The elements are destroyed through PathArgumentVectorDestroyRange before their
			// storage is deleted.
			PathArgumentVectorDestroyRange(self, (Json.PathArgument*)(*(int*)self), (Json.PathArgument*)(*(int*)((byte*)self + 4)));
			delete((void*)(*(int*)self));
			*(int*)self = 0;
			*(int*)((byte*)self + 4) = 0;
			*(int*)((byte*)self + 8) = 0;
		}
	}

	internal unsafe static void PathArgumentVectorOrphanRange(std.PathArgumentVector* self, Json.PathArgument* first, Json.PathArgument* last)
	{
	}

	internal unsafe static std.PathArgumentAllocator* ConstructPathArgumentAllocator(std.PathArgumentAllocator* self)
	{
		return self;
	}

	internal unsafe static std.PathArgumentVectorBase* ConstructPathArgumentVectorBase(std.PathArgumentVectorBase* self, std.PathArgumentAllocator* allocator)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	internal unsafe static std.PathArgumentVectorAllocator* PathArgumentVectorGetAllocator(std.PathArgumentVectorBase* self, std.PathArgumentVectorAllocator* result)
	{
		return result;
	}

	/// <summary>
	/// Sets up the same way as ConstructValueMap: size 0 and a fresh head node. The comparator and
	/// allocator arguments are not read.
	/// </summary>
	internal unsafe static std.MapTree* ConstructTreeWithComparator(std.MapTree* self, std.MapKeyLess* _Parg, std.MapPairAllocator* _Al)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)self = (int)TreeCreateHeadNode((std.MapTreeAllocatorBase*)self);
		return self;
	}

	/// <summary>
	/// Fills result with the pair of iterators that PathArgument-free node search
	/// TreeEqualRangeNodes finds for _Keyval and returns it.
	/// </summary>
	internal unsafe static std.MapIteratorRange* TreeEqualRange(std.MapTree* self, std.MapIteratorRange* result, Json.Value.CZString* _Keyval)
	{
		TreeEqualRangeNodes(self, result, _Keyval);
		return result;
	}

	/// <summary>
	/// The head node's three links double as tree anchors: left (offset 0) is the leftmost node,
	/// parent (offset 4) is the root, and right (offset 8) is the rightmost node.
	/// </summary>
	internal unsafe static std.MapNode** TreeLeftmostNode(std.MapTree* self)
	{
		return (std.MapNode**)(*(int*)self);
	}

	internal unsafe static std.MapNode** TreeRightmostNode(std.MapTree* self)
	{
		return (std.MapNode**)(*(int*)self + 8);
	}

	internal unsafe static std.MapNode** TreeRootNode(std.MapTree* self)
	{
		return (std.MapNode**)(*(int*)self + 4);
	}

	internal unsafe static Json.Value.CZString* TreeNodeKey(std.MapTree* self, std.MapNode* _Pnode)
	{
		// The key sits at offset 16 in each node, matching where MapIteratorDereference finds the
		// pair.
		return (Json.Value.CZString*)((byte*)_Pnode + 16);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool MapKeyCompare(std.MapKeyLess* self, Json.Value.CZString* _Left, Json.Value.CZString* _Right)
	{
		// Orders keys by CZStringLess, the same test TreeFind uses.
		return CZStringLess(_Left, _Right);
	}

	internal unsafe static std.MapKeyLess* TreeGetKeyCompare(std.MapTreeComparatorBase* self, std.MapKeyLess* result)
	{
		return result;
	}

	internal unsafe static std.MapPairAllocator* ConstructMapAllocator(std.MapPairAllocator* self)
	{
		return self;
	}

	/// <summary>
	/// Deletes the head node stored at offset 0. Other nodes are not touched here.
	/// </summary>
	internal unsafe static void FreeTreeHeadNode(std.MapTreeAllocatorBase* self)
	{
		delete((void*)(*(int*)self));
	}

	internal unsafe static std.TreeNodeAllocator* TreeGetNodeAllocator(std.MapTreeAllocatorBase* self, std.TreeNodeAllocator* result)
	{
		return result;
	}

	internal unsafe static std.TreeNodeAllocator* TreeNodeAllocatorSelectForCopy(std.TreeNodeAllocator* self, std.TreeNodeAllocator* result)
	{
		return result;
	}

	/// <summary>
	/// The count is ignored, since each node is deleted as a single object.
	/// </summary>
	internal unsafe static void TreeNodeAllocatorDeallocate(std.TreeNodeAllocator* self, std.MapNode* _Ptr, uint _Count)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static sbyte* TreeNodeColor(std.MapNode* _Pnode)
	{
		// Colour and nil flag are single bytes at offsets 12 and 13, right after the three link
		// words.
		return (sbyte*)((byte*)_Pnode + 12);
	}

	internal unsafe static sbyte* TreeNodeIsNil(std.MapNode* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 13);
	}

	internal unsafe static std.MapNode** TreeNodeLeft(std.MapNode* _Pnode)
	{
		return (std.MapNode**)_Pnode;
	}

	internal unsafe static std.MapNode** TreeNodeParent(std.MapNode* _Pnode)
	{
		return (std.MapNode**)((byte*)_Pnode + 4);
	}
}

// Stand-in for the C++ standard library's deques (Value* node stack, ErrorInfo list), vectors of
// strings and PathArguments, and the iterator-tracking container bases.

internal unsafe partial class Module1
{
	internal static std.ValuePointerDeque* ConstructValuePointerDeque(std.ValuePointerDeque* self)
	{
		std._Container_proxy* proxy = DequeProxyAllocatorAllocate(null, 1u);
		*(int*)proxy = (int)self;
		*(int*)((byte*)proxy + 4) = 0;
		*(int*)self = (int)proxy;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		*(int*)((byte*)self + 12) = 0;
		*(int*)((byte*)self + 16) = 0;
		return self;
	}

	// The slot of a Value* deque at offset off: 4 slots per block.
	internal static Json.Value** ValuePointerDequeSlot(std.ValuePointerDeque* deque, uint off)
	{
		Json.Value*** map = *(Json.Value****)((byte*)deque + 4);
		return map[ValuePointerDequeGetBlock((std.ValuePointerDequeValue*)deque, off)] + (off & 3u);
	}

	internal static void ValuePointerDequePushBack(std.ValuePointerDeque* self, Json.Value** val)
	{
		uint mapsize = (uint)(*(int*)((byte*)self + 8));
		uint next = (uint)(*(int*)((byte*)self + 12) + *(int*)((byte*)self + 16));
		// Only push back exists and ValuePointerDequePopBack resets the offset when empty, so the
		// elements never wrap round the map: a grown map keeps each block pointer in its old slot.
		if (mapsize <= next >> 2)
		{
			uint newsize = mapsize != 0u ? mapsize * 2u : 8u;
			Json.Value*** old = *(Json.Value****)((byte*)self + 4);
			Json.Value*** map = ValuePointerDequeAllocateMap(null, newsize);
			Json.Value** none = null;
			FillValueBlockPointers(UninitializedCopyValueBlockPointers(old, old + mapsize, map, null), newsize - mapsize, &none);
			ValuePointerDequeFreeMap(null, old, mapsize);
			*(int*)((byte*)self + 4) = (int)map;
			*(int*)((byte*)self + 8) = (int)newsize;
		}
		// A block left behind by a pop back is used again.
		Json.Value*** block = *(Json.Value****)((byte*)self + 4) + ValuePointerDequeGetBlock((std.ValuePointerDequeValue*)self, next);
		if (*block == null)
		{
			*block = ValuePointerAllocatorAllocate(null, 4u);
		}
		ValuePointerAllocatorConstruct(null, *block + (next & 3u), val);
		*(int*)((byte*)self + 16) += 1;
	}

	internal static Json.Value** ValuePointerDequeBack(std.ValuePointerDeque* self)
	{
		return ValuePointerDequeSlot(self, (uint)(*(int*)((byte*)self + 12) + *(int*)((byte*)self + 16) - 1));
	}

	internal static Json.Value** ValuePointerDequeConstIteratorValue(std.ValuePointerDequeConstIterator* self)
	{
		// The iterator holds the proxy, whose first word is the deque.
		return ValuePointerDequeSlot(*(std.ValuePointerDeque**)(*(int*)self), (uint)(*(int*)((byte*)self + 8)));
	}

	// The ErrorInfo at offset off: one element per block.
	internal static Json.Reader.ErrorInfo* ErrorInfoDequeElement(std.ErrorInfoDeque* deque, uint off)
	{
		return (*(Json.Reader.ErrorInfo***)((byte*)deque + 4))[ErrorInfoDequeGetBlock((std.ErrorInfoDequeValue*)deque, off)];
	}

	internal static void ErrorInfoDequePushBackDefault(std.ErrorInfoDeque* self)
	{
		uint mapsize = (uint)(*(int*)((byte*)self + 8));
		uint next = (uint)(*(int*)((byte*)self + 12) + *(int*)((byte*)self + 16));
		// The first element's offset stays 0 (no push front or pop front), so block pointers keep
		// their slots when the map grows.
		if (mapsize <= next)
		{
			uint newsize = mapsize != 0u ? mapsize * 2u : 8u;
			Json.Reader.ErrorInfo** old = *(Json.Reader.ErrorInfo***)((byte*)self + 4);
			Json.Reader.ErrorInfo** map = ErrorInfoDequeAllocateMap(null, newsize);
			Json.Reader.ErrorInfo* none = null;
			FillErrorInfoPointers(UninitializedCopyErrorInfoPointers(old, old + mapsize, map, null), newsize - mapsize, &none);
			ErrorInfoDequeFreeMap(null, old, mapsize);
			*(int*)((byte*)self + 4) = (int)map;
			*(int*)((byte*)self + 8) = (int)newsize;
		}
		Json.Reader.ErrorInfo** block = *(Json.Reader.ErrorInfo***)((byte*)self + 4) + ErrorInfoDequeGetBlock((std.ErrorInfoDequeValue*)self, next);
		if (*block == null)
		{
			*block = ErrorInfoDequeAllocateBlock(null, 1u);
		}
		ConstructErrorInfo(*block);
		*(int*)((byte*)self + 16) += 1;
	}

	internal static void ErrorInfoDequePopBack(std.ErrorInfoDeque* self)
	{
		DestroyErrorInfo(ErrorInfoDequeElement(self, (uint)(*(int*)((byte*)self + 12) + *(int*)((byte*)self + 16) - 1)));
		*(int*)((byte*)self + 16) -= 1;
		if (*(int*)((byte*)self + 16) == 0)
		{
			*(int*)((byte*)self + 12) = 0;
		}
	}

	// The proxy at [0] stays: the list is still in use after a clear.
	internal static void ErrorInfoDequeTidy(std.ErrorInfoDeque* self)
	{
		while (*(int*)((byte*)self + 16) != 0)
		{
			ErrorInfoDequePopBack(self);
		}
		uint mapsize = (uint)(*(int*)((byte*)self + 8));
		Json.Reader.ErrorInfo** map = *(Json.Reader.ErrorInfo***)((byte*)self + 4);
		for (uint i = 0u; i < mapsize; i++)
		{
			ErrorInfoDequeFreeBlock(null, map[i], 1u);
		}
		ErrorInfoDequeFreeMap(null, map, mapsize);
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		*(int*)((byte*)self + 12) = 0;
		*(int*)((byte*)self + 16) = 0;
	}

	// Iterator tracking: ErrorInfoDequeIteratorAdopt stores only the proxy and never chains an
	// iterator to it, so there are no tracked iterators to orphan or swap.
	internal static void DestroyTrackedContainerBase(std._Container_base12* self)
	{
	}

	internal static void TrackedContainerOrphanAll(std._Container_base12* self)
	{
	}

	internal static void UntrackedContainerOrphanAll(std._Container_base0* self)
	{
	}

	internal static void UntrackedContainerSwapAll(std._Container_base0* self, std._Container_base0* right)
	{
	}

	// Capacity for count more elements: half as much again, or just enough when that is more.
	internal static uint GrowVectorCapacity(void* vector, uint count, uint width)
	{
		uint size = (uint)(*(int*)((byte*)vector + 4) - *(int*)vector) / width;
		uint capacity = (uint)(*(int*)((byte*)vector + 8) - *(int*)vector) / width;
		capacity += capacity / 2u;
		return capacity < size + count ? size + count : capacity;
	}

	internal static void PathArgumentPointerVectorReserve(std.PathArgumentPointerVector* self, uint count)
	{
		uint capacity = GrowVectorCapacity(self, count, 4u);
		Json.PathArgument** first = *(Json.PathArgument***)self;
		Json.PathArgument** data = (Json.PathArgument**)@new(capacity * 4u);
		*(int*)((byte*)self + 4) = (int)MovePathArgumentPointers(first, *(Json.PathArgument***)((byte*)self + 4), data, null);
		delete(first);
		*(int*)self = (int)data;
		*(int*)((byte*)self + 8) = (int)(data + capacity);
	}

	internal static void StringVectorReserve(std.StringVector* self, uint count)
	{
		uint capacity = GrowVectorCapacity(self, count, 24u);
		std.String* first = *(std.String**)self;
		std.String* last = *(std.String**)((byte*)self + 4);
		std.String* data = (std.String*)@new(capacity * 24u);
		std.String* target = data;
		for (std.String* source = first; source != last; source++)
		{
			ConstructStringInPlace(null, target++, source);
		}
		StringVectorDestroyRange(self, (int)first, (int)last);
		delete(first);
		*(int*)self = (int)data;
		*(int*)((byte*)self + 4) = (int)target;
		*(int*)((byte*)self + 8) = (int)(data + capacity);
	}

	internal static void StringVectorTidy(std.StringVector* self)
	{
		StringVectorDestroyRange(self, *(int*)self, *(int*)((byte*)self + 4));
		delete(*(void**)self);
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
	}

	internal static void StringVectorDestroyRange(std.StringVector* self, int first, int last)
	{
		for (std.String* text = (std.String*)first; text != (std.String*)last; text++)
		{
			DestroyString(null, text);
		}
	}

	internal static void StringVectorPushBackCopy(std.StringVector* self, std.String* val)
	{
		std.String copy;
		ConstructStringCopy(null, &copy, val);
		StringVectorPushBackMoved(self, &copy);
		DestroyString(null, &copy);
	}

	internal static void PathArgumentVectorDestroyRange(std.PathArgumentVector* self, Json.PathArgument* first, Json.PathArgument* last)
	{
		for (; first != last; first++)
		{
			DestroyPathArgument(null, first);
		}
	}

	internal static std.String* CopyConstructStrings(std.String* first, std.String* last, std.String* dest, std.StringVectorAllocator* al, std.String* unused, std._Nonscalar_ptr_iterator_tag tag)
	{
		for (; first != last; first++)
		{
			ConstructStringCopy((std.StringAllocator*)al, dest++, first);
		}
		return dest;
	}

	internal static Json.PathArgument* CopyConstructPathArguments(Json.PathArgument* first, Json.PathArgument* last, Json.PathArgument* dest, std.PathArgumentVectorAllocator* al, Json.PathArgument* unused, std._Nonscalar_ptr_iterator_tag tag)
	{
		for (; first != last; first++, dest++)
		{
			ConstructStringCopy(null, (std.String*)dest, (std.String*)first);
			// The index and the kind follow the key string.
			*(long*)((byte*)dest + 24) = *(long*)((byte*)first + 24);
		}
		return dest;
	}
}

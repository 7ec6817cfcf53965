// Stand-in for the C++ standard library's deques (Value* node stack, ErrorInfo list), vectors of
// strings and PathArguments, and the iterator-tracking container bases.

internal unsafe partial class Module1
{
	internal static std.oe* blc(std.oe* self)
	{
		std._Container_proxy* proxy = bnq(null, 1u);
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
	internal static Json.Value** NodeStackSlot(std.oe* deque, uint off)
	{
		Json.Value*** map = *(Json.Value****)((byte*)deque + 4);
		return map[bmi((std.oq*)deque, off)] + (off & 3u);
	}

	internal static void bld(std.oe* self, Json.Value** val)
	{
		uint mapsize = (uint)(*(int*)((byte*)self + 8));
		uint next = (uint)(*(int*)((byte*)self + 12) + *(int*)((byte*)self + 16));
		// Only push back exists and blg resets the offset when empty, so the elements never wrap
		// round the map: a grown map keeps each block pointer in its old slot.
		if (mapsize <= next >> 2)
		{
			uint newsize = mapsize != 0u ? mapsize * 2u : 8u;
			Json.Value*** old = *(Json.Value****)((byte*)self + 4);
			Json.Value*** map = bng(null, newsize);
			Json.Value** none = null;
			bra(bqi(old, old + mapsize, map, null), newsize - mapsize, &none);
			bmh(null, old, mapsize);
			*(int*)((byte*)self + 4) = (int)map;
			*(int*)((byte*)self + 8) = (int)newsize;
		}
		// A block left behind by a pop back is used again.
		Json.Value*** block = *(Json.Value****)((byte*)self + 4) + bmi((std.oq*)self, next);
		if (*block == null)
		{
			*block = bnd(null, 4u);
		}
		bqs(null, *block + (next & 3u), val);
		*(int*)((byte*)self + 16) += 1;
	}

	internal static Json.Value** blf(std.oe* self)
	{
		return NodeStackSlot(self, (uint)(*(int*)((byte*)self + 12) + *(int*)((byte*)self + 16) - 1));
	}

	internal static Json.Value** bno(std.os* self)
	{
		// The iterator holds the proxy, whose first word is the deque.
		return NodeStackSlot(*(std.oe**)(*(int*)self), (uint)(*(int*)((byte*)self + 8)));
	}

	// The ErrorInfo at offset off: one element per block.
	internal static Json.Reader.ErrorInfo* ErrorListElement(std.of* deque, uint off)
	{
		return (*(Json.Reader.ErrorInfo***)((byte*)deque + 4))[blr((std.oo*)deque, off)];
	}

	internal static void bol(std.of* self)
	{
		uint mapsize = (uint)(*(int*)((byte*)self + 8));
		uint next = (uint)(*(int*)((byte*)self + 12) + *(int*)((byte*)self + 16));
		// The first element's offset stays 0 (no push front or pop front), so block pointers keep
		// their slots when the map grows.
		if (mapsize <= next)
		{
			uint newsize = mapsize != 0u ? mapsize * 2u : 8u;
			Json.Reader.ErrorInfo** old = *(Json.Reader.ErrorInfo***)((byte*)self + 4);
			Json.Reader.ErrorInfo** map = bmr(null, newsize);
			Json.Reader.ErrorInfo* none = null;
			bqx(bqb(old, old + mapsize, map, null), newsize - mapsize, &none);
			bms(null, old, mapsize);
			*(int*)((byte*)self + 4) = (int)map;
			*(int*)((byte*)self + 8) = (int)newsize;
		}
		Json.Reader.ErrorInfo** block = *(Json.Reader.ErrorInfo***)((byte*)self + 4) + blr((std.oo*)self, next);
		if (*block == null)
		{
			*block = blq(null, 1u);
		}
		bjm(*block);
		*(int*)((byte*)self + 16) += 1;
	}

	internal static void blj(std.of* self)
	{
		bjn(ErrorListElement(self, (uint)(*(int*)((byte*)self + 12) + *(int*)((byte*)self + 16) - 1)));
		*(int*)((byte*)self + 16) -= 1;
		if (*(int*)((byte*)self + 16) == 0)
		{
			*(int*)((byte*)self + 12) = 0;
		}
	}

	// The proxy at [0] stays: the list is still in use after a clear.
	internal static void bll(std.of* self)
	{
		while (*(int*)((byte*)self + 16) != 0)
		{
			blj(self);
		}
		uint mapsize = (uint)(*(int*)((byte*)self + 8));
		Json.Reader.ErrorInfo** map = *(Json.Reader.ErrorInfo***)((byte*)self + 4);
		for (uint i = 0u; i < mapsize; i++)
		{
			bmq(null, map[i], 1u);
		}
		bms(null, map, mapsize);
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		*(int*)((byte*)self + 12) = 0;
		*(int*)((byte*)self + 16) = 0;
	}

	// Iterator tracking: bmv stores only the proxy and never chains an iterator to it, so there are
	// no tracked iterators to orphan or swap.
	internal static void cym(std._Container_base12* self)
	{
	}

	internal static void cyn(std._Container_base12* self)
	{
	}

	internal static void cyu(std._Container_base0* self)
	{
	}

	internal static void cyv(std._Container_base0* self, std._Container_base0* right)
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

	internal static void bwz(std.pw* self, uint count)
	{
		uint capacity = GrowVectorCapacity(self, count, 4u);
		Json.PathArgument** first = *(Json.PathArgument***)self;
		Json.PathArgument** data = (Json.PathArgument**)@new(capacity * 4u);
		*(int*)((byte*)self + 4) = (int)MovePathArgumentPointers(first, *(Json.PathArgument***)((byte*)self + 4), data, null);
		delete(first);
		*(int*)self = (int)data;
		*(int*)((byte*)self + 8) = (int)(data + capacity);
	}

	internal static void byv(std.pv* self, uint count)
	{
		uint capacity = GrowVectorCapacity(self, count, 24u);
		std.bm* first = *(std.bm**)self;
		std.bm* last = *(std.bm**)((byte*)self + 4);
		std.bm* data = (std.bm*)@new(capacity * 24u);
		std.bm* target = data;
		for (std.bm* source = first; source != last; source++)
		{
			ConstructStringInPlace(null, target++, source);
		}
		cam(self, (int)first, (int)last);
		delete(first);
		*(int*)self = (int)data;
		*(int*)((byte*)self + 4) = (int)target;
		*(int*)((byte*)self + 8) = (int)(data + capacity);
	}

	internal static void byw(std.pv* self)
	{
		cam(self, *(int*)self, *(int*)((byte*)self + 4));
		delete(*(void**)self);
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
	}

	internal static void cam(std.pv* self, int first, int last)
	{
		for (std.bm* text = (std.bm*)first; text != (std.bm*)last; text++)
		{
			DestroyString(null, text);
		}
	}

	internal static void dbx(std.pv* self, std.bm* val)
	{
		std.bm copy;
		ConstructStringCopy(null, &copy, val);
		bwo(self, &copy);
		DestroyString(null, &copy);
	}

	internal static void bzu(std.py* self, Json.PathArgument* first, Json.PathArgument* last)
	{
		for (; first != last; first++)
		{
			DestroyPathArgument(null, first);
		}
	}

	internal static std.bm* cgp(std.bm* first, std.bm* last, std.bm* dest, std.qw* al, std.bm* unused, std._Nonscalar_ptr_iterator_tag tag)
	{
		for (; first != last; first++)
		{
			ConstructStringCopy((std.qu*)al, dest++, first);
		}
		return dest;
	}

	internal static Json.PathArgument* cgu(Json.PathArgument* first, Json.PathArgument* last, Json.PathArgument* dest, std.qk* al, Json.PathArgument* unused, std._Nonscalar_ptr_iterator_tag tag)
	{
		for (; first != last; first++, dest++)
		{
			ConstructStringCopy(null, (std.bm*)dest, (std.bm*)first);
			// The index and the kind follow the key string.
			*(long*)((byte*)dest + 24) = *(long*)((byte*)first + 24);
		}
		return dest;
	}
}

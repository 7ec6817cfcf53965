using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Releases the string member at offset 12 of an ErrorInfo constructed in place. A null slot is
	/// skipped, so a failed allocation leaves nothing to undo.
	/// </summary>
	internal unsafe static void bqr(std.oh* allocator, Json.Reader.ErrorInfo* _Ptr)
	{
		try
		{
			if (_Ptr == null)
			{
				return;
			}
			std.bm* text = (std.bm*)((byte*)_Ptr + 12);
			*(int*)((byte*)text + 16) = 0;
			*(int*)((byte*)text + 20) = 0;
			bam(text, false, 0u);
		}
		catch
		{
			delete((void*)_Ptr, (void*)_Ptr);
			throw;
		}
	}

	internal unsafe static void bqr(std.oh* allocator, Json.Reader.ErrorInfo* _Ptr, Json.Reader.ErrorInfo* _Val)
	{
		try
		{
			if (_Ptr == null)
			{
				return;
			}
			bjm(_Ptr, _Val);
		}
		catch
		{
			delete((void*)_Ptr, (void*)_Ptr);
			throw;
		}
	}

	internal unsafe static void bqs(std.ot* allocator, Json.Value** _Ptr, Json.Value** _Val)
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

	internal unsafe static void bqt(std.ot* allocator, Json.Value** _Ptr)
	{
	}

	internal unsafe static void bqu(std.ot* allocator, Json.Value*** _Ptr)
	{
	}

	internal unsafe static void bqv(std.oh* allocator, Json.Reader.ErrorInfo* _Ptr)
	{
		bam((std.bm*)((byte*)_Ptr + 12), true, 0u);
	}

	internal unsafe static Json.Reader.ErrorInfo** bqw(Json.Reader.ErrorInfo** _First, Json.Reader.ErrorInfo** _Last, Json.Reader.ErrorInfo** _Dest, std.oz* allocator, std._Scalar_ptr_iterator_tag tag)
	{
		// The byte count is the pointer span rounded down to whole 4-byte elements. For example,
		// three pointers give 12 bytes. memmove allows the source and destination to overlap, and
		// the return value points just past the last element written.
		uint num = (uint)((((int)_Last - (int)_First) >> 2) * 4);
		return (Json.Reader.ErrorInfo**)((byte*)memmove((void*)_Dest, (void*)_First, num) + (int)num);
	}

	internal unsafe static Json.Reader.ErrorInfo** bqx(Json.Reader.ErrorInfo** _Dest, uint _Count, Json.Reader.ErrorInfo** _Val)
	{
		// A count of zero writes nothing and returns _Dest unchanged.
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

	internal unsafe static void bqy(std.oh* allocator, Json.Reader.ErrorInfo** _Ptr)
	{
	}

	internal unsafe static Json.Value*** bqz(Json.Value*** _First, Json.Value*** _Last, Json.Value*** _Dest, std.oy* allocator, std._Scalar_ptr_iterator_tag tag)
	{
		// Same as the ErrorInfo range copy. The count is 4 bytes per element and the ranges may
		// overlap.
		uint num = (uint)((((int)_Last - (int)_First) >> 2) * 4);
		return (Json.Value***)((byte*)memmove((void*)_Dest, (void*)_First, num) + (int)num);
	}

	internal unsafe static Json.Value*** bra(Json.Value*** _Dest, uint _Count, Json.Value*** _Val)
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

	internal unsafe static void brb(std.pe* allocator, std._Container_proxy* _Ptr)
	{
	}

	internal unsafe static void* brd(Json.Reader.ErrorInfo* self, uint flags)
	{
		// The string member is always destroyed, but the storage is freed only when bit 0 of flags
		// is set. The returned pointer must not be dereferenced once it has been freed.
		bam((std.bm*)((byte*)self + 12), true, 0u);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self);
		}
		return (void*)self;
	}

	internal unsafe static void bre(std._Iterator_base0* self, void* parent)
	{
	}

	internal unsafe static std._Container_base0* brf(std._Iterator_base0* self)
	{
		return null;
	}

	internal unsafe static Json.StaticString* brg(Json.StaticString* self, sbyte* czstring)
	{
		*(int*)self = (int)czstring;
		return self;
	}

	internal unsafe static sbyte* brh(Json.StaticString* self)
	{
		return (sbyte*)(*(int*)self);
	}

	internal unsafe static sbyte* bri(Json.StaticString* self)
	{
		return (sbyte*)(*(int*)self);
	}

	internal unsafe static void brj(Json.PathArgument* self)
	{
		bam((std.bm*)self, true, 0u);
	}

	internal unsafe static void bru(Json.DefaultValueAllocator* self, sbyte* value)
	{
		// Null is accepted and frees nothing.
		if (value != null)
		{
			free((void*)value);
		}
	}

	internal unsafe static Json.ValueIteratorBase* bsc(Json.ValueIteratorBase* self)
	{
		*(int*)self = 0;
		*(sbyte*)((byte*)self + 4) = 1;
		return self;
	}

	internal unsafe static Json.Value* bsd(Json.ValueIteratorBase* self)
	{
		// The value sits 24 bytes into the node the iterator points to.
		return (Json.Value*)(*(int*)self + 24);
	}

	internal unsafe static void bse(Json.ValueIteratorBase* self)
	{
		byn((std.pr*)self);
	}

	internal unsafe static void bsf(Json.ValueIteratorBase* self)
	{
		byo((std.pr*)self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bsh(Json.ValueIteratorBase* self, Json.ValueIteratorBase* other)
	{
		// When self carries the flag at offset 4, the two are equal only if other carries it too.
		// Otherwise the node words at offset 0 are compared.
		if (*((byte*)self + 4) != 0)
		{
			return *((byte*)other + 4) != 0;
		}
		return *(int*)self == *(int*)other;
	}

	internal unsafe static Json.ValueConstIterator* bsm(Json.ValueConstIterator* self)
	{
		*(int*)self = 0;
		*(sbyte*)((byte*)self + 4) = 1;
		return self;
	}

	internal unsafe static Json.ValueIterator* bso(Json.ValueIterator* self)
	{
		*(int*)self = 0;
		*(sbyte*)((byte*)self + 4) = 1;
		return self;
	}

	internal unsafe static Json.Value.CommentInfo* bsq(Json.Value.CommentInfo* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal unsafe static Json.Value.CZString* bst(Json.Value.CZString* self, int index)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = index;
		return self;
	}

	internal unsafe static void bsv(Json.Value.CZString* self, Json.Value.CZString* other)
	{
		int text = *(int*)self;
		*(int*)self = *(int*)other;
		*(int*)other = text;
		int index = *(int*)((byte*)self + 4);
		*(int*)((byte*)self + 4) = *(int*)((byte*)other + 4);
		*(int*)((byte*)other + 4) = index;
	}

	internal unsafe static int bsz(Json.Value.CZString* self)
	{
		return *(int*)((byte*)self + 4);
	}

	internal unsafe static sbyte* bta(Json.Value.CZString* self)
	{
		return (sbyte*)(*(int*)self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool btb(Json.Value.CZString* self)
	{
		return *(int*)((byte*)self + 4) == 0;
	}

	internal unsafe static Json.Value* btc(Json.Value* self, Json.ValueType type)
	{
		*(int*)((byte*)self + 8) = *(int*)((byte*)self + 8) & -512 | (int)type & 255;
		*(int*)((byte*)self + 12) = 0;

		switch ((int)type - 1)
		{
			case 0:
			case 1:
				*(int*)self = 0;
				break;
			case 2:
				*(double*)self = 0.0;
				break;
			case 3:
				*(int*)self = 0;
				break;
			case 4:
				*(sbyte*)self = 0;
				break;
			case 5:
			case 6:
				{
					// Kinds 6 and 7 own an 8-byte map on the heap. If setting up its head throws,
					// the block is deleted before the exception passes on. A null allocation
					// leaves a null map pointer in the value.
					std.pt* map = (std.pt*)@new(8u);
					try
					{
						if (map != null)
						{
							*(int*)map = 0;
							*(int*)((byte*)map + 4) = 0;
							*(int*)map = (int)cbq((std.qr*)map);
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

	internal unsafe static Json.Value* btc(Json.Value* self, int value)
	{
		*(int*)((byte*)self + 8) = *(int*)((byte*)self + 8) & -255 | 1;
		*(int*)((byte*)self + 12) = 0;
		*(int*)self = value;
		return self;
	}

	internal unsafe static Json.Value* btc(Json.Value* self, uint value)
	{
		*(int*)((byte*)self + 8) = *(int*)((byte*)self + 8) & -254 | 2;
		*(int*)((byte*)self + 12) = 0;
		*(int*)self = (int)value;
		return self;
	}

	internal unsafe static Json.Value* btc(Json.Value* self, double value)
	{
		*(int*)((byte*)self + 8) = *(int*)((byte*)self + 8) & -253 | 3;
		*(int*)((byte*)self + 12) = 0;
		*(double*)self = value;
		return self;
	}

	internal unsafe static Json.Value* btc(Json.Value* self, Json.StaticString* value)
	{
		*(int*)((byte*)self + 8) = *(int*)((byte*)self + 8) & -508 | 4;
		*(int*)((byte*)self + 12) = 0;
		*(int*)self = *(int*)value;
		return self;
	}

	internal unsafe static Json.Value* btc(Json.Value* self, [MarshalAs(UnmanagedType.U1)] bool value)
	{
		*(int*)((byte*)self + 8) = *(int*)((byte*)self + 8) & -251 | 5;
		*(int*)((byte*)self + 12) = 0;
		*(bool*)self = value;
		return self;
	}

	internal unsafe static Json.ValueType btj(Json.Value* self)
	{
		// The kind lives in the signed low byte of the word at offset 8. All the kind checks below
		// read it the same way.
		return (Json.ValueType)(sbyte)(*(int*)((byte*)self + 8));
	}

	internal unsafe static int btk(Json.Value* self, Json.Value* other)
	{
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool btm(Json.Value* self, Json.Value* other)
	{
		return !btl(other, self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool btn(Json.Value* self, Json.Value* other)
	{
		return !btl(self, other);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bto(Json.Value* self, Json.Value* other)
	{
		// The operands are swapped, so bto(a, b) is btl(b, a).
		return btl(other, self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool btq(Json.Value* self, Json.Value* other)
	{
		return !btp(self, other);
	}

	internal unsafe static sbyte* btr(Json.Value* self)
	{
		return (sbyte*)(*(int*)self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool btz(Json.Value* self)
	{
		sbyte type = (sbyte)(*(int*)((byte*)self + 8));
		// Only kinds 0, 6 and 7 are measured by size. Every other kind reports false whatever it
		// holds.
		if (type != 0 && type != 6 && type != 7)
		{
			return false;
		}
		return bty(self) == 0u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bua(Json.Value* self)
	{
		return (sbyte)(*(int*)((byte*)self + 8)) == 0;
	}

	internal unsafe static void bub(Json.Value* self)
	{
		// Subtracting 6 as unsigned sends kinds 0 to 5 above 1. For example, kind 5 gives
		// 0xFFFFFFFF, so only kinds 6 and 7 reach the map.
		if ((uint)((sbyte)(*(int*)((byte*)self + 8)) - 6) <= 1u)
		{
			bwa((std.pt*)(*(int*)self));
		}
	}

	internal unsafe static Json.Value* bud(Json.Value* self, sbyte* key)
	{
		return buf(self, key, false);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool buh(Json.Value* self, uint index)
	{
		// Valid indices run from 0 up to but not including the size reported by bty.
		return index < bty(self);
	}

	internal unsafe static Json.Value* bud(Json.Value* self, std.bm* key)
	{
		sbyte* text;
		// A capacity of 16 or more at offset 20 means the characters sit on the heap behind the
		// pointer at offset 0. Below that they are stored inline at offset 0. For example,
		// capacity 15 reads the inline buffer.
		if (16u <= (uint)(*(int*)((byte*)key + 20)))
		{
			text = (sbyte*)(*(int*)key);
		}
		else
		{
			text = (sbyte*)key;
		}
		return buf(self, text, false);
	}

	internal unsafe static Json.Value* dbv(Json.Value* self, std.bm* key)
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
		return dbu(self, text);
	}

	internal unsafe static Json.Value* bud(Json.Value* self, Json.StaticString* key)
	{
		sbyte* text = (sbyte*)(*(int*)key);
		// This overload passes true to buf, while the char-pointer and string overloads pass
		// false.
		return buf(self, text, true);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bum(Json.Value* self)
	{
		return (sbyte)(*(int*)((byte*)self + 8)) == 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bun(Json.Value* self)
	{
		return (sbyte)(*(int*)((byte*)self + 8)) == 5;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool buo(Json.Value* self)
	{
		return (sbyte)(*(int*)((byte*)self + 8)) == 1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bup(Json.Value* self)
	{
		return (sbyte)(*(int*)((byte*)self + 8)) == 2;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool buq(Json.Value* self)
	{
		sbyte type = (sbyte)(*(int*)((byte*)self + 8));
		// Kind 5 counts as integral here, alongside kinds 1 and 2.
		return type == 1 || type == 2 || type == 5;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bur(Json.Value* self)
	{
		return (sbyte)(*(int*)((byte*)self + 8)) == 3;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bus(Json.Value* self)
	{
		return buq(self) || (sbyte)(*(int*)((byte*)self + 8)) == 3;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool but(Json.Value* self)
	{
		return (sbyte)(*(int*)((byte*)self + 8)) == 4;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool buu(Json.Value* self)
	{
		sbyte type = (sbyte)(*(int*)((byte*)self + 8));
		// Kind 0 passes both this check and the one for kind 7.
		return type == 0 || type == 6;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool buv(Json.Value* self)
	{
		sbyte type = (sbyte)(*(int*)((byte*)self + 8));
		return type == 0 || type == 7;
	}

	internal unsafe static void buw(Json.Value* self, std.bm* comment, Json.CommentPlacement placement)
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
		buw(self, text, placement);
	}

	internal unsafe static void bvg(Json.Path* self, std.bm* path, int location)
	{
	}

	internal unsafe static std.pw* bvj(std.pw* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	internal unsafe static void bvk(std.pw* self, Json.PathArgument** _Val)
	{
		uint last = (uint)(*(int*)((byte*)self + 4));
		// _Val may point into this vector's own storage, and growing it could move that storage.
		// In that case the element index is taken first and the source is rebuilt from the new
		// base after bwz.
		bool inside = !((uint)_Val >= last) && !((uint)(*(int*)self) > (uint)_Val);
		if (inside)
		{
			// Elements are 4 bytes wide, so the byte offset shifted right by 2 gives the index.
			int index = ((int)_Val - *(int*)self) >> 2;
			if ((int)last == *(int*)((byte*)self + 8))
			{
				bwz(self, 1u);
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
				bwz(self, 1u);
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

	internal unsafe static void bvl(std.pw* self)
	{
		bxa(self);
	}

	internal unsafe static std.px* bvm(std.pw* self, std.px* result)
	{
		*(int*)result = *(int*)self;
		return result;
	}

	internal unsafe static std.px* bvn(std.pw* self, std.px* result)
	{
		*(int*)result = *(int*)((byte*)self + 4);
		return result;
	}

	internal unsafe static std.py* bvo(std.py* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	internal unsafe static void bvq(std.py* self)
	{
		bxh(self);
	}

	internal unsafe static std.pz* bvr(std.py* self, std.pz* result)
	{
		*(int*)result = *(int*)self;
		return result;
	}

	internal unsafe static std.pz* bvs(std.py* self, std.pz* result)
	{
		*(int*)result = *(int*)((byte*)self + 4);
		return result;
	}

	internal unsafe static std.pt* bvt(std.pt* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)self = (int)cbq((std.qr*)self);
		return self;
	}

	internal unsafe static std.po* bvw(std.qa* self, std.po* result)
	{
		*(int*)result = *(int*)self;
		return result;
	}

	internal unsafe static uint bvx(std.qa* self)
	{
		return (uint)(*(int*)((byte*)self + 4));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bvy(std.qa* self)
	{
		return *(int*)((byte*)self + 4) == 0;
	}

	internal unsafe static std.po* bwc(std.qa* self, std.po* result, Json.Value.CZString* _Keyval)
	{
		std.qq* node = bxp(self, _Keyval);
		*(int*)result = (int)(node == *(std.qq**)self || bsx(_Keyval, bxw(self, node)) ? *(std.qq**)self : node);
		return result;
	}

	internal unsafe static std.po* bwd(std.po* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal unsafe static std.pu* bwe(std.po* self)
	{
		return (std.pu*)(*(int*)self + 16);
	}

	internal unsafe static std.pu* bwf(std.po* self)
	{
		return (std.pu*)(*(int*)self + 16);
	}

	internal unsafe static std.po* bwg(std.po* self)
	{
		byn((std.pr*)self);
		return self;
	}

	internal unsafe static std.po* bwh(std.po* self)
	{
		byo((std.pr*)self);
		return self;
	}

	internal unsafe static std.pu* bwi(std.pn* self)
	{
		return (std.pu*)(*(int*)self + 16);
	}

	internal unsafe static std.pn* bwj(std.pn* self)
	{
		byn((std.pr*)self);
		return self;
	}

	internal unsafe static std.pn* bwk(std.pn* self)
	{
		byo((std.pr*)self);
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bwl(std.pn* self, std.pn* _Right)
	{
		return *(int*)self == *(int*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bwm(std.pn* self, std.pn* _Right)
	{
		return *(int*)self != *(int*)_Right;
	}

	internal unsafe static std.pv* bwn(std.pv* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	internal unsafe static std.pv* bwn(std.pv* self, std.pv* _Right)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		cyv((std._Container_base0*)self, (std._Container_base0*)_Right);
		*(int*)self = *(int*)_Right;
		*(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
		*(int*)((byte*)self + 8) = *(int*)((byte*)_Right + 8);
		*(int*)_Right = 0;
		*(int*)((byte*)_Right + 4) = 0;
		*(int*)((byte*)_Right + 8) = 0;
		return self;
	}

	internal unsafe static void bwo(std.pv* self, std.bm* _Val)
	{
		uint last = (uint)(*(int*)((byte*)self + 4));
		bool inside = !((uint)_Val >= last) && !((uint)(*(int*)self) > (uint)_Val);
		if (inside)
		{
			// Same guard as the pointer vector, with 24-byte string elements. For example, a byte
			// offset of 48 gives index 2.
			int index = ((int)_Val - *(int*)self) / 24;
			if ((int)last == *(int*)((byte*)self + 8))
			{
				byv(self, 1u);
			}
			std.bm* source = (std.bm*)(index * 24 + *(int*)self);
			std.bm* target = (std.bm*)(*(int*)((byte*)self + 4));
			try
			{
				if (target != null)
				{
					*(int*)((byte*)target + 16) = 0;
					*(int*)((byte*)target + 20) = 0;
					bam(target, false, 0u);
					bkz(target, source);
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
				byv(self, 1u);
			}
			std.bm* target = (std.bm*)(*(int*)((byte*)self + 4));
			try
			{
				if (target != null)
				{
					*(int*)((byte*)target + 16) = 0;
					*(int*)((byte*)target + 20) = 0;
					bam(target, false, 0u);
					bkz(target, _Val);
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

	internal unsafe static void bwp(std.pv* self)
	{
		byw(self);
	}

	internal unsafe static Json.PathArgument** bwr(std.px* self)
	{
		return (Json.PathArgument**)(*(int*)self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bws(std.px* self, std.px* _Right)
	{
		return *(int*)self == *(int*)_Right;
	}

	internal unsafe static Json.PathArgument* bwt(std.pz* self)
	{
		return (Json.PathArgument*)(*(int*)self);
	}

	internal unsafe static std.pz* bwu(std.pz* self)
	{
		*(int*)self = *(int*)self + 32;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bwv(std.pz* self, std.pz* _Right)
	{
		return *(int*)self != *(int*)_Right;
	}

	internal unsafe static void bww(std.qb* self)
	{
		delete((void*)(*(int*)self));
	}

	internal unsafe static void bwx(std.qc* self)
	{
		delete((void*)(*(int*)self));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bwy(std.pw* self, Json.PathArgument** _Ptr)
	{
		// The range is half-open: a pointer equal to the end pointer counts as outside.
		return !((uint)_Ptr >= (uint)(*(int*)((byte*)self + 4))) && !((uint)(*(int*)self) > (uint)_Ptr);
	}

	internal unsafe static void bxa(std.pw* self)
	{
		// Storage is released only when the first pointer is set. All three pointers are reset, so
		// a second call does nothing.
		if (*(int*)self != 0)
		{
			cyu((std._Container_base0*)self);
			delete((void*)(*(int*)self));
			*(int*)self = 0;
			*(int*)((byte*)self + 4) = 0;
			*(int*)((byte*)self + 8) = 0;
		}
	}

	internal unsafe static void bxb(std.pw* self, Json.PathArgument** first, Json.PathArgument** last)
	{
	}

	internal unsafe static std.qd* bxc(std.qd* self)
	{
		return self;
	}

	internal unsafe static std.qe* bxd(std.qe* self, std.qd* allocator)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	internal unsafe static std.qf* bxe(std.qe* self, std.qf* result)
	{
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bxf(std.py* self, Json.PathArgument* _Ptr)
	{
		return !((uint)_Ptr >= (uint)(*(int*)((byte*)self + 4))) && !((uint)(*(int*)self) > (uint)_Ptr);
	}

	internal unsafe static void bxh(std.py* self)
	{
		if (*(int*)self != 0)
		{
			cyu((std._Container_base0*)self);
			// The elements are destroyed through bzu before their storage is deleted.
			bzu(self, (Json.PathArgument*)(*(int*)self), (Json.PathArgument*)(*(int*)((byte*)self + 4)));
			delete((void*)(*(int*)self));
			*(int*)self = 0;
			*(int*)((byte*)self + 4) = 0;
			*(int*)((byte*)self + 8) = 0;
		}
	}

	internal unsafe static void bxi(std.py* self, Json.PathArgument* first, Json.PathArgument* last)
	{
	}

	internal unsafe static std.qi* bxj(std.qi* self)
	{
		return self;
	}

	internal unsafe static std.qj* bxk(std.qj* self, std.qi* allocator)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	internal unsafe static std.qk* bxl(std.qj* self, std.qk* result)
	{
		return result;
	}

	internal unsafe static std.qa* bxm(std.qa* self, std.qn* _Parg, std.qo* _Al)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)self = (int)cbq((std.qr*)self);
		return self;
	}

	internal unsafe static std.qp* bxn(std.qa* self, std.qp* result, Json.Value.CZString* _Keyval)
	{
		cac(self, result, _Keyval);
		return result;
	}

	internal unsafe static std.qq** bxq(std.qa* self)
	{
		return (std.qq**)(*(int*)self);
	}

	internal unsafe static std.qq** bxs(std.qa* self)
	{
		return (std.qq**)(*(int*)self + 8);
	}

	internal unsafe static std.qq** bxt(std.qa* self)
	{
		return (std.qq**)(*(int*)self + 4);
	}

	internal unsafe static Json.Value.CZString* bxw(std.qa* self, std.qq* _Pnode)
	{
		// In a tree node the key starts at offset 16. The bytes at 12 and 13 and the link words at
		// 0 and 4 come before it.
		return (Json.Value.CZString*)((byte*)_Pnode + 16);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bxx(std.qn* self, Json.Value.CZString* _Left, Json.Value.CZString* _Right)
	{
		return bsx(_Left, _Right);
	}

	internal unsafe static std.qn* bxy(std.qb* self, std.qn* result)
	{
		return result;
	}

	internal unsafe static std.qo* bxz(std.qo* self)
	{
		return self;
	}

	internal unsafe static void bya(std.qr* self)
	{
		delete((void*)(*(int*)self));
	}

	internal unsafe static std.qs* byb(std.qr* self, std.qs* result)
	{
		return result;
	}

	internal unsafe static std.qs* byc(std.qs* self, std.qs* result)
	{
		return result;
	}

	internal unsafe static void byd(std.qs* self, std.qq* _Ptr, uint _Count)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static sbyte* bye(std.qq* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 12);
	}

	internal unsafe static sbyte* byf(std.qq* _Pnode)
	{
		return (sbyte*)((byte*)_Pnode + 13);
	}

	internal unsafe static std.qq** byg(std.qq* _Pnode)
	{
		return (std.qq**)_Pnode;
	}

	internal unsafe static std.qq** byh(std.qq* _Pnode)
	{
		return (std.qq**)((byte*)_Pnode + 4);
	}
}

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	internal unsafe static std._Iterator_base12* axu(std._Iterator_base12* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}

	internal unsafe static void bie(std._Iterator_base12* self)
	{
	}

	internal unsafe static void big(std.bt.sentry* self)
	{
		Module1.bkh((std.bt._Sentry_base*)self);
	}

	internal unsafe static std._Ignore* bih(std._Ignore* self)
	{
		return self;
	}

	[SpecialName]
	internal unsafe static std.ob* bii(std.ob* self, std.ob* other)
	{
		return self;
	}

	/// <summary>
	/// bij and bik set the same two flags (1, 0). bil sets them the other way round (0, 1).
	/// </summary>
	internal unsafe static Json.Features* bij(Json.Features* self)
	{
		*(sbyte*)self = 1;
		*(sbyte*)((byte*)self + 1) = 0;
		return self;
	}

	internal unsafe static Json.Features* bik(Json.Features* self)
	{
		*(sbyte*)self = 1;
		*(sbyte*)((byte*)self + 1) = 0;
		return self;
	}

	internal unsafe static Json.Features* bil(Json.Features* self)
	{
		*(sbyte*)self = 0;
		*(sbyte*)((byte*)self + 1) = 1;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool bim(sbyte c, sbyte c1, sbyte c2, sbyte c3, sbyte c4)
	{
		return c == c1 || c == c2 || c == c3 || c == c4;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool bim(sbyte c, sbyte c1, sbyte c2, sbyte c3, sbyte c4, sbyte c5)
	{
		return c == c1 || c == c2 || c == c3 || c == c4 || c == c5;
	}

	/// <summary>
	/// True if the range holds a CR or LF. An empty range (begin &gt;= end) gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bin(sbyte* begin, sbyte* end)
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
	internal unsafe static bool bir(Json.Reader* self, std.bm* document, Json.Value* root, [MarshalAs(UnmanagedType.U1)] bool collectComments)
	{
		byte* ptr = (byte*)self + 40;
		Module1.bjx((std.bm*)ptr, document);
		std.bm* ptr2 = (std.bm*)ptr;
		// This is the standard library string layout. When capacity is below 16 the characters are
		// stored inline in the object; otherwise the first word points to heap storage.
		sbyte* ptr3 = ((uint)(*(int*)((byte*)ptr2 + 20)) < 16u) ? ((sbyte*)ptr2) : (*(sbyte**)ptr2);
		uint num = (uint)(*(int*)((byte*)self + 56));
		// The end pointer is begin plus the length stored at offset 56, which is the copy's size
		// field (40 + 16).
		return Module1.bir(self, ptr3, (int)num + ptr3, root, collectComments);
	}

	/// <summary>
	/// When the byte at offset 108 is set, comment tokens are read and dropped, so the token handed
	/// back is never a comment. When it is clear, comments reach the caller as ordinary tokens.
	/// </summary>
	internal unsafe static void bit(Json.Reader* self, Json.Reader.Token* token)
	{
		if (*((sbyte*)self + 108) != 0)
		{
			do
			{
				Module1.biv(self, token);
			}
			while (*(Json.Reader.TokenType*)token == Json.Reader.TokenType.tokenComment);
		}
		else
		{
			Module1.biv(self, token);
		}
	}

	internal unsafe static Json.Reader.ErrorInfo* bjm(Json.Reader.ErrorInfo* self)
	{
		// Size and capacity are zeroed before bam is called on the string at offset 12.
		std.bm* ptr = (std.bm*)((byte*)self + 12);
		*(int*)((byte*)ptr + 16) = 0;
		*(int*)((byte*)ptr + 20) = 0;
		Module1.bam(ptr, false, 0u);
		return self;
	}

	internal unsafe static void bjn(Json.Reader.ErrorInfo* self)
	{
		Module1.bam((std.bm*)((byte*)self + 12), true, 0u);
	}

	/// <summary>
	/// Records the error first, then returns bjo's result of skipping ahead to skipUntilToken. The
	/// error is kept even if that skip fails.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bjp(Json.Reader* self, std.bm* message, Json.Reader.Token* token, Json.Reader.TokenType skipUntilToken)
	{
		Module1.bjl(self, message, token, null);
		return Module1.bjo(self, skipUntilToken);
	}

	internal unsafe static Json.Value* bjq(Json.Reader* self)
	{
		return *Module1.blf((std.oe*)self);
	}

	/// <summary>
	/// Turns a pointer into the text into a 1-based line and column. CR, LF and CRLF each count as
	/// one line break. For "a\nbc" with location at 'c' (offset 3), the break moves the line start
	/// to offset 2, so line = 2 and column = 3 - 2 + 1 = 2.
	/// </summary>
	internal unsafe static void bjs(Json.Reader* self, sbyte* location, int* line, int* column)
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

	internal unsafe static void bju(std.od* self)
	{
	}

	/// <summary>
	/// Size and capacity are zeroed before bam runs, so it starts from an empty string.
	/// </summary>
	internal unsafe static std.bm* baf(std.bm* self)
	{
		*(int*)((byte*)self + 16) = 0;
		*(int*)((byte*)self + 20) = 0;
		Module1.bam(self, false, 0u);
		return self;
	}

	/// <summary>
	/// Builds an empty string, then takes over _Right's contents through bkz.
	/// </summary>
	internal unsafe static std.bm* dbn(std.bm* self, std.bm* _Right)
	{
		*(int*)((byte*)self + 16) = 0;
		*(int*)((byte*)self + 20) = 0;
		Module1.bam(self, false, 0u);
		Module1.bkz(self, _Right);
		return self;
	}

	internal unsafe static std.bm* bjx(std.bm* self, std.bm* _Right)
	{
		// The self check keeps assigning a string to itself from copying over its own buffer.
		// uint.MaxValue as the count means "to the end of _Right".
		if (self != _Right)
		{
			Module1.baj(self, _Right, 0u, uint.MaxValue);
		}
		return self;
	}

	/// <summary>
	/// Counts characters up to the terminator ("abc" gives 3). An empty string gives 0 without
	/// reading past its first byte.
	/// </summary>
	internal unsafe static std.bm* bjx(std.bm* self, sbyte* _Ptr)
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
		return Module1.baj(self, _Ptr, num);
	}

	internal unsafe static std.bm* bjy(std.bm* self, std.bm* _Right)
	{
		return Module1.bfk(self, _Right, 0u, uint.MaxValue);
	}

	internal unsafe static std.bm* bjy(std.bm* self, sbyte* _Ptr)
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
		return Module1.bfk(self, _Ptr, num);
	}

	internal unsafe static std.bm* bjy(std.bm* self, sbyte _Ch)
	{
		return Module1.bfk(self, 1u, _Ch);
	}

	internal unsafe static std.bm* bfk(std.bm* self, std.bm* _Right)
	{
		return Module1.bfk(self, _Right, 0u, uint.MaxValue);
	}

	internal unsafe static uint bkb(std.bm* self)
	{
		return (uint)(*(int*)((byte*)self + 16));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bke(std.bm* self)
	{
		return *(int*)((byte*)self + 16) == 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bkg(std.bt.sentry* self)
	{
		return *((sbyte*)self + 4) != 0;
	}

	internal unsafe static std.oc* bki(std.oc* self)
	{
		Module1.blc((std.oe*)self);
		return self;
	}

	internal unsafe static void bkj(std.oc* self, Json.Value** _Val)
	{
		Module1.bld((std.oe*)self, _Val);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bkk(std.oc* self)
	{
		return *(int*)((byte*)self + 16) == 0;
	}

	internal unsafe static Json.Value** bkl(std.oc* self)
	{
		return Module1.blf((std.oe*)self);
	}

	internal unsafe static void bkm(std.oc* self)
	{
		Module1.blg((std.oe*)self);
	}

	/// <summary>
	/// Grows or shrinks one element at a time until the count at offset 16 equals _Newsize. Equal
	/// sizes do nothing.
	/// </summary>
	internal unsafe static void bks(std.of* self, uint _Newsize)
	{
		while ((uint)(*(int*)((byte*)self + 16)) < _Newsize)
		{
			Module1.bol(self);
		}
		while (_Newsize < (uint)(*(int*)((byte*)self + 16)))
		{
			Module1.blj(self);
		}
	}

	internal unsafe static uint bkt(std.of* self)
	{
		return (uint)(*(int*)((byte*)self + 16));
	}

	internal unsafe static void bkv(std.of* self)
	{
		Module1.bll(self);
	}

	internal unsafe static std.od* bkx(std.od* self)
	{
		*(int*)((byte*)self + 8) = *(int*)((byte*)self + 8) + 1;
		return self;
	}

	/// <summary>
	/// Iterators are compared only by the offset at +8. The owning container is not checked, so
	/// comparing iterators from different containers gives a meaningless result.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bky(std.od* self, std.od* _Right)
	{
		return *(int*)((byte*)self + 8) != *(int*)((byte*)_Right + 8);
	}

	/// <summary>
	/// Takes over _Right's contents.
	/// </summary>
	internal unsafe static void bkz(std.bm* self, std.bm* _Right)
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
		Module1.bam(_Right, false, 0u);
	}

	internal unsafe static std.bm* baj(std.bm* self, std.bm* _Right)
	{
		return Module1.baj(self, _Right, 0u, uint.MaxValue);
	}

	internal unsafe static void bla(std.db* self, std.dd* other)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ble(std.oe* self)
	{
		return *(int*)((byte*)self + 16) == 0;
	}

	/// <summary>
	/// Decrements the count at offset 16. Once it reaches 0, the start offset at +12 is reset so
	/// the next element begins again at slot 0.
	/// </summary>
	internal unsafe static void blg(std.oe* self)
	{
		*(int*)((byte*)self + 16) = *(int*)((byte*)self + 16) - 1;
		if (*(int*)((byte*)self + 16) == 0)
		{
			*(int*)((byte*)self + 12) = 0;
		}
	}

	internal unsafe static std.oh* blm(std.oh* self)
	{
		return self;
	}

	internal unsafe static std.oj* blp(std.oi* self, std.oj* result)
	{
		return result;
	}

	/// <summary>
	/// The limit 107374182 is the largest count whose size, count * 40, still fits in 32 bits.
	/// Larger counts leave ptr null and fall through to cxq. A count of 0 returns null without
	/// calling cxq.
	/// </summary>
	internal unsafe static Json.Reader.ErrorInfo* blq(std.oj* self, uint _Count)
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
				Module1.cxq();
				return null;
			}
		}
		return (Json.Reader.ErrorInfo*)ptr;
	}

	/// <summary>
	/// Masking with map size minus one acts as a modulo only while the map size at offset 8 is a
	/// power of two. There is no shift here, so each offset maps to its own slot.
	/// </summary>
	internal unsafe static uint blr(std.oo* self, uint _Off)
	{
		return (uint)(*(int*)((byte*)self + 8) - 1) & _Off;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool blt(std.od* self, std.od* _Right)
	{
		return *(int*)((byte*)self + 8) == *(int*)((byte*)_Right + 8);
	}

	internal unsafe static void blu(std.op* self)
	{
	}

	internal unsafe static void blv(std.oq* self)
	{
		Module1.cym((std._Container_base12*)self);
	}

	internal unsafe static void blw(std.oo* self)
	{
		Module1.cym((std._Container_base12*)self);
	}

	internal unsafe static void blx(std.os* self)
	{
	}

	internal unsafe static std.ot* bmb(std.ot* self)
	{
		return self;
	}

	/// <summary>
	/// cyn runs before the buffer in the first word is released. The word is then zeroed so nothing
	/// keeps pointing at freed memory.
	/// </summary>
	internal unsafe static void bmd(std.og* self)
	{
		Module1.cyn((std._Container_base12*)self);
		Module1.delete(*(void**)self);
		*(int*)self = 0;
	}

	internal unsafe static std.ou* bme(std.og* self, std.ou* result)
	{
		return result;
	}

	/// <summary>
	/// 1073741823 is the 32-bit maximum divided by 4, so count &lt;&lt; 2 cannot overflow.
	/// Oversized or failed requests go to cxq.
	/// </summary>
	internal unsafe static Json.Value** bmf(std.ou* self, uint _Count)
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
				Module1.cxq();
				return null;
			}
		}
		return (Json.Value**)ptr;
	}

	internal unsafe static void bmg(std.ou* self, Json.Value** _Ptr, uint _Count)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static void bmh(std.oy* self, Json.Value*** _Ptr, uint _Count)
	{
		Module1.delete(_Ptr);
	}

	/// <summary>
	/// Four elements share a slot: slot = (offset &gt;&gt; 2) &amp; (map size - 1). With a map size
	/// of 8 and offset 13, that is 3 &amp; 7 = 3.
	/// </summary>
	internal unsafe static uint bmi(std.oq* self, uint _Off)
	{
		return (uint)(*(int*)((byte*)self + 8) - 1) & _Off >> 2;
	}

	/// <summary>
	/// Matches the 40-byte limit used by the allocation routines, so size checks and allocations
	/// agree.
	/// </summary>
	internal unsafe static uint bmj(std.of* self)
	{
		return 107374182u;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bmk(std.of* self)
	{
		return *(int*)((byte*)self + 16) == 0;
	}

	internal unsafe static Json.Reader.ErrorInfo* bmm(std.oh* self, uint _Count)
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
				Module1.cxq();
				return null;
			}
		}
		return (Json.Reader.ErrorInfo*)ptr;
	}

	internal unsafe static void bmo(std.oi* self)
	{
		Module1.cyn((std._Container_base12*)self);
		Module1.delete(*(void**)self);
		*(int*)self = 0;
	}

	internal unsafe static std.oj* bmp(std.oj* self)
	{
		return self;
	}

	internal unsafe static void bmq(std.oj* self, Json.Reader.ErrorInfo* _Ptr, uint _Count)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static Json.Reader.ErrorInfo** bmr(std.oz* self, uint _Count)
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
				Module1.cxq();
				return null;
			}
		}
		return (Json.Reader.ErrorInfo**)ptr;
	}

	internal unsafe static void bms(std.oz* self, Json.Reader.ErrorInfo** _Ptr, uint _Count)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static void bmu(std.od* self, std.od* other)
	{
	}

	/// <summary>
	/// A null _Pdeque leaves the first word unchanged rather than reading through null.
	/// </summary>
	internal unsafe static void bmv(std.od* self, std.oo* _Pdeque)
	{
		if (_Pdeque != null)
		{
			*(int*)self = *(int*)_Pdeque;
		}
	}

	internal unsafe static Json.Value** bmw(std.op* self)
	{
		return Module1.bno((std.os*)self);
	}

	internal unsafe static uint bna(std.oe* self)
	{
		return 1073741823u;
	}

	internal unsafe static void bnc(std.ot* self, Json.Value** _Ptr, uint count)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static Json.Value** bnd(std.ot* self, uint _Count)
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
				Module1.cxq();
				return null;
			}
		}
		return (Json.Value**)ptr;
	}

	internal unsafe static std.ou* bnf(std.ou* self)
	{
		return self;
	}

	internal unsafe static Json.Value*** bng(std.oy* self, uint _Count)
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
				Module1.cxq();
				return null;
			}
		}
		return (Json.Value***)ptr;
	}

	internal unsafe static void bnh(std.pa* self, Json.Value*** _Ptr, uint count)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static void bnj(std.oh* self, Json.Reader.ErrorInfo* _Ptr, uint count)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static uint bnk(std.oj* self)
	{
		return 107374182u;
	}

	internal unsafe static void bnl(std.pb* self, Json.Reader.ErrorInfo** _Ptr, uint count)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static Json.Reader.ErrorInfo** bnm(std.pb* self, uint _Count)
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
				Module1.cxq();
				return null;
			}
		}
		return (Json.Reader.ErrorInfo**)ptr;
	}

	/// <summary>
	/// Only moves the offset at +8. The caller must keep the result inside the container's range.
	/// </summary>
	internal unsafe static std.op* bnn(std.op* self, int _Off)
	{
		*(int*)((byte*)self + 8) = *(int*)((byte*)self + 8) - _Off;
		return self;
	}

	internal unsafe static std.pc* bnp(std.pc* self)
	{
		return self;
	}

	/// <summary>
	/// 536870911 is the 32-bit maximum divided by 8, the limit for 8-byte elements.
	/// </summary>
	internal unsafe static std._Container_proxy* bnq(std.pc* self, uint _Count)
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
				Module1.cxq();
				return null;
			}
		}
		return (std._Container_proxy*)ptr;
	}

	internal unsafe static void bnr(std.pc* self, std._Container_proxy* _Ptr, uint _Count)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static uint bns(std.ou* self)
	{
		return 1073741823u;
	}

	internal unsafe static Json.Value*** bnt(std.pa* self, uint _Count)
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
				Module1.cxq();
				return null;
			}
		}
		return (Json.Value***)ptr;
	}

	internal unsafe static uint bnu(std.oh* _Al)
	{
		return 107374182u;
	}

	internal unsafe static std.op* bnv(std.op* self, int _Off)
	{
		*(int*)((byte*)self + 8) = *(int*)((byte*)self + 8) + _Off;
		return self;
	}

	internal unsafe static std.pe* bnw(std.pe* self)
	{
		return self;
	}

	internal unsafe static void bnx(std.pe* self, std._Container_proxy* _Ptr, uint count)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static std._Container_proxy* bny(std.pe* self, uint _Count)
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
				Module1.cxq();
				return null;
			}
		}
		return (std._Container_proxy*)ptr;
	}

	internal unsafe static uint bnz(std.ot* _Al)
	{
		return 1073741823u;
	}

	internal unsafe static uint boa(std.oh* self)
	{
		return 107374182u;
	}

	internal unsafe static void bob(std.os* self, std.oq* _Pdeque)
	{
		if (_Pdeque != null)
		{
			*(int*)self = *(int*)_Pdeque;
		}
	}

	internal unsafe static uint boc(std.ot* self)
	{
		return 1073741823u;
	}

	internal unsafe static std.bt* bog(std.bt* _Istr, std.bm* _Str, sbyte _Delim)
	{
		return Module1.dbr(_Istr, _Str, _Delim);
	}

	internal unsafe static std.bm* boi(std.bm* _Arg)
	{
		return _Arg;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool boj(std.dd* _Left, std.dd* _Right)
	{
		return false;
	}

	internal unsafe static Json.Value** bok(Json.Value** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Constructs the element in place from source. A null destination skips construction.
	/// </summary>
	internal unsafe static void bom(std.oj* self, Json.Reader.ErrorInfo* _Ptr, Json.Reader.ErrorInfo* source)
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
				Module1.bjm(_Ptr, source);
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

	internal unsafe static Json.Value** bon(Json.Value** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Places one 4-byte pointer value into the slot. A null slot is skipped.
	/// </summary>
	internal unsafe static void boo(std.ou* self, Json.Value** _Ptr, Json.Value** source)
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

	internal unsafe static void bop(std.ou* self, Json.Value** _Ptr)
	{
	}

	internal unsafe static std.oy* boq(std.oy* self, std.ou* _Right)
	{
		return self;
	}

	internal unsafe static void bor(std.ou* self, Json.Value*** _Ptr)
	{
	}

	internal unsafe static void bos(std.oj* self, Json.Reader.ErrorInfo* _Ptr)
	{
		Module1.bam((std.bm*)((byte*)_Ptr + 12), true, 0u);
	}

	internal unsafe static std.oz* bot(std.oz* self, std.oj* _Right)
	{
		return self;
	}

	/// <summary>
	/// Copies whole 4-byte pointers and returns the end of the destination. Three pointers give 12
	/// bytes, and the result is _Dest + 12. memmove allows the ranges to overlap.
	/// </summary>
	internal unsafe static Json.Reader.ErrorInfo** bou(Json.Reader.ErrorInfo** _First, Json.Reader.ErrorInfo** _Last, Json.Reader.ErrorInfo** _Dest, std.oz* _Al)
	{
		int num = (int)((long)_Last - (long)_First >> 2);
		uint num2 = unchecked((uint)(num * 4));
		return (Json.Reader.ErrorInfo**)((byte*)memmove((void*)_Dest, (void*)_First, num2) + (int)num2);
	}

	internal unsafe static void bow(Json.Reader.ErrorInfo** _First, Json.Reader.ErrorInfo** _Last, std.oz* _Al)
	{
	}

	internal unsafe static void box(std.oj* self, Json.Reader.ErrorInfo** _Ptr)
	{
	}

	internal unsafe static Json.Value*** boy(Json.Value*** _First, Json.Value*** _Last, Json.Value*** _Dest, std.oy* _Al)
	{
		int num = (int)((long)_Last - (long)_First >> 2);
		uint num2 = unchecked((uint)(num * 4));
		return (Json.Value***)((byte*)memmove((void*)_Dest, (void*)_First, num2) + (int)num2);
	}

	internal unsafe static void bpa(Json.Value*** _First, Json.Value*** _Last, std.oy* _Al)
	{
	}

	internal unsafe static void bpb(std.pc* self, std._Container_proxy* _Ptr)
	{
	}

	internal unsafe static Json.Reader.ErrorInfo* bpc(uint _Count, Json.Reader.ErrorInfo* unused)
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
				Module1.cxq();
				return null;
			}
		}
		return (Json.Reader.ErrorInfo*)ptr;
	}

	internal unsafe static Json.Value** bpe(uint _Count, Json.Value** unused)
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
				Module1.cxq();
				return null;
			}
		}
		return (Json.Value**)ptr;
	}

	internal unsafe static Json.Reader.ErrorInfo** bpf(uint _Count, Json.Reader.ErrorInfo** unused)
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
				Module1.cxq();
				return null;
			}
		}
		return (Json.Reader.ErrorInfo**)ptr;
	}

	internal unsafe static Json.Value*** bpg(uint _Count, Json.Value*** unused)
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
				Module1.cxq();
				return null;
			}
		}
		return (Json.Value***)ptr;
	}

	internal unsafe static std._Container_proxy* bph(uint _Count, std._Container_proxy* unused)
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
				Module1.cxq();
				return null;
			}
		}
		return (std._Container_proxy*)ptr;
	}

	internal unsafe static void bpl(std.oj* self, Json.Reader.ErrorInfo* _Ptr)
	{
		Module1.bqr((std.oh*)self, _Ptr);
	}

	internal unsafe static std.bt* bpo(std.bt* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.bm* bpp(std.bm* _Arg)
	{
		return _Arg;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bpq(std.dd* _Left, std.dd* _Right)
	{
		return true;
	}

	internal unsafe static Json.Reader.ErrorInfo* bpr(Json.Reader.ErrorInfo* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void bps(std.oh* _Al, Json.Reader.ErrorInfo* _Ptr, Json.Reader.ErrorInfo* source)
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
				Module1.bjm(_Ptr, source);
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
	internal unsafe static bool bpt(std.da* left, std.da* right)
	{
		return true;
	}

	internal unsafe static void bpu(std.ot* _Al, Json.Value** _Ptr, Json.Value** source)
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

	internal unsafe static void bpv(std.ot* _Al, Json.Value** _Ptr)
	{
	}

	internal unsafe static std.pa* bpw(std.pa* self, std.ot* other)
	{
		return self;
	}

	internal unsafe static void bpx(std.ot* _Al, Json.Value*** _Ptr)
	{
	}

	internal unsafe static void bpy(std.oh* _Al, Json.Reader.ErrorInfo* _Ptr)
	{
		Module1.bam((std.bm*)((byte*)_Ptr + 12), true, 0u);
	}

	internal unsafe static std.pb* bpz(std.pb* self, std.oh* other)
	{
		return self;
	}

	internal unsafe static Json.Reader.ErrorInfo** bqa(Json.Reader.ErrorInfo** _Src)
	{
		return _Src;
	}

	internal unsafe static Json.Reader.ErrorInfo** bqb(Json.Reader.ErrorInfo** _First, Json.Reader.ErrorInfo** _Last, Json.Reader.ErrorInfo** _Dest, std.oz* _Al)
	{
		int num = (int)((long)_Last - (long)_First >> 2);
		uint num2 = unchecked((uint)(num * 4));
		return (Json.Reader.ErrorInfo**)((byte*)memmove((void*)_Dest, (void*)_First, num2) + (int)num2);
	}

	internal unsafe static Json.Reader.ErrorInfo*** bqc(Json.Reader.ErrorInfo*** _Dest, Json.Reader.ErrorInfo** _Src)
	{
		*_Dest = _Src;
		return _Dest;
	}

	internal unsafe static Json.Reader.ErrorInfo** bqd(Json.Reader.ErrorInfo** pointer)
	{
		return null;
	}

	internal unsafe static std._Scalar_ptr_iterator_tag bqe(Json.Reader.ErrorInfo** first, Json.Reader.ErrorInfo** last)
	{
		return default(std._Scalar_ptr_iterator_tag);
	}

	internal unsafe static void bow(Json.Reader.ErrorInfo** _First, Json.Reader.ErrorInfo** _Last, std.oz* _Al, std._Scalar_ptr_iterator_tag tag)
	{
	}

	internal unsafe static void bqg(std.oh* _Al, Json.Reader.ErrorInfo** _Ptr)
	{
	}

	internal unsafe static Json.Value*** bqh(Json.Value*** _Src)
	{
		return _Src;
	}

	internal unsafe static Json.Value*** bqi(Json.Value*** _First, Json.Value*** _Last, Json.Value*** _Dest, std.oy* _Al)
	{
		int num = (int)((long)_Last - (long)_First >> 2);
		uint num2 = unchecked((uint)(num * 4));
		return (Json.Value***)((byte*)memmove((void*)_Dest, (void*)_First, num2) + (int)num2);
	}

	internal unsafe static Json.Value**** bqj(Json.Value**** _Dest, Json.Value*** _Src)
	{
		*_Dest = _Src;
		return _Dest;
	}

	internal unsafe static Json.Value*** bqk(Json.Value*** pointer)
	{
		return null;
	}

	internal unsafe static std._Scalar_ptr_iterator_tag bql(Json.Value*** first, Json.Value*** last)
	{
		return default(std._Scalar_ptr_iterator_tag);
	}

	internal unsafe static void bpa(Json.Value*** _First, Json.Value*** _Last, std.oy* _Al, std._Scalar_ptr_iterator_tag tag)
	{
	}

	internal unsafe static void bqn(std.pe* _Al, std._Container_proxy* _Ptr)
	{
	}

	internal unsafe static std._Container_proxy* bqo(std._Container_proxy* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void bqq(std.oh* _Al, Json.Reader.ErrorInfo* _Ptr)
	{
		Module1.bqr(_Al, _Ptr);
	}
}

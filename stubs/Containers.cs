// Stand-in for the C++ standard library's deques (Value* node stack, ErrorInfo list), vectors of
// strings and PathArguments, and the iterator-tracking container bases.
using System;

internal unsafe partial class Module1
{
	internal static std.oe* blc(std.oe* self) { throw new NotImplementedException(); }
	internal static void bld(std.oe* self, Json.Value** val) { throw new NotImplementedException(); }
	internal static Json.Value** blf(std.oe* self) { throw new NotImplementedException(); }
	internal static Json.Value** bno(std.os* self) { throw new NotImplementedException(); }
	internal static void bol(std.of* self) { throw new NotImplementedException(); }
	internal static void blj(std.of* self) { throw new NotImplementedException(); }
	internal static void bll(std.of* self) { throw new NotImplementedException(); }
	internal static void cym(std._Container_base12* self) { throw new NotImplementedException(); }
	internal static void cyn(std._Container_base12* self) { throw new NotImplementedException(); }
	internal static void cyu(std._Container_base0* self) { throw new NotImplementedException(); }
	internal static void cyv(std._Container_base0* self, std._Container_base0* right) { throw new NotImplementedException(); }
	internal static void bwz(std.pw* self, uint count) { throw new NotImplementedException(); }
	internal static void byv(std.pv* self, uint count) { throw new NotImplementedException(); }
	internal static void byw(std.pv* self) { throw new NotImplementedException(); }
	internal static void cam(std.pv* self, int first, int last) { throw new NotImplementedException(); }
	internal static void dbx(std.pv* self, std.bm* val) { throw new NotImplementedException(); }
	internal static void bzu(std.py* self, Json.PathArgument* first, Json.PathArgument* last) { throw new NotImplementedException(); }
	internal static std.bm* cgp(std.bm* first, std.bm* last, std.bm* dest, std.qw* al, std.bm* unused, std._Nonscalar_ptr_iterator_tag tag) { throw new NotImplementedException(); }
	internal static Json.PathArgument* cgu(Json.PathArgument* first, Json.PathArgument* last, Json.PathArgument* dest, std.qk* al, Json.PathArgument* unused, std._Nonscalar_ptr_iterator_tag tag) { throw new NotImplementedException(); }
}

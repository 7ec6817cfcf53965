// Stand-in for the C++ standard library's stream buffer, string buffer, input and output streams
// and ios_base members the converted code calls.
using System;

internal unsafe partial class Module1
{
	internal static sbyte* czg(std.cg* self) { throw new NotImplementedException(); }
	internal static sbyte* czh(std.cg* self) { throw new NotImplementedException(); }
	internal static sbyte* czk(std.cg* self) { throw new NotImplementedException(); }
	internal static sbyte* czj(std.cg* self) { throw new NotImplementedException(); }
	internal static void czl(std.cg* self, int n) { throw new NotImplementedException(); }
	internal static void czm(std.cg* self, sbyte* first, sbyte* next, sbyte* last) { throw new NotImplementedException(); }
	internal static void czp(std.cg* self, sbyte* first, sbyte* last) { throw new NotImplementedException(); }
	internal static int cyz(std.ios_base* self, int flags, int mask) { throw new NotImplementedException(); }
	internal static int cyz(std.ios_base* self, int flags) { throw new NotImplementedException(); }
	internal static int ckw(int os, sbyte ch) { throw new NotImplementedException(); }
	internal static int cla(int os, std.bm* text) { throw new NotImplementedException(); }
	internal static std.bt* dbr(std.bt* @is, std.bm* str, sbyte delim) { throw new NotImplementedException(); }
	internal static void bkh(std.bt._Sentry_base* self) { throw new NotImplementedException(); }
	internal static void cji(std.ro* self) { throw new NotImplementedException(); }
	internal static void coz(std.ti* self) { throw new NotImplementedException(); }
	internal static void czc(std.cq* self) { throw new NotImplementedException(); }
}

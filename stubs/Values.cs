// Stand-in for the JSON library's value members and the map tree that holds object members:
// key and value comparison, size, member lookup and insertion, comments, value destruction.
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
	internal static std.qq* cbq(std.qr* self) { throw new NotImplementedException(); }
	internal static std.qq* bxp(std.qa* self, Json.Value.CZString* key) { throw new NotImplementedException(); }
	internal static std.qp* cac(std.qa* self, std.qp* result, Json.Value.CZString* key) { throw new NotImplementedException(); }
	internal static std.pr* byn(std.pr* self) { throw new NotImplementedException(); }
	internal static std.pr* byo(std.pr* self) { throw new NotImplementedException(); }
	internal static void bwa(std.pt* self) { throw new NotImplementedException(); }
	internal static Json.PathArgument* cdy(std.qc* self, std.pu* pair) { throw new NotImplementedException(); }
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool bsx(Json.Value.CZString* self, Json.Value.CZString* other) { throw new NotImplementedException(); }
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool bsy(Json.Value.CZString* self, Json.Value.CZString* other) { throw new NotImplementedException(); }
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool btl(Json.Value* self, Json.Value* other) { throw new NotImplementedException(); }
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool btp(Json.Value* self, Json.Value* other) { throw new NotImplementedException(); }
	internal static uint bty(Json.Value* self) { throw new NotImplementedException(); }
	internal static Json.Value* buf(Json.Value* self, sbyte* key, [MarshalAs(UnmanagedType.U1)] bool isStatic) { throw new NotImplementedException(); }
	internal static Json.Value* dbu(Json.Value* self, sbyte* key) { throw new NotImplementedException(); }
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool bux(Json.Value* self, Json.CommentPlacement placement) { throw new NotImplementedException(); }
	internal static void buw(Json.Value* self, sbyte* text, Json.CommentPlacement placement) { throw new NotImplementedException(); }
}

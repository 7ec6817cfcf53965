// Stand-in for the JSON library's Reader members the converted code calls: the parse, the raw
// tokenizer, error recording and recovery, and the ErrorInfo copy constructor.
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool bir(Json.Reader* self, sbyte* begin, sbyte* end, Json.Value* root, [MarshalAs(UnmanagedType.U1)] bool collectComments) { throw new NotImplementedException(); }
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool biv(Json.Reader* self, Json.Reader.Token* token) { throw new NotImplementedException(); }
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool bjl(Json.Reader* self, std.bm* message, Json.Reader.Token* token, sbyte* extra) { throw new NotImplementedException(); }
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool bjo(Json.Reader* self, Json.Reader.TokenType skipUntil) { throw new NotImplementedException(); }
	internal static Json.Reader.ErrorInfo* bjm(Json.Reader.ErrorInfo* self, Json.Reader.ErrorInfo* source) { throw new NotImplementedException(); }
}

// Stand-in for the C++ standard library's narrow (std.bm) and wide (std.bx) strings: tidy,
// assign, append, resize, find and replace in the 32-bit layout the converted code reads.
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
	internal static void bam(std.bm* self, [MarshalAs(UnmanagedType.U1)] bool built, uint newsize) { throw new NotImplementedException(); }
	internal static std.bm* baj(std.bm* self, std.bm* right, uint off, uint count) { throw new NotImplementedException(); }
	internal static std.bm* baj(std.bm* self, sbyte* p, uint count) { throw new NotImplementedException(); }
	internal static std.bm* baj(std.bm* self, uint count, sbyte ch) { throw new NotImplementedException(); }
	internal static std.bm* bfk(std.bm* self, std.bm* right, uint off, uint count) { throw new NotImplementedException(); }
	internal static std.bm* bfk(std.bm* self, sbyte* p, uint count) { throw new NotImplementedException(); }
	internal static std.bm* bfk(std.bm* self, uint count, sbyte ch) { throw new NotImplementedException(); }
	internal static void bkc(std.bm* self, uint newsize) { throw new NotImplementedException(); }
	internal static uint coo(std.bm* self, sbyte* p, uint off, uint count) { throw new NotImplementedException(); }
	internal static std.bm* con(std.bm* self, uint pos, uint len, std.bm* right, uint roff, uint count) { throw new NotImplementedException(); }
	internal static void bfs(std.bx* self, [MarshalAs(UnmanagedType.U1)] bool built, uint newsize) { throw new NotImplementedException(); }
	internal static std.bx* bfq(std.bx* self, std.bx* right, uint off, uint count) { throw new NotImplementedException(); }
	internal static uint cov(std.bx* self, char* p, uint off, uint count) { throw new NotImplementedException(); }
	internal static std.bx* cor(std.bx* self, uint pos, uint len, std.bx* right, uint roff, uint count) { throw new NotImplementedException(); }
}

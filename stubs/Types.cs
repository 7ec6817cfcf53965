// Stand-in declarations for the C++ standard library, JSON library and C runtime types that the
// converted code names. Each is sized as the 32-bit layout the code reads (see ../shared/GAPS.md);
// a type whose fields no file reads is an empty struct.
using System.Runtime.InteropServices;

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _Container_base0 { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Container_base12 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Container_proxy { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _Ignore { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _Iterator_base0 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Iterator_base12 { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _Nonscalar_ptr_iterator_tag { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _Scalar_ptr_iterator_tag { }
	// Narrow and wide strings: text inline or a heap pointer at [0], size [16], capacity [20].
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct bm { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct bx { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct dk { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct dp { }
	// ios_base: [0] state bits, [4] format flags. The streams add a stream buffer pointer at [8].
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ios_base { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cq { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ro { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ti { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct bt
	{
		[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Sentry_base { }
		[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct sentry { }
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct bw
	{
		[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct sentry { }
	}
	// Stream buffer part (layout ours, read through StreamBufferReadStart..StreamBufferSetWriteArea) and the string buffer around it.
	[StructLayout(LayoutKind.Sequential, Size = 56)] internal struct cg { }
	[StructLayout(LayoutKind.Sequential, Size = 64)] internal struct se { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct cx { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct sg { }
	// Deques (20 bytes), their container bases and iterators (12 bytes).
	[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct oc { }
	[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct oe { }
	[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct oq { }
	[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct of { }
	[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct oo { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct og { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct oi { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct od { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct op { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct os { }
	// Vectors (12 bytes) and their one-pointer iterators.
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct pv { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct pw { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct py { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct qe { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct qj { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct px { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct pz { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct rp { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct sf { }
	// Map tree (head node, size), its 40-byte node, key/value pair and iterators.
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct pt { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct qa { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct qr { }
	[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct qq { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct pu { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct pn { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct po { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct pr { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct qp { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct qb { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct qc { }
	// Allocators, comparators and other stateless parts.
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct da { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct db { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct dd { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct dj { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct dl { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct ob { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct oh { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct oj { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct ot { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct ou { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct oy { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct oz { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct pa { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct pb { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct pc { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct pe { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct pp { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct pq { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct qd { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct qf { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct qi { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct qk { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct qn { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct qo { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct qs { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct qu { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct qw { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct rc { }
}

namespace Json
{
	internal enum ValueType : sbyte
	{
		nullValue, intValue, uintValue, realValue, stringValue, booleanValue, arrayValue, objectValue
	}

	internal enum CommentPlacement
	{
		commentBefore, commentAfterOnSameLine, commentAfter
	}

	// [0] int, uint, double, bool, char* or map pointer; [8] type byte and owns-string bit; [12] comments.
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct Value
	{
		// [0] key text or null; [4] index, or the key's policy.
		[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CZString { }
		[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CommentInfo { }
	}

	[StructLayout(LayoutKind.Sequential, Size = 112)]
	internal struct Reader
	{
		internal enum TokenType
		{
			tokenEndOfStream, tokenObjectBegin, tokenObjectEnd, tokenArrayBegin, tokenArrayEnd, tokenString,
			tokenNumber, tokenTrue, tokenFalse, tokenNull, tokenArraySeparator, tokenMemberSeparator,
			tokenComment, tokenError
		}

		[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct Token { }
		[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct ErrorInfo { }
	}

	[StructLayout(LayoutKind.Sequential, Size = 2)] internal struct Features { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct StaticString { }
	[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct PathArgument { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct Path { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct DefaultValueAllocator { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ValueIteratorBase { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ValueConstIterator { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ValueIterator { }
	[StructLayout(LayoutKind.Sequential, Size = 76)] internal struct StyledWriter { }
	[StructLayout(LayoutKind.Sequential, Size = 72)] internal struct StyledStreamWriter { }
	[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct FastWriter { }
}

// The C library's FILE, opaque here.
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _iobuf { }

// Broken-down time: sec, min, hour, mday, mon, year - 1900, wday, yday, isdst.
[StructLayout(LayoutKind.Sequential, Size = 36)] internal struct tm { }

// Stand-in declarations for the C++ standard library, JSON library and C runtime types that the
// converted code names. Each is sized as the 32-bit layout the code reads; a type whose fields no
// file reads is an empty struct.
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
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct String { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct WideString { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct StringBase { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct StringStorage { }
	// ios_base: [0] state bits, [4] format flags. The streams add a stream buffer pointer at [8].
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ios_base { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StreamIos { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StreamStateOwner { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StreamMemberOwner { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct InputStream
	{
		[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Sentry_base { }
		[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct sentry { }
	}
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct OutputStream
	{
		[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct sentry { }
	}
	// Stream buffer part (layout ours, read through the StreamBuffer members) and the string buffer
	// around it.
	[StructLayout(LayoutKind.Sequential, Size = 56)] internal struct StreamBuffer { }
	[StructLayout(LayoutKind.Sequential, Size = 64)] internal struct StringBuffer { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct StreamPosition { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct CharacterSlot { }
	// Deques (20 bytes), their container bases and iterators (12 bytes).
	[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct NodeStack { }
	[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct ValuePointerDeque { }
	[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct ValuePointerDequeValue { }
	[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct ErrorInfoDeque { }
	[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct ErrorInfoDequeValue { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ValuePointerDequeBase { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ErrorInfoDequeBase { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ErrorInfoDequeIterator { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ValuePointerDequeIterator { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ValuePointerDequeConstIterator { }
	// Vectors (12 bytes) and their one-pointer iterators.
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct StringVector { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct PathArgumentPointerVector { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct PathArgumentVector { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct PathArgumentPointerVectorBase { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct PathArgumentVectorBase { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct PathArgumentPointerVectorIterator { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct PathArgumentVectorIterator { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct StringVectorIterator { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct StringVectorConstIterator { }
	// Map tree (head node, size), its 40-byte node, key/value pair and iterators.
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ValueMap { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct MapTree { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct MapTreeAllocatorBase { }
	[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct MapNode { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct MapPair { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct MapConstIterator { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct MapIterator { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct TreeIterator { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct MapIteratorRange { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct MapTreeComparatorBase { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct MapTreeTraits { }
	// Allocators, comparators and other stateless parts.
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct ComparedAllocator { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct ConvertedAllocator { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct ConvertibleAllocator { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct CharAllocator { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct StringCharAllocator { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct AssignedAllocator { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct ErrorInfoAllocator { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct ErrorInfoDequeAllocator { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct ValuePointerAllocator { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct ValuePointerDequeAllocator { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct ValuePointerDequeMapAllocator { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct ErrorInfoDequeMapAllocator { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct ValueBlockPointerAllocator { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct ErrorInfoPointerAllocator { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct DequeProxyAllocator { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct ContainerProxyAllocator { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct TreeUnusedTag { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct TreeUnusedArgument { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct PathArgumentPointerAllocator { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct PathArgumentPointerVectorAllocator { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct PathArgumentAllocator { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct PathArgumentVectorAllocator { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct MapKeyLess { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct MapPairAllocator { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct TreeNodeAllocator { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct StringAllocator { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct StringVectorAllocator { }
	[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct MapNodeAllocator { }
}

namespace Json
{
	internal enum ValueType : sbyte
	{
		/// <summary>
		/// Backed by sbyte here, while the library's enum is an ordinary int-sized C++ enum; the
		/// members keep the library's order and values, so nullValue is 0 and objectValue is 7.
		/// </summary>
		nullValue, intValue, uintValue, realValue, stringValue, booleanValue, arrayValue, objectValue
	}

	internal enum CommentPlacement
	{
		/// <summary>
		/// The library's enum has a fourth member, numberOfCommentPlacement, which this stub leaves
		/// out; the stub code instead sizes the comment table as a fixed three slots indexed by
		/// these values.
		/// </summary>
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

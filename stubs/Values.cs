// Stand-in for the JSON library's value members and the map tree that holds object members:
// key and value comparison, size, member lookup and insertion, comments, value destruction.
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
	// Answers read-only lookups of missing members; nobody owns or frees it.
	private static readonly Json.Value* SharedNullValue = ConstructValue((Json.Value*)@new(16u), Json.ValueType.nullValue);

	// strcmp: bytes compare as unsigned.
	private static int CompareText(sbyte* left, sbyte* right)
	{
		while (*left != 0 && *left == *right)
		{
			left++;
			right++;
		}
		return (byte)*left - (byte)*right;
	}

	// A malloc'd copy, so that ValueAllocatorReleaseString can free it.
	private static sbyte* DuplicateText(sbyte* text)
	{
		uint length = 0u;
		while (text[length] != 0)
		{
			length++;
		}
		return (sbyte*)memmove(malloc(length + 1u), text, length + 1u);
	}

	private static std.MapNode* TreeNodeRight(std.MapNode* node)
	{
		return *(std.MapNode**)((byte*)node + 8);
	}

	// Lower bound (first key not less than key) or upper bound (first key greater); the head if none.
	private static std.MapNode* TreeBound(std.MapTree* self, Json.Value.CZString* key, bool upper)
	{
		std.MapNode* result = *(std.MapNode**)self;
		std.MapNode* node = *TreeNodeParent(result);
		while (*TreeNodeIsNil(node) == 0)
		{
			if (upper ? CZStringLess(key, TreeNodeKey(self, node)) : !CZStringLess(TreeNodeKey(self, node), key))
			{
				result = node;
				node = *TreeNodeLeft(node);
			}
			else
			{
				node = TreeNodeRight(node);
			}
		}
		return result;
	}

	// Frees the nodes below and including node; the caller resets the links that led here.
	// The tree isn't balanced, so a left child is rotated up first instead of recursing: the depth stays flat.
	private static void DestroySubtree(std.MapTree* self, std.MapNode* node)
	{
		while (*TreeNodeIsNil(node) == 0)
		{
			std.MapNode* left = *TreeNodeLeft(node);
			if (*TreeNodeIsNil(left) == 0)
			{
				*TreeNodeLeft(node) = TreeNodeRight(left);
				*(std.MapNode**)((byte*)left + 8) = node;
				node = left;
				continue;
			}
			std.MapNode* right = TreeNodeRight(node);
			Json.Value.CZString* key = TreeNodeKey(self, node);
			// Only policy 1 (duplicate) owns its text.
			if (*(int*)((byte*)key + 4) == 1)
			{
				ValueAllocatorReleaseString(null, CZStringCStr(key));
			}
			DestroyValue((Json.Value*)((byte*)node + 24));
			delete(node);
			node = right;
		}
	}

	internal static void DestroyValue(Json.Value* value)
	{
		sbyte type = (sbyte)(*(int*)((byte*)value + 8));
		// Bit 8 of the type word marks a string the value owns.
		if (type == (sbyte)Json.ValueType.stringValue && (*(int*)((byte*)value + 8) & 256) != 0)
		{
			ValueAllocatorReleaseString(null, ValueAsCString(value));
		}
		else if (type == (sbyte)Json.ValueType.arrayValue || type == (sbyte)Json.ValueType.objectValue)
		{
			std.ValueMap* map = (std.ValueMap*)(*(int*)value);
			ValueMapClear(map);
			FreeTreeHeadNode((std.MapTreeAllocatorBase*)map);
			delete(map);
		}
		sbyte** comments = *(sbyte***)((byte*)value + 12);
		if (comments != null)
		{
			for (int i = 0; i < 3; i++)
			{
				ValueAllocatorReleaseString(null, comments[i]);
			}
			delete(comments);
		}
	}

	// The key is handed over: a new node keeps it as given; when the member exists, an owned key is freed.
	internal static Json.Value* FindOrInsertMember(Json.Value* self, Json.Value.CZString* key)
	{
		if ((sbyte)(*(int*)((byte*)self + 8)) == (sbyte)Json.ValueType.nullValue)
		{
			// A null value owns nothing but its comments, and keeps them.
			int comments = *(int*)((byte*)self + 12);
			ConstructValue(self, Json.ValueType.objectValue);
			*(int*)((byte*)self + 12) = comments;
		}
		std.MapTree* map = (std.MapTree*)(*(int*)self);
		std.MapNode* head = *(std.MapNode**)map;
		std.MapNode* parent = head;
		std.MapNode* node = *TreeNodeParent(head);
		bool less = true;
		while (*TreeNodeIsNil(node) == 0)
		{
			parent = node;
			less = CZStringLess(key, TreeNodeKey(map, node));
			if (!less && !CZStringLess(TreeNodeKey(map, node), key))
			{
				if (*(int*)((byte*)key + 4) == 1)
				{
					ValueAllocatorReleaseString(null, CZStringCStr(key));
				}
				return (Json.Value*)((byte*)node + 24);
			}
			node = less ? *TreeNodeLeft(node) : TreeNodeRight(node);
		}
		// The new node is linked in as a plain binary-search-tree leaf with no recoloring or
		// rotation afterwards, unlike the standard map, which rebalances its red-black tree on
		// each insert; keys inserted in sorted order therefore build a chain as deep as the map is
		// long.
		node = (std.MapNode*)@new(40u);
		*TreeNodeLeft(node) = head;
		*TreeNodeParent(node) = parent;
		*(std.MapNode**)((byte*)node + 8) = head;
		*TreeNodeColor(node) = 0;
		*TreeNodeIsNil(node) = 0;
		*(long*)TreeNodeKey(map, node) = *(long*)key;
		ConstructValue((Json.Value*)((byte*)node + 24), Json.ValueType.nullValue);
		// Keep the head's first (left), root (parent) and last (right) links right.
		if (parent == head)
		{
			*TreeNodeLeft(head) = node;
			*TreeNodeParent(head) = node;
			*TreeRightmostNode(map) = node;
		}
		else if (less)
		{
			*TreeNodeLeft(parent) = node;
			if (*TreeNodeLeft(head) == parent)
			{
				*TreeNodeLeft(head) = node;
			}
		}
		else
		{
			*(std.MapNode**)((byte*)parent + 8) = node;
			if (*TreeRightmostNode(map) == parent)
			{
				*TreeRightmostNode(map) = node;
			}
		}
		*(int*)((byte*)map + 4) += 1;
		return (Json.Value*)((byte*)node + 24);
	}

	internal static std.MapNode* TreeCreateHeadNode(std.MapTreeAllocatorBase* self)
	{
		std.MapNode* head = (std.MapNode*)@new(40u);
		*TreeNodeLeft(head) = head;
		*TreeNodeParent(head) = head;
		*(std.MapNode**)((byte*)head + 8) = head;
		*TreeNodeColor(head) = 1;
		*TreeNodeIsNil(head) = 1;
		return head;
	}

	internal static std.MapNode* TreeLowerBoundNode(std.MapTree* self, Json.Value.CZString* key)
	{
		return TreeBound(self, key, false);
	}

	internal static std.MapIteratorRange* TreeEqualRangeNodes(std.MapTree* self, std.MapIteratorRange* result, Json.Value.CZString* key)
	{
		*(std.MapNode**)result = TreeBound(self, key, false);
		*(std.MapNode**)((byte*)result + 4) = TreeBound(self, key, true);
		return result;
	}

	internal static std.TreeIterator* TreeIteratorIncrement(std.TreeIterator* self)
	{
		std.MapNode* node = *(std.MapNode**)self;
		if (*TreeNodeIsNil(TreeNodeRight(node)) == 0)
		{
			node = TreeNodeRight(node);
			while (*TreeNodeIsNil(*TreeNodeLeft(node)) == 0)
			{
				node = *TreeNodeLeft(node);
			}
		}
		else
		{
			// Climb while coming up from a right child; the head ends the walk.
			std.MapNode* parent;
			while (*TreeNodeIsNil(parent = *TreeNodeParent(node)) == 0 && node == TreeNodeRight(parent))
			{
				node = parent;
			}
			node = parent;
		}
		*(std.MapNode**)self = node;
		return self;
	}

	internal static std.TreeIterator* TreeIteratorDecrement(std.TreeIterator* self)
	{
		std.MapNode* node = *(std.MapNode**)self;
		if (*TreeNodeIsNil(node) != 0)
		{
			// Back from the head (end) is the last node.
			node = TreeNodeRight(node);
		}
		else if (*TreeNodeIsNil(*TreeNodeLeft(node)) == 0)
		{
			node = *TreeNodeLeft(node);
			while (*TreeNodeIsNil(TreeNodeRight(node)) == 0)
			{
				node = TreeNodeRight(node);
			}
		}
		else
		{
			std.MapNode* parent;
			while (*TreeNodeIsNil(parent = *TreeNodeParent(node)) == 0 && node == *TreeNodeLeft(parent))
			{
				node = parent;
			}
			node = parent;
		}
		*(std.MapNode**)self = node;
		return self;
	}

	internal static void ValueMapClear(std.ValueMap* self)
	{
		std.MapNode* head = *(std.MapNode**)self;
		DestroySubtree((std.MapTree*)self, *TreeNodeParent(head));
		*TreeNodeLeft(head) = head;
		*TreeNodeParent(head) = head;
		*(std.MapNode**)((byte*)head + 8) = head;
		*(int*)((byte*)self + 4) = 0;
	}

	internal static Json.PathArgument* MapPairSelectKey(std.MapTreeTraits* self, std.MapPair* pair)
	{
		return (Json.PathArgument*)pair;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool CZStringLess(Json.Value.CZString* self, Json.Value.CZString* other)
	{
		if (CZStringCStr(self) != null)
		{
			return CompareText(CZStringCStr(self), CZStringCStr(other)) < 0;
		}
		return CZStringIndex(self) < CZStringIndex(other);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool CZStringEquals(Json.Value.CZString* self, Json.Value.CZString* other)
	{
		if (CZStringCStr(self) != null)
		{
			return CompareText(CZStringCStr(self), CZStringCStr(other)) == 0;
		}
		return CZStringIndex(self) == CZStringIndex(other);
	}

	// Walks two maps of equal size pair by pair; with less, the first differing pair decides.
	private static bool CompareMaps(std.MapTree* left, std.MapTree* right, bool less)
	{
		std.MapNode* head = *(std.MapNode**)left;
		std.MapNode* l = *TreeNodeLeft(head);
		std.MapNode* r = *TreeNodeLeft(*(std.MapNode**)right);
		for (; l != head; TreeIteratorIncrement((std.TreeIterator*)&l), TreeIteratorIncrement((std.TreeIterator*)&r))
		{
			std.MapPair* leftPair = (std.MapPair*)((byte*)l + 16);
			std.MapPair* rightPair = (std.MapPair*)((byte*)r + 16);
			if (less ? MapPairLess(leftPair, rightPair) : !MapPairEquals(leftPair, rightPair))
			{
				return less;
			}
			if (less && MapPairLess(rightPair, leftPair))
			{
				return false;
			}
		}
		return !less;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ValueLess(Json.Value* self, Json.Value* other)
	{
		Json.ValueType type = ValueGetType(self);
		if (type != ValueGetType(other))
		{
			return type < ValueGetType(other);
		}
		switch (type)
		{
			case Json.ValueType.intValue:
				return *(int*)self < *(int*)other;
			case Json.ValueType.uintValue:
				return *(uint*)self < *(uint*)other;
			case Json.ValueType.realValue:
				return *(double*)self < *(double*)other;
			case Json.ValueType.booleanValue:
				return *(byte*)self < *(byte*)other;
			case Json.ValueType.stringValue:
				// A null string sorts first.
				return ValueAsCString(other) != null && (ValueAsCString(self) == null || CompareText(ValueAsCString(self), ValueAsCString(other)) < 0);
			case Json.ValueType.arrayValue:
			case Json.ValueType.objectValue:
				std.MapTree* left = (std.MapTree*)(*(int*)self);
				std.MapTree* right = (std.MapTree*)(*(int*)other);
				if (TreeSize(left) != TreeSize(right))
				{
					return TreeSize(left) < TreeSize(right);
				}
				return CompareMaps(left, right, true);
		}
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ValueEquals(Json.Value* self, Json.Value* other)
	{
		Json.ValueType type = ValueGetType(self);
		if (type != ValueGetType(other))
		{
			return false;
		}
		switch (type)
		{
			case Json.ValueType.intValue:
			case Json.ValueType.uintValue:
				return *(int*)self == *(int*)other;
			case Json.ValueType.realValue:
				return *(double*)self == *(double*)other;
			case Json.ValueType.booleanValue:
				return *(byte*)self == *(byte*)other;
			case Json.ValueType.stringValue:
				return ValueAsCString(self) == ValueAsCString(other) || ValueAsCString(self) != null && ValueAsCString(other) != null && CompareText(ValueAsCString(self), ValueAsCString(other)) == 0;
			case Json.ValueType.arrayValue:
			case Json.ValueType.objectValue:
				std.MapTree* left = (std.MapTree*)(*(int*)self);
				std.MapTree* right = (std.MapTree*)(*(int*)other);
				return TreeSize(left) == TreeSize(right) && CompareMaps(left, right, false);
		}
		return true;
	}

	internal static uint ValueSize(Json.Value* self)
	{
		std.MapTree* map = (std.MapTree*)(*(int*)self);
		switch (ValueGetType(self))
		{
			case Json.ValueType.arrayValue:
				// Array members are keyed by index; the last node holds the highest.
				return TreeEmpty(map) ? 0u : (uint)(CZStringIndex(TreeNodeKey(map, *TreeRightmostNode(map))) + 1);
			case Json.ValueType.objectValue:
				return TreeSize(map);
		}
		return 0u;
	}

	internal static Json.Value* ValueResolveReference(Json.Value* self, sbyte* key, [MarshalAs(UnmanagedType.U1)] bool isStatic)
	{
		Json.Value.CZString* actualKey = stackalloc Json.Value.CZString[1];
		*(int*)actualKey = (int)(isStatic ? key : DuplicateText(key));
		*(int*)((byte*)actualKey + 4) = isStatic ? 0 : 1;
		return FindOrInsertMember(self, actualKey);
	}

	internal static Json.Value* ValueConstMember(Json.Value* self, sbyte* key)
	{
		if (ValueGetType(self) == Json.ValueType.nullValue)
		{
			return SharedNullValue;
		}
		Json.Value.CZString* actualKey = stackalloc Json.Value.CZString[1];
		*(int*)actualKey = (int)key;
		*(int*)((byte*)actualKey + 4) = 0;
		std.MapTree* map = (std.MapTree*)(*(int*)self);
		std.MapIterator* found = stackalloc std.MapIterator[1];
		TreeFind(map, found, actualKey);
		if (*(std.MapNode**)found == *(std.MapNode**)map)
		{
			return SharedNullValue;
		}
		return (Json.Value*)(*(byte**)found + 24);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ValueHasComment(Json.Value* self, Json.CommentPlacement placement)
	{
		sbyte** comments = *(sbyte***)((byte*)self + 12);
		return comments != null && comments[(int)placement] != null;
	}

	internal static void ValueSetComment(Json.Value* self, sbyte* text, Json.CommentPlacement placement)
	{
		if (*(int*)((byte*)self + 12) == 0)
		{
			Json.Value.CommentInfo* comments = (Json.Value.CommentInfo*)@new(12u);
			for (int i = 0; i < 3; i++)
			{
				ConstructCommentInfo(comments + i);
			}
			*(int*)((byte*)self + 12) = (int)comments;
		}
		// The library checks that a comment is empty or starts with '/' before storing it; this
		// stub stores any text as given.
		sbyte** slot = *(sbyte***)((byte*)self + 12) + (int)placement;
		ValueAllocatorReleaseString(null, *slot);
		*slot = DuplicateText(text);
	}
}

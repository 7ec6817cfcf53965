// Stand-in for the JSON library's value members and the map tree that holds object members:
// key and value comparison, size, member lookup and insertion, comments, value destruction.
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
	// Answers read-only lookups of missing members; nobody owns or frees it.
	private static readonly Json.Value* SharedNullValue = btc((Json.Value*)@new(16u), Json.ValueType.nullValue);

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

	// A malloc'd copy, so that bru can free it.
	private static sbyte* DuplicateText(sbyte* text)
	{
		uint length = 0u;
		while (text[length] != 0)
		{
			length++;
		}
		return (sbyte*)memmove(malloc(length + 1u), text, length + 1u);
	}

	private static std.qq* TreeNodeRight(std.qq* node)
	{
		return *(std.qq**)((byte*)node + 8);
	}

	// Lower bound (first key not less than key) or upper bound (first key greater); the head if none.
	private static std.qq* TreeBound(std.qa* self, Json.Value.CZString* key, bool upper)
	{
		std.qq* result = *(std.qq**)self;
		std.qq* node = *byh(result);
		while (*byf(node) == 0)
		{
			if (upper ? bsx(key, bxw(self, node)) : !bsx(bxw(self, node), key))
			{
				result = node;
				node = *byg(node);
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
	private static void DestroySubtree(std.qa* self, std.qq* node)
	{
		while (*byf(node) == 0)
		{
			std.qq* left = *byg(node);
			if (*byf(left) == 0)
			{
				*byg(node) = TreeNodeRight(left);
				*(std.qq**)((byte*)left + 8) = node;
				node = left;
				continue;
			}
			std.qq* right = TreeNodeRight(node);
			Json.Value.CZString* key = bxw(self, node);
			// Only policy 1 (duplicate) owns its text.
			if (*(int*)((byte*)key + 4) == 1)
			{
				bru(null, bta(key));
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
		if (type == 4 && (*(int*)((byte*)value + 8) & 256) != 0)
		{
			bru(null, btr(value));
		}
		else if (type == 6 || type == 7)
		{
			std.pt* map = (std.pt*)(*(int*)value);
			bwa(map);
			bya((std.qr*)map);
			delete(map);
		}
		sbyte** comments = *(sbyte***)((byte*)value + 12);
		if (comments != null)
		{
			for (int i = 0; i < 3; i++)
			{
				bru(null, comments[i]);
			}
			delete(comments);
		}
	}

	// The key is handed over: a new node keeps it as given; when the member exists, an owned key is freed.
	internal static Json.Value* FindOrInsertMember(Json.Value* self, Json.Value.CZString* key)
	{
		if ((sbyte)(*(int*)((byte*)self + 8)) == 0)
		{
			// A null value owns nothing but its comments, and keeps them.
			int comments = *(int*)((byte*)self + 12);
			btc(self, Json.ValueType.objectValue);
			*(int*)((byte*)self + 12) = comments;
		}
		std.qa* map = (std.qa*)(*(int*)self);
		std.qq* head = *(std.qq**)map;
		std.qq* parent = head;
		std.qq* node = *byh(head);
		bool less = true;
		while (*byf(node) == 0)
		{
			parent = node;
			less = bsx(key, bxw(map, node));
			if (!less && !bsx(bxw(map, node), key))
			{
				if (*(int*)((byte*)key + 4) == 1)
				{
					bru(null, bta(key));
				}
				return (Json.Value*)((byte*)node + 24);
			}
			node = less ? *byg(node) : TreeNodeRight(node);
		}
		node = (std.qq*)@new(40u);
		*byg(node) = head;
		*byh(node) = parent;
		*(std.qq**)((byte*)node + 8) = head;
		*bye(node) = 0;
		*byf(node) = 0;
		*(long*)bxw(map, node) = *(long*)key;
		btc((Json.Value*)((byte*)node + 24), Json.ValueType.nullValue);
		// Keep the head's first (left), root (parent) and last (right) links right.
		if (parent == head)
		{
			*byg(head) = node;
			*byh(head) = node;
			*bxs(map) = node;
		}
		else if (less)
		{
			*byg(parent) = node;
			if (*byg(head) == parent)
			{
				*byg(head) = node;
			}
		}
		else
		{
			*(std.qq**)((byte*)parent + 8) = node;
			if (*bxs(map) == parent)
			{
				*bxs(map) = node;
			}
		}
		*(int*)((byte*)map + 4) += 1;
		return (Json.Value*)((byte*)node + 24);
	}

	internal static std.qq* cbq(std.qr* self)
	{
		std.qq* head = (std.qq*)@new(40u);
		*byg(head) = head;
		*byh(head) = head;
		*(std.qq**)((byte*)head + 8) = head;
		*bye(head) = 1;
		*byf(head) = 1;
		return head;
	}

	internal static std.qq* bxp(std.qa* self, Json.Value.CZString* key)
	{
		return TreeBound(self, key, false);
	}

	internal static std.qp* cac(std.qa* self, std.qp* result, Json.Value.CZString* key)
	{
		*(std.qq**)result = TreeBound(self, key, false);
		*(std.qq**)((byte*)result + 4) = TreeBound(self, key, true);
		return result;
	}

	internal static std.pr* byn(std.pr* self)
	{
		std.qq* node = *(std.qq**)self;
		if (*byf(TreeNodeRight(node)) == 0)
		{
			node = TreeNodeRight(node);
			while (*byf(*byg(node)) == 0)
			{
				node = *byg(node);
			}
		}
		else
		{
			// Climb while coming up from a right child; the head ends the walk.
			std.qq* parent;
			while (*byf(parent = *byh(node)) == 0 && node == TreeNodeRight(parent))
			{
				node = parent;
			}
			node = parent;
		}
		*(std.qq**)self = node;
		return self;
	}

	internal static std.pr* byo(std.pr* self)
	{
		std.qq* node = *(std.qq**)self;
		if (*byf(node) != 0)
		{
			// Back from the head (end) is the last node.
			node = TreeNodeRight(node);
		}
		else if (*byf(*byg(node)) == 0)
		{
			node = *byg(node);
			while (*byf(TreeNodeRight(node)) == 0)
			{
				node = TreeNodeRight(node);
			}
		}
		else
		{
			std.qq* parent;
			while (*byf(parent = *byh(node)) == 0 && node == *byg(parent))
			{
				node = parent;
			}
			node = parent;
		}
		*(std.qq**)self = node;
		return self;
	}

	internal static void bwa(std.pt* self)
	{
		std.qq* head = *(std.qq**)self;
		DestroySubtree((std.qa*)self, *byh(head));
		*byg(head) = head;
		*byh(head) = head;
		*(std.qq**)((byte*)head + 8) = head;
		*(int*)((byte*)self + 4) = 0;
	}

	internal static Json.PathArgument* cdy(std.qc* self, std.pu* pair)
	{
		return (Json.PathArgument*)pair;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool bsx(Json.Value.CZString* self, Json.Value.CZString* other)
	{
		if (bta(self) != null)
		{
			return CompareText(bta(self), bta(other)) < 0;
		}
		return bsz(self) < bsz(other);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool bsy(Json.Value.CZString* self, Json.Value.CZString* other)
	{
		if (bta(self) != null)
		{
			return CompareText(bta(self), bta(other)) == 0;
		}
		return bsz(self) == bsz(other);
	}

	// Walks two maps of equal size pair by pair; with less, the first differing pair decides.
	private static bool CompareMaps(std.qa* left, std.qa* right, bool less)
	{
		std.qq* head = *(std.qq**)left;
		std.qq* l = *byg(head);
		std.qq* r = *byg(*(std.qq**)right);
		for (; l != head; byn((std.pr*)&l), byn((std.pr*)&r))
		{
			std.pu* a = (std.pu*)((byte*)l + 16);
			std.pu* b = (std.pu*)((byte*)r + 16);
			if (less ? MapPairLess(a, b) : !MapPairEquals(a, b))
			{
				return less;
			}
			if (less && MapPairLess(b, a))
			{
				return false;
			}
		}
		return !less;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool btl(Json.Value* self, Json.Value* other)
	{
		Json.ValueType type = btj(self);
		if (type != btj(other))
		{
			return type < btj(other);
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
				return btr(other) != null && (btr(self) == null || CompareText(btr(self), btr(other)) < 0);
			case Json.ValueType.arrayValue:
			case Json.ValueType.objectValue:
				std.qa* left = (std.qa*)(*(int*)self);
				std.qa* right = (std.qa*)(*(int*)other);
				if (bvx(left) != bvx(right))
				{
					return bvx(left) < bvx(right);
				}
				return CompareMaps(left, right, true);
		}
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool btp(Json.Value* self, Json.Value* other)
	{
		Json.ValueType type = btj(self);
		if (type != btj(other))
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
				return btr(self) == btr(other) || btr(self) != null && btr(other) != null && CompareText(btr(self), btr(other)) == 0;
			case Json.ValueType.arrayValue:
			case Json.ValueType.objectValue:
				std.qa* left = (std.qa*)(*(int*)self);
				std.qa* right = (std.qa*)(*(int*)other);
				return bvx(left) == bvx(right) && CompareMaps(left, right, false);
		}
		return true;
	}

	internal static uint bty(Json.Value* self)
	{
		std.qa* map = (std.qa*)(*(int*)self);
		switch (btj(self))
		{
			case Json.ValueType.arrayValue:
				// Array members are keyed by index; the last node holds the highest.
				return bvy(map) ? 0u : (uint)(bsz(bxw(map, *bxs(map))) + 1);
			case Json.ValueType.objectValue:
				return bvx(map);
		}
		return 0u;
	}

	internal static Json.Value* buf(Json.Value* self, sbyte* key, [MarshalAs(UnmanagedType.U1)] bool isStatic)
	{
		Json.Value.CZString* actualKey = stackalloc Json.Value.CZString[1];
		*(int*)actualKey = (int)(isStatic ? key : DuplicateText(key));
		*(int*)((byte*)actualKey + 4) = isStatic ? 0 : 1;
		return FindOrInsertMember(self, actualKey);
	}

	internal static Json.Value* dbu(Json.Value* self, sbyte* key)
	{
		if (btj(self) == Json.ValueType.nullValue)
		{
			return SharedNullValue;
		}
		Json.Value.CZString* actualKey = stackalloc Json.Value.CZString[1];
		*(int*)actualKey = (int)key;
		*(int*)((byte*)actualKey + 4) = 0;
		std.qa* map = (std.qa*)(*(int*)self);
		std.po* found = stackalloc std.po[1];
		bwc(map, found, actualKey);
		if (*(std.qq**)found == *(std.qq**)map)
		{
			return SharedNullValue;
		}
		return (Json.Value*)(*(byte**)found + 24);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool bux(Json.Value* self, Json.CommentPlacement placement)
	{
		sbyte** comments = *(sbyte***)((byte*)self + 12);
		return comments != null && comments[(int)placement] != null;
	}

	internal static void buw(Json.Value* self, sbyte* text, Json.CommentPlacement placement)
	{
		if (*(int*)((byte*)self + 12) == 0)
		{
			Json.Value.CommentInfo* comments = (Json.Value.CommentInfo*)@new(12u);
			for (int i = 0; i < 3; i++)
			{
				bsq(comments + i);
			}
			*(int*)((byte*)self + 12) = (int)comments;
		}
		sbyte** slot = *(sbyte***)((byte*)self + 12) + (int)placement;
		bru(null, *slot);
		*slot = DuplicateText(text);
	}
}

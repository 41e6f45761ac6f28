/*
 * Manages raw memory for containers and notification code. Trees are built from fixed-size nodes
 * around a self-linked head node. Vectors are held as first/last/end pointer triples. Wide and
 * narrow strings keep short text inline and longer text behind a pointer. The allocation helpers
 * reject counts whose byte size would pass 32 bits, send blocks of 4096 bytes or more through dkl
 * and smaller ones through @new, and return null for zero; BuyHeadNode and BuyMpVector build on
 * them, and the ReleaseNode and Erase helpers hand each node back with its exact byte size. The
 * notification and menu code reaches shared managers through pointers cached in atm and aqc on
 * first use, so RaiseNotification and the icon notifier always go through GetNotificationManager.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#pragma warning disable 1591


internal partial class Module1
{
	/// <summary>
	/// Frees the node pointer held at offset 4 of the holder as a 44-byte block; a zero pointer
	/// means the holder owns nothing and is left alone.
	/// </summary>
	internal static unsafe void ReleaseNode44(std.jm* self)
	{
		uint node = *(uint*)((byte*)self + 4);
		if (node != 0U)
		{
			Module1.delete((void*)node, 44U);
		}
	}

	/// <summary>
	/// Post-order erase: recursively erases the right subtree (link at offset 8), then frees the
	/// node and steps to its left child (offset 0), looping until it reaches a node whose byte 13
	/// is nonzero, which marks the head node. Recursion only follows right links, so stack depth
	/// grows with right-hand paths while left spines are walked in the loop.
	/// </summary>
	internal static unsafe void EraseTreeJa(std.ja* self, std.jc* _Al, std.iz* _Rootnode)
	{
		if (*(sbyte*)((byte*)_Rootnode + 13) == 0)
		{
			do
			{
				Module1.EraseTreeJa(self, _Al, (std.iz*)*(int*)((byte*)_Rootnode + 8));
				std.iz* node = _Rootnode;
				// The left link is read before dvy releases the node, since the node's memory
				// cannot be read afterwards.
				_Rootnode = (std.iz*)*(int*)_Rootnode;
				Module1.dvy(_Al, node);
			}
			while (*(sbyte*)((byte*)_Rootnode + 13) == 0);
		}
	}

	/// <summary>
	/// Holder teardown is the same as ReleaseNode20Js: a 20-byte node at offset 4, freed if
	/// nonzero.
	/// </summary>
	internal static unsafe void DestroyHolderJr(std.jr* self)
	{
		Module1.ReleaseNode20Js((std.js*)self);
	}

	/// <summary>
	/// Compares up to _Count UTF-16 units as unsigned values and returns -1, 0 or 1. A count of
	/// zero compares nothing and returns 0.
	/// </summary>
	internal static unsafe int CompareWideChars(char* _First1, char* _First2, uint _Count)
	{
		if (_Count > 0U)
		{
			while (*(ushort*)_First1 == *(ushort*)_First2)
			{
				_First1++;
				_First2++;
				_Count -= 1U;
				// Running out of count while every unit matched means the ranges are equal, which
				// the _Count check below turns into 0.
				if (_Count <= 0U)
				{
					break;
				}
			}
			if (_Count != 0U)
			{
				// Both pointers now rest on the first differing pair: -1 if the left unit is
				// smaller, otherwise 1. For example, "ab" against "ac" with count 2 passes 'a',
				// stops at 'b' versus 'c' and returns -1.
				int result = -1;
				if (*(ushort*)_First1 >= *(ushort*)_First2)
				{
					result = -result;
				}
				return result;
			}
			return 0;
		}
		else
		{
			return 0;
		}
	}

	internal static unsafe void DestroyHolderJt(std.jt* self)
	{
		Module1.ReleaseNode20Js((std.js*)self);
	}

	internal static unsafe void ReleaseNode20Js(std.js* self)
	{
		uint node = *(uint*)((byte*)self + 4);
		if (node != 0U)
		{
			Module1.delete((void*)node, 20U);
		}
	}

	/// <summary>
	/// Same walk as EraseTreeJa, but each node is freed directly as a 20-byte block.
	/// </summary>
	internal static unsafe void EraseTreeJe(std.je* self, std.jg* _Al, std.jf* _Rootnode)
	{
		if (*(sbyte*)((byte*)_Rootnode + 13) == 0)
		{
			do
			{
				Module1.EraseTreeJe(self, _Al, (std.jf*)*(int*)((byte*)_Rootnode + 8));
				std.jf* node = _Rootnode;
				_Rootnode = (std.jf*)*(int*)_Rootnode;
				Module1.delete((void*)node, 20U);
			}
			while (*(sbyte*)((byte*)_Rootnode + 13) == 0);
		}
	}

	/// <summary>
	/// Hands the same address to dxz as both tree and allocator, because the allocator lives at the
	/// tree's own address.
	/// </summary>
	internal static unsafe void DestroyTreeKj(std.kj* self)
	{
		Module1.dxz((std.kt*)self, (std.kv*)self);
	}

	/// <summary>
	/// A tree iterator is just the node pointer in its first word; _Plist is not stored.
	/// </summary>
	internal static unsafe std.ko* InitTreeIteratorKo(std.ko* self, std.ks* _Pnode, std.kt* _Plist)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	/// <summary>
	/// The allocator is reached at the container's own address, so the cast returns self unchanged.
	/// </summary>
	internal static unsafe std.kx* GetAllocatorKr(std.kr* self)
	{
		return (std.kx*)self;
	}

	/// <summary>
	/// Vector layout is first at offset 0, last at 4 and end of storage at 8. While last differs
	/// from end there is spare room and dyr appends in place. When they are equal the storage is
	/// full, and dys is called with the current last pointer instead.
	/// </summary>
	internal static unsafe CALLBACK_CONTEXT* PushBackContext(std.km* self, CALLBACK_CONTEXT* _Buf)
	{
		uint last = *(uint*)((byte*)self + 4);
		if ((int)last != *(int*)((byte*)self + 8))
		{
			return Module1.dyr(self, _Buf);
		}
		return Module1.dys(self, last, _Buf);
	}

	/// <summary>
	/// Builds an empty tree's head node: one 52-byte node whose links at 0, 4 and 8 all point to
	/// itself, with bytes 12 and 13 set to 1. Because byte 13 is the erase loops' stop test and the
	/// root link at offset 4 is the head itself, erasing an empty tree frees nothing.
	/// </summary>
	internal static unsafe std.ks* BuyHeadNodeKs(std.kv* _Al)
	{
		std.ks* node = Module1.AllocateNodesKs(_Al, 1U);
		*(int*)node = (int)node;
		*(int*)((byte*)node + 4) = (int)node;
		*(int*)((byte*)node + 8) = (int)node;
		*(sbyte*)((byte*)node + 12) = 1;
		*(sbyte*)((byte*)node + 13) = 1;
		return node;
	}

	/// <summary>
	/// Same head node shape as BuyHeadNodeKs, built from a 44-byte node.
	/// </summary>
	internal static unsafe std.lb* BuyHeadNodeLb(std.kx* _Al)
	{
		std.lb* node = Module1.AllocateNodesLb(_Al, 1U);
		*(int*)node = (int)node;
		*(int*)((byte*)node + 4) = (int)node;
		*(int*)((byte*)node + 8) = (int)node;
		*(sbyte*)((byte*)node + 12) = 1;
		*(sbyte*)((byte*)node + 13) = 1;
		return node;
	}

	/// <summary>
	/// A context holds two wide strings, one at offset 0 and one at 24. For each string, dlw is
	/// called on the target and then dlz copies from the source. The address checks skip that pair
	/// of calls when a string would be assigned to itself, so self-assignment returns self
	/// untouched.
	/// </summary>
	internal static unsafe CALLBACK_CONTEXT* AssignContext(CALLBACK_CONTEXT* self, CALLBACK_CONTEXT* other)
	{
		if (self != other)
		{
			Module1.dlw((std.ay*)self);
			Module1.dlz((std.ay*)self, (std.ay*)other);
		}
		std.ay* source = (std.ay*)((byte*)other + 24);
		std.ay* target = (std.ay*)((byte*)self + 24);
		if (target != source)
		{
			Module1.dlw(target);
			Module1.dlz(target, source);
		}
		return self;
	}

	/// <summary>
	/// dyb is only called when the pointer at offset 4 is nonzero; it receives that pointer and the
	/// value at offset 0.
	/// </summary>
	internal static unsafe void DestroyVectorLc(std.lc* self)
	{
		uint first = *(uint*)((byte*)self + 4);
		if (first != 0U)
		{
			Module1.dyb(first, *(int*)self);
		}
	}

	internal static unsafe std.ks* AllocateNodesKs(std.kv* self, uint _Count)
	{
		if (_Count > 82595524U)
		{
			Module1.dis();
		}
		uint byteCount = _Count * 52U;
		void* memory;
		if (byteCount >= 4096U)
		{
			memory = Module1.dkl(byteCount);
		}
		else if (byteCount != 0U)
		{
			memory = Module1.@new(byteCount);
		}
		else
		{
			memory = null;
		}
		return (std.ks*)memory;
	}

	/// <summary>
	/// Same scheme for 44-byte nodes: 97612893 * 44 = 4294967292 is the last count that fits in 32
	/// bits.
	/// </summary>
	internal static unsafe std.lb* AllocateNodesLb(std.kx* self, uint _Count)
	{
		if (_Count > 97612893U)
		{
			Module1.dis();
		}
		uint byteCount = _Count * 44U;
		void* memory;
		if (byteCount >= 4096U)
		{
			memory = Module1.dkl(byteCount);
		}
		else if (byteCount != 0U)
		{
			memory = Module1.@new(byteCount);
		}
		else
		{
			memory = null;
		}
		return (std.lb*)memory;
	}

	/// <summary>
	/// A wide string keeps its text inline at offset 0 while the capacity at offset 20 is below 8.
	/// From a capacity of 8 upward, offset 0 holds a pointer to the text instead. Lengths at offset
	/// 16 are compared first, so CompareWideChars only runs on strings of equal length.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool WideStringEquals(std.ay* self, std.ay* _Right)
	{
		char* right = (char*)_Right;
		if (8U <= *(uint*)((byte*)_Right + 20))
		{
			right = (char*)*(int*)_Right;
		}
		char* left = (char*)self;
		if (8U <= *(uint*)((byte*)self + 20))
		{
			left = (char*)*(int*)self;
		}
		uint length = *(uint*)((byte*)self + 16);
		return (int)length == *(int*)((byte*)_Right + 16) && Module1.CompareWideChars(left, right, length) == 0;
	}

	internal static unsafe void DestroyHolderLi(std.li* self)
	{
		Module1.ReleaseNode52Lg((std.lg*)self);
	}

	internal static unsafe void ReleaseNode44Le(std.le* self)
	{
		uint node = *(uint*)((byte*)self + 4);
		if (node != 0U)
		{
			Module1.delete((void*)node, 44U);
		}
	}

	/// <summary>
	/// Frees the 52-byte node held at offset 4, the size matching AllocateNodesKs.
	/// </summary>
	internal static unsafe void ReleaseNode52Lg(std.lg* self)
	{
		uint node = *(uint*)((byte*)self + 4);
		if (node != 0U)
		{
			Module1.delete((void*)node, 52U);
		}
	}

	/// <summary>
	/// Same post-order walk as EraseTreeJa, handing each node to dzh with the allocator.
	/// </summary>
	internal static unsafe void EraseTreeKt(std.kt* self, std.kv* _Al, std.ks* _Rootnode)
	{
		if (*(sbyte*)((byte*)_Rootnode + 13) == 0)
		{
			do
			{
				Module1.EraseTreeKt(self, _Al, (std.ks*)*(int*)((byte*)_Rootnode + 8));
				std.ks* node = _Rootnode;
				_Rootnode = (std.ks*)*(int*)_Rootnode;
				Module1.dzh(_Al, node);
			}
			while (*(sbyte*)((byte*)_Rootnode + 13) == 0);
		}
	}

	/// <summary>
	/// Post-order walk over 44-byte nodes, releasing each through dzj.
	/// </summary>
	internal static unsafe void EraseTreeKw(std.kw* self, std.kx* _Al, std.lb* _Rootnode)
	{
		if (*(sbyte*)((byte*)_Rootnode + 13) == 0)
		{
			do
			{
				Module1.EraseTreeKw(self, _Al, (std.lb*)*(int*)((byte*)_Rootnode + 8));
				std.lb* node = _Rootnode;
				_Rootnode = (std.lb*)*(int*)_Rootnode;
				Module1.dzj(_Al, node);
			}
			while (*(sbyte*)((byte*)_Rootnode + 13) == 0);
		}
	}

	/// <summary>
	/// Capacity in elements is (end - first) / 48, and the proposal grows it by half: a capacity of
	/// 10 gives 15. The test capacity &gt; 89478485 - half avoids overflowing the sum and caps the
	/// result at 89478485, the most 48-byte elements whose size fits in 32 bits. If the grown value
	/// is still below _Newsize, _Newsize wins: capacity 10 with _Newsize 20 returns 20.
	/// </summary>
	internal static unsafe uint GrowCapacityContexts(std.km* self, uint _Newsize)
	{
		uint capacity = (uint)((*(int*)((byte*)self + 8) - *(int*)self) / 48);
		uint half = capacity >> 1;
		if (capacity > 89478485U - half)
		{
			return 89478485U;
		}
		uint grown = half + capacity;
		if (grown >= _Newsize)
		{
			return grown;
		}
		return _Newsize;
	}

	/// <summary>
	/// 48-byte contexts use the same bound as GrowCapacityContexts; 89478485 * 48 = 4294967280.
	/// </summary>
	internal static unsafe CALLBACK_CONTEXT* AllocateContexts(std.ku* self, uint _Count)
	{
		if (_Count > 89478485U)
		{
			Module1.dis();
		}
		uint byteCount = _Count * 48U;
		void* memory;
		if (byteCount >= 4096U)
		{
			memory = Module1.dkl(byteCount);
		}
		else if (byteCount != 0U)
		{
			memory = Module1.@new(byteCount);
		}
		else
		{
			memory = null;
		}
		return (CALLBACK_CONTEXT*)memory;
	}

	/// <summary>
	/// Same post-order walk as EraseTreeKw, releasing each node through dzj.
	/// </summary>
	internal static unsafe void EraseSubtreeKw(std.kw* self, std.kx* _Al, std.lb* _Rootnode)
	{
		if (*(sbyte*)((byte*)_Rootnode + 13) == 0)
		{
			do
			{
				Module1.EraseSubtreeKw(self, _Al, (std.lb*)*(int*)((byte*)_Rootnode + 8));
				std.lb* node = _Rootnode;
				_Rootnode = (std.lb*)*(int*)_Rootnode;
				Module1.dzj(_Al, node);
			}
			while (*(sbyte*)((byte*)_Rootnode + 13) == 0);
		}
	}

	/// <summary>
	/// Only the member at offset 104 is handled here: eaz is called on it first, then giz on the
	/// same address.
	/// </summary>
	internal static unsafe void DestroyMo(std.mo* self)
	{
		std.mo* member = (std.mo*)((byte*)self + 104);
		Module1.eaz(member);
		Module1.giz((std.bg*)member);
	}

	internal static unsafe void DestroyMp(Obrotro.mp* self)
	{
		Module1.ebg(self);
	}

	internal static unsafe void DestroyStringVector(std.em* self)
	{
		Module1.dlu(self);
	}

	/// <summary>
	/// Zeroing first, last and end gives an empty vector with no storage. The first PushBackString
	/// on it sees last equal to end and takes the ecn path.
	/// </summary>
	internal static unsafe std.em* InitStringVector(std.em* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	/// <summary>
	/// Stores only the element pointer; the vector argument is not kept.
	/// </summary>
	internal static unsafe std.ly* InitStringVectorIterator(std.ly* self, std.ay* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)self = (int)_Parg;
		return self;
	}

	internal static unsafe std.ml* InitTreeIteratorMl(std.ml* self, std.mt* _Pnode, std.mu* _Plist)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	/// <summary>
	/// Puts a fresh head node into the head pointer at offset 0.
	/// </summary>
	internal static unsafe void InitTreeMs(std.ms* self)
	{
		*(int*)self = (int)Module1.BuyHeadNodeMt((std.mv*)self);
	}

	/// <summary>
	/// Builds a flag set from mode bits. Mode bit 1 clear starts from 4, otherwise from 0. Bit 2
	/// clear adds 2, bit 8 adds 8 and bit 4 adds 16. Traced: mode 1 gives 0 | 2 = 2, mode 2 gives
	/// 4, mode 3 gives 0, and mode 9 (8 | 1) gives 2 | 8 = 10.
	/// </summary>
	internal static int TranslateOpenMode(int _Mode)
	{
		int flags = 0;
		int initial;
		if ((_Mode & 1) != 0)
		{
			initial = flags;
		}
		else
		{
			initial = 4;
		}
		flags = initial;
		if ((_Mode & 2) == 0)
		{
			flags |= 2;
		}
		if ((_Mode & 8) != 0)
		{
			flags |= 8;
		}
		if ((_Mode & 4) != 0)
		{
			flags |= 16;
		}
		return flags;
	}

	/// <summary>
	/// String elements are 24 bytes. When there is room, dln fills the slot at last, and only then
	/// is last advanced by 24 and the filled slot returned, so last never covers a slot that was
	/// not filled. A full vector goes to ecn with the current last pointer.
	/// </summary>
	internal static unsafe std.ay* PushBackString(std.em* self, std.ay* _Val)
	{
		int* last = (int*)((byte*)self + 4);
		uint lastValue = (uint)*last;
		if ((int)lastValue != *(int*)((byte*)self + 8))
		{
			Module1.dln((std.ay*)*last, _Val);
			int inserted = *last;
			*last = inserted + 24;
			return (std.ay*)inserted;
		}
		return Module1.ecn(self, lastValue, _Val);
	}

	/// <summary>
	/// Same head node shape as BuyHeadNodeKs, built from a 44-byte node.
	/// </summary>
	internal static unsafe std.mt* BuyHeadNodeMt(std.mv* _Al)
	{
		std.mt* node = Module1.AllocateNodesMt(_Al, 1U);
		*(int*)node = (int)node;
		*(int*)((byte*)node + 4) = (int)node;
		*(int*)((byte*)node + 8) = (int)node;
		*(sbyte*)((byte*)node + 12) = 1;
		*(sbyte*)((byte*)node + 13) = 1;
		return node;
	}

	/// <summary>
	/// Same bound as AllocateNodesLb for 44-byte nodes.
	/// </summary>
	internal static unsafe std.mt* AllocateNodesMt(std.mv* self, uint _Count)
	{
		if (_Count > 97612893U)
		{
			Module1.dis();
		}
		uint byteCount = _Count * 44U;
		void* memory;
		if (byteCount >= 4096U)
		{
			memory = Module1.dkl(byteCount);
		}
		else if (byteCount != 0U)
		{
			memory = Module1.@new(byteCount);
		}
		else
		{
			memory = null;
		}
		return (std.mt*)memory;
	}

	internal static unsafe void DestroyHolderMz(std.mz* self)
	{
		Module1.ReleaseNode44My((std.my*)self);
	}

	/// <summary>
	/// Frees the 44-byte node held at offset 4, if any.
	/// </summary>
	internal static unsafe void ReleaseNode44My(std.my* self)
	{
		uint node = *(uint*)((byte*)self + 4);
		if (node != 0U)
		{
			Module1.delete((void*)node, 44U);
		}
	}

	/// <summary>
	/// Post-order walk over 44-byte nodes, releasing each through eco.
	/// </summary>
	internal static unsafe void EraseTreeMu(std.mu* self, std.mv* _Al, std.mt* _Rootnode)
	{
		if (*(sbyte*)((byte*)_Rootnode + 13) == 0)
		{
			do
			{
				Module1.EraseTreeMu(self, _Al, (std.mt*)*(int*)((byte*)_Rootnode + 8));
				std.mt* node = _Rootnode;
				_Rootnode = (std.mt*)*(int*)_Rootnode;
				Module1.eco(_Al, node);
			}
			while (*(sbyte*)((byte*)_Rootnode + 13) == 0);
		}
	}

	/// <summary>
	/// Same growth rule as GrowCapacityContexts for 24-byte strings, capped at 178956970 (178956970
	/// * 24 = 4294967280). A capacity of 4 proposes 6.
	/// </summary>
	internal static unsafe uint GrowCapacityStrings(std.em* self, uint _Newsize)
	{
		uint capacity = (uint)((*(int*)((byte*)self + 8) - *(int*)self) / 24);
		uint half = capacity >> 1;
		if (capacity > 178956970U - half)
		{
			return 178956970U;
		}
		uint grown = half + capacity;
		if (grown >= _Newsize)
		{
			return grown;
		}
		return _Newsize;
	}

	/// <summary>
	/// Release counterpart for placement construction; its body is empty, so it frees nothing.
	/// </summary>
	internal static unsafe void delete(void* pointer, void* place, e.__clr_placement_new_t tag)
	{
	}

	internal static unsafe void DestroyTreeNu(std.nu* self)
	{
		Module1.ege((std.oe*)self, (std.oh*)self);
	}

	/// <summary>
	/// The tree is at offset 4, after a leading int, and egb is given that address as both tree and
	/// allocator.
	/// </summary>
	internal static unsafe void DestroyNv(std.nv* self)
	{
		std.nw* tree = (std.nw*)((byte*)self + 4);
		Module1.egb((std.oc*)tree, (std.og*)tree);
	}

	/// <summary>
	/// Same room check as PushBackContext, with 8-byte elements; the result of ehg or ehh is
	/// discarded here, while EmplaceBackMp returns it.
	/// </summary>
	internal static unsafe void PushBackMp(std.oa* self, Obrotro.mp* _Val)
	{
		uint last = *(uint*)((byte*)self + 4);
		if ((int)last != *(int*)((byte*)self + 8))
		{
			Module1.ehg(self, _Val);
			return;
		}
		Module1.ehh(self, last, _Val);
	}

	internal static unsafe void DestroyMpVector(std.oa* self)
	{
		Module1.efp(self);
	}

	/// <summary>
	/// The three pointers are zeroed first, so egg starts from an empty vector. It receives the
	/// element count as (last - first) &gt;&gt; 3 for 8-byte elements, so 24 bytes gives 3, plus
	/// the addresses of _Right's first and last fields.
	/// </summary>
	[SpecialName]
	internal static unsafe std.oa* CopyMpVector(std.oa* self, std.oa* _Right)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		std.oa* rightLast = (std.oa*)((byte*)_Right + 4);
		Module1.egg(self, (uint)(*(int*)rightLast - *(int*)_Right >> 3), (Obrotro.mp**)_Right, (Obrotro.mp**)rightLast);
		return self;
	}

	internal static unsafe std.nm* InitMpVectorIterator(std.nm* self, Obrotro.mp* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)self = (int)_Parg;
		return self;
	}

	internal static unsafe std.of* InitTreeIteratorOf(std.of* self, std.od* _Pnode, std.oe* _Plist)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	internal static unsafe std.og* GetAllocatorNy(std.ny* self)
	{
		return (std.og*)self;
	}

	internal static unsafe std.oh* GetAllocatorNz(std.nz* self)
	{
		return (std.oh*)self;
	}

	/// <summary>
	/// The self check matters because ClearTreeNz runs before egk: on self-assignment, clearing
	/// would empty the source before egk could copy from it.
	/// </summary>
	internal static unsafe std.nz* AssignTreeNz(std.nz* self, std.nz* _Right)
	{
		if (self == _Right)
		{
			return self;
		}
		Module1.ClearTreeNz(self);
		Module1.egk(self, _Right);
		return self;
	}

	/// <summary>
	/// Head and size are zeroed before the head node is bought; the size stays 0 and the head
	/// pointer is then replaced by the new node.
	/// </summary>
	internal static unsafe std.nz* InitTreeNz(std.nz* self, std.oi* _Parg)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)self = (int)Module1.BuyHeadNodeOd((std.oh*)self);
		return self;
	}

	/// <summary>
	/// The root is the head's link at offset 4. The loop is the EraseTreeOe walk written out for
	/// the top level. Afterwards the head's three links point back at itself and the size at offset
	/// 4 is set to 0, the same shape BuyHeadNodeOd creates.
	/// </summary>
	internal static unsafe void ClearTreeNz(std.nz* self)
	{
		std.od* head = (std.od*)*(int*)self;
		std.od* node = (std.od*)*(int*)((byte*)head + 4);
		if (*(sbyte*)((byte*)node + 13) == 0)
		{
			do
			{
				Module1.EraseTreeOe((std.oe*)self, (std.oh*)self, (std.od*)*(int*)((byte*)node + 8));
				std.od* erased = node;
				node = (std.od*)*(int*)node;
				Module1.FreeNodeOd((std.oh*)self, erased);
			}
			while (*(sbyte*)((byte*)node + 13) == 0);
		}
		*(int*)((byte*)head + 4) = (int)head;
		*(int*)head = (int)head;
		*(int*)((byte*)head + 8) = (int)head;
		*(int*)((byte*)self + 4) = 0;
	}

	/// <summary>
	/// Same reset as ClearTreeNz, with the whole tree handed to EraseTreeOc from the root.
	/// </summary>
	internal static unsafe void ClearTreeNy(std.ny* self)
	{
		std.ob* head = (std.ob*)*(int*)self;
		Module1.EraseTreeOc((std.oc*)self, (std.og*)self, (std.ob*)*(int*)((byte*)head + 4));
		*(int*)((byte*)head + 4) = (int)head;
		*(int*)head = (int)head;
		*(int*)((byte*)head + 8) = (int)head;
		*(int*)((byte*)self + 4) = 0;
	}

	internal static unsafe Obrotro.mp* EmplaceBackMp(std.oa* self, Obrotro.mp* _Val)
	{
		uint last = *(uint*)((byte*)self + 4);
		if ((int)last != *(int*)((byte*)self + 8))
		{
			return Module1.ehg(self, _Val);
		}
		return Module1.ehh(self, last, _Val);
	}

	/// <summary>
	/// Visits 8-byte elements from _First up to, but not including, _Last; an empty range does
	/// nothing.
	/// </summary>
	internal static unsafe void DestroyMpRange(Obrotro.mp* _First, Obrotro.mp* _Last, std.oj* _Al)
	{
		while (_First != _Last)
		{
			Module1.ebg(_First);
			_First = (Obrotro.mp*)((byte*)_First + 8);
		}
	}

	/// <summary>
	/// Same head node shape as BuyHeadNodeKs, built from a 28-byte node.
	/// </summary>
	internal static unsafe std.od* BuyHeadNodeOd(std.oh* _Al)
	{
		std.od* node = Module1.AllocateNodesOd(_Al, 1U);
		*(int*)node = (int)node;
		*(int*)((byte*)node + 4) = (int)node;
		*(int*)((byte*)node + 8) = (int)node;
		*(sbyte*)((byte*)node + 12) = 1;
		*(sbyte*)((byte*)node + 13) = 1;
		return node;
	}

	/// <summary>
	/// Uses FreeNodeOd, so each node's stored value is torn down before its 28 bytes are freed.
	/// </summary>
	internal static unsafe void EraseTreeOe(std.oe* self, std.oh* _Al, std.od* _Rootnode)
	{
		if (*(sbyte*)((byte*)_Rootnode + 13) == 0)
		{
			do
			{
				Module1.EraseTreeOe(self, _Al, (std.od*)*(int*)((byte*)_Rootnode + 8));
				std.od* node = _Rootnode;
				_Rootnode = (std.od*)*(int*)_Rootnode;
				Module1.FreeNodeOd(_Al, node);
			}
			while (*(sbyte*)((byte*)_Rootnode + 13) == 0);
		}
	}

	internal static unsafe void EraseTreeOc(std.oc* self, std.og* _Al, std.ob* _Rootnode)
	{
		if (*(sbyte*)((byte*)_Rootnode + 13) == 0)
		{
			do
			{
				Module1.EraseTreeOc(self, _Al, (std.ob*)*(int*)((byte*)_Rootnode + 8));
				std.ob* node = _Rootnode;
				_Rootnode = (std.ob*)*(int*)_Rootnode;
				Module1.delete((void*)node, 20U);
			}
			while (*(sbyte*)((byte*)_Rootnode + 13) == 0);
		}
	}

	/// <summary>
	/// The leading int is copied. A fresh empty tree with its own head node is built at offset 4
	/// and then swapped with other's tree.
	/// </summary>
	internal static unsafe std.nv* MoveNv(std.nv* self, std.nv* other)
	{
		*(int*)self = *(int*)other;
		std.nw* tree = (std.nw*)((byte*)self + 4);
		*(int*)tree = 0;
		*(int*)((byte*)tree + 4) = 0;
		*(int*)tree = (int)Module1.BuyHeadNodeOb((std.og*)tree);
		// Swapping rather than copying gives self other's nodes and leaves other holding the fresh
		// empty tree, so other still has a valid head node when it is later destroyed.
		Module1.SwapTreeNy((std.ny*)tree, (std.ny*)((byte*)other + 4));
		return self;
	}

	/// <summary>
	/// The owner holds a vector pointer in its first word; efp only runs when that pointer is
	/// nonzero.
	/// </summary>
	internal static unsafe void ReleaseMpVectorOwner(std.oo* self)
	{
		uint vector = *(uint*)self;
		if (vector != 0U)
		{
			Module1.efp((std.oa*)vector);
		}
	}

	/// <summary>
	/// 28-byte nodes: 153391689 * 28 = 4294967292 is the last count that fits in 32 bits.
	/// </summary>
	internal static unsafe std.od* AllocateNodesOd(std.oh* self, uint _Count)
	{
		if (_Count > 153391689U)
		{
			Module1.dis();
		}
		uint byteCount = _Count * 28U;
		void* memory;
		if (byteCount >= 4096U)
		{
			memory = Module1.dkl(byteCount);
		}
		else if (byteCount != 0U)
		{
			memory = Module1.@new(byteCount);
		}
		else
		{
			memory = null;
		}
		return (std.od*)memory;
	}

	/// <summary>
	/// Finds the length of the zero-terminated _Ptr by scanning for the terminator: "abc" gives 3
	/// and an empty string gives 0. That length must equal the string's size at offset 16 before
	/// the characters are compared.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool WideStringEquals(std.ay* self, char* _Ptr)
	{
		char* end = _Ptr;
		if (*(short*)_Ptr != 0)
		{
			do
			{
				end++;
			}
			while (*(short*)end != 0);
		}
		int length = (int)(end - _Ptr);
		char* text = (char*)self;
		if (8U <= *(uint*)((byte*)self + 20))
		{
			text = (char*)*(int*)self;
		}
		uint size = *(uint*)((byte*)self + 16);
		return (int)size == length && Module1.CompareWideChars(text, _Ptr, size) == 0;
	}

	internal static unsafe void DestroyHolderOs(std.os* self)
	{
		Module1.ReleaseNode28Oq((std.oq*)self);
	}

	/// <summary>
	/// Frees the 28-byte node held at offset 4, matching AllocateNodesOd.
	/// </summary>
	internal static unsafe void ReleaseNode28Oq(std.oq* self)
	{
		uint node = *(uint*)((byte*)self + 4);
		if (node != 0U)
		{
			Module1.delete((void*)node, 28U);
		}
	}

	/// <summary>
	/// Sets first and last to the new block and end to block + capacity * 8, so a capacity of 4
	/// puts end 32 bytes past first. A capacity of 0 gets null from AllocateMp, and all three
	/// pointers become null.
	/// </summary>
	internal static unsafe void BuyMpVector(std.oa* self, uint _Newcapacity)
	{
		Obrotro.mp* first = Module1.AllocateMp((std.oj*)self, _Newcapacity);
		*(int*)self = (int)first;
		*(int*)((byte*)self + 4) = (int)first;
		*(int*)((byte*)self + 8) = (int)((byte*)first + _Newcapacity * 8);
	}

	/// <summary>
	/// Swapping only the head pointer and the size moves whole trees without touching any node.
	/// </summary>
	internal static unsafe void SwapTreeNy(std.ny* self, std.ny* _Right)
	{
		int head = *(int*)self;
		*(int*)self = *(int*)_Right;
		*(int*)_Right = head;
		int size = *(int*)((byte*)self + 4);
		*(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
		*(int*)((byte*)_Right + 4) = size;
	}

	/// <summary>
	/// 8-byte elements: 536870911 * 8 = 4294967288 is the last count that fits in 32 bits.
	/// </summary>
	internal static unsafe Obrotro.mp* AllocateMp(std.oj* self, uint _Count)
	{
		if (_Count > 536870911U)
		{
			Module1.dis();
		}
		uint byteCount = _Count * 8U;
		void* memory;
		if (byteCount >= 4096U)
		{
			memory = Module1.dkl(byteCount);
		}
		else if (byteCount != 0U)
		{
			memory = Module1.@new(byteCount);
		}
		else
		{
			memory = null;
		}
		return (Obrotro.mp*)memory;
	}

	/// <summary>
	/// The node's value starts at offset 16, and its tree sits 4 bytes further in; egb tears that
	/// tree down before the 28-byte node itself is freed.
	/// </summary>
	internal static unsafe void FreeNodeOd(std.oh* _Al, std.od* _Ptr)
	{
		std.nv* value = (std.nv*)((byte*)_Ptr + 16);
		std.nw* tree = (std.nw*)((byte*)value + 4);
		Module1.egb((std.oc*)tree, (std.og*)tree);
		Module1.delete((void*)_Ptr, 28U);
	}

	/// <summary>
	/// Same head node shape as BuyHeadNodeKs, built from a 20-byte node.
	/// </summary>
	internal static unsafe std.ob* BuyHeadNodeOb(std.og* _Al)
	{
		std.ob* node = Module1.AllocateNodesOb(_Al, 1U);
		*(int*)node = (int)node;
		*(int*)((byte*)node + 4) = (int)node;
		*(int*)((byte*)node + 8) = (int)node;
		*(sbyte*)((byte*)node + 12) = 1;
		*(sbyte*)((byte*)node + 13) = 1;
		return node;
	}

	/// <summary>
	/// egb is only called when the pointer at offset 4 is nonzero; it receives that pointer and the
	/// value at offset 0.
	/// </summary>
	internal static unsafe void DestroyVectorOw(std.ow* self)
	{
		uint first = *(uint*)((byte*)self + 4);
		if (first != 0U)
		{
			Module1.egb(first, *(int*)self);
		}
	}

	/// <summary>
	/// Walks from first (offset 0) to last (offset 4) in 8-byte steps, calling ebg on each element;
	/// equal pointers mean no elements.
	/// </summary>
	internal static unsafe void DestroyMpElements(std.ox* self)
	{
		Obrotro.mp* last = (Obrotro.mp*)*(int*)((byte*)self + 4);
		Obrotro.mp* current = (Obrotro.mp*)*(int*)self;
		if (current != last)
		{
			do
			{
				Module1.ebg(current);
				current = (Obrotro.mp*)((byte*)current + 8);
			}
			while (current != last);
		}
	}

	internal static unsafe void DestroyHolderOy(std.oy* self)
	{
		Module1.ReleaseNode20Oz((std.oz*)self);
	}

	/// <summary>
	/// 20-byte nodes: 214748364 * 20 = 4294967280 is the last count that fits in 32 bits.
	/// </summary>
	internal static unsafe std.ob* AllocateNodesOb(std.og* self, uint _Count)
	{
		if (_Count > 214748364U)
		{
			Module1.dis();
		}
		uint byteCount = _Count * 20U;
		void* memory;
		if (byteCount >= 4096U)
		{
			memory = Module1.dkl(byteCount);
		}
		else if (byteCount != 0U)
		{
			memory = Module1.@new(byteCount);
		}
		else
		{
			memory = null;
		}
		return (std.ob*)memory;
	}

	/// <summary>
	/// Same growth rule as GrowCapacityContexts for 8-byte elements, with &gt;&gt; 3 turning bytes
	/// into a count and a cap of 536870911.
	/// </summary>
	internal static unsafe uint GrowCapacityMp(std.oa* self, uint _Newsize)
	{
		uint capacity = (uint)(*(int*)((byte*)self + 8) - *(int*)self >> 3);
		uint half = capacity >> 1;
		if (capacity > 536870911U - half)
		{
			return 536870911U;
		}
		uint grown = half + capacity;
		if (grown >= _Newsize)
		{
			return grown;
		}
		return _Newsize;
	}

	internal static unsafe void DestroyHolderPa(std.pa* self)
	{
		Module1.ReleaseNode20Oz((std.oz*)self);
	}

	/// <summary>
	/// Frees the 20-byte node held at offset 4, matching AllocateNodesOb.
	/// </summary>
	internal static unsafe void ReleaseNode20Oz(std.oz* self)
	{
		uint node = *(uint*)((byte*)self + 4);
		if (node != 0U)
		{
			Module1.delete((void*)node, 20U);
		}
	}

	/// <summary>
	/// Same walk as EraseTreeOe, freeing nodes and their values through FreeNodeOd.
	/// </summary>
	internal static unsafe void EraseSubtreeOe(std.oe* self, std.oh* _Al, std.od* _Rootnode)
	{
		if (*(sbyte*)((byte*)_Rootnode + 13) == 0)
		{
			do
			{
				Module1.EraseSubtreeOe(self, _Al, (std.od*)*(int*)((byte*)_Rootnode + 8));
				std.od* node = _Rootnode;
				_Rootnode = (std.od*)*(int*)_Rootnode;
				Module1.FreeNodeOd(_Al, node);
			}
			while (*(sbyte*)((byte*)_Rootnode + 13) == 0);
		}
	}

	/// <summary>
	/// Same walk as EraseTreeOc, freeing 20-byte nodes directly.
	/// </summary>
	internal static unsafe void EraseSubtreeOc(std.oc* self, std.og* _Al, std.ob* _Rootnode)
	{
		if (*(sbyte*)((byte*)_Rootnode + 13) == 0)
		{
			do
			{
				Module1.EraseSubtreeOc(self, _Al, (std.ob*)*(int*)((byte*)_Rootnode + 8));
				std.ob* node = _Rootnode;
				_Rootnode = (std.ob*)*(int*)_Rootnode;
				Module1.delete((void*)node, 20U);
			}
			while (*(sbyte*)((byte*)_Rootnode + 13) == 0);
		}
	}

	/// <summary>
	/// Creates the shared menu manager on the first call and caches it in aqc; later calls return
	/// the cached pointer. The block is 1 byte. The flag and finally release it only if the step
	/// between allocation and caching does not complete.
	/// </summary>
	internal static unsafe CGenericMenuManager* GetMenuManager()
	{
		if (Module1.aqc == null)
		{
			CGenericMenuManager* memory = (CGenericMenuManager*)Module1.@new(1U);
			bool constructed = false;
			CGenericMenuManager* manager;
			try
			{
				manager = memory;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete((void*)memory, 1U);
				}
			}
			Module1.aqc = manager;
		}
		return Module1.aqc;
	}

	/// <summary>
	/// Registers ejq through _atexit_m so that it runs at exit.
	/// </summary>
	internal static unsafe void RegisterExitHandler()
	{
		Module1._atexit_m((delegate*<void>)&Module1.ejq);
	}

	/// <summary>
	/// Creates the 32-byte notification manager on first use, constructing it through ejs, and
	/// caches it in atm. If ejs throws, the flag stays false and finally frees the block, so no
	/// half-built manager is cached. A null allocation leaves atm null, so the next call tries
	/// again.
	/// </summary>
	internal static unsafe CGenericNotificationManager* GetNotificationManager()
	{
		if (Module1.atm == null)
		{
			CGenericNotificationManager* memory = (CGenericNotificationManager*)Module1.@new(32U);
			bool constructed = false;
			CGenericNotificationManager* manager;
			try
			{
				if (memory != null)
				{
					manager = Module1.ejs(memory);
					constructed = true;
				}
				else
				{
					manager = null;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete((void*)memory, 32U);
				}
			}
			Module1.atm = manager;
		}
		return Module1.atm;
	}

	/// <summary>
	/// Looks up the notification for uInternalID on the shared manager. If eju finds none, the
	/// result is 0 and nothing is raised.
	/// </summary>
	internal static unsafe int RaiseNotification(sbyte* szUniqueName, uint uInternalID, uint uParam1, uint uParam2)
	{
		NotificationNamespace.Notification* notification = Module1.eju(Module1.GetNotificationManager(), uInternalID);
		int result;
		if (notification != null)
		{
			result = Module1.esn(notification, szUniqueName, uInternalID, uParam1, uParam2);
		}
		else
		{
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Returns 19 whatever item is passed; neither argument is read.
	/// </summary>
	internal static unsafe int HandleWorkItem(CGenericNotificationManager* self, CGenericWorkItem* Item)
	{
		return 19;
	}

	internal static unsafe void DestroyNotificationPackage(_UEM_USER_NOTIFICATION_PACKAGE* self)
	{
		Module1.dqy((Obrotro.ed*)self);
	}

	/// <summary>
	/// Registers name with the shared manager through ekg; self is returned without being written.
	/// </summary>
	internal static unsafe IconNotifier* CreateIconNotifier(IconNotifier* self, std.ay* name)
	{
		Module1.ekg(Module1.GetNotificationManager(), name);
		return self;
	}

	internal static unsafe void DestroyIconNotifier(IconNotifier* self)
	{
		Module1.ekh(Module1.GetNotificationManager());
	}

	/// <summary>
	/// memmove copies correctly even when the ranges overlap. The return value is the end of the
	/// copied range: three 4-byte pointers move 12 bytes and return _Dest + 12.
	/// </summary>
	internal static unsafe NotificationNamespace.Notification** CopyNotifications(NotificationNamespace.Notification** _First, NotificationNamespace.Notification** _Last, NotificationNamespace.Notification** _Dest)
	{
		uint byteCount = (uint)((byte*)_Last - (byte*)_First);
		Module1.memmove((void*)_Dest, (void*)_First, byteCount);
		return (NotificationNamespace.Notification**)((byte*)_Dest + byteCount);
	}

	/// <summary>
	/// The elements are plain pointers, which need no teardown.
	/// </summary>
	internal static unsafe void DestroyNotificationRange(NotificationNamespace.Notification** _First, NotificationNamespace.Notification** _Last, std.ps* _Al)
	{
	}

	/// <summary>
	/// Same growth rule as GrowCapacityContexts for 4-byte pointers, with &gt;&gt; 2 turning bytes
	/// into a count and a cap of 1073741823.
	/// </summary>
	internal static unsafe uint GrowCapacityNotifications(std.pr* self, uint _Newsize)
	{
		uint capacity = (uint)(*(int*)((byte*)self + 8) - *(int*)self >> 2);
		uint half = capacity >> 1;
		if (capacity > 1073741823U - half)
		{
			return 1073741823U;
		}
		uint grown = half + capacity;
		if (grown >= _Newsize)
		{
			return grown;
		}
		return _Newsize;
	}

	/// <summary>
	/// 4-byte pointers: 1073741823 * 4 = 4294967292 is the last count that fits in 32 bits.
	/// </summary>
	internal static unsafe NotificationNamespace.Notification** AllocateNotifications(std.ps* self, uint _Count)
	{
		if (_Count > 1073741823U)
		{
			Module1.dis();
		}
		uint byteCount = _Count * 4U;
		void* memory;
		if (byteCount >= 4096U)
		{
			memory = Module1.dkl(byteCount);
		}
		else if (byteCount != 0U)
		{
			memory = Module1.@new(byteCount);
		}
		else
		{
			memory = null;
		}
		return (NotificationNamespace.Notification**)memory;
	}

	/// <summary>
	/// Same memmove as CopyNotifications, but the returned end is rounded down to whole 4-byte
	/// elements.
	/// </summary>
	internal static unsafe NotificationNamespace.Notification** MoveNotifications(NotificationNamespace.Notification** _First, NotificationNamespace.Notification** _Last, NotificationNamespace.Notification** _Dest, std.ps* _Al)
	{
		int byteCount = (int)((byte*)_Last - (byte*)_First);
		Module1.memmove((void*)_Dest, (void*)_First, (uint)byteCount);
		return (NotificationNamespace.Notification**)((byte*)_Dest + (byteCount >> 2) * 4);
	}

	/// <summary>
	/// Hands the same address to ent as both tree and allocator.
	/// </summary>
	internal static unsafe void DestroyTreeQe(std.qe* self)
	{
		Module1.ent((std.qk*)self, (std.qm*)self);
	}

	/// <summary>
	/// The module state is the manager's first int.
	/// </summary>
	internal static unsafe void SetModuleState(CGenericUEModuleManager* self, int state)
	{
		*(int*)self = state;
	}

	/// <summary>
	/// A null ptr does nothing. Otherwise ptr is read as a REQUEST_MENU_STRUCT and a 40-byte work
	/// item is built from it through ejg. If ejg throws, finally frees the 40-byte block.
	/// </summary>
	internal static unsafe void RequestMenusThread(void* ptr)
	{
		if (ptr != null)
		{
			CGenericWorkItem* memory = (CGenericWorkItem*)Module1.@new(40U);
			bool constructed = false;
			CGenericWorkItem* workItem;
			try
			{
				if (memory != null)
				{
					workItem = Module1.ejg(memory, (REQUEST_MENU_STRUCT*)ptr);
					constructed = true;
				}
				else
				{
					workItem = null;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete((void*)memory, 40U);
				}
			}
			*(sbyte*)((byte*)workItem + 37) = 1;
			// Byte 37 of the item has just been set to 1. The item is then passed to gkq on the
			// queue from gko with class 3 and -1. After gkq returns, the item is torn down by ejh
			// and freed.
			Module1.gkq(Module1.gko(), (CGenericWorkQueue.WorkItemClass)3, workItem, -1);
			Module1.ejh(workItem);
			Module1.delete((void*)workItem, 40U);
			// The 12-byte request block is freed last, so the caller gives up ptr once this runs.
			Module1.delete(ptr, 12U);
		}
	}

	/// <summary>
	/// End iterator is the text pointer plus size characters: a size of 5 points 10 bytes past the
	/// start.
	/// </summary>
	internal static unsafe std.gg* WideStringEnd(std.ay* self, std.gg* iterator)
	{
		char* text = (char*)self;
		if (8U <= *(uint*)((byte*)self + 20))
		{
			text = (char*)*(int*)self;
		}
		*(int*)iterator = (int)(text + *(int*)((byte*)self + 16));
		return iterator;
	}

	internal static unsafe std.gg* WideStringBegin(std.ay* self, std.gg* iterator)
	{
		char* text = (char*)self;
		if (8U <= *(uint*)((byte*)self + 20))
		{
			text = (char*)*(int*)self;
		}
		*(int*)iterator = (int)text;
		return iterator;
	}

	/// <summary>
	/// Narrow strings store one byte per character, so their inline limit is a capacity of 16
	/// rather than 8. env receives each string's text pointer and its length from offset 16.
	/// </summary>
	internal static unsafe int CompareNarrowStrings(std.ax* self, std.ax* _Right)
	{
		sbyte* right = (sbyte*)_Right;
		if (16U <= *(uint*)((byte*)_Right + 20))
		{
			right = (sbyte*)*(int*)_Right;
		}
		sbyte* left = (sbyte*)self;
		if (16U <= *(uint*)((byte*)self + 20))
		{
			left = (sbyte*)*(int*)self;
		}
		return Module1.env(left, *(uint*)((byte*)self + 16), right, *(uint*)((byte*)_Right + 16));
	}

	/// <summary>
	/// Same head node shape as BuyHeadNodeKs, built from a 44-byte node.
	/// </summary>
	internal static unsafe std.qj* BuyHeadNodeQj(std.qm* _Al)
	{
		std.qj* node = Module1.AllocateNodesQj(_Al, 1U);
		*(int*)node = (int)node;
		*(int*)((byte*)node + 4) = (int)node;
		*(int*)((byte*)node + 8) = (int)node;
		*(sbyte*)((byte*)node + 12) = 1;
		*(sbyte*)((byte*)node + 13) = 1;
		return node;
	}

	/// <summary>
	/// Same bound as AllocateNodesLb for 44-byte nodes.
	/// </summary>
	internal static unsafe std.qj* AllocateNodesQj(std.qm* self, uint _Count)
	{
		if (_Count > 97612893U)
		{
			Module1.dis();
		}
		uint byteCount = _Count * 44U;
		void* memory;
		if (byteCount >= 4096U)
		{
			memory = Module1.dkl(byteCount);
		}
		else if (byteCount != 0U)
		{
			memory = Module1.@new(byteCount);
		}
		else
		{
			memory = null;
		}
		return (std.qj*)memory;
	}

	internal static unsafe void DestroyHolderQq(std.qq* self)
	{
		Module1.ReleaseNode44Qp((std.qp*)self);
	}

	/// <summary>
	/// Frees the 44-byte node held at offset 4, matching AllocateNodesQj.
	/// </summary>
	internal static unsafe void ReleaseNode44Qp(std.qp* self)
	{
		uint node = *(uint*)((byte*)self + 4);
		if (node != 0U)
		{
			Module1.delete((void*)node, 44U);
		}
	}
}

/*
 * Provides low-level helpers that work on native objects through 32-bit layouts, reading and
 * writing 4-byte fields at fixed byte offsets. One group builds and tears down vectors held as
 * first, last and end pointers, plus backout records that track how far a range has been built so
 * a partial range can be undone. Another group wraps string comparison, search and assignment
 * around a length stored at offset 16. The rest manage registry and MSI handles, compare four-part
 * versions, and expose package and component fields as pointers at fixed offsets.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Stores the 4-byte value at _New_val into _Val and returns what _Val held before: with old A
	/// and new B, *_Val ends as B and A is returned.
	/// </summary>
	internal static unsafe char* Exchange(char** _Val, void** _New_val)
	{
		char* result;
		char* oldValue = (char*)*(int*)_Val;
		*(int*)_Val = *(int*)_New_val;
		result = oldValue;
		return result;
	}

	/// <summary>
	/// Fills the pair's three 4-byte slots at offsets 0, 4 and 8 with the pointers read from first,
	/// last and end. The allocator only passes through ForwardAllocator, and nothing is stored for
	/// it.
	/// </summary>
	internal static unsafe std.ss* ConstructPair(std.ss* pair, std._One_then_variadic_args_t tag, std.fu* allocator, char** first, char** last, char** end)
	{
		ForwardAllocator(allocator);
		ConstructCharVectorVal((std.vo*)pair, (char*)*(int*)ForwardCharPointer(first), (char*)*(int*)ForwardCharPointer(last), (char*)*(int*)ForwardCharPointer(end));
		return pair;
	}

	internal static unsafe std.ss* ConstructPair(std.ss* pair, std._One_then_variadic_args_t tag, std.fu* allocator)
	{
		ForwardAllocatorArg(allocator);
		ConstructCharVectorVal((std.vo*)pair);
		return pair;
	}

	/// <summary>
	/// Runs mak on the pair first, then zeroes the three pointer slots, so first, last and end all
	/// start null.
	/// </summary>
	internal static unsafe std.ss* ConstructPair(std.ss* pair, std._Zero_then_variadic_args_t tag)
	{
		mak((std.fu*)pair);
		ConstructCharVectorVal((std.vo*)pair);
		return pair;
	}

	internal static unsafe ATL.li* ForwardItem(ATL.li* item)
	{
		ATL.li* result = item;
		return result;
	}

	/// <summary>
	/// Steps through [_First, _Last) in 4-byte slots and hands each slot to DestroyItem. The loop
	/// stops only on exact equality, so _Last must be reachable from _First in 4-byte steps. An
	/// equal pair does nothing.
	/// </summary>
	internal static unsafe void DestroyItemRange(ATL.li* _First, ATL.li* _Last, std.sn* allocator)
	{
		while ((nint)_First != (nint)_Last)
		{
			DestroyItem(allocator, UnfancyItem(_First));
			_First = (ATL.li*)((nint)_First + 4);
		}
	}

	internal static unsafe ATL.li* MoveItem(ATL.li* item)
	{
		ATL.li* result = item;
		return result;
	}

	/// <summary>
	/// The vector keeps first at offset 0, last at 4 and end at 8. When last differs from end there
	/// is spare capacity, and the item is built in place at last. When they are equal the vector is
	/// full, and the work goes to mrs with the current last position.
	/// </summary>
	internal static unsafe ATL.li* EmplaceBackItem(std.pa* vector, ATL.li* item)
	{
		ATL.li* result;
		std.vj* data = (std.vj*)vector;
		ATL.li** last = (ATL.li**)((nint)data + 4);
		if (*(int*)last != *(int*)((nint)data + 8))
		{
			result = EmplaceBackInPlace(vector, MoveItem(item));
		}
		else
		{
			result = mrs(vector, (ATL.li*)*(int*)last, MoveItem(item));
		}
		return result;
	}

	internal static unsafe std.sy* ConstructItemVectorPair(std.sy* pair, std._Zero_then_variadic_args_t tag)
	{
		ConstructItemAllocator((std.sn*)pair);
		ConstructItemVectorVal((std.vj*)pair);
		return pair;
	}

	internal static unsafe void DestroyCharPointer(char** _Obj)
	{
	}

	internal static unsafe void ConstructCharPointer(char** _Obj, char** value)
	{
		*(int*)@new(4u, ToVoidPointer(GetCharPointerAddress(_Obj))) = *(int*)ForwardCharPointerArg(value);
	}

	internal static unsafe char* UnfancyChar(char* _Ptr)
	{
		char* result = _Ptr;
		return result;
	}

	internal static unsafe void DestroyCharRange(char* _First, char* _Last, std.fu* allocator)
	{
	}

	internal static unsafe ATL.li* ReadItemPointer(ATL.li** _It)
	{
		ATL.li* result = (ATL.li*)*(int*)_It;
		return result;
	}

	internal static unsafe std.fq* ForwardStringVal(std.fq* _Val)
	{
		std.fq* result = _Val;
		return result;
	}

	/// <summary>
	/// Turns an item count into a byte count at 4 bytes each. 1073741823 is the largest count whose
	/// product fits a uint (1073741823 * 4 = 4294967292), so any larger count goes to lwf before
	/// the multiply.
	/// </summary>
	internal static uint GetSizeOfItems(uint _Count)
	{
		uint result;
		if (_Count > 1073741823u)
		{
			lwf();
		}
		result = _Count * 4u;
		return result;
	}

	/// <summary>
	/// Sets the start slot equal to the current end, so a later DestroyItemBackout sees an empty
	/// range and destroys nothing. The items already built then stay with the caller, and the end
	/// position is returned.
	/// </summary>
	internal static unsafe ATL.li* ReleaseItemBackout(std.vl* backout)
	{
		*(int*)backout = *(int*)((nint)backout + 4);
		ATL.li* result = (ATL.li*)*(int*)((nint)backout + 4);
		return result;
	}

	/// <summary>
	/// Destroys whatever the record built between its start (offset 0) and current end (offset 4),
	/// using the allocator stored at offset 8.
	/// </summary>
	internal static unsafe void DestroyItemBackout(std.vl* backout)
	{
		DestroyItemRange((ATL.li*)*(int*)backout, (ATL.li*)*(int*)((nint)backout + 4), (std.sn*)*(int*)((nint)backout + 8));
	}

	/// <summary>
	/// Start and end both begin at _Dest, so a record destroyed before anything is built destroys
	/// nothing.
	/// </summary>
	internal static unsafe std.vl* ConstructItemBackout(std.vl* backout, ATL.li* _Dest, std.sn* allocator)
	{
		*(int*)backout = (int)_Dest;
		*(int*)((nint)backout + 4) = (int)_Dest;
		*(int*)((nint)backout + 8) = (int)allocator;
		return backout;
	}

	/// <summary>
	/// Only a nonzero stored value is passed to mma. A zero guard does nothing.
	/// </summary>
	internal static unsafe void DestroyTidyGuard(std.vn* guard)
	{
		if (*(int*)guard != 0)
		{
			mma(*(int*)guard);
		}
	}

	internal static unsafe char* GetUnwrappedIterator(std.ms* iterator)
	{
		char* result = UnfancyCharPointer((char*)*(int*)iterator);
		return result;
	}

	internal static unsafe void VerifyOffset(std.sj* iterator, int _Off)
	{
	}

	internal static unsafe uint CalculateGrowth(std.dx* str, uint _Requested)
	{
		uint result = mqt(_Requested, (uint)*(int*)((nint)str + 20), mqv(str));
		return result;
	}

	/// <summary>
	/// Returns false as soon as the length at offset 16 differs from mlx's result for _Ptr, without
	/// comparing any characters. Otherwise the result depends on the characters matching.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StringEquals(std.dx* str, char* _Ptr)
	{
		bool result = TraitsEqual(mlw((std.fq*)str), (uint)*(int*)((nint)str + 16), _Ptr, mlx(_Ptr));
		return result;
	}

	internal static unsafe std.vo* ConstructCharVectorVal(std.vo* data, char* _First, char* _Last, char* _End)
	{
		*(int*)data = (int)_First;
		*(int*)((nint)data + 4) = (int)_Last;
		*(int*)((nint)data + 8) = (int)_End;
		return data;
	}

	internal static unsafe std.vo* ConstructCharVectorVal(std.vo* data)
	{
		*(int*)data = 0;
		*(int*)((nint)data + 4) = 0;
		*(int*)((nint)data + 8) = 0;
		return data;
	}

	/// <summary>
	/// A request above mrf's value goes to mrd before any allocation. Otherwise BuyRawCapacity sets
	/// all three pointers to a new buffer.
	/// </summary>
	internal static unsafe void BuyCapacity(std.pj* vector, uint _Newcapacity)
	{
		if (_Newcapacity > mrf(vector))
		{
			mrd();
		}
		BuyRawCapacity(vector, _Newcapacity);
	}

	/// <summary>
	/// The byte size comes from GetSizeOfChars, so a count above 2147483647 reaches lwf before may
	/// is called.
	/// </summary>
	internal static unsafe char* AllocateChars(std.fu* allocator, uint _Count)
	{
		char* result = (char*)may(GetSizeOfChars(_Count));
		return result;
	}

	internal static unsafe std.vj* ConstructItemVectorVal(std.vj* data)
	{
		*(int*)data = 0;
		*(int*)((nint)data + 4) = 0;
		*(int*)((nint)data + 8) = 0;
		return data;
	}

	internal static unsafe std.sn* ConstructItemAllocator(std.sn* allocator)
	{
		return allocator;
	}

	internal static unsafe std.fq._Bxty* ConstructBuffer(std.fq._Bxty* buffer)
	{
		*(int*)buffer = 0;
		return buffer;
	}

	/// <summary>
	/// The new buffer starts empty: first and last both point at it, and end sits _Newcapacity
	/// chars later at 2 bytes each. For example, 10 chars puts end 20 bytes past first.
	/// </summary>
	internal static unsafe void BuyRawCapacity(std.pj* vector, uint _Newcapacity)
	{
		char* newArray;
		std.vo* data = (std.vo*)vector;
		char** first = (char**)data;
		char** last = (char**)((nint)data + 4);
		char** end = (char**)((nint)data + 8);
		newArray = AllocateChars(mlz(vector), _Newcapacity);
		*(int*)first = (int)newArray;
		*(int*)last = (int)newArray;
		*(int*)end = (int)((nint)newArray + (int)_Newcapacity * 2);
	}

	/// <summary>
	/// This is the same limit GetSizeOfChars checks: the largest char count whose byte size fits a
	/// uint.
	/// </summary>
	internal static unsafe uint GetMaxCharCount(std.fu* allocator)
	{
		uint result = 2147483647u;
		return result;
	}

	internal static unsafe std.fu* GetCharAllocator(std.pj* vector)
	{
		std.fu* result = GetPairAllocator((std.ss*)vector);
		return result;
	}

	/// <summary>
	/// The allocator is the pair's own address, with no offset added.
	/// </summary>
	internal static unsafe std.fu* GetPairAllocator(std.ss* pair)
	{
		std.fu* result = (std.fu*)pair;
		return result;
	}

	internal static unsafe ATL.li* ForwardItemArg(ATL.li* item)
	{
		ATL.li* result = item;
		return result;
	}

	internal static unsafe void VerifyRange(std.ms* _First, std.ms* _Last)
	{
	}

	internal static unsafe void SeekWrapped(std.ms* _It, char** _UIt)
	{
		SetIterator((std.sj*)_It, (char*)*(int*)ForwardCharPointerArg(_UIt));
	}

	internal static unsafe std.fu* ForwardAllocator(std.fu* allocator)
	{
		std.fu* result = allocator;
		return result;
	}

	internal static unsafe void ConstructCharPointerMoved(char** _Obj, char** value)
	{
		*(int*)@new(4u, ToVoidPointer(GetCharPointerAddress(_Obj))) = *(int*)MoveCharPointer(value);
	}

	internal static unsafe char** ForwardCharPointer(char** value)
	{
		char** result = value;
		return result;
	}

	internal static unsafe std.fu* ForwardAllocatorArg(std.fu* allocator)
	{
		std.fu* result = allocator;
		return result;
	}

	/// <summary>
	/// Passes [first, first + _Count chars) to msj and returns the position just past them. For
	/// example, _Count 3 returns _First plus 6 bytes, and a count of 0 returns _First.
	/// </summary>
	internal static unsafe char* ConstructCharsDefault(char* _First, uint _Count, std.fu* allocator)
	{
		char* result;
		char* first = UnfancyChar(_First);
		msj(first, (char*)((nint)first + (int)(_Count * 2u)));
		result = (char*)((nint)_First + (int)(_Count * 2u));
		return result;
	}

	internal static unsafe ATL.li* UnfancyItem(ATL.li* _Ptr)
	{
		ATL.li* result = _Ptr;
		return result;
	}

	/// <summary>
	/// Passes flags 0, so DeleteItem runs sya on the slot without releasing its 4 bytes. The
	/// allocator argument is not used.
	/// </summary>
	internal static unsafe void DestroyItem(std.sn* allocator, ATL.li* _Ptr)
	{
		DeleteItem(_Ptr, 0u);
	}

	/// <summary>
	/// Builds the new item in the slot at last, then moves last forward one 4-byte slot and returns
	/// the slot just filled. The caller must already know that last != end, as EmplaceBackItem
	/// checks.
	/// </summary>
	internal static unsafe ATL.li* EmplaceBackInPlace(std.pa* vector, ATL.li* item)
	{
		ATL.li* result;
		ATL.li* oldLast;
		std.vj* data = (std.vj*)vector;
		ATL.li** last = (ATL.li**)((nint)data + 4);
		ConstructItemMove(mmn(vector), UnfancyItem((ATL.li*)*(int*)last), MoveItem(item));
		OrphanRange(vector, (ATL.li*)*(int*)last, (ATL.li*)*(int*)last);
		oldLast = (ATL.li*)*(int*)last;
		*(int*)last = *(int*)last + 4;
		result = oldLast;
		return result;
	}

	internal static unsafe char** GetCharPointerAddress(char** _Val)
	{
		char** result = _Val;
		return result;
	}

	internal static unsafe void* ToVoidPointer(char** _It)
	{
		void* result = (void*)_It;
		return result;
	}

	internal static unsafe char** ForwardCharPointerArg(char** value)
	{
		char** result = value;
		return result;
	}

	/// <summary>
	/// Builds the next item at the record's current end, using the allocator from offset 8, and
	/// only then moves the end forward one 4-byte slot. If construction throws, the end stays put,
	/// so only completed items fall inside the range DestroyItemBackout later undoes.
	/// </summary>
	internal static unsafe void BackoutEmplaceForward(std.vl* backout, ATL.li* item)
	{
		ConstructItemForward((std.sn*)*(int*)((nint)backout + 8), UnfancyItem((ATL.li*)*(int*)((nint)backout + 4)), ForwardItemArg(item));
		*(int*)((nint)backout + 4) = *(int*)((nint)backout + 4) + 4;
	}

	internal static unsafe char* UnfancyCharPointer(char* _Ptr)
	{
		char* result = _Ptr;
		return result;
	}

	/// <summary>
	/// Chars are 2 bytes each. 2147483647 * 2 = 4294967294 still fits a uint, so only larger counts
	/// go to lwf.
	/// </summary>
	internal static uint GetSizeOfChars(uint _Count)
	{
		uint result;
		if (_Count > 2147483647u)
		{
			lwf();
		}
		result = _Count * 2u;
		return result;
	}

	/// <summary>
	/// Unequal lengths give false before CompareChars runs. Equal lengths compare exactly
	/// _Left_size chars, so two empty strings compare equal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool TraitsEqual(char* _Left, uint _Left_size, char* _Right, uint _Right_size)
	{
		int equal;
		if (_Left_size == _Right_size && CompareChars(_Left, _Right, _Left_size) == 0)
		{
			equal = 1;
		}
		else
		{
			equal = 0;
		}
		bool result = equal != 0;
		return result;
	}

	/// <summary>
	/// Bit 0 of flags decides whether the 4-byte block is released with delete after sya. With
	/// flags 0, as DestroyItem passes, only sya runs. The item pointer is returned either way.
	/// </summary>
	internal static unsafe void* DeleteItem(ATL.li* item, uint flags)
	{
		sya(item);
		if ((flags & 1u) != 0u)
		{
			delete((void*)item, 4u);
		}
		void* result = (void*)item;
		return result;
	}

	/// <summary>
	/// This is the char counterpart of ReleaseItemBackout: it sets start equal to end and returns
	/// that end.
	/// </summary>
	internal static unsafe char* ReleaseCharBackout(std.wa* backout)
	{
		*(int*)backout = *(int*)((nint)backout + 4);
		char* result = (char*)*(int*)((nint)backout + 4);
		return result;
	}

	/// <summary>
	/// Hands the built range and the stored allocator to DestroyCharRange, whose body is empty, so
	/// nothing is undone for chars.
	/// </summary>
	internal static unsafe void DestroyCharBackout(std.wa* backout)
	{
		DestroyCharRange((char*)*(int*)backout, (char*)*(int*)((nint)backout + 4), (std.fu*)*(int*)((nint)backout + 8));
	}

	/// <summary>
	/// Uses the same three-slot layout as the item backout: start and end at _Dest, and the
	/// allocator at offset 8.
	/// </summary>
	internal static unsafe std.wa* ConstructCharBackout(std.wa* backout, char* _Dest, std.fu* allocator)
	{
		*(int*)backout = (int)_Dest;
		*(int*)((nint)backout + 4) = (int)_Dest;
		*(int*)((nint)backout + 8) = (int)allocator;
		return backout;
	}

	internal static unsafe void SetIterator(std.sj* iterator, char* _It)
	{
		*(int*)iterator = (int)ToCharIterator(_It);
	}

	/// <summary>
	/// Returns wmemcmp's result over _Count 2-byte chars; zero means equal.
	/// </summary>
	internal static unsafe int CompareChars(char* _First1, char* _First2, uint _Count)
	{
		int result = wmemcmp(_First1, _First2, _Count);
		return result;
	}

	internal static unsafe void OrphanRange(std.pa* vector, ATL.li* first, ATL.li* last)
	{
	}

	/// <summary>
	/// Grows by half the old capacity. With old 10 and max 100, the result is 15, but a request of
	/// 20 wins over 15. When the old capacity exceeds maxSize minus half of itself, adding that
	/// half would pass maxSize, so maxSize is returned instead. For example, old 80 and max 100
	/// gives 80 &gt; 60, so the result is 100.
	/// </summary>
	internal static unsafe uint CalculateItemGrowth(std.pa* vector, uint _Newsize)
	{
		uint result;
		uint oldCapacity = mmq(vector);
		uint geometric;
		uint maxSize = mmr(vector);
		if (oldCapacity > maxSize - oldCapacity / 2u)
		{
			result = maxSize;
		}
		else
		{
			geometric = oldCapacity + oldCapacity / 2u;
			if (geometric < _Newsize)
			{
				result = _Newsize;
			}
			else
			{
				result = geometric;
			}
		}
		return result;
	}

	internal static unsafe char** MoveCharPointer(char** value)
	{
		char** result = value;
		return result;
	}

	internal static unsafe char* ReadCharPointer(char** _Val)
	{
		char* result = (char*)*(int*)_Val;
		return result;
	}

	/// <summary>
	/// Passes the record's allocator and current end to msq, then moves the end one 2-byte char
	/// forward.
	/// </summary>
	internal static unsafe void BackoutEmplaceChar(std.wa* backout)
	{
		msq((std.fu*)*(int*)((nint)backout + 8), UnfancyChar((char*)*(int*)((nint)backout + 4)));
		*(int*)((nint)backout + 4) = *(int*)((nint)backout + 4) + 2;
	}

	internal static unsafe void ConstructItemMove(std.sn* allocator, ATL.li* _Ptr, ATL.li* item)
	{
		syb((ATL.li*)@new(4u, ItemToVoidPointer(_Ptr)), MoveItem(item));
	}

	internal static unsafe void ConstructItemForward(std.sn* allocator, ATL.li* _Ptr, ATL.li* item)
	{
		syb((ATL.li*)@new(4u, ItemToVoidPointer(_Ptr)), ForwardItemArg(item));
	}

	internal static unsafe char* ToCharIterator(char* _Ptr)
	{
		char* result = _Ptr;
		return result;
	}

	internal static unsafe void* ItemToVoidPointer(ATL.li* _It)
	{
		void* result = (void*)_It;
		return result;
	}

	/// <summary>
	/// Works like BackoutEmplaceForward but passes the item through MoveItem, with the same order:
	/// build first, then advance the end.
	/// </summary>
	internal static unsafe void BackoutEmplaceMove(std.vl* backout, ATL.li* item)
	{
		ConstructItemMove((std.sn*)*(int*)((nint)backout + 8), UnfancyItem((ATL.li*)*(int*)((nint)backout + 4)), MoveItem(item));
		*(int*)((nint)backout + 4) = *(int*)((nint)backout + 4) + 4;
	}

	internal static unsafe void* CharToVoidPointer(char* _It)
	{
		void* result = (void*)_It;
		return result;
	}

	/// <summary>
	/// Returns _Where unchanged, so the object lands at the caller's address with no allocation.
	/// The size and tag are ignored.
	/// </summary>
	internal static unsafe void* @new(uint size, void* _Where, m.__clr_placement_new_t tag)
	{
		void* result = _Where;
		return result;
	}

	/// <summary>
	/// Scans up to _N 2-byte chars and returns the first position equal to _C, or null when none
	/// matches. An _N of 0 returns null without reading _S.
	/// </summary>
	internal static unsafe char* wmemchr(char* _S, [MarshalAs(UnmanagedType.U2)] char _C, uint _N)
	{
		char* result;
		while (0u < _N)
		{
			if (*(ushort*)_S == _C)
			{
				result = _S;
				return result;
			}
			_S = (char*)((nint)_S + 2);
			_N = _N - 1u;
		}
		result = null;
		return result;
	}

	internal static unsafe CleanUpToolManager* ConstructCleanUpToolManager(CleanUpToolManager* manager)
	{
		return manager;
	}

	internal static unsafe void DestroyCleanUpToolManager(CleanUpToolManager* manager)
	{
	}

	/// <summary>
	/// Searches from _Off by passing the string's data, its length from offset 16, _Ptr and mlx's
	/// result for _Ptr to mxl.
	/// </summary>
	internal static unsafe uint FindString(std.dx* str, char* _Ptr, uint _Off)
	{
		uint result = mxl(mlw((std.fq*)str), (uint)*(int*)((nint)str + 16), _Off, _Ptr, mlx(_Ptr));
		return result;
	}

	/// <summary>
	/// Self-assignment returns str at once. Otherwise PropagateOnCopy, whose body is empty, runs
	/// before mxc receives the source data and its length from offset 16.
	/// </summary>
	internal static unsafe std.dx* AssignCopy(std.dx* str, std.dx* _Right)
	{
		std.dx* result;
		if ((nint)str == (nint)AddressOfString(_Right))
		{
			result = str;
		}
		else
		{
			std.fu* rightAllocator;
			std.fu* allocator = tee(str);
			rightAllocator = mls(_Right);
			PropagateOnCopy(allocator, rightAllocator);
			mxc(str, mlw((std.fq*)_Right), (uint)*(int*)((nint)_Right + 16));
			result = str;
		}
		return result;
	}

	/// <summary>
	/// A self-move returns str unchanged. Otherwise mlt runs on the target first. PropagateOnMove
	/// then hands the source's allocator to mpq, and mlu receives both strings.
	/// </summary>
	internal static unsafe std.dx* AssignMove(std.dx* str, std.dx* _Right)
	{
		std.dx* result;
		if ((nint)str == (nint)AddressOfStringMove(_Right))
		{
			result = str;
		}
		else
		{
			std.fu* rightAllocator;
			std.fu* allocator = tee(str);
			rightAllocator = tee(_Right);
			mlt(str);
			PropagateOnMove(allocator, rightAllocator);
			mlu(str, _Right);
			result = str;
		}
		return result;
	}

	internal static unsafe std.fu* SelectOnCopy(std.dx* str, std.fu* allocator)
	{
		mls(str);
		std.fu* result = allocator;
		return result;
	}

	internal static unsafe std.dx* AssignString(std.dx* str, std.dx* _Right)
	{
		std.dx* result = mxe(str, mlw((std.fq*)_Right), (uint)*(int*)((nint)_Right + 16));
		return result;
	}

	/// <summary>
	/// An offset equal to the length at offset 16 passes, and only a larger one reaches mxi. For
	/// example, length 5 accepts offsets 0 through 5.
	/// </summary>
	internal static unsafe void CheckOffset(std.fq* str, uint _Off)
	{
		if ((uint)*(int*)((nint)str + 16) < _Off)
		{
			mxi();
		}
	}

	internal static unsafe std.dx* ForwardString(std.dx* str)
	{
		std.dx* result = str;
		return result;
	}

	internal static unsafe std.dx* AddressOfString(std.dx* _Val)
	{
		std.dx* result = _Val;
		return result;
	}

	internal static unsafe void PropagateOnCopy(std.fu* _Left, std.fu* _Right)
	{
	}

	internal static unsafe std.dx* AddressOfStringMove(std.dx* _Val)
	{
		std.dx* result = _Val;
		return result;
	}

	internal static unsafe void PropagateOnMove(std.fu* _Left, std.fu* _Right)
	{
		mpq(_Right);
	}

	internal static unsafe std.fm* ConstructStringPair(std.fm* pair, std._One_then_variadic_args_t tag, std.fu* allocator)
	{
		ForwardAllocatorArg(allocator);
		mqw((std.fq*)pair);
		return pair;
	}

	/// <summary>
	/// Treats bitmap as 256 bytes indexed by char code. A char at or above 256 is reported absent
	/// without reading the bitmap, so no index passes byte 255.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ContainsChar(std.aeo* bitmap, [MarshalAs(UnmanagedType.U2)] char _Ch)
	{
		int found;
		if (_Ch < 256u && *(byte*)((nint)bitmap + _Ch) != 0)
		{
			found = 1;
		}
		else
		{
			found = 0;
		}
		bool result = found != 0;
		return result;
	}

	/// <summary>
	/// Sets each char's byte in the 256-entry bitmap. The first char at or above 256 returns false
	/// at once, and the marks already made stay set. True means every char in [_First, _Last) was
	/// marked, which includes an empty range.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool MarkChars(std.aeo* bitmap, char* _First, char* _Last)
	{
		bool result;
		while ((nint)_First != (nint)_Last)
		{
			char ch = (char)*(ushort*)_First;
			if (ch >= 256u)
			{
				result = false;
				return result;
			}
			*(sbyte*)((nint)bitmap + (byte)ch) = 1;
			_First = (char*)((nint)_First + 2);
		}
		result = true;
		return result;
	}

	/// <summary>
	/// The inserted length is mlx's result for _Ptr passed through lzu. That length goes to mxw
	/// with the offset and the pointer.
	/// </summary>
	internal static unsafe std.dx* InsertString(std.dx* str, uint _Off, char* _Ptr)
	{
		std.dx* result = mxw(str, _Off, _Ptr, lzu(mlx(_Ptr)));
		return result;
	}

	internal static unsafe std.dx* AssignString(std.dx* str, char* _Ptr)
	{
		std.dx* result = mxe(str, _Ptr, lzu(mlx(_Ptr)));
		return result;
	}

	/// <summary>
	/// Fills the new buffer with three mly calls: _Off chars of the old prefix, then the _Count
	/// inserted chars, then the old tail starting at _Off. The tail count _Old_size - _Off + 1 also
	/// carries the terminator. For example, old "abc" (size 3) at _Off 1 with "XY" inserted gives
	/// "a", then "XY", then three chars: "bc" plus the terminator.
	/// </summary>
	internal static unsafe void InsertCharsCopy(std.bg.__l2.aeh* closure, char* _New_ptr, char* _Old_ptr, uint _Old_size, uint _Off, char* _Ptr, uint _Count)
	{
		mly(_New_ptr, _Old_ptr, _Off);
		mly((char*)((nint)_New_ptr + (int)(_Off * 2u)), _Ptr, _Count);
		mly((char*)((nint)_New_ptr + (int)(_Off * 2u) + (int)(_Count * 2u)), (char*)((nint)_Old_ptr + (int)(_Off * 2u)), _Old_size - _Off + 1u);
	}

	/// <summary>
	/// Reads the char to find through _Ch and searches _Count chars with wmemchr. Returns null when
	/// the char is absent.
	/// </summary>
	internal static unsafe char* FindChar(char* _First, uint _Count, char* _Ch)
	{
		char* result = wmemchr(_First, (char)*(ushort*)_Ch, _Count);
		return result;
	}

	internal static unsafe void* @new(uint size, void* _Where, ag.__clr_placement_new_t tag)
	{
		void* result = _Where;
		return result;
	}

	internal static unsafe void delete(void* pointer, void* place, ag.__clr_placement_new_t tag)
	{
	}

	/// <summary>
	/// Returns 1 for a null pointer or a first char of 0, and 0 otherwise. Only the first char is
	/// read.
	/// </summary>
	internal static unsafe int IsNullOrEmpty(char* inString)
	{
		int empty;
		if (inString != null && *(ushort*)inString != 0)
		{
			empty = 0;
		}
		else
		{
			empty = 1;
		}
		int result = empty;
		return result;
	}

	internal static unsafe void* @new(uint size, void* _Where, am.__clr_placement_new_t tag)
	{
		void* result = _Where;
		return result;
	}

	internal static unsafe void delete(void* pointer, void* place, am.__clr_placement_new_t tag)
	{
	}

	/// <summary>
	/// The handle slot at offset 0 and the slot at 4 start at zero, and pTM is stored at offset 8.
	/// </summary>
	internal static unsafe ATL.CRegKey* ConstructRegKey(ATL.CRegKey* key, ATL.CAtlTransactionManager* pTM)
	{
		*(int*)key = 0;
		*(int*)((nint)key + 4) = 0;
		*(int*)((nint)key + 8) = (int)pTM;
		return key;
	}

	internal static unsafe void DestroyRegKey(ATL.CRegKey* key)
	{
		CloseRegKey(key);
	}

	/// <summary>
	/// Closes the handle only when it is nonzero and then clears it, so a second call returns 0
	/// without calling RegCloseKey again. The slot at offset 4 is cleared in every case. The result
	/// is RegCloseKey's status, or 0.
	/// </summary>
	internal static unsafe int CloseRegKey(ATL.CRegKey* key)
	{
		int status = 0;
		if (*(int*)key != 0)
		{
			status = RegCloseKey(*(int*)key);
			*(int*)key = 0;
		}
		*(int*)((nint)key + 4) = 0;
		int result = status;
		return result;
	}

	/// <summary>
	/// Passes the handle from offset 0 to RegQueryValueExW with a zero reserved argument. pnBytes
	/// carries the buffer size in and the byte count out.
	/// </summary>
	internal static unsafe int QueryRegValue(ATL.CRegKey* key, char* pszValueName, uint* pdwType, void* pData, uint* pnBytes)
	{
		int result = RegQueryValueExW(*(int*)key, pszValueName, 0, pdwType, (byte*)pData, pnBytes);
		return result;
	}

	/// <summary>
	/// A null pszValue returns 13 without calling the registry. Otherwise the byte count includes
	/// the terminator, (wcslen + 1) * 2, so "abc" writes 8 bytes.
	/// </summary>
	internal static unsafe int SetRegStringValue(ATL.CRegKey* key, char* pszValueName, char* pszValue, uint dwType)
	{
		int hasValue;
		if (pszValue != null)
		{
			hasValue = 1;
		}
		else
		{
			hasValue = 0;
		}
		int result;
		int valid = hasValue;
		if (valid == 0)
		{
			result = 13;
		}
		else
		{
			result = RegSetValueExW(*(int*)key, pszValueName, 0u, dwType, (byte*)pszValue, (wcslen(pszValue) + 1u) * 2u);
		}
		return result;
	}

	internal static unsafe PMSIHANDLE* ConstructPmsiHandle(PMSIHANDLE* handle, uint value)
	{
		*(int*)handle = (int)value;
		return handle;
	}

	/// <summary>
	/// Only a nonzero handle is closed, and the stored value is not cleared.
	/// </summary>
	internal static unsafe void DestroyPmsiHandle(PMSIHANDLE* handle)
	{
		if (*(int*)handle != 0)
		{
			MsiCloseHandle((uint)*(int*)handle);
		}
	}

	internal static unsafe uint GetPmsiHandle(PMSIHANDLE* handle)
	{
		uint result = (uint)*(int*)handle;
		return result;
	}

	/// <summary>
	/// Checks the four 4-byte parts at offsets 4, 8, 12 and 16; the slot at offset 0 plays no part.
	/// Returns 1 only when all four are zero.
	/// </summary>
	internal static unsafe int IsVersionEmpty(GalretiaHLib.CVersion* version)
	{
		int empty;
		if (*(int*)((nint)version + 4) == 0 && *(int*)((nint)version + 8) == 0 && *(int*)((nint)version + 12) == 0 && *(int*)((nint)version + 16) == 0)
		{
			empty = 1;
		}
		else
		{
			empty = 0;
		}
		int result = empty;
		return result;
	}

	internal static unsafe int IsVersionAtLeast(GalretiaHLib.CVersion* current, GalretiaHLib.CVersion* version)
	{
		int atLeast;
		if (CompareVersion(current, version) >= 0)
		{
			atLeast = 1;
		}
		else
		{
			atLeast = 0;
		}
		int result = atLeast;
		return result;
	}

	internal static unsafe int CompareVersion(GalretiaHLib.CVersion* current, GalretiaHLib.CVersion* version)
	{
		int result;
		for (int index = 0; index < 4; index++)
		{
			if (*(int*)((nint)current + 4 + index * 4) < *(int*)((nint)version + 4 + index * 4))
			{
				result = -(index + 1);
				return result;
			}
			if (*(int*)((nint)current + 4 + index * 4) > *(int*)((nint)version + 4 + index * 4))
			{
				result = index + 1;
				return result;
			}
		}
		result = 0;
		return result;
	}

	/// <summary>
	/// The handle sits at offset 4 and is cleared after MsiCloseHandle, so a second close makes no
	/// second call.
	/// </summary>
	internal static unsafe void CloseMsiHandle(GalretiaHLib.CMsiHandle* handle)
	{
		if (*(int*)((nint)handle + 4) != 0)
		{
			MsiCloseHandle((uint)*(int*)((nint)handle + 4));
			*(int*)((nint)handle + 4) = 0;
		}
	}

	/// <summary>
	/// Returns the raw handle and clears the slot without closing it, so the caller then holds the
	/// only copy.
	/// </summary>
	internal static unsafe uint DetachMsiHandle(GalretiaHLib.CMsiHandle* handle)
	{
		uint result;
		uint value = (uint)*(int*)((nint)handle + 4);
		*(int*)((nint)handle + 4) = 0;
		result = value;
		return result;
	}

	/// <summary>
	/// Closes any handle already held before storing value. Passing 0 just closes the handle and
	/// leaves the slot empty.
	/// </summary>
	internal static unsafe void AttachMsiHandle(GalretiaHLib.CMsiHandle* handle, uint value)
	{
		CloseMsiHandle(handle);
		*(int*)((nint)handle + 4) = (int)value;
	}

	internal static unsafe uint GetMsiHandleValue(GalretiaHLib.CMsiHandle* handle)
	{
		uint result = (uint)*(int*)((nint)handle + 4);
		return result;
	}

	/// <summary>
	/// Closes the current handle before handing out the slot's address, so an API that writes a new
	/// handle there does not overwrite a live one.
	/// </summary>
	internal static unsafe uint* GetMsiHandleAddress(GalretiaHLib.CMsiHandle* handle)
	{
		CloseMsiHandle(handle);
		uint* result = (uint*)((nint)handle + 4);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsMsiHandleNull(GalretiaHLib.CMsiHandle* handle, int @null)
	{
		int isNull;
		if (*(int*)((nint)handle + 4) == 0)
		{
			isNull = 1;
		}
		else
		{
			isNull = 0;
		}
		bool result = isNull != 0;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsMsiHandleValid(GalretiaHLib.CMsiHandle* handle, int @null)
	{
		int isValid;
		if (*(int*)((nint)handle + 4) != 0)
		{
			isValid = 1;
		}
		else
		{
			isValid = 0;
		}
		bool result = isValid != 0;
		return result;
	}

	/// <summary>
	/// The view handle lives at offset 4 of the reader, and any earlier view there is closed first.
	/// </summary>
	internal static unsafe void SetReaderView(GalretiaHLib.CMsiDataReader* reader, uint viewHandle)
	{
		AttachMsiHandle((GalretiaHLib.CMsiHandle*)((nint)reader + 4), viewHandle);
	}

	/// <summary>
	/// Closes the view at offset 4 and the record at offset 12, leaving both slots zero.
	/// </summary>
	internal static unsafe void CloseReader(GalretiaHLib.CMsiDataReader* reader)
	{
		AttachMsiHandle((GalretiaHLib.CMsiHandle*)((nint)reader + 4), 0u);
		AttachMsiHandle((GalretiaHLib.CMsiHandle*)((nint)reader + 12), 0u);
	}

	/// <summary>
	/// With no view the result is 0 and *recordExists is left untouched. Otherwise the flag is
	/// cleared, and MsiViewFetch writes into the record slot at offset 12, whose previous record
	/// GetMsiHandleAddress has already closed. Status 0 sets the flag and returns 1. Status 259
	/// returns 1 with the flag still 0. Any other status returns 0.
	/// </summary>
	internal static unsafe int ReadRecord(GalretiaHLib.CMsiDataReader* reader, int* recordExists)
	{
		int result;
		if (IsMsiHandleNull((GalretiaHLib.CMsiHandle*)((nint)reader + 4), 0))
		{
			result = 0;
		}
		else
		{
			*recordExists = 0;
			uint status = MsiViewFetch(GetMsiHandleValue((GalretiaHLib.CMsiHandle*)((nint)reader + 4)), GetMsiHandleAddress((GalretiaHLib.CMsiHandle*)((nint)reader + 12)));
			if (status != 0u)
			{
				if (status == 259u)
				{
					result = 1;
				}
				else
				{
					result = 0;
				}
			}
			else
			{
				*recordExists = 1;
				result = 1;
			}
		}
		return result;
	}

	/// <summary>
	/// Returns 1 only when a database handle exists at offset 4 and MsiDatabaseApplyTransformW
	/// returns 0; the flags argument passed is 0.
	/// </summary>
	internal static unsafe int ApplyTransform(GalretiaHLib.CMsiDatabase* database, char* transformPath)
	{
		int result;
		if (IsMsiHandleNull((GalretiaHLib.CMsiHandle*)((nint)database + 4), 0))
		{
			result = 0;
		}
		else if (MsiDatabaseApplyTransformW(GetMsiHandleValue((GalretiaHLib.CMsiHandle*)((nint)database + 4)), transformPath, 0) != 0u)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Package fields sit at fixed offsets: 4-byte slots at 12, 16, 40, 44 and 48, and a version at
	/// 20 that fills the 20 bytes up to 40.
	/// </summary>
	internal static unsafe ATL.li* GetPackageString12(GalretiaInstallHelpers.CPackage* package)
	{
		ATL.li* result = (ATL.li*)((nint)package + 12);
		return result;
	}

	internal static unsafe ATL.li* GetPackageString16(GalretiaInstallHelpers.CPackage* package)
	{
		ATL.li* result = (ATL.li*)((nint)package + 16);
		return result;
	}

	internal static unsafe GalretiaHLib.CVersion* GetPackageVersion(GalretiaInstallHelpers.CPackage* package)
	{
		GalretiaHLib.CVersion* result = (GalretiaHLib.CVersion*)((nint)package + 20);
		return result;
	}

	internal static unsafe ATL.li* GetPackageString40(GalretiaInstallHelpers.CPackage* package)
	{
		ATL.li* result = (ATL.li*)((nint)package + 40);
		return result;
	}

	internal static unsafe ATL.li* GetPackageString44(GalretiaInstallHelpers.CPackage* package)
	{
		ATL.li* result = (ATL.li*)((nint)package + 44);
		return result;
	}

	internal static unsafe ATL.li* GetPackageString48(GalretiaInstallHelpers.CPackage* package)
	{
		ATL.li* result = (ATL.li*)((nint)package + 48);
		return result;
	}

	/// <summary>
	/// The two version records at 36 and 56 are 20 bytes apart, the size of one version (four parts
	/// at offsets 4 to 16). The int at 76 follows the second one.
	/// </summary>
	internal static unsafe GalretiaHLib.CVersion* GetInstalledClientVersion36(GalretiaInstallHelpers.CInstalledClientPkg* package)
	{
		GalretiaHLib.CVersion* result = (GalretiaHLib.CVersion*)((nint)package + 36);
		return result;
	}

	internal static unsafe GalretiaHLib.CVersion* GetInstalledClientVersion56(GalretiaInstallHelpers.CInstalledClientPkg* package)
	{
		GalretiaHLib.CVersion* result = (GalretiaHLib.CVersion*)((nint)package + 56);
		return result;
	}

	internal static unsafe int GetInstalledClientValue76(GalretiaInstallHelpers.CInstalledClientPkg* package)
	{
		int result = *(int*)((nint)package + 76);
		return result;
	}

	/// <summary>
	/// A nonzero field at offset 4 counts as joinable. Destroying a thread in that state calls
	/// terminate, so the thread must become non-joinable before this runs.
	/// </summary>
	internal static unsafe void DestroyThread(std.thread* thread)
	{
		if (IsThreadJoinable(thread))
		{
			terminate();
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsThreadJoinable(std.thread* thread)
	{
		int joinable;
		if (*(int*)((nint)thread + 4) != 0)
		{
			joinable = 1;
		}
		else
		{
			joinable = 0;
		}
		bool result = joinable != 0;
		return result;
	}

	/// <summary>
	/// Component fields hold 4-byte slots from offset 4 to 96. The version at 20 takes bytes 20 to
	/// 39, and ints sit at 68 and 72.
	/// </summary>
	internal static unsafe ATL.li* GetComponentString4(CComponent* component)
	{
		ATL.li* result = (ATL.li*)((nint)component + 4);
		return result;
	}

	internal static unsafe ATL.li* GetComponentString8(CComponent* component)
	{
		ATL.li* result = (ATL.li*)((nint)component + 8);
		return result;
	}

	internal static unsafe ATL.li* GetComponentString12(CComponent* component)
	{
		ATL.li* result = (ATL.li*)((nint)component + 12);
		return result;
	}

	internal static unsafe ATL.li* GetComponentString16(CComponent* component)
	{
		ATL.li* result = (ATL.li*)((nint)component + 16);
		return result;
	}

	internal static unsafe GalretiaHLib.CVersion* GetComponentVersion(CComponent* component)
	{
		GalretiaHLib.CVersion* result = (GalretiaHLib.CVersion*)((nint)component + 20);
		return result;
	}

	internal static unsafe ATL.li* GetComponentString84(CComponent* component)
	{
		ATL.li* result = (ATL.li*)((nint)component + 84);
		return result;
	}

	internal static unsafe ATL.li* GetComponentString40(CComponent* component)
	{
		ATL.li* result = (ATL.li*)((nint)component + 40);
		return result;
	}

	internal static unsafe ATL.li* GetComponentString44(CComponent* component)
	{
		ATL.li* result = (ATL.li*)((nint)component + 44);
		return result;
	}

	internal static unsafe ATL.li* GetComponentString48(CComponent* component)
	{
		ATL.li* result = (ATL.li*)((nint)component + 48);
		return result;
	}

	internal static unsafe ATL.li* GetComponentString52(CComponent* component)
	{
		ATL.li* result = (ATL.li*)((nint)component + 52);
		return result;
	}

	internal static unsafe ATL.li* GetComponentString56(CComponent* component)
	{
		ATL.li* result = (ATL.li*)((nint)component + 56);
		return result;
	}

	internal static unsafe ATL.li* GetComponentString64(CComponent* component)
	{
		ATL.li* result = (ATL.li*)((nint)component + 64);
		return result;
	}

	internal static unsafe ATL.li* GetComponentString60(CComponent* component)
	{
		ATL.li* result = (ATL.li*)((nint)component + 60);
		return result;
	}

	internal static unsafe int GetComponentValue72(CComponent* component)
	{
		int result = *(int*)((nint)component + 72);
		return result;
	}

	internal static unsafe int GetComponentValue68(CComponent* component)
	{
		int result = *(int*)((nint)component + 68);
		return result;
	}

	internal static unsafe ATL.li* GetComponentString76(CComponent* component)
	{
		ATL.li* result = (ATL.li*)((nint)component + 76);
		return result;
	}

	internal static unsafe ATL.li* GetComponentString80(CComponent* component)
	{
		ATL.li* result = (ATL.li*)((nint)component + 80);
		return result;
	}

	internal static unsafe ATL.li* GetComponentString88(CComponent* component)
	{
		ATL.li* result = (ATL.li*)((nint)component + 88);
		return result;
	}

	internal static unsafe ATL.li* GetComponentString92(CComponent* component)
	{
		ATL.li* result = (ATL.li*)((nint)component + 92);
		return result;
	}

	internal static unsafe ATL.li* GetComponentString96(CComponent* component)
	{
		ATL.li* result = (ATL.li*)((nint)component + 96);
		return result;
	}

	/// <summary>
	/// Returns 1 when the version at offset 100 has any nonzero part. Offsets 100, 120 and 140 each
	/// hold a version, 20 bytes apart.
	/// </summary>
	internal static unsafe int HasInstalledVersion(CComponent* component)
	{
		int installed;
		if (IsVersionEmpty((GalretiaHLib.CVersion*)((nint)component + 100)) == 0)
		{
			installed = 1;
		}
		else
		{
			installed = 0;
		}
		int result = installed;
		return result;
	}

	/// <summary>
	/// Returns 1 when the version at offset 100 is equal to or newer than the one at 20. Two
	/// all-zero versions compare equal and also give 1, so HasInstalledVersion tells that case
	/// apart.
	/// </summary>
	internal static unsafe int IsInstalledVersionCurrent(CComponent* component)
	{
		int result = IsVersionAtLeast((GalretiaHLib.CVersion*)((nint)component + 100), (GalretiaHLib.CVersion*)((nint)component + 20));
		return result;
	}

	internal static unsafe GalretiaHLib.CVersion* GetInstalledVersion(CComponent* component)
	{
		GalretiaHLib.CVersion* result = (GalretiaHLib.CVersion*)((nint)component + 100);
		return result;
	}

	internal static unsafe GalretiaHLib.CVersion* GetComponentVersion140(CComponent* component)
	{
		GalretiaHLib.CVersion* result = (GalretiaHLib.CVersion*)((nint)component + 140);
		return result;
	}

	internal static unsafe GalretiaHLib.CVersion* GetComponentVersion120(CComponent* component)
	{
		GalretiaHLib.CVersion* result = (GalretiaHLib.CVersion*)((nint)component + 120);
		return result;
	}

	internal static unsafe int GetComponentValue164(CComponent* component)
	{
		int result = *(int*)((nint)component + 164);
		return result;
	}

	/// <summary>
	/// Reads the same offset-168 slot that SetInstallResult writes.
	/// </summary>
	internal static unsafe uint GetInstallResult(CComponent* component)
	{
		uint result = (uint)*(int*)((nint)component + 168);
		return result;
	}

	internal static unsafe void SetInstallResult(CComponent* component, uint installResult)
	{
		*(int*)((nint)component + 168) = (int)installResult;
	}
}

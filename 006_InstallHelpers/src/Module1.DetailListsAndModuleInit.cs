/*
 * Manages native-layout containers through pointer arithmetic on 4-byte words. Detail lists hold
 * 8-byte records behind first, last and end pointers at offsets 0, 4 and 8. String lists hold
 * 24-byte string objects whose length sits at offset 16, and character stream buffers keep a state
 * word at offset 60. Detail lists get storage through BuyCapacity and AllocateCapacity, are filled
 * slot by slot through the backout helpers, and are torn down by TidyDetailList, which destroys
 * every element and then frees the block in one call. The rest wraps Windows calls (GlobalFree on
 * WinHTTP proxy fields, current directory, bounded path copies) and drives module load and unload
 * through shared static flags that ExitCallback clears and NeedsInitialization reads.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using b;
using y;

internal partial class Module1
{
	/// <summary>
	/// Releases a detail list. lwi runs on the header first; then, only when the first pointer is
	/// non-null, every element in [first, last) is destroyed and the whole block is freed. The
	/// three pointers are zeroed afterwards, so a second call finds first == 0 and does nothing.
	/// </summary>
	internal unsafe static void TidyDetailList(std.bol* h)
	{
		// The header is three 4-byte words: the first element at offset 0, one past the last
		// element at 4, and the end of the allocated block at 8.
		std.bop* data = (std.bop*)h;
		OldClientsHandler._MSIDetail** first = (OldClientsHandler._MSIDetail**)data;
		OldClientsHandler._MSIDetail** last = (OldClientsHandler._MSIDetail**)((nint)data + 4);
		OldClientsHandler._MSIDetail** end = (OldClientsHandler._MSIDetail**)((nint)data + 8);
		std.bom* allocator = GetListAllocator(h);
		lwi((std._Container_base0*)data);
		if (*(int*)first != 0)
		{
			// DestroyDetail does not free memory, because it calls DeleteDetail with flags 0, so
			// the storage stays allocated until DeallocateDetails releases it.
			DestroyDetailRange((OldClientsHandler._MSIDetail*)*(int*)first, (OldClientsHandler._MSIDetail*)*(int*)last, allocator);
			// Capacity comes from the block span, not the element count. With first at 0x1000 and
			// end at 0x1040 the span is 64 bytes, 64 >> 3 gives 8 slots, and DeallocateDetails
			// hands 8 * 8 = 64 bytes to mag.
			DeallocateDetails(allocator, (OldClientsHandler._MSIDetail*)*(int*)first, (uint)(*(int*)end - *(int*)first >> 3));
			*(int*)first = 0;
			*(int*)last = 0;
			*(int*)end = 0;
		}
	}

	/// <summary>
	/// Both allocator helpers return h and ignore the other argument, so there is no allocator
	/// state to copy or assign.
	/// </summary>
	internal unsafe static std.bom* CopyAllocator(std.bom* h, std.bom* _Al)
	{
		return h;
	}

	[SpecialName]
	internal unsafe static std.bom* AssignAllocator(std.bom* h, std.bom* allocator)
	{
		return h;
	}

	internal unsafe static void CopyIteratorBase(std.bok* h, std.bok* _Right)
	{
	}

	internal unsafe static std.bom* GetFirstOfPair(std.boo* h)
	{
		return (std.bom*)h;
	}

	/// <summary>
	/// The allocator is reached by reinterpreting the list header itself, since GetPairFirst
	/// returns its argument unchanged; no bytes of the header are read.
	/// </summary>
	internal unsafe static std.bom* GetListAllocator(std.bol* h)
	{
		return GetPairFirst((std.boo*)h);
	}

	/// <summary>
	/// Converts the slot count to bytes (_Count * 8) and passes that with the pointer to mag.
	/// </summary>
	internal unsafe static void DeallocateDetails(std.bom* h, OldClientsHandler._MSIDetail* _Ptr, uint _Count)
	{
		mag(_Ptr, _Count * 8u);
	}

	internal unsafe static std.bom* GetPairFirst(std.boo* h)
	{
		return (std.bom*)h;
	}

	internal unsafe static std.bop* ForwardListData(std.bop* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Produces an empty list: the forwarded allocator is not stored anywhere, and
	/// ClearListPointers zeroes the three list words.
	/// </summary>
	internal unsafe static std.boo* ConstructPair(std.boo* h, std._One_then_variadic_args_t tag, std.bom* _Val1)
	{
		ForwardAllocator(_Val1);
		ClearListPointers((std.bop*)h);
		return h;
	}

	internal unsafe static std.boo* ConstructPairFromMoved(std.boo* h, std._One_then_variadic_args_t tag, std.bom* _Val1)
	{
		MoveAllocator(_Val1);
		ClearListPointers((std.bop*)h);
		return h;
	}

	/// <summary>
	/// Walks [_First, _Last) in 8-byte steps and destroys each element in place; equal pointers
	/// mean an empty range. The distance must be a multiple of 8 bytes, because the loop stops only
	/// on exact equality.
	/// </summary>
	internal unsafe static void DestroyDetailRange(OldClientsHandler._MSIDetail* _First, OldClientsHandler._MSIDetail* _Last, std.bom* _Al)
	{
		while (_First != _Last)
		{
			DestroyDetail(_Al, UnfancyDetail(_First));
			_First = (OldClientsHandler._MSIDetail*)((nint)_First + 8);
		}
	}

	/// <summary>
	/// The holder's first word points to a list header; a zero word means nothing was allocated,
	/// and the call does nothing.
	/// </summary>
	internal unsafe static void DestroyDetailListIfAllocated(std.boq* h)
	{
		if (*(int*)h != 0)
		{
			TidyDetailList((std.bol*)*(int*)h);
		}
	}

	/// <summary>
	/// Zeroes first, last and end, giving the state that TidyDetailList treats as nothing to free.
	/// </summary>
	internal unsafe static std.bop* ClearListPointers(std.bop* h)
	{
		*(int*)h = 0;
		*(int*)((nint)h + 4) = 0;
		*(int*)((nint)h + 8) = 0;
		return h;
	}

	/// <summary>
	/// A request above the limit rqr reports for the list calls rqp before AllocateCapacity runs.
	/// </summary>
	internal unsafe static void BuyCapacity(std.bol* h, uint _Newcapacity)
	{
		if (_Newcapacity > rqr(h))
		{
			rqp();
		}
		AllocateCapacity(h, _Newcapacity);
	}

	/// <summary>
	/// Points first and last at the start of a fresh block and end one past its last slot, which
	/// leaves an empty list with room for _Newcapacity elements. For example, 4 slots at 0x3000
	/// give first = last = 0x3000 and end = 0x3020.
	/// </summary>
	internal unsafe static void AllocateCapacity(std.bol* h, uint _Newcapacity)
	{
		std.bop* data = (std.bop*)h;
		OldClientsHandler._MSIDetail** first = (OldClientsHandler._MSIDetail**)data;
		OldClientsHandler._MSIDetail** last = (OldClientsHandler._MSIDetail**)((nint)data + 4);
		OldClientsHandler._MSIDetail** end = (OldClientsHandler._MSIDetail**)((nint)data + 8);
		OldClientsHandler._MSIDetail* value = AllocateDetails(GetListAllocator(h), _Newcapacity);
		*(int*)first = (int)value;
		*(int*)last = (int)value;
		*(int*)end = (int)((nint)value + (int)_Newcapacity * 8);
	}

	/// <summary>
	/// 536870911 is the largest count whose byte size fits in 32 bits: 536870911 * 8 = 4294967288,
	/// while one more slot would reach 2^32 and wrap.
	/// </summary>
	internal unsafe static uint GetMaxDetailCount(std.bom* allocator)
	{
		return 536870911u;
	}

	/// <summary>
	/// The byte size comes from GetDetailByteSize, which checks the count first; the memory
	/// returned by may is not constructed here.
	/// </summary>
	internal unsafe static OldClientsHandler._MSIDetail* AllocateDetails(std.bom* h, uint _Count)
	{
		return (OldClientsHandler._MSIDetail*)may(GetDetailByteSize(_Count));
	}

	internal unsafe static std.bom* ForwardAllocator(std.bom* _Arg)
	{
		return _Arg;
	}

	internal unsafe static OldClientsHandler._MSIDetail** ForwardDetailSlot(OldClientsHandler._MSIDetail** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Reads the 4-byte pointer stored in the slot.
	/// </summary>
	internal unsafe static OldClientsHandler._MSIDetail* ReadDetailSlot(OldClientsHandler._MSIDetail** _It)
	{
		return (OldClientsHandler._MSIDetail*)*(int*)_It;
	}

	internal unsafe static std.bom* MoveAllocator(std.bom* _Arg)
	{
		return _Arg;
	}

	internal unsafe static OldClientsHandler._MSIDetail** MoveDetailSlot(OldClientsHandler._MSIDetail** _Arg)
	{
		return _Arg;
	}

	internal unsafe static OldClientsHandler._MSIDetail* DereferenceDetailSlot(OldClientsHandler._MSIDetail** _It)
	{
		return (OldClientsHandler._MSIDetail*)*(int*)_It;
	}

	internal unsafe static OldClientsHandler._MSIDetail* UnfancyDetail(OldClientsHandler._MSIDetail* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Flags 0 keeps DeleteDetail from freeing the 8-byte object, because elements live inside a
	/// shared block that is freed separately.
	/// </summary>
	internal unsafe static void DestroyDetail(std.bom* allocator, OldClientsHandler._MSIDetail* _Ptr)
	{
		DeleteDetail(_Ptr, 0u);
	}

	/// <summary>
	/// Counts above 536870911 call lwf before the multiply. For allowed counts the product cannot
	/// overflow; for example, 3 gives 24 bytes.
	/// </summary>
	internal static uint GetDetailByteSize(uint _Count)
	{
		if (_Count > 536870911u)
		{
			lwf();
		}
		return _Count * 8u;
	}

	/// <summary>
	/// Runs qdf on the object, then frees its 8 bytes only when bit 0 of flags is set; the pointer
	/// is returned either way.
	/// </summary>
	internal unsafe static void* DeleteDetail(OldClientsHandler._MSIDetail* h, uint flags)
	{
		qdf(h);
		if ((flags & 1) != 0)
		{
			delete(h, 8u);
		}
		return h;
	}

	/// <summary>
	/// Commits the constructed elements. Copying last into first empties the backout range, so
	/// DestroyUninitializedBackout destroys nothing afterwards, and the returned pointer is one
	/// past the last constructed element.
	/// </summary>
	internal unsafe static OldClientsHandler._MSIDetail* ReleaseUninitializedBackout(std.bor* h)
	{
		*(int*)h = *(int*)((nint)h + 4);
		OldClientsHandler._MSIDetail* result = (OldClientsHandler._MSIDetail*)*(int*)((nint)h + 4);
		return result;
	}

	/// <summary>
	/// Destroys [first, last) using the allocator stored at offset 8, so elements built before an
	/// interrupted fill are torn down.
	/// </summary>
	internal unsafe static void DestroyUninitializedBackout(std.bor* h)
	{
		DestroyDetailRange((OldClientsHandler._MSIDetail*)*(int*)h, (OldClientsHandler._MSIDetail*)*(int*)((nint)h + 4), (std.bom*)*(int*)((nint)h + 8));
	}

	/// <summary>
	/// Layout: offset 0 is the start of the constructed run, offset 4 the next slot to fill, and
	/// offset 8 the allocator. Both pointers start at _Dest, so nothing is owned yet.
	/// </summary>
	internal unsafe static std.bor* InitUninitializedBackout(std.bor* h, OldClientsHandler._MSIDetail* _Dest, std.bom* _Al_)
	{
		*(int*)h = (int)_Dest;
		*(int*)((nint)h + 4) = (int)_Dest;
		*(int*)((nint)h + 8) = (int)_Al_;
		return h;
	}

	/// <summary>
	/// Constructs a copy of n in the next slot and only then advances offset 4 by 8, so a
	/// construction that does not return leaves that slot outside the range to destroy.
	/// </summary>
	internal unsafe static void EmplaceBackoutCopy(std.bor* h, OldClientsHandler._MSIDetail* n)
	{
		ConstructDetailCopy((std.bom*)*(int*)((nint)h + 8), UnfancyDetail((OldClientsHandler._MSIDetail*)*(int*)((nint)h + 4)), ForwardDetail(n));
		*(int*)((nint)h + 4) = *(int*)((nint)h + 4) + 8;
	}

	/// <summary>
	/// Same steps as EmplaceBackoutCopy. Since MoveDetail and ForwardDetail both return their
	/// argument, rrp gets identical arguments in both paths.
	/// </summary>
	internal unsafe static void EmplaceBackoutMove(std.bor* h, OldClientsHandler._MSIDetail* n)
	{
		ConstructDetailMove((std.bom*)*(int*)((nint)h + 8), UnfancyDetail((OldClientsHandler._MSIDetail*)*(int*)((nint)h + 4)), MoveDetail(n));
		*(int*)((nint)h + 4) = *(int*)((nint)h + 4) + 8;
	}

	internal unsafe static OldClientsHandler._MSIDetail* ForwardDetail(OldClientsHandler._MSIDetail* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ConstructDetailCopy(std.bom* allocator, OldClientsHandler._MSIDetail* _Ptr, OldClientsHandler._MSIDetail* h)
	{
		// @new returns the slot address unchanged, so rrp receives the slot _Ptr and the source
		// detail.
		rrp((OldClientsHandler._MSIDetail*)@new(8u, ToVoidPointer(_Ptr)), ForwardDetail(h));
	}

	internal unsafe static OldClientsHandler._MSIDetail* MoveDetail(OldClientsHandler._MSIDetail* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ConstructDetailMove(std.bom* allocator, OldClientsHandler._MSIDetail* _Ptr, OldClientsHandler._MSIDetail* h)
	{
		rrp((OldClientsHandler._MSIDetail*)@new(8u, ToVoidPointer(_Ptr)), MoveDetail(h));
	}

	internal unsafe static void* ToVoidPointer(OldClientsHandler._MSIDetail* _It)
	{
		return _It;
	}

	/// <summary>
	/// Placement form: no memory is obtained, and the given address comes back. The matching delete
	/// does nothing, and the later overloads differ only in their tag type.
	/// </summary>
	internal unsafe static void* @new(uint size, void* _Where, y.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static void delete(void* block, void* where, y.__clr_placement_new_t tag)
	{
	}

	internal unsafe static char* wcsrchr(char* _String, [MarshalAs(UnmanagedType.U2)] char _C)
	{
		return tfm(_String, _C);
	}

	/// <summary>
	/// Passes the object at byte offset 24 of the helper to tax, together with the process list and
	/// options, and returns tax's result.
	/// </summary>
	internal unsafe static int ExitWorkspaceProcesses(CProcess_Execution_help* h, std.aso* processes, ProcessManager.WorkspaceProcessExitOptions* exit_options)
	{
		return tax((ObrotroUtility.ProcessExecution*)((nint)h + 24), processes, exit_options);
	}

	/// <summary>
	/// String lists store begin at offset 0 and end at offset 4.
	/// </summary>
	internal unsafe static std.dx* GetStringListEnd(std.aso* h)
	{
		return (std.dx*)*(int*)((nint)h + 4);
	}

	internal unsafe static std.dx* GetStringListBegin(std.aso* h)
	{
		return (std.dx*)*(int*)h;
	}

	internal unsafe static void ClearString(std.dx* h)
	{
		rwh(h, 0u);
	}

	internal unsafe static std.dx* AppendToString(std.dx* h, std.dx* _Right)
	{
		return mxe(h, _Right);
	}

	internal unsafe static void* @new(uint size, void* _Where, j.__clr_placement_new_t tag)
	{
		return _Where;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsRebootPending(RebootManager* h)
	{
		// Short-circuit: sak is called only when sai returns false.
		return sai(h) || sak(h);
	}

	internal unsafe static void ReleaseComPtr(ATL.brp* h)
	{
		saq((ATL.brq*)h);
	}

	internal unsafe static ATL.brp* InitComPtr(ATL.brp* h)
	{
		// The COM pointer holder is a single 4-byte word, and it starts out as null.
		ClearComPtr((ATL.brq*)h);
		return h;
	}

	internal unsafe static ATL.brr* GetComPointer(ATL.brq* h)
	{
		return (ATL.brr*)*(int*)h;
	}

	internal unsafe static ATL.brq* ClearComPtr(ATL.brq* h)
	{
		*(int*)h = 0;
		return h;
	}

	internal unsafe static void* @new(uint size, void* _Where, u.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static uint GetCurrentDirectory(uint nBufferLength, char* lpBuffer)
	{
		// Forwards to the Win32 call, which returns the number of characters written, or the
		// required size when the buffer is too small, and 0 on failure.
		return GetCurrentDirectoryW(nBufferLength, lpBuffer);
	}

	/// <summary>
	/// Construction returns h unchanged and disposal is empty, so the helper has no setup or
	/// teardown.
	/// </summary>
	internal unsafe static CRebrandingHelper* InitRebrandingHelper(CRebrandingHelper* h)
	{
		return h;
	}

	internal unsafe static void DisposeRebrandingHelper(CRebrandingHelper* h)
	{
	}

	internal unsafe static void* @new(uint size, void* _Where, q.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static void delete(void* block, void* where, q.__clr_placement_new_t tag)
	{
	}

	/// <summary>
	/// The first word of h is a GCHandle in IntPtr form. The handle is retargeted in place rather
	/// than replaced, so every holder of that handle value sees the new wrapper. A zero word makes
	/// GCHandle.FromIntPtr throw.
	/// </summary>
	internal unsafe static pk* AssignDataContext(pk* h, pk* r)
	{
		CWAInstallerHelper.DataContextWrapper dataContextWrapper = null;
		dataContextWrapper = GetDataContextWrapper(r);
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)h));
		handle.Target = dataContextWrapper;
		return h;
	}

	internal unsafe static void* @new(uint size, void* _Where, d.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static void delete(void* block, void* where, d.__clr_placement_new_t tag)
	{
	}

	internal unsafe static void DestroyStreamBase(std.bvs* h)
	{
		// Both calls act on the subobject at byte offset 96: soy first, then tbk.
		soy((std.bvs*)((nint)h + 96));
		tbk((std.es*)((nint)h + 96));
	}

	/// <summary>
	/// Frees the string pointers at offsets 4 and 8 with GlobalFree and zeroes each one, so a
	/// repeated call skips it; null fields are left alone.
	/// </summary>
	internal unsafe static void FreeProxyInfo(_WINHTTP_PROXY_INFO* proxyInfo)
	{
		if (*(int*)((long)proxyInfo + 4L) != 0)
		{
			GlobalFree(*(int*)((long)proxyInfo + 4L));
			*(int*)((long)proxyInfo + 4L) = 0;
		}
		if (*(int*)((long)proxyInfo + 8L) != 0)
		{
			GlobalFree(*(int*)((long)proxyInfo + 8L));
			*(int*)((long)proxyInfo + 8L) = 0;
		}
	}

	/// <summary>
	/// Same pattern for the IE proxy configuration: offsets 8, 12 and 4 are freed and zeroed in
	/// that order, and the word at offset 0 is not touched.
	/// </summary>
	internal unsafe static void FreeProxyConfig(_WINHTTP_CURRENT_USER_IE_PROXY_CONFIG* proxyConfig)
	{
		if (*(int*)((long)proxyConfig + 8L) != 0)
		{
			GlobalFree(*(int*)((long)proxyConfig + 8L));
			*(int*)((long)proxyConfig + 8L) = 0;
		}
		if (*(int*)((long)proxyConfig + 12L) != 0)
		{
			GlobalFree(*(int*)((long)proxyConfig + 12L));
			*(int*)((long)proxyConfig + 12L) = 0;
		}
		if (*(int*)((long)proxyConfig + 4L) != 0)
		{
			GlobalFree(*(int*)((long)proxyConfig + 4L));
			*(int*)((long)proxyConfig + 4L) = 0;
		}
	}

	internal unsafe static std.bvu* AdvanceStringIterator(std.bvu* h)
	{
		IncrementStringIterator((std.bvv*)h);
		return h;
	}

	internal unsafe static std.dx* DereferenceStringIterator(std.bvu* h)
	{
		return ReadStringIterator((std.bvv*)h);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool StringIteratorsDiffer(std.bvv* h, std.bvv* _Right)
	{
		return !StringIteratorsEqual(h, _Right);
	}

	internal unsafe static uint GetStringCount(std.aso* h)
	{
		std.ass* list = (std.ass*)h;
		// Each string object is 24 bytes. For example, begin 0x2000 and end 0x2048 give 72 / 24 =
		// 3.
		return (uint)((*(int*)((nint)list + 4) - *(int*)list) / 24);
	}

	internal unsafe static std.bvu* GetStringListEndIterator(std.aso* h, std.bvu* n)
	{
		std.ass* list = (std.ass*)h;
		// The end pointer and the list itself, as owning container, go into the new iterator.
		InitStringIterator(n, (std.dx*)*(int*)((nint)list + 4), (std._Container_base0*)ForwardStringList(list));
		return n;
	}

	internal unsafe static std.bvu* GetStringListBeginIterator(std.aso* h, std.bvu* n)
	{
		std.ass* list = (std.ass*)h;
		InitStringIterator(n, (std.dx*)*(int*)list, (std._Container_base0*)ForwardStringList(list));
		return n;
	}

	internal unsafe static void AddString(std.aso* h, std.dx* _Val)
	{
		EmplaceString(h, _Val);
	}

	internal unsafe static void EmplaceString(std.aso* h, std.dx* n)
	{
		EmplaceBackString(h, oyp(n));
	}

	internal unsafe static uint FindString(std.dx* h, std.dx* _Right, uint _Off)
	{
		// Searches from _Off, giving sqw h's characters and length (offset 16), then _Right's
		// characters and length; ReverseFindString does the same through sqx.
		return sqw(mlw((std.fq*)h), (uint)(*(int*)((nint)h + 16)), _Off, mlw((std.fq*)_Right), (uint)(*(int*)((nint)_Right + 16)));
	}

	internal unsafe static uint ReverseFindString(std.dx* h, std.dx* _Right, uint _Off)
	{
		return sqx(mlw((std.fq*)h), (uint)(*(int*)((nint)h + 16)), _Off, mlw((std.fq*)_Right), (uint)(*(int*)((nint)_Right + 16)));
	}

	internal unsafe static uint GetStringLength(std.dx* h)
	{
		return (uint)(*(int*)((nint)h + 16));
	}

	internal unsafe static std.dx* EraseString(std.dx* h, uint _Off, uint _Count)
	{
		mxg((std.fq*)h, _Off);
		return EraseStringRange(h, _Off, _Count);
	}

	/// <summary>
	/// After mxg checks _Off, rwh receives _Off, the same call ClearString makes with 0.
	/// </summary>
	internal unsafe static std.dx* EraseString(std.dx* h, uint _Off)
	{
		mxg((std.fq*)h, _Off);
		rwh(h, _Off);
		return h;
	}

	internal unsafe static std.dx* AssignFromCString(std.dx* h, char* _Ptr)
	{
		return AssignCString(h, _Ptr);
	}

	internal unsafe static ATL.li* GetIteratorValue(std.pu* h)
	{
		return ReadIteratorValue((std.pv*)h);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorsDiffer(std.pv* h, std.pv* _Right)
	{
		return !qem(h, _Right);
	}

	internal unsafe static ATL.li* ReadIteratorValue(std.pv* h)
	{
		return (ATL.li*)*(int*)h;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsListEmpty(std.pa* h)
	{
		std.vj* list = (std.vj*)h;
		// A list counts as empty when its first two words, begin and end, are equal.
		return *(int*)list == *(int*)((nint)list + 4);
	}

	internal unsafe static std.bvu* InitStringIterator(std.bvu* h, std.dx* value, std._Container_base0* container)
	{
		ConstructStringIterator((std.bvv*)h, value, container);
		return h;
	}

	internal unsafe static char* UnfancyChar(char* _Val)
	{
		return ForwardChar(_Val);
	}

	internal unsafe static long GetStreamPosition(std.fs* h)
	{
		// The position is the sum of the 64-bit values at offsets 0 and 8.
		return *(long*)h + *(long*)((nint)h + 8);
	}

	/// <summary>
	/// Bit 0 of the state word at offset 60 marks a buffer that InitStringBuffer allocated. Only
	/// then is that buffer handed to mnn on the allocator at offset 64. Afterwards the pointers are
	/// nulled, offset 56 is zeroed and bit 0 cleared, so a second call skips the release.
	/// </summary>
	internal unsafe static void TidyStringBuffer(std.bvt* h)
	{
		if ((*(int*)((nint)h + 60) & 1) != 0)
		{
			// The end is tbq's result when tbu is non-null, otherwise tbt's. The byte distance
			// from tbw's start is halved to count 2-byte characters.
			char* end = ((tbu((std.fa*)h) != null) ? ((char*)tbq((std.fa*)h)) : ((char*)tbt((std.fa*)h)));
			mnn((std.fu*)((nint)h + 64), UnfancyChar(tbw((std.fa*)h)), (uint)(int)((nint)end - (nint)tbw((std.fa*)h) >> 1));
		}
		tbr((std.fa*)h, null, null, null);
		tbp((std.fa*)h, null, null);
		*(int*)((nint)h + 56) = 0;
		*(int*)((nint)h + 60) = *(int*)((nint)h + 60) & -2;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool StringIteratorsEqual(std.bvv* h, std.bvv* _Right)
	{
		// CompatIterators performs no check, so equality rests on the pointer words alone.
		CompatIterators(h, _Right);
		return *(int*)h == *(int*)_Right;
	}

	internal unsafe static std.bvv* IncrementStringIterator(std.bvv* h)
	{
		*(int*)h = *(int*)h + 24;
		return h;
	}

	internal unsafe static std.dx* ReadStringIterator(std.bvv* h)
	{
		return (std.dx*)*(int*)h;
	}

	internal unsafe static std.bvv* ConstructStringIterator(std.bvv* h, std.dx* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)h = (int)_Parg;
		mgb((std._Iterator_base0*)h, _Pvector);
		return h;
	}

	internal unsafe static std.dx* EraseStringRange(std.dx* h, uint _Off, uint _Count)
	{
		// _Count is replaced by mxf's result before use.
		_Count = mxf((std.fq*)h, _Off, _Count);
		uint oldSize = (uint)(*(int*)((nint)h + 16));
		char* data = tef((std.fq*)h);
		char* erasePoint = (char*)((nint)data + (int)(_Off * 2u));
		uint newSize = oldSize - _Count;
		// The move copies newSize - _Off + 1 characters; the +1 carries the character at index
		// oldSize along to newSize. Example: oldSize 10, _Off 3 and _Count 4 give newSize 6, and 4
		// characters move from index 7 to index 3.
		mof(erasePoint, (char*)((nint)erasePoint + (int)(_Count * 2u)), newSize - _Off + 1u);
		*(int*)((nint)h + 16) = (int)newSize;
		return h;
	}

	internal unsafe static std.dx* AssignCString(std.dx* h, char* _Ptr)
	{
		return mxc(h, _Ptr, lzu(mlx(_Ptr)));
	}

	internal static ushort GetEofMeta()
	{
		// 0xFFFF serves as the end-of-stream marker for the meta-value helpers below.
		return char.MaxValue;
	}

	/// <summary>
	/// Returns the value unchanged unless it equals the marker. With 0xFFFF as the marker, the zero
	/// test fails, so 0 comes back: 0x41 yields 0x41, and 0xFFFF yields 0.
	/// </summary>
	internal unsafe static ushort NotEof(ushort* _Meta)
	{
		if (*_Meta != GetEofMeta())
		{
			return *_Meta;
		}
		if (GetEofMeta() == 0)
		{
			return 1;
		}
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool MetaEquals(ushort* _Left, ushort* _Right)
	{
		return *_Left == *_Right;
	}

	internal unsafe static ushort CharToMeta(char* _Ch)
	{
		return *(ushort*)_Ch;
	}

	[return: MarshalAs(UnmanagedType.U2)]
	internal unsafe static char MetaToChar(ushort* _Meta)
	{
		return (char)(*_Meta);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool CharsEqual(char* _Left, char* _Right)
	{
		return *(ushort*)_Left == *(ushort*)_Right;
	}

	internal unsafe static std.pv* AdvanceListIterator(std.pv* h)
	{
		*(int*)h = *(int*)h + 4;
		return h;
	}

	/// <summary>
	/// Maps open-mode bits to state bits: bit 1 absent sets 4, bit 2 absent sets 2, bit 8 sets 8
	/// and bit 4 sets 0x10. For example, 3 gives 0, and 0x0C gives 0x1E. A state with both 4 and 2
	/// set makes InitStringBuffer allocate nothing.
	/// </summary>
	internal static int GetStringBufferMode(int _Mode)
	{
		int mode = 0;
		if ((_Mode & 1) == 0)
		{
			mode |= 4;
		}
		if ((_Mode & 2) == 0)
		{
			mode |= 2;
		}
		if ((_Mode & 8) != 0)
		{
			mode |= 8;
		}
		if ((_Mode & 4) != 0)
		{
			mode |= 0x10;
		}
		return mode;
	}

	internal unsafe static void InitStringBuffer(std.bvt* h, char* _Ptr, uint _Count, int _State)
	{
		// Bit 0x20 is cleared from the incoming state, and counts above 2147483647 call szo.
		_State = _State & -33;
		if (_Count > 2147483647u)
		{
			szo();
		}
		// A copy is made only for non-empty text when bits 4 and 2 are not both set; otherwise
		// offset 56 is zeroed and nothing is allocated.
		if (_Count != 0 && (_State & 6) != 6)
		{
			char* buffer = mqh(mqz((std.fu*)((nint)h + 64), _Count));
			mly(buffer, _Ptr, _Count);
			*(int*)((nint)h + 56) = (int)((nint)buffer + (int)_Count * 2);
			if ((_State & 4) == 0)
			{
				tbr((std.fa*)h, buffer, buffer, (char*)*(int*)((nint)h + 56));
			}
			if ((_State & 2) == 0)
			{
				// With bit 8 or 0x10 set, the second pointer given to tbp is the text end instead
				// of its start.
				char* beg = (((_State & 0x18) != 0) ? ((char*)*(int*)((nint)h + 56)) : buffer);
				tbp((std.fa*)h, buffer, beg, (char*)*(int*)((nint)h + 56));
				if ((_State & 4) != 0)
				{
					tbr((std.fa*)h, buffer, null, buffer);
				}
			}
			// Bit 0 records ownership of the new buffer, which TidyStringBuffer tests before
			// releasing it.
			_State |= 1;
		}
		else
		{
			*(int*)((nint)h + 56) = 0;
		}
		*(int*)((nint)h + 60) = _State;
	}

	internal unsafe static void CompatIterators(std.bvv* h, std.bvv* _Right)
	{
	}

	internal unsafe static int CopyPath(a.yk* _Destination, char* _Source)
	{
		// The destination is treated as a 260-character buffer, and wcscpy_s's return code passes
		// straight through; AppendPath does the same with wcscat_s.
		return wcscpy_s((char*)_Destination, 260u, _Source);
	}

	internal unsafe static int AppendPath(a.yk* _Destination, char* _Source)
	{
		return wcscat_s((char*)_Destination, 260u, _Source);
	}

	internal unsafe static std.eo* ReadLine(std.eo* _Istr, std.dx* _Str, [MarshalAs(UnmanagedType.U2)] char _Delim)
	{
		return tfn(ForwardStream(_Istr), _Str, _Delim);
	}

	internal unsafe static char** MaxCharPointer(char** _Left, char** _Right)
	{
		// Addresses are compared as unsigned values, and on a tie _Left is returned.
		return (((uint)*(int*)_Left < (uint)*(int*)_Right) ? _Right : _Left);
	}

	internal unsafe static std.bvt* ForwardStringBuffer(std.bvt* _Val)
	{
		return _Val;
	}

	internal unsafe static std.ass* ForwardStringList(std.ass* _Val)
	{
		return _Val;
	}

	internal unsafe static std.dx* EmplaceBackString(std.aso* h, std.dx* n)
	{
		std.dx* result;
		std.ass* list = (std.ass*)h;
		std.dx** last = (std.dx**)((nint)list + 4);
		// When last differs from the capacity end at offset 8 there is room, so the string is
		// built in place; otherwise srd receives the current last pointer.
		if (*(int*)last != *(int*)((nint)list + 8))
		{
			result = EmplaceBackWithUnusedCapacity(h, oyp(n));
		}
		else
		{
			result = srd(h, (std.dx*)*(int*)last, oyp(n));
		}
		return result;
	}

	internal unsafe static char* ForwardChar(char* _Val)
	{
		return _Val;
	}

	internal unsafe static std.eo* ForwardStream(std.eo* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.dx* EmplaceBackWithUnusedCapacity(std.aso* h, std.dx* n)
	{
		std.ass* list = (std.ass*)h;
		std.dx** last = (std.dx**)((nint)list + 4);
		// Constructs at the last slot, calls qig on it, then moves last forward by 24 and returns
		// the new element's address.
		oyq(oxn(h), oyf((std.dx*)*(int*)last), oyp(n));
		qig(h, (std.dx*)*(int*)last, (std.dx*)*(int*)last);
		std.dx* value = (std.dx*)*(int*)last;
		*(int*)last = *(int*)last + 24;
		return value;
	}

	/// <summary>
	/// Returns the index of the first character from _Start_at onward for which mya over the needle
	/// returns null. It returns uint.MaxValue when _Start_at is not below _Hay_size or no character
	/// qualifies. The index is the byte distance halved, so byte offset 6 gives 3.
	/// </summary>
	internal unsafe static uint FindFirstNotOf(char* _Haystack, uint _Hay_size, uint _Start_at, char* _Needle, uint _Needle_size)
	{
		if (_Start_at < _Hay_size)
		{
			char* end = (char*)((nint)_Haystack + (int)(_Hay_size * 2u));
			for (char* current = (char*)((nint)_Haystack + (int)(_Start_at * 2u)); current < end; current++)
			{
				if (mya(_Needle, _Needle_size, current) == null)
				{
					return (uint)(int)((nint)current - (nint)_Haystack >> 1);
				}
			}
		}
		return uint.MaxValue;
	}

	internal unsafe static void DestroySentry(std.eo.sentry* h)
	{
		srj((std.eo._Sentry_base*)h);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SentryIsOk(std.eo.sentry* h)
	{
		// The byte at offset 4 holds the sentry's state, and any nonzero value counts as true.
		return *(byte*)((nint)h + 4) != 0;
	}

	internal unsafe static std.dx* AppendToString(std.dx* h, [MarshalAs(UnmanagedType.U2)] char _Ch)
	{
		sqc(h, _Ch);
		return h;
	}

	internal unsafe static void* @new(uint size, void* _Where, g.__clr_placement_new_t tag)
	{
		return _Where;
	}

	[SecurityCritical]
	[SecurityPermission(SecurityAction.Assert, UnmanagedCode = true)]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static int FilterNativeException(_EXCEPTION_POINTERS* pExPtrs)
	{
		// The first word of the pointers block is the exception record, whose first word is the
		// exception code.
		EHExceptionRecord* record = (EHExceptionRecord*)*(int*)pExPtrs;
		// Only this code stores the record and the context (second word) as the current exception
		// and calls terminate. Every other code returns 0, which in a structured-exception filter
		// means keep searching.
		if (*(int*)record == -529697949)
		{
			*(int*)__current_exception() = (int)record;
			int context = *(int*)((nint)pExPtrs + 4);
			*(int*)__current_exception_context() = context;
			terminate();
			return 0;
		}
		return 0;
	}

	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void __ehvec_dtor(void* ptr, uint size, int count, delegate*<void*, void> destructor)
	{
		// Casts the int count to uint and forwards to the overload taking a uint count.
		__ehvec_dtor(ptr, size, (uint)count, destructor);
	}

	internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
	{
		throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void ThrowModuleLoadException(string errorMessage)
	{
		throw new ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
	{
		throw new ModuleLoadException(errorMessage, innerException);
	}

	internal static void RegisterModuleUninitializer(EventHandler handler)
	{
		ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	[SecuritySafeCritical]
	internal unsafe static Guid ToGuid(_GUID* guid)
	{
		// Reads the 16-byte native layout: a 4-byte field at 0, 2-byte fields at 4 and 6, then
		// eight single bytes from 8 to 15.
		return new Guid((uint)(*(int*)guid), *(ushort*)((nint)guid + 4), *(ushort*)((nint)guid + 6), *(byte*)((nint)guid + 8), *(byte*)((nint)guid + 9), *(byte*)((nint)guid + 10), *(byte*)((nint)guid + 11), *(byte*)((nint)guid + 12), *(byte*)((nint)guid + 13), *(byte*)((nint)guid + 14), *(byte*)((nint)guid + 15));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		// Reasons 0 and 1, process detach and attach in DllMain's numbering, report false; every
		// other reason reports true.
		switch (__scrt_native_dllmain_reason)
		{
		case 0u:
		case 1u:
			return false;
		default:
			return true;
		}
	}

	[SecuritySafeCritical]
	internal unsafe static int DefaultDomainCallback(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsInitialization()
	{
		// True when svv() holds and luu is false, or when svw() holds, lvb is false and native
		// startup is still uninitialized. ExitCallback clears luu and lvb, so after it runs this
		// can report true again.
		return (svv() && !luu) || (svw() && !lvb && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GetInitializedFlag()
	{
		return lus;
	}

	internal static void ResetUninitializedCount()
	{
		// This reset and the ones below return each counter, flag or Progress field to its
		// starting value.
		luw = 0;
	}

	internal static void ResetInitializedCount()
	{
		luq = 0;
	}

	internal static void ResetEntryFlag()
	{
		luz = false;
	}

	internal static void ResetVtableProgress()
	{
		lva = Progress.NotStarted;
	}

	internal static void ResetNativeProgress()
	{
		lux = Progress.NotStarted;
	}

	internal static void ResetPerProcessProgress()
	{
		luo = Progress.NotStarted;
	}

	internal static void ResetPerAppDomainProgress()
	{
		lur = Progress.NotStarted;
	}

	[SecuritySafeCritical]
	internal unsafe static void InitializeDefaultAppDomain(LanguageSupport* h)
	{
		// swx receives this stage's message first, then svz runs.
		swx((byo*)h, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		svz();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void InitializeUninitializer(LanguageSupport* h)
	{
		swx((byo*)h, "The C++ module failed to load during registration for the unload events.\n");
		// swr is registered with ModuleUninitializer after swx receives the message for this
		// stage.
		RegisterModuleUninitializer(swr);
	}

	[SecurityCritical]
	internal static void CallAppExitCallback()
	{
		_app_exit_callback();
	}

	[SecurityCritical]
	internal unsafe static int ExitCallback(void* cookie)
	{
		// Runs _exit_callback and clears luu. Only when luy is set does it call _cexit and reset
		// native startup to uninitialized, clearing luy so that part runs once; lvb is cleared
		// last.
		_exit_callback();
		luu = false;
		if (luy)
		{
			_cexit();
			__scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
			luy = false;
		}
		lvb = false;
		return 0;
	}
}

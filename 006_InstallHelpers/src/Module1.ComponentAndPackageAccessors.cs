/*
 * Low-level accessors over unmanaged memory. Fields of component and manager records are read and
 * written as 32-bit words at fixed byte offsets, and pointer vectors, lists, owning pointers and a
 * thread-argument tuple are built, walked and torn down by hand. A vector is three words, and its
 * element counts come from word differences shifted right by two. Teardown destroys the elements
 * in place, frees the block and zeroes the words. Pointers are stored and compared as 4-byte ints,
 * so the offsets assume 32-bit pointers.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// The result is the word at offset 172, which SetDebugInstallResult writes. The signed word is
    /// cast to uint, so a stored -1 reads back as 4294967295.
    /// </summary>
    internal static unsafe uint GetDebugInstallResult(CComponent* h)
    {
        uint n = (uint)(*(int*)((nint)h + 172));
        return n;
    }

    /// <summary>
    /// Offset 164 takes the value unchanged, with no check that it is 0 or 1.
    /// </summary>
    internal static unsafe void SetSelected(CComponent* h, int selected)
    {
        *(int*)((nint)h + 164) = selected;
    }

    internal static unsafe void SetDebugInstallResult(CComponent* h, uint debugInstallResult)
    {
        *(int*)((nint)h + 172) = (int)debugInstallResult;
    }

    /// <summary>
    /// Offset 180 stores the enum as its int value, and GetComponentType casts it back without
    /// checking that it is a defined member.
    /// </summary>
    internal static unsafe void SetComponentType(CComponent* h, CComponent.Type A_0)
    {
        *(int*)((nint)h + 180) = (int)A_0;
    }

    /// <summary>
    /// Stores A_0 in the word at offset 72. nkm writes offset 68, the word before it.
    /// </summary>
    internal static unsafe void nkl(CComponent* h, int A_0)
    {
        *(int*)((nint)h + 72) = A_0;
    }

    internal static unsafe void nkm(CComponent* h, int A_0)
    {
        *(int*)((nint)h + 68) = A_0;
    }

    /// <summary>
    /// The skip flag at offset 176 is checked first: if it is nonzero the result is 0 whatever the
    /// result word at offset 168 holds. Otherwise 0 or 3010 at offset 168 counts as success. For
    /// example, skip 0 with result 3010 gives 1, skip 1 with result 0 gives 0, and skip 0 with
    /// result 5 gives 0.
    /// </summary>
    internal static unsafe int IsInstallSucceeded(CComponent* h)
    {
        int n;
        if (*(int*)((nint)h + 176) != 0)
        {
            n = 0;
        }
        else if (*(int*)((nint)h + 168) == 0 || *(int*)((nint)h + 168) == 3010)
        {
            n = 1;
        }
        else
        {
            n = 0;
        }

        return n;
    }

    /// <summary>
    /// Only the value 3010 at offset 168 gives 1. A component can therefore report both success
    /// from IsInstallSucceeded and 1 here.
    /// </summary>
    internal static unsafe int IsRebootRequired(CComponent* h)
    {
        int p;
        if (*(int*)((nint)h + 168) == 3010)
        {
            p = 1;
        }
        else
        {
            p = 0;
        }

        int n = p;
        return n;
    }

    /// <summary>
    /// The raw word is returned. Any nonzero value, not just 1, makes IsInstallSucceeded return 0.
    /// </summary>
    internal static unsafe int GetInstallSkipped(CComponent* h)
    {
        int n = *(int*)((nint)h + 176);
        return n;
    }

    internal static unsafe void SetInstallSkipped(CComponent* h, int installSkipped)
    {
        *(int*)((nint)h + 176) = installSkipped;
    }

    internal static unsafe CComponent.Type GetComponentType(CComponent* h)
    {
        CComponent.Type n = (CComponent.Type)(*(int*)((nint)h + 180));
        return n;
    }

    internal static unsafe GalretiaHLib.mk* mjk(GalretiaHLib.mk* h, int @null)
    {
        *(int*)h = 0/*NULL*/;
        return h;
    }

    /// <summary>
    /// Tests the same first word that mkk zeroes, so a freshly constructed holder reports true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsPackagePointerNull(GalretiaHLib.po* h, int @null)
    {
        int p;
        if (*(int*)h == 0/*NULL*/)
        {
            p = 1;
        }
        else
        {
            p = 0;
        }

        bool n = p != 0;
        return n;
    }

    internal static unsafe GalretiaInstallHelpers.CPackage* GetPackage(GalretiaHLib.po* h)
    {
        GalretiaInstallHelpers.CPackage* n = nly(h);
        return n;
    }

    internal static unsafe void nln(GalretiaHLib.po* h)
    {
        mmf(h);
    }

    internal static unsafe GalretiaHLib.po* mkk(GalretiaHLib.po* h, int @null)
    {
        *(int*)h = 0/*NULL*/;
        return h;
    }

    internal static unsafe void DestroyPrVector(std.pp* h)
    {
        TidyPrVector(h);
    }

    internal static unsafe void DestroyPsVector(std.pq* h)
    {
        TidyPsVector(h);
    }

    internal static unsafe void nls(GalretiaHLib.pr* h)
    {
        mmh(h);
    }

    internal static unsafe void nlt(GalretiaHLib.ps* h)
    {
        mmj(h);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AtlStringEqualsCStr(ATL.li* str1, char* psz2)
    {
        int n;
        if (sxx(str1, psz2) == 0)
        {
            n = 1;
        }
        else
        {
            n = 0;
        }

        bool h = n != 0;
        return h;
    }

    /// <summary>
    /// Uses the word at offset 0 as the block start, offset 4 as the end of the elements in use and
    /// offset 8 as the end of the capacity. After teardown all three are zeroed, so a second call,
    /// or a call on a vector from ConstructPrVectorPair, finds a null start and does nothing.
    /// </summary>
    internal static unsafe void TidyPrVector(std.pp* h)
    {
        std.st* al = GetPrAllocator(h);

        std.vp* pVect = (std.vp*)h;
        GalretiaHLib.pr** begin = (GalretiaHLib.pr**)pVect;
        GalretiaHLib.pr** end = (GalretiaHLib.pr**)((nint)pVect + 4);
        GalretiaHLib.pr** cap = (GalretiaHLib.pr**)((nint)pVect + 8);

        // lwi runs before the null test, so it is reached even for an empty vector.
        lwi((std._Container_base0*)pVect);

        if (*(int*)begin != 0/*NULL*/)
        {
            DestroyPrRange(*begin, *end, al);
            // The capacity in slots is the byte span shifted right by two. For example, a start of
            // 0x2000 and a capacity end of 0x2010 give 16 >> 2 = 4 slots, and DeallocatePr
            // releases 4 * 4 = 16 bytes.
            DeallocatePr(al, *begin, (uint)(*(int*)cap - *(int*)begin >> 2));

            *begin = null;
            *end = null;
            *cap = null;
        }
    }

    /// <summary>
    /// Same teardown as TidyPrVector for the ps element type. The elements in [start, end) are
    /// destroyed, the whole capacity is freed and the three words are zeroed.
    /// </summary>
    internal static unsafe void TidyPsVector(std.pq* h)
    {
        std.su* al = GetPsAllocator(h);

        std.vq* pVect = (std.vq*)h;
        GalretiaHLib.ps** begin = (GalretiaHLib.ps**)pVect;
        GalretiaHLib.ps** end = (GalretiaHLib.ps**)((nint)pVect + 4);
        GalretiaHLib.ps** cap = (GalretiaHLib.ps**)((nint)pVect + 8);

        lwi((std._Container_base0*)pVect);

        if (*(int*)begin != 0/*NULL*/)
        {
            DestroyPsRange(*begin, *end, al);
            DeallocatePs(al, *begin, (uint)(*(int*)cap - *(int*)begin >> 2));

            *begin = null;
            *end = null;
            *cap = null;
        }
    }

    /// <summary>
    /// The package is the word at offset 4 of the data block, read as an address.
    /// </summary>
    internal static unsafe GalretiaInstallHelpers.CPackage* GetDataPackage(GalretiaHLib.po.CData* h)
    {
        GalretiaInstallHelpers.CPackage* n = (GalretiaInstallHelpers.CPackage*)*(int*)((nint)h + 4);
        return n;
    }

    /// <summary>
    /// The allocator is the vector's own address, passed through two casts. GetPrPairAllocator
    /// returns it unchanged, so no allocator state lives apart from the vector.
    /// </summary>
    internal static unsafe std.st* GetPrAllocator(std.pp* h)
    {
        std.st* n = GetPrPairAllocator((std.ta*)h);
        return n;
    }

    /// <summary>
    /// Only the pointer and a byte size reach mag; the allocator argument h is not read. The size
    /// is four bytes per slot, so a count of 4 frees 16 bytes.
    /// </summary>
    internal static unsafe void DeallocatePr(std.st* h, GalretiaHLib.pr* _Ptr, uint _Count)
    {
        mag((void*)_Ptr, _Count * 4u);
    }

    internal static unsafe std.su* GetPsAllocator(std.pq* h)
    {
        std.su* n = GetPsPairAllocator((std.tb*)h);
        return n;
    }

    internal static unsafe void DeallocatePs(std.su* h, GalretiaHLib.ps* _Ptr, uint _Count)
    {
        mag((void*)_Ptr, _Count * 4u);
    }

    internal static unsafe std.st* GetPrPairAllocator(std.ta* h)
    {
        std.st* n = (std.st*)h;
        return n;
    }

    internal static unsafe std.su* GetPsPairAllocator(std.tb* h)
    {
        std.su* n = (std.su*)h;
        return n;
    }

    /// <summary>
    /// The six thread arguments pass unchanged through the identity Forward functions to nmy, in
    /// the same order as they are received.
    /// </summary>
    internal static unsafe std.thread* ConstructComponentThread(std.thread* h, a.aia* _Fx, CComponent** n, char** p, char** r, char** s, int* t)
    {
        nmy(h, ForwardThreadFunction(_Fx), ForwardComponentPointer(n), ForwardThreadStringArg(p), ForwardThreadStringArg(r), ForwardThreadStringArg(s), ForwardThreadIntArg(t));
        return h;
    }

    /// <summary>
    /// Builds an empty vector. InitPrAllocator does nothing, and ClearPrVectorData zeroes the
    /// start, end and capacity words, so TidyPrVector on it frees nothing.
    /// </summary>
    internal static unsafe std.ta* ConstructPrVectorPair(std.ta* h, std._Zero_then_variadic_args_t A_0)
    {
        InitPrAllocator((std.st*)h);
        ClearPrVectorData((std.vp*)h);
        return h;
    }

    internal static unsafe std.tb* ConstructPsVectorPair(std.tb* h, std._Zero_then_variadic_args_t A_0)
    {
        InitPsAllocator((std.su*)h);
        ClearPsVectorData((std.vq*)h);
        return h;
    }

    /// <summary>
    /// The loop stops only when _First equals _Last, so _Last must lie a whole number of 4-byte
    /// steps after _First. Each slot goes to DeletePr with flag 0 through DestroyPr. The slot is
    /// destroyed in place but not freed on its own, because DeallocatePr releases the whole block
    /// afterwards.
    /// </summary>
    internal static unsafe void DestroyPrRange(GalretiaHLib.pr* _First, GalretiaHLib.pr* _Last, std.st* _Al)
    {
        while (_First != _Last)
        {
            DestroyPr(_Al, UnfancyPr(_First));
            _First = (GalretiaHLib.pr*)((nint)_First + 4);
        }
    }

    internal static unsafe void DestroyPsRange(GalretiaHLib.ps* _First, GalretiaHLib.ps* _Last, std.su* _Al)
    {
        while (_First != _Last)
        {
            DestroyPs(_Al, UnfancyPs(_First));
            _First = (GalretiaHLib.ps*)((nint)_First + 4);
        }
    }

    /// <summary>
    /// Writes zero to the three words at offsets 0, 4 and 8. It does not free anything these words
    /// pointed to.
    /// </summary>
    internal static unsafe std.vp* ClearPrVectorData(std.vp* h)
    {
        *(int*)h = 0/*NULL*/;
        *(int*)((nint)h + 4) = 0/*NULL*/;
        *(int*)((nint)h + 8) = 0/*NULL*/;

        return h;
    }

    /// <summary>
    /// Returns h unchanged: the allocator holds no state to set up.
    /// </summary>
    internal static unsafe std.st* InitPrAllocator(std.st* h)
    {
        return h;
    }

    internal static unsafe std.vq* ClearPsVectorData(std.vq* h)
    {
        *(int*)h = 0/*NULL*/;
        *(int*)((nint)h + 4) = 0/*NULL*/;
        *(int*)((nint)h + 8) = 0/*NULL*/;

        return h;
    }

    internal static unsafe std.su* InitPsAllocator(std.su* h)
    {
        return h;
    }

    /// <summary>
    /// This and the other Forward and single-argument pass-through helpers return their argument
    /// unchanged, so the call chains that use them pass the original pointers through.
    /// </summary>
    internal static unsafe char** ForwardThreadStringArg(char** _Arg)
    {
        char** h = _Arg;
        return h;
    }

    internal static unsafe int* ForwardIntPointer(int* _Arg)
    {
        int* h = _Arg;
        return h;
    }

    internal static unsafe a.aia* ForwardThreadFunction(a.aia* _Arg)
    {
        a.aia* h = _Arg;
        return h;
    }

    internal static unsafe CComponent** ForwardComponentPointer(CComponent** _Arg)
    {
        CComponent** h = _Arg;
        return h;
    }

    internal static unsafe int* ForwardThreadIntArg(int* _Arg)
    {
        int* h = _Arg;
        return h;
    }

    internal static unsafe GalretiaHLib.pr* UnfancyPr(GalretiaHLib.pr* _Ptr)
    {
        GalretiaHLib.pr* h = _Ptr;
        return h;
    }

    /// <summary>
    /// The allocator argument is ignored. Destruction goes through DeletePr with flag 0, which
    /// destroys the object without freeing its storage.
    /// </summary>
    internal static unsafe void DestroyPr(std.st* __unnamed000, GalretiaHLib.pr* _Ptr)
    {
        DeletePr(_Ptr, 0u);
    }

    internal static unsafe GalretiaHLib.ps* UnfancyPs(GalretiaHLib.ps* _Ptr)
    {
        GalretiaHLib.ps* h = _Ptr;
        return h;
    }

    internal static unsafe void DestroyPs(std.su* __unnamed000, GalretiaHLib.ps* _Ptr)
    {
        DeletePs(_Ptr, 0u);
    }

    /// <summary>
    /// nls tears the object down first. Bit 0 of A_0 then decides whether its 4 bytes are also
    /// released. A_0 = 1 destroys and frees it, while A_0 = 0, as DestroyPr passes, only destroys
    /// it. The address is returned in both cases.
    /// </summary>
    internal static unsafe void* DeletePr(GalretiaHLib.pr* h, uint A_0)
    {
        nls(h);
        if ((A_0 & 1u) != 0u)
        {
            delete((void*)h, 4u);
        }

        void* n = h;
        return n;
    }

    /// <summary>
    /// Same as DeletePr for ps: nlt destroys the object, and bit 0 of A_0 adds the release of its 4
    /// bytes.
    /// </summary>
    internal static unsafe void* DeletePs(GalretiaHLib.ps* h, uint A_0)
    {
        nlt(h);
        if ((A_0 & 1u) != 0u)
        {
            delete((void*)h, 4u);
        }

        void* n = h;
        return n;
    }

    internal static unsafe std.aic* nng(std.aib* h)
    {
        std.aic* n = (std.aic*)*(int*)h;
        return n;
    }

    /// <summary>
    /// A zero word means no tuple is held, and nothing is deleted. The 24 bytes freed by
    /// DeleteThreadTuple match the tuple layout: six 4-byte slots at offsets 0 through 20.
    /// </summary>
    internal static unsafe void ReleaseThreadTuplePointer(std.aib* h)
    {
        if (*(int*)h != 0/*NULL*/)
        {
            DeleteThreadTuple(GetTupleDeleter((std.aid*)h), (std.aic*)*(int*)h);
        }
    }

    internal static unsafe std.aie* GetTupleDeleter(std.aid* h)
    {
        std.aie* n = (std.aie*)h;
        return n;
    }

    /// <summary>
    /// The size is fixed at 24 bytes whatever the deleter argument holds, matching
    /// ConstructThreadTuple's six slots.
    /// </summary>
    internal static unsafe void DeleteThreadTuple(std.aie* h, std.aic* _Ptr)
    {
        delete((void*)_Ptr, 24u);
    }

    /// <summary>
    /// Swaps in the word from _New_val and returns the previous tuple pointer. The returned pointer
    /// is no longer held here, so releasing it is up to the caller.
    /// </summary>
    internal static unsafe std.aic* ExchangeThreadTuple(std.aic** _Val, void** _New_val)
    {
        std.aic* h;
        std.aic* n = (std.aic*)*(int*)_Val;
        *(int*)_Val = *(int*)_New_val;
        h = n;
        return h;
    }

    internal static unsafe std.aic* nno(std.aib* h)
    {
        std.aic* n = (std.aic*)*(int*)h;
        return n;
    }

    internal static unsafe std.aie* GetThreadTupleDeleter(std.aib* h)
    {
        std.aie* n = GetTupleDeleter((std.aid*)h);
        return n;
    }

    /// <summary>
    /// Builds the 24-byte tuple at h from the six thread arguments through
    /// ConstructTupleFromFunction.
    /// </summary>
    internal static unsafe std.aic* ConstructThreadTuple(std.aic* h, a.aia* _This_arg, CComponent** n, char** p, char** r, char** s, int* t)
    {
        std._Exact_args_t x;
        ConstructTupleFromFunction(h, x, ForwardThreadFunction(_This_arg), ForwardComponentPointer(n), ForwardThreadStringArg(p), ForwardThreadStringArg(r), ForwardThreadStringArg(s), ForwardThreadIntArg(t));
        return h;
    }

    internal static unsafe std.aie* nnr(std.aie* _Arg)
    {
        std.aie* h = _Arg;
        return h;
    }

    /// <summary>
    /// Copies the tuple address held in *n into the first word of h. The deleter argument only
    /// passes through nnr, so no deleter state is stored.
    /// </summary>
    internal static unsafe std.aid* ConstructThreadTuplePointer(std.aid* h, std._One_then_variadic_args_t __unnamed000, std.aie* _Val1, std.aic** n)
    {
        nnr(_Val1);
        *(int*)h = *(int*)nof(n);
        return h;
    }

    /// <summary>
    /// The tuple lays its slots out in reverse argument order: the int at offset 0, the third
    /// string at 4, the second at 8, the first at 12, the component at 16 and the function at 20.
    /// This getter returns the address of the function slot, not its contents.
    /// </summary>
    internal static unsafe a.aia* GetTupleFunction(std.aic* _Tuple)
    {
        a.aia* h = (a.aia*)((nint)_Tuple + 20);
        return h;
    }

    internal static unsafe a.aia* nnu(a.aia* _Arg)
    {
        a.aia* h = _Arg;
        return h;
    }

    internal static unsafe CComponent** GetTupleComponent(std.aic* _Tuple)
    {
        CComponent** h = (CComponent**)((nint)_Tuple + 16);
        return h;
    }

    internal static unsafe CComponent** nnw(CComponent** _Arg)
    {
        CComponent** h = _Arg;
        return h;
    }

    internal static unsafe char** GetTupleFirstString(std.aic* _Tuple)
    {
        char** h = (char**)((nint)_Tuple + 12);
        return h;
    }

    internal static unsafe char** nny(char** _Arg)
    {
        char** h = _Arg;
        return h;
    }

    internal static unsafe char** GetTupleSecondString(std.aic* _Tuple)
    {
        char** h = (char**)((nint)_Tuple + 8);
        return h;
    }

    internal static unsafe char** GetTupleThirdString(std.aic* _Tuple)
    {
        char** h = (char**)((nint)_Tuple + 4);
        return h;
    }

    /// <summary>
    /// The int slot is at offset 0, so the tuple's own address is returned as the int's address.
    /// </summary>
    internal static unsafe int* GetTupleIntArg(std.aic* _Tuple)
    {
        int* h = (int*)_Tuple;
        return h;
    }

    /// <summary>
    /// Each nested constructor first builds the tail of the tuple and then stores its own argument
    /// at its offset. The int at offset 0 is therefore written first and the function at offset 20
    /// last.
    /// </summary>
    internal static unsafe std.aic* ConstructTupleFromFunction(std.aic* h, std._Exact_args_t __unnamed000, a.aia* _This_arg, CComponent** n, char** p, char** r, char** s, int* t)
    {
        std._Exact_args_t x;
        ConstructTupleFromComponent((std.aif*)h, x, ForwardComponentPointer(n), ForwardThreadStringArg(p), ForwardThreadStringArg(r), ForwardThreadStringArg(s), ForwardThreadIntArg(t));
        noh((std.aig*)((nint)h + 20), ForwardThreadFunction(_This_arg));
        return h;
    }

    internal static unsafe std.aid* noe(std.aid* h, std._Zero_then_variadic_args_t __unnamed000, std.aic** n)
    {
        *(int*)h = *(int*)noi(n);
        return h;
    }

    internal static unsafe std.aic** nof(std.aic** _Arg)
    {
        std.aic** h = _Arg;
        return h;
    }

    /// <summary>
    /// After the deeper levels fill offsets 0 to 12, this level stores the component pointer at
    /// offset 16.
    /// </summary>
    internal static unsafe std.aif* ConstructTupleFromComponent(std.aif* h, std._Exact_args_t __unnamed000, CComponent** _This_arg, char** n, char** p, char** r, int* s)
    {
        std._Exact_args_t t;
        ConstructTupleFromFirstString((std.aih*)h, t, ForwardThreadStringArg(n), ForwardThreadStringArg(p), ForwardThreadStringArg(r), ForwardThreadIntArg(s));
        StoreTupleComponent((std.aii*)((nint)h + 16), ForwardComponentPointer(_This_arg));
        return h;
    }

    internal static unsafe std.aic** noi(std.aic** _Arg)
    {
        std.aic** h = _Arg;
        return h;
    }

    /// <summary>
    /// Stores the first string at offset 12 once ConstructTupleFromSecondString has filled offsets
    /// 0 to 8.
    /// </summary>
    internal static unsafe std.aih* ConstructTupleFromFirstString(std.aih* h, std._Exact_args_t __unnamed000, char** _This_arg, char** n, char** p, int* r)
    {
        std._Exact_args_t s;
        ConstructTupleFromSecondString((std.aij*)h, s, ForwardThreadStringArg(n), ForwardThreadStringArg(p), ForwardThreadIntArg(r));
        StoreTupleString((std.aik*)((nint)h + 12), ForwardThreadStringArg(_This_arg));
        return h;
    }

    /// <summary>
    /// Copies the CComponent pointer value held in *_Arg, not the address of _Arg. The tuple then
    /// keeps the component even after the caller's variable is gone.
    /// </summary>
    internal static unsafe std.aii* StoreTupleComponent(std.aii* h, CComponent** _Arg)
    {
        *(int*)h = *(int*)ForwardComponentPointer(_Arg);
        return h;
    }

    internal static unsafe std.aij* ConstructTupleFromSecondString(std.aij* h, std._Exact_args_t __unnamed000, char** _This_arg, char** n, int* p)
    {
        std._Exact_args_t r;
        ConstructTupleFromThirdString((std.ail*)h, r, ForwardThreadStringArg(n), ForwardThreadIntArg(p));
        StoreTupleString((std.aik*)((nint)h + 8), ForwardThreadStringArg(_This_arg));
        return h;
    }

    /// <summary>
    /// Copies the char pointer held in *_Arg, so the tuple points at the same text. The characters
    /// themselves are not duplicated.
    /// </summary>
    internal static unsafe std.aik* StoreTupleString(std.aik* h, char** _Arg)
    {
        *(int*)h = *(int*)ForwardThreadStringArg(_Arg);
        return h;
    }

    internal static unsafe std.ail* ConstructTupleFromThirdString(std.ail* h, std._Exact_args_t __unnamed000, char** _This_arg, int* n)
    {
        std._Exact_args_t p;
        ConstructTupleFromIntArg((std.aim*)h, p, ForwardThreadIntArg(n));
        StoreTupleString((std.aik*)((nint)h + 4), ForwardThreadStringArg(_This_arg));
        return h;
    }

    /// <summary>
    /// ConstructEmptyTuple does nothing, so this call only writes the int value into offset 0.
    /// </summary>
    internal static unsafe std.aim* ConstructTupleFromIntArg(std.aim* h, std._Exact_args_t __unnamed000, int* _This_arg)
    {
        std._Exact_args_t n;
        ConstructEmptyTuple((std.oz*)h, n);
        StoreTupleIntArg((std.ain*)h, ForwardThreadIntArg(_This_arg));
        return h;
    }

    internal static unsafe std.oz* ConstructEmptyTuple(std.oz* h, std._Exact_args_t A_0)
    {
        return h;
    }

    /// <summary>
    /// Dereferences _Arg and stores the int value itself, so later changes to the caller's int do
    /// not reach the tuple.
    /// </summary>
    internal static unsafe std.ain* StoreTupleIntArg(std.ain* h, int* _Arg)
    {
        *(int*)h = *ForwardThreadIntArg(_Arg);
        return h;
    }

    /// <summary>
    /// Placement form: it allocates nothing and returns _Where, so construction happens in memory
    /// the caller already owns.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, o.__clr_placement_new_t __unnamed002)
    {
        void* h = _Where;
        return h;
    }

    /// <summary>
    /// The matching placement delete has an empty body; the memory stays owned by whoever supplied
    /// it.
    /// </summary>
    internal static unsafe void delete(void* A_0, void* A_1, o.__clr_placement_new_t A_2)
    {
    }

    /// <summary>
    /// Version 10.0 with service pack 0 is the threshold passed to IsWindowsVersionOrGreater.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsWindows10OrGreater()
    {
        bool h = IsWindowsVersionOrGreater(10, 0, 0);
        return h;
    }

    /// <summary>
    /// This is a strict less-than: only a negative result from szb gives true. Strings that compare
    /// equal ignoring case give false both ways, which lets an ordered container treat them as one
    /// key.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CompareLessNoCase(GalretiaHLib.CCompareHelpers.CStringLessNoCase* h, ATL.li* string1, ATL.li* string2)
    {
        int p;
        if (szb(string1, sye((ATL.ru*)string2)) < 0)
        {
            p = 1;
        }
        else
        {
            p = 0;
        }

        bool n = p != 0;
        return n;
    }

    /// <summary>
    /// Only the member at offset 8 is torn down, through syj. The two words at offsets 0 and 4 need
    /// no cleanup.
    /// </summary>
    internal static unsafe void DestroyAppProtectionHelper(AppProtectionHelper* h)
    {
        syj((ObrotroUtility.RegUtil*)((nint)h + 8));
    }

    internal static unsafe void nta(std.akh* h)
    {
        nvq((std.akw*)h);
    }

    internal static unsafe void nte(std.akj* h)
    {
        nvh((std.aku*)h);
    }

    /// <summary>
    /// Returns the address of the member that starts at offset 8 of the manager, not a copy of it.
    /// </summary>
    internal static unsafe std.akh* ntf(CComponentManager* h)
    {
        std.akh* n = (std.akh*)((nint)h + 8);
        return n;
    }

    internal static unsafe void ntn(std.akl* h)
    {
        nuo((std.akq*)h);
    }

    /// <summary>
    /// The words at offsets 0 and 4 are copied directly, and the member at offset 8 goes through
    /// syi.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe AppProtectionHelper* AssignAppProtectionHelper(AppProtectionHelper* h, AppProtectionHelper* A_0)
    {
        *(int*)h = *(int*)A_0;
        *(int*)((nint)h + 4) = *(int*)((nint)A_0 + 4);
        syi((ObrotroUtility.RegUtil*)((nint)h + 8), (ObrotroUtility.RegUtil*)((nint)A_0 + 8));
        return h;
    }

    /// <summary>
    /// Runs ntw and then nty in that order and returns 1 regardless of what they do.
    /// </summary>
    internal static unsafe int ntu(CComponentManager* h)
    {
        ntw(h);
        nty(h);

        int n = 1;
        return n;
    }

    /// <summary>
    /// Stores the flag at offset 4 of the manager as given.
    /// </summary>
    internal static unsafe void SetIsRTMEPackaged(CComponentManager* h, int bIsRTMEPachaged)
    {
        *(int*)((nint)h + 4) = bIsRTMEPachaged;
    }

    /// <summary>
    /// The manager argument is not read. The result is IsWindows10OrGreater mapped to 1 or 0.
    /// </summary>
    internal static unsafe int RunsOnWindows10OrGreater(CComponentManager* h)
    {
        int p;
        if (IsWindows10OrGreater())
        {
            p = 1;
        }
        else
        {
            p = 0;
        }

        int n = p;
        return n;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool MkIteratorsDiffer(std.akn* h, std.akn* _Right)
    {
        int p;
        if (!MkIteratorsEqual(h, _Right))
        {
            p = 1;
        }
        else
        {
            p = 0;
        }

        bool n = p != 0;
        return n;
    }

    /// <summary>
    /// Returns the position word the iterator holds, which InitMkIterator set from _Parg. It is
    /// read as an address, not loaded through.
    /// </summary>
    internal static unsafe GalretiaHLib.mk* DereferenceMkIterator(std.akn* h)
    {
        GalretiaHLib.mk* n = (GalretiaHLib.mk*)*(int*)h;
        return n;
    }

    /// <summary>
    /// The end iterator starts at the word at offset 4. GetMkVectorBegin uses offset 0, so begin
    /// equals end for an empty vector.
    /// </summary>
    internal static unsafe std.akn* GetMkVectorEnd(std.ml* h, std.akn* n)
    {
        std.alr* p = (std.alr*)h;
        InitMkIterator(n, (GalretiaHLib.mk*)*(int*)((nint)p + 4), (std._Container_base0*)nyj(p));
        std.akn* r = n;
        return r;
    }

    internal static unsafe std.akp* GetMkVectorEnd(std.ml* h, std.akp* n)
    {
        std.alr* p = (std.alr*)h;
        InitMkConstIterator(n, (GalretiaHLib.mk*)*(int*)((nint)p + 4), (std._Container_base0*)nyk(p));
        std.akp* r = n;
        return r;
    }

    internal static unsafe std.akn* GetMkVectorBegin(std.ml* h, std.akn* n)
    {
        std.alr* p = (std.alr*)h;
        InitMkIterator(n, (GalretiaHLib.mk*)*(int*)p, (std._Container_base0*)nyj(p));
        std.akn* r = n;
        return r;
    }

    internal static unsafe std.akp* GetMkVectorBegin(std.ml* h, std.akp* n)
    {
        std.alr* p = (std.alr*)h;
        InitMkConstIterator(n, (GalretiaHLib.mk*)*(int*)p, (std._Container_base0*)nyk(p));
        std.akp* r = n;
        return r;
    }

    /// <summary>
    /// Returns at once when the first and last words are equal. Otherwise the elements in between
    /// are destroyed through nyl and last is set back to first. The capacity word and the block are
    /// kept, so a vector at 0x1000 to 0x1008 ends as 0x1000 to 0x1000.
    /// </summary>
    internal static unsafe void ClearMkVector(std.ml* h)
    {
        std.alr* p = (std.alr*)h;
        GalretiaHLib.mk** first = (GalretiaHLib.mk**)p;
        GalretiaHLib.mk** last = (GalretiaHLib.mk**)((nint)p + 4);

        if (*(int*)first != *(int*)last)
        {
            lwi((std._Container_base0*)p);
            nyl(*first, *last, GetMkAllocator(h));

            *(int*)last = *(int*)first;
        }
    }

    /// <summary>
    /// Does nothing unless the request exceeds the current capacity. When it also exceeds nwk(h),
    /// nwh is called before nwl, so asking for fewer slots than the vector holds never shrinks it.
    /// </summary>
    internal static unsafe void ReserveMkVector(std.ml* h, uint _Newcapacity)
    {
        if (_Newcapacity > GetMkVectorCapacity(h))
        {
            if (_Newcapacity > nwk(h))
            {
                nwh();
            }

            nwl(h, _Newcapacity);
        }
    }

    internal static unsafe void PushBackMk(std.ml* h, GalretiaHLib.mk* _Val)
    {
        EmplaceBackMk(h, _Val);
    }

    /// <summary>
    /// The result of nyn is kept in a local that is not read, so PushBackMk returns nothing about
    /// the new element.
    /// </summary>
    internal static unsafe void EmplaceBackMk(std.ml* h, GalretiaHLib.mk* n)
    {
        GalretiaHLib.mk* p = nyn(h, nym(n));
    }

    internal static unsafe void DestroyMkVector(std.ml* h)
    {
        TidyMkVector(h);
    }

    internal static unsafe void nuo(std.akq* h)
    {
        std.ald* n = nwm(h);
        nyp(n, nwn(h));
    }

    internal static unsafe void nuq(GalretiaHLib.akr* h)
    {
        nwp(h);
    }

    /// <summary>
    /// Two iterators are equal when their first words, the node addresses, match; the container is
    /// not compared.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AksIteratorsEqual(std.aks* h, std.aks* _Right)
    {
        int p;
        if (*(int*)h == *(int*)_Right)
        {
            p = 1;
        }
        else
        {
            p = 0;
        }

        bool n = p != 0;
        return n;
    }

    /// <summary>
    /// The element is the node address plus 16. A node at 0x3000 yields 0x3010.
    /// </summary>
    internal static unsafe std.akm* DereferenceAksIterator(std.aks* h)
    {
        std.akm* n = (std.akm*)(*(int*)h + 16);
        return n;
    }

    internal static unsafe std.akk* nuu(std.ajx* h)
    {
        std.akk* n = DereferenceAktIterator((std.akt*)h);
        return n;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AktIteratorsDiffer(std.akt* h, std.akt* _Right)
    {
        int p;
        if (!AktIteratorsEqual(h, _Right))
        {
            p = 1;
        }
        else
        {
            p = 0;
        }

        bool n = p != 0;
        return n;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AktIteratorsEqual(std.akt* h, std.akt* _Right)
    {
        int p;
        if (*(int*)h == *(int*)_Right)
        {
            p = 1;
        }
        else
        {
            p = 0;
        }

        bool n = p != 0;
        return n;
    }

    /// <summary>
    /// Same layout as the aks iterator: the value sits 16 bytes into the node.
    /// </summary>
    internal static unsafe std.akk* DereferenceAktIterator(std.akt* h)
    {
        std.akk* n = (std.akk*)(*(int*)h + 16);
        return n;
    }

    internal static unsafe CComponentManager* GetComponentManager(GalretiaHLib.aki* h)
    {
        CComponentManager* n = nwv(h);
        return n;
    }

    internal static unsafe void DestroyComponentManagerPointer(GalretiaHLib.aki* h)
    {
        ReleaseComponentManagerPointer(h);
    }

    /// <summary>
    /// The word is zeroed before assignment, so the release inside AssignComponentManagerPointer
    /// finds nothing to free.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe GalretiaHLib.aki* ConstructComponentManagerPointer(GalretiaHLib.aki* h, GalretiaHLib.aki* autoPointer)
    {
        *(int*)h = 0/*NULL*/;
        AssignComponentManagerPointer(h, autoPointer);
        return h;
    }

    internal static unsafe GalretiaHLib.aki* ConstructComponentManagerPointer(GalretiaHLib.aki* h, int @null)
    {
        *(int*)h = 0/*NULL*/;
        return h;
    }

    /// <summary>
    /// The first word is taken as a GCHandle value, and the handle's Target is cast to the data
    /// type. The handle must still be allocated. A zero word makes the conversion throw
    /// InvalidOperationException, and a Target of another type throws InvalidCastException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe WelmeNex.InstallerInitilizationData GetInstallerInitializationData(pl* h)
    {
        WelmeNex.InstallerInitilizationData n;
        var handle = new System.IntPtr(*(int*)h);
        var gcHandle = (System.Runtime.InteropServices.GCHandle)handle;
        n = (WelmeNex.InstallerInitilizationData)gcHandle.Target;
        return n;
    }

    /// <summary>
    /// Same handle conversion as GetInstallerInitializationData, cast to DataContextWrapper
    /// instead.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe WelmeNex.DataContextWrapper GetDataContextWrapper(pk* h)
    {
        WelmeNex.DataContextWrapper n;
        var handle = new System.IntPtr(*(int*)h);
        var gcHandle = (System.Runtime.InteropServices.GCHandle)handle;
        n = (WelmeNex.DataContextWrapper)gcHandle.Target;
        return n;
    }

    /// <summary>
    /// The found node from nyq and the container from nww are packed into the caller's iterator n,
    /// which is also returned.
    /// </summary>
    internal static unsafe std.akv* FindAkuKey(std.aku* h, std.akv* n, ATL.li* _Keyval)
    {
        nvu(n, nyq(h, _Keyval), nww(h));
        std.akv* p = n;
        return p;
    }

    internal static unsafe std.akv* nvg(std.aku* h, std.akv* n)
    {
        std.akz* p = nww(h);
        nvu(n, (std.aky*)*(int*)p, p);
        std.akv* r = n;
        return r;
    }

    internal static unsafe void nvh(std.aku* h)
    {
        std.akz* n = nww(h);
        nyr(n, nwx(h));
    }

    /// <summary>
    /// Fills the caller's iterator n with the node found by nys for the key, tied to the container
    /// from tev.
    /// </summary>
    internal static unsafe std.ajx* FindAkwKey(std.akw* h, std.ajx* n, ATL.li* _Keyval)
    {
        nvv(n, nys(h, _Keyval), tev(h));
        std.ajx* p = n;
        return p;
    }

    /// <summary>
    /// nyt frees the nodes starting from the one that the head node's word at offset 4 points to.
    /// The head's three link words are then pointed at the head itself and the count at offset 4 of
    /// the container is set to 0. After this GetAkwSize returns 0.
    /// </summary>
    internal static unsafe void ClearAkw(std.akw* h)
    {
        std.alb* p = tev(h);
        nwz(p, null);
        std.ala* n = (std.ala*)*(int*)p;

        nyt(p, nxb(h), (std.ala*)*(int*)((nint)n + 4));

        *(int*)((nint)n + 4) = (int)n;
        *(int*)n = (int)n;
        *(int*)((nint)n + 8) = (int)n;
        *(int*)((nint)p + 4) = 0;
    }

    /// <summary>
    /// The element count is the word at offset 4 of the container returned by nxa, which ClearAkw
    /// resets to 0.
    /// </summary>
    internal static unsafe uint GetAkwSize(std.akw* h)
    {
        uint n = (uint)(*(int*)((nint)nxa(h) + 4));
        return n;
    }

    internal static unsafe std.akt* nvo(std.akw* h, std.akt* n)
    {
        std.alb* p = nxa(h);
        nvw(n, (std.ala*)*(int*)p, p);
        std.akt* r = n;
        return r;
    }

    internal static unsafe std.ajx* nvo(std.akw* h, std.ajx* n)
    {
        std.alb* p = tev(h);
        nvv(n, (std.ala*)*(int*)p, p);
        std.ajx* r = n;
        return r;
    }

    internal static unsafe void nvq(std.akw* h)
    {
        std.alb* n = tev(h);
        nyu(n, nxb(h));
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AtlStringNotEqualsCStr(ATL.li* str1, char* psz2)
    {
        int n;
        if (sxx(str1, psz2) != 0)
        {
            n = 1;
        }
        else
        {
            n = 0;
        }

        bool h = n != 0;
        return h;
    }

    internal static unsafe std.akp* InitMkConstIterator(std.akp* h, GalretiaHLib.mk* A_0, std._Container_base0* A_1)
    {
        InitMkIterator((std.akn*)h, A_0, A_1);
        return h;
    }

    internal static unsafe std.akv* nvu(std.akv* h, std.aky* A_0, std.akz* A_1)
    {
        nvx((std.aks*)h, A_0, A_1);
        return h;
    }

    internal static unsafe std.ajx* nvv(std.ajx* h, std.ala* A_0, std.alb* A_1)
    {
        nvw((std.akt*)h, A_0, A_1);
        return h;
    }

    internal static unsafe std.akt* nvw(std.akt* h, std.ala* A_0, std.alb* A_1)
    {
        nws((std.alg*)h, A_0, A_1);
        return h;
    }

    internal static unsafe std.aks* nvx(std.aks* h, std.aky* A_0, std.akz* A_1)
    {
        nwq((std.alf*)h, A_0, A_1);
        return h;
    }

    internal static unsafe std.akh* nwb(GalretiaHLib.akr.CData* h)
    {
        std.akh* n = (std.akh*)*(int*)((nint)h + 4);
        return n;
    }

    /// <summary>
    /// nxj has an empty body, so equality is only a comparison of the two position words.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool MkIteratorsEqual(std.akn* h, std.akn* _Right)
    {
        nxj(h, _Right);
        int p;
        if (*(int*)h == *(int*)_Right)
        {
            p = 1;
        }
        else
        {
            p = 0;
        }

        bool n = p != 0;
        return n;
    }

    /// <summary>
    /// Advances by one 4-byte slot, for example 0x1000 to 0x1004, with no bounds check against the
    /// vector's end.
    /// </summary>
    internal static unsafe std.akn* IncrementMkIterator(std.akn* h)
    {
        *(int*)h = *(int*)h + 4;
        std.akn* n = h;
        return n;
    }

    /// <summary>
    /// Stores the position in the first word and then registers the container through mgb.
    /// </summary>
    internal static unsafe std.akn* InitMkIterator(std.akn* h, GalretiaHLib.mk* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)h = (int)_Parg;
        mgb((std._Iterator_base0*)h, (void*)_Pvector);
        return h;
    }

    internal static unsafe std.alc* GetMkAllocator(std.ml* h)
    {
        std.alc* n = nxk((std.alj*)h);
        return n;
    }

    /// <summary>
    /// Same teardown as TidyPrVector for mk elements: the elements in use are destroyed through
    /// nyl, the whole capacity is freed through nxo, and the three words are zeroed so a repeat
    /// call does nothing.
    /// </summary>
    internal static unsafe void TidyMkVector(std.ml* h)
    {
        std.alc* al = GetMkAllocator(h);

        std.alr* p = (std.alr*)h;
        GalretiaHLib.mk** myData = (GalretiaHLib.mk**)p;
        GalretiaHLib.mk** mySize = (GalretiaHLib.mk**)((nint)p + 4);
        GalretiaHLib.mk** myCapacity = (GalretiaHLib.mk**)((nint)p + 8);

        lwi((std._Container_base0*)p);

        if (*(int*)myData != 0/*NULL*/)
        {
            nyl(*myData, *mySize, al);
            nxo(al, *myData, (uint)(*(int*)myCapacity - *(int*)myData >> 2));

            *myData = null;
            *mySize = null;
            *myCapacity = null;
        }
    }

    /// <summary>
    /// Capacity in slots is (capacity end − start) &gt;&gt; 2. For example, 0x4000 to 0x4020 gives
    /// 32 &gt;&gt; 2 = 8, which ReserveMkVector compares against the requested size.
    /// </summary>
    internal static unsafe uint GetMkVectorCapacity(std.ml* h)
    {
        std.alr* n = (std.alr*)h;
        uint p = (uint)(*(int*)((nint)n + 8) - *(int*)n >> 2);
        return p;
    }

    internal static unsafe std.ald* nwm(std.akq* h)
    {
        std.ald* n = nyz((std.ald*)h);
        return n;
    }

    internal static unsafe std.ale* nwn(std.akq* h)
    {
        std.ale* n = nxp((std.all*)h);
        return n;
    }

    /// <summary>
    /// The held data is released through nxi and the word is zeroed, so a second call finds zero
    /// and does nothing.
    /// </summary>
    internal static unsafe void nwp(GalretiaHLib.akr* h)
    {
        if (*(int*)h != 0/*NULL*/)
        {
            nxi((GalretiaHLib.akr.CData*)*(int*)h);
            *(int*)h = 0/*NULL*/;
        }
    }

    internal static unsafe std.alf* nwq(std.alf* h, std.aky* _Pnode, std.akz* _Plist)
    {
        *(int*)h = (int)_Pnode;
        mgb((std._Iterator_base0*)h, (void*)_Plist);
        return h;
    }

    internal static unsafe std.akt* nwr(std.akt* h)
    {
        nxr((std.alg*)h);
        std.akt* n = h;
        return n;
    }

    internal static unsafe std.akt* nux(std.akt* h)
    {
        nxs((std.alg*)h);
        std.akt* n = h;
        return n;
    }

    internal static unsafe std.alg* nws(std.alg* h, std.ala* _Pnode, std.alb* _Plist)
    {
        *(int*)h = (int)_Pnode;
        mgb((std._Iterator_base0*)h, (void*)_Plist);
        return h;
    }

    /// <summary>
    /// Releases through nxh and zeroes the word, so repeated releases are harmless.
    /// </summary>
    internal static unsafe void ReleaseComponentManagerPointer(GalretiaHLib.aki* h)
    {
        if (*(int*)h != 0/*NULL*/)
        {
            nxh((GalretiaHLib.aki.CData*)*(int*)h);
            *(int*)h = 0/*NULL*/;
        }
    }

    /// <summary>
    /// The old pointer is released before the new word is copied in, because overwriting it first
    /// would lose the only reference to the old data. nxt is then applied to the holder.
    /// </summary>
    internal static unsafe GalretiaHLib.aki* AssignComponentManagerPointer(GalretiaHLib.aki* h, GalretiaHLib.aki* autoPointer)
    {
        ReleaseComponentManagerPointer(h);
        *(int*)h = *(int*)autoPointer;
        nxt(h);
        GalretiaHLib.aki* n = h;
        return n;
    }

    internal static unsafe std.akz* nww(std.aku* h)
    {
        std.akz* n = nzb((std.akz*)h);
        return n;
    }

    internal static unsafe std.alh* nwx(std.aku* h)
    {
        std.alh* n = nxu((std.alm*)h);
        return n;
    }

    internal static unsafe void nwz(std.alb* h, std.ala* _Ptr)
    {
    }

    internal static unsafe std.alb* nxa(std.akw* h)
    {
        std.alb* n = nzd((std.alb*)h);
        return n;
    }

    internal static unsafe std.alb* tev(std.akw* h)
    {
        std.alb* n = nze((std.alb*)h);
        return n;
    }

    internal static unsafe std.ali* nxb(std.akw* h)
    {
        std.ali* n = nxw((std.aln*)h);
        return n;
    }

    /// <summary>
    /// nta tears the object down first, and bit 0 of A_0 adds freeing its 8 bytes. The address is
    /// returned either way.
    /// </summary>
    internal static unsafe void* nxf(std.akh* h, uint A_0)
    {
        nta(h);
        if ((A_0 & 1u) != 0u)
        {
            delete((void*)h, 8u);
        }

        void* n = h;
        return n;
    }

    /// <summary>
    /// The manager pointer is the word at offset 4 of the data block.
    /// </summary>
    internal static unsafe CComponentManager* GetDataComponentManager(GalretiaHLib.aki.CData* h)
    {
        CComponentManager* n = (CComponentManager*)*(int*)((nint)h + 4);
        return n;
    }

    internal static unsafe void nxj(std.akn* h, std.akn* _Right)
    {
    }

    internal static unsafe std.alc* nxk(std.alj* h)
    {
        std.alc* n = (std.alc*)h;
        return n;
    }

    internal static unsafe std.alc* teq(std.ml* h)
    {
        std.alc* n = tex((std.alj*)h);
        return n;
    }
}

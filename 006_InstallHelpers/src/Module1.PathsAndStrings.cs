/*
 * Provides low-level helpers for Module1: in-place construction and tear-down of vector storage,
 * wide-string copy, search and compare helpers, and thin wrappers over Win32 path, file, registry
 * and debug-output calls. Containers are handled as raw memory with 32-bit pointers: a vector or
 * span keeps first, last and end pointers at byte offsets 0, 4 and 8, and string elements are 24
 * bytes wide with their length at offset 16. String vectors are meant to follow a fixed order:
 * AllocateStorage sets up an empty block, a backout object constructs elements through
 * EmplaceBack, and TidyVector destroys the range and frees the block. Path helpers around the ATL
 * path object fetch a writable buffer with syu, let a shell function edit it in place, then call
 * syt with -1.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    internal static unsafe void ConstructStringAt(std.ale* allocator, ATL.li* location, ATL.li* source)
    {
        syb((ATL.li*)@new(4u, msr(location)), nyv(source));
    }

    internal static unsafe void CopyConstructPointer(std.alv** destination, std.alv** source)
    {
        *(int*)@new(4u, oeq(oep(destination))) = *(int*)ogb(source);
    }

    /// <summary>
    /// This helper and the other forwarding and cast helpers below return their argument unchanged;
    /// they only pass typed pointers into the construction calls.
    /// </summary>
    internal static unsafe std.alv** ForwardPointer(std.alv** argument)
    {
        std.alv** result = argument;
        return result;
    }

    internal static unsafe void* ToVoidPointer(GalretiaHLib.mk* iterator)
    {
        void* result = (void*)iterator;
        return result;
    }

    internal static unsafe GalretiaHLib.mk* IdentityEntry(GalretiaHLib.mk* argument)
    {
        GalretiaHLib.mk* result = argument;
        return result;
    }

    /// <summary>
    /// Appends one entry at the vector's last pointer (offset 4), then moves last forward by 4
    /// bytes, the size of one entry. Nothing here compares last against end (offset 8), so the
    /// caller must make sure spare capacity exists before calling.
    /// </summary>
    internal static unsafe void PushEntry(std.alx* vector, GalretiaHLib.mk* entry)
    {
        ConstructEntry(*(std.alc**)((nint)vector + 8), oal(*(GalretiaHLib.mk**)((nint)vector + 4)), ForwardEntry(entry));
        *(int*)((nint)vector + 4) += 4;
    }

    internal static unsafe std.ald* ForwardAllocator(std.ald* value)
    {
        std.ald* result = value;
        return result;
    }

    internal static unsafe void* ToVoidPointer(std.akk* iterator)
    {
        void* result = (void*)iterator;
        return result;
    }

    internal static unsafe void* ToVoidPointer(std.akm* iterator)
    {
        void* result = (void*)iterator;
        return result;
    }

    internal static unsafe GalretiaHLib.mk* ForwardEntry(GalretiaHLib.mk* argument)
    {
        GalretiaHLib.mk* result = argument;
        return result;
    }

    internal static unsafe void ConstructEntry(std.alc* allocator, GalretiaHLib.mk* location, GalretiaHLib.mk* value)
    {
        mjk((GalretiaHLib.mk*)@new(4u, ToVoidPointer(location)), ForwardEntry(value));
    }

    /// <summary>
    /// Placement new overload: it returns _Where unchanged and allocates nothing, and the size and
    /// tag only pick the overload. The matching delete overloads are empty for the same reason:
    /// nothing was allocated, so nothing needs freeing.
    /// </summary>
    internal static unsafe void* @new(uint size, void* _Where, ao.__clr_placement_new_t tag)
    {
        void* result = _Where;
        return result;
    }

    internal static unsafe void delete(void* pointer, void* place, ao.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* @new(uint size, void* _Where, f.__clr_placement_new_t tag)
    {
        void* result = _Where;
        return result;
    }

    internal static unsafe void delete(void* pointer, void* place, f.__clr_placement_new_t tag)
    {
    }

    internal static unsafe std.alc* ForwardAllocator(std.alc* argument)
    {
        std.alc* result = argument;
        return result;
    }

    /// <summary>
    /// Stores the new value and returns the one it replaced. For example, if *value held entry A
    /// and *_New_val holds B, *value becomes B and A is returned.
    /// </summary>
    internal static unsafe GalretiaHLib.mk* ExchangeEntry(GalretiaHLib.mk** value, void** _New_val)
    {
        GalretiaHLib.mk* oldValue = *value;
        *value = (GalretiaHLib.mk*)*_New_val;
        return oldValue;
    }

    /// <summary>
    /// Sets up vector storage from three entry pointers written by InitializeRange. The allocator
    /// is passed through ForwardConstructorAllocator but is not stored anywhere.
    /// </summary>
    internal static unsafe std.alj* ConstructVectorStorage(std.alj* storage, std._One_then_variadic_args_t tag, std.alc* _Val1, GalretiaHLib.mk** first, GalretiaHLib.mk** last, GalretiaHLib.mk** end)
    {
        ForwardConstructorAllocator(_Val1);
        InitializeRange((std.alr*)storage, *ForwardEntryPointer(first), *ForwardEntryPointer(last), *ForwardEntryPointer(end));
        return storage;
    }

    /// <summary>
    /// Allocator assignment returns the left operand untouched, because this allocator type holds
    /// no state to copy.
    /// </summary>
    [SpecialName]
    internal static unsafe std.alc* AssignAllocator(std.alc* allocator, std.alc* other)
    {
        return allocator;
    }

    /// <summary>
    /// Writes the three-pointer layout used throughout: first at offset 0, last (one past the final
    /// element) at 4, end of capacity at 8.
    /// </summary>
    internal static unsafe std.alr* InitializeRange(std.alr* range, GalretiaHLib.mk* _First, GalretiaHLib.mk* _Last, GalretiaHLib.mk* _End)
    {
        *(GalretiaHLib.mk**)range = _First;
        *(GalretiaHLib.mk**)((nint)range + 4) = _Last;
        *(GalretiaHLib.mk**)((nint)range + 8) = _End;
        return range;
    }

    internal static unsafe std.alc* ForwardConstructorAllocator(std.alc* argument)
    {
        std.alc* result = argument;
        return result;
    }

    internal static unsafe GalretiaHLib.mk** ForwardEntryPointer(GalretiaHLib.mk** argument)
    {
        GalretiaHLib.mk** result = argument;
        return result;
    }

    internal static unsafe void* @new(uint size, void* _Where, aj.__clr_placement_new_t tag)
    {
        void* result = _Where;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNull(GalretiaHLib.mk* entry, int nullValue)
    {
        return *(int*)entry == 0;
    }

    internal static unsafe void* @new(uint size, void* _Where, c.__clr_placement_new_t tag)
    {
        void* result = _Where;
        return result;
    }

    /// <summary>
    /// Writes the exit type at offset 0 and a wait timeout in milliseconds at offset 4; without an
    /// explicit timeout the wait is 10000 milliseconds.
    /// </summary>
    internal static unsafe ProcessManager.WorkspaceProcessExitOptions* InitializeExitOptions(ProcessManager.WorkspaceProcessExitOptions* options, ProcessManager.WORKSPACE_PROCESS_EXIT_TYPE workspace_process_exit_type)
    {
        *(int*)options = (int)workspace_process_exit_type;
        *(int*)((nint)options + 4) = 10000;
        return options;
    }

    /// <summary>
    /// Converts the timeout from seconds to milliseconds before storing it; for example, 30 seconds
    /// is stored as 30000.
    /// </summary>
    internal static unsafe ProcessManager.WorkspaceProcessExitOptions* InitializeExitOptions(ProcessManager.WorkspaceProcessExitOptions* options, ProcessManager.WORKSPACE_PROCESS_EXIT_TYPE workspace_process_exit_type, uint wait_timeout_in_seconds)
    {
        *(int*)options = (int)workspace_process_exit_type;
        *(int*)((nint)options + 4) = (int)wait_timeout_in_seconds * 1000;
        return options;
    }

    /// <summary>
    /// Fills a span's first and last pointers at offsets 0 and 4. GetCount, GetFirst and GetLast
    /// read the span back from the same offsets.
    /// </summary>
    internal static unsafe std.ase* InitializeSpan(std.ase* span, std.dx* _First_arg, std.dx* _Last_arg)
    {
        *(std.dx**)span = _First_arg;
        *(std.dx**)((nint)span + 4) = _Last_arg;
        return span;
    }

    internal static unsafe std.dx* GetLast(std.aso* vector)
    {
        std.dx* last = *(std.dx**)((nint)vector + 4);
        return last;
    }

    internal static unsafe std.dx* GetFirst(std.aso* vector)
    {
        std.dx* first = *(std.dx**)vector;
        return first;
    }

    /// <summary>
    /// Destroying a string vector just runs TidyVector, which frees its elements and storage.
    /// </summary>
    internal static unsafe void DestroyVector(std.aso* vector)
    {
        TidyVector(vector);
    }

    internal static unsafe std.asp* InitializeStringAllocator(std.asp* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Counts elements as the byte distance divided by the 24-byte element size; first 0x2000 and
    /// last 0x2048 give 72 / 24 = 3.
    /// </summary>
    internal static unsafe uint GetCount(std.ase* span)
    {
        uint count = (uint)((*(int*)((nint)span + 4) - *(int*)span) / 24);
        return count;
    }

    internal static unsafe std.dx* GetLast(std.ase* span)
    {
        std.dx* last = *(std.dx**)((nint)span + 4);
        return last;
    }

    internal static unsafe std.dx* GetFirst(std.ase* span)
    {
        std.dx* first = *(std.dx**)span;
        return first;
    }

    /// <summary>
    /// Destroys every element in [first, last), frees the whole block, and then nulls all three
    /// pointers.
    /// </summary>
    internal static unsafe void TidyVector(std.aso* vector)
    {
        std.asp* allocator = GetAllocator(vector);
        std.ass* data = (std.ass*)vector;
        std.dx** first = (std.dx**)data;
        std.dx** last = (std.dx**)((nint)data + 4);
        std.dx** end = (std.dx**)((nint)data + 8);
        // lwi is called on the container base before any element is destroyed.
        lwi((std._Container_base0*)data);
        // A null first means no block was ever allocated. Because the pointers are nulled
        // afterwards, a second call does nothing.
        if (*first != null)
        {
            DestroyRange(*first, *last, allocator);
            // The count passed to Deallocate comes from end, not last, so the whole allocated
            // capacity is released. With first 0x3000 and end 0x3078, the count is 120 / 24 = 5
            // elements, even if fewer were constructed.
            Deallocate(allocator, *first, (uint)(((nint)(*end) - (nint)(*first)) / 24));
            *first = null;
            *last = null;
            *end = null;
        }
    }

    /// <summary>
    /// Reads the string's character count, which is stored at offset 16 of the 24-byte string
    /// object.
    /// </summary>
    internal static unsafe uint GetSize(std.dx* text)
    {
        uint size = (uint)*(int*)((nint)text + 16);
        return size;
    }

    internal static unsafe std.asp* GetAllocator(std.aso* vector)
    {
        std.asp* allocator = GetAllocator((std.asq*)vector);
        return allocator;
    }

    internal static unsafe void Deallocate(std.asp* allocator, std.dx* _Ptr, uint _Count)
    {
        // Converts the element count to bytes before freeing; 5 elements become 120 bytes.
        mag((void*)_Ptr, _Count * 24u);
    }

    internal static unsafe std.asp* GetAllocator(std.asq* pair)
    {
        std.asp* allocator = (std.asp*)pair;
        return allocator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringEquals(std.dx* _Left, std.dx* _Right)
    {
        bool equal = StringContentEquals(_Left, _Right);
        return equal;
    }

    /// <summary>
    /// Creates an empty vector: the allocator is only forwarded, and all three pointers are zeroed
    /// by ClearVectorData.
    /// </summary>
    internal static unsafe std.asq* ConstructVectorPair(std.asq* pair, std._One_then_variadic_args_t tag, std.asp* _Val1)
    {
        ForwardStringAllocator(_Val1);
        ClearVectorData((std.ass*)pair);
        return pair;
    }

    /// <summary>
    /// Walks the range in 24-byte steps and destroys each string without freeing its slot. An empty
    /// range (first equal to last) destroys nothing.
    /// </summary>
    internal static unsafe void DestroyRange(std.dx* _First, std.dx* _Last, std.asp* _Al)
    {
        for (; (nint)_First != (nint)_Last; _First = (std.dx*)((nint)_First + 24))
        {
            DestroyElement(_Al, UnfancyString(_First));
        }
    }

    [SpecialName]
    internal static unsafe std.asp* AssignStringAllocator(std.asp* allocator, std.asp* other)
    {
        return allocator;
    }

    /// <summary>
    /// The guard holds a vector pointer at offset 0. The vector is tidied only while that pointer
    /// is non-null.
    /// </summary>
    internal static unsafe void TidyGuard(std.asr* guard)
    {
        if (*(std.aso**)guard != null)
        {
            TidyVector(*(std.aso**)guard);
        }
    }

    internal static unsafe std.ass* ClearVectorData(std.ass* data)
    {
        *(int*)data = 0;
        *(int*)((nint)data + 4) = 0;
        *(int*)((nint)data + 8) = 0;
        return data;
    }

    /// <summary>
    /// A capacity above what oxy reports leads to the oxw call first. AllocateStorage then
    /// overwrites the three pointers without freeing anything, so this is meant for a vector that
    /// has no block yet.
    /// </summary>
    internal static unsafe void ReserveStorage(std.aso* vector, uint _Newcapacity)
    {
        if (_Newcapacity > oxy(vector))
        {
            oxw();
        }
        AllocateStorage(vector, _Newcapacity);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringContentEquals(std.dx* left, std.dx* _Right)
    {
        // Compares two strings by passing each one's character data from mlw and its length from
        // offset 16 to mrz.
        bool equal = mrz(mlw((std.fq*)left), (uint)*(int*)((nint)left + 16), mlw((std.fq*)_Right), (uint)*(int*)((nint)_Right + 16));
        return equal;
    }

    /// <summary>
    /// Allocates room for _Newcapacity strings and leaves the vector empty: first and last both
    /// point at the block, and end is the block start plus capacity times 24. For a capacity of 3
    /// at 0x4000, end is 0x4048.
    /// </summary>
    internal static unsafe void AllocateStorage(std.aso* vector, uint _Newcapacity)
    {
        std.ass* data = (std.ass*)vector;
        std.dx** first = (std.dx**)data;
        std.dx** last = (std.dx**)((nint)data + 4);
        std.dx** end = (std.dx**)((nint)data + 8);
        std.dx* storage = Allocate(GetAllocator(vector), _Newcapacity);
        *first = storage;
        *last = storage;
        *end = (std.dx*)((nint)storage + (int)_Newcapacity * 24);
    }

    internal static unsafe std.asp* GetAllocatorReference(std.aso* vector)
    {
        std.asp* allocator = GetAllocatorReference((std.asq*)vector);
        return allocator;
    }

    /// <summary>
    /// Returns 178956970, the largest element count whose 24-byte total still fits in 32 bits:
    /// 178956970 × 24 = 4294967280.
    /// </summary>
    internal static unsafe uint GetMaxSize(std.asp* allocator)
    {
        uint maxSize = 178956970u;
        return maxSize;
    }

    internal static unsafe std.dx* Allocate(std.asp* allocator, uint _Count)
    {
        // The element count goes to obj, and may's result is used as the start of the new block.
        std.dx* storage = (std.dx*)may(obj(_Count));
        return storage;
    }

    internal static unsafe std.asp* GetAllocatorReference(std.asq* pair)
    {
        std.asp* allocator = (std.asp*)pair;
        return allocator;
    }

    internal static unsafe std.asp* ForwardStringAllocator(std.asp* argument)
    {
        std.asp* result = argument;
        return result;
    }

    internal static unsafe std.dx** ForwardStringPointer(std.dx** argument)
    {
        std.dx** result = argument;
        return result;
    }

    internal static unsafe std.dx* Dereference(std.dx** iterator)
    {
        std.dx* value = *iterator;
        return value;
    }

    internal static unsafe std.dx* UnfancyString(std.dx* _Ptr)
    {
        std.dx* result = _Ptr;
        return result;
    }

    /// <summary>
    /// Destroys the string with flags 0, so DestroyString does not free the 24-byte slot; the
    /// vector's block owns that memory.
    /// </summary>
    internal static unsafe void DestroyElement(std.asp* allocator, std.dx* _Ptr)
    {
        DestroyString(_Ptr, 0u);
    }

    /// <summary>
    /// Forwards the character allocator, which is not stored, and then initializes the string body
    /// through mqw.
    /// </summary>
    internal static unsafe std.fm* ConstructStringPair(std.fm* pair, std._One_then_variadic_args_t tag, std.fu* _Val1)
    {
        ForwardCharAllocator(_Val1);
        mqw((std.fq*)pair);
        return pair;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AllocatorsEqual(std.fu* _Lhs, std.fu* _Rhs)
    {
        return true;
    }

    /// <summary>
    /// Runs the string destructor through mkb. Only when bit 0 of flags is set is the 24-byte
    /// object itself also freed, so DestroyElement's flags of 0 leave the memory in place.
    /// </summary>
    internal static unsafe void* DestroyString(std.dx* text, uint flags)
    {
        mkb(text);
        if ((flags & 1u) != 0u)
        {
            delete((void*)text, 24u);
        }
        return (void*)text;
    }

    /// <summary>
    /// Commits the constructed elements: first is set equal to last, so a later DestroyBackout sees
    /// an empty range and destroys nothing. The returned last marks the end of the constructed
    /// elements.
    /// </summary>
    internal static unsafe std.dx* ReleaseBackout(std.asu* backout)
    {
        *(std.dx**)backout = *(std.dx**)((nint)backout + 4);
        std.dx* last = *(std.dx**)((nint)backout + 4);
        return last;
    }

    /// <summary>
    /// Destroys the strings constructed since InitializeBackout, [first, last), with the allocator
    /// stored at offset 8. Once ReleaseBackout has run, this range is empty.
    /// </summary>
    internal static unsafe void DestroyBackout(std.asu* backout)
    {
        DestroyRange(*(std.dx**)backout, *(std.dx**)((nint)backout + 4), *(std.asp**)((nint)backout + 8));
    }

    /// <summary>
    /// Starts a backout with an empty range at _Dest (first and last both equal _Dest) and stores
    /// the allocator at offset 8.
    /// </summary>
    internal static unsafe std.asu* InitializeBackout(std.asu* backout, std.dx* _Dest, std.asp* _Al_)
    {
        *(std.dx**)backout = _Dest;
        *(std.dx**)((nint)backout + 4) = _Dest;
        *(std.asp**)((nint)backout + 8) = _Al_;
        return backout;
    }

    /// <summary>
    /// Constructs the next string at last and only then advances last by 24 bytes. If construction
    /// does not return normally, the unfinished slot stays outside the range that DestroyBackout
    /// would destroy.
    /// </summary>
    internal static unsafe void EmplaceBack(std.asu* backout, std.dx* value)
    {
        ConstructString(*(std.asp**)((nint)backout + 8), UnfancyString(*(std.dx**)((nint)backout + 4)), ForwardString(value));
        *(int*)((nint)backout + 4) += 24;
    }

    internal static unsafe std.fu* ForwardCharAllocator(std.fu* argument)
    {
        std.fu* result = argument;
        return result;
    }

    internal static unsafe std.dx* ForwardString(std.dx* argument)
    {
        std.dx* result = argument;
        return result;
    }

    internal static unsafe void ConstructString(std.asp* allocator, std.dx* _Ptr, std.dx* value)
    {
        mkc((std.dx*)@new(24u, ToVoidPointer(_Ptr)), ForwardString(value));
    }

    internal static unsafe void* ToVoidPointer(std.dx* iterator)
    {
        void* result = (void*)iterator;
        return result;
    }

    internal static unsafe void* @new(uint size, void* _Where, ai.__clr_placement_new_t tag)
    {
        void* result = _Where;
        return result;
    }

    internal static unsafe void* @new(uint size, void* _Where, ae.__clr_placement_new_t tag)
    {
        void* result = _Where;
        return result;
    }

    internal static unsafe void delete(void* pointer, void* place, ae.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Copies _N wide characters, which is _N × 2 bytes through memcpy, and returns the
    /// destination.
    /// </summary>
    internal static unsafe char* wmemcpy(char* _S1, char* _S2, uint _N)
    {
        char* destination = (char*)memcpy((void*)_S1, (void*)_S2, _N * 2u);
        return destination;
    }

    /// <summary>
    /// Allocates a zeroed copy large enough for the string plus its terminator, then copies the
    /// terminator too. For "abc", length is 4 and 8 bytes are copied. A failed calloc leads to the
    /// szo call.
    /// </summary>
    internal static unsafe char* DuplicateWideString(char* _Ptr)
    {
        uint length = wcslen(_Ptr) + 1u;
        char* copy = (char*)calloc(length, 2u);
        if (copy == null)
        {
            szo();
        }
        wmemcpy(copy, _Ptr, length);
        return copy;
    }

    internal static unsafe ATL.IAtlStringMgr* GetStringManager()
    {
        ATL.IAtlStringMgr* stringManager = AfxGetStringManager();
        return stringManager;
    }

    /// <summary>
    /// Copies the narrow string one byte at a time, terminator included. remaining starts at strlen
    /// + 1, so "ab" copies 3 bytes.
    /// </summary>
    internal static unsafe sbyte* DuplicateString(sbyte* _Ptr, sbyte* locale, _Cvtvec* conversion)
    {
        uint remaining = strlen(_Ptr) + 1u;
        sbyte* copy = (sbyte*)calloc(remaining, 1u);
        if (copy == null)
        {
            szo();
        }
        sbyte* destination = copy;
        while (remaining > 0u)
        {
            *destination = *_Ptr;
            remaining--;
            destination++;
            _Ptr++;
        }
        return copy;
    }

    internal static unsafe void* @new(uint size, void* _Where, v.__clr_placement_new_t tag)
    {
        void* result = _Where;
        return result;
    }

    /// <summary>
    /// The Win32 wrappers from here to PathStripToRoot return the API result unchanged and add no
    /// checks of their own.
    /// </summary>
    internal static unsafe int CreateDirectory(char* lpPathName, _SECURITY_ATTRIBUTES* lpSecurityAttributes)
    {
        int num = CreateDirectoryW(lpPathName, lpSecurityAttributes);
        return num;
    }

    /// <summary>
    /// Writes the marker into the first 4 bytes of an 8-byte header and returns the address just
    /// past that header. A null pointer is returned as null, without a header.
    /// </summary>
    internal static unsafe void* _MarkAllocaS(void* _Ptr, uint _Marker)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = (int)_Marker;
            _Ptr = (void*)((nint)_Ptr + 8);
        }
        return _Ptr;
    }

    /// <summary>
    /// Adds room for the 8-byte header and returns 0 if the sum wraps around. For example,
    /// 0xFFFFFFFA + 8 wraps to 2, which is not greater than the input, so the result is 0.
    /// </summary>
    internal static uint _MallocaComputeSize(uint _Size)
    {
        uint num = _Size + 8u;
        uint num1 = 0u;
        if (num > _Size)
        {
            num1 = num;
        }
        return num1;
    }

    /// <summary>
    /// Steps back over the 8-byte header written by _MarkAllocaS. The block is freed only when the
    /// header holds 56797; any other marker leaves the memory alone.
    /// </summary>
    internal static unsafe void _freea(void* _Memory)
    {
        if (_Memory != null)
        {
            _Memory = (void*)((nint)_Memory - 8);
            uint num = (uint)(*(int*)_Memory);
            if (num == 56797u)
            {
                free(_Memory);
            }
        }
    }

    internal static unsafe int PathAppend(char* pszPath, char* pszMore)
    {
        int num = PathAppendW(pszPath, pszMore);
        return num;
    }

    internal static unsafe char* PathCombine(char* pszDest, char* pszDir, char* pszFile)
    {
        char* value = PathCombineW(pszDest, pszDir, pszFile);
        return value;
    }

    internal static unsafe int PathFileExists(char* pszPath)
    {
        int num = PathFileExistsW(pszPath);
        return num;
    }

    internal static unsafe int PathIsDirectory(char* pszPath)
    {
        int num = PathIsDirectoryW(pszPath);
        return num;
    }

    internal static unsafe void PathRemoveExtension(char* pszPath)
    {
        PathRemoveExtensionW(pszPath);
    }

    internal static unsafe char* PathSkipRoot(char* pszPath)
    {
        char* value = PathSkipRootW(pszPath);
        return value;
    }

    internal static unsafe void PathStripPath(char* pszPath)
    {
        PathStripPathW(pszPath);
    }

    internal static unsafe int PathStripToRoot(char* pszPath)
    {
        int num = PathStripToRootW(pszPath);
        return num;
    }

    /// <summary>
    /// Checks that the buffer size is between 1 and 2147483647 characters before copying; a
    /// negative result means failure. When validation fails but cchDest is non-zero, the
    /// destination is still terminated so it holds an empty string.
    /// </summary>
    internal static unsafe int StringCchCopyW(char* pszDest, uint cchDest, char* pszSrc)
    {
        int num = ValidateCchDestParams(pszDest, cchDest, 2147483647u);
        if (num >= 0)
        {
            // The copy limit is one below the buffer maximum, which leaves room for the
            // terminator.
            num = StringCopyWorkerW(pszDest, cchDest, null, pszSrc, 2147483646u);
        }
        else if (cchDest > 0u)
        {
            *pszDest = '\0';
        }
        return num;
    }

    internal static unsafe int ValidateCchDestParams(char* pszDest, uint cchDest, uint cchMax)
    {
        int num = 0;
        if (cchDest == 0u || cchDest > cchMax)
        {
            num = -2147024809;
        }
        return num;
    }

    /// <summary>
    /// Copies characters until the source terminator, the end of the buffer, or the copy limit is
    /// reached, and always writes a terminator. With cchDest 4 and source "hello", four characters
    /// fit. The code then steps back one, the result is "hel" with a new length of 3, and a
    /// negative code is returned.
    /// </summary>
    internal static unsafe int StringCopyWorkerW(char* pszDest, uint cchDest, uint* pcchNewDestLength, char* pszSrc, uint cchToCopy)
    {
        int num = 0;
        uint num1 = 0u;
        while (cchDest != 0u && cchToCopy != 0u && *pszSrc != '\0')
        {
            *pszDest = *pszSrc;
            pszDest++;
            pszSrc++;
            cchDest--;
            cchToCopy--;
            num1++;
        }
        // Running out of buffer means the last written character has to give way to the
        // terminator, so the pointer and the count both step back by one.
        if (cchDest == 0u)
        {
            pszDest--;
            num1--;
            num = -2147024774;
        }
        *pszDest = '\0';
        if (pcchNewDestLength != null)
        {
            *pcchNewDestLength = num1;
        }
        return num;
    }

    /// <summary>
    /// Returns wcsnlen's result with no practical limit, cast to int.
    /// </summary>
    internal static unsafe int StringCchLengthW(char* inString)
    {
        int num;
        uint num1 = uint.MaxValue;
        num = (int)wcsnlen(inString, num1);
        return num;
    }

    /// <summary>
    /// Returns 1 only when the copy fully succeeded. A truncated copy also returns 0, even though
    /// the destination then holds a shortened, terminated string.
    /// </summary>
    internal static unsafe int TryCopyString(char* destination, int destinationSize, char* source)
    {
        int num;
        if (StringCchCopyW(destination, (uint)destinationSize, source) >= 0)
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        return num;
    }

    /// <summary>
    /// Makes sure the text ends with a newline before sending it to OutputDebugStringW. When a
    /// newline is appended, the characters at length and length + 1 are written, so the buffer must
    /// have room for two more characters. An empty buffer always gets the newline.
    /// </summary>
    internal static unsafe void WriteDebugString(char* buffer, int length)
    {
        if (length == 0 || buffer[length - 1] != '\n')
        {
            buffer[length] = '\n';
            buffer[length + 1] = '\0';
        }
        OutputDebugStringW(buffer);
    }

    /// <summary>
    /// Returns 1 only for an existing path whose attributes lack the directory bit (16). A failed
    /// lookup, which returns all bits set, gives 0.
    /// </summary>
    internal static unsafe int IsFile(char* path)
    {
        int num;
        uint attributes = GetFileAttributesW(path);
        if (attributes == uint.MaxValue || (attributes & 16u) == 16u)
        {
            num = 0;
        }
        else
        {
            num = 1;
        }
        return num;
    }

    internal static unsafe void DestroyPath(ATL.pc* path)
    {
        sya((ATL.li*)path);
    }

    internal static unsafe int GetModuleFilePath(ATL.li* moduleFileName)
    {
        int result = pkb(0, moduleFileName);
        return result;
    }

    /// <summary>
    /// Only the bits masked by 240 choose the type. For example, a style of 0x31 masks to 48 and
    /// gives Warning. Values that mask to 32, 64 or anything unlisted give Information.
    /// </summary>
    internal static GalretiaHLib.LogEntryType.Value GetLogEntryType(uint style)
    {
        GalretiaHLib.LogEntryType.Value value;
        switch (style & 240u)
        {
        case 16u:
            value = GalretiaHLib.LogEntryType.Value.Error;
            break;
        case 32u:
            value = GalretiaHLib.LogEntryType.Value.Information;
            break;
        case 48u:
            value = GalretiaHLib.LogEntryType.Value.Warning;
            break;
        case 64u:
            value = GalretiaHLib.LogEntryType.Value.Information;
            break;
        default:
            value = GalretiaHLib.LogEntryType.Value.Information;
            break;
        }
        return value;
    }

    /// <summary>
    /// Requests a buffer the size of the current length, because stripping to the root can only
    /// shorten the path. It then calls syt with -1 after the in-place edit.
    /// </summary>
    internal static unsafe int StripToRoot(ATL.pc* path)
    {
        char* buffer = syu((ATL.ru*)path, sys((ATL.ru*)path));
        int num = PathStripToRoot(buffer);
        syt((ATL.ru*)path, -1);
        return num;
    }

    internal static unsafe void StripPath(ATL.pc* path)
    {
        char* buffer = syu((ATL.ru*)path, sys((ATL.ru*)path));
        PathStripPath(buffer);
        syt((ATL.ru*)path, -1);
    }

    /// <summary>
    /// Returns the character offset where the path continues after its root. The byte distance is
    /// halved because characters are 2 bytes: for "C:\dir", the root ends after 3 characters, which
    /// is 6 bytes, so the result is 3.
    /// </summary>
    internal static unsafe int SkipRoot(ATL.pc* path)
    {
        char* data = sye((ATL.ru*)path);
        char* afterRoot = PathSkipRoot(data);
        return (int)((nint)afterRoot - (nint)data >> 1);
    }

    internal static unsafe void RemoveExtension(ATL.pc* path)
    {
        char* buffer = syu((ATL.ru*)path, sys((ATL.ru*)path));
        PathRemoveExtension(buffer);
        syt((ATL.ru*)path, -1);
    }

    internal static unsafe int IsDirectory(ATL.pc* path)
    {
        int num = PathIsDirectory(sye((ATL.ru*)path));
        return num;
    }

    internal static unsafe int FileExists(ATL.pc* path)
    {
        int num = PathFileExists(sye((ATL.ru*)path));
        return num;
    }

    /// <summary>
    /// A fixed 260-character buffer is requested because the combined length is not known before
    /// PathCombine writes it.
    /// </summary>
    internal static unsafe void Combine(ATL.pc* path, char* pszDir, char* pszFile)
    {
        char* buffer = syu((ATL.ru*)path, 260);
        PathCombine(buffer, pszDir, pszFile);
        syt((ATL.ru*)path, -1);
    }

    /// <summary>
    /// Uses the same fixed 260-character buffer, since appending can make the path longer than its
    /// current size.
    /// </summary>
    internal static unsafe int Append(ATL.pc* path, char* pszMore)
    {
        int num;
        char* buffer = syu((ATL.ru*)path, 260);
        num = PathAppend(buffer, pszMore);
        syt((ATL.ru*)path, -1);
        return num;
    }

    internal static unsafe char* GetPathString(ATL.pc* path)
    {
        char* data = sye((ATL.ru*)path);
        return data;
    }

    /// <summary>
    /// Initializes the path object from a wide string through syb; the overload below builds an
    /// empty one.
    /// </summary>
    internal static unsafe ATL.pc* InitializePath(ATL.pc* path, char* pszPath)
    {
        syb((ATL.li*)path, pszPath);
        return path;
    }

    internal static unsafe ATL.pc* InitializePath(ATL.pc* path)
    {
        syb((ATL.li*)path);
        return path;
    }

    internal static unsafe void* @new(uint size, void* _Where, ah.__clr_placement_new_t tag)
    {
        void* result = _Where;
        return result;
    }

    internal static unsafe HKEY__* GetKeyHandle(ATL.CRegKey* key)
    {
        HKEY__* value = *(HKEY__**)key;
        return value;
    }

    internal static unsafe char* UnwrapIterator(std.ms* iterator)
    {
        char* pointer = UnwrapIterator((std.sj*)iterator);
        return pointer;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorsDiffer(std.sj* iterator, std.sj* _Right)
    {
        int num;
        if (!IteratorsEqual(iterator, _Right))
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        return num != 0;
    }

    /// <summary>
    /// Searches the string's data (length at offset 16) for _Ptr, whose length comes from mlx,
    /// starting at character _Off. A miss returns uint.MaxValue.
    /// </summary>
    internal static unsafe uint FindString(std.dx* text, char* _Ptr, uint _Off)
    {
        uint num = FindSubstring(mlw((std.fq*)text), (uint)*(int*)((nint)text + 16), _Off, _Ptr, mlx(_Ptr));
        return num;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorsEqual(std.sj* iterator, std.sj* _Right)
    {
        VerifyCompatibleIterators(iterator, _Right);
        int num;
        // Two iterators are equal when they hold the same character address in their first word.
        if (*(int*)iterator == *(int*)_Right)
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        return num != 0;
    }

    /// <summary>
    /// Moves the iterator forward one wide character, which is 2 bytes.
    /// </summary>
    internal static unsafe std.sj* Increment(std.sj* iterator)
    {
        *(int*)iterator += 2;
        return iterator;
    }

    internal static unsafe char* UnwrapIterator(std.sj* iterator)
    {
        char* value = *(char**)iterator;
        return value;
    }

    internal static unsafe void VerifyCompatibleIterators(std.sj* iterator, std.sj* _Right)
    {
    }

    /// <summary>
    /// Returns the first index at or after _Start_at where the needle matches, or uint.MaxValue. An
    /// empty needle matches at _Start_at whenever that start still fits. With a haystack of 10
    /// characters, a needle of 3 and a start of 2, candidate starts are indices 2 through 7.
    /// </summary>
    internal static unsafe uint FindSubstring(char* _Haystack, uint _Hay_size, uint _Start_at, char* _Needle, uint _Needle_size)
    {
        uint num;
        if (_Needle_size > _Hay_size || _Start_at > _Hay_size - _Needle_size)
        {
            num = uint.MaxValue;
        }
        else if (_Needle_size == 0u)
        {
            num = _Start_at;
        }
        else
        {
            // searchEnd is one past the last valid start index: (10 − 3) × 2 + 2 bytes, which is
            // index 8 in the example above.
            char* searchEnd = (char*)((nint)_Haystack + (int)((_Hay_size - _Needle_size) * 2u) + 2);
            char* match = (char*)((nint)_Haystack + (int)(_Start_at * 2u));
            while (true)
            {
                // mya receives the number of candidate positions left and the needle. A null
                // result ends the search with no match.
                match = mya(match, (uint)(int)((nint)searchEnd - (nint)match >> 1), _Needle);
                if (match == null)
                {
                    num = uint.MaxValue;
                    break;
                }
                // msf comparing all _Needle_size characters equal to 0 confirms the candidate.
                if (msf(match, _Needle, _Needle_size) == 0)
                {
                    num = (uint)(int)((nint)match - (nint)_Haystack >> 1);
                    break;
                }
                // After a mismatch the scan resumes one character later, so overlapping matches
                // are not skipped.
                match = (char*)((nint)match + 2);
            }
        }
        return num;
    }

    internal static unsafe void* @new(uint size, void* _Where, e.__clr_placement_new_t tag)
    {
        void* result = _Where;
        return result;
    }

    internal static unsafe void delete(void* pointer, void* place, e.__clr_placement_new_t tag)
    {
    }

    internal static unsafe int DeleteFile(char* lpFileName)
    {
        int num = DeleteFileW(lpFileName);
        return num;
    }

    internal static unsafe int CopyFile(char* lpExistingFileName, char* lpNewFileName, int bFailIfExists)
    {
        int num = CopyFileW(lpExistingFileName, lpNewFileName, bFailIfExists);
        return num;
    }

    internal static unsafe int DeleteValue(ATL.CRegKey* key, char* lpszValue)
    {
        int num = RegDeleteValueW(*(HKEY__**)key, lpszValue);
        return num;
    }

    internal static unsafe int PathRemoveFileSpec(char* pszPath)
    {
        int num = PathRemoveFileSpecW(pszPath);
        return num;
    }

    /// <summary>
    /// Turns nfe's comparison result into 1 for equal and 0 otherwise. VersionIsGreater returns 1
    /// only when nfe's result is positive.
    /// </summary>
    internal static unsafe int VersionEquals(GalretiaHLib.CVersion* current, GalretiaHLib.CVersion* version)
    {
        int num;
        if (nfe(current, version) == 0)
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        return num;
    }

    internal static unsafe int VersionIsGreater(GalretiaHLib.CVersion* current, GalretiaHLib.CVersion* version)
    {
        int num;
        if (nfe(current, version) > 0)
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        return num;
    }

    internal static unsafe int GetModuleRootPath(ATL.li* moduleRootPath)
    {
        int result = pua(0, moduleRootPath);
        return result;
    }

    internal static unsafe int CopyFiles(char* sourceFileSpec, char* destinationPath, int options, _SECURITY_ATTRIBUTES* securityAttributes)
    {
        int num = pue(sourceFileSpec, destinationPath, options, securityAttributes);
        return num;
    }

    /// <summary>
    /// Marks a find result for processing, and as a directory when the directory bit (16) is set in
    /// its attributes. The name at offset 44 is skipped when it is "." or "..": both flags then
    /// stay 0.
    /// </summary>
    internal static unsafe void ClassifyFindData(_WIN32_FIND_DATAW* findData, int* processFlag, int* directoryFlag)
    {
        *processFlag = 0;
        *directoryFlag = 0;
        if ((*(int*)findData & 16) != 0)
        {
            char* fileName = (char*)((nint)findData + 44);
            if (fileName[0] == '.' && (fileName[1] == '\0' || fileName[1] == '.' && fileName[2] == '\0'))
            {
                return;
            }
            *directoryFlag = 1;
        }
        *processFlag = 1;
    }

    /// <summary>
    /// Returns 1 only when every bit of checkOptions is present. For example, input 0b0110 with
    /// check 0b0010 gives 1, but with check 0b0011 gives 0.
    /// </summary>
    internal static int HasOptions(int inputOptions, int checkOptions)
    {
        int num;
        if ((inputOptions & checkOptions) == checkOptions)
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        return num;
    }

    /// <summary>
    /// Counts entries as the byte distance shifted right by 2, for 4-byte entries. With first
    /// 0x1000 and last 0x100C there are 3 entries, so position 3 or higher leads to the pxl call.
    /// </summary>
    internal static unsafe GalretiaHLib.mk* GetEntryAt(std.ml* vector, uint _Pos)
    {
        std.alr* range = (std.alr*)vector;
        if ((uint)(*(int*)((nint)range + 4) - *(int*)range >> 2) <= _Pos)
        {
            pxl();
        }
        GalretiaHLib.mk* entry = (GalretiaHLib.mk*)((nint)(*(GalretiaHLib.mk**)range) + (int)(_Pos * 4u));
        return entry;
    }

    internal static unsafe std.dw* AssignString(std.dw* target, std.dw* _Right)
    {
        std.dw* result;
        // Assigning a string to itself returns at once, so the copy through lyy never reads from
        // the target it is overwriting.
        if ((nint)target == (nint)AddressOfString(_Right))
        {
            result = target;
        }
        else
        {
            std.fv* targetAllocator = tdz(target);
            std.fv* sourceAllocator = lyu(_Right);
            PropagateAllocator(targetAllocator, sourceAllocator);
            // Copies the source's characters, with the length from offset 16, into the target.
            lyy(target, lzc((std.fr*)_Right), (uint)*(int*)((nint)_Right + 16));
            result = target;
        }
        return result;
    }

    /// <summary>
    /// Removes the last path component in place, using a buffer the size of the current path, and
    /// returns PathRemoveFileSpec's result.
    /// </summary>
    internal static unsafe int RemoveFileSpec(ATL.pc* path)
    {
        char* buffer = syu((ATL.ru*)path, sys((ATL.ru*)path));
        int num = PathRemoveFileSpec(buffer);
        syt((ATL.ru*)path, -1);
        return num;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringEquals(char* _Left, std.dx* _Right)
    {
        bool equal = mqu(_Right, _Left);
        return equal;
    }

    internal static unsafe char* GetIteratorAddress(std.ms* _It)
    {
        char* pointer = mqr(_It);
        return pointer;
    }

    /// <summary>
    /// Fills the fixed wide-string buffer with _Value through _wcsset_s, passing a size of 9
    /// characters.
    /// </summary>
    internal static unsafe int FillString(a.wj* _String, [MarshalAs(UnmanagedType.U2)] char _Value)
    {
        int num = _wcsset_s((char*)_String, 9u, _Value);
        return num;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringNotEquals(std.dw* _Left, sbyte* _Right)
    {
        int num;
        // Returns the negation of the narrow-string StringEquals overload.
        if (!StringEquals(_Left, _Right))
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        return num != 0;
    }

    internal static unsafe std.dw* AddressOfString(std.dw* _Val)
    {
        std.dw* result = _Val;
        return result;
    }

    internal static unsafe void PropagateAllocator(std.fv* _Left, std.fv* _Right)
    {
    }

    internal static unsafe std.fn* ConstructStringStorage(std.fn* pair, std._One_then_variadic_args_t tag, std.fv* _Val1)
    {
        pxy(_Val1);
        man((std.fr*)pair);
        return pair;
    }

    internal static unsafe char** ForwardCharPointer(char** _Arg)
    {
        char** result = _Arg;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringEquals(std.dw* _Left, sbyte* _Right)
    {
        bool equal = pxx(_Left, _Right);
        return equal;
    }

    /// <summary>
    /// Releases the buffer's block through lyv only when the pointer at offset 0 is non-null.
    /// </summary>
    internal static unsafe void ReleaseBuffer(std.bbl* buffer)
    {
        if (*(void**)buffer != null)
        {
            lyv(*(void**)buffer);
        }
    }
}

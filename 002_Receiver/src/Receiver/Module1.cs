/*
 * Gathers low-level helpers for native containers and start-up work, each reading and writing raw
 * memory at fixed byte offsets. Trees keep a pointer to a self-linked head node at offset 0 and a
 * count at offset 4; the BuyHeadNode helpers create that head, and the erase and clear routines
 * walk nodes until they reach a node whose byte 13 is set. Arrays keep begin, last and end
 * pointers at offsets 0, 4 and 8 and get their storage from the Allocate helpers, which cap the
 * count so the byte size fits in 32 bits. Other parts search wide strings, create the logon
 * manager singleton held in baq on first use, and build eighteen 64-byte interface objects that
 * are each passed to fab.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace Receiver;

internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0, uint p1);

    /// <summary>
    /// Copies p2 bytes from p1 to p0 and returns p0. The move helpers use it because it allows the
    /// source and destination ranges to overlap.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memmove(void* p0, void* p1, uint p2);

    /// <summary>
    /// Imported with the thiscall convention, so p0 is passed as the object pointer. DestroyEe
    /// passes the member at offset 80 as that pointer.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void giz(std.bg* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0);

    /// <summary>
    /// Frees every node below _Rootnode. It recurses into the pointer at offset 8 and then follows
    /// the pointer at offset 0 in a loop, so only one side uses the stack. It stops at any node
    /// whose byte 13 is nonzero, which is how the self-linked head node is marked.
    /// </summary>
    internal static unsafe void EraseTreeQk(std.qk* self, std.qm* _Al, std.qj* _Rootnode)
    {
        if ((*(sbyte*)((nint)_Rootnode + 13)) == 0)
        {
            do
            {
                EraseTreeQk(self, _Al, *(std.qj**)((nint)_Rootnode + 8));
                std.qj* node = _Rootnode;
                _Rootnode = *(std.qj**)_Rootnode;
                // The next node is read before eok gets the node, because the node may no longer
                // be valid once eok has run.
                eok(_Al, node);
            }
            while ((*(sbyte*)((nint)_Rootnode + 13)) == 0);
        }
    }

    internal static unsafe Logon.LogonManager* GetLogonManager()
    {
        if (baq == null)
        {
            Logon.LogonManager* memory = (Logon.LogonManager*)@new(4u);
            bool constructed = false;
            Logon.LogonManager* manager;
            try
            {
                manager = memory != null ? epb(memory) : null;
                // Set only when epb returns normally. If epb throws, the finally block sees false
                // and hands the 4 bytes back, so a failed construction does not leak the block.
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete((void*)memory, 4u);
                }
            }
            baq = manager;
        }
        return baq;
    }

    /// <summary>
    /// Registers eqa through _atexit_m so that it runs when the process shuts down.
    /// </summary>
    internal static unsafe void epz()
    {
        _atexit_m((delegate*<void>)(&eqa));
    }

    /// <summary>
    /// Fills a 20-byte block in place: it zeroes the ints at offsets 0, 4 and 8 and the shorts at
    /// 16 and 18, and sets the int at offset 12 to 2. It returns the same pointer so the call can
    /// be chained.
    /// </summary>
    internal static unsafe ATL.CNilStringData* InitNilStringData(ATL.CNilStringData* data)
    {
        *(int*)data = 0;
        *(int*)((nint)data + 12) = 2;
        *(int*)((nint)data + 4) = 0;
        *(int*)((nint)data + 8) = 0;
        *(short*)((nint)data + 16) = 0;
        *(short*)((nint)data + 18) = 0;
        return data;
    }

    internal static unsafe void* eqj(ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* self)
    {
        return (void*)self;
    }

    internal static unsafe void eqk()
    {
        eqf();
    }

    /// <summary>
    /// Decrements the counter at offset 16. When that counter reaches zero, the value at offset 12
    /// is reset to 0; otherwise it goes up by one. For example, with 3 at offset 16 and 5 at offset
    /// 12, the result is 2 and 6.
    /// </summary>
    internal static unsafe void eqw(std.rh* self)
    {
        *(int*)((nint)self + 16) = (*(int*)((nint)self + 16)) + -1;
        if ((*(int*)((nint)self + 16)) == 0)
        {
            *(int*)((nint)self + 12) = 0;
        }
        else
        {
            *(int*)((nint)self + 12) = (*(int*)((nint)self + 12)) + 1;
        }
    }

    /// <summary>
    /// Same decrement of offset 16 as eqw, but offset 12 is changed only when the counter reaches
    /// zero, where it is set to 0.
    /// </summary>
    internal static unsafe void eqx(std.rh* self)
    {
        *(int*)((nint)self + 16) = (*(int*)((nint)self + 16)) + -1;
        if ((*(int*)((nint)self + 16)) == 0)
        {
            *(int*)((nint)self + 12) = 0;
        }
    }

    /// <summary>
    /// Reserves room for _Count 4-byte pointers. The limit 1073741823 is the largest count whose
    /// byte size, count times 4, still fits in a uint. Larger counts go to dis first.
    /// </summary>
    internal static unsafe _NLA_ITEM** AllocateNlaItems(std.rn* self, uint _Count)
    {
        if (_Count > 1073741823u)
        {
            dis();
        }
        uint byteCount = _Count * 4u;
        void* memory;
        // Requests of 4096 bytes or more go to dkl and smaller nonzero requests go to @new. A zero
        // count allocates nothing and returns null.
        if (byteCount >= 4096u)
        {
            memory = dkl(byteCount);
        }
        else if (byteCount != 0u)
        {
            memory = @new(byteCount);
        }
        else
        {
            memory = null;
        }
        return (_NLA_ITEM**)memory;
    }

    /// <summary>
    /// Same walk as EraseTreeQk: recurse at offset 8, move along offset 0, stop at a node with byte
    /// 13 set. Each node is handed to erg.
    /// </summary>
    internal static unsafe void EraseTreeRi(std.ri* self, std.rj* _Al, std.rp* _Rootnode)
    {
        if ((*(sbyte*)((nint)_Rootnode + 13)) == 0)
        {
            do
            {
                EraseTreeRi(self, _Al, *(std.rp**)((nint)_Rootnode + 8));
                std.rp* node = _Rootnode;
                _Rootnode = *(std.rp**)_Rootnode;
                erg(_Al, node);
            }
            while ((*(sbyte*)((nint)_Rootnode + 13)) == 0);
        }
    }

    /// <summary>
    /// Same walk, but each node is freed directly as a 24-byte block with no per-node cleanup.
    /// </summary>
    internal static unsafe void EraseTreeRk(std.rk* self, std.rl* _Al, std.rq* _Rootnode)
    {
        if ((*(sbyte*)((nint)_Rootnode + 13)) == 0)
        {
            do
            {
                EraseTreeRk(self, _Al, *(std.rq**)((nint)_Rootnode + 8));
                std.rq* node = _Rootnode;
                _Rootnode = *(std.rq**)_Rootnode;
                delete((void*)node, 24u);
            }
            while ((*(sbyte*)((nint)_Rootnode + 13)) == 0);
        }
    }

    /// <summary>
    /// Moves the pointer range [_First, _Last) to _Dest and returns the end of the copied range.
    /// The byte count is the raw address difference, so two pointers give 8 bytes and the result is
    /// _Dest plus 8.
    /// </summary>
    internal static unsafe _NLA_ITEM** MoveNlaItems(_NLA_ITEM** _First, _NLA_ITEM** _Last, _NLA_ITEM** _Dest)
    {
        uint byteCount = (uint)((nint)_Last - (nint)_First);
        memmove((void*)_Dest, (void*)_First, byteCount);
        return (_NLA_ITEM**)((nint)_Dest + (int)byteCount);
    }

    /// <summary>
    /// Erases the whole tree by passing the same object as both the tree and the allocator argument
    /// to evn.
    /// </summary>
    internal static unsafe void DestroyTreeSc(std.sc* self)
    {
        evn((std.sh*)self, (std.si*)self);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool euw(Options.MerchAddresses* self)
    {
        bool result = false;
        if ((*(int*)((nint)self + 16)) != 0)
        {
            result = true;
        }
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool evj(int argc, char** argv)
    {
        evi(argc, argv);
        evg(argc, argv);
        evh(argc, argv);
        return false;
    }

    /// <summary>
    /// Searches the string object for a zero-terminated wide needle, starting at _Off. Returns the
    /// match index or uint.MaxValue.
    /// </summary>
    internal static unsafe uint FindWideString(std.ay* self, char* _Ptr, uint _Off)
    {
        char* end = _Ptr;
        // Finds the needle length by stepping two bytes at a time to the terminating zero. For
        // example, "ab" ends 4 bytes after _Ptr, so needleLength is 2. An empty needle gives 0.
        if ((*(short*)_Ptr) != 0)
        {
            do
            {
                end = (char*)((nint)end + 2);
            }
            while ((*(short*)end) != 0);
        }
        uint needleLength = (uint)(((nint)end - (nint)_Ptr) >> 1);
        char* buffer = (char*)self;
        // The int at offset 20 decides where the characters are. Below 8, they are stored inside
        // the object itself; at 8 or more, the first word is a pointer to a separate buffer. The
        // length comes from offset 16.
        bool usesHeap = 8u <= (uint)(*(int*)((nint)self + 20));
        if (usesHeap)
        {
            buffer = *(char**)self;
        }
        return FindWideChars(buffer, (uint)(*(int*)((nint)self + 16)), _Off, _Ptr, needleLength);
    }

    /// <summary>
    /// Finds the first occurrence of _Needle at or after _Start_at and returns its character index,
    /// or uint.MaxValue when there is none or the start is out of range. An empty needle matches at
    /// _Start_at whenever _Start_at is no greater than _Hay_size.
    /// </summary>
    internal static unsafe uint FindWideChars(char* _Haystack, uint _Hay_size, uint _Start_at, char* _Needle, uint _Needle_size)
    {
        if (_Needle_size <= _Hay_size)
        {
            // The last index where a full match can begin. With _Hay_size 5 and _Needle_size 2
            // this is 3, so a match may start at index 0, 1, 2 or 3.
            uint lastStart = _Hay_size - _Needle_size;
            if (_Start_at <= lastStart)
            {
                if (_Needle_size == 0u)
                {
                    return _Start_at;
                }
                // Points one character past lastStart, so the first-character scan never goes
                // beyond a spot where the whole needle would run off the end. In the example above
                // it points at index 4.
                char* searchEnd = (char*)((nint)_Haystack + (int)(lastStart * 2u) + 2);
                char* searchFrom = (char*)((nint)_Haystack + (int)(_Start_at * 2u));
                while (true)
                {
                    uint remaining = (uint)(((nint)searchEnd - (nint)searchFrom) >> 1);
                    char* match = searchFrom;
                    if (0u >= remaining)
                    {
                        return uint.MaxValue;
                    }
                    ushort first = *(ushort*)_Needle;
                    // Skips ahead to the next position holding the needle's first character and
                    // counts down the candidates that are left.
                    while (*(ushort*)match != first)
                    {
                        match = (char*)((nint)match + 2);
                        remaining = remaining - 1u;
                        if (0u >= remaining)
                        {
                            return uint.MaxValue;
                        }
                    }
                    if (match == null)
                    {
                        return uint.MaxValue;
                    }
                    // A candidate counts as a match when dvs, given the needle and its length,
                    // returns 0. Otherwise the scan resumes one character later, so matches that
                    // overlap are still found.
                    if (dvs(match, _Needle, _Needle_size) == 0)
                    {
                        return (uint)(((nint)match - (nint)_Haystack) >> 1);
                    }
                    searchFrom = (char*)((nint)match + 2);
                }
            }
        }
        return uint.MaxValue;
    }

    /// <summary>
    /// Same erase walk for this node type, passing each unlinked node to evq.
    /// </summary>
    internal static unsafe void EraseTreeSh(std.sh* self, std.si* _Al, std.sg* _Rootnode)
    {
        if ((*(sbyte*)((nint)_Rootnode + 13)) == 0)
        {
            do
            {
                EraseTreeSh(self, _Al, *(std.sg**)((nint)_Rootnode + 8));
                std.sg* node = _Rootnode;
                _Rootnode = *(std.sg**)_Rootnode;
                evq(_Al, node);
            }
            while ((*(sbyte*)((nint)_Rootnode + 13)) == 0);
        }
    }

    internal static unsafe void ewq(std.ik* self)
    {
        ewr(self);
    }

    /// <summary>
    /// Passes a default forward_iterator_tag so that ewt receives the range [_First, _Last)
    /// together with that tag.
    /// </summary>
    internal static unsafe void ews(std.ik* self, Obrotro.so* _First, Obrotro.so* _Last)
    {
        std.forward_iterator_tag tag = default;
        ewt(self, _First, _Last, tag);
    }

    /// <summary>
    /// Gives the vector new storage for _Newcapacity 8-byte elements. It sets begin and last to the
    /// start, so the vector is empty, and end to start plus capacity times 8. Any earlier storage
    /// pointer is overwritten, not freed here.
    /// </summary>
    internal static unsafe void BuySoVector(std.ik* self, uint _Newcapacity)
    {
        Obrotro.so* storage = AllocateSo((std.sn*)self, _Newcapacity);
        *(Obrotro.so**)self = storage;
        *(Obrotro.so**)((nint)self + 4) = storage;
        *(Obrotro.so**)((nint)self + 8) = (Obrotro.so*)((nint)storage + (int)_Newcapacity * 8);
    }

    /// <summary>
    /// Computes a new capacity, counted in 8-byte elements, from the begin-to-end span. It grows by
    /// half: a capacity of 10 gives 15, but if _Newsize is 20 the result is 20.
    /// </summary>
    internal static unsafe uint GrowCapacitySo(std.ik* self, uint _Newsize)
    {
        uint capacity = (uint)((*(int*)((nint)self + 8) - *(int*)self) >> 3);
        uint half = capacity >> 1;
        // Tests for overflow before adding. If capacity plus half would exceed 536870911, the
        // largest count AllocateSo accepts, that limit is returned instead.
        if (capacity > 536870911u - half)
        {
            return 536870911u;
        }
        uint geometric = half + capacity;
        uint result;
        if (geometric >= _Newsize)
        {
            result = geometric;
        }
        else
        {
            result = _Newsize;
        }
        return result;
    }

    internal static unsafe Obrotro.so* AllocateSo(std.sn* self, uint _Count)
    {
        if (_Count > 536870911u)
        {
            dis();
        }
        uint byteCount = _Count * 8u;
        void* memory;
        if (byteCount >= 4096u)
        {
            memory = dkl(byteCount);
        }
        else if (byteCount != 0u)
        {
            memory = @new(byteCount);
        }
        else
        {
            memory = null;
        }
        return (Obrotro.so*)memory;
    }

    /// <summary>
    /// Calls ewv on each 8-byte record from begin (offset 0) up to last (offset 4). The storage is
    /// not released, and an empty range calls nothing.
    /// </summary>
    internal static unsafe void DestroySoElements(std.sp* self)
    {
        Obrotro.so* record;
        Obrotro.so* last = *(Obrotro.so**)((nint)self + 4);
        record = *(Obrotro.so**)self;
        if ((nint)record != (nint)last)
        {
            do
            {
                ewv(record);
                record = (Obrotro.so*)((nint)record + 8);
            }
            while ((nint)record != (nint)last);
        }
    }

    internal static unsafe void DestroyTreeKi(std.ki* self)
    {
        dyb((std.kw*)self, (std.kx*)self);
    }

    /// <summary>
    /// Registers faa through _atexit_m to run at process exit.
    /// </summary>
    internal static unsafe void ezz()
    {
        _atexit_m((delegate*<void>)(&faa));
    }

    /// <summary>
    /// Builds eighteen interface objects in a fixed order and passes each to fab as a CSDKInterface
    /// pointer. Each object gets its own 64-byte block and its own constructor.
    /// </summary>
    internal static unsafe void RegisterInterfaces()
    {
        // Each block below follows the same pattern. If @new returns null, the constructor is
        // skipped and fab receives null. If the constructor throws, the flag stays false and the
        // finally block frees the 64 bytes before the exception goes on, so registrations already
        // made stay in place.
        CSDKRegister* registerMemory = (CSDKRegister*)@new(64u);
        CSDKRegister* registerInterface;
        bool registerBuilt = false;
        try
        {
            registerInterface = registerMemory != null ? eyj(registerMemory) : null;
            registerBuilt = true;
        }
        finally
        {
            if (!registerBuilt)
            {
                delete((void*)registerMemory, 64u);
            }
        }
        fab((CSDKInterface*)registerInterface);

        CSDKClientMenu* menuMemory = (CSDKClientMenu*)@new(64u);
        CSDKClientMenu* menu;
        bool menuBuilt = false;
        try
        {
            menu = menuMemory != null ? eyk(menuMemory) : null;
            menuBuilt = true;
        }
        finally
        {
            if (!menuBuilt)
            {
                delete((void*)menuMemory, 64u);
            }
        }
        fab((CSDKInterface*)menu);

        CSDKClientNotification* notificationMemory = (CSDKClientNotification*)@new(64u);
        CSDKClientNotification* notification;
        bool notificationBuilt = false;
        try
        {
            notification = notificationMemory != null ? eyl(notificationMemory) : null;
            notificationBuilt = true;
        }
        finally
        {
            if (!notificationBuilt)
            {
                delete((void*)notificationMemory, 64u);
            }
        }
        fab((CSDKInterface*)notification);

        CSDKClientIcon* iconMemory = (CSDKClientIcon*)@new(64u);
        CSDKClientIcon* icon;
        bool iconBuilt = false;
        try
        {
            icon = iconMemory != null ? eym(iconMemory) : null;
            iconBuilt = true;
        }
        finally
        {
            if (!iconBuilt)
            {
                delete((void*)iconMemory, 64u);
            }
        }
        fab((CSDKInterface*)icon);

        CSDKVPNStatus* vpnStatusMemory = (CSDKVPNStatus*)@new(64u);
        CSDKVPNStatus* vpnStatus;
        bool vpnStatusBuilt = false;
        try
        {
            vpnStatus = vpnStatusMemory != null ? eyn(vpnStatusMemory) : null;
            vpnStatusBuilt = true;
        }
        finally
        {
            if (!vpnStatusBuilt)
            {
                delete((void*)vpnStatusMemory, 64u);
            }
        }
        fab((CSDKInterface*)vpnStatus);

        CSDKConnectivityCheck* connectivityMemory = (CSDKConnectivityCheck*)@new(64u);
        CSDKConnectivityCheck* connectivity;
        bool connectivityBuilt = false;
        try
        {
            connectivity = connectivityMemory != null ? eyq(connectivityMemory) : null;
            connectivityBuilt = true;
        }
        finally
        {
            if (!connectivityBuilt)
            {
                delete((void*)connectivityMemory, 64u);
            }
        }
        fab((CSDKInterface*)connectivity);

        CSDKVersioning* versioningMemory = (CSDKVersioning*)@new(64u);
        CSDKVersioning* versioning;
        bool versioningBuilt = false;
        try
        {
            versioning = versioningMemory != null ? eyx(versioningMemory) : null;
            versioningBuilt = true;
        }
        finally
        {
            if (!versioningBuilt)
            {
                delete((void*)versioningMemory, 64u);
            }
        }
        fab((CSDKInterface*)versioning);

        CSDKClientConfiguration* configurationMemory = (CSDKClientConfiguration*)@new(64u);
        CSDKClientConfiguration* configuration;
        bool configurationBuilt = false;
        try
        {
            configuration = configurationMemory != null ? fgc(configurationMemory) : null;
            configurationBuilt = true;
        }
        finally
        {
            if (!configurationBuilt)
            {
                delete((void*)configurationMemory, 64u);
            }
        }
        fab((CSDKInterface*)configuration);

        CSDKControlHandler* controlHandlerMemory = (CSDKControlHandler*)@new(64u);
        CSDKControlHandler* controlHandler;
        bool controlHandlerBuilt = false;
        try
        {
            controlHandler = controlHandlerMemory != null ? fgg(controlHandlerMemory) : null;
            controlHandlerBuilt = true;
        }
        finally
        {
            if (!controlHandlerBuilt)
            {
                delete((void*)controlHandlerMemory, 64u);
            }
        }
        fab((CSDKInterface*)controlHandler);

        CSDKLogging* loggingMemory = (CSDKLogging*)@new(64u);
        CSDKLogging* logging;
        bool loggingBuilt = false;
        try
        {
            logging = loggingMemory != null ? ezc(loggingMemory) : null;
            loggingBuilt = true;
        }
        finally
        {
            if (!loggingBuilt)
            {
                delete((void*)loggingMemory, 64u);
            }
        }
        fab((CSDKInterface*)logging);

        CSDKLocationAwareness* locationMemory = (CSDKLocationAwareness*)@new(64u);
        CSDKLocationAwareness* location;
        bool locationBuilt = false;
        try
        {
            location = locationMemory != null ? ezd(locationMemory) : null;
            locationBuilt = true;
        }
        finally
        {
            if (!locationBuilt)
            {
                delete((void*)locationMemory, 64u);
            }
        }
        fab((CSDKInterface*)location);

        CSDKToaster* toasterMemory = (CSDKToaster*)@new(64u);
        CSDKToaster* toaster;
        bool toasterBuilt = false;
        try
        {
            toaster = toasterMemory != null ? ezk(toasterMemory) : null;
            toasterBuilt = true;
        }
        finally
        {
            if (!toasterBuilt)
            {
                delete((void*)toasterMemory, 64u);
            }
        }
        fab((CSDKInterface*)toaster);

        CSDKCallback* callbackMemory = (CSDKCallback*)@new(64u);
        CSDKCallback* callback;
        bool callbackBuilt = false;
        try
        {
            callback = callbackMemory != null ? ezl(callbackMemory) : null;
            callbackBuilt = true;
        }
        finally
        {
            if (!callbackBuilt)
            {
                delete((void*)callbackMemory, 64u);
            }
        }
        fab((CSDKInterface*)callback);

        CSDKPluginRequest* pluginRequestMemory = (CSDKPluginRequest*)@new(64u);
        CSDKPluginRequest* pluginRequest;
        bool pluginRequestBuilt = false;
        try
        {
            pluginRequest = pluginRequestMemory != null ? ezm(pluginRequestMemory) : null;
            pluginRequestBuilt = true;
        }
        finally
        {
            if (!pluginRequestBuilt)
            {
                delete((void*)pluginRequestMemory, 64u);
            }
        }
        fab((CSDKInterface*)pluginRequest);

        CSDKSRManager* srManagerMemory = (CSDKSRManager*)@new(64u);
        CSDKSRManager* srManager;
        bool srManagerBuilt = false;
        try
        {
            srManager = srManagerMemory != null ? ezp(srManagerMemory) : null;
            srManagerBuilt = true;
        }
        finally
        {
            if (!srManagerBuilt)
            {
                delete((void*)srManagerMemory, 64u);
            }
        }
        fab((CSDKInterface*)srManager);

        CSDKAutoDManager* autoDManagerMemory = (CSDKAutoDManager*)@new(64u);
        CSDKAutoDManager* autoDManager;
        bool autoDManagerBuilt = false;
        try
        {
            autoDManager = autoDManagerMemory != null ? ezs(autoDManagerMemory) : null;
            autoDManagerBuilt = true;
        }
        finally
        {
            if (!autoDManagerBuilt)
            {
                delete((void*)autoDManagerMemory, 64u);
            }
        }
        fab((CSDKInterface*)autoDManager);

        CSDKV8Handler* v8HandlerMemory = (CSDKV8Handler*)@new(64u);
        CSDKV8Handler* v8Handler;
        bool v8HandlerBuilt = false;
        try
        {
            v8Handler = v8HandlerMemory != null ? ezv(v8HandlerMemory) : null;
            v8HandlerBuilt = true;
        }
        finally
        {
            if (!v8HandlerBuilt)
            {
                delete((void*)v8HandlerMemory, 64u);
            }
        }
        fab((CSDKInterface*)v8Handler);

        CSDKV9Handler* v9HandlerMemory = (CSDKV9Handler*)@new(64u);
        CSDKV9Handler* v9Handler;
        bool v9HandlerBuilt = false;
        try
        {
            v9Handler = v9HandlerMemory != null ? ezy(v9HandlerMemory) : null;
            v9HandlerBuilt = true;
        }
        finally
        {
            if (!v9HandlerBuilt)
            {
                delete((void*)v9HandlerMemory, 64u);
            }
        }
        fab((CSDKInterface*)v9Handler);
    }

    /// <summary>
    /// Stores only the node pointer in the iterator's first word and returns the iterator.
    /// </summary>
    internal static unsafe std.st* InitTreeIteratorSt(std.st* self, std.lb* _Pnode, std.kw* _Plist)
    {
        *(std.lb**)self = _Pnode;
        return self;
    }

    internal static unsafe void DestroySqRange(std.sq* _First, std.sq* _Last, std.su* _Al)
    {
    }

    internal static unsafe void fak(std.lh* self)
    {
        dyn((std.le*)self);
    }

    /// <summary>
    /// Same half-again growth and 536870911 cap as GrowCapacitySo, applied to 8-byte std.sq
    /// elements.
    /// </summary>
    internal static unsafe uint GrowCapacitySq(std.sr* self, uint _Newsize)
    {
        uint capacity = (uint)((*(int*)((nint)self + 8) - *(int*)self) >> 3);
        uint half = capacity >> 1;
        if (capacity > 536870911u - half)
        {
            return 536870911u;
        }
        uint geometric = half + capacity;
        uint result;
        if (geometric >= _Newsize)
        {
            result = geometric;
        }
        else
        {
            result = _Newsize;
        }
        return result;
    }

    /// <summary>
    /// Same limits and size rules as AllocateSo: more than 536870911 elements goes to dis, 4096
    /// bytes or more goes to dkl, and zero gives null.
    /// </summary>
    internal static unsafe std.sq* AllocateSq(std.su* self, uint _Count)
    {
        if (_Count > 536870911u)
        {
            dis();
        }
        uint byteCount = _Count * 8u;
        void* memory;
        if (byteCount >= 4096u)
        {
            memory = dkl(byteCount);
        }
        else if (byteCount != 0u)
        {
            memory = @new(byteCount);
        }
        else
        {
            memory = null;
        }
        return (std.sq*)memory;
    }

    /// <summary>
    /// Moves the range byte for byte and returns _Dest advanced by the element count times 8. For a
    /// 16-byte range this is _Dest plus 16.
    /// </summary>
    internal static unsafe std.sq* MoveSq(std.sq* _First, std.sq* _Last, std.sq* _Dest, std.su* _Al)
    {
        int byteCount = (int)((nint)_Last - (nint)_First);
        memmove((void*)_Dest, (void*)_First, (uint)byteCount);
        return (std.sq*)((byteCount >> 3) * 8 + (nint)_Dest);
    }

    /// <summary>
    /// Passes dict to dqy and then returns the constant 19 whatever dqy does.
    /// </summary>
    internal static unsafe int fco(Obrotro.ed* dict)
    {
        dqy(dict);
        return 19;
    }

    internal static unsafe int fcr(Obrotro.ed* dict)
    {
        dqy(dict);
        return 19;
    }

    /// <summary>
    /// Stores the pointer returned by dyc for _Keyval in result's first word and returns result, so
    /// the caller can read it from the buffer it passed in.
    /// </summary>
    internal static unsafe std.er* fct(std.fd* self, std.er* result, std.ay* _Keyval)
    {
        *(void**)result = dyc(self, _Keyval);
        return result;
    }

    internal static unsafe void fdt()
    {
        _atexit_m((delegate*<void>)(&fdu));
    }

    /// <summary>
    /// Puts a new self-linked head node at offset 0, leaving the other fields of the object as they
    /// were.
    /// </summary>
    internal static unsafe void fea(std.tb* self)
    {
        *(std.tc**)self = BuyHeadNodeTc((std.te*)self);
    }

    /// <summary>
    /// The tag and the copied _Zero_then_variadic_args_t carry no data. The pair simply starts with
    /// both of its words set to null.
    /// </summary>
    internal static unsafe std.tg* ConstructPairTg(std.tg* self, std._One_then_variadic_args_t _Tag, std.gb* _Val1, std._Zero_then_variadic_args_t* p)
    {
        std._Zero_then_variadic_args_t zero = *p;
        *(void**)self = null;
        *(void**)((nint)self + 4) = null;
        return self;
    }

    /// <summary>
    /// Allocates a single node and links its pointers at offsets 0, 4 and 8 back to itself, so an
    /// empty tree's walks end at once. Byte 13 set to 1 is the flag every erase loop stops on.
    /// </summary>
    internal static unsafe std.tc* BuyHeadNodeTc(std.te* _Al)
    {
        std.tc* head = AllocateNodesTc(_Al, 1u);
        *(std.tc**)head = head;
        *(std.tc**)((nint)head + 4) = head;
        *(std.tc**)((nint)head + 8) = head;
        *(sbyte*)((nint)head + 12) = 1;
        *(sbyte*)((nint)head + 13) = 1;
        return head;
    }

    /// <summary>
    /// Nodes here are 44 bytes each. The limit 97612893 is the largest count whose product with 44,
    /// 4294967292, still fits in a uint.
    /// </summary>
    internal static unsafe std.tc* AllocateNodesTc(std.te* self, uint _Count)
    {
        if (_Count > 97612893u)
        {
            dis();
        }
        uint byteCount = _Count * 44u;
        void* memory;
        if (byteCount >= 4096u)
        {
            memory = dkl(byteCount);
        }
        else if (byteCount != 0u)
        {
            memory = @new(byteCount);
        }
        else
        {
            memory = null;
        }
        return (std.tc*)memory;
    }

    /// <summary>
    /// Releases the node held at offset 4 through ReleaseNode44Ti.
    /// </summary>
    internal static unsafe void DestroyHolderTj(std.tj* self)
    {
        ReleaseNode44Ti((std.ti*)self);
    }

    /// <summary>
    /// Frees the 44-byte node whose pointer is at offset 4, if there is one. A null pointer means
    /// there is nothing to release.
    /// </summary>
    internal static unsafe void ReleaseNode44Ti(std.ti* self)
    {
        void* buffer = *(void**)((nint)self + 4);
        if (buffer != null)
        {
            delete(buffer, 44u);
        }
    }

    /// <summary>
    /// Same erase walk for 44-byte nodes, passing each unlinked node to fes.
    /// </summary>
    internal static unsafe void EraseTreeTd(std.td* self, std.te* _Al, std.tc* _Rootnode)
    {
        if ((*(sbyte*)((nint)_Rootnode + 13)) == 0)
        {
            do
            {
                EraseTreeTd(self, _Al, *(std.tc**)((nint)_Rootnode + 8));
                std.tc* node = _Rootnode;
                _Rootnode = *(std.tc**)_Rootnode;
                fes(_Al, node);
            }
            while ((*(sbyte*)((nint)_Rootnode + 13)) == 0);
        }
    }

    internal static unsafe void delete(void* A_0, void* A_1, d.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe void ffs(std.tu* self)
    {
        fhw((std.ue*)self, (std.ug*)self);
    }

    internal static unsafe void fga(std.tv* self)
    {
        fht((std.uc*)self, (std.uf*)self);
    }

    /// <summary>
    /// Forwards to the three-argument overload with true as the last argument.
    /// </summary>
    internal static unsafe void fgf(std.ay* clientID, std.ay* config)
    {
        fgf(clientID, config, true);
    }

    internal static unsafe void fgl(d.tw* self)
    {
        fht((std.uc*)self, (std.uf*)self);
    }

    /// <summary>
    /// Zeroes the head pointer and the count at offset 4, then installs a new head node. The tree
    /// starts empty with a count of 0.
    /// </summary>
    internal static unsafe std.tu* InitTreeTu(std.tu* self)
    {
        *(void**)self = null;
        *(void**)((nint)self + 4) = null;
        *(std.ud**)self = BuyHeadNodeUd((std.ug*)self);
        return self;
    }

    /// <summary>
    /// Compares last (offset 4) with end (offset 8). When they differ, fjd adds value. When they
    /// are equal, there is no spare room, and fje is called with the current last position.
    /// </summary>
    internal static unsafe void AppendString(std.em* self, std.ay* value)
    {
        uint last = (uint)(*(int*)((nint)self + 4));
        if ((int)last != *(int*)((nint)self + 8))
        {
            fjd(self, value);
        }
        else
        {
            fje(self, last, value);
        }
    }

    internal static unsafe std.uf* GetAllocatorTx(std.tx* self)
    {
        return (std.uf*)self;
    }

    /// <summary>
    /// Sets up an empty tree with its own head node and then swaps with _Right. This takes over
    /// _Right's nodes and count and leaves _Right holding the new empty head with a count of 0.
    /// </summary>
    internal static unsafe std.tx* MoveTreeTx(std.tx* self, std.tx* _Right)
    {
        *(void**)self = null;
        *(void**)((nint)self + 4) = null;
        *(std.ub**)self = BuyHeadNodeUb((std.uf*)self);
        SwapTreeTx(self, _Right);
        return self;
    }

    internal static unsafe std.tr* InitTreeIteratorTr(std.tr* self, std.ud* _Pnode, std.ue* _Plist)
    {
        *(std.ud**)self = _Pnode;
        return self;
    }

    internal static unsafe std.ug* GetAllocatorUa(std.ua* self)
    {
        return (std.ug*)self;
    }

    /// <summary>
    /// The self check comes first because clearing self when it is _Right would also empty the
    /// source before fid could copy from it.
    /// </summary>
    internal static unsafe std.ua* AssignTreeUa(std.ua* self, std.ua* _Right)
    {
        if ((nint)self != (nint)_Right)
        {
            ClearTreeUa(self);
            fid(self, _Right);
        }
        return self;
    }

    /// <summary>
    /// Builds an empty tree like InitTreeTu: null head, zero count, then a new head node. _Parg is
    /// not read.
    /// </summary>
    internal static unsafe std.ua* InitTreeUa(std.ua* self, std.gb* _Parg)
    {
        *(void**)self = null;
        *(void**)((nint)self + 4) = null;
        *(std.ud**)self = BuyHeadNodeUd((std.ug*)self);
        return self;
    }

    /// <summary>
    /// Puts a fresh head at offset 0 without touching the count at offset 4.
    /// </summary>
    internal static unsafe void fgy(std.tx* self)
    {
        *(std.ub**)self = BuyHeadNodeUb((std.uf*)self);
    }

    /// <summary>
    /// Exchanges only the head pointers and the counts at offset 4. No nodes are copied or freed,
    /// so the cost does not depend on the tree size.
    /// </summary>
    internal static unsafe void SwapTreeTx(std.tx* self, std.tx* _Right)
    {
        std.ub* head = *(std.ub**)self;
        *(std.ub**)self = *(std.ub**)_Right;
        *(std.ub**)_Right = head;
        uint size = (uint)(*(int*)((nint)self + 4));
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)((nint)_Right + 4) = (int)size;
    }

    /// <summary>
    /// Erases every node starting from the root stored at offset 4 of the head. It then links the
    /// head back to itself and sets the count to 0, leaving the tree empty but still usable.
    /// </summary>
    internal static unsafe void ClearTreeUa(std.ua* self)
    {
        std.ud* head = *(std.ud**)self;
        std.ud* node = *(std.ud**)((nint)head + 4);
        if ((*(sbyte*)((nint)node + 13)) == 0)
        {
            do
            {
                EraseTreeUe((std.ue*)self, (std.ug*)self, *(std.ud**)((nint)node + 8));
                std.ud* erased = node;
                node = *(std.ud**)node;
                FreeNodeUd((std.ug*)self, erased);
            }
            while ((*(sbyte*)((nint)node + 13)) == 0);
        }
        *(std.ud**)((nint)head + 4) = head;
        *(std.ud**)head = head;
        *(std.ud**)((nint)head + 8) = head;
        *(int*)((nint)self + 4) = 0;
    }

    /// <summary>
    /// Same clearing steps as ClearTreeUa for std.iz nodes, using duy for subtrees and dvy for each
    /// node it unlinks.
    /// </summary>
    internal static unsafe void ClearTreeIx(std.ix* self)
    {
        std.iz* head = *(std.iz**)self;
        std.iz* node = *(std.iz**)((nint)head + 4);
        if ((*(sbyte*)((nint)node + 13)) == 0)
        {
            do
            {
                duy((std.ja*)self, (std.jc*)self, *(std.iz**)((nint)node + 8));
                std.iz* erased = node;
                node = *(std.iz**)node;
                dvy((std.jc*)self, erased);
            }
            while ((*(sbyte*)((nint)node + 13)) == 0);
        }
        *(std.iz**)((nint)head + 4) = head;
        *(std.iz**)head = head;
        *(std.iz**)((nint)head + 8) = head;
        *(int*)((nint)self + 4) = 0;
    }

    /// <summary>
    /// Same room check as AppendString, but it returns the pointer that fjd or fje gives back.
    /// </summary>
    internal static unsafe std.ay* PushBackString(std.em* self, std.ay* value)
    {
        uint last = (uint)(*(int*)((nint)self + 4));
        if ((int)last != *(int*)((nint)self + 8))
        {
            return fjd(self, value);
        }
        return fje(self, last, value);
    }

    /// <summary>
    /// Like ConstructPairTg: both words start as null and the tag arguments carry no data.
    /// </summary>
    internal static unsafe std.ui* ConstructPairUi(std.ui* self, std._One_then_variadic_args_t _Tag, std.gb* _Val1, std._Zero_then_variadic_args_t* p)
    {
        std._Zero_then_variadic_args_t zero = *p;
        *(void**)self = null;
        *(void**)((nint)self + 4) = null;
        return self;
    }

    /// <summary>
    /// Builds a self-linked head in a 40-byte node, with byte 13 marking it as the head.
    /// </summary>
    internal static unsafe std.ub* BuyHeadNodeUb(std.uf* _Al)
    {
        std.ub* head = AllocateNodesUb(_Al, 1u);
        *(std.ub**)head = head;
        *(std.ub**)((nint)head + 4) = head;
        *(std.ub**)((nint)head + 8) = head;
        *(sbyte*)((nint)head + 12) = 1;
        *(sbyte*)((nint)head + 13) = 1;
        return head;
    }

    /// <summary>
    /// Builds a self-linked head in a 48-byte node, with byte 13 marking it as the head.
    /// </summary>
    internal static unsafe std.ud* BuyHeadNodeUd(std.ug* _Al)
    {
        std.ud* head = AllocateNodesUd(_Al, 1u);
        *(std.ud**)head = head;
        *(std.ud**)((nint)head + 4) = head;
        *(std.ud**)((nint)head + 8) = head;
        *(sbyte*)((nint)head + 12) = 1;
        *(sbyte*)((nint)head + 13) = 1;
        return head;
    }

    /// <summary>
    /// Erase walk for 48-byte nodes. FreeNodeUd cleans up the value inside each node before freeing
    /// it.
    /// </summary>
    internal static unsafe void EraseTreeUe(std.ue* self, std.ug* _Al, std.ud* _Rootnode)
    {
        if ((*(sbyte*)((nint)_Rootnode + 13)) == 0)
        {
            do
            {
                EraseTreeUe(self, _Al, *(std.ud**)((nint)_Rootnode + 8));
                std.ud* node = _Rootnode;
                _Rootnode = *(std.ud**)_Rootnode;
                FreeNodeUd(_Al, node);
            }
            while ((*(sbyte*)((nint)_Rootnode + 13)) == 0);
        }
    }

    /// <summary>
    /// Erase walk for 40-byte nodes, passing each unlinked node to fij.
    /// </summary>
    internal static unsafe void EraseTreeUc(std.uc* self, std.uf* _Al, std.ub* _Rootnode)
    {
        if ((*(sbyte*)((nint)_Rootnode + 13)) == 0)
        {
            do
            {
                EraseTreeUc(self, _Al, *(std.ub**)((nint)_Rootnode + 8));
                std.ub* node = _Rootnode;
                _Rootnode = *(std.ub**)_Rootnode;
                fij(_Al, node);
            }
            while ((*(sbyte*)((nint)_Rootnode + 13)) == 0);
        }
    }

    /// <summary>
    /// First gives the value stored at offset 16 to fji with 0, and only then frees the 48 bytes.
    /// Reversing these steps would hand fji memory that had already been freed.
    /// </summary>
    internal static unsafe void FreeNodeUd(std.ug* _Al, std.ud* _Ptr)
    {
        fji((std.tz*)((nint)_Ptr + 16), 0u);
        delete((void*)_Ptr, 48u);
    }

    /// <summary>
    /// Does nothing when the pointer at offset 4 is null. Otherwise calls drz with that pointer and
    /// the pointer at offset 0.
    /// </summary>
    internal static unsafe void fin(std.uk* self)
    {
        void* allocator = *(void**)((nint)self + 4);
        if (allocator != null)
        {
            drz(allocator, *(void**)self);
        }
    }

    /// <summary>
    /// Same check as fin, but the pair of pointers is passed to fht.
    /// </summary>
    internal static unsafe void fip(std.un* self)
    {
        void* allocator = *(void**)((nint)self + 4);
        if (allocator != null)
        {
            fht(allocator, *(void**)self);
        }
    }

    /// <summary>
    /// Count limit for 40-byte nodes: 107374182 times 40 is 4294967280, which still fits in a uint.
    /// </summary>
    internal static unsafe std.ub* AllocateNodesUb(std.uf* self, uint _Count)
    {
        if (_Count > 107374182u)
        {
            dis();
        }
        uint byteCount = _Count * 40u;
        void* memory;
        if (byteCount >= 4096u)
        {
            memory = dkl(byteCount);
        }
        else if (byteCount != 0u)
        {
            memory = @new(byteCount);
        }
        else
        {
            memory = null;
        }
        return (std.ub*)memory;
    }

    /// <summary>
    /// Count limit for 48-byte nodes: 89478485 times 48 is 4294967280, which still fits in a uint.
    /// </summary>
    internal static unsafe std.ud* AllocateNodesUd(std.ug* self, uint _Count)
    {
        if (_Count > 89478485u)
        {
            dis();
        }
        uint byteCount = _Count * 48u;
        void* memory;
        if (byteCount >= 4096u)
        {
            memory = dkl(byteCount);
        }
        else if (byteCount != 0u)
        {
            memory = @new(byteCount);
        }
        else
        {
            memory = null;
        }
        return (std.ud*)memory;
    }

    internal static unsafe void DestroyHolderUo(std.uo* self)
    {
        ReleaseNode48Um((std.um*)self);
    }

    /// <summary>
    /// Frees the 48-byte node whose pointer is at offset 4, if it is not null.
    /// </summary>
    internal static unsafe void ReleaseNode48Um(std.um* self)
    {
        void* buffer = *(void**)((nint)self + 4);
        if (buffer != null)
        {
            delete(buffer, 48u);
        }
    }

    /// <summary>
    /// Exchanges the head pointers and counts of two std.ix trees without touching any nodes.
    /// </summary>
    internal static unsafe void SwapTreeIx(std.ix* self, std.ix* _Right)
    {
        std.iz* head = *(std.iz**)self;
        *(std.iz**)self = *(std.iz**)_Right;
        *(std.iz**)_Right = head;
        uint size = (uint)(*(int*)((nint)self + 4));
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)((nint)_Right + 4) = (int)size;
    }

    internal static unsafe void DestroyHolderUs(std.us* self)
    {
        ReleaseNode40Ur((std.ur*)self);
    }

    /// <summary>
    /// Frees the 40-byte node whose pointer is at offset 4, if it is not null.
    /// </summary>
    internal static unsafe void ReleaseNode40Ur(std.ur* self)
    {
        void* buffer = *(void**)((nint)self + 4);
        if (buffer != null)
        {
            delete(buffer, 40u);
        }
    }

    /// <summary>
    /// Does the same walk as EraseTreeUe, using FreeNodeUd for each node.
    /// </summary>
    internal static unsafe void EraseSubtreeUe(std.ue* self, std.ug* _Al, std.ud* _Rootnode)
    {
        if ((*(sbyte*)((nint)_Rootnode + 13)) == 0)
        {
            do
            {
                EraseSubtreeUe(self, _Al, *(std.ud**)((nint)_Rootnode + 8));
                std.ud* node = _Rootnode;
                _Rootnode = *(std.ud**)_Rootnode;
                FreeNodeUd(_Al, node);
            }
            while ((*(sbyte*)((nint)_Rootnode + 13)) == 0);
        }
    }

    /// <summary>
    /// Does the same walk as EraseTreeUc, using fij for each node.
    /// </summary>
    internal static unsafe void EraseSubtreeUc(std.uc* self, std.uf* _Al, std.ub* _Rootnode)
    {
        if ((*(sbyte*)((nint)_Rootnode + 13)) == 0)
        {
            do
            {
                EraseSubtreeUc(self, _Al, *(std.ub**)((nint)_Rootnode + 8));
                std.ub* node = _Rootnode;
                _Rootnode = *(std.ub**)_Rootnode;
                fij(_Al, node);
            }
            while ((*(sbyte*)((nint)_Rootnode + 13)) == 0);
        }
    }

    /// <summary>
    /// Erase walk for std.iz nodes, passing each unlinked node to dvy.
    /// </summary>
    internal static unsafe void EraseTreeJa(std.ja* self, std.jc* _Al, std.iz* _Rootnode)
    {
        if ((*(sbyte*)((nint)_Rootnode + 13)) == 0)
        {
            do
            {
                EraseTreeJa(self, _Al, *(std.iz**)((nint)_Rootnode + 8));
                std.iz* node = _Rootnode;
                _Rootnode = *(std.iz**)_Rootnode;
                dvy(_Al, node);
            }
            while ((*(sbyte*)((nint)_Rootnode + 13)) == 0);
        }
    }

    internal static unsafe void DestroyToaster(CSDKToaster* self)
    {
    }

    internal static unsafe void DestroyCallback(CSDKCallback* self)
    {
    }

    internal static unsafe void DestroyPluginRequest(CSDKPluginRequest* self)
    {
    }

    internal static unsafe void DestroySRManager(CSDKSRManager* self)
    {
    }

    internal static unsafe void DestroyV8Handler(CSDKV8Handler* self)
    {
    }

    internal static unsafe void DestroyV9Handler(CSDKV9Handler* self)
    {
    }

    /// <summary>
    /// Works on the member at offset 80: frv runs on it first, and then giz is called on it through
    /// the thiscall import.
    /// </summary>
    internal static unsafe void DestroyEe(std.ee* self)
    {
        std.ee* member = (std.ee*)((nint)self + 80);
        frv(member);
        giz((std.bg*)member);
    }

    internal static unsafe void fsk(std.vp* self)
    {
        fsn(self);
    }

    internal static unsafe void fsm(std.vo* self)
    {
        fsp(self);
    }

    /// <summary>
    /// Gets one node from fsq and points both of its first two words back at it. That node becomes
    /// the head stored at offset 0.
    /// </summary>
    internal static unsafe void fso(std.vo* self)
    {
        std.vq* head = fsq((std.vr*)self, 1u);
        *(std.vq**)head = head;
        *(std.vq**)((nint)head + 4) = head;
        *(std.vq**)self = head;
    }
}

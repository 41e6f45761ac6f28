/*
 * Static helpers that work directly on the raw memory of native containers, strings and iterators.
 * Each one reads or writes 32-bit pointer fields at fixed byte offsets. Vectors keep first, last
 * and end pointers at offsets 0, 4 and 8, and element sizes are 4 bytes for ATL.li, 8 bytes for
 * _MSIDetail and 24 bytes for std.dx. List nodes are 12 bytes, with the value at offset 8.
 * Iterator constructors chain down to a single writer that stores the pointer and then calls mgb.
 * InitConvertedString, AllocateConversionBuffer and FreeConversionBuffer share a scheme in which a
 * converted string lives either in a 128-byte inline buffer or on the heap, and the first word of
 * the object tells which.
 */
using System;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security.Principal;
using System.Windows.Forms;
using System.Threading.Channels;
using GalretiaHLib;

internal partial class Module1
{
    /// <summary>
    /// Compares the string's character data (from lzc) and its length, read from offset 16, with
    /// the C string and its lze length. BuffersEqual only reaches the byte comparison when the two
    /// lengths match.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)] internal static unsafe bool StringEqualsCStr( std.dw* self, sbyte* _Ptr)
    {
        bool equal = BuffersEqual(lzc( (std.fr*)self), (uint)( *(int*)((nint)self + 16)), _Ptr, lze( _Ptr));
        
        return equal;
    }
    
    
    internal static unsafe std.fv* ForwardValue( std.fv* _Arg)
    {
        std.fv* result = _Arg;
        
        return result;
    }
    
    
    /// <summary>
    /// Subtracts the two addresses and shifts right by one because each char is two bytes. For
    /// example, 0x1000 to 0x100A is 10 bytes, so the result is 5 chars.
    /// </summary>
    internal static unsafe int GetCharDistance(char* _First, char* _Last)
    {
        int distance = (int)((nint)_Last - (nint)_First >> 1);
        
        return distance;
    }
    
    
    /// <summary>
    /// The size check is evaluated first and short-circuits, so maq only runs on buffers of equal
    /// length. Two empty buffers reach maq with a length of zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)] internal static unsafe bool BuffersEqual(
        sbyte* _Left,
        uint _Left_size,
        sbyte* _Right,
        uint _Right_size)
    {
        int equalFlag;
        // Returns false as soon as the sizes differ, without reading either buffer.
        if ( _Left_size == _Right_size && maq( _Left,  _Right,  _Left_size) == 0)
        {
            equalFlag = 1;
        }
        else
        {
            equalFlag = 0;
        }
        
        bool equal = (equalFlag != 0);
        
        return equal;
    }
    
    
    /// <summary>
    /// Placement form: the size is ignored and the caller's address comes back unchanged, so the
    /// object is built in memory the caller already owns. The tag type only selects this overload.
    /// </summary>
    internal static unsafe void* @new(uint size,  void* _Where, ad.__clr_placement_new_t tag)
    {
        void* result = _Where;
        
        return result;
    }
    
    
    /// <summary>
    /// Matches the placement new above; there is nothing to release because that form never
    /// allocates.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, ad.__clr_placement_new_t tag)
    {
    }
    
    
    /// <summary>
    /// Returns the fixed code page that ConstructConvertedString passes to InitConvertedString for
    /// every conversion.
    /// </summary>
    internal static uint GetConversionCodePage()
    {
        uint codePage = 3U;
        
        return codePage;
    }
    
    
    /// <summary>
    /// Reads the thread's last error, converts it with HRESULT_FROM_WIN32 and hands the result to
    /// mcb. It has to run before any other call that could overwrite the last-error value.
    /// </summary>
    internal static void ThrowLastWin32Error()
    {
        uint error = GetLastError();
        
        mcb(HRESULT_FROM_WIN32(error));
    }
    
    
    /// <summary>
    /// Reads the 32-bit field at byte offset 4 of the CVersion object.
    /// </summary>
    internal static unsafe int GetVersionFirstField(CVersion* self)
    {
        int value = *(int*)((nint)self + 4);
        
        return value;
    }
    
    
    /// <summary>
    /// Reads the 32-bit field at byte offset 8, the field just after the one GetVersionFirstField
    /// reads.
    /// </summary>
    internal static unsafe int GetVersionSecondField( CVersion* self)
    {
        int value = *(int*)((nint)self + 8);
        
        return value;
    }
    
    
    /// <summary>
    /// Calls MsiEnableLogW with zero for the log mode, the log-file argument and the attributes.
    /// </summary>
    internal static unsafe void DisableMsiLogging()
    {
        MsiEnableLogW( 0U, 0,  0U);
    }
    
    
    /// <summary>
    /// An administrator gets two snr calls, one with each of the two values. Any other user gets a
    /// single call, with the second value only.
    /// </summary>
    internal static unsafe void CleanRegistryHives( [MarshalAs(UnmanagedType.U1)] bool IsUserAdmin)
    {
        if ( IsUserAdmin)
        {
            snr( -2147483646);
            snr( -2147483647);
        }
        else
        {
            snr( -2147483647);
        }
    }
    
    
    /// <summary>
    /// The first word of the object is the pointer to the converted text. It is null when the
    /// source was null, and otherwise points either at the inline buffer or at heap memory.
    /// </summary>
    internal static unsafe sbyte* GetConvertedString(ATL.bdl* self)
    {
        sbyte* text = (sbyte*)*(int*)self;
        
        return text;
    }
    
    
    /// <summary>
    /// Frees the text only when it is not the inline buffer at offset 4, so a short string costs no
    /// heap free.
    /// </summary>
    internal static unsafe void ReleaseConvertedString(ATL.bdl* self)
    {
        FreeConversionBuffer( (sbyte*)*(int*)self, (sbyte*)((nint)self + 4),  128);
    }
    
    
    /// <summary>
    /// The buffer pointer must point at the inline buffer at offset 4 before InitConvertedString
    /// runs. AllocateConversionBuffer treats any other value as heap memory to reallocate or free.
    /// </summary>
    internal static unsafe ATL.bdl* ConstructConvertedString(ATL.bdl* self,char* psz)
    {
        *(int*)self = (int)((nint)self + 4);
        
        InitConvertedString( self,  psz,  GetConversionCodePage());
        
        return self;
    }
    
    
    /// <summary>
    /// Computes (last - first) &gt;&gt; 2, the number of 4-byte elements. For example, first 0x2000
    /// and last 0x2010 give 16 bytes, which is 4 elements.
    /// </summary>
    internal static unsafe uint GetVectorSize(std.ml* self)
    {
        std.alr* pointers = (std.alr*)self;
        
        uint size = (uint)(*(int*)((nint)pointers + 4) - *(int*)pointers >> 2);
        
        return size;
    }
    
    
    /// <summary>
    /// Stores the first and last pointers at offsets 0 and 4; GetAtlStringRangeBegin,
    /// GetAtlStringRangeEnd and GetAtlStringRangeSize read them back.
    /// </summary>
    internal static unsafe std.bcu* InitAtlStringRange( std.bcu* self,  ATL.li* _First_arg,  ATL.li* _Last_arg)
    {
        *(int*)self = (int)_First_arg;
        
        *(int*)((nint)self + 4) = (int)_Last_arg;
        
        return self;
    }
    
    
    /// <summary>
    /// Rebuilds the source's GCHandle from its stored 32-bit value and allocates a second handle to
    /// the same target. The copy and the source each own their own handle, and each must be freed
    /// on its own.
    /// </summary>
    [SpecialName] internal static unsafe pk* ConstructGcRoot(pk* self, pk* source)
    {
        IntPtr sourcePointer = new System.IntPtr(*((int*)source));
        System.Runtime.InteropServices.GCHandle sourceHandle = ((GCHandle )sourcePointer);
        IntPtr copyPointer;
        // A new handle is allocated here rather than the raw value being copied, so releasing one
        // root leaves the other valid.
        copyPointer = ((IntPtr )GCHandle.Alloc(sourceHandle.Target));
        *((int*)self) = (int)copyPointer.ToPointer();
        
        return self;
    }
    
    
    /// <summary>
    /// Allocates a normal GCHandle to the wrapper and stores the handle value in the first 32-bit
    /// word of the root, which keeps the wrapper alive until that handle is freed.
    /// </summary>
    internal static unsafe pk* ConstructGcRoot(pk* self, CWAInstallerHelper.DataContextWrapper wrapper)
    {
        IntPtr handlePointer = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)wrapper);
        
        *((int*)self) = (int)handlePointer.ToPointer();
        
        return self;
    }
    
    
    /// <summary>
    /// Passes whatever mxk returns for the value on to EmplaceBackString.
    /// </summary>
    internal static unsafe void PushBackString(
        std.aso* self,
        std.dx* _Val)
    {
        EmplaceBackString( self,  mxk( _Val));
    }
    
    
    /// <summary>
    /// Forwards to EmplaceBackStringCore and drops the returned element pointer.
    /// </summary>
    internal static unsafe void EmplaceBackString( std.aso* self,  std.dx* value)
    {
        std.dx* element = EmplaceBackStringCore( self,  ForwardString( value));
    }
    
    
    /// <summary>
    /// Passes the string data (from mlw), the length at offset 16 and the wide C string with its
    /// mlx length to qgh, and returns qgh's result as is.
    /// </summary>
    internal static unsafe int CompareWithWideString( std.dx* self, char* _Ptr)
    {
        int comparison = qgh( mlw( (std.fq*)self), (uint)( *(int*)((nint)self + 16)), _Ptr,  mlx( _Ptr));
        
        return comparison;
    }
    
    
    /// <summary>
    /// CompareIteratorCompat has an empty body, so equality comes down to comparing the stored
    /// element pointers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)] internal static unsafe bool VectorIteratorsEqual( std.pv* self,  std.pv* _Right)
    {
        CompareIteratorCompat( self,  _Right);
        int equalFlag;
        if ( *(int*)self == *(int*)_Right)
        {
            equalFlag = 1;
        }
        else
        {
            equalFlag = 0;
        }
        
        bool equal = (equalFlag != 0);
        
        return equal;
    }
    
    
    /// <summary>
    /// Goes through the const-iterator view to reach the value stored inside the current node.
    /// </summary>
    internal static unsafe ATL.li* GetListIteratorValue( std.px* self)
    {
        ATL.li* value = GetListNodeValue( (std.py*)self);
        
        return value;
    }
    
    
    /// <summary>
    /// The exact negation of ListIteratorsEqual, so two iterators on the same node never differ.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)] internal static unsafe bool ListIteratorsDiffer( std.py* self,  std.py* _Right)
    {
        int differFlag;
        if ( !ListIteratorsEqual( self,  _Right))
        {
            differFlag = 1;
        }
        else
        {
            differFlag = 0;
        }
        
        bool differ = (differFlag != 0);
        
        return differ;
    }
    
    
    /// <summary>
    /// Builds the iterator from the node pointer kept in the first word of the list, with the list
    /// itself as the owning container.
    /// </summary>
    internal static unsafe std.px* GetListEnd( std.pb* self,  std.px* result)
    {
        ConstructListIterator( result, (std.sg*)*(int*)self,  ForwardListValue( (std.sh*)self));
        std.px* iterator = result;
        
        return iterator;
    }
    
    
    /// <summary>
    /// All teardown is done by TidyList.
    /// </summary>
    internal static unsafe void DestroyList( std.pb* self)
    {
        TidyList( self);
    }
    
    
    /// <summary>
    /// Passes the node pointer held in the list's first word to qgj as the position, together with
    /// the value returned by mqa.
    /// </summary>
    internal static unsafe void ListPushBack( std.pb* self,  ATL.li* _Val)
    {
        qgj( self, *(int*)self,  mqa( _Val));
    }
    
    
    /// <summary>
    /// Sets up the allocator and zeroes the head and size words through ConstructListStorage before
    /// qfl runs, so qfl sees an initialized list.
    /// </summary>
    internal static unsafe std.pb* ConstructList( std.pb* self)
    {
        std._Zero_then_variadic_args_t tag = default;
        
        ConstructListStorage( (std.td*)self, tag);
        qfl( self);
        
        return self;
    }
    
    
    /// <summary>
    /// The end iterator wraps the vector's last pointer, stored at offset 4.
    /// </summary>
    internal static unsafe std.pu* GetVectorEnd( std.pa* self,  std.pu* result)
    {
        std.vj* vectorValue = (std.vj*)self;
        
        ConstructVectorIterator( result, (ATL.li*)*(int*)((nint)vectorValue + 4),  (std._Container_base0*)ForwardVectorValue( vectorValue));
        std.pu* iterator = result;
        
        return iterator;
    }
    
    
    /// <summary>
    /// The begin iterator wraps the first pointer at offset 0. Begin and end are equal exactly when
    /// the vector is empty.
    /// </summary>
    internal static unsafe std.pu* GetVectorBegin( std.pa* self,  std.pu* result)
    {
        std.vj* vectorValue = (std.vj*)self;
        
        ConstructVectorIterator( result, (ATL.li*)*(int*)vectorValue,  (std._Container_base0*)ForwardVectorValue( vectorValue));
        std.pu* iterator = result;
        
        return iterator;
    }
    
    
    /// <summary>
    /// One of three thin layers; each reinterprets the same memory and hands off, down to
    /// ConstructListUncheckedIterator.
    /// </summary>
    internal static unsafe std.px* ConstructListIterator( std.px* self,  std.sg* node,  std.sh* list)
    {
        ConstructListConstIterator( (std.py*)self, node, list);
        
        return self;
    }
    
    
    /// <summary>
    /// Reinterprets the iterator as its const base and delegates to ConstructVectorConstIterator.
    /// </summary>
    internal static unsafe std.pu* ConstructVectorIterator( std.pu* self,  ATL.li* pointer,  std._Container_base0* vector)
    {
        ConstructVectorConstIterator( (std.pv*)self, pointer, vector);
        
        return self;
    }
    
    
    /// <summary>
    /// Passes the node and list straight down to the unchecked iterator constructor.
    /// </summary>
    internal static unsafe std.py* ConstructListConstIterator( std.py* self,  std.sg* node,  std.sh* list)
    {
        ConstructListUncheckedIterator( (std.sm*)self, node, list);
        
        return self;
    }
    
    
    /// <summary>
    /// Converts a wide string into the object's buffer. It first assumes up to 4 output bytes per
    /// character and retries once with the exact size. For example, "abc" counts 4 characters with
    /// the terminator, asks for 16 bytes, and stays in the 128-byte inline buffer.
    /// </summary>
    internal static unsafe void InitConvertedString(
        ATL.bdl* self,
        char* psz,
        uint nConvertCodePage)
    {
        // A null source leaves a null text pointer and skips the conversion entirely.
        if ( psz == null)
        {
            *(int*)self = 0;
        }
        else
        {
            int length;
            // Adds one so the terminator is counted and converted along with the text.
            int charCount = (int)wcslen( psz) + 1;
            
            length = charCount * 4;
            
            // Sizes the buffer for the first guess; anything up to 128 bytes stays inline.
            AllocateConversionBuffer( (sbyte**)self, length, (sbyte*)((nint)self + 4), 128);
            
            int firstFailedFlag;
            // WideCharToMultiByte returns zero on failure, which sets the flag.
            if ( 0 == WideCharToMultiByte( nConvertCodePage,  0U, psz, charCount,  *(int*)self,  length,  0,  0))
            {
                firstFailedFlag = 1;
            }
            else
            {
                firstFailedFlag = 0;
            }
            
            int failed = firstFailedFlag;
            if ( failed != 0)
            {
                // Only this one last-error code triggers a retry; any other failure goes straight
                // to the throw below.
                if ( GetLastError() == 122U)
                {
                    // With a zero output size, WideCharToMultiByte returns the number of bytes the
                    // conversion needs, and that becomes the new buffer length.
                    length = WideCharToMultiByte( nConvertCodePage,  0U, psz, charCount,  0,  0,  0,  0);
                    
                    AllocateConversionBuffer( (sbyte**)self, length, (sbyte*)((nint)self + 4),  128);
                    
                    int retryFailedFlag;
                    // Second attempt, into a buffer of the reported size.
                    if ( 0 == WideCharToMultiByte( nConvertCodePage,  0U, psz, charCount,  *(int*)self,  length,  0,  0))
                    {
                        retryFailedFlag = 1;
                    }
                    else
                    {
                        retryFailedFlag = 0;
                    }
                    
                    failed = retryFailedFlag;
                }
            }
            
            if ( failed != 0)
            {
                // A heap buffer is freed before throwing so it is not leaked; the inline buffer is
                // left untouched.
                FreeConversionBuffer( (sbyte*)*(int*)self, (sbyte*)((nint)self + 4), 128);
                ThrowLastWin32Error();
            }
        }
    }
    
    
    /// <summary>
    /// Number of 4-byte elements between the stored first and last pointers.
    /// </summary>
    internal static unsafe uint GetAtlStringRangeSize( std.bcu* self)
    {
        uint size = (uint)(*(int*)((nint)self + 4) - *(int*)self >> 2);
        
        return size;
    }
    
    
    internal static unsafe ATL.li* GetAtlStringRangeEnd( std.bcu* self)
    {
        ATL.li* last = (ATL.li*)*(int*)((nint)self + 4);
        
        return last;
    }
    
    
    internal static unsafe ATL.li* GetAtlStringRangeBegin( std.bcu* self)
    {
        ATL.li* first = (ATL.li*)*(int*)self;
        
        return first;
    }
    
    
    /// <summary>
    /// The allocator has no state to copy, so the destination is returned unchanged.
    /// </summary>
    internal static unsafe std.asp* CopyStringAllocator( std.asp* self,  std.asp* _Al)
    {
        std.asp* result = self;
        
        return result;
    }
    
    
    /// <summary>
    /// Empty body. Iterator comparisons that call it do no container check before comparing
    /// pointers.
    /// </summary>
    internal static unsafe void CompareIteratorCompat( std.pv* self,  std.pv* _Right)
    {
    }
    
    
    /// <summary>
    /// Stores the element pointer in the iterator's first word, then calls mgb with the owning
    /// container.
    /// </summary>
    internal static unsafe std.pv* ConstructVectorConstIterator( std.pv* self,  ATL.li* _Parg,  std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        
        mgb( (std._Iterator_base0*)self, (void*)_Pvector);
        
        return self;
    }
    
    
    /// <summary>
    /// Two list iterators are equal when they hold the same node pointer. The owning list is not
    /// compared.
    /// </summary>
    [return: MarshalAs( UnmanagedType.U1)] internal static unsafe bool ListIteratorsEqual( std.py* self,  std.py* _Right)
    {
        int equalFlag;
        
        if ( *(int*)self == *(int*)_Right)
        {
            equalFlag = 1;
        }
        else
        {
            equalFlag = 0;
        }
        
        bool equal = (equalFlag != 0);
        
        return equal;
    }
    
    
    /// <summary>
    /// Node layout is two 4-byte link words followed by the value, so the value starts at byte 8.
    /// The 12-byte node size used elsewhere matches this.
    /// </summary>
    internal static unsafe ATL.li* GetListNodeValue( std.py* self)
    {
        ATL.li* value = (ATL.li*)(*(int*)self + 8);
        
        return value;
    }
    
    
    /// <summary>
    /// The base of every list-iterator construction path: stores the node, then calls mgb with the
    /// list.
    /// </summary>
    internal static unsafe std.sm* ConstructListUncheckedIterator( std.sm* self, std.sg* _Pnode,  std.sh* _Plist)
    {
        *(int*)self = (int)_Pnode;
        
        mgb( (std._Iterator_base0*)self, (void*)_Plist);
        
        return self;
    }
    
    
    /// <summary>
    /// Calls lwi on the container, then qgq with the head node. The head node is freed last,
    /// through FreeListNode.
    /// </summary>
    internal static unsafe void TidyList( std.pb* self)
    {
        std.sh* listValue;
        
        std.sx* allocator = GetListAllocator( self);
        
        listValue = (std.sh*)self;
        
        lwi( (std._Container_base0*)listValue);
        
        qgq( allocator, *(int*)listValue);
        
        FreeListNode( allocator, (std.sg*)*(int*)listValue);
    }
    
    
    /// <summary>
    /// sxx compares str1 against what sye returns for str2. Any nonzero result counts as different.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)] internal static unsafe bool AtlStringsDiffer(ATL.li* str1,  ATL.li* str2)
    {
        int differFlag;
        if ( sxx( str1,  sye( (ATL.ru*)str2)) != 0)
        {
            differFlag = 1;
        }
        else
        {
            differFlag = 0;
        }
        
        bool differ = (differFlag != 0);
        
        return differ;
    }
    
    
    /// <summary>
    /// The node allocator occupies the list's own storage, so this is just a reinterpreting cast.
    /// </summary>
    internal static unsafe std.sx* GetListAllocator( std.pb* self)
    {
        std.sx* allocator = GetStorageAllocator( (std.td*)self);
        
        return allocator;
    }
    
    
    /// <summary>
    /// GetListNodeBytes checks the count for overflow before may allocates 12 bytes per node.
    /// </summary>
    internal static unsafe std.sg* AllocateListNodes( std.sx* self, uint _Count)
    {
        std.sg* nodes = (std.sg*)( may( GetListNodeBytes( _Count)));
        
        return nodes;
    }
    
    
    /// <summary>
    /// Same address, different view: the allocator has no separate storage.
    /// </summary>
    internal static unsafe std.sx* GetStorageAllocator( std.td* self)
    {
        std.sx* allocator = (std.sx*)self;
        
        return allocator;
    }
    
    
    /// <summary>
    /// Returns the address 21 bytes past the start of the array.
    /// </summary>
    internal static unsafe sbyte* GetBufferEnd( a.gf* _Array)
    {
        sbyte* end = (sbyte*)((nint)_Array + 21);
        
        return end;
    }
    
    
    /// <summary>
    /// Empty body; no range check is made.
    /// </summary>
    internal static unsafe void VerifyCharRange( sbyte** _First, sbyte** _Last)
    {
    }
    
    
    /// <summary>
    /// Both unwrap helpers use GetIteratorAddress, so begin and end iterators unwrap the same way.
    /// </summary>
    internal static unsafe ATL.li* UnwrapVectorIterator( std.pu* _It)
    {
        ATL.li* pointer = GetIteratorAddress( _It);
        
        return pointer;
    }
    
    
    internal static unsafe ATL.li* UnwrapVectorIteratorEnd( std.pu* _It)
    {
        ATL.li* pointer = GetIteratorAddress( _It);
        
        return pointer;
    }
    
    
    /// <summary>
    /// mpn returning false means the strings differ.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)] internal static unsafe bool WideStringNotEqual(char* _Left,  std.dx* _Right)
    {
        int differFlag;
        if ( !mpn( _Left,  _Right))
        {
            differFlag = 1;
        }
        else
        {
            differFlag = 0;
        }
        
        bool differ = (differFlag != 0);
        
        return differ;
    }
    
    
    /// <summary>
    /// Frees only heap memory. When the pointer equals the inline buffer nothing happens, and the
    /// length argument is not consulted.
    /// </summary>
    internal static unsafe void FreeConversionBuffer(
        sbyte* pBuff,
        sbyte* pszFixedBuffer,
        int nFixedBufferLength)
    {
        if ( pBuff != pszFixedBuffer)
        {
            free( (void*)pBuff);
        }
    }
    
    
    /// <summary>
    /// Reads the pointer stored in the iterator's first word.
    /// </summary>
    internal static unsafe sbyte* DereferenceCharIterator( sbyte** _It)
    {
        sbyte* value = (sbyte*)*(int*)_It;
        
        return value;
    }
    
    
    internal static unsafe std.dx* ForwardString( std.dx* _Arg)
    {
        std.dx* result = _Arg;
        
        return result;
    }
    
    
    /// <summary>
    /// A last pointer (offset 4) that is not yet at the end pointer (offset 8) means spare
    /// capacity, so the string is built in place. Otherwise qhm is called with the last position.
    /// </summary>
    internal static unsafe std.dx* EmplaceBackStringCore( std.aso* self,  std.dx* value)
    {
        std.dx* element;
        std.dx** lastPointer;
        std.ass* pointers = (std.ass*)self;
        
        lastPointer = (std.dx**)((nint)pointers + 4);
        
        if ( *(int*)lastPointer != *(int*)((nint)pointers + 8))
        {
            element = EmplaceBackInCapacity( self,  ForwardString( value));
        }
        else
        {
            element = qhm( self, *(int*)lastPointer,  ForwardString( value));
        }
        
        return element;
    }
    
    
    internal static unsafe std.asp* ForwardStringAllocator( std.asp* _Arg)
    {
        std.asp* result = _Arg;
        
        return result;
    }
    
    
    /// <summary>
    /// Swaps in the new pointer and returns the old one, so the caller takes over what was stored
    /// before.
    /// </summary>
    internal static unsafe std.dx* ExchangeStringPointer( std.dx** _Val, void** _New_val)
    {
        std.dx* result;
        std.dx* previous = (std.dx*)*(int*)_Val;
        
        *(int*)_Val = *(int*)_New_val;
        
        result = previous;
        
        return result;
    }
    
    
    /// <summary>
    /// Reads the three pointer arguments and stores them as first, last and end. The value returned
    /// for the allocator is discarded because it carries no state.
    /// </summary>
    internal static unsafe std.asq* ConstructStringVectorPair( std.asq* self, std._One_then_variadic_args_t tag, std.asp* _Val1, std.dx** first, std.dx** last,  std.dx** end)
    {
        ForwardAllocatorArgument( _Val1);
        
        InitStringVectorPointers( (std.ass*)self, (std.dx*)*(int*)ForwardStringPointer( first), (std.dx*)*(int*)ForwardStringPointer( last), (std.dx*)*(int*)ForwardStringPointer( end));
        
        return self;
    }
    
    
    /// <summary>
    /// Forwards the allocator, then lets oxu set up the pointer triple.
    /// </summary>
    internal static unsafe std.asq* ConstructStringVectorPairWithAllocator( std.asq* self, std._One_then_variadic_args_t tag, std.asp* _Val1)
    {
        ForwardAllocatorArgument( _Val1);
        
        oxu( (std.ass*)self);
        
        return self;
    }
    
    
    /// <summary>
    /// oxh runs on the allocator part before oxu sets up the pointers.
    /// </summary>
    internal static unsafe std.asq* ConstructStringVectorPairDefault( std.asq* self,  std._Zero_then_variadic_args_t tag)
    {
        oxh( (std.asp*)self);
        oxu( (std.ass*)self);
        
        return self;
    }
    
    
    internal static unsafe std.sh* ForwardListValue( std.sh* _Val)
    {
        std.sh* result = _Val;
        
        return result;
    }
    
    
    /// <summary>
    /// The allocator needs no setup; InitListValue zeroes the head pointer and the size.
    /// </summary>
    internal static unsafe std.td* ConstructListStorage( std.td* self,  std._Zero_then_variadic_args_t tag)
    {
        ConstructNodeAllocator( (std.sx*)self);
        InitListValue( (std.sh*)self);
        
        return self;
    }
    
    
    internal static unsafe std.vj* ForwardVectorValue( std.vj* _Val)
    {
        std.vj* result = _Val;
        
        return result;
    }
    
    
    /// <summary>
    /// Forwards the allocator, discards the result, then calls mra on the vector storage.
    /// </summary>
    internal static unsafe std.sy* ConstructAtlStringVectorPair( std.sy* self, std._One_then_variadic_args_t tag,  std.sn* _Val1)
    {
        ForwardNodeAllocator( _Val1);
        
        mra( (std.vj*)self);
        
        return self;
    }
    
    
    /// <summary>
    /// Makes *ppBuff point at storage of at least nLength bytes, using the inline buffer whenever
    /// nLength fits in it. With a 128-byte inline buffer: 16 bytes stays inline, 200 from inline
    /// uses calloc, 300 from heap uses _recalloc, and 50 from heap frees the heap block and returns
    /// to inline.
    /// </summary>
    internal static unsafe void AllocateConversionBuffer( sbyte** ppBuff, int nLength, sbyte* pszFixedBuffer, int nFixedBufferLength)
    {
        int bufferFlag;
        if ( ppBuff != null)
        {
            bufferFlag = 1;
        }
        else
        {
            bufferFlag = 0;
        }
        
        sbyte* newBuffer;
        
        int hasFixedBuffer, lengthValid;
        
        int hasBuffer = bufferFlag;
        // A null destination pointer, a negative length or a null inline buffer is each reported
        // through mcb before any memory is touched.
        if ( hasBuffer == 0)
        {
            mcb(-2147024809);
        }
        
        int lengthFlag;
        if ( nLength >= 0)
        {
            lengthFlag = 1;
        }
        else
        {
            lengthFlag = 0;
        }
        
        lengthValid = lengthFlag;
        if ( lengthValid == 0)
        {
            mcb(-2147024809);
        }
        
        int fixedBufferFlag;
        if ( pszFixedBuffer != null)
        {
            fixedBufferFlag = 1;
        }
        else
        {
            fixedBufferFlag = 0;
        }
        
        hasFixedBuffer = fixedBufferFlag;
        if ( hasFixedBuffer == 0)
        {
            mcb(-2147024809);
        }
        
        // The current pointer is compared with the inline buffer to decide whether it owns heap
        // memory.
        if ( *(int*)ppBuff != (int)pszFixedBuffer)
        {
            if ( nLength > nFixedBufferLength)
            {
                // _recalloc keeps the existing heap block's contents; the result is checked before
                // it replaces the stored pointer.
                newBuffer = (sbyte*)( _recalloc( (void*)*(int*)ppBuff, (uint)( nLength),  1U));
                
                if ( newBuffer == null)
                {
                    mcb(-2147024882);
                }
                
                *(int*)ppBuff = (int)newBuffer;
            }
            else
            {
                // A heap block that is no longer needed is freed, and the pointer returns to the
                // inline buffer.
                free( (void*)*(int*)ppBuff);
                *(int*)ppBuff = (int)pszFixedBuffer;
            }
        }
        else if ( nLength > nFixedBufferLength)
        {
            *(int*)ppBuff = (int)( calloc( (uint)( nLength),  1U));
        }
        else
        {
            *(int*)ppBuff = (int)pszFixedBuffer;
        }
        
        // Covers a calloc failure, since that branch stores its result without checking it.
        if ( *(int*)ppBuff == 0)
        {
            mcb(-2147024882);
        }
    }
    
    
    /// <summary>
    /// Placement-constructs a node pointer at _Obj by copying the pointer stored at source.
    /// </summary>
    internal static unsafe void ConstructNodePointer(std.sg** _Obj, std.sg** source)
    {
        *(int*)@new(4U, ToVoidPointer( AddressOfNodePointer( _Obj))) = *(int*)ForwardNodePointer( source);
    }
    
    
    /// <summary>
    /// Releases the node's memory only. The link words at offsets 0 and 4 have no destructor, and
    /// the value is not destroyed here. DestroyListNode destroys the value before calling this.
    /// </summary>
    internal static unsafe void FreeListNode(std.sx* _Al, std.sg* _Ptr)
    {
        DestroyNodePointer( (std.sg**)_Ptr);
        DestroyNodePointer( (std.sg**)((nint)_Ptr + 4));
        DeallocateListNodes( _Al, _Ptr, 1U);
    }
    
    
    /// <summary>
    /// 357913941 × 12 = 4,294,967,292, the largest multiple of 12 that fits in 32 bits. Any larger
    /// count would wrap, so lwf is called first.
    /// </summary>
    internal static uint GetListNodeBytes( uint _Count)
    {
        uint bytes;
        
        if ( _Count > 357913941U)
        {
            lwf();
        }
        
        bytes = _Count * 12U;
        
        return bytes;
    }
    
    
    /// <summary>
    /// The allocator carries no state, so a copy is just the destination pointer.
    /// </summary>
    [SpecialName] internal static unsafe std.sn* CopyNodeAllocator(std.sn* self, std.sn* source){return self;}
    
    
    /// <summary>
    /// A null pointer is skipped; any other value is passed to mmp.
    /// </summary>
    internal static unsafe void ReleaseOwnedPointer( std.bdm* self)
    {
        if ( *(int*)self != 0)
        {
            mmp( *(int*)self);
        }
    }
    
    
    /// <summary>
    /// Writes first, last and end at offsets 0, 4 and 8, the layout every string-vector helper here
    /// reads.
    /// </summary>
    internal static unsafe std.ass* InitStringVectorPointers(std.ass* self,  std.dx* _First,  std.dx* _Last,  std.dx* _End)
    {
        *(int*)self = (int)_First;
        
        *(int*)((nint)self + 4) = (int)_Last;
        
        *(int*)((nint)self + 8) = (int)_End;
        
        return self;
    }
    
    
    /// <summary>
    /// Passes the stored element pointer to mrp and returns mrp's result.
    /// </summary>
    internal static unsafe ATL.li* GetIteratorAddress( std.pu* self)
    {
        ATL.li* pointer = mrp( *(int*)self);
        
        return pointer;
    }
    
    
    /// <summary>
    /// An empty list here is a zero head word and a zero size word.
    /// </summary>
    internal static unsafe std.sh* InitListValue(std.sh* self)
    {
        *(int*)self = 0;
        
        *(int*)((nint)self + 4) = 0;
        
        return self;
    }
    
    
    /// <summary>
    /// The byte count matches GetListNodeBytes: 12 bytes per node.
    /// </summary>
    internal static unsafe void DeallocateListNodes(std.sx* _Al, std.sg* _Ptr, uint _Count)
    {
        mag( (void*)_Ptr, _Count * 12U);
    }
    
    
    internal static unsafe std.sx* ConstructNodeAllocator( std.sx* self)
    {
        return self;
    }
    
    
    /// <summary>
    /// A capacity above the mmr limit goes to mmo before any allocation is attempted.
    /// </summary>
    internal static unsafe void BuyVectorCapacity(std.pa* self, uint _Newcapacity)
    {
        if ( _Newcapacity > mmr( self))
        {
            mmo();
        }
        
        // BuyRawVector replaces the vector's pointers with a fresh array.
        BuyRawVector( self, _Newcapacity);
    }
    
    
    /// <summary>
    /// The holder keeps its allocator at offset 0 and the node at offset 4. A zero node means
    /// nothing is held, so nothing is freed.
    /// </summary>
    internal static unsafe void DestroyNodeHolder( std.vs* self)
    {
        if ( *(int*)((nint)self + 4) != 0)
        {
            DeallocateNodeStorage( (std.sx*)*(int*)self, (std.sg*)*(int*)((nint)self + 4),  1U);
        }
    }
    
    
    /// <summary>
    /// Like GetListAllocator, this is a cast of the list's own address.
    /// </summary>
    internal static unsafe std.sx* GetListNodeAllocator( std.pb* self)
    {
        std.sx* allocator = GetStorageNodeAllocator( (std.td*)self);
        return allocator;
    }
    
    
    /// <summary>
    /// Returns the same 357913941 limit that GetListNodeBytes enforces for 12-byte nodes.
    /// </summary>
    internal static unsafe uint GetMaxListNodeCount(std.sx* allocator)
    {
        uint maxCount = 357913941U;
        return maxCount;
    }
    
    
    /// <summary>
    /// Points first and last at the new array and end at capacity × 4 bytes past it, so the vector
    /// starts empty. For example, capacity 10 at 0x3000 puts end at 0x3028. Any previous array is
    /// not released here.
    /// </summary>
    internal static unsafe void BuyRawVector(std.pa* self, uint _Newcapacity)
    {
        ATL.li* newArray = mnw( mmn( self), _Newcapacity);
        std.vj* vectorValue = (std.vj*)self;
        ATL.li** end, last;
        ATL.li** first = (ATL.li**)(vectorValue);
        last = (ATL.li**)((nint)vectorValue + 4);
        
        end = (ATL.li**)((nint)vectorValue + 8);
        
        *(int*)first = (int)newArray;
        
        *(int*)last = (int)newArray;
        
        *(int*)end = (int)((nint)newArray + (int)_Newcapacity * 4);
    }
    
    
    internal static unsafe std.sx* GetStorageNodeAllocator( std.td* self)
    {
        std.sx* allocator = (std.sx*)self;
        return allocator;
    }
    
    
    internal static unsafe void DeallocateNodeStorage(std.sx* self, std.sg* _Ptr, uint _Count)
    {
        mag( (void*)_Ptr, _Count * 12U);
    }
    
    
    /// <summary>
    /// Writes the decimal digits backward from just before _RNext and returns the first digit's
    /// address. For 305 it writes '5', '0', '3' into the three bytes before _RNext and returns a
    /// pointer to "305". The do-while writes a single '0' for zero, and no terminator is added.
    /// </summary>
    internal static unsafe sbyte* WriteUnsignedDigits(sbyte* _RNext,  uint _UVal)
    {
        uint remaining;
        
        sbyte* start;
        
        remaining = _UVal;
        
        do
        {
            _RNext = (sbyte*)( _RNext - 1);
            
            *_RNext = (sbyte)( (int)( remaining % 10U) + 48);
            
            remaining = remaining / 10U;
        } while (remaining != 0U);
        start = _RNext;
        
        return start;
    }
    
    
    internal static unsafe void VerifyIteratorRange( std.pu* _First, std.pu* _Last)
    {
    }
    
    
    /// <summary>
    /// Linear search over 4-byte elements, stopping at the first one that AtlStringEqualsCStr
    /// matches against _Val. If nothing matches it returns _Last.
    /// </summary>
    internal static unsafe ATL.li* FindAtlString(ATL.li* _First,  ATL.li* _Last,  ATL.li* _Val)
    {
        while (_First != _Last)
        {
            if (AtlStringEqualsCStr(_First,  _Val)) 
            {
                break;
            }
            
            _First = (ATL.li*)((nint)_First + 4);
        }
        ATL.li* found = _First;
        
        return found;
    }
    
    
    /// <summary>
    /// Writes the unwrapped element pointer back into the checked iterator.
    /// </summary>
    internal static unsafe void SeekVectorIterator( std.pu* _It,  ATL.li** _UIt)
    {
        SetIteratorPointer( (std.pv*)_It,  (ATL.li*)*(int*)UnwrapAtlStringIterator( _UIt));
    }
    
    
    /// <summary>
    /// Requires spare capacity. It constructs the string at the last pointer, then moves last ahead
    /// by 24 bytes, the size of one std.dx, and returns the new element's address.
    /// </summary>
    internal static unsafe std.dx* EmplaceBackInCapacity( std.aso* self,  std.dx* value)
    {
        std.dx** lastPointer;
        std.dx* element, previous;
        std.ass* pointers = (std.ass*)self;
        
        lastPointer = (std.dx**)((nint)pointers + 4);
        
        // The element is built before last is advanced, so if construction throws, the vector does
        // not count a half-built element.
        ConstructStringAt( (std.dx*)*(int*)lastPointer,  ForwardString( value));
        
        // Empty body, so the call changes nothing.
        OrphanStringRange( self, (std.dx*)*(int*)lastPointer, (std.dx*)*(int*)lastPointer);
        
        previous = (std.dx*)*(int*)lastPointer;
        
        *(int*)lastPointer = *(int*)lastPointer + 24;
        
        element = previous;
        
        return element;
    }
    
    
    internal static unsafe std.asp* ForwardAllocatorArgument( std.asp* _Arg)
    {
        std.asp* result = _Arg;
        
        return result;
    }
    
    
    internal static unsafe std.dx** ForwardStringPointer( std.dx** _Arg)
    {
        std.dx** result = _Arg;
        
        return result;
    }
    
    
    internal static unsafe std.dx** MoveStringPointer( std.dx** _Arg)
    {
        std.dx** result = _Arg;
        
        return result;
    }
    
    
    internal static unsafe std.dx* DereferenceStringIterator( std.dx** _It)
    {
        std.dx* value = (std.dx*)*(int*)_It;
        
        return value;
    }
    
    
    internal static unsafe std.sn* ForwardNodeAllocator( std.sn* _Arg)
    {
        std.sn* result = _Arg;
        
        return result;
    }
    
    
    internal static unsafe ATL.li** ForwardAtlStringIterator( ATL.li** _Arg)
    {
        ATL.li** result = _Arg;
        
        return result;
    }
    
    
    internal static unsafe ATL.li* DereferenceAtlStringIterator( ATL.li** _It)
    {
        ATL.li* value = (ATL.li*)*(int*)_It;
        
        return value;
    }
    
    
    internal static unsafe std.sg** AddressOfNodePointer(std.sg** _Val)
    {
        std.sg** result = _Val;
        
        return result;
    }
    
    
    internal static unsafe void* ToVoidPointer( std.sg** _It)
    {
        void* result = (void*)_It;
        
        return result;
    }
    
    
    internal static unsafe std.sg** ForwardNodePointer( std.sg** _Arg)
    {
        std.sg** result = _Arg;
        
        return result;
    }
    
    
    /// <summary>
    /// Destroys the value at offset 8 first, because FreeListNode only frees the node's memory.
    /// </summary>
    internal static unsafe void DestroyListNode(std.sx* _Al, std.sg* _Ptr)
    {
        DestroyNodeValue( _Al, obg( (ATL.li*)((nint)_Ptr + 8)));
        FreeListNode( _Al, _Ptr);
    }
    
    
    internal static unsafe void DestroyNodePointer( std.sg** _Obj)
    {
    }
    
    
    /// <summary>
    /// Same as ConstructNodePointer, except that the source pointer passes through
    /// ForwardNodePointerCopy.
    /// </summary>
    internal static unsafe void CopyConstructNodePointer( std.sg** _Obj, std.sg** source)
    {
        *(int*)@new(4U, ToVoidPointer( AddressOfNodePointer( _Obj))) = *(int*)ForwardNodePointerCopy( source);
    }
    
    
    /// <summary>
    /// Passes the value pointer and zero to msa.
    /// </summary>
    internal static unsafe void DestroyNodeValue(std.sx* allocator,  ATL.li* _Ptr)
    {
        msa( _Ptr,  0U);
    }
    
    
    /// <summary>
    /// Clears the node slot before allocating, then stores the single new 12-byte node.
    /// </summary>
    internal static unsafe void AllocateNodeHolder( std.vs* self)
    {
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 4) = (int)AllocateListNodes( (std.sx*)*(int*)self,  1U);
    }
    
    
    /// <summary>
    /// Stores the allocator and starts with no node, so DestroyNodeHolder frees nothing until
    /// AllocateNodeHolder runs.
    /// </summary>
    internal static unsafe std.vs* ConstructNodeHolder( std.vs* self, std.sx* _Al_)
    {
        *(int*)self = (int)_Al_;
        *(int*)((nint)self + 4) = 0;
        return self;
    }
    
    
    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void OrphanStringRange( std.aso* self, std.dx* first, std.dx* last)
    {
    }
    
    
    /// <summary>
    /// Swaps in a new element array. Old elements are destroyed with oxs, and the old block is
    /// released with oxo using its full capacity count. Then the three pointers are rebuilt. For
    /// example, new array 0x4000 with size 2 and capacity 3 gives last 0x4030 and end 0x4048.
    /// </summary>
    internal static unsafe void ChangeStringVectorArray(
        std.aso* self,
        std.dx* _Newvec,
        uint _Newsize,
        uint _Newcapacity)
    {
        std.dx** first;
        
        std.ass* pointers;
        std.dx** end, last;
        
        std.asp* allocator = oxn( self);
        pointers = (std.ass*)self;
        
        first = (std.dx**)pointers;
        
        last = (std.dx**)((nint)pointers + 4);
        
        end = (std.dx**)((nint)pointers + 8);
        
        lwi( (std._Container_base0*)pointers);
        
        // A zero first pointer means no array was ever allocated, so there is nothing to destroy
        // or free.
        if ( *(int*)first != 0)
        {
            oxs( *(int*)first, *(int*)last, allocator);
            oxo( allocator, *(int*)first, (uint)((*(int*)end - *(int*)first) / 24));
        }
        
        *(int*)first = (int)_Newvec;
        
        *(int*)last = (int)((nint)_Newvec + (int)_Newsize * 24);
        
        *(int*)end = (int)((nint)_Newvec + (int)_Newcapacity * 24);
    }
    
    
    /// <summary>
    /// Grows capacity by half again, or to _Newsize if that is larger, and caps it at the oxy
    /// maximum. For example, capacity 10 asking for 11 gives 15, and asking for 20 gives 20. With
    /// maximum 100 and capacity 70, 70 &gt; 100 − 35, so the result is 100.
    /// </summary>
    internal static unsafe uint CalculateStringVectorGrowth(std.aso* self, uint _Newsize)
    {
        uint newCapacity;
        uint oldCapacity = GetStringVectorCapacity( self);
        uint geometric;
        uint maxSize = oxy( self);
        // Written as a subtraction so that oldCapacity + oldCapacity/2 is never computed when it
        // could exceed the maximum or wrap around.
        if (oldCapacity > maxSize - oldCapacity / 2U)
        {
            newCapacity = maxSize;
        }
        else 
        {
            geometric = oldCapacity + oldCapacity / 2U;
            if ( geometric < _Newsize)
            {
                newCapacity = _Newsize;
            }
            else 
            {
                newCapacity = geometric;
            }
        }
        
        return newCapacity;
    }
    
    
    /// <summary>
    /// Overwrites only the pointer word; the iterator's container field is left as it is.
    /// </summary>
    internal static unsafe void SetIteratorPointer( std.pv* self,  ATL.li* _It)
    {
        *(int*)self = (int)ForwardAtlString( _It);
    }
    
    
    /// <summary>
    /// Capacity is the distance from first to end, divided by the 24-byte element size.
    /// </summary>
    internal static unsafe uint GetStringVectorCapacity( std.aso* self)
    {
        std.ass* pointers = (std.ass*)self;
        uint capacity = (uint)((*(int*)((nint)pointers + 8) - *(int*)pointers) / 24);
        return capacity;
    }
    
    
    internal static unsafe ATL.li** UnwrapAtlStringIterator( ATL.li** _Arg)
    {
        ATL.li** result = _Arg;
        
        return result;
    }
    
    
    /// <summary>
    /// Passes the target address through mxp and oyr, placement-constructs at the result, and ted
    /// builds the string from source.
    /// </summary>
    internal static unsafe void ConstructStringAt( std.dx* _Obj,  std.dx* source)
    {
        ted( (std.dx*)( @new(24U, oyr( mxp( _Obj)))), ForwardString( source));
    }
    
    
    internal static unsafe void ConstructStringWithAllocator( std.asp* allocator, std.dx* _Ptr,  std.dx* source)
    {
        ted( (std.dx*)( @new(24U, oyr( _Ptr))), ForwardString( source));
    }
    
    
    /// <summary>
    /// The appender keeps the allocator at offset 8 and the next free slot at offset 4. The slot is
    /// advanced by 24 only after the copy is constructed.
    /// </summary>
    internal static unsafe void AppendStringCopy( std.asu* self,  std.dx* value)
    {
        CopyConstructStringWithAllocator( (std.asp*)*(int*)((nint)self + 8), oyf( *(int*)((nint)self + 4)),  ForwardStringCopy( value));
        *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 24;
    }
    
    
    internal static unsafe void ConstructAtlStringCopy(std.sx* allocator, ATL.li* _Ptr, ATL.li* source)
    {
        syb( (ATL.li*)( @new(4U, msr( _Ptr))), mqc( source));
    }
    
    
    internal static unsafe void ConstructAtlStringValue(std.sn* allocator, ATL.li* _Ptr, ATL.li* source)
    {
        syb( (ATL.li*)( @new(4U, msr( _Ptr))), nyv( source));
    }
    
    
    /// <summary>
    /// Same pattern with 4-byte ATL.li elements, so the slot at offset 4 advances by 4.
    /// </summary>
    internal static unsafe void AppendAtlString( std.vl* self, ATL.li* value)
    {
        ConstructAtlStringValue( (std.sn*)*(int*)((nint)self + 8), mrp( *(int*)((nint)self + 4)),  nyv( value));
        *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 4;
    }
    
    
    internal static unsafe std.sg** ForwardNodePointerCopy( std.sg** _Arg)
    {
        std.sg** result = _Arg;
        
        return result;
    }
    
    
    internal static unsafe ATL.li* ForwardAtlString( ATL.li* _Ptr)
    {
        ATL.li* result = _Ptr;
        
        return result;
    }
    
    
    /// <summary>
    /// Move counterpart of AppendStringCopy; it calls ted rather than mkc to build the element.
    /// </summary>
    internal static unsafe void AppendStringMove( std.asu* self,  std.dx* value)
    {
        ConstructStringWithAllocator( (std.asp*)*(int*)((nint)self + 8), oyf( *(int*)((nint)self + 4)),  ForwardString( value));
        *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 24;
    }
    
    
    internal static unsafe std.dx* ForwardStringCopy( std.dx* _Arg)
    {
        std.dx* result = _Arg;
        
        return result;
    }
    
    
    /// <summary>
    /// Builds a copy with mkc in place at _Ptr. The allocator argument is not used.
    /// </summary>
    internal static unsafe void CopyConstructStringWithAllocator( std.asp* allocator, std.dx* _Ptr,  std.dx* source)
    {
        mkc( (std.dx*)( @new(24U, oyr( _Ptr))), ForwardStringCopy( source));
    }
    
    
    internal static unsafe void* @new(uint size,  void* _Where, w.__clr_placement_new_t tag)
    {
        void* result = _Where;
        
        return result;
    }
    
    
    internal static unsafe std.dx* AssignWideString( std.dx* self, char* _Ptr)
    {
        std.dx* result = mxe( self, _Ptr);
        
        return result;
    }
    
    
    internal static unsafe void* @new(uint size, void* _Where, au.__clr_placement_new_t tag)
    {
        void* result = _Where;
        
        return result;
    }
    
    
    internal static unsafe void delete(void* pointer, void* where, au.__clr_placement_new_t tag)
    {
    }
    
    
    /// <summary>
    /// The destination size is fixed at 4 wide characters. wcsncpy_s returns zero on success and an
    /// error code otherwise, and the result is passed back unchanged.
    /// </summary>
    internal static unsafe int CopyWideChars( a.bgf* _Destination, char* _Source,  uint _Count)
    {
        int error = wcsncpy_s( (char*)_Destination,  4U, _Source, _Count);
        
        return error;
    }
    
    
    internal static unsafe void* @new(uint size, void* _Where, i.__clr_placement_new_t tag)
    {
        void* result = _Where;
        
        return result;
    }
    
    
    internal static unsafe void* @new(uint size, void* _Where, k.__clr_placement_new_t tag)
    {
        void* result = _Where;
        
        return result;
    }
    
    
    internal static unsafe void delete(void* pointer, void* where, k.__clr_placement_new_t tag)
    {
    }
    
    
    internal static unsafe void* @new(uint size, void* _Where, ak.__clr_placement_new_t tag)
    {
        void* result = _Where;
        
        return result;
    }
    
    
    internal static unsafe void delete(void* pointer, void* where, ak.__clr_placement_new_t tag)
    {
    }
    
    
    /// <summary>
    /// Returns the wrapped pointer as stored, without copying or converting it.
    /// </summary>
    internal static unsafe char* GetWidePointer( ATL.bkg* self)
    {
        char* text = (char*)*(int*)self;
        
        return text;
    }
    
    
    /// <summary>
    /// Nothing to release, because ConstructWidePointer only stores the caller's pointer.
    /// </summary>
    internal static unsafe void ReleaseWidePointer(ATL.bkg* self)
    {
    }
    
    
    /// <summary>
    /// Stores psz as given and allocates nothing, so the caller's string must stay alive while this
    /// object is in use.
    /// </summary>
    internal static unsafe ATL.bkg* ConstructWidePointer(ATL.bkg* self,char* psz)
    {
        *(int*)self = (int)psz;
        
        return self;
    }
    
    
    internal static unsafe void* @new(uint size,  void* _Where, aa.__clr_placement_new_t tag)
    {
        void* result = _Where;
        
        return result;
    }
    
    
    internal static unsafe void delete(void* pointer, void* where, aa.__clr_placement_new_t tag)
    {
    }
    
    
    internal static unsafe void* @new(uint size,  void* _Where, at.__clr_placement_new_t tag)
    {
        void* result = _Where;
        
        return result;
    }
    
    
    internal static unsafe void* @new(uint size,  void* _Where, aq.__clr_placement_new_t tag)
    {
        void* result = _Where;
        
        return result;
    }
    
    
    internal static unsafe void delete(void* pointer, void* where, aq.__clr_placement_new_t tag)
    {
    }
    
    
    /// <summary>
    /// Advances by one 8-byte _MSIDetail and returns the same iterator.
    /// </summary>
    internal static unsafe std.boj* IncrementDetailIterator( std.boj* self)
    {
        AdvanceDetailPointer( (std.bok*)self);
        std.boj* result = self;
        
        return result;
    }
    
    
    /// <summary>
    /// Reads the element pointer the iterator currently holds.
    /// </summary>
    internal static unsafe OldClientsHandler._MSIDetail* GetCurrentDetail( std.boj* self)
    {
        OldClientsHandler._MSIDetail* detail = (OldClientsHandler._MSIDetail*)*(int*)self;
        
        return detail;
    }
    
    
    /// <summary>
    /// The negation of DetailIteratorsEqual.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)] internal static unsafe bool DetailIteratorsDiffer( std.bok* self,  std.bok* _Right)
    {
        int differFlag;
        
        if ( !DetailIteratorsEqual( self, _Right))
        {
            differFlag = 1;
        }
        else
        {
            differFlag = 0;
        }
        
        bool differ = (differFlag != 0);
        
        return differ;
    }
    
    
    internal static unsafe std.boa* InitDetailRange(
        std.boa* self,
        OldClientsHandler._MSIDetail* _First_arg,
        OldClientsHandler._MSIDetail* _Last_arg)
    {
        *(int*)self = (int)_First_arg;
        
        *(int*)((nint)self + 4) = (int)_Last_arg;
        
        return self;
    }
    
    
    /// <summary>
    /// Wraps the vector's last pointer at offset 4; rqg supplies the owning container.
    /// </summary>
    internal static unsafe std.boj* GetDetailVectorEnd( std.bol* self, std.boj* result)
    {
        std.bop* vectorValue = (std.bop*)self;
        
        ConstructDetailIterator( result, (OldClientsHandler._MSIDetail*)*(int*)((nint)vectorValue + 4),  (std._Container_base0*)rqg( vectorValue));
        
        std.boj* iterator = result;
        
        return iterator;
    }
    
    
    /// <summary>
    /// Wraps the first pointer at offset 0, so begin and end match when the vector is empty.
    /// </summary>
    internal static unsafe std.boj* GetDetailVectorBegin( std.bol* self, std.boj* result)
    {
        std.bop* vectorValue = (std.bop*)self;
        
        ConstructDetailIterator( result, (OldClientsHandler._MSIDetail*)*(int*)vectorValue,  (std._Container_base0*)rqg( vectorValue));
        
        std.boj* iterator = result;
        
        return iterator;
    }
    
    
    /// <summary>
    /// All teardown is delegated to rqb.
    /// </summary>
    internal static unsafe void DestroyDetailVector( std.bol* self)
    {
        rqb( self);
    }
    
    
    internal static unsafe std.bom* ConstructDetailAllocator(std.bom* self)
    {
        return self;
    }
    
    
    internal static unsafe std.boj* ConstructDetailIterator(
        std.boj* self,
        OldClientsHandler._MSIDetail* pointer,
        std._Container_base0* vector)
    {
        ConstructDetailConstIterator( (std.bok*)self, pointer, vector);
        
        return self;
    }
    
    
    /// <summary>
    /// rqd runs on both iterators before their element pointers are compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)] internal static unsafe bool DetailIteratorsEqual( std.bok* self,  std.bok* _Right)
    {
        rqd( self, _Right);
        int equalFlag;
        if ( *(int*)self == *(int*)_Right)
        {
            equalFlag = 1;
        }
        else
        {
            equalFlag = 0;
        }
        
        bool equal = (equalFlag != 0);
        
        return equal;
    }
    
    
    /// <summary>
    /// Each _MSIDetail occupies 8 bytes, so moving to the next element adds 8 to the stored
    /// address.
    /// </summary>
    internal static unsafe std.bok* AdvanceDetailPointer( std.bok* self)
    {
        *(int*)self = *(int*)self + 8;
        std.bok* result = self;
        return result;
    }
    
    
    /// <summary>
    /// Stores the element pointer, then calls mgb with the owning vector, the same pattern as the
    /// other iterator constructors.
    /// </summary>
    internal static unsafe std.bok* ConstructDetailConstIterator(std.bok* self, OldClientsHandler._MSIDetail* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        
        mgb( (std._Iterator_base0*)self, (void*)_Pvector);
        
        return self;
    }
    
    
    /// <summary>
    /// Shifts right by 3 because each element is 8 bytes. For example, first 0x5000 and last 0x5018
    /// give 24 bytes, which is 3 elements.
    /// </summary>
    internal static unsafe uint GetDetailRangeSize( std.boa* self)
    {
        uint size = (uint)(*(int*)((nint)self + 4) - *(int*)self >> 3);
        
        return size;
    }
    
    
    internal static unsafe OldClientsHandler._MSIDetail* GetDetailRangeEnd( std.boa* self)
    {
        OldClientsHandler._MSIDetail* last = (OldClientsHandler._MSIDetail*)*(int*)((nint)self + 4);
        
        return last;
    }
    
    
    internal static unsafe OldClientsHandler._MSIDetail* GetDetailRangeBegin( std.boa* self)
    {
        OldClientsHandler._MSIDetail* first = (OldClientsHandler._MSIDetail*)*(int*)self;
        
        return first;
    }
    
    
    /// <summary>
    /// Passes the vector's storage to rqe and returns its result as the allocator.
    /// </summary>
    internal static unsafe std.bom* GetDetailAllocator( std.bol* self)
    {
        std.bom* allocator = rqe( (std.boo*)self);
        
        return allocator;
    }
}

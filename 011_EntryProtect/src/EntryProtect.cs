/*
 * Wraps a native protection module that must already be loaded in the process, exposing its
 * exports as static methods and properties of EntryProtect. Every member finds the module by name
 * through getEPModule, resolves one export by ordinal, turns the address into a private delegate
 * whose signature and calling convention must match that export, and calls it. Nothing is cached
 * on the managed side, so each call repeats the lookup, and all state lives in the native module.
 * For most calls a false return becomes ApiKeyCheckException when the last Win32 error is access
 * denied, and a Win32Exception built from that error otherwise; the setters that go through
 * EPSetProperty skip the access-denied mapping.
 */
using System;
using System.Text;
using System.Drawing;
using System.Runtime.InteropServices;
using System.ComponentModel;

/// <summary>
/// Exception thrown when the API key supplied to the API calls in EntryProtect (EntryProtect.apiKey) does not match
/// the validation key used to encrypt the Anti-Keylogging Service.
/// </summary>
public class ApiKeyCheckException : UnauthorizedAccessException
{
  /// <summary>
  /// The wrappers below throw only this parameterless form, so the message is the base default;
  /// deriving from UnauthorizedAccessException lets existing handlers for that type catch it too.
  /// </summary>
  public ApiKeyCheckException() { }

  public ApiKeyCheckException(string message) : base(message) { }

  public ApiKeyCheckException(string message, Exception inner) : base(message, inner) { }
}

/// <summary>
/// Class that provides access to over-the-top protection through the simple use of static methods and properties
/// </summary>
public static class EntryProtect
{
  //
  // Internal use values
  // ===================
  //

  const int KEY_QUERY_VALUE = 0x0001;
  const int KEY_WOW64_32KEY = 0x0200;
  static UIntPtr HKEY_LOCAL_MACHINE = ((UIntPtr)(0x80000002));
  const int ERROR_SUCCESS = 0;
  const int ERROR_ACCESS_DENIED = (5);

  private const int MAX_PATH = 260;

  /// <summary>
  /// System metric indices for the small icon width and height, read only in the icon setter to
  /// size the icon handed to the native side.
  /// </summary>
  private const int SM_CXSMICON = 49;
  private const int SM_CYSMICON = 50;

  /// <summary>
  /// Property identifiers passed as the first argument of EPSetProperty (export 25); the icon,
  /// apiKey and noSWDA setters each send one of them with their own data pointer.
  /// </summary>
  private const uint EP_PROPERTY_ICON = 0;
  private const uint EP_PROPERTY_API_KEY = 4;
  private const uint EP_PROPERTY_NO_SWDA = 5;

  /// <summary>Retrieves the address of an exported function or variable from the specified dynamic-link library (DLL).</summary>
  [DllImport("kernel32", SetLastError = true, EntryPoint = "GetProcAddress")]
  static extern IntPtr GetProcAddressOrdinal(
    IntPtr hModule,
    int procName);

  /// <summary>
  /// GetModuleHandle returns the handle of a module already loaded in this process without loading
  /// it or adding a reference, so getEPModule yields zero, and every member throws, until the
  /// module has been loaded by other means.
  /// </summary>
  [DllImport("kernel32.dll", EntryPoint = "GetModuleHandle", CallingConvention = CallingConvention.Winapi, CharSet = CharSet.Auto, SetLastError = true)]
  static extern IntPtr GetModuleHandle(string moduleName);

  [DllImport("kernel32.dll", SetLastError = true)]
  static extern IntPtr LoadLibraryEx(string fileName, IntPtr reserved, uint flags);

  [DllImport("advapi32.dll", EntryPoint = "RegOpenKeyEx")]
  static extern int RegOpenKeyEx(
    UIntPtr key,
    string subKey,
    uint options,
    int sam,
    out IntPtr phkResult);

  [DllImport("advapi32.dll", EntryPoint = "RegQueryValueEx")]
  static extern int RegQueryValueEx(
    IntPtr key,
    string valueName,
    int reserved,
    out UInt32 type,
    StringBuilder data,
    ref UInt32 cbData);

  [DllImport("advapi32.dll", EntryPoint = "RegCloseKey")]
  static extern int RegCloseKey(
    IntPtr key);

  /// <summary>
  /// Returns a metric in pixels for the current display settings; it is used only by the icon
  /// setter.
  /// </summary>
  [DllImport("user32.dll", SetLastError = true)]
  static extern int GetSystemMetrics(int index);

  //
  // Deprecated API
  // ==============
  //

  [Obsolete("protect is deprecated, please use EntryProtect.enable, EntryProtect.showScrambler instead.")]
  public static void protect(
    bool enable,
    bool showScrambler)
  {
    // The module lookup is repeated on every call, so a module that is no longer loaded shows up
    // here as a zero handle.
    IntPtr hMod = getEPModule();
    if(hMod == IntPtr.Zero)
    {
      // The parameterless Win32Exception reads Marshal.GetLastWin32Error, which holds the error
      // from GetModuleHandle because that import sets SetLastError.
      throw new System.ComponentModel.Win32Exception();
    }
    
    // Passing a small integer where GetProcAddress expects a name makes Windows treat it as an
    // export ordinal, so each number used in this class must match the native module's export
    // table; 1 is the combined enable-and-scrambler export.
    IntPtr EPProtectAddr = GetProcAddressOrdinal(hMod, 1);
    if(EPProtectAddr == IntPtr.Zero)
    {
      throw new System.ComponentModel.Win32Exception();
    }
   
    // The delegate type chosen here decides how arguments are passed; its StdCall convention must
    // match the export, otherwise a 32-bit process would leave the stack unbalanced.
    EPProtect EPProtectAPI = (EPProtect) Marshal.GetDelegateForFunctionPointer(EPProtectAddr, typeof(EPProtect));
    
    // Both flags go to the native side in one call; the enable and showScrambler setters reach
    // separate exports (2 and 24) to change one at a time.
    if(!EPProtectAPI(enable, showScrambler))
    {
      // GetLastWin32Error is meaningful here only because the delegate type is declared with
      // SetLastError, which makes the marshaller save the native error right after the call
      // returns.
      if(Marshal.GetLastWin32Error() == ERROR_ACCESS_DENIED)
      {
         throw new ApiKeyCheckException();
      }
      else
      {
        throw new System.ComponentModel.Win32Exception();
      }
    }
  }

  // calling conventions
  [UnmanagedFunctionPointer(CallingConvention.StdCall, SetLastError = true)]
  private delegate bool EPProtect(bool enable, bool showScrambler);

  //
  // Static API functions and properties
  // ===================================
  //

  /// <summary>
  /// Whether protection is enabled.
  /// </summary>
  public static bool enable
  {
    // Reads the state from export 3 on every access; the value is never stored, so the result
    // always comes from the native module.
    get {
      IntPtr hMod = getEPModule();
      if(hMod == IntPtr.Zero)
      {
        throw new System.ComponentModel.Win32Exception();
      }

      IntPtr EPisEnabledAddr = GetProcAddressOrdinal(hMod, 3);
      if(EPisEnabledAddr == IntPtr.Zero)
      {
        throw new System.ComponentModel.Win32Exception();
      }

      // EPIsEnabled is declared without SetLastError and its result is returned as is, so this
      // getter throws only when the module or export lookup fails.
      EPIsEnabled EPisEnabledAPI = (EPIsEnabled) Marshal.GetDelegateForFunctionPointer(EPisEnabledAddr, typeof(EPIsEnabled));
      return EPisEnabledAPI();
    }

    // Writes through a different export (2) than the getter (3); a value that the native side
    // refuses yields false and then one of the two exceptions below.
    set {
      IntPtr hMod = getEPModule();
      if(hMod == IntPtr.Zero)
      {
        throw new System.ComponentModel.Win32Exception();
      }

      IntPtr EPEnableAddr = GetProcAddressOrdinal(hMod, 2);
      if(EPEnableAddr == IntPtr.Zero)
      {
        throw new System.ComponentModel.Win32Exception();
      }

      EPEnable EPEnableAPI = (EPEnable) Marshal.GetDelegateForFunctionPointer(EPEnableAddr, typeof(EPEnable));

      if(!EPEnableAPI(value))
      {
        // Error 5 is the one case mapped to ApiKeyCheckException; any other code, including zero,
        // becomes a Win32Exception carrying that code.
        if(Marshal.GetLastWin32Error() == ERROR_ACCESS_DENIED)
        {
          throw new ApiKeyCheckException();
        }
        else
        {
          throw new System.ComponentModel.Win32Exception();
        }
      }
    }
  }

  /// <summary>
  /// Whether scrambler display is enabled
  /// </summary>
  public static bool showScrambler
  {
    // The property has only a setter, so the managed side cannot read back the state it set.
    set {
      IntPtr hMod = getEPModule();
      if(hMod == IntPtr.Zero)
      {
        throw new System.ComponentModel.Win32Exception();
      }

      // Export 24 takes the single flag, passed as a 4-byte Win32 BOOL, the default marshaling for
      // bool in delegate parameters.
      IntPtr EPShowScramblerAddr = GetProcAddressOrdinal(hMod, 24);
      if(EPShowScramblerAddr == IntPtr.Zero)
      {
        throw new System.ComponentModel.Win32Exception();
      }

      EPShowScrambler EPShowScramblerAPI = (EPShowScrambler) Marshal.GetDelegateForFunctionPointer(EPShowScramblerAddr, typeof(EPShowScrambler));

      if(!EPShowScramblerAPI(value))
      {
        if(Marshal.GetLastWin32Error() == ERROR_ACCESS_DENIED)
        {
          throw new ApiKeyCheckException();
        }
        else
        {
          throw new System.ComponentModel.Win32Exception();
        }
      }
    }
  }

  /// <summary>
  /// The bool results of these delegates are marshalled as 4-byte BOOL values, where any nonzero
  /// value reads as true.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.StdCall, SetLastError = true)]
  private delegate bool EPEnable(bool enable);

  [UnmanagedFunctionPointer(CallingConvention.StdCall)]
  private delegate bool EPIsEnabled();

  [UnmanagedFunctionPointer(CallingConvention.StdCall, SetLastError = true)]
  private delegate bool EPShowScrambler(bool showScrambler);

  /// <summary>
  /// Disables the ability to capture a screenshot or video by keyboard shortcuts (e.g. Print Screen)
  /// and optionally the creation of snapshots.
  /// Calls EPDisableScreenshots
  /// </summary>
  public static void disableScreenshots(
    bool disableScreenshots,
    bool disableSnapshots)
  {
    IntPtr hMod = getEPModule();
    if(hMod == IntPtr.Zero)
    {
      throw new System.ComponentModel.Win32Exception();
    }

    // Export 13 receives both switches together, so every call sets the snapshot flag as well as
    // the screenshot flag.
    IntPtr DisableScreenshotsAddr = GetProcAddressOrdinal(hMod, 13);
    if(DisableScreenshotsAddr == IntPtr.Zero)
    {
      throw new System.ComponentModel.Win32Exception();
    }

    EPDisableScreenshots DisableScreenshotsAPI = (EPDisableScreenshots) Marshal.GetDelegateForFunctionPointer(DisableScreenshotsAddr, typeof(EPDisableScreenshots));
    
    if(!DisableScreenshotsAPI(disableScreenshots, disableSnapshots))
    {
      if(Marshal.GetLastWin32Error() == ERROR_ACCESS_DENIED)
      {
         throw new ApiKeyCheckException();
      }
      else
      {
        throw new System.ComponentModel.Win32Exception();
      }
    }
  }

  // calling conventions
  [UnmanagedFunctionPointer(CallingConvention.StdCall, SetLastError = true)]
  private delegate bool EPDisableScreenshots(
    [MarshalAs(UnmanagedType.Bool)]bool disableScreenshots,
    [MarshalAs(UnmanagedType.Bool)]bool disableSnapshots);

  /// <summary>
  /// Sets allow flags for an allow listed module
  /// </summary>
  public static void setModuleFlag(Flag flag, string moduleName, string modulePublisher = "")
  {
    IntPtr hMod = getEPModule();
    if (hMod == IntPtr.Zero)
    {
      throw new System.ComponentModel.Win32Exception();
    }

    // Setting uses export 71 and unsetting uses export 73; the two delegates share the same
    // signature.
    IntPtr setModuleFlagAddr = GetProcAddressOrdinal(hMod, 71);
    if (setModuleFlagAddr == IntPtr.Zero)
    {
      throw new System.ComponentModel.Win32Exception();
    }

    EPSetModuleFlagW setModuleFlagAPI = (EPSetModuleFlagW)Marshal.GetDelegateForFunctionPointer(setModuleFlagAddr, typeof(EPSetModuleFlagW));

    // The enum is cast to uint unchecked, so a combined value such as 1 | 4 = 5 reaches the native
    // side as is; modulePublisher defaults to an empty string, which is marshalled as a pointer to
    // an empty wide string, not as null.
    if (!setModuleFlagAPI((uint)flag, moduleName, modulePublisher))
    {
      if (Marshal.GetLastWin32Error() == ERROR_ACCESS_DENIED)
      {
        throw new ApiKeyCheckException();
      }
      else
      {
        throw new System.ComponentModel.Win32Exception();
      }
    }
  }

  /// <summary>
  /// CharSet.Unicode with LPWStr makes both strings UTF-16 and null-terminated; the marshaller's
  /// buffers exist only for the duration of the call.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.StdCall, SetLastError = true, CharSet = CharSet.Unicode)]
  private delegate bool EPSetModuleFlagW(
    uint flag, [MarshalAs(UnmanagedType.LPWStr)] string moduleName, [MarshalAs(UnmanagedType.LPWStr)] string modulePublisher);

  /// <summary>
  /// Values are single bits, 1 and 4, so they can be combined with bitwise OR before the cast to
  /// uint for the native call.
  /// </summary>
  public enum Flag
  {
    AllowLowLevelKeyboardHook = 0x00000001, // Accept low level keyboard hook
    AllowScreenCapture = 0x00000004,        // Accept GDI-level BitBlt screen captures
  
    /// <summary>
    /// AllowBitBlt has the same value, 4, as AllowScreenCapture, so either name sends identical
    /// data and switches or comparisons cannot tell them apart.
    /// </summary>
    [Obsolete("AllowBitBlt is deprecated, please use AllowScreenCapture instead.")]
    AllowBitBlt = AllowScreenCapture        // Accept GDI-level BitBlt screen captures
  }

  /// <summary>
  /// Unsets allow flags for an allow listed module
  /// </summary>
  public static void unsetModuleFlag(Flag flag, string moduleName, string modulePublisher = "")
  {
    IntPtr hMod = getEPModule();
    if (hMod == IntPtr.Zero)
    {
      throw new System.ComponentModel.Win32Exception();
    }

    IntPtr unsetModuleFlagAddr = GetProcAddressOrdinal(hMod, 73);
    if (unsetModuleFlagAddr == IntPtr.Zero)
    {
      throw new System.ComponentModel.Win32Exception();
    }

    EPUnsetModuleFlagW unsetModuleFlagAPI = (EPUnsetModuleFlagW)Marshal.GetDelegateForFunctionPointer(unsetModuleFlagAddr, typeof(EPUnsetModuleFlagW));

    // Whether a flag that was never set can be unset is decided by the native side; only its false
    // return and last error are seen here.
    if (!unsetModuleFlagAPI((uint)flag, moduleName, modulePublisher))
    {
      if (Marshal.GetLastWin32Error() == ERROR_ACCESS_DENIED)
      {
        throw new ApiKeyCheckException();
      }
      else
      {
        throw new System.ComponentModel.Win32Exception();
      }
    }
  }

  [UnmanagedFunctionPointer(CallingConvention.StdCall, SetLastError = true, CharSet = CharSet.Unicode)]
  private delegate bool EPUnsetModuleFlagW(
    uint flag, [MarshalAs(UnmanagedType.LPWStr)] string moduleName, [MarshalAs(UnmanagedType.LPWStr)] string modulePublisher);

  /// <summary>
  /// Sets policies for an allow listed local app by container ID
  /// </summary>
  public static void epsetLocalAPPPolicy(string containerID, ulong policies)
  {
    IntPtr hMod = getEPModule();
    if (hMod == IntPtr.Zero)
    {
      throw new System.ComponentModel.Win32Exception();
    }

    IntPtr setLocalAPPPolicyAddr = GetProcAddressOrdinal(hMod, 64);
    if (setLocalAPPPolicyAddr == IntPtr.Zero)
    {
      throw new System.ComponentModel.Win32Exception();
    }

    EPSetLocalAPPPolicy setLocalAPPPolicyAPI = (EPSetLocalAPPPolicy)Marshal.GetDelegateForFunctionPointer(setLocalAPPPolicyAddr, typeof(EPSetLocalAPPPolicy));

    // policies is a 64-bit value passed unchanged; no bit meanings are declared in this class.
    if (!setLocalAPPPolicyAPI(containerID, policies))
    {
      if (Marshal.GetLastWin32Error() == ERROR_ACCESS_DENIED)
      {
        throw new ApiKeyCheckException();
      }
      else
      {
        throw new System.ComponentModel.Win32Exception();
      }
    }
  }

  /// <summary>
  /// Exports 64 to 69 and 75 are called through Cdecl delegates, unlike the StdCall ones above; a
  /// mismatch with the export would corrupt the stack of a 32-bit process.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.Cdecl, SetLastError = true, CharSet = CharSet.Unicode)]
  private delegate bool EPSetLocalAPPPolicy(
    [MarshalAs(UnmanagedType.LPWStr)] string containerID, ulong policies);

  /// <summary>
  /// Unsets policies for an allow listed local app by container ID
  /// </summary>
  public static void epunsetLocalAPPPolicy(string containerID, ulong policies)
  {
    IntPtr hMod = getEPModule();
    if (hMod == IntPtr.Zero)
    {
      throw new System.ComponentModel.Win32Exception();
    }

    // Unsetting goes to export 65 with the same container ID and policy bits as setting through
    // export 64.
    IntPtr epUNSetLocalAPPPolicyAddr = GetProcAddressOrdinal(hMod, 65);
    if (epUNSetLocalAPPPolicyAddr == IntPtr.Zero)
    {
      throw new System.ComponentModel.Win32Exception();
    }

    EPUNSetLocalAPPPolicy epUNSetLocalAPPPolicyAPI = (EPUNSetLocalAPPPolicy)Marshal.GetDelegateForFunctionPointer(epUNSetLocalAPPPolicyAddr, typeof(EPUNSetLocalAPPPolicy));

    if (!epUNSetLocalAPPPolicyAPI(containerID, policies))
    {
      if (Marshal.GetLastWin32Error() == ERROR_ACCESS_DENIED)
      {
        throw new ApiKeyCheckException();
      }
      else
      {
        throw new System.ComponentModel.Win32Exception();
      }
    }
  }

  [UnmanagedFunctionPointer(CallingConvention.Cdecl, SetLastError = true, CharSet = CharSet.Unicode)]
  private delegate bool EPUNSetLocalAPPPolicy(
    [MarshalAs(UnmanagedType.LPWStr)] string containerID, ulong policies);

  /// <summary>
  /// Clears all containers and associated policies from allow list
  /// </summary>
  public static void epclearLocalAPPPolicies()
  {
    IntPtr hMod = getEPModule();
    if (hMod == IntPtr.Zero)
    {
      throw new System.ComponentModel.Win32Exception();
    }

    // Export 66 takes no arguments, so nothing on the managed side limits which entries it
    // removes.
    IntPtr epclearLocalAPPPoliciesAddr = GetProcAddressOrdinal(hMod, 66);
    if (epclearLocalAPPPoliciesAddr == IntPtr.Zero)
    {
      throw new System.ComponentModel.Win32Exception();
    }

    EPClearLocalAPPPolicies epclearLocalAPPPoliciesAPI = (EPClearLocalAPPPolicies)Marshal.GetDelegateForFunctionPointer(epclearLocalAPPPoliciesAddr, typeof(EPClearLocalAPPPolicies));

    if (!epclearLocalAPPPoliciesAPI())
    {
      if (Marshal.GetLastWin32Error() == ERROR_ACCESS_DENIED)
      {
        throw new ApiKeyCheckException();
      }
      else
      {
        throw new System.ComponentModel.Win32Exception();
      }
    }
  }

  [UnmanagedFunctionPointer(CallingConvention.Cdecl, SetLastError = true)]
  private delegate bool EPClearLocalAPPPolicies();

  /// <summary>
  /// Sets the information for an allow listed local app
  /// </summary>
  public static void epsetLocalAPPInfo(string Name, string Path, string Publisher, string FileMin, string FileMax, string ContainerID)
  {
    IntPtr hMod = getEPModule();
    if (hMod == IntPtr.Zero)
    {
      throw new System.ComponentModel.Win32Exception();
    }

    // Export 67 receives six strings in this fixed order; swapping arguments of the same type
    // would not be caught by the compiler.
    IntPtr setLocalAPPInfoAddr = GetProcAddressOrdinal(hMod, 67);
    if (setLocalAPPInfoAddr == IntPtr.Zero)
    {
      throw new System.ComponentModel.Win32Exception();
    }

    EPSetLocalAPPInfo setLocalAPPInfoAPI = (EPSetLocalAPPInfo)Marshal.GetDelegateForFunctionPointer(setLocalAPPInfoAddr, typeof(EPSetLocalAPPInfo));

    // A null argument is marshalled as a null pointer and "" as a pointer to an empty string, so
    // the two reach the native side differently.
    if (!setLocalAPPInfoAPI(Name, Path, Publisher, FileMin, FileMax, ContainerID))
    {
      if (Marshal.GetLastWin32Error() == ERROR_ACCESS_DENIED)
      {
        throw new ApiKeyCheckException();
      }
      else
      {
        throw new System.ComponentModel.Win32Exception();
      }
    }
  }

  [UnmanagedFunctionPointer(CallingConvention.Cdecl, SetLastError = true, CharSet = CharSet.Unicode)]
  private delegate bool EPSetLocalAPPInfo(
    [MarshalAs(UnmanagedType.LPWStr)] string Name,
    [MarshalAs(UnmanagedType.LPWStr)] string Path,
    [MarshalAs(UnmanagedType.LPWStr)] string Publisher,
    [MarshalAs(UnmanagedType.LPWStr)] string FileMin,
    [MarshalAs(UnmanagedType.LPWStr)] string FileMax,
    [MarshalAs(UnmanagedType.LPWStr)] string ContainerID);

  /// <summary>
  /// Unsets an allow listed local app by name
  /// </summary>
  public static void epunsetLocalAPPInfo(string Name)
  {
    IntPtr hMod = getEPModule();
    if (hMod == IntPtr.Zero)
    {
      throw new System.ComponentModel.Win32Exception();
    }

    // Export 68 takes only Name, so the other fields given to epsetLocalAPPInfo are not needed to
    // remove an entry.
    IntPtr epUNSetLocalAPPInfoAddr = GetProcAddressOrdinal(hMod, 68);
    if (epUNSetLocalAPPInfoAddr == IntPtr.Zero)
    {
      throw new System.ComponentModel.Win32Exception();
    }

    EPUNSetLocalAPPInfo epUNSetLocalAPPInfoAPI = (EPUNSetLocalAPPInfo)Marshal.GetDelegateForFunctionPointer(epUNSetLocalAPPInfoAddr, typeof(EPUNSetLocalAPPInfo));

    if (!epUNSetLocalAPPInfoAPI(Name))
    {
      if (Marshal.GetLastWin32Error() == ERROR_ACCESS_DENIED)
      {
        throw new ApiKeyCheckException();
      }
      else
      {
        throw new System.ComponentModel.Win32Exception();
      }
    }
  }

  [UnmanagedFunctionPointer(CallingConvention.Cdecl, SetLastError = true, CharSet = CharSet.Unicode)]
  private delegate bool EPUNSetLocalAPPInfo(
    [MarshalAs(UnmanagedType.LPWStr)] string Name);

  /// <summary>
  /// Clears all allow listed local apps
  /// </summary>
  public static void epclearLocalAPPInfo()
  {
    IntPtr hMod = getEPModule();
    if (hMod == IntPtr.Zero)
    {
      throw new System.ComponentModel.Win32Exception();
    }

    // Export 69 takes no arguments and, unlike epunsetLocalAPPInfo, needs no name.
    IntPtr epclearLocalAPPInfoAddr = GetProcAddressOrdinal(hMod, 69);
    if (epclearLocalAPPInfoAddr == IntPtr.Zero)
    {
      throw new System.ComponentModel.Win32Exception();
    }

    EPClearLocalAPPInfo epclearLocalAPPInfoAPI = (EPClearLocalAPPInfo)Marshal.GetDelegateForFunctionPointer(epclearLocalAPPInfoAddr, typeof(EPClearLocalAPPInfo));

    if (!epclearLocalAPPInfoAPI())
    {
      if (Marshal.GetLastWin32Error() == ERROR_ACCESS_DENIED)
      {
        throw new ApiKeyCheckException();
      }
      else
      {
        throw new System.ComponentModel.Win32Exception();
      }
    }
  }

  [UnmanagedFunctionPointer(CallingConvention.Cdecl, SetLastError = true)]
  private delegate bool EPClearLocalAPPInfo();

  /// <summary>
  /// Clears all modules, domains, and local applications from allow list
  /// </summary>
  public static void epclearAllowList()
  {
    IntPtr hMod = getEPModule();
    if (hMod == IntPtr.Zero)
    {
      throw new System.ComponentModel.Win32Exception();
    }

    // Export 75 takes no arguments; a false result with error 5 maps to ApiKeyCheckException like
    // the other allow-list calls.
    IntPtr epclearAllowListsAddr = GetProcAddressOrdinal(hMod, 75);
    if (epclearAllowListsAddr == IntPtr.Zero)
    {
      throw new System.ComponentModel.Win32Exception();
    }

    EPClearAllowList epclearAllowListAPI = (EPClearAllowList)Marshal.GetDelegateForFunctionPointer(epclearAllowListsAddr, typeof(EPClearAllowList));

    if (!epclearAllowListAPI())
    {
      if (Marshal.GetLastWin32Error() == ERROR_ACCESS_DENIED)
      {
        throw new ApiKeyCheckException();
      }
      else
      {
        throw new System.ComponentModel.Win32Exception();
      }
    }
  }

  [UnmanagedFunctionPointer(CallingConvention.Cdecl, SetLastError = true)]
  private delegate bool EPClearAllowList();

  /// <summary>
  /// Retrieves the version of the component running.
  /// Calls EPGetVersion
  /// </summary>
  public static string version
  {
    get {
      IntPtr hMod = getEPModule();
      if(hMod == IntPtr.Zero)
      {
        throw new System.ComponentModel.Win32Exception();
      }

      IntPtr EPGetVersionAddr = GetProcAddressOrdinal(hMod, 19);
      if(EPGetVersionAddr == IntPtr.Zero)
      {
        throw new System.ComponentModel.Win32Exception();
      }

      EPGetVersion EPGetVersionAPI = (EPGetVersion) Marshal.GetDelegateForFunctionPointer(EPGetVersionAddr, typeof(EPGetVersion));
    
      // The buffer holds 16 UTF-16 characters and its capacity is passed as the length, so the
      // native side is told it may write at most 16 characters.
      StringBuilder version = new StringBuilder(16);
      EPGetVersionAPI(version, version.Capacity);
      return version.ToString();
    }
  }

  /// <summary>
  /// LPWStr on a StringBuilder passes a writable UTF-16 buffer that the marshaller copies back into
  /// the builder after the call.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.StdCall, SetLastError = true)]
  private delegate int EPGetVersion(
    [MarshalAs(UnmanagedType.LPWStr)]StringBuilder version, 
    int length);

  /// <summary>
  /// Starts logging API calls made by the calling application into shared memory. This allows the Keylogging Service to continue protection
  /// of the calling application in the unlikely event that the the Protection API becomes unavailable.
  /// Calls EPStartLogging
  /// </summary>
  public static void startLogging()
  {
    IntPtr hMod = getEPModule();
    if(hMod == IntPtr.Zero)
    {
      throw new System.ComponentModel.Win32Exception();
    }

    // Export 20 starts logging and export 21 stops it; whether a stop without a prior start is
    // accepted is left to the native side.
    IntPtr EPStartLoggingAddr = GetProcAddressOrdinal(hMod, 20);
    if(EPStartLoggingAddr == IntPtr.Zero)
    {
      throw new System.ComponentModel.Win32Exception();
    }

    EPStartLogging EPStartLoggingAPI = (EPStartLogging) Marshal.GetDelegateForFunctionPointer(EPStartLoggingAddr, typeof(EPStartLogging));
    
    // A false result is mapped to exceptions the same way as in the other wrappers, with error 5
    // becoming ApiKeyCheckException.
    if(EPStartLoggingAPI() == false)
    {
      if(Marshal.GetLastWin32Error() == ERROR_ACCESS_DENIED)
      {
        throw new ApiKeyCheckException();
      }
      else
      {
        throw new System.ComponentModel.Win32Exception();
      }
    }
  }
  // calling conventions
  [UnmanagedFunctionPointer(CallingConvention.StdCall, SetLastError = true)]
  private delegate bool EPStartLogging();

  /// <summary>
  /// Stops logging API calls.
  /// Calls EPStopLogging
  /// </summary>
  public static void stopLogging()
  {
    IntPtr hMod = getEPModule();
    if(hMod == IntPtr.Zero)
    {
      throw new System.ComponentModel.Win32Exception();
    }

    IntPtr EPStopLoggingAddr = GetProcAddressOrdinal(hMod, 21);
    if(EPStopLoggingAddr == IntPtr.Zero)
    {
      throw new System.ComponentModel.Win32Exception();
    }

    EPStopLogging EPStopLoggingAPI = (EPStopLogging) Marshal.GetDelegateForFunctionPointer(EPStopLoggingAddr, typeof(EPStopLogging));
    // The stop call uses its own delegate type with SetLastError, so the error read below belongs
    // to this call and not to the lookup above.
    if(EPStopLoggingAPI() == false)
    {
      if(Marshal.GetLastWin32Error() == ERROR_ACCESS_DENIED)
      {
         throw new ApiKeyCheckException();
      }
      else
      {
        throw new System.ComponentModel.Win32Exception();
      }
    }
  }
  // calling conventions
  [UnmanagedFunctionPointer(CallingConvention.StdCall, SetLastError = true)]
  private delegate bool EPStopLogging();


  /// <summary>
  /// Sets the icon to display in the protection warning dialog.
  /// If the size used is not the default small icon size the supplied icon is resized to the small icon size.
  /// Calls EPSetProperty
  /// </summary>
  public static Icon icon {
    set {
      IntPtr hMod = getEPModule();
      if(hMod == IntPtr.Zero)
      {
        throw new System.ComponentModel.Win32Exception();
      }

      // The icon, apiKey and noSWDA setters all reach export 25 and differ only in the property ID
      // and the meaning of the data pointer.
      IntPtr EPSetPropertyAddr = GetProcAddressOrdinal(hMod, 25);
      if(EPSetPropertyAddr == IntPtr.Zero)
      {
        throw new System.ComponentModel.Win32Exception();
      }

      EPSetProperty EPSetPropertyAPI = (EPSetProperty) Marshal.GetDelegateForFunctionPointer(EPSetPropertyAddr, typeof(EPSetProperty));

      bool ok;
      // Null sends a zero handle under property 0 instead of an icon.
      if(value == null)
      {
        ok = EPSetPropertyAPI(
          EP_PROPERTY_ICON,
          IntPtr.Zero);
      }
      else
      {
        // The small icon size comes from the system metrics at call time, so it follows the
        // display settings then in force; for example metrics of 16 and 16 ask the Icon
        // constructor for the closest 16 by 16 image in the supplied icon.
        int iconW = GetSystemMetrics(SM_CXSMICON);
        int iconH = GetSystemMetrics(SM_CYSMICON);
        // Only the new Icon's Handle crosses to the native side; the value passed in is not itself
        // sent.
        Icon icon = new Icon(value, iconW, iconH);
        ok = EPSetPropertyAPI(
          EP_PROPERTY_ICON,
          icon.Handle);
      }

      // EPSetProperty failures become a plain Win32Exception; error 5 is not turned into
      // ApiKeyCheckException for properties.
      if(!ok)
      {
        throw new System.ComponentModel.Win32Exception();
      }
    }
  }

  /// <summary>
  /// Sets the API key to use for authentication with the api.
  /// Calls EPSetProperty
  /// </summary>
  public static string apiKey {
    set {
      IntPtr hMod = getEPModule();
      if(hMod == IntPtr.Zero)
      {
        throw new System.ComponentModel.Win32Exception();
      }

      IntPtr EPSetPropertyAddr = GetProcAddressOrdinal(hMod, 25);
      if(EPSetPropertyAddr == IntPtr.Zero)
      {
        throw new System.ComponentModel.Win32Exception();
      }

      EPSetProperty EPSetPropertyAPI = (EPSetProperty) Marshal.GetDelegateForFunctionPointer(EPSetPropertyAddr, typeof(EPSetProperty));
      
      bool ok;
      // Null sends a zero pointer rather than an empty string.
      if(value == null)
      {
        ok = EPSetPropertyAPI(EP_PROPERTY_API_KEY, IntPtr.Zero);
      }
      else
      {
        // The key is copied into an unmanaged null-terminated ANSI buffer, so any character
        // outside the current ANSI code page is converted by that code page before the native side
        // sees it.
        IntPtr keyPtr = Marshal.StringToHGlobalAnsi(value);
        ok = EPSetPropertyAPI(
          EP_PROPERTY_API_KEY,
          keyPtr);
        // The buffer is freed right after the call and before the result check, so it is released
        // on failure too and the native side must not keep the pointer after returning.
        Marshal.FreeHGlobal(keyPtr);
      }

      if(!ok)
      {
        throw new System.ComponentModel.Win32Exception();
      }
    }
  }

  /// <summary>
  /// Signals to the Keylogging Service that it can stop ignoring calls to EPGetPassword()
  /// if the module requesting the password does not have a valid digital signature.
  /// Calls EPSetProperty
  /// </summary>
  public static bool noSWDA {
    set {
      IntPtr hMod = getEPModule();
      if(hMod == IntPtr.Zero)
      {
        throw new System.ComponentModel.Win32Exception();
      }

      IntPtr EPSetPropertyAddr = GetProcAddressOrdinal(hMod, 25);
      if(EPSetPropertyAddr == IntPtr.Zero)
      {
        throw new System.ComponentModel.Win32Exception();
      }

      EPSetProperty EPSetPropertyAPI = (EPSetProperty) Marshal.GetDelegateForFunctionPointer(EPSetPropertyAddr, typeof(EPSetProperty));
      
      // The flag travels in the data pointer itself, 1 for true and 0 for false, rather than as a
      // pointer to a value.
      if(!EPSetPropertyAPI(EP_PROPERTY_NO_SWDA, value ? (IntPtr)1 : IntPtr.Zero))
      {
        throw new System.ComponentModel.Win32Exception();
      }
    }
  }

  /// <summary>
  /// One delegate serves every property because the data argument is pointer-sized and its meaning
  /// depends on propertyId.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.StdCall, SetLastError = true)]
  private delegate bool EPSetProperty(
    uint propertyId,
    IntPtr data);

  //
  // Private
  // =======
  //

  private static IntPtr getEPModule()
  {
    // Environment.Is64BitProcess picks the module name matching the process bitness, since a
    // process can only load modules of its own bitness; a 32-bit process on 64-bit Windows
    // therefore looks for the 32-bit name.
    return GetModuleHandle(Environment.Is64BitProcess ? "ctxapclient64.dll" : "ctxapclient32.dll");
  }
}

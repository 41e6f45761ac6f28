using System.Runtime.InteropServices;
using System.Text;
using UpdaterServiceUtility.Models;

namespace NativeReceiverUpdaterHelper
{
    /// <summary>
    /// The DLL is loaded on the first call. A missing DLL or entry point throws
    /// DllNotFoundException or EntryPointNotFoundException at that call, not at startup. Most
    /// imports use Unicode, so string and StringBuilder arguments marshal as UTF-16. A bool return
    /// marshals as a 4-byte Win32 BOOL. For StringBuilder out parameters the caller has to size the
    /// builder before the call, because the native side writes into that capacity.
    /// </summary>
    public static class NativeUpdaterHelper
    {
        /// <summary>
        /// Gets auto update status
        /// </summary>
        /// <param name="sessionId">Session Id for which auto update state has to bee evaluated.
        /// If user session Id is -1, evaluates auto-update state in context of current process</param>
        /// <param name="hUserSessionToken">Impersonated token handle which has to used to read registries in case of different user session.
        /// If null, evaluates auto-update state in context of current process</param>
        [DllImport("ObrotroReceiverUpdaterHelper.dll",
        EntryPoint = "GetAutoUpdateState",
        CharSet = CharSet.Unicode,
        CallingConvention = CallingConvention.StdCall
        )]

        public static extern AUTOUPDATE_STATE GetAutoUpdateState(nint policyInfo, int sessionId = -1, nint hUserSessionToken = 0);

        /// <summary>
        /// Fetches Auto-update policy owner
        /// </summary>

        [DllImport("ObrotroReceiverUpdaterHelper.dll",
        EntryPoint = "GetAutoUpdatePolicyOwner",
        CharSet = CharSet.Unicode,
        CallingConvention = CallingConvention.StdCall
        )]
        public static extern AUTOUPDATE_POLICY_OWNER GetAutoUpdatePolicyOwner();

        /// <summary>
        /// Gets data from  registry to scan for the target file
        /// </summary>
        /// <param name="szStoreURL">primary store url</param>
        /// <param name="dwStoreURLBuffSize"> Size of the store URL buffer</param>
        /// <param name="szRegPath">Reg path where primary storefront information is stored</param>
        /// <param name="dwRegPathBuff"> Size of the REG PATH key buffer</param>

        [DllImport("ObrotroReceiverUpdaterHelper.dll",
        EntryPoint = "GetPrimaryStorefrontInfo",
        CharSet = CharSet.Unicode,
        CallingConvention = CallingConvention.StdCall
        )]
        public static extern int GetPrimaryStorefrontInfo([MarshalAs(UnmanagedType.LPWStr), Out] StringBuilder szStoreURL,
                                          int dwStoreURLBuffSize,
                                          [MarshalAs(UnmanagedType.LPWStr), Out] StringBuilder szRegPath,
                                          int dwRegPathBuff);


        /// <summary>
        /// is the install admin
        /// </summary>
        /// <returns>returns a boolean value for whether the install is admin or not</returns>
        [DllImport("ObrotroReceiverUpdaterHelper.dll",
        EntryPoint = "IsPreviousAdminInstall",
        CharSet = CharSet.Unicode,
        CallingConvention = CallingConvention.StdCall
        )]
        public static extern bool IsPreviousAdminInstall();

        /// <summary>
        /// Copies DLL and exe to temp location
        /// </summary>
        /// <param name="tempLocPath">tempPath for the binaries to be copied</param>
        [DllImport("ObrotroReceiverUpdaterHelper.dll",
        EntryPoint = "CopyAUBinariesToTempLoc",
        CharSet = CharSet.Unicode,
        CallingConvention = CallingConvention.StdCall
        )]
        public static extern int CopyAUBinariesToTempLoc([MarshalAs(UnmanagedType.LPWStr), Out] StringBuilder tempLocPath);


        //Writes to UI log
        [DllImport("ObrotroReceiverUpdaterHelper.dll",
        EntryPoint = "WriteUILog",
        CharSet = CharSet.Unicode,
        CallingConvention = CallingConvention.StdCall
        )]
        public static extern void WriteUILog([In, MarshalAs(UnmanagedType.LPWStr)] string log);

        // Bootstraps Auto update validation
        [DllImport("ObrotroReceiverUpdaterHelper.dll")]
        public static extern uint BootstrapUpdaterValidation(nint handleToWindow);

        //Compares selected channel version
        [DllImport("ObrotroReceiverUpdaterHelper.dll",
        EntryPoint = "CompareSelectedChannelVersion",
        CharSet = CharSet.Unicode,
        CallingConvention = CallingConvention.StdCall
        )]
        public static extern int CompareSelectedChannelVersion([MarshalAs(UnmanagedType.LPWStr), Out] StringBuilder CWACDNVersion,
                                          int CWACDNVersionBuffSize,
                                          [MarshalAs(UnmanagedType.LPWStr), Out] StringBuilder CWAInstalledVersion,
                                          int CWAInstalledVersionBuffSize);

        //Sets update check status in UIA
        [DllImport("ObrotroReceiverUpdaterHelper.dll")]
        public static extern void SetUpdaterCheckStatus(uint dwStatus);

        /// <summary>
        /// Returns false on failure. SetLastError is not set on this import, so
        /// Marshal.GetLastWin32Error does not report this call's error.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern bool SetEvent(nint hEvent);

    }
}

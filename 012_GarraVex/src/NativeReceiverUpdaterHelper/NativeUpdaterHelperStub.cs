/*
 * Forwards each call unchanged to the static P/Invoke methods, so code depending on the interface
 * can be given another implementation instead of calling the native library directly.
 */
using System.Text;
using UpdaterServiceUtility.Models;

namespace NativeReceiverUpdaterHelper
{
    public class NativeUpdaterHelperStub : INativeUpdaterHelperStub
    {
        public AUTOUPDATE_POLICY_OWNER GetAutoUpdatePolicyOwner() => NativeUpdaterHelper.GetAutoUpdatePolicyOwner();
        public bool IsPreviousAdminInstall() => NativeUpdaterHelper.IsPreviousAdminInstall();
        public int CopyAUBinariesToTempLoc(StringBuilder tempLocPath) => NativeUpdaterHelper.CopyAUBinariesToTempLoc(tempLocPath);
    }
}

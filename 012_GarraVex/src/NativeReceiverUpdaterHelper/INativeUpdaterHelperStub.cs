/*
 * Instance-level contract over a subset of the native helper's static functions: policy owner,
 * admin-install check and binary copy.
 */
using System.Text;
using UpdaterServiceUtility.Models;

namespace NativeReceiverUpdaterHelper
{
    public interface INativeUpdaterHelperStub
    {
        AUTOUPDATE_POLICY_OWNER GetAutoUpdatePolicyOwner();
        bool IsPreviousAdminInstall();
        public int CopyAUBinariesToTempLoc(StringBuilder tempLocPath);
    }
}

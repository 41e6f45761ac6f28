/*
 * Turns one installer record into the display strings and icon path that a grid row binds to, all
 * computed once in the constructor.
 */
using System;
using UpdaterServiceUtility.Models;

namespace GarraVex
{
    public class PluginDataBindingModel
    {
        public string PluginNameDetails { get; set; }
        public string PluginStatusTime { get; set; }    // this combines the status and timestamp
        public string PluginInstallIconPath { get; set; }
        public string PluginVersion { get; set; }

        private const string successImgPath = "Resources\\install_successful.png";
        private const string failedImgPath = "Resources\\install_failed.png";

        /// <summary>
        /// Only installed and updated get their own text; any other status, not just InstallFailed,
        /// falls through to the failed-to-install text.
        /// </summary>
        public string GetInstallStatusString(InstallStatus status)
        {
            switch (status)
            {
                case InstallStatus.PluginInstalled: return GarraVex.Resources.Resource.PluginInstalled;
                case InstallStatus.PluginUpdated: return GarraVex.Resources.Resource.PluginUpdated;
            }
            return GarraVex.Resources.Resource.PluginFailedToInstall;
        }

        public PluginDataBindingModel(UpdaterServiceUtility.Installer installer)
        {
            // The app-config name wins unless it is null, empty or whitespace, in which case the
            // catalog name is used.
            PluginNameDetails = !string.IsNullOrWhiteSpace(installer.NameInAppConfig) ? installer.NameInAppConfig : installer.NameInCatalog;
            PluginStatusTime = " " + GetInstallStatusString(installer.InstallStatus) + " " + installer.InstallTime.ToLocalTime().ToString();
            PluginVersion = " " + GarraVex.Resources.Resource.Version + " "+ installer.InstallerVersion;
            // Only InstallFailed shows the failed icon; every other status gets the success icon.
            PluginInstallIconPath = (installer.InstallStatus == InstallStatus.InstallFailed) ? failedImgPath : successImgPath;
        }
    }
}

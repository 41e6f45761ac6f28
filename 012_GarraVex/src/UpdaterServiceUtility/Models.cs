using System;
using System.Collections.Generic;
using UpdaterServiceUtility.Models;

namespace UpdaterServiceUtility
{
    /// <summary>The content of ObrotroPluginInstallInfo.json.</summary>
    public class PluginInstallInfo
    {
        public List<Installer> Installers { get; set; } = new List<Installer>();
        public bool RebootRequired { get; set; }
    }

    /// <summary>One plug-in installer and the outcome of its install.</summary>
    public class Installer
    {
        public string NameInAppConfig { get; set; }
        public string NameInCatalog { get; set; }
        public InstallStatus InstallStatus { get; set; }
        public DateTime InstallTime { get; set; }
        public string InstallerVersion { get; set; }
    }
}

namespace UpdaterServiceUtility.Models
{
    /// <summary>A plug-in's install state; only installed, updated and failed are shown.</summary>
    public enum InstallStatus
    {
        NotInstalled,
        Downloading,
        Installing,
        PluginInstalled,
        PluginUpdated,
        InstallFailed,
    }

    /// <summary>The kinds of message on the updater service pipe.</summary>
    public enum MessageType
    {
        TriggerInstallation,
        InstallationCompleted,
        UpdateError,
        Disconnect,
    }

    /// <summary>A message on the updater service pipe, one JSON line.</summary>
    public class NamedPipeMessage
    {
        public MessageType MessageType { get; set; }
    }

    public class UpdateMessage : NamedPipeMessage
    {
    }

    public class InstallationMessage : NamedPipeMessage
    {
        public uint ExitCode { get; set; }
    }

    /// <summary>The auto-update state the native helper evaluates.</summary>
    public enum AUTOUPDATE_STATE
    {
        Disabled = 0,
        Auto = 1,
        Manual = 2,
    }

    /// <summary>Who set the auto-update policy.</summary>
    public enum AUTOUPDATE_POLICY_OWNER
    {
        None = 0,
        User = 1,
        Admin = 2,
        Store = 3,
    }
}

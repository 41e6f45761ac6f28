// Stand-in for the RDP client ActiveX control (AxMSTSCLib.AxMsRdpClient7 and the MSTSCLib interfaces), a device this
// machine lacks; Mono cannot show an AxHost either. It is a plain Windows Forms control with only the members the
// RDP viewer (003) uses: it keeps every setting it is given, Connect() raises OnConnected, Disconnect() and
// EndFromServer() raise OnDisconnected, and with ContainerHandledFullScreen set, a change of FullScreen raises
// OnRequestGoFullScreen / OnRequestLeaveFullScreen. No remote session is opened.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace MSTSCLib
{
    public interface IMsTscNonScriptable
    {
        string ClearTextPassword { set; }
    }

    public interface IMsRdpClientNonScriptable : IMsTscNonScriptable
    {
        void NotifyRedirectDeviceChange(ulong wParam, long lParam);
    }

    public interface IMsRdpClientNonScriptable3 : IMsRdpClientNonScriptable
    {
        string ConnectionBarText { get; set; }
        bool RedirectDynamicDrives { get; set; }
        bool RedirectDynamicDevices { get; set; }
        IMsRdpDeviceCollection DeviceCollection { get; }
    }

    public interface IMsRdpClientNonScriptable5 : IMsRdpClientNonScriptable3
    {
        bool UseMultimon { get; set; }
    }

    public interface IMsRdpDeviceCollection
    {
        uint DeviceCount { get; }
        IMsRdpDevice get_DeviceByIndex(uint index);
    }

    public interface IMsRdpDevice
    {
        string DeviceInstanceId { get; }
        string DeviceDescription { get; }
        bool RedirectionState { get; set; }
    }

    public interface IMsTscAdvancedSettings
    {
        int ContainerHandledFullScreen { get; set; }
    }

    public interface IMsRdpClientAdvancedSettings4 : IMsTscAdvancedSettings
    {
        uint AuthenticationLevel { get; set; }
    }

    public interface IMsRdpClientAdvancedSettings7 : IMsRdpClientAdvancedSettings4
    {
        bool RedirectDirectX { get; set; }
        uint NetworkConnectionType { get; set; }
        int PerformanceFlags { get; set; }
        bool EnableAutoReconnect { get; set; }
        bool RedirectClipboard { get; set; }
        bool RedirectDrives { get; set; }
        bool RedirectPrinters { get; set; }
        bool RedirectDevices { get; set; }
        bool RedirectSmartCards { get; set; }
        uint VideoPlaybackMode { get; set; }
        uint AudioRedirectionMode { get; set; }
        bool AudioCaptureRedirectionMode { get; set; }
    }
}

namespace AxMSTSCLib
{
    using MSTSCLib;

    public class IMsTscAxEvents_OnConfirmCloseEvent
    {
        public bool pfAllowClose;
    }

    public class IMsTscAxEvents_OnDisconnectedEvent
    {
        public IMsTscAxEvents_OnDisconnectedEvent(int discReason) { this.discReason = discReason; }
        public int discReason;
    }

    public delegate void IMsTscAxEvents_OnConfirmCloseEventHandler(object sender, IMsTscAxEvents_OnConfirmCloseEvent e);
    public delegate void IMsTscAxEvents_OnDisconnectedEventHandler(object sender, IMsTscAxEvents_OnDisconnectedEvent e);

    public class AxMsRdpClient7 : Control, ISupportInitialize
    {
        /// <summary>The devices the control offers for redirection.</summary>
        public class Device : IMsRdpDevice
        {
            public Device(string instanceId, string description) { DeviceInstanceId = instanceId; DeviceDescription = description; }
            public string DeviceInstanceId { get; }
            public string DeviceDescription { get; }
            public bool RedirectionState { get; set; }
        }

        /// <summary>The non-scriptable side of the control, as GetOcx() gives it.</summary>
        public class Ocx : IMsRdpClientNonScriptable5, IMsRdpDeviceCollection
        {
            /// <summary>
            /// Readable in this stub, while the library's interface, like the one above, offers
            /// only a setter for the password.
            /// </summary>
            public string ClearTextPassword { get; set; }
            public string ConnectionBarText { get; set; }
            public bool RedirectDynamicDrives { get; set; }
            public bool RedirectDynamicDevices { get; set; }
            public bool UseMultimon { get; set; }
            public List<Device> Devices { get; } = new List<Device>();
            public List<ulong> DeviceChanges { get; } = new List<ulong>();
            public IMsRdpDeviceCollection DeviceCollection => this;
            public uint DeviceCount => (uint)Devices.Count;
            public IMsRdpDevice get_DeviceByIndex(uint index) => Devices[(int)index];
            /// <summary>
            /// Only wParam is kept, in DeviceChanges; lParam is ignored.
            /// </summary>
            public void NotifyRedirectDeviceChange(ulong wParam, long lParam) => DeviceChanges.Add(wParam);
        }

        public class Settings : IMsRdpClientAdvancedSettings7
        {
            public int ContainerHandledFullScreen { get; set; }
            public uint AuthenticationLevel { get; set; }
            public bool RedirectDirectX { get; set; }
            public uint NetworkConnectionType { get; set; }
            public int PerformanceFlags { get; set; }
            public bool EnableAutoReconnect { get; set; }
            public bool RedirectClipboard { get; set; }
            public bool RedirectDrives { get; set; }
            public bool RedirectPrinters { get; set; }
            public bool RedirectDevices { get; set; }
            public bool RedirectSmartCards { get; set; }
            public uint VideoPlaybackMode { get; set; }
            public uint AudioRedirectionMode { get; set; }
            public bool AudioCaptureRedirectionMode { get; set; }
        }

        private readonly Ocx ocx = new Ocx();
        private readonly Settings settings = new Settings();
        private bool fullScreen;

        public event EventHandler OnConnected;
        public event IMsTscAxEvents_OnDisconnectedEventHandler OnDisconnected;
        public event IMsTscAxEvents_OnConfirmCloseEventHandler OnConfirmClose;
        public event EventHandler OnRequestGoFullScreen;
        public event EventHandler OnRequestLeaveFullScreen;
        public event EventHandler OnRequestContainerMinimize;

        public AxHost.State OcxState { get; set; }
        public string Server { get; set; }
        public string Domain { get; set; }
        public string UserName { get; set; }
        public int DesktopWidth { get; set; }
        public int DesktopHeight { get; set; }
        public int ColorDepth { get; set; }
        public short Connected { get; private set; }
        public IMsTscAdvancedSettings AdvancedSettings => settings;
        public IMsRdpClientAdvancedSettings4 AdvancedSettings5 => settings;
        public IMsRdpClientAdvancedSettings7 AdvancedSettings8 => settings;

        public bool FullScreen
        {
            get => fullScreen;
            set
            {
                // Setting the value it already has raises nothing; with ContainerHandledFullScreen
                // at zero the stub only stores the flag, whereas the real control would take over
                // the screen itself.
                if (fullScreen == value)
                    return;
                fullScreen = value;
                if (settings.ContainerHandledFullScreen != 0)
                    (value ? OnRequestGoFullScreen : OnRequestLeaveFullScreen)?.Invoke(this, EventArgs.Empty);
            }
        }

        public object GetOcx() => ocx;

        public void Connect()
        {
            // Connected becomes 1 and OnConnected fires at once, inside this call; the real
            // control connects in the background, reports 2 while connecting and raises the event
            // later.
            Connected = 1;
            OnConnected?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>A local disconnect (reason 1).</summary>
        public void Disconnect() => EndSession(1);

        /// <summary>The server ends the session, as the remote side would.</summary>
        public void EndFromServer(int discReason) => EndSession(discReason);

        /// <summary>The remote session asks its container to minimize.</summary>
        public void RequestMinimize() => OnRequestContainerMinimize?.Invoke(this, EventArgs.Empty);

        /// <summary>The user closes the session window; returns whether the container allows it.</summary>
        public bool RequestClose()
        {
            var e = new IMsTscAxEvents_OnConfirmCloseEvent();
            OnConfirmClose?.Invoke(this, e);
            return e.pfAllowClose;
        }

        private void EndSession(int reason)
        {
            // A second Disconnect, or one before any Connect, raises nothing.
            if (Connected == 0)
                return;
            Connected = 0;
            OnDisconnected?.Invoke(this, new IMsTscAxEvents_OnDisconnectedEvent(reason));
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}

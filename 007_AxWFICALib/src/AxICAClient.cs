namespace AxWFICALib
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using WFICALib;

    [ClsidAttribute("{238f6f83-b8b4-11cf-8771-00a024541ee3}"), DesignTimeVisible(true)]
    public partial class AxICAClient : AxHost
    {
        private WFICALib.IICAClient ocx;
        private AxICAClientEventMulticaster eventMulticaster;
        private AxHost.ConnectionPointCookie cookie;
        private _IICAClientEvents_OnReadyStateChangeEventHandler OnOnReadyStateChange;
        private _IICAClientEvents_OnClickEventHandler OnOnClick;
        private System.EventHandler OnOnConnect;
        private System.EventHandler OnOnConnectFailed;
        private System.EventHandler OnOnLogon;
        private System.EventHandler OnOnLogonFailed;
        private System.EventHandler OnOnDisconnect;
        private System.EventHandler OnOnPublishedApp;
        private System.EventHandler OnOnPublishedAppFailed;
        private System.EventHandler OnOnICAFile;
        private System.EventHandler OnOnICAFileFailed;
        private System.EventHandler OnOnInitializing;
        private System.EventHandler OnOnConnecting;
        private System.EventHandler OnOnInitialProp;
        private System.EventHandler OnOnDisconnectFailed;
        private System.EventHandler OnOnLogoffFailed;
        private _IICAClientEvents_OnChannelDataReceivedEventHandler OnOnChannelDataReceived;
        private _IICAClientEvents_OnWindowSizedEventHandler OnOnWindowSized;
        private _IICAClientEvents_OnWindowMovedEventHandler OnOnWindowMoved;
        private _IICAClientEvents_OnWindowCreatedEventHandler OnOnWindowCreated;
        private _IICAClientEvents_OnWindowDestroyedEventHandler OnOnWindowDestroyed;
        private System.EventHandler OnOnWindowDocked;
        private System.EventHandler OnOnWindowUndocked;
        private System.EventHandler OnOnWindowMinimized;
        private System.EventHandler OnOnWindowMaximized;
        private System.EventHandler OnOnWindowRestored;
        private System.EventHandler OnOnWindowFullscreened;
        private _IICAClientEvents_OnWindowHiddenEventHandler OnOnWindowHidden;
        private _IICAClientEvents_OnWindowDisplayedEventHandler OnOnWindowDisplayed;
        private System.EventHandler OnOnWindowCloseRequest;
        private _IICAClientEvents_OnDisconnectSessionsEventHandler OnOnDisconnectSessions;
        private _IICAClientEvents_OnDisconnectSessionsFailedEventHandler OnOnDisconnectSessionsFailed;
        private _IICAClientEvents_OnLogoffSessionsEventHandler OnOnLogoffSessions;
        private _IICAClientEvents_OnLogoffSessionsFailedEventHandler OnOnLogoffSessionsFailed;
        private _IICAClientEvents_OnSessionSwitchEventHandler OnOnSessionSwitch;
        private _IICAClientEvents_OnSessionEventPendingEventHandler OnOnSessionEventPending;
        private _IICAClientEvents_OnSessionAttachEventHandler OnOnSessionAttach;
        private _IICAClientEvents_OnSessionDetachEventHandler OnOnSessionDetach;
        private System.EventHandler OnOnCGPWarn;
        private System.EventHandler OnOnCGPUnwarn;
        private System.EventHandler OnOnCGPDisconnect;
        private System.EventHandler OnOnCGPReconnect;
        private System.EventHandler OnOnACRReconnected;
        private System.EventHandler OnOnACRReconnectFailed;
        private System.EventHandler OnOnNewDesktopInfo;
        private System.EventHandler OnOnACRReconnecting;
        private _IICAClientEvents_OnLeaseLaunchEventEventHandler OnOnLeaseLaunchEvent;
        private System.EventHandler OnOnLeaseLaunchFailed;

        public AxICAClient() : base("238f6f83-b8b4-11cf-8771-00a024541ee3")
        {
            base.SetAboutBoxDelegate(new AxHost.AboutBoxDelegate(this.AboutBox));
        }

        [DispId(-516), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool TabStop
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TabStop", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TabStop;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TabStop", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TabStop = value;
            }
        }

        [DispId(-525), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int ReadyState
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ReadyState", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ReadyState;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ReadyState", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ReadyState = value;
            }
        }

        [DispId(0x400), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string Address
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Address", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Address;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Address", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Address = value;
            }
        }

        [DispId(0x401), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string Application
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Application", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Application;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Application", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Application = value;
            }
        }

        [DispId(0x402), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ICASoundQuality AudioBandwidthLimit
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AudioBandwidthLimit", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AudioBandwidthLimit;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AudioBandwidthLimit", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AudioBandwidthLimit = value;
            }
        }

        [DispId(0x403), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Border
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Border", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Border;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Border", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Border = value;
            }
        }

        [DispId(0x404), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool CDMAllowed
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CDMAllowed", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CDMAllowed;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CDMAllowed", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CDMAllowed = value;
            }
        }

        [DispId(0x405), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ClientAudio
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ClientAudio", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ClientAudio;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ClientAudio", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ClientAudio = value;
            }
        }

        [DispId(0x406), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ClientName
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ClientName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ClientName;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ClientName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ClientName = value;
            }
        }

        [DispId(0x407), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool COMAllowed
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("COMAllowed", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.COMAllowed;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("COMAllowed", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.COMAllowed = value;
            }
        }

        [DispId(0x408), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool Compress
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Compress", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Compress;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Compress", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Compress = value;
            }
        }

        [DispId(0x409), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool Connected
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Connected", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Connected;
            }
        }

        [DispId(0x40a), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ConnectionEntry
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ConnectionEntry", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ConnectionEntry;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ConnectionEntry", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ConnectionEntry = value;
            }
        }

        [DispId(0x40b), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool CPMAllowed
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CPMAllowed", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CPMAllowed;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CPMAllowed", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CPMAllowed = value;
            }
        }

        [DispId(0x40c), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string CustomMessage
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CustomMessage", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CustomMessage;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CustomMessage", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CustomMessage = value;
            }
        }

        [DispId(0x40d), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string Description
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Description", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Description;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Description", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Description = value;
            }
        }

        [DispId(0x40e), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ICAColorDepth DesiredColor
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DesiredColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DesiredColor;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DesiredColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DesiredColor = value;
            }
        }

        [DispId(0x40f), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int DesiredHRes
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DesiredHRes", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DesiredHRes;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DesiredHRes", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DesiredHRes = value;
            }
        }

        [DispId(0x410), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int DesiredVRes
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DesiredVRes", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DesiredVRes;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DesiredVRes", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DesiredVRes = value;
            }
        }

        [DispId(0x411), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string Domain
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Domain", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Domain;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Domain", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Domain = value;
            }
        }

        [DispId(0x412), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool Encrypt
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Encrypt", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Encrypt;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Encrypt", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Encrypt = value;
            }
        }

        [DispId(0x413), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int CtlHeight
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CtlHeight", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Height;
            }
        }

        [DispId(0x414), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ICAFile
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ICAFile", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ICAFile;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ICAFile", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ICAFile = value;
            }
        }

        [DispId(0x415), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int IconIndex
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("IconIndex", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.IconIndex;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("IconIndex", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.IconIndex = value;
            }
        }

        [DispId(0x416), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string IconPath
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("IconPath", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.IconPath;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("IconPath", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.IconPath = value;
            }
        }

        [DispId(0x417), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string InitialProgram
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("InitialProgram", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.InitialProgram;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("InitialProgram", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.InitialProgram = value;
            }
        }

        [DispId(0x418), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string IPXBrowserAddress
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("IPXBrowserAddress", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.IPXBrowserAddress;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("IPXBrowserAddress", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.IPXBrowserAddress = value;
            }
        }

        [DispId(0x419), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string NetbiosBrowserAddress
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("NetbiosBrowserAddress", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.NetbiosBrowserAddress;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("NetbiosBrowserAddress", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.NetbiosBrowserAddress = value;
            }
        }

        [DispId(0x41a), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ICAEvent NotificationReason
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("NotificationReason", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.NotificationReason;
            }
        }

        [DispId(0x41b), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool PersistentCacheEnabled
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PersistentCacheEnabled", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PersistentCacheEnabled;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PersistentCacheEnabled", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PersistentCacheEnabled = value;
            }
        }

        [DispId(0x41c), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ProtocolSupport
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ProtocolSupport", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ProtocolSupport;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ProtocolSupport", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ProtocolSupport = value;
            }
        }

        [DispId(0x41d), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool Reliable
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Reliable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Reliable;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Reliable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Reliable = value;
            }
        }

        [DispId(0x41e), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ICASessionEndAction SessionEndAction
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SessionEndAction", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SessionEndAction;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SessionEndAction", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SessionEndAction = value;
            }
        }

        [DispId(0x41f), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool Start
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Start", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Start;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Start", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Start = value;
            }
        }

        [DispId(0x420), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string TCPBrowserAddress
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TCPBrowserAddress", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TCPBrowserAddress;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TCPBrowserAddress", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TCPBrowserAddress = value;
            }
        }

        [DispId(0x421), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string TransportDriver
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TransportDriver", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TransportDriver;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TransportDriver", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TransportDriver = value;
            }
        }

        [DispId(0x422), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool UIActive
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("UIActive", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.UIActive;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("UIActive", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.UIActive = value;
            }
        }

        [DispId(0x423), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool UpdatesAllowed
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("UpdatesAllowed", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.UpdatesAllowed;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("UpdatesAllowed", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.UpdatesAllowed = value;
            }
        }
    }
}

#pragma warning disable 1591

namespace AxWFICALib {
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Drawing;

    public partial class AxICAClient : AxHost {

        /// <summary>
        ///Specifies the scaling mode of the control view.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1113)]
        public virtual WFICALib.ICAScalingMode ScalingMode {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ScalingMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ScalingMode;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ScalingMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ScalingMode = value;
            }
        }

        /// <summary>
        ///Specifies the scaling height of the control view.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1112)]
        public virtual int ScalingHeight {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ScalingHeight", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ScalingHeight;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ScalingHeight", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ScalingHeight = value;
            }
        }

        /// <summary>
        ///Specifies the scaling width of the control view.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1115)]
        public virtual int ScalingWidth {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ScalingWidth", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ScalingWidth;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ScalingWidth", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ScalingWidth = value;
            }
        }

        /// <summary>
        ///Sets the initial scaling percentage of the control view.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1114)]
        public virtual int ScalingPercent {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ScalingPercent", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ScalingPercent;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ScalingPercent", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ScalingPercent = value;
            }
        }

        /// <summary>
        ///Specifies whether the control displays scrollbars.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1111)]
        public virtual bool Scrollbars {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Scrollbars", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Scrollbars;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Scrollbars", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Scrollbars = value;
            }
        }

        /// <summary>
        ///Specifies the mouse polling timer interval.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1110)]
        public virtual int MouseTimer {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MouseTimer", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MouseTimer;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MouseTimer", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MouseTimer = value;
            }
        }

        /// <summary>
        ///Sets the keyboard polling timer interval.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1109)]
        public virtual int KeyboardTimer {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("KeyboardTimer", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.KeyboardTimer;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("KeyboardTimer", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.KeyboardTimer = value;
            }
        }

        /// <summary>
        ///Sets the TCP port number on which a Obrotro server or Obrotro gateway is 
        ///listening for ICA sessions.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1108)]
        public virtual int ICAPortNumber {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ICAPortNumber", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ICAPortNumber;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ICAPortNumber", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ICAPortNumber = value;
            }
        }

        /// <summary>
        ///Determines whether the control uses the CSL in the program folder.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1107)]
        public virtual bool DoNotUseDefaultCSL {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("DoNotUseDefaultCSL", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DoNotUseDefaultCSL;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("DoNotUseDefaultCSL", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DoNotUseDefaultCSL = value;
            }
        }

        /// <summary>
        ///Specifies the local TCP browsing IP address that a client should use when 
        ///establishing ICA sessions.
        ///</summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(1106)]
        public virtual string LocTCPBrowserAddress {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LocTCPBrowserAddress", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LocTCPBrowserAddress;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LocTCPBrowserAddress", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LocTCPBrowserAddress = value;
            }
        }

        /// <summary>
        ///Specifies the local NETBIOS browsing IP address that a client should use 
        ///when establishing ICA sessions.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1105)]
        public virtual string LocNETBIOSBrowserAddress {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LocNETBIOSBrowserAddress", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LocNETBIOSBrowserAddress;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LocNETBIOSBrowserAddress", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LocNETBIOSBrowserAddress = value;
            }
        }

        /// <summary>
        ///Specifies the IPX browsing address that a client should use when 
        ///establishing ICA sessions.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1104)]
        public virtual string LocIPXBrowserAddress {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LocIPXBrowserAddress", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LocIPXBrowserAddress;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LocIPXBrowserAddress", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LocIPXBrowserAddress = value;
            }
        }

        /// <summary>
        ///Specifies the HTTP browsing address that the client should use when 
        ///establishing ICA sessions
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1103)]
        public virtual string LocHTTPBrowserAddress {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LocHTTPBrowserAddress", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LocHTTPBrowserAddress;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LocHTTPBrowserAddress", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LocHTTPBrowserAddress = value;
            }
        }

        /// <summary>
        ///Specifies the communications protocol to use in addition to or instead of 
        ///the HTTP browser address.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1102)]
        public virtual string BrowserProtocol {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BrowserProtocol", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BrowserProtocol;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BrowserProtocol", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BrowserProtocol = value;
            }
        }

        /// <summary>
        ///Specifies the address of the Obrotro server running the Obrotro XML 
        ///Service if the Obrotro XML Service is not listening on the default port.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1091)]
        public virtual string HttpBrowserAddress {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("HttpBrowserAddress", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.HttpBrowserAddress;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("HttpBrowserAddress", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.HttpBrowserAddress = value;
            }
        }

        /// <summary>
        ///Specifies the encryption level for an ICA session.
        ///</summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(1090)]
        public virtual string EncryptionLevelSession {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("EncryptionLevelSession", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EncryptionLevelSession;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("EncryptionLevelSession", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EncryptionLevelSession = value;
            }
        }

        /// <summary>
        ///Specifies the color of the text in the control view.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ComAliasName("System.UInt32")]
        [DispId(1089)]
        public virtual System.Drawing.Color TextColor {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("TextColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return AxHost.GetColorFromOleColor(this.ocx.TextColor);
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("TextColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TextColor = ((uint)(AxHost.GetOleColorFromColor(value)));
            }
        }

        /// <summary>
        ///Specifies the border color of the control view window.
        ///</summary>			
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ComAliasName("System.UInt32")]
        [DispId(1088)]
        public virtual System.Drawing.Color BorderColor {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BorderColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return AxHost.GetColorFromOleColor(this.ocx.BorderColor);
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BorderColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BorderColor = ((uint)(AxHost.GetOleColorFromColor(value)));
            }
        }

        /// <summary>
        ///Specifies the control view background color
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ComAliasName("System.UInt32")]
        [DispId(1087)]
        public virtual System.Drawing.Color BackgroundColor {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BackgroundColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return AxHost.GetColorFromOleColor(this.ocx.BackgroundColor);
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BackgroundColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BackgroundColor = ((uint)(AxHost.GetOleColorFromColor(value)));
            }
        }

        /// <summary>
        ///Specifies if the control should launch when the control is loaded.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1085)]
        public virtual bool Launch {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Launch", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Launch;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Launch", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Launch = value;
            }
        }

        /// <summary>
        ///Contains the Extended ActiveX control interface title.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1073)]
        public virtual string Title {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Title", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Title;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Title", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Title = value;
            }
        }

        /// <summary>
        ///Contains the transmit status of the transmit data log file.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1082)]
        public virtual bool LogTransmit {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LogTransmit", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LogTransmit;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LogTransmit", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LogTransmit = value;
            }
        }

        /// <summary>
        ///Specifies the receive status of the receive data log file.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1081)]
        public virtual bool LogReceive {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LogReceive", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LogReceive;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LogReceive", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LogReceive = value;
            }
        }

        /// <summary>
        ///Specifies the status of keyboard logging.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1080)]
        public virtual bool LogKeyboard {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LogKeyboard", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LogKeyboard;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LogKeyboard", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LogKeyboard = value;
            }
        }

        /// <summary>
        ///Contains the flush status of the log file.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1079)]
        public virtual bool LogFlush {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LogFlush", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LogFlush;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LogFlush", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LogFlush = value;
            }
        }
        
        /// <summary>
        ///Contains the fully qualified name of the log file.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1078)]
        public virtual string LogFile {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LogFile", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LogFile;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LogFile", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LogFile = value;
            }
        }

        /// <summary>
        ///Contains the status of the error log file.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1077)]
        public virtual bool LogErrors {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LogErrors", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LogErrors;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LogErrors", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LogErrors = value;
            }
        }

        /// <summary>
        ///Contains the status of the connect log file.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1076)]
        public virtual bool LogConnect {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LogConnect", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LogConnect;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LogConnect", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LogConnect = value;
            }
        }

        /// <summary>
        ///Contains the append status of the log file.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1075)]
        public virtual bool LogAppend {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LogAppend", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LogAppend;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LogAppend", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LogAppend = value;
            }
        }

        /// <summary>
        ///Contains the version number of the Web client.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1072)]
        public virtual string ClientVersion {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ClientVersion", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ClientVersion;
            }
        }

        /// <summary>
        ///Contains the path to the client files.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1071)]
        public virtual string ClientPath {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ClientPath", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ClientPath;
            }
        }

        /// <summary>
        ///Contains the fully qualified path and filename of the Wfclient.ini 
        ///file to use.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1070)]
        public virtual string WfclientIni {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("WfclientIni", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.WfclientIni;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("WfclientIni", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.WfclientIni = value;
            }
        }

        /// <summary>
        ///Specifies the path and file name of the Module.ini file.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1069)]
        public virtual string ModuleIni {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ModuleIni", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ModuleIni;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ModuleIni", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ModuleIni = value;
            }
        }

        /// <summary>
        ///Specifies the path and file name of the Appsrv.ini file.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1068)]
        public virtual string AppsrvIni {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AppsrvIni", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AppsrvIni;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AppsrvIni", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AppsrvIni = value;
            }
        }

        /// <summary>
        ///Specifies the work directory.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1065)]
        public virtual string WorkDirectory {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("WorkDirectory", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.WorkDirectory;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("WorkDirectory", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.WorkDirectory = value;
            }
        }

        /// <summary>
        ///Specifies which, if any, remoting driver should be used.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1064)]
        public virtual string WinstationDriver {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("WinstationDriver", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.WinstationDriver;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("WinstationDriver", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.WinstationDriver = value;
            }
        }

        /// <summary>
        ///Contains the width of the control.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1063)]
        public virtual int CtlWidth {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CtlWidth", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Width;
            }
        }

        /// <summary>
        ///Contains the status of the VSL Security.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1062)]
        public virtual bool VSLAllowed {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("VSLAllowed", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.VSLAllowed;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("VSLAllowed", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.VSLAllowed = value;
            }
        }

        /// <summary>
        ///Contains the version of the ICA Client control.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1061)]
        public virtual string Version {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Version", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Version;
            }
        }

        /// <summary>
        ///Used to store the user name for autologin.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1060)]
        public virtual string Username {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Username", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Username;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Username", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Username = value;
            }
        }
    }
}

#pragma warning restore 1591

#pragma warning disable 1591

namespace AxWFICALib
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class AxICAClient : System.Windows.Forms.AxHost
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1116)]
        public virtual string VirtualChannels
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VirtualChannels", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.VirtualChannels;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VirtualChannels", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.VirtualChannels = value;
            }
        }

        [DispId(1117)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int UseAlternateAddress
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UseAlternateAddress", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.UseAlternateAddress;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UseAlternateAddress", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.UseAlternateAddress = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1118)]
        public virtual int BrowserRetry
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BrowserRetry", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BrowserRetry;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BrowserRetry", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BrowserRetry = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1119)]
        public virtual int BrowserTimeout
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BrowserTimeout", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BrowserTimeout;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BrowserTimeout", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BrowserTimeout = value;
            }
        }

        [DispId(1120)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int LanaNumber
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LanaNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LanaNumber;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LanaNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LanaNumber = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1121)]
        public virtual int ICASOCKSProtocolVersion
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ICASOCKSProtocolVersion", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ICASOCKSProtocolVersion;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ICASOCKSProtocolVersion", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ICASOCKSProtocolVersion = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1122)]
        public virtual string ICASOCKSProxyHost
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ICASOCKSProxyHost", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ICASOCKSProxyHost;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ICASOCKSProxyHost", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ICASOCKSProxyHost = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1123)]
        public virtual int ICASOCKSProxyPortNumber
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ICASOCKSProxyPortNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ICASOCKSProxyPortNumber;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ICASOCKSProxyPortNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ICASOCKSProxyPortNumber = value;
            }
        }

        [DispId(1124), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ICASOCKSRFC1929Username
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ICASOCKSRFC1929Username", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ICASOCKSRFC1929Username;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ICASOCKSRFC1929Username", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ICASOCKSRFC1929Username = value;
            }
        }

        [DispId(1126), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int ICASOCKSTimeout
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ICASOCKSTimeout", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ICASOCKSTimeout;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ICASOCKSTimeout", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ICASOCKSTimeout = value;
            }
        }

        [DispId(1127), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool SSLEnable
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SSLEnable", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SSLEnable;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SSLEnable", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SSLEnable = value;
            }
        }

        [DispId(1128), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string SSLProxyHost
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SSLProxyHost", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SSLProxyHost;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SSLProxyHost", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SSLProxyHost = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1129)]
        public virtual string SSLCiphers
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SSLCiphers", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SSLCiphers;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SSLCiphers", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SSLCiphers = value;
            }
        }

        [DispId(1130), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int SSLNoCACerts
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SSLNoCACerts", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SSLNoCACerts;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SSLNoCACerts", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SSLNoCACerts = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1131)]
        public virtual string SSLCommonName
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SSLCommonName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SSLCommonName;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SSLCommonName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SSLCommonName = value;
            }
        }

        [DispId(1132), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string AUTHUsername
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AUTHUsername", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AUTHUsername;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AUTHUsername", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AUTHUsername = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1134)]
        public virtual string XmlAddressResolutionType
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("XmlAddressResolutionType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.XmlAddressResolutionType;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("XmlAddressResolutionType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.XmlAddressResolutionType = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1135)]
        public virtual bool AutoScale
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoScale", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AutoScale;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoScale", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AutoScale = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1136)]
        public virtual bool AutoAppResize
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoAppResize", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AutoAppResize;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoAppResize", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AutoAppResize = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1139)]
        public virtual string Hotkey1Char
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey1Char", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Hotkey1Char;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey1Char", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Hotkey1Char = value;
            }
        }

        [DispId(1140), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string Hotkey1Shift
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey1Shift", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Hotkey1Shift;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey1Shift", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Hotkey1Shift = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1141)]
        public virtual string Hotkey2Char
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey2Char", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Hotkey2Char;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey2Char", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Hotkey2Char = value;
            }
        }

        [DispId(1142), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string Hotkey2Shift
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey2Shift", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Hotkey2Shift;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey2Shift", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Hotkey2Shift = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1143)]
        public virtual string Hotkey3Char
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey3Char", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Hotkey3Char;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey3Char", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Hotkey3Char = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1144)]
        public virtual string Hotkey3Shift
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey3Shift", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Hotkey3Shift;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey3Shift", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Hotkey3Shift = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1145)]
        public virtual string Hotkey4Char
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey4Char", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Hotkey4Char;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey4Char", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Hotkey4Char = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1146)]
        public virtual string Hotkey4Shift
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey4Shift", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Hotkey4Shift;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey4Shift", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Hotkey4Shift = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1147)]
        public virtual string Hotkey5Char
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey5Char", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Hotkey5Char;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey5Char", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Hotkey5Char = value;
            }
        }

        [DispId(1148), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string Hotkey5Shift
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey5Shift", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Hotkey5Shift;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey5Shift", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Hotkey5Shift = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1149)]
        public virtual string Hotkey6Char
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey6Char", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Hotkey6Char;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey6Char", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Hotkey6Char = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1150)]
        public virtual string Hotkey6Shift
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey6Shift", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Hotkey6Shift;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey6Shift", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Hotkey6Shift = value;
            }
        }

        [DispId(1151), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string Hotkey7Char
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey7Char", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Hotkey7Char;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey7Char", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Hotkey7Char = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1152)]
        public virtual string Hotkey7Shift
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey7Shift", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Hotkey7Shift;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey7Shift", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Hotkey7Shift = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1153)]
        public virtual string Hotkey8Char
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey8Char", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Hotkey8Char;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey8Char", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Hotkey8Char = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1154)]
        public virtual string Hotkey8Shift
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey8Shift", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Hotkey8Shift;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey8Shift", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Hotkey8Shift = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1155)]
        public virtual string Hotkey9Char
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey9Char", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Hotkey9Char;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey9Char", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Hotkey9Char = value;
            }
        }

        [DispId(1156), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string Hotkey9Shift
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey9Shift", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Hotkey9Shift;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey9Shift", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Hotkey9Shift = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1157)]
        public virtual string Hotkey10Char
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey10Char", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Hotkey10Char;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey10Char", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Hotkey10Char = value;
            }
        }

        [DispId(1158), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string Hotkey10Shift
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey10Shift", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Hotkey10Shift;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey10Shift", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Hotkey10Shift = value;
            }
        }

    }
}

#pragma warning restore 1591



namespace AxWFICALib
{
	using System;
	using System.Threading;
	using System.Windows.Forms;

	public partial class AxICAClient : AxHost
	{
		/// <summary>
		/// Adds value to the delegate held in field without taking a lock, so two threads
		/// subscribing at once cannot overwrite each other's additions. T is only constrained to
		/// class, so the casts go through object to reach Delegate.
		/// </summary>
		private static void CombineEventHandler<T>(ref T field, T value) where T : class
		{
			T current = field;
			T previous;
			do
			{
				previous = current;
				// Delegate.Combine treats null as an empty list: with no handlers yet the result
				// is just value, and a null value leaves the list unchanged. It returns a new
				// delegate and never mutates previous, so a reader holding the old list is
				// unaffected.
				T combined = (T)(object)Delegate.Combine((Delegate)(object)previous, (Delegate)(object)value);
				// The swap happens only if field still holds previous. CompareExchange returns
				// what it found, so a mismatch means another thread changed field first, and the
				// loop retries against that newer list.
				current = Interlocked.CompareExchange(ref field, combined, previous);
			}
			while (current != previous);
		}

		/// <summary>
		/// Lock-free counterpart of CombineEventHandler, using the same retry loop for
		/// unsubscribing.
		/// </summary>
		private static void RemoveEventHandlerFrom<T>(ref T field, T value) where T : class
		{
			T current = field;
			T previous;
			do
			{
				previous = current;
				// Delegate.Remove drops the last matching occurrence. An unknown handler leaves
				// the list as it is, and removing the only handler yields null, so field is null
				// whenever nobody is subscribed.
				T remaining = (T)(object)Delegate.Remove((Delegate)(object)previous, (Delegate)(object)value);
				current = Interlocked.CompareExchange(ref field, remaining, previous);
			}
			while (current != previous);
		}

		/// <summary>
		/// Every event below routes add and remove through these helpers, so subscribing and
		/// unsubscribing may happen on any thread.
		/// </summary>
		public event AxWFICALib._IICAClientEvents_OnReadyStateChangeEventHandler OnReadyStateChange
		{
			add { CombineEventHandler(ref OnOnReadyStateChange, value); }
			remove { RemoveEventHandlerFrom(ref OnOnReadyStateChange, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnClickEventHandler OnClick
		{
			add { CombineEventHandler(ref OnOnClick, value); }
			remove { RemoveEventHandlerFrom(ref OnOnClick, value); }
		}

		public event EventHandler OnConnect
		{
			add { CombineEventHandler(ref OnOnConnect, value); }
			remove { RemoveEventHandlerFrom(ref OnOnConnect, value); }
		}

		public event EventHandler OnConnectFailed
		{
			add { CombineEventHandler(ref OnOnConnectFailed, value); }
			remove { RemoveEventHandlerFrom(ref OnOnConnectFailed, value); }
		}

		public event EventHandler OnLogon
		{
			add { CombineEventHandler(ref OnOnLogon, value); }
			remove { RemoveEventHandlerFrom(ref OnOnLogon, value); }
		}

		public event EventHandler OnLogonFailed
		{
			add { CombineEventHandler(ref OnOnLogonFailed, value); }
			remove { RemoveEventHandlerFrom(ref OnOnLogonFailed, value); }
		}

		public event EventHandler OnDisconnect
		{
			add { CombineEventHandler(ref OnOnDisconnect, value); }
			remove { RemoveEventHandlerFrom(ref OnOnDisconnect, value); }
		}

		public event EventHandler OnPublishedApp
		{
			add { CombineEventHandler(ref OnOnPublishedApp, value); }
			remove { RemoveEventHandlerFrom(ref OnOnPublishedApp, value); }
		}

		public event EventHandler OnPublishedAppFailed
		{
			add { CombineEventHandler(ref OnOnPublishedAppFailed, value); }
			remove { RemoveEventHandlerFrom(ref OnOnPublishedAppFailed, value); }
		}

		public event EventHandler OnICAFile
		{
			add { CombineEventHandler(ref OnOnICAFile, value); }
			remove { RemoveEventHandlerFrom(ref OnOnICAFile, value); }
		}

		public event EventHandler OnICAFileFailed
		{
			add { CombineEventHandler(ref OnOnICAFileFailed, value); }
			remove { RemoveEventHandlerFrom(ref OnOnICAFileFailed, value); }
		}

		public event EventHandler OnInitializing
		{
			add { CombineEventHandler(ref OnOnInitializing, value); }
			remove { RemoveEventHandlerFrom(ref OnOnInitializing, value); }
		}

		public event EventHandler OnConnecting
		{
			add { CombineEventHandler(ref OnOnConnecting, value); }
			remove { RemoveEventHandlerFrom(ref OnOnConnecting, value); }
		}

		public event EventHandler OnInitialProp
		{
			add { CombineEventHandler(ref OnOnInitialProp, value); }
			remove { RemoveEventHandlerFrom(ref OnOnInitialProp, value); }
		}

		public event EventHandler OnDisconnectFailed
		{
			add { CombineEventHandler(ref OnOnDisconnectFailed, value); }
			remove { RemoveEventHandlerFrom(ref OnOnDisconnectFailed, value); }
		}

		public event EventHandler OnLogoffFailed
		{
			add { CombineEventHandler(ref OnOnLogoffFailed, value); }
			remove { RemoveEventHandlerFrom(ref OnOnLogoffFailed, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnChannelDataReceivedEventHandler OnChannelDataReceived
		{
			add { CombineEventHandler(ref OnOnChannelDataReceived, value); }
			remove { RemoveEventHandlerFrom(ref OnOnChannelDataReceived, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnWindowSizedEventHandler OnWindowSized
		{
			add { CombineEventHandler(ref OnOnWindowSized, value); }
			remove { RemoveEventHandlerFrom(ref OnOnWindowSized, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnWindowMovedEventHandler OnWindowMoved
		{
			add { CombineEventHandler(ref OnOnWindowMoved, value); }
			remove { RemoveEventHandlerFrom(ref OnOnWindowMoved, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnWindowCreatedEventHandler OnWindowCreated
		{
			add { CombineEventHandler(ref OnOnWindowCreated, value); }
			remove { RemoveEventHandlerFrom(ref OnOnWindowCreated, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnWindowDestroyedEventHandler OnWindowDestroyed
		{
			add { CombineEventHandler(ref OnOnWindowDestroyed, value); }
			remove { RemoveEventHandlerFrom(ref OnOnWindowDestroyed, value); }
		}

		public event EventHandler OnWindowDocked
		{
			add { CombineEventHandler(ref OnOnWindowDocked, value); }
			remove { RemoveEventHandlerFrom(ref OnOnWindowDocked, value); }
		}

		public event EventHandler OnWindowUndocked
		{
			add { CombineEventHandler(ref OnOnWindowUndocked, value); }
			remove { RemoveEventHandlerFrom(ref OnOnWindowUndocked, value); }
		}

		public event EventHandler OnWindowMinimized
		{
			add { CombineEventHandler(ref OnOnWindowMinimized, value); }
			remove { RemoveEventHandlerFrom(ref OnOnWindowMinimized, value); }
		}

		public event EventHandler OnWindowMaximized
		{
			add { CombineEventHandler(ref OnOnWindowMaximized, value); }
			remove { RemoveEventHandlerFrom(ref OnOnWindowMaximized, value); }
		}

		public event EventHandler OnWindowRestored
		{
			add { CombineEventHandler(ref OnOnWindowRestored, value); }
			remove { RemoveEventHandlerFrom(ref OnOnWindowRestored, value); }
		}

		public event EventHandler OnWindowFullscreened
		{
			add { CombineEventHandler(ref OnOnWindowFullscreened, value); }
			remove { RemoveEventHandlerFrom(ref OnOnWindowFullscreened, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnWindowHiddenEventHandler OnWindowHidden
		{
			add { CombineEventHandler(ref OnOnWindowHidden, value); }
			remove { RemoveEventHandlerFrom(ref OnOnWindowHidden, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnWindowDisplayedEventHandler OnWindowDisplayed
		{
			add { CombineEventHandler(ref OnOnWindowDisplayed, value); }
			remove { RemoveEventHandlerFrom(ref OnOnWindowDisplayed, value); }
		}

		public event EventHandler OnWindowCloseRequest
		{
			add { CombineEventHandler(ref OnOnWindowCloseRequest, value); }
			remove { RemoveEventHandlerFrom(ref OnOnWindowCloseRequest, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnDisconnectSessionsEventHandler OnDisconnectSessions
		{
			add { CombineEventHandler(ref OnOnDisconnectSessions, value); }
			remove { RemoveEventHandlerFrom(ref OnOnDisconnectSessions, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnDisconnectSessionsFailedEventHandler OnDisconnectSessionsFailed
		{
			add { CombineEventHandler(ref OnOnDisconnectSessionsFailed, value); }
			remove { RemoveEventHandlerFrom(ref OnOnDisconnectSessionsFailed, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnLogoffSessionsEventHandler OnLogoffSessions
		{
			add { CombineEventHandler(ref OnOnLogoffSessions, value); }
			remove { RemoveEventHandlerFrom(ref OnOnLogoffSessions, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnLogoffSessionsFailedEventHandler OnLogoffSessionsFailed
		{
			add { CombineEventHandler(ref OnOnLogoffSessionsFailed, value); }
			remove { RemoveEventHandlerFrom(ref OnOnLogoffSessionsFailed, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnSessionSwitchEventHandler OnSessionSwitch
		{
			add { CombineEventHandler(ref OnOnSessionSwitch, value); }
			remove { RemoveEventHandlerFrom(ref OnOnSessionSwitch, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnSessionEventPendingEventHandler OnSessionEventPending
		{
			add { CombineEventHandler(ref OnOnSessionEventPending, value); }
			remove { RemoveEventHandlerFrom(ref OnOnSessionEventPending, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnSessionAttachEventHandler OnSessionAttach
		{
			add { CombineEventHandler(ref OnOnSessionAttach, value); }
			remove { RemoveEventHandlerFrom(ref OnOnSessionAttach, value); }
		}

		public event AxWFICALib._IICAClientEvents_OnSessionDetachEventHandler OnSessionDetach
		{
			add { CombineEventHandler(ref OnOnSessionDetach, value); }
			remove { RemoveEventHandlerFrom(ref OnOnSessionDetach, value); }
		}
	}
}

#pragma warning disable CS1591

namespace AxWFICALib
{
    using System;
    using System.Windows.Forms;
    
    
    public partial class AxICAClient : AxHost
    {
        /// <summary>
        /// Each event keeps its handlers in a delegate field and updates it without a lock. The add
        /// accessor reads the current list, builds a new combined list, and stores it with
        /// Interlocked.CompareExchange only if the field still holds the list that was read. If
        /// another thread changed the field in between, the loop retries with that newer value.
        /// Because delegates are immutable, a handler added concurrently by another thread is never
        /// lost.
        /// </summary>
        public event System.EventHandler OnCGPWarn {
            add {
                // eh is the list the new value was built from. eh2 is what the field actually held
                // at the moment of the exchange. The loop ends only when the two are the same
                // reference.
                System.EventHandler eh;
                System.EventHandler eh2 = this.OnOnCGPWarn;
                do {
                    eh = eh2;
                    // Delegate.Combine with a null list returns value itself, so the first
                    // subscriber needs no special case. Adding the same handler twice stores it
                    // twice, and it will then run twice per raise.
                    System.EventHandler eh3 = ((System.EventHandler)(System.Delegate.Combine(eh, value)));
                    // CompareExchange returns the field's previous value whether or not the swap
                    // happened. The casts to object in the loop condition force a reference
                    // comparison. Delegate equality would treat two distinct lists with the same
                    // targets as equal and could hide an interleaved change.
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnCGPWarn, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
            // Removal uses the same retry pattern. Delegate.Remove drops the last occurrence of
            // value. Removing a handler that was never added leaves the list as it is. Removing
            // the only handler leaves the field null.
            remove {
                System.EventHandler eh;
                System.EventHandler eh2 = this.OnOnCGPWarn;
                do {
                    eh = eh2;
                    // When value is not in the list, eh3 is the same instance as eh, so the
                    // exchange succeeds on the first pass and changes nothing.
                    System.EventHandler eh3 = ((System.EventHandler)(System.Delegate.Remove(eh, value)));
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnCGPWarn, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
        }
        
        /// <summary>
        /// Same lock-free subscription as OnCGPWarn. Both accessors must read and exchange the same
        /// field. Pointing one of them at another event's field would silently move handlers to the
        /// wrong event or make removal a no-op.
        /// </summary>
        public event System.EventHandler OnCGPUnwarn {
            add {
                System.EventHandler eh;
                System.EventHandler eh2 = this.OnOnCGPUnwarn;
                do {
                    eh = eh2;
                    System.EventHandler eh3 = ((System.EventHandler)(System.Delegate.Combine(eh, value)));
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnCGPUnwarn, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
            remove {
                System.EventHandler eh;
                System.EventHandler eh2 = this.OnOnCGPUnwarn;
                do {
                    eh = eh2;
                    System.EventHandler eh3 = ((System.EventHandler)(System.Delegate.Remove(eh, value)));
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnCGPUnwarn, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
        }
        
        /// <summary>
        /// Same compare-and-swap pattern. The field named in the initial read and in
        /// CompareExchange must match in both add and remove.
        /// </summary>
        public event System.EventHandler OnCGPDisconnect {
            add {
                System.EventHandler eh;
                System.EventHandler eh2 = this.OnOnCGPDisconnect;
                do {
                    eh = eh2;
                    System.EventHandler eh3 = ((System.EventHandler)(System.Delegate.Combine(eh, value)));
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnCGPDisconnect, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
            remove {
                System.EventHandler eh;
                System.EventHandler eh2 = this.OnOnCGPDisconnect;
                do {
                    eh = eh2;
                    System.EventHandler eh3 = ((System.EventHandler)(System.Delegate.Remove(eh, value)));
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnCGPDisconnect, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
        }
        
        /// <summary>
        /// Same compare-and-swap pattern. Keep the add and remove accessors on the same backing
        /// field.
        /// </summary>
        public event System.EventHandler OnCGPReconnect {
            add {
                System.EventHandler eh;
                System.EventHandler eh2 = this.OnOnCGPReconnect;
                do {
                    eh = eh2;
                    System.EventHandler eh3 = ((System.EventHandler)(System.Delegate.Combine(eh, value)));
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnCGPReconnect, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
            remove {
                System.EventHandler eh;
                System.EventHandler eh2 = this.OnOnCGPReconnect;
                do {
                    eh = eh2;
                    System.EventHandler eh3 = ((System.EventHandler)(System.Delegate.Remove(eh, value)));
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnCGPReconnect, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
        }
        
        /// <summary>
        /// Same compare-and-swap pattern. Keep the add and remove accessors on the same backing
        /// field.
        /// </summary>
        public event System.EventHandler OnACRReconnected {
            add {
                System.EventHandler eh;
                System.EventHandler eh2 = this.OnOnACRReconnected;
                do {
                    eh = eh2;
                    System.EventHandler eh3 = ((System.EventHandler)(System.Delegate.Combine(eh, value)));
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnACRReconnected, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
            remove {
                System.EventHandler eh;
                System.EventHandler eh2 = this.OnOnACRReconnected;
                do {
                    eh = eh2;
                    System.EventHandler eh3 = ((System.EventHandler)(System.Delegate.Remove(eh, value)));
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnACRReconnected, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
        }
        
        /// <summary>
        /// Same compare-and-swap pattern. Keep the add and remove accessors on the same backing
        /// field.
        /// </summary>
        public event System.EventHandler OnACRReconnectFailed {
            add {
                System.EventHandler eh;
                System.EventHandler eh2 = this.OnOnACRReconnectFailed;
                do {
                    eh = eh2;
                    System.EventHandler eh3 = ((System.EventHandler)(System.Delegate.Combine(eh, value)));
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnACRReconnectFailed, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
            remove {
                System.EventHandler eh;
                System.EventHandler eh2 = this.OnOnACRReconnectFailed;
                do {
                    eh = eh2;
                    System.EventHandler eh3 = ((System.EventHandler)(System.Delegate.Remove(eh, value)));
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnACRReconnectFailed, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
        }
        
        /// <summary>
        /// Same compare-and-swap pattern. Keep the add and remove accessors on the same backing
        /// field.
        /// </summary>
        public event System.EventHandler OnNewDesktopInfo {
            add {
                System.EventHandler eh;
                System.EventHandler eh2 = this.OnOnNewDesktopInfo;
                do {
                    eh = eh2;
                    System.EventHandler eh3 = ((System.EventHandler)(System.Delegate.Combine(eh, value)));
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnNewDesktopInfo, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
            remove {
                System.EventHandler eh;
                System.EventHandler eh2 = this.OnOnNewDesktopInfo;
                do {
                    eh = eh2;
                    System.EventHandler eh3 = ((System.EventHandler)(System.Delegate.Remove(eh, value)));
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnNewDesktopInfo, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
        }
        
        /// <summary>
        /// Same compare-and-swap pattern. Keep the add and remove accessors on the same backing
        /// field.
        /// </summary>
        public event System.EventHandler OnACRReconnecting {
            add {
                System.EventHandler eh;
                System.EventHandler eh2 = this.OnOnACRReconnecting;
                do {
                    eh = eh2;
                    System.EventHandler eh3 = ((System.EventHandler)(System.Delegate.Combine(eh, value)));
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnACRReconnecting, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
            remove {
                System.EventHandler eh;
                System.EventHandler eh2 = this.OnOnACRReconnecting;
                do {
                    eh = eh2;
                    System.EventHandler eh3 = ((System.EventHandler)(System.Delegate.Remove(eh, value)));
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnACRReconnecting, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
        }
        
        /// <summary>
        /// This event uses _IICAClientEvents_OnLeaseLaunchEventEventHandler rather than
        /// EventHandler. The local variables and the casts after Combine and Remove must all use
        /// that type; casting to a different delegate type throws InvalidCastException when a
        /// handler is added.
        /// </summary>
        public event _IICAClientEvents_OnLeaseLaunchEventEventHandler OnLeaseLaunchEvent {
            add {
                _IICAClientEvents_OnLeaseLaunchEventEventHandler eh;
                _IICAClientEvents_OnLeaseLaunchEventEventHandler eh2 = this.OnOnLeaseLaunchEvent;
                do {
                    eh = eh2;
                    _IICAClientEvents_OnLeaseLaunchEventEventHandler eh3 = ((_IICAClientEvents_OnLeaseLaunchEventEventHandler)(System.Delegate.Combine(eh, value)));
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnLeaseLaunchEvent, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
            remove {
                _IICAClientEvents_OnLeaseLaunchEventEventHandler eh;
                _IICAClientEvents_OnLeaseLaunchEventEventHandler eh2 = this.OnOnLeaseLaunchEvent;
                do {
                    eh = eh2;
                    _IICAClientEvents_OnLeaseLaunchEventEventHandler eh3 = ((_IICAClientEvents_OnLeaseLaunchEventEventHandler)(System.Delegate.Remove(eh, value)));
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnLeaseLaunchEvent, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
        }
        
        /// <summary>
        /// Same compare-and-swap pattern as the other EventHandler events. Keep the add and remove
        /// accessors on the same backing field.
        /// </summary>
        public event System.EventHandler OnLeaseLaunchFailed {
            add {
                System.EventHandler eh;
                System.EventHandler eh2 = this.OnOnLeaseLaunchFailed;
                do {
                    eh = eh2;
                    System.EventHandler eh3 = ((System.EventHandler)(System.Delegate.Combine(eh, value)));
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnLeaseLaunchFailed, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
            remove {
                System.EventHandler eh;
                System.EventHandler eh2 = this.OnOnLeaseLaunchFailed;
                do {
                    eh = eh2;
                    System.EventHandler eh3 = ((System.EventHandler)(System.Delegate.Remove(eh, value)));
                    eh2 = System.Threading.Interlocked.CompareExchange(ref this.OnOnLeaseLaunchFailed, eh3, eh);
                }
                while (((object)eh2 != (object)eh));
            }
        }

        
        /// <summary>
        /// Every method from here on follows one shape: check ocx, throw if it is null, otherwise
        /// forward the call and return the control's result unchanged. A null ocx produces
        /// AxHost.InvalidActiveXStateException rather than a NullReferenceException, so callers can
        /// tell a call made with no control interface apart from a failure inside the control.
        /// </summary>
        public virtual bool IsPassThrough()
        {
            if ((this.ocx == null))
            {
                // The first argument is the member name reported by the exception. It should match
                // the enclosing method so the error points at the right call.
                throw new AxHost.InvalidActiveXStateException("IsPassThrough", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // No translation or validation happens on the way back. A failing HRESULT from the
            // control surfaces through COM interop as an exception, which propagates to the caller
            // as is.
            bool ret = this.ocx.IsPassThrough();
            return ret;
        }
        
        /// <summary>
        /// depth, the two resolution values and bSingleMonitor reach the control exactly as given,
        /// with no range checks here. bSingleMonitor is an int, not a bool, to match the control's
        /// signature.
        /// </summary>
        public virtual int SetSessionSize(int depth, int hDesiredHres, int hDesiredVres, int bSingleMonitor)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetSessionSize", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.SetSessionSize(depth, hDesiredHres, hDesiredVres, bSingleMonitor);
            return ret;
        }
        
        /// <summary>
        /// The value is handed back as the 64-bit long the control returns; nothing narrows it
        /// here.
        /// </summary>
        public virtual long GetEngineWndHandle()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetEngineWndHandle", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            long ret = this.ocx.GetEngineWndHandle();
            return ret;
        }
        
        /// <summary>
        /// channelName and pipeName are forwarded unchanged. Null or empty strings are not rejected
        /// by the wrapper.
        /// </summary>
        public virtual bool CreateChannelComms(string channelName, string pipeName)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("CreateChannelComms", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool ret = this.ocx.CreateChannelComms(channelName, pipeName);
            return ret;
        }
        
        public virtual int EnumerateCCMSessions()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("EnumerateCCMSessions", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.EnumerateCCMSessions();
            return ret;
        }
        
        /// <summary>
        /// ccmSessionID and bReserved are forwarded without checks. The wrapper records no
        /// monitoring state, so a Stop without a matching Start reaches the control directly.
        /// </summary>
        public virtual void StartMonitoringCCMSession(string ccmSessionID, bool bReserved)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("StartMonitoringCCMSession", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.StartMonitoringCCMSession(ccmSessionID, bReserved);
        }
        
        public virtual void StopMonitoringCCMSession(string ccmSessionID)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("StopMonitoringCCMSession", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.StopMonitoringCCMSession(ccmSessionID);
        }
        
        /// <summary>
        /// Each device category has a separate Get and Set call. The wrapper caches nothing, so
        /// every Get goes to the control and reflects whatever it currently reports.
        /// </summary>
        public virtual int GetCDMSecuritySettings()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetCDMSecuritySettings", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetCDMSecuritySettings();
            return ret;
        }
        
        /// <summary>
        /// secSetting is passed through without being checked against any range or set of values.
        /// </summary>
        public virtual void SetCDMSecuritySettings(int secSetting)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetCDMSecuritySettings", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCDMSecuritySettings(secSetting);
        }
        
        public virtual int GetAudioInSecuritySettings()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetAudioInSecuritySettings", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetAudioInSecuritySettings();
            return ret;
        }
        
        public virtual void SetAudioInSecuritySettings(int secSetting)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetAudioInSecuritySettings", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetAudioInSecuritySettings(secSetting);
        }
        
        public virtual int GetFlashSecuritySettings()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetFlashSecuritySettings", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetFlashSecuritySettings();
            return ret;
        }
        
        public virtual void SetFlashSecuritySettings(int secSetting)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetFlashSecuritySettings", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetFlashSecuritySettings(secSetting);
        }
        
        public virtual int GetTWAINSecuritySettings()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetTWAINSecuritySettings", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetTWAINSecuritySettings();
            return ret;
        }
        
        public virtual void SetTWAINSecuritySettings(int secSetting)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetTWAINSecuritySettings", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetTWAINSecuritySettings(secSetting);
        }
        
        public virtual WFICALib.RECONNECT_SETTING_DATA GetReconnectSettings()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetReconnectSettings", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            WFICALib.RECONNECT_SETTING_DATA ret = this.ocx.GetReconnectSettings();
            return ret;
        }
        
        /// <summary>
        /// fileContent is sent as text and is not parsed here. A null or empty string is forwarded
        /// as is.
        /// </summary>
        public virtual void SendIcaFileContent(string fileContent)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SendIcaFileContent", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendIcaFileContent(fileContent);
        }
        
        /// <summary>
        /// The JSON text is not parsed or validated by the wrapper. LaunchLeaseFile below takes a
        /// path instead, and it does not check that the file exists.
        /// </summary>
        public virtual void LaunchLease(string launchPropertiesJSON)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("LaunchLease", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.LaunchLease(launchPropertiesJSON);
        }
        
        public virtual void LaunchLeaseFile(string launchPropertiesJSONFile)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("LaunchLeaseFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.LaunchLeaseFile(launchPropertiesJSONFile);
        }

        /// <summary>
        /// pGroupId is forwarded unchanged, and the int result comes straight from the control. The
        /// group operations in this block share that behaviour.
        /// </summary>
        public virtual int DisconnectSessions(string pGroupId)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("DisconnectSessions", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.DisconnectSessions(pGroupId);
            return ret;
        }
        
        public virtual int LogoffSessions(string pGroupId)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("LogoffSessions", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.LogoffSessions(pGroupId);
            return ret;
        }
        
        public virtual int SetSessionGroupId(string pGroupId)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetSessionGroupId", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.SetSessionGroupId(pGroupId);
            return ret;
        }
        
        public virtual int GetSessionHandle()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetSessionHandle", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetSessionHandle();
            return ret;
        }
        
        /// <summary>
        /// hSession is a plain int and is not checked against the handles returned by
        /// GetSessionHandle or GetSessionHandleByIndex.
        /// </summary>
        public virtual int SwitchSession(int hSession)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SwitchSession", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.SwitchSession(hSession);
            return ret;
        }
        
        public virtual int GetSessionCount()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetSessionCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetSessionCount();
            return ret;
        }
        
        /// <summary>
        /// index is not bounds-checked against GetSessionCount here. What an out-of-range index
        /// does is up to the control.
        /// </summary>
        public virtual int GetSessionHandleByIndex(int index)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetSessionHandleByIndex", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetSessionHandleByIndex(index);
            return ret;
        }
        
        public virtual int GetSessionGroupCount(string pGroupId)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetSessionGroupCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetSessionGroupCount(pGroupId);
            return ret;
        }

        public virtual void AboutBox()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }

        public virtual void ClearProps()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ClearProps", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ClearProps();
        }
        
        public virtual int GetPropCount()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetPropCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetPropCount();
            return ret;
        }
        
        public virtual void DeleteProp(string name)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("DeleteProp", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DeleteProp(name);
        }
        
        /// <summary>
        /// index is not checked against GetPropCount. Deleting by index may shift later indexes, so
        /// loops that delete while counting upward can skip entries.
        /// </summary>
        public virtual void DeletePropByIndex(int index)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("DeletePropByIndex", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DeletePropByIndex(index);
        }
        
        /// <summary>
        /// The by-index getters do no bounds checking. A count read from GetPropCount can become
        /// stale if properties are added or removed between calls.
        /// </summary>
        public virtual string GetPropNameByIndex(int index)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetPropNameByIndex", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string ret = this.ocx.GetPropNameByIndex(index);
            return ret;
        }
        
        public virtual void ResetProps()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ResetProps", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ResetProps();
        }
        
        /// <summary>
        /// The name/value pair goes straight to the control. Nothing is kept on the wrapper side,
        /// so GetPropValue always asks the control.
        /// </summary>
        public virtual void SetProp(string name, string value)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetProp", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetProp(name, value);
        }
        
        public virtual string GetPropValue(string name)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetPropValue", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string ret = this.ocx.GetPropValue(name);
            return ret;
        }
        
        public virtual string GetPropValueByIndex(int index)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetPropValueByIndex", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string ret = this.ocx.GetPropValueByIndex(index);
            return ret;
        }
        
        /// <summary>
        /// Connect returns nothing, so success or failure is not visible from this call. Status has
        /// to come from other calls such as IsConnected or GetLastError, or from the events above.
        /// </summary>
        public virtual void Connect()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Connect", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Connect();
        }
        
        public virtual void Disconnect()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Disconnect", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Disconnect();
        }
        
        public virtual void Logoff()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Logoff", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Logoff();
        }
        
        public virtual void LoadIcaFile(string file)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("LoadIcaFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.LoadIcaFile(file);
        }
        
        public virtual void RunPublishedApplication(string appName, string arguments)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("RunPublishedApplication", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RunPublishedApplication(appName, arguments);
        }
        
        /// <summary>
        /// action is an enum value forwarded without checking that it is a defined member.
        /// </summary>
        public virtual void SetSessionEndAction(WFICALib.ICASessionEndAction action)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetSessionEndAction", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetSessionEndAction(action);
        }
        
        public virtual bool IsConnected()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("IsConnected", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool ret = this.ocx.IsConnected();
            return ret;
        }
        
        public virtual string GetInterfaceVersion()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetInterfaceVersion", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string ret = this.ocx.GetInterfaceVersion();
            return ret;
        }
        
        public virtual string GetClientIdentification()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetClientIdentification", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string ret = this.ocx.GetClientIdentification();
            return ret;
        }
        
        /// <summary>
        /// The enum index is forwarded unchanged. An undefined enum value still reaches the
        /// control.
        /// </summary>
        public virtual string GetSessionString(WFICALib.ICASessionString index)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetSessionString", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string ret = this.ocx.GetSessionString(index);
            return ret;
        }
        
        public virtual int GetSessionCounter(WFICALib.ICASessionCounter index)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetSessionCounter", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetSessionCounter(index);
            return ret;
        }
        
        public virtual WFICALib.ICAEvent GetNotificationReason()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetNotificationReason", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            WFICALib.ICAEvent ret = this.ocx.GetNotificationReason();
            return ret;
        }
        
        public virtual void Startup()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Startup", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Startup();
        }
        
        public virtual int GetLastError()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetLastError", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetLastError();
            return ret;
        }
        
        public virtual int GetLastClientError()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetLastClientError", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetLastClientError();
            return ret;
        }
        
        /// <summary>
        /// The Scale methods return the control's int result without interpreting it. Callers
        /// decide what counts as success.
        /// </summary>
        public virtual int ScaleEnable()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ScaleEnable", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.ScaleEnable();
            return ret;
        }
        
        public virtual int ScaleDisable()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ScaleDisable", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.ScaleDisable();
            return ret;
        }
        
        public virtual int ScaleUp()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ScaleUp", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.ScaleUp();
            return ret;
        }
        
        public virtual int ScaleDown()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ScaleDown", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.ScaleDown();
            return ret;
        }
        
        /// <summary>
        /// width and height are forwarded without range checks. Zero or negative values reach the
        /// control as given.
        /// </summary>
        public virtual int ScaleSize(int width, int height)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ScaleSize", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.ScaleSize(width, height);
            return ret;
        }
        
        /// <summary>
        /// percent is not clamped or validated here.
        /// </summary>
        public virtual int ScalePercent(int percent)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ScalePercent", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.ScalePercent(percent);
            return ret;
        }
        
        public virtual int ScaleToFit()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ScaleToFit", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.ScaleToFit();
            return ret;
        }
        
        public virtual int ScaleDialog()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ScaleDialog", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.ScaleDialog();
            return ret;
        }
        
        /// <summary>
        /// channelNames is passed as a single string. Any splitting or format rules belong to the
        /// control, not this wrapper.
        /// </summary>
        public virtual int CreateChannels(string channelNames)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("CreateChannels", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.CreateChannels(channelNames);
            return ret;
        }
        
        /// <summary>
        /// dataSize travels separately from data and is never compared with data.Length here, so
        /// the caller must keep the two consistent. dataType is forwarded unchecked.
        /// </summary>
        public virtual int SendChannelData(string channelName, string data, int dataSize, WFICALib.ICAVCDataType dataType)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SendChannelData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.SendChannelData(channelName, data, dataSize, dataType);
            return ret;
        }
        
        public virtual int GetChannelCount()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetChannelCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetChannelCount();
            return ret;
        }
        
        /// <summary>
        /// channelIndex is not bounds-checked against GetChannelCount.
        /// </summary>
        public virtual string GetChannelName(int channelIndex)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetChannelName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string ret = this.ocx.GetChannelName(channelIndex);
            return ret;
        }
        
        /// <summary>
        /// channelName is forwarded unchanged. A name that was never created is not caught here.
        /// </summary>
        public virtual int GetChannelNumber(string channelName)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetChannelNumber", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetChannelNumber(channelName);
            return ret;
        }
        
        public virtual int GetGlobalChannelCount()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetGlobalChannelCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetGlobalChannelCount();
            return ret;
        }
        
        /// <summary>
        /// channelIndex is not bounds-checked against GetGlobalChannelCount.
        /// </summary>
        public virtual string GetGlobalChannelName(int channelIndex)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetGlobalChannelName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string ret = this.ocx.GetGlobalChannelName(channelIndex);
            return ret;
        }
    }
}

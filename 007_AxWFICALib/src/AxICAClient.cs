/*
 * Wraps a COM ActiveX control as a Windows Forms control, so a form can host it and read or write
 * its settings as ordinary .NET properties. AxHost creates the COM object from the class id given
 * to the base constructor. Each property here then forwards its get or set to the typed interface
 * held in ocx. Every accessor first checks that ocx is set and otherwise throws
 * AxHost.InvalidActiveXStateException, so property access works only while a COM interface is
 * attached. The delegate fields sit alongside for the control's event interface, and the
 * connection cookie is kept with them.
 */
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
        /// <summary>
        /// Typed interface of the hosted COM object. Every property below reads or writes through
        /// it, and a null value is treated as the control not being ready.
        /// </summary>
        private WFICALib.IICAClient ocx;
        private AxICAClientEventMulticaster eventMulticaster;
        /// <summary>
        /// AxHost.ConnectionPointCookie represents a connection made to a COM object's connection
        /// point. Keeping it in a field lets that connection be released later through the cookie's
        /// Disconnect method.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        /// <summary>
        /// Each delegate field from here on can hold a multicast chain of handlers. Fields typed
        /// with a WFICALib handler delegate require that library's signature, while those typed
        /// System.EventHandler use the standard sender-and-EventArgs signature.
        /// </summary>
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

        /// <summary>
        /// Passes the class id string to AxHost, which creates the COM object from it when the
        /// control is created. The same value appears in the ClsidAttribute on the class, so design
        /// time and run time refer to the same COM class.
        /// </summary>
        public AxICAClient() : base("238f6f83-b8b4-11cf-8771-00a024541ee3")
        {
            // Registers this class's AboutBox method as the callback AxHost invokes when asked to
            // show the control's about box.
            base.SetAboutBoxDelegate(new AxHost.AboutBoxDelegate(this.AboutBox));
        }

        /// <summary>
        /// Negative dispatch ids lie in COM's reserved range for standard properties, unlike the
        /// 0x400-based ids below. Browsable(true) keeps TabStop in the Properties window, while
        /// Hidden serialization stops the designer from writing its value into generated form code.
        /// </summary>
        [DispId(-516), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool TabStop
        {
            get
            {
                // A null ocx means there is no live COM interface to forward to. The wrapper then
                // throws InvalidActiveXStateException instead of letting a NullReferenceException
                // escape, and the exception records the property name and that this was a get.
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TabStop", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Returns the COM object's own tab-stop flag. Because a property with this name is
                // declared in AxICAClient, it hides Control.TabStop: code holding the instance as
                // a Control reads the Windows Forms flag instead of this one.
                return this.ocx.TabStop;
            }
            set
            {
                if (this.ocx == null)
                {
                    // The set path uses the same guard but reports PropertySet as the kind, so a
                    // failing assignment can be told apart from a failing read.
                    throw new AxHost.InvalidActiveXStateException("TabStop", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The value goes straight to the COM object with no check or conversion here, so
                // whatever the COM side accepts or rejects decides the outcome.
                this.ocx.TabStop = value;
            }
        }

        /// <summary>
        /// ReadyState, like TabStop, carries a negative id from the standard range. It is typed
        /// int, so the meaning of particular values belongs to the COM object, not to this wrapper.
        /// </summary>
        [DispId(-525), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int ReadyState
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ReadyState", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Each read calls into the COM object; nothing is cached in the wrapper. Two reads
                // in a row can therefore differ if the object changes state between them.
                return this.ocx.ReadyState;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ReadyState", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The assignment compiles only because the COM interface declares a setter for
                // ReadyState. The wrapper adds no restriction on which integer may be written.
                this.ocx.ReadyState = value;
            }
        }

        /// <summary>
        /// Ids from 0x400 upward number the control's own properties one after another. Address is
        /// 0x400, Application 0x401 and so on up to UpdatesAllowed at 0x423, with no gaps, so a new
        /// member placed between them would need the numbering kept in step with the COM interface.
        /// </summary>
        [DispId(0x400), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string Address
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Address", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // String properties cross the COM boundary as BSTRs and are marshalled by the
                // interop layer. A null BSTR from the COM side arrives here as a null string, not
                // an empty one, so callers should be ready for null.
                return this.ocx.Address;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Address", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Assigning null passes a null BSTR to the COM object, which is not the same as
                // assigning an empty string; the wrapper does not turn one into the other.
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

        /// <summary>
        /// Enum-typed properties such as this one use the WFICALib enum directly. Values pass
        /// through exactly as that library defines them, with no mapping or range check in the
        /// wrapper.
        /// </summary>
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
                // An enum value outside the defined members is still passed on unchanged, because
                // C# enums accept any value of their underlying type.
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
                // Border is a plain int forwarded both ways. No unit or range is imposed here.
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
                // Boolean properties like this report only what the COM object stores. The wrapper
                // keeps no copy of its own, so a value assigned before the COM object exists is
                // not remembered: the assignment throws instead.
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
                // Like every getter here, this read fails with InvalidActiveXStateException rather
                // than returning a default when the control is not attached. A caller wanting a
                // fallback value must check or catch itself.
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

        /// <summary>
        /// Connected has only a getter, so assigning it does not compile. Its value is fetched from
        /// the COM object on every read.
        /// </summary>
        [DispId(0x409), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool Connected
        {
            get
            {
                if (this.ocx == null)
                {
                    // The exception is raised with PropertyGet since there is no set path for this
                    // property.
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
                // DesiredColor returns the WFICALib color-depth enum exactly as the COM object
                // reports it.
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

        /// <summary>
        /// DesiredHRes and DesiredVRes are separate int properties. Setting one does not touch the
        /// other, and neither is range-checked here; for example, writing 0 or a negative number is
        /// forwarded as is.
        /// </summary>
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
                // Only the horizontal value is written here; the vertical value changes only
                // through DesiredVRes.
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

        /// <summary>
        /// CtlHeight forwards to the COM object's Height. A wrapper member named Height would hide
        /// Control.Height, the host window's pixel height, so the two stay distinct: resizing the
        /// form control does not go through this property, and this property has no setter.
        /// </summary>
        [DispId(0x413), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int CtlHeight
        {
            get
            {
                if (this.ocx == null)
                {
                    // The name passed to the exception is CtlHeight, the wrapper's name, not the
                    // COM member's name. When renaming a property, keep this first argument in
                    // step, since it is what appears in the message.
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
                // ICAFile, like the other string settings, is stored only on the COM side. Reading
                // it back returns what the COM object holds, which may differ from what was
                // assigned if the object alters it.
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
                // IconIndex is an int forwarded unchanged; this wrapper does not relate it to
                // IconPath.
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

        /// <summary>
        /// NotificationReason is read-only and typed with the WFICALib event enum. Its value is
        /// whatever the COM object holds at the moment of the read, so reading it later may give a
        /// different value.
        /// </summary>
        [DispId(0x41a), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ICAEvent NotificationReason
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("NotificationReason", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // No setter exists, so only the COM object can change this value.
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
                // SessionEndAction uses a WFICALib enum in both directions, so the value read back
                // is of the same type as the one written.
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

        /// <summary>
        /// Start is an ordinary read-write bool. Setting it only stores the flag on the COM object
        /// through the interface, and any effect of that flag happens on the COM side.
        /// </summary>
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
                // The set, like every set here, is a single call to the COM interface with no
                // ordering enforced against other properties.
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

        /// <summary>
        /// UIActive is the COM object's own flag and is separate from the focus state Windows Forms
        /// tracks for the host window. Setting it only forwards the value.
        /// </summary>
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

        /// <summary>
        /// UpdatesAllowed follows the same get-and-set forwarding as the rest, with the last id in
        /// the sequence, 0x423.
        /// </summary>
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
                // The final property works like the others: once ocx is non-null, the value is
                // handed straight to the COM object and nothing else in the wrapper changes.
                this.ocx.UpdatesAllowed = value;
            }
        }
    }
}

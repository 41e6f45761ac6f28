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
            // The getter keeps no cached copy. Every read asks the COM object, so the result
            // reflects any change the control made to its own mode.
            get {
                // A null ocx means the wrapper has no live ActiveX instance behind it. The check
                // turns what would be a NullReferenceException into
                // AxHost.InvalidActiveXStateException, which names the property and says whether a
                // get or a set failed.
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ScalingMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ScalingMode;
            }
            // The enum value is handed to the COM interface unchanged. Any range checking on it
            // happens inside the control, not in this wrapper.
            set {
                if ((this.ocx == null)) {
                    // PropertySet here, against PropertyGet in the getter, lets a caller who
                    // catches the exception tell which direction of access was attempted.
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
            // Like every property in this class, this one is marked Hidden for designer
            // serialization. The form designer therefore writes no assignment for it into
            // generated code, and a value must be assigned in code once the control exists.
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ScalingHeight", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The int crosses the COM boundary as is. DispId(1112) on the declaration is the
                // dispatch identifier this member is bound to in the control's interface.
                return this.ocx.ScalingHeight;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ScalingHeight", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The wrapper raises no change notification of its own when this is set. Any
                // reaction to a new height, such as a redraw, is up to the control.
                this.ocx.ScalingHeight = value;
            }
        }

        /// <summary>
        ///Specifies the scaling width of the control view.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1115)]
        public virtual int ScalingWidth {
            // Height and width are separate COM members. A caller needing both sizes makes two
            // independent calls, each with its own null guard.
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ScalingWidth", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // No arithmetic is done on the returned value. Whatever the control reports is
                // what the caller gets.
                return this.ocx.ScalingWidth;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ScalingWidth", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Setting the width does not touch ScalingHeight or ScalingPercent in this
                // wrapper. Keeping the three consistent is left to the caller and the control.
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
                // Returned unchanged from the COM object. The wrapper neither clamps nor converts
                // it, so the unit is whatever the control uses.
                return this.ocx.ScalingPercent;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ScalingPercent", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // A zero, negative or very large int reaches the control exactly as given. No
                // range check stands between the caller and the COM setter.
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
                // Reading this flag before the ActiveX object is attached throws rather than
                // returning a default of false, so code probing it early must expect the
                // exception.
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Scrollbars", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Scrollbars;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Scrollbars", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The .NET bool is passed straight to the interop interface, which declares the
                // member as bool.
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
                // The polling interval comes back in whatever unit the control uses. The wrapper
                // does no unit conversion in either direction.
                return this.ocx.MouseTimer;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MouseTimer", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Writes go straight to the COM object, so a new interval takes effect only as far
                // as the control itself applies it.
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
                // Kept apart from MouseTimer. Each timer interval is its own COM member with its
                // own dispatch identifier, 1109 here against 1110.
                return this.ocx.KeyboardTimer;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("KeyboardTimer", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // As with the mouse timer, the value is forwarded without checks. A value of zero
                // is sent as zero.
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
                // The port is read as a plain int from the control. No default is substituted by
                // the wrapper when the control reports zero.
                return this.ocx.ICAPortNumber;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ICAPortNumber", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Any int is accepted here, including values outside the 0 to 65535 TCP port range
                // such as 70000. Whether such a value is rejected is decided by the COM object.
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
                // The flag is read fresh from the control on each access.
                return this.ocx.DoNotUseDefaultCSL;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("DoNotUseDefaultCSL", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The wrapper only stores the bool on the control. What the control does with its
                // default component list when the flag is true happens inside the COM object.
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
                // The address string is returned as the control holds it, with no parsing or
                // validation by the wrapper.
                return this.ocx.LocTCPBrowserAddress;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LocTCPBrowserAddress", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // A null or empty string is forwarded unchanged. Whether the control treats null
                // like an empty address depends on the control.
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
                // Separate from the TCP address. Each transport has its own COM member, so reading
                // this one says nothing about LocTCPBrowserAddress.
                return this.ocx.LocNETBIOSBrowserAddress;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LocNETBIOSBrowserAddress", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The string is passed as is. The wrapper does not check that it holds an IP
                // address despite the property's description.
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
                // Returned without modification from the COM interface.
                return this.ocx.LocIPXBrowserAddress;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LocIPXBrowserAddress", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Forwarded unchanged, like the other Loc*BrowserAddress setters. Setting one
                // transport's address leaves the others as they were.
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
                // Distinct from HttpBrowserAddress, which is bound to DispId 1091 rather than
                // 1103. The two are independent members on the control.
                return this.ocx.LocHTTPBrowserAddress;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LocHTTPBrowserAddress", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Assigning here does not update HttpBrowserAddress through the wrapper. Each is
                // written only by its own setter.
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
                // The protocol is carried as free text, not as an enum, so the wrapper gives no
                // compile-time check of allowed values.
                return this.ocx.BrowserProtocol;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BrowserProtocol", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Any string, including an unrecognised protocol name, reaches the control. The
                // wrapper performs no lookup against known protocols.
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
                // Read directly from the control. An unset address comes back in whatever form the
                // control returns, such as empty or null.
                return this.ocx.HttpBrowserAddress;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("HttpBrowserAddress", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Forwarded unchanged to the COM member bound to DispId 1091.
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
                // The encryption level is a string on the interface, not a numeric or enum level,
                // so callers pass the text form the control expects.
                return this.ocx.EncryptionLevelSession;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("EncryptionLevelSession", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The wrapper does not validate the level name. An unknown value is handed to the
                // control, which decides how to treat it.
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
            // The control stores colors as an OLE color integer, marked by ComAliasName as
            // System.UInt32. This property converts on every read and write instead of storing a
            // Color itself.
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("TextColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // GetColorFromOleColor turns the control's integer into a Color. For an RGB value
                // the low byte is red, the next green and the next blue, so 0x00332211 comes back
                // as R=0x11, G=0x22, B=0x33.
                return AxHost.GetColorFromOleColor(this.ocx.TextColor);
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("TextColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // GetOleColorFromColor packs the Color into the same layout, so
                // Color.FromArgb(0x11, 0x22, 0x33) is sent as 0x00332211. The OLE value has no
                // alpha channel, so any transparency in the assigned Color is not part of what the
                // control receives.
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
                // Uses the same OLE color conversion as TextColor. A value read back is rebuilt
                // from the integer, not the Color object originally assigned.
                return AxHost.GetColorFromOleColor(this.ocx.BorderColor);
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BorderColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Pure red, Color.FromArgb(255, 0, 0), becomes 0x000000FF after conversion,
                // because red occupies the lowest byte of an OLE RGB value.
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
                // Converted from the control's integer on each read. Two reads with no set in
                // between yield equal colors only if the control's stored value did not change.
                return AxHost.GetColorFromOleColor(this.ocx.BackgroundColor);
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BackgroundColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Pure blue, Color.FromArgb(0, 0, 255), becomes 0x00FF0000, since blue sits in the
                // third byte of the OLE value.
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
                // Reports the control's current flag. The wrapper does not track whether a launch
                // has already happened.
                return this.ocx.Launch;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Launch", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Only the flag is changed here. The wrapper itself starts nothing when it is set
                // to true.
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
                // The title is whatever string the control currently holds.
                return this.ocx.Title;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Title", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Forwarded unchanged. An empty or null title reaches the control as given.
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
                // Each log switch is a separate COM member. This one, at DispId 1082, reads only
                // the transmit flag.
                return this.ocx.LogTransmit;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LogTransmit", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Setting this flag does not set LogFile. The log file name is configured through
                // its own property.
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
                // Independent of LogTransmit. Turning on one direction of data logging leaves the
                // other as it was.
                return this.ocx.LogReceive;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LogReceive", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Forwarded straight to the control. Any effect on an open log is handled inside
                // the COM object.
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
                // Read fresh from the control on each access, like the other log switches.
                return this.ocx.LogKeyboard;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LogKeyboard", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The bool is passed through. The wrapper does not check that a log file name has
                // been set first.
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
                // Returns the control's flush flag. The wrapper performs no flushing of its own.
                return this.ocx.LogFlush;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LogFlush", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Only the setting is changed here. When the control acts on it is up to the
                // control.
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
                // The file name is returned as the control holds it. The wrapper does not resolve
                // relative paths or check that the file exists.
                return this.ocx.LogFile;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LogFile", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // A path is forwarded unchanged, including null or an empty string. Any file
                // creation or opening is done by the control, not here.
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
                // Separate from the other log switches. Each category of logging is enabled
                // through its own member.
                return this.ocx.LogErrors;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LogErrors", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Forwarded to the COM member bound to DispId 1077.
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
                // Reads only the connection-logging switch.
                return this.ocx.LogConnect;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LogConnect", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The bool is handed through unchanged.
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
                // Reports whether the control appends to the log, as the control currently holds
                // it.
                return this.ocx.LogAppend;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LogAppend", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The wrapper forwards the flag. What happens to an existing file's contents is up
                // to the control.
                this.ocx.LogAppend = value;
            }
        }

        /// <summary>
        ///Contains the version number of the Web client.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1072)]
        public virtual string ClientVersion {
            // Read-only: there is no setter, so assigning ClientVersion is a compile error. The
            // string comes straight from the control.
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
            // Also read-only. The path is reported by the control and cannot be changed through
            // this wrapper.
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
            // The ini path is returned exactly as stored on the control, with no normalisation.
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
                // The wrapper does not check that the file exists before passing its path on.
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
                // Read directly from the COM member bound to DispId 1069.
                return this.ocx.ModuleIni;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ModuleIni", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Forwarded unchanged. Null and empty strings are not intercepted.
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
                // Returned as the control holds it, with no path processing.
                return this.ocx.AppsrvIni;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AppsrvIni", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The path string goes straight to the control. Existence and format checks, if
                // any, are the control's own.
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
                // Reads the control's current work directory. This is a control setting, separate
                // from the process's current directory.
                return this.ocx.WorkDirectory;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("WorkDirectory", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Setting this changes only the control's member. The wrapper does not change the
                // process working directory.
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
                // The driver name is a plain string passed through from the control.
                return this.ocx.WinstationDriver;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("WinstationDriver", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Any string is accepted and forwarded. The wrapper does not check it against a
                // list of drivers.
                this.ocx.WinstationDriver = value;
            }
        }

        /// <summary>
        ///Contains the width of the control.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1063)]
        public virtual int CtlWidth {
            // Read-only. It is named CtlWidth so it does not collide with the Width that AxHost
            // inherits from Control, which sizes the hosting window.
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CtlWidth", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Reads the COM object's own Width member rather than a member named CtlWidth. The
                // value is the control's idea of its width, which need not match the host window's
                // Width.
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
                // The flag is read from the control on every access.
                return this.ocx.VSLAllowed;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("VSLAllowed", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Forwarded to the control unchanged.
                this.ocx.VSLAllowed = value;
            }
        }

        /// <summary>
        ///Contains the version of the ICA Client control.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1061)]
        public virtual string Version {
            // Read-only, with no setter. This is a different member from ClientVersion, at DispId
            // 1061 against 1072, so the two strings may differ.
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Version", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Returned directly. The wrapper does not parse the version string.
                return this.ocx.Version;
            }
        }

        /// <summary>
        ///Used to store the user name for autologin.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1060)]
        public virtual string Username {
            // The user name is read back from the control exactly as stored.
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
                // The string, including null or an empty value, is handed to the control as is. It
                // is kept only in the COM object, not in the wrapper.
                this.ocx.Username = value;
            }
        }
    }
}

#pragma warning restore 1591

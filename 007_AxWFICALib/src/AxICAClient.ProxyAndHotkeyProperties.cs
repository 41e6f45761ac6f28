#pragma warning disable 1591

namespace AxWFICALib
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class AxICAClient : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// The DispId attribute records the dispatch identifier of the control member this property
        /// maps to; every property in this file carries a different value.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1116)]
        public virtual string VirtualChannels
        {
            // Nothing is cached in the wrapper, so each read is a fresh call into the control, and
            // two reads in a row can differ if the control changed the value in between.
            get
            {
                // Checking first turns a null ocx into an InvalidActiveXStateException that names
                // the property, instead of the NullReferenceException the forwarding line would
                // raise.
                if ((this.ocx == null))
                {
                    // PropertyGet here and PropertySet in the setter let a handler tell a failed
                    // read from a failed write, since both throws carry the same property name.
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VirtualChannels", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.VirtualChannels;
            }
            set
            {
                // The guard runs before any assignment, so with no control the new value is
                // dropped and the caller sees only the exception.
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VirtualChannels", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // A null or empty string is forwarded as it is; whether the control accepts it is
                // decided on the other side, not here.
                this.ocx.VirtualChannels = value;
            }
        }

        /// <summary>
        /// DispId may come before or after DesignerSerializationVisibility, as it does across this
        /// file; the order of the attributes has no effect.
        /// </summary>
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
                // The int is returned exactly as the control reports it, with no mapping to bool
                // or an enum, so callers compare raw values.
                return this.ocx.UseAlternateAddress;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UseAlternateAddress", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // No range check is made: zero, negative and very large values all reach the
                // control, and only the control can refuse them.
                this.ocx.UseAlternateAddress = value;
            }
        }

        /// <summary>
        /// With serialization hidden, a value entered for this property in the designer is not
        /// written out as an assignment in generated code, so runtime code has to set it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1118)]
        public virtual int BrowserRetry
        {
            // The getter only guards and forwards; an error raised by the control during the call
            // is not caught here and reaches the caller.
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
                // Assignment is a single call on the control; if it fails, nothing in this wrapper
                // rolls back or remembers the value that was attempted.
                this.ocx.BrowserRetry = value;
            }
        }

        /// <summary>
        /// Like every property here it is virtual, so a subclass can override it to add a range
        /// check before calling base; the base accessors check only for a null ocx.
        /// </summary>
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
                // The number keeps whatever unit the control uses; no conversion of any kind is
                // applied on the way out.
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

        /// <summary>
        /// Same shape as its neighbours: an int read and written straight through, with the null
        /// check repeated in both accessors rather than shared.
        /// </summary>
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
                // Whatever int the caller passes is handed over unchanged; the wrapper keeps no
                // copy, so the control's own value is the only one.
                this.ocx.LanaNumber = value;
            }
        }

        /// <summary>
        /// The version is carried as a plain int and passed through raw; nothing here limits it to
        /// particular numbers.
        /// </summary>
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

        /// <summary>
        /// A host name travels as a plain string; the wrapper does not resolve, trim or check it.
        /// </summary>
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
                // Assigning a new host only updates the control's value; this wrapper opens no
                // connection and checks nothing about the name.
                this.ocx.ICASOCKSProxyHost = value;
            }
        }

        /// <summary>
        /// Declared as int, a wider range than a port number needs, yet nothing here narrows it:
        /// 70000 or -1 is passed on exactly as given.
        /// </summary>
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
                // Reading returns whatever the control holds, which can differ from the last value
                // set through this property if the control adjusted it.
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

        /// <summary>
        /// Putting both attributes in one bracket, separated by a comma, is the same as the
        /// two-bracket form used elsewhere in this file.
        /// </summary>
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
                // The string is handed straight to the control; this wrapper never stores it in a
                // field of its own.
                this.ocx.ICASOCKSRFC1929Username = value;
            }
        }

        /// <summary>
        /// Another int forwarded raw; its meaning and unit belong to the control.
        /// </summary>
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
                // The set passes the int straight through, so a timeout of zero reaches the
                // control as zero, and what zero means is up to the control.
                this.ocx.ICASOCKSTimeout = value;
            }
        }

        /// <summary>
        /// A bool forwarded both ways; true and false reach the control exactly as given, with no
        /// extra state kept alongside.
        /// </summary>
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
                // Changing this flag only writes to the control; nothing here reconnects or
                // re-reads any other property in response.
                this.ocx.SSLEnable = value;
            }
        }

        /// <summary>
        /// Uses the same string pass-through as the other host properties, with the same null check
        /// in front.
        /// </summary>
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

        /// <summary>
        /// The whole value goes across as one string; no splitting or parsing of its parts is done
        /// in this wrapper.
        /// </summary>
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
                // Reading gives back the control's current string, so any change the control makes
                // to a value on set shows up here, not in the wrapper.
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

        /// <summary>
        /// The int is not treated as a count or a flag here; it is passed to and read from the
        /// control as a bare number.
        /// </summary>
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

        /// <summary>
        /// Set and read as one string, with no case folding or comparison done here.
        /// </summary>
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

        /// <summary>
        /// Another string forwarded without change; the null guard is the only code between caller
        /// and control.
        /// </summary>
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
                // The new name is only forwarded; no other property is cleared or reset alongside
                // it.
                this.ocx.AUTHUsername = value;
            }
        }

        /// <summary>
        /// Typed as string rather than an enum, so any text compiles and passes through; only the
        /// control can decide that a value is not valid.
        /// </summary>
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

        /// <summary>
        /// Only the flag is forwarded; nothing in this wrapper resizes or lays out the host control
        /// when it changes.
        /// </summary>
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
                // The new flag is written at once rather than deferred until layout or handle
                // creation, so the null check alone decides whether the call happens at all.
                this.ocx.AutoScale = value;
            }
        }

        /// <summary>
        /// A bool passed through like the flag above, with whatever work it controls done inside
        /// the control rather than here.
        /// </summary>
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

        /// <summary>
        /// The hotkeys come as ten numbered pairs, each with a Char property and a Shift property.
        /// Every half is set by its own call, so nothing here keeps a pair consistent, and one half
        /// can change while the other is left as it was.
        /// </summary>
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

        /// <summary>
        /// The Shift half of pair 1 is a separate string property; setting it neither reads nor
        /// touches Hotkey1Char.
        /// </summary>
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

        /// <summary>
        /// DispIds follow a fixed step across the pairs: pair N uses 1137 + 2N for Char and 1138 +
        /// 2N for Shift, so pair 2 gets 1141 and 1142 and pair 10 gets 1157 and 1158.
        /// </summary>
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
                // Each read crosses to the control, so reading all twenty hotkey properties makes
                // twenty separate calls, not one batched call.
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

        /// <summary>
        /// Pair 3 has the same layout; when the control is missing, the exception names
        /// Hotkey3Char, so the failing half can be told apart from the rest.
        /// </summary>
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
                // The string is forwarded as given; a multi-character or empty string is not
                // rejected by this wrapper.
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

        /// <summary>
        /// From pair 4 on, the pattern is unchanged. Adding a pair means copying both properties
        /// with the next two DispIds and updating the name string in all four throws.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1145)]
        public virtual string Hotkey4Char
        {
            get
            {
                if ((this.ocx == null))
                {
                    // The name passed here is a string literal, so it points at the right member
                    // only while it matches the property, and renaming the property does not
                    // update it.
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

        /// <summary>
        /// The halves of pair 5 use different attribute forms, two brackets here and one bracket on
        /// Hotkey5Shift, with no difference in effect.
        /// </summary>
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
                // If the control returns null or an empty string, this getter passes it back as
                // is, without substituting a default.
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

        /// <summary>
        /// Pair 6 uses the same get and set guards; neither accessor depends on any other hotkey
        /// property having been set first.
        /// </summary>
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
                // The setter returns only after the control's setter returns, so any delay inside
                // the control is felt by the caller on this thread.
                this.ocx.Hotkey6Shift = value;
            }
        }

        /// <summary>
        /// Pair 7 Char; each half of a pair is its own public virtual property, so overriding one
        /// half does not change the other.
        /// </summary>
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

        /// <summary>
        /// Pair 8 keeps the pattern, with DispIds 1153 and 1154 from the 1137 + 2N and 1138 + 2N
        /// step.
        /// </summary>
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
                    // With no control present, this get throws rather than returning null or an
                    // empty string, so callers that read values early must be ready for the
                    // exception.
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

        /// <summary>
        /// Pair 9 Char, DispId 1155; same guard and same pass-through as the pairs before it.
        /// </summary>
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
                // No event is raised by the wrapper when a value changes; any notification would
                // have to come from the control itself.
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
                // Setting it forwards only this one half; the paired Hotkey9Char keeps whatever
                // value it already had.
                this.ocx.Hotkey9Shift = value;
            }
        }

        /// <summary>
        /// Pair 10 is the last numbered pair, and its two DispIds, 1157 and 1158, are the highest
        /// in this file.
        /// </summary>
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

        /// <summary>
        /// Hotkey10Shift ends the list. Like every other property here, each access checks ocx
        /// afresh, so if ocx becomes null between two calls, the next access throws.
        /// </summary>
        [DispId(1158), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string Hotkey10Shift
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Hotkey10Shift", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The getter has no side effects in the wrapper and touches no other property
                // while reading.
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

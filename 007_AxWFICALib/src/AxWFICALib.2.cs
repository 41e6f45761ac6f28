namespace AxWFICALib
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;



    public class _IWindowEvents_OnMoveEvent
    {

        public int xPos;

        public int yPos;

        public _IWindowEvents_OnMoveEvent(int xPos, int yPos)
        {
            this.xPos = xPos;
            this.yPos = yPos;
        }
    }

    public delegate void _IWindowEvents_OnMoveEventHandler(object sender, _IWindowEvents_OnMoveEvent e);



    public class _IWindowEvents_OnSizeEvent
    {

        public int width;

        public int height;

        public _IWindowEvents_OnSizeEvent(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public delegate void _IWindowEvents_OnSizeEventHandler(object sender, _IWindowEvents_OnSizeEvent e);











    public class _IWindowEvents_OnCaptionChangeEvent
    {

        public string caption;

        public _IWindowEvents_OnCaptionChangeEvent(string caption)
        {
            this.caption = caption;
        }
    }

    public delegate void _IWindowEvents_OnCaptionChangeEventHandler(object sender, _IWindowEvents_OnCaptionChangeEvent e);



    public class _IWindowEvents_OnStyleChangeEvent
    {

        public int style;

        public int extendedStyle;

        public _IWindowEvents_OnStyleChangeEvent(int style, int extendedStyle)
        {
            this.style = style;
            this.extendedStyle = extendedStyle;
        }
    }

    public delegate void _IWindowEvents_OnStyleChangeEventHandler(object sender, _IWindowEvents_OnStyleChangeEvent e);



    public class _IWindowEvents_OnSmallIconChangeEvent
    {

        public string smallIconHash;

        public _IWindowEvents_OnSmallIconChangeEvent(string smallIconHash)
        {
            this.smallIconHash = smallIconHash;
        }
    }

    public delegate void _IWindowEvents_OnSmallIconChangeEventHandler(object sender, _IWindowEvents_OnSmallIconChangeEvent e);



    public class _IWindowEvents_OnLargeIconChangeEvent
    {

        public string largeIconHash;

        public _IWindowEvents_OnLargeIconChangeEvent(string largeIconHash)
        {
            this.largeIconHash = largeIconHash;
        }
    }

    public delegate void _IWindowEvents_OnLargeIconChangeEventHandler(object sender, _IWindowEvents_OnLargeIconChangeEvent e);




    [ClassInterface(ClassInterfaceType.None)]
    public class AxwindowEventMulticaster : WFICALib._IWindowEvents
    {

        private Axwindow parent;

        public AxwindowEventMulticaster(Axwindow parent)
        {
            this.parent = parent;
        }



        public virtual void OnMove(int xPos, int yPos)
        {
            _IWindowEvents_OnMoveEvent e = new _IWindowEvents_OnMoveEvent(xPos, yPos);
            parent.RaiseOnOnMove(parent, e);
        }

        public virtual void OnSize(int width, int height)
        {
            _IWindowEvents_OnSizeEvent e = new _IWindowEvents_OnSizeEvent(width, height);
            parent.RaiseOnOnSize(parent, e);
        }

        public virtual void OnActivate()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnActivate(parent, e);
        }

        public virtual void OnDeactivate()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnDeactivate(parent, e);
        }

        public virtual void OnMinimize()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnMinimize(parent, e);
        }

        public virtual void OnCaptionChange(string caption)
        {
            _IWindowEvents_OnCaptionChangeEvent e = new _IWindowEvents_OnCaptionChangeEvent(caption);
            parent.RaiseOnOnCaptionChange(parent, e);
        }

        public virtual void OnStyleChange(int style, int extendedStyle)
        {
            _IWindowEvents_OnStyleChangeEvent e = new _IWindowEvents_OnStyleChangeEvent(style, extendedStyle);
            parent.RaiseOnOnStyleChange(parent, e);
        }

        public virtual void OnSmallIconChange(string smallIconHash)
        {
            _IWindowEvents_OnSmallIconChangeEvent e = new _IWindowEvents_OnSmallIconChangeEvent(smallIconHash);
            parent.RaiseOnOnSmallIconChange(parent, e);
        }

        public virtual void OnLargeIconChange(string largeIconHash)
        {
            _IWindowEvents_OnLargeIconChangeEvent e = new _IWindowEvents_OnLargeIconChangeEvent(largeIconHash);
            parent.RaiseOnOnLargeIconChange(parent, e);
        }

        public virtual void OnDestroy()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnDestroy(parent, e);
        }
    }

    [DefaultEvent("OnWindowCreate"), System.Windows.Forms.AxHost.ClsidAttribute("{1da5fbd9-3ed4-4617-9a95-334789a2b52a}")]
    [DesignTimeVisibleAttribute(true)]
    public class AxSession : System.Windows.Forms.AxHost
    {

        private WFICALib.ISession ocx;

        private AxSessionEventMulticaster eventMulticaster;

        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        public AxSession() : 
                base("1da5fbd9-3ed4-4617-9a95-334789a2b52a")
        {

        }

        [DispIdAttribute(1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(false)]
        public virtual WFICALib.Windows TopLevelWindows
        {
            get
            {
                if ((object)ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TopLevelWindows", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.TopLevelWindows;
            }
        }

        [BrowsableAttribute(false)]
        [DispIdAttribute(2)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual WFICALib.Mouse Mouse
        {
            get
            {
                if ((object)ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Mouse", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Mouse;
            }
        }

        [DispIdAttribute(3)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(false)]
        public virtual WFICALib.Keyboard Keyboard
        {
            get
            {
                if ((object)ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Keyboard", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Keyboard;
            }
        }

        [BrowsableAttribute(false)]
        [DispIdAttribute(4)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual WFICALib.window ForegroundWindow
        {
            get
            {
                if ((object)ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ForegroundWindow", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ForegroundWindow;
            }
        }

        [DispIdAttribute(5)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ReplayMode
        {
            get
            {
                if ((object)ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReplayMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ReplayMode;
            }
            set
            {
                if ((object)ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReplayMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ReplayMode = value;
            }
        }



        public event _ISessionEvents_OnWindowCreateEventHandler OnWindowCreate;

        public event _ISessionEvents_OnWindowDestroyEventHandler OnWindowDestroy;

        public event _ISessionEvents_OnPingAckEventHandler OnPingAck;

        public event _ISessionEvents_OnWindowForegroundEventHandler OnWindowForeground;



        public virtual WFICALib.ScreenShot CreateFullScreenShot()
        {
            if ((object)ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CreateFullScreenShot", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            WFICALib.ScreenShot ret = ocx.CreateFullScreenShot();
            return ret;
        }

        public virtual WFICALib.ScreenShot CreateScreenShot(int x, int y, int width, int height)
        {
            if ((object)ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CreateScreenShot", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            WFICALib.ScreenShot ret = ocx.CreateScreenShot(x, y, width, height);
            return ret;
        }

        public virtual void SendPingRequest(string pingInfo)
        {
            if ((object)ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendPingRequest", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SendPingRequest(pingInfo);
        }



        protected override void CreateSink()
        {

            try
            {
                eventMulticaster = new AxSessionEventMulticaster(this);
                cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(WFICALib._ISessionEvents));
            }
            catch
            {
            }
        }

        protected override void DetachSink()
        {
            try
            {
                cookie.Disconnect();
            }
            catch
            {
            }
        }

        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = ((WFICALib.ISession)(this.GetOcx()));
            }
            catch
            {
            }
        }

        internal void RaiseOnOnWindowCreate(object sender, _ISessionEvents_OnWindowCreateEvent e)
        {
            if (OnWindowCreate != null)
            {
                OnWindowCreate(sender, e);
            }
        }

        internal void RaiseOnOnWindowDestroy(object sender, _ISessionEvents_OnWindowDestroyEvent e)
        {
            if (OnWindowDestroy != null)
            {
                OnWindowDestroy(sender, e);
            }
        }

        internal void RaiseOnOnPingAck(object sender, _ISessionEvents_OnPingAckEvent e)
        {
            if (OnPingAck != null)
            {
                OnPingAck(sender, e);
            }
        }

        internal void RaiseOnOnWindowForeground(object sender, _ISessionEvents_OnWindowForegroundEvent e)
        {
            if (OnWindowForeground != null)
            {
                OnWindowForeground(sender, e);
            }
        }
    }

    public class _ISessionEvents_OnWindowCreateEvent
    {

        public WFICALib.window window;

        public _ISessionEvents_OnWindowCreateEvent(WFICALib.window window)
        {
            this.window = window;
        }
    }

    public delegate void _ISessionEvents_OnWindowCreateEventHandler(object sender, _ISessionEvents_OnWindowCreateEvent e);



    public class _ISessionEvents_OnWindowDestroyEvent
    {

        public WFICALib.window window;

        public _ISessionEvents_OnWindowDestroyEvent(WFICALib.window window)
        {
            this.window = window;
        }
    }

    public delegate void _ISessionEvents_OnWindowDestroyEventHandler(object sender, _ISessionEvents_OnWindowDestroyEvent e);



    public class _ISessionEvents_OnPingAckEvent
    {

        public string pingInfo;

        public int roundTripTime;

        public _ISessionEvents_OnPingAckEvent(string pingInfo, int roundTripTime)
        {
            this.pingInfo = pingInfo;
            this.roundTripTime = roundTripTime;
        }
    }

    public delegate void _ISessionEvents_OnPingAckEventHandler(object sender, _ISessionEvents_OnPingAckEvent e);



    public class _ISessionEvents_OnWindowForegroundEvent
    {

        public int windowID;

        public _ISessionEvents_OnWindowForegroundEvent(int windowID)
        {
            this.windowID = windowID;
        }
    }

    public delegate void _ISessionEvents_OnWindowForegroundEventHandler(object sender, _ISessionEvents_OnWindowForegroundEvent e);







    [ClassInterface(ClassInterfaceType.None)]
    public class AxSessionEventMulticaster : WFICALib._ISessionEvents
    {

        private AxSession parent;

        public AxSessionEventMulticaster(AxSession parent)
        {
            this.parent = parent;
        }



        public virtual void OnWindowCreate(WFICALib.window window)
        {
            _ISessionEvents_OnWindowCreateEvent e = new _ISessionEvents_OnWindowCreateEvent(window);
            parent.RaiseOnOnWindowCreate(parent, e);
        }

        public virtual void OnWindowDestroy(WFICALib.window window)
        {
            _ISessionEvents_OnWindowDestroyEvent e = new _ISessionEvents_OnWindowDestroyEvent(window);
            parent.RaiseOnOnWindowDestroy(parent, e);
        }

        public virtual void OnPingAck(string pingInfo, int roundTripTime)
        {
            _ISessionEvents_OnPingAckEvent e = new _ISessionEvents_OnPingAckEvent(pingInfo, roundTripTime);
            parent.RaiseOnOnPingAck(parent, e);
        }

        public virtual void OnWindowForeground(int windowID)
        {
            _ISessionEvents_OnWindowForegroundEvent e = new _ISessionEvents_OnWindowForegroundEvent(windowID);
            parent.RaiseOnOnWindowForeground(parent, e);
        }
    }

    [DefaultProperty("Item")]
    [System.Windows.Forms.AxHost.ClsidAttribute("{30dbf909-6147-46c8-b02c-96b460712ed3}")]
    [DesignTimeVisibleAttribute(true)]
    public class AxWindows : System.Windows.Forms.AxHost, System.Collections.IEnumerable
    {

        private WFICALib.IWindows ocx;

        public AxWindows() : 
                base("30dbf909-6147-46c8-b02c-96b460712ed3")
        {
        }

        [DispIdAttribute(0)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(false)]
        public virtual WFICALib.window this[int n]
        {
            get
            {
                if ((object)ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Item", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx[n];
            }
        }

        [DispIdAttribute(1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Count
        {
            get
            {
                if ((object)ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Count", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Count;
            }
        }



        public virtual System.Collections.IEnumerator GetEnumerator()
        {
            if ((object)ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetEnumerator", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.Collections.IEnumerator ret = ocx.GetEnumerator();
            return ret;
        }



        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = ((WFICALib.IWindows)(this.GetOcx()));
            }
            catch
            {
            }
        }
    }

    public class _IICAClientEvents_OnChannelDataReceivedEvent
    {

        public int hwnd;

        public _IICAClientEvents_OnChannelDataReceivedEvent(int hwnd)
        {
            this.hwnd = hwnd;
        }
    }

    public delegate void _IICAClientEvents_OnChannelDataReceivedEventHandler(object sender, _IICAClientEvents_OnChannelDataReceivedEvent e);



    public class _IICAClientEvents_OnClickEvent
    {

        public int hwnd;

        public int idItem;

        public _IICAClientEvents_OnClickEvent(int hwnd, int idItem)
        {
            this.hwnd = hwnd;
            this.idItem = idItem;
        }
    }

    public delegate void _IICAClientEvents_OnClickEventHandler(object sender, _IICAClientEvents_OnClickEvent e);



    public class _IICAClientEvents_OnDisconnectSessionsEvent
    {

        public string sessionList;

        public _IICAClientEvents_OnDisconnectSessionsEvent(string sessionList)
        {
            this.sessionList = sessionList;
        }
    }

    public delegate void _IICAClientEvents_OnDisconnectSessionsEventHandler(object sender, _IICAClientEvents_OnDisconnectSessionsEvent e);



    public class _IICAClientEvents_OnDisconnectSessionsFailedEvent
    {

        public string sessionList;

        public _IICAClientEvents_OnDisconnectSessionsFailedEvent(string sessionList)
        {
            this.sessionList = sessionList;
        }
    }

    public delegate void _IICAClientEvents_OnDisconnectSessionsFailedEventHandler(object sender, _IICAClientEvents_OnDisconnectSessionsFailedEvent e);



    public class _IICAClientEvents_OnLeaseLaunchEventEvent
    {

        public string reason;

        public _IICAClientEvents_OnLeaseLaunchEventEvent(string reason)
        {
            this.reason = reason;
        }
    }

    public delegate void _IICAClientEvents_OnLeaseLaunchEventEventHandler(object sender, _IICAClientEvents_OnLeaseLaunchEventEvent e);



    public class _IICAClientEvents_OnLogoffSessionsEvent
    {

        public string sessionList;

        public _IICAClientEvents_OnLogoffSessionsEvent(string sessionList)
        {
            this.sessionList = sessionList;
        }
    }

    public delegate void _IICAClientEvents_OnLogoffSessionsEventHandler(object sender, _IICAClientEvents_OnLogoffSessionsEvent e);



    public class _IICAClientEvents_OnLogoffSessionsFailedEvent
    {

        public string sessionList;

        public _IICAClientEvents_OnLogoffSessionsFailedEvent(string sessionList)
        {
            this.sessionList = sessionList;
        }
    }

    public delegate void _IICAClientEvents_OnLogoffSessionsFailedEventHandler(object sender, _IICAClientEvents_OnLogoffSessionsFailedEvent e);



    public class _IICAClientEvents_OnReadyStateChangeEvent
    {

        public int newState;

        public _IICAClientEvents_OnReadyStateChangeEvent(int newState)
        {
            this.newState = newState;
        }
    }

    public delegate void _IICAClientEvents_OnReadyStateChangeEventHandler(object sender, _IICAClientEvents_OnReadyStateChangeEvent e);







    public class _IICAClientEvents_OnSessionAttachEvent
    {

        public string sessionList;

        public _IICAClientEvents_OnSessionAttachEvent(string sessionList)
        {
            this.sessionList = sessionList;
        }
    }

    public delegate void _IICAClientEvents_OnSessionAttachEventHandler(object sender, _IICAClientEvents_OnSessionAttachEvent e);



    public class _IICAClientEvents_OnSessionDetachEvent
    {

        public string sessionList;

        public _IICAClientEvents_OnSessionDetachEvent(string sessionList)
        {
            this.sessionList = sessionList;
        }
    }

    public delegate void _IICAClientEvents_OnSessionDetachEventHandler(object sender, _IICAClientEvents_OnSessionDetachEvent e);



    public class _IICAClientEvents_OnSessionEventPendingEvent
    {
    }

    public delegate void _IICAClientEvents_OnSessionEventPendingEventHandler(object sender, _IICAClientEvents_OnSessionEventPendingEvent e);



    public class _IICAClientEvents_OnSessionSwitchEvent
    {

        public string sessionList;

        public _IICAClientEvents_OnSessionSwitchEvent(string sessionList)
        {
            this.sessionList = sessionList;
        }
    }

    public delegate void _IICAClientEvents_OnSessionSwitchEventHandler(object sender, _IICAClientEvents_OnSessionSwitchEvent e);



    public class _IICAClientEvents_OnWindowCreatedEvent
    {

        public int ID;

        public _IICAClientEvents_OnWindowCreatedEvent(int ID)
        {
            this.ID = ID;
        }
    }

    public delegate void _IICAClientEvents_OnWindowCreatedEventHandler(object sender, _IICAClientEvents_OnWindowCreatedEvent e);



    public class _IICAClientEvents_OnWindowDestroyedEvent
    {

        public int ID;

        public _IICAClientEvents_OnWindowDestroyedEvent(int ID)
        {
            this.ID = ID;
        }
    }

    public delegate void _IICAClientEvents_OnWindowDestroyedEventHandler(object sender, _IICAClientEvents_OnWindowDestroyedEvent e);



    public class _IICAClientEvents_OnWindowDisplayedEvent
    {

        public int ID;

        public _IICAClientEvents_OnWindowDisplayedEvent(int ID)
        {
            this.ID = ID;
        }
    }

    public delegate void _IICAClientEvents_OnWindowDisplayedEventHandler(object sender, _IICAClientEvents_OnWindowDisplayedEvent e);



    public class _IICAClientEvents_OnWindowHiddenEvent
    {

        public int ID;

        public _IICAClientEvents_OnWindowHiddenEvent(int ID)
        {
            this.ID = ID;
        }
    }

    public delegate void _IICAClientEvents_OnWindowHiddenEventHandler(object sender, _IICAClientEvents_OnWindowHiddenEvent e);



    public class _IICAClientEvents_OnWindowMovedEvent
    {

        public int ID;

        public int xPos;

        public int yPos;

        public _IICAClientEvents_OnWindowMovedEvent(int ID, int xPos, int yPos)
        {
            this.ID = ID;
            this.xPos = xPos;
            this.yPos = yPos;
        }
    }

    public delegate void _IICAClientEvents_OnWindowMovedEventHandler(object sender, _IICAClientEvents_OnWindowMovedEvent e);



    public class _IICAClientEvents_OnWindowSizedEvent
    {

        public int ID;

        public int width;

        public int height;

        public _IICAClientEvents_OnWindowSizedEvent(int ID, int width, int height)
        {
            this.ID = ID;
            this.width = width;
            this.height = height;
        }
    }

    public delegate void _IICAClientEvents_OnWindowSizedEventHandler(object sender, _IICAClientEvents_OnWindowSizedEvent e);



    public class _IKeyboardEvents_OnKeyDownEvent
    {

        public int virtualKeyCode;

        public int scanCode;

        public int flags;

        public _IKeyboardEvents_OnKeyDownEvent(int virtualKeyCode, int scanCode, int flags)
        {
            this.virtualKeyCode = virtualKeyCode;
            this.scanCode = scanCode;
            this.flags = flags;
        }
    }

    public delegate void _IKeyboardEvents_OnKeyDownEventHandler(object sender, _IKeyboardEvents_OnKeyDownEvent e);



    public class _IKeyboardEvents_OnKeyUpEvent
    {

        public int virtualKeyCode;

        public int scanCode;

        public int flags;

        public _IKeyboardEvents_OnKeyUpEvent(int virtualKeyCode, int scanCode, int flags)
        {
            this.virtualKeyCode = virtualKeyCode;
            this.scanCode = scanCode;
            this.flags = flags;
        }
    }

    public delegate void _IKeyboardEvents_OnKeyUpEventHandler(object sender, _IKeyboardEvents_OnKeyUpEvent e);



    public class _IMouseEvents_OnMouseDownEvent
    {

        public int xPos;

        public int yPos;

        public int button;

        public int flags;

        public _IMouseEvents_OnMouseDownEvent(int xPos, int yPos, int button, int flags)
        {
            this.xPos = xPos;
            this.yPos = yPos;
            this.button = button;
            this.flags = flags;
        }
    }

    public delegate void _IMouseEvents_OnMouseDownEventHandler(object sender, _IMouseEvents_OnMouseDownEvent e);



    public class _IMouseEvents_OnMouseUpEvent
    {

        public int xPos;

        public int yPos;

        public int button;

        public int flags;

        public _IMouseEvents_OnMouseUpEvent(int xPos, int yPos, int button, int flags)
        {
            this.xPos = xPos;
            this.yPos = yPos;
            this.button = button;
            this.flags = flags;
        }
    }

    public delegate void _IMouseEvents_OnMouseUpEventHandler(object sender, _IMouseEvents_OnMouseUpEvent e);



    public class _IMouseEvents_OnMoveEvent
    {

        public int xPos;

        public int yPos;

        public int flags;

        public _IMouseEvents_OnMoveEvent(int xPos, int yPos, int flags)
        {
            this.xPos = xPos;
            this.yPos = yPos;
            this.flags = flags;
        }
    }

    public delegate void _IMouseEvents_OnMoveEventHandler(object sender, _IMouseEvents_OnMoveEvent e);



    public class _IScreenShotEvents_OnUpdateEvent
    {

        public System.Runtime.InteropServices.UCOMIStream stream;

        public _IScreenShotEvents_OnUpdateEvent(System.Runtime.InteropServices.UCOMIStream stream)
        {
            this.stream = stream;
        }
    }

    public delegate void _IScreenShotEvents_OnUpdateEventHandler(object sender, _IScreenShotEvents_OnUpdateEvent e);
}

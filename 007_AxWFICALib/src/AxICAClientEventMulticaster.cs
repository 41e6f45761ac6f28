namespace AxWFICALib
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Runtime.InteropServices;

    public class _IICAClientEvents_OnWindowSizedEvent 
    {
        public int wndType;
        public int width;
        public int height;

        public _IICAClientEvents_OnWindowSizedEvent(int wndType, int width, int height)
        {
            this.wndType = wndType;
            this.width = width;
            this.height = height;
        }
    }

    public class _IICAClientEvents_OnWindowMovedEvent 
    {
        public int wndType;
        public int xPos;
        public int yPos;

        public _IICAClientEvents_OnWindowMovedEvent(int wndType, int xPos, int yPos)
        {
            this.wndType = wndType;
            this.xPos = xPos;
            this.yPos = yPos;
        }
    }

    public class _IICAClientEvents_OnWindowCreatedEvent 
    {
        public int wndType;
        public int xPos;
        public int yPos;
        public int width;
        public int height;

        public _IICAClientEvents_OnWindowCreatedEvent(int wndType, int xPos, int yPos, int width, int height)
        {
            this.wndType = wndType;
            this.xPos = xPos;
            this.yPos = yPos;
            this.width = width;
            this.height = height;
        }
    }

    public class _IICAClientEvents_OnWindowDestroyedEvent 
    {
        public int wndType;

        public _IICAClientEvents_OnWindowDestroyedEvent(int wndType)
        {
            this.wndType = wndType;
        }
    }

    public class _IICAClientEvents_OnWindowHiddenEvent 
    {
        public int wndType;

        public _IICAClientEvents_OnWindowHiddenEvent(int wndType)
        {
            this.wndType = wndType;
        }
    }

    public class _IICAClientEvents_OnWindowDisplayedEvent 
    {
        public int wndType;

        public _IICAClientEvents_OnWindowDisplayedEvent(int wndType)
        {
            this.wndType = wndType;
        }
    }

    public class _IICAClientEvents_OnDisconnectSessionsEvent 
    {
        public int hCommand;

        public _IICAClientEvents_OnDisconnectSessionsEvent(int hCommand)
        {
            this.hCommand = hCommand;
        }
    }

    public class _IICAClientEvents_OnDisconnectSessionsFailedEvent 
    {
        public int hCommand;

        public _IICAClientEvents_OnDisconnectSessionsFailedEvent(int hCommand)
        {
            this.hCommand = hCommand;
        }
    }

    public class _IICAClientEvents_OnLogoffSessionsEvent 
    {
        public int hCommand;

        public _IICAClientEvents_OnLogoffSessionsEvent(int hCommand)
        {
            this.hCommand = hCommand;
        }
    }

    public class _IICAClientEvents_OnLogoffSessionsFailedEvent 
    {
        public int hCommand;

        public _IICAClientEvents_OnLogoffSessionsFailedEvent(int hCommand)
        {
            this.hCommand = hCommand;
        }
    }

    public class _IICAClientEvents_OnSessionSwitchEvent 
    {
        public int hOldSession;
        public int hNewSession;

        public _IICAClientEvents_OnSessionSwitchEvent(int hOldSession, int hNewSession)
        {
            this.hOldSession = hOldSession;
            this.hNewSession = hNewSession;
        }
    }

    public class _IICAClientEvents_OnSessionEventPendingEvent 
    {
        public int hSession;
        public int eventNum;

        public _IICAClientEvents_OnSessionEventPendingEvent(int hSession, int eventNum)
        {
            this.hSession = hSession;
            this.eventNum = eventNum;
        }
    }

    public class _IICAClientEvents_OnSessionAttachEvent 
    {
        public int hSession;

        public _IICAClientEvents_OnSessionAttachEvent(int hSession)
        {
            this.hSession = hSession;
        }
    }

    public class _IICAClientEvents_OnSessionDetachEvent 
    {
        public int hSession;

        public _IICAClientEvents_OnSessionDetachEvent(int hSession)
        {
            this.hSession = hSession;
        }
    }

    public class _IICAClientEvents_OnLeaseLaunchEventEvent 
    {
        public int clSessionId;
        public int leaseEventId;

        public _IICAClientEvents_OnLeaseLaunchEventEvent(int clSessionId, int leaseEventId)
        {
            this.clSessionId = clSessionId;
            this.leaseEventId = leaseEventId;
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    public class AxICAClientEventMulticaster : WFICALib._IICAClientEvents
    {
        private AxICAClient parent;

        public AxICAClientEventMulticaster(AxICAClient parent) 
        {
            this.parent = parent;
        }

        /// <summary>
        /// Sent after the ReadyState property is changed.  Container should check the readyState to determine
        /// the current state.
        /// </summary>
        public virtual void OnReadyStateChange(int lReadyState)
        {
            _IICAClientEvents_OnReadyStateChangeEvent e = new _IICAClientEvents_OnReadyStateChangeEvent(lReadyState);
            parent.RaiseOnOnReadyStateChange(parent, e);
        }

        /// <summary>
        /// Sent when any mouse button is clicked. Use to receive mouse events from within the child window.
        /// </summary>
        public virtual void OnClick(int mouseButton, int posX, int posY, int keyMask)
        {
            _IICAClientEvents_OnClickEvent e = new _IICAClientEvents_OnClickEvent(mouseButton, posX, posY, keyMask);
            parent.RaiseOnOnClick(parent, e);
        }

        /// <summary>
        /// Sent every time a session connects off of the control.  Session object the event is received from can be
        /// figured out by using the SessionInitialized event.
        /// </summary>
        public virtual void OnConnect()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnConnect(parent, e);
        }

        /// <summary>
        /// Sent when a session connect fails
        /// </summary>
        public virtual void OnConnectFailed()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnConnectFailed(parent, e);
        }

        /// <summary>
        /// Sent every time a session logon occurs.  Session object the event is received from can be figured out by using
        /// the SessionInitialized event.
        /// </summary>
        public virtual void OnLogon()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnLogon(parent, e);
        }

        /// <summary>
        /// Session logon attempt failed, event sent every time a logon fails.  Session object the event is received from
        /// can be figured out by using the SessionInitialized event.
        /// </summary>
        public virtual void OnLogonFailed()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnLogonFailed(parent, e);
        }

        /// <summary>
        /// Sent when session has disconnected.  Session object the event is received from can be figured out by using the
        /// SessionInitialized event.
        /// </summary>
        public virtual void OnDisconnect()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnDisconnect(parent, e);
        }

        /// <summary>
        /// Final event received when a published app connection is about to be made.  The actual connection may still
        /// fail/succeed, but the CIS is done.  Session can be accessed by using the GetActiveSessionHandle method.
        /// </summary>
        public virtual void OnPublishedApp()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnPublishedApp(parent, e);
        }

        /// <summary>
        /// Receiving this event indicates that published application resolution failed and no ICA sessions could be
        /// launched.  More information about which session failed can be retrieved from the Sessions objects after
        /// the launching CISs are complete, published application reconnect scenario is an example of when this could
        /// occur.
        /// </summary>
        public virtual void OnPublishedAppFailed()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnPublishedAppFailed(parent, e);
        }

        /// <summary>
        /// Received when ICAClient is done parsing an ICA file and about to launch a session.  Session can be accessed by
        /// using the GetActiveSessionHandle method.
        /// </summary>
        public virtual void OnICAFile()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnICAFile(parent, e);
        }

        /// <summary>
        /// Received when an ICA file launch fails
        /// </summary>
        public virtual void OnICAFileFailed()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnICAFileFailed(parent, e);
        }

        /// <summary>
        /// Received when session is initializing and about to connect.  Session can be accessed by using the
        /// GetActiveSessionHandle method.
        /// </summary>
        public virtual void OnInitializing()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnInitializing(parent, e);
        }

        /// <summary>
        /// Received when session is connecting, about to connect.
        /// </summary>
        public virtual void OnConnecting()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnConnecting(parent, e);
        }

        /// <summary>
        /// Received when session has basic configuration, about to connect to the session.
        /// </summary>
        public virtual void OnInitialProp()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnInitialProp(parent, e);
        }

        /// <summary>
        /// Received when an attempt to disconnect fails.  This event is received by the application sharing subsessions.
        /// </summary>
        public virtual void OnDisconnectFailed()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnDisconnectFailed(parent, e);
        }

        /// <summary>
        /// Received when an attempt to logoff fails.  This event is received by the application sharing subsessions.
        /// </summary>
        public virtual void OnLogoffFailed()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnLogoffFailed(parent, e);
        }

        public virtual void OnChannelDataReceived(string channelName)
        {
            _IICAClientEvents_OnChannelDataReceivedEvent e = new _IICAClientEvents_OnChannelDataReceivedEvent(channelName);
            parent.RaiseOnOnChannelDataReceived(parent, e);
        }

        public virtual void OnWindowSized(int wndType, int width, int height)
        {
            _IICAClientEvents_OnWindowSizedEvent e = new _IICAClientEvents_OnWindowSizedEvent(wndType, width, height);
            parent.RaiseOnOnWindowSized(parent, e);
        }

        public virtual void OnWindowMoved(int wndType, int xPos, int yPos)
        {
            _IICAClientEvents_OnWindowMovedEvent e = new _IICAClientEvents_OnWindowMovedEvent(wndType, xPos, yPos);
            parent.RaiseOnOnWindowMoved(parent, e);
        }

        public virtual void OnWindowCreated(int wndType, int xPos, int yPos, int width, int height)
        {
            _IICAClientEvents_OnWindowCreatedEvent e = new _IICAClientEvents_OnWindowCreatedEvent(wndType, xPos, yPos, width, height);
            parent.RaiseOnOnWindowCreated(parent, e);
        }

        public virtual void OnWindowDestroyed(int wndType)
        {
            _IICAClientEvents_OnWindowDestroyedEvent e = new _IICAClientEvents_OnWindowDestroyedEvent(wndType);
            parent.RaiseOnOnWindowDestroyed(parent, e);
        }

        /// <summary>
        /// Notifies the control that the window referred to by graphicsWindowId is to be docked (that is, fitted to the size
        /// of the control).
        /// </summary>
        public virtual void OnWindowDocked()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnWindowDocked(parent, e);
        }

        /// <summary>
        /// Notifies the control that the window referred to by graphicsWindowId is to be undocked (restored to its original
        /// size or a user-resized size).
        /// </summary>
        public virtual void OnWindowUndocked()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnWindowUndocked(parent, e);
        }

        /// <summary>
        /// Notifies the control that the window referred to by graphicsWindowId is to be minimized.
        /// </summary>
        public virtual void OnWindowMinimized()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnWindowMinimized(parent, e);
        }

        /// <summary>
        /// Notifies the control that the window referred to by graphicsWindowId is to be maximized.
        /// </summary>
        public virtual void OnWindowMaximized()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnWindowMaximized(parent, e);
        }

        /// <summary>
        /// Notifies the control that the window referred to by graphicsWindowId is to be restored to its last minimized or
        /// maximized state from a minimized or maximized state.
        /// </summary>
        public virtual void OnWindowRestored()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnWindowRestored(parent, e);
        }

        public virtual void OnWindowFullscreened()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnWindowFullscreened(parent, e);
        }

        /// <summary>
        /// Sent when the window with the specifed handle is not to be displayed.
        /// </summary>
        public virtual void OnWindowHidden(int wndType)
        {
            _IICAClientEvents_OnWindowHiddenEvent e = new _IICAClientEvents_OnWindowHiddenEvent(wndType);
            parent.RaiseOnOnWindowHidden(parent, e);
        }

        /// <summary>
        /// Sent when the window with the specifed handle is to be displayed.
        /// </summary>
        public virtual void OnWindowDisplayed(int wndType)
        {
            _IICAClientEvents_OnWindowDisplayedEvent e = new _IICAClientEvents_OnWindowDisplayedEvent(wndType);
            parent.RaiseOnOnWindowDisplayed(parent, e);
        }

        /// <summary>
        /// Notifies the control that the session window is to be closed.  The control will close when it receives this event.
        /// </summary>
        public virtual void OnWindowCloseRequest()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnWindowCloseRequest(parent, e);
        }

        /// <summary>
        /// Sent when ICAClient control finished disconnecting from specified session successfully.  This event is
        /// paired with IICAClient::DisconnectSession used when the user disconnects from the application sharing sessions.
        /// </summary>
        public virtual void OnDisconnectSessions(int hCommand)
        {
            _IICAClientEvents_OnDisconnectSessionsEvent e = new _IICAClientEvents_OnDisconnectSessionsEvent(hCommand);
            parent.RaiseOnOnDisconnectSessions(parent, e);
        }

        /// <summary>
        /// Sent when ICAClient control finished with an unsuccessful disconnecting from specified session.  Will return
        /// error if you made local session or console DisconnectSession call.  This event is paired with
        /// IICAClient::DisconnectSession which is used when the user disconnects from the application sharing sessions.
        /// </summary>
        public virtual void OnDisconnectSessionsFailed(int hCommand)
        {
            _IICAClientEvents_OnDisconnectSessionsFailedEvent e = new _IICAClientEvents_OnDisconnectSessionsFailedEvent(hCommand);
            parent.RaiseOnOnDisconnectSessionsFailed(parent, e);
        }

        /// <summary>
        /// Sent when ICAClient control finishes logging off the specified session successfully.  This event is paired with
        /// IICAClient::LogoffSession and is used when the user logs off the application sharing sessions.
        /// </summary>
        public virtual void OnLogoffSessions(int hCommand)
        {
            _IICAClientEvents_OnLogoffSessionsEvent e = new _IICAClientEvents_OnLogoffSessionsEvent(hCommand);
            parent.RaiseOnOnLogoffSessions(parent, e);
        }

        /// <summary>
        /// Sent when ICAClient control finished an unsuccessful log off of the specified session.  Common case of this event
        /// is when the user cancels a logoff attempt on an application sharing session.  This event is paired with
        /// IICAClient::LogoffSession used when the user logs off from the application sharing sessions.
        /// </summary>
        public virtual void OnLogoffSessionsFailed(int hCommand)
        {
            _IICAClientEvents_OnLogoffSessionsFailedEvent e = new _IICAClientEvents_OnLogoffSessionsFailedEvent(hCommand);
            parent.RaiseOnOnLogoffSessionsFailed(parent, e);
        }

        /// <summary>
        /// Sent when ICAClient control changes the active session.
        /// </summary>
        public virtual void OnSessionSwitch(int hOldSession, int hNewSession)
        {
            _IICAClientEvents_OnSessionSwitchEvent e = new _IICAClientEvents_OnSessionSwitchEvent(hOldSession, hNewSession);
            parent.RaiseOnOnSessionSwitch(parent, e);
        }

        /// <summary>
        /// This event is fired when a session event is pending. WFICALib::Session::WaitForSessionEvent is used to wait for
        /// session events on asynchronous sessions.  Check the Session object for a list of events, the event description
        /// explains how to use this event.
        /// </summary>
        public virtual void OnSessionEventPending(int hSession, int eventNum)
        {
            _IICAClientEvents_OnSessionEventPendingEvent e = new _IICAClientEvents_OnSessionEventPendingEvent(hSession, eventNum);
            parent.RaiseOnOnSessionEventPending(parent, e);
        }

        /// <summary>
        /// Attached to ICAClient session has happened (application sharing session).  This event is received by
        /// the attached session on attaching, not sessions that the control attached to.
        /// </summary>
        public virtual void OnSessionAttach(int hSession)
        {
            _IICAClientEvents_OnSessionAttachEvent e = new _IICAClientEvents_OnSessionAttachEvent(hSession);
            parent.RaiseOnOnSessionAttach(parent, e);
        }

        /// <summary>
        /// Detached from ICAClient session has happened (application sharing session). This event is received by
        /// the attached session on detaching, not sessions that the control detached from.
        /// </summary>
        public virtual void OnSessionDetach(int hSession)
        {
            _IICAClientEvents_OnSessionDetachEvent e = new _IICAClientEvents_OnSessionDetachEvent(hSession);
            parent.RaiseOnOnSessionDetach(parent, e);
        }

        /// <summary>
        /// This eventhandler, usually tied to a special interface to EGWUI, is used to post messages to the reconnect
        /// button inside Connection Center on a session warning.
        /// </summary>
        public virtual void OnCGPWarn()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnCGPWarn(parent, e);
        }

        /// <summary>
        /// This eventhandler, usually tied to a special interface to EGWUI, is used to post messages to the reconnect
        /// button inside Connection Center to remove a session warning.
        /// </summary>
        public virtual void OnCGPUnwarn()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnCGPUnwarn(parent, e);
        }

        /// <summary>
        /// This eventhandler, usually tied to a special interface to EGWUI, is used to post messages to the
        /// reconnect button inside Connection Center to disable it.  Added to support automatic reconnects.
        /// </summary>
        public virtual void OnCGPDisconnect()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnCGPDisconnect(parent, e);
        }

        /// <summary>
        /// This eventhandler, usually tied to a special intergface to EGWUI, is used to post messages to the
        /// reconnect button inside Connection Center to reenable it.  Added to support automatic reconnects.
        /// </summary>
        public virtual void OnCGPReconnect()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnCGPReconnect(parent, e);
        }

        /// <summary>
        /// Sent when a session has successfully autoreconnected to the server, part of the session reliability implementation.
        /// </summary>
        public virtual void OnACRReconnected()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnACRReconnected(parent, e);
        }

        /// <summary>
        /// Sent when a session has failed to autoreconnect to the server, part of the session reliability implementation.
        /// </summary>
        public virtual void OnACRReconnectFailed()
        {

            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnACRReconnectFailed(parent, e);
        }

        /// <summary>
        /// Sent when a remote console resize happens on a session.
        /// </summary>
        public virtual void OnNewDesktopInfo()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnNewDesktopInfo(parent, e);
        }

        /// <summary>
        /// Sent when a session has just lost its connection to the server (inactivity timeout, network failure),
        /// but has not failed yet.  AutoReconnect is still going to the try to reconnect you.
        /// </summary>
        public virtual void OnACRReconnecting()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnACRReconnecting(parent, e);
        }

        /// <summary>
        /// Sent when a lease event has occurred.  DeclarativeEngine, which is responsible for sending the events, sends
        /// information on the handle to the session which the event is causing to launch.  You use the returned handle to
        /// query the server for information about that specific session.  You enumerate on the list of sessions using
        /// ICAClient::GetHandleByIndex to find the corresponding session to the leaseEventId, grab values off of the session
        /// object by using the new Session interface.
        /// </summary>
        public virtual void OnLeaseLaunchEvent(int clSessionId, int leaseEventId)
        {
            _IICAClientEvents_OnLeaseLaunchEventEvent e = new _IICAClientEvents_OnLeaseLaunchEventEvent(clSessionId, leaseEventId);
            parent.RaiseOnOnLeaseLaunchEvent(parent, e);
        }

        /// <summary>
        /// Sent when a lease event has failed.  DeclarativeEngine, which is responsible for sending the events,
        /// contacts EGW to launch a session, which is normally resolved by creating a resource enumeration file for the
        /// corresponding application that the lease item should launch.  A lease launch fail means that resource enumeration
        /// didn't happen.
        /// </summary>
        public virtual void OnLeaseLaunchFailed()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnLeaseLaunchFailed(parent, e);
        }
    }
}

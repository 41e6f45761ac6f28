// Stand-in for WFICALib, the interop assembly of the session client ActiveX control's type library, which this
// machine lacks (the control is a Windows ActiveX DLL). Declarations only, written from their callers in
// 007_AxWFICALib: the interfaces the wrappers call, the event interfaces the multicasters implement, and the
// enums and types in their signatures, with only the members used. Nothing here implements them.
namespace WFICALib
{
    /// <summary>
    /// No ComImport, Guid or DispId attributes are declared, so no COM object stands behind this
    /// interface here; the interop assembly's interfaces carry them and call into the control.
    /// </summary>
    public interface IICAClient
    {
        bool TabStop { get; set; }
        int ReadyState { get; set; }
        string Address { get; set; }
        string Application { get; set; }
        ICASoundQuality AudioBandwidthLimit { get; set; }
        int Border { get; set; }
        bool CDMAllowed { get; set; }
        bool ClientAudio { get; set; }
        string ClientName { get; set; }
        bool COMAllowed { get; set; }
        bool Compress { get; set; }
        bool Connected { get; }
        string ConnectionEntry { get; set; }
        bool CPMAllowed { get; set; }
        string CustomMessage { get; set; }
        string Description { get; set; }
        ICAColorDepth DesiredColor { get; set; }
        int DesiredHRes { get; set; }
        int DesiredVRes { get; set; }
        string Domain { get; set; }
        bool Encrypt { get; set; }
        int Height { get; }
        string ICAFile { get; set; }
        int IconIndex { get; set; }
        string IconPath { get; set; }
        string InitialProgram { get; set; }
        string IPXBrowserAddress { get; set; }
        string NetbiosBrowserAddress { get; set; }
        ICAEvent NotificationReason { get; }
        bool PersistentCacheEnabled { get; set; }
        string ProtocolSupport { get; set; }
        bool Reliable { get; set; }
        ICASessionEndAction SessionEndAction { get; set; }
        bool Start { get; set; }
        string TCPBrowserAddress { get; set; }
        string TransportDriver { get; set; }
        bool UIActive { get; set; }
        bool UpdatesAllowed { get; set; }
        ICAScalingMode ScalingMode { get; set; }
        int ScalingHeight { get; set; }
        int ScalingWidth { get; set; }
        int ScalingPercent { get; set; }
        bool Scrollbars { get; set; }
        int MouseTimer { get; set; }
        int KeyboardTimer { get; set; }
        int ICAPortNumber { get; set; }
        bool DoNotUseDefaultCSL { get; set; }
        string LocTCPBrowserAddress { get; set; }
        string LocNETBIOSBrowserAddress { get; set; }
        string LocIPXBrowserAddress { get; set; }
        string LocHTTPBrowserAddress { get; set; }
        string BrowserProtocol { get; set; }
        string HttpBrowserAddress { get; set; }
        string EncryptionLevelSession { get; set; }
        uint TextColor { get; set; }
        uint BorderColor { get; set; }
        uint BackgroundColor { get; set; }
        bool Launch { get; set; }
        string Title { get; set; }
        bool LogTransmit { get; set; }
        bool LogReceive { get; set; }
        bool LogKeyboard { get; set; }
        bool LogFlush { get; set; }
        string LogFile { get; set; }
        bool LogErrors { get; set; }
        bool LogConnect { get; set; }
        bool LogAppend { get; set; }
        string ClientVersion { get; }
        string ClientPath { get; }
        string WfclientIni { get; set; }
        string ModuleIni { get; set; }
        string AppsrvIni { get; set; }
        string WorkDirectory { get; set; }
        string WinstationDriver { get; set; }
        int Width { get; }
        bool VSLAllowed { get; set; }
        string Version { get; }
        string Username { get; set; }
        string VirtualChannels { get; set; }
        int UseAlternateAddress { get; set; }
        int BrowserRetry { get; set; }
        int BrowserTimeout { get; set; }
        int LanaNumber { get; set; }
        int ICASOCKSProtocolVersion { get; set; }
        string ICASOCKSProxyHost { get; set; }
        int ICASOCKSProxyPortNumber { get; set; }
        string ICASOCKSRFC1929Username { get; set; }
        int ICASOCKSTimeout { get; set; }
        bool SSLEnable { get; set; }
        string SSLProxyHost { get; set; }
        string SSLCiphers { get; set; }
        int SSLNoCACerts { get; set; }
        string SSLCommonName { get; set; }
        string AUTHUsername { get; set; }
        string XmlAddressResolutionType { get; set; }
        bool AutoScale { get; set; }
        bool AutoAppResize { get; set; }
        string Hotkey1Char { get; set; }
        string Hotkey1Shift { get; set; }
        string Hotkey2Char { get; set; }
        string Hotkey2Shift { get; set; }
        string Hotkey3Char { get; set; }
        string Hotkey3Shift { get; set; }
        string Hotkey4Char { get; set; }
        string Hotkey4Shift { get; set; }
        string Hotkey5Char { get; set; }
        string Hotkey5Shift { get; set; }
        string Hotkey6Char { get; set; }
        string Hotkey6Shift { get; set; }
        string Hotkey7Char { get; set; }
        string Hotkey7Shift { get; set; }
        string Hotkey8Char { get; set; }
        string Hotkey8Shift { get; set; }
        string Hotkey9Char { get; set; }
        string Hotkey9Shift { get; set; }
        string Hotkey10Char { get; set; }
        string Hotkey10Shift { get; set; }
        bool IsPassThrough();
        int SetSessionSize(int depth, int hDesiredHres, int hDesiredVres, int bSingleMonitor);
        long GetEngineWndHandle();
        bool CreateChannelComms(string channelName, string pipeName);
        int EnumerateCCMSessions();
        void StartMonitoringCCMSession(string ccmSessionID, bool bReserved);
        void StopMonitoringCCMSession(string ccmSessionID);
        int GetCDMSecuritySettings();
        void SetCDMSecuritySettings(int secSetting);
        int GetAudioInSecuritySettings();
        void SetAudioInSecuritySettings(int secSetting);
        int GetFlashSecuritySettings();
        void SetFlashSecuritySettings(int secSetting);
        int GetTWAINSecuritySettings();
        void SetTWAINSecuritySettings(int secSetting);
        RECONNECT_SETTING_DATA GetReconnectSettings();
        void SendIcaFileContent(string fileContent);
        void LaunchLease(string launchPropertiesJSON);
        void LaunchLeaseFile(string launchPropertiesJSONFile);
        int DisconnectSessions(string pGroupId);
        int LogoffSessions(string pGroupId);
        int SetSessionGroupId(string pGroupId);
        int GetSessionHandle();
        int SwitchSession(int hSession);
        int GetSessionCount();
        int GetSessionHandleByIndex(int index);
        int GetSessionGroupCount(string pGroupId);
        void AboutBox();
        void ClearProps();
        int GetPropCount();
        void DeleteProp(string name);
        void DeletePropByIndex(int index);
        string GetPropNameByIndex(int index);
        void ResetProps();
        void SetProp(string name, string value);
        string GetPropValue(string name);
        string GetPropValueByIndex(int index);
        void Connect();
        void Disconnect();
        void Logoff();
        void LoadIcaFile(string file);
        void RunPublishedApplication(string appName, string arguments);
        void SetSessionEndAction(ICASessionEndAction action);
        bool IsConnected();
        string GetInterfaceVersion();
        string GetClientIdentification();
        string GetSessionString(ICASessionString index);
        int GetSessionCounter(ICASessionCounter index);
        ICAEvent GetNotificationReason();
        void Startup();
        int GetLastError();
        int GetLastClientError();
        int ScaleEnable();
        int ScaleDisable();
        int ScaleUp();
        int ScaleDown();
        int ScaleSize(int width, int height);
        int ScalePercent(int percent);
        int ScaleToFit();
        int ScaleDialog();
        int CreateChannels(string channelNames);
        int SendChannelData(string channelName, string data, int dataSize, ICAVCDataType dataType);
        int GetChannelCount();
        string GetChannelName(int channelIndex);
        int GetChannelNumber(string channelName);
        int GetGlobalChannelCount();
        string GetGlobalChannelName(int channelIndex);
        int GetGlobalChannelNumber(string channelName);
        int GetMaxChannelCount();
        int GetMaxChannelWrite();
        int GetMaxChannelRead();
        int SetChannelFlags(string channelName, int flags);
        int GetChannelFlags(string channelName);
        int GetChannelDataSize(string channelName);
        ICAVCDataType GetChannelDataType(string channelName);
        string GetChannelData(string channelName, ICAVCDataType dataType);
        int EnumerateServers();
        int EnumerateApplications();
        int EnumerateFarms();
        int GetEnumNameCount(int hndEnum);
        string GetEnumNameByIndex(int hndEnum, int hndIndex);
        int CloseEnumHandle(int hndEnum);
        int GetWindowWidth(ICAWindowType wndType, int wndFlags);
        int GetWindowHeight(ICAWindowType wndType, int wndFlags);
        int SetWindowSize(ICAWindowType wndType, int width, int height, int wndFlags);
        int GetWindowXPosition(ICAWindowType wndType, int wndFlags);
        int GetWindowYPosition(ICAWindowType wndType, int wndFlags);
        int SetWindowPosition(ICAWindowType wndType, int xPos, int yPos, int wndFlags);
        int DisplayWindow(ICAWindowType wndType);
        int HideWindow(ICAWindowType wndType);
        int UndockWindow();
        int DockWindow();
        int PlaceWindowOnTop();
        int PlaceWindowOnBottom();
        int MinimizeWindow();
        int MaximizeWindow();
        int RestoreWindow();
        int ShowTitleBar();
        int HideTitleBar();
        int EnableSizingBorder();
        int DisableSizingBorder();
        int FullScreenWindow();
        int FocusWindow();
        bool IsWindowDocked();
        int GetSessionWidth();
        int GetSessionHeight();
        int GetSessionColorDepth();
        int GetScreenWidth();
        int GetScreenHeight();
        int GetScreenColorDepth();
        int NewWindow(int xPos, int yPos, int width, int height, int flags);
        int DeleteWindow();
        string GetErrorMessage(int errCode);
        string GetClientErrorMessage(int errCode);
        int EnableKeyboardInput();
        int DisableKeyboardInput();
        bool IsKeyboardInputEnabled();
        int EnableMouseInput();
        int DisableMouseInput();
        bool IsMouseInputEnabled();
        string GetClientNetworkName();
        int GetClientAddressCount();
        string GetClientAddress(int index);
        int AttachSession(string pSessionId);
        int DetachSession(string pSessionId);
        int GetCachedSessionCount();
        bool IsSessionAttached(string pSessionId);
        bool IsSessionDetached(string pSessionId);
        bool IsSessionRunning(string pSessionId);
        int SetSessionId(string pSessionId);
    }

    public interface ICAClientProp
    {
    }

    public interface IKeyboard
    {
        void SendKeyDown(int keyId);
        void SendKeyUp(int keyId);
    }

    public interface IMouse
    {
        void SendMouseDown(int buttonId, int modifiers, int xPos, int yPos);
        void SendMouseUp(int buttonId, int modifiers, int xPos, int yPos);
        void SendMouseMove(int buttonId, int modifiers, int xPos, int yPos);
    }

    public interface IScreenShot
    {
        int PositionX { get; set; }
        int PositionY { get; set; }
        int Width { get; set; }
        int Height { get; set; }
        string Filename { get; set; }
        string BitmapHash { get; }
        void Save();
    }

    public interface ISession
    {
        Windows TopLevelWindows { get; }
        Mouse Mouse { get; }
        Keyboard Keyboard { get; }
        window ForegroundWindow { get; }
        bool ReplayMode { get; set; }
        ScreenShot CreateFullScreenShot();
        ScreenShot CreateScreenShot(int x, int y, int width, int height);
        void SendPingRequest(string pingInfo);
    }

    public interface IWindows
    {
        window this[int n] { get; }
        int Count { get; }
        System.Collections.IEnumerator GetEnumerator();
    }

    public interface IWindow
    {
        int PositionX { get; }
        int PositionY { get; }
        int Width { get; }
        int Height { get; }
        int Style { get; }
        int ExtendedStyle { get; }
        string Caption { get; }
        string SmallIconHash { get; }
        string LargeIconHash { get; }
        bool Disposed { get; }
        int WindowFlags { get; }
        int WindowID { get; }
        int ParentID { get; }
        void BringToTop();
        void Move(int xPos, int yPos);
        void Resize(int width, int height);
        void Restore();
    }

    /// <summary>
    /// A plain interface in this stub; in the interop assembly the event interfaces are COM source
    /// interfaces with dispatch identifiers, through which the control calls its sinks.
    /// </summary>
    public interface _IICAClientEvents
    {
        void OnReadyStateChange(int lReadyState);
        void OnClick(int mouseButton, int posX, int posY, int keyMask);
        void OnConnect();
        void OnConnectFailed();
        void OnLogon();
        void OnLogonFailed();
        void OnDisconnect();
        void OnPublishedApp();
        void OnPublishedAppFailed();
        void OnICAFile();
        void OnICAFileFailed();
        void OnInitializing();
        void OnConnecting();
        void OnInitialProp();
        void OnDisconnectFailed();
        void OnLogoffFailed();
        void OnChannelDataReceived(string channelName);
        void OnWindowSized(int wndType, int width, int height);
        void OnWindowMoved(int wndType, int xPos, int yPos);
        void OnWindowCreated(int wndType, int xPos, int yPos, int width, int height);
        void OnWindowDestroyed(int wndType);
        void OnWindowDocked();
        void OnWindowUndocked();
        void OnWindowMinimized();
        void OnWindowMaximized();
        void OnWindowRestored();
        void OnWindowFullscreened();
        void OnWindowHidden(int wndType);
        void OnWindowDisplayed(int wndType);
        void OnWindowCloseRequest();
        void OnDisconnectSessions(int hCommand);
        void OnDisconnectSessionsFailed(int hCommand);
        void OnLogoffSessions(int hCommand);
        void OnLogoffSessionsFailed(int hCommand);
        void OnSessionSwitch(int hOldSession, int hNewSession);
        void OnSessionEventPending(int hSession, int eventNum);
        void OnSessionAttach(int hSession);
        void OnSessionDetach(int hSession);
        void OnCGPWarn();
        void OnCGPUnwarn();
        void OnCGPDisconnect();
        void OnCGPReconnect();
        void OnACRReconnected();
        void OnACRReconnectFailed();
        void OnNewDesktopInfo();
        void OnACRReconnecting();
        void OnLeaseLaunchEvent(int clSessionId, int leaseEventId);
        void OnLeaseLaunchFailed();
    }

    public interface _IKeyboardEvents
    {
        void OnKeyUp(int keyId, int modifierState);
        void OnKeyDown(int keyId, int modifierState);
    }

    public interface _IMouseEvents
    {
        void OnMove(int buttonState, int modifierState, int xPos, int yPos);
        void OnMouseDown(int buttonState, int modifierState, int xPos, int yPos);
        void OnMouseUp(int buttonState, int modifierState, int xPos, int yPos);
        void OnDoubleClick();
    }

    public interface _IScreenShotEvents
    {
        void OnUpdate(string bitmapHash);
    }

    public interface _IWindowEvents
    {
        void OnMove(int xPos, int yPos);
        void OnSize(int width, int height);
        void OnActivate();
        void OnDeactivate();
        void OnMinimize();
        void OnCaptionChange(string caption);
        void OnStyleChange(int style, int extendedStyle);
        void OnSmallIconChange(string smallIconHash);
        void OnLargeIconChange(string largeIconHash);
        void OnDestroy();
    }

    public interface _ISessionEvents
    {
        void OnWindowCreate(window window);
        void OnWindowDestroy(window window);
        void OnPingAck(string pingInfo, int roundTripTime);
        void OnWindowForeground(int windowID);
    }

    public interface window : IWindow { }
    public interface Windows : IWindows { }
    public interface Mouse : IMouse { }
    public interface Keyboard : IKeyboard { }
    public interface ScreenShot : IScreenShot { }

    /// <summary>
    /// Has no fields in this stub, unlike the library's structure, so code here can read nothing
    /// from a returned value.
    /// </summary>
    public struct RECONNECT_SETTING_DATA { }

    /// <summary>
    /// These enums declare no members here, unlike the library's, so default(ICAColorDepth) is 0
    /// and any other value must come from a cast of a number.
    /// </summary>
    public enum ICAColorDepth { }
    public enum ICAEvent { }
    public enum ICAScalingMode { }
    public enum ICASessionCounter { }
    public enum ICASessionEndAction { }
    public enum ICASessionString { }
    public enum ICASoundQuality { }
    public enum ICAVCDataType { }
    public enum ICAWindowType { }
}

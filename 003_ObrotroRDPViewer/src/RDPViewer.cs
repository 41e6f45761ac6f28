/*
 * Hosts a Remote Desktop ActiveX client in a form, configures it from a connection file, and keeps
 * the form's window state in step with the control's full-screen mode. The constructor parses the
 * file and opens the per-connection settings. Load restores the saved bounds, and Shown sets up
 * the client and calls Connect. OnConnected then queues a synthetic maximize or restore chosen
 * from the saved state. WndProc intercepts WM_SIZE to move between the four InternalWindowStates
 * and toggles the control's FullScreen, whose requests come back through the enter and leave
 * full-screen handlers; on close, the bounds and state are written back through ViewerSettings.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.Net;

using MSTSCLib;
using AxMSTSCLib;
using Obrotro.DesktopViewer;
using Obrotro.DesktopViewer.Utilities;

namespace Obrotro.RDPViewer
{
    /// <summary>
    /// Separates maximized (full screen) from windowed, and when minimized remembers which of the
    /// two to return to, so a restore from the taskbar can re-enter full screen or plain windowing.
    /// </summary>
    public enum InternalWindowStates
    {
        Maximized = 0,
        Windowed,
        MinimizedFromMaximized,
        MinimizedFromWindowed,
    }

    public partial class RDPViewer : System.Windows.Forms.Form
    {
        #region Native Constants

        /// <summary>
        /// Window messages handled in WndProc; the SIZE_* values arrive in the WParam of WM_SIZE
        /// and the SC_* values in the WParam of WM_SYSCOMMAND.
        /// </summary>
        private const int WM_SIZE = 0x0005;
        private const int WM_SYSCOMMAND = 0x0112;
        private const int WM_DEVICECHANGE = 0x0219;
        private const int WM_EXITSIZEMOVE = 0x0232;

        private const int SIZE_RESTORED = 0;
        private const int SIZE_MINIMIZED = 1;
        private const int SIZE_MAXIMIZED = 2;

        private const int SC_MAXIMIZE = 0xF030;
        private const int SC_RESTORE = 0xF120;

        /// <summary>
        /// Style index and bits OR'ed into the window style after the form goes borderless for full
        /// screen, keeping the maximize, minimize and system-menu flags on the window.
        /// </summary>
        private const int GWL_STYLE = -16;

        private const int WS_MAXIMIZEBOX = 0x00010000;
        private const int WS_MINIMIZEBOX = 0x00020000;
        private const int WS_SYSMENU = 0x00080000;
        private const int WS_MAXIMIZE = 0x01000000;

        #endregion

        /// <summary>
        /// Our <see cref="IniFile"/> instance from which to obtain connection information.
        /// </summary>
        private IniFile IcaFile;

        /// <summary>
        /// Used in the window caption and the connection bar text, and as the registry subkey name
        /// for per-connection settings.
        /// </summary>
        private string ConnectionTitle;

        /// <summary>
        /// Our persistent storage settings.
        /// </summary>
        private ViewerSettings rdpViewerSettings;

        /// <summary>
        /// The mechanism by which we track our window placement when transitioning to full screen mode.
        /// </summary>
        private Rectangle _storedWindowBounds;

        /// <summary>
        /// Our window state.
        /// </summary>
        private InternalWindowStates InternalWindowState = InternalWindowStates.Windowed;

        /// <summary>
        /// We use this to discard additional user-induced (unexpected messages after first) change
        /// in window state; which in turn causes the UI to lock up.
        /// </summary>
        private bool BlockWndProcRecursion = false;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="dict">The string properties from which to load ICA file information.</param>
        public RDPViewer(Dictionary<string, string> dict)
        {
            InitializeComponent();

            // load the ICA file content requested
            if (dict.ContainsKey("IcaFileContent"))
            {
                IcaFile = new IniFile(dict["IcaFileContent"]);
            }
            // load the ICA file path requested
            else
            {
                // Reached only when IcaFileContent is absent; if IcaFilePath is also missing, the
                // dictionary indexer throws KeyNotFoundException and the form is never built.
                IcaFile = IniFile.LoadICAFile(dict["IcaFilePath"]);
            }

            // A missing or empty title falls back to the server section name.
            string candidateTitle = IcaFile.GetValue(null, "Title");
            if (string.IsNullOrEmpty(candidateTitle))
                candidateTitle = IcaFile.ServerSection;
            ConnectionTitle = candidateTitle;

            // Created only once the title is known, because the title selects the per-connection
            // registry subkey; it must exist before Load, which reads its WindowBounds.
            rdpViewerSettings = new ViewerSettings(ConnectionTitle);
        }

        #region Event Handlers

        /// <summary>
        /// Saved bounds are reused only when they overlap at least one current screen, so a window
        /// saved on a monitor that is no longer attached is not placed off-screen.
        /// </summary>
        private void RDPViewer_Load(object sender, EventArgs e)
        {
            // Initialize our window positioning
            Rectangle? bounds = rdpViewerSettings.WindowBounds;

            // Stays false when nothing is saved, so bounds.Value is read only when it has a value;
            // one overlapping screen is enough to set it.
            bool intersects = false;

            if (bounds != null)
            {
                // If the window bounds stored are outside of the portion of the virtual screen that is still visible, discard the bounds of the window.
                foreach (Screen screen in Screen.AllScreens)
                {
                    intersects |= bounds.Value.IntersectsWith(screen.Bounds);
                }
            }

            if (intersects)
            {
                // Position the window
                this.Bounds = bounds.Value;

                // We store this whenever we change the window
                // bounds, because we need to know the bounds
                // once we go into fullscreen mode (which is
                // the session View).
                this.StoredWindowBounds = bounds.Value;
            }
            else
            {
                // If we have no defaults to work from, just pick a reasonable value as a fallback.
                Rectangle startingBounds = Screen.PrimaryScreen.WorkingArea;

                // In multi-monitor configurations, the working area is
                // the bounds of the functional area of the primary monitor (the one the
                // session will initially start in). Resize a bit from
                // that for the default fallback.
                Size clientSize = startingBounds.Size;
                clientSize.Width = (int)(clientSize.Width * 0.8);
                clientSize.Height = (int)(clientSize.Height * 0.8);
                // Fallback is 80 percent of the primary working area in each direction, e.g.
                // 1920x1040 gives 1536x832; only the size is set, and the location stays where
                // Windows placed the form.
                this.Size = clientSize;

                // We store this whenever we change the window
                // bounds, because we need to know the bounds
                // once we go into fullscreen mode (which is
                // the session View).
                this.StoredWindowBounds = this.Bounds;
            }
        }

        /// <summary>
        /// Runs once the form is visible, so Bounds reflect the placement from Load, which decides
        /// the remote desktop size; every client property must be set before Connect at the end.
        /// </summary>
        private void RDPViewer_Shown(object sender, EventArgs e)
        {
            string windowName = ConnectionTitle + " - Desktop Viewer (RDP)";

            this.Text = windowName;
            this.axMsRdpClient71.Name = windowName;
            // Any failure here, including the OCX not offering that interface, is ignored so
            // connection setup carries on with the default bar text.
            try
            {
                (this.axMsRdpClient71.GetOcx() as MSTSCLib.IMsRdpClientNonScriptable3).ConnectionBarText = windowName;
            }
            catch
            {
                // if the above fails, just eat the error
            }
            this.axMsRdpClient71.UserName = " ";
            this.axMsRdpClient71.Domain = IcaFile.GetValue(null, "Domain");
            try
            {
                ((IMsTscNonScriptable)this.axMsRdpClient71.GetOcx()).ClearTextPassword = IcaFile.GetValue(null, "ClearPassword");
            }
            catch(Exception) { }
            // The authentication level and the later values follow the control's own numbering and
            // are passed through as is.
            axMsRdpClient71.AdvancedSettings5.AuthenticationLevel = 2;

            // Spanning across monitors is requested unless the SingleMonitorSession setting is
            // true; maximizeOverAllMonitors reads the same flag to size the full-screen window.
            if (!rdpViewerSettings.SingleMonitor)
            {
                try
                {
                    (axMsRdpClient71.GetOcx() as IMsRdpClientNonScriptable5).UseMultimon = true;
                }
                catch(Exception) { }
            }

            // Remove port number if one is present
            string address = IcaFile.GetValue(null, "Address");
            bool hasPort = false;
            // A port is assumed only after a lone colon or after the closing bracket: "host:3389"
            // becomes "host" and "[fe80::1]:3389" becomes "[fe80::1]", while "fe80::1" (several
            // colons, no bracket) and "[fe80::1]" are left unchanged.
            int lastColon = address.LastIndexOf(':');
            int lastBracket = address.LastIndexOf(']');

            if (lastColon != -1)
            {
                // Bracketed IPv6 with a port number after the closing bracket
                if (lastBracket != -1)
                {
                    if (lastBracket < lastColon)
                        hasPort = true;
                }
                // IPv4 or host name with a single colon
                else if (address.IndexOf(':') == lastColon)
                {
                    hasPort = true;
                }
            }

            // If it has a port, we remove it
            if (hasPort)
                address = address.Substring(0, address.LastIndexOf(':'));

            // GetHostEntry does a DNS lookup; any failure to resolve falls back to the stripped
            // address as typed.
            try
            {
                // Use the Hostname instead of the IP if possible
                axMsRdpClient71.Server = Dns.GetHostEntry(address).HostName;
            }
            catch (Exception)
            {
                // If that isn't possible, work with the IP
                axMsRdpClient71.Server = address;
            }
            
            // The remote desktop size matches the whole monitor holding most of the window, not
            // the window itself, so entering full screen fits one monitor exactly.
            axMsRdpClient71.DesktopWidth = Screen.FromRectangle(this.Bounds).Bounds.Width;
            axMsRdpClient71.DesktopHeight = Screen.FromRectangle(this.Bounds).Bounds.Height;
            axMsRdpClient71.AdvancedSettings8.RedirectDirectX = true;
            axMsRdpClient71.ColorDepth = 32; //kMaxCompatibilityColorDepth
            axMsRdpClient71.AdvancedSettings8.NetworkConnectionType = 6; //kLan
            axMsRdpClient71.AdvancedSettings8.PerformanceFlags = 384; // (PerformanceFlagWallpaper | PerformanceFlagThemes)
            // Since we are requested fullscreen, let the viewer handle it
            axMsRdpClient71.AdvancedSettings.ContainerHandledFullScreen = 1;


            // Load feature options from the ICA file

            bool? boolVal = IcaFile.GetBoolValueIfPresent(null, "RDP-AutoReconnect");
            // Each RDP-* option touches the control only when its key is present in the file; an
            // absent key leaves the control's own default.
            if(boolVal.HasValue)
                axMsRdpClient71.AdvancedSettings8.EnableAutoReconnect = boolVal.Value;

            boolVal = IcaFile.GetBoolValueIfPresent(null, "RDP-RedirectClipboard");
            if (boolVal.HasValue)
                axMsRdpClient71.AdvancedSettings8.RedirectClipboard = boolVal.Value;

            boolVal = IcaFile.GetBoolValueIfPresent(null, "RDP-RedirectDrives");
            if (boolVal.HasValue)
                axMsRdpClient71.AdvancedSettings8.RedirectDrives = boolVal.Value;

            boolVal = IcaFile.GetBoolValueIfPresent(null, "RDP-RedirectDynamicDrives");
            if (boolVal.HasValue)
            {
                try
                {
                    (axMsRdpClient71.GetOcx() as IMsRdpClientNonScriptable3).RedirectDynamicDrives = boolVal.Value;
                }
                catch (Exception) { }
            }
            boolVal = IcaFile.GetBoolValueIfPresent(null, "RDP-RedirectPrinters");
            if (boolVal.HasValue)
                axMsRdpClient71.AdvancedSettings8.RedirectPrinters = boolVal.Value;

            boolVal = IcaFile.GetBoolValueIfPresent(null, "RDP-RedirectAllDevices");
            if (boolVal.HasValue)
                axMsRdpClient71.AdvancedSettings8.RedirectDevices = boolVal.Value;

            boolVal = IcaFile.GetBoolValueIfPresent(null, "RDP-RedirectDynamicDevices");
            if (boolVal.HasValue)
            {
                try
                {
                    (axMsRdpClient71.GetOcx() as IMsRdpClientNonScriptable3).RedirectDynamicDevices = boolVal.Value;
                }
                catch (Exception) { }
            }

            // Reads RDP-RedirectDevice-0, -1, and so on until the first missing index, so any
            // entries numbered after a gap are never read.
            for (int i = 0; ; i++)
            {
                string devOption = IcaFile.GetValue(null, $"RDP-RedirectDevice-{i}");
                if (devOption == null)
                    break;
                // A failure for one entry is ignored and the loop moves on to the next index.
                try
                {
                    var coll = (axMsRdpClient71.GetOcx() as IMsRdpClientNonScriptable3).DeviceCollection;
                    for (uint j = 0; j < coll.DeviceCount; j++)
                    {
                        var device = coll.get_DeviceByIndex(j);
                        // One trailing NUL is trimmed from the device strings and whitespace from
                        // the option; the match is exact and case-sensitive against either the
                        // description or the instance ID, and every matching device is redirected.
                        string devDesc = device.DeviceDescription.Substring(0, device.DeviceDescription.Length - (device.DeviceDescription.EndsWith("\0") ? 1 : 0));
                        string devID = device.DeviceInstanceId.Substring(0, device.DeviceInstanceId.Length - (device.DeviceInstanceId.EndsWith("\0") ? 1 : 0));
                        string opt = devOption.Trim();
                        if (devDesc.Equals(opt) || devID.Equals(opt))
                        {
                            device.RedirectionState = true;
                        }
                    }
                }
                catch
                {
                    // Nothing to do if we can't redirect these devices
                }
            }

            boolVal = IcaFile.GetBoolValueIfPresent(null, "RDP-RedirectSmartCards");
            if (boolVal.HasValue)
                axMsRdpClient71.AdvancedSettings8.RedirectSmartCards = boolVal.Value;

            uint? uintVal = IcaFile.GetUIntValueIfPresent(null, "RDP-VideoPlaybackmode");
            if (uintVal.HasValue)
                axMsRdpClient71.AdvancedSettings8.VideoPlaybackMode = uintVal.Value;

            uintVal = IcaFile.GetUIntValueIfPresent(null, "RDP-AudioRedirectionMode");
            if (uintVal.HasValue)
                axMsRdpClient71.AdvancedSettings8.AudioRedirectionMode = uintVal.Value;

            boolVal = IcaFile.GetBoolValueIfPresent(null, "RDP-AudioCaptureRedirectionMode");
            if (boolVal.HasValue)
                axMsRdpClient71.AdvancedSettings8.AudioCaptureRedirectionMode = boolVal.Value;

            // The outcome arrives through the OnConnected or OnDisconnected events wired in
            // InitializeComponent.
            this.axMsRdpClient71.Connect();
        }

        /// <summary>
        /// Uses the state saved by the previous session, not the live InternalWindowState field;
        /// with nothing saved the setting defaults to Maximized, so a first connection goes full
        /// screen. BeginInvoke defers the synthetic message until this event handler has returned.
        /// </summary>
        private void Connected(object sender, EventArgs e)
        {
            this.BeginInvoke(((rdpViewerSettings.InternalWindowState == InternalWindowStates.Maximized ||
                               rdpViewerSettings.InternalWindowState == InternalWindowStates.MinimizedFromMaximized) ?
                              new MethodInvoker(this.MaximiseWindow) : new MethodInvoker(this.RestoreWindow)));
        }

        /// <summary>
        /// Calls this form's WndProc directly with WM_SYSCOMMAND/SC_MAXIMIZE; that message falls to
        /// the base handler, which maximizes the form and raises the WM_SIZE that drives the switch
        /// to full screen.
        /// </summary>
        private void MaximiseWindow()
        {
            Message m = new Message()
            {
                HWnd = this.Handle,
                Msg = WM_SYSCOMMAND,
                WParam = new IntPtr(SC_MAXIMIZE)
            };
            WndProc(ref m);
        }
        /// <summary>
        /// Same as MaximiseWindow, but with SC_RESTORE, so the resulting WM_SIZE arrives as
        /// SIZE_RESTORED.
        /// </summary>
        private void RestoreWindow()
        {
            Message m = new Message()
            {
                HWnd = this.Handle,
                Msg = WM_SYSCOMMAND,
                WParam = new IntPtr(SC_RESTORE)
            };
            WndProc(ref m);
        }

        /// <summary>
        /// Any disconnect closes the form, which in turn saves the window settings in
        /// RDP_Viewer_Closed.
        /// </summary>
        private void Disconnected(object sender, IMsTscAxEvents_OnDisconnectedEvent e)
        {
            this.Close();
        }

        /// <summary>
        /// Bounds are saved only while Windowed, because in full screen the form covers the
        /// monitors. The state itself is always saved, so a viewer closed while minimized from
        /// maximized reopens maximized through Connected.
        /// </summary>
        private void RDP_Viewer_Closed(object sender, FormClosedEventArgs e)
        {
            // Save off the window bounds if windowed
            if (InternalWindowState == InternalWindowStates.Windowed)
            {
                rdpViewerSettings.WindowBounds = this.Bounds;
            }
            rdpViewerSettings.InternalWindowState = InternalWindowState;
            // Persist the current settings
            rdpViewerSettings.Commit();
            // Close the connection
            if (axMsRdpClient71.Connected.ToString() == "1")
                axMsRdpClient71.Disconnect();
        }

        /// <summary>
        /// Raised when the control's FullScreen turns on; since ContainerHandledFullScreen is set,
        /// this form has to do the resizing itself.
        /// </summary>
        private void RDP_Request_Enter_FullScreen(object sender, EventArgs e)
        {
            maximizeOverAllMonitors();
        }

        /// <summary>
        /// Returns to a sizable border and the last windowed bounds; InternalWindowState is not
        /// touched here, because WndProc updates it.
        /// </summary>
        private void RDP_Request_Leave_FullScreen(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Normal;
            FormBorderStyle = FormBorderStyle.Sizable;
            this.Bounds = this.StoredWindowBounds;
        }

        private void RDPViewer_Request_Minimize(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// With force, the property is first set to the opposite value, so the final assignment is
        /// always a real change of value.
        /// </summary>
        private void SetFullscreen(bool state, bool force)
        {
            if(force)
                this.axMsRdpClient71.FullScreen = !state;
            this.axMsRdpClient71.FullScreen = state;
        }

        /// <summary>
        /// Starts from the primary screen and unions every screen's bounds, e.g. 1920x1080 at (0,0)
        /// plus one at (1920,0) gives (0,0,3840,1080); in single-monitor mode only the screen
        /// holding most of the window is used. The form goes borderless and Normal so Bounds can be
        /// set exactly, and the style bits are then OR'ed back in.
        /// </summary>
        private void maximizeOverAllMonitors()
        {
            Rectangle allScreensBounds = Screen.PrimaryScreen.Bounds;
            if (rdpViewerSettings.SingleMonitor)
            {
                allScreensBounds = Screen.FromRectangle(this.Bounds).Bounds;
            }
            else
            {
                foreach (Screen screen in Screen.AllScreens)
                {
                    allScreensBounds = Rectangle.Union(allScreensBounds, screen.Bounds);
                }
            }

            WindowState = FormWindowState.Normal;
            FormBorderStyle = FormBorderStyle.None;
            this.Bounds = allScreensBounds;

            int iStyle = UnsafeNativeMethods.GetWindowLong(this.Handle, GWL_STYLE);
            UnsafeNativeMethods.SetWindowLong(this.Handle, GWL_STYLE, iStyle | (WS_MAXIMIZE |
                                                                                WS_SYSMENU |
                                                                                WS_MINIMIZEBOX |
                                                                                WS_MAXIMIZEBOX));

            // Set only after the window is placed; this is the only place in the file that enters
            // Maximized.
            InternalWindowState = InternalWindowStates.Maximized;
        }

        /// <summary>
        /// Takes a caption-high strip at the top of the saved bounds. If MonitorInfo reports no
        /// monitor for it, the strip is first moved to the top of the screen Screen.FromRectangle
        /// picks, and then, if needed, also to that screen's left edge. The size is kept
        /// throughout.
        /// </summary>
        private void restoreFromMultiMonitors()
        {
            Rectangle bounds = this.StoredWindowBounds;
            bounds.Height = SystemInformation.CaptionHeight;

            if (new MonitorInfo(bounds).Monitors.Count == 0)
            {
                Screen currentScreen = Screen.FromRectangle(bounds);
                Point newLocation = this.StoredWindowBounds.Location;
                newLocation.Y = currentScreen.Bounds.Location.Y;

                bounds.Location = newLocation;

                if (new MonitorInfo(bounds).Monitors.Count == 0)
                {
                    currentScreen = Screen.FromPoint(bounds.Location);
                    newLocation.X = currentScreen.Bounds.Location.X;
                }

                // The property setter also writes the corrected location to the settings.
                this.StoredWindowBounds = new Rectangle(newLocation, this.StoredWindowBounds.Size);
            }

            Rectangle adjustedBounds = this.StoredWindowBounds;
            WindowState = FormWindowState.Normal;
            FormBorderStyle = FormBorderStyle.Sizable;
            this.Bounds = adjustedBounds;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Holds the last windowed placement across full-screen periods, when Bounds span the
        /// monitors. It writes through to the settings only when the value changes and the settings
        /// object exists.
        /// </summary>
        private Rectangle StoredWindowBounds
        {
            get { return _storedWindowBounds; }
            set
            {
                if (_storedWindowBounds != value)
                {
                    _storedWindowBounds = value;
                    if (rdpViewerSettings != null)
                    {
                        rdpViewerSettings.WindowBounds = value;
                    }
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// WM_SIZE is handled under a reentrancy flag. While one is being processed, nested WM_SIZE
        /// and WM_EXITSIZEMOVE messages drop to the final else and go straight to the base handler.
        /// Maximize and minimize sizes are never passed to base here.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if ((m.Msg == WM_SIZE) && !BlockWndProcRecursion)
            {
                BlockWndProcRecursion = true;
                switch (m.WParam.ToInt32())
                {
                    case SIZE_MAXIMIZED:
                        {
                            Trace.WriteLine("WM_SIZE (SIZE_MAXIMISED) IWS = " + this.InternalWindowState.ToString()
                                            + " Bounds = " + this.Bounds.ToString() + " SWB = " + this.StoredWindowBounds.ToString());
                            // Windowed goes full screen directly, a minimized state forces the
                            // toggle, and Maximized needs nothing. The state becomes Maximized
                            // later, when the control's full-screen request reaches
                            // maximizeOverAllMonitors.
                            switch (this.InternalWindowState)
                            {
                                case InternalWindowStates.Maximized:
                                    break;
                                case InternalWindowStates.MinimizedFromMaximized:
                                case InternalWindowStates.MinimizedFromWindowed:
                                    SetFullscreen(true, true);
                                    break;
                                case InternalWindowStates.Windowed:
                                    SetFullscreen(true, false);
                                    break;
                            }
                            break;
                        }
                    case SIZE_MINIMIZED:
                        {
                            Trace.WriteLine("WM_SIZE (SIZE_MINIMIZED) IWS = " + this.InternalWindowState.ToString()
                                            + " Bounds = " + this.Bounds.ToString() + " SWB = " + this.StoredWindowBounds.ToString());
                            // Full screen is dropped before minimizing, and the state records
                            // which mode a later restore should return to.
                            SetFullscreen(false, false);
                            this.WindowState = FormWindowState.Minimized;
                            if (InternalWindowState == InternalWindowStates.Maximized)
                            {
                                this.InternalWindowState = InternalWindowStates.MinimizedFromMaximized;
                            }
                            else
                            {
                                this.InternalWindowState = InternalWindowStates.MinimizedFromWindowed;
                            }
                            break;
                        }
                    case SIZE_RESTORED:
                        {
                            Trace.WriteLine("WM_SIZE (SIZE_RESTORED) IWS = " + this.InternalWindowState.ToString()
                                            + " Bounds = " + this.Bounds.ToString() + " SWB = " + this.StoredWindowBounds.ToString());
                            switch (this.InternalWindowState)
                            {
                                // Leaving full screen by a restore goes back to the stored
                                // windowed bounds, corrected onto a visible monitor.
                                case InternalWindowStates.Maximized:
                                    SetFullscreen(false, false);
                                    restoreFromMultiMonitors();
                                    this.InternalWindowState = InternalWindowStates.Windowed;
                                    break;
                                case InternalWindowStates.MinimizedFromMaximized:
                                    // Base restores the form from the taskbar first, then full
                                    // screen is re-entered; the state stays MinimizedFromMaximized
                                    // until maximizeOverAllMonitors sets Maximized.
                                    base.WndProc(ref m);
                                    SetFullscreen(true, false);
                                    break;
                                case InternalWindowStates.MinimizedFromWindowed:
                                    SetFullscreen(false, false);
                                    this.InternalWindowState = InternalWindowStates.Windowed;
                                    base.WndProc(ref m);
                                    break;
                                case InternalWindowStates.Windowed:
                                    base.WndProc(ref m);
                                    break;
                                default:
                                    break;
                            }
                            break;
                        }
                    default:
                        {
                            base.WndProc(ref m);
                            break;
                        }
                }
                // Cleared after the switch so the next top-level WM_SIZE is handled again.
                BlockWndProcRecursion = false;
            }
            /* Window end move */
            else if ((m.Msg == WM_EXITSIZEMOVE) && !BlockWndProcRecursion)
            {
                Trace.WriteLine("WM_EXITSIZEMOVE IWS = " + this.InternalWindowState.ToString() + " Bounds = " + this.Bounds.ToString() + " SWB = " + this.StoredWindowBounds.ToString());
                switch (this.InternalWindowState)
                {
                    case InternalWindowStates.Maximized:
                    case InternalWindowStates.MinimizedFromMaximized:
                    case InternalWindowStates.MinimizedFromWindowed:
                        break;

                    case InternalWindowStates.Windowed:
                        // Only a move or resize ended while windowed updates the stored bounds;
                        // full-screen placements are never stored.
                        this.StoredWindowBounds = this.Bounds;
                        break;
                }
            }
            else if (m.Msg == WM_DEVICECHANGE)
            {
                // Device-change messages are forwarded to the RDP control and not passed to base.
                MSTSCLib.IMsRdpClientNonScriptable NonScriptable = (MSTSCLib.IMsRdpClientNonScriptable)(this.axMsRdpClient71.GetOcx());

                // LParam's low 32 bits go into the high half and WParam into the low half, e.g.
                // LParam 0x1234 and WParam 0x8000 give 0x0000123400008000; the second argument is
                // always zero.
                UInt64 _lParam = (UInt32)m.LParam.ToInt32();
                _lParam <<= 32;
                _lParam |= (UInt32)m.WParam.ToInt32();
                Int64 _wParam = 0;

                NonScriptable.NotifyRedirectDeviceChange(_lParam, _wParam);
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        private void ConfirmClose(object sender, IMsTscAxEvents_OnConfirmCloseEvent e)
        {
            // Lets the control close without asking for confirmation.
            e.pfAllowClose = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}

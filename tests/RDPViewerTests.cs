/*
 * Opens the RDP desktop viewer form on ICA-style file text and checks how it sets up the hosted
 * RDP control. It also checks how the viewer reacts to size messages and full-screen changes, and
 * how it stores per-connection window state in the current user's registry. Open builds the viewer
 * from a dictionary holding the file text and lets a test change the control before Show. It then
 * pumps messages so loading and connecting can run. Settings are read from four registry
 * locations, and the last test covers the INI parser on its own.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using AxMSTSCLib;
using Microsoft.Win32;
using Obrotro.DesktopViewer;
using Xunit;
using Viewer = Obrotro.RDPViewer.RDPViewer;

public class RDPViewerTests
{
    /// <summary>
    /// Per-connection keys are this path plus the title; with the trailing backslash trimmed, it is
    /// the global settings key.
    /// </summary>
    const string ConnectionKey = @"Software\Obrotro\XenDesktop\RDPViewer\";

    /// <summary>
    /// A minimal file: ApplicationServers names the "Office Desktop" section, which holds the
    /// address, title, domain and password, and any extra lines are appended to that section.
    /// </summary>
    static string Ica(string title, string address = "127.0.0.1:3389", string extra = "") =>
        "[WFClient]\nVersion=2\n\n[ApplicationServers]\nOffice Desktop=\n\n[Office Desktop]\n" +
        $"Address={address}\nTitle={title}\nDomain=CORP\nClearPassword=secret\n{extra}";

    /// <summary>
    /// A unique title per test keeps state stored by other tests out of the lookup.
    /// </summary>
    static string NewTitle() => "T" + Guid.NewGuid().ToString("N").Substring(0, 8);

    /// <summary>
    /// The control is found by position as the first child of the viewer's first child control.
    /// </summary>
    static AxMsRdpClient7 Control(Viewer viewer) => (AxMsRdpClient7)viewer.Controls[0].Controls[0];

    /// <summary>
    /// Runs DoEvents every 10 ms for the given time, 400 ms by default, so posted messages and
    /// timers are handled.
    /// </summary>
    static void Pump(int ms = 400)
    {
        var end = DateTime.Now.AddMilliseconds(ms);
        while (DateTime.Now < end)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(10);
        }
    }

    static Viewer Open(string content, Action<AxMsRdpClient7> before = null)
    {
        var viewer = new Viewer(new Dictionary<string, string> { ["IcaFileContent"] = content });
        // Runs before Show, so changes such as added devices are in place when the viewer
        // connects.
        before?.Invoke(Control(viewer));
        viewer.Show();
        Pump();
        return viewer;
    }

    /// <summary>
    /// Returns null when the connection key does not exist.
    /// </summary>
    static object Stored(string title, string name)
    {
        using var key = Registry.CurrentUser.OpenSubKey(ConnectionKey + title);
        return key?.GetValue(name);
    }

    [Fact]
    public void OpensTheConnectionWithTheFileSettings()
    {
        var title = NewTitle();
        var viewer = Open(Ica(title, extra: "RDP-RedirectClipboard=On\nRDP-RedirectDrives=Off\nRDP-AudioRedirectionMode=2\n" +
                                            "RDP-RedirectDynamicDrives=1\nRDP-RedirectDevice-0=Camera\nRDP-RedirectDevice-1=USB\\VID_1\n"),
            c =>
            {
                var ocx = (AxMsRdpClient7.Ocx)c.GetOcx();
                // Device IDs and names may end in NUL. The expected states true, true, false mean
                // entry 0 matches "Camera" by name with the NUL ignored, entry 1 matches USB\VID_1
                // by ID, and the unlisted scanner stays off.
                ocx.Devices.Add(new AxMsRdpClient7.Device("USB\\VID_0\0", "Camera\0"));
                ocx.Devices.Add(new AxMsRdpClient7.Device("USB\\VID_1", "Printer"));
                ocx.Devices.Add(new AxMsRdpClient7.Device("USB\\VID_2", "Scanner"));
            });
        var control = Control(viewer);
        var ocx = (AxMsRdpClient7.Ocx)control.GetOcx();

        // The window text is the file's title plus a fixed suffix, and the connection bar shows
        // the same text.
        Assert.Equal(title + " - Desktop Viewer (RDP)", viewer.Text);
        Assert.Equal(viewer.Text, ocx.ConnectionBarText);
        Assert.Equal(1, control.Connected);
        Assert.Equal("CORP", control.Domain);
        Assert.Equal("secret", ocx.ClearTextPassword);
        Assert.Equal(1, control.AdvancedSettings.ContainerHandledFullScreen);
        Assert.True(control.AdvancedSettings8.RedirectClipboard);
        Assert.False(control.AdvancedSettings8.RedirectDrives);
        Assert.Equal(2u, control.AdvancedSettings8.AudioRedirectionMode);
        Assert.True(ocx.RedirectDynamicDrives);
        // With no SingleMonitorSession value anywhere, multi-monitor is on.
        Assert.True(ocx.UseMultimon);
        Assert.Equal(new[] { true, true, false }, ocx.Devices.ConvertAll(d => d.RedirectionState));
        viewer.Close();
    }

    [Theory]
    [InlineData("localhost:3389", "localhost")]
    [InlineData("[::1]:3389", "::1")]
    [InlineData("[::1]", "::1")]
    [InlineData("fe80::1", "fe80::1")]
    public void ThePortIsStrippedFromTheAddress(string address, string host)
    {
        // the control gets the host name that DNS gives, which for an IPv6 address is the address with a scope
        var viewer = Open(Ica(NewTitle(), address));
        var server = Control(viewer).Server;
        Assert.DoesNotContain("3389", server);
        Assert.True(server == host || server.StartsWith(host + "%") || server == "[" + host + "]", server);
        viewer.Close();
    }

    [Fact]
    public void EmptyOrMissingTitleFallsBackToTheServerSection()
    {
        foreach (var content in new[] { Ica(""), Ica("").Replace("Title=\n", "") })
        {
            var viewer = Open(content);
            Assert.Equal("Office Desktop - Desktop Viewer (RDP)", viewer.Text);
            viewer.Close();
        }
    }

    /// <summary>Mono's X11 driver sends no WM_SIZE: deliver the one Windows sends after a maximize or minimize.</summary>
    static void SendSize(Viewer viewer, int sizeType)
    {
        // 0x0005 is WM_SIZE, and wParam 2 and 1 are SIZE_MAXIMIZED and SIZE_MINIMIZED; WndProc is
        // protected, so it is reached through reflection.
        var m = Message.Create(viewer.Handle, 0x0005, new IntPtr(sizeType), IntPtr.Zero);
        var args = new object[] { m };
        typeof(Viewer).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(viewer, args);
        Pump();
    }

    [Fact]
    public void MaximizedStateGoesFullScreenOverAllMonitorsAndFullScreenRequestsAreFollowed()
    {
        var viewer = Open(Ica(NewTitle()));
        var control = Control(viewer);
        var windowed = viewer.Bounds;
        // Maximizing goes full screen and borderless; with one monitor, the span over all monitors
        // equals the primary screen.
        SendSize(viewer, 2);
        Assert.True(control.FullScreen);
        Assert.Equal(FormBorderStyle.None, viewer.FormBorderStyle);
        Assert.Equal(Screen.PrimaryScreen.Bounds, viewer.Bounds);

        // Leaving full screen from the control restores the sizable border and the windowed bounds
        // saved before maximizing.
        control.FullScreen = false;
        Pump();
        Assert.Equal(FormBorderStyle.Sizable, viewer.FormBorderStyle);
        Assert.Equal(windowed, viewer.Bounds);

        control.FullScreen = true;
        Pump();
        Assert.Equal(FormBorderStyle.None, viewer.FormBorderStyle);

        // without a window manager Xvfb does not iconify, so the state is read from what the viewer stores
        SendSize(viewer, 1);
        // Minimizing leaves full screen, and closing stores MinimizedFromMaximized under the
        // connection key.
        Assert.False(control.FullScreen);
        viewer.Close();
        // The title is recovered by removing the suffix from the window text.
        Assert.Equal("MinimizedFromMaximized", Stored(viewer.Text.Replace(" - Desktop Viewer (RDP)", ""), "InternalWindowState"));
    }

    [Fact]
    public void ClosingSavesTheWindowedBoundsAndStateWhichTheNextOpenReuses()
    {
        var title = NewTitle();
        // A stored Windowed state makes the viewer open without full screen.
        using (var key = Registry.CurrentUser.CreateSubKey(ConnectionKey + title))
            key.SetValue("InternalWindowState", "Windowed");
        var viewer = Open(Ica(title));
        Assert.False(Control(viewer).FullScreen);
        viewer.Bounds = new Rectangle(40, 50, 500, 400);
        Pump();
        // Ending from the server closes the viewer, so the test accepts either a disposed or a
        // hidden form.
        Control(viewer).EndFromServer(3);
        Pump();

        Assert.True(viewer.IsDisposed || !viewer.Visible);
        Assert.Equal("Windowed", Stored(title, "InternalWindowState"));
        Assert.Equal(500, Stored(title, "WindowedBoundsSizeWidth"));
        Assert.Equal(40, Stored(title, "WindowedBoundsLocationX"));

        viewer = Open(Ica(title));
        // The next open reuses the bounds stored at close.
        Assert.Equal(new Rectangle(40, 50, 500, 400), viewer.Bounds);
        viewer.Close();
    }

    [Fact]
    public void BoundsOffScreenOrIncompleteGiveEightyPercentOfThePrimaryWorkingArea()
    {
        // 80% of the working area, truncated by the cast: for example, 1024×768 gives 819×614.
        var expected = new Size((int)(Screen.PrimaryScreen.WorkingArea.Width * 0.8f), (int)(Screen.PrimaryScreen.WorkingArea.Height * 0.8f));
        foreach (var missingHeight in new[] { false, true })
        {
            var title = NewTitle();
            using (var key = Registry.CurrentUser.CreateSubKey(ConnectionKey + title))
            {
                key.SetValue("InternalWindowState", "Windowed");
                // X=20000 puts the first case off screen; the second case is on screen but has no
                // height, and both fall back to the default size.
                key.SetValue("WindowedBoundsLocationX", missingHeight ? 10 : 20000);
                key.SetValue("WindowedBoundsLocationY", 10);
                key.SetValue("WindowedBoundsSizeWidth", 300);
                if (!missingHeight) key.SetValue("WindowedBoundsSizeHeight", 200);
            }
            var viewer = Open(Ica(title));
            Assert.Equal(expected, viewer.Size);
            viewer.Close();
        }
    }

    /// <summary>
    /// UseMultimon is the inverse of the effective SingleMonitorSession value.
    /// </summary>
    static bool MultimonAndClose(string title)
    {
        var viewer = Open(Ica(title));
        var multimon = ((AxMsRdpClient7.Ocx)Control(viewer).GetOcx()).UseMultimon;
        viewer.Close();
        return multimon;
    }

    [Fact]
    public void SettingsAreReadUserConnectionThenMachineConnectionThenUserThenMachineGlobal()
    {
        var title = NewTitle();
        var global = ConnectionKey.TrimEnd('\\');
        try
        {
            // Each step writes a higher-priority location, and the result flips: machine global 1,
            // then user global 0, then machine connection 1, then user connection 0.
            using (var key = Registry.LocalMachine.CreateSubKey(global)) key.SetValue("SingleMonitorSession", 1);
            Assert.False(MultimonAndClose(title));

            using (var key = Registry.CurrentUser.CreateSubKey(global)) key.SetValue("SingleMonitorSession", 0);
            Assert.True(MultimonAndClose(title));

            using (var key = Registry.LocalMachine.CreateSubKey(ConnectionKey + title)) key.SetValue("SingleMonitorSession", 1);
            Assert.False(MultimonAndClose(title));

            using (var key = Registry.CurrentUser.CreateSubKey(ConnectionKey + title)) key.SetValue("SingleMonitorSession", 0);
            Assert.True(MultimonAndClose(title));

            // Replaces the user connection DWORD with a string of the same name.
            using (var key = Registry.CurrentUser.CreateSubKey(ConnectionKey + title)) key.SetValue("SingleMonitorSession", "1");
            // a string where a DWORD belongs reads as no value, and it hides the keys read after it
            Assert.True(MultimonAndClose(title));
        }
        finally
        {
            // Only the global values are removed, because every test shares them; connection keys
            // use unique titles.
            using (var key = Registry.LocalMachine.OpenSubKey(global, true)) key?.DeleteValue("SingleMonitorSession", false);
            using (var key = Registry.CurrentUser.OpenSubKey(global, true)) key?.DeleteValue("SingleMonitorSession", false);
        }
    }

    [Fact]
    public void IniFileReadsSectionsKeysBooleansAndNumbers()
    {
        // The expected results show how the parser reads the text. ';' lines are skipped, and
        // section and key names match without regard to case. Values are trimmed. A null section
        // means the server section named under ApplicationServers.
        var ini = new IniFile("; comment\n[ApplicationServers]\nDesk=\n[desk]\nA = 1 \nB=Off\nC=maybe\nN=42\nM=-1\n[Other]\nA=x\n");
        Assert.Equal("Desk", ini.ServerSection);
        Assert.Equal("1", ini.GetValue(null, "a"));
        Assert.Equal("x", ini.GetValue("Other", "A"));
        Assert.Null(ini.GetValue(null, "Missing"));
        Assert.Null(ini.GetValue("Nowhere", "A"));
        // "1" reads as true, "Off" as false, and other text or a missing key as null; a negative
        // number is not a uint, so it gives null.
        Assert.True(ini.GetBoolValueIfPresent(null, "A"));
        Assert.False(ini.GetBoolValueIfPresent(null, "B"));
        Assert.Null(ini.GetBoolValueIfPresent(null, "C"));
        Assert.Null(ini.GetBoolValueIfPresent(null, "Missing"));
        Assert.Equal(42u, ini.GetUIntValueIfPresent(null, "N"));
        Assert.Null(ini.GetUIntValueIfPresent(null, "M"));
        Assert.Null(ini.GetUIntValueIfPresent(null, "Missing"));
        // Without an ApplicationServers section there is no server section.
        Assert.Null(new IniFile("[WFClient]\nA=1\n").ServerSection);
    }
}

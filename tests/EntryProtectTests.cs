using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;

/// <summary>Loads the stand-in module into the process as the protection service would, and reads its state.</summary>
public sealed class EntryProtectModule : IDisposable
{
    [DllImport("libdl.so.2")] static extern IntPtr dlopen(string file, int mode);
    [DllImport("libdl.so.2")] static extern int dlclose(IntPtr handle);
    [DllImport("libdl.so.2")] static extern IntPtr dlsym(IntPtr handle, string name);

    /// <summary>
    /// Takes the query name and two keys. It returns a number and writes any text into the buffer,
    /// up to the given length.
    /// </summary>
    delegate long QueryFn(string what, string key, string key2, StringBuilder outText, int outLength);

    static readonly string Path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../native/libctxapclient64.so");
    IntPtr handle;
    QueryFn query;

    public void Load()
    {
        // Load does nothing if the library is already loaded.
        if (handle != IntPtr.Zero) return;
        handle = dlopen(System.IO.Path.GetFullPath(Path), 2);
        Assert.NotEqual(IntPtr.Zero, handle);
        // The delegate is kept in query; Unload leaves it behind, and the next Load replaces it.
        query = (QueryFn)Marshal.GetDelegateForFunctionPointer(dlsym(handle, "EPStubQuery"), typeof(QueryFn));
    }

    public void Unload()
    {
        if (handle != IntPtr.Zero) dlclose(handle);
        // Zeroing the handle lets a later Load open the library again.
        handle = IntPtr.Zero;
    }

    /// <summary>
    /// The text buffer is thrown away; only the returned number counts.
    /// </summary>
    public long Query(string what, string key = "", string key2 = "") => query(what, key, key2, new StringBuilder(260), 260);

    /// <summary>
    /// The returned number is ignored; only the text counts.
    /// </summary>
    public string QueryText(string what, string key = "")
    {
        var text = new StringBuilder(260);
        query(what, key, "", text, 260);
        return text.ToString();
    }

    public void Dispose() => Unload();
}

#pragma warning disable CS0618
public class EntryProtectTests : IClassFixture<EntryProtectModule>
{
    readonly EntryProtectModule module;

    public EntryProtectTests(EntryProtectModule module)
    {
        this.module = module;
    }

    [Fact]
    public void EveryCallThrowsWhileTheModuleIsNotLoaded()
    {
        // With the library unloaded, every listed member must throw Win32Exception with native
        // error 126. This covers methods, property reads and property writes.
        module.Unload();
        Action[] calls =
        {
            () => EntryProtect.protect(true, true), () => { var _ = EntryProtect.enable; }, () => EntryProtect.enable = true,
            () => EntryProtect.showScrambler = true, () => EntryProtect.disableScreenshots(true, true),
            () => EntryProtect.setModuleFlag(EntryProtect.Flag.AllowScreenCapture, "a.dll"),
            () => EntryProtect.unsetModuleFlag(EntryProtect.Flag.AllowScreenCapture, "a.dll"),
            () => EntryProtect.epsetLocalAPPInfo("n", "p", "pub", "1", "2", "c"), () => EntryProtect.epunsetLocalAPPInfo("n"),
            EntryProtect.epclearLocalAPPInfo, () => EntryProtect.epsetLocalAPPPolicy("c", 1), () => EntryProtect.epunsetLocalAPPPolicy("c", 1),
            EntryProtect.epclearLocalAPPPolicies, EntryProtect.epclearAllowList, () => { var _ = EntryProtect.version; },
            EntryProtect.startLogging, EntryProtect.stopLogging, () => EntryProtect.icon = null, () => EntryProtect.apiKey = "k",
            () => EntryProtect.noSWDA = true,
        };
        foreach (var call in calls)
        {
            var error = Assert.Throws<Win32Exception>(call);
            Assert.Equal(126, error.NativeErrorCode);
        }
    }

    [Fact]
    public void EnableAndTheDeprecatedProtect()
    {
        module.Load();
        EntryProtect.enable = true;
        Assert.True(EntryProtect.enable);
        EntryProtect.enable = false;
        Assert.False(EntryProtect.enable);

        // The deprecated protect call must also turn on enable and the scrambler.
        EntryProtect.protect(true, true);
        Assert.True(EntryProtect.enable);
        Assert.Equal(1, module.Query("scrambler"));
    }

    [Fact]
    public void ScramblerAndScreenshots()
    {
        module.Load();
        EntryProtect.showScrambler = false;
        Assert.Equal(0, module.Query("scrambler"));
        // The first argument of disableScreenshots drives "screenshots" and the second drives
        // "snapshots".
        EntryProtect.disableScreenshots(true, false);
        Assert.Equal(1, module.Query("screenshots"));
        Assert.Equal(0, module.Query("snapshots"));
        EntryProtect.disableScreenshots(false, true);
        Assert.Equal(0, module.Query("screenshots"));
        Assert.Equal(1, module.Query("snapshots"));
    }

    [Fact]
    public void ModuleFlagsPerModuleAndPublisher()
    {
        module.Load();
        EntryProtect.setModuleFlag(EntryProtect.Flag.AllowLowLevelKeyboardHook, "hook.dll", "Pub");
        EntryProtect.setModuleFlag(EntryProtect.Flag.AllowScreenCapture, "hook.dll", "Pub");
        EntryProtect.setModuleFlag(EntryProtect.Flag.AllowScreenCapture, "cap.dll");
        // Flags are kept per module and publisher and combine bitwise. Keyboard hook plus screen
        // capture gives 5, and removing the hook leaves 4, the screen capture value.
        Assert.Equal(5, module.Query("moduleflags", "hook.dll", "Pub"));
        Assert.Equal(4, module.Query("moduleflags", "cap.dll", ""));

        EntryProtect.unsetModuleFlag(EntryProtect.Flag.AllowLowLevelKeyboardHook, "hook.dll", "Pub");
        Assert.Equal(4, module.Query("moduleflags", "hook.dll", "Pub"));
        // Mono keeps no last error for calls through function pointers: the failure is checked, not its code
        Assert.Throws<Win32Exception>(() => EntryProtect.unsetModuleFlag(EntryProtect.Flag.AllowLowLevelKeyboardHook, "cap.dll"));
        Assert.Throws<Win32Exception>(() => EntryProtect.setModuleFlag(EntryProtect.Flag.AllowScreenCapture, ""));

        // Clearing the allow list leaves no modules.
        EntryProtect.epclearAllowList();
        Assert.Equal(0, module.Query("modules"));
    }

    [Fact]
    public void LocalAppInfosAndPolicies()
    {
        module.Load();
        EntryProtect.epsetLocalAPPInfo("Editor", @"C:\Apps\editor.exe", "Pub", "1.0", "2.0", "c1");
        EntryProtect.epsetLocalAPPInfo("Viewer", @"C:\Apps\viewer.exe", "Pub", "1.0", "2.0", "c2");
        // App infos are keyed by name, and the text read back is the last argument given.
        Assert.Equal("c1", module.QueryText("app", "Editor"));
        EntryProtect.epunsetLocalAPPInfo("Editor");
        Assert.Equal(1, module.Query("apps"));
        // Removing a name a second time fails.
        Assert.Throws<Win32Exception>(() => EntryProtect.epunsetLocalAPPInfo("Editor"));
        EntryProtect.epclearLocalAPPInfo();
        Assert.Equal(0, module.Query("apps"));

        EntryProtect.epsetLocalAPPPolicy("c1", 0x3);
        EntryProtect.epunsetLocalAPPPolicy("c1", 0x1);
        // 0x3 with 0x1 removed leaves 0x2; removing a policy from the unknown c9 fails.
        Assert.Equal(0x2, module.Query("policies", "c1"));
        Assert.Throws<Win32Exception>(() => EntryProtect.epunsetLocalAPPPolicy("c9", 1));
        EntryProtect.epclearLocalAPPPolicies();
        Assert.Equal(0, module.Query("policies", "c1"));

        EntryProtect.epsetLocalAPPInfo("Editor", "p", "Pub", "1", "2", "c1");
        EntryProtect.epsetLocalAPPPolicy("c1", 0x1);
        // Clearing the allow list also removes the app infos and policies.
        EntryProtect.epclearAllowList();
        Assert.Equal(0, module.Query("apps"));
        Assert.Equal(0, module.Query("policies", "c1"));
    }

    [Fact]
    public void VersionLoggingAndProperties()
    {
        module.Load();
        Assert.Equal("7.1.0.0", EntryProtect.version);

        EntryProtect.startLogging();
        Assert.Equal(1, module.Query("logging"));
        EntryProtect.stopLogging();
        Assert.Equal(0, module.Query("logging"));
        // Stopping logging when it is not running fails.
        Assert.Throws<Win32Exception>(() => EntryProtect.stopLogging());

        using (var bitmap = new Bitmap(32, 32))
        using (var icon = Icon.FromHandle(bitmap.GetHicon()))
            EntryProtect.icon = icon;
        Assert.NotEqual(0, module.Query("icon"));
        EntryProtect.icon = null;
        Assert.Equal(0, module.Query("icon"));

        EntryProtect.apiKey = "secret-key";
        // The API key is read back as text.
        Assert.Equal("secret-key", module.QueryText("apikey"));
        EntryProtect.noSWDA = true;
        Assert.Equal(1, module.Query("noswda"));
    }
}

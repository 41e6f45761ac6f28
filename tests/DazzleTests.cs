/*
 * Covers three areas, each through the registry or named kernel objects that the code under test
 * reads or changes. FastConnectSupportTests checks which of two named manual-reset events gets
 * signalled for a given session count. StubTests uses small shell scripts that write their
 * arguments one per line to args.txt. With them it checks how Stub.Launch picks its target and
 * passes StartParams and the arguments, and how file associations are cleaned.
 * PreLaunchConfigTests rewrites the prelaunch configuration under HKLM and HKCU and checks the
 * results of the PreLaunchConfig calls.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Dazzle.LauncherStub.Lib;
using FastConnectAPISupport;
using Microsoft.Win32;
using PreLaunch;
using Xunit;

public class FastConnectSupportTests
{
    [Theory]
    [InlineData(0, "Local\\CTX_SSON_NORECONNECTION", "Local\\CTX_SSON_RECONNECTION")]
    [InlineData(2, "Local\\CTX_SSON_RECONNECTION", "Local\\CTX_SSON_NORECONNECTION")]
    public void SignalsTheEventForTheSessionCount(int count, string signalled, string other)
    {
        // Opening the events by name first lets the test watch the same objects the call signals.
        // Reset clears any signal left behind if the events already existed.
        using var listener = new EventWaitHandle(false, EventResetMode.ManualReset, signalled);
        using var otherListener = new EventWaitHandle(false, EventResetMode.ManualReset, other);
        listener.Reset();
        otherListener.Reset();

        FastConnectSupport.InitialiseFcIsReconnectInProgressSessionSupport(count);

        // The expected event may take up to a second; the other one must be unsignalled at once,
        // with a zero timeout.
        Assert.True(listener.WaitOne(1000));
        Assert.False(otherListener.WaitOne(0));
    }
}

public class StubTests
{
    static string Script(string dir)
    {
        Directory.CreateDirectory(dir);
        var script = Path.Combine(dir, "target.sh");
        // The redirect creates args.txt before the loop writes into it, so the file can exist
        // while still empty.
        File.WriteAllText(script, "#!/bin/sh\nfor a in \"$@\"; do echo \"$a\"; done > \"$(dirname \"$0\")/args.txt\"\n");
        // Marks the script executable so that it can be started directly as a process.
        System.Diagnostics.Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
        return script;
    }

    static string WaitForFile(string path)
    {
        // Polls up to 100 times at 50 ms, about five seconds. The extra 100 ms lets the script
        // finish writing after the redirect has created the file.
        for (int i = 0; i < 100 && !File.Exists(path); i++) Thread.Sleep(50);
        Thread.Sleep(100);
        return File.ReadAllText(path);
    }

    [Fact]
    public void LaunchesTheRegistryTargetWithQuotedArguments()
    {
        var name = "StubApp" + Guid.NewGuid().ToString("N");
        var local = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        var dir = Path.Combine(local, name);
        Script(dir);
        using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Tests\" + name))
            key.SetValue("Target", @"%LOCALAPPDATA%/" + name + "/target.sh");

        Stub.Launch(new LaunchArgs
        {
            RegLaunchTargetKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\Tests\" + name,
            RegLaunchTargetValue = "Target",
            LaunchTarget = "/nonexistent",
            StartParams = "-x",
            CommandLineArgs = new[] { "a b", "say \"hi\"", "end\\" },
        });

        // StartParams comes first. Then each argument must arrive whole: a space, embedded quotes
        // and a trailing backslash all survive only if Launch quotes them so that they split back
        // unchanged.
        Assert.Equal("-x\na b\nsay \"hi\"\nend\\\n", WaitForFile(Path.Combine(dir, "args.txt")));
    }

    [Fact]
    public void CurrentUserTargetComesBeforeLocalMachineAndLaunchTargetIsTheFallback()
    {
        var name = "StubApp" + Guid.NewGuid().ToString("N");
        var userDir = Path.Combine(Path.GetTempPath(), name, "user");
        var userScript = Script(userDir);
        using (var key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Tests\" + name))
            key.SetValue("Target", userScript);
        using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Tests\" + name))
            key.SetValue("Target", "/nonexistent");

        // The key has no hive prefix. HKCU points at a real script and HKLM at /nonexistent, so
        // output in userDir shows HKCU is read first. The empty StartParams adds no line, giving
        // just "u\n".
        Stub.Launch(new LaunchArgs { RegLaunchTargetKey = @"SOFTWARE\Tests\" + name, RegLaunchTargetValue = "Target", StartParams = "", CommandLineArgs = new[] { "u" } });
        Assert.Equal("u\n", WaitForFile(Path.Combine(userDir, "args.txt")));

        var fallbackDir = Path.Combine(Path.GetTempPath(), name, "fallback");
        var fallback = Script(fallbackDir);
        // With an empty registry key, LaunchTarget is started, with "-f" as its only argument.
        Stub.Launch(new LaunchArgs { RegLaunchTargetKey = "", LaunchTarget = fallback, StartParams = "-f", CommandLineArgs = new string[0] });
        Assert.Equal("-f\n", WaitForFile(Path.Combine(fallbackDir, "args.txt")));
    }

    /// <summary>
    /// Creates an extension key under HKCU Software\Classes. If progIdValue is given, it is listed
    /// under OpenWithProgIds and gets a key of its own; if defaultValue is given, it becomes the
    /// extension's default value.
    /// </summary>
    static void AddFta(string ext, string progIdValue, string defaultValue)
    {
        using var classes = Registry.CurrentUser.CreateSubKey(@"Software\Classes");
        using var extKey = classes.CreateSubKey(ext);
        if (progIdValue != null)
        {
            using var withProgIds = extKey.CreateSubKey("OpenWithProgIds");
            withProgIds.SetValue(progIdValue, "");
            classes.CreateSubKey(progIdValue).Close();
        }
        if (defaultValue != null) extKey.SetValue("", defaultValue);
    }

    static bool Exists(string path)
    {
        using var key = Registry.CurrentUser.OpenSubKey(@"Software\Classes\" + path);
        return key != null;
    }

    [Fact]
    public void CleanDefaultFtaRemovesTheDazzleAssociations()
    {
        AddFta(".dz1", "DazzleDefaultFTA.dz1", null);
        AddFta(".dz2", null, "DazzleDefaultFTA.dz2");
        AddFta(".dz3", "Other.dz3", null);

        // Both .dz1 (linked through OpenWithProgIds) and .dz2 (linked through its default value)
        // point at DazzleDefaultFTA progids and must go, along with the progid key. The .dz3 key,
        // linked only to Other.dz3, must be kept.
        Stub.CleanDefaultFTA();

        Assert.False(Exists(".dz1"));
        Assert.False(Exists("DazzleDefaultFTA.dz1"));
        Assert.False(Exists(".dz2"));
        Assert.True(Exists(@".dz3\OpenWithProgIds"));
    }

    [Fact]
    public void MissingTargetShowsTheErrorAndCleansTheAssociations()
    {
        AddFta(".dz4", "DazzleDefaultFTA.dz4", null);
        string shown = null;
        // A Forms Timer ticks only while a message loop runs, which the modal message box
        // supplies. The tick finds the box by its type name, records its caption and closes it, so
        // that Launch can return.
        var timer = new System.Windows.Forms.Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            foreach (Form form in Application.OpenForms)
            {
                if (!form.GetType().Name.Contains("MessageBox")) continue;
                shown = form.Text;
                form.Close();
                timer.Stop();
                break;
            }
        };
        timer.Start();

        Stub.Launch(new LaunchArgs { RegLaunchTargetKey = "", LaunchTarget = "/nonexistent/app", CommandLineArgs = new string[0] });

        Assert.Equal("Obrotro Workspace", shown);
        Assert.False(Exists(".dz4"));
    }
}

public class PreLaunchConfigTests
{
    const string Root = @"SOFTWARE\Obrotro\ICA Client\Prelaunch";

    /// <summary>
    /// The tree is deleted first without throwing if it is absent; a null state leaves no
    /// configuration at all. Values are written as strings.
    /// </summary>
    static void Configure(string state, string schedule = null, string userOverride = "0")
    {
        Registry.LocalMachine.DeleteSubKeyTree(Root, false);
        if (state == null) return;
        using var key = Registry.LocalMachine.CreateSubKey(Root);
        key.SetValue("Useroverride", userOverride);
        key.SetValue("State", state);
        if (schedule != null) key.SetValue("Schedule", schedule);
    }

    /// <summary>
    /// Gives seven colon-separated flags, Monday first, since Sunday (0) is moved to slot 7. On a
    /// Wednesday, today=true gives "0:0:1:0:0:0:0" and today=false gives "1:1:0:1:1:1:1".
    /// </summary>
    static string Days(bool today)
    {
        var days = new string[7];
        int current = (int)DateTime.Now.DayOfWeek;
        if (current == 0) current = 7;
        for (int i = 0; i < 7; i++) days[i] = (i == current - 1) == today ? "1" : "0";
        return string.Join(":", days);
    }

    [Fact]
    public void ProcessPreLaunchStuffFollowsTheConfiguredState()
    {
        // All three tests take this same lock, because they rewrite the same registry keys.
        lock (typeof(PreLaunchConfigTests))
        {
            Configure(null);
            Assert.False(PreLaunchConfig.ProcessPreLaunchStuff(out var time));
            Assert.Equal(PreLaunchConfig.PRELAUNCH_INVALID_TIME, time);

            Configure("0");
            Assert.False(PreLaunchConfig.ProcessPreLaunchStuff(out time));
            Assert.Equal(PreLaunchConfig.PRELAUNCH_INVALID_TIME, time);

            Configure("1");
            Assert.True(PreLaunchConfig.ProcessPreLaunchStuff(out time));
            Assert.Equal(PreLaunchConfig.PRLAUNCH_JUST_IN_TIME, time);

            var at = DateTime.Now.AddHours(2);
            Configure("2", at.ToString("HH:mm") + "|" + Days(true));
            // If two hours from now falls after midnight, the schedule's day is tomorrow while
            // only today is flagged, so false is expected. Otherwise the result is the seconds
            // left until then: at 10:15:40 the schedule reads "12:15", giving 7160. The HH:mm
            // format drops up to 59 seconds, hence the range from 7080 to 7200.
            Assert.Equal(at.Date == DateTime.Today, PreLaunchConfig.ProcessPreLaunchStuff(out time));
            if (at.Date == DateTime.Today) Assert.InRange(time, 2 * 3600 - 120, 2 * 3600);

            // Every day except today is flagged, so the run is not scheduled.
            Configure("2", at.ToString("HH:mm") + "|" + Days(false));
            Assert.False(PreLaunchConfig.ProcessPreLaunchStuff(out time));
            Assert.Equal(PreLaunchConfig.PRELAUNCH_INVALID_TIME, time);

            // Checked after the last Configure, which left State at "2".
            Assert.True(PreLaunchConfig.PreLaunchIsEnabled);
        }
    }

    [Fact]
    public void UserOverrideReadsTheCurrentUserConfiguration()
    {
        lock (typeof(PreLaunchConfigTests))
        {
            // HKLM sets State "0" with Useroverride "1", and HKCU sets State "1". The true result
            // shows the user's value is used, and the HKCU key is removed afterwards.
            Configure("0", null, "1");
            using (var user = Registry.CurrentUser.CreateSubKey(Root)) user.SetValue("State", "1");
            Assert.True(PreLaunchConfig.ProcessPreLaunchStuff(out var time));
            Assert.Equal(PreLaunchConfig.PRLAUNCH_JUST_IN_TIME, time);
            Registry.CurrentUser.DeleteSubKeyTree(Root);
        }
    }

    [Fact]
    public void ExecutedStateIsSetReadAndResetWithAggregatedChildren()
    {
        lock (typeof(PreLaunchConfigTests))
        {
            Configure("1");
            PreLaunchConfig.SetPreLaunchExecutedState("Prelaunch_App1");
            // A backslash name stands for a child of an aggregated entry. The empty name must
            // record nothing, which the false result for "" checks.
            PreLaunchConfig.SetPreLaunchExecutedState(@"Prelaunch_Agg\Child");
            PreLaunchConfig.SetPreLaunchExecutedState("");
            Assert.True(PreLaunchConfig.IsPrelaunchExecuted("Prelaunch_App1"));
            Assert.True(PreLaunchConfig.IsPrelaunchExecuted(@"Prelaunch_Agg\Child"));
            Assert.False(PreLaunchConfig.IsPrelaunchExecuted("Prelaunch_Missing"));
            Assert.False(PreLaunchConfig.IsPrelaunchExecuted(""));

            PreLaunchConfig.ResetAllPreLaunchExecutedState();

            Assert.False(PreLaunchConfig.IsPrelaunchExecuted("Prelaunch_App1"));
            Assert.False(PreLaunchConfig.IsPrelaunchExecuted(@"Prelaunch_Agg\Child"));

            // With no configuration left, setting the executed state has no effect.
            Configure(null);
            PreLaunchConfig.SetPreLaunchExecutedState("Prelaunch_App2");
            Assert.False(PreLaunchConfig.IsPrelaunchExecuted("Prelaunch_App2"));
        }
    }
}

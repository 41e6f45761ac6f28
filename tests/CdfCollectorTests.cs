/*
 * Tests the CDF collector in two ways: by running its executable under mono as a child process,
 * and by calling CdfTracer directly. Both are checked through the FileName that a session leaves
 * under the WMI Autologger registry key. Run returns the exit code with stdout and stderr joined.
 * NewDir makes a fresh temporary folder holding a providers.ctl with valid, blank, malformed and
 * duplicate lines. Session names are random, so tests do not share registry records.
 */
using System;
using System.Diagnostics;
using System.IO;
using CdfCollector;
using Microsoft.Win32;
using Xunit;

public class CdfCollectorTests
{
    /// <summary>
    /// Found relative to the test assembly's folder, not the working directory.
    /// </summary>
    static readonly string Exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../CdfCollector/CdfCollector.exe"));

    static (int code, string output) Run(string args, string runAs = null, string exe = null)
    {
        exe ??= Exe;
        // With runAs, setpriv starts mono under the given options, for example a different user
        // and group id.
        var info = runAs == null
            ? new ProcessStartInfo("mono", "\"" + exe + "\" " + args)
            : new ProcessStartInfo("setpriv", runAs + " mono \"" + exe + "\" " + args);
        info.UseShellExecute = false;
        info.RedirectStandardOutput = true;
        info.RedirectStandardError = true;
        using var process = Process.Start(info);
        // Stdout is read asynchronously while stderr is read to its end, so a full pipe on either
        // stream cannot stall the child while the other is being read.
        var output = process.StandardOutput.ReadToEndAsync();
        var error = process.StandardError.ReadToEnd();
        process.WaitForExit();
        // Stdout comes first and stderr second, so assertions can match a line whichever stream it
        // was written to.
        return (process.ExitCode, output.Result + error);
    }

    static string NewDir()
    {
        var dir = Path.Combine(Path.GetTempPath(), "cdf" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        // Of these six lines only two providers should survive: ProviderOne, written in braces,
        // and the tab-separated "Provider Two". The blank line, the whitespace line, the
        // not-a-guid line and the repeated ProviderOne should all be skipped.
        File.WriteAllText(Path.Combine(dir, "providers.ctl"),
            "{11111111-2222-3333-4444-555555555555} ProviderOne\n\n   \nnot-a-guid Bad\n22222222-2222-3333-4444-555555555555\tProvider Two\n" +
            "11111111-2222-3333-4444-555555555555 ProviderOne\n");
        return dir;
    }

    static string AutologgerFile(string session)
    {
        using var key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\WMI\Autologger\" + session);
        // Gives null when the session has no key or no FileName value.
        return key?.GetValue("FileName") as string;
    }

    [Fact]
    public void StartCreatesTheSessionAndRefusesASecondStartOfTheSameFile()
    {
        var dir = NewDir();
        var session = "S" + Guid.NewGuid().ToString("N").Substring(0, 8);
        var trace = Path.Combine(dir, "out", "trace.etl");

        var (code, output) = Run($"/start /session {session} /ctl \"{dir}/providers.ctl\" /output \"{trace}\" /level 4 /size 50");
        Assert.Equal(0, code);
        Assert.Contains("CDF trace collection started", output);
        Assert.Equal(trace, AutologgerFile(session));

        (code, output) = Run($"/start /session {session}x /ctl \"{dir}/providers.ctl\" /output \"{trace}\"");
        Assert.Equal(255, code);
        Assert.Contains("is already in use by", output);
        Assert.Null(AutologgerFile(session + "x"));
    }

    [Fact]
    public void StopDeletesARunningSessionAndRefusesAnUnknownOne()
    {
        var dir = NewDir();
        var session = "S" + Guid.NewGuid().ToString("N").Substring(0, 8);
        // The session is started in-process and then stopped through the executable with the
        // "/session:NAME" form; the second stop uses the space-separated form.
        Assert.True(new CdfTracer(Path.Combine(dir, "trace.etl"), session, Path.Combine(dir, "providers.ctl")).Start());

        var (code, output) = Run($"/stop /session:{session}");
        Assert.Equal(0, code);
        Assert.Contains("CDF Trace collection stopped", output);
        Assert.Null(AutologgerFile(session));

        (code, output) = Run($"/stop /session {session}");
        Assert.Equal(255, code);
        Assert.Contains($"Trace session {session} doesn't exist", output);
    }

    [Theory]
    [InlineData("", "Usage:")]
    [InlineData("/start", "Invalid parameters.")]
    [InlineData("/start /session S /output /tmp/x.etl", "Invalid parameters.")]
    [InlineData("/stop", "Trace session name must be provided")]
    public void MissingVerbOrOptionsGiveTheUsageOrErrorLine(string args, string expected)
    {
        var (code, output) = Run(args);
        Assert.Equal(255, code);
        Assert.Contains(expected, output);
    }

    [Fact]
    public void NotAnAdministratorIsRefused()
    {
        // a copy that the unprivileged user can read wherever the clone lies
        var dir = NewDir();
        // Copies the executable next to the test files and opens the whole folder to all users for
        // reading and traversal.
        File.Copy(Exe, Path.Combine(dir, "CdfCollector.exe"));
        Process.Start("chmod", "-R a+rX \"" + dir + "\"").WaitForExit();
        var (code, output) = Run("/start", "--reuid=65534 --regid=65534 --clear-groups", Path.Combine(dir, "CdfCollector.exe"));
        Assert.Equal(255, code);
        Assert.Contains("Admin rights are required", output);
    }

    [Fact]
    public void CtlFileSkipsBlankAndBadLinesAndDuplicateProviders()
    {
        var dir = NewDir();
        // Providers are keyed by name, so the duplicate ProviderOne line leaves a count of two.
        var providers = new CdfTracer(Path.Combine(dir, "t.etl"), "S", Path.Combine(dir, "providers.ctl")).ReadCtxCtlFile();
        Assert.Equal(2, providers.Count);
        Assert.Equal(new Guid("11111111-2222-3333-4444-555555555555"), providers["ProviderOne"]);
        Assert.Equal(new Guid("22222222-2222-3333-4444-555555555555"), providers["Provider Two"]);

        // A missing ctl file gives an empty map, and Start then fails.
        Assert.Empty(new CdfTracer(Path.Combine(dir, "t.etl"), "S", Path.Combine(dir, "missing.ctl")).ReadCtxCtlFile());
        Assert.False(new CdfTracer(Path.Combine(dir, "t.etl"), "S", Path.Combine(dir, "missing.ctl")).Start());
    }

    [Fact]
    public void SessionsAreFoundByPlainName()
    {
        var name = "J" + Guid.NewGuid().ToString("N").Substring(0, 8);
        // The session is written straight into the registry, so lookup is tested without the
        // executable's start path.
        using (var key = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Control\WMI\Autologger\" + name))
            key.SetValue("FileName", "/tmp/plain.etl");

        var tracer = new CdfTracer(name);
        Assert.True(tracer.TraceJobExists(name, out var file));
        Assert.Equal("/tmp/plain.etl", file);
        Assert.False(tracer.TraceJobExists(name + "b"));
        // Looks the session up from its trace file path. The names are compared in lower case, so
        // the job name's case does not matter.
        Assert.True(tracer.CheckTraceFileNameInUse("/tmp/plain.etl", out var job));
        Assert.Equal(name.ToLowerInvariant(), job.ToLowerInvariant());
    }
}

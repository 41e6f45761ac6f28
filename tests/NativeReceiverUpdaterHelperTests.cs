/*
 * Drives the receiver update helper entirely through environment variables: an admin-install flag,
 * the updater's install folder, a record file that the started updater writes, and the UI log. On
 * a non-admin install, the helper copies the updater to a temp folder and starts it. On an admin
 * install, it talks to a service over a reader and writer. Reply reaches that private exchange
 * through reflection with in-memory streams, so each possible service answer can be tested on its
 * own.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using NativeReceiverUpdaterHelper;
using Xunit;

public class NativeReceiverUpdaterHelperTests
{
    /// <summary>
    /// The code expected whenever the exchange yields no usable exit code.
    /// </summary>
    const uint Error = 2147483647u;

    static string Settings(bool admin)
    {
        var dir = Path.Combine(Path.GetTempPath(), "au" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        Environment.SetEnvironmentVariable("OBROTRO_ADMIN_INSTALL", admin ? "1" : "0");
        // The updater folder is resolved as a sibling of the test output directory.
        Environment.SetEnvironmentVariable("OBROTRO_INSTALL_DIR", Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../ObrotroReceiverUpdater")));
        Environment.SetEnvironmentVariable("OBROTRO_UPDATER_RECORD", Path.Combine(dir, "starts.txt"));
        Environment.SetEnvironmentVariable("OBROTRO_UI_LOG", Path.Combine(dir, "ui.log"));
        return dir;
    }

    [Fact]
    public void NonAdminInstallCopiesTheUpdaterToTempAndStartsItFromSystray()
    {
        var dir = Settings(admin: false);
        new AutoUpdateHelper().CheckForUpdatesUtil();

        var record = Path.Combine(dir, "starts.txt");
        // The updater starts asynchronously, so the record is polled for up to 200 × 50 ms = 10 s;
        // it holds the start folder and the arguments, split by '|'.
        for (int i = 0; i < 200 && !File.Exists(record); i++) System.Threading.Thread.Sleep(50);
        var start = File.ReadAllText(record).Trim().Split('|');
        Assert.Contains("ObrotroAU.", start[0]);
        Assert.True(File.Exists(Path.Combine(start[0], "ObrotroReceiverUpdater.exe")));
        Assert.Equal("fromsystray", start[1]);
        // The log line has two spaces before the arguments, and the match is exact.
        Assert.Contains("Starting Updater with cmdLineArgs:  fromsystray", File.ReadAllText(Path.Combine(dir, "ui.log")));
    }

    [Fact]
    public void AdminInstallAsksTheServiceAndGivesTheErrorCodeWhenNoneAnswers()
    {
        var dir = Settings(admin: true);
        Assert.True(NativeUpdaterHelper.IsPreviousAdminInstall());
        // No service is listening, so the error code comes back, and the util only logs the
        // failure and never starts the updater.
        Assert.Equal(Error, new AutoUpdateHelper().CheckForUpdates());
        new AutoUpdateHelper().CheckForUpdatesUtil();
        var log = File.ReadAllText(Path.Combine(dir, "ui.log"));
        Assert.Contains("Communication with updater service failed", log);
        Assert.False(File.Exists(Path.Combine(dir, "starts.txt")));
    }

    static (uint code, string sent) Reply(string reply)
    {
        Settings(admin: true);
        // A null reply becomes an empty stream, so the helper reads end of input.
        var reader = new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(reply ?? "")));
        var output = new MemoryStream();
        var writer = new StreamWriter(output);
        var method = typeof(AutoUpdateHelper).GetMethod("IsUpdateInstallationTriggered", BindingFlags.Instance | BindingFlags.NonPublic);
        // Reflection wraps any exception thrown inside the method, so these cases expect a
        // returned code, not a throw.
        var code = (uint)method.Invoke(new AutoUpdateHelper(), new object[] { reader, writer });
        return (code, Encoding.UTF8.GetString(output.ToArray()).Trim());
    }

    [Theory]
    [InlineData("{\"MessageType\":1,\"ExitCode\":0}\n", 0u, "{\"MessageType\":3}")]
    [InlineData("{\"MessageType\":1,\"ExitCode\":1603}\n", 1603u, "{\"MessageType\":3}")]
    [InlineData("{\"MessageType\":2}\n", Error, "")]
    [InlineData("   \n", Error, "")]
    [InlineData(null, Error, "")]
    [InlineData("not json\n", Error, "")]
    public void ServiceRepliesGiveTheExitCodeOrTheErrorCode(string reply, uint expected, string sent)
    {
        var (code, written) = Reply(reply);
        Assert.Equal(expected, code);
        Assert.Equal(sent, written);
    }
}

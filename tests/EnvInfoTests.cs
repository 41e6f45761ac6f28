/*
 * Exercises the environment-information collector end to end against real machine state: files
 * under local application data, registry keys, environment variables, event log entries and an
 * update-history file named by an environment variable. Each test seeds that state and builds a
 * collector with an output folder, an optional XML config path and a flag. The tests pair true
 * with the pre-install log and false with the post-install log. They then run Collect and read
 * back the CSV files and log it writes. Every test uses a fresh folder from NewDir, so runs never
 * see each other's output.
 */
using System;
using System.Diagnostics;
using System.IO;
using EnvInfo;
using Microsoft.Win32;
using Xunit;

public class EnvInfoTests
{
    /// <summary>
    /// Only builds a unique path under temp and does not create it; tests that write a config first
    /// create the folder themselves, while the others leave that to the collector.
    /// </summary>
    static string NewDir() => Path.Combine(Path.GetTempPath(), "env" + Guid.NewGuid().ToString("N"));

    /// <summary>
    /// Joins the nested parts under dir and uses the path as the assertion message, so a failure
    /// names the file that is missing or still writable.
    /// </summary>
    static string Read(string dir, params string[] parts)
    {
        var path = Path.Combine(dir, Path.Combine(parts));
        Assert.True(File.Exists(path), path);
        // Collected files are expected to be left read-only; a correct file that is writable still
        // fails here.
        Assert.True(File.GetAttributes(path).HasFlag(FileAttributes.ReadOnly), path);
        return File.ReadAllText(path);
    }

    [Fact]
    public void PreInstallCollectsBinariesAndTheDefaultRegistryKeys()
    {
        // Two binaries, one in a subfolder, plus a text file: the expected CSV lists the .exe and
        // the .dll with sizes 1 and 2 (their one- and two-character contents) but not the .txt, so
        // the search must recurse and keep only those file kinds.
        var local = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Obrotro");
        Directory.CreateDirectory(Path.Combine(local, "Sub"));
        File.WriteAllText(Path.Combine(local, "Receiver.exe"), "x");
        File.WriteAllText(Path.Combine(local, "Sub", "Helper.dll"), "xy");
        File.WriteAllText(Path.Combine(local, "notes.txt"), "z");
        // One value of each registry kind, to pin how each is rendered: a string with a comma gets
        // quoted, DWord 255 becomes eight hex digits 000000FF, QWord 1 becomes sixteen digits, the
        // bytes 1 and 0xAB are joined as 01AB, and the multi-string is joined with commas and
        // quoted.
        using (var key = Registry.LocalMachine.CreateSubKey(@"Software\Obrotro\Receiver"))
        {
            key.SetValue("Version", "1.2,3");
            key.SetValue("Flags", 255, RegistryValueKind.DWord);
            key.SetValue("Big", 1L, RegistryValueKind.QWord);
            key.SetValue("Blob", new byte[] { 1, 0xAB }, RegistryValueKind.Binary);
            key.SetValue("List", new[] { "a", "b" }, RegistryValueKind.MultiString);
        }

        var dir = NewDir();
        // With no config path, the log is expected to say "Use Default" and the registry output
        // goes to the default key's folder.
        new CtxEnvInfo(dir, null, true).Collect(true);

        var binaries = Read(dir, "Obrotro Binary", "Obrotro Binary.csv");
        // Header cells are always quoted, while data cells are quoted only when ConvertToCsv needs
        // it, as the theory below pins down.
        Assert.StartsWith("\"Name\",\"Size (Bytes)\",\"Last Modified\",\"Directory\"", binaries);
        Assert.Contains("Receiver.exe,1,", binaries);
        Assert.Contains("Helper.dll,2,", binaries);
        Assert.DoesNotContain("notes.txt", binaries);

        var registry = Read(dir, "Registry", "Obrotro", "Obrotro.csv");
        Assert.StartsWith("\"RegistryPath\",\"Path\",\"Name\",\"Kind\",\"Value\"", registry);
        Assert.Contains(",Version,String,\"1.2,3\"", registry);
        Assert.Contains(",Flags,DWord,\"000000FF\"", registry);
        Assert.Contains(",Big,QWord,\"0000000000000001\"", registry);
        Assert.Contains(",Blob,Binary,\"01AB\"", registry);
        Assert.Contains(",List,MultiString,\"a,b\"", registry);
        // The hive is written as HiveKeyLocalMachine, not in the HKEY_ form that config files use.
        Assert.Contains("HiveKeyLocalMachine,", registry);
        Assert.Contains("Use Default", File.ReadAllText(Path.Combine(dir, "EnvInfo_PreInstall.log")));
    }

    [Fact]
    public void ConfigChoosesTheRegistryKeysAndRecursion()
    {
        // The Deep value exists only in the child key; CreateSubKey also creates the parent, which
        // gets Top next.
        using (var key = Registry.LocalMachine.CreateSubKey(@"Software\EnvTest\Child"))
            key.SetValue("Deep", "yes");
        using (var key = Registry.LocalMachine.CreateSubKey(@"Software\EnvTest"))
            key.SetValue("Top", "t");
        var dir = NewDir();
        Directory.CreateDirectory(dir);
        var config = Path.Combine(dir, "config.xml");
        // Two API items over the same key differ only in Recurse; each item's Name becomes both
        // its output folder and its file name.
        File.WriteAllText(config, "<Config>" +
            "<Item CommandType=\"API\" Name=\"Deep\" Text=\"Deep\" Key=\"HKEY_LOCAL_MACHINE\\Software\\EnvTest\" Recurse=\"True\" GetValue=\"True\"/>" +
            "<Item CommandType=\"API\" Name=\"Flat\" Text=\"Flat\" Key=\"HKEY_LOCAL_MACHINE\\Software\\EnvTest\" GetValue=\"True\"/>" +
            "</Config>");

        new CtxEnvInfo(dir, config, true).Collect(true);

        var deep = Read(dir, "Registry", "Deep", "Deep.csv");
        Assert.Contains(",Top,String,t", deep);
        Assert.Contains(",Deep,String,yes", deep);
        var flat = Read(dir, "Registry", "Flat", "Flat.csv");
        Assert.Contains(",Top,String,t", flat);
        // No "Deep" anywhere also rules out the child key's path and the value name, since both
        // contain that word.
        Assert.DoesNotContain("Deep", flat);
        // Once a config is given, the default key is not collected at all.
        Assert.False(Directory.Exists(Path.Combine(dir, "Registry", "Obrotro")));
        Assert.Contains("Use Config", File.ReadAllText(Path.Combine(dir, "EnvInfo_PreInstall.log")));
    }

    [Fact]
    public void PostInstallCollectsComponentsVariablesEventLogsAndHotfixes()
    {
        // Two uninstall entries, of which only the first is expected in the output, with just the
        // DisplayName and DisplayVersion columns.
        using (var key = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall\ObrotroApp"))
        {
            key.SetValue("Publisher", "Obrotro Systems");
            key.SetValue("DisplayName", "Obrotro Workspace");
            key.SetValue("DisplayVersion", "24.5");
        }
        using (var key = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall\OtherApp"))
        {
            key.SetValue("Publisher", "Other");
            key.SetValue("DisplayName", "Other App");
        }
        // The embedded quotes must come out doubled, with the whole cell wrapped in quotes, after
        // the name, a False flag and the current user name.
        Environment.SetEnvironmentVariable("ENVINFO_TEST", "a \"quoted\" value");
        // Registering event sources needs administrative rights; one source per log lets the test
        // check that each log's CSV holds only its own entries.
        if (!EventLog.SourceExists("EnvInfoTestApp")) EventLog.CreateEventSource("EnvInfoTestApp", "Application");
        if (!EventLog.SourceExists("EnvInfoTestSys")) EventLog.CreateEventSource("EnvInfoTestSys", "System");
        EventLog.WriteEntry("EnvInfoTestApp", "application, started", EventLogEntryType.Warning, 42);
        EventLog.WriteEntry("EnvInfoTestSys", "system event", EventLogEntryType.Error, 7);
        // WUA_HISTORY_FILE must be set by the test environment, because a null path makes
        // WriteAllText throw. Each tab-separated line holds the date, title, operation, result,
        // update ID and description. The expected CSV puts the title first and turns the ISO date
        // into "yyyy-MM-dd HH:mm:ss". It shows operation 1 as uoInstallation, and results 2 and 4
        // as orcSucceeded and orcFailed. An empty description leaves an empty trailing cell.
        File.WriteAllText(Environment.GetEnvironmentVariable("WUA_HISTORY_FILE"),
            "2024-03-01T10:00:00Z\tSecurity Update (KB5001)\t1\t2\t11111111-0000-0000-0000-000000000001\tFixes, things\n" +
            "2024-03-02T11:30:00Z\tFeature Update\t1\t4\t11111111-0000-0000-0000-000000000002\t\n");
        var dir = NewDir();
        Directory.CreateDirectory(dir);
        var config = Path.Combine(dir, "config.xml");
        // The config lists only the application log with Days=3, yet the system log CSV is still
        // expected, so logs left out of the config keep their default handling.
        File.WriteAllText(config, "<Config><Item CommandType=\"WMI_EVENTLOG\" Text=\"Application Event Log\" Days=\"3\"/></Config>");

        // Two runs into the same folder: the second must cope with the read-only files left by the
        // first, and the exact-equality checks below show that output is replaced, not appended.
        for (int run = 0; run < 2; run++)
            new CtxEnvInfo(dir, config, false).Collect(false);

        var components = Read(dir, "Obrotro Installed Components", "Obrotro Installed Components.csv");
        // Carriage returns are removed so the comparison holds whichever line ending the writer
        // uses.
        Assert.Equal("\"DisplayName\",\"DisplayVersion\"\nObrotro Workspace,24.5\n", components.Replace("\r", ""));
        Assert.Contains("ENVINFO_TEST,False," + Environment.UserName + ",\"a \"\"quoted\"\" value\"", Read(dir, "EnvVariables", "EnvVariables.csv"));
        var app = Read(dir, "Event Logs", "Application Event Log", "Application Event Log.csv");
        // The event columns begin with the WMI system properties, before the event's own fields.
        Assert.StartsWith("\"__CLASS\",\"__NAMESPACE\",\"__SERVER\",\"__PATH\",\"EventCode\",\"Logfile\",\"Message\"", app);
        Assert.Contains("42,Application,\"application, started\"", app);
        Assert.DoesNotContain("system event", app);
        Assert.Contains("7,System,system event", Read(dir, "Event Logs", "System Event Log", "System Event Log.csv"));
        var hotfix = Read(dir, "Microsoft HotFix", "Microsoft HotFix.csv").Replace("\r", "");
        Assert.Equal("\"Title\",\"Date\",\"Operation\",\"ResultCode\",\"UpdateID\",\"Description\"\n" +
            "Security Update (KB5001),2024-03-01 10:00:00,uoInstallation,orcSucceeded,11111111-0000-0000-0000-000000000001,\"Fixes, things\"\n" +
            "Feature Update,2024-03-02 11:30:00,uoInstallation,orcFailed,11111111-0000-0000-0000-000000000002,\n", hotfix);
        var log = Read(dir, "EnvInfo_PostInstall.log");
        Assert.Contains("ApplicationEventLog Days = 3", log);
        Assert.Contains("Collect Done", log);
    }

    /// <summary>
    /// The expected text shows the quoting rules: null becomes an empty string; any comma, quote,
    /// CR or LF wraps the cell in quotes; and quotes inside it are doubled.
    /// </summary>
    [Theory]
    [InlineData(null, "")]
    [InlineData("plain", "plain")]
    [InlineData("a,b", "\"a,b\"")]
    [InlineData("say \"hi\"", "\"say \"\"hi\"\"\"")]
    [InlineData("line\r\nnext", "\"line\r\nnext\"")]
    [InlineData("a\rb", "\"a\rb\"")]
    [InlineData("a\nb", "\"a\nb\"")]
    [InlineData("end\r", "\"end\r\"")]
    public void ConvertToCsvQuotesCommasQuotesAndLineBreaks(string text, string expected)
    {
        var dir = NewDir();
        // ConvertToCsv is an instance method, so a collector is built; its folder is never created
        // here.
        Assert.Equal(expected, new CtxEnvInfo(dir, null, true).ConvertToCsv(text));
    }

    [Fact]
    public void NoConfigCollectsVariablesAndEventLogsWithTheDefaults()
    {
        // Post-install with no config still collects environment variables and the system event
        // log by default.
        Environment.SetEnvironmentVariable("ENVINFO_DEFAULT", "yes");
        var dir = NewDir();
        new CtxEnvInfo(dir, null, false).Collect(false);
        Assert.Contains("ENVINFO_DEFAULT,", Read(dir, "EnvVariables", "EnvVariables.csv"));
        Read(dir, "Event Logs", "System Event Log", "System Event Log.csv");
    }

    [Fact]
    public void BadConfigFallsBackToTheDefaults()
    {
        var dir = NewDir();
        Directory.CreateDirectory(dir);
        var config = Path.Combine(dir, "bad.xml");
        // Truncated XML: the log is expected to record an exception and still reach "Collect
        // Done", with the default application event log output written.
        File.WriteAllText(config, "<Config><Item CommandType=");
        new CtxEnvInfo(dir, config, false).Collect(false);
        var log = File.ReadAllText(Path.Combine(dir, "EnvInfo_PostInstall.log"));
        Assert.Contains("Exception", log);
        Assert.Contains("Collect Done", log);
        Assert.True(File.Exists(Path.Combine(dir, "Event Logs", "Application Event Log", "Application Event Log.csv")));
    }
}

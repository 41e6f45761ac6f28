// Stand-in for Windows' logman.exe (event trace sessions), which this machine lacks. It does logman's part for the
// CDF collector (005): "create trace -n autosession\NAME ... -o FILE" records the session under
// HKLM\SYSTEM\CurrentControlSet\Control\WMI\Autologger\NAME with its FileName; "create trace -ets -n NAME ... -o FILE"
// starts it (kept under HKLM\SOFTWARE\LogmanStandIn\Running\NAME); "stop NAME -ets" stops it; "delete NAME" and
// "delete autosession\NAME" remove its records. An unknown session gives an error text and exit code 1.
// Mono's argument splitting drops an unquoted backslash, so "autosessionNAME" is read as "autosession\NAME".
using System;
using System.IO;
using Microsoft.Win32;

static class Logman
{
    const string Autologger = @"SYSTEM\CurrentControlSet\Control\WMI\Autologger";
    const string Running = @"SOFTWARE\LogmanStandIn\Running";

    static int Main(string[] args)
    {
        string verb = args.Length > 0 ? args[0].ToLowerInvariant() : "";
        bool ets = Array.Exists(args, a => a.Equals("-ets", StringComparison.OrdinalIgnoreCase));
        string name = verb == "create" ? Option(args, "-n") : args.Length > 1 ? args[1] : null;
        bool auto = name != null && name.StartsWith("autosession", StringComparison.OrdinalIgnoreCase);
        if (auto)
            name = name.Substring("autosession".Length).TrimStart('\\');
        if (string.IsNullOrEmpty(name))
            return Fail("The command is not valid: a data collector name is required.");
        string store = auto || (verb == "delete" && !ets) ? Autologger : Running;

        switch (verb)
        {
            case "create":
                string file = Option(args, "-o");
                string providers = Option(args, "-pf");
                if (string.IsNullOrEmpty(file) || (providers != null && !File.Exists(providers)))
                    return Fail("The system cannot find the file specified.");
                if (!auto && !ets)
                    store = Autologger;
                using (var existing = Registry.LocalMachine.OpenSubKey(store + "\\" + name))
                    if (existing != null)
                        return Fail("Data Collector already exists.");
                using (var key = Registry.LocalMachine.CreateSubKey(store + "\\" + name))
                    key.SetValue("FileName", file);
                Console.WriteLine("The command completed successfully.");
                return 0;
            case "stop":
            case "delete":
                using (var key = Registry.LocalMachine.OpenSubKey(store + "\\" + name))
                    if (key == null)
                        return Fail("Data Collector Set was not found.");
                Registry.LocalMachine.DeleteSubKeyTree(store + "\\" + name);
                Console.WriteLine("The command completed successfully.");
                return 0;
            default:
                return Fail("The command is not valid: " + verb);
        }
    }

    static string Option(string[] args, string name)
    {
        int i = Array.FindIndex(args, a => a.Equals(name, StringComparison.OrdinalIgnoreCase));
        return i >= 0 && i + 1 < args.Length ? args[i + 1] : null;
    }

    static int Fail(string message)
    {
        Console.Error.WriteLine("Error:");
        Console.Error.WriteLine(message);
        return 1;
    }
}

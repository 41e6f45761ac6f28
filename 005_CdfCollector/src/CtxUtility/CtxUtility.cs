using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Security.Principal;
using System.Text.RegularExpressions;
using Microsoft.Win32;

namespace CtxUtility
{
    /// <summary>Process, privilege and platform helpers.</summary>
    public static class CtxUtils
    {
        public static bool IsAdministrator()
        {
            return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
        }

        public static bool IsWinVistaOrHigher()
        {
            return Environment.OSVersion.Version.Major >= 6;
        }

        /// <summary>Runs a program; when waiting for it, returns its error text (empty when it succeeded).</summary>
        public static string LaunchProcess(string path, string arguments, bool waitForExit, bool showWindow)
        {
            var startInfo = new ProcessStartInfo(path, arguments)
            {
                UseShellExecute = false,
                CreateNoWindow = !showWindow,
                RedirectStandardOutput = waitForExit,
                RedirectStandardError = waitForExit,
            };
            using (var process = Process.Start(startInfo))
            {
                if (!waitForExit)
                    return string.Empty;

                var output = process.StandardOutput.ReadToEndAsync();
                var error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode == 0)
                    return string.Empty;

                var text = (error + output.Result).Trim();
                return text.Length > 0 ? text : "Exit code " + process.ExitCode;
            }
        }
    }

    /// <summary>Registry helpers.</summary>
    public static class CtxRegistry
    {
        /// <summary>A value of a subkey of <paramref name="key"/>, or null when the subkey or value is missing.</summary>
        public static object GetValue(RegistryKey key, string subKeyName, string valueName)
        {
            using (var subKey = key.OpenSubKey(subKeyName))
            {
                return subKey?.GetValue(valueName);
            }
        }
    }

    /// <summary>Command-line options: /name, /name value and /name:value (also with '-'), names ignoring case.</summary>
    public class CommandLineDictionary
    {
        private static readonly Regex Switch = new Regex(@"^[/-](?<name>[A-Za-z?]+)(:(?<value>.*))?$");
        private readonly Dictionary<string, string> options = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public CommandLineDictionary(string[] args)
        {
            for (int i = 0; i < args.Length; i++)
            {
                var match = Switch.Match(args[i]);
                if (!match.Success)
                    continue;

                string value = null;
                if (match.Groups["value"].Success)
                    value = match.Groups["value"].Value;
                else if (i + 1 < args.Length && !Switch.IsMatch(args[i + 1]))
                    value = args[++i];
                options[match.Groups["name"].Value] = value;
            }
        }

        public bool ContainsKey(string name)
        {
            return options.ContainsKey(name);
        }

        /// <summary>The option's value, or null when the option or its value is missing.</summary>
        public string GetValue(string name)
        {
            return options.TryGetValue(name, out var value) ? value : null;
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;

namespace Obrotro.DesktopViewer
{
    /// <summary>
    /// An ICA file: INI sections of key=value lines, names ignoring case. The connection's server section is the
    /// entry listed under [ApplicationServers].
    /// </summary>
    public class IniFile
    {
        private readonly Dictionary<string, Dictionary<string, string>> sections = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        public IniFile(string content)
        {
            Dictionary<string, string> section = null;
            foreach (var rawLine in (content ?? string.Empty).Split('\n'))
            {
                var line = rawLine.Trim();
                if (line.Length == 0 || line[0] == ';')
                    continue;
                if (line[0] == '[' && line[line.Length - 1] == ']')
                {
                    var name = line.Substring(1, line.Length - 2).Trim();
                    if (!sections.TryGetValue(name, out section))
                        sections[name] = section = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    continue;
                }
                if (section == null)
                    continue;
                int equals = line.IndexOf('=');
                if (equals < 0)
                    section[line] = string.Empty;
                else
                    section[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
            }

            if (sections.TryGetValue("ApplicationServers", out var servers))
            {
                foreach (var server in servers.Keys)
                {
                    ServerSection = server;
                    break;
                }
            }
        }

        public static IniFile LoadICAFile(string path)
        {
            return new IniFile(File.ReadAllText(path));
        }

        /// <summary>The name of the connection's server section, or null when none is listed.</summary>
        public string ServerSection { get; }

        /// <summary>A value, or null when the section or key is missing; a null section means the server section.</summary>
        public string GetValue(string section, string key)
        {
            section = section ?? ServerSection;
            if (section != null && sections.TryGetValue(section, out var values) && values.TryGetValue(key, out var value))
                return value;
            return null;
        }

        /// <summary>On/True/Yes/1 or Off/False/No/0; null when absent or not a boolean.</summary>
        public bool? GetBoolValueIfPresent(string section, string key)
        {
            switch (GetValue(section, key)?.ToLowerInvariant())
            {
                case "on": case "true": case "yes": case "1": return true;
                case "off": case "false": case "no": case "0": return false;
                default: return null;
            }
        }

        /// <summary>An unsigned number; null when absent or not a number.</summary>
        public uint? GetUIntValueIfPresent(string section, string key)
        {
            return uint.TryParse(GetValue(section, key), out var value) ? value : (uint?)null;
        }
    }
}

namespace Obrotro.DesktopViewer.Utilities
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>The monitors that a rectangle touches.</summary>
    public class MonitorInfo
    {
        public MonitorInfo(Rectangle bounds)
        {
            foreach (var screen in Screen.AllScreens)
            {
                if (screen.Bounds.IntersectsWith(bounds))
                    Monitors.Add(screen);
            }
        }

        public List<Screen> Monitors { get; } = new List<Screen>();
    }
}

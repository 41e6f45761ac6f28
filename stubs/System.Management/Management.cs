// Stand-in for WMI (System.Management), which this machine lacks: only the members EnvInfo (010) calls. It answers
// the two queries that EnvInfo makes from this machine's own data: "win32_environment" from the process environment,
// and "Select * From Win32_NTLogEvent Where LogFile='X' And TimeGenerated >='yyyyMMddHHmmss.000000-000'" from the
// event log store (System.Diagnostics.EventLog; under Mono, MONO_EVENTLOG_TYPE=local:PATH names a local store).
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementScope
    {
        public ManagementScope(string path) { Path = new ManagementPath(path); }
        public ManagementPath Path { get; }
        public override string ToString() => Path.ToString();
    }

    public class ManagementPath
    {
        public ManagementPath(string path) { Path = path; }
        public string Path { get; }
        public override string ToString() => Path;
    }

    public class WqlObjectQuery
    {
        public WqlObjectQuery(string query) { QueryString = query; }
        public string QueryString { get; }
    }

    public class EnumerationOptions
    {
        public bool Rewindable { get; set; }
        public bool ReturnImmediately { get; set; }
        public TimeSpan Timeout { get; set; }
    }

    public class PropertyData
    {
        internal PropertyData(string name, object value) { Name = name; Value = value; }
        public string Name { get; }
        public object Value { get; }
    }

    public class PropertyDataCollection : IEnumerable
    {
        private readonly List<PropertyData> properties = new List<PropertyData>();
        internal void Add(string name, object value) => properties.Add(new PropertyData(name, value));
        public IEnumerator GetEnumerator() => properties.GetEnumerator();
    }

    public class ManagementObject
    {
        internal ManagementObject(ManagementScope scope, string className, string key)
        {
            Scope = scope;
            ClassPath = new ManagementPath($@"\\{Environment.MachineName}\{scope}:{className}");
            Path = new ManagementPath($"{ClassPath}.{key}");
            SystemProperties.Add("__CLASS", className);
            SystemProperties.Add("__NAMESPACE", scope.ToString());
            SystemProperties.Add("__SERVER", Environment.MachineName);
            SystemProperties.Add("__PATH", Path.ToString());
        }

        public PropertyDataCollection SystemProperties { get; } = new PropertyDataCollection();
        public PropertyDataCollection Properties { get; } = new PropertyDataCollection();
        public ManagementScope Scope { get; }
        public ManagementPath Path { get; }
        public ManagementPath ClassPath { get; }
        /// <summary>
        /// Options and Qualifiers are always null in this stub, where WMI returns objects for them.
        /// </summary>
        public object Options => null;
        public object Qualifiers => null;
        public ISite Site => null;
        public IContainer Container => null;
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> objects;
        internal ManagementObjectCollection(IEnumerable<ManagementObject> objects) { this.objects = objects.ToList(); }
        public IEnumerator GetEnumerator() => objects.GetEnumerator();
        public void Dispose() { }
    }

    public class ManagementClass
    {
        public ManagementScope Scope { get; set; }
        public ManagementPath Path { get; set; }

        public ManagementObjectCollection GetInstances(EnumerationOptions options)
        {
            // Only the class name win32_environment, in any letter case, is served; any other path
            // throws, where WMI would enumerate that class.
            if (!string.Equals(Path?.ToString(), "win32_environment", StringComparison.OrdinalIgnoreCase))
                throw new ManagementException("Invalid class " + Path);
            var user = Environment.UserName;
            return new ManagementObjectCollection(Environment.GetEnvironmentVariables().Cast<DictionaryEntry>()
                .OrderBy(e => (string)e.Key, StringComparer.Ordinal)
                .Select(e =>
                {
                    var o = new ManagementObject(Scope, "Win32_Environment", $"Name=\"{e.Key}\",UserName=\"{user}\"");
                    o.Properties.Add("Name", e.Key);
                    // Every process variable is listed as the current user's with SystemVariable
                    // false; WMI reads the registry and marks system variables true.
                    o.Properties.Add("SystemVariable", false);
                    o.Properties.Add("UserName", user);
                    o.Properties.Add("VariableValue", e.Value);
                    return o;
                }));
        }
    }

    public class ManagementObjectSearcher
    {
        /// <summary>
        /// Only this one query shape, with a zero UTC offset, is accepted; any other WQL text
        /// throws ManagementException, unlike WMI, which evaluates general queries.
        /// </summary>
        private static readonly Regex EventQuery = new Regex(
            @"^Select\s*\*\s*From\s+Win32_NTLogEvent\s+Where\s+LogFile\s*=\s*'(?<log>[^']*)'\s+And\s+TimeGenerated\s*>=\s*'(?<time>\d{14})\.\d{6}-000'$",
            RegexOptions.IgnoreCase);

        public ManagementScope Scope { get; set; }
        public WqlObjectQuery Query { get; set; }
        public EnumerationOptions Options { get; set; }

        public ManagementObjectCollection Get()
        {
            var match = EventQuery.Match(Query?.QueryString ?? "");
            if (!match.Success)
                throw new ManagementException("Invalid query " + Query?.QueryString);
            var log = match.Groups["log"].Value;
            var since = DateTime.ParseExact(match.Groups["time"].Value, "yyyyMMddHHmmss", CultureInfo.InvariantCulture,
                DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
            if (!EventLog.Exists(log))
                return new ManagementObjectCollection(Enumerable.Empty<ManagementObject>());
            using (var eventLog = new EventLog(log))
            {
                return new ManagementObjectCollection(eventLog.Entries.Cast<EventLogEntry>()
                    .Where(e => e.TimeGenerated.ToUniversalTime() >= since)
                    .Select(e =>
                    {
                        var o = new ManagementObject(Scope, "Win32_NTLogEvent", $"Logfile=\"{log}\",RecordNumber={e.Index}");
                        o.Properties.Add("EventCode", (int)e.InstanceId & 0xFFFF);
                        o.Properties.Add("Logfile", log);
                        o.Properties.Add("Message", e.Message);
                        o.Properties.Add("RecordNumber", e.Index);
                        o.Properties.Add("SourceName", e.Source);
                        o.Properties.Add("TimeGenerated", e.TimeGenerated.ToUniversalTime().ToString("yyyyMMddHHmmss.000000-000", CultureInfo.InvariantCulture));
                        // Audit entries come out as the enum names SuccessAudit and FailureAudit,
                        // not in the wording WMI uses for Type.
                        o.Properties.Add("Type", e.EntryType.ToString());
                        return o;
                    }));
            }
        }
    }

    public class ManagementException : Exception
    {
        public ManagementException(string message) : base(message) { }
    }
}

/*
 * Collects diagnostic snapshots of a Windows machine into per-topic CSV files under one output
 * folder, and logs progress to a pre-install or post-install log file. The constructor opens the
 * log, reads event-log day counts from an optional XML config, and creates the shared WMI searcher
 * and class objects. Collect then starts worker threads that each call one or more Collect*
 * methods, and it waits for them within a single one-minute budget. Each collector creates its
 * folder, clears the read-only flag on any earlier output, writes the CSV and marks the finished
 * file read-only, so reruns can overwrite it. Registry and WMI values pass through ConvertToCsv
 * for quoting, and all logging goes through TraceLogLine and TraceEx under one lock. Failures are
 * caught and logged per collector, so one failed source does not stop the others.
 */
using System;
using System.Globalization;
using System.IO;
using System.Management;
using System.Runtime.Versioning;
using System.Text;
using System.Threading;
using System.Xml;
using Microsoft.Win32;

namespace EnvInfo
{
    [SupportedOSPlatform("windows")]
    public partial class CtxEnvInfo
    {
        /// <summary>
        /// Path of the XML config; set in the constructor only when that file exists, otherwise
        /// left null so the registry collector falls back to its built-in key table.
        /// </summary>
        string configFile;
        /// <summary>
        /// Root output folder; set only after the log opened successfully, and Collect starts no
        /// threads while it is null.
        /// </summary>
        string dirPath;
        /// <summary>
        /// Log writer shared by every worker thread through TraceLogLine and TraceEx; null when the
        /// constructor failed to open it, and closed at the end of Collect.
        /// </summary>
        StreamWriter log;
        /// <summary>
        /// One searcher per instance, reused by every WQL query; its Scope, Query and Options are
        /// overwritten on each call, so it is only configured under lock_mos.
        /// </summary>
        ManagementObjectSearcher? mos;
        /// <summary>
        /// One class object per instance, pointed at a new class path on each call under lock_mc
        /// before its instances are listed.
        /// </summary>
        ManagementClass? mc;
        /// <summary>
        /// Total wait budget for all worker threads in Collect, shared across the joins rather than
        /// given to each one.
        /// </summary>
        static TimeSpan timeout = new TimeSpan(0, 1, 0);
        /// <summary>
        /// Timeout set on each WMI enumeration, two seconds below the one-minute thread budget.
        /// </summary>
        static TimeSpan timeoutWMI = new TimeSpan(0, 0, 58);
        /// <summary>
        /// The three lock objects are static, so log writes and use of the WMI objects are
        /// serialized across all instances, not only within one.
        /// </summary>
        static object lock_log = new Object();
        static object lock_mos = new Object();
        static object lock_mc = new Object();

        public static void AddDirSecurity(string dirName)
        {
        }
        /// <summary>
        /// Sets the read-only attribute on a finished output file while keeping its other
        /// attributes; every writer in this class clears the flag before reopening the same path,
        /// because opening a read-only file for writing throws.
        /// </summary>
        public static void AddFileSecurity(string fileName)
        {
            // Add-On system variable to support readonly
            FileAttributes attributes = File.GetAttributes(fileName);
            File.SetAttributes(fileName, attributes | FileAttributes.ReadOnly);
        }
        /// <summary>
        /// Days of each event log to collect, counting today as one; the constructor may replace
        /// them from the config, and a missing or unparsable Days attribute keeps the current
        /// value.
        /// </summary>
        int daysAppEvntLog = 1;     // Default 1 day
        int daysSysEvntLog = 1;
        int daysSecuEvntLog = 1;


        /// <summary>
        /// Opens the log first so that later steps can trace. If creating the folder or the log
        /// throws, the message goes to the console and construction stops early, leaving dirPath,
        /// mos and mc null. Otherwise the config values are read and the WMI objects are created
        /// last.
        /// </summary>
        public CtxEnvInfo(string dir, string config, bool isPreInstall)
        {
            try
            {
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                    AddDirSecurity(dir);
                }

                // Pre-install and post-install runs write to separate logs, so a post-install run
                // does not overwrite the pre-install trace.
                string logFileName = isPreInstall ? "EnvInfo_PreInstall.log" : "EnvInfo_PostInstall.log";
                string logPath = System.IO.Path.Combine(dir, logFileName);
                // A log left read-only by an earlier run's Collect must be made writable, or
                // opening it for overwrite below would throw.
                if (File.Exists(logPath))
                {
                    FileInfo fi = new FileInfo(logPath);
                    fi.IsReadOnly = false;
                }
                // append false truncates any earlier log; AutoFlush pushes each line to disk at
                // once, so the log is complete up to any crash.
                log = new StreamWriter(logPath, false);
                log.AutoFlush = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return;
            }

            if (dir != null)
            {
                dirPath = dir;
            }
            // With a null config no day values are logged and configFile stays null; a path that
            // is given but missing takes the default branch.
            if (config != null)
            {
                Boolean useDefault = true;
                if (File.Exists(config))
                {
                    useDefault = false;
                }
                if (!useDefault)
                {
                    TraceLogLine("Use Config");
                    configFile = config;
                    XmlTextReader reader = null;
                    try
                    {
                        // Reader the configFile
                        reader = new XmlTextReader(configFile);
                        // A null resolver stops the reader from fetching external entities or DTDs
                        // referenced by the config.
                        reader.XmlResolver = null;
                        while (reader.Read())
                        {
                            // Only elements tagged WMI_EVENTLOG matter here; the Text attribute
                            // picks which counter the Days value sets, and a later matching
                            // element overrides an earlier one. Example: Text="System Event Log"
                            // Days="7" sets daysSysEvntLog to 7, while Days="x" leaves it at 1.
                            if (reader.NodeType == XmlNodeType.Element && reader.GetAttribute("CommandType") == "WMI_EVENTLOG")
                            {
                                switch (reader.GetAttribute("Text"))
                                {
                                    case "Application Event Log":
                                        daysAppEvntLog = int.TryParse(reader.GetAttribute("Days"), out int appDays) ? appDays : daysAppEvntLog;
                                        TraceLogLine("ApplicationEventLog Days = " + daysAppEvntLog);
                                        break;
                                    case "System Event Log":
                                        daysSysEvntLog = int.TryParse(reader.GetAttribute("Days"), out int sysDays) ? sysDays : daysSysEvntLog;
                                        TraceLogLine("SystemEventLog Days = " + daysSysEvntLog);
                                        break;
                                    case "Security Event Log":
                                        daysSecuEvntLog = int.TryParse(reader.GetAttribute("Days"), out int secuDays) ? secuDays : daysSecuEvntLog;
                                        TraceLogLine("SecurityEventLog Days = " + daysSecuEvntLog);
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A malformed config stops parsing at the bad node, but the counters
                        // already read keep their values.
                        TraceEx(ex, System.Reflection.MethodInfo.GetCurrentMethod().ToString());
                        TraceLogLine("dir: {0}, config: {1}", dir, config);
                    }
                    finally
                    {
                        if (reader != null)
                            reader.Close();
                    }
                }
                else
                {
                    TraceLogLine("Use Default");
                    TraceLogLine("ApplicationEventLog Days = " + daysAppEvntLog);
                    TraceLogLine("SystemEventLog Days = " + daysSysEvntLog);
                    TraceLogLine("SecurityEventLog Days = " + daysSecuEvntLog);
                }
            }
            // Created last, after the log and the config, because the collectors reuse these two
            // instances for every WMI call.
            mos = new ManagementObjectSearcher();
            mc = new ManagementClass();
        }


        /// <summary>
        /// Escapes one value as a CSV field: it doubles every double quote and wraps the field in
        /// quotes when the value holds a comma, quote, CR or LF; other text passes through
        /// unchanged. Example: say "hi", you becomes "say ""hi"", you", while abc stays abc. Null
        /// yields an empty field.
        /// </summary>
        public string ConvertToCsv(string strTmp)
        {
            if (strTmp == null)
            {
                return "";
            }

            // A capacity of twice the length covers the worst case, in which every character is a
            // quote that gets doubled.
            StringBuilder stringBuilder = new StringBuilder(strTmp.Length * 2);

            try
            {
                // Despite its name, the flag is set by any of the four special characters, not
                // only by commas.
                bool hasComma = false;
                for (int i = 0; i < strTmp.Length; i++)
                {
                    char ch = strTmp[i];

                    switch (ch)
                    {
                        case ',':
                            hasComma = true;
                            stringBuilder.Append(ch);
                            break;
                        case '"':
                            hasComma = true;
                            stringBuilder.Append("\"\"");
                            break;
                        case '\r':
                        case '\n':
                            hasComma = true;
                            stringBuilder.Append(ch);
                            break;
                        default:
                            stringBuilder.Append(ch);
                            break;
                    }
                }

                // The surrounding quotes are added only after the whole scan, because only then is
                // it known whether they are needed; Insert at 0 shifts the built text one place.
                if (hasComma)
                {
                    stringBuilder.Insert(0, '"');
                    stringBuilder.Append('"');
                }
            }
            catch (Exception ex)
            {
                // On any failure an empty field is returned, so the caller's row keeps its column
                // count.
                TraceEx(ex, System.Reflection.MethodInfo.GetCurrentMethod().ToString());
                TraceLogLine("strTmp: {0}", strTmp);
                return "";
            }


            return stringBuilder.ToString();
        }


        /// <summary>
        /// Writes one CSV row for each value directly under regKey, with the columns hive label,
        /// key path below the hive, value name, value kind and rendered value; subkeys are left to
        /// GetRegistry. Any exception stops the remaining values of this key and is logged without
        /// propagating.
        /// </summary>
        public void WriteRegistryToCsvFile(RegistryKey regKey, StreamWriter sw)
        {
            try
            {
                foreach (string valueName in regKey.GetValueNames())
                {
                    RegistryValueKind kind = regKey.GetValueKind(valueName);
                    StringBuilder stringBuilder = new StringBuilder();
                    string strTmp = null;
                    Boolean first = true;
                    switch (kind)
                    {
                        case RegistryValueKind.MultiString:
                            // The strings are joined with commas before escaping, so {"a","b"}
                            // becomes a,b and then the quoted field "a,b".
                            string[]? strs = (string[]?)regKey.GetValue(valueName);
                            first = true;
                            foreach (string str in strs)
                            {
                                stringBuilder.Append(first ? str : ("," + str));
                                first = false;
                            }
                            strTmp = ConvertToCsv(stringBuilder.ToString());
                            break;

                        // Each byte becomes two uppercase hex digits with no separator, so bytes
                        // 0x01 and 0xAB give 01AB, which is then wrapped in quotes.
                        case RegistryValueKind.Binary:
                            foreach (byte cByte in (byte[])regKey.GetValue(valueName))
                            {
                                stringBuilder.AppendFormat("{0:X2}", cByte);
                            }
                            // To be readable
                            strTmp = "\"" + stringBuilder.ToString() + "\"";
                            break;
                        // Registry DWORDs come back as int and are padded to eight hex digits, so
                        // 255 gives 000000FF; negative values show their two's-complement bits.
                        case RegistryValueKind.DWord:
                            stringBuilder.AppendFormat("{0:X8}", regKey.GetValue(valueName));
                            // To be readable
                            strTmp = "\"" + stringBuilder.ToString() + "\"";
                            break;
                        // Same rendering as DWORD, with sixteen digits for the 64-bit value.
                        case RegistryValueKind.QWord:
                            stringBuilder.AppendFormat("{0:X16}", regKey.GetValue(valueName));
                            // To be readable
                            strTmp = "\"" + stringBuilder.ToString() + "\"";
                            break;
                        // GetValue without options expands environment-variable references in
                        // expandable strings, so those values are written expanded, not as stored.
                        case RegistryValueKind.String:
                        case RegistryValueKind.ExpandString:
                            stringBuilder.AppendFormat("{0}", regKey.GetValue(valueName));
                            strTmp = ConvertToCsv(stringBuilder.ToString());
                            break;
                        // Kinds not handled above, such as None or Unknown, are written as the
                        // literal Other without their data.
                        default:
                            stringBuilder.AppendFormat("{0}", "Other");
                            strTmp = stringBuilder.ToString();
                            break;
                    }
                    // Key names are full paths such as HKEY_LOCAL_MACHINE\Software\X; the first
                    // backslash splits the hive name from the rest, giving HKEY_LOCAL_MACHINE and
                    // Software\X.
                    int indx = regKey.Name.IndexOf("\\", StringComparison.Ordinal);
                    if (strTmp != null)
                    {
                        // Round-tripping through ASCII replaces every non-ASCII character with a
                        // question mark, so the row holds only ASCII; for example, café becomes
                        // caf?.
                        Encoding encodFrom = Encoding.ASCII;
                        Encoding encodTo = Encoding.Unicode;
                        byte[] fromBytes = encodTo.GetBytes(strTmp);
                        byte[] toBytes = Encoding.Convert(encodTo, encodFrom, fromBytes);
                        char[] toChars = new char[encodFrom.GetCharCount(toBytes, 0, toBytes.Length)];
                        encodFrom.GetChars(toBytes, 0, toBytes.Length, toChars, 0);
                        string strAfter = new string(toChars);
#pragma warning disable CA1305 // Specify IFormatProvider
                        // Column order matches the header written by
                        // GetRegistryDetailInOneCsvFile: RegistryPath, Path, Name, Kind, Value.
                        sw.WriteLine(string.Format(CultureInfo.CurrentCulture, "{0},{1},{2},{3},{4}", GetKeyHiveString(regKey.Name.Substring(0, indx)), regKey.Name.Substring(indx + 1), valueName, kind.ToString(), strAfter));
#pragma warning restore CA1305 // Specify IFormatProvider
                    }
                    else
                    {
#pragma warning disable CA1305 // Specify IFormatProvider
                        sw.WriteLine(string.Format(CultureInfo.CurrentCulture, "{0},{1},{2},{3},{4}", GetKeyHiveString(regKey.Name.Substring(0, indx)), regKey.Name.Substring(indx + 1), valueName, kind.ToString(), ""));
#pragma warning restore CA1305 // Specify IFormatProvider
                    }
                }
            }
            catch (Exception ex)
            {
                TraceEx(ex, System.Reflection.MethodInfo.GetCurrentMethod().ToString());
                TraceLogLine("regKey: {0}", regKey);
            }

        }

        /// <summary>
        /// Maps a hive root name to a label made of HiveKey plus the RegistryHive enum name, so
        /// HKEY_LOCAL_MACHINE gives HiveKeyLocalMachine; any other text, including
        /// HKEY_PERFORMANCE_DATA, gives HiveKeyUnknow.
        /// </summary>
        public string GetKeyHiveString(string hivename)
        {
            string keyHive = "HiveKeyUnknow";
            switch (hivename)
            {
                case "HKEY_CLASSES_ROOT":
                    keyHive = "HiveKey" + RegistryHive.ClassesRoot.ToString();
                    break;
                case "HKEY_LOCAL_MACHINE":
                    keyHive = "HiveKey" + RegistryHive.LocalMachine.ToString();
                    break;
                case "HKEY_CURRENT_USER":
                    keyHive = "HiveKey" + RegistryHive.CurrentUser.ToString();
                    break;
                case "HKEY_USERS":
                    keyHive = "HiveKey" + RegistryHive.Users.ToString();
                    break;
                case "HKEY_CURRENT_CONFIG":
                    keyHive = "HiveKey" + RegistryHive.CurrentConfig.ToString();
                    break;
                default:
                    keyHive = "HiveKeyUnknow";
                    break;
            }
            return keyHive;
        }


        /// <summary>
        /// Opens regNode read-only under the named hive. It returns null when the subkey does not
        /// exist, and throws ArgumentException for an unrecognized hive name, which lands in the
        /// caller's catch block.
        /// </summary>
        RegistryKey? GetRegistryOpenKey(string baseType, string regNode)
        {
            RegistryKey? regKey;
            switch (baseType)
            {
                case "HKEY_CLASSES_ROOT":
                    regKey = Registry.ClassesRoot.OpenSubKey(regNode, false);
                    break;
                case "HKEY_LOCAL_MACHINE":
                    regKey = Registry.LocalMachine.OpenSubKey(regNode, false);
                    break;
                case "HKEY_CURRENT_USER":
                    regKey = Registry.CurrentUser.OpenSubKey(regNode, false);
                    break;
                case "HKEY_USERS":
                    regKey = Registry.Users.OpenSubKey(regNode, false);
                    break;
                case "HKEY_CURRENT_CONFIG":
                    regKey = Registry.CurrentConfig.OpenSubKey(regNode, false);
                    break;
                case "HKEY_PERFORMANCE_DATA":
                    regKey = Registry.PerformanceData.OpenSubKey(regNode, false);
                    break;
                default:
                    regKey = null;
                    throw new ArgumentException("Unknown HKEY" + baseType);
            }
            return regKey;
        }

        /// <summary>
        /// Logs an exception as one timestamped line prefixed by the method name. The lock keeps
        /// lines from concurrent collector threads from interleaving, and any write failure, such
        /// as a write after Collect closed the log, is swallowed so logging never throws into a
        /// collector.
        /// </summary>
        void TraceEx(Exception ex, string strFunc)
        {
            try
            {
                if (log != null)
                {
                    lock (lock_log)
                    {
                        log.Write(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + ": " + strFunc + ": ");
                        log.WriteLine(strFunc + " Exception: " + ex.Message);
                    }
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Writes a millisecond-timestamped line built by composite formatting of format and
        /// values; it follows the same locking and failure rules as TraceEx.
        /// </summary>
        void TraceLogLine(string format, params object[] values)
        {
            try
            {
                if (log != null)
                {
                    lock (lock_log)
                    {
                        log.Write(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + ": ");
                        log.WriteLine(format, values);
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Runs a WQL query in the given WMI namespace and writes each returned object as a CSV
        /// row. The first object's system and ordinary property names form the header, followed by
        /// nine fixed columns of object metadata. When the query returns nothing no header is
        /// written and the file stays empty.
        /// </summary>
        void GetWMIObjectsInOneCsvFile(string dirPath, string csvFile, string strScope, string strSearch)
        {
            TraceLogLine("GetWMIObjectsInOneCsvFile Enter: strScope:{0}, strSearch:{1} ", strScope, strSearch);
            ManagementObjectCollection? moc = null;
            StreamWriter? sw = null;

            try
            {
                // CreateDirectory does nothing if the folder already exists, and it creates any
                // missing parent folders.
                Directory.CreateDirectory(dirPath);
                AddDirSecurity(dirPath);
                string csvPath = System.IO.Path.Combine(dirPath, csvFile);
                // Clears the flag that AddFileSecurity set on an earlier run's output.
                if (File.Exists(csvPath))
                {
                    FileInfo fi = new FileInfo(csvPath);
                    fi.IsReadOnly = false;
                }
                sw = new StreamWriter(csvPath, false);

                Boolean first = true;
                ManagementScope scope = new(strScope);

                // Rewindable false allows the collection to be walked only once. ReturnImmediately
                // makes Get return before results are ready, so the waiting happens while the
                // foreach below pulls items, with Timeout limiting how long the enumeration waits.
                System.Management.EnumerationOptions options = new System.Management.EnumerationOptions();
                options.Rewindable = false;
                options.ReturnImmediately = true;
                options.Timeout = timeoutWMI;

                // The lock covers only the configuration of the shared searcher and the call to
                // Get. The returned collection is enumerated after the lock is released, so
                // another thread can reconfigure mos while this one is still reading results.
                lock (lock_mos) // Protect the object from multi-threads
                {
                    mos.Scope = scope;
                    mos.Query = new WqlObjectQuery(strSearch);
                    mos.Options = options;

                    TraceLogLine("Start Getting strScope: {0}, strSearch: {1}", strScope, strSearch);

                    moc = mos.Get();

                    TraceLogLine("End Getting strScope: {0}, strSearch: {1}", strScope, strSearch);
                }

                // Columns come from the first object only; rows of later objects follow the same
                // order, which holds when all objects are of the same class.
                foreach (ManagementObject o in moc)
                {
                    if (first)
                    {
                        first = false;

                        foreach (PropertyData p in o.SystemProperties)
                        {
                            sw.Write("\"" + p.Name + "\",");
                        }
                        foreach (PropertyData p in o.Properties)
                        {
                            sw.Write("\"" + p.Name + "\",");
                        }
                        sw.WriteLine("\"Scope\",\"Path\",\"Options\",\"ClassPath\",\"Properties\",\"SystemProperties\",\"Qualifiers\",\"Site\",\"Container\"");
                    }

                    // Each value is followed by a comma so the fixed metadata columns line up
                    // after the last property; null values become empty fields.
                    foreach (PropertyData p in o.SystemProperties)
                    {
                        sw.Write(string.Format(CultureInfo.InvariantCulture, "{0},", ConvertToCsv(p.Value?.ToString() ?? "")));
                    }
                    foreach (PropertyData p in o.Properties)
                    {
                        sw.Write(string.Format(CultureInfo.InvariantCulture, "{0},", ConvertToCsv(p.Value?.ToString() ?? "")));
                    }
                    // The nine metadata columns are the ToString forms of the object's members, in
                    // the same order as the header.
                    sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4},{5},{6},{7},{8}",
                                ConvertToCsv(o.Scope?.ToString() ?? ""),
                                ConvertToCsv(o.Path?.ToString() ?? ""),
                                ConvertToCsv(o.Options?.ToString() ?? ""),
                                ConvertToCsv(o.ClassPath?.ToString() ?? ""),
                                ConvertToCsv(o.Properties?.ToString() ?? ""),
                                ConvertToCsv(o.SystemProperties?.ToString() ?? ""),
                                ConvertToCsv(o.Qualifiers?.ToString() ?? ""),
                                ConvertToCsv(o.Site?.ToString() ?? ""),
                                ConvertToCsv(o.Container?.ToString() ?? "")));
                }
                // The file is marked read-only only after Close has flushed everything; a failure
                // jumps to the catch block, so the marking is skipped and the file stays writable.
                sw.Close();
                moc.Dispose();
                AddFileSecurity(System.IO.Path.Combine(dirPath, csvFile));
            }
            catch (Exception ex)
            {
                // Cleanup in the handler can itself throw, for example when Close flushes to a
                // failed stream; that second exception is logged and the method still returns
                // normally.
                try
                {
                    TraceEx(ex, System.Reflection.MethodInfo.GetCurrentMethod().ToString());
                    TraceLogLine("strScope: {0}, strSearch: {1}", strScope, strSearch);
                    if (sw != null)
                        sw.Close();
                    if (moc != null)
                        moc.Dispose();
                }
                catch (Exception ex1)
                {
                    TraceEx(ex1, System.Reflection.MethodInfo.GetCurrentMethod().ToString());
                    TraceLogLine("Exiting without closing csv, as it throws exception.");
                }
            }
            TraceLogLine("GetWMIObjectsInOneCsvFile Exit: strScope:{0}, strSearch:{1} ", strScope, strSearch);
        }



        /// <summary>
        /// Uses the same CSV layout and file handling as GetWMIObjectsInOneCsvFile, but lists every
        /// instance of a named WMI class through the shared ManagementClass instead of a WQL query;
        /// strSearch is a class path such as win32_environment.
        /// </summary>
        void GetWMIClassInstancesInOneCsvFile(string dirPath, string csvFile, string strScope, string strSearch)
        {
            TraceLogLine("GetWMIClassInstancesInOneCsvFile Enter: strScope:{0}, strSearch:{1} ", strScope, strSearch);
            ManagementObjectCollection? moc = null;
            StreamWriter? sw = null;

            try
            {
                Directory.CreateDirectory(dirPath);
                AddDirSecurity(dirPath);
                string csvPath = System.IO.Path.Combine(dirPath, csvFile);
                if (File.Exists(csvPath))
                {
                    FileInfo fi = new FileInfo(csvPath);
                    fi.IsReadOnly = false;
                }

                sw = new StreamWriter(csvPath, false);

                Boolean first = true;

                ManagementScope scope = new(strScope);

                System.Management.EnumerationOptions options = new System.Management.EnumerationOptions();
                options.Rewindable = false;
                options.ReturnImmediately = true;
                options.Timeout = timeoutWMI;

                // Pointing the shared class object at the new path and calling GetInstances both
                // happen under lock_mc; enumeration again runs outside the lock.
                lock (lock_mc)  // Protect the object from multi-threads
                {
                    mc.Scope = scope;
                    mc.Path = new ManagementPath(strSearch);

                    TraceLogLine("Start Getting strScope: {0}, strSearch: {1}", strScope, strSearch);

                    moc = mc.GetInstances(options);

                    TraceLogLine("End Getting strScope: {0}, strSearch: {1}", strScope, strSearch);
                }



                foreach (ManagementObject o in moc)
                {
                    if (first)
                    {
                        first = false;

                        foreach (PropertyData p in o.SystemProperties)
                        {
                            sw.Write("\"" + p.Name + "\",");
                        }
                        foreach (PropertyData p in o.Properties)
                        {
                            sw.Write("\"" + p.Name + "\",");
                        }
                        sw.WriteLine("\"Scope\",\"Path\",\"Options\",\"ClassPath\",\"Properties\",\"SystemProperties\",\"Qualifiers\",\"Site\",\"Container\"");
                    }

                    foreach (PropertyData p in o.SystemProperties)
                    {
                        sw.Write(string.Format(CultureInfo.InvariantCulture, "{0},", ConvertToCsv(p.Value?.ToString() ?? "")));
                    }
                    foreach (PropertyData p in o.Properties)
                    {
                        sw.Write(string.Format(CultureInfo.InvariantCulture, "{0},", ConvertToCsv(p.Value?.ToString() ?? "")));
                    }
#pragma warning disable CA1305 // Specify IFormatProvider
                    sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4},{5},{6},{7},{8}",
                                ConvertToCsv(o.Scope?.ToString() ?? ""),
                                ConvertToCsv(o.Path?.ToString() ?? ""),
                                ConvertToCsv(o.Options?.ToString() ?? ""),
                                ConvertToCsv(o.ClassPath?.ToString() ?? ""),
                                ConvertToCsv(o.Properties?.ToString() ?? ""),
                                ConvertToCsv(o.SystemProperties?.ToString() ?? ""),
                                ConvertToCsv(o.Qualifiers?.ToString() ?? ""),
                                ConvertToCsv(o.Site?.ToString() ?? ""),
                                ConvertToCsv(o.Container?.ToString() ?? "")));
#pragma warning restore CA1305 // Specify IFormatProvider
                }
                sw.Close();
                moc.Dispose();
                AddFileSecurity(System.IO.Path.Combine(dirPath, csvFile));
            }
            catch (Exception ex)
            {
                TraceEx(ex, System.Reflection.MethodInfo.GetCurrentMethod().ToString());
                TraceLogLine("strScope: {0}, strSearch: {1}", strScope, strSearch);
                if (sw != null)
                    sw.Close();
                if (moc != null)
                    moc.Dispose();
            }
            TraceLogLine("GetWMIClassInstancesInOneCsvFile Exit: strScope:{0}, strSearch:{1} ", strScope, strSearch);
        }

        /// <summary>
        /// Walks the keys depth-first: it writes the values of thisKey when bGetValue is set, then,
        /// only when bRecursive is set, opens each subkey read-only and recurses into it. A failure
        /// while writing values is logged and the walk continues into the subkeys. A subkey that
        /// cannot be opened is logged and skipped, and one that has vanished returns null and is
        /// skipped.
        /// </summary>
        void GetRegistry(RegistryKey thisKey, Boolean bGetValue, Boolean bRecursive, StreamWriter sw)
        {
            try
            {
                if (bGetValue)
                {
                    WriteRegistryToCsvFile(thisKey, sw);
                }
            }
            catch (Exception ex)
            {
                TraceLogLine("WriteRegistryToCsvFile:" + ex.Message);
            }

            if (!bRecursive)
                return;
            // GetSubKeyNames takes a snapshot, so keys added during the walk are not visited and
            // removed ones open as null.
            foreach (string subKeyName in thisKey.GetSubKeyNames())
            {
                RegistryKey? subKey = null;
                try
                {
                    subKey = thisKey.OpenSubKey(subKeyName, false);
                }
                catch (System.Security.SecurityException ex)
                {
                    TraceEx(ex, System.Reflection.MethodInfo.GetCurrentMethod().ToString());
                    TraceLogLine("ThisKey: {0}, subKeyName: {1}", thisKey.ToString(), subKeyName);
                    if (subKey == null)
                        TraceLogLine("The regKey is null");
                    continue;
                }
                catch (Exception ex)
                {
                    TraceEx(ex, System.Reflection.MethodInfo.GetCurrentMethod().ToString());
                    TraceLogLine("ThisKey: {0}, subKeyName: {1}", thisKey.ToString(), subKeyName);
                    continue;
                }
                if (subKey != null)
                {
                    // Each subkey is closed only after its whole subtree is written; thisKey
                    // itself is closed by the caller.
                    GetRegistry(subKey, bGetValue, bRecursive, sw);
                    subKey.Close();
                }
            }
        }
        /// <summary>
        /// Lists the files matching each '|'-separated pattern, searched recursively under the
        /// product folder in Program Files and in the local application data folder. It writes one
        /// row per file: name, size in bytes, UTC last-write time and quoted directory. Example:
        /// *.exe|*.dll gives two patterns, so each existing root is scanned twice, executables
        /// first. A missing root is skipped; any exception, such as access denied in a subfolder,
        /// ends the whole listing, closes the file and leaves it writable.
        /// </summary>
        void GetBin(string filter, string fileName)
        {
            TraceLogLine("GetBin Enter");
            StreamWriter? sw = null;
            try
            {
                if (File.Exists(fileName))
                {
                    FileInfo fi = new FileInfo(fileName);
                    fi.IsReadOnly = false;
                }
                sw = new StreamWriter(fileName, false);

                // GetFolderPath returns the Program Files folder that matches the process bitness,
                // so a 32-bit process on a 64-bit system gets the x86 folder.
                string progFiles = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "Obrotro");
                string localAppData = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Obrotro");
                string[] strDirArray = { progFiles, localAppData };

                string[] strfilters;
                strfilters = filter.Split('|');
                sw.WriteLine("\"Name\",\"Size (Bytes)\",\"Last Modified\",\"Directory\"");
                foreach (string strDir in strDirArray)
                {
                    if (Directory.Exists(strDir))
                    {
                        foreach (string strTemp in strfilters)
                        {
                            TraceLogLine("{0}, Start GetFiles", strDir);

                            DirectoryInfo directory = new DirectoryInfo(strDir);
                            FileInfo[] arrFiles = directory.GetFiles(strTemp, SearchOption.AllDirectories);

                            TraceLogLine("{0}, End GetFiles", strDir);

                            foreach (FileInfo fi in arrFiles)
                            {
                                // Timestamps use UTC and the invariant culture, so rows from
                                // different time zones and locales read the same way.
                                string strLine = string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},\"{3}\"", fi.Name, fi.Length, fi.LastWriteTimeUtc.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), fi.Directory);
                                sw.WriteLine(strLine);
                            }
                            TraceLogLine("{0}, End For", strDir);
                        }
                    }
                }
                sw.Close();
                AddFileSecurity(fileName);
            }
            catch (Exception ex)
            {
                if (sw != null)
                    sw.Close();
                TraceEx(ex, System.Reflection.MethodInfo.GetCurrentMethod().ToString());
            }
            TraceLogLine("GetBin Exit ");
        }
        /// <summary>
        /// Creates the output folder and lists the .exe and .dll files into csvFile through GetBin.
        /// </summary>
        public void GetObrotroBinariesInOneCsvFile(string dirPath, string csvFile)
        {
            TraceLogLine("GetObrotroBinariesInOneCsvFile Enter ");
            try
            {
                Directory.CreateDirectory(dirPath);
                AddDirSecurity(dirPath);
                GetBin("*.exe|*.dll", System.IO.Path.Combine(dirPath, csvFile));
            }
            catch (Exception ex)
            {
                TraceEx(ex, System.Reflection.MethodInfo.GetCurrentMethod().ToString());
            }
            TraceLogLine("GetObrotroBinariesInOneCsvFile Exit");
        }

        /// <summary>
        /// Dumps one registry key, its values and optionally its whole subtree, into csvFile.
        /// regKey must be a full path that starts with a hive name; a path with no backslash
        /// returns early without touching the file. With append false the file is replaced and gets
        /// the header row; with append true rows are added after the existing content, so an
        /// appending call must follow a non-appending one for the header to exist.
        /// </summary>
        public void GetRegistryDetailInOneCsvFile(string regKey, Boolean bGetValue, Boolean bRecursive, string dirPath, string csvFile, bool append)
        {
            TraceLogLine("GetRegistryDetailInOneCsvFile Enter: " + regKey);
            StreamWriter? sw = null;
            try
            {
                Directory.CreateDirectory(dirPath);
                AddDirSecurity(dirPath);
                int indxFirstSlash = regKey.IndexOf("\\", 0, StringComparison.Ordinal);
                if (indxFirstSlash == -1)
                    return;

                string regBase = regKey.Substring(0, indxFirstSlash);
                string regLeft = regKey.Substring(indxFirstSlash + 1);
                string csvPath = System.IO.Path.Combine(dirPath, csvFile);
                // An appending call reopens a file that an earlier call marked read-only, so the
                // flag is cleared in both modes.
                if (File.Exists(csvPath))
                {
                    FileInfo fi = new FileInfo(csvPath);
                    fi.IsReadOnly = false;
                }

                sw = new StreamWriter(csvPath, append);

                if (!append)
                {
                    sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "\"{0}\",\"{1}\",\"{2}\",\"{3}\",\"{4}\"", "RegistryPath", "Path", "Name", "Kind", "Value"));
                }

                // A key that does not exist yields null, which leaves a file holding only the
                // header, or adds nothing when appending.
                RegistryKey? registryKey = GetRegistryOpenKey(regBase, regLeft);
                if (registryKey != null)
                {
                    GetRegistry(registryKey, bGetValue, bRecursive, sw);
                    registryKey.Close();
                }
                sw.Close();
                AddFileSecurity(System.IO.Path.Combine(dirPath, csvFile));
            }
            catch (Exception ex)
            {
                TraceEx(ex, System.Reflection.MethodInfo.GetCurrentMethod().ToString());
                TraceLogLine("regKey:{0}, bGetValue:{1}, bRecursive{2}", regKey, bGetValue, bRecursive);
                if (sw != null)
                    sw.Close();
            }
            TraceLogLine("GetRegistryDetailInOneCsvFile Exit ");
        }

        /// <summary>
        /// Chooses the list of registry keys to dump: the entries from the XML config when the file
        /// exists, otherwise the built-in table. The built-in table is also used when configFile is
        /// null, since File.Exists returns false for null. Each key goes to its own folder and CSV
        /// under dirPath through GetRegistryDetailInOneCsvFile.
        /// </summary>
        public void GetRegistryHivesInOneCsvFile(string dirPath, string configFile)
        {
            TraceLogLine("GetRegistryHivesInOneCsvFile Enter");
            XmlTextReader reader = null;
            Boolean useDefault = true;
            if (File.Exists(configFile))
            {
                useDefault = false;
            }
            if (!useDefault)
            {
                try
                {
                    // Reader the configFile
                    reader = new(configFile);
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        // Config entries are elements with CommandType="API". Name gives the
                        // subfolder (an empty one puts the file in dirPath itself), Text plus .csv
                        // gives the file name and Key gives the full registry path. Recurse and
                        // GetValue are enabled only by the exact text True. An entry without Key
                        // is skipped, and because each entry replaces its file, two entries naming
                        // the same folder and file keep only the later one.
                        if (reader.NodeType == XmlNodeType.Element && reader.GetAttribute("CommandType") == "API")
                        {
                            string? strDir = reader.GetAttribute("Name") == null ? "" : reader.GetAttribute("Name")!.ToString();
                            string? strName = reader.GetAttribute("Text") == null ? "" : reader.GetAttribute("Text")!.ToString() + ".csv";
                            string? strSearch = reader.GetAttribute("Key") == null ? null : reader.GetAttribute("Key")!.ToString();
                            Boolean RecursiveSearch = (reader.GetAttribute("Recurse") != null && reader.GetAttribute("Recurse") == "True");
                            Boolean GetValue = (reader.GetAttribute("GetValue") != null && reader.GetAttribute("GetValue") == "True");
                            if (strDir != null && strName != null && strSearch != null)
                                GetRegistryDetailInOneCsvFile(strSearch, GetValue, RecursiveSearch, System.IO.Path.Combine(dirPath, strDir), strName, false);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A parse error ends processing of the remaining entries, but the files
                    // already written stay.
                    TraceEx(ex, System.Reflection.MethodInfo.GetCurrentMethod().ToString());
                }
                finally
                {
                    if (reader != null)
                        reader.Close();
                }
            }
            else
            {
                TraceLogLine("Use Default");
                // Each row holds a folder and file base name, a full key path and an append flag.
                // Rows that share a name write to the same file: the first has FALSE, so it
                // creates the file and its header, and the next has TRUE, so it adds its rows
                // below. For example, the 32-bit Wow6432Node view follows the native key in one
                // file, and this order must be kept.
                string[,] regCheckTable = new string[,]
				{
					{ "Obrotro", @"HKEY_LOCAL_MACHINE\Software\Obrotro", "FALSE" },
					{ "Obrotro", @"HKEY_LOCAL_MACHINE\Software\Wow6432Node\Obrotro", "TRUE" },
					{ "HKLM-Software-Microsoft-Cryptography", @"HKEY_LOCAL_MACHINE\Software\Microsoft\Cryptography", "FALSE" },
					{ "HKLM-Software-WinNTWindows", @"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows NT\CurrentVersion\Windows", "FALSE" },
					{ "HKLM-Software-Winlogon", @"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows NT\CurrentVersion\Winlogon", "FALSE" },
					{ "HKLM-Software-PoliciesExplorer", @"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows\CurrentVersion\Policies\Explorer", "FALSE" },
					{ "HKLM-System-PrintEnvironment", @"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Print\Environments", "FALSE" },
					{ "HKLM-System-SessionManager", @"HKEY_LOCAL_MACHINE\System\CurrentControlSet\Control\Session Manager", "FALSE" },
					{ "HKLM-System-Obrotro", @"HKEY_LOCAL_MACHINE\System\CurrentControlSet\Control\Obrotro", "FALSE" },
					{ "EdgeSight", @"HKEY_LOCAL_MACHINE\System\Monitoring\Server\EdgeSight\4.0", "FALSE" },
					{ "Internet Explorer", @"HKEY_LOCAL_MACHINE\Software\Microsoft\Internet Explorer", "FALSE" },
					{ "Explorer", @"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows\CurrentVersion\Policies\Explorer", "FALSE" },
					{ "BNNS Parameters", @"HKEY_LOCAL_MACHINE\System\CurrentControlSet\Services\BNNS\Parameters", "FALSE" },
					{ "BNIStack Parameters", @"HKEY_LOCAL_MACHINE\System\CurrentControlSet\Services\BNIStack\Parameters", "FALSE" },
					{ "LanmanServer Parameters", @"HKEY_LOCAL_MACHINE\System\CurrentControlSet\Services\LanmanServer\Parameters", "FALSE" },
					{ "LanmanWorkstation Parameters", @"HKEY_LOCAL_MACHINE\System\CurrentControlSet\Services\LanmanWorkstation\Parameters", "FALSE" },
					{ "mrxsmb Parameters", @"HKEY_LOCAL_MACHINE\System\CurrentControlSet\Services\mrxsmb\Parameters", "FALSE" },
					{ "CtxHttp", @"HKEY_LOCAL_MACHINE\System\CurrentControlSet\Services\CtxHttp", "FALSE" },
					{ "FileSystem", @"HKEY_LOCAL_MACHINE\System\CurrentControlSet\Control\FileSystem", "FALSE" },
					{ "Print Providers", @"HKEY_LOCAL_MACHINE\System\CurrentControlSet\Control\Print\Providers", "FALSE" },
					{ "Session Manager Memory Management", @"HKEY_LOCAL_MACHINE\System\CurrentControlSet\Control\Session Manager\Memory Management", "FALSE" },
					{ "Windows", @"HKEY_LOCAL_MACHINE\System\CurrentControlSet\Control\Windows", "FALSE" },
					{ "HKLM-System-CurrentControlSet-Control-TS", @"HKEY_LOCAL_MACHINE\System\CurrentControlSet\Control\Terminal Server", "FALSE" },
				};
                // Default entries always read values and always recurse.
                for (int i = 0; i < regCheckTable.GetLength(0); i++)
                {
                    GetRegistryDetailInOneCsvFile(regCheckTable[i, 1], true, true, System.IO.Path.Combine(dirPath, regCheckTable[i, 0]), regCheckTable[i, 0] + ".csv", regCheckTable[i, 2] == "TRUE");
                }
            }
            TraceLogLine("GetRegistryHivesInOneCsvFile Exit");
        }

        /// <summary>
        /// Lists installed programs whose Publisher value contains the product name
        /// (case-sensitive) under the Uninstall key, writing DisplayName and DisplayVersion, with
        /// empty text for a missing value.
        /// </summary>
        public void GetObrotroInstalledComponentsInOneCsvFile(string dirPath, string csvFile)
        {
            TraceLogLine("GetObrotroInstalledComponentsInOneCsvFile Enter");
            StreamWriter? sw = null;
            try
            {
                Directory.CreateDirectory(dirPath);
                AddDirSecurity(dirPath);
                string csvPath = System.IO.Path.Combine(dirPath, csvFile);
                if (File.Exists(csvPath))
                {
                    FileInfo fi = new FileInfo(csvPath);
                    fi.IsReadOnly = false;
                }
                sw = new StreamWriter(csvPath, false);
                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "\"{0}\",\"{1}\"", "DisplayName", "DisplayVersion"));

                RegistryKey? uninstallKey = GetRegistryOpenKey("HKEY_LOCAL_MACHINE", "Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall");
                if (uninstallKey != null)
                {
                    foreach (string keyName in uninstallKey.GetSubKeyNames())
                    {
                        RegistryKey key = uninstallKey.OpenSubKey(keyName, false);
                        if ((key.GetValue("Publisher") != null) && (key.GetValue("Publisher").ToString().Contains("Obrotro")))
                        {
                            sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0},{1}",
                                            ConvertToCsv(key.GetValue("DisplayName", "").ToString()),
                                            ConvertToCsv(key.GetValue("DisplayVersion", "").ToString())));
                        }
                        key.Close();
                    }
                    uninstallKey.Close();
                }
                // IntPtr.Size is 8 only in a 64-bit process, where 32-bit registrations live under
                // Wow6432Node and are read in a second pass; a 32-bit process is redirected to
                // that view by the first key already.
                if (IntPtr.Size == 8)
                {
                    RegistryKey? uninstallKey6432 = GetRegistryOpenKey("HKEY_LOCAL_MACHINE", "Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall");
                    if (uninstallKey6432 != null)
                    {
                        foreach (string keyName in uninstallKey6432.GetSubKeyNames())
                        {
                            RegistryKey key = uninstallKey6432.OpenSubKey(keyName, false);
                            if ((key.GetValue("Publisher") != null) && (key.GetValue("Publisher").ToString().Contains("Obrotro")))
                            {
                                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0},{1}",
                                                ConvertToCsv(key.GetValue("DisplayName", "").ToString()),
                                                ConvertToCsv(key.GetValue("DisplayVersion", "").ToString())));
                            }
                            key.Close();
                        }
                        uninstallKey6432.Close();
                    }
                }
                sw.Close();
                AddFileSecurity(System.IO.Path.Combine(dirPath, csvFile));
            }
            catch (Exception ex)
            {
                TraceEx(ex, System.Reflection.MethodInfo.GetCurrentMethod().ToString());
                if (sw != null)
                    sw.Close();
            }
            TraceLogLine("GetObrotroInstalledComponentsInOneCsvFile Exit");
        }
        /// <summary>
        /// Lists all Win32_Environment instances, the environment variables known to WMI, through
        /// the class-instance path rather than a query.
        /// </summary>
        public void GetEnvVariablesInOneCsvFile(string dirPath, string csvFile)
        {
            GetWMIClassInstancesInOneCsvFile(dirPath, csvFile, @"root\cimv2", "win32_environment");
        }
        /// <summary>
        /// Builds a WQL query for Application log records generated since local midnight of the
        /// first day in range. days counts today as one: 1 starts at today's midnight, 3 at
        /// midnight two days earlier, and 0 or less starts tomorrow or later. The start is
        /// converted to UTC and written in the CIM datetime form yyyyMMddHHmmss.000000-000, whose
        /// -000 suffix marks a zero UTC offset.
        /// </summary>
        public void GetAppEventLogInOneCsvFile(int days, string dirPath, string csvFile)
        {
            DateTime timeStart;
            DateTime dtmStart = DateTime.Today;
            dtmStart = dtmStart.AddDays(1 - days);
            timeStart = dtmStart.ToUniversalTime();
            GetWMIObjectsInOneCsvFile(dirPath, csvFile, @"root\cimv2", "Select *From Win32_NTLogEvent Where LogFile='Application'" +
                                                                "  And TimeGenerated >='" + string.Format(CultureInfo.InvariantCulture, "{0:yyyyMMddHHmmss}.000000-000", timeStart) + "'");
        }
        /// <summary>
        /// Uses the same range rule and query form as the application log, for the System log.
        /// </summary>
        public void GetSystemEventLogInOneCsvFile(int days, string dirPath, string csvFile)
        {
            DateTime timeStart;
            DateTime dtmStart = DateTime.Today;
            dtmStart = dtmStart.AddDays(1 - days);
            timeStart = dtmStart.ToUniversalTime();
            GetWMIObjectsInOneCsvFile(dirPath, csvFile, @"root\cimv2", "Select *From Win32_NTLogEvent Where LogFile='System'" +
                                                                "  And TimeGenerated >='" + string.Format(CultureInfo.InvariantCulture, "{0:yyyyMMddHHmmss}.000000-000", timeStart) + "'");
        }

        /// <summary>
        /// The Collect* methods fix each output subfolder and file name under dirPath; they rely on
        /// the constructor having set dirPath, which Collect checks before starting any thread.
        /// </summary>
        public void CollectObrotroBinary()
        {
            GetObrotroBinariesInOneCsvFile(System.IO.Path.Combine(dirPath, "Obrotro Binary"), "Obrotro Binary.csv");
        }
        public void CollectObrotroInstalledComponents()
        {
            GetObrotroInstalledComponentsInOneCsvFile(System.IO.Path.Combine(dirPath, "Obrotro Installed Components"), "Obrotro Installed Components.csv");
        }
        public void CollectRegistryHives()
        {
            GetRegistryHivesInOneCsvFile(System.IO.Path.Combine(dirPath, "Registry"), configFile);
        }
        public void CollectEnvVariables()
        {
            GetEnvVariablesInOneCsvFile(System.IO.Path.Combine(dirPath, "EnvVariables"), "EnvVariables.csv");
        }

        public void CollectMSFTHotfix2()
        {
            GetMSFTHotfixInOneCsvFile_WUAPI(System.IO.Path.Combine(dirPath, "Microsoft HotFix"), "Microsoft HotFix.csv");
        }
        /// <summary>
        /// Uses daysAppEvntLog as the constructor left it: from the config, or 1 by default.
        /// </summary>
        public void CollectAppEventLog()
        {
            GetAppEventLogInOneCsvFile(daysAppEvntLog, System.IO.Path.Combine(dirPath, @"Event Logs\\Application Event Log"), "Application Event Log.csv");
        }
        public void CollectSysEventLog()
        {
            GetSystemEventLogInOneCsvFile(daysSysEvntLog, System.IO.Path.Combine(dirPath, @"Event Logs\\System Event Log"), "System Event Log.csv");
        }
        /// <summary>
        /// Thread bodies group the collectors: collectors within one thread run in order, and the
        /// threads run in parallel.
        /// </summary>
        private void ThreadProc1()
        {
            TraceLogLine("Proc1 Enter");
            CollectObrotroBinary();   // Obrotro Binary
            TraceLogLine("Proc1 Exit");
        }
        /// <summary>
        /// Environment variables use the shared mc and the system log uses the shared mos, so this
        /// thread takes both locks in turn while ThreadProc5 competes for mos.
        /// </summary>
        private void ThreadProc2()
        {
            TraceLogLine("Proc2 Enter");
            CollectEnvVariables();   // Env Variables
            CollectSysEventLog();    // System Event Log
            TraceLogLine("Proc2 Exit");
        }
        private void ThreadProc3()
        {
            TraceLogLine("Proc3 Enter");
            CollectRegistryHives();  // Registry File
            TraceLogLine("Proc3 Exit");
        }
        /// <summary>
        /// Installed components are read from the registry first; the hotfix list then runs after
        /// it on the same thread.
        /// </summary>
        private void ThreadProc4()
        {
            TraceLogLine("Proc4 Enter");
            CollectObrotroInstalledComponents();  // Obrotro Installed Components
            CollectMSFTHotfix2();    // Microsoft Hotfix List
            TraceLogLine("Proc4 Exit");
        }

        private void ThreadProc5()
        {
            TraceLogLine("Proc5 Enter");
            CollectAppEventLog();    // Application Event Log
            TraceLogLine("Proc5 Exit");
        }
        /// <summary>
        /// Starts the worker threads for the requested phase: binaries and registry before install;
        /// environment, event logs, installed components and hotfixes after. It then waits for them
        /// against one shared one-minute deadline, logs each as Done or Timeout, and finally closes
        /// the log and marks it read-only. When the constructor left dirPath null it starts
        /// nothing.
        /// </summary>
        public void Collect(Boolean isPreInstall)
        {
            try
            {
                if (dirPath != null)
                {
                    TraceLogLine("Collect Start");
                    Thread[]? arrThread = null;
                    if (isPreInstall)
                    {
                        Thread t1 = new(ThreadProc1) { Name = "Thread 1" };
                        Thread t3 = new(ThreadProc3) { Name = "Thread 3" };
                        arrThread = new Thread[] { t1, t3 };
                    }
                    else
                    {
                        Thread t2 = new(ThreadProc2) { Name = "Thread 2" };
                        Thread t4 = new(ThreadProc4) { Name = "Thread 4" };
                        Thread t5 = new(ThreadProc5) { Name = "Thread 5" };
                        arrThread = new Thread[] { t2, t4, t5 };
                    }
                    // All threads start before any join, so they run concurrently.
                    foreach (var t in arrThread)
                    {
                        t.Start();
                    }

                    // The deadline is fixed once, so each join gets only the time that remains. If
                    // the first thread takes 40 seconds the second may wait 20, and any thread
                    // reached after the deadline gets zero, which only checks whether it has
                    // already finished.
                    DateTime stopTime = DateTime.Now + timeout;
                    foreach (var t in arrThread)
                    {
                        TimeSpan ts = stopTime - DateTime.Now;
                        // Clamping avoids a negative TimeSpan, which Join rejects with an
                        // exception.
                        if (ts.CompareTo(TimeSpan.Zero) < 0)
                        {
                            ts = TimeSpan.Zero;
                        }

                        // A timed-out thread is not stopped: as a foreground thread it keeps
                        // running and keeps the process alive until it ends, and its later log
                        // writes go to the closed writer and are dropped by the trace helpers'
                        // catch.
                        if (t.Join(ts))
                        {
                            TraceLogLine("{0} Done", t.Name);
                        }
                        else
                        {
                            TraceLogLine("{0} Timeout", t.Name);
                        }
                    }
                    TraceLogLine("Collect Done");
                    if (log != null)
                    {
                        // The path is taken before Close releases the stream; the log is then
                        // marked read-only like the CSVs, and the constructor clears that flag on
                        // the next run.
                        string logPath = ((FileStream)log.BaseStream).Name;
                        log.Close();
                        AddFileSecurity(logPath);
                    }
                }
                else
                {
                    TraceLogLine("dirPath null");
                }

            }
            catch (Exception ex)
            {
                TraceEx(ex, System.Reflection.MethodInfo.GetCurrentMethod().ToString());
            }
        }
    }
}

/*
 * Starts and stops Windows event trace sessions by driving logman.exe from a console tool run with
 * admin rights. CdfCollectorApp.Main parses /start or /stop and builds a CdfTracer. On start, the
 * tracer reads provider GUIDs from a ctl file, writes them to a temporary provider file, and has
 * logman create a boot-time autosession job plus, on Vista or later, a live session. Existing
 * sessions are found by reading the registry keys where those jobs are recorded. Stop and the
 * file-in-use check both rely on that registry view, so Start calls Stop first to clear a session
 * that already has the same name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using CtxUtility;
using System.Reflection;
using Microsoft.Win32;


namespace CdfCollector
{
    /// <summary>
    ///  This class implements the handling of trace log related 
    ///  functionalities. Specifically, it starts and stops the 
    ///  trace log for XenDesktop services running on client and VDA machines.
    /// </summary>
    public class CdfTracer
    {
        // Trace collection options
        private string mTraceDirPath;
        
        /// <summary>
        /// Used as the logman session name; the boot-time job is registered under the same name
        /// with an "autosession\" prefix.
        /// </summary>
        public string TraceSessionName { get; private set; }
        public string CtlFilePath { get; private set; }
        public string TraceFilePath { get; private set; }
        /// <summary>
        /// Written as the third column of every line in the provider file built by
        /// CreateModuleDefFile.
        /// </summary>
        public short LogLevel { get; private set; }
        /// <summary>
        /// Passed to logman as the -max size for the circular trace file.
        /// </summary>
        public int MaxSizeInMB { get; private set; }
        /// <summary>
        /// Set true only after Start succeeds and reset to false only when Stop finds a matching
        /// job.
        /// </summary>
        public bool IsRunning { get; private set; }

        /// <summary>
        /// Constructor of CdfTracer class
        /// </summary>
        /// <param name="traceSessionName"></param>
        public CdfTracer(string traceSessionName)
        {
            // This overload is enough for Stop, which needs only the session name; CtlFilePath,
            // TraceFilePath and the trace directory stay null, so Start cannot work on an instance
            // built this way.
            TraceSessionName = traceSessionName;

            // Same defaults as the three-path overload and as Main uses when /level and /size are
            // absent.
            LogLevel = 5;
            MaxSizeInMB = 100;
        }

        /// <summary>
        /// Constructor of CdfTracer class
        /// </summary>
        /// <param name="traceFilePath"></param>
        /// <param name="traceSessionName"></param>
        /// <param name="ctlFilePath"></param>
        public CdfTracer(string traceFilePath, string traceSessionName, string ctlFilePath)
            : this(traceFilePath, traceSessionName, ctlFilePath, 5, 100)
        { }


        /// <summary>
        /// Constructor of CdfTracer class
        /// </summary>
        /// <param name="traceFilePath"></param>
        /// <param name="traceSessionName"></param>
        /// <param name="ctlFilePath"></param>
        /// <param name="logLevel"></param>
        /// <param name="logSizeInMB"></param>
        public CdfTracer(string traceFilePath, string traceSessionName, string ctlFilePath, short logLevel, int logSizeInMB)
        {
            TraceSessionName = traceSessionName;
            CtlFilePath = ctlFilePath;
            TraceFilePath = traceFilePath;
            // Kept so that Start can create the output folder before logman writes to it.
            mTraceDirPath = Path.GetDirectoryName(TraceFilePath);

            LogLevel = logLevel;
            MaxSizeInMB = logSizeInMB;
            IsRunning = false;
        }


        /// <summary>
        /// It extracts the trace session names and file paths from the registry, using the trace session name as a key.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetRunningTraceSessions()
        {
            // Keys are session or collection names and values are expanded log file paths. Both
            // TraceJobExists and CheckTraceFileNameInUse search this map.
            Dictionary<string, string> logSessionDict = new Dictionary<string, string>();

            // Vista and later record sessions as subkeys of the WMI Autologger key. Older systems
            // record them under the SysmonLog log queries key, with the name and file held as
            // values rather than in the subkey name.
            if (CtxUtils.IsWinVistaOrHigher())
            {
                using var key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\WMI\Autologger");
                if (key != null)
                {
                    foreach (string subName in key.GetSubKeyNames())
                    {

                        var value = CtxRegistry.GetValue(key, subName, "FileName") as string;
                        // Subkeys with no file name are skipped, so sessions that log to no file
                        // never show up as running or as holding a file.
                        if (!string.IsNullOrEmpty(value))
                        {
                            // Expanding turns a stored path such as %SystemRoot%\x.etl into a real
                            // path, so it can be compared with the path given on the command line.
                            logSessionDict.Add(subName, Environment.ExpandEnvironmentVariables(value));
                        }
                    }
                }
            }
            else
            // WinXP / WinServer2003
            {
                using var key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\SysmonLog\Log Queries\");
                if (key != null)
                {
                    foreach (string subName in key.GetSubKeyNames())
                    {
                        var collName = CtxRegistry.GetValue(key, subName, "Collection Name") as string;
                        var value = CtxRegistry.GetValue(key, subName, "Current Log File Name") as string;
                        if (!string.IsNullOrEmpty(collName) && !string.IsNullOrEmpty(value))
                        {
                            // Here the key is the "Collection Name" value, not the subkey name,
                            // because that is the name logman reports for the session.
                            logSessionDict.Add(collName, Environment.ExpandEnvironmentVariables(value));
                        }
                    }
                }
            }
            return logSessionDict;
        }


        /// <summary>
        /// It reads the trace providers from the Ctl file whose information need to be added
        /// for the tracing. 
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, Guid> ReadCtxCtlFile()
        {
            // Maps each provider name to its GUID. A missing file yields an empty map, and Start
            // treats an empty map as a failure.
            var guidCtlMap = new Dictionary<string, Guid>();
            if (File.Exists(CtlFilePath))
            {
                using (var reader = new StreamReader(CtlFilePath))
                {
                    // Reads until Peek reports end of stream, one provider per line.
                    while (reader.Peek() >= 0)
                    {
                        try
                        {
                            string str = reader.ReadLine();
                            // Splitting on spaces and tabs and dropping empty entries makes blank
                            // lines produce zero parts and lets columns be split by any mix of
                            // whitespace.
                            string[] parts = str.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                            if (parts.Length == 0)
                                continue;

                            // With two parts the name is the second. With more, the remaining
                            // parts are joined with single spaces, so "<guid> Module   Name"
                            // becomes "Module Name". A line holding only a GUID uses the GUID text
                            // itself as its name.
                            string ctxName = parts.Length == 2 ? parts[1].Trim() : parts.Length > 2 ? string.Join(" ", parts, 1, parts.Length - 1).Trim() : parts[0].Trim();
                            Guid guid = Utility.ParseGuid(parts[0].Trim());
                            // ParseGuid returns Guid.Empty for text it cannot parse, so bad lines
                            // are skipped here after ParseGuid has logged them.
                            if (guid != Guid.Empty)
                            {
                                // Add throws ArgumentException on a duplicate name; the catch
                                // below logs it and keeps the first entry.
                                guidCtlMap.Add(ctxName, guid);
                            }
                        }
                        catch (ArgumentException exception)
                        {
                            Utility.TraceLine("ReadCtxCtlFile", "Ignore Error while adding provider to the Dictionary, Error: " + exception.Message);
                        }
                    }
                }
            }
            else
            {
                Utility.TraceError("ReadCtxCtlFile", "Trace Provider File {0} does not exist", CtlFilePath);
            }
            return guidCtlMap;
        }



        /// <summary>
        /// It builds the ETL configuration module file which contains provider guids and logging levels.
        /// </summary>
        /// <param name="guidCtlMap"></param>
        /// <returns></returns>
        public string CreateModuleDefFile(Dictionary<string, Guid> guidCtlMap)
        {
            Utility.TraceLine(MethodBase.GetCurrentMethod().Name, "Creating Module definition file.");

            // GetTempFileName creates an empty uniquely named file, which the writer then
            // overwrites. The private Start overload deletes it once logman has read it.
            var fileName = Path.GetTempFileName();
            using (var writer = new StreamWriter(fileName))
            {
                foreach (var keyValue in guidCtlMap)
                {
                    // The doubled braces emit literal braces, so each line is the GUID in braces,
                    // a tab, the fixed 0xfffffff value, a tab and LogLevel, for example
                    // "{<guid>}\t0xfffffff\t5".
                    writer.WriteLine("{{{0}}}\t0xfffffff\t{1}", keyValue.Value, LogLevel);
                }
            }

            Utility.TraceLine(MethodBase.GetCurrentMethod().Name, "Module definition file created. File Path: " + fileName);
            return fileName;
        }


        /// <summary>
        /// It checks the trace session job exists or not.
        /// </summary>
        /// <param name="jobName"></param>
        /// <param name="traceFileName"></param>
        /// <returns></returns>
        public bool TraceJobExists(string jobName, out string traceFileName)
        {
            var exists = false;
            traceFileName = "";

            // A session may be listed under its plain name or under its boot-time job name, so
            // both forms are checked.
            var autoSessionJob = @"autosession\" + jobName;

            // Get all the current trace file names
            var traceFileDict = this.GetRunningTraceSessions();

            foreach (var keyValue in traceFileDict)
            {
                // The comparison ignores case, so "MyTrace" matches a registry entry "mytrace".
                var logSessionNameMatch = string.Compare(keyValue.Key, jobName, true);
                var autoSessionNameMatch = string.Compare(keyValue.Key, autoSessionJob, true);

                // exists is overwritten on each pass, but the loop breaks on the first match, so
                // the value returned is the result for the matching entry or false when none
                // matched.
                exists = logSessionNameMatch == 0 || autoSessionNameMatch == 0;

                if (exists)
                {
                    traceFileName = keyValue.Value;
                    break;
                }
            }
            return exists;
        }


        /// <summary>
        /// It checks the trace session job exists or not.
        /// </summary>
        /// <param name="jobName"></param>
        /// <returns></returns>
        public bool TraceJobExists(string jobName)
        {
            // Discards the file name and returns only whether a matching job is recorded.
            return TraceJobExists(jobName, out _);
        }


        /// <summary>
        /// It checks if the trace file name is being used by another job.
        /// </summary>
        /// <param name="traceFileName"></param>
        /// <param name="jobName"></param>
        /// <returns></returns>
        public bool CheckTraceFileNameInUse(string traceFileName, out string jobName)
        {
            var traceFileNameInUse = false;
            jobName = "";

            // Drops the extension so that files logman may write with a suffix still match. For
            // C:\logs\trace.etl the prefix is C:\logs\trace, which matches C:\logs\trace.etl and
            // C:\logs\trace_000001.etl, and also any other file whose name starts with "trace" in
            // that folder.
            var pathWithInvariantFilename = Path.Combine(Path.GetDirectoryName(traceFileName), Path.GetFileNameWithoutExtension(traceFileName));

            // Get all the current trace file names
            var traceFileDict = this.GetRunningTraceSessions();
            foreach (var keyValue in traceFileDict)
            {
                // The prefix test ignores case and returns the first session found whose file
                // starts with the prefix, along with that session's name.
                traceFileNameInUse = keyValue.Value.StartsWith(pathWithInvariantFilename, StringComparison.CurrentCultureIgnoreCase);
                if (traceFileNameInUse)
                {
                    jobName = keyValue.Key;
                    break;
                }
            }
            return traceFileNameInUse;
        }


        /// <summary>
        /// It starts the event tracing.
        /// </summary>
        /// <returns></returns>
        public bool Start()
        {
            var success = false;
            try
            {
                // Stop if any trace session exists with name used here
                Stop();

                Utility.TraceLine(MethodBase.GetCurrentMethod().Name, "CDF Trace starting");
                var jobName = "";

                // Collect the information about trace collection in case it was already started before

                // Check Current trace file names
                var traceFileNameInUse = CheckTraceFileNameInUse(TraceFilePath, out jobName);
                if (traceFileNameInUse)
                {
                    Utility.TraceError(MethodBase.GetCurrentMethod().Name, "Trace File name {0} is already in use by {1}", TraceFilePath, jobName);
                    return false;
                }

                // CreateDirectory does nothing if the folder already exists, and the Exists check
                // catches a path that still could not be created.
                Directory.CreateDirectory(mTraceDirPath);
                if (!Directory.Exists(mTraceDirPath))
                {
                    Utility.TraceError(MethodBase.GetCurrentMethod().Name, "Trace Directory can not be created.");
                    return false;
                }

                if (File.Exists(TraceFilePath))
                {
                    Utility.TraceLine(MethodBase.GetCurrentMethod().Name, "Trace file exists");
                    // An earlier trace at the same path is removed so that logman starts a fresh
                    // file.
                    File.Delete(TraceFilePath);
                }

                if (string.IsNullOrEmpty(CtlFilePath) || !File.Exists(CtlFilePath))
                {
                    Utility.TraceError(MethodBase.GetCurrentMethod().Name, "Can not find Trace Providers file {0}", CtlFilePath);
                    return false;
                }

                // The file was checked to exist just above, so an empty map here means it held no
                // usable GUID lines.
                var guidCtlMap = ReadCtxCtlFile();
                if (guidCtlMap.Count == 0)
                {
                    Utility.TraceError(MethodBase.GetCurrentMethod().Name, "Number of Trace Provider module detected in CTL file is 0");
                    return false;
                }

                string moduleDefFilePath = CreateModuleDefFile(guidCtlMap);

                // Calls the private overload, which runs logman and deletes the temporary provider
                // file.
                success = Start(TraceSessionName, moduleDefFilePath);

                if (success)
                {
                    Utility.TraceLine(MethodBase.GetCurrentMethod().Name, "CDF trace collection started");
                    IsRunning = true;
                }
            }
            catch (Exception ex)
            {
                Utility.TraceError(MethodBase.GetCurrentMethod().Name, ex.Message);
                success = false;
            }
            return success;
        }

        /// <summary>
        /// It instructs ETL service to start recording log messages.
        /// </summary>
        /// <param name="traceSessionName"></param>
        /// <param name="moduleDefFile"></param>
        /// <returns></returns>
        private bool Start(string traceSessionName, string moduleDefFile)
        {
            // The "autosession\" prefix makes logman register a boot-time job, which is what
            // GetRunningTraceSessions later finds in the registry.
            string autoSessionNamePrefix = @"autosession\" + traceSessionName;

            if (!File.Exists(moduleDefFile))
            {
                Utility.TraceError(MethodBase.GetCurrentMethod().Name, "Module definition file doesn't exist.");
                return false;
            }

            string logmanPath = Utility.GetLogmanAppPath();
            if (string.IsNullOrEmpty(logmanPath))
            {
                Utility.TraceError(MethodBase.GetCurrentMethod().Name, "Logman application path is not retrieved.");
                return false;
            }


            // Creates the boot-time job with a circular binary file of MaxSizeInMB, the given
            // provider file and output path. It begins now and ends now plus 9999 days, so in
            // practice it keeps running. Any text returned by LaunchProcess counts as an error.
            var errorMsg = CtxUtils.LaunchProcess(logmanPath, String.Format("create trace -n {0} -f bincirc --v -max {1} -pf \"{2}\" -o \"{3}\" -bs 32 -ft 10 -b \"{4}\" -e \"{5}\"",
                                                                    autoSessionNamePrefix, MaxSizeInMB, moduleDefFile, TraceFilePath, DateTime.Now, DateTime.Now + TimeSpan.FromDays(9999)), true, false);
            if (!string.IsNullOrEmpty(errorMsg))
            {
                Utility.TraceError(MethodBase.GetCurrentMethod().Name, "Logman Create autosession job failed, Error: " + errorMsg);
                File.Delete(moduleDefFile);
                return false;
            }

            // On Vista and later the boot-time job only starts at the next boot, so a second, live
            // session under the plain name is created with -ets to begin tracing at once. Older
            // systems only run the first command.
            if (CtxUtils.IsWinVistaOrHigher())
            {
                errorMsg = CtxUtils.LaunchProcess(logmanPath, String.Format("create trace -ets -n {0} -f bincirc -max {1} -pf \"{2}\" -o \"{3}\" -bs 32 -ft 10",
                                                                    traceSessionName, MaxSizeInMB, moduleDefFile, TraceFilePath), true, false);
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    Utility.TraceError(MethodBase.GetCurrentMethod().Name, "Logman Create job failed, Error: " + errorMsg);
                    File.Delete(moduleDefFile);
                    return false;
                }
            }

            // The provider file is needed only while logman runs, so it is removed on success as
            // well as after either logman failure above.
            File.Delete(moduleDefFile);

            return true;
        }

        /// <summary>
        /// It stops recording the current trace session log messages.
        /// </summary>
        /// <returns></returns>
        public bool Stop()
        {
            var success = false;

            // Stop acts only when the registry shows a job under the plain name or the autosession
            // name, and it returns false otherwise.
            var exists = TraceJobExists(TraceSessionName);
            var autoSessionNamePrefix = @"autosession\" + TraceSessionName;
            if (exists)
            {
                Utility.TraceLine(MethodBase.GetCurrentMethod().Name, "CDF Trace collection stopping");

                string logmanPath = Utility.GetLogmanAppPath();

                if (string.IsNullOrEmpty(logmanPath))
                {
                    Utility.TraceError(MethodBase.GetCurrentMethod().Name, "Logman application path is not retrieved.");
                    return false;
                }

                // On Vista and later the boot-time job is deleted first, then the live session is
                // stopped, given a second to finish, and deleted. Older systems stop and then
                // delete the single autosession job.
                if (CtxUtils.IsWinVistaOrHigher())
                {
                    // Failures from each logman call are only logged, so Stop still returns true
                    // and clears IsRunning once the job was found.
                    var errMsg = CtxUtils.LaunchProcess(logmanPath, "delete " + autoSessionNamePrefix, true, false);
                    if (!string.IsNullOrEmpty(errMsg))
                        Utility.TraceLine(MethodBase.GetCurrentMethod().Name, "Delete Error Message1: " + errMsg);

                    errMsg = CtxUtils.LaunchProcess(logmanPath, "stop " + TraceSessionName + " -ets", true, false);
                    if (!string.IsNullOrEmpty(errMsg))
                        Utility.TraceLine(MethodBase.GetCurrentMethod().Name, "Stop Error Message: " + errMsg);

                    Thread.Sleep(1000);

                    errMsg = CtxUtils.LaunchProcess(logmanPath, "delete " + TraceSessionName + " -ets", true, false);
                    if (!string.IsNullOrEmpty(errMsg))
                        Utility.TraceLine(MethodBase.GetCurrentMethod().Name, "Delete Error Message2: " + errMsg);
                }
                else
                {
                    var errMsg = CtxUtils.LaunchProcess(logmanPath, "stop " + autoSessionNamePrefix, true, false);
                    if (!string.IsNullOrEmpty(errMsg))
                        Utility.TraceLine(MethodBase.GetCurrentMethod().Name, "Stop Error Message: " + errMsg);

                    Thread.Sleep(1000);

                    errMsg = CtxUtils.LaunchProcess(logmanPath, "delete " + autoSessionNamePrefix, true, false);
                    if (!string.IsNullOrEmpty(errMsg))
                        Utility.TraceLine(MethodBase.GetCurrentMethod().Name, "Delete Error Message: " + errMsg);
                    
                }
                IsRunning = false;
                Utility.TraceLine(MethodBase.GetCurrentMethod().Name, "CDF Trace collection stopped");
                success = true;
            }
            else
            {
                Utility.TraceError(MethodBase.GetCurrentMethod().Name, "Trace session {0} doesn't exist", TraceSessionName);
            }

            return success;
        }
    }


    /// <summary>
    /// This class implements the CDF collector application.
    /// It collects the logs for XenDesktop (XA/XD) Services for troubleshooting.
    /// </summary>
    class CdfCollectorApp
    {
        /// <summary>
        /// Static CdfCollectorApp class constructor
        /// </summary>
        static CdfCollectorApp()
        {
            // Registered in the static constructor so the handler is in place before Main first
            // touches a type from a referenced library.
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
        }

        /// <summary>
        /// Registered method to resolve assembly while loading
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static Assembly CurrentDomain_AssemblyResolve(Object sender, ResolveEventArgs args)
        {
            // Maps a requested name such as "Lib, Version=..., Culture=neutral" to "Lib.dll" and
            // looks for an embedded resource ending with that text. If several resource names
            // match, the last one wins.
            string assemblyName = new AssemblyName(args.Name).Name + ".dll";
            Assembly assembly = Assembly.GetExecutingAssembly();

            string resourceName = string.Empty;
            foreach (string name in assembly.GetManifestResourceNames())
            {
                if (name.EndsWith(assemblyName))
                    resourceName = name;
            }

            if (string.IsNullOrEmpty(resourceName))
                return null;

            using (var stream = assembly.GetManifestResourceStream(resourceName))
            {
                // The embedded DLL is read into memory and loaded from bytes, so no separate file
                // has to ship beside the executable.
                byte[] data = new byte[stream.Length];
                stream.Read(data, 0, data.Length);
                return Assembly.Load(data);
            }
        }


        /// <summary>
        /// It shows the various command line options used for starting and stopping trace collection.
        /// </summary>
        private static void DisplayHelp()
        {
            Console.WriteLine("Usage:");
            Console.WriteLine("   CdfCollector [/start | /stop] [options]");
            Console.WriteLine();
            Console.WriteLine("Verbs:");
            Console.WriteLine("   /start            Starts a new event trace session with specified parameters");
            Console.WriteLine("   /stop             Stop and delete an existing event trace session");
            Console.WriteLine();
            Console.WriteLine("Options (start):");
            Console.WriteLine("   /session <session name>   Event trace session name");
            Console.WriteLine("   /level <trace level>      Trace level");
            Console.WriteLine("   /size <size>              Specify the max log file size");
            Console.WriteLine("   /ctl <path>               Specify the ctl file path that contains trace guids.");
            Console.WriteLine("   /output <path>            Specify the output trace file path.");
            Console.WriteLine();
            Console.WriteLine("Options (stop):");
            Console.WriteLine("   /session:<session name>   Event trace session name");
        }

        /// <summary>
        /// Entry point of the CDF collector application
        /// </summary>
        /// <param name="args"></param>
        public static void Main(string[] args)
        {
            int ret = 0;
            // Creating and deleting trace sessions needs admin rights, so the tool exits with code
            // -1 before parsing any options.
            if (!CtxUtils.IsAdministrator())
            {
                Console.WriteLine("ERROR! Admin rights are required to run this application.");
                System.Environment.ExitCode = -1;
                return;
            }

            var cmdlineDict = new CommandLineDictionary(args);
            // /stop is checked before /start, so a command line carrying both only stops the
            // session.
            if (cmdlineDict.ContainsKey("stop"))
            {
                string sessionName = cmdlineDict.GetValue("session");
                if (!string.IsNullOrEmpty(sessionName))
                {
                    var tracer = new CdfTracer(sessionName);
                    bool success = tracer.Stop();
                    if (!success)
                        ret = -1;
                }
                else
                {
                    Utility.TraceError("Main", "Trace session name must be provided with /stop parameter.");
                    ret = -1;
                }
            }
            else if (cmdlineDict.ContainsKey("start"))
            {
                string sessionName = cmdlineDict.GetValue("session");
                string traceFilePath = cmdlineDict.GetValue("output");
                string ctlFilePath = cmdlineDict.GetValue("ctl");
                // Missing /level and /size fall back to "5" and "100" when GetValue yields null. A
                // value that is not a number, or one too large for short or int, clears
                // validNumbers and the call is rejected below.
                bool validNumbers = Int16.TryParse(cmdlineDict.GetValue("level") ?? "5", out Int16 logLevel);
                validNumbers &= int.TryParse(cmdlineDict.GetValue("size") ?? "100", out int logSizeMB);
                // /start needs a session name, an output path and a ctl path. Without them nothing
                // is created and the exit code is -1.
                if (validNumbers && !string.IsNullOrEmpty(sessionName) && !string.IsNullOrEmpty(traceFilePath) && !string.IsNullOrEmpty(ctlFilePath))
                {
                    var tracer = new CdfTracer(traceFilePath, sessionName, ctlFilePath, logLevel, logSizeMB);
                    bool success = tracer.Start();
                    if (!success)
                        ret = -1;
                }
                else
                {
                    Utility.TraceError("Main", "Invalid parameters. Use /help or /? for options.");
                    ret = -1;
                }
            }
            else
            {
                // Help is shown for any call without /start or /stop, and it still counts as
                // failure with exit code -1.
                DisplayHelp();
                ret = -1;
            }
            // The process exits with 0 on success and -1 on any failure.
            Environment.ExitCode = ret;
        }
    }

    /// <summary>
    /// This class implements the utility functions for trace session management.
    /// </summary>
    public class Utility
    {
        /// <summary>
        /// It returns the Logman utility path
        /// </summary>
        /// <returns></returns>
        public static string GetLogmanAppPath()
        {
            // With SystemRoot set to C:\Windows, this returns C:\Windows\system32\logman.exe.
            string systemRoot = Environment.ExpandEnvironmentVariables(@"%SYSTEMROOT%");
            if (string.IsNullOrEmpty(systemRoot))
            {
                TraceError(MethodBase.GetCurrentMethod().Name, "Error: Expanding environment variable SYSTEMROOT");
                return string.Empty;
            }

            return Path.Combine(systemRoot, @"system32\logman.exe");
        }


        /// <summary>
        /// It parses string to the Guid object.
        /// </summary>
        /// <param name="guidStr"></param>
        /// <returns></returns>
        public static Guid ParseGuid(string guidStr)
        {
            try
            {
                if (string.IsNullOrEmpty(guidStr))
                    return Guid.Empty;

                // Commas are turned into hyphens before parsing, so a GUID written with commas
                // between its groups parses the same as the hyphenated form.
                guidStr = guidStr.Replace(',', '-');
                return new Guid(guidStr);
            }
            catch (FormatException exception)
            {
                // Only format errors are caught. The text is logged and Guid.Empty is returned,
                // which callers treat as "skip this line".
                TraceError(MethodBase.GetCurrentMethod().Name, "{0} can not be converted to a guid object. Error: {1}", guidStr, exception.Message);
                return Guid.Empty;
            }

        }



        /// <summary>
        /// Traces the given information with the function name as prefix.
        /// </summary>
        /// <param name="functionName"></param>
        /// <param name="formatDescription"></param>
        /// <param name="parameters"></param>
        public static void TraceLine(string functionName, String formatDescription, params object[] parameters)
        {
            // With no parameters the text is printed unchanged rather than passed to
            // string.Format, so messages holding braces, such as exception text, cannot raise a
            // format error.
            Console.WriteLine(functionName + ": " + (parameters.Length == 0 ? formatDescription : string.Format(formatDescription, parameters)));
        }

        /// <summary>
        /// Traces the given error information with the function name as prefix.
        /// </summary>
        /// <param name="functionName"></param>
        /// <param name="formatDescription"></param>
        /// <param name="parameters"></param>
        public static void TraceError(string functionName, String formatDescription, params object[] parameters)
        {
            // Works like TraceLine but writes to standard error, keeping failures apart from
            // progress output.
            Console.Error.WriteLine(functionName + ": " + (parameters.Length == 0 ? formatDescription : string.Format(formatDescription, parameters)));
        }


    }
}

/*
 * CdfTrace sends each message to System.Diagnostics.Trace with a local millisecond timestamp, the
 * provider's name and GUID, the category and the severity. Its Enabled property is constant.
 * CWAHelper resolves the Obrotro folder under Program Files.
 */
using System;

namespace GarraVex
{
    /// <summary>A CDF trace provider: trace lines with the provider's name, category and severity.</summary>
    public class CdfTrace
    {
        public enum Category { INFO, ERROR }

        public enum SeverityLevel { INFO }

        private readonly Guid provider;
        private readonly string name;

        public CdfTrace(Guid provider, string name)
        {
            this.provider = provider;
            this.name = name;
        }

        /// <summary>
        /// Enabled is always true, so callers that test it before tracing always trace.
        /// </summary>
        public bool Enabled => true;

        public void Trace(Category category, SeverityLevel level, string message)
        {
            System.Diagnostics.Trace.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} [{name} {provider}] {category} {level}: {message}");
        }
    }
}

namespace UtilityDotNet
{
    /// <summary>Install locations of the workspace app.</summary>
    public class CWAHelper
    {
        public string GetProgramFilesObrotroLocation()
        {
            // The Program Files folder follows the process's bitness, so on 64-bit Windows a
            // 32-bit process gets the x86 folder.
            return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "Obrotro");
        }
    }
}

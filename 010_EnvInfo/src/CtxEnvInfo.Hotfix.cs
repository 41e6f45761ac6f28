/*
 * Exports the Windows Update Agent's update history to a CSV file. It creates the target directory
 * and calls AddDirSecurity on it, clears read-only on any existing file, and overwrites the file
 * with a quoted header row. It then asks the searcher for the total history count, fetches that
 * many entries starting at index 0, and writes one row per entry. Finally it calls AddFileSecurity
 * on the file. Exceptions inside the try block are traced and not rethrown.
 */
using System;
using System.Globalization;
using System.IO;
using WUApiLib;

namespace EnvInfo
{
    public partial class CtxEnvInfo
    {
        /// <summary>Writes the installed updates that the Windows Update Agent's history lists, one CSV row per entry.</summary>
        public void GetMSFTHotfixInOneCsvFile_WUAPI(string dirPath, string csvFile)
        {
            TraceLogLine("GetMSFTHotfixInOneCsvFile_WUAPI Enter");
            StreamWriter? sw = null;
            try
            {
                Directory.CreateDirectory(dirPath);
                AddDirSecurity(dirPath);
                string csvPath = System.IO.Path.Combine(dirPath, csvFile);
                if (File.Exists(csvPath))
                {
                    FileInfo fi = new FileInfo(csvPath);
                    // Clearing the flag lets the non-appending StreamWriter below open and
                    // overwrite a file that is read-only.
                    fi.IsReadOnly = false;
                }
                sw = new StreamWriter(csvPath, false);
                sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "\"{0}\",\"{1}\",\"{2}\",\"{3}\",\"{4}\",\"{5}\"", "Title", "Date", "Operation", "ResultCode", "UpdateID", "Description"));

                UpdateSession session = new UpdateSession();
                IUpdateSearcher searcher = session.CreateUpdateSearcher();
                int count = searcher.GetTotalHistoryCount();
                TraceLogLine("Update history count: {0}", count);
                // With a count of zero, QueryHistory is skipped and the file holds only the header
                // row.
                if (count > 0)
                {
                    foreach (IUpdateHistoryEntry entry in searcher.QueryHistory(0, count))
                    {
                        // The free-text fields and the possibly null UpdateID go through
                        // ConvertToCsv. The date uses a fixed invariant pattern, for example
                        // 2021-03-05 14:07:09. Operation and ResultCode are written unquoted with
                        // their default formatting.
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4},{5}",
                                        ConvertToCsv(entry.Title),
                                        entry.Date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
                                        entry.Operation,
                                        entry.ResultCode,
                                        ConvertToCsv(entry.UpdateIdentity?.UpdateID),
                                        ConvertToCsv(entry.Description)));
                    }
                }
                sw.Close();
                // File security is applied only after the writer is closed and only on success; on
                // failure the file is left without it.
                AddFileSecurity(csvPath);
            }
            catch (Exception ex)
            {
                TraceEx(ex, System.Reflection.MethodInfo.GetCurrentMethod().ToString());
                // sw is still null if the failure happened before the writer was opened, so it is
                // closed only when it exists.
                if (sw != null)
                    sw.Close();
            }
            TraceLogLine("GetMSFTHotfixInOneCsvFile_WUAPI Exit");
        }
    }
}

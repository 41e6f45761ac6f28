// Stand-in for the Windows Update Agent (COM, interop WUApiLib), which this machine lacks: only the types EnvInfo (010)
// uses. The update history is kept in the file that the environment variable WUA_HISTORY_FILE names, one entry a line,
// tab-separated: Date (ISO 8601), Title, Operation (1 installation, 2 uninstallation), ResultCode (2 succeeded,
// 4 failed ...), UpdateID, Description. No file: no history.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace WUApiLib
{
    public enum UpdateOperation { uoInstallation = 1, uoUninstallation = 2 }

    public enum OperationResultCode { orcNotStarted = 0, orcInProgress = 1, orcSucceeded = 2, orcSucceededWithErrors = 3, orcFailed = 4, orcAborted = 5 }

    public interface IUpdateIdentity
    {
        string UpdateID { get; }
    }

    /// <summary>
    /// The Windows Update Agent's history entry also has further members, among them HResult and
    /// ClientApplicationID, and its identity also has a RevisionNumber; this stub has only the six
    /// members its interfaces declare.
    /// </summary>
    public interface IUpdateHistoryEntry
    {
        DateTime Date { get; }
        string Title { get; }
        UpdateOperation Operation { get; }
        OperationResultCode ResultCode { get; }
        IUpdateIdentity UpdateIdentity { get; }
        string Description { get; }
    }

    /// <summary>
    /// The Windows Update Agent's collection also has an indexed Item for reaching an entry by
    /// position; this stub offers only Count and enumeration.
    /// </summary>
    public interface IUpdateHistoryEntryCollection : IEnumerable
    {
        int Count { get; }
    }

    public interface IUpdateSearcher
    {
        int GetTotalHistoryCount();
        IUpdateHistoryEntryCollection QueryHistory(int startIndex, int count);
    }

    public class UpdateSession
    {
        public IUpdateSearcher CreateUpdateSearcher() => new Searcher();

        private sealed class Entry : IUpdateHistoryEntry, IUpdateIdentity
        {
            public DateTime Date { get; set; }
            public string Title { get; set; }
            public UpdateOperation Operation { get; set; }
            public OperationResultCode ResultCode { get; set; }
            public IUpdateIdentity UpdateIdentity => this;
            public string UpdateID { get; set; }
            public string Description { get; set; }
        }

        private sealed class Collection : IUpdateHistoryEntryCollection
        {
            private readonly List<Entry> entries;
            public Collection(List<Entry> entries) { this.entries = entries; }
            public int Count => entries.Count;
            public IEnumerator GetEnumerator() => entries.GetEnumerator();
        }

        private sealed class Searcher : IUpdateSearcher
        {
            private static List<Entry> Read()
            {
                var file = Environment.GetEnvironmentVariable("WUA_HISTORY_FILE");
                if (string.IsNullOrEmpty(file) || !File.Exists(file))
                    return new List<Entry>();
                return File.ReadAllLines(file).Where(l => l.Trim().Length > 0).Select(l => l.Split('\t')).Select(f => new Entry
                {
                    Date = DateTime.Parse(f[0], CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal),
                    Title = f[1],
                    Operation = (UpdateOperation)int.Parse(f[2], CultureInfo.InvariantCulture),
                    ResultCode = (OperationResultCode)int.Parse(f[3], CultureInfo.InvariantCulture),
                    UpdateID = f[4],
                    Description = f.Length > 5 ? f[5] : "",
                }).ToList();
            }

            public int GetTotalHistoryCount() => Read().Count;

            public IUpdateHistoryEntryCollection QueryHistory(int startIndex, int count) => new Collection(Read().Skip(startIndex).Take(count).ToList());
        }
    }
}

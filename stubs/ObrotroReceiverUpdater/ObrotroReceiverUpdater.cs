// Stand-in for ObrotroReceiverUpdater.exe, the auto-updater this machine lacks: it only records that it was started,
// appending its folder and arguments to the file OBROTRO_UPDATER_RECORD names. It updates nothing.
using System;
using System.IO;

static class ObrotroReceiverUpdater
{
    static void Main(string[] args)
    {
        var record = Environment.GetEnvironmentVariable("OBROTRO_UPDATER_RECORD");
        if (!string.IsNullOrEmpty(record))
            File.AppendAllText(record, AppDomain.CurrentDomain.BaseDirectory + "|" + string.Join(" ", args) + Environment.NewLine);
    }
}

/*
 * Locates and deserializes the plugin install-info JSON file, whose folder depends on whether the
 * native helper reports an admin install.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using UpdaterServiceUtility;
using UtilityDotNet;

namespace GarraVex
{
    public interface IPluginJsonReader
    {
        public string GetPluginInfoJsonPath();
        public PluginInstallInfo GetPluginInstallInfoJson();
    }
    public class PluginJsonReader : IPluginJsonReader
    {
        public PluginInstallInfo GetPluginInstallInfoJson()
        {
            // Any failure, such as a missing file, an unreadable path or malformed JSON, is traced
            // and turned into a null return, which the window treats as nothing to show.
            try
            {
                var contents = File.ReadAllText(GetPluginInfoJsonPath());
                return JsonConvert.DeserializeObject<PluginInstallInfo>(contents);
            }
            catch (Exception e)
            {
                Tracer.WriteLine(CdfTrace.Category.ERROR, "Exception while reading json: " + e.Message);
            }
            return null;
        }

        public string GetPluginInfoJsonPath()
        {
            CWAHelper cwaHelper = new CWAHelper();
            // Admin installs read from the folder the helper class reports; otherwise the current
            // user's temp folder is used.
            string jsonFileLocation = NativeReceiverUpdaterHelper.NativeUpdaterHelper.IsPreviousAdminInstall() ? cwaHelper.GetProgramFilesObrotroLocation() : Path.GetTempPath();
            return Path.Combine(jsonFileLocation, "ObrotroPluginInstallInfo.json");
        }
    }
}

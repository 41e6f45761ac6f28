using System.Configuration;

namespace Dazzle
{
    /// <summary>The suite's configuration, read from the application's configuration file (appSettings).</summary>
    public static class Config
    {
        /// <summary>The pre-launch switch; true when the setting is absent.</summary>
        public static bool PreLaunchIsEnabled
        {
            get
            {
                var value = ConfigurationManager.AppSettings["PreLaunchIsEnabled"];
                return value == null || !bool.TryParse(value, out var enabled) || enabled;
            }
        }
    }
}

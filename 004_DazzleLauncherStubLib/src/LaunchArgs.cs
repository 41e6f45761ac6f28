namespace Dazzle.LauncherStub.Lib
{
    /// <summary>
    /// Arguments to pass to LaunchStubLib
    /// </summary>


    public class LaunchArgs
    {
        /// <summary>
        /// Get or set windows registry key to get launch target
        /// </summary>
        public string RegLaunchTargetKey { get; set; }

        /// <summary>
        /// Get or set windows registry value to get launch target
        /// </summary>

        public string RegLaunchTargetValue { get; set; }

        /// <summary>Get or set launch target </summary>

        public string LaunchTarget { get; set; }

        /// <summary>
        /// Get or set start parameters
        /// </summary>
        public string StartParams { get; set; }

        /// <summary>Get or set command line args to pass to executable</summary>
        public string[] CommandLineArgs { get; set; }
    }

}

/*
 * Looks up the stub's localized strings by name through a single ResourceManager that reads this
 * assembly's StubResources resources.
 */
using System.Resources;

namespace Dazzle.LauncherStubLib.Resources
{
    /// <summary>The stub's strings, from StubResources.resx.</summary>
    public static class StubResources
    {
        internal static readonly ResourceManager ResourceManager = new ResourceManager("Dazzle.LauncherStubLib.Resources.StubResources", typeof(StubResources).Assembly);

        public static string LaunchError => ResourceManager.GetString("LaunchError");
    }
}

namespace BrandingHelper
{
    /// <summary>The product's brand, from StubResources.resx.</summary>
    public static class BrandingHelper
    {
        /// <summary>
        /// BrandingHelper shares StubResources' ResourceManager. GetString returns null when a name
        /// is missing from the resources.
        /// </summary>
        public static string BrandName => Dazzle.LauncherStubLib.Resources.StubResources.ResourceManager.GetString("BrandName");
    }
}

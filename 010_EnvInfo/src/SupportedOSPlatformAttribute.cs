namespace System.Runtime.Versioning
{
    /// <summary>Marks code that runs on the named platform (net48 has no such attribute; it is only a marker).</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    internal sealed class SupportedOSPlatformAttribute : Attribute
    {
        public SupportedOSPlatformAttribute(string platformName) { }
    }
}

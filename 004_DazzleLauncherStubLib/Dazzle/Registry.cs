/*
 * Puts the Win32 registry behind IRegistryKey. Registry hands out wrappers for the two root keys,
 * and each wrapper forwards every call to its Microsoft.Win32 key. Calls that open or create a
 * subkey return a new wrapper around the child key.
 */
using Win32 = Microsoft.Win32;

namespace Dazzle.BaseClassLibrary.Registry
{
    /// <summary>A registry key as the suite uses it.</summary>
    public interface IRegistryKey
    {
        IRegistryKey OpenSubKey(string name);
        IRegistryKey OpenSubKey(string name, bool writable);
        IRegistryKey CreateSubKey(string name);
        object GetValue(string name);
        void SetValue(string name, object value);
        string[] GetSubKeyNames();
        void Close();
    }
}

namespace Dazzle.Install.Env
{
    using Dazzle.BaseClassLibrary.Registry;

    /// <summary>The registry roots, handing out keys over Microsoft.Win32.Registry.</summary>
    public static class Registry
    {
        /// <summary>
        /// Each read of LocalMachine or CurrentUser builds a new wrapper around the same shared
        /// root key, so two reads give two distinct objects.
        /// </summary>
        public static IRegistryKey LocalMachine => new RegistryKey(Win32.Registry.LocalMachine);

        public static IRegistryKey CurrentUser => new RegistryKey(Win32.Registry.CurrentUser);

        private sealed class RegistryKey : IRegistryKey
        {
            private readonly Win32.RegistryKey key;

            public RegistryKey(Win32.RegistryKey key)
            {
                this.key = key;
            }

            /// <summary>
            /// A null result from OpenSubKey or CreateSubKey comes back as a null IRegistryKey
            /// rather than a wrapper around null, so callers detect a missing subkey by testing for
            /// null.
            /// </summary>
            private static IRegistryKey Wrap(Win32.RegistryKey key) => key == null ? null : new RegistryKey(key);

            public IRegistryKey OpenSubKey(string name) => Wrap(key.OpenSubKey(name));

            public IRegistryKey OpenSubKey(string name, bool writable) => Wrap(key.OpenSubKey(name, writable));

            public IRegistryKey CreateSubKey(string name) => Wrap(key.CreateSubKey(name));

            public object GetValue(string name) => key.GetValue(name);

            public void SetValue(string name, object value) => key.SetValue(name, value);

            public string[] GetSubKeyNames() => key.GetSubKeyNames();

            public void Close() => key.Close();
        }
    }
}

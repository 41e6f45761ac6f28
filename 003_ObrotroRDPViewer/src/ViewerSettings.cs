/*
 * Reads and writes viewer settings in the registry for one connection name. Reads search four keys
 * in order, and the first non-null value wins: the user's per-connection key, the machine's
 * per-connection key, the user's global key, then the machine's global key. Writes go only to the
 * user's per-connection key. Points, sizes and rectangles are spread across several DWORD values
 * by suffixing the name, and booleans are stored as 0 or 1; keys are opened lazily, closed by
 * Commit, and reopened on the next access.
 */
using System;
using Microsoft.Win32;
using System.Drawing;
using Obrotro.DesktopViewer;

namespace Obrotro.RDPViewer
{
    class ViewerSettings
    {
        private string connection;
        /// <summary>
        /// Guards the four key fields; Commit can also run from the finalizer.
        /// </summary>
        private object lockObject = new object();

        #region Private Constants

        /// <summary>
        /// The key containing global settings for the application.
        /// </summary>
        private const string GLOBAL_SETTINGS_KEY = @"Software\Obrotro\XenDesktop\RDPViewer";

        /// <summary>
        /// This setting is for local use only, and specifies what the last window config was.
        /// </summary>
        private const string WINDOWED_BOUNDS_SETTING = "WindowedBounds";

        /// <summary>
        /// This setting is for local use only, and specifies what the last window config was.
        /// </summary>
        private const string INTERNAL_WINDOW_STATE_SETTING = "InternalWindowState";

        /// <summary>
        /// Read once in the constructor; no code here writes it.
        /// </summary>
        private const string USE_SINGLE_MONITOR = "SingleMonitorSession";

        #endregion

        /// <summary>
        /// Null until opened. The user per-connection key is created when missing, while the other
        /// three are only opened and stay null when absent, which makes that level of the lookup
        /// skip.
        /// </summary>
        private RegistryKey userSettingsKey = null;
        private RegistryKey localMachineSettingsKey = null;
        private RegistryKey userGlobalKey = null;
        private RegistryKey localMachineGlobalKey = null;

        /// <summary>
        /// SingleMonitor is cached at construction, so later registry changes are not seen; the
        /// window state is cached on first read or on set.
        /// </summary>
        private bool? _singleMonitor;
        private InternalWindowStates? _internalWindowState;

        #region Constructor
        internal ViewerSettings(string connectionName)
        {
            connection = connectionName;
            tryInitKeys();
            _singleMonitor = GetSetting(USE_SINGLE_MONITOR, typeof(bool)) as bool?;
        }

        /// <summary>
        /// Closes any keys still open if Commit was not called.
        /// </summary>
        ~ViewerSettings()
        {
            Commit();
        }
        #endregion

        /// <summary>
        /// Only null fields are reopened, so every read and write can call this first and reopen
        /// keys closed by Commit. CreateSubKey gives a writable key, and the OpenSubKey calls give
        /// read-only keys.
        /// </summary>
        private void tryInitKeys()
        {
           lock (lockObject)
           {
               if (userSettingsKey == null)
               {
                   userSettingsKey = Registry.CurrentUser.CreateSubKey(@"Software\Obrotro\XenDesktop\RDPViewer\" + connection);
               }

               if (localMachineSettingsKey == null)
               {
                   localMachineSettingsKey = Registry.LocalMachine.OpenSubKey(@"Software\Obrotro\XenDesktop\RDPViewer\" + connection);
               }

               if (userGlobalKey == null)
               {
                   userGlobalKey = Registry.CurrentUser.OpenSubKey(GLOBAL_SETTINGS_KEY);
               }

               if (localMachineGlobalKey == null)
               {
                   localMachineGlobalKey = Registry.LocalMachine.OpenSubKey(GLOBAL_SETTINGS_KEY);
               }
           }
        }

        /// <summary>
        /// Values are written as SetSetting runs; this only closes and clears the handles.
        /// </summary>
        internal void Commit()
        {
            lock (lockObject)
            {
                if (userSettingsKey != null)
                {
                    userSettingsKey.Close();
                    userSettingsKey = null;
                }
                if (localMachineSettingsKey != null)
                {
                    localMachineSettingsKey.Close();
                    localMachineSettingsKey = null;
                }
                if (userGlobalKey != null)
                {
                    userGlobalKey.Close();
                    userGlobalKey = null;
                }
                if (localMachineGlobalKey != null)
                {
                    localMachineGlobalKey.Close();
                    localMachineGlobalKey = null;
                }
            }
        }

        /// <summary>
        /// Returns the raw registry value from the first key that has it, or null if none does or
        /// if anything throws.
        /// </summary>
        public object GetSetting(string settingName)
        {
            try
            {
                tryInitKeys();
                lock (lockObject)
                {
                    object value = null;

                    if (userSettingsKey != null)
                    {
                        value = userSettingsKey.GetValue(settingName);
                    }

                    if (value == null && localMachineSettingsKey != null)
                    {
                        value = localMachineSettingsKey.GetValue(settingName);
                    }

                    if (value == null && userGlobalKey != null)
                    {
                        value = userGlobalKey.GetValue(settingName);
                    }

                    if (value == null && localMachineGlobalKey != null)
                    {
                        value = localMachineGlobalKey.GetValue(settingName);
                    }

                    return value; 
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Composite types read suffixed values, e.g. Rectangle "WindowedBounds" reads
        /// WindowedBoundsLocationX, WindowedBoundsLocationY, WindowedBoundsSizeWidth and
        /// WindowedBoundsSizeHeight; the result is null if any part is missing or not an int.
        /// </summary>
        public object GetSetting(string settingName, Type returnType)
        {
            if (returnType == typeof(System.Drawing.Point))
            {
                int? xVal = GetSetting(settingName + "X") as int?;
                int? yVal = GetSetting(settingName + "Y") as int?;
                if (xVal != null && yVal != null)
                {
                    return new System.Drawing.Point(xVal.Value, yVal.Value);
                }
                return null;
            }
            else if (returnType == typeof(System.Drawing.Size))
            {
                int? width = GetSetting(settingName + "Width") as int?;
                int? height = GetSetting(settingName + "Height") as int?;
                if (width != null && height != null)
                {
                    return new System.Drawing.Size(width.Value, height.Value);
                }
                return null;
            }
            else if (returnType == typeof(System.Drawing.Rectangle))
            {
                System.Drawing.Point? location = GetSetting(settingName + "Location", typeof(System.Drawing.Point)) as System.Drawing.Point?;
                System.Drawing.Size? size = GetSetting(settingName + "Size", typeof(System.Drawing.Size)) as System.Drawing.Size?;
                if (location != null && size != null)
                {
                    return new System.Drawing.Rectangle(location.Value, size.Value);
                }
                return null;
            }
            else if (returnType == typeof(System.Boolean))
            {
                // A non-zero DWORD reads as true; a value stored as a string is not an int, so it
                // yields null.
                int? bitVal = GetSetting(settingName) as int?;
                if (bitVal != null)
                {
                    return bitVal.Value != 0;
                }
                return null;
            }
            else
            {
                return GetSetting(settingName);
            }
        }

        public void SetSetting(string settingName, string settingValue)
        {
            SetSetting(settingName, settingValue, RegistryValueKind.String);
        }

        public void SetSetting(string settingName, int settingValue)
        {
            SetSetting(settingName, settingValue, RegistryValueKind.DWord);
        }
        public void SetSetting(string settingName, bool settingValue)
        {
            // Stored as a 1 or 0 DWORD so the Boolean branch of GetSetting can read it back.
            SetSetting(settingName, settingValue ? 1 : 0, RegistryValueKind.DWord);
        }
        public void SetSetting(string settingName, System.Drawing.Point settingValue)
        {
            SetSetting(settingName + "X", settingValue.X);
            SetSetting(settingName + "Y", settingValue.Y);
        }
        public void SetSetting(string settingName, System.Drawing.Size settingValue)
        {
            SetSetting(settingName + "Width", settingValue.Width);
            SetSetting(settingName + "Height", settingValue.Height);
        }
        /// <summary>
        /// Writes four DWORDs, the reverse of the Rectangle branch of GetSetting.
        /// </summary>
        public void SetSetting(string settingName, System.Drawing.Rectangle settingValue)
        {
            SetSetting(settingName + "Location", settingValue.Location);
            SetSetting(settingName + "Size", settingValue.Size);
        }

        /// <summary>
        /// Every failure is swallowed, so a failed write leaves no trace.
        /// </summary>
        public void SetSetting(string settingName, object settingValue, RegistryValueKind regType)
        {
            try
            {
                tryInitKeys();
                lock (lockObject)
                {
                    userSettingsKey.SetValue(settingName, settingValue, regType);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Case-insensitive; null text raises ArgumentNullException, a subclass of
        /// ArgumentException, so it also returns null.
        /// </summary>
        private object EnumValueFromText(string enumTextValue, Type enumType)
        {
            try
            {
                return Enum.Parse(enumType, enumTextValue, true);
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        internal System.Drawing.Rectangle? WindowBounds
        {
            get
            {
                return GetSetting(WINDOWED_BOUNDS_SETTING, typeof(System.Drawing.Rectangle)) as System.Drawing.Rectangle?;
            }

            // A null assignment is ignored, leaving the stored bounds untouched.
            set
            {
                if (value != null)
                {
                    SetSetting(WINDOWED_BOUNDS_SETTING, value.Value);
                }
            }
        }

        internal bool SingleMonitor
        {
            get
            {
                // False when the setting is absent or not an int.
                return _singleMonitor != null && _singleMonitor.Value;
            }
        }

        /// <summary>
        /// Stored as the enum name in a string value. A missing or unparsable value defaults to
        /// Maximized, and the result is cached, so the registry is read at most once.
        /// </summary>
        internal InternalWindowStates InternalWindowState
        {
            get
            {
                if (_internalWindowState == null)
                {
                    _internalWindowState = EnumValueFromText(GetSetting(INTERNAL_WINDOW_STATE_SETTING) as string, typeof(InternalWindowStates)) as InternalWindowStates?;
                }

                if (_internalWindowState == null)
                {
                    _internalWindowState = InternalWindowStates.Maximized;
                }

                return _internalWindowState.Value;
            }

            set
            {
                // Written before caching, so a failed write still changes the cached value for
                // this instance.
                SetSetting(INTERNAL_WINDOW_STATE_SETTING, value.ToString());
                _internalWindowState = value;
            }
        }
    }
}

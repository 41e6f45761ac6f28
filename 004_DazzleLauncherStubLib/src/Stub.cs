/*
 * Finds an executable's path, first in the registry and otherwise from the caller's arguments, and
 * starts it with the given parameters. The registry lookup tries the same relative key under
 * HKEY_CURRENT_USER and then HKEY_LOCAL_MACHINE, and expands %LOCALAPPDATA% in whatever it reads.
 * If no file exists at the resolved path, an error box is shown and CleanDefaultFTA removes
 * per-user file-type associations whose ProgId starts with the DazzleDefaultFTA prefix. Registry
 * failures are logged and ignored rather than thrown.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Dazzle.Logger;
using Microsoft.Win32;
using Dazzle.LauncherStubLib.Resources;

using BrandingHelper;

namespace Dazzle.LauncherStub.Lib
{
    public static class Stub
    {
        private const string STR_DazzleDefaultFTAHandlerProgId = "DazzleDefaultFTA";

        public static void Launch(LaunchArgs args)
        {
            // Strips the hive prefix so the remaining relative path can be tried under both hives
            // below; the key must be non-null here.
            if (args.RegLaunchTargetKey.StartsWith("HKEY_LOCAL_MACHINE\\"))
            {
                args.RegLaunchTargetKey = args.RegLaunchTargetKey.Remove(0, "HKEY_LOCAL_MACHINE\\".Length);
            }
            string launchTarget = null;
            // An empty key skips both registry lookups and goes straight to the fallback target.
            if (args.RegLaunchTargetKey != "")
            {
                try
                {
                    // A missing key yields null, and a non-string value throws on the cast; either
                    // way the catch leaves launchTarget null so the machine hive is tried next.
                    launchTarget = (string)Registry.GetValue(@"HKEY_CURRENT_USER\" + args.RegLaunchTargetKey, args.RegLaunchTargetValue, null);
                    ReplaceLocalAppDataEnvironmentVarForXP(ref launchTarget);
                }
                catch (Exception ex)
                {
                    Tracer.Misc.Error(ex, "Error - ignore");
                }
                // The machine-wide value is read only when the per-user hive gave nothing.
                if (launchTarget == null)
                {
                    try
                    {
                        launchTarget = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + args.RegLaunchTargetKey, args.RegLaunchTargetValue, null);
                        ReplaceLocalAppDataEnvironmentVarForXP(ref launchTarget);
                    }
                    catch (Exception ex)
                    {
                        Tracer.Misc.Error(ex, "Error - ignore");
                    }
                }
            }
            if (launchTarget == null)
            {
                launchTarget = args.LaunchTarget;
            }
            // File.Exists returns false for null, so a target that is still unresolved falls into
            // the error branch.
            if (File.Exists(launchTarget))
            {
                try
                {
                    // StartParams is passed through raw while each command-line argument is
                    // quoted. For example "-x" with ["a b"] gives -x "a b"; a null StartParams
                    // becomes a single space, which Trim removes.
                    string arguments = args.StartParams + " ";
                    for (int i = 0; i < args.CommandLineArgs.Length; i++)
                    {
                        arguments += QuoteArgument(args.CommandLineArgs[i]) + " ";
                    }
                    ProcessStartInfo prStartInfo = new()
                    {
                        Arguments = arguments.Trim(),
                        FileName = launchTarget
                    };
                    _ = Process.Start(prStartInfo);
                }
                catch (Exception)
                {
                    // A start failure shows the same error as a missing file but does not clean up
                    // associations.
                    _ = MessageBox.Show(StubResources.LaunchError, BrandingHelper.BrandingHelper.BrandName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                _ = MessageBox.Show(StubResources.LaunchError, BrandingHelper.BrandingHelper.BrandName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Cleanup runs only when the target file is missing.
                CleanDefaultFTA();
            }
        }

        /// <summary>
        /// Escapes for the Windows argument parser: backslashes before a quote are doubled and the
        /// quote escaped, and trailing backslashes are doubled because the closing quote follows
        /// them. For example, a\"b becomes "a\\\"b", C:\dir\ becomes "C:\dir\\", and null becomes
        /// "".
        /// </summary>
        private static string QuoteArgument(string arg)
        {
            string escaped = Regex.Replace(arg ?? "", @"(\\*)""", @"$1$1\""");
            escaped = Regex.Replace(escaped, @"(\\+)$", "$1$1");
            return "\"" + escaped + "\"";
        }

        private static void ReplaceLocalAppDataEnvironmentVarForXP(ref string launchTarget)
        {
            if (launchTarget != null)
            {
                // The match ignores case, so %localappdata% is replaced as well.
                launchTarget = Regex.Replace(launchTarget, Regex.Escape("%LOCALAPPDATA%"), Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), RegexOptions.IgnoreCase);
            }
        }

        public static void CleanDefaultFTA()
        {
            try
            {
                // If Software\Classes cannot be opened, the null key throws and the outer catch
                // logs it.
                using (RegistryKey rootClasses = Registry.CurrentUser.OpenSubKey(@"Software\Classes", true))
                {
                    var subKeyNames = rootClasses.GetSubKeyNames();
                    foreach (var subKeyName in subKeyNames)
                    {
                        // Only file-extension keys, whose names start with a dot, are examined.
                        if (subKeyName[0] == '.')
                        {
                            using (var fileExtKey = rootClasses.OpenSubKey(subKeyName, true))
                            {
                                if (fileExtKey == null)
                                    continue;

                                using (var withProgidsKey = fileExtKey.OpenSubKey(@"OpenWithProgIds", true))
                                {
                                    if (withProgidsKey != null)
                                    {
                                        foreach (var valueName in withProgidsKey.GetValueNames())
                                        {
                                            // For a matching ProgId, the class key of the same
                                            // name is deleted, then the value itself. The loop
                                            // breaks after that, so only the first matching value
                                            // per extension is removed.
                                            if (valueName.StartsWith(STR_DazzleDefaultFTAHandlerProgId, StringComparison.OrdinalIgnoreCase))
                                            {
                                                try
                                                {
                                                    rootClasses.DeleteSubKeyTree(valueName);
                                                }
                                                catch (Exception)
                                                {
                                                }
                                                withProgidsKey.DeleteValue(valueName, false);
                                                break;
                                            }
                                        }

                                        // An OpenWithProgIds key left with no values is removed.
                                        if (withProgidsKey.ValueCount == 0)
                                        {
                                            try
                                            {
                                                fileExtKey.DeleteSubKey(@"OpenWithProgIds");
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }
                                    }
                                }

                                var defVal = fileExtKey.GetValue(null) as string;
                                // A default value naming a prefixed ProgId is cleared the same
                                // way.
                                if (defVal != null && defVal.StartsWith(STR_DazzleDefaultFTAHandlerProgId, StringComparison.OrdinalIgnoreCase))
                                {
                                    fileExtKey.DeleteValue("", false);
                                }

                                // The extension key is deleted only once it has no values or
                                // subkeys left.
                                if (fileExtKey.ValueCount == 0 && fileExtKey.SubKeyCount == 0)
                                {
                                    try
                                    {
                                        rootClasses.DeleteSubKey(subKeyName);
                                    }
                                    catch (Exception ex)
                                    {
                                        Tracer.Misc.Error(ex, "Error - ignore");
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure is logged and swallowed, so callers are never stopped by cleanup
                // errors.
                Tracer.Misc.Error(ex, "Error - ignore");
            }
        }
    }
}

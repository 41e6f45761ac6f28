/*
 * Reads pre-launch settings from the registry and records, per resource, whether a pre-launch has
 * run. GetRootKeyForPreLaunch picks the settings key: the machine key, or the per-user key when
 * the machine key sets Useroverride to "1". That choice gates the enabled property,
 * ProcessPreLaunchStuff and SetPreLaunchExecutedState. ProcessPreLaunchStuff then reads State and,
 * in scheduled mode, Schedule, to produce a delay in seconds. The executed flag is a
 * "true"/"false" string under per-user resource subkeys: SetPreLaunchExecutedState sets it,
 * ResetAllPreLaunchExecutedState clears it in bulk and IsPrelaunchExecuted reads it. Errors are
 * traced and turned into disabled or false results rather than thrown.
 */
using System;
using Dazzle;
using Dazzle.BaseClassLibrary.Registry;
using Dazzle.Logger;
using Env = Dazzle.Install.Env;
namespace PreLaunch
{
  public class PreLaunchConfig
  {
    /// <summary>
    /// The registry State strings "0" and "1" map to Disabled and JustInTime, and every other State
    /// string counts as Scheduled. Enabled is never read from State: GetRootKeyForPreLaunch returns
    /// it only to say that a settings key was found.
    /// </summary>
    public enum PreLaunchState
    {
      Disabled   = 0,
      JustInTime = 1,
      Scheduled  = 2,
      Enabled    = 3
    };

    /// <summary>
    /// Placed in configuredTime whenever no delay applies. A real scheduled delay is never
    /// negative, so -1 cannot collide with one.
    /// </summary>
    public const int PRELAUNCH_INVALID_TIME = -1;

    /// <summary>
    /// Delay reported for just-in-time mode, in the same seconds unit as a scheduled delay.
    /// </summary>
    public const int PRLAUNCH_JUST_IN_TIME = 1;

    /// <summary>
    /// ResetAllPreLaunchExecutedState matches this anywhere in a subkey name, ignoring case, not
    /// only at the start.
    /// </summary>
    public const string PRELAUNCH_RESOURCE_NAME_PREFIX = "Prelaunch_";

    /// <summary>
    /// Value name holding the string "true" or "false"; IsPrelaunchExecuted accepts only an exact,
    /// case-sensitive "true".
    /// </summary>
    public const string PRELAUNCH_EXECUTED_KEY_NAME = "PrelaunchExecuted";

    /// <summary>
    /// Holds the registry lookup from the first read made while the global switch is on. Nothing in
    /// this class clears it, so later registry changes are not seen by the property.
    /// </summary>
    private static bool? _PreLaunchIsEnabled = null;
    public static bool PreLaunchIsEnabled
    {
      get
      {
        // The global switch is checked on every read; when it is off the result is false without
        // touching the registry or the cache.
        if (Dazzle.Config.PreLaunchIsEnabled)
        {
          if (!_PreLaunchIsEnabled.HasValue)
          {
            IRegistryKey key;
            // Only whether a settings key was found matters here. State is not read, so a key with
            // State "0" still counts as enabled.
            _PreLaunchIsEnabled = GetRootKeyForPreLaunch(out key) != PreLaunchState.Disabled;
            if (key != null)
            {
              key.Close();
            }
          }
          return _PreLaunchIsEnabled.Value;
        }
        Tracer.Misc.Trace("PreLaunchConfig:: PreLaunch is disabled in SSP configuration.");
        return false;
      }
    }

    /// <summary>
    /// Returns true with configuredTime as seconds until the scheduled start today, or 1 for
    /// just-in-time. Returns false with -1 when no settings key exists, State is "0", or no start
    /// remains today.
    /// </summary>
    public static bool ProcessPreLaunchStuff(out double configuredTime)
    {
      Tracer.Misc.Trace("ProcessPreLaunchStuff: START");
      IRegistryKey key;
      bool resultOfPreLaunchProcessing = false;

      PreLaunchState preLaunchState = GetRootKeyForPreLaunch(out key);
      if (preLaunchState != PreLaunchState.Disabled)
      {
        // If State cannot be read, this yields Disabled, which leaves the result false and the
        // time at -1.
        PreLaunchState schedulingState = CheckForPreLaunchConfiguration(key);
        configuredTime = PRELAUNCH_INVALID_TIME;

        if (schedulingState.Equals(PreLaunchState.Scheduled))
        {
          resultOfPreLaunchProcessing = CalculatePreLaunchTime(key, out configuredTime);
          key.Close();
          Tracer.Misc.Trace("ProcessPreLaunchStuff: Returns TRUE with PreLaunchState.Scheduled, configuredTime: {0}", configuredTime);
        }
        else if (schedulingState.Equals(PreLaunchState.JustInTime))
        {
          configuredTime = PRLAUNCH_JUST_IN_TIME;
          key.Close();
          Tracer.Misc.Trace("ProcessPreLaunchStuff: Returns TRUE with PreLaunchState.JustInTime, configuredTime: {0}", configuredTime);
          resultOfPreLaunchProcessing = true;
        }
      }
      else
      {
        configuredTime = PRELAUNCH_INVALID_TIME;
      }

      if (key != null)
      {
        key.Close();
      }

      return resultOfPreLaunchProcessing;
    }

    private static PreLaunchState CheckForPreLaunchConfiguration(IRegistryKey key)
    {
      try
      {
        if (key != null)
        {
          // Any exception while reading State is caught below and reported as Disabled.
          string state = key.GetValue("State").ToString();
          if (state == ((int)PreLaunchState.Disabled).ToString())
          {
            return PreLaunchState.Disabled;
          }
          else if (state == ((int)PreLaunchState.JustInTime).ToString())
          {
            return PreLaunchState.JustInTime;
          }
          else
          {
            // Any other string, including "2", "3" or text, selects the scheduled path.
            return PreLaunchState.Scheduled;
          }
        }
      }
      catch (Exception e)
      {
        Tracer.Misc.Error("Exception caught during CheckForPreLaunchConfiguration: exeption: {0}", e.Message);
      }
      return PreLaunchState.Disabled;
    }

    /// <summary>
    /// Returns only Disabled or Enabled. The out key stays open for the caller to close; on the
    /// Disabled paths it is null.
    /// </summary>
    private static PreLaunchState GetRootKeyForPreLaunch(out IRegistryKey key)
    {
      key = null;
      try
      {
        key = Env.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Obrotro\ICA Client\Prelaunch");
        if (key == null)
        {
          return PreLaunchState.Disabled;
        }

        // With Useroverride "1", per-user settings replace the machine ones; any other value keeps
        // the machine key.
        string state = key.GetValue("Useroverride").ToString();
        if (state == "1")
        {
          // The machine key is closed before reopening so that only one handle is handed back.
          key.Close();
          key = Env.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Obrotro\ICA Client\Prelaunch");
          if (key == null)
          {
            // Without a per-user key, fall back to the machine key.
            key = Env.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Obrotro\ICA Client\Prelaunch");
          }
        }

        return PreLaunchState.Enabled;
      }
      catch (Exception)
      {
        key?.Close();
        key = null;
        Tracer.Misc.Trace("GetRootKeyForPreLaunch: Exception caught, returning PreLaunchState.Disabled");
        return PreLaunchState.Disabled;
      }
    }

    /// <summary>
    /// Schedule is "time|flags", with colon-separated day flags, Monday first. Example:
    /// "14:30|1:1:1:1:1:0:0" read on a Wednesday at 09:15:00 checks flag index 2, which is "1".
    /// Since 14:30 is later than now, the delay is 5h15m, or 18900 seconds.
    /// </summary>
    private static bool CalculatePreLaunchTime(IRegistryKey key, out double finalTimeForPreLaunch)
    {
      finalTimeForPreLaunch = PRELAUNCH_INVALID_TIME;

      try
      {
        string schedule = key.GetValue("Schedule").ToString();
        // Without a '|', IndexOf yields -1 and Substring throws, which the catch turns into false.
        string timeSchedule = schedule.Substring(0, schedule.IndexOf('|'));
        string daySchedule = schedule.Substring(schedule.IndexOf('|') + 1);

        DateTime todaysDate = System.DateTime.Now;
        // Parsing a bare time gives today's date with that time, so only its TimeOfDay is
        // compared.
        DateTime parsedTime = DateTime.Parse(timeSchedule);

        short currentDayOfWeek = (short)todaysDate.DayOfWeek;
        string[] daysOfWeek = daySchedule.Split(':');

        // DayOfWeek numbers Sunday as 0. Mapping it to 7 lets currentDayOfWeek - 1 index Monday as
        // 0 through Sunday as 6. A flag list too short for that index throws and gives false.
        if (currentDayOfWeek == 0)
        {
          currentDayOfWeek = 7;
        }

        // If prelaunch scheduled for later today then return after calculating resultant time
        if (daysOfWeek[currentDayOfWeek - 1] == "1" && parsedTime.TimeOfDay >= todaysDate.TimeOfDay)
        {
          // Subtracting the current time of day from the parsed time leaves the remaining interval
          // as a time of day. An exact match gives 0 seconds and still returns true.
          DateTime dt = parsedTime - todaysDate.TimeOfDay;
          finalTimeForPreLaunch = dt.TimeOfDay.TotalSeconds;

          Tracer.Misc.Trace("CalculatePreLaunchTime: returning true, timeforPreLaunch: {0}", finalTimeForPreLaunch);
          return true;
        }
        else
        {
          // Later days of the week are not examined, so a time already passed today, or a day flag
          // other than "1", gives false.
          finalTimeForPreLaunch = PRELAUNCH_INVALID_TIME;
          Tracer.Misc.Trace("CalculatePreLaunchTime: returning false, Not scheduled for later today");
        }
      }
      catch (Exception)
      {
        finalTimeForPreLaunch = PRELAUNCH_INVALID_TIME;
      }
      Tracer.Misc.Trace("CalculatePreLaunchTime: returning false, timeforPreLaunch: {0}", finalTimeForPreLaunch);

      return false;
    }

    /// <summary>
    /// Marks the resource's pre-launch as done under a per-user key named after the resource,
    /// creating that key if needed. Nothing is written when no settings key exists, and errors are
    /// only traced.
    /// </summary>
    public static void SetPreLaunchExecutedState(string prelaunchResourceName)
    {
      IRegistryKey key = null;
      try
      {
        if(GetRootKeyForPreLaunch(out key) != PreLaunchState.Disabled)
        {
            if (string.Empty != prelaunchResourceName)
            {
                string prelaunchResourceKeyPath = @"SOFTWARE\Obrotro\Dazzle\" + prelaunchResourceName;
                // The settings key from the gate check is closed, and the variable is reused for
                // the writable resource key.
                key?.Close();
                key = Env.Registry.CurrentUser.OpenSubKey(prelaunchResourceKeyPath, true);
                if (key == null)
                {
                    //If no key exists for the resource, create one for it
                    key = Env.Registry.CurrentUser.CreateSubKey(prelaunchResourceKeyPath);
                }

                if(key != null)
                {
                    key.SetValue(PRELAUNCH_EXECUTED_KEY_NAME, "true");
                    Tracer.Misc.Trace("Prelaunch of resource {0} has been executed, set the state to be true in Registry", prelaunchResourceName);
                }
                else
                {
                    Tracer.Misc.Error("Can not open or create registry for the prelaunch resource {0}!", prelaunchResourceName);
                }
            }
            else
            {
                Tracer.Misc.Error("Pre-launch resource has an empty name, this is an error scenario!!!");
            }
        }

        if (key != null)
        {
          key.Close();
        }
      }
      catch (Exception e)
      {
        Tracer.Misc.Error("Exception caught during SetPreLaunchExecutedState: exeption: {0}", e.Message);
      }
    }

    /// <summary>
    /// Unlike the setter, this runs without checking whether pre-launch is configured. Each
    /// matching subkey and each of its direct children get "false", and deeper levels are
    /// untouched. An exception stops the loop, so later resources stay unreset.
    /// </summary>
    public static void ResetAllPreLaunchExecutedState()
    {
      IRegistryKey keyDazzle = null;
      IRegistryKey keyResource = null;
      try
      {
        keyDazzle = Env.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Obrotro\Dazzle", true);
        if(keyDazzle != null)
        {
          // Loop through all registry subkeys under the root key "HKCU/SOFTWARE/Obrotro/Dazzle"
          foreach (string prelaunchResourceName in keyDazzle.GetSubKeyNames())
          {
            if (prelaunchResourceName.IndexOf(PRELAUNCH_RESOURCE_NAME_PREFIX, StringComparison.OrdinalIgnoreCase) >= 0)
            {
              // Open registry subkey with the participant's name
              keyResource = keyDazzle.OpenSubKey(prelaunchResourceName, true);
              if (keyResource != null)
              {
                // Reset the state of the current participant if it contains pre-launch attribute
                keyResource.SetValue(PRELAUNCH_EXECUTED_KEY_NAME, "false");
                Tracer.Misc.Trace("Reset the prelaunch executed state of resource {0} to be false in Registry", prelaunchResourceName);

                // Or if there is aggregated resource, loop through all sub participants and reset their prelaunch executed state
                foreach (string participantName in keyResource.GetSubKeyNames())
                {
                  IRegistryKey keyChild = keyResource.OpenSubKey(participantName, true);
                  if(keyChild != null)
                  {
                    keyChild.SetValue(PRELAUNCH_EXECUTED_KEY_NAME, "false");
                    Tracer.Misc.Trace("Reset the prelaunch executed state of aggregated resource {0} to be false in Registry", participantName);
                    keyChild.Close();
                  }
                }

                keyResource.Close();
              }
              else
              {
                  Tracer.Misc.Error("Can not open registry subkey: {0}", prelaunchResourceName);
              }
            }
          }
        }
        else
        {
            Tracer.Misc.Error(@"Can not open registry key SOFTWARE\Obrotro\Dazzle!");
        }

        if(keyDazzle != null)
        {
          keyDazzle.Close();
        }
      }
      catch (Exception e)
      {
        Tracer.Misc.Error("Exception caught during ResetAllPreLaunchExecutedState: exeption: {0}", e.Message);
      }
    }

    /// <summary>
    /// Returns true only when the resource key exists and its flag reads exactly "true". An empty
    /// name, a missing key or value, or any exception gives false, with an error traced.
    /// </summary>
    public static bool IsPrelaunchExecuted(string prelaunchResourceName)
    {
      bool isPrelaunchExecuted = false;

      IRegistryKey key = null;
      try
      {
        if (string.Empty != prelaunchResourceName)
        {
            string prelaunchResourceKeyPath = @"SOFTWARE\Obrotro\Dazzle\" + prelaunchResourceName;
            key = Env.Registry.CurrentUser.OpenSubKey(prelaunchResourceKeyPath);
            if(key != null)
            {
                if (null != key.GetValue(PRELAUNCH_EXECUTED_KEY_NAME))
                {
                    if ("true" == (key.GetValue(PRELAUNCH_EXECUTED_KEY_NAME)).ToString())
                    {
                        isPrelaunchExecuted = true;
                    }
                    else
                    {
                        isPrelaunchExecuted = false;
                    }
                }
                else
                {
                    Tracer.Misc.Error("Can not get prelaunch executed flag of resource {0}!", prelaunchResourceName);
                }

                key.Close();
            }
            else
            {
                Tracer.Misc.Error("Can not open the prelaunch resource {0} executed key!", prelaunchResourceName);
            }
        }
        else
        {
            Tracer.Misc.Error("Pre-launch resource has an empty name, this is an error scenario!!!");
        }
      }
      catch (Exception e)
      {
        Tracer.Misc.Error("Exception caught during IsPrelaunchExecuted: exeption: {0}", e.Message);
      }

      return isPrelaunchExecuted;
    }
  }
}

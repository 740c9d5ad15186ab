using System;
using System.Globalization;
using Microsoft.Win32;

namespace DECMaster
{
    /// <summary>
    /// The trial of the demo version. The first start records its date for the current user, and
    /// from 30 days after that date the program no longer starts. It runs before DEC.db3 exists,
    /// so the date is kept in the user's registry (Mono keeps it in the home folder), not in a
    /// database that a new install would replace.
    /// </summary>
    public class DecDemo
    {
        private const string TrialKey0 = @"Software\DECMaster";
        private const string TrialValue0 = "FirstRun";
        private const int TrialDays0 = 30;

        public static bool CheckForTrial()
        {
            using (RegistryKey Key0 = Registry.CurrentUser.CreateSubKey(TrialKey0))
            {
                string FirstRun0 = Convert.ToString(Key0.GetValue(TrialValue0, ""));
                if (FirstRun0.Length == 0)
                {
                    Key0.SetValue(TrialValue0, DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
                    return true;
                }

                // A date that does not read back, or one after today, was not written by the
                // first start, so it ends the trial rather than extending it.
                DateTime FirstDate0;
                if (!DateTime.TryParseExact(FirstRun0, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out FirstDate0)
                    || FirstDate0 > DateTime.Today)
                {
                    return false;
                }
                return (DateTime.Today - FirstDate0).TotalDays < TrialDays0;
            }
        }
    }
}

/*
 * Start-up tests. One checks that a declaration stored before the main form opens appears on the
 * first list, with the second list empty. The other sets the FirstRun value in the current user's
 * registry to move the start of the trial, checks CheckForTrial at its edges, and then restores
 * the earlier value.
 */
using System;
using DECMaster;
using Microsoft.Win32;
using Xunit;

namespace DECMaster.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartListsAStoredDeclaration()
        {
            using (new Workplace())
            {
                Workplace.StoreDeclaration("Globex Corp", "123-45678901", Workplace.Acetone);
                MainForm MF0 = Workplace.OpenMainForm();
                Assert.Equal(1, MF0.DSelection0.LBDec0.Items.Count);
                Assert.StartsWith("Globex Corp (", MF0.DSelection0.LBDec0.Text);
                Assert.Equal("123-45678901", MF0.DSelection0.LAirwayBill1.Text);
                Assert.Equal(0, MF0.DSelection1.LBDec0.Items.Count);
                MF0.Close();
            }
        }

        [Fact]
        public void TrialEndsThirtyDaysAfterTheFirstStart()
        {
            Assert.True(DecDemo.CheckForTrial());
            object First0 = SetFirstRun(DateTime.Today.AddDays(-29).ToString("yyyy-MM-dd"));
            try
            {
                // Twenty-nine days after the first start is still within the trial, and thirty
                // days ends it.
                Assert.True(DecDemo.CheckForTrial());
                SetFirstRun(DateTime.Today.AddDays(-30).ToString("yyyy-MM-dd"));
                Assert.False(DecDemo.CheckForTrial());
                // A date after today was not written by a first start.
                SetFirstRun(DateTime.Today.AddDays(1).ToString("yyyy-MM-dd"));
                Assert.False(DecDemo.CheckForTrial());
            }
            finally
            {
                SetFirstRun(First0);
            }
        }

        /// <summary>
        /// Mono writes a registry key back to the home folder when it is closed.
        /// </summary>
        private static object SetFirstRun(object Date0)
        {
            // CreateSubKey opens the key, creating it if needed; the old value is returned so that
            // the caller can restore it.
            using (RegistryKey Key0 = Registry.CurrentUser.CreateSubKey(@"Software\DECMaster"))
            {
                object Old0 = Key0.GetValue("FirstRun");
                Key0.SetValue("FirstRun", Date0);
                return Old0;
            }
        }
    }
}

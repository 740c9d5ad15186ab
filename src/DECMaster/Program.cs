/*
 * Starts the program: an expired demo trial ends it with a message; otherwise it creates empty
 * databases if either file is missing, updates the settings table, and runs MyApp, which shows the
 * DecIntro splash while building the main form and warns on expired IATA data.
 */
using System;
using Microsoft.VisualBasic.ApplicationServices;
using System.Windows.Forms;
using System.Threading;
using MySql.Data.MySqlClient;
using System.Data.OleDb;
using System.Security.Principal;
using System.Data.SQLite;
using System.IO;
namespace DECMaster
{
    class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (DSettings.DemoVersion && !DecDemo.CheckForTrial())
            {
                MessageBox.Show($"Trial period has expired. DEC Master {DSettings.CurrentIATAVer0} will terminate immediately.", $"DEC Master {DSettings.CurrentIATAVer0} - Trial license has expired");
                // Main then returns, because the else branch is skipped.
                Application.Exit();
            }
            else
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // The non-short-circuit | checks both files, and either one missing triggers
                // CreateEmpty.
                if (!File.Exists("DEC.db3") | !File.Exists("DGL.db3"))
                {
                    var ImportToSQLite1 = new ImportToSQLite();
                    ImportToSQLite1.CreateEmpty();
                }

                ImportToSQLite.UpdateSettingsTable();
                var MyApplication = new MyApp();
                MyApplication.Run(args);
            }
        }

    }
    public class MyApp : WindowsFormsApplicationBase
    {
        protected override void OnCreateSplashScreen()
        {
            SplashScreen = new DecIntro();
        }

        protected override void OnCreateMainForm()
        {
            Thread.Sleep(500);
            var MainForm1 = new MainForm();
            // This is the next version number for the warning, e.g. "65" gives 66. A non-numeric
            // value or an overflow throws.
            int CurrYear0 = checked(int.Parse(DSettings.CurrentIATAVer0) + 1);
            if (MainForm1.DGL0.IsIATAExpired())
            {
                HideSplashScreen();
                // A TopMost owner form keeps the message box above other windows.
                MessageBox.Show(new Form { TopMost = true }, $"DEC Master {DSettings.CurrentIATAVer0} is now outdated.\n\nCheck for the next version DEC Master {CurrYear0} at:\nhttps://www.vendor.example",
                "Your DEC Master is Outdated.");
            }

            // The base class shows this form after OnCreateMainForm returns.
            MainForm = MainForm1;
        }
    }
}

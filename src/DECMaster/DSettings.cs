using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;

namespace DECMaster
{
    /// <summary>
    /// The edition every saved declaration takes, the trial switch, and one user's print settings
    /// as the Settings table of DEC.db3 holds them.
    /// </summary>
    public class DSettings
    {
        /// <summary>
        /// A plain integer: it is parsed, and matched against IATAVer.Version in DGL.db3.
        /// </summary>
        public static string CurrentIATAVer0 = "64";
        /// <summary>
        /// A demo build runs DecDemo's trial check before anything else at start.
        /// </summary>
        public static bool DemoVersion = true;

        private string UserID0;
        private string Printer0;
        private int T0;
        private int B0;
        private int L0;
        private int R0;
        private int N0;
        private int ShowLogo0;
        private int SPVarNotify0;
        private int DecFormType0;

        /// <summary>
        /// The program has the one user "1".
        /// </summary>
        public DSettings() : this("1")
        {
        }

        public DSettings(string UserID)
        {
            UserID0 = UserID;
            // A fresh DEC.db3 has no Settings row, so these are the values ImportToSQLite writes
            // when it has none to import.
            Printer0 = "Default Printer";
            T0 = 370;
            B0 = 360;
            L0 = 330;
            R0 = 350;
            N0 = 1;
            ShowLogo0 = 1;
            SPVarNotify0 = 0;
            DecFormType0 = 0;

            using (SQLiteConnection Con0 = new SQLiteConnection("Data Source=DEC.db3;"))
            {
                Con0.Open();
                SQLiteCommand Cmd0 = new SQLiteCommand("SELECT * FROM Settings WHERE UserID=@UserID ORDER BY SID", Con0);
                Cmd0.Parameters.AddWithValue("@UserID", UserID);
                DataTable DT0 = new DataTable();
                new SQLiteDataAdapter(Cmd0).Fill(DT0);
                if (DT0.Rows.Count == 0)
                {
                    return;
                }
                DataRow DR0 = DT0.Rows[0];
                Printer0 = DR0["Printer"].ToString();
                T0 = Convert.ToInt32(DR0["T"]);
                B0 = Convert.ToInt32(DR0["B"]);
                L0 = Convert.ToInt32(DR0["L"]);
                R0 = Convert.ToInt32(DR0["R"]);
                N0 = Convert.ToInt32(DR0["N"]);
                ShowLogo0 = Convert.ToInt32(DR0["ShowLogo"]);
                SPVarNotify0 = Convert.ToInt32(DR0["SPVarNotify"]);
                DecFormType0 = Convert.ToInt32(DR0["DecFormType"]);
            }
        }

        public string GetUserID() { return UserID0; }
        /// <summary>
        /// A declaration saved now takes the current edition, whatever the user's row holds.
        /// </summary>
        public string GetIATAVer() { return CurrentIATAVer0; }
        public string GetPrinter() { return Printer0; }
        /// <summary>
        /// Column N, the number of copies printed.
        /// </summary>
        public int GetNumberPages() { return N0; }
        /// <summary>
        /// Margins are in hundredths of an inch.
        /// </summary>
        public int GetTopMargin() { return T0; }
        public int GetBottomMargin() { return B0; }
        public int GetLeftMargin() { return L0; }
        public int GetRightMargin() { return R0; }
        public int GetShowLogoInt() { return ShowLogo0; }
        public int GetSPVarNotify() { return SPVarNotify0; }
        /// <summary>
        /// 0 prints onto the pre-printed form, 1 onto blank paper with the form image, 2 in the
        /// older layout.
        /// </summary>
        public int GetDecFormType() { return DecFormType0; }
        /// <summary>
        /// The form image that DecPrintForm draws under the text.
        /// </summary>
        public Image GetDecFormBackground() { return DECMasterArt.DecForm; }
    }
}

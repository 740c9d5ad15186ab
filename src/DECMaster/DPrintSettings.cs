/*
 * Loads one user's print settings into fields, writes them back to DEC.db3 and closes its own tab.
 * A caller first calls InitSettings with the user and the index of the tab it came from, then adds
 * MF0.PrintSettingsTab0 and selects it. InitSettings fills every field from a fresh DSettings and
 * records UserID0 and PrevTab0, which Save and CloseTab later read. Save tries an UPDATE, falls
 * back to an INSERT on the same command, then copies the notify choice to MF0; Cancel writes
 * nothing. A failed print is reported by calling SetPrintError before InitSettings.
 */
using System;
using System.Data.SQLite;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DECMaster
{
    /// <summary>
    /// The print settings page on MF0.PrintSettingsTab0: one field for each column of the user's
    /// Settings row. It returns to the page it was opened from.
    /// </summary>
    public class DPrintSettings : UserControl
    {
        private MainForm MF0;
        private string UserID0;
        /// <summary>
        /// The tab index InitSettings receives, selected again by CloseTab.
        /// </summary>
        private int PrevTab0;
        /// <summary>
        /// Set by a failed print just before InitSettings, which shows it once and clears it.
        /// </summary>
        private bool PrintError0;

        #region -- WinForm Fields --
        private GroupBox DGBox0;
        private TableLayoutPanel tableLayoutPanel1;
        private Label LPrintError0;
        private Label LPrinter0;
        private ComboBox CBPrinter0;
        private Label LMargins0;
        private NumericUpDown NTop0;
        private NumericUpDown NBottom0;
        private NumericUpDown NLeft0;
        private NumericUpDown NRight0;
        private Label LCopies0;
        private NumericUpDown NCopies0;
        private Label LFormType0;
        private ComboBox CBFormType0;
        private CheckBox CBShowLogo0;
        private CheckBox CBSPVarNotify0;
        private Button BSave0;
        private Button BCancel0;
        #endregion

        public DPrintSettings(MainForm MF)
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            MF0 = MF;
        }

        /// <summary>
        /// Replaces the form that Save, the error window and CloseTab act on.
        /// </summary>
        public void SetMainForm(MainForm MF)
        {
            MF0 = MF;
        }

        public void SetPrintError()
        {
            PrintError0 = true;
        }

        public void InitSettings(string UserID, int PrevTab)
        {
            UserID0 = UserID;
            PrevTab0 = PrevTab;
            // The flag is cleared as soon as it is shown, so the next opening without a failed
            // print hides the warning.
            LPrintError0.Visible = PrintError0;
            PrintError0 = false;

            DSettings DS0 = new DSettings(UserID);
            CBPrinter0.Items.Clear();
            foreach (string Printer0 in PrinterSettings.InstalledPrinters)
            {
                CBPrinter0.Items.Add(Printer0);
            }
            // The saved name stays shown even when that printer is not installed here.
            if (!CBPrinter0.Items.Contains(DS0.GetPrinter()))
            {
                CBPrinter0.Items.Insert(0, DS0.GetPrinter());
            }
            // CBPrinter0 is a drop-down list, so its Text, which Save writes, is always this
            // selected name or another from the list.
            CBPrinter0.SelectedItem = DS0.GetPrinter();
            // Each stored value must lie in its box's range: margins 0 to 1100, copies 1 to 99.
            // Setting Value outside that range throws.
            NTop0.Value = DS0.GetTopMargin();
            NBottom0.Value = DS0.GetBottomMargin();
            NLeft0.Value = DS0.GetLeftMargin();
            NRight0.Value = DS0.GetRightMargin();
            NCopies0.Value = DS0.GetNumberPages();
            CBShowLogo0.Checked = DS0.GetShowLogoInt() == 1;
            // DecFormType must be 0, 1 or 2, one of the three items of CBFormType0.
            CBFormType0.SelectedIndex = DS0.GetDecFormType();
            CBSPVarNotify0.Checked = DS0.GetSPVarNotify() == 1;
        }

        private void BSave0Click(object sender, EventArgs e)
        {
            try
            {
                using (SQLiteConnection Con0 = new SQLiteConnection("Data Source=DEC.db3;"))
                {
                    Con0.Open();
                    // Both statements match on UserID. @IATAVer is not used by the UPDATE; it is
                    // added so the INSERT below can reuse the same parameters.
                    SQLiteCommand Cmd0 = new SQLiteCommand("UPDATE Settings SET Printer=@Printer, T=@T, B=@B, L=@L, R=@R, " +
                        "N=@N, ShowLogo=@ShowLogo, DecFormType=@DecFormType, SPVarNotify=@SPVarNotify WHERE UserID=@UserID", Con0);
                    Cmd0.Parameters.AddWithValue("@Printer", CBPrinter0.Text);
                    // The boxes have no decimal places, so the cast keeps the whole value.
                    Cmd0.Parameters.AddWithValue("@T", (int)NTop0.Value);
                    Cmd0.Parameters.AddWithValue("@B", (int)NBottom0.Value);
                    Cmd0.Parameters.AddWithValue("@L", (int)NLeft0.Value);
                    Cmd0.Parameters.AddWithValue("@R", (int)NRight0.Value);
                    Cmd0.Parameters.AddWithValue("@N", (int)NCopies0.Value);
                    Cmd0.Parameters.AddWithValue("@ShowLogo", CBShowLogo0.Checked ? 1 : 0);
                    Cmd0.Parameters.AddWithValue("@DecFormType", CBFormType0.SelectedIndex);
                    Cmd0.Parameters.AddWithValue("@SPVarNotify", CBSPVarNotify0.Checked ? 1 : 0);
                    Cmd0.Parameters.AddWithValue("@UserID", UserID0);
                    Cmd0.Parameters.AddWithValue("@IATAVer", DSettings.CurrentIATAVer0);
                    // A fresh DEC.db3 has no Settings row until the first save.
                    if (Cmd0.ExecuteNonQuery() == 0)
                    {
                        Cmd0.CommandText = "INSERT INTO Settings (UserID, IATAVer, SPVarNotify, Printer, T, B, L, R, N, ShowLogo, DecFormType) " +
                            "VALUES (@UserID, @IATAVer, @SPVarNotify, @Printer, @T, @B, @L, @R, @N, @ShowLogo, @DecFormType)";
                        Cmd0.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the page stays open and MF0.ShowSPVarNotify0 keeps its old value.
                DecError DErr0 = new DecError(MF0, ex.ToString());
                DErr0.Show();
                MF0.Enabled = false;
                return;
            }
            // The main form takes the new choice at once, without reading the database again.
            MF0.ShowSPVarNotify0 = CBSPVarNotify0.Checked;
            CloseTab();
        }

        /// <summary>
        /// Edits are dropped; the next InitSettings reloads every field from the database.
        /// </summary>
        private void BCancel0Click(object sender, EventArgs e)
        {
            CloseTab();
        }

        /// <summary>
        /// Tab events stay off while the page it came from is selected and this one removed, as in
        /// DecEditAllInOne's CloseTab. The page is found by reference: it may sit at index 2 or 5.
        /// </summary>
        private void CloseTab()
        {
            MF0.EnableTabEvent = false;
            MF0.DecTabControl0.SelectedIndex = PrevTab0;
            MF0.DecTabControl0.TabPages.Remove(MF0.PrintSettingsTab0);
            MF0.EnableTabEvent = true;
        }

        #region WinForm Designer
        private static NumericUpDown MarginBox(string Name0)
        {
            // Hundredths of an inch, anywhere on a letter-size sheet.
            return new NumericUpDown { Name = Name0, Maximum = 1100, Dock = DockStyle.Fill };
        }

        /// <summary>
        /// Six columns with 40-pixel gutters; row 0 holds the error label and rows 1 to 7 the
        /// fields. Row 8 takes the spare height, so the buttons stay in the 40-pixel bottom row.
        /// </summary>
        private void InitializeComponent()
        {
            DGBox0 = new GroupBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            LPrintError0 = new Label();
            LPrinter0 = new Label();
            CBPrinter0 = new ComboBox();
            LMargins0 = new Label();
            NTop0 = MarginBox("NTop0");
            NBottom0 = MarginBox("NBottom0");
            NLeft0 = MarginBox("NLeft0");
            NRight0 = MarginBox("NRight0");
            LCopies0 = new Label();
            NCopies0 = new NumericUpDown();
            LFormType0 = new Label();
            CBFormType0 = new ComboBox();
            CBShowLogo0 = new CheckBox();
            CBSPVarNotify0 = new CheckBox();
            BSave0 = new Button();
            BCancel0 = new Button();
            DGBox0.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // DGBox0
            // 
            DGBox0.Controls.Add(tableLayoutPanel1);
            DGBox0.Dock = DockStyle.Fill;
            DGBox0.Name = "DGBox0";
            DGBox0.TabStop = false;
            DGBox0.Text = "Print Settings";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 6;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            tableLayoutPanel1.Controls.Add(LPrintError0, 1, 0);
            tableLayoutPanel1.Controls.Add(LPrinter0, 1, 1);
            tableLayoutPanel1.Controls.Add(CBPrinter0, 2, 1);
            tableLayoutPanel1.Controls.Add(LMargins0, 1, 2);
            tableLayoutPanel1.Controls.Add(NTop0, 1, 3);
            tableLayoutPanel1.Controls.Add(NBottom0, 2, 3);
            tableLayoutPanel1.Controls.Add(NLeft0, 3, 3);
            tableLayoutPanel1.Controls.Add(NRight0, 4, 3);
            tableLayoutPanel1.Controls.Add(LCopies0, 1, 4);
            tableLayoutPanel1.Controls.Add(NCopies0, 2, 4);
            tableLayoutPanel1.Controls.Add(LFormType0, 1, 5);
            tableLayoutPanel1.Controls.Add(CBFormType0, 2, 5);
            tableLayoutPanel1.Controls.Add(CBShowLogo0, 1, 6);
            tableLayoutPanel1.Controls.Add(CBSPVarNotify0, 1, 7);
            tableLayoutPanel1.Controls.Add(BSave0, 1, 9);
            tableLayoutPanel1.Controls.Add(BCancel0, 2, 9);
            tableLayoutPanel1.SetColumnSpan(LPrintError0, 4);
            tableLayoutPanel1.SetColumnSpan(CBPrinter0, 2);
            tableLayoutPanel1.SetColumnSpan(LMargins0, 4);
            tableLayoutPanel1.SetColumnSpan(CBFormType0, 2);
            tableLayoutPanel1.SetColumnSpan(CBShowLogo0, 4);
            tableLayoutPanel1.SetColumnSpan(CBSPVarNotify0, 4);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 10;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            for (int Row0 = 1; Row0 < 8; Row0++)
            {
                tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            }
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            // 
            // LPrintError0
            // 
            LPrintError0.Dock = DockStyle.Fill;
            LPrintError0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            LPrintError0.ForeColor = System.Drawing.Color.Red;
            LPrintError0.Name = "LPrintError0";
            LPrintError0.Text = "The last print failed. Please check the printer below and that it is installed, then print again.";
            LPrintError0.Visible = false;
            // 
            // LPrinter0
            // 
            LPrinter0.Dock = DockStyle.Fill;
            LPrinter0.Name = "LPrinter0";
            LPrinter0.Text = "Printer:";
            LPrinter0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CBPrinter0
            // 
            CBPrinter0.Dock = DockStyle.Fill;
            CBPrinter0.DropDownStyle = ComboBoxStyle.DropDownList;
            CBPrinter0.Name = "CBPrinter0";
            // 
            // LMargins0
            // 
            LMargins0.Dock = DockStyle.Fill;
            LMargins0.Name = "LMargins0";
            LMargins0.Text = "Margins in hundredths of an inch: top, bottom, left, right";
            LMargins0.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // LCopies0
            // 
            LCopies0.Dock = DockStyle.Fill;
            LCopies0.Name = "LCopies0";
            LCopies0.Text = "Copies:";
            LCopies0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // NCopies0
            // 
            NCopies0.Dock = DockStyle.Fill;
            NCopies0.Maximum = 99;
            NCopies0.Minimum = 1;
            NCopies0.Name = "NCopies0";
            // 
            // LFormType0
            // 
            LFormType0.Dock = DockStyle.Fill;
            LFormType0.Name = "LFormType0";
            LFormType0.Text = "Print onto:";
            LFormType0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CBFormType0
            // 
            CBFormType0.Dock = DockStyle.Fill;
            CBFormType0.DropDownStyle = ComboBoxStyle.DropDownList;
            // The index is the DecFormType that Decprint.cs picks its layout by.
            CBFormType0.Items.AddRange(new object[] {
            "The pre-printed declaration form",
            "Blank paper, with the form printed",
            "The older form layout"});
            CBFormType0.Name = "CBFormType0";
            // 
            // CBShowLogo0
            // 
            CBShowLogo0.Dock = DockStyle.Fill;
            CBShowLogo0.Name = "CBShowLogo0";
            CBShowLogo0.Text = "Print the logo";
            // 
            // CBSPVarNotify0
            // 
            CBSPVarNotify0.Dock = DockStyle.Fill;
            CBSPVarNotify0.Name = "CBSPVarNotify0";
            CBSPVarNotify0.Text = "Before printing, list the special provisions and variations that apply";
            // 
            // BSave0
            // 
            BSave0.Name = "BSave0";
            BSave0.Size = new System.Drawing.Size(75, 25);
            BSave0.MinimumSize = new System.Drawing.Size(75, 25);
            BSave0.Text = "Save";
            BSave0.UseVisualStyleBackColor = true;
            BSave0.Click += new EventHandler(BSave0Click);
            // 
            // BCancel0
            // 
            BCancel0.Name = "BCancel0";
            BCancel0.Size = new System.Drawing.Size(75, 25);
            BCancel0.MinimumSize = new System.Drawing.Size(75, 25);
            BCancel0.Text = "Cancel";
            BCancel0.UseVisualStyleBackColor = true;
            BCancel0.Click += new EventHandler(BCancel0Click);
            // 
            // DPrintSettings
            // 
            BackColor = System.Drawing.Color.Transparent;
            BackgroundImage = DECMasterArt.DecMasterBack;
            BackgroundImageLayout = ImageLayout.Stretch;
            Controls.Add(DGBox0);
            Dock = DockStyle.Fill;
            DoubleBuffered = true;
            Name = "DPrintSettings";
            Size = new System.Drawing.Size(822, 501);
            DGBox0.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}

using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DECMaster
{
    /// <summary>
    /// The main window. Pages 0 and 1 hold the Declarations and Templates lists; the three edit
    /// pages, the print settings page and the SP/VAR page are kept aside here for the controls to
    /// add. Each page holds one control at Controls[0], which the controls swap.
    /// </summary>
    public class MainForm : Form
    {
        public DGL DGL0;
        public DSelection DSelection0;
        public DSelection DSelection1;
        public DecEdit1 DEdit1;
        public DecEdit2 DEdit2;
        public DecEdit3 DEdit3;
        public DecEditDG DEditDG0;
        public DecEditOverPack DEditOverPack0;
        public DecEditAllInOne DEditAllInOne0;
        public DPrintSettings DPrintSettings0;
        public DSPVarReference VarRef0;

        /// <summary>
        /// Set when a declaration being edited changes, cleared when it is saved or freshly filled.
        /// </summary>
        public bool ShowSaveNotify;
        /// <summary>
        /// While false, the tab handler does nothing, so controls can swap and remove pages.
        /// </summary>
        public bool EnableTabEvent;
        public bool FirstRun;
        public bool ShowSPVarNotify0;
        public int PrevTab;
        /// <summary>
        /// The page shown now, kept even while tab events are off, so PrevTab stays true.
        /// </summary>
        private int ShownTab0;

        #region -- WinForm Fields --
        public TabControl DecTabControl0;
        public TabPage DecPage0;
        public TabPage TempPage0;
        public TabPage NewDec1;
        public TabPage NewDec2;
        public TabPage NewDec3;
        public TabPage PrintSettingsTab0;
        public TabPage SPVarTab0;
        private MenuStrip MenuStrip0;
        private ToolStripMenuItem FileMenuItem0;
        private ToolStripMenuItem ImportMenuItem0;
        public ToolStripMenuItem declarationsToolStripMenuItem;
        public ToolStripMenuItem addDeclarationToolStripMenuItem;
        public ToolStripMenuItem reviewDeclarationToolStripMenuItem;
        public ToolStripMenuItem deleteDeclarationToolStripMenuItem;
        private ProgressBar ImportProgress0;
        private BackgroundWorker BGWImport0;
        #endregion

        public MainForm()
        {
            InitializeComponent();
            ShowSaveNotify = false;
            EnableTabEvent = true;
            FirstRun = true;
            ShownTab0 = 0;

            DGL0 = new DGL();
            // The controls' constructors leave MF0 unset, so each is given this form afterwards.
            DSelection0 = new DSelection(this);
            DSelection0.SetMainForm(this);
            DSelection0.DP0 = new DParent("Declarations", "1");
            DSelection0.BindLBDec("Default");
            DSelection1 = new DSelection(this);
            DSelection1.SetMainForm(this);
            DSelection1.DP0 = new DParent("Templates", "1");
            DSelection1.BindLBDec("Default");
            DEdit1 = new DecEdit1(this);
            DEdit1.SetMainForm(this);
            DEdit2 = new DecEdit2(this);
            DEdit2.SetMainForm(this);
            DEdit3 = new DecEdit3(this);
            DEdit3.SetMainForm(this);
            DEditDG0 = new DecEditDG(this);
            DEditDG0.SetMainForm(this);
            DEditOverPack0 = new DecEditOverPack(this);
            DEditOverPack0.SetMainForm(this);
            DEditAllInOne0 = new DecEditAllInOne(this);
            DEditAllInOne0.SetMainForm(this);
            DPrintSettings0 = new DPrintSettings(this);
            DPrintSettings0.SetMainForm(this);
            VarRef0 = new DSPVarReference(this);
            VarRef0.SetMainForm(this);

            // The pages are laid out larger than their controls' designed size, which Mono's fonts
            // outgrow.
            foreach (Control Page0 in new Control[] { DEdit1, DEdit2, DEdit3, DEditDG0, DEditOverPack0, DEditAllInOne0, VarRef0 })
            {
                Page0.Dock = DockStyle.Fill;
            }
            DecPage0.Controls.Add(DSelection0);
            TempPage0.Controls.Add(DSelection1);
            PrintSettingsTab0.Controls.Add(DPrintSettings0);
            SPVarTab0.Controls.Add(VarRef0);
            FillEditTabs();

            ShowSPVarNotify0 = new DSettings("1").GetSPVarNotify() == 1;
        }

        /// <summary>
        /// The list that the menu names: callers edit, save and print its DP0.
        /// </summary>
        private DSelection ShownList()
        {
            if (declarationsToolStripMenuItem.Text == "Declarations")
            {
                return DSelection0;
            }
            return DSelection1;
        }

        /// <summary>
        /// True when an error is found; the four checks are run by nothing else.
        /// </summary>
        public bool CheckErrors()
        {
            DEdit1.FormChecks();
            DEdit2.FormChecks();
            return DEdit1.CheckForErrors() || DEdit2.CheckForErrors();
        }

        public void UnSetErrors()
        {
            DEdit1.UnSetErrors();
            DEdit2.UnSetErrors();
        }

        /// <summary>
        /// The titles differ only in their last character: GoBack in the sub-editors rebuilds the
        /// title of page 3 from its neighbour by changing that character to 2.
        /// </summary>
        public void FillEditTabs()
        {
            NewDec1.Controls.Clear();
            NewDec1.Controls.Add(DEdit1);
            NewDec2.Controls.Clear();
            NewDec2.Controls.Add(DEdit2);
            NewDec3.Controls.Clear();
            NewDec3.Controls.Add(DEdit3);
            string Kind0 = declarationsToolStripMenuItem.Text == "Declarations" ? "Declaration" : "Template";
            NewDec1.Text = Kind0 + " Part 1";
            NewDec2.Text = Kind0 + " Part 2";
            NewDec3.Text = Kind0 + " Part 3";
        }

        /// <summary>
        /// After a save or a delete: the list is read again and the record selected, as
        /// DSelection.BExport0Click does.
        /// </summary>
        public void SetUpdatedValues(string DecID)
        {
            DSelection List0 = ShownList();
            List0.DP0.UpdateParentTable();
            List0.DP0.ChangeRecord(DecID);
            List0.BindLBDec("Default");
            List0.SetLBDec(DecID);
            List0.BindLabels();
            List0.BindDataGrid();
        }

        /// <summary>
        /// Saves the declaration being edited as DecEdit1's Save does, but stays on the page.
        /// False when errors are found or the save fails.
        /// </summary>
        public bool SaveDeclarationToPrint()
        {
            if (CheckErrors())
            {
                if (declarationsToolStripMenuItem.Text == "Declarations")
                    MessageBox.Show("Errors were found in this Declaration", "Errors Found.");
                else
                    MessageBox.Show("Errors were found in this Template", "Errors Found.");
                return false;
            }
            DParent DP0 = ShownList().DP0;
            DP0.SetCurrentIATAVer();
            DEdit1.SetUpdatedValues(DP0);
            DEdit3.SetUpdatedValues(DP0);
            UpdateSQLite USQL0 = new UpdateSQLite(DP0, new DSettings(), new DUsers());
            string Err0 = USQL0.SQLUpdate();
            if (Err0.Trim().Length > 0)
            {
                DecError DErr0 = new DecError(this, Err0);
                DErr0.Show();
                Enabled = false;
                return false;
            }
            SetUpdatedValues(USQL0.GetDecID());
            ShowSaveNotify = false;
            return true;
        }

        public void ShowSPVarNotification()
        {
            VarRef0.InitTreeNodes(DGL0, ShownList().DP0);
            string SPVar0 = VarRef0.GetSPVarString();
            if (SPVar0.Length > 0)
            {
                MessageBox.Show(SPVar0, "Special Provisions and Variations");
            }
        }

        /// <summary>
        /// F5 opens the SP/Var reference that the notice before printing points to: on a list the
        /// whole reference, on an edit page the declaration's own, as the page's SP/VAR button does.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            TabPage Shown0 = DecTabControl0.SelectedTab;
            bool List0 = DecTabControl0.SelectedIndex <= 1;
            if (keyData != Keys.F5 || DecTabControl0.TabPages.Contains(SPVarTab0)
                || !(List0 || Shown0 == NewDec1 || Shown0 == NewDec2 || Shown0 == NewDec3))
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            if (List0)
            {
                VarRef0.InitTreeNodes(DGL0);
            }
            else
            {
                VarRef0.InitTreeNodes(DGL0, ShownList().DP0);
            }
            DecTabControl0.TabPages.Add(SPVarTab0);
            DecTabControl0.SelectedIndex = DecTabControl0.TabPages.Count - 1;
            return true;
        }

        private void DecTabControl0SelectedIndexChanged(object sender, EventArgs e)
        {
            int Shown0 = ShownTab0;
            ShownTab0 = DecTabControl0.SelectedIndex;
            if (!EnableTabEvent)
            {
                return;
            }
            PrevTab = Shown0;
            if (DecTabControl0.SelectedIndex > 1)
            {
                return;
            }

            if (DecTabControl0.TabPages.Contains(NewDec1))
            {
                if (ShowSaveNotify && MessageBox.Show("Save changes?", "Save changes?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // A failed save keeps the edit pages open on the page left.
                    if (!SaveDeclarationToPrint())
                    {
                        EnableTabEvent = false;
                        DecTabControl0.SelectedIndex = PrevTab;
                        EnableTabEvent = true;
                        return;
                    }
                }
                else
                {
                    // Unsaved changes live only in the list's DParent, which Add also blanked:
                    // it reads the selected record again, so the list's buttons act on it.
                    ShowSaveNotify = false;
                    ShownList().BindLabels();
                    ShownList().BindDataGrid();
                }
                addDeclarationToolStripMenuItem.Enabled = true;
                reviewDeclarationToolStripMenuItem.Enabled = true;
                deleteDeclarationToolStripMenuItem.Enabled = true;
            }

            // The print settings and SP/VAR pages are added at index 2 or 5, so they are found
            // by reference.
            EnableTabEvent = false;
            DecTabControl0.TabPages.Remove(NewDec1);
            DecTabControl0.TabPages.Remove(NewDec2);
            DecTabControl0.TabPages.Remove(NewDec3);
            DecTabControl0.TabPages.Remove(PrintSettingsTab0);
            DecTabControl0.TabPages.Remove(SPVarTab0);
            EnableTabEvent = true;
            declarationsToolStripMenuItem.Text = DecTabControl0.SelectedIndex == 0 ? "Declarations" : "Templates";
        }

        /// <summary>
        /// The menu does what the shown list's buttons do.
        /// </summary>
        private void AddMenuItemClick(object sender, EventArgs e)
        {
            ShownList().BAdd0.PerformClick();
        }

        private void ReviewMenuItemClick(object sender, EventArgs e)
        {
            ShownList().BReview0.PerformClick();
        }

        private void DeleteMenuItemClick(object sender, EventArgs e)
        {
            ShownList().BDelete0.PerformClick();
        }

        /// <summary>
        /// Imports the older version's Access data. The import replaces DEC.db3, so it asks first.
        /// </summary>
        private void ImportMenuItem0Click(object sender, EventArgs e)
        {
            FolderBrowserDialog FBD0 = new FolderBrowserDialog();
            FBD0.Description = "The folder of the older version (it holds Dec.exe and Dec.mdb):";
            FBD0.SelectedPath = ImportToSQLite.GetSourcePath();
            if (FBD0.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            string Errors0 = ImportToSQLite.ValidateSourcePath(FBD0.SelectedPath);
            if (Errors0.Length > 0)
            {
                MessageBox.Show("Nothing was imported." + Errors0, "Import");
                return;
            }
            if (MessageBox.Show("The import replaces every declaration and template stored now. Continue?",
                "Import", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            MenuStrip0.Enabled = false;
            ImportProgress0.Value = 0;
            ImportProgress0.Visible = true;
            BGWImport0.RunWorkerAsync(FBD0.SelectedPath);
        }

        private void BGWImport0DoWork(object sender, DoWorkEventArgs e)
        {
            new ImportToSQLite((string)e.Argument, BGWImport0);
        }

        private void BGWImport0ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            ImportProgress0.Value = Math.Max(0, Math.Min(100, e.ProgressPercentage));
        }

        /// <summary>
        /// Both lists are made again from the new DEC.db3, which lacks the columns that each start
        /// adds.
        /// </summary>
        private void BGWImport0RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ImportProgress0.Visible = false;
            MenuStrip0.Enabled = true;
            if (e.Error != null)
            {
                DecError DErr0 = new DecError(this, e.Error.ToString());
                DErr0.Show();
                Enabled = false;
                return;
            }
            ImportToSQLite.UpdateSettingsTable();
            foreach (DSelection List0 in new DSelection[] { DSelection0, DSelection1 })
            {
                List0.DP0 = new DParent(List0 == DSelection0 ? "Declarations" : "Templates", "1");
                List0.BindLBDec("Default");
                List0.BindLabels();
                List0.BindDataGrid();
            }
            ShowSPVarNotify0 = new DSettings("1").GetSPVarNotify() == 1;
        }

        /// <summary>
        /// Entries of a new declaration that was never saved keep DecID 0; nothing else removes
        /// them.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            new UpdateSQLite().Cleanup();
            base.OnFormClosed(e);
        }

        #region WinForm Designer
        private void InitializeComponent()
        {
            DecTabControl0 = new TabControl();
            DecPage0 = new TabPage("Declarations");
            TempPage0 = new TabPage("Templates");
            NewDec1 = new TabPage();
            NewDec2 = new TabPage();
            NewDec3 = new TabPage();
            PrintSettingsTab0 = new TabPage("Print Settings");
            SPVarTab0 = new TabPage("Special Provisions/Variations");
            MenuStrip0 = new MenuStrip();
            FileMenuItem0 = new ToolStripMenuItem("File");
            ImportMenuItem0 = new ToolStripMenuItem("Import Data from the Older Version...");
            declarationsToolStripMenuItem = new ToolStripMenuItem("Declarations");
            addDeclarationToolStripMenuItem = new ToolStripMenuItem("Add");
            reviewDeclarationToolStripMenuItem = new ToolStripMenuItem("Review");
            deleteDeclarationToolStripMenuItem = new ToolStripMenuItem("Delete");
            ImportProgress0 = new ProgressBar();
            BGWImport0 = new BackgroundWorker();
            MenuStrip0.SuspendLayout();
            DecTabControl0.SuspendLayout();
            SuspendLayout();
            // 
            // MenuStrip0
            // 
            FileMenuItem0.DropDownItems.Add(ImportMenuItem0);
            declarationsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            addDeclarationToolStripMenuItem,
            reviewDeclarationToolStripMenuItem,
            deleteDeclarationToolStripMenuItem});
            MenuStrip0.Items.AddRange(new ToolStripItem[] { FileMenuItem0, declarationsToolStripMenuItem });
            MenuStrip0.Name = "MenuStrip0";
            ImportMenuItem0.Name = "ImportMenuItem0";
            ImportMenuItem0.Click += new EventHandler(ImportMenuItem0Click);
            declarationsToolStripMenuItem.Name = "declarationsToolStripMenuItem";
            addDeclarationToolStripMenuItem.Name = "addDeclarationToolStripMenuItem";
            addDeclarationToolStripMenuItem.Click += new EventHandler(AddMenuItemClick);
            reviewDeclarationToolStripMenuItem.Name = "reviewDeclarationToolStripMenuItem";
            reviewDeclarationToolStripMenuItem.Click += new EventHandler(ReviewMenuItemClick);
            deleteDeclarationToolStripMenuItem.Name = "deleteDeclarationToolStripMenuItem";
            deleteDeclarationToolStripMenuItem.Click += new EventHandler(DeleteMenuItemClick);
            // 
            // DecTabControl0
            // 
            DecTabControl0.Controls.Add(DecPage0);
            DecTabControl0.Controls.Add(TempPage0);
            DecTabControl0.Dock = DockStyle.Fill;
            DecTabControl0.Name = "DecTabControl0";
            DecTabControl0.SelectedIndex = 0;
            DecTabControl0.SelectedIndexChanged += new EventHandler(DecTabControl0SelectedIndexChanged);
            DecPage0.Name = "DecPage0";
            TempPage0.Name = "TempPage0";
            NewDec1.Name = "NewDec1";
            NewDec2.Name = "NewDec2";
            NewDec3.Name = "NewDec3";
            PrintSettingsTab0.Name = "PrintSettingsTab0";
            SPVarTab0.Name = "SPVarTab0";
            // 
            // ImportProgress0
            // 
            ImportProgress0.Dock = DockStyle.Bottom;
            ImportProgress0.Name = "ImportProgress0";
            ImportProgress0.Visible = false;
            // 
            // BGWImport0
            // 
            // ImportToSQLite reports its progress, which it can do only with this set.
            BGWImport0.WorkerReportsProgress = true;
            BGWImport0.DoWork += new DoWorkEventHandler(BGWImport0DoWork);
            BGWImport0.ProgressChanged += new ProgressChangedEventHandler(BGWImport0ProgressChanged);
            BGWImport0.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BGWImport0RunWorkerCompleted);
            // 
            // MainForm
            // 
            ClientSize = new System.Drawing.Size(1200, 800);
            Controls.Add(DecTabControl0);
            Controls.Add(ImportProgress0);
            Controls.Add(MenuStrip0);
            MainMenuStrip = MenuStrip0;
            Name = "MainForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Shipper's Declaration for Dangerous Goods " + DSettings.CurrentIATAVer0;
            MenuStrip0.ResumeLayout(false);
            MenuStrip0.PerformLayout();
            DecTabControl0.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}

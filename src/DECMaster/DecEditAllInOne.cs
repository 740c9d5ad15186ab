/*
 * Provides the editor for one "All In One" package (a name, a package type and a quantity) inside
 * the main form's tab control. InitAllInOnes loads the package from a DParent and fills the
 * controls, then swaps in a working copy that carries only the ID. Save copies the screen into
 * that copy, validates it, and ApplyUpdate then updates the package it finds by ID or by name, or
 * adds a new one and inserts it into SQLite. After a save, the DEdit2 dropdown is rebound to the
 * new list. Save and Cancel both finish by putting DEdit2 back on the current tab. Any edit sets a
 * dirty flag, and Cancel checks it to offer a save.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DECMaster
{
    public class DecEditAllInOne : UserControl
    {
        /// <summary>
        /// Index of the tab to return to in CloseTab; set by InitAllInOnes.
        /// </summary>
        private int CallingTab0;
        /// <summary>
        /// Working copy after InitAllInOnes: it holds only the ID plus whatever UpdateSettings
        /// copies in from the screen.
        /// </summary>
        private DAllInOne DAllInOne0;
        private string ANameX;
        /// <summary>
        /// Package collection that is searched, added to and rebound; it must be set by
        /// InitAllInOnes before any save.
        /// </summary>
        private DParent DP0;
        private MainForm MF0;
        /// <summary>
        /// Dirty flag. The three change handlers set it, and it is reset at the end of
        /// InitAllInOnes, in SetToDefaults and on Cancel.
        /// </summary>
        private bool ShowAIOSaveNotify;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ErrorProvider EP0;
        private System.Windows.Forms.NumericUpDown AIOQty0;
        private System.Windows.Forms.Label TAllInOne0;
        private System.Windows.Forms.PictureBox AOIPB0;
        private System.Windows.Forms.ComboBox AIOPType0;
        private System.Windows.Forms.TextBox ANameTB0;
        private System.Windows.Forms.Label AIOPkgLabel0;
        private System.Windows.Forms.Label AIONameLabel0;
        private System.Windows.Forms.Button BCancel0;
        private System.Windows.Forms.Button BSave0;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox DGbox0;
        private System.Windows.Forms.ToolTip TT0;
        private System.Windows.Forms.Label AIOQtyLabel0;

        public DecEditAllInOne(MainForm MF)
        {
            this.InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.MF0 = MF;
            this.RegisterToolTips();
        }

        /// <summary>
        /// Until the control sits on a form, ParentForm returns null, so MF0 stays null here until
        /// SetMainForm supplies it.
        /// </summary>
        public DecEditAllInOne()
        {
            this.InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.MF0 = (MainForm)ParentForm;
            this.RegisterToolTips();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // The flag is ORed onto the base parameters so the styles the base class sets are
                // kept.
                CreateParams createParams = base.CreateParams;
                createParams.ExStyle |= 0x2000000;
                return createParams;
            }
        }

        public void SetMainForm(MainForm MF)
        {
            this.MF0 = MF;
        }

        /// <summary>
        /// Steps must run in this order: FillPackageCB reads the package type from the loaded
        /// object, so the swap to the copy comes last.
        /// </summary>
        public void InitAllInOnes(string AllInOneID, string AName, string DecID, int CallingTab, DParent DP)
        {
            this.CallingTab0 = CallingTab;
            this.ANameX = AName;
            this.DP0 = DP;
            this.ClearErrors();
            DAllInOne0 = DP0.GetAllInOneByName(AName);
            // No package with this name yet, so a blank one with the given ID starts the editor.
            if (DAllInOne0 == null)
            {
                this.DAllInOne0 = new DAllInOne(AllInOneID, DecID, DP.GetDType());
            }

            this.ANameTB0.Text = this.DAllInOne0.GetAName();
            this.FillPackageCB();
            // The quantity must lie in the control's range of 1 to 1000, or setting Value throws.
            this.AIOQty0.Value = decimal.Parse(DAllInOne0.GetAQty().ToString());
            // Save checks the screen on a copy of its own; ApplyUpdate alone changes the package,
            // so a save that fails or is cancelled leaves it as it was.
            DAllInOne Copy0 = new DAllInOne(DecID);
            Copy0.SetAllInOneID(DAllInOne0.GetAllInOneID());
            this.DAllInOne0 = Copy0;

            // Filling the controls fires the change handlers, which set the flag, so it is cleared
            // only after all three are filled.
            this.ShowAIOSaveNotify = false;
        }

        private void FillPackageCB()
        {
            DGL dGL = new DGL();
            DataTable packageList = dGL.GetPackageList();
            this.AIOPType0.ValueMember = "Value";
            this.AIOPType0.DisplayMember = "Text";
            this.AIOPType0.DataSource = packageList;
            String s = DAllInOne0.GetAPkg();
            // With no package type stored, the default is the first row whose Text ends in "
            // (4G)"; the list must hold such a row, or indexing [0] throws.
            if (s.Length == 0)
                s = packageList.Select("Text LIKE'% (4G)'")[0]["Text"].ToString();

            checked
            {
                // Combo items and table rows are matched by position; if several rows match, the
                // last one stays selected, and if none match, the binding's default selection
                // stays.
                for (int i = 0; i < this.AIOPType0.Items.Count; ++i)
                {
                    if (packageList.Rows[i]["Text"].ToString() == s)
                {
                    AIOPType0.SelectedIndex = i;
                }
            }
        }
        }

        /// <summary>
        /// Blanks the screen, pushes the blank values into the working copy and clears the dirty
        /// flag.
        /// </summary>
        private void SetToDefaults()
        {
            this.ANameTB0.Text = "";
            this.AIOPType0.Text = "";
            this.AIOQty0.Value = 1m;
            this.UpdateSettings();
            this.ShowAIOSaveNotify = false;
        }

        /// <summary>
        /// Each hint is set on both the label and its input, so hovering either one shows it.
        /// </summary>
        private void RegisterToolTips()
        {
            string text = "Enter the identifier for this package of mixed consignements which are all packed in one package. This identifier label is used in DEC Master in the All In One drop down lists.";
            string text2 = "Select the package type from the dropdown list for this shipment.";
            string text3 = "Select the number of thes packages for this shipment";

            TT0.SetToolTip(this.AIONameLabel0, text);
            this.TT0.SetToolTip(this.ANameTB0, text);
            this.TT0.SetToolTip(this.AIOPkgLabel0, text2);
            this.TT0.SetToolTip(this.AIOPType0, text2);
            this.TT0.SetToolTip(this.AIOQtyLabel0, text3);
            this.TT0.SetToolTip(this.AIOQty0, text3);
        }

        /// <summary>
        /// Both checks always run, so the user sees every error at once; a non-empty string from a
        /// Validate method is the error message.
        /// </summary>
        private bool CheckParameters()
        {
            bool result = true;
            this.ClearErrors();
            string text = this.DAllInOne0.ValidateAName();
            if (text.Length > 0)
            {
                this.EP0.SetError(this.ANameTB0, text);
                this.ANameTB0.BackColor = Color.Yellow;
                result = false;
            }

            text = this.DAllInOne0.ValidateAIOPType();
            if (text.Length > 0)
            {
                this.EP0.SetError(this.AIOPType0, text);
                this.AIOPType0.BackColor = Color.Yellow;
                result = false;
            }

            return result;
        }

        private void ClearErrors()
        {
            this.EP0.Clear();
            this.ANameTB0.BackColor = SystemColors.Window;
            this.AIOPType0.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// Quantity is read via its decimal text; the 1 to 1000 range set in InitializeComponent
        /// fits in an int.
        /// </summary>
        private void UpdateSettings()
        {
            this.DAllInOne0.SetAName(this.ANameTB0.Text);
            this.DAllInOne0.SetAPkg(this.AIOPType0.Text);
            this.DAllInOne0.SetAQty(int.Parse(this.AIOQty0.Value.ToString()));
        }

        /// <summary>
        /// Lookup order: by ID unless the ID is "0", then by the typed name. For example, ID "0"
        /// and name "Box A" not found leads to InsertAllInOne. A match is updated in memory only,
        /// and the method returns true on every path.
        /// </summary>
        private bool ApplyUpdate()
        {
            DAllInOne dAllInOne = null;

                if (this.DAllInOne0.GetAllInOneID() != "0")
                {
                dAllInOne = GetAllInOneByID();
            }

            if (dAllInOne == null)
                {
                dAllInOne = this.DP0.GetAllInOneByName(this.ANameTB0.Text);
            }

                if (dAllInOne == null)
                {
                this.InsertAllInOne(this.DP0);
            }
            else
                {
                dAllInOne.SetAName(this.ANameTB0.Text);
                dAllInOne.SetAPkg(this.AIOPType0.Text);
                dAllInOne.SetAQty(int.Parse(this.AIOQty0.Value.ToString()));
            }

            this.UpdateComboBox(this.DP0);
            return true;
        }

        /// <summary>
        /// Searches every descendant of the main form for a control named "DEdit2"; if there is
        /// none, indexing [0] throws.
        /// </summary>
        private DecEdit2 GetCallingControl()
        {
            MainForm mainForm = (MainForm)this.ParentForm;
            DecEdit2 result = null;
            result = (DecEdit2)mainForm.Controls.Find("DEdit2", true)[0];
            return result;
        }

        /// <summary>
        /// The item is read back by name after it is added, so the SQLite insert receives the
        /// object that DP1 now holds.
        /// </summary>
        private void InsertAllInOne(DParent DP1)
        {
            DP1.AddAllInOne(this.ANameTB0.Text, this.AIOPType0.Text, int.Parse(this.AIOQty0.Value.ToString()));
            UpdateSQLite updateSQLite = new UpdateSQLite();
            updateSQLite.DAllInOneInsert(DP1.GetAllInOneByName(this.ANameTB0.Text), DP1);
        }

        /// <summary>
        /// Rebinds DEdit2's dropdown and selects the saved name, so the dropdown shows the new or
        /// renamed package; does nothing if the main form has no DEdit2.
        /// </summary>
        private void UpdateComboBox(DParent DP1)
        {
            DecEdit2 dEdit = MF0.DEdit2;
            if (dEdit == null)
            {
                return;
            }

            string aname = this.ANameTB0.Text;
            DataTable dataTable = null;
            dataTable = DP1.GetAllInOneList();
            dEdit.CBAllInOne0.DataSource = dataTable;
            checked
            {
                for (int i = 0; i < dEdit.CBAllInOne0.Items.Count; i++)
                {
                    if (dataTable.Rows[i]["Text"].ToString() == aname)
                    {
                        dEdit.CBAllInOne0.SelectedIndex = i;
                    }
                }
            }
        }

        private string GetSelectedName()
        {
            DecEdit2 callingControl = this.GetCallingControl();
            if (callingControl == null)
            {
                return "";
            }

            DataRowView dataRowView = (DataRowView)callingControl.CBAllInOne0.SelectedItem;
            return dataRowView.Row["Text"].ToString();
        }

        /// <summary>
        /// Picks the selection whose DParent is searched from the menu item's text: "Declarations"
        /// means DSelection0, anything else DSelection1. Any exception gives null, which makes
        /// ApplyUpdate fall back to the name lookup.
        /// </summary>
        private DAllInOne GetAllInOneByID()
        {
            string allInOneID = this.DAllInOne0.GetAllInOneID();
            MainForm mainForm = (MainForm)this.ParentForm;
            checked
            {
                try
                {
                    if (mainForm.declarationsToolStripMenuItem.Text == "Declarations")
                    {
                        return mainForm.DSelection0.DP0.GetAllInOneByID(allInOneID);
                    }

                    return mainForm.DSelection1.DP0.GetAllInOneByID(allInOneID);
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// The tab event is off while the selection changes, so the handler does not run. Tabs
        /// above index 4 are removed from the last one down so indices stay valid; with 8 tabs, 7,
        /// 6 and 5 go and 0 to 4 remain.
        /// </summary>
        private void CloseTab()
        {
            MainForm mainForm = (MainForm)this.ParentForm;
            mainForm.EnableTabEvent = false;
            mainForm.DecTabControl0.SelectedIndex = this.CallingTab0;
            checked
            {
                for (int i = mainForm.DecTabControl0.TabPages.Count - 1; i > 4; i += -1)
                {
                    mainForm.DecTabControl0.TabPages.RemoveAt(i);
                }

                mainForm.EnableTabEvent = true;
            }
        }

        /// <summary>
        /// Replaces the current tab's first control with DEdit2. The tab title is the previous
        /// tab's title with its last character replaced by "2", so "Step1" becomes "Step2"; the
        /// selected index must be at least 1.
        /// </summary>
        private void GoBack()
        {
            MF0.DecTabControl0.TabPages[MF0.DecTabControl0.SelectedIndex].Controls.RemoveAt(0);
            MF0.DecTabControl0.TabPages[MF0.DecTabControl0.SelectedIndex].Controls.Add(MF0.DEdit2);
            checked
            {
                string text = MF0.DecTabControl0.TabPages[MF0.DecTabControl0.SelectedIndex - 1].Text;
                text = text.Substring(0, text.Length - 1) + "2";
                MF0.DecTabControl0.TabPages[MF0.DecTabControl0.SelectedIndex].Text = text;
            }
        }

        private void BSave0Click(object sender, EventArgs e)
        {
            // The screen is copied into the working copy first, because the validation reads that
            // copy.
            this.UpdateSettings();
            if (this.CheckParameters() && this.ApplyUpdate())
            {
                this.MF0.ShowSaveNotify = true;
                this.GoBack();
                MessageBox.Show("To use this package, select it from the list when you edit your dangerous good.");
            }
        }

        private void BCancel0Click(object sender, EventArgs e)
        {
            // If the answer is Yes, the save path runs, and a failed validation keeps this editor
            // open. Otherwise nothing has been written to DP0, so going back drops the edits.
            if (this.ShowAIOSaveNotify && MessageBox.Show("Changes have been made to this All In One.  Would you like to save these changes?", "Save Changes?", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.BSave0Click(sender, e);
                return;
            }

            this.ShowAIOSaveNotify = false;
            this.GoBack();
        }

        private void ANameTB0TextChanged(object sender, EventArgs e)
        {
            this.ShowAIOSaveNotify = true;
        }

        private void AIOPType0SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ShowAIOSaveNotify = true;
        }

        private void AIOQty0ValueChanged(object sender, EventArgs e)
        {
            this.ShowAIOSaveNotify = true;
        }

        /// <summary>
        /// Disposes the designer container, which owns the error provider and tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout; the quantity box is limited to 1 to 1000 and starts at 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.DGbox0 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.BSave0 = new System.Windows.Forms.Button();
            this.BCancel0 = new System.Windows.Forms.Button();
            this.AIONameLabel0 = new System.Windows.Forms.Label();
            this.AIOPkgLabel0 = new System.Windows.Forms.Label();
            this.AIOQtyLabel0 = new System.Windows.Forms.Label();
            this.ANameTB0 = new System.Windows.Forms.TextBox();
            this.AIOPType0 = new System.Windows.Forms.ComboBox();
            this.AOIPB0 = new System.Windows.Forms.PictureBox();
            this.TAllInOne0 = new System.Windows.Forms.Label();
            this.AIOQty0 = new System.Windows.Forms.NumericUpDown();
            this.EP0 = new System.Windows.Forms.ErrorProvider(this.components);
            this.TT0 = new System.Windows.Forms.ToolTip(this.components);
            this.DGbox0.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            checked
            {
                ((System.ComponentModel.ISupportInitialize)this.AOIPB0).BeginInit();
                ((System.ComponentModel.ISupportInitialize)this.AIOQty0).BeginInit();
                ((System.ComponentModel.ISupportInitialize)this.EP0).BeginInit();
                this.SuspendLayout();
                // 
                // DGbox0
                // 
                this.DGbox0.AutoSize = true;
                this.DGbox0.Controls.Add(this.tableLayoutPanel1);
                this.DGbox0.Dock = System.Windows.Forms.DockStyle.Fill;
                this.DGbox0.Location = new System.Drawing.Point(0, 0);
                this.DGbox0.Name = "DGbox0";
                this.DGbox0.Size = new System.Drawing.Size(821, 501);
                this.DGbox0.TabIndex = 0;
                this.DGbox0.TabStop = false;
                this.DGbox0.Text = "Edit All In One";
                // 
                // tableLayoutPanel1
                // 
                this.tableLayoutPanel1.AutoSize = true;
                this.tableLayoutPanel1.ColumnCount = 6;
                this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40f));
                this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25f));
                this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25f));
                this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25f));
                this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25f));
                this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55f));
                this.tableLayoutPanel1.Controls.Add(this.BSave0, 1, 4);
                this.tableLayoutPanel1.Controls.Add(this.BCancel0, 3, 4);
                this.tableLayoutPanel1.Controls.Add(this.AIONameLabel0, 1, 0);
                this.tableLayoutPanel1.Controls.Add(this.AIOPkgLabel0, 1, 1);
                this.tableLayoutPanel1.Controls.Add(this.AIOQtyLabel0, 1, 2);
                this.tableLayoutPanel1.Controls.Add(this.ANameTB0, 2, 0);
                this.tableLayoutPanel1.Controls.Add(this.AIOPType0, 2, 1);
                this.tableLayoutPanel1.Controls.Add(this.AOIPB0, 1, 3);
                this.tableLayoutPanel1.Controls.Add(this.TAllInOne0, 4, 0);
                this.tableLayoutPanel1.Controls.Add(this.AIOQty0, 2, 2);
                this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
                this.tableLayoutPanel1.Name = "tableLayoutPanel1";
                this.tableLayoutPanel1.RowCount = 5;
                this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30f));
                this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30f));
                this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30f));
                this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
                this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40f));
                this.tableLayoutPanel1.Size = new System.Drawing.Size(815, 482);
                this.tableLayoutPanel1.TabIndex = 0;
                // 
                // BSave0
                // 
                this.BSave0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
                this.tableLayoutPanel1.SetColumnSpan(this.BSave0, 2);
                this.BSave0.Location = new System.Drawing.Point(275, 456);
                this.BSave0.Margin = new System.Windows.Forms.Padding(3, 3, 50, 3);
                this.BSave0.Name = "BSave0";
                this.BSave0.Size = new System.Drawing.Size(75, 23);
                this.BSave0.TabIndex = 0;
                this.BSave0.Text = "Save";
                this.BSave0.UseVisualStyleBackColor = true;
                this.BSave0.Click += new System.EventHandler(this.BSave0Click);
                // 
                // BCancel0
                // 
                this.BCancel0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
                this.tableLayoutPanel1.SetColumnSpan(this.BCancel0, 2);
                this.BCancel0.Location = new System.Drawing.Point(450, 456);
                this.BCancel0.Margin = new System.Windows.Forms.Padding(50, 3, 3, 3);
                this.BCancel0.Name = "BCancel0";
                this.BCancel0.Size = new System.Drawing.Size(75, 23);
                this.BCancel0.TabIndex = 1;
                this.BCancel0.Text = "Cancel";
                this.BCancel0.UseVisualStyleBackColor = true;
                this.BCancel0.Click += new System.EventHandler(this.BCancel0Click);
                // 
                // AIONameLabel0
                // 
                this.AIONameLabel0.AutoSize = true;
                this.AIONameLabel0.Dock = System.Windows.Forms.DockStyle.Fill;
                this.AIONameLabel0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.AIONameLabel0.Location = new System.Drawing.Point(40, 0);
                this.AIONameLabel0.Margin = new System.Windows.Forms.Padding(0);
                this.AIONameLabel0.Name = "AIONameLabel0";
                this.AIONameLabel0.Size = new System.Drawing.Size(180, 30);
                this.AIONameLabel0.TabIndex = 2;
                this.AIONameLabel0.Text = "All In One Name:";
                this.AIONameLabel0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                // 
                // AIOPkgLabel0
                // 
                this.AIOPkgLabel0.Dock = System.Windows.Forms.DockStyle.Fill;
                this.AIOPkgLabel0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.AIOPkgLabel0.Location = new System.Drawing.Point(40, 30);
                this.AIOPkgLabel0.Margin = new System.Windows.Forms.Padding(0);
                this.AIOPkgLabel0.Name = "AIOPkgLabel0";
                this.AIOPkgLabel0.Size = new System.Drawing.Size(180, 30);
                this.AIOPkgLabel0.TabIndex = 3;
                this.AIOPkgLabel0.Text = "Package Type:";
                this.AIOPkgLabel0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                // 
                // AIOQtyLabel0
                // 
                this.AIOQtyLabel0.Dock = System.Windows.Forms.DockStyle.Fill;
                this.AIOQtyLabel0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.AIOQtyLabel0.Location = new System.Drawing.Point(40, 60);
                this.AIOQtyLabel0.Margin = new System.Windows.Forms.Padding(0);
                this.AIOQtyLabel0.Name = "AIOQtyLabel0";
                this.AIOQtyLabel0.Size = new System.Drawing.Size(180, 30);
                this.AIOQtyLabel0.TabIndex = 4;
                this.AIOQtyLabel0.Text = "Quantity:";
                this.AIOQtyLabel0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                // 
                // ANameTB0
                // 
                this.ANameTB0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
                this.tableLayoutPanel1.SetColumnSpan(this.ANameTB0, 2);
                this.ANameTB0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.ANameTB0.Location = new System.Drawing.Point(223, 4);
                this.ANameTB0.Name = "ANameTB0";
                this.ANameTB0.Size = new System.Drawing.Size(354, 22);
                this.ANameTB0.TabIndex = 5;
                this.ANameTB0.TextChanged += new System.EventHandler(this.ANameTB0TextChanged);
                // 
                // AIOPType0
                // 
                this.AIOPType0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
                this.tableLayoutPanel1.SetColumnSpan(this.AIOPType0, 2);
                this.AIOPType0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.AIOPType0.DropDownWidth = 551;
                this.AIOPType0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.AIOPType0.FormattingEnabled = true;
                this.AIOPType0.Location = new System.Drawing.Point(223, 33);
                this.AIOPType0.Name = "AIOPType0";
                this.AIOPType0.Size = new System.Drawing.Size(354, 24);
                this.AIOPType0.TabIndex = 6;
                this.AIOPType0.SelectedIndexChanged += new System.EventHandler(this.AIOPType0SelectedIndexChanged);
                // 
                // AOIPB0
                // 
                this.tableLayoutPanel1.SetColumnSpan(this.AOIPB0, 4);
                this.AOIPB0.Dock = System.Windows.Forms.DockStyle.Fill;
                this.AOIPB0.Image = global::DECMaster.DECMasterArt.AllInOne;
                this.AOIPB0.InitialImage = global::DECMaster.DECMasterArt.AllInOne;
                this.AOIPB0.Location = new System.Drawing.Point(43, 93);
                this.AOIPB0.Name = "AOIPB0";
                this.AOIPB0.Size = new System.Drawing.Size(714, 346);
                this.AOIPB0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
                this.AOIPB0.TabIndex = 8;
                this.AOIPB0.TabStop = false;
                this.AOIPB0.WaitOnLoad = true;
                // 
                // TAllInOne0
                // 
                this.TAllInOne0.BackColor = System.Drawing.SystemColors.Control;
                this.TAllInOne0.Dock = System.Windows.Forms.DockStyle.Fill;
                this.TAllInOne0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.TAllInOne0.Location = new System.Drawing.Point(583, 0);
                this.TAllInOne0.Name = "TAllInOne0";
                this.tableLayoutPanel1.SetRowSpan(this.TAllInOne0, 3);
                this.TAllInOne0.Size = new System.Drawing.Size(174, 90);
                this.TAllInOne0.TabIndex = 9;
                this.TAllInOne0.Text = "Fill in the label for the all in one package. \r\nSelect the package type and the q" +
                "uantity of this all in one.";
                // 
                // AIOQty0
                // 
                this.AIOQty0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.AIOQty0.Location = new System.Drawing.Point(223, 63);
                System.Windows.Forms.NumericUpDown maxUpDown=this.AIOQty0;
            int[] maxBits=new int[4] { 1000, 0, 0, 0 };
            maxUpDown.Maximum = new decimal(maxBits);
            System.Windows.Forms.NumericUpDown minUpDown=this.AIOQty0;
            int[] minBits=new int[4] { 1, 0, 0, 0 };
            minUpDown.Minimum = new decimal(minBits);
            this.AIOQty0.Name = "AIOQty0";
                this.AIOQty0.Size = new System.Drawing.Size(60, 22);
                this.AIOQty0.TabIndex = 10;
            System.Windows.Forms.NumericUpDown valueUpDown=this.AIOQty0;
            int[] valueBits=new int[4] { 1, 0, 0, 0 };
            valueUpDown.Value = new decimal(valueBits);
            this.AIOQty0.ValueChanged += new System.EventHandler(this.AIOQty0ValueChanged);
                // 
                // EP0
                // 
                this.EP0.BlinkStyle=System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
                this.EP0.ContainerControl=this;
                // 
                // TT0
                // 
                this.TT0.AutoPopDelay = 50000;
                this.TT0.InitialDelay = 500;
                this.TT0.IsBalloon = true;
                this.TT0.ReshowDelay = 100;
                this.TT0.ToolTipIcon=System.Windows.Forms.ToolTipIcon.Info;
                this.TT0.ToolTipTitle="DEC Master Info";
                // 
                // DecEditAllInOne
                // 
                this.AutoScaleDimensions=new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
                this.BackColor = System.Drawing.Color.Transparent;
                this.BackgroundImage = global::DECMaster.DECMasterArt.DecMasterBack;
                this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                this.Controls.Add(this.DGbox0);
                this.DoubleBuffered = true;
                this.Name = "DecEditAllInOne";
                this.Size = new System.Drawing.Size(821, 501);
                this.DGbox0.ResumeLayout(false);
                this.DGbox0.PerformLayout();
                this.tableLayoutPanel1.ResumeLayout(false);
                this.tableLayoutPanel1.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.AOIPB0)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.AIOQty0)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.EP0)).EndInit();
                this.ResumeLayout(false);
                this.PerformLayout();
            }
        }
    }
}

/*
 * Shows and edits Part 3 of the declaration held by the main form. FillEdit3 loads the page, blank
 * or from a DParent, and then clears MF0.ShowSaveNotify; every field's change handler sets that
 * flag again on the first edit. SetUpdatedValues copies the page back into a DParent. The buttons
 * save through MF0.SaveDeclarationToPrint, print, or open the print settings or special provisions
 * tab. Which declaration they use depends on the text of the declarations menu item:
 * "Declarations" selects DSelection0 and tab 0, anything else DSelection1 and tab 1. MF0 must be
 * set before any handler runs.
 */
using System;
using System.Windows.Forms;

namespace DECMaster
{
    /// <summary>
    /// Part 3 of the declaration editor: the additional handling information, the emergency
    /// contact, the signatory and the date. A new declaration is saved from here, since Parts 1
    /// and 2 hide their Save button for it.
    /// </summary>
    public class DecEdit3 : UserControl
    {
        /// <summary>
        /// Every handler reads and changes the main form's state through this field.
        /// </summary>
        private MainForm MF0;

        #region -- WinForm Fields --
        /// <summary>
        /// Public so DParent-facing code can read the statement boxes directly.
        /// </summary>
        public DAdditionalPanel DAP0;
        public CheckBox CBICAO0;
        public TextBox TEmergencyContactNum0;
        public TextBox TName0;
        public DateTimePicker MCDate0;
        public TextBox TCustom0;
        public CheckBox CBInternationalDate0;
        private Label LHeader0;
        private Label LCustom0;
        private Label LEmergency0;
        private Label LName0;
        private Label LDate0;
        private Button BSave0;
        private Button BPrint0;
        private Button BPrintSettings0;
        private Button BSPVar0;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox DGBox0;
        #endregion

        public DecEdit3(MainForm MF)
        {
            InitializeComponent();
            // The same flicker-free painting as DecEdit1, with WS_EX_COMPOSITED below.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            MF0 = MF;
        }

        /// <summary>
        /// Parameterless constructor for the designer. SetMainForm must be called before use.
        /// </summary>
        public DecEdit3()
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // ParentForm is null while the constructor runs, since the control has no parent yet,
            // so MF0 stays null until SetMainForm.
            MF0 = (MainForm)ParentForm;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                // Composited painting draws the control and all its children in one
                // double-buffered pass, so the stretched background does not flicker behind them.
                cp.ExStyle |= 0x02000000; // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        #region --- Public Methods ---
        public void SetMainForm(MainForm MF)
        {
            MF0 = MF;
        }

        /// <summary>
        /// A blank page for a new declaration, dated today.
        /// </summary>
        public void FillEdit3()
        {
            // Each assignment that changes a value fires FieldChanged.
            DAP0.CBSROP0.Checked = false;
            DAP0.TSROP0.Text = "";
            DAP0.CBSROPSample0.Checked = false;
            DAP0.TSROPSample0.Text = "";
            CBICAO0.Checked = false;
            TEmergencyContactNum0.Text = "";
            TName0.Text = "";
            MCDate0.Value = DateTime.Today;
            TCustom0.Text = "";
            CBInternationalDate0.Checked = false;
            // Filling the fields has set ShowSaveNotify through their handlers.
            MF0.ShowSaveNotify = false;
        }

        public void FillEdit3(DParent DP0)
        {
            // Order matters only for the last line: the flag is cleared after every field has been
            // set.
            DAP0.CBSROP0.Checked = DP0.GetSROPCheck();
            DAP0.TSROP0.Text = DP0.GetSROPCheckIDs();
            DAP0.CBSROPSample0.Checked = DP0.GetSROPSampleCheck();
            DAP0.TSROPSample0.Text = DP0.GetSROPSampleIDs();
            CBICAO0.Checked = DP0.GetICAO();
            TEmergencyContactNum0.Text = DP0.GetEmergencyContactNum();
            TName0.Text = DP0.GetName();
            // The picker refuses a date below its MinDate, which an imported record may hold.
            MCDate0.Value = DP0.GetDateFiled() < MCDate0.MinDate ? DateTime.Today : DP0.GetDateFiled();
            TCustom0.Text = DP0.GetCustomText();
            CBInternationalDate0.Checked = DP0.GetInternationalDate();
            MF0.ShowSaveNotify = false;
        }

        /// <summary>
        /// Copies the page into DP0 as DParent.UpdateParentValues copies Part 3, values trimmed.
        /// </summary>
        public void SetUpdatedValues(DParent DP0)
        {
            // Read by the printing code from DP0, not from these controls, so SetUpdatedValues
            // must run before a print.
            DP0.SetSROPCheck(DAP0.CBSROP0.Checked);
            DP0.SetSROPCheckIDs(DAP0.TSROP0.Text.Trim());
            DP0.SetSROPSampleCheck(DAP0.CBSROPSample0.Checked);
            DP0.SetSROPSamepleIDs(DAP0.TSROPSample0.Text.Trim());
            // Derived from the entries, so the infectious box follows Part 2.
            DP0.SetInfectiousCheck(DP0.GetInfectiousSubstanceFlag());
            DP0.SetICAO(CBICAO0.Checked);
            DP0.SetEmergencyContactNum(TEmergencyContactNum0.Text.Trim());
            DP0.SetName(TName0.Text.Trim());
            DP0.SetDateFiled(MCDate0.Value);
            // Every copy back from the page clears the purge flag.
            DP0.SetPurgeFlag(false);
            // The custom text stands in for the three statements, so it is flagged only when none
            // of them is checked; the text itself is always kept.
            DP0.SetCustomTextFlag(!DAP0.CBSROP0.Checked && !DAP0.CBSROPSample0.Checked && !CBICAO0.Checked
                && TCustom0.Text.Trim().Length > 0);
            // Example: ICAO checked and text "Keep upright" gives a false flag above, but "Keep
            // upright" is still stored here.
            DP0.SetCustomText(TCustom0.Text.Trim());
            DP0.SetInternationalDate(CBInternationalDate0.Checked);
        }
        #endregion

        #region --- Button Events ---
        void BSave0Click(object sender, EventArgs e)
        {
            // SaveDeclarationToPrint reports errors itself; a saved declaration returns to its list.
            if (!MF0.SaveDeclarationToPrint())
                return;
            // A saved declaration returns to tab 0 when the menu item reads "Declarations",
            // otherwise to tab 1.
            if (MF0.declarationsToolStripMenuItem.Text == "Declarations")
                MF0.DecTabControl0.SelectTab(0);
            else
                MF0.DecTabControl0.SelectTab(1);
        }

        void BPrint0Click(object sender, EventArgs e)
        {
            // The declaration is saved first, so what is printed is the stored record; a failed
            // save stops the print.
            if (!MF0.SaveDeclarationToPrint())
                return;
            try
            {
                // Settings for user "1" are read fresh, so changes saved on the settings page
                // apply to this print.
                var DecPrint0 = new DecPrint();
                if (MF0.declarationsToolStripMenuItem.Text == "Declarations")
                    DecPrint0.PrintCurrentlySelectedDeclaration(MF0.DSelection0.DP0, new DSettings("1"), MF0.DGL0);
                else
                    DecPrint0.PrintCurrentlySelectedDeclaration(MF0.DSelection1.DP0, new DSettings("1"), MF0.DGL0);
            }
            catch (Exception ex)
            {
                ex.ToString();
                // The flag must be set before BPrintSettings0Click, because InitSettings shows it
                // once and then clears it.
                MF0.DPrintSettings0.SetPrintError();
                BPrintSettings0Click(sender, e);
            }
        }

        void BPrintSettings0Click(object sender, EventArgs e)
        {
            // The current index is taken before the settings tab is added, so CloseTab returns to
            // this page; the new tab is appended and selected by Count - 1.
            MF0.DPrintSettings0.InitSettings("1", MF0.DecTabControl0.SelectedIndex);
            MF0.DecTabControl0.TabPages.Add(MF0.PrintSettingsTab0);
            MF0.DecTabControl0.SelectedIndex = MF0.DecTabControl0.TabPages.Count - 1;
        }

        void BSPVar0Click(object sender, EventArgs e)
        {
            // The tree is built for the current declaration before its tab is added and selected.
            if (MF0.declarationsToolStripMenuItem.Text == "Declarations")
                MF0.VarRef0.InitTreeNodes(MF0.DGL0, MF0.DSelection0.DP0);
            else
                MF0.VarRef0.InitTreeNodes(MF0.DGL0, MF0.DSelection1.DP0);
            MF0.DecTabControl0.TabPages.Add(MF0.SPVarTab0);
            MF0.DecTabControl0.SelectedIndex = MF0.DecTabControl0.TabPages.Count - 1;
        }
        #endregion

        #region --- Event Handlers ---
        /// <summary>
        /// Every field of the page shares this handler: any edit marks the declaration unsaved.
        /// </summary>
        void FieldChanged(object sender, EventArgs e)
        {
            MF0.ShowSaveNotify = true;
        }
        #endregion

        #region WinForm Designer
        /// <summary>
        /// The four DAP0 inputs and every field here share FieldChanged. DAP0's 730 by 60 size fits
        /// its 66-pixel row, and row 8 takes the spare height so the buttons stay at the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            DGBox0 = new GroupBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            LHeader0 = new Label();
            DAP0 = new DAdditionalPanel();
            CBICAO0 = new CheckBox();
            LCustom0 = new Label();
            TCustom0 = new TextBox();
            LEmergency0 = new Label();
            TEmergencyContactNum0 = new TextBox();
            LName0 = new Label();
            TName0 = new TextBox();
            LDate0 = new Label();
            MCDate0 = new DateTimePicker();
            CBInternationalDate0 = new CheckBox();
            BSave0 = new Button();
            BPrint0 = new Button();
            BPrintSettings0 = new Button();
            BSPVar0 = new Button();
            DGBox0.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // DGBox0
            // 
            DGBox0.AutoSize = true;
            DGBox0.Controls.Add(tableLayoutPanel1);
            DGBox0.Dock = DockStyle.Fill;
            DGBox0.Name = "DGBox0";
            DGBox0.Size = new System.Drawing.Size(822, 501);
            DGBox0.TabStop = false;
            DGBox0.Text = "Part 3";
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
            tableLayoutPanel1.Controls.Add(LHeader0, 1, 0);
            tableLayoutPanel1.Controls.Add(DAP0, 1, 1);
            tableLayoutPanel1.Controls.Add(CBICAO0, 1, 2);
            tableLayoutPanel1.Controls.Add(LCustom0, 1, 3);
            tableLayoutPanel1.Controls.Add(TCustom0, 1, 4);
            tableLayoutPanel1.Controls.Add(LEmergency0, 1, 5);
            tableLayoutPanel1.Controls.Add(LName0, 3, 5);
            tableLayoutPanel1.Controls.Add(TEmergencyContactNum0, 1, 6);
            tableLayoutPanel1.Controls.Add(TName0, 3, 6);
            tableLayoutPanel1.Controls.Add(LDate0, 1, 7);
            tableLayoutPanel1.Controls.Add(MCDate0, 2, 7);
            tableLayoutPanel1.Controls.Add(CBInternationalDate0, 3, 7);
            tableLayoutPanel1.Controls.Add(BSave0, 1, 9);
            tableLayoutPanel1.Controls.Add(BPrint0, 2, 9);
            tableLayoutPanel1.Controls.Add(BPrintSettings0, 3, 9);
            tableLayoutPanel1.Controls.Add(BSPVar0, 4, 9);
            tableLayoutPanel1.SetColumnSpan(LHeader0, 4);
            tableLayoutPanel1.SetColumnSpan(DAP0, 4);
            tableLayoutPanel1.SetColumnSpan(CBICAO0, 4);
            tableLayoutPanel1.SetColumnSpan(LCustom0, 4);
            tableLayoutPanel1.SetColumnSpan(TCustom0, 4);
            tableLayoutPanel1.SetColumnSpan(LEmergency0, 2);
            tableLayoutPanel1.SetColumnSpan(LName0, 2);
            tableLayoutPanel1.SetColumnSpan(TEmergencyContactNum0, 2);
            tableLayoutPanel1.SetColumnSpan(TName0, 2);
            tableLayoutPanel1.SetColumnSpan(CBInternationalDate0, 2);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 10;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 66F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 90F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            // 
            // LHeader0
            // 
            LHeader0.Dock = DockStyle.Bottom;
            LHeader0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            LHeader0.Name = "LHeader0";
            LHeader0.Text = "Additional Handling Information";
            // 
            // DAP0
            // 
            DAP0.Dock = DockStyle.Fill;
            DAP0.Name = "DAP0";
            DAP0.CBSROP0.CheckedChanged += new EventHandler(FieldChanged);
            DAP0.TSROP0.TextChanged += new EventHandler(FieldChanged);
            DAP0.CBSROPSample0.CheckedChanged += new EventHandler(FieldChanged);
            DAP0.TSROPSample0.TextChanged += new EventHandler(FieldChanged);
            // 
            // CBICAO0
            // 
            CBICAO0.Dock = DockStyle.Fill;
            CBICAO0.Name = "CBICAO0";
            CBICAO0.Text = "ICAO Technical Instructions statement";
            CBICAO0.CheckedChanged += new EventHandler(FieldChanged);
            // 
            // LCustom0
            // 
            LCustom0.Dock = DockStyle.Bottom;
            LCustom0.Name = "LCustom0";
            LCustom0.Text = "Other handling information (printed when none of the statements above is checked):";
            // 
            // TCustom0
            // 
            TCustom0.Dock = DockStyle.Fill;
            TCustom0.Multiline = true;
            TCustom0.Name = "TCustom0";
            TCustom0.ScrollBars = ScrollBars.Vertical;
            TCustom0.TextChanged += new EventHandler(FieldChanged);
            // 
            // LEmergency0
            // 
            LEmergency0.Dock = DockStyle.Bottom;
            LEmergency0.Name = "LEmergency0";
            LEmergency0.Text = "Emergency Contact Number:";
            // 
            // TEmergencyContactNum0
            // 
            TEmergencyContactNum0.Dock = DockStyle.Fill;
            TEmergencyContactNum0.Name = "TEmergencyContactNum0";
            TEmergencyContactNum0.TextChanged += new EventHandler(FieldChanged);
            // 
            // LName0
            // 
            LName0.Dock = DockStyle.Bottom;
            LName0.Name = "LName0";
            LName0.Text = "Name and Title of Signatory:";
            // 
            // TName0
            // 
            TName0.Dock = DockStyle.Fill;
            TName0.Name = "TName0";
            TName0.TextChanged += new EventHandler(FieldChanged);
            // 
            // LDate0
            // 
            LDate0.Dock = DockStyle.Fill;
            LDate0.Name = "LDate0";
            LDate0.Text = "Date:";
            LDate0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MCDate0
            // 
            MCDate0.CustomFormat = "yyyy-MM-dd";
            MCDate0.Dock = DockStyle.Fill;
            MCDate0.Format = DateTimePickerFormat.Custom;
            MCDate0.Name = "MCDate0";
            MCDate0.ValueChanged += new EventHandler(FieldChanged);
            // 
            // CBInternationalDate0
            // 
            CBInternationalDate0.Dock = DockStyle.Fill;
            CBInternationalDate0.Name = "CBInternationalDate0";
            CBInternationalDate0.Text = "Print the date as dd-MMM-yyyy";
            CBInternationalDate0.CheckedChanged += new EventHandler(FieldChanged);
            // 
            // BSave0
            // 
            BSave0.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            BSave0.Name = "BSave0";
            BSave0.Size = new System.Drawing.Size(75, 25);
            BSave0.MinimumSize = new System.Drawing.Size(75, 25);
            BSave0.Text = "Save";
            BSave0.UseVisualStyleBackColor = true;
            BSave0.Click += new EventHandler(BSave0Click);
            // 
            // BPrint0
            // 
            BPrint0.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            BPrint0.Name = "BPrint0";
            BPrint0.Size = new System.Drawing.Size(75, 25);
            BPrint0.MinimumSize = new System.Drawing.Size(75, 25);
            BPrint0.Text = "Print";
            BPrint0.UseVisualStyleBackColor = true;
            BPrint0.Click += new EventHandler(BPrint0Click);
            // 
            // BPrintSettings0
            // 
            BPrintSettings0.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            BPrintSettings0.Name = "BPrintSettings0";
            BPrintSettings0.Size = new System.Drawing.Size(112, 25);
            BPrintSettings0.MinimumSize = new System.Drawing.Size(112, 25);
            BPrintSettings0.Text = "Print Settings";
            BPrintSettings0.UseVisualStyleBackColor = true;
            BPrintSettings0.Click += new EventHandler(BPrintSettings0Click);
            // 
            // BSPVar0
            // 
            BSPVar0.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            BSPVar0.Name = "BSPVar0";
            BSPVar0.Size = new System.Drawing.Size(174, 25);
            BSPVar0.MinimumSize = new System.Drawing.Size(174, 25);
            BSPVar0.Text = "Special Provisions/Variations";
            BSPVar0.UseVisualStyleBackColor = true;
            BSPVar0.Click += new EventHandler(BSPVar0Click);
            // 
            // DecEdit3
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            BackColor = System.Drawing.Color.Transparent;
            BackgroundImage = DECMasterArt.DecMasterBack;
            BackgroundImageLayout = ImageLayout.Stretch;
            Controls.Add(DGBox0);
            DoubleBuffered = true;
            Name = "DecEdit3";
            Size = new System.Drawing.Size(822, 501);
            DGBox0.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}

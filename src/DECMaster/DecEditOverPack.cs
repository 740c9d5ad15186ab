/*
 * A WinForms editor for one overpack group in a declaration. InitOverPacks loads the group's name
 * and marks into two text boxes and sets a dirty flag when either changes. Save copies the boxes
 * into a working DOverPack, validates it, and then updates the matching overpack in the DParent or
 * inserts a new one into SQLite. It refreshes the overpack combo box on the DecEdit2 control and
 * puts that control back into the current tab. Cancel asks whether to save when there are unsaved
 * edits, otherwise it just goes back.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;

using System.Windows.Forms;

namespace DECMaster
{
    public class DecEditOverPack : UserControl
    {
        /// <summary>
        /// Index of the tab that CloseTab reselects before it removes the extra tabs.
        /// </summary>
        private int CallingTab0;
        private DOverPack DOverPack0;
        private string ONameX;
        /// <summary>
        /// Group that owns the overpacks; lookups, inserts and the combo box list all go through
        /// it.
        /// </summary>
        private DParent DP0;
        private MainForm MF0;
        /// <summary>
        /// Dirty flag set by every text change; Cancel uses it to decide whether to offer a save.
        /// </summary>
        private Boolean ShowOverPackSaveNotify;

        private IContainer components;
        private ErrorProvider EP0;
        private PictureBox pictureBox1;
        private TextBox OPMarksTB0;
        private TextBox OPNameTB0;
        private Button BCancel0;
        private Button BSave0;
        private Label OPMarksLabel0;
        private Label OPNameLabel0;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox DGBox0;
        private ToolTip TT0;
        private Label L0;
        private Label OPLabel0;
        private Label OPLabel1;
        private RadioButton OPR0;
        private RadioButton OPR1;
        
        /// <summary>
        /// Sets double-buffered user painting to reduce flicker and keeps the given main form for
        /// GoBack and UpdateComboBox.
        /// </summary>
        public DecEditOverPack(MainForm MF)
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            MF0 = MF;
            RegisterToolTips();
        }
        public DecEditOverPack()
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            MF0 = (MainForm)ParentForm;
            RegisterToolTips();
        }
        /// <summary>
        /// Composites the window together with its children, which works with the double-buffer
        /// styles set in the constructors.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        /// <summary>
        /// Replaces the main form reference used by GoBack, UpdateComboBox and the save notice.
        /// </summary>
        public void SetMainForm(MainForm MF)
        {
            MF0 = MF;
        }
        /// <summary>
        /// Must be called before Save or Cancel, because it sets DP0 and DOverPack0, which
        /// CheckParameters, ApplyUpdate and UpdateSettings dereference. The named overpack is used
        /// if the group has one, otherwise a new one is built from OID.
        /// </summary>
        public void InitOverPacks(string OID, string OName, string DecID, int CallingTab, DParent DP)
        {
            CallingTab0 = CallingTab;
            ONameX = OName;
            DP0 = DP;
            ClearErrors();
            DOverPack0 = DP0.GetOverPackByName(OName);
            if (DOverPack0 == null)
            {
                DOverPack0 = new DOverPack(OID, DecID,DP.GetDType());
            }
            OPNameTB0.Text = DOverPack0.GetOName();
            OPMarksTB0.Text = DOverPack0.GetOIDMarks();
            // Save checks the boxes on a copy of its own; ApplyUpdate alone changes the group's
            // overpack, so a save that fails or is cancelled leaves it as it was.
            DOverPack Copy0 = new DOverPack(DecID);
            Copy0.SetOID(DOverPack0.GetOID());
            DOverPack0 = Copy0;
            // Setting the text boxes above fires their TextChanged handlers, which set the flag,
            // so it is cleared after them; a freshly loaded group then counts as unchanged.
            ShowOverPackSaveNotify = false;
        }
        private void SetToDefaults()
        {
            OPNameTB0.Text = "";
            OPMarksTB0.Text = "";
            UpdateSettings();
            // Cleared last for the same reason: emptying the boxes raises TextChanged.
            ShowOverPackSaveNotify = false;  
        }
        /// <summary>
        /// Fills the two help labels with fixed guidance and examples, and attaches the same
        /// tooltip to each label and its text box.
        /// </summary>
        private void RegisterToolTips()
        {
            String TT = "Enter the identifier for this group of overpacks.This identifier label is used in DEC Master in the OverPack drop down lists.";
            String TT1 = "Enter the sequence for overpack documentation to be used after the dangerous good sequence.";       
            String NameText = "8.1.6.9.2 Step 7 of IATA" + Environment.NewLine + Environment.NewLine +
                              "Whan an overpack is used, the wording \"Over-" + Environment.NewLine +
                              "pack Used\" must be inserted on the declaration form" + Environment.NewLine +
                              "immediately after all the relevant entries relating to the" + Environment.NewLine +
                              "packages within each overpack.  In such cases, packages" + Environment.NewLine +
                              "within overpacks must be listed first." + Environment.NewLine + Environment.NewLine +

                              "When a consignment consists of multiple overpacks," + Environment.NewLine +
                              "each overpack must have an identification mark" + Environment.NewLine +
                              "(which may be any alpha-numeric format) and be" + Environment.NewLine +
                              "marked with the total quantity of dangerous goods" + Environment.NewLine +
                              "within the overpack including the unit of measure-" + Environment.NewLine +
                              "ment and where applicable, the letter \"G\" as shown" + Environment.NewLine +
                              "on the overpack.  The total quantity(ies) shown on the " + Environment.NewLine +
                              "Shipper's Declaration must match the total quan-" + Environment.NewLine +
                              "tity(ies) shown on the overpack";
            String QtyText = "Example 1: Multi-overpack with identical contents."+Environment.NewLine +Environment.NewLine +
                             "Overpack used x 3" + Environment.NewLine+
                             "#1234 #2345 #1841" + Environment.NewLine+
                             "Total quantity" + Environment.NewLine+
                             "per overpack 40 kg" +Environment.NewLine +Environment.NewLine +                     

                             "Example 2: Multi-overpack with different contents." + Environment.NewLine + Environment.NewLine +
                             "200 Fibreboard boxes x 0.2 kg" + Environment.NewLine +
                             "Overpack used #AA44" + Environment.NewLine +
                             "Total net quantity 40 kg" + Environment.NewLine +
                             "100 Fibrebaord boxes x 0.1 kg" + Environment.NewLine +
                             "Overpack used x 3" + Environment.NewLine +
                             "#AA60 #AA72 #AA84" + Environment.NewLine +
                             "Total quantity per overpack 30 kg";
            OPLabel0.Text = NameText;
            OPLabel1.Text = QtyText;

            TT0.SetToolTip(OPNameLabel0, TT);
            TT0.SetToolTip(OPNameTB0, TT);

            TT0.SetToolTip(OPMarksLabel0, TT1);
            TT0.SetToolTip(OPMarksTB0, TT1); 
        }
        /// <summary>
        /// Returns false if either validator on DOverPack0 returns a non-empty message; an empty
        /// string counts as valid. Failing boxes get an error icon and a yellow background. It
        /// reads the working copy, so UpdateSettings must run first.
        /// </summary>
        private Boolean CheckParameters()
        {
            Boolean OK=true;
            ClearErrors();
            String ErrorS = "";
            ErrorS = DOverPack0.ValidateOName();
            if (ErrorS.Length > 0)
            {
                EP0.SetError(OPNameTB0, ErrorS);
                OPNameTB0.BackColor = Color.Yellow;
                OK = false;
            }
            ErrorS = DOverPack0.ValidateOMarks();
            if (ErrorS.Length > 0)
            {
                EP0.SetError(OPMarksTB0, ErrorS);
                OPMarksTB0.BackColor = Color.Yellow;
                OK = false;
            }
            ErrorS = DOverPack0.ValidateOMarks();
            if (ErrorS.Length > 0)
            {
                EP0.SetError(OPMarksTB0, ErrorS);
                OK = false;
            }
            return OK;
        }
        /// <summary>
        /// Resets the error icons and both background colours, so messages from an earlier attempt
        /// never stay on screen.
        /// </summary>
        private void ClearErrors()
        {
            EP0.Clear();
            OPNameTB0.BackColor = SystemColors.Window;
            OPMarksTB0.BackColor = SystemColors.Window;
        }
        /// <summary>
        /// Pushes the box contents into the working copy; quantity is always stored as 0, leaving
        /// any totals in the marks text.
        /// </summary>
        private void UpdateSettings()
        {

            DOverPack0.SetOName(OPNameTB0.Text);
            DOverPack0.SetOQty(0);
            DOverPack0.SetOIDMarks(OPMarksTB0.Text);
        }
        /// <summary>
        /// Finds the overpack to update: by OID when it is not "0", otherwise (or when that lookup
        /// gives null) by the typed name. If neither finds one, a new overpack is inserted. It
        /// always returns true.
        /// </summary>
        private Boolean ApplyUpdate()
        {

            MainForm MF = (MainForm)ParentForm;
            
            DOverPack TempPack = null;
            if(DOverPack0.GetOID()!="0")
            {
            TempPack = GetOverPackByOID();
            }
            if (TempPack == null)
            {
            TempPack = DP0.GetOverPackByName(OPNameTB0.Text);
            }
            if (TempPack == null)
            {
                InsertOverPack(DP0);
            }
            else
            {
                TempPack.SetOName(OPNameTB0.Text);
                TempPack.SetOQty(0);
                TempPack.SetOIDMarks(OPMarksTB0.Text);
            }
         
            UpdateComboBox(DP0);
            return true;
        }
        /// <summary>
        /// Looks up the control named "DEdit2" anywhere under the parent form; if none exists, the
        /// [0] index throws.
        /// </summary>
        private DecEdit2 GetCallingControl()
        {
            MainForm MF = (MainForm)ParentForm;        
            DecEdit2 DE = (DecEdit2)MF.Controls.Find("DEdit2", true)[0];
            return DE;
        }
        /// <summary>
        /// Adds the overpack to the group with quantity 0 and an empty final argument, writes it to
        /// SQLite, then reads back the top overpack ID for the group's type and stores it as the
        /// new OID.
        /// </summary>
        private void InsertOverPack(DParent DP1)
        {
            DOverPack DecOP = DP1.AddOverPack(OPNameTB0.Text, 0, OPMarksTB0.Text, "");

            UpdateSQLite USL = new UpdateSQLite();
            USL.DOverPackInsert(DecOP, DP1);
            USL.OpenDB();
            DecOP.SetOID( USL.ReturnTopOverPackID(DP1.GetDType()));
            USL.CloseDB();
        }
        /// <summary>
        /// Rebinds the DecEdit2 overpack list to the group's current table and selects the row
        /// whose Text equals the saved name. When several rows match, the last one wins; for
        /// example, matches at 1 and 3 leave index 3 selected.
        /// </summary>
        private void UpdateComboBox(DParent DP1)
        {
            DecEdit2 DE = MF0.DEdit2;
            if (DE == null)
            {
                return;
            }
            String OPS = OPNameTB0.Text;
            DataTable DT = null;
            DT = DP1.GetOverPackList();
            DE.CBOverPack0.DataSource = DT; 
            for (int i = 0; i < DE.CBOverPack0.Items.Count; i++)
            {
                if (DT.Rows[i]["Text"].ToString()== OPS)
                {
                    DE.CBOverPack0.SelectedIndex = i;
                }
            }
        }        
        /// <summary>
        /// Reads the Text column of the row currently selected in the DecEdit2 overpack combo box.
        /// </summary>
        private string GetSelectedName()
        {
            DecEdit2 DE = GetCallingControl();
            if (DE == null)
            {
                return "";
            }
            DataRowView DRV = (DataRowView)DE.CBOverPack0.SelectedItem;
            return DRV.Row["Text"].ToString();
        }
        /// <summary>
        /// Searches whichever selection's group the declarations menu text points to. Any exception
        /// returns null, which makes ApplyUpdate fall back to a lookup by name.
        /// </summary>
        private DOverPack GetOverPackByOID()
        {
            String ID = DOverPack0.GetOID();
            MainForm MF = (MainForm)ParentForm;
            try
            {
                if (MF.declarationsToolStripMenuItem.Text == "Declarations")
                {
                    return MF.DSelection0.DP0.GetOverPackByOID(ID);
                    
                }
                else
                {
                    return MF.DSelection1.DP0.GetOverPackByOID(ID);
                }
                
            }
            catch (Exception E)
            {
                E.ToString();
                return null;
            }
            
        }
        /// <summary>
        /// Turns off tab events while it switches back to CallingTab0, then removes every tab after
        /// index 4. It works from the last tab down, so the indexes still to remove stay valid.
        /// </summary>
        private void CloseTab()
        {
            MainForm MF = (MainForm)ParentForm;

            MF.EnableTabEvent = false;
            int i = MF.DecTabControl0.SelectedIndex;
            MF.DecTabControl0.SelectedIndex = CallingTab0;
            int j = MF.DecTabControl0.TabPages.Count-1;
            for (int index = j; index > 4; index--)
            {
                MF.DecTabControl0.TabPages.RemoveAt(index);
            }

            MF.EnableTabEvent = true;
        }
        /// <summary>
        /// Replaces the first control of the selected tab with MF.DEdit2. The tab is renamed from
        /// the previous tab's text with its last character changed to "2", so "Edit1" becomes
        /// "Edit2". It needs a tab before the selected one whose text is not empty; otherwise
        /// Substring throws.
        /// </summary>
        private void GoBack()
        {
            MainForm MF = MF0;
            MF.DecTabControl0.TabPages[MF.DecTabControl0.SelectedIndex].Controls.RemoveAt(0);
            MF.DecTabControl0.TabPages[MF.DecTabControl0.SelectedIndex].Controls.Add(MF.DEdit2);
            String TabName = MF.DecTabControl0.TabPages[MF.DecTabControl0.SelectedIndex - 1].Text;
            TabName = TabName.Substring(0, TabName.Length - 1) + "2";
            MF.DecTabControl0.TabPages[MF.DecTabControl0.SelectedIndex].Text = TabName;
        }
        
        #region  Event Handlers

        /// <summary>
        /// On Yes, the work is handed to the save handler and the method returns. If validation
        /// then fails, the editor stays open instead of going back.
        /// </summary>
        private void BCancel0Click(object sender, EventArgs e)
        {

            if (ShowOverPackSaveNotify)
            {
                if (MessageBox.Show("Changes have been made to this OverPack.  Would you like to save these changes?",
                    "Save Changes?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    BSave0Click(sender, e);
                  return;
                }
            }
            ShowOverPackSaveNotify = false;
            GoBack();
            
        }
        
        /// <summary>
        /// Order matters here: copy the boxes, validate, apply, and only then go back. On success
        /// the main form's save notice is raised, because the declaration's overpacks changed.
        /// </summary>
        private void BSave0Click(object sender, EventArgs e)
        {
            UpdateSettings();
            if (CheckParameters())
            {
            if (ApplyUpdate())
            {       
                    MF0.ShowSaveNotify = true;
                    ShowOverPackSaveNotify = false;
                    GoBack();
                    MessageBox.Show("To use this overpack, select it from the list when you edit your dangerous good.");
            }
            
            }

        }
    
        private void OPNameTB0TextChanged(object sender, EventArgs e)
        {
            ShowOverPackSaveNotify = true;
        }
        private void OPQtyNB0ValueChanged(object sender, EventArgs e)
        {
            ShowOverPackSaveNotify = true;
        }
        private void OPMarksTB0TextChanged(object sender, EventArgs e)
        {
            ShowOverPackSaveNotify = true;
        }

        /// <summary>
        /// Fills in template values; the TextChanged handlers that fire mark the form as changed.
        /// </summary>
        private void OPR0CheckedChanged(object sender, EventArgs e)
        {
            OPNameTB0.Text = "SingleOP";
            OPMarksTB0.Text = "OverPack Used.";
        }

        /// <summary>
        /// Multi-overpack template text; like the single template, it marks the form as changed.
        /// </summary>
        private void OPR1CheckedChanged(object sender, EventArgs e)
        {
            OPNameTB0.Text = "MultiOP";
            OPMarksTB0.Text =  "Overpack used x 3" + Environment.NewLine +
                             "#1234 #2345 #1841" + Environment.NewLine +
                             "Total quantity" + Environment.NewLine +
                             "per overpack 40 kg";
        }

        #endregion

        /// <summary>
        /// Disposes the container that owns the error provider and tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up a six-column, eight-row table with the name and marks boxes, the picture and
        /// type choices on top, the two help labels in the stretching row, and Save and Cancel at
        /// the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            DGBox0 = new GroupBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            OPLabel1 = new Label();
            OPNameLabel0 = new Label();
            OPMarksLabel0 = new Label();
            BSave0 = new Button();
            BCancel0 = new Button();
            OPNameTB0 = new TextBox();
            OPMarksTB0 = new TextBox();
            pictureBox1 = new PictureBox();
            L0 = new Label();
            OPLabel0 = new Label();
            OPR0 = new RadioButton();
            OPR1 = new RadioButton();
            EP0 = new ErrorProvider(components);
            TT0 = new ToolTip(components);
            DGBox0.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            ((ISupportInitialize)EP0).BeginInit();
            SuspendLayout();
            // DGBox0
            DGBox0.AutoSize = true;
            DGBox0.Controls.Add(tableLayoutPanel1);
            DGBox0.Dock = DockStyle.Fill;
            DGBox0.Location = new Point(0, 0);
            DGBox0.Name = "DGBox0";
            DGBox0.Size = new Size(821, 501);
            DGBox0.TabIndex = 0;
            DGBox0.TabStop = false;
            DGBox0.Text = "Edit OverPack Group";
            // tableLayoutPanel1
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 6;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 43F));
            tableLayoutPanel1.Controls.Add(OPLabel1, 3, 6);
            tableLayoutPanel1.Controls.Add(OPNameLabel0, 1, 0);
            tableLayoutPanel1.Controls.Add(OPMarksLabel0, 1, 1);
            tableLayoutPanel1.Controls.Add(BSave0, 1, 7);
            tableLayoutPanel1.Controls.Add(BCancel0, 3, 7);
            tableLayoutPanel1.Controls.Add(OPNameTB0, 2, 0);
            tableLayoutPanel1.Controls.Add(OPMarksTB0, 2, 1);
            tableLayoutPanel1.Controls.Add(pictureBox1, 4, 0);
            tableLayoutPanel1.Controls.Add(L0, 1, 2);
            tableLayoutPanel1.Controls.Add(OPLabel0, 1, 6);
            tableLayoutPanel1.Controls.Add(OPR0, 1, 3);
            tableLayoutPanel1.Controls.Add(OPR1, 1, 4);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(3, 16);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 8;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel1.Size = new Size(815, 482);
            tableLayoutPanel1.TabIndex = 0;
            // OPLabel1
            OPLabel1.BackColor = SystemColors.Control;
            tableLayoutPanel1.SetColumnSpan(OPLabel1, 2);
            OPLabel1.Dock = DockStyle.Fill;
            OPLabel1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            OPLabel1.ForeColor = SystemColors.ControlText;
            OPLabel1.Location = new Point(409, 180);
            OPLabel1.Name = "OPLabel1";
            OPLabel1.Size = new Size(360, 262);
            OPLabel1.TabIndex = 11;
            OPLabel1.Text = "Put text here";
            // OPNameLabel0
            OPNameLabel0.Dock = DockStyle.Fill;
            OPNameLabel0.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            OPNameLabel0.Location = new Point(43, 0);
            OPNameLabel0.Name = "OPNameLabel0";
            OPNameLabel0.Size = new Size(177, 30);
            OPNameLabel0.TabIndex = 0;
            OPNameLabel0.Text = "OverPack Group Name:";
            OPNameLabel0.TextAlign = ContentAlignment.MiddleRight;
            // OPMarksLabel0
            OPMarksLabel0.Dock = DockStyle.Fill;
            OPMarksLabel0.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            OPMarksLabel0.Location = new Point(43, 30);
            OPMarksLabel0.Name = "OPMarksLabel0";
            OPMarksLabel0.Size = new Size(177, 30);
            OPMarksLabel0.TabIndex = 2;
            OPMarksLabel0.Text = "OverPack Sequence:";
            OPMarksLabel0.TextAlign = ContentAlignment.MiddleRight;
            // BSave0
            BSave0.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            tableLayoutPanel1.SetColumnSpan(BSave0, 2);
            BSave0.Location = new Point(281, 456);
            BSave0.Margin = new Padding(3, 3, 50, 3);
            BSave0.Name = "BSave0";
            BSave0.Size = new Size(75, 23);
            BSave0.TabIndex = 4;
            BSave0.Text = "Save";
            BSave0.UseVisualStyleBackColor = true;
            BSave0.Click += new EventHandler(BSave0Click);
            // BCancel0
            BCancel0.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            tableLayoutPanel1.SetColumnSpan(BCancel0, 2);
            BCancel0.Location = new Point(456, 456);
            BCancel0.Margin = new Padding(50, 3, 3, 3);
            BCancel0.Name = "BCancel0";
            BCancel0.Size = new Size(75, 23);
            BCancel0.TabIndex = 5;
            BCancel0.Text = "Cancel";
            BCancel0.UseVisualStyleBackColor = true;
            BCancel0.Click += new EventHandler(BCancel0Click);
            // OPNameTB0
            tableLayoutPanel1.SetColumnSpan(OPNameTB0, 2);
            OPNameTB0.Dock = DockStyle.Fill;
            OPNameTB0.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            OPNameTB0.Location = new Point(226, 3);
            OPNameTB0.Name = "OPNameTB0";
            OPNameTB0.Size = new Size(360, 22);
            OPNameTB0.TabIndex = 6;
            OPNameTB0.TextChanged += new EventHandler(OPNameTB0TextChanged);
            // OPMarksTB0
            OPMarksTB0.AcceptsReturn = true;
            tableLayoutPanel1.SetColumnSpan(OPMarksTB0, 2);
            OPMarksTB0.Dock = DockStyle.Fill;
            OPMarksTB0.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            OPMarksTB0.Location = new Point(226, 33);
            OPMarksTB0.Multiline = true;
            OPMarksTB0.Name = "OPMarksTB0";
            tableLayoutPanel1.SetRowSpan(OPMarksTB0, 5);
            OPMarksTB0.ScrollBars = ScrollBars.Vertical;
            OPMarksTB0.Size = new Size(360, 144);
            OPMarksTB0.TabIndex = 7;
            OPMarksTB0.TextChanged += new EventHandler(OPMarksTB0TextChanged);
            // pictureBox1
            pictureBox1.Dock = DockStyle.Fill;
            pictureBox1.Image = DECMasterArt.OverPack;
            pictureBox1.InitialImage = DECMasterArt.OverPack;
            pictureBox1.Location = new Point(592, 3);
            pictureBox1.Name = "pictureBox1";
            tableLayoutPanel1.SetRowSpan(pictureBox1, 6);
            pictureBox1.Size = new Size(177, 174);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 8;
            pictureBox1.TabStop = false;
            // L0
            L0.Dock = DockStyle.Fill;
            L0.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            EP0.SetIconAlignment(L0, ErrorIconAlignment.BottomLeft);
            L0.ImageAlign = ContentAlignment.BottomLeft;
            L0.Location = new Point(40, 60);
            L0.Margin = new Padding(0);
            L0.Name = "L0";
            L0.RightToLeft = RightToLeft.No;
            L0.Size = new Size(183, 30);
            L0.TabIndex = 9;
            L0.Text = "Select OverPack Type";
            L0.TextAlign = ContentAlignment.BottomLeft;
            // OPLabel0
            OPLabel0.BackColor = SystemColors.Control;
            tableLayoutPanel1.SetColumnSpan(OPLabel0, 2);
            OPLabel0.Dock = DockStyle.Fill;
            OPLabel0.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            OPLabel0.ForeColor = SystemColors.ControlText;
            OPLabel0.Location = new Point(43, 180);
            OPLabel0.Name = "OPLabel0";
            OPLabel0.Size = new Size(360, 262);
            OPLabel0.TabIndex = 10;
            OPLabel0.Text = "Put text here";
            // OPR0
            OPR0.Checked = true;
            OPR0.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            OPR0.Location = new Point(43, 93);
            OPR0.Name = "OPR0";
            OPR0.Size = new Size(148, 24);
            OPR0.TabIndex = 12;
            OPR0.TabStop = true;
            OPR0.Text = "Single OverPack";
            OPR0.UseVisualStyleBackColor = true;
            OPR0.CheckedChanged += new EventHandler(OPR0CheckedChanged);
            // OPR1
            OPR1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            OPR1.Location = new Point(43, 123);
            OPR1.Name = "OPR1";
            OPR1.Size = new Size(148, 24);
            OPR1.TabIndex = 13;
            OPR1.Text = "Multi-OverPack";
            OPR1.UseVisualStyleBackColor = true;
            OPR1.CheckedChanged += new EventHandler(OPR1CheckedChanged);
            // EP0
            EP0.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
            EP0.ContainerControl = this;
            // TT0
            TT0.AutoPopDelay = 50000;
            TT0.InitialDelay = 500;
            TT0.IsBalloon = true;
            TT0.ReshowDelay = 100;
            TT0.ToolTipIcon = ToolTipIcon.Info;
            TT0.ToolTipTitle = "DEC Master Info";
            // DecEditOverPack
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Transparent;
            BackgroundImage = DECMasterArt.DecMasterBack;
            BackgroundImageLayout = ImageLayout.Stretch;
            Controls.Add(DGBox0);
            DoubleBuffered = true;
            Name = "DecEditOverPack";
            Size = new Size(821, 501);
            DGBox0.ResumeLayout(false);
            DGBox0.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)pictureBox1).EndInit();
            ((ISupportInitialize)EP0).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

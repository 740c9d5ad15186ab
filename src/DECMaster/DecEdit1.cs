/*
 * Edits the first part of a dangerous-goods declaration: shipper, consignee, air waybill,
 * reference number, aircraft limitation, shipment type and the two airports. FillEdit1 loads the
 * fields either blank or from a DParent, and FormLoading keeps the combo-box handlers quiet while
 * it does. FormChecks marks bad fields through the ErrorProvider and a yellow background, then
 * runs the cargo check and the radioactive check against the dangerous-goods grid of MF0.DEdit2.
 * CheckForErrors later reads those stored error strings back. The main form's menu item text picks
 * the object that is checked and saved: DSelection0 when it reads "Declarations", otherwise
 * DSelection1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DECMaster
{
    public class DecEdit1 : UserControl
    {

        /// <summary>
        /// Main form that every validator and handler goes through. It must be set, by the first
        /// constructor or SetMainForm, before FillEdit1 or any event handler runs.
        /// </summary>
        private MainForm MF0;
        /// <summary>
        /// True while fields are being filled from code. The two combo handlers return at once
        /// while it is set, so loading neither validates nor marks the form unsaved.
        /// </summary>
        private bool FormLoading;
        /// <summary>
        /// Header put in front of the list of invalid goods in the cargo-combo error and its
        /// message box; RegisterToolTips assigns it.
        /// </summary>
        public string PassCargoError0;
        /// <summary>
        /// Same header for the shipment-type combo error; hasErrors from the radioactive check is
        /// appended to it.
        /// </summary>
        public string RadioError0;

        #region -- WinForm Fields --
        private IContainer components;
        private ToolTip TT0;
        /// <summary>
        /// Holds one error string per control, and these strings act as the validation state:
        /// CheckForErrors treats any non-empty one as a failure.
        /// </summary>
        private ErrorProvider EP0;
        private Button BSPVar0;
        private Button BPrintSettings0;
        private Button BPrint0;
        private Button BSave0;
        public TextBox TDestAir0;
        private Label LDestAir0;
        /// <summary>
        /// Index 0 is "Passenger and Cargo Aircraft" and index 1 is "Cargo Aircraft Only";
        /// SetUpdatedValues and the cargo check rely on this order.
        /// </summary>
        public ComboBox CBCargoOnly0;
        public TextBox TDepartAir0;
        /// <summary>
        /// Index 0 is "Non-Radioactive" and index 1 is "Radioactive"; the radioactive flag is true
        /// only at index 1.
        /// </summary>
        public ComboBox CBRadio0;
        private Label LRadio0;
        private Label LDepartAir0;
        private Label LTDetails1;
        private Label LTDetails0;
        private Label LWarn0;
        private Label LTowDec0;
        public TextBox TShipRefNum0;
        public TextBox TAirWaybill0;
        private Label LShipRefNum0;
        private Label LAirWaybill0;
        public TextBox TConsignee0;
        public TextBox TShipper0;
        private Label LConsignee0;
        private Label LShipper0;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox DGBox0;
        private Label LHeader0;
        #endregion

        public DecEdit1(MainForm MF)
        {
            InitializeComponent();
            // These paint styles, together with the extended style added in CreateParams, let the
            // control paint double-buffered.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            MF0 = MF;
            // Stays true until the first FillEdit1 call clears it, so combo changes made before
            // then are ignored.
            FormLoading = true;
            RegisterToolTips();
        }

        public DecEdit1()
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            MF0 = (MainForm)ParentForm;
            FormLoading = true;
            RegisterToolTips();
        }

        /// <summary>
        /// Gives each label and its input control the same tip, so hovering over either shows it.
        /// It also builds both error headers, which is why both constructors call it.
        /// </summary>
        private void RegisterToolTips()
        {
            var shp = "Enter the full name and address of the shipper.";
            var con = "Enter the full name and address of the consignee. When shipping infectious substances or controlled substances, see 8.1.6.11.4 for directions.";
            string aws = "Enter the number of the Air Waybill to which the declaration form will be attached. This may be entered by the shipper, his agent or by the operator or its handling agent.";
            string srf = "The Shipper's Reference number is an optional entry.";
            string stp = "Select the shipment type. See 8.1.6.8 for directions.";
            string pls = "Select the proper aircraft limitations. See 8.1.6.5 for directions.";
            string apd = "The full name of the airport or the city of departure may be entered. This may be entered or amended by the shipper, his agent or operator.";
            string ada = "Enter the full name of the airport or city. This may be entered or amended by the shipper, his agent or the operator.";

            PassCargoError0 = "The following Dangerous Goods are invalid for this type of transport:" +
                              Environment.NewLine + Environment.NewLine;
            RadioError0 = "The following Dangerous Goods are invalid for this type of transport:" +
                              Environment.NewLine + Environment.NewLine;

            TT0.SetToolTip(LShipper0, shp);
            TT0.SetToolTip(TShipper0, shp);
            TT0.SetToolTip(LConsignee0, con);
            TT0.SetToolTip(TConsignee0, con);
            TT0.SetToolTip(LAirWaybill0, aws);
            TT0.SetToolTip(TAirWaybill0, aws);
            TT0.SetToolTip(LShipRefNum0, srf);
            TT0.SetToolTip(TShipRefNum0, srf);
            TT0.SetToolTip(LRadio0, stp);
            TT0.SetToolTip(CBRadio0, stp);
            TT0.SetToolTip(LTDetails0, pls);
            TT0.SetToolTip(LTDetails1, pls);
            TT0.SetToolTip(CBCargoOnly0, pls);
            TT0.SetToolTip(LDepartAir0, apd);
            TT0.SetToolTip(TDepartAir0, apd);
            TT0.SetToolTip(LDestAir0, ada);
            TT0.SetToolTip(TDestAir0, ada);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        #region --- Public Methods ---
        /// <summary>
        /// Supplies or replaces the main form after construction; everything that uses MF0 sees the
        /// new value.
        /// </summary>
        public void SetMainForm(MainForm MF)
        {
            MF0 = MF;
        }

        /// <summary>
        /// Clears every field for a new entry and hides Save. Both combos go back to index 0, and
        /// FormLoading is set so that does not start validation.
        /// </summary>
        public void FillEdit1()
        {
            FormLoading = true;
            BSave0.Visible = false;
            TShipper0.Text = "";
            TConsignee0.Text = "";
            TAirWaybill0.Text = "";
            TShipRefNum0.Text = "";
            CBRadio0.SelectedIndex = 0;
            CBCargoOnly0.SelectedIndex = 0;
            TDepartAir0.Text = "";
            TDestAir0.Text = "";
            // Cleared last, because the TextChanged handlers above ignore FormLoading and have
            // already set ShowSaveNotify to true.
            MF0.ShowSaveNotify = false;
            FormLoading = false;
        }

        /// <summary>
        /// Loads a DParent into the fields and shows Save. Text values are copied as returned, and
        /// each combo moves to index 1 only when its stored flag is true.
        /// </summary>
        public void FillEdit1(DParent DP0)
        {
            FormLoading = true;
            BSave0.Visible = true;
            TShipper0.Text = DP0.GetShipperRaw();
            TConsignee0.Text = DP0.GetConsigneeRaw();
            TAirWaybill0.Text = DP0.GetAirWayBillNo();
            TShipRefNum0.Text = DP0.GetShipRefNum();

            // Both combos are reset to 0 first, so a false flag leaves the default even if the
            // previous declaration had set index 1.
            CBRadio0.SelectedIndex = 0;
            CBCargoOnly0.SelectedIndex = 0;

            TDepartAir0.Text = DP0.GetDepartAir();
            TDestAir0.Text = DP0.GetDestAir();
            if (DP0.GetRadioCheck())
                CBRadio0.SelectedIndex = 1;
            if (DP0.GetCargoCheck())
                CBCargoOnly0.SelectedIndex = 1;
            // Must come after the text assignments, since each of them fired a handler that set
            // the unsaved notice.
            MF0.ShowSaveNotify = false;
            FormLoading = false;
        }

        /// <summary>
        /// Shipper and Consignee must be between 1 and 255 characters after trimming; the other
        /// four fields are optional, up to 50 characters. For example, a shipper of three spaces
        /// trims to length 0 and gets the blank error, and 256 letters gets the too-long error.
        /// Passing "" to SetError clears a field's error.
        /// </summary>
        public void FormChecks()
        {
            //--- Shipper
            if (TShipper0.Text.Trim().Length == 0)
            {
                EP0.SetError(TShipper0, "Blank entries for Shipper are not allowed.");
                TShipper0.BackColor = Color.Yellow;
            }
            else if (TShipper0.Text.Trim().Length > 255)
            {
                EP0.SetError(TShipper0, "Shipper entry too long. (255 characters max).");
                TShipper0.BackColor = Color.Yellow;
            }
            else
            {
                EP0.SetError(TShipper0, "");
                TShipper0.BackColor = Color.White;
            }
            
            //--- Consignee
            if (TConsignee0.Text.Trim().Length == 0)
            {
                EP0.SetError(TConsignee0, "Blank entries for Consignee are not allowed.");
                TConsignee0.BackColor = Color.Yellow;
            }
            else if (TConsignee0.Text.Trim().Length > 255)
            {
                EP0.SetError(TConsignee0, "Consignee entry too long. (255 characters max).");
                TConsignee0.BackColor = Color.Yellow;
            }
            else
            {
                EP0.SetError(TConsignee0, "");
                TConsignee0.BackColor = Color.White;
            }

            // Optional fields have no blank check, only the 50-character limit.
            if (TAirWaybill0.Text.Trim().Length > 50)
            {
                EP0.SetError(TAirWaybill0, "Air Waybill No. entry too long. (50 characters max).");
                TAirWaybill0.BackColor = Color.Yellow;
            }
            else
            {
                EP0.SetError(TAirWaybill0, "");
                TAirWaybill0.BackColor = Color.White;
            }

            if (TShipRefNum0.Text.Trim().Length > 50)
            {
                EP0.SetError(TShipRefNum0, "Shipper's Reference Number entry too long. (50 characters max).");
                TShipRefNum0.BackColor = Color.Yellow;
            }
            else
            {
                EP0.SetError(TShipRefNum0, "");
                TShipRefNum0.BackColor = Color.White;
            }

            if (TDepartAir0.Text.Trim().Length > 50)
            {
                EP0.SetError(TDepartAir0, "Airport of Departure entry too long. (50 characters max).");
                TDepartAir0.BackColor = Color.Yellow;
            }
            else
            {
                EP0.SetError(TDepartAir0, "");
                TDepartAir0.BackColor = Color.White;
            }

            if (TDestAir0.Text.Trim().Length > 50)
            {
                EP0.SetError(TDestAir0, "Airport of Destination entry too long. (50 characters max).");
                TDestAir0.BackColor = Color.Yellow;
            }
            else
            {
                EP0.SetError(TDestAir0, "");
                TDestAir0.BackColor = Color.White;
            }
            // The cargo check must run first: SetCBRadioErrors returns early when the cargo combo
            // already has an error.
            SetCBPassCargoErrors();
            SetCBRadioErrors();
        }

        /// <summary>
        /// Clears every error mark and colour without re-validating; the combos go back to system
        /// colours instead of white.
        /// </summary>
        public void UnSetErrors()
        {
            EP0.SetError(TShipper0, "");
            TShipper0.BackColor = Color.White;

            EP0.SetError(TConsignee0, "");
            TConsignee0.BackColor = Color.White;

            EP0.SetError(TAirWaybill0, "");
            TAirWaybill0.BackColor = Color.White;

            EP0.SetError(TShipRefNum0, "");
            TShipRefNum0.BackColor = Color.White;

            EP0.SetError(TDepartAir0, "");
            TDepartAir0.BackColor = Color.White;

            EP0.SetError(TDestAir0, "");
            TDestAir0.BackColor = Color.White;

            EP0.SetError(CBCargoOnly0, "");
            CBCargoOnly0.BackColor = SystemColors.Window;
            CBCargoOnly0.ForeColor = SystemColors.WindowText;

            EP0.SetError(CBRadio0, "");
            CBRadio0.BackColor = SystemColors.Window;
            CBRadio0.ForeColor = SystemColors.WindowText;
        }

        /// <summary>
        /// Does not validate; it only reports the state left by the last FormChecks or combo check,
        /// so call those first.
        /// </summary>
        public bool CheckForErrors()
        {
            if (EP0.GetError(TShipper0) != "" || EP0.GetError(TConsignee0) != "" ||
                EP0.GetError(TAirWaybill0) != "" || EP0.GetError(TShipRefNum0) != "" ||
                EP0.GetError(TDepartAir0) != "" || EP0.GetError(TDestAir0) != "" ||
                EP0.GetError(CBCargoOnly0) != "" || EP0.GetError(CBRadio0) != "") return true;
            return false;
        }

        /// <summary>
        /// Copies the trimmed field values into the declaration. Index 0 gives a false flag and any
        /// other index gives true. No validation happens here; BSave0Click runs MF0.CheckErrors
        /// before calling it.
        /// </summary>
        public void SetUpdatedValues(DParent DP0)
        {
            DP0.SetShipper(TShipper0.Text.Trim());
            DP0.SetConsignee(TConsignee0.Text.Trim());
            DP0.SetAirWayBillNo(TAirWaybill0.Text.Trim());
            DP0.SetShipRefNum(TShipRefNum0.Text.Trim());

            DP0.SetDepartAir(TDepartAir0.Text.Trim());
            DP0.SetDestAir(TDestAir0.Text.Trim());

            if (CBRadio0.SelectedIndex == 0)
                DP0.SetRadioCheck(false);
            else
                DP0.SetRadioCheck(true);

            if (CBCargoOnly0.SelectedIndex == 0)
                DP0.SetCargoCheck(false);
            else
                DP0.SetCargoCheck(true);
        }

        /// <summary>
        /// Clears this combo's error and the grid shading, then runs the passenger or cargo-only
        /// check against the grid and the goods list on MF0.DGL0.
        /// </summary>
        public void SetCBPassCargoErrors()
        {
            EP0.SetError(CBCargoOnly0, "");
            CBCargoOnly0.BackColor = SystemColors.Window;
            CBCargoOnly0.ForeColor = SystemColors.WindowText;

            //--- Reset the possible error shading within DG Entries grid
            DAdvancedChecks.ResetEdit2GridBG(MF0.DEdit2.DGDGL0);

            var isPassenger = true;
            if (CBCargoOnly0.SelectedIndex == 1)
            {
                // Cargo-only selection also calls RefillPICB on MF0.DEditDG0 before the check
                // runs.
                MF0.DEditDG0.RefillPICB();
                isPassenger = false;
            }

            string hasErrors;
            if (MF0.declarationsToolStripMenuItem.Text == "Declarations")
            {
                if (isPassenger)
                {
                    // The cargo flag is written into the selected DParent before the check, so the
                    // declaration object follows the combo before any Save.
                    MF0.DSelection0.DP0.SetCargoCheck(false);
                    hasErrors = DAdvancedChecks.CheckInvalidPI(
                        MF0.DSelection0.DP0,MF0.DEdit2.DGDGL0, MF0.DGL0);
                }
                else
                {
                    MF0.DSelection0.DP0.SetCargoCheck(true);
                    hasErrors = DAdvancedChecks.CheckInvalidPICargo(
                        MF0.DSelection0.DP0,MF0.DEdit2.DGDGL0,MF0.DGL0);
                }
            }
            else
            {
                if (isPassenger)
                {
                    MF0.DSelection1.DP0.SetCargoCheck(false);
                    hasErrors = DAdvancedChecks.CheckInvalidPI(
                        MF0.DSelection1.DP0,MF0.DEdit2.DGDGL0,MF0.DGL0);
                }
                else
                {
                    MF0.DSelection1.DP0.SetCargoCheck(true);
                    hasErrors = DAdvancedChecks.CheckInvalidPICargo(
                        MF0.DSelection1.DP0,MF0.DEdit2.DGDGL0,MF0.DGL0);
                }
            }

            // Any non-whitespace text returned by the check means at least one invalid item. The
            // error is the header followed by that text.
            if (hasErrors.Trim().Length > 0)
            {
                EP0.SetError(CBCargoOnly0, PassCargoError0 + hasErrors);
                CBCargoOnly0.BackColor = Color.Yellow;
                CBCargoOnly0.ForeColor = Color.Blue;
                // A message box appears only when the tab control's selected index is above 1;
                // otherwise the error is shown only by the ErrorProvider and the colours.
                if (MF0.DecTabControl0.SelectedIndex > 1) 
                    MessageBox.Show(PassCargoError0 + hasErrors, "Invalid Packages", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Same pattern as the cargo check, but for the radioactive flag. Both branches call the
        /// same check with isRadio and differ only in the flag stored first.
        /// </summary>
        public void SetCBRadioErrors()
        {
            // Skipped while the cargo combo has an error, so the grid shading left by the cargo
            // check is not reset here.
            if (EP0.GetError(CBCargoOnly0) != "")
                return;

            EP0.SetError(CBRadio0, "");
            CBRadio0.BackColor = SystemColors.Window;
            CBRadio0.ForeColor = SystemColors.WindowText;

            //--- Reset the possible error shading within DG Entries grid
            DAdvancedChecks.ResetEdit2GridBG(MF0.DEdit2.DGDGL0);

            var isRadio = false;
            if (CBRadio0.SelectedIndex == 1)
                isRadio = true;

            string hasErrors;
            if (MF0.declarationsToolStripMenuItem.Text == "Declarations")
            {
                if (isRadio)
                {
                    MF0.DSelection0.DP0.SetRadioCheck(true);
                    hasErrors = DAdvancedChecks.CheckInvalidRadioActive(
                        MF0.DSelection0.DP0,MF0.DEdit2.DGDGL0, isRadio);
                }
                else
                {
                    MF0.DSelection0.DP0.SetRadioCheck(false);
                    hasErrors = DAdvancedChecks.CheckInvalidRadioActive(
                        MF0.DSelection0.DP0,MF0.DEdit2.DGDGL0, isRadio);
                }
            }
            else
            {
                if (isRadio)
                {
                    MF0.DSelection1.DP0.SetRadioCheck(true);
                    hasErrors = DAdvancedChecks.CheckInvalidRadioActive(
                        MF0.DSelection1.DP0,MF0.DEdit2.DGDGL0, isRadio);
                }
                else
                {
                    MF0.DSelection1.DP0.SetRadioCheck(false);
                    hasErrors = DAdvancedChecks.CheckInvalidRadioActive(
                        MF0.DSelection1.DP0,MF0.DEdit2.DGDGL0, isRadio);
                }
            }

            if (hasErrors.Trim().Length > 0)
            {
                EP0.SetError(CBRadio0, RadioError0 + hasErrors);
                CBRadio0.BackColor = Color.Yellow;
                CBRadio0.ForeColor = Color.Blue;
                if (MF0.DecTabControl0.SelectedIndex > 1)
                    MessageBox.Show(RadioError0 + hasErrors, "Invalid Packages", MessageBoxButtons.OK);
            }
        }
        #endregion

        #region --- Button Events ---
        //--- Opens the print settings tab
        void BPrintSettings0Click(object sender, EventArgs e)
        {
            // Uses a local MF0 taken from ParentForm, which hides the field of the same name.
            // Settings key "1" and the current tab index are passed on.
            var MF0 = (MainForm) ParentForm;
            MF0.DPrintSettings0.InitSettings("1", MF0.DecTabControl0.SelectedIndex);
            MF0.DecTabControl0.TabPages.Add(MF0.PrintSettingsTab0);
            // TabPages.Count - 1 selects the page that was just added.
            MF0.DecTabControl0.SelectedIndex = MF0.DecTabControl0.TabPages.Count - 1;
        }

        void BSPVar0Click(object sender, EventArgs e)
        {
            // Builds the special provisions/variations tree for the declaration or template,
            // whichever is active, then adds and selects its tab.
            var MF0 = (MainForm) ParentForm;
            if (MF0.declarationsToolStripMenuItem.Text == "Declarations")
                MF0.VarRef0.InitTreeNodes(MF0.DGL0,MF0.DSelection0.DP0);
            else
                MF0.VarRef0.InitTreeNodes(MF0.DGL0,MF0.DSelection1.DP0);
            MF0.DecTabControl0.TabPages.Add(MF0.SPVarTab0);
            MF0.DecTabControl0.SelectedIndex = MF0.DecTabControl0.TabPages.Count - 1;
        }

        /// <summary>
        /// Saves only when MF0.CheckErrors returns false. It stamps the current version, copies
        /// this part and the DEdit3 part into the DParent, then writes with UpdateSQLite.
        /// </summary>
        void BSave0Click(object sender, EventArgs e)
        {
            if (!MF0.CheckErrors())
            {
                UpdateSQLite USQL0;
                if (MF0.declarationsToolStripMenuItem.Text == "Declarations")
                {
                    MF0.DSelection0.DP0.SetCurrentIATAVer();
                    // Goes through MF0.DEdit1, not this instance, to copy this part's values.
                    MF0.DEdit1.SetUpdatedValues(MF0.DSelection0.DP0);
                    MF0.DEdit3.SetUpdatedValues(MF0.DSelection0.DP0);
                    USQL0 = new UpdateSQLite(MF0.DSelection0.DP0,
                        new DSettings(), new DUsers());
                }
                else
                {
                    MF0.DSelection1.DP0.SetCurrentIATAVer();
                    MF0.DEdit1.SetUpdatedValues(MF0.DSelection1.DP0);
                    MF0.DEdit3.SetUpdatedValues(MF0.DSelection1.DP0);
                    USQL0 = new UpdateSQLite(MF0.DSelection1.DP0,
                        new DSettings(), new DUsers());
                }

                // Any non-whitespace text from SQLUpdate counts as a failure. An error window
                // opens and the main form is disabled.
                var Err = USQL0.SQLUpdate();
                if (Err.Trim().Length > 0)
                {
                    var DErr0 = new DecError(MF0, Err);
                    DErr0.Show();
                    MF0.Enabled = false;
                }
                else
                {
                    // On success the main form receives the ID from GetDecID, the unsaved notice
                    // is cleared, and tab 0 or tab 1 is selected depending on the mode.
                    MF0.SetUpdatedValues(USQL0.GetDecID());
                    MF0.ShowSaveNotify = false;
                    if (MF0.declarationsToolStripMenuItem.Text == "Declarations")
                        MF0.DecTabControl0.SelectTab(0);
                    else
                        MF0.DecTabControl0.SelectTab(1);
                }
            }
            else
            {
                // The wording depends on whether a declaration or a template is being edited.
                if (MF0.declarationsToolStripMenuItem.Text == "Declarations")
                    MessageBox.Show("Errors were found in this Declaration", "Errors Found.");
                else
                    MessageBox.Show("Errors were found in this Template", "Errors Found.");
            }
        }

        //--- Prints the currently selected declaration
        void BPrint0Click(object sender, EventArgs e)
        {
            // Printing goes ahead only if MF0.SaveDeclarationToPrint returns true.
            if (MF0.SaveDeclarationToPrint())
            {
                try
                {
                    // Uses settings key "1", the same key the print settings tab is opened with.
                    var DSettings0 = new DSettings("1");
                    var DecPrint0 = new DecPrint();
                    if (MF0.declarationsToolStripMenuItem.Text == "Declarations")
                        DecPrint0.PrintCurrentlySelectedDeclaration(MF0.DSelection0.DP0, DSettings0, MF0.DGL0);
                    else
                        DecPrint0.PrintCurrentlySelectedDeclaration(MF0.DSelection1.DP0, DSettings0, MF0.DGL0);
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    // Any exception while printing flags a print error and opens the print
                    // settings tab with key "1", so the user lands on the settings.
                    MF0.DPrintSettings0.SetPrintError();
                    MF0.DPrintSettings0.InitSettings("1", MF0.DecTabControl0.SelectedIndex);
                    MF0.DecTabControl0.TabPages.Add(MF0.PrintSettingsTab0);
                    MF0.DecTabControl0.SelectedIndex = MF0.DecTabControl0.TabPages.Count - 1;
                }
            }
        }
        #endregion

        #region --- Event Handlers ---
        /// <summary>
        /// The text handlers do not check FormLoading. Any text change, including one made by
        /// FillEdit1, sets the unsaved notice.
        /// </summary>
        void TShipper0TextChanged(object sender, EventArgs e)
        {
            MF0.ShowSaveNotify = true;
        }

        void TConsignee0TextChanged(object sender, EventArgs e)
        {
            MF0.ShowSaveNotify = true;
        }

        void TAirWaybill0TextChanged(object sender, EventArgs e)
        {
            MF0.ShowSaveNotify = true;
        }

        void TShipRefNum0TextChanged(object sender, EventArgs e)
        {
            MF0.ShowSaveNotify = true;
        }

        void CBCargoOnly0SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns during loading, so FillEdit1's index changes neither run the check nor set
            // the unsaved notice.
            if (FormLoading) return;
            MF0.ShowSaveNotify = true;
            SetCBPassCargoErrors();
        }

        void TDepartAir0TextChanged(object sender, EventArgs e)
        {
            MF0.ShowSaveNotify = true;
        }

        void TDestAir0TextChanged(object sender, EventArgs e)
        {
            MF0.ShowSaveNotify = true;
        }

        void CBRadio0SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns during loading, like the cargo handler; otherwise it marks the form unsaved
            // and re-runs only the radioactive check.
            if (FormLoading) return;
            MF0.ShowSaveNotify = true;
            SetCBRadioErrors();
        }
        #endregion

        #region WinForm Designer
        /// <summary>
        /// EP0 and TT0 are created with the components container, so disposing it releases both.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout in a table: two 40-pixel side columns around four equal percentage
        /// columns, and 13 rows with a stretching percentage row under the notices. It adds the
        /// combo items in the order the index checks depend on and wires every change and click
        /// handler named above.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DGBox0 = new System.Windows.Forms.GroupBox();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            LShipper0 = new System.Windows.Forms.Label();
            LConsignee0 = new System.Windows.Forms.Label();
            TShipper0 = new System.Windows.Forms.TextBox();
            TConsignee0 = new System.Windows.Forms.TextBox();
            LAirWaybill0 = new System.Windows.Forms.Label();
            LShipRefNum0 = new System.Windows.Forms.Label();
            TAirWaybill0 = new System.Windows.Forms.TextBox();
            TShipRefNum0 = new System.Windows.Forms.TextBox();
            LTowDec0 = new System.Windows.Forms.Label();
            LWarn0 = new System.Windows.Forms.Label();
            LTDetails0 = new System.Windows.Forms.Label();
            LTDetails1 = new System.Windows.Forms.Label();
            LDepartAir0 = new System.Windows.Forms.Label();
            LRadio0 = new System.Windows.Forms.Label();
            CBRadio0 = new System.Windows.Forms.ComboBox();
            TDepartAir0 = new System.Windows.Forms.TextBox();
            CBCargoOnly0 = new System.Windows.Forms.ComboBox();
            LDestAir0 = new System.Windows.Forms.Label();
            TDestAir0 = new System.Windows.Forms.TextBox();
            BSave0 = new System.Windows.Forms.Button();
            BPrint0 = new System.Windows.Forms.Button();
            BPrintSettings0 = new System.Windows.Forms.Button();
            BSPVar0 = new System.Windows.Forms.Button();
            LHeader0 = new System.Windows.Forms.Label();
            EP0 = new System.Windows.Forms.ErrorProvider(components);
            TT0 = new System.Windows.Forms.ToolTip(components);
            DGBox0.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(EP0)).BeginInit();
            SuspendLayout();
            // 
            // DGBox0
            // 
            DGBox0.AutoSize = true;
            DGBox0.Controls.Add(tableLayoutPanel1);
            DGBox0.Dock = System.Windows.Forms.DockStyle.Fill;
            DGBox0.Location = new System.Drawing.Point(0, 0);
            DGBox0.Name = "DGBox0";
            DGBox0.Size = new System.Drawing.Size(822, 501);
            DGBox0.TabIndex = 0;
            DGBox0.TabStop = false;
            DGBox0.Text = "Part 1";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 6;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel1.Controls.Add(this.LShipper0, 1, 1);
            tableLayoutPanel1.Controls.Add(this.LConsignee0, 1, 5);
            tableLayoutPanel1.Controls.Add(this.TShipper0, 1, 2);
            tableLayoutPanel1.Controls.Add(this.TConsignee0, 1, 6);
            tableLayoutPanel1.Controls.Add(this.LAirWaybill0, 3, 1);
            tableLayoutPanel1.Controls.Add(this.LShipRefNum0, 3, 3);
            tableLayoutPanel1.Controls.Add(this.TAirWaybill0, 3, 2);
            tableLayoutPanel1.Controls.Add(this.TShipRefNum0, 3, 4);
            tableLayoutPanel1.Controls.Add(this.LTowDec0, 1, 7);
            tableLayoutPanel1.Controls.Add(this.LWarn0, 3, 7);
            tableLayoutPanel1.Controls.Add(this.LTDetails0, 1, 8);
            tableLayoutPanel1.Controls.Add(this.LTDetails1, 1, 9);
            tableLayoutPanel1.Controls.Add(this.LDepartAir0, 2, 9);
            tableLayoutPanel1.Controls.Add(this.LRadio0, 4, 9);
            tableLayoutPanel1.Controls.Add(this.CBRadio0, 4, 10);
            tableLayoutPanel1.Controls.Add(this.TDepartAir0, 2, 10);
            tableLayoutPanel1.Controls.Add(this.CBCargoOnly0, 1, 10);
            tableLayoutPanel1.Controls.Add(this.LDestAir0, 1, 11);
            tableLayoutPanel1.Controls.Add(this.TDestAir0, 2, 11);
            tableLayoutPanel1.Controls.Add(this.BSave0, 1, 12);
            tableLayoutPanel1.Controls.Add(this.BPrint0, 2, 12);
            tableLayoutPanel1.Controls.Add(this.BPrintSettings0, 3, 12);
            tableLayoutPanel1.Controls.Add(this.BSPVar0, 4, 12);
            tableLayoutPanel1.Controls.Add(this.LHeader0, 1, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 13;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            tableLayoutPanel1.Size = new System.Drawing.Size(816, 482);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // LShipper0
            // 
            this.LShipper0.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.LShipper0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.LShipper0.Location = new System.Drawing.Point(43, 27);
            this.LShipper0.Name = "LShipper0";
            this.LShipper0.Size = new System.Drawing.Size(100, 23);
            this.LShipper0.TabIndex = 0;
            this.LShipper0.Text = "Shipper:";
            this.LShipper0.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // LConsignee0
            // 
            this.LConsignee0.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.LConsignee0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.LConsignee0.Location = new System.Drawing.Point(43, 125);
            this.LConsignee0.Name = "LConsignee0";
            this.LConsignee0.Size = new System.Drawing.Size(146, 20);
            this.LConsignee0.TabIndex = 1;
            this.LConsignee0.Text = "Consignee:";
            this.LConsignee0.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // TShipper0
            // 
            tableLayoutPanel1.SetColumnSpan(this.TShipper0, 2);
            this.TShipper0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TShipper0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TShipper0.Location = new System.Drawing.Point(43, 53);
            this.TShipper0.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.TShipper0.Multiline = true;
            this.TShipper0.Name = "TShipper0";
            tableLayoutPanel1.SetRowSpan(this.TShipper0, 3);
            this.TShipper0.Size = new System.Drawing.Size(362, 72);
            this.TShipper0.TabIndex = 2;
            this.TShipper0.TextChanged += new System.EventHandler(this.TShipper0TextChanged);
            // 
            // TConsignee0
            // 
            tableLayoutPanel1.SetColumnSpan(this.TConsignee0, 2);
            this.TConsignee0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TConsignee0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TConsignee0.Location = new System.Drawing.Point(43, 148);
            this.TConsignee0.Multiline = true;
            this.TConsignee0.Name = "TConsignee0";
            this.TConsignee0.Size = new System.Drawing.Size(362, 74);
            this.TConsignee0.TabIndex = 3;
            this.TConsignee0.TextChanged += new System.EventHandler(this.TConsignee0TextChanged);
            // 
            // LAirWaybill0
            // 
            this.LAirWaybill0.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.LAirWaybill0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.LAirWaybill0.Location = new System.Drawing.Point(411, 27);
            this.LAirWaybill0.Name = "LAirWaybill0";
            this.LAirWaybill0.Size = new System.Drawing.Size(178, 23);
            this.LAirWaybill0.TabIndex = 4;
            this.LAirWaybill0.Text = "Air Waybill Number:";
            this.LAirWaybill0.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // LShipRefNum0
            // 
            tableLayoutPanel1.SetColumnSpan(this.LShipRefNum0, 2);
            this.LShipRefNum0.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.LShipRefNum0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.LShipRefNum0.Location = new System.Drawing.Point(411, 76);
            this.LShipRefNum0.Name = "LShipRefNum0";
            this.LShipRefNum0.Size = new System.Drawing.Size(362, 22);
            this.LShipRefNum0.TabIndex = 5;
            this.LShipRefNum0.Text = "Shipper\'s Reference Number (Optional):";
            this.LShipRefNum0.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // TAirWaybill0
            // 
            tableLayoutPanel1.SetColumnSpan(this.TAirWaybill0, 2);
            this.TAirWaybill0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TAirWaybill0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TAirWaybill0.Location = new System.Drawing.Point(411, 53);
            this.TAirWaybill0.Name = "TAirWaybill0";
            this.TAirWaybill0.Size = new System.Drawing.Size(362, 22);
            this.TAirWaybill0.TabIndex = 4;
            this.TAirWaybill0.TextChanged += new System.EventHandler(this.TAirWaybill0TextChanged);
            // 
            // TShipRefNum0
            // 
            tableLayoutPanel1.SetColumnSpan(this.TShipRefNum0, 2);
            this.TShipRefNum0.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TShipRefNum0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TShipRefNum0.Location = new System.Drawing.Point(411, 103);
            this.TShipRefNum0.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.TShipRefNum0.Name = "TShipRefNum0";
            this.TShipRefNum0.Size = new System.Drawing.Size(362, 22);
            this.TShipRefNum0.TabIndex = 5;
            this.TShipRefNum0.TextChanged += new System.EventHandler(this.TShipRefNum0TextChanged);
            // 
            // LTowDec0
            // 
            this.LTowDec0.BackColor = System.Drawing.SystemColors.Control;
            tableLayoutPanel1.SetColumnSpan(this.LTowDec0, 2);
            this.LTowDec0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LTowDec0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, 0);
            this.LTowDec0.Location = new System.Drawing.Point(43, 225);
            this.LTowDec0.Name = "LTowDec0";
            this.LTowDec0.Size = new System.Drawing.Size(362, 97);
            this.LTowDec0.TabIndex = 8;
            this.LTowDec0.Text = "\r\n\r\nTwo completed and signed copies of this Declaration must be handed to the operator.\r\n\r\n";
            // 
            // LWarn0
            // 
            this.LWarn0.BackColor = System.Drawing.SystemColors.Control;
            tableLayoutPanel1.SetColumnSpan(this.LWarn0, 2);
            this.LWarn0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LWarn0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.LWarn0.Location = new System.Drawing.Point(411, 225);
            this.LWarn0.Name = "LWarn0";
            this.LWarn0.Size = new System.Drawing.Size(362, 97);
            this.LWarn0.TabIndex = 9;
            this.LWarn0.Text = "WARNING\r\n\r\n\r\nFailure to comply in all respects with the applicable Dangerous Goods " + 
    "Regulations may be in breach of the applicable law.  Subject to legal penalties.";
            // 
            // LTDetails0
            // 
            tableLayoutPanel1.SetColumnSpan(this.LTDetails0, 2);
            this.LTDetails0.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.LTDetails0.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.LTDetails0.Location = new System.Drawing.Point(43, 329);
            this.LTDetails0.Name = "LTDetails0";
            this.LTDetails0.Size = new System.Drawing.Size(362, 23);
            this.LTDetails0.TabIndex = 10;
            this.LTDetails0.Text = "Transport Details";
            // 
            // LTDetails1
            // 
            this.LTDetails1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.LTDetails1.Location = new System.Drawing.Point(43, 352);
            this.LTDetails1.MaximumSize = new System.Drawing.Size(178, 30);
            this.LTDetails1.MinimumSize = new System.Drawing.Size(178, 30);
            this.LTDetails1.Name = "LTDetails1";
            this.LTDetails1.Size = new System.Drawing.Size(178, 30);
            this.LTDetails1.TabIndex = 11;
            this.LTDetails1.Text = "This shipment is within the limitations prescribed for:";
            // 
            // LDepartAir0
            // 
            this.LDepartAir0.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.LDepartAir0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.LDepartAir0.Location = new System.Drawing.Point(227, 364);
            this.LDepartAir0.MinimumSize = new System.Drawing.Size(178, 18);
            this.LDepartAir0.Name = "LDepartAir0";
            this.LDepartAir0.Size = new System.Drawing.Size(178, 18);
            this.LDepartAir0.TabIndex = 12;
            this.LDepartAir0.Text = "Airport of Departure:";
            // 
            // LRadio0
            // 
            this.LRadio0.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.LRadio0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.LRadio0.Location = new System.Drawing.Point(592, 359);
            this.LRadio0.Margin = new System.Windows.Forms.Padding(0);
            this.LRadio0.Name = "LRadio0";
            this.LRadio0.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.LRadio0.Size = new System.Drawing.Size(184, 23);
            this.LRadio0.TabIndex = 13;
            this.LRadio0.Text = "Shipment Type:";
            this.LRadio0.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // CBRadio0
            // 
            this.CBRadio0.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.CBRadio0.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.CBRadio0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CBRadio0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBRadio0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.CBRadio0.FormattingEnabled = true;
            this.CBRadio0.Items.AddRange(new object[] {
            "Non-Radioactive",
            "Radioactive"});
            this.CBRadio0.Location = new System.Drawing.Point(595, 385);
            this.CBRadio0.Name = "CBRadio0";
            this.CBRadio0.Size = new System.Drawing.Size(178, 21);
            this.CBRadio0.TabIndex = 9;
            this.CBRadio0.SelectedIndexChanged += new System.EventHandler(this.CBRadio0SelectedIndexChanged);
            // 
            // TDepartAir0
            // 
            this.TDepartAir0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TDepartAir0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TDepartAir0.Location = new System.Drawing.Point(227, 385);
            this.TDepartAir0.Name = "TDepartAir0";
            this.TDepartAir0.Size = new System.Drawing.Size(178, 21);
            this.TDepartAir0.TabIndex = 7;
            this.TDepartAir0.TextChanged += new System.EventHandler(this.TDepartAir0TextChanged);
            // 
            // CBCargoOnly0
            // 
            this.CBCargoOnly0.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.CBCargoOnly0.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.CBCargoOnly0.BackColor = System.Drawing.SystemColors.Window;
            this.CBCargoOnly0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CBCargoOnly0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBCargoOnly0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.CBCargoOnly0.FormattingEnabled = true;
            this.CBCargoOnly0.Items.AddRange(new object[] {
            "Passenger and Cargo Aircraft",
            "Cargo Aircraft Only"});
            this.CBCargoOnly0.Location = new System.Drawing.Point(43, 385);
            this.CBCargoOnly0.Name = "CBCargoOnly0";
            this.CBCargoOnly0.Size = new System.Drawing.Size(178, 21);
            this.CBCargoOnly0.TabIndex = 6;
            this.CBCargoOnly0.SelectedIndexChanged += new System.EventHandler(this.CBCargoOnly0SelectedIndexChanged);
            // 
            // LDestAir0
            // 
            this.LDestAir0.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.LDestAir0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.LDestAir0.Location = new System.Drawing.Point(43, 412);
            this.LDestAir0.MinimumSize = new System.Drawing.Size(178, 18);
            this.LDestAir0.Name = "LDestAir0";
            this.LDestAir0.Size = new System.Drawing.Size(178, 30);
            this.LDestAir0.TabIndex = 17;
            this.LDestAir0.Text = "Airport of Destination:";
            this.LDestAir0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TDestAir0
            // 
            this.TDestAir0.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TDestAir0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TDestAir0.Location = new System.Drawing.Point(227, 418);
            this.TDestAir0.Name = "TDestAir0";
            this.TDestAir0.Size = new System.Drawing.Size(178, 21);
            this.TDestAir0.TabIndex = 8;
            this.TDestAir0.TextChanged += new System.EventHandler(this.TDestAir0TextChanged);
            // 
            // BSave0
            // 
            this.BSave0.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.BSave0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BSave0.Location = new System.Drawing.Point(119, 454);
            this.BSave0.Margin = new System.Windows.Forms.Padding(0, 3, 30, 3);
            this.BSave0.MinimumSize = new System.Drawing.Size(75, 25);
            this.BSave0.Name = "BSave0";
            this.BSave0.Size = new System.Drawing.Size(75, 25);
            this.BSave0.TabIndex = 19;
            this.BSave0.Text = "Save";
            this.BSave0.UseVisualStyleBackColor = true;
            this.BSave0.Click += new System.EventHandler(this.BSave0Click);
            // 
            // BPrint0
            // 
            this.BPrint0.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.BPrint0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BPrint0.Location = new System.Drawing.Point(254, 454);
            this.BPrint0.Margin = new System.Windows.Forms.Padding(30, 3, 0, 3);
            this.BPrint0.MinimumSize = new System.Drawing.Size(75, 25);
            this.BPrint0.Name = "BPrint0";
            this.BPrint0.Size = new System.Drawing.Size(75, 25);
            this.BPrint0.TabIndex = 20;
            this.BPrint0.Text = "Print";
            this.BPrint0.UseVisualStyleBackColor = true;
            this.BPrint0.Click += new System.EventHandler(this.BPrint0Click);
            // 
            // BPrintSettings0
            // 
            this.BPrintSettings0.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.BPrintSettings0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BPrintSettings0.Location = new System.Drawing.Point(420, 454);
            this.BPrintSettings0.Margin = new System.Windows.Forms.Padding(0, 3, 60, 3);
            this.BPrintSettings0.MinimumSize = new System.Drawing.Size(112, 25);
            this.BPrintSettings0.Name = "BPrintSettings0";
            this.BPrintSettings0.Size = new System.Drawing.Size(112, 25);
            this.BPrintSettings0.TabIndex = 21;
            this.BPrintSettings0.Text = "Print Settings";
            this.BPrintSettings0.UseVisualStyleBackColor = true;
            this.BPrintSettings0.Click += new System.EventHandler(this.BPrintSettings0Click);
            // 
            // BSPVar0
            // 
            this.BSPVar0.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.BSPVar0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BSPVar0.Location = new System.Drawing.Point(592, 454);
            this.BSPVar0.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.BSPVar0.MinimumSize = new System.Drawing.Size(174, 25);
            this.BSPVar0.Name = "BSPVar0";
            this.BSPVar0.Size = new System.Drawing.Size(174, 25);
            this.BSPVar0.TabIndex = 22;
            this.BSPVar0.Text = "Special Provisions/Variations";
            this.BSPVar0.UseVisualStyleBackColor = true;
            this.BSPVar0.Click += new System.EventHandler(this.BSPVar0Click);
            // 
            // LHeader0
            // 
            tableLayoutPanel1.SetColumnSpan(this.LHeader0, 4);
            this.LHeader0.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.LHeader0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.LHeader0.Location = new System.Drawing.Point(43, 0);
            this.LHeader0.Name = "LHeader0";
            this.LHeader0.Size = new System.Drawing.Size(730, 20);
            this.LHeader0.TabIndex = 23;
            this.LHeader0.Text = "Shipper\'s Declaration for Dangerous Goods";
            this.LHeader0.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // EP0
            // 
            this.EP0.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this.EP0.ContainerControl = this;
            // 
            // TT0
            // 
            this.TT0.AutoPopDelay = 50000;
            this.TT0.InitialDelay = 500;
            this.TT0.IsBalloon = true;
            this.TT0.ReshowDelay = 100;
            this.TT0.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.TT0.ToolTipTitle = "DEC Master Info";
            // 
            // DecEdit1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = DECMasterArt.DecMasterBack;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(DGBox0);
            this.DoubleBuffered = true;
            this.Name = "DecEdit1";
            this.Size = new System.Drawing.Size(822, 501);
            DGBox0.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(EP0)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}

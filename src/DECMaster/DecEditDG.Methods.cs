/*
 * Fills, previews, validates and saves one dangerous goods line of the active declaration. The
 * fill routines take a new or stored DChild, bind the list combos from MF0.DGL0 and from DPI0,
 * which is built from the matched list row CurrentDG0, and reselect stored values by matching
 * their display text; manual lines skip the list and get free-text combos. UpdatePreview derives
 * the UN/ID and PSN into the Formatted fields and composes the sequence text, and SaveDGLEntry
 * later reads those fields back. Validation state lives only in EP0's markers: FinalChecks and
 * CheckPIQty set them, CheckForErrors reads them and UnSetErrors clears them. LoadDG is true
 * during a fill so that change handlers raised by it do not prompt.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace DECMaster
{
    public partial class DecEditDG
    {
        #region Methods

        /// <summary>
        /// Attaches each help text to both a label and its input so that hovering over either shows
        /// the same excerpt; the sort radios and their label share one text.
        /// </summary>
        private void RegisterToolTips()
        {
            string OneA0 = @"8.1.6.9 Nature and Quantity of Dangerous Goods

8.1.6.9.1 First Sequence-Identification
Step 1: Enter the UN or ID number from column A.
Step 2: Enter the Proper Shipping Name from column B";
            string OneATextSearch0 = @"Select the order to sort the UN/ID and Proper Shipping Name
combination in the selection box to the right if not in manual mode.";
            string OneB0 = @"Special options for the Proper Shipping Name such as Mixure,
Solution, Waste, Salvage Package, and Molten.";
            string Manual0 = @"Enables Manual mode where the fields are manually filled out and most of the compliance checks for this Dangerous Good entry are disabled.
This is to be used in special cases where normal restrictions are to be relaxed on goods shipped (exceptions) e.g. Competent Authority.

USE AT YOUR OWN RISK!!!";
            string OneB1 = @"8.1.6.9 Nature and Quantity of Dangerous Goods

8.1.6.9.1 First Sequence-Identification
8.1.3.2 Proper Shipping Names that have the ""*"" symbol must be supplemented with their technical or chemical group name as described in 4.1.2.1(d).";
            string SeqExt0 = @"Use this for any infomation needed after the first sequence.

e.g. EPA reportable quantities.";
            string DGInfoLB00 = @"See the information on this DGL entry similar to 
IATA's 4.2 List of Dangerous Goods.";
            string OneC0 = @"8.1.6.9 Nature and Quantity of Dangerous Goods

8.1.6.9.1 First Sequence-Identification
Step 3: Enter the Class or Division number from column C.
Step 4: Any assigned subsidiary hazard class or division number(s) (from column C) must be entered following the numerical hazard class or division and must be enclosed in brackets.";
            string OneD0 = @"8.1.6.9 Nature and Quantity of Dangerous Goods

8.1.6.9.1 First Sequence-Identification
Step 5: Enter the packing group, if appropriate, in upper case Roman numeral.";
            string TwoA0 = @"8.1.6.9 Nature and Quantity of Dangerous Goods

8.1.6.9.2 Second Sequence-Quantity and Type of Packing.
Step 6: Enter the number of packages (of the same type and content) and the type of packaging by name (e.g.fibreboard box) or code (e.g. 4G). Consult 8.1.6.9.2 for additional explanation.

Step 7: Consult 8.1.6.9.2 ""Step 6"" for instructions when using an overpack.";
            string TwoB0 = @"8.1.6.9 Nature and Quantity of Dangerous Goods

8.1.6.9.2 Second Sequence-Quantity and Type of Packing.
Enter the quantity of the Dangerous Good for each packaging.";
            string TwoB1 = @"8.1.6.9 Nature and Quantity of Dangerous Goods

8.1.6.9.2 Second Sequence-Quantity and Type of Packing.
Enter the units of measurement of the Dangerous Good for each packaging.";
            string ThreeA0 = @"8.1.6.9 Nature and Quantity of Dangerous Goods

8.1.6.9.3 Third Sequence-Packing Instructions.
Step 8: Enter the number of the Packing Instruction used from column G, I or K. ""Y"" must precede a Limited Quantity packing instruction number.";
            string FourA0 = @"8.1.6.9 Nature and Quantity of Dangerous Goods

8.1.6.9.4 Fourth Sequence-Authorization.

Consult 8.1.6.9.4 for other possible requirements.";
            string AllInOneB0 = @"Select the All In One package this Dangerous Good belongs in.";
            string OverPackA0 = "Select the OverPack package this Dangerous Good belongs in.\n\r\n\rConsult 8.1.6.9.2 \"Step 6\" for instructions when using an overpack.";
            TT0.SetToolTip(this.UNPSNLabel0, OneA0);
            TT0.SetToolTip(this.UNPSNCB0, OneA0);
            TT0.SetToolTip(this.UNPSNLabel1, OneATextSearch0);
            TT0.SetToolTip(this.PSNSOLB0, OneB0);
            TT0.SetToolTip(this.PSNRadio0, OneATextSearch0);
            TT0.SetToolTip(this.UNIDRadio0, OneATextSearch0);
            TT0.SetToolTip(this.UNIDPSNManualCheckBox0, Manual0);
            TT0.SetToolTip(this.TechPSNLabel0, OneB1);
            TT0.SetToolTip(this.TechPSNTB0, OneB1);
            TT0.SetToolTip(this.SeqExtLabel0, SeqExt0);
            TT0.SetToolTip(this.SeqExtTB0, SeqExt0);
            TT0.SetToolTip(this.DGInfoLB0, DGInfoLB00);
            TT0.SetToolTip(this.ClassDivisionLabel0, OneC0);
            TT0.SetToolTip(this.ClassDivisionCB0, OneC0);
            TT0.SetToolTip(this.PackingGroupLabel0, OneD0);
            TT0.SetToolTip(this.PackingGroupCB0, OneD0);
            TT0.SetToolTip(this.PackQtyLabel0, TwoA0);
            TT0.SetToolTip(this.PackQtyNB0, TwoA0);
            TT0.SetToolTip(this.PackTypeLabel0, TwoA0);
            TT0.SetToolTip(this.PackTypeCB0, TwoA0);
            TT0.SetToolTip(this.QtyPkgLabel0, TwoB0);
            TT0.SetToolTip(this.QtyPackNB0, TwoB0);
            TT0.SetToolTip(this.UnitsLabel0, TwoB1);
            TT0.SetToolTip(this.UnitsCB0, TwoB1);
            TT0.SetToolTip(this.AuthLabel0, FourA0);
            TT0.SetToolTip(this.AuthCB0, FourA0);
            TT0.SetToolTip(this.PILabel0, ThreeA0);
            TT0.SetToolTip(this.PICB0, ThreeA0);
            TT0.SetToolTip(this.AllInOneLabel0, AllInOneB0);
            TT0.SetToolTip(this.AllInOneCB0, AllInOneB0);
            TT0.SetToolTip(this.OverPackLabel0, OverPackA0);
            TT0.SetToolTip(this.OverPackCB0, OverPackA0);
        }

        /// <summary>
        /// WS_EX_COMPOSITED makes Windows paint this control and all its children bottom to top in
        /// one double-buffered pass, which cuts flicker from the many child controls over the
        /// stretched background image.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Supplies MF0 after construction. The parameterless constructor reads ParentForm, which
        /// is still null for a control not yet placed on a form.
        /// </summary>
        public void SetMainForm(MainForm MF)
        {
            MF0 = MF;
        }

        /// <summary>
        /// Q of the line as stored: its quantity divided by the maximum DPI0 allows for its
        /// instruction and packing group in the current cargo mode. For 2 per package and a maximum
        /// of 5, Q is 0.4. A zero maximum or a failing lookup throws and leaves Q at 0.
        /// </summary>
        public void SetCurrentQ()
        {
            try
            {
                CurrentQ0 = CurrentChild0.GetQty() / (DPI0.MaxQuantityForPI(CurrentChild0.GetPI(), CurrentChild0.GetPG(), IsCargoAirOnly()));
            }
            catch (Exception e)
            {
                e.ToString();
                CurrentQ0 = 0;
            }
        }

        /// <summary>
        /// Prepares the editor for a new line. AddNew0 makes SaveDGLEntry insert rather than
        /// update, and LoadDG keeps handlers raised by the fill from prompting or switching modes.
        /// CurrentChild0 is replaced before FillOverPackAIO because selection changes in those
        /// combos write into it. The first list row becomes the default UN/ID and PSN.
        /// </summary>
        public void FillEditDG()
        {
            AddNew0 = true;
            LoadDG = true;
            PreviewTB0.Text = "";
            // The cargo-only warning label shows only when the shipment is not already cargo only.
            if (!IsCargoAirOnly())
            {
                CargoOnlyLabel0.Visible = true;
            }
            else
            {
                CargoOnlyLabel0.Visible = false;
            }
            CurrentChild0 = new DChild();
            // When the value changes, the checkbox handler runs with LoadDG true: unticked it
            // returns, ticked it switches to free-form filling.
            if (CurrentChild0.GetSkipValidate().Equals(1))
            {
                UNIDPSNManualCheckBox0.Checked = true;
            }
            else
            {
                UNIDPSNManualCheckBox0.Checked = false;
            }
            DPSNP0.FillPSNOptions(CurrentChild0);
            SeqExtTB0.Text = "";
            QtyPackNB0.Value = 1;
            FillOverPackAIO();
            FillPackageList();
            FillPSNCB();
            UNPSNCB0.SelectedIndex = 0;
            // Resolved here from the selected row, so CurrentDG0 is set whether or not setting
            // index 0 raised the selection handler.
            CurrentDG0 = SetCurrentDG();
            if (UNIDPSNManualCheckBox0.Checked)
            {
                // FillEditDGFreeForm clears LoadDG and the error markers itself before this early
                // return.
                FillEditDGFreeForm();
                UpdatePreview();
                return;
            }
            else
            {
                // Restores the list-only styles that a free-form fill switched to editable
                // DropDown.
                ClassDivisionCB0.DropDownStyle = ComboBoxStyle.DropDownList;
                PackingGroupCB0.DropDownStyle = ComboBoxStyle.DropDownList;
                PackTypeCB0.DropDownStyle = ComboBoxStyle.DropDownList;
                UnitsCB0.DropDownStyle = ComboBoxStyle.DropDownList;
                PICB0.DropDownStyle = ComboBoxStyle.DropDownList;

                DPI0 = new DPackInstructions(CurrentDG0);
                SetupDGOptions();

                SetCurrentQ();

                UNPSNLabel1.Enabled = true;
                UNIDRadio0.Enabled = true;
                PSNRadio0.Enabled = true;
                PackQtyLabel0.Enabled = true;
                PackQtyNB0.Enabled = true;
                PackTypeLabel0.Enabled = true;
                PackTypeCB0.Enabled = true;

                // A new line's unit and PI are in the combos, not in the empty CurrentChild0.
                UpdatePreview();
            }
            // Cleared last, because preview refreshes during the fill set ShowDGEditSave and
            // checks raised markers that a freshly filled form should not show.
            LoadDG = false;
            ShowDGEditSave = false;
            UnSetErrors();
        }

        /// <summary>
        /// Loads a stored line for editing; AddNew0 false makes SaveDGLEntry update it. Manual
        /// lines go to the free-form fill. List lines rebind every combo, resolve the stored UN/ID
        /// and PSN to a list row, and reselect each stored value by its text.
        /// </summary>
        public void FillEditDG(DChild DC0)
        {
            AddNew0 = false;
            LoadDG = true;
            PreviewTB0.Text = "";
            if (!IsCargoAirOnly())
            {
                CargoOnlyLabel0.Visible = true;
            }
            else
            {
                CargoOnlyLabel0.Visible = false;
            }
            CurrentChild0 = DC0;
            if (CurrentChild0.GetSkipValidate().Equals(1))
            {
                UNIDPSNManualCheckBox0.Checked = true;
            }
            else
            {
                UNIDPSNManualCheckBox0.Checked = false;
            }

            if (UNIDPSNManualCheckBox0.Checked)
            {
                FillEditDGFreeForm();
                UpdatePreview();
                ShowDGEditSave = false;
                return;
            }
            else
            {
                ClassDivisionCB0.DropDownStyle = ComboBoxStyle.DropDownList;
                PackingGroupCB0.DropDownStyle = ComboBoxStyle.DropDownList;
                PackTypeCB0.DropDownStyle = ComboBoxStyle.DropDownList;
                UnitsCB0.DropDownStyle = ComboBoxStyle.DropDownList;
                PICB0.DropDownStyle = ComboBoxStyle.DropDownList;

                DPSNP0.FillPSNOptions(CurrentChild0);
                QtyPackNB0.Value = 1;
                FillOverPackAIO();
                FillPackageList();
                FillPSNCB();
                // Matches the stored UN/ID and PSN rather than the combo selection, and prefers a
                // row whose instruction columns hold the stored instruction.
                CurrentDG0 = SetCurrentDGEdit();
                DPI0 = new DPackInstructions(CurrentDG0);
                SetupDGOptions();
                UNPSNLabel1.Enabled = true;
                UNIDRadio0.Enabled = true;
                PSNRadio0.Enabled = true;

                // Selects the list row whose cleaned text is the PSN followed by the UN/ID in
                // brackets, or that text plus a "[by unit]" suffix with the stored unit. The
                // Formatted values come from the last preview refresh.
                FindUNPSN(FormattedPSN + " (" + FormattedUNID + ")", DC0.GetQUnit(), FormattedPSNExt);
                TechPSNTB0.Text = DC0.GetTechName();
                SeqExtTB0.Text = DC0.GetPSNExt();
                FindPG(DC0.GetPG());
                // A stored count of 0, as saved for a line inside an All In One, is below
                // PackQtyNB0's minimum of 1. NumericUpDown then throws, and the count keeps its
                // previous value.
                try
                {
                    PackQtyNB0.Value = DC0.GetQX();
                }
                catch (Exception e)
                {
                    e.ToString();
                }
                FindPackType(DC0.GetQPkg());
                // QtyPackNB0 accepts values from 0.01 upward, so a stored 0 would throw; 1 is used
                // instead.
                if (DC0.GetQty() > 0)
                {
                    QtyPackNB0.Value = DC0.GetQty();
                }
                else
                {
                    QtyPackNB0.Value = 1;
                }
                FindUnits(DC0.GetQUnit());
                FindPI(DC0.GetPI());
                SetCurrentQ();
                AuthCB0.Text = DC0.GetAuth();
                FindAllInOne(DC0);
                FindOverPack(DC0);
                // Selecting the stored All In One raises its handler, which can mark the line's
                // All In One as changed; the mark is cleared because loading changes nothing.
                CurrentChild0.ResetSetAllChanged();
                // Set here as well, since the handler runs only when the index actually changes.
                if (AllInOneCB0.SelectedIndex > 0)
                {
                    PackQtyLabel0.Enabled = false;
                    PackQtyNB0.Enabled = false;
                    PackTypeLabel0.Enabled = false;
                    PackTypeCB0.Enabled = false;
                }
                else
                {
                    PackQtyLabel0.Enabled = true;
                    PackQtyNB0.Enabled = true;
                    PackTypeLabel0.Enabled = true;
                    PackTypeCB0.Enabled = true;
                }
                // UpdatePreview(true) builds the text from the stored unit and instruction rather
                // than the combos, and does not mark the form as changed.
                FinalChecks();
                UpdatePreview(true);
            }
            LoadDG = false;
            ShowDGEditSave = false;
            UnSetErrors();
        }

        /// <summary>
        /// Free-form fill for manual lines. Every combo becomes an editable DropDown with its list
        /// removed and shows the stored text as it is. UNPSNCB0 gets "UNID PSN", the shape
        /// SetFormattedPSNUNID parses back, such as "UN1234 SOME NAME". DPI0 is replaced with an
        /// empty instance because no list row backs the line.
        /// </summary>
        public void FillEditDGFreeForm()
        {
            LoadDG = true;
            CargoOnlyLabel0.Visible = false;
            ClassDivisionCB0.DropDownStyle = ComboBoxStyle.DropDown;
            PackingGroupCB0.DropDownStyle = ComboBoxStyle.DropDown;
            PackTypeCB0.DropDownStyle = ComboBoxStyle.DropDown;
            UnitsCB0.DropDownStyle = ComboBoxStyle.DropDown;
            PICB0.DropDownStyle = ComboBoxStyle.DropDown;

            UNPSNCB0.DataSource = null;
            UNPSNCB0.Items.Clear();
            UNPSNCB0.Text = CurrentChild0.GetUNID() + " " + CurrentChild0.GetPSN();
            SeqExtTB0.Text = CurrentChild0.GetPSNExt();
            DPSNP0.FillPSNOptions(CurrentChild0);

            ClassDivisionCB0.DataSource = null;
            ClassDivisionCB0.Items.Clear();
            ClassDivisionCB0.Text = CurrentChild0.GetClassDiv();

            // Packing group and instruction are enabled, so the preview includes the packing group
            // text and CheckPIQty does not report the line as not shippable.
            PackingGroupCB0.Enabled = true;
            DPI0 = new DPackInstructions();
            PackingGroupCB0.DataSource = null;
            PackingGroupCB0.Text = CurrentChild0.GetPG();

            PackTypeCB0.DataSource = null;
            PackTypeCB0.Items.Clear();
            PackTypeCB0.Text = CurrentChild0.GetQPkg();

            if (CurrentChild0.GetQty() > 0)
            {
                QtyPackNB0.Value = CurrentChild0.GetQty();
            }
            else
            {
                QtyPackNB0.Value = 1;
            }

            if (CurrentChild0.GetQX() > 0)
            {
                PackQtyNB0.Value = CurrentChild0.GetQX();
            }
            else
            {
                PackQtyNB0.Value = 1;
            }

            UnitsCB0.DataSource = null;
            UnitsCB0.Text = CurrentChild0.GetQUnit();

            PICB0.Enabled = true;
            PICB0.DataSource = null;
            PICB0.Items.Clear();
            PICB0.Text = CurrentChild0.GetPI();

            TechPSNLabel0.Enabled = true;
            TechPSNTB0.Enabled = true;
            TechPSNTB0.Text = CurrentChild0.GetTechName();
            AuthCB0.Text = CurrentChild0.GetAuth();

            // The sort order applies only to the list, so its controls are disabled.
            UNPSNLabel1.Enabled = false;
            UNIDRadio0.Enabled = false;
            PSNRadio0.Enabled = false;
            
            // The All In One and overpack lists are still bound from the parent, so packages can
            // be chosen in manual mode as well.
            FillOverPackAIO();
            FindAllInOne(CurrentChild0);
            FindOverPack(CurrentChild0);
            UpdatePreview();
            LoadDG = false;
            ShowDGEditSave = false;
            UnSetErrors();
        }

        private void FillPSNCB()
        {
            FillPSNCB("", "");
        }

        /// <summary>
        /// Rebinds UNPSNCB0 to the list in the chosen order while keeping the selected row. The
        /// current row's record ID is read first; when the selection cannot be read,
        /// CurSelectedValue from the last selection stands in. After the rebind the row with that
        /// ID is reselected, and an ID of 0 leaves the binding's default selection.
        /// </summary>
        private void FillPSNCB(string Search0, string Units0)
        {
            int SelectedValue0 = 0;
            /*
             * The idea here is to reload the Text inside the combo box.
             * The drop down list is completely new data from this data source.
             * The combobox fill event will blow away any unique changes
             * unless they are repopulated during changes in those boxes.
             */
            DataRowView SelectedValue;
            if (UNPSNCB0.Items.Count > 0)
            {
                try
                {
                    SelectedValue = (DataRowView)UNPSNCB0.SelectedItem;
                    // Throws when SelectedItem is null or is not a bound row, which sends the code
                    // to the fallback.
                    SelectedValue0 = Int32.Parse(SelectedValue["Value"].ToString());
                }
                catch (Exception SelectedValueException)
                {
                    SelectedValue0 = CurSelectedValue;
                    SelectedValueException.ToString();
                }
            }
            DataTable DT0;
            if (PSNRadio0.Checked)
            {
                DT0 = MF0.DGL0.GetDGLByPSN();
            }
            else
            {
                DT0 = MF0.DGL0.GetDGLByUNID();
            }
            UNPSNCB0.DisplayMember = "Text";
            UNPSNCB0.ValueMember = "Value";
            UNPSNCB0.DataSource = DT0;
            if (SelectedValue0 != 0)
            {
                // The record IDs are compared as integers, and the loop does not stop at the first
                // match.
                for (int i = 0; i < UNPSNCB0.Items.Count; i++)
                {
                    SelectedValue = (DataRowView)UNPSNCB0.Items[i];
                    if (SelectedValue0 == Int32.Parse(SelectedValue["Value"].ToString()))
                    {
                        CurSelectedValue = Int32.Parse(SelectedValue["Value"].ToString());
                        UNPSNCB0.SelectedIndex = i;
                    }
                }
            }
            
            // With an empty search, as from the parameterless overload, FindUNPSN does nothing.
            FindUNPSN(Search0, Units0, FormattedPSNExt);
        }

        /// <summary>
        /// Selects the row whose text, with "†" and "*" markers and doubled spaces removed, equals
        /// the search or the search plus " [by unit]". With an extension, it must equal "search,
        /// extension". An item "NAME * (UN1234)" cleans to "NAME (UN1234)". The loop does not stop,
        /// so the last match wins, and no match leaves the selection unchanged.
        /// </summary>
        private void FindUNPSN(string Search0, string Units0, string Ext0)
        {
            DataRowView drv;
            string SearchItem0 = "";
            if (Search0.Trim().Length > 0)
            {
                for (int i = 0; i < UNPSNCB0.Items.Count; i++)
                {
                    drv = (DataRowView)UNPSNCB0.Items[i];
                    SearchItem0 = drv["Text"].ToString().Trim().Replace(" †", "").Replace(" *", "").Replace("†", "").Replace("*", "").Replace("  ", " ");
                    if (Ext0.Trim().Length == 0)
                    {
                        if (Search0.Equals(SearchItem0) || (Search0 + " [by " + Units0 + "]").Equals(SearchItem0))
                        {
                            /*
                             * The idea here is to reload the Value inside the Text within the combo box.
                             * The drop down list is already populated from this data source.
                             * So I look for it and set the index to that.
                             */
                            CurSelectedValue = Int32.Parse(drv["Value"].ToString());
                            UNPSNCB0.SelectedIndex = i;
                        }
                    }
                    else
                    {
                        string SeqCheck0 = Search0 + ", " + Ext0;
                        if (SeqCheck0.Equals(SearchItem0))
                        {
                            /*
                             * The idea here is to reload the Value inside the Text within the combo box.
                             * The drop down list is already populated from this data source.
                             * So I look for it and set the index to that.
                             */
                            CurSelectedValue = Int32.Parse(drv["Value"].ToString());
                            UNPSNCB0.SelectedIndex = i;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// FindPG, FindPackType and FindUnits share one pattern: select the last item whose trimmed
        /// Text equals the search. The selection is left unchanged on an empty search or no match.
        /// </summary>
        private void FindPG(string Search0)
        {
            if (Search0.Trim().Length > 0)
            {
                DataRowView drv;
                for (int i = 0; i < PackingGroupCB0.Items.Count; i++)
                {
                    drv = (DataRowView)PackingGroupCB0.Items[i];
                    if (Search0.Equals(drv["Text"].ToString().Trim()))
                    {
                        /*
                         * The idea here is to reload the Value inside the Text within the combo box.
                         * The drop down list is already populated.
                         * So I look for it and set the index to that.
                         */
                        PackingGroupCB0.SelectedIndex = i;
                    }
                }
            }
        }

        private void FindPackType(string Search0)
        {
            MF0.DGL0.GetMatchingPackage(Search0);
            if (Search0.Trim().Length > 0)
            {
                DataRowView drv1;
                for (int i = 0; i < PackTypeCB0.Items.Count; i++)
                {
                    drv1 = (DataRowView)PackTypeCB0.Items[i];
                    if (Search0.Equals(drv1["Text"].ToString().Trim()))
                    {
                        /*
                         * The idea here is to reload the Value inside the Text within the combo box.
                         * The drop down list is already populated from this data source.
                         * So I look for it and set the index to that.
                         */
                        PackTypeCB0.SelectedIndex = i;
                    }
                }
            }
        }

        private void FindUnits(string Search0)
        {
            if (Search0.Trim().Length > 0)
            {
                DataRowView drv;
                for (int i = 0; i < UnitsCB0.Items.Count; i++)
                {
                    drv = (DataRowView)UnitsCB0.Items[i];
                    if (Search0.Equals(drv["Text"].ToString().Trim()))
                    {
                        /*
                         * The idea here is to reload the Value inside the Text within the combo box.
                         * The drop down list is already populated from this data source.
                         * So I look for it and set the index to that.
                         */
                        UnitsCB0.SelectedIndex = i;
                    }
                }
            }
        }

        /// <summary>
        /// Returns on the first match, unlike the other finders. On no match or an empty search it
        /// defaults to position 1; with a single item, setting 1 throws and position 0 is taken,
        /// and with none nothing is selected.
        /// </summary>
        private void FindPI(string Search0)
        {
            if (Search0.Trim().Length > 0)
            {
                DataRowView drv;
                for (int i = 0; i < PICB0.Items.Count; i++)
                {
                    drv = (DataRowView)PICB0.Items[i];
                    if (Search0.Equals(drv["Text"].ToString().Trim()))
                    {
                        /*
                         * The idea here is to reload the Value inside the Text within the combo box.
                         * The drop down list is already populated from this data source.
                         * So I look for it and set the index to that.
                         */
                        PICB0.SelectedIndex = i;
                        return;
                    }
                }
            }
            try
            {
                PICB0.SelectedIndex = 1;
            }
            catch (Exception e)
            {
                if (PICB0.Items.Count > 0)
                {
                    PICB0.SelectedIndex = 0;
                }
                e.ToString();
            }
        }

        /// <summary>
        /// Selects the line's All In One by name. The saved ID is used before the entry ID, with
        /// "0" meaning none for the ID and 0 or less meaning none for the entry ID. A line with
        /// neither leaves the selection alone.
        /// </summary>
        private void FindAllInOne(DChild DC0)
        {
            DataRowView drv;
            DParent DP0 = MF0.DSelection1.DP0;
            if (MF0.declarationsToolStripMenuItem.Text.Equals("Declarations"))
            {
                DP0 = MF0.DSelection0.DP0;
            }
            if (DC0.GetAllInOneEntryID() > 0 || DC0.GetAllInOneID() != "0")
            {
                DAllInOne AllInOne;
                if (DC0.GetAllInOneID() != "0")
                {
                    AllInOne = DP0.GetAllInOneByID(DC0.GetAllInOneID());
                }
                else
                {
                    AllInOne = DP0.GetAllInOneByEntryID(DC0.GetAllInOneEntryID());
                }
                for (int i = 0; i < AllInOneCB0.Items.Count; i++)
                {
                    drv = (DataRowView)AllInOneCB0.Items[i];
                    if (AllInOne.GetAName().Equals(drv["Text"].ToString().Trim()))
                    {
                        AllInOneCB0.SelectedIndex = i;
                    }
                }
            }
        }

        /// <summary>
        /// Same lookup for the overpack: the saved ID first, the entry ID otherwise, then selection
        /// by name.
        /// </summary>
        private void FindOverPack(DChild DC0)
        {
            DataRowView drv;
            DParent DP0 = MF0.DSelection1.DP0;
            if (MF0.declarationsToolStripMenuItem.Text.Equals("Declarations"))
            {
                DP0 = MF0.DSelection0.DP0;
            }
            if (DC0.GetOverPackEntryID() > 0 || DC0.GetOverPackID() != "0")
            {
                DOverPack DOP;
                if (DC0.GetOverPackID() != "0")
                {
                    DOP = DP0.GetOverPackByOID(DC0.GetOverPackID());
                }
                else
                {
                    DOP = DP0.GetOverPackByEntryID(DC0.GetOverPackEntryID());
                }
                for (int i = 0; i < OverPackCB0.Items.Count; i++)
                {
                    drv = (DataRowView)OverPackCB0.Items[i];
                    if (DOP.GetOName().Equals(drv["Text"].ToString().Trim()))
                    {
                        OverPackCB0.SelectedIndex = i;
                    }
                }
            }
        }

        /// <summary>
        /// Binds the package types and defaults to the item whose text contains "(4G)". With
        /// several such items the last is kept; with none, the binding's own default stays.
        /// </summary>
        private void FillPackageList()
        {
            PackTypeCB0.DisplayMember = "Text";
            PackTypeCB0.ValueMember = "Value";
            PackTypeCB0.DataSource = MF0.DGL0.GetPackageList();
            string Search0 = "";
            DataRowView drv3;
            for (int i = 0; i < PackTypeCB0.Items.Count; i++)
            {
                drv3 = (DataRowView)PackTypeCB0.Items[i];
                Search0 = drv3["Text"].ToString();
                if (Search0.IndexOf("(4G)") != -1)
                {
                    PackTypeCB0.SelectedIndex = i;
                }
            }
        }

        /// <summary>
        /// Binds both package lists from the active parent declaration, with display and value
        /// members set first so the binding uses the Text and Value columns.
        /// </summary>
        private void FillOverPackAIO()
        {
            AllInOneCB0.DisplayMember = "Text";
            AllInOneCB0.ValueMember = "Value";
            OverPackCB0.DisplayMember = "Text";
            OverPackCB0.ValueMember = "Value";
            if (MF0.declarationsToolStripMenuItem.Text.Equals("Declarations"))
            {
                AllInOneCB0.DataSource = MF0.DSelection0.DP0.GetAllInOneListDG();
                OverPackCB0.DataSource = MF0.DSelection0.DP0.GetOverPackListDG();
            }
            else
            {
                AllInOneCB0.DataSource = MF0.DSelection1.DP0.GetAllInOneListDG();
                OverPackCB0.DataSource = MF0.DSelection1.DP0.GetOverPackListDG();
            }
        }

        /// <summary>
        /// Derives FormattedUNID, FormattedPSN and FormattedPSNExt for the preview and the save,
        /// and sets UNPSNError when that fails. All four are cleared first, so a failure leaves
        /// empty values rather than stale ones, and UpdatePreview then shows nothing when both the
        /// UN/ID and the PSN are empty.
        /// </summary>
        private void SetFormattedPSNUNID()
        {
            FormattedUNID = "";
            FormattedPSN = "";
            FormattedPSNExt = "";
            UNPSNError = "";
            if (UNIDPSNManualCheckBox0.Checked)
            {
                string UNPSN0 = UNPSNCB0.Text.Trim();
                // Manual text must be a six-character code, a space, then the PSN. "UN1234 SOME
                // NAME" passes: position 6 is a space, the prefix is "UN" and "1234" parses,
                // giving UNID "UN1234" and PSN "SOME NAME".
                if (UNPSN0.Length < 7 || !UNPSN0[6].Equals(' '))
                {
                    UNPSNError = "Required Format: (UN,ID,NA)XXX PSN";
                    return;
                }
                string UNPSN1 = UNPSN0.Substring(0, 6);
                if (UNPSN1.Substring(0, 2) != "UN" && UNPSN1.Substring(0, 2) != "ID" && UNPSN1.Substring(0, 2) != "NA")
                {
                    UNPSNError = "UN, ID, or NA must precede number.";
                    return;
                }
                try
                {
                    Int32.Parse(UNPSN0.Substring(2, 4));
                }
                catch (Exception ex)
                {
                    UNPSNError = "A 4 digit number must precede UN, ID or NA.";
                    ex.ToString();
                    return;
                }
                FormattedUNID = UNPSN1;
                FormattedPSN = UNPSN0.Substring(7);
                FormattedPSNExt = "";
                // KeyPress runs before the typed character reaches Text, so the character is
                // appended here; a backspace is not.
                if (KeyPressed0 != "\b")
                {
                    FormattedPSN = FormattedPSN + KeyPressed0;
                }
            }
            else
            {
                // List lines take their values from the resolved row, with the "†" and "*" markers
                // stripped from the name.
                if (CurrentDG0 != null)
                {
                    FormattedUNID = CurrentDG0["ColumnA"].ToString().Trim();
                    FormattedPSN = CurrentDG0["ColumnB"].ToString().Trim().Replace(" †", "").Replace(" *", "").Replace("†", "").Replace("*", "");
                    FormattedPSNExt = CurrentDG0["ColumnBExt"].ToString().Trim();
                }
                else
                {
                    UNPSNError = "Please select a valid UNID/PSN";
                    return;
                }
            }
            // Reached only when a PSN was derived without error.
            DPSNP0.DisableForNOS(FormattedPSN);
        }

        private DataRow SetCurrentDGEdit()
        {
            if (CurrentChild0.GetSkipValidate().Equals(1))
            {
                DGInfoLB0.Visible = false;
                return null;
            }
            try
            {
                DataRow[] MyRow0 = MF0.DGL0.GetDGL(CurrentChild0.GetUNID(), CurrentChild0.GetPSN());
                if (MyRow0.Length > 0)
                {
                    DGInfoLB0.Visible = true;
                    for (int i = 0; i < MyRow0.Length; i++)
                    {
                        if (MyRow0[i]["ColumnG"].ToString() == CurrentChild0.GetPI() || MyRow0[i]["ColumnI"].ToString() == CurrentChild0.GetPI() || MyRow0[i]["ColumnK"].ToString() == CurrentChild0.GetPI())
                        {
                            return MyRow0[i];
                        }
                    }
                    return MyRow0[MyRow0.Length - 1];
                }
            }
            catch (Exception e)
            {
                e.ToString();
                DGInfoLB0.Visible = false;
                return null;
            }
            DGInfoLB0.Visible = false;
            return null;
        }

        /// <summary>
        /// Resolves the row behind UNPSNCB0's selection by its record ID. With no selection,
        /// SelectedIndex is -1 and Items[-1] throws, which gives null and hides the info link, as a
        /// manual line also does.
        /// </summary>
        private DataRow SetCurrentDG()
        {
            if (CurrentChild0.GetSkipValidate().Equals(1))
            {
                DGInfoLB0.Visible = false;
                return null;
            }
            try
            {
                DataRowView drv = (DataRowView)UNPSNCB0.Items[UNPSNCB0.SelectedIndex];
                int RecordID0 = Int32.Parse(drv["Value"].ToString());
                DataRow[] MyRow0 = MF0.DGL0.GetDGLByRecordID(RecordID0.ToString());
                if (MyRow0.Length > 0)
                {
                    DGInfoLB0.Visible = true;
                    return MyRow0[0];
                }
            }
            catch (Exception e)
            {
                e.ToString();
                DGInfoLB0.Visible = false;
                return null;
            }
            DGInfoLB0.Visible = false;
            return null;
        }

        /// <summary>
        /// Works like SetCurrentDG but first selects the first row, even for manual lines.
        /// </summary>
        private DataRow SetDefaultDG()
        {
            UNPSNCB0.SelectedIndex = 0;
            if (CurrentChild0.GetSkipValidate().Equals(1))
            {
                DGInfoLB0.Visible = false;
                return null;
            }
            try
            {
                DataRowView drv = (DataRowView)UNPSNCB0.SelectedItem;
                int RecordID0 = Int32.Parse(drv["Value"].ToString());
                DataRow[] MyRow0 = MF0.DGL0.GetDGLByRecordID(RecordID0.ToString());
                if (MyRow0.Length > 0)
                {
                    DGInfoLB0.Visible = true;
                    return MyRow0[0];
                }
            }
            catch (Exception e)
            {
                e.ToString();
                DGInfoLB0.Visible = false;
                return null;
            }
            DGInfoLB0.Visible = false;
            return null;
        }

        /// <summary>
        /// Configures the inputs that depend on the list row in CurrentDG0 and changes nothing when
        /// there is no row. The packing group is bound and selected before FillPICB runs, because
        /// the default instruction is looked up by PackingGroupCB0.Text.
        /// </summary>
        private void SetupDGOptions()
        {
            if (CurrentDG0 == null)
            {
                return;
            }
            // Proper Shipping Name Technical options (DGR (AWB) 8.1.5.1)
            /*Reference here: Proper Shipping Name (AWB) (DGR 8.1.6.9 column (B))
             * Note* All N.O.S proper shipping names must have additional text
             * added in the preview box with the exception being an explosive.
             */
            if (CurrentDG0["ColumnB"].ToString().IndexOf("*") != -1)
            {
                // A "*" in the list name means a technical name is needed, so the box is enabled.
                // Otherwise the box is cleared and disabled, which also makes UpdatePreview use
                // the plain name.
                TechPSNLabel0.Enabled = true;
                TechPSNTB0.Enabled = true;
            }
            else
            {
                TechPSNLabel0.Enabled = false;
                TechPSNTB0.Text = "";
                TechPSNTB0.Enabled = false;
            }

            //Class or Division (AWB) (DGR 8.1.6.9 column (C))
            ClassDivisionCB0.Items.Clear();
            // The row fixes the class or division, so the list holds that one item and it is
            // always selected.
            ClassDivisionCB0.Items.Add(CurrentDG0["ColumnC"].ToString());
            ClassDivisionCB0.SelectedIndex = 0;

            //Packing Instructions (DGR 8.1.5.1.1, 8.1.5.3, 8.1.6.9 column (G)) 
            PackingGroupCB0.ValueMember = "Value";
            PackingGroupCB0.DisplayMember = "Text";
            if (UNIDPSNManualCheckBox0.Checked)
            {
                /*Reference here: Proper Shipping Name (AWB) (DGR 8.1.6.9 column (E)) 
                 * Note* There must be a packing group shown under 4.2.
                 * */
                PackingGroupCB0.Enabled = true;
                PackingGroupLabel0.Enabled = true;
                PackingGroupCB0.DataSource = DPI0.GetPackingGroupListDefault();
                PackingGroupCB0.Text = "";
            }
            else
            if (CurrentDG0["ColumnE"].ToString().Trim().Length.Equals(0) && !UNIDPSNManualCheckBox0.Checked)
            {
                // An empty column E means the entry has no packing group. The first item is
                // selected, but its text is blanked and the combo disabled, so the preview leaves
                // three spaces in its place.
                PackingGroupCB0.DataSource = DPI0.GetPackingGroupList();
                PackingGroupCB0.SelectedIndex = 0;
                PackingGroupCB0.Text = "";
                PackingGroupCB0.Enabled = false;
                PackingGroupLabel0.Enabled = false;
            }
            else
            {
                PackingGroupCB0.Enabled = true;
                PackingGroupLabel0.Enabled = true;
                PackingGroupCB0.DataSource = DPI0.GetPackingGroupList();
                PackingGroupCB0.SelectedIndex = 0;
            }
            // Both quantities restart at 1 for a new row; the sort-order handlers save and restore
            // them around this.
            PackQtyNB0.Value = 1;
            QtyPackNB0.Value = 1;
            /*Reference here: Quantity/Package (AWB) (DGR 8.1.6.(3)) */
            FillUnitsCB();
            FillPICB();
        }

        /// <summary>
        /// Entries that GetArticles finds for the row's column A value get a single "kg G" unit,
        /// and all others take DPI0's unit list. The first unit is then selected.
        /// </summary>
        private void FillUnitsCB()
        {
            UnitsCB0.ValueMember = "Value";
            UnitsCB0.DisplayMember = "Text";
            if (MF0.DGL0.GetArticles(CurrentDG0["ColumnA"].ToString()).Length > 0)
            {
                //set to kg only
                DataTable DT0 = new DataTable("Units");
                DT0.Columns.Add(new DataColumn("Text", typeof(string)));
                DT0.Columns.Add(new DataColumn("Value", typeof(string)));
                DataRow MyRow0 = DT0.NewRow();
                MyRow0["Text"] = "kg G";
                MyRow0["Value"] = "kg G";
                DT0.Rows.Add(MyRow0);
                UnitsCB0.DataSource = DT0;
            }
            else
            {
                UnitsCB0.DataSource = DPI0.GetUnitsList();
            }
            UnitsCB0.SelectedIndex = 0;
        }

        /// <summary>
        /// Manual mode leaves the list empty for free text. Otherwise the passenger and cargo
        /// instruction is the default and index 0 the fallback. An empty list disables PICB0, which
        /// CheckPIQty then reports.
        /// </summary>
        private void FillPICB()
        {
            /*Reference here: Packing Instruction number (AWB) (DGR 8.1.6.9 column (G))*/
            PICB0.Enabled = true;
            PILabel0.Enabled = true;
            PICB0.ValueMember = "Value";
            PICB0.DisplayMember = "Text";
            if (UNIDPSNManualCheckBox0.Checked)
            {
                PICB0.Enabled = true;
                PICB0.DataSource = null;
                PICB0.Items.Clear();
                PICB0.Text = "";
            }
            else
            {
                // The list depends on the shipment's cargo-only setting. When the passenger and
                // cargo instruction is not listed, the first listed instruction is taken instead,
                // and an empty list disables the box.
                PICB0.DataSource = DPI0.GetPIList(IsCargoAirOnly());
                try
                {
                    SelectPassCargoPI();
                }
                catch (Exception e)
                {
                    if (PICB0.Items.Count > 0)
                    {
                        PICB0.SelectedIndex = 0;
                    }
                    else
                    {
                        PICB0.Text = "";
                        PICB0.Enabled = false;
                        PILabel0.Enabled = false;
                    }
                    e.ToString();
                }
            }
            /*
             * Reference here: Note: a quantity may be transported that is less than 
             * the maximum net quantity per package permitted per packing instruction.
             */
        }

        /// <summary>
        /// Selects the passenger and cargo instruction by its value: GetPIList leaves out a
        /// forbidden limited-quantity one, which moves it from position 1. Throws when it is not
        /// listed.
        /// </summary>
        private void SelectPassCargoPI()
        {
            DataTable PIList0 = (DataTable)PICB0.DataSource;
            PICB0.SelectedIndex = PIList0.Rows.IndexOf(PIList0.Select("Value='" + DPI0.GetPIPassCargo(PackingGroupCB0.Text) + "'")[0]);
        }

        /// <summary>
        /// True when the selected instruction is the cargo aircraft only one, known by its value; a
        /// cargo instruction equal to the passenger one is not. False where the entry has none.
        /// </summary>
        private bool IsCargoOnlyPISelected()
        {
            try
            {
                string PI0 = Convert.ToString(PICB0.SelectedValue);
                // Both values depend on the packing group text, so the result follows the current
                // group.
                return PI0 == DPI0.GetPICargoOnly(PackingGroupCB0.Text) && PI0 != DPI0.GetPIPassCargo(PackingGroupCB0.Text);
            }
            catch (ArgumentOutOfRangeException)
            {
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the instruction list and reselects the given instruction text, falling back to
        /// FindPI's default on no match; any exception is swallowed.
        /// </summary>
        public void FillPICB(string Search0)
        {
            try
            {
                FillPICB();
                FindPI(Search0);
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Keeps the current instruction: its text is read before FillPICB rebinds the list and
        /// replaces it.
        /// </summary>
        public void RefillPICB()
        {
            try
            {
                string Search0 = PICB0.Text;
                FillPICB();
                FindPI(Search0);
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Cargo only when DEdit1's selector is at position 1; any other position, including none,
        /// counts as not cargo only.
        /// </summary>
        public bool IsCargoAirOnly()
        {
            if (MF0.DEdit1.CBCargoOnly0.SelectedIndex == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Makes the same position-1 test on DEdit1's CBRadio0 selector.
        /// </summary>
        public bool IsRadioActive()
        {
            if (MF0.DEdit1.CBRadio0.SelectedIndex == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks the quantity per package against the selected instruction's limit and keeps the
        /// markers on UNPSNCB0 and QtyPackNB0 in step with the result. A disabled PICB0 means the
        /// line has no usable instruction, and that is reported on UNPSNCB0.
        /// </summary>
        public void CheckPIQty()
        {
            string ErrorPI0 = "";
            /*
             * Reference here: Quantity Limitations 4.3.2.7(b), Packing Instruction 8.2.2.3.1 to 8.2.2.7.1,  Column (J) 4.2
             * Note: This would check the Q Value of the DGD if the Units selected were in (kg) and (g).
             * Limited Quantity packing instructions may also be suppyled if it is an overpack,
             * however this must support CAO limits if Cargo Only.
             * This avoids the need for a label of any type on the outside of the package.
             * Example: Y828, Y841, Y846  The outer pack must bear the UN Specification mark.
            */
            if (!PICB0.Enabled)
            {

                ErrorPI0 = "Contents may not be legal to ship normally. Manually enter the sequence if this still needs shipped.";
                
                EP0.SetError(UNPSNCB0, ErrorPI0);
                EP0.SetError(QtyPackNB0, "");
                UNPSNCB0.BackColor = Color.Yellow;
                QtyPackNB0.BackColor = Color.White;
                return;
            }
            try
            {
                // Throws in manual mode, or with nothing bound, because SelectedItem is then null
                // or not a row. In list mode the catch disables PICB0 so that the next call
                // reports the line as not normally shippable, while this call still clears both
                // markers.
                DataRowView drv = (DataRowView)PICB0.SelectedItem;
                string PI0 = drv["Text"].ToString();
                // This would check the Q Value of the DGD iff the Units selected were in (kg) and (g)
                if (!DPI0.IsValidQuantityForPI(PI0, QtyPackNB0.Value, (string)UnitsCB0.SelectedValue, IsCargoAirOnly()))
                {
                    // The quantity was tested with the unit's value and the cargo mode. The marker
                    // text shows the limit, and UNPSNCB0's marker is left as it was.
                    ErrorPI0 = "Invalid quantity for this Packing Instruction.  Maxiumum Quantity: " + DPI0.MaxQuantityForPI(PI0, (string)UnitsCB0.SelectedValue, true, IsCargoAirOnly());
                    EP0.SetError(QtyPackNB0, ErrorPI0);
                    QtyPackNB0.BackColor = Color.Yellow;
                    return;
                }
            }
            catch (Exception e)
            {
                e.ToString();
                if (!UNIDPSNManualCheckBox0.Checked)
                {
                    PICB0.Enabled = false;
                }
            }
            EP0.SetError(UNPSNCB0, "");
            EP0.SetError(QtyPackNB0, "");
            QtyPackNB0.BackColor = Color.White;
            UNPSNCB0.BackColor = Color.White;
        }

        /// <summary>
        /// Selects the unit DPI0 gives for the instruction and packing group texts. Nothing changes
        /// when either combo has no row selected, because the cast or lookup throws, or when no
        /// unit item matches.
        /// </summary>
        private void SetPItoUnits()
        {
            try
            {
                DataRowView drv = (DataRowView)PICB0.SelectedItem;
                string PI0 = drv["Text"].ToString();
                drv = (DataRowView)PackingGroupCB0.SelectedItem;
                string PG0 = drv["Text"].ToString();
                string Unit0 = DPI0.UnitForPI(PI0, PG0);
                for (int i = 0; i < UnitsCB0.Items.Count; i++)
                {
                    drv = (DataRowView)UnitsCB0.Items[i];
                    if (Unit0 == drv["Text"].ToString())
                    {
                        /*
                         * The idea here is to reload the Value inside the Text within the combo box.
                         * The drop down list is already populated from this data source.
                         * So I look for it and set the index to that.
                         */
                        UnitsCB0.SelectedIndex = i;
                    }
                }
            }
            catch (Exception e)
            {
                e.ToString();

            }
        }

        /// <summary>
        /// A refresh after a user change. The flag it sets is what Cancel checks before it asks
        /// whether to save.
        /// </summary>
        public void UpdatePreview()
        {
            UpdatePreview(false);
        }

        /// <summary>
        /// Composes the sequence text. First0 marks the render while a stored line loads: the unit
        /// and instruction then come from CurrentChild0 rather than the combos, and ShowDGEditSave
        /// stays unset. The text reads UN/ID, tab, name, class and packing group; then a tab, the
        /// package count, type and " x "; then quantity, unit, instruction and authorization. For 2
        /// packages of 5.00 L it contains "2 &lt;type&gt; x 5 L". The extension follows on a new
        /// line.
        /// </summary>
        public void UpdatePreview(bool First0)
        {
            if (!First0)
            {
                ShowDGEditSave = true;
            }
            SetFormattedPSNUNID();
            // Both are empty when SetFormattedPSNUNID failed, so the preview is cleared rather
            // than showing a partial line.
            if (FormattedPSN.Length.Equals(0) && FormattedUNID.Length.Equals(0))
            {
                PreviewTB0.Text = "";
                return;
            }
            StringBuilder sb0 = new StringBuilder();
            // The name follows: with the technical-name box disabled, the plain name. With the box
            // enabled in list mode, the name is followed by the technical name in brackets, even
            // when that is blank. In manual mode the brackets appear only when text was typed.
            sb0.Append(FormattedUNID).Append("\t");
            /*Reference here: 5.0.2.12.1.3 Proper shipping names incorrectly shown as: 
             * "ELEVATED TEMPERATURE SOLID, N.O.S. (molten metal)" 
             */
            if (!TechPSNTB0.Enabled)
            {
                sb0.Append(CurrentChild0.AddPSNOptions(FormattedPSN));
            }
            if (TechPSNTB0.Enabled && !UNIDPSNManualCheckBox0.Checked)
            {
                /*
                 * Reference here: 8.1.3.2 … Proper Shipping Names that have the “*” symbol must be supplemented with their technical or chemical group name…
                 * See DGR 5.0.2.1
                 */
                sb0.Append(CurrentChild0.AddPSNOptions(FormattedPSN + " (" + TechPSNTB0.Text.Trim() + ")"));
            }
            if (TechPSNTB0.Text.Length > 0 && UNIDPSNManualCheckBox0.Checked)
            {
                /*
                 * Reference here: 8.1.3.2 … Proper Shipping Names that have the “*” symbol must be supplemented with their technical or chemical group name…
                 * See DGR 5.0.2.1
                 */
                sb0.Append(CurrentChild0.AddPSNOptions(FormattedPSN + " (" + TechPSNTB0.Text.Trim() + ")"));
            }
            if (TechPSNTB0.Text.Length == 0 && UNIDPSNManualCheckBox0.Checked)
            {
                sb0.Append(CurrentChild0.AddPSNOptions(FormattedPSN));
            }
            sb0.Append("  ").Append(ClassDivisionCB0.Text);
            // A disabled packing group writes three spaces, one more than the usual separator, in
            // place of the group text.
            if (PackingGroupCB0.Enabled)
            {
                sb0.Append("  ").Append(PackingGroupCB0.Text);
            }
            else
            {
                sb0.Append("   ");
            }
            // Position 0 means the line is not in an All In One and names its own packages; any
            // other position, including none, writes two spaces instead.
            if (AllInOneCB0.SelectedIndex.Equals(0))
            {
                /*
                 * Reference here: Type of Packing.  Quantity Per Package. (8.1.6.9. column (3))
                 * Quantity per Package.  Type of Packing.  
                 * Units.  Quantity Per Package.  
                 */
                sb0.Append("\t").Append(PackQtyNB0.Value.ToString());
                DataRowView drv = (DataRowView)PackTypeCB0.SelectedItem;
                if (UNIDPSNManualCheckBox0.Checked)
                {
                    sb0.Append(" ").Append(PackTypeCB0.Text).Append(" x ");
                }
                else
                {
                    // The package type's list value looks up its PValue in the package table; a
                    // failed lookup leaves out the whole package part, " x " included.
                    try
                    {
                        string Value0 = drv["Value"].ToString();
                        DataRow[] MyRow0 = MF0.DGL0.GetPackages(Value0);
                        sb0.Append(" ").Append(MyRow0[0]["PValue"].ToString()).Append(" x ");
                    }
                    catch (Exception e)
                    {
                        e.ToString();
                    }
                }
            }
            else
            {
                sb0.Append("  ");
            }
            
            // Drops a decimal part made only of zeros and leaves other values unchanged: "2.00"
            // becomes "2", "2.50" stays "2.50", and "100.00" becomes "100". The value is written
            // with its two decimals, so the loop stops at the dot and never eats a whole number's
            // zeros.
            string Value1 = QtyPackNB0.Value.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
            string decRemove0;
            for(int i = Value1.Length - 1; i >= 0; i--)
            {
                decRemove0 = Value1;
                if(decRemove0[i] == '0'){
                    Value1 = ""+Value1.Substring(0,i+1);
                } else {
                    if(decRemove0[i] == '.'){
                        Value1 = ""+Value1.Substring(0,i);
                        break;
                    } else {
                        break;
                    }
                }
            }
            
            // On load, the stored unit and instruction are used because FindUnits or FindPI may
            // not have matched them in the lists.
            if (First0)
            {
                sb0.Append(Value1).Append(" ").Append(CurrentChild0.GetQUnit()).Append("  ");
                sb0.Append(CurrentChild0.GetPI()).Append("  ").Append(AuthCB0.Text);
            }
            else
            {
                sb0.Append(Value1).Append(" ").Append(UnitsCB0.Text).Append("  ");
                sb0.Append(PICB0.Text).Append("  ").Append(AuthCB0.Text);
            }
            
            /*Reference here: SEQUENCE OF INFORMATION AND ENTRIES FOR COLUMN-4 (NATURE AND QUANTITY OF DANGEROUS GOODS) (DGR (AWB) Appendix B 19.7.1)
             * SEQUENCE OF INFORMATION AND ENTRIES FOR COLUMN-4 (NATURE AND QUANTITY OF DANGEROUS GOODS) (IATA DGR (AWB) 8.1.6.9.8)
             * a (method of packing) is used.
             * APPENDIX C - SPECIFIC SEQUENCES FOR THE NATURE AND QUANTITY OF DANGEROUS GOODS
             * CONTAINED IN AN OVERPACK IATA 8.1.7 AD 8.1.5
             */
            sb0.Append(Environment.NewLine).Append(SeqExtTB0.Text);
            // For a line in an All In One, compares this line's Q with the package's other lines.
            // This Q is the quantity divided by the instruction's maximum, and Other Q comes from
            // the parent's GetOtherQValues for this package and entry ID. A total above 1 turns
            // the label red, which FinalChecks turns into a blocking marker: 0.40 plus 0.75 gives
            // 1.15, so the label turns red. A failed maximum lookup leaves this Q at 0.
            if (AllInOneCB0.SelectedIndex > 0)
            {
                decimal AIOQ0 = 0;
                try
                {
                    if (First0)
                    {
                        // On load, the stored instruction and packing group are used; otherwise
                        // the combo texts are.
                        AIOQ0 = CurrentChild0.GetQty() / DPI0.MaxQuantityForPI(CurrentChild0.GetPI(), CurrentChild0.GetPG(), IsCargoAirOnly());
                    }
                    else
                    {
                        AIOQ0 = QtyPackNB0.Value / DPI0.MaxQuantityForPI(PICB0.Text, PackingGroupCB0.Text, IsCargoAirOnly());
                    }
                    // This UN number contributes a Q of 0. FormattedUNID is the one chosen now.
                    if(FormattedUNID == "UN1845"){
                        AIOQ0=0;
                    }
                }
                catch (Exception e)
                {
                    e.ToString();
                }

                decimal AIOCalcQ0 = 0;
                DataRowView drv = (DataRowView)AllInOneCB0.SelectedItem;
                int AIOValue0 = Int32.Parse(drv["Value"].ToString());
                if (MF0.declarationsToolStripMenuItem.Text.Equals("Declarations"))
                {
                    AIOCalcQ0 = MF0.DSelection0.DP0.GetOtherQValues(MF0.DGL0, AIOValue0, CurrentChild0.GetEntryID());
                }
                else
                {
                    AIOCalcQ0 = MF0.DSelection1.DP0.GetOtherQValues(MF0.DGL0, AIOValue0, CurrentChild0.GetEntryID());
                }
                decimal Q0 = AIOCalcQ0;
                decimal TotalQ0;
                if (!CurrentChild0.GetAllChanged())
                {
                    TotalQ0 = AIOCalcQ0 + AIOQ0;
                }
                else
                {
                    Q0 = Q0 - CurrentQ0;
                    TotalQ0 = AIOCalcQ0 + AIOQ0;
                }
                QValueLabel0.Visible = true;
                // Each value is shown with two decimals, for example "This Selection Q: 0.40
                // Other Q=0.75   Total Q=1.15".
                QValueLabel0.Text = "This Selection Q: " + AIOQ0.ToString("N2") + "   Other Q=" + AIOCalcQ0.ToString("N2") + "   Total Q=" + TotalQ0.ToString("N2");
                if (TotalQ0 > 1.0M)
                {
                    QValueLabel0.ForeColor = Color.Red;
                }
                else
                {
                    QValueLabel0.ForeColor = Color.Blue;
                }
            }
            else
            {
                QValueLabel0.Visible = false;
            }
            // A hidden label keeps its last colour, so a red left from an earlier All In One skips
            // this clearing; FinalChecks tests visibility as well.
            if (QValueLabel0.ForeColor == Color.Blue)
            {
                EP0.SetError(AllInOneLabel0, "");
                EP0.SetError(QValueLabel0, "");
            }
            PreviewTB0.Text = sb0.ToString();
        }

        /// <summary>
        /// Validates each field against its list and sets or clears that field's marker for
        /// CheckForErrors. The list checks run only for list lines, while All In One, the Q total
        /// and overpack are checked in both modes. A value is valid when it equals the trimmed text
        /// of any item, so edited or leftover text fails.
        /// </summary>
        private void FinalChecks()
        {
            if (!UNIDPSNManualCheckBox0.Checked)
            {
                // Proper Shipping Name (AWB) (DGR 8.1.6.9 column (B))
                DataRowView drv;
                string SelectedText0 = UNPSNCB0.SelectedText;
                string Search0;
                bool Found0 = false;
                Search0 = UNPSNCB0.Text;
                for (int i = 0; i < UNPSNCB0.Items.Count; i++)
                {
                    drv = (DataRowView)UNPSNCB0.Items[i];
                    if (Search0 == drv["Text"].ToString().Trim())
                    {
                        Found0 = true;
                    }
                }
                bool UNPSNFound0 = Found0;
                if (!Found0)
                {
                    EP0.SetError(UNPSNCB0, "Invalid UNID/PSN.");
                    UNPSNCB0.BackColor = Color.Yellow;
                }
                else
                {
                    EP0.SetError(UNPSNCB0, "");
                    UNPSNCB0.BackColor = Color.White;
                }
                // Repeats the "*" rule from TechPSNTB0TextChanged, so a line saved without
                // touching the technical name is still checked.
                if (Search0.IndexOf("*") != -1)
                {
                    if (TechPSNTB0.Text.Trim().Length < 2)
                    {
                        EP0.SetError(TechPSNTB0, "Please enter a technical name for this PSN.");
                        TechPSNTB0.BackColor = Color.Yellow;
                    }
                    else
                    {
                        EP0.SetError(TechPSNTB0, "");
                        TechPSNTB0.BackColor = Color.White;
                    }
                }

                // Class or Division (AWB) (DGR 8.1.6.9 column (C))
                SelectedText0 = ClassDivisionCB0.SelectedText;
                Found0 = false;
                Search0 = ClassDivisionCB0.Text;
                for (int i = 0; i < ClassDivisionCB0.Items.Count; i++)
                {
                    // The class or division items are plain strings added by SetupDGOptions, not
                    // bound rows.
                    if (Search0 == (string)ClassDivisionCB0.Items[i])
                    {
                        Found0 = true;
                    }
                }
                if (!Found0)
                {
                    EP0.SetError(ClassDivisionCB0, "Invalid Class/Division.");
                    ClassDivisionCB0.BackColor = Color.Yellow;
                }
                else
                {
                    EP0.SetError(ClassDivisionCB0, "");
                    ClassDivisionCB0.BackColor = Color.White;
                }

                // Packing Group (AWB) (DGR 8.1.6.9 column (E))
                Found0 = false;
                Search0 = PackingGroupCB0.Text;
                for (int i = 0; i < PackingGroupCB0.Items.Count; i++)
                {
                    drv = (DataRowView)PackingGroupCB0.Items[i];
                    if (Search0 == drv["Text"].ToString().Trim())
                    {
                        Found0 = true;
                    }
                }
                if (!Found0)
                {
                    EP0.SetError(PackingGroupCB0, "Invalid Packing Group.");
                    PackingGroupCB0.BackColor = Color.Yellow;
                }
                else
                {
                    EP0.SetError(PackingGroupCB0, "");
                    PackingGroupCB0.BackColor = Color.White;
                }

                // Type of Packing (AWB) (DGR 8.1.6.9 column (3))
                Found0 = false;
                Search0 = PackTypeCB0.Text;
                for (int i = 0; i < PackTypeCB0.Items.Count; i++)
                {
                    drv = (DataRowView)PackTypeCB0.Items[i];
                    if (Search0 == drv["Text"].ToString().Trim())
                    {
                        Found0 = true;
                    }
                }
                if (!Found0)
                {
                    EP0.SetError(PackTypeCB0, "Invalid Package Type.");
                    PackTypeCB0.BackColor = Color.Yellow;
                }
                else
                {
                    EP0.SetError(PackTypeCB0, "");
                    PackTypeCB0.BackColor = Color.White;
                }

                // Units (AWB) (DGR 8.1.6.9 column (4))
                Found0 = false;
                Search0 = UnitsCB0.Text;
                for (int i = 0; i < UnitsCB0.Items.Count; i++)
                {
                    drv = (DataRowView)UnitsCB0.Items[i];
                    if (Search0 == drv["Text"].ToString().Trim())
                    {
                        Found0 = true;
                    }
                }
                if (!Found0)
                {
                    EP0.SetError(UnitsCB0, "Invalid Units.");
                    UnitsCB0.BackColor = Color.Yellow;
                }
                else
                {
                    EP0.SetError(UnitsCB0, "");
                    UnitsCB0.BackColor = Color.White;
                }

                // Packing Instruction (AWB) (DGR 8.1.6.9 column (G))
                Found0 = false;
                Search0 = PICB0.Text;
                for (int i = 0; i < PICB0.Items.Count; i++)
                {
                    drv = (DataRowView)PICB0.Items[i];
                    if (Search0 == drv["Text"].ToString().Trim())
                    {
                        Found0 = true;
                    }
                }
                if (!Found0)
                {
                    EP0.SetError(PICB0, "Invalid Packing Instruction.");
                    PICB0.BackColor = Color.Yellow;
                }
                else
                {
                    EP0.SetError(PICB0, "");
                    PICB0.BackColor = Color.White;
                }
                CheckPIQty();
                // CheckPIQty clears UNPSNCB0's marker, so an unknown UNID/PSN is marked again.
                if (!UNPSNFound0)
                {
                    EP0.SetError(UNPSNCB0, "Invalid UNID/PSN.");
                    UNPSNCB0.BackColor = Color.Yellow;
                }
            }
            bool found1 = false;
            string search1 = AllInOneCB0.Text;
            for (int i = 0; i < AllInOneCB0.Items.Count; i++)
            {
                DataRowView drv = (DataRowView)AllInOneCB0.Items[i];
                if (search1 == drv["Text"].ToString().Trim())
                {
                    found1 = true;
                }
            }
            if (!found1)
            {
                EP0.SetError(AllInOneCB0, "Invalid All In One.");
                EP0.SetError(QValueLabel0, "Invalid All In One.");
                AllInOneCB0.BackColor = Color.Yellow;
            }
            else
            {
                EP0.SetError(AllInOneCB0, "");
                EP0.SetError(QValueLabel0, "");
                AllInOneCB0.BackColor = Color.White;
            }

            // A red Q value label means the All In One total is above 1.
            if (QValueLabel0.Visible == true && QValueLabel0.ForeColor == Color.Red)
            {
                EP0.SetError(AllInOneLabel0, "Q Value for All In One must be <= 1.");
                EP0.SetError(QValueLabel0, "Q Value for All In One must be <= 1.");
                AllInOneCB0.BackColor = Color.Yellow;
                AllInOneLabel0.BackColor = Color.Yellow;
                AllInOneCB0.BackColor = Color.Yellow;
            }
            else
            {
                EP0.SetError(AllInOneLabel0, "");
                EP0.SetError(QValueLabel0, "");
                AllInOneCB0.BackColor = Color.White;
                AllInOneLabel0.BackColor = Color.White;
                AllInOneCB0.BackColor = Color.White;
            }

            found1 = false;
            search1 = OverPackCB0.Text;
            for (int i = 0; i < OverPackCB0.Items.Count; i++)
            {
                DataRowView drv = (DataRowView)OverPackCB0.Items[i];
                if (search1 == drv["Text"].ToString().Trim())
                {
                    found1 = true;
                }
            }
            if (!found1)
            {
                EP0.SetError(OverPackCB0, "Invalid OverPack.");
                OverPackCB0.BackColor = Color.Yellow;
            }
            else
            {
                EP0.SetError(OverPackCB0, "");
                OverPackCB0.BackColor = Color.White;
            }
        }

        /// <summary>
        /// True when any of the listed controls carries a marker. QValueLabel0 stands for the Q
        /// total rule, whose marker FinalChecks also sets on AllInOneLabel0.
        /// </summary>
        private bool CheckForErrors()
        {
            if (EP0.GetError(UNPSNCB0) != "")
                return true;
            if (EP0.GetError(TechPSNTB0) != "")
                return true;
            if (EP0.GetError(SeqExtTB0) != "")
                return true;
            if (EP0.GetError(PackingGroupCB0) != "")
                return true;
            if (EP0.GetError(QtyPackNB0) != "")
                return true;
            if (EP0.GetError(PackTypeCB0) != "")
                return true;
            if (EP0.GetError(PackQtyNB0) != "")
                return true;
            if (EP0.GetError(UnitsCB0) != "")
                return true;
            if (EP0.GetError(PICB0) != "")
                return true;
            if (EP0.GetError(AuthCB0) != "")
                return true;
            if (EP0.GetError(AllInOneCB0) != "")
                return true;
            if (EP0.GetError(QValueLabel0) != "")
                return true;
            if (EP0.GetError(OverPackCB0) != "")
                return true;
            return false;
        }

        /// <summary>
        /// Clears the markers and yellow backgrounds set by the checks; the fill routines call this
        /// last so that a freshly filled form shows none.
        /// </summary>
        public void UnSetErrors()
        {
            EP0.SetError(UNPSNCB0, "");
            UNPSNCB0.BackColor = Color.White;
            EP0.SetError(TechPSNTB0, "");
            TechPSNTB0.BackColor = Color.White;
            EP0.SetError(SeqExtTB0, "");
            SeqExtTB0.BackColor = Color.White;
            EP0.SetError(PackingGroupCB0, "");
            PackingGroupCB0.BackColor = Color.White;
            EP0.SetError(QtyPackNB0, "");
            QtyPackNB0.BackColor = Color.White;
            EP0.SetError(PackTypeCB0, "");
            PackTypeCB0.BackColor = Color.White;
            EP0.SetError(PackQtyNB0, "");
            PackQtyNB0.BackColor = Color.White;
            EP0.SetError(UnitsCB0, "");
            UnitsCB0.BackColor = Color.White;
            EP0.SetError(PICB0, "");
            PICB0.BackColor = Color.White;
            AuthCB0.BackColor = Color.White;
            EP0.SetError(AuthCB0, "");
            EP0.SetError(AllInOneLabel0, "");
            AllInOneCB0.BackColor = Color.White;
            AllInOneLabel0.BackColor = Color.White;
            AllInOneCB0.BackColor = Color.White;
            EP0.SetError(OverPackCB0, "");
            OverPackCB0.BackColor = Color.White;
        }

        /// <summary>
        /// Copies the form into CurrentChild0 and writes it to the database. The UN/ID and PSN come
        /// from the Formatted fields of the last preview, not from UNPSNCB0's text. Inputs disabled
        /// for an All In One line store 0 and an empty package type.
        /// </summary>
        private void SaveDGLEntry()
        {
            CurrentChild0.SetUNID(FormattedUNID);
            CurrentChild0.SetPSN(FormattedPSN);
            CurrentChild0.SetTechName(TechPSNTB0.Text);
            CurrentChild0.SetPSNExt(SeqExtTB0.Text);
            CurrentChild0.SetClassDiv(ClassDivisionCB0.Text);
            CurrentChild0.SetPG(PackingGroupCB0.Text);
            if (PackQtyNB0.Enabled)
            {
                CurrentChild0.SetQX(Int32.Parse(PackQtyNB0.Value.ToString()));
            }
            else
            {
                CurrentChild0.SetQX(0);
            }
            if (PackTypeCB0.Enabled)
            {
                CurrentChild0.SetQPkg(PackTypeCB0.Text);
            }
            else
            {
                CurrentChild0.SetQPkg("");
            }
            CurrentChild0.SetQty(QtyPackNB0.Value);
            CurrentChild0.SetQUnit(UnitsCB0.Text);
            CurrentChild0.SetQExt("");
            CurrentChild0.SetPI(PICB0.Text);
            CurrentChild0.SetAuth(AuthCB0.Text);
            // The package links are resolved from the values of the selected positions. When no
            // package is found, ID "0" and entry ID 0 are stored.
            DataRowView drv = (DataRowView)AllInOneCB0.Items[AllInOneCB0.SelectedIndex];
            int AIOValue0 = Int32.Parse(drv["Value"].ToString());
            drv = (DataRowView)OverPackCB0.Items[OverPackCB0.SelectedIndex];
            int OverPackValue0 = Int32.Parse(drv["Value"].ToString());
            DAllInOne AllInOne0 = null;
            DOverPack OverPack0 = null;
            if (MF0.declarationsToolStripMenuItem.Text.Equals("Declarations"))
            {
                AllInOne0 = MF0.DSelection0.DP0.GetAllInOneByEntryID(AIOValue0);
                OverPack0 = MF0.DSelection0.DP0.GetOverPackByEntryID(OverPackValue0);
            }
            else
            {
                AllInOne0 = MF0.DSelection1.DP0.GetAllInOneByEntryID(AIOValue0);
                OverPack0 = MF0.DSelection1.DP0.GetOverPackByEntryID(OverPackValue0);
            }
            if (AllInOne0 != null)
            {
                CurrentChild0.SetAllInOneID(AllInOne0.GetAllInOneID());
                CurrentChild0.SetAllInOneEntryID(AllInOne0.GetEntryID());
            }
            else
            {
                CurrentChild0.SetAllInOneID("0");
                CurrentChild0.SetAllInOneEntryID(0);
            }
            if (OverPack0 != null)
            {
                CurrentChild0.SetOverPackID(OverPack0.GetOID());
                CurrentChild0.SetOverPackEntryID(OverPack0.GetEntryID());
            }
            else
            {
                CurrentChild0.SetOverPackID("0");
                CurrentChild0.SetOverPackEntryID(0);
            }
            // New lines are inserted, take the parent type's top record ID as their own and are
            // added to the parent; existing lines are updated in place.
            if (AddNew0)
            {
                UpdateSQLite updateSQLite = new UpdateSQLite();
                if (MF0.declarationsToolStripMenuItem.Text.Equals("Declarations"))
                {
                    updateSQLite.DChildInsert(CurrentChild0, MF0.DSelection0.DP0);
                    CurrentChild0.SetRecordID(updateSQLite.ReturnTopRecordID(MF0.DSelection0.DP0.GetDType()));
                    MF0.DSelection0.DP0.AddChild(CurrentChild0);
                }
                else
                {
                    updateSQLite.DChildInsert(CurrentChild0, MF0.DSelection1.DP0);
                    CurrentChild0.SetRecordID(updateSQLite.ReturnTopRecordID(MF0.DSelection1.DP0.GetDType()));
                    MF0.DSelection1.DP0.AddChild(CurrentChild0);
                }
                CurrentChild0.NoSave = true;
            }
            else
            {
                UpdateSQLite updateSQLite = new UpdateSQLite();
                if (MF0.declarationsToolStripMenuItem.Text.Equals("Declarations"))
                {
                    updateSQLite.DChildUpdate(CurrentChild0, MF0.DSelection0.DP0);
                }
                else
                {
                    updateSQLite.DChildUpdate(CurrentChild0, MF0.DSelection1.DP0);
                }
                CurrentChild0.NoSave = true;
            }
            // Options are saved after the database write; Cancel calls ResetOptions instead.
            CurrentChild0.SaveOptions();
        }

        /// <summary>
        /// Moves the selection to page index 3 before removing the remembered page, so the page
        /// being removed is not the selected one; a failed removal is ignored.
        /// </summary>
        private void CloseTab()
        {
            int close0 = MF0.DecTabControl0.SelectedIndex;
            MF0.DecTabControl0.SelectedIndex = 3;
            try
            {
                MF0.DecTabControl0.TabPages.RemoveAt(close0);
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Puts DEdit2 back as the selected page's first control in place of this editor. The page
        /// is titled with page 2's title with its last character replaced by "2", so "Edit 1" would
        /// become "Edit 2".
        /// </summary>
        private void GoBack()
        {
            MF0.DecTabControl0.TabPages[MF0.DecTabControl0.SelectedIndex].Controls.RemoveAt(0);
            MF0.DecTabControl0.TabPages[MF0.DecTabControl0.SelectedIndex].Controls.Add(MF0.DEdit2);
            string s = MF0.DecTabControl0.TabPages[2].Text;
            s = s.Substring(0, s.Length-1) + "2";
            MF0.DecTabControl0.TabPages[MF0.DecTabControl0.SelectedIndex].Text = s;
        }

        /// <summary>
        /// Empty or all-whitespace input fails before the pattern is tried, so a lone space fails;
        /// otherwise every character must be an allowed one.
        /// </summary>
        public bool IsAlphaNumeric(string strToCheck)
        {
            if (strToCheck.Trim().Length == 0)
            {
                return false;
            }
            // Any character outside letters, digits, quote, space, underscore, comma, hyphen, dot
            // and backspace fails.
            Regex objAlphaPattern = new Regex("[^a-zA-Z0-9' '_,\\-\\.\\b]");
            return !objAlphaPattern.IsMatch(strToCheck);
        }
        #endregion
    }
}

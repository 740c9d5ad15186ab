/*
 * Event handlers that keep the dangerous goods line editor consistent while the user edits it.
 * Most of them end in UpdatePreview, which rebuilds the sequence text and marks the form as
 * changed, and quantity or instruction changes also run CheckPIQty. Choosing a UN/ID and shipping
 * name rebuilds the per-entry instruction data and every list that depends on it, a packing group
 * change rebinds the instruction list, and the manual checkbox switches between list-driven and
 * free-text filling. Field problems are kept as ErrorProvider markers, and Save goes ahead only
 * when none remain after FinalChecks; Save and Cancel both end by putting DEdit2 back in the tab.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DECMaster
{
    public partial class DecEditDG
    {
        #region Actions

        /// <summary>
        /// Switching the sort order rebinds UNPSNCB0 through FillPSNCB. A selection change there
        /// runs UNPSNCB0SelectedIndexChanged, whose SetupDGOptions clears the technical name and
        /// resets the packing group, quantities and instruction. The six values are therefore read
        /// first and written back afterwards, so the user's entries survive a reorder. Each switch
        /// raises CheckedChanged on both radio buttons, so the refill and restore run twice.
        /// </summary>
        private void PSNRadio0CheckedChanged(object sender, EventArgs e)
        {
            string TechName0 = TechPSNTB0.Text;
            string PSNExt0 = SeqExtTB0.Text;
            int PackingGroup0 = PackingGroupCB0.SelectedIndex;
            decimal PkgQuantity0 = PackQtyNB0.Value;
            decimal DGQuantity0 = QtyPackNB0.Value;
            int PI0 = PICB0.SelectedIndex;

            FillPSNCB();

            TechPSNTB0.Text = TechName0;
            SeqExtTB0.Text = PSNExt0;
            PackingGroupCB0.SelectedIndex = PackingGroup0;
            PackQtyNB0.Value = PkgQuantity0;
            QtyPackNB0.Value = DGQuantity0;
            // The instruction is restored after the packing group because a packing group change
            // rebinds PICB0 and selects its default instruction.
            PICB0.SelectedIndex = PI0;
        }

        /// <summary>
        /// Does the same save, refill and restore as the PSN handler, for the UN/ID order.
        /// </summary>
        private void UNIDRadio0CheckedChanged(object sender, EventArgs e)
        {
            string TechName0 = TechPSNTB0.Text;
            string PSNExt0 = SeqExtTB0.Text;
            int PackingGroup0 = PackingGroupCB0.SelectedIndex;
            decimal PkgQuantity0 = PackQtyNB0.Value;
            decimal DGQuantity0 = QtyPackNB0.Value;
            int PI0 = PICB0.SelectedIndex;

            FillPSNCB();

            TechPSNTB0.Text = TechName0;
            SeqExtTB0.Text = PSNExt0;
            PackingGroupCB0.SelectedIndex = PackingGroup0;
            PackQtyNB0.Value = PkgQuantity0;
            QtyPackNB0.Value = DGQuantity0;
            PICB0.SelectedIndex = PI0;
        }

        /// <summary>
        /// Resolves the chosen list row into CurrentDG0 and rebuilds everything derived from it.
        /// CurSelectedValue keeps the record ID so that FillPSNCB can reselect the row after a
        /// rebind. It falls to 0 when nothing is selected or the item is not a bound row, as after
        /// the list is cleared for manual entry.
        /// </summary>
        private void UNPSNCB0SelectedIndexChanged(object sender, EventArgs e)
        {
            CurrentDG0 = SetCurrentDG();

            try
            {
                DataRowView drv = (DataRowView)UNPSNCB0.SelectedItem;
                CurSelectedValue = Int32.Parse(drv["Value"].ToString());
            }
            catch (Exception ex)
            {
                CurSelectedValue = 0;
                ex.ToString();
            }
            
            // SetupDGOptions returns at once when CurrentDG0 is null, so the fields keep their
            // values in that case.
            DPI0 = new DPackInstructions(CurrentDG0);
            SetupDGOptions();

            // The order matters: SetupDGOptions sets quantity, units and instruction, CheckPIQty
            // then tests them, and the preview reads the result.
            CheckPIQty();

            UpdatePreview();
        }

        /// <summary>
        /// Narrows DPI0 to the new packing group and rebinds PICB0 with that group's instructions,
        /// defaulting to the passenger and cargo one.
        /// </summary>
        private void PackingGroupCB0SelectedIndexChanged(object sender, EventArgs e)
        {
            DPI0.SetPGIndex(PackingGroupCB0.SelectedIndex);
            PICB0.ValueMember = "Value";
            PICB0.DisplayMember = "Text";
            PICB0.DataSource = DPI0.GetPIList(IsCargoAirOnly());
            try
            {
                // Throws when the new PI list lacks the passenger and cargo instruction. The catch
                // disables PICB0, which CheckPIQty then reports as not normally shippable.
                SelectPassCargoPI();
                // On success this clears the markers on the name, technical name and extension
                // fields, including the one CheckPIQty sets on UNPSNCB0 while PICB0 is disabled.
                PICB0.Enabled = true;
                EP0.SetError(UNPSNCB0, "");
                UNPSNCB0.BackColor = Color.White;
                EP0.SetError(TechPSNTB0, "");
                TechPSNTB0.BackColor = Color.White;
                EP0.SetError(SeqExtTB0, "");
                SeqExtTB0.BackColor = Color.White;
            }
            catch (Exception ex)
            {
                ex.ToString();
                PICB0.Enabled = false;
                CheckForErrors();
            }

            UpdatePreview();
        }

        /// <summary>
        /// ShowDGEditSave is set by every preview refresh after loading, so any edit triggers the
        /// prompt. Yes hands over to BSave0Click and returns: a clean save leaves the editor there,
        /// and with errors the editor stays open. Otherwise the child's options are reset, the
        /// radio buttons return to PSN order (refilling UNPSNCB0) and the tab goes back to DEdit2.
        /// </summary>
        private void BCancel0Click(object sender, EventArgs e)
        {
            if (ShowDGEditSave)
            {
                if (MessageBox.Show(@"Changes have been made to this Dangerous Good.  Would you like to save these changes?", @"Save Changes?", MessageBoxButtons.YesNo).Equals(DialogResult.Yes))
                {
                    BSave0Click(sender, e);
                    return;
                }
            }
            CurrentChild0.ResetOptions();
            PreviewTB0.Text = "";
            ShowDGEditSave = false;
            PSNRadio0.Checked = true;
            UNIDRadio0.Checked = false;
            GoBack();
        }

        private void QtyPackNB0ValueChanged(object sender, EventArgs e)
        {
            // Values whose text contains ".01" but not "0.01" are floored: 1.01 becomes 1 and 5.01
            // becomes 5, while 0.01 and 10.01 are kept. Stepping up from the 0.01 minimum with the
            // default increment of 1 gives 1.01, which is snapped to 1. Setting Value raises this
            // handler again, and the floored value no longer matches.
            // The text is read with a dot whatever the locale's decimal separator.
            if (QtyPackNB0.Value.ToString(System.Globalization.CultureInfo.InvariantCulture).IndexOf("0.01").Equals(-1) && !QtyPackNB0.Value.ToString(System.Globalization.CultureInfo.InvariantCulture).IndexOf(".01").Equals(-1))
            {
                QtyPackNB0.Value = Decimal.Floor(QtyPackNB0.Value);
            }
            CheckPIQty();
            UpdatePreview();
        }

        private void ClassDivisionCB0SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdatePreview();
        }

        private void ClassDivisionCB0TextUpdate(object sender, EventArgs e)
        {
            UpdatePreview();
        }

        private void PackingGroupCB0TextUpdate(object sender, EventArgs e)
        {
            CheckPIQty();
            UpdatePreview();
        }

        /// <summary>
        /// The technical-name rule applies only to list entries whose shown name carries a "*".
        /// Fewer than two non-space characters gets a yellow marker, which blocks Save through
        /// CheckForErrors.
        /// </summary>
        private void TechPSNTB0TextChanged(object sender, EventArgs e)
        {
            UpdatePreview();
            if (UNPSNCB0.Text.IndexOf("*") != -1 && !UNIDPSNManualCheckBox0.Checked)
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
        }

        private void SeqExtTB0TextChanged(object sender, EventArgs e)
        {
            UpdatePreview();
        }

        private void PackQtyNB0ValueChanged(object sender, EventArgs e)
        {
            UpdatePreview();
        }

        private void PackTypeCB0SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdatePreview();
        }

        private void PackTypeCB0TextUpdate(object sender, EventArgs e)
        {
            UpdatePreview();
        }

        private void UnitsCB0SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdatePreview();
        }

        private void UnitsCB0TextUpdate(object sender, EventArgs e)
        {
            UpdatePreview();
        }

        private void PICB0SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckPIQty();
            // Moves UnitsCB0 to the unit DPI0 gives for the chosen instruction and packing group;
            // a failed lookup leaves the unit as it was.
            SetPItoUnits();
            // Choosing the cargo-only instruction on a passenger shipment switches the whole
            // declaration's cargo-only selector, so IsCargoAirOnly is true for every later PI list.
            // Filling the editor from an entry chooses nothing.
            if (!LoadDG && IsCargoOnlyPISelected() && !MF0.DEdit1.CBCargoOnly0.SelectedIndex.Equals(1))
            {
                MessageBox.Show("Selecting a cargo only packing instruction will change this shipment to a cargo only shipment.");
                MF0.DEdit1.CBCargoOnly0.SelectedIndex = 1;
                // Once the shipment is cargo only, the warning no longer applies; the fill
                // routines likewise show it only for shipments that are not cargo only.
                CargoOnlyLabel0.Visible = false;
            }
            UpdatePreview();
        }

        private void PICB0TextUpdate(object sender, EventArgs e)
        {
            CheckPIQty();
            UpdatePreview();
        }

        private void AuthCB0SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdatePreview();
        }

        private void AuthCB0TextUpdate(object sender, EventArgs e)
        {
            UpdatePreview();
        }

        /// <summary>
        /// Any position above 0 puts the line in an All In One, whose package count and type are
        /// not the line's own. Those inputs are disabled, and SaveDGLEntry then stores 0 and an
        /// empty type. AllInOneIndex0 is captured once in the constructor, and a selection
        /// different from it marks the line's All In One as changed.
        /// </summary>
        private void AllInOneCB0SelectedIndexChanged(object sender, EventArgs e)
        {
            EP0.SetError(AllInOneCB0, "");
            AllInOneCB0.BackColor = Color.White;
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
            if (AllInOneIndex0.Equals(AllInOneCB0.SelectedIndex))
            {
                CurrentChild0.ResetSetAllChanged();
            }
            else
            {
                CurrentChild0.SetAllChanged();
            }

            CurrentChild0.SetAllInOneEntryID(Int32.Parse(AllInOneCB0.SelectedValue.ToString()));

            // The active parent declaration is DSelection0's when the menu item reads
            // "Declarations" and DSelection1's otherwise; the same test recurs wherever this
            // control reaches the parent.
            DParent DP0 = MF0.DSelection1.DP0;
            if (MF0.declarationsToolStripMenuItem.Text.Equals("Declarations"))
            {
                DP0 = MF0.DSelection0.DP0;
            }
            // Combo position i maps to array item i-1 because position 0 is not a package.
            // Selecting position 3, for example, takes array index 2 and copies its All In One ID
            // to the line.
            if (DP0.GetAllInOneArray().Count > 0 && AllInOneCB0.SelectedIndex > 0)
            {
                DAllInOne DAIO0 = (DAllInOne)DP0.GetAllInOneArray()[AllInOneCB0.SelectedIndex - 1];
                CurrentChild0.SetAllInOneID(DAIO0.GetAllInOneID());
            }
            UpdatePreview();
        }

        /// <summary>
        /// Works like the All In One handler for overpacks, but disables no inputs: the entry value
        /// is stored, then position i maps to overpack i-1 for its ID.
        /// </summary>
        private void OverPackCB0SelectedIndexChanged(object sender, EventArgs e)
        {
            EP0.SetError(OverPackCB0, "");
            OverPackCB0.BackColor = Color.White;
            CurrentChild0.SetOverPackEntryID(Int32.Parse(OverPackCB0.SelectedValue.ToString()));

            DParent DP0 = MF0.DSelection1.DP0;
            if (MF0.declarationsToolStripMenuItem.Text.Equals("Declarations"))
            {
                DP0 = MF0.DSelection0.DP0;
            }
            if (DP0.GetOverPackArray().Count > 0 && OverPackCB0.SelectedIndex > 0)
            {
                DOverPack DOP0 = (DOverPack)DP0.GetOverPackArray()[OverPackCB0.SelectedIndex - 1];
                CurrentChild0.SetOverPackID(DOP0.GetOID());
            }
            UpdatePreview();
        }

        /// <summary>
        /// KeyPress fires before the character reaches Text, so the key is held in KeyPressed0 and
        /// SetFormattedPSNUNID appends it to the manual PSN. Keys that IsAlphaNumeric rejects, a
        /// lone space among them, skip the refresh. Backspace passes but is not appended, so the
        /// deleted character still shows until the next refresh.
        /// </summary>
        private void UNPSNCB0KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyPressed0 = e.KeyChar.ToString();
            if (!IsAlphaNumeric(KeyPressed0))
            {
                KeyPressed0 = "";
                return;
            }
            CheckPIQty();
            UpdatePreview();
            // Once the preview has it, the key is in Text for every later refresh.
            KeyPressed0 = "";
            // UNPSNError was set by SetFormattedPSNUNID during the refresh; in manual mode it
            // reports a bad UN/ID format.
            if (UNPSNError.Length > 0)
            {
                EP0.SetError(UNPSNCB0, UNPSNError);
                UNPSNCB0.BackColor = Color.Yellow;
            }
            else
            {
                EP0.SetError(UNPSNCB0, "");
                UNPSNCB0.BackColor = Color.White;
            }
        }

        /// <summary>
        /// During a fill, a ticked box means the loaded line was saved in manual mode, so the form
        /// is refilled as free text and LoadDG cleared.
        /// </summary>
        private void UNIDPSNManualCheckBox0CheckedChanged(object sender, EventArgs e)
        {
            if (LoadDG && UNIDPSNManualCheckBox0.Checked)
            {
                CurrentChild0.SetSkipValidate(1);
                FillEditDGFreeForm();
                LoadDG = false;
                return;
            }
            // Cleared by a fill routine, which sets the list fields itself: refilling here would
            // load the line as an edit, and a new line's save would then replace another.
            if (LoadDG)
            {
                return;
            }
            string Warning0 = "Warning!!! Disabling Compliance Checks is unsafe and is reserved for special cases.  e.g. (Military, Competent Authority Approval).\n\n" +
                "Enabling this setting may put shipments out of compliance with the Dangerous Goods Regulations";
            if (UNIDPSNManualCheckBox0.Checked)
            {
                // Answering No unticks the box, which raises this handler again with the box clear
                // and runs the branch below before this call returns.
                DialogResult OK0 = MessageBox.Show(Warning0, "Disable Compliance Checks?", MessageBoxButtons.YesNo);
                if (OK0.Equals(DialogResult.No))
                {
                    UNIDPSNManualCheckBox0.Checked = false;
                    return;
                }
                CurrentChild0.SetSkipValidate(1);
                FillEditDGFreeForm();
            }
            else
            {
                // Unticking turns the compliance checks back on and refills the form through
                // FillEditDG, which resolves the line's stored UN/ID and PSN against the dangerous
                // goods list.
                CurrentChild0.SetSkipValidate(0);
                FillEditDG(CurrentChild0);
                DGInfoLB0.Visible = true;
            }
        }

        /// <summary>
        /// The checks run in two passes. Markers already raised while editing block the save at
        /// once; otherwise FinalChecks validates every field and the markers are read again. The
        /// UN/ID and PSN that SaveDGLEntry writes come from the last preview refresh.
        /// </summary>
        private void BSave0Click(object sender, EventArgs e)
        {
            if (CheckForErrors())
            {
                MessageBox.Show(@"Errors have been found.  Please see the yellow fields with blinking cursors.", @"Errors Detected");
                return;
            }
            else
            {
                FinalChecks();
                if (CheckForErrors())
                {
                    MessageBox.Show(@"Errors have been found.  Please see the yellow fields with blinking cursors.", @"Errors Detected");
                    return;
                }
            }
            SaveDGLEntry();
            MF0.ShowSaveNotify = true;
            if (!AddNew0)
            {
                if (MF0.declarationsToolStripMenuItem.Text.Equals("Declarations"))
                {
                    MF0.DSelection0.DP0.UpdateSelectedDGEntry(CurrentChild0);
                }
                else
                {
                    MF0.DSelection1.DP0.UpdateSelectedDGEntry(CurrentChild0);
                }
            }
            // With the saved line in place, the parent's All In One Q values are recomputed, the
            // second edit page and the grid are rebuilt, and the saved entry is reselected.
            if (MF0.declarationsToolStripMenuItem.Text.Equals("Declarations"))
            {
                MF0.DSelection0.DP0.SetAllInOneQValues(MF0.DGL0);
                MF0.DEdit2.FillEdit2(MF0.DSelection0.DP0);
                MF0.DSelection0.BindDataGrid();
            }
            else
            {
                MF0.DSelection1.DP0.SetAllInOneQValues(MF0.DGL0);
                MF0.DEdit2.FillEdit2(MF0.DSelection1.DP0);
                MF0.DSelection1.BindDataGrid();
            }
            MF0.DEdit2.SetDGLRow(CurrentChild0.GetEntryID());

            MF0.DEdit1.SetCBPassCargoErrors();
            MF0.DEdit1.SetCBRadioErrors();
            PreviewTB0.Text = "";
            MF0.ShowSaveNotify = true;
            PSNRadio0.Checked = true;
            UNIDRadio0.Checked = false;
            GoBack();
        }

        private void PSNSOLB0LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DGBox0.Visible = false;
            DPSNP0.DisableForNOS(FormattedPSN);
            Controls.Add(DPSNP0);
            DPSNP0.Width = 400;
            DPSNP0.Height = 400;
            DPSNP0.Top = 30;
            DPSNP0.Left = 40;
            DPSNP0.Dock = DockStyle.Fill;
            DPSNP0.Visible = true;
            DPSNP0.Show();
        }

        /// <summary>
        /// Replaces this editor, the tab page's first control, with the info view for the row
        /// behind the current selection. The view is titled from column B and the tab from column
        /// A. Nothing happens for manual lines or when no row resolves.
        /// </summary>
        private void DGInfoLB0LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DataRow MyRow0 = SetCurrentDG();
            if (MyRow0 == null)
            {
                return;
            }
            DecInfoDG DIDG0 = new DecInfoDG(this, MF0, MyRow0);
            MF0.DecTabControl0.TabPages[MF0.DecTabControl0.SelectedIndex].Controls.RemoveAt(0);
            MF0.DecTabControl0.TabPages[MF0.DecTabControl0.SelectedIndex].Controls.Add(DIDG0);
            DIDG0.DGBox0.Text = "Info: " + MyRow0["ColumnB"].ToString();
            MF0.DecTabControl0.TabPages[MF0.DecTabControl0.SelectedIndex].Text = "Info: " + MyRow0["ColumnA"].ToString();
        }
        #endregion
    }
}

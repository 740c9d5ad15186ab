/*
 * Lists the dangerous-good entries of one declaration or template in a read-only grid and lets the
 * user add, edit or delete them, choose or delete overpacks and all-in-ones, save, print, and open
 * print-settings and special-provision pages. The control holds almost no data itself. Every
 * handler reaches the main form through MF0 and works on MF0.DSelection0.DP0 when the declarations
 * menu item reads "Declarations", otherwise on MF0.DSelection1.DP0. One of the FillEdit2 overloads
 * has to run first, because later handlers cast the grid's and combo boxes' data sources to
 * DataTables and edit them in place. Adding and editing swap this control out of the current tab
 * page for another editor owned by the main form, while print settings and special provisions are
 * opened as new tab pages.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DECMaster
{
    public partial class DecEdit2 : UserControl
    {
        /// <summary>
        /// Id passed on to the overpack and all-in-one editors. It is "0" after the default fill
        /// and the declaration's own id after FillEdit2(DP0).
        /// </summary>
        private string DecID0 = "0";
        /// <summary>
        /// Main form through which every handler reaches the selected declaration or template, the
        /// tab control and the other editors. It is set by the first constructor or by SetMainForm.
        /// </summary>
        private MainForm MF0;
        /// <summary>
        /// Written only by DGDGL0_UserDeletedRow. SetDGLRow and DGDGL0_RowEnter use a parameter or
        /// local of the same name, so they never touch this field.
        /// </summary>
        private int EntryIDX;

        /// <summary>
        /// Constructor for when the main form is known at creation. MF0 has to be set before any
        /// handler runs, since all of them dereference it.
        /// </summary>
        public DecEdit2(MainForm MF)
        {
            InitializeComponent();

            // These styles make WinForms paint the control itself, draw background and foreground
            // in one paint pass, and do it through an off-screen buffer. Together with the
            // stretched background image and CreateParams below, this limits redraw work.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            this.MF0 = (MainForm)MF;
        }

        public DecEdit2()
        {
            InitializeComponent();

            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            // Reads ParentForm during construction, before the control has been placed on a form;
            // SetMainForm supplies MF0 afterwards.
            this.MF0 = (MainForm)this.ParentForm;
        }

        //' Reduce flickering
        //' When resizing this Panel.
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // ORs one extended-style bit into the base value, so every style the base class
                // already set is kept.
                cp.ExStyle = cp.ExStyle | 0x02000000;
                return cp;
            }
        }


        /// <summary>
        /// Replaces the main form reference. Used after the parameterless constructor, because the
        /// handlers below all go through MF0.
        /// </summary>
        public void SetMainForm(MainForm MF)
        {
            this.MF0 = (MainForm)MF;
        }
        /// <summary>
        /// Resets the control to a blank entry list. It binds the grid and both combo boxes to
        /// DParent's default tables, hides Save, sets DecID0 to "0", and enables Edit only when the
        /// default grid has rows.
        /// </summary>
        public void FillEdit2()
        {
            try
            {
                // Save is hidden here and shown by FillEdit2(DP0), so it only appears once a
                // declaration or template is loaded.
                BSave0.Visible = false;
                //' Fill Dangerous good list.
                DGDGL0.DataSource = DParent.GetDefaultDataGridChildEntriesEdit();
                CBOverPack0.DataSource = DParent.GetDefaultOverPackList();
                CBAllInOne0.DataSource = DParent.GetDefaultAllInOneList();
                DecID0 = "0";
                EntryIDX = 0;
                
                if (DGDGL0.Rows.Count == 0)
                {
                    LLEdit0.Enabled = false;
                }
                else
                {
                    LLEdit0.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure while binding is swallowed, and ShowSaveNotify is still cleared
                // below.
                ex.ToString();
                //' Do Nothing.
            }


            // Filling is not a user change, so the pending-save flag is cleared after each load.
            MF0.ShowSaveNotify = false;

        }
        /// <summary>
        /// Loads DP0 for editing. Special-provision selections are applied against MF0.DGL0 first;
        /// then the grid, overpack list and all-in-one list are bound to tables built from DP0, and
        /// DecID0 takes its id.
        /// </summary>
        public void FillEdit2(DParent DP0)
        {
            DSPVarReference.ReturnSPSelected(DP0, MF0.DGL0);
            try
            {
                BSave0.Visible = true;
                //' Fill Dangerous good list.
                DGDGL0.DataSource = DP0.GetDataGridChildEntriesEdit(MF0.DGL0);
                CBOverPack0.DataSource = DP0.GetOverPackList();
                CBAllInOne0.DataSource = DP0.GetAllInOneList();
                DecID0 = DP0.GetDecID();
                EntryIDX = 0;
            }
            catch (Exception ex)
            {
                // Unlike the parameterless overload, binding errors are shown to the user. The
                // Edit link and ShowSaveNotify are still set afterwards from whatever the grid
                // holds.
                MessageBox.Show(ex.ToString());
            }

            if (DGDGL0.Rows.Count == 0)
            {
                LLEdit0.Enabled = false;
            }
            else
            {
                LLEdit0.Enabled = true;
            }

            MF0.ShowSaveNotify = false;

        }
        /// <summary>
        /// Scrolls to and selects the grid row whose EntryID equals the argument. It walks the
        /// bound DataTable and uses the same index Y in DGDGL0.Rows, so grid rows must stay in
        /// table order. Example: with EntryIDs 3, 5, 8 and a target of 5, Y = 1; row 0 is
        /// deselected, row 1 scrolls to the top and is selected, and row 2 is left alone. If
        /// nothing matches, every row ends up deselected.
        /// </summary>
        public void SetDGLRow(int EntryIDX)
        {
            DataTable DT1 = (DataTable)DGDGL0.DataSource;

            for (int Y = 0; Y < DT1.Rows.Count; Y++)
            {
                // The cast requires EntryID to hold boxed ints; any other type throws here.
                if ((int)DT1.Rows[Y]["EntryID"] == EntryIDX)
                {
                    DGDGL0.FirstDisplayedScrollingRowIndex = DGDGL0.Rows[Y].Index;
                    DGDGL0.Refresh();
                    DGDGL0.CurrentCell = null;
                    DGDGL0.Rows[Y].Selected = true;
                    // Selecting a row this way raises no RowEnter, which Edit relies on.
                    DGDGL0_RowEnter(this, new DataGridViewCellEventArgs(0, Y));
                    break;
                }
                else
                {
                    DGDGL0.Rows[Y].Selected = false;
                }

            }
        }

        /// <summary>
        /// Runs DAdvancedChecks.CheckAllChild on the active DP0 with this grid and MF0.DGL0, and
        /// ignores the table it returns, unlike CheckForErrors.
        /// </summary>
        public void FormChecks()
        {
            if (MF0.declarationsToolStripMenuItem.Text == "Declarations")
            {
                DAdvancedChecks.CheckAllChild(MF0.DSelection0.DP0, DGDGL0, MF0.DGL0);
            }
            else
            {
                DAdvancedChecks.CheckAllChild(MF0.DSelection1.DP0, DGDGL0, MF0.DGL0);
            }
        }

        public void UnSetErrors()
        {
            DAdvancedChecks.ResetEdit2GridBG(DGDGL0);
        }

        /// <summary>
        /// Returns true when CheckAllChild returns at least one row, so an empty result table means
        /// the entries passed.
        /// </summary>
        public Boolean CheckForErrors()
        {
            DataTable DT0;
            if (MF0.declarationsToolStripMenuItem.Text == "Declarations")
            {
                DT0 = DAdvancedChecks.CheckAllChild(MF0.DSelection0.DP0, DGDGL0, MF0.DGL0);
            }
            else
            {
                DT0 = DAdvancedChecks.CheckAllChild(MF0.DSelection1.DP0, DGDGL0, MF0.DGL0);
            }
            if (DT0.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Opens the overpack editor in place of this control on the current tab. The combo's bound
        /// row supplies the value and the "Text" used in the title. An item must be selected,
        /// because DRV0 is dereferenced. Index 0 gives the "Add New OverPack" title; any other
        /// index gives "Edit OverPack: " plus the item's text.
        /// </summary>
        private void LLOverPack0_Click(object sender, EventArgs e)
        {
            // Tab events are switched off while the page's content and title change, and switched
            // back on at the end.
            MF0.EnableTabEvent = false;
            DataRowView DRV0 = (DataRowView)CBOverPack0.SelectedItem;
            if (MF0.declarationsToolStripMenuItem.Text == "Declarations")
            {
                MF0.DEditOverPack0.InitOverPacks(CBOverPack0.SelectedValue.ToString(), DRV0.Row["Text"].ToString(), DecID0, MF0.DecTabControl0.SelectedIndex, MF0.DSelection0.DP0);
            }
            else
            {
                MF0.DEditOverPack0.InitOverPacks(CBOverPack0.SelectedValue.ToString(), DRV0.Row["Text"].ToString(), DecID0, MF0.DecTabControl0.SelectedIndex, MF0.DSelection1.DP0);
            }

            // Removes the page's first control, which this code takes to be this control, before
            // adding the editor, so the page holds one editor at a time.
            MF0.DecTabControl0.TabPages[MF0.DecTabControl0.SelectedIndex].Controls.RemoveAt(0);
            MF0.DecTabControl0.TabPages[MF0.DecTabControl0.SelectedIndex].Controls.Add(MF0.DEditOverPack0);


            if (CBOverPack0.SelectedIndex == 0)
            {
                MF0.DecTabControl0.TabPages[MF0.DecTabControl0.SelectedIndex].Text = "Add New OverPack";
            }
            else
            {
                MF0.DecTabControl0.TabPages[MF0.DecTabControl0.SelectedIndex].Text = "Edit OverPack: " + DRV0.Row["Text"].ToString();
            }
            MF0.EnableTabEvent = true;
            // Records 5 in MF0.PrevTab, as every handler here that swaps the page's editor does.
            MF0.PrevTab = 5;
        }

        /// <summary>
        /// Same flow as LLOverPack0_Click, for all-in-ones. The all-in-one editor replaces this
        /// control, titled "Add New All In One" for index 0 and "Edit All In One: " plus the item's
        /// text otherwise.
        /// </summary>
        private void LLAllInOne0_Click(object sender, EventArgs e)
        {
            MF0.EnableTabEvent = false;
            DataRowView DRV0 = (DataRowView)CBAllInOne0.SelectedItem;
            if (MF0.declarationsToolStripMenuItem.Text == "Declarations")
            {
                MF0.DEditAllInOne0.InitAllInOnes(CBAllInOne0.SelectedValue.ToString(), DRV0.Row["Text"].ToString(), DecID0, MF0.DecTabControl0.SelectedIndex, MF0.DSelection0.DP0);
            }
            else
            {
                MF0.DEditAllInOne0.InitAllInOnes(CBAllInOne0.SelectedValue.ToString(), DRV0.Row["Text"].ToString(), DecID0, MF0.DecTabControl0.SelectedIndex, MF0.DSelection1.DP0);
            }

            MF0.DecTabControl0.TabPages[MF0.DecTabControl0.SelectedIndex].Controls.RemoveAt(0);
            MF0.DecTabControl0.TabPages[MF0.DecTabControl0.SelectedIndex].Controls.Add(MF0.DEditAllInOne0);

            if (CBAllInOne0.SelectedIndex == 0)
            {
                MF0.DecTabControl0.TabPages[MF0.DecTabControl0.SelectedIndex].Text = "Add New All In One";
            }
            else
            {
                MF0.DecTabControl0.TabPages[MF0.DecTabControl0.SelectedIndex].Text = "Edit All In One: " + DRV0.Row["Text"].ToString();
            }
            MF0.EnableTabEvent = true;
            MF0.PrevTab = 5;
        }

        /// <summary>
        /// Switches the current tab to the dangerous-good editor, filled without an entry and
        /// titled "Add Entry". Both the Add link and the menu's first item land here.
        /// </summary>
        public void AddNewRecord()
        {
            MF0.EnableTabEvent = false;
            MF0.DEditDG0.FillEditDG();
            MF0.DecTabControl0.TabPages[MF0.DecTabControl0.SelectedIndex].Text = "Add Entry";
            MF0.DecTabControl0.TabPages[MF0.DecTabControl0.SelectedIndex].Controls.RemoveAt(0);
            MF0.DecTabControl0.TabPages[MF0.DecTabControl0.SelectedIndex].Controls.Add(MF0.DEditDG0);
            MF0.EnableTabEvent = true;

            MF0.PrevTab = 5;
        }

        private void LLAddNew0_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AddNewRecord();
        }

        /// <summary>
        /// Switches the current tab to the dangerous-good editor, filled with DP0's selected entry.
        /// If reading that entry throws and the grid has rows, the selection is synced from the
        /// grid's selected row through DGDGL0_RowEnter and the read is tried once more; a second
        /// failure is not caught here. With an empty grid the editor page is shown without a
        /// FillEditDG call.
        /// </summary>
        private void LLEdit0_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MF0.EnableTabEvent = false;
            if (MF0.declarationsToolStripMenuItem.Text == "Declarations")
            {
                try
                {
                    MF0.DEditDG0.FillEditDG(MF0.DSelection0.DP0.GetSelectedDGEntry());
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    if (DGDGL0.Rows.Count > 0)
                    {
                        // With a null argument DGDGL0_RowEnter reads the selected row.
                        DGDGL0_RowEnter(sender, null);
                        MF0.DEditDG0.FillEditDG(MF0.DSelection0.DP0.GetSelectedDGEntry());
                    }
                }
            }
            else
            {
                try
                {
                    MF0.DEditDG0.FillEditDG(MF0.DSelection1.DP0.GetSelectedDGEntry());
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    if (DGDGL0.Rows.Count > 0)
                    {
                        // Same resync as in the first branch, against the second selection's DP0.
                        DGDGL0_RowEnter(sender, null);
                        MF0.DEditDG0.FillEditDG(MF0.DSelection1.DP0.GetSelectedDGEntry());
                    }
                }
            }

            MF0.DecTabControl0.TabPages[MF0.DecTabControl0.SelectedIndex].Text = "Edit Entry";
            MF0.DecTabControl0.TabPages[MF0.DecTabControl0.SelectedIndex].Controls.RemoveAt(0);
            MF0.DecTabControl0.TabPages[MF0.DecTabControl0.SelectedIndex].Controls.Add(MF0.DEditDG0);
            MF0.EnableTabEvent = true;

            MF0.PrevTab = 5;
        }

        /// <summary>
        /// Prepares print settings with the current tab index, appends the print-settings page and
        /// selects it; the last page is the one just added.
        /// </summary>
        private void BPrintSettings0_Click(object sender, EventArgs e)
        {
            MF0.DPrintSettings0.InitSettings("1", MF0.DecTabControl0.SelectedIndex);
            MF0.DecTabControl0.TabPages.Add(MF0.PrintSettingsTab0);
            MF0.DecTabControl0.SelectedIndex = (MF0.DecTabControl0.TabPages.Count - 1);
        }

        /// <summary>
        /// Opens the special provisions/variations page for the active DP0 and MF0.DGL0. A grid row
        /// must be selected, or SelectedRows[0] throws.
        /// </summary>
        private void BSPVar0_Click(object sender, EventArgs e)
        {
            DataGridViewRow DSelected = DGDGL0.SelectedRows[0];
            string UN = DSelected.Cells[7].FormattedValue.ToString();
            if (MF0.declarationsToolStripMenuItem.Text == "Declarations")
            {
                MF0.VarRef0.InitTreeNodes(MF0.DGL0, MF0.DSelection0.DP0);
            }
            else
            {
                MF0.VarRef0.InitTreeNodes(MF0.DGL0, MF0.DSelection1.DP0);
            }

            MF0.DecTabControl0.TabPages.Add(MF0.SPVarTab0);
            MF0.DecTabControl0.SelectedIndex = (MF0.DecTabControl0.TabPages.Count - 1);
        }

        /// <summary>
        /// Hover feedback for the delete icons: light pink while the pointer is over one, white
        /// after it leaves.
        /// </summary>
        private void DelAllInOne0_MouseEnter(object sender, EventArgs e)
        {
            DelAllInOne0.BackColor = Color.LightPink;
        }

        private void DelAllInOne0_MouseLeave(object sender, EventArgs e)
        {
            DelAllInOne0.BackColor = Color.White;
        }

        private void DelOverPack0_MouseEnter(object sender, EventArgs e)
        {
            DelOverPack0.BackColor = Color.LightPink;
        }

        private void DelOverPack0_MouseLeave(object sender, EventArgs e)
        {
            DelOverPack0.BackColor = Color.White;
        }

        /// <summary>
        /// Item 0 of the overpack list is treated as the add choice: it hides the delete icon and
        /// labels the link "Add OverPack". Any other item shows the icon and relabels the link
        /// "Edit OverPack".
        /// </summary>
        private void CBOverPack0_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CBOverPack0.SelectedIndex == 0)
            {
                DelOverPack0.Visible = false;
                LLOverPack0.Text = "Add OverPack";
            }
            else
            {
                DelOverPack0.Visible = true;
                LLOverPack0.Text = "Edit OverPack";
            }
        }

        /// <summary>
        /// Same rule for the all-in-one list: item 0 hides DelAllInOne0 and the link reads "Add All
        /// In One".
        /// </summary>
        private void CBAllInOne0_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CBAllInOne0.SelectedIndex == 0)
            {
                DelAllInOne0.Visible = false;
                LLAllInOne0.Text = "Add All In One";
            }
            else
            {
                DelAllInOne0.Visible = true;
                LLAllInOne0.Text = "Edit All In One";
            }
        }

        /// <summary>
        /// Deletes the selected overpack after a Yes answer, in this order: the database through
        /// UpdateSQLite, then DP0, then the combo's table, then the grid rows that named it.
        /// </summary>
        private void DelOverPack0_Click(object sender, EventArgs e)
        {
            DataRowView DRV0 = (DataRowView)CBOverPack0.SelectedItem;
            string OverPack1 = DRV0["Text"].ToString();
            DialogResult DR1 = MessageBox.Show("Delete OverPack: " + OverPack1 + "?", "Delete OverPack", MessageBoxButtons.YesNo);
            if (DR1 == DialogResult.Yes)
            {
                UpdateSQLite US0;

                if (MF0.declarationsToolStripMenuItem.Text == "Declarations")
                {
                    US0 = new UpdateSQLite(MF0.DSelection0.DP0, new DSettings(), new DUsers());
                }
                else
                {
                    US0 = new UpdateSQLite(MF0.DSelection1.DP0, new DSettings(), new DUsers());
                }
                string _Error = US0.DeleteOverPack(OverPack1);
                // Non-blank error text opens a DecError window, disables the main form and returns
                // before DP0 or any table changes, so memory and screen still show the overpack.
                if (_Error.Trim().Length > 0)
                {
                    DecError DError0 = new DecError(MF0, _Error);
                    DError0.Show();
                    MF0.Enabled = false;
                    return;
                }


                if (MF0.declarationsToolStripMenuItem.Text == "Declarations")
                {
                    MF0.DSelection0.DP0.DeleteOverPackByName(OverPack1);
                }
                else
                {
                    MF0.DSelection1.DP0.DeleteOverPackByName(OverPack1);
                }

                DataTable DT0 = (DataTable)CBOverPack0.DataSource;
                // Single quotes are doubled for the DataTable.Select filter; a name A'B becomes
                // Text='A''B'. The first match is removed, so a matching row must exist.
                DT0.Rows.Remove(DT0.Select("Text='" + OverPack1.Replace("'", "''") + "'")[0]);

                DT0 = (DataTable)DGDGL0.DataSource;
                // Each grid row that referenced the deleted overpack is set to "NA". For example,
                // if entries 2 and 4 used "OP 1", both now show NA, and ShowSaveNotify then marks
                // the screen as changed.
                DataRow[] DRS0 = DT0.Select("[OverPack]='" + OverPack1.Replace("'", "''") + "'");
                foreach (DataRow DR2 in DRS0)
                {
                    DR2["OverPack"] = "NA";
                }
                MF0.ShowSaveNotify = true;
            }
        }

        /// <summary>
        /// Mirror of DelOverPack0_Click for all-in-ones: confirm, delete in the database, stop on
        /// error, then remove the item from DP0, the combo's table and the grid.
        /// </summary>
        private void DelAllInOne0_Click(object sender, EventArgs e)
        {
            DataRowView DRV0 = (DataRowView)CBAllInOne0.SelectedItem;
            string AllInOne1 = DRV0["Text"].ToString();
            DialogResult DR1 = MessageBox.Show("Delete All in One: " + AllInOne1 + "?", "Delete All In One", MessageBoxButtons.YesNo);
            if (DR1 == DialogResult.Yes)
            {
                UpdateSQLite US0;

                if (MF0.declarationsToolStripMenuItem.Text == "Declarations")
                {
                    US0 = new UpdateSQLite(MF0.DSelection0.DP0, new DSettings(), new DUsers());
                }
                else
                {
                    US0 = new UpdateSQLite(MF0.DSelection1.DP0, new DSettings(), new DUsers());
                }
                string _Error = US0.DeleteAllInOne(AllInOne1);
                if (_Error.Trim().Length > 0)
                {
                    DecError DError0 = new DecError(MF0, _Error);
                    DError0.Show();
                    MF0.Enabled = false;
                    return;
                }


                if (MF0.declarationsToolStripMenuItem.Text == "Declarations")
                {
                    MF0.DSelection0.DP0.DeleteAllInOneByName(AllInOne1);
                }
                else
                {
                    MF0.DSelection1.DP0.DeleteAllInOneByName(AllInOne1);
                }
                DataTable DT0 = (DataTable)CBAllInOne0.DataSource;
                DT0.Rows.Remove(DT0.Select("Text='" + AllInOne1.Replace("'", "''") + "'")[0]);

                DT0 = (DataTable)DGDGL0.DataSource;
                // The brackets are needed because the column name contains spaces; matching rows
                // fall back to "NA".
                DataRow[] DRS0 = DT0.Select("[All In One]='" + AllInOne1.Replace("'", "''") + "'");
                foreach (DataRow DR2 in DRS0)
                {
                    DR2["All In One"] = "NA";
                }
                MF0.ShowSaveNotify = true;
            }
        }

        /// <summary>
        /// Pushes the entered row into the active DP0's selection. A RecordId other than "0"
        /// selects by that id, while "0" selects by EntryID instead. Any exception, such as no
        /// selected row with null arguments or an unparsable EntryID, is swallowed, and the Edit
        /// link is enabled either way.
        /// </summary>
        private void DGDGL0_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                //' Set the DGL0 selected Dangerous Good.
                // The row entered is not yet selected when RowEnter is raised. Called with null
                // arguments, this uses the selected row.
                DataGridViewRow DSelected = e != null ? DGDGL0.Rows[e.RowIndex] : DGDGL0.SelectedRows[0];
                // Local that shadows the field of the same name.
                int EntryIDX = Int32.Parse(DSelected.Cells["EntryID"].Value.ToString());
                if (MF0.declarationsToolStripMenuItem.Text == "Declarations")
                {
                    if (DSelected.Cells["RecordId"].Value.ToString() != "0")
                    {
                        MF0.DSelection0.DP0.SetSelectedDGEntry(DSelected.Cells["RecordId"].Value.ToString());
                    }
                    else
                    {
                        MF0.DSelection0.DP0.SetSelectedDGByEntryID(EntryIDX);
                    }
                }
                else
                {
                    if (DSelected.Cells["RecordId"].Value.ToString() != "0")
                    {
                        MF0.DSelection1.DP0.SetSelectedDGEntry(DSelected.Cells["RecordId"].Value.ToString());
                    }
                    else
                    {
                        MF0.DSelection1.DP0.SetSelectedDGByEntryID(EntryIDX);
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                //' do nothing
            }
            LLEdit0.Enabled = true;
        }

        /// <summary>
        /// Asks for confirmation, then removes the entry from the active DP0 by EntryID while the
        /// grid still holds the row. Answering No, or any exception, cancels the grid deletion. The
        /// row is read from SelectedRows[0], not from e.Row, and M2_Click also calls this with
        /// hand-made arguments.
        /// </summary>
        private void DGDGL0_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            try
            {
                DataGridViewRow DSelected = DGDGL0.SelectedRows[0];
                int EntryIDX = Int32.Parse(DSelected.Cells["EntryID"].Value.ToString());
                // Cells 2 and 3 are the UN/ID and Proper Shipping Name columns in designer order,
                // so the prompt shows the UN number followed by the name.
                string Text1 = DSelected.Cells[2].Value.ToString() + " " + DSelected.Cells[3].Value.ToString();

                if (MessageBox.Show("Delete selected Dangerous Good entry [ " + Text1 + " ]?"
                    , "Delete Dangerous Good", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }

                if (MF0.declarationsToolStripMenuItem.Text == "Declarations")
                {
                    MF0.DSelection0.DP0.RemoveChild(EntryIDX);
                }
                else
                {
                    MF0.DSelection1.DP0.RemoveChild(EntryIDX);
                }
                DGDGL0.ClearSelection();

            }
            catch (Exception ex)
            {
                ex.ToString();
                //' Do Nothing.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Saves only when MF0.CheckErrors returns false. Values from DEdit1 and DEdit3 are copied
        /// into the active DP0 before UpdateSQLite is built, so the write includes those pages'
        /// edits. On success the main form gets the declaration id, the save flag is cleared, and
        /// tab 0 or 1 is shown for declarations or templates.
        /// </summary>
        private void BSave0_Click(object sender, EventArgs e)
        {
            if (!MF0.CheckErrors())
            {
                UpdateSQLite US0;
                if (MF0.declarationsToolStripMenuItem.Text == "Declarations")
                {
                    MF0.DEdit1.SetUpdatedValues(MF0.DSelection0.DP0);
                    MF0.DEdit3.SetUpdatedValues(MF0.DSelection0.DP0);
                    US0 = new UpdateSQLite(MF0.DSelection0.DP0, new DSettings(), new DUsers());
                }
                else
                {
                    MF0.DEdit1.SetUpdatedValues(MF0.DSelection1.DP0);
                    MF0.DEdit3.SetUpdatedValues(MF0.DSelection1.DP0);
                    US0 = new UpdateSQLite(MF0.DSelection1.DP0, new DSettings(), new DUsers());
                }

                //' Save changes to DEC.
                string _Errors = US0.SQLUpdate();
                // Non-blank error text opens DecError, disables the main form and returns, leaving
                // ShowSaveNotify as it was.
                if (_Errors.Trim().Length > 0)
                {
                    DecError DError1 = new DecError(MF0, _Errors);
                    DError1.Show();
                    MF0.Enabled = false;
                    return;
                }
                MF0.SetUpdatedValues(US0.GetDecID());
                MF0.ShowSaveNotify = false;
                if (MF0.declarationsToolStripMenuItem.Text == "Declarations")
                {
                    MF0.DecTabControl0.SelectTab(0);
                }
                else
                {
                    MF0.DecTabControl0.SelectTab(1);
                }
            }
            else
            {
                if (MF0.declarationsToolStripMenuItem.Text == "Declarations")
                {
                    MessageBox.Show("Errors were found in this Declaration", "Errors Found.");
                }
                else
                {
                    MessageBox.Show("Errors were found in this Template", "Errors Found.");
                }
            }
        }

        /// <summary>
        /// MF0.SaveDeclarationToPrint must succeed first; a false result stops here. If printing
        /// throws, the print-settings page is opened with an error flagged, as
        /// BPrintSettings0_Click opens it.
        /// </summary>
        private void BPrint0_Click(object sender, EventArgs e)
        {
            if (MF0.SaveDeclarationToPrint() == false)
            {
                return;
            }

            try
            {
                DSettings DS0 = new DSettings("1");
                DecPrint DPrint = new DecPrint();
                if (MF0.declarationsToolStripMenuItem.Text == "Declarations")
                {
                    DPrint.PrintCurrentlySelectedDeclaration(MF0.DSelection0.DP0, DS0, MF0.DGL0);
                }
                else
                {
                    DPrint.PrintCurrentlySelectedDeclaration(MF0.DSelection1.DP0, DS0, MF0.DGL0);
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                MF0.DPrintSettings0.SetPrintError();
                MF0.DPrintSettings0.InitSettings("1", MF0.DecTabControl0.SelectedIndex);
                MF0.DecTabControl0.TabPages.Add(MF0.PrintSettingsTab0);
                MF0.DecTabControl0.SelectedIndex = (MF0.DecTabControl0.TabPages.Count - 1);
            }

        }

        /// <summary>
        /// Rebuilds the grid from the active DP0 after a deletion, so the rows come from the model
        /// that DGDGL0_UserDeletingRow just changed. AutoGenerateColumns is turned off before
        /// unbinding, so rebinding reuses the designer columns; Rows.Clear is only allowed once
        /// DataSource is null. The first selected row after rebinding becomes DP0's selection, and
        /// with no rows the exception is ignored.
        /// </summary>
        private void DGDGL0_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            DGDGL0.AutoGenerateColumns = false;
            DGDGL0.DataSource = null;
            DGDGL0.Update();
            DGDGL0.Refresh();
            DGDGL0.Rows.Clear();
            if (MF0.declarationsToolStripMenuItem.Text == "Declarations")
            {
                DGDGL0.DataSource = MF0.DSelection0.DP0.GetDataGridChildEntriesEdit(MF0.DGL0);
                DGDGL0.Update();
                DGDGL0.Refresh();
                try
                {
                    DataGridViewRow DSelected = DGDGL0.SelectedRows[0];
                    EntryIDX = Int32.Parse(DSelected.Cells["EntryID"].Value.ToString());
                    MF0.DSelection0.DP0.SetSelectedDGByEntryID(EntryIDX);
                }
                catch (Exception ex)
                {
                    ex.ToString();

                }
            }
            else
            {
                DGDGL0.DataSource = MF0.DSelection1.DP0.GetDataGridChildEntriesEdit(MF0.DGL0);
                DGDGL0.Update();
                DGDGL0.Refresh();
                try
                {
                    DataGridViewRow DSelected = DGDGL0.SelectedRows[0];
                    EntryIDX = Int32.Parse(DSelected.Cells["EntryID"].Value.ToString());
                    MF0.DSelection1.DP0.SetSelectedDGByEntryID(EntryIDX);
                }
                catch (Exception ex)
                {
                    ex.ToString();

                }
            }

            // Other pages' error markers are refreshed and the save flag set, since the entry list
            // changed.
            MF0.DEdit1.SetCBPassCargoErrors();
            MF0.DEdit1.SetCBRadioErrors();
            MF0.ShowSaveNotify = true;
        }

        /// <summary>
        /// Builds a fresh five-item context menu on each right click and shows it at the pointer;
        /// the items route to M0_Click through M4_Click.
        /// </summary>
        private void DGDGL0_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ContextMenu M = new ContextMenu();
                MenuItem M0 = new MenuItem("Add New Dangerous Good", new System.EventHandler(M0_Click));
                MenuItem M1 = new MenuItem("Edit Selected Dangerous Good", new EventHandler(M1_Click));
                MenuItem M2 = new MenuItem("Delete Selected Dangerous Good", new EventHandler(M2_Click));
                MenuItem M3 = new MenuItem("Add New OverPack", new System.EventHandler(M3_Click));
                MenuItem M4 = new MenuItem("Add New All In One", new System.EventHandler(M4_Click));
                M.MenuItems.Add(M0);
                M.MenuItems.Add(M1);
                M.MenuItems.Add(M2);
                M.MenuItems.Add(M3);
                M.MenuItems.Add(M4);

                int CurrentMouseOverRow = DGDGL0.HitTest(e.X, e.Y).RowIndex;
                M.Show(DGDGL0, new Point(e.X, e.Y));
            }
        }

        private void M0_Click(object sender, EventArgs e)
        {
            // LLAddNew0_LinkClicked ignores its arguments, so this event object only fills the
            // signature.
            LinkLabelLinkClickedEventArgs LLE = new LinkLabelLinkClickedEventArgs(LLAddNew0.Links[0]);
            LLAddNew0_LinkClicked(sender, LLE);
        }

        private void M1_Click(object sender, EventArgs e)
        {

            // Passes the menu item as sender. LLEdit0_LinkClicked only forwards it to
            // DGDGL0_RowEnter, which does not read it.
            LinkLabelLinkClickedEventArgs LLE = new LinkLabelLinkClickedEventArgs(LLEdit0.Links[0]);
            LLEdit0_LinkClicked(sender, LLE);
        }

        /// <summary>
        /// Repeats what a user delete does: it runs the confirm-and-remove handler with made-up
        /// arguments and, only if that did not cancel, the rebuild handler. The grid row is never
        /// removed here directly; rebinding in DGDGL0_UserDeletedRow drops it. With no selected row
        /// nothing happens.
        /// </summary>
        private void M2_Click(object sender, EventArgs e)
        {
            if (DGDGL0.SelectedRows.Count == 0)
            {
                return;
            }
            DataGridViewRow DSelected = DGDGL0.SelectedRows[0];
            DataGridViewRowCancelEventArgs DGVRCE = new DataGridViewRowCancelEventArgs(DSelected);
            DGDGL0_UserDeletingRow(sender, DGVRCE);
            if (DGVRCE.Cancel == false)
            {
                DataGridViewRowEventArgs DGVRE = new DataGridViewRowEventArgs(DSelected);

                DGDGL0_UserDeletedRow(sender, DGVRE);
            }


        }

        private void M3_Click(object sender, EventArgs e)
        {
            // The menu adds a new overpack: the list's first item, whatever is selected now.
            CBOverPack0.SelectedIndex = 0;
            LinkLabelLinkClickedEventArgs LLE = new LinkLabelLinkClickedEventArgs(LLOverPack0.Links[0]);
            LLOverPack0_Click(sender, LLE);
        }

        private void M4_Click(object sender, EventArgs e)
        {
            // Choosing item 0 raises CBAllInOne0_SelectedIndexChanged, so the link reads "Add All
            // In One" and LLAllInOne0_Click titles the tab "Add New All In One", whatever was
            // selected before.
            CBAllInOne0.SelectedIndex = 0;
            LinkLabelLinkClickedEventArgs LLE = new LinkLabelLinkClickedEventArgs(LLAllInOne0.Links[0]);
            LLAllInOne0_Click(sender, LLE);
        }

        /// <summary>
        /// Builds the same menu items as DGDGL0_CellMouseClick, but Edit and Delete are disabled
        /// when no row is selected, since both need one.
        /// </summary>
        private void DGDGL0_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ContextMenu M = new ContextMenu();
                MenuItem M0 = new MenuItem("Add New Dangerous Good", new System.EventHandler(M0_Click));
                MenuItem M1 = new MenuItem("Edit Selected Dangerous Good", new EventHandler(M1_Click));
                MenuItem M2 = new MenuItem("Delete Selected Dangerous Good", new EventHandler(M2_Click));
                MenuItem M3 = new MenuItem("Add New OverPack", new System.EventHandler(M3_Click));
                MenuItem M4 = new MenuItem("Add New All In One", new System.EventHandler(M4_Click));
                if (DGDGL0.SelectedRows.Count == 0)
                {
                    M1.Enabled = false;
                    M2.Enabled = false;
                }
                M.MenuItems.Add(M0);
                M.MenuItems.Add(M1);
                M.MenuItems.Add(M2);
                M.MenuItems.Add(M3);
                M.MenuItems.Add(M4);

                int CurrentMouseOverRow = DGDGL0.HitTest(e.X, e.Y).RowIndex;
                M.Show(DGDGL0, new Point(e.X, e.Y));
            }
        }
    }
}

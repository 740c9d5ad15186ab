/*
 * A user control lists saved records (declarations or templates) in LBDec0, sorts that list by
 * consignee, waybill number or date, and shows the selected record's summary labels and
 * child-entry grid. All data comes through DP0: ChangeRecord moves it to a record, then its
 * getters supply the label text and the grid source. A change of list selection, and the Load
 * event, run BindLabels then BindDataGrid. The button handlers act on the host MainForm through
 * MF0, opening edit, search and print-settings tabs and deleting or converting records. Both DP0
 * and MF0 must be assigned from outside before the control loads or any button is clicked.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using System.Data;
using System.Drawing;


namespace DECMaster
{
    public partial class DSelection : UserControl
    {
        /// <summary>
        /// Host form used by every button handler. The constructors read it from ParentForm, which
        /// is null while a newly built control has no parent, so SetMainForm must supply it.
        /// </summary>
        private MainForm MF0;
        /// <summary>
        /// Record source shared with other code through this public field; every bind method and
        /// handler dereferences it, so it must be set before Load fires.
        /// </summary>
        public DParent DP0;
        /// <summary>
        /// Table last bound to LBDec0; each row shows its "Text" column and carries its record ID
        /// in "Value", which SetLBDec and SelectedValue read.
        /// </summary>
        public DataTable DTDList0;

        /// <summary>
        /// Each flag stores the opposite of the next sort: when false, the next click sorts DESC
        /// and sets it true. With these start values the first Consignee or waybill click sorts
        /// ascending and the first Date click sorts descending.
        /// </summary>
        private Boolean NameASC0;
        private Boolean WaybillASC0;
        private Boolean DateASC0;
        /// <summary>
        /// Source of the "arrowup" and "arrowdown" images shown next to the sort buttons.
        /// </summary>
        private ResourceManager RM0;


        //Constructor
        public DSelection(MainForm MF)
        {
            // Must come first, because the picture boxes given images below are created here.
            this.InitializeComponent();

            // These styles, with the CreateParams override below, paint the control off-screen to
            // reduce flicker on a background-image form.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Dock = System.Windows.Forms.DockStyle.Fill;
            this.NameASC0 = true;
            this.WaybillASC0 = true;
            this.DateASC0 = false;

            RM0 = new ResourceManager("DECMaster.DECMasterArt", Assembly.GetExecutingAssembly());

            PBConsignee0.Image = (Image)RM0.GetObject("arrowup");
            PBAirwayBill0.Image = (Image)RM0.GetObject("arrowup");
            PBDate0.Image =  (Image)RM0.GetObject("arrowup");

            // ParentForm is still null at this point, so MF0 stays null until SetMainForm is
            // called.
            MF0 = (MainForm)this.ParentForm;
        }

        /// <summary>
        /// Performs the same setup as the MainForm constructor, for use where no host form is
        /// passed in.
        /// </summary>
        public DSelection()
        {
            this.InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Dock = System.Windows.Forms.DockStyle.Fill;
            this.NameASC0 = true;
            this.WaybillASC0 = true;
            this.DateASC0 = false;

            RM0 = new ResourceManager("DECMaster.DECMasterArt", Assembly.GetExecutingAssembly());

            PBConsignee0.Image = (Image)RM0.GetObject("arrowup");
            PBAirwayBill0.Image = (Image)RM0.GetObject("arrowup");
            PBDate0.Image = (Image)RM0.GetObject("arrowup");

            MF0 = (MainForm)this.ParentForm;
        }


        //Fixes the constructor from going white on Refresh()
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x02000000 makes Windows paint this control and all its children together in one
                // double-buffered pass.
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Must be called before any button handler runs, since all of them use MF0.
        /// </summary>
        public void SetMainForm(MainForm MF)
        {
            this.MF0 = MF;
        }

        //Empty the current form for Clicking Declarations:
        public void EmptyForm()
        {
            // Removing both data sources leaves the list and grid empty. DP0 must not be null,
            // because Reset is called on it last.
            this.LBDec0.DataSource = null;
            this.LConsignee1.Text = "";
            this.LAirwayBill1.Text = "";
            this.LDate1.Text = "";
            this.DG0.DataSource = null;
            this.DP0.Reset();
        }

        /// <summary>
        /// LBDec0 is a List. It needs a form that can return something that looks like a list...
        ///  This is easiest when using a DataTable, so let's make one of those.
        /// </summary>
        public void BindLBDec(string BindType0)
        {
            // Starts at ASC, so a BindType0 that matches no branch (such as "Default") always
            // gives an ascending name sort.
            string SortWay = "ASC";

            if (BindType0 == "Name")
            {
                if (NameASC0 == false)
                {
                    SortWay = "DESC";
                    PBConsignee0.Image = (Image)RM0.GetObject("arrowdown");
                    NameASC0 = true;
                }
                else
                {
                    PBConsignee0.Image = (Image)RM0.GetObject("arrowup");
                    NameASC0 = false;
                }

                // Each branch refetches the whole list from DP0 in the chosen order instead of
                // sorting the bound table in place.
                this.DTDList0 = this.DP0.GetMainListByNames(SortWay);
            }
            else if (BindType0 == "AirWayBill")
            {
                if (WaybillASC0 == false)
                {
                    SortWay = "DESC";
                    PBAirwayBill0.Image = (Image)RM0.GetObject("arrowdown");
                    WaybillASC0 = true;
                }
                else
                {
                    PBAirwayBill0.Image = (Image)RM0.GetObject("arrowup");
                    WaybillASC0 = false;
                }
                this.DTDList0 = this.DP0.GetMainListByAirWayBill(SortWay);
            }
            else if (BindType0 == "Date")
            {
                if (DateASC0 == false)
                {
                    SortWay = "DESC";
                    PBDate0.Image = (Image)RM0.GetObject("arrowdown");
                    DateASC0 = true;
                }
                else
                {
                    PBDate0.Image = (Image)RM0.GetObject("arrowup");
                    DateASC0 = false;
                }
                this.DTDList0 = this.DP0.GetMainListByDate(SortWay);
            }
            else
            {
                // After the default sort NameASC0 is false, so the next Consignee click sorts
                // descending with a down arrow.
                PBConsignee0.Image = (Image)RM0.GetObject("arrowup");
                NameASC0 = false;
                this.DTDList0 = this.DP0.GetMainListByNames(SortWay);
            }
            
            // Setting DisplayMember again after binding makes each row show its "Text" column;
            // Invalidate and Update repaint the list at once.
            this.LBDec0.DataSource = this.DTDList0;
            this.LBDec0.DisplayMember = "Text";
            this.LBDec0.Invalidate();
            this.LBDec0.Update();
        }


        /// <summary>
        /// Moves DP0 to the record selected in LBDec0 and then fills the three summary labels from
        /// it.
        /// </summary>
        public void BindLabels()
        {

            try
            {
                // With nothing selected, SelectedValue is null and ToString throws; that error, or
                // any failure in ChangeRecord, returns early and leaves the labels unchanged.
                this.DP0.ChangeRecord(this.LBDec0.SelectedValue.ToString());
            }
            catch (Exception err)
            {
                err.ToString();
                return;
            }
            this.LConsignee1.Text = this.DP0.GetConsigneeFormat();
            this.LAirwayBill1.Text = this.DP0.GetAirWayBillNo();
            this.LDate1.Text = this.DP0.GetDateFiledFormatted();

        }

        /// <summary>
        /// Replaces the grid source with DP0's child entries; on any exception the grid keeps its
        /// previous source.
        /// </summary>
        public void BindDataGrid()
        {
            try
            {
                this.DG0.DataSource = this.DP0.GetDataGridChildEntriesMain();

            }
            catch (Exception err)
            {
                err.ToString();
            }
        }

        /// <summary>
        /// Selects the list row whose "Value" equals DecID0.
        /// </summary>
        public void SetLBDec(string DecID0)
        {
            //Loops through all the records to set the selected item to the one that contains the DecID we need.
            DataTable DT0 = (DataTable)this.LBDec0.DataSource;
            // The loop does not stop at a match, so with duplicate IDs the last matching row wins;
            // with no match the selection is left as it was. LBDec0 must already be bound to a
            // DataTable, or DT0 is null and Rows throws.
            for (int i = 0; i < DT0.Rows.Count; i++)
            {
                if (DT0.Rows[i]["Value"].ToString() == DecID0)
                {
                    this.LBDec0.SelectedIndex = i;
                }
            }
        }

        //Bind LBDec by Consignee name;
        private void BConsignee0Click(object sender, EventArgs e)
        {
            // Only the clicked column's arrow is visible, so the arrow always marks the active
            // sort key.
            this.PBConsignee0.Visible = true;
            this.PBAirwayBill0.Visible = false;
            this.PBDate0.Visible = false;
            this.BindLBDec("Name");
        }

        //Bind LBDec by AirWayBill;
        private void BAirwayBill0Click(object sender, EventArgs e)
        {
            this.PBConsignee0.Visible = false;
            this.PBAirwayBill0.Visible = true;
            this.PBDate0.Visible = false;
            this.BindLBDec("AirWayBill");
        }

        //Bind LBDec by Date;
        private void BDate0Click(object sender, EventArgs e)
        {
            this.PBConsignee0.Visible = false;
            this.PBAirwayBill0.Visible = false;
            this.PBDate0.Visible = true;
            this.BindLBDec("Date");
        }

        private void LBDec0SelectedIndexChanged(object sender, EventArgs e)
        {
            // BindLabels runs first because it calls ChangeRecord, moving DP0 to the selected
            // record before the grid is filled.
            this.BindLabels();
            this.BindDataGrid();
        }

        private void DSelectionLoad(object sender, EventArgs e)
        {
            // Fills labels and grid for whatever row is selected when the control first loads.
            this.BindLabels();
            this.BindDataGrid();
        }

        //Click Add Button
        private void BAdd0Click(object sender, EventArgs e)
        {
            this.DP0.ChangeRecord("0"); //Blank Record
            // The no-argument fill methods set up the edit pages for a new record, unlike the DP0
            // overloads used by Review.
            this.MF0.DEdit1.FillEdit1();
            this.MF0.DEdit2.FillEdit2();
            this.MF0.DEdit3.FillEdit3();
            this.MF0.FillEditTabs();
            this.MF0.UnSetErrors();

            // The three edit pages are appended to the tab control and index 2 is selected.
            this.MF0.DecTabControl0.TabPages.Add(this.MF0.NewDec1);
            this.MF0.DecTabControl0.TabPages.Add(this.MF0.NewDec2);
            this.MF0.DecTabControl0.TabPages.Add(this.MF0.NewDec3);
            this.MF0.DecTabControl0.SelectedIndex = 2;

            //Disable Menu ToolStrip Item
            this.MF0.reviewDeclarationToolStripMenuItem.Enabled = false;
            // The add, review and delete menu items stay disabled while an edit is open.
            this.MF0.addDeclarationToolStripMenuItem.Enabled = false;
            this.MF0.deleteDeclarationToolStripMenuItem.Enabled = false;
        }

        //Click Review
        private void BReview0Click(object sender, EventArgs e)
        {
            if (this.LBDec0.SelectedValue == null)
            {
                // With no row selected there is nothing to open, so the edit tabs are not added.
                return;
            }

            this.DP0.ChangeRecord(this.LBDec0.SelectedValue.ToString()); //Value!!!!

            // Each edit page is filled from DP0 after ChangeRecord has loaded the selected record.
            this.MF0.DEdit1.FillEdit1(this.DP0);
            this.MF0.DEdit2.FillEdit2(this.DP0);
            this.MF0.DEdit3.FillEdit3(this.DP0);
            this.MF0.FillEditTabs();

            //Check if any values are missing / invalid from the SQLite set
            this.MF0.CheckErrors();

            this.MF0.DecTabControl0.TabPages.Add(this.MF0.NewDec1);
            this.MF0.DecTabControl0.TabPages.Add(this.MF0.NewDec2);
            this.MF0.DecTabControl0.TabPages.Add(this.MF0.NewDec3);

            // On the first review only, tabs 4 and 3 are selected once before tab 2, and FirstRun
            // is cleared so this happens once per MainForm.
            if (this.MF0.FirstRun)
            {
                this.MF0.DecTabControl0.SelectedIndex = 4;
                this.MF0.DecTabControl0.SelectedIndex = 3;
                this.MF0.FirstRun = false;
            }

            this.MF0.DecTabControl0.SelectedIndex = 2;
            //Disable Menu ToolStrip Item
            this.MF0.reviewDeclarationToolStripMenuItem.Enabled = false;
            this.MF0.addDeclarationToolStripMenuItem.Enabled = false;
            this.MF0.deleteDeclarationToolStripMenuItem.Enabled = false;

        }

        //Click Search
        private void BSearch0Click(object sender, EventArgs e)
        {
            //Comes up with a new search form
            DecSearch DSearch0 = new DecSearch(this.MF0);
            // Replaces the first control on the active tab page with the search control. Tab 0 is
            // taken as the declarations view; any other index renames tab page 1 as the template
            // search.
            this.MF0.DecTabControl0.TabPages[this.MF0.DecTabControl0.SelectedIndex].Controls.RemoveAt(0);
            this.MF0.DecTabControl0.TabPages[this.MF0.DecTabControl0.SelectedIndex].Controls.Add(DSearch0);

            if (this.MF0.DecTabControl0.SelectedIndex == 0)
            {
                DSearch0.DGBox0.Text = "Search Declarations";
                this.MF0.DecTabControl0.TabPages[0].Text = "Search Declarations";
            }
            else
            {
                DSearch0.DGBox0.Text = "Search Templates";
                this.MF0.DecTabControl0.TabPages[1].Text = "Search Templates";
            }
        }


        //Click Print Settings
        private void BPrintSettings0Click(object sender, EventArgs e)
        {
            //Loads Up the Print Settings Form to choosing a different Printer
            this.MF0.DPrintSettings0.InitSettings("1", this.MF0.DecTabControl0.SelectedIndex);
            // The print settings page is appended and selected by choosing the last tab index.
            this.MF0.DecTabControl0.TabPages.Add(this.MF0.PrintSettingsTab0);
            this.MF0.DecTabControl0.SelectedIndex = this.MF0.DecTabControl0.TabPages.Count-1;
        }

        //Deletes the Currently Selected Declaration
        private void BDelete0Click(object sender, EventArgs e)
        {
            // The menu item's text tells which view is showing: "Templates" means template
            // records.
            string typename = "Declaration";

            if (MF0.declarationsToolStripMenuItem.Text == "Templates")
            {
                typename = "Template";
            }

            // Display text of the selected row, shown in the confirmation prompt.
            string toDeleteName = LBDec0.Text;

            if (MessageBox.Show("Delete selected " + typename + " [ " + toDeleteName + " ]?", "Delete " + typename, MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                UpdateSQLite UParent0;

                // Only the exact text "Declarations" uses DSelection0's DP0; any other text uses
                // DSelection1's.
                if (MF0.declarationsToolStripMenuItem.Text == "Declarations")
                {
                    UParent0 = new UpdateSQLite(MF0.DSelection0.DP0, new DSettings(), new DUsers());
                }
                else
                {
                    UParent0 = new UpdateSQLite(MF0.DSelection1.DP0, new DSettings(), new DUsers());
                }

                // An empty or whitespace-only message means the delete succeeded.
                string errormsg = UParent0.SQLDelete();

                if (errormsg.Trim().Length > 0)
                {
                    DecError err = new DecError(this.MF0, errormsg);
                    err.Show();
                    // The main form stays disabled while the error window is open.
                    this.MF0.Enabled = false;
                    return;
                }
                else
                {
                    // Saved before SetUpdatedValues changes the list. Example: deleting row 4 of 5
                    // leaves 4 rows, so 4 is not below the count and row 3 is selected.
                    int OldSelectedIndex = this.LBDec0.SelectedIndex;
                    try
                    {
                        this.MF0.SetUpdatedValues((string)LBDec0.SelectedValue);
                    }
                    catch (Exception e2)
                    {
                        DecError err = new DecError(this.MF0, e2.ToString());
                        err.Show();
                        this.MF0.Enabled = false;
                        return;
                    }

                    // When the list becomes empty the labels return to the "None" text used at
                    // design time.
                    if (LBDec0.Items.Count == 0)
                    {
                        LConsignee1.Text = "None";
                        LAirwayBill1.Text = "None";
                        LDate1.Text = "None";
                    }
                    else if (OldSelectedIndex < LBDec0.Items.Count)
                    {
                        LBDec0.SelectedIndex = OldSelectedIndex;
                    }
                    else
                    {
                        LBDec0.SelectedIndex = OldSelectedIndex - 1;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the selected record into the other kind: declarations become templates, and
        /// templates become declarations.
        /// </summary>
        public void BExport0Click(object sender, EventArgs e)
        {

            if (LBDec0.Items.Count == 0)
            {
                MessageBox.Show("No records to convert");
                return;
            }

            // The target type is the opposite of the view that is showing.
            string typename = "Template";

            if (MF0.declarationsToolStripMenuItem.Text == "Templates")
            {
                typename = "Declaration";
            }

            string toDeleteName = LBDec0.Text;

            if (MessageBox.Show("Convert selected shipment into a " + typename + " [ " + toDeleteName + " ]?", "Make a " + typename, MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                MakeTempSQLite UParent0;

                if (MF0.declarationsToolStripMenuItem.Text == "Declarations")
                {
                    UParent0 = new MakeTempSQLite(MF0.DSelection0.DP0, new DSettings(), new DUsers());
                }
                else
                {
                    UParent0 = new MakeTempSQLite(MF0.DSelection1.DP0, new DSettings(), new DUsers());
                }

                string errormsg = UParent0.SQLToTemplate();

                if (errormsg.Trim().Length > 0)
                {
                    DecError err = new DecError(this.MF0, errormsg);
                    err.Show();
                    this.MF0.Enabled = false;
                    return;
                }
                else
                {
                    int OldSelectedIndex = this.LBDec0.SelectedIndex;
                    try
                    {
                        // The new record's ID is used to refresh the other view's control and
                        // select the copy there.
                        string DecID0 = UParent0.GetNewDecID();

                        if (this.MF0.declarationsToolStripMenuItem.Text == "Declarations")
                        {

                            // The other view's parent table is reloaded first, so the new record
                            // is in the list before BindLBDec("Default") sorts it by name and
                            // SetLBDec selects it.
                            this.MF0.DSelection1.DP0.UpdateParentTable();

                            this.MF0.DSelection1.DP0.ChangeRecord(DecID0);

                            this.MF0.DSelection1.BindLBDec("Default");
                            this.MF0.DSelection1.SetLBDec(DecID0);
                            this.MF0.DSelection1.BindLabels();
                            this.MF0.DSelection1.BindDataGrid();

                            // Tab 1 holds templates and tab 0 holds declarations, so the view
                            // switches to show the new copy.
                            this.MF0.DecTabControl0.SelectedIndex = 1;
                        }
                        else
                        {
                            this.MF0.DSelection0.DP0.UpdateParentTable();

                            this.MF0.DSelection0.DP0.ChangeRecord(DecID0);

                            this.MF0.DSelection0.BindLBDec("Default");
                            this.MF0.DSelection0.SetLBDec(DecID0);
                            this.MF0.DSelection0.BindLabels();
                            this.MF0.DSelection0.BindDataGrid();

                            this.MF0.DecTabControl0.SelectedIndex = 0;
                        }
                    }
                    catch (Exception e2)
                    {
                        DecError err = new DecError(this.MF0, e2.ToString());
                        err.Show();
                        this.MF0.Enabled = false;
                        return;
                    }
                }
            }
        }

       // Click Print
        private void BPrint0Click(object sender, EventArgs e)
        {

            // Any exception here, including one from a null selection, is caught below and opens
            // the print settings tab with an error shown.
            try
            {
                //Load the specific options that are stored on the DB
                this.DP0.ChangeRecord(this.LBDec0.SelectedValue.ToString());

                if (this.MF0.ShowSPVarNotify0)
                {
                    this.MF0.ShowSPVarNotification();
                }
                // Uses settings ID "1", the same ID passed to InitSettings for the print settings
                // page.
                DSettings DS00 = new DSettings("1");

                DecPrint Print0 = new DecPrint();

                string DecIATAStandard0 = DP0.GetIATAVer();

                //Version "56" First IATA DEC Standard version of DEC Master
                if (DecIATAStandard0 == "56")
                {
                    // Only the version text shown in the warning changes; DP0 is not altered.
                    DecIATAStandard0 = "56 (or earlier)";
                }

                //Pop-Up Message when using old templates
                if (this.MF0.declarationsToolStripMenuItem.Text == "Declarations")
                {

                    // The warning does not stop printing; the record is printed after it is
                    // closed.
                    if (!DP0.IsCurrentIATAVer())
                    {
                        MessageBox.Show("This Declaration was last saved using an older version of DEC Master\nPlease review and update before using it.\n\nDetected version: " + DecIATAStandard0, "Detected version: " + DecIATAStandard0, MessageBoxButtons.OK);
                    }

                    Print0.PrintCurrentlySelectedDeclaration(this.MF0.DSelection0.DP0, DS00, this.MF0.DGL0);
                }
                else
                {
                    if (!DP0.IsCurrentIATAVer())
                    {
                        MessageBox.Show("This Template was last saved using an older version of DEC Master.\nPlease review and update before using it.\n\nDetected version: " + DecIATAStandard0, "Detected version: " + DecIATAStandard0, MessageBoxButtons.OK);
                    }

                    Print0.PrintCurrentlySelectedDeclaration(this.MF0.DSelection1.DP0, DS00, this.MF0.DGL0);
                }
            }
            catch (Exception e2)
            {
                // The exception text goes to the console, then the print settings page is flagged
                // with an error, appended and selected as the last tab.
                Console.WriteLine(e2.ToString());
                this.MF0.DPrintSettings0.SetPrintError();
                this.MF0.DPrintSettings0.InitSettings("1", this.MF0.DecTabControl0.SelectedIndex);
                this.MF0.DecTabControl0.TabPages.Add(this.MF0.PrintSettingsTab0);
                this.MF0.DecTabControl0.SelectedIndex = this.MF0.DecTabControl0.TabPages.Count - 1;
            }
        }

    }
}

/*
 * Shows a search page inside the main form's current tab. The user checks consignees and UN/ID or
 * proper shipping name entries and picks a date range. The constructor picks a DSearch over
 * "Declarations" or "Templates" from the selected tab index and fills both checked lists from it.
 * Search starts a background worker that turns the controls into three one-row-or-more tables,
 * passes them to DSearch.PerformSeach and keeps the result in DTSR0. On completion the page swaps
 * itself in the tab for a DecSearchResults page or opens a DecError; Cancel swaps it back for the
 * selection page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DECMaster
{
    public class DecSearch : UserControl
    {
        MainForm MF0;

        DSearch DSC0;
        /// <summary>
        /// Set just before a programmatic SetItemCheckState so CheckLB0_ItemCheck ignores the one
        /// ItemCheck event that call raises; the handler clears it when it skips.
        /// </summary>
        bool DisableEvent;
        /// <summary>
        /// Written by BGWSearch0_DoWork on the worker thread and read in
        /// BGWSearch0_RunWorkerCompleted once the worker has finished.
        /// </summary>
        DataTable DTSR0;

        #region "Windows Form Designer generated code"

        public DecSearch(MainForm MF)
        {
            InitializeComponent();

            // Together with WS_EX_COMPOSITED in CreateParams, these styles paint off-screen to cut
            // flicker over the stretched background image.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Dock = DockStyle.Fill;
            
            DGBox0.AutoSize = true;
            DGBox0.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            DGBox0.Dock = DockStyle.Fill;

            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.Dock = DockStyle.Fill;	

            MF0 = MF;

            // Tab index 0 searches declarations; every other index searches templates, and the
            // cancel and result handlers use the same split.
            if(MF0.DecTabControl0.SelectedIndex == 0) DSC0 = new DSearch("1", "Declarations");
            else DSC0 = new DSearch("1", "Templates");

            ConsigneeLB0.CheckOnClick = true;
            DGLLB0.CheckOnClick = true;
            DisableEvent = false;

            // Items.Clear removes the designer's "(All)" entry, but the filter builders and the
            // ItemCheck handler treat item 0 as the all entry, so the first row of each table
            // loaded here fills that role.
            InitConsigneeListBox(DSC0.GetSearchConsignee());
            InitUNIDPSNListBox();
        }

        /// <summary>
        /// A new control has no parent form yet, so ParentForm is null here; SetMainForm must
        /// supply the form, and DSC0 stays unset, leaving each list with only its designer "(All)"
        /// item.
        /// </summary>
        public DecSearch()
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();

            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            MF0 = (MainForm) ParentForm;
        }

        /// <summary>
        /// WS_EX_COMPOSITED draws the control and its children together off-screen, which keeps the
        /// table layout from flickering while it resizes.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // turn on WS_EX_COMPOSITED
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        public void SetMainForm(MainForm MF)
        {
            MF0 = MF;
        }

        void InitConsigneeListBox(DataTable DT0)
        {
            ConsigneeLB0.Items.Clear();

            foreach (DataRow DR0 in DT0.Rows)
            {
                ConsigneeLB0.Items.Add(DR0["Text"]);
            }
		}

        /// <summary>
        /// Runs on each CheckedChanged of either radio button, so one switch reloads the list twice
        /// and drops every check made before it.
        /// </summary>
        void InitUNIDPSNListBox()
        {
            DataTable DT0;

            if (UNIDRB0.Checked) DT0 = DSC0.GetSearchUNID();
            else DT0 = DSC0.GetSearchPSN();

            DGLLB0.Items.Clear();

            foreach (DataRow DR0 in DT0.Rows)
            {
                DGLLB0.Items.Add(DR0["Text"]);
            }
        }

        /// <summary>
        /// Only the calendar date is kept; the time of day on either picker is dropped by the
        /// yyyy-MM-dd format.
        /// </summary>
        DataTable BuildDateFilter()
        {
            DataTable DTFR0 = new DataTable("DateRange");
            DTFR0.Columns.Add("DateFrom", typeof(string));
            DTFR0.Columns.Add("DateTo", typeof(string));

            DataRow DR0 = DTFR0.NewRow();
            DR0["DateFrom"] = DateFrom0.Value.ToString("yyyy-MM-dd");
            DR0["DateTo"] = DateTo0.Value.ToString("yyyy-MM-dd");
            DTFR0.Rows.Add(DR0);

            return DTFR0;
        }

        DataTable BuildConsigneeFilter()
        {
            DataTable DTC0 = new DataTable("Consignee");
            DTC0.Columns.Add("Consignee", typeof(string));
            DataRow DR0;

            // A checked item 0, or a list holding only item 0, yields a single "(All)" row; with
            // several items and none checked the table comes back empty.
            if (ConsigneeLB0.GetItemCheckState(0) == CheckState.Checked || ConsigneeLB0.Items.Count == 1)
            {
                DR0 = DTC0.NewRow();
                DR0["Consignee"] = "(All)";
                DTC0.Rows.Add(DR0);
                return DTC0;
            }

            for (int I0 = 1; I0 < ConsigneeLB0.Items.Count; I0++)
            {
                if (ConsigneeLB0.GetItemCheckState(I0) == CheckState.Checked)
                {
                    DR0 = DTC0.NewRow();
                    DR0["Consignee"] = ConsigneeLB0.Items[I0].ToString();
                    DTC0.Rows.Add(DR0);
                }
            }

            return DTC0;
        }

        /// <summary>
        /// Splits each checked entry into UNID, PSN and TechName. In PSN mode the text must end in
        /// a nine-character tail such as " (UN1234)": "NAME (UN1234)" has length 13, Substring(6,
        /// 6) gives "UN1234" and Substring(0, 4) gives "NAME". In UN/ID mode the UNID comes before
        /// the first '(' and the PSN sits between it and the last ')'.
        /// </summary>
        DataTable BuildUNPSNFilter()
        {
            DataTable DTU0 = new DataTable("UNIDPSN");
            DTU0.Columns.Add("UNID", typeof(string));
            DTU0.Columns.Add("PSN", typeof(string));
            DTU0.Columns.Add("TechName", typeof(string));

            DataRow DR0;
            string STR0 = "";
            string STR1 = "";
            string STR2 = "";

            if (DGLLB0.GetItemCheckState(0) == CheckState.Checked || DGLLB0.Items.Count == 1)
            {
                DR0 = DTU0.NewRow();
                DR0["UNID"] = "(All)";
                DR0["PSN"] = "(All)";
                DR0["TechName"] = "(All)";
                DTU0.Rows.Add(DR0);
                return DTU0;
            }

            for (int I0 = 1; I0 < DGLLB0.Items.Count; I0++)
            {
                if (DGLLB0.GetItemCheckState(I0) == CheckState.Checked)
                {
                    if (PSNRB0.Checked)
                    {
                        STR1 = DGLLB0.Items[I0].ToString().Substring(DGLLB0.Items[I0].ToString().Length - 7, 6).Trim();
                        STR0 = DGLLB0.Items[I0].ToString().Substring(0, DGLLB0.Items[I0].ToString().Length - 9).Trim();
                    }
                    else
                    {
                        STR1 = DGLLB0.Items[I0].ToString().Substring(0, DGLLB0.Items[I0].ToString().IndexOf('(')).Trim();
                        STR0 = DGLLB0.Items[I0].ToString().Substring(DGLLB0.Items[I0].ToString().IndexOf('(') + 1, DGLLB0.Items[I0].ToString().LastIndexOf(')') - DGLLB0.Items[I0].ToString().IndexOf('(') - 1).Trim();
                    }

                    // A '(' inside the PSN marks a technical name, taken up to the final
                    // character: "NAME (TECH)" has '(' at 5 and length 11, so Substring(6, 4)
                    // gives "TECH" and the PSN becomes "NAME".
                    if (STR0.IndexOf('(') == -1) STR2 = "";
                    else
                    {
                        STR2 = STR0.Substring(STR0.IndexOf('(') + 1, STR0.Length - STR0.IndexOf('(') - 2).Trim();
                        STR0 = STR0.Substring(0, STR0.IndexOf('(')).Trim();
                    }

                    DR0 = DTU0.NewRow();
                    DR0["UNID"] = STR1;
                    DR0["PSN"] = STR0;
                    DR0["TechName"] = STR2;
                    DTU0.Rows.Add(DR0);
                }
            }

            return DTU0;
        }
        
        /// <summary>
        /// CancelAsync only raises CancellationPending; a running query still finishes, and DoWork
        /// then marks it cancelled so the completion handler does not replace the restored
        /// selection page. RemoveAt(0) assumes this page is the tab's first control.
        /// </summary>
        internal void BCancel0_Click(Object sender, EventArgs e)
        {
            BGWSearch0.CancelAsync();

            MF0.DecTabControl0.TabPages[MF0.DecTabControl0.SelectedIndex].Controls.RemoveAt(0);
            if (MF0.DecTabControl0.SelectedIndex == 0)
            {
                MF0.DecTabControl0.TabPages[0].Controls.Add(MF0.DSelection0);
                MF0.DecTabControl0.TabPages[0].Text = "Declarations";
            }
            else 
            {
                MF0.DecTabControl0.TabPages[1].Controls.Add(MF0.DSelection1);
                MF0.DecTabControl0.TabPages[1].Text = "Templates";
            }
        }

        private void UNIDPSNRB0_CheckedChanged(Object sender, EventArgs e)
        {
            InitUNIDPSNListBox();
        }

        /// <summary>
        /// Shared by both lists; ItemCheck fires before the state changes, so the other items still
        /// show their old states here. Unchecking any other item clears a checked "(All)", and
        /// toggling "(All)" sets every other item to match.
        /// </summary>
        private void CheckLB0_ItemCheck(Object sender, ItemCheckEventArgs e)
        {
            if (DisableEvent == true)
            {
                DisableEvent = false;
                return;
            }

            Control control = (Control)sender;
            CheckedListBox LB0 = ConsigneeLB0;

            if (control.Name == "DGLLB0") LB0 = DGLLB0;

            if (e.Index != 0)
            {
                if (e.NewValue == CheckState.Unchecked && LB0.GetItemCheckState(0) == CheckState.Checked)
                {
                    DisableEvent = true;
                    LB0.SetItemCheckState(0, CheckState.Unchecked);
                }

                return;
            }

            CheckState newValue = CheckState.Checked;

            if (e.Index == 0 && e.NewValue == CheckState.Unchecked) newValue = CheckState.Unchecked;

            for (int I0 = 1; I0 < LB0.Items.Count; I0++)
            {
                // Items already in the target state are passed over before the flag is set, so
                // each set flag is paired with a state change that raises ItemCheck to consume it.
                if (LB0.GetItemCheckState(I0) == newValue) continue;
                DisableEvent = true;
                LB0.SetItemCheckState(I0, newValue);
            }
        }
        
        private void BSearch0_Click(Object sender, EventArgs e)
        {
            // RunWorkerAsync throws while the worker is busy, so a second click during a search is
            // ignored.
            if (BGWSearch0.IsBusy) return;
            BGWSearch0.RunWorkerAsync();
        }

        private void BGWSearch0_DoWork(System.Object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // DTFR0 holds the consignee table here, not the date range; PerformSeach takes
            // consignees, then UN/PSN, then dates.
            DataTable DTUN0 = BuildUNPSNFilter();
            DataTable DTFR0 = BuildConsigneeFilter();
            DataTable DTDR0 = BuildDateFilter();
            DTSR0 = DSC0.PerformSeach(DTFR0, DTUN0, DTDR0);
            // Cancellation is checked only after the search returns, so a cancelled search still
            // runs to its end and its result is discarded.
            if (BGWSearch0.CancellationPending) e.Cancel = true;
        }

        private void BGWSearch0_RunWorkerCompleted(System.Object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Nothing is done on cancel because BCancel0_Click has already put the selection page
            // back.
            if (e.Cancelled) return;
            // A failed search shows its error and stays on this page.
            if (e.Error != null)
            {
                DecError DErr0 = new DecError(MF0, e.Error.ToString());
                DErr0.Show();
                MF0.Enabled = false;
                return;
            }

            DecSearchResults DSR0 = new DecSearchResults(MF0, this, DTSR0);
            
            // Removes the control at index 0, taken to be this page, then adds the results page in
            // its place.
            MF0.DecTabControl0.TabPages[MF0.DecTabControl0.SelectedIndex].Controls.RemoveAt(0);
            MF0.DecTabControl0.TabPages[MF0.DecTabControl0.SelectedIndex].Controls.Add(DSR0);
            
            if (MF0.DecTabControl0.SelectedIndex == 0) 
            {
                DSR0.DGBox0.Text = "Search Declarations Results";
                MF0.DecTabControl0.TabPages[0].Text = "Search Declarations Results";
            }
            else 
            {
                DSR0.DGBox0.Text = "Search Templates Results";
                MF0.DecTabControl0.TabPages[1].Text = "Search Templates Results";
            }
        }
        
        //DecSearch overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        public System.Windows.Forms.GroupBox DGBox0;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DateTimePicker DateFrom0;
        private System.Windows.Forms.DateTimePicker DateTo0;
        private System.Windows.Forms.Label ConsigneeLabel0;
        private System.Windows.Forms.RadioButton PSNRB0;
        private System.Windows.Forms.RadioButton UNIDRB0;
        private System.Windows.Forms.Button BSearch0;
        private System.Windows.Forms.Button BCancel0;
        private System.Windows.Forms.Label NoteLabel0;
        private System.Windows.Forms.Label FromLabel0;
        private System.Windows.Forms.Label ToLabel0;
        private System.Windows.Forms.Label NoteLabel1;
        private System.Windows.Forms.CheckedListBox ConsigneeLB0;
        private System.Windows.Forms.CheckedListBox DGLLB0;
        /// <summary>
        /// WorkerSupportsCancellation is set in InitializeComponent so that CancelAsync in
        /// BCancel0_Click is allowed.
        /// </summary>
        private System.ComponentModel.BackgroundWorker BGWSearch0;

        /// <summary>
        /// Lays the controls on a six-by-six grid, seeds both lists with "(All)", checks the PSN
        /// radio by default, and routes both radios to one handler and both lists to
        /// CheckLB0_ItemCheck.
        /// </summary>
        void InitializeComponent()
        {
        	this.DGBox0 = new System.Windows.Forms.GroupBox();
        	this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        	this.ToLabel0 = new System.Windows.Forms.Label();
        	this.DateFrom0 = new System.Windows.Forms.DateTimePicker();
        	this.DateTo0 = new System.Windows.Forms.DateTimePicker();
        	this.ConsigneeLabel0 = new System.Windows.Forms.Label();
        	this.PSNRB0 = new System.Windows.Forms.RadioButton();
        	this.UNIDRB0 = new System.Windows.Forms.RadioButton();
        	this.BSearch0 = new System.Windows.Forms.Button();
        	this.BCancel0 = new System.Windows.Forms.Button();
        	this.NoteLabel0 = new System.Windows.Forms.Label();
        	this.FromLabel0 = new System.Windows.Forms.Label();
        	this.NoteLabel1 = new System.Windows.Forms.Label();
        	this.ConsigneeLB0 = new System.Windows.Forms.CheckedListBox();
        	this.DGLLB0 = new System.Windows.Forms.CheckedListBox();
        	this.BGWSearch0 = new System.ComponentModel.BackgroundWorker();
        	this.DGBox0.SuspendLayout();
        	this.tableLayoutPanel1.SuspendLayout();
        	this.SuspendLayout();
        	// 
        	// DGBox0
        	// 
        	this.DGBox0.AutoSize = true;
        	this.DGBox0.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        	this.DGBox0.Controls.Add(this.tableLayoutPanel1);
        	this.DGBox0.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.DGBox0.Location = new System.Drawing.Point(0, 0);
        	this.DGBox0.Margin = new System.Windows.Forms.Padding(0);
        	this.DGBox0.Name = "DGBox0";
        	this.DGBox0.Padding = new System.Windows.Forms.Padding(0);
        	this.DGBox0.Size = new System.Drawing.Size(821, 501);
        	this.DGBox0.TabIndex = 3;
        	this.DGBox0.TabStop = false;
        	this.DGBox0.Text = "Search";
        	// 
        	// tableLayoutPanel1
        	// 
        	this.tableLayoutPanel1.AutoSize = true;
        	this.tableLayoutPanel1.ColumnCount = 6;
        	this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
        	this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        	this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        	this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        	this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        	this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 41F));
        	this.tableLayoutPanel1.Controls.Add(this.ToLabel0, 3, 2);
        	this.tableLayoutPanel1.Controls.Add(this.DateFrom0, 2, 2);
        	this.tableLayoutPanel1.Controls.Add(this.DateTo0, 4, 2);
        	this.tableLayoutPanel1.Controls.Add(this.ConsigneeLabel0, 1, 0);
        	this.tableLayoutPanel1.Controls.Add(this.PSNRB0, 1, 3);
        	this.tableLayoutPanel1.Controls.Add(this.UNIDRB0, 2, 3);
        	this.tableLayoutPanel1.Controls.Add(this.BSearch0, 1, 5);
        	this.tableLayoutPanel1.Controls.Add(this.BCancel0, 3, 5);
        	this.tableLayoutPanel1.Controls.Add(this.NoteLabel0, 3, 0);
        	this.tableLayoutPanel1.Controls.Add(this.FromLabel0, 1, 2);
        	this.tableLayoutPanel1.Controls.Add(this.NoteLabel1, 3, 3);
        	this.tableLayoutPanel1.Controls.Add(this.ConsigneeLB0, 2, 1);
        	this.tableLayoutPanel1.Controls.Add(this.DGLLB0, 2, 4);
        	this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.tableLayoutPanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 13);
        	this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
        	this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        	this.tableLayoutPanel1.RowCount = 6;
        	this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
        	this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        	this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
        	this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
        	this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        	this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
        	this.tableLayoutPanel1.Size = new System.Drawing.Size(821, 488);
        	this.tableLayoutPanel1.TabIndex = 8;
        	// 
        	// ToLabel0
        	// 
        	this.ToLabel0.AutoSize = true;
        	this.ToLabel0.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.ToLabel0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.ToLabel0.Location = new System.Drawing.Point(410, 209);
        	this.ToLabel0.Margin = new System.Windows.Forms.Padding(0);
        	this.ToLabel0.Name = "ToLabel0";
        	this.ToLabel0.Size = new System.Drawing.Size(185, 30);
        	this.ToLabel0.TabIndex = 18;
        	this.ToLabel0.Text = "To:";
        	this.ToLabel0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        	// 
        	// DateFrom0
        	// 
        	this.DateFrom0.Anchor = System.Windows.Forms.AnchorStyles.Left;
        	this.DateFrom0.CustomFormat = "yyyy-MM-dd";
        	this.DateFrom0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.DateFrom0.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        	this.DateFrom0.Location = new System.Drawing.Point(225, 213);
        	this.DateFrom0.Margin = new System.Windows.Forms.Padding(0);
        	this.DateFrom0.MinDate = new System.DateTime(2004, 9, 25, 0, 0, 0, 0);
        	this.DateFrom0.Name = "DateFrom0";
        	this.DateFrom0.Size = new System.Drawing.Size(185, 22);
        	this.DateFrom0.TabIndex = 2;
        	this.DateFrom0.Value = new System.DateTime(2012, 9, 25, 14, 53, 0, 0);
        	// 
        	// DateTo0
        	// 
        	this.DateTo0.Anchor = System.Windows.Forms.AnchorStyles.Left;
        	this.DateTo0.CustomFormat = "yyyy-MM-dd";
        	this.DateTo0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.DateTo0.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        	this.DateTo0.Location = new System.Drawing.Point(595, 213);
        	this.DateTo0.Margin = new System.Windows.Forms.Padding(0);
        	this.DateTo0.MinDate = new System.DateTime(2005, 9, 25, 0, 0, 0, 0);
        	this.DateTo0.Name = "DateTo0";
        	this.DateTo0.Size = new System.Drawing.Size(185, 22);
        	this.DateTo0.TabIndex = 3;
        	// 
        	// ConsigneeLabel0
        	// 
        	this.ConsigneeLabel0.AutoSize = true;
        	this.ConsigneeLabel0.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.ConsigneeLabel0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.ConsigneeLabel0.Location = new System.Drawing.Point(40, 0);
        	this.ConsigneeLabel0.Margin = new System.Windows.Forms.Padding(0);
        	this.ConsigneeLabel0.Name = "ConsigneeLabel0";
        	this.ConsigneeLabel0.Size = new System.Drawing.Size(185, 30);
        	this.ConsigneeLabel0.TabIndex = 4;
        	this.ConsigneeLabel0.Text = "Consignee:";
        	this.ConsigneeLabel0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        	// 
        	// PSNRB0
        	// 
        	this.PSNRB0.Checked = true;
        	this.PSNRB0.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.PSNRB0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.PSNRB0.Location = new System.Drawing.Point(40, 239);
        	this.PSNRB0.Margin = new System.Windows.Forms.Padding(0);
        	this.PSNRB0.MinimumSize = new System.Drawing.Size(1, 1);
        	this.PSNRB0.Name = "PSNRB0";
        	this.PSNRB0.Size = new System.Drawing.Size(185, 40);
        	this.PSNRB0.TabIndex = 5;
        	this.PSNRB0.TabStop = true;
        	this.PSNRB0.Text = "Proper Shipping Name";
        	this.PSNRB0.UseVisualStyleBackColor = true;
        	this.PSNRB0.CheckedChanged += new System.EventHandler(this.UNIDPSNRB0_CheckedChanged);
        	// 
        	// UNIDRB0
        	// 
        	this.UNIDRB0.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.UNIDRB0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.UNIDRB0.Location = new System.Drawing.Point(225, 239);
        	this.UNIDRB0.Margin = new System.Windows.Forms.Padding(0);
        	this.UNIDRB0.Name = "UNIDRB0";
        	this.UNIDRB0.Size = new System.Drawing.Size(185, 40);
        	this.UNIDRB0.TabIndex = 6;
        	this.UNIDRB0.Text = "UN/ID";
        	this.UNIDRB0.UseVisualStyleBackColor = true;
        	this.UNIDRB0.CheckedChanged += new System.EventHandler(this.UNIDPSNRB0_CheckedChanged);
        	// 
        	// BSearch0
        	// 
        	this.BSearch0.Anchor = System.Windows.Forms.AnchorStyles.None;
        	this.BSearch0.AutoSize = true;
        	this.BSearch0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        	this.tableLayoutPanel1.SetColumnSpan(this.BSearch0, 2);
        	this.BSearch0.Location = new System.Drawing.Point(199, 461);
        	this.BSearch0.Margin = new System.Windows.Forms.Padding(0);
        	this.BSearch0.Name = "BSearch0";
        	this.BSearch0.Size = new System.Drawing.Size(51, 23);
        	this.BSearch0.TabIndex = 7;
        	this.BSearch0.Text = "Search";
        	this.BSearch0.UseVisualStyleBackColor = true;
        	this.BSearch0.Click += new System.EventHandler(this.BSearch0_Click);
        	// 
        	// BCancel0
        	// 
        	this.BCancel0.Anchor = System.Windows.Forms.AnchorStyles.None;
        	this.BCancel0.AutoSize = true;
        	this.tableLayoutPanel1.SetColumnSpan(this.BCancel0, 2);
        	this.BCancel0.Location = new System.Drawing.Point(570, 461);
        	this.BCancel0.Margin = new System.Windows.Forms.Padding(0);
        	this.BCancel0.Name = "BCancel0";
        	this.BCancel0.Size = new System.Drawing.Size(50, 23);
        	this.BCancel0.TabIndex = 8;
        	this.BCancel0.Text = "Cancel";
        	this.BCancel0.UseVisualStyleBackColor = true;
        	this.BCancel0.Click += new System.EventHandler(this.BCancel0_Click);
        	// 
        	// NoteLabel0
        	// 
        	this.NoteLabel0.AutoSize = true;
        	this.tableLayoutPanel1.SetColumnSpan(this.NoteLabel0, 2);
        	this.NoteLabel0.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.NoteLabel0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.NoteLabel0.ForeColor = System.Drawing.SystemColors.MenuHighlight;
        	this.NoteLabel0.Location = new System.Drawing.Point(410, 0);
        	this.NoteLabel0.Margin = new System.Windows.Forms.Padding(0);
        	this.NoteLabel0.MinimumSize = new System.Drawing.Size(2, 1);
        	this.NoteLabel0.Name = "NoteLabel0";
        	this.NoteLabel0.Size = new System.Drawing.Size(370, 30);
        	this.NoteLabel0.TabIndex = 9;
        	this.NoteLabel0.Text = "Note: Check all boxes that apply.";
        	this.NoteLabel0.TextAlign = System.Drawing.ContentAlignment.BottomRight;
        	// 
        	// FromLabel0
        	// 
        	this.FromLabel0.AutoSize = true;
        	this.FromLabel0.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.FromLabel0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.FromLabel0.Location = new System.Drawing.Point(40, 209);
        	this.FromLabel0.Margin = new System.Windows.Forms.Padding(0);
        	this.FromLabel0.Name = "FromLabel0";
        	this.FromLabel0.Size = new System.Drawing.Size(185, 30);
        	this.FromLabel0.TabIndex = 10;
        	this.FromLabel0.Text = "Made From:";
        	this.FromLabel0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        	// 
        	// NoteLabel1
        	// 
        	this.tableLayoutPanel1.SetColumnSpan(this.NoteLabel1, 2);
        	this.NoteLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.NoteLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.NoteLabel1.ForeColor = System.Drawing.SystemColors.MenuHighlight;
        	this.NoteLabel1.Location = new System.Drawing.Point(410, 239);
        	this.NoteLabel1.Margin = new System.Windows.Forms.Padding(0);
        	this.NoteLabel1.MinimumSize = new System.Drawing.Size(2, 1);
        	this.NoteLabel1.Name = "NoteLabel1";
        	this.NoteLabel1.Size = new System.Drawing.Size(370, 40);
        	this.NoteLabel1.TabIndex = 12;
        	this.NoteLabel1.Text = "Note: Select Proper Shipping Name or UN/ID to search for.";
        	this.NoteLabel1.TextAlign = System.Drawing.ContentAlignment.BottomRight;
        	// 
        	// ConsigneeLB0
        	// 
        	this.ConsigneeLB0.BackColor = System.Drawing.SystemColors.WindowText;
        	this.tableLayoutPanel1.SetColumnSpan(this.ConsigneeLB0, 3);
        	this.ConsigneeLB0.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.ConsigneeLB0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.ConsigneeLB0.ForeColor = System.Drawing.SystemColors.Window;
        	this.ConsigneeLB0.FormattingEnabled = true;
        	this.ConsigneeLB0.Items.AddRange(new object[] {
			"(All)"});
        	this.ConsigneeLB0.Location = new System.Drawing.Point(225, 30);
        	this.ConsigneeLB0.Margin = new System.Windows.Forms.Padding(0);
        	this.ConsigneeLB0.Name = "ConsigneeLB0";
        	this.ConsigneeLB0.Size = new System.Drawing.Size(555, 179);
        	this.ConsigneeLB0.TabIndex = 13;
        	this.ConsigneeLB0.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.CheckLB0_ItemCheck);
        	// 
        	// DGLLB0
        	// 
        	this.DGLLB0.BackColor = System.Drawing.SystemColors.WindowText;
        	this.tableLayoutPanel1.SetColumnSpan(this.DGLLB0, 3);
        	this.DGLLB0.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.DGLLB0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.DGLLB0.ForeColor = System.Drawing.SystemColors.Window;
        	this.DGLLB0.FormattingEnabled = true;
        	this.DGLLB0.Items.AddRange(new object[] {
			"(All)"});
        	this.DGLLB0.Location = new System.Drawing.Point(225, 279);
        	this.DGLLB0.Margin = new System.Windows.Forms.Padding(0);
        	this.DGLLB0.Name = "DGLLB0";
        	this.DGLLB0.Size = new System.Drawing.Size(555, 179);
        	this.DGLLB0.TabIndex = 14;
        	this.DGLLB0.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.CheckLB0_ItemCheck);
        	// 
        	// BGWSearch0
        	// 
        	this.BGWSearch0.WorkerSupportsCancellation = true;
        	this.BGWSearch0.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BGWSearch0_DoWork);
        	this.BGWSearch0.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BGWSearch0_RunWorkerCompleted);
        	// 
        	// DecSearch
        	// 
        	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        	this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        	this.BackColor = System.Drawing.Color.Transparent;
        	this.BackgroundImage = DECMasterArt.DecMasterBack;
        	this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        	this.Controls.Add(this.DGBox0);
        	this.DoubleBuffered = true;
        	this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.Margin = new System.Windows.Forms.Padding(0);
        	this.Name = "DecSearch";
        	this.Size = new System.Drawing.Size(821, 501);
        	this.DGBox0.ResumeLayout(false);
        	this.DGBox0.PerformLayout();
        	this.tableLayoutPanel1.ResumeLayout(false);
        	this.tableLayoutPanel1.PerformLayout();
        	this.ResumeLayout(false);
        	this.PerformLayout();
        	
        }
        #endregion
    }
}

/*
 * Lists search hits in a read-only grid where only one whole row can be selected. From there the
 * user can open a record, go back to the search, or cancel. Open picks the declaration or template
 * selection by tab index and puts the list back on the tab through the search's own Cancel. It
 * then selects the record by its ID and rebinds that selection's labels and grid. Back puts the
 * same DecSearch object back under its own title, so its entries are still there.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DECMaster
{
    /// <summary>
    /// The declarations or templates a DecSearch found, shown in place of the search on its tab:
    /// tab 0 searches declarations, any other tab templates, as in DecSearch.
    /// </summary>
    public class DecSearchResults : UserControl
    {
        private MainForm MF0;
        private DecSearch DSearch0;

        #region -- WinForm Fields --
        public GroupBox DGBox0;
        private TableLayoutPanel tableLayoutPanel1;
        private DataGridView DGResults0;
        private Label LNoResults0;
        private Button BOpen0;
        private Button BBack0;
        private Button BCancel0;
        #endregion

        /// <summary>
        /// DTSR0 holds the columns of DSearch.PerformSeach: DecID, DateFiled, WaybillNum and
        /// Consignee.
        /// </summary>
        public DecSearchResults(MainForm MF, DecSearch DS, DataTable DTSR0)
        {
            InitializeComponent();
            // These styles and WS_EX_COMPOSITED in CreateParams have the control drawn through
            // buffers over its stretched background image.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            MF0 = MF;
            DSearch0 = DS;
            DGResults0.DataSource = DTSR0;
            // With zero rows, the message shows and Open is disabled.
            LNoResults0.Visible = DTSR0.Rows.Count == 0;
            BOpen0.Enabled = DTSR0.Rows.Count > 0;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // With this style, Windows paints the child controls together off screen, from
                // bottom to top.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Puts the list back on its tab and selects the chosen record there.
        /// </summary>
        private void BOpen0Click(object sender, EventArgs e)
        {
            if (DGResults0.CurrentRow == null)
            {
                return;
            }
            // DecID is a hidden grid column, so it can be read but is never shown.
            string DecID0 = DGResults0.CurrentRow.Cells["DecID"].Value.ToString();
            DSelection DSelection0 = MF0.DSelection1;
            // Tab 0 holds declarations and uses DSelection0; any other tab uses DSelection1.
            if (MF0.DecTabControl0.SelectedIndex == 0)
            {
                DSelection0 = MF0.DSelection0;
            }
            // The list goes back on the tab first; only then is the record selected and its labels
            // and grid rebound.
            BCancel0Click(sender, e);
            DSelection0.SetLBDec(DecID0);
            DSelection0.BindLabels();
            DSelection0.BindDataGrid();
        }

        private void DGResults0CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the header row gives RowIndex -1, which is ignored.
            if (e.RowIndex >= 0)
            {
                BOpen0Click(sender, e);
            }
        }

        private void BBack0Click(object sender, EventArgs e)
        {
            TabPage Page0 = MF0.DecTabControl0.TabPages[MF0.DecTabControl0.SelectedIndex];
            Page0.Controls.RemoveAt(0);
            Page0.Controls.Add(DSearch0);
            // The tab takes its title from the search's group box text.
            Page0.Text = DSearch0.DGBox0.Text;
        }

        /// <summary>
        /// As DecSearch's Cancel, which puts the list back on its tab under its own title in place
        /// of whatever control the tab shows; its search has finished, so there is nothing to stop.
        /// </summary>
        private void BCancel0Click(object sender, EventArgs e)
        {
            DSearch0.BCancel0_Click(sender, e);
        }

        #region WinForm Designer
        private void InitializeComponent()
        {
            DGBox0 = new GroupBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            DGResults0 = new DataGridView();
            LNoResults0 = new Label();
            BOpen0 = new Button();
            BBack0 = new Button();
            BCancel0 = new Button();
            DGBox0.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(DGResults0)).BeginInit();
            SuspendLayout();
            // 
            // DGBox0
            // 
            DGBox0.Controls.Add(tableLayoutPanel1);
            DGBox0.Dock = DockStyle.Fill;
            DGBox0.Name = "DGBox0";
            DGBox0.TabStop = false;
            DGBox0.Text = "Search Results";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 5;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 34F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            tableLayoutPanel1.Controls.Add(LNoResults0, 1, 0);
            tableLayoutPanel1.Controls.Add(DGResults0, 1, 1);
            tableLayoutPanel1.Controls.Add(BOpen0, 1, 2);
            tableLayoutPanel1.Controls.Add(BBack0, 2, 2);
            tableLayoutPanel1.Controls.Add(BCancel0, 3, 2);
            tableLayoutPanel1.SetColumnSpan(LNoResults0, 3);
            tableLayoutPanel1.SetColumnSpan(DGResults0, 3);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            // 
            // LNoResults0
            // 
            LNoResults0.Dock = DockStyle.Fill;
            LNoResults0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            LNoResults0.Name = "LNoResults0";
            LNoResults0.Text = "Nothing was found. Go back to change the search.";
            // 
            // DGResults0
            // 
            DGResults0.AllowUserToAddRows = false;
            DGResults0.AllowUserToDeleteRows = false;
            DGResults0.AutoGenerateColumns = false;
            DGResults0.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            DGResults0.Columns.Add(new DataGridViewTextBoxColumn { Name = "DecID", DataPropertyName = "DecID", Visible = false });
            DGResults0.Columns.Add(new DataGridViewTextBoxColumn { Name = "DateFiled", DataPropertyName = "DateFiled", HeaderText = "Date" });
            DGResults0.Columns.Add(new DataGridViewTextBoxColumn { Name = "WaybillNum", DataPropertyName = "WaybillNum", HeaderText = "Air Waybill Number" });
            DGResults0.Columns.Add(new DataGridViewTextBoxColumn { Name = "Consignee", DataPropertyName = "Consignee", HeaderText = "Consignee" });
            DGResults0.Dock = DockStyle.Fill;
            DGResults0.MultiSelect = false;
            DGResults0.Name = "DGResults0";
            DGResults0.ReadOnly = true;
            DGResults0.RowHeadersVisible = false;
            DGResults0.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            DGResults0.CellDoubleClick += new DataGridViewCellEventHandler(DGResults0CellDoubleClick);
            // 
            // BOpen0
            // 
            BOpen0.Name = "BOpen0";
            BOpen0.Size = new System.Drawing.Size(75, 25);
            BOpen0.MinimumSize = new System.Drawing.Size(75, 25);
            BOpen0.Text = "Open";
            BOpen0.UseVisualStyleBackColor = true;
            BOpen0.Click += new EventHandler(BOpen0Click);
            // 
            // BBack0
            // 
            BBack0.Name = "BBack0";
            BBack0.Size = new System.Drawing.Size(75, 25);
            BBack0.MinimumSize = new System.Drawing.Size(75, 25);
            BBack0.Text = "Back";
            BBack0.UseVisualStyleBackColor = true;
            BBack0.Click += new EventHandler(BBack0Click);
            // 
            // BCancel0
            // 
            BCancel0.Name = "BCancel0";
            BCancel0.Size = new System.Drawing.Size(75, 25);
            BCancel0.MinimumSize = new System.Drawing.Size(75, 25);
            BCancel0.Text = "Cancel";
            BCancel0.UseVisualStyleBackColor = true;
            BCancel0.Click += new EventHandler(BCancel0Click);
            // 
            // DecSearchResults
            // 
            BackColor = System.Drawing.Color.Transparent;
            BackgroundImage = DECMasterArt.DecMasterBack;
            BackgroundImageLayout = ImageLayout.Stretch;
            Controls.Add(DGBox0);
            Dock = DockStyle.Fill;
            DoubleBuffered = true;
            Name = "DecSearchResults";
            Size = new System.Drawing.Size(821, 501);
            DGBox0.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(DGResults0)).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}

namespace DECMaster
{
    partial class DSelection
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DSelection));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.DGBox0 = new System.Windows.Forms.GroupBox();
            this.TLPanel0 = new System.Windows.Forms.TableLayoutPanel();
            this.BAdd0 = new System.Windows.Forms.Button();
            this.BDelete0 = new System.Windows.Forms.Button();
            this.BSearch0 = new System.Windows.Forms.Button();
            this.BPrintSettings0 = new System.Windows.Forms.Button();
            this.BPrint0 = new System.Windows.Forms.Button();
            this.BConsignee0 = new System.Windows.Forms.Button();
            this.BAirwayBill0 = new System.Windows.Forms.Button();
            this.BDate0 = new System.Windows.Forms.Button();
            this.LConsignee0 = new System.Windows.Forms.Label();
            this.LConsignee1 = new System.Windows.Forms.Label();
            this.DG0 = new System.Windows.Forms.DataGridView();
            this.LMaterialsShipped0 = new System.Windows.Forms.Label();
            this.LAirwayBill0 = new System.Windows.Forms.Label();
            this.LDate0 = new System.Windows.Forms.Label();
            this.LAirwayBill1 = new System.Windows.Forms.Label();
            this.LDate1 = new System.Windows.Forms.Label();
            this.PBConsignee0 = new System.Windows.Forms.PictureBox();
            this.PBAirwayBill0 = new System.Windows.Forms.PictureBox();
            this.PBDate0 = new System.Windows.Forms.PictureBox();
            this.LBDec0 = new System.Windows.Forms.ListBox();
            this.BExport0 = new System.Windows.Forms.Button();
            this.BReview0 = new System.Windows.Forms.Button();
            this.UNID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PSN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassDiv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Spacer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EntryID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RecordID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGBox0.SuspendLayout();
            this.TLPanel0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DG0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBConsignee0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBAirwayBill0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBDate0)).BeginInit();
            this.SuspendLayout();
            // 
            // DGBox0
            // 
            this.DGBox0.AutoSize = true;
            this.DGBox0.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DGBox0.Controls.Add(this.TLPanel0);
            this.DGBox0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGBox0.Location = new System.Drawing.Point(0, 0);
            this.DGBox0.Name = "DGBox0";
            this.DGBox0.Size = new System.Drawing.Size(821, 501);
            this.DGBox0.TabIndex = 0;
            this.DGBox0.TabStop = false;
            this.DGBox0.Text = "Declarations";
            // 
            // TLPanel0
            // 
            this.TLPanel0.AutoSize = true;
            this.TLPanel0.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TLPanel0.ColumnCount = 7;
            this.TLPanel0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TLPanel0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TLPanel0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TLPanel0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.TLPanel0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TLPanel0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TLPanel0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TLPanel0.Controls.Add(this.BAdd0, 0, 5);
            this.TLPanel0.Controls.Add(this.BDelete0, 1, 5);
            this.TLPanel0.Controls.Add(this.BSearch0, 3, 5);
            this.TLPanel0.Controls.Add(this.BPrintSettings0, 4, 5);
            this.TLPanel0.Controls.Add(this.BPrint0, 5, 5);
            this.TLPanel0.Controls.Add(this.BConsignee0, 0, 1);
            this.TLPanel0.Controls.Add(this.BAirwayBill0, 1, 1);
            this.TLPanel0.Controls.Add(this.BDate0, 2, 1);
            this.TLPanel0.Controls.Add(this.LConsignee0, 3, 0);
            this.TLPanel0.Controls.Add(this.LConsignee1, 4, 0);
            this.TLPanel0.Controls.Add(this.DG0, 3, 4);
            this.TLPanel0.Controls.Add(this.LMaterialsShipped0, 3, 3);
            this.TLPanel0.Controls.Add(this.LAirwayBill0, 3, 1);
            this.TLPanel0.Controls.Add(this.LDate0, 3, 2);
            this.TLPanel0.Controls.Add(this.LAirwayBill1, 4, 1);
            this.TLPanel0.Controls.Add(this.LDate1, 4, 2);
            this.TLPanel0.Controls.Add(this.PBConsignee0, 0, 0);
            this.TLPanel0.Controls.Add(this.PBAirwayBill0, 1, 0);
            this.TLPanel0.Controls.Add(this.PBDate0, 2, 0);
            this.TLPanel0.Controls.Add(this.LBDec0, 0, 2);
            this.TLPanel0.Controls.Add(this.BExport0, 6, 5);
            this.TLPanel0.Controls.Add(this.BReview0, 2, 5);
            this.TLPanel0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPanel0.Location = new System.Drawing.Point(3, 16);
            this.TLPanel0.Name = "TLPanel0";
            this.TLPanel0.RowCount = 6;
            this.TLPanel0.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPanel0.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPanel0.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPanel0.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPanel0.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLPanel0.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPanel0.Size = new System.Drawing.Size(815, 482);
            this.TLPanel0.TabIndex = 0;
            // 
            // BAdd0
            // 
            this.BAdd0.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.BAdd0.Location = new System.Drawing.Point(15, 455);
            this.BAdd0.Name = "BAdd0";
            this.BAdd0.Size = new System.Drawing.Size(75, 23);
            this.BAdd0.TabIndex = 0;
            this.BAdd0.Text = "Add";
            this.BAdd0.UseVisualStyleBackColor = true;
            this.BAdd0.Click += new System.EventHandler(this.BAdd0Click);
            // 
            // BDelete0
            // 
            this.BDelete0.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.BDelete0.Location = new System.Drawing.Point(130, 455);
            this.BDelete0.Name = "BDelete0";
            this.BDelete0.Size = new System.Drawing.Size(75, 23);
            this.BDelete0.TabIndex = 1;
            this.BDelete0.Text = "Delete";
            this.BDelete0.UseVisualStyleBackColor = true;
            this.BDelete0.Click += new System.EventHandler(this.BDelete0Click);
            // 
            // BSearch0
            // 
            this.BSearch0.Location = new System.Drawing.Point(347, 455);
            this.BSearch0.Margin = new System.Windows.Forms.Padding(15, 3, 15, 3);
            this.BSearch0.Name = "BSearch0";
            this.BSearch0.Size = new System.Drawing.Size(75, 23);
            this.BSearch0.TabIndex = 3;
            this.BSearch0.Text = "Search";
            this.BSearch0.UseVisualStyleBackColor = true;
            this.BSearch0.Click += new System.EventHandler(this.BSearch0Click);
            // 
            // BPrintSettings0
            // 
            this.BPrintSettings0.Dock = System.Windows.Forms.DockStyle.Right;
            this.BPrintSettings0.Location = new System.Drawing.Point(492, 455);
            this.BPrintSettings0.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.BPrintSettings0.Name = "BPrintSettings0";
            this.BPrintSettings0.Size = new System.Drawing.Size(89, 24);
            this.BPrintSettings0.TabIndex = 4;
            this.BPrintSettings0.Text = "Print Settings";
            this.BPrintSettings0.UseVisualStyleBackColor = true;
            this.BPrintSettings0.Click += new System.EventHandler(this.BPrintSettings0Click);
            // 
            // BPrint0
            // 
            this.BPrint0.Dock = System.Windows.Forms.DockStyle.Left;
            this.BPrint0.Location = new System.Drawing.Point(601, 455);
            this.BPrint0.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.BPrint0.Name = "BPrint0";
            this.BPrint0.Size = new System.Drawing.Size(75, 24);
            this.BPrint0.TabIndex = 5;
            this.BPrint0.Text = "Print";
            this.BPrint0.UseVisualStyleBackColor = true;
            this.BPrint0.Click += new System.EventHandler(this.BPrint0Click);
            // 
            // BConsignee0
            // 
            this.BConsignee0.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BConsignee0.Location = new System.Drawing.Point(15, 34);
            this.BConsignee0.Margin = new System.Windows.Forms.Padding(15, 3, 15, 3);
            this.BConsignee0.Name = "BConsignee0";
            this.BConsignee0.Size = new System.Drawing.Size(75, 23);
            this.BConsignee0.TabIndex = 6;
            this.BConsignee0.Text = "Consignee";
            this.BConsignee0.UseVisualStyleBackColor = true;
            this.BConsignee0.Click += new System.EventHandler(this.BConsignee0Click);
            // 
            // BAirwayBill0
            // 
            this.BAirwayBill0.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BAirwayBill0.Location = new System.Drawing.Point(120, 34);
            this.BAirwayBill0.Margin = new System.Windows.Forms.Padding(15, 3, 15, 3);
            this.BAirwayBill0.Name = "BAirwayBill0";
            this.BAirwayBill0.Size = new System.Drawing.Size(95, 23);
            this.BAirwayBill0.TabIndex = 7;
            this.BAirwayBill0.Text = "Air waybill No.";
            this.BAirwayBill0.UseVisualStyleBackColor = true;
            this.BAirwayBill0.Click += new System.EventHandler(this.BAirwayBill0Click);
            // 
            // BDate0
            // 
            this.BDate0.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BDate0.Location = new System.Drawing.Point(243, 34);
            this.BDate0.Name = "BDate0";
            this.BDate0.Size = new System.Drawing.Size(75, 23);
            this.BDate0.TabIndex = 8;
            this.BDate0.Text = "Date";
            this.BDate0.UseVisualStyleBackColor = true;
            this.BDate0.Click += new System.EventHandler(this.BDate0Click);
            // 
            // LConsignee0
            // 
            this.LConsignee0.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LConsignee0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LConsignee0.Location = new System.Drawing.Point(357, 5);
            this.LConsignee0.Name = "LConsignee0";
            this.LConsignee0.Size = new System.Drawing.Size(122, 20);
            this.LConsignee0.TabIndex = 10;
            this.LConsignee0.Text = "Consignee:";
            this.LConsignee0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LConsignee1
            // 
            this.LConsignee1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TLPanel0.SetColumnSpan(this.LConsignee1, 3);
            this.LConsignee1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LConsignee1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.LConsignee1.Location = new System.Drawing.Point(485, 5);
            this.LConsignee1.Name = "LConsignee1";
            this.LConsignee1.Size = new System.Drawing.Size(319, 20);
            this.LConsignee1.TabIndex = 11;
            this.LConsignee1.Text = "None";
            this.LConsignee1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DG0
            // 
            this.DG0.AllowUserToAddRows = false;
            this.DG0.AllowUserToDeleteRows = false;
            this.DG0.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DG0.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DG0.ColumnHeadersHeight = 25;
            this.DG0.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.UNID,
            this.PSN,
            this.ClassDiv,
            this.Spacer,
            this.EntryID,
            this.RecordID});
            this.TLPanel0.SetColumnSpan(this.DG0, 4);
            this.DG0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DG0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DG0.Location = new System.Drawing.Point(335, 123);
            this.DG0.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.DG0.MultiSelect = false;
            this.DG0.Name = "DG0";
            this.DG0.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DG0.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DG0.RowHeadersVisible = false;
            this.DG0.RowHeadersWidth = 20;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DG0.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.DG0.RowTemplate.ReadOnly = true;
            this.DG0.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DG0.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DG0.ShowCellErrors = false;
            this.DG0.ShowCellToolTips = false;
            this.DG0.ShowEditingIcon = false;
            this.DG0.ShowRowErrors = false;
            this.DG0.Size = new System.Drawing.Size(470, 326);
            this.DG0.TabIndex = 12;
            // 
            // LMaterialsShipped0
            // 
            this.LMaterialsShipped0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LMaterialsShipped0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LMaterialsShipped0.Location = new System.Drawing.Point(335, 97);
            this.LMaterialsShipped0.Name = "LMaterialsShipped0";
            this.LMaterialsShipped0.Size = new System.Drawing.Size(144, 23);
            this.LMaterialsShipped0.TabIndex = 13;
            this.LMaterialsShipped0.Text = "Materials Shipped:";
            this.LMaterialsShipped0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LAirwayBill0
            // 
            this.LAirwayBill0.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LAirwayBill0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LAirwayBill0.Location = new System.Drawing.Point(357, 32);
            this.LAirwayBill0.Name = "LAirwayBill0";
            this.LAirwayBill0.Size = new System.Drawing.Size(122, 25);
            this.LAirwayBill0.TabIndex = 14;
            this.LAirwayBill0.Text = "Air Waybill No:";
            this.LAirwayBill0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LDate0
            // 
            this.LDate0.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LDate0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LDate0.Location = new System.Drawing.Point(357, 60);
            this.LDate0.Name = "LDate0";
            this.LDate0.Size = new System.Drawing.Size(122, 30);
            this.LDate0.TabIndex = 15;
            this.LDate0.Text = "Date:";
            this.LDate0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LAirwayBill1
            // 
            this.LAirwayBill1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TLPanel0.SetColumnSpan(this.LAirwayBill1, 3);
            this.LAirwayBill1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LAirwayBill1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.LAirwayBill1.Location = new System.Drawing.Point(485, 30);
            this.LAirwayBill1.Name = "LAirwayBill1";
            this.LAirwayBill1.Size = new System.Drawing.Size(300, 30);
            this.LAirwayBill1.TabIndex = 16;
            this.LAirwayBill1.Text = "None";
            this.LAirwayBill1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LDate1
            // 
            this.LDate1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TLPanel0.SetColumnSpan(this.LDate1, 3);
            this.LDate1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LDate1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.LDate1.Location = new System.Drawing.Point(485, 60);
            this.LDate1.Name = "LDate1";
            this.LDate1.Size = new System.Drawing.Size(319, 29);
            this.LDate1.TabIndex = 17;
            this.LDate1.Text = "None";
            this.LDate1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PBConsignee0
            // 
            this.PBConsignee0.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.PBConsignee0.ErrorImage = null;
            this.PBConsignee0.InitialImage = ((System.Drawing.Image)(resources.GetObject("PBConsignee0.InitialImage")));
            this.PBConsignee0.Location = new System.Drawing.Point(41, 5);
            this.PBConsignee0.Name = "PBConsignee0";
            this.PBConsignee0.Size = new System.Drawing.Size(22, 22);
            this.PBConsignee0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PBConsignee0.TabIndex = 18;
            this.PBConsignee0.TabStop = false;
            // 
            // PBAirwayBill0
            // 
            this.PBAirwayBill0.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.PBAirwayBill0.ErrorImage = null;
            this.PBAirwayBill0.InitialImage = ((System.Drawing.Image)(resources.GetObject("PBAirwayBill0.InitialImage")));
            this.PBAirwayBill0.Location = new System.Drawing.Point(156, 5);
            this.PBAirwayBill0.Name = "PBAirwayBill0";
            this.PBAirwayBill0.Size = new System.Drawing.Size(22, 22);
            this.PBAirwayBill0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PBAirwayBill0.TabIndex = 19;
            this.PBAirwayBill0.TabStop = false;
            this.PBAirwayBill0.Visible = false;
            // 
            // PBDate0
            // 
            this.PBDate0.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.PBDate0.InitialImage = ((System.Drawing.Image)(resources.GetObject("PBDate0.InitialImage")));
            this.PBDate0.Location = new System.Drawing.Point(270, 5);
            this.PBDate0.Name = "PBDate0";
            this.PBDate0.Size = new System.Drawing.Size(22, 22);
            this.PBDate0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PBDate0.TabIndex = 20;
            this.PBDate0.TabStop = false;
            this.PBDate0.Visible = false;
            // 
            // LBDec0
            // 
            this.LBDec0.BackColor = System.Drawing.SystemColors.WindowText;
            this.TLPanel0.SetColumnSpan(this.LBDec0, 3);
            this.LBDec0.DisplayMember = "Text";
            this.LBDec0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LBDec0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBDec0.ForeColor = System.Drawing.SystemColors.Window;
            this.LBDec0.FormattingEnabled = true;
            this.LBDec0.ItemHeight = 16;
            this.LBDec0.Location = new System.Drawing.Point(3, 63);
            this.LBDec0.Name = "LBDec0";
            this.TLPanel0.SetRowSpan(this.LBDec0, 3);
            this.LBDec0.Size = new System.Drawing.Size(326, 386);
            this.LBDec0.TabIndex = 21;
            this.LBDec0.ValueMember = "Value";
            this.LBDec0.SelectedIndexChanged += new System.EventHandler(this.LBDec0SelectedIndexChanged);
            // 
            // BExport0
            // 
            this.BExport0.Dock = System.Windows.Forms.DockStyle.Left;
            this.BExport0.Location = new System.Drawing.Point(696, 455);
            this.BExport0.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.BExport0.Name = "BExport0";
            this.BExport0.Size = new System.Drawing.Size(100, 24);
            this.BExport0.TabIndex = 22;
            this.BExport0.Text = "Make Template";
            this.BExport0.UseVisualStyleBackColor = true;
            this.BExport0.Click += new System.EventHandler(this.BExport0Click);
            // 
            // BReview0
            // 
            this.BReview0.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.BReview0.Location = new System.Drawing.Point(243, 455);
            this.BReview0.Name = "BReview0";
            this.BReview0.Size = new System.Drawing.Size(75, 23);
            this.BReview0.TabIndex = 2;
            this.BReview0.Text = "Review";
            this.BReview0.UseVisualStyleBackColor = true;
            this.BReview0.Click += new System.EventHandler(this.BReview0Click);
            // 
            // UNID
            // 
            this.UNID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.UNID.DataPropertyName = "UN/ID";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.UNID.DefaultCellStyle = dataGridViewCellStyle4;
            this.UNID.FillWeight = 110.9704F;
            this.UNID.HeaderText = "UN/ID";
            this.UNID.MinimumWidth = 75;
            this.UNID.Name = "UNID";
            this.UNID.ReadOnly = true;
            this.UNID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.UNID.Width = 75;
            // 
            // PSN
            // 
            this.PSN.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.PSN.DataPropertyName = "Proper Shipping Name";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.PSN.DefaultCellStyle = dataGridViewCellStyle5;
            this.PSN.FillWeight = 56.67667F;
            this.PSN.HeaderText = "Proper Shipping Name";
            this.PSN.MinimumWidth = 309;
            this.PSN.Name = "PSN";
            this.PSN.ReadOnly = true;
            // 
            // ClassDiv
            // 
            this.ClassDiv.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ClassDiv.DataPropertyName = "Class/Div";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ClassDiv.DefaultCellStyle = dataGridViewCellStyle6;
            this.ClassDiv.FillWeight = 132.353F;
            this.ClassDiv.HeaderText = "Class/Div";
            this.ClassDiv.MinimumWidth = 75;
            this.ClassDiv.Name = "ClassDiv";
            this.ClassDiv.ReadOnly = true;
            this.ClassDiv.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ClassDiv.Width = 75;
            // 
            // Spacer
            // 
            this.Spacer.HeaderText = "";
            this.Spacer.MinimumWidth = 8;
            this.Spacer.Name = "Spacer";
            this.Spacer.ReadOnly = true;
            this.Spacer.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Spacer.Width = 8;
            // 
            // EntryID
            // 
            this.EntryID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.EntryID.DataPropertyName = "EntryID";
            this.EntryID.FillWeight = 1F;
            this.EntryID.HeaderText = "EntryID";
            this.EntryID.MinimumWidth = 2;
            this.EntryID.Name = "EntryID";
            this.EntryID.ReadOnly = true;
            this.EntryID.Visible = false;
            this.EntryID.Width = 2;
            // 
            // RecordID
            // 
            this.RecordID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.RecordID.DataPropertyName = "RecordID";
            this.RecordID.FillWeight = 1F;
            this.RecordID.HeaderText = "RecordID";
            this.RecordID.MinimumWidth = 2;
            this.RecordID.Name = "RecordID";
            this.RecordID.ReadOnly = true;
            this.RecordID.Visible = false;
            this.RecordID.Width = 2;
            // 
            // DSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = DECMasterArt.DecMasterBack;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.DGBox0);
            this.DoubleBuffered = true;
            this.Name = "DSelection";
            this.Size = new System.Drawing.Size(821, 501);
            this.Load += new System.EventHandler(this.DSelectionLoad);
            this.DGBox0.ResumeLayout(false);
            this.DGBox0.PerformLayout();
            this.TLPanel0.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DG0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBConsignee0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBAirwayBill0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBDate0)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridViewTextBoxColumn Spacer;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClassDiv;
        private System.Windows.Forms.DataGridViewTextBoxColumn PSN;
        private System.Windows.Forms.DataGridViewTextBoxColumn UNID;
        private System.Windows.Forms.Button BExport0;
        public System.Windows.Forms.ListBox LBDec0;
        private System.Windows.Forms.PictureBox PBDate0;
        private System.Windows.Forms.PictureBox PBAirwayBill0;
        private System.Windows.Forms.PictureBox PBConsignee0;
        public System.Windows.Forms.Label LDate1;
        public System.Windows.Forms.Label LAirwayBill1;
        private System.Windows.Forms.Label LDate0;
        private System.Windows.Forms.Label LAirwayBill0;
        private System.Windows.Forms.Label LMaterialsShipped0;
        private System.Windows.Forms.DataGridView DG0;
        public System.Windows.Forms.Label LConsignee1;
        private System.Windows.Forms.Label LConsignee0;
        private System.Windows.Forms.Button BDate0;
        private System.Windows.Forms.Button BAirwayBill0;
        private System.Windows.Forms.Button BConsignee0;
        private System.Windows.Forms.Button BPrint0;
        private System.Windows.Forms.Button BPrintSettings0;
        private System.Windows.Forms.Button BSearch0;
        internal System.Windows.Forms.Button BReview0;
        internal System.Windows.Forms.Button BDelete0;
        internal System.Windows.Forms.Button BAdd0;
        private System.Windows.Forms.TableLayoutPanel TLPanel0;
        private System.Windows.Forms.GroupBox DGBox0;
        private System.Windows.Forms.DataGridViewTextBoxColumn EntryID;
        private System.Windows.Forms.DataGridViewTextBoxColumn RecordID;
    }
}

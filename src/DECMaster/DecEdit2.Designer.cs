using System;

using System.Windows.Forms;

namespace DECMaster
{
    public partial class DecEdit2
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            this.DGBox0 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.LDGL0 = new System.Windows.Forms.Label();
            this.DGDGL0 = new System.Windows.Forms.DataGridView();
            this.CBOverPack0 = new System.Windows.Forms.ComboBox();
            this.CBAllInOne0 = new System.Windows.Forms.ComboBox();
            this.LLAddNew0 = new System.Windows.Forms.LinkLabel();
            this.LLEdit0 = new System.Windows.Forms.LinkLabel();
            this.BSave0 = new System.Windows.Forms.Button();
            this.BPrint0 = new System.Windows.Forms.Button();
            this.BPrintSettings0 = new System.Windows.Forms.Button();
            this.BSPVar0 = new System.Windows.Forms.Button();
            this.LLOverPack0 = new System.Windows.Forms.LinkLabel();
            this.LLAllInOne0 = new System.Windows.Forms.LinkLabel();
            this.DelOverPack0 = new System.Windows.Forms.PictureBox();
            this.DelAllInOne0 = new System.Windows.Forms.PictureBox();
            this.EntryID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RecordID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UNID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PSN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassDiv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PG = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Auth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AinO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGBox0.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGDGL0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DelOverPack0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DelAllInOne0)).BeginInit();
            this.SuspendLayout();
            // 
            // DGBox0
            // 
            this.DGBox0.AutoSize = true;
            this.DGBox0.Controls.Add(this.tableLayoutPanel1);
            this.DGBox0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGBox0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DGBox0.Location = new System.Drawing.Point(0, 0);
            this.DGBox0.Name = "DGBox0";
            this.DGBox0.Size = new System.Drawing.Size(822, 501);
            this.DGBox0.TabIndex = 0;
            this.DGBox0.TabStop = false;
            this.DGBox0.Text = "Part 2";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 10;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Controls.Add(this.LDGL0, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.DGDGL0, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.CBOverPack0, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.CBAllInOne0, 7, 3);
            this.tableLayoutPanel1.Controls.Add(this.LLAddNew0, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.LLEdit0, 5, 4);
            this.tableLayoutPanel1.Controls.Add(this.BSave0, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.BPrint0, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.BPrintSettings0, 5, 6);
            this.tableLayoutPanel1.Controls.Add(this.BSPVar0, 7, 6);
            this.tableLayoutPanel1.Controls.Add(this.LLOverPack0, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.LLAllInOne0, 6, 3);
            this.tableLayoutPanel1.Controls.Add(this.DelOverPack0, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.DelAllInOne0, 5, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(816, 482);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // LDGL0
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.LDGL0, 5);
            this.LDGL0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LDGL0.Location = new System.Drawing.Point(43, 0);
            this.LDGL0.Name = "LDGL0";
            this.LDGL0.Size = new System.Drawing.Size(392, 23);
            this.LDGL0.TabIndex = 0;
            this.LDGL0.Text = "Nature and Quantity of Dangerous Goods:";
            this.LDGL0.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // DGDGL0
            // 
            this.DGDGL0.AllowUserToAddRows = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.DGDGL0.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.DGDGL0.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGDGL0.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.EntryID,
            this.RecordID,
            this.UNID,
            this.PSN,
            this.ClassDiv,
            this.PG,
            this.Qty,
            this.TP,
            this.PI,
            this.Auth,
            this.OP,
            this.AinO});
            this.tableLayoutPanel1.SetColumnSpan(this.DGDGL0, 10);
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGDGL0.DefaultCellStyle = dataGridViewCellStyle5;
            this.DGDGL0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGDGL0.Location = new System.Drawing.Point(0, 25);
            this.DGDGL0.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.DGDGL0.MultiSelect = false;
            this.DGDGL0.Name = "DGDGL0";
            this.DGDGL0.ReadOnly = true;
            this.DGDGL0.RowHeadersVisible = false;
            this.DGDGL0.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DGDGL0.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGDGL0.ShowCellErrors = false;
            this.DGDGL0.ShowEditingIcon = false;
            this.DGDGL0.Size = new System.Drawing.Size(816, 352);
            this.DGDGL0.TabIndex = 1;
            this.DGDGL0.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGDGL0_CellMouseClick);
            this.DGDGL0.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGDGL0_RowEnter);
            this.DGDGL0.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.DGDGL0_UserDeletedRow);
            this.DGDGL0.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.DGDGL0_UserDeletingRow);
            this.DGDGL0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DGDGL0_MouseDown);
            // 
            // CBOverPack0
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.CBOverPack0, 2);
            this.CBOverPack0.DisplayMember = "Text";
            this.CBOverPack0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CBOverPack0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBOverPack0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CBOverPack0.FormattingEnabled = true;
            this.CBOverPack0.Location = new System.Drawing.Point(227, 385);
            this.CBOverPack0.Name = "CBOverPack0";
            this.CBOverPack0.Size = new System.Drawing.Size(178, 24);
            this.CBOverPack0.TabIndex = 4;
            this.CBOverPack0.ValueMember = "Value";
            this.CBOverPack0.SelectedIndexChanged += new System.EventHandler(this.CBOverPack0_SelectedIndexChanged);
            // 
            // CBAllInOne0
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.CBAllInOne0, 2);
            this.CBAllInOne0.DisplayMember = "Text";
            this.CBAllInOne0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CBAllInOne0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBAllInOne0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CBAllInOne0.FormattingEnabled = true;
            this.CBAllInOne0.Location = new System.Drawing.Point(595, 385);
            this.CBAllInOne0.Name = "CBAllInOne0";
            this.CBAllInOne0.Size = new System.Drawing.Size(178, 24);
            this.CBAllInOne0.TabIndex = 5;
            this.CBAllInOne0.ValueMember = "Value";
            this.CBAllInOne0.SelectedIndexChanged += new System.EventHandler(this.CBAllInOne0_SelectedIndexChanged);
            // 
            // LLAddNew0
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.LLAddNew0, 4);
            this.LLAddNew0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LLAddNew0.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LLAddNew0.Location = new System.Drawing.Point(43, 412);
            this.LLAddNew0.Name = "LLAddNew0";
            this.LLAddNew0.Size = new System.Drawing.Size(362, 30);
            this.LLAddNew0.TabIndex = 6;
            this.LLAddNew0.TabStop = true;
            this.LLAddNew0.Text = "Add New Dangerous Good";
            this.LLAddNew0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LLAddNew0.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LLAddNew0_LinkClicked);
            // 
            // LLEdit0
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.LLEdit0, 4);
            this.LLEdit0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LLEdit0.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LLEdit0.Location = new System.Drawing.Point(411, 412);
            this.LLEdit0.Name = "LLEdit0";
            this.LLEdit0.Size = new System.Drawing.Size(362, 30);
            this.LLEdit0.TabIndex = 7;
            this.LLEdit0.TabStop = true;
            this.LLEdit0.Text = "Edit Selected Dangerous Good";
            this.LLEdit0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LLEdit0.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LLEdit0_LinkClicked);
            // 
            // BSave0
            // 
            this.BSave0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.BSave0, 2);
            this.BSave0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BSave0.Location = new System.Drawing.Point(119, 454);
            this.BSave0.Margin = new System.Windows.Forms.Padding(0, 3, 30, 3);
            this.BSave0.MinimumSize = new System.Drawing.Size(75, 25);
            this.BSave0.Name = "BSave0";
            this.BSave0.Size = new System.Drawing.Size(75, 25);
            this.BSave0.TabIndex = 8;
            this.BSave0.Text = "Save";
            this.BSave0.UseVisualStyleBackColor = true;
            this.BSave0.Click += new System.EventHandler(this.BSave0_Click);
            // 
            // BPrint0
            // 
            this.BPrint0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tableLayoutPanel1.SetColumnSpan(this.BPrint0, 2);
            this.BPrint0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BPrint0.Location = new System.Drawing.Point(254, 454);
            this.BPrint0.Margin = new System.Windows.Forms.Padding(30, 3, 0, 3);
            this.BPrint0.MinimumSize = new System.Drawing.Size(75, 25);
            this.BPrint0.Name = "BPrint0";
            this.BPrint0.Size = new System.Drawing.Size(75, 25);
            this.BPrint0.TabIndex = 9;
            this.BPrint0.Text = "Print";
            this.BPrint0.UseVisualStyleBackColor = true;
            this.BPrint0.Click += new System.EventHandler(this.BPrint0_Click);
            // 
            // BPrintSettings0
            // 
            this.BPrintSettings0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.BPrintSettings0, 2);
            this.BPrintSettings0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BPrintSettings0.Location = new System.Drawing.Point(420, 454);
            this.BPrintSettings0.Margin = new System.Windows.Forms.Padding(0, 3, 60, 3);
            this.BPrintSettings0.MinimumSize = new System.Drawing.Size(112, 25);
            this.BPrintSettings0.Name = "BPrintSettings0";
            this.BPrintSettings0.Size = new System.Drawing.Size(112, 25);
            this.BPrintSettings0.TabIndex = 10;
            this.BPrintSettings0.Text = "Print Settings";
            this.BPrintSettings0.UseVisualStyleBackColor = true;
            this.BPrintSettings0.Click += new System.EventHandler(this.BPrintSettings0_Click);
            // 
            // BSPVar0
            // 
            this.BSPVar0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tableLayoutPanel1.SetColumnSpan(this.BSPVar0, 2);
            this.BSPVar0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BSPVar0.Location = new System.Drawing.Point(592, 454);
            this.BSPVar0.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.BSPVar0.MinimumSize = new System.Drawing.Size(174, 25);
            this.BSPVar0.Name = "BSPVar0";
            this.BSPVar0.Size = new System.Drawing.Size(174, 25);
            this.BSPVar0.TabIndex = 11;
            this.BSPVar0.Text = "Special Provisions/Variations";
            this.BSPVar0.UseVisualStyleBackColor = true;
            this.BSPVar0.Click += new System.EventHandler(this.BSPVar0_Click);
            // 
            // LLOverPack0
            // 
            this.LLOverPack0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LLOverPack0.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LLOverPack0.Location = new System.Drawing.Point(73, 382);
            this.LLOverPack0.Name = "LLOverPack0";
            this.LLOverPack0.Size = new System.Drawing.Size(148, 30);
            this.LLOverPack0.TabIndex = 12;
            this.LLOverPack0.TabStop = true;
            this.LLOverPack0.Text = "Add OverPack";
            this.LLOverPack0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LLOverPack0.Click += new System.EventHandler(this.LLOverPack0_Click);
            // 
            // LLAllInOne0
            // 
            this.LLAllInOne0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LLAllInOne0.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LLAllInOne0.Location = new System.Drawing.Point(441, 382);
            this.LLAllInOne0.Name = "LLAllInOne0";
            this.LLAllInOne0.Size = new System.Drawing.Size(148, 30);
            this.LLAllInOne0.TabIndex = 13;
            this.LLAllInOne0.TabStop = true;
            this.LLAllInOne0.Text = "Add All In One";
            this.LLAllInOne0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LLAllInOne0.Click += new System.EventHandler(this.LLAllInOne0_Click);
            // 
            // DelOverPack0
            // 
            this.DelOverPack0.Image = DECMasterArt.deletex;
            this.DelOverPack0.Location = new System.Drawing.Point(43, 385);
            this.DelOverPack0.Name = "DelOverPack0";
            this.DelOverPack0.Size = new System.Drawing.Size(24, 24);
            this.DelOverPack0.TabIndex = 14;
            this.DelOverPack0.TabStop = false;
            this.DelOverPack0.Click += new System.EventHandler(this.DelOverPack0_Click);
            this.DelOverPack0.MouseEnter += new System.EventHandler(this.DelOverPack0_MouseEnter);
            this.DelOverPack0.MouseLeave += new System.EventHandler(this.DelOverPack0_MouseLeave);
            // 
            // DelAllInOne0
            // 
            this.DelAllInOne0.Image = DECMasterArt.deletex;
            this.DelAllInOne0.Location = new System.Drawing.Point(411, 385);
            this.DelAllInOne0.Name = "DelAllInOne0";
            this.DelAllInOne0.Size = new System.Drawing.Size(24, 24);
            this.DelAllInOne0.TabIndex = 15;
            this.DelAllInOne0.TabStop = false;
            this.DelAllInOne0.Click += new System.EventHandler(this.DelAllInOne0_Click);
            this.DelAllInOne0.MouseEnter += new System.EventHandler(this.DelAllInOne0_MouseEnter);
            this.DelAllInOne0.MouseLeave += new System.EventHandler(this.DelAllInOne0_MouseLeave);
            // 
            // EntryID
            // 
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
            this.RecordID.DataPropertyName = "RecordID";
            this.RecordID.HeaderText = "RecordID";
            this.RecordID.MinimumWidth = 2;
            this.RecordID.Name = "RecordID";
            this.RecordID.ReadOnly = true;
            this.RecordID.Visible = false;
            this.RecordID.Width = 2;
            // 
            // UNID
            // 
            this.UNID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.UNID.DataPropertyName = "UN/ID";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UNID.DefaultCellStyle = dataGridViewCellStyle6;
            this.UNID.HeaderText = "UN/ID";
            this.UNID.MinimumWidth = 60;
            this.UNID.Name = "UNID";
            this.UNID.ReadOnly = true;
            this.UNID.Width = 64;
            // 
            // PSN
            // 
            this.PSN.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.PSN.DataPropertyName = "Proper Shipping Name";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PSN.DefaultCellStyle = dataGridViewCellStyle7;
            this.PSN.FillWeight = 10F;
            this.PSN.HeaderText = "Proper Shipping Name";
            this.PSN.MinimumWidth = 20;
            this.PSN.Name = "PSN";
            this.PSN.ReadOnly = true;
            // 
            // ClassDiv
            // 
            this.ClassDiv.DataPropertyName = "Class/Div";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ClassDiv.DefaultCellStyle = dataGridViewCellStyle8;
            this.ClassDiv.HeaderText = "Class/Div";
            this.ClassDiv.MinimumWidth = 77;
            this.ClassDiv.Name = "ClassDiv";
            this.ClassDiv.ReadOnly = true;
            this.ClassDiv.Width = 77;
            // 
            // PG
            // 
            this.PG.DataPropertyName = "P.G.";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PG.DefaultCellStyle = dataGridViewCellStyle9;
            this.PG.HeaderText = "P.G.";
            this.PG.MinimumWidth = 40;
            this.PG.Name = "PG";
            this.PG.ReadOnly = true;
            this.PG.Width = 40;
            // 
            // Qty
            // 
            this.Qty.DataPropertyName = "Qty.";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Qty.DefaultCellStyle = dataGridViewCellStyle10;
            this.Qty.HeaderText = "Qty.";
            this.Qty.MinimumWidth = 40;
            this.Qty.Name = "Qty";
            this.Qty.ReadOnly = true;
            this.Qty.Width = 40;
            // 
            // TP
            // 
            this.TP.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.TP.DataPropertyName = "Type of Packing";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TP.DefaultCellStyle = dataGridViewCellStyle11;
            this.TP.HeaderText = "Type of Packing";
            this.TP.MinimumWidth = 100;
            this.TP.Name = "TP";
            this.TP.ReadOnly = true;
            this.TP.Width = 125;
            // 
            // PI
            // 
            this.PI.DataPropertyName = "P.I.";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PI.DefaultCellStyle = dataGridViewCellStyle12;
            this.PI.HeaderText = "P.I.";
            this.PI.MinimumWidth = 40;
            this.PI.Name = "PI";
            this.PI.ReadOnly = true;
            this.PI.Width = 40;
            // 
            // Auth
            // 
            this.Auth.DataPropertyName = "Authorization";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Auth.DefaultCellStyle = dataGridViewCellStyle13;
            this.Auth.HeaderText = "Authorization";
            this.Auth.MinimumWidth = 106;
            this.Auth.Name = "Auth";
            this.Auth.ReadOnly = true;
            this.Auth.Width = 106;
            // 
            // OP
            // 
            this.OP.DataPropertyName = "OverPack";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OP.DefaultCellStyle = dataGridViewCellStyle14;
            this.OP.HeaderText = "OverPack";
            this.OP.MinimumWidth = 78;
            this.OP.Name = "OP";
            this.OP.ReadOnly = true;
            this.OP.Width = 78;
            // 
            // AinO
            // 
            this.AinO.DataPropertyName = "All In One";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AinO.DefaultCellStyle = dataGridViewCellStyle15;
            this.AinO.HeaderText = "All in One";
            this.AinO.MinimumWidth = 78;
            this.AinO.Name = "AinO";
            this.AinO.ReadOnly = true;
            this.AinO.Width = 78;
            // 
            // DecEdit2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = DECMasterArt.DecMasterBack;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.DGBox0);
            this.DoubleBuffered = true;
            this.Name = "DecEdit2";
            this.Size = new System.Drawing.Size(822, 501);
            this.DGBox0.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGDGL0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DelOverPack0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DelAllInOne0)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridViewTextBoxColumn EntryID;
        private System.Windows.Forms.PictureBox DelAllInOne0;
        private System.Windows.Forms.PictureBox DelOverPack0;
        private System.Windows.Forms.DataGridViewTextBoxColumn RecordID;
        private System.Windows.Forms.LinkLabel LLAllInOne0;
        private System.Windows.Forms.LinkLabel LLOverPack0;
        private Button BSPVar0;
        private Button BPrintSettings0;
        private Button BPrint0;
        private Button BSave0;
        private LinkLabel LLEdit0;
        public LinkLabel LLAddNew0;
        public ComboBox CBAllInOne0;
        public ComboBox CBOverPack0;
        private DataGridViewTextBoxColumn AinO;
        private DataGridViewTextBoxColumn OP;
        private DataGridViewTextBoxColumn Auth;
        private DataGridViewTextBoxColumn PI;
        private DataGridViewTextBoxColumn TP;
        private DataGridViewTextBoxColumn Qty;
        private DataGridViewTextBoxColumn PG;
        private DataGridViewTextBoxColumn ClassDiv;
        private DataGridViewTextBoxColumn PSN;
        private DataGridViewTextBoxColumn UNID;
        public DataGridView DGDGL0;
        private Label LDGL0;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox DGBox0;

    }
}

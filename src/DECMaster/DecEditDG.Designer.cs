using System;
using System.Drawing;
using System.Windows.Forms;

namespace DECMaster
{
    partial class DecEditDG
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DGBox0 = new GroupBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            UNPSNLabel0 = new Label();
            UNPSNLabel1 = new Label();
            PSNRadio0 = new RadioButton();
            UNIDRadio0 = new RadioButton();
            UNPSNCB0 = new ComboBox();
            UNIDPSNManualCheckBox0 = new CheckBox();
            ClassDivisionLabel0 = new Label();
            PackingGroupLabel0 = new Label();
            ClassDivisionCB0 = new ComboBox();
            PackingGroupCB0 = new ComboBox();
            PackQtyLabel0 = new Label();
            PackTypeLabel0 = new Label();
            QtyPkgLabel0 = new Label();
            UnitsLabel0 = new Label();
            PackTypeCB0 = new ComboBox();
            UnitsCB0 = new ComboBox();
            PILabel0 = new Label();
            AuthLabel0 = new Label();
            PICB0 = new ComboBox();
            AuthCB0 = new ComboBox();
            AllInOneLabel0 = new Label();
            OverPackLabel0 = new Label();
            AllInOneCB0 = new ComboBox();
            OverPackCB0 = new ComboBox();
            PreviewLabel0 = new Label();
            PreviewTB0 = new TextBox();
            SeqExtLabel0 = new Label();
            SeqExtTB0 = new TextBox();
            BSave0 = new Button();
            BCancel0 = new Button();
            TechPSNLabel0 = new Label();
            TechPSNTB0 = new TextBox();
            PackQtyNB0 = new NumericUpDown();
            QtyPackNB0 = new NumericUpDown();
            PSNSOLB0 = new LinkLabel();
            QValueLabel0 = new Label();
            DGInfoLB0 = new LinkLabel();
            CargoOnlyLabel0 = new Label();
            EP0 = new ErrorProvider(components);
            TT0 = new ToolTip(components);
            DGBox0.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(PackQtyNB0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(QtyPackNB0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(EP0)).BeginInit();
            SuspendLayout();
            // 
            // DGBox0
            // 
            DGBox0.AutoSize = true;
            DGBox0.Controls.Add(tableLayoutPanel1);
            DGBox0.Dock = DockStyle.Fill;
            DGBox0.Location = new Point(0, 0);
            DGBox0.Name = "DGBox0";
            DGBox0.Size = new Size(1070, 580);
            DGBox0.TabIndex = 0;
            DGBox0.TabStop = false;
            DGBox0.Text = "Edit Dangerous Good";
            //
            // tableLayoutPanel1
            //
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 8;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            tableLayoutPanel1.Controls.Add(UNPSNLabel0, 1, 0);
            tableLayoutPanel1.Controls.Add(UNPSNLabel1, 1, 2);
            tableLayoutPanel1.Controls.Add(PSNRadio0, 1, 3);
            tableLayoutPanel1.Controls.Add(UNIDRadio0, 2, 3);
            tableLayoutPanel1.Controls.Add(UNPSNCB0, 1, 1);
            tableLayoutPanel1.Controls.Add(UNIDPSNManualCheckBox0, 6, 0);
            tableLayoutPanel1.Controls.Add(ClassDivisionLabel0, 1, 5);
            tableLayoutPanel1.Controls.Add(PackingGroupLabel0, 5, 5);
            tableLayoutPanel1.Controls.Add(ClassDivisionCB0, 2, 5);
            tableLayoutPanel1.Controls.Add(PackingGroupCB0, 6, 5);
            tableLayoutPanel1.Controls.Add(PackQtyLabel0, 1, 8);
            tableLayoutPanel1.Controls.Add(PackTypeLabel0, 2, 8);
            tableLayoutPanel1.Controls.Add(QtyPkgLabel0, 5, 8);
            tableLayoutPanel1.Controls.Add(UnitsLabel0, 6, 8);
            tableLayoutPanel1.Controls.Add(PackTypeCB0, 2, 9);
            tableLayoutPanel1.Controls.Add(UnitsCB0, 6, 9);
            tableLayoutPanel1.Controls.Add(PILabel0, 1, 11);
            tableLayoutPanel1.Controls.Add(AuthLabel0, 5, 11);
            tableLayoutPanel1.Controls.Add(PICB0, 2, 11);
            tableLayoutPanel1.Controls.Add(AuthCB0, 6, 11);
            tableLayoutPanel1.Controls.Add(AllInOneLabel0, 5, 12);
            tableLayoutPanel1.Controls.Add(OverPackLabel0, 1, 12);
            tableLayoutPanel1.Controls.Add(AllInOneCB0, 6, 12);
            tableLayoutPanel1.Controls.Add(OverPackCB0, 2, 12);
            tableLayoutPanel1.Controls.Add(PreviewLabel0, 1, 6);
            tableLayoutPanel1.Controls.Add(PreviewTB0, 0, 7);
            tableLayoutPanel1.Controls.Add(SeqExtLabel0, 1, 4);
            tableLayoutPanel1.Controls.Add(SeqExtTB0, 5, 4);
            tableLayoutPanel1.Controls.Add(BSave0, 1, 13);
            tableLayoutPanel1.Controls.Add(BCancel0, 4, 13);
            tableLayoutPanel1.Controls.Add(TechPSNLabel0, 5, 2);
            tableLayoutPanel1.Controls.Add(TechPSNTB0, 5, 3);
            tableLayoutPanel1.Controls.Add(PackQtyNB0, 1, 9);
            tableLayoutPanel1.Controls.Add(QtyPackNB0, 5, 9);
            tableLayoutPanel1.Controls.Add(PSNSOLB0, 5, 0);
            tableLayoutPanel1.Controls.Add(QValueLabel0, 5, 10);
            tableLayoutPanel1.Controls.Add(DGInfoLB0, 5, 6);
            tableLayoutPanel1.Controls.Add(CargoOnlyLabel0, 1, 10);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(3, 16);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 14;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanel1.Size = new Size(1064, 561);
            tableLayoutPanel1.TabIndex = 0;
            //
            // UNPSNLabel0
            //
            UNPSNLabel0.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            tableLayoutPanel1.SetColumnSpan(UNPSNLabel0, 2);
            UNPSNLabel0.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            UNPSNLabel0.Location = new Point(43, 1);
            UNPSNLabel0.Name = "UNPSNLabel0";
            UNPSNLabel0.Size = new Size(354, 23);
            UNPSNLabel0.TabIndex = 0;
            UNPSNLabel0.Text = "Select UNID/Proper Shipping Name:";
            UNPSNLabel0.TextAlign = ContentAlignment.MiddleLeft;
            //
            // UNPSNLabel1
            //
            UNPSNLabel1.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            UNPSNLabel1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            UNPSNLabel1.Location = new Point(43, 53);
            UNPSNLabel1.Name = "UNPSNLabel1";
            UNPSNLabel1.Size = new Size(100, 23);
            UNPSNLabel1.TabIndex = 1;
            UNPSNLabel1.Text = "Order By:";
            UNPSNLabel1.TextAlign = ContentAlignment.MiddleLeft;
            //
            // PSNRadio0
            //
            PSNRadio0.Checked = true;
            PSNRadio0.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            PSNRadio0.Location = new Point(43, 79);
            PSNRadio0.Name = "PSNRadio0";
            PSNRadio0.Size = new Size(104, 24);
            PSNRadio0.TabIndex = 3;
            PSNRadio0.TabStop = true;
            PSNRadio0.Text = "PSN";
            PSNRadio0.UseVisualStyleBackColor = true;
            PSNRadio0.CheckedChanged += new EventHandler(this.PSNRadio0CheckedChanged);
            //
            // UNIDRadio0
            //
            UNIDRadio0.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            UNIDRadio0.Location = new Point(223, 79);
            UNIDRadio0.Name = "UNIDRadio0";
            UNIDRadio0.Size = new Size(104, 24);
            UNIDRadio0.TabIndex = 4;
            UNIDRadio0.TabStop = true;
            UNIDRadio0.Text = "UN/ID";
            UNIDRadio0.UseVisualStyleBackColor = true;
            UNIDRadio0.CheckedChanged += new EventHandler(this.UNIDRadio0CheckedChanged);
            //
            // UNPSNCB0
            //
            this.UNPSNCB0.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.UNPSNCB0.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            tableLayoutPanel1.SetColumnSpan(UNPSNCB0, 2);
            UNPSNCB0.DropDownWidth = 770;
            UNPSNCB0.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            UNPSNCB0.FormattingEnabled = true;
            UNPSNCB0.Location = new Point(43, 27);
            UNPSNCB0.Name = "UNPSNCB0";
            UNPSNCB0.Size = new Size(340, 24);
            UNPSNCB0.TabIndex = 2;
            UNPSNCB0.SelectedIndexChanged += new EventHandler(this.UNPSNCB0SelectedIndexChanged);
            UNPSNCB0.KeyPress += new KeyPressEventHandler(this.UNPSNCB0KeyPress);
            //
            // UNIDPSNManualCheckBox0
            //
            UNIDPSNManualCheckBox0.Anchor = (AnchorStyles)(AnchorStyles.Left);
            tableLayoutPanel1.SetColumnSpan(UNIDPSNManualCheckBox0, 2);
            UNIDPSNManualCheckBox0.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            UNIDPSNManualCheckBox0.Location = new Point(847, 3);
            UNIDPSNManualCheckBox0.Name = "UNIDPSNManualCheckBox0";
            UNIDPSNManualCheckBox0.Size = new Size(180, 18);
            UNIDPSNManualCheckBox0.TabIndex = 1;
            UNIDPSNManualCheckBox0.Text = "Manually Enter Sequence";
            UNIDPSNManualCheckBox0.UseVisualStyleBackColor = true;
            UNIDPSNManualCheckBox0.CheckedChanged += new EventHandler(this.UNIDPSNManualCheckBox0CheckedChanged);
            // 
            // ClassDivisionLabel0 
            // 
            ClassDivisionLabel0.Anchor = (AnchorStyles)(AnchorStyles.Right);
            ClassDivisionLabel0.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ClassDivisionLabel0.Location = new Point(117, 156);
            ClassDivisionLabel0.Name = "ClassDivisionLabel0";
            ClassDivisionLabel0.Size = new Size(100, 23);
            ClassDivisionLabel0.TabIndex = 6;
            ClassDivisionLabel0.Text = "Class/Division:";
            ClassDivisionLabel0.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // PackingGroupLabel0 
            // 
            PackingGroupLabel0.Anchor = (AnchorStyles)(AnchorStyles.Right);
            PackingGroupLabel0.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            PackingGroupLabel0.ImageAlign = ContentAlignment.MiddleLeft;
            PackingGroupLabel0.Location = new Point(741, 156);
            PackingGroupLabel0.Name = "PackingGroupLabel0";
            PackingGroupLabel0.Size = new Size(100, 23);
            PackingGroupLabel0.TabIndex = 7;
            PackingGroupLabel0.Text = "Packing Group:";
            PackingGroupLabel0.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ClassDivisionCB0 
            // 
            ClassDivisionCB0.Anchor = (AnchorStyles)(AnchorStyles.Left);
            ClassDivisionCB0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ClassDivisionCB0.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ClassDivisionCB0.FormattingEnabled = true;
            ClassDivisionCB0.Location = new Point(223, 156);
            ClassDivisionCB0.Name = "ClassDivisionCB0";
            ClassDivisionCB0.Size = new Size(160, 24);
            ClassDivisionCB0.TabIndex = 5;
            ClassDivisionCB0.SelectedIndexChanged += new EventHandler(this.ClassDivisionCB0SelectedIndexChanged);
            ClassDivisionCB0.TextUpdate += new EventHandler(this.ClassDivisionCB0TextUpdate);
            // 
            // PackingGroupCB0 
            // 
            PackingGroupCB0.Anchor = (AnchorStyles)(AnchorStyles.Left);
            PackingGroupCB0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            PackingGroupCB0.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            PackingGroupCB0.FormattingEnabled = true;
            PackingGroupCB0.Location = new Point(847, 156);
            PackingGroupCB0.Name = "PackingGroupCB0";
            PackingGroupCB0.Size = new Size(160, 24);
            PackingGroupCB0.TabIndex = 6;
            PackingGroupCB0.SelectedIndexChanged += new EventHandler(this.PackingGroupCB0SelectedIndexChanged);
            PackingGroupCB0.TextUpdate += new EventHandler(this.PackingGroupCB0TextUpdate);
            // 
            // PackQtyLabel0 
            // 
            PackQtyLabel0.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            PackQtyLabel0.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            PackQtyLabel0.Location = new Point(43, 350);
            PackQtyLabel0.Name = "PackQtyLabel0";
            PackQtyLabel0.Size = new Size(143, 23);
            PackQtyLabel0.TabIndex = 10;
            PackQtyLabel0.Text = "Number of Packages:";
            // 
            // PackTypeLabel0 
            // 
            PackTypeLabel0.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            PackTypeLabel0.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            PackTypeLabel0.Location = new Point(223, 350);
            PackTypeLabel0.Name = "PackTypeLabel0";
            PackTypeLabel0.Size = new Size(159, 23);
            PackTypeLabel0.TabIndex = 11;
            PackTypeLabel0.Text = "Type of Packing:";
            // 
            // QtyPkgLabel0 
            // 
            QtyPkgLabel0.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            QtyPkgLabel0.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            QtyPkgLabel0.Location = new Point(667, 350);
            QtyPkgLabel0.Name = "QtyPkgLabel0";
            QtyPkgLabel0.Size = new Size(174, 23);
            QtyPkgLabel0.TabIndex = 12;
            QtyPkgLabel0.Text = "Quantity/Package:";
            // 
            // UnitsLabel0 
            // 
            UnitsLabel0.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            UnitsLabel0.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            UnitsLabel0.Location = new Point(847, 350);
            UnitsLabel0.Name = "UnitsLabel0";
            UnitsLabel0.Size = new Size(167, 23);
            UnitsLabel0.TabIndex = 13;
            UnitsLabel0.Text = "Units of Measurement:";
            
            // 
            // PackTypeCB0 
            // 
            PackTypeCB0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            PackTypeCB0.DropDownWidth = 450;
            PackTypeCB0.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            PackTypeCB0.FormattingEnabled = true;
            PackTypeCB0.Location = new Point(223, 376);
            PackTypeCB0.Name = "PackTypeCB0";
            PackTypeCB0.Size = new Size(159, 24);
            PackTypeCB0.TabIndex = 10;
            PackTypeCB0.SelectedIndexChanged += new EventHandler(this.PackTypeCB0SelectedIndexChanged);
            PackTypeCB0.TextUpdate += new EventHandler(this.PackTypeCB0TextUpdate);
            // 
            // UnitsCB0 
            // 
            UnitsCB0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            UnitsCB0.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            UnitsCB0.FormattingEnabled = true;
            UnitsCB0.Location = new Point(847, 376);
            UnitsCB0.Name = "UnitsCB0";
            UnitsCB0.Size = new Size(159, 24);
            UnitsCB0.TabIndex = 12;
            UnitsCB0.SelectedIndexChanged += new EventHandler(this.UnitsCB0SelectedIndexChanged);
            UnitsCB0.TextUpdate += new EventHandler(this.UnitsCB0TextUpdate);
            // 
            // PILabel0 
            // 
            PILabel0.Anchor = (AnchorStyles)(AnchorStyles.Right);
            PILabel0.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            PILabel0.Location = new Point(68, 461);
            PILabel0.Name = "PILabel0";
            PILabel0.Size = new Size(149, 23);
            PILabel0.TabIndex = 18;
            PILabel0.Text = "Packing Instruction:";
            PILabel0.TextAlign = ContentAlignment.MiddleRight;
            // 
            // AuthLabel0 
            // 
            AuthLabel0.Anchor = (AnchorStyles)(AnchorStyles.Right);
            AuthLabel0.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            AuthLabel0.Location = new Point(741, 461);
            AuthLabel0.Name = "AuthLabel0";
            AuthLabel0.Size = new Size(100, 23);
            AuthLabel0.TabIndex = 19;
            AuthLabel0.Text = "Authorization:";
            AuthLabel0.TextAlign = ContentAlignment.MiddleRight;
            // 
            // PICB0 
            // 
            PICB0.Anchor = (AnchorStyles)(AnchorStyles.Left);
            PICB0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            PICB0.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            PICB0.FormattingEnabled = true;
            PICB0.Location = new Point(223, 461);
            PICB0.Name = "PICB0";
            PICB0.Size = new Size(159, 24);
            PICB0.TabIndex = 13;
            PICB0.SelectedIndexChanged += new EventHandler(this.PICB0SelectedIndexChanged);
            PICB0.TextUpdate += new EventHandler(this.PICB0TextUpdate);
            // 
            // AuthCB0 
            // 
            AuthCB0.Anchor = (AnchorStyles)(AnchorStyles.Left);
            AuthCB0.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            AuthCB0.FormattingEnabled = true;
            AuthCB0.Location = new Point(847, 461);
            AuthCB0.Name = "AuthCB0";
            AuthCB0.Size = new Size(159, 24);
            AuthCB0.TabIndex = 14;
            AuthCB0.SelectedIndexChanged += new EventHandler(this.AuthCB0SelectedIndexChanged);
            AuthCB0.TextUpdate += new EventHandler(this.AuthCB0TextUpdate);
            // 
            // AllInOneLabel0 
            // 
            AllInOneLabel0.Anchor = (AnchorStyles)(AnchorStyles.Right);
            AllInOneLabel0.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            AllInOneLabel0.Location = new Point(741, 501);
            AllInOneLabel0.Name = "AllInOneLabel0";
            AllInOneLabel0.Size = new Size(100, 23);
            AllInOneLabel0.TabIndex = 22;
            AllInOneLabel0.Text = "All In One:";
            AllInOneLabel0.TextAlign = ContentAlignment.MiddleRight;
            // 
            // OverPackLabel0 
            // 
            OverPackLabel0.Anchor = (AnchorStyles)(AnchorStyles.Right);
            OverPackLabel0.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            OverPackLabel0.Location = new Point(75, 501);
            OverPackLabel0.Name = "OverPackLabel0";
            OverPackLabel0.Size = new Size(142, 23);
            OverPackLabel0.TabIndex = 23;
            OverPackLabel0.Text = "OverPack Group:";
            OverPackLabel0.TextAlign = ContentAlignment.MiddleRight;
            // 
            // AllInOneCB0 
            // 
            AllInOneCB0.Anchor = (AnchorStyles)(AnchorStyles.Left);
            AllInOneCB0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            AllInOneCB0.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            AllInOneCB0.FormattingEnabled = true;
            AllInOneCB0.Location = new Point(847, 501);
            AllInOneCB0.Name = "AllInOneCB0";
            AllInOneCB0.Size = new Size(159, 24);
            AllInOneCB0.TabIndex = 15;
            AllInOneCB0.SelectedIndexChanged += new EventHandler(this.AllInOneCB0SelectedIndexChanged);
            // 
            // OverPackCB0 
            // 
            OverPackCB0.Anchor = (AnchorStyles)(AnchorStyles.Left);
            OverPackCB0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            OverPackCB0.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            OverPackCB0.FormattingEnabled = true;
            OverPackCB0.Location = new Point(223, 501);
            OverPackCB0.Name = "OverPackCB0";
            OverPackCB0.Size = new Size(159, 24);
            OverPackCB0.TabIndex = 16;
            OverPackCB0.SelectedIndexChanged += new EventHandler(this.OverPackCB0SelectedIndexChanged);
            // 
            // PreviewLabel0 
            // 
            PreviewLabel0.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            PreviewLabel0.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            PreviewLabel0.Location = new Point(43, 188);
            PreviewLabel0.Name = "PreviewLabel0";
            PreviewLabel0.Size = new Size(125, 20);
            PreviewLabel0.TabIndex = 26;
            PreviewLabel0.Text = "Preview Sequence:";
            PreviewLabel0.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // PreviewTB0 
            // 
            PreviewTB0.BackColor = System.Drawing.SystemColors.Info;
            tableLayoutPanel1.SetColumnSpan(PreviewTB0, 8);
            PreviewTB0.Dock = DockStyle.Fill;
            PreviewTB0.Enabled = false;
            PreviewTB0.Font = new Font("Courier New", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            PreviewTB0.ForeColor = SystemColors.Highlight;
            PreviewTB0.Location = new Point(3, 211);
            PreviewTB0.Multiline = true;
            PreviewTB0.Name = "PreviewTB0";
            PreviewTB0.ReadOnly = true;
            PreviewTB0.ShortcutsEnabled = false;
            PreviewTB0.Size = new Size(1058, 119);
            PreviewTB0.TabIndex = 27;
            PreviewTB0.TabStop = false;
            // 
            // SeqExtLabel0 
            // 
            SeqExtLabel0.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            tableLayoutPanel1.SetColumnSpan(SeqExtLabel0, 4);
            SeqExtLabel0.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            SeqExtLabel0.Location = new Point(298, 112);
            SeqExtLabel0.Name = "SeqExtLabel0";
            SeqExtLabel0.Size = new Size(363, 36);
            SeqExtLabel0.TabIndex = 28;
            SeqExtLabel0.Text = "Text following the first sequence e.g. reportable quantities";
            SeqExtLabel0.TextAlign = ContentAlignment.MiddleRight;
            // 
            // SeqExtTB0 
            // 
            tableLayoutPanel1.SetColumnSpan(SeqExtTB0, 2);
            SeqExtTB0.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            SeqExtTB0.Location = new Point(667, 115);
            SeqExtTB0.Multiline = true;
            SeqExtTB0.Name = "SeqExtTB0";
            SeqExtTB0.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            SeqExtTB0.Size = new Size(340, 30);
            SeqExtTB0.TabIndex = 8;
            SeqExtTB0.TextChanged += new EventHandler(this.SeqExtTB0TextChanged);
            // 
            // BSave0 
            // 
            BSave0.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
            tableLayoutPanel1.SetColumnSpan(BSave0, 3);
            BSave0.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            BSave0.Location = new Point(407, 536);
            BSave0.Margin = new Padding(3, 3, 50, 3);
            BSave0.Name = "BSave0";
            BSave0.Size = new Size(75, 22);
            BSave0.TabIndex = 17;
            BSave0.Text = "Save Entry";
            BSave0.UseVisualStyleBackColor = true;
            BSave0.Click += new EventHandler(this.BSave0Click);
            // 
            // BCancel0 
            // 
            BCancel0.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            tableLayoutPanel1.SetColumnSpan(BCancel0, 3);
            BCancel0.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            BCancel0.Location = new Point(582, 536);
            BCancel0.Margin = new Padding(50, 3, 3, 3);
            BCancel0.Name = "BCancel0";
            BCancel0.Size = new Size(75, 22);
            BCancel0.TabIndex = 18;
            BCancel0.Text = "Cancel";
            BCancel0.UseVisualStyleBackColor = true;
            BCancel0.Click += new EventHandler(this.BCancel0Click);
            // 
            // TechPSNLabel0 
            // 
            TechPSNLabel0.Enabled = false;
            TechPSNLabel0.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            TechPSNLabel0.Location = new Point(667, 50);
            TechPSNLabel0.MaximumSize = new Size(166, 23);
            TechPSNLabel0.MinimumSize = new Size(166, 23);
            TechPSNLabel0.Name = "TechPSNLabel0";
            TechPSNLabel0.Size = new Size(166, 23);
            TechPSNLabel0.TabIndex = 32;
            TechPSNLabel0.Text = "Technical Name:";
            TechPSNLabel0.TextAlign = ContentAlignment.BottomLeft;
            // 
            // TechPSNTB0 
            // 
            tableLayoutPanel1.SetColumnSpan(TechPSNTB0, 2);
            TechPSNTB0.Enabled = false;
            TechPSNTB0.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            TechPSNTB0.Location = new Point(667, 79);
            TechPSNTB0.Multiline = true;
            TechPSNTB0.Name = "TechPSNTB0";
            TechPSNTB0.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            TechPSNTB0.Size = new Size(340, 30);
            TechPSNTB0.TabIndex = 7;
            TechPSNTB0.TextChanged += new EventHandler(this.TechPSNTB0TextChanged);
            // 
            // PackQtyNB0 
            // 
            PackQtyNB0.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            PackQtyNB0.Location = new Point(43, 376);
            PackQtyNB0.Maximum = new Decimal(new int[] { 1000000, 0, 0, 0 });
            PackQtyNB0.Minimum = new Decimal(new int[] { 1, 0, 0, 0 });
            PackQtyNB0.Name = "PackQtyNB0";
            PackQtyNB0.Size = new Size(60, 22);
            PackQtyNB0.TabIndex = 9;
            PackQtyNB0.Value = new Decimal(new int[] { 1, 0, 0, 0 });
            PackQtyNB0.ValueChanged += new EventHandler(this.PackQtyNB0ValueChanged);
            // 
            // QtyPackNB0 
            // 
            QtyPackNB0.DecimalPlaces = 2;
            QtyPackNB0.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            QtyPackNB0.Location = new Point(667, 376);
            QtyPackNB0.Maximum = new Decimal(new int[] { 1000000, 0, 0, 0 });
            QtyPackNB0.Minimum = new Decimal(new int[] { 1, 0, 0, 131072 });
            QtyPackNB0.Name = "QtyPackNB0";
            QtyPackNB0.Size = new Size(60, 22);
            QtyPackNB0.TabIndex = 11;
            QtyPackNB0.Value = new Decimal(new int[] { 1, 0, 0, 0 });
            QtyPackNB0.ValueChanged += new EventHandler(this.QtyPackNB0ValueChanged);
            // 
            // PSNSOLB0
            //
            PSNSOLB0.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            PSNSOLB0.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            PSNSOLB0.Location = new Point(667, 13);
            PSNSOLB0.MaximumSize = new Size(174, 37);
            PSNSOLB0.MinimumSize = new Size(174, 37);
            PSNSOLB0.Name = "PSNSOLB0";
            tableLayoutPanel1.SetRowSpan(PSNSOLB0, 2);
            PSNSOLB0.Size = new Size(174, 37);
            PSNSOLB0.TabIndex = 33;
            PSNSOLB0.TabStop = true;
            PSNSOLB0.Text = "Special Options for \r\nProper Shipping Name";
            PSNSOLB0.LinkClicked += new LinkLabelLinkClickedEventHandler(this.PSNSOLB0LinkClicked);
            // 
            // QValueLabel0
            // 
            tableLayoutPanel1.SetColumnSpan(QValueLabel0, 3);
            QValueLabel0.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            QValueLabel0.ForeColor = Color.Blue;
            QValueLabel0.Location = new Point(667, 413);
            QValueLabel0.Name = "QValueLabel0";
            QValueLabel0.Size = new Size(394, 30);
            QValueLabel0.TabIndex = 34;
            QValueLabel0.Text = "QValue";
            QValueLabel0.Visible = false;
            // 
            // DGInfoLB0
            // 
            DGInfoLB0.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
            DGInfoLB0.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(DGInfoLB0, 2);
            DGInfoLB0.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            DGInfoLB0.Location = new Point(829, 192);
            DGInfoLB0.Name = "DGInfoLB0";
            DGInfoLB0.Size = new Size(192, 16);
            DGInfoLB0.TabIndex = 35;
            DGInfoLB0.TabStop = true;
            DGInfoLB0.Text = "View Dangerous Good Info";
            DGInfoLB0.Visible = false;
            DGInfoLB0.LinkClicked += new LinkLabelLinkClickedEventHandler(this.DGInfoLB0LinkClicked);
            // 
            // CargoOnlyLabel0
            // 
            tableLayoutPanel1.SetColumnSpan(CargoOnlyLabel0, 2);
            CargoOnlyLabel0.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            CargoOnlyLabel0.ForeColor = System.Drawing.Color.Firebrick;
            CargoOnlyLabel0.Location = new Point(43, 413);
            CargoOnlyLabel0.Name = "CargoOnlyLabel0";
            CargoOnlyLabel0.Size = new Size(354, 40);
            CargoOnlyLabel0.TabIndex = 36;
            CargoOnlyLabel0.Text = "Selecting a Cargo Only Packing instruction will change the entire shipment to a Cargo Only Shipment.\r\n\r\n";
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
            // DecEditDG
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            BackColor = Color.Transparent;
            BackgroundImage = DECMasterArt.DecMasterBack;
            BackgroundImageLayout = ImageLayout.Stretch;
            CausesValidation = false;
            Controls.Add(DGBox0);
            DoubleBuffered = true;
            Name = "DecEditDG";
            Size = new Size(1070, 580);
            DGBox0.ResumeLayout(false);
            DGBox0.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(PackQtyNB0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(QtyPackNB0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(EP0)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
        private Label QValueLabel0;
        private LinkLabel PSNSOLB0;
        private System.Windows.Forms.ToolTip TT0;
        private System.Windows.Forms.ErrorProvider EP0;
        private NumericUpDown QtyPackNB0;
        private NumericUpDown PackQtyNB0;
        private TextBox TechPSNTB0;
        private Label TechPSNLabel0;
        private Button BCancel0;
        private Button BSave0;
        private TextBox SeqExtTB0;
        private Label SeqExtLabel0;
        private TextBox PreviewTB0;
        private Label PreviewLabel0;
        private ComboBox OverPackCB0;
        private ComboBox AllInOneCB0;
        private Label OverPackLabel0;
        private Label AllInOneLabel0;
        private ComboBox AuthCB0;
        private ComboBox PICB0;
        private Label AuthLabel0;
        private Label PILabel0;
        private ComboBox UnitsCB0;
        private ComboBox PackTypeCB0;
        private Label UnitsLabel0;
        private Label QtyPkgLabel0;
        private Label PackTypeLabel0;
        private Label PackQtyLabel0;
        private ComboBox PackingGroupCB0;
        private ComboBox ClassDivisionCB0;
        private Label PackingGroupLabel0;
        private Label ClassDivisionLabel0;
        private CheckBox UNIDPSNManualCheckBox0;
        private ComboBox UNPSNCB0;
        private RadioButton UNIDRadio0;
        private RadioButton PSNRadio0;
        private Label UNPSNLabel1;
        private Label UNPSNLabel0;
        private TableLayoutPanel tableLayoutPanel1;
        private LinkLabel DGInfoLB0;
        private Label CargoOnlyLabel0;
        public GroupBox DGBox0;
    }
}

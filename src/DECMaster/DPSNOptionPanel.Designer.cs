namespace DECMaster
{
    partial class DPSNOptionPanel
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
            this.components = new System.ComponentModel.Container();
            this.PSNOptionGroupBox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.MixtureCB0 = new System.Windows.Forms.CheckBox();
            this.SolutionCB0 = new System.Windows.Forms.CheckBox();
            this.WasteCB0 = new System.Windows.Forms.CheckBox();
            this.SalvageCB0 = new System.Windows.Forms.CheckBox();
            this.MoltenCB0 = new System.Windows.Forms.CheckBox();
            this.CloseLL0 = new System.Windows.Forms.LinkLabel();
            this.TT0 = new System.Windows.Forms.ToolTip(this.components);
            this.PSNOptionGroupBox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PSNOptionGroupBox
            // 
            this.PSNOptionGroupBox.BackColor = System.Drawing.SystemColors.Window;
            this.PSNOptionGroupBox.BackgroundImage = DECMasterArt.DecMasterBack;
            this.PSNOptionGroupBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PSNOptionGroupBox.Controls.Add(this.tableLayoutPanel1);
            this.PSNOptionGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PSNOptionGroupBox.Location = new System.Drawing.Point(0, 0);
            this.PSNOptionGroupBox.Name = "PSNOptionGroupBox";
            this.PSNOptionGroupBox.Size = new System.Drawing.Size(374, 233);
            this.PSNOptionGroupBox.TabIndex = 0;
            this.PSNOptionGroupBox.TabStop = false;
            this.PSNOptionGroupBox.Text = "Proper Shipping Name Options";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel1.Controls.Add(this.MixtureCB0, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.SolutionCB0, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.WasteCB0, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.SalvageCB0, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.MoltenCB0, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.CloseLL0, 1, 6);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(368, 214);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // MixtureCB0
            // 
            this.MixtureCB0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MixtureCB0.Location = new System.Drawing.Point(58, 33);
            this.MixtureCB0.Name = "MixtureCB0";
            this.MixtureCB0.Size = new System.Drawing.Size(136, 24);
            this.MixtureCB0.TabIndex = 0;
            this.MixtureCB0.Text = "Mixture";
            this.MixtureCB0.UseVisualStyleBackColor = true;
            this.MixtureCB0.CheckedChanged += new System.EventHandler(this.MixtureCB0CheckedChanged);
            // 
            // SolutionCB0
            // 
            this.SolutionCB0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SolutionCB0.Location = new System.Drawing.Point(58, 63);
            this.SolutionCB0.Name = "SolutionCB0";
            this.SolutionCB0.Size = new System.Drawing.Size(136, 24);
            this.SolutionCB0.TabIndex = 1;
            this.SolutionCB0.Text = "Solution";
            this.SolutionCB0.UseVisualStyleBackColor = true;
            this.SolutionCB0.CheckedChanged += new System.EventHandler(this.SolutionCB0CheckedChanged);
            // 
            // WasteCB0
            // 
            this.WasteCB0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WasteCB0.Location = new System.Drawing.Point(58, 93);
            this.WasteCB0.Name = "WasteCB0";
            this.WasteCB0.Size = new System.Drawing.Size(136, 24);
            this.WasteCB0.TabIndex = 2;
            this.WasteCB0.Text = "Waste";
            this.WasteCB0.UseVisualStyleBackColor = true;
            this.WasteCB0.CheckedChanged += new System.EventHandler(this.WasteCB0CheckedChanged);
            // 
            // SalvageCB0
            // 
            this.SalvageCB0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SalvageCB0.Location = new System.Drawing.Point(58, 123);
            this.SalvageCB0.Name = "SalvageCB0";
            this.SalvageCB0.Size = new System.Drawing.Size(136, 24);
            this.SalvageCB0.TabIndex = 3;
            this.SalvageCB0.Text = "Salvage Package";
            this.SalvageCB0.UseVisualStyleBackColor = true;
            this.SalvageCB0.CheckedChanged += new System.EventHandler(this.SalvageCB0CheckedChanged);
            // 
            // MoltenCB0
            // 
            this.MoltenCB0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MoltenCB0.Location = new System.Drawing.Point(58, 153);
            this.MoltenCB0.Name = "MoltenCB0";
            this.MoltenCB0.Size = new System.Drawing.Size(136, 24);
            this.MoltenCB0.TabIndex = 4;
            this.MoltenCB0.Text = "Molten";
            this.MoltenCB0.UseVisualStyleBackColor = true;
            this.MoltenCB0.CheckedChanged += new System.EventHandler(this.MoltenCB0CheckedChanged);
            // 
            // CloseLL0
            // 
            this.CloseLL0.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.CloseLL0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CloseLL0.Location = new System.Drawing.Point(133, 187);
            this.CloseLL0.Name = "CloseLL0";
            this.CloseLL0.Size = new System.Drawing.Size(100, 23);
            this.CloseLL0.TabIndex = 5;
            this.CloseLL0.TabStop = true;
            this.CloseLL0.Text = "Back";
            this.CloseLL0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CloseLL0.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.CloseLL0LinkClicked);
            // 
            // TT0
            // 
            this.TT0.IsBalloon = true;
            this.TT0.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // DPSNOptionPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PSNOptionGroupBox);
            this.DoubleBuffered = true;
            this.Name = "DPSNOptionPanel";
            this.Size = new System.Drawing.Size(374, 233);
            this.PSNOptionGroupBox.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ToolTip TT0;
        private System.Windows.Forms.LinkLabel CloseLL0;
        private System.Windows.Forms.CheckBox MoltenCB0;
        private System.Windows.Forms.CheckBox SalvageCB0;
        private System.Windows.Forms.CheckBox WasteCB0;
        private System.Windows.Forms.CheckBox SolutionCB0;
        private System.Windows.Forms.CheckBox MixtureCB0;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox PSNOptionGroupBox;
    }
}

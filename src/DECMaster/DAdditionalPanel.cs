/*
 * Builds a two-row table, each row a checkbox, a fixed 90-pixel "UN numbers:" label and a text
 * box. The checkbox column takes 60 percent of the remaining width and the text box 40.
 */
using System.Windows.Forms;

namespace DECMaster
{
    /// <summary>
    /// The statements of Part 3 for self-reactive substances and organic peroxides (Divisions 4.1
    /// and 5.2) and for their samples, each with the UN numbers it covers. DParent reads the
    /// controls directly.
    /// </summary>
    public class DAdditionalPanel : UserControl
    {
        /// <summary>
        /// Public so DecEdit3 can fill these and hook its change handler to them.
        /// </summary>
        public CheckBox CBSROP0;
        public TextBox TSROP0;
        public CheckBox CBSROPSample0;
        public TextBox TSROPSample0;
        private Label LSROP0;
        private Label LSROPSample0;
        private TableLayoutPanel tableLayoutPanel1;

        public DAdditionalPanel()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            CBSROP0 = new CheckBox();
            LSROP0 = new Label();
            TSROP0 = new TextBox();
            CBSROPSample0 = new CheckBox();
            LSROPSample0 = new Label();
            TSROPSample0 = new TextBox();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            tableLayoutPanel1.Controls.Add(CBSROP0, 0, 0);
            tableLayoutPanel1.Controls.Add(LSROP0, 1, 0);
            tableLayoutPanel1.Controls.Add(TSROP0, 2, 0);
            tableLayoutPanel1.Controls.Add(CBSROPSample0, 0, 1);
            tableLayoutPanel1.Controls.Add(LSROPSample0, 1, 1);
            tableLayoutPanel1.Controls.Add(TSROPSample0, 2, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            // 
            // CBSROP0
            // 
            CBSROP0.Dock = DockStyle.Fill;
            CBSROP0.Name = "CBSROP0";
            CBSROP0.Text = "Self-reactive substances / organic peroxides (4.1 / 5.2)";
            // 
            // LSROP0
            // 
            LSROP0.Dock = DockStyle.Fill;
            LSROP0.Name = "LSROP0";
            LSROP0.Text = "UN numbers:";
            LSROP0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TSROP0
            // 
            TSROP0.Dock = DockStyle.Fill;
            TSROP0.Name = "TSROP0";
            // 
            // CBSROPSample0
            // 
            CBSROPSample0.Dock = DockStyle.Fill;
            CBSROPSample0.Name = "CBSROPSample0";
            CBSROPSample0.Text = "Samples of self-reactive substances / organic peroxides";
            // 
            // LSROPSample0
            // 
            LSROPSample0.Dock = DockStyle.Fill;
            LSROPSample0.Name = "LSROPSample0";
            LSROPSample0.Text = "UN numbers:";
            LSROPSample0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TSROPSample0
            // 
            TSROPSample0.Dock = DockStyle.Fill;
            TSROPSample0.Name = "TSROPSample0";
            // 
            // DAdditionalPanel
            // 
            Controls.Add(tableLayoutPanel1);
            Name = "DAdditionalPanel";
            Size = new System.Drawing.Size(730, 60);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}

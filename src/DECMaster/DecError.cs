/*
 * Shows error text read-only in a scrolling box without wrapping and keeps the main form it was
 * given. Whenever the window closes, it enables that form again.
 */
using System;
using System.Windows.Forms;

namespace DECMaster
{
    /// <summary>
    /// Shows a failed statement and its exception text. Each caller Show()s it and then disables
    /// the main form, so closing it is what hands the main form back.
    /// </summary>
    public class DecError : Form
    {
        private MainForm MF0;
        private TextBox TError0;
        private Button BClose0;

        public DecError(MainForm MF, string Error0)
        {
            InitializeComponent();
            MF0 = MF;
            TError0.Text = Error0;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // This runs however the window is closed, by its button or from the title bar, so the
            // main form is enabled again either way.
            MF0.Enabled = true;
            base.OnFormClosed(e);
        }

        private void BClose0Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            TError0 = new TextBox();
            BClose0 = new Button();
            SuspendLayout();
            TError0.Dock = DockStyle.Fill;
            TError0.Multiline = true;
            TError0.ReadOnly = true;
            TError0.ScrollBars = ScrollBars.Both;
            TError0.WordWrap = false;
            TError0.Name = "TError0";
            BClose0.Dock = DockStyle.Bottom;
            BClose0.Text = "Close";
            BClose0.Name = "BClose0";
            BClose0.Click += new EventHandler(BClose0Click);
            ClientSize = new System.Drawing.Size(640, 400);
            Controls.Add(TError0);
            Controls.Add(BClose0);
            Name = "DecError";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Shipper's Declaration for Dangerous Goods - Error";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

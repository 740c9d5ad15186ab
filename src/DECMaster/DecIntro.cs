/*
 * A borderless window, centred on screen and kept off the taskbar, that shows the logo scaled to
 * fit.
 */
using System.Windows.Forms;

namespace DECMaster
{
    /// <summary>
    /// The splash screen MyApp shows while the main window is built.
    /// </summary>
    public class DecIntro : Form
    {
        private PictureBox PBLogo0;

        public DecIntro()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            PBLogo0 = new PictureBox();
            SuspendLayout();
            PBLogo0.Dock = DockStyle.Fill;
            PBLogo0.Image = DECMasterArt.DecLogo;
            PBLogo0.SizeMode = PictureBoxSizeMode.Zoom;
            PBLogo0.Name = "PBLogo0";
            ClientSize = new System.Drawing.Size(480, 300);
            Controls.Add(PBLogo0);
            FormBorderStyle = FormBorderStyle.None;
            Name = "DecIntro";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
        }
    }
}

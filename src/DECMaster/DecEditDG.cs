/*
 * State and constructors of the dangerous goods line editor. The fields hold the line being
 * edited, its matched list row, its derived instruction data and the values the last preview
 * derived, which the save reads back. Both constructors build the controls, enable double-buffered
 * painting, create the PSN options panel and attach the tooltips.
 */
using System.Data;
using System.Windows.Forms;

namespace DECMaster
{
    public partial class DecEditDG : UserControl
    {
        private MainForm MF0;
        public DPSNOptionPanel DPSNP0;
        private DataRow CurrentDG0;
        public DChild CurrentChild0;
        public decimal CurrentQ0;
        private DPackInstructions DPI0;
        private string FormattedPSN;
        private string FormattedUNID;
        private string FormattedPSNExt;
        private string UNPSNError;
        private string KeyPressed0;
        private bool AddNew0;
        private int CurSelectedValue;
        /// <summary>
        /// Captured once, before any list is bound; the All In One handler compares each new
        /// selection with it.
        /// </summary>
        private int AllInOneIndex0;
        /// <summary>
        /// True after a user change refreshed the preview; Cancel then offers to save.
        /// </summary>
        private bool ShowDGEditSave;
        private bool LoadDG;

        public DecEditDG(MainForm MF)
        {
            InitializeComponent();
            SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
            SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
            SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);

            MF0 = MF;
            DPSNP0 = new DPSNOptionPanel(this);
            RegisterToolTips();

            FormattedUNID = "";
            FormattedPSN = "";
            FormattedPSNExt = "";
            UNPSNError = "";
            KeyPressed0 = "";
            CurSelectedValue = 0;
            AllInOneIndex0 = AllInOneCB0.SelectedIndex;
        }

        public DecEditDG()
        {
            InitializeComponent();
            SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
            SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
            SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
            
            // ParentForm is null for a control not yet on a form, so MF0 stays null until
            // SetMainForm supplies it.
            MF0 = (MainForm)ParentForm;
            DPSNP0 = new DPSNOptionPanel(this);
            RegisterToolTips();

            FormattedUNID = "";
            FormattedPSN = "";
            FormattedPSNExt = "";
            UNPSNError = "";
            AddNew0 = false;
            CurSelectedValue = 0;
            AllInOneIndex0 = AllInOneCB0.SelectedIndex;
            PreviewTB0.Text = "";
        }
    }
}

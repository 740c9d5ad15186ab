/*
 * Shows one dangerous goods list row as read-only text, in place of the entry editor on the
 * selected tab. The constructor writes a labelled line for each column in Columns0. It then writes
 * one line for each special provision code in ColumnM, with the text MF0.DGL0 holds for that code.
 * Back puts the same editor object back on the page, so whatever was typed in it is still there.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace DECMaster
{
    /// <summary>
    /// What the dangerous goods list says of one row, shown in place of the entry editor.
    /// </summary>
    public class DecInfoDG : UserControl
    {
        private DecEditDG DEditDG0;
        private MainForm MF0;
        /// <summary>
        /// The page title while the entry editor was shown; the caller overwrites it after
        /// construction.
        /// </summary>
        private string PageTitle0;

        /// <summary>
        /// The columns of table DGL, under the names the list gives them.
        /// </summary>
        private static readonly string[,] Columns0 = {
            { "ColumnA", "UN/ID number" }, { "ColumnB", "Proper shipping name" }, { "ColumnBExt", "Description" },
            { "ColumnC", "Class or division" }, { "ColumnD", "Hazard labels" }, { "ColumnE", "Packing groups" },
            { "ColumnF", "Excepted quantity code" },
            { "ColumnG", "Limited quantity packing instruction" }, { "ColumnH", "Limited quantity maximum" },
            { "ColumnI", "Passenger aircraft packing instruction" }, { "ColumnJ", "Passenger aircraft maximum" },
            { "ColumnK", "Cargo aircraft only packing instruction" }, { "ColumnL", "Cargo aircraft only maximum" },
            { "ColumnM", "Special provisions" }, { "ColumnN", "ERG code" } };

        #region -- WinForm Fields --
        public GroupBox DGBox0;
        private TextBox TInfo0;
        private Button BBack0;
        #endregion

        public DecInfoDG(DecEditDG DEDG, MainForm MF, DataRow MyRow0)
        {
            InitializeComponent();
            DEditDG0 = DEDG;
            MF0 = MF;
            // The title is read from the selected tab, which is the page where this control
            // replaces the editor.
            PageTitle0 = MF0.DecTabControl0.TabPages[MF0.DecTabControl0.SelectedIndex].Text;

            StringBuilder SB0 = new StringBuilder();
            // GetLength(0) counts the rows of the two-column table, one for each column of DGL.
            for (int i = 0; i < Columns0.GetLength(0); i++)
            {
                // Each line is "label: trimmed value", so a ColumnA value of "1203 " gives "UN/ID
                // number: 1203". A DBNull value prints as an empty string.
                SB0.Append(Columns0[i, 1]).Append(": ").Append(MyRow0[Columns0[i, 0]].ToString().Trim()).Append(Environment.NewLine);
            }
            SB0.Append(Environment.NewLine);
            // A ColumnM value of "A3, A802,," yields A3 and A802 in turn; the blank pieces are
            // skipped.
            foreach (string SPCode0 in MyRow0["ColumnM"].ToString().Split(','))
            {
                if (SPCode0.Trim().Length == 0)
                {
                    continue;
                }
                // The code is trimmed before the lookup. Only the first matching row is used; if
                // there is no match, a line refers the reader to the IATA regulations.
                DataRow[] SP0 = MF0.DGL0.GetSP(SPCode0.Trim());
                SB0.Append(SPCode0.Trim()).Append(": ");
                SB0.Append(SP0.Length > 0 ? SP0[0]["SPText"].ToString() : "Please refer to the IATA regulations for more details.");
                SB0.Append(Environment.NewLine);
            }
            TInfo0.Text = SB0.ToString();
        }

        /// <summary>
        /// Puts the entry editor back, as it was, under its own page title.
        /// </summary>
        private void BBack0Click(object sender, EventArgs e)
        {
            TabPage Page0 = MF0.DecTabControl0.TabPages[MF0.DecTabControl0.SelectedIndex];
            // This removes the page's first control, taking this control to be it.
            Page0.Controls.RemoveAt(0);
            Page0.Controls.Add(DEditDG0);
            Page0.Text = PageTitle0;
        }

        #region WinForm Designer
        private void InitializeComponent()
        {
            DGBox0 = new GroupBox();
            TInfo0 = new TextBox();
            BBack0 = new Button();
            DGBox0.SuspendLayout();
            SuspendLayout();
            DGBox0.Controls.Add(TInfo0);
            DGBox0.Controls.Add(BBack0);
            DGBox0.Dock = DockStyle.Fill;
            DGBox0.Name = "DGBox0";
            DGBox0.TabStop = false;
            TInfo0.Dock = DockStyle.Fill;
            TInfo0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            TInfo0.Multiline = true;
            TInfo0.Name = "TInfo0";
            TInfo0.ReadOnly = true;
            TInfo0.ScrollBars = ScrollBars.Vertical;
            BBack0.Dock = DockStyle.Bottom;
            BBack0.Name = "BBack0";
            BBack0.Text = "Back";
            BBack0.Click += new EventHandler(BBack0Click);
            BackColor = System.Drawing.Color.Transparent;
            Controls.Add(DGBox0);
            Dock = DockStyle.Fill;
            Name = "DecInfoDG";
            Size = new System.Drawing.Size(822, 501);
            DGBox0.ResumeLayout(false);
            DGBox0.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
    }
}

using System.Data;
using System.Linq;
using System.Windows.Forms;
using DECMaster;
using Xunit;

namespace DECMaster.Tests
{
    /// <summary>
    /// The entry editor of Part 2, opened with Add on a new declaration.
    /// </summary>
    public class EntryTests
    {
        private static MainForm AddEntry()
        {
            MainForm MF0 = Workplace.OpenMainForm();
            MF0.addDeclarationToolStripMenuItem.PerformClick();
            MF0.DecTabControl0.SelectedIndex = 3;
            MF0.DEdit2.AddNewRecord();
            return MF0;
        }

        private static void Choose(ComboBox Box0, string Text0)
        {
            Box0.SelectedItem = Box0.Items.Cast<DataRowView>().First(Row0 => Row0["Text"].ToString().StartsWith(Text0));
        }

        [Fact]
        public void UnknownUNNumberIsRefused()
        {
            using (new Workplace())
            {
                MainForm MF0 = AddEntry();
                ComboBox UNPSN0 = Workplace.Find<ComboBox>(MF0.DEditDG0, "UNPSNCB0");
                UNPSN0.Text = "UN9999";
                Assert.StartsWith("Errors have been found.", Workplace.Answering(DialogResult.OK,
                    Workplace.Find<Button>(MF0.DEditDG0, "BSave0").PerformClick));
                Assert.Same(MF0.DEditDG0, MF0.DecTabControl0.TabPages[3].Controls[0]);
                Assert.Equal(0, MF0.DEdit2.DGDGL0.Rows.Count);
                MF0.Close();
            }
        }

        [Fact]
        public void PassengerInstructionIsTheDefaultAndTheCargoOneMakesTheShipmentCargoOnly()
        {
            using (new Workplace())
            {
                MainForm MF0 = AddEntry();
                // Paint, packing group I: its limited-quantity instruction is forbidden.
                Choose(Workplace.Find<ComboBox>(MF0.DEditDG0, "UNPSNCB0"), "Paint (UN1263)");
                ComboBox PG0 = Workplace.Find<ComboBox>(MF0.DEditDG0, "PackingGroupCB0");
                ComboBox PI0 = Workplace.Find<ComboBox>(MF0.DEditDG0, "PICB0");
                Choose(PG0, "II");
                Choose(PG0, "I");
                Assert.Equal("I", PG0.Text);
                Assert.Equal("351", PI0.Text);
                Assert.Equal(0, MF0.DEdit1.CBCargoOnly0.SelectedIndex);

                Assert.StartsWith("Selecting a cargo only packing instruction", Workplace.Answering(DialogResult.OK,
                    () => Choose(PI0, "361")));
                Assert.Equal(1, MF0.DEdit1.CBCargoOnly0.SelectedIndex);
                MF0.Close();
            }
        }
    }
}

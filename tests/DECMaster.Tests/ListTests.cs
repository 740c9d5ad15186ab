/*
 * Presses the Export and Delete buttons of the Declarations and Templates lists of the main
 * window, then checks the lists, the loaded DParent and the rows in DEC.db3. UNIDs reduces a
 * loaded declaration to its entries' UN numbers in order, so a copy can be compared with its
 * source entry by entry.
 */
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using DECMaster;
using Xunit;

namespace DECMaster.Tests
{
    /// <summary>
    /// The buttons of the Declarations and Templates lists.
    /// </summary>
    public class ListTests
    {
        private static string[] UNIDs(DParent DP0)
        {
            return DP0.GetDGEntryArray().Cast<DChild>().Select(DC0 => DC0.GetUNID()).ToArray();
        }

        [Fact]
        public void MakeTemplateCopiesTheDeclarationAndTheTemplateBack()
        {
            using (new Workplace())
            {
                string DecID0 = Workplace.StoreDeclaration("Globex Corp", "176-1", Workplace.Acetone[0],
                    Workplace.Entry("UN1263", "Paint", "3", "II", "353", 2m, "L"));
                MainForm MF0 = Workplace.OpenMainForm();
                // Export on the Declarations list, answered Yes, makes a template and switches to
                // the Templates tab.
                Workplace.Answering(DialogResult.Yes, Workplace.Find<Button>(MF0.DSelection0, "BExport0").PerformClick);
                Assert.Same(MF0.TempPage0, MF0.DecTabControl0.SelectedTab);
                Assert.Equal(1, MF0.DSelection1.LBDec0.Items.Count);
                Assert.Equal("Globex Corp", MF0.DSelection1.DP0.GetConsignee());
                Assert.Equal(new[] { "UN1090", "UN1263" }, UNIDs(MF0.DSelection1.DP0));

                // Exporting the template back makes a second declaration with a new DecID but the
                // same entries in the same order.
                Workplace.Answering(DialogResult.Yes, Workplace.Find<Button>(MF0.DSelection1, "BExport0").PerformClick);
                Assert.Same(MF0.DecPage0, MF0.DecTabControl0.SelectedTab);
                Assert.Equal(2, MF0.DSelection0.LBDec0.Items.Count);
                Assert.NotEqual(DecID0, MF0.DSelection0.DP0.GetDecID());
                Assert.Equal(new[] { "UN1090", "UN1263" }, UNIDs(MF0.DSelection0.DP0));
                MF0.Close();
            }
        }

        [Fact]
        public void DeleteRemovesTheSelectedDeclarationAndItsEntries()
        {
            using (new Workplace())
            {
                string Gone0 = Workplace.StoreDeclaration("Globex Corp", "111-1", Workplace.Acetone);
                string Kept0 = Workplace.StoreDeclaration("Initech", "222-2", Workplace.Acetone);
                MainForm MF0 = Workplace.OpenMainForm();
                // The declaration to delete is selected by its ID before Delete is pressed.
                MF0.DSelection0.SetLBDec(Gone0);
                Workplace.Answering(DialogResult.Yes, Workplace.Find<Button>(MF0.DSelection0, "BDelete0").PerformClick);
                Assert.Equal(1, MF0.DSelection0.LBDec0.Items.Count);
                // After the delete, the remaining declaration becomes the selection.
                Assert.Equal(Kept0, MF0.DSelection0.LBDec0.SelectedValue);
                using (SQLiteConnection Con0 = new SQLiteConnection("Data Source=DEC.db3;"))
                {
                    Con0.Open();
                    // GROUP_CONCAT over every child row equals the kept ID alone, so the deleted
                    // declaration's entries are gone too.
                    Assert.Equal(Kept0, new SQLiteCommand("SELECT GROUP_CONCAT(DecID) FROM DeclarationsChild", Con0).ExecuteScalar().ToString());
                }
                MF0.Close();
            }
        }
    }
}

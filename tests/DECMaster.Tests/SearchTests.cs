/*
 * Tests of declaration search and of the reference views. Searches run through the search page and
 * its results page, which take turns as the control on the first tab, and also directly through
 * DSearch. The F5 key and the info link are driven by invoking protected methods through
 * reflection. RunSearch clicks Search and pumps messages until the results page has taken the
 * first tab, because the results arrive through the message loop. Leaves reads the reference tree
 * that PressF5 opens.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DECMaster;
using Xunit;

namespace DECMaster.Tests
{
    public class SearchTests
    {
        [Fact]
        public void SearchByUNNumberOpensTheDeclarationInTheList()
        {
            using (new Workplace())
            {
                // StoreDeclaration returns the new DecID as a string; it is used later to select
                // in the list and to compare with SelectedValue.
                string Acetone0 = Workplace.StoreDeclaration("Globex Corp", "111-1", Workplace.Acetone);
                string Battery0 = Workplace.StoreDeclaration("Initech", "222-2",
                    Workplace.Entry("UN3480", "Lithium ion batteries", "9", "", "965", 10m, "kg"));
                MainForm MF0 = Workplace.OpenMainForm();
                // Selecting the first declaration here lets Open be seen to change the selection.
                MF0.DSelection0.SetLBDec(Acetone0);

                Workplace.Find<Button>(MF0.DSelection0, "BSearch0").PerformClick();
                // The search page replaces the list as the only control on the first tab.
                DecSearch Search0 = (DecSearch)MF0.DecTabControl0.TabPages[0].Controls[0];
                CheckedListBox UNPSN0 = Workplace.Find<CheckedListBox>(Search0, "DGLLB0");
                // Items read "name (UN number)"; with only the batteries checked, the single
                // result is the second declaration.
                UNPSN0.SetItemChecked(UNPSN0.Items.IndexOf("Lithium ion batteries (UN3480)"), true);
                DecSearchResults Results0 = RunSearch(MF0, Search0);
                Assert.Equal("Search Declarations Results", MF0.DecTabControl0.TabPages[0].Text);
                DataGridView Grid0 = Workplace.Find<DataGridView>(Results0, "DGResults0");
                Assert.Equal(1, Grid0.Rows.Count);
                Assert.Equal("222-2", Grid0.Rows[0].Cells["WaybillNum"].Value);
                Assert.False(Workplace.Find<Label>(Results0, "LNoResults0").Visible);

                // Nothing filed before 2010: the page says so.
                Workplace.Find<Button>(Results0, "BBack0").PerformClick();
                Assert.Same(Search0, MF0.DecTabControl0.TabPages[0].Controls[0]);
                // A range that ends before either declaration was filed leaves the grid empty and
                // shows the no-results label.
                Workplace.Find<DateTimePicker>(Search0, "DateTo0").Value = new DateTime(2009, 12, 31);
                Assert.True(Workplace.Find<Label>(RunSearch(MF0, Search0), "LNoResults0").Visible);
                // The results page is the first tab's control now, so its Back button is found
                // there.
                Workplace.Find<Button>(MF0.DecTabControl0.TabPages[0].Controls[0], "BBack0").PerformClick();

                // Today's date ends the range again, and a declaration filed today is in it.
                Workplace.Find<DateTimePicker>(Search0, "DateTo0").Value = DateTime.Today;
                // UN3480 is still checked on the reused search page, so the only result is again
                // the battery declaration.
                Results0 = RunSearch(MF0, Search0);
                // Open returns to the list with the found declaration selected.
                Workplace.Find<Button>(Results0, "BOpen0").PerformClick();
                Assert.Same(MF0.DSelection0, MF0.DecTabControl0.TabPages[0].Controls[0]);
                Assert.Equal("Declarations", MF0.DecTabControl0.TabPages[0].Text);
                Assert.Equal(Battery0, MF0.DSelection0.LBDec0.SelectedValue);
                Assert.Equal("222-2", MF0.DSelection0.LAirwayBill1.Text);

                // A search that fails shows its error and stays on the search page.
                Workplace.Find<Button>(MF0.DSelection0, "BSearch0").PerformClick();
                Search0 = (DecSearch)MF0.DecTabControl0.TabPages[0].Controls[0];
                using (System.Data.SQLite.SQLiteConnection Con0 = new System.Data.SQLite.SQLiteConnection("Data Source=DEC.db3;"))
                {
                    Con0.Open();
                    // With the parent table renamed, the search query fails; the table is not
                    // restored, because the Workplace folder is deleted afterwards.
                    new System.Data.SQLite.SQLiteCommand("ALTER TABLE DeclarationsParent RENAME TO Gone", Con0).ExecuteNonQuery();
                }
                Workplace.Find<Button>(Search0, "BSearch0").PerformClick();
                // The error shows in a DecError form, which appears only once the message loop has
                // run.
                Workplace.PumpUntil(() => Application.OpenForms.OfType<DecError>().Any());
                Assert.Same(Search0, MF0.DecTabControl0.TabPages[0].Controls[0]);
                Application.OpenForms.OfType<DecError>().First().Close();
                MF0.Close();
            }
        }

        [Fact]
        public void TheDateRangeHoldsForEachChosenConsignee()
        {
            using (new Workplace())
            {
                string Old0 = Workplace.StoreDeclaration("Globex Corp", "111-1", Workplace.Acetone);
                Workplace.StoreDeclaration("Initech", "222-2", Workplace.Acetone);
                using (System.Data.SQLite.SQLiteConnection Con0 = new System.Data.SQLite.SQLiteConnection("Data Source=DEC.db3;"))
                {
                    Con0.Open();
                    // This moves the first declaration to a filing date before the range that is
                    // searched below.
                    new System.Data.SQLite.SQLiteCommand("UPDATE DeclarationsParent SET DateFiled='2001-01-02 10:00:00' WHERE DecID=" + Old0, Con0).ExecuteNonQuery();
                }
                // Each table has one column, as DSearch reads them; "(All)" for the UN number lets
                // both acetone declarations match on goods, so only the date range can drop one.
                DataTable Consignees0 = new DataTable(), UNPSN0 = new DataTable(), Dates0 = new DataTable();
                Consignees0.Columns.Add("Consignee");
                Consignees0.Rows.Add("Globex Corp");
                Consignees0.Rows.Add("Initech");
                UNPSN0.Columns.Add("UNID");
                UNPSN0.Rows.Add("(All)");
                Dates0.Columns.Add("DateFrom");
                Dates0.Columns.Add("DateTo");
                Dates0.Rows.Add("2010-01-01", DateTime.Today.ToString("yyyy-MM-dd"));
                DataTable Found0 = new DSearch("1", "Declarations").PerformSeach(Consignees0, UNPSN0, Dates0);
                // Only the declaration filed today is found, so the date range applies to the
                // first consignee as well as to the second.
                Assert.Equal("222-2", Assert.Single(Found0.Rows.Cast<DataRow>())["WaybillNum"]);
            }
        }

        /// <summary>
        /// The texts of the leaves under a root of the reference page's tree.
        /// </summary>
        private static string[] Leaves(MainForm MF0, string Root0)
        {
            // Each root's children are either leaves or groups; a child with no nodes counts
            // itself, otherwise its own children are taken, and deeper levels are not read.
            TreeView Tree0 = Workplace.Find<TreeView>(MF0.VarRef0, "VarTree");
            TreeNode Node0 = Tree0.Nodes.Cast<TreeNode>().First(N0 => N0.Text == Root0);
            return Node0.Nodes.Cast<TreeNode>().SelectMany(N0 => N0.Nodes.Count == 0 ? new[] { N0 } : N0.Nodes.Cast<TreeNode>())
                .Select(N0 => N0.Text).ToArray();
        }

        /// <summary>
        /// ProcessCmdKey is protected, so it is invoked by reflection with an empty Message; the
        /// tab check shows that F5 was handled.
        /// </summary>
        private static void PressF5(MainForm MF0)
        {
            Message Key0 = new Message();
            typeof(MainForm).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(MF0, new object[] { Key0, Keys.F5 });
            Assert.Same(MF0.SPVarTab0, MF0.DecTabControl0.SelectedTab);
        }

        [Fact]
        public void F5OpensTheWholeReferenceOnTheListAndTheDeclarationsOwnOnItsPages()
        {
            using (new Workplace())
            {
                Workplace.StoreDeclaration("Globex Corp", "111-1",
                    Workplace.Entry("UN3480", "Lithium ion batteries", "9", "", "965", 10m, "kg"),
                    Workplace.Entry("UN1263", "Paint", "3", "III", "355", 1m, "L"));
                MainForm MF0 = Workplace.OpenMainForm();
                PressF5(MF0);
                // The leaves come in the tree's order, which sorts as strings, so A154 comes
                // before A48.
                Assert.Equal(new[] { "A154", "A48", "A88" }, Leaves(MF0, "Special Provisions"));
                Assert.Equal(new[] { "USG-04", "USG-13" }, Leaves(MF0, "State Variations"));

                // Going back to the list and reviewing opens the stored declaration; index 3 is
                // Part 2, where F5 shows only that declaration's references.
                MF0.DecTabControl0.SelectedIndex = 0;
                MF0.reviewDeclarationToolStripMenuItem.PerformClick();
                MF0.DecTabControl0.SelectedIndex = 3;
                PressF5(MF0);
                // The lithium batteries' column of special provisions, whether or not the sample's
                // SP table has their text.
                Assert.Equal(new[] { "A154", "A164", "A183", "A201", "A88", "A99" }, Leaves(MF0, "Special Provisions"));
                Assert.Equal(new[] { "USG-04", "USG-13" }, Leaves(MF0, "State Variations"));
                MF0.Close();
            }
        }

        /// <summary>
        /// Returns the results page once it has replaced the search page.
        /// </summary>
        private static DecSearchResults RunSearch(MainForm MF0, DecSearch Search0)
        {
            Workplace.Find<Button>(Search0, "BSearch0").PerformClick();
            Workplace.PumpUntil(() => MF0.DecTabControl0.TabPages[0].Controls[0] is DecSearchResults);
            return (DecSearchResults)MF0.DecTabControl0.TabPages[0].Controls[0];
        }

        [Fact]
        public void InfoShowsTheChosenDangerousGoodAndBackReturnsToTheEntry()
        {
            using (new Workplace())
            {
                MainForm MF0 = Workplace.OpenMainForm();
                MF0.addDeclarationToolStripMenuItem.PerformClick();
                MF0.DecTabControl0.SelectedIndex = 3;
                // AddNewRecord opens the entry editor on Part 2's page.
                MF0.DEdit2.AddNewRecord();
                ComboBox UNPSN0 = Workplace.Find<ComboBox>(MF0.DEditDG0, "UNPSNCB0");
                // Its only instruction is for cargo aircraft only, which makes the shipment so.
                Workplace.Answering(DialogResult.OK, () =>
                {
                    // The list is bound to DataRowView rows with a Text column; if several rows
                    // match, the last one stays selected.
                    foreach (DataRowView Row0 in UNPSN0.Items)
                    {
                        if (Row0["Text"].ToString().Contains("(UN3480)"))
                            UNPSN0.SelectedItem = Row0;
                    }
                });
                // The page title tells which control the page shows: the editor here, the info
                // view after the link.
                TabPage Page0 = MF0.DecTabControl0.TabPages[3];
                Assert.Equal("Add Entry", Page0.Text);

                // A click on the link raises LinkClicked through OnLinkClicked.
                LinkLabel Link0 = Workplace.Find<LinkLabel>(MF0.DEditDG0, "DGInfoLB0");
                // OnLinkClicked is protected; passing the label's first link does what a click on
                // it does.
                typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(Link0, new object[] { new LinkLabelLinkClickedEventArgs(Link0.Links[0]) });
                // The info view replaces the editor on the same page and titles the page with the
                // UN number.
                DecInfoDG Info0 = Assert.IsType<DecInfoDG>(Page0.Controls[0]);
                Assert.Equal("Info: UN3480", Page0.Text);
                string Text0 = Workplace.Find<TextBox>(Info0, "TInfo0").Text;
                Assert.Contains("Cargo aircraft only packing instruction: 965", Text0);
                Assert.Contains("A88: Paraphrase: prototype or low-production lithium cells", Text0);

                // Back puts the same editor instance back, keeping its chosen item and the page
                // title.
                Workplace.Find<Button>(Info0, "BBack0").PerformClick();
                Assert.Same(MF0.DEditDG0, Page0.Controls[0]);
                Assert.Equal("Add Entry", Page0.Text);
                Assert.Contains("(UN3480)", UNPSN0.Text);
                MF0.Close();
            }
        }
    }
}

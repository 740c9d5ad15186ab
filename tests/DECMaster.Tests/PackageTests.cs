/*
 * Builds all-in-one packages and overpacks through Part 2's link labels and their editors, then
 * puts entries into them with the entry editor. The tests check names, IDs, the Q value on a
 * printed PDF and in the editor, and the rows stored in DEC.db3. AddEntryTo saves one list entry
 * into the first group of a chosen list. BlankNameThenCancel opens that group, blanks its name,
 * lets Save refuse it and cancels, after which the test checks that the name is unchanged. One
 * test sets Q values on a DParent directly, with no form.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using DECMaster;
using Xunit;

namespace DECMaster.Tests
{
    /// <summary>
    /// All-in-one packages and overpacks, made from Part 2 and given entries in the entry editor.
    /// </summary>
    public class PackageTests
    {
        /// <summary>
        /// Adds an entry from the list into the group chosen in the given list of the editor.
        /// </summary>
        private static void AddEntryTo(MainForm MF0, string Name0, decimal Qty0, string Group0)
        {
            MF0.DEdit2.AddNewRecord();
            Workplace.Choose(Workplace.Find<ComboBox>(MF0.DEditDG0, "UNPSNCB0"), Name0);
            Workplace.Choose(Workplace.Find<ComboBox>(MF0.DEditDG0, "PackingGroupCB0"), "II");
            // Index 1 picks the first group made, after the list's leading item.
            Workplace.Find<ComboBox>(MF0.DEditDG0, Group0).SelectedIndex = 1;
            Workplace.Find<NumericUpDown>(MF0.DEditDG0, "QtyPackNB0").Value = Qty0;
            Workplace.Find<Button>(MF0.DEditDG0, "BSave0").PerformClick();
        }

        /// <summary>
        /// Opens the list's first group in its editor, blanks its name, has Save refuse it, then
        /// cancels without saving; the group must stay as it was.
        /// </summary>
        private static void BlankNameThenCancel(MainForm MF0, string List0, string Link0, Control Editor0, string Name0)
        {
            Workplace.Find<ComboBox>(MF0.DEdit2, List0).SelectedIndex = 1;
            Workplace.Click(Workplace.Find<LinkLabel>(MF0.DEdit2, Link0));
            Workplace.Find<TextBox>(Editor0, Name0).Text = "";
            // Both clicks run inside one Answering with No, which answers the dialog they raise.
            Workplace.Answering(DialogResult.No, () =>
            {
                Workplace.Find<Button>(Editor0, "BSave0").PerformClick();
                Workplace.Find<Button>(Editor0, "BCancel0").PerformClick();
            });
        }

        [Fact]
        public void AllInOnePackageHoldsTwoEntriesAndPrintsTheirQValue()
        {
            using (new Workplace())
            {
                // The key ends in the last six digits of the current tick count, so it differs
                // from run to run.
                MainForm MF0 = Workplace.AddDeclaration("AIO-" + DateTime.Now.Ticks % 1000000);
                Workplace.Find<Button>(MF0.DEdit2, "BPrintSettings0").PerformClick();
                // Printing goes to the printer named PDF, so the output can be found as a file.
                Workplace.Find<ComboBox>(MF0.DPrintSettings0, "CBPrinter0").SelectedItem = "PDF";
                Workplace.Find<Button>(MF0.DPrintSettings0, "BSave0").PerformClick();
                // The list's first item makes a new package.
                Workplace.Click(Workplace.Find<LinkLabel>(MF0.DEdit2, "LLAllInOne0"));
                Workplace.Find<TextBox>(MF0.DEditAllInOne0, "ANameTB0").Text = "Box A";
                Workplace.Answering(DialogResult.OK, Workplace.Find<Button>(MF0.DEditAllInOne0, "BSave0").PerformClick);
                AddEntryTo(MF0, "Acetone (UN1090)", 1m, "AllInOneCB0");
                AddEntryTo(MF0, "Paint (UN1263)", 2m, "AllInOneCB0");

                BlankNameThenCancel(MF0, "CBAllInOne0", "LLAllInOne0", MF0.DEditAllInOne0, "ANameTB0");

                DParent DP0 = MF0.DSelection0.DP0;
                Assert.Equal("Box A", ((DAllInOne)Assert.Single(DP0.GetAllInOneArray())).GetAName());
                string AllInOne0 = ((DAllInOne)Assert.Single(DP0.GetAllInOneArray())).GetAllInOneID();
                // Every entry carries the package's ID, so both count towards its Q.
                Assert.All(DP0.GetDGEntryArray().Cast<DChild>(), DC0 => Assert.Equal(AllInOne0, DC0.GetAllInOneID()));

                // PI 353 allows 5 L on either: 1 / 5 + 2 / 5.
                string[] Before0 = PrintTests.PdfFiles();
                Workplace.Find<Button>(MF0.DEdit2, "BPrint0").PerformClick();
                // Keeps pumping, with 60 as the limit, until a PDF made after Before0 holds the
                // expected value.
                Workplace.PumpUntil(() => PrintTests.PrintedSince(Before0, "").Contains("Q=0.60"), 60);

                // Dry ice adds nothing to the package's Q.
                MF0.DEdit2.AddNewRecord();
                Workplace.Choose(Workplace.Find<ComboBox>(MF0.DEditDG0, "UNPSNCB0"), "Dry ice (UN1845)");
                Workplace.Find<ComboBox>(MF0.DEditDG0, "AllInOneCB0").SelectedIndex = 1;
                Workplace.Find<NumericUpDown>(MF0.DEditDG0, "QtyPackNB0").Value = 100m;
                Assert.StartsWith("This Selection Q: 0.00", Workplace.Find<Label>(MF0.DEditDG0, "QValueLabel0").Text);
                // The preview shows 100 kg even though the Q for this selection stays at 0.00.
                Assert.Contains(" 100 kg ", Workplace.Find<TextBox>(MF0.DEditDG0, "PreviewTB0").Text);
                MF0.Close();
            }
        }

        [Fact]
        public void EachAllInOneSumsOnlyItsOwnEntries()
        {
            using (new Workplace())
            {
                DParent DP0 = new DParent("Declarations", "1");
                DP0.ChangeRecord("0");
                DAllInOne A0 = DP0.AddAllInOne("Box A", "", 1), B0 = DP0.AddAllInOne("Box B", "", 1);
                A0.SetAllInOneID("1");
                B0.SetAllInOneID("2");
                DChild Acetone0 = DP0.AddChild(Workplace.Acetone[0]);
                // Each entry is linked by hand, with both the package's entry ID and its
                // AllInOneID.
                Acetone0.SetAllInOneEntryID(A0.GetEntryID());
                Acetone0.SetAllInOneID("1");
                DChild Paint0 = DP0.AddChild(Workplace.Entry("UN1263", "Paint", "3", "II", "353", 2m, "L"));
                Paint0.SetAllInOneEntryID(B0.GetEntryID());
                Paint0.SetAllInOneID("2");

                // PI 353 allows 5 L: 1 / 5 in one package, 2 / 5 in the other.
                DGL DGL0 = new DGL();
                DP0.SetAllInOneQValues(DGL0);
                Assert.Equal(0.2m, A0.GetQValue());
                Assert.Equal(0.4m, B0.GetQValue());
                // As printing does, one package at a time: the other keeps its value.
                DP0.SetAllInOneQValue(DGL0, "1");
                // Only package 1 is recalculated, so B keeps the 0.4 set above.
                Assert.Equal(0.4m, B0.GetQValue());
            }
        }

        [Fact]
        public void OverpackHoldsTwoEntriesStoredWithItsID()
        {
            using (new Workplace())
            {
                MainForm MF0 = Workplace.AddDeclaration("176-0001");
                Workplace.Click(Workplace.Find<LinkLabel>(MF0.DEdit2, "LLOverPack0"));
                // No name is typed, yet the stored name checked below is SingleOP.
                Workplace.Find<RadioButton>(MF0.DEditOverPack0, "OPR0").Checked = true;
                Workplace.Answering(DialogResult.OK, Workplace.Find<Button>(MF0.DEditOverPack0, "BSave0").PerformClick);
                AddEntryTo(MF0, "Acetone (UN1090)", 1m, "OverPackCB0");
                AddEntryTo(MF0, "Paint (UN1263)", 2m, "OverPackCB0");
                BlankNameThenCancel(MF0, "CBOverPack0", "LLOverPack0", MF0.DEditOverPack0, "OPNameTB0");
                // Part 2's Save writes the declaration, so the rows queried below exist.
                Workplace.Find<Button>(MF0.DEdit2, "BSave0").PerformClick();

                using (SQLiteConnection Con0 = new SQLiteConnection("Data Source=DEC.db3;"))
                {
                    Con0.Open();
                    Assert.Equal("SingleOP", new SQLiteCommand("SELECT OName FROM DeclarationsOverPack", Con0).ExecuteScalar());
                    // Both entries are stored under a positive DecID with the overpack's OID.
                    Assert.Equal(2L, new SQLiteCommand("SELECT COUNT(*) FROM DeclarationsChild WHERE DecID > 0 AND " +
                        "OverPackID = (SELECT OID FROM DeclarationsOverPack)", Con0).ExecuteScalar());

                    // The packages write their own rows, under their declaration.
                    string DecID0 = MF0.DSelection0.DP0.GetDecID();
                    // DOverPack writes its row through UpdateTables, while DAllInOne only returns
                    // its SQL, which the test runs on its own connection.
                    DOverPack DOP0 = new DOverPack(DecID0);
                    DOP0.SetOName("OP B");
                    DOP0.UpdateTables("Declarations");
                    DAllInOne DAIO0 = new DAllInOne(DecID0);
                    DAIO0.SetAName("Box A");
                    new SQLiteCommand(DAIO0.GetUpdateSQL("Declarations"), Con0).ExecuteNonQuery();
                    DataTable DT0 = new DataTable();
                    new SQLiteDataAdapter("SELECT * FROM DeclarationsAllInOne", Con0).Fill(DT0);
                    // GetAllInOne and GetOverPack each pick their own row out of the filled table.
                    Assert.Equal("Box A", DAIO0.GetAllInOne(DT0)["AName"]);
                    DT0 = new DataTable();
                    new SQLiteDataAdapter("SELECT * FROM DeclarationsOverPack", Con0).Fill(DT0);
                    Assert.Equal("OP B", DOP0.GetOverPack(DT0)["OName"]);
                }
                // The latest declaration loads with its overpacks and all-in-ones.
                DParent DP1 = new DParent("Declarations", "1");
                // Two overpacks: the one made in the editor and the one written by UpdateTables.
                Assert.Equal(2, DP1.GetOverPackArray().Count);
                Assert.Equal("Box A", ((DAllInOne)Assert.Single(DP1.GetAllInOneArray())).GetAName());
                MF0.Close();
            }
        }
    }
}

using System;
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
            Workplace.Find<ComboBox>(MF0.DEditDG0, Group0).SelectedIndex = 1;
            Workplace.Find<NumericUpDown>(MF0.DEditDG0, "QtyPackNB0").Value = Qty0;
            Workplace.Find<Button>(MF0.DEditDG0, "BSave0").PerformClick();
        }

        [Fact]
        public void AllInOnePackageHoldsTwoEntriesAndPrintsTheirQValue()
        {
            using (new Workplace())
            {
                MainForm MF0 = Workplace.AddDeclaration("AIO-" + DateTime.Now.Ticks % 1000000);
                Workplace.Find<Button>(MF0.DEdit2, "BPrintSettings0").PerformClick();
                Workplace.Find<ComboBox>(MF0.DPrintSettings0, "CBPrinter0").SelectedItem = "PDF";
                Workplace.Find<Button>(MF0.DPrintSettings0, "BSave0").PerformClick();
                // The list's first item makes a new package.
                Workplace.Click(Workplace.Find<LinkLabel>(MF0.DEdit2, "LLAllInOne0"));
                Workplace.Find<TextBox>(MF0.DEditAllInOne0, "ANameTB0").Text = "Box A";
                Workplace.Answering(DialogResult.OK, Workplace.Find<Button>(MF0.DEditAllInOne0, "BSave0").PerformClick);
                AddEntryTo(MF0, "Acetone (UN1090)", 1m, "AllInOneCB0");
                AddEntryTo(MF0, "Paint (UN1263)", 2m, "AllInOneCB0");

                DParent DP0 = MF0.DSelection0.DP0;
                string AllInOne0 = ((DAllInOne)Assert.Single(DP0.GetAllInOneArray())).GetAllInOneID();
                Assert.All(DP0.GetDGEntryArray().Cast<DChild>(), DC0 => Assert.Equal(AllInOne0, DC0.GetAllInOneID()));

                // PI 353 allows 5 L on either: 1 / 5 + 2 / 5.
                string[] Before0 = PrintTests.PdfFiles();
                Workplace.Find<Button>(MF0.DEdit2, "BPrint0").PerformClick();
                Workplace.PumpUntil(() => PrintTests.PrintedSince(Before0, "").Contains("Q=0.60"), 60);
                MF0.Close();
            }
        }

        [Fact]
        public void OverpackHoldsTwoEntriesStoredWithItsID()
        {
            using (new Workplace())
            {
                MainForm MF0 = Workplace.AddDeclaration("176-0001");
                Workplace.Click(Workplace.Find<LinkLabel>(MF0.DEdit2, "LLOverPack0"));
                Workplace.Find<RadioButton>(MF0.DEditOverPack0, "OPR0").Checked = true;
                Workplace.Answering(DialogResult.OK, Workplace.Find<Button>(MF0.DEditOverPack0, "BSave0").PerformClick);
                AddEntryTo(MF0, "Acetone (UN1090)", 1m, "OverPackCB0");
                AddEntryTo(MF0, "Paint (UN1263)", 2m, "OverPackCB0");
                Workplace.Find<Button>(MF0.DEdit2, "BSave0").PerformClick();

                using (SQLiteConnection Con0 = new SQLiteConnection("Data Source=DEC.db3;"))
                {
                    Con0.Open();
                    Assert.Equal("SingleOP", new SQLiteCommand("SELECT OName FROM DeclarationsOverPack", Con0).ExecuteScalar());
                    Assert.Equal(2L, new SQLiteCommand("SELECT COUNT(*) FROM DeclarationsChild WHERE DecID > 0 AND " +
                        "OverPackID = (SELECT OID FROM DeclarationsOverPack)", Con0).ExecuteScalar());
                }
                MF0.Close();
            }
        }
    }
}

/*
 * Drives the Part 2 entry editor of the main window through xUnit tests. Each test opens or adds a
 * declaration, fills the editor's controls (found by name), presses Save, and then checks the
 * grid, the rows in DEC.db3 or the text of the dialog that was shown. Dialogs raised by a click
 * are answered through Workplace.Answering, and some tests compare the text it returns. The list
 * lookups of DGL are also checked directly, with no form open.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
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
        [Fact]
        public void KeysAndOptionsFollowTheirRules()
        {
            // The Workplace is disposed when the block ends, even when an assertion throws first.
            using (new Workplace())
            {
                MainForm MF0 = Workplace.OpenMainForm();
                Assert.True(MF0.DEditDG0.IsAlphaNumeric("a"));
                Assert.False(MF0.DEditDG0.IsAlphaNumeric("("));
                // Mixture and Solution exclude each other, also under a name without N.O.S.
                DPSNOptionPanel Panel0 = new DPSNOptionPanel(MF0.DEditDG0);
                // The first Acetone entry is marked as a mixture before the panel is filled, so
                // the panel starts with Mixture on.
                DChild DC0 = Workplace.Acetone[0];
                DC0.GetPSNOptions().SetMixture(true);
                Panel0.FillPSNOptions(DC0);
                Panel0.DisableForNOS("Acetone");
                // The test reads Enabled, not Checked, so the exclusion is expected to show by
                // disabling the Solution box.
                Assert.False(Workplace.Find<CheckBox>(Panel0, "SolutionCB0").Enabled);
                MF0.Close();
            }
        }

        [Fact]
        public void ListLookupsReadTheirOwnColumns()
        {
            using (new Workplace())
            {
                DGL DGL0 = new DGL();
                // The whole comma-joined list of special provisions is compared, so a change in
                // order, separator or the column read makes this fail.
                Assert.Equal("A88,A99,A154,A164,A183,A201", DGL0.GetSP(Workplace.Entry("UN3480", "Lithium ion batteries", "9", "", "965", 10m, "kg")));
                // A blank last instruction adds no term to the filter.
                Assert.Equal("355", Assert.Single(DGL0.GetPIVarSelect(new System.Collections.ArrayList { "355", "" }))["PI"]);
            }
        }

        /// <summary>
        /// Shared setup for these tests: a new declaration, then AddNewRecord so the editor shows a
        /// blank entry. The caller closes the returned form.
        /// </summary>
        private static MainForm AddEntry()
        {
            MainForm MF0 = Workplace.AddDeclaration("176-0001");
            MF0.DEdit2.AddNewRecord();
            return MF0;
        }

        [Fact]
        public void EntryByHandThenOneFromTheListAreStoredAsTwoLines()
        {
            using (new Workplace())
            {
                MainForm MF0 = AddEntry();
                // By hand, once the warning that the checks are off is answered.
                Workplace.Answering(DialogResult.Yes, () => Workplace.Find<CheckBox>(MF0.DEditDG0, "UNIDPSNManualCheckBox0").Checked = true);
                // The stored row is later joined from UNID, PSN, PSNExt and SkipValidate with
                // spaces, so this typed text must come back whole across the first two columns.
                Workplace.Find<ComboBox>(MF0.DEditDG0, "UNPSNCB0").Text = "UN1993 Flammable liquid, n.o.s. (Toluene)";
                Workplace.Find<ComboBox>(MF0.DEditDG0, "ClassDivisionCB0").Text = "3";
                // Text typed in the extension field refreshes the preview, which the save reads.
                Workplace.Find<TextBox>(MF0.DEditDG0, "SeqExtTB0").Text = "RQ";
                Workplace.Find<Button>(MF0.DEditDG0, "BSave0").PerformClick();

                MF0.DEdit2.AddNewRecord();
                // Chosen from the list by its display name, so the UN number, the packing
                // instruction and the full package name come from the list rather than from
                // typing.
                Workplace.Choose(Workplace.Find<ComboBox>(MF0.DEditDG0, "UNPSNCB0"), "Paint (UN1263)");
                Workplace.Choose(Workplace.Find<ComboBox>(MF0.DEditDG0, "PackingGroupCB0"), "II");
                Workplace.Choose(Workplace.Find<ComboBox>(MF0.DEditDG0, "PackTypeCB0"), "Drum, steel");
                Workplace.Find<NumericUpDown>(MF0.DEditDG0, "PackQtyNB0").Value = 2;
                Workplace.Find<NumericUpDown>(MF0.DEditDG0, "QtyPackNB0").Value = 4;
                Workplace.Find<Button>(MF0.DEditDG0, "BSave0").PerformClick();

                // Both saves must appear as rows of the Part 2 grid.
                Assert.Equal(2, MF0.DEdit2.DGDGL0.Rows.Count);
                using (SQLiteConnection Con0 = new SQLiteConnection("Data Source=DEC.db3;"))
                {
                    Con0.Open();
                    SQLiteDataReader Row0 = new SQLiteCommand("SELECT UNID, PSN, PSNExt, SkipValidate FROM DeclarationsChild " +
                        "ORDER BY RecordID", Con0).ExecuteReader();
                    Assert.True(Row0.Read());
                    // ORDER BY RecordID makes this first row the hand-typed entry, and its
                    // SkipValidate reads 1.
                    Assert.Equal("UN1993 Flammable liquid, n.o.s. (Toluene) RQ 1", string.Join(" ", Enumerable.Range(0, 4).Select(I0 => Row0.GetValue(I0))));
                    // The list entry is found by SkipValidate=0. Converting with InvariantCulture
                    // keeps the quantity's text, 4, independent of the machine's culture.
                    Row0 = new SQLiteCommand("SELECT UNID, PG, PI, QX, QPkg, Qty, QUnit FROM DeclarationsChild " +
                        "WHERE SkipValidate=0", Con0).ExecuteReader();
                    Assert.True(Row0.Read());
                    Assert.Equal("UN1263 II 353 2 Drum, steel, non-removable head (1A1) 4 L", string.Join(" ",
                        Enumerable.Range(0, 7).Select(I0 => Convert.ToString(Row0.GetValue(I0), CultureInfo.InvariantCulture))));
                }
                MF0.Close();
            }
        }

        [Fact]
        public void UnknownUNNumberIsRefused()
        {
            using (new Workplace())
            {
                MainForm MF0 = AddEntry();
                ComboBox UNPSN0 = Workplace.Find<ComboBox>(MF0.DEditDG0, "UNPSNCB0");
                // UN9999 is typed without ticking the manual checkbox, so Save runs the checks on
                // it.
                UNPSN0.Text = "UN9999";
                Assert.StartsWith("Errors have been found.", Workplace.Answering(DialogResult.OK,
                    Workplace.Find<Button>(MF0.DEditDG0, "BSave0").PerformClick));
                // After the refusal, the editor is still the control on the fourth tab page and
                // the grid gains no row.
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
                Workplace.Choose(Workplace.Find<ComboBox>(MF0.DEditDG0, "UNPSNCB0"), "Paint (UN1263)");
                ComboBox PG0 = Workplace.Find<ComboBox>(MF0.DEditDG0, "PackingGroupCB0");
                ComboBox PI0 = Workplace.Find<ComboBox>(MF0.DEditDG0, "PICB0");
                Workplace.Choose(PG0, "II");
                Workplace.Choose(PG0, "I");
                Assert.Equal("I", PG0.Text);
                // With the limited-quantity instruction forbidden for group I, the passenger
                // instruction 351 is the default and Part 1's cargo-only choice stays at index 0.
                Assert.Equal("351", PI0.Text);
                Assert.Equal(0, MF0.DEdit1.CBCargoOnly0.SelectedIndex);

                // Choosing cargo instruction 361 shows a warning, answered with OK, and then
                // switches Part 1's cargo-only choice to index 1.
                Assert.StartsWith("Selecting a cargo only packing instruction", Workplace.Answering(DialogResult.OK,
                    () => Workplace.Choose(PI0, "361")));
                Assert.Equal(1, MF0.DEdit1.CBCargoOnly0.SelectedIndex);
                MF0.Close();
            }
        }
    }
}

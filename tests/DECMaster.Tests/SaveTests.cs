/*
 * Tests of saving declarations, each run in its own Workplace folder. One test fills the edit
 * pages through the main form, saves from Part 3 and reads the declaration back with Review.
 * Another shows that an entry written before its declaration exists is removed when the window
 * closes. The third drives the SQL writers directly and checks that packages and entries marked
 * NoSave keep the ID "0" while the rest are written. Scalar and CountEntries open their own
 * connection to DEC.db3 in the current directory, which Workplace has set to its folder, so they
 * see only what the program committed there.
 */
using System;
using System.Data.SQLite;
using System.Windows.Forms;
using DECMaster;
using Xunit;

namespace DECMaster.Tests
{
    public class SaveTests
    {
        [Fact]
        public void DeclarationSavedFromPart3ReadsBackOnReview()
        {
            using (new Workplace())
            {
                MainForm MF0 = Workplace.AddDeclaration("123-45678901");
                // Adding a declaration opens the edit pages beside the list; the test later uses
                // index 3 for Part 2 and index 4 for Part 3.
                Assert.Equal(5, MF0.DecTabControl0.TabPages.Count);

                // Part 2: the entry editor opens on the first of the list, Acetone (UN1090), 353.
                MF0.DEdit2.AddNewRecord();
                // The editor's save adds the new entry to Part 2's grid, so one row here means the
                // entry reached the declaration's list of entries.
                Workplace.Find<Button>(MF0.DEditDG0, "BSave0").PerformClick();
                Assert.Equal(1, MF0.DEdit2.DGDGL0.Rows.Count);

                // Index 4 is Part 3, which holds the signer's name, the emergency number, the date
                // and the custom text.
                MF0.DecTabControl0.SelectedIndex = 4;
                MF0.DEdit3.TName0.Text = "J. Smith, Shipping Manager";
                MF0.DEdit3.TEmergencyContactNum0.Text = "+1 555 0100";
                // The date is compared later by its date part only, both as the list label
                // formatted yyyy-MM-dd and on review.
                MF0.DEdit3.MCDate0.Value = new DateTime(2026, 3, 2);
                MF0.DEdit3.TCustom0.Text = "Keep upright";
                // Part 3's save writes the whole declaration and closes the edit pages, which
                // leaves two tabs.
                Workplace.Find<Button>(MF0.DEdit3, "BSave0").PerformClick();

                // Back on the list, which now holds the declaration.
                Assert.Equal(2, MF0.DecTabControl0.TabPages.Count);
                Assert.Equal("123-45678901", MF0.DSelection0.LAirwayBill1.Text);
                Assert.Equal("2026-03-02", MF0.DSelection0.LDate1.Text);

                // Review fills all three parts again from the saved declaration, so each check
                // below reads a stored value back.
                MF0.reviewDeclarationToolStripMenuItem.PerformClick();
                Assert.Equal("Acme Chemicals Ltd", MF0.DEdit1.TShipper0.Text);
                Assert.Equal("Globex Corp", MF0.DEdit1.TConsignee0.Text);
                Assert.Equal("YUL", MF0.DEdit1.TDepartAir0.Text);
                Assert.Equal("UN1090", MF0.DEdit2.DGDGL0.Rows[0].Cells["UNID"].Value);
                Assert.Equal("353", MF0.DEdit2.DGDGL0.Rows[0].Cells["PI"].Value);
                Assert.Equal("J. Smith, Shipping Manager", MF0.DEdit3.TName0.Text);
                Assert.Equal("+1 555 0100", MF0.DEdit3.TEmergencyContactNum0.Text);
                Assert.Equal(new DateTime(2026, 3, 2), MF0.DEdit3.MCDate0.Value.Date);
                Assert.Equal("Keep upright", MF0.DEdit3.TCustom0.Text);
                // The flag is true because Part 3 held custom text when it was saved.
                Assert.True(MF0.DSelection0.DP0.GetCustomTextFlag());
                MF0.Close();
            }
        }

        [Fact]
        public void EntriesOfADeclarationNeverSavedGoWhenTheWindowCloses()
        {
            using (new Workplace())
            {
                MainForm MF0 = Workplace.AddDeclaration("123-45678901");
                MF0.DEdit2.AddNewRecord();
                // The entry editor writes the entry at once, under DecID 0 until the declaration
                // is saved.
                Workplace.Find<Button>(MF0.DEditDG0, "BSave0").PerformClick();
                Assert.Equal(1L, CountEntries());
                MF0.Close();
                // The count covers the whole table, so it depends on the fresh database holding no
                // other entries; closing without a save leaves it at zero.
                Assert.Equal(0L, CountEntries());
            }
        }

        [Fact]
        public void PackagesAndEntriesMarkedNoSaveTakeNoOtherID()
        {
            using (new Workplace())
            {
                // The save of the edit pages, and its twin in CleanupSQL.
                foreach (bool Cleanup0 in new[] { false, true })
                {
                    DParent DP0 = new DParent("Declarations", "1");
                    // Record "0" marks a new declaration, the same way StoreDeclaration starts
                    // one.
                    DP0.ChangeRecord("0");
                    // The comma and single quotes in the package text check quoting, and the
                    // template copy below must keep them unchanged.
                    DP0.AddAllInOne("Box A", "Drum, 'steel'", 1);
                    DP0.AddAllInOne("Box B", "Box", 1).NoSave = true;
                    DP0.AddOverPack("OP A", 1, "", "5 'kg'");
                    DP0.AddOverPack("OP B", 1, "", "").NoSave = true;
                    // Acetone builds a new array on each get, so Kept0 and Skipped0 are two
                    // separate entries.
                    DChild Kept0 = Workplace.Acetone[0], Skipped0 = Workplace.Acetone[0];
                    Skipped0.NoSave = true;
                    DP0.AddChild(Kept0);
                    DP0.AddChild(Skipped0);
                    // An empty string from SQLUpdate means the save reported no error.
                    Assert.Equal("", Cleanup0 ? new CleanupSQL(DP0, new DSettings(), new DUsers()).SQLUpdate()
                        : new UpdateSQLite(DP0, new DSettings(), new DUsers()).SQLUpdate());
                    // Items marked NoSave are skipped, so their IDs stay at "0".
                    Assert.Equal("0", DP0.GetAllInOneByName("Box B").GetAllInOneID());
                    Assert.Equal("0", DP0.GetOverPackByName("OP B").GetOID());
                    Assert.Equal("0", Skipped0.GetRecordID());
                    // The kept entry gets its new RecordID and exactly one options row under it.
                    Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM DeclarationsPSNOptions WHERE RecordID=" + Kept0.GetRecordID()));

                    // Make Template copies the package texts as they are.
                    Assert.Equal("", new MakeTempSQLite(DP0, new DSettings(), new DUsers()).SQLToTemplate());
                    Assert.Equal("Drum, 'steel'", Scalar("SELECT APkg FROM TemplatesAllInOne WHERE AName='Box A'"));
                    Assert.Equal("5 'kg'", Scalar("SELECT OPNetQty FROM TemplatesOverPack WHERE OName='OP A'"));
                }

                // An entry inserted on its own, for a template, gets its options row there.
                DChild DC0 = Workplace.Acetone[0];
                // The parent given here only names the Templates table, so the options row goes to
                // TemplatesPSNOptions.
                Assert.Equal("", new CleanupSQL().DChildInsert(DC0, new DParent("Templates", "1")));
                Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM TemplatesPSNOptions WHERE RecordID=" + DC0.GetRecordID()));
            }
        }

        /// <summary>
        /// Returns the first column of the first row; COUNT(*) comes back boxed as a long, which is
        /// why the tests compare it with 1L.
        /// </summary>
        private static object Scalar(string SQL0)
        {
            // The relative data source resolves against the current directory, which is the
            // Workplace folder.
            using (SQLiteConnection Con0 = new SQLiteConnection("Data Source=DEC.db3;"))
            {
                Con0.Open();
                return new SQLiteCommand(SQL0, Con0).ExecuteScalar();
            }
        }

        private static long CountEntries()
        {
            using (SQLiteConnection Con0 = new SQLiteConnection("Data Source=DEC.db3;"))
            {
                Con0.Open();
                return (long)new SQLiteCommand("SELECT COUNT(*) FROM DeclarationsChild", Con0).ExecuteScalar();
            }
        }
    }
}

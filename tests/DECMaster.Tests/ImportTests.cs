/*
 * Checks the import of an older version's data into DEC.db3. MakeOlderVersion builds a source
 * folder holding empty program files, an XML file of package names, an XML file of print settings,
 * and a Dec.mdb written through SQLite with parent and child tables for declarations and
 * templates. The test validates the folder, runs ImportToSQLite with a BackgroundWorker whose
 * progress it records, and calls UpdateSettingsTable. It then reads the results back through
 * DParent, DChild and DSettings and through direct SQL. Finally it adds a child row that cannot be
 * inserted and expects the next import to throw, then deletes Dec.mdb to check the validator's
 * message.
 */
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.IO;
using DECMaster;
using Xunit;

namespace DECMaster.Tests
{
    /// <summary>
    /// Tests ImportToSQLite against an older version's folder built on disk.
    /// </summary>
    public class ImportTests
    {
        /// <summary>
        /// The older version's folder, its Dec.mdb made as the OleDb stand-in reads it: an SQLite
        /// file holding the Access tables.
        /// </summary>
        private static string MakeOlderVersion(string Folder0)
        {
            string Source0 = Path.Combine(Folder0, "older");
            Directory.CreateDirectory(Source0);
            // These files are created empty and are never read here. The validator is later shown
            // to report a missing Dec.mdb by name.
            foreach (string File0 in new[] { "Dec.exe", "DGL.mdb", "spvar.mdb" })
                File.WriteAllText(Path.Combine(Source0, File0), "");
            // The package names of the all-in-one packages, by the parent's OnePackID.
            File.WriteAllText(Path.Combine(Source0, "qty.xml"), "<NewDataSet><qty><RecordID>1</RecordID><Code>Box, fibreboard (4G)</Code></qty>" +
                "<qty><RecordID>2</RecordID><Code>Drum, steel (1A1)</Code></qty></NewDataSet>");
            // The values 380, 350, 320, 340 and 2 are later read back as the top, bottom, left and
            // right margins and the page count of settings row 1.
            File.WriteAllText(Path.Combine(Source0, "Print_Settings_Tbl.xml"),
                "<NewDataSet><Print_Settings_Tbl><Printer>Office Laser</Printer><T>380</T><B>350</B>" +
                "<L>320</L><R>340</R><N>2</N></Print_Settings_Tbl></NewDataSet>");
            // Dec.mdb is written as an SQLite database file, which the import then opens as its
            // source.
            using (SQLiteConnection Con0 = new SQLiteConnection("Data Source=" + Path.Combine(Source0, "Dec.mdb") + ";"))
            {
                Con0.Open();
                // Parent0 and Child0 hold the column lists shared by the Declarations and
                // Templates tables, so both pairs of tables have the same shape.
                string Parent0 = "(DecID INTEGER, ShipperName TEXT, WaybillNum TEXT, ShipRefNum TEXT, Consignee TEXT, " +
                    "DepartAirport TEXT, DestAirport TEXT, CarCheck INTEGER, RadioCheck INTEGER, SROPCheck INTEGER, " +
                    "SROPCheckIDs TEXT, SROPSamples INTEGER, SROPSampleIDs TEXT, ICAO INTEGER, EmergencyContactNum TEXT, " +
                    "NameTitle TEXT, Place TEXT, Fecha TEXT, PurgeFlag INTEGER, CustomTextFlag INTEGER, CustomText TEXT, " +
                    "AllInOne INTEGER, OnePackID INTEGER, OnePackQty INTEGER, OverPack INTEGER)";
                string Child0 = "(DecID INTEGER, UNID TEXT, ProperShippingName TEXT, ClassDivision TEXT, PackingGroup TEXT, " +
                    "QuantityAndPackingType TEXT, PackingInstruction TEXT, Authorization TEXT)";
                // Flags use -1 for true and 0 for false; for example, ICAO -1 in declaration 7
                // comes back as GetICAO() returning true.
                new SQLiteCommand(
                    "CREATE TABLE Declarations_Parent " + Parent0 + "; CREATE TABLE Templates_Parent " + Parent0 + ";" +
                    "CREATE TABLE Declarations_Child " + Child0 + "; CREATE TABLE Templates_Child " + Child0 + ";" +
                    "INSERT INTO Declarations_Parent VALUES (7, 'Acme Chemicals Ltd', '176-1234', 'REF-9', 'Globex Corp', " +
                    "'Montreal', 'London', -1, 0, 0, '', 0, '', -1, '+1 555 0100', 'J. Smith', 'Montreal', '2011-05-04', " +
                    "0, -1, 'Keep upright', -1, 0, 0, -1);" +
                    "INSERT INTO Declarations_Child VALUES (7, 'UN1090', 'Acetone', '3', 'II', '1 Fibreboard box x 5 L', '353', '');" +
                    "INSERT INTO Declarations_Parent VALUES (6, 'Acme Chemicals Ltd', '176-5678', '', 'Umbrella Corp', " +
                    "'Montreal', 'Paris', -1, 0, 0, '', 0, '', -1, '', '', '', '2010-06-01', 0, 0, '', -1, 0, 0, -1);" +
                    "INSERT INTO Declarations_Child VALUES (6, 'UN1263', 'Paint', '3', 'II', '2 Fibreboard box x 4 L', '353', '');" +
                    "INSERT INTO Declarations_Child VALUES (6, 'UN1263', 'Paint', '3', 'II', '1 Drum x 5', '353', '');" +
                    // An all-in-one package (AllInOne 0) in drum 2, its entry's quantity a single word.
                    "INSERT INTO Declarations_Parent VALUES (5, 'Acme Chemicals Ltd', '176-9999', '', 'Hooli', " +
                    "'Montreal', 'Paris', -1, 0, 0, '', 0, '', -1, '', '', '', '2009-06-01', 0, 0, '', 0, 2, 1, -1);" +
                    "INSERT INTO Declarations_Child VALUES (5, 'UN1090', 'Acetone', '3', 'II', '5', '353', '');" +
                    "INSERT INTO Templates_Parent VALUES (3, 'Acme Chemicals Ltd', '', '', 'Initech', " +
                    "'Montreal', 'Paris', -1, 0, 0, '', 0, '', 0, '+1 555 0199', 'A. Lee', '', '2012-01-10', " +
                    "0, -1, '', -1, 0, 0, -1);" +
                    "INSERT INTO Templates_Child VALUES (3, 'UN1993', 'Flammable liquid, n.o.s. (Ethanol)', '3', 'III', " +
                    "'2 Jerrican x 10 L', '355', '');", Con0).ExecuteNonQuery();
            }
            return Source0;
        }

        [Fact]
        public void OlderVersionDataIsImportedIntoANewDecDb()
        {
            using (Workplace Place0 = new Workplace())
            {
                // A declaration stored before the import. The count of three below shows it does
                // not survive.
                Workplace.StoreDeclaration("Replaced Ltd", "000-0", Workplace.Acetone);
                string Source0 = MakeOlderVersion(Place0.Folder0);
                // An empty string means the folder passed. Errors come back as text, as the last
                // check shows.
                Assert.Equal("", ImportToSQLite.ValidateSourcePath(Source0));

                BackgroundWorker BGW0 = new BackgroundWorker { WorkerReportsProgress = true };
                int Progress0 = 0;
                BGW0.ProgressChanged += (Sender0, E0) => Progress0 = E0.ProgressPercentage;
                // The import runs inside the constructor, called on this thread, and the last
                // progress it reports must be 100.
                new ImportToSQLite(Source0, BGW0);
                Assert.Equal(100, Progress0);
                // As after each import from the main window.
                ImportToSQLite.UpdateSettingsTable();

                // Loads the declaration with the latest filing date of the three, which is DecID 7
                // in the source.
                DParent Dec0 = new DParent("Declarations", "1");
                // Three rows, matching the three imported declarations: the earlier declaration
                // was replaced, not kept.
                Assert.Equal(3, Dec0.GetMainListByNames("ASC").Rows.Count);
                Assert.Equal("Acme Chemicals Ltd", Dec0.GetShipper());
                Assert.Equal("176-1234", Dec0.GetAirWayBillNo());
                Assert.Equal("REF-9", Dec0.GetShipRefNum());
                Assert.Equal("Globex Corp", Dec0.GetConsignee());
                Assert.Equal("London", Dec0.GetDestAir());
                Assert.Equal("J. Smith", Dec0.GetName());
                Assert.Equal("2011-05-04", Dec0.GetDateFiledFormatted());
                Assert.True(Dec0.GetICAO());
                Assert.Equal("Keep upright", Dec0.GetCustomText());
                DChild Entry0 = (DChild)Assert.Single(Dec0.GetDGEntryArray());
                Assert.Equal("UN1090", Entry0.GetUNID());
                Assert.Equal("Acetone", Entry0.GetPSNFormat());
                Assert.Equal("II", Entry0.GetPG());
                // The text "1 Fibreboard box x 5 L" is split into the count 1, the package
                // "Fibreboard box", the amount 5 and the unit "L".
                Assert.Equal(1, Entry0.GetQX());
                Assert.Equal("Fibreboard box", Entry0.GetQPkg());
                Assert.Equal(5m, Entry0.GetQty());
                Assert.Equal("L", Entry0.GetQUnit());
                Assert.Equal("353", Entry0.GetPI());

                DParent Template0 = new DParent("Templates", "1");
                Assert.Equal("Initech", Template0.GetConsignee());
                Assert.Equal("A. Lee", Template0.GetName());
                DChild Entry1 = (DChild)Assert.Single(Template0.GetDGEntryArray());
                // The parenthesised part of "Flammable liquid, n.o.s. (Ethanol)" becomes the
                // technical name, and the PSN keeps the space that stood before it.
                Assert.Equal("Flammable liquid, n.o.s. ", Entry1.GetPSN());
                Assert.Equal("Ethanol", Entry1.GetTechName());
                // "2 Jerrican x 10 L" yields the amount 10.
                Assert.Equal(10m, Entry1.GetQty());

                DSettings Settings0 = new DSettings("1");
                Assert.Equal("Office Laser", Settings0.GetPrinter());
                Assert.Equal(380, Settings0.GetTopMargin());
                Assert.Equal(350, Settings0.GetBottomMargin());
                Assert.Equal(320, Settings0.GetLeftMargin());
                Assert.Equal(340, Settings0.GetRightMargin());
                Assert.Equal(2, Settings0.GetNumberPages());
                using (SQLiteConnection Con0 = new SQLiteConnection("Data Source=DEC.db3;"))
                {
                    Con0.Open();
                    // User 1, whose settings were read above, has the LoginID DefaultUser after
                    // the import.
                    Assert.Equal("DefaultUser", new SQLiteCommand("SELECT LoginID FROM Users WHERE UserID=1", Con0).ExecuteScalar());
                    // One options row for each entry, of either declaration.
                    Assert.Equal(4L, new SQLiteCommand("SELECT COUNT(*) FROM DeclarationsPSNOptions", Con0).ExecuteScalar());
                    // Together with the count of 4, this shows that each of the four entries (one
                    // of declaration 7, two of 6, one of 5) has its own options row.
                    Assert.Equal(0L, new SQLiteCommand("SELECT COUNT(*) FROM DeclarationsChild WHERE RecordID NOT IN " +
                        "(SELECT RecordID FROM DeclarationsPSNOptions)", Con0).ExecuteScalar());
                    // OnePackID 2 of declaration 5 picks the qty.xml record with RecordID 2, so
                    // the package name comes from that file.
                    Assert.Equal("Drum, steel (1A1)", new SQLiteCommand("SELECT APkg FROM DeclarationsAllInOne", Con0).ExecuteScalar());
                    // These are the entry "1 Drum x 5" of declaration 6 and the bare "5" of
                    // declaration 5: neither has a unit, so QUnit is empty.
                    Assert.Equal(2L, new SQLiteCommand("SELECT COUNT(*) FROM DeclarationsChild WHERE Qty=5 AND QUnit=''", Con0).ExecuteScalar());
                }

                // An entry that breaks its insert stops the import with its own error.
                using (SQLiteConnection Con0 = new SQLiteConnection("Data Source=" + Path.Combine(Source0, "Dec.mdb") + ";"))
                {
                    Con0.Open();
                    // "5L" has no space between amount and unit. The next import must fail on this
                    // row with an error that names the text.
                    new SQLiteCommand("INSERT INTO Templates_Child VALUES (3, 'UN1993', 'Ethanol', '3', 'II', '1 Drum x 5L', '355', '')", Con0).ExecuteNonQuery();
                }
                // ThrowsAny also accepts any type derived from DbException.
                Assert.Contains("5L", Assert.ThrowsAny<System.Data.Common.DbException>(() => new ImportToSQLite(Source0, BGW0)).Message);

                File.Delete(Path.Combine(Source0, "Dec.mdb"));
                // With Dec.mdb gone, validation returns an error text that starts with a newline.
                Assert.Equal("\nError: Dec.mdb not found.", ImportToSQLite.ValidateSourcePath(Source0));
            }
        }
    }
}

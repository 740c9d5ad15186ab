/*
 * Converts the data of an installed program from its Access databases and XML files into fresh
 * SQLite files in the current working directory: DEC.db3 always, and DGL.db3 when ImportDGL is
 * set. The constructor drives the whole run in order. It reads the XML lookups, opens the Access
 * sources through Jet OLEDB, recreates and opens the SQLite targets, creates their tables, copies
 * the rows, reports progress to a BackgroundWorker and closes every connection. All instance
 * methods share the connection fields and the two DataSets, and the ImportDGL flag gates every
 * reference step. Most copy steps run inside a SQLite transaction and, on failure, roll back,
 * close all connections and rethrow. Static helpers locate and check the installation folder and
 * add a column to an existing DEC.db3.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;

namespace DECMaster
{
    public class ImportToSQLite
    {
        /// <summary>
        /// Access source for the reference data, opened on DGL.mdb; it is created only when
        /// ImportDGL is set, so it is null otherwise.
        /// </summary>
        private GARDATRA.IXTADORDatabaseAccess GARDATRA_OUT1;
        /// <summary>
        /// Access source for the user data, opened on Dec.mdb; ImportUserTables reads the parent
        /// rows from it and InsertUserChildTables reads the child rows.
        /// </summary>
        private GARDATRA.IXTADORDatabaseAccess GARDATRA_OUT2;
        /// <summary>
        /// Access source opened on spvar.mdb, feeding the PIVar, VName, Variations and SP tables of
        /// the reference target; null unless ImportDGL is set.
        /// </summary>
        private GARDATRA.IXTADORDatabaseAccess GARDATRA_OUT3;

        /// <summary>
        /// SQLite target for DGL.db3; CreateDatabases opens it only when ImportDGL is set, even
        /// though CreateEmpty always constructs it.
        /// </summary>
        private GARDATRA.IXTADORDatabaseSQLite GARDATRA_IN1;
        /// <summary>
        /// SQLite target for DEC.db3; it is created and opened in every run and receives every user
        /// table.
        /// </summary>
        private GARDATRA.IXTADORDatabaseSQLite GARDATRA_IN2;

        /// <summary>
        /// Rows read from qty.xml; table 0 supplies the Packages rows and the package codes that
        /// GetPackageName looks up by RecordID.
        /// </summary>
        private DataSet DS0;
        /// <summary>
        /// Rows read from Print_Settings_Tbl.xml; it keeps no tables when that file is missing, and
        /// ImportUserTables then writes default printer settings.
        /// </summary>
        private DataSet DS1;
        /// <summary>
        /// Gates the reference conversion; both constructors leave it false, and every use of the
        /// DGL and spvar fields checks it first.
        /// </summary>
        private Boolean ImportDGL;

        /// <summary>
        /// Runs the whole conversion before it returns, reporting 10 once the tables exist and 100
        /// at the end through BGW0. ReportProgress throws InvalidOperationException unless BGW0 has
        /// WorkerReportsProgress set. SourcePath0 is the installation folder, such as the one
        /// GetSourcePath returns.
        /// </summary>
        public ImportToSQLite(string SourcePath0, System.ComponentModel.BackgroundWorker BGW0)
        {
            // With ImportDGL false, only DEC.mdb is opened and only DEC.db3 is rebuilt.
            // GARDATRA_OUT1, GARDATRA_OUT3 and GARDATRA_IN1 stay null. Every later use of them is
            // guarded by the same flag. DS0 is read either way: the all-in-one packages of the
            // user tables take their names from it.
            ImportDGL = false;

            DS0 = new DataSet();
            // ReadXml throws when qty.xml is missing, which aborts the constructor before any
            // database is touched; ValidateSourcePath reports that case beforehand.
            DS0.ReadXml(System.IO.Path.Combine(SourcePath0, "qty.xml")); //contains valid qty units and package type abbreviations
 
            DS1 = new DataSet();

            // A missing or unreadable settings file is swallowed here and leaves DS1 with no
            // tables; the Settings insert then falls back to its defaults.
            try
            {
                //Some systems don't have a Print_Settings_Tbl.xml file.
                DS1.ReadXml(System.IO.Path.Combine(SourcePath0, "Print_Settings_Tbl.xml"));
            }
            catch (Exception e0)
            {
                e0.ToString(); //debug only
            }

            //Option for control of migration of reference database.
            if (ImportDGL)
            {
                GARDATRA_OUT1 = new GARDATRA.IXTADORDatabaseAccess("DGL");
                GARDATRA_IN1 = new GARDATRA.IXTADORDatabaseSQLite("DGL");
                GARDATRA_OUT3 = new GARDATRA.IXTADORDatabaseAccess("spvar");
            }
            GARDATRA_OUT2 = new GARDATRA.IXTADORDatabaseAccess("DEC");
            GARDATRA_IN2 = new GARDATRA.IXTADORDatabaseSQLite("DEC");

            if (ImportDGL)
            {
                GARDATRA_OUT1.SetConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                    + SourcePath0 + "\\DGL.mdb").Open();
                GARDATRA_OUT3.SetConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                    + SourcePath0 + "\\spvar.mdb").Open();
            }
            // Path.Combine adds a separator only when SourcePath0 lacks one, so this works whether
            // or not the path ends in the backslash that GetSourcePath gives.
            GARDATRA_OUT2.SetConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                    + System.IO.Path.Combine(SourcePath0, "Dec.mdb")).Open();

            // Order matters here. CreateDatabases opens the SQLite connections that CreateTables
            // and ImportData write through, and CloseAll must come last.
            CreateDatabases();
            CreateTables();

            BGW0.ReportProgress(10);

            // ImportUserTables reports its own progress from its row counters, starting near 0.
            // After the 10 above, the bar can therefore drop back before it rises.
            ImportData(BGW0);

            BGW0.ReportProgress(100);

            // Reached only when no step threw. The catch blocks of the copy steps close the
            // connections themselves before they rethrow.
            CloseAll();
        }

        /// <summary>
        /// Leaves every field null and ImportDGL false. CreateEmpty works from this state: it
        /// builds its own SQLite targets and opens no Access source.
        /// </summary>
        public ImportToSQLite()
        {
            //do nothing
        }

        /**Function creates empty tables for source operations.*/
        public void CreateEmpty()
        {
            // Both targets are constructed, but with ImportDGL false CreateDatabases neither
            // recreates nor opens DGL.db3, so only DEC.db3 is replaced with an empty schema.
            GARDATRA_IN1 = new GARDATRA.IXTADORDatabaseSQLite("DGL");
            GARDATRA_IN2 = new GARDATRA.IXTADORDatabaseSQLite("DEC");

            // Any existing DEC.db3 in the working directory is deleted first, so calling this
            // discards its user data.
            CreateDatabases();
            CreateTables();
            // DGL.db3 is opened only when it is rebuilt, as in CloseAll.
            if (ImportDGL)
            {
                GARDATRA_IN1.CloseConnection();
            }
            GARDATRA_IN2.CloseConnection();
        }

        /// <summary>
        /// Adds the DecFormType column, which CreateUserTables does not create, to the Settings
        /// table of an existing DEC.db3 in the working directory. Once the column exists, the probe
        /// succeeds and a later call changes nothing.
        /// </summary>
        public static void UpdateSettingsTable()
        {
            GARDATRA.IXTADORDatabaseSQLite GARDATRA_IN2 = new GARDATRA.IXTADORDatabaseSQLite("DEC");
            GARDATRA_IN2.SetConnection("Data Source=DEC.db3;").Open();

            // The probe select serves as the column test: any exception from it, not only a
            // missing column, is taken to mean the column is absent.
            try
            {
                string SQLString = "SELECT DecFormType FROM Settings;";
                GARDATRA_IN2.Return1Record(SQLString, "DecFormType");
            }
            catch (Exception e0)
            {
                e0.ToString();
                // With DEFAULT 0, every existing Settings row reads 0 in the new column.
                string SQLString = "ALTER TABLE Settings ADD COLUMN DecFormType INTEGER DEFAULT 0;";
                GARDATRA_IN2.ExecuteSQLStatement(SQLString);
            }
            GARDATRA_IN2.CloseConnection();
        }

        /**Check if all required database tables exist in the chosen \program files\dec 
         * directory path*/
        public static string ValidateSourcePath(string SourcePath0)
        {
            // Collects one message per missing file; an empty result means all five files were
            // found.
            StringBuilder SB0 = new StringBuilder();

            if (!System.IO.File.Exists(System.IO.Path.Combine(SourcePath0, "Dec.exe")))
            {
                SB0.Append("\nError: Dec.exe not found.");
            }

            if (!System.IO.File.Exists(System.IO.Path.Combine(SourcePath0, "Dec.mdb")))
            {
                SB0.Append("\nError: Dec.mdb not found.");
            }

            // DGL.mdb and spvar.mdb are required here even though the constructor opens them only
            // when ImportDGL is set.
            if (!System.IO.File.Exists(System.IO.Path.Combine(SourcePath0, "DGL.mdb")))
            {
                SB0.Append("\nError: DGL.mdb not found.");
            }

            if (!System.IO.File.Exists(System.IO.Path.Combine(SourcePath0, "spvar.mdb")))
            {
                SB0.Append("\nError: spvar.mdb not found.");
            }

            if (!System.IO.File.Exists(System.IO.Path.Combine(SourcePath0, "qty.xml")))
            {
                SB0.Append("\nError: qty.xml not found.");
            }

            return SB0.ToString();
        }

        /**Traverse drives to locate the DEC program directory. Determine whether
         * the paths exists on any drive*/
        public static string GetSourcePath()
        {
            // Drive letters are tried in alphabetical order and the first hit wins, so A: and B:
            // are probed before C:.
            string[] Drives = {
                                  "A:", "B:", "C:", "D:", "E:", "F:",
                                  "G:", "H:", "I:", "J:", "K:", "L:",
                                  "M:", "N:", "O:", "P:", "Q:", "R:",
                                  "S:", "T:", "U:", "V:", "W:", "X:",
                                  "Y:", "Z:"
                              };

			// Both candidates end in a backslash, so the returned folder does too, and file names
			// can be appended to it directly.
			string Path4_32 = "\\Program Files\\IXTADOR\\Dec Master\\2005\\2.0\\";
			string Path4_32_2 = "\\Program Files (x86)\\IXTADOR\\Dec Master\\2005\\2.0\\";

            foreach (string Drive in Drives)
            {
                // File.Exists returns false instead of throwing for a drive letter that does not
                // exist or is not ready, so the loop needs no error handling. On each drive,
                // Program Files is checked before Program Files (x86).
                if (System.IO.File.Exists(Drive + Path4_32 + "Dec.exe"))
                {
                    return Drive + Path4_32;
                }

                else if (System.IO.File.Exists(Drive + Path4_32_2 + "Dec.exe"))
                {
                    return Drive + Path4_32_2;
                }
            }
            // Means no installation was found on any drive. Passed on as it is, Path.Combine in
            // ValidateSourcePath would check the files relative to the working directory.
            return "";
        }

        //Closes both input and output connections for the conversion
        private void CloseAll()
        {
            // Mirrors the open calls: the reference connections are closed only under the same
            // flag that opened them, because they are null otherwise.
            if (ImportDGL)
            {
                GARDATRA_OUT1.CloseConnection();
                GARDATRA_IN1.CloseConnection();
                GARDATRA_OUT3.CloseConnection();
            }

            GARDATRA_OUT2.CloseConnection();
            GARDATRA_IN2.CloseConnection();
        }

        //Creates the output .db3 files that are blank
        private void CreateDatabases()
        {
            // The reference file is deleted only when it is about to be rebuilt, so with ImportDGL
            // false an existing DGL.db3 is left as it is.
            if (System.IO.File.Exists("DGL.db3") && ImportDGL)
            {
                System.IO.File.Delete("DGL.db3");
            }
            // Removing the old DEC.db3 first makes every run start from empty tables, so rerunning
            // the import does not duplicate rows.
            if (System.IO.File.Exists("DEC.db3"))
            {
                System.IO.File.Delete("DEC.db3");
            }

            if (ImportDGL)
            {
                SQLiteConnection.CreateFile("DGL.db3");
            }
            SQLiteConnection.CreateFile("DEC.db3");

            if (ImportDGL)
            {
                GARDATRA_IN1.SetConnection("Data Source=DGL.db3;").Open();
            }
            // The relative Data Source resolves against the working directory, where the files
            // were just created.
            GARDATRA_IN2.SetConnection("Data Source=DEC.db3;").Open();
        }

        //Creates tables for the respective output reference, then user databases
        private void CreateTables()
        {
            if (ImportDGL)
            {
                CreateReferenceTables();
            }

            CreateUserTables();
        }

        /// <summary>
        /// When enabled, the reference tables are filled before the user tables; both steps depend
        /// on the connections opened in CreateDatabases.
        /// </summary>
        private void ImportData(System.ComponentModel.BackgroundWorker BGW0)
        {
            if (ImportDGL)
            {
                ImportReferenceTables(BGW0);
            }

            ImportUserTables(BGW0);
        }

        //creates tables for use in new reference database
        private void CreateReferenceTables()
        {
            // A failure while creating the reference tables rolls back this transaction, closes
            // every connection and rethrows, which aborts the constructor.
            SQLiteTransaction CT0 =
                (SQLiteTransaction)GARDATRA_IN1.ReturnConnection().BeginTransaction();
            try
            {
                // An INTEGER PRIMARY KEY column is an alias of the SQLite rowid, so inserts that
                // omit RecordID get a new ascending number.
                string SQLString = "CREATE TABLE DGL(RecordID INTEGER PRIMARY KEY ASC, " +
                "PSNSort TEXT," +
                "ColumnA TEXT, ColumnB TEXT, ColumnBExt TEXT, ColumnC TEXT, ColumnD TEXT, " +
                "ColumnE TEXT, ColumnF TEXT, ColumnG TEXT, ColumnH TEXT, ColumnI TEXT, " +
                "ColumnJ TEXT, ColumnK TEXT, ColumnL TEXT, ColumnM TEXT, ColumnN TEXT);";
                GARDATRA_IN1.ExecuteSQLStatement(SQLString);

                // IATAVer receives one fixed row in ImportReferenceTables.
                SQLString = "CREATE TABLE IATAVer(IAID INTEGER PRIMARY KEY ASC, " +
                "Version INTEGER, TableName TEXT, ExpireDate DATE);";
                GARDATRA_IN1.ExecuteSQLStatement(SQLString);

                SQLString = "CREATE TABLE Articles(AID INTEGER PRIMARY KEY ASC, UNID TEXT);";
                GARDATRA_IN1.ExecuteSQLStatement(SQLString);

                // Packages is filled from qty.xml, not from the Access files.
                SQLString = "CREATE TABLE Packages(PackID INTEGER PRIMARY KEY ASC, PCode TEXT, " +
                "PText TEXT, PValue TEXT);";
                GARDATRA_IN1.ExecuteSQLStatement(SQLString);

                // PIVar, VName, Variations and SP are filled from spvar.mdb.
                SQLString = "CREATE TABLE PIVar(ID INTEGER PRIMARY KEY ASC, PI TEXT, " +
                "VCodeList TEXT);";
                GARDATRA_IN1.ExecuteSQLStatement(SQLString);

                SQLString = "CREATE TABLE VName(ID INTEGER PRIMARY KEY ASC, VCode TEXT, " +
                "VName TEXT);";
                GARDATRA_IN1.ExecuteSQLStatement(SQLString);

                SQLString = "CREATE TABLE Variations(ID INTEGER PRIMARY KEY ASC, VCode TEXT, " +
                "VText TEXT);";
                GARDATRA_IN1.ExecuteSQLStatement(SQLString);

                SQLString = "CREATE TABLE SP(SPID INTEGER PRIMARY KEY ASC, SPCode TEXT, " +
                "SPText TEXT);";
                GARDATRA_IN1.ExecuteSQLStatement(SQLString);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                CT0.Rollback();
                CloseAll();
                throw;
            }

            CT0.Commit();
        }

        //creates tables for use in new user databases
        private void CreateUserTables()
        {
            // Creates the user schema on the DEC connection; a failure rolls back, closes all
            // connections and rethrows.
            SQLiteTransaction CT0 =
                (SQLiteTransaction)GARDATRA_IN2.ReturnConnection().BeginTransaction();

            try
            {
                String SQLString = "CREATE TABLE Users(UserID INTEGER PRIMARY KEY ASC, LoginID TEXT, " +
                    "Pass TEXT, FName TEXT, MName TEXT, LName TEXT, Title TEXT, Company TEXT, " +
                    "Email TEXT, Address TEXT, City TEXT, State TEXT, Zip TEXT, Phone TEXT, " +
                    "Fax TEXT);";
                GARDATRA_IN2.ExecuteSQLStatement(SQLString);

                // Settings gets no DecFormType column here; UpdateSettingsTable adds it afterwards
                // to a DEC.db3 built by this class.
                SQLString = "CREATE TABLE Settings(SID INTEGER PRIMARY KEY ASC,UserID INTEGER, " +
                    "IATAVer INTEGER, SPVarNotify INTEGER, Printer TEXT, T INTEGER, B INTEGER, " +
                    "L INTEGER, R INTEGER, N INTEGER, ShowLogo INTEGER);";
                GARDATRA_IN2.ExecuteSQLStatement(SQLString);

                // DeclarationsParent and TemplatesParent have identical columns, as does each
                // Declarations and Templates pair below. ImportUserTables writes both parents with
                // the same column list, and InsertUserChildTables builds the table names from the
                // prefix alone.
                SQLString = "CREATE TABLE DeclarationsParent(DecID INTEGER PRIMARY KEY ASC, " +
                    "UserID INTEGER, IATAVer INTEGER, ShipperName TEXT, WaybillNum TEXT, " +
                    "ShipRefNum TEXT, Consignee TEXT, DepartAirport TEXT, DestAirport TEXT, " +
                    "CargoCheck INTEGER, RadioCheck INTEGER, SROPCheck INTEGER, " +
                    "SROPCheckIDs TEXT, SROPSampleCheck INTEGER, SROPSampleIDs TEXT, " +
                    "OxyGenCheck INTEGER, InfectiousCheck INTEGER, FireworkCheck INTEGER, " +
                    "FireWorkRef TEXT, ViscousFlammCheck INTEGER, ViscousFlammID TEXT, " +
                    "Lith1BCheck INTEGER, ContactName TEXT, ContactPhone TEXT, " +
                    "ICAOCheck INTEGER, EmergencyContactNum TEXT, NameTitle TEXT, " +
                    "Place TEXT, DateFiled DATE, PurgeFlag INTEGER, CustomTextFlag INTEGER, " +
                    "CustomText TEXT, InternationalDateCheck INTEGER);";
                GARDATRA_IN2.ExecuteSQLStatement(SQLString);

                SQLString = "CREATE TABLE TemplatesParent(DecID INTEGER PRIMARY KEY ASC, " +
                    "UserID INTEGER, IATAVer INTEGER, ShipperName TEXT, WaybillNum TEXT, " +
                    "ShipRefNum TEXT, Consignee TEXT, DepartAirport TEXT, DestAirport TEXT, " +
                    "CargoCheck INTEGER, RadioCheck INTEGER, SROPCheck INTEGER, " +
                    "SROPCheckIDs TEXT, SROPSampleCheck INTEGER, SROPSampleIDs TEXT, " +
                    "OxyGenCheck INTEGER, InfectiousCheck INTEGER, FireworkCheck INTEGER, " +
                    "FireWorkRef TEXT, ViscousFlammCheck INTEGER, ViscousFlammID TEXT, " +
                    "Lith1BCheck INTEGER, ContactName TEXT, ContactPhone TEXT, " +
                    "ICAOCheck INTEGER, EmergencyContactNum TEXT, NameTitle TEXT, " +
                    "Place TEXT, DateFiled DATE, PurgeFlag INTEGER, CustomTextFlag INTEGER, " +
                    "CustomText TEXT, InternationalDateCheck INTEGER);";
                GARDATRA_IN2.ExecuteSQLStatement(SQLString);

                // SQLite column names ignore case, so the SKipValidate column here accepts the
                // SkipValidate name used by the child inserts.
                SQLString = "CREATE TABLE DeclarationsChild(RecordID INTEGER PRIMARY KEY ASC, " +
                    "DecID INTEGER, AllInOneID INTEGER, OverPackID INTEGER, UNID TEXT, " +
                    "PSN TEXT, TechName TEXT, PSNExt TEXT, ClassDiv TEXT, PG TEXT, QX INTEGER, " +
                    "QPkg TEXT, Qty REAL, QUnit TEXT, QExt TEXT, PI TEXT, Auth TEXT, " +
                    "SKipValidate INTEGER, IATAVer INTEGER);";
                GARDATRA_IN2.ExecuteSQLStatement(SQLString);

                SQLString = "CREATE TABLE TemplatesChild(RecordID INTEGER PRIMARY KEY ASC, " +
                    "DecID INTEGER, AllInOneID INTEGER, OverPackID INTEGER, UNID TEXT, " +
                    "PSN TEXT, TechName TEXT, PSNExt TEXT, ClassDiv TEXT, PG TEXT, " +
                    "QX INTEGER, QPkg TEXT, Qty REAL, QUnit TEXT, QExt TEXT, PI TEXT, " +
                    "Auth TEXT, SkipValidate INTEGER, IATAVer INTEGER);";
                GARDATRA_IN2.ExecuteSQLStatement(SQLString);

                // Each PSNOptions row points at a child row through RecordID;
                // InsertUserChildTables adds one per child.
                SQLString = "CREATE TABLE DeclarationsPSNOptions(PSNOptID INTEGER PRIMARY KEY ASC, " +
                    "RecordID INTEGER, Mixture INTEGER, Solution INTEGER, Waste INTEGER, " +
                    "Salvage INTEGER, Molten INTEGER);";
                GARDATRA_IN2.ExecuteSQLStatement(SQLString);

                SQLString = "CREATE TABLE TemplatesPSNOptions(PSNOptID INTEGER PRIMARY KEY ASC, " +
                    "RecordID INTEGER, Mixture INTEGER, Solution INTEGER, Waste INTEGER, " +
                    "Salvage INTEGER, Molten INTEGER);";
                GARDATRA_IN2.ExecuteSQLStatement(SQLString);

                // OverPack and AllInOne rows belong to a parent through DecID. Child rows point
                // back at them through OverPackID and AllInOneID, with 0 for none.
                SQLString = "CREATE TABLE DeclarationsOverPack(OID INTEGER PRIMARY KEY ASC, " +
                    "DecID INTEGER, OName TEXT, OQty INTEGER, OIDMarks TEXT, OPNetQty TEXT);";
                GARDATRA_IN2.ExecuteSQLStatement(SQLString);

                SQLString = "CREATE TABLE DeclarationsAllInOne(AllInOneID INTEGER PRIMARY KEY ASC, " +
                    "DecID INTEGER, AName TEXT, APkg TEXT, AQty INTEGER);";
                GARDATRA_IN2.ExecuteSQLStatement(SQLString);

                SQLString = "CREATE TABLE TemplatesOverPack(OID INTEGER PRIMARY KEY ASC, " +
                    "DecID INTEGER, OName TEXT, OQty INTEGER, OIDMarks TEXT, OPNetQty TEXT);";
                GARDATRA_IN2.ExecuteSQLStatement(SQLString);

                SQLString = "CREATE TABLE TemplatesAllInOne(AllInOneID INTEGER PRIMARY KEY ASC, " +
                    "DecID INTEGER, AName TEXT, APkg TEXT, AQty INTEGER);";
                GARDATRA_IN2.ExecuteSQLStatement(SQLString);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                CT0.Rollback();
                CloseAll();
                throw;
            }
            CT0.Commit();
        }

        //Parse the PSN on the reference table
        private string ColumnBPSN(string ColB0)
        {
            // Reference ColumnB holds the name and an optional extension separated by a backtick,
            // and this keeps the part before the first one. Example: Acetone`solution gives
            // Acetone. A value without a backtick is returned trimmed as a whole.
            if (ColB0.IndexOf("`") == -1)
            {
                return ColB0.Trim();
            }
            else
            {
                // Trimming happens before the split, so a space just before the backtick stays at
                // the end of the result.
                return ColB0.Trim().Split('`')[0];
            }
        }

        //Parse the PSN Extension
        private string ColumnBEXT(string ColB0)
        {
            // Returns the text after the first backtick, or an empty string when there is none.
            // Acetone`solution gives solution, and a`b`c gives only b.
            if (ColB0.IndexOf("`") == -1)
            {
                return "";
            }
            else
            {
                return ColB0.Trim().Split('`')[1];
            }
        }

        //populates tables in new reference database
        private void ImportReferenceTables(System.ComponentModel.BackgroundWorker BGW0)
        {
            // Source rows are read in PSNSort order, so the new RecordID values follow that order.
            StringBuilder SQLString = new StringBuilder("SELECT * FROM HMT ORDER BY PSNSort ASC");
            DataTable DT0 = GARDATRA_OUT1.GetDataSet(SQLString.ToString()).Tables[0];
            // All DGL rows go into one transaction, committed once after the loop.
            SQLiteTransaction CT0 = (SQLiteTransaction)GARDATRA_IN1.BeginTransaction();

            try
            {
                foreach (DataRow DR0 in DT0.Rows)//for each record in the DGL table
                {
                    // For each row, PSNSort is recomputed from ColumnB by the static PSNSort
                    // method rather than copied, and ColumnB is split into ColumnB and ColumnBExt.
                    SQLString = new StringBuilder("INSERT INTO DGL (PSNSort, ");
                    //inserts all records
                    SQLString.Append("ColumnA, ColumnB, ColumnBExt, ");
                    SQLString.Append("ColumnC, ColumnD, ColumnE, ColumnF, ColumnG, ColumnH, ");
                    SQLString.Append("ColumnI, ColumnJ, ColumnK, ColumnL, ColumnM, ColumnN) VALUES ('");
                    SQLString.Append(PSNSort(DR0["ColumnB"].ToString())).Append("','");
                    SQLString.Append(DR0["ColumnA"]).Append("','");
                    // Single quotes in the name and extension are doubled because these values are
                    // placed inside quoted SQL literals; a'b is written as a''b.
                    SQLString.Append(ColumnBPSN(DR0["ColumnB"].ToString()).Replace("'", "''")).Append("','");
                    SQLString.Append(ColumnBEXT(DR0["ColumnB"].ToString()).Replace("'", "''")).Append("','");
                    SQLString.Append(DR0["ColumnC"]).Append("','").Append(DR0["ColumnD"]).Append("','");
                    SQLString.Append(DR0["ColumnF"]).Append("','").Append(DR0["ColumnE"]).Append("','");
                    SQLString.Append(DR0["ColumnG"]).Append("','").Append(DR0["ColumnH"]).Append("','");
                    SQLString.Append(DR0["ColumnI"]).Append("','").Append(DR0["ColumnJ"]).Append("','");
                    SQLString.Append(DR0["ColumnK"]).Append("','").Append(DR0["ColumnL"]).Append("','");
                    SQLString.Append(DR0["ColumnM"]).Append("','").Append(DR0["ColumnN"]).Append("');");

                    GARDATRA_IN1.ExecuteSQLStatement(SQLString.ToString(), CT0);
                }
            }
            catch (Exception e0)
            {
                e0.ToString();
                CT0.Rollback();
                CloseAll();
                throw;
            }
            CT0.Commit();

            //Articles
            SQLString = new StringBuilder("SELECT * FROM Articles ORDER BY AID ASC;");
            // Articles keeps only UNID. AID is assigned afresh, in the source's AID order, so the
            // numbering follows the Access order.
            DT0 = GARDATRA_OUT1.GetDataSet(SQLString.ToString()).Tables[0];
            CT0 = (SQLiteTransaction)GARDATRA_IN1.BeginTransaction();

            try
            {
                foreach (DataRow DR0 in DT0.Rows)
                {
                    SQLString = new StringBuilder("INSERT INTO Articles (UNID) VALUES ('");
                    SQLString.Append(DR0["UNID"]).Append("');");
                    GARDATRA_IN1.ExecuteSQLStatement(SQLString.ToString(), CT0);
                }
            }
            catch (Exception e0)
            {
                e0.ToString();
                CT0.Rollback();
            }
            CT0.Commit();

            //IATAVer: caution. if the IATAVersion expires as is, the qty tables may not load
            CT0 = (SQLiteTransaction)GARDATRA_IN1.BeginTransaction();
            try
            {
                GARDATRA_IN1.ExecuteSQLStatement(
                "INSERT INTO IATAVer (Version, TableName, ExpireDate) VALUES (57, 'DGL','2017-01-01 12:00:00');", CT0);
            }
            catch (Exception e0)
            {
                e0.ToString();
                CT0.Rollback();
                CloseAll();
                throw;
            }

            CT0.Commit();

            //Packages
            CT0 = (SQLiteTransaction)GARDATRA_IN1.BeginTransaction();

            try
            {
                // One Packages row is written per qty.xml row, in the file's order.
                foreach (DataRow DR0 in DS0.Tables[0].Rows)
                {
                    SQLString = new StringBuilder(
                        "INSERT INTO Packages (PCode, PText, PValue) VALUES ('");

                    //Code+Description needs to be parsed. May have no parenthases.
                    string S0 = (string)DR0["Description"];
                    // The double dash becomes a bar so that Split, which takes one character, can
                    // divide the description. Example: Alpha -- A1 becomes Alpha | A1, giving
                    // PCode A1 and PText Alpha.
                    S0 = S0.Replace("--", "|");

                    // Without a double dash, PCode is written as an empty string and PText gets
                    // the whole trimmed description.
                    if (S0.IndexOf("|") != -1)
                    {
                        SQLString.Append(S0.Split('|')[1].Trim());
                    }
                    SQLString.Append("','").Append(S0.Split('|')[0].Trim()).Append("','");

                    // PValue takes the Code column of the same qty.xml row.
                    SQLString.Append(DR0["Code"]).Append("');");
                    GARDATRA_IN1.ExecuteSQLStatement(SQLString.ToString(), CT0);
                }
            }
            catch (Exception e0)
            {
                e0.ToString();
                CT0.Rollback();
                CloseAll();
                throw;
            }

            CT0.Commit();

            //PIVar
            SQLString = new StringBuilder("SELECT * FROM PIVar ORDER BY Id ASC;");
            // PIVar, VName, Variations and SP each read spvar.mdb in their own transaction, so an
            // earlier table stays committed when a later one fails.
            DT0 = GARDATRA_OUT3.GetDataSet(SQLString.ToString()).Tables[0];
            CT0 = (SQLiteTransaction)GARDATRA_IN1.BeginTransaction();

            try
            {
                foreach (DataRow DR0 in DT0.Rows)
                {
                    SQLString = new StringBuilder("INSERT INTO PIVar (PI, VCodeList) VALUES ('");
                    SQLString.Append(DR0["PI"]).Append("','").Append(DR0["VCodeList"]).Append("');");
                    GARDATRA_IN1.ExecuteSQLStatement(SQLString.ToString(), CT0);
                }
            }
            catch (Exception e0)
            {
                e0.ToString();
                CT0.Rollback();
                CloseAll();
                throw;
            }

            CT0.Commit();

            //VName
            SQLString = new StringBuilder("SELECT * FROM VName ORDER BY Id ASC;");
            DT0 = GARDATRA_OUT3.GetDataSet(SQLString.ToString()).Tables[0];
            CT0 = (SQLiteTransaction)GARDATRA_IN1.BeginTransaction();

            try
            {
                foreach (DataRow DR0 in DT0.Rows)
                {
                    SQLString = new StringBuilder("INSERT INTO VName (VCode, VName) VALUES ('");
                    SQLString.Append(DR0["VCode"]).Append("','").Append(DR0["VName"]).Append("');");
                    GARDATRA_IN1.ExecuteSQLStatement(SQLString.ToString(), CT0);
                }
            }
            catch (Exception e0)
            {
                e0.ToString();
                CT0.Rollback();
                CloseAll();
                throw;
            }

            CT0.Commit();

            //Variations
            SQLString = new StringBuilder("SELECT * FROM Variations ORDER BY Id ASC;");
            DT0 = GARDATRA_OUT3.GetDataSet(SQLString.ToString()).Tables[0];
            CT0 = (SQLiteTransaction)GARDATRA_IN1.BeginTransaction();

            try
            {
                foreach (DataRow DR0 in DT0.Rows)
                {
                    SQLString = new StringBuilder("INSERT INTO Variations (VCode, VText) VALUES ('");
                    SQLString.Append(DR0["VCode"]).Append("','");
                    SQLString.Append(DR0["VText"].ToString().Replace("'", "''")).Append("');");

                    GARDATRA_IN1.ExecuteSQLStatement(SQLString.ToString(), CT0);
                }
            }
            catch (Exception e0)
            {
                e0.ToString();
                CT0.Rollback();
                CloseAll();
                throw;
            }

            CT0.Commit();

            //SP
            SQLString = new StringBuilder("SELECT * FROM SP ORDER BY SPID ASC;");
            DT0 = GARDATRA_OUT3.GetDataSet(SQLString.ToString()).Tables[0];
            CT0 = (SQLiteTransaction)GARDATRA_IN1.BeginTransaction();

            try
            {
                foreach (DataRow DR0 in DT0.Rows)
                {
                    SQLString = new StringBuilder("INSERT INTO SP (SPCode, SPText) VALUES ('");
                    SQLString.Append(DR0["SPCode"]).Append("','");
                    SQLString.Append(DR0["SPText"].ToString().Replace("'", "''")).Append("');");

                    GARDATRA_IN1.ExecuteSQLStatement(SQLString.ToString(), CT0);
                }
            }
            catch (Exception e0)
            {
                e0.ToString();
                CT0.Rollback();
                CloseAll();
                throw;
            }

            CT0.Commit();
        }

        //populates tables in new user database
        private void ImportUserTables(System.ComponentModel.BackgroundWorker BGW0)
        {
            SQLiteTransaction CT0;

            // Declarations are copied first, then templates, then one default user and one
            // settings row; each parent row is committed before its children are written.
            StringBuilder SQLString = new StringBuilder("SELECT * FROM Declarations_Parent ");
            SQLString.Append("ORDER BY DecID ASC");
            DataTable DT0 = GARDATRA_OUT2.GetDataSet(SQLString.ToString()).Tables[0];

            // Spreads the declarations over the first half of the progress range. Example: 200
            // rows give 0.25 per row, so row 1 reports 0 and row 200 reports 50. With no rows the
            // division yields infinity, but the loop body never runs, so the value is not used.
            float Increment = 50f / DT0.Rows.Count;
            int x = 1;
            // Holds the SQLite DecID of the parent just written, which its child rows take as
            // their DecID.
            string DecID0 = "0";

            foreach (DataRow DR0 in DT0.Rows)
            {
                SQLString = new StringBuilder("INSERT INTO DeclarationsParent (");
                SQLString.Append("UserID, IATAVer, ShipperName, WaybillNum, ShipRefNum, ");
                SQLString.Append("Consignee, DepartAirport, DestAirport, CargoCheck, RadioCheck, ");
                SQLString.Append("SROPCheck, SROPCheckIDs, SROPSampleCheck, SROPSampleIDs, ");
                SQLString.Append("OxyGenCheck, InfectiousCheck, FireworkCheck, FireworkRef, ");
                SQLString.Append("ViscousFlammCheck, ViscousFlammID, Lith1BCheck, ContactName, ContactPhone,");
                SQLString.Append("ICAOCheck, EmergencyContactNum, NameTitle, Place, DateFiled, PurgeFlag, ");
                // Every parent goes to UserID 1, the DefaultUser row that is inserted at the end
                // into an empty Users table.
                SQLString.Append("CustomTextFlag, CustomText, InternationalDateCheck) VALUES (1, ");
                // IATAVer is written as a fixed 57 for every parent, not read from the source row.
                SQLString.Append("57,'");
                SQLString.Append(DR0["ShipperName"].ToString().Replace("'", "''")).Append("','");
                SQLString.Append(DR0["WaybillNum"].ToString().Replace("'", "''")).Append("','").Append(DR0["ShipRefNum"].ToString().Replace("'", "''")).Append("','");
                SQLString.Append(DR0["Consignee"].ToString().Replace("'", "''")).Append("','");
                SQLString.Append(DR0["DepartAirport"].ToString().Replace("'", "''")).Append("','");
                SQLString.Append(DR0["DestAirport"].ToString().Replace("'", "''")).Append("',");
                // Traced through the two replaces: a source -1 contains no 0 and becomes 0, and a
                // source 0 becomes 1. The stored value is therefore 1 where Access had 0 and 0
                // where it had -1. RadioCheck, PurgeFlag and CustomTextFlag use the same mapping.
                SQLString.Append(DR0["CarCheck"].ToString().Replace("0", "1").Replace("-1", "0")).Append(",");
                SQLString.Append(DR0["RadioCheck"].ToString().Replace("0", "1").Replace("-1", "0")).Append(",");
                // Replacing 0 with 0 changes nothing, so here -1 becomes 1 and 0 stays 0;
                // SROPSamples and ICAO use the same mapping.
                SQLString.Append(DR0["SROPCheck"].ToString().Replace("0", "0").Replace("-1", "1")).Append(",'");
                SQLString.Append(DR0["SROPCheckIDs"].ToString().Replace("'", "''")).Append("',");
                SQLString.Append(DR0["SROPSamples"].ToString().Replace("0", "0").Replace("-1", "1")).Append(",'");
                SQLString.Append(DR0["SROPSampleIDs"].ToString().Replace("'", "''")).Append("',");
                // Fills the nine columns that have no source field with zeros and empty strings:
                // the OxyGen, Infectious and Firework checks, FireworkRef, the ViscousFlamm check
                // and ID, the Lith1B check, ContactName and ContactPhone.
                SQLString.Append("0,0,0,'',0,'',0,'','',");
                SQLString.Append(DR0["ICAO"].ToString().Replace("0", "0").Replace("-1", "1")).Append(",'");
                SQLString.Append(DR0["EmergencyContactNum"].ToString().Replace("'", "''")).Append("','");
                SQLString.Append(DR0["NameTitle"].ToString().Replace("'", "''")).Append("','");
                SQLString.Append(DR0["Place"].ToString().Replace("'", "''")).Append("','");
                // Fecha is parsed with the current culture and only its date is kept, because the
                // format string writes a literal 12:00:00 as the time. An empty or unparsable
                // Fecha throws FormatException here, outside the try below.
                SQLString.Append(DateTime.Parse(DR0["Fecha"].ToString()
                    ).ToString("yyyy-MM-dd 12:00:00")).Append("',");
                SQLString.Append(DR0["PurgeFlag"].ToString().Replace("0", "1").Replace("-1", "0")).Append(",");
                SQLString.Append(DR0["CustomTextFlag"].ToString().Replace("0", "1").Replace("-1", "0")).Append(",'");
                SQLString.Append(DR0["CustomText"].ToString().Replace("'", "''")).Append("',0);");

                // Each parent insert has its own transaction, committed before its new DecID is
                // read back.
                CT0 = (SQLiteTransaction)GARDATRA_IN2.BeginTransaction();
                try
                {
                    GARDATRA_IN2.ExecuteSQLStatement(SQLString.ToString(), CT0);
                }
                catch (Exception e0)
                {
                    Console.WriteLine(e0.ToString());
                    CT0.Rollback();
                    CloseAll();
                    throw;
                }

                CT0.Commit();

                // Reads the highest DecID, which is the row just inserted: a new rowid normally
                // takes one more than the current largest, and nothing else writes this table
                // meanwhile.
                DecID0 = GARDATRA_IN2.Return1Record(
                    "SELECT DecID FROM DeclarationsParent ORDER BY DecID DESC LIMIT 1",
                    "DecID");
                // The source row DR0 is passed too, because the child rows are looked up by the
                // Access DecID and written with the new one.
                InsertUserChildTables("Declarations", DecID0, DR0);
                BGW0.ReportProgress((int)(x * Increment));
                x++;
            }//end foreach DR0

            BGW0.ReportProgress(50);

            SQLString = new StringBuilder("SELECT * FROM Templates_Parent ");
            SQLString.Append("ORDER BY DecID ASC");
            DT0 = GARDATRA_OUT2.GetDataSet(SQLString.ToString()).Tables[0];

            // Templates fill the second half of the range: the same per-row increment, offset by
            // 50 in the report below.
            Increment = 50f / DT0.Rows.Count;
            x = 1;

            foreach (DataRow DR0 in DT0.Rows)
            {
                SQLString = new StringBuilder("INSERT INTO TemplatesParent (");
                SQLString.Append("UserID, IATAVer, ShipperName, WaybillNum, ShipRefNum, ");
                SQLString.Append("Consignee, DepartAirport, DestAirport, CargoCheck, RadioCheck, ");
                SQLString.Append("SROPCheck, SROPCheckIDs, SROPSampleCheck, SROPSampleIDs, ");
                SQLString.Append("OxyGenCheck, InfectiousCheck, FireworkCheck, FireworkRef, ");
                SQLString.Append("ViscousFlammCheck, ViscousFlammID, Lith1BCheck, ContactName, ContactPhone,");
                SQLString.Append("ICAOCheck, EmergencyContactNum, NameTitle, Place, DateFiled, PurgeFlag, ");
                SQLString.Append("CustomTextFlag, CustomText, InternationalDateCheck) VALUES (1, ");
                SQLString.Append("57,'");
                SQLString.Append(DR0["ShipperName"].ToString().Replace("'", "''")).Append("','");
                SQLString.Append(DR0["WaybillNum"].ToString().Replace("'", "''")).Append("','").Append(DR0["ShipRefNum"].ToString().Replace("'", "''")).Append("','");
                SQLString.Append(DR0["Consignee"].ToString().Replace("'", "''")).Append("','");
                SQLString.Append(DR0["DepartAirport"].ToString().Replace("'", "''")).Append("','");
                SQLString.Append(DR0["DestAirport"].ToString().Replace("'", "''")).Append("',");
                SQLString.Append(DR0["CarCheck"].ToString().Replace("0", "1").Replace("-1", "0")).Append(",");
                SQLString.Append(DR0["RadioCheck"].ToString().Replace("0", "1").Replace("-1", "0")).Append(",");
                SQLString.Append(DR0["SROPCheck"].ToString().Replace("0", "0").Replace("-1", "1")).Append(",'");
                SQLString.Append(DR0["SROPCheckIDs"].ToString().Replace("'", "''")).Append("',");
                SQLString.Append(DR0["SROPSamples"].ToString().Replace("0", "0").Replace("-1", "1")).Append(",'");
                SQLString.Append(DR0["SROPSampleIDs"].ToString().Replace("'", "''")).Append("',");
                SQLString.Append("0,0,0,'',0,'',0,'','',");
                SQLString.Append(DR0["ICAO"].ToString().Replace("0", "0").Replace("-1", "1")).Append(",'");
                SQLString.Append(DR0["EmergencyContactNum"].ToString().Replace("'", "''")).Append("','");
                SQLString.Append(DR0["NameTitle"].ToString().Replace("'", "''")).Append("','");
                SQLString.Append(DR0["Place"].ToString().Replace("'", "''")).Append("','");
                SQLString.Append(DateTime.Parse(DR0["Fecha"].ToString()
                    ).ToString("yyyy-MM-dd 12:00:00")).Append("',");
                SQLString.Append(DR0["PurgeFlag"].ToString().Replace("0", "1").Replace("-1", "0")).Append(",");
                SQLString.Append(DR0["CustomTextFlag"].ToString().Replace("0", "1").Replace("-1", "0")).Append(",'");
                SQLString.Append(DR0["CustomText"].ToString().Replace("'", "''")).Append("',0);");

                CT0 = (SQLiteTransaction)GARDATRA_IN2.BeginTransaction();
                try
                {
                    GARDATRA_IN2.ExecuteSQLStatement(SQLString.ToString(), CT0);
                }
                catch (Exception e0)
                {
                    e0.ToString();
                    CT0.Rollback();
                    CloseAll();
                    throw;
                }

                CT0.Commit();

                DecID0 = GARDATRA_IN2.Return1Record(
                    "SELECT DecID FROM TemplatesParent ORDER BY DecID DESC LIMIT 1",
                    "DecID");
                InsertUserChildTables("Templates", DecID0, DR0);
                BGW0.ReportProgress((int)(x * Increment + 50));
                x++;
            }//end foreach DR0

            //User Table
            SQLString = new StringBuilder("INSERT INTO Users (");
            // Creates the single user that every imported parent references as UserID 1; its login
            // and password are both DefaultUser.
            SQLString.Append("LoginID, Pass, FName, MName, LName, Title, Company, Email, ");
            SQLString.Append("Address, City, State, Zip, Phone, Fax) VALUES ('DefaultUser', ");
            SQLString.Append("'DefaultUser', 'Default', '', 'User', '', '', '', '', '', '', ");
            SQLString.Append("'', '', '');");

            CT0 = (SQLiteTransaction)GARDATRA_IN2.BeginTransaction();
            try
            {
                GARDATRA_IN2.ExecuteSQLStatement(SQLString.ToString(), CT0);
            }
            catch (Exception e0)
            {
                e0.ToString();
                CT0.Rollback();
                CloseAll();
                throw;
            }

            CT0.Commit();

            //Settings Table

            SQLString = new StringBuilder("INSERT INTO Settings (");
            // Settings also uses UserID 1, with the current version from DSettings.CurrentIATAVer0
            // rather than the 57 given to the parents.
            SQLString.Append("UserID, IATAVer, SPVarNotify, Printer, T, B, L, R, N, ShowLogo) VALUES (1,");
            SQLString.Append(DSettings.CurrentIATAVer0).Append(", 0,'");

            // A missing settings file leaves DS1 with no tables, and an empty first table is
            // treated the same way; both cases get the fixed default printer name and margins.
            if (DS1.Tables.Count == 0 || DS1.Tables[0].Rows.Count == 0)
            {
                SQLString.Append("Default Printer").Append("',370,360,330,350,1,1);");
            }
            else
            {
                // Only the first settings row is used. T, B, L, R and N are written unquoted, so a
                // non-numeric value makes the insert fail.
                DataRow DR0 = DS1.Tables[0].Rows[0];
                SQLString.Append(DR0["Printer"].ToString().Replace("'", "''")).Append("',").Append(DR0["T"]).Append(",");
                SQLString.Append(DR0["B"]).Append(",").Append(DR0["L"]).Append(",");
                // ShowLogo is 1 in both branches.
                SQLString.Append(DR0["R"]).Append(",").Append(DR0["N"]).Append(",1);");
            }

            CT0 = (SQLiteTransaction)GARDATRA_IN2.BeginTransaction();
            try
            {
                GARDATRA_IN2.ExecuteSQLStatement(SQLString.ToString(), CT0);
            }
            catch (Exception e0)
            {
                e0.ToString();
                CT0.Rollback();
                CloseAll();
                throw;
            }

            CT0.Commit();

            // The constructor reports 100 again right after this method returns.
            BGW0.ReportProgress(100);
        }

        //insert packaging and child tables for declaration
        private void InsertUserChildTables(string TableName0, string DecID0, DataRow DR0)
        {
            //1. all in one
            //2. overpack
            //3. child
            string OID = "0";
            // OID and AID start as 0, meaning no overpack or all-in-one group. X marks that a
            // group row was written and that its new ID must be read back after the commit.
            string AID = "0";

            StringBuilder SQLString0 = new StringBuilder();
            SQLiteTransaction CT0 = (SQLiteTransaction)GARDATRA_IN2.BeginTransaction();

            try
            {
                // A value containing "0" writes the group row: "0" does, "-1" does not. Both
                // inserts go into one SQL string, which is run only when one applies: SQLite
                // refuses an empty statement.
                if (DR0["AllInOne"].ToString().Trim().IndexOf("0") != -1)
                {
                    SQLString0.Append("INSERT INTO " + TableName0 + "AllInOne (DecID, AName, APkg, AQty) ");
                    SQLString0.Append(" VALUES (").Append(DecID0).Append(",'AllInOne','");
                    SQLString0.Append(GetPackageName(DR0["OnePackID"].ToString())).Append("',");
                    SQLString0.Append(DR0["OnePackQty"]).Append(");");
                    // The package name comes from qty.xml by the source OnePackID, and OnePackQty
                    // is written unquoted as the AQty integer.
                    AID = "X";
                }
                if (DR0["OverPack"].ToString().Trim().IndexOf("0") != -1)
                {
                    SQLString0.Append("INSERT INTO " + TableName0 + "OverPack (DecID, OQty, OIDMarks, " +
                        "OPNetQty) VALUES (");
                    // An overpack is written with quantity 1, an empty marks field and an empty
                    // net quantity; OName is left unset.
                    SQLString0.Append(DecID0).Append(",1,'','');");
                    OID = "X";
                }

                if (SQLString0.Length > 0)
                {
                    GARDATRA_IN2.ExecuteSQLStatement(SQLString0.ToString(), CT0);
                }
            }
            catch (Exception e0)
            {
                e0.ToString();
                CT0.Rollback();
                CloseAll();
                throw;
            }

            // The group rows are committed before their IDs are read, so the lookups below see
            // them.
            CT0.Commit();

            // Reads back the newest AllInOne row, which is the one just inserted, since each
            // parent adds at most one.
            if (AID == "X")
            {
                AID = GARDATRA_IN2.Return1Record("SELECT AllInOneID FROM " +
                    TableName0 + "AllInOne ORDER BY AllInOneID DESC LIMIT 1", "AllInOneID");
            }

            if (OID == "X")
            {
                OID = GARDATRA_IN2.Return1Record("SELECT OID FROM " +
                    TableName0 + "OverPack ORDER BY OID DESC LIMIT 1", "OID");
            }

            // Source child rows are found by the Access DecID of DR0, not by DecID0, which numbers
            // the new SQLite rows. Example: a declaration that was DecID 17 in Access and became 3
            // here is queried with DecID=17 and written with DecID 3.
            SQLString0 = new StringBuilder("SELECT * FROM ").Append(TableName0).Append("_Child");
            SQLString0.Append(" WHERE DecID=").Append(DR0["DecID"]);
            DataTable DT0 = GARDATRA_OUT2.GetDataSet(SQLString0.ToString()).Tables[0];
            string TableName1 = TableName0 + "Child";

            // All children of this parent share one transaction.
            CT0 = (SQLiteTransaction)GARDATRA_IN2.BeginTransaction();

            try
            {
                ArrayList AL0;

                foreach (DataRow DR1 in DT0.Rows)
                {
                    // Each child's quantity text is split into QX, QPkg, Qty, QUnit and QExt; the
                    // split depends on whether the parent's AllInOne value, trimmed, is exactly 0.
                    AL0 = ParseQtySequence(DR1["QuantityAndPackingType"].ToString(),
                        DR0["AllInOne"].ToString());

                    SQLString0 = new StringBuilder("INSERT INTO ").Append(TableName1);
                    SQLString0.Append("(DecID, AllInOneID, OverPackID, UNID, PSN, TechName, PSNExt, ");
                    SQLString0.Append("ClassDiv, PG, QX, QPkg, Qty, QUnit, QExt, PI, Auth, SkipValidate, IATAVer) VALUES (");
                    // Every child gets the parent's group IDs, or 0 where the parent has no group
                    // row.
                    SQLString0.Append(DecID0).Append(",").Append(AID).Append(",").Append(OID).Append(",'");
                    SQLString0.Append(DR1["UNID"].ToString().Replace("'", "''")).Append("','");
                    // Quotes are doubled before the name is split, so both parts stay valid SQL
                    // literals. Example: Acetone (solution) gives the PSN Acetone, with a trailing
                    // space, and the TechName solution.
                    SQLString0.Append(ParsePSN(DR1["ProperShippingName"].ToString().Replace("'", "''"))).Append("','");
                    SQLString0.Append(ParseTechName(DR1["ProperShippingName"].ToString().Replace("'", "''"))).Append("','','");
                    SQLString0.Append(DR1["ClassDivision"].ToString().Replace("'", "''")).Append("','");
                    SQLString0.Append(DR1["PackingGroup"].ToString().Replace("'", "''")).Append("',");
                    // QX and Qty go in unquoted as numbers; QPkg, QUnit and QExt go in quoted.
                    SQLString0.Append(AL0[0]).Append(",'").Append(AL0[1]).Append("',");
                    SQLString0.Append(AL0[2]).Append(",'").Append(AL0[3]).Append("','");
                    SQLString0.Append(AL0[4]).Append("','");
                    SQLString0.Append(DR1["PackingInstruction"].ToString().Replace("'", "''")).Append("','");
                    // SkipValidate is always 0, and IATAVer is the literal 56 for children, unlike
                    // the 57 on the parent.
                    SQLString0.Append(DR1["Authorization"].ToString().Replace("'", "''")).Append("', 0, 56);");

                    GARDATRA_IN2.ExecuteSQLStatement(SQLString0.ToString(), CT0);
                }
            }
            catch (Exception e0)
            {
                e0.ToString();
                CT0.Rollback();
                CloseAll();
                throw;
            }

            CT0.Commit();

            //PSN and Mixture/Solution Options
            SQLString0 = new StringBuilder("SELECT * FROM ").Append(TableName1).Append(";");
            // Reads the whole SQLite child table, then the Select below keeps only this parent's
            // rows.
            DT0 = GARDATRA_IN2.GetDataSet(SQLString0.ToString()).Tables[0];
            CT0 = (SQLiteTransaction)GARDATRA_IN2.BeginTransaction();

            try
            {
                // Only the entries of the declaration just written get their row, with no option
                // set: the older version had none.
                foreach (DataRow DR1 in DT0.Select("DecID=" + DecID0))
                {
                    SQLString0 = new StringBuilder("INSERT INTO ").Append(TableName0).Append("PSNOptions");
                    SQLString0.Append("(RecordID, Mixture, Solution, Waste, Salvage, Molten) VALUES (");
                    SQLString0.Append(DR1["RecordID"].ToString()).Append(",0,0,0,0,0);");
                    GARDATRA_IN2.ExecuteSQLStatement(SQLString0.ToString(), CT0);
                }
            }
            catch (Exception e0)
            {
                e0.ToString();
                CT0.Rollback();
                CloseAll();
                throw;
            }

            CT0.Commit();
        }

        //Parse the ProperShippingName from the DEC table
        //Needs the left of ( removed if a parenthase exists
        private string ParsePSN(string PSN0)
        {
            // Returns the text before the first opening parenthesis, untrimmed, or the whole input
            // when there is none. Example: Acetone (solution) gives Acetone followed by a space.
            int x = 0, l;
            l = PSN0.IndexOf("(");

            if (l == -1)
            {
                return PSN0;
            }
            else
            {
                return PSN0.Substring(x, l - x);
            }
        }

        //Parse the ProperShippingName from the DEC table
        //Needs the Text in the parenthase if a parenthase exists
        private string ParseTechName(string PSN0)
        {
            // Takes the text between the first opening and the first closing parenthesis; with
            // either one missing, it returns an empty string.
            int x = PSN0.IndexOf("(");
            int y = PSN0.IndexOf(")");

            if (x == -1 || y == -1)
            {
                return "";
            }
            else
            {
                // If the first closing parenthesis comes before the first opening one, the length
                // is negative and Substring throws ArgumentOutOfRangeException. The child insert's
                // catch then rolls back and rethrows.
                return PSN0.Substring(x + 1, y - x - 1);
            }
        }

        //checks if record has multiple Quantity & Packing Type(s)
        //i.e. "1 x 4 x 2"
        private ArrayList ParseQtySequence(string QTY0, string AllInOne0)
        {
            // Every path returns five entries, in the order the child insert reads them: QX, QPkg,
            // Qty, QUnit, QExt.
            ArrayList AL0 = new ArrayList();
            StringBuilder SB0 = new StringBuilder();

            //if the record does not contain the x string, send back data
            if (QTY0.IndexOf(" x") == -1 && AllInOne0.Trim() != "0")
            {
                //Amount, QUnit, QPkg, QTY0
                AL0.Add("0");   //amount
                AL0.Add("");    //QUnit
                AL0.Add("0");   //QPKg
                AL0.Add("");    //QExt
                AL0.Add("");

                return AL0;
            }

            //seperate record by moving to an array
            //Added this section to handle non statndard entries like
            //1 x ISO tank x A
            //where for the AllInOne=0 case, we simply pass in the multiple track value
            //rather than trying to seperate it
            if (AllInOne0.Trim() == "0")
            {
                // With AllInOne0 "0", the first two space-separated words go to Qty and QUnit as
                // they are, so "5 L" gives Qty 5 and QUnit L. A single word, "5", gives no QUnit.
                string[] Words0 = QTY0.Split(' ');
                AL0.Add("0");   //amount
                AL0.Add("");    //QUnit
                AL0.Add(Words0[0].Trim());   //QPKg
                AL0.Add(Words0.Length > 1 ? Words0[1].Trim() : "");   //QTY0
                AL0.Add("");
                return AL0;
            }

            //Handles standard configs
            string[] Quant = QTY0.Replace(" x", "|").Split('|')[0].Trim().Split(' ');
            // Splits at the first " x" (lowercase, after a space), and text after any second " x"
            // is dropped. Before the split, the first word goes to QX and the rest to QPkg. After
            // it, the first two words go to Qty and QUnit and the rest to QExt. Example: "2
            // Fibreboard boxes x 5 L each" gives QX 2, QPkg "Fibreboard boxes", Qty 5, QUnit L and
            // QExt each. A single word after " x", "2 Drums x 5", gives no QUnit.
            string[] Types = QTY0.Replace(" x", "|").Split('|')[1].Trim().Split(' ');

            // Reaching here means the text contains " x", because the only other paths return
            // above, so index 1 of the split exists. The " x" test also matches any word that
            // starts with x after a space.
            for (int i = 0; i < Quant.Length; i++)
            {
                if (i == 0)
                {
                    AL0.Add(Quant[i]);
                }
                else
                {
                    SB0.Append(Quant[i] + " ");
                }
            }

            // Quotes are doubled here because QPkg is written inside a quoted literal.
            AL0.Add(SB0.ToString().Trim().Replace("'", "''"));
            
            SB0 = new StringBuilder();

            for (int i = 0; i < Types.Length; i++)
            {
                if (i == 0 || i == 1)
                {
                    AL0.Add(Types[i]);
                }
                else
                {
                    SB0.Append(Types[i] + " ");
                }
            }
            // A single word after the split adds only Qty, so an empty QUnit is added to keep five
            // entries.
            if (Types.Length == 1)
            {
                AL0.Add("");
            }

            // QExt is made of the words from the third on, and it is empty when there are two or
            // fewer.
            AL0.Add(SB0.ToString().Trim().Replace("'", "''"));

            return AL0;
        }

        //returns the code value related to the qty.xml file
        //returns default if no code is available
        private string GetPackageName(string RecordID0)
        {
            // Looks up the package code in qty.xml by RecordID. Any failure returns the default.
            // That includes an empty RecordID0, which makes the filter expression invalid.
            try
            {
                // The filter is built from the raw source value, so a RecordID0 of 12 becomes
                // RecordID=12.
                DataRow[] DRs = DS0.Tables[0].Select("RecordID=" + RecordID0);

                // An ID with no matching qty.xml row falls back to the same default as a failed
                // lookup.
                if (DRs.Length == 0)
                {
                    return "Box, fibreboard (4G)";
                }
                else
                {
                    return DRs[0]["Code"].ToString();
                }
            }
            catch (Exception e0)
            {
                e0.ToString();

                return "Box, fibreboard (4G)";
            }
        }

        //Formats the PSN for the DGL table
        public static string PSNSort(string S0)
        {
            // Builds a sort key: the text is uppercased, then N.O.S., commas and spaces are
            // removed. Example: Acetone, n.o.s. becomes ACETONE.
            S0 = S0.ToUpper().Replace("N.O.S.", "").Replace(",", "").Replace(" ", "");
            // The long prefixes are removed before the single-letter ones below. ALPHA-, BETA-,
            // META- and OMEGA- end in A-, which removed alone would leave ALPH, BET, MET or OMEG.
            S0 = S0.Replace("ALPHA-", "").Replace("BETA-", "").Replace("META-", "");
            S0 = S0.Replace("OMEGA-", "").Replace("SEC-", "").Replace("TERT-", "");
            // These removals apply anywhere in the string, not only at its start, because spaces
            // are already gone. Example: 2-Butanone loses nothing here, then its digit and dash go
            // below, giving BUTANONE.
            S0 = S0.ToUpper().Replace("A-", "").Replace("B-", "").Replace("M-", "");
            S0 = S0.Replace("N-", "").Replace("O-", "").Replace("P-", "");
            // Digits, quotes, dashes, parentheses, square brackets, asterisks and daggers are
            // dropped, so names differing only in those characters get the same key.
            S0 = S0.Replace("0", "").Replace("1", "").Replace("2", "");
            S0 = S0.Replace("3", "").Replace("4", "").Replace("5", "");
            S0 = S0.Replace("6", "").Replace("7", "").Replace("8", "");
            S0 = S0.Replace("9", "").Replace("'", "").Replace("-", "");
            S0 = S0.Replace("(", "").Replace(")", "").Replace("*", "");
            S0 = S0.Replace("[", "").Replace("]", "").Replace("†", "");

            return S0;
        }
    }
}

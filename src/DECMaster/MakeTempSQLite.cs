/*
 * Copies one record held in a DParent object, with its parent row, all-in-one groups, overpacks,
 * child entries and their PSN options, into the opposite set of SQLite tables: declarations become
 * templates and templates become declarations. SQLToTemplate opens the connection, inserts the
 * parent first, then the all-in-one and overpack rows, then the children, and closes the
 * connection. After each insert the highest ID in the target table is read back and stored in an
 * old-to-new mapping table. Later rows use these mappings to point at the new parent, group and
 * overpack IDs. Each step returns an empty string on success, or the failing SQL and the exception
 * text.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DECMaster
{
    public class MakeTempSQLite
    {
        private DParent DP0;
        private DSettings DS0;
        private DUsers DU0;
        /// <summary>
        /// Database wrapper created by OpenDB and released by CloseDB. Every insert and read-back
        /// during one SQLToTemplate run shares it.
        /// </summary>
        private GARDATRA.IXTADORDatabaseSQLite GARDATRA0;
        /// <summary>
        /// Each of these four tables pairs a source ID (IDA) with the ID of its new copy (IDB).
        /// They are rebuilt empty at the start of every SQLToTemplate call, and DTParentX holds a
        /// single row once the parent copy succeeds.
        /// </summary>
        private DataTable DTParentX;
        private DataTable DTChildX;
        private DataTable DTOverPackX;
        private DataTable DTAllInOneX;
        /// <summary>
        /// Table-name prefix, "Templates" or "Declarations". It is prepended to Parent, AllInOne,
        /// OverPack, Child and PSNOptions to name the target tables.
        /// </summary>
        private string NewDType0;

        /// <summary>
        /// Leaves DP0 unset, so SQLToTemplate needs an instance built with the three-argument
        /// constructor.
        /// </summary>
        public MakeTempSQLite()
        {

        }

        /// <summary>
        /// DP0 supplies every value that gets copied.
        /// </summary>
        public MakeTempSQLite(DParent DPX, DSettings DSX, DUsers DUX)
        {

            DP0 = DPX;
            DS0 = DSX;
            DU0 = DUX;

        }

        /// <summary>
        /// Returns "" when everything copied, otherwise an error message. The connection is closed
        /// on every return path.
        /// </summary>
        public string SQLToTemplate()
        {

            OpenDB();

            string DecID = DP0.GetDecID();

            DTParentX = GetNewIDTable();
            DTChildX = GetNewIDTable();
            DTOverPackX = GetNewIDTable();
            DTAllInOneX = GetNewIDTable();

            NewDType0 = "Templates";

            // The target is the other kind of record. A source with DType "Declarations" is
            // written to TemplatesParent, TemplatesChild and so on, while a template goes to the
            // Declarations tables.
            if (DP0.GetDType() == "Templates")
            {

                NewDType0 = "Declarations";

            }

            // The parent must be inserted first, because all later inserts take the new DecID from
            // DTParentX.
            string WarningText = DParentCopy();
            if (WarningText.Length > 0)
            {

                CloseDB();
                return WarningText;

            }

            // Confirms that a mapping was recorded for the source DecID. After a successful parent
            // insert, this holds the ID read back by ReturnTopDecID.
            string NewDecID = GetNewID(DTParentX, DecID);
            if (NewDecID == "")
            {
                CloseDB();
                return "Error: New " + NewDType0 + " failed to insert.";
            }

            WarningText = DAllInOneCopy(NewDecID);
            if (WarningText.Length > 0)
            {

                CloseDB();
                return WarningText;

            }

            // All-in-one and overpack rows must exist before the children, since DChildCopy
            // translates their IDs through DTAllInOneX and DTOverPackX.
            WarningText = DOverPackCopy(NewDecID);
            if (WarningText.Length > 0)
            {

                CloseDB();
                return WarningText;

            }

            // The connection is closed before the result is checked, so the success path and the
            // error path both close it.
            WarningText = DChildCopy(DecID);
            CloseDB();

            if (WarningText.Length > 0)
            {

                return WarningText;

            }

            return "";

        }

        private void OpenDB()
        {

            GARDATRA0 = new GARDATRA.IXTADORDatabaseSQLite("DECMaster");
            // The data source is a relative file name, so it resolves against the process working
            // directory.
            GARDATRA0.SetConnection("Data Source=DEC.db3;").Open();

        }

        private void CloseDB()
        {

            GARDATRA0.CloseConnection();

        }

        /// <summary>
        /// Builds an empty two-column mapping table: IDA holds the source ID and IDB holds the new
        /// ID.
        /// </summary>
        private DataTable GetNewIDTable()
        {

            DataTable DT0 = new DataTable();

            DT0.Columns.Add("IDA", typeof(string));
            DT0.Columns.Add("IDB", typeof(string));

            return DT0;

        }

        private string DParentCopy()
        {

            StringBuilder SB = new StringBuilder();

            // Values are written straight into the SQL text. Every string has its single quotes
            // doubled so it stays one literal, e.g. O'Brien becomes 'O''Brien'. Booleans are
            // written as 1 or 0 through Bool2Int.
            SB.Append("INSERT INTO ").Append(NewDType0).Append("Parent (");
            SB.Append("UserID, IATAVer, ShipperName, WaybillNum, ShipRefNum, ");
            SB.Append("Consignee, DepartAirport, DestAirport, CargoCheck, RadioCheck, ");
            SB.Append("SROPCheck, SROPCheckIDs, SROPSampleCheck, SROPSampleIDs, OxyGenCheck,");
            SB.Append("InfectiousCheck, FireworkCheck, FireworkRef, ViscousFlammCheck, ViscousFlammID, ");
            SB.Append("Lith1BCheck, ContactName, ContactPhone, ICAOCheck, ");
            SB.Append("EmergencyContactNum, NameTitle, Place, DateFiled, PurgeFlag, ");
            SB.Append("CustomTextFlag, CustomText, InternationalDateCheck) VALUES (");
            SB.Append(DP0.GetUserID()).Append(",").Append(DP0.GetIATAVer()).Append(",'");
            SB.Append(DP0.GetShipper().Replace("'", "''")).Append("','");
            SB.Append(DP0.GetAirWayBillNo().Replace("'", "''")).Append("','");
            SB.Append(DP0.GetShipRefNum().Replace("'", "''")).Append("','");
            SB.Append(DP0.GetConsignee().Replace("'", "''")).Append("','");
            SB.Append(DP0.GetDepartAir().Replace("'", "''")).Append("','");
            SB.Append(DP0.GetDestAir().Replace("'", "''")).Append("',");
            SB.Append(Bool2Int(DP0.GetCargoCheck())).Append(",");
            SB.Append(Bool2Int(DP0.GetRadioCheck())).Append(",");
            SB.Append(Bool2Int(DP0.GetSROPCheck())).Append(",'");
            SB.Append(DP0.GetSROPCheckIDs().Replace("'", "''")).Append("',");
            SB.Append(Bool2Int(DP0.GetSROPSampleCheck())).Append(",'");
            SB.Append(DP0.GetSROPSampleIDs().Replace("'", "''")).Append("',");
            SB.Append(Bool2Int(DP0.GetOxyGenCheck())).Append(",");
            SB.Append(Bool2Int(DP0.GetInfectiousCheck())).Append(",");
            SB.Append(Bool2Int(DP0.GetFireworkCheck())).Append(",'");
            SB.Append(DP0.GetFireworkRef().Replace("'", "''")).Append("',");
            SB.Append(Bool2Int(DP0.GetViscousCheck())).Append(",'");
            SB.Append(DP0.GetViscousID().Replace("'", "''")).Append("',");
            SB.Append(Bool2Int(DP0.GetLith1B())).Append(",'");
            SB.Append(DP0.GetContactName().Replace("'", "''")).Append("','");
            SB.Append(DP0.GetContactPhone().Replace("'", "''")).Append("',");
            SB.Append(Bool2Int(DP0.GetICAO())).Append(",'");
            SB.Append(DP0.GetEmergencyContactNum().Replace("'", "''")).Append("','");
            // The NameTitle column receives GetName(), and the Place column is written as an empty
            // string.
            SB.Append(DP0.GetName().Replace("'", "''")).Append("','");
            SB.Append("").Append("','");
            // The date is written as text in a sortable 24-hour form, e.g. 2020-03-05 14:07:09.
            SB.Append(DP0.GetDateFiled().ToString("yyyy-MM-dd HH:mm:ss")).Append("',");
            SB.Append(Bool2Int(DP0.GetPurgeFlag())).Append(",");
            SB.Append(Bool2Int(DP0.GetCustomTextFlag())).Append(",'");
            SB.Append(DP0.GetCustomText().Replace("'", "''")).Append("',");
            SB.Append(Bool2Int(DP0.GetInternationalDate())).Append(");");

            string TopDecID, XX;

            try
            {

                GARDATRA0.ExecuteSQLStatement(SB.ToString());

            }
            catch (Exception ex1)
            {

                // On failure no mapping row is added, so SQLToTemplate stops at its GetNewID
                // check.
                XX = SB.ToString() + Environment.NewLine + 
                    ex1.ToString();
                return XX;

            }

            // The highest DecID in the target parent table is taken as the new row's ID and paired
            // with the source DecID. For example, source 12 and new 40 give the row (12, 40).
            TopDecID = ReturnTopDecID();
            AddIDRow(DTParentX, DP0.GetDecID(), TopDecID);
            return "";

        }

        /// <summary>
        /// Inserts one row per all-in-one group under the new DecID and records each group's
        /// old-to-new ID pair.
        /// </summary>
        private string DAllInOneCopy(string DecID)
        {

            StringBuilder SB;
            StringBuilder Err = new StringBuilder();

            string ID, TopAllInOneID;
            var AIOA = DP0.GetAllInOneArray();
            DAllInOne DAIO;

            foreach (Object O in AIOA)
            {
                SB = new StringBuilder();
                DAIO = (DAllInOne)O;
                ID = DAIO.GetAllInOneID();

                SB.Append("INSERT INTO ").Append(NewDType0).Append("AllInOne (");
                SB.Append("DecID, AName, APkg, AQty) VALUES (");
                // The DecID value comes from GetNewDecID, which reads the parent mapping.
                SB.Append(GetNewDecID()).Append(", '").Append(DAIO.GetAName().Replace("'", "''")).Append("',");
                // APkg is bound as a parameter on the wrapper's own connection, while the other
                // values are inlined.
                SB.Append("@APkg,").Append(DAIO.GetAQty()).Append(");");

                try
                {

                    SQLiteCommand Cmd0 = new SQLiteCommand(SB.ToString(), (SQLiteConnection)GARDATRA0.ReturnConnection());
                    Cmd0.Parameters.AddWithValue("@APkg", DAIO.GetAPkg());
                    Cmd0.ExecuteNonQuery();

                    // A mapping is added only when the insert succeeds. A group that fails gets no
                    // mapping, so its children later receive AllInOneID 0.
                    TopAllInOneID = ReturnTopAllInOneID();
                    AddIDRow(DTAllInOneX, ID, TopAllInOneID);

                }
                catch (Exception ex1)
                {

                    // A failure is recorded and the loop moves on to the next group. The trimmed
                    // result is empty only when no row failed.
                    Err.Append(SB.ToString()).Append(Environment.NewLine);
                    Err.Append(ex1.ToString()).Append(Environment.NewLine);

                }

            }

            return Err.ToString().Trim();

        }

        /// <summary>
        /// Works like DAllInOneCopy for overpacks, binding OPNetQty as a parameter and recording
        /// OID mappings in DTOverPackX.
        /// </summary>
        private string DOverPackCopy(string DecID)
        {

            StringBuilder SB;
            StringBuilder Err = new StringBuilder();

            string OldOID, TopOID;
            var OPA = DP0.GetOverPackArray();
            DOverPack DOP;

            foreach (Object O in OPA)
            {

                SB = new StringBuilder();
                DOP = (DOverPack)O;
                OldOID = DOP.GetOID();

                SB.Append("INSERT INTO ").Append(NewDType0).Append("OverPack (");
                SB.Append("DecID, OName, OQty, OIDMarks, OPNetQty) VALUES (");
                SB.Append(GetNewDecID()).Append(", '").Append(DOP.GetOName().Replace("'", "''")).Append("',");
                SB.Append(DOP.GetOQty()).Append(",'");
                SB.Append(DOP.GetOIDMarks().Replace("'", "''")).Append("',");
                SB.Append("@OPNetQty);");

                try
                {

                    SQLiteCommand Cmd0 = new SQLiteCommand(SB.ToString(), (SQLiteConnection)GARDATRA0.ReturnConnection());
                    Cmd0.Parameters.AddWithValue("@OPNetQty", DOP.GetOPNetQty());
                    Cmd0.ExecuteNonQuery();
                    TopOID = ReturnTopOverPackID();
                    AddIDRow(DTOverPackX, OldOID, TopOID);

                }
                catch (Exception ex1)
                {

                    Err.Append(SB.ToString()).Append(Environment.NewLine);
                    Err.Append(ex1.ToString()).Append(Environment.NewLine);

                }

            }

            return Err.ToString().Trim();

        }

        /// <summary>
        /// Inserts each child entry with its group and overpack IDs translated to the new ones,
        /// then inserts its PSN options row under the child's new RecordID.
        /// </summary>
        private string DChildCopy(string DecID)
        {
            
            StringBuilder SB;
            StringBuilder Err = new StringBuilder();
            
            var DGEA = DP0.GetDGEntryArray();
            DChild DC;

            foreach (Object O in DGEA)
            {

                SB = new StringBuilder();
                DC = (DChild)O;

                SB.Append("INSERT INTO ").Append(NewDType0).Append("Child (");
                SB.Append("DecID, AllInOneID, OverPackID, UNID, ");
                SB.Append("PSN, TechName, PSNExt, ClassDiv, PG, ");
                SB.Append("QX, QPkg, Qty, QUnit, QExt, PI, Auth, SkipValidate, IATAVer) VALUES (");
                // Group and overpack IDs go through the mapping tables. Any source ID with no
                // mapping becomes 0.
                SB.Append(GetNewDecID()).Append(", ").Append(GetNewAllInOneID(DC.GetAllInOneID())).Append(",");
                SB.Append(GetNewOverPackID(DC.GetOverPackID())).Append(",'").Append(DC.GetUNID().Replace("'", "''")).Append("','");
                SB.Append(DC.GetPSN().Replace("'", "''")).Append("','").Append(DC.GetTechName().Replace("'", "''")).Append("','");
                SB.Append(DC.GetPSNExt().Replace("'", "''")).Append("','").Append(DC.GetClassDiv().Replace("'", "''")).Append("','");
                SB.Append(DC.GetPG().Replace("'", "''")).Append("',").Append(DC.GetQX()).Append(",'");
                SB.Append(DC.GetQPkg().Replace("'", "''")).Append("',").Append(DC.GetQty()).Append(",'");
                SB.Append(DC.GetQUnit().Replace("'", "''")).Append("','").Append(DC.GetQExt().Replace("'", "''")).Append("','");
                SB.Append(DC.GetPI().Replace("'", "''")).Append("','").Append(DC.GetAuth().Replace("'", "''")).Append("',");
                // SkipValidate and IATAVer are appended as their own text forms, with no Bool2Int
                // conversion.
                SB.Append(DC.GetSkipValidate()).Append(",").Append(DC.GetIATAVer()).Append(");");

                try
                {

                    GARDATRA0.ExecuteSQLStatement(SB.ToString());

                    // SB is replaced here, so the catch block reports whichever statement was
                    // being built when the exception happened.
                    SB = new StringBuilder();

                    DPSNOptions DPO = DC.GetPSNOptions();

                    // The new child's RecordID is read before the options insert, which links to
                    // it.
                    string RecordID = ReturnTopRecordID();

                    // Sets the in-memory options object's RecordID to the source child's RecordID.
                    // The inserted options row uses the RecordID read back above.
                    DPO.SetRecordID(DC.GetRecordID());

                    SB.Append("INSERT INTO ").Append(NewDType0).Append("PSNOptions (");
                    SB.Append("RecordID, Mixture, Solution, Waste, Salvage, Molten) VALUES (");
                    SB.Append(RecordID).Append(",");
                    SB.Append(Bool2Int(DPO.GetMixture())).Append(",");
                    SB.Append(Bool2Int(DPO.GetSolution())).Append(",");
                    SB.Append(Bool2Int(DPO.GetWaste())).Append(",");
                    SB.Append(Bool2Int(DPO.GetSalvage())).Append(",");
                    SB.Append(Bool2Int(DPO.GetMolten())).Append(");");

                    GARDATRA0.ExecuteSQLStatement(SB.ToString());

                }
                catch (Exception ex1)
                {

                    // A failure in either insert is recorded, and the loop continues with the next
                    // child.
                    Err.Append(SB.ToString()).Append(Environment.NewLine);
                    Err.Append(ex1.ToString()).Append(Environment.NewLine);

                }

            }

            return Err.ToString().Trim();

        }

        /// <summary>
        /// Sorts descending, so the first row returned holds the highest DecID. An empty result or
        /// any exception yields "0".
        /// </summary>
        private string ReturnTopDecID()
        {

            string SQL = "SELECT DecID FROM " + NewDType0 + "Parent ORDER BY DecID DESC";
            try
            {

                string XX = GARDATRA0.Return1Record(SQL, "DecID");
                if (XX.Length == 0)
                {

                    return "0";

                }

                return XX;

            }
            catch (Exception ex1)
            {

                // The exception text is discarded; every failure collapses to "0".
                ex1.ToString();

                return "0";

            }

        }

        /// <summary>
        /// Same pattern as ReturnTopDecID, applied to the target AllInOne table.
        /// </summary>
        private string ReturnTopAllInOneID()
        {

            string SQL = "SELECT AllInOneID FROM " + 
                NewDType0 + "AllInOne ORDER BY AllInOneID DESC";
            try
            {

                string XX = GARDATRA0.Return1Record(SQL, "AllInOneID");
                if (XX.Length == 0)
                {

                    return "0";

                }

                return XX;

            }
            catch (Exception ex1)
            {

                ex1.ToString();

                return "0";

            }

        }

        /// <summary>
        /// Same pattern, reading the highest OID from the target OverPack table.
        /// </summary>
        private string ReturnTopOverPackID()
        {

            string SQL = "SELECT OID FROM " + NewDType0 + "OverPack ORDER BY OID DESC";
            try
            {

                string XX = GARDATRA0.Return1Record(SQL, "OID");
                if (XX.Length == 0)
                {

                    return "0";

                }

                return XX;

            }
            catch (Exception ex1)
            {

                ex1.ToString();

                return "0";

            }

        }

        /// <summary>
        /// Same pattern, reading the highest RecordID from the target Child table.
        /// </summary>
        private string ReturnTopRecordID()
        {

            string SQL = "SELECT RecordID FROM " + NewDType0 + "Child ORDER BY RecordID DESC";
            try
            {

                string XX = GARDATRA0.Return1Record(SQL, "RecordID");
                if (XX.Length == 0)
                {

                    return "0";

                }

                return XX;

            }
            catch (Exception ex1)
            {

                ex1.ToString();

                return "0";

            }

        }

        /// <summary>
        /// Appends one source-to-new ID pair to the given mapping table.
        /// </summary>
        private void AddIDRow(DataTable DT0, string IDFrom0, string IDTo0)
        {

            DataRow DR0 = DT0.NewRow();

            DR0["IDA"] = IDFrom0;
            DR0["IDB"] = IDTo0;

            DT0.Rows.Add(DR0);

        }

        /// <summary>
        /// Returns the new ID paired with IDFrom0, or "" when none was recorded. Quotes are doubled
        /// so the value stays one literal inside the filter expression.
        /// </summary>
        private string GetNewID(DataTable DT0, string IDFrom0)
        {

            DataRow[] DRA = DT0.Select("IDA='" + IDFrom0.Replace("'", "''") + "'");
            if (DRA.Length > 0)
            {

                return DRA[0]["IDB"].ToString();

            }

            return "";

        }

        /// <summary>
        /// Turns a boolean into the SQL integer literal "1" or "0".
        /// </summary>
        private string Bool2Int(bool B0)
        {

            if (B0)
            {

                return "1";

            }
            
            return "0";

        }

        /// <summary>
        /// Requires a successful DParentCopy. With no row in DTParentX, indexing row 0 throws.
        /// </summary>
        public string GetNewDecID()
        {

            return DTParentX.Rows[0]["IDB"].ToString();

        }

        /// <summary>
        /// Looks up the new group ID for a source group ID. For example, with the pair (5, 17)
        /// recorded, "5" gives "17", while an unmapped ID gives "0".
        /// </summary>
        public string GetNewAllInOneID(string AIOID0)
        {

            DataRow[] DRA = DTAllInOneX.Select("IDA='" + AIOID0 + "'");
            if (DRA.Length == 0)
            {

                return "0";

            }

            return DRA[0]["IDB"].ToString();

        }

        /// <summary>
        /// Same lookup for overpacks, returning "0" when the source overpack ID has no mapping.
        /// </summary>
        public string GetNewOverPackID(string OPID0)
        {

            DataRow[] DRA = DTOverPackX.Select("IDA='" + OPID0 + "'");
            if (DRA.Length == 0)
            {

                return "0";

            }

            return DRA[0]["IDB"].ToString();

        }

    }

}

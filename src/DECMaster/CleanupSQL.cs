/*
 * Saves a shipping declaration into an SQLite file by building SQL text and running it on the
 * shared connection GARDATRA0. A declaration is a parent record with four kinds of rows under it:
 * all-in-one groups, overpacks, child line entries, and PSN options for each child. Every table
 * name is DP0.GetDType() plus Parent, AllInOne, OverPack, Child or PSNOptions. SQLUpdate writes
 * the parent first, then the groups and overpacks, and the children last, so that each child can
 * pick up database IDs that the earlier steps just created. SQLDelete removes the rows again, and
 * the Insert, Delete and Cleanup methods each open and close their own connection. Every method
 * reports failure as a string holding the failed SQL and the exception text; an empty string means
 * success.
 */
using System;
using System.Linq;
using System.Text;
using GARDATRA;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace DECMaster
{
    /// <summary>
    /// Keeps the in-memory declaration and its settings, and turns them into INSERT, UPDATE and
    /// DELETE statements. Any text value is placed in single quotes with each ' doubled, so Joe's
    /// is written as 'Joe''s'.
    /// </summary>
    public class CleanupSQL
    {

        /// <summary>
        /// The declaration being saved. It supplies the table prefix, the DecID, and the lists of
        /// groups, overpacks and child entries.
        /// </summary>
        DParent DP0;
        /// <summary>
        /// Supplies UserID and IATAVer for the parent row.
        /// </summary>
        DSettings DS0;
        DUsers DU0;
        /// <summary>
        /// Set by OpenDB and used by every private helper. It is only valid between an OpenDB call
        /// and the matching CloseDB call.
        /// </summary>
        IXTADORDatabaseSQLite GARDATRA0;


        #region "Constructors"

        /// <summary>
        /// Leaves DP0 and DS0 null, so on an instance built this way only Cleanup and the static
        /// methods run without a NullReferenceException.
        /// </summary>
        public CleanupSQL() { }

        public CleanupSQL(DParent DPX, DSettings DSX, DUsers DUX)
        {
            DP0 = DPX;
            DS0 = DSX;
            DU0 = DUX;

            return;
        }

        #endregion
        #region "PSN Sorting"

        /// <summary>
        /// Rebuilds the PSNSort column of every row in the DGL table of DGL.db3. It opens its own
        /// connection, reads all rows, and issues one UPDATE per row keyed by RecordID. It does not
        /// touch GARDATRA0.
        /// </summary>
        public static void RestPSNSort()
        {

            string SQL;
            IXTADORDatabaseSQLite GARDATRA = new IXTADORDatabaseSQLite("DGL");

            GARDATRA.SetConnection("Data Source=DGL.db3;").Open();

            SQL = "SELECT * FROM DGL;";

            DataTable DT = GARDATRA.GetDataSet(SQL).Tables[0];

            foreach (DataRow DR in DT.Rows)
            {
                // The key is placed in single quotes without escaping, and that works here because
                // PSNSort removes every apostrophe.
                SQL = "UPDATE DGL SET PSNSort='" + PSNSort(DR["ColumnB"].ToString()) + "' WHERE RecordID=" + DR["RecordID"] + ";";
                GARDATRA.ExecuteSQLStatement(SQL);
            }

            GARDATRA.CloseConnection();

            return;
        }

        /// <summary>
        /// Builds a sort key by upper-casing the name and stripping qualifiers, prefixes, digits
        /// and punctuation. Example: "1,2-Dichloroethane, N.O.S." becomes "1,2-DICHLOROETHANE, "
        /// once N.O.S. is removed, then "12-DICHLOROETHANE" once commas and spaces go, then
        /// "-DICHLOROETHANE" once the digits go, and finally "DICHLOROETHANE" once the hyphen goes.
        /// </summary>
        public static string PSNSort(string S0)
        {
            S0 = S0.ToUpper().Replace("N.O.S.", "").Replace(",", "").Replace(" ", "");
            // The long prefixes such as "ALPHA-" and "META-" are removed before the single-letter
            // "A-" on the next lines. Otherwise "ALPHA-" would be cut to "ALPH" and stay in the
            // key.
            S0 = S0.Replace("ALPHA-", "").Replace("BETA-", "").Replace("META-", "");
            S0 = S0.Replace("OMEGA-", "").Replace("SEC-", "").Replace("TERT-", "");
            S0 = S0.ToUpper().Replace("A-", "").Replace("B-", "").Replace("M-", "");
            S0 = S0.Replace("N-", "").Replace("O-", "").Replace("P-", "");
            S0 = S0.Replace("0", "").Replace("1", "").Replace("2", "");
            S0 = S0.Replace("3", "").Replace("4", "").Replace("5", "");
            S0 = S0.Replace("6", "").Replace("7", "").Replace("8", "");
            S0 = S0.Replace("9", "").Replace("'", "").Replace("-", "");
            S0 = S0.Replace("(", "").Replace(")", "").Replace("*", "");
            S0 = S0.Replace("[", "").Replace("]", "").Replace("†", "");
            
            return S0;
        }

        #endregion
        #region "Update"

        /// <summary>
        /// Saves the whole of DP0 on one connection. Parent comes first, then groups, then
        /// overpacks, then children. It stops at the first step that returns an error and closes
        /// the connection before returning that error.
        /// </summary>
        public string SQLUpdate()
        {
            OpenDB();
            // Read before the parent is written. A value of "0" marks a declaration that has not
            // been stored yet, so DParentUpdate builds an INSERT for it.
            string DecID = DP0.GetDecID();

            /* Parent */

            string ErrorMessage = DParentUpdate();
            // If the parent write fails, nothing under it is written, because the groups,
            // overpacks and children would need its DecID.
            if (ErrorMessage.Length > 0) { CloseDB(); return ErrorMessage; }

            // Check if this is a new DEC, we will need to get the top ID from the database
            if (DecID == "0")
            {
                // After an INSERT, the highest DecID in the Parent table is taken as the new
                // record's ID. ReturnTopDecID returns "0" if the table is empty or the query
                // fails.
                DecID = ReturnTopDecID();
                // Storing the ID back means the next save of DP0 takes the UPDATE path instead of
                // inserting the parent again.
                DP0.SetDecID(DecID);
            }

            /* AllInOne */

            ErrorMessage = DAllInOneUpdate(DecID);
            if (ErrorMessage.Length > 0) { CloseDB(); return ErrorMessage; }

            /* OverPack */

            ErrorMessage = DOverPackUpdate(DecID);
            if (ErrorMessage.Length > 0) { CloseDB(); return ErrorMessage; }

            /* Child */

            //Update the structural elements of the child
            UpdateChildStructure();

            // Groups and overpacks were written above, so any new ones already carry their
            // database IDs. DChildUpdate relies on this when it links each child to them.
            ErrorMessage = DChildUpdate(DecID);

            //Done with the database access!
            CloseDB();

            if (ErrorMessage.Length > 0) { return ErrorMessage; }

            return "";


        }

        /// <summary>
        /// Opens a new connection into GARDATRA0, which every private helper here uses. The public
        /// Insert and Delete methods call this themselves. They must not run while SQLUpdate or
        /// SQLDelete holds the connection, because GARDATRA0 would be replaced.
        /// </summary>
        private void OpenDB() //To make editing DECs faster
        {
            GARDATRA0 = new IXTADORDatabaseSQLite("DECMaster");
            GARDATRA0.SetConnection("Data Source=DEC.db3;").Open();
        }
        /// <summary>
        /// Each public method that calls OpenDB calls this before a normal return, and so do
        /// SQLUpdate and SQLDelete.
        /// </summary>
        private void CloseDB() //To make editing DECs faster
        {
            GARDATRA0.CloseConnection();
        }




        #region "Parent"

        /// <summary>
        /// Writes the parent row. It builds an INSERT when DP0's DecID is "0", and otherwise an
        /// UPDATE keyed by that DecID. On failure it returns the SQL plus the exception text.
        /// </summary>
        private string DParentUpdate()
        {
            StringBuilder SB0 = new StringBuilder();
            // int.Parse throws FormatException for a non-numeric ID. That happens here, outside
            // the try below, so the exception reaches the caller instead of becoming an error
            // string.
            int DecID = int.Parse(DP0.GetDecID());

            if (DP0.GetDecID() == "0") //New entry
            {
                // The 32 column names and the 32 values below must stay in the same order. The
                // trailing number comments count positions, so a new column must be added at the
                // matching place in both lists.
                SB0.Append("INSERT INTO ").Append(DP0.GetDType()).Append("Parent (");
                SB0.Append("UserID, IATAVer, ShipperName, WaybillNum, ShipRefNum, "); //5
                SB0.Append("Consignee, DepartAirport, DestAirport, CargoCheck, RadioCheck, "); //10
                SB0.Append("SROPCheck, SROPCheckIDs, SROPSampleCheck, SROPSampleIDs, OxyGenCheck,"); //15
                SB0.Append("InfectiousCheck, FireworkCheck, FireWorkRef, ViscousFlammCheck, ViscousFlammID, "); //20
                SB0.Append("Lith1BCheck, ContactName, ContactPhone, ICAOCheck, EmergencyContactNum, "); //25
                SB0.Append("NameTitle, Place, DateFiled, PurgeFlag, "); //29
                SB0.Append("CustomTextFlag, CustomText, InternationalDateCheck) VALUES ("); //32
                SB0.Append(DS0.GetUserID()).Append(","); //1
                SB0.Append(DS0.GetIATAVer()).Append(",'"); //2
                SB0.Append(DP0.GetShipper().Replace("'", "''")).Append("','"); //3
                SB0.Append(DP0.GetAirWayBillNo().Replace("'", "''")).Append("','"); //4
                SB0.Append(DP0.GetShipRefNum().Replace("'", "''")).Append("','"); //5
                SB0.Append(DP0.GetConsignee().Replace("'", "''")).Append("','"); //6
                SB0.Append(DP0.GetDepartAir().Replace("'", "''")).Append("','"); //7
                SB0.Append(DP0.GetDestAir().Replace("'", "''")).Append("',");  //8
                SB0.Append(Bool2Int(DP0.GetCargoCheck())).Append(","); //9
                SB0.Append(Bool2Int(DP0.GetRadioCheck())).Append(","); //10
                SB0.Append(Bool2Int(DP0.GetSROPCheck())).Append(",'"); //11
                SB0.Append(DP0.GetSROPCheckIDs().Replace("'", "''")).Append("',"); //12
                SB0.Append(Bool2Int(DP0.GetSROPSampleCheck())).Append(",'"); //13
                SB0.Append(DP0.GetSROPSampleIDs().Replace("'", "''")).Append("',"); //14
                SB0.Append(Bool2Int(DP0.GetOxyGenCheck())).Append(","); //15
                SB0.Append(Bool2Int(DP0.GetInfectiousCheck())).Append(","); //16
                SB0.Append(Bool2Int(DP0.GetFireworkCheck())).Append(",'"); //17
                SB0.Append(DP0.GetFireworkRef().Replace("'", "''")).Append("',"); //18
                SB0.Append(Bool2Int(DP0.GetViscousCheck())).Append(",'"); //19
                SB0.Append(DP0.GetViscousID().Replace("'", "''")).Append("',"); //20
                SB0.Append(Bool2Int(DP0.GetLith1B())).Append(",'"); //21
                SB0.Append(DP0.GetContactName().Replace("'", "''")).Append("','"); //22
                SB0.Append(DP0.GetContactPhone().Replace("'", "''")).Append("',"); //23
                SB0.Append(Bool2Int(DP0.GetICAO())).Append(",'"); //24
                SB0.Append(DP0.GetEmergencyContactNum().Replace("'", "''")).Append("','"); //25
                SB0.Append(DP0.GetName().Replace("'", "''")).Append("','"); //26
                // Place is always stored as an empty string, both here and in the UPDATE branch.
                SB0.Append("").Append("','"); //27
                // The date is written as sortable 24-hour text, so string order in the database
                // matches time order.
                SB0.Append(DP0.GetDateFiled().ToString("yyyy-MM-dd HH:mm:ss")).Append("',"); //28
                SB0.Append(Bool2Int(DP0.GetPurgeFlag())).Append(","); //29
                SB0.Append(Bool2Int(DP0.GetCustomTextFlag())).Append(",'"); //30
                SB0.Append(DP0.GetCustomText().Replace("'", "''")).Append("',"); //31
                SB0.Append(Bool2Int(DP0.GetInternationalDate())).Append(");"); //32


            }
            else //Update
            {
                // The UPDATE sets every column from the INSERT except UserID, so the user stored
                // when the record was created is kept.
                SB0.Append("UPDATE ").Append(DP0.GetDType());
                SB0.Append("Parent SET ");
                SB0.Append("IATAVer=").Append(DS0.GetIATAVer()).Append(","); //1
                SB0.Append("ShipperName='").Append(DP0.GetShipper().Replace("'","''")).Append("',"); //2
                SB0.Append("WaybillNum='").Append(DP0.GetAirWayBillNo().Replace("'","''")).Append("',"); //3
                SB0.Append("ShipRefNum='").Append(DP0.GetShipRefNum().Replace("'", "''")).Append("',"); //4
                SB0.Append("Consignee='").Append(DP0.GetConsignee().Replace("'", "''")).Append("',"); //5
                SB0.Append("DepartAirport='").Append(DP0.GetDepartAir().Replace("'", "''")).Append("',"); //6
                SB0.Append("DestAirport='").Append(DP0.GetDestAir().Replace("'", "''")).Append("',"); //7
                SB0.Append("CargoCheck=").Append(Bool2Int(DP0.GetCargoCheck())).Append(","); //8
                SB0.Append("RadioCheck=").Append(Bool2Int(DP0.GetRadioCheck())).Append(","); //9
                SB0.Append("SROPCheck=").Append(Bool2Int(DP0.GetSROPCheck())).Append(","); //10
                SB0.Append("SROPCheckIDs='").Append(DP0.GetSROPCheckIDs().Replace("'", "''")).Append("',"); //11
                SB0.Append("SROPSampleCheck=").Append(Bool2Int(DP0.GetSROPSampleCheck())).Append(","); //12
                SB0.Append("SROPSampleIDs='").Append(DP0.GetSROPSampleIDs().Replace("'", "''")).Append("',"); //13
                SB0.Append("OxyGenCheck=").Append(Bool2Int(DP0.GetOxyGenCheck())).Append(","); //14
                SB0.Append("InfectiousCheck=").Append(Bool2Int(DP0.GetInfectiousCheck())).Append(","); //15
                SB0.Append("FireworkCheck=").Append(Bool2Int(DP0.GetFireworkCheck())).Append(","); //16
                SB0.Append("FireworkRef='").Append(DP0.GetFireworkRef().Replace("'", "''")).Append("',"); //17
                SB0.Append("ViscousFlammCheck=").Append(Bool2Int(DP0.GetViscousCheck())).Append(","); //18
                SB0.Append("ViscousFlammID='").Append(DP0.GetViscousID().Replace("'", "''")).Append("',"); //19
                SB0.Append("Lith1BCheck=").Append(Bool2Int(DP0.GetLith1B())).Append(","); //20
                SB0.Append("ContactName='").Append(DP0.GetContactName().Replace("'", "''")).Append("',"); //21
                SB0.Append("ContactPhone='").Append(DP0.GetContactPhone().Replace("'", "''")).Append("',"); //22
                SB0.Append("ICAOCheck=").Append(Bool2Int(DP0.GetICAO())).Append(","); //23
                SB0.Append("EmergencyContactNum='").Append(DP0.GetEmergencyContactNum().Replace("'", "''")).Append("',"); //24
                SB0.Append("NameTitle='").Append(DP0.GetName().Replace("'", "''")).Append("',"); //25
                SB0.Append("Place='").Append("").Append("',"); //26
                SB0.Append("DateFiled='").Append(DP0.GetDateFiled().ToString("yyyy-MM-dd HH:mm:ss")).Append("',"); //27
                SB0.Append("PurgeFlag=").Append(Bool2Int(DP0.GetPurgeFlag())).Append(","); //28
                SB0.Append("CustomTextFlag=").Append(Bool2Int(DP0.GetCustomTextFlag())).Append(","); //29
                SB0.Append("CustomText='").Append(DP0.GetCustomText().Replace("'", "''")).Append("',"); //30
                SB0.Append("InternationalDateCheck='").Append(Bool2Int(DP0.GetInternationalDate())).Append("' "); //31
                SB0.Append("WHERE DecID=").Append(DP0.GetDecID()).Append(";");
                
            }

            try
            {

                GARDATRA0.ExecuteSQLStatement(SB0.ToString());
            }
            catch (Exception e)
            {
                // The failing SQL is returned with the exception so the caller can show both.
                // SQLUpdate treats any non-empty string as a failure.
                string OriginalError = SB0.ToString() + System.Environment.NewLine + e.ToString();
                return OriginalError;
            }

            return "";
        }

        #endregion
        #region "AllInOne"

        /// <summary>
        /// Saves each all-in-one group of DP0 under the given DecID. It inserts entries whose ID is
        /// "0" and not flagged NoSave, and updates all others by AllInOneID. An entry with ID "0"
        /// and NoSave set falls to the UPDATE branch, keyed on AllInOneID=0.
        /// </summary>
        private string DAllInOneUpdate(string DecID) //When Updating
        {
            StringBuilder SB0;
            StringBuilder ErrorMessage = new StringBuilder();
            string AllInOneID;
            bool NoSave;
            ArrayList AIOArray = DP0.GetAllInOneArray();

            foreach (Object O in AIOArray)
            {
                SB0 = new StringBuilder();
                DAllInOne DAIO = (DAllInOne)O;

                AllInOneID = DAIO.GetAllInOneID();
                NoSave = DAIO.NoSave;

                if (AllInOneID == "0" && !NoSave) //New entry
                {
                    SB0.Append("INSERT INTO ").Append(DP0.GetDType()).Append("AllInOne (");
                    SB0.Append("DecID, AName, APkg, AQty) VALUES (");
                    // The DecID passed in is used here, not the group's own DecID. For a new
                    // declaration, the group's own value was never set from the new parent ID.
                    SB0.Append(DecID).Append(", '").Append(DAIO.GetAName().Replace("'", "''")).Append("','");
                    SB0.Append(DAIO.GetAPkg().Replace("'", "''")).Append("',").Append(DAIO.GetAQty()).Append(");");
                }
                else
                {
                    SB0.Append("UPDATE ").Append(DP0.GetDType()).Append("AllInOne SET ");
                    SB0.Append("AName='").Append(DAIO.GetAName().Replace("'", "''")).Append("',");
                    SB0.Append("APkg='").Append(DAIO.GetAPkg().Replace("'", "''")).Append("',");
                    // AQty is added without quotes, so its text must be a valid SQL number.
                    SB0.Append("AQty=").Append(DAIO.GetAQty()).Append(" ");
                    SB0.Append("WHERE AllInOneID=").Append(AllInOneID).Append(";");
                }


                try
                {
                    GARDATRA0.ExecuteSQLStatement(SB0.ToString());
                    if (AllInOneID == "0" && !NoSave)
                    {
                        // The highest AllInOneID is taken as the new row's ID and stored on the
                        // entry. Children link to the group through that value, and the next save
                        // will update this row instead of inserting it again.
                        DAIO.SetAllInOneID(ReturnTopAllInOneID(DP0.GetDType()));
                    }
                }
                catch (Exception e)
                {
                    // Errors are collected and the loop goes on, so one failing group does not
                    // stop the others from being saved.
                    ErrorMessage.Append(SB0.ToString()).Append(System.Environment.NewLine);
                    ErrorMessage.Append(e.ToString()).Append(System.Environment.NewLine);
                }


            }



            // Trim removes the final newline, so an empty result means every statement succeeded.
            return ErrorMessage.ToString().Trim();
        }

        /// <summary>
        /// Adds one group on its own connection. It takes the DecID from DAIO, but the table prefix
        /// from DP1, and then stores the new row ID on DAIO.
        /// </summary>
        public string DAllInOneInsert(DAllInOne DAIO, DParent DP1)
        {

            StringBuilder SB0;
            StringBuilder ErrorMessage = new StringBuilder();
            OpenDB();
            SB0 = new StringBuilder();


            SB0.Append("INSERT INTO ").Append(DP1.GetDType()).Append("AllInOne (");
            SB0.Append("DecID, AName, APkg, AQty) VALUES (");
            SB0.Append(DAIO.GetDecID()).Append(", '").Append(DAIO.GetAName().Replace("'", "''")).Append("','");
            SB0.Append(DAIO.GetAPkg().Replace("'", "''")).Append("',").Append(DAIO.GetAQty()).Append(");");


            try
            {
                GARDATRA0.ExecuteSQLStatement(SB0.ToString());
                DAIO.SetAllInOneID(ReturnTopAllInOneID(DP1.GetDType()));
            }
            catch (Exception e)
            {
                ErrorMessage.Append(SB0.ToString()).Append(System.Environment.NewLine);
                ErrorMessage.Append(e.ToString()).Append(System.Environment.NewLine);
            }



            CloseDB();

            return ErrorMessage.ToString().Trim();
        }

        #endregion
        #region "OverPack"

        /// <summary>
        /// Works like DAllInOneUpdate but for overpacks, keyed by OID. OQty goes in as a bare
        /// number, while OPNetQty is quoted text.
        /// </summary>
        private string DOverPackUpdate(string DecID) //When Updating
        {
            StringBuilder SB0;
            StringBuilder ErrorMessage = new StringBuilder();
            string OverPackID;
            bool NoSave;
            ArrayList OPArray = DP0.GetOverPackArray();



            foreach (Object O in OPArray)
            {
                SB0 = new StringBuilder();
                DOverPack DOP = (DOverPack)O;

                OverPackID = DOP.GetOID();
                NoSave = DOP.NoSave;

                if (OverPackID == "0" && !NoSave) //New entry
                {
                    SB0.Append("INSERT INTO ").Append(DP0.GetDType()).Append("OverPack (");
                    SB0.Append("DecID, OName, OQty, OIDMarks, OPNetQty) VALUES (");
                    SB0.Append(DecID).Append(", '").Append(DOP.GetOName().Replace("'", "''")).Append("',");
                    SB0.Append(DOP.GetOQty()).Append(",'").Append(DOP.GetOIDMarks().Replace("'", "''")).Append("','");
                    SB0.Append(DOP.GetOPNetQty().Replace("'", "''")).Append("');");
                }
                else
                {
                    SB0.Append("UPDATE ").Append(DP0.GetDType()).Append("OverPack SET ");
                    SB0.Append("OName='").Append(DOP.GetOName().Replace("'", "''")).Append("',");
                    SB0.Append("OQty=").Append(DOP.GetOQty()).Append(",");
                    SB0.Append("OIDMarks='").Append(DOP.GetOIDMarks().Replace("'", "''")).Append("',");
                    SB0.Append("OPNetQty='").Append(DOP.GetOPNetQty().Replace("'", "''")).Append("' ");
                    SB0.Append("WHERE OID=").Append(OverPackID).Append(";");
                }


                try
                {
                    GARDATRA0.ExecuteSQLStatement(SB0.ToString());
                    if (OverPackID == "0" && !NoSave)
                    {
                        // The new OID must be on the entry before DChildUpdate runs, because
                        // children resolve their OverPackID through GetOID.
                        DOP.SetOID(ReturnTopOverPackID(DP0.GetDType()));
                    }
                }
                catch (Exception e)
                {
                    ErrorMessage.Append(SB0.ToString()).Append(System.Environment.NewLine);
                    ErrorMessage.Append(e.ToString()).Append(System.Environment.NewLine);
                }


            }



            return ErrorMessage.ToString().Trim();
        }

        /// <summary>
        /// Adds one overpack on its own connection, using DOP's DecID and DP1's table prefix, and
        /// then stores the new OID on DOP.
        /// </summary>
        public string DOverPackInsert(DOverPack DOP, DParent DP1)
        {

            StringBuilder SB0;
            StringBuilder ErrorMessage = new StringBuilder();
            OpenDB();
            SB0 = new StringBuilder();


            int RID = (int)DOP.GetEntryID();
            string OverPackID = DOP.GetOID();


            SB0.Append("INSERT INTO ").Append(DP1.GetDType()).Append("OverPack (");
            SB0.Append("DecID, OName, OQty, OIDMarks, OPNetQty) VALUES (");
            SB0.Append(DOP.GetDecID()).Append(", '").Append(DOP.GetOName().Replace("'", "''")).Append("',");
            SB0.Append(DOP.GetOQty()).Append(",'").Append(DOP.GetOIDMarks().Replace("'", "''")).Append("','");
            SB0.Append(DOP.GetOPNetQty().Replace("'", "''")).Append("');");

            


            try
            {
                GARDATRA0.ExecuteSQLStatement(SB0.ToString());
                DOP.SetOID(ReturnTopOverPackID(DP1.GetDType()));
            }
            catch (Exception e)
            {
                CloseDB();
                ErrorMessage.Append(SB0.ToString()).Append(System.Environment.NewLine);
                ErrorMessage.Append(e.ToString()).Append(System.Environment.NewLine);
            }



            CloseDB();

            return ErrorMessage.ToString().Trim();
        }

        #endregion
        #region "Child"

        /// <summary>
        /// For each child entry, this sets its group and overpack links, writes the child row, and
        /// then writes its PSN options row. A child is inserted when its RecordID is "0" and it is
        /// not NoSave, deleted when flagged for removal, and updated otherwise. Failures are
        /// collected and the loop continues.
        /// </summary>
        private string DChildUpdate(string DecID) //When Updating
        {
            StringBuilder SB0;
            StringBuilder ErrorMessage = new StringBuilder();
            string RecordID;
            bool NoSave;
            ArrayList DGArray = DP0.GetDGEntryArray();




            foreach (Object O in DGArray)
            {
                SB0 = new StringBuilder();
                DChild DC = (DChild)O;

                RecordID = DC.GetRecordID();
                NoSave = DC.NoSave;

                // Entry IDs link objects in memory, and the database IDs are looked up from them.
                // An entry ID of 0 means no group, and the child is then stored with AllInOneID 0.
                if(DC.GetAllInOneEntryID() != 0) //can be used to determine which AIO to reference
                {
                    DAllInOne DAIO = DP0.GetAllInOneByEntryID(DC.GetAllInOneEntryID());
                    DC.SetAllInOneID(DAIO.GetAllInOneID());
                }
                else
                {
                    DC.SetAllInOneID("0");
                }

                if (DC.GetOverPackEntryID() != 0) //can be used to determine which OP to reference
                {
                    DOverPack DOP = DP0.GetOverPackByEntryID(DC.GetOverPackEntryID());
                    DC.SetOverPackID(DOP.GetOID());
                }
                else
                {
                    DC.SetOverPackID("0");
                }

                if (RecordID == "0" && !NoSave) //New entry
                {
                    SB0.Append("INSERT INTO ").Append(DP0.GetDType()).Append("Child (");
                    SB0.Append("DecID, AllInOneID, OverPackID, UNID, "); //4
                    SB0.Append("PSN, TechName, PSNExt, ClassDiv, PG, "); //9
                    SB0.Append("QX, QPkg, Qty, QUnit, QExt, PI, Auth, SkipValidate, IATAVer) VALUES ("); //18
                    // AllInOneID, OverPackID, QX, Qty, SkipValidate and IATAVer are written
                    // without quotes, so each must produce valid SQL numeric text.
                    SB0.Append(DecID).Append(", ").Append(DC.GetAllInOneID()).Append(","); //2
                    SB0.Append(DC.GetOverPackID()).Append(",'").Append(DC.GetUNID().Replace("'", "''")).Append("',"); //4
                    SB0.Append("'").Append(DC.GetPSN().Replace("'", "''")).Append("','").Append(DC.GetTechName().Replace("'", "''")).Append("','"); //6
                    SB0.Append(DC.GetPSNExt().Replace("'", "''")).Append("','").Append(DC.GetClassDiv().Replace("'", "''")).Append("','"); //8
                    SB0.Append(DC.GetPG().Replace("'", "''")).Append("',").Append(DC.GetQX()).Append(",'"); //10
                    SB0.Append(DC.GetQPkg().Replace("'", "''")).Append("',").Append(DC.GetQty()).Append(",'"); //12
                    SB0.Append(DC.GetQUnit().Replace("'", "''")).Append("','").Append(DC.GetQExt().Replace("'", "''")).Append("',"); //14
                    SB0.Append("'").Append(DC.GetPI().Replace("'", "''")).Append("',"); //15
                    SB0.Append("'").Append(DC.GetAuth().Replace("'", "''")).Append("',"); //16
                    SB0.Append(DC.GetSkipValidate()).Append(",").Append(DC.GetIATAVer()).Append(");"); //18

                }
                else if (DC.GetRemoval()) //Delete line
                {
                    // The child row and its options row are deleted in one batch. The options step
                    // below then still issues an UPDATE for this RecordID, after that row has been
                    // deleted here.
                    SB0.Append("DELETE FROM ").Append(DP0.GetDType()).Append("Child WHERE RecordID=");
                    SB0.Append(RecordID).Append(";");
                    SB0.Append("DELETE FROM ").Append(DP0.GetDType()).Append("PSNOptions WHERE RecordID=");
                    SB0.Append(RecordID).Append(";");
                }
                else //Update
                {
                    SB0.Append("UPDATE ").Append(DP0.GetDType()).Append("Child SET ");
                    SB0.Append("AllInOneID=").Append(DC.GetAllInOneID()).Append(",");
                    SB0.Append("OverPackID=").Append(DC.GetOverPackID()).Append(",");
                    SB0.Append("UNID='").Append(DC.GetUNID().Replace("'", "''")).Append("', ");
                    SB0.Append("PSN='").Append(DC.GetPSN().Replace("'", "''")).Append("', ");
                    SB0.Append("TechName='").Append(DC.GetTechName().Replace("'", "''")).Append("', ");
                    SB0.Append("PSNExt='").Append(DC.GetPSNExt().Replace("'", "''")).Append("', ");
                    SB0.Append("ClassDiv='").Append(DC.GetClassDiv().Replace("'", "''")).Append("', ");
                    SB0.Append("PG='").Append(DC.GetPG().Replace("'", "''")).Append("', ");
                    SB0.Append("QX=").Append(DC.GetQX()).Append(", ");
                    SB0.Append("QPkg='").Append(DC.GetQPkg().Replace("'", "''")).Append("', ");
                    SB0.Append("Qty=").Append(DC.GetQty()).Append(", ");
                    SB0.Append("QUnit='").Append(DC.GetQUnit().Replace("'", "''")).Append("', ");
                    SB0.Append("QExt='").Append(DC.GetQExt().Replace("'", "''")).Append("', ");
                    SB0.Append("PI='").Append(DC.GetPI().Replace("'", "''")).Append("', ");
                    SB0.Append("Auth='").Append(DC.GetAuth().Replace("'", "''")).Append("', ");
                    SB0.Append("SKipValidate=").Append(DC.GetSkipValidate()).Append(", ");
                    SB0.Append("IATAVer=").Append(DC.GetIATAVer()).Append(" ");
                    SB0.Append("WHERE RecordID=").Append(RecordID).Append(";");
                }


                try
                {
                    GARDATRA0.ExecuteSQLStatement(SB0.ToString());

                    //process options
                    SB0 = new StringBuilder();
                    DPSNOptions DO = DC.GetPSNOptions();

                    if (RecordID == "0" && !NoSave)
                    {

                        // The new child's RecordID is fetched and copied to its options before the
                        // INSERT is built, because the options row is keyed by the child's
                        // RecordID.
                        DC.SetRecordID(ReturnTopRecordID(DP0.GetDType()));
                        DO.SetRecordID(DC.GetRecordID());

                        SB0.Append("INSERT INTO ").Append(DP0.GetDType()).Append("PSNOptions (");
                        SB0.Append("RecordID, Mixture, Solution, Waste, Salvage, Molten) VALUES (");
                        SB0.Append(DO.GetRecordID()).Append(",");
                        SB0.Append(Bool2Int(DO.GetMixture())).Append(",");
                        SB0.Append(Bool2Int(DO.GetSolution())).Append(",");
                        SB0.Append(Bool2Int(DO.GetWaste())).Append(",");
                        SB0.Append(Bool2Int(DO.GetSalvage())).Append(",");
                        SB0.Append(Bool2Int(DO.GetMolten())).Append(");");

                    }
                    else
                    {
                       
                        SB0.Append("UPDATE ").Append(DP0.GetDType()).Append("PSNOptions SET ");
                        SB0.Append("Mixture=").Append(Bool2Int(DO.GetMixture())).Append(",");
                        SB0.Append("Solution=").Append(Bool2Int(DO.GetSolution())).Append(",");
                        SB0.Append("Waste=").Append(Bool2Int(DO.GetWaste())).Append(",");
                        SB0.Append("Salvage=").Append(Bool2Int(DO.GetSalvage())).Append(",");
                        SB0.Append("Molten=").Append(Bool2Int(DO.GetMolten()));
                        SB0.Append(" WHERE RecordID=").Append(DO.GetRecordID()).Append(";");
                    }


                    GARDATRA0.ExecuteSQLStatement(SB0.ToString());
                }
                catch (Exception e)
                {
                    ErrorMessage.Append(SB0.ToString()).Append(System.Environment.NewLine);
                    ErrorMessage.Append(e.ToString()).Append(System.Environment.NewLine);
                }


            }

            


            return ErrorMessage.ToString().Trim();
        }

        /// <summary>
        /// Adds one child and its options on its own connection. The stored AllInOneID and
        /// OverPackID are used as they are; no entry-ID lookup is done. The DecID and table prefix
        /// come from DP1.
        /// </summary>
        public string DChildInsert(DChild DC, DParent DP1)
        {

            StringBuilder SB0;
            StringBuilder ErrorMessage = new StringBuilder();
            OpenDB();

            

            SB0 = new StringBuilder();


            SB0.Append("INSERT INTO ").Append(DP1.GetDType()).Append("Child (");
            SB0.Append("DecID, AllInOneID, OverPackID, UNID, "); //4
            SB0.Append("PSN, TechName, PSNExt, ClassDiv, PG, "); //9
            SB0.Append("QX, QPkg, Qty, QUnit, QExt, PI, Auth, SkipValidate, IATAVer) VALUES ("); //18
            SB0.Append(DP1.GetDecID()).Append(", ").Append(DC.GetAllInOneID()).Append(","); //2
            SB0.Append(DC.GetOverPackID()).Append(",'").Append(DC.GetUNID().Replace("'", "''")).Append("',"); //4
            SB0.Append("'").Append(DC.GetPSN().Replace("'", "''")).Append("','").Append(DC.GetTechName().Replace("'", "''")).Append("','"); //6
            SB0.Append(DC.GetPSNExt().Replace("'", "''")).Append("','").Append(DC.GetClassDiv().Replace("'", "''")).Append("','"); //8
            SB0.Append(DC.GetPG().Replace("'", "''")).Append("',").Append(DC.GetQX()).Append(",'"); //10
            SB0.Append(DC.GetQPkg().Replace("'", "''")).Append("',").Append(DC.GetQty()).Append(",'"); //12
            SB0.Append(DC.GetQUnit().Replace("'", "''")).Append("','").Append(DC.GetQExt().Replace("'", "''")).Append("',"); //14
            SB0.Append("'").Append(DC.GetPI().Replace("'", "''")).Append("',"); //15
            SB0.Append("'").Append(DC.GetAuth().Replace("'", "''")).Append("',"); //16
            SB0.Append(DC.GetSkipValidate()).Append(",").Append(DC.GetIATAVer()).Append(");"); //18
            

            try
            {
                GARDATRA0.ExecuteSQLStatement(SB0.ToString());
                DC.SetRecordID(ReturnTopRecordID(DP1.GetDType()));

            }
            catch (Exception e)
            {
                CloseDB();
                ErrorMessage.Append(SB0.ToString()).Append(System.Environment.NewLine);
                ErrorMessage.Append(e.ToString()).Append(System.Environment.NewLine);
            }


            //continue with options

            try
            {
                SB0 = new StringBuilder();
                DPSNOptions DO = DC.GetPSNOptions();
                // The options take the RecordID that was just read back for the child, so the two
                // rows stay paired.
                DO.SetRecordID(DC.GetRecordID());

                SB0.Append("INSERT INTO ").Append(DP1.GetDType()).Append("PSNOptions (");
                SB0.Append("RecordID, Mixture, Solution, Waste, Salvage, Molten) VALUES (");
                SB0.Append(DO.GetRecordID()).Append(",");
                SB0.Append(Bool2Int(DO.GetMixture())).Append(",");
                SB0.Append(Bool2Int(DO.GetSolution())).Append(",");
                SB0.Append(Bool2Int(DO.GetWaste())).Append(",");
                SB0.Append(Bool2Int(DO.GetSalvage())).Append(",");
                SB0.Append(Bool2Int(DO.GetMolten())).Append(");");

                GARDATRA0.ExecuteSQLStatement(SB0.ToString());
            }
            catch (Exception e)
            {
                CloseDB();
                ErrorMessage.Append(SB0.ToString()).Append(System.Environment.NewLine);
                ErrorMessage.Append(e.ToString()).Append(System.Environment.NewLine);
            }

           

            CloseDB();

            return ErrorMessage.ToString().Trim();
        }

        #endregion
        #region "Delete"

        /// <summary>
        /// Deletes the group named AName0 in the current declaration and sets AllInOneID to 0 on
        /// its children. Example: if the group is found with ID 40 in DecID 12, the batch is a
        /// DELETE of AllInOneID=40 followed by an UPDATE of children WHERE AllInOneID=40 AND
        /// DecID=12. A null name is matched as an empty name.
        /// </summary>
        public string DeleteAllInOne(string AName0)
        {
            StringBuilder SB0 = new StringBuilder();
            StringBuilder ErrorMessage = new StringBuilder();
            string DecID = DP0.GetDecID();

            OpenDB();

            SB0.Append("SELECT AllInOneID FROM ").Append(DP0.GetDType()).Append("AllInOne WHERE ");
            SB0.Append("AName='").Append((AName0 ?? "").Replace("'", "''")).Append("' AND DecID=").Append(DecID);

            string AllInOneID = GARDATRA0.Return1Record(SB0.ToString(), "AllInOneID");
            // If no group has that name, nothing is changed and "" is returned, the same result as
            // a success.
            if (AllInOneID.Length == 0) { CloseDB(); return ""; }

            SB0 = new StringBuilder();

            SB0.Append("DELETE FROM ").Append(DP0.GetDType()).Append("AllInOne WHERE ");
            SB0.Append("AllInOneID=").Append(AllInOneID).Append(";");

            SB0.Append("UPDATE ").Append(DP0.GetDType()).Append("Child SET ");
            SB0.Append("AllInOneID=0").Append(" WHERE AllInOneID=").Append(AllInOneID);
            SB0.Append(" AND DecID=").Append(DecID).Append(";");

            try
            {
                GARDATRA0.ExecuteSQLStatement(SB0.ToString());
            }
            catch (Exception e)
            {
                ErrorMessage.Append(SB0.ToString()).Append(System.Environment.NewLine);
                ErrorMessage.Append(e.ToString()).Append(System.Environment.NewLine);
            }


            CloseDB();

            // Unlike most other methods, the result is not trimmed, so a non-empty error ends with
            // a newline.
            return ErrorMessage.ToString();
        }

        /// <summary>
        /// Works like DeleteAllInOne for an overpack found by OName, and clears OverPackID on its
        /// children.
        /// </summary>
        public string DeleteOverPack(string OPName0)
        {
            StringBuilder SB0 = new StringBuilder();
            StringBuilder ErrorMessage = new StringBuilder();
            string DecID = DP0.GetDecID();

            OpenDB();

            SB0.Append("SELECT OID FROM ").Append(DP0.GetDType()).Append("OverPack WHERE ");
            SB0.Append("OName='").Append((OPName0 ?? "").Replace("'", "''")).Append("' AND DecID=").Append(DecID);

            string OverPackID = GARDATRA0.Return1Record(SB0.ToString(), "OID");
            if (OverPackID.Length == 0) { CloseDB(); return ""; }

            SB0 = new StringBuilder();

            SB0.Append("DELETE FROM ").Append(DP0.GetDType()).Append("OverPack WHERE ");
            SB0.Append("OID=").Append(OverPackID).Append(";");

            SB0.Append("UPDATE ").Append(DP0.GetDType()).Append("Child SET ");
            SB0.Append("OverPackID=0").Append(" WHERE OverPackID=").Append(OverPackID);
            SB0.Append(" AND DecID=").Append(DecID).Append(";");

            try
            {
                GARDATRA0.ExecuteSQLStatement(SB0.ToString());
            }
            catch (Exception e)
            {
                ErrorMessage.Append(SB0.ToString()).Append(System.Environment.NewLine);
                ErrorMessage.Append(e.ToString()).Append(System.Environment.NewLine);
            }


            CloseDB();

            return ErrorMessage.ToString();
        }

        #endregion
        #region "Misc"

        /// <summary>
        /// Sorts DecID in descending order and reads the first row, which gives the highest ID. The
        /// "0" fallback, for an empty table or a failed query, is the same value the save paths
        /// read as not yet stored.
        /// </summary>
        private string ReturnTopDecID()
        {
            string SQL = "SELECT DecID FROM " + DP0.GetDType() + "Parent ORDER BY DecID DESC";

            try
            {
                string STR = GARDATRA0.Return1Record(SQL, "DecID");
                if (STR.Length == 0) { return "0"; }
                return STR;
            }
            catch (Exception e)
            {
                e.ToString();
                return "0";
            }

        }
        /// <summary>
        /// Returns the highest AllInOneID in the prefixed table, or "0" if there is none or the
        /// query fails. The Insert and Update methods take this as the ID of the row they just
        /// added.
        /// </summary>
        private string ReturnTopAllInOneID(string DType)
        {
            string SQL = "SELECT AllInOneID FROM " + DType + "AllInOne ORDER BY AllInOneID DESC";

            try
            {
                string STR = GARDATRA0.Return1Record(SQL, "AllInOneID");
                if (STR.Length == 0) { return "0"; }
                return STR;
            }
            catch (Exception e)
            {
                e.ToString();
                return "0";
            }

        }
        /// <summary>
        /// Returns the highest OID in the overpack table, or "0" if there is none or the query
        /// fails.
        /// </summary>
        private string ReturnTopOverPackID(string DType)
        {
            string SQL = "SELECT OID FROM " + DType + "OverPack ORDER BY OID DESC";

            try
            {
                string STR = GARDATRA0.Return1Record(SQL, "OID");
                if (STR.Length == 0) { return "0"; }
                return STR;
            }
            catch (Exception e)
            {
                e.ToString();
                return "0";
            }

        }
        /// <summary>
        /// Returns the highest child RecordID, or "0" if there is none or the query fails. The
        /// options row of a new child is keyed with this value.
        /// </summary>
        private string ReturnTopRecordID(string DType)
        {
            string SQL = "SELECT RecordID FROM " + DType + "Child ORDER BY RecordID DESC";

            try
            {
                string STR = GARDATRA0.Return1Record(SQL, "RecordID");
                if (STR.Length == 0) { return "0"; }
                return STR;
            }
            catch (Exception e)
            {
                e.ToString();
                return "0";
            }

        }
        /// <summary>
        /// Copies the group and overpack database IDs onto each child whose entry IDs match. A
        /// child with no match keeps the IDs it had. If several entries share an entry ID, the last
        /// one in the list wins because the loops do not stop early.
        /// </summary>
        private void UpdateChildStructure()
        {
            DChild DC;
            DAllInOne DAIO;
            DOverPack DOP;
            ArrayList DCA = DP0.GetDGEntryArray();
            ArrayList AIOA = DP0.GetAllInOneArray();
            ArrayList OPA = DP0.GetOverPackArray();

            int AIOID, OPID;

            foreach (Object O in DCA)
            {
                DC = (DChild)O;

                AIOID = DC.GetAllInOneEntryID();
                OPID = DC.GetOverPackEntryID();

                foreach (Object O1 in AIOA)
                {
                    DAIO = (DAllInOne)O1;

                    if (DAIO.GetEntryID() == AIOID)
                    {
                        DC.SetAllInOneID(DAIO.GetAllInOneID());
                    }
                }

                foreach (Object O1 in OPA)
                {
                    DOP = (DOverPack)O1;

                    if (DOP.GetEntryID() == OPID)
                    {
                        DC.SetOverPackID(DOP.GetOID());
                    }
                }
            }


        }

        #endregion

        #endregion
        #region "Delete"

        /// <summary>
        /// Deletes the declaration in DP0 in this order: groups, overpacks, children, parent. The
        /// first failure closes the connection and is returned, so the parent row is removed only
        /// after everything under it is gone.
        /// </summary>
        public string SQLDelete()
        {
            OpenDB();
            string DecID = DP0.GetDecID();

            /* AllInOne */

            string ErrorMessage = DAllInOneDelete(DecID);
            if (ErrorMessage.Length > 0) { CloseDB(); return ErrorMessage; }

            /* OverPack */

            ErrorMessage = DOverPackDelete(DecID);
            if (ErrorMessage.Length > 0) { CloseDB(); return ErrorMessage; }

            /* Child */

            ErrorMessage = DChildDelete(DecID);
            if (ErrorMessage.Length > 0) { CloseDB(); return ErrorMessage; }

            /* Parent */

            ErrorMessage = DParentDelete(DecID);
            if (ErrorMessage.Length > 0) { CloseDB(); return ErrorMessage; }

            //Done

            CloseDB();

            return "";
        }

        /// <summary>
        /// Removes every group stored with this DecID, whether or not it is in DP0's list.
        /// </summary>
        private string DAllInOneDelete(string DecID0)
        {
            StringBuilder SB0 = new StringBuilder();

            SB0.Append("DELETE FROM ").Append(DP0.GetDType());
            SB0.Append("AllInOne WHERE DecID=").Append(DecID0).Append(";");


            try
            {

                GARDATRA0.ExecuteSQLStatement(SB0.ToString());
            }
            catch (Exception e)
            {
                string OriginalError = SB0.ToString() + System.Environment.NewLine + e.ToString();
                return OriginalError;
            }
            return "";
        }

        private string DOverPackDelete(string DecID0)
        {
            StringBuilder SB0 = new StringBuilder();

            SB0.Append("DELETE FROM ").Append(DP0.GetDType());
            SB0.Append("OverPack WHERE DecID=").Append(DecID0).Append(";");


            try
            {

                GARDATRA0.ExecuteSQLStatement(SB0.ToString());
            }
            catch (Exception e)
            {
                string OriginalError = SB0.ToString() + System.Environment.NewLine + e.ToString();
                return OriginalError;
            }
            return "";
        }

        /// <summary>
        /// Deletes only the children in DP0's list, one at a time by RecordID, together with their
        /// options. The group and overpack deletes work by DecID instead.
        /// </summary>
        private string DChildDelete(string DecID)
        {
            StringBuilder SB0;
            StringBuilder ErrorMessage = new StringBuilder();
            string RecordID;
            ArrayList DGArray = DP0.GetDGEntryArray();

            foreach (Object O in DGArray)
            {
                SB0 = new StringBuilder();
                DChild DC = (DChild)O;

                RecordID = DC.GetRecordID();

                SB0.Append("DELETE FROM ").Append(DP0.GetDType()).Append("Child WHERE RecordID=");
                SB0.Append(RecordID).Append(";");
                SB0.Append("DELETE FROM ").Append(DP0.GetDType()).Append("PSNOptions WHERE RecordID=");
                SB0.Append(RecordID).Append(";");

                try
                {
                    GARDATRA0.ExecuteSQLStatement(SB0.ToString());
                }
                catch (Exception e)
                {
                    ErrorMessage.Append(SB0.ToString()).Append(System.Environment.NewLine);
                    ErrorMessage.Append(e.ToString()).Append(System.Environment.NewLine);
                }
            }

            return ErrorMessage.ToString().Trim();
        }

        private string DParentDelete(string DecID0)
        {
            StringBuilder SB0 = new StringBuilder();

            SB0.Append("DELETE FROM ").Append(DP0.GetDType());
            SB0.Append("Parent WHERE DecID=").Append(DecID0).Append(";");

            try
            {

                GARDATRA0.ExecuteSQLStatement(SB0.ToString());
            }
            catch (Exception e)
            {
                string OriginalError = SB0.ToString() + System.Environment.NewLine + e.ToString();
                return OriginalError;
            }
            

            return "";
        }

        #endregion

        #region "Cleanup - UNSAFE"

        //DELETE AllInOne, OverPack, Child, PSNOptions WHERE DecID=0

        public string Cleanup()
        {
            // Removes rows stored with DecID 0 from both the Declarations and the Templates table
            // sets. Their names are fixed here rather than taken from DP0, which is why this
            // method also works on an instance built with the parameterless constructor.
            StringBuilder SB0;
            StringBuilder ErrorMessage = new StringBuilder();
            OpenDB();


            SB0 = new StringBuilder();

            // The options rows go first because their subquery finds them through Child rows, and
            // the next statement deletes those Child rows.
            SB0.Append("DELETE FROM DeclarationsPSNOptions WHERE RecordID IN ");
            SB0.Append("(SELECT RecordID FROM DeclarationsChild WHERE DecID=0);");

            SB0.Append("DELETE FROM DeclarationsChild WHERE DecID=0;");
            SB0.Append("DELETE FROM DeclarationsOverPack WHERE DecID=0;");
            SB0.Append("DELETE FROM DeclarationsAllinOne WHERE DecID=0;");

            SB0.Append("DELETE FROM TemplatesPSNOptions WHERE RecordID IN ");
            SB0.Append("(SELECT RecordID FROM TemplatesChild WHERE DecID=0);");

            SB0.Append("DELETE FROM TemplatesChild WHERE DecID=0;");
            SB0.Append("DELETE FROM TemplatesOverPack WHERE DecID=0;");
            SB0.Append("DELETE FROM TemplatesAllinOne WHERE DecID=0;");



            try
            {
                GARDATRA0.ExecuteSQLStatement(SB0.ToString());

               
            }
            catch (Exception e)
            {
                ErrorMessage.Append(SB0.ToString()).Append(System.Environment.NewLine);
                ErrorMessage.Append(e.ToString()).Append(System.Environment.NewLine);
            }

            CloseDB();


            return ErrorMessage.ToString().Trim();
        }

        #endregion

        #region "Helper"

        /// <summary>
        /// Gives "1" or "0" as text to be placed straight into the SQL.
        /// </summary>
        private string Bool2Int(Boolean B0)
        {
            if (B0) { return "1"; } else { return "0"; }
        }

        /// <summary>
        /// Passes DP0's DecID through, and throws NullReferenceException on an instance built
        /// without a DParent.
        /// </summary>
        public string GetDecID() { return DP0.GetDecID(); }

        #endregion
    }
}

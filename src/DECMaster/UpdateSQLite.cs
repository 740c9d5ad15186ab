/*
 * Saves one in-memory declaration (a DParent with its all-in-one packages, overpacks and child
 * entries) to the SQLite file DEC.db3 by building SQL text and running it through the GARDATRA0
 * wrapper. Table names start with DP0.GetDType(), so the same code writes either the Declarations
 * tables or the Templates tables. SQLUpdate is the main path: it opens the file, writes the
 * parent, stamps a new DecID onto the lists if the parent was new, writes packages and overpacks
 * and reads back their new IDs, relinks children to those IDs, then writes children and their
 * PSNOptions rows before closing. New row IDs are learned by asking for the table's largest ID
 * right after an insert. The private helpers expect the connection that SQLUpdate or SQLDelete
 * opened, while the public single-item methods open and close their own; each writer returns an
 * empty string on success or the failing SQL followed by the exception text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace DECMaster {

    public class UpdateSQLite {
        /// <summary>
        /// The declaration being saved or deleted; its DecID, its DType and its three entry lists
        /// drive almost every statement built here.
        /// </summary>
        private DParent DP0;
        /// <summary>
        /// Supplies the user ID and the IATA version that are written into the parent row.
        /// </summary>
        private DSettings DS0;
        private DUsers DU0;
        /// <summary>
        /// The connection wrapper that OpenDB last created; every helper without a connection of
        /// its own runs its SQL through this field.
        /// </summary>
        private GARDATRA.IXTADORDatabaseSQLite GARDATRA0;

        /// <summary>
        /// Leaves DP0 and DS0 null, so this instance can only use the methods that take their
        /// DParent as an argument, such as DAllInOneInsert, DChildInsert or ReturnTopRecordID.
        /// </summary>
        public UpdateSQLite() {} // END 

        /// <summary>
        /// Keeps references to the caller's objects, so IDs set during SQLUpdate (DecID,
        /// AllInOneID, OID, RecordID) are visible to the caller afterwards through the same
        /// DParent.
        /// </summary>
        public UpdateSQLite(DParent DPX, DSettings DSX, DUsers DUX) {
            DP0 = DPX;
            DS0 = DSX;
            DU0 = DUX;
        } // END


        /// <summary>
        /// Returns "" when every step succeeded, otherwise the accumulated error text. The order
        /// matters: the parent goes first because a new DecID only exists once its row is inserted,
        /// and packages and overpacks go before children because children store their database IDs,
        /// which new packages only get on insert. A failure in the parent, all-in-one or overpack
        /// step closes the file and returns at once; child errors are returned only after the
        /// close.
        /// </summary>
        public string SQLUpdate(){
            // Open SQLite Database
            OpenDB();
            // Read before DParentUpdate because the value "0" is what marks a new declaration; it
            // decides both the INSERT in DParentUpdate and the DecID stamping below.
            string myDecID = DP0.GetDecID();
            // Update the Parent Node
            string errorMsg = DParentUpdate();
            if (errorMsg.Length > 0) {
                CloseDB();
                return errorMsg;
            } // END
            // If it is a new Dec then update the DecID field in all the other tables
            if (myDecID == "0") {
                // The new parent row is taken to hold the largest DecID: if the table held DecIDs
                // up to 7 and the insert added 8, this yields "8". When the query fails or finds
                // nothing, ReturnTopDecID gives "0" and that value is stamped instead.
                myDecID = ReturnTopDecID();
                DP0.SetDecID(myDecID);
                // Puts the new DecID on every in-memory package, overpack and child and rewrites
                // rows stored with DecID 0; the error text it returns is not checked here.
                UpdateDecID(myDecID, DP0);
            }
            // Update the AllInOne
            errorMsg = DAllInOneUpdate(myDecID);
            if (errorMsg.Length > 0) {
                CloseDB();
                return errorMsg;
            } // END
            // Update the OverPack
            errorMsg = DOverPackUpdate(myDecID);
            if (errorMsg.Length > 0) {
                CloseDB();
                return errorMsg;
            } // END
            // Update the Child Structure so they will know whether 
            // they are packed overpack or all in 1.
            UpdateChildStructure();
            // Update the Child
            errorMsg = DChildUpdate(myDecID);
            // Close SQLite Database
            CloseDB();
            // The result is either a string of error messages 
            // If it is an empty string then it was successful updating the database
            if (errorMsg.Length > 0) {
                // Child errors may cover several children, since DChildUpdate keeps going after a
                // failing row and joins all messages.
                return errorMsg;
            } // END
			
			
            return "";
        } // END

        // Throughout the program use this function to initiate opening of the database DECMaster
        public void OpenDB() {

			// Each call creates a new wrapper in GARDATRA0. A CloseDB call affects only the most
			// recent one.
			GARDATRA0 = new GARDATRA.IXTADORDatabaseSQLite("DECMaster"); 
			// A relative Data Source, so DEC.db3 is looked up relative to the process's current
			// directory, not the program's folder.
			GARDATRA0.SetConnection("Data Source=DEC.db3;").Open();
			
        } // END

        /// <summary>
        /// Requires a prior OpenDB, because GARDATRA0 is null until then.
        /// </summary>
        public void CloseDB() {
			// Closes the connection but leaves the wrapper in GARDATRA0, so a later OpenDB
			// replaces it with a fresh one.
			GARDATRA0.CloseConnection();
        } // END

        /// <summary>
        /// Works in two stages. It first sets DecID on every package, overpack and child object in
        /// DP's lists, then sends one batch of three UPDATE statements that move every row stored
        /// with DecID 0 in the matching tables to the new DecID. The batch is not restricted to
        /// this declaration's rows: any row in those tables with DecID 0 is moved. It needs an open
        /// GARDATRA0.
        /// </summary>
        public string UpdateDecID(string DecID, DParent DP) {
            // Process all the Declarations All in One items
            DAllInOne DAIO;
            DOverPack DOP;
            DChild DC;
            // The same variable is reused for the overpack and child lists below; each list is
            // cast to its own element type.
            System.Collections.ArrayList DAIOList = DP.GetAllInOneArray();
            foreach (Object o in DAIOList) {
                DAIO =  (DAllInOne)o;
                DAIO.SetDecID(DecID);
            } // END

            DAIOList = DP.GetOverPackArray();
            foreach (Object o in DAIOList) {
                DOP = (DOverPack)o;
                DOP.SetDecID(DecID);
            } // END

            DAIOList = DP.GetDGEntryArray();
            foreach (Object o in DAIOList) {
                DC = (DChild)o;
                DC.SetDecID(DecID);
            } // END
            
            // Update the SQLite file
            {
			
				StringBuilder sError = new StringBuilder();
				StringBuilder sbC = new StringBuilder();
				sbC = new StringBuilder();
				// Any DType other than "Declarations" selects the Templates tables. The names
				// spelled AllinOne here reach the same tables as AllInOne elsewhere, since SQLite
				// matches table names without regard to case.
				if (DP.GetDType() == "Declarations") {
					sbC.Append("UPDATE DeclarationsChild SET DecID=" + DecID + " WHERE DecID=0;");
					sbC.Append("UPDATE DeclarationsOverPack SET DecID=" + DecID + " WHERE DecID=0;");
					sbC.Append("UPDATE DeclarationsAllinOne SET DecID=" + DecID + " WHERE DecID=0;");
				} else {
					sbC.Append("UPDATE TemplatesChild SET DecID=" + DecID + " WHERE DecID=0;");
					sbC.Append("UPDATE TemplatesOverPack SET DecID=" + DecID + " WHERE DecID=0;");
					sbC.Append("UPDATE TemplatesAllinOne SET DecID=" + DecID + " WHERE DecID=0;");
				}
                try {
                    // All three UPDATEs go in one call, so a failure reports the whole batch plus
                    // the exception rather than naming a single table.
                    GARDATRA0.ExecuteSQLStatement(sbC.ToString());

                } // END
                catch (Exception X) {
                    sError.Append(sbC.ToString()).Append(Environment.NewLine);
                    sError.Append(X.ToString()).Append(Environment.NewLine);
                } // END
                // Trim removes the trailing newline, so a success gives exactly "", which is what
                // callers test with Length.
                return sError.ToString().Trim();
            }
            
        } // END Sub

        /// <summary>
        /// Builds an INSERT when DecID is "0", leaving DecID out so the database assigns it, and an
        /// UPDATE keyed on DecID otherwise. UserID is written only on insert, so an update never
        /// changes who owns the row. Text values have each single quote doubled, so a value it's is
        /// stored from the literal 'it''s'; booleans become 1 or 0 through Bool2Int.
        /// </summary>
        private string DParentUpdate() {
            // Update the DParent in the SQLiteFile
            StringBuilder sb = new StringBuilder();
            // int.Parse throws FormatException if DecID is not a whole number; that exception is
            // not caught here and leaves this method rather than becoming returned error text.
            int tDecID =  int.Parse(DP0.GetDecID());
            if (DP0.GetDecID() == "0") {
                sb.Append("INSERT INTO ").Append(DP0.GetDType()).Append("Parent (");
                sb.Append("UserID, IATAVer, ShipperName, WaybillNum, ShipRefNum, ");
                sb.Append("Consignee, DepartAirport, DestAirport, CargoCheck, RadioCheck, ");
                sb.Append("SROPCheck, SROPCheckIDs, SROPSampleCheck, SROPSampleIDs, OxyGenCheck,");
                sb.Append("InfectiousCheck, FireworkCheck, FireWorkRef, ViscousFlammCheck, ViscousFlammID, ");
                sb.Append("Lith1BCheck, ContactName, ContactPhone, ICAOCheck, EmergencyContactNum, ");
                sb.Append("NameTitle, Place, DateFiled, PurgeFlag, ");
                sb.Append("CustomTextFlag, CustomText, InternationalDateCheck) VALUES (");
                // UserID and IATAVer are appended without quotes, so their text must be a valid
                // SQL number for the statement to run.
                sb.Append(DS0.GetUserID()).Append(",").Append(DS0.GetIATAVer()).Append(",'"); 
                sb.Append(DP0.GetShipper().Replace("'", "''")).Append("','");
                sb.Append(DP0.GetAirWayBillNo().Replace("'", "''")).Append("','");
                sb.Append(DP0.GetShipRefNum().Replace("'", "''")).Append("','");
                sb.Append(DP0.GetConsignee().Replace("'", "''")).Append("','"); 
                sb.Append(DP0.GetDepartAir().Replace("'", "''")).Append("','");
                sb.Append(DP0.GetDestAir().Replace("'", "''")).Append("',");
                sb.Append(Bool2Int(DP0.GetCargoCheck())).Append(",");
                sb.Append(Bool2Int(DP0.GetRadioCheck())).Append(",");
                sb.Append(Bool2Int(DP0.GetSROPCheck())).Append(",'");
                sb.Append(DP0.GetSROPCheckIDs().Replace("'", "''")).Append("',");
                sb.Append(Bool2Int(DP0.GetSROPSampleCheck())).Append(",'");
                sb.Append(DP0.GetSROPSampleIDs().Replace("'", "''")).Append("',");
                sb.Append(Bool2Int(DP0.GetOxyGenCheck())).Append(",");
                sb.Append(Bool2Int(DP0.GetInfectiousCheck())).Append(",");
                sb.Append(Bool2Int(DP0.GetFireworkCheck())).Append(",'");
                sb.Append(DP0.GetFireworkRef().Replace("'", "''")).Append("',");
                sb.Append(Bool2Int(DP0.GetViscousCheck())).Append(",'");
                sb.Append(DP0.GetViscousID().Replace("'", "''")).Append("',");
                sb.Append(Bool2Int(DP0.GetLith1B())).Append(",'");
                sb.Append(DP0.GetContactName().Replace("'", "''")).Append("','");
                sb.Append(DP0.GetContactPhone().Replace("'", "''")).Append("',");
                sb.Append(Bool2Int(DP0.GetICAO())).Append(",'");
                sb.Append(DP0.GetEmergencyContactNum().Replace("'", "''")).Append("','");
                sb.Append(DP0.GetName().Replace("'", "''")).Append("','");
                // The Place column is always written as an empty string; no value from DP0 reaches
                // it.
                sb.Append("").Append("','");
                // DateFiled is stored as text in year-month-day hour:minute:second layout, which
                // sorts in time order as plain text.
                sb.Append(DP0.GetDateFiled().ToString("yyyy-MM-dd HH:mm:ss")).Append("',");
                sb.Append(Bool2Int(DP0.GetPurgeFlag())).Append(",");
                sb.Append(Bool2Int(DP0.GetCustomTextFlag())).Append(",'");
                sb.Append(DP0.GetCustomText().Replace("'", "''")).Append("',");
                sb.Append(Bool2Int(DP0.GetInternationalDate())).Append(");");
            } else {
                // The UPDATE writes the same columns as the INSERT except UserID, in the same
                // order.
                sb.Append("UPDATE ").Append(DP0.GetDType()).Append("Parent SET ");
                sb.Append("IATAVer=").Append(DS0.GetIATAVer()).Append(",");
                sb.Append("ShipperName='").Append(DP0.GetShipper().Replace("'", "''")).Append("',");
                sb.Append("WaybillNum='").Append(DP0.GetAirWayBillNo().Replace("'", "''")).Append("',");
                sb.Append("ShipRefNum='").Append(DP0.GetShipRefNum().Replace("'", "''")).Append("',");
                sb.Append("Consignee='").Append(DP0.GetConsignee().Replace("'", "''")).Append("',");
                sb.Append("DepartAirport='").Append(DP0.GetDepartAir().Replace("'", "''")).Append("',");
                sb.Append("DestAirport='").Append(DP0.GetDestAir().Replace("'", "''")).Append("',");
                sb.Append("CargoCheck=").Append(Bool2Int(DP0.GetCargoCheck())).Append(",");
                sb.Append("RadioCheck=").Append(Bool2Int(DP0.GetRadioCheck())).Append(",");
                sb.Append("SROPCheck=").Append(Bool2Int(DP0.GetSROPCheck())).Append(",");
                sb.Append("SROPCheckIDs='").Append(DP0.GetSROPCheckIDs().Replace("'", "''")).Append("',");
                sb.Append("SROPSampleCheck=").Append(Bool2Int(DP0.GetSROPSampleCheck())).Append(",");
                sb.Append("SROPSampleIDs='").Append(DP0.GetSROPSampleIDs().Replace("'", "''")).Append("',");
                sb.Append("OxyGenCheck=").Append(Bool2Int(DP0.GetOxyGenCheck())).Append(",");
                sb.Append("InfectiousCheck=").Append(Bool2Int(DP0.GetInfectiousCheck())).Append(",");
                sb.Append("FireworkCheck=").Append(Bool2Int(DP0.GetFireworkCheck())).Append(",");
                sb.Append("FireworkRef='").Append(DP0.GetFireworkRef().Replace("'", "''")).Append("',");
                sb.Append("ViscousFlammCheck=").Append(Bool2Int(DP0.GetViscousCheck())).Append(",");
                sb.Append("ViscousFlammID='").Append(DP0.GetViscousID().Replace("'", "''")).Append("',");
                sb.Append("Lith1BCheck=").Append(Bool2Int(DP0.GetLith1B())).Append(",");
                sb.Append("ContactName='").Append(DP0.GetContactName().Replace("'", "''")).Append("',");
                sb.Append("ContactPhone='").Append(DP0.GetContactPhone().Replace("'", "''")).Append("',");
                sb.Append("ICAOCheck=").Append(Bool2Int(DP0.GetICAO())).Append(",");
                sb.Append("EmergencyContactNum='").Append(DP0.GetEmergencyContactNum().Replace("'", "''")).Append("',");
                sb.Append("NameTitle='").Append(DP0.GetName().Replace("'", "''")).Append("',");
                // As with the insert, Place is overwritten with an empty string on every update.
                sb.Append("Place='").Append("").Append("',");
                sb.Append("DateFiled='").Append(DP0.GetDateFiled().ToString("yyyy-MM-dd HH:mm:ss")).Append("',");
                sb.Append("PurgeFlag=").Append(Bool2Int(DP0.GetPurgeFlag())).Append(",");
                sb.Append("CustomTextFlag=").Append(Bool2Int(DP0.GetCustomTextFlag())).Append(",");
                sb.Append("CustomText='").Append(DP0.GetCustomText().Replace("'", "''")).Append("', ");
                sb.Append("InternationalDateCheck=").Append(Bool2Int(DP0.GetInternationalDate())).Append(" ");
                // DecID is appended unquoted; it was already checked as an integer by the
                // int.Parse at the start.
                sb.Append("WHERE DecID=").Append(DP0.GetDecID()).Append(";");
            }
            try {
                GARDATRA0.ExecuteSQLStatement(sb.ToString());
            } catch (Exception X) {
                // The error text carries the full SQL before the exception, so a failing column
                // value can be seen in the message.
                string ErrorString = sb.ToString() + Environment.NewLine + X.ToString();
                return ErrorString;
            }
            return "";
        }

        /// <summary>
        /// Handles each package on its own: an ID of "0" on an entry not marked NoSave means a new
        /// row and gives an INSERT; anything else gives an UPDATE keyed on AllInOneID. A NoSave
        /// entry whose ID is still "0" therefore builds an UPDATE with WHERE AllInOneID=0, which
        /// only changes a row whose ID is 0. Failures are collected and the loop moves on to the
        /// next package.
        /// </summary>
        private string DAllInOneUpdate(string DecID) {
            // Update the DAllInOne in the SQLiteFile
            StringBuilder sb;
            StringBuilder sError = new StringBuilder();
            string AllInOneID;
            bool NoSave;
            System.Collections.ArrayList DAIOList = DP0.GetAllInOneArray();
            DAllInOne DAIO;
            foreach (Object o in DAIOList) {
                sb = new StringBuilder();
                DAIO = (DAllInOne)o;
                DAIO.GetEntryID();
                AllInOneID = DAIO.GetAllInOneID();
                NoSave = DAIO.NoSave;
                // With bool operands the single & gives the same result as &&; both sides are
                // simply always evaluated.
                if (AllInOneID == "0" & !NoSave) {
                    sb.Append("INSERT INTO ").Append(DP0.GetDType()).Append("AllInOne (");
                    sb.Append("DecID, AName, APkg, AQty) VALUES (");
                    // AQty is appended unquoted, so its text must form a SQL number.
                    sb.Append(DecID).Append(", '").Append(DAIO.GetAName().Replace("'", "''")).Append("','");
                    sb.Append(DAIO.GetAPkg().Replace("'", "''")).Append("',").Append(DAIO.GetAQty()).Append(");");
                } else {
                    sb.Append("UPDATE ").Append(DP0.GetDType()).Append("AllInOne SET ");
                    sb.Append("AName='").Append(DAIO.GetAName().Replace("'", "''")).Append("',");
                    sb.Append("APkg='").Append(DAIO.GetAPkg().Replace("'", "''")).Append("',");
                    sb.Append("AQty=").Append(DAIO.GetAQty()).Append(" ");
                    // Existing packages are matched by their database ID alone; DecID is not part
                    // of the WHERE, so it is left unchanged.
                    sb.Append("WHERE AllInOneID=").Append(AllInOneID).Append(";");
                }
                try {
                    GARDATRA0.ExecuteSQLStatement(sb.ToString());
                    // The new ID is the table's largest AllInOneID. Children are later linked to
                    // packages through this value. A NoSave entry inserted nothing to read back.
                    if (AllInOneID == "0" & !NoSave) {
                        // ReturnTopAllInOneID runs on the still-open GARDATRA0; if it fails it
                        // returns "0", which leaves the entry looking new to the next save.
                        DAIO.SetAllInOneID(ReturnTopAllInOneID(DP0.GetDType()));
                    }
                } catch (Exception X) {
                    sError.Append(sb.ToString()).Append(Environment.NewLine);
                    sError.Append(X.ToString()).Append(Environment.NewLine);
                }
            }
            // Empty when every package saved; otherwise one SQL-and-exception block per failing
            // package, newline separated.
            return sError.ToString().Trim();
        }

        /// <summary>
        /// Inserts one package outside SQLUpdate, opening and closing its own connection. DecID
        /// comes from the package object itself, and DP1 is used only for the table prefix. On
        /// success the package receives the table's largest AllInOneID as its new ID.
        /// </summary>
        public string DAllInOneInsert(DAllInOne DAIO, DParent DP1) {
            StringBuilder sb;
            StringBuilder sError = new StringBuilder();
            OpenDB();
            sb = new StringBuilder();
            sb.Append("INSERT INTO ").Append(DP1.GetDType()).Append("AllInOne (");
            sb.Append("DecID, AName, APkg, AQty) VALUES (");
            sb.Append(DAIO.GetDecID()).Append(", '").Append(DAIO.GetAName().Replace("'", "''")).Append("','");
            sb.Append(DAIO.GetAPkg().Replace("'", "''")).Append("',").Append(DAIO.GetAQty()).Append(");");
            try {
                GARDATRA0.ExecuteSQLStatement(sb.ToString());
                DAIO.SetAllInOneID(ReturnTopAllInOneID(DP1.GetDType()));
            } catch (Exception X) {
                sError.Append(sb.ToString()).Append(Environment.NewLine);
                sError.Append(X.ToString()).Append(Environment.NewLine);
            }
            CloseDB();
            return sError.ToString().Trim();
        }

        /// <summary>
        /// Follows the same insert-or-update rule as DAllInOneUpdate, keyed on OID instead of
        /// AllInOneID. OQty is written as an unquoted number, while OIDMarks and OPNetQty are
        /// quoted text.
        /// </summary>
        private string DOverPackUpdate(string DecID) {
            // Update the DOverPack in the SQLiteFile
            StringBuilder sb;
            StringBuilder sError = new StringBuilder();
            string OID;
            bool NoSave;
            System.Collections.ArrayList DAIOList = DP0.GetOverPackArray();
            DOverPack DAIO;
            foreach (Object o in DAIOList) {
                sb = new StringBuilder();
                DAIO = (DOverPack)o;
                DAIO.GetEntryID();
                OID = DAIO.GetOID();
                NoSave = DAIO.NoSave;
                if (OID == "0" & !NoSave) {
                    sb.Append("INSERT INTO ").Append(DP0.GetDType()).Append("OverPack (");
                    sb.Append("DecID, OName, OQty, OIDMarks, OPNetQty) VALUES (");
                    sb.Append(DecID).Append(", '").Append(DAIO.GetOName().Replace("'", "''")).Append("',");
                    sb.Append(DAIO.GetOQty()).Append(",'").Append(DAIO.GetOIDMarks().Replace("'", "''")).Append("','");
                    sb.Append(DAIO.GetOPNetQty().Replace("'", "''")).Append("');");
                } else {
                    sb.Append("UPDATE ").Append(DP0.GetDType()).Append("OverPack SET ");
                    sb.Append("OName='").Append(DAIO.GetOName().Replace("'", "''")).Append("',");
                    sb.Append("OQty=").Append(DAIO.GetOQty()).Append(",");
                    sb.Append("OIDMarks='").Append(DAIO.GetOIDMarks().Replace("'", "''")).Append("',");
                    sb.Append("OPNetQty='").Append(DAIO.GetOPNetQty().Replace("'", "''")).Append("' ");
                    sb.Append("WHERE OID=").Append(OID).Append(";");
                }
                try {
                    GARDATRA0.ExecuteSQLStatement(sb.ToString());
                    if (OID == "0" & !NoSave) {
                        // The new OID is read back at once; UpdateChildStructure and DChildUpdate
                        // later copy it onto the children packed in this overpack.
                        DAIO.SetOID(ReturnTopOverPackID(DP0.GetDType()));
                    }
                } catch (Exception X) {
                    sError.Append(sb.ToString()).Append(Environment.NewLine);
                    sError.Append(X.ToString()).Append(Environment.NewLine);
                }
            }
            return sError.ToString().Trim();
        }

        /// <summary>
        /// Inserts one overpack with its own connection, taking DecID from the overpack object and
        /// the table prefix from DP1, then stores the largest OID as the overpack's new ID.
        /// </summary>
        public string DOverPackInsert(DOverPack DOP, DParent DP1) {
            StringBuilder sb;
            StringBuilder sError = new StringBuilder();
            OpenDB();
            sb = new StringBuilder();
            DOP.GetEntryID();
            DOP.GetOID();
            sb.Append("INSERT INTO ").Append(DP1.GetDType()).Append("OverPack (");
            sb.Append("DecID, OName, OQty, OIDMarks, OPNetQty) VALUES (");
            sb.Append(DOP.GetDecID()).Append(", '").Append(DOP.GetOName().Replace("'", "''")).Append("',");
            sb.Append(DOP.GetOQty()).Append(",'").Append(DOP.GetOIDMarks().Replace("'", "''")).Append("','");
            sb.Append(DOP.GetOPNetQty().Replace("'", "''")).Append("');");

            try {
                GARDATRA0.ExecuteSQLStatement(sb.ToString());
                DOP.SetOID(ReturnTopOverPackID(DP1.GetDType()));
            } catch (Exception X) {
                CloseDB();
                sError.Append(sb.ToString()).Append(Environment.NewLine);
                sError.Append(X.ToString()).Append(Environment.NewLine);
            }
            CloseDB();
            return sError.ToString().Trim();
        }

        /// <summary>
        /// For each child it first resolves which package and overpack the child belongs to, then
        /// writes the child row, then writes its PSNOptions row. The child row is an INSERT for a
        /// new entry, a pair of DELETEs for a child flagged for removal, and an UPDATE otherwise.
        /// The insert test comes first, so the removal flag is only looked at for children that
        /// fail it. Errors are collected per child and the loop continues.
        /// </summary>
        private string DChildUpdate(string DecID) {
            // Update the DChild & DBG in the SQLiteFile
            StringBuilder sb;
            StringBuilder sError = new StringBuilder();
            string RecordID;
            bool NoSave;
            System.Collections.ArrayList DAIOList = DP0.GetDGEntryArray();
            DChild DC;
            DPSNOptions DO;
            DAllInOne DAIO_Temp;
            DOverPack DOP_Temp;
            foreach (Object o in DAIOList) {
                sb = new StringBuilder();
                DC = (DChild)o;
                DC.GetEntryID();
                RecordID = DC.GetRecordID();
                NoSave = DC.NoSave;
                // An entry ID of 0 means the child is not in an all-in-one package, and its
                // AllInOneID is stored as "0". Otherwise the package is found through DP0 and its
                // database ID, possibly assigned moments ago by DAllInOneUpdate, is copied onto
                // the child.
                if (DC.GetAllInOneEntryID() != 0) {
                    DAIO_Temp = DP0.GetAllInOneByEntryID(DC.GetAllInOneEntryID());
                    DC.SetAllInOneID(DAIO_Temp.GetAllInOneID());
                } else {
                    DC.SetAllInOneID("0");
                } // END
                // Same rule for overpacks: an entry ID of 0 stores OverPackID "0", and any other
                // entry ID copies that overpack's OID.
                if (DC.GetOverPackEntryID() != 0) {
                    DOP_Temp = DP0.GetOverPackByEntryID(DC.GetOverPackEntryID());
                    DC.SetOverPackID(DOP_Temp.GetOID());
                } else {
                    DC.SetOverPackID("0");
                } //END
                if (RecordID == "0" & !NoSave) {
                    sb.Append("INSERT INTO ").Append(DP0.GetDType()).Append("Child (");
                    sb.Append("DecID, AllInOneID, OverPackID, UNID, ");
                    sb.Append("PSN, TechName, PSNExt, ClassDiv, PG, ");
                    sb.Append("QX, QPkg, Qty, QUnit, QExt, PI, Auth, SkipValidate, IATAVer) VALUES (");
                    // AllInOneID, OverPackID, QX, Qty, SkipValidate and IATAVer go in unquoted, so
                    // each must be numeric text; the rest are quoted with single quotes doubled.
                    sb.Append(DecID).Append(", ").Append(DC.GetAllInOneID()).Append(",");
                    sb.Append(DC.GetOverPackID()).Append(",'").Append(DC.GetUNID().Replace("'", "''")).Append("','");
                    sb.Append(DC.GetPSN().Replace("'", "''")).Append("','").Append(DC.GetTechName().Replace("'", "''")).Append("','");
                    sb.Append(DC.GetPSNExt().Replace("'", "''")).Append("','").Append(DC.GetClassDiv().Replace("'", "''")).Append("','");
                    sb.Append(DC.GetPG().Replace("'", "''")).Append("',").Append(DC.GetQX()).Append(",'");
                    sb.Append(DC.GetQPkg().Replace("'", "''")).Append("',").Append(DC.GetQty()).Append(",'");
                    sb.Append(DC.GetQUnit().Replace("'", "''")).Append("','").Append(DC.GetQExt().Replace("'", "''")).Append("','");
                    sb.Append(DC.GetPI().Replace("'", "''")).Append("','").Append(DC.GetAuth().Replace("'", "''")).Append("',");
                    sb.Append(DC.GetSkipValidate()).Append(",").Append(DC.GetIATAVer()).Append(");");

                } else if (DC.GetRemoval()) {
                    // Removes the child and its options row in one batch, so both go together or
                    // the batch reports one error.
                    sb.Append("DELETE FROM ").Append(DP0.GetDType()).Append("Child WHERE RecordID=");
                    sb.Append(RecordID).Append(";");
                    sb.Append("DELETE FROM ").Append(DP0.GetDType()).Append("PSNOptions WHERE RecordID=");
                    sb.Append(RecordID).Append(";");
                } else {
                    sb.Append("UPDATE ").Append(DP0.GetDType()).Append("Child SET ");
                    sb.Append("AllInOneID=").Append(DC.GetAllInOneID()).Append(",");
                    sb.Append("OverPackID=").Append(DC.GetOverPackID()).Append(",");
                    sb.Append("UNID='").Append(DC.GetUNID().Replace("'", "''")).Append("', ");
                    sb.Append("PSN='").Append(DC.GetPSN().Replace("'", "''")).Append("', ");
                    sb.Append("TechName='").Append(DC.GetTechName().Replace("'", "''")).Append("', ");
                    sb.Append("PSNExt='").Append(DC.GetPSNExt().Replace("'", "''")).Append("', ");
                    sb.Append("ClassDiv='").Append(DC.GetClassDiv().Replace("'", "''")).Append("', ");
                    sb.Append("PG='").Append(DC.GetPG().Replace("'", "''")).Append("', ");
                    sb.Append("QX=").Append(DC.GetQX()).Append(", ");
                    sb.Append("QPkg='").Append(DC.GetQPkg().Replace("'", "''")).Append("', ");
                    sb.Append("Qty=").Append(DC.GetQty()).Append(", ");
                    sb.Append("QUnit='").Append(DC.GetQUnit().Replace("'", "''")).Append("', ");
                    sb.Append("QExt='").Append(DC.GetQExt().Replace("'", "''")).Append("', ");
                    sb.Append("PI='").Append(DC.GetPI().Replace("'", "''")).Append("', ");
                    sb.Append("Auth='").Append(DC.GetAuth().Replace("'", "''")).Append("', ");
                    // SKipValidate reaches the SkipValidate column, since SQLite matches column
                    // names without regard to case.
                    sb.Append("SKipValidate=").Append(DC.GetSkipValidate()).Append(", ");
                    sb.Append("IATAVer=").Append(DC.GetIATAVer()).Append(" ");
                    sb.Append("WHERE RecordID=").Append(RecordID).Append(";");
                }
                // Update the Options Record
                try {
                    GARDATRA0.ExecuteSQLStatement(sb.ToString());
                    // sb is replaced only after the child statement succeeds, so an error message
                    // shows the child SQL when that statement failed and the options SQL when the
                    // second statement failed.
                    sb = new StringBuilder();
                    DO = DC.GetPSNOptions();
                    if (RecordID == "0" & !NoSave) {
                        // The new child's RecordID is read back and copied onto its options
                        // object; the options row is linked to the child by that RecordID.
                        DC.SetRecordID(ReturnTopRecordID(DP0.GetDType()));
                        DO.SetRecordID(DC.GetRecordID());
                        sb.Append("INSERT INTO ").Append(DP0.GetDType()).Append("PSNOptions (");
                        sb.Append("RecordID, Mixture, Solution, Waste, Salvage, Molten) VALUES (");
                        sb.Append(DO.GetRecordID()).Append(",");
                        sb.Append(Bool2Int(DO.GetMixture())).Append(",");
                        sb.Append(Bool2Int(DO.GetSolution())).Append(",");
                        sb.Append(Bool2Int(DO.GetWaste())).Append(",");
                        sb.Append(Bool2Int(DO.GetSalvage())).Append(",");
                        sb.Append(Bool2Int(DO.GetMolten())).Append(");");
                    } else if (!RecordIDPSNOptionsExists(RecordID, DP0.GetDType())) {
                        DO.SetRecordID(RecordID);
                        sb.Append("INSERT INTO ").Append(DP0.GetDType()).Append("PSNOptions (");
                        sb.Append("RecordID, Mixture, Solution, Waste, Salvage, Molten) VALUES (");
                        sb.Append(DO.GetRecordID()).Append(",");
                        sb.Append(Bool2Int(DO.GetMixture())).Append(",");
                        sb.Append(Bool2Int(DO.GetSolution())).Append(",");
                        sb.Append(Bool2Int(DO.GetWaste())).Append(",");
                        sb.Append(Bool2Int(DO.GetSalvage())).Append(",");
                        sb.Append(Bool2Int(DO.GetMolten())).Append(");");
                    } else {
                        sb.Append("UPDATE ").Append(DP0.GetDType()).Append("PSNOptions SET ");
                        sb.Append("Mixture=").Append(Bool2Int(DO.GetMixture())).Append(",");
                        sb.Append("Solution=").Append(Bool2Int(DO.GetSolution())).Append(",");
                        sb.Append("Waste=").Append(Bool2Int(DO.GetWaste())).Append(",");
                        sb.Append("Salvage=").Append(Bool2Int(DO.GetSalvage())).Append(",");
                        sb.Append("Molten=").Append(Bool2Int(DO.GetMolten()));
                        sb.Append(" WHERE RecordID=").Append(DO.GetRecordID()).Append(";");
                    }
                    // A failure of the child statement skips this options statement for that
                    // child, because control jumps straight to the catch.
                    GARDATRA0.ExecuteSQLStatement(sb.ToString());

                } catch (Exception X) {
                    sError.Append(sb.ToString()).Append(Environment.NewLine);
                    sError.Append(X.ToString()).Append(Environment.NewLine);
                }
            }			
            return sError.ToString().Trim();
        } // END Sub

		
		/// <summary>
		/// Returns true when at least one options row has this RecordID. It runs on GARDATRA0, so a
		/// connection must already be open. RecordID and DType go into the SQL unchanged, and
		/// RecordID must be numeric text.
		/// </summary>
		public bool RecordIDPSNOptionsExists(string RecordID, string DType) {
			string sse = "SELECT * FROM " + DType + "PSNOptions WHERE RecordID=" + RecordID;
			System.Data.DataTable Ldtse = GARDATRA0.GetDataSet(sse).Tables[0];
			if (Ldtse.Rows.Count > 0 ) {
                return true;
            } else {
                return false;
			}
		}		
		
        /// <summary>
        /// Inserts one child plus its options row with its own connection. DecID is taken from DP1,
        /// not from the child. The new RecordID is read back through ReturnTopRecordID and used to
        /// link the options row. The two inserts sit in separate try blocks, and errors from both
        /// are joined in the result.
        /// </summary>
        public string DChildInsert(DChild DC, DParent DP1) {
            StringBuilder sb;
            StringBuilder sError = new StringBuilder();
            OpenDB();
            sb = new StringBuilder();
            sb.Append("INSERT INTO ").Append(DP1.GetDType()).Append("Child (");
            sb.Append("DecID, AllInOneID, OverPackID, UNID, ");
            sb.Append("PSN, TechName, PSNExt, ClassDiv, PG, ");
            sb.Append("QX, QPkg, Qty, QUnit, QExt, PI, Auth, SkipValidate, IATAVer) VALUES (");
            sb.Append(DP1.GetDecID()).Append(", ").Append(DC.GetAllInOneID()).Append(",");
            sb.Append(DC.GetOverPackID()).Append(",'").Append(DC.GetUNID().Replace("'", "''")).Append("','");
            sb.Append(DC.GetPSN().Replace("'", "''")).Append("','").Append(DC.GetTechName().Replace("'", "''")).Append("','");
            sb.Append(DC.GetPSNExt().Replace("'", "''")).Append("','").Append(DC.GetClassDiv().Replace("'", "''")).Append("','");
            sb.Append(DC.GetPG().Replace("'", "''")).Append("',").Append(DC.GetQX()).Append(",'");
            sb.Append(DC.GetQPkg().Replace("'", "''")).Append("',").Append(DC.GetQty()).Append(",'");
            sb.Append(DC.GetQUnit().Replace("'", "''")).Append("','").Append(DC.GetQExt().Replace("'", "''")).Append("','");
            sb.Append(DC.GetPI().Replace("'", "''")).Append("','").Append(DC.GetAuth().Replace("'", "''")).Append("',");
            sb.Append(DC.GetSkipValidate()).Append(",").Append(DC.GetIATAVer()).Append(");");
            DPSNOptions DO;
            try {
                GARDATRA0.ExecuteSQLStatement(sb.ToString());
                DC.SetRecordID(ReturnTopRecordID(DP1.GetDType()));
            } catch (Exception X) {
                CloseDB();
                sError.Append(sb.ToString()).Append(Environment.NewLine);
                sError.Append(X.ToString()).Append(Environment.NewLine);
            }
            // Update the Options Record
            try {
                sb = new StringBuilder();
                DO = DC.GetPSNOptions();
                sb.Append("INSERT INTO ").Append(DP1.GetDType()).Append("PSNOptions (");
                sb.Append("RecordID, Mixture, Solution, Waste, Salvage, Molten) VALUES (");
                sb.Append(DC.GetRecordID()).Append(",");
                sb.Append(Bool2Int(DO.GetMixture())).Append(",");
                sb.Append(Bool2Int(DO.GetSolution())).Append(",");
                sb.Append(Bool2Int(DO.GetWaste())).Append(",");
                sb.Append(Bool2Int(DO.GetSalvage())).Append(",");
                sb.Append(Bool2Int(DO.GetMolten())).Append(");");
                GARDATRA0.ExecuteSQLStatement(sb.ToString());

            } catch (Exception X) {
                CloseDB();
                sError.Append(sb.ToString()).Append(Environment.NewLine);
                sError.Append(X.ToString()).Append(Environment.NewLine);
            }
            CloseDB();
            return sError.ToString().Trim();
        }

        /// <summary>
        /// Moves a single child row to another overpack by RecordID and changes nothing else; OPI1
        /// is written unquoted, so "0" detaches the child from any overpack.
        /// </summary>
        public string DChildUpdateOPIndex(string RecordID1, string OPI1, DParent DP1) {
            StringBuilder sb;
            StringBuilder sError = new StringBuilder();
            OpenDB();
            sb = new StringBuilder();
            sb.Append("UPDATE ").Append(DP1.GetDType()).Append("Child SET ");
            sb.Append("OverPackID=").Append(OPI1).Append(" ");
            sb.Append("WHERE RecordID=").Append(RecordID1).Append(";");
            try {
                GARDATRA0.ExecuteSQLStatement(sb.ToString());
            } catch (Exception X) {
                CloseDB();
                sError.Append(sb.ToString()).Append(Environment.NewLine);
                sError.Append(X.ToString()).Append(Environment.NewLine);
            }
            CloseDB();
            return sError.ToString().Trim();
        }

        /// <summary>
        /// Public form of the child update, with its own connection. It rewrites the child row and
        /// its options row by the child's RecordID. Unlike the private DChildUpdate it never
        /// inserts an options row, so a child without one keeps none after this call.
        /// </summary>
        public string DChildUpdate(DChild DC, DParent DP1) {
            StringBuilder sb;
            StringBuilder sError = new StringBuilder();
            OpenDB();
            sb = new StringBuilder();
            sb.Append("UPDATE ").Append(DP1.GetDType()).Append("Child SET ");
            sb.Append("AllInOneID=").Append(DC.GetAllInOneID()).Append(",");
            sb.Append("OverPackID=").Append(DC.GetOverPackID()).Append(",");
            sb.Append("UNID='").Append(DC.GetUNID().Replace("'", "''")).Append("', ");
            sb.Append("PSN='").Append(DC.GetPSN().Replace("'", "''")).Append("', ");
            sb.Append("TechName='").Append(DC.GetTechName().Replace("'", "''")).Append("', ");
            sb.Append("PSNExt='").Append(DC.GetPSNExt().Replace("'", "''")).Append("', ");
            sb.Append("ClassDiv='").Append(DC.GetClassDiv().Replace("'", "''")).Append("', ");
            sb.Append("PG='").Append(DC.GetPG().Replace("'", "''")).Append("', ");
            sb.Append("QX=").Append(DC.GetQX()).Append(", ");
            sb.Append("QPkg='").Append(DC.GetQPkg().Replace("'", "''")).Append("', ");
            sb.Append("Qty=").Append(DC.GetQty()).Append(", ");
            sb.Append("QUnit='").Append(DC.GetQUnit().Replace("'", "''")).Append("', ");
            sb.Append("QExt='").Append(DC.GetQExt().Replace("'", "''")).Append("', ");
            sb.Append("PI='").Append(DC.GetPI().Replace("'", "''")).Append("', ");
            sb.Append("Auth='").Append(DC.GetAuth().Replace("'", "''")).Append("', ");
            sb.Append("SKipValidate=").Append(DC.GetSkipValidate()).Append(", ");
            sb.Append("IATAVer=").Append(DC.GetIATAVer()).Append(" ");
            sb.Append("WHERE RecordID=").Append(DC.GetRecordID()).Append(";");
            DPSNOptions DO;
            try {
                GARDATRA0.ExecuteSQLStatement(sb.ToString());
            } catch (Exception X) {
                CloseDB();
                sError.Append(sb.ToString()).Append(Environment.NewLine);
                sError.Append(X.ToString()).Append(Environment.NewLine);
            }
            // Update the Options Record
            try {
                sb = new StringBuilder();
                DO = DC.GetPSNOptions();
                sb.Append("UPDATE ").Append(DP1.GetDType()).Append("PSNOptions SET ");
                sb.Append("Mixture=").Append(Bool2Int(DO.GetMixture())).Append(",");
                sb.Append("Solution=").Append(Bool2Int(DO.GetSolution())).Append(",");
                sb.Append("Waste=").Append(Bool2Int(DO.GetWaste())).Append(",");
                sb.Append("Salvage=").Append(Bool2Int(DO.GetSalvage())).Append(",");
                sb.Append("Molten=").Append(Bool2Int(DO.GetMolten()));
                sb.Append(" WHERE RecordID=").Append(DC.GetRecordID()).Append(";");
                GARDATRA0.ExecuteSQLStatement(sb.ToString());

            } catch (Exception X) {
                CloseDB();
                sError.Append(sb.ToString()).Append(Environment.NewLine);
                sError.Append(X.ToString()).Append(Environment.NewLine);
            }
            CloseDB();
            return sError.ToString().Trim();
        }

        /// <summary>
        /// Finds the package by name within the current DecID, deletes it, and sets AllInOneID to 0
        /// on this declaration's children that pointed at it, so no child keeps a link to a row
        /// that is gone. An empty lookup result returns "" with nothing deleted.
        /// </summary>
        public string DeleteAllInOne(string AName0) {
            StringBuilder sb = new StringBuilder();
            StringBuilder sError = new StringBuilder();
            string DecID = DP0.GetDecID();
            OpenDB();
            sb.Append("SELECT AllInOneID FROM ").Append(DP0.GetDType()).Append("AllInOne WHERE ");
            sb.Append("AName='").Append(AName0.Replace("'", "''")).Append("' AND DecID=").Append(DecID);
            // Return1Record gives the AllInOneID column as text; an empty string is treated as no
            // matching package.
            string AllInOneID = GARDATRA0.Return1Record(sb.ToString(), "AllInOneID");
            if (AllInOneID.Length == 0) {
                return "";
            }
            sb = new StringBuilder();
            sb.Append("DELETE FROM ").Append(DP0.GetDType()).Append("AllInOne WHERE ");
            sb.Append("AllInOneID=").Append(AllInOneID).Append(";");
            sb.Append("UPDATE ").Append(DP0.GetDType()).Append("Child SET ");
            sb.Append("AllInOneID=0").Append(" WHERE AllInOneID=").Append(AllInOneID);
            sb.Append(" AND DecID=").Append(DecID).Append(";");
            try {
                GARDATRA0.ExecuteSQLStatement(sb.ToString());
            } catch (Exception X) {
                sError.Append(sb.ToString()).Append(Environment.NewLine);
                sError.Append(X.ToString()).Append(Environment.NewLine);
            }
            CloseDB();
            // Unlike most writers this result is not trimmed, so error text ends with a newline.
            return sError.ToString();


        }
        /// <summary>
        /// Same flow as DeleteAllInOne for overpacks: it looks up the OID by name and DecID,
        /// deletes the overpack, and sets OverPackID to 0 on the children that referred to it.
        /// </summary>
        public string DeleteOverPack(string OPName0) {
            StringBuilder sb = new StringBuilder();
            StringBuilder sError = new StringBuilder();
            string DecID = DP0.GetDecID();
            OpenDB();
            sb.Append("SELECT OID FROM ").Append(DP0.GetDType()).Append("OverPack WHERE ");
            sb.Append("OName='").Append(OPName0.Replace("'", "''")).Append("' AND DecID=").Append(DecID);
            string OID = GARDATRA0.Return1Record(sb.ToString(), "OID");
            if (OID.Length == 0) {
                return "";
            }
            sb = new StringBuilder();
            sb.Append("DELETE FROM ").Append(DP0.GetDType()).Append("OverPack WHERE ");
            sb.Append("OID=").Append(OID).Append(";");
            sb.Append("UPDATE ").Append(DP0.GetDType()).Append("Child SET ");
            sb.Append("OverPackID=0").Append(" WHERE OverPackID=").Append(OID);
            sb.Append(" AND DecID=").Append(DecID).Append(";");
            try {
                GARDATRA0.ExecuteSQLStatement(sb.ToString());
            } catch (Exception X) {
                sError.Append(sb.ToString()).Append(Environment.NewLine);
                sError.Append(X.ToString()).Append(Environment.NewLine);
            }
            CloseDB();
            return sError.ToString();
        }

        /// <summary>
        /// Returns the largest DecID in the parent table for the current DType. Both an empty
        /// result and an exception give "0", so callers cannot tell a failure from an empty table.
        /// The key "MAX(DecID)" is the expression text, which is the name SQLite gives the
        /// unaliased result column.
        /// </summary>
        private string ReturnTopDecID() {
            string SQL = "SELECT MAX(DecID) FROM " + DP0.GetDType() + "Parent";
            try {
                string TopDecID = GARDATRA0.Return1Record(SQL, "MAX(DecID)");
                if (TopDecID.Length == 0) {
                    return "0";
                } else {
                    return TopDecID;
                }
            } catch (Exception X) {
                X.ToString();
                return "0";
            }
        }

        /// <summary>
        /// Largest AllInOneID in the chosen package table, or "0" when the table is empty or the
        /// query fails; it needs an open GARDATRA0.
        /// </summary>
        public string ReturnTopAllInOneID(string DType) {
            string SQL = "SELECT MAX(AllInOneID) FROM " + DType + "AllInOne";
            try {
                string TopDecID = GARDATRA0.Return1Record(SQL, "MAX(AllInOneID)");
                if (TopDecID.Length == 0) {
                    return "0";
                } else {
                    return TopDecID;
                }
            } catch (Exception X) {
                X.ToString();
                return "0";
            }
        }

        /// <summary>
        /// Largest OID in the chosen overpack table, with the same "0" fallback and the same need
        /// for an open GARDATRA0.
        /// </summary>
        public string ReturnTopOverPackID(string DType) {
            string SQL = "SELECT MAX(OID) FROM " + DType + "OverPack";
            try {
                string TopDecID = GARDATRA0.Return1Record(SQL, "MAX(OID)");
                if (TopDecID.Length == 0) {
                    return "0";
                } else {
                    return TopDecID;
                }
            } catch (Exception X) {
                X.ToString();
                return "0";
            }
        }

        /// <summary>
        /// Unlike the other ReturnTop methods, this one opens and closes a connection of its own,
        /// so it also serves callers without OpenDB and leaves a caller's GARDATRA0 open.
        /// </summary>
        public string ReturnTopRecordID(string DType) {
            // Runs against the same file as OpenDB, so it sees the child row just inserted through
            // GARDATRA0.
            string SQL = "SELECT MAX(RecordID) FROM " + DType + "Child";
            GARDATRA.IXTADORDatabaseSQLite GARDATRA1 = new GARDATRA.IXTADORDatabaseSQLite("DECMaster");
            GARDATRA1.SetConnection("Data Source=DEC.db3;").Open();
            try {
                string TopDecID = GARDATRA1.Return1Record(SQL, "MAX(RecordID)");
                // Closed before the result is examined, so the extra connection never outlives the
                // call on the success path.
                GARDATRA1.CloseConnection();
                if (TopDecID.Length == 0) {
                    return "0";
                } else {
                    return TopDecID;
                }
            } catch (Exception X) {
                // The catch closes the extra connection too, then falls back to "0" like the other
                // ReturnTop methods.
                GARDATRA1.CloseConnection();
                X.ToString();
                return "0";
            }
        }

        /// <summary>
        /// Largest PSNOptID in the options table for DP0's DType, or "0"; it needs an open
        /// GARDATRA0.
        /// </summary>
        public string ReturnTopOptRecordID() {
            string SQL = "SELECT MAX(PSNOptID) FROM " + DP0.GetDType() + "PSNOptions";
            try {
                string TopDecID = GARDATRA0.Return1Record(SQL, "MAX(PSNOptID)");
                if (TopDecID.Length == 0) {
                    return "0";
                } else {
                    return TopDecID;
                }
            } catch (Exception X) {
                X.ToString();
                return "0";
            }
        }

        /// <summary>
        /// Copies database IDs onto children by matching entry IDs: each child is compared with
        /// every package and every overpack, so the work grows with children times entries. When
        /// several entries share an entry ID, the last one in the list wins. A child whose entry ID
        /// matches nothing keeps the ID it already had; DChildUpdate then resolves the IDs again
        /// and sets "0" for children with entry ID 0.
        /// </summary>
        private void UpdateChildStructure() {
            // Build the Child List and AllInOne List and Overpack List
            System.Collections.ArrayList DGList = DP0.GetDGEntryArray();
            System.Collections.ArrayList DAList = DP0.GetAllInOneArray();
            System.Collections.ArrayList DOList = DP0.GetOverPackArray();
            DChild DC;
            DAllInOne DA;
            DOverPack DO;
            int AllInOneEntryID;
            int OverPackEntryID;
            foreach (Object o in DGList) {
                DC = (DChild)o;
                AllInOneEntryID = DC.GetAllInOneEntryID();
                OverPackEntryID = DC.GetOverPackEntryID();
                // First Assign the Child to the correct AllInOne depending on the primary key
                // of the AllInOneEntries;
                foreach (Object o1 in DAList) {
                    DA = (DAllInOne)o1;
                    if (DA.GetEntryID() == AllInOneEntryID) {
                        DC.SetAllInOneID(DA.GetAllInOneID());
                    } // END
                } // END
                // Now assign the Child to the correct OverPack depending on the primary key
                // of the OverPackEntries;
                foreach (Object o2 in DOList) {
                    DO = (DOverPack)o2;
                    if (DO.GetEntryID() == OverPackEntryID) {
                        DC.SetOverPackID(DO.GetOID());
                    } // END
                } // END
            } // END
        } // END Private Function

        /// <summary>
        /// Deletes in the order packages, overpacks, children, parent, and stops at the first step
        /// that reports an error after closing the file. Packages, overpacks and the parent are
        /// removed by DecID, while children are removed only for the entries in DP0's list; child
        /// rows missing from that list remain until Cleanup removes rows whose parent is gone.
        /// </summary>
        public string SQLDelete() {
            OpenDB();
            string myDecID = DP0.GetDecID();
            // Delete all enties in DAllInOne and DOverPack and DChild with the DecID
            // Delete AllInOne Rows
            string errorMsg = DAllInOneDelete(myDecID);
            if (errorMsg.Length > 0) {
                CloseDB();
                return errorMsg;
            } // END
            // Delete OverPack
            errorMsg = DOverPackDelete(myDecID);
            if (errorMsg.Length > 0) {
                CloseDB();
                return errorMsg;
            } // END
            // Delete the Child nodes
            errorMsg = DChildDelete(myDecID);
            if (errorMsg.Length > 0) {
                CloseDB();
                return errorMsg;
            } // END
            // Delete the Parent node
            errorMsg = DParentDelete(myDecID);
            if (errorMsg.Length > 0) {
                CloseDB();
                return errorMsg;
            } // END
            CloseDB(); // Close SQLite database
            return "";
        } //END

        /// <summary>
        /// Removes every package row of this DecID in one statement; "" means success.
        /// </summary>
        private string DAllInOneDelete(string DecID0) {
            StringBuilder sb = new StringBuilder();
            sb.Append("DELETE FROM ").Append(DP0.GetDType());
            sb.Append("AllInOne WHERE DecID=").Append(DecID0).Append(";");
            try {
                GARDATRA0.ExecuteSQLStatement(sb.ToString());
                return "";
            } catch (Exception X) {
                return sb.ToString() + Environment.NewLine + X.ToString();
            }
        } // END

        /// <summary>
        /// Removes every overpack row of this DecID in one statement; "" means success.
        /// </summary>
        private string DOverPackDelete(string DecID0) {
            StringBuilder sb = new StringBuilder();
            sb.Append("DELETE FROM ").Append(DP0.GetDType());
            sb.Append("OverPack WHERE DecID=").Append(DecID0).Append(";");
            try {
                GARDATRA0.ExecuteSQLStatement(sb.ToString());
                return "";
            } catch (Exception X) {
                return sb.ToString() + Environment.NewLine + X.ToString();
            }

        } // END 

        /// <summary>
        /// Deletes each listed child and its options row by RecordID, one batch per child. The
        /// DecID parameter is not used for selection, and a child whose RecordID is still "0" sends
        /// a delete for RecordID 0.
        /// </summary>
        private string DChildDelete(string DecID) {
            StringBuilder sb;
            StringBuilder sError = new StringBuilder();
            string RecordID;
            System.Collections.ArrayList DGList = DP0.GetDGEntryArray();
            DChild DC;
            foreach (Object o in DGList) {
                sb = new StringBuilder();
                DC = (DChild)o;
                RecordID = DC.GetRecordID();
                sb.Append("DELETE FROM ").Append(DP0.GetDType()).Append("Child WHERE RecordID=");
                sb.Append(RecordID).Append(";");
                sb.Append("DELETE FROM ").Append(DP0.GetDType()).Append("PSNOptions WHERE RecordID=");
                sb.Append(RecordID).Append(";");
                try {
                    GARDATRA0.ExecuteSQLStatement(sb.ToString());
                } catch (Exception X) {
                    sError.Append(sb.ToString()).Append(Environment.NewLine);
                    sError.Append(X.ToString()).Append(Environment.NewLine);
                }
            }
            return sError.ToString().Trim();

        }

        /// <summary>
        /// Removes the parent row last, after the rows that refer to its DecID.
        /// </summary>
        private string DParentDelete(string DecID0) {
            StringBuilder sb = new StringBuilder();
            sb.Append("DELETE FROM ").Append(DP0.GetDType());
            sb.Append("Parent WHERE DecID=").Append(DecID0).Append(";");
            try {
                GARDATRA0.ExecuteSQLStatement(sb.ToString());
                return "";
            } catch (Exception X) {
                return sb.ToString() + Environment.NewLine + X.ToString();
            }

        } // END

        /// <summary>
        /// Removes orphaned rows in both the Declarations and the Templates tables: packages,
        /// overpacks and children whose DecID has no parent, then options rows whose RecordID has
        /// no child. Options come after children in the batch, so options belonging to children
        /// removed a moment earlier in the same batch are removed as well. It opens and closes its
        /// own connection.
        /// </summary>
        public string Cleanup() {
            StringBuilder sb;
            StringBuilder sError = new StringBuilder();
            OpenDB();
            sb = new StringBuilder();
            sb.Append("DELETE FROM DeclarationsAllinOne WHERE DecID NOT IN ");
            sb.Append("(SELECT DecID FROM DeclarationsParent);");
            sb.Append("DELETE FROM DeclarationsOverPack WHERE DecID NOT IN ");
            sb.Append("(SELECT DecID FROM DeclarationsParent);");
            sb.Append("DELETE FROM DeclarationsChild WHERE DecID NOT IN ");
            sb.Append("(SELECT DecID FROM DeclarationsParent);");
            sb.Append("DELETE FROM DeclarationsPSNOptions WHERE RecordID NOT IN ");
            sb.Append("(SELECT RecordID FROM DeclarationsChild);");
            sb.Append("DELETE FROM TemplatesAllinOne WHERE DecID NOT IN ");
            sb.Append("(SELECT DecID FROM TemplatesParent);");
            sb.Append("DELETE FROM TemplatesOverPack WHERE DecID NOT IN ");
            sb.Append("(SELECT DecID FROM TemplatesParent);");
            sb.Append("DELETE FROM TemplatesChild WHERE DecID NOT IN ");
            sb.Append("(SELECT DecID FROM TemplatesParent);");
            sb.Append("DELETE FROM TemplatesPSNOptions WHERE RecordID NOT IN ");
            sb.Append("(SELECT RecordID FROM TemplatesChild);");
            try {
                GARDATRA0.ExecuteSQLStatement(sb.ToString());
            } catch (Exception X) {
                sError.Append(sb.ToString()).Append(Environment.NewLine);
                sError.Append(X.ToString()).Append(Environment.NewLine);
            }
            CloseDB();
            return sError.ToString().Trim();
        }

        /// <summary>
        /// Maps true to "1" and false to "0" for direct use in SQL text, the form every boolean
        /// column here is written in.
        /// </summary>
        private string Bool2Int(bool B0) {
            // This function converts a boolean value to string that can be 
            // stored in SQLite.
            if (B0) {
                return "1";
            } else {
                return "0";
            }
        } // END

        /// <summary>
        /// Returns DP0's current DecID; after SQLUpdate saves a new declaration this is the ID read
        /// back from the parent table.
        /// </summary>
        public string GetDecID() {
            return DP0.GetDecID();
        } // END


    } // END Class
}

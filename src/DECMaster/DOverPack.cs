/*
 * Holds one overpack record in memory and moves it between a DataRow, an SQLite table and SQL
 * text. The table name is built by putting a caller-supplied type string in front of "OverPack".
 * The OID value "0" marks a record that has not been stored: the first constructor starts with it,
 * and the single-overpack constructor keeps it when no row is found, and GetUpdateSQL turns it
 * into an INSERT instead of an UPDATE. UpdateDataRow and GetOverPack read and write the same six
 * columns, so a record can round-trip through a DataTable, and UpdateTables runs the generated
 * statement inside a transaction.
 */
namespace DECMaster {
    public class DOverPack {
        /// <summary>
        /// Starts at 0 in every constructor and changes only through SetEntryID; it is never
        /// written to a row or to SQL.
        /// </summary>
        private int EntryID0;
        private string OID0;
        private string DecID0;
        private string OName0;
        private int OQty0;
        private string OIDMarks0;
        private string OPNetQty0;

        /// <summary>
        /// Every constructor sets this false; nothing in this class reads it.
        /// </summary>
        public bool NoSave;
        /// <summary>
        /// Created anew, each time with the name "OverPack", by the single-overpack constructor and
        /// by UpdateTables, and each of them opens and then closes its connection.
        /// </summary>
        private GARDATRA.IXTADORDatabaseSQLite GARDATRA0;

        /// <summary>
        /// Starts an unsaved overpack for the given DecID. OID "0" makes a later save an INSERT,
        /// the quantity defaults to 1, and the name, marks and net quantity are empty.
        /// </summary>
        public DOverPack(string DecID) {
            this.EntryID0 = 0;
            this.OID0 = "0";
            this.DecID0 = DecID;
            this.OName0 = "";
            this.OQty0 = 1;
            this.OIDMarks0 = "";
            this.OPNetQty0 = "";
            this.NoSave = false;
        }

        /// <summary>
        /// All fields come from the row through UpdateDataRow, so the row needs the OID, DecID,
        /// OName, OQty, OIDMarks and OPNetQty columns and an integer OQty.
        /// </summary>
        public DOverPack(System.Data.DataRow DR0) {
            this.EntryID0 = 0;
            this.UpdateDataRow(DR0);
            this.NoSave = false;
        }

        // Used for single OverPack
        public DOverPack(string OID, string DecID, string DType0) {
            // These defaults stay in place when no row with the given OID exists, which leaves OID
            // "0" so that a later save inserts a new row.
            EntryID0 = 0;
            OID0 = "0";
            DecID0 = DecID;
            OName0 = "SingleOP";
            OQty0 = 1;
            OIDMarks0 = "OverPack Used.";
            OPNetQty0 = "";

            NoSave = false;
            GARDATRA0 = new GARDATRA.IXTADORDatabaseSQLite("OverPack");
            GARDATRA0.SetConnection("Data Source=DEC.db3;").Open();
            // Reads from the table named DType0 followed by "OverPack". Single quotes in OID are
            // doubled so the value stays one SQL string literal, and a null OID becomes an empty
            // string.
            string SQLStat = "SELECT * FROM " + DType0 + "OverPack WHERE OID='" + (OID ?? "").Replace("'", "''") + "'";
            System.Data.DataTable DT0 = GARDATRA0.GetDataSet(SQLStat).Tables[0];
            // Only the first matching row is used, and it overwrites every default, OID and DecID
            // included.
            if (DT0.Rows.Count > 0) {
                System.Data.DataRow DR0 = DT0.Rows[0];
                OID0 = DR0["OID"].ToString().Trim();
                DecID0 = DR0["DecID"].ToString().Trim();
                OName0 = DR0["OName"].ToString().Trim();
                OQty0 = int.Parse(DR0["OQty"].ToString().Trim());
                OIDMarks0 = DR0["OIDMarks"].ToString().Trim();
                OPNetQty0 = DR0["OPNetQty"].ToString().Trim();
            }
            GARDATRA0.CloseConnection();
        }

        public System.Data.DataRow GetOverPack(System.Data.DataTable DT0) {
            // The new row takes DT0's schema but is not added to DT0; the caller adds it. EntryID0
            // has no column and is not copied.
            System.Data.DataRow DR0 = DT0.NewRow();

            // The row gets this overpack's values, the ones UpdateDataRow reads back.
            DR0["OID"] = OID0;
            DR0["DecID"] = DecID0;
            DR0["OName"] = OName0;
            DR0["OQty"] = OQty0;
            DR0["OIDMarks"] = OIDMarks0;
            DR0["OPNetQty"] = OPNetQty0;

            return DR0;
        }

        /// <summary>
        /// Every value is trimmed. OQty goes through int.Parse, so "  3 " gives 3, while an empty
        /// or non-integer value throws FormatException. EntryID0 and NoSave are left as they are.
        /// </summary>
        public void UpdateDataRow(System.Data.DataRow DR0) {
            OID0 = DR0["OID"].ToString().Trim();
            DecID0 = DR0["DecID"].ToString().Trim();
            OName0 = DR0["OName"].ToString().Trim();
            OQty0 = int.Parse(DR0["OQty"].ToString().Trim());
            OIDMarks0 = DR0["OIDMarks"].ToString().Trim();
            OPNetQty0 = DR0["OPNetQty"].ToString().Trim();
        }

        /// <summary>
        /// Opens a fresh connection, builds the statement from the current field values, and runs
        /// it inside a transaction begun on that connection. The connection is closed on success
        /// and on failure.
        /// </summary>
        public void UpdateTables(string DType0) {
            GARDATRA0 = new GARDATRA.IXTADORDatabaseSQLite("OverPack");
            GARDATRA0.SetConnection("Data Source=DEC.db3;").Open();

            string SQLStat = this.GetUpdateSQL(DType0);

            System.Data.IDbTransaction DBT0 = GARDATRA0.ReturnConnection().BeginTransaction();

            try {
                GARDATRA0.ExecuteSQLStatement(SQLStat);
                DBT0.Commit();
            } catch (System.Exception eFail) {
                DBT0.Rollback();
                GARDATRA0.CloseConnection();
                throw new System.Exception(eFail.ToString());
            }
            GARDATRA0.CloseConnection();
        }

        /// <summary>
        /// OID "0" gives an INSERT of DecID without an OID column, so the database supplies the key. Any
        /// other OID gives an UPDATE keyed on it. Text values have single quotes doubled, and OQty
        /// goes in unquoted as a number.
        /// </summary>
        public string GetUpdateSQL(string DType0) {
            if (this.GetOID() == "0") {
                return "INSERT INTO " + DType0 + "OverPack (DecID, OName, OQty, OIDMarks, OPNetQty) VALUES ('" + (this.GetDecID() ?? "").Replace("'", "''") + "', '" + this.GetOName().Replace("'", "''") + "', " + this.GetOQty() + ",'" + this.GetOIDMarks().Replace("'", "''") + "','" + this.GetOPNetQty().Replace("'", "''") + "'); ";
            }
            else {
                // DecID is not in the SET list, so an update leaves the stored DecID as it is.
                return "UPDATE " + DType0 + "OverPack SET OName='" + this.GetOName().Replace("'", "''") + "', OQty=" + this.GetOQty() + ", OIDMarks='" + this.GetOIDMarks().Replace("'", "''") + "', OPNetQty='" + this.GetOPNetQty().Replace("'", "''") + "' WHERE OID='" + (this.GetOID() ?? "").Replace("'", "''") + "';";
            }
        }

        /// <summary>
        /// An empty result means valid; only an empty name is rejected.
        /// </summary>
        public string ValidateOName() {
            if (this.OName0.Length == 0)
                return "OverPack Name must be entered";
            else
                return "";
        }

        /// <summary>
        /// This and ValidateONetQty always return an empty string, meaning no error.
        /// </summary>
        public string ValidateOMarks() {
            return "";
        }

        public string ValidateONetQty() {
            return "";
        }

        public int GetEntryID() {
            return EntryID0;
        }

        public string GetOID() {
            return OID0;
        }

        public string GetDecID() {
            return DecID0;
        }

        public string GetOName() {
            return OName0;
        }

        public int GetOQty() {
            return OQty0;
        }

        public string GetOIDMarks() {
            return OIDMarks0;
        }

        public string GetOPNetQty() {
            return OPNetQty0;
        }

        public void SetEntryID(int EID) {
            EntryID0 = EID;
        }

        public void SetOID(string OID) {
            OID0 = OID;
        }

        public void SetDecID(string DecID) {
            DecID0 = DecID;
        }

        public void SetOName(string OName) {
            OName0 = OName;
        }

        public void SetOQty(int OQty) {
            OQty0 = OQty;
        }

        public void SetOIDMarks(string OMarks) {
            OIDMarks0 = OMarks;
        }

        public void SetOPNetQty(string OPNetQty) {
            OPNetQty0 = OPNetQty;
        }

        /// <summary>
        /// Writes the fields to the console without EntryID0 or DecID0 and ends with a blank line.
        /// </summary>
        public void WriteValues() {
            System.Console.WriteLine("OverPack:");
            System.Console.WriteLine("OID0=" + OID0);
            System.Console.WriteLine("OName0=" + OName0);
            System.Console.WriteLine("OQty0=" + OQty0);
            System.Console.WriteLine("OIDMarks0=" + OIDMarks0);
            System.Console.WriteLine("OPNetQty0=" + OPNetQty0 + "\n");
        }
    }
}

/*
 * Reads from and writes to a Jet database over one OleDbConnection kept per instance, overriding
 * the virtual members of IXTADORDatabaseNULL. ReturnConnection or SetConnection must set that
 * connection first. The instance query, statement and transaction methods then all use it, several
 * of them by passing it to a static overload that takes any OleDbConnection. Results come back as
 * a DataSet, a DataView, XML, one field value, or parallel lists of column names, type names and
 * row strings. Those lists stay in the object until the next ReadRecordSet.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Text.RegularExpressions;


namespace GARDATRA
{
    /// <summary>
    /// The base fields are private, so this class keeps its own copies, overrides each getter and
    /// setter to reach them, and sets dbtablename again in its constructor. Unqualified
    /// ValidateQuery and ReturnConnectionString calls here resolve to this class's versions, not
    /// the base ones that accept everything or return an empty string.
    /// </summary>
    public class IXTADORDatabaseAccess : IXTADORDatabaseNULL
    {
        #region Variables

        private string dbpath;
        /// <summary>
        /// Null until ReturnConnection or SetConnection assigns it; shared by every instance query,
        /// statement and transaction method.
        /// </summary>
        private OleDbConnection dbconnection;
        /// <summary>
        /// dbstructure, dbtype and dbdata are parallel: entry j of dbstructure and dbtype describes
        /// value j in each row list of dbdata, whose values are strings; dbtype holds names such as
        /// System.Int32.
        /// </summary>
        private ArrayList dbstructure;
        private ArrayList dbdata;
        private ArrayList dbtype;
        private string dbtablename;
        
        #endregion

        #region Constructors

        public IXTADORDatabaseAccess(string dbtablename0)
            : base(dbtablename0)
        {
            dbtablename = dbtablename0;
        }

        #endregion

        #region Service
        public override ArrayList GetStructure()
        {
            return dbstructure;
        }

        public override ArrayList GetData()
        {
            return dbdata;
        }

        public override ArrayList GetCType()
        {
            return dbtype;
        }

        public override string GetTableName()
        {
            return dbtablename;
        }

        public override void SetDBPath(string dbpath0)
        {
            dbpath = dbpath0;
        }

        public override  void SetTableName(string dbtablename0)
        {
            dbtablename = dbtablename0;
        }


        /// <summary>
        /// Only the ends are cleaned: whitespace is trimmed, then any run of %, ;, &gt; or &lt; at
        /// either end, and each single quote is doubled for use in a quoted SQL literal. Example: "
        /// ;O'Brien% " gives ";O'Brien%", then "O'Brien", then "O''Brien"; inner characters such as
        /// the ; in "a;b" stay. A null parameter gives an empty string.
        /// </summary>
        public static string ValidateParameter(string parameter0)
        {
            string validateparameter0;
            string remchar0 = "%;><";

            if (parameter0 == null)
            {
                return "";
            }
            else
            {
                validateparameter0 = parameter0.Trim();
                validateparameter0 = validateparameter0.Trim(remchar0.ToCharArray());
                validateparameter0 = validateparameter0.Replace("'", "''");

                return validateparameter0;
            }

        }
        /// <summary>
        /// This method will validate that there is no potential database change statement in the query being passed
        /// </summary>
        /// <param name="query0"></param>
        /// <returns></returns>
        public static bool ValidateQuery(string query0)
        {
            // a change keyword counts as a whole word wherever it stands: first, or beside a line break
            if (Regex.IsMatch(query0, @"\b(DELETE|INSERT|UPDATE|DROP|ALTER|REPLACE\s+INTO)\b", RegexOptions.IgnoreCase))
            {
                // Whole-word matching lets "SELECT last_update FROM t" and "SELECT * FROM updates"
                // pass, since _ and s are word characters, but rejects "SELECT 1; DELETE FROM t".
                // Regex.IsMatch throws on a null query0.
                return false;
            }

            // A % anywhere also rejects the query, so LIKE patterns using % cannot pass through
            // the methods that call this.
            if (query0.ToUpper().IndexOf("%") != -1)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Defaults dbpath to "Connection.txt" when it is null, but the static overload returns the
        /// same string for any path.
        /// </summary>
        public override string ReturnConnectionString()
        {
            if (dbpath == null)
            {
                dbpath = "Connection.txt";
            }
            return ReturnConnectionString(dbpath);
        }


        /// <summary>
        /// A fixed Jet 4.0 provider string for HMT.mdb, named without a directory; dbpath0 is not
        /// read.
        /// </summary>
        public static string ReturnConnectionString(string dbpath0)
        {
            string return_connectionstring;

                return_connectionstring = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=HMT.mdb";



            return return_connectionstring;

        }

        /// <summary>
        /// Builds the connection on the first call only and returns that same object afterwards,
        /// unopened. DataAdapter Fill opens and closes a closed connection itself, while
        /// Return1Record, RecordExists and BeginTransaction need it opened first.
        /// </summary>
        public override IDbConnection ReturnConnection()
        {
            if (dbconnection == null)
            {
                if (dbpath == null)
                {
                    dbpath = "Connection.txt";
                }

                dbconnection = new OleDbConnection(ReturnConnectionString(dbpath));
             }

            return dbconnection;
        }
        /// <summary>
        /// Needs dbconnection created and open; statements in the transaction go through the
        /// OleDbTransaction overloads of ExecuteSQLStatement so each command carries it.
        /// </summary>
        public override IDbTransaction BeginTransaction()
        {
            return dbconnection.BeginTransaction();
        }

        /// <summary>
        /// Here dbpath0 is used as the whole connection string, and the new connection replaces the
        /// one in the field.
        /// </summary>
        public override IDbConnection SetConnection(string dbpath0)
        {
            dbpath = dbpath0;

            dbconnection = new OleDbConnection(dbpath0);

            return dbconnection;
        }


        public override void CloseConnection()
        {
            dbconnection.Close();
        }


        /// <summary>
        /// A new, unopened connection on each call, separate from the instance field; the caller
        /// owns and closes it.
        /// </summary>
        public static OleDbConnection ReturnConnection(string dbpath0)
        {
            OleDbConnection return_connection;

            return_connection = new OleDbConnection(ReturnConnectionString(dbpath0));
            return return_connection;
        }

        /// <summary>
        /// Opens the connection only when its state is not Open and leaves it open for the caller
        /// to close. An exception from Open is discarded, so a connection failure surfaces from
        /// ExecuteNonQuery instead.
        /// </summary>
        public static void ExecuteSQLStatement(string command0, OleDbConnection dbconnection0)
        {
            OleDbCommand cmd = new OleDbCommand(command0, dbconnection0);

            try
            {
                if (cmd.Connection.State.ToString() != "Open")
                {
                    cmd.Connection.Open();
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
            
            cmd.ExecuteNonQuery();
        }

        public static void ExecuteSQLStatement(string command0, OleDbConnection dbconnection0, OleDbTransaction transaction0)
        {
            OleDbCommand cmd = new OleDbCommand(command0, dbconnection0, transaction0);

            try
            {
                if (cmd.Connection.State.ToString() != "Open")
                {
                    cmd.Connection.Open();
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }

            cmd.ExecuteNonQuery();
        }
        
         public override void ExecuteSQLStatement(string command0)
        {
            OleDbCommand cmd = new OleDbCommand(command0, dbconnection);

            try
            {
                if (cmd.Connection.State.ToString() != "Open")
                {
                    cmd.Connection.Open();
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
            
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Not an override: the base declares a DbTransaction overload, so a call through an
        /// IXTADORDatabaseNULL reference runs that empty method, while a call through this type
        /// with an OleDbTransaction runs this one.
        /// </summary>
        public  void ExecuteSQLStatement(string command0, OleDbTransaction transaction0)
        {
            OleDbCommand cmd = new OleDbCommand(command0, dbconnection, transaction0);

            try
            {
                if (cmd.Connection.State.ToString() != "Open")
                {
                    cmd.Connection.Open();
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }

            cmd.ExecuteNonQuery();
        }
        
        /// <summary>
        /// Returns null for a null query or connection. Otherwise Fill opens a closed connection,
        /// closes it after reading, and adds one table named DSName0. No ValidateQuery check is
        /// made here.
        /// </summary>
        public static DataSet GetDataSet(string query0, OleDbConnection dbconnection0, string DSName0)
        {

     
            if (query0 == null || dbconnection0 == null)
            {
                return null;
            }
            else
            {
                DataSet DS = new DataSet();

                //provider read 
                OleDbDataAdapter da = new OleDbDataAdapter(query0, dbconnection0);

                da.Fill(DS, DSName0);

                return DS;
            }
        }

        public override DataSet GetDataSet(string query0)
        {
            
                return GetDataSet(query0, dbconnection, "DefaultName");
        }

        public override DataSet GetDataSet(string query0, string DSName0)
        {
                    return GetDataSet(query0, dbconnection, DSName0);
        }


        public static DataView GetDataView(DataSet DS0)
        {

                DataView DV = new DataView(DS0.Tables[0]);
                return DV;
           
        }

        /// <summary>
        /// filter0 uses DataView RowFilter syntax, such as "Qty &gt; 5 AND Name LIKE 'A*'", and is
        /// applied in memory to rows already read into Tables[0].
        /// </summary>
        public static DataView GetDataView(DataSet DS0, string filter0)
        {

                DataView DV = new DataView(DS0.Tables[0]);
                DV.RowFilter = filter0;
                return DV;
          
        }


        public override DataView GetDataView(string query0, string filter0)
        {
            DataView DV = new DataView(this.GetDataSet(query0).Tables[0]);
            DV.RowFilter = filter0;

            return DV;
        }

        public override DataView GetDataView(string query0)
        {
            DataView DV = new DataView(this.GetDataSet(query0).Tables[0]);

            return DV;
        }

        /// <summary>
        /// This method executes a query and returns the resulting recordset back to the dbstructure, dbdata, and dbtype arraylists in this class
        /// It returns how many rows have been returned as a recordset.
        /// </summary>
        /// <param name="query0"></param>
        /// <returns></returns>
        public override int ReadRecordSet(string query0)
        {
            // checks for a delete or insert or update in the query
            if (!ValidateQuery(query0))
            {
                return 0;
            }

            if (query0 == null || dbconnection == null)
            {
                return 0;
            }
            else
            {
                DataTable table = new DataTable();

                //provider read
                OleDbDataAdapter da = new OleDbDataAdapter(query0, dbconnection);

                da.Fill(table);

                // The lists are replaced only after Fill returns, so a rejected query or a failing
                // Fill leaves earlier results in the getters. An empty result leaves three empty
                // lists, with no column names recorded.
                dbstructure = new ArrayList();
                dbtype = new ArrayList();
                dbdata = new ArrayList();

                if (table.Rows.Count == 0)
                {
                    return 0;
                }

                else
                {
                    foreach (DataColumn column in table.Columns)
                    {
                        dbstructure.Add(column.ColumnName);
                        dbtype.Add(column.DataType.ToString());
                    }
                    ArrayList arr0;
                    // Example: columns Id and Name with rows (1, Ann) and (2, Bo) give dbstructure
                    // [Id, Name], dbtype such as [System.Int32, System.String], dbdata
                    // [["1","Ann"],["2","Bo"]], and a return of 2.
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        dbdata.Add(new ArrayList());
                        for (int j = 0; j < table.Columns.Count; j++)
                        {

                            arr0 = (ArrayList)dbdata[i];
                            // ToString() turns a DBNull into an empty string and formats dates and
                            // decimals by the current culture.
                            arr0.Add(table.Rows[i][j].ToString());

                        }

                    }
                    return table.Rows.Count;

                }
            }
        }

        /// <summary>
        /// Clears and refills the caller's lists in place after Fill, so any other reference to
        /// them sees the new rows. Pass non-null lists: a null argument becomes a local list the
        /// caller never receives.
        /// </summary>
        public static int ReadRecordSet(string query0, OleDbConnection dbconnection0, ArrayList dbstructure0, ArrayList dbtype0, ArrayList dbdata0)
        {
            // checks for a delete or insert or update in the query
            if (!ValidateQuery(query0))
            {
                return 0;
            }

            if (query0 == null || dbconnection0 == null)
            {
                return 0;
            }
            else
            {
                DataTable table = new DataTable();

                //provider read
                OleDbDataAdapter da = new OleDbDataAdapter(query0, dbconnection0);

                da.Fill(table);

                if (dbstructure0 == null) dbstructure0 = new ArrayList(); else dbstructure0.Clear();
                if (dbtype0 == null) dbtype0 = new ArrayList(); else dbtype0.Clear();
                if (dbdata0 == null) dbdata0 = new ArrayList(); else dbdata0.Clear();

                if (table.Rows.Count == 0)
                {
                    return 0;
                }

                else
                {
                    foreach (DataColumn column in table.Columns)
                    {
                        dbstructure0.Add(column.ColumnName);
                      
                        dbtype0.Add(column.DataType.ToString());
                    }
                    ArrayList arr0;
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        dbdata0.Add(new ArrayList());
                        for (int j = 0; j < table.Columns.Count; j++)
                        {
                           
                            arr0 = (ArrayList)dbdata0[i];
                            arr0.Add(table.Rows[i][j].ToString());
                        }
                       
                    }
                    return table.Rows.Count;
                   
                }
            }
        }

        /// <summary>
        /// Returns FieldName0's value from the first row only, or an empty string when there is no
        /// row or the value is NULL. ExecuteReader does not open dbconnection0, so it must be open
        /// already; the reader is closed before returning.
        /// </summary>
        public static string Return1Record(string query0, string FieldName0, OleDbConnection dbconnection0)
        {
            string Return1Record0="";
            //provider read
            OleDbCommand cmd = new OleDbCommand(query0, dbconnection0);
            OleDbDataReader rdr = cmd.ExecuteReader();
            while (rdr.Read())
            {
                Return1Record0 = rdr[FieldName0 ?? ""].ToString();
                break;
            }

            rdr.Close();
            return Return1Record0;
        }

        public override string Return1Record(string query0, string FieldName0)
        {
             return Return1Record(query0, FieldName0, dbconnection);
        }

        /// <summary>
        /// False both when no row matches and when the first row's field is NULL or empty text, so
        /// test a field that is never empty.
        /// </summary>
        public override bool RecordExists(string query0, string FieldName0)
        {
            string result0 = Return1Record(query0, FieldName0, dbconnection);

            if (result0 == "")
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public static bool RecordExists(string query0, string FieldName0, OleDbConnection dbconnection0)
        {
            string result0 = Return1Record(query0, FieldName0, dbconnection0);

            if (result0 == "")
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// This method executes a query and returns the resulting recordset through an xml string
        /// </summary>
        /// <param name="query0"></param>
        /// <returns></returns>
        public override string ReadRecordSetToXML(string query0)
        {
            // checks for a delete or insert or update in the query
            if (!ValidateQuery(query0))
            {
                return "";
            }

            if (query0 == null || dbconnection == null)
            {
                return "";
            }
            else
            {


                DataSet DS = new DataSet();

                //provider read
                OleDbDataAdapter da = new OleDbDataAdapter(query0, dbconnection);

                // Without a table name, the table is called Table inside a DataSet named
                // NewDataSet. WriteSchema then writes an inline XSD before the rows, so ReadXml
                // can rebuild column types, and an empty result still yields the schema.
                da.Fill(DS);

                StringWriter stringWriter = new StringWriter();


                DS.WriteXml(stringWriter, XmlWriteMode.WriteSchema);


                return stringWriter.ToString();


            }
        }
        #endregion
    }
}

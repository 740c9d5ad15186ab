namespace GARDATRA
{
	using System;
	using System.Windows.Forms;
	using System.IO;
	using System.Data.SQLite;
	using System.Data.SqlClient;
	using System.Security;
	using System.Collections;
	using System.Data;
	using System.Data.Common;
	using System.Text.RegularExpressions;

	public class IXTADORDatabaseSQLite:IXTADORDatabaseNULL
	{
		// database properties
		private string dbpath;
		private SQLiteConnection dbconnection;
		private string dbconnectionstring;
		private ArrayList dbstructure;
		private ArrayList dbdata;
		private ArrayList dbtype;
		// database filter
		private string dbtablename;
		//
		// default constructor
		//
		public IXTADORDatabaseSQLite(string dbtablename0):base(dbtablename0) 
		{
			dbtablename = dbtablename0;
			// Only ReturnConnectionString() returns this value. ReturnConnection builds its
			// connection from the text of a file instead.
			dbconnectionstring = "Data Source=" + Application.StartupPath + @"\gsigrade.db3";
		}

		public override ArrayList GetStructure() {return dbstructure;}
		public override ArrayList  GetData() {return dbdata;}
		public override ArrayList GetCType() {return dbtype;}
		public override string GetTableName() {return dbtablename;}
		public override void  SetDBPath(string dbpath0) {dbpath = dbpath0;}
		public override void SetTableName(string dbtablename0) {dbtablename = dbtablename0;}
		//
		// string validator 
		//
		public static string ValidateParameter(string parameter0)
		{
			string parameter; 
			// Trim removes these characters only at the ends, repeatedly. Example: " %ab;c> "
			// becomes "ab;c", keeping the inner ';'. Then O'Brien becomes O''Brien.
			string blacklist = "%;><";
			// existing null test with replacement of '
			if (parameter0 == null || parameter0 == "")
			{
				// Null and empty input both give "", so the caller cannot tell them apart.
				return ""; 
			}
			// clean spaces front and rear
			parameter = parameter0.Trim();
			// apply blacklist
			parameter = parameter.Trim(blacklist.ToCharArray());
			// line for SQLinjection

			parameter = parameter.Replace("'", "''");
			return parameter;
		}
		// query blacklisted
		public static bool ValidateQuery(string query0)
		{
			// check change statements: a keyword counts as a whole word, first or beside a line break
			if (Regex.IsMatch(query0, @"\b(DELETE|INSERT|UPDATE|DROP|ALTER|REPLACE\s+INTO)\b", RegexOptions.IgnoreCase))
				return false;
			// check wildcard
			if (query0.ToUpper().IndexOf("%") != -1)
				return false;
			// exit
			return true;
		}
		//
		// database connection parameters
		//
		public override string ReturnConnectionString() {return dbconnectionstring;}
		
		public static string ReturnConnectionString(string dbpath0)
		{
			StreamReader dbconnectionfile;
			string ans; 
			dbconnectionfile = new StreamReader(dbpath0);
			ans = "";
			// All lines are joined with no separator. A connection string split across lines must
			// break where direct joining still gives a valid string. A missing file throws from
			// the StreamReader constructor.
			while (dbconnectionfile.Peek()>-1)
			{
				ans = ans + dbconnectionfile.ReadLine();
			}
			// close file
			dbconnectionfile.Close();
			return ans;
		}

		public override IDbConnection ReturnConnection()
		{
			// The connection is created and opened once and then reused. After CloseConnection,
			// later calls return the same closed object; the ExecuteSQLStatement overloads reopen
			// it.
			if (dbconnection == null)
			{
				// if con null then get defaut connection file where program is running
				if (dbpath == null)
				{
					dbpath = Application.StartupPath + @"\Connection.txt";
					//create connection
					dbconnection = new SQLiteConnection(ReturnConnectionString(dbpath));
					dbconnection.Open();
					return dbconnection;
				}
				else
				{
					// create connection
					dbconnection = new SQLiteConnection(ReturnConnectionString(dbpath));
					dbconnection.Open();
					return dbconnection;
				}
			}
			else { return dbconnection;}
		}
		//
		// setter of connection
		//
		public override System.Data.IDbConnection SetConnection(string dbpath0)
		{
			dbpath = dbpath0;
			// The argument is used as a connection string, not a file path, and the connection is
			// left closed. Statements open it on demand, and adapter Fill opens and closes it
			// around the read. BeginTransaction needs it open first.
			dbconnection = new SQLiteConnection(dbpath0);
			return dbconnection;
		}
		public override void CloseConnection()
		{
			// Throws if neither ReturnConnection nor SetConnection has run yet.
			dbconnection.Close();
		}

		public static SQLiteConnection ReturnConnection(string dbpath0)
		{
			SQLiteConnection dbcon;

			// The connection is returned unopened, and the caller owns it.
			dbcon = new SQLiteConnection(ReturnConnectionString(dbpath0));
			return dbcon;
		}
		//
		// final methods
		//
		public override IDbTransaction BeginTransaction() 
		{

			// Needs an existing, open connection. A transaction passed to ExecuteSQLStatement must
			// belong to this same connection.
			return dbconnection.BeginTransaction();
		}

		public static void ExecuteSQLStatement(string command0,SQLiteConnection dbconnection0)
		{
			// create command with connection
			SQLiteCommand dbcommand = new SQLiteCommand(command0,dbconnection0);		
			// check connection - if closed then open the connection else pass along
			if (dbconnection0.State == ConnectionState.Closed)
			{
				dbcommand.Connection.Open();
			}			
			dbcommand.ExecuteNonQuery();
		}
		public static void ExecuteSQLStatement(string command0,SQLiteConnection dbconnection0,SQLiteTransaction transaction0)
		{
			// create command with connection
			SQLiteCommand dbcommand = new SQLiteCommand(command0,dbconnection0,transaction0);		
			// check connection - if closed then open the connection else pass along
			if (dbconnection0.State == ConnectionState.Closed)
			{
				dbcommand.Connection.Open();
			}			
			dbcommand.ExecuteNonQuery();
		}

		public override void ExecuteSQLStatement(string command0)
		{
			// create command with connection
			SQLiteCommand dbcommand = new SQLiteCommand(command0,dbconnection);		
			// check connection - if closed then open the connection else pass along
			if (dbconnection.State == ConnectionState.Closed)
			{
				dbcommand.Connection.Open();
			}
			dbcommand.ExecuteNonQuery();
		}
		public override void ExecuteSQLStatement(string command0, DbTransaction transaction0)
		{
			// create command with connection
			SQLiteCommand dbcommand = new SQLiteCommand(command0,dbconnection,(SQLiteTransaction)transaction0);		
			// check connection - if closed then open the connection else pass along
			if (dbconnection.State == ConnectionState.Closed)
			{
				dbcommand.Connection.Open();
			}
			dbcommand.ExecuteNonQuery();
		}
		
		public static DataSet GetDataSet(string query0,SQLiteConnection dbconnection0,string DSName0)
		{
			// A null query or connection gives a null DataSet. The instance GetDataView overloads
			// then throw a NullReferenceException at .Tables.
			if (query0 == null	||	dbconnection0 == null)
				return null;
			// create dataset objects
			DataSet DS = new DataSet();
			SQLiteDataAdapter adapt = new SQLiteDataAdapter(query0,dbconnection0);
			// DSName0 names the filled table. The overload below leaves the adapter's default
			// table name.
			adapt.Fill(DS,DSName0);
			return DS;
		}
		public static DataSet GetDataSet(string query0,SQLiteConnection dbconnection0)
		{
			if (query0 == null	||	dbconnection0 == null)
				return null;
			// create dataset objects
			DataSet DS = new DataSet();
			SQLiteDataAdapter adapt = new SQLiteDataAdapter(query0,dbconnection0);
			adapt.Fill(DS);
			return DS;
		}
		public override DataSet GetDataSet (string query0)
		{
			return GetDataSet(query0,dbconnection);
		}
		public override DataSet GetDataSet (string query0, string DSName0)
		{
			return GetDataSet(query0,dbconnection,DSName0);
		}

		public static DataView GetDataView(DataSet DS0)
		{
			// Only the first table is used. A DataSet with no tables throws here.
			DataView DV = new DataView(DS0.Tables[0]);
			return DV;
		}

		public static DataView GetDataView(DataSet DS0, string filter0)
		{
			DataView DV = new DataView(DS0.Tables[0]);
			DV.RowFilter = filter0;;
			return DV;
		}
		public override DataView GetDataView(string query0, string filter0)
		{
			DataView DV = new DataView(GetDataSet(query0).Tables[0]);
			DV.RowFilter = filter0;;
			return DV;
		}
		public override DataView GetDataView(string query0)
		{
			DataView DV = new DataView(GetDataSet(query0).Tables[0]);
			return DV;
		}
		public override int ReadRecordSet(string query0)
		{
			// Unlike the SQL Server class, the query is not passed through ValidateQuery here.
			DataTable dt = GetDataSet(query0,dbconnection).Tables[0] ;
			// check if table is null 
			if (dt == null) return 0;
			// create new array lists
			dbstructure = new ArrayList();
			dbtype = new ArrayList();
			dbdata = new ArrayList();
			if (dt.Rows.Count == 0) return 0;
			foreach (DataColumn dc in dt.Columns)
			{
				dbstructure.Add(dc.ColumnName);
				// This stores the CLR type name, for example "System.Int64", not the SQL column
				// type.
				dbtype.Add(dc.DataType.ToString());
			}
			for(int i = 0;i<=(dt.Rows.Count -1);i++)
			{
				// dbdata holds one ArrayList per row, in column order, matching dbstructure. Every
				// value is stored as a string, and DBNull becomes "".
				dbdata.Add(new ArrayList());
				for(int j = 0;j<=(dt.Columns.Count -1);j++)
				{
					((ArrayList)dbdata[i]).Add((dt.Rows[i])[j].ToString());
				}
			}
			return dt.Rows.Count;
		}

		public static int ReadRecordSet(string query0,SQLiteConnection dbconnection0,ArrayList dbstructure0,ArrayList dbtype0,ArrayList dbdata0)
		{
			DataTable dt = GetDataSet(query0,dbconnection0).Tables[0] ;
			// check if table is null 
			if (dt == null) return 0;
			// empty the caller's array lists, which receive the result; a null one is made here
			if (dbstructure0 == null) dbstructure0 = new ArrayList(); else dbstructure0.Clear();
			if (dbtype0 == null) dbtype0 = new ArrayList(); else dbtype0.Clear();
			if (dbdata0 == null) dbdata0 = new ArrayList(); else dbdata0.Clear();
			if (dt.Rows.Count == 0) return 0;
			foreach (DataColumn dc in dt.Columns)
			{
				dbstructure0.Add(dc.ColumnName);
				dbtype0.Add(dc.DataType.ToString());
			}
			for(int i = 0;i<=(dt.Rows.Count -1);i++)
			{
				dbdata0.Add(new ArrayList());
				for(int j = 0;j<=(dt.Columns.Count -1);j++)
				{
					((ArrayList)dbdata0[i]).Add((dt.Rows[i])[j].ToString());
				}
			}
			return dt.Rows.Count;
		}

		public static string Return1Record(string query0,string FieldName0,SQLiteConnection dbconnection0)
		{
			// create command
			SQLiteCommand dbcommand = new SQLiteCommand(query0,dbconnection0);
			// execute reader
			SQLiteDataReader dbreader = dbcommand.ExecuteReader();
			// assign answer
			String ans = "";
			// loop through
			while(dbreader.Read())
			{
				// Only the first row is read. A DBNull field also yields "", so RecordExists
				// treats a row whose field is null or empty the same as no row at all.
				ans = dbreader[FieldName0].ToString();
				break;
			}
			// close reader
			dbreader.Close();
			return ans;
		}
		public override string Return1Record(string query0,string FieldName0)
		{
			return (Return1Record(query0,FieldName0,dbconnection));
		}
		public override bool RecordExists(string query0,string FieldName0)
		{
			string a = Return1Record(query0,FieldName0,dbconnection); 
			// An empty string means either no row or a null or empty field; the two cases are not
			// told apart.
			if (a == "") return false;
			return true;
		}
		public static bool RecordExists(string query0,string FieldName0,SQLiteConnection dbconnection0)
		{
			// create db data record
			string a = Return1Record(query0,FieldName0,dbconnection0);
			// check if record exists 
			if (a == "") return false;
			return true;
		}

		public override string ReadRecordSetToXML(string query0)
		{
			DataSet DS0;
			string queryans;
			// clear
			DS0 = GetDataSet(query0,dbconnection);
			// check if dataset exists
			if (DS0 != null)
			{
				// WriteSchema puts the schema in the XML, so the column types survive a later
				// ReadXml.
				StringWriter reader = new StringWriter();
				DS0.WriteXml(reader,XmlWriteMode.WriteSchema);
				queryans = reader.ToString();
				return queryans;
			}
			else 
			{return null;}
		}
	}
	/*
	 *
	 *
	 * THE SQL SERVER SPECIFIC CLASS BEGINS HERE
	 * 
	 * 
	 */
	
	public class IXTADORDatabaseSqlServer:IXTADORDatabaseNULL
	{
		// database properties
		private string dbpath;
		/// <summary>
		/// Same interface as the SQLite class, but this connection is never opened by
		/// ReturnConnection.
		/// </summary>
		private System.Data.SqlClient.SqlConnection dbconnection;
		private ArrayList dbstructure;
		private ArrayList dbdata;
		private ArrayList dbtype;
		// database filter
		private string dbtablename;
		//
		// default constructor
		//
		public IXTADORDatabaseSqlServer(string dbtablename0):base(dbtablename0) 
		{
			dbtablename = dbtablename0;
		}

		public override ArrayList GetStructure() {return dbstructure;}
		public override ArrayList  GetData() {return dbdata;}
		public override ArrayList GetCType() {return dbtype;}
		public override string GetTableName() {return dbtablename;}
		public override void  SetDBPath(string dbpath0) {dbpath = dbpath0;}
		public override void SetTableName(string dbtablename0) {dbtablename = dbtablename0;}
		//
		// string validator 
		//
		public static string ValidateParameter(string parameter)
		{
			// existing null test with replacement of '
			if (parameter == null)
			{
				return ""; 
			}
			// clean spaces front and rear
			string tmpstr = parameter.Trim();
			string blacklist = "%;><";
			// apply blacklist
			tmpstr = tmpstr.Trim(blacklist.ToCharArray());
			// line for SQLinjection
			tmpstr = tmpstr.Replace("'", "''");
			return tmpstr;
		}
		// query blacklisted
		public static bool ValidateQuery(string query0)
		{
			// check change statements: a keyword counts as a whole word, first or beside a line break
			if (Regex.IsMatch(query0, @"\b(DELETE|INSERT|UPDATE|DROP|ALTER|REPLACE\s+INTO)\b", RegexOptions.IgnoreCase))
				return false;
			// check wildcard
			if (query0.ToUpper().IndexOf("%") != -1)
				return false;
			// exit
			return true;
		}
		//
		// database connection parameters
		//
		public override string ReturnConnectionString() 
		{
			if (dbpath == null)
			{
				dbpath = "Connection.txt";
			}
			// The static overload ignores its argument, so the file name set above has no effect
			// on the result.
			return ReturnConnectionString(dbpath);
		}
		
		public static string ReturnConnectionString(string dbpath0)
		{
			// custom connection here:
			return "DATA SOURCE=203.0.113.10;UID=<db-user>;PWD=<db-password>;DATABASE=<db-name>";
		}

		public override IDbConnection ReturnConnection()
		{
			if (dbconnection == null)
			{
				// if con null then get defaut connection file where program is running
				if (dbpath == null) {dbpath = "Connection.txt";}
				//create connection
				dbconnection = new System.Data.SqlClient.SqlConnection(ReturnConnectionString(dbpath));
			}
			// Unlike the SQLite class, this connection is not opened here. Statements open it, and
			// adapter Fill opens and closes it for reads.
			return dbconnection;
		}
		//
		// transaction overloading
		//
		public override IDbTransaction BeginTransaction() 
		{
			return dbconnection.BeginTransaction();
		}

		//
		// setter of connection
		//
		public override System.Data.IDbConnection SetConnection(string dbpath0)
		{
			dbpath = dbpath0;
			// dbpath0 is the connection string, as in the SQLite, MySQL and Access classes
			dbconnection = new System.Data.SqlClient.SqlConnection(dbpath0);
			return dbconnection;
		}
		public override void CloseConnection()
		{
			dbconnection.Close();
		}

		public static System.Data.IDbConnection ReturnConnection(string dbpath0)
		{
			System.Data.IDbConnection dbcon;

			dbcon = new System.Data.SqlClient.SqlConnection(ReturnConnectionString(dbpath0));
			return dbcon;
		}
		//
		// final methods
		//
		public static void ExecuteSQLStatement(string command0,System.Data.SqlClient.SqlConnection dbconnection0)
		{
			// create command with connection
			System.Data.SqlClient.SqlCommand dbcommand = new System.Data.SqlClient.SqlCommand(command0,dbconnection0);		
			// check connection - if closed then open the connection else pass along
			try
			{
				// Any state other than Open, including Broken, leads to an Open attempt.
				if (dbcommand.Connection.State.ToString() != "Open")
				{
					dbcommand.Connection.Open();
				}			
			}
			catch(Exception ex)
				{ex.ToString();}
			dbcommand.ExecuteNonQuery();
		}

		public static void ExecuteSQLStatement(string command0,System.Data.SqlClient.SqlConnection dbconnection0,System.Data.SqlClient.SqlTransaction transaction0)
		{
			// create command with connection
			System.Data.SqlClient.SqlCommand dbcommand = new System.Data.SqlClient.SqlCommand(command0,dbconnection0,transaction0);		
			// check connection - if closed then open the connection else pass along
			try
			{
				if (dbcommand.Connection.State.ToString() != "Open")
				{
					dbcommand.Connection.Open();
				}			
			}
			catch(Exception ex)
				{ex.ToString();}
			dbcommand.ExecuteNonQuery();
		}
		public override void ExecuteSQLStatement(string command0)
		{
			// create command with connection
			System.Data.SqlClient.SqlCommand dbcommand = new System.Data.SqlClient.SqlCommand(command0,dbconnection);		
			// check connection - if closed then open the connection else pass along
			try
			{
				if (dbcommand.Connection.State.ToString() != "Open")
				{
					dbcommand.Connection.Open();
				}			
			}
			catch(Exception ex)
				{ex.ToString();}
			dbcommand.ExecuteNonQuery();
		}
		/// <summary>
		/// This overload is not an override and takes a SqlTransaction. Calls through the base type
		/// with a DbTransaction do not reach it.
		/// </summary>
		public void ExecuteSQLStatement(string command0,System.Data.SqlClient.SqlTransaction transaction0)
		{
			// create command with connection
			System.Data.SqlClient.SqlCommand dbcommand = new System.Data.SqlClient.SqlCommand(command0,dbconnection,transaction0);		
			// check connection - if closed then open the connection else pass along
			try
			{
			if (dbcommand.Connection.State.ToString() != "Open")
			{
					dbcommand.Connection.Open();
			}
			
			}
			catch(Exception ex)
			{ex.ToString();}
			dbcommand.ExecuteNonQuery();
		}
		public static DataSet GetDataSet(string query0,System.Data.SqlClient.SqlConnection dbconnection0,string DSName0)
		{
			if (query0 == null	||	dbconnection0 == null)
				return null;
			// create dataset objects
			System.Data.DataSet DS = new DataSet();
			System.Data.SqlClient.SqlDataAdapter adapt = new System.Data.SqlClient.SqlDataAdapter(query0,dbconnection0);
			adapt.Fill(DS,DSName0);
			return DS;
		}
		public override DataSet GetDataSet (string query0)
		{
			// "DefaultName" becomes the table name, where the SQLite class leaves the adapter's
			// default name.
			return GetDataSet(query0,dbconnection,"DefaultName");
		}
		public override DataSet GetDataSet (string query0, string DSName0)
		{
			return GetDataSet(query0,dbconnection,DSName0);
		}
		public static DataView GetDataView(DataSet DS0)
		{
			DataView DV = new DataView(DS0.Tables[0]);
			return DV;
		}
		public static DataView GetDataView(DataSet DS0, string filter0)
		{
			DataView DV = new DataView(DS0.Tables[0]);
			DV.RowFilter = filter0;;
			return DV;
		}
		public override DataView GetDataView(string query0, string filter0)
		{
			DataView DV = new DataView(GetDataSet(query0).Tables[0]);
			DV.RowFilter = filter0;;
			return DV;
		}
		public override DataView GetDataView(string query0)
		{
			DataView DV = new DataView(GetDataSet(query0).Tables[0]);
			return DV;
		}
		public override int ReadRecordSet(string query0)
		{
			// validate query against removal statements
			if (!ValidateQuery(query0))
				return 0;
			if (query0 == null	||	dbconnection == null)
				return 0;
			// create dataset objects
			System.Data.DataTable dt = new DataTable();
			System.Data.SqlClient.SqlDataAdapter adapt = new System.Data.SqlClient.SqlDataAdapter(query0,dbconnection);
			// Fill opens a closed connection and closes it again afterwards.
			adapt.Fill(dt);
			// create new array lists
			dbstructure = new ArrayList();
			dbtype = new ArrayList();
			dbdata = new ArrayList();
			if (dt.Rows.Count == 0) return 0;
			foreach (System.Data.DataColumn dc in dt.Columns)
			{
				dbstructure.Add(dc.ColumnName);
				dbtype.Add(dc.DataType.ToString());
			}
			for(int i = 0;i<=(dt.Rows.Count -1);i++)
			{
				dbdata.Add(new ArrayList());
				for(int j = 0;j<=(dt.Columns.Count -1);j++)
				{
					((ArrayList)dbdata[i]).Add((dt.Rows[i])[j].ToString());
				}
			}
			return dt.Rows.Count;
		}

		public static string Return1Record(string query0,string FieldName0,SqlConnection dbconnection0)
		{
			// create command
			SqlCommand dbcommand = new SqlCommand(query0,dbconnection0);
			// execute reader
			SqlDataReader dbreader = dbcommand.ExecuteReader();
			// assign answer
			String ans = "";
			// loop through
			while(dbreader.Read())
			{
				ans = dbreader[FieldName0].ToString();
				break;
			}
			// close reader
			dbreader.Close();
			return ans;
		}
		public override string Return1Record(string query0,string FieldName0)
		{
			return (Return1Record(query0,FieldName0,dbconnection));
		}
		public override bool RecordExists(string query0,string FieldName0)
		{
			string a = Return1Record(query0,FieldName0,dbconnection); 
			if (a == "") return false;
			else return true;
		}
		public static bool RecordExists(string query0,string FieldName0,SqlConnection dbconnection0)
		{
			// create db data record
			string a = Return1Record(query0,FieldName0,dbconnection0);
			// check if record exists 
			if (a == "") return false;
			else return true;
		}

		public static int ReadRecordSet(string query0,System.Data.SqlClient.SqlConnection dbconnection0,ArrayList dbstructure0,ArrayList dbtype0,ArrayList dbdata0)
		{
			// validate query against removal statements
			if (!ValidateQuery(query0))
				return 0;
			if (query0 == null	||	dbconnection0 == null)
				return 0;
			// create dataset objects
			System.Data.DataTable dt = new DataTable();
			System.Data.SqlClient.SqlDataAdapter adapt = new System.Data.SqlClient.SqlDataAdapter(query0,dbconnection0);
			adapt.Fill(dt);
			// empty the caller's array lists, which receive the result; a null one is made here
			if (dbstructure0 == null) dbstructure0 = new ArrayList(); else dbstructure0.Clear();
			if (dbtype0 == null) dbtype0 = new ArrayList(); else dbtype0.Clear();
			if (dbdata0 == null) dbdata0 = new ArrayList(); else dbdata0.Clear();
			if (dt.Rows.Count == 0) return 0;
			foreach (System.Data.DataColumn dc in dt.Columns)
			{
				dbstructure0.Add(dc.ColumnName);
				dbtype0.Add(dc.DataType.ToString());
			}
			for(int i = 0;i<=(dt.Rows.Count -1);i++)
			{
				dbdata0.Add(new ArrayList());
				for(int j = 0;j<=(dt.Columns.Count -1);j++)
				{
					((ArrayList)dbdata0[i]).Add((dt.Rows[i])[j].ToString());
				}
			}
			return dt.Rows.Count;
		}
		public override string ReadRecordSetToXML(string query0)
		{
			// validate query against removal statements
			if (!ValidateQuery(query0))
				return "";
			// This returns "" for a rejected or null query, where the SQLite class returns null
			// when there is no DataSet.
			if (query0 == null	||	dbconnection == null)
				return "";
			// create dataset objects
			System.Data.DataSet DS = new System.Data.DataSet();
			System.Data.SqlClient.SqlDataAdapter adapt = new System.Data.SqlClient.SqlDataAdapter(query0,dbconnection);
			// fill dataset with adapter from connection
			adapt.Fill(DS);
			StringWriter reader = new StringWriter();
			DS.WriteXml(reader,XmlWriteMode.WriteSchema);
			return (reader.ToString());
		}
	}
}

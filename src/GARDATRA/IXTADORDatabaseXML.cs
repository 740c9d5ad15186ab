using System;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;

namespace GARDATRA
{
	/// <summary>
	/// This class is designed to read and execute commands using an 
	/// XML based database.
	/// </summary>
	public class IXTADORDatabaseXML:IXTADORDatabaseNULL
	{
		private string dbpath;
		private string dbconnection;
		private ArrayList dbstructure;
		private ArrayList dbdata;
		private ArrayList dbtype;
		private string dbtablename;
		private DataTable DT0;
		
		/// <summary>
		/// Instantiates an XML database object.
		/// </summary>
		/// <param name="dbtablename0">Name of the table to work with.</param>
		public IXTADORDatabaseXML(string dbtablename0):base(dbtablename0)
		{
			dbtablename = dbtablename0;
		}

		/// <summary>
		/// Returns the structure arraylist.
		/// </summary>
		public override ArrayList GetStructure()
		{
			return dbstructure;
		}

		/// <summary>
		/// Returns the data arraylist.
		/// </summary>
		public override ArrayList GetData()
		{
			return dbdata;
		}

		/// <summary>
		/// Returns the type arraylist.
		/// </summary>
		public override ArrayList GetCType()
		{
			return dbtype;
		}
		
		/// <summary>
		/// Returns the table's name.
		/// </summary>
		public override string GetTableName()
		{
			return dbtablename;
		}
		
		/// <summary>
		/// Sets new database Path.
		/// </summary>
		/// <param name="dbpath0">DBpath</param>
		public override void SetDBPath(string dbpath0)
		{
			dbpath=dbpath0;
		}
		
		/// <summary>
		/// Sets new table's name.
		/// </summary>
		public override void SetTableName(string dbtablename0)
		{
			dbtablename=dbtablename0;
		}
		
		/// <summary>
		/// Validate the parameter passed in.
		/// </summary>
		public static string ValidateParameter(string parameter0)
		{
			string repair;
			string temp = "%;><";
			// A null parameter yields an empty string.
			if(parameter0==null)
				return "";
			repair=parameter0.Trim();
			// Only leading and trailing characters from the set are removed; inner ones stay.
			// Single quotes are then doubled: " O'Neil; " becomes "O''Neil".
			repair=repair.Trim(temp.ToCharArray());
			repair=repair.Replace("'","''");
			return repair;
		}
		
		/// <summary>
		/// Validate the query so that the read only rule is applied.
		/// </summary>
		public static bool ValidateQuery(string query0)
		{
			// A change keyword counts as a whole word, first or beside a line break. Any "%" rejects
			// the query.
			if(Regex.IsMatch(query0, @"\b(DELETE|INSERT|UPDATE|DROP|ALTER|REPLACE\s+INTO)\b", RegexOptions.IgnoreCase))
				return false;
			if(query0.ToUpper().IndexOf("%")!=-1)
				return false;
			return true;
		}

		/// <summary>
		/// Returns the connection string, which is the path of the file.
		/// </summary>
		public override string ReturnConnectionString()
		{
			// Without SetDBPath or SetConnection the path defaults to "Connection.xml".
			if(dbpath == null)
				dbpath = "Connection.xml";
			return ReturnConnectionString(dbpath);
		}
		
		/// <summary>
		/// Returns the connection string, which is the path of the file.
		/// </summary>
		public static string ReturnConnectionString(string dbpath0)
		{
			// "Orders" gives "Orders.xml".
			return dbpath0 + ".xml";
		}

		/// <summary>
		/// Returns the class'es connection.
		/// </summary>
		public override IDbConnection ReturnConnection()
		{
			if(dbconnection == null){
				if(dbpath == null)
					dbpath = "Connection.xml";
				dbconnection = ReturnConnectionString(dbpath);
			}
			// Only the file path is cached. An XML file has no IDbConnection, so null is always
			// returned.
			return null;
		}
		
		/// <summary>
		/// Initiates a transaction
		/// </summary>
		public override IDbTransaction BeginTransaction()
		{
			// No transactions exist for the XML file, so callers always get null.
			return null;
		}

		/// <summary>
		/// Set a new connection to the database.
		/// </summary>
		/// <param name="dbpath0"></param>
		public override IDbConnection SetConnection(string dbpath0){
			dbpath = dbpath0;
			dbconnection = ReturnConnectionString(dbpath0);
			return null;
		}
		
		/// <summary>
		/// Close the connection.
		/// </summary>
		public override void CloseConnection()
		{
			DataSet DS = DT0.DataSet;
			// The schema goes beside the data file, with ".xml" replaced by ".xsd", e.g.
			// "Orders.xml" and "Orders.xsd".
			DS.WriteXmlSchema(dbconnection.Replace(".xml", ".xsd"));
			DS.WriteXml(dbconnection);
		}
		
		/// <summary>
		/// This is a static function to create a database connection string.
		/// </summary>
		/// <param name="dbpath0">Path of the XML file without extension</param>
		/// <returns>Returns the path of the XML file.</returns>
		public static string ReturnConnection(string dbpath0){
			string conn = dbpath0 + ".xml";
			return conn;
		}
		
		/// <summary>
		/// Executes the SQL statement without accessing the database per se.
		/// </summary>
		public static void ExecuteSQLStatement(string query0, string dbconnection0, DataTable DT1){
			string command = ReadCommand(query0);
			string condition = ReadConditions(query0);
			string tablename = ReadTableName(query0);
			
			// ReadTableName returns upper case, so the statement is applied only when the table
			// name, which is the file path without ".xml", matches in upper case. Other statements
			// leave the file untouched.
			if(DT1.TableName != tablename)
				return;
			
			DataSet DS = DT1.DataSet;
			
			// InsertRow takes the "column=value, ..." list that ConvertInsertCommmand makes of
			// the INSERT, and UpdateRow the text after SET, up to and with its WHERE condition.
			if(command.ToUpper()=="INSERT"){
				InsertRow(ConvertInsertCommmand(query0), DT1);
			}
			else if(command.ToUpper()=="DELETE"){
				DeleteRow(condition, DT1);
			}
			else if(command.ToUpper()=="UPDATE"){
				UpdateRow(query0.Substring(query0.ToUpper().IndexOf(" SET ")+5), DT1);
			}
			//Write the dataset back to the database.
			DS.WriteXmlSchema(dbconnection0.Replace(".xml", ".xsd"));
			DS.WriteXml(dbconnection0);
		}
		
		/// <summary>
		/// Inserts a row into the DataTable based on the given condition.
		/// This applies only when there is no primary key field labeled.
		/// It's assumed the primary key field is Index.
		/// </summary>
		private static void InsertRow(string condition0, DataTable DT1)
		{
			string repair1 = condition0.Replace(" ","");
			string[] conds = repair1.Split(',');
			string[] fields;
			
			DataRow DR0 = DT1.NewRow();
			//Get next number
			//Sort the row according to IndexField descending.
			DataRow[] DRRes = DT1.Select("", DT1.Columns[0].ColumnName + " DESC");
			// The new row's key is one more than the highest value in the first column, e.g.
			// highest 41 gives 42. In an empty table it is 1.
			int nextindex = 1;
			if(DRRes.Length != 0)
				nextindex = int.Parse(DRRes[0][0].ToString()) + 1;
			Console.WriteLine("Next Index=" + nextindex);
			DR0[0] = nextindex.ToString();
			
			//Assuming the primary key is the first field.
			for(int i = 0; i < conds.Length; i++){
				fields = conds[i].Split('=');
				// Each pair is "column=value". Quotes are stripped, and spaces were removed above,
				// so stored values never hold quotes or spaces.
				DR0[fields[0]] = fields[1].Replace("\"","").Replace("'","");
			}
			
			DT1.Rows.Add(DR0);
		}
		
		/// <summary>
		/// Delete a particular row from the table based on the condition.
		/// </summary>
		private static void DeleteRow(string condition0, DataTable DT1)
		{
			string condition = condition0.ToUpper().Replace(" WHERE ", "");
			DataRow[] DRRes = DT1.Select(condition);
			for(int i = 0; i < DRRes.Length; i ++){
				DT1.Rows.Remove(DRRes[i]);
			}
		}
		
		/// <summary>
		/// Updates a particular row from the table based on the condition.
		/// </summary>
		private static void UpdateRow(string condition0, DataTable DT1)
		{
			//After we parse the statement, we shall know paramter and
			//the condition command seperately.
			int whereindex = condition0.ToUpper().IndexOf(" WHERE ");
			if(whereindex == -1)
				return;
			whereindex += 7;
			string condition = condition0.Substring(whereindex, condition0.Length-whereindex);
			string repair1 = condition0.Substring(0, whereindex-7).Replace(" ","");
			string[] fields1 = repair1.Split(',');
			string[] fields2;
			
			DataRow[] DRRes = DT1.Select(condition);
			
			if(DRRes.Length == 0)
				return;
			string colname, content;
			for(int i = 0; i < DRRes.Length; i ++){
				for(int j = 0; j < fields1.Length; j ++){
					fields2 = fields1[j].Split('=');
					colname = fields2[0];
					content = fields2[1].Replace("\"","").Replace("'","");
					DRRes[i][colname] = content;
				}
			}
		}

		/// <summary>
		/// Executes a particular SQL statement.  No result will be returned from this method.
		/// </summary>
		public override void ExecuteSQLStatement(string query0)
		{
			ExecuteSQLStatement(query0, dbconnection, DT0);
			GetDataSet("", dbconnection, dbconnection.Replace(".xml", ""));
		}
		
		/// <summary>
		/// Returns the dataset based on the SQL statement
		/// </summary>
		/// <param name="query0">SQL statement</param>
		/// <returns>DataSet</returns>
		public static DataSet GetDataSet(string query0, string dbconnection0, string DSName0)
		{
			if(query0 == null || dbconnection0 == null)
				return null;
			DataSet DS = new DataSet(dbconnection0.Replace(".xml", ""));
			try{
				// A missing or unreadable schema file is ignored, and ReadXml then infers the
				// columns from the data.
				DS.ReadXmlSchema(dbconnection0.Replace(".xml", ".xsd"));
			}
			catch(Exception ex){
				ex.ToString();
			}
			DS.ReadXml(dbconnection0);
			DS.DataSetName = dbconnection0.Replace(".xml", "");
			// The table is named after the file path without ".xml", which is what
			// ExecuteSQLStatement compares against.
			DS.Tables[0].TableName = dbconnection0.Replace(".xml", "");
			InsertIndexRow(DS.Tables[0]);
			
			return DS;
		}
		
		/// <summary>
		/// Insert a column into the DataTable as an index.
		/// </summary>
		private static void InsertIndexRow(DataTable DT0)
		{
			// A table whose first column already auto-increments is left as read.
			if(DT0.Columns[0].AutoIncrement)
				return;
			string indexname = DT0.Columns[0].ColumnName;
			int index0 = 1;
			// An Int32 first column is rebuilt as the auto-increment key under its own name. Any
			// other type gets a new key column named from the table name's first letter plus "ID",
			// e.g. "orders" gives "OID".
			if(DT0.Columns[0].DataType !=
			  	Type.GetType("System.Int32")){
			  	indexname = DT0.TableName[0].ToString().ToUpper()+"ID";
			  	index0 = 0;
			}
			
			DataColumn DC0;
			DataTable DT = new DataTable(DT0.TableName);
			//Insert Column
			DC0 = new DataColumn(indexname);
			DC0.DataType = Type.GetType("System.Int32");
			DC0.AutoIncrement = true;
			DT.Columns.Add(DC0);            
			for(int i = index0; i < DT0.Columns.Count; i++){
				DC0 = new DataColumn(DT0.Columns[i].ColumnName);
				DC0.DataType = DT0.Columns[i].DataType;
				DT.Columns.Add(DC0);
			}
			// From here index0 is how far the columns moved: 1 behind a new key column, else 0.
			if(index0 == 0)
				index0 = 1;
			else
				index0 = 0;
			
			//Insert Row
			DataRow DR0;
			for(int i = 0; i < DT0.Rows.Count; i ++){
				DR0 = DT.NewRow();
				
				for(int j = 0; j < DT0.Columns.Count; j ++){
					DR0[j + index0] = DT0.Rows[i][j].ToString();
				}
				DT.Rows.Add(DR0);
			}
			
			// These constraints are set only after every row is copied, so a duplicate or empty
			// key in the file throws here instead of during the copy.
			DT.Columns[0].AllowDBNull = false;
			DT.Columns[0].Unique = true;
			
			DataSet DS = DT0.DataSet;
			// The rebuilt table replaces the loaded one in the same DataSet, so callers find it at
			// Tables[0].
			DS.Tables.Clear();
			DS.Tables.Add(DT);	
		}

		/// <summary>
		/// Returns the dataset based on the SQL statement
		/// </summary>
		/// <param name="query0">SQL statement</param>
		/// <returns>DataSet</returns>
		public override DataSet GetDataSet(string query0)
		{
			DataSet DS = GetDataSet(query0, dbconnection,
									dbconnection.Replace(".xml", ""));
			// DT0 must be set here before ExecuteSQLStatement, CloseConnection, Return1Record,
			// RecordExists or ReadRecordSet are used.
			DT0 = DS.Tables[0];
			return DS;
		}
		
		/// <summary>
		/// Returns the dataset based on the SQL statement.
		/// </summary>
		/// <param name="query0">SQL statement</param>
		/// <param name="DSName0">DataSet Name</param>
		/// <returns>DataSet</returns>
		public override DataSet GetDataSet(string query0, string DSName0)
		{
			return GetDataSet(query0, dbconnection, DSName0);
		}
		
		/// <summary>
		/// Returns the dataview based upon the DataSet.
		/// </summary>
		public static DataView GetDataView(DataSet DS0)
		{
			DataView DV = new DataView(DS0.Tables[0]);
			return DV;
		}
		
		/// <summary>
		/// Returns the dataview based upon the DataSet.
		/// </summary>
		public static DataView GetDataView(DataSet DS0, string filter0)
		{
			DataView DV = new DataView(DS0.Tables[0]);
			DV.RowFilter = filter0;
			return DV;
		}
		
		/// <summary>
		/// Returns the DataView from the query and using the filter.
		/// </summary>
		public override DataView GetDataView(string query0, string filter0)
		{
			DataView DV = new DataView(GetDataSet(query0).Tables[0]);
			DV.RowFilter = filter0;
			return DV;
		}
		
		/// <summary>
		/// Returns the dataview from the SQL query.
		/// </summary>
		public override DataView GetDataView(string query0)
		{
			DataView DV = new DataView(this.GetDataSet(query0).Tables[0]);
			return DV;
		}

		/// <summary>
		/// This method will call the class' function to return
		/// a data set and parse it into the object's arraylist.
		/// </summary>
		/// <param name="query0">SQL statement</param>
		/// <returns>Number of records returned.
		/// Returns 0 if the connectionString is null.</returns>
		public override int ReadRecordSet(string query0)
		{
			if(!ValidateQuery(query0))
				return 0;
			if(query0 == null || dbconnection == null)
				return 0;
			// DT0 must already be set by GetDataSet(string), because its DataSet is cleared and
			// refilled in place.
			DataSet DS = DT0.DataSet;
			DS.Clear();
			DS.Tables.Clear();
			try{
				DS.ReadXmlSchema(dbconnection.Replace(".xml", ".xsd"));
			}
			catch(Exception ex){
				ex.ToString();
			}
			DS.ReadXml(dbconnection);
			DS.DataSetName = dbconnection.Replace(".xml", "");
			DT0.TableName = dbconnection.Replace(".xml", "");
			// From here DT0 is the table just read from the file. It is not rebuilt by
			// InsertIndexRow, so its first column keeps the type given by the schema or the file.
			DT0 = DS.Tables[0];
			
			dbstructure = new ArrayList();
			dbtype = new ArrayList();
			dbdata = new ArrayList();
			
			// On an empty table the structure and type lists stay empty too, not just the data
			// list.
			if(DT0.Rows.Count==0){
				return 0;
			}
			
			foreach(DataColumn DC0 in DT0.Columns){
				dbstructure.Add(DC0.ColumnName);
				dbtype.Add(DC0.DataType.ToString());
			}
					
			ArrayList arl;
			for(int i = 0; i < DT0.Rows.Count; i ++){
				dbdata.Add(new ArrayList());
				for(int j = 0; j < DT0.Columns.Count; j ++){
					arl = (ArrayList) dbdata[i];
					arl.Add(DT0.Rows[i][j].ToString());
				}
			}			
			return DT0.Rows.Count;
		}
		
		/// <summary>
		/// This method will return a data set and parse it into the 
		/// passed in array lists.
		/// </summary>
		/// <param name="query0">SQL statement</param>
		/// <param name="dbconnection0">Database connection</param>
		/// <param name="dbstructure0">Database structure</param>
		/// <param name="dbtype0">Database column type</param>
		/// <param name="dbdata0">Database data</param>
		/// <returns>Number of records returned.</returns>
		public static int ReadRecordSet(string query0, string dbconnection0,
										ArrayList dbstructure0, ArrayList dbtype0, ArrayList dbdata0){
			if(!ValidateQuery(query0))
				return 0;
			if(query0 == null || dbconnection0 == null)
				return 0;
			DataTable DT0 = new DataTable(dbconnection0.Replace(".xml", ""));
			DataSet DS = new DataSet(dbconnection0.Replace(".xml", ""));
			try{
				DS.ReadXmlSchema(dbconnection0.Replace(".xml", ".xsd"));
			}
			catch(Exception ex){
				ex.ToString();
			}
			DS.ReadXml(dbconnection0);
			DS.DataSetName = dbconnection0.Replace(".xml", "");
			DT0.TableName = dbconnection0.Replace(".xml", "");
			DT0 = DS.Tables[0];
			
			// A null list is replaced only inside this method, so callers must pass non-null lists
			// to receive the columns, types and rows.
			if(dbstructure0 == null) dbstructure0 = new ArrayList(); else dbstructure0.Clear();
			if(dbtype0 == null) dbtype0 = new ArrayList(); else dbtype0.Clear();
			if(dbdata0 == null) dbdata0 = new ArrayList(); else dbdata0.Clear();
			
			if(DT0.Rows.Count==0){
				return 0;
			}
			
			foreach(DataColumn DC0 in DT0.Columns){
				dbstructure0.Add(DC0.ColumnName);
				dbtype0.Add(DC0.DataType.ToString());
			}
					
			ArrayList arl;
			for(int i = 0; i < DT0.Rows.Count; i ++){
				dbdata0.Add(new ArrayList());
				for(int j = 0; j < DT0.Columns.Count; j ++){
					arl = (ArrayList) dbdata0[i];
					arl.Add(DT0.Rows[i][j].ToString());
				}
			}			
			return DT0.Rows.Count;
		}
		
		/// <summary>
		/// This method is made to read one particular record from the SQL query.
		/// </summary>
		public static string Return1Record(string query0, string FieldName0, DataTable DT1)
		{
			// query0 is a DataTable filter expression, not a SQL statement. Only the first
			// matching row is read.
			DataRow[] DRRes = DT1.Select(query0);
			if(DRRes.Length>0)
				return DRRes[0][FieldName0].ToString();
			return "";
		}
		
		/// <summary>
		/// This method is made to read one particular record from the SQL query.
		/// </summary>
		public override string Return1Record(string query0, string FieldName0)
		{
			return Return1Record(query0, FieldName0, DT0);
		}
		
		/// <summary>
		/// This method is made to check if a particular record from the SQL query exists.
		/// </summary>
		public override bool RecordExists(string query0, string FieldName0)
		{
			string result = Return1Record(query0,FieldName0, DT0);
			// A matching row whose field is empty or DBNull counts as not existing, because only
			// the field's text is tested.
			if(result=="")
				return false;
			return true;
		}
		
		/// <summary>
		/// This method is made to check if a particular record from the SQL query exists.
		/// </summary>
		public static bool RecordExists(string query0, string FieldName0, DataTable DT1)
		{
			string result = Return1Record(query0,FieldName0,DT1);
			if(result=="")
				return false;
			return true;
		}
		
		/// <summary>
		/// This method will read a record set, then convert it into XML string.
		/// </summary>
		public override string ReadRecordSetToXML(string query0)
		{
			if(!ValidateQuery(query0))
				return "";
			if(query0 == null || dbconnection == null)
				return "";
			DataSet DS = new DataSet(dbconnection.Replace(".xml", ""));
			StringWriter sw = new StringWriter();
			DS.WriteXml(sw, System.Data.XmlWriteMode.WriteSchema);
			return sw.ToString();
		}
		
		/// <summary>
		/// Converts the insert command from database.insert(*fields, *values)
		/// to XML database.insert(*field1=value1, *field2=value2, ...)
		/// </summary>
		public static string ConvertInsertCommmand(string query0)
		{
			string tempquery = query0;
			// At least two "(" and two ")" are required, one pair each for the columns and the
			// values.
			if(tempquery.Split('(').Length<3 || query0.Split(')').Length<3)
				return "Error: INSERT command requires ( and ) for both the columns and the values.";
			int index1 = query0.ToUpper().IndexOf(" VALUES ");
			if(index1==-1)
				return "Error: INSERT command requires VALUES keyword.";
			// Column names lie between the first "(" and the first ")". Values lie between the
			// first "(" after " VALUES " and the last ")". "INSERT INTO T (A,B) VALUES ('x','y')"
			// gives "A='x', B='y'".
			int index2 = (int) (query0.IndexOf("(")+1);
			int index3 = (int) (query0.IndexOf(")")-1);
			int index4 = query0.Substring(index1, query0.Length-index1).IndexOf("(")+index1+1;
			int index5 = (int) query0.LastIndexOf(")")-1;
			if(index2==-1 || index3==-1 || index4==-1 || index5==-1)
				return "Error: INSERT command requires ( and ) for both the columns and the values.";
			if(index2==index4||index3==index5)
				return "Error: INSERT command requires ( and ) for both the columns and the values.";
			string columns = query0.Substring(index2,index3-index2+1);
			string values = query0.Substring(index4,index5-index4+1);
			string[] fields1 = (columns.Split(','));
			string[] fields2 = (values.Split(','));
			
			//Parse through the apostrophes.  If there is an apostrophe not at the beginning
			//and the ending of the calue.  It will cause problem.
	        ArrayList arl = new ArrayList();
	        for(int i = 0; i < fields2.Length; i ++){
		        if(fields2[i].IndexOf("'") != -1){
			        // An odd number of single quotes, counting doubled quotes as none, means a
			        // quoted value had a comma and was split. The pieces are joined up to the one
			        // that closes the quote, e.g. "'Lee" and " Ann'" become "'Lee, Ann'".
			        if(fields2[i].Replace("''","").IndexOf("'") == fields2[i].Replace("''","").LastIndexOf("'")){
				        StringBuilder sb = new StringBuilder(fields2[i] + ",");
				        i++;
				        while(fields2[i].Replace("''","").IndexOf("'") == -1 && i < fields2.Length){
				            sb.Append(fields2[i] + ",");
				            i ++;
				        }
				        sb.Append(fields2[i]);
				        arl.Add(sb.ToString());
			        }
			        else{
					    arl.Add(fields2[i]);
			        }
		        }
		        else{
				arl.Add(fields2[i]);
		        }
	        }
	        // A mismatch between column and value counts returns an empty string, not an "Error:"
	        // message.
	        if(arl.Count!=fields1.Length)return "";
	
	        StringBuilder builder = new StringBuilder();
	        for(int i = 0; i < fields1.Length; i ++){
			    builder.Append(fields1[i].Trim()).Append("=").Append(arl[i].ToString().Trim());
			    if(i < fields1.Length-1){
				    builder.Append(", ");
			    }
	        }
	        return builder.ToString();
		}
		
		/// <summary>
		/// Reads the table name from the SQL statements.
		/// </summary>
		public static string ReadTableName(string query0)
		{
			string m_Command = ReadCommand(query0);
			// Spaces around commas are removed and double spaces are collapsed, so splitting on
			// single spaces yields the words counted below.
			string m_Query = query0.Trim().Replace("  "," ").Replace(" ,", ",").Replace(", ", ",").ToUpper();
			string[] elements;
			string tablename;
			//Read the command
			try{
				if(m_Command == "UPDATE"){
					//update %tablename set;
					elements = m_Query.Split(' ');
					tablename = elements[1];
				}
				else if(m_Command == "DELETE" || m_Command == "INSERT"){
					//delete from %tablename where;
					//insert into %tablename (*)
					elements = m_Query.Split(' ');
					// The table name must be followed by a space; "INTO T(A)" yields "T(A)".
					tablename = elements[2];
				}
				else if(m_Command == "SELECT"){
					//select * from %tablename;
					elements = m_Query.Split(' ');
					// The select list must contain no spaces for the table name to be the fourth
					// word.
					tablename = elements[3];
				}
				else{
					return "Error: Invalid command.\n" + query0;
				}
			}
			catch(Exception exx){
				exx.ToString();
				// Failures come back as strings starting with "Error:" and are never thrown.
				return "Error: Syntax error.\n" + query0;
			}
			return tablename;
		}
		
		/// <summary>
		/// Reads the conditions from the SQL statement.
		/// </summary>
		public static string ReadConditions(string query0){
			int whereindex = query0.ToUpper().IndexOf(" WHERE ");
			if(whereindex==-1)
				return "";
			whereindex += 7;
			return query0.Substring(whereindex, query0.Length-whereindex);
		}
		
		/// <summary>
		/// Read the SQL command from the SQLstatement.
		/// </summary>
		public static string ReadCommand(string query0)
		{
			//Read the first argument of the query string.
			//This should only include the following:
			//Select, Delete, Insert, Update
			string query1 = query0.Trim().Replace("  "," ").Replace(" ,", ",").Replace(", ", ",").ToUpper();
			// Commands are recognised only as prefixes of the trimmed, upper-cased statement.
			// DELETE needs "FROM" and INSERT needs "INTO".
			if(query1.IndexOf("UPDATE ") == 0)
				return "UPDATE";
			else if(query1.IndexOf("DELETE FROM ") == 0)
				return "DELETE";
			else if(query1.IndexOf("INSERT INTO ") == 0)
				return "INSERT";
			else if(query1.IndexOf("SELECT ") == 0)
				return "SELECT";
			// Anything else returns an error string, which matches none of the commands tested by
			// callers.
			return "Error: Invalid command in query.\n" + query0;
		}
		
        }//class ends

}

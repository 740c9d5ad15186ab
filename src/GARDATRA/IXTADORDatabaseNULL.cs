/*
 * Defines the base type that the OleDb and MySQL classes derive from, holding a table name. Its
 * query and statement members return neutral results: null, 0, false, an empty string, an empty
 * DataSet or a DataView with no table, and statements do nothing. ReturnConnection, SetConnection
 * and BeginTransaction likewise return null. Code typed to this class calls the virtual members
 * and gets a subclass's database access when one is supplied. Static members are not virtual, so a
 * static call runs the version of the class it names.
 */
using System.Collections;
using System.Data;
using MySql.Data.MySqlClient;

namespace GARDATRA
{
    /// <summary>
    /// Fields are private, so subclasses cannot use them and keep their own; any member a subclass
    /// does not override reports this class's values.
    /// </summary>
    public class IXTADORDatabaseNULL
   {
        #region Variables

        private string dbpath;
        /// <summary>
        /// Nothing in this class assigns a connection, so this stays null.
        /// </summary>
        private IDbConnection dbconnection;
        private ArrayList dbstructure;
        private ArrayList dbdata;
        private ArrayList dbtype;
        private string dbtablename;
        
        #endregion

        #region Constructors
        
        public IXTADORDatabaseNULL(string dbtablename0)
        {
            dbtablename = dbtablename0;
            dbconnection = null;
            dbstructure = null;
            dbdata = null;
            dbtype = null;
        }

        #endregion

        #region Service
        public virtual ArrayList GetStructure()
        {
            return dbstructure;
        }

        public virtual ArrayList GetData()
        {
            return dbdata;
        }

        public virtual ArrayList GetCType()
        {
            return dbtype;
        }

        public virtual string GetTableName()
        {
            return dbtablename;
        }

        public virtual void SetDBPath(string dbpath0)
        {
            dbpath = dbpath0;
        }

        public virtual void SetTableName(string dbtablename0)
        {
            dbtablename = dbtablename0;
        }


        /// <summary>
        /// Discards the input and returns an empty string; the subclasses declare their own
        /// escaping versions, reached through their class names.
        /// </summary>
        public static string ValidateParameter(string parameter0)
        {
            return "";
        }
        
        /// <summary>
        /// Accepts every query; ReadRecordSet here returns 0 without calling it.
        /// </summary>
        public static bool ValidateQuery(string query0)
        {
            return true;
        }


        public virtual string ReturnConnectionString()
        {
            return "";
        }


        public static string ReturnConnectionString(string dbpath0)
        {
            return "";
        }

        public virtual IDbConnection ReturnConnection()
        {
            return null;
        }
        public virtual IDbTransaction BeginTransaction()
        {
            return null;
        }

        public virtual IDbConnection SetConnection(string dbpath0)
        {

            return null;
        }


        public virtual void CloseConnection()
        {
            dbconnection.Close();
        }


        public static IDbConnection ReturnConnection(string dbpath0)
        {
            
            return null;
        }

        public static void ExecuteSQLStatement(string command0, IDbConnection dbconnection0)
        {
           
        }

        public static void ExecuteSQLStatement(string command0, IDbConnection dbconnection0, System.Data.Common.DbTransaction transaction0)
        {
           
        }
        
        public virtual void ExecuteSQLStatement(string command0)
        {
        }

        public virtual void ExecuteSQLStatement(string command0, System.Data.Common.DbTransaction transaction0)
        {
            
        }

        /// <summary>
        /// The DataSet has no tables, so Tables[0] on it is out of range.
        /// </summary>
        public static DataSet GetDataSet(string query0, IDbConnection dbconnection0, string DSName0)
        {

            DataSet DS = new DataSet();

                return DS;

        }

        public virtual DataSet GetDataSet(string query0)
        {
            
                return GetDataSet(query0, dbconnection, "DefaultName");

        }

        public virtual DataSet GetDataSet(string query0, string DSName0)
        {
        
                return GetDataSet(query0, dbconnection, DSName0);
           
        }


        /// <summary>
        /// The view has no Table, whatever DS0 holds.
        /// </summary>
        public static DataView GetDataView(DataSet DS0)
        {
            
                DataView DV = new DataView();
                return DV;
           
        }

        public static DataView GetDataView(DataSet DS0, string filter0)
        {
            
                DataView DV = new DataView();
                return DV;
            
        }


        public virtual DataView GetDataView(string query0, string filter0)
        {
           
            
            
            DataView DV = new DataView();
            return DV;
        }

        public virtual DataView GetDataView(string query0)
        {
            DataView DV = new DataView();
            return DV;
        }

        /// <summary>
        /// Leaves the row lists null, so GetStructure, GetData and GetCType return null here.
        /// </summary>
        public virtual int ReadRecordSet(string query0)
        {
            

            return 0;
        }

        public static int ReadRecordSet(string query0, IDbConnection dbconnection0, ArrayList dbstructure0, ArrayList dbtype0, ArrayList dbdata0)
        {
           
                
            
            
            return 0;
        }

        public static string Return1Record(string query0, string FieldName0, IDbConnection dbconnection0)
        {
            string Return1Record0 = "";

           
            
            return Return1Record0;
        }

        /// <summary>
        /// Passes the null dbconnection to the static Return1Record, which returns an empty string
        /// without touching it.
        /// </summary>
        public virtual string Return1Record(string query0, string FieldName0)
        {
           
            

                return Return1Record(query0, FieldName0, dbconnection);
        }

        public virtual bool RecordExists(string query0, string FieldName0)
        {
        
            return false;
        }

        public static bool RecordExists(string query0, string FieldName0, IDbConnection dbconnection0)
        {
           
            return false;
        }

        /// <summary>
        /// An empty string, the value the subclasses also return for a rejected query.
        /// </summary>
        public virtual string ReadRecordSetToXML(string query0)
        {
           
            return "";
           
        }
        #endregion
    }
}

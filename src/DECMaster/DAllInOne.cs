using System;
using System.Data;
using System.Globalization;
using GARDATRA;

namespace DECMaster
{
    /// <summary>
    /// Interface class to an AllInOne object.
    /// </summary>
    public class DAllInOne
    {
        int    EntryID0;
        string AllInOneID0;
        string DecID0;
        string AName0;
        string APkg0;
        int    AQty0;
        decimal QValue0;
        
        IXTADORDatabaseSQLite GARDATRA0;
        public bool   NoSave;
    
        /// <summary>
        /// Constructor of class for a new AllInOne record.
        /// </summary>
        /// <param name="DecID">DecID of the ROD record.</param>
        public DAllInOne(string DecID)
        { 
           // AllInOneID "0" marks a new record, which makes GetUpdateSQL emit an INSERT. EntryID0
           // and QValue0 keep their default 0.
           AllInOneID0 = "0";
           DecID0 = DecID;
           AName0 = "";
           APkg0  = "";
           AQty0 = 1;
           NoSave = false;
        }
        /// <summary>
        /// Constructor of class for an existing AllInOne record.
        /// </summary>
        /// <param name="DR0">The DataRow holding the AllInOne values.</param>
        public DAllInOne(System.Data.DataRow DR0)
        {  
           // UpdateDataRow does not read DecID, so DecID0 stays null for objects built this way.
           EntryID0 = 0;
           UpdateDataRow(DR0);
           NoSave = false;
        }
        /// <summary>
        /// Constructor of class that loads an AllInOne record from the database.
        /// </summary>
        /// <param name="AllInOneID">The ID of the DAllInOne to retrieved.</param>
        /// <param name="DecID">DecID of the ROD record.</param>
        /// <param name="DType0">The Disposition type associated with the tables.</param>
        public DAllInOne(string AllInOneID, string DecID, string DType0)
        {  
           AllInOneID0 = "0";
           DecID0 = DecID;
           AName0 = "";
           APkg0  = "";
           AQty0 = 1;
           NoSave = false;
           
           GARDATRA0 = new IXTADORDatabaseSQLite("OverPack");
           GARDATRA0.SetConnection("Data Source=DEC.db3;").Open();
           String SQL = "SELECT * FROM "+TableName(DType0)+" WHERE AllInOneID="+SqlInteger(AllInOneID);
           DataTable DT = GARDATRA0.GetDataSet(SQL).Tables[0];
           
           // If no row matches, the defaults set above are kept and the ID stays "0".
           if(DT.Rows.Count>0)
           {
              DataRow DR = DT.Rows[0];
              AllInOneID0 = DR["AllInOneID"].ToString().Trim();
              DecID0      = DR["DecID"].ToString().Trim();
              AName0      = DR["AName"].ToString().Trim();
              APkg0       = DR["APkg"].ToString().Trim();
              // A blank or non-integer AQty throws FormatException.
              AQty0       = int.Parse(DR["AQty"].ToString().Trim());
           }
           GARDATRA0.CloseConnection();
        }
        
        /// <summary>
        /// Return a Data row in the passed "All In One DT".
        /// </summary>
        /// <param name="DT0">The "All In One DT".</param>
        public DataRow GetAllInOne(DataTable DT0)
        {
           // The row takes DT0's schema and this object's values, the ones UpdateDataRow reads
           // back, but is not added to DT0.Rows.
           DataRow DR0 = DT0.NewRow();
           DR0["AllInOneID"] = AllInOneID0;
           DR0["AName"]      = AName0;
           DR0["APkg"]       = APkg0;
           DR0["AQty"]       = AQty0;

           return DR0;
        }
        
        /// <summary>
        /// Load the values of the passed DataRow into this object.
        /// </summary>
        /// <param name="DR0">A reference to a DataRow in a ROD DataTable.</param>
        public void UpdateDataRow(DataRow DR0)
        {
           // Values are trimmed on load. DecID is not read, and AQty must be integer text.
           AllInOneID0 = DR0["AllInOneID"].ToString().Trim();
           AName0      = DR0["AName"].ToString().Trim();
           APkg0       = DR0["APkg"].ToString().Trim();
           AQty0       = int.Parse(DR0["AQty"].ToString().Trim());
        }        
        
        /// <summary>
        /// Return SQL states to store current data into the database.
        /// </summary>
        /// <returns>SQL Statements.</returns>
        public string GetUpdateSQL(string DType0)
        {
           // The INSERT names DecID but not AllInOneID, which the database gives. Text values
           // have single quotes doubled, and the UPDATE is keyed by the parsed AllInOneID.
           if(GetAllInOneID()=="0")  // New AIOP, perform an insert.
           {
              return  "INSERT INTO "+TableName(DType0)+" "+
                     "(DecID, AName, APkg, AQty) " +
                     "VALUES (" + SqlInteger(GetDecID()) + ", '" +
                     GetAName().Replace("'","''")    + "', '" +  
                     GetAPkg().Replace("'","''")     + "'," +
                     GetAQty()                       + "); ";
           }
           else {                         // Existing AIOP, perform an update.
              return  "UPDATE "+TableName(DType0)+" SET "+
                       "AName='"       + GetAName().Replace("'","''")    + "', " +
                       "APkg='"        + GetAPkg().Replace("'","''")     + "', " +
                       "AQty="         + GetAQty()                       +
                       " WHERE AllInOneID="+SqlInteger(GetAllInOneID())+";";
           }
        }
        
        /// <summary>
        /// Returns the quoted name of the AllInOne table for the Disposition type.
        /// </summary>
        private static string TableName(string DType0)
        {
           // For example, DType0 "DEC" gives "DECAllInOne" in double quotes, with any embedded
           // double quote doubled.
           return "\"" + (DType0 + "AllInOne").Replace("\"", "\"\"") + "\"";
        }
        
        /// <summary>
        /// Returns the integer value as SQL text.
        /// </summary>
        private static string SqlInteger(string Value)
        {
           // Empty or non-integer text throws FormatException; values beyond long throw
           // OverflowException.
           return long.Parse(Value.Trim(), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }
        
        /// <summary>
        /// Validate that AName0 is not empty.
        /// </summary>
        /// <returns>Error Message; will be empty if check was OK AName0.</returns>
        public string ValidateAName()
        {
           // Only zero length fails. A name set through SetAName is not trimmed, so whitespace
           // alone passes.
           if(AName0.Length==0)
              return "All In One Name must be entered";
           else
              return "";
        }
        /// <summary>
        /// Validate the All In One type; always passes.
        /// </summary>
        /// <returns>Error Message; will be empty if check was OK OPType0.</returns>
        public string ValidateAIOPType()
        {
           return "";
        }
        public int GetEntryID()
        {
           return EntryID0;
        }
        public string GetAllInOneID()
        {
           return AllInOneID0;
        }
        public string GetDecID()
        {
           return DecID0;
        }
        public string GetAName()
        {
           return AName0;
        }
        public string GetAPkg()
        {
           return APkg0;
        }
        public int GetAQty()
        {
           return AQty0;
        }
        /// <summary>
        /// QValue0 changes only through SetQValue; loading and GetUpdateSQL leave it out.
        /// </summary>
        public decimal GetQValue()
        {
           return QValue0;
        }
        public void SetEntryID(int EID)
        {
           EntryID0 = EID;
        }
        public void SetAllInOneID(string AllInOneID)
        {
           AllInOneID0 = AllInOneID;
        }
        public void SetDecID(string DecID)
        {
           DecID0 = DecID;
        }
        public void SetAName(string AName)
        {
           AName0 = AName;
        }
        public void SetAPkg(string APkg)
        {
           APkg0 = APkg;
        }
        public void SetAQty(int AQty)
        {
           AQty0 = AQty;
        }
        public void SetQValue(decimal QValue)
        {
           QValue0 = QValue;
        }
        public void WriteValues()
        {
           Console.WriteLine("AllInOne:");
           Console.WriteLine("AllInOneID0="+AllInOneID0);
           Console.WriteLine("AName0="+AName0);
           Console.WriteLine("APkg0="+APkg0);
           Console.WriteLine("AQty0="+AQty0+"\n");
        }
    }
}

using System;
using System.Data;
using System.Globalization;
using System.Text;
using GARDATRA;

namespace DECMaster
{
    /// <summary>
    /// Summary description for DSearch
    /// </summary>
    public class DSearch
    {
        IXTADORDatabaseSQLite GARDATRA;
        DataTable DTConsignee;
        DataTable DTUNID;
        DataTable DTPSN;
        string   DType;
    
        /// <summary>
        /// Constructor of class.
        /// </summary>
        public DSearch()
        {
        }
    
        /// <summary>
        /// Constructor of class.
        /// </summary>
        /// <param name="UserID">Current UserID.</param>
        /// <param name="DType">Disposition Type e.g.)DEC, DI.</param>
        public DSearch(string UserID, string DType)
        {
           // DType must be set before any query is built, because TableName derives every table
           // name from it.
           this.DType = DType;
           
           // Create connection to DEC.db3           
           GARDATRA = new IXTADORDatabaseSQLite("Settings");
           GARDATRA.SetConnection("Data Source=DEC.db3;").Open();
           
           string   SQL;
           DataTable DT;
           // SqlInteger parses UserID first, so a non-numeric or out-of-range UserID throws before
           // any query runs.
           SQL = "SELECT DISTINCT Consignee FROM " + TableName("Parent") + " WHERE UserID=" + SqlInteger(UserID) + " ORDER BY Consignee ASC;";
           DT = GARDATRA.GetDataSet(SQL).Tables[0];

           // Sort search Consignee
           SortConsignee(DT);
           
           // Sort search UN ID and PSN
           SQL = "SELECT UNID, PSN, TechName FROM " + TableName("Child") + " WHERE DecID IN (SELECT DecID FROM " + TableName("Parent") + " WHERE UserID=" + SqlInteger(UserID) + ");";
           DT = GARDATRA.GetDataSet(SQL).Tables[0];
           SortPNSUNID(DT);
           
           // Close connection to DEC.db3           
           GARDATRA.CloseConnection();
           
        }
        
        /// <summary>
        /// Returns the quoted name of the table for the current Disposition Type.
        /// </summary>
        private string TableName(string Suffix)
        {
            // Embedded double quotes are doubled so the result is always one quoted identifier,
            // e.g. DType "DEC" with "Parent" gives "DECParent" in double quotes.
            return "\"" + (DType + Suffix).Replace("\"", "\"\"") + "\"";
        }
        
        /// <summary>
        /// Returns the integer value as SQL text.
        /// </summary>
        private static string SqlInteger(string Value)
        {
            // Parsing and reprinting lets only an optional sign and digits reach the SQL, e.g. "
            // 42 " becomes "42". Empty or non-integer text throws FormatException; values beyond
            // long throw OverflowException.
            return long.Parse(Value.Trim(), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }
        
        /// <summary>
        /// Sort Consignee data imported from the database into the data table.
        /// </summary>
        /// <param name="DTX">The data table to sort.</param>
        private void SortConsignee(DataTable DTX)
        {
           // Row 0 is always "(All)" with Value "0". Consignees follow in the order of the query's
           // ORDER BY.
           this.DTConsignee = new DataTable("SearchConsignee");
           DTConsignee.Columns.Add("Value", typeof(string));
           DTConsignee.Columns.Add("Text", typeof(string));
         
           // Add "(All)"
           DataRow DR = DTConsignee.NewRow();
           DR["Value"] = "0";
           DR["Text"] = "(All)";
           DTConsignee.Rows.Add(DR);
           
           for(int Cnt=0; Cnt < DTX.Rows.Count; Cnt++)
           {
              DR = DTConsignee.NewRow();
              // Count is read before the Add, so each Value is the new row's index: the first
              // consignee gets "1", the second "2".
              DR["Value"] = DTConsignee.Rows.Count.ToString();
              DR["Text"] = DTX.Rows[Cnt]["Consignee"];
              DTConsignee.Rows.Add(DR);
           }
        }
        /// <summary>
        /// Sort PNS and UNID values.
        /// </summary>
        private void SortPNSUNID(DataTable DTX)
        {
           DataTable  DTTempUNID = new DataTable("SearchUNID");
           DTTempUNID.Columns.Add("Value", typeof(string));
           DTTempUNID.Columns.Add("Text", typeof(string));
            
           DataTable  DTTempPSN = new DataTable("SearchPSN");
           DTTempPSN.Columns.Add("Value", typeof(string));
           DTTempPSN.Columns.Add("Text", typeof(string));
         
           // Add "(All)"
           DataRow DR = DTTempUNID.NewRow();
           DR["Value"] = "0";
           DR["Text"] = "(All)";
           DTTempUNID.Rows.Add(DR);
           
           DataRow PR = DTTempPSN.NewRow();
           PR["Value"] = "0";
           PR["Text"] = "(All)";
           DTTempPSN.Rows.Add(PR);
           
           // Every UNID and PSN row gets Value "1", so only Text tells them apart.
           for(int Cnt=0; Cnt < DTX.Rows.Count; Cnt++)
           {
              DR = DTTempUNID.NewRow();
              DR["Value"] = "1";
              // For example, UNID "1203" with PSN "Gasoline" and no tech name gives "1203
              // (Gasoline)".
              DR["Text"] = DTX.Rows[Cnt]["UNID"] + " ("+FormatPSN(DTX.Rows[Cnt])+")";
              DTTempUNID.Rows.Add(DR);
              
              PR = DTTempPSN.NewRow();
              PR["Value"] = "1";
              PR["Text"] = FormatPSN(DTX.Rows[Cnt]) + " ("+DTX.Rows[Cnt]["UNID"]+")";
              DTTempPSN.Rows.Add(PR);
           }
           
           // "(All)" is sorted with the other rows here rather than kept at the top.
           DataView DVTempPSN  = new DataView(DTTempPSN, "", "Text ASC", DataViewRowState.CurrentRows);
           DataView DVTempUNID = new DataView(DTTempUNID, "", "Text ASC", DataViewRowState.CurrentRows);
           // ToTable with distinct set drops rows whose Value and Text both repeat, so a UN ID and
           // name pair used in several declarations is listed once.
           this.DTPSN  = DVTempPSN.ToTable(true, new string[] { "Value", "Text" });
           this.DTUNID = DVTempUNID.ToTable(true, new string[] { "Value", "Text" });
        }
          
        /// <summary>
        /// Formate PSN string with id and psn string.
        /// </summary>
        /// <param name="DR0">The DataRow that contains a PSN string to format</param>
        /// <return>Formatted PSN</return>
        private string FormatPSN(DataRow DR0)
        {
            string Result = "";
            // A null TechName gives an empty string here, so it is treated like a blank one. Only
            // in that case is PSN trimmed. Otherwise the result is PSN followed directly by
            // "(TechName)", with no space.
            if(DR0["TechName"].ToString().Trim().Length==0)
               Result = DR0["PSN"].ToString().Trim();
            else
               Result = DR0["PSN"] + "(" + DR0["TechName"].ToString().Trim() + ")";
            return Result;
        }
        
        /// <summary>
        /// Performs a search.
        /// </summary>
        /// <param name="DTConsignee0">DataTable of consignee text in a DataRow.</param>
        /// <param name="DTUNPSN0">DataTable of UN ID and PSN in a DataRow.</param>
        /// <param name="DTDates0">DataTable of date range in a DataRow.</param>
        /// <return>The matching records.</return>
        public DataTable PerformSeach(DataTable DTConsignee0, DataTable DTUNPSN0, DataTable DTDates0)
        {   
           // Create connection to DEC.db3           
           GARDATRA = new IXTADORDatabaseSQLite("Settings");
           GARDATRA.SetConnection("Data Source=DEC.db3;").Open();
           
           // date() makes SQLite return DateFiled as a date only, without a time part.
           StringBuilder SQL = new StringBuilder("SELECT DecID, date(DateFiled) AS DateFiled, WaybillNum, Consignee FROM ");
           SQL.Append(TableName("Parent")).Append(" WHERE ");
           // Only the first row is checked. If it reads "(All)", or the table is empty, the
           // consignee filter is left out entirely.
           if(DTConsignee0.Rows.Count>0 && DTConsignee0.Rows[0]["Consignee"].ToString()!="(All)") //No Consignee check
           {   
               // In brackets, so the date range below holds for every consignee of the OR chain.
               SQL.Append("(").Append(GetConsignee(DTConsignee0)).Append(") AND ");
           }
           // The date range is always added, so the WHERE clause is never empty. DTDates0 must
           // hold at least one row.
           SQL.Append(GetDateRange(DTDates0));
           if(DTUNPSN0.Rows.Count>0 && DTUNPSN0.Rows[0]["UNID"].ToString()!="(All)") //No UNPSN check
           {   
               SQL.Append(" AND DecID IN ");
               SQL.Append(GetUNPSN(DTUNPSN0));
           }
           // No leading space is needed, because both GetDateRange and GetUNPSN end with a
           // trailing space.
           SQL.Append("ORDER BY DateFiled DESC;");
           
           // Perform search
           DataTable DT = GARDATRA.GetDataSet(SQL.ToString()).Tables[0];
           
           // Close connection to DEC.db3           
           GARDATRA.CloseConnection();

           return DT;
        }
        
        /// <summary>
        /// Returns the subquery of the consignee selections
        /// </summary>
        /// <param name="DTConsignee0">DataTable of consignee text in a DataRow.</param>
        /// <return>String of the subquery.</return>
        private string GetConsignee(DataTable DTConsignee0)
        {
            StringBuilder SubSQL = new StringBuilder();
            foreach(DataRow DR in DTConsignee0.Rows)
            {
               SubSQL.Append("Consignee='").Append(DR["Consignee"].ToString().Replace("'","''"));
               SubSQL.Append("' OR ");
            }
            
            // Removes the trailing " OR " (4 characters). An empty table makes Substring throw, so
            // callers must pass at least one row.
            return SubSQL.ToString().Substring(0, SubSQL.ToString().Length-4);

        }
        
        /// <summary>
        /// Returns the subquery of the UN ID and PSN selections
        /// </summary>
        /// <param name="DTUNPSN0">DataTable of UN ID and PSN in a DataRow.</param>
        /// <return>String of the subquery.</return>
        private string GetUNPSN(DataTable DTUNPSN0)
        {
            StringBuilder SubSQL = new StringBuilder("(SELECT DecID FROM ");
            SubSQL.Append(TableName("Child")).Append(" WHERE ");
            foreach(DataRow DR in DTUNPSN0.Rows)
            {
               SubSQL.Append("(UNID='").Append(DR["UNID"].ToString().Replace("'","''"));
               SubSQL.Append("' AND PSN='").Append(DR["PSN"].ToString().Replace("'","''"));
               // A blank TechName adds no TechName condition, so that row matches any TechName for
               // the same UNID and PSN.
               if(DR["TechName"].ToString().Trim().Length>0)
                  SubSQL.Append("' AND TechName='").Append(DR["TechName"].ToString().Replace("'","''"));
               SubSQL.Append("') OR ");
            }
            
            // Drops the last " OR " and closes the subquery. The trailing space keeps the next
            // clause separate.
            return SubSQL.ToString().Substring(0, SubSQL.ToString().Length-4)+") ";
        }
        
        /// <summary>
        /// Returns the subquery of the date selections
        /// </summary>
        /// <param name="DTDates0">DataTable of date range in a DataRow.</param>
        /// <return>String of the subquery.</return>
        private string GetDateRange(DataTable DTDates0)
        {
            // Only row 0 is read. Both bounds are inclusive and inserted as quoted literals with
            // single quotes doubled. DateFiled holds a time as well, so only its date is compared:
            // a declaration filed on the last day is in the range.
            return "date(DateFiled)>='" + DTDates0.Rows[0]["DateFrom"].ToString().Replace("'","''") +
                   "' AND date(DateFiled)<='" + DTDates0.Rows[0]["DateTo"].ToString().Replace("'","''") + "' ";
        }
        
        /// <summary>
        /// Return the search consignee list.
        /// </summary>
        /// <return>Search consignee list.</return>
        public DataTable GetSearchConsignee()
        {
            // Returns null if the parameterless constructor was used. The same applies to the
            // other two lists.
            return DTConsignee;
        }
        /// <summary>
        /// Return the search UN ID list.
        /// </summary>
        /// <return>Search UN ID list.</return>
        public DataTable GetSearchUNID()
        {
            return DTUNID;
        }
        /// <summary>
        /// Return the search PSN list.
        /// </summary>
        /// <return>Search PSN list.</return>
        public DataTable GetSearchPSN()
        {
            return DTPSN;
        }
    }
}

/*
 * DGL reads the nine tables it uses from the SQLite file DGL.db3 in its constructor and closes the
 * connection. After that, every lookup runs DataTable.Select against those in-memory copies. The
 * main table is matched on ColumnA plus ColumnB, either as a prefix or exactly, and then on a PI
 * value in ColumnG, ColumnI or ColumnK. Other tables supply package, PI variation, SP and
 * variation rows. Filter strings are built by hand, with quotes doubled and LIKE patterns passed
 * through EscapeDataTable. List helpers return two-column Value/Text tables and add unit hints
 * where adjacent rows would otherwise read the same.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace DECMaster
{
	public class DGL
	{
		/// <summary>
		/// In-memory copies filled once by the constructor; nothing in this class reloads or writes
		/// them back.
		/// </summary>
		private DataTable Articles0;
		private DataTable DGL0;
		private DataTable IATAVer0;
		private DataTable PIVar0;
		private DataTable Packages0;
		private DataTable SP0;
		private DataTable VName0;
		private DataTable Variations0;
        private DataTable Check490;
        /// <summary>
        /// Used only inside the constructor, which closes its connection once the last table is
        /// read.
        /// </summary>
        private GARDATRA.IXTADORDatabaseSQLite GARDATRA0;

		public DGL()
		{
            // Each query's first result table is kept as a field, in sequence, before the
            // connection is closed; later calls never touch the database.
            GARDATRA0 = new GARDATRA.IXTADORDatabaseSQLite("DGL");
            GARDATRA0.SetConnection("Data Source=DGL.db3;").Open();
            string SQL = "SELECT * FROM Articles";
            Articles0 = GARDATRA0.GetDataSet(SQL).Tables[0];
            SQL = "SELECT * FROM DGL";
            DGL0 = GARDATRA0.GetDataSet(SQL).Tables[0];
            SQL = "SELECT * FROM IATAVer";
            IATAVer0 = GARDATRA0.GetDataSet(SQL).Tables[0];
            SQL = "SELECT * FROM PIVar";
            PIVar0 = GARDATRA0.GetDataSet(SQL).Tables[0];
            SQL = "SELECT * FROM Packages";
            Packages0 = GARDATRA0.GetDataSet(SQL).Tables[0];
            SQL = "SELECT * FROM SP";
            SP0 = GARDATRA0.GetDataSet(SQL).Tables[0];
            SQL = "SELECT * FROM VName";
            VName0 = GARDATRA0.GetDataSet(SQL).Tables[0];
            SQL = "SELECT * FROM Variations";
            Variations0 = GARDATRA0.GetDataSet(SQL).Tables[0];
            SQL = "SELECT * FROM Check49";
            Check490 = GARDATRA0.GetDataSet(SQL).Tables[0];
            GARDATRA0.CloseConnection();
		}  // End of Constructor

        /// <summary>
        /// Gives one Value/Text row per DGL row, sorted by ColumnA, with RecordID as Value and
        /// "UNID-PSN" text from FormatUNIDPSN.
        /// </summary>
        public DataTable GetDGLByUNID()
        {
            DataTable RT0 = new DataTable();
            RT0.Columns.Add("Value", typeof(string));
            RT0.Columns.Add("Text", typeof(string));

            DataRow[] DR0 = DGL0.Select("", "ColumnA ASC");
            DataRow DR1;
            // DRL starts as a blank placeholder and is read only once RT0 already has a row, by
            // which point it holds the previous source row.
            DataRow DRL = RT0.NewRow();
            string Format0;
            foreach (DataRow DR in DR0)
            {
                DR1 = RT0.NewRow();
                DR1["Value"] = DR["RecordID"].ToString();
                Format0 = FormatUNIDPSN(DR);
                // When the new text equals the previous row's text, both get a unit hint. For
                // example, two rows reading "1234-Foo" become "1234-Foo [by L]" and "1234-Foo [by
                // kg]". If GetUnitString returns "" for both, they still read alike.
                if (RT0.Rows.Count > 0 && RT0.Rows[RT0.Rows.Count - 1]["Text"].ToString() == Format0)
                {
                    RT0.Rows[RT0.Rows.Count - 1]["Text"] = FormatUNIDPSN(DRL) + GetUnitString(DRL);
                    DR1["Text"] = Format0 + GetUnitString(DR);

                }
                else { DR1["Text"] = Format0; }
                DRL = DR;

                RT0.Rows.Add(DR1);
            }
            return RT0;
        } // End of GetDGLByUNID()

        /// <summary>
        /// Same as GetDGLByUNID, but sorted by the PSNSort column and displayed as "PSN (UNID)"
        /// through FormatPSNUNID.
        /// </summary>
        public DataTable GetDGLByPSN()
        {
            DataTable RT0 = new DataTable();
            RT0.Columns.Add("Value", typeof(string));
            RT0.Columns.Add("Text", typeof(string));

            DataRow[] DR0 = DGL0.Select("", "PSNSort ASC");
            DataRow DR1;
            DataRow DRL = RT0.NewRow();
            string Format0;
            foreach (DataRow DR in DR0)
            {
                DR1 = RT0.NewRow();
                DR1["Value"] = DR["RecordID"].ToString();
                Format0 = FormatPSNUNID(DR);
                if (RT0.Rows.Count > 0 && RT0.Rows[RT0.Rows.Count - 1]["Text"].ToString() == Format0)
                {
                    RT0.Rows[RT0.Rows.Count - 1]["Text"] = FormatPSNUNID(DRL) + GetUnitString(DRL);
                    DR1["Text"] = Format0 + GetUnitString(DR);

                }
                else { DR1["Text"] = Format0; }
                DRL = DR;

                RT0.Rows.Add(DR1);
            }
            return RT0;
        } // End of GetDGLByPSN()

        /// <summary>
        /// UNID must match exactly and PSN only as a prefix. The first row, in Select order, whose
        /// trimmed ColumnG or ColumnI equals PI0 is returned, otherwise null.
        /// </summary>
        public DataRow GetDGLPassCargo(string UNID0, string PSN0, string PI0)
        {
            DataRow[] DDGL0 = DGL0.Select("ColumnA='" + UNID0.Replace("'", "''") + "' AND ColumnB LIKE '" + EscapeDataTable(PSN0) + "%'");
            foreach (DataRow DR0 in DDGL0)
            {
                if (DR0["ColumnG"].ToString().Trim() == PI0) { return DR0; }
                if (DR0["ColumnI"].ToString().Trim() == PI0) { return DR0; }
            }
            return null;
        } // End of GetDGLPassCargo

        /// <summary>
        /// Like GetDGLPassCargo, but ColumnK is also tried, and within each row it is checked
        /// before ColumnG and ColumnI.
        /// </summary>
        public DataRow GetDGLCargoOnly(string UNID0, string PSN0, string PI0)
        {
            DataRow[] DDGL0 = DGL0.Select("ColumnA='" + UNID0.Replace("'", "''") + "' AND ColumnB LIKE '" + EscapeDataTable(PSN0) + "%'");
            foreach (DataRow DR0 in DDGL0)
            {
                if (DR0["ColumnK"].ToString().Trim() == PI0) { return DR0; }
                if (DR0["ColumnG"].ToString().Trim() == PI0) { return DR0; }
                if (DR0["ColumnI"].ToString().Trim() == PI0) { return DR0; }
            }
            return null;
        } // End of GetDGLCargoOnly

        /// <summary>
        /// Unit hint for one DGL row, searched in the upper-cased ColumnH, ColumnJ and ColumnL. The
        /// first category found wins, in the order kg G, ml, g, L, kg.
        /// </summary>
        private string GetUnitString(DataRow DR0)
        {
            // "KG G" must be tested before " G", since "5 KG G" also contains " G" and would
            // otherwise be labelled [by g].
            if (DR0["ColumnH"].ToString().ToUpper().IndexOf("KG G") != -1) { return " [by kg G]"; }
            else if (DR0["ColumnJ"].ToString().ToUpper().IndexOf("KG G") != -1) { return " [by kg G]"; }
            else if (DR0["ColumnL"].ToString().ToUpper().IndexOf("KG G") != -1) { return " [by kg G]"; }

            if (DR0["ColumnH"].ToString().ToUpper().IndexOf(" ML") != -1) { return " [by ml]"; }
            else if (DR0["ColumnJ"].ToString().ToUpper().IndexOf(" ML") != -1) { return " [by ml]"; }
            else if (DR0["ColumnL"].ToString().ToUpper().IndexOf(" ML") != -1) { return " [by ml]"; }
            
            if (DR0["ColumnH"].ToString().ToUpper().IndexOf(" G") != -1 ) { return " [by g]"; }
            else if (DR0["ColumnJ"].ToString().ToUpper().IndexOf(" G") != -1) { return " [by g]"; }
            else if (DR0["ColumnL"].ToString().ToUpper().IndexOf(" G") != -1) { return " [by g]"; }

            if (DR0["ColumnH"].ToString().ToUpper().IndexOf(" L") != -1) { return " [by L]"; }
            else if (DR0["ColumnJ"].ToString().ToUpper().IndexOf(" L") != -1) { return " [by L]"; }
            else if (DR0["ColumnL"].ToString().ToUpper().IndexOf(" L") != -1) { return " [by L]"; }

            if (DR0["ColumnH"].ToString().ToUpper().IndexOf(" KG") != -1) { return " [by kg]"; }
            else if (DR0["ColumnJ"].ToString().ToUpper().IndexOf(" KG") != -1) { return " [by kg]"; }
            else if (DR0["ColumnL"].ToString().ToUpper().IndexOf(" KG") != -1) { return " [by kg]"; }
            return "";
        } // End of GetUnitString

        /// <summary>
        /// Lists every package sorted by PText, with PackID as Value and FormatPackString text.
        /// </summary>
        public DataTable GetPackageList()
        {
            DataTable RT0               = new DataTable();
            RT0.Columns.Add("Value", typeof(string));
            RT0.Columns.Add("Text", typeof(string));

            DataRow[] DR0 = Packages0.Select("", "PText ASC");
            DataRow DR1;
            foreach (DataRow DR in DR0)
            {
                DR1 = RT0.NewRow();
                DR1["Value"] = DR["PackID"].ToString();
                DR1["Text"] = FormatPackString(DR);
                RT0.Rows.Add(DR1);
            }
            return RT0;
        } // End of GetPackageList()

        /// <summary>
        /// Tries an exact PText match, then an exact PValue match, and returns that row's PText.
        /// When neither matches it falls back to "Box, fibreboard".
        /// </summary>
        public string GetMatchingPackage(string Search0)
        {
            DataRow[] DR0 = Packages0.Select("PText='" + Search0.Replace("'", "''") + "'");
            if (DR0.Length > 0){ return DR0[0]["PText"].ToString(); }
            DR0 = Packages0.Select("PValue='" + Search0.Replace("'", "''") + "'");
            if (DR0.Length > 0) { return DR0[0]["PText"].ToString(); }
            return "Box, fibreboard";
        } // End of GetMatchingPackage

        /// <summary>
        /// The special provisions (ColumnM) of the one row matching the entry. The PSN is compared
        /// in its PSNSort form together with UNID and class. No match and several matches both
        /// give "".
        /// </summary>
        public string GetSP(DChild DC0)
        {
            // Normalises the PSN the same way PSNSort does before comparing it with the stored
            // PSNSort column, so "Foo, N.O.S." is looked up as "FOO".
            string PSNS         = PSNSort(DC0.GetPSN());
            DataRow[] DR0       = DGL0.Select(
                "COLUMNA='"+DC0.GetUNID().Replace("'", "''") + 
                "'AND PSNSORT='"+PSNS.Replace("'", "''") + 
                "' AND COLUMNC='"+ DC0.GetClassDiv().Replace("'", "''") + "'");
            if (DR0.Length == 0) { return ""; }
            else if (DR0.Length == 1) { return DR0[0]["ColumnM"].ToString(); }
            else { return ""; }
        } // End of GetSP()

        public string FormatUNIDPSN(DataRow DR0)
        {
            if(DR0["ColumnBExt"].ToString().Trim().Length > 0) { return DR0["ColumnA"].ToString() + "-" + DR0["ColumnB"].ToString() + ", " + DR0["ColumnBExt"].ToString().Trim(); }
            return DR0["ColumnA"].ToString() + "-" + DR0["ColumnB"].ToString();
        } // End of FormatUNIDPSN()

        public string FormatPSNUNID(DataRow DR0)
        {
            if (DR0["ColumnBExt"].ToString().Trim().Length > 0) { return DR0["ColumnB"].ToString() + " (" + DR0["ColumnA"].ToString() + "), " + DR0["ColumnBExt"].ToString().Trim(); }
            return DR0["ColumnB"].ToString() + " (" + DR0["ColumnA"].ToString() + ")";
        } // End of FormatPSNUNID()

        public string FormatPackString(DataRow DR0)
        {
            if (DR0["PCode"].ToString().Trim().Length > 0) { return DR0["PText"].ToString().Trim() + " ("+ DR0["PCode"].ToString()+")"; }
            return DR0["PText"].ToString().Trim();
        } // End of FormatPackString

		/// <summary>
		/// Builds only the empty three-column string table; no rows are added here.
		/// </summary>
		public DataTable GetSPVarTable(DParent DP0)
		{
			DataTable RT0			= new DataTable();
			RT0.Columns.Add("RecordID",	Type.GetType("System.String")); // Row in the DGL.db3 file
			RT0.Columns.Add("EntryID",	Type.GetType("System.String"));
			RT0.Columns.Add("UNID",		Type.GetType("System.String"));
			
			return RT0;
		} // End of GetSPVarTable

        /// <summary>
        /// Joins the non-blank entries into an OR filter. For example, "A", "" and "B" give "PI='A'
        /// OR PI='B'". If every entry is blank the filter is empty, and DataTable.Select then
        /// returns all PIVar rows.
        /// </summary>
        public DataRow[] GetPIVarSelect(ArrayList AR0)
		{
			System.Text.StringBuilder Search	= new System.Text.StringBuilder();
			for(int idx0 = 0; idx0 < AR0.Count; idx0++)
			{
				string PI0			= (string)AR0[idx0];
				if(PI0.Trim().Length > 0)
				{
					// An OR goes before each term but the first, so a blank last entry leaves none dangling.
					if(Search.Length > 0)
					{Search.Append(" OR ");}
					Search.Append("PI='").Append(PI0.Trim().Replace("'", "''")).Append("'");
				}
			}
			return PIVar0.Select(Search.ToString());
		} // End of GetPIVarSelect

		/// <summary>
		/// Unlike the prefix lookups, PSN must match ColumnB exactly here. The ColumnBExt of the
		/// first row whose ColumnG, ColumnI or ColumnK equals PI0 is returned.
		/// </summary>
		public string GetPSNExt(string UNID0, string PSN0, string PI0)
		{
			try
			{
				DataRow[] DR0			= DGL0.Select("ColumnA='"+UNID0.Replace("'", "''")+"' AND ColumnB='"+PSN0.Replace("'", "''")+"'");
				if(DR0.Length == 0){return "";}

				for(int idx0 = 0; idx0 < DR0.Length; idx0++)
				{
					if(DR0[idx0]["ColumnG"].ToString().Trim() == PI0)
					{return DR0[idx0]["ColumnBExt"].ToString();}
					else if(DR0[idx0]["ColumnI"].ToString().Trim() == PI0)
					{return DR0[idx0]["ColumnBExt"].ToString();}
                    else if (DR0[idx0]["ColumnK"].ToString().Trim() == PI0)
                    { return DR0[idx0]["ColumnBExt"].ToString(); }
				}
			} catch (Exception E0){System.Console.WriteLine(E0.ToString());}
			// Reached when no row matches the PI or when a filter error was logged; both give "".
			return "";
		} // End of GetPSNExt

		/// <summary>
		/// True only when the current version's row exists and its ExpireDate is at or before now.
		/// A missing row, or a date that DateTime.Parse rejects, gives false.
		/// </summary>
		public bool IsIATAExpired()
		{
			try
			{
				if(IATAVer0.Select("Version='"+DSettings.CurrentIATAVer0+"'").Length == 0){return false;}
				DateTime currentDate	= DateTime.Parse(  IATAVer0.Select("Version='"+DSettings.CurrentIATAVer0+"'")[0]["ExpireDate"].ToString().Trim());
				if(currentDate <= DateTime.Now) {return true;}
			} catch(Exception E0){System.Console.WriteLine(E0.ToString());}
			return false;
		} // End of IsIATAExpired()

        /// <summary>
        /// Looks up the upper-cased UNID in the Check49 table. A filter error is logged and treated
        /// as not found.
        /// </summary>
        public bool Check49(string UNID0)
        {
            try
            {
                if (Check490.Select("UNID='"+UNID0.ToUpper()+"'").Length > 0) { return true; }
            } catch (Exception E0) { System.Console.WriteLine(E0.ToString()); }
            return false;
        } // End of Check49()

		/// <summary>
		/// Escapes text for a DataTable LIKE pattern: *, [, ] and % are wrapped in brackets so they
		/// match literally, and a quote is doubled. For example, "50%" becomes "50[%]".
		/// </summary>
		private string EscapeDataTable(string value)
		{
			System.Text.StringBuilder buf	= new System.Text.StringBuilder(value.Length);
			for(int idx0 = 0; idx0 < value.Length; idx0++)
			{
				char ch			= value[idx0];
				switch(ch)
				{
					case '*':
					case '[':
					case ']':
					case '%':
						buf.Append("[").Append(ch).Append("]");
						break;
					case '\'': // escape single-quote with two single quotes
						buf.Append("''");
						break;
					default:
						buf.Append(ch);
						break;
				}
			}
			return buf.ToString();
		}	// End of EscapeDataTable()

		/// <summary>
		/// Builds a comparison key by upper-casing and stripping N.O.S., punctuation, spaces,
		/// digits and listed prefixes. The replacement steps run in the order shown, each on the
		/// result of the one before.
		/// </summary>
		private string PSNSort(string S0)
		{
			// Spaces and commas go first. For example, "Foo, N.O.S." becomes "FOO, " and then
			// "FOO".
			S0			= S0.ToUpper().Replace("N.O.S.", "").Replace(",","").Replace(" ", "");
            S0          = S0.Replace("ALPHA-", "").Replace("BETA-", "").Replace("META-","");
            S0          = S0.Replace("OMEGA-", "").Replace("SEC-", "").Replace("TERT-", "");
            S0          = S0.ToUpper().Replace("A-", "").Replace("B-", "").Replace("M-","");
			S0			= S0.Replace("N-", "").Replace("O-", "").Replace("P-","");
			// Removing every digit and, on the next lines, every hyphen drops numbered parts such
			// as "1,2-" entirely.
			S0			= S0.Replace("0", "").Replace("1", "").Replace("2","");
			S0			= S0.Replace("3", "").Replace("4", "").Replace("5","");
			S0			= S0.Replace("6", "").Replace("7", "").Replace("8","");
			S0			= S0.Replace("9", "").Replace("'", "").Replace("-","");
            S0          = S0.Replace("(", "").Replace(")", "").Replace("*","");
            S0          = S0.Replace("[", "").Replace("]", "").Replace("†","");
			return S0;
		} // End of PSNSort()

        /// <summary>
        /// One-line lookups. Escaped UNID and PSN values are matched exactly, except in GetDGL,
        /// where ColumnB LIKE makes the PSN a prefix.
        /// </summary>
        public DataRow[] GetArticles(string UNID0){return Articles0.Select("UNID='"+UNID0.Replace("'", "''")+"'");}
        public DataRow[] GetDGLByUNID(string UNID0){return DGL0.Select("ColumnA='"+UNID0.Replace("'", "''")+"'");}
        public DataRow[] GetDGLByPSN(string PSN0){return DGL0.Select("ColumnB='"+PSN0.Replace("'", "''")+"'");}
        public DataRow[] GetDGL(string UNID0, string PSN0){return DGL0.Select("ColumnA='"+UNID0.Replace("'", "''")+"' AND ColumnB LIKE '"+EscapeDataTable(PSN0)+"%'");}
        public DataRow[] GetDGLByRecordID(string RecordID0){return DGL0.Select("RecordID='"+RecordID0+"'");}
        /// <summary>
        /// Select() with no filter returns every row of that table.
        /// </summary>
        public DataRow[] GetIATAVer(){return IATAVer0.Select();}
        public DataRow[] GetPIVarAll(){return PIVar0.Select();}
        public DataRow[] GetPIVar(string PI0){return PIVar0.Select("PI='"+PI0.Replace("'", "''")+"'");}
        public DataRow[] GetPackagesAll(){return Packages0.Select();}
        public DataRow[] GetPackages(string PackID0){return Packages0.Select("PackID='" + PackID0 + "'");}
		public DataRow[] GetSPAll(){return SP0.Select();}
        public DataRow[] GetSP(string SPCode0){return SP0.Select("SPCode='"+SPCode0+"'");}
		public DataRow[] GetVNameAll(){return VName0.Select();}
        public DataRow[] GetVName(string VCode0){return VName0.Select("VCode='"+VCode0+"'");}
		public DataRow[] GetVariationsAll(){return Variations0.Select();}
        public DataRow[] GetVariations(string VCode0){return Variations0.Select("VCode='"+VCode0+"'");}
		/// <summary>
		/// True when the Articles table has at least one row for the UNID.
		/// </summary>
		public bool IsArticle(string UNID0)
		{
			DataRow[] DR0 = GetArticles(UNID0);
			if(DR0.Length > 0){return true;}
			return false;
		} // End of IsArticle()

		/// <summary>
		/// Console size dumps for each cached table.
		/// </summary>
		public void PIVarAllSize(){System.Console.WriteLine("PIVARSIZE="+PIVar0.Rows.Count);}
		public void PackagesAllSize(){System.Console.WriteLine("PACKAGESSIZE="+Packages0.Rows.Count);}
		public void SPAllSize(){System.Console.WriteLine("SPSIZE="+SP0.Rows.Count);}
		public void VNameSize(){System.Console.WriteLine("VNAMESIZE="+VName0.Rows.Count);}
		public void VariationsSize(){System.Console.WriteLine("VARIATIONSSIZE="+Variations0.Rows.Count);}
	} // End of DGL Class
} // End of DECMaster Namespace

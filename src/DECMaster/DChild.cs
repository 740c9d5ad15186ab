/*
 * DChild holds one entry of a declaration: UNID, PSN, TechName, ClassDiv, PG, package and quantity
 * fields, plus links to an all-in-one group and an overpack, each kept as a string ID and an int
 * entry number. It is built either empty, with "0" IDs, or from a stored DataRow, and is then
 * edited through plain getters and setters. Two DPSNOptions objects act as a working copy and a
 * saved copy: AddPSNOptions and GetPSNOptions read the working one, and SaveOptions and
 * ResetOptions copy between the two. The print methods turn the fields into display text, and the
 * quantity formats look up package text through a DGL passed in.
 */
using System;
using Microsoft.VisualBasic;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;

namespace DECMaster
{
	public class DChild
	{
		/// <summary>
		/// In-memory entry number, set only through SetEntryID; the DataRow constructor does not
		/// read it from the row, so it starts at 0 there too.
		/// </summary>
		private int EntryID0;
		private bool Remove0;
		/// <summary>
		/// String IDs where "0" stands for no record, as the default constructor and the fallbacks
		/// in SetAllInOne and SetOverPack show.
		/// </summary>
		private string RecordID0;
		private string DecID0;
		/// <summary>
		/// AllInOneID0 and AllInOneEntryID0 describe one link, by stored ID and by entry number;
		/// SetAllInOne sets both together, while the single setters change only one of them.
		/// </summary>
		private string AllInOneID0;
		private int AllInOneEntryID0;
		private string OverPackID0;
		private int OverPackEntryID0;
		private string UNID0;
		private string PSN0;
		private string TechName0;
		private string PSNExt0;
        private string ClassDiv0;
        private string PG0;
		/// <summary>
		/// Count printed ahead of the package text by GetQtyPackTypePrint.
		/// </summary>
		private int QX0;
		private string QPkg0;
		private decimal Qty0;
		private string QUnit0;
        private string QExt0;
		private string PI0;
		private string Auth0;
		private int IATAVer0;
		private int SkipValidate0;
		/// <summary>
		/// Flag raised by SetAllChanged and cleared by ResetSetAllChanged; this class only reports
		/// it through GetAllChanged.
		/// </summary>
		private bool AllInOneChanged0;
		/// <summary>
		/// PSNOptions0 is the working copy that AddPSNOptions reads, and PSNOptions1 is the copy
		/// that SaveOptions and ResetOptions exchange with it.
		/// </summary>
		private DPSNOptions PSNOptions0;
		private DPSNOptions PSNOptions1;
        /// <summary>
        /// Public flags with no logic in this class; both constructors start them at false.
        /// </summary>
        public bool AIOPrintBreak;
        public bool OverPackPrintBreak;
        public bool NoSave;

		public DChild()
		{
			EntryID0				= 0;
			Remove0					= false;
			RecordID0				= "0";
			DecID0					= "0";
			AllInOneID0				= "0";
			AllInOneEntryID0		= 0;
			OverPackID0				= "0";
			OverPackEntryID0		= 0;
			UNID0					= "";
			PSN0					= "";
			TechName0				= "";
			PSNExt0					= "";
            ClassDiv0               = "";
            PG0                     = "";
			QX0						= 0;
			QPkg0					= "";
			Qty0					= 0;
			QUnit0					= "";
            QExt0                   = "";
			PI0						= "";
			Auth0					= "";
			// int.Parse throws unless the current setting is a whole number, so the default
			// constructor fails until DSettings.CurrentIATAVer0 holds one.
			IATAVer0				= int.Parse(DSettings.CurrentIATAVer0);
			SkipValidate0			= 0;
			AllInOneChanged0		= false;
            PSNOptions0             = new DPSNOptions();
            PSNOptions1             = new DPSNOptions();
            AIOPrintBreak			= false;
            OverPackPrintBreak		= false;
            NoSave                  = false;
		} // End of Constructor

		/// <summary>
		/// Loads a stored row, which must contain every column named below. QX, IATAVer and
		/// SkipValidate must parse as int and Qty as decimal, or the constructor throws; a DBNull
		/// becomes "" through ToString and so also fails those parses. AllInOneEntryID0 and
		/// OverPackEntryID0 are not set and keep the int default of 0.
		/// </summary>
		public DChild(DataRow DR0)
		{
			EntryID0				= 0;
			Remove0					= false;
			RecordID0				= DR0["RecordID"].ToString();
			DecID0					= DR0["DecID"].ToString();
			AllInOneID0				= DR0["AllInOneID"].ToString();
			OverPackID0				= DR0["OverPackID"].ToString();
			UNID0					= DR0["UNID"].ToString();
			PSN0					= DR0["PSN"].ToString();
			TechName0				= DR0["TechName"].ToString();
			PSNExt0					= DR0["PSNExt"].ToString();
            ClassDiv0               = DR0["ClassDiv"].ToString();
            PG0                     = DR0["PG"].ToString();
			QX0						= int.Parse(DR0["QX"].ToString());
			QPkg0					= DR0["QPkg"].ToString();
			Qty0					= decimal.Parse(DR0["Qty"].ToString());
			QUnit0					= DR0["QUnit"].ToString();
            QExt0                   = DR0["QExt"].ToString();
			PI0						= DR0["PI"].ToString();
			Auth0					= DR0["Auth"].ToString();
			IATAVer0				= int.Parse(DR0["IATAVer"].ToString());
			SkipValidate0			= int.Parse(DR0["SkipValidate"].ToString());
			AllInOneChanged0		= false;
            PSNOptions0             = new DPSNOptions();
            PSNOptions1             = new DPSNOptions();
            // Only the working options receive the record ID, and Copy is then called on the saved
            // options with the working ones, in the same direction SaveOptions uses.
            PSNOptions0.SetRecordID(DR0["RecordID"].ToString());
			PSNOptions1.Copy(PSNOptions0);
			AIOPrintBreak			= false;
            OverPackPrintBreak		= false;
            NoSave                  = false;
		} // End of Constructor

		/// <summary>
		/// Calls Copy in the direction opposite to SaveOptions, so the working options take back
		/// the saved state.
		/// </summary>
		public void ResetOptions()
		{
			PSNOptions0.Copy(PSNOptions1);
		} // End of ResetOptions

		public void SaveOptions()
		{
			PSNOptions1.Copy(PSNOptions0);
		} // End of SaveOptions() 

		public string GetPSNFormat()
		{
			// A TechName0 that is blank after trimming gives PSN0 alone; otherwise PSN0 "X" with
			// TechName0 "Y" gives "X (Y)". Either form then passes through AddPSNOptions.
			if(TechName0.Trim().Length == 0){return AddPSNOptions(PSN0);}
			return AddPSNOptions(PSN0+" ("+TechName0+")");
		} // End of GetPSNFormat()

		/// <summary>
		/// Order matters: solution and mixture are appended first, WASTE is then put in front, and
		/// SALVAGE PACKAGE and ", molten" follow. For example, "Foo" with solution, waste and
		/// molten set gives "WASTE Foo solution, molten".
		/// </summary>
		public string AddPSNOptions(string PSN1)
		{
			string ReturnPSN				= PSN1;
			if(PSNOptions0.GetSolution()){	ReturnPSN = ReturnPSN+" solution";}
			if(PSNOptions0.GetMixture()){	ReturnPSN = ReturnPSN+" mixture";}
            if(PSNOptions0.GetWaste()){     ReturnPSN = "WASTE "+ReturnPSN;}
            if(PSNOptions0.GetSalvage()){   ReturnPSN = ReturnPSN+" SALVAGE PACKAGE";}
			if(PSNOptions0.GetMolten()){	ReturnPSN = ReturnPSN+", molten";}
			return ReturnPSN;
		} // End of AddPSNOptions

		/// <summary>
		/// Both copies are rebuilt from the same row, so they start equal and any unsaved edits are
		/// dropped.
		/// </summary>
		public void SetPSNOptions(DataRow DR0)
		{
			PSNOptions0 = new DPSNOptions(DR0);
			PSNOptions1 = new DPSNOptions(DR0);
		} // End of SetPSNOptions()

		/// <summary>
		/// Keeps the entry number in every case, then scans the list in order and takes the ID of
		/// the first DAllInOne whose entry number matches. An element of another type makes the
		/// cast throw.
		/// </summary>
		public void SetAllInOne(int AllInOneEntryID, ArrayList DAIO)
		{
			AllInOneEntryID0 = AllInOneEntryID;
			for(int idx0 = 0; idx0 < DAIO.Count; idx0++)
			{
				DAllInOne DAIO0 = (DAllInOne)DAIO[idx0];
				if(DAIO0.GetEntryID() == AllInOneEntryID0)
				{
					AllInOneID0			= DAIO0.GetAllInOneID();
					return;
				}
			}
			// With no match the entry number stays stored but the ID falls back to "0", which the
			// quantity formats read as not belonging to an all-in-one.
			AllInOneID0 = "0";
		} // End of SetAllInOne

		/// <summary>
		/// Works like SetAllInOne over DOverPack items, with the first match supplying OverPackID0
		/// and no match giving "0".
		/// </summary>
		public void SetOverPack(int OverPackEntryID, ArrayList DOP)
		{
			OverPackEntryID0 = OverPackEntryID;
			for(int idx0 = 0; idx0 < DOP.Count; idx0++)
			{
				DOverPack DOP0 = (DOverPack)DOP[idx0];
				if(DOP0.GetEntryID() == OverPackEntryID0)
				{
					OverPackID0			= DOP0.GetOID();
					return;
				}
			}
			OverPackID0 = "0";
		} // End of SetOverPack

		public int GetEntryID(){return EntryID0;}
		public bool GetRemoval(){return Remove0;}
		public string GetRecordID(){return RecordID0;}
		public string GetDecID(){return DecID0;}
		public string GetAllInOneID(){return AllInOneID0;}
		public int GetAllInOneEntryID(){return AllInOneEntryID0;}
		public string GetOverPackID(){return OverPackID0;}
		public int GetOverPackEntryID(){return OverPackEntryID0;}
		public string GetUNID(){return UNID0;}
		public string GetPSN(){return PSN0;}
		public string GetTechName(){return TechName0;}
		public string GetPSNExt(){return PSNExt0;}
        public string GetClassDiv(){return ClassDiv0;}
        public string GetPG() { return PG0; }
		public int GetQX(){return QX0;}
		public string GetQPkg(){return QPkg0;}
		public decimal GetQty(){return Qty0;}
		public string GetQUnit(){return QUnit0;}
        public string GetQExt() { return QExt0; }
		public string GetPI(){return PI0;}
		public string GetAuth(){return Auth0;}
		public int GetIATAVer(){return IATAVer0;}
		public int GetSkipValidate(){return SkipValidate0;}
		public bool GetAllChanged(){return AllInOneChanged0;}
		public DPSNOptions GetPSNOptions(){return PSNOptions0;}

		public void SetEntryID(int EID){EntryID0 = EID;}
		/// <summary>
		/// One-way: no member here sets the removal flag back to false.
		/// </summary>
		public void SetRemoval(){Remove0 = true;}
		public void SetRecordID(string RecordID){RecordID0 = RecordID;}
		public void SetDecID(string DecID){DecID0 = DecID;}
		public void SetOverPackID(string OPID){OverPackID0 = OPID;}
		public void SetOverPackEntryID(int OPEID){OverPackEntryID0 = OPEID;}
		public void SetAllInOneID(string AIOID){AllInOneID0 = AIOID;}
		public void SetAllInOneEntryID(int AIOEID){AllInOneEntryID0 = AIOEID;}
		public void SetUNID(string UNID){UNID0 = UNID;}
		public void SetPSN(string PSN){PSN0 = PSN;}
		public void SetTechName(string TechName){TechName0 = TechName;}
		public void SetPSNExt(string PSNExt){PSNExt0 = PSNExt;}
        public void SetClassDiv(string ClassDiv){ClassDiv0 = ClassDiv;}
        public void SetPG(string PG) { PG0 = PG; }
		public void SetQX(int QX){QX0 = QX;}
		public void SetQPkg(string QPkg){QPkg0 = QPkg;}
		public void SetQty(decimal Qty){Qty0 = Qty;}
		public void SetQUnit(string QUnit){QUnit0 = QUnit;}
        public void SetQExt(string QExt) { QExt0 = QExt; }
		public void SetPI(string PI){PI0 = PI;}
		public void SetAuth(string Auth){Auth0 = Auth;}
		public void SetIATAVer(int IATAVer){IATAVer0 = IATAVer;}
		public void SetSkipValidate(int SkiptValidate){SkipValidate0 = SkiptValidate;}
		public void SetAllChanged(){AllInOneChanged0 = true;}
		public void ResetSetAllChanged(){AllInOneChanged0 = false;}
		
		/// <summary>
		/// The leading space is part of the printed UNID.
		/// </summary>
		public string GetUNIDPrint(){return " "+UNID0;}
		public string GetPSNPrint(){return GetPSNFormat();}
		public string GetClassDivPrint(){return ClassDiv0;}
		public string GetPGPrint(){return PG0;}
		/// <summary>
		/// Builds "package x qty unit ext" text. An entry inside an all-in-one (AllInOneID0 not
		/// "0") leaves out the package part.
		/// </summary>
		public string GetQTypeFormat(DGL DGL0)
		{
			if(AllInOneID0 != "0"){return ""+Qty0+" "+QUnit0+" "+QExt0;}

			DataRow[] Packages		= DGL0.GetPackagesAll();
			string QPkg				= QPkg0;
			string QPkgT			= "";
			// Each package row is rendered as "PText (PCode)" and compared with the trimmed QPkg0.
			// The loop does not stop, so the last matching row's PValue wins, and with no match
			// QPkg0 is printed as it stands.
			foreach(DataRow DR0 in Packages)
			{
				QPkgT				= DR0["PText"].ToString().Trim()+" ("+DR0["PCode"].ToString().Trim()+")";
				if(QPkgT.Trim() == QPkg0.Trim()){QPkg = DR0["PValue"].ToString();}
			}
			
			// For example, PValue "PV", Qty0 2.5 and QUnit0 "L" with an empty QExt0 give "PV x 2.5
			// L ", with a trailing space.
			return QPkg+" x "+Qty0+" "+QUnit0+" "+QExt0;
		} // End of GetQTypeFormat()

		/// <summary>
		/// Uses the same package lookup as GetQTypeFormat but puts QX0 in front, so QX0 3 gives "3
		/// PV x 2.5 L ". The all-in-one case again drops both the count and the package.
		/// </summary>
		public string GetQtyPackTypePrint(DGL DGL0)
		{
			if(AllInOneID0 != "0"){return ""+Qty0+" "+QUnit0+" "+QExt0;}
			
			DataRow[] Packages		= DGL0.GetPackagesAll();
			string QPkg				= QPkg0;
			string QPkgT			= "";
			foreach(DataRow DR0 in Packages)
			{
				QPkgT				= DR0["PText"].ToString().Trim()+" ("+DR0["PCode"].ToString().Trim()+")";
				if(QPkgT.Trim() == QPkg0.Trim()){QPkg = DR0["PValue"].ToString();}
			}
			
			return QX0+" "+QPkg+" x "+Qty0+" "+QUnit0+" "+QExt0;
		} // End of GetQtyPackTypePrint

		public string GetPIPrint(){return PI0;}
		public string GetAuthPrint(){return Auth0;}
		/// <summary>
		/// Writes most fields to the console under the given heading, with a blank line after the
		/// last one.
		/// </summary>
		public void WriteValues(string Heading0)
		{
			Console.WriteLine(Heading0);
			Console.WriteLine("RecordID0="+RecordID0);
			Console.WriteLine("DecID0="+DecID0);
			Console.WriteLine("AllInOneID0="+AllInOneID0);
			Console.WriteLine("OverPackID0="+OverPackID0);
			Console.WriteLine("UNID0="+UNID0);
			Console.WriteLine("PSN0="+PSN0);
			Console.WriteLine("PSNExt0="+PSNExt0);
			Console.WriteLine("ClassDiv0="+ClassDiv0);
			Console.WriteLine("PG0="+PG0);
			Console.WriteLine("QX0="+QX0);
			Console.WriteLine("QPkg0="+QPkg0);
			Console.WriteLine("Qty0="+Qty0);
			Console.WriteLine("QUnit0="+QUnit0);
			Console.WriteLine("QExt0="+QExt0);
			Console.WriteLine("PI0="+PI0);
			Console.WriteLine("Auth0="+Auth0);
			Console.WriteLine("IATAVer0="+IATAVer0+"\n");
		} // End of WriteValues
	} // End of DChild Class
} // End of DECMaster Namespace

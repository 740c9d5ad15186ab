/*
 * Prints the currently selected dangerous-goods declaration onto a preprinted form background, one
 * page at a time. PrintCurrentlySelectedDeclaration keeps references to the declaration, settings
 * and list objects, sorts the child entries, marks where each all-in-one and overpack group ends,
 * then starts the print job. GetTotalPages and the page handler both take entries through the same
 * cursor, DGIndex0. GetTotalPages must reset that cursor with ClearChildArray before printing
 * starts. Each page draws the background and the parent fields, then as many child rows as fit. A
 * page whose entries do not fit records where the next page resumes.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data.SQLite;
using System.Data;
using System.Drawing;


namespace DECMaster
{
	public class DecPrintForm
	{
		/// <summary>
		/// One PrintDocument per instance; its PrintPage event drives the page-by-page drawing once
		/// Print is called.
		/// </summary>
		private PrintDocument printDoc = new PrintDocument();
		private PageSettings pgSettings = new PageSettings();
		private Bitmap printImage = new Bitmap(850,1100);
		private Image DecForm0;
		/// <summary>
		/// Body text uses the 8-point font and header fields the 10-point one; the 8 in every 1.5 *
		/// 8 row step matches this font size.
		/// </summary>
		private Font printFont = new Font("Arial", 8, FontStyle.Regular);
		private Font printFontAB = new Font("Arial",10,FontStyle.Regular);
		private SolidBrush printBrush = new SolidBrush(Color.Black);
		
		/// <summary>
		/// Reference margins; at these defaults the derived offsets ntopm, nbottomm and nleftm
		/// reduce to the form's fixed inset.
		/// </summary>
		private int topm = 370;
		private int bottomm = 360;
		private int leftm = 330;
		
		private int ntopm;
		private int nbottomm;
		private int nleftm;
		private int qtytop;
		
		private string var_printer = "";
		private string var_number_of_copies = "1";
		private bool ableToGetPrinterSettings;
		
		/// <summary>
		/// Worked out once before printing and drawn on every page beside the current PageNumber.
		/// </summary>
		private int TotalPages;
		private int PageNumber = 1;
		
		/// <summary>
		/// Loop index handed back by PrintChildEntry when a page fills; the next page starts its
		/// loop from this value.
		/// </summary>
		private int NextChildToPrint;
		
		// -- Child array Values --
		private string CurrAIOID0;
		private string CurrOPID0;		
		/// <summary>
		/// Cursor into DCPrintSort0 that GetNextDGEntry advances; GetTotalPages and printing both
		/// move it, so it is reset to 0 between them.
		/// </summary>
		private int DGIndex0;

		private DParent DPP0;					// ------ References --------
		private DChild[] DCPrintSort0;
		private DSettings DSP0;
		private DGL DGLP0;
		
		/// <summary>
		/// The order matters: SetPrintBreaks marks the last entry of each group in the sorted
		/// array, so sorting must come first. GetPrinterSettings returns true, so printing always
		/// follows.
		/// </summary>
		public void PrintCurrentlySelectedDeclaration(DParent DP0, DSettings DS0, DGL DGL0)
		{
			DPP0 = DP0;
			DSP0 = DS0;
			DGLP0 = DGL0;
			DGIndex0 = 0;
			DecForm0 = DS0.GetDecFormBackground();
			
			DCPrintSort0 = SortChildEntries();
			SetPrintBreaks(DCPrintSort0);

			if(ableToGetPrinterSettings = GetPrinterSettings()) PrintDecNormal();
		}

		/// <summary>
		/// Copies the entries into an array and sorts them with adjacent swaps, restarting from the
		/// end after any swap. Overpack IDs come first, in descending numeric order with nonzero
		/// before zero. Within one overpack, nonzero OverPackEntryIDs come first, in descending
		/// order, and PSN text ascends after that. A second pass orders all-in-one IDs the same way
		/// inside each overpack. Example: overpack IDs "0" then "3" swap to "3" then "0". IDs are
		/// parsed with int.Parse, so non-numeric ID text throws.
		/// </summary>
		public DChild[] SortChildEntries()
		{			
			ArrayList ADCList0 = new ArrayList(DPP0.GetDGEntryArray());
			DChild[] DAR0 = new DChild[ADCList0.Count];
		
			for(int i = 0; i < ADCList0.Count; i++)
			{
				DChild DCTemp = (DChild)ADCList0[i];
				DAR0[i] = DCTemp;				
			}
			
			// Zero or one entry is already in order.
			if(DAR0.Length < 2) return DAR0;
			
			DChild DCT1 = null;
			DChild DCT2 = null;
			bool bFlag = false;
			
			int n = DAR0.Length;
			
			for (int pass=n-1; pass > 0; pass--)
			{
			        // ------- Sorting by OverPacks first --------
			        if (int.Parse(DAR0[pass-1].GetOverPackID()) != int.Parse(DAR0[pass].GetOverPackID()))
					{
						if((int.Parse(DAR0[pass-1].GetOverPackID()) < int.Parse(DAR0[pass].GetOverPackID()))
							&& (int.Parse(DAR0[pass].GetOverPackID()) != 0))
						{
							DCT1 = DAR0[pass-1];
							DCT2 = DAR0[pass];
							DAR0[pass-1] = DCT2;
							DAR0[pass] = DCT1;
							bFlag = true;		
						}
						
						if((int.Parse(DAR0[pass-1].GetOverPackID()) == 0) && (int.Parse(DAR0[pass].GetOverPackID()) != 0))
						{
							DCT1 = DAR0[pass-1];
							DCT2 = DAR0[pass];
							DAR0[pass-1] = DCT2;
							DAR0[pass] = DCT1;
							bFlag = true;		
						}	
					} else if(((int.Parse(DAR0[pass-1].GetOverPackID()) == 0) || (DAR0[pass-1].GetOverPackEntryID() != 0)) && (DAR0[pass-1].GetOverPackEntryID() != DAR0[pass].GetOverPackEntryID()))
					{
						if((DAR0[pass-1].GetOverPackEntryID()) < (DAR0[pass].GetOverPackEntryID())
							&& (DAR0[pass].GetOverPackEntryID() != 0))
						{
							DCT1 = DAR0[pass-1];
							DCT2 = DAR0[pass];
							DAR0[pass-1] = DCT2;
							DAR0[pass] = DCT1;
							bFlag = true;		
						}
						
						if((DAR0[pass-1].GetOverPackEntryID() == 0) && (DAR0[pass].GetOverPackEntryID() != 0))
						{
							DCT1 = DAR0[pass-1];
							DCT2 = DAR0[pass];
							DAR0[pass-1] = DCT2;
							DAR0[pass] = DCT1;
							bFlag = true;		
						}
						// ---------- Sorting by PSN ----------
					} else if((string.Compare(DAR0[pass].GetPSNPrint(), DAR0[pass-1].GetPSNPrint())<0))
					{
						DCT1 = DAR0[pass-1];
						DCT2 = DAR0[pass];
						DAR0[pass-1] = DCT2;
						DAR0[pass] = DCT1;
						bFlag = true;
					} else {
						bFlag = false;
					}
					
					// Did something
					if(bFlag) 
					{	
						// Setting pass to Length makes the loop's decrement restart the scan at
						// n-1, so the sort ends only after a full scan with no swap.
						pass=DAR0.Length;
						bFlag = false;	
					}
			}
			// Swaps here only happen between neighbours in the same overpack, so the overpack
			// order set above holds.
			for (int pass=n-1; pass > 0; pass--)
			{
				if((int.Parse(DAR0[pass-1].GetAllInOneID()) != int.Parse(DAR0[pass].GetAllInOneID())) && (int.Parse(DAR0[pass-1].GetOverPackID()) == int.Parse(DAR0[pass].GetOverPackID())))
				{
					if((int.Parse(DAR0[pass-1].GetAllInOneID()) < int.Parse(DAR0[pass].GetAllInOneID()))
						&& (int.Parse(DAR0[pass].GetAllInOneID()) != 0))
					{
						DCT1 = DAR0[pass-1];
						DCT2 = DAR0[pass];
						DAR0[pass-1] = DCT2;
						DAR0[pass] = DCT1;
						bFlag = true;		
					}
					
					if((int.Parse(DAR0[pass-1].GetAllInOneID()) == 0) && (int.Parse(DAR0[pass].GetAllInOneID()) != 0))
					{
						DCT1 = DAR0[pass-1];
						DCT2 = DAR0[pass];
						DAR0[pass-1] = DCT2;
						DAR0[pass] = DCT1;
						bFlag = true;		
					}	
						
					if(bFlag) 
					{	
						pass=DAR0.Length;
						bFlag = false;	
					}
				}
			}
			
			return DAR0;			
		}
		
		/// <summary>
		/// Clears both flags on every entry, then scans the sorted array from the end. For each
		/// all-in-one and each overpack of the parent, it flags the last entry carrying that ID.
		/// Printing appends the group's summary lines under that flagged entry.
		/// </summary>
		public void SetPrintBreaks(DChild[] DAR0)
		{
			DChild DCT;
			DAllInOne DAT;
			DOverPack DOT;
			
			for(int i = 0; i < DAR0.Length; i++)
			{
				DCT = (DChild)DAR0[i];
				DCT.AIOPrintBreak = false;
				DCT.OverPackPrintBreak = false;
			}
			
			for(int i = 0; i < DPP0.GetAllInOneArray().Count; i++)
			{
				DAT = (DAllInOne)DPP0.GetAllInOneArray()[i];
				for(int j = DAR0.Length-1; j>=0; j--)
				{
					DCT = (DChild)DAR0[j];
					if(DAT.GetAllInOneID() == DCT.GetAllInOneID())
					{
						DCT.AIOPrintBreak = true;	
						break;
					}
				}
			}
			
			for(int i = 0; i < DPP0.GetOverPackArray().Count; i++)
			{
				DOT = (DOverPack)DPP0.GetOverPackArray()[i];
				for(int j = DAR0.Length-1; j>=0; j--)
				{
					DCT = (DChild)DAR0[j];
					if(DOT.GetOID() == DCT.GetOverPackID())
					{
						DCT.OverPackPrintBreak = true;
						break;
					}
				}
			}			
		}
	
		/// <summary>
		/// Printer name and copy count come from the settings object.
		/// </summary>
		public void PrintDecNormal()
		{
			printDoc.PrinterSettings.PrinterName = DSP0.GetPrinter();
			printDoc.PrinterSettings.Copies = (short)DSP0.GetNumberPages();
			int addtobottom = 0;
			// This walk moves DGIndex0; GetTotalPages resets it before returning, so printing
			// starts from the first entry.
			TotalPages = GetTotalPages(addtobottom);
			// The offsets are relative to the defaults, plus the form's fixed inset of 40, 40 and
			// 30, so with topm 370, bottomm 360 and leftm 330 they are the inset alone. A larger
			// bottomm gives a smaller nbottomm. Every page is drawn at these offsets.
			ntopm = topm-370 + 40;
			nbottomm = 360 - bottomm + 40;
			nleftm = leftm-330 + 30;

			// Print raises PrintPage once per page until the handler leaves HasMorePages false.
			this.printDoc.PrintPage += new PrintPageEventHandler(printDoc_PrintPage);
			printDoc.Print();
		}
		
	    private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
	    {
			DecPrint.ScaleForMono(e.Graphics);
			Rectangle printSpace = e.PageBounds;
			Rectangle printSpace2;
			// The form background is stretched over the page bounds, inset 10 from the top and
			// left and shrunk by 50 in width and 40 in height.
			printSpace2 = new Rectangle(printSpace.X+10, e.PageBounds.Y + 10,e.PageBounds.Width-50, e.PageBounds.Height-40);
			e.Graphics.DrawImage(this.DecForm0, printSpace2);
			PrintParentEntry(e.Graphics);
			// 21 is the number of child rows a page holds, the same divisor GetTotalPages uses.
			int newStartSpot = PrintChildEntry(e.Graphics, this.NextChildToPrint, 21);
			// Decrement the amount the child scanner has moved, so it continues where it left off.
			if(newStartSpot != -1)
			{
				// The entry that did not fit was already taken by GetNextDGEntry, so stepping
				// DGIndex0 back one makes the next page fetch that same entry again first.
				// newStartSpot is already one below the entry that did not fit; a second step
				// down would soon reach -1 and end the job.
				this.NextChildToPrint = newStartSpot;
				this.DGIndex0--;
				this.PageNumber++;
				e.HasMorePages = true;
			}
		}

		private void PrintParentEntry(Graphics PrintingImage)
		{
				ArrayList PSNPrintAR = GetStringArray(DPP0.GetShipperPrint(), 55, '\n', ' ');
				string StringPrint1 = DPP0.GetAirWayBillNoPrint();
				string StringPrint2 = DPP0.GetShipRefNumPrint();
				ArrayList ConsigneeAR = GetStringArray(DPP0.GetConsigneePrint(), 55, '\n', ' ');
				string StringPrint3 = PageNumber.ToString();
				string StringPrint4 = TotalPages.ToString();
				string StringPrint5 = DPP0.GetCustomTextPrint();
				string StringPrint6 = DPP0.GetEmergencyContactNumPrint();
				string StringPrint7 = DPP0.GetNameTitlePrint();
				string StringPrint8 = DPP0.GetDateFiledPrint();
				// The international flag swaps in the other date format.
				if(DPP0.GetInternationalDate()) StringPrint8 = DPP0.GetDateFiledPrintInternational();

				for (int i = 0; i < PSNPrintAR.Count; i++)
					PrintingImage.DrawString((string)PSNPrintAR[i], printFont, printBrush, new PointF(15+(nleftm), 28 + (ntopm) + (int)((1.5) * (i) * (8))));
				    
				PrintingImage.DrawString(StringPrint1, printFontAB, printBrush, new PointF(500 + (nleftm), 24 + (ntopm)));
				PrintingImage.DrawString(StringPrint2, printFontAB, printBrush, new PointF(580 + (nleftm), 75 + (ntopm)));

				for (int i = 0; i < ConsigneeAR.Count; i++)
					PrintingImage.DrawString((string)ConsigneeAR[i], printFont, printBrush, new PointF(15 + (nleftm), 130+ (ntopm) + (int)((1.5) * (i) * (8))));
					
				PrintingImage.DrawString(StringPrint3, printFontAB, printBrush, new PointF(438 + (nleftm), 55 + (ntopm)));
				PrintingImage.DrawString(StringPrint4, printFontAB, printBrush, new PointF(493 + (nleftm), 55 + (ntopm)));
		
				// A settings value of 1 adds a fixed five-line credit text in the upper right
				// area.
				if(DSP0.GetShowLogoInt() == 1) PrintIXTADORLogo(PrintingImage, nleftm, ntopm);				

				string StringPrint9 = "";
				// Any non-blank radio text is shown only as a run of X marks in that box, not as
				// the text itself.
				if(DPP0.GetRadioPrint().Trim().Length > 0) StringPrint9 = "XXXXXXXXXXXX";

				PrintingImage.DrawString(DPP0.GetPassCargoPrint(), new Font("Arial", 38, FontStyle.Bold), printBrush, new PointF(14 + (nleftm), 316 + (ntopm)));				
				PrintingImage.DrawString(DPP0.GetCargoPrint(), new Font("Arial", 38, FontStyle.Bold), printBrush, new PointF(104 + (nleftm), 316 + (ntopm)));								
				PrintingImage.DrawString(DPP0.GetDepartAirPrint(), printFontAB, printBrush, new PointF(205 + (nleftm), 302 + (ntopm)));				
				PrintingImage.DrawString(DPP0.GetDestAirPrint(), printFontAB, printBrush, new PointF(155 + (nleftm), 374 + (ntopm)));				
				PrintingImage.DrawString(StringPrint9, new Font("Arial",11,FontStyle.Bold), printBrush, new PointF(396 + (nleftm), 381 + (ntopm)));			
				PrintingImage.DrawString(DPP0.GetNonRadioPrint(), new Font("Arial",11,FontStyle.Bold), printBrush, new PointF(522 + (nleftm), 381 + (ntopm)));			
				    
				// Custom text wraps at 140 characters and is laid out downward from y 828 plus the
				// bottom offset.
				ArrayList CTPrint = GetStringArray(StringPrint5, 140, '\n', ' ');
				for (int i = 0; i < CTPrint.Count; i++)
					PrintingImage.DrawString((string)CTPrint[i], printFont, printBrush, new PointF(12 + (nleftm), 828 + (nbottomm) + (int)((1.5) * (i) * (8))));
		
				// Numbers of up to 14 trimmed characters start at x 480; longer ones start further
				// left at 375.
				if(StringPrint6.Trim().Length <= 14)
				{
					PrintingImage.DrawString("Emergency Contact No: "+StringPrint6, new Font("Arial", 10, FontStyle.Bold), printBrush, new PointF(480 + (nleftm), 868 + (nbottomm)));
				} else {
					PrintingImage.DrawString("Emergency Contact No: "+StringPrint6, new Font("Arial", 10, FontStyle.Bold), printBrush, new PointF(375 + (nleftm), 868 + (nbottomm)));
				}
		
				PrintingImage.DrawString(StringPrint7, printFontAB, printBrush, new PointF(485 + (nleftm), 908 + (nbottomm)));				
				PrintingImage.DrawString(StringPrint8, printFontAB, printBrush, new PointF(485 + (nleftm), 945 + (nbottomm)));				
		}

		private void PrintIXTADORLogo(Graphics PrintingImage, int nleftm, int ntopm)
		{
			PrintingImage.DrawString("This declaration has been completed using", printFont, printBrush, new PointF(425 + (nleftm), 130 + (ntopm)));	
			PrintingImage.DrawString("DECMaster "+DSettings.CurrentIATAVer0 +"- a product of", printFont, printBrush, new PointF(425 + (nleftm), 140 + (ntopm)));	
			PrintingImage.DrawString("Sample Software Ltd. (FX-18 Compliant)", printFont, printBrush, new PointF(425 + (nleftm), 150 + (ntopm)));	
			PrintingImage.DrawString("Anytown, Example State", printFont, printBrush, new PointF(425 + (nleftm), 160 + (ntopm)));	
			PrintingImage.DrawString("Phone: 1-800-555-0100 ", printFont, printBrush, new PointF(425 + (nleftm), 170 + (ntopm)));															
		}
				
		/// <summary>
		/// Draws entries from the shared cursor until a page has no room for the next one. prink
		/// counts rows already used; each entry starts at y 528 + 12 * prink. Example: prink 4 puts
		/// it at 576. Returns -1 once the last entry is drawn or the cursor runs out. Returns i - 1
		/// when an entry would exceed DocRows. The loop counter i serves only to spot the last
		/// entry and to form that return value.
		/// </summary>
		private int PrintChildEntry(Graphics PrintingImage, int start, int DocRows)
		{
			string UNIDPrint;
			ArrayList PSNPrintAR;
			int psnLines = 0;
			string ClassPrint, PGPrint;
			ArrayList QTYPackPrintAR;
			int qtypackLines = 0;
			ArrayList PIPrintAR;
			int piLines = 0;
			ArrayList AuthPrintAR;
			int authLines = 0;
			int addendum_top = 528;
			int current_top = addendum_top;
			int prink = 0;
				
			int IndexCheck = start;
			try 
			{
				for (int i = start; i < DCPrintSort0.Length; i++)
				{
					DChild TempChild = GetNextDGEntry();
					if(TempChild == null) return -1;
			    
					UNIDPrint = TempChild.GetUNIDPrint();
					// Any UNID containing "na" in any case is printed blank.
					if(UNIDPrint.ToLower().IndexOf("na") != -1) UNIDPrint="";
					// Name and extension are joined with a line break, so a non-empty extension
					// always starts its own row. An empty extension adds no row, since a trailing
					// break leaves nothing after it.
					PSNPrintAR = GetStringArray(TempChild.GetPSNPrint() + "\n" + TempChild.GetPSNExt(), 40, '\n', ' ');
					ClassPrint = TempChild.GetClassDivPrint();
					PGPrint = TempChild.GetPGPrint();
					QTYPackPrintAR = GetStringArray(TempChild.GetQtyPackTypePrint(DGLP0), 28, '\n', ' ');
					// A group's summary lines are appended to the quantity column of its last
					// entry, so they count toward that entry's height.
					if (TempChild.AIOPrintBreak)
					{
						GetAllInOne(QTYPackPrintAR);
					}
					if (TempChild.OverPackPrintBreak)
					{
						GetOverPack(QTYPackPrintAR);
					}
					PIPrintAR = GetStringArray(TempChild.GetPIPrint(), 8, '\n', ' ');
					AuthPrintAR = GetStringArray(TempChild.GetAuthPrint(), 14, '\n', ' ');

					// The check happens before anything is drawn, so an entry is never split
					// across pages.
					if(PSNPrintAR.Count + prink > DocRows || QTYPackPrintAR.Count + prink > DocRows || AuthPrintAR.Count + prink > DocRows)
						return i - 1;
				
						current_top = addendum_top + (int)((1.5) * (prink) * (8));
						PrintingImage.DrawString(UNIDPrint, printFont, printBrush, new PointF(5 + (nleftm), current_top+ (ntopm)));
						for (int j = 0; j < PSNPrintAR.Count; j++)
						{
					    	PrintingImage.DrawString((string)PSNPrintAR[j], printFont, printBrush, new PointF(67 + (nleftm), current_top + (ntopm) + (int)((j) * (8) * (1.5))));
					    	qtytop = current_top + (ntopm) + (int)((j) * (8) * (1.5));
					    	psnLines++;
						}

						PrintingImage.DrawString(ClassPrint, printFont, printBrush, new PointF(323 + (nleftm), current_top + (ntopm)));
						PrintingImage.DrawString(PGPrint, printFont, printBrush, new PointF(383 + (nleftm), current_top + (ntopm)));

						for (int j = 0; j < QTYPackPrintAR.Count; j++)
						{ 
						   	PrintingImage.DrawString((string)QTYPackPrintAR[j], printFont, printBrush, new PointF(415 + (nleftm), current_top + (ntopm) + (int)((j) * (8) *(1.5))));
						    qtypackLines++;
						}
						for (int j = 0; j < PIPrintAR.Count; j++)
						{
						    PrintingImage.DrawString((string)PIPrintAR[j], printFont, printBrush, new PointF(612 + (nleftm), current_top + (ntopm) + (int)((j) *(8) *(1.5))));
						    piLines++;
						}
						for (int j = 0; j < AuthPrintAR.Count; j++)
						{
							PrintingImage.DrawString((string)AuthPrintAR[j], printFont, printBrush, new PointF(650 + (nleftm), current_top + (ntopm) + (int)((j) *(8) * (1.5))));
							authLines++;
						}
			    
					// The last entry has just been drawn, so the job can end.
					if (i == (DCPrintSort0.Length-1))	return -1;
				
					// The columns stand side by side, so the entry takes the rows of its tallest one.
					// Example: 3 name lines, 2 quantity lines, 1 authorisation line and 1
					// instruction line move prink on by 3.
					prink = prink + Math.Max(Math.Max(psnLines, qtypackLines), Math.Max(authLines, piLines));
				
					psnLines = 0;
					qtypackLines = 0;
					authLines = 0;
					piLines = 0;
				    IndexCheck = i;
				}
			}
			catch (Exception e)
			{
				// The error goes on to the caller, which shows the print error, instead of ending
				// the job as if every entry had printed.
				Console.WriteLine(e.ToString());
				throw;
			}
			
			return IndexCheck;
		}
		
		/// <summary>
		/// Appends the all-in-one text for the group identified by CurrAIOID0, which GetNextDGEntry
		/// set for the entry just fetched. The list is changed in place, and callers ignore the
		/// return value. A package code stored as "PText (PCode)" that matches a package row is
		/// replaced by that row's PValue. The Q value follows, with two decimals, e.g. 0.5 gives
		/// "Q=0.50". Each Environment.NewLine entry takes a row of its own.
		/// </summary>
		private ArrayList GetAllInOne(ArrayList QTYAR0)
		{
			DAllInOne DAT0 = DPP0.GetAllInOneByID(CurrAIOID0);
			string AIOPrint = "All packed in " + DAT0.GetAQty()+ " ";
            
            // This runs before GetQValue is read below.
            DPP0.SetAllInOneQValue(DGLP0, DAT0.GetAllInOneID());
			
			if(DAT0 == null) return QTYAR0;
			
			DataRow[] DRA = DGLP0.GetPackagesAll();
			
			string DAT0PkgCode = DAT0.GetAPkg();
			string pack = "";
			foreach(DataRow rrr in DRA)
			{
				pack = rrr["PText"].ToString().Trim()+" ("+rrr["PCode"].ToString().Trim()+")";
				if(pack.Trim() == DAT0PkgCode.Trim()) DAT0PkgCode = rrr["PValue"].ToString();
			}
			
			ArrayList AIEntry = GetStringArray(AIOPrint+ " " + DAT0PkgCode, 28, '\n', ' ');

			QTYAR0.AddRange(AIEntry);
			QTYAR0.Add(Environment.NewLine);
			QTYAR0.Add("Q=" + DAT0.GetQValue().ToString("N2"));
			QTYAR0.Add(Environment.NewLine);
			
			return QTYAR0;
		}
		
		/// <summary>
		/// Appends the overpack marks for CurrOPID0 to the quantity column in place. A quantity
		/// above 1 also adds the marks a second time, a blank row, a total caption and the net
		/// quantity.
		/// </summary>
		private ArrayList GetOverPack(ArrayList QTYAR0)
		{
			DOverPack DOT0 = DPP0.GetOverPackByOID(CurrOPID0);
			string OIDMarks;
			string[]OIDMarksSplit;

			OIDMarks = DOT0.GetOIDMarks().Trim();
			OIDMarksSplit = OIDMarks.Split(' ');
			
			QTYAR0.Add(Environment.NewLine);
			QTYAR0.Add(DOT0.GetOIDMarks());
			if(DOT0.GetOQty() > 1) 
			{
				QTYAR0.Add(DOT0.GetOIDMarks());
				QTYAR0.Add(Environment.NewLine);
				QTYAR0.Add("Total quantity per overpack");
				QTYAR0.Add(DOT0.GetOPNetQty());
			}
			QTYAR0.Add(Environment.NewLine);
			
			return QTYAR0;
		}
		
		/// <summary>
		/// Returns null past the end. Otherwise it returns the entry at the cursor, records its
		/// all-in-one and overpack IDs for GetAllInOne and GetOverPack, and advances the cursor.
		/// </summary>
		private DChild GetNextDGEntry()
		{
			DChild DHT0 = null;
			
			if (DGIndex0 >= DCPrintSort0.Length) return DHT0;
			DHT0 = (DChild)DCPrintSort0[DGIndex0];
			CurrAIOID0 = DHT0.GetAllInOneID();
			CurrOPID0 = DHT0.GetOverPackID();
			DGIndex0++;
			
			return DHT0;
		}
		
		// AIO needs to be considered when determining how many pages
		private int GetTotalPages(int AddToBottom0)
		{
			ArrayList PSNPrintAR;
			ArrayList QTYPackPrintAR;
			ArrayList AuthPrintAR;
			DChild TempChild;
			
			int NumberOfPages = 0;
			
			for (int i = 0; i < DCPrintSort0.Length; i++)
			{
				TempChild = GetNextDGEntry();
			
				PSNPrintAR = GetStringArray(TempChild.GetPSNPrint() + "\n" + TempChild.GetPSNExt(), 40, '\n', ' ');
				QTYPackPrintAR = GetStringArray(TempChild.GetQtyPackTypePrint(DGLP0), 28, '\n', ' ');
				
				// GetAllInOne also runs the Q-value update here, not only during printing.
				if(TempChild.AIOPrintBreak) GetAllInOne(QTYPackPrintAR);
				if(TempChild.OverPackPrintBreak) GetOverPack(QTYPackPrintAR);
				AuthPrintAR = GetStringArray(TempChild.GetAuthPrint(), 10, '\n', ' ');
				
				NumberOfPages += Math.Max(Math.Max(PSNPrintAR.Count, QTYPackPrintAR.Count), AuthPrintAR.Count);
			}
			
			NumberOfPages = NumberOfPages + AddToBottom0;
			// Puts the cursor back at the first entry for the print pass.
			ClearChildArray();
			return (int)(NumberOfPages / 21 + 1);
		}
		
		public void ClearChildArray()
		{
			CurrAIOID0 = null;
			CurrOPID0 = null;
			DGIndex0 = 0;
		}
		
		// br  = what to break on
		// stopflag = what to stop on 
		private ArrayList GetStringArray(string s, int length, char br, char stopflag)
		{	
			// Things to know
			// s.Substring(0, s.IndexOf(br)); ---- string snippet to break at
			// s.Substring(s.IndexOf(br)+1); ---- string snippet after break
			// ---- s is the original string that will have the snippet removed after adding it to the array
			
			ArrayList AR0 = new ArrayList();
			
			// temp0 holds the unread remainder, and each row taken is cut off its front.
			string temp0 = s;
			
			// A string no longer than length and without br comes back as one element, so an
			// empty string still takes one row; br always ends a row. s must not be null.
			if (s.Length <= length && s.IndexOf(br) == -1) 
			{
				AR0.Add(s);
				return AR0;
			}
			
			do 
			{
				// Scans back from position length - 1 for stopflag and breaks there, dropping that
				// character. Example: "ABCDE FGH" at length 6 gives "ABCDE" and "FGH". With no
				// stopflag the row is cut hard at length, so "ABCDEFGHIJ" at length 4 gives
				// "ABCD", "EFGH" and "IJ". A br within the first length characters wins over both.
				for(int i = (length-1); i >= 0; i--)
				{      
					if(temp0.Length < (i+1) && temp0.IndexOf(br) == -1)
					{
						AR0.Add(temp0);
						temp0 = "";
						break;
					}
					// A remainder shorter than length reaches here only when it holds br.
					if(temp0.Substring(0, Math.Min(length, temp0.Length)).IndexOf(br) != -1)
					{
						AR0.Add(temp0.Substring(0, temp0.IndexOf(br)));
						temp0 = temp0.Substring(temp0.IndexOf(br)+1);
						break;
					}
					if(temp0[i] == stopflag)
					{
						AR0.Add(temp0.Substring(0, i));
						temp0 = temp0.Substring(i+1);
						break;
					}
					if(i == 0)
					{
						AR0.Add(temp0.Substring(0, length));
						temp0 = temp0.Substring(length);
						break;
					}
				}
			} while (temp0 != "");
			
			return AR0;
				
		}
		
		/// <summary>
		/// Copies the printer name and copy count out of the settings as strings and always reports
		/// success.
		/// </summary>
		private bool GetPrinterSettings()
		{
			var_printer = DSP0.GetPrinter();
			var_number_of_copies = DSP0.GetNumberPages().ToString();
			return true;
		}
	}
}

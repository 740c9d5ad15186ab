using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;

namespace DECMaster
{
	public class DecPrintOld
	{
		PrintDocument printDoc = new PrintDocument();
		PageSettings pgSettings = new PageSettings();
		Bitmap printImage = new Bitmap(850,1100);
		Font printFont = new Font("Arial", 8, FontStyle.Regular);
		SolidBrush printBrush = new SolidBrush(System.Drawing.Color.Black);

		// --->  Print Coordinates
		private int topm = 370;
		/// <summary>
		/// Defaults equal the base values, so the offsets stay zero until GetPrinterSettings loads
		/// real margins.
		/// </summary>
		private int bottomm = 360;
		private int leftm = 330;
		private int rightm = 350;
		private int ntopm, nbottomm, nleftm, qtytop;

		// --->  Printer Settings
		// --->  The variable below will hold the name of net printer to be accessed by this app.
		private string var_printer = "";
		// --->  The variable below will hold the number of copies to print.
		private string var_number_of_copies = "1";
		// --->  The variable below will hold whether the printer settings could be obtained.
		private bool ableToGetPrinterSettings = false;

		private int TotalPages = 0;
		private int NextChildToPrint = 0;
		private int PageNumber = 1;

		private string CurrAIOID0;
		private string CurrOPID0;
		/// <summary>
		/// Shared cursor into DCPrintSort0, used both for counting pages and for printing.
		/// </summary>
		private int DGIndex0;

		private DParent DPP0;
		private DChild[] DCPrintSort0;
		private DSettings DSP0;
		private DGL DGLP0;

		public void PrintCurrentlySelectedDeclaration(DParent DP0, DSettings DS0, DGL DGL0)
		{
			// Form type 1 is handled wholly by DecPrintForm, and none of this class's state is
			// set.
			if(DS0.GetDecFormType() == 1)
			{
				DecPrintForm DPrint = new DecPrintForm();
				DPrint.PrintCurrentlySelectedDeclaration(DP0, DS0, DGL0);
				return;
			}

			DPP0 = DP0;
			DSP0 = DS0;
			DGLP0 = DGL0;
			DGIndex0 = 0;

			// Sorting must come before SetPrintBreaks. Break flags are placed by array position,
			// and they only mark a whole group when its entries sit next to each other.
			DCPrintSort0 = this.SortChildEntries();
			this.SetPrintBreaks(DCPrintSort0);

			//   This method will first go obtain the printer settings as then print it unless there was a problem it
			// will print it immediately.
			if(ableToGetPrinterSettings = GetPrinterSettings())
				PrintDecNormal();
		}//end PrintCurrentlySelectedDeclaration()

		public DChild[] SortChildEntries()
		{
			ArrayList DAList = new ArrayList(DPP0.GetDGEntryArray()) ;
			DChild[] DCar = new DChild[DAList.Count];
			DChild tche = null;
			DChild tchp = null;
			bool redo = false;
			for(int i=0; i<DAList.Count; i++)
			{
				tche = (DChild)DAList[i];
				DCar[i] = tche;
			}

			// With zero or one entry there is nothing to order.
			if(DCar.Length<2)
			{
				return DCar;
			}

			// Adjacent-swap sort that restarts from the end after every swap. Nonzero overpack IDs
			// come first in descending order and zero IDs last. Within one overpack, entries order
			// by overpack entry ID the same way, then by PSNPrint ascending. int.Parse throws
			// FormatException if any ID is not an integer string.
			for(int i = DCar.Length-1; i>0; i--)
			{
				if(int.Parse(DCar[i-1].GetOverPackID()) != int.Parse(DCar[i].GetOverPackID()))
				{
					if(int.Parse(DCar[i-1].GetOverPackID()) < int.Parse(DCar[i].GetOverPackID()) && (int.Parse(DCar[i].GetOverPackID())!=0))
					{
						tche = DCar[i-1];
						tchp = DCar[i];
						DCar[i-1] = tchp;
						DCar[i] = tche;
						redo = true;
					}

					if((int.Parse(DCar[i-1].GetOverPackID()) == 0) && (int.Parse(DCar[i].GetOverPackID()) != 0))
					{
						tche = DCar[i-1];
						tchp = DCar[i];
						DCar[i-1] = tchp;
						DCar[i] = tche;
						redo = true;
					}
					
				}
				else if((int.Parse(DCar[i-1].GetOverPackID()) == 0) || (DCar[i-1].GetOverPackEntryID() != 0))
				{
					if(DCar[i-1].GetOverPackEntryID() != DCar[i].GetOverPackEntryID())
					{
						if(DCar[i-1].GetOverPackEntryID() < DCar[i].GetOverPackEntryID() && (DCar[i].GetOverPackEntryID() != 0))
						{
							tche = DCar[i-1];
							tchp = DCar[i];
							DCar[i-1] = tchp;
							DCar[i] = tche;
							redo = true;
						}

						if((DCar[i-1].GetOverPackEntryID() == 0) && (DCar[i].GetOverPackEntryID() != 0))
						{
							tche = DCar[i-1];
							tchp = DCar[i];
							DCar[i-1] = tchp;
							DCar[i] = tche;
							redo = true;
						}
					}
					else //sort by PSNPrint
					{
						if(String.Compare(DCar[i].GetPSNPrint(), DCar[i-1].GetPSNPrint()) < 0)
						{
							tche = DCar[i-1];
							tchp = DCar[i];
							DCar[i-1] = tchp;
							DCar[i] = tche;
							redo = true;
						}
						else
						{
							redo = false;
						};
					}

				}
				else //sort by PSNPrint
				{
					if(string.Compare(DCar[i].GetPSNPrint(), DCar[i-1].GetPSNPrint()) < 0)
					{
						tche = DCar[i-1];
						tchp = DCar[i];
						DCar[i-1] = tchp;
						DCar[i] = tche;
						redo = true;
					}
					else
					{
						redo = false;
					};
				}
				if(redo)
				{
					// Setting i to Length makes the loop's i-- restart the scan at Length-1.
					i = DCar.Length;
					redo = false;
				}
			}//end second for loop

			// Second pass: within entries sharing an overpack ID, nonzero all-in-one IDs move
			// first in descending order and zeros go last. Swaps never cross overpack IDs, so the
			// first pass's overpack grouping holds.
			for(int i = DCar.Length-1; i>0; i--)
			{
				if(int.Parse(DCar[i-1].GetAllInOneID()) != int.Parse(DCar[i].GetAllInOneID()))
				{
					if(int.Parse(DCar[i-1].GetOverPackID()) == int.Parse(DCar[i].GetOverPackID()))
					{
						if(int.Parse(DCar[i-1].GetAllInOneID()) < int.Parse(DCar[i].GetAllInOneID()) && (int.Parse(DCar[i].GetAllInOneID())!=0))
						{
							tche = DCar[i-1];
							tchp = DCar[i];
							DCar[i-1] = tchp;
							DCar[i] = tche;
							redo = true;
						}

						if(int.Parse(DCar[i-1].GetAllInOneID()) == 0 && int.Parse(DCar[i].GetAllInOneID()) != 0)
						{
							tche = DCar[i-1];
							tchp = DCar[i];
							DCar[i-1] = tchp;
							DCar[i] = tche;
							redo = true;
						}
					}

					if(redo)
					{
						i=DCar.Length;
						redo = false;
					};
				};//End if
			};//end for i

			return DCar;
		}//end SortChildEntries()

		public void SetPrintBreaks(DChild[] DAR0)
		{
			DChild DGE;
			DAllInOne DAIO;
			DOverPack DOP;

			// --->  Set up to have no breaks displayed.
			for(int a=0; a<DAR0.Length; a++)
			{
				DGE = (DChild)DAR0[a];
				DGE.AIOPrintBreak = false;
				DGE.OverPackPrintBreak = false;
			}

			if((DPP0.GetAllInOneArray().Count > 0) || (DPP0.GetOverPackArray().Count > 0))
			{
				for(int b=0; b<DPP0.GetAllInOneArray().Count; b++)
				{
					DAIO = (DAllInOne)DPP0.GetAllInOneArray()[b];

					// --->  We now have a DAIO and we can test it against the all in one id numbers.
					for(int c=DAR0.Length-1; c>=0; c--)
					{
						//Now getting DGEntry
						DGE = (DChild)DAR0[c];

						// Now testing IDs
						if(DAIO.GetAllInOneID() == DGE.GetAllInOneID())
						{
							DGE.AIOPrintBreak = true;

							// --->  There is no reason to chek the other items at this point since there is a print break somewhere in here.
							break;
						}
					}
				}//end for loop testing AllInOnes

				// --->  Now the overpack array will be tested for print breaks.
				for(int b=0; b<DPP0.GetOverPackArray().Count; b++)
				{
					DOP = (DOverPack)DPP0.GetOverPackArray()[b];

					// --->  We now have a DOP and we can test it against the overpack id numbers.
					for(int c=DAR0.Length-1; c>=0; c--)
					{
						//Now getting DGEntry
						DGE = (DChild)DAR0[c];

						// Now testing IDs
						if(DOP.GetOID() == DGE.GetOverPackID())
						{
							DGE.OverPackPrintBreak = true;

							// --->  There is no reason to chek the other items at this point since there is a print break somewhere in here.
							break;
						}
					}
				}//End OverPack for statement

			}//End if null for all in one
		}//End SetPrintBreaks()

		//here is a diagram for overpack/all in one process Oct-02-2002
		//before printing operator entries pre sorting
		//	O11	no-overpack all-in-one01
		//	O12 OverPack1	all-in-one02
		//	O13 OverPack2   no-aionumber	entry3
		//	O14	OverPack2	all-in-one01
		//	O15	OverPack3	no-aionumber
		//now after printing operator entries sorting for printout. all-in-ones sub-entries
		//	should have all the marks for forklift if it is inside overpack.for checking purpose
		//	print a break if all-in-one indicated or overpack indicated or both
		//	SORT   O11	no-overpack no-aionumber	entry11
		//	SORT   O13   OverPack1  		all-in-one12
		//	SORT   O14   OverPack2  		all-in-one12
		//	SORT   O15   OverPack3	no-aionumber	entry2
		//	SORT   O12	overPack4	all-in-one01
		public void PrintDecNormal()
		{
			printDoc.PrinterSettings.PrinterName = DSP0.GetPrinter();
			// Copies is a short, so the setting must fit in the short range.
			printDoc.PrinterSettings.Copies = (short)DSP0.GetNumberPages();

			// --->  Here I'm going to put the right and bottom margins into a positive number and save them, so that we can calculate the page numbers ands tuff with those same qunaitites

			int temp = 0;
			// This must run before Print, because it consumes and then resets the shared entry
			// cursor. It also calls GetAllInOne, which recomputes each all-in-one Q value before
			// any page is drawn.
			TotalPages = GetTotalPages(temp);

			// Margins are stored against base values of 370 top, 360 bottom and 330 left; only the
			// offset moves the text. For example, topm 380 gives ntopm 10, shifting the upper
			// blocks 10 units down. The bottom offset is inverted: bottomm 350 gives nbottomm 10.
			ntopm = topm - 370;
			nbottomm = (360 - bottomm);
			nleftm = leftm - 330;
			printDoc.PrintPage +=new PrintPageEventHandler(this.printDoc_PrintPage);

			// The magic happens in PrintPage method
			printDoc.Print();
		}

		private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
		{
			DecPrint.ScaleForMono(e.Graphics);
			//   This Rectangle will compute width of the page less the print margins.  Use the margins if
			// you need the absolute bounderies of the page just add.  OOps this means that you would also of
			// course want to change the 25's to 50's in x and y's and width and heights.
			Rectangle r = e.PageBounds;
			Rectangle marginBounds = new Rectangle(r.X + 25, e.PageBounds.Y + 25, e.PageBounds.Width - 50, e.PageBounds.Height - 50);

			//print the actual DEC parent form
			this.PrintParentEntry(e.Graphics);

			int nip = PrintChildEntry(e.Graphics, NextChildToPrint, 21);

			// with this if loop it will return to the top and print the remaining entries on the next page
			if(nip != -1)
			{
				// PrintChildEntry had already taken the entry that did not fit through
				// GetNextDGEntry, so stepping DGIndex0 back once makes the next page fetch that
				// same entry again. Entries are read from DGIndex0, while the loop index only
				// decides when to stop and what to return.
				// nip is already one below the entry that did not fit; a second step down would
				// soon reach -1 and end the job.
				NextChildToPrint = nip;
				DGIndex0--;

				PageNumber++;
				e.HasMorePages = true;
			}
		}



		private void PrintParentEntry(Graphics PrintingImage)
		{
			// --->  Here the sub-string values for the parent entry will  be computed.
			ArrayList SSList = GetStringArray(DPP0.GetShipperPrint(), 55, '\n', ' ');
			string tToPrint = DPP0.GetAirWayBillNoPrint();
			string fromPrint = DPP0.GetShipRefNumPrint();
			ArrayList CSSList = GetStringArray(DPP0.GetConsigneePrint(), 55, '\n', ' ');
			string currentPageNumberToPrint = this.PageNumber.ToString();
			string totalPagesToPrint = this.TotalPages.ToString();
			string CTextToPrint = DPP0.GetCustomTextPrint();
			string ECNumbertoprint = DPP0.GetEmergencyContactNumPrint();
			string NameTitleToPrint = DPP0.GetNameTitlePrint();
			string DateFiled2Print = DPP0.GetDateFiledPrint();
			if(DPP0.GetInternationalDate())
			{
				DateFiled2Print = DPP0.GetDateFiledPrintInternational();
			}


			int nj;
			for(nj=0; nj<SSList.Count; nj++)
			{
				// Shipper lines wrap at 55 characters and are spaced 12 units apart from y 55.
				PrintingImage.DrawString( (String)SSList[nj], printFont, printBrush, new PointF(40+nleftm, 55+ntopm+(int)(((1.5)*(nj))*8)));
				//printing img, text, font, brush,  x , y
			}

			// --->  Next we print the parent entries airway bill no.
			PrintingImage.DrawString( tToPrint, printFont, printBrush, new PointF(495+nleftm, 47+ntopm));

			// --->  Next we print the parent entries ShipmentRefNumber.
			PrintingImage.DrawString( fromPrint, printFont, printBrush, new PointF(595+nleftm, 95+ntopm));

			// --->  Printing img, text, font, brush,  x , y
			// --->  Printing the Consignee
			for(nj=0; nj<CSSList.Count; nj++)
			{
				PrintingImage.DrawString( (String)CSSList[nj], printFont, printBrush, new PointF(40+nleftm, 155+ntopm+(int)(((1.5)*(nj)) *8)));
			}

			// --->  Printing Page Numbers.
			// --->  Printing the current page
			PrintingImage.DrawString( currentPageNumberToPrint, printFont, printBrush, new PointF(425+nleftm, 75+ntopm));

			// --->  Printing the total pages
			PrintingImage.DrawString( totalPagesToPrint, printFont, printBrush, new PointF(480+nleftm, 75+ntopm));

			// --->  Printing the logo text when the settings ask for it.
			if(DSP0.GetShowLogoInt() == 1)
				PrintIXTADORLogo(PrintingImage, nleftm, ntopm);

			// --->  Printing the Cargo/Mail Only Textbox
			PrintingImage.DrawString( DPP0.GetPassCargoPrint(), new Font("Arial", 38f, FontStyle.Bold), printBrush, new PointF(35+nleftm, 330+ntopm));

			// --->  Printing the Cargo/Mail Only
			PrintingImage.DrawString( DPP0.GetCargoPrint(), new Font("Arial", 38f, FontStyle.Bold), printBrush, new PointF(120+nleftm, 330+ntopm));

			// --->  Printing the entries Airport information.
			PrintingImage.DrawString( DPP0.GetDepartAirPrint(), printFont, printBrush, new PointF(205+nleftm, 310+ntopm));

			// --->  Printing the entries Airport information.
			PrintingImage.DrawString( DPP0.GetDestAirPrint(), printFont, printBrush, new PointF(155+nleftm, 398+ntopm));

			// --->  Printing the radio boxes
			PrintingImage.DrawString( DPP0.GetRadioPrint(), new Font("Arial", 11, FontStyle.Bold), printBrush, new PointF(415+nleftm, 401+ntopm));

			// --->  Printing the non-radio boxes
			PrintingImage.DrawString( DPP0.GetNonRadioPrint(), new Font("Arial", 11, FontStyle.Bold), printBrush, new PointF(515+nleftm, 401+ntopm));

			// --->  Printing the CustomText
			// --->  Here the sub-string values for the parent entry will be computed.
			ArrayList ssList = GetStringArray(CTextToPrint, 140, '\n', ' ');

			// The custom text and the signatory block below are placed from nbottomm, so they
			// follow the bottom margin and not the top one.
			for(nj=0; nj<ssList.Count; nj++)
			{
				PrintingImage.DrawString( (String)ssList[nj], printFont, printBrush, new PointF(40+nleftm, 840+nbottomm+(int)(((1.5)*(nj))* 8)));
				//printing img, text, font, brush,  x , y
			}

			// --->  Printing the emergencyContactnumber;
			PrintingImage.DrawString( ECNumbertoprint, printFont, printBrush, new PointF(635+nleftm, 887+nbottomm));

			// --->  Printing the Name and Title.
			PrintingImage.DrawString( NameTitleToPrint, printFont, printBrush, new PointF(435+nleftm, 940+nbottomm));

			// --->  Printing the date it was filed too.
			PrintingImage.DrawString( DateFiled2Print, printFont, printBrush, new PointF(435+nleftm, 980+nbottomm));

		}//~PrintParentEntry

		private void PrintIXTADORLogo(Graphics PrintingImage, int nleftm, int ntopm)
		{
			// --->  Printing IXTADORLogo info
			PrintingImage.DrawString( "This declaration has been completed using", printFont, printBrush, new PointF(425+nleftm, 155+ntopm));
			PrintingImage.DrawString( "DECMaster " + DSettings.CurrentIATAVer0 + "- a product of", printFont, printBrush, new PointF(425+nleftm, 165+ntopm));
			PrintingImage.DrawString( "IXTADOR Computer Services, Inc. (FX-18 Compliant)", printFont, printBrush, new PointF(425+nleftm, 175+ntopm));
			PrintingImage.DrawString( "Lakeside, Anystate", printFont, printBrush, new PointF(425+nleftm, 185+ntopm));
			PrintingImage.DrawString( "Phone: 1-800-555-0100 ", printFont, printBrush, new PointF(425+nleftm, 195+ntopm));
		}

		private int PrintChildEntry(Graphics PrintingImage, int start, int DocRows)
		{
			//   Prints as many child entries as fit on the page, then returns the index to continue from on the
			// next page, or -1 when all entries have been printed.

			string VarString = "";
			ArrayList stringArray;
			int idisplayedd = 0;
			ArrayList showarray;	//show amount in all in one;
			int idisplayeda = 0; //keeps a count of all number of entries displayed
			ArrayList pinoarray;	//show pin or other id's in oprerator
			int idisplayedp = 0;
			ArrayList authArray;	//set array for operator signature
			int idisplayeda1 = 0;	// keeps count of all number of entries to be

			int PrintingRow = 545;
			int PrintingRow0 = PrintingRow;

			int NumberEntriesToPrint = 0;

			int LastChildToPrint = start;

			try
			{
				DChild DGEntry;

				for(int i=start; i<DCPrintSort0.Length; i++)
				{
					//get DGEntry table
					DGEntry = GetNextDGEntry();
					if(DGEntry == null)
						return -1;

					//Printing DG details
					VarString = DGEntry.GetUNIDPrint();
					// A UN ID containing "na" anywhere, in any case, prints blank.
					if(VarString.ToLower().IndexOf("na")!=-1)
					{
						VarString = "";
					}
					stringArray = GetStringArray(DGEntry.GetPSNPrint() + "\n" + DGEntry.GetPSNExt(), 40, '\n', ' ');
				
					string classdiv = DGEntry.GetClassDivPrint();
					string packgrp = DGEntry.GetPGPrint();

					showarray = GetStringArray(DGEntry.GetQtyPackTypePrint(DGLP0), 28, '\n', ' ');

					// --->  So here is where we need to insert the all in one qtypactype.
					if(DGEntry.AIOPrintBreak)
					{
						GetAllInOne(showarray);
					}

					// --->  Same with the Overpack
					if(DGEntry.OverPackPrintBreak)
					{
						GetOverPack(showarray);
					}
					//end show pack info

					// SHOW PIN array

					pinoarray = GetStringArray(DGEntry.GetPIPrint(), 8, '\n', ' ');
	
					//end show pin

					// SHOW AUTH array
					authArray = GetStringArray(DGEntry.GetAuthPrint(), 14, '\n', ' ');
		
					//end show AUTH

					//SHOW INFORMATION BASED ON CHANGE OF LENGTH
					// 
					//When the length of all cells get too long that the current row couldn't contain them,
					//it would break the page.


					if(stringArray.Count+NumberEntriesToPrint > DocRows || showarray.Count+NumberEntriesToPrint>DocRows || authArray.Count+NumberEntriesToPrint>DocRows)
						return i-1;

					// Each text row is 1.5 × 8 = 12 units tall. For example, after 3 rows the next
					// entry starts at 545 + 36 = 581.
					PrintingRow = PrintingRow0+(int)(((1.5)*NumberEntriesToPrint)*8);

					//printing img, text, font, brush,  x , y
					PrintingImage.DrawString( VarString, printFont, printBrush, new PointF(35+nleftm, PrintingRow+ntopm));

					for(int nq=0; nq<stringArray.Count; nq++)
					{
						PrintingImage.DrawString( (String)stringArray[nq], printFont, printBrush, new PointF(90+nleftm, PrintingRow+ntopm+nq*8*(float)(1.5)));

						qtytop = (int)(PrintingRow+ntopm+nq*8*(float)(1.5));
						idisplayedd++;
					}


					// --->  Printing Classdiv
					PrintingImage.DrawString( classdiv, printFont, printBrush, new PointF(350+nleftm, PrintingRow+ntopm));

					// --->  Printing Packaging Group
					PrintingImage.DrawString(packgrp, printFont, printBrush, new PointF(410+nleftm, PrintingRow+ntopm));

					for(int na=0; na<showarray.Count; na++)
					{
						PrintingImage.DrawString( (String)showarray[na], printFont, printBrush, new PointF(445+nleftm, PrintingRow+ntopm+na*8*(float)(1.5)));
						idisplayeda++;
					}

					for(int nw=0; nw<pinoarray.Count; nw++)
					{
						PrintingImage.DrawString((String)pinoarray[nw], printFont, printBrush, new PointF(620+nleftm, PrintingRow+ntopm+nw*8*(float)(1.5)));
						idisplayedp++;
					}

					for(int nv=0; nv<authArray.Count; nv++)
					{
						PrintingImage.DrawString((String) authArray[nv], printFont, printBrush, new PointF(675+nleftm, PrintingRow+ntopm+nv*8*(float)(1.5)));
						idisplayeda1++;
					}

					// The last entry returns -1 once drawn, which ends the job without updating
					// the counters.
					if(i == DCPrintSort0.Length-1)
					{
						return -1;
					}


					// The columns stand side by side, so the entry takes the rows of its tallest
					// one. For example, a 3-line PSN and a 2-line quantity give 3 rows.
					NumberEntriesToPrint += Math.Max(Math.Max(idisplayedd, idisplayeda), Math.Max(idisplayeda1, idisplayedp));

					idisplayedd=0;
					idisplayeda=0;
					idisplayeda1=0;
					idisplayedp=0;
		
					// --->  var that  will hold the last row properlly printed so I can go into the error's return from this and return where it was last printed
					LastChildToPrint = i;
				}
			}
			catch(Exception e)
			{
				// Any exception stops the job. It goes on to the caller, which shows the print
				// error, instead of passing for a finished declaration.
				Console.WriteLine(e.ToString());
				throw;
			}

			return LastChildToPrint;
		}//End Print Child Entry1()

		private ArrayList GetAllInOne(ArrayList QTYAR0)
		{
			string CurrAIOID = CurrAIOID0;
			DAllInOne DAIO = DPP0.GetAllInOneByID(CurrAIOID);

			// --->  If the all in one can't be found the quantity array is returned unchanged.
			if(DAIO == null)
				return QTYAR0;

			// --->  Here the sub-string values for the all in one will be computed.
			string TempString = "All packed in " + DAIO.GetAQty() + " ";

			//   All in one Qvalue must be computed by adding the additive values for the group of childs that are
			// effected by the all in one.
			DPP0.SetAllInOneQValue(DGLP0, DAIO.GetAllInOneID());

			// --->  The package written in the all in one is replaced by its package value when it matches a known package.
			DataRow[] DRs = DGLP0.GetPackagesAll();
			string PackageToPrint = DAIO.GetAPkg();
			string WroteIn = "";
			// The stored package text is matched against the "PText (PCode)" form and replaced by
			// PValue. If several rows match, the last one wins.
			for(int i = 0; i<DRs.Length; i++)
			{
				WroteIn = DRs[i]["PText"].ToString().Trim() + " (" + DRs[i]["PCode"].ToString().Trim() + ")";

				if(WroteIn.Trim() == PackageToPrint.Trim())
					PackageToPrint = DRs[i]["PValue"].ToString();
			}

			// --->  Now the Q value is added to the display array displaying the quantity of the commodities packed in the AllInOne
			ArrayList stringArray = GetStringArray(TempString + " " + PackageToPrint, 28, '\n', ' ');


			QTYAR0.AddRange(stringArray);
			// Each "\r\n" item is its own list element, so it takes one blank row on the form.
			QTYAR0.Add("\r\n");
			// N2 gives two decimals using the current culture, for example 0.5 becomes "0.50".
			QTYAR0.Add("Q=" + DAIO.GetQValue().ToString("N2"));
			QTYAR0.Add("\r\n");

			return QTYAR0;
		}//End GetAllInOne()

		private ArrayList GetOverPack(ArrayList QTYAR0)
		{
			// --->  This variable is called currentOP since it is taken from the declared variable CurrOPID *not* the overpack that's printing it self.
			DOverPack DOP = DPP0.GetOverPackByOID(CurrOPID0);

			// --->  Here the sub-string values for the overpack marks will be computed.
			string OverPMarks = DOP.GetOIDMarks().Trim();
			string[] OverPMarks1 = OverPMarks.Split(' ');

			// --->  Now the overpack marks are added to the display array.
			QTYAR0.Add("\r\n");
			QTYAR0.Add(DOP.GetOIDMarks());
			if(DOP.GetOQty() > 1)
			{
				QTYAR0.Add(DOP.GetOIDMarks());
				QTYAR0.Add("\r\n");
				QTYAR0.Add("Total quantity per overpack");
				QTYAR0.Add(DOP.GetOPNetQty());
			}

			QTYAR0.Add("\r\n");
			return QTYAR0;
		}//End GetOverPack()

		private DChild GetNextDGEntry()
		{
			DChild DGE = null;

			if(DGIndex0 < DCPrintSort0.Length)
            {
                DGE = DCPrintSort0[DGIndex0];
    			// These IDs tell GetAllInOne and GetOverPack which group to describe, so
    			// GetNextDGEntry must run before either is called. Past the end it returns null
    			// and leaves the previous entry's IDs in place.
    			CurrAIOID0 = DGE.GetAllInOneID();
	    		CurrOPID0 = DGE.GetOverPackID();
            }
            else
            {
                return DGE;
            }

			DGIndex0++;

			return DGE;
		}

		private int GetTotalPages(int AddToBottom0)
		{
			ArrayList SSList, SS1List, SS2List;
			DChild DGE;
			int Total = 0;

			for(int i=0; i<DCPrintSort0.Length; i++)
			{
				DGE = GetNextDGEntry();

				SSList = GetStringArray(DGE.GetPSNPrint() + "\n" + DGE.GetPSNExt(), 40, '\n', ' ');
				SS1List = GetStringArray(DGE.GetQtyPackTypePrint(DGLP0), 28, '\n', ' ');

				// --->  So here is where we need to insert the all in one qtypactype.
				if(DGE.AIOPrintBreak)
				{
					GetAllInOne(SS1List);
				}

				// --->  Same with the Overpack
				if(DGE.OverPackPrintBreak)
				{
					GetOverPack(SS1List);
				}

				SS2List = GetStringArray(DGE.GetAuthPrint(), 10, '\n', ' ');

				// --- It does this for "bigger than" read "more rows than" since that's how it's showing it's printing.
				Total = Total + Math.Max(Math.Max(SSList.Count, SS1List.Count), SS2List.Count);
			}//end while loop

			Total = Total + AddToBottom0;

			// GetTotalPages walks every entry through GetNextDGEntry, so the cursor and current
			// IDs must be reset here or printing would start past the last entry.
			ClearChildArray();

			// Integer division plus one, with 21 rows per page to match the DocRows passed in
			// printDoc_PrintPage. For example, 30 rows gives 30/21+1 = 2 pages.
			return Total / 21 + 1;
		}//End GetTotalPages()

		public void ClearChildArray()
		{
			CurrAIOID0 = null;
			CurrOPID0 = null;
			DGIndex0 = 0;
		}//End ClearChildArray()

		/// <summary>
		/// Splits s into lines of at most length characters. It breaks at br first, also in a short
		/// string, else at the last stopflag inside the window, else it hard-cuts; the br or
		/// stopflag character is dropped. For example, "ABC DEF" with length 5 gives "ABC" and
		/// "DEF". An empty string yields one empty line, and a null string throws.
		/// </summary>
		private ArrayList GetStringArray(string s, int length, char br, char stopflag)
		{
			ArrayList ar = new ArrayList();

			string WorkingBit = s;

			if(s.Length <= length && s.IndexOf(br) == -1)
			{
				ar.Add(s);
				return ar;
			}

			do
			{
				for(int i = length-1; i>=0; i--)
				{
					// A short remainder without br is the last line; one with br goes on to the
					// break below.
					if(WorkingBit.Length < i+1 && WorkingBit.IndexOf(br) == -1)
					{
						ar.Add(WorkingBit);
						WorkingBit = "";
						break;
					}

					if(WorkingBit.Substring(0, Math.Min(length, WorkingBit.Length)).IndexOf(br) != -1)
					{
						ar.Add(WorkingBit.Substring(0, WorkingBit.IndexOf(br)));
						WorkingBit = WorkingBit.Substring(WorkingBit.IndexOf(br) + 1);
						break;
					}

					if(WorkingBit[i] == stopflag)
					{
						ar.Add(WorkingBit.Substring(0, i));
						WorkingBit = WorkingBit.Substring(i+1);
						break;
					}
					if(i == 0)
					{
						ar.Add(WorkingBit.Substring(0, length));
						WorkingBit = WorkingBit.Substring(length);
						break;
					}
				}
			}while(WorkingBit.Length != 0);

			return ar;
		}

		private bool GetPrinterSettings()
		{
			// --->  Setting printer and number or copies
			var_printer = DSP0.GetPrinter();
			var_number_of_copies = Convert.ToString(DSP0.GetNumberPages());

			// --->  Setting margin settings.
			topm = DSP0.GetTopMargin();
			bottomm =DSP0.GetBottomMargin();
			leftm = DSP0.GetLeftMargin();
			rightm = DSP0.GetRightMargin();

			return true;
		}//End GetPrinterSettings()
	}
}

/*
 * Prints a declaration onto a preprinted form through a PrintDocument, with a header of shipper,
 * consignee, airports and signer and a table of child entries below it. Settings form types 1 and
 * 2 hand the job to other classes. For any other type, the entry point stores the parent, settings
 * and lookup object in fields and sorts the children so overpack and all-in-one groups sit
 * together. It then flags the last child of each group and loads the margins before printing
 * starts. Before the first page, GetTotalPages walks every child with the shared cursor DGIndex0
 * to count rows, then rewinds it. Each PrintPage event redraws the header and fills up to 21 rows
 * from the cursor; when a child does not fit, the cursor steps back and another page is requested.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Collections;


namespace DECMaster
{
    /// <summary>
    /// One instance carries the state of a print job between PrintPage events: the fetch cursor,
    /// the loop start for the next page and the page counters.
    /// </summary>
    public class DecPrint
	{

        /// <summary>
        /// Its PrintPage event drives the page loop; PrintDecNormal sets its printer name and copy
        /// count before calling Print.
        /// </summary>
        System.Drawing.Printing.PrintDocument printDoc = new System.Drawing.Printing.PrintDocument();
        System.Drawing.Printing.PageSettings pgSettings = new System.Drawing.Printing.PageSettings();
		System.Drawing.Bitmap printImage = new System.Drawing.Bitmap(850, 1100);
		/// <summary>
		/// The 8-point font is used for wrapped body text and the item columns; the 10-point font
		/// is used for the airway bill, reference, page numbers, signer name and date.
		/// </summary>
		System.Drawing.Font printFont = new System.Drawing.Font("Arial", 8f, FontStyle.Regular);
        System.Drawing.Font printFontAB = new System.Drawing.Font("Arial", 10f, FontStyle.Regular);
        System.Drawing.SolidBrush printBrush = new SolidBrush(Color.Black);	
		/// <summary>
		/// Offsets added to the form positions, worked out in PrintDecNormal from the margins;
		/// nbottomm moves only the footer block.
		/// </summary>
		private int ntopm;
		private int nbottomm;
		private int nleftm;
		private int qtytop;
		private bool ableToGetPrinterSettings = false;
        /// <summary>
        /// Defaults that GetPrinterSettings replaces with the stored settings before any offset is
        /// computed; with these values every offset equals the fixed inset.
        /// </summary>
        private int topm = 370;
        private int bottomm = 360;
        private int leftm = 330;
        private int rightm = 350;
        private string var_printer = "";
        private string var_number_of_copies = "1";
		/// <summary>
		/// TotalPages is the page total shown in the header, from GetTotalPages; PageNumber goes up
		/// by one for each page after the first.
		/// </summary>
		private int TotalPages = 0; 
		private int PageNumber = 1;
		/// <summary>
		/// Loop start passed to PrintChildEntry for the next page; after a page break it trails the
		/// cursor DGIndex0 by one.
		/// </summary>
		private int NextChildToPrint = 0;
		/// <summary>
		/// Group IDs of the child GetNextDGEntry last returned; GetAllInOne and GetOverPack look
		/// their group up by these.
		/// </summary>
		private string CurrAIOID0 = null;
        private string CurrOPID0 = null;
        /// <summary>
        /// Index in DCPrintSort0 of the next child GetNextDGEntry will return.
        /// </summary>
        private int DGIndex0 = 0;
        private DParent DPP0;
        private DChild[] DCPrintSort0;
        private DSettings DSP0;
        private DGL DGLP0;


        /// <summary>
        /// Form types 1 and 2 go to other printer classes and leave this object untouched; any
        /// other value prints here. The steps run in order because sorting and flagging read DPP0,
        /// and the margins must be loaded before PrintDecNormal turns them into offsets.
        /// </summary>
        public void PrintCurrentlySelectedDeclaration(DParent DP0, DSettings DS0, DGL DGL0)
        {
			if(DS0.GetDecFormType()==1){
				DecPrintForm DPF = new DecPrintForm();
				DPF.PrintCurrentlySelectedDeclaration(DP0,DS0,DGL0);
			}else if(DS0.GetDecFormType()==2){
				DecPrintOld DPO = new DecPrintOld();
				DPO.PrintCurrentlySelectedDeclaration(DP0,DS0,DGL0);
			}else{
            DPP0 = DP0;
            DSP0 = DS0;            
            DGLP0 = DGL0;
            // Rewinds the cursor so page counting and printing start at the first sorted child.
            DGIndex0 = 0;

            DCPrintSort0 = SortChildEntries();
            SetPrintBreaks(DCPrintSort0);

            // The single = stores the result in the field and tests it; GetPrinterSettings returns
            // true in every case, so printing follows.
            if (ableToGetPrinterSettings = GetPrinterSettings())
            {
                PrintDecNormal();
            }
			}
        }

		                
        /// <summary>
        /// Returns the parent's children in print order in a new array, leaving the parent's list
        /// in its original order. Each pass compares neighbours from the end; after any swap the
        /// scan restarts at the last pair, so a pass finishes only when a full scan swaps nothing.
        /// IDs are strings read with int.Parse, so a non-numeric ID throws FormatException.
        /// </summary>
        public DChild[] SortChildEntries() 
        {          
                ArrayList DAR0 = new ArrayList(DPP0.GetDGEntryArray());
                DChild[] DAAR0 = new DChild[DAR0.Count];
                DChild DCE0 = null;
                DChild DCE1 = null;
                bool DontSort0 = false;
                for (int i = 0; i < DAR0.Count; i++)
                {
                    DCE0 = (DChild)DAR0[i];
                    DAAR0[i] = DCE0;
                }

                // Zero or one child needs no ordering and is returned as copied.
                if (DAAR0.Length < 2)
                {
                    return DAAR0;
                }
                else
                {
                    // Sort by overpack #, overpack entry ID
                    for (int i = DAAR0.Length - 1; i > 0; i--)
                    {
                        // Both children are in the same overpack, or both are outside any
                        // overpack.
                        if (int.Parse(DAAR0[i - 1].GetOverPackID()) == int.Parse(DAAR0[i].GetOverPackID()))
                        {
                            // previous entry has no overpack entry ID
                            if (int.Parse(DAAR0[i - 1].GetOverPackID()) != 0 && DAAR0[i - 1].GetOverPackEntryID() == 0)
                            {
                                if (string.Compare(DAAR0[i].GetPSNPrint(), DAAR0[i - 1].GetPSNPrint()) < 0)
                                {
                                    DCE0 = DAAR0[i - 1];
                                    DCE1 = DAAR0[i];
                                    DAAR0[i - 1] = DCE1;
                                    DAAR0[i] = DCE0;
                                    DontSort0 = true;
                                }
                                else
                                {
                                    DontSort0 = false;
                                }

                            }
                            else
                            {
                                // Equal entry IDs are ordered by printed name, the smaller name
                                // first.
                                if (DAAR0[i - 1].GetOverPackEntryID() == DAAR0[i].GetOverPackEntryID())
                                {
                                    if (string.Compare(DAAR0[i].GetPSNPrint(), DAAR0[i - 1].GetPSNPrint()) < 0)
                                    {
                                        DCE0 = DAAR0[i - 1];
                                        DCE1 = DAAR0[i];
                                        DAAR0[i - 1] = DCE1;
                                        DAAR0[i] = DCE0;
                                        DontSort0 = true;
                                    }
                                    else
                                    {
                                        DontSort0 = false;
                                    }

                                }
                                else
                                {
                                    // Different entry IDs: the larger non-zero ID moves to the
                                    // front and ID 0 moves behind any non-zero one, so 2 then 5
                                    // becomes 5 then 2.
                                    if (DAAR0[i - 1].GetOverPackEntryID() < DAAR0[i].GetOverPackEntryID() && DAAR0[i].GetOverPackEntryID() != 0)
                                    {
                                        DCE0 = DAAR0[i - 1];
                                        DCE1 = DAAR0[i];
                                        DAAR0[i - 1] = DCE1;
                                        DAAR0[i] = DCE0;
                                        DontSort0 = true;
                                    }
                                    if (DAAR0[i - 1].GetOverPackEntryID() == 0 && DAAR0[i].GetOverPackEntryID() != 0)
                                    {
                                        DCE0 = DAAR0[i - 1];
                                        DCE1 = DAAR0[i];
                                        DAAR0[i - 1] = DCE1;
                                        DAAR0[i] = DCE0;
                                        DontSort0 = true;
                                    }                                    
                                }
                            }                          
                        }
                        else
                        {
                            // Different overpacks: non-zero IDs end up in descending order with
                            // overpack 0 after them, so 0, 1, 3 sorts to 3, 1, 0.
                            if (int.Parse(DAAR0[i - 1].GetOverPackID()) < int.Parse(DAAR0[i].GetOverPackID()) && int.Parse(DAAR0[i].GetOverPackID()) != 0)
                            {
                                DCE0 = DAAR0[i - 1];
                                DCE1 = DAAR0[i];
                                DAAR0[i - 1] = DCE1;
                                DAAR0[i] = DCE0;
                                DontSort0 = true;
                            }
                            if (int.Parse(DAAR0[i - 1].GetOverPackID()) == 0 && int.Parse(DAAR0[i].GetOverPackID()) != 0)
                            {
                                DCE0 = DAAR0[i - 1];
                                DCE1 = DAAR0[i];
                                DAAR0[i - 1] = DCE1;
                                DAAR0[i] = DCE0;
                                DontSort0 = true;
                            }
                        }


                        // Setting i to Length lets the loop's i-- start the next scan at the last
                        // pair.
                        if (DontSort0)
                        {
                            i = DAAR0.Length;
                            DontSort0 = false;
                        }
                    } // End Outer For Loop



                    // Sort by All in One #
                    for (int i = DAAR0.Length - 1; i > 0; i--)
                    {
                        // Second ordering: only neighbours in the same overpack with different
                        // all-in-one IDs are compared. Non-zero IDs go in descending order and ID
                        // 0 goes after them, so children of one group become neighbours within
                        // their overpack.
                        if (int.Parse(DAAR0[i - 1].GetAllInOneID()) != int.Parse(DAAR0[i].GetAllInOneID()) && int.Parse(DAAR0[i - 1].GetOverPackID()) == int.Parse(DAAR0[i].GetOverPackID()))
                        {
                            if (int.Parse(DAAR0[i - 1].GetAllInOneID()) < int.Parse(DAAR0[i].GetAllInOneID()) && int.Parse(DAAR0[i].GetAllInOneID()) != 0)
                            {
                                DCE0 = DAAR0[i - 1];
                                DCE1 = DAAR0[i];
                                DAAR0[i - 1] = DCE1;
                                DAAR0[i] = DCE0;
                                DontSort0 = true;
                            }
                            if (int.Parse(DAAR0[i - 1].GetAllInOneID()) == 0 && int.Parse(DAAR0[i].GetAllInOneID()) != 0)
                            {
                                DCE0 = DAAR0[i - 1];
                                DCE1 = DAAR0[i];
                                DAAR0[i - 1] = DCE1;
                                DAAR0[i] = DCE0;
                                DontSort0 = true;
                            }
                            if (DontSort0)
                            {
                                i = DAAR0.Length;
                                DontSort0 = false;
                            }
                        }


                    } // End Outer For Loop
                    // End Sort by All in One #

                    return DAAR0;
                    
                }
        }


        /// <summary>
        /// For each all-in-one group and each overpack of the parent, marks the last child in DAR0
        /// that belongs to it. The flags tell PrintChildEntry and GetTotalPages where to append the
        /// group's summary lines. A group with no matching child marks nothing.
        /// </summary>
        public void SetPrintBreaks(DChild[] DAR0)
        {
            DChild DC0  = null;
            DAllInOne DAIO0 = null;
            DOverPack DOP0 = null;

            // Flags are cleared first, so marks set by an earlier job on the same children do not
            // carry over.
            for (int i = 0; i < DAR0.Length; i++)
            {
                DC0 = (DChild)DAR0[i];
                DC0.AIOPrintBreak = false;
                DC0.OverPackPrintBreak = false;
            } // End of For Loop

           
            for (int i = 0; i < DPP0.GetAllInOneArray().Count ; i++)
            {
                DAIO0 = (DAllInOne)DPP0.GetAllInOneArray()[i];
          
                // Scanning from the end and breaking at the first match picks the group's last
                // child in print order.
                for (int j = DAR0.Length - 1; j >= 0; j--)
                {
                    DC0 = (DChild)DAR0[j];

                    if (DAIO0.GetAllInOneID() == DC0.GetAllInOneID())
                    {
                        DC0.AIOPrintBreak = true;
                        break;
                    }
                } // End of Inner For Loop
            } // End Outer For Loop
            
            
            
            for (int i = 0; i < DPP0.GetOverPackArray().Count; i++)
            {
                DOP0 = (DOverPack)DPP0.GetOverPackArray()[i];

                for (int j = DAR0.Length - 1; j >= 0; j--)
                {
                    DC0 = (DChild)DAR0[j];

                    if (DOP0.GetOID() == DC0.GetOverPackID())
                    {
                        DC0.OverPackPrintBreak = true;
                        break;
                    }
                } // End of Inner For Loop
            } // End Outer For Loop

        }


        /// <summary>
        /// Offsets are relative to the defaults, plus the form's fixed inset of 40, 40 and 35. A
        /// top margin of 380 moves everything down 10. A bottom margin of 370 moves the footer up
        /// 10. A left margin of 320 moves everything left 10. Every page is drawn at these offsets.
        /// </summary>
        public void PrintDecNormal()
        {
            printDoc.PrinterSettings.PrinterName = DSP0.GetPrinter(); ;
            printDoc.PrinterSettings.Copies = (short)DSP0.GetNumberPages();
            int AdditionalRowsForSpecialFeatures = 0;

            // Counting walks every child with the shared cursor and rewinds it afterwards, so it
            // has to finish before Print starts drawing pages.
            TotalPages = GetTotalPages(AdditionalRowsForSpecialFeatures);

            ntopm = topm - 370 + 40;
            nbottomm = 360 - bottomm + 40;
            nleftm = leftm - 330 + 35;

            // A handler is added on every call; Print raises PrintPage once per page until
            // HasMorePages is left false.
            printDoc.PrintPage += new PrintPageEventHandler(printDoc_PrintPage);

            printDoc.Print();
        }

        /// <summary>
        /// Mono draws a printed page in points (1/72 inch) where .NET draws in hundredths of an
        /// inch, which the print classes' coordinates are; unscaled, the foot of the form falls off
        /// the page. Mono hands every page of a document the same Graphics, so the scale is set, not
        /// added to.
        /// </summary>
        internal static void ScaleForMono(Graphics G0)
        {
            if (Type.GetType("Mono.Runtime") != null)
            {
                G0.ResetTransform();
                G0.ScaleTransform(0.72f, 0.72f);
            }
        }

        /// <summary>
        /// Draws one page: the header with the current page number, then children from the cursor
        /// until the rows run out.
        /// </summary>
        private void printDoc_PrintPage(System.Object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            ScaleForMono(e.Graphics);
          

            int PCEI0 = 0;
            
            // Bounds of page
            Rectangle PageRect0 = e.PageBounds;
            Rectangle newRect = new Rectangle(PageRect0.X + 10, e.PageBounds.Y + 10, e.PageBounds.Width - 40, e.PageBounds.Height - 40);
            // The header, page number included, is drawn again on every page.
            PrintParentEntry(e.Graphics);
                        
            // 21 is the number of item rows per page; GetTotalPages divides by the same number, so
            // the two must change together.
            PCEI0 = PrintChildEntry(e.Graphics, NextChildToPrint, 21);

            // A value other than -1 means the page filled before the last entry was drawn. The
            // value is already one below the entry that did not fit; a second step down would
            // soon reach -1 and end the job.
            if (PCEI0 != -1)
            {
                NextChildToPrint = PCEI0;
                // GetNextDGEntry has already moved past the child that did not fit; stepping back
                // one makes the next page fetch that child first.
                DGIndex0 = DGIndex0 - 1;
                PageNumber = PageNumber + 1;
                
                // Asks PrintDocument for another PrintPage event; leaving it false ends the job.
                e.HasMorePages = true;
            }
            
        }


        /// <summary>
        /// Draws the header and footer fields at fixed form positions plus the offsets. Header
        /// items use ntopm, while the custom text, emergency contact, name and date use nbottomm.
        /// Multi-line blocks step 12 units per row (8 × 1.5), so the third shipper line sits at y
        /// 28 + 24 = 52 before the offset.
        /// </summary>
        private void PrintParentEntry(System.Drawing.Graphics PrintingImage)
        {
            
            // Shipper and consignee wrap at 55 characters, breaking at spaces or newlines.
            ArrayList ShipperAR0 = GetStringArray(DPP0.GetShipperPrint(), 55,'\n',' ');
            string AWB0 = DPP0.GetAirWayBillNoPrint();
            string RefNum0 = DPP0.GetShipRefNumPrint();
            ArrayList ConsigneeAR0 = GetStringArray(DPP0.GetConsigneePrint(), 55,'\n',' ');
            string PageNumber0 = PageNumber.ToString();
            string NumberOfPages0 = TotalPages.ToString();
            string CustomSpecials0 = DPP0.GetCustomTextPrint();
            string EmergencyContactNo0 = DPP0.GetEmergencyContactNumPrint();
            string NameTitle0 = DPP0.GetNameTitlePrint();
            string NameFiled0 = DPP0.GetDateFiledPrint();
            // The international-date setting replaces the filed date with its international form.
            if(DPP0.GetInternationalDate()){
				NameFiled0=DPP0.GetDateFiledPrintInternational();
			}
            for (int i = 0; i < ShipperAR0.Count; i++)
            {
                PrintingImage.DrawString((string)ShipperAR0[i], printFont, printBrush, new PointF(15+nleftm, 28+ntopm + (int)(i * 8 * 1.5)));
            }
            PrintingImage.DrawString(AWB0, printFontAB, printBrush, new PointF(482+nleftm, 24+ntopm));
            PrintingImage.DrawString(RefNum0, printFontAB, printBrush, new PointF(542+nleftm, 75+ntopm));

            for (int i = 0; i < ConsigneeAR0.Count; i++)
            {
                PrintingImage.DrawString((string)ConsigneeAR0[i], printFont, printBrush, new PointF(15+nleftm,130+ntopm+(int)(i*8*1.5)));
            }
            PrintingImage.DrawString(PageNumber0, printFontAB, printBrush,new PointF(420+nleftm,55+ ntopm));
            PrintingImage.DrawString(NumberOfPages0, printFontAB, printBrush, new PointF(475+nleftm,55+ntopm));

            if (DSP0.GetShowLogoInt() == 1)
            {
                PrintIXTADORLogo(PrintingImage, nleftm, ntopm);
            }

            string NonRadio0 = "";
            // Any non-blank radio text puts a row of X characters at the left position; the
            // non-radio text is drawn at x 506 in every case.
            if (DPP0.GetRadioPrint().Trim().Length > 0)
            {
                NonRadio0 = "XXXXXXXXXXXX";
            }

            PrintingImage.DrawString(DPP0.GetPassCargoPrint(), new System.Drawing.Font("Arial", 38, FontStyle.Bold), printBrush,new PointF(14+nleftm,316+ntopm));
            PrintingImage.DrawString(DPP0.GetCargoPrint(), new System.Drawing.Font("Arial", 38, FontStyle.Bold), printBrush, new PointF(104+nleftm, 316+ntopm));
            PrintingImage.DrawString(DPP0.GetDepartAirPrint(), printFontAB, printBrush,new PointF(205+nleftm,302+ntopm));
            PrintingImage.DrawString(DPP0.GetDestAirPrint(), printFontAB, printBrush,new PointF(155+nleftm,374+ntopm));
            PrintingImage.DrawString(NonRadio0, new System.Drawing.Font("Arial", 11, FontStyle.Bold), printBrush, new PointF(380+nleftm, 381+ntopm));
            PrintingImage.DrawString(DPP0.GetNonRadioPrint(), new System.Drawing.Font("Arial", 11, FontStyle.Bold), printBrush, new PointF(506+nleftm,381+ntopm));

            // Custom text wraps at 140 characters and runs down from y 828 in the footer.
            ArrayList CustomSpecialsAR0 = GetStringArray(CustomSpecials0, 140, '\n', ' ');
            for (int i = 0; i < CustomSpecialsAR0.Count; i++)
            {
                PrintingImage.DrawString((string)CustomSpecialsAR0[i], printFont, printBrush,new PointF(12+nleftm,828+nbottomm+(int)(i*8*1.5)));
            }

            // Logic for Emergency Contact #
            if (EmergencyContactNo0.Trim().Length <= 14)
            {
                PrintingImage.DrawString("Emergency Contact No: " + EmergencyContactNo0, new System.Drawing.Font("Arial", 10, FontStyle.Bold), printBrush, new PointF(470 + nleftm, 868 + nbottomm));
            }
            else
            {
                PrintingImage.DrawString("Emergency Contact No: " + EmergencyContactNo0, new System.Drawing.Font("Arial", 10, FontStyle.Bold), printBrush, new PointF(365 + nleftm, 868 + nbottomm));
            }

            PrintingImage.DrawString(NameTitle0, printFontAB, printBrush, new PointF(485+nleftm,904+nbottomm));
            PrintingImage.DrawString(NameFiled0, printFontAB, printBrush, new PointF(481+nleftm,945+nbottomm));

            
            
        }

        /// <summary>
        /// Draws five lines of attribution text, 10 units apart, from (425, 130) plus the offsets;
        /// the second line includes DSettings.CurrentIATAVer0. The offset parameters shadow the
        /// fields of the same names.
        /// </summary>
        private void PrintIXTADORLogo(System.Drawing.Graphics PrintingImage, int nleftm, int ntopm)
        {
            PrintingImage.DrawString("This declaration has been completed using",printFont,printBrush,new PointF(425+nleftm,130+ntopm));
			PrintingImage.DrawString("DECMaster "+ DSettings.CurrentIATAVer0 +"- a product of",printFont,printBrush,new PointF(425+nleftm,140+ntopm));
            PrintingImage.DrawString("IXTADOR Computer Services, Inc. (FX-18 Compliant)",printFont,printBrush,new PointF(425+nleftm,150+ntopm));
            PrintingImage.DrawString("Anytown, Example State",printFont,printBrush,new PointF(425+nleftm,160+ntopm));
            PrintingImage.DrawString("Phone: 1-800-555-0100 ",printFont,printBrush,new PointF(425+nleftm,170+ntopm));          
        }

        /// <summary>
        /// Draws children from the cursor into the item table, which starts at y 528, until one
        /// does not fit in DocRows rows. Returns -1 when the last child has been drawn or the
        /// cursor runs out. Otherwise it returns one less than the loop index of the child that did
        /// not fit. The child drawn comes from GetNextDGEntry, which on later pages is one ahead of
        /// i.
        /// </summary>
        private int PrintChildEntry(System.Drawing.Graphics PrintingImage, int start, int DocRows) 
        {
            string UNID0;
            ArrayList PSNAR0;
            int PSNRowCount0 = 0;
            string ClassDiv0;
            string PackGroup0;
            ArrayList QtyPkTAR0;
            int QtyRowCount0 = 0;
            ArrayList ProperAR0;
            int ProperRowCount0 = 0;
            ArrayList AuthAR0;
            int AuthRowCount0 = 0;

            int BeginLine0 = 528;
            int CurrLineHeight0 = BeginLine0;
            int LinesPrinted0 = 0;
            int LastUsed0 = start;
                    
            
            DChild DP0;
            for (int i = start; i < DCPrintSort0.Length; i++)
            {
                try
                {
                    DP0 = GetNextDGEntry();
                    if (DP0 == null)
                    {
                        return -1;
                    }
                    // Any UN number text that contains "na", in any case, prints blank.
                    UNID0 = DP0.GetUNIDPrint();
                    if (UNID0.ToLower().IndexOf("na") != -1)
                    {
                        UNID0 = "";
                    }

                    // Name and extension are joined with a newline so the extension starts its own
                    // row; the name column wraps at 40 characters.
                    PSNAR0 = GetStringArray(DP0.GetPSNPrint() + "\n" + DP0.GetPSNExt(), 40, '\n', ' ');
                    ClassDiv0 = DP0.GetClassDivPrint();
                    PackGroup0 = DP0.GetPGPrint();
                    // Quantity wraps at 28 characters, packing instruction at 8 and authorization
                    // at 14.
                    QtyPkTAR0 = GetStringArray(DP0.GetQtyPackTypePrint(DGLP0), 28, '\n', ' ');



                    // GetAllInOne and GetOverPack add rows to QtyPkTAR0 itself, so their return
                    // values are not needed; all-in-one lines come before overpack lines.
                    if (DP0.AIOPrintBreak)
                    {
                       
                        GetAllInOne(QtyPkTAR0);
                    }

                    if (DP0.OverPackPrintBreak)
                    {

                        GetOverPack(QtyPkTAR0);
                    }

                    ProperAR0 = GetStringArray(DP0.GetPIPrint(), 8, '\n', ' ');
                    AuthAR0 = GetStringArray(DP0.GetAuthPrint(), 14, '\n', ' ');




                    // Only the name, quantity and authorization columns are checked against the
                    // rows left; with 18 rows used, a 4-row quantity column does not fit in 21.
                    if ((PSNAR0.Count + LinesPrinted0 > DocRows) || (QtyPkTAR0.Count + LinesPrinted0 > DocRows) || AuthAR0.Count + LinesPrinted0 > DocRows)
                    {
                        // Page Full 
                        return (i - 1);
                    }
                    else
                    {
                        // Calculate line of print based upon rows printed...
                        CurrLineHeight0 = BeginLine0 + (int)(LinesPrinted0 * 8 * 1.5);
                        // UNID or NA..
                        PrintingImage.DrawString(UNID0, printFont, printBrush, new PointF(5 + nleftm,CurrLineHeight0+ ntopm));
                        // Proper Shipping Name

                        for (int j = 0; j < PSNAR0.Count; j++)
                        {
                            // Each wrapped row goes 12 units lower; an entry after 5 used rows
                            // starts at 528 + 60 = 588 before the top offset.
                            PrintingImage.DrawString((string)PSNAR0[j], printFont,printBrush, new PointF(65 + nleftm, CurrLineHeight0 + ntopm + (int)(j * 8 * 1.5)));
                            qtytop = CurrLineHeight0 + ntopm + (int)(j * 8 * 1.5);
                            PSNRowCount0 = PSNRowCount0 + 1;
                        }
                        PrintingImage.DrawString(ClassDiv0, printFont, printBrush, new PointF(317 + nleftm, CurrLineHeight0 + ntopm));
                        PrintingImage.DrawString(PackGroup0, printFont, printBrush, new PointF(370 + nleftm, CurrLineHeight0 + ntopm));
                        // Qty & Pkg type
                        for (int j = 0; j < QtyPkTAR0.Count; j++)
                        {

                            PrintingImage.DrawString((string)QtyPkTAR0[j], printFont, printBrush, new PointF(411 + nleftm, CurrLineHeight0 + ntopm + (int)(j * 8 * 1.5)));
                            QtyRowCount0 = QtyRowCount0 + 1;
                        }
                        // Packing Instruction
                        for (int j = 0; j < ProperAR0.Count; j++)
                        {

                            PrintingImage.DrawString((string)ProperAR0[j], printFont, printBrush, new PointF(590 + nleftm, CurrLineHeight0 + ntopm + (int)(j * 8 * 1.5)));
                            ProperRowCount0 = ProperRowCount0 + 1;
                        }
                        // Authorization
                        for (int j = 0; j < AuthAR0.Count; j++)
                        {

                            PrintingImage.DrawString((string)AuthAR0[j], printFont, printBrush, new PointF(640 + nleftm, CurrLineHeight0 + ntopm + (int)(j * 8 * 1.5)));
                            AuthRowCount0 = AuthRowCount0 + 1;
                        }


                        // The last sorted index ends the job as soon as its rows are drawn, before
                        // the row count is updated.
                        if (i == DCPrintSort0.Length - 1)
                        {
                            return -1;
                        }

                        // The columns stand side by side, so the entry takes the rows of its
                        // tallest one.
                        LinesPrinted0 = LinesPrinted0 + Math.Max(Math.Max(PSNRowCount0, QtyRowCount0), Math.Max(ProperRowCount0, AuthRowCount0));
                        // The column counters are reset so the next entry is measured on its own.
                        PSNRowCount0 = 0;
                        QtyRowCount0 = 0;
                        ProperRowCount0 = 0;
                        AuthRowCount0 = 0;
                        LastUsed0 = i;
              


                    } // End of else... Page not full...
                }
                catch (Exception E1)
                {
                    // Any exception ends the job at this page. It goes on to the caller, which
                    // shows the print error, instead of passing for a finished declaration.
                    Console.WriteLine(E1.ToString());
                    throw;
                }
               
            } // End For Loop

              // If all print rows are printed
            return LastUsed0;
        }

        /// <summary>
        /// Appends the all-in-one summary for the group of the child last fetched: a wrapped "All
        /// packed in" line with quantity and package, a blank row, the Q value and another blank
        /// row. SetAllInOneQValue is called on the parent before GetQValue is read.
        /// </summary>
        private ArrayList GetAllInOne(ArrayList QTYAR0)
        {
            
            DAllInOne DAIO = DPP0.GetAllInOneByID(CurrAIOID0);
            string SearchQty0 = "All packed in " + DAIO.GetAQty() + " ";
            DPP0.SetAllInOneQValue(DGLP0, DAIO.GetAllInOneID());
          
            
            if (DAIO == null)
            {
                return QTYAR0;
            }
            else
            {
                // The stored package text is compared with each row as "PText (PCode)"; on a match
                // the row's PValue is printed instead, and if several rows match, the last one
                // wins.
                DataRow[] rowarray = DGLP0.GetPackagesAll();
                string strpkg = DAIO.GetAPkg();
                string fullcode = "";
                foreach (System.Data.DataRow r in rowarray)
                {                   
                    fullcode = r["PText"].ToString().Trim() + " (" + r["PCode"].ToString().Trim() + ")";
                    if (fullcode.Trim() == strpkg.Trim()) 
                    {
                        strpkg = r["PValue"].ToString();
                    }
                }

                ArrayList PackTypeAL0 = GetStringArray(SearchQty0 + " " + strpkg, 28, '\n', ' ');
                QTYAR0.AddRange(PackTypeAL0);
                // Each Environment.NewLine element takes one row of the column and counts toward
                // the page's rows.
                QTYAR0.Add(Environment.NewLine);
                // N2 gives two decimals with the current culture's group separators, so 1234.5
                // prints as 1,234.50 under an English culture.
                QTYAR0.Add("Q=" + DAIO.GetQValue().ToString("N2"));
                QTYAR0.Add(Environment.NewLine);
                return QTYAR0;
            }

          
        }


        /// <summary>
        /// Appends overpack lines for the group of the child last fetched: a blank row and the
        /// marks. For a quantity above 1 it adds the marks again, a blank row, the label and the
        /// net quantity. A blank row closes the block. These elements are not wrapped, so each
        /// takes exactly one row.
        /// </summary>
        private ArrayList GetOverPack(ArrayList QTYAR0)
        {
            DOverPack DOP = DPP0.GetOverPackByOID(CurrOPID0);
            
            String OPOPM0 = (DOP.GetOIDMarks()).Trim();
            String[] splitSt0 = OPOPM0.Split(' ');
            
            QTYAR0.Add(Environment.NewLine);          
            QTYAR0.Add(DOP.GetOIDMarks());
            
            if (DOP.GetOQty() > 1) // Do not print Net Qty per box if total # of boxes = 1 overpack
            {
                QTYAR0.Add(DOP.GetOIDMarks());
                QTYAR0.Add(Environment.NewLine);
                QTYAR0.Add("Total quantity per overpack");
                QTYAR0.Add(DOP.GetOPNetQty());
            }
            
            QTYAR0.Add(Environment.NewLine);

            return QTYAR0;
        }
                

        /// <summary>
        /// Returns the child at the cursor and advances the cursor, recording the child's group IDs
        /// for GetAllInOne and GetOverPack; past the end it returns null and changes nothing.
        /// </summary>
        private DChild GetNextDGEntry()
        {
            DChild DCE = null;
            if (DGIndex0 >= DCPrintSort0.Length)
            {
                return DCE;
            }
            else
            {
                DCE = DCPrintSort0[DGIndex0];
                CurrAIOID0 = DCE.GetAllInOneID();
                CurrOPID0 = DCE.GetOverPackID();
                DGIndex0 = DGIndex0 + 1;
                return DCE;
            }
        }
        /// <summary>
        /// Counts item rows to get the page count printed in the header, with the same wrapping and
        /// group lines as printing. An entry adds its tallest column's row count, also where two
        /// columns tie.
        /// </summary>
        private int GetTotalPages(int AddToBottom0)
        {
            ArrayList PSNAR0 = null;
            ArrayList QPAR0 = null;
            ArrayList AuthAR0 = null;
            int TotalCount = 0;
            DChild DCE = null;

            for (int i = 0; i < DCPrintSort0.Length; i++)
            {
                // The cursor starts at 0, as set by PrintCurrentlySelectedDeclaration, so every
                // child is visited once.
                DCE = GetNextDGEntry();
                PSNAR0 = GetStringArray(DCE.GetPSNPrint() + "\n" + DCE.GetPSNExt(), 40, '\n', ' ');
                QPAR0 = GetStringArray(DCE.GetQtyPackTypePrint(DGLP0), 28, '\n', ' ');

                // Group lines count toward the entry's rows just as when printing; GetAllInOne
                // also calls SetAllInOneQValue during counting.
                if (DCE.AIOPrintBreak)
                {
                    GetAllInOne(QPAR0);
                }

                if (DCE.OverPackPrintBreak)
                {
                    GetOverPack(QPAR0);
                }

                AuthAR0 = GetStringArray(DCE.GetAuthPrint(), 10, '\n', ' ');

                TotalCount = TotalCount + Math.Max(Math.Max(PSNAR0.Count, QPAR0.Count), AuthAR0.Count);
            }

            TotalCount = TotalCount + AddToBottom0;

            // Rewinds the cursor and group IDs so printing starts again at the first child.
            ClearChildArray();
            // Integer division plus one: 20 rows give 1 page, 21 give 2 and 42 give 3.
            return (TotalCount / 21) + 1;
        }
        /// <summary>
        /// Resets the fetch cursor and the current group IDs; GetTotalPages calls it after
        /// counting.
        /// </summary>
        public void ClearChildArray()
        {
            CurrAIOID0 = null;
            CurrOPID0 = null;
            DGIndex0 = 0;
        }
        /// <summary>
        /// Wraps s into lines of at most length characters. Text no longer than length and without
        /// br is returned as one element, so an empty string still takes one row; br always ends a
        /// row, a last one included. A null s throws.
        /// </summary>
        private ArrayList GetStringArray(string s, int length, char br, char stopflag) 
        {
            ArrayList LinesAR = new ArrayList();
            string line = s;


            if (s.Length <= length && s.IndexOf(br) == -1)
            {
                LinesAR.Add(s);
            }
            else
            {
                // Each pass of the inner loop cuts one row from the front and drops the separator
                // it broke at; "abc def" with length 5 gives "abc" at the space found at j 3, then
                // "def" whole.
                do
                {
                    // determines how far back do we point to get the last space
                    for (int j = length - 1; j >= 0; j--)
                    {
                        // string does not reach desired string length j
                        if (line.Length < j + 1 && line.IndexOf(br) == -1)
                        {
                            LinesAR.Add(line);
                            line = "";
                            break;
                        }
                        // check for bridge character in substring
                        if (line.Substring(0, Math.Min(length, line.Length)).IndexOf(br) != -1)
                        {
                            LinesAR.Add(line.Substring(0, line.IndexOf(br)));
                            line = line.Substring(line.IndexOf(br) + 1);
                            break;
                        }

                        // Scanning j down from length - 1 finds the last space in the first length
                        // characters.
                        if (line[j] == stopflag)
                        {
                            LinesAR.Add(line.Substring(0, j));
                            line = line.Substring(j + 1);
                            break;
                        }

                        // With no space or newline in reach, the row is cut at exactly length
                        // characters.
                        if (j == 0)
                        {
                            LinesAR.Add(line.Substring(0, length));
                            line = line.Substring(length);
                            break;
                        }
                    }
                } while (line.Length != 0);
            }
            return LinesAR;
        }
              
        /// <summary>
        /// Copies the printer, copy count and four margins from the settings into fields, and
        /// returns true in every case.
        /// </summary>
        private bool GetPrinterSettings()
        {
            var_printer = DSP0.GetPrinter();
            var_number_of_copies = DSP0.GetNumberPages().ToString();

            topm = DSP0.GetTopMargin();
            bottomm = DSP0.GetBottomMargin();
            leftm = DSP0.GetLeftMargin();
            rightm = DSP0.GetRightMargin();

            return true;
        }

    }

  
}

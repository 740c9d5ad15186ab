/*
 * Parses one data row into lists of comma-separated entries that share positions, and answers
 * questions about the entries at a chosen position. ColumnE gives the packing-group values that
 * positions are looked up by. Three pairs of lists, PIP0/QP0, PIY0/QY0 and PIC0/QC0, each hold an
 * instruction text and a quantity text, and the PassCargo, Limited and CargoOnly methods read
 * them. SetPGIndex turns a packing-group value into the shared SelIndex0. GetPIList,
 * IsValidQuantityForPI and the four-argument MaxQuantityForPI read that index without setting it,
 * so SetPGIndex must be called before them. Quantity texts are read as a number, a space and a
 * unit, or as "No Limit".
 */
namespace DECMaster {
    public class DPackInstructions {
        // Packing Instructions for an item
        private System.Collections.ArrayList PG0;
        /// <summary>
        /// Entries of three characters or fewer are dropped when this list is filled.
        /// </summary>
        private System.Collections.ArrayList PIY0;
        private System.Collections.ArrayList QY0;
        private System.Collections.ArrayList PIP0;
        private System.Collections.ArrayList QP0;
        private System.Collections.ArrayList PIC0;
        private System.Collections.ArrayList QC0;
        private System.Collections.ArrayList SP0;
        /// <summary>
        /// Filled from ColumnN split on '/' rather than on commas; no other method here reads it.
        /// </summary>
        private System.Collections.ArrayList SV0;
        /// <summary>
        /// Position shared by the methods that take no packing group. The SetPGIndex overloads set
        /// it, and the constructors and InitPackInstructions reset it to 0.
        /// </summary>
        private int SelIndex0;

        /// <summary>
        /// Any exception from parsing the row is caught and dropped, so a row that lacks a column
        /// leaves the lists filled only up to the point where parsing failed.
        /// </summary>
        public DPackInstructions(System.Data.DataRow DR0) {
            this.PG0 = new System.Collections.ArrayList();
            this.PIY0 = new System.Collections.ArrayList();
            this.QY0 = new System.Collections.ArrayList();
            this.PIP0 = new System.Collections.ArrayList();
            this.QP0 = new System.Collections.ArrayList();
            this.PIC0 = new System.Collections.ArrayList();
            this.QC0 = new System.Collections.ArrayList();
            this.SP0 = new System.Collections.ArrayList();
            this.SV0 = new System.Collections.ArrayList();
            this.SelIndex0 = 0;
            try {
                this.InitPackInstructions(DR0);
            } catch (System.Exception eFail) {
                eFail.ToString();
            }
        }

        /// <summary>
        /// Builds the object with empty lists and index 0, ready for InitPackInstructions to be
        /// given a row later.
        /// </summary>
        public DPackInstructions() {
            this.PG0 = new System.Collections.ArrayList();
            this.PIY0 = new System.Collections.ArrayList();
            this.QY0 = new System.Collections.ArrayList();
            this.PIP0 = new System.Collections.ArrayList();
            this.QP0 = new System.Collections.ArrayList();
            this.PIC0 = new System.Collections.ArrayList();
            this.QC0 = new System.Collections.ArrayList();
            this.SP0 = new System.Collections.ArrayList();
            this.SV0 = new System.Collections.ArrayList();
            this.SelIndex0 = 0;
            this.PG0.Clear();
            this.PIY0.Clear();
            this.QY0.Clear();
            this.PIP0.Clear();
            this.PIC0.Clear();
            this.QC0.Clear();
            this.SP0.Clear();
            this.SV0.Clear();
            this.SelIndex0 = 0;
        }

        /// <summary>
        /// Clearing first lets the same object be refilled from another row. Each column is trimmed
        /// and split on commas, and each piece is trimmed. An empty column still gives one empty
        /// entry, because Split returns one empty string.
        /// </summary>
        public void InitPackInstructions(System.Data.DataRow DR0) {
            this.PG0.Clear();
            this.PIY0.Clear();
            this.QY0.Clear();
            this.PIP0.Clear();
            this.QP0.Clear();
            this.PIC0.Clear();
            this.QC0.Clear();
            this.SP0.Clear();
            this.SV0.Clear();
            this.SelIndex0 = 0;
            string[] TotArray = DR0["ColumnE"].ToString().Trim().Split(',');
            foreach (string S0 in TotArray) {
                this.PG0.Add(S0.Trim());
            }
            TotArray = DR0["ColumnG"].ToString().Trim().Split(',');
            foreach (string S0 in TotArray) {
                // Length is tested before trimming, so " ab" (length 3) is dropped while "abcd" is
                // kept.
                if (S0.Length > 3) {
                    this.PIY0.Add(S0.Trim());
                }
            }
            TotArray = DR0["ColumnH"].ToString().Trim().Split(',');
            foreach (string S0 in TotArray) {
                this.QY0.Add(S0.Trim());
            }
            TotArray = DR0["ColumnI"].ToString().Trim().Split(',');
            foreach (string S0 in TotArray) {
                this.PIP0.Add(S0.Trim());
            }
            TotArray = DR0["ColumnJ"].ToString().Trim().Split(',');
            foreach (string S0 in TotArray) {
                this.QP0.Add(S0.Trim());
            }
            TotArray = DR0["ColumnK"].ToString().Trim().Split(',');
            foreach (string S0 in TotArray) {
                this.PIC0.Add(S0.Trim());
            }
            TotArray = DR0["ColumnL"].ToString().Trim().Split(',');
            foreach (string S0 in TotArray) {
                this.QC0.Add(S0.Trim());
            }
            TotArray = DR0["ColumnM"].ToString().Trim().Split(',');
            foreach (string S0 in TotArray) {
                this.SP0.Add(S0.Trim());
            }
            string PPart0 = "";
            // Pieces without a '-' get the prefix, up to and including the first '-', of the
            // latest piece that had one. For example, "A-1/2/B-3" gives "A-1", "A-2" and "B-3".
            // Pieces before any '-' get no prefix, and the prefix is cut from the untrimmed piece,
            // so a leading space stays in it.
            TotArray = DR0["ColumnN"].ToString().Trim().Split('/');
            foreach (string S0 in TotArray) {
                if (S0.IndexOf("-") != -1) {
                    PPart0 = S0.Substring(0, S0.IndexOf("-") + 1);
                    this.SV0.Add(S0.Trim());
                }
                else
                    this.SV0.Add(PPart0 + S0.Trim());
            }
        }

        /// <summary>
        /// One row per PG0 entry, in order, with the same text as Text and Value; duplicates are
        /// kept.
        /// </summary>
        public System.Data.DataTable GetPackingGroupList() {
            System.Data.DataTable DT0;
            DT0 = new System.Data.DataTable("PG");
            DT0.Columns.Add(new System.Data.DataColumn("Text", typeof(System.String)));
            DT0.Columns.Add(new System.Data.DataColumn("Value", typeof(System.String)));

            System.Data.DataRow DR0;
            foreach (object oTemp in PG0.ToArray()) {
                DR0 = DT0.NewRow();
                DR0["Text"] = (string)oTemp;
                DR0["Value"] = (string)oTemp;
                DT0.Rows.Add(DR0);
            }
            return DT0;
        }

        /// <summary>
        /// A fixed list that does not depend on the row and starts with an empty choice; the local
        /// array hides the PG0 field.
        /// </summary>
        public System.Data.DataTable GetPackingGroupListDefault() {
            System.Data.DataRow DR0;
            string[] PG0 = { "", "III", "II", "I" };
            System.Data.DataTable DT0 = new System.Data.DataTable("PG");
            DT0.Columns.Add(new System.Data.DataColumn("Text", typeof(System.String)));
            DT0.Columns.Add(new System.Data.DataColumn("Value", typeof(System.String)));
            foreach (object oTemp in PG0) {
                DR0 = DT0.NewRow();
                DR0["Text"] = (string)oTemp;
                DR0["Value"] = (string)oTemp;
                DT0.Rows.Add(DR0);
            }
            return DT0;
        }

        /// <summary>
        /// Collects distinct units from the three quantity lists in the order QY0, QP0, QC0. A
        /// quantity with no space is skipped. Otherwise its last word is the unit, or its last two
        /// words when the last one is "G": "10 kg G" gives "kg G" and "1 L" gives "L". When nothing
        /// is found, the fixed default list is returned instead.
        /// </summary>
        public System.Data.DataTable GetUnitsList() {
            string S0 = "";
            string[] oArray;
            string SArray = "";
            System.Data.DataTable DT0;
            DT0 = new System.Data.DataTable("Units");
            DT0.Columns.Add(new System.Data.DataColumn("Text", typeof(System.String)));
            DT0.Columns.Add(new System.Data.DataColumn("Value", typeof(System.String)));

            System.Data.DataRow DR0;
            foreach (object oTemp in QY0.ToArray()) {
                S0 = (string)oTemp;
                oArray = S0.Trim().Split(' ');

                if (oArray.Length > 1) {
                    // The whole unit, "kg G" as well as "L", is what is listed and looked for.
                    SArray = oArray[oArray.Length - 1];
                    if (oArray[oArray.Length - 1] == "G")
                        SArray = oArray[oArray.Length - 2] + " " + oArray[oArray.Length - 1];
                    // Quotes are doubled for the DataTable.Select filter on the Value column. "No
                    // Limit" is excluded only when the whole trimmed text equals it, ignoring
                    // case.
                    if ((S0.Trim().ToUpper() != "NO LIMIT") && DT0.Select("Value='" + SArray.Replace("'", "''") + "'").Length == 0) {
                        DR0 = DT0.NewRow();
                        DR0["Text"] = SArray;
                        DR0["Value"] = SArray;
                        DT0.Rows.Add(DR0);
                    }
                }
            }
            // The same steps run for QP0 here and for QC0 below, and add only units that are not
            // already listed.
            foreach (object oTemp in QP0.ToArray()) {
                S0 = (string)oTemp;
                oArray = S0.Trim().Split(' ');

                if (oArray.Length > 1) {
                    SArray = oArray[oArray.Length - 1];
                    if (oArray[oArray.Length - 1] == "G")
                        SArray = oArray[oArray.Length - 2] + " " + oArray[oArray.Length - 1];
                    if ((S0.Trim().ToUpper() != "NO LIMIT") && DT0.Select("Value='" + SArray.Replace("'", "''") + "'").Length == 0) {
                        DR0 = DT0.NewRow();
                        DR0["Text"] = SArray;
                        DR0["Value"] = SArray;
                        DT0.Rows.Add(DR0);
                    }
                }
            }
            foreach (object oTemp in QC0.ToArray()) {
                S0 = (string)oTemp;
                oArray = S0.Trim().Split(' ');

                if (oArray.Length > 1) {
                    SArray = oArray[oArray.Length - 1];
                    if (oArray[oArray.Length - 1] == "G")
                        SArray = oArray[oArray.Length - 2] + " " + oArray[oArray.Length - 1];
                    if ((S0.Trim().ToUpper() != "NO LIMIT") && DT0.Select("Value='" + SArray.Replace("'", "''") + "'").Length == 0) {
                        DR0 = DT0.NewRow();
                        DR0["Text"] = SArray;
                        DR0["Value"] = SArray;
                        DT0.Rows.Add(DR0);
                    }
                }
            }
            if (DT0.Rows.Count == 0) {
                return GetUnitsListDefault();
            }
            else
                return DT0;
        }

        /// <summary>
        /// Five fixed units. Text and Value are equal except in the fourth row, whose Text is "mL"
        /// and whose Value is "ml".
        /// </summary>
        public System.Data.DataTable GetUnitsListDefault() {
            System.Data.DataRow DR0;
            System.Data.DataTable DT0;
            DT0 = new System.Data.DataTable("Units");
            DT0.Columns.Add(new System.Data.DataColumn("Text", typeof(System.String)));
            DT0.Columns.Add(new System.Data.DataColumn("Value", typeof(System.String)));

            DR0 = DT0.NewRow();
            DR0["Text"] = "kg";
            DR0["Value"] = "kg";
            DT0.Rows.Add(DR0);

            DR0 = DT0.NewRow();
            DR0["Text"] = "L";
            DR0["Value"] = "L";
            DT0.Rows.Add(DR0);

            DR0 = DT0.NewRow();
            DR0["Text"] = "g";
            DR0["Value"] = "g";
            DT0.Rows.Add(DR0);

            DR0 = DT0.NewRow();
            DR0["Text"] = "mL";
            DR0["Value"] = "ml";
            DT0.Rows.Add(DR0);

            DR0 = DT0.NewRow();
            DR0["Text"] = "kg G";
            DR0["Value"] = "kg G";
            DT0.Rows.Add(DR0);

            return DT0;
        }

        /// <summary>
        /// Lists up to three instruction texts at SelIndex0, taken from PIY0, PIP0 and PIC0 in that
        /// order. An entry containing "SEE " in any case is replaced by its second space-separated
        /// word, so "See 123" becomes "123". The int.Parse of the last three characters only serves
        /// as a check: a value shorter than three characters, or one that does not end in three
        /// digits, throws, and the catch then leaves that entry out. An index past a list's end is
        /// left out the same way.
        /// </summary>
        public System.Data.DataTable GetPIList(bool CargoOnly0) {
            string SArray = "";
            System.Data.DataRow DR0;
            System.Data.DataTable DT0;
            DT0 = new System.Data.DataTable("Units");
            DT0.Columns.Add(new System.Data.DataColumn("Text", typeof(System.String)));
            DT0.Columns.Add(new System.Data.DataColumn("Value", typeof(System.String)));

            try {
                SArray = PIY0[SelIndex0].ToString().Trim();
                if (SArray.ToUpper().IndexOf("SEE ") != -1) {
                    SArray = SArray.Split(' ')[1];
                }
                int I0 = int.Parse(SArray.Substring(SArray.Length - 3, 3));
                DR0 = DT0.NewRow();
                DR0["Text"] = SArray;
                DR0["Value"] = SArray;
                DT0.Rows.Add(DR0);
            }
            catch (System.Exception eFail) {
                eFail.ToString();
            }

            try {
                SArray = PIP0[SelIndex0].ToString().Trim();
                if (SArray.ToUpper().IndexOf("SEE ") != -1) {
                    SArray = SArray.Split(' ')[1];
                }
                int I0 = int.Parse(SArray.Substring(SArray.Length - 3, 3));
                DR0 = DT0.NewRow();
                DR0["Text"] = SArray;
                DR0["Value"] = SArray;
                DT0.Rows.Add(DR0);
            }
            catch (System.Exception eFail) {
                eFail.ToString();
            }

            try {
                SArray = PIC0[SelIndex0].ToString().Trim();
                if (SArray.ToUpper().IndexOf("SEE ") != -1) {
                    SArray = SArray.Split(' ')[1];
                }
                int I0 = int.Parse(SArray.Substring(SArray.Length - 3, 3));
                DR0 = DT0.NewRow();
                DR0["Text"] = SArray;
                DR0["Value"] = SArray;
                // Only the PIC0 entry is compared with rows already added, so it is left out when
                // it equals an earlier one; the first two entries are not compared with each
                // other.
                if (DT0.Select("Text='" + SArray.Replace("'", "''") + "'").Length == 0) {
                    DT0.Rows.Add(DR0);
                }
            }
            catch (System.Exception eFail) {
                eFail.ToString();
            }

            return DT0;
        }

        /// <summary>
        /// Returns false only when Qty0 exceeds the limit found. A null Units0, a "No Limit"
        /// quantity and any exception, such as an index past a list's end or a number that cannot
        /// be parsed, all give true.
        /// </summary>
        public bool IsValidQuantityForPI(string PI0, decimal Qty0, string Units0, bool IsCargoOnly0) {
            decimal MaxQty0 = 0 ;
            string SUnits0 = "";
            bool UnitsMatch0 = false;
            bool IsPassCargo = false;

            if (Units0 == null)
                return true;

            try {
                // When cargo-only is asked for and the PassCargo and CargoOnly instructions at the
                // index are the same text, the PassCargo branch is skipped, so the CargoOnly
                // quantity is used instead.
                if (IsCargoOnly0 && PIP0[SelIndex0].ToString().Trim() == PIC0[SelIndex0].ToString().Trim())
                    IsPassCargo = true;
            }
            catch (System.Exception eFail) {
                eFail.ToString();
            }

            try {
                // The three branches run in turn, each only while no unit has matched. Each branch
                // that runs replaces MaxQty0 with the first word of its quantity, whether or not
                // the unit matches. For example, PI0 equal to the PIP0 entry, with QP0 "5 L" and
                // Units0 "L", gives MaxQty0 5 and a match, so Qty0 6 returns false and Qty0 5
                // returns true.
                if ((PI0 == PIP0[SelIndex0].ToString().Trim()) && !IsPassCargo) {
                    if (QP0[SelIndex0].ToString().Trim().ToUpper().IndexOf("NO LIMIT") != -1)
                        return true;
                    MaxQty0 = decimal.Parse(QP0[SelIndex0].ToString().Trim().Split(' ')[0]);
                    SUnits0 = QP0[SelIndex0].ToString().Trim().Split(' ')[1];
                    if (SUnits0.Trim() == Units0.Trim())
                        UnitsMatch0 = true;
                }
                if ((PI0 == PIY0[SelIndex0].ToString().Trim()) && !UnitsMatch0) {
                    if (QY0[SelIndex0].ToString().Trim().ToUpper().IndexOf("NO LIMIT") != -1)
                        return true;
                    MaxQty0 = decimal.Parse(QY0[SelIndex0].ToString().Trim().Split(' ')[0]);
                    SUnits0 = QY0[SelIndex0].ToString().Trim().Split(' ')[1];
                    if (SUnits0.Trim() == Units0.Trim())
                        UnitsMatch0 = true;
                }
                if ((PI0 == PIC0[SelIndex0].ToString().Trim()) && !UnitsMatch0) {
                    if (QC0[SelIndex0].ToString().Trim().ToUpper().IndexOf("NO LIMIT") != -1)
                        return true;
                    MaxQty0 = decimal.Parse(QC0[SelIndex0].ToString().Trim().Split(' ')[0]);
                    SUnits0 = QC0[SelIndex0].ToString().Trim().Split(' ')[1];
                    if (SUnits0.Trim() == Units0.Trim())
                        UnitsMatch0 = true;
                }
                // A list entry reading "SEE " followed by PI0 lets any quantity pass when no unit
                // matched. The entry is upper-cased before the search, so this only finds a PI0
                // with no lower-case letters.
                if ((PIP0[SelIndex0].ToString().Trim().ToUpper().IndexOf("SEE " + PI0) != -1) ||
                    (PIY0[SelIndex0].ToString().Trim().ToUpper().IndexOf("SEE " + PI0) != -1) ||
                    (PIC0[SelIndex0].ToString().Trim().ToUpper().IndexOf("SEE " + PI0) != -1)) {
                    if (!UnitsMatch0)
                        return true;
                }
                // If PI0 matched no list and no "SEE" entry refers to it, MaxQty0 is still 0, so
                // any positive Qty0 gives false.
                if (Qty0 > MaxQty0)
                    return false;
            }
            catch (System.Exception eFail) {
                eFail.ToString();
            }

            return true;
        }

        /// <summary>
        /// Selects the position for PGS0, then takes the quantity text of the matching instruction.
        /// Later lists win, so a PI0 equal to both the PIP0 and the PIC0 entry gets the QC0 text.
        /// The result is everything after the first space, so "10 kg G" gives "kg G". With no match
        /// the result is empty, and a text without a space comes back whole.
        /// </summary>
        public string UnitForPI(string PI0, string PGS0) {
            SetPGIndex(PGS0);
            string S0 = "";
            if (PI0.Trim() == PIP0[SelIndex0].ToString().Trim()) {
                S0 = QP0[SelIndex0].ToString().Trim();
            }
            if (PI0.Trim() == PIY0[SelIndex0].ToString().Trim()) {
                S0 = QY0[SelIndex0].ToString().Trim();
            }
            if (PI0.Trim() == PIC0[SelIndex0].ToString().Trim()) {
                S0 = QC0[SelIndex0].ToString().Trim();
            }
            if (S0.Trim().Length > 0) {
                if (S0.Trim().IndexOf(" ") != -1) {
                    S0 = S0.Trim().Substring(S0.Trim().IndexOf(" ") + 1);
                }
            }
            return S0;
        }

        /// <summary>
        /// Uses the current SelIndex0 and returns the whole quantity text, such as "5 L", from the
        /// first branch whose unit equals Units0, or "No Limit" when that branch's text says so.
        /// The cargo-only check skips only the PassCargo branch.
        /// </summary>
        public string MaxQuantityForPI(string PI0, string Units0, bool Max0, bool IsCargoOnly0) {
            string S0 = "";
            bool IsPassCargoOnly = false;
            try {
                if (IsCargoOnly0 && PIP0[SelIndex0].ToString().Trim() == PIC0[SelIndex0].ToString().Trim())
                    IsPassCargoOnly = true;
            }
            catch (System.Exception eFail) {
                eFail.ToString();
            }

            try {
                if ((PI0 == PIP0[SelIndex0].ToString().Trim()) && !IsPassCargoOnly) {
                    if (QP0[SelIndex0].ToString().Trim().ToUpper().IndexOf("NO LIMIT") != -1)
                        return "No Limit";
                    S0 = QP0[SelIndex0].ToString().Trim().Split(' ')[1];
                    if (S0.Trim() == Units0.Trim())
                        return QP0[SelIndex0].ToString().Trim();
                }
                if ((PI0 == PIY0[SelIndex0].ToString().Trim())) {
                    if (QY0[SelIndex0].ToString().Trim().ToUpper().IndexOf("NO LIMIT") != -1)
                        return "No Limit";
                    S0 = QY0[SelIndex0].ToString().Trim().Split(' ')[1];
                    if (S0.Trim() == Units0.Trim())
                        return QY0[SelIndex0].ToString().Trim();
                }
                if ((PI0 == PIC0[SelIndex0].ToString().Trim())) {
                    if (QC0[SelIndex0].ToString().Trim().ToUpper().IndexOf("NO LIMIT") != -1)
                        return "No Limit";
                    S0 = QC0[SelIndex0].ToString().Trim().Split(' ')[1];
                    if (S0.Trim() == Units0.Trim())
                        return QC0[SelIndex0].ToString().Trim();
                }
            }
            catch (System.Exception eFail) {
                eFail.ToString();
            }

            // Reached when no branch returned, including after a caught exception, and gives the
            // CargoOnly quantity text at the index.
            return QC0[SelIndex0].ToString().Trim();
        }

        /// <summary>
        /// Sets the position from PGS0 and returns the number from the first matching instruction's
        /// quantity, checking PassCargo, then Limited, then CargoOnly; "10 kg" gives 10. PassCargo
        /// is skipped, as in IsValidQuantityForPI, when cargo-only is asked for and both texts
        /// agree. 0 stands both for "No Limit" and for no match. The parsing here is not inside a
        /// try, so a quantity whose first word is not a number throws.
        /// </summary>
        public decimal MaxQuantityForPI(string PI0, string PGS0, bool IsCargoOnly0) {
            SetPGIndex(PGS0);
            bool IsPassCargoOnly = false;
            try {
                if (IsCargoOnly0 && PIP0[SelIndex0].ToString().Trim() == PIC0[SelIndex0].ToString().Trim())
                    IsPassCargoOnly = true;
            }
            catch (System.Exception eFail) {
                eFail.ToString();
            }

            if (PI0.Trim() == PIP0[SelIndex0].ToString().Trim() && !IsPassCargoOnly) {
                if (QP0[SelIndex0].ToString().Trim().ToUpper().IndexOf("NO LIMIT") != -1)
                    return 0;
                return decimal.Parse(QP0[SelIndex0].ToString().Trim().Split(' ')[0]);
            }
            if (PI0.Trim() == PIY0[SelIndex0].ToString().Trim()) {
                if (QY0[SelIndex0].ToString().Trim().ToUpper().IndexOf("NO LIMIT") != -1)
                    return 0;
                return decimal.Parse(QY0[SelIndex0].ToString().Trim().Split(' ')[0]);
            }
            if (PI0.Trim() == PIC0[SelIndex0].ToString().Trim()) {
                if (QC0[SelIndex0].ToString().Trim().ToUpper().IndexOf("NO LIMIT") != -1)
                    return 0;
                return decimal.Parse(QC0[SelIndex0].ToString().Trim().Split(' ')[0]);
            }
            return 0;
        }

        /// <summary>
        /// This and the next two methods look up the position themselves without changing SelIndex0
        /// and return the leading number of their own kind's quantity. "No Limit", an unparsable
        /// number and an out-of-range position all give 0.
        /// </summary>
        public decimal MaxQuantityForPIPassCargo(string PGS0) {
            int I0 = GetPGIndex(PGS0);
            try {
                return decimal.Parse(QP0[I0].ToString().Trim().Split(' ')[0]);
            }
            catch (System.Exception eFail) {
                eFail.ToString();
            }
            return 0;
        }

        public decimal MaxQuantityForPILimited(string PGS0) {
            int I0 = GetPGIndex(PGS0);
            try {
                return decimal.Parse(QY0[I0].ToString().Trim().Split(' ')[0]);
            }
            catch (System.Exception eFail) {
                eFail.ToString();
            }
            return 0;
        }

        public decimal MaxQuantityForPICargoOnly(string PGS0) {
            int I0 = GetPGIndex(PGS0);
            try {
                return decimal.Parse(QC0[I0].ToString().Trim().Split(' ')[0]);
            }
            catch (System.Exception eFail) {
                eFail.ToString();
            }
            return 0;
        }

        /// <summary>
        /// Returns the unparsed quantity text for the first list whose instruction equals PI0, or
        /// an empty string when none does.
        /// </summary>
        public string MaxQuantityForPIPrint(string PI0, string PGS0) {
            SetPGIndex(PGS0);
            if (PI0.Trim() == PIP0[SelIndex0].ToString().Trim()) {
                return QP0[SelIndex0].ToString().Trim();
            }
            if (PI0.Trim() == PIY0[SelIndex0].ToString().Trim()) {
                return QY0[SelIndex0].ToString().Trim();
            }
            if (PI0.Trim() == PIC0[SelIndex0].ToString().Trim()) {
                return QC0[SelIndex0].ToString().Trim();
            }
            return "";
        }

        /// <summary>
        /// Like the numeric versions but returns the raw text, and gives "NA" when the position is
        /// past the list's end.
        /// </summary>
        public string MaxQuantityForPIPassCargoPrint(string PGS0) {
            int I0 = GetPGIndex(PGS0);
            try {
                return QP0[I0].ToString().Trim();
            }
            catch (System.Exception eFail) {
                eFail.ToString();
            }
            return "NA";
        }

        public string MaxQuantityForPILimitedPrint(string PGS0) {
            int I0 = GetPGIndex(PGS0);
            try {
                return QY0[I0].ToString().Trim();
            }
            catch (System.Exception eFail) {
                eFail.ToString();
            }
            return "NA";
        }

        public string MaxQuantityForPICargoOnlyPrint(string PGS0) {
            int I0 = GetPGIndex(PGS0);
            try {
                return QC0[I0].ToString().Trim();
            }
            catch (System.Exception eFail) {
                eFail.ToString();
            }
            return "NA";
        }

        /// <summary>
        /// Gives this kind's instruction at the position, with a "SEE " reference reduced to its
        /// second word as in GetPIList. The list read here has no try around it, so an empty list
        /// makes it throw.
        /// </summary>
        public string GetPIPassCargo(string PGS0) {
            int I0 = GetPGIndex(PGS0);
            if (PIP0[I0].ToString().Trim().ToUpper().IndexOf("SEE ") != -1) {
                return PIP0[I0].ToString().Trim().Split(' ')[1];
            }
            return PIP0[I0].ToString().Trim();
        }

        public string GetPILimited(string PGS0) {
            int I0 = GetPGIndex(PGS0);
            if (PIY0[I0].ToString().Trim().ToUpper().IndexOf("SEE ") != -1) {
                return PIY0[I0].ToString().Trim().Split(' ')[1];
            }
            return PIY0[I0].ToString().Trim();
        }

        public string GetPICargoOnly(string PGS0) {
            int I0 = GetPGIndex(PGS0);
            if (PIC0[I0].ToString().Trim().ToUpper().IndexOf("SEE ") != -1) {
                return PIC0[I0].ToString().Trim().Split(' ')[1];
            }
            return PIC0[I0].ToString().Trim();
        }

        /// <summary>
        /// Matches the trimmed PGS0 exactly and case-sensitively against the stored values. A blank
        /// or unmatched value selects position 0, so an unknown group uses the first entry.
        /// </summary>
        public void SetPGIndex(string PGS0) {
            SelIndex0 = 0;
            if (PGS0.Trim() == "") {
                SelIndex0 = 0;
                return;
            }
            for (int Q = 0; Q < this.PG0.Count; Q++) {
                if (PGS0.Trim() == (string)this.PG0[Q]) {
                    SelIndex0 = Q;
                    return;
                }
            }
        }

        /// <summary>
        /// Same lookup as SetPGIndex, but it returns the position and leaves SelIndex0 unchanged.
        /// </summary>
        public int GetPGIndex(string PGS0) {
            if (PGS0.Trim() == "") {
                return 0;
            }
            for (int Q = 0; Q < this.PG0.Count; Q++) {
                if (PGS0.Trim() == (string)this.PG0[Q]) {
                    return Q;
                }
            }
            return 0;
        }

        /// <summary>
        /// Stores the position as given, with no range check; the list reads at that position
        /// happen later.
        /// </summary>
        public void SetPGIndex(int I0) {
            SelIndex0 = I0;
        }
    }
}

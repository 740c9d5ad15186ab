/*
 * Holds one shipping declaration of a given type in memory. Its parts are a header read from the
 * DType0 + "Parent" table, a list of DChild entries from DType0 + "Child" with their PSNOptions
 * rows, and the DAllInOne and DOverPack groups those entries can belong to. A constructor or
 * ChangeRecord opens DEC.db3, reads the header, children, all-in-ones and overpacks in that order,
 * then closes the connection; children come first because the group readers set each child's
 * in-memory group EntryID. After loading, callers read and change the state through getters,
 * setters, UpdateParentValues and the Add/Remove/Delete methods, none of which write to the
 * database. The class also builds DataTables for grids and pickers, and sums each all-in-one's
 * quantity ratios against DGL packing-instruction limits.
 */
using System.Data;
using GARDATRA;

namespace DECMaster
{
    public class DParent
    {
        /// <summary>
        /// Database access object. Each loading method creates a new one, opens DEC.db3, reads and
        /// closes it again. The private Read methods use it without opening it, so they are only
        /// called between SetConnection().Open() and CloseConnection().
        /// </summary>
        IXTADORDatabaseSQLite GARDATRA0;
        /// <summary>
        /// Table-name prefix: queries go to DType0 plus "Parent", "Child", "PSNOptions", "AllInOne"
        /// or "OverPack", and the grid DataTables are named after it.
        /// </summary>
        string DType0;
        /// <summary>
        /// Current declaration id kept as text. "0" means no stored record is loaded, and the
        /// parent and child readers return without querying for it. Any other value must parse as
        /// an integer, or int.Parse in ReadParentValues throws.
        /// </summary>
        string DecID0;
        /// <summary>
        /// The first constructor fills this from MAX(DecId)+1 over DeclarationsParent; the second
        /// constructor sets it to the DecID it was given.
        /// </summary>
        string NextDecID0;
        string UserID0;
        string IATAVer0;
        string ShipperName0;
        string WaybillNum0;
        string ShipRefNum0;
        string Consignee0;
        string DepartAirport0;
        string DestAirport0;
        bool CargoCheck0;
        bool RadioCheck0;
        /// <summary>
        /// DChild entries in load or add order. Removed entries stay in the list with their removal
        /// flag set and EntryID 0, so counts and positions include them.
        /// </summary>
        System.Collections.ArrayList DGEntries;
        /// <summary>
        /// DAllInOne groups. A child points at one by database id (GetAllInOneID) and, once linked
        /// in memory, by EntryID (GetAllInOneEntryID).
        /// </summary>
        System.Collections.ArrayList DAllInOnes0;
        /// <summary>
        /// DOverPack groups, linked to children by OID on load and by EntryID in memory, like the
        /// all-in-ones.
        /// </summary>
        System.Collections.ArrayList DOverPacks0;
        /// <summary>
        /// A position in DGEntries, not an EntryID. Nothing here keeps it in range when the list
        /// changes.
        /// </summary>
        int SelectedDGEntry0;
        bool SROPCheck0;
        string SROPCheckIDs0;
        bool SROPSampleCheck0;
        string SROPSampleIDs0;
        bool OxyGen0;
        bool InfectiousCheck0;
        bool Firework0;
        string FireworkRef0;
        bool Viscous0;
        string ViscousID0;
        bool Lith1B0;
        string ContactName0;
        string ContactPhone0;
        bool ICAOCheck0;
        string EmergencyContactNum0;
        string Name0;
        System.DateTime DateFiled0;
        bool PurgeFlag0;
        bool CustomTextFlag0;
        string CustomText0;
        bool InternationalDateCheck0;
        /// <summary>
        /// Every parent row of this user and DType, newest DateFiled first. The GetMainList methods
        /// sort copies of these rows and do not query the database.
        /// </summary>
        DataTable DTParent0;

        /// <summary>
        /// Opens the newest declaration of the user, or a blank one if the user has none, and
        /// records the next free id.
        /// </summary>
        public DParent(string DType, string UserID)
        {
            DType0 = DType;
            DecID0 = "0";
            NextDecID0 = "0";
            UserID0 = UserID;
            IATAVer0 = DSettings.CurrentIATAVer0;

            DGEntries = new System.Collections.ArrayList();
            DAllInOnes0 = new System.Collections.ArrayList();
            DOverPacks0 = new System.Collections.ArrayList();
            SelectedDGEntry0 = 0;
            // Defaults are set before the load, so a user with no stored declarations still gets
            // empty strings, false flags and today's date.
            SetDefaultValues();

            GARDATRA0 = new IXTADORDatabaseSQLite(DType0 + "Child");
            GARDATRA0.SetConnection("Data Source=DEC.db3;").Open();

            // SqlNumber throws FormatException if UserID is not an integer, so the constructor
            // fails before any rows are read.
            string SQLQuery = "SELECT * FROM " + DType0 + "Parent WHERE UserID=" + SqlNumber(UserID) + " ORDER BY DateFiled DESC";
            DTParent0 = GARDATRA0.GetDataSet(SQLQuery).Tables[0];
            // The next id always comes from the DeclarationsParent table, whatever DType0 is. The
            // column name passed to Return1Record matches the text of the select expression.
            SQLQuery = "SELECT MAX(DecId)+1 FROM DeclarationsParent";
            NextDecID0 = GARDATRA0.Return1Record(SQLQuery, "MAX(DecID)+1");

            //Get latest RecordID if exist
            if (DTParent0.Rows.Count > 0)
            {
                // Rows are ordered by DateFiled descending, so row 0 is the most recently filed
                // declaration and becomes the current one.
                DecID0 = DTParent0.Rows[0]["DecID"].ToString();
                ReadParentValues();
                ReadChildValues();
                // If the group readers ran before ReadChildValues, no child would receive a group
                // EntryID. The Q value sums, which match children on that EntryID, would then stay
                // at zero.
                ReadAllInOne();
                ReadOverPack();
            }

            GARDATRA0.CloseConnection();
        }

        /// <summary>
        /// Opens a given declaration. Unlike the first constructor it does not look up a next id;
        /// NextDecID0 simply takes the given DecID. DecID must be an integer string, or
        /// ReadParentValues throws.
        /// </summary>
        public DParent(string DType, string UserID, string DecID)
        {
            DType0 = DType;
            DecID0 = DecID;
            NextDecID0 = DecID;
            UserID0 = UserID;
            IATAVer0 = DSettings.CurrentIATAVer0;

            DGEntries = new System.Collections.ArrayList();
            DAllInOnes0 = new System.Collections.ArrayList();
            DOverPacks0 = new System.Collections.ArrayList();
            SelectedDGEntry0 = 0;

            GARDATRA0 = new IXTADORDatabaseSQLite(DType0 + "Child");
            GARDATRA0.SetConnection("Data Source=DEC.db3;").Open();

            // The user's full list is still loaded, so the GetMainList pickers work after this
            // constructor too.
            string SQLQuery = "SELECT * FROM " + DType0 + "Parent WHERE UserID=" + SqlNumber(UserID) + " ORDER BY DateFiled DESC";
            DTParent0 = GARDATRA0.GetDataSet(SQLQuery).Tables[0];

            // As in the other constructor: ReadParentValues leaves the fields as they are for
            // DecID 0 or a missing row.
            SetDefaultValues();
            ReadParentValues();
            ReadChildValues();
            ReadAllInOne();
            ReadOverPack();

            GARDATRA0.CloseConnection();
        }

        // Used mainly after Adding a new DEC
        public void UpdateParentTable()
        {
            // Only the list of parent rows is refreshed; the current declaration's fields,
            // children and groups stay as they are.
            GARDATRA0 = new IXTADORDatabaseSQLite(DType0 + "Child");
            GARDATRA0.SetConnection("Data Source=DEC.db3;").Open();

            string SQLQuery = "SELECT * FROM " + DType0 + "Parent WHERE UserID=" + SqlNumber(UserID0) + " ORDER BY DateFiled DESC";
            DTParent0 = GARDATRA0.GetDataSet(SQLQuery).Tables[0];

            GARDATRA0.CloseConnection();
        }

        public void Reset()
        {
            SetDefaultValues();
        }

        /// <summary>
        /// Round-trips the value through long so that only a canonical integer enters the SQL text:
        /// " 042" becomes "42" and "-7" stays "-7". Non-numeric text throws FormatException, and
        /// values beyond the long range throw OverflowException.
        /// </summary>
        private static string SqlNumber(string Value0)
        {
            return long.Parse(Value0, System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// DecID "0" clears everything to a blank declaration without touching the database. Any
        /// other id reloads the header, children, all-in-ones and overpacks in that order. No
        /// SetDefaultValues call comes before that reload, so if no parent row has the id, the
        /// header keeps the previous record's values.
        /// </summary>
        public void ChangeRecord(string DecID)
        {
            DecID0 = DecID;

            if (DecID == "0")
            {
                // New lists are created rather than cleared, so a list obtained earlier through
                // GetDGEntryArray or the other array getters still holds the old entries.
                DGEntries = new System.Collections.ArrayList();
                DAllInOnes0 = new System.Collections.ArrayList();
                DOverPacks0 = new System.Collections.ArrayList();
                SelectedDGEntry0 = 0;
                Reset();
            }
            else
            {
                GARDATRA0 = new IXTADORDatabaseSQLite(DType0 + "Child");
                GARDATRA0.SetConnection("Data Source=DEC.db3;").Open();
                ReadParentValues();
                ReadChildValues();
                ReadAllInOne();
                ReadOverPack();
                GARDATRA0.CloseConnection();
            }
        }

        /// <summary>
        /// Resets the header to a blank declaration dated today, with the time part dropped by
        /// .Date, and with the current IATA version setting. The child, all-in-one and overpack
        /// lists are not touched here.
        /// </summary>
        private void SetDefaultValues()
        {
            IATAVer0 = DSettings.CurrentIATAVer0;
            ShipperName0 = "";
            WaybillNum0 = "";
            ShipRefNum0 = "";
            Consignee0 = "";
            DepartAirport0 = "";
            DestAirport0 = "";
            CargoCheck0 = false;
            RadioCheck0 = false;

            SROPCheck0 = false;
            SROPCheckIDs0 = "";
            SROPSampleCheck0 = false;
            SROPSampleIDs0 = "";
            InfectiousCheck0 = false;
            Viscous0 = false;
            ViscousID0 = "";
            Firework0 = false;
            FireworkRef0 = "";
            ContactName0 = "";
            ContactPhone0 = "";
            ICAOCheck0 = false;
            EmergencyContactNum0 = "";
            Name0 = "";
            DateFiled0 = System.DateTime.Now.Date;
            PurgeFlag0 = false;
            CustomTextFlag0 = false;
            CustomText0 = "";
            InternationalDateCheck0 = false;
        }

        /// <summary>
        /// Copies the single parent row for DecID0 into the fields, trimming every text value.
        /// Integer flag columns become bools through Convert.ToBoolean(int): "0" gives false and
        /// any other integer, such as "1" or "2", gives true, while empty or non-numeric text
        /// throws FormatException. DateFiled is parsed with DateTime.Parse under the current
        /// culture.
        /// </summary>
        private void ReadParentValues()
        {
            if (int.Parse(DecID0) == 0) { return; }
            string SQLQuery = "SELECT * FROM " + DType0 + "Parent WHERE DecID=" + SqlNumber(DecID0);
            DataTable DT3 = GARDATRA0.GetDataSet(SQLQuery).Tables[0];
            if (DT3.Rows.Count == 0) { return; }

            IATAVer0 = DT3.Rows[0]["IATAVer"].ToString().Trim();
            ShipperName0 = DT3.Rows[0]["ShipperName"].ToString().Trim();
            WaybillNum0 = DT3.Rows[0]["WaybillNum"].ToString().Trim();
            ShipRefNum0 = DT3.Rows[0]["ShipRefNum"].ToString().Trim();
            Consignee0 = DT3.Rows[0]["Consignee"].ToString().Trim();
            DepartAirport0 = DT3.Rows[0]["DepartAirport"].ToString().Trim();
            DestAirport0 = DT3.Rows[0]["DestAirport"].ToString().Trim();
            CargoCheck0 = System.Convert.ToBoolean(int.Parse(DT3.Rows[0]["CargoCheck"].ToString().Trim()));
            RadioCheck0 = System.Convert.ToBoolean(int.Parse(DT3.Rows[0]["RadioCheck"].ToString().Trim()));

            SROPCheck0 = System.Convert.ToBoolean(int.Parse(DT3.Rows[0]["SROPCheck"].ToString().Trim()));
            SROPCheckIDs0 = DT3.Rows[0]["SROPCheckIDs"].ToString().Trim();
            SROPSampleCheck0 = System.Convert.ToBoolean(int.Parse(DT3.Rows[0]["SROPSampleCheck"].ToString().Trim()));
            SROPSampleIDs0 = DT3.Rows[0]["SROPSampleIDs"].ToString().Trim();
            OxyGen0 = System.Convert.ToBoolean(int.Parse(DT3.Rows[0]["OxyGenCheck"].ToString().Trim()));
            InfectiousCheck0 = System.Convert.ToBoolean(int.Parse(DT3.Rows[0]["InfectiousCheck"].ToString().Trim()));
            Firework0 = System.Convert.ToBoolean(int.Parse(DT3.Rows[0]["FireworkCheck"].ToString().Trim()));
            FireworkRef0 = DT3.Rows[0]["FireworkRef"].ToString().Trim();
            Viscous0 = System.Convert.ToBoolean(int.Parse(DT3.Rows[0]["ViscousFlammCheck"].ToString().Trim()));
            ViscousID0 = DT3.Rows[0]["ViscousFlammID"].ToString().Trim();
            Lith1B0 = System.Convert.ToBoolean(int.Parse(DT3.Rows[0]["Lith1BCheck"].ToString().Trim()));
            ContactName0 = DT3.Rows[0]["ContactName"].ToString().Trim();
            ContactPhone0 = DT3.Rows[0]["ContactPhone"].ToString().Trim();
            ICAOCheck0 = System.Convert.ToBoolean(int.Parse(DT3.Rows[0]["ICAOCheck"].ToString().Trim()));
            EmergencyContactNum0 = DT3.Rows[0]["EmergencyContactNum"].ToString().Trim();
            // The NameTitle column fills Name0, which GetName and GetNameTitlePrint return.
            Name0 = DT3.Rows[0]["NameTitle"].ToString().Trim();
            DateFiled0 = System.DateTime.Parse(DT3.Rows[0]["DateFiled"].ToString().Trim());
            PurgeFlag0 = System.Convert.ToBoolean(int.Parse(DT3.Rows[0]["PurgeFlag"].ToString().Trim()));
            CustomTextFlag0 = System.Convert.ToBoolean(int.Parse(DT3.Rows[0]["CustomTextFlag"].ToString().Trim()));
            CustomText0 = DT3.Rows[0]["CustomText"].ToString().Trim();
            InternationalDateCheck0 = System.Convert.ToBoolean(int.Parse(DT3.Rows[0]["InternationalDateCheck"].ToString().Trim()));
        }

        /// <summary>
        /// Rebuilds DGEntries from the child rows of DecID0, one DChild per row in the order the
        /// query returns them. EntryIDs are numbered 1, 2, 3 by that position. For each child a
        /// second query fetches PSNOptions rows by RecordID, and the first one, if any, is applied.
        /// When DecID0 is 0 the method returns before clearing, so the list stays as it was.
        /// </summary>
        private void ReadChildValues()
        {
            if (int.Parse(DecID0) == 0) { return; }
            string SQLQuery = "SELECT * FROM " + DType0 + "Child WHERE DecID=" + SqlNumber(DecID0);
            DataTable DT3 = GARDATRA0.GetDataSet(SQLQuery).Tables[0];

            DGEntries.Clear();
            for (int i = 0; i < DT3.Rows.Count; i++)
            {
                SQLQuery = "SELECT * FROM " + DType0 + "PSNOptions WHERE RecordID=" + DT3.Rows[i]["RecordID"].ToString();
                DataTable DT4 = GARDATRA0.GetDataSet(SQLQuery).Tables[0];
                DChild DChild0 = new DChild(DT3.Rows[i]);
                DChild0.SetEntryID(i + 1);
                if (DT4.Rows.Count > 0) { DChild0.SetPSNOptions(DT4.Rows[0]); }
                DGEntries.Add(DChild0);
            }
        }

        /// <summary>
        /// Appends the all-in-ones whose AllInOneID is in ARL0, without clearing DAllInOnes0, and
        /// numbers the appended ones from 1 by result position. For ARL0 {5, 9} and DType0 "X" the
        /// query is: SELECT * FROM XAllInOne WHERE AllInOneID=5 OR AllInOneID=9;
        /// </summary>
        private void ReadAllInOne(System.Collections.ArrayList ARL0)
        {
            // An empty list returns early; without this check the query text would end in
            // "WHERE;".
            if (ARL0.Count == 0) { return; }
            System.Text.StringBuilder SQLQuery = new System.Text.StringBuilder("SELECT * FROM " + DType0 + "AllInOne WHERE");
            for (int i = 0; i < ARL0.Count; i++)
            {
                if (i != 0)
                {
                    SQLQuery.Append(" OR");
                }
                SQLQuery.Append(" AllInOneID=" + SqlNumber(ARL0[i].ToString()) + "");
            }
            SQLQuery.Append(";");

            DataTable DT3 = GARDATRA0.GetDataSet(SQLQuery.ToString()).Tables[0];
            for (int i = 0; i < DT3.Rows.Count; i++)
            {
                DAllInOne DAllInOne0 = new DAllInOne(DT3.Rows[i]);
                DAllInOne0.SetEntryID(i + 1);
                DAllInOnes0.Add(DAllInOne0);

                // Find the child record paired with the AIO
                foreach (DChild currChild in DGEntries)
                {
                    // Each id is passed through SqlNumber, so a non-integer element of ARL0 throws
                    // before any query runs. The linking below works the same way as in the
                    // parameterless ReadAllInOne.
                    if (currChild.GetAllInOneID() != "0" && currChild.GetAllInOneID() == DAllInOne0.GetAllInOneID())
                    {
                        currChild.SetAllInOneEntryID(DAllInOne0.GetEntryID());
                    }
                }
            }
        }

        /// <summary>
        /// Overpack counterpart of the list overload above: the query is keyed on OID against the
        /// OverPack table, and results are appended without clearing.
        /// </summary>
        private void ReadOverPack(System.Collections.ArrayList ARL0)
        {
            if (ARL0.Count == 0) { return; }
            System.Text.StringBuilder SQLQuery = new System.Text.StringBuilder("SELECT * FROM " + DType0 + "OverPack WHERE");
            for (int i = 0; i < ARL0.Count; i++)
            {
                if (i != 0)
                {
                    SQLQuery.Append(" OR");
                }
                SQLQuery.Append(" OID=" + SqlNumber(ARL0[i].ToString()) + "");
            }
            SQLQuery.Append(";");

            DataTable DT3 = GARDATRA0.GetDataSet(SQLQuery.ToString()).Tables[0];
            for (int i = 0; i < DT3.Rows.Count; i++)
            {
                DOverPack DOverPack0 = new DOverPack(DT3.Rows[i]);
                DOverPack0.SetEntryID(i + 1);
                DOverPacks0.Add(DOverPack0);

                // Find paired child record
                foreach (DChild currChild in DGEntries)
                {
                    if (currChild.GetOverPackID() != "0" && currChild.GetOverPackID() == DOverPack0.GetOID())
                    {
                        currChild.SetOverPackEntryID(DOverPack0.GetEntryID());
                    }
                }
            }
        }

        /// <summary>
        /// Replaces DAllInOnes0 with the groups stored for DecID0, numbering them 1..n by result
        /// position. Unlike ReadChildValues it has no early return for DecID 0; the query simply
        /// runs with DecID=0.
        /// </summary>
        private void ReadAllInOne()
        {
            DAllInOnes0.Clear();
            string SQLQuery = "SELECT * FROM " + DType0 + "AllInOne WHERE DecID=" + SqlNumber(DecID0) + ";";
            DataTable DT3 = GARDATRA0.GetDataSet(SQLQuery).Tables[0];
            for (int i = 0; i < DT3.Rows.Count; i++)
            {
                DAllInOne DAllInOne0 = new DAllInOne(DT3.Rows[i]);
                DAllInOne0.SetEntryID(i + 1);
                DAllInOnes0.Add(DAllInOne0);

                // Find the child record paired with the AIO
                foreach (DChild currChild in DGEntries)
                {
                    // A child AllInOneID of "0" means no group, so it is skipped even if a group
                    // also carries "0". On a match the group's in-memory EntryID is copied onto
                    // the child. GetAllInOneName, the Q value sums and the grid picker values then
                    // use that EntryID.
                    if (currChild.GetAllInOneID() != "0" && currChild.GetAllInOneID() == DAllInOne0.GetAllInOneID())
                    {
                        currChild.SetAllInOneEntryID(DAllInOne0.GetEntryID());
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of the parameterless ReadAllInOne for overpacks: it clears, reloads by DecID,
        /// numbers from 1 and links each child whose OverPackID equals the group's OID.
        /// </summary>
        private void ReadOverPack()
        {
            DOverPacks0.Clear();
            string SQLQuery = "SELECT * FROM " + DType0 + "OverPack WHERE DecID=" + SqlNumber(DecID0) + ";";
            DataTable DT3 = GARDATRA0.GetDataSet(SQLQuery).Tables[0];
            for (int i = 0; i < DT3.Rows.Count; i++)
            {
                DOverPack DOverPack0 = new DOverPack(DT3.Rows[i]);
                DOverPack0.SetEntryID(i + 1);
                DOverPacks0.Add(DOverPack0);

                // Find paired child record
                foreach (DChild currChild in DGEntries)
                {
                    if (currChild.GetOverPackID() != "0" && currChild.GetOverPackID() == DOverPack0.GetOID())
                    {
                        currChild.SetOverPackEntryID(DOverPack0.GetEntryID());
                    }
                }
            }
        }

        /// <summary>
        /// Copies the header from the two edit forms into the fields; nothing is written to the
        /// database here. IATAVer0 is set to the current setting. The firework, viscous, Lith1B,
        /// oxygen, contact name and contact phone fields are not read from the forms and keep their
        /// current values.
        /// </summary>
        public void UpdateParentValues(DecEdit1 DE1, DecEdit3 DE3)
        {
            IATAVer0 = DSettings.CurrentIATAVer0;
            // Line breaks become a bare "-" here, whereas SetShipper and SetConsignee use " - ".
            // GetShipperRaw and GetConsigneeRaw only turn " - " back into line breaks.
            ShipperName0 = DE1.TShipper0.Text.Replace(System.Environment.NewLine, "-").Trim();
            WaybillNum0 = DE1.TAirWaybill0.Text.Trim();
            ShipRefNum0 = DE1.TShipRefNum0.Text.Trim();
            Consignee0 = DE1.TConsignee0.Text.Replace(System.Environment.NewLine, "-").Trim();
            DepartAirport0 = DE1.TDepartAir0.Text.Trim();
            DestAirport0 = DE1.TDestAir0.Text.Trim();
            // SelectedIndex 0 gives false and any other index gives true, including -1 when
            // nothing is selected.
            CargoCheck0 = System.Convert.ToBoolean(DE1.CBCargoOnly0.SelectedIndex);
            RadioCheck0 = System.Convert.ToBoolean(DE1.CBRadio0.SelectedIndex);

            SROPCheck0 = DE3.DAP0.CBSROP0.Checked;
            SROPCheckIDs0 = DE3.DAP0.TSROP0.Text.Trim();
            SROPSampleCheck0 = DE3.DAP0.CBSROPSample0.Checked;
            SROPSampleIDs0 = DE3.DAP0.TSROPSample0.Text.Trim();

            // The infectious flag comes from the entries, meaning any non-removed class 6.2 child,
            // not from a form control.
            InfectiousCheck0 = GetInfectiousSubstanceFlag();

            ICAOCheck0 = DE3.CBICAO0.Checked;
            EmergencyContactNum0 = DE3.TEmergencyContactNum0.Text.Trim();
            Name0 = DE3.TName0.Text.Trim();
            DateFiled0 = DE3.MCDate0.Value;
            // Saving the forms through this method clears the purge flag.
            PurgeFlag0 = false;
            // Custom text counts only when no SROP, SROP sample or ICAO box is ticked. With ICAO
            // ticked and text "abc" the flag is false, yet CustomText0 still keeps "abc".
            if (SROPCheck0 == false && SROPSampleCheck0 == false && ICAOCheck0 == false && DE3.TCustom0.Text.Trim().Length > 0)
            {
                CustomTextFlag0 = true;
            }
            else
            {
                CustomTextFlag0 = false;
            }
            CustomText0 = DE3.TCustom0.Text.Trim();
            InternationalDateCheck0 = DE3.CBInternationalDate0.Checked;
        }

        /// <summary>
        /// Appends DC0 and gives it the EntryID one above the last list element's, not the highest
        /// in the list. With EntryIDs 1, 2, 3 the new child gets 4; if the last element was removed
        /// (EntryID 0) it gets 1. Returns the same object, now numbered.
        /// </summary>
        public DChild AddChild(DChild DC0)
        {
            int EntryID
                , AddId
                , MyCount;

            AddId = 1;

            MyCount = DGEntries.Count;

            // Get next id
            if (MyCount > 0)
            {
                DChild myChild = (DChild)DGEntries[MyCount - 1];
                AddId = myChild.GetEntryID() + 1;
            }

            EntryID = AddId;

            DC0.SetEntryID(EntryID);
            DGEntries.Add(DC0);
            return DC0;
        }

        // Remove Child from DGEntries
        public void RemoveChild(int EntryID0)
        {
            foreach (DChild currChild in DGEntries)
            {
                if (currChild.GetEntryID() == EntryID0)
                {
                    currChild.SetRemoval();
                    currChild.SetEntryID(0);
                    currChild.SetAllInOneEntryID(0);
                    currChild.SetOverPackEntryID(0);
                    break;
                }
            }
        }

        /// <summary>
        /// Creates an overpack for the current DecID, gives it the next EntryID and inserts it by
        /// name.
        /// </summary>
        public DOverPack AddOverPack(string OName0, int OQty0, string OIDMarks0, string OPNetQty0)
        {
            DOverPack newDOpr = new DOverPack(DecID0);
            newDOpr.SetOName(OName0);
            newDOpr.SetOQty(OQty0);
            newDOpr.SetOIDMarks(OIDMarks0);
            newDOpr.SetOPNetQty(OPNetQty0);

            DOverPack tempDOpr = null;
            int IdValue = 1;
            bool setValue = false;
            
            // Find the next available id
            for (int i = 0; i < DOverPacks0.Count; i++)
            {
                tempDOpr = (DOverPack)DOverPacks0[i];
                if (tempDOpr.GetEntryID() > 0)
                {
                    setValue = true;
                }
                if (tempDOpr.GetEntryID() > IdValue)
                {
                    IdValue = tempDOpr.GetEntryID();
                }
            }
            // setValue tells "highest EntryID is 1" apart from "no positive EntryID", since both
            // leave IdValue at 1 and only the first adds one. EntryIDs {2, 5} give 6, {1} gives 2,
            // and an empty or all-zero list gives 1.
            if (setValue)
            {
                IdValue = IdValue + 1;
            }
            
            // Find the location between the 'last' and 'first' objects where the current one runs the alphabet
            for (int i = 0; i < DOverPacks0.Count; i++)
            {
                tempDOpr = (DOverPack)DOverPacks0[i];
                // The new overpack goes before the first entry whose name it is greater than or
                // equal to, using culture-sensitive CompareTo, so a list in descending order stays
                // descending. With "Zeta", "Alpha" and a new "Beta", "Beta" lands at index 1. An
                // equal name goes before the existing one, and if every name is greater the new
                // one is appended.
                if (OName0.CompareTo(tempDOpr.GetOName()) >= 0)
                {
                    newDOpr.SetEntryID(IdValue);

                    DOverPacks0.Insert(i, newDOpr);
                    return newDOpr;
                }
            }

            newDOpr.SetEntryID(IdValue);
            DOverPacks0.Add(newDOpr);
            return newDOpr;
        }

        /// <summary>
        /// Uses the same EntryID numbering and name placement as AddOverPack, for all-in-ones.
        /// </summary>
        public DAllInOne AddAllInOne(string AName0, string APkgType0, int AQty0)
        {
            DAllInOne newAI = new DAllInOne(DecID0);
            newAI.SetAName(AName0);
            newAI.SetAPkg(APkgType0);
            newAI.SetAQty(AQty0);

            DAllInOne tempAI = null;
            int IdValue = 1;
            bool setValue = false;

            // Find the next available id
            for (int i = 0; i < DAllInOnes0.Count; i++)
            {
                tempAI = (DAllInOne)DAllInOnes0[i];
                if (tempAI.GetEntryID() > 0)
                {
                    setValue = true;
                }
                if (tempAI.GetEntryID() > IdValue)
                {
                    IdValue = tempAI.GetEntryID();
                }
            }
            if (setValue)
            {
                IdValue = IdValue + 1;
            }

            // Find the location between the 'last' and 'first' objects where the current one runs the alphabet
            for (int i = 0; i < DAllInOnes0.Count; i++)
            {
                tempAI = (DAllInOne)DAllInOnes0[i];
                // Example: with names "M", "C" and a new "C", "C" sorts below "M" and equals the
                // second name, so it is inserted at index 1, ahead of the existing "C".
                if (AName0.CompareTo(tempAI.GetAName()) >= 0)
                {
                    newAI.SetEntryID(IdValue);

                    DAllInOnes0.Insert(i, newAI);
                    return newAI;
                }
            }

            newAI.SetEntryID(IdValue);
            DAllInOnes0.Add(newAI);
            return newAI;
        }

        /// <summary>
        /// Builds a fresh table for the summary grid, one row per non-removed child in list order.
        /// EntryID is the key SetSelectedDGByEntryID uses to find the child again; RecordID is the
        /// database key.
        /// </summary>
        public DataTable GetDataGridChildEntriesMain()
        {
            DataTable DTMC = new DataTable(DType0);
            DTMC.Columns.Add("EntryID", typeof(System.Int32));
            DTMC.Columns.Add("RecordID", typeof(System.String));
            DTMC.Columns.Add("UN/ID", typeof(System.String));
            DTMC.Columns.Add("Proper Shipping Name", typeof(System.String));
            DTMC.Columns.Add("Class/Div", typeof(System.String));

            DChild tempDC;
            DataRow dr;
            foreach (object ARLI0 in this.DGEntries)
            {
                tempDC = (DChild)ARLI0;

                // Skip the Current element if remove flag if is set
                if (tempDC.GetRemoval() == true) { continue; }
                dr = DTMC.NewRow();
                dr["EntryID"] = tempDC.GetEntryID();
                dr["RecordID"] = tempDC.GetRecordID();
                dr["UN/ID"] = tempDC.GetUNID();
                dr["Proper Shipping Name"] = tempDC.GetPSNFormat();
                dr["Class/Div"] = tempDC.GetClassDiv();
                DTMC.Rows.Add(dr);
            }

            return DTMC;
        }

        /// <summary>
        /// Edit-grid version that adds packing, authorization and group columns, matching
        /// GetDefaultDataGridChildEntriesEdit column for column. The OverPack and All In One cells
        /// come from GetOverPackName and GetAllInOneName, so they read "NA" for no group and "none"
        /// for an unnamed one.
        /// </summary>
        public DataTable GetDataGridChildEntriesEdit(DGL DGL0)
        {
            DataTable DTMC = new DataTable(DType0);
            DTMC.Columns.Add("EntryID", typeof(System.Int32));
            DTMC.Columns.Add("RecordID", typeof(System.String));
            DTMC.Columns.Add("UN/ID", typeof(System.String));
            DTMC.Columns.Add("Proper Shipping Name", typeof(System.String));
            DTMC.Columns.Add("Class/Div", typeof(System.String));
            DTMC.Columns.Add("P.G.", typeof(System.String));
            DTMC.Columns.Add("Qty.", typeof(System.String));
            DTMC.Columns.Add("Type of Packing", typeof(System.String));
            DTMC.Columns.Add("P.I.", typeof(System.String));
            DTMC.Columns.Add("Authorization", typeof(System.String));
            DTMC.Columns.Add("OverPack", typeof(System.String));
            DTMC.Columns.Add("All In One", typeof(System.String));

            DChild tempDC;
            DataRow dr;
            foreach (object ARLI0 in this.DGEntries)
            {
                tempDC = (DChild)ARLI0;

                // Skip the Current element if remove flag if is set
                if (tempDC.GetRemoval() == true) { continue; }
                dr = DTMC.NewRow();
                dr["EntryID"] = tempDC.GetEntryID();
                dr["RecordID"] = tempDC.GetRecordID();
                dr["UN/ID"] = tempDC.GetUNID();
                // The proper shipping name and packing type cells get two leading spaces; the
                // other text cells do not.
                dr["Proper Shipping Name"] = "  " + tempDC.GetPSNFormat();
                dr["Class/Div"] = tempDC.GetClassDiv();
                dr["P.G."] = tempDC.GetPG();
                dr["Qty."] = tempDC.GetQX();
                dr["Type of Packing"] = "  " + tempDC.GetQTypeFormat(DGL0);
                dr["P.I."] = tempDC.GetPI();
                dr["Authorization"] = tempDC.GetAuth();
                dr["OverPack"] = this.GetOverPackName(tempDC);
                dr["All In One"] = this.GetAllInOneName(tempDC);
                DTMC.Rows.Add(dr);
            }

            return DTMC;
        }

        /// <summary>
        /// Empty table with the edit-grid columns. It is static, so it needs no loaded declaration,
        /// and unlike the instance version its table name is left empty.
        /// </summary>
        public static DataTable GetDefaultDataGridChildEntriesEdit()
        {
            DataTable DTMC = new DataTable();
            DTMC.Columns.Add("EntryID", typeof(System.Int32));
            DTMC.Columns.Add("RecordID", typeof(System.String));
            DTMC.Columns.Add("UN/ID", typeof(System.String));
            DTMC.Columns.Add("Proper Shipping Name", typeof(System.String));
            DTMC.Columns.Add("Class/Div", typeof(System.String));
            DTMC.Columns.Add("P.G.", typeof(System.String));
            DTMC.Columns.Add("Qty.", typeof(System.String));
            DTMC.Columns.Add("Type of Packing", typeof(System.String));
            DTMC.Columns.Add("P.I.", typeof(System.String));
            DTMC.Columns.Add("Authorization", typeof(System.String));
            DTMC.Columns.Add("OverPack", typeof(System.String));
            DTMC.Columns.Add("All In One", typeof(System.String));
            return DTMC;
        }

        /// <summary>
        /// Builds Value/Text pairs for a declaration picker: Value is the DecID, and Text is the
        /// consignee's first part followed by the filing date as yyyy-MM-dd in parentheses. Order0
        /// is placed straight into the sort expression after the column name, so it should be "ASC"
        /// or "DESC"; ties are broken by DateFiled ascending. A consignee "North Depot - Dock B"
        /// gives Text starting "North Depot (".
        /// </summary>
        public DataTable GetMainListByNames(string Order0)
        {
            DataTable DT3 = new DataTable();
            DT3.Columns.Add("Value", typeof(System.String));
            DT3.Columns.Add("Text", typeof(System.String));

            DataRow[] DRArray = DTParent0.Select("", "Consignee " + Order0.Replace("'", "''") + ", DateFiled ASC");
            foreach (DataRow DR0 in DRArray)
            {
                DataRow dr = DT3.NewRow();
                // DateFiled is reparsed from its string form under the current culture before
                // being reformatted.
                string Date = System.DateTime.Parse(DR0["DateFiled"].ToString()).ToString("yyyy-MM-dd");
                dr["Value"] = DR0["DecID"].ToString();
                dr["Text"] = FormatConsigneeShort(DR0["Consignee"].ToString()) + " (" + Date + ")";
                DT3.Rows.Add(dr);
            }

            return DT3;
        }

        /// <summary>
        /// Sorts on WaybillNum in Order0, then by consignee ascending. Text is the waybill number
        /// followed by the short consignee in parentheses.
        /// </summary>
        public DataTable GetMainListByAirWayBill(string Order0)
        {
            DataTable DT3 = new DataTable();
            DT3.Columns.Add("Value", typeof(System.String));
            DT3.Columns.Add("Text", typeof(System.String));

            DataRow[] DRArray = DTParent0.Select("", "WaybillNum " + Order0.Replace("'", "''") + ", Consignee ASC");
            foreach (DataRow DR0 in DRArray)
            {
                DataRow dr = DT3.NewRow();
                dr["Value"] = DR0["DecID"].ToString();
                dr["Text"] = DR0["WaybillNum"].ToString() + " (" + FormatConsigneeShort(DR0["Consignee"].ToString()) + ")";
                DT3.Rows.Add(dr);
            }

            return DT3;
        }

        /// <summary>
        /// Builds the date list in two passes. The first pass sorts by DateFiled; the second
        /// re-sorts the finished rows by their Text string. Because Text starts with yyyy-MM-dd,
        /// string order matches date order, and within one date the consignee part now follows
        /// Order0 as well, so with "DESC" both date and consignee run descending.
        /// </summary>
        public DataTable GetMainListByDate(string Order0)
        {
            DataTable DT3 = new DataTable();
            DT3.Columns.Add("Value", typeof(System.String));
            DT3.Columns.Add("Text", typeof(System.String));

            DataRow[] DRArray = DTParent0.Select("", "DateFiled " + Order0.Replace("'", "''") + ", Consignee ASC");
            foreach (DataRow DR0 in DRArray)
            {
                DataRow dr = DT3.NewRow();
                string Date = System.DateTime.Parse(DR0["DateFiled"].ToString()).ToString("yyyy-MM-dd");
                dr["Value"] = DR0["DecID"].ToString();
                dr["Text"] = Date + " (" + FormatConsigneeShort(DR0["Consignee"].ToString()) + ")";
                DT3.Rows.Add(dr);
            }

            DataTable DT4 = new DataTable();
            DT4.Columns.Add("Value", typeof(System.String));
            DT4.Columns.Add("Text", typeof(System.String));

            DRArray = DT3.Select("", "Text " + Order0.Replace("'", "''"));
            foreach (DataRow DR0 in DRArray)
            {
                DataRow dr = DT4.NewRow();
                dr["Value"] = DR0["Value"].ToString();
                dr["Text"] = DR0["Text"].ToString();
                DT4.Rows.Add(dr);
            }
            return DT4;
        }

        /// <summary>
        /// Picker list for choosing an overpack. A leading "(New OverPack)" row has Value "0", then
        /// each overpack follows in list order, keyed by EntryID. Blank names are numbered only
        /// among the blank ones: names "", "Box", "" show as (unnamed1), Box, (unnamed2).
        /// </summary>
        public DataTable GetOverPackList()
        {
            DataTable DT3 = new DataTable("OverPack");
            DT3.Columns.Add("Value", typeof(System.String));
            DT3.Columns.Add("Text", typeof(System.String));

            DataRow dr = DT3.NewRow();
            dr["Value"] = "0";
            dr["Text"] = "(New OverPack)";
            DT3.Rows.Add(dr);

            int temp1 = 1;
            string temp2 = "";
            foreach (DOverPack DOpr in DOverPacks0)
            {
                dr = DT3.NewRow();
                temp2 = DOpr.GetOName();
                if (temp2 == "")
                {
                    temp2 = "(unnamed" + temp1.ToString() + ")";
                    temp1++;
                }
                dr["Value"] = DOpr.GetEntryID();
                dr["Text"] = temp2;
                DT3.Rows.Add(dr);
            }

            return DT3;
        }

        /// <summary>
        /// Needs no instance and holds only the leading "(New OverPack)" row with Value "0".
        /// </summary>
        public static DataTable GetDefaultOverPackList()
        {
            DataTable DT3 = new DataTable("OverPack");
            DT3.Columns.Add("Value", typeof(System.String));
            DT3.Columns.Add("Text", typeof(System.String));

            DataRow dr = DT3.NewRow();
            dr["Value"] = "0";
            dr["Text"] = "(New OverPack)";
            DT3.Rows.Add(dr);

            return DT3;
        }

        /// <summary>
        /// All-in-one counterpart of GetOverPackList, with "(New All In One)" as the value-0 row
        /// and the same unnamed numbering.
        /// </summary>
        public DataTable GetAllInOneList()
        {
            DataTable DT3 = new DataTable("AllInOne");
            DT3.Columns.Add("Value", typeof(System.String));
            DT3.Columns.Add("Text", typeof(System.String));

            DataRow dr = DT3.NewRow();
            dr["Value"] = "0";
            dr["Text"] = "(New All In One)";
            DT3.Rows.Add(dr);

            int temp1 = 1;
            string temp2 = "";
            foreach (DAllInOne DAil in DAllInOnes0)
            {
                dr = DT3.NewRow();
                temp2 = DAil.GetAName();
                if (temp2 == "")
                {
                    temp2 = "(unnamed" + temp1.ToString() + ")";
                    temp1++;
                }
                dr["Value"] = DAil.GetEntryID();
                dr["Text"] = temp2;
                DT3.Rows.Add(dr);
            }

            return DT3;
        }

        /// <summary>
        /// Holds only the leading "(New All In One)" row and needs no instance.
        /// </summary>
        public static DataTable GetDefaultAllInOneList()
        {
            DataTable DT3 = new DataTable("AllInOne");
            DT3.Columns.Add("Value", typeof(System.String));
            DT3.Columns.Add("Text", typeof(System.String));

            DataRow dr = DT3.NewRow();
            dr["Value"] = "0";
            dr["Text"] = "(New All In One)";
            DT3.Rows.Add(dr);

            return DT3;
        }

        /// <summary>
        /// Same rows as GetOverPackList, but the value-0 row reads "(None Selected)", meaning no
        /// overpack rather than a new one.
        /// </summary>
        public DataTable GetOverPackListDG()
        {
            DataTable DT3 = new DataTable("OverPack");
            DT3.Columns.Add("Value", typeof(System.String));
            DT3.Columns.Add("Text", typeof(System.String));

            DataRow dr = DT3.NewRow();
            dr["Value"] = "0";
            dr["Text"] = "(None Selected)";
            DT3.Rows.Add(dr);

            int temp1 = 1;
            string temp2 = "";
            foreach (DOverPack DOpr in DOverPacks0)
            {
                dr = DT3.NewRow();
                temp2 = DOpr.GetOName();
                if (temp2 == "")
                {
                    temp2 = "(unnamed" + temp1.ToString() + ")";
                    temp1++;
                }
                dr["Value"] = DOpr.GetEntryID();
                dr["Text"] = temp2;
                DT3.Rows.Add(dr);
            }

            return DT3;
        }

        /// <summary>
        /// Same rows as GetAllInOneList, with "(None Selected)" as the value-0 row.
        /// </summary>
        public DataTable GetAllInOneListDG()
        {
            DataTable DT3 = new DataTable("AllInOne");
            DT3.Columns.Add("Value", typeof(System.String));
            DT3.Columns.Add("Text", typeof(System.String));

            DataRow dr = DT3.NewRow();
            dr["Value"] = "0";
            dr["Text"] = "(None Selected)";
            DT3.Rows.Add(dr);

            int temp1 = 1;
            string temp2 = "";
            foreach (DAllInOne DAil in DAllInOnes0)
            {
                dr = DT3.NewRow();
                temp2 = DAil.GetAName();
                if (temp2 == "")
                {
                    temp2 = "(unnamed" + temp1.ToString() + ")";
                    temp1++;
                }
                dr["Value"] = DAil.GetEntryID();
                dr["Text"] = temp2;
                DT3.Rows.Add(dr);
            }

            return DT3;
        }

        /// <summary>
        /// Shortens a consignee stored with " - " separators to its first two parts: "North Depot -
        /// Dock B - Gate 3" becomes "North Depot - Dock B". Without " - " the trimmed text comes
        /// back as is. The loop always reads two split parts, which exist whenever " - " was found.
        /// </summary>
        private string FormatConsignee(string Consignee1)
        {
            if (Consignee1.IndexOf(" - ") == -1) { return Consignee1.Trim(); }
            string[] Temp1 = Consignee1.Split('-');
            string Temp2 = "";
            for (int i = 0; i < 2; i++)
            {
                Temp2 += Temp1[i].Trim();
                if (i == 0)
                {
                    Temp2 += " - ";
                }
            }
            return Temp2;
        }

        /// <summary>
        /// Keeps the first part only, so "North Depot - Dock B" gives "North Depot". The picker
        /// lists use this for their texts.
        /// </summary>
        private string FormatConsigneeShort(string Consignee1)
        {
            if (Consignee1.IndexOf(" - ") == -1) { return Consignee1.Trim(); }

            string[] Temp1 = Consignee1.Split('-');
            return Temp1[0].Trim();
        }

        /// <summary>
        /// Walks DAllInOnes0 in order and tests each group first by in-memory EntryID, ignoring 0,
        /// then by database id, ignoring "0". The first group passing either test decides. Returns
        /// that group's name, "none" if the name is empty, or "NA" when no group matches, for
        /// example for a child with AllInOneEntryID 0 and AllInOneID "0".
        /// </summary>
        public string GetAllInOneName(DChild DC0)
        {
            string Name = "";
            foreach (DAllInOne DAil in DAllInOnes0)
            {
                if (DAil.GetEntryID() != 0 && DAil.GetEntryID() == DC0.GetAllInOneEntryID())
                {
                    Name = DAil.GetAName();
                    if (Name == "") { return "none"; }
                    return Name;
                }
                else if (DAil.GetAllInOneID() != "0" && DAil.GetAllInOneID() == DC0.GetAllInOneID())
                {
                    Name = DAil.GetAName();
                    if (Name == "") { return "none"; }
                    return Name;
                }
            }
            return "NA";
        }

        /// <summary>
        /// Overpack counterpart of GetAllInOneName, matching first on EntryID and then on OID.
        /// </summary>
        public string GetOverPackName(DChild DC0)
        {
            string Name = "";
            foreach (DOverPack DOpr in DOverPacks0)
            {
                if (DOpr.GetEntryID() != 0 && DOpr.GetEntryID() == DC0.GetOverPackEntryID())
                {
                    Name = DOpr.GetOName();
                    if (Name == "") { return "none"; }
                    return Name;
                }
                else if (DOpr.GetOID() != "0" && DOpr.GetOID() == DC0.GetOverPackID())
                {
                    Name = DOpr.GetOName();
                    if (Name == "") { return "none"; }
                    return Name;
                }
            }
            return "NA";
        }

        /// <summary>
        /// Returns the first overpack whose OID equals OID0 exactly, without trimming, or null if
        /// none does.
        /// </summary>
        public DOverPack GetOverPackByOID(string OID0)
        {
            foreach (DOverPack DOpr in DOverPacks0)
            {
                if (DOpr.GetOID() == OID0) { return DOpr; }
            }
            return null;
        }

        /// <summary>
        /// Returns the overpack at position i0 only if at least one child, removed ones included,
        /// has its OID as OverPackID. Otherwise, or when i0 is past the end, it returns null.
        /// </summary>
        public DOverPack GetOverPackByIndex(int i0)
        {
            if (i0 < DOverPacks0.Count)
            {
                foreach (DChild DChd0 in DGEntries)
                {
                    DOverPack DOpr0 = (DOverPack)(DOverPacks0[i0]);
                    if (DChd0.GetOverPackID() == DOpr0.GetOID())
                    {
                        return DOpr0;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Looks up by in-memory EntryID, the key used by the picker and grid values; returns null
        /// when absent.
        /// </summary>
        public DOverPack GetOverPackByEntryID(int EntryID0)
        {
            foreach (DOverPack DOpr in DOverPacks0)
            {
                if (DOpr.GetEntryID() == EntryID0) { return DOpr; }
            }
            return null;
        }

        /// <summary>
        /// Exact, case-sensitive name match; the first of several same-named overpacks wins.
        /// </summary>
        public DOverPack GetOverPackByName(string Name0)
        {
            foreach (DOverPack DOpr in DOverPacks0)
            {
                if (DOpr.GetOName() == Name0) { return DOpr; }
            }
            return null;
        }

        /// <summary>
        /// Counts the overpacks sharing OID0; a result above one means the id is not unique within
        /// the list.
        /// </summary>
        public int GetOverPackCount(string OID0)
        {
            int Count = 0;
            foreach (DOverPack DOpr in DOverPacks0)
            {
                if (DOpr.GetOID() == OID0) { Count++; }
            }
            return Count;
        }

        /// <summary>
        /// Returns the first all-in-one whose database id equals AID0 exactly, or null.
        /// </summary>
        public DAllInOne GetAllInOneByID(string AID0)
        {
            foreach (DAllInOne DAil in DAllInOnes0)
            {
                if (DAil.GetAllInOneID() == AID0) { return DAil; }
            }
            return null;
        }

        /// <summary>
        /// Returns the all-in-one at position i0 only if some child, removed ones included, carries
        /// its AllInOneID; otherwise null.
        /// </summary>
        public DAllInOne GetAllInOneByIndex(int i0)
        {
            if (i0 < DAllInOnes0.Count)
            {
                foreach (DChild DChd0 in DGEntries)
                {
                    DAllInOne DAil0 = (DAllInOne)(DAllInOnes0[i0]);
                    if (DChd0.GetAllInOneID() == DAil0.GetAllInOneID())
                    {
                        return DAil0;
                    }
                }
            }
            return null;
        }

        public DAllInOne GetAllInOneByEntryID(int EntryID0)
        {
            foreach (DAllInOne DAil in DAllInOnes0)
            {
                if (DAil.GetEntryID() == EntryID0) { return DAil; }
            }
            return null;
        }

        public DAllInOne GetAllInOneByName(string Name0)
        {
            foreach (DAllInOne DAil in DAllInOnes0)
            {
                if (DAil.GetAName() == Name0) { return DAil; }
            }
            return null;
        }

        /// <summary>
        /// Counts the all-in-ones sharing AID0.
        /// </summary>
        public int GetAllInOneCount(string AID0)
        {
            int Count = 0;
            foreach (DAllInOne DAil in DAllInOnes0)
            {
                if (DAil.GetAllInOneID() == AID0) { Count++; }
            }
            return Count;
        }

        /// <summary>
        /// Removes only the first overpack with that exact name. It then detaches every child whose
        /// OverPackID equals that overpack's OID, setting the id to "0" and the EntryID link to 0.
        /// Children are matched by database id here, not by EntryID.
        /// </summary>
        public void DeleteOverPackByName(string Name0)
        {
            DOverPack DOpr = null;
            string OID0 = "";
            for (int i = 0; i < DOverPacks0.Count; i++)
            {
                DOpr = (DOverPack)DOverPacks0[i];
                if (DOpr.GetOName() == Name0)
                {
                    OID0 = DOpr.GetOID();
                    DOverPacks0.RemoveAt(i);
                    break;
                }
            }

            DChild DChild0 = null;
            for (int i = 0; i < DGEntries.Count; i++)
            {
                DChild0 = (DChild)DGEntries[i];
                if (DChild0.GetOverPackID() == OID0)
                {
                    DChild0.SetOverPackID("0");
                    DChild0.SetOverPackEntryID(0);
                }
            }
        }

        /// <summary>
        /// All-in-one counterpart of DeleteOverPackByName: removes the first group with that name
        /// and resets the AllInOneID and AllInOneEntryID of each child carrying its id.
        /// </summary>
        public void DeleteAllInOneByName(string Name0)
        {
            DAllInOne DAil = null;
            string AID0 = "";
            for (int i = 0; i < DAllInOnes0.Count; i++)
            {
                DAil = (DAllInOne)DAllInOnes0[i];
                if (DAil.GetAName() == Name0)
                {
                    AID0 = DAil.GetAllInOneID();
                    DAllInOnes0.RemoveAt(i);
                    break;
                }
            }

            DChild DChild0 = null;
            for (int i = 0; i < DGEntries.Count; i++)
            {
                DChild0 = (DChild)DGEntries[i];
                if (DChild0.GetAllInOneID() == AID0)
                {
                    DChild0.SetAllInOneID("0");
                    DChild0.SetAllInOneEntryID(0);
                }
            }
        }

        /// <summary>
        /// Recomputes every all-in-one's Q value from zero. It sums, over the children linked by
        /// EntryID, each child's quantity divided by its maximum quantity for its packing
        /// instruction, group and cargo setting. A child is skipped when GetDGRow finds no row,
        /// when the maximum is 0 or less (which also avoids dividing by zero), or when ColumnA,
        /// uppercased, is "UN1845". Quantities 2 and 5 with maxima 10 and 20 give 0.2 + 0.25 =
        /// 0.45.
        /// </summary>
        public void SetAllInOneQValues(DGL DGL0)
        {
            DAllInOne DAil = null;
            DChild DChild0 = null;
            DataRow DR0 = null;
            DPackInstructions DPI0 = null;

            for (int i = 0; i < DAllInOnes0.Count; i++)
            {
                DAil = (DAllInOne)DAllInOnes0[i];
                DAil.SetQValue(0.00m);
                for (int j = 0; j < DGEntries.Count; j++)
                {
                    DChild0 = (DChild)DGEntries[j];
                    // Removed children have AllInOneEntryID 0 while group EntryIDs start at 1, so
                    // removed children add nothing here.
                    if (DChild0.GetAllInOneEntryID() == DAil.GetEntryID())
                    {
                        DR0 = GetDGRow(DChild0, DGL0);
                        if (DR0 != null)
                        {
                            DPI0 = new DPackInstructions(DR0);
                            if (DPI0.MaxQuantityForPI(DChild0.GetPI(), DChild0.GetPG(), CargoCheck0) > 0 && DR0["ColumnA"].ToString().ToUpper() != "UN1845")
                            {
                                DAil.SetQValue(DAil.GetQValue() + (DChild0.GetQty() / DPI0.MaxQuantityForPI(DChild0.GetPI(), DChild0.GetPG(), CargoCheck0)));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns, without storing it, the same sum for the all-in-one with EntryID AIOEntryID,
        /// leaving out the child with EntryID ChildEntryID. Adding that child's own
        /// quantity-to-maximum ratio to the result gives the group total with the child included.
        /// </summary>
        public decimal GetOtherQValues(DGL DGL0, int AIOEntryID, int ChildEntryID)
        {
            decimal NValue = 0.00m;

            DChild DChild0 = null;
            DataRow DR0 = null;
            DPackInstructions DPI0 = null;
            for (int j = 0; j < DGEntries.Count; j++)
            {
                DChild0 = (DChild)DGEntries[j];
                if (DChild0.GetAllInOneEntryID() == AIOEntryID && DChild0.GetEntryID() != ChildEntryID)
                {
                    DR0 = GetDGRow(DChild0, DGL0);
                    if (DR0 != null)
                    {
                        DPI0 = new DPackInstructions(DR0);
                        if (DPI0.MaxQuantityForPI(DChild0.GetPI(), DChild0.GetPG(), CargoCheck0) > 0 && DR0["ColumnA"].ToString().ToUpper() != "UN1845")
                        {
                            NValue += (DChild0.GetQty() / DPI0.MaxQuantityForPI(DChild0.GetPI(), DChild0.GetPG(), CargoCheck0));
                        }
                    }
                }
            }

            return NValue;
        }

        /// <summary>
        /// Single-group version keyed by database id: the group and its children are both matched
        /// on AllInOneID equal to AOIID0, not on EntryID. A child linked only through
        /// AllInOneEntryID is therefore not counted. Each group carrying that id is reset and
        /// summed the same way.
        /// </summary>
        public void SetAllInOneQValue(DGL DGL0, string AOIID0)
        {
            DAllInOne DAil = null;
            DChild DChild0 = null;
            DataRow DR0 = null;
            DPackInstructions DPI0 = null;

            for (int i = 0; i < DAllInOnes0.Count; i++)
            {
                DAil = (DAllInOne)DAllInOnes0[i];
                // Only the requested all-in-one is summed again; the others keep their values.
                if (DAil.GetAllInOneID() != AOIID0)
                {
                    continue;
                }
                DAil.SetQValue(0.00m);
                for (int j = 0; j < DGEntries.Count; j++)
                {
                    DChild0 = (DChild)DGEntries[j];
                    if (DChild0.GetAllInOneID() == AOIID0)
                    {
                        DR0 = GetDGRow(DChild0, DGL0);
                        if (DR0 != null)
                        {
                            DPI0 = new DPackInstructions(DR0);
                            if (DPI0.MaxQuantityForPI(DChild0.GetPI(), DChild0.GetPG(), CargoCheck0) > 0 && DR0["ColumnA"].ToString().ToUpper() != "UN1845")
                            {
                                DAil.SetQValue(DAil.GetQValue() + (DChild0.GetQty() / DPI0.MaxQuantityForPI(DChild0.GetPI(), DChild0.GetPG(), CargoCheck0)));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the child's list row by UN/ID and proper shipping name and returns the first
        /// match. It returns null when the child's skip-validate value is 1, when nothing matches,
        /// or when the lookup throws. The exception is discarded, so callers treat all three cases
        /// alike as "no row".
        /// </summary>
        private DataRow GetDGRow(DChild DC0, DGL DGL0)
        {
            try
            {
                if (DC0.GetSkipValidate() == 1) { return null; }
                DataRow[] DGLA = DGL0.GetDGL(DC0.GetUNID(), DC0.GetPSN());
                if (DGLA.Length > 0)
                {
                    return DGLA[0];
                }
            }
            catch (System.Exception ex)
            {
                ex.ToString();
                return null;
            }
            return null;
        }

        /// <summary>
        /// Returns the stored Q value of the all-in-one with that EntryID, as last set by
        /// SetAllInOneQValues or SetAllInOneQValue, or 0 when no group has that EntryID.
        /// </summary>
        public decimal GetQValue(int EntryID0)
        {
            DAllInOne DAIL = null;
            for (int i = 0; i < DAllInOnes0.Count; i++)
            {
                DAIL = (DAllInOne)DAllInOnes0[i];
                if (DAIL.GetEntryID() == EntryID0)
                {
                    return DAIL.GetQValue();
                }
            }
            return 0;
        }

        // Used to Automatically check the Infectious Substance Checkbox
        public bool GetInfectiousSubstanceFlag()
        {
            DChild currChd = null;
            for (int i = 0; i < DGEntries.Count; i++)
            {
                currChd = (DChild)DGEntries[i];
                // Trimmed exact match, so " 6.2" counts but "6.20" does not. The first match
                // returns true; an entry marked for removal no longer counts.
                if (currChd.GetClassDiv().Trim() == "6.2" && !currChd.GetRemoval())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the children belonging to exactly this overpack and all-in-one pair, for example
        /// ("0", "0") for entries in neither. Child ids are trimmed before comparing but the
        /// arguments are not, and removed children are included.
        /// </summary>
        public System.Collections.ArrayList GetDGEntryArray(string OverPackID0, string AllInOneID0)
        {
            System.Collections.ArrayList ARL1 = new System.Collections.ArrayList();
            DChild DChild0 = null;
            for (int i = 0; i < DGEntries.Count; i++)
            {
                DChild0 = (DChild)DGEntries[i];
                if (DChild0.GetOverPackID().Trim() == OverPackID0 && DChild0.GetAllInOneID().Trim() == AllInOneID0)
                {
                    ARL1.Add(DChild0);
                }
            }
            return ARL1;
        }

        /// <summary>
        /// Returns the packing instruction of every child with a non-blank PI, in list order,
        /// untrimmed and with duplicates; removed children are included.
        /// </summary>
        public System.Collections.ArrayList GetPIList()
        {
            System.Collections.ArrayList ARL1 = new System.Collections.ArrayList();
            DChild DChild0 = null;
            for (int i = 0; i < DGEntries.Count; i++)
            {
                DChild0 = (DChild)DGEntries[i];
                if (DChild0.GetPI().Trim().Length > 0)
                {
                    ARL1.Add(DChild0.GetPI());
                }
            }
            return ARL1;
        }

        /// <summary>
        /// True only when the header version string equals the setting and every child, removed
        /// ones included, has that version as an integer. The setting is parsed with int.Parse for
        /// each child, so a non-numeric setting throws as soon as one child exists. With an empty
        /// DGEntries only the header is checked.
        /// </summary>
        public bool IsCurrentIATAVer()
        {
            if (IATAVer0 != DSettings.CurrentIATAVer0) { return false; }

            foreach (DChild currentDC in this.DGEntries)
            {
                if (currentDC.GetIATAVer() != int.Parse(DSettings.CurrentIATAVer0)) { return false; }
            }

            return true;
        }

        /// <summary>
        /// Stamps the current setting on the header and on each child; nothing is saved here.
        /// </summary>
        public void SetCurrentIATAVer()
        {
            this.IATAVer0 = DSettings.CurrentIATAVer0;
            foreach (DChild currentDC in this.DGEntries)
            {
                currentDC.SetIATAVer(int.Parse(DSettings.CurrentIATAVer0));
            }
        }

        public string GetDType()
        {
            return DType0;
        }

        public string GetDecID()
        {
            return DecID0;
        }

        public string GetNextDecID()
        {
            return NextDecID0;
        }

        public string GetUserID()
        {
            return UserID0;
        }

        public string GetIATAVer()
        {
            return IATAVer0;
        }

        /// <summary>
        /// Turns the stored " - " separators back into line breaks, so "North Depot - Dock B"
        /// becomes two lines. Text stored through UpdateParentValues uses a bare "-" and comes back
        /// unchanged.
        /// </summary>
        public string GetConsigneeRaw()
        {
            return Consignee0.Replace(" - ", System.Environment.NewLine);
        }

        public string GetConsignee() //may result in display bug
        {
            return Consignee0;
        }

        /// <summary>
        /// Returns the consignee cut to its first two " - " parts by FormatConsignee.
        /// </summary>
        public string GetConsigneeFormat()
        {
            return FormatConsignee(Consignee0);
        }

        public string GetShipperRaw()
        {
            return ShipperName0.Replace(" - ", System.Environment.NewLine);
        }

        public string GetShipper()
        {
            return ShipperName0;
        }

        public string GetAirWayBillNo()
        {
            return WaybillNum0;
        }

        public string GetShipRefNum()
        {
            return ShipRefNum0;
        }

        public bool GetCargoCheck()
        {
            return CargoCheck0;
        }

        public bool GetRadioCheck()
        {
            return RadioCheck0;
        }

        public string GetDepartAir()
        {
            return DepartAirport0;
        }

        public string GetDestAir()
        {
            return DestAirport0;
        }

        /// <summary>
        /// Returns the live list, not a copy, so changes made through it change this declaration.
        /// ChangeRecord("0") replaces the list, after which an earlier reference no longer tracks
        /// this object; the same holds for the two getters below.
        /// </summary>
        public System.Collections.ArrayList GetAllInOneArray()
        {
            return DAllInOnes0;
        }

        public System.Collections.ArrayList GetOverPackArray()
        {
            return DOverPacks0;
        }

        public System.Collections.ArrayList GetDGEntryArray()
        {
            return DGEntries;
        }

        /// <summary>
        /// Indexes DGEntries by position, so it can return a removed child. It throws
        /// ArgumentOutOfRangeException when the list is empty or the stored index is out of range.
        /// </summary>
        public DChild GetSelectedDGEntry()
        {
            return (DChild)DGEntries[SelectedDGEntry0];
        }

        public int GetSelectedDGIndex()
        {
            return SelectedDGEntry0;
        }

        /// <summary>
        /// The count includes removed children, as does GetTotalDGEntries.
        /// </summary>
        public int GetDGEntryCount()
        {
            return DGEntries.Count;
        }

        public bool GetSROPCheck()
        {
            return SROPCheck0;
        }

        public string GetSROPCheckIDs()
        {
            return SROPCheckIDs0;
        }

        public bool GetSROPSampleCheck()
        {
            return SROPSampleCheck0;
        }

        public string GetSROPSampleIDs()
        {
            return SROPSampleIDs0;
        }

        public bool GetOxyGenCheck()
        {
            return OxyGen0;
        }

        public bool GetInfectiousCheck()
        {
            return InfectiousCheck0;
        }

        public bool GetFireworkCheck()
        {
            return Firework0;
        }

        public string GetFireworkRef()
        {
            return FireworkRef0;
        }

        public bool GetViscousCheck()
        {
            return Viscous0;
        }

        public string GetViscousID()
        {
            return ViscousID0;
        }

        public bool GetLith1B()
        {
            return Lith1B0;
        }

        public string GetContactName()
        {
            return ContactName0;
        }

        public string GetContactPhone()
        {
            return ContactPhone0;
        }

        public bool GetICAO()
        {
            return ICAOCheck0;
        }

        public string GetEmergencyContactNum()
        {
            return EmergencyContactNum0;
        }

        public string GetName()
        {
            return Name0;
        }

        public System.DateTime GetDateFiled()
        {
            return DateFiled0;
        }

        /// <summary>
        /// Returns the date as yyyy-MM-dd, the same format the picker texts use.
        /// </summary>
        public string GetDateFiledFormatted()
        {
            return DateFiled0.ToString("yyyy-MM-dd");
        }

        public bool GetPurgeFlag()
        {
            return PurgeFlag0;
        }

        public bool GetCustomTextFlag()
        {
            return CustomTextFlag0;
        }

        public string GetCustomText()
        {
            return CustomText0;
        }

        public bool GetInternationalDate()
        {
            return InternationalDateCheck0;
        }

        public int GetTotalDGEntries()
        {
            return DGEntries.Count;
        }

        ///////////////////////////////////////////////////////////////////////
        public void SetDecID(string DecID)
        {
            // Changes only the id; nothing is reloaded, which ChangeRecord does.
            DecID0 = DecID;
        }

        /// <summary>
        /// Trims first, then joins the lines with " - ", the separator GetConsigneeRaw and
        /// FormatConsignee split on.
        /// </summary>
        public void SetConsignee(string Consignee)
        {
            Consignee0 = Consignee.Trim().Replace(System.Environment.NewLine, " - ");
        }

        public void SetShipper(string ShipperName)
        {
            // Uses the same " - " joining as SetConsignee, which GetShipperRaw reverses.
            ShipperName0 = ShipperName.Trim().Replace(System.Environment.NewLine, " - ");
        }

        public void SetAirWayBillNo(string WaybillNum)
        {
            WaybillNum0 = WaybillNum;
        }

        public void SetShipRefNum(string ShipRefNum)
        {
            ShipRefNum0 = ShipRefNum;
        }

        public void SetCargoCheck(bool CargoCheck)
        {
            CargoCheck0 = CargoCheck;
        }

        public void SetRadioCheck(bool RadioCheck)
        {
            RadioCheck0 = RadioCheck;
        }

        public void SetDepartAir(string DepartAirport)
        {
            DepartAirport0 = DepartAirport;
        }

        public void SetDestAir(string DestAirport)
        {
            DestAirport0 = DestAirport;
        }

        /// <summary>
        /// Stores the position with no range check and always returns true.
        /// </summary>
        public bool SetSelectedDGEntry(int DGIndex0)
        {
            SelectedDGEntry0 = DGIndex0;
            return true;
        }

        /// <summary>
        /// Selects the first child whose RecordID equals RecordId0. On no match the selection stays
        /// unchanged and false is returned.
        /// </summary>
        public bool SetSelectedDGEntry(string RecordId0)
        {
            for (int i = 0; i < DGEntries.Count; i++)
            {
                DChild tempD0 = (DChild)DGEntries[i];
                if (tempD0.GetRecordID() == RecordId0)
                {
                    SelectedDGEntry0 = i;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Selects by in-memory EntryID. Removed children have EntryID 0, so passing 0 can select a
        /// removed one.
        /// </summary>
        public bool SetSelectedDGByEntryID(int EntryID0)
        {
            for (int i = 0; i < DGEntries.Count; i++)
            {
                DChild tempD0 = (DChild)DGEntries[i];
                if (tempD0.GetEntryID() == EntryID0)
                {
                    SelectedDGEntry0 = i;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Replaces the object at the selected position. The EntryID DC0 carries is kept, not
        /// reassigned here.
        /// </summary>
        public void UpdateSelectedDGEntry(DChild DC0)
        {
            DGEntries[SelectedDGEntry0] = DC0;
        }

        /// <summary>
        /// Selects the last position. With no children this stores -1, and a later
        /// GetSelectedDGEntry throws.
        /// </summary>
        public bool SetLastDGEntry()
        {
            SelectedDGEntry0 = DGEntries.Count - 1;
            return true;
        }

        public void SetSROPCheck(bool SROPCheck)
        {
            SROPCheck0 = SROPCheck;
        }

        public void SetSROPCheckIDs(string SROPCheckIDs)
        {
            SROPCheckIDs0 = SROPCheckIDs;
        }

        public void SetSROPSampleCheck(bool SROPSampleCheck)
        {
            SROPSampleCheck0 = SROPSampleCheck;
        }

        public void SetSROPSamepleIDs(string SROPSamplesIDs)
        {
            SROPSampleIDs0 = SROPSamplesIDs;
        }

        public void SetOxyGen(bool OxyGen)
        {
            OxyGen0 = OxyGen;
        }

        public void SetInfectiousCheck(bool InfectiousCheck)
        {
            InfectiousCheck0 = InfectiousCheck;
        }

        public void SetFirework(bool Fireworks)
        {
            Firework0 = Fireworks;
        }

        public void SetFireworkRef(string FireworkRef)
        {
            FireworkRef0 = FireworkRef;
        }

        public void SetViscous(bool Viscous)
        {
            Viscous0 = Viscous;
        }

        public void SetViscousID(string ViscousID)
        {
            ViscousID0 = ViscousID;
        }

        public void SetLith1B(bool Lith1B)
        {
            Lith1B0 = Lith1B;
        }

        public void SetContactName(string ContactName)
        {
            ContactName0 = ContactName;
        }

        public void SetContactPhone(string ContactPhone)
        {
            ContactPhone0 = ContactPhone;
        }

        public void SetICAO(bool ICAOCheck)
        {
            ICAOCheck0 = ICAOCheck;
        }

        public void SetEmergencyContactNum(string EmergencyContactNum)
        {
            EmergencyContactNum0 = EmergencyContactNum;
        }

        public void SetName(string NameTitle)
        {
            Name0 = NameTitle;
        }

        public void SetDateFiled(System.DateTime DateFiled)
        {
            DateFiled0 = DateFiled;
        }

        public void SetPurgeFlag(bool PurgeFlag)
        {
            PurgeFlag0 = PurgeFlag;
        }

        public void SetCustomTextFlag(bool CustomTextFlag)
        {
            CustomTextFlag0 = CustomTextFlag;
        }

        public void SetCustomText(string CustomText)
        {
            CustomText0 = CustomText;
        }

        public void SetInternationalDate(bool InternationalDateCheck)
        {
            InternationalDateCheck0 = InternationalDateCheck;
        }

        public string GetConsigneePrint()
        {
            return GetConsigneeRaw();
        }

        public string GetShipperPrint()
        {
            return GetShipperRaw();
        }

        public string GetAirWayBillNoPrint()
        {
            return WaybillNum0;
        }

        public string GetShipRefNumPrint()
        {
            return ShipRefNum0;
        }

        /// <summary>
        /// Each cargo pair returns "XX" for exactly one of its two fields: CargoCheck0 true marks
        /// the pass-cargo field, and false marks the other.
        /// </summary>
        public string GetPassCargoPrint()
        {
            if (CargoCheck0 == true) { return "XX"; } else { return ""; }
        }

        public string GetCargoPrint()
        {
            if (CargoCheck0 == false) { return "XX"; } else { return ""; }
        }

        /// <summary>
        /// The radio pair works the same way with nine X characters: RadioCheck0 false marks the
        /// non-radio field.
        /// </summary>
        public string GetNonRadioPrint()
        {
            if (RadioCheck0 == true) { return ""; } else { return "XXXXXXXXX"; }
        }

        public string GetRadioPrint()
        {
            if (RadioCheck0 == true) { return "XXXXXXXXX"; } else { return ""; }
        }

        public string GetDepartAirPrint()
        {
            return DepartAirport0;
        }

        public string GetDestAirPrint()
        {
            return DestAirport0;
        }

        public string GetSROPCheckIDsOPrint()
        {
            return SROPCheckIDs0;
        }

        public string GetSROPSamepleIDsPrint()
        {
            return SROPSampleIDs0;
        }

        public bool GetOxyGenPrint()
        {
            return OxyGen0;
        }

        public bool GetInfectiousPrint()
        {
            return InfectiousCheck0;
        }

        public bool GetFireworkPrint()
        {
            return Firework0;
        }

        public bool GetViscousPrint()
        {
            return Viscous0;
        }

        public bool GetLith1BPrint()
        {
            return Lith1B0;
        }

        public string GetEmergencyContactNumPrint()
        {
            return EmergencyContactNum0;
        }

        public string GetNameTitlePrint()
        {
            return Name0;
        }

        public string GetDateFiledPrintInternational()
        {
            // Day, abbreviated month name and four-digit year; the month name follows the current
            // culture.
            return DateFiled0.ToString("dd-MMM-yyyy");
        }

        public string GetDateFiledPrint()
        {
            // Abbreviated month name, day without a leading zero, then the year, again under the
            // current culture.
            return DateFiled0.ToString("MMM d, yyyy");
        }

        public string GetCustomTextPrint()
        {
            return CustomText0;
        }

        /// <summary>
        /// Writes the header fields and list counts to the console. The counts include removed
        /// children, and NextDecID0, the selection and the international date flag are not written.
        /// </summary>
        public void WriteValues()
        {
            System.Console.WriteLine("Settings:");
            System.Console.WriteLine("DType0=" + DType0);
            System.Console.WriteLine("DecID0=" + DecID0);
            System.Console.WriteLine("UserID0=" + UserID0);
            System.Console.WriteLine("IATAVer0=" + IATAVer0);
            System.Console.WriteLine("\nPart 1 Values:");
            System.Console.WriteLine("ShipperName0=" + ShipperName0);
            System.Console.WriteLine("WaybillNum0=" + WaybillNum0);
            System.Console.WriteLine("ShipRefNum0=" + ShipRefNum0);
            System.Console.WriteLine("Consignee0=" + Consignee0);
            System.Console.WriteLine("DepartAirport0=" + DepartAirport0);
            System.Console.WriteLine("DestAirport0=" + DestAirport0);
            System.Console.WriteLine("CargoCheck0=" + CargoCheck0);
            System.Console.WriteLine("RadioCheck0=" + RadioCheck0);
            System.Console.WriteLine("\nPart 2 Values:");
            System.Console.WriteLine("DGEntries.Count=" + DGEntries.Count);
            System.Console.WriteLine("DAllInOnes0.Count=" + DAllInOnes0.Count);
            System.Console.WriteLine("DOverPacks0.Count=" + DOverPacks0.Count);
            System.Console.WriteLine("\nPart 3 Values:");
            System.Console.WriteLine("SROPCheck0=" + SROPCheck0);
            System.Console.WriteLine("SROPCheckIDs0=" + SROPCheckIDs0);
            System.Console.WriteLine("SROPSampleCheck0=" + SROPSampleCheck0);
            System.Console.WriteLine("SROPSampleIDs0=" + SROPSampleIDs0);
            System.Console.WriteLine("OxyGen0=" + OxyGen0);
            System.Console.WriteLine("InfectiousSubstance0=" + InfectiousCheck0);
            System.Console.WriteLine("FireWork0=" + Firework0);
            System.Console.WriteLine("FireWorkRef0=" + FireworkRef0);
            System.Console.WriteLine("Viscous0=" + Viscous0);
            System.Console.WriteLine("ViscousID0=" + ViscousID0);
            System.Console.WriteLine("Lith1B0=" + Lith1B0);
            System.Console.WriteLine("ContactName0=" + ContactName0);
            System.Console.WriteLine("ContactPhone0=" + ContactPhone0);
            System.Console.WriteLine("ICAOCheck0=" + ICAOCheck0);
            System.Console.WriteLine("EmergencyContactNum0=" + EmergencyContactNum0);
            System.Console.WriteLine("Name0=" + Name0);
            System.Console.WriteLine("DateFiled0=" + DateFiled0);
            System.Console.WriteLine("PurgeFlag0=" + PurgeFlag0);
            System.Console.WriteLine("CustomTextFlag0=" + CustomTextFlag0);
            System.Console.WriteLine("CustomText0=" + CustomText0);
        }
    }
}

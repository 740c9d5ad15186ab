using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace DECMaster
{
    /// <summary>
    /// Checks a declaration's entries against its aircraft type and shipment type and against the
    /// dangerous goods list. Each check shades the grid rows of the entries it flags. Entries that
    /// are removed are not checked, nor, but by the radioactive rule, entries entered by hand
    /// (they have no row in the list).
    /// </summary>
    public static class DAdvancedChecks
    {
        public static void ResetEdit2GridBG(DataGridView DGV0)
        {
            foreach (DataGridViewRow Row0 in DGV0.Rows)
            {
                Row0.DefaultCellStyle.BackColor = Color.Empty;
            }
        }

        /// <summary>
        /// Passenger and cargo aircraft: the limited-quantity (Y) or the passenger-aircraft
        /// instruction. One line per invalid entry, "" when all is well.
        /// </summary>
        public static string CheckInvalidPI(DParent DP0, DataGridView DGV0, DGL DGL0)
        {
            return CheckPI(DP0, DGV0, DGL0, false);
        }

        /// <summary>
        /// Cargo aircraft only: the cargo-aircraft-only instruction is valid as well.
        /// </summary>
        public static string CheckInvalidPICargo(DParent DP0, DataGridView DGV0, DGL DGL0)
        {
            return CheckPI(DP0, DGV0, DGL0, true);
        }

        /// <summary>
        /// A non-radioactive shipment takes no class 7 entry. A radioactive one takes only class 7,
        /// and UN1845 (dry ice), which is allowed beside it as its refrigerant.
        /// </summary>
        public static string CheckInvalidRadioActive(DParent DP0, DataGridView DGV0, bool isRadio)
        {
            StringBuilder SB0 = new StringBuilder();
            foreach (DChild DC0 in DP0.GetDGEntryArray())
            {
                // The rule reads only the entry's class and UN number, so it needs no list row.
                if (DC0.GetRemoval() || !IsInvalidForShipment(DC0, isRadio))
                {
                    continue;
                }
                SB0.Append(DC0.GetUNID()).Append(" ").Append(DC0.GetPSNFormat()).Append(Environment.NewLine);
                ShadeRow(DGV0, DC0.GetEntryID());
            }
            return SB0.ToString();
        }

        /// <summary>
        /// All rules for the declaration as it stands, one row per error; an empty table when all
        /// is well.
        /// </summary>
        public static DataTable CheckAllChild(DParent DP0, DataGridView DGV0, DGL DGL0)
        {
            ResetEdit2GridBG(DGV0);
            DataTable DT0 = new DataTable("Errors");
            DT0.Columns.Add("EntryID", typeof(int));
            DT0.Columns.Add("UN/ID", typeof(string));
            DT0.Columns.Add("Proper Shipping Name", typeof(string));
            DT0.Columns.Add("Error", typeof(string));

            bool Cargo0 = DP0.GetCargoCheck();
            foreach (DChild DC0 in DP0.GetDGEntryArray())
            {
                if (!DC0.GetRemoval() && IsInvalidForShipment(DC0, DP0.GetRadioCheck()))
                {
                    AddError(DT0, DGV0, DC0, DP0.GetRadioCheck() ? "Not allowed on a radioactive shipment."
                        : "Radioactive material on a non-radioactive shipment.");
                }
                if (IsSkipped(DC0))
                {
                    continue;
                }
                DataRow[] Rows0 = DGL0.GetDGL(DC0.GetUNID(), DC0.GetPSN());
                DataRow Allowed0 = FindAllowedRow(DC0, Rows0, Cargo0);
                if (Rows0.Length == 0)
                {
                    AddError(DT0, DGV0, DC0, "Not in the dangerous goods list.");
                }
                else if (Allowed0 == null)
                {
                    AddError(DT0, DGV0, DC0, Cargo0 ? "Packing instruction not allowed on cargo aircraft only."
                        : "Packing instruction not allowed on passenger and cargo aircraft.");
                }
                else
                {
                    DPackInstructions DPI0 = new DPackInstructions(Allowed0);
                    DPI0.SetPGIndex(DC0.GetPG());
                    if (!DPI0.IsValidQuantityForPI(DC0.GetPI().Trim(), DC0.GetQty(), DC0.GetQUnit(), Cargo0))
                    {
                        AddError(DT0, DGV0, DC0, "Quantity above the maximum of its packing instruction.");
                    }
                }
            }
            return DT0;
        }

        private static string CheckPI(DParent DP0, DataGridView DGV0, DGL DGL0, bool CargoOnly0)
        {
            StringBuilder SB0 = new StringBuilder();
            foreach (DChild DC0 in DP0.GetDGEntryArray())
            {
                if (IsSkipped(DC0))
                {
                    continue;
                }
                DataRow[] Rows0 = DGL0.GetDGL(DC0.GetUNID(), DC0.GetPSN());
                // An entry no longer in the list has no instruction to check here; CheckAllChild
                // reports it.
                if (Rows0.Length == 0 || FindAllowedRow(DC0, Rows0, CargoOnly0) != null)
                {
                    continue;
                }
                SB0.Append(DC0.GetUNID()).Append(" ").Append(DC0.GetPSNFormat()).Append(Environment.NewLine);
                ShadeRow(DGV0, DC0.GetEntryID());
            }
            return SB0.ToString();
        }

        private static bool IsSkipped(DChild DC0)
        {
            return DC0.GetRemoval() || DC0.GetSkipValidate() == 1;
        }

        private static bool IsInvalidForShipment(DChild DC0, bool isRadio)
        {
            bool Class70 = DC0.GetClassDiv().Trim().StartsWith("7");
            if (isRadio)
            {
                return !Class70 && DC0.GetUNID().Trim().ToUpper() != "UN1845";
            }
            return Class70;
        }

        /// <summary>
        /// The first row of the list whose cell for the entry's packing group holds its
        /// instruction, or null.
        /// </summary>
        private static DataRow FindAllowedRow(DChild DC0, DataRow[] Rows0, bool CargoOnly0)
        {
            string PI0 = DC0.GetPI().Trim();
            string PG0 = DC0.GetPG();
            foreach (DataRow Row0 in Rows0)
            {
                DPackInstructions DPI0 = new DPackInstructions(Row0);
                if (PI0 == CellPI(DPI0.GetPILimited, PG0) || PI0 == CellPI(DPI0.GetPIPassCargo, PG0)
                    || (CargoOnly0 && PI0 == CellPI(DPI0.GetPICargoOnly, PG0)))
                {
                    return Row0;
                }
            }
            return null;
        }

        /// <summary>
        /// DPackInstructions drops Y cells of three characters or fewer, so a row may have no cell
        /// for a packing group; such a cell allows no instruction.
        /// </summary>
        private static string CellPI(Func<string, string> GetPI0, string PG0)
        {
            try
            {
                return GetPI0(PG0);
            }
            catch (ArgumentOutOfRangeException)
            {
                return null;
            }
        }

        private static void AddError(DataTable DT0, DataGridView DGV0, DChild DC0, string Error0)
        {
            DT0.Rows.Add(DC0.GetEntryID(), DC0.GetUNID(), DC0.GetPSNFormat(), Error0);
            ShadeRow(DGV0, DC0.GetEntryID());
        }

        /// <summary>
        /// Rows are found by their EntryID cell: the grid can be sorted, and removed entries have
        /// no row.
        /// </summary>
        private static void ShadeRow(DataGridView DGV0, int EntryID0)
        {
            foreach (DataGridViewRow Row0 in DGV0.Rows)
            {
                if (Convert.ToString(Row0.Cells["EntryID"].Value) == EntryID0.ToString())
                {
                    Row0.DefaultCellStyle.BackColor = Color.Yellow;
                }
            }
        }
    }
}

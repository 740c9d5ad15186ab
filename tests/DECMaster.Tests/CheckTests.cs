/*
 * Checks the declaration rules through a MainForm opened on a stored declaration, and reads the
 * outcome from the colours the checks set (yellow marks a problem, Color.Empty marks none) and
 * from CheckForErrors. RowColour finds an entry's row in DEdit2's grid by its UNID. Each test
 * works inside a Workplace that is disposed when its block ends, and a test that opens a form
 * closes it before then.
 */
using System.Drawing;
using System.Windows.Forms;
using DECMaster;
using Xunit;

namespace DECMaster.Tests
{
    public class CheckTests
    {
        /// <summary>
        /// Returns the back colour of the first grid row whose UNID cell equals the given id, so
        /// Color.Empty means the row was never coloured; throwing makes a missing row fail the test
        /// instead of looking like a colour mismatch.
        /// </summary>
        private static Color RowColour(MainForm MF0, string UNID0)
        {
            foreach (DataGridViewRow Row0 in MF0.DEdit2.DGDGL0.Rows)
            {
                if ((string)Row0.Cells["UNID"].Value == UNID0)
                    return Row0.DefaultCellStyle.BackColor;
            }
            throw new Xunit.Sdk.XunitException(UNID0 + " has no row");
        }

        [Fact]
        public void InfectiousSubstanceFlagFollowsTheEntries()
        {
            using (new Workplace())
            {
                // A declaration not stored yet starts from the defaults.
                DParent DP0 = new DParent("Declarations", "1", "0");
                // An empty consignee shows the record was filled from defaults, not from a stored
                // row.
                Assert.Equal("", DP0.GetConsignee());
                DChild Infectious0 = DP0.AddChild(Workplace.Entry("UN2814", "Infectious substance, affecting humans", "6.2", "", "620", 1m, "mL"));
                Assert.True(DP0.GetInfectiousSubstanceFlag());
                // Removing the class 6.2 entry by its EntryID must turn the flag off again, so the
                // flag follows the entries now held and does not stay set.
                DP0.RemoveChild(Infectious0.GetEntryID());
                Assert.False(DP0.GetInfectiousSubstanceFlag());
            }
        }

        [Fact]
        public void CargoOnlyInstructionIsFlaggedOnlyOnPassengerAircraft()
        {
            using (new Workplace())
            {
                Workplace.StoreDeclaration("Globex Corp", "123-45678901",
                    Workplace.Entry("UN3480", "Lithium ion batteries", "9", "", "965", 10m, "kg"),
                    Workplace.Entry("UN1090", "Acetone", "3", "II", "353", 1m, "L"));
                MainForm MF0 = Workplace.Review();
                // Review ran every check on the stored passenger-and-cargo declaration.
                Assert.Equal(Color.Yellow, MF0.DEdit1.CBCargoOnly0.BackColor);

                // Index 1 clears the warning: no error, no colour on the packing instruction 965
                // row, and DParent's cargo check set.
                MF0.DEdit1.CBCargoOnly0.SelectedIndex = 1;
                Assert.False(MF0.DEdit1.CheckForErrors());
                Assert.Equal(Color.Empty, RowColour(MF0, "UN3480"));
                Assert.True(MF0.DSelection0.DP0.GetCargoCheck());

                // Back on index 0, only the UN3480 row (instruction 965) is marked; acetone under
                // 353 stays plain.
                MF0.DEdit1.CBCargoOnly0.SelectedIndex = 0;
                Assert.True(MF0.DEdit1.CheckForErrors());
                Assert.Equal(Color.Yellow, RowColour(MF0, "UN3480"));
                Assert.Equal(Color.Empty, RowColour(MF0, "UN1090"));
                MF0.Close();
            }
        }

        [Fact]
        public void RadioactiveShipmentTakesOnlyClass7AndDryIce()
        {
            using (new Workplace())
            {
                // Entered by hand, as the class 7 entries of the list have no packing instruction.
                DChild Manual0 = Workplace.Entry("UN2910", "Radioactive material, excepted package", "7", "", "", 1m, "kg");
                Manual0.SetSkipValidate(1);
                Workplace.StoreDeclaration("Initech", "555-1", Manual0,
                    Workplace.Entry("UN2915", "Radioactive material, Type A package", "7", "", "", 1m, "kg"),
                    Workplace.Entry("UN1845", "Dry ice", "9", "III", "954", 5m, "kg"),
                    Workplace.Entry("UN1090", "Acetone", "3", "II", "353", 1m, "L"));
                MainForm MF0 = Workplace.Review();
                Assert.Equal(Color.Yellow, MF0.DEdit1.CBRadio0.BackColor);

                // The rows are read without calling CheckForErrors, so changing the selection
                // recolours them itself: the class 7 entries and the dry ice pass, and the acetone
                // is marked.
                MF0.DEdit1.CBRadio0.SelectedIndex = 1;
                Assert.Equal(Color.Empty, RowColour(MF0, "UN2910"));
                Assert.Equal(Color.Empty, RowColour(MF0, "UN2915"));
                Assert.Equal(Color.Empty, RowColour(MF0, "UN1845"));
                Assert.Equal(Color.Yellow, RowColour(MF0, "UN1090"));
                Assert.True(MF0.DEdit1.CheckForErrors());

                // On index 0 the marks swap: the two class 7 rows are yellow and the others are
                // plain.
                MF0.DEdit1.CBRadio0.SelectedIndex = 0;
                Assert.Equal(Color.Yellow, RowColour(MF0, "UN2910"));
                Assert.Equal(Color.Yellow, RowColour(MF0, "UN2915"));
                Assert.Equal(Color.Empty, RowColour(MF0, "UN1845"));
                Assert.Equal(Color.Empty, RowColour(MF0, "UN1090"));
                MF0.Close();
            }
        }

        [Fact]
        public void QuantityAboveTheMaximumKeepsTheDeclarationFromBeingSaved()
        {
            using (new Workplace())
            {
                Workplace.StoreDeclaration("Globex Corp", "123-45678901",
                    Workplace.Entry("UN1090", "Acetone", "3", "II", "353", 6m, "L"));
                MainForm MF0 = Workplace.Review();
                // CheckAllChild returns one row for each failing entry, keyed by "UN/ID"; 6 L of
                // acetone gives exactly one row.
                System.Data.DataTable DT0 = DAdvancedChecks.CheckAllChild(MF0.DSelection0.DP0, MF0.DEdit2.DGDGL0, MF0.DGL0);
                Assert.Single(DT0.Rows);
                Assert.Equal("UN1090", DT0.Rows[0]["UN/ID"]);
                // DEdit1 finds nothing, and only MainForm.CheckErrors, which also runs DEdit2's
                // checks, reports the quantity, so a save through SaveDeclarationToPrint is
                // refused.
                Assert.False(MF0.DEdit1.CheckForErrors());
                Assert.True(MF0.CheckErrors());
                Assert.Equal(Color.Yellow, RowColour(MF0, "UN1090"));
                MF0.Close();
            }
        }
    }
}

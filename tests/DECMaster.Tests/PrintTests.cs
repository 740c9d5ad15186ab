using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DECMaster;
using Xunit;

namespace DECMaster.Tests
{
    /// <summary>
    /// Printing goes to the stand-in printer, the CUPS queue PDF, whose jobs land in $HOME/PDF.
    /// </summary>
    public class PrintTests
    {
        [Fact]
        public void PrintOnTheListGivesAPdfOfTheDeclarationWithEveryPageAlike()
        {
            using (new Workplace())
            {
                // Short enough to fit its box on the form, and not printed before. Three entries
                // of some thirteen lines each take a page each; three short ones follow on the
                // third: one whose name and quantity both take two lines, one whose extension
                // alone does, and one of one line.
                string Waybill0 = "PDF-" + DateTime.Now.Ticks % 1000000;
                DChild[] Entries0 = Enumerable.Range(1, 5).Select(N0 => Workplace.Acetone[0])
                    .Concat(new[] { Workplace.Entry("UN1263", "Paint", "3", "II", "353", 1m, "L") }).ToArray();
                for (int i = 0; i < 3; i++)
                    Entries0[i].SetPSNExt("Drum " + i + ": " + string.Join(" ", Enumerable.Repeat("keep upright, away from all sources of heat", 10)));
                Entries0[3].SetPSNExt("Tank7");
                Entries0[3].SetQty(10m);
                Entries0[3].SetQExt("net each");
                Entries0[4].SetPSNExt("Tank8");
                Workplace.StoreDeclaration("Globex Corp", Waybill0, Entries0);
                MainForm MF0 = Workplace.OpenMainForm();

                for (int FormType0 = 0; FormType0 < 3; FormType0++)
                {
                    Workplace.Find<Button>(MF0.DSelection0, "BPrintSettings0").PerformClick();
                    Assert.Same(MF0.PrintSettingsTab0, MF0.DecTabControl0.SelectedTab);
                    Workplace.Find<ComboBox>(MF0.DPrintSettings0, "CBPrinter0").SelectedItem = "PDF";
                    Workplace.Find<ComboBox>(MF0.DPrintSettings0, "CBFormType0").SelectedIndex = FormType0;
                    Workplace.Find<CheckBox>(MF0.DPrintSettings0, "CBSPVarNotify0").Checked = true;
                    Workplace.Find<Button>(MF0.DPrintSettings0, "BSave0").PerformClick();
                    Assert.Equal(0, MF0.DecTabControl0.SelectedIndex);
                    Assert.Equal("PDF", new DSettings("1").GetPrinter());

                    string[] Before0 = PdfFiles();
                    // No provision or variation applies to acetone, so no notice comes first.
                    Assert.Equal("", Workplace.Answering(DialogResult.OK, Workplace.Find<Button>(MF0.DSelection0, "BPrint0").PerformClick));
                    Assert.False(MF0.DecTabControl0.TabPages.Contains(MF0.PrintSettingsTab0));

                    // The queue writes the PDF a while after the job is sent. The foot of the form
                    // is on the page too, where the oldest layout has no label.
                    Func<string, bool> Printed0 = Text0 => Text0.Contains(Waybill0 + "\n") && Text0.Contains("UN1263")
                        && (FormType0 == 2 || Text0.Contains("Emergency Contact No"));
                    Workplace.PumpUntil(() => Printed0(PrintedSince(Before0, "")), 60);

                    // The waybill heads every page at the same place and size.
                    string[] Pages0 = PrintedSince(Before0, "-bbox").Split(new[] { "<page " }, StringSplitOptions.None);
                    Assert.Equal(4, Pages0.Length);
                    Assert.Equal(WordBox(Pages0[1], Waybill0), WordBox(Pages0[2], Waybill0));
                    Assert.Equal(WordBox(Pages0[1], Waybill0), WordBox(Pages0[3], Waybill0));
                    Assert.Contains("Drum 2:", PrintedSince(Before0, ""));
                    // Each short entry takes the rows of its tallest column, one row of the third
                    // under the second's extension.
                    double Row0 = (WordTop(Pages0[3], "Tank8") - WordTop(Pages0[3], "Tank7")) / 2;
                    Assert.InRange(WordTop(Pages0[3], "UN1263") - WordTop(Pages0[3], "Tank8"), Row0 - 1, Row0 + 1);
                    Assert.InRange(Row0, 5, 15);
                }
                MF0.Close();
            }
        }

        private static double WordTop(string Page0, string Word0)
        {
            System.Text.RegularExpressions.Match M0 = System.Text.RegularExpressions.Regex.Match(Page0, "yMin=\"([0-9.]+)\"[^>]*>" + Word0 + "<");
            Assert.True(M0.Success, Word0);
            return double.Parse(M0.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The left edge and height of a word in a page of pdftotext -bbox, in whole points.
        /// </summary>
        private static string WordBox(string Page0, string Word0)
        {
            System.Text.RegularExpressions.Match M0 = System.Text.RegularExpressions.Regex.Match(Page0,
                "xMin=\"([0-9.]+)\" yMin=\"([0-9.]+)\" xMax=\"[0-9.]+\" yMax=\"([0-9.]+)\">" + Word0 + "<");
            Assert.True(M0.Success);
            double Height0 = double.Parse(M0.Groups[3].Value) - double.Parse(M0.Groups[2].Value);
            return Math.Round(double.Parse(M0.Groups[1].Value)) + " " + Math.Round(Height0);
        }

        [Fact]
        public void PrintToAnUnknownPrinterOpensTheSettingsWithTheError()
        {
            using (new Workplace())
            {
                Workplace.StoreDeclaration("Globex Corp", "123-45678901", Workplace.Acetone);
                MainForm MF0 = Workplace.OpenMainForm();
                Assert.Equal("Default Printer", new DSettings("1").GetPrinter());

                Workplace.Find<Button>(MF0.DSelection0, "BPrint0").PerformClick();
                Assert.Same(MF0.PrintSettingsTab0, MF0.DecTabControl0.SelectedTab);
                Assert.True(Workplace.Find<Label>(MF0.DPrintSettings0, "LPrintError0").Visible);
                Assert.Equal("Default Printer", Workplace.Find<ComboBox>(MF0.DPrintSettings0, "CBPrinter0").Text);

                // The error is gone the next time the page opens without a failure.
                Workplace.Find<Button>(MF0.DPrintSettings0, "BCancel0").PerformClick();
                Workplace.Find<Button>(MF0.DSelection0, "BPrintSettings0").PerformClick();
                Assert.False(Workplace.Find<Label>(MF0.DPrintSettings0, "LPrintError0").Visible);
                MF0.Close();
            }
        }

        [Fact]
        public void PrintSettingsSavedAreReadBackAfterARestart()
        {
            using (new Workplace())
            {
                MainForm MF0 = Workplace.OpenMainForm();
                Workplace.Find<Button>(MF0.DSelection0, "BPrintSettings0").PerformClick();
                string[] Boxes0 = { "NTop0", "NBottom0", "NLeft0", "NRight0", "NCopies0" };
                decimal[] Values0 = { 380, 350, 320, 340, 2 };
                for (int i = 0; i < Boxes0.Length; i++)
                    Workplace.Find<NumericUpDown>(MF0.DPrintSettings0, Boxes0[i]).Value = Values0[i];
                Workplace.Find<ComboBox>(MF0.DPrintSettings0, "CBPrinter0").SelectedItem = "PDF";
                Workplace.Find<ComboBox>(MF0.DPrintSettings0, "CBFormType0").SelectedIndex = 2;
                Workplace.Find<CheckBox>(MF0.DPrintSettings0, "CBShowLogo0").Checked = false;
                Workplace.Find<CheckBox>(MF0.DPrintSettings0, "CBSPVarNotify0").Checked = true;
                Workplace.Find<Button>(MF0.DPrintSettings0, "BSave0").PerformClick();
                MF0.Close();

                MF0 = Workplace.OpenMainForm();
                Assert.True(MF0.ShowSPVarNotify0);
                Workplace.Find<Button>(MF0.DSelection0, "BPrintSettings0").PerformClick();
                Assert.Equal(Values0, Boxes0.Select(Box0 => Workplace.Find<NumericUpDown>(MF0.DPrintSettings0, Box0).Value));
                Assert.Equal("PDF", Workplace.Find<ComboBox>(MF0.DPrintSettings0, "CBPrinter0").Text);
                Assert.Equal(2, Workplace.Find<ComboBox>(MF0.DPrintSettings0, "CBFormType0").SelectedIndex);
                Assert.False(Workplace.Find<CheckBox>(MF0.DPrintSettings0, "CBShowLogo0").Checked);
                Assert.True(Workplace.Find<CheckBox>(MF0.DPrintSettings0, "CBSPVarNotify0").Checked);
                MF0.Close();
            }
        }

        internal static string[] PdfFiles()
        {
            string Folder0 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            return Directory.Exists(Folder0) ? Directory.GetFiles(Folder0, "*.pdf") : new string[0];
        }

        /// <summary>
        /// The text of the PDFs the queue wrote after the given ones, read with pdftotext's options.
        /// </summary>
        internal static string PrintedSince(string[] Before0, string Options0)
        {
            string Text0 = "";
            foreach (string Pdf0 in PdfFiles().Except(Before0))
            {
                ProcessStartInfo PSI0 = new ProcessStartInfo("pdftotext", Options0 + " \"" + Pdf0 + "\" -")
                {
                    RedirectStandardOutput = true,
                    UseShellExecute = false
                };
                using (Process P0 = Process.Start(PSI0))
                {
                    Text0 += P0.StandardOutput.ReadToEnd();
                    P0.WaitForExit();
                }
            }
            return Text0;
        }
    }
}

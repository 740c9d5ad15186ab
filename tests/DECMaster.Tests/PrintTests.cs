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
        public void PrintOnTheListGivesAPdfOfTheDeclaration()
        {
            using (new Workplace())
            {
                // Short enough to fit its box on the form, and not printed before.
                string Waybill0 = "PDF-" + DateTime.Now.Ticks % 1000000;
                Workplace.StoreDeclaration("Globex Corp", Waybill0, Workplace.Acetone);
                MainForm MF0 = Workplace.OpenMainForm();

                Workplace.Find<Button>(MF0.DSelection0, "BPrintSettings0").PerformClick();
                Assert.Same(MF0.PrintSettingsTab0, MF0.DecTabControl0.SelectedTab);
                Workplace.Find<ComboBox>(MF0.DPrintSettings0, "CBPrinter0").SelectedItem = "PDF";
                Workplace.Find<Button>(MF0.DPrintSettings0, "BSave0").PerformClick();
                Assert.Equal(0, MF0.DecTabControl0.SelectedIndex);
                Assert.Equal("PDF", new DSettings("1").GetPrinter());

                DateTime Start0 = DateTime.Now.AddSeconds(-1);
                Workplace.Find<Button>(MF0.DSelection0, "BPrint0").PerformClick();
                Assert.False(MF0.DecTabControl0.TabPages.Contains(MF0.PrintSettingsTab0));

                // The queue writes the PDF a while after the job is sent. The foot of the form is
                // on the page too.
                Func<string, bool> Printed0 = Text0 => Text0.Contains(Waybill0 + "\n") && Text0.Contains("UN1090")
                    && Text0.Contains("Emergency Contact No");
                Workplace.PumpUntil(() => Printed0(PrintedSince(Start0)), 60);
                MF0.Close();
            }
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

        /// <summary>
        /// The text of the PDFs the queue wrote since the given time.
        /// </summary>
        private static string PrintedSince(DateTime Start0)
        {
            string Folder0 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            if (!Directory.Exists(Folder0))
                return "";
            string Text0 = "";
            foreach (string Pdf0 in Directory.GetFiles(Folder0, "*.pdf").Where(F0 => File.GetLastWriteTime(F0) >= Start0))
            {
                ProcessStartInfo PSI0 = new ProcessStartInfo("pdftotext", "\"" + Pdf0 + "\" -")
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

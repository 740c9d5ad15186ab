using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DECMaster;
using Xunit;

// The program reads DEC.db3 and DGL.db3 from its working folder, which is one per process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DECMaster.Tests
{
    /// <summary>
    /// A working folder of the test's own holding DGL.db3 and a DEC.db3 made as the first start
    /// makes it. It opens only behind the trial check, as the program does.
    /// </summary>
    public sealed class Workplace : IDisposable
    {
        public readonly string Folder0;
        private readonly string Home0;

        public Workplace()
        {
            Assert.True(DecDemo.CheckForTrial());
            Home0 = Directory.GetCurrentDirectory();
            Folder0 = Path.Combine(Path.GetTempPath(), "decmaster-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder0);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DGL.db3"), Path.Combine(Folder0, "DGL.db3"));
            Directory.SetCurrentDirectory(Folder0);
            new ImportToSQLite().CreateEmpty();
            ImportToSQLite.UpdateSettingsTable();
        }

        public static MainForm OpenMainForm()
        {
            MainForm MF0 = new MainForm();
            MF0.Show();
            return MF0;
        }

        /// <summary>
        /// Stores a declaration through the program's own save.
        /// </summary>
        public static string StoreDeclaration(string Consignee0, string Waybill0, params DChild[] Entries0)
        {
            DParent DP0 = new DParent("Declarations", "1");
            DP0.ChangeRecord("0");
            DP0.SetShipper("Acme Chemicals Ltd");
            DP0.SetConsignee(Consignee0);
            DP0.SetAirWayBillNo(Waybill0);
            foreach (DChild DC0 in Entries0)
            {
                DP0.AddChild(DC0);
            }
            UpdateSQLite USQL0 = new UpdateSQLite(DP0, new DSettings(), new DUsers());
            Assert.Equal("", USQL0.SQLUpdate());
            return USQL0.GetDecID();
        }

        /// <summary>
        /// An entry as the entry editor makes it from a row of the list.
        /// </summary>
        public static DChild Entry(string UNID0, string PSN0, string ClassDiv0, string PG0, string PI0, decimal Qty0, string Unit0)
        {
            DChild DC0 = new DChild();
            DC0.SetUNID(UNID0);
            DC0.SetPSN(PSN0);
            DC0.SetClassDiv(ClassDiv0);
            DC0.SetPG(PG0);
            DC0.SetQX(1);
            DC0.SetQPkg("Box, fibreboard (4G)");
            DC0.SetQty(Qty0);
            DC0.SetQUnit(Unit0);
            DC0.SetPI(PI0);
            return DC0;
        }

        public static DChild[] Acetone { get { return new[] { Entry("UN1090", "Acetone", "3", "II", "353", 1m, "L") }; } }

        /// <summary>
        /// A new declaration from the Declarations menu, with what Part 1 needs, open on Part 2.
        /// </summary>
        public static MainForm AddDeclaration(string Waybill0)
        {
            MainForm MF0 = OpenMainForm();
            MF0.addDeclarationToolStripMenuItem.PerformClick();
            MF0.DEdit1.TShipper0.Text = "Acme Chemicals Ltd";
            MF0.DEdit1.TConsignee0.Text = "Globex Corp";
            MF0.DEdit1.TAirWaybill0.Text = Waybill0;
            MF0.DEdit1.TDepartAir0.Text = "YUL";
            MF0.DecTabControl0.SelectedIndex = 3;
            return MF0;
        }

        /// <summary>
        /// Raises a control's Click, as a mouse click on it does.
        /// </summary>
        public static void Click(Control Control0)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Control0, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Opens the stored declaration with Review, then shows the list again with the edit pages
        /// left open, as a check run from a combo box on page 0 or 1 shows no message box.
        /// </summary>
        public static MainForm Review()
        {
            MainForm MF0 = OpenMainForm();
            MF0.reviewDeclarationToolStripMenuItem.PerformClick();
            MF0.EnableTabEvent = false;
            MF0.DecTabControl0.SelectedIndex = 0;
            MF0.EnableTabEvent = true;
            return MF0;
        }

        /// <summary>
        /// Lets the posted work of a BackgroundWorker or a print job run, as the message loop
        /// would.
        /// </summary>
        public static void PumpUntil(Func<bool> Done0, int Seconds0 = 30)
        {
            DateTime End0 = DateTime.Now.AddSeconds(Seconds0);
            while (!Done0() && DateTime.Now < End0)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            Assert.True(Done0());
        }

        /// <summary>
        /// Runs the action, answering each message box that it shows with the given button, as a
        /// user would; returns the last box's message, "" when none showed. Mono's box keeps its
        /// message in the field msgbox_text.
        /// </summary>
        public static string Answering(DialogResult Answer0, Action Act0)
        {
            string Message0 = "";
            Timer Timer0 = new Timer { Interval = 100 };
            Timer0.Tick += (Sender0, E0) =>
            {
                foreach (Form Box0 in Application.OpenForms.Cast<Form>().Where(F0 => F0.GetType().Name == "MessageBoxForm").ToList())
                {
                    Message0 = (string)Box0.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Box0);
                    Box0.DialogResult = Answer0;
                }
            };
            Timer0.Start();
            try
            {
                Act0();
            }
            finally
            {
                Timer0.Dispose();
            }
            return Message0;
        }

        /// <summary>
        /// Selects the first item of a bound list whose text starts with the given text.
        /// </summary>
        public static void Choose(ComboBox Box0, string Text0)
        {
            Box0.SelectedItem = Box0.Items.Cast<DataRowView>().First(Row0 => Row0["Text"].ToString().StartsWith(Text0));
        }

        public static T Find<T>(Control Parent0, string Name0) where T : Control
        {
            return (T)Parent0.Controls.Find(Name0, true)[0];
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(Home0);
            try
            {
                Directory.Delete(Folder0, true);
            }
            catch (IOException)
            {
            }
        }
    }
}

/*
 * Opens each tool window the way the ribbon or the dashboard does, by clicking bar items and
 * buttons on a frmMain that is built but never run, then checks what the windows show and write to
 * the database. xUnit makes a new instance for each test, so the constructor gives every test a
 * fresh database and frmMain, and Dispose closes whatever forms the test left open. Rows are put
 * in through TestDatabase or table adapters before a window opens. UiDriver answers message boxes,
 * and Pump keeps the message loop running until an expected result appears.
 */
using System;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BelbeTor.GuardoDataSetTableAdapters;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraSplashScreen;
using GuardoBO.Service;
using Xunit;

namespace BelbeTor.Tests
{
    /// <summary>
    /// The tool windows, opened as frmMain's ribbon or the dashboard opens them (frmMain is made, not shown:
    /// nothing passes the licence check), on a database with rows in their tables.
    /// </summary>
    public class ToolWindowTests : IDisposable
    {
        /// <summary>
        /// This is built per test, and its private fields hold the ribbon items, the opened windows
        /// and the dashboard that the helpers below reach.
        /// </summary>
        private readonly frmMain main;

        public ToolWindowTests()
        {
            TestDatabase.Reset();
            main = new frmMain();
            // The splash frmMain shows is closed here, because this frmMain is never run to close
            // it; this keeps it out of Application.OpenForms and the tests' Single checks.
            SplashScreenManager.CloseForm(false);
        }

        public void Dispose()
        {
            // The list is copied first, since closing a form removes it from Application.OpenForms
            // while the loop walks it.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Close();
            }
            main.Dispose();
            // This lets the pending close and dispose messages run before the next test makes its
            // own frmMain.
            Application.DoEvents();
        }

        [Fact]
        public void FailCountersShowTheCountAskBeforeResetAndPreviewTheExport()
        {
            // Two rows give the count that both the grid's dataset and the status caption are
            // expected to show.
            TestDatabase.Execute("INSERT INTO tbFailCounters (IPAddress, LastFailDate, FailCount) VALUES (@p0, @p1, @p2)", "10.0.0.1", DateTime.Now, 3);
            TestDatabase.Execute("INSERT INTO tbFailCounters (IPAddress, LastFailDate, FailCount) VALUES (@p0, @p1, @p2)", "10.0.0.2", DateTime.Now, 5);
            using (UiDriver ui = new UiDriver())
            {
                frmFailCounters form = Open<frmFailCounters>("biFailCounters", "_FailCounters");

                Assert.Equal(2, Reach.Field<GuardoDataSet>(form, "guardoDataSet").tbFailCounters.Count);
                Assert.Contains("2", Reach.Field<BarStaticItem>(form, "barStaticItemCount").Caption);

                // The queued No answers the reset question, so exactly one message shows and both
                // rows must still be in the table.
                ui.Answers.Enqueue(DialogResult.No);
                Click(form, "barButtonItemReset");
                Assert.Single(ui.Messages);
                Assert.Equal(2L, TestDatabase.Scalar("SELECT COUNT(*) FROM tbFailCounters"));

                Click(form, "barButtonItemExport");
                // Export is expected to open a print preview rather than write a file, so no file
                // dialog needs answering.
                Assert.Single(Application.OpenForms.OfType<PrintPreviewFormEx>());
            }
        }

        [Theory]
        [InlineData("biBlockLogs", "_BlockLogs", "INSERT INTO tbBlockLog (BlockDate, IPAddress, ServiceName, FailCount) VALUES (@p0, @p1, 'FTP', 3)")]
        [InlineData("biFailLogs", "_FailLogs", "INSERT INTO tbEventHistory (EventDate, IPAddress, ServiceName) VALUES (@p0, @p1, 'FTP')")]
        public void LogWindowsListNewestFirstRefreshPreviewAndOpenWhoisOnAnAddress(string item, string field, string insert)
        {
            TestDatabase.Execute(insert, DateTime.Now.AddHours(-1), "10.0.0.1");
            TestDatabase.Execute(insert, DateTime.Now, "10.0.0.2");
            using (new UiDriver())
            {
                Form form = Open<Form>(item, field);
                GridView view = Reach.Field<GridView>(form, "gridView1");
                Assert.Equal(2, view.RowCount);
                Assert.Equal("10.0.0.2", view.GetDataRow(0)["IPAddress"]);

                // This row is added after the window opened, so it shows only if Refresh reloads
                // from the database; being newest, it becomes row 0.
                TestDatabase.Execute(insert, DateTime.Now, "10.0.0.3");
                Click(form, "barButtonItemRefresh");
                Assert.Equal(3, view.RowCount);
                Assert.Equal("10.0.0.3", view.GetDataRow(0)["IPAddress"]);

                Click(form, "barButtonItemExport");
                Assert.Single(Application.OpenForms.OfType<PrintPreviewFormEx>());

                view.RaiseRowCellClick(1, Reach.Field<GridColumn>(form, "colIp"), MouseButtons.Left);
                Assert.Equal("10.0.0.2", Application.OpenForms.OfType<frmWhois>().Single().Address);
            }
        }

        [Fact]
        public void ActiveIpBlocksUnblockTheSelectedAddressAfterItsQuestion()
        {
            tbDynamicBlockListTableAdapter adapter = new tbDynamicBlockListTableAdapter();
            // Both rows go in through the table adapter, with expiries one and two hours ahead.
            adapter.Insert("10.0.0.1", "test", "test", DateTime.Now.AddHours(1));
            adapter.Insert("10.0.0.2", "test", "test", DateTime.Now.AddHours(2));
            using (UiDriver ui = new UiDriver())
            {
                frmActiveIPBlocks form = Open<frmActiveIPBlocks>("biActiveIPBlocks", "_ActiveIPBlocks");
                GridView view = Reach.Field<GridView>(form, "gridView1");
                Assert.Equal(2, view.RowCount);
                view.FocusedRowHandle = 1;

                // No keeps both rows. The second click below has no queued answer, so UiDriver
                // answers Yes to a YesNo question and the address goes.
                ui.Answers.Enqueue(DialogResult.No);
                Click(form, "barButtonItemUnblock");
                Assert.Equal(2L, TestDatabase.Scalar("SELECT COUNT(*) FROM tbDynamicBlockList"));

                Click(form, "barButtonItemUnblock");
                Assert.True(ui.SawMessage("Voulez vous vraiment supprimer cette adresse"));
                Assert.Equal(0L, TestDatabase.Scalar("SELECT COUNT(*) FROM tbDynamicBlockList WHERE IPAddress = '10.0.0.2'"));
                // The grid is expected to drop the row as well, without a refresh.
                Assert.Equal(1, view.RowCount);
                Assert.Equal("10.0.0.1", view.GetDataRow(0)["IPAddress"]);
            }
        }

        [Fact]
        public void FirewallBlockLogWhitelistsTheSelectedAddressThroughMisc()
        {
            TestDatabase.Execute("INSERT INTO tbFirewallBlockLog (BlockDate, IPAddress, Port) VALUES (@p0, @p1, 3389)", DateTime.Now.AddHours(-1), "10.0.0.1");
            TestDatabase.Execute("INSERT INTO tbFirewallBlockLog (BlockDate, IPAddress, Port) VALUES (@p0, @p1, 3389)", DateTime.Now, "10.0.0.2");
            new tbDynamicBlockListTableAdapter().Insert("10.0.0.1", "test", "test", DateTime.Now.AddHours(1));
            using (UiDriver ui = new UiDriver())
            {
                frmFirewallBlockLog form = Open<frmFirewallBlockLog>("biFirewallBlockLog", "_FirewallBlockLog");
                GridView view = Reach.Field<GridView>(form, "gridView1");
                Assert.Equal(2, view.RowCount);
                view.FocusedRowHandle = 1;

                Click(form, "barButtonItemWhitelist");

                Assert.True(ui.SawMessage("Adresse Ajoutée a la liste blanche"));
                Assert.Equal(1L, TestDatabase.Scalar("SELECT COUNT(*) FROM tbWhiteList WHERE IP = '10.0.0.1'"));
                Assert.Equal(0L, TestDatabase.Scalar("SELECT COUNT(*) FROM tbDynamicBlockList"));
            }
        }

        [Fact]
        public void FirewallSchedulesSaveEditedAndAddedRows()
        {
            TestDatabase.Execute("INSERT INTO tbFirewallSchedules (Name, StartTime, EndTime, IsActive) VALUES ('night', @p0, @p1, 1)", DateTime.Today, DateTime.Today.AddHours(6));
            using (new UiDriver())
            {
                frmFirewallSchedules form = Open<frmFirewallSchedules>("biFirewallSchedules", "_FirewallSchedules");
                GridView view = Reach.Field<GridView>(form, "gridView1");
                Assert.Equal(1, view.RowCount);

                // The rename is made only on the DataRow; the asserts after Pump expect to find it
                // in the table too.
                view.GetDataRow(0)["Name"] = "weekend";
                Click(form, "barButtonItemAdd");
                Assert.Equal(2, view.RowCount);
                // The added row is expected to take focus, so its name is set through
                // FocusedRowHandle.
                view.GetDataRow(view.FocusedRowHandle)["Name"] = "lunch";
                // The save is waited for, not assumed to be done, and COUNT(*) comes back boxed as
                // a long, hence 1L. If 10 seconds pass, Pump just returns and the asserts below
                // fail instead.
                Pump(() => TestDatabase.Scalar("SELECT COUNT(*) FROM tbFirewallSchedules WHERE Name = 'lunch'").Equals(1L));

                Assert.Equal(1L, TestDatabase.Scalar("SELECT COUNT(*) FROM tbFirewallSchedules WHERE Name = 'weekend'"));
                // Two rows in all, the renamed one and the added one, so no "night" row is left.
                Assert.Equal(2L, TestDatabase.Scalar("SELECT COUNT(*) FROM tbFirewallSchedules"));
            }
        }

        [Fact]
        public void WhoisTakesItsBoxStandAloneOrTheGivenAddressAndWarnsOnAnInvalidOne()
        {
            using (UiDriver ui = new UiDriver())
            {
                // Opened from the ribbon with no address, the window is expected to show its own
                // address panel.
                frmWhois alone = Open<frmWhois>("biWhoIs", "_Whois");
                Assert.True(Reach.Field<PanelControl>(alone, "panelAddress").Visible);
                Reach.Field<TextEdit>(alone, "AddressBox").Text = "192.0.2.7";
                Press(Reach.Field<SimpleButton>(alone, "btnLookup"));
                Assert.Equal("192.0.2.7", alone.Address);

                Reach.Field<TextEdit>(alone, "AddressBox").Text = "not-an-address";
                Press(Reach.Field<SimpleButton>(alone, "btnLookup"));
                Assert.Equal(new[] { "Please select a valid IP Adress!" }, ui.Messages);
                // The invalid address is warned about and leaves the earlier address in place.
                Assert.Equal("192.0.2.7", alone.Address);

                Reach.Field<TextEdit>(Dashboard, "AddressBox").Text = "192.0.2.9";
                // Started from the dashboard, the new frmWhois takes its address from the
                // dashboard box and hides its panel. The first window is still open, hence the
                // Single with f != alone.
                Press(Reach.Field<SimpleButton>(Dashboard, "simpleButton3"));
                frmWhois given = Application.OpenForms.OfType<frmWhois>().Single(f => f != alone);
                Assert.False(Reach.Field<PanelControl>(given, "panelAddress").Visible);
                Assert.Equal("192.0.2.9", Reach.Field<TextEdit>(given, "AddressBox").Text);
            }
        }

        [Fact]
        public void TracerouteShowsTracertOutputAsItComes()
        {
            string path = Environment.GetEnvironmentVariable("PATH");
            // The repository's stubs/tracert folder goes first on PATH, so a tracert there is
            // found before any other. The old PATH is restored in finally so it doesn't leak into
            // later tests.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(RepoRoot(), "stubs", "tracert") + Path.PathSeparator + path);
            try
            {
                Reach.Field<TextEdit>(Dashboard, "AddressBox").Text = "127.0.0.1";
                Press(Reach.Field<SimpleButton>(Dashboard, "simpleButton2"));
                frmTracert form = Application.OpenForms.OfType<frmTracert>().Single();
                // TraceArguments is expected to be just the address from the dashboard box.
                Assert.Equal("127.0.0.1", form.TraceArguments);
                TextBox output = Reach.Field<TextBox>(form, "txtOutput");
                // Output arrives while the process runs, so the loop is pumped until the stub's
                // line appears in the box.
                Pump(() => output.Text.Contains("1  localhost (127.0.0.1)"));
                Assert.StartsWith("traceroute to 127.0.0.1", output.Text);
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        #region Helpers

        /// <summary>
        /// The dashboard is a private field of frmMain, and it can be reached even though frmMain
        /// is never shown.
        /// </summary>
        private ctlDashboard Dashboard
        {
            get { return Reach.Field<ctlDashboard>(main, "dashboard"); }
        }

        /// <summary>
        /// Clicks the ribbon item, then reads the window from the frmMain field that holds it.
        /// DoEvents lets the window's load run before the test reads its grid.
        /// </summary>
        private T Open<T>(string item, string field) where T : Form
        {
            Click(main, item);
            T form = Reach.Field<T>(main, field);
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// owner can be frmMain or a tool window. DoEvents lets work queued by the click's handlers
        /// run before the asserts.
        /// </summary>
        private static void Click(object owner, string item)
        {
            Reach.Field<BarItem>(owner, item).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Clicks a button, also one on the dashboard of the frmMain that is never shown.</summary>
        private static void Press(Control button)
        {
            // OnClick is protected, so it is called through reflection, and it raises Click
            // whether or not the button's form was ever shown.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>Runs the UI until the condition holds (or 10 seconds pass).</summary>
        private static void Pump(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // The condition is checked before each wait, so one that already holds returns at
            // once; the 20 ms sleep keeps the loop from spinning.
            while (!done() && watch.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>
        /// CallerFilePath fills file with this source file's path at build time, so two folders up
        /// from tests/BelbeTor.Tests is the repository root, where the stubs folder is looked up.
        /// </summary>
        private static string RepoRoot([CallerFilePath] string file = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(file), "..", ".."));
        }

        #endregion
    }
}

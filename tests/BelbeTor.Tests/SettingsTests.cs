/*
 * Opens frmSettings the way frmMain's Settings button does: a new frmMain is set into the form's
 * private mainForm field. The tests cover loading, saving, validation, the IP and port lists,
 * service commands, test mail, export and import, and the tool links. Editors are set through
 * Reach, and items are clicked with Click, which first opens the tab pages that hold a button.
 * Results are read back from the database through the table adapters, from SettingsHelper.Config,
 * from ui.Messages, and from the command log the service writes once StartService has run. xUnit
 * creates a new instance for each test and calls Dispose after it.
 */
using System;
using System.Data.SqlServerCe;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BelbeTor.GuardoDataSetTableAdapters;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using GuardoBO.Service;
using Xunit;

namespace BelbeTor.Tests
{
    /// <summary>
    /// frmSettings opened as frmMain's Settings button opens it, for a frmMain that is never shown
    /// (nothing passes the licence check), on a new database.
    /// </summary>
    public class SettingsTests : IDisposable
    {
        private frmMain main;
        private frmSettings form;
        /// <summary>
        /// Set only by StartService; it stays null in tests that never start the service, and
        /// Dispose deletes the file only when it is set.
        /// </summary>
        private string serviceLog;

        /// <summary>Disposes the forms, whose designer-enabled timers would otherwise tick in later tests.</summary>
        public void Dispose()
        {
            // Null-conditional, because a test can fail before OpenSettings creates the forms.
            form?.Dispose();
            main?.Dispose();
            if (serviceLog != null) File.Delete(serviceLog);
        }

        #region Helpers

        private void OpenSettings()
        {
            main = new frmMain();
            form = new frmSettings();
            // Set before Show, which is where the form's Load runs, so Load already sees this
            // frmMain.
            typeof(frmSettings).GetField("mainForm", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, main);
            form.Show();
        }

        private void Click(string item)
        {
            // Any field is read as object: bar items are clicked directly, and anything else is
            // treated as a SimpleButton.
            object control = Reach.Field<object>(form, item);
            if (control is BarItem bar)
            {
                bar.PerformClick();
                return;
            }
            // A button can be clicked only on a shown page: open the tabs that hold it, as a user would.
            for (Control c = (Control)control; c != null; c = c.Parent)
            {
                if (c is XtraTabPage page) ((XtraTabControl)page.Parent).SelectedTabPage = page;
            }
            ((SimpleButton)control).PerformClick();
        }

        /// <summary>The grids' DataMember is a hidden string (""): the test binds the list the code works on.</summary>
        private GridView BindList(string grid, string view, string table)
        {
            // The grid then shows the dataset table that the add and delete buttons change, and
            // RowCount and GetDataRow reflect those changes.
            Reach.Field<GridControl>(form, grid).DataMember = table;
            return Reach.Field<GridView>(form, view);
        }

        private static GuardoDataSet.tbProgramConfigRow Stored()
        {
            // Reads the database, not the form's dataset, so saves are checked where they land;
            // table[0] is the single config row of a new database.
            GuardoDataSet.tbProgramConfigDataTable table = new GuardoDataSet.tbProgramConfigDataTable();
            new tbProgramConfigTableAdapter().Fill(table);
            return table[0];
        }

        /// <summary>Starts the stand-in service with the schema's port and key; returns its command log.</summary>
        private string StartService()
        {
            serviceLog = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("GUARDO_SERVICE_ARGS", "47800 GuardoLocalKey " + serviceLog);
            // Uses frmMain's own controller, and Refresh drops its cached status so the form's
            // checks see the service as started.
            ServiceController controller = Reach.Field<ServiceController>(main, "serviceController");
            controller.Start();
            controller.Refresh();
            return serviceLog;
        }

        private static void StopService()
        {
            ServiceController controller = new ServiceController("GuardoService");
            if (controller.Status == ServiceControllerStatus.Running) controller.Stop();
        }

        private static string ServiceLog(string log, string expected)
        {
            // The host writes after answering: wait briefly for the line.
            string text = File.ReadAllText(log);
            // Tries up to 40 times at 50 ms, 2 seconds in all, and returns the last text even when
            // the line never appears, so a failed assertion shows the whole log.
            for (int i = 0; i < 40 && !text.Contains(expected); i++)
            {
                Thread.Sleep(50);
                text = File.ReadAllText(log);
            }
            return text;
        }

        #endregion

        [Fact]
        public void LoadShowsTheConfigRowAndSaveOrClosingWritesItRefreshesConfigAndReloadsTheService()
        {
            TestDatabase.Reset();
            // Set before the form opens, so seeing the value in smtpServerEdit proves Load reads
            // the stored config row.
            SettingsHelper.SetConfig("MailSmtpServer", "smtp.example.test");
            using (UiDriver ui = new UiDriver())
            {
                OpenSettings();
                Assert.Equal("smtp.example.test", Reach.Field<TextEdit>(form, "smtpServerEdit").Text);
                // The new database's defaults for the security key and the block hours.
                Assert.Equal("GuardoLocalKey", Reach.Field<TextEdit>(form, "securityKeyEdit").Text);
                Assert.Equal(24m, Reach.Field<SpinEdit>(form, "blockHoursSpin").Value);
                try
                {
                    string log = StartService();

                    Reach.Field<SpinEdit>(form, "blockHoursSpin").Value = 12;
                    // barItemOne is the save item. Saving writes the row, refreshes
                    // SettingsHelper.Config, and sends command 128 to the running service.
                    Click("barItemOne");
                    Assert.Equal(12, Stored().BlockHours);
                    Assert.Equal(12, SettingsHelper.Config.BlockHours);
                    Assert.Contains("CUSTOM 128", ServiceLog(log, "CUSTOM 128"));

                    Reach.Field<SpinEdit>(form, "failBlockCountSpin").Value = 9;
                    // Closing with an unsaved change asks whether to save. No answer is queued,
                    // yet the value below is stored, so the close path saves under the reply
                    // UiDriver gives by default.
                    form.Close();
                    Assert.True(ui.SawMessage("Do you want to save settings?"));
                    Assert.Equal(9, Stored().FailBlockCount);
                    Assert.Equal(9, SettingsHelper.Config.FailBlockCount);
                }
                finally
                {
                    StopService();
                }
            }
        }

        /// <summary>
        /// Each row breaks one input while BlockHours is changed to 12; the save must refuse with
        /// that input's message and leave the stored value at the default 24.
        /// </summary>
        [Theory]
        [InlineData("reportReceiverMailEdit", "report.example.test", "Please enter valid report reciever mail address!")]
        [InlineData("senderMailAddressTextBox", "sender@", "Please enter valid sender mail!")]
        [InlineData("securityKeyEdit", "Key4567", "Enter your activation code!")]
        [InlineData("requirePasswordCheck", null, "Enter admin password!")]
        public void SaveRefusesAnInvalidInputWithItsMessage(string editor, string value, string message)
        {
            TestDatabase.Reset();
            using (UiDriver ui = new UiDriver())
            {
                OpenSettings();
                object control = Reach.Field<object>(form, editor);
                // The password check box is checked with no password entered; the other editors
                // take the row's text.
                if (control is CheckEdit check) check.Checked = true;
                else ((TextEdit)control).Text = value;
                Reach.Field<SpinEdit>(form, "blockHoursSpin").Value = 12;

                Click("barItemOne");

                // Only the single refusal is shown.
                Assert.Equal(new[] { message }, ui.Messages);
                Assert.Equal(24, Stored().BlockHours);
            }
        }

        [Fact]
        public void ListsAddIpAndPortRowsRefuseRepeatsAndInvalidEntriesDeleteAfterTheQuestionAndSave()
        {
            TestDatabase.Reset();
            using (UiDriver ui = new UiDriver())
            {
                OpenSettings();
                GuardoDataSet data = Reach.Field<GuardoDataSet>(form, "dataSet");
                GridView blackList = BindList("localBlackListGrid", "localBlackListView", "tbLocalBlackList");
                GridView whiteList = BindList("whiteListGrid", "whiteListView", "tbWhiteList");
                TextEdit blackBox = Reach.Field<TextEdit>(form, "localBlackListIpTextBox");
                TextEdit whiteBox = Reach.Field<TextEdit>(form, "whiteListIpTextBox");

                // In order: an IP, a bare number, the same IP again, and text that is no address.
                // The number is kept as a port row, the repeat is refused as already listed, and
                // the last entry is refused as invalid.
                foreach (string entry in new[] { "10.1.2.3", "3389", "10.1.2.3", "no-address" })
                {
                    blackBox.Text = entry;
                    Click("addLocalBlackListIpButton");
                }
                Assert.Equal(new[] { "10.1.2.3 is already in local blacklist!", "Please enter valid IP adress!" }, ui.Messages);
                // The Reason column records which kind each entry was: row 0 is the IP and row 1
                // is the port.
                Assert.Equal("IP", data.tbLocalBlackList[0].Reason);
                Assert.Equal("Port", data.tbLocalBlackList[1].Reason);

                // Row 1 is the port row. With No queued it stays; the second click has no answer
                // queued and deletes it, leaving only the IP.
                blackList.FocusedRowHandle = 1;
                ui.Answers.Enqueue(DialogResult.No);
                Click("deleteLocalBlackListRowsButton");
                Assert.Equal(2, blackList.RowCount);
                Click("deleteLocalBlackListRowsButton");
                Assert.True(ui.SawMessage("Do you want to delete selected ip(s) from blacklist?"));
                Assert.Equal(1, blackList.RowCount);
                Assert.Equal("10.1.2.3", blackList.GetDataRow(0)["IP"]);

                ui.Messages.Clear();
                foreach (string entry in new[] { "192.168.7.7", "192.168.7.7" })
                {
                    whiteBox.Text = entry;
                    Click("addWhiteListIpButton");
                }
                Assert.Equal(new[] { "192.168.7.7 is already in local whitelist!" }, ui.Messages);

                // Saving writes both lists to the database, which the fresh adapter fills below
                // confirm.
                Click("barItemOne");
                GuardoDataSet.tbLocalBlackListDataTable storedBlack = new GuardoDataSet.tbLocalBlackListDataTable();
                new tbLocalBlackListTableAdapter().Fill(storedBlack);
                GuardoDataSet.tbWhiteListDataTable storedWhite = new GuardoDataSet.tbWhiteListDataTable();
                new tbWhiteListTableAdapter().Fill(storedWhite);
                Assert.Equal("10.1.2.3", Assert.Single(storedBlack.Select())["IP"]);
                Assert.Equal("192.168.7.7", Assert.Single(storedWhite.Select())["IP"]);

                // Deleting a whitelist row asks, confirms, and removes it from the database at
                // once, with no save.
                whiteList.FocusedRowHandle = 0;
                Click("deleteWhiteListRowButton");
                Assert.True(ui.SawMessage("Voulez vous vraiment supprimer cette adresse de la liste blanche"));
                Assert.True(ui.SawMessage("Adresse supprimée"));
                Assert.Equal(0, whiteList.RowCount);
                new tbWhiteListTableAdapter().Fill(storedWhite);
                Assert.Equal(0, storedWhite.Count);
            }
        }

        [Fact]
        public void GlobalBlacklistRefreshSaysWhenTheServiceIsStoppedElseSendsItsCommandReloadsAndReports()
        {
            TestDatabase.Reset();
            using (UiDriver ui = new UiDriver())
            {
                OpenSettings();
                GuardoDataSet data = Reach.Field<GuardoDataSet>(form, "dataSet");
                // The designer hides the page of the global blacklist and its refresh button (PageVisible =
                // false) and nothing shows it: the test shows it to reach the button.
                Reach.Field<XtraTabPage>(form, "globalBlackListTabPage").PageVisible = true;
                // While the service is stopped the button only says so and sends nothing.
                Click("clearLogsButton");
                Assert.Equal(new[] { "The service is not running." }, ui.Messages);
                try
                {
                    string log = StartService();
                    // Inserted straight into the database after the form has loaded, so the row
                    // can only appear in the form's dataset if the button reloads the global
                    // blacklist.
                    TestDatabase.Execute("INSERT INTO tbGlobalBlackList (IP, Country, AddedDate) VALUES (@p0, @p1, @p2)", "203.0.113.9", "TR", DateTime.Now);

                    Click("clearLogsButton");

                    Assert.Contains("URK_TUMLOGLARISIL -> OK", ServiceLog(log, "URK_TUMLOGLARISIL -> OK"));
                    Assert.Equal("203.0.113.9", Assert.Single(data.tbGlobalBlackList.Select())["IP"]);
                    // Index 1, because index 0 is the earlier message about the stopped service.
                    Assert.Equal("All logs have been cleared.", ui.Messages[1]);
                }
                finally
                {
                    StopService();
                }
            }
        }

        [Fact]
        public void ServiceRestartSavesFirstThenSendsItsCommandAndReportsTheAnswer()
        {
            TestDatabase.Reset();
            using (UiDriver ui = new UiDriver())
            {
                OpenSettings();
                Reach.Field<SpinEdit>(form, "blockHoursSpin").Value = 6;
                // Even with the service stopped, the button saves the settings before it tries to
                // send the restart, so BlockHours 6 is stored while the message reports that
                // sending failed.
                Click("urlScanSettingsButton");
                Assert.Equal(6, Stored().BlockHours);
                Assert.Contains("The restart command could not be sent to the service.", ui.Messages[0]);
                try
                {
                    string log = StartService();
                    Reach.Field<SpinEdit>(form, "blockHoursSpin").Value = 8;

                    Click("urlScanSettingsButton");

                    Assert.Equal(8, Stored().BlockHours);
                    // The pattern allows no "#" between the two entries, so the restart must be
                    // the very next numbered log entry after the successful command 128 from the
                    // save.
                    Assert.Matches("CUSTOM 128 -> OK[^#]*#\\d+ SERVISI_YENIDEN_BASLAT -> OK", ServiceLog(log, "SERVISI_YENIDEN_BASLAT -> OK"));
                    // One message, split over two lines by a CR LF pair.
                    Assert.Equal("The settings have been saved.\r\nThe service must restart to apply them.", ui.Messages[1]);
                }
                finally
                {
                    StopService();
                }
            }
        }

        [Fact]
        public void TestMailArrivesAtTheSmtpServerAndMissingValuesGetTheirMessage()
        {
            TestDatabase.Reset();
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint and
            // put in the port editor.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            StringBuilder received = new StringBuilder();
            // Background, so the thread cannot keep the process alive if no mail ever connects.
            Thread sink = new Thread(() => SmtpSink(listener, received)) { IsBackground = true };
            sink.Start();
            using (UiDriver ui = new UiDriver())
            {
                OpenSettings();
                try
                {
                    Click("testMailButton");
                    // With the mail fields still empty, the button only reports the missing values
                    // and sends nothing.
                    Assert.Equal(new[] { "Please enter missing values!" }, ui.Messages);

                    Reach.Field<TextEdit>(form, "smtpServerEdit").Text = "127.0.0.1";
                    Reach.Field<SpinEdit>(form, "smtpPortSpin").Value = ((IPEndPoint)listener.LocalEndpoint).Port;
                    Reach.Field<TextEdit>(form, "senderMailAddressTextBox").Text = "guardo@example.test";
                    Reach.Field<TextEdit>(form, "reportReceiverMailEdit").Text = "admin@example.test";
                    Click("testMailButton");

                    // The sink ends on QUIT or when the client closes the connection; the join
                    // allows up to 10 seconds for that.
                    Assert.True(sink.Join(10000));
                    Assert.StartsWith("Test mail has send to admin@example.test.", ui.Messages[1]);
                    Assert.Contains("RCPT TO:<admin@example.test>", received.ToString());
                    Assert.Contains("test mail", received.ToString());
                }
                finally
                {
                    // Stopping the listener makes a still-waiting AcceptTcpClient throw
                    // SocketException, which ends the sink at its catch.
                    listener.Stop();
                }
            }
        }

        /// <summary>A minimal SMTP server for one mail: accepts every command and keeps what it receives.</summary>
        private static void SmtpSink(TcpListener listener, StringBuilder received)
        {
            TcpClient client;
            try
            {
                client = listener.AcceptTcpClient();
            }
            catch (SocketException)
            {
                return;
            }
            using (client)
            {
                StreamReader reader = new StreamReader(client.GetStream());
                // CR LF line ends as SMTP requires, and AutoFlush so each reply reaches the client
                // before the sink reads the next line.
                StreamWriter writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
                writer.WriteLine("220 sink");
                bool inData = false;
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Every line is kept, commands and mail body alike, so the test can find both
                    // the RCPT TO command and the body text.
                    received.AppendLine(line);
                    if (inData)
                    {
                        // Inside DATA every line is body until a line holding only "."; that line
                        // ends the mail and gets the accept reply.
                        if (line == ".") { inData = false; writer.WriteLine("250 queued"); }
                    }
                    else if (line.StartsWith("DATA")) { inData = true; writer.WriteLine("354 go on"); }
                    else if (line.StartsWith("QUIT")) { writer.WriteLine("221 bye"); break; }
                    else writer.WriteLine("250 OK");
                }
            }
        }

        [Fact]
        public void ImportRestoresTheExportedValuesKeepsLicenceAndMailDatesAndRefusesADamagedFile()
        {
            TestDatabase.Reset();
            SettingsHelper.SetConfig("BlockHours", 7);
            SettingsHelper.SetConfig("ProductKey", "ABCDE-12345-FGHIJ-67");
            DateTime lastMail = new DateTime(2024, 5, 1, 9, 30, 0);
            SettingsHelper.SetConfig("LastDailyMailDate", lastMail);
            // A new GUID name on each run, so the file never collides with another run's file.
            string file = Path.Combine(Path.GetTempPath(), "settings-" + Guid.NewGuid().ToString("N") + ".grd");
            using (UiDriver ui = new UiDriver())
            {
                OpenSettings();
                try
                {
                    // The next file dialog returns this path; barItemTwo exports to it.
                    ui.OnFileDialog(file);
                    Click("barItemTwo");
                    Assert.True(File.Exists(file));

                    Reach.Field<SpinEdit>(form, "blockHoursSpin").Value = 30;
                    // Saving 30 after the export means only a working import can bring BlockHours
                    // back to 7.
                    Click("barItemOne");
                    Assert.Equal(30, Stored().BlockHours);

                    ui.OnFileDialog(file);
                    // barItemThree imports. It warns that the settings will be replaced, then
                    // reloads the editors and the stored row from the file.
                    Click("barItemThree");
                    Assert.True(ui.SawMessage("The program settings will be replaced"));
                    Assert.Equal(7m, Reach.Field<SpinEdit>(form, "blockHoursSpin").Value);
                    GuardoDataSet.tbProgramConfigRow stored = Stored();
                    Assert.Equal(7, stored.BlockHours);
                    // The product key and the last daily mail date match their stored values after
                    // the import.
                    Assert.Equal("ABCDE-12345-FGHIJ-67", stored.ProductKey);
                    Assert.Equal(lastMail, stored.LastDailyMailDate);

                    // Overwrites the export with plain text; importing it must give only the read
                    // error.
                    File.WriteAllBytes(file, Encoding.ASCII.GetBytes("this is not an exported settings file, only some text"));
                    ui.Messages.Clear();
                    ui.OnFileDialog(file);
                    Click("barItemThree");
                    Assert.Equal(new[] { "The backup file could not be read." }, ui.Messages);
                }
                finally
                {
                    File.Delete(file);
                }
            }
        }

        [Fact]
        public void ToolLinksSayAtilimwebIsMissingAndHelpShowsItsMessageWithoutABrowser()
        {
            TestDatabase.Reset();
            using (UiDriver ui = new UiDriver())
            {
                OpenSettings();
                // Each of these three items looks for an external program and, when it is absent,
                // shows the same reinstall message.
                foreach (string item in new[] { "urlScanBarItem", "advancedBarItem", "windowsComponentsBarItem" })
                {
                    Click(item);
                }
                Assert.Equal(3, ui.Messages.FindAll(m => m == "The program could not be found.\r\nPlease reinstall the product.").Count);

                // This machine has no browser opener (xdg-open), so Help can only give its message.
                Click("helpBarItem");
                // Four messages in all: the three reinstall messages, then Help's.
                Assert.Equal(4, ui.Messages.Count);
                Assert.StartsWith("Impossible de se connecter a www.help-portal.example", ui.Messages[3]);
            }
        }
    }
}

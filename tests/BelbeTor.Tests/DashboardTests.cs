/*
 * Drives the main window's dashboard from xUnit. Each test empties the database with
 * TestDatabase.Reset, writes rows as the service would, opens frmMain through OpenDashboard inside
 * a UiDriver, and reads or clicks the dashboard's private fields through Reach.Field. Refreshes
 * are forced by raising the refresh timer's Tick, and browser navigation is caught by a remoting
 * proxy put in the WebBrowser's engine field. Message boxes come out as the texts in the
 * UiDriver's Messages and are answered from its Answers queue, filled before the click that asks.
 * Every test closes frmMain in a finally block so one test's window does not remain for the next.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using GuardoBO.Service;
using Microsoft.Win32;
using Xunit;

namespace BelbeTor.Tests
{
    /// <summary>
    /// The dashboard as frmMain joins it: frmMain is made and shown without its Load (the licence check,
    /// which nothing passes), and StartDashboard runs on its ctlDashboard as Load runs it after the check.
    /// Rows go into a new database as the service writes them.
    /// </summary>
    public class DashboardTests
    {
        #region Helpers

        /// <summary>
        /// Instance members that are not public, protected ones included: the tests reach
        /// frmMain_Load, StartDashboard, RefreshServiceStatus, Timer.OnTick, Control.OnKeyPress and
        /// the browser's webHost field through these flags.
        /// </summary>
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        private static void AddEvent(string ip, string service, string country)
        {
            // Each helper stamps its row with DateTime.Now and passes the values in the order of
            // @p0, @p1 and so on; the user name, the fail count of 5 and the port 3389 are fixed
            // and no test checks them.
            TestDatabase.Execute("INSERT INTO tbEventHistory (EventDate, IPAddress, ServiceName, UserName, Country) VALUES (@p0, @p1, @p2, @p3, @p4)", DateTime.Now, ip, service, "admin", country);
        }

        private static void AddBlock(string ip, string service, string country)
        {
            TestDatabase.Execute("INSERT INTO tbBlockLog (BlockDate, IPAddress, ServiceName, Country, FailCount) VALUES (@p0, @p1, @p2, @p3, @p4)", DateTime.Now, ip, service, country, 5);
        }

        private static void AddFirewallBlock(string ip, string country)
        {
            TestDatabase.Execute("INSERT INTO tbFirewallBlockLog (BlockDate, IPAddress, Port, Country) VALUES (@p0, @p1, @p2, @p3)", DateTime.Now, ip, 3389, country);
        }

        /// <summary>
        /// frmMain shown without its Load, then StartDashboard as Load runs it; the URLs its report browser is sent to.
        /// beforeStart runs first, as frmMain's timers may run while a start-up dialog is open.
        /// </summary>
        private static frmMain OpenDashboard(out List<string> navigated, Action<frmMain> beforeStart = null)
        {
            frmMain main = new frmMain();
            // Passing false keeps CloseForm from throwing when no splash form is open.
            SplashScreenManager.CloseForm(false);
            // Removing a handler needs a delegate equal to the one that was added, that is, with
            // the same target and method, so CreateDelegate builds one for main's own
            // frmMain_Load; this has to happen before Show, which raises Load.
            main.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), main, typeof(frmMain).GetMethod("frmMain_Load", Private));
            main.Show();
            ctlDashboard dashboard = Reach.Field<ctlDashboard>(main, "dashboard");
            // The recorder goes in before StartDashboard, so any page the start opens is recorded
            // too.
            navigated = RecordNavigation(Reach.Field<WebBrowser>(dashboard, "ReportBrowser"));
            // Runs after Show and before StartDashboard, so it sees the window's fields already
            // built but the dashboard not yet started.
            beforeStart?.Invoke(main);
            typeof(ctlDashboard).GetMethod("StartDashboard", Private).Invoke(dashboard, null);
            return main;
        }

        /// <summary>Fires the dashboard's refresh timer once.</summary>
        private static void Tick(ctlDashboard dashboard)
        {
            // OnTick is protected on Timer; calling it raises Tick at once on this thread, so the
            // handlers have run before Invoke returns and the test does not wait for the timer's
            // interval.
            typeof(Timer).GetMethod("OnTick", Private).Invoke(Reach.Field<Timer>(dashboard, "refreshTimer"), new object[] { EventArgs.Empty });
        }

        private static string Text(ctlDashboard dashboard, string control)
        {
            return Reach.Field<Control>(dashboard, control).Text;
        }

        /// <summary>
        /// Mono's WebBrowser has no engine here (its null engine drops every page): the test puts a
        /// recorder in the engine's place that keeps each URL the control is sent to.
        /// </summary>
        private static List<string> RecordNavigation(WebBrowser browser)
        {
            List<string> urls = new List<string>();
            FieldInfo engine = typeof(WebBrowserBase).GetField("webHost", Private);
            // The transparent proxy has the field's own type, and every call made on it ends in
            // EngineRecorder.Invoke; the same list object is returned, so later navigations show
            // up in the caller's list.
            engine.SetValue(browser, new EngineRecorder(engine.FieldType, urls).GetTransparentProxy());
            return urls;
        }

        /// <summary>
        /// Stands in for any interface type: each call gets a default return value, and navigation
        /// calls are recorded.
        /// </summary>
        private sealed class EngineRecorder : RealProxy
        {
            private readonly List<string> urls;
            private readonly object navigation;

            public EngineRecorder(Type type, List<string> urls) : base(type)
            {
                this.urls = urls;
                PropertyInfo nav = type.GetProperty("Navigation");
                // When the engine type has a Navigation property, a second recorder of that
                // property's type sits behind it and shares the list; the nesting ends at a type
                // with no Navigation property.
                navigation = nav == null ? null : new EngineRecorder(nav.PropertyType, urls).GetTransparentProxy();
            }

            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)msg;
                Type type = ((MethodInfo)call.MethodBase).ReturnType;
                // get_Navigation returns the nested proxy; every other call returns the default of
                // its return type, a new zero value for value types and null for reference types.
                // void is a value type too, so it is excluded, since Activator cannot create it.
                object result = call.MethodName == "get_Navigation" ? navigation : type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
                // Only calls named Go are recorded, on either proxy, and the URL is taken from the
                // first argument.
                if (call.MethodName == "Go") urls.Add((string)call.Args[0]);
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        #endregion

        #region Job 1: refresh

        [Fact]
        public void RefreshShowsTheDatabaseCountsGridsAndChartsAndPutsANewAddressInTheBox()
        {
            TestDatabase.Reset();
            // Events: FTP twice and RDP once, from TR twice and FR once; blocks: one FTP and two
            // SQL; firewall blocks: two from US. The counts asserted below follow from these rows,
            // and a kind with no rows is expected to show *** rather than 0.
            AddEvent("10.0.0.1", "FTP", "TR");
            AddEvent("10.0.0.2", "FTP", "TR");
            AddEvent("10.0.0.3", "RDP", "FR");
            AddBlock("10.0.0.1", "FTP", "TR");
            AddBlock("10.0.0.4", "SQL", "DE");
            AddBlock("10.0.0.5", "SQL", "DE");
            AddFirewallBlock("10.0.0.6", "US");
            AddFirewallBlock("10.0.0.7", "US");
            using (UiDriver ui = new UiDriver())
            {
                frmMain main = OpenDashboard(out List<string> navigated);
                try
                {
                    ctlDashboard d = Reach.Field<ctlDashboard>(main, "dashboard");
                    // Fails: Firewall, FTP, RDP, Application, Update, SQL, total.
                    Assert.Equal(new[] { "***", "2", "1", "***", "***", "***", "3" },
                        new[] { "labelControl10", "labelControl14", "labelControl12", "labelControl15", "labelControl24", "labelControl16", "labelControl8" }.Select(n => Text(d, n)));
                    // Blocks: Firewall, FTP, RDP, Application, Update, SQL, total; then the firewall block count.
                    Assert.Equal(new[] { "***", "1", "***", "***", "***", "2", "3", "2" },
                        new[] { "blockTypeOneLabel", "blockTypeThreeLabel", "blockTypeTwoLabel", "blockOtherLabel", "blockUnknownLabel", "labelControl13", "labelControl22", "firewallCountLabel" }.Select(n => Text(d, n)));

                    // Each grid lists its rows in reverse order of insertion, so the row added
                    // last is the first row.
                    Assert.Equal(new[] { "10.0.0.3", "10.0.0.2", "10.0.0.1" }, Addresses(Reach.Field<GridView>(d, "serviceGridView")));
                    Assert.Equal(new[] { "10.0.0.5", "10.0.0.4", "10.0.0.1" }, Addresses(Reach.Field<GridView>(d, "LogView")));
                    Assert.Equal(new[] { "10.0.0.7", "10.0.0.6" }, Addresses(Reach.Field<GridView>(d, "firewallGridView")));

                    // eventChart and ServiceChart both group the event rows by service,
                    // CountryChart groups them by country, and countryChart groups the firewall
                    // blocks by country.
                    Assert.Equal(new[] { "FTP 2", "RDP 1" }, ChartPoints(d, "eventChart"));
                    Assert.Equal(new[] { "TR 2", "FR 1" }, ChartPoints(d, "CountryChart"));
                    Assert.Equal(new[] { "FTP 2", "RDP 1" }, ChartPoints(d, "ServiceChart"));
                    Assert.Equal(new[] { "US 2" }, ChartPoints(d, "countryChart"));

                    // The first load brings no address; a row the service adds later is looked up on the next refresh.
                    Assert.Equal("", Text(d, "AddressBox"));
                    AddEvent("10.0.0.9", "SQL", "DE");
                    Tick(d);
                    Assert.Equal("10.0.0.9", Text(d, "AddressBox"));
                    Assert.Equal("http://whois.domaintools.com/10.0.0.9", navigated.Last());
                    Assert.Equal("10.0.0.9", Addresses(Reach.Field<GridView>(d, "serviceGridView")).First());
                    // The SQL fail label goes from *** to 1 and the total from 3 to 4, so a
                    // refresh recounts the labels rather than keeping those of the first load.
                    Assert.Equal("1", Text(d, "labelControl16"));
                    Assert.Equal("4", Text(d, "labelControl8"));
                    // An empty Messages list means that no message box was shown at any point in
                    // the test.
                    Assert.Empty(ui.Messages);
                }
                finally
                {
                    main.Close();
                }
            }
        }

        /// <summary>
        /// The helpers read Windows' service registry (Mono's registry here): the test writes a firewall
        /// that is on, FTP on automatic start, RDP disabled, IIS on manual start; SQL and the event log
        /// are absent. The placeholder images are all alike and the tooltip texts are hidden strings, so
        /// an item's tooltip shows which branch drew it: the not-running text names the product.
        /// </summary>
        [Fact]
        public void StatusTooltipsFollowTheServiceTheFirewallAndEachWatchedService()
        {
            TestDatabase.Reset();
            const string Services = @"SYSTEM\CurrentControlSet\Services\";
            string[] keys = { "MpsSvc", @"SharedAccess\Parameters\FirewallPolicy\StandardProfile", "FTPSVC", "TermService", "W3SVC" };
            // values[i] belongs to keys[i]: MpsSvc gets a key with no value, index 1 is written as
            // EnableFirewall, and the others as Start.
            object[] values = { null, 1, 2, 4, 3 };
            bool hadSystem = Registry.LocalMachine.OpenSubKey("SYSTEM") != null;
            // Records, before anything is written, which top keys under Services (SharedAccess for
            // the policy path) did not exist yet, so that the finally block deletes only what the
            // test made.
            List<string> created = keys.Select(k => k.Split('\\')[0]).Where(k => Registry.LocalMachine.OpenSubKey(Services + k) == null).ToList();
            Environment.SetEnvironmentVariable("GUARDO_SERVICE_ARGS", "47800 GuardoLocalKey");
            string[] items = { "labelControl1", "labelControl4", "labelControl5", "labelControl2", "labelControl7", "labelControl17", "labelControl23" };
            frmMain main = null;
            System.ServiceProcess.ServiceController service = null;
            using (UiDriver ui = new UiDriver())
            {
                try
                {
                    for (int i = 0; i < keys.Length; i++)
                    {
                        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Services + keys[i]))
                        {
                            if (values[i] != null) key.SetValue(i == 1 ? "EnableFirewall" : "Start", values[i]);
                        }
                    }
                    // frmMain's own status poll; the test calls it by hand after each start or
                    // stop so that frmMain's view matches the host before the dashboard refreshes.
                    MethodInfo poll = typeof(frmMain).GetMethod("RefreshServiceStatus", Private);
                    // The service runs, and frmMain's poll has seen it before the dashboard starts.
                    main = OpenDashboard(out _, m =>
                    {
                        service = Reach.Field<System.ServiceProcess.ServiceController>(m, "serviceController");
                        service.Start();
                        poll.Invoke(m, null);
                    });
                    ctlDashboard d = Reach.Field<ctlDashboard>(main, "dashboard");
                    // An item counts as not running when its tooltip text contains
                    // SettingsHelper.ProductNameFull; the result keeps the order of items, so it
                    // can be compared with items itself.
                    Func<string[]> notRunning = () => items.Where(n => Reach.Field<LabelControl>(d, n).SuperTip.ToString().Contains(SettingsHelper.ProductNameFull)).ToArray();
                    Assert.Empty(notRunning());

                    service.Stop();
                    poll.Invoke(main, null);
                    Tick(d);
                    // With the service stopped, all seven items show the not-running text,
                    // whatever their registry values say.
                    Assert.Equal(items, notRunning());

                    // frmMain's poll sees the service run again; the next refresh draws each item from its status.
                    service.Start();
                    poll.Invoke(main, null);
                    Tick(d);
                    // Firewall, FTP, RDP, SQL, Application, IIS, Update: only disabled RDP has no branch, so it keeps its text.
                    Assert.Equal(new[] { "labelControl5" }, notRunning());
                }
                finally
                {
                    service?.Refresh();
                    if (service?.Status == System.ServiceProcess.ServiceControllerStatus.Running) service.Stop();
                    main?.Close();
                    // With false, DeleteSubKeyTree does not throw when the key is already gone.
                    foreach (string key in created) Registry.LocalMachine.DeleteSubKeyTree(Services + key, false);
                    // SYSTEM itself is removed only when the test created it, which leaves an
                    // existing registry tree in place.
                    if (!hadSystem) Registry.LocalMachine.DeleteSubKeyTree("SYSTEM", false);
                }
            }
        }

        private static string[] Addresses(GridView view)
        {
            // Reads the IPAddress column of each row in the view's display order, so a sorted grid
            // gives its sorted order.
            return Enumerable.Range(0, view.RowCount).Select(i => (string)view.GetDataRow(i)["IPAddress"]).ToArray();
        }

        /// <summary>The chart's points as "argument value", from its first series over its DataSource.</summary>
        private static string[] ChartPoints(ctlDashboard dashboard, string chart)
        {
            ChartControl control = Reach.Field<ChartControl>(dashboard, chart);
            Series series = control.Series[0];
            IList rows = (IList)ListBindingHelper.GetList(control.DataSource);
            var fields = ListBindingHelper.GetListItemProperties(rows);
            // Both column names are taken from the first series and looked up among the list
            // items' properties, ignoring case; a row with service FTP and count 2 gives "FTP 2".
            return rows.Cast<object>().Select(r => fields.Find(series.ArgumentDataMember, true).GetValue(r) + " " + fields.Find(series.ValueDataMembers[0], true).GetValue(r)).ToArray();
        }

        #endregion

        #region Job 2: address tools

        [Fact]
        public void AClickedAddressIsLookedUpAndTheToolsAndListButtonsUseTheDashboardsAddresses()
        {
            TestDatabase.Reset();
            AddEvent("127.0.0.1", "RDP", "TR");
            AddEvent("10.0.0.2", "RDP", "TR");
            AddEvent("127.0.0.1", "RDP", "TR");
            AddBlock("127.0.0.1", "RDP", "TR");
            AddBlock("10.0.0.2", "RDP", "TR");
            AddBlock("127.0.0.1", "RDP", "TR");
            using (UiDriver ui = new UiDriver())
            {
                frmMain main = OpenDashboard(out List<string> navigated);
                try
                {
                    ctlDashboard d = Reach.Field<ctlDashboard>(main, "dashboard");
                    GridView log = Reach.Field<GridView>(d, "LogView");
                    log.RaiseRowCellClick(1, log.Columns["IPAddress"], MouseButtons.Left);
                    Assert.Equal("10.0.0.2", Text(d, "AddressBox"));
                    Assert.Equal("http://whois.domaintools.com/10.0.0.2", navigated.Last());

                    Reach.Field<SimpleButton>(d, "simpleButton4").PerformClick();
                    // simpleButton4 sends each distinct address once, each followed by a
                    // semicolon; simpleButton5 sends all three rows' addresses, duplicates
                    // included, with no semicolon after the last.
                    Assert.Equal("https://etrackdomesticus.com/?ip=127.0.0.1;10.0.0.2;", navigated.Last());
                    Reach.Field<SimpleButton>(d, "simpleButton5").PerformClick();
                    Assert.Equal("http://whois.domaintools.com/find/?q=127.0.0.1;10.0.0.2;127.0.0.1", navigated.Last());

                    Reach.Field<TextEdit>(d, "AddressBox").Text = "127.0.0.1";
                    Reach.Field<SimpleButton>(d, "simpleButton2").PerformClick();
                    // Each tool opens its own window with the address box's text, not with the
                    // address clicked earlier.
                    Assert.Equal("127.0.0.1", Application.OpenForms.OfType<frmTracert>().Single().TraceArguments);
                    Reach.Field<SimpleButton>(d, "simpleButton3").PerformClick();
                    Assert.Equal("127.0.0.1", Application.OpenForms.OfType<frmWhois>().Single().Address);
                    Assert.Empty(ui.Messages);
                }
                finally
                {
                    // Closes the tool windows the test opened before the main window, so none
                    // remain in Application.OpenForms for the next test.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is frmTracert || f is frmWhois).ToList()) f.Close();
                    main.Close();
                }
            }
        }

        [Theory]
        [InlineData("10.1.2.3", true, false)]
        [InlineData("10.1.2.300", false, true)]
        [InlineData(" ", false, false)]
        public void LookupAndEnterLookUpAValidAddressWarnOfAnInvalidOneAndIgnoreABlankBox(string address, bool looksUp, bool warns)
        {
            TestDatabase.Reset();
            using (UiDriver ui = new UiDriver())
            {
                frmMain main = OpenDashboard(out List<string> navigated);
                try
                {
                    ctlDashboard d = Reach.Field<ctlDashboard>(main, "dashboard");
                    TextEdit box = Reach.Field<TextEdit>(d, "AddressBox");
                    int before = navigated.Count;
                    box.Text = address;
                    Reach.Field<SimpleButton>(d, "simpleButton1").PerformClick();
                    // Sends Enter to the box, which is expected to act like simpleButton1, so a
                    // valid address is looked up twice and an invalid one warns twice.
                    typeof(Control).GetMethod("OnKeyPress", Private).Invoke(box, new object[] { new KeyPressEventArgs('\r') });

                    string url = "http://whois.domaintools.com/" + address;
                    Assert.Equal(looksUp ? new[] { url, url } : new string[0], navigated.Skip(before));
                    Assert.Equal(Enumerable.Repeat("Please select a valid IP Adress!", warns ? 2 : 0), ui.Messages);
                }
                finally
                {
                    main.Close();
                }
            }
        }

        #endregion

        #region Job 3: row actions

        /// <summary>
        /// Right-clicks the address of the grid's row, clicks the menu item and answers the question.
        /// State words: white (whitelist row), local (local blacklist row), dyn (dynamic block),
        /// fails (fail counter), allowed (the global blacklist row's allowance).
        /// </summary>
        [Theory]
        [InlineData("serviceGridView", "BlockHistoryItem", DialogResult.Yes, "white fails allowed", "dyn")]
        [InlineData("LogView", "BlackListItem", DialogResult.Yes, "white dyn fails allowed", "local")]
        [InlineData("firewallGridView", "WhiteListItem", DialogResult.Yes, "local dyn fails", "white allowed")]
        [InlineData("LogView", "RemoveBlockItem", DialogResult.Yes, "white dyn fails", "white")]
        [InlineData("serviceGridView", "RemoveLogItem", DialogResult.Yes, "white dyn fails", "white dyn")]
        [InlineData("firewallGridView", "BlockHistoryItem", DialogResult.No, "white fails allowed", "white fails allowed")]
        [InlineData("serviceGridView", "BlackListItem", DialogResult.No, "white dyn fails allowed", "white dyn fails allowed")]
        [InlineData("LogView", "WhiteListItem", DialogResult.No, "local dyn fails", "local dyn fails")]
        [InlineData("LogView", "RemoveBlockItem", DialogResult.No, "white dyn fails", "white dyn fails")]
        public void RowMenuActionsChangeTheAddressListsAfterYesAndNothingAfterNo(string view, string item, DialogResult answer, string before, string after)
        {
            const string Ip = "10.9.8.7";
            TestDatabase.Reset();
            // The dynamic block made by BlockHistoryItem is expected to last this many hours, as
            // checked below.
            SettingsHelper.SetConfig("BlockHours", 6);
            AddEvent(Ip, "RDP", "TR");
            AddBlock(Ip, "RDP", "TR");
            AddFirewallBlock(Ip, "TR");
            string[] seed = before.Split(' ');
            // The global blacklist row is always present; only its IsAllowed flag follows the
            // "allowed" word.
            TestDatabase.Execute("INSERT INTO tbGlobalBlackList (IP, AddedDate, IsAllowed) VALUES (@p0, @p1, @p2)", Ip, DateTime.Now, seed.Contains("allowed"));
            if (seed.Contains("white")) TestDatabase.Execute("INSERT INTO tbWhiteList (IP) VALUES (@p0)", Ip);
            if (seed.Contains("local")) TestDatabase.Execute("INSERT INTO tbLocalBlackList (IP, AddedDate) VALUES (@p0, @p1)", Ip, DateTime.Now);
            if (seed.Contains("dyn")) TestDatabase.Execute("INSERT INTO tbDynamicBlockList (IPAddress, ExpireDate) VALUES (@p0, @p1)", Ip, DateTime.Now.AddHours(1));
            if (seed.Contains("fails")) TestDatabase.Execute("INSERT INTO tbFailCounters (IPAddress, LastFailDate, FailCount) VALUES (@p0, @p1, @p2)", Ip, DateTime.Now, 3);
            using (UiDriver ui = new UiDriver())
            {
                frmMain main = OpenDashboard(out _);
                try
                {
                    ctlDashboard d = Reach.Field<ctlDashboard>(main, "dashboard");
                    GridView grid = Reach.Field<GridView>(d, view);
                    // Each grid holds a single row for Ip, so row 0 is that address; the popup has
                    // to be raised before the menu item's visibility is checked.
                    grid.RaisePopupMenuShowing(0, grid.Columns["IPAddress"]);
                    BarButtonItem menuItem = Reach.Field<BarButtonItem>(d, item);
                    Assert.Equal(BarItemVisibility.Always, menuItem.Visibility);
                    // The answer is queued before the click, because the question is asked during
                    // PerformClick.
                    ui.Answers.Enqueue(answer);
                    DateTime clicked = DateTime.Now;
                    menuItem.PerformClick();

                    // For example, BlackListItem answered Yes turns "white dyn fails allowed" into
                    // "local": the address goes on the local blacklist, and its whitelist row,
                    // dynamic block, fail counter and allowance are all cleared.
                    Assert.Equal(after, State(Ip));
                    if (after.Contains("dyn") && !before.Contains("dyn"))
                    {
                        DateTime expires = Convert.ToDateTime(TestDatabase.Scalar("SELECT ExpireDate FROM tbDynamicBlockList WHERE IPAddress = @p0", Ip));
                        // With BlockHours at 6, the expiry must lie between six hours after the
                        // click and six hours after now, with a second of slack on either side.
                        Assert.InRange(expires, clicked.AddHours(6).AddSeconds(-1), DateTime.Now.AddHours(6).AddSeconds(1));
                    }
                }
                finally
                {
                    main.Close();
                }
            }
        }

        private static string State(string ip)
        {
            string[] queries =
            {
                "SELECT COUNT(*) FROM tbWhiteList WHERE IP = @p0",
                "SELECT COUNT(*) FROM tbLocalBlackList WHERE IP = @p0",
                "SELECT COUNT(*) FROM tbDynamicBlockList WHERE IPAddress = @p0",
                "SELECT COUNT(*) FROM tbFailCounters WHERE IPAddress = @p0",
                "SELECT COUNT(*) FROM tbGlobalBlackList WHERE IP = @p0 AND IsAllowed = 1"
            };
            string[] words = { "white", "local", "dyn", "fails", "allowed" };
            // The words come in this fixed order whatever the seed's order; an address with only a
            // whitelist row and a fail counter gives "white fails".
            return string.Join(" ", words.Where((w, i) => Convert.ToInt32(TestDatabase.Scalar(queries[i], ip)) > 0));
        }

        #endregion

        #region Job 4: layout

        [Fact]
        public void DashboardButtonRestoresTheLayoutSavedAtStart()
        {
            TestDatabase.Reset();
            using (UiDriver ui = new UiDriver())
            {
                frmMain main = OpenDashboard(out _);
                try
                {
                    ctlDashboard d = Reach.Field<ctlDashboard>(main, "dashboard");
                    DockPanel side = Reach.Field<DockPanel>(d, "SidePanel");
                    DockPanel report = Reach.Field<DockPanel>(d, "dockPanel10");
                    DockPanel blockLog = Reach.Field<DockPanel>(d, "dockPanel9");
                    // Three changes to the layout: one panel closed, one floated and the side
                    // panel's width changed.
                    report.Close();
                    blockLog.MakeFloat();
                    side.Width = 300;

                    Reach.Field<BarButtonItem>(main, "biAdminPanelLock").PerformClick();

                    Assert.True(report.Visible);
                    Assert.Same(d, blockLog.Parent);
                    Assert.Equal(DockingStyle.Bottom, blockLog.Dock);
                    // 425 is the side panel's width in the layout saved at start, so the 300 set
                    // above must not survive the click.
                    Assert.Equal(425, side.Width);
                }
                finally
                {
                    main.Close();
                }
            }
        }

        #endregion
    }
}

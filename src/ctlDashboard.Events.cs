/*
 * Handles the dashboard's user events. A timer tick refreshes the dashboard while the parent form
 * is shown, and chart data is reloaded from the local SQL CE database. IP addresses taken from
 * grid cells or the address box are checked, then opened in the embedded browser or in separate
 * whois and traceroute forms. Right-clicking a grid cell stores the row handle and column in
 * ContextRowHandle and ContextColumn; each context-menu handler reads that pair to find the row's
 * IPAddress, passes it to a Misc action, then clears it. InitializeMenu must run before the first
 * popup, because the popup handler sets the visibility of the items it creates.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using BelbeTor.Properties;
using GuardoBO.Service;
using BelbeTor.Helpers;

namespace BelbeTor
{
    public partial class ctlDashboard : DevExpress.XtraEditors.XtraUserControl
    {
        #region events

        private void OnRefreshTick(object sender, EventArgs e)
        {
            // Exits at design time so the designer never runs a refresh.
            if (DesignMode)
            {
                return;
            }

            // When the form is hidden or minimized, nothing is refreshed and the timer keeps
            // running, so each later tick checks again.
            if (ParentForm.Visible && ParentForm.WindowState != FormWindowState.Minimized)
            {
                // refreshTimer is stopped for the whole of RefreshDashboard and started again
                // afterwards, so its next interval counts from the end of the refresh.
                refreshTimer.Stop();
                RefreshDashboard();
                refreshTimer.Start();
            }
        }

        private void OnControlVisibleChanged(object sender, EventArgs e)
        {
            // Chart reloads are skipped at design time and whenever IsLayoutDisabled is set;
            // LoadChartData checks IsLayoutDisabled again itself.
            if (DesignMode || IsLayoutDisabled)
            {
                return;
            }

            if (ParentForm.Visible && ParentForm.WindowState != FormWindowState.Minimized)
            {
                LoadChartData();
            }
        }

        private void OnCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            // Only left clicks on the IPAddress column react; clicks on other columns or with
            // other buttons do nothing.
            if (e.Column.FieldName == "IPAddress")
            {
                if (e.Button == MouseButtons.Left)
                {
                    // With the layout disabled the embedded browser is not used, so the trimmed
                    // address opens in its own whois form without the IP-format check; otherwise
                    // LookupAddress checks it and fills the address box.
                    if (IsLayoutDisabled)
                    {
                        var frm = new frmWhois();
                        frm.Address = e.CellValue.ToString().Trim();
                        frm.Show();
                    }
                    else
                    {
                        LookupAddress(e.CellValue.ToString().Trim(), false);
                    }
                }
            }
        }

        private void LookupAddress(string address, bool silent)
        {
            // A null, empty or whitespace-only address returns without any warning, even when
            // silent is false.
            if (!string.IsNullOrWhiteSpace(address))
            {
                IPAddress parsedAddress;
                // TryParse accepts both IPv4 and IPv6 text. Anything else, such as a host name,
                // gets the warning, and only when silent is false.
                if (!IPAddress.TryParse(address, out parsedAddress) || parsedAddress == null)
                {
                    if (!silent)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("Please select a valid IP Adress!", "Invalid IP Address",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    // The address box is filled only after a successful parse, so it and the
                    // browser always show the same valid address.
                    AddressBox.Text = address;
                    ReportBrowser.Navigate("http://whois.domaintools.com/" + address);
                }
            }
        }

        private void LoadChartData()
        {
            if (IsLayoutDisabled)
            {
                return;
            }

            // conn starts as null so the finally block can hand it back even if
            // GetOpenedConnection throws before assigning it.
            SqlCeConnection conn = null;
            var chartAdapter = new DsChartTableAdapters.tbEventHistoryTableAdapter();
            var countryTable = new DsChart.tbEventHistoryDataTable();
            var serviceTable = new DsChart.tbEventHistoryDataTable();
            try
            {
                // Both fills run on the same opened connection: one table is grouped by country
                // and the other by service name, one table per chart.
                conn = DbHelper.GetOpenedConnection();
                chartAdapter.Connection = conn;
                chartAdapter.FillByCountry(countryTable);
                chartAdapter.FillByServiceName(serviceTable);

                CountryChart.DataSource = countryTable;
                ServiceChart.DataSource = serviceTable;

                CountryChart.Refresh();
                ServiceChart.Refresh();
            }
            catch (Exception ex)
            {
                // Any failure is logged and not rethrown, so a database error never stops the
                // timer-driven refresh.
                LogManager.WriteLog("ctlDashboard.RefreshReports", "SqlCeException", ex.Message, EventLogEntryType.Error);
            }
            finally
            {
                // Runs on success and on failure, so the connection goes back to DbHelper and the
                // adapter and both tables are disposed each time.
                DbHelper.GiveConnection(conn);
                chartAdapter.Dispose();
                serviceTable.Dispose();
                countryTable.Dispose();
            }
        }

        private void OnLookupClick(object sender, EventArgs e)
        {
            // Reads the box text untrimmed and passes silent as false, so invalid input shows the
            // warning.
            LookupAddress(AddressBox.Text, false);
        }

        private void OnTracerouteClick(object sender, EventArgs e)
        {
            // Unlike the Lookup button, no IP parse is done here, so any non-blank text, a host
            // name included, goes to the traceroute form untrimmed.
            if (!string.IsNullOrWhiteSpace(AddressBox.Text))
            {
                var frm = new frmTracert();
                frm.TraceArguments = AddressBox.Text;
                frm.Show();
            }
        }

        private void OnWhoisClick(object sender, EventArgs e)
        {
            // Also skips the IP parse, but trims the text before handing it to the whois form.
            if (!string.IsNullOrWhiteSpace(AddressBox.Text))
            {
                var frm = new frmWhois();
                frm.Address = AddressBox.Text.Trim();
                frm.Show();
            }
        }

        private void ShowEventHistory(object sender, EventArgs e)
        {
            // With no history rows, the browser is left unchanged.
            if (DataSet.tbEventHistory.Count > 0)
            {
                var sb = new StringBuilder();
                var locatedList = new List<string>();
                // Builds one query string from unique addresses, each followed by a semicolon;
                // rows A, B, A give "A;B;", because the list check drops the second A.
                for (var i = 0; i < DataSet.tbEventHistory.Count; i++)
                {
                    if (!locatedList.Contains(DataSet.tbEventHistory[i].IPAddress))
                    {
                        sb.Append(DataSet.tbEventHistory[i].IPAddress);
                        sb.Append(";");
                        locatedList.Add(DataSet.tbEventHistory[i].IPAddress);
                    }
                }

                ReportBrowser.Navigate("https://etrackdomesticus.com/?ip=" + sb.ToString());
            }
        }

        private void ShowBlockLog(object sender, EventArgs e)
        {
            // With no block-log rows, the browser is left unchanged.
            if (DataSet.tbBlockLog.Count > 0)
            {
                var sb = new StringBuilder();
                // Here duplicates are kept and the semicolon goes only between entries; rows A, B,
                // A give "A;B;A" with no trailing separator.
                for (var i = 0; i < DataSet.tbBlockLog.Count; i++)
                {
                    sb.Append(DataSet.tbBlockLog[i].IPAddress);
                    if (i < DataSet.tbBlockLog.Count - 1)
                    {
                        sb.Append(";");
                    }
                }

                ReportBrowser.Navigate("http://whois.domaintools.com/find/?q=" + sb.ToString());
            }
        }

        private void ResizeSidePanel(object sender, EventArgs e)
        {
            // Leaves the panel size alone while the layout is disabled; otherwise it is set to a
            // fixed 425 by 253.
            if (IsLayoutDisabled)
            {
                return;
            }

            SidePanel.Height = 253;
            SidePanel.Width = 425;
        }
        #endregion events

        #region Methods
        private void InitializeMenu()
        {
            // All grids and the address box use MainRibbon as their menu manager, and the context
            // menu is bound to the same ribbon.
            GridContextMenu.Ribbon = MainRibbon;

            LogGrid.MenuManager = MainRibbon;
            this.BlockListGrid.MenuManager = MainRibbon;
            this.HistoryGrid.MenuManager = MainRibbon;
            AddressBox.MenuManager = MainRibbon;

            #region Recent Log Events

            // The five items below are created on the ribbon's bar manager and stored in fields
            // that OnPopupMenuShowing and the click handlers use later.
            BlockHistoryItem = new DevExpress.XtraBars.BarButtonItem(this.MainRibbon.Manager, "Remove IP Address from the Block History");
            BlockHistoryItem.Name = "pmiBlockHistory";
            BlockHistoryItem.Glyph = Resources.BlockHistory16;
            BlockHistoryItem.ItemClick += new ItemClickEventHandler(OnBlockHistoryClick);
            GridContextMenu.ItemLinks.Add(BlockHistoryItem);

            BlackListItem = new DevExpress.XtraBars.BarButtonItem(MainRibbon.Manager, "Remove IP Address from the Black List");
            BlackListItem.Name = "pmiBlackList";
            BlackListItem.Glyph = Resources.BlackList16;
            BlackListItem.ItemClick += new ItemClickEventHandler(OnBlackListClick);
            GridContextMenu.ItemLinks.Add(BlackListItem);

            WhiteListItem = new DevExpress.XtraBars.BarButtonItem(MainRibbon.Manager, "Remove IP Address from the White List");
            WhiteListItem.Name = "pmiWhiteList";
            WhiteListItem.Glyph = Resources.WhiteList16;
            WhiteListItem.ItemClick += new ItemClickEventHandler(OnWhiteListClick);
            GridContextMenu.ItemLinks.Add(WhiteListItem);

            RemoveBlockItem = new DevExpress.XtraBars.BarButtonItem(MainRibbon.Manager, "Remove IP Address from the Connected Users list");
            RemoveBlockItem.Name = "pmiDropUsers";
            RemoveBlockItem.Glyph = Resources.Delete16;
            RemoveBlockItem.ItemClick += new ItemClickEventHandler(OnRemoveBlockClick);
            GridContextMenu.ItemLinks.Add(RemoveBlockItem);

            RemoveLogItem = new BarButtonItem(MainRibbon.Manager, "Remove IP Address from the DNS Related History");
            RemoveLogItem.Name = "pmiDropBlockHistory";
            RemoveLogItem.Glyph = Resources.Delete16;
            RemoveLogItem.ItemClick += new ItemClickEventHandler(OnRemoveLogClick);
            GridContextMenu.ItemLinks.Add(RemoveLogItem);

            #endregion Recent Log Events

        }

        private void OnRemoveLogClick(object sender, ItemClickEventArgs e)
        {
            // A handle of -1 or a null column means no row was right-clicked since the last
            // action.
            if (ContextColumn == null || ContextRowHandle == -1) return;
            // The row is taken from the view that owns the stored column, so this handler works
            // for any of the grids.
            var row = ContextColumn.View.GetDataRow(ContextRowHandle);
            if (row == null || row["IPAddress"] == null) return;
            if (Misc.ClearIpFailCounters(row["IPAddress"].ToString()))
            {

            }
            // The stored target is cleared only on this path; the early returns above leave it as
            // it was.
            ContextColumn = null;
            ContextRowHandle = -1;
        }

        private void OnPopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            var view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            // The menu opens only when the right click lands on a row cell; clicks on headers or
            // empty space show nothing.
            var hitInfo = view.CalcHitInfo(e.Point);
            if (hitInfo.InRowCell)
            {
                // The clicked row is focused and saved together with its column, so the item
                // handlers can find it after the menu closes.
                view.FocusedRowHandle = ContextRowHandle = hitInfo.RowHandle;
                ContextColumn = hitInfo.Column;
                // The service view shows BlockHistoryItem and RemoveLogItem, the log view only
                // RemoveBlockItem, and the firewall view only BlockHistoryItem; on any other view
                // the visibility set by the last popup remains.
                if (view == serviceGridView)
                {
                    BlockHistoryItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    RemoveBlockItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    RemoveLogItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
                else if (view == LogView)
                {
                    BlockHistoryItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    RemoveBlockItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    RemoveLogItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
                else if (view == firewallGridView)
                {
                    BlockHistoryItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    RemoveBlockItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    RemoveLogItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
                // e.Point is relative to the grid, so it is turned into screen coordinates before
                // the popup is placed.
                GridContextMenu.ShowPopup(MainRibbon.Manager, view.GridControl.PointToScreen(e.Point));
            }
        }

        private void OnBlockHistoryClick(object sender, ItemClickEventArgs e)
        {
            // Uses the same guard and row lookup as OnRemoveLogClick, then calls
            // BlockIpTemporarily with MainForm.
            if (ContextColumn == null || ContextRowHandle == -1) return;
            var row = ContextColumn.View.GetDataRow(ContextRowHandle);
            if (row == null || row["IPAddress"] == null) return;
            Misc.BlockIpTemporarily(row["IPAddress"].ToString(), MainForm);
            // Resetting the pair stops a later menu click from acting on this row again.
            ContextColumn = null;
            ContextRowHandle = -1;
        }

        private void OnBlackListClick(object sender, ItemClickEventArgs e)
        {
            // Same row lookup, then calls BlockIpLocally with the owning form.
            if (ContextColumn == null || ContextRowHandle == -1) return;
            var row = ContextColumn.View.GetDataRow(ContextRowHandle);
            if (row == null || row["IPAddress"] == null) return;
            Misc.BlockIpLocally(row["IPAddress"].ToString(), MainForm);
            ContextColumn = null;
            ContextRowHandle = -1;
        }

        private void OnWhiteListClick(object sender, ItemClickEventArgs e)
        {
            // Same row lookup, then calls WhitelistIpAddress with the owning form.
            if (ContextColumn == null || ContextRowHandle == -1) return;
            var row = ContextColumn.View.GetDataRow(ContextRowHandle);
            if (row == null || row["IPAddress"] == null) return;
            Misc.WhitelistIpAddress(row["IPAddress"].ToString(), MainForm);
            ContextColumn = null;
            ContextRowHandle = -1;
        }

        private void OnRemoveBlockClick(object sender, ItemClickEventArgs e)
        {
            // Same row lookup, then calls UnblockIpAddress with the owning form.
            if (ContextColumn == null || ContextRowHandle == -1) return;
            var row = ContextColumn.View.GetDataRow(ContextRowHandle);
            if (row == null || row["IPAddress"] == null) return;
            Misc.UnblockIpAddress(row["IPAddress"].ToString(), MainForm);
            ContextColumn = null;
            ContextRowHandle = -1;
        }

        private void OnAddressKeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing Enter runs the same lookup as the Lookup
            // button.
            if (e.KeyChar == (char)Keys.Enter)
            {
                LookupAddress(AddressBox.Text, false);
            }
        }
        #endregion Methods

        private void OnPanelButtonClick(object sender, DevExpress.XtraBars.Docking2010.ButtonEventArgs e)
        {
            // The button arguments are ignored, so any button on the panel resets the statuses.
            ResetStatuses();
        }

        protected override void Dispose(bool disposing)
        {
            // Components is disposed only when Dispose is called explicitly and the container
            // exists; base.Dispose runs in every case.
            if (disposing && (Components != null))
            {
                Components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

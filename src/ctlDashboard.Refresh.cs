/*
 * Refreshes a dashboard control from a local SQL Server Compact database and from firewall and
 * service status helpers, and saves, restores and exports its docking layout. RefreshDashboard
 * borrows one connection from DbHelper and uses it for every query, then returns it in a finally
 * block. For each of three log tables it compares the server's unresolved count and highest record
 * id with the rows already held in the DataSet, and reloads only when they differ. It then fills
 * per-service fail and block counters with totals and repaints the status indicators only when a
 * service status changed. SaveLayout must run before RestoreLayout, because it creates the
 * in-memory copy that RestoreLayout replays.
 */
using GuardoBO;

namespace BelbeTor
{
    using System;
    using System.Data;
    using System.Data.SqlServerCe;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Windows.Forms;

    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraCharts;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;

    using GuardoBO.Service;
    using GuardoBO.Types;

    using BelbeTor.GuardoDataSetTableAdapters;
    using global::BelbeTor.Properties;

    public partial class ctlDashboard : XtraUserControl
    {

        /// <summary>
        /// Synchronized locks on this control instance, so a timer tick and a manual refresh cannot
        /// interleave their DataSet fills and cached-status updates.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void RefreshDashboard()
        {
            // In the designer there is no database or service to query, so nothing is refreshed.
            if (this.DesignMode) { return; }
            #region /// --- tbServiceStatus
            #region 2012-03-13
            // Declared outside the try so the finally block can hand back whatever connection was
            // obtained, even when a query throws.
            SqlCeConnection connection = null;
            try
            {
                connection = DbHelper.GetOpenedConnection();
                // The scalar query adapter shares the same open connection as every table adapter
                // filled below.
                this.queriesAdapter.SetConnection(connection);
                Int32? maxRecordId = 0;
                Int32? unresolvedCount
                    = 0;

                Int32 localUnresolvedCount = 0;
                Object localMaxRecordId = null;

                Int32 blockTotal = 0;

                Int32 localBlockUnresolvedCount = 0;
                Int32? blockUnresolvedCount = 0;

                Int32? blockMaxRecordId
                    = 0;

                Object localBlockMaxRecordId
                    = null;

                // The firewall block total is shown as is; if the query yields no value, the
                // localized not-available text is shown.
                maxRecordId = queriesAdapter.GetFirewallBlockCount();
                if (DBNull.Value.Equals(maxRecordId) || !maxRecordId.HasValue)
                {
                    this.firewallCountLabel.Text = Resources.ResourceManager.GetString("msgNotAvailableSmall");
                }
                else
                {
                    this.firewallCountLabel.Text = maxRecordId.Value.ToString();
                }
                // --- Alt işlemler
                if (!this.IsLayoutDisabled)
                {
                    // The firewall grid and the country chart are skipped entirely when layout is
                    // disabled, so their tables are not touched in that mode.
                    maxRecordId = queriesAdapter.GetMaxFirewallBlockLogId();
                    unresolvedCount
                        = queriesAdapter.GetUnResolvedFirewallBlockCount();
                    localUnresolvedCount
                        = this.DataSet.tbFirewallBlockLog.Select("IsResolved = 0").Length;
                    // Compute over an empty table returns DBNull rather than null, which is why
                    // both are tested before the cast below.
                    localMaxRecordId
                        = this.DataSet.tbFirewallBlockLog.Compute("MAX(FirewallBlockLogID)", string.Empty);
                    // Reload rule, repeated for all three tables: refill when the unresolved count
                    // differs; otherwise refill when the server has rows and the local table is
                    // empty or behind. For example, server unresolved 3 versus local 2 refills;
                    // equal counts with server max 120 and local max 115 also refill; a missing or
                    // negative server max clears the table.
                    if (unresolvedCount.HasValue && unresolvedCount.Value != localUnresolvedCount)
                    {
                        this.firewallBlockAdapter.Connection
                            = connection;
                        this.firewallBlockAdapter.FillTop50(this.DataSet.tbFirewallBlockLog);
                        this.firewallGridView.BestFitColumns();
                    }
                    else if (maxRecordId.HasValue && maxRecordId.Value > -1)
                    {
                        if (
                            DBNull.Value.Equals(localMaxRecordId)
                            || this.DataSet.tbFirewallBlockLog.Count == 0
                            || localMaxRecordId == null
                            || (Int32)localMaxRecordId < maxRecordId.Value)
                        {

                            this.firewallBlockAdapter.Connection
                                 = connection;
                            this.firewallBlockAdapter.FillTop50(this.DataSet.tbFirewallBlockLog);
                            this.firewallGridView.BestFitColumns();
                        }
                    }
                    else
                    {
                        // The table is cleared only when it has rows, to avoid a needless change
                        // notification to the bound grid.
                        if (this.DataSet.tbFirewallBlockLog.Count > 0)
                        {
                            this.DataSet.tbFirewallBlockLog.Clear();
                        }
                    }
                }

                // --- chart control
                if (!this.IsLayoutDisabled && this.countryChart.Visible)
                {
                    this.chartFirewallAdapter.Connection = connection;
                    // The chart is refilled only while it is visible, and it uses its own chart
                    // DataSet rather than the grid's table.
                    this.chartFirewallAdapter.FillByCountry(this.chartDataSet.tbFirewallBlockLog);
                    this.countryChart.Refresh();
                }

                // --- Event History
                maxRecordId = queriesAdapter.GetMaxEventHistoryRecordId();

                unresolvedCount
                    = queriesAdapter.GetUnresolvedEventHistoryCount();

                localUnresolvedCount
                    = this.DataSet.tbEventHistory.Select("IsResolved = 0").Length;

                localMaxRecordId
                    = this.DataSet.tbEventHistory.Compute("MAX(EventHistoryRecordID)", string.Empty);
                if (unresolvedCount.HasValue && unresolvedCount.Value != localUnresolvedCount)
                {
                    this.eventHistoryAdapter.Connection
                        = connection;
                    this.eventHistoryAdapter.FillTop25(this.DataSet.tbEventHistory);
                    // The event chart is repainted after every event history refill, and also
                    // after a clear below, so it never shows stale points.
                    this.eventChart.Refresh();
                    this.serviceGridView.BestFitColumns();
                }
                else if (maxRecordId.HasValue && maxRecordId.Value > -1)
                {
                    if (
                        DBNull.Value.Equals(localMaxRecordId)
                        || this.DataSet.tbEventHistory.Count == 0
                        || localMaxRecordId == null
                        || (Int32)localMaxRecordId < maxRecordId.Value)
                    {
                        this.eventHistoryAdapter.Connection
                             = connection;
                        this.eventHistoryAdapter.FillTop25(this.DataSet.tbEventHistory);
                        this.eventChart.Refresh();
                        this.serviceGridView.BestFitColumns();
                    }
                }
                else
                {
                    if (this.DataSet.tbEventHistory.Count > 0)
                    {
                        this.DataSet.tbEventHistory.Clear();
                        this.eventChart.Refresh();
                    }
                }
                // localMaxRecordId was captured before any refill, so this compares the server
                // against the previous local state. Example: previous local max 40, server max 42,
                // so the handler receives the first row's IP after the refill. With no previous
                // rows, any server max triggers it.
                if (maxRecordId.HasValue)
                {
                    if (DBNull.Value.Equals(localMaxRecordId) || localMaxRecordId == null)
                    {
                        if (this.ipAddressHandler != null && this.DataSet.tbEventHistory.Count > 0)
                        {
                            // Row 0 is whatever the TOP 25 fill placed first; the handler is
                            // called only when a subscriber exists and the table is not empty.
                            this.ipAddressHandler(this.DataSet.tbEventHistory[0].IPAddress);
                        }
                    }
                    else
                    {
                        if (maxRecordId.Value > (Int32)localMaxRecordId)
                        {
                            if (this.ipAddressHandler != null && this.DataSet.tbEventHistory.Count > 0)
                            {
                                this.ipAddressHandler(
                                    this.DataSet.tbEventHistory[0].IPAddress);
                            }
                        }
                    }
                }

                // --- tbBlockLog
                blockMaxRecordId = queriesAdapter.GetMaxBlockLogRecordId();
                blockUnresolvedCount
                    = queriesAdapter.GetUnresolvedBlockLogCount();

                localBlockUnresolvedCount
                    = this.DataSet.tbBlockLog.Select("IsResolved = 0").Length;
                localBlockMaxRecordId
                    = this.DataSet.tbBlockLog.Compute("MAX(EventLogRecordID)", string.Empty);
                // Same reload rule as above, applied to the block log, with EventLogRecordID as
                // its highest-id column.
                if (blockUnresolvedCount.HasValue && blockUnresolvedCount.Value != localBlockUnresolvedCount)
                {
                    this.blockLogAdapter.Connection = connection;
                    this.blockLogAdapter.FillTop25(this.DataSet.tbBlockLog);
                    this.LogView.BestFitColumns();

                }
                else if (blockMaxRecordId.HasValue && blockMaxRecordId.Value > -1)
                {
                    if (DBNull.Value.Equals(localBlockMaxRecordId) || this.DataSet.tbBlockLog.Count == 0 || localBlockMaxRecordId == null || (Int32)localBlockMaxRecordId < blockMaxRecordId.Value)
                    {
                        this.blockLogAdapter.Connection = connection;
                        this.blockLogAdapter.FillTop25(this.DataSet.tbBlockLog);
                        this.LogView.BestFitColumns();
                    }
                }
                else
                {
                    if (this.DataSet.tbBlockLog.Count > 0)
                    {
                        this.DataSet.tbBlockLog.Clear();
                    }
                }
                // Each service found below adds its count here; a service with no row adds
                // nothing.
                Int32 failTotal = 0;
                // --- Durum Sayıları
                this.serviceFailsAdapter
                    .Connection = connection;
                // The fail counts are keyed by service name, so each label is set by a lookup
                // rather than by row order.
                this.serviceFailsAdapter.FillFailsByService(this.serviceFailsTable);
                GuardoDataSet.tbServiceFailsRow row
                    = this.serviceFailsTable.FindByServiceName(
                        EnmServiceTypes.Firewall.ToString());
                // A missing service row shows three asterisks instead of zero. Example: Firewall
                // 4, FTP 2, everything else missing gives labels 4, 2, *** and a total of 6.
                if (row == null)
                {
                    this.labelControl10.Text = "***";
                }
                else
                {
                    this.labelControl10.Text = row.Sayi.ToString();
                    failTotal += row.Sayi;
                }
                row = this.serviceFailsTable.FindByServiceName(
                    EnmServiceTypes.FTP.ToString());
                if (row == null)
                {
                    this.labelControl14.Text = "***";
                }
                else
                {
                    this.labelControl14.Text = row.Sayi.ToString();
                    failTotal += row.Sayi;
                }
                row = this.serviceFailsTable.FindByServiceName(
                    EnmServiceTypes.RDP.ToString());
                if (row == null)
                {
                    this.labelControl12.Text = "***";
                }
                else
                {
                    this.labelControl12.Text = row.Sayi.ToString();
                    failTotal += row.Sayi;
                }
                row = this.serviceFailsTable.FindByServiceName(
                    EnmServiceTypes.Application.ToString());
                if (row == null)
                {
                    this.labelControl15.Text = "***";
                }
                else
                {
                    this.labelControl15.Text = row.Sayi.ToString();
                    failTotal += row.Sayi;
                }
                // Update is looked up by a literal name rather than through EnmServiceTypes,
                // unlike the other services.
                row = this.serviceFailsTable.FindByServiceName(
                    "Update");
                if (row == null)
                {
                    this.labelControl24.Text = "***";
                }
                else
                {
                    this.labelControl24.Text = row.Sayi.ToString();
                    failTotal += row.Sayi;
                }
                row = this.serviceFailsTable.FindByServiceName(
                    EnmServiceTypes.SQL.ToString());
                if (row == null)
                {
                    this.labelControl16.Text = "***";
                }
                else
                {
                    this.labelControl16.Text = row.Sayi.ToString();
                    failTotal += row.Sayi;
                }
                // --- TOTAL 
                this.labelControl8.Text = failTotal.ToString();
                // A separate table receives the block counts, so serviceFailsTable keeps its fail
                // counts and only one fill is needed for each.
                GuardoDataSet.tbServiceFailsDataTable blocksTable = new GuardoDataSet.tbServiceFailsDataTable();
                this.serviceFailsAdapter
                    .Connection = connection;
                this.serviceFailsAdapter.FillBlocksByService(blocksTable);
                row = blocksTable.FindByServiceName(
                    EnmServiceTypes.Firewall.ToString());
                if (row == null)
                {
                    this.blockTypeOneLabel.Text = "***";
                }
                else
                {
                    blockTotal += row.Sayi;
                    this.blockTypeOneLabel.Text = row.Sayi.ToString();
                }
                row = blocksTable.FindByServiceName(
                    EnmServiceTypes.FTP.ToString());
                if (row == null)
                {
                    this.blockTypeThreeLabel.Text = "***";
                }
                else
                {
                    blockTotal += row.Sayi;
                    this.blockTypeThreeLabel.Text = row.Sayi.ToString();
                }
                row = blocksTable.FindByServiceName(
                    EnmServiceTypes.RDP.ToString());
                if (row == null)
                {
                    this.blockTypeTwoLabel.Text = "***";
                }
                else
                {
                    blockTotal += row.Sayi;
                    this.blockTypeTwoLabel.Text = row.Sayi.ToString();
                }
                // Application blocks are read and added to the total only when the license is
                // neither Demo nor SubscriptionHideDetails; otherwise the label keeps its previous
                // text and the total omits them.
                if (
                    LicMan.ActiveLicenseType != EnmLicenseTypes.Demo
                    && LicMan.ActiveLicenseType != EnmLicenseTypes.SubscriptionHideDetails)
                {
                    row = blocksTable.FindByServiceName(
                        EnmServiceTypes.Application.ToString());
                    if (row == null)
                    {
                        this.blockOtherLabel.Text = "***";
                    }
                    else
                    {
                        this.blockOtherLabel.Text = row.Sayi.ToString();
                        blockTotal += row.Sayi;
                    }
                }
                // Same license rule for Update blocks.
                if (
                    LicMan.ActiveLicenseType != EnmLicenseTypes.Demo
                    && LicMan.ActiveLicenseType != EnmLicenseTypes.SubscriptionHideDetails)
                {
                    row = blocksTable.FindByServiceName(
                        "Update");
                    if (row == null)
                    {
                        this.blockUnknownLabel.Text = "***";
                    }
                    else
                    {
                        blockTotal += row.Sayi;
                        this.blockUnknownLabel.Text = row.Sayi.ToString();
                    }
                }
                // SQL blocks are hidden only for Demo, so SubscriptionHideDetails still shows and
                // counts them.
                if (LicMan.ActiveLicenseType != EnmLicenseTypes.Demo)
                {
                    row = blocksTable.FindByServiceName(
                        EnmServiceTypes.SQL.ToString());
                    if (row == null)
                    {
                        this.labelControl13.Text = "***";
                    }
                    else
                    {
                        this.labelControl13.Text = row.Sayi.ToString();
                        blockTotal += row.Sayi;
                    }
                }
                // --- TOTAL 
                this.labelControl22.Text = blockTotal.ToString();
            }
            catch
            {
            }
            finally
            {
                // Any exception above skips the remaining label updates but still returns the
                // connection, and the status section below still runs.
                DbHelper.GiveConnection(connection);
            }
            #endregion 2012-03-13
            #endregion /// --- tbServiceStatus
            #region /// --- DashboardItemStatus
            // Status checks run after the database section whether or not it failed.
            EnmDashItemStatus firewallStatus
                = FireWallHelper.GetFirewallStatus();
            // In soft lockdown every service indicator is forced to Disable with isOp1 false, and
            // the method returns without touching the cached status fields.
            if (firewallStatus == EnmDashItemStatus.SoftLockdown)
            {
                this.UpdateStatusIndicators(
                        firewallStatus
                        , EnmDashItemStatus.Disable
                        , EnmDashItemStatus.Disable
                        , EnmDashItemStatus.Disable
                        , EnmDashItemStatus.Disable
                        , EnmDashItemStatus.Disable
                        , false);
                return;
            }
            // A disabled firewall is handled the same way as soft lockdown.
            if (firewallStatus == EnmDashItemStatus.Disable)
            {
                this.UpdateStatusIndicators(
                                firewallStatus
                                , EnmDashItemStatus.Disable
                                , EnmDashItemStatus.Disable
                                , EnmDashItemStatus.Disable
                                , EnmDashItemStatus.Disable
                                , EnmDashItemStatus.Disable
                                , false);
                return;
            }
            // Indexes [0] directly, so each service info call must return at least one entry.
            EnmDashItemStatus ftpStatus
                = ServiceHelper.GetFTPServiceInfo()[0].FinalStatusCode;

            EnmDashItemStatus rdpStatus
                = ServiceHelper.GetRDPServiceInfo()[0].FinalStatusCode;
            EnmDashItemStatus sqlStatus
                = ServiceHelper.GetSQLServiceInfo()[0].FinalStatusCode;

            EnmDashItemStatus appStatus
                = ServiceHelper.GetApplicationServiceInfo()[0].FinalStatusCode;

            EnmDashItemStatus iisStatus
                = ServiceHelper.GetIISServiceInfo()[0].FinalStatusCode;

            Boolean isOp1
                = GuardoBO.Service.SettingsHelper.Config.IsOp1;

            if (this.ftpStatus != ftpStatus
                || this.rdpStatus != rdpStatus
                || this.sqlStatus != sqlStatus
                || this.applicationStatus != appStatus
                || this.iisStatus != iisStatus
                || this.isOp1Enabled != isOp1)
            {

                // The cache is updated before the repaint, so the next refresh compares against
                // what is now shown.
                this.ftpStatus = ftpStatus;
                this.rdpStatus = rdpStatus;
                this.sqlStatus = sqlStatus;
                this.applicationStatus = appStatus;
                this.iisStatus = iisStatus;
                this.isOp1Enabled = isOp1;

                this.UpdateStatusIndicators(
                        firewallStatus
                        , rdpStatus
                        , ftpStatus
                        , sqlStatus
                        , appStatus
                        , iisStatus
                        , isOp1);
            }
            #endregion /// --- DashboardItemStatus
        }

        #region Methods ...Memory

        /// <summary>
        /// Does nothing until SaveLayout has captured a stream. It deletes the layout file at the
        /// resource-named path beside the executable, then replays the in-memory layout.
        /// </summary>
        internal void RestoreLayout()
        {
            if (this.IsLayoutDisabled || this.savedLayout == null) { return; }
            String layoutPath
                = Path.Combine(
                        Path.GetDirectoryName(Process
                            .GetCurrentProcess().MainModule.FileName)
                        , ResourceStrings.StringLookup.GetString(1918));
            try
            {
                if (File.Exists(layoutPath))
                {
                    File.Delete(layoutPath);
                }
                // SaveLayout leaves the stream positioned at its end, so it must be rewound before
                // it can be read.
                this.savedLayout.Position = 0;
                this.dockManager.RestoreLayoutFromStream(this.savedLayout);
                // The side panel is set back to a fixed size after the dock layout is replayed.
                this.SidePanel.Height = 253;
                this.SidePanel.Width = 425;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Captures the current dock layout in memory first, then applies the layout file if one
        /// exists. This leaves the stream holding the layout from before the file, which
        /// RestoreLayout can return to.
        /// </summary>
        private void SaveLayout()
        {
            if (this.IsLayoutDisabled) { return; }
            String layoutPath
                = Path.Combine(
                        Path.GetDirectoryName(Process
                            .GetCurrentProcess().MainModule.FileName)
                        , ResourceStrings.StringLookup.GetString(1950));
            try
            {
                savedLayout = new MemoryStream();
                // ForceInitialize makes the dock manager finish building its panels before the
                // layout is serialized.
                this.dockManager.ForceInitialize();
                this.dockManager.SaveLayoutToStream(this.savedLayout);
                if (File.Exists(layoutPath))
                {
                    this.dockManager.RestoreLayoutFromXml(layoutPath);
                }
            }
            catch
            {
                // If saving or applying fails, the layout file is deleted so the same file is not
                // applied again on the next save.
                if (File.Exists(layoutPath))
                {
                    File.Delete(layoutPath);
                }
            }
        }

        /// <summary>
        /// Writes the current dock layout to an XML file beside the executable, under a name taken
        /// from the resource string table.
        /// </summary>
        internal void ExportLayout()
        {
            if (this.IsLayoutDisabled) { return; }
            String layoutPath = Path.Combine(
                                    Path.GetDirectoryName(
                                        Process.GetCurrentProcess().MainModule.FileName)
                                    , ResourceStrings.StringLookup.GetString(1982));
            try
            {
                this.dockManager.SaveLayoutToXml(layoutPath);
            }
            catch
            {
                // A failed write may leave a partial file, so it is removed rather than left for
                // SaveLayout to apply later.
                if (File.Exists(layoutPath))
                {
                    File.Delete(layoutPath);
                }
            }
        }

        /// <summary>
        /// Set Some Defaults
        /// </summary>
        private void SetDefaults(Boolean running)
        {
            // Every cached service status starts as SoftLockdown, so the first RefreshDashboard
            // repaints the indicators unless each service really reports SoftLockdown and isOp1
            // matches its cached value.
            this.serviceRunning = running;
            this.ftpStatus = EnmDashItemStatus.SoftLockdown;
            this.rdpStatus = EnmDashItemStatus.SoftLockdown;
            this.sqlStatus = EnmDashItemStatus.SoftLockdown;
            this.applicationStatus = EnmDashItemStatus.SoftLockdown;
            this.iisStatus = EnmDashItemStatus.SoftLockdown;
        }

        #endregion Methods
    }
}

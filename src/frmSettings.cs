/*
 * Edits the program's settings in a ribbon form backed by a typed dataset that holds one
 * configuration table and four list tables from a SQL Server Compact database. On load, LoadData
 * fills every table over one shared connection and then LoadSettingsIntoControls copies the first
 * configuration row into the editors. License type and installed components then decide which
 * ribbon items, checkboxes and grid filters are available. Saving pushes each table's pending
 * changes back through its adapter. When any rows were written, the shared configuration is
 * refreshed and the owning main form reloads the service configuration.
 */
using System;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using GuardoBO;
using GuardoBO.Service;
using GuardoBO.Types;
using ResourceStrings;

namespace BelbeTor
{
    public partial class frmSettings : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Passed as the source argument to LogManager.WriteLog when loading or saving fails.
        /// </summary>
        private static string LogSource;
        
        /// <summary>
        /// The owning main window. OnFormLoad reads its setupRequired flag and SaveSettings calls
        /// its ReloadServiceConfig, so it must be assigned after construction and before the form
        /// is shown.
        /// </summary>
        internal frmMain mainForm = null;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup;
        private DevExpress.XtraBars.BarButtonItem barItemOne;
        private DevExpress.XtraBars.BarButtonItem barItemTwo;
        private DevExpress.XtraBars.BarButtonItem barItemThree;
        private DevExpress.XtraTab.XtraTabPage mailTabPage;
        private DevExpress.XtraTab.XtraTabPage generalTabPage;
        private DevExpress.XtraTab.XtraTabControl mainTabControl;
        private DevExpress.XtraTab.XtraTabControl subTabControl;
        private DevExpress.XtraTab.XtraTabPage blackListTabPage;
        private DevExpress.XtraTab.XtraTabPage globalBlackListTabPage;
        private DevExpress.XtraTab.XtraTabPage whiteListTabPage;
        private DevExpress.XtraTab.XtraTabPage startupTabPage;
        private DevExpress.XtraEditors.TextEdit reportReceiverMailEdit;
        private DevExpress.XtraEditors.LabelControl reportRecipientLabel;
        private DevExpress.XtraEditors.SimpleButton testMailButton;
        private DevExpress.XtraEditors.TextEdit senderNameEdit;
        private DevExpress.XtraEditors.LabelControl senderNameLabel;
        private DevExpress.XtraEditors.CheckEdit mailSslCheck;
        private DevExpress.XtraEditors.SpinEdit smtpPortSpin;
        private DevExpress.XtraEditors.LabelControl smtpPortLabel;
        private DevExpress.XtraEditors.TextEdit mailPasswordEdit;
        private DevExpress.XtraEditors.LabelControl mailPasswordLabel;
        private DevExpress.XtraEditors.TextEdit mailUserNameEdit;
        private DevExpress.XtraEditors.LabelControl mailUserNameLabel;
        private DevExpress.XtraEditors.LabelControl smtpServerLabel;
        private DevExpress.XtraEditors.TextEdit smtpServerEdit;
        private DevExpress.XtraEditors.LabelControl smtpServerHintLabel;
        private DevExpress.XtraEditors.PanelControl localBlackListPanel;
        private DevExpress.XtraGrid.GridControl localBlackListGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView localBlackListView;
        private DevExpress.XtraGrid.Columns.GridColumn localBlackListColumnOne;
        private DevExpress.XtraGrid.Columns.GridColumn localBlackListColumnTwo;
        private DevExpress.XtraGrid.Columns.GridColumn localBlackListColumnThree;
        private DevExpress.XtraGrid.Columns.GridColumn localBlackListColumnFour;
        private DevExpress.XtraGrid.Columns.GridColumn localBlackListColumnFive;
        private DevExpress.XtraGrid.Columns.GridColumn localBlackListColumnSix;
        private DevExpress.XtraEditors.PanelControl globalBlackListPanel;
        private DevExpress.XtraGrid.GridControl globalBlackListGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView blackListView;
        private DevExpress.XtraEditors.PanelControl globalBlackListButtonPanel;
        private DevExpress.XtraGrid.Columns.GridColumn globalBlackListColumnOne;
        private DevExpress.XtraGrid.Columns.GridColumn globalBlackListColumnTwo;
        private DevExpress.XtraGrid.Columns.GridColumn globalBlackListColumnThree;
        private DevExpress.XtraGrid.Columns.GridColumn globalBlackListColumnFour;
        private DevExpress.XtraGrid.Columns.GridColumn globalBlackListColumnFive;
        private DevExpress.XtraGrid.Columns.GridColumn globalBlackListColumnSix;
        private DevExpress.XtraGrid.Columns.GridColumn globalBlackListColumnSeven;
        private DevExpress.XtraEditors.PanelControl localBlackListButtonPanel;
        private DevExpress.XtraEditors.PanelControl whiteListButtonPanel;
        private DevExpress.XtraEditors.PanelControl whiteListPanel;
        private DevExpress.XtraGrid.GridControl whiteListGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView whiteListView;
        private DevExpress.XtraGrid.Columns.GridColumn whiteListColumnOne;
        private DevExpress.XtraGrid.Columns.GridColumn whiteListColumnTwo;
        private DevExpress.XtraGrid.Columns.GridColumn whiteListColumnThree;
        /// <summary>
        /// One in-memory copy of all five tables. The editors, grids and adapters all work on it,
        /// and changes stay pending here until SaveSettings writes them.
        /// </summary>
        private GuardoDataSet dataSet;
        private BelbeTor.GuardoDataSetTableAdapters.tbLocalBlackListTableAdapter localBlackListAdapter;
        private BelbeTor.GuardoDataSetTableAdapters.tbGlobalBlackListTableAdapter blackListAdapter;
        private BelbeTor.GuardoDataSetTableAdapters.tbWhiteListTableAdapter whiteListAdapter;
        private BelbeTor.GuardoDataSetTableAdapters.tbProgramConfigTableAdapter programConfigAdapter;
        private DevExpress.XtraEditors.CheckEdit sendMailWhenStoppedCheckBox;
        private DevExpress.XtraEditors.LabelControl reportTimeLabel;
        private DevExpress.XtraEditors.TimeEdit reportSendTimeEdit;
        private DevExpress.XtraEditors.LabelControl sendTimeCaptionLabel;
        private DevExpress.XtraEditors.CheckEdit weeklyReportCheck;
        private DevExpress.XtraEditors.LabelControl weeklyReportLabel;
        private DevExpress.XtraEditors.CheckEdit dailyReportCheck;
        private DevExpress.XtraEditors.LabelControl dailyReportLabel;
        private DevExpress.XtraEditors.PanelControl settingsPanel;
        private DevExpress.XtraEditors.LabelControl blockHoursLabel;
        private DevExpress.XtraEditors.SpinEdit blockHoursSpin;
        private DevExpress.XtraEditors.LabelControl clearBlockLogLabel;
        private DevExpress.XtraEditors.LabelControl clearBlockLogMonthsLabel;
        private DevExpress.XtraEditors.SpinEdit clearBlockLogMonthsSpin;
        private DevExpress.XtraEditors.LabelControl clearAllEventsDayLabel;
        private DevExpress.XtraEditors.LabelControl autoBlackListCountLabel;
        private DevExpress.XtraEditors.SpinEdit clearAllEventsDaySpinEdit;
        private DevExpress.XtraEditors.LabelControl autoBlackListCaptionLabel;
        private DevExpress.XtraEditors.SpinEdit autoBlackListCountSpin;
        private DevExpress.XtraEditors.LabelControl failBlockCountLabel;
        private DevExpress.XtraEditors.SpinEdit failBlockCountSpin;
        private DevExpress.XtraEditors.LabelControl failBlockCaptionLabel;
        private DevExpress.XtraEditors.SimpleButton addLocalBlackListIpButton;
        private DevExpress.XtraEditors.TextEdit localBlackListIpTextBox;
        private DevExpress.XtraEditors.SimpleButton deleteLocalBlackListRowsButton;
        private DevExpress.XtraEditors.SimpleButton deleteWhiteListRowButton;
        private DevExpress.XtraEditors.SimpleButton addWhiteListIpButton;
        private DevExpress.XtraEditors.TextEdit whiteListIpTextBox;
        private DevExpress.XtraEditors.LabelControl customMessageLabel;
        private DevExpress.XtraEditors.SpinEdit autoResetCounterHoursSpinEdit;
        private DevExpress.XtraEditors.LabelControl autoResetCounterHoursLabel;
        private DevExpress.XtraTab.XtraTabPage logWatcherTabPage;
        private DevExpress.XtraGrid.GridControl logWatcherGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView logWatcherView;
        private System.Windows.Forms.BindingSource logWatcherBindingSource;
        private BelbeTor.GuardoDataSetTableAdapters.tbLogWatcherRulesTableAdapter logWatcherRulesAdapter;
        private DevExpress.XtraGrid.Columns.GridColumn logWatcherColumnOne;
        private DevExpress.XtraGrid.Columns.GridColumn logWatcherColumnTwo;
        private DevExpress.XtraGrid.Columns.GridColumn logWatcherColumnThree;
        private DevExpress.XtraGrid.Columns.GridColumn logWatcherColumnFour;
        private DevExpress.XtraEditors.CheckEdit blockedMailCheck;
        private DevExpress.XtraEditors.LabelControl sendMailWhenBlockedLabel;
        private DevExpress.XtraEditors.LabelControl weeklyMailStartDayLabel;
        private DevExpress.XtraEditors.ComboBoxEdit weeklyMailDayCombo;
        private DevExpress.XtraEditors.SpinEdit socketPortSpin;
        private DevExpress.XtraEditors.LabelControl socketServerPortLabel;
        private DevExpress.XtraEditors.TextEdit securityKeyEdit;
        private DevExpress.XtraEditors.LabelControl securityKeyLabel;
        private DevExpress.XtraEditors.TextEdit senderMailAddressTextBox;
        private DevExpress.XtraEditors.LabelControl senderMailAddressLabel;
        private DevExpress.XtraEditors.PanelControl logWatcherPanel;
        private DevExpress.XtraEditors.PanelControl ruleHelpPanel;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit helpHyperLinkEdit;
        private DevExpress.XtraEditors.SimpleButton clearLogsButton;
        private DevExpress.XtraEditors.PanelControl passwordPanel;
        private DevExpress.XtraEditors.LabelControl superTooltipsCaptionLabel;
        private DevExpress.XtraEditors.CheckEdit showSuperTooltipsCheckBox;
        private DevExpress.XtraEditors.LabelControl showSuperTooltipsLabel;
        private DevExpress.XtraEditors.LabelControl userPasswordLabel;
        private DevExpress.XtraEditors.TextEdit userPasswordEdit;
        private DevExpress.XtraEditors.CheckEdit minimizeToTrayCheck;
        private DevExpress.XtraEditors.CheckEdit requirePasswordCheck;
        private DevExpress.XtraEditors.LabelControl requirePasswordLabel;
        private DevExpress.XtraEditors.CheckEdit urlScanProtectionCheck;
        private DevExpress.XtraEditors.SimpleButton urlScanSettingsButton;
        private DevExpress.XtraEditors.LabelControl urlScanProtectionLabel;
        private DevExpress.XtraEditors.CheckEdit autoStartFirewallCheck;
        private DevExpress.XtraEditors.LabelControl autoStartFirewallLabel;
        private DevExpress.XtraEditors.CheckEdit addWhiteListedHistoryCheckBox;
        private DevExpress.XtraEditors.LabelControl addWhiteListedHistoryLabel;
        private DevExpress.XtraBars.BarButtonItem urlScanBarItem;
        private DevExpress.XtraBars.BarButtonItem advancedBarItem;
        private DevExpress.XtraBars.BarButtonItem windowsComponentsBarItem;
        private DevExpress.XtraEditors.CheckEdit auditOnlyCheck;
        private DevExpress.XtraEditors.LabelControl auditOnlyModeLabel;
        private DevExpress.Utils.DefaultToolTipController toolTipController;
        private DevExpress.XtraEditors.PanelControl blockingPanel;
        private DevExpress.XtraEditors.PanelControl startupPanel;
        private DevExpress.XtraEditors.LabelControl globalBlackListActiveLabel;
        private DevExpress.XtraEditors.CheckEdit globalBlackListActiveCheckBox;
        private DevExpress.XtraEditors.PanelControl trialPanel;
        private DevExpress.XtraEditors.LabelControl sendFailsLabel;
        private DevExpress.XtraEditors.LabelControl sendErrorReportLabel;
        private DevExpress.XtraEditors.CheckEdit sendFailsCheck;
        private DevExpress.XtraEditors.CheckEdit sendErrorReportCheck;
        private DevExpress.XtraBars.BarButtonItem helpBarItem;
        private DevExpress.XtraEditors.LabelControl op1Label;
        private DevExpress.XtraEditors.CheckEdit op1CheckBox;

        /// <summary>
        /// Callers create the form and then set mainForm themselves; the constructor leaves it
        /// null.
        /// </summary>
        public frmSettings()
        {
            this.mainForm = null;
            this.components = null;
            InitializeComponent();
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            // In the designer there is no database or main form to read, so loading stops here.
            if (DesignMode == true) return;
            ribbonControl.ToolTipController.BeforeShow += OnToolTipBeforeShow;
            
            // Data must be loaded before the controls are filled, because LoadSettingsIntoControls
            // reads the first config row. A failed load has been reported, and the window closes.
            LoadData();
            // LoadData clears the dataset before filling and fills tbProgramConfig first, so zero
            // rows means that first fill failed or the table is empty. LoadSettingsIntoControls
            // indexes row 0 and would throw, so the form closes instead.
            if (this.dataSet.tbProgramConfig.Count == 0)
            {
                Close();
                return;
            }
            LoadSettingsIntoControls();

            // The flag is cleared after use, so the startup tab is pre-selected only on the first
            // opening after the main form sets it.
            if (mainForm.setupRequired)
            {
                mainForm.setupRequired = false;
                mainTabControl.SelectedTabPage = startupTabPage;
            }

            // This item and advancedBarItem exclude each other outside trial licenses. When the
            // component is installed, only the advanced item shows; when it is not, only this one
            // shows. Under a trial license both are hidden.
            urlScanBarItem.Visibility = URLScanWatcher.IsURLScan31Installed || LicMan.ActiveLicenseType == EnmLicenseTypes.program_issue_for_trial_versions ? DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always;
            advancedBarItem.Visibility = LicMan.ActiveLicenseType != EnmLicenseTypes.program_issue_for_trial_versions && URLScanWatcher.IsURLScan31Installed ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            // Shown only when the license is not a trial license and ServiceHelper reports
            // required Windows components.
            windowsComponentsBarItem.Visibility = LicMan.ActiveLicenseType != EnmLicenseTypes.program_issue_for_trial_versions && ServiceHelper.IsAnyRequiredWindowsComponents() ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;

            // All four grids share the ribbon's menu manager, so their context menus take the
            // ribbon's look.
            this.localBlackListGrid.MenuManager = this.ribbonControl;
            this.globalBlackListGrid.MenuManager = this.ribbonControl;
            this.whiteListGrid.MenuManager = this.ribbonControl;
            this.logWatcherGrid.MenuManager = this.ribbonControl;

            // The log watcher grid is filtered by a localized filter expression for trial and
            // field-team licenses; other license types see every rule.
            if (LicMan.ActiveLicenseType == EnmLicenseTypes.program_issue_for_trial_versions)
                this.logWatcherView.ActiveFilterString = StringLookup.GetLanguageString(50786);
            else if (LicMan.ActiveLicenseType == EnmLicenseTypes.field_team_license)
                this.logWatcherView.ActiveFilterString = StringLookup.GetLanguageString(50896);
        }

        /// <summary>
        /// Keeps ribbon tooltips open instead of letting the controller hide them on its own timer.
        /// </summary>
        private void OnToolTipBeforeShow(object sender, DevExpress.Utils.ToolTipControllerShowEventArgs e)
        {
            e.AutoHide = false;
        }

        /// <summary>
        /// Reloads every table from the database and closes the splash screen, whether or not the
        /// load succeeds. Errors are reported and logged here, never rethrown, so callers must
        /// check the table contents to detect a failure.
        /// </summary>
        private void LoadData()
        {
            // Clearing and accepting first drops old rows and any pending changes. After a failed
            // load, no stale data is left for the count check in OnFormLoad.
            dataSet.Clear();
            dataSet.AcceptChanges();
            // Starts as null so the finally block can hand back whatever GetOpenedConnection
            // returned, even when the exception comes before or during that call.
            SqlCeConnection cn = null;
            try
            {
                cn = DbHelper.GetOpenedConnection();

                // All five adapters use the same opened connection, so one connection serves the
                // whole load.
                programConfigAdapter.Connection = cn;
                whiteListAdapter.Connection = cn;
                blackListAdapter.Connection = cn;
                localBlackListAdapter.Connection = cn;
                logWatcherRulesAdapter.Connection = cn;

                // Tables are filled in this order. A failure part-way leaves the earlier tables
                // filled and the later ones empty.
                programConfigAdapter.Fill(dataSet.tbProgramConfig);
                whiteListAdapter.Fill(dataSet.tbWhiteList);
                blackListAdapter.Fill(dataSet.tbGlobalBlackList);
                localBlackListAdapter.Fill(dataSet.tbLocalBlackList);
                logWatcherRulesAdapter.Fill(dataSet.tbLogWatcherRules);

            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(StringLookup.GetLanguageString(50956), StringLookup.GetLanguageString(51026), MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogManager.WriteLog(LogSource, StringLookup.GetLanguageString(51040), ex.Message, System.Diagnostics.EventLogEntryType.Error);
            }
            finally
            {
                GuardoBO.Service.DbHelper.GiveConnection(cn);
            }
            // Marks everything loaded as unchanged, so a later Update writes only the user's
            // edits.
            dataSet.AcceptChanges();
            DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(false);
        }

        private void LoadSettingsIntoControls()
        {
            // Only the first row is read. Callers must ensure the table has at least one row;
            // OnFormLoad checks this before calling.
            GuardoDataSet.tbProgramConfigRow dr = this.dataSet.tbProgramConfig[0];

            requirePasswordCheck.Checked = dr.IsRequirePassword;
            // With a typed dataset, reading a null column through its property throws. Each
            // nullable text column is therefore tested with its Is...Null method and shown as an
            // empty string.
            this.userPasswordEdit.Text = dr.IsUserPasswordNull() ? string.Empty : dr.UserPassword;
            minimizeToTrayCheck.Checked = dr.IsMinimizeToTray;
            globalBlackListActiveCheckBox.Checked = dr.IsGlobalBlackListActive;

            // The global black list caption is a localized prefix followed by the last update
            // date, formatted with a localized format string.
            this.blackListView.ViewCaption = StringLookup.GetLanguageString(51068) + dr.LastGlobalBlackListUpdateDate.ToString(StringLookup.GetLanguageString(51100));

            dailyReportCheck.Checked = dr.IsDailyReport;
            weeklyReportCheck.Checked = dr.IsWeeklyReport;
            this.reportSendTimeEdit.EditValue = dr.ReportSendTime;
            this.smtpServerEdit.Text = dr.IsMailSmtpServerNull() ? string.Empty : dr.MailSmtpServer;
            // Spin editors take decimal values, so the numeric columns are converted.
            this.smtpPortSpin.Value = Convert.ToDecimal(dr.MailSmtpPort);
            this.mailSslCheck.Checked = dr.MailIsSSL;
            this.mailUserNameEdit.Text = dr.IsMailUserNameNull() ? string.Empty : dr.MailUserName;
            this.mailPasswordEdit.Text = dr.IsMailPasswordNull() ? string.Empty : dr.MailPassword;
            this.senderNameEdit.Text = dr.IsMailSenderNameNull() ? string.Empty : dr.MailSenderName;
            this.reportReceiverMailEdit.Text = dr.IsReportRecieverMailAddressNull() ? string.Empty : dr.ReportRecieverMailAddress;

            sendMailWhenStoppedCheckBox.Checked = dr.IsSendMailWhenServiceStopped;
            showSuperTooltipsCheckBox.Checked = dr.IsShowSuperTooltips;

            failBlockCountSpin.Value = Convert.ToDecimal(dr.FailBlockCount);
            clearAllEventsDaySpinEdit.Value = Convert.ToDecimal(dr.ClearAllEventsDay);
            clearBlockLogMonthsSpin.Value = Convert.ToDecimal(dr.ClearBlockLogMonths);
            blockHoursSpin.Value = Convert.ToDecimal(dr.BlockHours);
            autoBlackListCountSpin.Value = Convert.ToDecimal(dr.AutoBlackListCount);
            autoResetCounterHoursSpinEdit.Value = Convert.ToDecimal(dr.AutoResetCounterHours);
            blockedMailCheck.Checked = dr.IsSendMailWhenBlocked;
            // The stored start day is used directly as the combo item index, so the saved value
            // must match the position of the day in the combo's item list.
            weeklyMailDayCombo.SelectedIndex = Convert.ToInt32(dr.WeeklyMailStartDay);

            this.socketPortSpin.Value = Convert.ToDecimal(dr.SocketServerPort);
            this.securityKeyEdit.Text = dr.SecurityKey;
            this.senderMailAddressTextBox.Text = dr.IsSenderMailAddressNull() ? string.Empty : dr.SenderMailAddress;
            this.urlScanProtectionCheck.Checked = dr.IsURLScanProtectionOn;
            this.autoStartFirewallCheck.Checked = dr.IsAutoStartFirewall;
            this.addWhiteListedHistoryCheckBox.Checked = dr.IsAddWhiteListedEventHistory;
            this.auditOnlyCheck.Checked = dr.IsAuditOnlyMode;

            // Trial installs force both reporting options on and lock them, with tooltips saying
            // why. Only non-trial installs show the values stored in the row.
            if (dr.IsTrial)
            {
                sendFailsCheck.Checked = sendErrorReportCheck.Checked = true;
                sendFailsCheck.Enabled = false;
                sendErrorReportCheck.Enabled = false;
                sendErrorReportCheck.ToolTip = StringLookup.GetLanguageString(51136);
                sendFailsCheck.ToolTip = StringLookup.GetLanguageString(51232);
            }
            else
            {
                sendFailsCheck.Enabled = true;
                sendErrorReportCheck.Enabled = true;
                sendFailsCheck.Checked = dr.IsSendFails;
                sendErrorReportCheck.Checked = dr.IsSendErrorReport;
            }

            // For trial and field-team licenses, the security key cannot be edited and op1 is
            // forced off whatever the row says.
            if (LicMan.ActiveLicenseType == EnmLicenseTypes.program_issue_for_trial_versions || LicMan.ActiveLicenseType == EnmLicenseTypes.field_team_license)
            {
                this.securityKeyEdit.Enabled = false;
                op1CheckBox.Checked = false;
                this.op1CheckBox.Enabled = false;
            }
            else
            {
                op1CheckBox.Checked = dr.IsOp1;
            }

            // This runs after the row values were applied, so for trial licenses it overrides the
            // stored audit-only and protection settings by unchecking and disabling them.
            if (LicMan.ActiveLicenseType == EnmLicenseTypes.program_issue_for_trial_versions)
            {
                this.auditOnlyCheck.Enabled = false;
                this.auditOnlyCheck.Checked = false;
                this.urlScanProtectionCheck.Enabled = false;
                this.urlScanProtectionCheck.Checked = false;
            }
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // Moving focus to the form and then the ribbon takes focus away from any editor still
            // being edited. Its value is thereby posted before the save runs.
            this.Focus();
            this.ribbonControl.Focus();
            SaveSettings(true);
        }

        /// <summary>
        /// Writes pending changes of every table over one shared connection and counts the rows
        /// each adapter affected. If any count is positive, the running configuration is reloaded.
        /// Errors are shown and logged rather than rethrown.
        /// </summary>
        private void SaveSettings()
        {
            // Affected-row counts per table: c1 white list, c2 global black list, c3 local black
            // list, c4 configuration, c5 log watcher rules.
            int c1 = 0;
            int c2 = 0;
            int c3 = 0;
            int c4 = 0;
            int c5 = 0;

            SqlCeConnection cn = null;

            try
            {
                cn = DbHelper.GetOpenedConnection();

                programConfigAdapter.Connection = cn;
                whiteListAdapter.Connection = cn;
                blackListAdapter.Connection = cn;
                localBlackListAdapter.Connection = cn;
                logWatcherRulesAdapter.Connection = cn;

                // The configuration table is written first. If a later Update throws, the
                // remaining tables are skipped and AcceptChanges is not reached, so their edits
                // stay pending in the dataset.
                c4 = programConfigAdapter.Update(dataSet.tbProgramConfig);
                c1 = whiteListAdapter.Update(dataSet.tbWhiteList);
                c2 = blackListAdapter.Update(dataSet.tbGlobalBlackList);
                c3 = localBlackListAdapter.Update(dataSet.tbLocalBlackList);
                c5 = logWatcherRulesAdapter.Update(dataSet.tbLogWatcherRules);
                dataSet.AcceptChanges();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(StringLookup.GetLanguageString(51328), StringLookup.GetLanguageString(51394), MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogManager.WriteLog(LogSource, StringLookup.GetLanguageString(51408), ex.Message, System.Diagnostics.EventLogEntryType.Error);
            }
            finally
            {
                GuardoBO.Service.DbHelper.GiveConnection(cn);
            }

            // Counts from updates that finished before an exception still count. For example,
            // saving one added white list row gives c1 = 1 and triggers a reload; a save with no
            // edits leaves all five at 0 and skips it.
            if (c1 > 0 || c2 > 0 || c3 > 0 || c4 > 0 || c5 > 0)
            {
                // The shared configuration is refreshed before the main form reloads the service
                // configuration.
                GuardoBO.Service.SettingsHelper.RefreshConfig();
                mainForm.ReloadServiceConfig();
            }
        }

        /// <summary>
        /// Saves from the ribbon button while keeping the window open, unlike the save that runs on
        /// closing.
        /// </summary>
        private void OnSaveItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SaveSettings(false);
        }
    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

namespace BelbeTor
{
    public partial class frmSettings : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Each BeginInit or SuspendLayout here needs its matching EndInit or ResumeLayout below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip localBlackListIpSuperTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem localBlackListIpTipTitle = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem localBlackListIpTipItem = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSettings));
            DevExpress.Utils.SuperToolTip customMessageSuperTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem customMessageTipTitle = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem customMessageTipItem = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip clearLogsSuperTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem clearLogsTipTitle = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem clearLogsTipItem = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip userPasswordSuperTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem userPasswordTipTitle = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem userPasswordTipItem = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip requirePasswordSuperTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem requirePasswordTipTitle = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem requirePasswordTipItem = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip addWhiteListedHistorySuperTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem addWhiteListedHistoryTipTitle = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem addWhiteListedHistoryTipItem = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip clearBlockLogMonthsSuperTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem clearBlockLogMonthsTipTitle = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem clearBlockLogMonthsTipItem = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip clearAllEventsDaySuperTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem clearAllEventsDayTipTitle = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem clearAllEventsDayTipItem = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip senderMailAddressSuperTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem senderMailAddressTipTitle = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem senderMailAddressTipItem = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip reportReceiverMailSuperTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem reportReceiverMailTipTitle = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem reportReceiverMailTipItem = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip op1SuperTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem op1TipTitle = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem op1TipItem = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip globalBlackListActiveSuperTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem globalBlackListActiveTipTitle = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem globalBlackListActiveTipItem = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip failBlockCountSuperTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem failBlockCountTipTitle = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem failBlockCountTipItem = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip autoBlackListCountSuperTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem autoBlackListCountTipTitle = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem autoBlackListCountTipItem = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip autoStartFirewallSuperTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem autoStartFirewallTipTitle = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem autoStartFirewallTipItem = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip blockHoursSuperTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem blockHoursTipTitle = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem blockHoursTipItem = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip autoResetCounterHoursSuperTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem autoResetCounterHoursTipTitle = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem autoResetCounterHoursTipItem = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip socketPortSuperTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem socketPortTipTitle = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem socketPortTipItem = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip securityKeySuperTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem securityKeyTipTitle = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem securityKeyTipItem = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip sendFailsSuperTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem sendFailsTipTitle = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem sendFailsTipItem = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip sendErrorReportSuperTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem sendErrorReportTipTitle = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem sendErrorReportTipItem = new DevExpress.Utils.ToolTipItem();
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barItemOne = new DevExpress.XtraBars.BarButtonItem();
            this.barItemTwo = new DevExpress.XtraBars.BarButtonItem();
            this.barItemThree = new DevExpress.XtraBars.BarButtonItem();
            this.urlScanBarItem = new DevExpress.XtraBars.BarButtonItem();
            this.advancedBarItem = new DevExpress.XtraBars.BarButtonItem();
            this.windowsComponentsBarItem = new DevExpress.XtraBars.BarButtonItem();
            this.helpBarItem = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.toolTipController = new DevExpress.Utils.DefaultToolTipController(this.components);
            this.localBlackListButtonPanel = new DevExpress.XtraEditors.PanelControl();
            this.deleteLocalBlackListRowsButton = new DevExpress.XtraEditors.SimpleButton();
            this.addLocalBlackListIpButton = new DevExpress.XtraEditors.SimpleButton();
            this.localBlackListIpTextBox = new DevExpress.XtraEditors.TextEdit();
            this.localBlackListPanel = new DevExpress.XtraEditors.PanelControl();
            this.localBlackListGrid = new DevExpress.XtraGrid.GridControl();
            this.dataSet = new GuardoDataSet();
            this.localBlackListView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.localBlackListColumnOne = new DevExpress.XtraGrid.Columns.GridColumn();
            this.localBlackListColumnTwo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.localBlackListColumnThree = new DevExpress.XtraGrid.Columns.GridColumn();
            this.localBlackListColumnFour = new DevExpress.XtraGrid.Columns.GridColumn();
            this.localBlackListColumnFive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.localBlackListColumnSix = new DevExpress.XtraGrid.Columns.GridColumn();
            this.whiteListButtonPanel = new DevExpress.XtraEditors.PanelControl();
            this.deleteWhiteListRowButton = new DevExpress.XtraEditors.SimpleButton();
            this.addWhiteListIpButton = new DevExpress.XtraEditors.SimpleButton();
            this.whiteListIpTextBox = new DevExpress.XtraEditors.TextEdit();
            this.whiteListPanel = new DevExpress.XtraEditors.PanelControl();
            this.whiteListGrid = new DevExpress.XtraGrid.GridControl();
            this.whiteListView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.whiteListColumnOne = new DevExpress.XtraGrid.Columns.GridColumn();
            this.whiteListColumnTwo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.whiteListColumnThree = new DevExpress.XtraGrid.Columns.GridColumn();
            this.globalBlackListPanel = new DevExpress.XtraEditors.PanelControl();
            this.globalBlackListGrid = new DevExpress.XtraGrid.GridControl();
            this.blackListView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.globalBlackListColumnOne = new DevExpress.XtraGrid.Columns.GridColumn();
            this.helpHyperLinkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.globalBlackListColumnTwo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.globalBlackListColumnThree = new DevExpress.XtraGrid.Columns.GridColumn();
            this.globalBlackListColumnFour = new DevExpress.XtraGrid.Columns.GridColumn();
            this.globalBlackListColumnFive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.globalBlackListColumnSix = new DevExpress.XtraGrid.Columns.GridColumn();
            this.globalBlackListColumnSeven = new DevExpress.XtraGrid.Columns.GridColumn();
            this.globalBlackListButtonPanel = new DevExpress.XtraEditors.PanelControl();
            this.clearLogsButton = new DevExpress.XtraEditors.SimpleButton();
            this.passwordPanel = new DevExpress.XtraEditors.PanelControl();
            this.superTooltipsCaptionLabel = new DevExpress.XtraEditors.LabelControl();
            this.showSuperTooltipsCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.showSuperTooltipsLabel = new DevExpress.XtraEditors.LabelControl();
            this.userPasswordLabel = new DevExpress.XtraEditors.LabelControl();
            this.userPasswordEdit = new DevExpress.XtraEditors.TextEdit();
            this.requirePasswordCheck = new DevExpress.XtraEditors.CheckEdit();
            this.settingsPanel = new DevExpress.XtraEditors.PanelControl();
            this.addWhiteListedHistoryLabel = new DevExpress.XtraEditors.LabelControl();
            this.addWhiteListedHistoryCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.clearBlockLogMonthsLabel = new DevExpress.XtraEditors.LabelControl();
            this.clearBlockLogMonthsSpin = new DevExpress.XtraEditors.SpinEdit();
            this.clearAllEventsDayLabel = new DevExpress.XtraEditors.LabelControl();
            this.autoBlackListCountLabel = new DevExpress.XtraEditors.LabelControl();
            this.clearAllEventsDaySpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.autoBlackListCaptionLabel = new DevExpress.XtraEditors.LabelControl();
            this.ruleHelpPanel = new DevExpress.XtraEditors.PanelControl();
            this.smtpServerEdit = new DevExpress.XtraEditors.TextEdit();
            this.senderMailAddressTextBox = new DevExpress.XtraEditors.TextEdit();
            this.senderNameEdit = new DevExpress.XtraEditors.TextEdit();
            this.senderMailAddressLabel = new DevExpress.XtraEditors.LabelControl();
            this.senderNameLabel = new DevExpress.XtraEditors.LabelControl();
            this.testMailButton = new DevExpress.XtraEditors.SimpleButton();
            this.mailSslCheck = new DevExpress.XtraEditors.CheckEdit();
            this.reportRecipientLabel = new DevExpress.XtraEditors.LabelControl();
            this.smtpPortSpin = new DevExpress.XtraEditors.SpinEdit();
            this.reportReceiverMailEdit = new DevExpress.XtraEditors.TextEdit();
            this.smtpServerHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.smtpPortLabel = new DevExpress.XtraEditors.LabelControl();
            this.mailPasswordEdit = new DevExpress.XtraEditors.TextEdit();
            this.mailPasswordLabel = new DevExpress.XtraEditors.LabelControl();
            this.mailUserNameEdit = new DevExpress.XtraEditors.TextEdit();
            this.smtpServerLabel = new DevExpress.XtraEditors.LabelControl();
            this.mailUserNameLabel = new DevExpress.XtraEditors.LabelControl();
            this.logWatcherPanel = new DevExpress.XtraEditors.PanelControl();
            this.dailyReportLabel = new DevExpress.XtraEditors.LabelControl();
            this.dailyReportCheck = new DevExpress.XtraEditors.CheckEdit();
            this.weeklyMailDayCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.weeklyReportLabel = new DevExpress.XtraEditors.LabelControl();
            this.weeklyMailStartDayLabel = new DevExpress.XtraEditors.LabelControl();
            this.weeklyReportCheck = new DevExpress.XtraEditors.CheckEdit();
            this.blockedMailCheck = new DevExpress.XtraEditors.CheckEdit();
            this.sendTimeCaptionLabel = new DevExpress.XtraEditors.LabelControl();
            this.sendMailWhenBlockedLabel = new DevExpress.XtraEditors.LabelControl();
            this.reportSendTimeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.sendMailWhenStoppedCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.reportTimeLabel = new DevExpress.XtraEditors.LabelControl();
            this.startupPanel = new DevExpress.XtraEditors.PanelControl();
            this.op1Label = new DevExpress.XtraEditors.LabelControl();
            this.op1CheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.globalBlackListActiveLabel = new DevExpress.XtraEditors.LabelControl();
            this.globalBlackListActiveCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.auditOnlyCheck = new DevExpress.XtraEditors.CheckEdit();
            this.failBlockCaptionLabel = new DevExpress.XtraEditors.LabelControl();
            this.auditOnlyModeLabel = new DevExpress.XtraEditors.LabelControl();
            this.minimizeToTrayCheck = new DevExpress.XtraEditors.CheckEdit();
            this.failBlockCountSpin = new DevExpress.XtraEditors.SpinEdit();
            this.failBlockCountLabel = new DevExpress.XtraEditors.LabelControl();
            this.autoBlackListCountSpin = new DevExpress.XtraEditors.SpinEdit();
            this.urlScanProtectionLabel = new DevExpress.XtraEditors.LabelControl();
            this.clearBlockLogLabel = new DevExpress.XtraEditors.LabelControl();
            this.autoStartFirewallCheck = new DevExpress.XtraEditors.CheckEdit();
            this.blockHoursSpin = new DevExpress.XtraEditors.SpinEdit();
            this.requirePasswordLabel = new DevExpress.XtraEditors.LabelControl();
            this.urlScanProtectionCheck = new DevExpress.XtraEditors.CheckEdit();
            this.blockHoursLabel = new DevExpress.XtraEditors.LabelControl();
            this.autoResetCounterHoursLabel = new DevExpress.XtraEditors.LabelControl();
            this.autoResetCounterHoursSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.customMessageLabel = new DevExpress.XtraEditors.LabelControl();
            this.blockingPanel = new DevExpress.XtraEditors.PanelControl();
            this.socketServerPortLabel = new DevExpress.XtraEditors.LabelControl();
            this.socketPortSpin = new DevExpress.XtraEditors.SpinEdit();
            this.securityKeyLabel = new DevExpress.XtraEditors.LabelControl();
            this.securityKeyEdit = new DevExpress.XtraEditors.TextEdit();
            this.urlScanSettingsButton = new DevExpress.XtraEditors.SimpleButton();
            this.trialPanel = new DevExpress.XtraEditors.PanelControl();
            this.sendFailsLabel = new DevExpress.XtraEditors.LabelControl();
            this.sendErrorReportLabel = new DevExpress.XtraEditors.LabelControl();
            this.sendFailsCheck = new DevExpress.XtraEditors.CheckEdit();
            this.sendErrorReportCheck = new DevExpress.XtraEditors.CheckEdit();
            this.mailTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.subTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.blackListTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.whiteListTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.globalBlackListTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.generalTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.mainTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.logWatcherTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.logWatcherGrid = new DevExpress.XtraGrid.GridControl();
            this.logWatcherBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.logWatcherView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.logWatcherColumnOne = new DevExpress.XtraGrid.Columns.GridColumn();
            this.logWatcherColumnTwo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.logWatcherColumnThree = new DevExpress.XtraGrid.Columns.GridColumn();
            this.logWatcherColumnFour = new DevExpress.XtraGrid.Columns.GridColumn();
            this.startupTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.localBlackListAdapter = new BelbeTor.GuardoDataSetTableAdapters.tbLocalBlackListTableAdapter();
            this.blackListAdapter = new BelbeTor.GuardoDataSetTableAdapters.tbGlobalBlackListTableAdapter();
            this.whiteListAdapter = new BelbeTor.GuardoDataSetTableAdapters.tbWhiteListTableAdapter();
            this.programConfigAdapter = new BelbeTor.GuardoDataSetTableAdapters.tbProgramConfigTableAdapter();
            this.logWatcherRulesAdapter = new BelbeTor.GuardoDataSetTableAdapters.tbLogWatcherRulesTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.localBlackListButtonPanel)).BeginInit();
            this.localBlackListButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.localBlackListIpTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.localBlackListPanel)).BeginInit();
            this.localBlackListPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.localBlackListGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.localBlackListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.whiteListButtonPanel)).BeginInit();
            this.whiteListButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.whiteListIpTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.whiteListPanel)).BeginInit();
            this.whiteListPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.whiteListGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.whiteListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.globalBlackListPanel)).BeginInit();
            this.globalBlackListPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.globalBlackListGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.blackListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpHyperLinkEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.globalBlackListButtonPanel)).BeginInit();
            this.globalBlackListButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.passwordPanel)).BeginInit();
            this.passwordPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.showSuperTooltipsCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userPasswordEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.requirePasswordCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingsPanel)).BeginInit();
            this.settingsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addWhiteListedHistoryCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clearBlockLogMonthsSpin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clearAllEventsDaySpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ruleHelpPanel)).BeginInit();
            this.ruleHelpPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.smtpServerEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.senderMailAddressTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.senderNameEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mailSslCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smtpPortSpin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportReceiverMailEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mailPasswordEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mailUserNameEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logWatcherPanel)).BeginInit();
            this.logWatcherPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dailyReportCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.weeklyMailDayCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.weeklyReportCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.blockedMailCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportSendTimeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sendMailWhenStoppedCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startupPanel)).BeginInit();
            this.startupPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.op1CheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.globalBlackListActiveCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.auditOnlyCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minimizeToTrayCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.failBlockCountSpin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoBlackListCountSpin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoStartFirewallCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.blockHoursSpin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.urlScanProtectionCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoResetCounterHoursSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.blockingPanel)).BeginInit();
            this.blockingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.socketPortSpin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.securityKeyEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trialPanel)).BeginInit();
            this.trialPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sendFailsCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sendErrorReportCheck.Properties)).BeginInit();
            this.mailTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.subTabControl)).BeginInit();
            this.subTabControl.SuspendLayout();
            this.blackListTabPage.SuspendLayout();
            this.whiteListTabPage.SuspendLayout();
            this.globalBlackListTabPage.SuspendLayout();
            this.generalTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainTabControl)).BeginInit();
            this.mainTabControl.SuspendLayout();
            this.logWatcherTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logWatcherGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logWatcherBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logWatcherView)).BeginInit();
            this.startupTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.ApplicationCaption = ResourceStrings.StringLookup.Get(55272);
            this.ribbonControl.ApplicationIcon = BelbeTor.Properties.Resources.Settings32;
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.ExpandCollapseItem.Name = "";
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
                this.ribbonControl.ExpandCollapseItem,
                this.barItemOne,
                this.barItemTwo,
                this.barItemThree,
                this.urlScanBarItem,
                this.advancedBarItem,
                this.windowsComponentsBarItem,
                this.helpBarItem});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.MaxItemId = 15;
            this.ribbonControl.Name = ResourceStrings.StringLookup.Get(55292);
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
                this.ribbonPage});
            this.ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.ShowOnMultiplePages;
            this.ribbonControl.ShowToolbarCustomizeItem = false;
            this.ribbonControl.Size = new System.Drawing.Size(537, 144);
            this.ribbonControl.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            this.ribbonControl.ToolTipController = this.toolTipController.DefaultController;
            this.toolTipController.DefaultController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.OnGetActiveObjectInfo);
            // 
            // barItemOne
            // 
            this.barItemOne.Caption = ResourceStrings.StringLookup.Get(55308);
            this.barItemOne.Glyph = BelbeTor.Properties.Resources.Save32;
            this.barItemOne.Id = 1;
            this.barItemOne.LargeGlyph = BelbeTor.Properties.Resources.Save32;
            this.barItemOne.Name = ResourceStrings.StringLookup.Get(55338);
            this.barItemOne.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnSaveItemClick);
            // 
            // barItemTwo
            // 
            this.barItemTwo.Caption = ResourceStrings.StringLookup.Get(55372);
            this.barItemTwo.Glyph = BelbeTor.Properties.Resources.Export32;
            this.barItemTwo.Id = 5;
            this.barItemTwo.LargeGlyph = BelbeTor.Properties.Resources.Export32;
            this.barItemTwo.Name = ResourceStrings.StringLookup.Get(55406);
            this.barItemTwo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportSettings);
            // 
            // barItemThree
            // 
            this.barItemThree.Caption = ResourceStrings.StringLookup.Get(55444);
            this.barItemThree.Glyph = BelbeTor.Properties.Resources.Import32;
            this.barItemThree.Id = 6;
            this.barItemThree.LargeGlyph = BelbeTor.Properties.Resources.Import32;
            this.barItemThree.Name = ResourceStrings.StringLookup.Get(55478);
            this.barItemThree.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ImportConfigFromFile);
            // 
            // urlScanBarItem
            // 
            this.urlScanBarItem.Caption = ResourceStrings.StringLookup.Get(55516);
            this.urlScanBarItem.Glyph = BelbeTor.Properties.Resources.Install32;
            this.urlScanBarItem.Id = 10;
            this.urlScanBarItem.LargeGlyph = BelbeTor.Properties.Resources.Install32;
            this.urlScanBarItem.Name = ResourceStrings.StringLookup.Get(55550);
            this.urlScanBarItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnUrlScanItemClick);
            // 
            // advancedBarItem
            // 
            this.advancedBarItem.Caption = ResourceStrings.StringLookup.Get(55588);
            this.advancedBarItem.Glyph = BelbeTor.Properties.Resources.Uninstall32;
            this.advancedBarItem.Id = 12;
            this.advancedBarItem.LargeGlyph = BelbeTor.Properties.Resources.Uninstall32;
            this.advancedBarItem.Name = ResourceStrings.StringLookup.Get(55626);
            this.advancedBarItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnAdvancedItemClick);
            // 
            // windowsComponentsBarItem
            // 
            this.windowsComponentsBarItem.Caption = ResourceStrings.StringLookup.Get(55668);
            this.windowsComponentsBarItem.Glyph = BelbeTor.Properties.Resources.Windows32;
            this.windowsComponentsBarItem.Id = 13;
            this.windowsComponentsBarItem.LargeGlyph = BelbeTor.Properties.Resources.Windows32;
            this.windowsComponentsBarItem.Name = ResourceStrings.StringLookup.Get(55742);
            this.windowsComponentsBarItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnWindowsComponentsItemClick);
            // 
            // helpBarItem
            // 
            this.helpBarItem.Caption = ResourceStrings.StringLookup.Get(55800);
            this.helpBarItem.Glyph = BelbeTor.Properties.Resources.Help32;
            this.helpBarItem.Id = 14;
            this.helpBarItem.LargeGlyph = BelbeTor.Properties.Resources.Help32;
            this.helpBarItem.Name = ResourceStrings.StringLookup.Get(55812);
            this.helpBarItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnHelpClick);
            // 
            // ribbonPage
            // 
            this.ribbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
                this.ribbonPageGroup});
            this.ribbonPage.Name = ResourceStrings.StringLookup.Get(55830);
            this.ribbonPage.Text = ResourceStrings.StringLookup.Get(55856);
            // 
            // ribbonPageGroup
            // 
            this.ribbonPageGroup.ItemLinks.Add(this.barItemOne);
            this.ribbonPageGroup.ItemLinks.Add(this.barItemTwo);
            this.ribbonPageGroup.ItemLinks.Add(this.barItemThree);
            this.ribbonPageGroup.ItemLinks.Add(this.urlScanBarItem);
            this.ribbonPageGroup.ItemLinks.Add(this.advancedBarItem);
            this.ribbonPageGroup.ItemLinks.Add(this.windowsComponentsBarItem);
            this.ribbonPageGroup.ItemLinks.Add(this.helpBarItem);
            this.ribbonPageGroup.Name = ResourceStrings.StringLookup.Get(55870);
            this.ribbonPageGroup.ShowCaptionButton = false;
            this.ribbonPageGroup.Text = ResourceStrings.StringLookup.Get(55906);
            // 
            // localBlackListButtonPanel
            // 
            this.toolTipController.SetAllowHtmlText(this.localBlackListButtonPanel, DevExpress.Utils.DefaultBoolean.Default);
            this.localBlackListButtonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.localBlackListButtonPanel.Controls.Add(this.deleteLocalBlackListRowsButton);
            this.localBlackListButtonPanel.Controls.Add(this.addLocalBlackListIpButton);
            this.localBlackListButtonPanel.Controls.Add(this.localBlackListIpTextBox);
            this.localBlackListButtonPanel.Location = new System.Drawing.Point(5, 3);
            this.localBlackListButtonPanel.Name = ResourceStrings.StringLookup.Get(55926);
            this.localBlackListButtonPanel.Size = new System.Drawing.Size(516, 50);
            this.localBlackListButtonPanel.TabIndex = 1;
            // 
            // deleteLocalBlackListRowsButton
            // 
            this.deleteLocalBlackListRowsButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.deleteLocalBlackListRowsButton.Location = new System.Drawing.Point(320, 15);
            this.deleteLocalBlackListRowsButton.Name = ResourceStrings.StringLookup.Get(55956);
            this.deleteLocalBlackListRowsButton.Size = new System.Drawing.Size(189, 20);
            this.deleteLocalBlackListRowsButton.TabIndex = 2;
            this.deleteLocalBlackListRowsButton.Text = ResourceStrings.StringLookup.Get(55996);
            this.deleteLocalBlackListRowsButton.Click += new System.EventHandler(this.ConfirmDeleteSelectedRows);
            // 
            // addLocalBlackListIpButton
            // 
            this.addLocalBlackListIpButton.Location = new System.Drawing.Point(239, 15);
            this.addLocalBlackListIpButton.Name = ResourceStrings.StringLookup.Get(56040);
            this.addLocalBlackListIpButton.Size = new System.Drawing.Size(75, 20);
            this.addLocalBlackListIpButton.TabIndex = 1;
            this.addLocalBlackListIpButton.Text = ResourceStrings.StringLookup.Get(56074);
            this.addLocalBlackListIpButton.Click += new System.EventHandler(this.AddBlackListIp);
            // 
            // localBlackListIpTextBox
            // 
            this.localBlackListIpTextBox.EditValue = "";
            this.localBlackListIpTextBox.Location = new System.Drawing.Point(7, 15);
            this.localBlackListIpTextBox.MenuManager = this.ribbonControl;
            this.localBlackListIpTextBox.Name = ResourceStrings.StringLookup.Get(56084);
            this.localBlackListIpTextBox.Properties.NullText = ResourceStrings.StringLookup.Get(56110);
            this.localBlackListIpTextBox.Size = new System.Drawing.Size(225, 20);
            localBlackListIpTipTitle.Text = ResourceStrings.StringLookup.Get(56210);
            localBlackListIpTipItem.LeftIndent = 6;
            localBlackListIpTipItem.Text = resources.GetString(ResourceStrings.StringLookup.Get(56258));
            localBlackListIpSuperTip.Items.Add(localBlackListIpTipTitle);
            localBlackListIpSuperTip.Items.Add(localBlackListIpTipItem);
            this.localBlackListIpTextBox.SuperTip = localBlackListIpSuperTip;
            this.localBlackListIpTextBox.TabIndex = 0;
            this.localBlackListIpTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnLocalBlackListIpKeyPress);
            // 
            // localBlackListPanel
            // 
            this.toolTipController.SetAllowHtmlText(this.localBlackListPanel, DevExpress.Utils.DefaultBoolean.Default);
            this.localBlackListPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.localBlackListPanel.Controls.Add(this.localBlackListGrid);
            this.localBlackListPanel.Location = new System.Drawing.Point(5, 56);
            this.localBlackListPanel.Name = ResourceStrings.StringLookup.Get(56296);
            this.localBlackListPanel.Padding = new System.Windows.Forms.Padding(5);
            this.localBlackListPanel.Size = new System.Drawing.Size(516, 402);
            this.localBlackListPanel.TabIndex = 0;
            // 
            // localBlackListGrid
            // 
            this.localBlackListGrid.DataMember = ResourceStrings.StringLookup.Get(56326);
            this.localBlackListGrid.DataSource = this.dataSet;
            this.localBlackListGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.localBlackListGrid.Location = new System.Drawing.Point(7, 7);
            this.localBlackListGrid.MainView = this.localBlackListView;
            this.localBlackListGrid.MenuManager = this.ribbonControl;
            this.localBlackListGrid.Name = ResourceStrings.StringLookup.Get(56362);
            this.localBlackListGrid.Size = new System.Drawing.Size(502, 388);
            this.localBlackListGrid.TabIndex = 0;
            this.localBlackListGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.localBlackListView});
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = ResourceStrings.StringLookup.Get(56390);
            this.dataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // localBlackListView
            // 
            this.localBlackListView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.localBlackListColumnOne,
                this.localBlackListColumnTwo,
                this.localBlackListColumnThree,
                this.localBlackListColumnFour,
                this.localBlackListColumnFive,
                this.localBlackListColumnSix});
            this.localBlackListView.GridControl = this.localBlackListGrid;
            this.localBlackListView.Name = ResourceStrings.StringLookup.Get(56420);
            this.localBlackListView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.localBlackListView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.localBlackListView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.localBlackListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnDeleteKeyDown);
            // 
            // localBlackListColumnOne
            // 
            this.localBlackListColumnOne.Caption = ResourceStrings.StringLookup.Get(56442);
            this.localBlackListColumnOne.FieldName = ResourceStrings.StringLookup.Get(56468);
            this.localBlackListColumnOne.Name = ResourceStrings.StringLookup.Get(56490);
            this.localBlackListColumnOne.OptionsColumn.AllowEdit = false;
            this.localBlackListColumnOne.OptionsColumn.ReadOnly = true;
            this.localBlackListColumnOne.Visible = true;
            this.localBlackListColumnOne.VisibleIndex = 0;
            this.localBlackListColumnOne.Width = 125;
            // 
            // localBlackListColumnTwo
            // 
            this.localBlackListColumnTwo.FieldName = ResourceStrings.StringLookup.Get(56518);
            this.localBlackListColumnTwo.Name = ResourceStrings.StringLookup.Get(56536);
            this.localBlackListColumnTwo.OptionsColumn.AllowEdit = false;
            this.localBlackListColumnTwo.OptionsColumn.ReadOnly = true;
            this.localBlackListColumnTwo.Width = 131;
            // 
            // localBlackListColumnThree
            // 
            this.localBlackListColumnThree.FieldName = ResourceStrings.StringLookup.Get(56560);
            this.localBlackListColumnThree.Name = ResourceStrings.StringLookup.Get(56586);
            this.localBlackListColumnThree.OptionsColumn.AllowEdit = false;
            this.localBlackListColumnThree.OptionsColumn.ReadOnly = true;
            this.localBlackListColumnThree.Visible = true;
            this.localBlackListColumnThree.VisibleIndex = 1;
            this.localBlackListColumnThree.Width = 146;
            // 
            // localBlackListColumnFour
            // 
            this.localBlackListColumnFour.Caption = ResourceStrings.StringLookup.Get(56618);
            this.localBlackListColumnFour.DisplayFormat.FormatString = ResourceStrings.StringLookup.Get(56642);
            this.localBlackListColumnFour.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.localBlackListColumnFour.FieldName = ResourceStrings.StringLookup.Get(56684);
            this.localBlackListColumnFour.Name = ResourceStrings.StringLookup.Get(56714);
            this.localBlackListColumnFour.OptionsColumn.AllowEdit = false;
            this.localBlackListColumnFour.OptionsColumn.ReadOnly = true;
            this.localBlackListColumnFour.Visible = true;
            this.localBlackListColumnFour.VisibleIndex = 2;
            this.localBlackListColumnFour.Width = 136;
            // 
            // localBlackListColumnFive
            // 
            this.localBlackListColumnFive.Caption = ResourceStrings.StringLookup.Get(56750);
            this.localBlackListColumnFive.FieldName = ResourceStrings.StringLookup.Get(56768);
            this.localBlackListColumnFive.Name = ResourceStrings.StringLookup.Get(56788);
            this.localBlackListColumnFive.Visible = true;
            this.localBlackListColumnFive.VisibleIndex = 3;
            this.localBlackListColumnFive.Width = 73;
            // 
            // localBlackListColumnSix
            // 
            this.localBlackListColumnSix.FieldName = ResourceStrings.StringLookup.Get(56814);
            this.localBlackListColumnSix.Name = ResourceStrings.StringLookup.Get(56834);
            this.localBlackListColumnSix.OptionsColumn.ReadOnly = true;
            this.localBlackListColumnSix.Width = 135;
            // 
            // whiteListButtonPanel
            // 
            this.toolTipController.SetAllowHtmlText(this.whiteListButtonPanel, DevExpress.Utils.DefaultBoolean.Default);
            this.whiteListButtonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.whiteListButtonPanel.Controls.Add(this.deleteWhiteListRowButton);
            this.whiteListButtonPanel.Controls.Add(this.addWhiteListIpButton);
            this.whiteListButtonPanel.Controls.Add(this.whiteListIpTextBox);
            this.whiteListButtonPanel.Location = new System.Drawing.Point(5, 3);
            this.whiteListButtonPanel.Name = ResourceStrings.StringLookup.Get(56860);
            this.whiteListButtonPanel.Size = new System.Drawing.Size(516, 50);
            this.whiteListButtonPanel.TabIndex = 3;
            // 
            // deleteWhiteListRowButton
            // 
            this.deleteWhiteListRowButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.deleteWhiteListRowButton.Location = new System.Drawing.Point(319, 15);
            this.deleteWhiteListRowButton.Name = ResourceStrings.StringLookup.Get(56890);
            this.deleteWhiteListRowButton.Size = new System.Drawing.Size(190, 20);
            this.deleteWhiteListRowButton.TabIndex = 5;
            this.deleteWhiteListRowButton.Text = ResourceStrings.StringLookup.Get(56930);
            this.deleteWhiteListRowButton.Click += new System.EventHandler(this.DeleteFocusedWhiteListRow);
            // 
            // addWhiteListIpButton
            // 
            this.addWhiteListIpButton.Location = new System.Drawing.Point(238, 15);
            this.addWhiteListIpButton.Name = ResourceStrings.StringLookup.Get(56974);
            this.addWhiteListIpButton.Size = new System.Drawing.Size(75, 20);
            this.addWhiteListIpButton.TabIndex = 4;
            this.addWhiteListIpButton.Text = ResourceStrings.StringLookup.Get(57008);
            this.addWhiteListIpButton.Click += new System.EventHandler(this.AddWhiteListIp);
            // 
            // whiteListIpTextBox
            // 
            this.whiteListIpTextBox.EditValue = "";
            this.whiteListIpTextBox.Location = new System.Drawing.Point(7, 15);
            this.whiteListIpTextBox.MenuManager = this.ribbonControl;
            this.whiteListIpTextBox.Name = ResourceStrings.StringLookup.Get(57018);
            this.whiteListIpTextBox.Properties.NullText = ResourceStrings.StringLookup.Get(57050);
            this.whiteListIpTextBox.Size = new System.Drawing.Size(225, 20);
            customMessageTipTitle.Text = ResourceStrings.StringLookup.Get(57150);
            customMessageTipItem.LeftIndent = 6;
            customMessageTipItem.Text = resources.GetString(ResourceStrings.StringLookup.Get(57198));
            customMessageSuperTip.Items.Add(customMessageTipTitle);
            customMessageSuperTip.Items.Add(customMessageTipItem);
            this.whiteListIpTextBox.SuperTip = customMessageSuperTip;
            this.whiteListIpTextBox.TabIndex = 3;
            this.whiteListIpTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnWhiteListIpKeyPress);
            // 
            // whiteListPanel
            // 
            this.toolTipController.SetAllowHtmlText(this.whiteListPanel, DevExpress.Utils.DefaultBoolean.Default);
            this.whiteListPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.whiteListPanel.Controls.Add(this.whiteListGrid);
            this.whiteListPanel.Location = new System.Drawing.Point(5, 56);
            this.whiteListPanel.Name = ResourceStrings.StringLookup.Get(57236);
            this.whiteListPanel.Padding = new System.Windows.Forms.Padding(5);
            this.whiteListPanel.Size = new System.Drawing.Size(516, 402);
            this.whiteListPanel.TabIndex = 2;
            // 
            // whiteListGrid
            // 
            this.whiteListGrid.DataMember = ResourceStrings.StringLookup.Get(57266);
            this.whiteListGrid.DataSource = this.dataSet;
            this.whiteListGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.whiteListGrid.Location = new System.Drawing.Point(7, 7);
            this.whiteListGrid.MainView = this.whiteListView;
            this.whiteListGrid.MenuManager = this.ribbonControl;
            this.whiteListGrid.Name = ResourceStrings.StringLookup.Get(57292);
            this.whiteListGrid.Size = new System.Drawing.Size(502, 388);
            this.whiteListGrid.TabIndex = 0;
            this.whiteListGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.whiteListView});
            // 
            // whiteListView
            // 
            this.whiteListView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.whiteListColumnOne,
                this.whiteListColumnTwo,
                this.whiteListColumnThree});
            this.whiteListView.GridControl = this.whiteListGrid;
            this.whiteListView.Name = ResourceStrings.StringLookup.Get(57320);
            this.whiteListView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.whiteListView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.whiteListView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.whiteListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnDeleteKeyDownInGrid);
            // 
            // whiteListColumnOne
            // 
            this.whiteListColumnOne.Caption = ResourceStrings.StringLookup.Get(57342);
            this.whiteListColumnOne.FieldName = ResourceStrings.StringLookup.Get(57350);
            this.whiteListColumnOne.Name = ResourceStrings.StringLookup.Get(57370);
            this.whiteListColumnOne.OptionsColumn.ReadOnly = true;
            this.whiteListColumnOne.Width = 50;
            // 
            // whiteListColumnTwo
            // 
            this.whiteListColumnTwo.Caption = ResourceStrings.StringLookup.Get(57398);
            this.whiteListColumnTwo.FieldName = ResourceStrings.StringLookup.Get(57424);
            this.whiteListColumnTwo.Name = ResourceStrings.StringLookup.Get(57446);
            this.whiteListColumnTwo.OptionsColumn.AllowEdit = false;
            this.whiteListColumnTwo.OptionsColumn.ReadOnly = true;
            this.whiteListColumnTwo.Visible = true;
            this.whiteListColumnTwo.VisibleIndex = 0;
            this.whiteListColumnTwo.Width = 150;
            // 
            // whiteListColumnThree
            // 
            this.whiteListColumnThree.FieldName = ResourceStrings.StringLookup.Get(57476);
            this.whiteListColumnThree.Name = ResourceStrings.StringLookup.Get(57502);
            this.whiteListColumnThree.Visible = true;
            this.whiteListColumnThree.VisibleIndex = 1;
            this.whiteListColumnThree.Width = 352;
            // 
            // globalBlackListPanel
            // 
            this.toolTipController.SetAllowHtmlText(this.globalBlackListPanel, DevExpress.Utils.DefaultBoolean.Default);
            this.globalBlackListPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.globalBlackListPanel.Controls.Add(this.globalBlackListGrid);
            this.globalBlackListPanel.Location = new System.Drawing.Point(5, 48);
            this.globalBlackListPanel.Name = ResourceStrings.StringLookup.Get(57536);
            this.globalBlackListPanel.Padding = new System.Windows.Forms.Padding(5);
            this.globalBlackListPanel.Size = new System.Drawing.Size(516, 409);
            this.globalBlackListPanel.TabIndex = 3;
            // 
            // globalBlackListGrid
            // 
            this.globalBlackListGrid.DataMember = ResourceStrings.StringLookup.Get(57566);
            this.globalBlackListGrid.DataSource = this.dataSet;
            this.globalBlackListGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.globalBlackListGrid.Location = new System.Drawing.Point(7, 7);
            this.globalBlackListGrid.MainView = this.blackListView;
            this.globalBlackListGrid.MenuManager = this.ribbonControl;
            this.globalBlackListGrid.Name = ResourceStrings.StringLookup.Get(57604);
            this.globalBlackListGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.helpHyperLinkEdit});
            this.globalBlackListGrid.Size = new System.Drawing.Size(502, 395);
            this.globalBlackListGrid.TabIndex = 0;
            this.globalBlackListGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.blackListView});
            // 
            // blackListView
            // 
            this.blackListView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.globalBlackListColumnOne,
                this.globalBlackListColumnTwo,
                this.globalBlackListColumnThree,
                this.globalBlackListColumnFour,
                this.globalBlackListColumnFive,
                this.globalBlackListColumnSix,
                this.globalBlackListColumnSeven});
            this.blackListView.GridControl = this.globalBlackListGrid;
            this.blackListView.Name = ResourceStrings.StringLookup.Get(57632);
            this.blackListView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.blackListView.OptionsView.ShowPreview = true;
            this.blackListView.OptionsView.ShowViewCaption = true;
            this.blackListView.PreviewFieldName = ResourceStrings.StringLookup.Get(57654);
            this.blackListView.ViewCaption = ResourceStrings.StringLookup.Get(57680);
            this.blackListView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.OnRowCellClick);
            // 
            // globalBlackListColumnOne
            // 
            this.globalBlackListColumnOne.ColumnEdit = this.helpHyperLinkEdit;
            this.globalBlackListColumnOne.FieldName = ResourceStrings.StringLookup.Get(57722);
            this.globalBlackListColumnOne.Name = ResourceStrings.StringLookup.Get(57744);
            this.globalBlackListColumnOne.OptionsColumn.AllowEdit = false;
            this.globalBlackListColumnOne.OptionsColumn.ReadOnly = true;
            this.globalBlackListColumnOne.Visible = true;
            this.globalBlackListColumnOne.VisibleIndex = 0;
            this.globalBlackListColumnOne.Width = 113;
            // 
            // helpHyperLinkEdit
            // 
            this.helpHyperLinkEdit.AutoHeight = false;
            this.helpHyperLinkEdit.Name = ResourceStrings.StringLookup.Get(57772);
            // 
            // globalBlackListColumnTwo
            // 
            this.globalBlackListColumnTwo.FieldName = ResourceStrings.StringLookup.Get(57832);
            this.globalBlackListColumnTwo.Name = ResourceStrings.StringLookup.Get(57850);
            this.globalBlackListColumnTwo.OptionsColumn.AllowEdit = false;
            this.globalBlackListColumnTwo.OptionsColumn.ReadOnly = true;
            this.globalBlackListColumnTwo.Width = 102;
            // 
            // globalBlackListColumnThree
            // 
            this.globalBlackListColumnThree.FieldName = ResourceStrings.StringLookup.Get(57876);
            this.globalBlackListColumnThree.Name = ResourceStrings.StringLookup.Get(57902);
            this.globalBlackListColumnThree.OptionsColumn.AllowEdit = false;
            this.globalBlackListColumnThree.OptionsColumn.ReadOnly = true;
            this.globalBlackListColumnThree.Visible = true;
            this.globalBlackListColumnThree.VisibleIndex = 1;
            this.globalBlackListColumnThree.Width = 130;
            // 
            // globalBlackListColumnFour
            // 
            this.globalBlackListColumnFour.Caption = ResourceStrings.StringLookup.Get(57936);
            this.globalBlackListColumnFour.DisplayFormat.FormatString = ResourceStrings.StringLookup.Get(57960);
            this.globalBlackListColumnFour.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.globalBlackListColumnFour.FieldName = ResourceStrings.StringLookup.Get(58002);
            this.globalBlackListColumnFour.Name = ResourceStrings.StringLookup.Get(58032);
            this.globalBlackListColumnFour.OptionsColumn.AllowEdit = false;
            this.globalBlackListColumnFour.OptionsColumn.ReadOnly = true;
            this.globalBlackListColumnFour.Visible = true;
            this.globalBlackListColumnFour.VisibleIndex = 2;
            this.globalBlackListColumnFour.Width = 124;
            // 
            // globalBlackListColumnFive
            // 
            this.globalBlackListColumnFive.Caption = ResourceStrings.StringLookup.Get(58070);
            this.globalBlackListColumnFive.FieldName = ResourceStrings.StringLookup.Get(58090);
            this.globalBlackListColumnFive.Name = ResourceStrings.StringLookup.Get(58108);
            this.globalBlackListColumnFive.Visible = true;
            this.globalBlackListColumnFive.VisibleIndex = 3;
            this.globalBlackListColumnFive.Width = 61;
            // 
            // globalBlackListColumnSix
            // 
            this.globalBlackListColumnSix.Caption = ResourceStrings.StringLookup.Get(58132);
            this.globalBlackListColumnSix.FieldName = ResourceStrings.StringLookup.Get(58148);
            this.globalBlackListColumnSix.Name = ResourceStrings.StringLookup.Get(58172);
            this.globalBlackListColumnSix.OptionsColumn.AllowEdit = false;
            this.globalBlackListColumnSix.OptionsColumn.ReadOnly = true;
            this.globalBlackListColumnSix.Visible = true;
            this.globalBlackListColumnSix.VisibleIndex = 4;
            this.globalBlackListColumnSix.Width = 53;
            // 
            // globalBlackListColumnSeven
            // 
            this.globalBlackListColumnSeven.FieldName = ResourceStrings.StringLookup.Get(58202);
            this.globalBlackListColumnSeven.Name = ResourceStrings.StringLookup.Get(58228);
            this.globalBlackListColumnSeven.OptionsColumn.AllowEdit = false;
            this.globalBlackListColumnSeven.OptionsColumn.ReadOnly = true;
            this.globalBlackListColumnSeven.Width = 82;
            // 
            // globalBlackListButtonPanel
            // 
            this.toolTipController.SetAllowHtmlText(this.globalBlackListButtonPanel, DevExpress.Utils.DefaultBoolean.Default);
            this.globalBlackListButtonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.globalBlackListButtonPanel.Controls.Add(this.clearLogsButton);
            this.globalBlackListButtonPanel.Location = new System.Drawing.Point(5, 3);
            this.globalBlackListButtonPanel.Name = ResourceStrings.StringLookup.Get(58260);
            this.globalBlackListButtonPanel.Size = new System.Drawing.Size(516, 42);
            this.globalBlackListButtonPanel.TabIndex = 2;
            // 
            // clearLogsButton
            // 
            this.clearLogsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.clearLogsButton.Location = new System.Drawing.Point(358, 9);
            this.clearLogsButton.Name = ResourceStrings.StringLookup.Get(58290);
            this.clearLogsButton.Size = new System.Drawing.Size(151, 23);
            clearLogsTipTitle.Text = ResourceStrings.StringLookup.Get(58344);
            clearLogsTipItem.LeftIndent = 6;
            clearLogsTipItem.Text = ResourceStrings.StringLookup.Get(58398);
            clearLogsSuperTip.Items.Add(clearLogsTipTitle);
            clearLogsSuperTip.Items.Add(clearLogsTipItem);
            this.clearLogsButton.SuperTip = clearLogsSuperTip;
            this.clearLogsButton.TabIndex = 3;
            this.clearLogsButton.Text = ResourceStrings.StringLookup.Get(58632);
            this.clearLogsButton.Click += new System.EventHandler(this.ClearAllLogs);
            // 
            // passwordPanel
            // 
            this.toolTipController.SetAllowHtmlText(this.passwordPanel, DevExpress.Utils.DefaultBoolean.Default);
            this.passwordPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.passwordPanel.Controls.Add(this.superTooltipsCaptionLabel);
            this.passwordPanel.Controls.Add(this.showSuperTooltipsCheckBox);
            this.passwordPanel.Controls.Add(this.showSuperTooltipsLabel);
            this.passwordPanel.Controls.Add(this.userPasswordLabel);
            this.passwordPanel.Controls.Add(this.userPasswordEdit);
            this.passwordPanel.Controls.Add(this.requirePasswordCheck);
            this.passwordPanel.Location = new System.Drawing.Point(3, 383);
            this.passwordPanel.Name = ResourceStrings.StringLookup.Get(58650);
            this.passwordPanel.Size = new System.Drawing.Size(525, 104);
            this.passwordPanel.TabIndex = 3;
            // 
            // superTooltipsCaptionLabel
            // 
            this.superTooltipsCaptionLabel.Location = new System.Drawing.Point(20, 12);
            this.superTooltipsCaptionLabel.Name = ResourceStrings.StringLookup.Get(58682);
            this.superTooltipsCaptionLabel.Size = new System.Drawing.Size(137, 13);
            this.superTooltipsCaptionLabel.TabIndex = 15;
            this.superTooltipsCaptionLabel.Text = ResourceStrings.StringLookup.Get(58712);
            // 
            // showSuperTooltipsCheckBox
            // 
            this.showSuperTooltipsCheckBox.Location = new System.Drawing.Point(189, 63);
            this.showSuperTooltipsCheckBox.MenuManager = this.ribbonControl;
            this.showSuperTooltipsCheckBox.Name = ResourceStrings.StringLookup.Get(58768);
            this.showSuperTooltipsCheckBox.Properties.Caption = "";
            this.showSuperTooltipsCheckBox.Size = new System.Drawing.Size(75, 19);
            this.showSuperTooltipsCheckBox.TabIndex = 2;
            // 
            // showSuperTooltipsLabel
            // 
            this.showSuperTooltipsLabel.Location = new System.Drawing.Point(19, 39);
            this.showSuperTooltipsLabel.Name = ResourceStrings.StringLookup.Get(58800);
            this.showSuperTooltipsLabel.Size = new System.Drawing.Size(78, 13);
            this.showSuperTooltipsLabel.TabIndex = 13;
            this.showSuperTooltipsLabel.Text = ResourceStrings.StringLookup.Get(58830);
            // 
            // userPasswordLabel
            // 
            this.userPasswordLabel.Location = new System.Drawing.Point(19, 65);
            this.userPasswordLabel.Name = ResourceStrings.StringLookup.Get(58862);
            this.userPasswordLabel.Size = new System.Drawing.Size(95, 13);
            this.userPasswordLabel.TabIndex = 23;
            this.userPasswordLabel.Text = ResourceStrings.StringLookup.Get(58894);
            // 
            // userPasswordEdit
            // 
            this.userPasswordEdit.Location = new System.Drawing.Point(192, 35);
            this.userPasswordEdit.MenuManager = this.ribbonControl;
            this.userPasswordEdit.Name = ResourceStrings.StringLookup.Get(58936);
            this.userPasswordEdit.Properties.MaxLength = 100;
            this.userPasswordEdit.Properties.NullValuePrompt = ResourceStrings.StringLookup.Get(58970);
            this.userPasswordEdit.Properties.NullValuePromptShowForEmptyValue = true;
            this.userPasswordEdit.Properties.PasswordChar = '*';
            this.userPasswordEdit.Size = new System.Drawing.Size(147, 20);
            userPasswordTipTitle.Text = ResourceStrings.StringLookup.Get(59002);
            userPasswordTipItem.LeftIndent = 6;
            userPasswordTipItem.Text = ResourceStrings.StringLookup.Get(59034);
            userPasswordSuperTip.Items.Add(userPasswordTipTitle);
            userPasswordSuperTip.Items.Add(userPasswordTipItem);
            this.userPasswordEdit.SuperTip = userPasswordSuperTip;
            this.userPasswordEdit.TabIndex = 1;
            // 
            // requirePasswordCheck
            // 
            this.requirePasswordCheck.Location = new System.Drawing.Point(189, 10);
            this.requirePasswordCheck.MenuManager = this.ribbonControl;
            this.requirePasswordCheck.Name = ResourceStrings.StringLookup.Get(59180);
            this.requirePasswordCheck.Properties.Caption = "";
            this.requirePasswordCheck.Size = new System.Drawing.Size(75, 19);
            requirePasswordTipTitle.Text = ResourceStrings.StringLookup.Get(59218);
            requirePasswordTipItem.LeftIndent = 6;
            requirePasswordTipItem.Text = ResourceStrings.StringLookup.Get(59254);
            requirePasswordSuperTip.Items.Add(requirePasswordTipTitle);
            requirePasswordSuperTip.Items.Add(requirePasswordTipItem);
            this.requirePasswordCheck.SuperTip = requirePasswordSuperTip;
            this.requirePasswordCheck.TabIndex = 0;
            // 
            // settingsPanel
            // 
            this.toolTipController.SetAllowHtmlText(this.settingsPanel, DevExpress.Utils.DefaultBoolean.Default);
            this.settingsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.settingsPanel.Controls.Add(this.addWhiteListedHistoryLabel);
            this.settingsPanel.Controls.Add(this.addWhiteListedHistoryCheckBox);
            this.settingsPanel.Controls.Add(this.clearBlockLogMonthsLabel);
            this.settingsPanel.Controls.Add(this.clearBlockLogMonthsSpin);
            this.settingsPanel.Controls.Add(this.clearAllEventsDayLabel);
            this.settingsPanel.Controls.Add(this.autoBlackListCountLabel);
            this.settingsPanel.Controls.Add(this.clearAllEventsDaySpinEdit);
            this.settingsPanel.Controls.Add(this.autoBlackListCaptionLabel);
            this.settingsPanel.Location = new System.Drawing.Point(3, 241);
            this.settingsPanel.Name = ResourceStrings.StringLookup.Get(59400);
            this.settingsPanel.Size = new System.Drawing.Size(525, 82);
            this.settingsPanel.TabIndex = 1;
            // 
            // addWhiteListedHistoryLabel
            // 
            this.addWhiteListedHistoryLabel.Location = new System.Drawing.Point(20, 62);
            this.addWhiteListedHistoryLabel.Name = ResourceStrings.StringLookup.Get(59430);
            this.addWhiteListedHistoryLabel.Size = new System.Drawing.Size(116, 13);
            this.addWhiteListedHistoryLabel.TabIndex = 57;
            this.addWhiteListedHistoryLabel.Text = ResourceStrings.StringLookup.Get(59462);
            // 
            // addWhiteListedHistoryCheckBox
            // 
            this.addWhiteListedHistoryCheckBox.Location = new System.Drawing.Point(189, 60);
            this.addWhiteListedHistoryCheckBox.MenuManager = this.ribbonControl;
            this.addWhiteListedHistoryCheckBox.Name = ResourceStrings.StringLookup.Get(59514);
            this.addWhiteListedHistoryCheckBox.Properties.Caption = "";
            this.addWhiteListedHistoryCheckBox.Size = new System.Drawing.Size(150, 19);
            addWhiteListedHistoryTipTitle.Text = ResourceStrings.StringLookup.Get(59568);
            addWhiteListedHistoryTipItem.LeftIndent = 6;
            addWhiteListedHistoryTipItem.Text = ResourceStrings.StringLookup.Get(59620);
            addWhiteListedHistorySuperTip.Items.Add(addWhiteListedHistoryTipTitle);
            addWhiteListedHistorySuperTip.Items.Add(addWhiteListedHistoryTipItem);
            this.addWhiteListedHistoryCheckBox.SuperTip = addWhiteListedHistorySuperTip;
            this.addWhiteListedHistoryCheckBox.TabIndex = 2;
            // 
            // clearBlockLogMonthsLabel
            // 
            this.clearBlockLogMonthsLabel.Location = new System.Drawing.Point(348, 34);
            this.clearBlockLogMonthsLabel.Name = ResourceStrings.StringLookup.Get(60006);
            this.clearBlockLogMonthsLabel.Size = new System.Drawing.Size(43, 13);
            this.clearBlockLogMonthsLabel.TabIndex = 33;
            this.clearBlockLogMonthsLabel.Text = ResourceStrings.StringLookup.Get(60038);
            // 
            // clearBlockLogMonthsSpin
            // 
            this.clearBlockLogMonthsSpin.EditValue = new decimal(new int[] { 12, 0, 0, 0 });
            this.clearBlockLogMonthsSpin.Location = new System.Drawing.Point(192, 31);
            this.clearBlockLogMonthsSpin.MenuManager = this.ribbonControl;
            this.clearBlockLogMonthsSpin.Name = ResourceStrings.StringLookup.Get(60058);
            this.clearBlockLogMonthsSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.clearBlockLogMonthsSpin.Properties.IsFloatValue = false;
            this.clearBlockLogMonthsSpin.Properties.Mask.EditMask = ResourceStrings.StringLookup.Get(60096);
            this.clearBlockLogMonthsSpin.Properties.MaxValue = new decimal(new int[] { 12, 0, 0, 0 });
            this.clearBlockLogMonthsSpin.Size = new System.Drawing.Size(147, 20);
            clearBlockLogMonthsTipTitle.Text = ResourceStrings.StringLookup.Get(60106);
            clearBlockLogMonthsTipItem.LeftIndent = 6;
            clearBlockLogMonthsTipItem.Text = ResourceStrings.StringLookup.Get(60152);
            clearBlockLogMonthsSuperTip.Items.Add(clearBlockLogMonthsTipTitle);
            clearBlockLogMonthsSuperTip.Items.Add(clearBlockLogMonthsTipItem);
            this.clearBlockLogMonthsSpin.SuperTip = clearBlockLogMonthsSuperTip;
            this.clearBlockLogMonthsSpin.TabIndex = 1;
            // 
            // clearAllEventsDayLabel
            // 
            this.clearAllEventsDayLabel.Location = new System.Drawing.Point(20, 35);
            this.clearAllEventsDayLabel.Name = ResourceStrings.StringLookup.Get(60284);
            this.clearAllEventsDayLabel.Size = new System.Drawing.Size(105, 13);
            this.clearAllEventsDayLabel.TabIndex = 31;
            this.clearAllEventsDayLabel.Text = ResourceStrings.StringLookup.Get(60316);
            // 
            // autoBlackListCountLabel
            // 
            this.autoBlackListCountLabel.Location = new System.Drawing.Point(348, 8);
            this.autoBlackListCountLabel.Name = ResourceStrings.StringLookup.Get(60364);
            this.autoBlackListCountLabel.Size = new System.Drawing.Size(32, 13);
            this.autoBlackListCountLabel.TabIndex = 30;
            this.autoBlackListCountLabel.Text = ResourceStrings.StringLookup.Get(60396);
            // 
            // clearAllEventsDaySpinEdit
            // 
            this.clearAllEventsDaySpinEdit.EditValue = new decimal(new int[] { 30, 0, 0, 0 });
            this.clearAllEventsDaySpinEdit.Location = new System.Drawing.Point(192, 5);
            this.clearAllEventsDaySpinEdit.MenuManager = this.ribbonControl;
            this.clearAllEventsDaySpinEdit.Name = ResourceStrings.StringLookup.Get(60412);
            this.clearAllEventsDaySpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.clearAllEventsDaySpinEdit.Properties.IsFloatValue = false;
            this.clearAllEventsDaySpinEdit.Properties.Mask.EditMask = ResourceStrings.StringLookup.Get(60458);
            this.clearAllEventsDaySpinEdit.Properties.MaxValue = new decimal(new int[] { 365, 0, 0, 0 });
            this.clearAllEventsDaySpinEdit.Size = new System.Drawing.Size(147, 20);
            clearAllEventsDayTipTitle.Text = ResourceStrings.StringLookup.Get(60468);
            clearAllEventsDayTipItem.LeftIndent = 6;
            clearAllEventsDayTipItem.Text = ResourceStrings.StringLookup.Get(60512);
            clearAllEventsDaySuperTip.Items.Add(clearAllEventsDayTipTitle);
            clearAllEventsDaySuperTip.Items.Add(clearAllEventsDayTipItem);
            this.clearAllEventsDaySpinEdit.SuperTip = clearAllEventsDaySuperTip;
            this.clearAllEventsDaySpinEdit.TabIndex = 0;
            // 
            // autoBlackListCaptionLabel
            // 
            this.autoBlackListCaptionLabel.Location = new System.Drawing.Point(20, 8);
            this.autoBlackListCaptionLabel.Name = ResourceStrings.StringLookup.Get(60638);
            this.autoBlackListCaptionLabel.Size = new System.Drawing.Size(97, 13);
            this.autoBlackListCaptionLabel.TabIndex = 28;
            this.autoBlackListCaptionLabel.Text = ResourceStrings.StringLookup.Get(60670);
            // 
            // ruleHelpPanel
            // 
            this.toolTipController.SetAllowHtmlText(this.ruleHelpPanel, DevExpress.Utils.DefaultBoolean.Default);
            this.ruleHelpPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ruleHelpPanel.Controls.Add(this.smtpServerEdit);
            this.ruleHelpPanel.Controls.Add(this.senderMailAddressTextBox);
            this.ruleHelpPanel.Controls.Add(this.senderNameEdit);
            this.ruleHelpPanel.Controls.Add(this.senderMailAddressLabel);
            this.ruleHelpPanel.Controls.Add(this.senderNameLabel);
            this.ruleHelpPanel.Controls.Add(this.testMailButton);
            this.ruleHelpPanel.Controls.Add(this.mailSslCheck);
            this.ruleHelpPanel.Controls.Add(this.reportRecipientLabel);
            this.ruleHelpPanel.Controls.Add(this.smtpPortSpin);
            this.ruleHelpPanel.Controls.Add(this.reportReceiverMailEdit);
            this.ruleHelpPanel.Controls.Add(this.smtpServerHintLabel);
            this.ruleHelpPanel.Controls.Add(this.smtpPortLabel);
            this.ruleHelpPanel.Controls.Add(this.mailPasswordEdit);
            this.ruleHelpPanel.Controls.Add(this.mailPasswordLabel);
            this.ruleHelpPanel.Controls.Add(this.mailUserNameEdit);
            this.ruleHelpPanel.Controls.Add(this.smtpServerLabel);
            this.ruleHelpPanel.Controls.Add(this.mailUserNameLabel);
            this.ruleHelpPanel.Location = new System.Drawing.Point(3, 174);
            this.ruleHelpPanel.Name = ResourceStrings.StringLookup.Get(60716);
            this.ruleHelpPanel.Size = new System.Drawing.Size(525, 218);
            this.ruleHelpPanel.TabIndex = 31;
            // 
            // smtpServerEdit
            // 
            this.smtpServerEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.smtpServerEdit.Location = new System.Drawing.Point(247, 81);
            this.smtpServerEdit.MenuManager = this.ribbonControl;
            this.smtpServerEdit.Name = ResourceStrings.StringLookup.Get(60748);
            this.smtpServerEdit.Properties.MaxLength = 100;
            this.smtpServerEdit.Size = new System.Drawing.Size(249, 20);
            this.smtpServerEdit.TabIndex = 9;
            // 
            // senderMailAddressTextBox
            // 
            this.senderMailAddressTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.senderMailAddressTextBox.Location = new System.Drawing.Point(247, 28);
            this.senderMailAddressTextBox.MenuManager = this.ribbonControl;
            this.senderMailAddressTextBox.Name = ResourceStrings.StringLookup.Get(60776);
            this.senderMailAddressTextBox.Properties.MaxLength = 100;
            this.senderMailAddressTextBox.Size = new System.Drawing.Size(249, 20);
            senderMailAddressTipTitle.Text = ResourceStrings.StringLookup.Get(60818);
            senderMailAddressTipItem.LeftIndent = 6;
            senderMailAddressTipItem.Text = ResourceStrings.StringLookup.Get(60872);
            senderMailAddressSuperTip.Items.Add(senderMailAddressTipTitle);
            senderMailAddressSuperTip.Items.Add(senderMailAddressTipItem);
            this.senderMailAddressTextBox.SuperTip = senderMailAddressSuperTip;
            this.senderMailAddressTextBox.TabIndex = 7;
            // 
            // senderNameEdit
            // 
            this.senderNameEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.senderNameEdit.Location = new System.Drawing.Point(247, 2);
            this.senderNameEdit.MenuManager = this.ribbonControl;
            this.senderNameEdit.Name = ResourceStrings.StringLookup.Get(61000);
            this.senderNameEdit.Properties.MaxLength = 100;
            this.senderNameEdit.Size = new System.Drawing.Size(249, 20);
            this.senderNameEdit.TabIndex = 6;
            // 
            // senderMailAddressLabel
            // 
            this.senderMailAddressLabel.Location = new System.Drawing.Point(17, 31);
            this.senderMailAddressLabel.Name = ResourceStrings.StringLookup.Get(61036);
            this.senderMailAddressLabel.Size = new System.Drawing.Size(107, 13);
            this.senderMailAddressLabel.TabIndex = 29;
            this.senderMailAddressLabel.Text = ResourceStrings.StringLookup.Get(61068);
            // 
            // senderNameLabel
            // 
            this.senderNameLabel.Location = new System.Drawing.Point(17, 5);
            this.senderNameLabel.Name = ResourceStrings.StringLookup.Get(61114);
            this.senderNameLabel.Size = new System.Drawing.Size(85, 13);
            this.senderNameLabel.TabIndex = 11;
            this.senderNameLabel.Text = ResourceStrings.StringLookup.Get(61144);
            // 
            // testMailButton
            // 
            this.testMailButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.testMailButton.Location = new System.Drawing.Point(376, 185);
            this.testMailButton.Name = ResourceStrings.StringLookup.Get(61180);
            this.testMailButton.Size = new System.Drawing.Size(120, 23);
            this.testMailButton.TabIndex = 14;
            this.testMailButton.Text = ResourceStrings.StringLookup.Get(61206);
            this.testMailButton.Click += new System.EventHandler(this.SendTestMail);
            // 
            // mailSslCheck
            // 
            this.mailSslCheck.Location = new System.Drawing.Point(245, 189);
            this.mailSslCheck.MenuManager = this.ribbonControl;
            this.mailSslCheck.Name = ResourceStrings.StringLookup.Get(61246);
            this.mailSslCheck.Properties.Caption = "";
            this.mailSslCheck.Size = new System.Drawing.Size(38, 19);
            this.mailSslCheck.TabIndex = 13;
            // 
            // reportRecipientLabel
            // 
            this.reportRecipientLabel.Location = new System.Drawing.Point(17, 58);
            this.reportRecipientLabel.Name = ResourceStrings.StringLookup.Get(61272);
            this.reportRecipientLabel.Size = new System.Drawing.Size(106, 13);
            this.reportRecipientLabel.TabIndex = 14;
            this.reportRecipientLabel.Text = ResourceStrings.StringLookup.Get(61302);
            // 
            // smtpPortSpin
            // 
            this.smtpPortSpin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.smtpPortSpin.EditValue = new decimal(new int[] { 25, 0, 0, 0 });
            this.smtpPortSpin.Location = new System.Drawing.Point(247, 107);
            this.smtpPortSpin.MenuManager = this.ribbonControl;
            this.smtpPortSpin.Name = ResourceStrings.StringLookup.Get(61348);
            this.smtpPortSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.smtpPortSpin.Properties.IsFloatValue = false;
            this.smtpPortSpin.Properties.Mask.EditMask = ResourceStrings.StringLookup.Get(61374);
            this.smtpPortSpin.Properties.MaxValue = new decimal(new int[] { 65000, 0, 0, 0 });
            this.smtpPortSpin.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.smtpPortSpin.Size = new System.Drawing.Size(249, 20);
            this.smtpPortSpin.TabIndex = 10;
            // 
            // reportReceiverMailEdit
            // 
            this.reportReceiverMailEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.reportReceiverMailEdit.Location = new System.Drawing.Point(247, 55);
            this.reportReceiverMailEdit.MenuManager = this.ribbonControl;
            this.reportReceiverMailEdit.Name = ResourceStrings.StringLookup.Get(61384);
            this.reportReceiverMailEdit.Properties.MaxLength = 100;
            this.reportReceiverMailEdit.Size = new System.Drawing.Size(249, 20);
            reportReceiverMailTipTitle.Text = ResourceStrings.StringLookup.Get(61426);
            reportReceiverMailTipItem.LeftIndent = 6;
            reportReceiverMailTipItem.Text = ResourceStrings.StringLookup.Get(61480);
            reportReceiverMailSuperTip.Items.Add(reportReceiverMailTipTitle);
            reportReceiverMailSuperTip.Items.Add(reportReceiverMailTipItem);
            this.reportReceiverMailEdit.SuperTip = reportReceiverMailSuperTip;
            this.reportReceiverMailEdit.TabIndex = 8;
            // 
            // smtpServerHintLabel
            // 
            this.smtpServerHintLabel.Location = new System.Drawing.Point(17, 85);
            this.smtpServerHintLabel.Name = ResourceStrings.StringLookup.Get(61722);
            this.smtpServerHintLabel.Size = new System.Drawing.Size(61, 13);
            this.smtpServerHintLabel.TabIndex = 0;
            this.smtpServerHintLabel.Text = ResourceStrings.StringLookup.Get(61752);
            // 
            // smtpPortLabel
            // 
            this.smtpPortLabel.Location = new System.Drawing.Point(17, 191);
            this.smtpPortLabel.Name = ResourceStrings.StringLookup.Get(61778);
            this.smtpPortLabel.Size = new System.Drawing.Size(38, 13);
            this.smtpPortLabel.TabIndex = 8;
            this.smtpPortLabel.Text = ResourceStrings.StringLookup.Get(61808);
            // 
            // mailPasswordEdit
            // 
            this.mailPasswordEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.mailPasswordEdit.Location = new System.Drawing.Point(247, 159);
            this.mailPasswordEdit.MenuManager = this.ribbonControl;
            this.mailPasswordEdit.Name = ResourceStrings.StringLookup.Get(61826);
            this.mailPasswordEdit.Properties.MaxLength = 100;
            this.mailPasswordEdit.Properties.PasswordChar = '*';
            this.mailPasswordEdit.Size = new System.Drawing.Size(249, 20);
            this.mailPasswordEdit.TabIndex = 12;
            // 
            // mailPasswordLabel
            // 
            this.mailPasswordLabel.Location = new System.Drawing.Point(17, 163);
            this.mailPasswordLabel.Name = ResourceStrings.StringLookup.Get(61858);
            this.mailPasswordLabel.Size = new System.Drawing.Size(75, 13);
            this.mailPasswordLabel.TabIndex = 6;
            this.mailPasswordLabel.Text = ResourceStrings.StringLookup.Get(61888);
            // 
            // mailUserNameEdit
            // 
            this.mailUserNameEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.mailUserNameEdit.Location = new System.Drawing.Point(247, 133);
            this.mailUserNameEdit.MenuManager = this.ribbonControl;
            this.mailUserNameEdit.Name = ResourceStrings.StringLookup.Get(61918);
            this.mailUserNameEdit.Properties.MaxLength = 100;
            this.mailUserNameEdit.Size = new System.Drawing.Size(249, 20);
            this.mailUserNameEdit.TabIndex = 11;
            // 
            // smtpServerLabel
            // 
            this.smtpServerLabel.Location = new System.Drawing.Point(17, 111);
            this.smtpServerLabel.Name = ResourceStrings.StringLookup.Get(61950);
            this.smtpServerLabel.Size = new System.Drawing.Size(49, 13);
            this.smtpServerLabel.TabIndex = 2;
            this.smtpServerLabel.Text = ResourceStrings.StringLookup.Get(61980);
            // 
            // mailUserNameLabel
            // 
            this.mailUserNameLabel.Location = new System.Drawing.Point(17, 137);
            this.mailUserNameLabel.Name = ResourceStrings.StringLookup.Get(62002);
            this.mailUserNameLabel.Size = new System.Drawing.Size(78, 13);
            this.mailUserNameLabel.TabIndex = 4;
            this.mailUserNameLabel.Text = ResourceStrings.StringLookup.Get(62032);
            // 
            // logWatcherPanel
            // 
            this.toolTipController.SetAllowHtmlText(this.logWatcherPanel, DevExpress.Utils.DefaultBoolean.Default);
            this.logWatcherPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.logWatcherPanel.Controls.Add(this.dailyReportLabel);
            this.logWatcherPanel.Controls.Add(this.dailyReportCheck);
            this.logWatcherPanel.Controls.Add(this.weeklyMailDayCombo);
            this.logWatcherPanel.Controls.Add(this.weeklyReportLabel);
            this.logWatcherPanel.Controls.Add(this.weeklyMailStartDayLabel);
            this.logWatcherPanel.Controls.Add(this.weeklyReportCheck);
            this.logWatcherPanel.Controls.Add(this.blockedMailCheck);
            this.logWatcherPanel.Controls.Add(this.sendTimeCaptionLabel);
            this.logWatcherPanel.Controls.Add(this.sendMailWhenBlockedLabel);
            this.logWatcherPanel.Controls.Add(this.reportSendTimeEdit);
            this.logWatcherPanel.Controls.Add(this.sendMailWhenStoppedCheckBox);
            this.logWatcherPanel.Controls.Add(this.reportTimeLabel);
            this.logWatcherPanel.Location = new System.Drawing.Point(3, 3);
            this.logWatcherPanel.Name = ResourceStrings.StringLookup.Get(62062);
            this.logWatcherPanel.Size = new System.Drawing.Size(525, 168);
            this.logWatcherPanel.TabIndex = 32;
            // 
            // dailyReportLabel
            // 
            this.dailyReportLabel.Location = new System.Drawing.Point(17, 9);
            this.dailyReportLabel.Name = ResourceStrings.StringLookup.Get(62094);
            this.dailyReportLabel.Size = new System.Drawing.Size(86, 13);
            this.dailyReportLabel.TabIndex = 16;
            this.dailyReportLabel.Text = ResourceStrings.StringLookup.Get(62126);
            // 
            // dailyReportCheck
            // 
            this.dailyReportCheck.Location = new System.Drawing.Point(244, 7);
            this.dailyReportCheck.MenuManager = this.ribbonControl;
            this.dailyReportCheck.Name = ResourceStrings.StringLookup.Get(62164);
            this.dailyReportCheck.Properties.Caption = "";
            this.dailyReportCheck.Size = new System.Drawing.Size(36, 19);
            this.dailyReportCheck.TabIndex = 0;
            // 
            // weeklyMailDayCombo
            // 
            this.weeklyMailDayCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.weeklyMailDayCombo.Location = new System.Drawing.Point(247, 62);
            this.weeklyMailDayCombo.MenuManager = this.ribbonControl;
            this.weeklyMailDayCombo.Name = ResourceStrings.StringLookup.Get(62198);
            this.weeklyMailDayCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.weeklyMailDayCombo.Properties.Items.AddRange(new object[] {
                ResourceStrings.StringLookup.Get(62246),
                ResourceStrings.StringLookup.Get(62262),
                ResourceStrings.StringLookup.Get(62278),
                ResourceStrings.StringLookup.Get(62296),
                ResourceStrings.StringLookup.Get(62318),
                ResourceStrings.StringLookup.Get(62338),
                ResourceStrings.StringLookup.Get(62354)});
            this.weeklyMailDayCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.weeklyMailDayCombo.Size = new System.Drawing.Size(245, 20);
            this.weeklyMailDayCombo.TabIndex = 2;
            // 
            // weeklyReportLabel
            // 
            this.weeklyReportLabel.Location = new System.Drawing.Point(17, 35);
            this.weeklyReportLabel.Name = ResourceStrings.StringLookup.Get(62374);
            this.weeklyReportLabel.Size = new System.Drawing.Size(98, 13);
            this.weeklyReportLabel.TabIndex = 18;
            this.weeklyReportLabel.Text = ResourceStrings.StringLookup.Get(62406);
            // 
            // weeklyMailStartDayLabel
            // 
            this.weeklyMailStartDayLabel.Location = new System.Drawing.Point(17, 65);
            this.weeklyMailStartDayLabel.Name = ResourceStrings.StringLookup.Get(62446);
            this.weeklyMailStartDayLabel.Size = new System.Drawing.Size(120, 13);
            this.weeklyMailStartDayLabel.TabIndex = 27;
            this.weeklyMailStartDayLabel.Text = ResourceStrings.StringLookup.Get(62478);
            // 
            // weeklyReportCheck
            // 
            this.weeklyReportCheck.Location = new System.Drawing.Point(244, 33);
            this.weeklyReportCheck.MenuManager = this.ribbonControl;
            this.weeklyReportCheck.Name = ResourceStrings.StringLookup.Get(62526);
            this.weeklyReportCheck.Properties.Caption = "";
            this.weeklyReportCheck.Size = new System.Drawing.Size(36, 19);
            this.weeklyReportCheck.TabIndex = 1;
            // 
            // blockedMailCheck
            // 
            this.blockedMailCheck.Location = new System.Drawing.Point(244, 144);
            this.blockedMailCheck.MenuManager = this.ribbonControl;
            this.blockedMailCheck.Name = ResourceStrings.StringLookup.Get(62562);
            this.blockedMailCheck.Properties.Caption = "";
            this.blockedMailCheck.Size = new System.Drawing.Size(36, 19);
            this.blockedMailCheck.TabIndex = 5;
            // 
            // sendTimeCaptionLabel
            // 
            this.sendTimeCaptionLabel.Location = new System.Drawing.Point(17, 92);
            this.sendTimeCaptionLabel.Name = ResourceStrings.StringLookup.Get(62612);
            this.sendTimeCaptionLabel.Size = new System.Drawing.Size(85, 13);
            this.sendTimeCaptionLabel.TabIndex = 20;
            this.sendTimeCaptionLabel.Text = ResourceStrings.StringLookup.Get(62644);
            // 
            // sendMailWhenBlockedLabel
            // 
            this.sendMailWhenBlockedLabel.Location = new System.Drawing.Point(17, 146);
            this.sendMailWhenBlockedLabel.Name = ResourceStrings.StringLookup.Get(62680);
            this.sendMailWhenBlockedLabel.Size = new System.Drawing.Size(138, 13);
            this.sendMailWhenBlockedLabel.TabIndex = 24;
            this.sendMailWhenBlockedLabel.Text = ResourceStrings.StringLookup.Get(62712);
            // 
            // reportSendTimeEdit
            // 
            this.reportSendTimeEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.reportSendTimeEdit.EditValue = new System.DateTime(2012, 10, 15, 9, 0, 0, 0);
            this.reportSendTimeEdit.Location = new System.Drawing.Point(246, 89);
            this.reportSendTimeEdit.MenuManager = this.ribbonControl;
            this.reportSendTimeEdit.Name = ResourceStrings.StringLookup.Get(62770);
            this.reportSendTimeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.reportSendTimeEdit.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.reportSendTimeEdit.Properties.DisplayFormat.FormatString = ResourceStrings.StringLookup.Get(62806);
            this.reportSendTimeEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.reportSendTimeEdit.Properties.EditFormat.FormatString = ResourceStrings.StringLookup.Get(62820);
            this.reportSendTimeEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.reportSendTimeEdit.Properties.Mask.EditMask = ResourceStrings.StringLookup.Get(62834);
            this.reportSendTimeEdit.Size = new System.Drawing.Size(245, 20);
            this.reportSendTimeEdit.TabIndex = 3;
            // 
            // sendMailWhenStoppedCheckBox
            // 
            this.sendMailWhenStoppedCheckBox.Location = new System.Drawing.Point(244, 118);
            this.sendMailWhenStoppedCheckBox.MenuManager = this.ribbonControl;
            this.sendMailWhenStoppedCheckBox.Name = ResourceStrings.StringLookup.Get(62848);
            this.sendMailWhenStoppedCheckBox.Properties.Caption = "";
            this.sendMailWhenStoppedCheckBox.Size = new System.Drawing.Size(36, 19);
            this.sendMailWhenStoppedCheckBox.TabIndex = 4;
            // 
            // reportTimeLabel
            // 
            this.reportTimeLabel.Location = new System.Drawing.Point(17, 121);
            this.reportTimeLabel.Name = ResourceStrings.StringLookup.Get(62898);
            this.reportTimeLabel.Size = new System.Drawing.Size(214, 13);
            this.reportTimeLabel.TabIndex = 22;
            this.reportTimeLabel.Text = ResourceStrings.StringLookup.Get(62930);
            // 
            // startupPanel
            // 
            this.toolTipController.SetAllowHtmlText(this.startupPanel, DevExpress.Utils.DefaultBoolean.Default);
            this.startupPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.startupPanel.Controls.Add(this.op1Label);
            this.startupPanel.Controls.Add(this.op1CheckBox);
            this.startupPanel.Controls.Add(this.globalBlackListActiveLabel);
            this.startupPanel.Controls.Add(this.globalBlackListActiveCheckBox);
            this.startupPanel.Controls.Add(this.auditOnlyCheck);
            this.startupPanel.Controls.Add(this.failBlockCaptionLabel);
            this.startupPanel.Controls.Add(this.auditOnlyModeLabel);
            this.startupPanel.Controls.Add(this.minimizeToTrayCheck);
            this.startupPanel.Controls.Add(this.failBlockCountSpin);
            this.startupPanel.Controls.Add(this.failBlockCountLabel);
            this.startupPanel.Controls.Add(this.autoBlackListCountSpin);
            this.startupPanel.Controls.Add(this.urlScanProtectionLabel);
            this.startupPanel.Controls.Add(this.clearBlockLogLabel);
            this.startupPanel.Controls.Add(this.autoStartFirewallCheck);
            this.startupPanel.Controls.Add(this.blockHoursSpin);
            this.startupPanel.Controls.Add(this.requirePasswordLabel);
            this.startupPanel.Controls.Add(this.urlScanProtectionCheck);
            this.startupPanel.Controls.Add(this.blockHoursLabel);
            this.startupPanel.Controls.Add(this.autoResetCounterHoursLabel);
            this.startupPanel.Controls.Add(this.autoResetCounterHoursSpinEdit);
            this.startupPanel.Controls.Add(this.customMessageLabel);
            this.startupPanel.Location = new System.Drawing.Point(3, 3);
            this.startupPanel.Name = ResourceStrings.StringLookup.Get(63016);
            this.startupPanel.Size = new System.Drawing.Size(525, 236);
            this.startupPanel.TabIndex = 0;
            // 
            // op1Label
            // 
            this.op1Label.Location = new System.Drawing.Point(19, 216);
            this.op1Label.Name = ResourceStrings.StringLookup.Get(63046);
            this.op1Label.Size = new System.Drawing.Size(128, 13);
            this.op1Label.TabIndex = 59;
            this.op1Label.Text = ResourceStrings.StringLookup.Get(63078);
            // 
            // op1CheckBox
            // 
            this.op1CheckBox.Location = new System.Drawing.Point(189, 212);
            this.op1CheckBox.MenuManager = this.ribbonControl;
            this.op1CheckBox.Name = ResourceStrings.StringLookup.Get(63136);
            this.op1CheckBox.Properties.Caption = "";
            this.op1CheckBox.Size = new System.Drawing.Size(147, 19);
            op1TipTitle.Text = ResourceStrings.StringLookup.Get(63174);
            op1TipItem.LeftIndent = 6;
            op1TipItem.Text = resources.GetString(ResourceStrings.StringLookup.Get(63232));
            op1SuperTip.Items.Add(op1TipTitle);
            op1SuperTip.Items.Add(op1TipItem);
            this.op1CheckBox.SuperTip = op1SuperTip;
            this.op1CheckBox.TabIndex = 8;
            // 
            // globalBlackListActiveLabel
            // 
            this.globalBlackListActiveLabel.Location = new System.Drawing.Point(19, 191);
            this.globalBlackListActiveLabel.Name = ResourceStrings.StringLookup.Get(63272);
            this.globalBlackListActiveLabel.Size = new System.Drawing.Size(116, 13);
            this.globalBlackListActiveLabel.TabIndex = 57;
            this.globalBlackListActiveLabel.Text = ResourceStrings.StringLookup.Get(63304);
            // 
            // globalBlackListActiveCheckBox
            // 
            this.globalBlackListActiveCheckBox.Location = new System.Drawing.Point(189, 189);
            this.globalBlackListActiveCheckBox.MenuManager = this.ribbonControl;
            this.globalBlackListActiveCheckBox.Name = ResourceStrings.StringLookup.Get(63358);
            this.globalBlackListActiveCheckBox.Properties.Caption = "";
            this.globalBlackListActiveCheckBox.Size = new System.Drawing.Size(147, 19);
            globalBlackListActiveTipTitle.Text = ResourceStrings.StringLookup.Get(63412);
            globalBlackListActiveTipItem.LeftIndent = 6;
            globalBlackListActiveTipItem.Text = ResourceStrings.StringLookup.Get(63466);
            globalBlackListActiveSuperTip.Items.Add(globalBlackListActiveTipTitle);
            globalBlackListActiveSuperTip.Items.Add(globalBlackListActiveTipItem);
            this.globalBlackListActiveCheckBox.SuperTip = globalBlackListActiveSuperTip;
            this.globalBlackListActiveCheckBox.TabIndex = 7;
            // 
            // auditOnlyCheck
            // 
            this.auditOnlyCheck.Location = new System.Drawing.Point(189, 111);
            this.auditOnlyCheck.MenuManager = this.ribbonControl;
            this.auditOnlyCheck.Name = ResourceStrings.StringLookup.Get(63820);
            this.auditOnlyCheck.Properties.Caption = "";
            this.auditOnlyCheck.Size = new System.Drawing.Size(75, 19);
            this.auditOnlyCheck.TabIndex = 4;
            // 
            // failBlockCaptionLabel
            // 
            this.failBlockCaptionLabel.Location = new System.Drawing.Point(20, 9);
            this.failBlockCaptionLabel.Name = ResourceStrings.StringLookup.Get(63858);
            this.failBlockCaptionLabel.Size = new System.Drawing.Size(119, 13);
            this.failBlockCaptionLabel.TabIndex = 20;
            this.failBlockCaptionLabel.Text = ResourceStrings.StringLookup.Get(63890);
            // 
            // auditOnlyModeLabel
            // 
            this.auditOnlyModeLabel.Location = new System.Drawing.Point(20, 113);
            this.auditOnlyModeLabel.Name = ResourceStrings.StringLookup.Get(63942);
            this.auditOnlyModeLabel.Size = new System.Drawing.Size(142, 13);
            this.auditOnlyModeLabel.TabIndex = 25;
            this.auditOnlyModeLabel.Text = ResourceStrings.StringLookup.Get(63974);
            // 
            // minimizeToTrayCheck
            // 
            this.minimizeToTrayCheck.Enabled = false;
            this.minimizeToTrayCheck.Location = new System.Drawing.Point(500, 3);
            this.minimizeToTrayCheck.MenuManager = this.ribbonControl;
            this.minimizeToTrayCheck.Name = ResourceStrings.StringLookup.Get(64036);
            this.minimizeToTrayCheck.Properties.Caption = "";
            this.minimizeToTrayCheck.Size = new System.Drawing.Size(20, 19);
            this.minimizeToTrayCheck.TabIndex = 9999;
            this.minimizeToTrayCheck.Visible = false;
            // 
            // failBlockCountSpin
            // 
            this.failBlockCountSpin.EditValue = new decimal(new int[] { 3, 0, 0, 0 });
            this.failBlockCountSpin.Location = new System.Drawing.Point(192, 6);
            this.failBlockCountSpin.MenuManager = this.ribbonControl;
            this.failBlockCountSpin.Name = ResourceStrings.StringLookup.Get(64068);
            this.failBlockCountSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.failBlockCountSpin.Properties.IsFloatValue = false;
            this.failBlockCountSpin.Properties.Mask.EditMask = ResourceStrings.StringLookup.Get(64106);
            this.failBlockCountSpin.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
            this.failBlockCountSpin.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.failBlockCountSpin.Size = new System.Drawing.Size(147, 20);
            failBlockCountTipTitle.Text = ResourceStrings.StringLookup.Get(64116);
            failBlockCountTipItem.LeftIndent = 6;
            failBlockCountTipItem.Text = ResourceStrings.StringLookup.Get(64168);
            failBlockCountSuperTip.Items.Add(failBlockCountTipTitle);
            failBlockCountSuperTip.Items.Add(failBlockCountTipItem);
            this.failBlockCountSpin.SuperTip = failBlockCountSuperTip;
            this.failBlockCountSpin.TabIndex = 0;
            // 
            // failBlockCountLabel
            // 
            this.failBlockCountLabel.Location = new System.Drawing.Point(20, 61);
            this.failBlockCountLabel.Name = ResourceStrings.StringLookup.Get(64288);
            this.failBlockCountLabel.Size = new System.Drawing.Size(133, 13);
            this.failBlockCountLabel.TabIndex = 23;
            this.failBlockCountLabel.Text = ResourceStrings.StringLookup.Get(64320);
            // 
            // autoBlackListCountSpin
            // 
            this.autoBlackListCountSpin.EditValue = new decimal(new int[] { 3, 0, 0, 0 });
            this.autoBlackListCountSpin.Location = new System.Drawing.Point(192, 58);
            this.autoBlackListCountSpin.MenuManager = this.ribbonControl;
            this.autoBlackListCountSpin.Name = ResourceStrings.StringLookup.Get(64382);
            this.autoBlackListCountSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.autoBlackListCountSpin.Properties.IsFloatValue = false;
            this.autoBlackListCountSpin.Properties.Mask.EditMask = ResourceStrings.StringLookup.Get(64428);
            this.autoBlackListCountSpin.Size = new System.Drawing.Size(147, 20);
            autoBlackListCountTipTitle.Text = ResourceStrings.StringLookup.Get(64438);
            autoBlackListCountTipItem.LeftIndent = 6;
            autoBlackListCountTipItem.Text = ResourceStrings.StringLookup.Get(64500);
            autoBlackListCountSuperTip.Items.Add(autoBlackListCountTipTitle);
            autoBlackListCountSuperTip.Items.Add(autoBlackListCountTipItem);
            this.autoBlackListCountSpin.SuperTip = autoBlackListCountSuperTip;
            this.autoBlackListCountSpin.TabIndex = 2;
            // 
            // urlScanProtectionLabel
            // 
            this.urlScanProtectionLabel.Location = new System.Drawing.Point(19, 165);
            this.urlScanProtectionLabel.Name = ResourceStrings.StringLookup.Get(64680);
            this.urlScanProtectionLabel.Size = new System.Drawing.Size(89, 13);
            this.urlScanProtectionLabel.TabIndex = 55;
            this.urlScanProtectionLabel.Text = ResourceStrings.StringLookup.Get(64712);
            // 
            // clearBlockLogLabel
            // 
            this.clearBlockLogLabel.Location = new System.Drawing.Point(20, 35);
            this.clearBlockLogLabel.Name = ResourceStrings.StringLookup.Get(64754);
            this.clearBlockLogLabel.Size = new System.Drawing.Size(56, 13);
            this.clearBlockLogLabel.TabIndex = 34;
            this.clearBlockLogLabel.Text = ResourceStrings.StringLookup.Get(64786);
            // 
            // autoStartFirewallCheck
            // 
            this.autoStartFirewallCheck.Location = new System.Drawing.Point(189, 163);
            this.autoStartFirewallCheck.MenuManager = this.ribbonControl;
            this.autoStartFirewallCheck.Name = ResourceStrings.StringLookup.Get(64814);
            this.autoStartFirewallCheck.Properties.Caption = "";
            this.autoStartFirewallCheck.Size = new System.Drawing.Size(150, 19);
            autoStartFirewallTipTitle.Text = ResourceStrings.StringLookup.Get(64856);
            autoStartFirewallTipItem.LeftIndent = 6;
            autoStartFirewallTipItem.Text = ResourceStrings.StringLookup.Get(64914);
            autoStartFirewallSuperTip.Items.Add(autoStartFirewallTipTitle);
            autoStartFirewallSuperTip.Items.Add(autoStartFirewallTipItem);
            this.autoStartFirewallCheck.SuperTip = autoStartFirewallSuperTip;
            this.autoStartFirewallCheck.TabIndex = 6;
            // 
            // blockHoursSpin
            // 
            this.blockHoursSpin.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.blockHoursSpin.Location = new System.Drawing.Point(192, 32);
            this.blockHoursSpin.MenuManager = this.ribbonControl;
            this.blockHoursSpin.Name = ResourceStrings.StringLookup.Get(65152);
            this.blockHoursSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.blockHoursSpin.Properties.IsFloatValue = false;
            this.blockHoursSpin.Properties.Mask.EditMask = ResourceStrings.StringLookup.Get(65182);
            this.blockHoursSpin.Properties.MaxValue = new decimal(new int[] { 24000, 0, 0, 0 });
            this.blockHoursSpin.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.blockHoursSpin.Size = new System.Drawing.Size(147, 20);
            blockHoursTipTitle.Text = ResourceStrings.StringLookup.Get(65192);
            blockHoursTipItem.LeftIndent = 6;
            blockHoursTipItem.Text = ResourceStrings.StringLookup.Get(65220);
            blockHoursSuperTip.Items.Add(blockHoursTipTitle);
            blockHoursSuperTip.Items.Add(blockHoursTipItem);
            this.blockHoursSpin.SuperTip = blockHoursSuperTip;
            this.blockHoursSpin.TabIndex = 1;
            // 
            // requirePasswordLabel
            // 
            this.requirePasswordLabel.Location = new System.Drawing.Point(19, 139);
            this.requirePasswordLabel.Name = ResourceStrings.StringLookup.Get(65324);
            this.requirePasswordLabel.Size = new System.Drawing.Size(57, 13);
            this.requirePasswordLabel.TabIndex = 50;
            this.requirePasswordLabel.Text = ResourceStrings.StringLookup.Get(65356);
            // 
            // urlScanProtectionCheck
            // 
            this.urlScanProtectionCheck.Location = new System.Drawing.Point(189, 137);
            this.urlScanProtectionCheck.MenuManager = this.ribbonControl;
            this.urlScanProtectionCheck.Name = ResourceStrings.StringLookup.Get(65382);
            this.urlScanProtectionCheck.Properties.Caption = "";
            this.urlScanProtectionCheck.Size = new System.Drawing.Size(150, 19);
            this.urlScanProtectionCheck.TabIndex = 5;
            // 
            // blockHoursLabel
            // 
            this.blockHoursLabel.Location = new System.Drawing.Point(348, 35);
            this.blockHoursLabel.Name = ResourceStrings.StringLookup.Get(65420);
            this.blockHoursLabel.Size = new System.Drawing.Size(36, 13);
            this.blockHoursLabel.TabIndex = 36;
            this.blockHoursLabel.Text = ResourceStrings.StringLookup.Get(65452);
            // 
            // autoResetCounterHoursLabel
            // 
            this.autoResetCounterHoursLabel.Location = new System.Drawing.Point(20, 87);
            this.autoResetCounterHoursLabel.Name = ResourceStrings.StringLookup.Get(65470);
            this.autoResetCounterHoursLabel.Size = new System.Drawing.Size(149, 13);
            this.autoResetCounterHoursLabel.TabIndex = 37;
            this.autoResetCounterHoursLabel.Text = ResourceStrings.StringLookup.Get(65502);
            // 
            // autoResetCounterHoursSpinEdit
            // 
            this.autoResetCounterHoursSpinEdit.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.autoResetCounterHoursSpinEdit.Location = new System.Drawing.Point(192, 82);
            this.autoResetCounterHoursSpinEdit.MenuManager = this.ribbonControl;
            this.autoResetCounterHoursSpinEdit.Name = ResourceStrings.StringLookup.Get(65566);
            this.autoResetCounterHoursSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.autoResetCounterHoursSpinEdit.Properties.IsFloatValue = false;
            this.autoResetCounterHoursSpinEdit.Properties.Mask.EditMask = ResourceStrings.StringLookup.Get(65602);
            this.autoResetCounterHoursSpinEdit.Size = new System.Drawing.Size(147, 20);
            autoResetCounterHoursTipTitle.Text = ResourceStrings.StringLookup.Get(65612);
            autoResetCounterHoursTipItem.LeftIndent = 6;
            autoResetCounterHoursTipItem.Text = ResourceStrings.StringLookup.Get(65676);
            autoResetCounterHoursSuperTip.Items.Add(autoResetCounterHoursTipTitle);
            autoResetCounterHoursSuperTip.Items.Add(autoResetCounterHoursTipItem);
            this.autoResetCounterHoursSpinEdit.SuperTip = autoResetCounterHoursSuperTip;
            this.autoResetCounterHoursSpinEdit.TabIndex = 3;
            // 
            // customMessageLabel
            // 
            this.customMessageLabel.Location = new System.Drawing.Point(348, 85);
            this.customMessageLabel.Name = ResourceStrings.StringLookup.Get(65876);
            this.customMessageLabel.Size = new System.Drawing.Size(36, 13);
            this.customMessageLabel.TabIndex = 39;
            this.customMessageLabel.Text = ResourceStrings.StringLookup.Get(65908);
            // 
            // blockingPanel
            // 
            this.toolTipController.SetAllowHtmlText(this.blockingPanel, DevExpress.Utils.DefaultBoolean.Default);
            this.blockingPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.blockingPanel.Controls.Add(this.socketServerPortLabel);
            this.blockingPanel.Controls.Add(this.socketPortSpin);
            this.blockingPanel.Controls.Add(this.securityKeyLabel);
            this.blockingPanel.Controls.Add(this.securityKeyEdit);
            this.blockingPanel.Controls.Add(this.urlScanSettingsButton);
            this.blockingPanel.Location = new System.Drawing.Point(3, 325);
            this.blockingPanel.Name = ResourceStrings.StringLookup.Get(65926);
            this.blockingPanel.Size = new System.Drawing.Size(525, 56);
            this.blockingPanel.TabIndex = 2;
            // 
            // socketServerPortLabel
            // 
            this.socketServerPortLabel.Location = new System.Drawing.Point(20, 8);
            this.socketServerPortLabel.Name = ResourceStrings.StringLookup.Get(65954);
            this.socketServerPortLabel.Size = new System.Drawing.Size(106, 13);
            this.socketServerPortLabel.TabIndex = 40;
            this.socketServerPortLabel.Text = ResourceStrings.StringLookup.Get(65986);
            // 
            // socketPortSpin
            // 
            this.socketPortSpin.EditValue = new decimal(new int[] { 50001, 0, 0, 0 });
            this.socketPortSpin.Location = new System.Drawing.Point(192, 5);
            this.socketPortSpin.MenuManager = this.ribbonControl;
            this.socketPortSpin.Name = ResourceStrings.StringLookup.Get(66036);
            this.socketPortSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.socketPortSpin.Properties.EditFormat.FormatString = ResourceStrings.StringLookup.Get(66078);
            this.socketPortSpin.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.socketPortSpin.Properties.IsFloatValue = false;
            this.socketPortSpin.Properties.Mask.EditMask = ResourceStrings.StringLookup.Get(66084);
            this.socketPortSpin.Properties.MaxValue = new decimal(new int[] { 65535, 0, 0, 0 });
            this.socketPortSpin.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.socketPortSpin.Size = new System.Drawing.Size(72, 20);
            socketPortTipTitle.Text = ResourceStrings.StringLookup.Get(66090);
            socketPortTipItem.LeftIndent = 6;
            socketPortTipItem.Text = resources.GetString(ResourceStrings.StringLookup.Get(66122));
            socketPortSuperTip.Items.Add(socketPortTipTitle);
            socketPortSuperTip.Items.Add(socketPortTipItem);
            this.socketPortSpin.SuperTip = socketPortSuperTip;
            this.socketPortSpin.TabIndex = 0;
            // 
            // securityKeyLabel
            // 
            this.securityKeyLabel.Location = new System.Drawing.Point(20, 34);
            this.securityKeyLabel.Name = ResourceStrings.StringLookup.Get(66162);
            this.securityKeyLabel.Size = new System.Drawing.Size(115, 13);
            this.securityKeyLabel.TabIndex = 42;
            this.securityKeyLabel.Text = ResourceStrings.StringLookup.Get(66194);
            // 
            // securityKeyEdit
            // 
            this.securityKeyEdit.Location = new System.Drawing.Point(192, 31);
            this.securityKeyEdit.MenuManager = this.ribbonControl;
            this.securityKeyEdit.Name = ResourceStrings.StringLookup.Get(66246);
            this.securityKeyEdit.Properties.MaxLength = 8;
            this.securityKeyEdit.Size = new System.Drawing.Size(147, 20);
            securityKeyTipTitle.Text = ResourceStrings.StringLookup.Get(66276);
            securityKeyTipItem.LeftIndent = 6;
            securityKeyTipItem.Text = resources.GetString(ResourceStrings.StringLookup.Get(66308));
            securityKeySuperTip.Items.Add(securityKeyTipTitle);
            securityKeySuperTip.Items.Add(securityKeyTipItem);
            this.securityKeyEdit.SuperTip = securityKeySuperTip;
            this.securityKeyEdit.TabIndex = 2;
            // 
            // urlScanSettingsButton
            // 
            this.urlScanSettingsButton.Location = new System.Drawing.Point(270, 5);
            this.urlScanSettingsButton.Name = ResourceStrings.StringLookup.Get(66348);
            this.urlScanSettingsButton.Size = new System.Drawing.Size(69, 20);
            this.urlScanSettingsButton.TabIndex = 1;
            this.urlScanSettingsButton.Text = ResourceStrings.StringLookup.Get(66374);
            this.urlScanSettingsButton.Click += new System.EventHandler(this.SendServiceCommand);
            // 
            // trialPanel
            // 
            this.toolTipController.SetAllowHtmlText(this.trialPanel, DevExpress.Utils.DefaultBoolean.Default);
            this.trialPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.trialPanel.Controls.Add(this.sendFailsLabel);
            this.trialPanel.Controls.Add(this.sendErrorReportLabel);
            this.trialPanel.Controls.Add(this.sendFailsCheck);
            this.trialPanel.Controls.Add(this.sendErrorReportCheck);
            this.trialPanel.Location = new System.Drawing.Point(3, 394);
            this.trialPanel.Name = ResourceStrings.StringLookup.Get(66396);
            this.trialPanel.Size = new System.Drawing.Size(525, 93);
            this.trialPanel.TabIndex = 33;
            // 
            // sendFailsLabel
            // 
            this.sendFailsLabel.Location = new System.Drawing.Point(17, 30);
            this.sendFailsLabel.Name = ResourceStrings.StringLookup.Get(66428);
            this.sendFailsLabel.Size = new System.Drawing.Size(174, 13);
            this.sendFailsLabel.TabIndex = 61;
            this.sendFailsLabel.Text = ResourceStrings.StringLookup.Get(66460);
            // 
            // sendErrorReportLabel
            // 
            this.sendErrorReportLabel.Location = new System.Drawing.Point(17, 6);
            this.sendErrorReportLabel.Name = ResourceStrings.StringLookup.Get(66530);
            this.sendErrorReportLabel.Size = new System.Drawing.Size(201, 13);
            this.sendErrorReportLabel.TabIndex = 60;
            this.sendErrorReportLabel.Text = ResourceStrings.StringLookup.Get(66562);
            // 
            // sendFailsCheck
            // 
            this.sendFailsCheck.Location = new System.Drawing.Point(245, 28);
            this.sendFailsCheck.MenuManager = this.ribbonControl;
            this.sendFailsCheck.Name = ResourceStrings.StringLookup.Get(66644);
            this.sendFailsCheck.Properties.Caption = "";
            this.sendFailsCheck.Size = new System.Drawing.Size(150, 19);
            sendFailsTipTitle.Text = ResourceStrings.StringLookup.Get(66672);
            sendFailsTipItem.LeftIndent = 6;
            sendFailsTipItem.Text = ResourceStrings.StringLookup.Get(66706);
            sendFailsSuperTip.Items.Add(sendFailsTipTitle);
            sendFailsSuperTip.Items.Add(sendFailsTipItem);
            this.sendFailsCheck.SuperTip = sendFailsSuperTip;
            this.sendFailsCheck.TabIndex = 16;
            // 
            // sendErrorReportCheck
            // 
            this.sendErrorReportCheck.Location = new System.Drawing.Point(245, 4);
            this.sendErrorReportCheck.MenuManager = this.ribbonControl;
            this.sendErrorReportCheck.Name = ResourceStrings.StringLookup.Get(66808);
            this.sendErrorReportCheck.Properties.Caption = "";
            this.sendErrorReportCheck.Size = new System.Drawing.Size(150, 19);
            sendErrorReportTipTitle.Text = ResourceStrings.StringLookup.Get(66836);
            sendErrorReportTipItem.LeftIndent = 6;
            sendErrorReportTipItem.Text = ResourceStrings.StringLookup.Get(66894);
            sendErrorReportSuperTip.Items.Add(sendErrorReportTipTitle);
            sendErrorReportSuperTip.Items.Add(sendErrorReportTipItem);
            this.sendErrorReportCheck.SuperTip = sendErrorReportSuperTip;
            this.sendErrorReportCheck.TabIndex = 15;
            // 
            // mailTabPage
            // 
            this.mailTabPage.Controls.Add(this.subTabControl);
            this.mailTabPage.Name = ResourceStrings.StringLookup.Get(67030);
            this.mailTabPage.Size = new System.Drawing.Size(531, 489);
            this.mailTabPage.Text = ResourceStrings.StringLookup.Get(67048);
            // 
            // subTabControl
            // 
            this.subTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.subTabControl.Location = new System.Drawing.Point(0, 0);
            this.subTabControl.Name = ResourceStrings.StringLookup.Get(67068);
            this.subTabControl.SelectedTabPage = this.blackListTabPage;
            this.subTabControl.Size = new System.Drawing.Size(531, 489);
            this.subTabControl.TabIndex = 0;
            this.subTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
                this.blackListTabPage,
                this.whiteListTabPage,
                this.globalBlackListTabPage});
            // 
            // blackListTabPage
            // 
            this.blackListTabPage.Controls.Add(this.localBlackListButtonPanel);
            this.blackListTabPage.Controls.Add(this.localBlackListPanel);
            this.blackListTabPage.Name = ResourceStrings.StringLookup.Get(67102);
            this.blackListTabPage.Size = new System.Drawing.Size(525, 461);
            this.blackListTabPage.Text = ResourceStrings.StringLookup.Get(67130);
            // 
            // whiteListTabPage
            // 
            this.whiteListTabPage.Controls.Add(this.whiteListButtonPanel);
            this.whiteListTabPage.Controls.Add(this.whiteListPanel);
            this.whiteListTabPage.Name = ResourceStrings.StringLookup.Get(67166);
            this.whiteListTabPage.Size = new System.Drawing.Size(525, 461);
            this.whiteListTabPage.Text = ResourceStrings.StringLookup.Get(67194);
            // 
            // globalBlackListTabPage
            // 
            this.globalBlackListTabPage.Controls.Add(this.globalBlackListPanel);
            this.globalBlackListTabPage.Controls.Add(this.globalBlackListButtonPanel);
            this.globalBlackListTabPage.Name = ResourceStrings.StringLookup.Get(67230);
            this.globalBlackListTabPage.PageVisible = false;
            this.globalBlackListTabPage.Size = new System.Drawing.Size(525, 461);
            this.globalBlackListTabPage.Text = ResourceStrings.StringLookup.Get(67258);
            // 
            // generalTabPage
            // 
            this.generalTabPage.Controls.Add(this.blockingPanel);
            this.generalTabPage.Controls.Add(this.startupPanel);
            this.generalTabPage.Controls.Add(this.passwordPanel);
            this.generalTabPage.Controls.Add(this.settingsPanel);
            this.generalTabPage.Name = ResourceStrings.StringLookup.Get(67296);
            this.generalTabPage.Size = new System.Drawing.Size(531, 489);
            this.generalTabPage.Text = ResourceStrings.StringLookup.Get(67318);
            // 
            // mainTabControl
            // 
            this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTabControl.Location = new System.Drawing.Point(0, 144);
            this.mainTabControl.Name = ResourceStrings.StringLookup.Get(67336);
            this.mainTabControl.SelectedTabPage = this.generalTabPage;
            this.mainTabControl.Size = new System.Drawing.Size(537, 517);
            this.mainTabControl.TabIndex = 4;
            this.mainTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
                this.generalTabPage,
                this.mailTabPage,
                this.logWatcherTabPage,
                this.startupTabPage});
            // 
            // logWatcherTabPage
            // 
            this.logWatcherTabPage.Controls.Add(this.logWatcherGrid);
            this.logWatcherTabPage.Name = ResourceStrings.StringLookup.Get(67370);
            this.logWatcherTabPage.Padding = new System.Windows.Forms.Padding(5);
            this.logWatcherTabPage.Size = new System.Drawing.Size(531, 489);
            this.logWatcherTabPage.Text = ResourceStrings.StringLookup.Get(67388);
            // 
            // logWatcherGrid
            // 
            this.logWatcherGrid.DataSource = this.logWatcherBindingSource;
            this.logWatcherGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logWatcherGrid.Location = new System.Drawing.Point(5, 5);
            this.logWatcherGrid.MainView = this.logWatcherView;
            this.logWatcherGrid.MenuManager = this.ribbonControl;
            this.logWatcherGrid.Name = ResourceStrings.StringLookup.Get(67408);
            this.logWatcherGrid.Size = new System.Drawing.Size(521, 479);
            this.logWatcherGrid.TabIndex = 5;
            this.logWatcherGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.logWatcherView});
            // 
            // logWatcherBindingSource
            // 
            this.logWatcherBindingSource.DataMember = ResourceStrings.StringLookup.Get(67436);
            this.logWatcherBindingSource.DataSource = this.dataSet;
            // 
            // logWatcherView
            // 
            this.logWatcherView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.logWatcherColumnOne,
                this.logWatcherColumnTwo,
                this.logWatcherColumnThree,
                this.logWatcherColumnFour});
            this.logWatcherView.GridControl = this.logWatcherGrid;
            this.logWatcherView.Name = ResourceStrings.StringLookup.Get(67474);
            this.logWatcherView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.logWatcherView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.logWatcherView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.logWatcherView.OptionsView.ShowDetailButtons = false;
            this.logWatcherView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.logWatcherView.OptionsView.ShowGroupPanel = false;
            // 
            // logWatcherColumnOne
            // 
            this.logWatcherColumnOne.Caption = ResourceStrings.StringLookup.Get(67496);
            this.logWatcherColumnOne.FieldName = ResourceStrings.StringLookup.Get(67504);
            this.logWatcherColumnOne.Name = ResourceStrings.StringLookup.Get(67520);
            this.logWatcherColumnOne.OptionsColumn.ReadOnly = true;
            this.logWatcherColumnOne.Width = 35;
            // 
            // logWatcherColumnTwo
            // 
            this.logWatcherColumnTwo.FieldName = ResourceStrings.StringLookup.Get(67542);
            this.logWatcherColumnTwo.Name = ResourceStrings.StringLookup.Get(67568);
            this.logWatcherColumnTwo.OptionsColumn.ReadOnly = true;
            this.logWatcherColumnTwo.Visible = true;
            this.logWatcherColumnTwo.VisibleIndex = 0;
            this.logWatcherColumnTwo.Width = 102;
            // 
            // logWatcherColumnThree
            // 
            this.logWatcherColumnThree.Caption = ResourceStrings.StringLookup.Get(67600);
            this.logWatcherColumnThree.FieldName = ResourceStrings.StringLookup.Get(67620);
            this.logWatcherColumnThree.Name = ResourceStrings.StringLookup.Get(67640);
            this.logWatcherColumnThree.Visible = true;
            this.logWatcherColumnThree.VisibleIndex = 1;
            this.logWatcherColumnThree.Width = 84;
            // 
            // logWatcherColumnFour
            // 
            this.logWatcherColumnFour.FieldName = ResourceStrings.StringLookup.Get(67668);
            this.logWatcherColumnFour.Name = ResourceStrings.StringLookup.Get(67694);
            this.logWatcherColumnFour.OptionsColumn.ReadOnly = true;
            this.logWatcherColumnFour.Visible = true;
            this.logWatcherColumnFour.VisibleIndex = 2;
            this.logWatcherColumnFour.Width = 313;
            // 
            // startupTabPage
            // 
            this.startupTabPage.Controls.Add(this.trialPanel);
            this.startupTabPage.Controls.Add(this.ruleHelpPanel);
            this.startupTabPage.Controls.Add(this.logWatcherPanel);
            this.startupTabPage.Name = ResourceStrings.StringLookup.Get(67728);
            this.startupTabPage.Size = new System.Drawing.Size(531, 489);
            this.startupTabPage.Text = ResourceStrings.StringLookup.Get(67744);
            // 
            // table adapters
            // 
            this.localBlackListAdapter.ClearBeforeFill = true;
            this.blackListAdapter.ClearBeforeFill = true;
            this.whiteListAdapter.ClearBeforeFill = true;
            this.programConfigAdapter.ClearBeforeFill = true;
            this.logWatcherRulesAdapter.ClearBeforeFill = true;
            // 
            // frmSettings
            // 
            this.toolTipController.SetAllowHtmlText(this, DevExpress.Utils.DefaultBoolean.Default);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(537, 661);
            this.Controls.Add(this.mainTabControl);
            this.Controls.Add(this.ribbonControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = ResourceStrings.StringLookup.Get(67794);
            this.Ribbon = this.ribbonControl;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = ResourceStrings.StringLookup.Get(67820);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.Load += new System.EventHandler(this.OnFormLoad);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.localBlackListButtonPanel)).EndInit();
            this.localBlackListButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.localBlackListIpTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.localBlackListPanel)).EndInit();
            this.localBlackListPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.localBlackListGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.localBlackListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.whiteListButtonPanel)).EndInit();
            this.whiteListButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.whiteListIpTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.whiteListPanel)).EndInit();
            this.whiteListPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.whiteListGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.whiteListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.globalBlackListPanel)).EndInit();
            this.globalBlackListPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.globalBlackListGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.blackListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpHyperLinkEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.globalBlackListButtonPanel)).EndInit();
            this.globalBlackListButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.passwordPanel)).EndInit();
            this.passwordPanel.ResumeLayout(false);
            this.passwordPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.showSuperTooltipsCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userPasswordEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.requirePasswordCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingsPanel)).EndInit();
            this.settingsPanel.ResumeLayout(false);
            this.settingsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addWhiteListedHistoryCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clearBlockLogMonthsSpin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clearAllEventsDaySpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ruleHelpPanel)).EndInit();
            this.ruleHelpPanel.ResumeLayout(false);
            this.ruleHelpPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.smtpServerEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.senderMailAddressTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.senderNameEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mailSslCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smtpPortSpin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportReceiverMailEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mailPasswordEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mailUserNameEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logWatcherPanel)).EndInit();
            this.logWatcherPanel.ResumeLayout(false);
            this.logWatcherPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dailyReportCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.weeklyMailDayCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.weeklyReportCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.blockedMailCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportSendTimeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sendMailWhenStoppedCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startupPanel)).EndInit();
            this.startupPanel.ResumeLayout(false);
            this.startupPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.op1CheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.globalBlackListActiveCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.auditOnlyCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minimizeToTrayCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.failBlockCountSpin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoBlackListCountSpin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoStartFirewallCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.blockHoursSpin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.urlScanProtectionCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoResetCounterHoursSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.blockingPanel)).EndInit();
            this.blockingPanel.ResumeLayout(false);
            this.blockingPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.socketPortSpin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.securityKeyEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trialPanel)).EndInit();
            this.trialPanel.ResumeLayout(false);
            this.trialPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sendFailsCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sendErrorReportCheck.Properties)).EndInit();
            this.mailTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.subTabControl)).EndInit();
            this.subTabControl.ResumeLayout(false);
            this.blackListTabPage.ResumeLayout(false);
            this.whiteListTabPage.ResumeLayout(false);
            this.globalBlackListTabPage.ResumeLayout(false);
            this.generalTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainTabControl)).EndInit();
            this.mainTabControl.ResumeLayout(false);
            this.logWatcherTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logWatcherGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logWatcherBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logWatcherView)).EndInit();
            this.startupTabPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

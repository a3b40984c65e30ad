/*
 * Builds a docked dashboard user control whose fields hold data adapters, grids, charts, card
 * panels and dock panels, plus five service status values and a few flags. The constructor gives
 * every field its start value and then runs InitializeComponent. MainForm must be assigned before
 * StartDashboard is called. StartDashboard fixes the licence layout, runs the menu and chart
 * set-up calls, follows service status changes, saves the layout, refreshes, points the report
 * browser at a page and starts the refresh timer. Resolved addresses arrive through the
 * IpAddressResolved event and are acted on only while the window is in view, and ResetStatuses
 * puts the status values back to Unknown and refreshes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.IO;
using System.Windows.Forms;
using BelbeTor.GuardoDataSetTableAdapters;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using GuardoBO.Service;
using GuardoBO.Types;
using DevExpress.XtraCharts;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
namespace BelbeTor
{
  public partial class ctlDashboard : DevExpress.XtraEditors.XtraUserControl
  {
    private QueriesTableAdapter queriesAdapter;

    private tbServiceFailsTableAdapter serviceFailsAdapter;

    private GuardoDataSet.tbServiceFailsDataTable serviceFailsTable;

    /// <summary>
    /// Starts null, and StartDashboard dereferences it, so it has to be assigned before that call.
    /// </summary>
    internal frmMain MainForm;

    private bool serviceRunning;

    /// <summary>
    /// This and the next four status values start as Unknown in the constructor and are put back to
    /// Unknown by ResetStatuses.
    /// </summary>
    private EnmDashItemStatus ftpStatus;

    private EnmDashItemStatus rdpStatus;

    private EnmDashItemStatus sqlStatus;

    private EnmDashItemStatus applicationStatus;

    private EnmDashItemStatus iisStatus;

    /// <summary>
    /// Starts false and is cleared again by ResetStatuses together with the five status values.
    /// </summary>
    private bool isOp1Enabled;

    /// <summary>
    /// Backing delegate for IpAddressResolved; it stays null until a handler is added, and
    /// StartDashboard adds OnIpAddressResolved.
    /// </summary>
    private DashboardEvents.IpAddressCallback ipAddressHandler;

    /// <summary>
    /// The custom accessors combine handlers into ipAddressHandler and remove them from it, so
    /// removing a handler that was never added leaves the delegate unchanged.
    /// </summary>
    internal event DashboardEvents.IpAddressCallback IpAddressResolved
    {
      add { ipAddressHandler += value; }
      remove { ipAddressHandler -= value; }
    }

    /// <summary>
    /// Starts false and, within this class, is changed only by ApplyLicenseLayout.
    /// </summary>
    internal bool IsLayoutDisabled;

    private MemoryStream savedLayout;

    internal RibbonControl MainRibbon;

    /// <summary>
    /// Starts at -1, paired with ContextColumn, which starts null.
    /// </summary>
    private int ContextRowHandle;

    private GridColumn ContextColumn;

    private BarButtonItem BlockHistoryItem;

    private BarButtonItem BlackListItem;

    private BarButtonItem WhiteListItem;

    private BarButtonItem RemoveBlockItem;

    private BarButtonItem RemoveLogItem;

    private IContainer Components;

    private BindingSource serviceFailsBindingSource;

    private GuardoDataSet DataSet;

    private tbEventHistoryTableAdapter eventHistoryAdapter;

    private System.Windows.Forms.Timer refreshTimer;

    private DefaultToolTipController toolTipController;

    private BindingSource blockLogBindingSource;

    private tbBlockLogTableAdapter blockLogAdapter;

    private DsChart chartDataSet;

    private ChartControl eventChart;

    private ChartControl CountryChart;

    private ChartControl ServiceChart;

    private GridControl BlockListGrid;

    private GridView serviceGridView;

    private GridColumn serviceColumn1;

    private RepositoryItemHyperLinkEdit serviceLinkEdit;

    private GridColumn serviceColumn2;

    private GridColumn serviceColumn3;

    private GridColumn serviceColumn4;

    private GridColumn serviceColumn5;

    private GridColumn serviceColumn6;

    private GridControl LogGrid;

    private GridView LogView;

    private GridColumn eventColumn1;

    private GridColumn eventColumn2;

    private RepositoryItemHyperLinkEdit eventLinkEdit;

    private GridColumn eventColumn3;

    private GridColumn eventColumn4;

    private GridColumn eventColumn5;

    private GridColumn eventColumn6;

    private DockPanel dockPanel1;

    private ControlContainer dockContainer1;

    private DockPanel SidePanel;

    private ControlContainer dockContainer2;

    private PanelControl cardPanel1;

    private PanelControl cardPanel2;

    private LabelControl labelControl1;

    private PanelControl cardPanel3;

    private LabelControl labelControl2;

    private PanelControl cardPanel4;

    private LabelControl firewallCountLabel;

    private PanelControl cardPanel5;

    private LabelControl labelControl4;

    private PanelControl cardPanel6;

    private PictureBox pictureBox1;

    private PanelControl cardPanel7;

    private LabelControl labelControl5;

    private PanelControl cardPanel8;

    private LabelControl labelControl6;

    private PanelControl cardPanel9;

    private LabelControl labelControl7;

    private PanelControl cardPanel10;

    private PictureBox pictureBox2;

    private PanelControl cardPanel11;

    private LabelControl labelControl8;

    private LabelControl labelControl9;

    private PanelControl cardPanel12;

    private LabelControl labelControl10;

    private LabelControl labelControl11;

    private PanelControl cardPanel13;

    private LabelControl labelControl12;

    private PanelControl cardPanel14;

    private LabelControl labelControl13;

    private PanelControl cardPanel15;

    private LabelControl labelControl14;

    private PanelControl cardPanel16;

    private PictureBox pictureBox3;

    private PanelControl cardPanel17;

    private LabelControl labelControl15;

    private PanelControl cardPanel18;

    private PictureBox pictureBox4;

    private PanelControl cardPanel19;

    private PictureBox pictureBox5;

    private PanelControl cardPanel20;

    private LabelControl labelControl16;

    private PanelControl cardPanel21;

    private PictureBox pictureBox6;

    private PanelControl cardPanel22;

    private LabelControl labelControl17;

    private PanelControl cardPanel23;

    private PictureBox pictureBox7;

    private PanelControl cardPanel24;

    private LabelControl blockOtherLabel;

    private PanelControl cardPanel25;

    private PictureBox pictureBox8;

    private PanelControl cardPanel26;

    private LabelControl blockTypeThreeLabel;

    private PanelControl cardPanel27;

    private PictureBox pictureBox9;

    private PanelControl cardPanel28;

    private LabelControl blockTypeTwoLabel;

    private PanelControl cardPanel29;

    private PictureBox pictureBox10;

    private PanelControl cardPanel30;

    private LabelControl blockTypeOneLabel;

    private PanelControl cardPanel31;

    private PictureBox pictureBox11;

    private PanelControl cardPanel32;

    private LabelControl labelControl22;

    private PanelControl cardPanel33;

    private PictureBox pictureBox12;

    private PanelControl cardPanel34;

    private PictureBox pictureBox13;

    private PanelControl cardPanel35;

    private PictureBox pictureBox14;

    private DockPanel dockPanel3;

    private ControlContainer dockContainer3;

    private DockPanel dockPanel4;

    private DockPanel dockPanel5;

    private ControlContainer dockContainer4;

    private DockPanel dockPanel6;

    private ControlContainer dockContainer5;

    private DockPanel dockPanel7;

    private ControlContainer dockContainer6;

    private DockPanel dockPanel8;

    private DockPanel dockPanel9;

    private ControlContainer dockContainer7;

    private PanelControl cardPanel36;

    private SimpleButton simpleButton1;

    private SimpleButton simpleButton2;

    private SimpleButton simpleButton3;

    private SimpleButton simpleButton4;

    private SimpleButton simpleButton5;

    private TextEdit AddressBox;

    private DockPanel dockPanel10;

    private ControlContainer dockContainer8;

    private WebBrowser ReportBrowser;

    private System.Windows.Forms.Timer pollTimer;

    private DockPanel dockPanel11;

    private ControlContainer dockContainer9;

    private GridControl HistoryGrid;

    private BindingSource firewallBindingSource;

    private GridView firewallGridView;

    private GridColumn firewallColumn1;

    private GridColumn firewallColumn2;

    private RepositoryItemHyperLinkEdit firewallLinkEdit;

    private GridColumn firewallColumn3;

    private GridColumn firewallColumn4;

    private tbFirewallBlockLogTableAdapter firewallBlockAdapter;

    private GridColumn firewallColumn5;

    private ChartControl countryChart;

    private BindingSource chartBindingSource;

    private BelbeTor.DsChartTableAdapters.tbFirewallBlockLogTableAdapter chartFirewallAdapter;

    private PopupMenu GridContextMenu;

    internal DockManager dockManager;

    private PanelControl cardPanel37;

    private LabelControl labelControl23;

    private PanelControl cardPanel38;

    private LabelControl labelControl24;

    private PanelControl cardPanel39;

    private LabelControl blockUnknownLabel;

    private PanelControl cardPanel40;

    private PictureBox pictureBox15;

    private PanelControl cardPanel41;

    private PictureBox pictureBox16;

    /// <summary>
    /// Every field gets its start value before InitializeComponent, so the designer code runs on a
    /// control whose adapters, data table and flags already exist.
    /// </summary>
    public ctlDashboard()
    {
      queriesAdapter = new QueriesTableAdapter();
      serviceFailsAdapter = new tbServiceFailsTableAdapter();
      serviceFailsTable = new GuardoDataSet.tbServiceFailsDataTable();
      MainForm = null;
      serviceRunning = false;
      ftpStatus = EnmDashItemStatus.Unknown;
      rdpStatus = EnmDashItemStatus.Unknown;
      sqlStatus = EnmDashItemStatus.Unknown;
      applicationStatus = EnmDashItemStatus.Unknown;
      iisStatus = EnmDashItemStatus.Unknown;
      isOp1Enabled = false;
      ipAddressHandler = null;
      IsLayoutDisabled = false;
      savedLayout = null;
      MainRibbon = null;
      ContextRowHandle = -1;
      ContextColumn = null;
      BlockHistoryItem = null;
      BlackListItem = null;
      WhiteListItem = null;
      RemoveBlockItem = null;
      RemoveLogItem = null;
      Components = null;
      InitializeComponent();
    }

    /// <summary>
    /// Empty handler: any event wired to it is received and nothing happens.
    /// </summary>
    private void OnIgnoredEvent(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Needs MainForm set and the control already placed on a form, because ApplyLicenseLayout
    /// resizes ParentForm; the steps below depend on their order.
    /// </summary>
    internal void StartDashboard()
    {
      ApplyLicenseLayout();
      InitializeMenu();
      LoadChartData();
      // Subscribing before the direct SetDefaults call means a status change that lands between
      // the two steps still reaches the handler.
      MainForm.ServiceStatusChanged += new frmMain.ServiceStatusChangedHandler(SetDefaults);
      // frmMain reports changes only, and its timer may have seen the service start before this
      // point (while a start-up dialog was open), so the present state is taken here.
      SetDefaults(MainForm.serviceController.Status == System.ServiceProcess.ServiceControllerStatus.Running);
      // Runs after the licence layout and the service defaults, so the layout it saves already
      // includes those changes.
      SaveLayout();
      RefreshDashboard();
      // Points the report browser at a string looked up by its resource number.
      ReportBrowser.Navigate(ResourceStrings.StringLookup.GetString(1462));
      // Added only after ApplyLicenseLayout has set IsLayoutDisabled, which the handler checks on
      // every call.
      IpAddressResolved += new DashboardEvents.IpAddressCallback(OnIpAddressResolved);
      // Started last, so no timer tick can run before the first RefreshDashboard call above.
      refreshTimer.Start();
    }

    /// <summary>
    /// For any other licence this only clears the flag, and the designer layout stays as it is.
    /// </summary>
    internal void ApplyLicenseLayout()
    {
      // Only the pcGuardianFree licence switches to the fixed layout. The flag is also read by
      // OnIpAddressResolved to stop live address lookups.
      IsLayoutDisabled = LicMan.ActiveLicenseType == EnmLicenseTypes.pcGuardianFree;
      if (IsLayoutDisabled)
      {
        // Six panels are closed outright; the three that remain are rearranged below.
        dockPanel5.Close();
        dockPanel7.Close();
        dockPanel6.Close();
        dockPanel3.Close();
        dockPanel10.Close();
        dockPanel11.Close();
        // The host form is fixed at 550 by 750 pixels, which needs ParentForm to be non-null.
        ParentForm.Width = 550;
        ParentForm.Height = 750;
        // Each remaining panel is floated first so it leaves its current dock place and takes its
        // new height. Then it is docked again: SidePanel on top at index 0, dockPanel1 at the
        // bottom at index 1, and dockPanel9 as a tab beside dockPanel1.
        SidePanel.MakeFloat();
        dockPanel1.MakeFloat();
        dockPanel9.MakeFloat();
        SidePanel.Height = 180;
        dockPanel1.Height = 1080;
        dockPanel9.Height = 1080;
        SidePanel.DockTo(DevExpress.XtraBars.Docking.DockingStyle.Top, 0);
        dockPanel1.DockTo(DevExpress.XtraBars.Docking.DockingStyle.Bottom, 1);
        dockPanel9.DockAsTab(dockPanel1, 0);
        // The three panels are then locked so the user can't drop onto, float or auto-hide them,
        // and SidePanel also loses its maximize button.
        SidePanel.AllowDrop = false;
        SidePanel.Options.AllowFloating = false;
        SidePanel.Options.ShowAutoHideButton = false;
        SidePanel.Options.ShowMaximizeButton = false;
        dockPanel1.AllowDrop = false;
        dockPanel1.Options.AllowFloating = false;
        dockPanel1.Options.ShowAutoHideButton = false;
        dockPanel9.AllowDrop = false;
        dockPanel9.Options.AllowFloating = false;
        dockPanel9.Options.ShowAutoHideButton = false;
        // Ten cards are hidden outright.
        cardPanel34.Visible = false;
        cardPanel9.Visible = false;
        cardPanel17.Visible = false;
        cardPanel27.Visible = false;
        cardPanel24.Visible = false;
        cardPanel41.Visible = false;
        cardPanel37.Visible = false;
        cardPanel40.Visible = false;
        cardPanel38.Visible = false;
        cardPanel39.Visible = false;
        // Five cards move into the slots of cards that are hidden just after. For example,
        // cardPanel10 takes the location of cardPanel16, so the cards still shown close up the
        // gaps.
        cardPanel10.Location = cardPanel16.Location;
        cardPanel8.Location = cardPanel22.Location;
        cardPanel6.Location = cardPanel18.Location;
        cardPanel11.Location = cardPanel20.Location;
        cardPanel32.Location = cardPanel14.Location;
        cardPanel16.Visible = false;
        cardPanel22.Visible = false;
        cardPanel18.Visible = false;
        cardPanel20.Visible = false;
        cardPanel14.Visible = false;
      }
    }

    /// <summary>
    /// If the licence flag is set, or the parent form is hidden or minimized, the address is
    /// dropped, not kept for later.
    /// </summary>
    private void OnIpAddressResolved(string address)
    {
      if (!IsLayoutDisabled && ParentForm.Visible && ParentForm.WindowState != FormWindowState.Minimized)
      {
        // The box shows the address before LookupAddress runs on it.
        AddressBox.Text = address;
        LookupAddress(address, true);
      }
    }

    /// <summary>
    /// Restores the same values the constructor sets, then calls RefreshDashboard; serviceRunning
    /// is left as it is.
    /// </summary>
    internal void ResetStatuses()
    {
      ftpStatus = EnmDashItemStatus.Unknown;
      rdpStatus = EnmDashItemStatus.Unknown;
      sqlStatus = EnmDashItemStatus.Unknown;
      applicationStatus = EnmDashItemStatus.Unknown;
      iisStatus = EnmDashItemStatus.Unknown;
      isOp1Enabled = false;
      RefreshDashboard();
    }
  }
}

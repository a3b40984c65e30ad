using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BelbeTor.Helpers;
using GuardoBO.Service;

namespace BelbeTor
{
    /// <summary>
    /// The firewall block log (tbFirewallBlockLog), newest first. Whitelist adds the selected address through Misc.
    /// </summary>
    public class frmFirewallBlockLog : RibbonForm
    {
        private IContainer components = null;

        /// <summary>
        /// Main window; Misc reloads the service configuration through it.
        /// </summary>
        internal frmMain MainForm { get; set; }

        private RibbonControl ribbonControl1;
        private RibbonPage ribbonPage1;
        private RibbonPageGroup ribbonPageGroup1;
        private RibbonStatusBar ribbonStatusBar1;
        private BarButtonItem barButtonItemRefresh;
        private BarButtonItem barButtonItemWhitelist;
        private BarStaticItem barStaticItemCount;
        private GridControl gridControl1;
        private GridView gridView1;
        private GridColumn colDate;
        private GridColumn colIp;
        private GridColumn colPort;
        private GridColumn colCountry;
        private BindingSource bindingSource1;
        private GuardoDataSet guardoDataSet;
        private GuardoDataSetTableAdapters.tbFirewallBlockLogTableAdapter tbFirewallBlockLogTableAdapter;

        public frmFirewallBlockLog()
        {
            InitializeComponent();
        }

        private void frmFirewallBlockLog_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        private void LoadData()
        {
            try
            {
                tbFirewallBlockLogTableAdapter.Fill(guardoDataSet.tbFirewallBlockLog);
                barStaticItemCount.Caption = "Records: " + guardoDataSet.tbFirewallBlockLog.Count.ToString();
            }
            catch (Exception ex)
            {
                LogManager.WriteLog(Name, "LoadData", ex.Message, EventLogEntryType.Error);
            }
            gridView1.BestFitColumns();
        }

        private void barButtonItemRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Misc asks first, then whitelists the address and lifts its blocks.
        /// </summary>
        private void barButtonItemWhitelist_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataRow row = gridView1.GetDataRow(gridView1.FocusedRowHandle);
            if (row != null)
            {
                Misc.WhitelistIpAddress(row["IPAddress"].ToString().Trim(), MainForm);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.ribbonControl1 = new RibbonControl();
            this.barButtonItemRefresh = new BarButtonItem();
            this.barButtonItemWhitelist = new BarButtonItem();
            this.barStaticItemCount = new BarStaticItem();
            this.ribbonPage1 = new RibbonPage();
            this.ribbonPageGroup1 = new RibbonPageGroup();
            this.ribbonStatusBar1 = new RibbonStatusBar();
            this.gridControl1 = new GridControl();
            this.bindingSource1 = new BindingSource(this.components);
            this.guardoDataSet = new GuardoDataSet();
            this.gridView1 = new GridView();
            this.colDate = new GridColumn();
            this.colIp = new GridColumn();
            this.colPort = new GridColumn();
            this.colCountry = new GridColumn();
            this.tbFirewallBlockLogTableAdapter = new GuardoDataSetTableAdapters.tbFirewallBlockLogTableAdapter();
            ((ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((ISupportInitialize)(this.gridControl1)).BeginInit();
            ((ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((ISupportInitialize)(this.guardoDataSet)).BeginInit();
            ((ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            this.ribbonControl1.ApplicationIcon = global::BelbeTor.Properties.Resources.FirewallLog32;
            this.ribbonControl1.Items.AddRange(new BarItem[] { this.ribbonControl1.ExpandCollapseItem, this.barButtonItemRefresh, this.barButtonItemWhitelist, this.barStaticItemCount });
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new RibbonPage[] { this.ribbonPage1 });
            this.ribbonControl1.ShowApplicationButton = DefaultBoolean.False;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.StatusBar = this.ribbonStatusBar1;
            this.barButtonItemRefresh.Caption = "Refresh";
            this.barButtonItemRefresh.Glyph = global::BelbeTor.Properties.Resources.Refresh32;
            this.barButtonItemRefresh.LargeGlyph = global::BelbeTor.Properties.Resources.Refresh32;
            this.barButtonItemRefresh.ItemClick += new ItemClickEventHandler(this.barButtonItemRefresh_ItemClick);
            this.barButtonItemWhitelist.Caption = "Whitelist";
            this.barButtonItemWhitelist.Glyph = global::BelbeTor.Properties.Resources.WhiteList16;
            this.barButtonItemWhitelist.LargeGlyph = global::BelbeTor.Properties.Resources.WhiteList16;
            this.barButtonItemWhitelist.ItemClick += new ItemClickEventHandler(this.barButtonItemWhitelist_ItemClick);
            this.barStaticItemCount.TextAlignment = StringAlignment.Near;
            this.ribbonPage1.Groups.AddRange(new RibbonPageGroup[] { this.ribbonPageGroup1 });
            this.ribbonPage1.Text = "Firewall Block Log";
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItemRefresh);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItemWhitelist);
            this.ribbonPageGroup1.ShowCaptionButton = false;
            this.ribbonStatusBar1.ItemLinks.Add(this.barStaticItemCount);
            this.ribbonStatusBar1.Ribbon = this.ribbonControl1;
            this.gridControl1.DataSource = this.bindingSource1;
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.MenuManager = this.ribbonControl1;
            this.gridControl1.ViewCollection.AddRange(new BaseView[] { this.gridView1 });
            this.bindingSource1.DataMember = "tbFirewallBlockLog";
            this.bindingSource1.DataSource = this.guardoDataSet;
            this.guardoDataSet.DataSetName = "GuardoDataSet";
            this.guardoDataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.gridView1.Columns.AddRange(new GridColumn[] { this.colDate, this.colIp, this.colPort, this.colCountry });
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsBehavior.ReadOnly = true;
            this.colDate.Caption = "Date";
            this.colDate.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
            this.colDate.DisplayFormat.FormatType = FormatType.Custom;
            this.colDate.FieldName = "BlockDate";
            this.colDate.Visible = true;
            this.colDate.VisibleIndex = 0;
            this.colIp.Caption = "IP Address";
            this.colIp.FieldName = "IPAddress";
            this.colIp.Visible = true;
            this.colIp.VisibleIndex = 1;
            this.colPort.Caption = "Port";
            this.colPort.FieldName = "Port";
            this.colPort.Visible = true;
            this.colPort.VisibleIndex = 2;
            this.colCountry.Caption = "Country";
            this.colCountry.FieldName = "Country";
            this.colCountry.Visible = true;
            this.colCountry.VisibleIndex = 3;
            this.tbFirewallBlockLogTableAdapter.ClearBeforeFill = true;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(784, 562);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.ribbonStatusBar1);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "frmFirewallBlockLog";
            this.Ribbon = this.ribbonControl1;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBar1;
            this.Text = "Firewall Block Log";
            this.Load += new EventHandler(this.frmFirewallBlockLog_Load);
            ((ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((ISupportInitialize)(this.gridControl1)).EndInit();
            ((ISupportInitialize)(this.bindingSource1)).EndInit();
            ((ISupportInitialize)(this.guardoDataSet)).EndInit();
            ((ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

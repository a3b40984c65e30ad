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
    /// The active temporary blocks (tbDynamicBlockList). Unblock lifts the selected one through Misc.
    /// </summary>
    public class frmActiveIPBlocks : RibbonForm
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
        private BarButtonItem barButtonItemUnblock;
        private BarStaticItem barStaticItemCount;
        private GridControl gridControl1;
        private GridView gridView1;
        private GridColumn colDate;
        private GridColumn colIp;
        private GridColumn colSource;
        private GridColumn colReason;
        private BindingSource bindingSource1;
        private GuardoDataSet guardoDataSet;
        private GuardoDataSetTableAdapters.tbDynamicBlockListTableAdapter tbDynamicBlockListTableAdapter;

        public frmActiveIPBlocks()
        {
            InitializeComponent();
        }

        private void frmActiveIPBlocks_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        private void LoadData()
        {
            try
            {
                tbDynamicBlockListTableAdapter.Fill(guardoDataSet.tbDynamicBlockList);
                barStaticItemCount.Caption = "Records: " + guardoDataSet.tbDynamicBlockList.Count.ToString();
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
        /// Misc asks before it removes the address; the list is reloaded after a removal.
        /// </summary>
        private void barButtonItemUnblock_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataRow row = gridView1.GetDataRow(gridView1.FocusedRowHandle);
            if (row != null && Misc.UnblockIpAddress(row["IPAddress"].ToString().Trim(), MainForm))
            {
                LoadData();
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
            this.barButtonItemUnblock = new BarButtonItem();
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
            this.colSource = new GridColumn();
            this.colReason = new GridColumn();
            this.tbDynamicBlockListTableAdapter = new GuardoDataSetTableAdapters.tbDynamicBlockListTableAdapter();
            ((ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((ISupportInitialize)(this.gridControl1)).BeginInit();
            ((ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((ISupportInitialize)(this.guardoDataSet)).BeginInit();
            ((ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            this.ribbonControl1.ApplicationIcon = global::BelbeTor.Properties.Resources.Guard32;
            this.ribbonControl1.Items.AddRange(new BarItem[] { this.ribbonControl1.ExpandCollapseItem, this.barButtonItemRefresh, this.barButtonItemUnblock, this.barStaticItemCount });
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new RibbonPage[] { this.ribbonPage1 });
            this.ribbonControl1.ShowApplicationButton = DefaultBoolean.False;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.StatusBar = this.ribbonStatusBar1;
            this.barButtonItemRefresh.Caption = "Refresh";
            this.barButtonItemRefresh.Glyph = global::BelbeTor.Properties.Resources.Refresh32;
            this.barButtonItemRefresh.LargeGlyph = global::BelbeTor.Properties.Resources.Refresh32;
            this.barButtonItemRefresh.ItemClick += new ItemClickEventHandler(this.barButtonItemRefresh_ItemClick);
            this.barButtonItemUnblock.Caption = "Unblock";
            this.barButtonItemUnblock.Glyph = global::BelbeTor.Properties.Resources.Delete32;
            this.barButtonItemUnblock.LargeGlyph = global::BelbeTor.Properties.Resources.Delete32;
            this.barButtonItemUnblock.ItemClick += new ItemClickEventHandler(this.barButtonItemUnblock_ItemClick);
            this.barStaticItemCount.TextAlignment = StringAlignment.Near;
            this.ribbonPage1.Groups.AddRange(new RibbonPageGroup[] { this.ribbonPageGroup1 });
            this.ribbonPage1.Text = "Active IP Blocks";
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItemRefresh);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItemUnblock);
            this.ribbonPageGroup1.ShowCaptionButton = false;
            this.ribbonStatusBar1.ItemLinks.Add(this.barStaticItemCount);
            this.ribbonStatusBar1.Ribbon = this.ribbonControl1;
            this.gridControl1.DataSource = this.bindingSource1;
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.MenuManager = this.ribbonControl1;
            this.gridControl1.ViewCollection.AddRange(new BaseView[] { this.gridView1 });
            this.bindingSource1.DataMember = "tbDynamicBlockList";
            this.bindingSource1.DataSource = this.guardoDataSet;
            this.guardoDataSet.DataSetName = "GuardoDataSet";
            this.guardoDataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.gridView1.Columns.AddRange(new GridColumn[] { this.colIp, this.colDate, this.colSource, this.colReason });
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsBehavior.ReadOnly = true;
            this.colDate.Caption = "Expires";
            this.colDate.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
            this.colDate.DisplayFormat.FormatType = FormatType.Custom;
            this.colDate.FieldName = "ExpireDate";
            this.colDate.Visible = true;
            this.colDate.VisibleIndex = 1;
            this.colIp.Caption = "IP Address";
            this.colIp.FieldName = "IPAddress";
            this.colIp.Visible = true;
            this.colIp.VisibleIndex = 0;
            this.colSource.Caption = "Source";
            this.colSource.FieldName = "Source";
            this.colSource.Visible = true;
            this.colSource.VisibleIndex = 2;
            this.colReason.Caption = "Reason";
            this.colReason.FieldName = "Reason";
            this.colReason.Visible = true;
            this.colReason.VisibleIndex = 3;
            this.tbDynamicBlockListTableAdapter.ClearBeforeFill = true;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(784, 562);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.ribbonStatusBar1);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "frmActiveIPBlocks";
            this.Ribbon = this.ribbonControl1;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBar1;
            this.Text = "Active IP Blocks";
            this.Load += new EventHandler(this.frmActiveIPBlocks_Load);
            ((ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((ISupportInitialize)(this.gridControl1)).EndInit();
            ((ISupportInitialize)(this.bindingSource1)).EndInit();
            ((ISupportInitialize)(this.guardoDataSet)).EndInit();
            ((ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

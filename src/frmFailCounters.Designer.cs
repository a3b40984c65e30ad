namespace BelbeTor
{
    using DevExpress.Utils;
    using DevExpress.Utils.Menu;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using BelbeTor.Helpers;
    using ResourceStrings;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmFailCounters : RibbonForm
    {
        private static string logSource;
        private IContainer components;
        private RibbonControl ribbonControl1;
        private RibbonPage ribbonPage1;
        private RibbonPageGroup ribbonPageGroup1;
        private RibbonStatusBar ribbonStatusBar1;
        private GridControl gridControl1;
        private GridView gridView1;
        private GuardoDataSet guardoDataSet;
        private BindingSource bindingSource1;
        private GuardoDataSetTableAdapters.tbFailCountersTableAdapter tbFailCountersTableAdapter;
        private GridColumn colId;
        private GridColumn colIp;
        private GridColumn colDate;
        private GridColumn colFails;
        private BarButtonItem barButtonItemRefresh;
        private RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private BarStaticItem barStaticItemCount;
        private BarButtonItem barButtonItemExport;
        private BarButtonItem barButtonItemReset;

        public frmFailCounters()
        {
            this.components = null;
            this.InitializeComponent();
        }

        private void frmFailCounters_Load(object sender, EventArgs e)
        {
            this.gridControl1.MenuManager = this.ribbonControl1;
            this.LoadData();
        }

        private void LoadData()
        {
            try
            {
                this.tbFailCountersTableAdapter.Fill(this.guardoDataSet.tbFailCounters);
                this.barStaticItemCount.Caption = StringLookup.pluIrm3R21(36280) + this.guardoDataSet.tbFailCounters.Count.ToString() + StringLookup.pluIrm3R21(36296);
            }
            catch (Exception exception)
            {
                GuardoBO.Service.LogManager.WriteLog(base.Name, StringLookup.pluIrm3R21(36316), exception.Message, EventLogEntryType.Error);
            }
            this.gridView1.BestFitColumns();
        }

        private void barButtonItemRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.LoadData();
        }

        private void gridView1_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            if ((e.Button == MouseButtons.Left) && (e.Column.FieldName == StringLookup.pluIrm3R21(36336)))
            {
                frmWhois whois = new frmWhois();
                whois.Address = e.CellValue.ToString().Trim();
                whois.Show();
            }
        }

        private void barButtonItemExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            GridExporter.ShowGridPreview(this.gridControl1, StringLookup.pluIrm3R21(36358), false);
        }

        private void ResetFails_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.gridView1.SelectedRowsCount != 0)
            {
                DialogResult result = XtraMessageBox.Show(StringLookup.pluIrm3R21(36408), StringLookup.pluIrm3R21(36514), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.Yes)
                {
                    GuardoDataSetTableAdapters.QueriesTableAdapter adapter = new GuardoDataSetTableAdapters.QueriesTableAdapter();
                    try
                    {
                        DataRowView row = (DataRowView) this.gridView1.GetRow(this.gridView1.GetSelectedRows()[0]);
                        string ip = row[StringLookup.pluIrm3R21(36562)].ToString();
                        adapter.ClearIPFailCounters(ip);
                    }
                    catch (Exception exception)
                    {
                        GuardoBO.Service.LogManager.WriteLog(logSource, StringLookup.pluIrm3R21(36584), exception.Message, EventLogEntryType.Error);
                    }
                    finally
                    {
                        adapter.Dispose();
                    }
                    this.LoadData();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmFailCounters));
            this.ribbonControl1 = new RibbonControl();
            this.barButtonItemRefresh = new BarButtonItem();
            this.barStaticItemCount = new BarStaticItem();
            this.barButtonItemExport = new BarButtonItem();
            this.barButtonItemReset = new BarButtonItem();
            this.ribbonPage1 = new RibbonPage();
            this.ribbonPageGroup1 = new RibbonPageGroup();
            this.ribbonStatusBar1 = new RibbonStatusBar();
            this.gridControl1 = new GridControl();
            this.bindingSource1 = new BindingSource(this.components);
            this.guardoDataSet = new GuardoDataSet();
            this.gridView1 = new GridView();
            this.colId = new GridColumn();
            this.colIp = new GridColumn();
            this.repositoryItemHyperLinkEdit1 = new RepositoryItemHyperLinkEdit();
            this.colDate = new GridColumn();
            this.colFails = new GridColumn();
            this.tbFailCountersTableAdapter = new GuardoDataSetTableAdapters.tbFailCountersTableAdapter();
            ((ISupportInitialize) this.ribbonControl1).BeginInit();
            ((ISupportInitialize) this.gridControl1).BeginInit();
            ((ISupportInitialize) this.bindingSource1).BeginInit();
            ((ISupportInitialize) this.guardoDataSet).BeginInit();
            ((ISupportInitialize) this.gridView1).BeginInit();
            ((ISupportInitialize) this.repositoryItemHyperLinkEdit1).BeginInit();
            base.SuspendLayout();
            this.ribbonControl1.ApplicationIcon = Properties.Resources.Counter32;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.ExpandCollapseItem.Name = "";
            this.ribbonControl1.Items.AddRange(new BarItem[] { this.ribbonControl1.ExpandCollapseItem, this.barButtonItemRefresh, this.barStaticItemCount, this.barButtonItemExport, this.barButtonItemReset });
            this.ribbonControl1.Location = new Point(0, 0);
            this.ribbonControl1.MaxItemId = 10;
            this.ribbonControl1.Name = StringLookup.pluIrm3R21(36648);
            this.ribbonControl1.Pages.AddRange(new RibbonPage[] { this.ribbonPage1 });
            this.ribbonControl1.ShowApplicationButton = DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = ShowPageHeadersMode.ShowOnMultiplePages;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new Size(462, 144);
            this.ribbonControl1.StatusBar = this.ribbonStatusBar1;
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.barButtonItemRefresh.Caption = StringLookup.pluIrm3R21(36664);
            this.barButtonItemRefresh.Glyph = Properties.Resources.Refresh32;
            this.barButtonItemRefresh.Id = 3;
            this.barButtonItemRefresh.LargeGlyph = Properties.Resources.Refresh32;
            this.barButtonItemRefresh.Name = StringLookup.pluIrm3R21(36682);
            this.barButtonItemRefresh.ItemClick += new ItemClickEventHandler(this.barButtonItemRefresh_ItemClick);
            this.barStaticItemCount.Caption = StringLookup.pluIrm3R21(36706);
            this.barStaticItemCount.Id = 4;
            this.barStaticItemCount.Name = StringLookup.pluIrm3R21(36720);
            this.barStaticItemCount.TextAlignment = StringAlignment.Near;
            this.barButtonItemExport.Caption = StringLookup.pluIrm3R21(36738);
            this.barButtonItemExport.Glyph = Properties.Resources.Export32;
            this.barButtonItemExport.Id = 5;
            this.barButtonItemExport.LargeGlyph = Properties.Resources.Export32;
            this.barButtonItemExport.Name = StringLookup.pluIrm3R21(36754);
            this.barButtonItemExport.ItemClick += new ItemClickEventHandler(this.barButtonItemExport_ItemClick);
            this.barButtonItemReset.Caption = StringLookup.pluIrm3R21(36782);
            this.barButtonItemReset.Glyph = Properties.Resources.Delete32;
            this.barButtonItemReset.Id = 9;
            this.barButtonItemReset.LargeGlyph = Properties.Resources.Delete32;
            this.barButtonItemReset.Name = StringLookup.pluIrm3R21(36814);
            this.barButtonItemReset.ItemClick += new ItemClickEventHandler(this.ResetFails_ItemClick);
            this.ribbonPage1.Groups.AddRange(new RibbonPageGroup[] { this.ribbonPageGroup1 });
            this.ribbonPage1.Name = StringLookup.pluIrm3R21(36858);
            this.ribbonPage1.Text = StringLookup.pluIrm3R21(36884);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItemReset);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItemExport);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItemRefresh);
            this.ribbonPageGroup1.Name = StringLookup.pluIrm3R21(36898);
            this.ribbonPageGroup1.ShowCaptionButton = false;
            this.ribbonStatusBar1.ItemLinks.Add(this.barStaticItemCount);
            this.ribbonStatusBar1.Location = new Point(0, 645);
            this.ribbonStatusBar1.Name = StringLookup.pluIrm3R21(36934);
            this.ribbonStatusBar1.Ribbon = this.ribbonControl1;
            this.ribbonStatusBar1.Size = new Size(462, 31);
            this.gridControl1.DataSource = this.bindingSource1;
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridControl1.Location = new Point(0, 144);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.MenuManager = this.ribbonControl1;
            this.gridControl1.Name = StringLookup.pluIrm3R21(36968);
            this.gridControl1.RepositoryItems.AddRange(new RepositoryItem[] { this.repositoryItemHyperLinkEdit1 });
            this.gridControl1.Size = new Size(462, 501);
            this.gridControl1.TabIndex = 2;
            this.gridControl1.ViewCollection.AddRange(new BaseView[] { this.gridView1 });
            this.bindingSource1.DataMember = StringLookup.pluIrm3R21(36996);
            this.bindingSource1.DataSource = this.guardoDataSet;
            this.guardoDataSet.DataSetName = StringLookup.pluIrm3R21(37028);
            this.guardoDataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.gridView1.Columns.AddRange(new GridColumn[] { this.colId, this.colIp, this.colDate, this.colFails });
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = StringLookup.pluIrm3R21(37058);
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsBehavior.ReadOnly = true;
            this.gridView1.RowCellClick += new RowCellClickEventHandler(this.gridView1_RowCellClick);
            this.colId.FieldName = StringLookup.pluIrm3R21(37080);
            this.colId.Name = StringLookup.pluIrm3R21(37100);
            this.colId.OptionsColumn.ReadOnly = true;
            this.colIp.ColumnEdit = this.repositoryItemHyperLinkEdit1;
            this.colIp.FieldName = StringLookup.pluIrm3R21(37126);
            this.colIp.Name = StringLookup.pluIrm3R21(37148);
            this.colIp.OptionsColumn.ReadOnly = true;
            this.colIp.Visible = true;
            this.colIp.VisibleIndex = 0;
            this.colIp.Width = 95;
            this.repositoryItemHyperLinkEdit1.AutoHeight = false;
            this.repositoryItemHyperLinkEdit1.Name = StringLookup.pluIrm3R21(37176);
            this.colDate.DisplayFormat.FormatString = StringLookup.pluIrm3R21(37236);
            this.colDate.DisplayFormat.FormatType = FormatType.Custom;
            this.colDate.FieldName = StringLookup.pluIrm3R21(37278);
            this.colDate.Name = StringLookup.pluIrm3R21(37300);
            this.colDate.OptionsColumn.ReadOnly = true;
            this.colDate.Visible = true;
            this.colDate.VisibleIndex = 1;
            this.colDate.Width = 114;
            this.colFails.FieldName = StringLookup.pluIrm3R21(37328);
            this.colFails.Name = StringLookup.pluIrm3R21(37354);
            this.colFails.OptionsColumn.ReadOnly = true;
            this.colFails.Visible = true;
            this.colFails.VisibleIndex = 2;
            this.colFails.Width = 80;
            this.tbFailCountersTableAdapter.ClearBeforeFill = true;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(462, 676);
            base.Controls.Add(this.gridControl1);
            base.Controls.Add(this.ribbonStatusBar1);
            base.Controls.Add(this.ribbonControl1);
            base.Icon = (Icon) resources.GetObject(StringLookup.pluIrm3R21(37386));
            base.Name = StringLookup.pluIrm3R21(37410);
            this.Ribbon = this.ribbonControl1;
            base.StartPosition = FormStartPosition.CenterParent;
            this.StatusBar = this.ribbonStatusBar1;
            this.Text = StringLookup.pluIrm3R21(37444);
            base.Load += new EventHandler(this.frmFailCounters_Load);
            ((ISupportInitialize) this.ribbonControl1).EndInit();
            ((ISupportInitialize) this.gridControl1).EndInit();
            ((ISupportInitialize) this.bindingSource1).EndInit();
            ((ISupportInitialize) this.guardoDataSet).EndInit();
            ((ISupportInitialize) this.gridView1).EndInit();
            ((ISupportInitialize) this.repositoryItemHyperLinkEdit1).EndInit();
            base.ResumeLayout(false);
        }

        static frmFailCounters()
        {
            logSource = StringLookup.pluIrm3R21(37492);
        }
    }
}

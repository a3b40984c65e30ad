/*
 * A base ribbon form that shows one table of a typed data set in a read-only grid. On Load and on
 * each Refresh click, LoadData calls the subclass's FillTable and writes the returned row count to
 * the status bar, then sizes the columns to their content. A left click on a cell of a column
 * whose field is IPAddress opens a non-modal whois window for that value.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BelbeTor.Helpers;
using GuardoBO.Service;

namespace BelbeTor
{
    /// <summary>
    /// A read-only list of one table with Refresh and a record count. A subclass fills its table, adds its
    /// columns and buttons, and may link Export and the whois click on its address column.
    /// </summary>
    public abstract class frmTableList : RibbonForm
    {
        private IContainer components = null;
        protected RibbonControl ribbonControl1;
        protected RibbonPage ribbonPage1;
        protected RibbonPageGroup ribbonPageGroup1;
        protected RibbonStatusBar ribbonStatusBar1;
        protected BarButtonItem barButtonItemRefresh;
        protected BarButtonItem barButtonItemExport;
        protected BarStaticItem barStaticItemCount;
        protected GridControl gridControl1;
        protected GridView gridView1;
        protected RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        protected BindingSource bindingSource1;
        protected GuardoDataSet guardoDataSet;

        protected frmTableList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the form's table and returns its row count.
        /// </summary>
        protected abstract int FillTable();

        private void frmTableList_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        protected void LoadData()
        {
            try
            {
                // FillTable runs before the caption is built, so if it throws, the count keeps its
                // previous text. The error is only logged under the form's Name and is never shown
                // to the user.
                barStaticItemCount.Caption = "Records: " + FillTable().ToString();
            }
            catch (Exception ex)
            {
                LogManager.WriteLog(Name, "LoadData", ex.Message, EventLogEntryType.Error);
            }
            // This runs even after a failure, so the columns fit whatever rows the grid already
            // holds.
            gridView1.BestFitColumns();
        }

        private void barButtonItemRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadData();
        }

        private void barButtonItemExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            GridExporter.ShowGridPreview(gridControl1, Text, true);
        }

        /// <summary>
        /// This handler is protected and not attached here; a subclass hooks it to gridView1. The
        /// value is trimmed before frmWhois parses it on load. A value that is not an address still
        /// opens the window and then gets its warning.
        /// </summary>
        protected void gridView1_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.Column.FieldName == "IPAddress" && e.CellValue != null)
            {
                frmWhois whois = new frmWhois();
                whois.Address = e.CellValue.ToString().Trim();
                whois.Show();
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
            this.barButtonItemExport = new BarButtonItem();
            this.barStaticItemCount = new BarStaticItem();
            this.ribbonPage1 = new RibbonPage();
            this.ribbonPageGroup1 = new RibbonPageGroup();
            this.ribbonStatusBar1 = new RibbonStatusBar();
            this.gridControl1 = new GridControl();
            this.bindingSource1 = new BindingSource(this.components);
            this.guardoDataSet = new GuardoDataSet();
            this.gridView1 = new GridView();
            this.repositoryItemHyperLinkEdit1 = new RepositoryItemHyperLinkEdit();
            ((ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((ISupportInitialize)(this.gridControl1)).BeginInit();
            ((ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((ISupportInitialize)(this.guardoDataSet)).BeginInit();
            ((ISupportInitialize)(this.gridView1)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            this.SuspendLayout();
            this.ribbonControl1.Items.AddRange(new BarItem[] { this.ribbonControl1.ExpandCollapseItem, this.barButtonItemRefresh, this.barButtonItemExport, this.barStaticItemCount });
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new RibbonPage[] { this.ribbonPage1 });
            this.ribbonControl1.ShowApplicationButton = DefaultBoolean.False;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.StatusBar = this.ribbonStatusBar1;
            this.barButtonItemRefresh.Caption = "Refresh";
            this.barButtonItemRefresh.Glyph = global::BelbeTor.Properties.Resources.Refresh32;
            this.barButtonItemRefresh.LargeGlyph = global::BelbeTor.Properties.Resources.Refresh32;
            this.barButtonItemRefresh.ItemClick += new ItemClickEventHandler(this.barButtonItemRefresh_ItemClick);
            this.barButtonItemExport.Caption = "Export";
            this.barButtonItemExport.Glyph = global::BelbeTor.Properties.Resources.Export32;
            this.barButtonItemExport.LargeGlyph = global::BelbeTor.Properties.Resources.Export32;
            this.barButtonItemExport.ItemClick += new ItemClickEventHandler(this.barButtonItemExport_ItemClick);
            this.barStaticItemCount.TextAlignment = StringAlignment.Near;
            this.ribbonPage1.Groups.AddRange(new RibbonPageGroup[] { this.ribbonPageGroup1 });
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItemRefresh);
            this.ribbonPageGroup1.ShowCaptionButton = false;
            this.ribbonStatusBar1.ItemLinks.Add(this.barStaticItemCount);
            this.ribbonStatusBar1.Ribbon = this.ribbonControl1;
            this.gridControl1.DataSource = this.bindingSource1;
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.MenuManager = this.ribbonControl1;
            this.gridControl1.RepositoryItems.AddRange(new RepositoryItem[] { this.repositoryItemHyperLinkEdit1 });
            this.gridControl1.ViewCollection.AddRange(new BaseView[] { this.gridView1 });
            this.bindingSource1.DataSource = this.guardoDataSet;
            this.guardoDataSet.DataSetName = "GuardoDataSet";
            this.guardoDataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsBehavior.ReadOnly = true;
            this.repositoryItemHyperLinkEdit1.AutoHeight = false;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(784, 562);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.ribbonStatusBar1);
            this.Controls.Add(this.ribbonControl1);
            this.Ribbon = this.ribbonControl1;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBar1;
            this.Load += new EventHandler(this.frmTableList_Load);
            ((ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((ISupportInitialize)(this.gridControl1)).EndInit();
            ((ISupportInitialize)(this.bindingSource1)).EndInit();
            ((ISupportInitialize)(this.guardoDataSet)).EndInit();
            ((ISupportInitialize)(this.gridView1)).EndInit();
            ((ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Shows tbBlockLog in the inherited table-list layout with five columns and the inherited export
 * button; the address column uses the inherited hyperlink editor.
 */
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BelbeTor
{
    /// <summary>
    /// The block log (tbBlockLog), newest first. A click on an address opens its whois page.
    /// </summary>
    public class frmBlockLogs : frmTableList
    {
        private GridColumn colDate;
        private GridColumn colIp;
        private GridColumn colService;
        private GridColumn colCountry;
        private GridColumn colFails;
        private GuardoDataSetTableAdapters.tbBlockLogTableAdapter tbBlockLogTableAdapter;

        public frmBlockLogs()
        {
            InitializeComponent();
        }

        protected override int FillTable()
        {
            // ClearBeforeFill replaces the old rows on each fill, so the returned count is the
            // size of the latest load.
            tbBlockLogTableAdapter.Fill(guardoDataSet.tbBlockLog);
            return guardoDataSet.tbBlockLog.Count;
        }

        private void InitializeComponent()
        {
            this.colDate = new GridColumn();
            this.colIp = new GridColumn();
            this.colService = new GridColumn();
            this.colCountry = new GridColumn();
            this.colFails = new GridColumn();
            this.tbBlockLogTableAdapter = new GuardoDataSetTableAdapters.tbBlockLogTableAdapter();
            ((ISupportInitialize)(this.gridControl1)).BeginInit();
            ((ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            this.ribbonControl1.ApplicationIcon = global::BelbeTor.Properties.Resources.BlockHistory32;
            this.ribbonPage1.Text = "Block Logs";
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItemExport);
            this.bindingSource1.DataMember = "tbBlockLog";
            this.gridView1.Columns.AddRange(new GridColumn[] { this.colDate, this.colIp, this.colService, this.colCountry, this.colFails });
            this.gridView1.RowCellClick += new RowCellClickEventHandler(this.gridView1_RowCellClick);
            this.colDate.Caption = "Date";
            this.colDate.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
            this.colDate.DisplayFormat.FormatType = FormatType.Custom;
            this.colDate.FieldName = "BlockDate";
            this.colDate.Visible = true;
            this.colDate.VisibleIndex = 0;
            this.colIp.Caption = "IP Address";
            this.colIp.ColumnEdit = this.repositoryItemHyperLinkEdit1;
            this.colIp.FieldName = "IPAddress";
            this.colIp.Visible = true;
            this.colIp.VisibleIndex = 1;
            this.colService.Caption = "Service";
            this.colService.FieldName = "ServiceName";
            this.colService.Visible = true;
            this.colService.VisibleIndex = 2;
            this.colCountry.Caption = "Country";
            this.colCountry.FieldName = "Country";
            this.colCountry.Visible = true;
            this.colCountry.VisibleIndex = 3;
            this.colFails.Caption = "Fails";
            this.colFails.FieldName = "FailCount";
            this.colFails.Visible = true;
            this.colFails.VisibleIndex = 4;
            this.tbBlockLogTableAdapter.ClearBeforeFill = true;
            this.Name = "frmBlockLogs";
            this.Text = "Block Logs";
            ((ISupportInitialize)(this.gridControl1)).EndInit();
            ((ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

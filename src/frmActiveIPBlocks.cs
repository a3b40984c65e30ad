/*
 * Lists the temporary address blocks from tbDynamicBlockList in the inherited table-list layout,
 * with four grid columns and an added ribbon Unblock button. FillTable loads the table when the
 * base class asks for data. The button hands the focused row's trimmed address and MainForm to
 * Misc, and the list reloads only after a confirmed removal.
 */
using System.ComponentModel;
using System.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using BelbeTor.Helpers;

namespace BelbeTor
{
    /// <summary>
    /// The active temporary blocks (tbDynamicBlockList). Unblock lifts the selected one through Misc.
    /// </summary>
    public class frmActiveIPBlocks : frmTableList
    {
        /// <summary>
        /// Main window; Misc reloads the service configuration through it.
        /// </summary>
        internal frmMain MainForm { get; set; }

        private BarButtonItem barButtonItemUnblock;
        private GridColumn colDate;
        private GridColumn colIp;
        private GridColumn colSource;
        private GridColumn colReason;
        private GuardoDataSetTableAdapters.tbDynamicBlockListTableAdapter tbDynamicBlockListTableAdapter;

        public frmActiveIPBlocks()
        {
            InitializeComponent();
        }

        protected override int FillTable()
        {
            // ClearBeforeFill is set in InitializeComponent, so each fill replaces the earlier
            // rows and the count returned covers only the latest load.
            tbDynamicBlockListTableAdapter.Fill(guardoDataSet.tbDynamicBlockList);
            return guardoDataSet.tbDynamicBlockList.Count;
        }

        /// <summary>
        /// Misc asks before it removes the address; the list is reloaded after a removal.
        /// </summary>
        private void barButtonItemUnblock_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataRow row = gridView1.GetDataRow(gridView1.FocusedRowHandle);
            // In an empty list no data row is focused, so row is null and the && skips Misc
            // entirely; LoadData runs only when Misc returns true.
            if (row != null && Misc.UnblockIpAddress(row["IPAddress"].ToString().Trim(), MainForm))
            {
                LoadData();
            }
        }

        private void InitializeComponent()
        {
            this.barButtonItemUnblock = new BarButtonItem();
            this.colDate = new GridColumn();
            this.colIp = new GridColumn();
            this.colSource = new GridColumn();
            this.colReason = new GridColumn();
            this.tbDynamicBlockListTableAdapter = new GuardoDataSetTableAdapters.tbDynamicBlockListTableAdapter();
            ((ISupportInitialize)(this.gridControl1)).BeginInit();
            ((ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            this.ribbonControl1.ApplicationIcon = global::BelbeTor.Properties.Resources.Guard32;
            this.ribbonControl1.Items.Add(this.barButtonItemUnblock);
            this.barButtonItemUnblock.Caption = "Unblock";
            this.barButtonItemUnblock.Glyph = global::BelbeTor.Properties.Resources.Delete32;
            this.barButtonItemUnblock.LargeGlyph = global::BelbeTor.Properties.Resources.Delete32;
            this.barButtonItemUnblock.ItemClick += new ItemClickEventHandler(this.barButtonItemUnblock_ItemClick);
            this.ribbonPage1.Text = "Active IP Blocks";
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItemUnblock);
            this.bindingSource1.DataMember = "tbDynamicBlockList";
            this.gridView1.Columns.AddRange(new GridColumn[] { this.colIp, this.colDate, this.colSource, this.colReason });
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
            this.Name = "frmActiveIPBlocks";
            this.Text = "Active IP Blocks";
            ((ISupportInitialize)(this.gridControl1)).EndInit();
            ((ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

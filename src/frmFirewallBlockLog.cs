/*
 * Shows tbFirewallBlockLog in the inherited table-list layout with date, address, port and country
 * columns, and adds a ribbon Whitelist button. FillTable loads the table when the base class asks
 * for data. The button passes the focused row's trimmed address to Misc together with MainForm.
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
    /// The firewall block log (tbFirewallBlockLog), newest first. Whitelist adds the selected address through Misc.
    /// </summary>
    public class frmFirewallBlockLog : frmTableList
    {
        /// <summary>
        /// Main window; Misc reloads the service configuration through it.
        /// </summary>
        internal frmMain MainForm { get; set; }

        private BarButtonItem barButtonItemWhitelist;
        private GridColumn colDate;
        private GridColumn colIp;
        private GridColumn colPort;
        private GridColumn colCountry;
        private GuardoDataSetTableAdapters.tbFirewallBlockLogTableAdapter tbFirewallBlockLogTableAdapter;

        public frmFirewallBlockLog()
        {
            InitializeComponent();
        }

        protected override int FillTable()
        {
            // ClearBeforeFill replaces the earlier rows on each fill, so the returned value is the
            // row count of this load.
            tbFirewallBlockLogTableAdapter.Fill(guardoDataSet.tbFirewallBlockLog);
            return guardoDataSet.tbFirewallBlockLog.Count;
        }

        /// <summary>
        /// Misc asks first, then whitelists the address and lifts its blocks.
        /// </summary>
        private void barButtonItemWhitelist_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataRow row = gridView1.GetDataRow(gridView1.FocusedRowHandle);
            // In an empty list no data row is focused, so row is null and the click does nothing.
            if (row != null)
            {
                // The list is not reloaded afterwards, so the row stays on screen whatever Misc
                // did with the address.
                Misc.WhitelistIpAddress(row["IPAddress"].ToString().Trim(), MainForm);
            }
        }

        private void InitializeComponent()
        {
            this.barButtonItemWhitelist = new BarButtonItem();
            this.colDate = new GridColumn();
            this.colIp = new GridColumn();
            this.colPort = new GridColumn();
            this.colCountry = new GridColumn();
            this.tbFirewallBlockLogTableAdapter = new GuardoDataSetTableAdapters.tbFirewallBlockLogTableAdapter();
            ((ISupportInitialize)(this.gridControl1)).BeginInit();
            ((ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            this.ribbonControl1.ApplicationIcon = global::BelbeTor.Properties.Resources.FirewallLog32;
            this.ribbonControl1.Items.Add(this.barButtonItemWhitelist);
            this.barButtonItemWhitelist.Caption = "Whitelist";
            this.barButtonItemWhitelist.Glyph = global::BelbeTor.Properties.Resources.WhiteList16;
            this.barButtonItemWhitelist.LargeGlyph = global::BelbeTor.Properties.Resources.WhiteList16;
            this.barButtonItemWhitelist.ItemClick += new ItemClickEventHandler(this.barButtonItemWhitelist_ItemClick);
            this.ribbonPage1.Text = "Firewall Block Log";
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItemWhitelist);
            this.bindingSource1.DataMember = "tbFirewallBlockLog";
            this.gridView1.Columns.AddRange(new GridColumn[] { this.colDate, this.colIp, this.colPort, this.colCountry });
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
            this.Name = "frmFirewallBlockLog";
            this.Text = "Firewall Block Log";
            ((ISupportInitialize)(this.gridControl1)).EndInit();
            ((ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

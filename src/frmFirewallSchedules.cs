/*
 * Edits the firewall schedules in a grid and writes every added or edited row back through the
 * table adapter. The saves are driven by row events: RowChanged queues SaveChanges with
 * BeginInvoke, the loading flag mutes it during a fill, and savePending folds several changes into
 * one queued call. New rows come only from the Add button, which gets its defaults from
 * TableNewRow. Closing the form commits the open edit and saves anything still unwritten.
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
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using GuardoBO.Service;

namespace BelbeTor
{
    /// <summary>
    /// The firewall schedules (tbFirewallSchedules). An edited or added row is saved at once.
    /// </summary>
    public class frmFirewallSchedules : RibbonForm
    {
        private IContainer components = null;

        /// <summary>
        /// True while the table is being filled, so the fill's row events start no save.
        /// </summary>
        private bool loading;

        /// <summary>
        /// True from a row change until its queued save runs; later changes join that save.
        /// </summary>
        private bool savePending;

        private RibbonControl ribbonControl1;
        private RibbonPage ribbonPage1;
        private RibbonPageGroup ribbonPageGroup1;
        private RibbonStatusBar ribbonStatusBar1;
        private BarButtonItem barButtonItemRefresh;
        private BarButtonItem barButtonItemAdd;
        private BarStaticItem barStaticItemCount;
        private GridControl gridControl1;
        private GridView gridView1;
        private GridColumn colStart;
        private GridColumn colName;
        private GridColumn colEnd;
        private GridColumn colActive;
        private BindingSource bindingSource1;
        private GuardoDataSet guardoDataSet;
        private GuardoDataSetTableAdapters.tbFirewallSchedulesTableAdapter tbFirewallSchedulesTableAdapter;

        public frmFirewallSchedules()
        {
            InitializeComponent();
        }

        private void frmFirewallSchedules_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        private void LoadData()
        {
            // Set before Fill and cleared in finally, so a failed fill cannot leave saving
            // switched off.
            loading = true;
            try
            {
                tbFirewallSchedulesTableAdapter.Fill(guardoDataSet.tbFirewallSchedules);
                barStaticItemCount.Caption = "Records: " + guardoDataSet.tbFirewallSchedules.Count.ToString();
            }
            catch (Exception ex)
            {
                // A failed load is only logged: the count caption keeps its old text, and the
                // columns are still fitted below.
                LogManager.WriteLog(Name, "LoadData", ex.Message, EventLogEntryType.Error);
            }
            finally
            {
                loading = false;
            }
            gridView1.BestFitColumns();
        }

        private void barButtonItemRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Writes the added and edited rows to the database.
        /// </summary>
        private void SaveChanges()
        {
            savePending = false;
            try
            {
                // Update writes the added and modified rows. If it throws, those rows stay
                // pending, so a later save or the close handler tries them again.
                tbFirewallSchedulesTableAdapter.Update(guardoDataSet.tbFirewallSchedules);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("The schedule could not be saved." + Environment.NewLine + ex.Message, "Firewall Schedules", MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogManager.WriteLog(Name, "SaveChanges", ex.Message, EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// The save is queued so that it runs after the grid has finished committing the row.
        /// </summary>
        private void tbFirewallSchedules_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // BeginInvoke needs the form's window handle, so a change made before the handle
            // exists is not queued here; the close handler still finds it through GetChanges.
            if (loading || savePending || !IsHandleCreated)
            {
                return;
            }
            // Only additions and edits queue a save. The Commit action raised when Update accepts
            // the rows falls through, so a save never triggers another save.
            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change)
            {
                savePending = true;
                // Example: Add raises one Add event here. A cell edit on the same row before the
                // queued call runs finds savePending set, and that one Update writes both changes.
                BeginInvoke(new MethodInvoker(SaveChanges));
            }
        }

        /// <summary>
        /// Every column is required by the database; a new schedule starts active, from now.
        /// </summary>
        private void tbFirewallSchedules_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            GuardoDataSet.tbFirewallSchedulesRow row = (GuardoDataSet.tbFirewallSchedulesRow)e.Row;
            // NewRow raises TableNewRow before Rows.Add, so the row already holds these values
            // when its Add event queues the save.
            row.Name = string.Empty;
            row.StartTime = DateTime.Now;
            row.EndTime = DateTime.Now;
            row.IsActive = true;
        }

        /// <summary>
        /// Adds a schedule and selects it; adding it to the table saves it.
        /// </summary>
        private void barButtonItemAdd_ItemClick(object sender, ItemClickEventArgs e)
        {
            guardoDataSet.tbFirewallSchedules.Rows.Add(guardoDataSet.tbFirewallSchedules.NewRow());
            // RowCount - 1 is the handle of the view's last row.
            gridView1.FocusedRowHandle = gridView1.RowCount - 1;
            barStaticItemCount.Caption = "Records: " + guardoDataSet.tbFirewallSchedules.Count.ToString();
        }

        /// <summary>
        /// Commits the row being edited and saves what the queued save has not written yet.
        /// </summary>
        private void frmFirewallSchedules_FormClosing(object sender, FormClosingEventArgs e)
        {
            // EndEdit pushes a value still open in the current row into the table, so GetChanges
            // can see it.
            bindingSource1.EndEdit();
            // GetChanges returns null when no row is added, modified or deleted, so an unchanged
            // table skips the save.
            if (guardoDataSet.tbFirewallSchedules.GetChanges() != null)
            {
                SaveChanges();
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
            this.barButtonItemAdd = new BarButtonItem();
            this.barStaticItemCount = new BarStaticItem();
            this.ribbonPage1 = new RibbonPage();
            this.ribbonPageGroup1 = new RibbonPageGroup();
            this.ribbonStatusBar1 = new RibbonStatusBar();
            this.gridControl1 = new GridControl();
            this.bindingSource1 = new BindingSource(this.components);
            this.guardoDataSet = new GuardoDataSet();
            this.gridView1 = new GridView();
            this.colStart = new GridColumn();
            this.colName = new GridColumn();
            this.colEnd = new GridColumn();
            this.colActive = new GridColumn();
            this.tbFirewallSchedulesTableAdapter = new GuardoDataSetTableAdapters.tbFirewallSchedulesTableAdapter();
            ((ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((ISupportInitialize)(this.gridControl1)).BeginInit();
            ((ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((ISupportInitialize)(this.guardoDataSet)).BeginInit();
            ((ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            this.ribbonControl1.ApplicationIcon = global::BelbeTor.Properties.Resources.Calendar32;
            this.ribbonControl1.Items.AddRange(new BarItem[] { this.ribbonControl1.ExpandCollapseItem, this.barButtonItemRefresh, this.barButtonItemAdd, this.barStaticItemCount });
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new RibbonPage[] { this.ribbonPage1 });
            this.ribbonControl1.ShowApplicationButton = DefaultBoolean.False;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.StatusBar = this.ribbonStatusBar1;
            this.barButtonItemRefresh.Caption = "Refresh";
            this.barButtonItemRefresh.Glyph = global::BelbeTor.Properties.Resources.Refresh32;
            this.barButtonItemRefresh.LargeGlyph = global::BelbeTor.Properties.Resources.Refresh32;
            this.barButtonItemRefresh.ItemClick += new ItemClickEventHandler(this.barButtonItemRefresh_ItemClick);
            this.barButtonItemAdd.Caption = "Add";
            this.barButtonItemAdd.Glyph = global::BelbeTor.Properties.Resources.Calendar32;
            this.barButtonItemAdd.LargeGlyph = global::BelbeTor.Properties.Resources.Calendar32;
            this.barButtonItemAdd.ItemClick += new ItemClickEventHandler(this.barButtonItemAdd_ItemClick);
            this.barStaticItemCount.TextAlignment = StringAlignment.Near;
            this.ribbonPage1.Groups.AddRange(new RibbonPageGroup[] { this.ribbonPageGroup1 });
            this.ribbonPage1.Text = "Firewall Schedules";
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItemAdd);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItemRefresh);
            this.ribbonPageGroup1.ShowCaptionButton = false;
            this.ribbonStatusBar1.ItemLinks.Add(this.barStaticItemCount);
            this.ribbonStatusBar1.Ribbon = this.ribbonControl1;
            this.gridControl1.DataSource = this.bindingSource1;
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.MenuManager = this.ribbonControl1;
            this.gridControl1.ViewCollection.AddRange(new BaseView[] { this.gridView1 });
            this.bindingSource1.DataMember = "tbFirewallSchedules";
            this.bindingSource1.DataSource = this.guardoDataSet;
            this.guardoDataSet.DataSetName = "GuardoDataSet";
            this.guardoDataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.guardoDataSet.tbFirewallSchedules.RowChanged += new DataRowChangeEventHandler(this.tbFirewallSchedules_RowChanged);
            this.guardoDataSet.tbFirewallSchedules.TableNewRow += new DataTableNewRowEventHandler(this.tbFirewallSchedules_TableNewRow);
            this.gridView1.Columns.AddRange(new GridColumn[] { this.colName, this.colStart, this.colEnd, this.colActive });
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            this.gridView1.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            this.colStart.Caption = "Start";
            this.colStart.FieldName = "StartTime";
            this.colStart.Visible = true;
            this.colStart.VisibleIndex = 1;
            this.colName.Caption = "Name";
            this.colName.FieldName = "Name";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colEnd.Caption = "End";
            this.colEnd.FieldName = "EndTime";
            this.colEnd.Visible = true;
            this.colEnd.VisibleIndex = 2;
            this.colActive.Caption = "Active";
            this.colActive.FieldName = "IsActive";
            this.colActive.Visible = true;
            this.colActive.VisibleIndex = 3;
            this.tbFirewallSchedulesTableAdapter.ClearBeforeFill = true;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(784, 562);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.ribbonStatusBar1);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "frmFirewallSchedules";
            this.Ribbon = this.ribbonControl1;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBar1;
            this.Text = "Firewall Schedules";
            this.FormClosing += new FormClosingEventHandler(this.frmFirewallSchedules_FormClosing);
            this.Load += new EventHandler(this.frmFirewallSchedules_Load);
            ((ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((ISupportInitialize)(this.gridControl1)).EndInit();
            ((ISupportInitialize)(this.bindingSource1)).EndInit();
            ((ISupportInitialize)(this.guardoDataSet)).EndInit();
            ((ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

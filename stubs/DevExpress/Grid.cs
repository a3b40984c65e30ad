// Stand-in for DevExpress.XtraGrid (GridControl, GridView, GridColumn) of DevExpress's Windows Forms controls:
// a DataGridView showing the bound rows in the main view's visible columns.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Shows the rows of DataSource/DataMember (a BindingSource, DataTable, DataView or DataSet with a table
    /// name) through its MainView. Row handles are the positions in that list as shown (sorted, filtered).
    /// </summary>
    public class GridControl : Control, ISupportInitialize
    {
        private readonly DataGridView grid = new DataGridView();
        private readonly Label captionLabel = new Label();
        private readonly BindingSource ownSource = new BindingSource();
        private object dataSource;
        private string dataMember = "";
        private BaseView mainView;
        private int initCount;

        public GridControl()
        {
            List = ownSource;
            grid.Dock = DockStyle.Fill;
            grid.AutoGenerateColumns = false;
            grid.MultiSelect = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToAddRows = false;
            captionLabel.Dock = DockStyle.Top;
            captionLabel.TextAlign = ContentAlignment.MiddleCenter;
            captionLabel.Visible = false;
            Controls.Add(grid);
            Controls.Add(captionLabel);
            grid.CellMouseClick += (s, e) =>
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0) View?.OnRowCellClick(e.RowIndex, grid.Columns[e.ColumnIndex].Tag as GridColumn, e);
            };
            grid.MouseUp += (s, e) =>
            {
                if (e.Button == MouseButtons.Right) View?.OnPopupMenuShowing(new Point(e.X + grid.Left, e.Y + grid.Top));
            };
            grid.KeyDown += (s, e) => View?.OnKeyDown(e);
            grid.CellFormatting += OnCellFormatting;
        }

        public object DataSource { get { return dataSource; } set { dataSource = value; Bind(); } }
        public string DataMember { get { return dataMember; } set { dataMember = value ?? ""; Bind(); } }
        public IDXMenuManager MenuManager { get; set; }
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public BaseViewCollection ViewCollection { get; } = new BaseViewCollection();
        public BaseViewCollection Views { get { return ViewCollection; } }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null)
                {
                    ViewCollection.Add(value);
                    value.GridControl = this;
                }
                Bind();
            }
        }

        internal BindingSource List { get; private set; }
        internal DataGridView Grid { get { return grid; } }
        internal Label CaptionLabel { get { return captionLabel; } }
        private GridView View { get { return mainView as GridView; } }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            initCount = Math.Max(0, initCount - 1);
            Bind();
        }

        /// <summary>Binds the list and lays out the main view's columns again.</summary>
        internal void Bind()
        {
            if (initCount > 0) return;
            BindingSource source = dataSource as BindingSource;
            if (source == null || dataMember.Length > 0)
            {
                source = ownSource;
                if (ownSource.DataSource != dataSource || ownSource.DataMember != dataMember)
                {
                    ownSource.DataMember = "";
                    ownSource.DataSource = dataSource;
                    ownSource.DataMember = dataMember;
                }
            }
            List = source;
            grid.DataSource = null;
            View?.Build(this);
            grid.DataSource = source;
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Bind();
        }

        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            GridColumn column = grid.Columns[e.ColumnIndex].Tag as GridColumn;
            if (column != null && column.DisplayFormat.FormatType != FormatType.None && !(e.Value is bool))
            {
                e.Value = column.DisplayFormat.GetDisplayText(e.Value);
                e.FormattingApplied = true;
            }
        }
    }

    public class BaseViewCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views)
        {
            foreach (BaseView view in views) Add(view);
        }

        protected override void InsertItem(int index, BaseView item)
        {
            if (!Contains(item)) base.InsertItem(index, item);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode
    {
        Default,
        ShowAlways,
        Never
    }

    public abstract class BaseView : ISupportInitialize
    {
        private GridControl gridControl;
        private int initCount;

        public string Name { get; set; } = "";
        public GridControl GridControl { get { return gridControl; } set { gridControl = value; Changed(); } }
        public abstract int RowCount { get; }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            initCount = Math.Max(0, initCount - 1);
            Changed();
        }

        /// <summary>Lays the grid out again unless the view is initializing.</summary>
        internal void Changed()
        {
            if (initCount == 0 && gridControl != null && gridControl.MainView == this) gridControl.Bind();
        }

        internal void Suspend(bool suspend)
        {
            initCount += suspend ? 1 : -1;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class RowCellClickEventArgs : MouseEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs e, int rowHandle, GridColumn column, object cellValue)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
    }

    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(Point point)
        {
            Point = point;
        }

        /// <summary>Where the user clicked, in the grid control's coordinates.</summary>
        public Point Point { get; }
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class GridOptionsView
    {
        public bool ShowViewCaption { get; set; }
        public bool ShowPreview { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowDetailButtons { get; set; } = true;
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public DefaultBoolean AllowAddRows { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowDeleteRows { get; set; } = DefaultBoolean.Default;
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }

    /// <summary>
    /// The grid's rows and columns. One row is selected at a time: the focused one. Rows are deleted only
    /// through DeleteRow/DeleteSelectedRows (the callers ask first), and only from a list that allows removal.
    /// </summary>
    public class GridView : BaseView
    {
        private string viewCaption = "";
        private string activeFilterString = "";

        public GridView()
        {
            Columns = new GridColumnCollection(this);
        }

        public GridColumnCollection Columns { get; }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public string PreviewFieldName { get; set; } = "";
        public string ViewCaption
        {
            get { return viewCaption; }
            set
            {
                viewCaption = value ?? "";
                if (GridControl != null) GridControl.CaptionLabel.Text = viewCaption;
            }
        }

        /// <summary>A filter on the rows, in DataView.RowFilter syntax ("[Column] = 'value'").</summary>
        public string ActiveFilterString
        {
            get { return activeFilterString; }
            set
            {
                activeFilterString = value ?? "";
                if (GridControl != null && GridControl.MainView == this) ApplyFilter(GridControl.List);
            }
        }

        public event RowCellClickEventHandler RowCellClick;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event KeyEventHandler KeyDown;

        private BindingSource List { get { return GridControl?.List; } }
        public override int RowCount { get { return List == null ? 0 : List.Count; } }

        public int FocusedRowHandle
        {
            get { return List == null ? -1 : List.Position; }
            set { if (value >= 0 && value < RowCount) List.Position = value; }
        }

        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }

        public int[] GetSelectedRows()
        {
            int handle = FocusedRowHandle;
            return handle >= 0 ? new[] { handle } : new int[0];
        }

        public object GetRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < RowCount ? List[rowHandle] : null;
        }

        public DataRow GetDataRow(int rowHandle)
        {
            DataRowView row = GetRow(rowHandle) as DataRowView;
            return row == null ? null : row.Row;
        }

        public void DeleteRow(int rowHandle)
        {
            if (rowHandle >= 0 && rowHandle < RowCount && List.AllowRemove) List.RemoveAt(rowHandle);
        }

        public void DeleteSelectedRows()
        {
            foreach (int handle in GetSelectedRows().OrderByDescending(h => h)) DeleteRow(handle);
        }

        public void BestFitColumns()
        {
            if (GridControl != null && GridControl.IsHandleCreated) GridControl.Grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        public GridHitInfo CalcHitInfo(Point pt)
        {
            GridHitInfo info = new GridHitInfo();
            if (GridControl == null) return info;
            DataGridView grid = GridControl.Grid;
            DataGridView.HitTestInfo hit = grid.HitTest(pt.X - grid.Left, pt.Y - grid.Top);
            if (hit.Type == DataGridViewHitTestType.Cell && hit.RowIndex >= 0 && hit.ColumnIndex >= 0)
            {
                info.InRowCell = true;
                info.RowHandle = hit.RowIndex;
                info.Column = grid.Columns[hit.ColumnIndex].Tag as GridColumn;
            }
            return info;
        }

        #region Acting as the user (for tests)

        /// <summary>Clicks the cell of the given row and column with the given mouse button.</summary>
        public void RaiseRowCellClick(int rowHandle, GridColumn column, MouseButtons button)
        {
            OnRowCellClick(rowHandle, column, new MouseEventArgs(button, 1, 0, 0, 0));
        }

        /// <summary>Right-clicks the shown cell of the given row and column (the grid must be laid out).</summary>
        public void RaisePopupMenuShowing(int rowHandle, GridColumn column)
        {
            DataGridView grid = GridControl.Grid;
            DataGridViewColumn shown = grid.Columns.Cast<DataGridViewColumn>().First(c => c.Tag == column);
            Rectangle cell = grid.GetCellDisplayRectangle(shown.Index, rowHandle, false);
            OnPopupMenuShowing(new Point(grid.Left + cell.X + cell.Width / 2, grid.Top + cell.Y + cell.Height / 2));
        }

        #endregion

        internal void OnRowCellClick(int rowHandle, GridColumn column, MouseEventArgs e)
        {
            RowCellClick?.Invoke(this, new RowCellClickEventArgs(e, rowHandle, column, GetRowCellValue(rowHandle, column)));
        }

        internal void OnPopupMenuShowing(Point pt)
        {
            PopupMenuShowing?.Invoke(this, new PopupMenuShowingEventArgs(pt));
        }

        internal void OnKeyDown(KeyEventArgs e)
        {
            KeyDown?.Invoke(this, e);
        }

        internal object GetRowCellValue(int rowHandle, GridColumn column)
        {
            object row = GetRow(rowHandle);
            PropertyDescriptor field = row == null || column == null ? null : List.GetItemProperties(null).Find(column.FieldName, true);
            return field == null ? null : field.GetValue(row);
        }

        internal GridColumn[] VisibleColumns
        {
            get { return Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToArray(); }
        }

        /// <summary>Lays out the grid's columns, options, caption and filter for this view.</summary>
        internal void Build(GridControl control)
        {
            DataGridView grid = control.Grid;
            PropertyDescriptorCollection fields = control.List.GetItemProperties(null);
            if (Columns.Count == 0 && control.Created)
            {
                Suspend(true);
                foreach (PropertyDescriptor field in fields) Columns.Add(new GridColumn { FieldName = field.Name, Visible = true });
                Suspend(false);
            }
            grid.Columns.Clear();
            foreach (GridColumn column in VisibleColumns)
            {
                PropertyDescriptor field = fields.Find(column.FieldName, true);
                DataGridViewColumn shown = field != null && field.PropertyType == typeof(bool) ? new DataGridViewCheckBoxColumn()
                    : column.ColumnEdit is RepositoryItemHyperLinkEdit ? new DataGridViewLinkColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                shown.DataPropertyName = column.FieldName;
                shown.HeaderText = column.Caption.Length > 0 ? column.Caption : column.FieldName;
                shown.ReadOnly = column.OptionsColumn.ReadOnly || !column.OptionsColumn.AllowEdit;
                if (column.Width > 0) shown.Width = column.Width;
                shown.Tag = column;
                grid.Columns.Add(shown);
            }
            grid.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
            grid.AllowUserToAddRows = !grid.ReadOnly && OptionsBehavior.AllowAddRows == DefaultBoolean.True;
            control.CaptionLabel.Text = viewCaption;
            control.CaptionLabel.Visible = OptionsView.ShowViewCaption;
            ApplyFilter(control.List);
        }

        private void ApplyFilter(BindingSource list)
        {
            string filter = activeFilterString.Length > 0 ? activeFilterString : null;
            if (list.Filter != filter) list.Filter = filter;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public bool InRowCell { get; internal set; }
        public int RowHandle { get; internal set; } = -1;
        public GridColumn Column { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool ReadOnly { get; set; }
        public bool AllowEdit { get; set; } = true;
    }

    /// <summary>A column of a view: shown when Visible, in VisibleIndex order.</summary>
    public class GridColumn
    {
        private string fieldName = "";
        private string caption = "";
        private int visibleIndex = -1;
        private int width;
        private RepositoryItem columnEdit;

        public string Name { get; set; } = "";
        public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; View?.Changed(); } }
        public string Caption { get { return caption; } set { caption = value ?? ""; View?.Changed(); } }
        public int Width { get { return width; } set { width = value; View?.Changed(); } }
        public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value; View?.Changed(); } }

        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set { if (value != Visible) VisibleIndex = value ? (View == null ? 0 : View.Columns.Count(c => c.Visible)) : -1; }
        }

        public RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; View?.Changed(); } }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public GridView View { get; internal set; }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly GridView view;

        internal GridColumnCollection(GridView view)
        {
            this.view = view;
        }

        public GridColumn this[string fieldName]
        {
            get { return this.FirstOrDefault(c => c.FieldName == fieldName); }
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns) Add(column);
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.View = view;
            view.Changed();
        }
    }
}

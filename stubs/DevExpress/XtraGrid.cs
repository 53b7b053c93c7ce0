// Stand-in for DevExpress (XtraGrid, .Columns, .Views.Base, .Views.Grid): written from the project's callers.
// The grid is a DataGridView in virtual mode; its GridView keeps the rows (sorted) and answers for them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Stands in for the DevExpress grid. The host control forwards cell, focus, click, header and
    /// footer-paint events to its main GridView. The view rebinds when the data source or main view
    /// is set, or when EndInit ends initialization. It rebuilds the DataGridView columns when
    /// GridColumns change, and reloads and re-sorts the rows when SortInfo changes or the bound
    /// list reports a change.
    /// </summary>
    public class GridControl : Control, ISupportInitialize
    {
        internal readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill, VirtualMode = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            AllowUserToResizeRows = false, RowHeadersVisible = false, MultiSelect = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, BackgroundColor = SystemColors.Window
        };
        internal readonly Panel Footer = new FooterPanel { Dock = DockStyle.Bottom, Height = 22, Visible = false };
        object dataSource;
        BaseView mainView;
        bool init;
        public const int InvalidRowHandle = int.MinValue;

        class FooterPanel : Panel { public FooterPanel() { DoubleBuffered = true; } }

        public GridControl()
        {
            Controls.Add(Grid);
            Controls.Add(Footer);
            Size = new Size(400, 200);
            Grid.CellValueNeeded += (s, e) => { if (View != null) e.Value = View.CellValue(e.RowIndex, e.ColumnIndex); };
            Grid.CellValuePushed += (s, e) => View?.Push(e.RowIndex, e.ColumnIndex, e.Value);
            Grid.CurrentCellChanged += (s, e) => View?.GridFocusChanged();
            Grid.CellMouseClick += (s, e) => { if (e.RowIndex >= 0 && e.ColumnIndex >= 0) View?.CellClick(e.RowIndex, e.ColumnIndex); };
            Grid.ColumnHeaderMouseClick += (s, e) => View?.HeaderClick(e.ColumnIndex);
            Grid.Scroll += (s, e) => Footer.Invalidate();
            Grid.ColumnWidthChanged += (s, e) => Footer.Invalidate();
            Grid.Click += (s, e) => OnClick(e);
            Footer.Paint += (s, e) => View?.PaintFooter(e);
        }

        GridView View { get { return mainView as GridView; } }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Rebind(); }
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null)
                {
                    value.GridControl = this;
                    if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                    var gv = value as GridView;
                    if (gv != null) gv.FocusedRowChanged += (s, e) => { if (gv == View) ShowDetail(); };
                }
                Rebind();
            }
        }

        public ItemCollection<BaseView> ViewCollection { get; } = new ItemCollection<BaseView>();
        public ItemCollection<RepositoryItem> RepositoryItems { get; } = new ItemCollection<RepositoryItem>();

        internal bool Initializing { get { return init; } }
        internal void Rebind() { if (!init) { View?.Bind(); ShowDetail(); } }

        /// <summary>The first level under it: its view shows, below the master rows, the child rows
        /// (by RelationName) of the focused master row.</summary>
        public GridLevelNode LevelTree { get; } = new GridLevelNode();
        GridControl detail;

        void ShowDetail()
        {
            var node = LevelTree.Nodes.FirstOrDefault();
            if (node == null || View == null) return;
            if (detail == null)
            {
                detail = new GridControl { Dock = DockStyle.Bottom, Height = Height / 2 };
                Controls.Add(detail);
                detail.MainView = node.LevelTemplate;
            }
            var r = View.FocusedRow as DataRowView;
            detail.DataSource = r != null && r.Row.Table.ChildRelations.Contains(node.RelationName) ? r.CreateChildView(node.RelationName) : null;
        }

        public void BeginInit() { init = true; }
        public void EndInit() { init = false; Rebind(); }
    }

    public class GridLevelNode
    {
        public BaseView LevelTemplate { get; set; }
        public string RelationName { get; set; }
        public ItemCollection<GridLevelNode> Nodes { get; } = new ItemCollection<GridLevelNode>();
    }

    public class GridSummaryItem
    {
        public GridSummaryItem() { }
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            SummaryType = summaryType; FieldName = fieldName; DisplayFormat = displayFormat;
        }
        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; } = "";
    }

    public class GridGroupSummaryItem : GridSummaryItem
    {
        /// <summary>
        /// The group-footer column argument is dropped in this stub, unlike DevExpress, whose
        /// constructor keeps it as ShowInGroupColumnFooter.
        /// </summary>
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat)
            : base(summaryType, fieldName, displayFormat) { }
    }

    /// <summary>A column's footer summary, computed over the view's rows.</summary>
    public class GridColumnSummaryItem : GridSummaryItem
    {
        internal GridColumn Column;

        public object SummaryValue
        {
            get
            {
                var v = Column?.View;
                if (v == null || SummaryType == SummaryItemType.None) return null;
                if (SummaryType == SummaryItemType.Count) return v.RowCount;
                // Every summary type other than None and Count falls through to this sum, so
                // Average, Min and Max give the column total in this stub, unlike DevExpress,
                // which computes each of them.
                decimal sum = 0;
                var f = string.IsNullOrEmpty(FieldName) ? Column.FieldName : FieldName;
                for (int i = 0; i < v.RowCount; i++)
                {
                    var x = v.GetRowCellValue(i, f);
                    decimal d;
                    if (x != null && !(x is DBNull) && decimal.TryParse(Convert.ToString(x), out d)) sum += d;
                }
                return sum;
            }
        }

        internal string Text()
        {
            var v = SummaryValue;
            if (v == null) return "";
            var f = string.IsNullOrEmpty(DisplayFormat) ? "{0}" : DisplayFormat;
            return f.Contains("{0") ? string.Format(f, v) : ((IFormattable)v).ToString(f, null);
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; }
    }

    public class GridColumn
    {
        string caption, fieldName = "";
        bool visible;
        int visibleIndex = -1, width = 75;
        RepositoryItem columnEdit;
        internal GridView View;

        public GridColumn() { SummaryItem.Column = this; }

        void Layout() { View?.Layout(); }

        public string Name { get; set; }
        public string Caption { get { return caption; } set { caption = value; Layout(); } }
        public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; Layout(); } }
        public RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; Layout(); } }
        public int Width { get { return width; } set { width = value; Layout(); } }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public GridColumnSummaryItem SummaryItem { get; } = new GridColumnSummaryItem();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public UnboundColumnType UnboundType { get; set; }

        /// <summary>Visible columns show in VisibleIndex order.</summary>
        public bool Visible
        {
            get { return visible; }
            set { visible = value; if (value && visibleIndex < 0) visibleIndex = int.MaxValue; if (!value) visibleIndex = -1; Layout(); }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value; visible = value >= 0; Layout(); }
        }

        public int SortIndex
        {
            get { return View == null ? -1 : View.SortInfo.IndexOf(View.SortInfo.FirstOrDefault(s => s.Column == this)); }
            set
            {
                if (View == null) return;
                var s = View.SortInfo;
                var old = s.FirstOrDefault(x => x.Column == this);
                if (old != null) s.Remove(old);
                if (value >= 0) s.Insert(Math.Min(value, s.Count), new GridColumnSortInfo(this, ColumnSortOrder.Ascending));
            }
        }
    }

    public class GridColumnCollection : ItemCollection<GridColumn>
    {
        internal GridView View;

        public GridColumn this[string fieldName] { get { return this.FirstOrDefault(c => c.FieldName == fieldName); } }

        protected override void InsertItem(int index, GridColumn item) { item.View = View; base.InsertItem(index, item); }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }

    public class GridColumnSortInfoCollection : ItemCollection<GridColumnSortInfo>
    {
        public void ClearAndAddRange(GridColumnSortInfo[] sortInfos) { Clear(); AddRange(sortInfos); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        public GridControl GridControl { get; set; }
        public string Name { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        internal CustomColumnDisplayTextEventArgs(GridColumn column, object value, string text) { Column = column; Value = value; DisplayText = text; }
        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }

    public class CustomColumnDataEventArgs : EventArgs
    {
        internal CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object value) { Column = column; ListSourceRowIndex = listSourceRowIndex; Value = value; }
        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public object Value { get; set; }
    }

    /// <summary>Raised by nothing: no column here sorts in custom mode.</summary>
    public class CustomColumnSortEventArgs : EventArgs
    {
        public object Value1 { get; internal set; }
        public object Value2 { get; internal set; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Carries only the new handle, unlike DevExpress, whose event args also give
        /// PrevFocusedRowHandle.
        /// </summary>
        internal FocusedRowChangedEventArgs(int focusedRowHandle) { FocusedRowHandle = focusedRowHandle; }
        public int FocusedRowHandle { get; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);
    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsView
    {
        public bool ShowFooter { get; set; }
        /// <summary>
        /// ShowGroupPanel and ShowAutoFilterRow are only stored in this stub: nothing here reads
        /// them, so no group panel or filter row appears, unlike DevExpress, which shows them when
        /// they are true.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
    }

    public class GridOptionsDetail
    {
        /// <summary>
        /// Only stored in this stub, with nothing reading it, unlike DevExpress, which shows tabs
        /// over detail views when it is true.
        /// </summary>
        public bool ShowDetailTabs { get; set; } = true;
    }

    public class FooterCellCustomDrawEventArgs : EventArgs
    {
        internal FooterCellCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, GridColumn column, FooterCellInfoArgs info)
        {
            Cache = cache; Bounds = bounds; Column = column; Info = info;
        }
        public GraphicsCache Cache { get; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public Rectangle Bounds { get; }
        public GridColumn Column { get; }
        public FooterCellInfoArgs Info { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool Handled { get; set; }
    }

    public delegate void FooterCellCustomDrawEventHandler(object sender, FooterCellCustomDrawEventArgs e);

    /// <summary>Rows of the grid's DataSource in display order; a row handle is an index into them.</summary>
    public class GridView : BaseView
    {
        const int InvalidRowHandle = GridControl.InvalidRowHandle;
        IList list;
        IBindingList watched;
        List<object> rows = new List<object>();
        readonly Dictionary<Tuple<object, GridColumn>, object> unbound = new Dictionary<Tuple<object, GridColumn>, object>();
        int focused = InvalidRowHandle, footerHeight, editRow;
        bool syncing;
        GridColumn focusedColumn, editColumn;
        BaseEdit editor;

        public GridView()
        {
            Columns = new GridColumnCollection { View = this, Changed = Layout };
            SortInfo.Changed = () => { if (Bound) Reload(false); };
        }

        public GridColumnCollection Columns { get; }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public ItemCollection<GridSummaryItem> GroupSummary { get; } = new ItemCollection<GridSummaryItem>();
        public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();

        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CustomColumnSortEventHandler CustomColumnSort;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FooterCellCustomDrawEventHandler CustomDrawFooterCell;

        public int FooterPanelHeight
        {
            get { return footerHeight; }
            set { footerHeight = value; if (Bound) Bind(); }
        }

        public int RowCount { get { return rows.Count; } }

        public int FocusedRowHandle
        {
            get { return focused; }
            set { SetFocus(value); }
        }

        public void ClearSorting() { SortInfo.Clear(); }

        public DataRow GetDataRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < rows.Count ? (rows[rowHandle] as DataRowView)?.Row : null;
        }

        public DataRow GetFocusedDataRow() { return GetDataRow(focused); }

        internal object FocusedRow { get { return focused >= 0 && focused < rows.Count ? rows[focused] : null; } }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return rowHandle >= 0 && rowHandle < rows.Count && column != null ? Value(rows[rowHandle], column) : null;
        }

        public object GetListSourceRowCellValue(int listSourceRowIndex, string fieldName)
        {
            return list != null && listSourceRowIndex >= 0 && listSourceRowIndex < list.Count ? ListData.Get(list[listSourceRowIndex], fieldName) : null;
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var c = Columns[fieldName];
            if (c != null) return GetRowCellValue(rowHandle, c);
            return rowHandle >= 0 && rowHandle < rows.Count ? ListData.Get(rows[rowHandle], fieldName) : null;
        }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            if (rowHandle < 0 || rowHandle >= rows.Count) return "";
            var v = GetRowCellValue(rowHandle, column);
            var a = new CustomColumnDisplayTextEventArgs(column, v, column.DisplayFormat.Format(v));
            CustomColumnDisplayText?.Invoke(this, a);
            return a.DisplayText;
        }

        public string GetRowCellDisplayText(int rowHandle, string fieldName)
        {
            var c = Columns[fieldName];
            return c != null ? GetRowCellDisplayText(rowHandle, c) : Convert.ToString(GetRowCellValue(rowHandle, fieldName));
        }

        /// <summary>Writes into the data row (DataRow column or object property), or keeps an unbound value.</summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (rowHandle < 0 || rowHandle >= rows.Count || column == null) return;
            var r = rows[rowHandle];
            if (column.UnboundType != UnboundColumnType.Bound)
            {
                unbound[Tuple.Create(Key(r), column)] = value;
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, list.IndexOf(r), value));
            }
            else if (r is DataRowView) ((DataRowView)r).Row[column.FieldName] = value ?? DBNull.Value;
            else TypeDescriptor.GetProperties(r).Find(column.FieldName, true)?.SetValue(r, value);
            Grid?.Invalidate();
            GridControl?.Footer.Invalidate();
        }

        bool Bound { get { return GridControl != null && GridControl.MainView == this && !GridControl.Initializing; } }
        DataGridView Grid { get { return Bound ? GridControl.Grid : null; } }
        static object Key(object r) { return (r as DataRowView)?.Row ?? r; }

        object Value(object r, GridColumn c)
        {
            if (c.UnboundType == UnboundColumnType.Bound) return ListData.Get(r, c.FieldName);
            object v;
            unbound.TryGetValue(Tuple.Create(Key(r), c), out v);
            var a = new CustomColumnDataEventArgs(c, list.IndexOf(r), v);
            CustomUnboundColumnData?.Invoke(this, a);
            return a.Value;
        }

        internal void Bind()
        {
            if (!Bound) return;
            if (watched != null) watched.ListChanged -= OnListChanged;
            list = ListData.Resolve(GridControl.DataSource, null);
            watched = list as IBindingList;
            if (watched != null) watched.ListChanged += OnListChanged;
            if (Columns.Count == 0 && list != null)
                foreach (var f in ListData.Fields(list)) Columns.Add(new GridColumn { FieldName = f, Caption = f, Visible = true });
            var ft = GridControl.Footer;
            ft.Visible = OptionsView.ShowFooter;
            ft.Height = footerHeight > 0 ? footerHeight : 22;
            Layout();
            Reload(true);
        }

        void OnListChanged(object s, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged) { Grid?.Invalidate(); GridControl?.Footer.Invalidate(); }
            else Reload(false);
        }

        /// <summary>Rebuilds the DataGridView columns from the visible GridColumns.</summary>
        internal void Layout()
        {
            var d = Grid;
            if (d == null) return;
            syncing = true;
            try
            {
                d.RowCount = 0;
                d.Columns.Clear();
                foreach (var c in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
                {
                    var dc = c.ColumnEdit is RepositoryItemCheckEdit ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                    dc.HeaderText = string.IsNullOrEmpty(c.Caption) ? c.FieldName : c.Caption;
                    dc.Width = c.Width;
                    dc.Tag = c;
                    dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                    dc.ReadOnly = dc is DataGridViewCheckBoxColumn || !c.OptionsColumn.AllowEdit;
                    if (c.AppearanceCell.Font != null) dc.DefaultCellStyle.Font = c.AppearanceCell.Font;
                    d.Columns.Add(dc);
                }
                if (d.Columns.Count > 0) d.RowCount = rows.Count;
            }
            finally { syncing = false; }
            SetFocus(focused);
            GridControl.Footer.Invalidate();
        }

        /// <summary>Reads the rows again, sorts them by SortInfo, keeps the focused row where it can.</summary>
        void Reload(bool reset)
        {
            var keep = !reset && focused >= 0 && focused < rows.Count ? Key(rows[focused]) : null;
            rows = list == null ? new List<object>() : list.Cast<object>().ToList();
            IOrderedEnumerable<object> q = null;
            var cmp = Comparer<object>.Create(Compare);
            foreach (var s in SortInfo)
            {
                var c = s.Column;
                Func<object, object> k = r => Value(r, c);
                bool desc = s.SortOrder == ColumnSortOrder.Descending;
                q = q == null ? (desc ? rows.OrderByDescending(k, cmp) : rows.OrderBy(k, cmp)) : desc ? q.ThenByDescending(k, cmp) : q.ThenBy(k, cmp);
            }
            if (q != null) rows = q.ToList();
            int f = rows.Count == 0 ? InvalidRowHandle : reset ? 0 : Math.Max(0, Math.Min(rows.Count - 1, focused));
            if (keep != null) for (int i = 0; i < rows.Count; i++) if (Equals(Key(rows[i]), keep)) { f = i; break; }
            var d = Grid;
            if (d != null)
            {
                syncing = true;
                try { d.RowCount = 0; if (d.Columns.Count > 0) d.RowCount = rows.Count; } finally { syncing = false; }
                d.Invalidate();
                GridControl.Footer.Invalidate();
            }
            SetFocus(f);
        }

        static int Compare(object a, object b)
        {
            bool na = a == null || a is DBNull, nb = b == null || b is DBNull;
            if (na || nb) return na == nb ? 0 : na ? -1 : 1;
            try { return Comparer.Default.Compare(a, b); }
            catch (ArgumentException) { return string.CompareOrdinal(a.ToString(), b.ToString()); }
        }

        void SetFocus(int h)
        {
            if (h != focused) CloseEditor();
            int prev = focused;
            focused = h;
            var d = Grid;
            if (d != null && h >= 0 && h < d.RowCount && d.ColumnCount > 0 && (d.CurrentCell == null || d.CurrentCell.RowIndex != h))
            {
                syncing = true;
                try { d.CurrentCell = d[Math.Max(0, d.CurrentCell?.ColumnIndex ?? 0), h]; focusedColumn = focusedColumn ?? Col(d.CurrentCell.ColumnIndex); }
                catch (InvalidOperationException) { }
                finally { syncing = false; }
            }
            if (prev != h) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(h));
        }

        GridColumn Col(int i) { return (GridColumn)GridControl.Grid.Columns[i].Tag; }

        internal object CellValue(int row, int col)
        {
            var c = Col(col);
            if (c.ColumnEdit is RepositoryItemCheckEdit) { var v = GetRowCellValue(row, c); return v is bool && (bool)v; }
            return GetRowCellDisplayText(row, c);
        }

        internal void Push(int row, int col, object text)
        {
            var c = Col(col);
            var t = GetRowCellValue(row, c)?.GetType() ?? (rows[row] as DataRowView)?.Row.Table.Columns[c.FieldName]?.DataType ?? typeof(string);
            try { SetRowCellValue(row, c, text == null || text as string == "" ? null : Convert.ChangeType(text, Nullable.GetUnderlyingType(t) ?? t)); }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException) { }
        }

        internal void GridFocusChanged()
        {
            var cc = GridControl.Grid.CurrentCell;
            if (syncing || cc == null) return;
            SetFocus(cc.RowIndex);
            FocusedColumn = Col(cc.ColumnIndex);
        }

        /// <summary>A click on a check cell works through the in-place editor: Click, then the tick (CheckedChanged,
        /// EditValueChanged), then CloseEditor writes the value into the row.</summary>
        internal void CellClick(int row, int col)
        {
            var c = Col(col);
            if (!(c.ColumnEdit is RepositoryItemCheckEdit)) { c.ColumnEdit?.OnClick(c.ColumnEdit); return; }
            SetFocus(row);
            FocusedColumn = c;
            ShowEditor();
            var ed = editor as CheckEdit;
            if (ed == null) return;
            ed.RaiseClick();
            ed.Checked = !ed.Checked;
            CloseEditor();
        }

        public GridColumn FocusedColumn
        {
            get { return focusedColumn; }
            set
            {
                if (value == focusedColumn) return;
                CloseEditor();
                focusedColumn = value;
                var d = Grid;
                var dc = d?.Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => x.Tag == value);
                if (dc == null || focused < 0 || focused >= d.RowCount || d.CurrentCell?.ColumnIndex == dc.Index && d.CurrentCell.RowIndex == focused) return;
                syncing = true;
                try { d.CurrentCell = d[dc.Index, focused]; }
                catch (InvalidOperationException) { }
                finally { syncing = false; }
            }
        }

        /// <summary>The in-place editor of the focused cell (a CheckEdit for a check column), from ShowEditor to CloseEditor.</summary>
        public BaseEdit ActiveEditor { get { return editor; } }

        /// <summary>
        /// Opens an editor only for a check column in this stub; for any other column ActiveEditor
        /// stays null, unlike DevExpress, which opens the column's own in-place editor.
        /// </summary>
        public void ShowEditor()
        {
            CloseEditor();
            var c = focusedColumn;
            var ck = c?.ColumnEdit as RepositoryItemCheckEdit;
            if (ck == null || focused < 0 || focused >= rows.Count || !c.OptionsColumn.AllowEdit || ck.ReadOnly) return;
            var v = GetRowCellValue(focused, c);
            var ed = new CheckEdit { Checked = v is bool && (bool)v };
            ed.Click += (s, e) => ck.OnClick(s);
            ed.CheckedChanged += (s, e) => ck.OnCheckedChanged(s);
            ed.EditValueChanged += (s, e) => ck.OnEditValueChanged(s);
            editor = ed;
            editRow = focused;
            editColumn = c;
        }

        /// <summary>Writes the in-place editor's value into the row and closes it.</summary>
        public void CloseEditor()
        {
            var ed = editor;
            if (ed == null) return;
            editor = null;
            SetRowCellValue(editRow, editColumn, ed.EditValue);
            ed.Dispose();
        }

        internal void HeaderClick(int col)
        {
            var c = Col(col);
            if (c.OptionsColumn.AllowSort == DefaultBoolean.False) return;
            bool asc = !(SortInfo.Count == 1 && SortInfo[0].Column == c && SortInfo[0].SortOrder == ColumnSortOrder.Ascending);
            SortInfo.ClearAndAddRange(new[] { new GridColumnSortInfo(c, asc ? ColumnSortOrder.Ascending : ColumnSortOrder.Descending) });
        }

        /// <summary>Draws the footer cells under the visible columns, through CustomDrawFooterCell.</summary>
        internal void PaintFooter(PaintEventArgs pe)
        {
            var d = GridControl.Grid;
            var cache = new GraphicsCache(pe.Graphics);
            int x = 1 - d.HorizontalScrollingOffset, h = GridControl.Footer.Height;
            foreach (DataGridViewColumn dc in d.Columns)
            {
                var c = (GridColumn)dc.Tag;
                var a = new FooterCellCustomDrawEventArgs(cache, new Rectangle(x, 1, dc.Width, h - 2), c, new FooterCellInfoArgs { DisplayText = c.SummaryItem.Text() });
                x += dc.Width;
                CustomDrawFooterCell?.Invoke(this, a);
                if (a.Handled || a.Info.DisplayText == "") continue;
                ControlPaint.DrawBorder3D(pe.Graphics, a.Bounds, Border3DStyle.SunkenOuter);
                a.Appearance.DrawString(cache, a.Info.DisplayText, Rectangle.Inflate(a.Bounds, -3, 0));
            }
        }
    }
}

// Stand-in for the ERP client's UI API (namespace SAPbouiCOM): matrix (rows of columns bound to data sources), its columns,
// cells, titles and settings, and the grid over a data table.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace SAPbouiCOM
{
    public interface IColumnTitle
    {
        string Caption { get; set; }
        bool Sortable { get; set; }
    }
    public interface IColumn
    {
        string UniqueID { get; }
        bool Visible { get; set; }
        bool Editable { get; set; }
        ValidValues ValidValues { get; }
        BoExpandType ExpandType { get; set; }
        object TitleObject { get; }
        DataBind DataBind { get; }
        Cells Cells { get; }
    }
    public interface IColumns
    {
        int Count { get; }
        Column Item(object Index);
    }

    public class Matrix
    {
        internal readonly Item Owner;
        internal int Rows;
        internal readonly List<int> Selection = new List<int>();
        internal int FocusRow = 1, FocusCol = 1;
        /// <summary>Stand-in attribute NewRow="1" of a client form's matrix (the journal entry's lines): the client keeps one empty row at its end.</summary>
        internal bool KeepsNewRow;
        internal Matrix(Item it) { Owner = it; Columns = new Columns(this); CommonSetting = new CommonSetting(this); }

        internal Form Form { get { return Owner.Owner; } }
        public Columns Columns { get; }
        public CommonSetting CommonSetting { get; }
        public int RowCount { get { return Rows; } }
        public int VisualRowCount { get { return Rows; } }
        public BoMatrixSelect SelectionMode { get; set; } = BoMatrixSelect.ms_Auto;
        public string Layout { get; set; } = "";

        /// <summary>
        /// AutoResizeColumns does nothing in this stub, so column widths stay as they are; in the
        /// client it fits each column's width to its contents.
        /// </summary>
        public void AutoResizeColumns() { }
        public void Clear() { Rows = 0; foreach (Column c in Columns.List) c.Values.Clear(); Selection.Clear(); }

        public void AddRow(int RowCount = 1, int Position = -1)
        {
            int at = Position < 0 || Position > Rows ? Rows : Position;
            for (int n = 0; n < RowCount; n++)
            {
                foreach (Column c in Columns.List) c.Values.Insert(at, c.FromUds() ?? "");
                Rows++;
                at++;
            }
        }
        public void DeleteRow(int lRow)
        {
            CheckRow(lRow);
            foreach (Column c in Columns.List) c.Values.RemoveAt(lRow - 1);
            Rows--;
            Selection.Remove(lRow);
            for (int i = 0; i < Selection.Count; i++) if (Selection[i] > lRow) Selection[i]--;
        }
        internal void CheckRow(int row)
        {
            if (row < 1 || row > Rows) throw new IndexOutOfRangeException("Matrix - row " + row + " out of range (rows " + Rows + ") [" + Owner.UniqueID + "]");
        }

        /// <summary>Copies a matrix row into the bound data sources (user data sources; DB data sources at their Offset).</summary>
        public void GetLineData(int lRow)
        {
            CheckRow(lRow);
            foreach (Column c in Columns.List) c.ToSource(c.Values[lRow - 1]);
        }
        /// <summary>Copies the bound data sources (user data sources; DB data sources at their Offset) into a matrix row; a changed value puts a form in OK mode into update mode.</summary>
        public void SetLineData(int lRow)
        {
            CheckRow(lRow);
            bool changed = false;
            foreach (Column c in Columns.List) { string v = c.FromSource(); if (v != null) { changed |= c.AffectsFormMode && c.Values[lRow - 1] != v; c.Values[lRow - 1] = v; } }
            if (changed && Form.Mode == BoFormMode.fm_OK_MODE) Form.Mode = BoFormMode.fm_UPDATE_MODE;
        }
        /// <summary>Rows from the DB data sources the columns are bound to (one row per record).</summary>
        public void LoadFromDataSource()
        {
            var tables = Columns.List.Where(c => c.DataBind.DataBound && c.DataBind.TableName != "").Select(c => Form.DataSources.DBDataSources.Find(c.DataBind.TableName)).Where(d => d != null).Distinct().ToList();
            if (tables.Count == 0) return;
            int n = tables.Max(d => d.Size);
            var keep = Columns.List.ToDictionary(c => c, c => c.Values.ToList());
            Rows = n;
            foreach (Column c in Columns.List)
            {
                c.Values.Clear();
                var d = c.DataBind.DataBound && c.DataBind.TableName != "" ? Form.DataSources.DBDataSources.Find(c.DataBind.TableName) : null;
                for (int r = 0; r < n; r++)
                    c.Values.Add(d != null ? (r < d.Size ? d.GetValue(c.DataBind.Alias, r) : "") : (c.FromUds() ?? (r < keep[c].Count ? keep[c][r] : "")));
            }
            Selection.Clear();
        }
        public void LoadFromDataSourceEx(bool bRefreshDataSource = true) { LoadFromDataSource(); }
        /// <summary>Writes the rows into the DB data sources the columns are bound to (one record per row).</summary>
        public void FlushToDataSource()
        {
            foreach (Column c in Columns.List.Where(c => c.DataBind.DataBound && c.DataBind.TableName != ""))
            {
                var d = Form.DataSources.DBDataSources.Find(c.DataBind.TableName);
                if (d == null) continue;
                while (d.Size < Rows) d.InsertRecord(d.Size);
                while (d.Size > Rows) d.RemoveRecord(d.Size - 1);
                for (int r = 0; r < Rows; r++) d.SetValue(c.DataBind.Alias, r, c.Values[r]);
            }
        }

        public void SelectRow(int Row, bool Select, bool MultiSelect)
        {
            CheckRow(Row);
            if (!Select) { Selection.Remove(Row); return; }
            if (!MultiSelect || SelectionMode == BoMatrixSelect.ms_Single) Selection.Clear();
            if (!Selection.Contains(Row)) Selection.Add(Row);
        }
        public bool IsRowSelected(int Row) { return Selection.Contains(Row); }
        public void ClearSelections() { Selection.Clear(); }
        /// <summary>The next selected row after FirstRow (0: the first), or -1.</summary>
        public int GetNextSelectedRow(int FirstRow = 0, BoOrderType Order = BoOrderType.ot_SelectionOrder)
        {
            var list = Order == BoOrderType.ot_RowOrder ? Selection.OrderBy(x => x).ToList() : Selection.ToList();
            if (FirstRow <= 0) return list.Count > 0 ? list[0] : -1;
            if (Order == BoOrderType.ot_RowOrder) { foreach (int r in list) if (r > FirstRow) return r; return -1; }
            int i = list.IndexOf(FirstRow);
            return i >= 0 && i + 1 < list.Count ? list[i + 1] : -1;
        }
        public CellPosition GetCellFocus() { return new CellPosition(FocusRow, FocusCol); }
        public void SetCellFocus(int Row, int ColumnIndex) { FocusRow = Row; FocusCol = ColumnIndex; Form.FocusTo(Owner.UniqueID); }
        public void SetCellWithoutValidation(int RowNumber, string ColumnUID, string Value)
        {
            CheckRow(RowNumber);
            Columns.Item(ColumnUID).Values[RowNumber - 1] = Value ?? "";
        }
    }

    public class CellPosition
    {
        internal CellPosition(int row, int col) { rowIndex = row; ColumnIndex = col; }
        public int rowIndex { get; }
        public int ColumnIndex { get; }
    }

    public class CommonSetting
    {
        private readonly Matrix _m;
        internal readonly Dictionary<long, int> FontColor = new Dictionary<long, int>();
        internal readonly Dictionary<long, bool> Editable = new Dictionary<long, bool>();
        internal CommonSetting(Matrix m) { _m = m; }
        private static long K(int row, int col) { return ((long)row << 20) + col; }
        public void SetRowEditable(int Row, bool Editable) { for (int c = 1; c <= _m.Columns.Count; c++) this.Editable[K(Row, c)] = Editable; }
        public void SetCellEditable(int Row, int Column, bool Editable) { this.Editable[K(Row, Column)] = Editable; }
        public bool GetCellEditable(int Row, int Column) { return !Editable.TryGetValue(K(Row, Column), out bool e) || e; }
        public void SetCellFontColor(int Row, int Column, int Color) { FontColor[K(Row, Column)] = Color; }
        public int GetCellFontColor(int Row, int Column) { return FontColor.TryGetValue(K(Row, Column), out int c) ? c : 0; }
        public void SetRowFontColor(int Row, int Color) { for (int c = 1; c <= _m.Columns.Count; c++) FontColor[K(Row, c)] = Color; }
        /// <summary>
        /// This and SetCellBackColor below store nothing in this stub, so a back color set here has
        /// no effect and cannot be read back; in the client they paint the row or cell background.
        /// </summary>
        public void SetRowBackColor(int Row, int Color) { }
        public void SetCellBackColor(int Row, int Column, int Color) { }
    }

    public class Columns : IColumns, IEnumerable
    {
        private readonly Matrix _m;
        internal readonly List<Column> List = new List<Column>();
        internal Columns(Matrix m) { _m = m; }
        public int Count { get { return List.Count; } }
        public IEnumerator GetEnumerator() { return List.ToArray().GetEnumerator(); }
        public Column Item(object Index)
        {
            if (Index is string s) return List.FirstOrDefault(c => c.UniqueID == s) ?? throw new InvalidOperationException("Column - not found [" + s + "] in matrix " + _m.Owner.UniqueID);
            int i = Convert.ToInt32(Index);
            if (i < 0 || i >= List.Count) throw new IndexOutOfRangeException("Column index out of range: " + i + " in matrix " + _m.Owner.UniqueID);
            return List[i];
        }
        public Column Add(string UniqueID, BoFormItemTypes Type)
        {
            var c = new Column(_m, UniqueID, Type);
            for (int r = 0; r < _m.Rows; r++) c.Values.Add("");
            List.Add(c);
            return c;
        }
    }

    public class Column : IColumn, IHost
    {
        internal readonly Matrix M;
        internal readonly List<string> Values = new List<string>();
        internal readonly HostProps P = new HostProps();
        private LinkedButton _ext;
        internal Column(Matrix m, string uid, BoFormItemTypes type)
        {
            M = m; UniqueID = uid; Type = type; DataBind = new DataBind(); ValidValues = new ValidValues(() => m.Form.App);
            TitleObject = new ColumnTitle(this); Cells = new Cells(this);
        }
        public string UniqueID { get; }
        public BoFormItemTypes Type { get; }
        public DataBind DataBind { get; }
        public ValidValues ValidValues { get; }
        public Cells Cells { get; }
        public bool Editable { get; set; } = true;
        public bool Visible { get; set; } = true;
        public int Width { get; set; } = 60;
        public string Description { get; set; } = "";
        public string Title { get { return TitleObject.Caption; } set { TitleObject.Caption = value; } }
        public ColumnTitle TitleObject { get; }
        object IColumn.TitleObject { get { return TitleObject; } }
        public string ChooseFromListUID { get { return P.CflUid; } set { P.CflUid = value ?? ""; } }
        public string ChooseFromListAlias { get { return P.CflAlias; } set { P.CflAlias = value ?? ""; } }
        public BoExpandType ExpandType { get { return P.ExpandType; } set { P.ExpandType = value; } }
        public bool DisplayDesc { get; set; }
        public bool RightJustified { get; set; }
        public bool AffectsFormMode { get; set; } = true;
        public int BackColor { get; set; } = -1;
        public int ForeColor { get; set; } = -1;
        public string ValOn { get { return P.ValOn; } set { P.ValOn = value ?? ""; } }
        public string ValOff { get { return P.ValOff; } set { P.ValOff = value ?? ""; } }
        /// <summary>For a linked-button column: the arrow (LinkedButton) of its cells.</summary>
        public object ExtendedObject { get { return _ext ?? (_ext = new LinkedButton(this)); } }

        internal int Index { get { return M.Columns.List.IndexOf(this); } }
        internal string Cell(int row)
        {
            M.CheckRow(row);
            if ((UniqueID == "#" || UniqueID == "V_-1" || UniqueID == "0") && Type != BoFormItemTypes.it_CHECK_BOX && !DataBind.DataBound && Values[row - 1] == "") return row.ToString(CultureInfo.InvariantCulture);
            return Values[row - 1];
        }
        internal string FromUds()
        {
            if (!DataBind.DataBound || DataBind.TableName != "") return null;
            return M.Form.DataSources.UserDataSources.Find(DataBind.Alias)?.ValueEx;
        }
        internal string FromSource()
        {
            if (!DataBind.DataBound) return null;
            if (DataBind.TableName == "") return FromUds();
            var d = M.Form.DataSources.DBDataSources.Find(DataBind.TableName);
            if (d == null || d.Size == 0) return null;
            return d.GetValue(DataBind.Alias, Math.Min(Math.Max(d.Offset, 0), d.Size - 1));
        }
        internal void ToSource(string v)
        {
            if (!DataBind.DataBound) return;
            if (DataBind.TableName == "") { var u = M.Form.DataSources.UserDataSources.Find(DataBind.Alias); if (u != null) u.ValueEx = v; return; }
            var d = M.Form.DataSources.DBDataSources.Find(DataBind.TableName);
            if (d == null) return;
            while (d.Size <= d.Offset) d.InsertRecord(d.Size);
            d.SetValue(DataBind.Alias, Math.Max(d.Offset, 0), v);
        }
        internal BoDataType DataType
        {
            get
            {
                if (!DataBind.DataBound) return BoDataType.dt_SHORT_TEXT;
                if (DataBind.TableName == "") { var u = M.Form.DataSources.UserDataSources.Find(DataBind.Alias); return u != null ? u.DataType : BoDataType.dt_SHORT_TEXT; }
                var fl = M.Form.DataSources.DBDataSources.Find(DataBind.TableName)?.Fields.Find(DataBind.Alias);
                return fl == null ? BoDataType.dt_SHORT_TEXT : Fmt.FromField(fl.Type);
            }
        }

        #region IHost (the column itself, used by ExtendedObject)
        Form IHost.Form { get { return M.Form; } }
        string IHost.ItemUID { get { return M.Owner.UniqueID; } }
        string IHost.ColUID { get { return UniqueID; } }
        int IHost.Row { get { return -1; } }
        string IHost.Raw { get { return ""; } set { } }
        DataBind IHost.DataBind { get { return DataBind; } }
        ValidValues IHost.ValidValues { get { return ValidValues; } }
        BoDataType IHost.DataType { get { return DataType; } }
        HostProps IHost.P { get { return P; } }
        bool IHost.AffectsFormMode { get { return AffectsFormMode; } }
        #endregion
    }

    public class ColumnTitle : IColumnTitle
    {
        private readonly Column _c;
        internal ColumnTitle(Column c) { _c = c; }
        public string Caption { get; set; } = "";
        public bool Sortable { get; set; }
        /// <summary>Sorts the matrix rows by this column (numbers and yyyyMMdd dates compare as such).</summary>
        public void Sort(BoGridSortType SortType)
        {
            if (_c == null) return;
            var m = _c.M;
            var order = Enumerable.Range(0, m.Rows).ToList();
            Comparison<int> cmp = (a, b) =>
            {
                string x = _c.Values[a], y = _c.Values[b];
                int r = double.TryParse(x, NumberStyles.Float, Fmt.Inv, out double dx) && double.TryParse(y, NumberStyles.Float, Fmt.Inv, out double dy)
                    ? dx.CompareTo(dy) : string.CompareOrdinal(x, y);
                return SortType == BoGridSortType.gst_Descending ? -r : r;
            };
            order = order.OrderBy(i => i, Comparer<int>.Create(cmp)).ToList();
            foreach (Column c in m.Columns.List)
            {
                var copy = c.Values.ToList();
                for (int i = 0; i < order.Count; i++) c.Values[i] = copy[order[i]];
            }
            m.Selection.Clear();
        }
    }

    public class Cells : IEnumerable
    {
        private readonly Column _c;
        internal Cells(Column c) { _c = c; }
        public int Count { get { return _c.M.Rows; } }
        public Cell Item(object Index) { int r = Convert.ToInt32(Index); _c.M.CheckRow(r); return new Cell(_c, r); }
        public IEnumerator GetEnumerator() { return Enumerable.Range(1, _c.M.Rows).Select(r => new Cell(_c, r)).ToList().GetEnumerator(); }
    }

    /// <summary>One cell of a matrix column; its Specific is the column's control type standing on the cell.</summary>
    public class Cell : IHost
    {
        private readonly Column _c;
        private readonly int _row;
        internal Cell(Column c, int row) { _c = c; _row = row; }
        /// <summary>A value entered in the last row of a matrix that keeps an empty row at its end: the client adds the next empty row.</summary>
        internal void NewRowAfterLast()
        {
            if (_c.M.KeepsNewRow && _row == _c.M.RowCount && _c.Cell(_row) != "") _c.M.AddRow(1, -1);
        }
        public object Specific
        {
            get
            {
                var t = _c.Type == BoFormItemTypes.it_LINKED_BUTTON ? BoFormItemTypes.it_EDIT : _c.Type;
                return Controls.Create(t, this, false);
            }
        }
        /// <summary>Plays a click on the cell (et_CLICK and et_ITEM_PRESSED, editable check-box cells toggle between et_CLICK's before and after; ct_Double et_DOUBLE_CLICK;
        /// ct_Linked et_MATRIX_LINK_PRESSED).</summary>
        public void Click(BoCellClickType ClickType = BoCellClickType.ct_Regular, int Modifiers = 0)
        {
            Form f = _c.M.Form; var app = f.App; string item = _c.M.Owner.UniqueID;
            _c.M.FocusRow = _row; _c.M.FocusCol = _c.Index;
            f.FocusTo(item);
            BoEventTypes t = ClickType == BoCellClickType.ct_Double ? BoEventTypes.et_DOUBLE_CLICK : ClickType == BoCellClickType.ct_Linked ? BoEventTypes.et_MATRIX_LINK_PRESSED : BoEventTypes.et_CLICK;
            if (!app.RaiseItem(f, t, true, item, _c.UniqueID, _row)) return;
            if (t == BoEventTypes.et_DOUBLE_CLICK && ClientMenus.FormOfDoubleClick.ContainsKey(f.TypeEx + "|" + item)) ClientActions.RowRecord(f, _row);
            if (t == BoEventTypes.et_CLICK && _c.M.SelectionMode != BoMatrixSelect.ms_None && (_c.UniqueID == "#" || _c.UniqueID == "V_-1" || _c.UniqueID == "0"))
                _c.M.SelectRow(_row, true, Modifiers != 0);
            // an editable check-box cell takes its new value after et_CLICK (before), as et_CLICK (after) and et_ITEM_PRESSED read it, and gets the
            // old one back when et_ITEM_PRESSED (before) is cancelled; any cell raises et_ITEM_PRESSED
            IHost h = this; string was = h.Raw; BoFormMode mode = f.Mode;
            if (t == BoEventTypes.et_CLICK && _c.Type == BoFormItemTypes.it_CHECK_BOX && _c.Editable) { var cb = (CheckBox)Specific; cb.Checked = !cb.Checked; }
            bool changed = h.Raw != was;
            app.RaiseItem(f, t, false, item, _c.UniqueID, _row);
            if (t == BoEventTypes.et_MATRIX_LINK_PRESSED) { ClientActions.OpenLinked(app, _c.P.LinkedObject, _c.Cell(_row)); return; }
            if (t == BoEventTypes.et_DOUBLE_CLICK && ClientMenus.FormOfDoubleClick.TryGetValue(f.TypeEx + "|" + item, out string next)) { ClientForms.Open(app, next); return; }
            if (t == BoEventTypes.et_DOUBLE_CLICK && ClientChooseFromList.Pick(f, new[] { _row })) return;
            if (t == BoEventTypes.et_CLICK)
            {
                if (!app.RaiseItem(f, BoEventTypes.et_ITEM_PRESSED, true, item, _c.UniqueID, _row, changed))
                {
                    if (changed) { h.Raw = was; f.Mode = mode; }
                    return;
                }
                app.RaiseItem(f, BoEventTypes.et_ITEM_PRESSED, false, item, _c.UniqueID, _row, changed);
            }
        }
        Form IHost.Form { get { return _c.M.Form; } }
        string IHost.ItemUID { get { return _c.M.Owner.UniqueID; } }
        string IHost.ColUID { get { return _c.UniqueID; } }
        int IHost.Row { get { return _row; } }
        string IHost.Raw { get { return _c.Cell(_row); } set { _c.M.CheckRow(_row); _c.Values[_row - 1] = Fmt.Norm(_c.DataType, value ?? ""); } }
        DataBind IHost.DataBind { get { return _c.DataBind; } }
        ValidValues IHost.ValidValues { get { return _c.ValidValues; } }
        BoDataType IHost.DataType { get { return _c.DataType; } }
        HostProps IHost.P { get { return _c.P; } }
        bool IHost.AffectsFormMode { get { return _c.AffectsFormMode; } }
    }

    public class Grid
    {
        internal readonly Item Owner;
        private DataTable _t;
        internal Grid(Item it) { Owner = it; Columns = new GridColumns(this); }
        public GridColumns Columns { get; }
        public DataTable DataTable { get { return _t; } set { _t = value; Columns.List.Clear(); } }
        public int RowCount { get { return _t == null ? 0 : _t.Rows.Count; } }
        public bool CollapseLevel { get; set; }
        /// <summary>
        /// AutoResizeColumns does nothing in this stub, so grid column widths stay as they are; in
        /// the client it fits each column's width to its contents.
        /// </summary>
        public void AutoResizeColumns() { }
    }

    public class GridColumns : IEnumerable
    {
        private readonly Grid _g;
        internal readonly List<GridColumn> List = new List<GridColumn>();
        internal GridColumns(Grid g) { _g = g; }
        public int Count { get { return _g.DataTable == null ? 0 : _g.DataTable.Columns.Count; } }
        public IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return Item(i); }
        public GridColumn Item(object Index)
        {
            if (_g.DataTable == null) throw new InvalidOperationException("Grid has no data table [" + _g.Owner.UniqueID + "]");
            string name = _g.DataTable.Columns.Item(Index).Name;
            var c = List.FirstOrDefault(x => x.UniqueID == name);
            if (c == null) { c = new GridColumn(name); List.Add(c); }
            return c;
        }
    }

    public class GridColumn
    {
        internal GridColumn(string uid) { UniqueID = uid; TitleObject = new ColumnTitle(null) { Caption = uid }; }
        public string UniqueID { get; }
        public BoGridColumnType Type { get; set; } = BoGridColumnType.gct_EditText;
        public bool AffectsFormMode { get; set; } = true;
        public bool Editable { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool RightJustified { get; set; }
        public int ForeColor { get; set; } = -1;
        public int BackColor { get; set; } = -1;
        public int Width { get; set; } = 60;
        public string Description { get; set; } = "";
        public ColumnTitle TitleObject { get; }
    }
}

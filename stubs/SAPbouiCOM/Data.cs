// Stand-in for the ERP client's UI API (namespace SAPbouiCOM): a form's data sources (user, DB, data tables), data binding,
// valid values, conditions and choose-from-lists. DB data sources and data tables read the company database through the DI stand-in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using SD = System.Data;

namespace SAPbouiCOM
{
    /// <summary>
    /// Imitates the client UI API's form data layer. User data sources hold one normalized string
    /// each. DB data sources and data tables are filled by running SQL through the company's DI
    /// object, and the Fmt helpers turn database values and typed input into the text form kept
    /// internally (dates as yyyyMMdd, numbers with a point as decimal separator). Conditions become
    /// a WHERE clause appended to a SELECT * on the data source's table, and choose-from-lists keep
    /// a condition set that GetConditions hands out as a copy.
    /// </summary>
    internal static class Fmt
    {
        internal static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        internal static bool IsNumber(BoDataType t) { return t != BoDataType.dt_DATE && t != BoDataType.dt_LONG_TEXT && t != BoDataType.dt_SHORT_TEXT; }
        static readonly string[] s_dates = { "yyyyMMdd", "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss", "dd.MM.yyyy", "d.M.yyyy", "dd.MM.yy", "yyyy-MM-ddTHH:mm:ss", "MM/dd/yyyy HH:mm:ss", "MM/dd/yyyy" };
        /// <summary>A value as the client holds it internally: dates yyyyMMdd, numbers with invariant decimals.</summary>
        internal static string FromDb(object v)
        {
            if (v == null || v is DBNull) return "";
            if (v is DateTime d) return d.ToString("yyyyMMdd", Inv);
            if (v is double db) return db.ToString("0.0#####", Inv);
            if (v is decimal dc) return dc.ToString("0.0#####", Inv);
            if (v is float f) return ((double)f).ToString("0.0#####", Inv);
            if (v is IFormattable fo) return fo.ToString(null, Inv);
            return Convert.ToString(v, Inv);
        }
        internal static string NormDate(string s)
        {
            if (string.IsNullOrWhiteSpace(s)) return "";
            s = s.Trim();
            if (DateTime.TryParseExact(s, s_dates, Inv, DateTimeStyles.None, out DateTime d)) return d.ToString("yyyyMMdd", Inv);
            if (DateTime.TryParse(s, Inv, DateTimeStyles.None, out d)) return d.ToString("yyyyMMdd", Inv);
            return s;
        }
        internal static string NormNumber(string s)
        {
            if (string.IsNullOrWhiteSpace(s)) return "0";
            string t = s.Trim().Replace(" ", "");
            if (t.IndexOf(',') >= 0 && t.IndexOf('.') < 0) t = t.Replace(',', '.');
            if (double.TryParse(t, NumberStyles.Float, Inv, out double d)) return t;
            return s;
        }
        /// <summary>A number as the client shows or a user types it (either decimal separator); 0 when it is none.</summary>
        internal static double Num(string s)
        {
            return double.TryParse(NormNumber(s), NumberStyles.Float, Inv, out double d) ? d : 0;
        }
        internal static string Norm(BoDataType t, string s)
        {
            if (s == null) s = "";
            if (t == BoDataType.dt_DATE) return NormDate(s);
            if (IsNumber(t)) return NormNumber(s);
            return s;
        }
        internal static BoDataType FromField(BoFieldsType t)
        {
            switch (t)
            {
                case BoFieldsType.ft_Date: return BoDataType.dt_DATE;
                case BoFieldsType.ft_Float: return BoDataType.dt_SUM;
                case BoFieldsType.ft_Integer: case BoFieldsType.ft_ShortNumber: return BoDataType.dt_LONG_NUMBER;
                case BoFieldsType.ft_Text: return BoDataType.dt_LONG_TEXT;
                default: return BoDataType.dt_SHORT_TEXT;
            }
        }
        internal static BoFieldsType FieldType(Type t)
        {
            if (t == typeof(DateTime)) return BoFieldsType.ft_Date;
            if (t == typeof(double) || t == typeof(decimal) || t == typeof(float)) return BoFieldsType.ft_Float;
            if (t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(byte)) return BoFieldsType.ft_Integer;
            return BoFieldsType.ft_AlphaNumeric;
        }
        internal static string Quote(string s) { return "'" + (s ?? "").Replace("'", "''") + "'"; }
        /// <summary>A table or column name in brackets (user tables start with '@').</summary>
        internal static string N(string name) { return name.StartsWith("[") ? name : "[" + name + "]"; }
    }

    public class DataSource
    {
        internal DataSource(Form f) { UserDataSources = new UserDataSources(f); DBDataSources = new DBDataSources(f); DataTables = new DataTables(f); }
        public UserDataSources UserDataSources { get; }
        public DBDataSources DBDataSources { get; }
        public DataTables DataTables { get; }
    }

    public class UserDataSources : IEnumerable
    {
        private readonly Form _f;
        internal readonly List<UserDataSource> List = new List<UserDataSource>();
        internal UserDataSources(Form f) { _f = f; }
        public int Count { get { return List.Count; } }
        public IEnumerator GetEnumerator() { return List.ToArray().GetEnumerator(); }
        public UserDataSource Item(object Index)
        {
            if (Index is string s)
            {
                var u = Find(s);
                if (u == null) throw new InvalidOperationException("Data Source - not found [" + s + "] on form " + _f.UniqueID);
                return u;
            }
            return List[Convert.ToInt32(Index)];
        }
        internal UserDataSource Find(string uid) { return List.FirstOrDefault(u => string.Equals(u.UID, uid, StringComparison.OrdinalIgnoreCase)); }
        public UserDataSource Add(string UID, BoDataType DataType, int Length = 10)
        {
            if (Find(UID) != null) throw new InvalidOperationException("Data Source - already exists [" + UID + "]");
            var u = new UserDataSource(UID, DataType, Length);
            List.Add(u);
            return u;
        }
    }

    public class UserDataSource
    {
        private string _v;
        internal UserDataSource(string uid, BoDataType t, int len) { UID = uid; DataType = t; Length = len; _v = Fmt.IsNumber(t) ? "0" : ""; }
        public string UID { get; }
        public BoDataType DataType { get; }
        public int Length { get; }
        public string ValueEx
        {
            get { return _v; }
            set
            {
                string v = Fmt.Norm(DataType, value);
                if ((DataType == BoDataType.dt_SHORT_TEXT) && Length > 0 && v.Length > Length) v = v.Substring(0, Length);
                _v = v;
            }
        }
        public string Value { get { return _v; } set { ValueEx = value; } }
    }

    public class DBDataSources : IEnumerable
    {
        private readonly Form _f;
        internal readonly List<DBDataSource> List = new List<DBDataSource>();
        internal DBDataSources(Form f) { _f = f; }
        public int Count { get { return List.Count; } }
        public IEnumerator GetEnumerator() { return List.ToArray().GetEnumerator(); }
        public DBDataSource Item(object Index)
        {
            if (Index is string s)
            {
                var d = Find(s);
                if (d == null) throw new InvalidOperationException("Data Source - not found [" + s + "] on form " + _f.UniqueID);
                return d;
            }
            return List[Convert.ToInt32(Index)];
        }
        internal DBDataSource Find(string table) { return List.FirstOrDefault(u => string.Equals(u.TableName, table, StringComparison.OrdinalIgnoreCase)); }
        public DBDataSource Add(string TableName)
        {
            var d = Find(TableName);
            if (d != null) return d;
            d = new DBDataSource(_f, TableName);
            List.Add(d);
            return d;
        }
    }

    /// <summary>Records of one table of the company database; values are held as strings in the client's internal format.</summary>
    public class DBDataSource
    {
        private readonly Form _f;
        private Fields _fields;
        internal readonly List<Dictionary<string, string>> Records = new List<Dictionary<string, string>>();
        internal DBDataSource(Form f, string table) { _f = f; TableName = table; Records.Add(NewRecord()); }

        public string TableName { get; }
        public int Offset { get; set; }
        public int Size { get { return Records.Count; } }
        public Fields Fields
        {
            get
            {
                if (_fields == null)
                {
                    var t = _f.App.Company.DI.ExecuteTable("SELECT * FROM " + Fmt.N(TableName) + " WHERE 1=0");
                    _fields = new Fields(t.Columns.Cast<SD.DataColumn>().Select(c => new Field(c.ColumnName, Fmt.FieldType(c.DataType))));
                }
                return _fields;
            }
        }
        private Dictionary<string, string> NewRecord() { return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase); }
        private string Alias(object Index)
        {
            if (Index is string s) return s;
            return Fields.Item(Index).Name;
        }
        private void Check(int r)
        {
            if (r < 0 || r >= Records.Count) throw new IndexOutOfRangeException("Data Source - record " + r + " out of range (size " + Records.Count + ") [" + TableName + "]");
        }

        public string GetValue(object Index, int RecordNumber)
        {
            Check(RecordNumber);
            string a = Alias(Index);
            if (Records[RecordNumber].TryGetValue(a, out string v)) return v;
            if (!Fields.Has(a)) throw new InvalidOperationException("Data Source - alias not found [" + TableName + "." + a + "]");
            return "";
        }
        public void SetValue(object Index, int RecordNumber, string Value)
        {
            Check(RecordNumber);
            string a = Alias(Index);
            var f = Fields.Find(a);
            if (f == null) throw new InvalidOperationException("Data Source - alias not found [" + TableName + "." + a + "]");
            Records[RecordNumber][a] = Fmt.Norm(Fmt.FromField(f.Type), Value);
        }
        public void Clear() { Records.Clear(); Offset = 0; }
        public void InsertRecord(int RecordNumber)
        {
            if (RecordNumber < 0 || RecordNumber > Records.Count) RecordNumber = Records.Count;
            Records.Insert(RecordNumber, NewRecord());
        }
        public void RemoveRecord(int RecordNumber) { Check(RecordNumber); Records.RemoveAt(RecordNumber); }

        public void Query(Conditions pConditions = null)
        {
            string sql = "SELECT * FROM " + Fmt.N(TableName) + (pConditions == null ? "" : pConditions.ToWhere());
            Load(_f.App.Company.DI.ExecuteTable(sql));
        }
        internal void Load(SD.DataTable t)
        {
            Records.Clear(); Offset = 0;
            foreach (SD.DataRow r in t.Rows)
            {
                var rec = NewRecord();
                foreach (SD.DataColumn c in t.Columns) rec[c.ColumnName] = Fmt.FromDb(r[c]);
                Records.Add(rec);
            }
        }
    }

    public class Fields : IEnumerable
    {
        private readonly List<Field> _list;
        internal Fields(IEnumerable<Field> f) { _list = f.ToList(); }
        public int Count { get { return _list.Count; } }
        public IEnumerator GetEnumerator() { return _list.GetEnumerator(); }
        internal Field Find(string n) { return _list.FirstOrDefault(x => string.Equals(x.Name, n, StringComparison.OrdinalIgnoreCase)); }
        internal bool Has(string n) { return Find(n) != null; }
        public Field Item(object Index)
        {
            if (Index is string s) return Find(s) ?? throw new InvalidOperationException("Field not found [" + s + "]");
            return _list[Convert.ToInt32(Index)];
        }
    }

    public class Field
    {
        internal Field(string n, BoFieldsType t) { Name = n; Type = t; }
        public string Name { get; }
        public BoFieldsType Type { get; }
        /// <summary>
        /// In this stub every alphanumeric field reports a fixed size of 254 and every other field
        /// 0, whereas the client reports the size the field is defined with in the database.
        /// </summary>
        public int Size { get { return Type == BoFieldsType.ft_AlphaNumeric ? 254 : 0; } }
    }

    public class DataTables : IEnumerable
    {
        private readonly Form _f;
        private readonly List<DataTable> _list = new List<DataTable>();
        internal DataTables(Form f) { _f = f; }
        public int Count { get { return _list.Count; } }
        public IEnumerator GetEnumerator() { return _list.GetEnumerator(); }
        public DataTable Add(string UID) { var t = new DataTable(_f?.App, UID); _list.Add(t); return t; }
        public DataTable Item(object Index)
        {
            if (Index is string s) return _list.FirstOrDefault(t => t.UniqueID == s) ?? throw new InvalidOperationException("DataTable not found [" + s + "]");
            return _list[Convert.ToInt32(Index)];
        }
    }

    /// <summary>The client's data table (rows and typed columns), filled by ExecuteQuery from the company database.</summary>
    public class DataTable
    {
        private readonly Application _app;
        internal SD.DataTable T = new SD.DataTable();
        internal DataTable(Application app, string uid) { _app = app; UniqueID = uid; }
        /// <summary>Stand-in hook: a data table built from a System.Data table (for example the rows a choose-from-list returns).</summary>
        public static DataTable FromTable(string UniqueID, SD.DataTable rows) { return new DataTable(null, UniqueID) { T = rows }; }
        public string UniqueID { get; }
        public DataColumns Columns { get { return new DataColumns(this); } }
        public DataRows Rows { get { return new DataRows(this); } }
        public bool IsEmpty { get { return T.Rows.Count == 0; } }
        public void ExecuteQuery(string Query) { T = _app.Company.DI.ExecuteTable(Query); }
        private SD.DataColumn Col(object c)
        {
            if (c is string s) return T.Columns[s] ?? throw new InvalidOperationException("DataTable column not found [" + s + "]");
            return T.Columns[Convert.ToInt32(c)];
        }
        public object GetValue(object Column, int rowIndex)
        {
            object v = T.Rows[rowIndex][Col(Column)];
            if (v is DBNull) { var dc = Col(Column); return dc.DataType == typeof(string) ? "" : (object)(dc.DataType == typeof(DateTime) ? (object)DateTime.MinValue : 0); }
            return v;
        }
        public void SetValue(object Column, int rowIndex, object Value)
        {
            var c = Col(Column);
            T.Rows[rowIndex][c] = Value == null ? DBNull.Value : Convert.ChangeType(Value, c.DataType, Fmt.Inv);
        }
    }

    public class DataColumns
    {
        private readonly DataTable _t;
        internal DataColumns(DataTable t) { _t = t; }
        public int Count { get { return _t.T.Columns.Count; } }
        public DataColumn Item(object Index)
        {
            var c = Index is string s ? _t.T.Columns[s] : _t.T.Columns[Convert.ToInt32(Index)];
            if (c == null) throw new InvalidOperationException("DataTable column not found [" + Index + "]");
            return new DataColumn(c);
        }
        /// <summary>
        /// MaxLength is ignored in this stub, so an alphanumeric column gets no length limit; in
        /// the client it sets the maximum length of that column.
        /// </summary>
        public DataColumn Add(string UID, BoFieldsType ColFieldType, int MaxLength = 0)
        {
            Type t = ColFieldType == BoFieldsType.ft_Date ? typeof(DateTime) : ColFieldType == BoFieldsType.ft_Float ? typeof(double)
                : ColFieldType == BoFieldsType.ft_Integer || ColFieldType == BoFieldsType.ft_ShortNumber ? typeof(int) : typeof(string);
            return new DataColumn(_t.T.Columns.Add(UID, t));
        }
    }

    public class DataColumn
    {
        private readonly SD.DataColumn _c;
        internal DataColumn(SD.DataColumn c) { _c = c; }
        public string Name { get { return _c.ColumnName; } }
        public BoFieldsType Type { get { return Fmt.FieldType(_c.DataType); } }
    }

    public class DataRows
    {
        private readonly DataTable _t;
        internal DataRows(DataTable t) { _t = t; }
        public int Count { get { return _t.T.Rows.Count; } }
        public void Add(int Count = 1) { for (int i = 0; i < Count; i++) _t.T.Rows.Add(_t.T.NewRow()); }
        public void Remove(int RowIndex) { _t.T.Rows.RemoveAt(RowIndex); }
        public void Clear() { _t.T.Rows.Clear(); }
    }

    /// <summary>Binding of an item or a matrix column to a user data source (table "") or a DB data source (table, alias).</summary>
    public class DataBind
    {
        public bool DataBound { get; private set; }
        public string TableName { get; private set; } = "";
        public string Alias { get; private set; } = "";
        public void SetBound(bool bBound, string TableName = "", string Alias = "")
        {
            DataBound = bBound; this.TableName = bBound ? TableName ?? "" : ""; this.Alias = bBound ? Alias ?? "" : "";
        }
    }

    public class ValidValue
    {
        internal ValidValue(string v, string d) { Value = v; Description = d; }
        public string Value { get; }
        public string Description { get; }
    }

    public class ValidValues : IEnumerable
    {
        internal readonly List<ValidValue> List = new List<ValidValue>();
        private readonly Func<Application> _app;
        internal ValidValues(Func<Application> app) { _app = app; }
        public int Count { get { return List.Count; } }
        public IEnumerator GetEnumerator() { return List.ToArray().GetEnumerator(); }
        public ValidValue Item(object Index)
        {
            if (Index is string s) return Find(s, BoSearchKey.psk_ByValue) ?? throw new InvalidOperationException("Valid value not found [" + s + "]");
            return List[Convert.ToInt32(Index)];
        }
        internal ValidValue Find(object key, BoSearchKey how)
        {
            // the client takes a text that is no number as the value, whatever the search key (the add-on selects values so, psk_Index)
            if (how == BoSearchKey.psk_Index && !(key is string t && !int.TryParse(t, out _))) { int i = Convert.ToInt32(key); return i >= 0 && i < List.Count ? List[i] : null; }
            string s = Convert.ToString(key, Fmt.Inv);
            return List.FirstOrDefault(v => (how == BoSearchKey.psk_ByDescription ? v.Description : v.Value) == s)
                ?? List.FirstOrDefault(v => string.Equals((how == BoSearchKey.psk_ByDescription ? v.Description : v.Value).Trim(), s.Trim(), StringComparison.OrdinalIgnoreCase));
        }
        public ValidValue Add(string Value, string Description)
        {
            if (List.Any(v => v.Value == Value)) throw new InvalidOperationException("Valid value already exists [" + Value + "]");
            var vv = new ValidValue(Value, Description ?? "");
            List.Add(vv);
            return vv;
        }
        public void Remove(object Index, BoSearchKey SearchKey = BoSearchKey.psk_ByValue)
        {
            var v = Find(Index, SearchKey);
            if (v == null) throw new InvalidOperationException("Valid value not found [" + Index + "]");
            List.Remove(v);
        }
        /// <summary>Loads the document series (NNM1) of an object: value = series number, description = series name.</summary>
        public void LoadSeries(string ObjectCode, BoSeriesMode Mode)
        {
            var t = _app().Company.DI.ExecuteTable("SELECT Series, SeriesName FROM NNM1 WHERE ObjectCode = " + Fmt.Quote(ObjectCode)
                + (Mode == BoSeriesMode.sf_Add ? " AND (Locked IS NULL OR Locked <> 'Y')" : "") + " ORDER BY Series");
            foreach (SD.DataRow r in t.Rows)
            {
                string v = Fmt.FromDb(r[0]);
                if (!List.Any(x => x.Value == v)) List.Add(new ValidValue(v, Convert.ToString(r[1])));
            }
        }
    }

    public class Condition
    {
        public string Alias { get; set; } = "";
        public BoConditionOperation Operation { get; set; } = BoConditionOperation.co_EQUAL;
        public string CondVal { get; set; } = "";
        public string CondEndVal { get; set; } = "";
        public BoConditionRelationship Relationship { get; set; } = BoConditionRelationship.cr_NONE;
        public int BracketOpenNum { get; set; }
        public int BracketCloseNum { get; set; }
    }

    public class Conditions : IEnumerable
    {
        internal readonly List<Condition> List = new List<Condition>();
        public int Count { get { return List.Count; } }
        public Condition Add() { var c = new Condition(); List.Add(c); return c; }
        public Condition Item(object Index) { return List[Convert.ToInt32(Index)]; }
        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }

        internal string ToWhere()
        {
            if (List.Count == 0) return "";
            var sb = new StringBuilder(" WHERE ");
            for (int i = 0; i < List.Count; i++)
            {
                Condition c = List[i];
                sb.Append(new string('(', Math.Max(0, c.BracketOpenNum)));
                string a = Fmt.N(c.Alias), v = Fmt.Quote(c.CondVal);
                switch (c.Operation)
                {
                    case BoConditionOperation.co_NONE: sb.Append("1=1"); break;
                    case BoConditionOperation.co_EQUAL: sb.Append(a + " = " + v); break;
                    case BoConditionOperation.co_NOT_EQUAL: sb.Append(a + " <> " + v); break;
                    case BoConditionOperation.co_GRATER_THAN: sb.Append(a + " > " + v); break;
                    case BoConditionOperation.co_LESS_THAN: sb.Append(a + " < " + v); break;
                    case BoConditionOperation.co_GRATER_EQUAL: sb.Append(a + " >= " + v); break;
                    case BoConditionOperation.co_LESS_EQUAL: sb.Append(a + " <= " + v); break;
                    case BoConditionOperation.co_CONTAIN: sb.Append(a + " LIKE " + Fmt.Quote("%" + c.CondVal + "%")); break;
                    case BoConditionOperation.co_NOT_CONTAIN: sb.Append(a + " NOT LIKE " + Fmt.Quote("%" + c.CondVal + "%")); break;
                    case BoConditionOperation.co_START: sb.Append(a + " LIKE " + Fmt.Quote(c.CondVal + "%")); break;
                    case BoConditionOperation.co_END: sb.Append(a + " LIKE " + Fmt.Quote("%" + c.CondVal)); break;
                    case BoConditionOperation.co_BETWEEN: sb.Append(a + " BETWEEN " + v + " AND " + Fmt.Quote(c.CondEndVal)); break;
                    case BoConditionOperation.co_NOT_BETWEEN: sb.Append(a + " NOT BETWEEN " + v + " AND " + Fmt.Quote(c.CondEndVal)); break;
                    case BoConditionOperation.co_IS_NULL: sb.Append(a + " IS NULL"); break;
                    case BoConditionOperation.co_NOT_NULL: sb.Append(a + " IS NOT NULL"); break;
                }
                sb.Append(new string(')', Math.Max(0, c.BracketCloseNum)));
                if (i < List.Count - 1) sb.Append(c.Relationship == BoConditionRelationship.cr_OR ? " OR " : " AND ");
            }
            return sb.ToString();
        }
    }

    public class ConditionsClass : Conditions { }

    public class ChooseFromListCreationParams
    {
        public string UniqueID { get; set; } = "";
        public string ObjectType { get; set; } = "";
        public bool MultiSelection { get; set; }
    }

    public class ChooseFromList
    {
        private Conditions _cond = new Conditions();
        internal ChooseFromList(string uid, string type, bool multi) { UniqueID = uid; ObjectType = type; MultiSelection = multi; }
        public string UniqueID { get; }
        public string ObjectType { get; }
        public bool MultiSelection { get; }
        public Conditions GetConditions()
        {
            var c = new Conditions();
            foreach (Condition x in _cond.List)
                c.List.Add(new Condition { Alias = x.Alias, Operation = x.Operation, CondVal = x.CondVal, CondEndVal = x.CondEndVal, Relationship = x.Relationship, BracketOpenNum = x.BracketOpenNum, BracketCloseNum = x.BracketCloseNum });
            return c;
        }
        public void SetConditions(Conditions Conditions) { _cond = Conditions ?? new Conditions(); }
    }

    public class ChooseFromListCollection : IEnumerable
    {
        private readonly List<ChooseFromList> _list = new List<ChooseFromList>();
        public int Count { get { return _list.Count; } }
        public IEnumerator GetEnumerator() { return _list.ToArray().GetEnumerator(); }
        public ChooseFromList Item(object Index)
        {
            if (Index is string s) return _list.FirstOrDefault(c => c.UniqueID == s) ?? throw new InvalidOperationException("Choose from list not found [" + s + "]");
            return _list[Convert.ToInt32(Index)];
        }
        public ChooseFromList Add(ChooseFromListCreationParams CreationParams)
        {
            if (_list.Any(c => c.UniqueID == CreationParams.UniqueID)) throw new InvalidOperationException("Choose from list already exists [" + CreationParams.UniqueID + "]");
            var c = new ChooseFromList(CreationParams.UniqueID, CreationParams.ObjectType, CreationParams.MultiSelection);
            _list.Add(c);
            return c;
        }
    }
}

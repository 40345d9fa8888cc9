// Stand-in for the ERP's DI API server: what the business objects share — a row of a table as a value bag, line collections,
// reading/writing rows, user fields (U_… columns) and the XML form of an object (BOM/BO/<element>/row, DI property names).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;

namespace TorneVoCOM;

/// <summary>One table row: column values by name (DateTime for dates), plus whether anything was set.</summary>
internal sealed class Rec
{
    public readonly Dictionary<string, object> V = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
    public bool Touched, Stored;
    public object this[string col] { get { object v; return V.TryGetValue(col, out v) ? v : null; } set { V[col] = value; Touched = true; } }
    public string S(string col) { return TSqlFunctions.ToText(this[col]) ?? ""; }
    public int I(string col) { object v = this[col]; return v == null || v is string && (string)v == "" ? 0 : Convert.ToInt32(v, CultureInfo.InvariantCulture); }
    public double D(string col) { object v = this[col]; return v == null || v is string && (string)v == "" ? 0 : Convert.ToDouble(v, CultureInfo.InvariantCulture); }
    public DateTime Dt(string col) { return TSqlFunctions.ToDate(this[col]) ?? new DateTime(1899, 12, 30); }
    public BoYesNoEnum YN(string col) { return S(col) == "Y" ? BoYesNoEnum.tYES : BoYesNoEnum.tNO; }
    public void SetYN(string col, BoYesNoEnum v) { this[col] = v == BoYesNoEnum.tYES ? "Y" : "N"; }
}

/// <summary>A DI line collection: one empty line to start with, Add appends and makes the new line current.</summary>
internal class LineSet
{
    public List<Rec> Rows = new List<Rec> { new Rec() };
    public int Cur;
    public Rec R => Rows[Cur];
    public int Count => Rows.Count;
    public void Add() { Rows.Add(new Rec()); Cur = Rows.Count - 1; }
    public void SetCurrentLine(int LineNum)
    {
        if (LineNum < 0 || LineNum >= Rows.Count) throw new COMException("Invalid row " + LineNum, -1);
        Cur = LineNum;
    }
    public void Delete() { if (Rows.Count > 1) { Rows.RemoveAt(Cur); Cur = Math.Min(Cur, Rows.Count - 1); } else Rows[0] = new Rec(); }
    public void Load(List<Rec> rows) { Rows = rows.Count > 0 ? rows : new List<Rec> { new Rec() }; Cur = 0; }
    public IEnumerable<Rec> Filled => Rows.Where(r => r.Touched || r.Stored);
}

internal static class Tbl
{
    public static Exception No([System.Runtime.CompilerServices.CallerMemberName] string member = "") { return new NotSupportedException(member + " is not provided by the DI stand-in"); }

    /// <summary>Columns of a table with their DI type codes.</summary>
    public static Dictionary<string, char> Columns(CompanyClass c, string table)
    {
        Dictionary<string, char> d = new Dictionary<string, char>(StringComparer.OrdinalIgnoreCase);
        foreach (object[] r in c.Db.Exec("PRAGMA table_info(\"" + table.Replace("\"", "\"\"") + "\")").Rows)
        {
            char t = SqlEngine.DeclType((string)r[2]);
            d[(string)r[1]] = t == ' ' ? 'A' : t;
        }
        return d;
    }

    public static bool Exists(CompanyClass c, string table) { return c.Db.Scalar("SELECT 1 FROM sqlite_master WHERE type='table' AND name=@p0 COLLATE NOCASE", null, table) != null; }

    public static string Q(string id) { return "\"" + id.Replace("\"", "\"\"") + "\""; }

    public static List<Rec> Load(CompanyClass c, string table, string where, params object[] args)
    {
        SqlResult r = c.Db.Exec("SELECT * FROM " + Q(table) + " WHERE " + where, args);
        List<Rec> l = new List<Rec>();
        foreach (object[] row in r.Rows)
        {
            Rec x = new Rec { Stored = true };
            for (int i = 0; i < r.Names.Length; i++) x.V[r.Names[i]] = row[i];
            l.Add(x);
        }
        return l;
    }

    public static int Next(CompanyClass c, string table, string col, string where = "1=1", params object[] args)
    {
        return Convert.ToInt32(c.Db.Scalar("SELECT IFNULL(MAX(" + Q(col) + "), 0) + 1 FROM " + Q(table) + " WHERE " + where, null, args));
    }

    /// <summary>INSERT of the row's values that name columns of the table.</summary>
    public static void Insert(CompanyClass c, string table, Rec r)
    {
        Dictionary<string, char> cols = Columns(c, table);
        List<string> n = r.V.Keys.Where(cols.ContainsKey).ToList();
        c.Db.Exec("INSERT INTO " + Q(table) + " (" + string.Join(", ", n.Select(Q)) + ") VALUES (" + string.Join(", ", n.Select((x, i) => "@p" + i)) + ")",
            n.Select(x => Store(r.V[x], cols[x])).ToArray());
        r.Stored = true;
    }

    /// <summary>UPDATE of the row's values, the row found by the key columns.</summary>
    public static void Update(CompanyClass c, string table, Rec r, params string[] keys)
    {
        Dictionary<string, char> cols = Columns(c, table);
        List<string> n = r.V.Keys.Where(k => cols.ContainsKey(k) && !keys.Contains(k, StringComparer.OrdinalIgnoreCase)).ToList();
        if (n.Count == 0) return;
        List<object> a = n.Select(x => Store(r.V[x], cols[x])).ToList();
        a.AddRange(keys.Select(k => r.V[k]));
        c.Db.Exec("UPDATE " + Q(table) + " SET " + string.Join(", ", n.Select((x, i) => Q(x) + "=@p" + i)) + " WHERE "
            + string.Join(" AND ", keys.Select((k, i) => Q(k) + "=@p" + (n.Count + i))), a.ToArray());
    }

    static object Store(object v, char t)
    {
        if (v == null) return null;
        if (t == 'D') { DateTime? d = TSqlFunctions.ToDate(v); return d == null ? null : (object)TSqlFunctions.FmtDate(d.Value.Date); }
        if (v is bool) return (bool)v ? "Y" : "N";
        if (v is Enum) return Convert.ToInt32(v);
        return TSqlFunctions.Sqlite(v);
    }

    /// <summary>A value given as text (XML) in the column's type.</summary>
    public static object FromText(string s, char t)
    {
        if (s == null) return null;
        switch (t)
        {
            case 'N': return s == "" ? null : (object)long.Parse(s, CultureInfo.InvariantCulture);
            case 'B': return s == "" ? null : (object)double.Parse(s, CultureInfo.InvariantCulture);
            case 'D': return s == "" ? null : (object)TSqlFunctions.ToDate(s);
            default: return s;
        }
    }
}

/// <summary>User fields of an object's row: the U_… columns of its table.</summary>
internal sealed class UserFieldsImpl : UserFields
{
    readonly CompanyClass c; readonly string table; readonly Func<Rec> row;
    public UserFieldsImpl(CompanyClass c, string table, Func<Rec> row) { this.c = c; this.table = table; this.row = row; }
    public Fields Fields
    {
        get
        {
            return new FieldsImpl(Tbl.Columns(c, table).Where(k => k.Key.StartsWith("U_", StringComparison.OrdinalIgnoreCase))
                .Select(k => new FieldImpl(k.Key, k.Value, () => row()[k.Key], v => row()[k.Key] = v)).ToList());
        }
    }
}

/// <summary>Base of the business objects: XML form (SaveXML/GetAsXML/SaveToFile, GetBusinessObjectFromXML) over the parts that
/// each object lists: element name, table, its Rec(s) and the DI property -> column map.</summary>
internal abstract class XmlObject
{
    protected readonly CompanyClass C;
    protected XmlObject(CompanyClass c) { C = c; }
    protected abstract string ObjectCode { get; }
    /// <summary>(element, table, rows, property -> column); the first part is the header.</summary>
    protected abstract IEnumerable<Tuple<string, string, LineSet, string[][]>> Parts { get; }

    public string GetAsXML()
    {
        StringBuilder b = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-16\"?><BOM><BO><AdmInfo><Object>" + ObjectCode + "</Object></AdmInfo>");
        foreach (var p in Parts)
        {
            b.Append('<').Append(p.Item1).Append('>');
            foreach (Rec r in p.Item3.Rows.Where(x => x.Touched || x.Stored))
            {
                b.Append("<row>");
                HashSet<string> done = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (string[] m in p.Item4) { done.Add(m[1]); Elem(b, m[0], r[m[1]]); }
                foreach (var kv in r.V.Where(k => k.Key.StartsWith("U_", StringComparison.OrdinalIgnoreCase) && !done.Contains(k.Key))) Elem(b, kv.Key, kv.Value);
                b.Append("</row>");
            }
            b.Append("</").Append(p.Item1).Append('>');
        }
        return b.Append("</BO></BOM>").ToString();
    }

    static void Elem(StringBuilder b, string n, object v)
    {
        if (v == null) return;
        string s = v is DateTime ? ((DateTime)v).ToString("yyyyMMdd") : TSqlFunctions.ToText(v);
        b.Append('<').Append(n).Append('>').Append(System.Security.SecurityElement.Escape(s)).Append("</").Append(n).Append('>');
    }

    public void SaveXML(ref string FileName) { File.WriteAllText(FileName, GetAsXML(), Encoding.Unicode); }
    public void SaveToFile(string FileName) { SaveXML(ref FileName); }

    /// <summary>Values of a BO element into new (not stored) rows; keys and numbers are given anew on Add.</summary>
    internal virtual void FromXml(XmlNode bo)
    {
        foreach (var p in Parts)
        {
            Dictionary<string, char> cols = Tbl.Columns(C, p.Item2);
            List<Rec> rows = new List<Rec>();
            foreach (XmlNode row in bo.SelectNodes(p.Item1 + "/row"))
            {
                Rec r = new Rec();
                foreach (XmlNode f in row.ChildNodes)
                {
                    if (f.NodeType != XmlNodeType.Element) continue;
                    string[] m = p.Item4.FirstOrDefault(x => x[0] == f.Name);
                    string col = m != null ? m[1] : f.Name.StartsWith("U_") ? f.Name : null;
                    if (col != null && cols.ContainsKey(col)) r[col] = Tbl.FromText(f.InnerText, cols[col]);
                }
                rows.Add(r);
            }
            p.Item3.Load(rows);
        }
    }

    /// <summary>Back to a new, empty object (a failed GetByKey leaves nothing of an earlier record behind).</summary>
    protected void Reset() { foreach (var p in Parts) p.Item3.Load(new List<Rec>()); }

    /// <summary>Loads the header row (first part) found by the condition; a miss resets the object.</summary>
    protected bool Find(string where, params object[] a)
    {
        var h = Parts.First();
        List<Rec> l = Tbl.Load(C, h.Item2, where, a);
        if (l.Count == 0) { Reset(); return false; }
        h.Item3.Load(l);
        return true;
    }

    protected int Try(Func<int> f)
    {
        try { int r = f(); if (r == 0) C.Ok(); return r; }
        catch (Exception ex) { return C.Fail(-1, ex.Message); }
    }

    protected static Tuple<string, string, LineSet, string[][]> Part(string elem, string table, LineSet rows, string[][] map) { return Tuple.Create(elem, table, rows, map); }
    protected static string[][] Map(string s) { return s.Split(',').Select(x => x.Trim().Split('=')).Select(x => new[] { x[0], x.Length > 1 ? x[1] : x[0] }).ToArray(); }
}

/// <summary>Data interfaces of the services (params and data objects): their XML members are not used by the add-on.</summary>
internal abstract class DataIf
{
    public string ToXMLString() { throw Tbl.No(); }
    public void ToXMLFile(string bstrFileName) { throw Tbl.No(); }
    public string GetXMLSchema() { throw Tbl.No(); }
    public void FromXMLFile(string bstrFileName) { throw Tbl.No(); }
    public void FromXMLString(string bstrXML) { throw Tbl.No(); }
}

// Stand-in for the ERP's DI API server: the company database (a SQLite file through Mono.Data.Sqlite) and the one place
// where the T-SQL that the add-on sends is met on SQLite. A batch is split into statements; DECLARE/SET/IF/WHILE/BEGIN…END,
// EXEC, CREATE/DROP PROCEDURE are run here, every other statement is rewritten token by token (N'…', [x], dbo., TOP n,
// + on strings, CONVERT/CAST/ISNULL/GETDATE/DATEADD/…, OBJECT_ID/OBJECTPROPERTY/sysobjects) and handed to SQLite with
// the T-SQL variables bound as SQLite parameters (@name is SQLite's own parameter syntax).
// Dates are kept as text 'yyyyMMdd' (' HH:mm:ss' added when a time is set); procedures are kept in the table DI_PROCEDURES.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace TorneVoCOM;

/// <summary>A result set: names as the query gave them, DI type codes (A, M, N, B, D as in CUFD.TypeID) and rows.</summary>
internal sealed class SqlResult
{
    public string[] Names = new string[0];
    public char[] Types = new char[0];
    public List<object[]> Rows = new List<object[]>();
    public bool HasColumns => Names.Length > 0;

    /// <summary>Column types string/int/double/DateTime, nulls as DBNull; repeated names get a number.</summary>
    public DataTable ToDataTable()
    {
        DataTable dt = new DataTable("row");
        for (int i = 0; i < Names.Length; i++)
        {
            string n = string.IsNullOrEmpty(Names[i]) ? "Column" + (i + 1) : Names[i], u = n;
            for (int k = 1; dt.Columns.Contains(u); k++) u = n + k;
            Type t = Types[i] == 'N' ? typeof(int) : Types[i] == 'B' ? typeof(double) : Types[i] == 'D' ? typeof(DateTime) : typeof(string);
            if (t == typeof(int) && Rows.Any(r => r[i] is long)) t = typeof(long);
            dt.Columns.Add(u, t).ExtendedProperties["TypeID"] = Types[i];
        }
        foreach (object[] r in Rows) dt.Rows.Add(r.Select(v => v ?? DBNull.Value).ToArray());
        return dt;
    }
}

internal sealed class SqlEngine
{
    #region Connection, schema, transactions
    static readonly Dictionary<string, SqlEngine> Open = new Dictionary<string, SqlEngine>(StringComparer.OrdinalIgnoreCase);
    internal static readonly string[] DocumentTables = { "ORIN", "OPCH", "ORPC", "ODPI", "ODPO", "ODLN", "ORDN", "OIGE", "ODRF", "ORDR", "OPOR", "OPDN", "OQUT" };

    public readonly string Path;
    public SqliteConnection Cn;
    public SqliteTransaction Tx;
    public object TxOwner;
    int users;

    /// <summary>One connection per database file in the process: all DI company objects on one file share it.</summary>
    public static SqlEngine Get(string path)
    {
        path = System.IO.Path.GetFullPath(path);
        lock (Open)
        {
            SqlEngine e;
            if (!Open.TryGetValue(path, out e)) { e = new SqlEngine(path); Open[path] = e; }
            e.users++;
            return e;
        }
    }

    public void Release()
    {
        lock (Open)
        {
            if (--users > 0) return;
            Open.Remove(Path);
            if (Tx != null) { Tx.Rollback(); Tx = null; }
            Cn.Close();
        }
    }

    SqlEngine(string path)
    {
        Path = path;
        TSqlFunctions.Register();
        bool isNew = !File.Exists(path) || new FileInfo(path).Length == 0;
        if (isNew && !string.IsNullOrEmpty(System.IO.Path.GetDirectoryName(path))) Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
        Cn = new SqliteConnection("Data Source=" + path + ";Version=3;Pooling=False");
        Cn.Open();
        Raw("PRAGMA busy_timeout=10000");
        if (Scalar("SELECT 1 FROM sqlite_master WHERE name='OADM'") == null) CreateSchema();
        Raw("CREATE TABLE IF NOT EXISTS DI_PROCEDURES (Name nvarchar(128) PRIMARY KEY COLLATE NOCASE, Type nvarchar(2), Params ntext, Body ntext, CreateDate datetime)");
        Raw("CREATE TEMP TABLE sysobjects (id int, name nvarchar(128) COLLATE NOCASE, xtype nvarchar(2), type nvarchar(2), parent_obj int, crdate datetime)");
        Raw("CREATE TEMP TABLE sysindexes (id int, name nvarchar(128) COLLATE NOCASE, indid int)");
    }

    /// <summary>The schema file kept next to the stand-in (Schema\Company.sql); text columns compare without case, as the client's database does.</summary>
    void CreateSchema()
    {
        // next to the DI stand-in's assembly (its original place when the test runner shadow-copies it) or in the program's folder
        string file = new[] { typeof(SqlEngine).Assembly.Location, new Uri(typeof(SqlEngine).Assembly.CodeBase).LocalPath, AppDomain.CurrentDomain.BaseDirectory + "x" }
            .Select(x => System.IO.Path.Combine(System.IO.Path.GetDirectoryName(x), "Schema", "Company.sql")).FirstOrDefault(File.Exists)
            ?? throw new FileNotFoundException("The DI stand-in's schema file Schema/Company.sql was not found next to TorneVoCOM.DI.dll");
        string sql = Regex.Replace(File.ReadAllText(file), @"\b(n?varchar|n?char|ntext)\b(\s*\(\s*\d+\s*\))?", "$0 COLLATE NOCASE", RegexOptions.IgnoreCase);
        using (SqliteTransaction t = Cn.BeginTransaction())
        {
            Raw(sql, t);
            foreach (string h in DocumentTables)   // the other marketing documents: copies of OINV/INV1
            {
                string l = h.Substring(1) + "1";
                Raw(Scalar("SELECT sql FROM sqlite_master WHERE name='OINV'", t).ToString().Replace("OINV", h), t);
                Raw(Scalar("SELECT sql FROM sqlite_master WHERE name='INV1'", t).ToString().Replace("INV1", l), t);
            }
            t.Commit();
        }
    }

    // under the statements' lock: a statement of another thread never meets a transaction that begins or ends meanwhile
    public void Begin(object owner) { lock (this) if (Tx == null) { Tx = Cn.BeginTransaction(); TxOwner = owner; } }
    public void End(object owner, bool commit)
    {
        lock (this)
        {
            if (Tx == null || owner != TxOwner) return;
            if (commit) Tx.Commit(); else Tx.Rollback();
            Tx = null; TxOwner = null;
        }
    }

    public void Raw(string sql, SqliteTransaction t = null)
    {
        try { lock (this) using (SqliteCommand c = new SqliteCommand(sql, Cn, t ?? Tx)) c.ExecuteNonQuery(); }
        catch (SqliteException ex) { throw new Exception(ex.Message.Replace("SQLite error", "").Trim() + " [" + sql + "]", ex); }
    }

    public object Scalar(string sql, SqliteTransaction t = null, params object[] args)
    {
        lock (this)
        using (SqliteCommand c = new SqliteCommand(sql, Cn, t ?? Tx))
        {
            for (int i = 0; i < args.Length; i++) c.Parameters.Add(new SqliteParameter("@p" + i, args[i] ?? DBNull.Value));
            object o = c.ExecuteScalar();
            return o is DBNull ? null : o;
        }
    }

    /// <summary>Plain SQLite with @p0, @p1, … parameters (the stand-in's own statements).</summary>
    public SqlResult Exec(string sql, params object[] args)
    {
        Dictionary<string, object> p = new Dictionary<string, object>();
        for (int i = 0; i < args.Length; i++) p["@p" + i] = TSqlFunctions.Sqlite(args[i]);
        return RunSqlite(sql, p);
    }

    SqlResult RunSqlite(string sql, Dictionary<string, object> vars)
    {
        lock (this)
        using (SqliteCommand c = new SqliteCommand(sql, Cn, Tx))
        {
            foreach (KeyValuePair<string, object> v in vars) c.Parameters.Add(new SqliteParameter(v.Key, v.Value ?? DBNull.Value));
            try
            {
                using (SqliteDataReader r = c.ExecuteReader())
                    return Read(r);
            }
            catch (SqliteException ex) { throw new Exception(ex.Message.Replace("SQLite error", "").Trim() + " [" + sql + "]", ex); }
        }
    }

    static SqlResult Read(SqliteDataReader r)
    {
        SqlResult res = new SqlResult();
        if (r.FieldCount == 0) return res;
        int n = r.FieldCount;
        res.Names = new string[n]; res.Types = new char[n];
        string[] decl = new string[n];
        for (int i = 0; i < n; i++) { res.Names[i] = r.GetName(i); decl[i] = (r.GetDataTypeName(i) ?? "").ToUpperInvariant(); }
        while (r.Read())
        {
            object[] row = new object[n];
            for (int i = 0; i < n; i++)
            {
                object o;
                try { o = r.GetValue(i); } catch { try { o = r.GetString(i); } catch { o = null; } }
                row[i] = o is DBNull ? null : o;
            }
            res.Rows.Add(row);
        }
        for (int i = 0; i < n; i++) res.Types[i] = Normalize(res.Rows, i, decl[i]);
        return res;
    }

    /// <summary>DI type code (A, M, N, B, D) of a declared column type; ' ' when the declaration says nothing.</summary>
    internal static char DeclType(string decl)
    {
        decl = (decl ?? "").ToUpperInvariant();
        return decl.Contains("DATE") || decl.Contains("TIME") ? 'D' : decl.Contains("INT") ? 'N'
            : Regex.IsMatch(decl, "NUM|DEC|REAL|FLOA|DOUB|MONEY") ? 'B' : decl.Contains("CHAR") ? 'A' : decl.Contains("TEXT") ? 'M' : ' ';
    }

    /// <summary>DI field type from the declared type, else from the values; values converted to string/int|long/double/DateTime.</summary>
    static char Normalize(List<object[]> rows, int i, string decl)
    {
        char t = DeclType(decl);
        if (t == ' ')
        {
            t = 'A';
            var vals = rows.Select(r => r[i]).Where(v => v != null).ToList();
            if (vals.Count > 0 && vals.All(v => v is long || v is int || v is short)) t = 'N';
            else if (vals.Count > 0 && vals.All(v => v is long || v is int || v is short || v is double || v is decimal || v is float)) t = 'B';
        }
        object[] conv = new object[rows.Count];
        try
        {
            for (int k = 0; k < rows.Count; k++)
            {
                object v = rows[k][i];
                if (v == null || v is string && t != 'A' && t != 'M' && ((string)v).Trim() == "") continue;
                switch (t)
                {
                    case 'D': conv[k] = TSqlFunctions.ToDate(v) ?? throw new FormatException(); break;
                    case 'N':
                        double x = v is string ? double.Parse((string)v, CultureInfo.InvariantCulture) : Convert.ToDouble(v, CultureInfo.InvariantCulture);
                        if (x != Math.Floor(x)) throw new FormatException();
                        long l = (long)x;
                        conv[k] = l >= int.MinValue && l <= int.MaxValue ? (object)(int)l : l; break;
                    case 'B': conv[k] = v is string ? double.Parse((string)v, CultureInfo.InvariantCulture) : Convert.ToDouble(v, CultureInfo.InvariantCulture); break;
                    default: conv[k] = TSqlFunctions.ToText(v); break;
                }
            }
        }
        catch { t = 'A'; for (int k = 0; k < rows.Count; k++) conv[k] = TSqlFunctions.ToText(rows[k][i]); }
        for (int k = 0; k < rows.Count; k++) rows[k][i] = conv[k];
        return t;
    }
    #endregion

    #region Batches: statements, variables, procedures
    sealed class ReturnSignal : Exception { }
    sealed class LoopSignal : Exception { public bool Break; }
    sealed class Scope
    {
        public Dictionary<string, object> Vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        public SqlResult Last;
        public Dictionary<string, List<Tok>> Cursors = new Dictionary<string, List<Tok>>(StringComparer.OrdinalIgnoreCase);
        public Dictionary<string, Queue<object[]>> Fetch = new Dictionary<string, Queue<object[]>>(StringComparer.OrdinalIgnoreCase);
    }

    /// <summary>Runs a T-SQL batch; the result is the last result set a statement produced (empty when none).</summary>
    public SqlResult Run(string tsql)
    {
        lock (this)   // one SQLite connection: one statement at a time, whichever thread asks
        {
            Scope s = new Scope();
            RunBatch(TSql.Tokenize(tsql), tsql, s);
            return s.Last ?? new SqlResult();
        }
    }

    void RunBatch(List<Tok> t, string src, Scope s)
    {
        try { int i = 0; while (i < t.Count) RunStatement(t, ref i, src, s); }
        catch (ReturnSignal) { }
    }

    static readonly HashSet<string> StmtStart = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
    { "SELECT", "INSERT", "UPDATE", "DELETE", "SET", "DECLARE", "EXEC", "EXECUTE", "IF", "WHILE", "BEGIN", "END", "ELSE", "RETURN", "PRINT",
      "CREATE", "DROP", "ALTER", "TRUNCATE", "RAISERROR", "THROW", "COMMIT", "ROLLBACK", "BREAK", "CONTINUE", "WITH", "MERGE",
      "OPEN", "FETCH", "CLOSE", "DEALLOCATE" };

    /// <summary>End (exclusive) of the simple statement starting at i: a ';', GO, or the next statement keyword at depth 0.</summary>
    static int StatementEnd(List<Tok> t, int i)
    {
        string first = t[i].U;
        int depth = 0, cases = 0; bool sawSelect = first == "SELECT", sawSet = false, sawValues = false, sawMain = first != "WITH";
        for (int j = i + 1; j < t.Count; j++)
        {
            Tok k = t[j];
            if (k.K == TK.LPar) depth++;
            else if (k.K == TK.RPar) depth--;
            if (depth > 0 || k.K != TK.Word) { if (k.K == TK.Semi && depth == 0) return j; continue; }
            string u = k.U, prev = t[j - 1].U;
            if (u == "CASE") { cases++; continue; }
            if (u == "END" && cases > 0) { cases--; continue; }
            if (u == "ELSE" && cases > 0) continue;
            if (u == "VALUES") sawValues = true;
            if (!StmtStart.Contains(u) || prev == "AS" || t[j - 1].K == TK.Dot) continue;
            if ((u == "OPEN" || u == "CLOSE" || u == "FETCH" || u == "DEALLOCATE") && (t[j - 1].K == TK.Comma || t[j - 1].K == TK.Op || prev == "SELECT" || prev == "BY" || prev == "DISTINCT" || prev == "THEN" || prev == "ELSE")) continue;
            if (u == "SELECT" && first == "DECLARE" && i + 2 < t.Count && t[i + 2].U == "CURSOR" && !sawSelect) { sawSelect = true; continue; }
            if (!sawMain && (u == "SELECT" || u == "INSERT" || u == "UPDATE" || u == "DELETE")) { sawMain = true; if (u == "INSERT") first = "INSERT"; if (u == "UPDATE") first = "UPDATE"; continue; }
            if (u == "SELECT" && (prev == "UNION" || prev == "ALL" || prev == "EXCEPT" || prev == "INTERSECT" || (first == "INSERT" && !sawSelect && !sawValues))) { sawSelect = true; continue; }
            if (u == "SET" && first == "UPDATE" && !sawSet) { sawSet = true; continue; }
            if (u == "WITH" && (prev == ")" || t[j + 1 < t.Count ? j + 1 : j].K == TK.LPar)) continue;
            if ((u == "UPDATE" || u == "DELETE") && prev == "ON") continue;
            return j;
        }
        return t.Count;
    }

    void RunStatement(List<Tok> t, ref int i, string src, Scope s)
    {
        if (t[i].K == TK.Semi) { i++; return; }
        string u = t[i].U;
        string u2 = i + 1 < t.Count ? t[i + 1].U : "";
        // BEGIN TRAN, COMMIT and ROLLBACK in a batch do nothing here, and a bare COMMIT or
        // ROLLBACK is dropped in Simple. Unlike SQL Server, a ROLLBACK therefore undoes none of
        // the batch's changes, and only Begin and End hold a transaction.
        if (u == "BEGIN" && (u2 == "TRAN" || u2 == "TRANSACTION")) { i = StatementEnd(t, i); return; }
        if ((u == "COMMIT" || u == "ROLLBACK") && !(u2 == "")) { i = StatementEnd(t, i); return; }
        if (u == "BEGIN" && u2 == "TRY")
        {
            i += 2; int tryStart = i;
            int tryEnd = BlockEnd(t, i, "TRY"), catchStart = tryEnd + 4, catchEnd = catchStart;   // END TRY BEGIN CATCH … END CATCH
            if (tryEnd + 3 < t.Count && t[tryEnd + 3].U == "CATCH") catchEnd = BlockEnd(t, catchStart, "CATCH"); else { catchStart = catchEnd = tryEnd; }
            // The caught error is not kept for the CATCH block. ERROR_MESSAGE(), ERROR_NUMBER()
            // and the like are not rewritten, so SQLite rejects them as unknown functions, while
            // SQL Server returns the caught error's details there.
            try { int j = tryStart; while (j < tryEnd) RunStatement(t, ref j, src, s); }
            catch (ReturnSignal) { throw; }
            catch (Exception) { int j = catchStart; while (j < catchEnd) RunStatement(t, ref j, src, s); }
            i = Math.Min(t.Count, (catchEnd == tryEnd ? tryEnd : catchEnd) + 2);
            return;
        }
        if (u == "BEGIN")
        {
            i++;
            while (i < t.Count && t[i].U != "END") RunStatement(t, ref i, src, s);
            i++;
            return;
        }
        if (u == "IF" || u == "WHILE")
        {
            int c = CondEnd(t, i);
            List<Tok> cond = t.GetRange(i + 1, c - i - 1);
            if (u == "WHILE")
            {
                int body = c, guard = 0;
                // A WHILE loop stops silently after 100000 passes, while SQL Server keeps looping
                // until the condition is false.
                while (Truth(cond, s) && guard++ < 100000)
                {
                    int j = body;
                    try { RunStatement(t, ref j, src, s); } catch (LoopSignal l) { if (l.Break) break; }
                }
                i = body; SkipStatement(t, ref i);
                return;
            }
            bool yes = Truth(cond, s);
            i = c;
            if (yes) RunStatement(t, ref i, src, s); else SkipStatement(t, ref i);
            while (i < t.Count && t[i].K == TK.Semi) i++;
            if (i < t.Count && t[i].U == "ELSE")
            {
                i++;
                if (yes) SkipStatement(t, ref i); else RunStatement(t, ref i, src, s);
            }
            return;
        }
        if ((u == "CREATE" || u == "ALTER") && (u2 == "PROCEDURE" || u2 == "PROC" || u2 == "FUNCTION" || u2 == "TRIGGER")
            || u == "CREATE" && u2 == "OR" && i + 3 < t.Count && (t[i + 3].U == "PROCEDURE" || t[i + 3].U == "PROC"))
        {
            int end = i; while (end < t.Count && !(t[end].K == TK.Semi && t[end].T == "GO")) end++;
            CreateRoutine(t, i, end, src);
            i = end;
            return;
        }
        int e = StatementEnd(t, i);
        List<Tok> st = t.GetRange(i, e - i);
        i = e;
        Simple(st, s);
    }

    /// <summary>End of an IF/WHILE condition: the first statement keyword at depth 0.</summary>
    static int CondEnd(List<Tok> t, int i)
    {
        int c = i + 1, depth = 0, cases = 0;
        for (; c < t.Count; c++)
        {
            if (t[c].K == TK.LPar) depth++; else if (t[c].K == TK.RPar) depth--;
            else if (t[c].U == "CASE") cases++;
            else if (t[c].U == "END" && cases > 0) cases--;
            else if (depth == 0 && cases == 0 && t[c].K == TK.Word && StmtStart.Contains(t[c].U)) break;
        }
        return c;
    }

    /// <summary>Index of the END of a BEGIN TRY/CATCH block (the END followed by TRY/CATCH at this level).</summary>
    static int BlockEnd(List<Tok> t, int i, string kind)
    {
        int depth = 0, cases = 0;
        for (int j = i; j < t.Count; j++)
        {
            if (t[j].U == "BEGIN") depth++;
            else if (t[j].U == "CASE") cases++;
            else if (t[j].U == "END")
            {
                if (cases > 0) cases--;
                else if (depth == 0 && j + 1 < t.Count && t[j + 1].U == kind) return j;
                else if (depth > 0) depth--;
            }
        }
        return t.Count;
    }

    void SkipStatement(List<Tok> t, ref int i)
    {
        while (i < t.Count && t[i].K == TK.Semi) i++;
        if (i >= t.Count) return;
        string u = t[i].U;
        if (u == "BEGIN")
        {
            int depth = 0, cases = 0;
            for (; i < t.Count; i++)
            {
                if (t[i].U == "BEGIN") depth++;
                else if (t[i].U == "CASE") cases++;
                else if (t[i].U == "END") { if (cases > 0) cases--; else if (--depth == 0) { i++; return; } }
            }
            return;
        }
        if (u == "IF")
        {
            // condition then one statement, and an ELSE branch if present
            i = CondEnd(t, i); SkipStatement(t, ref i);
            while (i < t.Count && t[i].K == TK.Semi) i++;
            if (i < t.Count && t[i].U == "ELSE") { i++; SkipStatement(t, ref i); }
            return;
        }
        i = StatementEnd(t, i);
    }

    bool Truth(List<Tok> cond, Scope s)
    {
        List<Tok> q = TSql.Tokenize("SELECT CASE WHEN");
        q.AddRange(cond); q.AddRange(TSql.Tokenize("THEN 1 ELSE 0 END"));
        return Convert.ToInt64(Query(q, s).Rows[0][0] ?? 0L) == 1;
    }

    object Eval(List<Tok> expr, Scope s)
    {
        List<Tok> q = TSql.Tokenize("SELECT"); q.AddRange(expr);
        SqlResult r = Query(q, s);
        return r.Rows.Count > 0 ? r.Rows[0][0] : null;
    }

    SqlResult Query(List<Tok> st, Scope s)
    {
        RefreshCatalog(st);
        TSql.TextColumns = TextColumns();
        string sql = TSql.Rewrite(st, s.Vars);
        Dictionary<string, object> p = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        foreach (Tok k in st) if (k.K == TK.Var && !k.T.StartsWith("@@")) { object v; s.Vars.TryGetValue(k.T, out v); if (v != TSql.TableVar) p[k.T] = TSqlFunctions.Sqlite(v); }
        return RunSqlite(sql, p);
    }

    void Simple(List<Tok> st, Scope s)
    {
        if (st.Count == 0) return;
        string u = st[0].U, u2 = st.Count > 1 ? st[1].U : "";
        switch (u)
        {
            // PRINT is dropped here, while SQL Server sends its text to the client as a message.
            case "PRINT": case "END": return;
            case "BREAK": case "CONTINUE": throw new LoopSignal { Break = u == "BREAK" };
            case "RETURN": throw new ReturnSignal();
            case "COMMIT": case "ROLLBACK": return;
            case "RAISERROR": case "THROW":
                {
                    // Every RAISERROR throws, whatever its severity, and its message is used as
                    // written with no %s or %d arguments filled in, while SQL Server raises an
                    // error only above severity 10 and formats the arguments. A bare THROW, which
                    // SQL Server uses in CATCH to rethrow the caught error, gives a new error
                    // reading "Error" here.
                    List<List<Tok>> a = TSql.SplitArgs(st, u == "RAISERROR" ? 2 : 1, st.Count - (u == "RAISERROR" ? 1 : 0));
                    int m = u == "THROW" ? 1 : 0;
                    throw new Exception(a.Count > m ? TSqlFunctions.ToText(Eval(a[m], s)) : "Error");
                }
            case "OPEN": s.Fetch[st[1].Name] = new Queue<object[]>(Query(s.Cursors[st[1].Name], s).Rows); return;
            case "CLOSE": case "DEALLOCATE": s.Fetch.Remove(st[1].Name); return;
            // Every FETCH takes the next queued row, whatever direction it names (PRIOR, FIRST,
            // ABSOLUTE), while SQL Server moves a scrollable cursor as asked.
            case "FETCH":
                {
                    // FETCH [NEXT] [FROM] c INTO @a, @b: one row into the variables, @@FETCH_STATUS 0 or -1
                    int at = st.FindIndex(k => k.U == "INTO");
                    Queue<object[]> q = s.Fetch[st[at - 1].Name];
                    object[] row = q.Count > 0 ? q.Dequeue() : null;
                    s.Vars["@@FETCH_STATUS"] = row == null ? -1L : 0L;
                    List<List<Tok>> names = TSql.SplitArgs(st, at + 1, st.Count);
                    if (row != null) for (int k = 0; k < names.Count && k < row.Length; k++) s.Vars[names[k][0].T] = TSqlFunctions.Sqlite(row[k]);
                    return;
                }
            case "DECLARE":
                if (st.Count > 3 && st[2].U == "CURSOR") { s.Cursors[st[1].Name] = st.Skip(st.FindIndex(k => k.U == "FOR") + 1).ToList(); return; }
                foreach (List<Tok> d in TSql.SplitArgs(st, 1, st.Count))
                {
                    if (d.Count == 0 || d[0].K != TK.Var) continue;
                    if (d.Count > 2 && d[1].U == "TABLE")
                    {   // table variable -> temp table named like the variable
                        // The table variable becomes a temp table on the shared connection and
                        // outlives the batch until it is declared again, while SQL Server drops a
                        // table variable when the batch ends.
                        s.Vars[d[0].T] = TSql.TableVar;
                        Raw("DROP TABLE IF EXISTS temp.\"" + d[0].T + "\"; " + TSql.RewriteDdl(TSql.Tokenize("CREATE TEMP TABLE \"" + d[0].T + "\"").Concat(d.Skip(2)).ToList(), s.Vars));
                        continue;
                    }
                    int eq = d.FindIndex(k => k.T == "=");
                    s.Vars[d[0].T] = eq > 0 ? Eval(d.GetRange(eq + 1, d.Count - eq - 1), s) : null;
                }
                return;
            case "SET":
                if (st.Count > 2 && st[1].K == TK.Var)
                {
                    string op = st[2].T; List<Tok> ex = st.GetRange(3, st.Count - 3);
                    if (op.Length == 2 && op[1] == '=') { List<Tok> x = new List<Tok> { st[1], new Tok(TK.Op, op.Substring(0, 1)), new Tok(TK.LPar, "(") }; x.AddRange(ex); x.Add(new Tok(TK.RPar, ")")); ex = x; }
                    s.Vars[st[1].T] = Eval(ex, s);
                }
                // Session options such as SET DATEFIRST, SET DATEFORMAT or SET XACT_ABORT are
                // ignored here, while SQL Server applies them to the session.
                return;   // SET NOCOUNT/ANSI_NULLS/… : nothing to do on SQLite
            case "EXEC": case "EXECUTE": ExecProc(st, s); return;
            // TRUNCATE becomes a DELETE, so an AUTOINCREMENT counter keeps its value, while SQL
            // Server's TRUNCATE TABLE resets an identity to its seed.
            case "TRUNCATE": Query(TSql.Tokenize("DELETE FROM").Concat(st.Skip(2)).ToList(), s); return;
            case "DROP":
                if (u2 == "PROCEDURE" || u2 == "PROC" || u2 == "FUNCTION" || u2 == "TRIGGER")
                {
                    bool ifExists = st.Count > 3 && st[2].U == "IF";
                    string name = TSql.ObjectName(st.Skip(ifExists ? 4 : 2));
                    bool had = Convert.ToInt64(Scalar("SELECT COUNT(*) FROM DI_PROCEDURES WHERE Name=@p0", null, name)) > 0;
                    Exec("DELETE FROM DI_PROCEDURES WHERE Name=@p0", name);
                    // DROP TRIGGER never throws for a missing trigger, while SQL Server raises an
                    // error unless IF EXISTS is given.
                    if (!had && !ifExists && u2 != "TRIGGER") throw new Exception("Cannot drop the procedure '" + name + "', because it does not exist or you do not have permission.");
                    return;
                }
                if (u2 == "INDEX" && st.Count >= 5 && st[3].K == TK.Dot) { Raw("DROP INDEX IF EXISTS \"" + st[4].Name + "\""); return; }
                break;
            case "ALTER":
                if (u2 == "TABLE" && st.Any(k => k.U == "ADD"))
                {
                    int a = st.FindIndex(k => k.U == "ADD");
                    string table = TSql.Rewrite(st.GetRange(2, a - 2), s.Vars);
                    foreach (List<Tok> col in TSql.SplitArgs(st, a + 1, st.Count))
                        Raw("ALTER TABLE " + table + " ADD COLUMN " + TSql.Rewrite(col, s.Vars));
                    return;
                }
                break;
        }
        // SELECT @a = x, @b = y FROM … : assign from the last row
        int top = u == "SELECT" && u2 == "TOP" ? (st[2].K == TK.LPar ? st.FindIndex(2, k => k.K == TK.RPar) + 1 : 3) : 1;
        if (u == "SELECT" && st.Count > top + 1 && st[top].K == TK.Var && st[top + 1].T == "=")
        {
            int end = st.FindIndex(1, k => k.K == TK.Word && (k.U == "FROM" || k.U == "WHERE" || k.U == "GROUP" || k.U == "ORDER" || k.U == "HAVING" || k.U == "UNION"));
            if (end < 0) end = st.Count;
            List<string> names = new List<string>();
            List<Tok> q = st.Take(top).ToList();
            foreach (List<Tok> item in TSql.SplitArgs(st, top, end))
            {
                if (q.Count > top) q.Add(new Tok(TK.Comma, ","));
                names.Add(item[0].T); q.AddRange(item.Skip(2));
            }
            q.AddRange(st.Skip(end));
            SqlResult r = Query(q, s);
            if (r.Rows.Count > 0) for (int k = 0; k < names.Count; k++) s.Vars[names[k]] = TSqlFunctions.Sqlite(r.Rows[r.Rows.Count - 1][k]);
            return;
        }
        // SELECT … INTO #t FROM … -> CREATE TEMP TABLE
        int into = u == "SELECT" ? st.FindIndex(k => k.U == "INTO") : -1;
        if (into > 0 && into + 1 < st.Count)
        {
            List<Tok> q = st.Take(into).Concat(st.Skip(into + 2)).ToList();
            string name = st[into + 1].T;
            Raw("CREATE " + (name.StartsWith("\"#") ? "TEMP " : "") + "TABLE " + name + " AS " + TSql.Rewrite(q, s.Vars));
            return;
        }
        if (u == "CREATE" && (u2 == "TABLE" || u2 == "VIEW" || u2 == "INDEX" || u2 == "UNIQUE" || u2 == "NONCLUSTERED" || u2 == "CLUSTERED"))
        {
            Raw(TSql.RewriteDdl(st, s.Vars));
            return;
        }
        if (u == "UPDATE" || u == "DELETE") st = TSql.JoinForms(st);
        SqlResult res = Query(st, s);
        if (res.HasColumns) s.Last = res;
    }

    /// <summary>CREATE/ALTER PROCEDURE|FUNCTION name [(] @p type [= default] [OUTPUT], … [)] [WITH …] AS body: kept in DI_PROCEDURES.</summary>
    void CreateRoutine(List<Tok> t, int i, int end, string src)
    {
        int j = i + 1;
        if (t[j].U == "OR") j += 2;
        // A FUNCTION is stored but never run. A call such as dbo.f(x) loses its dbo. prefix in
        // Rewrite and reaches SQLite as an unknown function, while SQL Server runs the function.
        string kind = t[j].U == "FUNCTION" ? "FN" : t[j].U == "TRIGGER" ? "TR" : "P";
        j++;
        int nameStart = j;
        while (j + 1 < end && t[j + 1].K == TK.Dot) j += 2;
        string name = t[j].Name;
        j++;
        int asAt = j, depth = 0;
        while (asAt < end && !(depth == 0 && t[asAt].U == "AS" && kind != "FN") && !(kind == "FN" && depth == 0 && t[asAt].U == "AS" && t[asAt - 1].K != TK.Var && asAt > 0 && t.Take(asAt).Any(k => k.U == "RETURNS")))
        { if (t[asAt].K == TK.LPar) depth++; else if (t[asAt].K == TK.RPar) depth--; asAt++; }
        // Triggers are parsed and discarded, so they never fire, while SQL Server runs a trigger
        // on each matching INSERT, UPDATE or DELETE.
        if (kind == "TR") return;   // triggers are not kept
        string pars = asAt > j ? src.Substring(t[j].Pos, t[asAt - 1].End - t[j].Pos) : "";
        int bodyStart = asAt + 1 < t.Count ? t[asAt + 1].Pos : src.Length;
        int bodyEnd = end < t.Count ? t[end].Pos : src.Length;
        string body = bodyStart < bodyEnd ? src.Substring(bodyStart, bodyEnd - bodyStart) : "";
        Exec("INSERT OR REPLACE INTO DI_PROCEDURES (Name, Type, Params, Body, CreateDate) VALUES (@p0, @p1, @p2, @p3, @p4)",
            name, kind, pars, body, TSqlFunctions.FmtDate(DateTime.Now));
    }

    /// <summary>EXEC ('text') runs the text as a batch; EXEC name args runs a kept procedure with its parameters bound.</summary>
    void ExecProc(List<Tok> st, Scope s)
    {
        int j = 1;
        if (j < st.Count && st[j].K == TK.LPar)
        {
            string text = TSqlFunctions.ToText(Eval(st.GetRange(j, st.Count - j), s)) ?? "";
            SqlResult r = Run(text);
            if (r.HasColumns) s.Last = r;
            return;
        }
        string retVar = null;
        if (j + 1 < st.Count && st[j].K == TK.Var && st[j + 1].T == "=") { retVar = st[j].T; j += 2; }
        int nameStart = j;
        while (j + 1 < st.Count && st[j + 1].K == TK.Dot) j += 2;
        string name = st[j].Name;
        List<List<Tok>> args = j + 1 < st.Count ? TSql.SplitArgs(st, j + 1, st.Count) : new List<List<Tok>>();
        if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) && args.Count > 0)
        {
            Scope inner = new Scope();
            // sp_executesql binds the named parameter values into a fresh scope. Values the inner
            // batch sets are not copied back to OUTPUT variables, which SQL Server would do.
            foreach (List<Tok> a in args.Skip(2)) if (a.Count > 2 && a[0].K == TK.Var && a[1].T == "=") inner.Vars[a[0].T] = Eval(a.GetRange(2, a.Count - 2).Where(k => k.U != "OUTPUT" && k.U != "OUT").ToList(), s);
            string text = TSqlFunctions.ToText(Eval(args[0], s)) ?? "";
            RunBatch(TSql.Tokenize(text), text, inner);
            if (inner.Last != null) s.Last = inner.Last;
            return;
        }
        SqlResult p = Exec("SELECT Params, Body FROM DI_PROCEDURES WHERE Name=@p0 AND Type='P'", name);
        if (p.Rows.Count == 0) throw new Exception("Could not find stored procedure '" + name + "'.");
        string pars = (string)p.Rows[0][0] ?? "", body = (string)p.Rows[0][1] ?? "";
        Scope call = new Scope();
        List<Tok> pt = TSql.Tokenize(pars);
        if (pt.Count > 0 && pt[0].K == TK.LPar && pt[pt.Count - 1].K == TK.RPar) pt = pt.GetRange(1, pt.Count - 2);
        List<List<Tok>> decl = TSql.SplitArgs(pt, 0, pt.Count);
        List<string> order = new List<string>();
        foreach (List<Tok> d in decl)
        {
            if (d.Count == 0 || d[0].K != TK.Var) continue;
            order.Add(d[0].T);
            int eq = d.FindIndex(k => k.T == "=");
            call.Vars[d[0].T] = eq > 0 ? Eval(d.Skip(eq + 1).Where(k => k.U != "OUTPUT" && k.U != "OUT" && k.U != "READONLY").ToList(), s) : null;
        }
        for (int a = 0; a < args.Count; a++)
        {
            List<Tok> x = args[a].Where(k => k.U != "OUTPUT" && k.U != "OUT").ToList();
            if (x.Count == 0) continue;
            if (x.Count > 2 && x[0].K == TK.Var && x[1].T == "=") call.Vars[x[0].T] = Eval(x.GetRange(2, x.Count - 2), s);
            else if (a < order.Count) call.Vars[order[a]] = x.Count == 1 && x[0].U == "DEFAULT" ? call.Vars[order[a]] : Eval(x, s);
        }
        // The procedure's scope is discarded after the call, so OUTPUT parameters are not written
        // back to the caller's variables, as SQL Server would do.
        RunBatch(TSql.Tokenize(body), body, call);
        if (call.Last != null) s.Last = call.Last;
        // EXEC @r = proc always stores 0, whatever the procedure's RETURN gave, while SQL Server
        // stores the returned value.
        if (retVar != null) s.Vars[retVar] = 0L;
    }

    long textColsVersion = -1;
    HashSet<string> textCols;
    /// <summary>Names of the columns that are text in every table that has them (for '+' between columns), kept per schema version.</summary>
    HashSet<string> TextColumns()
    {
        long v = Convert.ToInt64(Scalar("PRAGMA schema_version"));
        if (v == textColsVersion) return textCols;
        Dictionary<string, bool> d = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
        foreach (object[] t in Exec("SELECT name FROM sqlite_master WHERE type='table'").Rows)
            foreach (object[] c in Exec("PRAGMA table_info(\"" + ((string)t[0]).Replace("\"", "\"\"") + "\")").Rows)
            {
                bool text = "AM".IndexOf(DeclType((string)c[2])) >= 0;
                bool had;
                d[(string)c[1]] = d.TryGetValue((string)c[1], out had) ? had && text : text;
            }
        textCols = new HashSet<string>(d.Where(x => x.Value).Select(x => x.Key), StringComparer.OrdinalIgnoreCase);
        textColsVersion = v;
        return textCols;
    }

    /// <summary>sysobjects/sysindexes (temp tables) filled from sqlite_master and DI_PROCEDURES before a statement that reads them.</summary>
    void RefreshCatalog(List<Tok> st)
    {
        if (!st.Any(k => k.U == "SYSOBJECTS" || k.U == "SYSINDEXES" || k.U == "OBJECT_ID" || k.U == "OBJECTPROPERTY")) return;
        Raw("DELETE FROM temp.sysobjects; DELETE FROM temp.sysindexes");
        TSqlFunctions.Catalog.Clear(); TSqlFunctions.CatalogTypes.Clear();
        SqlResult objs = Exec("SELECT name, CASE type WHEN 'table' THEN 'U' WHEN 'view' THEN 'V' ELSE 'X' END, tbl_name, type FROM sqlite_master WHERE name NOT LIKE 'sqlite_%' AND name <> 'DI_PROCEDURES' " +
            "UNION ALL SELECT Name, Type, '', 'proc' FROM DI_PROCEDURES");
        foreach (object[] o in objs.Rows)
        {
            string n = (string)o[0];
            if ((string)o[3] == "index") Exec("INSERT INTO temp.sysindexes VALUES (@p0, @p1, 2)", TSqlFunctions.ObjectId((string)o[2]), n);
            else if ((string)o[3] != "trigger")
            {
                Exec("INSERT INTO temp.sysobjects VALUES (@p0, @p1, @p2, @p2, 0, NULL)", TSqlFunctions.ObjectId(n), n, o[1]);
                TSqlFunctions.Catalog[n] = TSqlFunctions.ObjectId(n); TSqlFunctions.CatalogTypes[n] = (string)o[1];
            }
        }
    }
    #endregion
}

#region Tokens and the T-SQL -> SQLite rewrite
internal enum TK { Word, QIdent, Str, Num, Var, Op, Comma, LPar, RPar, Semi, Dot }

internal sealed class Tok
{
    public TK K; public string T; public int Pos, End;
    public Tok(TK k, string t, int pos = 0, int end = 0) { K = k; T = t; Pos = pos; End = end; }
    public string U => K == TK.Word ? T.ToUpperInvariant() : T;
    /// <summary>Identifier text without quotes.</summary>
    public string Name => K == TK.QIdent ? T.Substring(1, T.Length - 2).Replace("\"\"", "\"") : T;
    public override string ToString() { return T; }
}

internal static class TSql
{
    public static List<Tok> Tokenize(string s)
    {
        List<Tok> t = new List<Tok>();
        int i = 0, n = s.Length;
        while (i < n)
        {
            char c = s[i];
            int st = i;
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
            if (c == '/' && i + 1 < n && s[i + 1] == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? n : e + 2; continue; }
            if (c == '\'' || (c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'')
            {
                if (c != '\'') i++;
                StringBuilder b = new StringBuilder("'");
                i++;
                while (i < n) { if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') { b.Append("''"); i += 2; continue; } i++; break; } b.Append(s[i++]); }
                t.Add(new Tok(TK.Str, b.Append('\'').ToString(), st, i));
                continue;
            }
            if (c == '"' || c == '[')
            {
                char close = c == '"' ? '"' : ']';
                StringBuilder b = new StringBuilder();
                i++;
                while (i < n) { if (s[i] == close) { if (i + 1 < n && s[i + 1] == close) { b.Append(close); i += 2; continue; } i++; break; } b.Append(s[i++]); }
                t.Add(new Tok(TK.QIdent, "\"" + b.ToString().Replace("\"", "\"\"") + "\"", st, i));
                continue;
            }
            if (char.IsDigit(c) || c == '.' && i + 1 < n && char.IsDigit(s[i + 1]))
            {
                while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '.' || (s[i] == '-' || s[i] == '+') && (s[i - 1] == 'e' || s[i - 1] == 'E') && !s.Substring(st, i - st).StartsWith("0x"))) i++;
                t.Add(new Tok(TK.Num, s.Substring(st, i - st), st, i));
                continue;
            }
            if (c == '@' || c == '#' || char.IsLetter(c) || c == '_')
            {
                i++;
                while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                string w = s.Substring(st, i - st);
                if (c == '@') t.Add(new Tok(TK.Var, w.StartsWith("@@") ? w.ToUpperInvariant() : w.ToLowerInvariant(), st, i));
                else if (c == '#') t.Add(new Tok(TK.QIdent, "\"" + w + "\"", st, i));
                else if (w.Equals("GO", StringComparison.OrdinalIgnoreCase) && LineOnly(s, st, i)) t.Add(new Tok(TK.Semi, "GO", st, i));
                else t.Add(new Tok(TK.Word, w, st, i));
                continue;
            }
            i++;
            switch (c)
            {
                case '(': t.Add(new Tok(TK.LPar, "(", st, i)); break;
                case ')': t.Add(new Tok(TK.RPar, ")", st, i)); break;
                case ',': t.Add(new Tok(TK.Comma, ",", st, i)); break;
                case ';': t.Add(new Tok(TK.Semi, ";", st, i)); break;
                case '.': t.Add(new Tok(TK.Dot, ".", st, i)); break;
                default:
                    string op = c.ToString();
                    if (i < n && ("<>!=|+-*/%&^".IndexOf(c) >= 0) && (s[i] == '=' || c == '<' && s[i] == '>' || c == '|' && s[i] == '|')) op += s[i++];
                    t.Add(new Tok(TK.Op, op, st, i));
                    break;
            }
        }
        return t;
    }

    static bool LineOnly(string s, int a, int b)
    {
        for (int k = a - 1; k >= 0 && s[k] != '\n'; k--) if (!char.IsWhiteSpace(s[k])) return false;
        for (int k = b; k < s.Length && s[k] != '\n'; k++) if (!char.IsWhiteSpace(s[k])) return false;
        return true;
    }

    /// <summary>Comma-separated items at depth 0 in t[from..to).</summary>
    public static List<List<Tok>> SplitArgs(List<Tok> t, int from, int to)
    {
        List<List<Tok>> r = new List<List<Tok>>();
        List<Tok> cur = new List<Tok>();
        int depth = 0;
        for (int i = from; i < to && i < t.Count; i++)
        {
            if (t[i].K == TK.LPar) depth++; else if (t[i].K == TK.RPar) depth--;
            if (depth == 0 && t[i].K == TK.Comma) { r.Add(cur); cur = new List<Tok>(); continue; }
            cur.Add(t[i]);
        }
        if (cur.Count > 0 || r.Count > 0) r.Add(cur);
        return r;
    }

    /// <summary>Name of an object reference like [dbo].[x] / dbo.x / x.</summary>
    public static string ObjectName(IEnumerable<Tok> t)
    {
        string last = null;
        foreach (Tok k in t) { if (k.K == TK.Word || k.K == TK.QIdent) last = k.Name; else if (k.K != TK.Dot) break; }
        return last ?? "";
    }

    static int Match(List<Tok> t, int open)
    {
        int d = 0;
        for (int i = open; i < t.Count; i++) { if (t[i].K == TK.LPar) d++; else if (t[i].K == TK.RPar && --d == 0) return i; }
        return t.Count - 1;
    }

    static readonly Dictionary<string, string> Renames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
    { { "ISNULL", "IFNULL" }, { "SUBSTRING", "SUBSTR" }, { "COUNT_BIG", "COUNT" }, { "CEIL", "CEILING" }, { "SYSDATETIME", "GETDATE" }, { "GETUTCDATE", "GETDATE" } };
    /// <summary>T-SQL functions run by TSqlFunctions.Call: NAME(args) is rewritten to TSQL('NAME', args).</summary>
    static readonly HashSet<string> Own = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
    { "GETDATE", "LEN", "LEFT", "RIGHT", "CHARINDEX", "YEAR", "MONTH", "DAY", "NEWID", "ROUND", "REPLICATE", "SPACE", "STR", "ISNUMERIC", "CEILING", "FLOOR",
      "EOMONTH", "CONCAT", "UPPER", "LOWER", "DB_NAME", "OBJECT_ID", "OBJECTPROPERTY", "CONVERT", "DATEADD", "DATEDIFF", "DATEPART" };
    static readonly HashSet<string> Textual = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
    { "SUBSTR", "LTRIM", "RTRIM", "TRIM", "REPLACE", "CHAR", "NCHAR", "LEFT", "RIGHT", "REPLICATE", "SPACE", "STR", "CONCAT", "UPPER", "LOWER", "NEWID", "DB_NAME" };

    static List<Tok> Call(string name, List<Tok> args)
    {
        List<Tok> r = new List<Tok> { new Tok(TK.Word, "TSQL"), new Tok(TK.LPar, "("), new Tok(TK.Str, "'" + name + "'") };
        if (args.Count > 0) { r.Add(new Tok(TK.Comma, ",")); r.AddRange(args); }
        r.Add(new Tok(TK.RPar, ")"));
        return r;
    }

    /// <summary>The rewrite of one statement (token list) into SQLite text.</summary>
    [ThreadStatic] public static HashSet<string> TextColumns;
    public static readonly object TableVar = new object();

    public static string Rewrite(List<Tok> src, IDictionary<string, object> vars)
    {
        List<Tok> t = new List<Tok>(src);
        for (int i = 0; i < t.Count; i++)
        {
            Tok k = t[i];
            bool call = i + 1 < t.Count && t[i + 1].K == TK.LPar;
            // dbo. / [dbo]. / sys. prefixes
            if ((k.K == TK.Word || k.K == TK.QIdent) && k.Name.Equals("dbo", StringComparison.OrdinalIgnoreCase) && i + 1 < t.Count && t[i + 1].K == TK.Dot)
        {
            int from = i >= 2 && t[i - 1].K == TK.Dot && (t[i - 2].K == TK.Word || t[i - 2].K == TK.QIdent) ? i - 2 : i;   // [database].dbo.[table]
            t.RemoveRange(from, i + 2 - from); i = from - 1; continue;
        }
            if (k.K == TK.Str) { t[i] = new Tok(TK.Str, DateLiteral(k.T), k.Pos, k.End); continue; }
        object tv;
        if (k.K == TK.Var && vars != null && vars.TryGetValue(k.T, out tv) && tv == TableVar) { t[i] = new Tok(TK.QIdent, "\"" + k.T + "\""); continue; }
            if (k.K == TK.Var && k.T.StartsWith("@@"))
            {
                object fs;
            // @@ROWCOUNT maps to SQLite's changes(), which counts only rows changed by INSERT,
            // UPDATE or DELETE, so after a SELECT it does not give the rows returned, as SQL
            // Server does. @@ERROR, @@TRANCOUNT and other unlisted globals are always 0 here, and
            // @@SPID is always 1.
            string v = k.T == "@@FETCH_STATUS" ? (vars != null && vars.TryGetValue(k.T, out fs) ? fs.ToString() : "-1") : k.T == "@@ROWCOUNT" ? "changes()" : k.T == "@@IDENTITY" ? "last_insert_rowid()" : k.T == "@@VERSION" ? "'DI stand-in (SQLite)'" : k.T == "@@SPID" ? "1" : "0";
                t[i] = new Tok(TK.Word, v); continue;
            }
            if (k.K != TK.Word) continue;
            string u = k.U;
            if (u == "WITH" && call && i + 2 < t.Count && t[i + 2].U == "NOLOCK") { t.RemoveRange(i, Match(t, i + 1) - i + 1); i--; continue; }
            if (u == "NOLOCK" && i > 0 && t[i - 1].K == TK.LPar) { t.RemoveRange(i - 1, 3); i -= 2; continue; }
            // Any collation named becomes NOCASE, so a comparison under a case-sensitive
            // collation, which SQL Server honours, ignores case here.
            if (u == "COLLATE" && i + 1 < t.Count) { t[i + 1] = new Tok(TK.Word, "NOCASE"); continue; }
            if (u == "TOP" && i > 0 && (t[i - 1].U == "SELECT" || t[i - 1].U == "DISTINCT" || t[i - 1].U == "ALL"))
            {
                int e = i + 1; List<Tok> n;
                if (t[e].K == TK.LPar) { int m = Match(t, e); n = t.GetRange(e, m - e + 1); e = m + 1; } else { n = new List<Tok> { t[e] }; e++; }
                // TOP n PERCENT becomes LIMIT n, so n rows come back instead of SQL Server's n
                // percent of the rows.
                if (e < t.Count && t[e].U == "PERCENT") e++;
                t.RemoveRange(i, e - i);
                // LIMIT at the end of this SELECT's level (closing parenthesis or end of statement)
                int d = 0, at = t.Count;
                for (int j = i; j < t.Count; j++) { if (t[j].K == TK.LPar) d++; else if (t[j].K == TK.RPar && --d < 0) { at = j; break; } }
                t.Insert(at, new Tok(TK.Word, "LIMIT")); t.InsertRange(at + 1, n);
                i--; continue;
            }
            if (u == "CURRENT_TIMESTAMP" && !call) { t.RemoveAt(i); t.InsertRange(i, Call("GETDATE", new List<Tok>())); continue; }
            if (!call || i > 0 && t[i - 1].K == TK.Dot) continue;
            string rn;
            if (u == "CAST")
            {
                // CAST(x AS type) -> TSQL('CONVERT', 'type', x)
                int m = Match(t, i + 1), d = 0, asAt = -1;
                for (int j = i + 2; j < m; j++) { if (t[j].K == TK.LPar) d++; else if (t[j].K == TK.RPar) d--; else if (d == 0 && t[j].U == "AS") asAt = j; }
                if (asAt < 0) continue;
                string type = string.Join("", t.GetRange(asAt + 1, m - asAt - 1).Select(x => x.T));
                List<Tok> expr = t.GetRange(i + 2, asAt - i - 2);
                t.RemoveRange(i, m - i + 1);
                expr.Insert(0, new Tok(TK.Comma, ",")); expr.Insert(0, new Tok(TK.Str, "'" + type + "'"));
                t.InsertRange(i, Call("CONVERT", expr));
                i += 2; continue;
            }
            if (u == "CONVERT" || u == "DATEADD" || u == "DATEDIFF" || u == "DATEPART")
            {
                // first argument is a type / date part word -> string literal
                int m = Match(t, i + 1), j = i + 2, d = 0;
                int e = j; for (; e < m; e++) { if (t[e].K == TK.LPar) d++; else if (t[e].K == TK.RPar) d--; else if (d == 0 && t[e].K == TK.Comma) break; }
                string word = string.Join("", t.GetRange(j, e - j).Select(x => x.K == TK.Str ? x.T.Trim('\'') : x.Name));
                t.RemoveRange(j, e - j);
                t.Insert(j, new Tok(TK.Str, "'" + word + "'"));
            }
            if (Renames.TryGetValue(u, out rn)) t[i] = new Tok(TK.Word, u = rn);
            if (Own.Contains(u))
            {
                int m = Match(t, i + 1);
                List<Tok> args = t.GetRange(i + 2, m - i - 2);
                t.RemoveRange(i, m - i + 1);
                t.InsertRange(i, Call(u.ToUpperInvariant(), args));
                i += 2;   // the arguments are rewritten in turn
            }
        }
        Concat(t, 0, t.Count, vars);
        return Join(t);
    }

    /// <summary>'2024-01-31' / '2024.01.31' (with an optional time) -> '20240131' so date text compares in one form.</summary>
    static string DateLiteral(string lit)
    {
        // Any string literal of this shape is compacted, not only dates used as dates. Inserting
        // '2024-01-31' into a text column stores '20240131' here, while SQL Server stores the text
        // as written.
        Match m = Regex.Match(lit, @"^'(\d{4})[-.](\d{2})[-.](\d{2})(?:[ T](\d{2}):(\d{2})(?::(\d{2})(?:\.\d+)?)?)?'$");
        if (!m.Success) return lit;
        string d = m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value;
        if (m.Groups[4].Success && (m.Groups[4].Value + m.Groups[5].Value + m.Groups[6].Value).Trim('0') != "")
            d += " " + m.Groups[4].Value + ":" + m.Groups[5].Value + ":" + (m.Groups[6].Success ? m.Groups[6].Value : "00");
        return "'" + d + "'";
    }

    /// <summary>T-SQL '+' between text operands -> '||': a run of '+' at one level is text when one operand is text.
    /// Returns whether t[a..b) is a text expression.</summary>
    static bool Concat(List<Tok> t, int a, int b, IDictionary<string, object> vars)
    {
        bool text = false;
        int segStart = a; bool segText = false; List<int> plus = new List<int>();
        for (int i = a; i <= b; i++)
        {
            if (i == b || t[i].K == TK.Comma || t[i].K == TK.Semi || t[i].K == TK.Op && t[i].T != "+" && t[i].T != "*" && t[i].T != "/" && t[i].T != "-" && t[i].T != "%" && t[i].T != "||"
                || t[i].K == TK.Word && IsBreak(t[i].U))
            {
                if (segText) foreach (int p in plus) t[p] = new Tok(TK.Op, "||");
                if (segText && (plus.Count > 0 || i - segStart == 1)) text = true;
                segStart = i + 1; segText = false; plus.Clear();
                continue;
            }
            Tok k = t[i];
            if (k.T == "+") plus.Add(i);
            else if (k.T == "||") segText = true;
            else if (k.K == TK.Str) segText = true;
            else if (k.K == TK.Var && vars != null && vars.ContainsKey(k.T) && vars[k.T] is string) segText = true;
            else if ((k.K == TK.Word || k.K == TK.QIdent) && TextColumns != null && TextColumns.Contains(k.Name) && !(i + 1 < b && t[i + 1].K == TK.LPar)) segText = true;
            else if (k.K == TK.LPar)
            {
                int m = Match(t, i);
                bool inner = Concat(t, i + 1, m, vars);
                // a subquery is text when its select list is (a text literal in its WHERE does not make a SUM text)
                if (i + 1 < m && t[i + 1].U == "SELECT")
                {
                    int from = i + 1;
                    for (int d = 0; from < m; from++)
                    {
                        if (t[from].K == TK.LPar) d++; else if (t[from].K == TK.RPar) d--;
                        else if (d == 0 && t[from].U == "FROM") break;
                    }
                    inner = Concat(t, i + 1, from, vars);
                }
                string fn = i > a && t[i - 1].K == TK.Word ? t[i - 1].U : null;
                if (fn == "TSQL") fn = t[i + 1].T.Trim('\'');
                if (fn == null && inner) segText = true;
                if (fn != null && (Textual.Contains(fn) || fn == "CONVERT" && i + 3 < t.Count && Regex.IsMatch(t[i + 3].T, "CHAR|TEXT|SYSNAME", RegexOptions.IgnoreCase)
                    || (fn == "IFNULL" || fn == "COALESCE") && inner)) segText = true;
                i = m;
            }
        }
        return text;
    }

    static bool IsBreak(string u)
    {
        switch (u)
        {
            case "SELECT": case "FROM": case "WHERE": case "AND": case "OR": case "NOT": case "THEN": case "ELSE": case "WHEN": case "END": case "CASE":
            case "AS": case "ON": case "IS": case "IN": case "LIKE": case "BETWEEN": case "ORDER": case "GROUP": case "BY": case "HAVING": case "SET":
            case "VALUES": case "UNION": case "JOIN": case "LIMIT": case "DISTINCT": case "INTO": case "EXISTS": case "ESCAPE": case "ASC": case "DESC":
                return true;
        }
        return false;
    }

    public static string Join(List<Tok> t)
    {
        StringBuilder b = new StringBuilder();
        for (int i = 0; i < t.Count; i++)
        {
            if (i > 0 && t[i].K != TK.Dot && t[i - 1].K != TK.Dot && t[i].K != TK.Comma && t[i].K != TK.RPar && t[i - 1].K != TK.LPar && !(t[i].K == TK.LPar && t[i - 1].K == TK.Word)) b.Append(' ');
            b.Append(t[i].K == TK.Semi ? ";" : t[i].T);
        }
        return b.ToString();
    }

    static int At(List<Tok> t, string word, int from, int to = int.MaxValue)
    {
        int d = 0;
        for (int i = from; i < t.Count && i < to; i++) { if (t[i].K == TK.LPar) d++; else if (t[i].K == TK.RPar) d--; else if (d == 0 && t[i].U == word) return i; }
        return -1;
    }

    /// <summary>T-SQL join forms: UPDATE a SET a.x = … FROM t a JOIN o ON c … WHERE w -> UPDATE t AS a SET x = … FROM o … WHERE (c) AND (w);
    /// DELETE [FROM] a FROM t a JOIN … WHERE w -> DELETE FROM t WHERE rowid IN (SELECT a.rowid FROM t a JOIN … WHERE w).</summary>
    public static List<Tok> JoinForms(List<Tok> st)
    {
        bool upd = st[0].U == "UPDATE";
        int first = upd ? 1 : st[1].U == "FROM" ? 2 : 1;
        int set = upd ? At(st, "SET", 1) : first, from = At(st, "FROM", set + 1);
        if (set < 0 || from < 0 || !upd && from != first + 1) return st;
        string target = st[first].Name;
        int where = At(st, "WHERE", from + 1); if (where < 0) where = st.Count;
        List<Tok> src = st.GetRange(from + 1, where - from - 1), cond = st.Skip(where + 1).ToList();
        // the first table of FROM and its alias
        int j = 0; while (j + 2 < src.Count && src[j + 1].K == TK.Dot) j += 2;
        List<Tok> table = src.Take(j + 1).ToList(); j++;
        if (j < src.Count && src[j].U == "AS") j++;
        string alias = j < src.Count && (src[j].K == TK.QIdent || src[j].K == TK.Word && !IsBreak(src[j].U) && src[j].U != "INNER" && src[j].U != "LEFT" && src[j].U != "JOIN" && src[j].U != "CROSS") ? src[j++].Name : table.Last().Name;
        if (!target.Equals(alias, StringComparison.OrdinalIgnoreCase) && !target.Equals(table.Last().Name, StringComparison.OrdinalIgnoreCase)) return st;
        List<Tok> r = new List<Tok>();
        if (!upd)
        {
            r.AddRange(Tokenize("DELETE FROM")); r.AddRange(table); r.AddRange(Tokenize("WHERE rowid IN (SELECT"));
            r.Add(new Tok(TK.QIdent, "\"" + alias + "\"")); r.AddRange(Tokenize(". rowid FROM")); r.AddRange(st.Skip(from + 1)); r.Add(new Tok(TK.RPar, ")"));
            return r;
        }
        List<Tok> rest = src.Skip(j).ToList(), on = new List<Tok>();
        if (rest.Count > 0 && rest[0].K == TK.Comma) rest.RemoveAt(0);
        else if (rest.Count > 0)
        {
            int k = At(rest, "JOIN", 0), o = At(rest, "ON", k + 1);
            if (k < 0 || o < 0) return st;
            int e = o + 1; int d = 0;
            for (; e < rest.Count; e++) { if (rest[e].K == TK.LPar) d++; else if (rest[e].K == TK.RPar) d--; else if (d == 0 && (rest[e].U == "JOIN" || rest[e].U == "INNER" || rest[e].U == "LEFT" || rest[e].U == "CROSS")) break; }
            on = rest.GetRange(o + 1, e - o - 1);
            rest = rest.GetRange(k + 1, o - k - 1).Concat(rest.Skip(e)).ToList();
        }
        r.Add(st[0]); r.AddRange(table); r.Add(new Tok(TK.Word, "AS")); r.Add(new Tok(TK.QIdent, "\"" + alias + "\"")); r.Add(new Tok(TK.Word, "SET"));
        foreach (List<Tok> a in SplitArgs(st, set + 1, from))
        {
            if (r.Last().K != TK.Word || r.Last().U != "SET") r.Add(new Tok(TK.Comma, ","));
            r.AddRange(a.Count > 2 && a[1].K == TK.Dot ? a.Skip(2) : a);
        }
        if (rest.Count > 0) { r.Add(new Tok(TK.Word, "FROM")); r.AddRange(rest); }
        if (on.Count + cond.Count > 0)
        {
            r.Add(new Tok(TK.Word, "WHERE"));
            if (on.Count > 0) { r.Add(new Tok(TK.LPar, "(")); r.AddRange(on); r.Add(new Tok(TK.RPar, ")")); }
            if (on.Count > 0 && cond.Count > 0) r.Add(new Tok(TK.Word, "AND"));
            if (cond.Count > 0) { r.Add(new Tok(TK.LPar, "(")); r.AddRange(cond); r.Add(new Tok(TK.RPar, ")")); }
        }
        return r;
    }

    /// <summary>CREATE TABLE/VIEW/INDEX: the same rewrite, without CLUSTERED, ON [PRIMARY], WITH (options); IDENTITY -> INTEGER PRIMARY KEY AUTOINCREMENT.</summary>
    public static string RewriteDdl(List<Tok> st, IDictionary<string, object> vars)
    {
        List<Tok> t = new List<Tok>(st);
        bool table = t.Take(3).Any(k => k.U == "TABLE"), ident = false;
        if (t[1].U == "VIEW") { int a = t.FindIndex(k => k.U == "AS"); return "CREATE VIEW " + Join(t.GetRange(2, a - 2)) + " AS " + Rewrite(t.Skip(a + 1).ToList(), vars); }
        for (int i = 0; i < t.Count; i++)
        {
            string u = t[i].U;
            if (u == "CLUSTERED" || u == "NONCLUSTERED" || u == "ASC" && table) { t.RemoveAt(i--); continue; }
            if (u == "ON" && i + 1 < t.Count && t[i + 1].Name.Equals("PRIMARY", StringComparison.OrdinalIgnoreCase)) { t.RemoveRange(i, 2); i--; continue; }
            if (u == "WITH" && i + 1 < t.Count && t[i + 1].K == TK.LPar) { t.RemoveRange(i, Match(t, i + 1) - i + 1); i--; continue; }
            if (u == "IDENTITY")
            {
                int e = i + 1 < t.Count && t[i + 1].K == TK.LPar ? Match(t, i + 1) + 1 : i + 1;
                t.RemoveRange(i, e - i);
                // The seed and increment of IDENTITY are dropped, so numbering starts at 1 and
                // steps by 1, while SQL Server's IDENTITY(100, 5) gives 100, 105 and so on.
                t[i - 1] = new Tok(TK.Word, "INTEGER PRIMARY KEY AUTOINCREMENT");
                ident = true;
                for (int j = i; j < t.Count && t[j].K != TK.Comma; j++) if (t[j].U == "PRIMARY" && j + 1 < t.Count && t[j + 1].U == "KEY") { t.RemoveRange(j, 2); break; }
                i--; continue;
            }
            if (Regex.IsMatch(u, "^N?(VAR)?CHAR$|^NTEXT$|^SYSNAME$", RegexOptions.IgnoreCase) && table && i > 0 && t[i - 1].K != TK.LPar)
            {
                int e = i + 1 < t.Count && t[i + 1].K == TK.LPar ? Match(t, i + 1) : i;
                if (!(e + 1 < t.Count && t[e + 1].U == "COLLATE")) t.Insert(e + 1, new Tok(TK.Word, "COLLATE NOCASE"));
            }
        }
        int pk = ident ? Enumerable.Range(0, t.Count - 2).FirstOrDefault(j => t[j].U == "PRIMARY" && t[j + 2].K == TK.LPar) : 0;
        if (pk > 0) { int a = t[pk - 2].U == "CONSTRAINT" ? pk - 3 : pk - 1; t.RemoveRange(a, Match(t, pk + 2) - a + 1); }   // the identity is the key
        string sql = Rewrite(t, vars);
        return Regex.Replace(sql, @"\(\s*MAX\s*\)", "", RegexOptions.IgnoreCase);
    }
}
#endregion

#region T-SQL functions registered on SQLite
internal static class TSqlFunctions
{
    static bool registered;
    public static string CompanyDB = "";
    /// <summary>Objects by name -> id and xtype (U, V, P, FN), filled before a statement that asks (SqlEngine.RefreshCatalog).</summary>
    [ThreadStatic] static Dictionary<string, int> catalog;
    [ThreadStatic] static Dictionary<string, string> catalogTypes;
    public static Dictionary<string, int> Catalog => catalog ?? (catalog = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase));
    public static Dictionary<string, string> CatalogTypes => catalogTypes ?? (catalogTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase));

    public static void Register()
    {
        if (registered) return;
        registered = true;
        SqliteFunction.RegisterFunction(typeof(TSqlFunction));
    }

    /// <summary>
    /// An object id is a hash of the lower-cased name, so a dropped and re-created object keeps its
    /// id, while SQL Server assigns the new object a new id.
    /// </summary>
    public static int ObjectId(string name)
    {
        uint h = 2166136261;
        foreach (char c in (name ?? "").ToLowerInvariant()) { h ^= c; h *= 16777619; }
        return (int)(h & 0x3FFFFFFF) + 1;
    }

    public static object Sqlite(object v)
    {
        if (v is DateTime) return FmtDate((DateTime)v);
        if (v is int || v is short) return Convert.ToInt64(v);
        if (v is decimal || v is float) return Convert.ToDouble(v);
        return v;
    }

    public static string FmtDate(DateTime d) { return d.TimeOfDay == TimeSpan.Zero ? d.ToString("yyyyMMdd", CultureInfo.InvariantCulture) : d.ToString("yyyyMMdd HH:mm:ss", CultureInfo.InvariantCulture); }

    static readonly string[] DateFormats = { "yyyyMMdd", "yyyyMMdd HH:mm:ss", "yyyyMMdd HH:mm", "yyyyMMdd HH:mm:ss.fff", "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.fff",
        "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.fff", "yyyy-MM-dd HH:mm", "yyyy.MM.dd", "dd.MM.yyyy", "d.M.yyyy", "dd.MM.yyyy HH:mm:ss", "MM/dd/yyyy", "yyyy/MM/dd" };

    public static DateTime? ToDate(object v)
    {
        if (v == null || v is DBNull) return null;
        if (v is DateTime) return (DateTime)v;
        if (v is long || v is int || v is double) v = Convert.ToInt64(v).ToString(CultureInfo.InvariantCulture);
        DateTime d;
        string s = v.ToString().Trim();
        if (DateTime.TryParseExact(s, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
        return null;
    }

    public static string ToText(object v)
    {
        if (v == null || v is DBNull) return null;
        if (v is DateTime) return FmtDate((DateTime)v);
        if (v is double || v is decimal || v is float) return Convert.ToDouble(v).ToString("R", CultureInfo.InvariantCulture);
        if (v is byte[]) return Encoding.UTF8.GetString((byte[])v);
        return Convert.ToString(v, CultureInfo.InvariantCulture);
    }

    static double Num(object v) { return v is string ? double.Parse(((string)v).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture) : Convert.ToDouble(v, CultureInfo.InvariantCulture); }
    static object IntOrReal(double d) { return d == Math.Floor(d) && Math.Abs(d) < 9e15 ? (object)(long)d : d; }

    static string Part(object p)
    {
        switch ((p ?? "").ToString().ToLowerInvariant())
        {
            case "year": case "yy": case "yyyy": return "y";
            case "quarter": case "qq": case "q": return "q";
            case "month": case "mm": case "m": return "m";
            case "dayofyear": case "dy": case "y": return "dy";
            case "week": case "wk": case "ww": return "w";
            case "weekday": case "dw": return "dw";
            case "hour": case "hh": return "h";
            case "minute": case "mi": case "n": return "mi";
            case "second": case "ss": case "s": return "s";
            default: return "d";
        }
    }

    static readonly Dictionary<int, string> Styles = new Dictionary<int, string>
    { { 1, "MM/dd/yy" }, { 101, "MM/dd/yyyy" }, { 3, "dd/MM/yy" }, { 103, "dd/MM/yyyy" }, { 4, "dd.MM.yy" }, { 104, "dd.MM.yyyy" }, { 5, "dd-MM-yy" }, { 105, "dd-MM-yyyy" },
      { 2, "yy.MM.dd" }, { 102, "yyyy.MM.dd" }, { 11, "yy/MM/dd" }, { 111, "yyyy/MM/dd" }, { 12, "yyMMdd" }, { 112, "yyyyMMdd" }, { 8, "HH:mm:ss" }, { 108, "HH:mm:ss" },
      { 20, "yyyy-MM-dd HH:mm:ss" }, { 120, "yyyy-MM-dd HH:mm:ss" }, { 21, "yyyy-MM-dd HH:mm:ss.fff" }, { 121, "yyyy-MM-dd HH:mm:ss.fff" }, { 23, "yyyy-MM-dd" }, { 126, "yyyy-MM-ddTHH:mm:ss.fff" } };

    /// <summary>CONVERT(type, value[, style]) and CAST(value AS type).</summary>
    static object Convert_(string type, object v, object style)
    {
        if (v == null) return null;
        string ty = Regex.Replace(type.ToLowerInvariant(), @"\s", "");
        Match len = Regex.Match(ty, @"\((\d+)(?:,(\d+))?\)");
        string bas = Regex.Replace(ty, @"\(.*$", "");
        int st = style == null ? -1 : Convert.ToInt32(Num(style));
        if (bas.Contains("date") || bas.Contains("time"))
        {
            DateTime? d = ToDate(v);
            if (d == null && v is string && st >= 0 && Styles.ContainsKey(st))
            {
                DateTime x;
                if (DateTime.TryParseExact(((string)v).Trim(), Styles[st], CultureInfo.InvariantCulture, DateTimeStyles.None, out x)) d = x;
            }
            if (d == null) throw new Exception("Conversion failed when converting date and/or time from character string.");
            return FmtDate(bas == "date" ? d.Value.Date : d.Value);
        }
        if (bas.Contains("char") || bas.Contains("text") || bas == "sysname")
        {
            string s;
            DateTime? d = st >= 0 && !(v is double) ? ToDate(v) : null;
            if (d != null && Styles.ContainsKey(st)) s = d.Value.ToString(Styles[st], CultureInfo.InvariantCulture);
            else s = ToText(v);
            // Without a length nothing is cut here, while SQL Server cuts CAST(x AS varchar) and
            // CONVERT(varchar, x) to 30 characters.
            if (len.Success) { int n = int.Parse(len.Groups[1].Value); if (s.Length > n) s = s.Substring(0, n); }
            return s;
        }
        if (bas.Contains("int") || bas == "bit")
        {
            // Text such as '1.5' is truncated to 1 here, while SQL Server's CONVERT(int, '1.5')
            // fails with a conversion error.
            if (v is string && ((string)v).Trim() == "") return 0L;
            double d = Num(v);
            return bas == "bit" ? (d != 0 ? 1L : 0L) : (long)Math.Truncate(d);
        }
        if (bas == "decimal" || bas == "numeric" || bas.Contains("money") || bas == "float" || bas == "real")
        {
            double d = Num(v);
            // Without a scale the value is left as it is, while SQL Server's decimal defaults to
            // scale 0 and rounds: CAST(1.5 AS decimal) gives 2 there and 1.5 here.
            if (len.Success && len.Groups[2].Success) d = (double)Math.Round((decimal)d, int.Parse(len.Groups[2].Value), MidpointRounding.AwayFromZero);
            return d;
        }
        return v;
    }

    public static object Call(string name, object[] a)
    {
        for (int i = 0; i < a.Length; i++) if (a[i] is DBNull) a[i] = null;
        switch (name)
        {
            // The time is cut to whole seconds, and exactly at midnight only the date is returned
            // (FmtDate), while SQL Server's GETDATE keeps milliseconds.
            case "GETDATE": return FmtDate(DateTime.Now);
            case "NEWID": return Guid.NewGuid().ToString().ToUpperInvariant();
            case "DB_NAME": return CompanyDB;
            case "CONCAT": return string.Concat(a.Select(x => ToText(x) ?? ""));
            case "OBJECT_ID":
                {
                    if (a[0] == null) return null;
                    string n = Regex.Replace(a[0].ToString().Trim(), @"^(\[?dbo\]?\.)", "", RegexOptions.IgnoreCase).Trim('[', ']', '"');
                    int id;
                    return Catalog.TryGetValue(n, out id) ? (object)(long)id : null;
                }
            case "OBJECTPROPERTY":
                {
                    if (a[0] == null || a[1] == null) return null;
                    string x = Catalog.Where(c => c.Value == Convert.ToInt64(a[0])).Select(c => CatalogTypes[c.Key]).FirstOrDefault(), p = a[1].ToString().ToLowerInvariant();
                    if (x == null) return null;
                    bool r = p == "isprocedure" ? x == "P" : p == "isscalarfunction" ? x == "FN" : p == "isview" ? x == "V" : p == "isusertable" || p == "istable" ? x == "U"
                        : p == "isinlinefunction" ? x == "IF" : p == "istablefunction" ? x == "TF" : false;
                    return r ? 1L : 0L;
                }
        }
        if (a.Length > 0 && a[0] == null && name != "CONVERT" && name != "DATEADD" && name != "DATEDIFF" && name != "DATEPART" && name != "ISNUMERIC") return null;
        switch (name)
        {
            case "LEN": return (long)ToText(a[0]).TrimEnd(' ').Length;
            case "LEFT": { string s = ToText(a[0]); int n = Math.Max(0, (int)Num(a[1])); return s.Length <= n ? s : s.Substring(0, n); }
            case "RIGHT": { string s = ToText(a[0]); int n = Math.Max(0, (int)Num(a[1])); return s.Length <= n ? s : s.Substring(s.Length - n); }
            case "CHARINDEX":
                {
                    string f = ToText(a[0]), s = ToText(a[1]);
                    if (s == null) return null;
                    int start = a.Length > 2 && a[2] != null ? Math.Max(1, (int)Num(a[2])) : 1;
                    if (start > s.Length) return 0L;
                    // The search always ignores case, while SQL Server compares by the collation
                    // in effect, which may be case-sensitive.
                    return (long)(s.IndexOf(f, start - 1, StringComparison.OrdinalIgnoreCase) + 1);
                }
            case "UPPER": return ToText(a[0]).ToUpperInvariant();
            case "LOWER": return ToText(a[0]).ToLowerInvariant();
            case "YEAR": case "MONTH": case "DAY":
                {
                    DateTime? d = ToDate(a[0]);
                    if (d == null) return null;
                    return (long)(name == "YEAR" ? d.Value.Year : name == "MONTH" ? d.Value.Month : d.Value.Day);
                }
            case "ROUND":
                {
                    double v = Num(a[0]); int n = a.Length > 1 ? (int)Num(a[1]) : 0; bool trunc = a.Length > 2 && a[2] != null && Num(a[2]) != 0;
                    decimal f = (decimal)Math.Pow(10, n), x = (decimal)v * f;
                    x = trunc ? Math.Truncate(x) : Math.Round(x, MidpointRounding.AwayFromZero);
                    double r = (double)(x / f);
                    return a[0] is long ? (object)(long)r : r;
                }
            case "CEILING": return IntOrReal(Math.Ceiling(Num(a[0])));
            case "FLOOR": return IntOrReal(Math.Floor(Num(a[0])));
            case "REPLICATE": { if (a[1] == null) return null; StringBuilder b = new StringBuilder(); string s = ToText(a[0]); for (int i = 0; i < (int)Num(a[1]); i++) b.Append(s); return b.ToString(); }
            case "SPACE": return new string(' ', Math.Max(0, (int)Num(a[0])));
            case "STR":
                {
                    int len = a.Length > 1 ? (int)Num(a[1]) : 10, dec = a.Length > 2 ? (int)Num(a[2]) : 0;
                    string s = Math.Round(Num(a[0]), dec, MidpointRounding.AwayFromZero).ToString("F" + dec, CultureInfo.InvariantCulture);
                    return s.Length > len ? new string('*', len) : s.PadLeft(len);
                }
            case "ISNUMERIC":
                {
                    double d;
                    // Only invariant-culture number text counts here, so '$' or '.' gives 0, while
                    // SQL Server's ISNUMERIC gives 1 for such text.
                    return a[0] is long || a[0] is double ? 1L : a[0] != null && double.TryParse(a[0].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? 1L : 0L;
                }
            case "EOMONTH":
                {
                    DateTime? d = ToDate(a[0]); if (d == null) return null;
                    DateTime e = new DateTime(d.Value.Year, d.Value.Month, 1).AddMonths(1 + (a.Length > 1 && a[1] != null ? (int)Num(a[1]) : 0)).AddDays(-1);
                    return FmtDate(e);
                }
            case "CONVERT": return Convert_(ToText(a[0]), a[1], a.Length > 2 ? a[2] : null);
            case "DATEADD":
                {
                    DateTime? d = ToDate(a[2]);
                    if (d == null || a[1] == null) return null;
                    int n = (int)Num(a[1]);
                    DateTime r;
                    switch (Part(a[0]))
                    {
                        case "y": r = d.Value.AddYears(n); break;
                        case "q": r = d.Value.AddMonths(3 * n); break;
                        case "m": r = d.Value.AddMonths(n); break;
                        case "w": r = d.Value.AddDays(7 * n); break;
                        case "h": r = d.Value.AddHours(n); break;
                        case "mi": r = d.Value.AddMinutes(n); break;
                        case "s": r = d.Value.AddSeconds(n); break;
                        default: r = d.Value.AddDays(n); break;
                    }
                    return FmtDate(r);
                }
            case "DATEDIFF":
                {
                    DateTime? x = ToDate(a[1]), y = ToDate(a[2]);
                    if (x == null || y == null) return null;
                    DateTime p = x.Value, q = y.Value;
                    switch (Part(a[0]))
                    {
                        case "y": return (long)(q.Year - p.Year);
                        case "q": return (long)((q.Year - p.Year) * 4 + (q.Month - 1) / 3 - (p.Month - 1) / 3);
                        case "m": return (long)((q.Year - p.Year) * 12 + q.Month - p.Month);
                        case "w": return (long)Math.Floor((q.Date.AddDays(-(int)q.DayOfWeek) - p.Date.AddDays(-(int)p.DayOfWeek)).TotalDays / 7);
                        case "h": return (long)Math.Floor((q - p).TotalHours);
                        case "mi": return (long)Math.Floor((q - p).TotalMinutes);
                        case "s": return (long)(q - p).TotalSeconds;
                        default: return (long)(q.Date - p.Date).TotalDays;
                    }
                }
            case "DATEPART":
                {
                    DateTime? x = ToDate(a[1]);
                    if (x == null) return null;
                    DateTime d = x.Value;
                    string p = Part(a[0]);
                    // The weekday and week number take Sunday as the first day, which matches SQL
                    // Server only under DATEFIRST 7, and SET DATEFIRST has no effect here.
                    long r = p == "y" ? d.Year : p == "q" ? (d.Month - 1) / 3 + 1 : p == "m" ? d.Month : p == "dy" ? d.DayOfYear : p == "dw" ? (int)d.DayOfWeek + 1
                        : p == "w" ? CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(d, CalendarWeekRule.FirstDay, DayOfWeek.Sunday) : p == "h" ? d.Hour : p == "mi" ? d.Minute : p == "s" ? d.Second : d.Day;
                    return r;
                }
        }
        throw new Exception("'" + name + "' is not a recognized built-in function name.");
    }
}

/// <summary>TSQL('NAME', args…): the one SQLite function through which the T-SQL functions run.</summary>
[SqliteFunction(Name = "TSQL", Arguments = -1, FuncType = FunctionType.Scalar)]
internal sealed class TSqlFunction : SqliteFunction
{
    public override object Invoke(object[] args) { return TSqlFunctions.Call((string)args[0], args.Skip(1).ToArray()) ?? DBNull.Value; }
}
#endregion

// Stand-in for the ERP's DI API server: the company object (TorneVoCOM.CompanyClass, a plain class), the recordset and its fields.
// The company database is the SQLite file named by the login context (the program's connection string), see SqlEngine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;

namespace TorneVoCOM;

public class CompanyClass : Company
{
    internal SqlEngine Db;
    string path, server = "", companyDb = "", userName = "manager", dbUser = "", cookie;
    int lastErr; string lastMsg = "";
    internal string NewObjectCode = "";
    int userSign = 1;

    #region Connection
    /// <summary>
    /// In this stub, once connected, Server gives the folder of the database file rather than the
    /// value that was set; the real DI API keeps returning the server name given before Connect.
    /// </summary>
    public string Server { get => Db != null ? System.IO.Path.GetDirectoryName(Db.Path) : server; set => server = value ?? ""; }
    public string CompanyDB { get => Db != null ? System.IO.Path.GetFileNameWithoutExtension(Db.Path) : companyDb; set => companyDb = value ?? ""; }
    public string CompanyName => Db == null ? "" : Convert.ToString(Db.Scalar("SELECT CompnyName FROM OADM"));
    public string UserName { get => userName; set => userName = value ?? ""; }
    /// <summary>
    /// The password is dropped in this stub, and Connect only checks that the user name exists in
    /// OUSR; the real DI API rejects a wrong password at Connect.
    /// </summary>
    public string Password { set { } }
    public string DbUserName { get => dbUser; set => dbUser = value ?? ""; }
    /// <summary>
    /// The database password is dropped in this stub; the real DI API uses it to log on to the
    /// database server.
    /// </summary>
    public string DbPassword { set { } }
    public bool UseTrusted { get; set; }
    public BoDataServerTypes DbServerType { get; set; } = BoDataServerTypes.dst_MSSQL2019;
    public BoXmlExportTypes XmlExportType { get; set; } = BoXmlExportTypes.xet_ExportImportMode;
    public bool Connected => Db != null;
    public int UserSignature => userSign;
    public int Version => Db == null ? 0 : Convert.ToInt32(Db.Scalar("SELECT Version FROM CINF") ?? 0);

    /// <summary>The database file: the login context when one was set, else Server\CompanyDB(.db|.sqlite|.sqlite3).</summary>
    public int Connect()
    {
        try
        {
            if (Db != null) return 0;
            string p = path;
            if (string.IsNullOrEmpty(p))
            {
                if (companyDb == "") return Fail(-111, "Company database is not set");
                string b = System.IO.Path.Combine(server, companyDb);
                p = new[] { b, b + ".db", b + ".sqlite", b + ".sqlite3" }.FirstOrDefault(File.Exists) ?? b + ".db";
            }
            SqlEngine e = SqlEngine.Get(p);
            object sign = e.Scalar("SELECT USERID FROM OUSR WHERE USER_CODE=@p0", null, userName);
            if (sign == null) { e.Release(); return Fail(-4008, "Invalid user name or password (" + userName + ")"); }
            userSign = Convert.ToInt32(sign);
            Db = e;
            TSqlFunctions.CompanyDB = CompanyDB;
            return Ok();
        }
        catch (Exception ex) { return Fail(-1, ex.Message); }
    }

    public void Disconnect()
    {
        if (Db == null) return;
        Db.End(this, false);
        Db.Release();
        Db = null;
    }

    public string GetContextCookie() { return cookie ?? (cookie = Guid.NewGuid().ToString("N")); }

    /// <summary>The context is the path of the SQLite company database file.</summary>
    public int SetSboLoginContext(string strContext)
    {
        if (string.IsNullOrEmpty(strContext)) return Fail(-1, "Empty login context");
        path = strContext;
        return Ok();
    }
    #endregion

    #region Transactions, errors, keys
    public bool InTransaction => Db != null && Db.Tx != null && Db.TxOwner == this;
    public void StartTransaction()
    {
        Need();
        if (Db.Tx != null && Db.TxOwner == this) throw new COMException("Transaction already started", -1);
        Db.Begin(this);
    }
    public void EndTransaction(BoWfTransOpt endType)
    {
        Need();
        Db.End(this, endType == BoWfTransOpt.wf_Commit);   // no transaction of this company: nothing to end
    }
    public void GetLastError(out int errCode, out string errMsg) { errCode = lastErr; errMsg = lastMsg; }
    public void GetNewObjectCode(out string Key) { Key = NewObjectCode; }

    internal int Ok() { lastErr = 0; lastMsg = ""; return 0; }
    internal int Fail(int code, string msg) { lastErr = code; lastMsg = msg; return code; }
    internal void Need() { if (Db == null) throw new COMException("You are not connected to a company", -1); }
    #endregion

    #region Business objects
    public UserTables UserTables { get { Need(); return new UserTablesImpl(this); } }

    public object GetBusinessObject(BoObjectTypes Object)
    {
        Need();
        // the user's authorization for the object (USR3, PermId = the object's name): "N" refuses it
        if (Object != BoObjectTypes.BoRecordset && Convert.ToString(Db.Scalar("SELECT Permission FROM USR3 WHERE UserLink=@p0 AND PermId=@p1", null, userSign, Object.ToString())) == "N")
            throw new COMException("No authorization for " + Object, -1029);
        switch (Object)
        {
            case BoObjectTypes.BoRecordset: return new RecordsetImpl(this);
            case BoObjectTypes.oUserTables: return new UserTablesMDImpl(this);
            case BoObjectTypes.oUserFields: return new UserFieldsMDImpl(this);
            case BoObjectTypes.oUserObjectsMD: return new UserObjectsMDImpl(this);
            case BoObjectTypes.oUserQueries: return new UserQueriesImpl(this);
            case BoObjectTypes.oQueryCategories: return new QueryCategoriesImpl(this);
            case BoObjectTypes.oFormattedSearches: return new FormattedSearchesImpl(this);
            case BoObjectTypes.oChooseFromList: return new ChooseFromListImpl(this);
            case BoObjectTypes.oJournalEntries: return new JournalEntriesImpl(this);
            case BoObjectTypes.oIncomingPayments: return new PaymentsImpl(this, "24");
            case BoObjectTypes.oVendorPayments: return new PaymentsImpl(this, "46");
            case BoObjectTypes.oBusinessPartners: return new BusinessPartnersImpl(this);
            case BoObjectTypes.oItems: return new ItemsImpl(this);
            case BoObjectTypes.oUsers: return new UsersImpl(this);
            case BoObjectTypes.oChartOfAccounts: return new ChartOfAccountsImpl(this);
        }
        string table = DocumentsImpl.TableOf(((int)Object).ToString());
        if (table != null) return new DocumentsImpl(this, ((int)Object).ToString());
        throw new COMException("The DI stand-in does not provide business object " + Object, -1);
    }

    /// <summary>A business object from its XML (as SaveXML writes it): BOM/BO/AdmInfo/Object names the type.</summary>
    public object GetBusinessObjectFromXML(string FileName, int ObjectIndex)
    {
        Need();
        XmlDocument x = new XmlDocument { XmlResolver = null };
        if (FileName.TrimStart().StartsWith("<")) x.LoadXml(FileName); else x.Load(FileName);
        XmlNodeList bos = x.SelectNodes("/BOM/BO");
        XmlNode bo = bos[ObjectIndex];
        string type = bo.SelectSingleNode("AdmInfo/Object").InnerText.Trim();
        BoObjectTypes t;
        if (!Enum.TryParse(type, out t)) t = (BoObjectTypes)int.Parse(type);
        object o = GetBusinessObject(t);
        ((XmlObject)o).FromXml(bo);
        return o;
    }

    public CompanyService GetCompanyService() { Need(); return new CompanyServiceImpl(this); }
    #endregion

    /// <summary>Stand-in helper for the UI stand-in (DBDataSource.Query, DataTable.ExecuteQuery): runs T-SQL like Recordset.DoQuery
    /// and returns the last result set; columns typed string/int/double/DateTime, nulls as DBNull, repeated names numbered.</summary>
    public DataTable ExecuteTable(string sql)
    {
        Need();
        return Db.Run(sql).ToDataTable();
    }

    internal SqlResult Run(string sql)
    {
        try { SqlResult r = Db.Run(sql); Ok(); return r; }
        catch (Exception ex)
        {
            string m = ex.Message;
            Fail(-1, m);
            throw new COMException(m, -1);
        }
    }
}

/// <summary>A DI field: name, type code (A, M, N, B, D) and a value read/written through the owner.</summary>
internal sealed class FieldImpl : Field
{
    readonly Func<object> get; readonly Action<object> set;
    readonly char type;
    public FieldImpl(string name, char type, Func<object> get, Action<object> set) { Name = name; this.type = type; this.get = get; this.set = set; }
    public string Name { get; private set; }
    public BoFieldTypes Type => type == 'N' ? BoFieldTypes.db_Numeric : type == 'B' ? BoFieldTypes.db_Float : type == 'D' ? BoFieldTypes.db_Date : type == 'M' ? BoFieldTypes.db_Memo : BoFieldTypes.db_Alpha;
    public object Value
    {
        get { return DiValue(get(), type); }
        set { if (set == null) throw new COMException("Field " + Name + " is read-only", -1); set(value); }
    }
    public BoYesNoEnum IsNull() { return get() == null ? BoYesNoEnum.tYES : BoYesNoEnum.tNO; }
    public int SetNullValue() { if (set == null) return -1; set(null); return 0; }

    /// <summary>The DI form of a value: never null (empty text, 0, 0.0, 30.12.1899).</summary>
    internal static object DiValue(object v, char t)
    {
        switch (t)
        {
            case 'N': return v == null ? 0 : v is long ? (object)(long)v : Convert.ToInt32(v is string ? double.Parse((string)v, CultureInfo.InvariantCulture) : v, CultureInfo.InvariantCulture);
            case 'B': return v == null ? 0.0 : Convert.ToDouble(v, CultureInfo.InvariantCulture);
            case 'D': return (v == null ? null : TSqlFunctions.ToDate(v)) ?? new DateTime(1899, 12, 30);
            default: return v == null ? "" : TSqlFunctions.ToText(v);
        }
    }
}

internal sealed class FieldsImpl : Fields
{
    readonly List<FieldImpl> list;
    public FieldsImpl(List<FieldImpl> list) { this.list = list; }
    public int Count => list.Count;
    public Field Item(object Index)
    {
        if (Index is string)
        {
            FieldImpl f = list.FirstOrDefault(x => string.Equals(x.Name, (string)Index, StringComparison.OrdinalIgnoreCase));
            if (f == null) throw new COMException("Invalid field name: " + Index, -1);
            return f;
        }
        int i = Convert.ToInt32(Index);
        if (i < 0 || i >= list.Count) throw new COMException("Invalid field index: " + Index, -1);
        return list[i];
    }
    public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
}

internal sealed class RecordsetImpl : Recordset
{
    readonly CompanyClass c;
    SqlResult res = new SqlResult();
    int pos;
    FieldsImpl fields = new FieldsImpl(new List<FieldImpl>());
    public RecordsetImpl(CompanyClass c) { this.c = c; }

    public void DoQuery(string QueryStr)
    {
        res = c.Run(QueryStr);
        pos = 0;
        List<FieldImpl> l = new List<FieldImpl>();
        for (int i = 0; i < res.Names.Length; i++)
        {
            int k = i;
            l.Add(new FieldImpl(res.Names[i], res.Types[i], () => pos >= 0 && pos < res.Rows.Count ? res.Rows[pos][k] : null, null));
        }
        fields = new FieldsImpl(l);
    }
    public Fields Fields => fields;
    public int RecordCount => res.Rows.Count;
    public bool BoF => res.Rows.Count == 0 || pos < 0;
    public bool EoF => res.Rows.Count == 0 || pos >= res.Rows.Count;
    public void MoveNext() { if (pos < res.Rows.Count) pos++; }
    public void MovePrevious() { if (pos >= 0) pos--; }
    public void MoveFirst() { pos = 0; }
    public void MoveLast() { pos = res.Rows.Count - 1; }

    /// <summary>BOM/BO/Recordset/row elements, one child per column (dates yyyyMMdd, invariant numbers).</summary>
    public string GetAsXML()
    {
        StringBuilder b = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-16\"?><BOM><BO><AdmInfo><Object>oRecordset</Object></AdmInfo><Recordset>");
        foreach (object[] r in res.Rows)
        {
            b.Append("<row>");
            for (int i = 0; i < res.Names.Length; i++)
            {
                string n = XmlConvert.EncodeLocalName(string.IsNullOrEmpty(res.Names[i]) ? "Column" + (i + 1) : res.Names[i]);
                object v = FieldImpl.DiValue(r[i], res.Types[i]);
                string s = v is DateTime ? ((DateTime)v).ToString("yyyyMMdd") : Convert.ToString(v, CultureInfo.InvariantCulture);
                b.Append('<').Append(n).Append('>').Append(System.Security.SecurityElement.Escape(s)).Append("</").Append(n).Append('>');
            }
            b.Append("</row>");
        }
        return b.Append("</Recordset></BO></BOM>").ToString();
    }
    public void SaveXML(ref string FileName) { File.WriteAllText(FileName, GetAsXML(), Encoding.Unicode); }
    public void SaveToFile(string FileName) { SaveXML(ref FileName); }
    /// <summary>
    /// This stub ignores xmlMode and returns the same XML as GetAsXML; in the real DI API the mode
    /// chooses the XML layout.
    /// </summary>
    public string GetFixedXML(RecordsetXMLModeEnum xmlMode) { return GetAsXML(); }
    /// <summary>
    /// This stub throws, unlike the real DI API, which returns the XML schema that goes with the
    /// fixed XML.
    /// </summary>
    public string GetFixedSchema() { throw new NotSupportedException("GetFixedSchema is not provided by the DI stand-in"); }
}

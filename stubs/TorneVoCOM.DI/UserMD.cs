// Stand-in for the ERP's DI API server: user tables and fields (OUTB, CUFD, UFD1 and the real @tables/U_ columns), user table rows,
// user-defined objects (OUDO, UDO1..UDO4), user queries (OUQR), query categories (OQCN), formatted searches (CSHS), choose-from-lists.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace TorneVoCOM;

#region User tables (rows)
internal sealed class UserTablesImpl : UserTables
{
    readonly CompanyClass c;
    public UserTablesImpl(CompanyClass c) { this.c = c; }
    /// <summary>Item("NAME") or Item("@NAME"): the table must be a user table in OUTB.</summary>
    public UserTable Item(object Index)
    {
        string n = Convert.ToString(Index).TrimStart('@');
        if (Index is int) n = Convert.ToString(c.Db.Scalar("SELECT TableName FROM OUTB ORDER BY TblNum LIMIT 1 OFFSET " + (int)Index));
        object real = c.Db.Scalar("SELECT TableName FROM OUTB WHERE TableName=@p0", null, n);
        if (real == null || !Tbl.Exists(c, "@" + real)) throw new COMException("Invalid user table name: " + Index, -1);
        return new UserTableImpl(c, "@" + real);
    }
}

internal sealed class UserTableImpl : UserTable
{
    readonly CompanyClass c; readonly string table;
    Rec r = new Rec();
    public UserTableImpl(CompanyClass c, string table) { this.c = c; this.table = table; }
    public string Code { get => r.S("Code"); set => r["Code"] = value; }
    public string Name { get => r.S("Name"); set => r["Name"] = value; }
    public UserFields UserFields => new UserFieldsImpl(c, table, () => r);
    public bool GetByKey(string Code)
    {
        List<Rec> l = Tbl.Load(c, table, "Code=@p0", Code);
        if (l.Count == 0) { r = new Rec(); return false; }
        r = l[0];
        return true;
    }
    public int Add()
    {
        try
        {
            if (r.S("Code") == "") return c.Fail(-1, "Code is missing");
            if (c.Db.Scalar("SELECT 1 FROM " + Tbl.Q(table) + " WHERE Code=@p0", null, r.S("Code")) != null) return c.Fail(-2035, "This entry already exists in the following tables (" + table + ")");
            if (r["Name"] == null) r["Name"] = r.S("Code");
            Tbl.Insert(c, table, r);
            c.NewObjectCode = r.S("Code");
            r = new Rec();
            return c.Ok();
        }
        catch (Exception ex) { return c.Fail(-1, ex.Message); }
    }
    public int Update()
    {
        try
        {
            if (!r.Stored) return c.Fail(-1, "No record loaded (GetByKey)");
            Tbl.Update(c, table, r, "Code");
            return c.Ok();
        }
        catch (Exception ex) { return c.Fail(-1, ex.Message); }
    }
    public int Remove()
    {
        try
        {
            if (!r.Stored) return c.Fail(-1, "No record loaded (GetByKey)");
            c.Db.Exec("DELETE FROM " + Tbl.Q(table) + " WHERE Code=@p0", r.S("Code"));
            r = new Rec();
            return c.Ok();
        }
        catch (Exception ex) { return c.Fail(-1, ex.Message); }
    }
}
#endregion

#region UserTablesMD, UserFieldsMD, ValidValuesMD
internal sealed class UserTablesMDImpl : XmlObject, UserTablesMD
{
    LineSet h = new LineSet();
    public UserTablesMDImpl(CompanyClass c) : base(c) { }
    protected override string ObjectCode { get { return "153"; } }
    protected override IEnumerable<Tuple<string, string, LineSet, string[][]>> Parts { get { yield return Part("OUTB", "OUTB", h, Map("TableName,TableDescription=Descr,TableType=ObjectType")); } }
    Rec R { get { return h.R; } }
    public string TableName { get => R.S("TableName"); set => R["TableName"] = (value ?? "").TrimStart('@'); }
    public string TableDescription { get => R.S("Descr"); set => R["Descr"] = value; }
    public BoUTBTableType TableType { get => (BoUTBTableType)R.I("ObjectType"); set => R["ObjectType"] = (int)value; }

    public bool GetByKey(string TableName) => Find("TableName=@p0", (TableName ?? "").TrimStart('@'));

    /// <summary>Creates "@NAME" with the columns of its table type and the OUTB row.</summary>
    public int Add()
    {
        return Try(() =>
        {
            string n = TableName;
            if (n == "") return C.Fail(-1, "Table name is missing");
            if (C.Db.Scalar("SELECT 1 FROM OUTB WHERE TableName=@p0", null, n) != null || Tbl.Exists(C, "@" + n)) return C.Fail(-2035, "This entry already exists in the following tables: OUTB (" + n + ")");
            string cols;
            const string T = " COLLATE NOCASE";
            switch (TableType)
            {
                case BoUTBTableType.bott_Document:
                    cols = "DocEntry int PRIMARY KEY, DocNum int, Period int, Instance smallint, Series int, Handwrtten char(1)" + T + ", Canceled char(1)" + T + ", Object nvarchar(20)" + T
                        + ", LogInst int, UserSign int, Transfered char(1)" + T + ", Status char(1)" + T + ", CreateDate datetime, CreateTime smallint, UpdateDate datetime, UpdateTime smallint, DataSource char(1)" + T
                        + ", RequestStatus char(1)" + T + ", Creator nvarchar(8)" + T + ", Remark ntext" + T; break;
                case BoUTBTableType.bott_DocumentLines:
                    cols = "DocEntry int, LineId int, VisOrder int, Object nvarchar(20)" + T + ", LogInst int, PRIMARY KEY (DocEntry, LineId)"; break;
                case BoUTBTableType.bott_MasterData:
                    cols = "Code nvarchar(50)" + T + " PRIMARY KEY, Name nvarchar(100)" + T + ", DocEntry int, Canceled char(1)" + T + ", Object nvarchar(20)" + T + ", LogInst int, UserSign int, Transfered char(1)" + T
                        + ", CreateDate datetime, CreateTime smallint, UpdateDate datetime, UpdateTime smallint, DataSource char(1)" + T; break;
                case BoUTBTableType.bott_MasterDataLines:
                    cols = "Code nvarchar(50)" + T + ", LineId int, Object nvarchar(20)" + T + ", LogInst int, PRIMARY KEY (Code, LineId)"; break;
                default:
                    cols = "Code nvarchar(50)" + T + " PRIMARY KEY, Name nvarchar(100)" + T; break;
            }
            C.Db.Exec("CREATE TABLE " + Tbl.Q("@" + n) + " (" + cols + ")");
            if (R["ObjectType"] == null) R["ObjectType"] = 0;
            if (R["Descr"] == null) R["Descr"] = n;
            R["TblNum"] = Tbl.Next(C, "OUTB", "TblNum");
            R["Archivable"] = "N";
            Tbl.Insert(C, "OUTB", R);
            C.NewObjectCode = n;
            return 0;
        });
    }

    public int Update() { return Try(() => { if (!R.Stored) return C.Fail(-1, "No table loaded (GetByKey)"); Tbl.Update(C, "OUTB", R, "TableName"); return 0; }); }

    /// <summary>
    /// Remove throws the exception built by Tbl.No instead of removing the table, unlike the real
    /// UserTablesMD.Remove, which deletes the user table and reports the outcome through its int
    /// return code.
    /// </summary>
    public int Remove() { throw Tbl.No(); }
}

internal sealed class ValidValuesMDImpl : LineSet, ValidValuesMD
{
    public string Value { get => R.S("FldValue"); set => R["FldValue"] = value; }
    public string Description { get => R.S("Descr"); set => R["Descr"] = value; }
}

internal sealed class UserFieldsMDImpl : XmlObject, UserFieldsMD
{
    LineSet h = new LineSet();
    ValidValuesMDImpl vv = new ValidValuesMDImpl();
    public UserFieldsMDImpl(CompanyClass c) : base(c) { }
    protected override string ObjectCode { get { return "152"; } }
    protected override IEnumerable<Tuple<string, string, LineSet, string[][]>> Parts
    {
        get
        {
            yield return Part("CUFD", "CUFD", h, Map("TableName=TableID,FieldID,Name=AliasID,Description=Descr,Type=TypeID,SubType=EditType,EditSize,DefaultValue=Dflt"));
            yield return Part("UFD1", "UFD1", vv, Map("Value=FldValue,Description=Descr"));
        }
    }
    Rec R { get { return h.R; } }

    /// <summary>CUFD.TableID: "@NAME" for a user table (given with or without @), the table name otherwise.</summary>
    string TableId(string t)
    {
        t = t ?? "";
        if (!t.StartsWith("@") && C.Db.Scalar("SELECT TableName FROM OUTB WHERE TableName=@p0", null, t) != null) return "@" + C.Db.Scalar("SELECT TableName FROM OUTB WHERE TableName=@p0", null, t);
        return t;
    }

    public string TableName { get => R.S("TableID"); set => R["TableID"] = TableId(value); }
    public string Name { get => R.S("AliasID"); set => R["AliasID"] = value != null && value.StartsWith("U_") ? value.Substring(2) : value; }
    public string Description { get => R.S("Descr"); set => R["Descr"] = value; }
    public BoFieldTypes Type
    {
        get { switch (R.S("TypeID")) { case "M": return BoFieldTypes.db_Memo; case "N": return BoFieldTypes.db_Numeric; case "D": return BoFieldTypes.db_Date; case "B": return BoFieldTypes.db_Float; default: return BoFieldTypes.db_Alpha; } }
        set { R["TypeID"] = value == BoFieldTypes.db_Memo ? "M" : value == BoFieldTypes.db_Numeric ? "N" : value == BoFieldTypes.db_Date ? "D" : value == BoFieldTypes.db_Float ? "B" : "A"; }
    }
    public BoFldSubTypes SubType
    {
        get { string s = R.S("EditType"); return s == "" ? BoFldSubTypes.st_None : (BoFldSubTypes)s[0]; }
        set { R["EditType"] = value == BoFldSubTypes.st_None ? "" : ((char)(int)value).ToString(); }
    }
    public int EditSize { get { return R.I("EditSize"); } set { R["EditSize"] = value; R["SizeID"] = value; } }
    public string DefaultValue { get => R.S("Dflt"); set => R["Dflt"] = value; }
    public ValidValuesMD ValidValues => vv;

    public bool GetByKey(string TableName, int FieldID)
    {
        if (!Find("TableID=@p0 AND FieldID=@p1", TableId(TableName), FieldID)) return false;
        vv = new ValidValuesMDImpl();
        List<Rec> v = Tbl.Load(C, "UFD1", "TableID=@p0 AND FieldID=@p1 ORDER BY IndexID", TableId(TableName), FieldID);
        if (v.Count > 0) { v.Add(new Rec()); vv.Load(v); vv.Cur = v.Count - 1; }
        return true;
    }

    string SqlType()
    {
        int size = EditSize > 0 ? EditSize : 10;
        switch (Type)
        {
            case BoFieldTypes.db_Memo: return "ntext COLLATE NOCASE";
            case BoFieldTypes.db_Numeric: return "int";
            case BoFieldTypes.db_Date: return "datetime";
            case BoFieldTypes.db_Float: return "float";
            default: return "nvarchar(" + size + ") COLLATE NOCASE";
        }
    }

    /// <summary>Adds column U_Name to the table and its CUFD row (+ UFD1 valid values).</summary>
    public int Add()
    {
        return Try(() =>
        {
            string t = TableName, n = Name;
            if (t == "" || string.IsNullOrEmpty(n)) return C.Fail(-1, "Table name or field name is missing");
            if (!Tbl.Exists(C, t)) return C.Fail(-1, "Table " + t + " does not exist");
            if (C.Db.Scalar("SELECT 1 FROM CUFD WHERE TableID=@p0 AND AliasID=@p1", null, t, n) != null || Tbl.Columns(C, t).ContainsKey("U_" + n))
                return C.Fail(-2035, "This entry already exists in the following tables: CUFD (" + t + ".U_" + n + ")");
            if (R["TypeID"] == null) Type = BoFieldTypes.db_Alpha;
            if (R["EditSize"] == null && Type == BoFieldTypes.db_Alpha) EditSize = 10;
            string dflt = DefaultValue == "" ? "" : " DEFAULT " + (Type == BoFieldTypes.db_Numeric || Type == BoFieldTypes.db_Float ? Convert.ToDouble(DefaultValue, System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture) : "'" + DefaultValue.Replace("'", "''") + "'");
            C.Db.Exec("ALTER TABLE " + Tbl.Q(t) + " ADD COLUMN " + Tbl.Q("U_" + n) + " " + SqlType() + dflt);
            R["FieldID"] = Convert.ToInt32(C.Db.Scalar("SELECT IFNULL(MAX(FieldID) + 1, 0) FROM CUFD WHERE TableID=@p0", null, t));
            if (R["NotNull"] == null) R["NotNull"] = "N";
            Tbl.Insert(C, "CUFD", R);
            SaveValues();
            C.NewObjectCode = t + "\t" + R.I("FieldID");
            return 0;
        });
    }

    void SaveValues()
    {
        C.Db.Exec("DELETE FROM UFD1 WHERE TableID=@p0 AND FieldID=@p1", TableName, R.I("FieldID"));
        int i = 0;
        foreach (Rec v in vv.Rows.Where(x => x.S("FldValue") != ""))
            C.Db.Exec("INSERT INTO UFD1 (TableID, FieldID, IndexID, FldValue, Descr) VALUES (@p0, @p1, @p2, @p3, @p4)", TableName, R.I("FieldID"), i++, v.S("FldValue"), v.S("Descr"));
    }

    public int Update()
    {
        return Try(() =>
        {
            if (!R.Stored) return C.Fail(-1, "No field loaded (GetByKey)");
            Tbl.Update(C, "CUFD", R, "TableID", "FieldID");
            SaveValues();
            return 0;
        });
    }

    /// <summary>
    /// Remove throws the exception built by Tbl.No instead of removing the field, unlike the real
    /// UserFieldsMD.Remove, which deletes the user-defined field and reports the outcome through
    /// its int return code.
    /// </summary>
    public int Remove() { throw Tbl.No(); }
}
#endregion

#region User-defined objects
internal sealed class UdoLines : LineSet, UserObjectMD_ChildTables, UserObjectMD_FindColumns, UserObjectMD_FormColumns, UserObjectMD_EnhancedFormColumns
{
    public string TableName { get => R.S("TableName"); set => R["TableName"] = value; }
    public string LogTableName { get => R.S("LogName"); set => R["LogName"] = value; }
    public string ColumnAlias { get => R.S("ColAlias"); set => R["ColAlias"] = value; }
    public string ColumnDescription { get => R.S("ColumnDesc"); set => R["ColumnDesc"] = value; }
    public string FormColumnAlias { get => R.S("ColAlias"); set => R["ColAlias"] = value; }
    public string FormColumnDescription { get => R.S("ColumnDesc"); set => R["ColumnDesc"] = value; }
    public BoYesNoEnum Editable { get => R.YN("Editable"); set => R.SetYN("Editable", value); }
    public BoYesNoEnum ColumnIsUsed { get => R.YN("ColIsUsed"); set => R.SetYN("ColIsUsed", value); }
    public int SonNumber { get => R.I("SonNum"); set => R["SonNum"] = value; }
    public int ChildNumber { get => R.I("SonNum"); set => R["SonNum"] = value; }
    public int ColumnNumber { get => R.I("ColumnNum"); set => R["ColumnNum"] = value; }
}

internal sealed class UserObjectsMDImpl : XmlObject, UserObjectsMD
{
    LineSet h = new LineSet();
    UdoLines child = new UdoLines(), find = new UdoLines(), form = new UdoLines(), enh = new UdoLines();
    public UserObjectsMDImpl(CompanyClass c) : base(c) { }
    protected override string ObjectCode { get { return "206"; } }
    protected override IEnumerable<Tuple<string, string, LineSet, string[][]>> Parts
    {
        get
        {
            yield return Part("OUDO", "OUDO", h, Map("Code,Name,TableName,LogTableName=LogTable,ObjectType=TYPE,ManageSeries=MngSeries,CanDelete,CanClose,CanCancel,CanFind,CanYearTransfer=CanYrTrnsf,CanCreateDefaultForm=CanDefForm,CanLog,MenuCaption=MenuCapt,MenuUID,FatherMenuID=FatherMenu,Position"));
            yield return Part("UDO1", "UDO1", child, Map("SonNumber=SonNum,TableName,LogTableName=LogName"));
            yield return Part("UDO2", "UDO2", find, Map("ColumnNumber=ColumnNum,ColumnAlias=ColAlias,ColumnDescription=ColumnDesc"));
            yield return Part("UDO3", "UDO3", form, Map("ColumnNumber=ColumnNum,FormColumnAlias=ColAlias,FormColumnDescription=ColumnDesc,SonNumber=SonNum,Editable"));
            yield return Part("UDO4", "UDO4", enh, Map("ColumnNumber=ColumnNum,ChildNumber=SonNum,ColumnAlias=ColAlias,ColumnDescription=ColumnDesc,ColumnIsUsed=ColIsUsed,Editable"));
        }
    }
    Rec R { get { return h.R; } }
    public string Code { get => R.S("Code"); set => R["Code"] = value; }
    public string Name { get => R.S("Name"); set => R["Name"] = value; }
    public string TableName { get => R.S("TableName"); set => R["TableName"] = value; }
    public string LogTableName { get => R.S("LogTable"); set => R["LogTable"] = value; }
    public BoUDOObjType ObjectType { get => (BoUDOObjType)R.I("TYPE"); set => R["TYPE"] = (int)value; }
    public BoYesNoEnum CanArchive { get => R.YN("CanArchive"); set => R.SetYN("CanArchive", value); }
    public BoYesNoEnum CanCancel { get => R.YN("CanCancel"); set => R.SetYN("CanCancel", value); }
    public BoYesNoEnum CanClose { get => R.YN("CanClose"); set => R.SetYN("CanClose", value); }
    public BoYesNoEnum CanCreateDefaultForm { get => R.YN("CanDefForm"); set => R.SetYN("CanDefForm", value); }
    public BoYesNoEnum CanDelete { get => R.YN("CanDelete"); set => R.SetYN("CanDelete", value); }
    public BoYesNoEnum CanFind { get => R.YN("CanFind"); set => R.SetYN("CanFind", value); }
    public BoYesNoEnum CanLog { get => R.YN("CanLog"); set => R.SetYN("CanLog", value); }
    public BoYesNoEnum CanYearTransfer { get => R.YN("CanYrTrnsf"); set => R.SetYN("CanYrTrnsf", value); }
    public BoYesNoEnum ManageSeries { get => R.YN("MngSeries"); set => R.SetYN("MngSeries", value); }
    public BoYesNoEnum EnableEnhancedForm { get => R.YN("EnhancedFr"); set => R.SetYN("EnhancedFr", value); }
    public BoYesNoEnum RebuildEnhancedForm { get => R.YN("RebuildEnF"); set => R.SetYN("RebuildEnF", value); }
    public BoYesNoEnum UseUniqueFormType { get => R.YN("UseUniqueF"); set => R.SetYN("UseUniqueF", value); }
    public BoYesNoEnum MenuItem { get => R.YN("MenuItem"); set => R.SetYN("MenuItem", value); }
    public BoYesNoEnum OverwriteDllfile { get => R.YN("OvrWrtDll"); set => R.SetYN("OvrWrtDll", value); }
    public string ExtensionName { get => R.S("ExtName"); set => R["ExtName"] = value; }
    public string MenuCaption { get => R.S("MenuCapt"); set => R["MenuCapt"] = value; }
    public string MenuUID { get => R.S("MenuUID"); set => R["MenuUID"] = value; }
    public int FatherMenuID { get => R.I("FatherMenu"); set => R["FatherMenu"] = value; }
    public int Position { get => R.I("Position"); set => R["Position"] = value; }
    public UserObjectMD_ChildTables ChildTables => child;
    public UserObjectMD_FindColumns FindColumns => find;
    public UserObjectMD_FormColumns FormColumns => form;
    public UserObjectMD_EnhancedFormColumns EnhancedFormColumns => enh;

    public bool GetByKey(string Code)
    {
        if (!Find("Code=@p0", Code)) return false;
        child.Load(Tbl.Load(C, "UDO1", "Code=@p0 ORDER BY SonNum", Code));
        find.Load(Tbl.Load(C, "UDO2", "Code=@p0 ORDER BY ColumnNum", Code));
        form.Load(Tbl.Load(C, "UDO3", "Code=@p0 ORDER BY ColumnNum", Code));
        enh.Load(Tbl.Load(C, "UDO4", "Code=@p0 ORDER BY SonNum, ColumnNum", Code));
        return true;
    }

    void SaveLines()
    {
        string code = Code;
        C.Db.Exec("DELETE FROM UDO1 WHERE Code=@p0; DELETE FROM UDO2 WHERE Code=@p0; DELETE FROM UDO3 WHERE Code=@p0; DELETE FROM UDO4 WHERE Code=@p0", code);
        int n = 1;
        foreach (Rec r in child.Filled.Where(x => x.S("TableName") != "")) { r["Code"] = code; r["SonNum"] = n++; Tbl.Insert(C, "UDO1", r); }
        n = 1;
        foreach (Rec r in find.Filled.Where(x => x.S("ColAlias") != "")) { r["Code"] = code; r["ColumnNum"] = n++; Tbl.Insert(C, "UDO2", r); }
        n = 1;
        foreach (Rec r in form.Filled.Where(x => x.S("ColAlias") != "")) { r["Code"] = code; r["ColumnNum"] = n++; Tbl.Insert(C, "UDO3", r); }
        foreach (Rec r in enh.Filled.Where(x => x.S("ColAlias") != ""))
        {
            r["Code"] = code;
            if (r.I("ColumnNum") == 0) r["ColumnNum"] = Tbl.Next(C, "UDO4", "ColumnNum", "Code=@p0 AND SonNum=@p1", code, r.I("SonNum"));
            Tbl.Insert(C, "UDO4", r);
        }
    }

    public int Add()
    {
        return Try(() =>
        {
            if (Code == "" || TableName == "") return C.Fail(-1, "Code or table name is missing");
            if (C.Db.Scalar("SELECT 1 FROM OUDO WHERE Code=@p0", null, Code) != null) return C.Fail(-2035, "This entry already exists in the following tables: OUDO (" + Code + ")");
            if (C.Db.Scalar("SELECT 1 FROM OUTB WHERE TableName=@p0", null, TableName.TrimStart('@')) == null) return C.Fail(-1, "User table " + TableName + " does not exist");
            if (R["Name"] == null) Name = Code;
            Tbl.Insert(C, "OUDO", R);
            C.Db.Exec("UPDATE OUTB SET UsedInObj=@p0 WHERE TableName=@p1", Code, TableName.TrimStart('@'));
            if (R.S("MngSeries") == "Y" && C.Db.Scalar("SELECT 1 FROM ONNM WHERE ObjectCode=@p0", null, Code) == null)
            {
                // an object that manages series gets its primary series, the default one, as the server gives it
                int series = Tbl.Next(C, "NNM1", "Series");
                C.Db.Exec("INSERT INTO NNM1 (ObjectCode, Series, SeriesName, InitialNum, NextNumber, Locked, GroupCode, Indicator, DocSubType) VALUES (@p0, @p1, 'Primary', 1, 1, 'N', '1', 'Default', '--')", Code, series);
                C.Db.Exec("INSERT INTO ONNM (ObjectCode, AutoKey, DfltSeries, DocSubType) VALUES (@p0, 1, @p1, '--')", Code, series);
            }
            SaveLines();
            C.NewObjectCode = Code;
            return 0;
        });
    }

    public int Update()
    {
        return Try(() =>
        {
            if (!R.Stored) return C.Fail(-1, "No object loaded (GetByKey)");
            Tbl.Update(C, "OUDO", R, "Code");
            SaveLines();
            return 0;
        });
    }
}
#endregion

#region User queries, categories, formatted searches, choose-from-lists
internal sealed class UserQueriesImpl : XmlObject, UserQueries
{
    LineSet h = new LineSet();
    public UserQueriesImpl(CompanyClass c) : base(c) { }
    protected override string ObjectCode { get { return "160"; } }
    protected override IEnumerable<Tuple<string, string, LineSet, string[][]>> Parts { get { yield return Part("OUQR", "OUQR", h, Map("InternalKey=IntrnalKey,QueryCategory=QCategory,QueryDescription=QName,Query=QString")); } }
    Rec R { get { return h.R; } }
    public string Query { get => R.S("QString"); set => R["QString"] = value; }
    public int QueryCategory { get => R.I("QCategory"); set => R["QCategory"] = value; }
    public string QueryDescription { get => R.S("QName"); set => R["QName"] = value; }
    public UserFields UserFields => new UserFieldsImpl(C, "OUQR", () => h.R);
    public bool GetByKey(int QueryKey, int QueryCategory) => Find("IntrnalKey=@p0 AND QCategory=@p1", QueryKey, QueryCategory);
    public int Add()
    {
        return Try(() =>
        {
            if (QueryDescription == "") return C.Fail(-1, "Query name is missing");
            if (R["QCategory"] == null) R["QCategory"] = -1;
            if (C.Db.Scalar("SELECT 1 FROM OUQR WHERE QCategory=@p0 AND QName=@p1", null, QueryCategory, QueryDescription) != null) return C.Fail(-2035, "Query name already exists in this category");
            R["IntrnalKey"] = Tbl.Next(C, "OUQR", "IntrnalKey");
            R["UserSign"] = C.UserSignature;
            Tbl.Insert(C, "OUQR", R);
            C.NewObjectCode = R.I("IntrnalKey") + "\t" + QueryCategory;
            h = new LineSet();
            return 0;
        });
    }
    public int Update() { return Try(() => { if (!R.Stored) return C.Fail(-1, "No query loaded (GetByKey)"); Tbl.Update(C, "OUQR", R, "IntrnalKey", "QCategory"); return 0; }); }
    public int Remove()
    {
        return Try(() =>
        {
            if (!R.Stored) return C.Fail(-1, "No query loaded (GetByKey)");
            C.Db.Exec("DELETE FROM OUQR WHERE IntrnalKey=@p0 AND QCategory=@p1", R.I("IntrnalKey"), QueryCategory);
            h = new LineSet();
            return 0;
        });
    }
}

internal sealed class QueryCategoriesImpl : XmlObject, QueryCategories
{
    LineSet h = new LineSet();
    public QueryCategoriesImpl(CompanyClass c) : base(c) { }
    protected override string ObjectCode { get { return "134"; } }
    protected override IEnumerable<Tuple<string, string, LineSet, string[][]>> Parts { get { yield return Part("OQCN", "OQCN", h, Map("Code=CategoryId,Name=CatName,Permissions=PermMask")); } }
    Rec R { get { return h.R; } }
    public string Name { get => R.S("CatName"); set => R["CatName"] = value; }
    public string Permissions { get => R.S("PermMask"); set => R["PermMask"] = value; }
    public UserFields UserFields => new UserFieldsImpl(C, "OQCN", () => h.R);
    public bool GetByKey(int lID) => Find("CategoryId=@p0", lID);
    public int Add()
    {
        return Try(() =>
        {
            if (Name == "") return C.Fail(-1, "Category name is missing");
            R["CategoryId"] = Tbl.Next(C, "OQCN", "CategoryId");
            if (R["PermMask"] == null) R["PermMask"] = new string('Y', 20);
            R["UserSign"] = C.UserSignature;
            Tbl.Insert(C, "OQCN", R);
            C.NewObjectCode = R.S("CategoryId");
            h = new LineSet();
            return 0;
        });
    }
    public int Update() { return Try(() => { if (!R.Stored) return C.Fail(-1, "No category loaded (GetByKey)"); Tbl.Update(C, "OQCN", R, "CategoryId"); return 0; }); }
}

internal sealed class FormattedSearchesImpl : XmlObject, FormattedSearches
{
    LineSet h = new LineSet();
    public FormattedSearchesImpl(CompanyClass c) : base(c) { }
    protected override string ObjectCode { get { return "219"; } }
    protected override IEnumerable<Tuple<string, string, LineSet, string[][]>> Parts { get { yield return Part("CSHS", "CSHS", h, Map("Index=IndexID,FormID,ItemID,ColumnID=ColID,Action=ActionT,QueryID=QueryId,Refresh,FieldID,ForceRefresh=FrceRfrsh,ByField")); } }
    Rec R { get { return h.R; } }
    public BoFormattedSearchActionEnum Action { get => (BoFormattedSearchActionEnum)R.I("ActionT"); set => R["ActionT"] = (int)value; }
    public BoYesNoEnum ByField { get => R.YN("ByField"); set => R.SetYN("ByField", value); }
    public string ColumnID { get => R.S("ColID"); set => R["ColID"] = value; }
    public string FieldID { get => R.S("FieldID"); set => R["FieldID"] = value; }
    public BoYesNoEnum ForceRefresh { get => R.YN("FrceRfrsh"); set => R.SetYN("FrceRfrsh", value); }
    public string FormID { get => R.S("FormID"); set => R["FormID"] = value; }
    public string ItemID { get => R.S("ItemID"); set => R["ItemID"] = value; }
    public int QueryID { get => R.I("QueryId"); set => R["QueryId"] = value; }
    public BoYesNoEnum Refresh { get => R.YN("Refresh"); set => R.SetYN("Refresh", value); }
    public bool GetByKey(int Index) => Find("IndexID=@p0", Index);
    public int Add()
    {
        return Try(() =>
        {
            if (FormID == "" || ItemID == "") return C.Fail(-1, "Form or item is missing");
            if (R["ColID"] == null) R["ColID"] = "-1";
            if (C.Db.Scalar("SELECT 1 FROM CSHS WHERE FormID=@p0 AND ItemID=@p1 AND ColID=@p2", null, FormID, ItemID, ColumnID) != null) return C.Fail(-2035, "A formatted search already exists for this field");
            R["IndexID"] = Tbl.Next(C, "CSHS", "IndexID");
            Tbl.Insert(C, "CSHS", R);
            C.NewObjectCode = R.S("IndexID");
            h = new LineSet();
            return 0;
        });
    }
    public int Update() { return Try(() => { if (!R.Stored) return C.Fail(-1, "No formatted search loaded (GetByKey)"); Tbl.Update(C, "CSHS", R, "IndexID"); return 0; }); }
    public int Remove()
    {
        return Try(() =>
        {
            if (!R.Stored) return C.Fail(-1, "No formatted search loaded (GetByKey)");
            C.Db.Exec("DELETE FROM CSHS WHERE IndexID=@p0", R.I("IndexID"));
            h = new LineSet();
            return 0;
        });
    }
}

internal sealed class CflLines : LineSet, ChooseFromList_Lines
{
    public string FieldNo { get => R.S("FieldNo"); set => R["FieldNo"] = value; }
    public string DisplayedName { get => R.S("DispName"); set => R["DispName"] = value; }
    public BoYesNoEnum ShowType { get => R.YN("ShowType"); set => R.SetYN("ShowType", value); }
    public int VisualIndex { get => R.I("VisIndex"); set => R["VisIndex"] = value; }
}

internal sealed class ChooseFromListImpl : XmlObject, ChooseFromList
{
    LineSet h = new LineSet();
    CflLines lines = new CflLines();
    public ChooseFromListImpl(CompanyClass c) : base(c) { }
    protected override string ObjectCode { get { return "218"; } }
    protected override IEnumerable<Tuple<string, string, LineSet, string[][]>> Parts
    {
        get
        {
            yield return Part("ChooseFromList", "OCFL", h, Map("ObjectName"));
            yield return Part("ChooseFromList_Lines", "CFL1", lines, Map("FieldNo,DisplayedName=DispName,ShowType,VisualIndex=VisIndex"));
        }
    }
    public string ObjectName { get => h.R.S("ObjectName"); set => h.R["ObjectName"] = value; }
    public ChooseFromList_Lines ChooseFromList_Lines => lines;
    public bool GetByKey(string Code)
    {
        if (!Find("ObjectName=@p0", Code)) return false;
        lines.Load(Tbl.Load(C, "CFL1", "ObjectName=@p0 ORDER BY LineNum", Code));
        return true;
    }
    void SaveLines()
    {
        C.Db.Exec("DELETE FROM CFL1 WHERE ObjectName=@p0", ObjectName);
        int n = 0;
        foreach (Rec r in lines.Filled.Where(x => x.S("FieldNo") != "")) { r["ObjectName"] = ObjectName; r["LineNum"] = n++; Tbl.Insert(C, "CFL1", r); }
    }
    public int Add()
    {
        return Try(() =>
        {
            if (ObjectName == "") return C.Fail(-1, "Object name is missing");
            if (C.Db.Scalar("SELECT 1 FROM OCFL WHERE ObjectName=@p0", null, ObjectName) != null) return C.Fail(-2035, "This entry already exists (" + ObjectName + ")");
            Tbl.Insert(C, "OCFL", h.R);
            SaveLines();
            C.NewObjectCode = ObjectName;
            return 0;
        });
    }
    public int Update() { return Try(() => { if (!h.R.Stored) return C.Fail(-1, "No list loaded (GetByKey)"); SaveLines(); return 0; }); }
}
#endregion

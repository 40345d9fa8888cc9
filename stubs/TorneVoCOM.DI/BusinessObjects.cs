// Stand-in for the ERP's DI API server: business objects over their tables — marketing documents (OINV/INV1, ORIN/RIN1, …),
// journal entries (OJDT/JDT1), incoming/outgoing payments (ORCT/RCT1..3, OVPM/VPM1..3), business partners (OCRD/OCRB),
// items (OITM/ITM1), users (OUSR), chart of accounts (OACT). Add gives the new key to Company.GetNewObjectCode.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace TorneVoCOM;

#region Documents
internal sealed class DocLines : LineSet, Document_Lines
{
    public string ItemCode { get => R.S("ItemCode"); set => R["ItemCode"] = value; }
    public string ItemDescription { get => R.S("Dscription"); set => R["Dscription"] = value; }
    public string AccountCode { get => R.S("AcctCode"); set => R["AcctCode"] = value; }
    public string CostingCode { get => R.S("OcrCode"); set => R["OcrCode"] = value; }
    public string ProjectCode { get => R.S("Project"); set => R["Project"] = value; }
    public double Quantity { get => R.D("Quantity"); set => R["Quantity"] = value; }
    public double Price { get => R.D("Price"); set => R["Price"] = value; }
    public double UnitPrice { get => R.D("PriceBefDi"); set => R["PriceBefDi"] = value; }
}

internal sealed class DocumentsImpl : XmlObject, Documents
{
    static readonly Dictionary<string, string> Tables = new Dictionary<string, string>
    { { "13", "OINV" }, { "14", "ORIN" }, { "15", "ODLN" }, { "16", "ORDN" }, { "17", "ORDR" }, { "18", "OPCH" }, { "19", "ORPC" },
      { "22", "OPOR" }, { "60", "OIGE" }, { "112", "ODRF" }, { "203", "ODPI" }, { "204", "ODPO" } };
    internal static string TableOf(string objType) { string t; return Tables.TryGetValue(objType, out t) ? t : null; }

    readonly string obj, head, line;
    LineSet h = new LineSet();
    DocLines lines = new DocLines();
    public DocumentsImpl(CompanyClass c, string objType) : base(c) { obj = objType; head = Tables[objType]; line = head.Substring(1) + "1"; }
    protected override string ObjectCode { get { return ((BoObjectTypes)int.Parse(obj)).ToString(); } }
    protected override IEnumerable<Tuple<string, string, LineSet, string[][]>> Parts
    {
        get
        {
            yield return Part("Documents", head, h, Map("DocEntry,DocNum,Series,DocType,DocDate,DocDueDate,TaxDate,VatDate,CardCode,CardName,NumAtCard,DocCurrency=DocCur,DocRate,DocTotal,"
                + "Comments,JournalMemo=JrnlMemo,Reference1=Ref1,Reference2=Ref2,Project,ManualNumber=ManualNum,HandWritten=Handwrtten,PaymentMethod=PeyMethod,BPL_IDAssignedToInvoice=BPLId"));
            yield return Part("Document_Lines", line, lines, Map("LineNum,ItemCode,ItemDescription=Dscription,Quantity,Price,UnitPrice=PriceBefDi,Currency,LineTotal,AccountCode=AcctCode,"
                + "CostingCode=OcrCode,ProjectCode=Project,VatGroup,BaseType,BaseEntry,BaseLine"));
        }
    }
    Rec R { get { return h.R; } }
    public DateTime DocDate { get => R.Dt("DocDate"); set => R["DocDate"] = value; }
    public DateTime DocDueDate { get => R.Dt("DocDueDate"); set => R["DocDueDate"] = value; }
    public DateTime TaxDate { get => R.Dt("TaxDate"); set => R["TaxDate"] = value; }
    public DateTime VatDate { get => R.Dt("VatDate"); set => R["VatDate"] = value; }
    public string Comments { get => R.S("Comments"); set => R["Comments"] = value; }
    public string JournalMemo { get => R.S("JrnlMemo"); set => R["JrnlMemo"] = value; }
    public string ManualNumber { get => R.S("ManualNum"); set => R["ManualNum"] = value; }
    public string Project { get => R.S("Project"); set => R["Project"] = value; }
    public string Reference1 { get => R.S("Ref1"); set => R["Ref1"] = value; }
    public string Reference2 { get => R.S("Ref2"); set => R["Ref2"] = value; }
    public int Series { get => R.I("Series"); set => R["Series"] = value; }
    public Document_Lines Lines => lines;

    public bool GetByKey(int AbsEntry)
    {
        if (!Find("DocEntry=@p0", AbsEntry)) return false;
        lines.Load(Tbl.Load(C, line, "DocEntry=@p0 ORDER BY LineNum", AbsEntry));
        return true;
    }

    public int Add()
    {
        return Try(() =>
        {
            if (R.S("CardCode") == "" && obj != "60") return C.Fail(-10, "Business partner code is missing (CardCode)");
            if (R.S("CardCode") != "")
            {
                object name = C.Db.Scalar("SELECT CardName FROM OCRD WHERE CardCode=@p0", null, R.S("CardCode"));
                if (name == null) return C.Fail(-10, "Invalid BP code '" + R.S("CardCode") + "'");
                if (R.S("CardName") == "") R["CardName"] = name;
            }
            int entry = Tbl.Next(C, head, "DocEntry");
            Numbering.Assign(C, obj, R, head);
            R["DocEntry"] = entry; R["ObjType"] = obj;
            if (R["DocDate"] == null) R["DocDate"] = DateTime.Today;
            foreach (string d in new[] { "DocDueDate", "TaxDate", "VatDate" }) if (R[d] == null) R[d] = R["DocDate"];
            if (R["DocStatus"] == null) R["DocStatus"] = "O";
            if (R["CANCELED"] == null) R["CANCELED"] = "N";
            R["UserSign"] = C.UserSignature; R["CreateDate"] = DateTime.Today;
            int n = 0; double total = 0;
            List<Rec> filled = lines.Filled.ToList();
            foreach (Rec l in filled)
            {
                l["DocEntry"] = entry; l["LineNum"] = n++;
                if (l["Quantity"] == null) l["Quantity"] = 1.0;
                if (l["Price"] == null) l["Price"] = l.D("PriceBefDi");
                if (l["LineTotal"] == null) l["LineTotal"] = Math.Round(l.D("Quantity") * l.D("Price"), 2);
                total += l.D("LineTotal");
            }
            // DocTotal here is the plain sum of the line totals, so VatGroup never adds tax. The
            // DI API adds the lines' tax to the document total.
            if (R["DocTotal"] == null) R["DocTotal"] = total;
            if (R["PaidToDate"] == null) R["PaidToDate"] = 0.0;
            // Only the header and line rows are written, and no journal entry is posted. In the DI
            // API, adding an invoice also posts its accounting entry.
            Tbl.Insert(C, head, R);
            foreach (Rec l in filled) Tbl.Insert(C, line, l);
            C.NewObjectCode = entry.ToString();
            return 0;
        });
    }


    /// <summary>
    /// Update, Cancel, Close, Reopen and Remove all throw here instead of acting. In the DI API
    /// they change the loaded document and return 0, or else an error code.
    /// </summary>
    public int Update() { throw Tbl.No(); }
    public int Cancel() { throw Tbl.No(); } public int Close() { throw Tbl.No(); } public int Reopen() { throw Tbl.No(); }
    public int Remove() { throw Tbl.No(); }
    public int UpdateFromXML(string FileName) { throw Tbl.No(); } public int SaveDraftToDocument() { throw Tbl.No(); } public int GetApprovalTemplates() { throw Tbl.No(); }
    public Documents CreateCancellationDocument() { throw Tbl.No(); } public int HandleApprovalRequest() { throw Tbl.No(); } public int ExportEWayBill() { throw Tbl.No(); }
    public int RequestApproveCancellation() { throw Tbl.No(); }
}

/// <summary>Series (NNM1) and document numbers: the given series or the object's default (ONNM/NNM2), NextNumber counted up.</summary>
internal static class Numbering
{
    public static int DefaultSeries(CompanyClass c, string obj, string sub, int user)
    {
        object s = c.Db.Scalar("SELECT Series FROM NNM2 WHERE ObjectCode=@p0 AND DocSubType=@p1 AND UserSign=@p2", null, obj, sub, user)
            ?? c.Db.Scalar("SELECT DfltSeries FROM ONNM WHERE ObjectCode=@p0", null, obj);
        return s == null ? 0 : Convert.ToInt32(s);
    }

    public static void Assign(CompanyClass c, string obj, Rec r, string table, string numCol = "DocNum")
    {
        int series = r.I("Series");
        if (series == 0) series = DefaultSeries(c, obj, "--", c.UserSignature);
        object next = series == 0 ? null : c.Db.Scalar("SELECT NextNumber FROM NNM1 WHERE Series=@p0", null, series);
        int num = next == null ? Tbl.Next(c, table, numCol) : Convert.ToInt32(next);
        if (next != null) c.Db.Exec("UPDATE NNM1 SET NextNumber=@p0, LastNum=@p1 WHERE Series=@p2", num + 1, num, series);
        if (series != 0) r["Series"] = series;
        r[numCol] = num;
    }
}
#endregion

#region Journal entries
internal sealed class JeLines : LineSet, JournalEntries_Lines
{
    public string AccountCode { get => R.S("Account"); set => R["Account"] = value; }
    public string ShortName { get => R.S("ShortName"); set => R["ShortName"] = value; }
    public string ContraAccount { get => R.S("ContraAct"); set => R["ContraAct"] = value; }
    public double Debit { get => R.D("Debit"); set => R["Debit"] = value; }
    public double Credit { get => R.D("Credit"); set => R["Credit"] = value; }
    public double DebitSys { get => R.D("SYSDeb"); set => R["SYSDeb"] = value; }
    public double CreditSys { get => R.D("SYSCred"); set => R["SYSCred"] = value; }
    public double FCDebit { get => R.D("FCDebit"); set => R["FCDebit"] = value; }
    public double FCCredit { get => R.D("FCCredit"); set => R["FCCredit"] = value; }
    public string FCCurrency { get => R.S("FCCurrency"); set => R["FCCurrency"] = value; }
    public string LineMemo { get => R.S("LineMemo"); set => R["LineMemo"] = value; }
    public string Reference1 { get => R.S("Ref1"); set => R["Ref1"] = value; }
    public string Reference2 { get => R.S("Ref2"); set => R["Ref2"] = value; }
    public string ProjectCode { get => R.S("Project"); set => R["Project"] = value; }
    public string CostingCode { get => R.S("ProfitCode"); set => R["ProfitCode"] = value; }
    public string CostingCode2 { get => R.S("OcrCode2"); set => R["OcrCode2"] = value; }
    public string CostingCode3 { get => R.S("OcrCode3"); set => R["OcrCode3"] = value; }
    public string CostingCode4 { get => R.S("OcrCode4"); set => R["OcrCode4"] = value; }
    public string CostingCode5 { get => R.S("OcrCode5"); set => R["OcrCode5"] = value; }
    public int BPLID { get => R.I("BPLId"); set => R["BPLId"] = value; }
    public DateTime TaxDate { get => R.Dt("TaxDate"); set => R["TaxDate"] = value; }
}

internal sealed class JournalEntriesImpl : XmlObject, JournalEntries
{
    LineSet h = new LineSet();
    JeLines lines = new JeLines();
    public JournalEntriesImpl(CompanyClass c) : base(c) { }
    protected override string ObjectCode { get { return "oJournalEntries"; } }
    protected override IEnumerable<Tuple<string, string, LineSet, string[][]>> Parts
    {
        get
        {
            yield return Part("JournalEntries", "OJDT", h, Map("JdtNum=TransId,Number,Series,ReferenceDate=RefDate,DueDate,TaxDate,VatDate,Memo,Reference=Ref1,Reference2=Ref2,Reference3=Ref3,ProjectCode=Project,TransactionCode=Indicator"));
            yield return Part("JournalEntries_Lines", "JDT1", lines, Map("Line_ID,AccountCode=Account,ShortName,ContraAccount=ContraAct,Debit,Credit,DebitSys=SYSDeb,CreditSys=SYSCred,FCDebit,FCCredit,FCCurrency,"
                + "LineMemo,Reference1=Ref1,Reference2=Ref2,ProjectCode=Project,CostingCode=ProfitCode,CostingCode2=OcrCode2,CostingCode3=OcrCode3,CostingCode4=OcrCode4,CostingCode5=OcrCode5,BPLID=BPLId,TaxDate,DueDate,ReferenceDate1=RefDate"));
        }
    }
    Rec R { get { return h.R; } }
    public DateTime ReferenceDate { get => R.Dt("RefDate"); set => R["RefDate"] = value; }
    public DateTime DueDate { get => R.Dt("DueDate"); set => R["DueDate"] = value; }
    public DateTime TaxDate { get => R.Dt("TaxDate"); set => R["TaxDate"] = value; }
    public DateTime VatDate { get => R.Dt("VatDate"); set => R["VatDate"] = value; }
    public string Memo { get => R.S("Memo"); set => R["Memo"] = value; }
    public string Reference { get => R.S("Ref1"); set => R["Ref1"] = value; }
    public string Reference2 { get => R.S("Ref2"); set => R["Ref2"] = value; }
    public string ProjectCode { get => R.S("Project"); set => R["Project"] = value; }
    public int Series { get => R.I("Series"); set => R["Series"] = value; }
    public JournalEntries_Lines Lines => lines;

    public bool GetByKey(int JdtNum)
    {
        if (!Find("TransId=@p0", JdtNum)) return false;
        lines.Load(Tbl.Load(C, "JDT1", "TransId=@p0 ORDER BY Line_ID", JdtNum));
        return true;
    }

    public int Add() { return Try(() => Post(R, lines.Filled.ToList())); }

    /// <summary>Writes a balanced entry (header + lines); BP lines (ShortName is a card code) post to the BP's account.</summary>
    internal int Post(Rec head, List<Rec> rows)
    {
        if (rows.Count < 2) return C.Fail(-5002, "A journal entry needs at least two lines");
        double deb = 0, cred = 0;
        foreach (Rec l in rows)
        {
            if (l.S("Account") == "" && l.S("ShortName") == "") return C.Fail(-10, "Account is missing in a journal entry line");
            if (l.S("ShortName") == "") l["ShortName"] = l.S("Account");
            if (l.S("Account") == "")
            {
                object acct = C.Db.Scalar("SELECT DebPayAcct FROM OCRD WHERE CardCode=@p0", null, l.S("ShortName"));
                l["Account"] = acct == null || Convert.ToString(acct) == "" ? l.S("ShortName") : acct;
            }
            deb += l.D("Debit"); cred += l.D("Credit");
        }
        if (Math.Round(deb - cred, 2) != 0) return C.Fail(-5002, "Unbalanced transaction (debit " + deb + ", credit " + cred + ")");
        int id = Tbl.Next(C, "OJDT", "TransId");
        Numbering.Assign(C, "30", head, "OJDT", "Number");
        head["TransId"] = id;
        if (head["RefDate"] == null) head["RefDate"] = DateTime.Today;
        foreach (string d in new[] { "DueDate", "TaxDate", "VatDate" }) if (head[d] == null) head[d] = head["RefDate"];
        if (head["TransType"] == null) head["TransType"] = "30";
        head["LocTotal"] = deb; head["UserSign"] = C.UserSignature; head["CreateDate"] = DateTime.Today;
        Tbl.Insert(C, "OJDT", head);
        int n = 0;
        foreach (Rec l in rows)
        {
            l["TransId"] = id; l["Line_ID"] = n++; l["TransType"] = head["TransType"];
            if (l["RefDate"] == null) l["RefDate"] = head["RefDate"];
            if (l["DueDate"] == null) l["DueDate"] = head["DueDate"];
            if (l["TaxDate"] == null) l["TaxDate"] = head["TaxDate"];
            l["BalDueDeb"] = l.D("Debit"); l["BalDueCred"] = l.D("Credit");
            Tbl.Insert(C, "JDT1", l);
        }
        C.NewObjectCode = id.ToString();
        return 0;
    }

    public int Update()
    {
        return Try(() =>
        {
            if (!R.Stored) return C.Fail(-1, "No journal entry loaded (GetByKey)");
            Tbl.Update(C, "OJDT", R, "TransId");
            foreach (Rec l in lines.Rows.Where(x => x.Stored)) Tbl.Update(C, "JDT1", l, "TransId", "Line_ID");
            return 0;
        });
    }

    /// <summary>Cancel posts the reversing entry (debit and credit swapped, StornoToTr = the original); its key is the new object code.</summary>
    public int Cancel()
    {
        return Try(() =>
        {
            if (!R.Stored) return C.Fail(-1, "No journal entry loaded (GetByKey)");
            if (C.Db.Scalar("SELECT 1 FROM OJDT WHERE StornoToTr=@p0", null, R.I("TransId")) != null) return C.Fail(-5006, "The journal entry is already cancelled");
            Rec head = new Rec();
            foreach (string k in new[] { "RefDate", "DueDate", "TaxDate", "VatDate", "Memo", "Ref1", "Ref2", "Project", "TransType" }) head[k] = R[k];
            head["StornoToTr"] = R.I("TransId");
            List<Rec> rows = new List<Rec>();
            foreach (Rec l in lines.Rows.Where(x => x.Stored))
            {
                Rec x = new Rec();
                foreach (var kv in l.V) if (kv.Key != "TransId" && kv.Key != "Line_ID") x[kv.Key] = kv.Value;
                x["Debit"] = l["Credit"]; x["Credit"] = l["Debit"]; x["SYSDeb"] = l["SYSCred"]; x["SYSCred"] = l["SYSDeb"]; x["FCDebit"] = l["FCCredit"]; x["FCCredit"] = l["FCDebit"];
                rows.Add(x);
            }
            return Post(head, rows);
        });
    }
}
#endregion

#region Payments
internal sealed class PayLines : LineSet, Payments_Checks, Payments_CreditCards, Payments_Invoices
{
    public string BankCode { get => R.S("BankCode"); set => R["BankCode"] = value; }
    public string CountryCode { get => R.S("CountryCod"); set => R["CountryCod"] = value; }
    public double CheckSum { get => R.D("CheckSum"); set => R["CheckSum"] = value; }
    public int CreditCard { get => R.I("CreditCard"); set => R["CreditCard"] = value; }
    public string CreditCardNumber { get => R.S("CrCardNum"); set => R["CrCardNum"] = value; }
    public DateTime CardValidUntil { get => R.Dt("CardValid"); set => R["CardValid"] = value; }
    public double CreditSum { get => R.D("CreditSum"); set => R["CreditSum"] = value; }
    public int DocEntry { get => R.I("DocEntry"); set => R["DocEntry"] = value; }
    public BoRcptInvTypes InvoiceType { get => (BoRcptInvTypes)R.I("InvType"); set => R["InvType"] = ((int)value).ToString(); }
}

internal sealed class PaymentsImpl : XmlObject, Payments
{
    readonly string obj, head, pfx;
    LineSet h = new LineSet();
    PayLines checks = new PayLines(), cards = new PayLines(), invoices = new PayLines();
    public PaymentsImpl(CompanyClass c, string objType) : base(c) { obj = objType; head = obj == "24" ? "ORCT" : "OVPM"; pfx = obj == "24" ? "RCT" : "VPM"; }
    protected override string ObjectCode { get { return obj == "24" ? "oIncomingPayments" : "oVendorPayments"; } }
    protected override IEnumerable<Tuple<string, string, LineSet, string[][]>> Parts
    {
        get
        {
            yield return Part("Payments", head, h, Map("DocEntry,DocNum,Series,DocType,DocDate,DueDate=DocDueDate,TaxDate,VatDate,CardCode,CardName,DocCurrency=DocCurr,DocRate,CashAccount=CashAcct,CashSum,"
                + "CheckAccount=CheckAcct,TransferAccount=TrsfrAcct,TransferSum=TrsfrSum,TransferDate=TrsfrDate,Remarks=Comments,JournalRemarks=JrnlMemo,CounterReference=CounterRef,ProjectCode=PrjCode"));
            yield return Part("Payments_Checks", pfx + "1", checks, Map("LineNum=LineID,DueDate,CheckNumber=CheckNum,BankCode,Branch,AccounttNum=AcctNum,CheckSum,Currency,CountryCode=CountryCod,CheckAccount=CheckAct"));
            yield return Part("Payments_Invoices", pfx + "2", invoices, Map("LineNum=InvoiceId,DocEntry,InvoiceType=InvType,SumApplied,AppliedFC,DocLine"));
            yield return Part("Payments_CreditCards", pfx + "3", cards, Map("LineNum=LineID,CreditCard,CreditAcct,CreditCardNumber=CrCardNum,CardValidUntil=CardValid,VoucherNum,CreditSum,CreditCur"));
        }
    }
    Rec R { get { return h.R; } }
    public BoRcptTypes DocType
    {
        get { string s = R.S("DocType"); return s == "A" ? BoRcptTypes.rAccount : s == "S" ? BoRcptTypes.rSupplier : BoRcptTypes.rCustomer; }
        set { R["DocType"] = value == BoRcptTypes.rAccount ? "A" : value == BoRcptTypes.rSupplier ? "S" : "C"; }
    }
    public string CardCode { get => R.S("CardCode"); set => R["CardCode"] = value; }
    public string CardName { get => R.S("CardName"); set => R["CardName"] = value; }
    public DateTime DocDate { get => R.Dt("DocDate"); set => R["DocDate"] = value; }
    public DateTime DueDate { get => R.Dt("DocDueDate"); set => R["DocDueDate"] = value; }
    public DateTime TaxDate { get => R.Dt("TaxDate"); set => R["TaxDate"] = value; }
    public DateTime VatDate { get => R.Dt("VatDate"); set => R["VatDate"] = value; }
    public string DocCurrency { get => R.S("DocCurr"); set => R["DocCurr"] = value; }
    public double DocRate { get => R.D("DocRate"); set => R["DocRate"] = value; }
    public string CashAccount { get => R.S("CashAcct"); set => R["CashAcct"] = value; }
    public double CashSum { get => R.D("CashSum"); set => R["CashSum"] = value; }
    public string CheckAccount { get => R.S("CheckAcct"); set => R["CheckAcct"] = value; }
    public string TransferAccount { get => R.S("TrsfrAcct"); set => R["TrsfrAcct"] = value; }
    public double TransferSum { get => R.D("TrsfrSum"); set => R["TrsfrSum"] = value; }
    public string Remarks { get => R.S("Comments"); set => R["Comments"] = value; }
    public string JournalRemarks { get => R.S("JrnlMemo"); set => R["JrnlMemo"] = value; }
    public int Series { get => R.I("Series"); set => R["Series"] = value; }
    public Payments_Checks Checks => checks;
    public Payments_CreditCards CreditCards => cards;
    public Payments_Invoices Invoices => invoices;

    public bool GetByKey(int DocEntry)
    {
        if (!Find("DocEntry=@p0", DocEntry)) return false;
        checks.Load(Tbl.Load(C, pfx + "1", "DocNum=@p0 ORDER BY LineID", DocEntry));
        invoices.Load(Tbl.Load(C, pfx + "2", "DocNum=@p0 ORDER BY InvoiceId", DocEntry));
        cards.Load(Tbl.Load(C, pfx + "3", "DocNum=@p0 ORDER BY LineID", DocEntry));
        return true;
    }

    /// <summary>Header and lines; an invoice line without SumApplied pays the invoice's open amount (its PaidToDate goes up).</summary>
    public int Add()
    {
        return Try(() =>
        {
            if (R["DocType"] == null) R["DocType"] = "C";
            if (R.S("DocType") != "A")
            {
                object name = C.Db.Scalar("SELECT CardName FROM OCRD WHERE CardCode=@p0", null, R.S("CardCode"));
                if (name == null) return C.Fail(-10, "Invalid BP code '" + R.S("CardCode") + "'");
                if (R.S("CardName") == "") R["CardName"] = name;
            }
            int entry = Tbl.Next(C, head, "DocEntry");
            Numbering.Assign(C, obj, R, head);
            R["DocEntry"] = entry; R["ObjType"] = obj; R["Canceled"] = "N";
            if (R["DocDate"] == null) R["DocDate"] = DateTime.Today;
            foreach (string d in new[] { "DocDueDate", "TaxDate", "VatDate" }) if (R[d] == null) R[d] = R["DocDate"];
            double total = R.D("CashSum") + R.D("TrsfrSum");
            int n = 0;
            foreach (Rec l in checks.Filled.ToList()) { l["DocNum"] = entry; l["LineID"] = n++; total += l.D("CheckSum"); Tbl.Insert(C, pfx + "1", l); }
            n = 0;
            foreach (Rec l in cards.Filled.ToList()) { l["DocNum"] = entry; l["LineID"] = n++; total += l.D("CreditSum"); Tbl.Insert(C, pfx + "3", l); }
            R["CheckSum"] = checks.Filled.Sum(x => x.D("CheckSum")); R["CreditSum"] = cards.Filled.Sum(x => x.D("CreditSum"));
            R["DocTotal"] = total; R["UserSign"] = C.UserSignature; R["CreateDate"] = DateTime.Today;
            n = 0;
            foreach (Rec l in invoices.Filled.ToList())
            {
                string t = DocumentsImpl.TableOf(l.S("InvType") == "" ? "13" : l.S("InvType"));
                if (l["InvType"] == null) l["InvType"] = "13";
                if (t != null && l["SumApplied"] == null)
                    l["SumApplied"] = Convert.ToDouble(C.Db.Scalar("SELECT IFNULL(DocTotal,0) - IFNULL(PaidToDate,0) FROM " + t + " WHERE DocEntry=@p0", null, l.I("DocEntry")) ?? 0.0);
                if (t != null)
                    C.Db.Exec("UPDATE " + t + " SET PaidToDate = IFNULL(PaidToDate,0) + @p0, DocStatus = CASE WHEN IFNULL(DocTotal,0) - IFNULL(PaidToDate,0) - @p0 <= 0.005 THEN 'C' ELSE DocStatus END WHERE DocEntry=@p1", l.D("SumApplied"), l.I("DocEntry"));
                l["DocNum"] = entry; l["InvoiceId"] = n++;
                Tbl.Insert(C, pfx + "2", l);
            }
            // No journal entry is posted for the payment here. In the DI API, adding a payment
            // also posts its accounting entry.
            Tbl.Insert(C, head, R);
            C.NewObjectCode = entry.ToString();
            return 0;
        });
    }
}
#endregion

#region Business partners, items, users, chart of accounts
internal sealed class BankLines : LineSet, BPBankAccounts
{
    readonly CompanyClass c;
    public BankLines(CompanyClass c) { this.c = c; }
    public string BankCode { get => R.S("BankCode"); set => R["BankCode"] = value; }
    public string AccountNo { get => R.S("Account"); set => R["Account"] = value; }
    public string BICSwiftCode { get => R.S("BIC"); set => R["BIC"] = value; }
    public string IBAN { get => R.S("IBAN"); set => R["IBAN"] = value; }
    public string Country { get => R.S("Country"); set => R["Country"] = value; }
    public UserFields UserFields => new UserFieldsImpl(c, "OCRB", () => R);
}

internal sealed class BusinessPartnersImpl : XmlObject, BusinessPartners
{
    LineSet h = new LineSet();
    BankLines banks;
    public BusinessPartnersImpl(CompanyClass c) : base(c) { banks = new BankLines(c); }
    protected override string ObjectCode { get { return "oBusinessPartners"; } }
    protected override IEnumerable<Tuple<string, string, LineSet, string[][]>> Parts
    {
        get
        {
            yield return Part("BusinessPartners", "OCRD", h, Map("CardCode,CardName,CardType,GroupCode,FederalTaxID=LicTradNum,AdditionalID=AddID,Currency,Address,ZipCode,City,Country,Phone1,EmailAddress=E_Mail,DefaultBankCode=BankCode,DefaultAccount=DflAccount"));
            yield return Part("BPBankAccounts", "OCRB", banks, Map("InternalKey=AbsEntry,BankCode,AccountNo=Account,Branch,IBAN,BICSwiftCode=BIC,Country,AccountName=AcctName,Street,City,ZipCode"));
        }
    }
    public BPBankAccounts BPBankAccounts => banks;
    public bool GetByKey(string CardCode)
    {
        if (!Find("CardCode=@p0", CardCode)) return false;
        banks.Load(Tbl.Load(C, "OCRB", "CardCode=@p0 ORDER BY AbsEntry", CardCode));
        return true;
    }
    void SaveBanks()
    {
        foreach (Rec b in banks.Filled.ToList())
        {
            if (b.Stored) { Tbl.Update(C, "OCRB", b, "AbsEntry"); continue; }
            b["CardCode"] = h.R["CardCode"]; b["AbsEntry"] = Tbl.Next(C, "OCRB", "AbsEntry");
            Tbl.Insert(C, "OCRB", b);
        }
    }
    /// <summary>
    /// Add throws here. In the DI API it creates the business partner and returns 0 or an error
    /// code.
    /// </summary>
    public int Add() { throw Tbl.No(); }
    public int Update()
    {
        return Try(() =>
        {
            if (!h.R.Stored) return C.Fail(-1, "No business partner loaded (GetByKey)");
            h.R["UpdateDate"] = DateTime.Today;
            Tbl.Update(C, "OCRD", h.R, "CardCode");
            SaveBanks();
            return 0;
        });
    }
    public int Remove() { throw Tbl.No(); }
    public int Cancel() { throw Tbl.No(); } public int Close() { throw Tbl.No(); } public int UpdateFromXML(string FileName) { throw Tbl.No(); }
}

internal sealed class PriceLines : LineSet, Items_Prices
{
    public int PriceList => R.I("PriceList");
    public string Currency { get => R.S("Currency"); set => R["Currency"] = value; }
    public double Price { get => R.D("Price"); set => R["Price"] = value; }
}

internal sealed class ItemsImpl : Items
{
    readonly CompanyClass c;
    Rec item;
    PriceLines prices = new PriceLines();
    public ItemsImpl(CompanyClass c) { this.c = c; }
    public Items_Prices PriceList => prices;
    /// <summary>The item with one price line per price list (OPLN), stored ones from ITM1.</summary>
    public bool GetByKey(string ItemCode)
    {
        List<Rec> l = Tbl.Load(c, "OITM", "ItemCode=@p0", ItemCode);
        if (l.Count == 0) return false;
        item = l[0];
        List<Rec> p = Tbl.Load(c, "ITM1", "ItemCode=@p0", ItemCode);
        List<Rec> all = new List<Rec>();
        foreach (object[] pl in c.Db.Exec("SELECT ListNum, PrimCurr FROM OPLN ORDER BY ListNum").Rows)
        {
            Rec r = p.FirstOrDefault(x => x.I("PriceList") == Convert.ToInt32(pl[0]));
            if (r == null) { r = new Rec(); r.V["ItemCode"] = ItemCode; r.V["PriceList"] = pl[0]; r.V["Currency"] = pl[1]; r.V["Price"] = 0.0; }
            all.Add(r);
        }
        all.AddRange(p.Where(x => !all.Contains(x)));
        prices.Load(all);
        return true;
    }
    /// <summary>
    /// Only price lines that were touched are written. The item's own record is never saved,
    /// whereas the DI API's Update also saves changes to the item itself.
    /// </summary>
    public int Update()
    {
        try
        {
            if (item == null) return c.Fail(-1, "No item loaded (GetByKey)");
            foreach (Rec r in prices.Rows.Where(x => x.Touched))
                c.Db.Exec("INSERT OR REPLACE INTO ITM1 (ItemCode, PriceList, Price, Currency) VALUES (@p0, @p1, @p2, @p3)", item.S("ItemCode"), r.I("PriceList"), r.D("Price"), r.S("Currency"));
            return c.Ok();
        }
        catch (Exception ex) { return c.Fail(-1, ex.Message); }
    }
}

internal sealed class UsersImpl : XmlObject, Users
{
    LineSet h = new LineSet();
    public UsersImpl(CompanyClass c) : base(c) { }
    protected override string ObjectCode { get { return "oUsers"; } }
    protected override IEnumerable<Tuple<string, string, LineSet, string[][]>> Parts { get { yield return Part("Users", "OUSR", h, Map("InternalKey=USERID,UserCode=USER_CODE,UserName=U_NAME,eMail=E_Mail,MobilePhoneNumber=PortNum,Superuser=SUPERUSER")); } }
    public string UserName => h.R.S("U_NAME");
    public string eMail => h.R.S("E_Mail");
    public string MobilePhoneNumber => h.R.S("PortNum");
    public bool GetByKey(int InternalKey) => Find("USERID=@p0", InternalKey);
    /// <summary>
    /// Add, Update, Remove and Close throw here. In the DI API they act on the user and return 0 or
    /// an error code.
    /// </summary>
    public int Add() { throw Tbl.No(); }
    public int Update() { throw Tbl.No(); }
    public int Remove() { throw Tbl.No(); }
    public int Close() { throw Tbl.No(); }
}

internal sealed class ChartOfAccountsImpl : XmlObject, ChartOfAccounts
{
    LineSet h = new LineSet();
    public ChartOfAccountsImpl(CompanyClass c) : base(c) { }
    protected override string ObjectCode { get { return "oChartOfAccounts"; } }
    protected override IEnumerable<Tuple<string, string, LineSet, string[][]>> Parts { get { yield return Part("ChartOfAccounts", "OACT", h, Map("Code=AcctCode,Name=AcctName,FormatCode,AcctCurrency=ActCurr,ActiveAccount=Postable,FatherAccountKey=FatherNum")); } }
    public bool GetByKey(string AccountCode) => Find("AcctCode=@p0", AccountCode);
    /// <summary>
    /// Add, Update and Remove throw here. In the DI API they change the chart of accounts and
    /// return 0 or an error code.
    /// </summary>
    public int Add() { throw Tbl.No(); }
    public int Update() { throw Tbl.No(); }
    public int Remove() { throw Tbl.No(); }
}
#endregion

// Stand-in for the ERP's DI API server: the company service (admin info from OADM, company info from CINF, blobs),
// the series service (ONNM/NNM1/NNM2) and the report layouts service (RDOC), with their data interfaces.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace TorneVoCOM;

internal sealed class CompanyServiceImpl : CompanyService
{
    readonly CompanyClass c;
    public CompanyServiceImpl(CompanyClass c) { this.c = c; }
    public AdminInfo GetAdminInfo() { return new AdminInfoImpl(Tbl.Load(c, "OADM", "1=1 LIMIT 1").FirstOrDefault() ?? new Rec()); }
    public CompanyInfo GetCompanyInfo() { return new CompanyInfoImpl(c); }
    public object GetBusinessService(ServiceTypes serviceCode)
    {
        switch (serviceCode)
        {
            case ServiceTypes.SeriesService: return new SeriesServiceImpl(c);
            case ServiceTypes.ReportLayoutsService: return new ReportLayoutsServiceImpl(c);
        }
        // Only the series and report layouts services are returned here, and any other service
        // code throws a COMException, while the DI API also hands out its other business services.
        throw new COMException("The DI stand-in does not provide service " + serviceCode, -1);
    }
    public object GetDataInterface(CompanyServiceDataInterfaces interfaceCode)
    {
        switch (interfaceCode)
        {
            case CompanyServiceDataInterfaces.csdiBlob: return new BlobImpl();
            case CompanyServiceDataInterfaces.csdiBlobParams: return new BlobParamsImpl();
        }
        throw new COMException("The DI stand-in does not provide data interface " + interfaceCode, -1);
    }
    /// <summary>Writes the blob's content (as given, Base64) into Table.Field of the row the key segments name.</summary>
    public void SetBlob(BlobParams pIBlobParams, Blob pIBlob)
    {
        BlobParamsImpl p = (BlobParamsImpl)pIBlobParams;
        Dictionary<string, char> cols = Tbl.Columns(c, p.Table ?? "");
        if (!cols.ContainsKey(p.Field ?? "") || p.Segments.Count == 0 || p.Segments.Any(s => !cols.ContainsKey(s.Name ?? "")))
            throw new COMException("Invalid blob table, field or key (" + p.Table + "." + p.Field + ")", -1);
        List<object> a = new List<object> { pIBlob.Content };
        a.AddRange(p.Segments.Select(s => (object)s.Value));
        string where = string.Join(" AND ", p.Segments.Select((s, i) => Tbl.Q(s.Name) + "=@p" + (i + 1)));
        if (Convert.ToInt64(c.Db.Scalar("SELECT COUNT(*) FROM " + Tbl.Q(p.Table) + " WHERE " + where, null, a.ToArray())) == 0)
            throw new COMException("No matching records found (" + p.Table + ")", -2028);
        c.Db.Exec("UPDATE " + Tbl.Q(p.Table) + " SET " + Tbl.Q(p.Field) + "=@p0 WHERE " + where, a.ToArray());
    }
}

internal sealed class AdminInfoImpl : DataIf, AdminInfo
{
    readonly Rec r;
    public AdminInfoImpl(Rec r) { this.r = r; }
    public string AccountSegmentsSeparator => r.S("SegmntSep");
    public int AccuracyofQuantities => r.I("QtyDec");
    public string AdditionalIdNumber => r.S("AddtnlId");
    public string Address => r.S("CompnyAddr");
    public string CompanyName => r.S("CompnyName");
    public string Country => r.S("Country");
    public string DateSeparator => r.S("DateSep");
    public BoDateTemplate DateTemplate => (BoDateTemplate)r.I("DateFormat");
    public string DecimalSeparator => r.S("DecSep");
    public BoYesNoEnum DirectIndirectRate => r.YN("DirectRate");
    public BoYesNoEnum DisplayCurrencyontheRight => r.YN("CurOnRight");
    public string FederalTaxID => r.S("TaxIdNum");
    public string FederalTaxID2 => r.S("TaxIdNum2");
    public string LocalCurrency => r.S("MainCurncy");
    public int MeasuringAccuracy => r.I("MeasureDec");
    public int PercentageAccuracy => r.I("PercentDec");
    public string PhoneNumber1 => r.S("Phone1");
    public int PriceAccuracy => r.I("PriceDec");
    public string PrintingHeader => r.S("PrintHeadr");
    public int RateAccuracy => r.I("RateDec");
    public string SystemCurrency => r.S("SysCurrncy");
    public string ThousandsSeparator => r.S("ThousSep");
    public BoTimeTemplate TimeTemplate => (BoTimeTemplate)r.I("TimeFormat");
    public int TotalsAccuracy => r.I("SumDec");
}

internal sealed class CompanyInfoImpl : CompanyInfo
{
    readonly CompanyClass c;
    public CompanyInfoImpl(CompanyClass c) { this.c = c; }
    public BoYesNoEnum EnableAccountSegmentation
    {
        get { return Convert.ToString(c.Db.Scalar("SELECT EnbSgmnAct FROM CINF")) == "Y" ? BoYesNoEnum.tYES : BoYesNoEnum.tNO; }
        set { c.Db.Exec("UPDATE CINF SET EnbSgmnAct=@p0", value == BoYesNoEnum.tYES ? "Y" : "N"); }
    }
}

#region Blobs
internal sealed class BlobImpl : DataIf, Blob { public string Content { get; set; } }
internal sealed class BlobTableKeySegmentImpl : DataIf, BlobTableKeySegment { public string Name { get; set; } public string Value { get; set; } }
internal sealed class BlobParamsImpl : DataIf, BlobParams, BlobTableKeySegments
{
    internal readonly List<BlobTableKeySegmentImpl> Segments = new List<BlobTableKeySegmentImpl>();
    public string Table { get; set; }
    public string Field { get; set; }
    public BlobTableKeySegments BlobTableKeySegments => this;
    public BlobTableKeySegment Add() { BlobTableKeySegmentImpl s = new BlobTableKeySegmentImpl(); Segments.Add(s); return s; }
}
#endregion

#region Series service
internal sealed class SeriesImpl : DataIf, Series { public int Series { get; set; } }
internal sealed class SeriesCollectionImpl : List<SeriesImpl>, SeriesCollection { }
internal sealed class SeriesParamsImpl : DataIf, SeriesParams { public int Series { get; set; } }
internal sealed class DocumentTypeParamsImpl : DataIf, DocumentTypeParams { public string Document { get; set; } public string DocumentSubType { get; set; } = "--"; }
internal sealed class DocumentSeriesParamsImpl : DataIf, DocumentSeriesParams { public string Document { get; set; } public string DocumentSubType { get; set; } = "--"; public int Series { get; set; } }
internal sealed class DocumentSeriesUserParamsImpl : DataIf, DocumentSeriesUserParams { public string Document { get; set; } public string DocumentSubType { get; set; } = "--"; public int Series { get; set; } public int User { get; set; } }

internal sealed class SeriesServiceImpl : SeriesService
{
    readonly CompanyClass c;
    public SeriesServiceImpl(CompanyClass c) { this.c = c; }

    public object GetDataInterface(SeriesServiceDataInterfaces enumMSDI)
    {
        switch (enumMSDI)
        {
            case SeriesServiceDataInterfaces.ssSeriesParams: return new SeriesParamsImpl();
            case SeriesServiceDataInterfaces.ssDocumentTypeParams: return new DocumentTypeParamsImpl();
            case SeriesServiceDataInterfaces.ssDocumentSeriesParams: return new DocumentSeriesParamsImpl();
            case SeriesServiceDataInterfaces.ssDocumentSeriesUserParams: return new DocumentSeriesUserParamsImpl();
            default: return new SeriesCollectionImpl();
        }
    }

    public Series GetSeries(SeriesParams pSeriesParams)
    {
        if (c.Db.Scalar("SELECT 1 FROM NNM1 WHERE Series=@p0", null, pSeriesParams.Series) == null) throw new COMException("Series " + pSeriesParams.Series + " not found", -2028);
        return new SeriesImpl { Series = pSeriesParams.Series };
    }

    public Series GetDefaultSeries(DocumentTypeParams p)
    {
        int s = Numbering.DefaultSeries(c, p.Document, string.IsNullOrEmpty(p.DocumentSubType) ? "--" : p.DocumentSubType, c.UserSignature);
        if (s == 0) throw new COMException("No default series for document " + p.Document, -2028);
        return new SeriesImpl { Series = s };
    }

    public SeriesCollection GetDocumentSeries(DocumentTypeParams p)
    {
        SeriesCollectionImpl l = new SeriesCollectionImpl();
        foreach (object[] r in c.Db.Exec("SELECT Series FROM NNM1 WHERE ObjectCode=@p0 ORDER BY Series", p.Document).Rows) l.Add(new SeriesImpl { Series = Convert.ToInt32(r[0]) });
        return l;
    }

    void Check(string doc, int series)
    {
        if (c.Db.Scalar("SELECT 1 FROM NNM1 WHERE ObjectCode=@p0 AND Series=@p1", null, doc, series) == null) throw new COMException("Series " + series + " does not belong to document " + doc, -2028);
    }
    void SetUser(string doc, string sub, int series, int user)
    {
        Check(doc, series);
        c.Db.Exec("INSERT OR REPLACE INTO NNM2 (ObjectCode, DocSubType, UserSign, Series) VALUES (@p0, @p1, @p2, @p3)", doc, string.IsNullOrEmpty(sub) ? "--" : sub, user, series);
    }
    public void SetDefaultSeriesForCurrentUser(DocumentSeriesParams p) { SetUser(p.Document, p.DocumentSubType, p.Series, c.UserSignature); }
    public void SetDefaultSeriesForUser(DocumentSeriesUserParams p) { SetUser(p.Document, p.DocumentSubType, p.Series, p.User); }
    public void SetDefaultSeriesForAllUsers(DocumentSeriesParams p)
    {
        Check(p.Document, p.Series);
        c.Db.Exec("UPDATE ONNM SET DfltSeries=@p0 WHERE ObjectCode=@p1; DELETE FROM NNM2 WHERE ObjectCode=@p1", p.Series, p.Document);
    }

    /// <summary>
    /// Each SeriesService member from here on throws NotSupportedException in this stub, while the
    /// DI API carries out the named operation: adding, removing and updating series, document menu
    /// names and electronic series.
    /// </summary>
    static Exception No(string m) { return new NotSupportedException("SeriesService." + m + " is not provided by the DI stand-in"); }
    public object GetDataInterfaceFromXMLFile(string bstrFileName) { throw No("GetDataInterfaceFromXMLFile"); } public object GetDataInterfaceFromXMLString(string bstrXMLString) { throw No("GetDataInterfaceFromXMLString"); } public SeriesParams AddSeries(Series pISeries) { throw No("AddSeries"); }
    public void RemoveSeries(SeriesParams pISeriesParam) { throw No("RemoveSeries"); } public void AttachSeriesToDocument(DocumentSeriesParams p) { throw No("AttachSeriesToDocument"); } public void UnattachSeriesFromDocument(DocumentSeriesParams p) { throw No("UnattachSeriesFromDocument"); }
    public void UpdateSeries(Series pISeries) { throw No("UpdateSeries"); } public DocumentChangeMenuName GetDocumentChangedMenuName(DocumentTypeParams p) { throw No("GetDocumentChangedMenuName"); } public void ChangeDocumentMenuName(DocumentChangeMenuName p) { throw No("ChangeDocumentMenuName"); }
    public ElectronicSeries GetElectronicSeries(ElectronicSeriesParams p) { throw No("GetElectronicSeries"); } public ElectronicSeriesParams AddElectronicSeries(ElectronicSeries p) { throw No("AddElectronicSeries"); } public void RemoveElectronicSeries(ElectronicSeriesParams p) { throw No("RemoveElectronicSeries"); }
    public void UpdateElectronicSeries(ElectronicSeries p) { throw No("UpdateElectronicSeries"); } public ElectronicSeriesParams GetDefaultElectronicSeries(SeriesParams p) { throw No("GetDefaultElectronicSeries"); } public void SetDefaultElectronicSeries(DefaultElectronicSeriesParams p) { throw No("SetDefaultElectronicSeries"); }
}
#endregion

#region Report layouts
internal sealed class ReportLayoutImpl : DataIf, ReportLayout
{
    public string Name { get; set; }
    public string TypeCode { get; set; }
    public string Author { get; set; }
    public string Remarks { get; set; }
    public ReportLayoutCategoryEnum Category { get; set; }
    public int language { get; set; }
}
internal sealed class ReportLayoutParamsImpl : DataIf, ReportLayoutParams { public string LayoutCode { get; set; } }

internal sealed class ReportLayoutsServiceImpl : ReportLayoutsService
{
    readonly CompanyClass c;
    public ReportLayoutsServiceImpl(CompanyClass c) { this.c = c; }
    public object GetDataInterface(ReportLayoutsServiceDataInterfaces enumMSDI)
    {
        switch (enumMSDI)
        {
            case ReportLayoutsServiceDataInterfaces.rlsdiReportLayout: return new ReportLayoutImpl();
            case ReportLayoutsServiceDataInterfaces.rlsdiReportLayoutParams: return new ReportLayoutParamsImpl();
        }
        throw No("GetDataInterface(" + enumMSDI + ")");
    }

    /// <summary>New RDOC row; the layout code is the type code followed by a running number (8 characters in all).</summary>
    public ReportLayoutParams AddReportLayout(ReportLayout l)
    {
        if (string.IsNullOrEmpty(l.TypeCode) || string.IsNullOrEmpty(l.Name)) throw new COMException("Report type code or name is missing", -1);
        string prefix = l.TypeCode.Length > 4 ? l.TypeCode.Substring(0, 4) : l.TypeCode;
        int n = 1 + c.Db.Exec("SELECT DocCode FROM RDOC WHERE DocCode LIKE @p0", prefix + "%").Rows
            .Select(r => { int x; return int.TryParse(((string)r[0]).Substring(prefix.Length), out x) ? x : 0; }).DefaultIfEmpty(0).Max();
        string code = prefix + n.ToString().PadLeft(8 - prefix.Length, '0');
        c.Db.Exec("INSERT INTO RDOC (DocCode, DocName, TypeCode, Author, Category, Remarks, Language, CreateDate) VALUES (@p0, @p1, @p2, @p3, 'C', @p4, @p5, @p6)",
            code, l.Name, l.TypeCode, l.Author, l.Remarks, l.language, DateTime.Today);
        c.NewObjectCode = code;
        return new ReportLayoutParamsImpl { LayoutCode = code };
    }

    public void DeleteReportLayout(ReportLayoutParams p)
    {
        if (c.Db.Scalar("SELECT 1 FROM RDOC WHERE DocCode=@p0", null, p.LayoutCode) == null) throw new COMException("Report layout " + p.LayoutCode + " not found", -2028);
        c.Db.Exec("DELETE FROM RDOC WHERE DocCode=@p0", p.LayoutCode);
    }

    /// <summary>
    /// GetReportLayout throws NotSupportedException in this stub, while the DI API returns the
    /// stored layout's data.
    /// </summary>
    public ReportLayout GetReportLayout(ReportLayoutParams p) { throw No("GetReportLayout"); }

    /// <summary>
    /// The members below also throw NotSupportedException here, while the DI API carries them out:
    /// default reports, layout lists, menu entries, language updates, printing and printer
    /// settings.
    /// </summary>
    static Exception No(string m) { return new NotSupportedException("ReportLayoutsService." + m + " is not provided by the DI stand-in"); }
    public object GetDataInterfaceFromXMLFile(string bstrFileName) { throw No("GetDataInterfaceFromXMLFile"); } public object GetDataInterfaceFromXMLString(string bstrXMLString) { throw No("GetDataInterfaceFromXMLString"); } public void SetDefaultReport(DefaultReportParams p) { throw No("SetDefaultReport"); }
    public DefaultReportParams GetDefaultReport(ReportParams p) { throw No("GetDefaultReport"); } public ReportLayout GetDefaultReportLayout(ReportParams p) { throw No("GetDefaultReportLayout"); } public ReportLayoutsParams GetReportLayoutList(ReportParams p) { throw No("GetReportLayoutList"); }
    public void UpdateLanguageReport(ReportLayout p) { throw No("UpdateLanguageReport"); } public ReportLayoutParams AddReportLayoutToMenu(ReportLayout p, string MenuID) { throw No("AddReportLayoutToMenu"); } public void DeleteReportLayoutAndMenu(ReportLayoutParams p) { throw No("DeleteReportLayoutAndMenu"); }
    public void Print(ReportLayoutPrintParams p) { throw No("Print"); } public void UpdatePrinterSettings(ReportLayout p) { throw No("UpdatePrinterSettings"); }
}
#endregion

// DI API types and members that 001/002/004 call and that the first commit's 003 lacks: just those members, with the
// shapes the callers use. Plain interfaces (no ComImport, no GUIDs): the DI stand-in implements them with plain classes.
// Enum values are the published DI API numbers; where the numbers are not known (ServiceTypes, CompanyServiceDataInterfaces,
// SeriesServiceDataInterfaces, ReportLayoutCategoryEnum) they hold just the members called, with implicit values.
// Where 003 has the ComImport XxxClass, its partial part below adds the new properties as extern, like its methods.
using System;
using System.Collections;

namespace TorneVoCOM
{
    #region Enums
    /// <summary>
    /// GetBusinessObject takes a member of this enum and uses its number. The numbers are not
    /// consecutive, so a new member needs an explicit value. An unvalued member placed after
    /// oItemProperties = 8 would silently become 9.
    /// </summary>
    public enum BoObjectTypes
    {
        oChartOfAccounts = 1, oBusinessPartners = 2, oBanks = 3, oItems = 4, oVatGroups = 5, oPriceLists = 6, oSpecialPrices = 7,
        oItemProperties = 8, oUsers = 12, oInvoices = 13, oCreditNotes = 14, oDeliveryNotes = 15, oReturns = 16, oOrders = 17,
        oPurchaseInvoices = 18, oPurchaseCreditNotes = 19, oPurchaseDeliveryNotes = 20, oPurchaseReturns = 21, oPurchaseOrders = 22,
        oQuotations = 23, oIncomingPayments = 24, oJournalVouchers = 28, oJournalEntries = 30, oStockTaking = 31, oContacts = 33,
        oCreditCards = 36, oCurrencyCodes = 37, oPaymentTermsTypes = 40, oBankPages = 42, oManufacturers = 43, oVendorPayments = 46,
        oLandedCostsCodes = 48, oShippingTypes = 49, oLengthMeasures = 50, oWeightMeasures = 51, oItemGroups = 52, oSalesPersons = 53,
        oCustomsGroups = 56, oChecksforPayment = 57, oInventoryGenEntry = 59, oInventoryGenExit = 60, oWarehouses = 64,
        oCommissionGroups = 65, oProductTrees = 66, oStockTransfer = 67, oWorkOrders = 68, oCreditPaymentMethods = 70,
        oCreditCardPayments = 71, oAlternateCatNum = 73, oBudget = 77, oBudgetDistribution = 78, oMessages = 81, oBudgetScenarios = 91,
        oUserDefaultGroups = 93, oSalesOpportunities = 97, oSalesStages = 101, oActivityTypes = 103, oActivityLocations = 104,
        oDrafts = 112, oDeductionTaxHierarchies = 116, oDeductionTaxGroups = 117, oAdditionalExpenses = 125, oSalesTaxAuthorities = 126,
        oSalesTaxAuthoritiesTypes = 127, oSalesTaxCodes = 128, oQueryCategories = 134, oFactoringIndicators = 138, oPaymentsDrafts = 140,
        oAccountSegmentations = 142, oAccountSegmentationCategories = 143, oWarehouseLocations = 144, oForms1099 = 145,
        oInventoryCycles = 146, oWizardPaymentMethods = 147, oBPPriorities = 150, oDunningLetters = 151, oUserFields = 152,
        oUserTables = 153, oPickLists = 156, oPaymentRunExport = 158, oUserQueries = 160, oMaterialRevaluation = 162,
        oCorrectionPurchaseInvoice = 163, oCorrectionPurchaseInvoiceReversal = 164, oCorrectionInvoice = 165,
        oCorrectionInvoiceReversal = 166, oContractTemplates = 170, oEmployeesInfo = 171, oCustomerEquipmentCards = 176,
        oWithholdingTaxCodes = 178, oBillOfExchangeTransactions = 182, oKnowledgeBaseSolutions = 189, oServiceContracts = 190,
        oServiceCalls = 191, oUserKeys = 193, oQueue = 194, oSalesForecast = 198, oTerritories = 200, oIndustries = 201,
        oProductionOrders = 202, oDownPayments = 203, oPurchaseDownPayments = 204, oPackagesTypes = 205, oUserObjectsMD = 206,
        oTeams = 211, oRelationships = 212, oUserPermissionTree = 214, oActivityStatus = 217, oChooseFromList = 218,
        oFormattedSearches = 219, oAttachments2 = 221, oUserLanguages = 223, oMultiLanguageTranslations = 224,
        oDynamicSystemStrings = 229, oHouseBankAccounts = 231, oBusinessPlaces = 247, oLocalEra = 250, oNotaFiscalCFOP = 258,
        oNotaFiscalCST = 259, oNotaFiscalUsage = 260, oClosingDateProcedure = 261, oBPFiscalRegistryID = 278, oSalesTaxInvoice = 280,
        oPurchaseTaxInvoice = 281, BoRecordset = 300, BoBridge = 305
    }
    /// <summary>
    /// Many properties below use this enum instead of bool. A default-initialised field of this
    /// type reads tNO, because tNO is 0.
    /// </summary>
    public enum BoYesNoEnum { tNO = 0, tYES = 1 }
    /// <summary>
    /// EndTransaction receives this value. default(BoWfTransOpt) is wf_RollBack, so an
    /// uninitialised variable passed there asks for a rollback, not a commit.
    /// </summary>
    public enum BoWfTransOpt { wf_RollBack = 0, wf_Commit = 1 }
    /// <summary>
    /// Both Field.Type and UserFieldsMD.Type use this enum. db_Alpha is 0, so it is what an unset
    /// value of this type reads as.
    /// </summary>
    public enum BoFieldTypes { db_Alpha = 0, db_Memo = 1, db_Numeric = 2, db_Date = 3, db_Float = 4 }
    /// <summary>
    /// The values are sparse, so adding a member needs an explicit number. st_None = 0 is the value
    /// an unset variable holds.
    /// </summary>
    public enum BoFldSubTypes
    {
        st_None = 0, st_Phone = 35, st_Percentage = 37, st_Address = 63, st_Link = 66, st_Image = 73, st_Measurement = 77,
        st_Price = 80, st_Quantity = 81, st_Rate = 82, st_Sum = 83, st_Time = 84
    }
    /// <summary>
    /// UserTablesMD.TableType holds this value. Its zero value is bott_NoObject.
    /// </summary>
    public enum BoUTBTableType { bott_NoObject = 0, bott_Document = 1, bott_DocumentLines = 2, bott_MasterData = 3, bott_MasterDataLines = 4, bott_NoObjectAutoIncrement = 5 }
    /// <summary>
    /// Only the values 1 and 3 exist. default(BoUDOObjType) is 0 and matches no member, so
    /// UserObjectsMD.ObjectType has to be set explicitly.
    /// </summary>
    public enum BoUDOObjType { boud_MasterData = 1, boud_Document = 3 }
    /// <summary>
    /// FormattedSearches.Action takes this value. bofsaNone is 0 and is the default.
    /// </summary>
    public enum BoFormattedSearchActionEnum { bofsaNone = 0, bofsaValidValues = 1, bofsaQuery = 2 }
    /// <summary>
    /// Payments.DocType takes this value. rCustomer is 0, so an unset value reads as a customer
    /// receipt type.
    /// </summary>
    public enum BoRcptTypes { rCustomer = 0, rAccount = 1, rSupplier = 2 }
    /// <summary>
    /// Apart from it_AllTransactions = -1, each number equals the BoObjectTypes number of the same
    /// kind. For example, it_Invoice 13 equals oInvoices 13, and it_DownPayment 203 equals
    /// oDownPayments 203. Casting through int maps them across, but -1 has no BoObjectTypes member.
    /// </summary>
    public enum BoRcptInvTypes { it_AllTransactions = -1, it_Invoice = 13, it_CredItnote = 14, it_PurchaseInvoice = 18, it_PurchaseCreditNote = 19, it_JournalEntry = 30, it_DownPayment = 203, it_PurchaseDownPayment = 204 }
    /// <summary>
    /// ICompany.XmlExportType takes this value. xet_AllNodes is 0 and is the default.
    /// </summary>
    public enum BoXmlExportTypes { xet_AllNodes = 0, xet_ValidNodesOnly = 1, xet_NodesAsProperties = 2, xet_ExportImportMode = 3 }
    /// <summary>
    /// After dst_MSSQL2017 = 11 the next value is dst_MSSQL2019 = 15. Casting 12, 13 or 14 to this
    /// type gives an unnamed value that no member compares equal to.
    /// </summary>
    public enum BoDataServerTypes { dst_MSSQL = 1, dst_DB_2 = 2, dst_SYBASE = 3, dst_MSSQL2005 = 4, dst_MAXDB = 5, dst_MSSQL2008 = 6, dst_MSSQL2012 = 7, dst_MSSQL2014 = 8, dst_HANADB = 9, dst_MSSQL2016 = 10, dst_MSSQL2017 = 11, dst_MSSQL2019 = 15 }
    /// <summary>
    /// AdminInfo.DateTemplate returns this value. The member gives only the order of the date
    /// parts, and the separator comes separately from DateSeparator.
    /// </summary>
    public enum BoDateTemplate { dt_DDMMYY = 0, dt_DDMMCCYY = 1, dt_MMDDYY = 2, dt_MMDDCCYY = 3, dt_CCYYMMDD = 4, dt_DDMonthYYYY = 5 }
    public enum BoTimeTemplate { tt_24H = 0, tt_12H = 1 }
    /// <summary>
    /// The only member, rlcCrystal, takes the implicit value 0, so it is also what an unset
    /// ReportLayout.Category reads as.
    /// </summary>
    public enum ReportLayoutCategoryEnum { rlcCrystal }
    /// <summary>
    /// The implicit values are 0 and 1 in declaration order, so reordering changes the number
    /// passed to GetBusinessService. That method returns object, so the caller casts the result.
    /// </summary>
    public enum ServiceTypes { ReportLayoutsService, SeriesService }
    /// <summary>
    /// csdiBlob is 0 and csdiBlobParams is 1. GetDataInterface returns object, and the two results
    /// are cast to Blob and BlobParams before being handed to SetBlob.
    /// </summary>
    public enum CompanyServiceDataInterfaces { csdiBlob, csdiBlobParams }
    /// <summary>
    /// The members are numbered 0 to 4 in order. Inserting or reordering a member shifts every
    /// later number.
    /// </summary>
    public enum SeriesServiceDataInterfaces { ssSeriesParams, ssDocumentTypeParams, ssDocumentSeriesParams, ssDocumentSeriesUserParams, ssSeriesCollection }
    #endregion

    #region Company
    /// <summary>
    /// Connection settings, transaction control and object factories share this one interface.
    /// Connect reports its outcome as an int rather than an exception. GetLastError then gives the
    /// code and message of the last failure through out parameters.
    /// </summary>
    public interface ICompany
    {
        string Server { get; set; }
        string CompanyDB { get; set; }
        string CompanyName { get; }
        string UserName { get; set; }
        /// <summary>
        /// This property is set-only, so the password cannot be read back through the interface.
        /// DbPassword below follows the same rule.
        /// </summary>
        string Password { set; }
        string DbUserName { get; set; }
        string DbPassword { set; }
        bool UseTrusted { get; set; }
        BoDataServerTypes DbServerType { get; set; }
        BoXmlExportTypes XmlExportType { get; set; }
        bool Connected { get; }
        /// <summary>
        /// This flag reports whether a transaction started by StartTransaction is still open. A
        /// caller can check it before calling EndTransaction.
        /// </summary>
        bool InTransaction { get; }
        int UserSignature { get; }
        int Version { get; }
        UserTables UserTables { get; }
        int Connect();
        void Disconnect();
        void StartTransaction();
        void EndTransaction(BoWfTransOpt endType);
        /// <summary>
        /// The return type is object for every BoObjectTypes member. The caller must cast to the
        /// matching interface, and a mismatch shows up only at run time as an InvalidCastException.
        /// </summary>
        object GetBusinessObject(BoObjectTypes Object);
        /// <summary>
        /// The object is built from the XML in FileName, and ObjectIndex chooses which object in
        /// that file is used.
        /// </summary>
        object GetBusinessObjectFromXML(string FileName, int ObjectIndex);
        CompanyService GetCompanyService();
        string GetContextCookie();
        int SetSboLoginContext(string strContext);
        /// <summary>
        /// Both values come back through out parameters, so the callee always assigns them and the
        /// caller passes uninitialised variables.
        /// </summary>
        void GetLastError(out int errCode, out string errMsg);
        /// <summary>
        /// The new key is returned through an out parameter, not as a return value.
        /// </summary>
        void GetNewObjectCode(out string Key);
    }
    /// <summary>
    /// This interface adds no members, so a variable may be typed as Company or ICompany with the
    /// same members. Any class implementing it must implement all of ICompany.
    /// </summary>
    public interface Company : ICompany { }
    /// <summary>
    /// GetBusinessService and GetDataInterface both return object and are selected by the enums
    /// above. SetBlob then takes the two data objects obtained with csdiBlobParams and csdiBlob.
    /// </summary>
    public interface CompanyService
    {
        AdminInfo GetAdminInfo();
        CompanyInfo GetCompanyInfo();
        object GetBusinessService(ServiceTypes serviceCode);
        object GetDataInterface(CompanyServiceDataInterfaces interfaceCode);
        /// <summary>
        /// BlobParams names where the data goes through Table, Field and the key segments, and Blob
        /// carries the data in Content. Both have to be filled before this call.
        /// </summary>
        void SetBlob(BlobParams pIBlobParams, Blob pIBlob);
    }
    /// <summary>
    /// Of the company settings, only this flag is exposed, and it can be both read and written.
    /// </summary>
    public interface CompanyInfo { BoYesNoEnum EnableAccountSegmentation { get; set; } }
    /// <summary>
    /// Every member added here is get-only, so this interface gives no way to change the
    /// administration settings. The Accuracy properties are plain ints and the separators are
    /// strings.
    /// </summary>
    public interface AdminInfo : IAdminInfo
    {
        string AccountSegmentsSeparator { get; }
        int AccuracyofQuantities { get; }
        string AdditionalIdNumber { get; }
        string Address { get; }
        string CompanyName { get; }
        string Country { get; }
        string DateSeparator { get; }
        BoDateTemplate DateTemplate { get; }
        string DecimalSeparator { get; }
        BoYesNoEnum DirectIndirectRate { get; }
        BoYesNoEnum DisplayCurrencyontheRight { get; }
        string FederalTaxID { get; }
        string FederalTaxID2 { get; }
        string LocalCurrency { get; }
        int MeasuringAccuracy { get; }
        int PercentageAccuracy { get; }
        string PhoneNumber1 { get; }
        int PriceAccuracy { get; }
        string PrintingHeader { get; }
        int RateAccuracy { get; }
        string SystemCurrency { get; }
        string ThousandsSeparator { get; }
        BoTimeTemplate TimeTemplate { get; }
        int TotalsAccuracy { get; }
    }
    /// <summary>
    /// This interface adds three read-only user details on top of IUsers. The UsersClass part at
    /// the end of the file supplies them as extern properties.
    /// </summary>
    public interface Users : IUsers
    {
        string UserName { get; }
        string eMail { get; }
        string MobilePhoneNumber { get; }
    }
    #endregion

    #region Recordset, fields, user tables
    /// <summary>
    /// The position state is read-only here: RecordCount and the BoF and EoF flags. Fields gives
    /// the column collection, whose Count is the number of columns.
    /// </summary>
    public interface Recordset : IRecordset
    {
        Fields Fields { get; }
        int RecordCount { get; }
        bool BoF { get; }
        bool EoF { get; }
    }
    public interface Fields : IFields { int Count { get; } }
    /// <summary>
    /// Value is typed object in both directions, so reading it needs a cast or a Convert call
    /// chosen according to Type.
    /// </summary>
    public interface Field : IField
    {
        string Name { get; }
        BoFieldTypes Type { get; }
        object Value { get; set; }
    }
    /// <summary>
    /// UserTable, UserQueries, QueryCategories and BPBankAccounts all reach their user-defined
    /// columns through this wrapper, which exposes a single Fields collection.
    /// </summary>
    public interface UserFields { Fields Fields { get; } }
    /// <summary>
    /// The index is typed object, so both a string and an int compile. Whether a given value is
    /// accepted is decided only at run time.
    /// </summary>
    public interface UserTables { UserTable Item(object Index); }
    /// <summary>
    /// Add, Update and Remove return an int status, and GetByKey returns a bool for whether the row
    /// with that Code was found. Callers must check these results themselves.
    /// </summary>
    public interface UserTable
    {
        string Code { get; set; }
        string Name { get; set; }
        UserFields UserFields { get; }
        int Add();
        int Update();
        int Remove();
        bool GetByKey(string Code);
    }
    /// <summary>
    /// TableType is a BoUTBTableType whose zero value is bott_NoObject. A table defined without
    /// setting it therefore gets that type.
    /// </summary>
    public interface UserTablesMD : IUserTablesMD
    {
        string TableName { get; set; }
        string TableDescription { get; set; }
        BoUTBTableType TableType { get; set; }
    }
    /// <summary>
    /// TableName and Name together identify the field. Type and SubType use the two enums above,
    /// and EditSize is a plain int.
    /// </summary>
    public interface UserFieldsMD : IUserFieldsMD
    {
        string TableName { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        BoFieldTypes Type { get; set; }
        BoFldSubTypes SubType { get; set; }
        int EditSize { get; set; }
        string DefaultValue { get; set; }
        ValidValuesMD ValidValues { get; }
    }
    /// <summary>
    /// Only one Value and Description pair is visible at a time. ValidValuesMDClass adds Add,
    /// Delete and SetCurrentLine, which decide which pair these properties read and write.
    /// </summary>
    public interface ValidValuesMD : IValidValuesMD
    {
        int Count { get; }
        string Value { get; set; }
        string Description { get; set; }
    }
    /// <summary>
    /// Most settings are BoYesNoEnum flags. ObjectType has no valid zero value and so must be set
    /// explicitly. The four child collections use the SetCurrentLine and Add line pattern.
    /// </summary>
    public interface UserObjectsMD
    {
        string Code { get; set; }
        string Name { get; set; }
        string TableName { get; set; }
        string LogTableName { get; set; }
        BoUDOObjType ObjectType { get; set; }
        BoYesNoEnum CanArchive { get; set; }
        BoYesNoEnum CanCancel { get; set; }
        BoYesNoEnum CanClose { get; set; }
        BoYesNoEnum CanCreateDefaultForm { get; set; }
        BoYesNoEnum CanDelete { get; set; }
        BoYesNoEnum CanFind { get; set; }
        BoYesNoEnum CanLog { get; set; }
        BoYesNoEnum CanYearTransfer { get; set; }
        BoYesNoEnum ManageSeries { get; set; }
        BoYesNoEnum EnableEnhancedForm { get; set; }
        BoYesNoEnum RebuildEnhancedForm { get; set; }
        BoYesNoEnum UseUniqueFormType { get; set; }
        BoYesNoEnum MenuItem { get; set; }
        BoYesNoEnum OverwriteDllfile { get; set; }
        string ExtensionName { get; set; }
        string MenuCaption { get; set; }
        string MenuUID { get; set; }
        int FatherMenuID { get; set; }
        int Position { get; set; }
        UserObjectMD_ChildTables ChildTables { get; }
        UserObjectMD_FindColumns FindColumns { get; }
        UserObjectMD_FormColumns FormColumns { get; }
        UserObjectMD_EnhancedFormColumns EnhancedFormColumns { get; }
        int Add();
        int Update();
        bool GetByKey(string Code);
    }
    /// <summary>
    /// This collection's Add returns void, unlike UserObjectsMD.Add, which returns an int status. A
    /// line is therefore only staged here and is stored by the parent's Add or Update.
    /// </summary>
    public interface UserObjectMD_ChildTables
    {
        string TableName { get; set; }
        string LogTableName { get; set; }
        void Add();
        void SetCurrentLine(int LineNum);
    }
    public interface UserObjectMD_FindColumns
    {
        string ColumnAlias { get; set; }
        string ColumnDescription { get; set; }
        void Add();
        void SetCurrentLine(int LineNum);
    }
    public interface UserObjectMD_FormColumns
    {
        string FormColumnAlias { get; set; }
        string FormColumnDescription { get; set; }
        BoYesNoEnum Editable { get; set; }
        /// <summary>
        /// SonNumber is a plain int here, while the enhanced-form collection below carries separate
        /// ColumnNumber and ChildNumber values.
        /// </summary>
        int SonNumber { get; set; }
        void Add();
        void SetCurrentLine(int LineNum);
    }
    public interface UserObjectMD_EnhancedFormColumns
    {
        string ColumnAlias { get; set; }
        string ColumnDescription { get; set; }
        BoYesNoEnum ColumnIsUsed { get; set; }
        BoYesNoEnum Editable { get; set; }
        int ColumnNumber { get; set; }
        int ChildNumber { get; set; }
        void Add();
        void SetCurrentLine(int LineNum);
    }
    /// <summary>
    /// GetByKey takes two ints, so a query is located only by the QueryKey and QueryCategory pair.
    /// FormattedSearches uses one int and UserTable a string.
    /// </summary>
    public interface UserQueries
    {
        string Query { get; set; }
        int QueryCategory { get; set; }
        string QueryDescription { get; set; }
        UserFields UserFields { get; }
        int Add();
        int Update();
        int Remove();
        bool GetByKey(int QueryKey, int QueryCategory);
    }
    /// <summary>
    /// Permissions is a plain string with no enum, so its format is not checked at compile time.
    /// </summary>
    public interface QueryCategories : IQueryCategories
    {
        string Name { get; set; }
        string Permissions { get; set; }
        UserFields UserFields { get; }
    }
    /// <summary>
    /// QueryID is a single int. Add, Update and Remove return int statuses, as on the other
    /// metadata objects.
    /// </summary>
    public interface FormattedSearches
    {
        BoFormattedSearchActionEnum Action { get; set; }
        BoYesNoEnum ByField { get; set; }
        string ColumnID { get; set; }
        string FieldID { get; set; }
        BoYesNoEnum ForceRefresh { get; set; }
        string FormID { get; set; }
        string ItemID { get; set; }
        int QueryID { get; set; }
        BoYesNoEnum Refresh { get; set; }
        int Add();
        int Update();
        int Remove();
        bool GetByKey(int Index);
    }
    /// <summary>
    /// This object offers Add, Update and GetByKey but no Remove. Its lines are reached through
    /// ChooseFromList_Lines.
    /// </summary>
    public interface ChooseFromList
    {
        string ObjectName { get; set; }
        ChooseFromList_Lines ChooseFromList_Lines { get; }
        int Add();
        int Update();
        bool GetByKey(string Code);
    }
    /// <summary>
    /// Count gives the number of lines, and valid SetCurrentLine arguments lie within that count.
    /// Add appends a line and returns nothing.
    /// </summary>
    public interface ChooseFromList_Lines
    {
        int Count { get; }
        string FieldNo { get; set; }
        string DisplayedName { get; set; }
        BoYesNoEnum ShowType { get; set; }
        int VisualIndex { get; set; }
        void Add();
        void SetCurrentLine(int LineNum);
    }
    #endregion

    #region Business objects
    /// <summary>
    /// The four dates are DateTime values and Series is an int. The lines are reached through
    /// Lines, which adds item, account and price fields.
    /// </summary>
    public interface Documents : IDocuments
    {
        DateTime DocDate { get; set; }
        DateTime DocDueDate { get; set; }
        DateTime TaxDate { get; set; }
        DateTime VatDate { get; set; }
        string Comments { get; set; }
        string JournalMemo { get; set; }
        string ManualNumber { get; set; }
        string Project { get; set; }
        string Reference1 { get; set; }
        string Reference2 { get; set; }
        int Series { get; set; }
        Document_Lines Lines { get; }
    }
    /// <summary>
    /// Price and UnitPrice are separate doubles, so setting one does not change the other through
    /// this interface.
    /// </summary>
    public interface Document_Lines : IDocument_Lines
    {
        string ItemCode { get; set; }
        string ItemDescription { get; set; }
        string AccountCode { get; set; }
        string CostingCode { get; set; }
        string ProjectCode { get; set; }
        double Quantity { get; set; }
        double Price { get; set; }
        double UnitPrice { get; set; }
    }
    /// <summary>
    /// This object has Cancel instead of Remove, and Add, Update and Cancel all return int
    /// statuses. GetByKey takes the int JdtNum.
    /// </summary>
    public interface JournalEntries
    {
        DateTime ReferenceDate { get; set; }
        DateTime DueDate { get; set; }
        DateTime TaxDate { get; set; }
        DateTime VatDate { get; set; }
        string Memo { get; set; }
        string Reference { get; set; }
        string Reference2 { get; set; }
        string ProjectCode { get; set; }
        int Series { get; set; }
        JournalEntries_Lines Lines { get; }
        int Add();
        int Update();
        int Cancel();
        bool GetByKey(int JdtNum);
    }
    /// <summary>
    /// Each line carries three amount pairs as doubles: Debit and Credit, DebitSys and CreditSys,
    /// and FCDebit and FCCredit, with FCCurrency naming the currency of the last pair.
    /// SetCurrentLine selects the line they act on.
    /// </summary>
    public interface JournalEntries_Lines
    {
        string AccountCode { get; set; }
        string ShortName { get; set; }
        string ContraAccount { get; set; }
        double Debit { get; set; }
        double Credit { get; set; }
        double DebitSys { get; set; }
        double CreditSys { get; set; }
        double FCDebit { get; set; }
        double FCCredit { get; set; }
        string FCCurrency { get; set; }
        string LineMemo { get; set; }
        string Reference1 { get; set; }
        string Reference2 { get; set; }
        string ProjectCode { get; set; }
        string CostingCode { get; set; }
        string CostingCode2 { get; set; }
        string CostingCode3 { get; set; }
        string CostingCode4 { get; set; }
        string CostingCode5 { get; set; }
        int BPLID { get; set; }
        DateTime TaxDate { get; set; }
        void Add();
        void SetCurrentLine(int LineNum);
    }
    /// <summary>
    /// Payments has Add and GetByKey but no Update here. Checks, CreditCards and Invoices are
    /// separate line collections filled before Add.
    /// </summary>
    public interface Payments
    {
        BoRcptTypes DocType { get; set; }
        string CardCode { get; set; }
        string CardName { get; set; }
        DateTime DocDate { get; set; }
        DateTime DueDate { get; set; }
        DateTime TaxDate { get; set; }
        DateTime VatDate { get; set; }
        string DocCurrency { get; set; }
        double DocRate { get; set; }
        string CashAccount { get; set; }
        double CashSum { get; set; }
        string CheckAccount { get; set; }
        string TransferAccount { get; set; }
        double TransferSum { get; set; }
        string Remarks { get; set; }
        string JournalRemarks { get; set; }
        int Series { get; set; }
        Payments_Checks Checks { get; }
        Payments_CreditCards CreditCards { get; }
        Payments_Invoices Invoices { get; }
        int Add();
        bool GetByKey(int DocEntry);
    }
    /// <summary>
    /// Count bounds the SetCurrentLine argument, and Add appends a new check line.
    /// </summary>
    public interface Payments_Checks
    {
        int Count { get; }
        string BankCode { get; set; }
        string CountryCode { get; set; }
        double CheckSum { get; set; }
        void Add();
        void SetCurrentLine(int LineNum);
    }
    public interface Payments_CreditCards
    {
        int Count { get; }
        int CreditCard { get; set; }
        string CreditCardNumber { get; set; }
        DateTime CardValidUntil { get; set; }
        double CreditSum { get; set; }
        void Add();
        void SetCurrentLine(int LineNum);
    }
    /// <summary>
    /// Each line pairs an int DocEntry with a BoRcptInvTypes type. This collection has no Count.
    /// </summary>
    public interface Payments_Invoices
    {
        int DocEntry { get; set; }
        BoRcptInvTypes InvoiceType { get; set; }
        void Add();
        void SetCurrentLine(int LineNum);
    }
    /// <summary>
    /// The only members are GetByKey, the PriceList lines and Update. An item can be loaded and
    /// changed through this interface but not created.
    /// </summary>
    public interface Items
    {
        Items_Prices PriceList { get; }
        bool GetByKey(string ItemCode);
        int Update();
    }
    /// <summary>
    /// PriceList is get-only, so the list a line belongs to cannot be changed. Currency and Price
    /// on the current line are writable.
    /// </summary>
    public interface Items_Prices
    {
        int Count { get; }
        int PriceList { get; }
        string Currency { get; set; }
        double Price { get; set; }
        void SetCurrentLine(int LineNum);
    }
    public interface BusinessPartners : IBusinessPartners { BPBankAccounts BPBankAccounts { get; } }
    /// <summary>
    /// Unlike the other line collections here, this one has no Count or SetCurrentLine. Add is the
    /// only way to move through it.
    /// </summary>
    public interface BPBankAccounts
    {
        string BankCode { get; set; }
        string AccountNo { get; set; }
        string BICSwiftCode { get; set; }
        string IBAN { get; set; }
        string Country { get; set; }
        UserFields UserFields { get; }
        void Add();
    }
    #endregion

    #region Series service
    public interface SeriesService : ISeriesService { }
    /// <summary>
    /// Series is read-only here, while SeriesParams below declares the same name with a setter.
    /// </summary>
    public interface Series { int Series { get; } }
    public interface SeriesParams : ISeriesParams { int Series { get; set; } }
    public interface DocumentTypeParams : IDocumentTypeParams
    {
        string Document { get; set; }
        string DocumentSubType { get; set; }
    }
    public interface DocumentSeriesParams : IDocumentSeriesParams
    {
        string Document { get; set; }
        string DocumentSubType { get; set; }
        int Series { get; set; }
    }
    /// <summary>
    /// This type adds User to the document and series fields of DocumentSeriesParams.
    /// </summary>
    public interface DocumentSeriesUserParams : IDocumentSeriesUserParams
    {
        string Document { get; set; }
        string DocumentSubType { get; set; }
        int Series { get; set; }
        int User { get; set; }
    }
    #endregion

    #region Report layouts, blobs
    /// <summary>
    /// The property language is spelled in lower case and typed int. Category has a single possible
    /// value, rlcCrystal.
    /// </summary>
    public interface ReportLayout
    {
        string Name { get; set; }
        string TypeCode { get; set; }
        string Author { get; set; }
        string Remarks { get; set; }
        ReportLayoutCategoryEnum Category { get; set; }
        int language { get; set; }
    }
    public interface ReportLayoutParams : IReportLayoutParams { string LayoutCode { get; set; } }
    public interface Blob : IBlob { string Content { get; set; } }
    public interface BlobParams : IBlobParams
    {
        string Table { get; set; }
        string Field { get; set; }
        BlobTableKeySegments BlobTableKeySegments { get; }
    }
    /// <summary>
    /// Add returns the new segment instead of taking one, so the caller fills Name and Value on the
    /// returned object. VM_B1ValuesCollectionClass.Add follows the same pattern.
    /// </summary>
    public interface BlobTableKeySegments { BlobTableKeySegment Add(); }
    public interface BlobTableKeySegment : IBlobTableKeySegment
    {
        string Name { get; set; }
        string Value { get; set; }
    }
    #endregion

    #region Properties of the ComImport classes of 003 that implement the interfaces above
    public partial class AdminInfoClass
    {
        /// <summary>
        /// These are virtual extern properties with no body, so each read goes to the COM object.
        /// Each one matches the AdminInfo getter of the same name and type.
        /// </summary>
        public virtual extern string AccountSegmentsSeparator { get; }
        public virtual extern int AccuracyofQuantities { get; }
        public virtual extern string AdditionalIdNumber { get; }
        public virtual extern string Address { get; }
        public virtual extern string CompanyName { get; }
        public virtual extern string Country { get; }
        public virtual extern string DateSeparator { get; }
        public virtual extern BoDateTemplate DateTemplate { get; }
        public virtual extern string DecimalSeparator { get; }
        public virtual extern BoYesNoEnum DirectIndirectRate { get; }
        public virtual extern BoYesNoEnum DisplayCurrencyontheRight { get; }
        public virtual extern string FederalTaxID { get; }
        public virtual extern string FederalTaxID2 { get; }
        public virtual extern string LocalCurrency { get; }
        public virtual extern int MeasuringAccuracy { get; }
        public virtual extern int PercentageAccuracy { get; }
        public virtual extern string PhoneNumber1 { get; }
        public virtual extern int PriceAccuracy { get; }
        public virtual extern string PrintingHeader { get; }
        public virtual extern int RateAccuracy { get; }
        public virtual extern string SystemCurrency { get; }
        public virtual extern string ThousandsSeparator { get; }
        public virtual extern BoTimeTemplate TimeTemplate { get; }
        public virtual extern int TotalsAccuracy { get; }
    }
    public partial class UsersClass
    {
        /// <summary>
        /// These three extern getters give UsersClass the members that the Users interface adds.
        /// </summary>
        public virtual extern string UserName { get; }
        public virtual extern string eMail { get; }
        public virtual extern string MobilePhoneNumber { get; }
    }
    public partial class UserTablesMDClass
    {
        /// <summary>
        /// These properties supply the three UserTablesMD properties, and TableType keeps the
        /// interface's setter.
        /// </summary>
        public virtual extern string TableName { get; set; }
        public virtual extern string TableDescription { get; set; }
        public virtual extern BoUTBTableType TableType { get; set; }
    }
    public partial class ValidValuesMDClass
    {
        /// <summary>
        /// Together with Add, Delete and SetCurrentLine in UsersValueMappingClasses.cs, these
        /// properties give ValidValuesMDClass all of ValidValuesMD.
        /// </summary>
        public virtual extern int Count { get; }
        public virtual extern string Value { get; set; }
        public virtual extern string Description { get; set; }
    }
    public partial class QueryCategoriesClass
    {
        /// <summary>
        /// These three properties match QueryCategories, including the get-only UserFields.
        /// </summary>
        public virtual extern string Name { get; set; }
        public virtual extern string Permissions { get; set; }
        public virtual extern UserFields UserFields { get; }
    }
    public partial class BusinessPartnersClass { public virtual extern BPBankAccounts BPBankAccounts { get; } }
    public partial class ReportLayoutParamsClass { public virtual extern string LayoutCode { get; set; } }
    public partial class BlobClass { public virtual extern string Content { get; set; } }
    public partial class BlobParamsClass
    {
        /// <summary>
        /// These properties mirror BlobParams. BlobTableKeySegments is get-only, so segments are
        /// added through that collection's Add.
        /// </summary>
        public virtual extern string Table { get; set; }
        public virtual extern string Field { get; set; }
        public virtual extern BlobTableKeySegments BlobTableKeySegments { get; }
    }
    public partial class BlobTableKeySegmentClass
    {
        /// <summary>
        /// Name and Value are writable, so the segment returned by BlobTableKeySegments.Add can be
        /// filled in place.
        /// </summary>
        public virtual extern string Name { get; set; }
        public virtual extern string Value { get; set; }
    }
    #endregion
}

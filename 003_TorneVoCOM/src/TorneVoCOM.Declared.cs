// Types that the rest of 003 names and that the first commit declares nowhere (generated once from 003's own sources):
// IXxx = the methods of the present XxxClass; Xxx = the coclass interface Xxx : IXxx; the others are used only as
// parameter or result types and nothing more is known of them. No GUIDs: none is recoverable.
using System;
using System.Collections;

namespace TorneVoCOM
{
    /// <summary>
    /// AccrualType declares no members and extends no other interface, so a variable of this type
    /// offers only what every object has, such as ToString, Equals and GetType. IAccrualTypes.Item
    /// and Add and IAccrualTypesService.GetAccrualType return it, and AddAccrualType and
    /// UpdateAccrualType take it. Through these signatures an accrual type can be obtained, held
    /// and passed back, but reading or changing its contents needs a cast to some other type.
    /// </summary>
    public interface AccrualType { }
    /// <summary>
    /// Also member-less. AddAccrualType returns this type, and GetAccrualType and DeleteAccrualType
    /// take it, so the value an add returns can go straight into a later get or delete with no
    /// conversion. IAccrualTypesParams.Item yields the same type, so each entry of
    /// GetAccrualTypeList can be used the same way.
    /// </summary>
    public interface AccrualTypeParams { }
    /// <summary>
    /// Adds nothing to IAccrualTypes, so code typed as AccrualTypes sees exactly that interface's
    /// members, enumeration included. Conversion runs one way. An AccrualTypes converts implicitly
    /// to IAccrualTypes. An object that implements only IAccrualTypes becomes an AccrualTypes only
    /// through an explicit cast, and that cast throws InvalidCastException. Every other 'Xxx : IXxx
    /// { }' line in this file follows the same rule.
    /// </summary>
    public interface AccrualTypes : IAccrualTypes { }
    public interface AccrualTypesParams : IAccrualTypesParams { }
    /// <summary>
    /// Variables and parameters typed as AccrualTypesService reach the add, update, delete, get and
    /// list calls through this inheritance alone. Changing a signature in IAccrualTypesService
    /// therefore changes this type as well, and every implementer of either must follow.
    /// </summary>
    public interface AccrualTypesService : IAccrualTypesService { }
    /// <summary>
    /// The underscore and the spelling belong to the identifier and must be typed exactly as they
    /// stand. Its base interface is not enumerable and has no Item. It offers only SetCurrentLine
    /// and Add, the line-cursor shape that IBPFiscalTaxID, IQueueMembers and several '_Lines' types
    /// below share.
    /// </summary>
    public interface AcctSegmnt_Categories : IAcctSegmnt_Categories { }
    public interface ActivitiesParams : IActivitiesParams { }
    public interface ActivitiesService : IActivitiesService { }
    /// <summary>
    /// IActivity gives Activity the five XML members. So, unlike the member-less AccrualType, an
    /// Activity returned by IActivitiesService.GetActivity can be written to a string or file, and
    /// loaded from one, through this type without any cast.
    /// </summary>
    public interface Activity : IActivity { }
    public interface ActivityCheckIn : IActivityCheckIn { }
    public interface ActivityCheckInCollection : IActivityCheckInCollection { }
    public interface ActivityInstanceParams : IActivityInstanceParams { }
    public interface ActivityInstancesListParams : IActivityInstancesListParams { }
    public interface ActivityInstancesParams : IActivityInstancesParams { }
    public interface ActivityLocations : IActivityLocations { }
    public interface ActivityParams : IActivityParams { }
    public interface ActivityRecipient : IActivityRecipient { }
    public interface ActivityRecipientCollection : IActivityRecipientCollection { }
    public interface ActivityRecipientList : IActivityRecipientList { }
    public interface ActivityRecipientListParams : IActivityRecipientListParams { }
    public interface ActivityRecipientListParamsCollection : IActivityRecipientListParamsCollection { }
    public interface ActivityRecipientListsService : IActivityRecipientListsService { }
    public interface ActivityStatus : IActivityStatus { }
    public interface ActivityTypes : IActivityTypes { }
    public interface AdditionalExpenses : IAdditionalExpenses { }
    public interface AdvancedGLAccountParams : IAdvancedGLAccountParams { }
    public interface AdvancedGLAccountReturnParams : IAdvancedGLAccountReturnParams { }
    public interface AlertManagement : IAlertManagement { }
    public interface AlertManagementDocument : IAlertManagementDocument { }
    public interface AlertManagementDocuments : IAlertManagementDocuments { }
    public interface AlertManagementParams : IAlertManagementParams { }
    public interface AlertManagementParamsCollection : IAlertManagementParamsCollection { }
    public interface AlertManagementRecipient : IAlertManagementRecipient { }
    /// <summary>
    /// Member-less, yet IApprovalRequestsService.GetApprovalRequest returns this type and
    /// UpdateRequest takes it. Without a cast, a request fetched there can only be stored, compared
    /// by reference or handed back whole to UpdateRequest.
    /// </summary>
    public interface ApprovalRequest { }
    /// <summary>
    /// Also member-less. IApprovalRequestLines.Item and Add both return it, so any line obtained
    /// from that collection exposes only object's members until it is cast.
    /// </summary>
    public interface ApprovalRequestLine { }
    public interface ApprovalRequestLines : IApprovalRequestLines { }
    public interface ApprovalRequestParams : IApprovalRequestParams { }
    public interface ApprovalRequestsParams : IApprovalRequestsParams { }
    public interface ApprovalRequestsService : IApprovalRequestsService { }
    public interface ApprovalStage : IApprovalStage { }
    public interface ApprovalStageApprover : IApprovalStageApprover { }
    public interface ApprovalStageApprovers : IApprovalStageApprovers { }
    public interface ApprovalStageParams : IApprovalStageParams { }
    public interface ApprovalStages : IApprovalStages { }
    public interface ApprovalStagesParams : IApprovalStagesParams { }
    public interface ApprovalStagesService : IApprovalStagesService { }
    public interface ApprovalTemplate : IApprovalTemplate { }
    public interface ApprovalTemplateDocument : IApprovalTemplateDocument { }
    public interface ApprovalTemplateDocuments : IApprovalTemplateDocuments { }
    public interface ApprovalTemplateParams : IApprovalTemplateParams { }
    public interface ApprovalTemplateQueries : IApprovalTemplateQueries { }
    public interface ApprovalTemplateQuery : IApprovalTemplateQuery { }
    public interface ApprovalTemplateStage : IApprovalTemplateStage { }
    public interface ApprovalTemplateStages : IApprovalTemplateStages { }
    public interface ApprovalTemplateTerm : IApprovalTemplateTerm { }
    public interface ApprovalTemplateTerms : IApprovalTemplateTerms { }
    public interface ApprovalTemplateUser : IApprovalTemplateUser { }
    public interface ApprovalTemplateUsers : IApprovalTemplateUsers { }
    public interface ApprovalTemplates : IApprovalTemplates { }
    public interface ApprovalTemplatesParams : IApprovalTemplatesParams { }
    public interface ApprovalTemplatesService : IApprovalTemplatesService { }
    public interface AssetClass : IAssetClass { }
    public interface AssetClassCollection : IAssetClassCollection { }
    public interface AssetClassLine : IAssetClassLine { }
    public interface AssetClassParams : IAssetClassParams { }
    /// <summary>
    /// BPCodes has no members and no base interface. It is the second argument of
    /// IBusinessPartnersService.CreateOpenBalance. It carries no CoClass attribute, so 'new
    /// BPCodes()' does not compile, and the value passed there must come from an object that
    /// already implements it.
    /// </summary>
    public interface BPCodes { }
    public interface BPFiscalRegistryID : IBPFiscalRegistryID { }
    public interface BPFiscalTaxID : IBPFiscalTaxID { }
    public interface BPPaymentDates : IBPPaymentDates { }
    public interface BPPaymentMethods : IBPPaymentMethods { }
    public interface BPPriorities : IBPPriorities { }
    public interface BPWithholdingTax : IBPWithholdingTax { }
    public interface BankChargesAllocationCode : IBankChargesAllocationCode { }
    public interface BankChargesAllocationCodeParams : IBankChargesAllocationCodeParams { }
    public interface BankChargesAllocationCodesParams : IBankChargesAllocationCodesParams { }
    public interface BankChargesAllocationCodesService : IBankChargesAllocationCodesService { }
    public interface BankPages : IBankPages { }
    public interface BankStatement : IBankStatement { }
    public interface BankStatementParams : IBankStatementParams { }
    public interface BankStatementRow : IBankStatementRow { }
    public interface BankStatementRows : IBankStatementRows { }
    public interface BankStatements : IBankStatements { }
    public interface BankStatementsFilter : IBankStatementsFilter { }
    public interface BankStatementsImportFile : IBankStatementsImportFile { }
    public interface BankStatementsParams : IBankStatementsParams { }
    public interface BankStatementsService : IBankStatementsService { }
    public interface Banks : IBanks { }
    public interface BarCode : IBarCode { }
    public interface BarCodeParams : IBarCodeParams { }
    public interface BarCodeParamsCollection : IBarCodeParamsCollection { }
    /// <summary>
    /// BlanketAgreement, BlanketAgreementParams and BlanketAgreementsDocument declare no members.
    /// IBlanketAgreementsService adds, updates, gets and cancels agreements only through the first
    /// two, and GetRelatedDocuments yields items of the third. None of these values can be
    /// inspected through its declared type.
    /// </summary>
    public interface BlanketAgreement { }
    public interface BlanketAgreementParams { }
    public interface BlanketAgreementsDocument { }
    public interface BlanketAgreementsDocuments : IBlanketAgreementsDocuments { }
    public interface BlanketAgreementsParams : IBlanketAgreementsParams { }
    public interface BlanketAgreementsService : IBlanketAgreementsService { }
    public interface BlanketAgreements_DetailsLine : IBlanketAgreements_DetailsLine { }
    public interface BlanketAgreements_DetailsLines : IBlanketAgreements_DetailsLines { }
    public interface BlanketAgreements_ItemsLine : IBlanketAgreements_ItemsLine { }
    public interface BlanketAgreements_ItemsLines : IBlanketAgreements_ItemsLines { }
    /// <summary>
    /// Branch is member-less. IBranchesService.AddBranch and UpdateBranch take it and GetBranch
    /// returns it. BranchParams, on the next line, does carry the XML members through
    /// IBranchParams, so a branch key can be serialized but the branch record itself cannot, at
    /// least through these types.
    /// </summary>
    public interface Branch { }
    public interface BranchParams : IBranchParams { }
    public interface BranchesParams : IBranchesParams { }
    public interface BranchesService : IBranchesService { }
    public interface BrazilBeverageIndexer : IBrazilBeverageIndexer { }
    public interface BrazilBeverageIndexerParams : IBrazilBeverageIndexerParams { }
    public interface BrazilBeverageIndexersParams : IBrazilBeverageIndexersParams { }
    public interface BrazilBeverageIndexersService : IBrazilBeverageIndexersService { }
    public interface BrazilFuelIndexer : IBrazilFuelIndexer { }
    public interface BrazilFuelIndexerParams : IBrazilFuelIndexerParams { }
    public interface BrazilFuelIndexersParams : IBrazilFuelIndexersParams { }
    /// <summary>
    /// Member-less and not derived from IEnumerable, yet
    /// IBusinessPartnerPropertiesService.GetBusinessPartnerPropertyList returns it. A foreach over
    /// that result does not compile, and there is no Item to call. The list can only be passed on,
    /// or cast to a type that offers more.
    /// </summary>
    public interface BusinessPartnerPropertiesParams { }
    public interface BusinessPartnerPropertiesService : IBusinessPartnerPropertiesService { }
    public interface BusinessPartnerProperty : IBusinessPartnerProperty { }
    public interface BusinessPartnerPropertyParams : IBusinessPartnerPropertyParams { }
    public interface BusinessPartnersService : IBusinessPartnersService { }
    public interface BusinessPlaceIENumbers : IBusinessPlaceIENumbers { }
    public interface BusinessPlaceTributaryInfos : IBusinessPlaceTributaryInfos { }
    public interface BusinessPlaces : IBusinessPlaces { }
    public interface CCDNumber : ICCDNumber { }
    public interface CCDNumbers : ICCDNumbers { }
    public interface CallArgument : ICallArgument { }
    public interface CallArguments : ICallArguments { }
    public interface CallMessage : ICallMessage { }
    public interface CallMessageArgument : ICallMessageArgument { }
    public interface Campaign : ICampaign { }
    public interface CampaignBusinessPartner : ICampaignBusinessPartner { }
    public interface CampaignItem : ICampaignItem { }
    /// <summary>
    /// CampaignParams is member-less. ICampaignsService.Add returns it; Get, Delete and Cancel take
    /// it; and ICampaignsParams.Item yields it. Campaign keys can therefore move between those
    /// calls unchanged, but they cannot be read or built field by field through this type.
    /// </summary>
    public interface CampaignParams { }
    /// <summary>
    /// The three certificate-series types have no members. CertificateSeriesParamsCollection, in
    /// particular, does not extend IEnumerable. Because
    /// ICertificateSeriesService.GetCertificateSeriesList returns it, that list supports neither
    /// foreach nor Item through its declared type.
    /// </summary>
    public interface CertificateSeries { }
    public interface CertificateSeriesParams { }
    public interface CertificateSeriesParamsCollection { }
    public interface CertificateSeriesService : ICertificateSeriesService { }
    public interface ChangeLogDifferenceParams : IChangeLogDifferenceParams { }
    public interface ChangeLogDifferencesParams : IChangeLogDifferencesParams { }
    public interface ChangeLogParams : IChangeLogParams { }
    public interface ChangeLogsParams : IChangeLogsParams { }
    public interface ChangeLogsService : IChangeLogsService { }
    public interface ChartOfAccounts : IChartOfAccounts { }
    public interface CheckLine : ICheckLine { }
    public interface CheckLineParams : ICheckLineParams { }
    public interface CheckLines : ICheckLines { }
    public interface ColumnsPreferences { }
    public interface ColumnsPreferencesParams { }
    /// <summary>
    /// DNFCodeSetup is member-less, while DNFCodeSetupParams below has the XML members.
    /// IDNFCodeSetupService.AddDNFCodeSetup and UpdateDNFCodeSetup take the member-less one, so the
    /// record handed to them cannot be filled in through this type before the call.
    /// </summary>
    public interface DNFCodeSetup { }
    public interface DNFCodeSetupParams : IDNFCodeSetupParams { }
    public interface DNFCodeSetupParamsCollection : IDNFCodeSetupParamsCollection { }
    public interface DNFCodeSetupService : IDNFCodeSetupService { }
    public interface DashboardPackageImportParams : IDashboardPackageImportParams { }
    public interface DashboardPackageParams : IDashboardPackageParams { }
    public interface DashboardPackagesParams : IDashboardPackagesParams { }
    public interface DashboardPackagesService : IDashboardPackagesService { }
    public interface DataBrowser : IDataBrowser { }
    public interface DataSensitiveStatus : IDataSensitiveStatus { }
    public interface DecimalData : IDecimalData { }
    public interface DeductionTaxGroups : IDeductionTaxGroups { }
    public interface DeductionTaxHierarchies : IDeductionTaxHierarchies { }
    public interface DeductionTaxHierarchies_Lines : IDeductionTaxHierarchies_Lines { }
    public interface DeductionTaxSubGroup : IDeductionTaxSubGroup { }
    public interface DeductionTaxSubGroupParams : IDeductionTaxSubGroupParams { }
    public interface DeductionTaxSubGroupsParams : IDeductionTaxSubGroupsParams { }
    public interface DeductionTaxSubGroupsService : IDeductionTaxSubGroupsService { }
    public interface DefaultCreditCards : IDefaultCreditCards { }
    public interface DefaultDocuments : IDefaultDocuments { }
    public interface DefaultElectronicSeriesParams : IDefaultElectronicSeriesParams { }
    public interface DefaultElementsforCR : IDefaultElementsforCR { }
    public interface DefaultElementsforCRParams : IDefaultElementsforCRParams { }
    public interface DefaultElementsforCRService : IDefaultElementsforCRService { }
    public interface DefaultPTICodes : IDefaultPTICodes { }
    public interface DefaultReportParams : IDefaultReportParams { }
    public interface Department : IDepartment { }
    public interface DepartmentParams : IDepartmentParams { }
    public interface DepartmentsParams : IDepartmentsParams { }
    /// <summary>
    /// An enum with no named constants. Its underlying type is int,
    /// default(DepartmentsServiceDataInterfaces) is 0, and Enum.IsDefined is false for every value.
    /// A caller picks a value only by casting an integer; for example,
    /// (DepartmentsServiceDataInterfaces)2 has ToString() "2" because no name matches. The other
    /// empty '...ServiceDataInterfaces' enums in this file behave the same way.
    /// </summary>
    public enum DepartmentsServiceDataInterfaces { }
    public interface Deposit : IDeposit { }
    public interface DepositParams : IDepositParams { }
    public interface DepositsParams : IDepositsParams { }
    /// <summary>
    /// With no constants, a switch over this enum can use only cast literals or the default case.
    /// The compiler accepts any int in a cast to it, negative ones included, so nothing at compile
    /// time limits which values reach code that takes this type.
    /// </summary>
    public enum DepositsServiceDataInterfaces { }
    public interface DepreciationArea : IDepreciationArea { }
    public interface DepreciationAreaParams : IDepreciationAreaParams { }
    public interface DepreciationAreaParamsCollection : IDepreciationAreaParamsCollection { }
    public enum DepreciationAreasServiceDataInterfaces { }
    public interface DepreciationLevel : IDepreciationLevel { }
    public interface DepreciationTypeParams : IDepreciationTypeParams { }
    public interface DiscountGroupLine : IDiscountGroupLine { }
    public interface DiscountGroupLineCollection : IDiscountGroupLineCollection { }
    public interface DiscountGroups : IDiscountGroups { }
    public interface DiscountLine : IDiscountLine { }
    public interface DiscountLines : IDiscountLines { }
    public interface DistributionRule : IDistributionRule { }
    public interface DistributionRuleLine : IDistributionRuleLine { }
    public interface DistributionRuleLines : IDistributionRuleLines { }
    public interface DistributionRuleParams : IDistributionRuleParams { }
    public interface DistributionRulesParams : IDistributionRulesParams { }
    public interface DistributionRulesService : IDistributionRulesService { }
    /// <summary>
    /// IDistributionRulesService.GetDataInterface takes this enum, so every call to it passes an
    /// integer cast. No range is enforced: (DistributionRulesServiceDataInterfaces)(-1) compiles as
    /// readily as (DistributionRulesServiceDataInterfaces)0, and any check on the value is left to
    /// the implementer.
    /// </summary>
    public enum DistributionRulesServiceDataInterfaces { }
    public interface DocumentChangeMenuName : IDocumentChangeMenuName { }
    public interface DppChangeParams : IDppChangeParams { }
    public interface DunningLetters : IDunningLetters { }
    public interface DunningTerm : IDunningTerm { }
    public interface DunningTermLine : IDunningTermLine { }
    public interface DunningTermLines : IDunningTermLines { }
    public interface DunningTermParams : IDunningTermParams { }
    public interface DunningTermsParams : IDunningTermsParams { }
    public interface DunningTermsService : IDunningTermsService { }
    public interface DynamicSystemStrings : IDynamicSystemStrings { }
    public interface ECMActionStatusData : IECMActionStatusData { }
    public interface ECMCodeParams : IECMCodeParams { }
    public interface ECMCodeParamsCollection : IECMCodeParamsCollection { }
    public interface EWBTransporterParams : IEWBTransporterParams { }
    public interface EWBTransporterParamsCollection : IEWBTransporterParamsCollection { }
    public interface EcmActionParams : IEcmActionParams { }
    public interface ElectronicCommunicationActionService : IElectronicCommunicationActionService { }
    public interface ElectronicCommunicationActionsService : IElectronicCommunicationActionsService { }
    public interface ElectronicFileFormat : IElectronicFileFormat { }
    public interface ElectronicFileFormatParams : IElectronicFileFormatParams { }
    public interface ElectronicFileFormatsParams : IElectronicFileFormatsParams { }
    public interface ElectronicFileFormatsService : IElectronicFileFormatsService { }
    public interface ElectronicProtocol : IElectronicProtocol { }
    public interface ElectronicProtocolCollection : IElectronicProtocolCollection { }
    public interface ElectronicProtocols : IElectronicProtocols { }
    public interface ElectronicSeries : IElectronicSeries { }
    public interface ElectronicSeriesCollection : IElectronicSeriesCollection { }
    public interface ElectronicSeriesParams : IElectronicSeriesParams { }
    public interface EmailGroup : IEmailGroup { }
    public interface EmailGroupParams : IEmailGroupParams { }
    public interface EmailGroupParamsCollection : IEmailGroupParamsCollection { }
    public interface EmailGroupsService : IEmailGroupsService { }
    public interface EmployeeAbsenceInfo : IEmployeeAbsenceInfo { }
    public interface EmployeeBranchAssignment : IEmployeeBranchAssignment { }
    public interface EmployeeEducationInfo : IEmployeeEducationInfo { }
    public interface EmployeeFullNamesParams { }
    public interface EmployeeFullNamesParamsCollection : IEmployeeFullNamesParamsCollection { }
    public interface EmployeeIDType : IEmployeeIDType { }
    public interface EmployeeIDTypeParams : IEmployeeIDTypeParams { }
    public interface EmployeeIDTypeParamsCollection : IEmployeeIDTypeParamsCollection { }
    public enum EmployeeIDTypeServiceDataInterfaces { }
    public interface EmployeeRoleSetup { }
    public interface EmployeeRoleSetupParams { }
    public interface EnhancedDiscountGroup { }
    public interface EnhancedDiscountGroupCollectionParams { }
    public interface EnhancedDiscountGroupParams { }
    public enum EnhancedDiscountGroupsServiceDataInterfaces { }
    public interface ExpenseTypeData : IExpenseTypeData { }
    public interface ExpenseTypeParams : IExpenseTypeParams { }
    public enum ExpenseTypeServiceDataInterfaces { }
    public interface ExtendedTranslationParams : IExtendedTranslationParams { }
    public interface ExtendedTranslation_ItemLine : IExtendedTranslation_ItemLine { }
    public interface ExtendedTranslation_ResultLine : IExtendedTranslation_ResultLine { }
    /// <summary>
    /// The three fixed-asset account-determination types have no members.
    /// FAAccountDeterminationParamsCollection does not extend IEnumerable and declares no Item, so
    /// a value of that type can be neither walked nor indexed through this declaration.
    /// </summary>
    public interface FAAccountDetermination { }
    public interface FAAccountDeterminationParams { }
    public interface FAAccountDeterminationParamsCollection { }
    public enum FAAccountDeterminationsServiceDataInterfaces { }
    public interface FeatureStatus : IFeatureStatus { }
    public interface FinancePeriod : IFinancePeriod { }
    public interface FinancialYear : IFinancialYear { }
    public interface FinancialYearParams : IFinancialYearParams { }
    public interface FinancialYearsParams : IFinancialYearsParams { }
    public interface FinancialYearsService : IFinancialYearsService { }
    public interface FiscalPrinter : IFiscalPrinter { }
    public interface FiscalPrinterParams : IFiscalPrinterParams { }
    public interface FiscalPrinterService : IFiscalPrinterService { }
    public interface FiscalPrintersParams : IFiscalPrintersParams { }
    public interface FixedAssetEndBalance : IFixedAssetEndBalance { }
    public interface FixedAssetItemsService : IFixedAssetItemsService { }
    public interface FixedAssetValues : IFixedAssetValues { }
    public interface FixedAssetValuesParams : IFixedAssetValuesParams { }
    public interface FixedAssetValuesParamsCollection : IFixedAssetValuesParamsCollection { }
    public enum FormPreferencesServiceDataInterfaces { }
    /// <summary>
    /// Member-less, and it is the sole argument of IChangeLogsService.GetChangeLog. A caller
    /// therefore cannot set any criteria on it through this type; the instance has to come from an
    /// object that implements it, and whatever it carries is set some other way.
    /// </summary>
    public interface GetChangeLogParams { }
    /// <summary>
    /// This is the collection shape used by most plural and '...Params' collection types below:
    /// enumeration, an Item lookup, an argument-less Add and three XML export members. There is no
    /// FromXMLFile or FromXMLString here, so a collection can be written out as XML through this
    /// interface but not loaded from it.
    /// </summary>
    public interface IAccrualTypes : IEnumerable
    {
        /// <summary>
        /// The 'new' modifier hides IEnumerable.GetEnumerator, which has the identical signature;
        /// removing it changes nothing but adds a hiding warning. One public method in a class
        /// satisfies both. If an implementer instead implements the two explicitly and differently,
        /// foreach over an IAccrualTypes variable calls this one, while code that sees the object
        /// as IEnumerable, such as Enumerable.Cast, calls the base one.
        /// </summary>
        new System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// This is an ordinary method, not an indexer, so C# callers write Item(0) rather than [0].
        /// The object parameter accepts anything: Item(0) boxes an Int32, Item("0") passes a string
        /// and Item(null) also compiles. Which of these work is decided entirely by the
        /// implementing object.
        /// </summary>
        AccrualType Item(object vtIndex);
        /// <summary>
        /// Takes no arguments and returns an AccrualType, which is member-less. The returned
        /// element therefore offers nothing to fill in without a cast, and any setup of the new
        /// element cannot happen through this signature.
        /// </summary>
        AccrualType Add();
        /// <summary>
        /// Writes to a path passed by value. Unlike the SaveXML members of the key-based types
        /// further down, the name here is not a ref parameter, so the caller's variable keeps its
        /// value and a literal such as "types.xml" can be passed directly.
        /// </summary>
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        /// <summary>
        /// Takes no argument, so the schema text it returns cannot depend on any chosen element;
        /// only the collection object it is called on can influence it.
        /// </summary>
        string GetXMLSchema();
    }
    /// <summary>
    /// Same collection shape as IAccrualTypes, but its elements are AccrualTypeParams, the type
    /// that the service's Get and Delete take. GetAccrualTypeList returns a value of the derived
    /// AccrualTypesParams type, so iterating that list gives values ready for those calls; each
    /// needs a cast because the enumerator is untyped.
    /// </summary>
    public interface IAccrualTypesParams : IEnumerable
    {
        new System.Collections.IEnumerator GetEnumerator();
        AccrualTypeParams Item(object vtIndex);
        AccrualTypeParams Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    /// <summary>
    /// This is the service shape repeated by most '...Service' interfaces here: three factory
    /// methods that return object, then add, update, delete, get and list calls. The types fix the
    /// data flow. AddAccrualType turns an AccrualType into an AccrualTypeParams, GetAccrualType
    /// turns that back into an AccrualType, and the list is a collection of AccrualTypeParams.
    /// </summary>
    public interface IAccrualTypesService
    {
        /// <summary>
        /// Returns object, so the caller must cast. A direct cast to the wrong interface throws
        /// InvalidCastException, while 'as' yields null instead. Because the enum argument has no
        /// named constants, each call passes a cast integer, which makes the chosen value easy to
        /// get wrong without any compiler error.
        /// </summary>
        object GetDataInterface(AccrualTypesServiceDataInterfaces enumMSDI);
        /// <summary>
        /// Neither XML factory takes a type selector, so the signature fixes no result type.
        /// Testing the returned object with 'is' or 'as' avoids an InvalidCastException if it is
        /// not the interface the caller expects.
        /// </summary>
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        /// <summary>
        /// Returns AccrualTypeParams, the same type GetAccrualType and DeleteAccrualType take. The
        /// returned value can be kept and passed to those later calls without any conversion, which
        /// is the only link these signatures give between an added record and later reads.
        /// </summary>
        AccrualTypeParams AddAccrualType(AccrualType pIAccrualType);
        /// <summary>
        /// Returns void, so an update gives nothing back to check. Unlike AddAccrualType it
        /// produces no params value, and the signature leaves any failure reporting to exceptions
        /// or to state outside this call.
        /// </summary>
        void UpdateAccrualType(AccrualType pIAccrualType);
        /// <summary>
        /// Takes the params type rather than the AccrualType itself. Deleting therefore needs only
        /// an AccrualTypeParams, such as one returned by AddAccrualType or read from
        /// GetAccrualTypeList, and not a fetched record.
        /// </summary>
        void DeleteAccrualType(AccrualTypeParams pIAccrualTypeParams);
        AccrualType GetAccrualType(AccrualTypeParams pIAccrualTypeParams);
        /// <summary>
        /// Takes no filter, so every call asks for the same list. Its items are AccrualTypeParams
        /// and can be fed one at a time to GetAccrualType to obtain full records, or to
        /// DeleteAccrualType.
        /// </summary>
        AccrualTypesParams GetAccrualTypeList();
    }
    /// <summary>
    /// This is the line-cursor shape. SetCurrentLine takes a line number, while Add takes no
    /// arguments and returns nothing. Because Add names no line and returns no index, whatever
    /// position it affects is not chosen by the caller through this call, and SetCurrentLine is the
    /// only member here that takes a position.
    /// </summary>
    public interface IAcctSegmnt_Categories
    {
        /// <summary>
        /// No range is stated. Any int, including 0 and negative values, compiles, so bounds checks
        /// belong to the implementing object, and a maintainer cannot rely on the compiler to catch
        /// an out-of-range line number.
        /// </summary>
        void SetCurrentLine(int LineNum);
        void Add();
    }
    public interface IActivitiesParams : IEnumerable
    {
        new System.Collections.IEnumerator GetEnumerator();
        ActivityParams Item(object vtIndex);
        ActivityParams Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    /// <summary>
    /// Extends the service shape with series operations. GetTopNActivityInstances yields
    /// ActivityInstancesParams, whose Item returns ActivityInstanceParams. That is exactly the
    /// argument GetSingleInstanceFromSeries and DeleteSingleInstanceFromSeries take, so each entry
    /// of an instance list can feed those calls directly after a cast from the untyped enumerator.
    /// </summary>
    public interface IActivitiesService
    {
        object GetDataInterface(ActivitiesServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        ActivityParams AddActivity(Activity pIActivity);
        void UpdateActivity(Activity pIActivity);
        void DeleteActivity(ActivityParams pIActivityParams);
        Activity GetActivity(ActivityParams pIActivityParams);
        ActivitiesParams GetActivityList();
        /// <summary>
        /// Takes ActivityInstanceParams, not ActivityParams. A value from AddActivity or
        /// GetActivityList does not fit here without conversion; the matching values come from
        /// GetTopNActivityInstances.
        /// </summary>
        Activity GetSingleInstanceFromSeries(ActivityInstanceParams pIActivityInstanceParams);
        /// <summary>
        /// Unlike UpdateActivity, which returns nothing, this returns ActivityParams. The result
        /// can be passed straight to GetActivity or DeleteActivity.
        /// </summary>
        ActivityParams UpdateSingleInstanceInSeries(Activity pIActivity);
        void DeleteSingleInstanceFromSeries(ActivityInstanceParams pIActivityInstanceParams);
        /// <summary>
        /// The sole input is an ActivityInstancesListParams. Its base declares only the five XML
        /// members, so FromXMLFile and FromXMLString are the only members through which that
        /// argument can be set up via these types.
        /// </summary>
        ActivityInstancesParams GetTopNActivityInstances(ActivityInstancesListParams pActivityInstancesListParams);
        /// <summary>
        /// Takes a whole Activity rather than a params value, and returns ActivitiesParams, the
        /// same collection type as GetActivityList. Code that walks one result therefore works
        /// unchanged on the other.
        /// </summary>
        ActivitiesParams GetListByAttendUser(Activity pIActivity);
    }
    /// <summary>
    /// This is the data shape shared by most single-record types below: three export members and
    /// two import members. Every member returns void or string, so no individual field of the
    /// record is reachable through this interface, and XML is its only way of exchanging content
    /// here.
    /// </summary>
    public interface IActivity
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        /// <summary>
        /// Returns void and gives back no object, unlike
        /// IActivitiesService.GetDataInterfaceFromXMLString, which returns one. Loading into an
        /// existing Activity and creating a new object from XML are therefore separate calls on
        /// separate types.
        /// </summary>
        void FromXMLString(string bstrXML);
    }
    public interface IActivityCheckIn
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IActivityCheckInCollection : IEnumerable
    {
        new System.Collections.IEnumerator GetEnumerator();
        ActivityCheckIn Item(object vtIndex);
        ActivityCheckIn Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IActivityInstanceParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IActivityInstancesListParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IActivityInstancesParams : IEnumerable
    {
        new System.Collections.IEnumerator GetEnumerator();
        ActivityInstanceParams Item(object vtIndex);
        ActivityInstanceParams Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    /// <summary>
    /// This is the key-based record shape, also used by IBanks, IChartOfAccounts, IUsers and
    /// others. Add and Update return int and GetByKey returns bool. Update takes no arguments, so
    /// whatever it writes can only come from the object it is called on. This variant has no
    /// Remove, so locations cannot be deleted through this interface.
    /// </summary>
    public interface IActivityLocations
    {
        /// <summary>
        /// The int result is the only outcome Add reports through its signature. Nothing here says
        /// which values mean success, so interpreting the number is left to the implementer's
        /// convention.
        /// </summary>
        int Add();
        int Update();
        /// <summary>
        /// The key is an int named lID. Together with the int results of Add and Update, this bool
        /// is the only status value the interface returns.
        /// </summary>
        bool GetByKey(int lID);
        /// <summary>
        /// FileName is passed by ref, so the caller must supply an assignable variable, not a
        /// literal or property: string p = "loc.xml"; SaveXML(ref p);. After the call p may hold a
        /// different string. SaveToFile, two members down, takes the name by value instead.
        /// </summary>
        void SaveXML(ref string FileName);
        /// <summary>
        /// Returns the XML as a string instead of writing a file, so it is the member to use when
        /// the content must stay in memory.
        /// </summary>
        string GetAsXML();
        void SaveToFile(string FileName);
    }
    public interface IActivityParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IActivityRecipient
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    /// <summary>
    /// Unlike IActivityCheckInCollection, this collection also declares Remove, which takes the
    /// same untyped index as Item. Whether the two accept the same forms of index, such as int
    /// against string, is up to the implementer.
    /// </summary>
    public interface IActivityRecipientCollection : IEnumerable
    {
        new System.Collections.IEnumerator GetEnumerator();
        ActivityRecipient Item(object vtIndex);
        ActivityRecipient Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void Remove(object vtIndex);
    }
    public interface IAlertManagementParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IAlertManagementParamsCollection : IEnumerable
    {
        /// <summary>
        /// The unqualified IEnumerator resolves through 'using System.Collections' to the same type
        /// as the System.Collections.IEnumerator written out above. Only the spelling differs; the
        /// hiding and its rules are unchanged.
        /// </summary>
        new IEnumerator GetEnumerator();
        AlertManagementParams Item(object vtIndex);
        AlertManagementParams Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IAlertManagementRecipient
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IApprovalRequestLines : IEnumerable
    {
        /// <summary>
        /// 'global::' starts the name lookup at the root namespace, so these names cannot be
        /// shadowed by a nested type or namespace of the same name. As the file stands, they denote
        /// the same types as the short names used elsewhere.
        /// </summary>
        new global::System.Collections.IEnumerator GetEnumerator();
        global::TorneVoCOM.ApprovalRequestLine Item(object vtIndex);
        global::TorneVoCOM.ApprovalRequestLine Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IApprovalRequestParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IApprovalRequestsParams : IEnumerable
    {
        new global::System.Collections.IEnumerator GetEnumerator();
        global::TorneVoCOM.ApprovalRequestParams Item(object vtIndex);
        global::TorneVoCOM.ApprovalRequestParams Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    /// <summary>
    /// There is no add or delete, so approval requests are only read or updated here. The three
    /// list methods all return ApprovalRequestsParams, whose Item yields ApprovalRequestParams, the
    /// argument of GetApprovalRequest. Any entry of any of the three lists can therefore be fetched
    /// in full.
    /// </summary>
    public interface IApprovalRequestsService
    {
        object GetDataInterface(global::TorneVoCOM.ApprovalRequestsServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        /// <summary>
        /// Uses the short type name among global-qualified ones. Both name the same
        /// ApprovalRequest, which is member-less, so the request passed here cannot be edited
        /// through that type before the call.
        /// </summary>
        void UpdateRequest(ApprovalRequest pIApprovalRequest);
        global::TorneVoCOM.ApprovalRequest GetApprovalRequest(global::TorneVoCOM.ApprovalRequestParams pIApprovalRequestParams);
        global::TorneVoCOM.ApprovalRequestsParams GetApprovalRequestList();
        global::TorneVoCOM.ApprovalRequestsParams GetOpenApprovalRequestList();
        global::TorneVoCOM.ApprovalRequestsParams GetAllApprovalRequestsList();
    }
    public interface IApprovalStage
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IApprovalStageApprover
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IApprovalStageApprovers : IEnumerable
    {
        new global::System.Collections.IEnumerator GetEnumerator();
        global::TorneVoCOM.ApprovalStageApprover Item(object vtIndex);
        global::TorneVoCOM.ApprovalStageApprover Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IApprovalStageParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IApprovalStages : IEnumerable
    {
        new global::System.Collections.IEnumerator GetEnumerator();
        global::TorneVoCOM.ApprovalStage Item(object vtIndex);
        global::TorneVoCOM.ApprovalStage Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IApprovalStagesParams : IEnumerable
    {
        new global::System.Collections.IEnumerator GetEnumerator();
        global::TorneVoCOM.ApprovalStageParams Item(object vtIndex);
        global::TorneVoCOM.ApprovalStageParams Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    /// <summary>
    /// Uses Remove where most services say Delete. The call takes ApprovalStageParams, like
    /// GetApprovalStage, so any entry of GetApprovalStageList can be passed to either.
    /// </summary>
    public interface IApprovalStagesService
    {
        object GetDataInterface(ApprovalStagesServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        /// <summary>
        /// The parameter is named pApprovalStage, without the 'I' most parameters here carry. C#
        /// named arguments use the parameter name, so AddApprovalStage(pApprovalStage: s) compiles
        /// but AddApprovalStage(pIApprovalStage: s) does not.
        /// </summary>
        ApprovalStageParams AddApprovalStage(ApprovalStage pApprovalStage);
        ApprovalStage GetApprovalStage(ApprovalStageParams pIApprovalStageParams);
        void UpdateApprovalStage(ApprovalStage pIApprovalStage);
        void RemoveApprovalStage(ApprovalStageParams pIApprovalStageParams);
        ApprovalStagesParams GetApprovalStageList();
    }
    public interface IApprovalTemplate
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IApprovalTemplateDocument
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IApprovalTemplateDocuments : IEnumerable
    {
        new System.Collections.IEnumerator GetEnumerator();
        ApprovalTemplateDocument Item(object vtIndex);
        ApprovalTemplateDocument Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IApprovalTemplateParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IApprovalTemplateQueries : IEnumerable
    {
        new System.Collections.IEnumerator GetEnumerator();
        ApprovalTemplateQuery Item(object vtIndex);
        ApprovalTemplateQuery Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IApprovalTemplateQuery
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IApprovalTemplateStage
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IApprovalTemplateStages : IEnumerable
    {
        new System.Collections.IEnumerator GetEnumerator();
        ApprovalTemplateStage Item(object vtIndex);
        ApprovalTemplateStage Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IApprovalTemplateTerm
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IApprovalTemplateTerms : IEnumerable
    {
        new System.Collections.IEnumerator GetEnumerator();
        ApprovalTemplateTerm Item(object vtIndex);
        ApprovalTemplateTerm Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IApprovalTemplateUser
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IApprovalTemplateUsers : IEnumerable
    {
        new System.Collections.IEnumerator GetEnumerator();
        ApprovalTemplateUser Item(object vtIndex);
        ApprovalTemplateUser Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IApprovalTemplates : IEnumerable
    {
        new System.Collections.IEnumerator GetEnumerator();
        ApprovalTemplate Item(object vtIndex);
        ApprovalTemplate Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IApprovalTemplatesParams : IEnumerable
    {
        new System.Collections.IEnumerator GetEnumerator();
        ApprovalTemplateParams Item(object vtIndex);
        ApprovalTemplateParams Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IApprovalTemplatesService
    {
        object GetDataInterface(ApprovalTemplatesServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        /// <summary>
        /// The parameter is pApprovalTemplate, not pIApprovalTemplate, while GetApprovalTemplate
        /// and RemoveApprovalTemplate keep the 'I' form. This matters only to callers using named
        /// arguments.
        /// </summary>
        ApprovalTemplateParams AddApprovalTemplate(ApprovalTemplate pApprovalTemplate);
        ApprovalTemplate GetApprovalTemplate(ApprovalTemplateParams pIApprovalTemplateParams);
        void UpdateApprovalTemplate(ApprovalTemplate pIApprovalTemplate);
        void RemoveApprovalTemplate(ApprovalTemplateParams pIApprovalTemplateParams);
        ApprovalTemplatesParams GetApprovalTemplateList();
    }
    public interface IAssetClass
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    /// <summary>
    /// Named for asset classes, but Item and Add return AssetClassLine, a line type with its own
    /// data shape, not AssetClass. Code that walks this collection must cast elements to
    /// AssetClassLine; a cast to AssetClass would fail at run time unless the object happened to
    /// implement both.
    /// </summary>
    public interface IAssetClassCollection : IEnumerable
    {
        new System.Collections.IEnumerator GetEnumerator();
        AssetClassLine Item(object vtIndex);
        AssetClassLine Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IAssetClassLine
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IAssetClassParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    /// <summary>
    /// This is the key-based shape with Remove as well as Add and Update, all three returning int.
    /// GetByKey takes an int named lGroupCode, so only a single integer identifies a record here.
    /// </summary>
    public interface IBPFiscalRegistryID
    {
        void SaveToFile(string bstrFileName);
        void SaveXML(ref string pbstrFileName);
        string GetAsXML();
        bool GetByKey(int lGroupCode);
        int Add();
        int Update();
        int Remove();
    }
    /// <summary>
    /// This is the line-cursor shape without Delete. Lines can be selected and added through this
    /// interface, but it offers no member that removes one.
    /// </summary>
    public interface IBPFiscalTaxID
    {
        void SetCurrentLine(int LineNum);
        void Add();
    }
    /// <summary>
    /// Adds Delete to the line-cursor shape. Delete takes no argument, so the line it acts on is
    /// not chosen by this call; SetCurrentLine is the only member here that takes a line number, so
    /// any chosen line has to be set before Delete runs.
    /// </summary>
    public interface IBPPaymentDates
    {
        void SetCurrentLine(int LineNum);
        void Add();
        void Delete();
    }
    public interface IBPPaymentMethods
    {
        void SetCurrentLine(int LineNum);
        void Add();
        void Delete();
    }
    /// <summary>
    /// Same key-based shape as IBPFiscalRegistryID, with the int key named lCode. The parameter
    /// names differ, so named-argument calls written for one do not compile against the other.
    /// </summary>
    public interface IBPPriorities
    {
        void SaveToFile(string bstrFileName);
        void SaveXML(ref string pbstrFileName);
        string GetAsXML();
        bool GetByKey(int lCode);
        int Add();
        int Update();
        int Remove();
    }
    public interface IBPWithholdingTax
    {
        void SetCurrentLine(int LineNum);
        void Add();
    }
    public interface IBankChargesAllocationCode
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IBankChargesAllocationCodeParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IBankChargesAllocationCodesParams : IEnumerable
    {
        new IEnumerator GetEnumerator();
        BankChargesAllocationCodeParams Item(object vtIndex);
        BankChargesAllocationCodeParams Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    /// <summary>
    /// Besides the service shape, it offers SetDefaultBankChargesAllocationCode. That call takes
    /// the same params type as DeleteBankChargesAllocationCode and GetBankChargesAllocationCode, so
    /// a value returned by AddBankChargesAllocationCode, or read from the list, can be passed to
    /// any of the three.
    /// </summary>
    public interface IBankChargesAllocationCodesService
    {
        object GetDataInterface(BankChargesAllocationCodesServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        BankChargesAllocationCodeParams AddBankChargesAllocationCode(BankChargesAllocationCode pIBankChargesAllocationCode);
        void UpdateBankChargesAllocationCode(BankChargesAllocationCode pIBankChargesAllocationCode);
        void DeleteBankChargesAllocationCode(BankChargesAllocationCodeParams pIBankChargesAllocationCodeParams);
        BankChargesAllocationCode GetBankChargesAllocationCode(BankChargesAllocationCodeParams pIBankChargesAllocationCodeParams);
        BankChargesAllocationCodesParams GetBankChargesAllocationCodeList();
        void SetDefaultBankChargesAllocationCode(BankChargesAllocationCodeParams pIBankChargesAllocationCodeParams);
    }
    /// <summary>
    /// This is the key-based shape with Remove and no int-key lookup; records are reached only
    /// through the two-part key below.
    /// </summary>
    public interface IBankPages
    {
        int Add();
        void SaveXML(ref string FileName);
        int Update();
        int Remove();
        /// <summary>
        /// The key is composite: a string account code and an int sequence, and both are required.
        /// Because their types differ, swapping the two arguments is a compile error, not a silent
        /// wrong lookup.
        /// </summary>
        bool GetByKey(string AccountCode, int Sequence);
        string GetAsXML();
        void SaveToFile(string FileName);
    }
    public interface IBankStatement
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IBankStatementParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IBankStatementRow
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    /// <summary>
    /// The rows collection adds Remove, which takes an object index just as Item does. The
    /// statement-level collection on the next declaration has no Remove.
    /// </summary>
    public interface IBankStatementRows : IEnumerable
    {
        new IEnumerator GetEnumerator();
        BankStatementRow Item(object vtIndex);
        BankStatementRow Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void Remove(object vtIndex);
    }
    public interface IBankStatements : IEnumerable
    {
        new IEnumerator GetEnumerator();
        BankStatement Item(object vtIndex);
        BankStatement Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IBankStatementsFilter
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IBankStatementsImportFile
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IBankStatementsParams : IEnumerable
    {
        new IEnumerator GetEnumerator();
        BankStatementParams Item(object vtIndex);
        BankStatementParams Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IBankStatementsService
    {
        object GetDataInterface(BankStatementsServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        BankStatementParams AddBankStatement(BankStatement pIBankStatement);
        void UpdateBankStatement(BankStatement pIBankStatement);
        void DeleteBankStatement(BankStatementParams pIBankStatementParams);
        BankStatement GetBankStatement(BankStatementParams pIBankStatementParams);
        /// <summary>
        /// Unlike most list calls here, this one takes an argument: a BankStatementsFilter with the
        /// data shape. The list returned can therefore depend on that filter's content, which is
        /// set up through its XML members.
        /// </summary>
        BankStatementsParams GetBankStatementList(BankStatementsFilter pIBankStatementsFilter);
    }
    /// <summary>
    /// The key is an int named lAbsEntry, and Remove is present, so bank records can be added,
    /// updated and removed through this interface.
    /// </summary>
    public interface IBanks
    {
        void SaveToFile(string bstrFileName);
        void SaveXML(ref string pbstrFileName);
        string GetAsXML();
        bool GetByKey(int lAbsEntry);
        int Add();
        int Update();
        int Remove();
    }
    public interface IBarCode
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IBarCodeParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IBarCodeParamsCollection : IEnumerable
    {
        new IEnumerator GetEnumerator();
        BarCodeParams Item(object vtIndex);
        BarCodeParams Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IBlanketAgreementsDocuments : IEnumerable
    {
        new global::System.Collections.IEnumerator GetEnumerator();
        global::TorneVoCOM.BlanketAgreementsDocument Item(object vtIndex);
        global::TorneVoCOM.BlanketAgreementsDocument Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IBlanketAgreementsParams : IEnumerable
    {
        new global::System.Collections.IEnumerator GetEnumerator();
        global::TorneVoCOM.BlanketAgreementParams Item(object vtIndex);
        global::TorneVoCOM.BlanketAgreementParams Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    /// <summary>
    /// The agreement lifecycle here has add, update, get, list, cancel and a related-documents
    /// query, but no delete. CancelBlanketAgreement and GetRelatedDocuments take the same
    /// BlanketAgreementParams that GetBlanketAgreement does.
    /// </summary>
    public interface IBlanketAgreementsService
    {
        object GetDataInterface(global::TorneVoCOM.BlanketAgreementsServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        global::TorneVoCOM.BlanketAgreementParams AddBlanketAgreement(global::TorneVoCOM.BlanketAgreement pIBlanketAgreement);
        void UpdateBlanketAgreement(global::TorneVoCOM.BlanketAgreement pIBlanketAgreement);
        global::TorneVoCOM.BlanketAgreement GetBlanketAgreement(global::TorneVoCOM.BlanketAgreementParams pIBlanketAgreementParams);
        global::TorneVoCOM.BlanketAgreementsParams GetBlanketAgreementList();
        void CancelBlanketAgreement(global::TorneVoCOM.BlanketAgreementParams pIBlanketAgreementParams);
        /// <summary>
        /// Returns a collection whose Item yields BlanketAgreementsDocument, which is member-less.
        /// The related documents can be counted by enumeration, but not inspected without a cast.
        /// </summary>
        global::TorneVoCOM.BlanketAgreementsDocuments GetRelatedDocuments(global::TorneVoCOM.BlanketAgreementParams pIBlanketAgreementParams);
    }
    public interface IBlanketAgreements_DetailsLine
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IBlanketAgreements_DetailsLines : IEnumerable
    {
        new global::System.Collections.IEnumerator GetEnumerator();
        global::TorneVoCOM.BlanketAgreements_DetailsLine Item(object vtIndex);
        global::TorneVoCOM.BlanketAgreements_DetailsLine Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        /// <summary>
        /// The detail-lines and item-lines collections both declare Remove, unlike
        /// IBlanketAgreementsDocuments above, so lines of an agreement can be taken out by index
        /// while related documents cannot.
        /// </summary>
        void Remove(object vtIndex);
    }
    public interface IBlanketAgreements_ItemsLine
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IBlanketAgreements_ItemsLines : IEnumerable
    {
        new global::System.Collections.IEnumerator GetEnumerator();
        global::TorneVoCOM.BlanketAgreements_ItemsLine Item(object vtIndex);
        global::TorneVoCOM.BlanketAgreements_ItemsLine Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void Remove(object vtIndex);
    }
    public interface IBlob
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IBlobParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IBlobTableKeySegment
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IBranchParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IBranchesParams : IEnumerable
    {
        new IEnumerator GetEnumerator();
        BranchParams Item(object vtIndex);
        BranchParams Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IBranchesService
    {
        object GetDataInterface(BranchesServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        BranchParams AddBranch(Branch pIBranch);
        void UpdateBranch(Branch pIBranch);
        void DeleteBranch(BranchParams pIBranchParams);
        Branch GetBranch(BranchParams pIBranchParams);
        BranchesParams GetBranchList();
    }
    public interface IBrazilBeverageIndexer
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IBrazilBeverageIndexerParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IBrazilBeverageIndexersParams : IEnumerable
    {
        new IEnumerator GetEnumerator();
        BrazilBeverageIndexerParams Item(object vtIndex);
        BrazilBeverageIndexerParams Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    /// <summary>
    /// Uses the short method names Add, Delete, Get and GetList instead of the 'AddXxx' pattern,
    /// and has no update call. An indexer record here can be created, read, listed and deleted, but
    /// not changed through this interface.
    /// </summary>
    public interface IBrazilBeverageIndexersService
    {
        object GetDataInterface(BrazilBeverageIndexersServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        BrazilBeverageIndexerParams Add(BrazilBeverageIndexer pIBrazilBeverageIndexer);
        void Delete(BrazilBeverageIndexerParams pIBrazilBeverageIndexerParams);
        BrazilBeverageIndexer Get(BrazilBeverageIndexerParams pIBrazilBeverageIndexerParams);
        BrazilBeverageIndexersParams GetList();
    }
    public interface IBrazilFuelIndexer
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IBrazilFuelIndexerParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IBrazilFuelIndexersParams : IEnumerable
    {
        new IEnumerator GetEnumerator();
        BrazilFuelIndexerParams Item(object vtIndex);
        BrazilFuelIndexerParams Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    /// <summary>
    /// Read-and-update only, with no add or delete. GetBusinessPartnerPropertyList returns the
    /// member-less BusinessPartnerPropertiesParams, so its result cannot be enumerated through its
    /// declared type, while GetBusinessPartnerProperty takes BusinessPartnerPropertyParams, which
    /// has the data shape.
    /// </summary>
    public interface IBusinessPartnerPropertiesService
    {
        object GetDataInterface(BusinessPartnerPropertiesServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        void UpdateBusinessPartnerProperty(BusinessPartnerProperty pIBusinessPartnerProperty);
        BusinessPartnerProperty GetBusinessPartnerProperty(BusinessPartnerPropertyParams pIBusinessPartnerPropertyParams);
        BusinessPartnerPropertiesParams GetBusinessPartnerPropertyList();
    }
    public interface IBusinessPartnerProperty
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IBusinessPartnerPropertyParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    /// <summary>
    /// The widest key-based shape here. Besides Add, Update and Remove it has Cancel and Close, all
    /// returning int. GetByKey takes a string CardCode, so unlike most key-based types here the key
    /// is text, and a number passed to it must first be converted to a string.
    /// </summary>
    public interface IBusinessPartners
    {
        int Add();
        bool GetByKey(string CardCode);
        void SaveXML(ref string FileName);
        int Update();
        int Remove();
        int Cancel();
        int Close();
        string GetAsXML();
        void SaveToFile(string FileName);
        /// <summary>
        /// Takes a file name, like SaveToFile, but returns an int, like Update, rather than void.
        /// It is the only file-based XML member of this interface that reports a status.
        /// </summary>
        int UpdateFromXML(string FileName);
    }
    public interface IBusinessPartnersService
    {
        object GetDataInterface(BusinessPartnersServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        /// <summary>
        /// This is the one operation besides the factories. Both arguments are interface types, and
        /// BPCodes is member-less, so the codes passed here can only be handed through as they were
        /// obtained.
        /// </summary>
        void CreateOpenBalance(OpenningBalanceAccount pIOpenningBalanceAccount, BPCodes pBPCodes);
    }
    public interface IBusinessPlaceIENumbers
    {
        void Add();
        void SetCurrentLine(int LineNum);
        void Delete();
    }
    public interface IBusinessPlaceTributaryInfos
    {
        void Add();
        /// <summary>
        /// This SetCurrentLine names its parameter LineNumber where the other line types use
        /// LineNum. A named-argument call SetCurrentLine(LineNum: 2) compiles against
        /// IBusinessPlaceIENumbers but not here.
        /// </summary>
        void SetCurrentLine(int LineNumber);
        void Delete();
    }
    /// <summary>
    /// The key is an int named lBplId. Update is declared before Add, which makes no difference to
    /// C# callers or implementers, since interface member order carries no meaning in plain C#
    /// interfaces.
    /// </summary>
    public interface IBusinessPlaces
    {
        void SaveToFile(string bstrFileName);
        void SaveXML(ref string pbstrFileName);
        string GetAsXML();
        bool GetByKey(int lBplId);
        int Update();
        int Add();
        int Remove();
    }
    public interface ICampaignResponseType
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface ICampaignResponseTypeParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface ICampaignResponseTypeParamsCollection : IEnumerable
    {
        new System.Collections.IEnumerator GetEnumerator();
        CampaignResponseTypeParams Item(object vtIndex);
        CampaignResponseTypeParams Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface ICampaignResponseTypeService
    {
        object GetDataInterface(CampaignResponseTypeServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        /// <summary>
        /// Get is declared before Add here, and the calls are named for response types rather than
        /// after the interface. Neither difference affects callers, but code searching for an
        /// 'AddCampaignResponseType' method will not find one.
        /// </summary>
        CampaignResponseType GetResponseType(CampaignResponseTypeParams pICampaignResponseTypeParams);
        CampaignResponseTypeParams AddResponseType(CampaignResponseType pICampaignResponseType);
        void UpdateResponseType(CampaignResponseType pICampaignResponseType);
        void DeleteResponseType(CampaignResponseTypeParams pICampaignResponseTypeParams);
        CampaignResponseTypeParamsCollection GetResponseTypeList();
    }
    public interface ICampaignsParams : IEnumerable
    {
        new System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Item returns CampaignParams, which is member-less. Entries of this collection can be
        /// passed to ICampaignsService.Get, Delete or Cancel, but not read.
        /// </summary>
        CampaignParams Item(object vtIndex);
        CampaignParams Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface ICampaignsService
    {
        object GetDataInterface(CampaignsServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        CampaignParams Add(Campaign pICampaign);
        void Update(Campaign pICampaign);
        void Delete(CampaignParams pICampaignParams);
        Campaign Get(CampaignParams pICampaignParams);
        CampaignsParams GetList();
        /// <summary>
        /// Cancel takes the same params as Delete, and both return void. The signatures give no way
        /// to tell their effects apart, so a caller choosing between them cannot rely on the types.
        /// </summary>
        void Cancel(CampaignParams pICampaignParams);
    }
    public interface ICancelCheckRowParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface ICashDiscount
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface ICashDiscountParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface ICashDiscountsParams : IEnumerable
    {
        new System.Collections.IEnumerator GetEnumerator();
        CashDiscountParams Item(object vtIndex);
        CashDiscountParams Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface ICertificateSeriesService
    {
        object GetDataInterface(CertificateSeriesServiceDataInterfaces enumMSDI);
        /// <summary>
        /// The factory methods are interleaved with the add and delete calls here; the declaration
        /// order has no effect. Add returns CertificateSeriesParams, which Get and Delete take.
        /// </summary>
        CertificateSeriesParams AddCertificateSeries(CertificateSeries pICertificateSeries);
        void DeleteCertificateSeries(CertificateSeriesParams pICertificateSeriesParams);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        CertificateSeries GetCertificateSeries(CertificateSeriesParams pICertificateSeriesParams);
        /// <summary>
        /// Returns CertificateSeriesParamsCollection, which declares no members and does not extend
        /// IEnumerable. The list cannot be walked without a cast to some other type.
        /// </summary>
        CertificateSeriesParamsCollection GetCertificateSeriesList();
        void UpdateCertificateSeries(CertificateSeries pICertificateSeries);
    }
    public interface IChangeLogDifferenceParams
    {
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IChangeLogDifferencesParams : IEnumerable
    {
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Same collection shape, with Add declared before Item and ToXMLFile between them. An
        /// implementing class need not follow any particular order.
        /// </summary>
        ChangeLogDifferenceParams Add();
        void ToXMLFile(string bstrFileName);
        ChangeLogDifferenceParams Item(object vtIndex);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IChangeLogParams
    {
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IChangeLogsParams : IEnumerable
    {
        new IEnumerator GetEnumerator();
        ChangeLogParams Add();
        ChangeLogParams Item(object vtIndex);
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    /// <summary>
    /// Two queries with different inputs. GetChangeLog takes GetChangeLogParams and returns
    /// ChangeLogsParams, whose Item gives ChangeLogParams. GetChangeLogDifferences takes
    /// ShowDifferenceParams. Both inputs are member-less, and a ChangeLogParams from the first call
    /// is not of the type the second call accepts, so the two cannot be chained without a
    /// conversion.
    /// </summary>
    public interface IChangeLogsService
    {
        ChangeLogDifferencesParams GetChangeLogDifferences(ShowDifferenceParams pIShowDifferenceParams);
        ChangeLogsParams GetChangeLog(GetChangeLogParams pIGetChangeLogParams);
        object GetDataInterface(ChangeLogsServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
    }
    public interface IChartOfAccounts
    {
        string GetAsXML();
        /// <summary>
        /// The key is a string AccountCode. A numeric account therefore has to be passed as text,
        /// so GetByKey(1000) is a compile error while GetByKey("1000") is accepted.
        /// </summary>
        bool GetByKey(string AccountCode);
        int Remove();
        void SaveToFile(string FileName);
        void SaveXML(ref string FileName);
        int Update();
        int Add();
    }
    public interface ICheckLine
    {
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
    }
    public interface ICheckLineParams
    {
        void FromXMLString(string bstrXML);
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
    }
    public interface ICheckLines : IEnumerable
    {
        /// <summary>
        /// Same collection shape with Add declared first and GetXMLSchema before ToXMLString.
        /// Member order does not matter to implementers.
        /// </summary>
        CheckLine Add();
        new IEnumerator GetEnumerator();
        CheckLine Item(object vtIndex);
        void ToXMLFile(string bstrFileName);
        string GetXMLSchema();
        string ToXMLString();
    }
    public interface IDNFCodeSetupParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IDNFCodeSetupParamsCollection : IEnumerable
    {
        new System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// These members name types as TorneVoCOM.X rather than X or global::TorneVoCOM.X. Inside
        /// namespace TorneVoCOM, the first part is looked up in this namespace before the root, so,
        /// unlike global::, it could be shadowed by a member named TorneVoCOM. As the file stands,
        /// all three spellings reach the same type.
        /// </summary>
        TorneVoCOM.DNFCodeSetupParams Item(object vtIndex);
        TorneVoCOM.DNFCodeSetupParams Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IDNFCodeSetupService
    {
        object GetDataInterface(TorneVoCOM.DNFCodeSetupServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        TorneVoCOM.DNFCodeSetupParams AddDNFCodeSetup(TorneVoCOM.DNFCodeSetup pIDNFCodeSetup);
        void UpdateDNFCodeSetup(TorneVoCOM.DNFCodeSetup pIDNFCodeSetup);
        void DeleteDNFCodeSetup(TorneVoCOM.DNFCodeSetupParams pIDNFCodeSetupParams);
        TorneVoCOM.DNFCodeSetup GetDNFCodeSetup(TorneVoCOM.DNFCodeSetupParams pIDNFCodeSetupParams);
        TorneVoCOM.DNFCodeSetupParamsCollection GetDNFCodeSetupList();
    }
    public interface IDashboardPackageImportParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IDashboardPackageParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IDashboardPackagesParams : IEnumerable
    {
        new System.Collections.IEnumerator GetEnumerator();
        TorneVoCOM.DashboardPackageParams Item(object vtIndex);
        TorneVoCOM.DashboardPackageParams Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IDashboardPackagesService
    {
        object GetDataInterface(TorneVoCOM.DashboardPackagesServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        /// <summary>
        /// This is the only operation beyond the factories: an import that takes
        /// DashboardPackageImportParams and returns DashboardPackageParams. There is no get, list
        /// or delete here, so the returned params value has no further use within this interface.
        /// </summary>
        TorneVoCOM.DashboardPackageParams ImportDashboardPackage(TorneVoCOM.DashboardPackageImportParams pIDashboardPackageImportParams);
    }
    /// <summary>
    /// A record cursor with four move operations, a refresh and two loaders. Every move returns
    /// void, so reaching the first or last record is not reported through these signatures, and the
    /// state after each call lives in the implementing object.
    /// </summary>
    public interface IDataBrowser
    {
        void MoveFirst();
        void MovePrevious();
        void MoveNext();
        void MoveLast();
        void Refresh();
        /// <summary>
        /// Takes a string together with an int index. Its casing, 'Xml', differs from every other
        /// XML member in this file, and C# names are case-sensitive, so ReadXML(...) does not
        /// compile here.
        /// </summary>
        void ReadXml(string XmlFileStr, int Index);
        /// <summary>
        /// Takes all keys in one string named keysStr and returns bool. Unlike GetByKey elsewhere,
        /// the key parts are not separate typed parameters, so the compiler cannot check their
        /// number or types.
        /// </summary>
        bool GetByKeys(string keysStr);
    }
    public interface IDataSensitiveStatus
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IDecimalData
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    /// <summary>
    /// This is the key-based shape without Remove. Groups can be added, looked up by the int
    /// lGroupKey and updated through this interface, but not removed.
    /// </summary>
    public interface IDeductionTaxGroups
    {
        void SaveToFile(string bstrFileName);
        void SaveXML(ref string pbstrFileName);
        string GetAsXML();
        bool GetByKey(int lGroupKey);
        int Add();
        int Update();
    }
    /// <summary>
    /// Same reduced key-based shape, with the int key lAbsEntry and no Remove.
    /// </summary>
    public interface IDeductionTaxHierarchies
    {
        void SaveToFile(string bstrFileName);
        void SaveXML(ref string pbstrFileName);
        string GetAsXML();
        bool GetByKey(int lAbsEntry);
        int Add();
        int Update();
    }
    /// <summary>
    /// The line-cursor shape with Add declared before SetCurrentLine. Order has no effect, and with
    /// no Delete, lines can only be added or selected.
    /// </summary>
    public interface IDeductionTaxHierarchies_Lines
    {
        void Add();
        void SetCurrentLine(int LineNum);
    }
    public interface IDeductionTaxSubGroup
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IDeductionTaxSubGroupParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IDeductionTaxSubGroupsParams : IEnumerable
    {
        new System.Collections.IEnumerator GetEnumerator();
        DeductionTaxSubGroupParams Item(object vtIndex);
        DeductionTaxSubGroupParams Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    /// <summary>
    /// There is no delete in this service. Sub-groups can be added, updated, read and listed, and
    /// GetDeductionTaxSubGroupList yields DeductionTaxSubGroupParams items suited to
    /// GetDeductionTaxSubGroup.
    /// </summary>
    public interface IDeductionTaxSubGroupsService
    {
        object GetDataInterface(DeductionTaxSubGroupsServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        DeductionTaxSubGroupParams AddDeductionTaxSubGroup(DeductionTaxSubGroup pIDeductionTaxSubGroup);
        void UpdateDeductionTaxSubGroup(DeductionTaxSubGroup pIDeductionTaxSubGroup);
        DeductionTaxSubGroup GetDeductionTaxSubGroup(DeductionTaxSubGroupParams pIDeductionTaxSubGroupParams);
        DeductionTaxSubGroupsParams GetDeductionTaxSubGroupList();
    }
    public interface IDefaultCreditCards
    {
        void Add();
        void SetCurrentLine(int LineNum);
    }
    public interface IDefaultDocuments
    {
        void Add();
        void SetCurrentLine(int LineNum);
    }
    public interface IDefaultElectronicSeriesParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IDiscountGroupLine
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    /// <summary>
    /// A collection that also declares Remove, taking the same object index as Item, so
    /// discount-group lines can be removed as well as added.
    /// </summary>
    public interface IDiscountGroupLineCollection : IEnumerable
    {
        new IEnumerator GetEnumerator();
        DiscountGroupLine Item(object vtIndex);
        DiscountGroupLine Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void Remove(object vtIndex);
    }
    /// <summary>
    /// Named like a collection, but it has the line-cursor shape with Delete. It is neither
    /// enumerable nor indexable by Item, so foreach over it does not compile.
    /// </summary>
    public interface IDiscountGroups
    {
        void Add();
        void Delete();
        void SetCurrentLine(int LineNum);
    }
    public interface IDiscountLine
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IDiscountLines : IEnumerable
    {
        new IEnumerator GetEnumerator();
        DiscountLine Item(object vtIndex);
        DiscountLine Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void Remove(object vtIndex);
    }
    public interface IDistributionRule
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IDistributionRuleLine
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IDistributionRuleLines : IEnumerable
    {
        new IEnumerator GetEnumerator();
        DistributionRuleLine Item(object vtIndex);
        DistributionRuleLine Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IDistributionRuleParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IDistributionRulesParams : IEnumerable
    {
        new IEnumerator GetEnumerator();
        DistributionRuleParams Item(object vtIndex);
        DistributionRuleParams Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IDistributionRulesService
    {
        /// <summary>
        /// Takes DistributionRulesServiceDataInterfaces, the empty enum declared above, so every
        /// call here passes a cast integer.
        /// </summary>
        object GetDataInterface(DistributionRulesServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        DistributionRuleParams AddDistributionRule(DistributionRule pIDistributionRule);
        void UpdateDistributionRule(DistributionRule pIDistributionRule);
        void DeleteDistributionRule(DistributionRuleParams pIDistributionRuleParams);
        DistributionRule GetDistributionRule(DistributionRuleParams pIDistributionRuleParams);
        DistributionRulesParams GetDistributionRuleList();
    }
    public interface IImportFileParam
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IIndiaSacCode
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IIndiaSacCodeParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IIndiaSacCodeParamsCollection : IEnumerable
    {
        new System.Collections.IEnumerator GetEnumerator();
        TorneVoCOM.IndiaSacCodeParams Item(object vtIndex);
        TorneVoCOM.IndiaSacCodeParams Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IIndiaSacCodeService
    {
        object GetDataInterface(TorneVoCOM.IndiaSacCodeServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        /// <summary>
        /// Uses the short names Get, Add, Update, Delete and GetList, with every type qualified by
        /// TorneVoCOM. Add returns IndiaSacCodeParams, which Get and Delete take.
        /// </summary>
        TorneVoCOM.IndiaSacCode Get(TorneVoCOM.IndiaSacCodeParams pIIndiaSacCodeParams);
        TorneVoCOM.IndiaSacCodeParams Add(TorneVoCOM.IndiaSacCode pIIndiaSacCode);
        void Update(TorneVoCOM.IndiaSacCode pIIndiaSacCode);
        void Delete(TorneVoCOM.IndiaSacCodeParams pIIndiaSacCodeParams);
        TorneVoCOM.IndiaSacCodeParamsCollection GetList();
    }
    public interface IIndividualCounter
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IIndividualCounters : IEnumerable
    {
        new System.Collections.IEnumerator GetEnumerator();
        TorneVoCOM.IndividualCounter Item(object vtIndex);
        TorneVoCOM.IndividualCounter Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void Remove(object vtIndex);
    }
    /// <summary>
    /// The key is an int named Code; there is no Remove, so industries can be added and updated but
    /// not removed here.
    /// </summary>
    public interface IIndustries
    {
        int Add();
        int Update();
        bool GetByKey(int Code);
        void SaveXML(ref string FileName);
        string GetAsXML();
        void SaveToFile(string FileName);
    }
    public interface IIntegrationPackageConfigure
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IIntegrationPackageParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    /// <summary>
    /// A configuration service with no add or delete. GetList returns IntegrationPackagesParams,
    /// whose Item yields the IntegrationPackageParams that Get takes, and Update takes the
    /// IntegrationPackageConfigure that Get returns, so list, get and update chain by type.
    /// </summary>
    public interface IIntegrationPackagesConfigureService
    {
        object GetDataInterface(IntegrationPackagesConfigureServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        IntegrationPackagesParams GetList();
        IntegrationPackageConfigure Get(IntegrationPackageParams pIIntegrationPackageParams);
        void Update(IntegrationPackageConfigure pIIntegrationPackageConfigure);
    }
    /// <summary>
    /// Same collection shape, declared with Add first and Item near the end. The order is
    /// irrelevant to implementers.
    /// </summary>
    public interface IIntegrationPackagesParams : IEnumerable
    {
        new IEnumerator GetEnumerator();
        IntegrationPackageParams Add();
        void ToXMLFile(string bstrFileName);
        string GetXMLSchema();
        IntegrationPackageParams Item(object vtIndex);
        string ToXMLString();
    }
    /// <summary>
    /// The same five data members, declared in another order. An implementing class may list them
    /// in any order.
    /// </summary>
    public interface IInternalReconciliation
    {
        void ToXMLFile(string bstrFileName);
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
        string ToXMLString();
    }
    public interface IInternalReconciliationBP
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IInternalReconciliationBPs : IEnumerable
    {
        new IEnumerator GetEnumerator();
        InternalReconciliationBP Add();
        InternalReconciliationBP Item(object vtIndex);
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IInternalReconciliationOpenTrans
    {
        void ToXMLFile(string bstrFileName);
        string GetXMLSchema();
        void FromXMLString(string bstrXML);
        string ToXMLString();
        void FromXMLFile(string bstrFileName);
    }
    public interface IInternalReconciliationOpenTransParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IInternalReconciliationOpenTransRow
    {
        void ToXMLFile(string bstrFileName);
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
        string ToXMLString();
    }
    /// <summary>
    /// The collection members here are declared in mixed order, with GetXMLSchema first and Add
    /// late. The set is the same as in other collections, so the same walking code applies.
    /// </summary>
    public interface IInternalReconciliationOpenTransRows : IEnumerable
    {
        new IEnumerator GetEnumerator();
        string GetXMLSchema();
        string ToXMLString();
        InternalReconciliationOpenTransRow Item(object vtIndex);
        InternalReconciliationOpenTransRow Add();
        void ToXMLFile(string bstrFileName);
    }
    public interface IInternalReconciliationParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IInternalReconciliationRow
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    /// <summary>
    /// The key is an int named lCode, and Remove is present. GetByKey is declared before Add, which
    /// has no effect.
    /// </summary>
    public interface IInventoryCycles
    {
        void SaveToFile(string bstrFileName);
        bool GetByKey(int lCode);
        int Add();
        int Update();
        int Remove();
        string GetAsXML();
        void SaveXML(ref string pbstrFileName);
    }
    public interface IInventoryOpeningBalance
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IInventoryOpeningBalanceBatchNumber
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IInventoryOpeningBalanceBatchNumbers : IEnumerable
    {
        new IEnumerator GetEnumerator();
        InventoryOpeningBalanceBatchNumber Item(object vtIndex);
        InventoryOpeningBalanceBatchNumber Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IInventoryOpeningBalanceCCDNumber
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface ILandedCost_ItemLine
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface ILandedCost_ItemLines : IEnumerable
    {
        new IEnumerator GetEnumerator();
        LandedCost_ItemLine Item(object vtIndex);
        LandedCost_ItemLine Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void Remove(object vtIndex);
    }
    public interface ILandedCostsCodes
    {
        void SaveToFile(string bstrFileName);
        void SaveXML(ref string pbstrFileName);
        string GetAsXML();
        /// <summary>
        /// The key is a string, bstrCode, and there is no Remove, so landed-cost codes can be added
        /// and updated but not deleted through this interface.
        /// </summary>
        bool GetByKey(string bstrCode);
        int Add();
        int Update();
    }
    public interface ILandedCostsParams : IEnumerable
    {
        new IEnumerator GetEnumerator();
        LandedCostParams Item(object vtIndex);
        LandedCostParams Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    /// <summary>
    /// There is no delete; close and cancel are offered instead, both taking LandedCostParams.
    /// LandedCost and LandedCostParams are member-less, so nothing this service exchanges can be
    /// inspected through its declared type.
    /// </summary>
    public interface ILandedCostsService
    {
        object GetDataInterface(LandedCostsServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        LandedCostParams AddLandedCost(LandedCost pILandedCost);
        void UpdateLandedCost(LandedCost pILandedCost);
        LandedCost GetLandedCost(LandedCostParams pILandedCostParams);
        LandedCostsParams GetLandedCostList();
        void CloseLandedCost(LandedCostParams pILandedCostParams);
        void CancelLandedCost(LandedCostParams pILandedCostParams);
    }
    public interface ILayer
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface ILayers : IEnumerable
    {
        new IEnumerator GetEnumerator();
        Layer Item(object vtIndex);
        Layer Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface ILegalData
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface ILegalDataDetail
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface ILegalDataDetailCollection : IEnumerable
    {
        new IEnumerator GetEnumerator();
        LegalDataDetail Item(object vtIndex);
        LegalDataDetail Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface ILegalDataParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IMaterialRevaluationFIFO
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IMaterialRevaluationFIFOParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IMaterialRevaluationFIFOService
    {
        object GetDataInterface(MaterialRevaluationFIFOServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        /// <summary>
        /// This is the service's only operation besides the factories: a get that takes
        /// MaterialRevaluationFIFOParams and returns MaterialRevaluationFIFO, both with the data
        /// shape.
        /// </summary>
        MaterialRevaluationFIFO GetMaterialRevaluationFIFO(MaterialRevaluationFIFOParams pIMaterialRevaluationFIFOParams);
    }
    public interface IMaterialRevaluationSNBParam
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IMaterialRevaluationSNBParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IMaterialRevaluationSNBParamsCollection : IEnumerable
    {
        new global::System.Collections.IEnumerator GetEnumerator();
        MaterialRevaluationSNBParams Item(object vtIndex);
        MaterialRevaluationSNBParams Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IMaterialRevaluationSNBService
    {
        object GetDataInterface(MaterialRevaluationSNBServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        /// <summary>
        /// The same MaterialRevaluationSNBParam type is the input to both Add and GetList, while
        /// Add returns MaterialRevaluationSNBParams, the element type of the collection GetList
        /// returns. Param and Params differ by one letter, so mixing them up shows as a compile
        /// error on the call.
        /// </summary>
        MaterialRevaluationSNBParams Add(MaterialRevaluationSNBParam pIMaterialRevaluationSNBParam);
        MaterialRevaluationSNBParamsCollection GetList(MaterialRevaluationSNBParam pIMaterialRevaluationSNBParam);
    }
    /// <summary>
    /// This is the line-cursor shape with Add and SetCurrentLine only; there is no Delete.
    /// </summary>
    public interface IMaterialRevaluation_lines
    {
        void Add();
        void SetCurrentLine(int LineNum);
    }
    public interface IMessage
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IMessageDataColumn
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IMessageDataColumns : IEnumerable
    {
        new global::System.Collections.IEnumerator GetEnumerator();
        MessageDataColumn Item(object vtIndex);
        MessageDataColumn Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IMessageDataLine
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IMessageDataLines : IEnumerable
    {
        new System.Collections.IEnumerator GetEnumerator();
        MessageDataLine Item(object vtIndex);
        MessageDataLine Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IMessageHeader
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IPMC_StageTypeCollection : IEnumerable
    {
        new IEnumerator GetEnumerator();
        PMC_StageTypeData Item(object vtIndex);
        PMC_StageTypeData Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IPMC_StageTypeData
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    /// <summary>
    /// A collection with Remove, so totalizers can be added and removed by the same untyped index
    /// that Item takes.
    /// </summary>
    public interface IPOSTotalizerCollection : IEnumerable
    {
        new IEnumerator GetEnumerator();
        POSTotalizer Item(object vtIndex);
        POSTotalizer Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void Remove(object vtIndex);
    }
    /// <summary>
    /// The key is an int named lCode, with Remove present.
    /// </summary>
    public interface IPackagesTypes
    {
        int Add();
        int Update();
        int Remove();
        bool GetByKey(int lCode);
        void SaveXML(ref string FileName);
        string GetAsXML();
        void SaveToFile(string FileName);
    }
    public interface IPartnersSetup
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IPartnersSetupParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IPartnersSetupsParams : IEnumerable
    {
        new IEnumerator GetEnumerator();
        PartnersSetupParams Item(object vtIndex);
        PartnersSetupParams Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    /// <summary>
    /// Declares members in an unusual order, with Delete first and the factories interleaved. Order
    /// has no effect, and the set of calls matches short-named services such as
    /// IRetornoCodesService.
    /// </summary>
    public interface IPartnersSetupsService
    {
        void Delete(PartnersSetupParams pIPartnersSetupParams);
        object GetDataInterface(PartnersSetupsServiceDataInterfaces enumMSDI);
        PartnersSetup Get(PartnersSetupParams pIPartnersSetupParams);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        PartnersSetupsParams GetList();
        PartnersSetupParams Add(PartnersSetup pIPartnersSetup);
        void Update(PartnersSetup pIPartnersSetup);
    }
    public interface IPathAdmin
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IPaymentAmountParams
    {
        void ToXMLFile(string bstrFileName);
        void FromXMLFile(string bstrFileName);
        string GetXMLSchema();
        void FromXMLString(string bstrXML);
        string ToXMLString();
    }
    public interface IProjectsParams : IEnumerable
    {
        new IEnumerator GetEnumerator();
        ProjectParams Item(object vtIndex);
        ProjectParams Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    /// <summary>
    /// Project and ProjectParams are member-less, so projects pass through add, update, get and
    /// delete here without being readable through those types. ProjectsParams is a real collection
    /// whose Item yields ProjectParams, ready for GetProject or DeleteProject.
    /// </summary>
    public interface IProjectsService
    {
        object GetDataInterface(ProjectsServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        ProjectParams AddProject(Project pIProject);
        void UpdateProject(Project pIProject);
        void DeleteProject(ProjectParams pIProjectParams);
        ProjectsParams GetProjectList();
        Project GetProject(ProjectParams pIProjectParams);
    }
    public interface IQueryAuthGroup
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IQueryAuthGroupCollection : IEnumerable
    {
        new IEnumerator GetEnumerator();
        QueryAuthGroup Item(object vtIndex);
        QueryAuthGroup Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IQueryAuthGroupParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IQueryAuthGroupService
    {
        object GetDataInterface(QueryAuthGroupServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        /// <summary>
        /// Unlike the usual shape, this returns QueryAuthGroup, not its params, and
        /// QueryAuthGroupCollection.Item also yields QueryAuthGroup. No member of this service
        /// returns a QueryAuthGroupParams, so the argument for GetQueryAuthGroup and
        /// RemoveQueryAuthGroup must be obtained outside these calls.
        /// </summary>
        QueryAuthGroup AddQueryAuthGroup(QueryAuthGroup pIQueryAuthGroup);
        QueryAuthGroup GetQueryAuthGroup(QueryAuthGroupParams pIQueryAuthGroupParams);
        QueryAuthGroupCollection GetQueryAuthGroupList();
        void UpdateQueryAuthGroup(QueryAuthGroup pIQueryAuthGroup);
        void RemoveQueryAuthGroup(QueryAuthGroupParams pIQueryAuthGroupParams);
    }
    /// <summary>
    /// The key is an int named lID, with no Remove.
    /// </summary>
    public interface IQueryCategories
    {
        int Add();
        int Update();
        bool GetByKey(int lID);
        void SaveXML(ref string FileName);
        string GetAsXML();
        void SaveToFile(string FileName);
    }
    public interface IQueue
    {
        int Add();
        int Update();
        int Remove();
        /// <summary>
        /// The key is a string named bstrQueueID, and Remove is present, so queues are added,
        /// removed and looked up by text keys.
        /// </summary>
        bool GetByKey(string bstrQueueID);
        void SaveXML(ref string FileName);
        string GetAsXML();
        void SaveToFile(string FileName);
    }
    /// <summary>
    /// This is the line-cursor shape with SetCurrentLine first and Add, and no Delete.
    /// </summary>
    public interface IQueueMembers
    {
        void SetCurrentLine(int LineNum);
        void Add();
    }
    public interface IRclRecurringExecutionParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IReportLayoutItems : IEnumerable
    {
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Item and Add return ReportLayoutItem, which is member-less, so layout items from this
        /// collection expose nothing without a cast.
        /// </summary>
        ReportLayoutItem Item(object vtIndex);
        ReportLayoutItem Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IReportLayoutParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IReportLayoutPrintParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IReportLayout_TranslationLine
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    /// <summary>
    /// Two list calls share one result type. GetList takes nothing, while GetListWithFilter takes
    /// ResourceCapacityWithFilterParams, so code that walks the results works for both. There is no
    /// delete here.
    /// </summary>
    public interface IResourceCapacitiesService
    {
        object GetDataInterface(ResourceCapacitiesServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        ResourceCapacity Get(ResourceCapacityParams pIResourceCapacityParams);
        ResourceCapacityParams Add(ResourceCapacity pIResourceCapacity);
        void Update(ResourceCapacity pIResourceCapacity);
        ResourceCapacityParamsCollection GetList();
        ResourceCapacityParamsCollection GetListWithFilter(ResourceCapacityWithFilterParams pIResourceCapacityWithFilterParams);
    }
    public interface IResourceCapacity
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IResourceCapacityParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IResourceCapacityParamsCollection : IEnumerable
    {
        new System.Collections.IEnumerator GetEnumerator();
        ResourceCapacityParams Item(object vtIndex);
        ResourceCapacityParams Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IResourceCapacityWithFilterParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    /// <summary>
    /// A collection with Remove, matching IResourceEmployees and IResourceFixedAssets below.
    /// </summary>
    public interface IResourceDailyCapacities : IEnumerable
    {
        new System.Collections.IEnumerator GetEnumerator();
        ResourceDailyCapacity Item(object vtIndex);
        ResourceDailyCapacity Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void Remove(object vtIndex);
    }
    public interface IResourceDailyCapacity
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IResourceEmployee
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IResourceEmployees : IEnumerable
    {
        new IEnumerator GetEnumerator();
        ResourceEmployee Item(object vtIndex);
        ResourceEmployee Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void Remove(object vtIndex);
    }
    public interface IResourceFixedAsset
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IResourceFixedAssets : IEnumerable
    {
        new IEnumerator GetEnumerator();
        ResourceFixedAsset Item(object vtIndex);
        ResourceFixedAsset Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void Remove(object vtIndex);
    }
    public interface IResourceGroup
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IResourcesService
    {
        object GetDataInterface(ResourcesServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        Resource Get(ResourceParams pIResourceParams);
        ResourceParams Add(Resource pIResource);
        void Update(Resource pIResource);
        void Delete(ResourceParams pIResourceParams);
        ResourceParamsCollection GetList();
        /// <summary>
        /// Takes the same ResourceParams as Get and Delete and returns nothing, so any effect of
        /// this call is not reported back through its signature.
        /// </summary>
        void CreateLinkedItem(ResourceParams pIResourceParams);
    }
    public interface IRetornoCode
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IRetornoCodeParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IRetornoCodeParamsCollection : IEnumerable
    {
        new IEnumerator GetEnumerator();
        RetornoCodeParams Item(object vtIndex);
        RetornoCodeParams Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IRetornoCodesService
    {
        object GetDataInterface(RetornoCodesServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        RetornoCodeParams Add(RetornoCode pIRetornoCode);
        void Update(RetornoCode pIRetornoCode);
        void Delete(RetornoCodeParams pIRetornoCodeParams);
        RetornoCode Get(RetornoCodeParams pIRetornoCodeParams);
        RetornoCodeParamsCollection GetList();
    }
    public interface IRoundedData
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IRouteStage
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IRouteStageParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IRouteStageParamsCollection : IEnumerable
    {
        new IEnumerator GetEnumerator();
        RouteStageParams Item(object vtIndex);
        RouteStageParams Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IRouteStagesService
    {
        object GetDataInterface(RouteStagesServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        RouteStage Get(RouteStageParams pIRouteStageParams);
        RouteStageParams Add(RouteStage pIRouteStage);
        void Update(RouteStage pIRouteStage);
        void Delete(RouteStageParams pIRouteStageParams);
        RouteStageParamsCollection GetList();
    }
    public interface IRoutingDateCalculationInput
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IRoutingDateCalculationOutput
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IRoutingDateCalculationService
    {
        object GetDataInterface(RoutingDateCalculationServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        /// <summary>
        /// This is the service's single computation: it maps an input record to an output record,
        /// both with the data shape. The input can be loaded with FromXMLString, and the output
        /// written with ToXMLString.
        /// </summary>
        RoutingDateCalculationOutput Calculate(RoutingDateCalculationInput pIRoutingDateCalculationInput);
    }
    /// <summary>
    /// This is the line-cursor shape without Delete; partners can be selected and added here but
    /// not removed.
    /// </summary>
    public interface ISalesOpportunitiesPartners
    {
        void SetCurrentLine(int LineNum);
        void Add();
    }
    public interface ISalesOpportunitiesReasons
    {
        void SetCurrentLine(int LineNum);
        void Add();
    }
    public interface ISalesOpportunityCompetitorSetup
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface ISalesOpportunityCompetitorSetupParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface ISalesOpportunityCompetitorSetupParamsCollection : IEnumerable
    {
        new IEnumerator GetEnumerator();
        SalesOpportunityCompetitorSetupParams Item(object vtIndex);
        SalesOpportunityCompetitorSetupParams Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface ISalesOpportunityCompetitorsSetupService
    {
        object GetDataInterface(SalesOpportunityCompetitorsSetupServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        SalesOpportunityCompetitorSetupParams AddSalesOpportunityCompetitorSetup(SalesOpportunityCompetitorSetup pISalesOpportunityCompetitorSetup);
        void UpdateSalesOpportunityCompetitorSetup(SalesOpportunityCompetitorSetup pISalesOpportunityCompetitorSetup);
        void DeleteSalesOpportunityCompetitorSetup(SalesOpportunityCompetitorSetupParams pISalesOpportunityCompetitorSetupParams);
        SalesOpportunityCompetitorSetup GetSalesOpportunityCompetitorSetup(SalesOpportunityCompetitorSetupParams pISalesOpportunityCompetitorSetupParams);
        SalesOpportunityCompetitorSetupParamsCollection GetSalesOpportunityCompetitorSetupList();
    }
    public interface ISalesOpportunityInterestSetup
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface ISalesOpportunityInterestSetupParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface ISalesOpportunityInterestSetupParamsCollection : IEnumerable
    {
        new IEnumerator GetEnumerator();
        SalesOpportunityInterestSetupParams Item(object vtIndex);
        SalesOpportunityInterestSetupParams Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface ISalesOpportunityInterestsSetupService
    {
        object GetDataInterface(SalesOpportunityInterestsSetupServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        SalesOpportunityInterestSetupParams AddSalesOpportunityInterestSetup(SalesOpportunityInterestSetup pISalesOpportunityInterestSetup);
        void UpdateSalesOpportunityInterestSetup(SalesOpportunityInterestSetup pISalesOpportunityInterestSetup);
        void DeleteSalesOpportunityInterestSetup(SalesOpportunityInterestSetupParams pISalesOpportunityInterestSetupParams);
        SalesOpportunityInterestSetup GetSalesOpportunityInterestSetup(SalesOpportunityInterestSetupParams pISalesOpportunityInterestSetupParams);
        SalesOpportunityInterestSetupParamsCollection GetSalesOpportunityInterestSetupList();
    }
    public interface ISalesOpportunityReasonSetup
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface ISalesTaxAuthoritiesTypes
    {
        int Add();
        /// <summary>
        /// The int key is named Key, and there is no Remove.
        /// </summary>
        bool GetByKey(int Key);
        void SaveXML(ref string FileName);
        int Update();
        string GetAsXML();
        void SaveToFile(string FileName);
    }
    public interface ISalesTaxCodes
    {
        int Add();
        /// <summary>
        /// Same shape as ISalesTaxAuthoritiesTypes, but with a string key. GetByKey(5) compiles
        /// against the authorities type and not here, where GetByKey("5") is needed.
        /// </summary>
        bool GetByKey(string Key);
        void SaveXML(ref string FileName);
        int Update();
        string GetAsXML();
        void SaveToFile(string FileName);
    }
    public interface ISalesTaxCodes_Lines
    {
        void SetCurrentLine(int LineNum);
        void Add();
    }
    public interface ISection
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface ISectionParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface ISectionsParams : IEnumerable
    {
        new System.Collections.IEnumerator GetEnumerator();
        SectionParams Item(object vtIndex);
        SectionParams Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface ISectionsService
    {
        object GetDataInterface(SectionsServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        SectionParams AddSection(Section pISection);
        void UpdateSection(Section pISection);
        void DeleteSection(SectionParams pISectionParams);
        Section GetSection(SectionParams pISectionParams);
        SectionsParams GetSectionList();
    }
    public interface ISensitiveDataAccess
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface ISensitiveDataAccessService
    {
        object GetDataInterface(SensitiveDataAccessServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        /// <summary>
        /// Access takes and returns SensitiveDataAccess, so its result can be passed straight back
        /// into Access or IsDataSensitive.
        /// </summary>
        SensitiveDataAccess Access(SensitiveDataAccess pISensitiveDataAccess);
        /// <summary>
        /// Returns DataSensitiveStatus, which has the data shape, so the answer is readable here
        /// only as XML.
        /// </summary>
        DataSensitiveStatus IsDataSensitive(SensitiveDataAccess pISensitiveDataAccess);
    }
    public interface ISerialNumberDetail
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface ISerialNumberDetailParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface ISerialNumberDetailsService
    {
        object GetDataInterface(SerialNumberDetailsServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        /// <summary>
        /// This service has only Update and Get: no add, delete or list.
        /// </summary>
        void Update(SerialNumberDetail pISerialNumberDetail);
        SerialNumberDetail Get(SerialNumberDetailParams pISerialNumberDetailParams);
    }
    public interface ISerialNumbers
    {
        void SetCurrentLine(int LineNum);
        void Add();
    }
    public interface IServiceCallStatusParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IServiceCallStatusParamsCollection : IEnumerable
    {
        new global::System.Collections.IEnumerator GetEnumerator();
        ServiceCallStatusParams Item(object vtIndex);
        ServiceCallStatusParams Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IServiceCallStatusService
    {
        object GetDataInterface(ServiceCallStatusServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        /// <summary>
        /// ServiceCallStatus, which is taken by Add and Update and returned by Get, is member-less,
        /// while the ServiceCallStatusParams returned here has the data shape.
        /// </summary>
        ServiceCallStatusParams AddServiceCallStatus(ServiceCallStatus pIServiceCallStatus);
        void UpdateServiceCallStatus(ServiceCallStatus pIServiceCallStatus);
        void DeleteServiceCallStatus(ServiceCallStatusParams pIServiceCallStatusParams);
        ServiceCallStatus GetServiceCallStatus(ServiceCallStatusParams pIServiceCallStatusParams);
        ServiceCallStatusParamsCollection GetServiceCallStatusList();
    }
    public interface IServiceCallType
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IServiceCallTypeParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IServiceCallTypeParamsCollection : IEnumerable
    {
        new global::System.Collections.IEnumerator GetEnumerator();
        ServiceCallTypeParams Item(object vtIndex);
        ServiceCallTypeParams Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IServiceCallTypesService
    {
        object GetDataInterface(ServiceCallTypesServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        ServiceCallTypeParams AddServiceCallType(ServiceCallType pIServiceCallType);
        void UpdateServiceCallType(ServiceCallType pIServiceCallType);
        void DeleteServiceCallType(ServiceCallTypeParams pIServiceCallTypeParams);
        ServiceCallType GetServiceCallType(ServiceCallTypeParams pIServiceCallTypeParams);
        ServiceCallTypeParamsCollection GetServiceCallTypeList();
    }
    public interface IServiceCalls
    {
        int Add();
        void SaveXML(ref string FileName);
        int Update();
        int Remove();
        bool GetByKey(int ServiceCallID);
        /// <summary>
        /// Close sits alongside Remove, and both return int. The key, ServiceCallID, is an int.
        /// </summary>
        int Close();
        string GetAsXML();
        void SaveToFile(string FileName);
    }
    public interface IServiceContract_Lines
    {
        void SetCurrentLine(int LineNum);
        void Add();
    }
    public interface IServiceContracts
    {
        int Add();
        void SaveXML(ref string FileName);
        int Update();
        int Remove();
        bool GetByKey(int ContractID);
        int Close();
        string GetAsXML();
        void SaveToFile(string FileName);
    }
    public interface IServiceGroup
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface ISpecialPrices
    {
        int Add();
        int Update();
        int Remove();
        /// <summary>
        /// Two lookups. GetByKey takes an item code and a card code, both strings, so swapping them
        /// compiles. GetByKeyDiscounts, below, takes an item code and an int price-list number.
        /// </summary>
        bool GetByKey(string ItemCode, string CardCode);
        void SaveXML(ref string FileName);
        string GetAsXML();
        void SaveToFile(string FileName);
        bool GetByKeyDiscounts(string ItemCode, int PriceListNum);
    }
    /// <summary>
    /// This is the line-cursor shape with Delete, like ISpecialPricesQuantityAreas on the next
    /// declaration.
    /// </summary>
    public interface ISpecialPricesDataAreas
    {
        void SetCurrentLine(int LineNum);
        void Add();
        void Delete();
    }
    public interface ISpecialPricesQuantityAreas
    {
        void SetCurrentLine(int LineNum);
        void Add();
        void Delete();
    }
    public interface IState
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IStateParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IStatesParams : IEnumerable
    {
        new System.Collections.IEnumerator GetEnumerator();
        StateParams Item(object vtIndex);
        StateParams Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IStatesService
    {
        object GetDataInterface(StatesServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        StateParams AddState(State pIState);
        void UpdateState(State pIState);
        void DeleteState(StateParams pIStateParams);
        State GetState(StateParams pIStateParams);
        StatesParams GetStateList();
    }
    public interface IStockTaking
    {
        int Add();
        void SaveXML(ref string FileName);
        string GetAsXML();
        void SaveToFile(string FileName);
        /// <summary>
        /// This interface has Add and GetByKey only, with no Update or Remove. The key is a pair of
        /// strings, an item code and then a warehouse code, and swapping them compiles.
        /// </summary>
        bool GetByKey(string bstrItemCode, string bstrWhsCode);
    }
    public interface IStockTransfer
    {
        int Add();
        bool GetByKey(int AbsEntry);
        int Update();
        int Remove();
        int Cancel();
        int Close();
        void SaveXML(ref string FileName);
        string GetAsXML();
        void SaveToFile(string FileName);
        /// <summary>
        /// GetApprovalTemplates, SaveDraftToDocument and HandleApprovalRequest take no arguments
        /// and return int, so each can work only from the state of the instance it is called on.
        /// </summary>
        int GetApprovalTemplates();
        int SaveDraftToDocument();
        int HandleApprovalRequest();
    }
    public interface IStockTransferLinesBinAllocations
    {
        void SetCurrentLine(int LineNum);
        void Add();
    }
    public interface IStockTransfer_ApprovalRequests
    {
        /// <summary>
        /// This is the only member: approval-request lines can be selected here but not added or
        /// removed.
        /// </summary>
        void SetCurrentLine(int LineNum);
    }
    public interface IStockTransfer_Lines
    {
        void Add();
        void SetCurrentLine(int LineNum);
        void Delete();
    }
    public interface ITargetGroup
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface ITaxCodeDeterminationTCDDefaultWT
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface ITaxCodeDeterminationTCDDefaultWTs : IEnumerable
    {
        new IEnumerator GetEnumerator();
        TaxCodeDeterminationTCDDefaultWT Item(object vtIndex);
        TaxCodeDeterminationTCDDefaultWT Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void Remove(object vtIndex);
    }
    public interface ITaxCodeDeterminationTCDKeyField
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface ITaxWebSitesService
    {
        object GetDataInterface(global::TorneVoCOM.TaxWebSitesServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        global::TorneVoCOM.TaxWebSite GetTaxWebSite(global::TorneVoCOM.TaxWebSiteParams pITaxWebSiteParams);
        global::TorneVoCOM.TaxWebSiteParams AddTaxWebSite(global::TorneVoCOM.TaxWebSite pITaxWebSite);
        void UpdateTaxWebSite(global::TorneVoCOM.TaxWebSite pITaxWebSite);
        void RemoveTaxWebSite(global::TorneVoCOM.TaxWebSiteParams pITaxWebSiteParams);
        global::TorneVoCOM.TaxWebSitesParams GetTaxWebSiteList();
        /// <summary>
        /// SetAsDefault takes a TaxWebSiteParams and GetDefaultWebSite returns one, so the current
        /// default can be passed straight to GetTaxWebSite.
        /// </summary>
        void SetAsDefault(global::TorneVoCOM.TaxWebSiteParams pITaxWebSiteParams);
        global::TorneVoCOM.TaxWebSiteParams GetDefaultWebSite();
    }
    public interface ITeamCounter
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface ITeamCounters : IEnumerable
    {
        new global::System.Collections.IEnumerator GetEnumerator();
        global::TorneVoCOM.TeamCounter Item(object vtIndex);
        global::TorneVoCOM.TeamCounter Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void Remove(object vtIndex);
    }
    public interface ITeamMembers
    {
        void SetCurrentLine(int LineNum);
        void Add();
    }
    public interface ITeams
    {
        void SaveToFile(string bstrFileName);
        void SaveXML(ref string pbstrFileName);
        string GetAsXML();
        int Add();
        int Update();
        int Remove();
        /// <summary>
        /// The key is an int named lTeamID, declared last. Remove is present.
        /// </summary>
        bool GetByKey(int lTeamID);
    }
    public interface ITechnicianSchedulings
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface ITechnicianSchedulingsCollection : IEnumerable
    {
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Item returns TechnicianSchedulings, a plural-named record type with the data shape, not
        /// a nested collection.
        /// </summary>
        TechnicianSchedulings Item(object vtIndex);
        TechnicianSchedulings Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface ITechnicianSchedulingsParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface ITechnicianSettings
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface ITechnicianSettingsGroup
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface ITechnicianSettingsGroupParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface ITechnicianSettingsParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface ITerminationReason
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface ITrackingNotesService
    {
        object GetDataInterface(TrackingNotesServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        TrackingNoteParams Add(TrackingNote pITrackingNote);
        void Update(TrackingNote pITrackingNote);
        void Delete(TrackingNoteParams pITrackingNoteParams);
        TrackingNote Get(TrackingNoteParams pITrackingNoteParams);
        TrackingNoteParamsCollection GetList();
    }
    public interface ITransactionCode
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface ITransactionCodeParams
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    public interface IUserTablesMD
    {
        int Add();
        string GetAsXML();
        /// <summary>
        /// The key is a string named TableName.
        /// </summary>
        bool GetByKey(string TableName);
        void SaveToFile(string FileName);
        void SaveXML(ref string FileName);
        int Remove();
        int Update();
    }
    public interface IUserValidValues
    {
        void Add();
        void SetCurrentLine(int LineNum);
    }
    public interface IUsers
    {
        int Add();
        void SaveToFile(string FileName);
        string GetAsXML();
        bool GetByKey(int InternalKey);
        /// <summary>
        /// Close and Remove both return int. The key is an int named InternalKey.
        /// </summary>
        int Close();
        void SaveXML(ref string FileName);
        int Remove();
        int Update();
    }
    public interface IVM_B1ValuesCollection : IEnumerable
    {
        /// <summary>
        /// Add is declared first here. VM_B1ValuesData elements are what
        /// IValueMappingService.GetVMObject returns.
        /// </summary>
        VM_B1ValuesData Add();
        new IEnumerator GetEnumerator();
        VM_B1ValuesData Item(object vtIndex);
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IVM_B1ValuesData
    {
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
        string GetXMLSchema();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
    }
    public interface IVM_ThirdPartyValuesCollection : IEnumerable
    {
        VM_ThirdPartyValuesData Add();
        new IEnumerator GetEnumerator();
        VM_ThirdPartyValuesData Item(object vtIndex);
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
    }
    public interface IVM_ThirdPartyValuesData
    {
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
        string GetXMLSchema();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
    }
    /// <summary>
    /// The smallest collection here: enumeration and Item only, with no Add, Remove or XML members.
    /// Its element type, ValidValue, is member-less.
    /// </summary>
    public interface IValidValues : IEnumerable
    {
        new IEnumerator GetEnumerator();
        /// <summary>
        /// The parameter is named Index rather than vtIndex, which matters only to named-argument
        /// calls.
        /// </summary>
        ValidValue Item(object Index);
    }
    /// <summary>
    /// This is the line-cursor shape with Delete.
    /// </summary>
    public interface IValidValuesMD
    {
        void Add();
        void Delete();
        void SetCurrentLine(int LineNum);
    }
    public interface IValueMappingCommunicationData
    {
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
        string GetXMLSchema();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
    }
    public interface IValueMappingCommunicationParams
    {
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
        string GetXMLSchema();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
    }
    public interface IValueMappingCommunicationService
    {
        /// <summary>
        /// There is no delete or list here: add, get and update only. AddVMCommunicationObject
        /// returns the params type that GetVMCommunicationObject takes.
        /// </summary>
        ValueMappingCommunicationParams AddVMCommunicationObject(ValueMappingCommunicationData pIValueMappingCommunicationData);
        object GetDataInterface(ValueMappingCommunicationServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        ValueMappingCommunicationData GetVMCommunicationObject(ValueMappingCommunicationParams pIValueMappingCommunicationParams);
        void UpdateVMCommunicationObject(ValueMappingCommunicationData pIValueMappingCommunicationData);
    }
    public interface IValueMappingParams
    {
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
        string GetXMLSchema();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
    }
    /// <summary>
    /// This is the most connected service here. VM_B1ValuesData is the record for GetVMObject,
    /// AddVMObject and UpdateVMObject, and also the input to both lookup calls.
    /// GetThirdPartyValuesForB1Value returns a collection whose Item yields
    /// VM_ThirdPartyValuesData, exactly what RemoveMappedValue takes.
    /// </summary>
    public interface IValueMappingService
    {
        object GetDataInterface(ValueMappingServiceDataInterfaces enumMSDI);
        object GetDataInterfaceFromXMLFile(string bstrFileName);
        object GetDataInterfaceFromXMLString(string bstrXMLString);
        VM_B1ValuesData GetVMObject(ValueMappingParams pIValueMappingParams);
        ValueMappingParams AddVMObject(VM_B1ValuesData pIVM_B1ValuesData);
        void UpdateVMObject(VM_B1ValuesData pIVM_B1ValuesData);
        void RemoveVMObject(ValueMappingParams pIValueMappingParams);
        /// <summary>
        /// Takes one VM_B1ValuesData and returns a collection of the same element type, so each
        /// result can be fed back into this call or into UpdateVMObject.
        /// </summary>
        VM_B1ValuesCollection GetMappedB1Value(VM_B1ValuesData pIVM_B1ValuesData);
        VM_ThirdPartyValuesCollection GetThirdPartyValuesForB1Value(VM_B1ValuesData pIVM_B1ValuesData);
        void RemoveMappedValue(VM_ThirdPartyValuesData pIVM_ThirdPartyValuesData);
    }
    public interface IVatGroups
    {
        /// <summary>
        /// The key is a string named bstrGroupCode, and GetByKey is declared first.
        /// </summary>
        bool GetByKey(string bstrGroupCode);
        void SaveXML(ref string FileName);
        int Add();
        int Update();
        int Remove();
        string GetAsXML();
        void SaveToFile(string FileName);
    }
    public interface IVatGroups_Lines
    {
        void SetCurrentLine(int LineNum);
        void Add();
    }
    public interface IWIPMapping
    {
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void FromXMLFile(string bstrFileName);
        void FromXMLString(string bstrXML);
    }
    /// <summary>
    /// A collection with Remove, so mappings can be taken out by the same untyped index Item uses.
    /// </summary>
    public interface IWIPMappingCollection : IEnumerable
    {
        new System.Collections.IEnumerator GetEnumerator();
        WIPMapping Item(object vtIndex);
        WIPMapping Add();
        void ToXMLFile(string bstrFileName);
        string ToXMLString();
        string GetXMLSchema();
        void Remove(object vtIndex);
    }
    public interface ImportFileParam : IImportFileParam { }
    public interface IndiaSacCode : IIndiaSacCode { }
    public interface IndiaSacCodeParams : IIndiaSacCodeParams { }
    public interface IndiaSacCodeParamsCollection : IIndiaSacCodeParamsCollection { }
    public interface IndiaSacCodeService : IIndiaSacCodeService { }
    public interface IndividualCounter : IIndividualCounter { }
    public interface IndividualCounters : IIndividualCounters { }
    public interface Industries : IIndustries { }
    public interface IntegrationPackageConfigure : IIntegrationPackageConfigure { }
    public interface IntegrationPackageParams : IIntegrationPackageParams { }
    public interface IntegrationPackagesConfigureService : IIntegrationPackagesConfigureService { }
    public interface IntegrationPackagesParams : IIntegrationPackagesParams { }
    public interface InternalReconciliation : IInternalReconciliation { }
    public interface InternalReconciliationBP : IInternalReconciliationBP { }
    public interface InternalReconciliationBPs : IInternalReconciliationBPs { }
    public interface InternalReconciliationOpenTrans : IInternalReconciliationOpenTrans { }
    public interface InternalReconciliationOpenTransParams : IInternalReconciliationOpenTransParams { }
    public interface InternalReconciliationOpenTransRow : IInternalReconciliationOpenTransRow { }
    public interface InternalReconciliationOpenTransRows : IInternalReconciliationOpenTransRows { }
    public interface InternalReconciliationParams : IInternalReconciliationParams { }
    public interface InternalReconciliationRow : IInternalReconciliationRow { }
    public enum InternalReconciliationsServiceDataInterfaces { }
    public interface IntrastatConfiguration : IIntrastatConfiguration { }
    public interface IntrastatConfigurationCollectionParams : IIntrastatConfigurationCollectionParams { }
    public interface IntrastatConfigurationParams : IIntrastatConfigurationParams { }
    public enum IntrastatConfigurationServiceDataInterfaces { }
    public interface InventoryCountingBatchNumber : IInventoryCountingBatchNumber { }
    public interface InventoryCountingLineUoM : IInventoryCountingLineUoM { }
    public interface InventoryCycles : IInventoryCycles { }
    public interface InventoryOpeningBalance : IInventoryOpeningBalance { }
    public interface InventoryOpeningBalanceBatchNumber : IInventoryOpeningBalanceBatchNumber { }
    public interface InventoryOpeningBalanceBatchNumbers : IInventoryOpeningBalanceBatchNumbers { }
    public interface InventoryOpeningBalanceCCDNumber : IInventoryOpeningBalanceCCDNumber { }
    public interface InventoryOpeningBalanceCCDNumbers : IInventoryOpeningBalanceCCDNumbers { }
    public interface InventoryOpeningBalanceLine : IInventoryOpeningBalanceLine { }
    public interface InventoryOpeningBalanceLines : IInventoryOpeningBalanceLines { }
    public interface InventoryOpeningBalanceParams : IInventoryOpeningBalanceParams { }
    public interface InventoryOpeningBalanceParamsCollection : IInventoryOpeningBalanceParamsCollection { }
    public interface InventoryOpeningBalanceSerialNumber : IInventoryOpeningBalanceSerialNumber { }
    public enum InventoryOpeningBalancesServiceDataInterfaces { }
    public interface InventoryPostingBatchNumber : IInventoryPostingBatchNumber { }
    /// <summary>
    /// LandedCost and LandedCostParams are member-less, while LandedCost_ItemLine below gets the
    /// data shape from its base.
    /// </summary>
    public interface LandedCost { }
    public interface LandedCostParams { }
    public interface LandedCost_ItemLine : ILandedCost_ItemLine { }
    public interface LandedCost_ItemLines : ILandedCost_ItemLines { }
    public interface LandedCostsCodes : ILandedCostsCodes { }
    public interface LandedCostsParams : ILandedCostsParams { }
    public interface LandedCostsService : ILandedCostsService { }
    public interface Layer : ILayer { }
    public interface Layers : ILayers { }
    public interface LegalData : ILegalData { }
    public interface LegalDataDetail : ILegalDataDetail { }
    public interface LegalDataDetailCollection : ILegalDataDetailCollection { }
    public interface LegalDataParams : ILegalDataParams { }
    public interface MaterialRevaluationFIFO : IMaterialRevaluationFIFO { }
    public interface MaterialRevaluationFIFOParams : IMaterialRevaluationFIFOParams { }
    public interface MaterialRevaluationFIFOService : IMaterialRevaluationFIFOService { }
    public interface MaterialRevaluationSNBParam : IMaterialRevaluationSNBParam { }
    public interface MaterialRevaluationSNBParams : IMaterialRevaluationSNBParams { }
    public interface MaterialRevaluationSNBParamsCollection : IMaterialRevaluationSNBParamsCollection { }
    public interface MaterialRevaluationSNBService : IMaterialRevaluationSNBService { }
    public interface MaterialRevaluation_lines : IMaterialRevaluation_lines { }
    public interface Message : IMessage { }
    public interface MessageDataColumn : IMessageDataColumn { }
    public interface MessageDataColumns : IMessageDataColumns { }
    public interface MessageDataLine : IMessageDataLine { }
    public interface MessageDataLines : IMessageDataLines { }
    public interface MessageHeader : IMessageHeader { }
    public interface MessageHeaders : IMessageHeaders { }
    public interface Messages : IMessages { }
    public interface MessagesService : IMessagesService { }
    public interface MobileAddOnSetting : IMobileAddOnSetting { }
    public interface MobileAddOnSettingParams : IMobileAddOnSettingParams { }
    public interface MobileAddOnSettingParamsCollection : IMobileAddOnSettingParamsCollection { }
    public interface MobileAddOnSettingService : IMobileAddOnSettingService { }
    public enum MobileAppServiceDataInterfaces { }
    public interface MobileServerDateTime : IMobileServerDateTime { }
    public interface MultiplePayment : IMultiplePayment { }
    public interface NCMCodeSetup : INCMCodeSetup { }
    public interface NCMCodeSetupParams : INCMCodeSetupParams { }
    public interface NCMCodeSetupParamsCollection : INCMCodeSetupParamsCollection { }
    public enum NCMCodesSetupServiceDataInterfaces { }
    public interface NFModel : INFModel { }
    public interface NFModelParams : INFModelParams { }
    public interface NFModelsParams : INFModelsParams { }
    public enum NFModelsServiceDataInterfaces { }
    public interface OccurenceCode { }
    public interface OccurenceCodeParams : IOccurenceCodeParams { }
    public interface OccurenceCodeParamsCollection : IOccurenceCodeParamsCollection { }
    public enum OccurrenceCodesServiceDataInterfaces { }
    public interface OpenningBalanceAccount : IOpenningBalanceAccount { }
    public interface OriginalItem : IOriginalItem { }
    public interface OriginalItemParams : IOriginalItemParams { }
    public interface PMC_ActivityCollection : IPMC_ActivityCollection { }
    public interface PMC_ActivityData : IPMC_ActivityData { }
    public interface PMC_AreaCollection : IPMC_AreaCollection { }
    public interface PMC_AreaData : IPMC_AreaData { }
    public interface PMC_PriorityCollection : IPMC_PriorityCollection { }
    public interface PMC_PriorityData : IPMC_PriorityData { }
    public interface PMC_StageTypeCollection : IPMC_StageTypeCollection { }
    public interface PMC_StageTypeData : IPMC_StageTypeData { }
    public interface PMS_OpenIssueData : IPMS_OpenIssueData { }
    public interface PMS_OpenIssuesCollection : IPMS_OpenIssuesCollection { }
    public interface PMS_StageAttachement : IPMS_StageAttachement { }
    public interface PMS_StageAttachements : IPMS_StageAttachements { }
    public interface PMS_StageData : IPMS_StageData { }
    public interface PMS_StagesCollection : IPMS_StagesCollection { }
    public interface PMS_SummaryData : IPMS_SummaryData { }
    public interface PMS_WorkOrderData : IPMS_WorkOrderData { }
    public interface PMS_WorkOrdersCollection : IPMS_WorkOrdersCollection { }
    public interface PM_ActivitiesCollection : IPM_ActivitiesCollection { }
    public interface PM_ActivityData : IPM_ActivityData { }
    public interface PM_DocAttachement : IPM_DocAttachement { }
    public interface PM_DocAttachements : IPM_DocAttachements { }
    public interface PM_DocumentData : IPM_DocumentData { }
    public interface PM_DocumentsCollection : IPM_DocumentsCollection { }
    public interface PM_OpenIssueData : IPM_OpenIssueData { }
    public interface PM_OpenIssuesCollection : IPM_OpenIssuesCollection { }
    public interface PM_ProjectDocumentData : IPM_ProjectDocumentData { }
    public interface PM_ProjectDocumentParams : IPM_ProjectDocumentParams { }
    public interface PM_StageAttachement : IPM_StageAttachement { }
    public interface PM_StageAttachements : IPM_StageAttachements { }
    public interface PM_StageData : IPM_StageData { }
    public interface PM_StagesCollection : IPM_StagesCollection { }
    public interface PM_SubprojectDocumentData : IPM_SubprojectDocumentData { }
    public interface PM_SubprojectDocumentParams : IPM_SubprojectDocumentParams { }
    public interface PM_SubprojectDocumentsCollection : IPM_SubprojectDocumentsCollection { }
    public interface PM_SubprojectParams : IPM_SubprojectParams { }
    public interface PM_SummaryData : IPM_SummaryData { }
    public interface PM_TimeSheetData : IPM_TimeSheetData { }
    public interface PM_TimeSheetLineData : IPM_TimeSheetLineData { }
    public interface PM_TimeSheetLineDataCollection : IPM_TimeSheetLineDataCollection { }
    public interface PM_TimeSheetParams : IPM_TimeSheetParams { }
    public interface PM_WorkOrderData : IPM_WorkOrderData { }
    public interface PM_WorkOrdersCollection : IPM_WorkOrdersCollection { }
    public interface POSDailySummary : IPOSDailySummary { }
    public interface POSDailySummaryParams : IPOSDailySummaryParams { }
    public interface POSDailySummaryService : IPOSDailySummaryService { }
    public interface POSTotalizer : IPOSTotalizer { }
    public interface POSTotalizerCollection : IPOSTotalizerCollection { }
    public interface PackagesTypes : IPackagesTypes { }
    public interface PartnersSetup : IPartnersSetup { }
    public interface PartnersSetupParams : IPartnersSetupParams { }
    public interface PartnersSetupsParams : IPartnersSetupsParams { }
    public interface PartnersSetupsService : IPartnersSetupsService { }
    public interface PathAdmin : IPathAdmin { }
    public interface PaymentAmountParams : IPaymentAmountParams { }
    public interface Project { }
    public interface ProjectParams { }
    public interface ProjectsParams : IProjectsParams { }
    public interface ProjectsService : IProjectsService { }
    public interface QueryAuthGroup : IQueryAuthGroup { }
    public interface QueryAuthGroupCollection : IQueryAuthGroupCollection { }
    public interface QueryAuthGroupParams : IQueryAuthGroupParams { }
    public interface QueryAuthGroupService : IQueryAuthGroupService { }
    public interface Queue : IQueue { }
    public interface QueueMembers : IQueueMembers { }
    public interface RclRecurringExecutionParams : IRclRecurringExecutionParams { }
    public interface RclRecurringTransaction : IRclRecurringTransaction { }
    public enum RecordsetXMLModeEnum { }
    /// <summary>
    /// Member-less; IReportLayoutItems.Item and Add return it.
    /// </summary>
    public interface ReportLayoutItem { }
    public interface ReportLayoutItems : IReportLayoutItems { }
    public interface ReportLayoutPrintParams : IReportLayoutPrintParams { }
    public interface ReportLayout_TranslationLine : IReportLayout_TranslationLine { }
    public interface ReportLayout_TranslationLines : IReportLayout_TranslationLines { }
    public interface ReportLayoutsParams : IReportLayoutsParams { }
    public interface ReportLayoutsService : IReportLayoutsService { }
    public interface ReportParams : IReportParams { }
    public interface ReportType : IReportType { }
    public interface ReportTypeParams : IReportTypeParams { }
    public interface ReportTypesParams : IReportTypesParams { }
    public interface ReportTypesService : IReportTypesService { }
    public interface Resource : IResource { }
    public interface ResourceCapacitiesService : IResourceCapacitiesService { }
    public interface ResourceCapacity : IResourceCapacity { }
    public interface ResourceCapacityParams : IResourceCapacityParams { }
    public interface ResourceCapacityParamsCollection : IResourceCapacityParamsCollection { }
    public interface ResourceCapacityWithFilterParams : IResourceCapacityWithFilterParams { }
    public interface ResourceDailyCapacities : IResourceDailyCapacities { }
    public interface ResourceDailyCapacity : IResourceDailyCapacity { }
    public interface ResourceEmployee : IResourceEmployee { }
    public interface ResourceEmployees : IResourceEmployees { }
    public interface ResourceFixedAsset : IResourceFixedAsset { }
    public interface ResourceFixedAssets : IResourceFixedAssets { }
    public interface ResourceGroup : IResourceGroup { }
    public interface ResourceGroupParams : IResourceGroupParams { }
    public interface ResourceGroupParamsCollection : IResourceGroupParamsCollection { }
    public interface ResourceGroupsService : IResourceGroupsService { }
    public interface ResourceParams : IResourceParams { }
    public interface ResourceParamsCollection : IResourceParamsCollection { }
    public interface ResourcePropertiesService : IResourcePropertiesService { }
    public interface ResourceProperty : IResourceProperty { }
    public interface ResourcePropertyParams : IResourcePropertyParams { }
    public interface ResourcePropertyParamsCollection : IResourcePropertyParamsCollection { }
    public interface ResourceWarehouse : IResourceWarehouse { }
    public interface ResourceWarehouses : IResourceWarehouses { }
    public interface ResourcesService : IResourcesService { }
    public interface RetornoCode : IRetornoCode { }
    public interface RetornoCodeParams : IRetornoCodeParams { }
    public interface RetornoCodeParamsCollection : IRetornoCodeParamsCollection { }
    public interface RetornoCodesService : IRetornoCodesService { }
    public interface RoundedData : IRoundedData { }
    public interface RouteStage : IRouteStage { }
    public interface RouteStageParams : IRouteStageParams { }
    public interface RouteStageParamsCollection : IRouteStageParamsCollection { }
    public interface RouteStagesService : IRouteStagesService { }
    public interface RoutingDateCalculationInput : IRoutingDateCalculationInput { }
    public interface RoutingDateCalculationOutput : IRoutingDateCalculationOutput { }
    public interface RoutingDateCalculationService : IRoutingDateCalculationService { }
    public interface SalesAppSetting { }
    public interface SalesAppSettingParams { }
    public interface SalesOpportunitiesPartners : ISalesOpportunitiesPartners { }
    public interface SalesOpportunitiesReasons : ISalesOpportunitiesReasons { }
    public interface SalesOpportunityCompetitorSetup : ISalesOpportunityCompetitorSetup { }
    public interface SalesOpportunityCompetitorSetupParams : ISalesOpportunityCompetitorSetupParams { }
    public interface SalesOpportunityCompetitorSetupParamsCollection : ISalesOpportunityCompetitorSetupParamsCollection { }
    public interface SalesOpportunityCompetitorsSetupService : ISalesOpportunityCompetitorsSetupService { }
    public interface SalesOpportunityInterestSetup : ISalesOpportunityInterestSetup { }
    public interface SalesOpportunityInterestSetupParams : ISalesOpportunityInterestSetupParams { }
    public interface SalesOpportunityInterestSetupParamsCollection : ISalesOpportunityInterestSetupParamsCollection { }
    public interface SalesOpportunityInterestsSetupService : ISalesOpportunityInterestsSetupService { }
    public interface SalesOpportunityReasonSetup : ISalesOpportunityReasonSetup { }
    public interface SalesTaxAuthoritiesTypes : ISalesTaxAuthoritiesTypes { }
    public interface SalesTaxCodes : ISalesTaxCodes { }
    public interface SalesTaxCodes_Lines : ISalesTaxCodes_Lines { }
    public interface Section : ISection { }
    public interface SectionParams : ISectionParams { }
    public interface SectionsParams : ISectionsParams { }
    public interface SectionsService : ISectionsService { }
    public interface SensitiveDataAccess : ISensitiveDataAccess { }
    public interface SensitiveDataAccessService : ISensitiveDataAccessService { }
    public interface SerialNumberDetail : ISerialNumberDetail { }
    public interface SerialNumberDetailParams : ISerialNumberDetailParams { }
    public interface SerialNumberDetailsService : ISerialNumberDetailsService { }
    public interface SerialNumbers : ISerialNumbers { }
    /// <summary>
    /// SeriesCollection and SeriesLine declare no members. SeriesCollection does not extend
    /// IEnumerable, so foreach over it does not compile.
    /// </summary>
    public interface SeriesCollection { }
    public interface SeriesLine { }
    public interface ServiceAppReport : IServiceAppReport { }
    public interface ServiceAppReportContent : IServiceAppReportContent { }
    public interface ServiceAppReportParams : IServiceAppReportParams { }
    public interface ServiceCallActivities : IServiceCallActivities { }
    public interface ServiceCallInventoryExpenses : IServiceCallInventoryExpenses { }
    public interface ServiceCallOrigin : IServiceCallOrigin { }
    public interface ServiceCallOriginParams : IServiceCallOriginParams { }
    public interface ServiceCallOriginParamsCollection : IServiceCallOriginParamsCollection { }
    public interface ServiceCallOriginsService : IServiceCallOriginsService { }
    public interface ServiceCallProblemSubType : IServiceCallProblemSubType { }
    public interface ServiceCallProblemSubTypeParams : IServiceCallProblemSubTypeParams { }
    public interface ServiceCallProblemSubTypeParamsCollection : IServiceCallProblemSubTypeParamsCollection { }
    public interface ServiceCallProblemSubTypesService : IServiceCallProblemSubTypesService { }
    public interface ServiceCallProblemType : IServiceCallProblemType { }
    public interface ServiceCallProblemTypeParams : IServiceCallProblemTypeParams { }
    public interface ServiceCallProblemTypeParamsCollection : IServiceCallProblemTypeParamsCollection { }
    public enum ServiceCallProblemTypesServiceDataInterfaces { }
    public interface ServiceCallStatus { }
    public interface ServiceCallStatusParams : IServiceCallStatusParams { }
    public interface ServiceCallStatusParamsCollection : IServiceCallStatusParamsCollection { }
    public interface ServiceCallStatusService : IServiceCallStatusService { }
    public interface ServiceCallType : IServiceCallType { }
    public interface ServiceCallTypeParams : IServiceCallTypeParams { }
    public interface ServiceCallTypeParamsCollection : IServiceCallTypeParamsCollection { }
    public interface ServiceCallTypesService : IServiceCallTypesService { }
    public interface ServiceCalls : IServiceCalls { }
    public interface ServiceContract_Lines : IServiceContract_Lines { }
    public interface ServiceContracts : IServiceContracts { }
    public interface ServiceGroup : IServiceGroup { }
    /// <summary>
    /// Member-less; it is the input type of IChangeLogsService.GetChangeLogDifferences.
    /// </summary>
    public interface ShowDifferenceParams { }
    public interface SpecialPrices : ISpecialPrices { }
    public interface SpecialPricesDataAreas : ISpecialPricesDataAreas { }
    public interface SpecialPricesQuantityAreas : ISpecialPricesQuantityAreas { }
    public interface State : IState { }
    public interface StateParams : IStateParams { }
    public interface StatesParams : IStatesParams { }
    public interface StatesService : IStatesService { }
    public interface StockTaking : IStockTaking { }
    public interface StockTransfer : IStockTransfer { }
    public interface StockTransferLinesBinAllocations : IStockTransferLinesBinAllocations { }
    public interface StockTransfer_ApprovalRequests : IStockTransfer_ApprovalRequests { }
    public interface StockTransfer_Lines : IStockTransfer_Lines { }
    public interface TargetGroup : ITargetGroup { }
    /// <summary>
    /// The three TaxCodeDetermination types here are member-less, while the TCD sub-types below
    /// derive from their own base interfaces.
    /// </summary>
    public interface TaxCodeDetermination { }
    public interface TaxCodeDeterminationParams { }
    public interface TaxCodeDeterminationTCD { }
    public interface TaxCodeDeterminationTCDDefaultWT : ITaxCodeDeterminationTCDDefaultWT { }
    public interface TaxCodeDeterminationTCDDefaultWTs : ITaxCodeDeterminationTCDDefaultWTs { }
    public interface TaxCodeDeterminationTCDKeyField : ITaxCodeDeterminationTCDKeyField { }
    public interface TaxCodeDeterminationTCDKeyFields : ITaxCodeDeterminationTCDKeyFields { }
    public interface TaxCodeDeterminationTCDParams : ITaxCodeDeterminationTCDParams { }
    public interface TaxCodeDeterminationTCDPeriod : ITaxCodeDeterminationTCDPeriod { }
    public interface TaxCodeDeterminationTCDPeriods : ITaxCodeDeterminationTCDPeriods { }
    public interface TaxCodeDeterminationTCDValue : ITaxCodeDeterminationTCDValue { }
    public interface TaxCodeDeterminationTCDValues : ITaxCodeDeterminationTCDValues { }
    public interface TaxCodeDeterminationsParams : ITaxCodeDeterminationsParams { }
    public enum TaxCodeDeterminationsServiceDataInterfaces { }
    public interface TaxCodeDeterminationsTCDParams : ITaxCodeDeterminationsTCDParams { }
    public enum TaxCodeDeterminationsTCDServiceDataInterfaces { }
    public interface TaxReportDocument { }
    public interface TaxReportFilterParams : ITaxReportFilterParams { }
    public interface TaxReportGroup : ITaxReportGroup { }
    public interface TaxReportGroups : ITaxReportGroups { }
    public interface TaxReportSeries : ITaxReportSeries { }
    public interface TaxReportSeriesCollection : ITaxReportSeriesCollection { }
    public interface TaxWebSite : ITaxWebSite { }
    public interface TaxWebSiteParams : ITaxWebSiteParams { }
    public interface TaxWebSitesParams : ITaxWebSitesParams { }
    public interface TaxWebSitesService : ITaxWebSitesService { }
    public interface TeamCounter : ITeamCounter { }
    public interface TeamCounters : ITeamCounters { }
    public interface TeamMembers : ITeamMembers { }
    public interface Teams : ITeams { }
    public interface TechnicianSchedulings : ITechnicianSchedulings { }
    public interface TechnicianSchedulingsCollection : ITechnicianSchedulingsCollection { }
    public interface TechnicianSchedulingsParams : ITechnicianSchedulingsParams { }
    public interface TechnicianSettings : ITechnicianSettings { }
    public interface TechnicianSettingsGroup : ITechnicianSettingsGroup { }
    public interface TechnicianSettingsGroupParams : ITechnicianSettingsGroupParams { }
    public interface TechnicianSettingsParams : ITechnicianSettingsParams { }
    public interface TerminationReason : ITerminationReason { }
    public interface TerminationReasonParams : ITerminationReasonParams { }
    public interface TerminationReasonParamsCollection : ITerminationReasonParamsCollection { }
    public interface TerminationReasonService : ITerminationReasonService { }
    public interface Territories : ITerritories { }
    public interface TrackingNote : ITrackingNote { }
    public interface TrackingNoteBroker : ITrackingNoteBroker { }
    public interface TrackingNoteBrokerCollection : ITrackingNoteBrokerCollection { }
    public interface TrackingNoteItem : ITrackingNoteItem { }
    public interface TrackingNoteItemCollection : ITrackingNoteItemCollection { }
    public interface TrackingNoteParams : ITrackingNoteParams { }
    public interface TrackingNoteParamsCollection : ITrackingNoteParamsCollection { }
    public interface TrackingNotesService : ITrackingNotesService { }
    public interface TransactionCode : ITransactionCode { }
    public interface TransactionCodeParams : ITransactionCodeParams { }
    public interface UserGroup : IUserGroup { }
    public interface UserGroupParams : IUserGroupParams { }
    public enum UserGroupServiceDataInterfaces { }
    public interface UserGroupsParams : IUserGroupsParams { }
    public interface UserMenuItem : IUserMenuItem { }
    public interface UserValidValues : IUserValidValues { }
    public interface VM_B1ValuesCollection : IVM_B1ValuesCollection { }
    public interface VM_B1ValuesData : IVM_B1ValuesData { }
    public interface VM_ThirdPartyValuesCollection : IVM_ThirdPartyValuesCollection { }
    public interface VM_ThirdPartyValuesData : IVM_ThirdPartyValuesData { }
    /// <summary>
    /// Member-less; IValidValues.Item returns it, so entries of that collection expose only
    /// object's members until cast.
    /// </summary>
    public interface ValidValue { }
    public interface ValidValues : IValidValues { }
    public interface ValueMappingCommunicationData : IValueMappingCommunicationData { }
    public interface ValueMappingCommunicationParams : IValueMappingCommunicationParams { }
    public interface ValueMappingCommunicationService : IValueMappingCommunicationService { }
    public interface ValueMappingParams : IValueMappingParams { }
    public interface ValueMappingService : IValueMappingService { }
    public interface VatGroups : IVatGroups { }
    public interface VatGroups_Lines : IVatGroups_Lines { }
    public interface WIPMapping : IWIPMapping { }
    public interface WIPMappingCollection : IWIPMappingCollection { }
    public interface WTDBP : IWTDBP { }
    public interface WTDBPCollection : IWTDBPCollection { }
    public interface WTDCode : IWTDCode { }
    public interface WTDCodeParams : IWTDCodeParams { }
    public interface WTDCodeParamsCollection : IWTDCodeParamsCollection { }
    public interface WTDEffectiveDate : IWTDEffectiveDate { }
    public interface WTDFreight : IWTDFreight { }
    public interface WTDItem : IWTDItem { }
    public enum WitholdingTaxDefinitionServiceDataInterfaces { }
    public interface WorkflowApprovalTaskListParams : IWorkflowApprovalTaskListParams { }
    public interface WorkflowTask : IWorkflowTask { }
    public interface WorkflowTaskCollection : IWorkflowTaskCollection { }
    public interface WorkflowTaskCompleteParams : IWorkflowTaskCompleteParams { }
    public interface WorkflowTaskInputObject : IWorkflowTaskInputObject { }
    public interface WorkflowTaskNote : IWorkflowTaskNote { }
    public interface WorkflowTaskOutputObject : IWorkflowTaskOutputObject { }
    /// <summary>
    /// Like the other empty service enums here, it is int-backed with default value 0, and every
    /// value has to be written as a cast integer.
    /// </summary>
    public enum WorkflowTaskServiceDataInterfaces { }
}

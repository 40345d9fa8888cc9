// Stand-in for the ERP client's UI API (namespace SAPbouiCOM): the enumerations the add-on uses, with the client's numbers.
namespace SAPbouiCOM
{
    public enum BoFormMode { fm_FIND_MODE = 0, fm_OK_MODE = 1, fm_UPDATE_MODE = 2, fm_ADD_MODE = 3, fm_VIEW_MODE = 4, fm_PRINT_MODE = 5, fm_EDIT_MODE = 6 }
    public enum BoFormItemTypes
    {
        it_BUTTON = 4, it_STATIC = 8, it_EDIT = 16, it_FOLDER = 99, it_RECTANGLE = 100, it_ACTIVE_X = 102, it_PANE_COMBO_BOX = 104,
        it_COMBO_BOX = 113, it_LINKED_BUTTON = 116, it_PICTURE = 117, it_EXTEDIT = 118, it_CHECK_BOX = 121, it_OPTION_BUTTON = 122,
        it_MATRIX = 127, it_GRID = 128
    }
    public enum BoDataType
    {
        dt_LONG_NUMBER = 0, dt_SHORT_NUMBER = 1, dt_QUANTITY = 2, dt_PRICE = 3, dt_RATE = 4, dt_MEASURE = 5, dt_SUM = 6,
        dt_PERCENT = 7, dt_LONG_TEXT = 8, dt_SHORT_TEXT = 9, dt_DATE = 10
    }
    public enum BoEventTypes
    {
        et_ALL_EVENTS = 0, et_ITEM_PRESSED = 1, et_KEY_DOWN = 2, et_GOT_FOCUS = 3, et_LOST_FOCUS = 4, et_COMBO_SELECT = 5, et_CLICK = 6,
        et_DOUBLE_CLICK = 7, et_MATRIX_LINK_PRESSED = 8, et_MATRIX_COLLAPSE_PRESSED = 9, et_VALIDATE = 10, et_MATRIX_LOAD = 11,
        et_DATASOURCE_LOAD = 12, et_FORM_LOAD = 16, et_FORM_UNLOAD = 17, et_FORM_ACTIVATE = 18, et_FORM_DEACTIVATE = 19,
        et_FORM_CLOSE = 20, et_FORM_RESIZE = 21, et_FORM_KEY_DOWN = 22, et_FORM_MENU_HILIGHT = 23, et_PRINT = 24, et_PRINT_DATA = 25,
        et_EDIT_REPORT = 26, et_CHOOSE_FROM_LIST = 27, et_RIGHT_CLICK = 28, et_MENU_CLICK = 32, et_FORM_DATA_ADD = 33,
        et_FORM_DATA_UPDATE = 34, et_FORM_DATA_DELETE = 35, et_FORM_DATA_LOAD = 36, et_PICKER_CLICKED = 37, et_GRID_SORT = 38,
        et_Drag = 39, et_FORM_DRAW = 40, et_UDO_FORM_BUILD = 41, et_UDO_FORM_OPEN = 42, et_FORM_VISIBLE = 44
    }
    public enum BoAppEventTypes { aet_ShutDown = 1, aet_CompanyChanged = 2, aet_LanguageChanged = 3, aet_ServerTerminition = 4, aet_FontChanged = 5 }
    public enum BoStatusBarMessageType { smt_None = 0, smt_Warning = 1, smt_Error = 2, smt_Success = 3 }
    public enum BoMessageTime { bmt_Short = 0, bmt_Medium = 1, bmt_Long = 2 }
    public enum BoMenuType { mt_SEPERATOR = 0, mt_STRING = 1, mt_POPUP = 2 }
    public enum BoConditionOperation
    {
        co_NONE = 0, co_EQUAL = 1, co_GRATER_THAN = 2, co_LESS_THAN = 3, co_GRATER_EQUAL = 4, co_LESS_EQUAL = 5, co_NOT_EQUAL = 6,
        co_CONTAIN = 7, co_NOT_CONTAIN = 8, co_START = 9, co_END = 10, co_BETWEEN = 11, co_NOT_BETWEEN = 12, co_IS_NULL = 13, co_NOT_NULL = 14
    }
    public enum BoConditionRelationship { cr_NONE = 0, cr_OR = 97, cr_AND = 98 }
    public enum BoCellClickType { ct_Regular = 0, ct_Double = 1, ct_Linked = 2 }
    public enum BoSearchKey { psk_ByValue = 0, psk_ByDescription = 1, psk_Index = 2 }
    public enum BoMatrixSelect { ms_None = 0, ms_Auto = 1, ms_Single = 2 }
    public enum BoOrderType { ot_SelectionOrder = 0, ot_RowOrder = 1 }
    public enum BoCreatableObjectType { cot_MenuCreationParams = 0, cot_FormCreationParams = 1, cot_ChooseFromListCreationParams = 3 }
    public enum BoFieldsType { ft_NotDefined = 0, ft_AlphaNumeric = 1, ft_Integer = 2, ft_Text = 3, ft_Date = 4, ft_Float = 5, ft_ShortNumber = 6 }
    public enum BoGridColumnType { gct_EditText = 16, gct_ComboBox = 113, gct_Picture = 117, gct_CheckBox = 121 }
    public enum BoFormStateEnum { fs_Restore = 1, fs_Maximized = 2, fs_Minimized = 3 }
    public enum BoSeriesMode { sf_Add = 1, sf_View = 2 }
    public enum BoExpandType { et_DescriptionOnly = 0, et_ValueOnly = 1, et_ValueDescription = 2 }
    public enum BoGridSortType { gst_Ascending = 0, gst_Descending = 1 }
    // ln_Czech/ln_Slovak: names the add-on uses that are in no published list; numbers chosen apart from the published ones.
    public enum BoLanguages
    {
        ln_English = 3, ln_English_Sg = 6, ln_English_Gb = 8, ln_English_Cy = 21, ln_Czech_Cz = 26, ln_Slovak_Sk = 27,
        ln_Czech = 1026, ln_Slovak = 1027
    }
    // lf_CreditNote/lf_IncomingPayment: in no published list; they alias the objects they name (credit memo 14, incoming payment 24).
    public enum BoLinkedObject
    {
        lf_GLAccounts = 1, lf_BusinessPartner = 2, lf_Items = 4, lf_Invoice = 13, lf_InvoiceCreditMemo = 14, lf_CreditNote = 14,
        lf_PurchaseInvoice = 18, lf_PurchaseInvoiceCreditMemo = 19, lf_GoodsReceiptPO = 20, lf_Quotation = 23, lf_Receipt = 24,
        lf_IncomingPayment = 24, lf_JournalPosting = 30, lf_VendorPayment = 46, lf_Drafts = 112, lf_CorrectionInvoice = 132
    }
}

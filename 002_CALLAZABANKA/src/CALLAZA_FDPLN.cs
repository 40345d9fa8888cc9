/*
 * Shows a matrix of open documents picked by filters that the parent CALLAZA_FVPLN form passes in
 * CALLAZA_p_FormParams, lets the user tick and edit rows, and turns the ticked rows into rows
 * stored under a payment series. CALLAZA_m_LoadForm builds the query from XML SQL templates and
 * settings, loads the result into the DataTable callaza_i_dtMatrixFakt and copies it into the
 * matrix. The event handlers keep that DataTable in step with cell edits, ticks and sorting.
 * Pressing "3" or CALLAZA_BPDS runs CALLAZA_m_Test, which checks each row with
 * CALLAZA_m_MarkEnabled; CALLAZA_m_PrepareDataToBank then inserts the rows in one transaction,
 * after which CALLAZA_m_CreateFileToBank or CALLAZA_m_CreateDraft runs and reports may print on a
 * background thread. Sort definitions are handled through child forms, which hand results back
 * through flags that the FORM_ACTIVATE handler reads.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using SAPbouiCOM;

using CALLAZA.Base;
using CALLAZA.Base.Form;
using CALLAZA.Base.AddOn;

using DataTable = System.Data.DataTable;


namespace CALLAZA.BANKA
{
    /// <summary>
    /// Expects a CALLAZA_FVPLN as its parent object. The constructor keeps the parent only in that
    /// case, and loading, the button handlers and CALLAZA_m_PrepareDataToBank all read
    /// CALLAZA_p_FormParams through callaza_i_clsFVPLN. With any other parent that field stays
    /// null, so CALLAZA_m_LoadForm ends in its catch and shows the exception message.
    /// </summary>
    public class CALLAZA_FDPLN : CALLAZA.Base.Form.CALLAZA_Form
    {
        #region "Deklarovania"

        #region "Premenne"

        /// <summary>
        /// Add-on passed to the constructor. CALLAZA_p_Bussiness and the language lookups, which
        /// use its CALLAZA_p_AddOnCode, go through it on every call.
        /// </summary>
        private CALLAZA_AddOn callaza_i_clsAddOn;
        /// <summary>
        /// Shared message buffer. Validation text, localized prompts and the out-parameter errors
        /// of CALLAZA_m_CheckDemo, CALLAZA_m_ExecSQLCommand and m_SortTableUpSert all land here, so
        /// its content only means something right after the call that wrote it.
        /// </summary>
        private string callaza_i_sErrMsg = string.Empty;
        /// <summary>
        /// Key for the CALLAZA_Lang message lookups and for the stored sort definitions in the
        /// m_SortTable* calls, so it has to match the names those stores use.
        /// </summary>
        private string callaza_i_sFormName = "CALLAZA_FDPLN";

        /// <summary>
        /// Becomes true once the Top and Left of CALLAZA_NMet are recorded in callaza_i_htResize.
        /// From then on each resize puts the item back there instead of recording again, and
        /// Hashtable.Add never gets a duplicate key.
        /// </summary>
        private bool callaza_i_bResize = false;
        private Hashtable callaza_i_htResize = new Hashtable();

        /// <summary>
        /// Wrapper over the CALLAZA_MFakt matrix, used for cell reads and writes. It is fetched
        /// again from CALLAZA_p_Matrixes after every CALLAZA_m_FillMatrixFromDataTable call,
        /// because that call takes the matrix by ref.
        /// </summary>
        private CALLAZA.Base.Form.CALLAZA_Matrix callaza_i_clsMatrixFakt;
        private SAPbouiCOM.Matrix callaza_i_sboMatrixFakt;

        /// <summary>
        /// Row source of the matrix: DataTable row i-1 belongs to matrix row i. Cell handlers write
        /// edits back by that index, and the total is summed from S_CastUhr over rows whose S_Spr
        /// is 'Y'. Every re-sort therefore replaces this table and refills the matrix from it, so
        /// that the two keep the same order.
        /// </summary>
        private DataTable callaza_i_dtMatrixFakt;
        /// <summary>
        /// Holds the rows returned by a sorted DataTable.Select just before they are copied into a
        /// new table.
        /// </summary>
        private DataRow[] callaza_i_draMatrixFakt;
        /// <summary>
        /// UniqueIDs of the matrix columns whose titles are sortable, gathered at load. A GRID_SORT
        /// on any of them pulls the matrix order back into the DataTable.
        /// </summary>
        private ArrayList _alSortMatrix = new ArrayList();

        /// <summary>
        /// Fixed payment date from the parent's CALLAZA_EDSpl. It is used for every row when
        /// callaza_i_bDle is false.
        /// </summary>
        private string callaza_i_sDSpl = "";
        /// <summary>
        /// Taken from the parent's CALLAZA_HDle flag. When true, each row takes its own due date,
        /// shifted by _sZDS and never earlier than today, instead of callaza_i_sDSpl. Rows whose
        /// date is already past then fail validation.
        /// </summary>
        private bool callaza_i_bDle = false;
        /// <summary>
        /// Payment method code from the parent's CALLAZA_CMet. It is put into the form and matrix
        /// templates and handed to CALLAZA_m_CreateFileToBank and CALLAZA_m_GetAccountNumber.
        /// </summary>
        private string callaza_i_sMet = "";
        private string callaza_i_sStr = "";
        /// <summary>
        /// Format code tested by every per-format switch. It is the first ';'-separated part of
        /// CALLAZA_EStr with "O" appended, so "K01;1234" gives "K01O".
        /// </summary>
        private string callaza_i_sStrOut = "";
        /// <summary>
        /// Series the current run works with. It is either allocated by the AllocateBABO1 stored
        /// procedure or copied from callaza_i_sSeriesPD, and it is reset to empty whenever
        /// inserting fails.
        /// </summary>
        private string callaza_i_sSeries = "";
        /// <summary>
        /// Series from the parent's CALLAZA_CPD. A non-empty value makes the form work on rows
        /// already stored under that series: templates 7 or 71, CALLAZA_BPDS disabled and
        /// CALLAZA_BPDC enabled. It may hold several series separated by commas until "3" merges
        /// them into one.
        /// </summary>
        private string callaza_i_sSeriesPD = "";
        /// <summary>
        /// Keeps callaza_i_sSeriesPD as it was just before "3" merges a comma list into a single
        /// series.
        /// </summary>
        private string callaza_i_sSeriesPDold = "";
        /// <summary>
        /// Picks the matrix template on the CALLAZA_CPD path. True, the default or CALLAZA_HPNAK
        /// 'Y', uses template 7; false uses template 71.
        /// </summary>
        private bool callaza_i_bPNAK = true;
        /// <summary>
        /// Set when template 16 returns currency type "Z". It shows IBAN instead of the account,
        /// makes KS three digits with "120" as default, relabels Col18 and selects the PrikazZ
        /// report.
        /// </summary>
        private bool callaza_i_bZahrMet = false;
        /// <summary>
        /// Set when the currency type is "G". Like "Z" it shows IBAN instead of the account and
        /// prints PrikazZ, but keeps four-digit KS values with the document-based defaults.
        /// </summary>
        private bool callaza_i_bVseobMet = false;
        /// <summary>
        /// Holds the parts of CALLAZA_EStr under FormCodeO and BankCode, an empty FormCodeI, and
        /// CurrType from template 16. CALLAZA_m_LoadForm adds these keys with Add, so it can run
        /// only once per instance.
        /// </summary>
        private Hashtable callaza_i_htStr = new Hashtable();
        /// <summary>
        /// From CALLAZA_HPrPap. When set, the PrikazZ or PrikazT report is printed for the series
        /// after the bank call or the draft succeeds.
        /// </summary>
        private bool callaza_i_bPrPap = false;
        /// <summary>
        /// From CALLAZA_HPA. When set, PlatAvizo output follows a grouped bank call; _bPAS, read
        /// from the TAS setting, turns it into one exported PDF per card code instead of a single
        /// report.
        /// </summary>
        private bool callaza_i_bPA = false;
        private bool _bPAS = false;
        /// <summary>
        /// Report name, location, export path and parameters, read by CALLAZA_m_ThreadTlac on the
        /// print thread. The print methods wait for the previous thread to end before they
        /// overwrite them.
        /// </summary>
        private string callaza_i_sRptName = "";
        private string callaza_i_sRptLocation = "";
        /// <summary>
        /// Card codes for the per-partner PlatAvizo export. The table is released in the finally
        /// block after the loop.
        /// </summary>
        private DataTable _dtRptExport;
        private string _sRptExportFile = "";
        private Hashtable callaza_i_htRptParams = new Hashtable();
        /// <summary>
        /// Last print thread started. It stays null until the first print, which lets the wait
        /// loops skip the check.
        /// </summary>
        private Thread callaza_i_tPrintThread = null;
        /// <summary>
        /// Caption of context menu CALLAZA_1292, loaded from the language resources near the end of
        /// CALLAZA_m_LoadForm.
        /// </summary>
        private string callaza_i_sMenuCALLAZA_1292 = "";
        /// <summary>
        /// Matrix row that was right-clicked when the menu was added. A value of 0 means no row,
        /// and the RowAdd handler then does nothing.
        /// </summary>
        private int callaza_i_iContextMenuInfoRow = 0;
        /// <summary>
        /// Names of document columns taken from the settings and spliced into SQL. An empty setting
        /// is stored as "-", the marker that hides the matching matrix column and skips its checks.
        /// </summary>
        private string callaza_i_sICPD = "";
        private string callaza_i_sKS = "";
        private string callaza_i_sSS = "";
        /// <summary>
        /// Maximum Col20 text length for the format: 35 for the first list, 20 for D01O, and 0 for
        /// any other format. With 0, all three Pozn settings are forced to "-".
        /// </summary>
        private int _iPoznMaxLength = 0;
        private string callaza_i_sPozn = "";
        /// <summary>
        /// Column names from the PD settings, read only when the PD setting is 'Y'. They give bank
        /// code, account and IBAN for the *_PD placeholders, and "-" falls back to the T1 defaults.
        /// </summary>
        private string callaza_i_sKBPD = "";
        private string callaza_i_sACPD = "";
        private string callaza_i_sIBPD = "";
        /// <summary>
        /// Column names from the "30" settings, read only when the JE or JEX setting is 'Y'. They
        /// feed the T01 expressions of the JE and JX placeholders and the KS, SS and Pozn ones.
        /// </summary>
        private string callaza_i_sKS30 = "";
        private string callaza_i_sSS30 = "";
        private string callaza_i_sPozn30 = "";
        private string callaza_i_sKB30 = "";
        private string callaza_i_sAC30 = "";
        private string callaza_i_sIB30 = "";
        private string callaza_i_sBP30 = "";
        /// <summary>
        /// Column names from the "24" settings, read only when the DP setting is 'Y'. They are used
        /// in the T0 expressions of the DP placeholders.
        /// </summary>
        private string callaza_i_sKS24 = "";
        private string callaza_i_sSS24 = "";
        private string callaza_i_sPozn24 = "";
        private string callaza_i_sKB24 = "";
        private string callaza_i_sAC24 = "";
        private string callaza_i_sIB24 = "";
        private string callaza_i_sBP24 = "";

        /// <summary>
        /// True when the parent supplies p_DatumIBAN and Col5_1 is visible. Each checked row's
        /// partner and IBAN then go to m_ObuValidation, and failing cells may be painted red.
        /// </summary>
        private bool _bVerifyIBAN = false;
        /// <summary>
        /// Day shift from CALLAZA_EZDS. Positive numbers get a leading "+", so "5" becomes "+5"
        /// while "0" and "-3" stay as they are; the value appears in the Col8_1 title and goes into
        /// DATEADD.
        /// </summary>
        private string _sZDS = "";
        private string _sDatumIBAN = "";
        /// <summary>
        /// Position of Col5_1 within the Columns collection. The cell font color calls take a
        /// column index rather than a UID; the value stays -1 until it is found.
        /// </summary>
        private int _iColumnIBAN = -1;
        /// <summary>
        /// Each value is the OR of the R, G and B bytes: red gives 255 | 0 | 0 = 255 and black
        /// gives 0. These are the numbers compared with GetCellFontColor and passed to
        /// SetCellFontColor.
        /// </summary>
        private int _iColorR = Color.Red.R | Color.Red.G | Color.Red.B;
        private int _iColorB = Color.Black.R | Color.Black.G | Color.Black.B;

        /// <summary>
        /// Combo CALLAZA_CSrt that lists the stored sort definitions. _sNewSorting is the entry
        /// returned by m_SortTableGetVV; choosing it opens menu 4869 instead of sorting.
        /// </summary>
        private SAPbouiCOM.ComboBox _sboCSrt;
        private string _sNewSorting = "";
        /// <summary>
        /// Packed as "title;columns;description;N;code;called;formUID" for the CALLAZA_FDGET form
        /// and split again in CALLAZA_m_SaveSortingAfter. A ';' inside any part would move the
        /// later fields.
        /// </summary>
        private string callaza_i_sParamGET = "";
        /// <summary>
        /// Handshake with child forms. Activated is raised here when CALLAZA_FDSRTT or
        /// CALLAZA_FDGET is opened, while Selected and Canceled are raised only through the public
        /// setters. FORM_ACTIVATE acts once Activated is false again and one of the other two is
        /// true, then clears that flag.
        /// </summary>
        private bool callaza_i_bActivatedSRTT = false;
        private bool callaza_i_bSelectedSRTT = false;
        private bool callaza_i_bCanceledSRTT = false;
        private bool callaza_i_bActivatedGET = false;
        private bool callaza_i_bSelectedGET = false;
        private bool callaza_i_bCanceledGET = false;

        /// <summary>
        /// Filled from the admin setting TotalsAccuracy at the start of CALLAZA_m_LoadForm.
        /// </summary>
        private string callaza_i_sSumDec = "";

        /// <summary>
        /// Parent form. It supplies CALLAZA_p_FormParams and p_DatumIBAN, and its
        /// CALLAZA_p_ActiveFDPLN is set whenever this form closes itself.
        /// </summary>
        private CALLAZA_FVPLN callaza_i_clsFVPLN = null;

        /// <summary>
        /// SQL templates read once in the constructor, by index, from CALLAZA_p_SqlSourceFileName.
        /// Their callaza_parameter... placeholders are filled by plain String.Replace before each
        /// use, so every placeholder a template contains has to be replaced before the text is run.
        /// </summary>
        private string callaza_i_sSelectForm = string.Empty;
        private string callaza_i_sSelectMatrixPM = string.Empty;
        private string callaza_i_sSelectMatrixBPM = string.Empty;
        private string callaza_i_sSelectAmountS = string.Empty;
        private string callaza_i_sSelectValidPartner = string.Empty;
        private string callaza_i_sSelectDocType = string.Empty;
        private string callaza_i_sSelectMatrixPD = string.Empty;
        private string callaza_i_sSelectMatrixPD_N = string.Empty;
        private string callaza_i_sSelectInsertBABO1_PD = string.Empty;
        private string callaza_i_sSelectDeleteBABO1 = string.Empty;
        private string callaza_i_sSelectUpdateBABO1 = string.Empty;
        private string callaza_i_sSelectInsertBABO1 = string.Empty;
        private string callaza_i_sSelectZjednotSeries = string.Empty;
        private string callaza_i_sSelectPLPR = string.Empty;
        private string callaza_i_sSelectCurrType = String.Empty;
        private string callaza_i_sSelectVV_Charges = String.Empty;
        private string callaza_i_sSelectVV_Charges_Dflt = String.Empty;
        private string callaza_i_sSelectVV_ODSC = string.Empty;

        #endregion

        #region "Konstruktory"

        /// <summary>
        /// Stores the add-on, recognizes a CALLAZA_FVPLN parent and loads every SQL template the
        /// form uses. No database query runs here; that happens in CALLAZA_m_LoadForm.
        /// </summary>
        public CALLAZA_FDPLN(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, object callaza_a_ParentObject)
            : base(callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject)
        {
            callaza_i_clsAddOn = callaza_a_clsAddOn;
            if (callaza_a_ParentObject != null)
            {
                // The parent is recognized by comparing its type's full name as a string. Any
                // other parent leaves callaza_i_clsFVPLN null.
                string objectName = base.CALLAZA_p_ParentObject.GetType().FullName;

                if (objectName == "CALLAZA.BANKA.CALLAZA_FVPLN")
                    callaza_i_clsFVPLN = (CALLAZA_FVPLN)base.CALLAZA_p_ParentObject;
            }

            // Indices 1 to 16, 71 and 91 to 93 select entries of the SQL source file; the numbers
            // named in other comments refer to these indices.
            this.callaza_i_sSelectForm = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 1);
            this.callaza_i_sSelectMatrixPM = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 2);
            this.callaza_i_sSelectMatrixBPM = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 3);
            this.callaza_i_sSelectAmountS = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 4);
            this.callaza_i_sSelectValidPartner = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 5);
            this.callaza_i_sSelectDocType = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 6);
            this.callaza_i_sSelectMatrixPD = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 7);
            this.callaza_i_sSelectMatrixPD_N = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 71);
            this.callaza_i_sSelectInsertBABO1_PD = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 8);
            this.callaza_i_sSelectDeleteBABO1 = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 9);
            this.callaza_i_sSelectUpdateBABO1 = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 10);
            this.callaza_i_sSelectInsertBABO1 = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 11);
            this.callaza_i_sSelectZjednotSeries = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 12);
            this.callaza_i_sSelectPLPR = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 14);
            this.callaza_i_sSelectCurrType = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 16);
            this.callaza_i_sSelectVV_Charges = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 91);
            this.callaza_i_sSelectVV_Charges_Dflt = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 92);
            this.callaza_i_sSelectVV_ODSC = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 93);
        }

        #endregion

        #region "Metody/Funkcie"

        public CALLAZA_AddOn CALLAZA_p_AddOn
        {
            get
            {
                return this.callaza_i_clsAddOn;
            }
        }
        /// <summary>
        /// Resolved through the add-on on every access rather than kept in a field.
        /// </summary>
        public CALLAZA_Bussiness CALLAZA_p_Bussiness
        {
            get
            {
                return this.callaza_i_clsAddOn.CALLAZA_p_Bussiness;
            }
        }

        /// <summary>
        /// Packed parameter string exchanged with CALLAZA_FDGET; it is readable and writable from
        /// outside the class.
        /// </summary>
        public string CALLAZA_p_ParamGET
        {
            get
            {
                return this.callaza_i_sParamGET;
            }
            set
            {
                this.callaza_i_sParamGET = value;
            }
        }
        /// <summary>
        /// Raised by CALLAZA_m_SaveSortingBefore when CALLAZA_FDGET opens; FORM_ACTIVATE ignores
        /// the GET flags while it is true.
        /// </summary>
        public bool CALLAZA_p_ActivatedGET
        {
            get
            {
                return this.callaza_i_bActivatedGET;
            }
            set
            {
                this.callaza_i_bActivatedGET = value;
            }
        }
        /// <summary>
        /// Write-only from outside; FORM_ACTIVATE reads it and, when Activated is false, runs
        /// CALLAZA_m_SaveSortingAfter and resets it.
        /// </summary>
        public bool CALLAZA_p_SelectedGET
        {
            set
            {
                this.callaza_i_bSelectedGET = value;
            }
        }
        public bool CALLAZA_p_CanceledGET
        {
            set
            {
                this.callaza_i_bCanceledGET = value;
            }
        }
        /// <summary>
        /// Raised by the CALLAZA_BSrt button when CALLAZA_FDSRTT opens; FORM_ACTIVATE ignores the
        /// SRTT flags while it is true.
        /// </summary>
        public bool CALLAZA_p_ActivatedSRTT
        {
            get
            {
                return this.callaza_i_bActivatedSRTT;
            }
            set
            {
                this.callaza_i_bActivatedSRTT = value;
            }
        }
        /// <summary>
        /// Write-only from outside; a true value, once Activated is false, makes FORM_ACTIVATE
        /// reload the sort combo with m_SortTableManage(false).
        /// </summary>
        public bool CALLAZA_p_SelectedSRTT
        {
            set
            {
                this.callaza_i_bSelectedSRTT = value;
            }
        }
        public bool CALLAZA_p_CanceledSRTT
        {
            set
            {
                this.callaza_i_bCanceledSRTT = value;
            }
        }

        #endregion

        #region "Eventy"

        /// <summary>
        /// Builds the whole form before the base load handler runs.
        /// </summary>
        protected override void CALLAZA_m_FormLoadEvent()
        {
            this.CALLAZA_m_LoadForm();

            base.CALLAZA_m_FormLoadEvent();
        }

        /// <summary>
        /// Opens CALLAZA_FD996 as a child, with this form as caller, only when the matrix has rows.
        /// With no rows BubbleEvent becomes false and the base handler is skipped.
        /// CALLAZA_m_SortTable996 depends on this, since copying an empty row array into a
        /// DataTable throws.
        /// </summary>
        protected override void CALLAZA_m_SortTable_BeforeActionFALSE(ref SAPbouiCOM.Form callaza_a_sboForm, ref SAPbouiCOM.MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;

            if (this.callaza_i_sboMatrixFakt.RowCount > 0)
            {
                base.CALLAZA_p_CallerForm = this;

                this.CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FD996", this, true);
            }
            else
                BubbleEvent = false;

            if (BubbleEvent)
                base.CALLAZA_m_SortTable_BeforeActionFALSE(ref callaza_a_sboForm, ref pVal, out BubbleEvent);
        }
        /// <summary>
        /// Moves CALLAZA_NMet back to its recorded position. Only if no position has been recorded
        /// yet does it store the current Top and Left instead. Errors, such as a missing item, are
        /// swallowed so that the base handler always runs.
        /// </summary>
        protected override void CALLAZA_m_FORM_RESIZE_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                if (this.callaza_i_bResize == true)
                {
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_NMet").Top = Convert.ToInt32(this.callaza_i_htResize["CALLAZA_NMet_T"]);
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_NMet").Left = Convert.ToInt32(this.callaza_i_htResize["CALLAZA_NMet_L"]);
                }
                else
                {
                    this.callaza_i_htResize.Add("CALLAZA_NMet_T", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_NMet").Top);
                    this.callaza_i_htResize.Add("CALLAZA_NMet_L", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_NMet").Left);
                    this.callaza_i_bResize = true;
                }
            }
            catch
            {
            }

            base.CALLAZA_m_FORM_RESIZE_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }
        /// <summary>
        /// Adds the CALLAZA_1292 menu only for a real matrix row (Row &gt; 0) and remembers that
        /// row for CALLAZA_m_RowAdd_BeforeActionTRUE.
        /// </summary>
        protected override void CALLAZA_m_RIGHT_CLICK_BeforeActionTRUE(ref SAPbouiCOM.ContextMenuInfo ContextMenuInfo, out bool BubbleEvent)
        {
            string callaza_sItemUID = ContextMenuInfo.ItemUID;

            if (callaza_sItemUID == "CALLAZA_MFakt" && ContextMenuInfo.Row > 0)
            {
                this.CALLAZA_m_CreateContextMenu("CALLAZA_1292", callaza_i_sMenuCALLAZA_1292, true);
                this.callaza_i_iContextMenuInfoRow = ContextMenuInfo.Row;
            }

            base.CALLAZA_m_RIGHT_CLICK_BeforeActionTRUE(ref ContextMenuInfo, out BubbleEvent);
        }
        /// <summary>
        /// After the menu event, forgets the remembered row and removes the menu, so it does not
        /// show up for other items.
        /// </summary>
        protected override void CALLAZA_m_RIGHT_CLICK_BeforeActionFALSE(ref SAPbouiCOM.ContextMenuInfo ContextMenuInfo, out bool BubbleEvent)
        {
            string callaza_sItemUID = ContextMenuInfo.ItemUID;

            if (callaza_sItemUID == "CALLAZA_MFakt")
            {
                this.callaza_i_iContextMenuInfoRow = 0;
                this.CALLAZA_m_RemoveContextMenu("CALLAZA_1292");
            }

            base.CALLAZA_m_RIGHT_CLICK_BeforeActionFALSE(ref ContextMenuInfo, out BubbleEvent);
        }
        /// <summary>
        /// Checks the remembered row on its own. An earlier red IBAN mark is reset to black first,
        /// then CALLAZA_m_MarkEnabled runs with callaza_a_bAllRows false, so it shows its own error
        /// box and unticks Col12 on failure. A passing row with a non-empty Col4 comes back with
        /// bModifiedRow true, its Col4 rewritten, and message _01 is shown.
        /// </summary>
        protected override void CALLAZA_m_RowAdd_BeforeActionTRUE(ref SAPbouiCOM.Form callaza_a_sboForm, ref SAPbouiCOM.MenuEvent pVal, out bool BubbleEvent)
        {
            string sMatrixUID = callaza_a_sboForm.Settings.MatrixUID;

            if (sMatrixUID == "CALLAZA_MFakt" && this.callaza_i_iContextMenuInfoRow > 0)
            {
                int a_iInvalidIBAN = 0;
                bool bModifiedRow;

                if (_bVerifyIBAN)
                {
                    if (callaza_i_sboMatrixFakt.CommonSetting.GetCellFontColor(this.callaza_i_iContextMenuInfoRow, _iColumnIBAN) == _iColorR)
                        callaza_i_sboMatrixFakt.CommonSetting.SetCellFontColor(this.callaza_i_iContextMenuInfoRow, _iColumnIBAN, _iColorB);
                }

                this.CALLAZA_m_MarkEnabled(this.callaza_i_iContextMenuInfoRow, false, out bModifiedRow, ref a_iInvalidIBAN);

                if (bModifiedRow)
                {
                    this.callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_RowAdd_BeforeActionTRUE_01");
                    this.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg, 1, "", "", "");
                }
            }

            base.CALLAZA_m_RowAdd_BeforeActionTRUE(ref callaza_a_sboForm, ref pVal, out BubbleEvent);
        }
        /// <summary>
        /// The base handler runs first. The sort flags are handled only after the matching child
        /// has cleared its Activated flag, so activations while the child is still open change
        /// nothing. Selected from CALLAZA_FDGET saves the sort definition, Selected from
        /// CALLAZA_FDSRTT reloads the combo and may re-sort, and Canceled only clears its flag, and
        /// ParamGET for the GET case.
        /// </summary>
        protected override void CALLAZA_m_FORM_ACTIVATE_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            base.CALLAZA_m_FORM_ACTIVATE_BeforeActionFALSE(ref pVal, out BubbleEvent);

            try
            {
                if (this.callaza_i_bSelectedGET == true && this.callaza_i_bActivatedGET == false)
                {
                    this.callaza_i_bSelectedGET = false;
                    this.CALLAZA_m_SaveSortingAfter();
                }
                else
                {
                    if (this.callaza_i_bCanceledGET == true && this.callaza_i_bActivatedGET == false)
                    {
                        this.callaza_i_bCanceledGET = false;
                        this.callaza_i_sParamGET = "";
                    }
                }

                if (this.callaza_i_bSelectedSRTT == true && this.callaza_i_bActivatedSRTT == false)
                {
                    this.callaza_i_bSelectedSRTT = false;
                    this.m_SortTableManage(false);
                }
                else
                {
                    if (this.callaza_i_bCanceledSRTT == true && this.callaza_i_bActivatedSRTT == false)
                        this.callaza_i_bCanceledSRTT = false;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Copies an edited matrix cell back into the same DataTable row; matrix row n is DataTable
        /// row n-1. This way, re-sorting and refilling the matrix keep the user's edits.
        /// Exceptions, for example on a row outside the table, are swallowed.
        /// </summary>
        protected override void CALLAZA_m_LOST_FOCUS_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                if (pVal.Row > 0 && pVal.ItemUID == "CALLAZA_MFakt")
                {
                    switch (pVal.ColUID)
                    {
                        case "Col10":
                            {
                                // Col10 is the amount to pay. It is stored in S_CastUhr in the
                                // padded form used at load, and the CALLAZA_ESumar total is then
                                // refreshed from the DataTable.
                                decimal callaza_dNewAmount = this.CALLAZA_m_ParseDecimal(this.CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSapToSql(this.callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue(pVal.ColUID, pVal.Row)));
                                // Padding every value to 20 characters makes a text comparison
                                // follow numeric order for non-negative numbers; without it "10"
                                // would sort before "9".
                                this.callaza_i_dtMatrixFakt.Rows[pVal.Row - 1]["S_CastUhr"] = this.CALLAZA_p_Bussiness.CALLAZA_m_TransformNumberToString(callaza_dNewAmount, 6, false).PadLeft(20, '0');
                                decimal callaza_iSum = CALLAZA_m_GetSelectedInvoicesValue();
                                this.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(this.CALLAZA_p_SboForm, "CALLAZA_ESumar", this.CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSqlToSap(callaza_iSum.ToString()));

                                break;
                            }
                        // Each of these columns maps to one DataTable field, copied back as the
                        // raw cell text.
                        case "Col17":
                            this.callaza_i_dtMatrixFakt.Rows[pVal.Row - 1]["S_ICPD"] = this.callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue(pVal.ColUID, pVal.Row);
                            break;
                        case "Col18":
                            this.callaza_i_dtMatrixFakt.Rows[pVal.Row - 1]["S_KS"] = this.callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue(pVal.ColUID, pVal.Row);
                            break;
                        case "Col19":
                            this.callaza_i_dtMatrixFakt.Rows[pVal.Row - 1]["S_SS"] = this.callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue(pVal.ColUID, pVal.Row);
                            break;
                        case "Col20":
                            this.callaza_i_dtMatrixFakt.Rows[pVal.Row - 1]["S_Pozn"] = this.callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue(pVal.ColUID, pVal.Row);
                            break;
                        case "Col5":
                            this.callaza_i_dtMatrixFakt.Rows[pVal.Row - 1]["S_BankCode"] = this.callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue(pVal.ColUID, pVal.Row);
                            break;
                        case "Col5_0":
                            this.callaza_i_dtMatrixFakt.Rows[pVal.Row - 1]["S_Ucet"] = this.callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue(pVal.ColUID, pVal.Row);
                            break;
                        case "Col5_1":
                            this.callaza_i_dtMatrixFakt.Rows[pVal.Row - 1]["S_IBAN"] = this.callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue(pVal.ColUID, pVal.Row);
                            break;
                    }
                }
            }
            catch
            {
            }

            base.CALLAZA_m_LOST_FOCUS_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }
        /// <summary>
        /// A Col11 choice is stored in S_Popl. A CALLAZA_CSrt choice either re-sorts the DataTable
        /// by the chosen stored definition or, for the special entry, opens menu 4869.
        /// </summary>
        protected override void CALLAZA_m_COMBO_SELECT_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                switch (pVal.ItemUID)
                {
                    case "CALLAZA_MFakt":
                        if (pVal.Row > 0 && pVal.ColUID == "Col11")
                            this.callaza_i_dtMatrixFakt.Rows[pVal.Row - 1]["S_Popl"] = this.callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col11", pVal.Row);

                        break;
                    case "CALLAZA_CSrt":
                        {
                            string sNewSortName = this._sboCSrt.Selected.Value;
                            // The special entry is the one m_SortTableGetVV returned in
                            // _sNewSorting. The menu is activated on a frozen form, and bActomatic
                            // makes sure Freeze(false) runs only if Freeze(true) succeeded.
                            if (sNewSortName == this._sNewSorting)
                            {
                                bool bActomatic = false;
                                try
                                {
                                    this.CALLAZA_p_SboForm.Freeze(true);
                                    bActomatic = true;

                                    this.CALLAZA_p_SboApplication.ActivateMenuItem("4869");
                                }
                                finally
                                {
                                    if (bActomatic)
                                        this.CALLAZA_p_SboForm.Freeze(false);
                                }
                            }
                            else
                            {
                                // No sorting is attempted before the DataTable exists.
                                if (this.callaza_i_dtMatrixFakt != null)
                                    this.CALLAZA_m_SortTable996(sNewSortName);
                            }
                            break;
                        }
                }
            }
            catch
            {
            }

            base.CALLAZA_m_COMBO_SELECT_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }
        /// <summary>
        /// A click on the Col12 tick column re-reads the tick of every row into S_Spr, not only the
        /// clicked one. The CALLAZA_ESumar total is then recomputed from the DataTable.
        /// </summary>
        protected override void CALLAZA_m_CLICK_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                if (pVal.Row > 0 && pVal.ItemUID == "CALLAZA_MFakt" && pVal.ColUID == "Col12")
                {
                    int _iRowsCount = this.callaza_i_sboMatrixFakt.RowCount;
                    for (int i = 1; i <= _iRowsCount; i++)
                        this.callaza_i_dtMatrixFakt.Rows[i - 1]["S_Spr"] = (this.callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col12", i) == "Y") ? "Y" : "N";

                    decimal callaza_iSum = CALLAZA_m_GetSelectedInvoicesValue();
                    this.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(this.CALLAZA_p_SboForm, "CALLAZA_ESumar", this.CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSqlToSap(callaza_iSum.ToString()));
                }
            }
            catch
            {
            }

            base.CALLAZA_m_CLICK_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }
        /// <summary>
        /// Before the Col2 link is followed, points its linked button at G/L accounts for rows
        /// whose Col6 starts with "JX" and at business partners for all others. The same column can
        /// thus open either kind of record.
        /// </summary>
        protected override void CALLAZA_m_MATRIX_LINK_PRESSED_BeforeActionTRUE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                if (pVal.ItemUID == "CALLAZA_MFakt" && pVal.Row > 0)
                {
                    switch (pVal.ColUID)
                    {
                        case "Col2":
                            {
                                string sInvType = this.callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col6", pVal.Row).Substring(0, 2);
                                SAPbouiCOM.LinkedButton oLinkedButton = (SAPbouiCOM.LinkedButton)this.callaza_i_sboMatrixFakt.Columns.Item("Col2").ExtendedObject;

                                if (sInvType == "JX")
                                    oLinkedButton.LinkedObject = BoLinkedObject.lf_GLAccounts;
                                else
                                    oLinkedButton.LinkedObject = BoLinkedObject.lf_BusinessPartner;
                            }

                            break;
                    }
                }
            }
            catch
            {
            }

            base.CALLAZA_m_MATRIX_LINK_PRESSED_BeforeActionTRUE(ref pVal, out BubbleEvent);
        }
        /// <summary>
        /// Opens the source document of a row, chosen by the two-character prefix of Col6.
        /// </summary>
        protected override void CALLAZA_m_MATRIX_LINK_PRESSED_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                if (pVal.ItemUID == "CALLAZA_MFakt" && pVal.Row > 0)
                {
                    switch (pVal.ColUID)
                    {
                        case "Col6":
                            string sDocEntry = this.callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col6", pVal.Row);
                            string sInvType = sDocEntry.Substring(0, 2);
                            string sDocEntryOnly = this.callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col6_1", pVal.Row);

                            BoLinkedObject oLinkedObject;

                            // Every case except ZP writes the DocEntry from Col6_1 into
                            // CALLAZA_EDEB, binds CALLAZA_NDEB to the case's linked object
                            // together with its object type string, and clicks it. A prefix with
                            // no case does nothing.
                            switch (sInvType)
                            {
                                case "FA": //Faktura prijata
                                    {
                                        oLinkedObject = BoLinkedObject.lf_PurchaseInvoice;

                                        this.CALLAZA_p_Items["CALLAZA_EDEB"].CALLAZA_p_ValueConverted = sDocEntryOnly;
                                        this.CALLAZA_p_Bussiness.CALLAZA_m_LinkToBObject(this.CALLAZA_p_SboForm, "CALLAZA_NDEB", oLinkedObject, "18");
                                        this.CALLAZA_p_Items["CALLAZA_NDEB"].CALLAZA_p_SboItem.Click(BoCellClickType.ct_Regular);

                                        break;
                                    }
                                case "ZP": //ZAP
                                    {
                                        // ZP rows are opened by CALLAZA_m_LinkToDocumentsSpec,
                                        // which gets the whole Col6 text including the prefix.
                                        this.CALLAZA_p_Bussiness.CALLAZA_m_LinkToDocumentsSpec(sDocEntry);

                                        break;
                                    }
                                case "PF":
                                case "PZ": //Zálohová Faktúra
                                    {
                                        oLinkedObject = BoLinkedObject.lf_Drafts;

                                        this.CALLAZA_p_Items["CALLAZA_EDEB"].CALLAZA_p_ValueConverted = sDocEntryOnly;
                                        this.CALLAZA_p_Bussiness.CALLAZA_m_LinkToBObject(this.CALLAZA_p_SboForm, "CALLAZA_NDEB", oLinkedObject, "112");
                                        this.CALLAZA_p_Items["CALLAZA_NDEB"].CALLAZA_p_SboItem.Click(BoCellClickType.ct_Regular);

                                        break;
                                    }
                                case "JE": //Zaúčtovanie
                                case "JX":
                                    {
                                        oLinkedObject = BoLinkedObject.lf_JournalPosting;

                                        this.CALLAZA_p_Items["CALLAZA_EDEB"].CALLAZA_p_ValueConverted = sDocEntryOnly;
                                        this.CALLAZA_p_Bussiness.CALLAZA_m_LinkToBObject(this.CALLAZA_p_SboForm, "CALLAZA_NDEB", oLinkedObject, "30");
                                        this.CALLAZA_p_Items["CALLAZA_NDEB"].CALLAZA_p_SboItem.Click(BoCellClickType.ct_Regular);

                                        break;
                                    }
                                case "OF":
                                    {
                                        oLinkedObject = BoLinkedObject.lf_Invoice;

                                        this.CALLAZA_p_Items["CALLAZA_EDEB"].CALLAZA_p_ValueConverted = sDocEntryOnly;
                                        this.CALLAZA_p_Bussiness.CALLAZA_m_LinkToBObject(this.CALLAZA_p_SboForm, "CALLAZA_NDEB", oLinkedObject, "13");
                                        this.CALLAZA_p_Items["CALLAZA_NDEB"].CALLAZA_p_SboItem.Click(BoCellClickType.ct_Regular);

                                        break;
                                    }
                                case "OD":
                                    {
                                        oLinkedObject = BoLinkedObject.lf_CreditNote;

                                        this.CALLAZA_p_Items["CALLAZA_EDEB"].CALLAZA_p_ValueConverted = sDocEntryOnly;
                                        this.CALLAZA_p_Bussiness.CALLAZA_m_LinkToBObject(this.CALLAZA_p_SboForm, "CALLAZA_NDEB", oLinkedObject, "14");
                                        this.CALLAZA_p_Items["CALLAZA_NDEB"].CALLAZA_p_SboItem.Click(BoCellClickType.ct_Regular);

                                        break;
                                    }
                                case "DP": //Prijata záloha
                                    {
                                        oLinkedObject = BoLinkedObject.lf_IncomingPayment;

                                        this.CALLAZA_p_Items["CALLAZA_EDEB"].CALLAZA_p_ValueConverted = sDocEntryOnly;
                                        this.CALLAZA_p_Bussiness.CALLAZA_m_LinkToBObject(this.CALLAZA_p_SboForm, "CALLAZA_NDEB", oLinkedObject, "24");
                                        this.CALLAZA_p_Items["CALLAZA_NDEB"].CALLAZA_p_SboItem.Click(BoCellClickType.ct_Regular);

                                        break;
                                    }
                                case "PC":
                                    {
                                        oLinkedObject = BoLinkedObject.lf_PurchaseInvoiceCreditMemo;

                                        this.CALLAZA_p_Items["CALLAZA_EDEB"].CALLAZA_p_ValueConverted = sDocEntryOnly;
                                        this.CALLAZA_p_Bussiness.CALLAZA_m_LinkToBObject(this.CALLAZA_p_SboForm, "CALLAZA_NDEB", oLinkedObject, "19");
                                        this.CALLAZA_p_Items["CALLAZA_NDEB"].CALLAZA_p_SboItem.Click(BoCellClickType.ct_Regular);

                                        break;
                                    }
                                case "CU":
                                    {
                                        oLinkedObject = BoLinkedObject.lf_CorrectionInvoice;

                                        this.CALLAZA_p_Items["CALLAZA_EDEB"].CALLAZA_p_ValueConverted = sDocEntryOnly;
                                        this.CALLAZA_p_Bussiness.CALLAZA_m_LinkToBObject(this.CALLAZA_p_SboForm, "CALLAZA_NDEB", oLinkedObject, "163");
                                        this.CALLAZA_p_Items["CALLAZA_NDEB"].CALLAZA_p_SboItem.Click(BoCellClickType.ct_Regular);

                                        break;
                                    }
                                case "CS":
                                    {
                                        oLinkedObject = BoLinkedObject.lf_CorrectionInvoice;

                                        this.CALLAZA_p_Items["CALLAZA_EDEB"].CALLAZA_p_ValueConverted = sDocEntryOnly;
                                        this.CALLAZA_p_Bussiness.CALLAZA_m_LinkToBObject(this.CALLAZA_p_SboForm, "CALLAZA_NDEB", oLinkedObject, "165");
                                        this.CALLAZA_p_Items["CALLAZA_NDEB"].CALLAZA_p_SboItem.Click(BoCellClickType.ct_Regular);

                                        break;
                                    }
                            }
                            break;
                    }
                }
            }
            catch
            {
            }

            base.CALLAZA_m_MATRIX_LINK_PRESSED_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }
        /// <summary>
        /// For CALLAZA_NGLAc, the user's permission on oChartOfAccounts sets BubbleEvent. When it
        /// is false the base handler is not called and the press stops here. An exception leaves
        /// BubbleEvent true.
        /// </summary>
        protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;

            try
            {
                if (pVal.ItemUID == "CALLAZA_NGLAc")
                    BubbleEvent = CALLAZA_p_Bussiness.CALLAZA_m_ObjectPermission("oChartOfAccounts", true);
            }
            catch
            { }

            if (BubbleEvent)
                base.CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref pVal, out BubbleEvent);
        }
        /// <summary>
        /// Button actions. "3" and CALLAZA_BPDS share the same steps: check rows, check the demo,
        /// insert rows, confirm. They differ in what is created afterwards and in which stored rows
        /// are cleaned up. Any exception is shown in a message box, and the base handler still
        /// runs.
        /// </summary>
        protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                switch (pVal.ItemUID)
                {
                    // CALLAZA_m_Test can untick rows and ask whether to go on.
                    // CALLAZA_m_PrepareDataToBank then inserts the ticked rows, reusing
                    // callaza_i_sSeriesPD when one is set.
                    case "3":
                        if (this.CALLAZA_m_Test())
                        {
                            if (CALLAZA_DEMO.CALLAZA_m_CheckDemo(this, this.CALLAZA_p_Bussiness, out this.callaza_i_sErrMsg) == true)
                            {
                                if (this.CALLAZA_m_PrepareDataToBank(this.callaza_i_sSeriesPD != "") == true)
                                {
                                    this.callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE_01");
                                    if (this.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg, 2, this.CALLAZA_p_Bussiness.CALLAZA_p_MessageYes, this.CALLAZA_p_Bussiness.CALLAZA_p_MessageNo, "") == 1)
                                    {
                                        // Keeps the current value. When it lists several series,
                                        // template 12 collapses them into the one series it
                                        // returns, which then also becomes callaza_i_sSeries.
                                        if (this.callaza_i_sSeriesPD != "")
                                        {
                                            this.callaza_i_sSeriesPDold = this.callaza_i_sSeriesPD;
                                            if (this.callaza_i_sSeriesPD.IndexOf(",") > -1)
                                            {
                                                string callaza_sSelect = this.callaza_i_sSelectZjednotSeries.Replace("callaza_parameter1", this.callaza_i_sSeriesPD);
                                                this.callaza_i_sSeriesPD = this.CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_sSelect);
                                                this.callaza_i_sSeries = this.callaza_i_sSeriesPD;
                                            }
                                        }

                                        string callaza_sBankCode;
                                        // For C04O and C05O, an account number is cut from
                                        // CALLAZA_EBanka: the text before "/", then the part after
                                        // "-" if there is one, left-padded to 10. For example,
                                        // "19-123456/1234" gives "123456" and then "0000123456". A
                                        // value without "/" makes Substring throw, and the outer
                                        // catch handles it.
                                        if (this.callaza_i_sStrOut == "C04O" || this.callaza_i_sStrOut == "C05O")
                                        {
                                            callaza_sBankCode = this.CALLAZA_p_Items["CALLAZA_EBanka"].CALLAZA_p_ValueConverted;
                                            callaza_sBankCode = callaza_sBankCode.Substring(0, callaza_sBankCode.IndexOf("/"));
                                            if (callaza_sBankCode.IndexOf("-") > -1)
                                                callaza_sBankCode = callaza_sBankCode.Substring(callaza_sBankCode.IndexOf("-") + 1);
                                            callaza_sBankCode = callaza_sBankCode.PadLeft(10, '0');
                                        }
                                        else
                                            callaza_sBankCode = "";

                                        bool _bPaymentMonitor;
                                        // Grouping comes from the parent's CALLAZA_HGrp, and "PLN"
                                        // is passed as given. The call always sets
                                        // _bPaymentMonitor, and that flag alone decides below
                                        // whether stored rows are reverted or the form closes.
                                        if (this.CALLAZA_p_Bussiness.CALLAZA_m_CreateFileToBank(this.callaza_i_sMet, this.callaza_i_clsFVPLN.CALLAZA_p_FormParams["CALLAZA_HGrp"].ToString() == "Y", "PLN", this.callaza_i_sStrOut, this.callaza_i_sSeries, callaza_sBankCode, out _bPaymentMonitor) == true)
                                        {
                                            // After a successful call on stored rows, those rows
                                            // are deleted for the merged series with status
                                            // argument "8".
                                            if (this.callaza_i_sSeriesPD != "")
                                            {
                                                string callaza_sDelete = this.callaza_i_sSelectDeleteBABO1.Replace("callaza_parameter1", this.callaza_i_sSeriesPD);
                                                callaza_sDelete = callaza_sDelete.Replace("callaza_parameter2", "8"); //Z Návrhov
                                                CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(callaza_sDelete);
                                            }

                                            if (this.callaza_i_bPrPap == true)
                                                this.CALLAZA_m_TlacPrikaz(this.callaza_i_sSeries);

                                            // Grouped runs with CALLAZA_HPA set produce PlatAvizo
                                            // output. With _bPAS that is one PDF per distinct card
                                            // code of the series, named
                                            // PlatAvizo_<series>_<card>.pdf in the reports
                                            // directory; otherwise it is one report for the whole
                                            // series.
                                            if (this.callaza_i_clsFVPLN.CALLAZA_p_FormParams["CALLAZA_HGrp"].ToString() == "Y" && callaza_i_bPA)
                                            {
                                                _sRptExportFile = "";
                                                if (_bPAS)
                                                {
                                                    string sSelect996 = "";
                                                    try
                                                    {
                                                        sSelect996 = "SELECT DISTINCT \"U_WELRILIO_CardCode\" FROM \"@WELRILIO_BABO1\" WHERE \"U_WELRILIO_Series\"=@Series ORDER BY 1";
                                                        _dtRptExport = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(sSelect996.Replace("@Series", callaza_i_sSeries));
                                                        if (_dtRptExport != null && _dtRptExport.Rows.Count > 0)
                                                        {
                                                            callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE_07");
                                                            CALLAZA_p_SboApplication.StatusBar.SetText(callaza_i_sErrMsg, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Warning);

                                                            string sFile;
                                                            // CALLAZA_m_TlacPlatAviza waits for the previous
                                                            // print thread on every call, so these exports run
                                                            // one after another.
                                                            foreach (DataRow row in _dtRptExport.Rows)
                                                            {
                                                                sFile = CALLAZA_p_AddOn.CALLAZA_p_ReportsDirectoryPath + "PlatAvizo_" + callaza_i_sSeries.ToString() + "_" + row[0].ToString() + ".pdf";

                                                                CALLAZA_m_TlacPlatAviza(callaza_i_sSeries, row[0].ToString(), sFile);
                                                            }

                                                            // The final message is the localized text followed
                                                            // by the file pattern and the number of partners,
                                                            // for example "PlatAvizo_<series>_*.pdf (3)".
                                                            callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE_06");
                                                            callaza_i_sErrMsg += CALLAZA_p_AddOn.CALLAZA_p_ReportsDirectoryPath + "PlatAvizo_" + callaza_i_sSeries.ToString() + "_*.pdf";
                                                            callaza_i_sErrMsg += " (" + _dtRptExport.Rows.Count.ToString() + ")";

                                                            CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                                                        }
                                                    }
                                                    catch (Exception e)
                                                    {
                                                        callaza_i_sErrMsg = e.Message;
                                                        CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                                                    }
                                                    finally
                                                    {
                                                        // Runs after success, an error or an empty result:
                                                        // it releases the table and clears the status bar
                                                        // text.
                                                        CALLAZA_p_Bussiness.CALLAZA_m_ReleaseDataTable(_dtRptExport);
                                                        CALLAZA_p_SboApplication.StatusBar.SetText("", BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Success);
                                                    }
                                                }
                                                else
                                                    CALLAZA_m_TlacPlatAviza(callaza_i_sSeries, "", "");
                                            }
                                        }

                                        // When _bPaymentMonitor is set, the form stays open and
                                        // the rows are reverted just as when the user answers No.
                                        // Stored rows of callaza_i_sSeriesPD are updated with the
                                        // "8" status argument, or the rows just inserted for
                                        // callaza_i_sSeries are deleted with "0". Otherwise the
                                        // parent learns whether a CPD series was used, and the
                                        // form closes.
                                        if (_bPaymentMonitor)
                                        {
                                            if (this.callaza_i_sSeriesPD != "")
                                            {
                                                string callaza_sUpdate = this.callaza_i_sSelectUpdateBABO1.Replace("callaza_parameter1", this.callaza_i_sSeriesPD);
                                                callaza_sUpdate = callaza_sUpdate.Replace("callaza_parameter2", ""); //Na Platbu
                                                callaza_sUpdate = callaza_sUpdate.Replace("callaza_parameter3", "8"); //Z Návrhov
                                                CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(callaza_sUpdate);
                                            }
                                            else
                                            {
                                                if (this.callaza_i_sSeries != "")
                                                {
                                                    string callaza_sDelete = this.callaza_i_sSelectDeleteBABO1.Replace("callaza_parameter1", this.callaza_i_sSeries);
                                                    callaza_sDelete = callaza_sDelete.Replace("callaza_parameter2", "0"); //Z Platby
                                                    CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(callaza_sDelete);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            this.callaza_i_clsFVPLN.CALLAZA_p_ActiveFDPLN = this.callaza_i_sSeriesPD == "" ? false : true;
                                            this.CALLAZA_p_SboForm.Close();
                                        }
                                    }
                                    else
                                    {
                                        // The user declined, so the same cleanup runs as in the
                                        // _bPaymentMonitor case.
                                        if (this.callaza_i_sSeriesPD != "")
                                        {
                                            string callaza_sUpdate = this.callaza_i_sSelectUpdateBABO1.Replace("callaza_parameter1", this.callaza_i_sSeriesPD);
                                            callaza_sUpdate = callaza_sUpdate.Replace("callaza_parameter2", ""); //Na Platbu
                                            callaza_sUpdate = callaza_sUpdate.Replace("callaza_parameter3", "8"); //Z Návrhov
                                            CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(callaza_sUpdate);
                                        }
                                        else
                                        {
                                            if (this.callaza_i_sSeries != "")
                                            {
                                                string callaza_sDelete = this.callaza_i_sSelectDeleteBABO1.Replace("callaza_parameter1", this.callaza_i_sSeries);
                                                callaza_sDelete = callaza_sDelete.Replace("callaza_parameter2", "0"); //Z Platby
                                                CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(callaza_sDelete);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                                this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg, 1, "", "", "");
                        }
                        break;
                    // Stores the ticked rows under a new series with
                    // CALLAZA_m_PrepareDataToBank(false) and, after confirmation _04, creates a
                    // draft for it. Printing happens only when CALLAZA_m_CreateDraft returns true,
                    // but the form closes in either case. Declining deletes the rows just
                    // inserted.
                    case "CALLAZA_BPDS":
                        if (this.CALLAZA_m_Test())
                        {
                            if (CALLAZA_DEMO.CALLAZA_m_CheckDemo(this, this.CALLAZA_p_Bussiness, out this.callaza_i_sErrMsg) == true)
                            {
                                if (this.CALLAZA_m_PrepareDataToBank(false) == true)
                                {
                                    this.callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE_04");
                                    if (this.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg, 2, this.CALLAZA_p_Bussiness.CALLAZA_p_MessageYes, this.CALLAZA_p_Bussiness.CALLAZA_p_MessageNo, "") == 1)
                                    {
                                        if (this.CALLAZA_p_Bussiness.CALLAZA_m_CreateDraft(this.callaza_i_sSeries) == true)
                                            if (this.callaza_i_bPrPap == true)
                                                this.CALLAZA_m_TlacPrikaz(this.callaza_i_sSeries);

                                        this.callaza_i_clsFVPLN.CALLAZA_p_ActiveFDPLN = true;
                                        this.CALLAZA_p_SboForm.Close();
                                    }
                                    else
                                    {
                                        if (this.callaza_i_sSeries != "")
                                        {
                                            string callaza_sDelete = this.callaza_i_sSelectDeleteBABO1.Replace("callaza_parameter1", this.callaza_i_sSeries);
                                            callaza_sDelete = callaza_sDelete.Replace("callaza_parameter2", "0"); //Z Platby
                                            CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(callaza_sDelete);
                                        }
                                    }
                                }
                            }
                            else
                                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                        }
                        break;
                    // After confirmation _05, deletes the stored rows of callaza_i_sSeriesPD with
                    // status argument "8", skipped when no CPD series is set, then closes.
                    case "CALLAZA_BPDC":
                        {
                            this.callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE_05");
                            if (this.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg, 2, this.CALLAZA_p_Bussiness.CALLAZA_p_MessageYes, this.CALLAZA_p_Bussiness.CALLAZA_p_MessageNo, "") == 1)
                            {
                                if (this.callaza_i_sSeriesPD != "")
                                {
                                    string callaza_sDelete = this.callaza_i_sSelectDeleteBABO1.Replace("callaza_parameter1", this.callaza_i_sSeriesPD);
                                    callaza_sDelete = callaza_sDelete.Replace("callaza_parameter2", "8"); //Z Návrhov
                                    this.CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(callaza_sDelete);
                                }

                                this.callaza_i_clsFVPLN.CALLAZA_p_ActiveFDPLN = true;
                                this.CALLAZA_p_SboForm.Close();
                            }
                            break;
                        }
                    case "4":
                        (this.CALLAZA_p_SboForm).Close();
                        break;
                    // Ticks every row in the DataTable and refills the matrix from it. Nothing
                    // happens on an empty matrix.
                    case "5":
                        if (this.callaza_i_sboMatrixFakt.RowCount == 0)
                            break;

                        this.CALLAZA_p_SboForm.Freeze(true);
                        for (int i = 1; i <= this.callaza_i_sboMatrixFakt.RowCount; i++)
                            this.callaza_i_dtMatrixFakt.Rows[i - 1]["S_Spr"] = "Y";

                        this.CALLAZA_p_Bussiness.CALLAZA_m_FillMatrixFromDataTable(this.CALLAZA_p_SboForm, ref this.callaza_i_sboMatrixFakt, ref this.callaza_i_dtMatrixFakt, false);
                        // The wrapper is fetched again because the fill call takes the matrix by
                        // ref.
                        this.callaza_i_clsMatrixFakt = this.CALLAZA_p_Matrixes["CALLAZA_MFakt"];
                        decimal callaza_iSum = CALLAZA_m_GetSelectedInvoicesValue();
                        this.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(this.CALLAZA_p_SboForm, "CALLAZA_ESumar", this.CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSqlToSap(callaza_iSum.ToString()));
                        this.CALLAZA_p_SboForm.Freeze(false);
                        this.CALLAZA_p_SboForm.Update();

                        break;
                    // Unticks every row. The total is set straight to "0", since no row is
                    // selected.
                    case "6":
                        if (this.callaza_i_sboMatrixFakt.RowCount == 0)
                            break;

                        this.CALLAZA_p_SboForm.Freeze(true);
                        for (int i = 1; i <= this.callaza_i_sboMatrixFakt.RowCount; i++)
                            this.callaza_i_dtMatrixFakt.Rows[i - 1]["S_Spr"] = "N";

                        this.CALLAZA_p_Bussiness.CALLAZA_m_FillMatrixFromDataTable(this.CALLAZA_p_SboForm, ref this.callaza_i_sboMatrixFakt, ref this.callaza_i_dtMatrixFakt, false);
                        this.callaza_i_clsMatrixFakt = this.CALLAZA_p_Matrixes["CALLAZA_MFakt"];
                        this.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(this.CALLAZA_p_SboForm, "CALLAZA_ESumar", "0");
                        this.CALLAZA_p_SboForm.Freeze(false);
                        this.CALLAZA_p_SboForm.Update();

                        break;
                    // Resets the SRTT handshake flags and opens CALLAZA_FDSRTT. FORM_ACTIVATE
                    // reacts once that form reports Selected.
                    case "CALLAZA_BSrt":
                        this.callaza_i_bActivatedSRTT = true;
                        this.callaza_i_bSelectedSRTT = false;
                        this.callaza_i_bCanceledSRTT = false;

                        this.CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FDSRTT", this, true);

                        break;
                }
            }
            catch (Exception e)
            {
                this.CALLAZA_p_SboApplication.MessageBox(e.Message, 1, "", "", "");
            }

            base.CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// When the user sorts by a sortable title, the grid order is copied back into the
        /// DataTable, so the index-based write-backs still match.
        /// </summary>
        protected override void CALLAZA_m_GRID_SORT_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                if (_alSortMatrix.Contains(pVal.ColUID))
                    this.CALLAZA_m_SortMatrix();
            }
            catch
            {
            }

            base.CALLAZA_m_GRID_SORT_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        #endregion

        #region "Procedury"

        /// <summary>
        /// Builds and runs the matrix query. Filter values come from the parent's
        /// CALLAZA_p_FormParams, and column names and flags from p_Nastavenia. Placeholders in the
        /// chosen template are replaced one by one, WHERE conditions are appended, and the result
        /// is padded, loaded into the matrix and used to set the column layout. Any exception stops
        /// the load and is shown in a message box.
        /// </summary>
        private void CALLAZA_m_LoadForm()
        {
            try
            {
                // Toolbar icons are switched off first, before any data is loaded.
                this.CALLAZA_m_SwitchToolBarIcons(false, false, false, false, false, false);

                CALLAZA_p_Bussiness.CALLAZA_m_GetAdminInfo("TotalsAccuracy", ref callaza_i_sSumDec);

                this.callaza_i_sMet = this.callaza_i_clsFVPLN.CALLAZA_p_FormParams["CALLAZA_CMet"].ToString();
                // Values placed inside quoted SQL literals have their single quotes doubled. Group
                // and branch lists are spliced unquoted into IN (...).
                string callaza_sDatOd = this.callaza_i_clsFVPLN.CALLAZA_p_FormParams["CALLAZA_EDatOd"].ToString().Replace("'", "''");
                string callaza_sDatDo = this.callaza_i_clsFVPLN.CALLAZA_p_FormParams["CALLAZA_EDatDo"].ToString().Replace("'", "''");
                string callaza_sOdb = this.callaza_i_clsFVPLN.CALLAZA_p_FormParams["CALLAZA_HDod"].ToString();
                string callaza_sOdbOd = this.callaza_i_clsFVPLN.CALLAZA_p_FormParams["CALLAZA_EDodOd"].ToString().Replace("'", "''");
                string callaza_sOdbDo = this.callaza_i_clsFVPLN.CALLAZA_p_FormParams["CALLAZA_EDodDo"].ToString().Replace("'", "''");
                string callaza_sSkup = this.callaza_i_clsFVPLN.CALLAZA_p_FormParams["CALLAZA_CSkup"].ToString();
                string callaza_sOdb1 = this.callaza_i_clsFVPLN.CALLAZA_p_FormParams["CALLAZA_HOdb"].ToString();
                string callaza_sOdbOd1 = this.callaza_i_clsFVPLN.CALLAZA_p_FormParams["CALLAZA_EOdbOd"].ToString().Replace("'", "''");
                string callaza_sOdbDo1 = this.callaza_i_clsFVPLN.CALLAZA_p_FormParams["CALLAZA_EOdbDo"].ToString().Replace("'", "''");
                string callaza_sSkup1 = this.callaza_i_clsFVPLN.CALLAZA_p_FormParams["CALLAZA_CSkupO"].ToString();
                bool callaza_bPob = this.callaza_i_clsFVPLN.CALLAZA_p_FormParams["CALLAZA_HPob"].ToString() == "Y" ? true : false;
                string callaza_sPob = this.callaza_i_clsFVPLN.CALLAZA_p_FormParams["CALLAZA_EPob"].ToString();
                string callaza_sCasOd = this.callaza_i_clsFVPLN.CALLAZA_p_FormParams["CALLAZA_ECasOd"].ToString();
                string callaza_sCasDo = this.callaza_i_clsFVPLN.CALLAZA_p_FormParams["CALLAZA_ECasDo"].ToString();
                string callaza_sMen = this.callaza_i_clsFVPLN.CALLAZA_p_FormParams["CALLAZA_CMen"].ToString();
                bool callaza_bFlt = this.callaza_i_clsFVPLN.CALLAZA_p_FormParams["CALLAZA_HFltPM"].ToString() == "Y" ? true : false;
                string callaza_sUcOd = this.callaza_i_clsFVPLN.CALLAZA_p_FormParams["CALLAZA_CUcOd"].ToString().Replace("'", "''");
                string callaza_sUcDo = this.callaza_i_clsFVPLN.CALLAZA_p_FormParams["CALLAZA_CUcDo"].ToString().Replace("'", "''");
                string callaza_sPrjOd = this.callaza_i_clsFVPLN.CALLAZA_p_FormParams["CALLAZA_CPrjOd"].ToString().Replace("'", "''");
                string callaza_sPrjDo = this.callaza_i_clsFVPLN.CALLAZA_p_FormParams["CALLAZA_CPrjDo"].ToString().Replace("'", "''");

                this.callaza_i_bDle = this.callaza_i_clsFVPLN.CALLAZA_p_FormParams["CALLAZA_HDle"].ToString() == "Y" ? true : false;
                this._sZDS = this.callaza_i_clsFVPLN.CALLAZA_p_FormParams["CALLAZA_EZDS"].ToString();
                // ParseInt > 0 picks only positive shifts, and a value that already starts with
                // "+" is left alone.
                if (this.CALLAZA_m_ParseInt(this._sZDS) > 0 && !this._sZDS.StartsWith("+"))
                    this._sZDS = "+" + this._sZDS;
                this.callaza_i_sDSpl = this.callaza_i_clsFVPLN.CALLAZA_p_FormParams["CALLAZA_EDSpl"].ToString();
                this.callaza_i_bPrPap = this.callaza_i_clsFVPLN.CALLAZA_p_FormParams["CALLAZA_HPrPap"].ToString() == "Y" ? true : false;
                this.callaza_i_bPA = this.callaza_i_clsFVPLN.CALLAZA_p_FormParams["CALLAZA_HPA"].ToString() == "Y" ? true : false;
                this._bPAS = this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_TAS"].ToString() == "Y" ? true : false;
                // A non-empty CPD series disables CALLAZA_BPDS, enables CALLAZA_BPDC and lets
                // CALLAZA_HPNAK choose the template; an empty one does the opposite with the
                // buttons.
                this.callaza_i_sSeriesPD = this.callaza_i_clsFVPLN.CALLAZA_p_FormParams["CALLAZA_CPD"].ToString();

                if (this.callaza_i_sSeriesPD != "")
                {
                    this.CALLAZA_p_Items["CALLAZA_BPDS"].CALLAZA_p_SboItem.Enabled = false;
                    this.CALLAZA_p_Items["CALLAZA_BPDC"].CALLAZA_p_SboItem.Enabled = true;
                    this.callaza_i_bPNAK = this.callaza_i_clsFVPLN.CALLAZA_p_FormParams["CALLAZA_HPNAK"].ToString() == "Y" ? true : false;
                }
                else
                {
                    this.CALLAZA_p_Items["CALLAZA_BPDS"].CALLAZA_p_SboItem.Enabled = true;
                    this.CALLAZA_p_Items["CALLAZA_BPDC"].CALLAZA_p_SboItem.Enabled = false;
                }

                string callaza_sMena = this.CALLAZA_p_AddOn.CALLAZA_p_LocalCurrency;

                string callaza_sSelectForm = this.callaza_i_sSelectForm.Replace("callaza_parameter1", this.callaza_i_sMet);
                callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameter2", callaza_sMen);

                // Template 1, with method and currency, feeds the form's data supply. CALLAZA_EStr
                // is read only after that load and the move to the first record.
                this.CALLAZA_p_FormDataSupply.CALLAZA_m_GetDataSupply(callaza_sSelectForm);
                this.CALLAZA_p_FormDataSupply.CALLAZA_m_MoveFirst();

                this.callaza_i_sStr = this.CALLAZA_p_Items["CALLAZA_EStr"].CALLAZA_p_ValueConverted;
                // Needs at least two ';'-separated parts. With fewer, index 1 throws and the load
                // ends in the catch.
                string[] callaza_arrStrSplit = this.callaza_i_sStr.Split(';');
                this.callaza_i_htStr.Add("FormCodeO", callaza_arrStrSplit[0]);
                this.callaza_i_htStr.Add("BankCode", callaza_arrStrSplit[1]);
                this.callaza_i_htStr.Add("FormCodeI", "");
                this.callaza_i_sStrOut = "";
                this.callaza_i_sStrOut += this.callaza_i_htStr["FormCodeO"].ToString();
                this.callaza_i_sStrOut += "O";

                // Template 16, with the format code and bank code, returns the currency type. "Z"
                // and "G" switch to the IBAN layout, and any other value keeps the account layout.
                string callaza_sSelectCurrType = this.callaza_i_sSelectCurrType.Replace("callaza_parameter1", this.callaza_i_sStrOut);
                callaza_sSelectCurrType = callaza_sSelectCurrType.Replace("callaza_parameter2", this.callaza_i_htStr["BankCode"].ToString());

                string _sCurrType = this.CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_sSelectCurrType);
                this.callaza_i_htStr.Add("CurrType", _sCurrType);

                this.callaza_i_bZahrMet = _sCurrType == "Z";
                this.callaza_i_bVseobMet = _sCurrType == "G";

                this.callaza_i_sboMatrixFakt = (Matrix)this.CALLAZA_p_SboForm.Items.Item("CALLAZA_MFakt").Specific;
                if (this.callaza_i_bZahrMet)
                    this.callaza_i_sboMatrixFakt.Columns.Item("Col18").TitleObject.Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_LoadForm_02");

                // Sets the Col20 text limit for the format. Formats in neither list get 0 and have
                // Col11 hidden.
                switch (this.callaza_i_sStrOut)
                {
                    case "K01O":
                    case "G01O":
                    case "G02O":
                    case "G03O":
                    case "V01O":
                    case "V02O":
                    case "M01O":
                    case "M03O":
                    case "M02O":
                    case "M04O":
                    case "A01O":
                    case "C01O":
                    case "C02O":
                    case "D02O":
                    case "C03O":
                    case "S01O":
                    case "C04O":
                    case "C05O":
                    case "S02O":
                    case "G04O":
                    case "C06O":
                    case "C07O":
                    case "S03O":
                        this._iPoznMaxLength = 35;
                        break;
                    case "D01O":
                        this._iPoznMaxLength = 20;
                        break;
                    default:
                        this._iPoznMaxLength = 0;
                        this.callaza_i_sboMatrixFakt.Columns.Item("Col11").Visible = false;
                        break;
                }

                // Each setting holds a column name or is empty. Empty becomes "-", the marker
                // tested everywhere else.
                this.callaza_i_sICPD = this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_ICPD"].ToString();
                this.callaza_i_sICPD = this.callaza_i_sICPD == "" ? "-" : this.callaza_i_sICPD;

                this.callaza_i_sKS = this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_KS"].ToString();
                this.callaza_i_sKS = this.callaza_i_sKS == "" ? "-" : this.callaza_i_sKS;

                this.callaza_i_sSS = this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_SS"].ToString();
                this.callaza_i_sSS = this.callaza_i_sSS == "" ? "-" : this.callaza_i_sSS;

                // With no Col20 limit the Pozn setting is ignored, so Col20 stays hidden and
                // unchecked.
                if (this._iPoznMaxLength > 0)
                {
                    this.callaza_i_sPozn = this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_POZN"].ToString();
                    this.callaza_i_sPozn = this.callaza_i_sPozn == "" ? "-" : this.callaza_i_sPozn;
                }
                else
                    this.callaza_i_sPozn = "-";

                // These flags decide which document kinds the query includes. They also gate
                // whether the 30, 24 and PD column settings are read.
                string callaza_sPZD = this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_PZD"].ToString();
                string callaza_sPD = this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_PD"].ToString();
                string callaza_sDP = this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_DP"].ToString();
                string callaza_sJE = this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_JE"].ToString();
                string callaza_sJEX = this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_JEX"].ToString();

                // The 30 settings are read only for JE or JEX; otherwise all of them are "-",
                // which keeps the JE/JX expressions on the T1 defaults.
                if (callaza_sJE == "Y" || callaza_sJEX == "Y")
                {
                    this.callaza_i_sKS30 = this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_KS30"].ToString();
                    this.callaza_i_sKS30 = this.callaza_i_sKS30 == "" ? "-" : this.callaza_i_sKS30;

                    this.callaza_i_sSS30 = this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_SS30"].ToString();
                    this.callaza_i_sSS30 = this.callaza_i_sSS30 == "" ? "-" : this.callaza_i_sSS30;

                    if (this._iPoznMaxLength > 0)
                    {
                        this.callaza_i_sPozn30 = this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_POZN30"].ToString();
                        this.callaza_i_sPozn30 = this.callaza_i_sPozn30 == "" ? "-" : this.callaza_i_sPozn30;
                    }
                    else
                        this.callaza_i_sPozn30 = "-";

                    this.callaza_i_sKB30 = this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_KB30"].ToString();
                    this.callaza_i_sKB30 = this.callaza_i_sKB30 == "" ? "-" : this.callaza_i_sKB30;

                    this.callaza_i_sAC30 = this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_AC30"].ToString();
                    this.callaza_i_sAC30 = this.callaza_i_sAC30 == "" ? "-" : this.callaza_i_sAC30;

                    this.callaza_i_sIB30 = this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_IB30"].ToString();
                    this.callaza_i_sIB30 = this.callaza_i_sIB30 == "" ? "-" : this.callaza_i_sIB30;

                    this.callaza_i_sBP30 = this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_BP30"].ToString();
                    this.callaza_i_sBP30 = this.callaza_i_sBP30 == "" ? "-" : this.callaza_i_sBP30;
                }
                else
                {
                    this.callaza_i_sKS30 = "-";
                    this.callaza_i_sSS30 = "-";
                    this.callaza_i_sPozn30 = "-";
                    this.callaza_i_sKB30 = "-";
                    this.callaza_i_sAC30 = "-";
                    this.callaza_i_sIB30 = "-";
                    this.callaza_i_sBP30 = "-";
                }

                // The 24 settings are read only when DP is enabled; otherwise they fall back to
                // "-" as well.
                if (callaza_sDP == "Y")
                {
                    this.callaza_i_sKS24 = this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_KS24"].ToString();
                    this.callaza_i_sKS24 = this.callaza_i_sKS24 == "" ? "-" : this.callaza_i_sKS24;

                    this.callaza_i_sSS24 = this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_SS24"].ToString();
                    this.callaza_i_sSS24 = this.callaza_i_sSS24 == "" ? "-" : this.callaza_i_sSS24;

                    if (this._iPoznMaxLength > 0)
                    {
                        this.callaza_i_sPozn24 = this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_POZN24"].ToString();
                        this.callaza_i_sPozn24 = this.callaza_i_sPozn24 == "" ? "-" : this.callaza_i_sPozn24;
                    }
                    else
                        this.callaza_i_sPozn24 = "-";

                    this.callaza_i_sKB24 = this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_KB24"].ToString();
                    this.callaza_i_sKB24 = this.callaza_i_sKB24 == "" ? "-" : this.callaza_i_sKB24;

                    this.callaza_i_sAC24 = this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_AC24"].ToString();
                    this.callaza_i_sAC24 = this.callaza_i_sAC24 == "" ? "-" : this.callaza_i_sAC24;

                    this.callaza_i_sIB24 = this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_IB24"].ToString();
                    this.callaza_i_sIB24 = this.callaza_i_sIB24 == "" ? "-" : this.callaza_i_sIB24;

                    this.callaza_i_sBP24 = this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_BP24"].ToString();
                    this.callaza_i_sBP24 = this.callaza_i_sBP24 == "" ? "-" : this.callaza_i_sBP24;
                }
                else
                {
                    this.callaza_i_sKS24 = "-";
                    this.callaza_i_sSS24 = "-";
                    this.callaza_i_sPozn24 = "-";
                    this.callaza_i_sKB24 = "-";
                    this.callaza_i_sAC24 = "-";
                    this.callaza_i_sIB24 = "-";
                    this.callaza_i_sBP24 = "-";
                }

                if (callaza_sPD == "Y")
                {
                    this.callaza_i_sKBPD = this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_KBPD"].ToString();
                    this.callaza_i_sKBPD = this.callaza_i_sKBPD == "" ? "-" : this.callaza_i_sKBPD;

                    this.callaza_i_sACPD = this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_ACPD"].ToString();
                    this.callaza_i_sACPD = this.callaza_i_sACPD == "" ? "-" : this.callaza_i_sACPD;

                    this.callaza_i_sIBPD = this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_IBPD"].ToString();
                    this.callaza_i_sIBPD = this.callaza_i_sIBPD == "" ? "-" : this.callaza_i_sIBPD;
                }
                else
                {
                    this.callaza_i_sKBPD = "-";
                    this.callaza_i_sACPD = "-";
                    this.callaza_i_sIBPD = "-";
                }

                // The sort combo shows descriptions only, while selection still works by value.
                _sboCSrt = (SAPbouiCOM.ComboBox)CALLAZA_p_SboForm.Items.Item("CALLAZA_CSrt").Specific;
                this._sboCSrt.ExpandType = BoExpandType.et_DescriptionOnly;

                // Called with true, it fills the combo and returns the default ORDER BY columns
                // without touching the DataTable, which does not exist yet.
                string callaza_sOrderBy = this.m_SortTableManage(true);

                // Stored-rows path. Templates 7 and 71 get only the series, the local currency and
                // -1 for parameterA here; no settings-driven column expressions are put in. The
                // Col17 to Col20 widths still follow the same "-" tests as on the other path.
                if (this.callaza_i_sSeriesPD != "")
                {
                    if (!this.callaza_i_bPNAK)
                        callaza_sSelectForm = this.callaza_i_sSelectMatrixPD_N.Replace("callaza_parameter0", this.callaza_i_sSeriesPD);
                    else
                        callaza_sSelectForm = this.callaza_i_sSelectMatrixPD.Replace("callaza_parameter0", this.callaza_i_sSeriesPD);

                    callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameter1", callaza_sMena);
                    callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterA", "-1");

                    if (this.callaza_i_sICPD == "-")
                    {
                        this.callaza_i_sboMatrixFakt.Columns.Item("Col17").Width = 0;
                        this.callaza_i_sboMatrixFakt.Columns.Item("Col17").Editable = false;
                    }
                    else
                    {
                        this.callaza_i_sboMatrixFakt.Columns.Item("Col17").Width = 60;
                        this.callaza_i_sboMatrixFakt.Columns.Item("Col17").Editable = true;
                    }

                    if (this.callaza_i_sKS == "-" && this.callaza_i_sKS30 == "-" && this.callaza_i_sKS24 == "-")
                    {
                        this.callaza_i_sboMatrixFakt.Columns.Item("Col18").Width = 0;
                        this.callaza_i_sboMatrixFakt.Columns.Item("Col18").Editable = false;
                    }
                    else
                    {
                        this.callaza_i_sboMatrixFakt.Columns.Item("Col18").Width = 40;
                        this.callaza_i_sboMatrixFakt.Columns.Item("Col18").Editable = true;
                    }

                    if (this.callaza_i_sSS == "-" && this.callaza_i_sSS30 == "-" && this.callaza_i_sSS24 == "-")
                    {
                        this.callaza_i_sboMatrixFakt.Columns.Item("Col19").Width = 0;
                        this.callaza_i_sboMatrixFakt.Columns.Item("Col19").Editable = false;
                    }
                    else
                    {
                        this.callaza_i_sboMatrixFakt.Columns.Item("Col19").Width = 60;
                        this.callaza_i_sboMatrixFakt.Columns.Item("Col19").Editable = true;
                    }

                    if (this.callaza_i_sPozn == "-" && this.callaza_i_sPozn30 == "-" && this.callaza_i_sPozn24 == "-")
                    {
                        this.callaza_i_sboMatrixFakt.Columns.Item("Col20").Width = 0;
                        this.callaza_i_sboMatrixFakt.Columns.Item("Col20").Editable = false;
                    }
                    else
                    {
                        this.callaza_i_sboMatrixFakt.Columns.Item("Col20").Width = 80;
                        this.callaza_i_sboMatrixFakt.Columns.Item("Col20").Editable = true;
                    }
                }
                else
                {
                    // New-selection path: template 2 with the payment method, or template 3 when
                    // CALLAZA_HFltPM is 'Y'.
                    if (!callaza_bFlt)
                    {
                        callaza_sSelectForm = this.callaza_i_sSelectMatrixPM.Replace("callaza_parameter1", callaza_sMena);
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameter3", this.callaza_i_sMet);
                    }
                    else
                        callaza_sSelectForm = this.callaza_i_sSelectMatrixBPM.Replace("callaza_parameter1", callaza_sMena);

                    // Each optional column goes through placeholders that get either an expression
                    // ending in a comma or an empty string, so the select list stays valid when a
                    // column is left out. A width of 0 with Editable false hides an unused column.
                    if (this.callaza_i_sICPD == "-")
                    {
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameter6", "");

                        this.callaza_i_sboMatrixFakt.Columns.Item("Col17").Width = 0;
                        this.callaza_i_sboMatrixFakt.Columns.Item("Col17").Editable = false;
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterB", "");
                    }
                    else
                    {
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameter6", "CONVERT(VARCHAR,T0." + this.callaza_i_sICPD + ") AS S_ICPD,");

                        this.callaza_i_sboMatrixFakt.Columns.Item("Col17").Width = 60;
                        this.callaza_i_sboMatrixFakt.Columns.Item("Col17").Editable = true;
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterB", "'' AS \"S_ICPD\",");
                    }

                    // KS has three placeholders: 7 for the T0 expression, C for T01 and R for the
                    // 24 column. With no KS setting all three are emptied; otherwise each gets its
                    // expression or an empty S_KS column, so every part of the template still
                    // yields S_KS.
                    if (this.callaza_i_sKS == "-" && this.callaza_i_sKS30 == "-" && this.callaza_i_sKS24 == "-")
                    {
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameter7", "");
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterC", "");
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterR", "");

                        this.callaza_i_sboMatrixFakt.Columns.Item("Col18").Width = 0;
                        this.callaza_i_sboMatrixFakt.Columns.Item("Col18").Editable = false;
                    }
                    else
                    {
                        this.callaza_i_sboMatrixFakt.Columns.Item("Col18").Width = 40;
                        this.callaza_i_sboMatrixFakt.Columns.Item("Col18").Editable = true;

                        if (this.callaza_i_sKS != "-")
                        {
                            // Empty or NULL values get a default. With callaza_i_bZahrMet it is
                            // "120"; otherwise the T0 expression uses "0308" when DocType is 'S'
                            // and "0008" in other cases. The T01 and 24 variants use "0308"
                            // without checking DocType.
                            if (this.callaza_i_bZahrMet)
                                callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameter7", "CASE WHEN T0." + this.callaza_i_sKS + " IS NULL OR CONVERT(VARCHAR,T0." + this.callaza_i_sKS + ")='' THEN '120' ELSE CONVERT(VARCHAR,T0." + this.callaza_i_sKS + ") END AS S_KS,");
                            else
                                callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameter7", "CASE WHEN T0." + this.callaza_i_sKS + " IS NULL OR CONVERT(VARCHAR,T0." + this.callaza_i_sKS + ")='' THEN CASE DocType WHEN 'S' THEN '0308' ELSE '0008' END ELSE CONVERT(VARCHAR,T0." + this.callaza_i_sKS + ") END AS S_KS,");
                        }
                        else
                            callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameter7", "'' AS \"S_KS\",");

                        if (this.callaza_i_sKS30 != "-")
                        {
                            if (this.callaza_i_bZahrMet)
                                callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterC", "CASE WHEN T01." + this.callaza_i_sKS30 + " IS NULL OR CONVERT(VARCHAR,T01." + this.callaza_i_sKS30 + ")='' THEN '120' ELSE CONVERT(VARCHAR,T01." + this.callaza_i_sKS30 + ") END AS S_KS,");
                            else
                                callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterC", "CASE WHEN T01." + this.callaza_i_sKS30 + " IS NULL OR CONVERT(VARCHAR,T01." + this.callaza_i_sKS30 + ")='' THEN '0308' ELSE CONVERT(VARCHAR,T01." + this.callaza_i_sKS30 + ") END AS S_KS,");
                        }
                        else
                            callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterC", "'' AS \"S_KS\",");

                        if (this.callaza_i_sKS24 != "-")
                        {
                            if (this.callaza_i_bZahrMet)
                                callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterR", "CASE WHEN T0." + this.callaza_i_sKS24 + " IS NULL OR CONVERT(VARCHAR,T0." + this.callaza_i_sKS24 + ")='' THEN '120' ELSE CONVERT(VARCHAR,T0." + this.callaza_i_sKS24 + ") END AS S_KS,");
                            else
                                callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterR", "CASE WHEN T0." + this.callaza_i_sKS24 + " IS NULL OR CONVERT(VARCHAR,T0." + this.callaza_i_sKS24 + ")='' THEN '0308' ELSE CONVERT(VARCHAR,T0." + this.callaza_i_sKS24 + ") END AS S_KS,");
                        }
                        else
                            callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterR", "'' AS \"S_KS\",");
                    }

                    // SS works like KS, with placeholders 8, D and S; empty values become ten
                    // zeros.
                    if (this.callaza_i_sSS == "-" && this.callaza_i_sSS30 == "-" && this.callaza_i_sSS24 == "-")
                    {
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameter8", "");
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterD", "");
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterS", "");

                        this.callaza_i_sboMatrixFakt.Columns.Item("Col19").Width = 0;
                        this.callaza_i_sboMatrixFakt.Columns.Item("Col19").Editable = false;
                    }
                    else
                    {
                        this.callaza_i_sboMatrixFakt.Columns.Item("Col19").Width = 60;
                        this.callaza_i_sboMatrixFakt.Columns.Item("Col19").Editable = true;

                        if (this.callaza_i_sSS != "-")
                            callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameter8", "CASE WHEN T0." + this.callaza_i_sSS + " IS NULL OR CONVERT(VARCHAR,T0." + this.callaza_i_sSS + ")='' THEN '0000000000' ELSE CONVERT(VARCHAR,T0." + this.callaza_i_sSS + ") END AS S_SS,");
                        else
                            callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameter8", "'' AS \"S_SS\",");

                        if (this.callaza_i_sSS30 != "-")
                            callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterD", "CASE WHEN T01." + this.callaza_i_sSS30 + " IS NULL OR CONVERT(VARCHAR,T01." + this.callaza_i_sSS30 + ")='' THEN '0000000000' ELSE CONVERT(VARCHAR,T01." + this.callaza_i_sSS30 + ") END AS S_SS,");
                        else
                            callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterD", "'' AS \"S_SS\",");

                        if (this.callaza_i_sSS24 != "-")
                            callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterS", "CASE WHEN T0." + this.callaza_i_sSS24 + " IS NULL OR CONVERT(VARCHAR,T0." + this.callaza_i_sSS24 + ")='' THEN '0000000000' ELSE CONVERT(VARCHAR,T0." + this.callaza_i_sSS24 + ") END AS S_SS,");
                        else
                            callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterS", "'' AS \"S_SS\",");
                    }

                    // Pozn works the same way with placeholders G, H and T, and its default is an
                    // empty string.
                    if (this.callaza_i_sPozn == "-" && this.callaza_i_sPozn30 == "-" && this.callaza_i_sPozn24 == "-")
                    {
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterG", "");
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterH", "");
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterT", "");

                        this.callaza_i_sboMatrixFakt.Columns.Item("Col20").Width = 0;
                        this.callaza_i_sboMatrixFakt.Columns.Item("Col20").Editable = false;
                    }
                    else
                    {
                        this.callaza_i_sboMatrixFakt.Columns.Item("Col20").Width = 80;
                        this.callaza_i_sboMatrixFakt.Columns.Item("Col20").Editable = true;

                        if (this.callaza_i_sPozn != "-")
                            callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterG", "CASE WHEN T0." + this.callaza_i_sPozn + " IS NULL OR CONVERT(VARCHAR,T0." + this.callaza_i_sPozn + ")='' THEN '' ELSE CONVERT(VARCHAR,T0." + this.callaza_i_sPozn + ") END AS S_Pozn,");
                        else
                            callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterG", "'' AS \"S_Pozn\",");

                        if (this.callaza_i_sPozn30 != "-")
                            callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterH", "CASE WHEN T01." + this.callaza_i_sPozn30 + " IS NULL OR CONVERT(VARCHAR,T01." + this.callaza_i_sPozn30 + ")='' THEN '' ELSE CONVERT(VARCHAR,T01." + this.callaza_i_sPozn30 + ") END AS S_Pozn,");
                        else
                            callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterH", "'' AS \"S_Pozn\",");

                        if (this.callaza_i_sPozn24 != "-")
                            callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterT", "CASE WHEN T0." + this.callaza_i_sPozn24 + " IS NULL OR CONVERT(VARCHAR,T0." + this.callaza_i_sPozn24 + ")='' THEN '' ELSE CONVERT(VARCHAR,T0." + this.callaza_i_sPozn24 + ") END AS S_Pozn,");
                        else
                            callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterT", "'' AS \"S_Pozn\",");
                    }

                    // Bank code, account, IBAN and payment block for JE and JX rows. With a 30
                    // setting, a non-empty value in that T01 column wins over the T1 partner
                    // default for JE, while JX uses only the T01 column or ''. Bank codes have the
                    // form BankCode + '|' + BankCountr, and CALLAZA_m_MarkEnabled later requires
                    // that '|'.
                    if (this.callaza_i_sKB30 == "-")
                    {
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterM_JE", "T1.BankCode+'|'+T1.BankCountr");
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterM_JX", "''");
                    }
                    else
                    {
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterM_JE", "CASE WHEN ISNULL(T01." + this.callaza_i_sKB30 + ",'')!='' THEN ISNULL(T01." + this.callaza_i_sKB30 + ",'') ELSE T1.BankCode+'|'+T1.BankCountr END");
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterM_JX", "ISNULL(T01." + this.callaza_i_sKB30 + ",'')");
                    }

                    if (this.callaza_i_sAC30 == "-")
                    {
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterN_JE", "T1.\"DflAccount\"");
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterN_JX", "''");
                    }
                    else
                    {
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterN_JE", "CASE WHEN ISNULL(T01." + this.callaza_i_sAC30 + ",'')!='' THEN ISNULL(T01." + this.callaza_i_sAC30 + ",'') ELSE T1.DflAccount END");
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterN_JX", "ISNULL(T01." + this.callaza_i_sAC30 + ",'')");
                    }

                    if (this.callaza_i_sIB30 == "-")
                    {
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterO_JE", "T1.\"DflIBAN\"");
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterO_JX", "''");
                    }
                    else
                    {
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterO_JE", "CASE WHEN ISNULL(T01." + this.callaza_i_sIB30 + ",'')!='' THEN ISNULL(T01." + this.callaza_i_sIB30 + ",'') ELSE T1.DflIBAN END");
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterO_JX", "ISNULL(T01." + this.callaza_i_sIB30 + ",'')");
                    }

                    // The block value is upper-cased, with 'N' for NULL. Without the setting,
                    // T01.PayBlock is used for both JE and JX.
                    if (this.callaza_i_sBP30 == "-")
                    {
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterP_JE", "T01.\"PayBlock\"");
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterP_JX", "T01.\"PayBlock\"");
                    }
                    else
                    {
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterP_JE", "UPPER(ISNULL(T01." + this.callaza_i_sBP30 + ",'N'))");
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterP_JX", "UPPER(ISNULL(T01." + this.callaza_i_sBP30 + ",'N'))");
                    }

                    // DP and PD rows follow the same pattern on T0; an unset BP24 gives the block
                    // value 'N'.
                    if (this.callaza_i_sKB24 == "-")
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterM_DP", "T1.BankCode+'|'+T1.BankCountr");
                    else
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterM_DP", "CASE WHEN ISNULL(T0." + this.callaza_i_sKB24 + ",'')!='' THEN ISNULL(T0." + this.callaza_i_sKB24 + ",'') ELSE T1.BankCode+'|'+T1.BankCountr END");

                    if (this.callaza_i_sAC24 == "-")
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterN_DP", "T1.\"DflAccount\"");
                    else
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterN_DP", "CASE WHEN ISNULL(T0." + this.callaza_i_sAC24 + ",'')!='' THEN ISNULL(T0." + this.callaza_i_sAC24 + ",'') ELSE T1.DflAccount END");

                    if (this.callaza_i_sIB24 == "-")
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterO_DP", "T1.\"DflIBAN\"");
                    else
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterO_DP", "CASE WHEN ISNULL(T0." + this.callaza_i_sIB24 + ",'')!='' THEN ISNULL(T0." + this.callaza_i_sIB24 + ",'') ELSE T1.DflIBAN END");

                    if (this.callaza_i_sBP24 == "-")
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterP_DP", "'N'");
                    else
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterP_DP", "UPPER(ISNULL(T0." + this.callaza_i_sBP24 + ",'N'))");

                    if (this.callaza_i_sKBPD == "-")
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterM_PD", "T1.BankCode+'|'+T1.BankCountr");
                    else
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterM_PD", "CASE WHEN ISNULL(T0." + this.callaza_i_sKBPD + ",'')!='' THEN ISNULL(T0." + this.callaza_i_sKBPD + ",'') ELSE T1.BankCode+'|'+T1.BankCountr END");

                    if (this.callaza_i_sACPD == "-")
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterN_PD", "T1.\"DflAccount\"");
                    else
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterN_PD", "CASE WHEN ISNULL(T0." + this.callaza_i_sACPD + ",'')!='' THEN ISNULL(T0." + this.callaza_i_sACPD + ",'') ELSE T1.DflAccount END");

                    if (this.callaza_i_sIBPD == "-")
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterO_PD", "T1.\"DflIBAN\"");
                    else
                        callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterO_PD", "CASE WHEN ISNULL(T0." + this.callaza_i_sIBPD + ",'')!='' THEN ISNULL(T0." + this.callaza_i_sIBPD + ",'') ELSE T1.DflIBAN END");
                }

                // These placeholders are shared by both paths: the currency from CALLAZA_CMen and
                // the format code.
                callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameter2", callaza_sMen);
                callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameter4", this.callaza_i_sStrOut);

                // The title of the shifted due date column shows the shift, for example "<Col8
                // title>+5". The column is hidden when due dates are not used per row or the shift
                // is "0".
                this.callaza_i_sboMatrixFakt.Columns.Item("Col8_1").TitleObject.Caption = this.callaza_i_sboMatrixFakt.Columns.Item("Col8").TitleObject.Caption + this._sZDS;
                if (!this.callaza_i_bDle || this._sZDS == "0")
                    this.callaza_i_sboMatrixFakt.Columns.Item("Col8_1").Visible = false;

                // Per-row date: the due date moved by _sZDS days, written as yyyymmdd (style 112),
                // but never earlier than today. With a shift of +0, a due date three days past
                // yields today. Without CALLAZA_HDle every row gets the quoted callaza_i_sDSpl.
                if (this.callaza_i_bDle)
                {
                    callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameter5", "CASE WHEN CONVERT(VARCHAR,DATEADD(DAY," + this._sZDS + ",T0.DocDueDate),112)<=CONVERT(VARCHAR,GETDATE(),112) THEN CONVERT(VARCHAR,GETDATE(),112) ELSE CONVERT(VARCHAR(8),DATEADD(DAY," + this._sZDS + ",T0.DocDueDate),112) END");
                    callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterW", "CASE WHEN CONVERT(VARCHAR,DATEADD(DAY," + this._sZDS + ",T06.DueDate),112)<=CONVERT(VARCHAR,GETDATE(),112) THEN CONVERT(VARCHAR,GETDATE(),112) ELSE CONVERT(VARCHAR(8),DATEADD(DAY," + this._sZDS + ",T06.DueDate),112) END");
                    callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterY", "CASE WHEN CONVERT(VARCHAR,DATEADD(DAY," + this._sZDS + ",T01.DueDate),112)<=CONVERT(VARCHAR,GETDATE(),112) THEN CONVERT(VARCHAR,GETDATE(),112) ELSE CONVERT(VARCHAR(8),DATEADD(DAY," + this._sZDS + ",T01.DueDate),112) END");
                }
                else
                {
                    callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameter5", "'" + this.callaza_i_sDSpl.Replace("'", "''") + "'");
                    callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterW", "'" + this.callaza_i_sDSpl.Replace("'", "''") + "'");
                    callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterY", "'" + this.callaza_i_sDSpl.Replace("'", "''") + "'");
                }

                // These four placeholders always get the clamped expression, whatever
                // callaza_i_bDle is.
                callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameter(5)", "CASE WHEN CONVERT(VARCHAR(8),DATEADD(DAY," + this._sZDS + ",DocDueDate),112)<=CONVERT(VARCHAR,GETDATE(),112) THEN CONVERT(VARCHAR,GETDATE(),112) ELSE CONVERT(VARCHAR(8),DATEADD(DAY," + this._sZDS + ",DocDueDate),112) END");
                callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameter(W)", "CASE WHEN CONVERT(VARCHAR(8),DATEADD(DAY," + this._sZDS + ",DueDate),112)<=CONVERT(VARCHAR,GETDATE(),112) THEN CONVERT(VARCHAR,GETDATE(),112) ELSE CONVERT(VARCHAR(8),DATEADD(DAY," + this._sZDS + ",DueDate),112) END");
                callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameter(51)", "CASE WHEN CONVERT(VARCHAR(8),DATEADD(DAY," + this._sZDS + ",T0.DocDueDate),112)<=CONVERT(VARCHAR,GETDATE(),112) THEN CONVERT(VARCHAR,GETDATE(),112) ELSE CONVERT(VARCHAR(8),DATEADD(DAY," + this._sZDS + ",T0.DocDueDate),112) END");
                callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameter(W1)", "CASE WHEN CONVERT(VARCHAR(8),DATEADD(DAY," + this._sZDS + ",T6.DueDate),112)<=CONVERT(VARCHAR,GETDATE(),112) THEN CONVERT(VARCHAR,GETDATE(),112) ELSE CONVERT(VARCHAR(8),DATEADD(DAY," + this._sZDS + ",T6.DueDate),112) END");

                // Col11 is hidden for the first group of formats and, for the second group, shown
                // with valid values from template 91. Formats in neither list keep the earlier
                // setting, which hides it.
                SAPbouiCOM.Column _oColumn11 = this.callaza_i_sboMatrixFakt.Columns.Item("Col11");
                switch (this.callaza_i_sStrOut)
                {
                    case "K01O":
                    case "G01O":
                    case "V01O":
                    case "M01O":
                    case "M03O":
                    case "A01O":
                    case "C01O":
                    case "D01O":
                    case "C04O":
                        _oColumn11.Visible = false;

                        break;
                    case "G02O":
                    case "G03O":
                    case "V02O":
                    case "M02O":
                    case "M04O":
                    case "C02O":
                    case "D02O":
                    case "C03O":
                    case "S01O":
                    case "C05O":
                    case "S02O":
                    case "G04O":
                    case "C06O":
                    case "C07O":
                    case "S03O":
                        _oColumn11.Visible = true;
                        string callaza_Select = callaza_i_sSelectVV_Charges.Replace("callaza_parameter", this.callaza_i_sStrOut);
                        this.CALLAZA_m_SetColumnValidValuesDB(this.callaza_i_sboMatrixFakt, "Col11", callaza_Select, false);
                        break;
                }

                // Exactly one of the account column (Col5_0) and the IBAN column (Col5_1) is
                // visible; the "Z" and "G" types show IBAN.
                this.callaza_i_sboMatrixFakt.Columns.Item("Col5_0").Visible = !this.callaza_i_bZahrMet && !this.callaza_i_bVseobMet;
                this.callaza_i_sboMatrixFakt.Columns.Item("Col5_1").Visible = !this.callaza_i_sboMatrixFakt.Columns.Item("Col5_0").Visible;

                // Conditions are appended as " cond AND", and the trailing " AND" (4 characters)
                // is cut off before ORDER BY. On the CPD path nothing else is appended, so this "
                // AND" is added and removed again.
                callaza_sSelectForm += " AND";

                // The parent's filters apply only to new selections, never to stored rows.
                if (this.callaza_i_sSeriesPD == "")
                {
                    if (callaza_sDatOd != "" && callaza_sDatDo != "")
                    {
                        callaza_sSelectForm = callaza_sSelectForm + " \"S_Spl\">='" + callaza_sDatOd + "' AND \"S_Spl\"<='" + callaza_sDatDo + "'";
                        callaza_sSelectForm += " AND";
                    }
                    else if (callaza_sDatOd != "" && callaza_sDatDo == "")
                    {
                        callaza_sSelectForm = callaza_sSelectForm + " \"S_Spl\">='" + callaza_sDatOd + "'";
                        callaza_sSelectForm += " AND";
                    }
                    else if (callaza_sDatOd == "" && callaza_sDatDo != "")
                    {
                        callaza_sSelectForm = callaza_sSelectForm + " \"S_Spl\"<='" + callaza_sDatDo + "'";
                        callaza_sSelectForm += " AND";
                    }

                    // Supplier filter (CardType 'S') from CALLAZA_HDod, with an optional code
                    // range and group list. When the flag is not 'Y', the condition becomes
                    // CardType = '-'.
                    string callaza_sWhereOdb = "";
                    if (callaza_sOdb == "Y")
                    {
                        if (callaza_sOdbOd != "" && callaza_sOdbDo != "")
                            callaza_sWhereOdb = "T1.\"CardType\"='S' AND T1.\"CardCode\">=N'" + callaza_sOdbOd + "' AND T1.\"CardCode\"<=N'" + callaza_sOdbDo + "'";
                        else if (callaza_sOdbOd != "" && callaza_sOdbDo == "")
                            callaza_sWhereOdb = "T1.\"CardType\"='S' AND T1.\"CardCode\">=N'" + callaza_sOdbOd + "'";
                        else if (callaza_sOdbOd == "" && callaza_sOdbDo != "")
                            callaza_sWhereOdb = "T1.\"CardType\"='S' AND T1.\"CardCode\"<=N'" + callaza_sOdbDo + "'";
                        else
                            callaza_sWhereOdb = "T1.\"CardType\"='S'";

                        if (callaza_sSkup != "")
                        {
                            if (callaza_sWhereOdb != "")
                                callaza_sWhereOdb = callaza_sWhereOdb + " AND T1.\"GroupCode\" IN (" + callaza_sSkup + ")";
                            else
                                callaza_sWhereOdb = "T1.\"GroupCode\" IN (" + callaza_sSkup + ")";
                        }
                    }
                    else
                        callaza_sWhereOdb = "T1.\"CardType\"='-'";

                    // An empty condition becomes "1=1", so the template stays valid SQL.
                    callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterI", callaza_sWhereOdb == "" ? "1=1" : callaza_sWhereOdb);

                    // Customer filter (CardType 'C') from CALLAZA_HOdb, built only when the PD, DP
                    // or JE setting is 'Y'. With the flag 'Y' but none of those set, it stays
                    // empty and becomes "1=1".
                    string callaza_sWhere1Odb = "";
                    if (callaza_sOdb1 == "Y")
                    {
                        if (callaza_sPD == "Y" || callaza_sDP == "Y" || callaza_sJE == "Y")
                        {
                            if (callaza_sOdbOd1 != "" && callaza_sOdbDo1 != "")
                                callaza_sWhere1Odb = "T1.\"CardType\"='C' AND T1.\"CardCode\">=N'" + callaza_sOdbOd1 + "' AND T1.\"CardCode\"<=N'" + callaza_sOdbDo1 + "'";
                            else if (callaza_sOdbOd1 != "" && callaza_sOdbDo1 == "")
                                callaza_sWhere1Odb = "T1.\"CardType\"='C' AND T1.\"CardCode\">=N'" + callaza_sOdbOd1 + "'";
                            else if (callaza_sOdbOd1 == "" && callaza_sOdbDo1 != "")
                                callaza_sWhere1Odb = "T1.\"CardType\"='C' AND T1.\"CardCode\"<=N'" + callaza_sOdbDo1 + "'";
                            else
                                callaza_sWhere1Odb = "T1.\"CardType\"='C'";

                            if (callaza_sSkup1 != "")
                            {
                                if (callaza_sWhere1Odb != "")
                                    callaza_sWhere1Odb = callaza_sWhere1Odb + " AND T1.\"GroupCode\" IN (" + callaza_sSkup1 + ")";
                                else
                                    callaza_sWhere1Odb = "T1.\"GroupCode\" IN (" + callaza_sSkup1 + ")";
                            }
                        }
                    }
                    else
                        callaza_sWhere1Odb = "T1.\"CardType\"='-'";

                    callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterJ", callaza_sWhere1Odb == "" ? "1=1" : callaza_sWhere1Odb);

                    // Combined condition: "((T1.CardType='S') OR (T1.CardType='C'))" when both
                    // parts are set, a single part on its own, or "1=1".
                    string _wOdb = "";
                    if (callaza_sWhereOdb != "" && callaza_sWhere1Odb != "")
                        _wOdb = "((" + callaza_sWhereOdb + ") OR (" + callaza_sWhere1Odb + "))";
                    else if (callaza_sWhereOdb != "" && callaza_sWhere1Odb == "")
                        _wOdb = callaza_sWhereOdb;
                    else if (callaza_sWhereOdb == "" && callaza_sWhere1Odb != "")
                        _wOdb = callaza_sWhere1Odb;
                    callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterK", _wOdb == "" ? "1=1" : _wOdb);

                    // With CALLAZA_HPob 'Y' the branch filter is BPLId IN (list) and parameterV is
                    // 'Y'; otherwise they are "1=1" and 'N'.
                    string _wPob = "1=1";
                    string _zPob = "N";
                    if (callaza_bPob)
                    {
                        _wPob = "\"BPLId\" IN (" + callaza_sPob + ")";
                        _zPob = "Y";
                    }
                    callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterU", _wPob);
                    callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterV", _zPob);

                    // Both amount bounds on S_CastUhr are always applied, after parsing through
                    // CALLAZA_m_ParseDecimal.
                    callaza_sSelectForm = callaza_sSelectForm + " \"S_CastUhr\">=" + this.CALLAZA_p_Bussiness.CALLAZA_m_ParseDecimal(callaza_sCasOd) + " AND \"S_CastUhr\"<=" + this.CALLAZA_p_Bussiness.CALLAZA_m_ParseDecimal(callaza_sCasDo);
                    callaza_sSelectForm += " AND";

                    // Account range on DebPayAcct. Rows whose S_Inter starts with "JX-" pass
                    // whatever the range is.
                    if (callaza_sUcOd != "" && callaza_sUcDo != "")
                    {
                        callaza_sSelectForm = callaza_sSelectForm + " ((\"DebPayAcct\">=N'" + callaza_sUcOd + "' AND \"DebPayAcct\"<=N'" + callaza_sUcDo + "') OR SUBSTRING(\"S_Inter\",1,3)='JX-')";
                        callaza_sSelectForm += " AND";
                    }
                    else if (callaza_sUcOd != "" && callaza_sUcDo == "")
                    {
                        callaza_sSelectForm = callaza_sSelectForm + " ((\"DebPayAcct\">=N'" + callaza_sUcOd + "') OR SUBSTRING(\"S_Inter\",1,3)='JX-')";
                        callaza_sSelectForm += " AND";
                    }
                    else if (callaza_sUcOd == "" && callaza_sUcDo != "")
                    {
                        callaza_sSelectForm = callaza_sSelectForm + " ((\"DebPayAcct\"<=N'" + callaza_sUcDo + "') OR SUBSTRING(\"S_Inter\",1,3)='JX-')";
                        callaza_sSelectForm += " AND";
                    }

                    if (callaza_sPrjOd != "" && callaza_sPrjDo != "")
                    {
                        callaza_sSelectForm = callaza_sSelectForm + " \"Project\">=N'" + callaza_sPrjOd + "' AND \"Project\"<=N'" + callaza_sPrjDo + "'";
                        callaza_sSelectForm += " AND";
                    }
                    else if (callaza_sPrjOd != "" && callaza_sPrjDo == "")
                    {
                        callaza_sSelectForm = callaza_sSelectForm + " \"Project\">=N'" + callaza_sPrjOd + "'";
                        callaza_sSelectForm += " AND";
                    }
                    else if (callaza_sPrjOd == "" && callaza_sPrjDo != "")
                    {
                        callaza_sSelectForm = callaza_sSelectForm + " \"Project\"<=N'" + callaza_sPrjDo + "'";
                        callaza_sSelectForm += " AND";
                    }
                }

                // Setting flags become the literal values the templates compare against: 'Y' gives
                // "O", "'C','S'" or "30", and anything else gives "X", "'X'" or "XX".
                callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameter9", callaza_sPZD == "Y" ? "O" : "X");
                callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterL", callaza_sPD == "Y" ? "O" : "X");
                callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterQ", callaza_sDP == "Y" ? "'C','S'" : "'X'");
                callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterE", callaza_sJE == "Y" ? "30" : "XX");
                callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterF", callaza_sJEX == "Y" ? "30" : "XX");

                // Placeholder A, untouched until now on the new-selection path, becomes -1 on both
                // paths.
                callaza_sSelectForm = callaza_sSelectForm.Replace("callaza_parameterA", "-1");
                callaza_sSelectForm = callaza_sSelectForm.Substring(0, callaza_sSelectForm.Length - 4);
                callaza_sSelectForm = callaza_sSelectForm + " ORDER BY " + callaza_sOrderBy;

                // Only columns marked sortable are tracked by the GRID_SORT handler.
                foreach (SAPbouiCOM.Column callaza_oColumn in this.callaza_i_sboMatrixFakt.Columns)
                    if (callaza_oColumn.TitleObject.Sortable)
                        _alSortMatrix.Add(callaza_oColumn.UniqueID);

                // A template containing the marker callaza_parameter## is wrapped, with quotes
                // doubled, into template 14. A non-empty first value is a table name to read
                // everything from; otherwise the built statement is run directly.
                if (callaza_sSelectForm.IndexOf("callaza_parameter##") > 0)
                {
                    callaza_sSelectForm = callaza_sSelectForm.Replace("'", "''");

                    string callaza_sSelect = this.callaza_i_sSelectPLPR.Replace("callaza_parameter(select)", callaza_sSelectForm);
                    string callaza_sTableName = this.CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_sSelect);

                    if (callaza_sTableName != "")
                        this.callaza_i_dtMatrixFakt = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable("SELECT * FROM \"" + callaza_sTableName + "\"", true);
                    else
                        this.callaza_i_dtMatrixFakt = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(callaza_sSelectForm, true);

                }
                else
                    this.callaza_i_dtMatrixFakt = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(callaza_sSelectForm, true);

                // Numbers the rows 1 to n in MFakt and pads the amounts and S_DPoSpl to 20
                // characters; for example, 7 becomes "00000000000000000007". Text sorts then
                // follow numeric order for non-negative values.
                int _iRow = 0;
                foreach (DataRow callaza_oRow in this.callaza_i_dtMatrixFakt.Rows)
                {
                    callaza_oRow["MFakt"] = ++_iRow;

                    callaza_oRow["S_Cast"] = this.CALLAZA_p_Bussiness.CALLAZA_m_TransformNumberToString(this.CALLAZA_m_ParseDecimal(callaza_oRow["S_Cast"].ToString()), 6, false).PadLeft(20, '0');
                    callaza_oRow["S_CastUhr"] = this.CALLAZA_p_Bussiness.CALLAZA_m_TransformNumberToString(this.CALLAZA_m_ParseDecimal(callaza_oRow["S_CastUhr"].ToString()), 6, false).PadLeft(20, '0');
                    callaza_oRow["S_SplZost"] = this.CALLAZA_p_Bussiness.CALLAZA_m_TransformNumberToString(this.CALLAZA_m_ParseDecimal(callaza_oRow["S_SplZost"].ToString()), 6, false).PadLeft(20, '0');
                    callaza_oRow["S_DiscP"] = this.CALLAZA_p_Bussiness.CALLAZA_m_TransformNumberToString(this.CALLAZA_m_ParseDecimal(callaza_oRow["S_DiscP"].ToString()), 6, false).PadLeft(20, '0');
                    callaza_oRow["S_DPoSpl"] = this.CALLAZA_m_ParseInt(callaza_oRow["S_DPoSpl"].ToString()).ToString().PadLeft(20, '0');
                }

                // The matrix is refilled from the padded table, and the wrapper is fetched again
                // because the fill takes the matrix by ref.
                this.CALLAZA_p_Bussiness.CALLAZA_m_FillMatrixFromDataTable(this.CALLAZA_p_SboForm, ref this.callaza_i_sboMatrixFakt, ref this.callaza_i_dtMatrixFakt, false);
                this.callaza_i_clsMatrixFakt = this.CALLAZA_p_Matrixes["CALLAZA_MFakt"];

                this.callaza_i_sMenuCALLAZA_1292 = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_LoadForm_01");

                // The position is recorded before the form is maximized, so any later resize,
                // including the one from maximizing, moves CALLAZA_NMet back here.
                this.callaza_i_htResize.Add("CALLAZA_NMet_T", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_NMet").Top);
                this.callaza_i_htResize.Add("CALLAZA_NMet_L", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_NMet").Left);
                this.callaza_i_bResize = true;
                this.CALLAZA_p_SboForm.State = BoFormStateEnum.fs_Maximized;

                // If any row's Col6 starts with JX or JE, Col5 and the visible account or IBAN
                // column become editable, and Col5 gets valid values from template 93. The first
                // such row is enough and the loop stops. A cell shorter than two characters makes
                // Substring throw.
                SAPbouiCOM.Cells callaza_oCells = this.callaza_i_sboMatrixFakt.Columns.Item("Col6").Cells;
                SAPbouiCOM.EditText callaza_oEdit;
                int _iRowsCount = this.callaza_i_sboMatrixFakt.RowCount;
                for (int i = 1; i <= _iRowsCount; i++)
                {
                    callaza_oEdit = (SAPbouiCOM.EditText)callaza_oCells.Item(i).Specific;
                    if (callaza_oEdit.String.Substring(0, 2) == "JX" || callaza_oEdit.String.Substring(0, 2) == "JE")
                    {
                        this.callaza_i_sboMatrixFakt.Columns.Item("Col5").Editable = true;
                        if (this.callaza_i_sboMatrixFakt.Columns.Item("Col5_1").Visible)
                            this.callaza_i_sboMatrixFakt.Columns.Item("Col5_1").Editable = true;
                        else
                            this.callaza_i_sboMatrixFakt.Columns.Item("Col5_0").Editable = true;
                        this.CALLAZA_m_SetColumnValidValuesDB(this.callaza_i_sboMatrixFakt, "Col5", callaza_i_sSelectVV_ODSC, false);
                        break;
                    }
                }

                // IBAN verification needs a date from the parent and a visible Col5_1. The
                // column's index is kept for the font color calls.
                this._sDatumIBAN = this.callaza_i_clsFVPLN.p_DatumIBAN;
                if (this._sDatumIBAN != "")
                {
                    for (int i = 0; i < this.callaza_i_sboMatrixFakt.Columns.Count; i++)
                    {
                        if (this.callaza_i_sboMatrixFakt.Columns.Item(i).UniqueID == "Col5_1")
                        {
                            if (!this.callaza_i_sboMatrixFakt.Columns.Item("Col5_1").Visible)
                                break;

                            this._iColumnIBAN = i;
                            this._bVerifyIBAN = true;

                            break;
                        }
                    }
                }

                // Selects the form if it is not already selected, then puts it into OK mode.
                if (!this.CALLAZA_p_SboForm.Selected)
                    this.CALLAZA_p_SboForm.Select();

                this.CALLAZA_m_ModeOk();
            }
            catch (Exception e)
            {
                this.CALLAZA_p_SboApplication.MessageBox(e.Message, 1, "", "", "");
            }
        }
        /// <summary>
        /// Checks one matrix row and returns whether it may be paid. Each failed rule adds a
        /// localized line to the message. An IBAN finding from m_ObuValidation adds a line and is
        /// counted in a_iInvalidIBAN, but it does not make the result false. In single-row mode the
        /// message is shown and a failing row is unticked; in all-rows mode the text is only
        /// stored. Exceptions go to the caller.
        /// </summary>
        private bool CALLAZA_m_MarkEnabled(int callaza_a_iRow, bool callaza_a_bAllRows, out bool callaza_a_bModifiedRow, ref int a_iInvalidIBAN)
        {
            bool callaza_bPass = false;
            callaza_a_bModifiedRow = false;

            try
            {
                bool _bAdd = true;
                string msg = "";
                string value;

                // Col4 is checked for length 10 by CALLAZA_m_IsVariableSymbolValid, which takes
                // the value by ref. Whatever value it leaves is written back to Col4 when the row
                // passes.
                value = this.callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col4", callaza_a_iRow);
                if (!this.CALLAZA_p_Bussiness.CALLAZA_m_IsVariableSymbolValid(ref value, 10, true))
                {
                    _bAdd = false;
                    msg = msg + "\n" + CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_MarkEnabled_02");
                }

                // KS is checked only when some KS setting exists: three digits for the "Z" type,
                // four otherwise.
                if (this.callaza_i_sKS != "-" || this.callaza_i_sKS30 != "-" || this.callaza_i_sKS24 != "-")
                {
                    string valueKS = this.callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col18", callaza_a_iRow);
                    if (!this.CALLAZA_p_Bussiness.CALLAZA_m_IsVariableSymbolValid(ref valueKS, this.callaza_i_bZahrMet ? 3 : 4, false))
                    {
                        _bAdd = false;
                        if (this.callaza_i_bZahrMet)
                            msg = msg + "\n" + CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_MarkEnabled_11");
                        else
                            msg = msg + "\n" + CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_MarkEnabled_09");
                    }
                }

                if (this.callaza_i_sSS != "-" || this.callaza_i_sSS30 != "-" || this.callaza_i_sSS24 != "-")
                {
                    string valueSS = this.callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col19", callaza_a_iRow);
                    if (!this.CALLAZA_p_Bussiness.CALLAZA_m_IsVariableSymbolValid(ref valueSS, 10, false))
                    {
                        _bAdd = false;
                        msg = msg + "\n" + CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_MarkEnabled_10");
                    }
                }

                // Text longer than _iPoznMaxLength fails, for example 36 characters under a limit
                // of 35. With a limit of 0 this block never runs, because all Pozn settings are
                // then "-".
                if (this.callaza_i_sPozn != "-" || this.callaza_i_sPozn30 != "-" || this.callaza_i_sPozn24 != "-")
                {
                    if (this.callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col20", callaza_a_iRow).Length > this._iPoznMaxLength)
                    {
                        _bAdd = false;
                        msg = msg + "\n" + CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_MarkEnabled_12").Replace("%par1%", this._iPoznMaxLength.ToString());
                    }
                }

                // The bank code must contain '|', the separator produced by the BankCode + '|' +
                // BankCountr expressions in the query.
                if (this.callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col5", callaza_a_iRow) == "" || this.callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col5", callaza_a_iRow).IndexOf("|") < 0)
                {
                    _bAdd = false;
                    msg = msg + "\n" + CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_MarkEnabled_13");
                }

                // The "Z" and "G" types need an IBAN. The others need an account whose prefix and
                // number, as returned by CALLAZA_m_GetPrefixAndAccountFromComplex, pass
                // CALLAZA_m_CheckModulo11.
                if (this.callaza_i_bZahrMet || this.callaza_i_bVseobMet)
                {
                    if (this.callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col5_1", callaza_a_iRow) == "")
                    {
                        _bAdd = false;
                        msg = msg + "\n" + CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_MarkEnabled_07");
                    }
                }
                else
                {
                    if (this.callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col5_0", callaza_a_iRow) == "")
                    {
                        _bAdd = false;
                        msg = msg + "\n" + CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_MarkEnabled_03");
                    }
                    else
                    {
                        string callaza_sAcctNum = CALLAZA_p_Bussiness.CALLAZA_m_GetPrefixAndAccountFromComplex(this.callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col5_0", callaza_a_iRow));
                        if (!CALLAZA_p_Bussiness.CALLAZA_m_CheckModulo11(callaza_sAcctNum))
                        {
                            _bAdd = false;
                            msg = msg + "\n" + CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_MarkEnabled_04");
                        }
                    }
                }

                // With per-row dates, the shown date must not lie before today. That is Col8_1
                // when a shift is set, otherwise Col8.
                if (this.callaza_i_bDle)
                {
                    string docDueDate = CALLAZA_p_Bussiness.CALLAZA_m_ConvertDateSapToSql(this.callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue((this._sZDS != "0") ? "Col8_1" : "Col8", callaza_a_iRow), false, this.CALLAZA_p_SboCompany);
                    string curDate = CALLAZA_p_Bussiness.CALLAZA_m_GetCurrentDateForSQL(false);
                    // Both strings are parsed as integers. For yyyymmdd text a later day is always
                    // the larger number, so yesterday's date fails and today's passes.
                    if (this.CALLAZA_m_ParseInt(curDate) > this.CALLAZA_m_ParseInt(docDueDate))
                    {
                        _bAdd = false;
                        msg = msg + "\n" + CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, (this._sZDS != "0") ? "CALLAZA_m_MarkEnabled_14" : "CALLAZA_m_MarkEnabled_05");
                    }
                }

                // Formats of the second group need a charges choice in Col11.
                switch (this.callaza_i_sStrOut)
                {
                    case "K01O":
                    case "G01O":
                    case "V01O":
                    case "M01O":
                    case "M03O":
                    case "A01O":
                    case "C01O":
                    case "D01O":
                    case "C04O":
                        break;
                    case "G02O":
                    case "G03O":
                    case "V02O":
                    case "M02O":
                    case "M04O":
                    case "C02O":
                    case "D02O":
                    case "C03O":
                    case "S01O":
                    case "C05O":
                    case "S02O":
                    case "G04O":
                    case "C06O":
                    case "C07O":
                    case "S03O":
                        if (this.callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col11", callaza_a_iRow) == "")
                        {
                            _bAdd = false;
                            msg = msg + "\n" + CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_MarkEnabled_06");
                        }
                        break;
                }

                // The amount must be positive and no larger than Col13. With 100 remaining, 0 and
                // 120 fail and 100 passes.
                decimal amount = this.CALLAZA_m_ParseDecimal(this.CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSapToSql(this.callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col10", callaza_a_iRow)));
                decimal remainedAmount = this.CALLAZA_m_ParseDecimal(this.CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSapToSql(this.callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col13", callaza_a_iRow)));
                if (amount <= 0 || amount > remainedAmount)
                {
                    _bAdd = false;
                    msg = msg + "\n" + CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_MarkEnabled_08");
                }

                // Returns extra lines, such as a missing SWIFT for formats that need one, and any
                // of them fails the row.
                string callaza_sSp = this.CALLAZA_m_SpecificValidation(callaza_a_iRow);
                if (callaza_sSp != "")
                {
                    _bAdd = false;
                    msg += callaza_sSp;
                }

                string callaza_sRet = "";
                // Checks the IBAN against the parent's date. A finding turns the IBAN cell red
                // only when m_ObuValidation sets bActiveRow.
                if (this._bVerifyIBAN)
                {
                    string sPartnerCode = this.callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col2", callaza_a_iRow);
                    string sIBAN = this.callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col5_1", callaza_a_iRow);
                    bool bActiveRow = false;

                    callaza_sRet = this.CALLAZA_p_Bussiness.m_ObuValidation(sPartnerCode, sIBAN, this._sDatumIBAN, ref bActiveRow);
                    if (callaza_sRet != "")
                    {
                        callaza_sRet = "\n" + callaza_sRet;

                        a_iInvalidIBAN += 1;
                        msg += callaza_sRet;

                        if (bActiveRow)
                            callaza_i_sboMatrixFakt.CommonSetting.SetCellFontColor(callaza_a_iRow, this._iColumnIBAN, this._iColorR);
                    }
                }

                // On any failure or IBAN finding the text is kept in callaza_i_sErrMsg, but only a
                // real failure unticks the row.
                if (!_bAdd || callaza_sRet != "")
                {
                    this.callaza_i_sErrMsg = msg;

                    if (!callaza_a_bAllRows)
                    {
                        this.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg, 1, "", "", "");

                        if (!_bAdd)
                            this.callaza_i_clsMatrixFakt.CALLAZA_m_SetCellValue("Col12", callaza_a_iRow, "N");
                    }
                }
                else
                {
                    // bModifiedRow is raised for every passing row whose Col4 is non-empty, not
                    // only when the value actually changed.
                    if (value != "")
                    {
                        this.callaza_i_clsMatrixFakt.CALLAZA_m_SetCellValue("Col4", callaza_a_iRow, value);

                        callaza_a_bModifiedRow = true;
                    }
                }

                callaza_bPass = _bAdd;
            }
            catch (Exception e)
            {
                throw e;
            }

            return callaza_bPass;
        }

        /// <summary>
        /// Sums S_CastUhr over the DataTable rows whose S_Spr is 'Y'. The matrix is not read, so
        /// ticks must be copied into S_Spr first. Errors are swallowed and return the sum reached
        /// so far, which is 0 when there is no DataTable.
        /// </summary>
        private decimal CALLAZA_m_GetSelectedInvoicesValue()
        {
            decimal callaza_iSum = 0;

            try
            {
                DataRow[] callaza_oRows = this.callaza_i_dtMatrixFakt.Select("S_Spr='Y'");

                foreach (DataRow callaza_oRow in callaza_oRows)
                    callaza_iSum += this.CALLAZA_m_ParseDecimal(callaza_oRow["S_CastUhr"].ToString());
            }
            catch
            {
            }

            return callaza_iSum;
        }

        /// <summary>
        /// Default KS for a row whose Col18 is empty or for which no KS setting exists.
        /// </summary>
        private string CALLAZA_m_GetInvoiceConstSymbol(string callaza_a_sInvoiceType, string callaza_a_sDocEntry)
        {
            string callaza_sRet = "";

            try
            {
                // "120" for the "Z" type, and "0000" for JE, JX and DP rows, without any query.
                if (this.callaza_i_bZahrMet)
                    callaza_sRet = "120";
                else
                {
                    if (callaza_a_sInvoiceType == "JE" || callaza_a_sInvoiceType == "JX" || callaza_a_sInvoiceType == "DP")
                        callaza_sRet = "0000";
                    else
                    {
                        // Other prefixes map to a document table, and template 6 returns that
                        // document's type: "I" gives "0008", "S" gives "0308", an empty result
                        // gives "0000", and any other value is returned unchanged. An unmapped
                        // prefix leaves the table name empty. On an exception the message is shown
                        // and "" is returned.
                        string callaza_sTableName = "";
                        switch (callaza_a_sInvoiceType)
                        {
                            case "FA": //Faktura prijata
                                callaza_sTableName = "OPCH";
                                break;
                            case "ZP": //ZAP
                                callaza_sTableName = "ODPO";
                                break;
                            case "PC":
                                callaza_sTableName = "ORPC";
                                break;
                            case "CU":
                                callaza_sTableName = "OCPI";
                                break;
                            case "PF":
                            case "PZ": //Zálohová faktúra
                                callaza_sTableName = "ODRF";
                                break;
                            case "OF":
                                callaza_sTableName = "OINV";
                                break;
                            case "CS":
                                callaza_sTableName = "OCSI";
                                break;
                            case "OD":
                                callaza_sTableName = "ORIN";
                                break;
                        }

                        string callaza_sSelect = this.callaza_i_sSelectDocType.Replace("callaza_parameter1", callaza_sTableName);
                        callaza_sSelect = callaza_sSelect.Replace("callaza_parameter2", callaza_a_sDocEntry);

                        callaza_sRet = this.CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_sSelect);
                        switch (callaza_sRet)
                        {
                            case "":
                                callaza_sRet = "0000";
                                break;
                            case "I":
                                callaza_sRet = "0008";
                                break;
                            case "S":
                                callaza_sRet = "0308";
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                this.CALLAZA_p_SboApplication.MessageBox(e.Message, 1, "", "", "");
            }

            return callaza_sRet;
        }

        /// <summary>
        /// Copies the matrix back into the DataTable after a grid sort, so the table follows the
        /// order the user sees, then pads the numeric columns again as CALLAZA_m_LoadForm does.
        /// </summary>
        private void CALLAZA_m_SortMatrix()
        {
            try
            {
                this.CALLAZA_p_Bussiness.CALLAZA_m_FillDataTableFromMatrix(this.CALLAZA_p_SboForm, ref this.callaza_i_sboMatrixFakt, ref this.callaza_i_dtMatrixFakt, false);
                foreach (DataRow callaza_oRow in this.callaza_i_dtMatrixFakt.Rows)
                {
                    callaza_oRow["S_Cast"] = this.CALLAZA_p_Bussiness.CALLAZA_m_TransformNumberToString(this.CALLAZA_m_ParseDecimal(callaza_oRow["S_Cast"].ToString()), 6, false).PadLeft(20, '0');
                    callaza_oRow["S_CastUhr"] = this.CALLAZA_p_Bussiness.CALLAZA_m_TransformNumberToString(this.CALLAZA_m_ParseDecimal(callaza_oRow["S_CastUhr"].ToString()), 6, false).PadLeft(20, '0');
                    callaza_oRow["S_SplZost"] = this.CALLAZA_p_Bussiness.CALLAZA_m_TransformNumberToString(this.CALLAZA_m_ParseDecimal(callaza_oRow["S_SplZost"].ToString()), 6, false).PadLeft(20, '0');
                    callaza_oRow["S_DiscP"] = this.CALLAZA_p_Bussiness.CALLAZA_m_TransformNumberToString(this.CALLAZA_m_ParseDecimal(callaza_oRow["S_DiscP"].ToString()), 6, false).PadLeft(20, '0');
                    callaza_oRow["S_DPoSpl"] = this.CALLAZA_m_ParseInt(callaza_oRow["S_DPoSpl"].ToString()).ToString().PadLeft(20, '0');
                }
            }
            catch (Exception e)
            {
                this.CALLAZA_p_SboApplication.MessageBox(e.Message, 1, "", "", "");
            }
        }

        /// <summary>
        /// Sorts by the rows of the CALLAZA_FD996 matrix. Rows (colA, 1) and (colB, 2) give "aliasA
        /// ASC,aliasB DESC". The sorted rows replace the DataTable and the matrix is refilled; the
        /// form is always unfrozen in the finally block.
        /// </summary>
        public void CALLAZA_m_SortTable996(SAPbouiCOM.Matrix callaza_a_sboMatrix996, SAPbouiCOM.UserDataSource callaza_a_sboUDS1, SAPbouiCOM.UserDataSource callaza_a_sboUDS2)
        {
            try
            {
                this.CALLAZA_p_SboForm.Freeze(true);

                string callaza_sSortName = "";
                SAPbouiCOM.ValidValues callaza_oVV = callaza_a_sboMatrix996.Columns.Item(1).ValidValues;
                int _iRows = callaza_a_sboMatrix996.RowCount;
                for (int i = 1; i <= _iRows; i++)
                {
                    // GetLineData loads row i into the two user data sources: the first names a
                    // matrix column, and the second holds "2" for descending.
                    callaza_a_sboMatrix996.GetLineData(i);

                    // Rows with no column, or with the first valid value, are skipped.
                    if (callaza_a_sboUDS1.ValueEx != "" && callaza_a_sboUDS1.ValueEx != callaza_oVV.Item(0).Value)
                    {
                        string callaza_sColAlias = this.callaza_i_sboMatrixFakt.Columns.Item(callaza_a_sboUDS1.ValueEx).DataBind.Alias;
                        string callaza_sSort = callaza_a_sboUDS2.ValueEx == "2" ? "DESC" : "ASC";

                        callaza_sSortName = callaza_sSortName + callaza_sColAlias + " " + callaza_sSort + ",";
                    }
                }
                // With no usable row the string is empty, removing the last comma throws, and the
                // catch shows the message.
                callaza_sSortName = callaza_sSortName.Substring(0, callaza_sSortName.Length - 1);

                // The "1=1" filter keeps every row, so only the order changes.
                this.callaza_i_draMatrixFakt = this.callaza_i_dtMatrixFakt.Select("1=1", callaza_sSortName);
                this.callaza_i_dtMatrixFakt = this.callaza_i_draMatrixFakt.CopyToDataTable();
                this.CALLAZA_p_Bussiness.CALLAZA_m_FillMatrixFromDataTable(this.CALLAZA_p_SboForm, ref this.callaza_i_sboMatrixFakt, ref this.callaza_i_dtMatrixFakt, false);
                this.callaza_i_clsMatrixFakt = this.CALLAZA_p_Matrixes["CALLAZA_MFakt"];
            }
            catch (Exception e)
            {
                this.CALLAZA_p_SboApplication.MessageBox(e.Message, 1, "", "", "");
            }
            finally
            {
                this.CALLAZA_p_SboForm.Freeze(false);
                this.CALLAZA_p_SboForm.Update();
            }
        }

        /// <summary>
        /// Sorts by a stored definition. m_SortTableTestName with "sort" returns its column list,
        /// and the double quotes stored for SQL are removed before the list goes to
        /// DataTable.Select. An unknown name changes nothing. Freeze(false) runs only if
        /// Freeze(true) succeeded, while Update always runs.
        /// </summary>
        public void CALLAZA_m_SortTable996(string a_sSortName)
        {
            bool bFreezed = false;

            try
            {
                this.CALLAZA_p_SboForm.Freeze(true);
                bFreezed = true;

                string callaza_sSortTitle = "";
                string callaza_sSortCols = "";

                if (this.CALLAZA_p_Bussiness.m_SortTableTestName(this.callaza_i_sFormName, a_sSortName, "sort", out callaza_sSortTitle, out callaza_sSortCols))
                {
                    callaza_sSortCols = callaza_sSortCols.Replace("\"", "");
                    this.callaza_i_draMatrixFakt = this.callaza_i_dtMatrixFakt.Select("1=1", callaza_sSortCols);
                    this.callaza_i_dtMatrixFakt = this.callaza_i_draMatrixFakt.CopyToDataTable();
                    this.CALLAZA_p_Bussiness.CALLAZA_m_FillMatrixFromDataTable(this.CALLAZA_p_SboForm, ref this.callaza_i_sboMatrixFakt, ref this.callaza_i_dtMatrixFakt, false);
                    this.callaza_i_clsMatrixFakt = this.CALLAZA_p_Matrixes["CALLAZA_MFakt"];
                }
            }
            catch (Exception e)
            {
                this.CALLAZA_p_SboApplication.MessageBox(e.Message, 1, "", "", "");
            }
            finally
            {
                if (bFreezed)
                    this.CALLAZA_p_SboForm.Freeze(false);

                this.CALLAZA_p_SboForm.Update();
            }
        }

        /// <summary>
        /// Builds the same column list as the FD996 sort, but with aliases in double quotes for SQL
        /// and a description made from column titles. It then asks m_SortTableTestColsC about the
        /// list and, for results below 2, opens CALLAZA_FDGET with the packed parameters.
        /// FORM_ACTIVATE calls CALLAZA_m_SaveSortingAfter once that form reports Selected.
        /// </summary>
        public void CALLAZA_m_SaveSortingBefore(string a_sFormUID996, SAPbouiCOM.Matrix a_sboMatrix996, SAPbouiCOM.UserDataSource a_sboUDS1, SAPbouiCOM.UserDataSource a_sboUDS2)
        {
            try
            {
                string callaza_sSortName = "";
                string callaza_sSortName1;
                SAPbouiCOM.ValidValues callaza_oVV = a_sboMatrix996.Columns.Item(1).ValidValues;
                int _iRows = a_sboMatrix996.RowCount;
                string a_sSortDesc = "";

                for (int i = 1; i <= _iRows; i++)
                {
                    a_sboMatrix996.GetLineData(i);

                    if (a_sboUDS1.ValueEx != "" && a_sboUDS1.ValueEx != callaza_oVV.Item(0).Value)
                    {
                        string callaza_sColAlias = "\"" + this.callaza_i_sboMatrixFakt.Columns.Item(a_sboUDS1.ValueEx).DataBind.Alias + "\"";
                        string callaza_sSort = a_sboUDS2.ValueEx == "2" ? "DESC" : "ASC";

                        callaza_sSortName1 = callaza_sColAlias + " " + callaza_sSort + ",";
                        callaza_sSortName = callaza_sSortName + callaza_sSortName1;

                        // The description pairs each column title with ASC or DESC, for the user
                        // to read.
                        a_sSortDesc = a_sSortDesc + this.callaza_i_sboMatrixFakt.Columns.Item(a_sboUDS1.ValueEx).TitleObject.Caption + " " + callaza_sSort + ",";
                    }
                }
                callaza_sSortName = callaza_sSortName.Substring(0, callaza_sSortName.Length - 1);
                a_sSortDesc = a_sSortDesc.Substring(0, a_sSortDesc.Length - 1);

                if (callaza_sSortName != "")
                {
                    string callaza_sSortCode = "";
                    string callaza_sSortTitle = "";

                    int callaza_iCalled = this.CALLAZA_p_Bussiness.m_SortTableTestColsC(this.callaza_i_sFormName, callaza_sSortName, out callaza_sSortCode, out callaza_sSortTitle);
                    // Results of 2 or more end here without opening the form.
                    if (callaza_iCalled < 2)
                    {
                        this.callaza_i_bActivatedGET = true;
                        this.callaza_i_bSelectedGET = false;
                        this.callaza_i_bCanceledGET = false;

                        // "N" goes into the all-users field, followed by the code, the result of
                        // m_SortTableTestColsC and the FD996 form UID.
                        this.callaza_i_sParamGET = callaza_sSortTitle + ";" + callaza_sSortName + ";" + a_sSortDesc + ";" + "N" + ";" + callaza_sSortCode + ";" + callaza_iCalled.ToString() + ";" + a_sFormUID996;
                        this.CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FDGET", this, true);
                    }
                }
            }
            catch (Exception e)
            {
                this.CALLAZA_p_SboApplication.MessageBox(e.Message, 1, "", "", "");
            }
        }

        /// <summary>
        /// Unpacks whatever CALLAZA_p_ParamGET holds now, checks the name with "add", and stores
        /// the definition with its all-users and called flags. On success the combo is reloaded
        /// with m_SortTableManage(false); a failed store shows callaza_i_sErrMsg.
        /// </summary>
        public void CALLAZA_m_SaveSortingAfter()
        {
            try
            {
                // Only the first six fields are read here.
                string[] callaza_arrParams = this.callaza_i_sParamGET.Split(';');
                string callaza_sSortName = callaza_arrParams[0];
                string callaza_sSortName1 = callaza_arrParams[1];
                string callaza_sSortDesc = callaza_arrParams[2];
                string callaza_sAllUsers = callaza_arrParams[3];
                string callaza_sSortPerms = callaza_arrParams[4];
                string callaza_sCalled = callaza_arrParams[5];

                string callaza_sSortTitle = "";
                string callaza_sSortCols = "";

                if (this.CALLAZA_p_Bussiness.m_SortTableTestName(this.callaza_i_sFormName, callaza_sSortName, "add", out callaza_sSortTitle, out callaza_sSortCols))
                {
                    if (this.CALLAZA_p_Bussiness.m_SortTableUpSert(this.callaza_i_sFormName, callaza_sSortTitle, callaza_sSortName1, callaza_sSortDesc, callaza_sAllUsers == "Y" ? true : false, callaza_sCalled == "1" ? true : false, callaza_sSortPerms, out this.callaza_i_sErrMsg))
                        this.m_SortTableManage(false);
                    else
                        this.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg, 1, "", "", "");
                }
            }
            catch (Exception e)
            {
                this.CALLAZA_p_SboApplication.MessageBox(e.Message, 1, "", "", "");
            }
        }

        /// <summary>
        /// Extra rules per row. For the "Z" and "G" types and for C06O, template 5 looks up the
        /// partner's SWIFT from bank code, card code, account, IBAN and document prefix. Formats of
        /// the second group then need a non-empty SWIFT. Returns one "\n"-prefixed message per
        /// finding, or "".
        /// </summary>
        private string CALLAZA_m_SpecificValidation(int callaza_a_iRow)
        {
            string callaza_sRet = "";

            try
            {
                ArrayList callaza_alMess = new System.Collections.ArrayList();
                string callaza_sSwift = "";

                if (this.callaza_i_bZahrMet || this.callaza_i_bVseobMet || this.callaza_i_sStrOut == "C06O")
                {
                    string callaza_sBankCode = this.callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col5", callaza_a_iRow);
                    string callaza_sAccount = this.callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col5_0", callaza_a_iRow);
                    string callaza_sIBAN = this.callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col5_1", callaza_a_iRow);
                    string callaza_sCardCode = this.callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col2", callaza_a_iRow);
                    string callaza_sInvType = this.callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col6", callaza_a_iRow).Substring(0, 2);

                    // Each value is passed through CALLAZA_m_OcistiRetazecPreSQL before it
                    // replaces its placeholder.
                    string callaza_sSelect = this.callaza_i_sSelectValidPartner.Replace("callaza_parameter1", this.CALLAZA_p_Bussiness.CALLAZA_m_OcistiRetazecPreSQL(callaza_sBankCode));
                    callaza_sSelect = callaza_sSelect.Replace("callaza_parameter2", this.CALLAZA_p_Bussiness.CALLAZA_m_OcistiRetazecPreSQL(callaza_sCardCode));
                    callaza_sSelect = callaza_sSelect.Replace("callaza_parameter3", this.CALLAZA_p_Bussiness.CALLAZA_m_OcistiRetazecPreSQL(callaza_sAccount));
                    callaza_sSelect = callaza_sSelect.Replace("callaza_parameter4", this.CALLAZA_p_Bussiness.CALLAZA_m_OcistiRetazecPreSQL(callaza_sIBAN));
                    callaza_sSelect = callaza_sSelect.Replace("callaza_parameter5", this.CALLAZA_p_Bussiness.CALLAZA_m_OcistiRetazecPreSQL(callaza_sInvType));

                    DataTable callaza_oDataSet = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(callaza_sSelect, true);
                    if (callaza_oDataSet.Rows.Count > 0)
                        callaza_sSwift = callaza_oDataSet.Rows[0]["swift"].ToString();
                }

                switch (this.callaza_i_sStrOut)
                {
                    case "K01O":
                    case "G01O":
                    case "V01O":
                    case "M01O":
                    case "M03O":
                    case "A01O":
                    case "C01O":
                    case "D01O":
                    case "C04O":
                        break;
                    case "G02O":
                    case "G03O":
                    case "V02O":
                    case "M02O":
                    case "M04O":
                    case "C02O":
                    case "D02O":
                    case "C03O":
                    case "S01O":
                    case "C05O":
                    case "S02O":
                    case "G04O":
                    case "C06O":
                    case "C07O":
                    case "S03O":
                        if (callaza_sSwift == "")
                            callaza_alMess.Add("CALLAZA_m_SpecificValidation_01"); //Partner nema swift cislo
                        break;
                }

                if (callaza_alMess.Count > 0)
                {
                    foreach (string s in callaza_alMess)
                        callaza_sRet += "\n" + CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, s);
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return callaza_sRet;
        }

        /// <summary>
        /// Turns the ticked rows into INSERT statements, gets a series and runs all the inserts in
        /// one transaction. Returns true only when every insert has been committed. On any failure
        /// callaza_i_sSeries is empty, an open transaction is rolled back and the reason is shown.
        /// </summary>
        private bool CALLAZA_m_PrepareDataToBank(bool callaza_a_bFromDraft)
        {
            bool callaza_bPass = false;

            try
            {
                bool callaza_bQuestion = true;
                string callaza_sInsert;

                // Currency check: a form currency equal to the local currency counts as "T",
                // anything else as "Z". A mismatch with a "T" or "Z" bank asks question _04 or
                // _03, and a No returns false. The "G" type is never asked.
                string callaza_sFormCurrencyFilter = this.callaza_i_htStr["CurrType"].ToString();
                string callaza_sCurrency = this.CALLAZA_p_Items["CALLAZA_EMena"].CALLAZA_p_ValueConverted == this.CALLAZA_p_AddOn.CALLAZA_p_LocalCurrency ? "T" : "Z";
                if (callaza_sCurrency != callaza_sFormCurrencyFilter && callaza_sFormCurrencyFilter == "T")
                {
                    this.callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_PrepareDataToBank_04");
                    callaza_bQuestion = this.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg, 2, this.CALLAZA_p_Bussiness.CALLAZA_p_MessageYes, this.CALLAZA_p_Bussiness.CALLAZA_p_MessageNo, "") == 1;
                }
                else if (callaza_sCurrency != callaza_sFormCurrencyFilter && callaza_sFormCurrencyFilter == "Z")
                {
                    this.callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_PrepareDataToBank_03");
                    callaza_bQuestion = this.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg, 2, this.CALLAZA_p_Bussiness.CALLAZA_p_MessageYes, this.CALLAZA_p_Bussiness.CALLAZA_p_MessageNo, "") == 1;
                }

                if (!callaza_bQuestion)
                    return callaza_bPass;

                int callaza_iGrouped;
                if (this.callaza_i_clsFVPLN.CALLAZA_p_FormParams["CALLAZA_HGrp"].ToString() == "Y")
                    callaza_iGrouped = 1;
                else
                    callaza_iGrouped = 0;

                string callaza_sCurrency1 = this.CALLAZA_p_Items["CALLAZA_EMena"].CALLAZA_p_ValueConverted;
                // Our account, written as "<account>/<bank code>"; for M04O,
                // CALLAZA_m_GetAccountNumber gets true as its second argument.
                string callaza_sMEUOurBank = this.CALLAZA_p_Bussiness.CALLAZA_m_GetAccountNumber(this.callaza_i_sMet, this.callaza_i_sStrOut == "M04O") + "/" + this.callaza_i_htStr["BankCode"].ToString();

                string callaza_sBankCode;
                string callaza_sBankCard;
                string callaza_sAccount;
                string callaza_sVarSym;
                string callaza_sConsSym;
                string callaza_sSpecSym;
                string callaza_sDocNum;
                string callaza_sABO1;
                string callaza_sDocEntry;
                string callaza_sInvType;
                string callaza_sAmount;
                string callaza_sAmountSpecific;
                string callaza_sLineNum;
                string callaza_sUserSign = this.CALLAZA_p_SboCompany.UserSignature.ToString();
                string callaza_sDate = this.CALLAZA_p_Bussiness.CALLAZA_m_GetCurrentDateForSQL(false);
                string callaza_sCode;
                string callaza_sInterCis;
                string callaza_sPozn;
                string callaza_sDueDate;
                string callaza_sDateReq;
                string callaza_sCardCode;
                string callaza_sCardName;
                string callaza_sIBAN;

                // With per-row dates the requested date is the literal NULL; otherwise it is the
                // quoted fixed date.
                if (this.callaza_i_bDle)
                    callaza_sDateReq = "NULL";
                else
                    callaza_sDateReq = "'" + this.callaza_i_sDSpl.Replace("'", "''") + "'";

                callaza_bQuestion = true;
                bool callaza_bOne = false;
                ArrayList _alDataInsert = new ArrayList();

                EditText callaza_oEdit;
                string callaza_sChargesDflt;
                string callaza_sTableA1 = "";
                int _iRowsCount = this.callaza_i_sboMatrixFakt.RowCount;
                // The tick is read from the checkbox cells themselves, not from S_Spr.
                for (int i = 1; i <= _iRowsCount; i++)
                {
                    if (((SAPbouiCOM.CheckBox)this.callaza_i_sboMatrixFakt.Columns.Item("Col12").Cells.Item(i).Specific).Checked)
                    {
                        callaza_sBankCode = this.callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col5", i);
                        callaza_oEdit = (SAPbouiCOM.EditText)this.callaza_i_sboMatrixFakt.Columns.Item("Col5_0").Cells.Item(i).Specific;
                        callaza_sBankCard = callaza_oEdit.String;
                        callaza_oEdit = (SAPbouiCOM.EditText)this.callaza_i_sboMatrixFakt.Columns.Item("Col5_1").Cells.Item(i).Specific;
                        callaza_sIBAN = this.CALLAZA_p_Bussiness.CALLAZA_m_GetPrefixAndAccountFromComplex(callaza_oEdit.String); //Compl.
                        callaza_oEdit = (SAPbouiCOM.EditText)this.callaza_i_sboMatrixFakt.Columns.Item("Col4").Cells.Item(i).Specific;
                        // The variable symbol is padded to 10, so "123" becomes "0000000123".
                        callaza_sVarSym = callaza_oEdit.String.PadLeft(10, '0');
                        callaza_oEdit = (SAPbouiCOM.EditText)this.callaza_i_sboMatrixFakt.Columns.Item("Col6").Cells.Item(i).Specific;
                        // Col6 has the form "<two-character type><separator><number>", and
                        // Substring(3) drops the first three characters.
                        callaza_sDocNum = callaza_oEdit.String.Substring(3);
                        callaza_sInvType = callaza_oEdit.String.Substring(0, 2);
                        callaza_sLineNum = "-1";
                        // JE and JX numbers are "doc|line" with the line reduced by 1, so "1234|3"
                        // gives DocNum 1234 and LineNum 2. FA, PF and CU keep the line as given,
                        // and all other types use -1.
                        if (callaza_sInvType == "JE" || callaza_sInvType == "JX")
                        {
                            callaza_sLineNum = (this.CALLAZA_m_ParseInt(callaza_sDocNum.Split('|')[1]) - 1).ToString();
                            callaza_sDocNum = callaza_sDocNum.Split('|')[0];
                        }
                        else if (callaza_sInvType == "FA" || callaza_sInvType == "PF" || callaza_sInvType == "CU")
                        {
                            callaza_sLineNum = this.CALLAZA_m_ParseInt(callaza_sDocNum.Split('|')[1]).ToString();
                            callaza_sDocNum = callaza_sDocNum.Split('|')[0];
                        }
                        callaza_oEdit = (SAPbouiCOM.EditText)this.callaza_i_sboMatrixFakt.Columns.Item("Col6_1").Cells.Item(i).Specific;
                        callaza_sDocEntry = callaza_oEdit.String;
                        callaza_oEdit = (SAPbouiCOM.EditText)this.callaza_i_sboMatrixFakt.Columns.Item("Col2").Cells.Item(i).Specific;
                        callaza_sCardCode = callaza_oEdit.String;
                        callaza_oEdit = (SAPbouiCOM.EditText)this.callaza_i_sboMatrixFakt.Columns.Item("Col3").Cells.Item(i).Specific;
                        callaza_sCardName = this.CALLAZA_p_Bussiness.CALLAZA_m_GetStringAsSqlString(callaza_oEdit.String);
                        // Charges come from the Col11 combo only when that column is visible,
                        // which depends on the format.
                        if (this.callaza_i_sboMatrixFakt.Columns.Item("Col11").Visible)
                            callaza_sChargesDflt = ((SAPbouiCOM.ComboBox)this.callaza_i_sboMatrixFakt.Columns.Item("Col11").Cells.Item(i).Specific).Selected.Value;
                        else
                            callaza_sChargesDflt = "";
                        if (this.callaza_i_sICPD != "-")
                        {
                            callaza_oEdit = (SAPbouiCOM.EditText)this.callaza_i_sboMatrixFakt.Columns.Item("Col17").Cells.Item(i).Specific;
                            callaza_sInterCis = callaza_oEdit.String.Trim();
                        }
                        else
                            callaza_sInterCis = "";
                        if (this.callaza_i_sKS != "-" || this.callaza_i_sKS30 != "-" || this.callaza_i_sKS24 != "-")
                        {
                            callaza_oEdit = (SAPbouiCOM.EditText)this.callaza_i_sboMatrixFakt.Columns.Item("Col18").Cells.Item(i).Specific;
                            callaza_sCode = callaza_oEdit.String.Trim();
                            // An empty KS gets the default from CALLAZA_m_GetInvoiceConstSymbol.
                            // Typed values are padded to three or four digits, so "8" becomes
                            // "0008".
                            if (callaza_sCode.Length == 0)
                                callaza_sCode = this.CALLAZA_m_GetInvoiceConstSymbol(callaza_sInvType, callaza_sDocEntry);
                            else
                                callaza_sCode = callaza_sCode.PadLeft(this.callaza_i_bZahrMet ? 3 : 4, '0');
                        }
                        else
                            callaza_sCode = this.CALLAZA_m_GetInvoiceConstSymbol(callaza_sInvType, callaza_sDocEntry);
                        if (this.callaza_i_sSS != "-" || this.callaza_i_sSS30 != "-" || this.callaza_i_sSS24 != "-")
                        {
                            callaza_oEdit = (SAPbouiCOM.EditText)this.callaza_i_sboMatrixFakt.Columns.Item("Col19").Cells.Item(i).Specific;
                            // SS is padded to ten digits, and is all zeros when no SS setting
                            // exists.
                            callaza_sSpecSym = callaza_oEdit.String.Trim().PadLeft(10, '0');
                        }
                        else
                            callaza_sSpecSym = "0000000000";
                        callaza_oEdit = (SAPbouiCOM.EditText)this.callaza_i_sboMatrixFakt.Columns.Item("Col10").Cells.Item(i).Specific;
                        callaza_sAmount = callaza_oEdit.String;
                        // The due date comes from Col8_1, converted to SQL form, or is the fixed
                        // date.
                        if (this.callaza_i_bDle)
                        {
                            callaza_oEdit = (SAPbouiCOM.EditText)this.callaza_i_sboMatrixFakt.Columns.Item("Col8_1").Cells.Item(i).Specific;
                            callaza_sDueDate = callaza_oEdit.String;
                            callaza_sDueDate = this.CALLAZA_p_Bussiness.CALLAZA_m_ConvertDateSapToSql(callaza_sDueDate, false, this.CALLAZA_p_SboCompany);
                        }
                        else
                            callaza_sDueDate = this.callaza_i_sDSpl;
                        callaza_oEdit = (SAPbouiCOM.EditText)this.callaza_i_sboMatrixFakt.Columns.Item("Col14").Cells.Item(i).Specific;
                        // A non-zero Col14 makes template 4 compute the amount from Col15,
                        // document, line, due date and amount. The table name is set only for FA,
                        // PF, PC and CU, so any other type keeps the name from an earlier row or
                        // an empty string.
                        if (this.CALLAZA_m_ParseDecimal(this.CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSapToSql(callaza_oEdit.String)) != 0)
                        {
                            callaza_oEdit = (SAPbouiCOM.EditText)this.callaza_i_sboMatrixFakt.Columns.Item("Col15").Cells.Item(i).Specific;
                            string _sCurrDiff = callaza_oEdit.String;
                            decimal _sAmount = this.CALLAZA_m_ParseDecimal(this.CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSapToSql(callaza_sAmount));
                            string callaza_sSelect = this.callaza_i_sSelectAmountS.Replace("callaza_parameter1", _sCurrDiff);
                            callaza_sSelect = callaza_sSelect.Replace("callaza_parameter2", callaza_sDocEntry);
                            callaza_sSelect = callaza_sSelect.Replace("callaza_parameter6", callaza_sLineNum);
                            callaza_sSelect = callaza_sSelect.Replace("callaza_parameter3", "'" + this.CALLAZA_p_Bussiness.CALLAZA_m_OcistiRetazecPreSQL(callaza_sDueDate) + "'");
                            callaza_sSelect = callaza_sSelect.Replace("callaza_parameter4", _sAmount.ToString());

                            switch (callaza_sInvType)
                            {
                                case "FA":
                                    callaza_sTableA1 = "OPCH";
                                    break;
                                case "PF":
                                    callaza_sTableA1 = "ODRF";
                                    break;
                                case "PC":
                                    callaza_sTableA1 = "ORPC";
                                    break;
                                case "CU":
                                    callaza_sTableA1 = "OCPI";
                                    break;
                            }

                            callaza_sSelect = callaza_sSelect.Replace("callaza_parameter5", callaza_sTableA1);
                            callaza_sAmountSpecific = this.CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_sSelect);
                        }
                        else
                            callaza_sAmountSpecific = this.CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSapToSql(callaza_sAmount);
                        callaza_oEdit = (SAPbouiCOM.EditText)this.callaza_i_sboMatrixFakt.Columns.Item("Col20").Cells.Item(i).Specific;
                        callaza_sPozn = callaza_oEdit.String;
                        callaza_oEdit = (SAPbouiCOM.EditText)this.callaza_i_sboMatrixFakt.Columns.Item("Col1").Cells.Item(i).Specific;
                        callaza_sABO1 = callaza_oEdit.String;
                        callaza_bOne = true;
                        // Template 8 is used for stored rows and template 11 for a new series.
                        // Template 11 keeps its (Series) and (Finished) placeholders until the
                        // series is known.
                        if (callaza_a_bFromDraft)
                            callaza_sInsert = this.callaza_i_sSelectInsertBABO1_PD;
                        else
                            callaza_sInsert = this.callaza_i_sSelectInsertBABO1;

                        // Text values go through CALLAZA_m_OcistiRetazecPreSQL. DocNum, the
                        // amounts, DocEntry, LineNum, UserSign, the date and ABO1 are inserted as
                        // they are.
                        callaza_sInsert = callaza_sInsert.Replace("callaza_parameter(CardCode)", this.CALLAZA_p_Bussiness.CALLAZA_m_OcistiRetazecPreSQL(callaza_sCardCode));
                        callaza_sInsert = callaza_sInsert.Replace("callaza_parameter(CardName)", this.CALLAZA_p_Bussiness.CALLAZA_m_OcistiRetazecPreSQL(callaza_sCardName));
                        callaza_sInsert = callaza_sInsert.Replace("callaza_parameter(VarSym)", this.CALLAZA_p_Bussiness.CALLAZA_m_OcistiRetazecPreSQL(callaza_sVarSym));
                        callaza_sInsert = callaza_sInsert.Replace("callaza_parameter(ConsSym)", this.CALLAZA_p_Bussiness.CALLAZA_m_OcistiRetazecPreSQL(callaza_sCode));
                        callaza_sInsert = callaza_sInsert.Replace("callaza_parameter(SpecSym)", this.CALLAZA_p_Bussiness.CALLAZA_m_OcistiRetazecPreSQL(callaza_sSpecSym));
                        callaza_sInsert = callaza_sInsert.Replace("callaza_parameter(BankCode)", this.CALLAZA_p_Bussiness.CALLAZA_m_OcistiRetazecPreSQL(callaza_sBankCode));
                        callaza_sInsert = callaza_sInsert.Replace("callaza_parameter(Account)", this.CALLAZA_p_Bussiness.CALLAZA_m_OcistiRetazecPreSQL(callaza_sBankCard));
                        callaza_sInsert = callaza_sInsert.Replace("callaza_parameter(DocCur)", callaza_sCurrency1);
                        callaza_sInsert = callaza_sInsert.Replace("callaza_parameter(DocNum)", callaza_sDocNum);
                        callaza_sInsert = callaza_sInsert.Replace("callaza_parameter(Amount)", this.CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSapToSql(callaza_sAmount));
                        callaza_sInsert = callaza_sInsert.Replace("callaza_parameter(AmountS)", callaza_sAmountSpecific);
                        callaza_sInsert = callaza_sInsert.Replace("callaza_parameter(InvType)", callaza_sInvType);
                        callaza_sInsert = callaza_sInsert.Replace("callaza_parameter(Grouped)", callaza_iGrouped.ToString());
                        callaza_sInsert = callaza_sInsert.Replace("callaza_parameter(AccountF)", callaza_sMEUOurBank);
                        callaza_sInsert = callaza_sInsert.Replace("callaza_parameter(DueDate)", this.CALLAZA_p_Bussiness.CALLAZA_m_OcistiRetazecPreSQL(callaza_sDueDate));
                        callaza_sInsert = callaza_sInsert.Replace("callaza_parameter(Charges)", this.CALLAZA_p_Bussiness.CALLAZA_m_OcistiRetazecPreSQL(callaza_sChargesDflt));
                        callaza_sInsert = callaza_sInsert.Replace("callaza_parameter(DocEntry)", callaza_sDocEntry);
                        callaza_sInsert = callaza_sInsert.Replace("callaza_parameter(LineNum)", callaza_sLineNum);
                        callaza_sInsert = callaza_sInsert.Replace("callaza_parameter(UserSign)", callaza_sUserSign);
                        callaza_sInsert = callaza_sInsert.Replace("callaza_parameter(Date)", callaza_sDate);
                        callaza_sInsert = callaza_sInsert.Replace("callaza_parameter(PayMethCod)", this.callaza_i_sMet);
                        callaza_sInsert = callaza_sInsert.Replace("callaza_parameter(IBAN)", this.CALLAZA_p_Bussiness.CALLAZA_m_OcistiRetazecPreSQL(callaza_sIBAN));
                        callaza_sInsert = callaza_sInsert.Replace("callaza_parameter(DateReq)", callaza_sDateReq);
                        callaza_sInsert = callaza_sInsert.Replace("callaza_parameter(IntCis)", this.CALLAZA_p_Bussiness.CALLAZA_m_OcistiRetazecPreSQL(callaza_sInterCis));
                        callaza_sInsert = callaza_sInsert.Replace("callaza_parameter(Pozn)", this.CALLAZA_p_Bussiness.CALLAZA_m_OcistiRetazecPreSQL(callaza_sPozn));
                        callaza_sInsert = callaza_sInsert.Replace("callaza_parameter(ABO1)", callaza_sABO1);
                        _alDataInsert.Add(callaza_sInsert);
                    }
                }

                // If no row is ticked, message _01 is shown and false returned. callaza_bQuestion
                // is always true at this point.
                if (callaza_bQuestion && !callaza_bOne)
                {
                    this.callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_PrepareDataToBank_01");
                    this.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg, 1, "", "", "");
                    return callaza_bPass;
                }
                else
                {
                    // Stored rows reuse the CPD series. New rows get a series from the
                    // AllocateBABO1 stored procedure, whose name is built from the add-on prefix
                    // and code and which is passed the number of statements.
                    if (callaza_a_bFromDraft)
                    {
                        this.callaza_i_sSeries = this.callaza_i_sSeriesPD;
                    }
                    else
                    {
                        //Generating next Series
                        this.callaza_i_sSeries = "";
                        ArrayList _alParams = new ArrayList();
                        _alParams.Add(_alDataInsert.Count);

                        CALLAZA.Base.StoredProcs.CALLAZA_ResultSP callaza_oResultSP = this.CALLAZA_p_Bussiness.CALLAZA_m_RunStoredProcedure("sp_" + CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace + CALLAZA_p_AddOn.CALLAZA_p_AddOnCode + "_AllocateBABO1", _alParams);
                        if (callaza_oResultSP.CALLAZA_p_IsError)
                        {
                            this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_oResultSP.CALLAZA_p_ErrorMsg, 1, "", "", "");
                            return callaza_bPass;
                        }
                        else if (callaza_oResultSP.CALLAZA_p_ResultTable.Rows.Count > 0)
                        {
                            // A result row with CALLAZA_LogErrCode "0" carries the series, while
                            // any other code carries CALLAZA_ErrMsg. An empty result leaves the
                            // series empty, and false is returned below.
                            if (callaza_oResultSP.CALLAZA_p_ResultTable.Rows[0]["CALLAZA_LogErrCode"].ToString() == "0")
                            {
                                this.callaza_i_sSeries = callaza_oResultSP.CALLAZA_p_ResultTable.Rows[0]["series"].ToString();
                            }
                            else
                            {
                                this.callaza_i_sErrMsg = callaza_oResultSP.CALLAZA_p_ResultTable.Rows[0]["CALLAZA_ErrMsg"].ToString();
                                this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg, 1, "", "", "");
                                return callaza_bPass;
                            }

                        }

                        if (this.callaza_i_sSeries == "")
                            return callaza_bPass;
                    }

                    #region "Transakcia"

                    // All inserts share one company transaction, and the first failure rolls back
                    // every earlier insert.
                    if (callaza_a_bFromDraft)
                    {
                        this.CALLAZA_p_SboCompany.StartTransaction();

                        foreach (object callaza_oObj in _alDataInsert)
                        {
                            callaza_sInsert = (string)callaza_oObj;
                            if (!this.CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(callaza_sInsert, out this.callaza_i_sErrMsg))
                            {
                                this.callaza_i_sSeries = "";
                                this.CALLAZA_p_SboCompany.EndTransaction(TorneVoCOM.BoWfTransOpt.wf_RollBack);

                                this.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg, 1, "", "", "");
                                return callaza_bPass;
                            }
                        }

                        this.CALLAZA_p_SboCompany.EndTransaction(TorneVoCOM.BoWfTransOpt.wf_Commit);
                    }
                    else
                    {
                        this.CALLAZA_p_SboCompany.StartTransaction();

                        foreach (object callaza_oObj in _alDataInsert)
                        {
                            // The series is put in only now. Finished is always "0", because this
                            // branch runs only for a new series.
                            callaza_sInsert = ((string)callaza_oObj).Replace("callaza_parameter(Series)", this.callaza_i_sSeries);
                            callaza_sInsert = callaza_sInsert.Replace("callaza_parameter(Finished)", callaza_a_bFromDraft ? "8" : "0");

                            if (!this.CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(callaza_sInsert, out this.callaza_i_sErrMsg))
                            {
                                this.callaza_i_sSeries = "";
                                this.CALLAZA_p_SboCompany.EndTransaction(TorneVoCOM.BoWfTransOpt.wf_RollBack);

                                this.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg, 1, "", "", "");
                                return callaza_bPass;
                            }
                        }

                        this.CALLAZA_p_SboCompany.EndTransaction(TorneVoCOM.BoWfTransOpt.wf_Commit);
                    }

                    #endregion

                    callaza_bPass = true;
                }
            }
            catch (Exception e)
            {
                // Exceptions also roll back an open transaction, so no partial set of rows is left
                // behind.
                this.callaza_i_sSeries = "";
                if (this.CALLAZA_p_SboCompany.InTransaction == true)
                    this.CALLAZA_p_SboCompany.EndTransaction(TorneVoCOM.BoWfTransOpt.wf_RollBack);

                this.CALLAZA_p_SboApplication.MessageBox(e.Message, 1, "", "", "");
            }

            return callaza_bPass;
        }

        /// <summary>
        /// Runs CALLAZA_m_MarkEnabled in all-rows mode on every ticked row. Failing rows are
        /// unticked in both the matrix and S_Spr, and their Col0 values are listed, as are those of
        /// rows reported as modified. After that the total is refreshed, an IBAN warning is shown
        /// if needed, and the user is asked whether to continue, first about failed rows and then
        /// about modified ones. Any No returns false.
        /// </summary>
        private bool CALLAZA_m_Test()
        {
            bool bTest = true;
            try
            {
                this.CALLAZA_p_SboForm.Freeze(true);
                string callaza_sCodeErrors = "";
                string callaza_sCodeErrors1 = "";
                bool bModified;
                int a_iInvalidIBAN = 0;

                int _iRowsCount = this.callaza_i_sboMatrixFakt.RowCount;
                for (int i = 1; i <= _iRowsCount; i++)
                {
                    // Old red IBAN marks are cleared on every row, ticked or not, before the new
                    // checks paint them again.
                    if (this._bVerifyIBAN && this.callaza_i_sboMatrixFakt.CommonSetting.GetCellFontColor(i, this._iColumnIBAN) == this._iColorR)
                        this.callaza_i_sboMatrixFakt.CommonSetting.SetCellFontColor(i, this._iColumnIBAN, this._iColorB);

                    if (this.callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col12", i) == "Y")
                    {
                        if (!this.CALLAZA_m_MarkEnabled(i, true, out bModified, ref a_iInvalidIBAN))
                        {
                            this.callaza_i_clsMatrixFakt.CALLAZA_m_SetCellValue("Col12", i, "N");
                            this.callaza_i_dtMatrixFakt.Rows[i - 1]["S_Spr"] = "N";
                            // Failing rows with Col0 values 3 and 7 build " 3 7", which
                            // Substring(1) shows as "3 7".
                            callaza_sCodeErrors = callaza_sCodeErrors + " " + this.callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col0", i);
                        }
                        else
                        {
                            if (bModified)
                                callaza_sCodeErrors1 = callaza_sCodeErrors1 + " " + this.callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col0", i);
                        }
                    }
                }

                decimal callaza_iSum = CALLAZA_m_GetSelectedInvoicesValue();
                this.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(this.CALLAZA_p_SboForm, "CALLAZA_ESumar", this.CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSqlToSap(callaza_iSum.ToString()));
                this.CALLAZA_p_SboForm.Freeze(false);
                this.CALLAZA_p_SboForm.Update();

                // The count comes from the ref argument of CALLAZA_m_MarkEnabled, and the message
                // gets the parent's IBAN date.
                if (a_iInvalidIBAN > 0)
                {
                    this.callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_Test_03");
                    this.callaza_i_sErrMsg = this.callaza_i_sErrMsg.Replace("%par1%", this._sDatumIBAN).Replace("%par2%", "\r\n");
                    this.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg, 1, "", "", "");
                }

                if (callaza_sCodeErrors != "")
                {
                    this.callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_Test_01");
                    this.callaza_i_sErrMsg = this.callaza_i_sErrMsg.Replace("%par1%", "\r\n" + callaza_sCodeErrors.Substring(1) + "\r\n");

                    bTest = this.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg, 2, this.CALLAZA_p_Bussiness.CALLAZA_p_MessageYes, this.CALLAZA_p_Bussiness.CALLAZA_p_MessageNo, "") == 1;
                }

                // The second question is asked only when the first one was answered Yes or was not
                // needed.
                if (bTest && callaza_sCodeErrors1 != "")
                {
                    this.callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_Test_02");
                    this.callaza_i_sErrMsg = this.callaza_i_sErrMsg.Replace("%par1%", "\r\n" + callaza_sCodeErrors1.Substring(1) + "\r\n");

                    bTest = this.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg, 2, this.CALLAZA_p_Bussiness.CALLAZA_p_MessageYes, this.CALLAZA_p_Bussiness.CALLAZA_p_MessageNo, "") == 1;
                }

            }
            catch (Exception e)
            {
                throw e;
            }

            return bTest;
        }

        /// <summary>
        /// Prints the order report for a series on a new STA thread. It first waits, checking once
        /// a second, for any earlier print thread, because CALLAZA_m_ThreadTlac reads the shared
        /// report fields that are overwritten here. PrikazZ is used for the "Z" and "G" types and
        /// PrikazT otherwise, with no export file.
        /// </summary>
        private void CALLAZA_m_TlacPrikaz(string callaza_a_sSeries)
        {
            try
            {
                if (this.callaza_i_tPrintThread != null)
                    while (this.callaza_i_tPrintThread.IsAlive)
                        Thread.Sleep(1000);

                this._sRptExportFile = "";
                this.callaza_i_sRptName = "";
                this.callaza_i_sRptLocation = "";
                this.callaza_i_htRptParams = new Hashtable();
                this.callaza_i_htRptParams.Add("Series", callaza_a_sSeries);
                this.callaza_i_htRptParams.Add("Lng", CALLAZA_p_AddOn.CALLAZA_p_MessagesLng);
                if (this.callaza_i_bZahrMet || this.callaza_i_bVseobMet)
                    this.callaza_i_sRptName = "PrikazZ";
                else
                    this.callaza_i_sRptName = "PrikazT";

                this.callaza_i_tPrintThread = new Thread(new ThreadStart(this.CALLAZA_m_ThreadTlac));
                this.callaza_i_tPrintThread.SetApartmentState(ApartmentState.STA);
                this.callaza_i_tPrintThread.Start();
            }
            catch (Exception e)
            {
                this.CALLAZA_p_SboApplication.MessageBox(base.CALLAZA_p_FormName + ".CALLAZA_m_ThreadTlac: " + e.Message, 1, "", "", "");
            }
        }

        /// <summary>
        /// Same pattern for PlatAvizo, with a card code and an optional export path. Empty strings
        /// give one report for the whole series with no export.
        /// </summary>
        private void CALLAZA_m_TlacPlatAviza(string callaza_a_sSeries, string a_sCardCode, string a_sRptExportFile)
        {
            try
            {
                if (this.callaza_i_tPrintThread != null)
                    while (this.callaza_i_tPrintThread.IsAlive)
                        Thread.Sleep(1000);

                this.callaza_i_sRptName = "PlatAvizo";
                this.callaza_i_sRptLocation = "";
                this._sRptExportFile = a_sRptExportFile;
                this.callaza_i_htRptParams = new Hashtable();
                this.callaza_i_htRptParams.Add("Series", callaza_a_sSeries);
                this.callaza_i_htRptParams.Add("Lng", CALLAZA_p_AddOn.CALLAZA_p_MessagesLng);
                this.callaza_i_htRptParams.Add("CardCode", a_sCardCode);

                this.callaza_i_tPrintThread = new Thread(new ThreadStart(this.CALLAZA_m_ThreadTlac));
                this.callaza_i_tPrintThread.SetApartmentState(ApartmentState.STA);
                this.callaza_i_tPrintThread.Start();
            }
            catch (Exception e)
            {
                this.CALLAZA_p_SboApplication.MessageBox(base.CALLAZA_p_FormName + ".CALLAZA_m_ThreadTlac: " + e.Message, 1, "", "", "");
            }
        }

        /// <summary>
        /// Body of the print thread. It reads the report fields at the moment it runs and shows any
        /// exception in a message box.
        /// </summary>
        private void CALLAZA_m_ThreadTlac()
        {
            CALLAZA_ReportView callaza_sReport = null;
            try
            {
                callaza_sReport = new CALLAZA_ReportView(this.CALLAZA_p_AddOn);
                callaza_sReport.CALLAZA_m_ShowReport(callaza_i_sRptName, callaza_i_sRptLocation, callaza_i_htRptParams, _sRptExportFile);
            }
            catch (Exception e)
            {
                this.CALLAZA_p_SboApplication.MessageBox(base.CALLAZA_p_FormName + ".CALLAZA_m_ThreadTlac: " + e.Message, 1, "", "", "");
            }
            finally
            {
                if (callaza_sReport != null)
                    callaza_sReport = null;
            }
        }

        /// <summary>
        /// Reloads the sort combo and works out the default definition. With a_bDefault true it
        /// only returns the default column list for CALLAZA_m_LoadForm's ORDER BY. Otherwise it
        /// remembers the current choice, reloads the combo, selects the default, and re-sorts the
        /// DataTable when the default differs from the earlier choice. Returns "" outside default
        /// mode or on error.
        /// </summary>
        public string m_SortTableManage(bool a_bDefault)
        {
            string callaza_sRet = "";

            try
            {
                string callaza_sForColumn = this.callaza_i_sboMatrixFakt.Columns.Item("Col2").TitleObject.Caption;
                // Fallback default: S_Kod ascending, described with the Col2 title.
                string callaza_sDefSortCols = "\"S_Kod\" ASC";
                string callaza_sDefSortDesc = this.callaza_i_sboMatrixFakt.Columns.Item("Col2").TitleObject.Caption + " " + "ASC";

                string callaza_sSortCols = "";
                string callaza_sSortDesc = "";
                this.CALLAZA_p_Bussiness.m_SortTableGetDflt(this.callaza_i_sFormName, callaza_sForColumn, callaza_sDefSortCols, callaza_sDefSortDesc, out callaza_sSortCols, out callaza_sSortDesc);

                string callaza_sSelectedCols = "";
                string callaza_sSelectedDesc = "";
                // The current choice must be read before the combo's valid values are replaced.
                if (!a_bDefault)
                {
                    callaza_sSelectedCols = this._sboCSrt.Selected.Value;
                    callaza_sSelectedDesc = this._sboCSrt.Selected.Description;
                }

                // Also refreshes _sNewSorting, the entry that COMBO_SELECT treats specially.
                string callaza_sSelect = this.CALLAZA_p_Bussiness.m_SortTableGetVV(this.callaza_i_sFormName, out this._sNewSorting);
                this.CALLAZA_m_SetItemValidValuesDB(this._sboCSrt, callaza_sSelect, true);
                this._sboCSrt.Select(callaza_sSortCols, BoSearchKey.psk_ByValue);

                if (a_bDefault)
                    callaza_sRet = callaza_sSortCols;
                else
                {
                    if (callaza_sSortCols != callaza_sSelectedCols || callaza_sSortDesc != callaza_sSelectedDesc)
                        CALLAZA_m_SortTable996(callaza_sSortCols);
                }
            }
            catch (Exception e)
            {
                this.CALLAZA_p_SboApplication.MessageBox(e.Message, 1, "", "", "");
            }

            return callaza_sRet;
        }

        #endregion

        #endregion
    }
}

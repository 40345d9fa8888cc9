/*
 * Collects the filter settings for a payment run on a SAP Business One form: date, supplier and
 * customer ranges with groups, branches, an amount range, currency, a fixed payment date or a
 * number of days, payment method, accounts and projects. It validates them and copies them into
 * CALLAZA_p_FormParams before opening the next form, CALLAZA_FDPLN. Helper forms (CALLAZA_FZPP,
 * CALLAZA_FZCB, CALLAZA_FZPOB) are opened with this form as caller. They report back by setting
 * this form's write-only flag and value properties. When this form is activated again, the
 * activate handler checks the flags, applies the result and clears the flag it used.
 */
using System;
using System.Data;
using System.Collections;
using CALLAZA.Base;
using CALLAZA.Base.AddOn;
using CALLAZA.Base.Form;
using SAPbouiCOM;

namespace CALLAZA.BANKA
{
    /// <summary>
    /// Each event override does its own work inside a try block and then calls the matching base
    /// handler. This means base processing and the BubbleEvent out value are always set by the base
    /// class, even when this form's own work fails.
    /// </summary>
    public class CALLAZA_FVPLN : CALLAZA_Form
    {
        #region ATTRIBUTES .......................................................................................................................................

        // SAPbouiCOM
        private CALLAZA_AddOn           callaza_i_clsAddOn = null;                                   // AddOn
        
        // SYSTEM
        private string              callaza_i_sFormName = "CALLAZA_FVPLN";
        /// <summary>
        /// Shared buffer for messages: the language lookups write into it, and
        /// CALLAZA_m_GetISOCurrCod fills it through an out parameter. A non-empty value after that
        /// call is treated as a currency error.
        /// </summary>
        private string              callaza_i_sErrMsg = "";                                      // Error treatment
        /// <summary>
        /// False until the first resize event has recorded the reference positions in
        /// callaza_i_htResize. Later resize events use those stored positions to realign the items.
        /// </summary>
        private bool                callaza_i_bResize = false;
        /// <summary>
        /// Holds three int positions under the keys CALLAZA_LSkup_L, CALLAZA_LSkupO_L and
        /// CALLAZA_LPrj_T. They are captured once, on the first resize.
        /// </summary>
        private Hashtable           callaza_i_htResize = new Hashtable();
        /// <summary>
        /// Set to true from outside through CALLAZA_p_ActiveFDPLN. On the next activation it makes
        /// the form clear the proposal series and payment date fields and reopen currency and
        /// method for editing.
        /// </summary>
        private bool                callaza_i_bActiveFDPLN = false;
        /// <summary>
        /// Filled by CALLAZA_m_Continue with one entry per filter control. It is exposed through
        /// CALLAZA_p_FormParams for the form opened next.
        /// </summary>
        private Hashtable           callaza_i_htFormParams = new Hashtable();
        /// <summary>
        /// Set by the group picker through CALLAZA_p_ActiveFZCB. It tells the next activation to
        /// read the picked groups back from _htFParamsFZCB.
        /// </summary>
        private bool                _bActiveFZCB = false;
        /// <summary>
        /// Exchange table for the group picker, with the keys ITEM, DATA, SELECT and TITLE. It is
        /// built by m_GetFZCB and read back on activation.
        /// </summary>
        private Hashtable           _htFParamsFZCB = new Hashtable();
        /// <summary>
        /// Supplier groups chosen in the picker; only the keys are used. m_GetFZCB hands this same
        /// instance to the picker as DATA, and CALLAZA_m_Continue turns its keys into a comma list.
        /// </summary>
        private Hashtable           _htBSkup = new Hashtable();
        /// <summary>
        /// Customer groups, handled the same way as _htBSkup but for the CALLAZA_BSkupO button.
        /// </summary>
        private Hashtable           _htBSkupO = new Hashtable();
        /// <summary>
        /// Set by the branch picker through CALLAZA_p_ActiveFZPOB. It makes the next activation
        /// rebuild CALLAZA_EPob from the picked branches.
        /// </summary>
        private bool                _bActiveFZPOB = false;
        /// <summary>
        /// Exchange table for the branch picker, with the keys DATA and SELECT. It is built by
        /// m_GetFZPOB.
        /// </summary>
        private Hashtable           _htFParamsFZPOB = new Hashtable();
        /// <summary>
        /// Branches chosen in the picker; only the keys are used. This instance is passed as DATA
        /// and later joined by m_SetValueFZPOB.
        /// </summary>
        private Hashtable           _htPob = new Hashtable();
        /// <summary>
        /// Result of the module permission check for the current payment method, recomputed by
        /// m_SetPaymentMethod. The OK button only validates and continues while this is true.
        /// </summary>
        private bool                callaza_i_bPermission = false;

        /// <summary>
        /// Loaded once at the end of CALLAZA_m_LoadForm and exposed read-only through p_DatumIBAN.
        /// </summary>
        private string               _sDatumIBAN = "";

        // Parameters
        private string              callaza_i_sSelectBanka = "";
        /// <summary>
        /// These fields hold SQL templates loaded in the constructor. Before each one runs, its
        /// callaza_parameter placeholder is replaced with a value.
        /// </summary>
        private string              callaza_i_sSelectStrOut = "";
        private string              callaza_i_sSelectValidMe = "";
        private string              callaza_i_sSelectPredbDavka = "";
        private string              callaza_i_sSelectValidMe2 = "";
        private string              callaza_i_sSelectOBPL = "";
        /// <summary>
        /// Both templates are read from the same source file as the others. The account template
        /// fills the two account combos, and the group template is completed with S or C for the
        /// picker.
        /// </summary>
        private string              callaza_i_sSelectVV_Ucet = "";
        private string              callaza_i_sSelectVV_OCRG = "";
        
        // CFL
        private ChooseFromList      callaza_i_sboCFL_DodOd = null;
        private ChooseFromList      callaza_i_sboCFL_DodDo = null;
        /// <summary>
        /// The four list objects are stored after creation but not read elsewhere in this class.
        /// The customer pair stays null unless CALLAZA_m_LoadForm finds one of the PD, DP or JE
        /// settings set to "Y".
        /// </summary>
        private ChooseFromList      callaza_i_sboCFL_OdbOd = null;
        private ChooseFromList      callaza_i_sboCFL_OdbDo = null;

        /// <summary>
        /// Set by the proposal picker opened from CALLAZA_BPD, together with the series and
        /// grouping values below. The next activation consumes all three and then clears them.
        /// </summary>
        private bool                _bActiveFZPP = false;
        private string              _sSeriesPP = "";
        private string              _sGroupedPP = "";

        #endregion ATTRIBUTES
        
        #region CONSTRUCTOR ......................................................................................................................................

        /// <summary>
        /// The base constructor runs first and sets CALLAZA_p_SqlSourceFileName. The reads below
        /// depend on it, so they can only follow base construction.
        /// </summary>
        public CALLAZA_FVPLN(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, object callaza_a_ParentObject) : base (callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject)
        {
            this.callaza_i_clsAddOn = callaza_a_clsAddOn;
            // Each template is fetched by its position number in the form's SQL file. Changing a
            // number here changes which query the related feature runs.
            this.callaza_i_sSelectBanka = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(base.CALLAZA_p_SqlSourceFileName, 1);
            this.callaza_i_sSelectStrOut = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(base.CALLAZA_p_SqlSourceFileName, 2);
            this.callaza_i_sSelectValidMe = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(base.CALLAZA_p_SqlSourceFileName, 3);
            this.callaza_i_sSelectPredbDavka = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(base.CALLAZA_p_SqlSourceFileName, 4);
            this.callaza_i_sSelectValidMe2 = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(base.CALLAZA_p_SqlSourceFileName, 5);
            this.callaza_i_sSelectOBPL = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(base.CALLAZA_p_SqlSourceFileName, 6);
            this.callaza_i_sSelectVV_Ucet = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(base.CALLAZA_p_SqlSourceFileName, 91);
            this.callaza_i_sSelectVV_OCRG = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(base.CALLAZA_p_SqlSourceFileName, 93);
        }

        #endregion CONSTRUCTOR

        #region PROPERTIES .......................................................................................................................................

        public CALLAZA_AddOn CALLAZA_p_AddOn
        {
            get { return this.callaza_i_clsAddOn; }
        }

        /// <summary>
        /// Not cached: each access goes through the add-on instance passed to the constructor, so
        /// that instance must be set before the property is used.
        /// </summary>
        public CALLAZA_Bussiness CALLAZA_p_Bussiness
        {
            get { return this.callaza_i_clsAddOn.CALLAZA_p_Bussiness; }
        }

        /// <summary>
        /// Empty until OK has passed validation for the first time. After that it keeps the same
        /// keys, and each further OK overwrites their values.
        /// </summary>
        public Hashtable CALLAZA_p_FormParams
        {
            get { return this.callaza_i_htFormParams; }
        }

        /// <summary>
        /// Write-only; the form this one opens uses it to request the reset branch in the activate
        /// handler.
        /// </summary>
        public bool CALLAZA_p_ActiveFDPLN
        {
            set { this.callaza_i_bActiveFDPLN = value; }
        }

        /// <summary>
        /// Write-only; read together with CALLAZA_p_SeriesPP and CALLAZA_p_GroupedPP when the
        /// proposal picker closes.
        /// </summary>
        public bool CALLAZA_p_ActiveFZPP
        {
            set { this._bActiveFZPP = value; }
        }

        public string CALLAZA_p_SeriesPP
        {
            set { this._sSeriesPP = value; }
        }

        public string CALLAZA_p_GroupedPP
        {
            set { this._sGroupedPP = value; }
        }

        /// <summary>
        /// The picker reads ITEM, SELECT and TITLE from this table, and its DATA entry is read back
        /// by the activate handler.
        /// </summary>
        public Hashtable CALLAZA_p_FParamsFZCB
        {
            get { return this._htFParamsFZCB; }
        }

        public bool CALLAZA_p_ActiveFZCB
        {
            set { this._bActiveFZCB = value; }
        }

        /// <summary>
        /// The picker reads SELECT from this table, and its DATA entry is read back by the activate
        /// handler.
        /// </summary>
        public Hashtable CALLAZA_p_FParamsFZPOB
        {
            get { return this._htFParamsFZPOB; }
        }

        public bool CALLAZA_p_ActiveFZPOB
        {
            set { this._bActiveFZPOB = value; }
        }

        /// <summary>
        /// Empty until CALLAZA_m_LoadForm reaches its last step. If an earlier step throws, it
        /// stays empty.
        /// </summary>
        public string p_DatumIBAN
        {
            get { return this._sDatumIBAN; }
        }

        #endregion PROPERTIES

        #region SAP FORM EVENTS ..................................................................................................................................

        /// <summary>
        /// Form values and item states are set up before the base load logic runs.
        /// </summary>
        protected override void CALLAZA_m_FormLoadEvent()
        {
            this.CALLAZA_m_LoadForm();

            base.CALLAZA_m_FormLoadEvent();
        }

        /// <summary>
        /// Item positions are fixed up after the platform has laid out the resized form.
        /// </summary>
        protected override void CALLAZA_m_FORM_RESIZE_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                // On later events the group labels go back to their stored left positions. The
                // group count boxes (ESkupX, ESkuOX) sit directly to the right of their edit
                // boxes, and the project row is aligned under the date row's columns at the stored
                // top.
                if (this.callaza_i_bResize == true)
                {
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LSkup").Left = (int)this.callaza_i_htResize["CALLAZA_LSkup_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LSkupO").Left = (int)this.callaza_i_htResize["CALLAZA_LSkupO_L"];
                    // Example: if CALLAZA_ESkup has Left 150 and Width 80, CALLAZA_ESkupX is
                    // placed at Left 230.
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_ESkupX").Left = this.CALLAZA_p_SboForm.Items.Item("CALLAZA_ESkup").Left + this.CALLAZA_p_SboForm.Items.Item("CALLAZA_ESkup").Width;
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_ESkuOX").Left = this.CALLAZA_p_SboForm.Items.Item("CALLAZA_ESkupO").Left + this.CALLAZA_p_SboForm.Items.Item("CALLAZA_ESkupO").Width;
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LPrj").Top = (int)this.callaza_i_htResize["CALLAZA_LPrj_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LPrjOd").Top = (int)this.callaza_i_htResize["CALLAZA_LPrj_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LPrjDo").Top = (int)this.callaza_i_htResize["CALLAZA_LPrj_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CPrjOd").Top = (int)this.callaza_i_htResize["CALLAZA_LPrj_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CPrjDo").Top = (int)this.callaza_i_htResize["CALLAZA_LPrj_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LPrj").Left = this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LDat").Left;
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LPrjOd").Left = this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LDatOd").Left;
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LPrjDo").Left = this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LDatDo").Left;
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CPrjOd").Left = this.CALLAZA_p_SboForm.Items.Item("CALLAZA_EDatOd").Left;
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CPrjDo").Left = this.CALLAZA_p_SboForm.Items.Item("CALLAZA_EDatDo").Left;
                }
                else
                {
                    // On the first event nothing is moved; the positions are only captured. The
                    // flag keeps these Add calls from running twice, since adding an existing key
                    // to a Hashtable throws.
                    this.callaza_i_htResize.Add("CALLAZA_LSkup_L", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LDat").Left);
                    this.callaza_i_htResize.Add("CALLAZA_LSkupO_L", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LDat").Left);
                    this.callaza_i_htResize.Add("CALLAZA_LPrj_T", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LPrj").Top);
                    this.callaza_i_bResize = true;
                }
            }
            catch
            { }

            base.CALLAZA_m_FORM_RESIZE_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// The flags are tested in a fixed order, and only the first one that is set is handled and
        /// cleared in a given activation. Any other flag that is set waits for a later activation.
        /// </summary>
        protected override void CALLAZA_m_FORM_ACTIVATE_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                if (this.callaza_i_bActiveFDPLN == true)
                {
                    // The flag is cleared first so the reset runs only once per request from the
                    // opened form.
                    this.callaza_i_bActiveFDPLN = false;

                    // The proposal series is dropped, the fixed payment date mode is restored, and
                    // method and currency become editable again.
                    this.CALLAZA_p_Items["CALLAZA_EPD"].CALLAZA_p_ValueConverted = "";
                    ArrayList m_alList = new ArrayList();
                    m_alList.Add("CALLAZA_CMet");
                    m_alList.Add("CALLAZA_CMen");

                    this.CALLAZA_p_Items["CALLAZA_HDle"].CALLAZA_p_ValueConverted = "N";
                    this.CALLAZA_p_Items["CALLAZA_EDSpl"].CALLAZA_p_ValueConverted = "";
                    this.CALLAZA_p_Items["CALLAZA_EDSpl"].CALLAZA_p_SboItem.Enabled = true;
                    this.CALLAZA_p_SboForm.ActiveItem = "CALLAZA_EDSpl";
                    this.CALLAZA_m_SwitchItemsEnable(m_alList, true);
                }
                else if (this._bActiveFZPP == true)
                {
                    // The picker's values are copied to locals and the fields are cleared at once.
                    // This stops a later activation from reusing a stale series.
                    this._bActiveFZPP = false;

                    string m_sTmpSeriesPP = this._sSeriesPP;
                    string m_sTmpGroupedPP = this._sGroupedPP;
                    this._sSeriesPP = "";
                    this._sGroupedPP = "";

                    this.CALLAZA_p_Items["CALLAZA_EPD"].CALLAZA_p_ValueConverted = m_sTmpSeriesPP;
                    ArrayList m_alList = new ArrayList();
                    m_alList.Add("CALLAZA_CMet");
                    m_alList.Add("CALLAZA_CMen");
                                        

                    // With a series, its stored method, currency, date and grouping are loaded
                    // into the form. Without one, the form falls back to fixed date mode with zero
                    // days.
                    if (m_sTmpSeriesPP != "")
                    {
                        // callaza_parameter1 is replaced with the series and callaza_parameter2
                        // with the grouping flag, in that order. Only the first returned row is
                        // used.
                        string m_sSQLSelect = this.callaza_i_sSelectPredbDavka.Replace("callaza_parameter1", m_sTmpSeriesPP);
                        m_sSQLSelect = m_sSQLSelect.Replace("callaza_parameter2", m_sTmpGroupedPP);
                        System.Data.DataTable m_DataTable = this.CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(m_sSQLSelect, true);
                        if (m_DataTable.Rows.Count > 0)
                        {
                            this.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(this.CALLAZA_p_SboForm, "CALLAZA_CMet", m_DataTable.Rows[0]["U_WELRILIO_PayMethCod"].ToString());
                            // The method is applied through m_SetPaymentMethod so that the
                            // permission flag and the bank field follow the stored method, as they
                            // do after a combo selection.
                            this.m_SetPaymentMethod(this.CALLAZA_p_Items["CALLAZA_CMet"].CALLAZA_p_ValueConverted);
                            this.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(this.CALLAZA_p_SboForm, "CALLAZA_CMen", m_DataTable.Rows[0]["U_WELRILIO_DocCur"].ToString());
                            // An empty stored date switches to days mode: the HDle box is checked,
                            // the date is cleared and disabled, and CALLAZA_EZDS gets the
                            // U_WELRILIO_ZDS setting.
                            if (m_DataTable.Rows[0]["U_WELRILIO_DateReq"].ToString() == "")
                            {
                                this.CALLAZA_p_Items["CALLAZA_HDle"].CALLAZA_p_ValueConverted = "Y";
                                this.CALLAZA_p_Items["CALLAZA_EDSpl"].CALLAZA_p_ValueConverted = "";
                                this.CALLAZA_p_Items["CALLAZA_EZDS"].CALLAZA_p_ValueConverted = this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_ZDS"].ToString();
                                this.CALLAZA_p_SboForm.ActiveItem = "CALLAZA_CMet";
                                this.CALLAZA_p_Items["CALLAZA_EDSpl"].CALLAZA_p_SboItem.Enabled = false;
                                this.CALLAZA_p_Items["CALLAZA_EZDS"].CALLAZA_p_SboItem.Enabled = true;
                            }
                            else
                            {
                                // A stored date fills CALLAZA_EDSpl and keeps it editable, while
                                // the days field is set to "0" and disabled.
                                this.CALLAZA_p_Items["CALLAZA_HDle"].CALLAZA_p_ValueConverted = "N";
                                this.CALLAZA_p_Items["CALLAZA_EDSpl"].CALLAZA_p_ValueConverted = m_DataTable.Rows[0]["U_WELRILIO_DateReq"].ToString();
                                this.CALLAZA_p_Items["CALLAZA_EZDS"].CALLAZA_p_ValueConverted = "0";
                                this.CALLAZA_p_SboForm.ActiveItem = "CALLAZA_CMet";
                                this.CALLAZA_p_Items["CALLAZA_EDSpl"].CALLAZA_p_SboItem.Enabled = true;
                                this.CALLAZA_p_Items["CALLAZA_EZDS"].CALLAZA_p_SboItem.Enabled = false;
                            }
                            this.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(this.CALLAZA_p_SboForm, "CALLAZA_HGrp", m_DataTable.Rows[0]["U_WELRILIO_Grouped"].ToString());
                        }
                        // Called after the row check so the table is released whether or not a row
                        // came back.
                        this.CALLAZA_p_Bussiness.CALLAZA_m_ReleaseDataTable(m_DataTable);
                    }
                    else
                    {
                        this.CALLAZA_p_Items["CALLAZA_HDle"].CALLAZA_p_ValueConverted = "N";
                        this.CALLAZA_p_Items["CALLAZA_EDSpl"].CALLAZA_p_ValueConverted = "";
                        this.CALLAZA_p_Items["CALLAZA_EZDS"].CALLAZA_p_ValueConverted = "0";
                        this.CALLAZA_p_SboForm.ActiveItem = "CALLAZA_CMet";
                        this.CALLAZA_p_Items["CALLAZA_EDSpl"].CALLAZA_p_SboItem.Enabled = true;
                        this.CALLAZA_p_Items["CALLAZA_EZDS"].CALLAZA_p_SboItem.Enabled = false;
                    }

                    this.CALLAZA_p_SboForm.ActiveItem = "CALLAZA_CMet";

                    // Every proposal selection resets the supplier filter to "on" with empty
                    // ranges, an empty group list and a count of "0x".
                    this.CALLAZA_p_Items["CALLAZA_HDod"].CALLAZA_p_ValueConverted = "Y";
                    this.CALLAZA_p_Items["CALLAZA_EDodOd"].CALLAZA_p_SboItem.Enabled = true;
                    this.CALLAZA_p_Items["CALLAZA_EDodDo"].CALLAZA_p_SboItem.Enabled = true;
                    this.CALLAZA_p_Items["CALLAZA_CSkup"].CALLAZA_p_SboItem.Enabled = true;
                    this.CALLAZA_p_Items["CALLAZA_EDodOd"].CALLAZA_p_ValueConverted = "";
                    this.CALLAZA_p_Items["CALLAZA_EDodDo"].CALLAZA_p_ValueConverted = "";
                    this.CALLAZA_p_Items["CALLAZA_CSkup"].CALLAZA_p_ValueConverted = "";
                    this.CALLAZA_p_Items["CALLAZA_BSkup"].CALLAZA_p_SboItem.Enabled = true;
                    this.CALLAZA_p_Items["CALLAZA_ESkup"].CALLAZA_p_ValueConverted = "";
                    this.CALLAZA_p_Items["CALLAZA_ESkupX"].CALLAZA_p_ValueConverted = "0x";
                    this._htBSkup.Clear();
                    // The customer filter is reset only when its box is enabled, which
                    // CALLAZA_m_LoadForm does only when PD, DP or JE is "Y". Otherwise the
                    // customer fields are left as they are.
                    if (this.CALLAZA_p_Items["CALLAZA_HOdb"].CALLAZA_p_SboItem.Enabled == true)
                    {
                        this.CALLAZA_p_Items["CALLAZA_HOdb"].CALLAZA_p_SboItem.Enabled = true;
                        this.CALLAZA_p_Items["CALLAZA_EOdbOd"].CALLAZA_p_SboItem.Enabled = true;
                        this.CALLAZA_p_Items["CALLAZA_EOdbDo"].CALLAZA_p_SboItem.Enabled = true;
                        this.CALLAZA_p_Items["CALLAZA_CSkupO"].CALLAZA_p_SboItem.Enabled = true;
                        this.CALLAZA_p_Items["CALLAZA_HOdb"].CALLAZA_p_ValueConverted = "Y";
                        this.CALLAZA_p_Items["CALLAZA_EOdbOd"].CALLAZA_p_ValueConverted = "";
                        this.CALLAZA_p_Items["CALLAZA_EOdbDo"].CALLAZA_p_ValueConverted = "";
                        this.CALLAZA_p_Items["CALLAZA_CSkupO"].CALLAZA_p_ValueConverted = "";
                        this.CALLAZA_p_Items["CALLAZA_BSkupO"].CALLAZA_p_SboItem.Enabled = true;
                        this.CALLAZA_p_Items["CALLAZA_ESkupO"].CALLAZA_p_ValueConverted = "";
                        this.CALLAZA_p_Items["CALLAZA_ESkuOX"].CALLAZA_p_ValueConverted = "0x";
                        this._htBSkupO.Clear();
                    }

                    // The branch filter is always switched off and its stored selection dropped.
                    this.CALLAZA_p_Items["CALLAZA_HPob"].CALLAZA_p_ValueConverted = "N";
                    this.CALLAZA_p_Items["CALLAZA_EPob"].CALLAZA_p_ValueConverted = "";
                    this._htPob.Clear();

                    // Method and currency are locked while a proposal series is set and unlocked
                    // when none is.
                    this.CALLAZA_m_SwitchItemsEnable(m_alList, m_sTmpSeriesPP == "");
                                                                                                                                                                                                                
                    // Focus is placed by a click on whichever date input is active in the chosen
                    // mode.
                    if ((bool) (this.CALLAZA_p_Items["CALLAZA_HDle"].CALLAZA_p_SboCheckBox.Checked == true))
                    {
                        this.CALLAZA_p_Items["CALLAZA_EZDS"].CALLAZA_p_SboItem.Click(BoCellClickType.ct_Regular);
                    }
                    else
                    {
                        this.CALLAZA_p_Items["CALLAZA_EDSpl"].CALLAZA_p_SboItem.Click(BoCellClickType.ct_Regular);
                    }
                }
                else if (this._bActiveFZCB == true)
                {
                    // The ITEM key records which group button opened the picker, so the result
                    // goes into the supplier or the customer fields.
                    this._bActiveFZCB = false;

                    if (this._htFParamsFZCB["ITEM"].ToString() == "CALLAZA_BSkupO")
                    {
                        this.CALLAZA_p_Items["CALLAZA_ESkupO"].CALLAZA_p_ValueConverted = "";
                        this.CALLAZA_p_Items["CALLAZA_ESkuOX"].CALLAZA_p_ValueConverted = "0x";
                    }
                    else
                    {
                        this.CALLAZA_p_Items["CALLAZA_ESkup"].CALLAZA_p_ValueConverted = "";
                        this.CALLAZA_p_Items["CALLAZA_ESkupX"].CALLAZA_p_ValueConverted = "0x";
                    }

                    // This reads back whatever table is under DATA. When the picker fills the
                    // table it was given, that is _htBSkup or _htBSkupO itself, and
                    // CALLAZA_m_Continue reads it later. An empty table leaves the target cleared
                    // with "0x".
                    Hashtable m_htTmp = (Hashtable)this._htFParamsFZCB["DATA"];
                    if (m_htTmp.Count > 0)
                    {
                        // The keys are sorted as strings and joined with "|" for display only. For
                        // example, keys "2", "10" and "7" give "10|2|7" and a count of "3x".
                        ArrayList m_alList = new ArrayList(m_htTmp.Keys);
                        m_alList.Sort();

                        int m_iCounter = 0;
                        string m_sValue = "";
                        foreach (string m_sCode in m_alList)
                        {
                            m_iCounter++;
                            m_sValue += m_sCode + "|";
                        }
                        // The trailing "|" left by the loop is removed. The check keeps Substring
                        // from running on an empty string.
                        if (m_sValue != "")
                        {
                            m_sValue = m_sValue.Substring(0, m_sValue.Length - 1);
                        }

                        if(this._htFParamsFZCB["ITEM"].ToString() == "CALLAZA_BSkupO")
                        {
                            this.CALLAZA_p_Items["CALLAZA_ESkupO"].CALLAZA_p_ValueConverted = m_sValue;
                            this.CALLAZA_p_Items["CALLAZA_ESkuOX"].CALLAZA_p_ValueConverted = m_iCounter.ToString() + "x";
                        }
                        else
                        {
                            this.CALLAZA_p_Items["CALLAZA_ESkup"].CALLAZA_p_ValueConverted = m_sValue;
                            this.CALLAZA_p_Items["CALLAZA_ESkupX"].CALLAZA_p_ValueConverted = m_iCounter.ToString() + "x";
                        }
                    }
                }
                else if (this._bActiveFZPOB == true)
                {
                    // The branch field and box are cleared first. Only a non-empty selection turns
                    // the box back to "Y" with the joined codes.
                    this._bActiveFZPOB = false;

                    this.CALLAZA_p_Items["CALLAZA_HPob"].CALLAZA_p_ValueConverted = "N";
                    this.CALLAZA_p_Items["CALLAZA_EPob"].CALLAZA_p_ValueConverted = "";

                    // Joined the same way as the groups: the codes are sorted and separated with
                    // "|". This display text is not what CALLAZA_m_Continue sends; that value
                    // comes from _htPob.
                    Hashtable m_htTmp = (Hashtable)this._htFParamsFZPOB["DATA"];
                    if (m_htTmp.Count > 0)
                    {
                        ArrayList m_alList = new ArrayList(m_htTmp.Keys);
                        m_alList.Sort();

                        int m_iCounter = 0;
                        string m_sValue = "";
                        foreach (string m_sCode in m_alList)
                        {
                            m_iCounter++;
                            m_sValue += m_sCode + "|";
                        }
                        if (m_sValue != "")
                        {
                            m_sValue = m_sValue.Substring(0, m_sValue.Length - 1);
                        }
                        this.CALLAZA_p_Items["CALLAZA_EPob"].CALLAZA_p_ValueConverted = m_sValue;
                        this.CALLAZA_p_Items["CALLAZA_HPob"].CALLAZA_p_ValueConverted = "Y";
                    }
                }
            }
            catch
            { }

            base.CALLAZA_m_FORM_ACTIVATE_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        protected override void CALLAZA_m_CHOOSE_FROM_LIST_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                // The event is cast to IChooseFromListEvent to read which list fired and the rows
                // the user picked. Events without a selected table are skipped.
                IChooseFromListEvent m_IChooseFromListEvent = ((IChooseFromListEvent)(pVal));
                string m_sCFL_ID = m_IChooseFromListEvent.ChooseFromListUID;
                ChooseFromList m_CFL = this.CALLAZA_p_SboForm.ChooseFromLists.Item(m_sCFL_ID);
                SAPbouiCOM.DataTable m_DataTable = m_IChooseFromListEvent.SelectedObjects;
                if (m_DataTable != null)
                {                    
                    try
                    {
                        // The target field is derived from the list id by naming convention, e.g.
                        // "CALLAZA_CFL_DodOd" maps to "CALLAZA_EDodOd"; new lists must follow this
                        // pattern or the value lands nowhere.
                        string m_sItemUID = m_CFL.UniqueID.Replace("_CFL_", "_E");
                        // Only the CardCode of the first selected row is written, even if the list
                        // returned several rows.
                        this.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(this.CALLAZA_p_SboForm, m_sItemUID, m_DataTable.GetValue("CardCode", 0).ToString());
                    }
                    catch
                    { }
                }
            }
            catch
            { }
                        
            base.CALLAZA_m_CHOOSE_FROM_LIST_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// Runs after a combo selection, so the item already holds the new value.
        /// </summary>
        protected override void CALLAZA_m_COMBO_SELECT_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                switch (pVal.ItemUID)
                {
                    case "CALLAZA_CMet":
                        // A new method recomputes the module permission and refills the bank
                        // field.
                        this.m_SetPaymentMethod(this.CALLAZA_p_Items[pVal.ItemUID].CALLAZA_p_ValueConverted);
                        break;

                    case "CALLAZA_CMen":
                        // The currency is checked only for its error text. A rejected currency
                        // shows a message but stays selected; OK repeats the check in
                        // CALLAZA_m_SpecificValidation.
                        this.CALLAZA_p_Bussiness.CALLAZA_m_GetISOCurrCod(this.CALLAZA_p_Items[pVal.ItemUID].CALLAZA_p_ValueConverted, out this.callaza_i_sErrMsg);
                        if (this.callaza_i_sErrMsg != "")
                        {
                            this.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg);
                        }
                        break;                    
                }            
            }
            catch
            { }
            
            base.CALLAZA_m_COMBO_SELECT_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// Runs after the item was pressed, so a checkbox's Checked value is already the new state.
        /// </summary>
        protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                switch (pVal.ItemUID)
                {   
                    case "CALLAZA_HDod":
                        // Checking the supplier box only re-enables its inputs. Unchecking also
                        // empties the range, group combo and picked groups, so no hidden values
                        // are sent.
                        if (this.CALLAZA_p_Items[pVal.ItemUID].CALLAZA_p_SboCheckBox.Checked == true)
                        {
                            this.CALLAZA_p_Items["CALLAZA_EDodOd"].CALLAZA_p_SboItem.Enabled = true;
                            this.CALLAZA_p_Items["CALLAZA_EDodDo"].CALLAZA_p_SboItem.Enabled = true;
                            this.CALLAZA_p_Items["CALLAZA_CSkup"].CALLAZA_p_SboItem.Enabled = true;
                            this.CALLAZA_p_Items["CALLAZA_BSkup"].CALLAZA_p_SboItem.Enabled = true;
                        }
                        else
                        {
                            // Focus moves to the method combo before the supplier fields are
                            // disabled, so none of them holds focus when it is disabled.
                            this.CALLAZA_p_SboForm.ActiveItem = "CALLAZA_CMet";

                            this.CALLAZA_p_Items["CALLAZA_EDodOd"].CALLAZA_p_ValueConverted = "";
                            this.CALLAZA_p_Items["CALLAZA_EDodDo"].CALLAZA_p_ValueConverted = "";
                            this.CALLAZA_p_Items["CALLAZA_CSkup"].CALLAZA_p_ValueConverted = "";
                            this.CALLAZA_p_Items["CALLAZA_EDodOd"].CALLAZA_p_SboItem.Enabled = false;
                            this.CALLAZA_p_Items["CALLAZA_EDodDo"].CALLAZA_p_SboItem.Enabled = false;
                            this.CALLAZA_p_Items["CALLAZA_CSkup"].CALLAZA_p_SboItem.Enabled = false;

                            this.CALLAZA_p_Items["CALLAZA_ESkup"].CALLAZA_p_ValueConverted = "";
                            this.CALLAZA_p_Items["CALLAZA_ESkupX"].CALLAZA_p_ValueConverted = "0x";
                            this.CALLAZA_p_Items["CALLAZA_BSkup"].CALLAZA_p_SboItem.Enabled = false;
                            this._htBSkup.Clear();
                        }
                        break;

                    case "CALLAZA_HOdb":
                        // Mirrors the supplier case for the customer range, customer group combo
                        // and _htBSkupO.
                        if (this.CALLAZA_p_Items[pVal.ItemUID].CALLAZA_p_SboCheckBox.Checked == true)
                        {
                            this.CALLAZA_p_Items["CALLAZA_EOdbOd"].CALLAZA_p_SboItem.Enabled = true;
                            this.CALLAZA_p_Items["CALLAZA_EOdbDo"].CALLAZA_p_SboItem.Enabled = true;
                            this.CALLAZA_p_Items["CALLAZA_CSkupO"].CALLAZA_p_SboItem.Enabled = true;
                            this.CALLAZA_p_Items["CALLAZA_BSkupO"].CALLAZA_p_SboItem.Enabled = true;
                        }
                        else
                        {
                            this.CALLAZA_p_SboForm.ActiveItem = "CALLAZA_CMet";
                            this.CALLAZA_p_Items["CALLAZA_EOdbOd"].CALLAZA_p_ValueConverted = "";
                            this.CALLAZA_p_Items["CALLAZA_EOdbDo"].CALLAZA_p_ValueConverted = "";
                            this.CALLAZA_p_Items["CALLAZA_CSkupO"].CALLAZA_p_ValueConverted = "";
                            this.CALLAZA_p_Items["CALLAZA_EOdbOd"].CALLAZA_p_SboItem.Enabled = false;
                            this.CALLAZA_p_Items["CALLAZA_EOdbDo"].CALLAZA_p_SboItem.Enabled = false;
                            this.CALLAZA_p_Items["CALLAZA_CSkupO"].CALLAZA_p_SboItem.Enabled = false;
                            this.CALLAZA_p_Items["CALLAZA_ESkupO"].CALLAZA_p_ValueConverted = "";
                            this.CALLAZA_p_Items["CALLAZA_ESkuOX"].CALLAZA_p_ValueConverted = "0x";
                            this.CALLAZA_p_Items["CALLAZA_BSkupO"].CALLAZA_p_SboItem.Enabled = false;
                            this._htBSkupO.Clear();
                        }
                        break;

                    case "CALLAZA_HDle":
                        // Checked means days mode: the date is cleared and locked, and the days
                        // field takes its default from U_WELRILIO_ZDS. Unchecked means date mode:
                        // the days are reset to "0" and the cursor is placed in the date.
                        if (this.CALLAZA_p_Items[pVal.ItemUID].CALLAZA_p_SboCheckBox.Checked == true)
                        {
                            this.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(this.CALLAZA_p_SboForm, "CALLAZA_EDSpl", "");
                            this.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(this.CALLAZA_p_SboForm, "CALLAZA_EZDS", this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_ZDS"].ToString());
                            this.CALLAZA_p_SboForm.ActiveItem = "CALLAZA_CMet";

                            this.CALLAZA_p_Items["CALLAZA_EDSpl"].CALLAZA_p_SboItem.Enabled = false;
                            this.CALLAZA_p_Items["CALLAZA_EZDS"].CALLAZA_p_SboItem.Enabled = true;
                        }
                        else
                        {
                            this.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(this.CALLAZA_p_SboForm, "CALLAZA_EDSpl", "");
                            this.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(this.CALLAZA_p_SboForm, "CALLAZA_EZDS", "0");
                            this.CALLAZA_p_SboForm.ActiveItem = "CALLAZA_CMet";
                            this.CALLAZA_p_Items["CALLAZA_EDSpl"].CALLAZA_p_SboItem.Enabled = true;
                            this.CALLAZA_p_Items["CALLAZA_EZDS"].CALLAZA_p_SboItem.Enabled = false;
                            this.CALLAZA_p_Items["CALLAZA_EDSpl"].CALLAZA_p_SboItem.Click(BoCellClickType.ct_Regular);
                        }
                        break;

                    case "3":   // OK
                        // A missing payment method stops OK with a message before any other check
                        // runs.
                        if (this.CALLAZA_p_Items["CALLAZA_CMet"].CALLAZA_p_ValueConverted == "")
                        {
                            this.callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE_01"); // Not enter Payment Method!
                            this.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg);
                        }
                        else if (this.callaza_i_bPermission == true)
                        {
                            // This block is reached only when the method's module is permitted.
                            // With no permission, OK does nothing here and no message is shown.
                            bool m_bContinue = true;

                            if (m_bContinue == true)
                            {
                                // In date mode a payment date is required. In days mode the date
                                // is not checked at all.
                                if (this.CALLAZA_p_Items["CALLAZA_HDle"].CALLAZA_p_SboCheckBox.Checked == false && this.CALLAZA_p_Items["CALLAZA_EDSpl"].CALLAZA_p_ValueConverted == "")
                                {
                                    m_bContinue = false;
                                    this.callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE_02"); // Not enter 'Payment Date'!
                                    this.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg);
                                }
                                else if (this.CALLAZA_p_Items["CALLAZA_HDle"].CALLAZA_p_SboCheckBox.Checked == false)
                                {
                                    // Both dates are converted by CALLAZA_m_ParseInt and compared
                                    // as numbers. A date whose number is lower than today's is
                                    // rejected, and one equal to today passes.
                                    string m_sDocDate = this.CALLAZA_p_Items["CALLAZA_EDSpl"].CALLAZA_p_ValueConverted;
                                    string m_sToday = this.CALLAZA_p_Bussiness.CALLAZA_m_GetCurrentDateForSQL(false);
                                    if(this.CALLAZA_m_ParseInt(m_sToday) > this.CALLAZA_m_ParseInt(m_sDocDate))
                                    {
                                        m_bContinue = false;
                                        this.callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE_03"); // 'Payment Date' is less than the current date!
                                        this.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg);
                                    }
                                }
                            }

                            // The method-specific checks run only after the date checks pass, and
                            // CALLAZA_m_Continue runs only if they also pass.
                            if (m_bContinue == true && this.CALLAZA_m_SpecificValidation(this.CALLAZA_p_Items["CALLAZA_CMet"].CALLAZA_p_ValueConverted))
                            {
                                this.CALLAZA_m_Continue();
                            }
                        }
                        break;

                    case "CALLAZA_BPD": // PPD - Payment Proposal
                        // Any leftover proposal state is cleared before the picker opens, so only
                        // a fresh selection is applied on the next activation.
                        this._bActiveFZPP = false;
                        this._sSeriesPP = "";
                        this._sGroupedPP = "";                                                
                        // The picker gets this form as its caller, which is how it reaches the
                        // CALLAZA_p_ActiveFZPP, CALLAZA_p_SeriesPP and CALLAZA_p_GroupedPP
                        // setters.
                        this.CALLAZA_p_CallerForm = this;
                        this.CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FZPP", this);
                        break;

                    // Both group buttons share one opener; the pressed button's id decides which
                    // table and query it prepares.
                    case "CALLAZA_BSkup":
                    case "CALLAZA_BSkupO":
                        this.m_GetFZCB(pVal.ItemUID);
                        break;                                                        
                    
                    case "CALLAZA_BPob":
                        this.m_GetFZPOB();                        
                        break;

                    // Checking the branch box opens the picker at once. If nothing is picked, the
                    // activate handler sets the box back to "N".
                    case "CALLAZA_HPob":
                        if (this.CALLAZA_p_Items[pVal.ItemUID].CALLAZA_p_SboCheckBox.Checked == true)
                        {
                            this.m_GetFZPOB();
                        }
                        else
                        {
                            // Unchecking clears the stored branch list; the submitted value is
                            // also forced empty in CALLAZA_m_Continue when the box is "N".
                            this.callaza_i_htFormParams["CALLAZA_EPob"] = "";
                            this._htPob.Clear();
                        }
                        break;
                }
            }
            catch
            { }

            base.CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        #endregion SAP FORM EVENTS

        #region INTERNAL FUNCTIONS ...............................................................................................................................

        /// <summary>
        /// Steps run in order inside one try block. An exception shows its message and skips all
        /// later steps, including the focus setup, CALLAZA_m_ModeOk and the IBAN date read.
        /// </summary>
        private void CALLAZA_m_LoadForm()
        {
            try
            {
                // Ovládanie vstavaného menu formulára
                this.CALLAZA_m_SwitchToolBarIcons(false, false, false, false, false, false);

                // Both account combos are filled from the same account query.
                this.CALLAZA_m_SetItemValidValuesDB((ComboBox)this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CUcOd").Specific, this.callaza_i_sSelectVV_Ucet, false);
                this.CALLAZA_m_SetItemValidValuesDB((ComboBox)this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CUcDo").Specific, this.callaza_i_sSelectVV_Ucet, false);

                // The supplier lists filter business partners on CardType "S", and the customer
                // lists below use "C". The selected CardCode is written back by the
                // choose-from-list handler.
                this.callaza_i_sboCFL_DodOd = this.CALLAZA_m_SetCFL_Item(this.CALLAZA_p_SboForm, "CALLAZA_EDodOd", "CALLAZA_CFL_DodOd", "2", "CardCode", BoConditionOperation.co_EQUAL, "CardType", "S");
                this.callaza_i_sboCFL_DodDo = this.CALLAZA_m_SetCFL_Item(this.CALLAZA_p_SboForm, "CALLAZA_EDodDo", "CALLAZA_CFL_DodDo", "2", "CardCode", BoConditionOperation.co_EQUAL, "CardType", "S");

                string m_sPD = this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_PD"].ToString();
                string m_sDP = this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_DP"].ToString();
                string m_sJE = this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_JE"].ToString();
                
                this.CALLAZA_p_Items["CALLAZA_HDod"].CALLAZA_p_ValueConverted = "Y";
                this.CALLAZA_p_Items["CALLAZA_HOdb"].CALLAZA_p_ValueConverted = "N";
                // Customer filtering is offered only when at least one of the PD, DP or JE
                // settings is "Y". Otherwise the box is set to "N" and no customer lists are
                // created.
                if (m_sPD == "Y" || m_sDP == "Y" || m_sJE == "Y")
                {
                    this.CALLAZA_p_Items["CALLAZA_HOdb"].CALLAZA_p_SboItem.Enabled = true;
                    this.CALLAZA_p_Items["CALLAZA_HOdb"].CALLAZA_p_ValueConverted = "Y";
                    this.CALLAZA_p_Items["CALLAZA_EOdbOd"].CALLAZA_p_SboItem.Enabled = true;
                    this.CALLAZA_p_Items["CALLAZA_EOdbDo"].CALLAZA_p_SboItem.Enabled = true;
                    this.CALLAZA_p_Items["CALLAZA_CSkupO"].CALLAZA_p_SboItem.Enabled = true;
                    this.CALLAZA_p_Items["CALLAZA_BSkupO"].CALLAZA_p_SboItem.Enabled = true;

                    this.callaza_i_sboCFL_OdbOd = this.CALLAZA_m_SetCFL_Item(this.CALLAZA_p_SboForm, "CALLAZA_EOdbOd", "CALLAZA_CFL_OdbOd", "2", "CardCode", BoConditionOperation.co_EQUAL, "CardType", "C");
                    this.callaza_i_sboCFL_OdbDo = this.CALLAZA_m_SetCFL_Item(this.CALLAZA_p_SboForm, "CALLAZA_EOdbDo", "CALLAZA_CFL_OdbDo", "2", "CardCode", BoConditionOperation.co_EQUAL, "CardType", "C");
                }

                // A default method from U_WELRILIO_PPDPM is applied in its own try block, so a
                // value the combo rejects does not abort the rest of the load.
                string m_sPPDPM = this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_PPDPM"].ToString();
                if (m_sPPDPM != "")
                {
                    try
                    {
                        this.CALLAZA_p_Items["CALLAZA_CMet"].CALLAZA_p_ValueConverted = m_sPPDPM;
                        m_SetPaymentMethod(m_sPPDPM);
                    }
                    catch
                    { }
                }

                // Grouping, method filter and the HPrPap, HPA and HPNAK boxes start from settings.
                // Currency starts as the add-on's local currency.
                this.CALLAZA_p_Items["CALLAZA_HGrp"].CALLAZA_p_ValueConverted = this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_PPDZP"].ToString();
                this.CALLAZA_p_Items["CALLAZA_HFltPM"].CALLAZA_p_ValueConverted = this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_PPDVF"].ToString();
                this.CALLAZA_p_Items["CALLAZA_CMen"].CALLAZA_p_ValueConverted = this.CALLAZA_p_AddOn.CALLAZA_p_LocalCurrency;
                // The amount range defaults to 0 through 999999999.99, so no amount is filtered
                // out unless the user narrows it.
                this.CALLAZA_p_Items["CALLAZA_ECasOd"].CALLAZA_p_ValueConverted = "0";
                this.CALLAZA_p_Items["CALLAZA_ECasDo"].CALLAZA_p_ValueConverted = "999999999.99";
                this.CALLAZA_p_Items["CALLAZA_HPrPap"].CALLAZA_p_ValueConverted = this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_PPDTP"].ToString();
                this.CALLAZA_p_Items["CALLAZA_HPA"].CALLAZA_p_ValueConverted = this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_PPDTA"].ToString();
                this.CALLAZA_p_Items["CALLAZA_HPNAK"].CALLAZA_p_ValueConverted = this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_PNAK"].ToString();
                this.CALLAZA_p_Items["CALLAZA_ESkupX"].CALLAZA_p_ValueConverted = "0x";
                this.CALLAZA_p_Items["CALLAZA_ESkuOX"].CALLAZA_p_ValueConverted = "0x";
                // The branch box and button are shown only when branches are enabled in the
                // business layer.
                if (this.CALLAZA_p_Bussiness.CALLAZA_m_EnableBranches())
                {
                    this.CALLAZA_p_Items["CALLAZA_HPob"].CALLAZA_p_SboItem.Visible = true;
                    this.CALLAZA_p_Items["CALLAZA_BPob"].CALLAZA_p_SboItem.Visible = true;
                }                
                else
                {
                    this.CALLAZA_p_Items["CALLAZA_HPob"].CALLAZA_p_SboItem.Visible = false;
                    this.CALLAZA_p_Items["CALLAZA_BPob"].CALLAZA_p_SboItem.Visible = false;
                }

                this.CALLAZA_p_Bussiness.CALLAZA_m_CorrectNegativeValues_BAmP("PLN");
                                              
                // The form is selected before focus is set, since ActiveItem is assigned on this
                // form in the next steps.
                if (this.CALLAZA_p_SboForm.Selected == false)
                {
                    this.CALLAZA_p_SboForm.Select();
                }

                // The initial date mode follows the HDle box's state as loaded. The fields are
                // then set up the same way the HDle click handler does.
                if (this.CALLAZA_p_Items["CALLAZA_HDle"].CALLAZA_p_SboCheckBox.Checked == true)
                {
                    this.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(this.CALLAZA_p_SboForm, "CALLAZA_EDSpl", "");
                    this.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(this.CALLAZA_p_SboForm, "CALLAZA_EZDS", this.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_ZDS"].ToString());
                    this.CALLAZA_p_SboForm.ActiveItem = "CALLAZA_EZDS";
                    this.CALLAZA_p_Items["CALLAZA_EDSpl"].CALLAZA_p_SboItem.Enabled = false;
                    this.CALLAZA_p_Items["CALLAZA_EZDS"].CALLAZA_p_SboItem.Enabled = true;
                }
                else
                {
                    this.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(this.CALLAZA_p_SboForm, "CALLAZA_EDSpl", "");
                    this.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(this.CALLAZA_p_SboForm, "CALLAZA_EZDS", "0");
                    this.CALLAZA_p_SboForm.ActiveItem = "CALLAZA_EDSpl";
                    this.CALLAZA_p_Items["CALLAZA_EDSpl"].CALLAZA_p_SboItem.Enabled = true;
                    this.CALLAZA_p_Items["CALLAZA_EZDS"].CALLAZA_p_SboItem.Enabled = false;
                }
                                
                this.CALLAZA_m_ModeOk();

                this._sDatumIBAN = this.CALLAZA_p_Bussiness.m_GetDatumIBAN();
            }
            catch (Exception ex)
            {
                this.CALLAZA_p_SboApplication.MessageBox(ex.Message);
            }
        }

        /// <summary>
        /// Returns false and shows one combined message when the method's output type lacks data
        /// the payment order needs. Other output types get only the currency check.
        /// </summary>
        private bool CALLAZA_m_SpecificValidation(string callaza_a_sMet)
        {
            bool m_bReturn = true;

            System.Data.DataTable m_DataTable = null;

            try
            {
                ArrayList m_alErrCodes = new ArrayList();

                // Single quotes in the method code are doubled so the value stays inside the SQL
                // string literal in the template.
                string m_sSQLSelect = this.callaza_i_sSelectStrOut.Replace("callaza_parameter", callaza_a_sMet.Replace("'", "''"));
                // The first value returned is an output type code. Codes not listed below skip
                // straight to the currency check.
                switch (this.CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(m_sSQLSelect))         
                {
                    case "M02O":    // Officially                            
                    case "M04O":    // Foreign cheque Officially                    
                    case "D02O":    // Bill of Exchange Officially                    
                    case "C03O":    // Foreign Compensation application Officially                   
                    case "C06O":    // Foreign Direct Debit Officially
                    case "C07O":    // Foreign Direct Credit Officially
                        m_sSQLSelect = this.callaza_i_sSelectValidMe.Replace("callaza_parameter", callaza_a_sMet.Replace("'", "''"));

                        // An empty first value from this query adds the SWIFT/BIC error.
                        if (this.CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(m_sSQLSelect) == "")
                        {                            
                            m_alErrCodes.Add("CALLAZA_m_SpecificValidation_02");   // SWIFT must be in format BIC
                        }
                        break;
                    
                    case "S01O":    // SEPA payment Officially                   
                    case "S02O":    // SEPA direct debit Officially                   
                    case "S03O":    // SEPA direct credit Officially                   
                
                        // This query returns one row with "swift" and "iban" columns. An empty
                        // value in either column adds its own error.
                        m_sSQLSelect = this.callaza_i_sSelectValidMe2.Replace("callaza_parameter", callaza_a_sMet.Replace("'", "''"));
                        m_DataTable = this.CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(m_sSQLSelect, true);

                        if (m_DataTable != null && m_DataTable.Rows.Count > 0)
                        {    
                            if (m_DataTable.Rows[0]["swift"].ToString() == "")
                            {
                                m_alErrCodes.Add("CALLAZA_m_SpecificValidation_02");    // SWIFT must be in format BIC
                            }

                            if (m_DataTable.Rows[0]["iban"].ToString() == "")
                            {
                                m_alErrCodes.Add("CALLAZA_m_SpecificValidation_03");    // IBAN is required!
                            }

                            // SEPA output types also require the currency combo to be exactly
                            // "EUR".
                            if (this.CALLAZA_p_Items["CALLAZA_CMen"].CALLAZA_p_ValueConverted != "EUR")
                            {
                                m_alErrCodes.Add("CALLAZA_m_SpecificValidation_05");    // In the 'Local Currency' enter EUR!
                            }
                        }
                        else
                        {
                            // With no row, a separate message is shown and the result is false.
                            // The error list stays empty, so the currency check below still runs
                            // and may show a second message.
                            m_bReturn = false;
                            this.callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_SpecificValidation_04");     // Partner bank not enter, function is not available!
                            this.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg);
                        }
                        break;
                }

                // All collected errors are shown together. The generic _01 text comes first,
                // followed by one line per error code in the order they were added.
                if (m_alErrCodes.Count > 0)
                {
                    m_bReturn = false;
                    string m_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_SpecificValidation_01"); // Attention! System can not fill in all required information to issue a payment order.
                    foreach(string m_itm in m_alErrCodes)
                    {
                        m_sErrMsg += "\n" + CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, m_itm);
                    }
                    this.CALLAZA_p_SboApplication.MessageBox(m_sErrMsg);
                }
                else
                {
                    // This runs only when no specific errors were found. A currency that fails the
                    // ISO lookup also returns false.
                    this.CALLAZA_p_Bussiness.CALLAZA_m_GetISOCurrCod(this.CALLAZA_p_Items["CALLAZA_CMen"].CALLAZA_p_ValueConverted, out this.callaza_i_sErrMsg);
                    if (this.callaza_i_sErrMsg != "")
                    {
                        m_bReturn = false;                        
                        this.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The finally block releases the table on every path, including when the SEPA
                // branch never ran and the table is still null.
                this.CALLAZA_p_Bussiness.CALLAZA_m_ReleaseDataTable(m_DataTable);
            }

            return m_bReturn;
        }

        /// <summary>
        /// Called only from OK after all validation has passed. Its last step opens CALLAZA_FDPLN,
        /// which reads the values stored here.
        /// </summary>
        private void CALLAZA_m_Continue()
        {
            try
            {
                // The keys are created on the first OK only. Later calls find them present and
                // just overwrite their values.
                if (this.callaza_i_htFormParams.Count == 0)
                {
                    this.callaza_i_htFormParams.Add("CALLAZA_EDatOd", "");
                    this.callaza_i_htFormParams.Add("CALLAZA_EDatDo", "");
                    this.callaza_i_htFormParams.Add("CALLAZA_HDod", "");
                    this.callaza_i_htFormParams.Add("CALLAZA_EDodOd", "");
                    this.callaza_i_htFormParams.Add("CALLAZA_EDodDo", "");
                    this.callaza_i_htFormParams.Add("CALLAZA_CSkup", "");
                    this.callaza_i_htFormParams.Add("CALLAZA_HOdb", "");
                    this.callaza_i_htFormParams.Add("CALLAZA_EOdbOd", "");
                    this.callaza_i_htFormParams.Add("CALLAZA_EOdbDo", "");
                    this.callaza_i_htFormParams.Add("CALLAZA_CSkupO", "");
                    this.callaza_i_htFormParams.Add("CALLAZA_HPob", "");
                    this.callaza_i_htFormParams.Add("CALLAZA_EPob", "");
                    this.callaza_i_htFormParams.Add("CALLAZA_ECasOd", "");
                    this.callaza_i_htFormParams.Add("CALLAZA_ECasDo", "");
                    this.callaza_i_htFormParams.Add("CALLAZA_CMen", "");
                    this.callaza_i_htFormParams.Add("CALLAZA_HDle", "");
                    this.callaza_i_htFormParams.Add("CALLAZA_EZDS", "");
                    this.callaza_i_htFormParams.Add("CALLAZA_EDSpl", "");
                    this.callaza_i_htFormParams.Add("CALLAZA_CMet", "");
                    this.callaza_i_htFormParams.Add("CALLAZA_CUcOd", "");
                    this.callaza_i_htFormParams.Add("CALLAZA_CUcDo", "");
                    this.callaza_i_htFormParams.Add("CALLAZA_CPrjOd", "");
                    this.callaza_i_htFormParams.Add("CALLAZA_CPrjDo", "");
                    this.callaza_i_htFormParams.Add("CALLAZA_HGrp", "");
                    this.callaza_i_htFormParams.Add("CALLAZA_HPrPap", "");
                    this.callaza_i_htFormParams.Add("CALLAZA_HPA", "");
                    this.callaza_i_htFormParams.Add("CALLAZA_HFltPM", "");
                    this.callaza_i_htFormParams.Add("CALLAZA_CPD", "");
                    this.callaza_i_htFormParams.Add("CALLAZA_HPNAK", "");
                }

                this.callaza_i_htFormParams["CALLAZA_EDatOd"] = this.CALLAZA_p_Items["CALLAZA_EDatOd"].CALLAZA_p_ValueConverted;
                this.callaza_i_htFormParams["CALLAZA_EDatDo"] = this.CALLAZA_p_Items["CALLAZA_EDatDo"].CALLAZA_p_ValueConverted;
                this.callaza_i_htFormParams["CALLAZA_HDod"] = this.CALLAZA_p_Items["CALLAZA_HDod"].CALLAZA_p_ValueConverted;
                this.callaza_i_htFormParams["CALLAZA_EDodOd"] = this.CALLAZA_p_Items["CALLAZA_EDodOd"].CALLAZA_p_ValueConverted;
                this.callaza_i_htFormParams["CALLAZA_EDodDo"] = this.CALLAZA_p_Items["CALLAZA_EDodDo"].CALLAZA_p_ValueConverted;
                // Groups are sent as a comma-separated list of codes without quotes (type "INT"),
                // taken from the picked keys and not from the "|" display text.
                this.callaza_i_htFormParams["CALLAZA_CSkup"] = this.m_SetValueFZCB(this._htBSkup, "INT");
                this.callaza_i_htFormParams["CALLAZA_HOdb"] = this.CALLAZA_p_Items["CALLAZA_HOdb"].CALLAZA_p_ValueConverted;
                this.callaza_i_htFormParams["CALLAZA_EOdbOd"] = this.CALLAZA_p_Items["CALLAZA_EOdbOd"].CALLAZA_p_ValueConverted;
                this.callaza_i_htFormParams["CALLAZA_EOdbDo"] = this.CALLAZA_p_Items["CALLAZA_EOdbDo"].CALLAZA_p_ValueConverted;
                this.callaza_i_htFormParams["CALLAZA_CSkupO"] = this.m_SetValueFZCB(this._htBSkupO, "INT");
                this.callaza_i_htFormParams["CALLAZA_HPob"] = this.CALLAZA_p_Items["CALLAZA_HPob"].CALLAZA_p_ValueConverted;
                // Branches are joined with commas, then blanked when the branch box is "N", so a
                // stale selection is never sent.
                this.callaza_i_htFormParams["CALLAZA_EPob"] = this.m_SetValueFZPOB(this._htPob);
                if (this.callaza_i_htFormParams["CALLAZA_HPob"].ToString() == "N")
                {
                    this.callaza_i_htFormParams["CALLAZA_EPob"] = "";
                }
                this.callaza_i_htFormParams["CALLAZA_ECasOd"] = this.CALLAZA_p_Items["CALLAZA_ECasOd"].CALLAZA_p_ValueConverted;
                this.callaza_i_htFormParams["CALLAZA_ECasDo"] = this.CALLAZA_p_Items["CALLAZA_ECasDo"].CALLAZA_p_ValueConverted;
                this.callaza_i_htFormParams["CALLAZA_CMen"] = this.CALLAZA_p_Items["CALLAZA_CMen"].CALLAZA_p_ValueConverted;
                this.callaza_i_htFormParams["CALLAZA_HDle"] = this.CALLAZA_p_Items["CALLAZA_HDle"].CALLAZA_p_ValueConverted;
                this.callaza_i_htFormParams["CALLAZA_EZDS"] = this.CALLAZA_p_Items["CALLAZA_EZDS"].CALLAZA_p_ValueConverted;
                this.callaza_i_htFormParams["CALLAZA_EDSpl"] = this.CALLAZA_p_Items["CALLAZA_EDSpl"].CALLAZA_p_ValueConverted;
                this.callaza_i_htFormParams["CALLAZA_CMet"] = this.CALLAZA_p_Items["CALLAZA_CMet"].CALLAZA_p_ValueConverted;
                this.callaza_i_htFormParams["CALLAZA_CUcOd"] = this.CALLAZA_p_Items["CALLAZA_CUcOd"].CALLAZA_p_ValueConverted;
                this.callaza_i_htFormParams["CALLAZA_CUcDo"] = this.CALLAZA_p_Items["CALLAZA_CUcDo"].CALLAZA_p_ValueConverted;
                this.callaza_i_htFormParams["CALLAZA_CPrjOd"] = this.CALLAZA_p_Items["CALLAZA_CPrjOd"].CALLAZA_p_ValueConverted;
                this.callaza_i_htFormParams["CALLAZA_CPrjDo"] = this.CALLAZA_p_Items["CALLAZA_CPrjDo"].CALLAZA_p_ValueConverted;
                this.callaza_i_htFormParams["CALLAZA_HGrp"] = this.CALLAZA_p_Items["CALLAZA_HGrp"].CALLAZA_p_ValueConverted;
                this.callaza_i_htFormParams["CALLAZA_HPrPap"] = this.CALLAZA_p_Items["CALLAZA_HPrPap"].CALLAZA_p_ValueConverted;
                this.callaza_i_htFormParams["CALLAZA_HPA"] = this.CALLAZA_p_Items["CALLAZA_HPA"].CALLAZA_p_ValueConverted;
                this.callaza_i_htFormParams["CALLAZA_HFltPM"] = this.CALLAZA_p_Items["CALLAZA_HFltPM"].CALLAZA_p_ValueConverted;
                // The proposal series from CALLAZA_EPD is passed under the key "CALLAZA_CPD".
                this.callaza_i_htFormParams["CALLAZA_CPD"] = this.CALLAZA_p_Items["CALLAZA_EPD"].CALLAZA_p_ValueConverted;
                this.callaza_i_htFormParams["CALLAZA_HPNAK"] = this.CALLAZA_p_Items["CALLAZA_HPNAK"].CALLAZA_p_ValueConverted;

                // Cleared here; the next form sets it back through CALLAZA_p_ActiveFDPLN so
                // activation resets the date fields on return.
                this.callaza_i_bActiveFDPLN = false;
                // The next form gets this form as its caller, so it can read CALLAZA_p_FormParams
                // and set CALLAZA_p_ActiveFDPLN.
                this.CALLAZA_p_CallerForm = this;
                this.CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FDPLN", this); 
            }
            catch (Exception ex)
            {
                this.CALLAZA_p_SboApplication.MessageBox(ex.Message);
            }
        }

        /// <summary>
        /// Prepares _htFParamsFZCB for the group picker and opens it. The picked codes come back
        /// through DATA and are applied on the next activation.
        /// </summary>
        private void m_GetFZCB(string a_sItem)
        {
            try
            {
                // The four keys are created once. After that, each opening only overwrites their
                // values.
                if (this._htFParamsFZCB.Count == 0)
                {
                    this._htFParamsFZCB.Add("ITEM", "");
                    this._htFParamsFZCB.Add("DATA", "");
                    this._htFParamsFZCB.Add("SELECT", "");
                    this._htFParamsFZCB.Add("TITLE", "");
                }

                this._htFParamsFZCB["ITEM"] = a_sItem;

                // For an item id other than the two group buttons, only ITEM is updated, and DATA,
                // SELECT and TITLE keep their previous values.
                switch (a_sItem)
                {
                    case "CALLAZA_BSkup":
                        // The live table is passed, not a copy, so codes already picked are still
                        // there when the picker reopens.
                        this._htFParamsFZCB["DATA"] = this._htBSkup;
                        // The group query's placeholder gets "S" for suppliers here and "C" for
                        // customers below. The title is taken from the matching label's caption.
                        this._htFParamsFZCB["SELECT"] = this.callaza_i_sSelectVV_OCRG.Replace("callaza_parameter", "S");
                        this._htFParamsFZCB["TITLE"] = ((StaticText)this.CALLAZA_p_Items["CALLAZA_LSkup"].CALLAZA_p_SboStaticText).Caption;
                        break;
                    case "CALLAZA_BSkupO":
                        this._htFParamsFZCB["DATA"] = this._htBSkupO;
                        this._htFParamsFZCB["SELECT"] = this.callaza_i_sSelectVV_OCRG.Replace("callaza_parameter", "C");
                        this._htFParamsFZCB["TITLE"] = ((StaticText)this.CALLAZA_p_Items["CALLAZA_LSkupO"].CALLAZA_p_SboStaticText).Caption;
                        break;
                }

                // The flag is cleared before opening; the picker sets it through
                // CALLAZA_p_ActiveFZCB so the result is applied on the next activation.
                this._bActiveFZCB = false;
                this.CALLAZA_p_CallerForm = this;
                this.CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FZCB", this);                
            }
            catch (Exception ex)
            {
                this.CALLAZA_p_SboApplication.MessageBox(ex.Message);
            }
        }

        /// <summary>
        /// Joins the table's keys with commas in the Hashtable's enumeration order. An empty table
        /// gives "". Type "INT" leaves codes bare; any other type wraps each one in single quotes.
        /// </summary>
        private string m_SetValueFZCB(Hashtable a_htTmp, string a_sType)
        {
            string m_sValue = "";

            try
            {
                if (a_htTmp.Count > 0)
                {                    
                    foreach (DictionaryEntry m_dictEntry in a_htTmp)
                    {
                        string m_sCode = m_dictEntry.Key.ToString();

                        // For example, keys "4" and "9" give "4,9" with "INT", or "'4','9'"
                        // otherwise; the order of the keys is not fixed.
                        if (a_sType == "INT")
                        {
                            m_sCode += ",";
                        }
                        else
                        {
                            m_sCode = "'" + m_sCode + "',";
                        }

                        m_sValue += m_sCode;
                    }
                    // The last comma is trimmed; the check avoids calling Substring on an empty
                    // string.
                    if (m_sValue != "")
                    {
                        m_sValue = m_sValue.Substring(0, m_sValue.Length - 1);
                    }

                }
            }
            catch (Exception ex)
            {
                this.CALLAZA_p_SboApplication.MessageBox(ex.Message);
            }

            return m_sValue;
        }

        /// <summary>
        /// Prepares _htFParamsFZPOB for the branch picker and opens it, with the live _htPob as
        /// DATA.
        /// </summary>
        private void m_GetFZPOB()
        {
            try
            {
                if (this._htFParamsFZPOB.Count == 0)
                {
                    this._htFParamsFZPOB.Add("DATA", "");
                    this._htFParamsFZPOB.Add("SELECT", "");
                }
                                
                this._htFParamsFZPOB["DATA"] = this._htPob;
                // The branch query is filled with the current company user name, with single
                // quotes doubled.
                this._htFParamsFZPOB["SELECT"] = this.callaza_i_sSelectOBPL.Replace("callaza_parameter", this.CALLAZA_p_SboCompany.UserName.Replace("'", "''"));
                
                // The flag is cleared before opening so only the picker's own setter can trigger
                // the read-back.
                this._bActiveFZPOB = false;
                this.CALLAZA_p_CallerForm = this;
                this.CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FZPOB", this);
            }
            catch (Exception ex)
            {
                this.CALLAZA_p_SboApplication.MessageBox(ex.Message);
            }
        }

        /// <summary>
        /// Joins the branch keys with commas in enumeration order without quotes, the same as the
        /// "INT" form of m_SetValueFZCB. An empty table gives "".
        /// </summary>
        private string m_SetValueFZPOB(Hashtable a_htTmp)
        {
            string m_sValue = "";

            try
            {
                if (a_htTmp.Count > 0)
                {
                    foreach (DictionaryEntry m_dictEntry in a_htTmp)
                    {
                        string m_sCode = m_dictEntry.Key.ToString();
                        m_sCode += ",";
                        m_sValue += m_sCode;
                    }
                    if (m_sValue != "")
                    {
                        m_sValue = m_sValue.Substring(0, m_sValue.Length - 1);
                    }

                }
            }
            catch (Exception ex)
            {
                this.CALLAZA_p_SboApplication.MessageBox(ex.Message);
            }

            return m_sValue;
        }

        /// <summary>
        /// Called on combo selection, on load and when a proposal is applied. It keeps
        /// callaza_i_bPermission and CALLAZA_EBanka in step with the chosen method.
        /// </summary>
        private void m_SetPaymentMethod(string a_sValue)
        {
            try
            {
                // Nastavujeme hlidani opravneni pro dany modul dane platby
                this.callaza_i_bPermission = false;

                // Permission starts as false and becomes true only when the method maps to a
                // sub-module and that module is permitted under "PLPR". An empty sub-module leaves
                // it false.
                string m_sModulEx = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSubModulFromPayMethCod(a_sValue);
                if (m_sModulEx != "")
                {
                    this.callaza_i_bPermission = this.CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("PLPR", m_sModulEx, CALLAZA_DEMO.CALLAZA_p_UseDemo, true);
                }


                // The bank for the method is the first value of the bank query. Any exception is
                // swallowed, which can leave CALLAZA_EBanka holding the previous method's bank.
                string m_sSQLSelect = this.callaza_i_sSelectBanka.Replace("callaza_parameter", a_sValue.Replace("'", "''"));
                string m_sBanka = this.CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(m_sSQLSelect);
                this.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(this.CALLAZA_p_SboForm, "CALLAZA_EBanka", m_sBanka);
            }
            catch
            {
            }
        }

        #endregion INTERNAL FUNCTIONS
    }
}

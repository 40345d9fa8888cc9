/*
 * Adds custom behaviour to SAP Business One UI API forms by overriding the menu, context-menu and
 * item-event hooks of the base CALLAZA_Form, choosing what to do from each form's TypeEx. The
 * constructor loads a fixed set of SQL texts by index from the add-on's XML source into string
 * fields before any event arrives. Find, add, row-delete and record-navigation menu events on form
 * types "170" and "426" go to CALLAZA_Pokladna, but only when CALLAZA_m_IsFormPokladna accepts the
 * form and the "POKL" module is permitted. Form-load events are dispatched by type to per-form
 * handlers. For PLPR forms they also fill callaza_i_sMenu1296 and the PLPR strings, and the
 * right-click and copy-from-cell-below hooks do nothing until that has happened. The right-click
 * hooks share _iPLPRojdtRow, which holds the clicked matrix row between the before and after
 * phases, and the find hook uses up any key set through CALLAZA_p_FindKey.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.Runtime.InteropServices;
using System.Xml.Schema;
using TorneVoCOM;
using CALLAZA.Base;

namespace CALLAZA.BANKA
{
    public partial class CALLAZA_SAPFORM : Base.Form.CALLAZA_Form
    {


        /// <summary>
        /// The add-on instance passed to the constructor. CALLAZA_p_AddOn returns it, and
        /// CALLAZA_p_Bussiness goes through it, so every SQL load and permission check depends on
        /// this field being set.
        /// </summary>
        private CALLAZA_AddOn callaza_i_clsAddOn;

        private string callaza_i_sFormName = "CALLAZA_SAPFORM";
        private string callaza_i_sErrMsg = string.Empty;
        /// <summary>
        /// Returned by reference through CALLAZA_p_FormParamsPLPR. Callers change this same table,
        /// since no copy is ever handed out.
        /// </summary>
        private Hashtable callaza_i_htFormParamsPLPR = new Hashtable();
        /// <summary>
        /// Context-menu caption, taken as the first '|'-separated part of a language resource when
        /// a PLPR-permitted form loads. While it is empty, the right-click and copy-from-cell-below
        /// hooks skip their PLPR handling.
        /// </summary>
        private string callaza_i_sMenu1296 = "";
        private string callaza_i_sPLPR1 = "";
        private string callaza_i_sPLPR8 = "";
        private string callaza_i_sPLPR9 = "";
        /// <summary>
        /// Matrix row of the last right-click on column U_WELRILIO_BAmP in item "76". The value -1
        /// means no row is pending. The before phase of a right-click sets it and the after phase
        /// resets it.
        /// </summary>
        private int _iPLPRojdtRow = -1;
        /// <summary>
        /// Horizontal offsets keyed by item UID, read by the WELRILIO_BPPL resize handler. Each key
        /// that handler reads must hold a boxed Int32, or the (Int32) unboxing throws.
        /// </summary>
        private Hashtable _htResize = new Hashtable();



        private bool callaza_i_bThread = false;
        private string kodPokladny = string.Empty;
        private SAPbouiCOM.StaticText _sboFindCaption;
        private DataTable callaza_i_dtCiselnikPokladen = new DataTable();
        private DataTable callaza_i_dtPokladniOperace = new DataTable();
        private bool callaza_i_bFindOJDT = false;
        private string callaza_i_sFindKey = "";
        private string callaza_i_sTransId = "";
        private SAPbouiCOM.Form callaza_i_sboFormIMPD;
        private ArrayList callaza_i_alConnBP = new ArrayList();
        private string callaza_i_sNumOsdh = "";
        private bool callaza_i_bWriteBPfromCFL;
        private Hashtable callaza_i_htFormParamsZAP = new Hashtable();
        private Hashtable callaza_i_htParamsHOTP = new Hashtable();
        private bool callaza_i_bF0Clik;
        private bool callaza_i_bF120060805Close;
        private bool callaza_i_bActivatedGET;
        private bool callaza_i_bSelectedGET;
        private bool callaza_i_bCanceledGET;
        private string callaza_i_sParamGET = "";
        private SAPbouiCOM.Form callaza_i_sboFormSAPGET;
        private string callaza_i_sCennik = "";

        private Hashtable callaza_i_htFormParamsCENSPEC = new Hashtable();
        private string callaza_i_sFormCENSPEC = "";

        /// <summary>
        /// SQL texts filled in the constructor from the XML source file, each by its own index from
        /// 1 to 22. They stay empty strings until the constructor has run.
        /// </summary>
        private string callaza_i_sSelectDocNumPokl = "";
        private string callaza_i_sSelectUpdateUcty1 = "";
        private string callaza_i_sSelectExistAccount = "";
        private string callaza_i_sSelectExistBP = "";
        private string callaza_i_sSelectExistProfitCode = "";
        private string callaza_i_sSelectExistProject = "";
        private string callaza_i_sSelectOJDT = "";
        private string callaza_i_sSelectUpdateOINVdst = "";
        private string callaza_i_sSelectUpdateOVPMdst = "";
        private string callaza_i_sSelectUpdateOINVsrc = "";
        private string callaza_i_sSelectOINVdst = "";
        private string callaza_i_sSelectOITRid1 = "";
        private string callaza_i_sSelectOITRid2 = "";
        private string callaza_i_sSelectLayoutSAP = "";
        private string callaza_i_sSelectSetDefaultLayoutSAP = "";
        private string callaza_i_sSelectDocNumPokl0 = "";
        private string callaza_i_sSelectDatumPLPR = "";
        private string callaza_i_sSelectUpdateFHIV1 = "";
        private string callaza_i_sSelectUpdateFHIV2 = "";
        private string _sSelectOVBU = "";
        private string _sUpdateOVBU = "";

        /// <summary>
        /// The base constructor runs first. After it, the add-on is stored and the SQL texts are
        /// loaded in index order.
        /// </summary>
        public CALLAZA_SAPFORM(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, object callaza_a_ParentObject)
            : base(callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject)
        {
            // This must come before the first CALLAZA_p_Bussiness access below. That getter
            // dereferences callaza_i_clsAddOn, so reading it earlier would throw a
            // NullReferenceException.
            callaza_i_clsAddOn = callaza_a_clsAddOn;
            var addOnAllOk = callaza_i_clsAddOn.CALLAZA_p_AddOnAllOK;
            var addOnActive = callaza_i_clsAddOn.CALLAZA_p_AddOnActive;

            //SELECTY
            //POKL
            callaza_i_sSelectDocNumPokl = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 1);

            //PLPR
            callaza_i_sSelectUpdateUcty1 = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 2);
            // Both branches fill the same field, so the account-existence query depends on the
            // segmentation flag at construction time. With segmentation on it is text 4, otherwise
            // text 3. Changing the flag later does not reload it.
            if (callaza_i_clsAddOn.CALLAZA_p_EnableAccountSegmentation)
            {
                callaza_i_sSelectExistAccount = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 4);
            }
            else
            {
                callaza_i_sSelectExistAccount = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 3);
            }
            callaza_i_sSelectExistBP = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 5);
            callaza_i_sSelectExistProfitCode = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 6);
            callaza_i_sSelectExistProject = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 7);
            callaza_i_sSelectOJDT = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 8);
            callaza_i_sSelectUpdateOINVdst = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 9);
            callaza_i_sSelectUpdateOVPMdst = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 10);
            callaza_i_sSelectUpdateOINVsrc = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 11);
            callaza_i_sSelectOINVdst = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 12);
            callaza_i_sSelectOITRid1 = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 13);
            callaza_i_sSelectOITRid2 = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 14);
            callaza_i_sSelectLayoutSAP = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 15);
            callaza_i_sSelectSetDefaultLayoutSAP = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 16);
            callaza_i_sSelectDocNumPokl0 = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 17);
            callaza_i_sSelectDatumPLPR = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 18);
            callaza_i_sSelectUpdateFHIV1 = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 19);
            callaza_i_sSelectUpdateFHIV2 = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 20);
            _sSelectOVBU = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 21);
            _sUpdateOVBU = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 22);
        }

        public CALLAZA_AddOn CALLAZA_p_AddOn
        {
            get { return callaza_i_clsAddOn; }
        }
        /// <summary>
        /// Nothing is cached here. Each read goes through the add-on, so it always reflects the
        /// add-on's current business object.
        /// </summary>
        public CALLAZA_Bussiness CALLAZA_p_Bussiness
        {
            get { return callaza_i_clsAddOn.CALLAZA_p_Bussiness; }
        }
        public Hashtable CALLAZA_p_FormParamsPLPR
        {
            get { return callaza_i_htFormParamsPLPR; }
        }
        /// <summary>
        /// Write-only. The find handler reads the key once and clears it, so it applies to a single
        /// find only.
        /// </summary>
        public string CALLAZA_p_FindKey
        {
            set { callaza_i_sFindKey = value; }
        }
        public Hashtable CALLAZA_p_FormParamsZAP
        {
            get { return callaza_i_htFormParamsZAP; }
        }
        /// <summary>
        /// Together with the GET flags below, this exposes state for a form that this class keeps
        /// in callaza_i_sboFormSAPGET.
        /// </summary>
        public string CALLAZA_p_ParamGET
        {
            get { return callaza_i_sParamGET; }
            set { callaza_i_sParamGET = value; }
        }
        public bool CALLAZA_p_ActivatedGET
        {
            get { return callaza_i_bActivatedGET; }
            set { callaza_i_bActivatedGET = value; }
        }
        public bool CALLAZA_p_SelectedGET
        {
            set { callaza_i_bSelectedGET = value; }
        }
        public bool CALLAZA_p_CanceledGET
        {
            set { callaza_i_bCanceledGET = value; }
        }
        public Hashtable CALLAZA_p_FormParamsCENSPEC
        {
            get { return callaza_i_htFormParamsCENSPEC; }
            set { callaza_i_htFormParamsCENSPEC = value; }
        }
        public string CALLAZA_p_FormCENSPEC
        {
            set { callaza_i_sFormCENSPEC = value; }
        }

        /// <summary>
        /// Row deletion on forms "170" and "426" is handed to CALLAZA_Pokladna when the form is a
        /// cash-desk form and "POKL" is permitted. Because &amp;&amp; short-circuits, the
        /// permission check runs only for forms that CALLAZA_m_IsFormPokladna accepts.
        /// </summary>
        protected override void CALLAZA_m_RowDelete_BeforeActionTRUE(ref SAPbouiCOM.Form callaza_a_sboForm, ref SAPbouiCOM.MenuEvent pVal, out bool BubbleEvent)
        {
            switch (callaza_a_sboForm.TypeEx)
            {
                case "170":
                case "426":
                    if (CALLAZA_m_IsFormPokladna(callaza_a_sboForm.UniqueID) && CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("POKL", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                    {
                        CALLAZA_Pokladna.CALLAZA_m_HandleFormPokladna_RowDelete(ref callaza_a_sboForm, ref pVal);
                    }
                    break;
            }

            // The base call always runs last, including for handled cash-desk forms, and as an out
            // parameter BubbleEvent is assigned there.
            base.CALLAZA_m_RowDelete_BeforeActionTRUE(ref callaza_a_sboForm, ref pVal, out  BubbleEvent);
        }

        /// <summary>
        /// After-phase twin of the before-phase override. The same RowDelete handler is called,
        /// with the same form and pVal.
        /// </summary>
        protected override void CALLAZA_m_RowDelete_BeforeActionFALSE(ref SAPbouiCOM.Form callaza_a_sboForm, ref SAPbouiCOM.MenuEvent pVal, out bool BubbleEvent)
        {
            switch (callaza_a_sboForm.TypeEx)
            {
                case "170":
                case "426":
                    if (CALLAZA_m_IsFormPokladna(callaza_a_sboForm.UniqueID) && CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("POKL", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                    {
                        CALLAZA_Pokladna.CALLAZA_m_HandleFormPokladna_RowDelete(ref callaza_a_sboForm, ref pVal);
                    }
                    break;
            }

            base.CALLAZA_m_RowDelete_BeforeActionFALSE(ref callaza_a_sboForm, ref pVal, out  BubbleEvent);
        }

        /// <summary>
        /// After SAP switches a cash-desk form into find mode, this puts the form's modes back for
        /// find (false) and then starts a search in one of three ways. With a pending key, it
        /// writes the key into item "3" and clicks "1". With an open UDF side form, it copies item
        /// sTypPokl into U_WELRILIO_Pokl and clicks "1". Otherwise it only moves focus to item "3".
        /// </summary>
        protected override void CALLAZA_m_RecordFind_BeforeActionFALSE(ref SAPbouiCOM.MenuEvent pVal, out bool BubbleEvent)
        {
            try
            {
                if (CALLAZA_m_EnabledAction())
                {
                    SAPbouiCOM.Form sboForm = CALLAZA_p_SboApplication.Forms.ActiveForm;
                    if (sboForm != null)
                    {
                        switch (sboForm.TypeEx)
                        {
                            case "170":
                            case "426":
                                if (CALLAZA_m_IsFormPokladna(sboForm.UniqueID) && CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("POKL", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                                {
                                    CALLAZA_Pokladna.CALLAZA_m_HandleFormPokladna_SetFormModes(sboForm, false);

                                    if (callaza_i_sFindKey != "")
                                    {
                                        CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(sboForm, "3", callaza_i_sFindKey);
                                        // The key is cleared before the click. Any find triggered
                                        // again by clicking "1" then takes the non-key branch
                                        // instead of reusing the same key.
                                        callaza_i_sFindKey = "";
                                        sboForm.Items.Item("1").Click(SAPbouiCOM.BoCellClickType.ct_Regular);
                                    }
                                    else
                                    {
                                        // UDFFormUID is an empty string when no
                                        // user-defined-fields form is attached. In that case the
                                        // typed search cannot be prefilled, and the user is left
                                        // in item "3".
                                        if (sboForm.UDFFormUID != "")
                                        {
                                            CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(sboForm.UDFFormUID, "U_WELRILIO_Pokl", CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(sboForm, "sTypPokl"));
                                            sboForm.Items.Item("1").Click(SAPbouiCOM.BoCellClickType.ct_Regular);
                                        }
                                        else
                                        {
                                            sboForm.ActiveItem = "3";
                                        }
                                    }
                                }
                                break;
                        }
                    }
                }
            }
            catch { }
            // Exceptions in the cash-desk steps are swallowed, so the base handler runs whether or
            // not the form was prefilled.
            base.CALLAZA_m_RecordFind_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// When SAP switches a cash-desk form into add mode, this resets its modes with true, the
        /// add-mode counterpart of the false used after find and navigation.
        /// </summary>
        protected override void CALLAZA_m_RecordAdd_BeforeActionFALSE(ref SAPbouiCOM.MenuEvent pVal, out bool BubbleEvent)
        {
            try
            {
                if (CALLAZA_m_EnabledAction())
                {
                    SAPbouiCOM.Form sboForm = CALLAZA_p_SboApplication.Forms.ActiveForm;
                    if (sboForm != null)
                    {
                        switch (sboForm.TypeEx)
                        {
                            case "170":
                            case "426":
                                if (CALLAZA_m_IsFormPokladna(sboForm.UniqueID) && CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("POKL", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                                {
                                    CALLAZA_Pokladna.CALLAZA_m_HandleFormPokladna_SetFormModes(sboForm, true);
                                }
                                break;
                        }
                    }
                }
            }
            catch { }
            base.CALLAZA_m_RecordAdd_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// BubbleEvent is set to true first, so it has a value even if the try block throws. It
        /// becomes false only for a cash-desk form with "POKL" permitted. That stops SAP's own move
        /// to the first record, and CALLAZA_Pokladna moves with "F" instead.
        /// </summary>
        protected override void CALLAZA_m_RecordFirst_BeforeActionTRUE(ref SAPbouiCOM.MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;

            try
            {
                if (CALLAZA_m_EnabledAction())
                {
                    SAPbouiCOM.Form sboForm = CALLAZA_p_SboApplication.Forms.ActiveForm;
                    if (sboForm != null)
                    {
                        switch (sboForm.TypeEx)
                        {
                            case "170":
                            case "426":
                                if (CALLAZA_m_IsFormPokladna(sboForm.UniqueID) && CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("POKL", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                                {
                                    // This is set before the handler calls. If either call throws,
                                    // the empty catch still leaves SAP's own navigation cancelled.
                                    BubbleEvent = false;
                                    CALLAZA_Pokladna.CALLAZA_m_HandleFormPokladna_SetFormModes(sboForm, false);
                                    CALLAZA_Pokladna.CALLAZA_m_HandleFormPokladna_RecordMove(sboForm, "F", this);
                                }
                                break;
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Same pattern as the first-record override, with "P" passed to
        /// CALLAZA_m_HandleFormPokladna_RecordMove. The base method is not called, so BubbleEvent
        /// is decided here alone.
        /// </summary>
        protected override void CALLAZA_m_RecordPrevious_BeforeActionTRUE(ref SAPbouiCOM.MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;

            try
            {
                if (CALLAZA_m_EnabledAction())
                {
                    SAPbouiCOM.Form sboForm = CALLAZA_p_SboApplication.Forms.ActiveForm;
                    if (sboForm != null)
                    {
                        switch (sboForm.TypeEx)
                        {
                            case "170":
                            case "426":
                                if (CALLAZA_m_IsFormPokladna(sboForm.UniqueID) && CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("POKL", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                                {
                                    BubbleEvent = false;
                                    CALLAZA_Pokladna.CALLAZA_m_HandleFormPokladna_SetFormModes(sboForm, false);
                                    CALLAZA_Pokladna.CALLAZA_m_HandleFormPokladna_RecordMove(sboForm, "P", this);
                                }
                                break;
                        }
                    }
                }
            }
            catch { }
        }

        protected override void CALLAZA_m_RecordNext_BeforeActionTRUE(ref SAPbouiCOM.MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;

            try
            {
                if (CALLAZA_m_EnabledAction())
                {
                    SAPbouiCOM.Form sboForm = CALLAZA_p_SboApplication.Forms.ActiveForm;
                    if (sboForm != null)
                    {
                        switch (sboForm.TypeEx)
                        {
                            case "170":
                            case "426":
                                if (CALLAZA_m_IsFormPokladna(sboForm.UniqueID) && CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("POKL", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                                {
                                    BubbleEvent = false;
                                    CALLAZA_Pokladna.CALLAZA_m_HandleFormPokladna_SetFormModes(sboForm, false);
                                    CALLAZA_Pokladna.CALLAZA_m_HandleFormPokladna_RecordMove(sboForm, "N", this);
                                }
                                break;
                        }
                    }
                }
            }
            catch { }
        }


        /// <summary>
        /// Same pattern, with "L" passed to the record-move handler. The form instance is passed as
        /// this, so the handler can reach this form's state.
        /// </summary>
        protected override void CALLAZA_m_RecordLast_BeforeActionTRUE(ref SAPbouiCOM.MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;

            try
            {
                if (CALLAZA_m_EnabledAction())
                {
                    SAPbouiCOM.Form sboForm = CALLAZA_p_SboApplication.Forms.ActiveForm;
                    if (sboForm != null)
                    {
                        switch (sboForm.TypeEx)
                        {
                            case "170":
                            case "426":
                                if (CALLAZA_m_IsFormPokladna(sboForm.UniqueID) && CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("POKL", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                                {
                                    BubbleEvent = false;
                                    CALLAZA_Pokladna.CALLAZA_m_HandleFormPokladna_SetFormModes(sboForm, false);
                                    CALLAZA_Pokladna.CALLAZA_m_HandleFormPokladna_RecordMove(sboForm, "L", this);
                                }
                                break;
                        }
                    }
                }
            }
            catch { }
        }

        protected override void CALLAZA_m_RIGHT_CLICK_BeforeActionTRUE(ref SAPbouiCOM.ContextMenuInfo ContextMenuInfo, out bool BubbleEvent)
        {
            // The context menu exists only after a form load has filled callaza_i_sMenu1296 from
            // the language resources. Until that happens, right-clicks pass straight through.
            if (callaza_i_sMenu1296 != "" && CALLAZA_m_IsValidPLPRForm(ContextMenuInfo.FormUID))
            {
                // The menu is offered in two places: on the field U_WELRILIO_BAmP itself, or on
                // the column of the same UID inside matrix "76". Right-clicks on other items or
                // columns of a valid PLPR form add nothing.
                switch (ContextMenuInfo.ItemUID)
                {
                    case "U_WELRILIO_BAmP":
                        CALLAZA_m_CreateContextMenu("1296", callaza_i_sMenu1296, true);
                        break;
                    case "76":
                        if (ContextMenuInfo.ColUID == "U_WELRILIO_BAmP")
                        {
                            // Only the matrix case records a row. A right-click on the standalone
                            // field leaves _iPLPRojdtRow at whatever the last after phase left,
                            // normally -1.
                            _iPLPRojdtRow = ContextMenuInfo.Row;
                            CALLAZA_m_CreateContextMenu("1296", callaza_i_sMenu1296, true);
                        }
                        break;
                }
            }

            base.CALLAZA_m_RIGHT_CLICK_BeforeActionTRUE(ref ContextMenuInfo, out  BubbleEvent);
        }

        /// <summary>
        /// Removes menu "1296" again under the same item and column conditions as when it was
        /// added, so the entry does not stay on SAP's context menu for other items.
        /// </summary>
        protected override void CALLAZA_m_RIGHT_CLICK_BeforeActionFALSE(ref SAPbouiCOM.ContextMenuInfo ContextMenuInfo, out bool BubbleEvent)
        {
            if (callaza_i_sMenu1296 != "" && CALLAZA_m_IsValidPLPRForm(ContextMenuInfo.FormUID))
            {
                switch (ContextMenuInfo.ItemUID)
                {
                    case "U_WELRILIO_BAmP":
                        CALLAZA_m_RemoveContextMenu("1296");
                        break;
                    case "76":
                        if (ContextMenuInfo.ColUID == "U_WELRILIO_BAmP")
                        {
                            CALLAZA_m_RemoveContextMenu("1296");
                            // Resetting to -1 here means a stale row cannot carry over to a later
                            // right-click on a different item.
                            _iPLPRojdtRow = -1;
                        }
                        break;
                }
            }

            base.CALLAZA_m_RIGHT_CLICK_BeforeActionFALSE(ref ContextMenuInfo, out  BubbleEvent);
        }

        protected override void CALLAZA_m_CopyFromCellBelow_BeforeActionTRUE(ref SAPbouiCOM.Form callaza_a_sboForm, ref SAPbouiCOM.MenuEvent pVal, out bool BubbleEvent)
        {
            // The PLPR date display runs only once callaza_i_sMenu1296 has been filled by a
            // PLPR-permitted form load. Before that, the menu passes straight to the base handler.
            if (callaza_i_sMenu1296 != "")
            {
                CALLAZA_m_DisplayPLPRDate(ref callaza_a_sboForm, ref pVal);
            }

            base.CALLAZA_m_CopyFromCellBelow_BeforeActionTRUE(ref callaza_a_sboForm, ref pVal, out  BubbleEvent);
        }

        /// <summary>
        /// The find and sort controls on WELRILIO_BPPL are lined up on the same top as item "2", at
        /// fixed horizontal offsets from it. The offsets come from _htResize. If a key is missing,
        /// unboxing null throws, and the empty catch then leaves the remaining controls where they
        /// were.
        /// </summary>
        protected override void CALLAZA_m_FORM_RESIZE_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            switch (pVal.FormTypeEx)
            {
                case "WELRILIO_BPPL":
                    // Declared outside the try block so that the finally block can release the COM
                    // reference even when a missing item or a missing offset makes the try block
                    // throw.
                    SAPbouiCOM.Form sboForm = null;
                    try
                    {
                        sboForm = CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);

                        // Item "2" is the anchor. For example, with item "2" at Top 400 and Left
                        // 10, and _htResize["CALLAZA_EFind"] holding 60, CALLAZA_EFind is moved to
                        // Top 400 and Left 70.
                        int iTop = sboForm.Items.Item("2").Top;
                        int iLeft = sboForm.Items.Item("2").Left;

                        sboForm.Items.Item("CALLAZA_LFind").Top = iTop;
                        sboForm.Items.Item("CALLAZA_LFind").Left = iLeft + (Int32)_htResize["CALLAZA_LFind"];
                        sboForm.Items.Item("CALLAZA_EFind").Top = iTop;
                        sboForm.Items.Item("CALLAZA_EFind").Left = iLeft + (Int32)_htResize["CALLAZA_EFind"];
                        sboForm.Items.Item("CALLAZA_BFind").Top = iTop;
                        sboForm.Items.Item("CALLAZA_BFind").Left = iLeft + (Int32)_htResize["CALLAZA_BFind"];
                        sboForm.Items.Item("CALLAZA_LFindX").Top = iTop;
                        sboForm.Items.Item("CALLAZA_LFindX").Left = iLeft + (Int32)_htResize["CALLAZA_LFindX"];
                        sboForm.Items.Item("CALLAZA_BSortA").Top = iTop;
                        sboForm.Items.Item("CALLAZA_BSortA").Left = iLeft + (Int32)_htResize["CALLAZA_BSortA"];
                        sboForm.Items.Item("CALLAZA_BSortD").Top = iTop;
                        sboForm.Items.Item("CALLAZA_BSortD").Left = iLeft + (Int32)_htResize["CALLAZA_BSortD"];
                    }
                    catch { }
                    finally
                    {
                        if (sboForm != null)
                        {
                            // The RCW is released only when the reference really is a COM object.
                            // The local is then set to null so that it cannot be used after
                            // release.
                            if (Marshal.IsComObject(sboForm)) Marshal.ReleaseComObject(sboForm);
                            sboForm = null;
                        }
                    }
                    break;
            }

            base.CALLAZA_m_FORM_RESIZE_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// Dispatches on the loaded form's type. Most cases first check that a module is permitted
        /// with CALLAZA_m_IsPermittedModul, and any exception is swallowed so that the base load
        /// handling still runs.
        /// </summary>
        protected override void CALLAZA_m_FORM_LOAD_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                if (CALLAZA_m_EnabledAction())
                {
                    switch (pVal.FormTypeEx)
                    {
                        // callaza_i_bF0Clik makes this a one-shot action. It is cleared before the
                        // click so that a form "0" opened later is not confirmed automatically.
                        // callaza_i_bF120060805Close is set before the click so that code reacting
                        // to the click can see it.
                        case "0":
                            if (callaza_i_bF0Clik)
                            {
                                callaza_i_bF0Clik = false;
                                try
                                {
                                    callaza_i_bF120060805Close = true;
                                    CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID).Items.Item("1").Click(SAPbouiCOM.BoCellClickType.ct_Regular);
                                }
                                catch (Exception ex)
                                {
                                    CALLAZA_p_SboApplication.MessageBox(ex.Message);
                                }
                            }
                            break;
                        // Adds the extra button on form "505" only for a company with the "PLPR"
                        // module permitted.
                        case "505":
                            //rozpracovaný doklad platebního příkazu
                            if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("PLPR", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                            {
                                CALLAZA_m_CreateABODefButton(ref pVal);
                            }
                            break;
                        // Forms "170" and "426" each have their own load handler in
                        // CALLAZA_Pokladna. Both receive the event and CALLAZA_p_CallerForm.
                        case "170":
                            //Pokladna v okně Platby v hotovosti - pokladení doklady
                            if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("POKL", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                            {
                                CALLAZA_Pokladna.CALLAZA_m_HandleFormPokladna170_LoadF(pVal, CALLAZA_p_CallerForm);
                            }
                            break;
                        case "426":
                            //Pokladna v okně Platby v hotovosti - příjmové a výdajové pokladní doklady
                            if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("POKL", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                            {
                                CALLAZA_Pokladna.CALLAZA_m_HandleFormPokladna426_LoadF(pVal, CALLAZA_p_CallerForm);
                            }
                            break;
                        // Two form types share one load handler, under the same "POKL" permission.
                        case "146":
                        case "196":
                            //Pokladna v okně Platby v hotovosti - základní údaje dokladu 
                            if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("POKL", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                            {
                                CALLAZA_Pokladna.CALLAZA_m_HandleFormPokladna146_LoadF(pVal, CALLAZA_p_CallerForm);
                            }
                            break;
                        // Two separate checks. The import button depends on "IMPD" and the PLPR
                        // strings on "PLPR", so either, both or neither may apply on form "392".
                        case "392":
                            //Platební příkaz
                            if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("IMPD", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                            {
                                CALLAZA_m_CreateImportButton(ref pVal);
                            }
                            if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("PLPR", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                            {
                                // The resource string must contain at least four '|'-separated
                                // parts. With fewer parts, indexing throws, the outer empty catch
                                // swallows it, and any fields not yet assigned keep their previous
                                // values. The third part goes to callaza_i_sPLPR9 and the fourth
                                // to callaza_i_sPLPR8.
                                string[] arrParams = Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_FORM_LOAD_BeforeActionFALSE_01").Split(new char[] { '|' });
                                callaza_i_sMenu1296 = arrParams[0];
                                callaza_i_sPLPR1 = arrParams[1];
                                callaza_i_sPLPR9 = arrParams[2];
                                callaza_i_sPLPR8 = arrParams[3];
                            }
                            break;
                        // No module check here. The "L" argument is passed to the per-form
                        // handler, which decides what to do.
                        case "120060803":
                            //SAP PRODEJCI
                            CALLAZA_m_HandleF120060803(ref pVal, "L");
                            break;
                        case "120060805":
                            //SAP ZPĚTNÉ DOTAZY
                            CALLAZA_m_HandleF120060805(ref pVal, "L");
                            break;
                        // The storno button is added to form "60090" only when the "HOTP" module
                        // is permitted.
                        case "60090":
                            //Hotové platby od zákazníků
                            if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("HOTP", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                            {
                                CALLAZA_m_CreateStornoButton(ref pVal);
                            }
                            break;
                        // Form "608" is extended only when "CENSPEC" is permitted.
                        case "608":
                            //Ceníky dodavatelů
                            if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("CENSPEC", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                            {
                                CALLAZA_m_HandleF608_FL_CenSpec(ref pVal);
                            }
                            break;
                        // Forms "184" and "191" both depend on the "FAKTOR" module and each has
                        // its own handler.
                        case "184":
                            //Příloha ze složky
                            if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("FAKTOR", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                            {
                                CALLAZA_m_HandleF184(ref pVal);
                            }
                            break;
                        case "191":
                            //Položky příchozí faktury
                            if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("FAKTOR", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                            {
                                CALLAZA_m_HandleF191(ref pVal);
                            }
                            break;
                        // These eight form types get no controls of their own. Loading one of them
                        // with "PLPR" permitted only fills the menu caption and PLPR strings,
                        // which turns on the right-click menu and the copy-from-cell-below
                        // handling.
                        case "-141":
                        case "-65309":
                        case "-133":
                        case "-179":
                        case "-181":
                        case "-70002":
                        case "-70008":
                        case "-170":
                            if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("PLPR", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                            {
                                // The same parse as for form "392". For example, a resource
                                // "A|B|C|D" gives callaza_i_sMenu1296 = "A", callaza_i_sPLPR1 =
                                // "B", callaza_i_sPLPR9 = "C" and callaza_i_sPLPR8 = "D". Any
                                // parts after the fourth are ignored.
                                string[] arrParams = Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_FORM_LOAD_BeforeActionFALSE_01").Split(new char[] { '|' });
                                callaza_i_sMenu1296 = arrParams[0];
                                callaza_i_sPLPR1 = arrParams[1];
                                callaza_i_sPLPR9 = arrParams[2];
                                callaza_i_sPLPR8 = arrParams[3];
                            }
                            break;
                        // Form "9999" and WELRILIO_BPPL are handled without a module check at this
                        // level.
                        case "9999":
                            CALLAZA_m_HandleForm9999(pVal);
                            break;
                        case "WELRILIO_BPPL":
                            //Převzetí dat z SAP do PLPR, CFL pro výběr UDT zúčtovacího účtu
                            m_HandleFormBPPL(pVal);
                            break;
                        // Two conditions must both hold: the "OBU" module is permitted and
                        // CALLAZA_p_CLCReq equals "SK". Any other value leaves form "134"
                        // unchanged.
                        case "134":
                            //Hlavní formulář - Kontaktní osoby

                            if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("OBU", CALLAZA_DEMO.CALLAZA_p_UseDemo, false) 
                                && CALLAZA_p_AddOn.CALLAZA_p_CLCReq == "SK")
                            {
                                m_CreateButtonOverIBAN(ref pVal);
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {

            }
            // Runs after the try/catch whether or not a case threw, so the base form-load
            // processing is never skipped. As an out parameter, BubbleEvent is assigned here.
            base.CALLAZA_m_FORM_LOAD_BeforeActionFALSE(ref pVal, out  BubbleEvent);
        }
    }
}

/*
 * Runs a dialog that fills defaults on load, tracks permission for the chosen payment method and,
 * on a valid OK press, opens CALLAZA_FDPZP with six item values in callaza_i_htFormParams. Loading
 * sets the local currency and two flags. It fills the due date with the current date only when the
 * U_KELAR_PPDS setting is "Y". A choose-from-list handler copies the picked CardCode into the edit
 * field matching the list's ID. The CALLAZA_CMET combo handler sets callaza_i_bPermission and
 * CALLAZA_EUCET. The OK handler reads that flag, then checks the due date against the current date
 * and validates the currency before continuing.
 */
using System;
using System.Collections;
using System.Data;

using SAPbouiCOM;

namespace CALLAZA.BANKA
{
    /// <summary>
    /// Dialog like CALLAZA_FVPPL but with one due date and a different module path; opens
    /// CALLAZA_FDPZP.
    /// </summary>
    public class CALLAZA_FVPZP : CALLAZA.Base.Form.CALLAZA_Form
    {
        #region Constructor

        /// <summary>
        /// Typed reference to the add-on, used by CALLAZA_p_AddOn and CALLAZA_p_Bussiness and for
        /// the add-on code in error-message lookups.
        /// </summary>
        private CALLAZA_AddOn callaza_i_clsAddOn;
        public CALLAZA_FVPZP(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, object callaza_a_ParentObject)
            : base(callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject)
        {
            callaza_i_clsAddOn = callaza_a_clsAddOn;
            // Loads query 1 from the form's SQL source file once; its callaza_parameter
            // placeholder is filled on each method selection.
            callaza_i_sSelectUcet = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 1);
        }
        #endregion

        #region Properties

        private string callaza_i_sFormName = "CALLAZA_FVPZP";
        /// <summary>
        /// False by default and after any method with no sub-module or without PLPR permission; OK
        /// continues only when true.
        /// </summary>
        private bool callaza_i_bPermission;
        public CALLAZA_AddOn CALLAZA_p_AddOn
        {
            get
            {
                return callaza_i_clsAddOn;
            }
        }
        public CALLAZA_Bussiness CALLAZA_p_Bussiness
        {
            get
            {
                return callaza_i_clsAddOn.CALLAZA_p_Bussiness;
            }
        }

        /// <summary>
        /// Returns the value read by m_GetDatumIBAN at the end of load; it stays empty if load
        /// throws earlier.
        /// </summary>
        public String p_DatumIBAN
        {
            get
            {
                return _sDatumIBAN;
            }

        }

        #endregion

        #region Form Events

        protected override void CALLAZA_m_FormLoadEvent()
        {
            #region "Caption and Visibility"

            CALLAZA_m_LoadForm();

            #endregion

            base.CALLAZA_m_FormLoadEvent();
        }

        /// <summary>
        /// Runs after a choice is made from a list; the result goes to the item whose ID is derived
        /// from the list's ID.
        /// </summary>
        protected override void CALLAZA_m_CHOOSE_FROM_LIST_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                IChooseFromListEvent oCFLEvento = ((SAPbouiCOM.IChooseFromListEvent)(pVal));
                string sCFL_ID = oCFLEvento.ChooseFromListUID;
                SAPbouiCOM.ChooseFromList oCFL = CALLAZA_p_SboForm.ChooseFromLists.Item(sCFL_ID);
                // SelectedObjects is null when nothing was chosen, and then no item is changed.
                SAPbouiCOM.DataTable oDataTable = oCFLEvento.SelectedObjects;

                if (oDataTable != null)
                {
                    try
                    {
                        // Maps the list ID to an item ID by replacing "_CFL_" with "_E", so a list
                        // named CALLAZA_CFL_XYZ writes to CALLAZA_EXYZ. A list ID without "_CFL_"
                        // targets an item with that same ID.
                        string sItemUIDStr = oCFL.UniqueID.Replace("_CFL_", "_E");
                        // Only the CardCode column of the first selected row is used; a failure
                        // here is swallowed by the inner catch and the item keeps its value.
                        CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(CALLAZA_p_SboForm, sItemUIDStr, oDataTable.GetValue("CardCode", 0).ToString());
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
            base.CALLAZA_m_CHOOSE_FROM_LIST_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// Runs after the combo value changes; exceptions inside the switch are swallowed and the
        /// base handler still runs.
        /// </summary>
        protected override void CALLAZA_m_COMBO_SELECT_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                string sItemUID = pVal.ItemUID;
                switch (sItemUID)
                {
                    case "CALLAZA_CMET":
                        #region "callaza_c_ComboPayMethod"

                        // Unlike CALLAZA_FVPPL, only the PLPR sub-module permission is checked,
                        // without the PRIPRPL module check.
                        callaza_i_bPermission = false;
                        string sSubModul = CALLAZA_p_Bussiness.CALLAZA_m_GetSubModulFromPayMethCod(CALLAZA_p_Items[pVal.ItemUID].CALLAZA_p_ValueConverted);
                        if (sSubModul != "")
                        {
                            callaza_i_bPermission = CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("PLPR", sSubModul, CALLAZA_DEMO.CALLAZA_p_UseDemo, true);
                        }
                        // Replaces callaza_parameter with the method code, reading null as empty
                        // and doubling each single quote (A'B becomes A''B). The query's first
                        // value then goes to CALLAZA_EUCET.
                        string sSqlUcet = callaza_i_sSelectUcet.Replace("callaza_parameter", (CALLAZA_p_Items[pVal.ItemUID].CALLAZA_p_ValueConverted ?? "").Replace("'", "''"));
                        string sUcet = CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(sSqlUcet);
                        CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(CALLAZA_p_SboForm, "CALLAZA_EUCET", sUcet);

                        #endregion
                        break;
                    case "CALLAZA_CMEN":
                        #region "callaza_c_ComboMena"

                        // Only the error output matters here; the currency is checked again on OK.
                        CALLAZA_p_Bussiness.CALLAZA_m_GetISOCurrCod(CALLAZA_p_Items[pVal.ItemUID].CALLAZA_p_ValueConverted, out callaza_i_sErrMsg);
                        if (callaza_i_sErrMsg != "")
                        {
                            CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                        }

                        #endregion
                        break;
                    default:
                        break;
                }
            }
            catch
            {
            }
            base.CALLAZA_m_COMBO_SELECT_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// Handles the OK button (item "3") after the press. An empty method gives a message, and a
        /// method without permission does nothing. Otherwise the date and currency checks decide
        /// whether CALLAZA_m_Continue runs.
        /// </summary>
        protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                string sItemUID = pVal.ItemUID;
                switch (sItemUID)
                {
                    case "3":
                        #region "CALLAZA_c_ButtOk"
                        {
                            if (CALLAZA_p_Items["CALLAZA_CMET"].CALLAZA_p_ValueConverted == "")
                            {
                                callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE_01");
                                CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                            }
                            else if (callaza_i_bPermission)
                            {
                                bool bOk = true;
                                if (bOk)
                                {
                                    string sDate = CALLAZA_p_Items["CALLAZA_EDSPL"].CALLAZA_p_ValueConverted;
                                    string sCurrentDate = CALLAZA_p_Bussiness.CALLAZA_m_GetCurrentDateForSQL(false);
                                    // When the setting below leaves the date unset, an empty date
                                    // parses to whatever CALLAZA_m_ParseInt gives for empty text
                                    // and is compared as is.
                                    if (CALLAZA_m_ParseInt(sCurrentDate) > CALLAZA_m_ParseInt(sDate))
                                    {
                                        bOk = false;
                                        // The message key is looked up under this form's name, so
                                        // its text can differ from the one shown by CALLAZA_FVPPL.
                                        callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE_02");
                                        CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                                    }
                                }
                                if (bOk)
                                {
                                    // The currency is validated last; CALLAZA_m_Continue runs only
                                    // when no error text comes back.
                                    CALLAZA_p_Bussiness.CALLAZA_m_GetISOCurrCod(CALLAZA_p_Items["CALLAZA_CMEN"].CALLAZA_p_ValueConverted, out callaza_i_sErrMsg);
                                    if (callaza_i_sErrMsg != "")
                                    {
                                        CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                                    }
                                    else
                                    {
                                        CALLAZA_m_Continue();
                                    }
                                }
                            }
                        }
                        #endregion
                        break;
                    default:
                        break;
                }
            }
            catch
            {
            }
            base.CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }
        #endregion

        #region Methods
        private void CALLAZA_m_LoadForm()
        {
            try
            {
                // All six toolbar switches are turned off for this dialog.
                CALLAZA_m_SwitchToolBarIcons(false, false, false, false, false, false);

                // The currency starts at the add-on's local currency.
                CALLAZA_p_Items["CALLAZA_CMEN"].CALLAZA_p_ValueConverted = CALLAZA_p_AddOn.CALLAZA_p_LocalCurrency;
                CALLAZA_p_Items["CALLAZA_HPRP"].CALLAZA_p_ValueConverted = "Y";
                // The second flag starts at "N" here, not "Y" as in CALLAZA_FVPPL.
                CALLAZA_p_Items["CALLAZA_HPA"].CALLAZA_p_ValueConverted = "N";

                // The setting is read by name and compared as text; any value but "Y" leaves the
                // due date as the form holds it. If the lookup throws, the catch below shows the
                // message and the remaining load steps are skipped.
                if (CALLAZA_p_Bussiness.p_Nastavenia["U_KELAR_PPDS"].ToString() == "Y")
                {
                    CALLAZA_p_Items["CALLAZA_EDSPL"].CALLAZA_p_ValueConverted = CALLAZA_p_Bussiness.CALLAZA_m_GetCurrentDateForSQL(false);
                }

                // Called with "PZP"; CALLAZA_FVPPL passes "PPL".
                CALLAZA_p_Bussiness.CALLAZA_m_CorrectNegativeValues_BAmP("PZP");

                if (!CALLAZA_p_SboForm.Selected)
                {
                    CALLAZA_p_SboForm.Select();
                }
                CALLAZA_m_ModeOk();

                // Read last, so any earlier failure in this method leaves it empty.
                _sDatumIBAN = CALLAZA_p_Bussiness.m_GetDatumIBAN();

            }
            catch (Exception ex)
            {
                CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");
            }
        }

        /// <summary>
        /// Created once per dialog, reused across OK presses and exposed publicly through
        /// CALLAZA_p_FormParams.
        /// </summary>
        private Hashtable callaza_i_htFormParams = new Hashtable();
        private string callaza_i_sErrMsg = string.Empty;
        String _sDatumIBAN = "";

        private string callaza_i_sSelectUcet = "";

        public System.Collections.Hashtable CALLAZA_p_FormParams
        {
            get
            {
                return callaza_i_htFormParams;
            }
        }
        private void CALLAZA_m_Continue()
        {
            try
            {
                // The six keys are added on the first OK only, and later presses overwrite them;
                // there are no range bounds here, unlike CALLAZA_FVPPL.
                if (callaza_i_htFormParams.Count == 0)
                {
                    callaza_i_htFormParams.Add("CALLAZA_CMET", "");
                    callaza_i_htFormParams.Add("CALLAZA_CMEN", "");
                    callaza_i_htFormParams.Add("CALLAZA_EDSPL", "");
                    callaza_i_htFormParams.Add("CALLAZA_HGRP", "");
                    callaza_i_htFormParams.Add("CALLAZA_HPRP", "");
                    callaza_i_htFormParams.Add("CALLAZA_HPA", "");
                }
                callaza_i_htFormParams["CALLAZA_CMET"] = CALLAZA_p_Items["CALLAZA_CMET"].CALLAZA_p_ValueConverted;
                callaza_i_htFormParams["CALLAZA_CMEN"] = CALLAZA_p_Items["CALLAZA_CMEN"].CALLAZA_p_ValueConverted;
                callaza_i_htFormParams["CALLAZA_EDSPL"] = CALLAZA_p_Items["CALLAZA_EDSPL"].CALLAZA_p_ValueConverted;
                callaza_i_htFormParams["CALLAZA_HGRP"] = CALLAZA_p_Items["CALLAZA_HGRP"].CALLAZA_p_ValueConverted;
                callaza_i_htFormParams["CALLAZA_HPRP"] = CALLAZA_p_Items["CALLAZA_HPRP"].CALLAZA_p_ValueConverted;
                callaza_i_htFormParams["CALLAZA_HPA"] = CALLAZA_p_Items["CALLAZA_HPA"].CALLAZA_p_ValueConverted;

                // Marks this dialog as the caller before CALLAZA_FDPZP is created with the same
                // instance as parent.
                CALLAZA_p_CallerForm = this;

                CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FDPZP", this);
            }
            catch (Exception ex)
            {
                // If anything before CALLAZA_m_CreateForm throws, the message is shown and
                // CALLAZA_FDPZP is not opened.
                CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");
            }
        }
        #endregion
    }
}

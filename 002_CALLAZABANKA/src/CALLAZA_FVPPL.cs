/*
 * Runs a dialog that first sets its defaults: the add-on's local currency, two flags at "Y", and
 * three date fields at the current date. It then waits for a payment method choice and an OK
 * press. Choosing a method in the CALLAZA_CMET combo sets callaza_i_bPermission and fills
 * CALLAZA_EUCET from a query. The OK handler reads that flag, so a combo selection must happen
 * before OK can go further. OK also rejects a due date before the current date and a currency that
 * CALLAZA_m_GetISOCurrCod reports an error for. It then copies eight item values into
 * callaza_i_htFormParams and opens the next form with this dialog as its caller.
 */
using System;
using System.Collections;
using System.Data;

using SAPbouiCOM;

namespace CALLAZA.BANKA
{
    /// <summary>
    /// Dialog that collects payment method, currency, due date range, group and flags, then opens
    /// the CALLAZA_FDPPL form with them via CALLAZA_p_FormParams.
    /// </summary>
    public class CALLAZA_FVPPL : CALLAZA.Base.Form.CALLAZA_Form
    {
        #region Constructor

        /// <summary>
        /// Typed reference to the add-on, used by CALLAZA_p_AddOn and CALLAZA_p_Bussiness and for
        /// the add-on code in error-message lookups.
        /// </summary>
        private CALLAZA_AddOn callaza_i_clsAddOn;
        public CALLAZA_FVPPL(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, object callaza_a_ParentObject)
            : base(callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject)
        {
            callaza_i_clsAddOn = callaza_a_clsAddOn;
            // Loads query 1 from the form's SQL source file once per dialog; the combo handler
            // later fills its callaza_parameter placeholder with the chosen payment method.
            callaza_i_sSelectUcet = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 1);
        }
        #endregion

        #region Properties

        private string callaza_i_sFormName = "CALLAZA_FVPPL";
        /// <summary>
        /// Stays false, the bool default, until a payment method is picked in CALLAZA_CMET; the OK
        /// handler only goes past the method check when it is true.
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
        /// Returns the value read by m_GetDatumIBAN during load; it stays empty if loading throws
        /// before that call.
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
        /// Runs after the combo selection, so CALLAZA_p_ValueConverted already holds the new
        /// choice. Any exception inside the switch is swallowed and the base handler still runs.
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

                        // Reset first, so a method that maps to no sub-module, or that fails
                        // either check, leaves the OK press without effect. Permission needs both
                        // the PRIPRPL module check and the PLPR check for the method's sub-module.
                        callaza_i_bPermission = false;
                        string sSubModul = CALLAZA_p_Bussiness.CALLAZA_m_GetSubModulFromPayMethCod(CALLAZA_p_Items[pVal.ItemUID].CALLAZA_p_ValueConverted);
                        if (sSubModul != "")
                        {
                            if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("PRIPRPL", CALLAZA_DEMO.CALLAZA_p_UseDemo, true))
                                callaza_i_bPermission = CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("PLPR", sSubModul, CALLAZA_DEMO.CALLAZA_p_UseDemo, true);
                        }
                        // Puts the method code into the query in place of callaza_parameter. A
                        // null code is treated as empty and each single quote is doubled, so a
                        // code A'B becomes A''B inside the literal.
                        string sSqlUcet = callaza_i_sSelectUcet.Replace("callaza_parameter", (CALLAZA_p_Items[pVal.ItemUID].CALLAZA_p_ValueConverted ?? "").Replace("'", "''"));
                        // Only the first value the query yields is used, and it is written to
                        // CALLAZA_EUCET whatever it is.
                        string sUcet = CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(sSqlUcet);
                        CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(CALLAZA_p_SboForm, "CALLAZA_EUCET", sUcet);

                        #endregion
                        break;
                    case "CALLAZA_CMEN":
                        #region "callaza_c_ComboMena"

                        // The ISO code itself is discarded; the call serves only to warn at once,
                        // through callaza_i_sErrMsg, when the chosen currency cannot be resolved.
                        // The same check runs again on OK.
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
                                    // Both strings are parsed to integers and compared, so the
                                    // check relies on the field using the same format that
                                    // CALLAZA_m_GetCurrentDateForSQL produces, which is how load
                                    // fills it. A due date equal to the current date passes.
                                    if (CALLAZA_m_ParseInt(sCurrentDate) > CALLAZA_m_ParseInt(sDate))
                                    {
                                        bOk = false;
                                        callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE_02");
                                        CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                                    }
                                }
                                if (bOk)
                                {
                                    // The currency is checked last; CALLAZA_m_Continue runs only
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

                CALLAZA_p_Items["CALLAZA_CMEN"].CALLAZA_p_ValueConverted = CALLAZA_p_AddOn.CALLAZA_p_LocalCurrency;
                CALLAZA_p_Items["CALLAZA_HPRP"].CALLAZA_p_ValueConverted = "Y";
                CALLAZA_p_Items["CALLAZA_HPA"].CALLAZA_p_ValueConverted = "Y";

                // The due date and both bounds of the range start at the current date, so the OK
                // date check passes until the due date is moved earlier.
                CALLAZA_p_Items["CALLAZA_EDSPL"].CALLAZA_p_ValueConverted = CALLAZA_p_Bussiness.CALLAZA_m_GetCurrentDateForSQL(false);                
                CALLAZA_p_Items["CALLAZA_EDSOD"].CALLAZA_p_ValueConverted = CALLAZA_p_Items["CALLAZA_EDSPL"].CALLAZA_p_ValueConverted;
                CALLAZA_p_Items["CALLAZA_EDSDO"].CALLAZA_p_ValueConverted = CALLAZA_p_Items["CALLAZA_EDSPL"].CALLAZA_p_ValueConverted;

                // Called with "PPL"; CALLAZA_FVPZP makes the same call with "PZP".
                CALLAZA_p_Bussiness.CALLAZA_m_CorrectNegativeValues_BAmP("PPL");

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
                // An exception stops the remaining steps, so fields after the failing one keep
                // whatever they held before.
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
                // The eight keys are added only on the first OK; later presses overwrite the same
                // entries, so the table holds exactly these keys.
                if (callaza_i_htFormParams.Count == 0)
                {
                    callaza_i_htFormParams.Add("CALLAZA_CMET", "");
                    callaza_i_htFormParams.Add("CALLAZA_CMEN", "");
                    callaza_i_htFormParams.Add("CALLAZA_EDSPL", "");
                    callaza_i_htFormParams.Add("CALLAZA_EDSOD", "");
                    callaza_i_htFormParams.Add("CALLAZA_EDSDO", "");
                    callaza_i_htFormParams.Add("CALLAZA_HGRP", "");
                    callaza_i_htFormParams.Add("CALLAZA_HPRP", "");
                    callaza_i_htFormParams.Add("CALLAZA_HPA", "");
                }
                callaza_i_htFormParams["CALLAZA_CMET"] = CALLAZA_p_Items["CALLAZA_CMET"].CALLAZA_p_ValueConverted;
                callaza_i_htFormParams["CALLAZA_CMEN"] = CALLAZA_p_Items["CALLAZA_CMEN"].CALLAZA_p_ValueConverted;
                callaza_i_htFormParams["CALLAZA_EDSPL"] = CALLAZA_p_Items["CALLAZA_EDSPL"].CALLAZA_p_ValueConverted;
                callaza_i_htFormParams["CALLAZA_EDSOD"] = CALLAZA_p_Items["CALLAZA_EDSOD"].CALLAZA_p_ValueConverted;
                callaza_i_htFormParams["CALLAZA_EDSDO"] = CALLAZA_p_Items["CALLAZA_EDSDO"].CALLAZA_p_ValueConverted;
                callaza_i_htFormParams["CALLAZA_HGRP"] = CALLAZA_p_Items["CALLAZA_HGRP"].CALLAZA_p_ValueConverted;
                callaza_i_htFormParams["CALLAZA_HPRP"] = CALLAZA_p_Items["CALLAZA_HPRP"].CALLAZA_p_ValueConverted;
                callaza_i_htFormParams["CALLAZA_HPA"] = CALLAZA_p_Items["CALLAZA_HPA"].CALLAZA_p_ValueConverted;

                // Marks this dialog as the caller before the next form is created; the same
                // instance is also passed as its parent.
                CALLAZA_p_CallerForm = this;

                CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FDPPL", this);
            }
            catch (Exception ex)
            {
                // If anything before CALLAZA_m_CreateForm throws, the message is shown and
                // CALLAZA_FDPPL is not opened.
                CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");
            }
        }
        #endregion
    }
}

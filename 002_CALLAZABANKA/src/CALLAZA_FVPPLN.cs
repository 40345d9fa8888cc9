/*
 * Runs a dialog whose OK press goes through two handlers in order. Before the press takes effect,
 * the before-action handler cancels it in two cases: file, series, date and payment method are all
 * empty, or a method is set but the last combo selection denied permission. After the press, the
 * after-action handler rebuilds callaza_i_htFormParams from four fields and three Y/N options. It
 * then opens CALLAZA_FZPPLN with this dialog as parent. Picking a method in CALLAZA_CMET is the
 * only place the permission check sets callaza_i_bPermission.
 */
using System;
using System.Collections;

using SAPbouiCOM;

namespace CALLAZA.BANKA
{
    /// <summary>
    /// Export dialog: collects file, series, date, payment method and three Y/N options and opens
    /// CALLAZA_FZPPLN with them.
    /// </summary>
    public class CALLAZA_FVPPLN : CALLAZA.Base.Form.CALLAZA_Form
    {
        #region Constructor

        private CALLAZA_AddOn callaza_i_clsAddOn;
        public CALLAZA_FVPPLN(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, object callaza_a_ParentObject)
            : base(callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject)
        {
            callaza_i_clsAddOn = callaza_a_clsAddOn;
        }
        #endregion

        #region Properties

        private string callaza_i_sFormName = "CALLAZA_FVPPLN";
        /// <summary>
        /// Defaults to false, and the OK pre-check only lets a chosen method through when it is
        /// true, so a method needs a combo selection to pass.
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
                return CALLAZA_p_AddOn.CALLAZA_p_Bussiness;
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

        protected override void CALLAZA_m_COMBO_SELECT_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                string sItemUID = pVal.ItemUID;
                switch (sItemUID)
                {
                    case "CALLAZA_CMET":
                        #region "callaza_c_ComboPayMethod"

                        // Starts true here: a method that maps to no sub-module needs no
                        // permission, and only a non-empty sub-module is checked against PLPR.
                        callaza_i_bPermission = true;
                        string sSubModul = CALLAZA_p_Bussiness.CALLAZA_m_GetSubModulFromPayMethCod(CALLAZA_p_Items[pVal.ItemUID].CALLAZA_p_ValueConverted);
                        if (sSubModul != "")
                        {
                            callaza_i_bPermission = CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("PLPR", sSubModul, CALLAZA_DEMO.CALLAZA_p_UseDemo, true);
                        }
                        break;
                        #endregion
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
        /// Runs before the OK press takes effect. Leaving BubbleEvent false cancels the press and
        /// also skips the base handler.
        /// </summary>
        protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;

            try
            {
                string sItemUID = pVal.ItemUID;
                switch (sItemUID)
                {
                    case "3":
                        #region "CALLAZA_c_ButtOk"

                        // The message appears only when all four fields are empty; a single filled
                        // field, such as just the series, passes this test.
                        if (CALLAZA_p_Items["CALLAZA_EOUTF"].CALLAZA_p_ValueConverted == "" && CALLAZA_p_Items["CALLAZA_ESER"].CALLAZA_p_ValueConverted == "" && CALLAZA_p_Items["CALLAZA_EDAT"].CALLAZA_p_ValueConverted == "" && CALLAZA_p_Items["CALLAZA_CMET"].CALLAZA_p_ValueConverted == "")
                        {
                            BubbleEvent = false;
                            callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE_01");
                            CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                        }
                        else if (CALLAZA_p_Items["CALLAZA_CMET"].CALLAZA_p_ValueConverted == "")
                        {
                            // With no method chosen the flag is forced true, so a false left from
                            // an earlier selection cannot block this press.
                            callaza_i_bPermission = true;
                        }
                        else if (!callaza_i_bPermission)
                        {
                            // Cancelled without a message in this handler.
                            BubbleEvent = false;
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
            if (BubbleEvent)
            {
                base.CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref pVal, out BubbleEvent);
            }
        }

        /// <summary>
        /// Handles OK after the press: it builds the parameters before creating CALLAZA_FZPPLN,
        /// which gets this dialog as parent. If building them throws, the empty catch swallows the
        /// error and the form is not created.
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
                        CALLAZA_m_SetFormParams();
                        CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FZPPLN", this);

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
            // Only turns off all six toolbar switches; no field defaults are set here.
            CALLAZA_m_SwitchToolBarIcons(false, false, false, false, false, false);
        }

        /// <summary>
        /// Rebuilt on each OK press and exposed publicly through CALLAZA_p_FormParams.
        /// </summary>
        private Hashtable callaza_i_htFormParams = new Hashtable();
        private string callaza_i_sErrMsg = string.Empty;
        public System.Collections.Hashtable CALLAZA_p_FormParams
        {
            get
            {
                return callaza_i_htFormParams;
            }
        }
        private void CALLAZA_m_SetFormParams()
        {
            try
            {
                // Cleared first because Hashtable.Add throws on an existing key; without it a
                // second OK press would fail at the first Add.
                callaza_i_htFormParams.Clear();
                callaza_i_htFormParams.Add("CALLAZA_EOUTF", CALLAZA_p_Items["CALLAZA_EOUTF"].CALLAZA_p_ValueConverted);
                callaza_i_htFormParams.Add("CALLAZA_ESER", CALLAZA_p_Items["CALLAZA_ESER"].CALLAZA_p_ValueConverted);
                callaza_i_htFormParams.Add("CALLAZA_EDAT", CALLAZA_p_Items["CALLAZA_EDAT"].CALLAZA_p_ValueConverted);
                callaza_i_htFormParams.Add("CALLAZA_CMET", CALLAZA_p_Items["CALLAZA_CMET"].CALLAZA_p_ValueConverted);

                // Any value other than "N", including an empty one, is passed on as "Y"; the next
                // two options follow the same rule.
                callaza_i_htFormParams.Add("CALLAZA_O", (CALLAZA_p_Items["CALLAZA_O"].CALLAZA_p_ValueConverted == "N" ? "N" : "Y"));
                callaza_i_htFormParams.Add("CALLAZA_OS", (CALLAZA_p_Items["CALLAZA_OS"].CALLAZA_p_ValueConverted == "N" ? "N" : "Y"));
                callaza_i_htFormParams.Add("CALLAZA_OP", (CALLAZA_p_Items["CALLAZA_OP"].CALLAZA_p_ValueConverted == "N" ? "N" : "Y"));
            }
            catch (Exception ex)
            {
                // Propagates to the after-action handler, whose empty catch swallows it, so
                // CALLAZA_FZPPLN is not created.
                throw ex;
            }
        }
        #endregion
    }
}

using System;

using CALLAZA.Base;

namespace CALLAZA.BANKA
{
    /// <summary>
    /// Kontrola demo verzie (trial) segmentu. Demo rezim sa zapina, ked licencia segmentu nie je overena
    /// (CALLAZA_AddOn.CALLAZA_m_UseDemoSetting). V demo rezime smie akcia zapisovat iba v module, ktory ma
    /// v CALLAZA_Modul.xml priznak demo "Y"; demo rezim nikdy neotvara nic, co licencia zatvara.
    /// Mimo demo rezimu kontrola vzdy prejde (pristup k modulom riesi CALLAZA_m_IsPermittedModul).
    /// </summary>
    public static class CALLAZA_DEMO
    {
        #region Private variable

        private const string callaza_i_sFormName = "CALLAZA_DEMO";

        // Kym licencia nie je overena, plati demo rezim.
        private static bool callaza_i_bUseDemo = true;

        #endregion

        #region Public properties

        /// <summary>
        /// Demo rezim segmentu (true = licencia nie je overena)
        /// </summary>
        public static bool CALLAZA_p_UseDemo
        {
            get { return callaza_i_bUseDemo; }
            set { callaza_i_bUseDemo = value; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Smie formular pridat doklad? (napr. ikona Pridat v toolbare)
        /// </summary>
        public static bool CALLAZA_m_CheckDemo(CALLAZA.Base.Form.CALLAZA_Form callaza_a_clsForm, CALLAZA_Bussiness callaza_a_clsBussiness)
        {
            string callaza_l_sErrMsg;
            return CALLAZA_m_CheckDemo(callaza_a_clsForm, callaza_a_clsBussiness, out callaza_l_sErrMsg);
        }

        /// <summary>
        /// Smie formular pridat doklad? Modul akcie sa urci podla formulara.
        /// </summary>
        /// <param name="callaza_a_sErrMsg">Dovod odmietnutia (prazdny, ak akcia smie pokracovat)</param>
        public static bool CALLAZA_m_CheckDemo(CALLAZA.Base.Form.CALLAZA_Form callaza_a_clsForm, CALLAZA_Bussiness callaza_a_clsBussiness, out string callaza_a_sErrMsg)
        {
            return CALLAZA_m_CheckDemo(callaza_a_clsForm, callaza_a_clsBussiness, out callaza_a_sErrMsg, false, CALLAZA_m_GetFormModul(callaza_a_clsForm));
        }

        /// <summary>
        /// Smie akcia modulu callaza_a_sModul zapisovat?
        /// </summary>
        /// <param name="callaza_a_sErrMsg">Dovod odmietnutia (prazdny, ak akcia smie pokracovat)</param>
        /// <param name="callaza_a_bMsg">true = dovod odmietnutia sa zobrazi aj v stavovom riadku</param>
        /// <param name="callaza_a_sModul">Kod modulu (POKL, IMPD, PLPR, ...)</param>
        /// <returns>true = akcia smie pokracovat</returns>
        public static bool CALLAZA_m_CheckDemo(CALLAZA.Base.Form.CALLAZA_Form callaza_a_clsForm, CALLAZA_Bussiness callaza_a_clsBussiness, out string callaza_a_sErrMsg, bool callaza_a_bMsg, string callaza_a_sModul)
        {
            bool callaza_l_bResult = true;
            callaza_a_sErrMsg = "";

            try
            {
                if (callaza_i_bUseDemo)
                {
                    // demo: iba modul s priznakom demo "Y" (modul bez kodu alebo neznamy modul neprejde)
                    callaza_l_bResult = !string.IsNullOrEmpty(callaza_a_sModul)
                        && callaza_a_clsBussiness.CALLAZA_p_AddOn.CALLAZA_p_Moduls != null
                        && callaza_a_clsBussiness.CALLAZA_p_AddOn.CALLAZA_p_Moduls.ContainsKey(callaza_a_sModul)
                        && callaza_a_clsBussiness.CALLAZA_m_IsPermittedModul(callaza_a_sModul, true, false);

                    if (!callaza_l_bResult)
                    {
                        callaza_a_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_a_clsBussiness.CALLAZA_p_AddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_CheckDemo_01");
                        callaza_a_sErrMsg = callaza_a_sErrMsg.Replace("%par1%", callaza_a_sModul ?? "");

                        if (callaza_a_bMsg)
                            callaza_a_clsBussiness.CALLAZA_p_AddOn.CALLAZA_m_SetStatusBarMessage(callaza_a_sErrMsg, SAPbouiCOM.BoMessageTime.bmt_Short, SAPbouiCOM.BoStatusBarMessageType.smt_Error);
                    }
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }

            return callaza_l_bResult;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Modul, do ktoreho patri formular (podla kontrol pristupu, ktore ho otvaraju: FDNAS, FVPLN, FVPPL, FVPZP)
        /// </summary>
        private static string CALLAZA_m_GetFormModul(CALLAZA.Base.Form.CALLAZA_Form callaza_a_clsForm)
        {
            if (callaza_a_clsForm is CALLAZA_FDPLN || callaza_a_clsForm is CALLAZA_FDPZP) return "PLPR";
            if (callaza_a_clsForm is CALLAZA_FDPPL) return "PRIPRPL";
            if (callaza_a_clsForm is CALLAZA_FDFAKT) return "FAKTOR";
            if (callaza_a_clsForm is CALLAZA_FDPREC) return "PREC";
            if (callaza_a_clsForm is CALLAZA_FDZAP) return "ZAP";
            return "";
        }

        #endregion
    }
}

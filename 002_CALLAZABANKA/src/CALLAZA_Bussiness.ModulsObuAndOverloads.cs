using System;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using System.Runtime.Serialization.Json;

using CALLAZA.Base;
using DataTable = System.Data.DataTable;

namespace CALLAZA.BANKA
{
    public partial class CALLAZA_Bussiness : CALLAZA.Base.Bussiness.CALLAZA_Bussiness
    {
        #region Moduly

        /// <summary>
        /// Pristup k modulu bez hlasenia (volania zo SAP formularov): ako CALLAZA_m_IsPermittedModul(modul, demo, false)
        /// </summary>
        public bool CALLAZA_m_IsPermittedModul(string callaza_a_sModulCode, bool callaza_a_bDemo)
        {
            return CALLAZA_m_IsPermittedModul(callaza_a_sModulCode, callaza_a_bDemo, false);
        }

        #endregion

        #region Pomocne pretazenia (volania bez poslednych argumentov)

        /// <summary>
        /// Udaje vlastnej banky platobnej metody (bez specialneho rezimu): CALLAZA_m_GetMyBankInfo(metoda, false)
        /// </summary>
        private System.Collections.Hashtable CALLAZA_m_GetMyBankInfo(string callaza_a_sPayMethCod)
        {
            return CALLAZA_m_GetMyBankInfo(callaza_a_sPayMethCod, false);
        }

        /// <summary>
        /// Dnesny datum pre SQL bez oddelovaca (yyyyMMdd)
        /// </summary>
        public string CALLAZA_m_GetCurrentDateForSQL()
        {
            return CALLAZA_m_GetCurrentDateForSQL(false);
        }

        /// <summary>
        /// Suma na 2 desatinne miesta s bodkou (napr. 125.5 -> "125.50")
        /// </summary>
        public string CALLAZA_m_TransformNumberToString(decimal callaza_a_dValue)
        {
            return CALLAZA_m_TransformNumberToString(callaza_a_dValue, 2);
        }

        #endregion

        #region OBU - overenie bankovych uctov (web sluzba)

        /// <summary>
        /// GET na web sluzbu (odpoved JSON) a prevod zoznamu callaza_a_sDataNode pod callaza_a_sRootNode na DataTable
        /// (stlpec za kazdy atribut zaznamu, napr. "iban"). Adresa sluzby sa berie z nastavenia segmentu
        /// U_WELRILIO_OBUWS (WELRILIO_BNAS); callaza_a_sBaseUrl sa pouzije iba na urcenie cesty, nikdy sa nevola.
        /// Bez nastavenej adresy sa nevola nic a callaza_a_sErrMsg hlasi chybu. Chyba HTTP je v callaza_a_sErrMsg
        /// (napr. text obsahuje "(404)" ked zaznam neexistuje).
        /// </summary>
        public DataTable m_CallWebServiceGET(string callaza_a_sBaseUrl, string callaza_a_sPath, string callaza_a_sQuery, string callaza_a_sRootNode, string callaza_a_sDataNode, out string callaza_a_sErrMsg)
        {
            DataTable callaza_l_dtResult = null;
            callaza_a_sErrMsg = "";

            try
            {
                string callaza_l_sBaseUrl = "";
                if (_drNastavenia != null && _drNastavenia.Table.Columns.Contains("U_WELRILIO_OBUWS"))
                    callaza_l_sBaseUrl = _drNastavenia["U_WELRILIO_OBUWS"].ToString().Trim();

                if (callaza_l_sBaseUrl == "")
                {
                    callaza_a_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "m_CallWebServiceGET_01");
                    return null;
                }

                if (!callaza_l_sBaseUrl.EndsWith("/"))
                    callaza_l_sBaseUrl += "/";

                ServicePointManager.SecurityProtocol = ServicePointManager.SecurityProtocol | SecurityProtocolType.Tls12;

                string callaza_l_sJson;
                using (WebClient callaza_l_wcClient = new WebClient())
                {
                    callaza_l_wcClient.Encoding = Encoding.UTF8;
                    callaza_l_wcClient.Headers[HttpRequestHeader.Accept] = "application/json";
                    callaza_l_sJson = callaza_l_wcClient.DownloadString(callaza_l_sBaseUrl + callaza_a_sPath + callaza_a_sQuery);
                }

                // JSON -> XML: <root type="object"><data type="array"><item type="object"><iban>..</iban>..</item>..</data></root>
                XmlDocument callaza_l_xmlDoc = new XmlDocument();
                using (XmlDictionaryReader callaza_l_xmlReader = JsonReaderWriterFactory.CreateJsonReader(Encoding.UTF8.GetBytes(callaza_l_sJson), new XmlDictionaryReaderQuotas()))
                {
                    callaza_l_xmlDoc.Load(callaza_l_xmlReader);
                }

                callaza_l_dtResult = new DataTable(callaza_a_sDataNode);
                XmlNode callaza_l_xmlData = callaza_l_xmlDoc.SelectSingleNode("/" + callaza_a_sRootNode + "/" + callaza_a_sDataNode);
                if (callaza_l_xmlData != null)
                {
                    foreach (XmlNode callaza_l_xmlItem in callaza_l_xmlData.ChildNodes)
                    {
                        DataRow callaza_l_drRow = callaza_l_dtResult.NewRow();
                        foreach (XmlNode callaza_l_xmlField in callaza_l_xmlItem.ChildNodes)
                        {
                            if (!callaza_l_dtResult.Columns.Contains(callaza_l_xmlField.Name))
                                callaza_l_dtResult.Columns.Add(callaza_l_xmlField.Name, typeof(string));
                            callaza_l_drRow[callaza_l_xmlField.Name] = callaza_l_xmlField.InnerText;
                        }
                        callaza_l_dtResult.Rows.Add(callaza_l_drRow);
                    }
                }
            }
            catch (WebException exc)
            {
                callaza_a_sErrMsg = exc.Message;
                callaza_l_dtResult = null;
            }
            catch (Exception exc)
            {
                callaza_a_sErrMsg = exc.Message;
                callaza_l_dtResult = null;
            }

            return callaza_l_dtResult;
        }

        /// <summary>
        /// Je v SAP definovana banka 8180 (Statna pokladnica, SK), ku ktorej sa dopĺňajú osobitne ucty DPH (m_DoplnOUD)?
        /// </summary>
        public bool m_VerifyBankSK8180(out string callaza_a_sErrMsg)
        {
            bool callaza_l_bResult = false;
            callaza_a_sErrMsg = "";

            try
            {
                string callaza_l_sQuery = "SELECT COUNT(1) FROM \"ODSC\" WHERE \"CountryCod\"='SK' AND \"BankCode\"='8180'";
                callaza_l_bResult = CALLAZA_m_ParseInt(CALLAZA_m_GetFirstValueFromRecord(callaza_l_sQuery)) > 0;

                if (!callaza_l_bResult)
                    callaza_a_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "m_VerifyBankSK8180_01");
            }
            catch (Exception exc)
            {
                callaza_a_sErrMsg = exc.Message;
                callaza_l_bResult = false;
            }

            return callaza_l_bResult;
        }

        #endregion

        #region Bankove subory: SEPA CB, Citibank LCY/FCY

        /// <summary>
        /// SEPA / PAIN 001 (S02O): rovnaky dokument pain.001.001.03 ako S01O (CALLAZA_m_CreateFile_SEPA01).
        /// </summary>
        public bool CALLAZA_m_CreateFile_SEPACB(string callaza_a_sStrOut, string callaza_a_sPathOut, string callaza_a_sFileName, string callaza_a_sExt, int callaza_a_iLength, string callaza_a_sPayMethCod, bool callaza_a_bGroupPayments, string callaza_a_sSeries, out string callaza_a_sOutputFile)
        {
            try
            {
                return CALLAZA_m_CreateFile_SEPA01(callaza_a_sStrOut, callaza_a_sPathOut, callaza_a_sFileName, callaza_a_sExt, callaza_a_iLength, callaza_a_sPayMethCod, callaza_a_bGroupPayments, callaza_a_sSeries, out callaza_a_sOutputFile);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// CITIBANK tuzemske platby (C04O, LCY): textovy subor Citi v tvare CitiDirect tuzemsky (C01O).
        /// callaza_a_bErrSoft = true by znamenalo, ze subor vznikol, ale davka sa ma vratit; tento zapis ho nenastavuje.
        /// </summary>
        public bool CALLAZA_m_CreateFile_CitiBank_T(string callaza_a_sStrOut, string callaza_a_sPathOut, string callaza_a_sFileName, string callaza_a_sExt, int callaza_a_iLength, string callaza_a_sPayMethCod, bool callaza_a_bGroupPayments, string callaza_a_sSeries, out string callaza_a_sOutputFile, out bool callaza_a_bErrSoft)
        {
            callaza_a_bErrSoft = false;
            try
            {
                return CALLAZA_m_CreateFile_CitiDirect_T(callaza_a_sStrOut, callaza_a_sPathOut, callaza_a_sFileName, callaza_a_sExt, callaza_a_iLength, callaza_a_sPayMethCod, callaza_a_bGroupPayments, callaza_a_sSeries, out callaza_a_sOutputFile);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// CITIBANK zahranicne platby (C05O, FCY): textovy subor Citi v tvare CitiDirect zahranicny (C02O).
        /// </summary>
        public bool CALLAZA_m_CreateFile_CitiBank_Z(string callaza_a_sStrOut, string callaza_a_sPathOut, string callaza_a_sFileName, string callaza_a_sExt, int callaza_a_iLength, string callaza_a_sPayMethCod, bool callaza_a_bGroupPayments, string callaza_a_sSeries, out string callaza_a_sOutputFile, out bool callaza_a_bErrSoft)
        {
            callaza_a_bErrSoft = false;
            try
            {
                return CALLAZA_m_CreateFile_CitiDirect_Z(callaza_a_sStrOut, callaza_a_sPathOut, callaza_a_sFileName, callaza_a_sExt, callaza_a_iLength, callaza_a_sPayMethCod, callaza_a_bGroupPayments, callaza_a_sSeries, out callaza_a_sOutputFile);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        #endregion
    }
}

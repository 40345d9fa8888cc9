/*
 * Builds ISO 20022 pain.001.001.03 credit-transfer XML files in two Citibank layouts from payment
 * rows stored under a series. Each method runs three series-keyed queries: payment rows, one row
 * per due date, and a file total. It then reserves a file name through CALLAZA_m_GetNextFileNameDB
 * and assembles a group header plus one PmtInf per due date, holding one CdtTrfTxInf per payment
 * with that date. The markup is parsed into an XmlDocument, written indented as UTF-8, and the
 * file is made read-only. Any failure removes the partial file, runs a series cleanup statement
 * and shows the exception text.
 */
using CALLAZA.Base;
using SAPbouiCOM;
using System;
using System.Data;
using System.Xml;
using System.IO;
using System.Collections;
using System.Text;
using DataTable = System.Data.DataTable;

namespace CALLAZA.BANKA
{
    /// <summary>
    /// Vrstva implementujuca bussiness logiku pre addon BANKA.
    /// </summary>
    public partial class CALLAZA_Bussiness : Base.Bussiness.CALLAZA_Bussiness
    {
        #region SEPA_Functions

        /// <summary>
        /// Writes the layout whose PmtInf carries the proprietary local instrument CITI555. One
        /// currency and one charge bearer, both taken from the first payment row, cover the whole
        /// file. Creditor bank and address details are written for each transaction. Returns false
        /// after a stored-procedure error message, after a failed file-name lookup, or when any
        /// step throws. Once the name is known, callaza_a_sOutputFile already holds the path, so a
        /// caller can receive a path together with false.
        /// </summary>
        public bool CALLAZA_m_CreateFile_CitiBank_TX(String callaza_a_sStrOut, String callaza_a_sPathOut, String callaza_a_sFileName,
                                                String callaza_a_sExt, Int32 callaza_a_iLength, String callaza_a_sPayMethCod,
                                                Boolean callaza_a_bGroupPayments, String callaza_a_sSeries, out String callaza_a_sOutputFile)
        {
            // Becomes true only after the file has been written and its attributes set.
            Boolean callaza_l_bReturn = false;
            callaza_a_sOutputFile = "";
            XmlTextWriter callaza_l_xtw = null;
            String callaza_l_sSQLComm;
            DataTable callaza_l_dtPayments = null;
            DataTable callaza_l_dtDueDateGroups = null;
            Int32 callaza_l_iCounter = 0;
            String callaza_l_sDueDate, callaza_l_sValue;
            Decimal callaza_l_dCtrlSum;
            Boolean callaza_l_bZ, callaza_l_bZlozenka = false;
            ArrayList callaza_l_aZloz;
            Hashtable callaza_l_oMyBank, callaza_l_oBPBank;
            Hashtable callaza_l_oBP;
            // Wraps the Ccy attribute value of InstdAmt in double quotes.
            String callaza_l_sQuote = "\"";
            // Address lines are cut to 35 characters and names to 70, using the PadRight,
            // Substring, Trim pattern below.
            Int32 callaza_l_iMaxLineLen = 35;
            Int32 callaza_l_iMaxNameLen = 70;
            String callaza_l_sXml, callaza_l_sGroupTxXml;
            Boolean callaza_l_bFirstLine;
            String callaza_l_sCurrency, callaza_l_sCharges, callaza_l_sADDR1, callaza_l_sADDR2, callaza_l_sCop;
            XmlDocument callaza_l_xmlDoc;
            XmlElement callaza_l_xmlRootElmnt;
            XmlDocumentFragment callaza_l_xmlDocFrgmntGrpHdr, callaza_l_xmlDocFrgmntInitn, callaza_l_xmlDocFrgmntPmtInf;
            String callaza_l_sSum;
            String callaza_l_sFilePrefix;
            //
            String callaza_l_sCompanyName = "";
            String callaza_l_sCountry = "";
            Int32 callaza_l_iTransactCount;
            String callaza_l_sMsgId;
            String callaza_l_sCreDtTm;
            //
            callaza_l_iCounter = 0;
            try
            {
                callaza_l_sValue = "";
                //
                callaza_l_sSQLComm = callaza_i_sSelectPLPR_01.Replace("callaza_parameter(Series)", callaza_a_sSeries);
                callaza_l_sSQLComm = callaza_l_sSQLComm.Replace("callaza_parameter(Grouped)", callaza_a_bGroupPayments ? "1" : "0");
                callaza_l_dtPayments = CALLAZA_m_GetDataTable(callaza_l_sSQLComm);
                //
                callaza_l_sSQLComm = callaza_i_sSelectSepa_01.Replace("callaza_parameter(Series)", callaza_a_sSeries);
                // One row per due date, read for its DueDate and Amount columns. Each row becomes
                // one PmtInf block, in the order the query returns them.
                callaza_l_dtDueDateGroups = CALLAZA_m_GetDataTable(callaza_l_sSQLComm);
                //
                callaza_l_sSQLComm = callaza_i_sSelectSepa_02.Replace("callaza_parameter(Series)", callaza_a_sSeries);
                // File-wide total for GrpHdr/CtrlSum. It comes from its own query and is not
                // checked here against the sum of the payment amounts.
                callaza_l_dCtrlSum = CALLAZA_m_ParseDecimal(CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSQLComm));
                //
                if ((callaza_l_dtPayments != null) && (callaza_l_dtPayments.Rows.Count == 1) && (callaza_l_dtPayments.Columns.Count == 1) && (callaza_l_dtPayments.Columns[0].ColumnName == "ERR"))
                {
                    // A payment result of exactly one row and one column named ERR is an error
                    // report, not data. Its value is looked up as a message under CALLAZA_SP, and
                    // %par1% in the text becomes a line break. The method then returns false
                    // before any file name is reserved; the finally block still releases both
                    // tables.
                    callaza_l_sValue = callaza_l_dtPayments.Rows[0][0].ToString();
                    callaza_i_sErrMsg = Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_SP", callaza_l_sValue);
                    callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", "\r\n");
                    CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");
                    return false;
                }
                //
                if (!CALLAZA_m_GetNextFileNameDB(callaza_a_sStrOut, callaza_a_sPathOut, callaza_a_sFileName, callaza_a_sExt, callaza_a_iLength, callaza_a_sSeries, out callaza_a_sFileName))
                    return false;
                //
                callaza_l_sValue = callaza_a_sFileName.Substring(callaza_a_sFileName.Length - callaza_a_iLength);
                // The line above kept the last callaza_a_iLength characters of the new name for
                // use in every id. For example, an 8-character name with length 4 contributes its
                // last 4 characters. The path joins folder, name and extension with no separator
                // added, so callaza_a_sPathOut must already end in one.
                callaza_a_sOutputFile = callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt;
                //
                callaza_l_bZ = (!callaza_a_bGroupPayments) && (m_ExistsUserColumns("JDT1", "'CALLAZA_BZPP1','CALLAZA_BZPP2','CALLAZA_BZPP3','CALLAZA_BZPP4'") == 4);
                callaza_l_bZlozenka = false;
                // Replaced for each payment by m_GetZlozenka, but only when callaza_l_bZ holds.
                callaza_l_aZloz = new ArrayList();
                //
                callaza_l_oMyBank = CALLAZA_m_GetMyBankInfo(callaza_a_sPayMethCod, false);
                //	
                CALLAZA_m_GetAdminInfo("CompanyName", ref callaza_l_sCompanyName);
                //
                callaza_l_sCompanyName = CALLAZA_m_PrekodujRetazec(CALLAZA_m_OcistiRetazecPreXML(callaza_l_sCompanyName), "", false);
                // The company name is cleaned and re-encoded first, then limited to 70 characters.
                // Padding to 70 keeps Substring from throwing on short names, and Trim strips the
                // padding again. So ABC stays ABC, and a 90-character name keeps its first 70
                // characters, minus any trailing spaces.
                callaza_l_sCompanyName = callaza_l_sCompanyName.PadRight(callaza_l_iMaxNameLen, ' ').Substring(0, callaza_l_iMaxNameLen).Trim();
                //
                CALLAZA_m_GetCompanyAddresses(out callaza_l_sADDR1, out callaza_l_sADDR2, out callaza_l_sCop, true);
                //
                callaza_l_sADDR1 = CALLAZA_m_PrekodujRetazec(CALLAZA_m_OcistiRetazecPreXML(callaza_l_sADDR1).PadRight(callaza_l_iMaxLineLen, ' ').Substring(0, callaza_l_iMaxLineLen).Trim(), "", false);
                // Unlike the company name, each address line is cut to 35 characters before it is
                // re-encoded. Both lines and the third address value are used later for the debtor
                // block.
                callaza_l_sADDR2 = CALLAZA_m_PrekodujRetazec(CALLAZA_m_OcistiRetazecPreXML(callaza_l_sADDR2).PadRight(callaza_l_iMaxLineLen, ' ').Substring(0, callaza_l_iMaxLineLen).Trim(), "", false);
                //
                CALLAZA_m_GetAdminInfo("Country", ref callaza_l_sCountry);
                //
                callaza_l_bFirstLine = true;
                // These defaults hold only until the first payment row is read. From then on, that
                // row's DocCur and Charges apply to every transaction and every PmtInf in the
                // file.
                callaza_l_sCurrency = CALLAZA_p_AddOn.CALLAZA_p_LocalCurrency;
                callaza_l_sCharges = "SHAR";
                //
                callaza_l_sCreDtTm = System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
                // The prefix is the current time in yyyyMMdd-HHmmss form plus the file-name
                // suffix. MsgId, PmtInfId and InstrId all share it, which ties every id to this
                // run. CreDtTm is read from the clock separately, on the line above.
                callaza_l_sFilePrefix = System.DateTime.Now.ToString("yyyyMMdd-HHmmss") + "-" + callaza_l_sValue;
                //
                callaza_l_xmlDoc = new XmlDocument();
                // The document starts as an empty Document root carrying the pain.001.001.03
                // namespace. The whole body is set later as that root's InnerXml.
                callaza_l_sXml = "<?xml version='1.0' encoding='UTF-8'?>";
                callaza_l_sXml += "<Document xmlns='urn:iso:std:iso:20022:tech:xsd:pain.001.001.03' xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance'>";
                callaza_l_sXml += "</Document>";
                callaza_l_xmlDoc.LoadXml(callaza_l_sXml);
                //
                callaza_l_xmlRootElmnt = callaza_l_xmlDoc.DocumentElement;
                //
                callaza_l_xmlDocFrgmntGrpHdr = callaza_l_xmlDoc.CreateDocumentFragment();
                // Assigning InnerXml to these fragments parses the concatenated markup. Markup
                // that is not well-formed throws an XmlException, which reaches the catch block
                // before any file is opened.
                callaza_l_xmlDocFrgmntInitn = callaza_l_xmlDoc.CreateDocumentFragment();
                //
                callaza_l_sXml = "<GrpHdr>";
                //
                callaza_l_sMsgId = "MS-" + callaza_l_sFilePrefix;
                // MsgId is MS-, the prefix, the add-on version number and a trailing N.
                callaza_l_sXml += "<MsgId>" + callaza_l_sMsgId + "-" + _sAddonVersionNum + "N</MsgId>";
                callaza_l_sXml += "<CreDtTm>" + callaza_l_sCreDtTm + "</CreDtTm>";
                // Header NbOfTxs counts every payment row, while header CtrlSum comes from the
                // separate total query.
                callaza_l_iTransactCount = callaza_l_dtPayments.Rows.Count;
                callaza_l_sValue = callaza_l_iTransactCount.ToString();
                callaza_l_sXml += "<NbOfTxs>" + callaza_l_sValue + "</NbOfTxs>";
                // Amounts are rendered with two decimal places by
                // CALLAZA_m_TransformNumberToString.
                callaza_l_sValue = CALLAZA_m_TransformNumberToString(callaza_l_dCtrlSum, 2);
                callaza_l_sXml += "<CtrlSum>" + callaza_l_sValue + "</CtrlSum>";
                callaza_l_sXml += "<InitgPty>";
                callaza_l_sXml += "<Nm>" + callaza_l_sCompanyName + "</Nm>";
                callaza_l_sXml += "</InitgPty>";
                callaza_l_sXml += "</GrpHdr>";
                callaza_l_xmlDocFrgmntGrpHdr.InnerXml = callaza_l_sXml;
                //
                callaza_l_xmlDocFrgmntPmtInf = callaza_l_xmlDoc.CreateDocumentFragment();
                // Collects the PmtInf markup of all due-date groups as one string, which is parsed
                // once after the loop.
                callaza_l_sSum = "";
                //
                foreach (DataRow callaza_l_drDueDateGroup in callaza_l_dtDueDateGroups.Rows)
                {
                    // Numbers the due-date groups from 1 and is never reset. The n-th group
                    // therefore carries n in both its PmtInfId and its InstrIds.
                    callaza_l_iCounter = callaza_l_iCounter + 1;
                    //
                    callaza_l_sXml = "";
                    //
                    callaza_l_sDueDate = callaza_l_drDueDateGroup["DueDate"].ToString();
                    //
                    callaza_l_sGroupTxXml = "";
                    //
                    Int32 i = 0;
                    // A DataTable filter expression picks the payment rows whose DueDate equals
                    // the group's value. A payment whose due date has no group row lands in no
                    // PmtInf, although the header NbOfTxs still counts it.
                    foreach (var callaza_l_oRecord in callaza_l_dtPayments.Select("DueDate='" + callaza_l_sDueDate + "'"))
                    {
                        // i restarts for each group. For example, InstrId IN-prefix-2-3 is the
                        // third payment of the second group.
                        i = i + 1;
                        //
                        callaza_l_oBP = CALLAZA_m_GetBPInfo(callaza_l_oRecord["CardCode"].ToString());
                        // Creditor master data (countrycode, street, city) and creditor bank data
                        // (swift, name, countrycode) come back as hashtables. The keys read below
                        // must be present, because a missing key gives null and its ToString call
                        // would throw.
                        callaza_l_oBPBank = CALLAZA_m_GetBPBankInfo(callaza_l_oRecord);
                        //
                        callaza_l_sSQLComm = "<CdtTrfTxInf>";
                        callaza_l_sSQLComm += "<PmtId>";
                        callaza_l_sValue = "IN-" + callaza_l_sFilePrefix + "-" + callaza_l_iCounter.ToString() + "-" + i.ToString();
                        callaza_l_sSQLComm += "<InstrId>" + callaza_l_sValue + "</InstrId>";
                        //
                        callaza_l_sValue = "";
                        // EndToEndId packs three symbols, with Avizo replacing VarSym when it is
                        // non-empty. Each symbol is left-padded with zeros and cut to 10
                        // characters; the constant symbol is cut to 4. For example, Avizo empty,
                        // VarSym 12345, SpecSym empty and ConsSym 308 give
                        // /VS0000012345/SS/KS0308. A longer value keeps its leading characters,
                        // because Substring starts at 0.
                        if (callaza_l_oRecord["Avizo"].ToString() != "")
                            callaza_l_sValue += "/VS" + callaza_l_oRecord["Avizo"].ToString().PadLeft(10, '0').Substring(0, 10);
                        else
                            callaza_l_sValue += "/VS" + callaza_l_oRecord["VarSym"].ToString().PadLeft(10, '0').Substring(0, 10);
                        //
                        callaza_l_sValue += callaza_l_oRecord["SpecSym"].ToString().Trim() != ""
                                        ? "/SS" + callaza_l_oRecord["SpecSym"].ToString().PadLeft(10, '0').Substring(0, 10)
                                        : "/SS";
                        // As with /SS above, a constant symbol that is blank after Trim still
                        // writes the bare /KS marker. The three markers therefore always appear in
                        // the same order.
                        callaza_l_sValue += callaza_l_oRecord["ConsSym"].ToString().Trim() != ""
                                        ? "/KS" + callaza_l_oRecord["ConsSym"].ToString().PadLeft(4, '0').Substring(0, 4)
                                        : "/KS";
                        //
                        callaza_l_sSQLComm += "<EndToEndId>" + callaza_l_sValue + "</EndToEndId>";
                        callaza_l_sSQLComm += "</PmtId>";
                        //
                        callaza_l_sSQLComm += "<Amt>";
                        // Only the first payment of the file sets currency and charge bearer.
                        // Later rows with another DocCur or Charges are written under the first
                        // row's values.
                        if (callaza_l_bFirstLine)
                        {
                            callaza_l_sCurrency = callaza_l_oRecord["DocCur"].ToString();
                            callaza_l_sCharges = callaza_l_oRecord["Charges"].ToString();
                            callaza_l_bFirstLine = false;
                        }
                        callaza_l_sSQLComm += "<InstdAmt Ccy=" + callaza_l_sQuote + callaza_l_sCurrency + callaza_l_sQuote + ">";
                        // The row's Amount is parsed and re-rendered with two decimals.
                        callaza_l_sValue = CALLAZA_m_TransformNumberToString(CALLAZA_m_ParseDecimal(callaza_l_oRecord["Amount"].ToString()), 2);
                        callaza_l_sSQLComm += callaza_l_sValue + "</InstdAmt>";
                        callaza_l_sSQLComm += "</Amt>";
                        //
                        callaza_l_sSQLComm += "<CdtrAgt>";
                        callaza_l_sSQLComm += "<FinInstnId>";
                        // In the creditor agent, BIC and bank name are written only when
                        // non-empty. The clearing member id and the country are always written.
                        callaza_l_sValue = callaza_l_oBPBank["swift"].ToString();
                        if (callaza_l_sValue != "")
                            callaza_l_sSQLComm += "<BIC>" + callaza_l_sValue + "</BIC>";
                        callaza_l_sSQLComm += "<ClrSysMmbId>";
                        // The member id is the bank code reduced by CALLAZA_m_GetPureBankCode,
                        // zero-padded on the left and cut to 4 characters. For example, 75 becomes
                        // 0075.
                        callaza_l_sValue = CALLAZA_m_GetPureBankCode(callaza_l_oRecord["BankCode"].ToString()).PadLeft(4, '0').Substring(0, 4);
                        callaza_l_sSQLComm += "<MmbId>" + callaza_l_sValue + "</MmbId>";
                        callaza_l_sSQLComm += "</ClrSysMmbId>";
                        callaza_l_sValue = callaza_l_oBPBank["name"].ToString();
                        if (callaza_l_sValue != "")
                            callaza_l_sSQLComm += "<Nm>" + callaza_l_sValue + "</Nm>";
                        callaza_l_sSQLComm += "<PstlAdr>";
                        callaza_l_sValue = callaza_l_oBPBank["countrycode"].ToString();
                        callaza_l_sSQLComm += "<Ctry>" + callaza_l_sValue + "</Ctry>";
                        callaza_l_sSQLComm += "</PstlAdr>";
                        //
                        callaza_l_sSQLComm += "</FinInstnId>";
                        callaza_l_sSQLComm += "</CdtrAgt>";
                        //
                        callaza_l_sSQLComm += "<Cdtr>";
                        // The creditor name is cleaned, cut to 70 characters, then re-encoded.
                        // This is the same order as the address lines, not the order used for the
                        // company name.
                        callaza_l_sValue = CALLAZA_m_PrekodujRetazec(CALLAZA_m_OcistiRetazecPreXML(callaza_l_oRecord["CardName"].ToString()).PadRight(callaza_l_iMaxNameLen, ' ').Substring(0, callaza_l_iMaxNameLen).Trim(), "", false);
                        callaza_l_sSQLComm += "<Nm>" + callaza_l_sValue + "</Nm>";
                        callaza_l_sSQLComm += "<PstlAdr>";
                        // The creditor country is always written. Street and city follow as
                        // separate AdrLine elements when non-empty, inserted as
                        // CALLAZA_m_GetBPInfo returned them.
                        callaza_l_sValue = callaza_l_oBP["countrycode"].ToString();
                        callaza_l_sSQLComm += "<Ctry>" + callaza_l_sValue + "</Ctry>";
                        callaza_l_sValue = callaza_l_oBP["street"].ToString();
                        if (callaza_l_sValue != "")
                            callaza_l_sSQLComm += "<AdrLine>" + callaza_l_sValue + "</AdrLine>";
                        callaza_l_sValue = callaza_l_oBP["city"].ToString();
                        if (callaza_l_sValue != "")
                            callaza_l_sSQLComm += "<AdrLine>" + callaza_l_sValue + "</AdrLine>";
                        callaza_l_sSQLComm += "</PstlAdr>";
                        callaza_l_sSQLComm += "</Cdtr>";
                        //
                        callaza_l_sSQLComm += "<CdtrAcct>";
                        callaza_l_sSQLComm += "<Id>";
                        callaza_l_sSQLComm += "<Othr>";
                        // The creditor account goes under Othr/Id, taken from the Account column
                        // rather than written as an IBAN element.
                        callaza_l_sValue = callaza_l_oRecord["Account"].ToString();
                        callaza_l_sSQLComm += "<Id>" + callaza_l_sValue + "</Id>";
                        callaza_l_sSQLComm += "</Othr>";
                        callaza_l_sSQLComm += "</Id>";
                        callaza_l_sSQLComm += "</CdtrAcct>";
                        //
                        callaza_l_bZlozenka = false;
                        if (callaza_l_bZ)
                        {
                            // m_GetZlozenka must return at least four entries, indexed 0 to 3.
                            // Only entries 1 to 3 decide whether the four-line form is used: entry
                            // 0 alone does not switch it on. Once any of entries 1 to 3 is filled,
                            // entry 0 is written too.
                            callaza_l_aZloz = m_GetZlozenka(callaza_l_oRecord);
                            //
                            for (Int32 ii = 1; ii < 4; ii++)
                            {
                                if (callaza_l_aZloz[ii].ToString() != "")
                                {
                                    callaza_l_bZlozenka = true;
                                    break;
                                }
                            }
                        }

                        // Four-line form: each non-empty entry becomes one Ustrd, cleaned and
                        // re-encoded, in index order.
                        if (callaza_l_bZlozenka)
                        {
                            callaza_l_sSQLComm += "<RmtInf>";
                            for (Int32 ii = 0; ii < 4; ii++)
                            {
                                if (callaza_l_aZloz[ii].ToString() != "")
                                {
                                    callaza_l_sValue = CALLAZA_m_PrekodujRetazec(CALLAZA_m_OcistiRetazecPreXML(callaza_l_aZloz[ii].ToString()), "", false);
                                    callaza_l_sSQLComm += "<Ustrd>" + callaza_l_sValue + "</Ustrd>";
                                }
                            }
                            callaza_l_sSQLComm += "</RmtInf>";
                        }
                        else
                        {
                            // Default form: the note (Pozn) as Ustrd when non-empty, then /EMCV/
                            // with Avizo or VarSym and /EMCS/ with the specific symbol. Both are
                            // padded and cut to 10 as in EndToEndId; for example, VarSym 12345
                            // gives /EMCV/0000012345. Both symbol lines are written even when
                            // blank, so an empty specific symbol leaves /EMCS/ alone.
                            callaza_l_sSQLComm += "<RmtInf>";

                            callaza_l_sValue = CALLAZA_m_PrekodujRetazec(CALLAZA_m_OcistiRetazecPreXML(callaza_l_oRecord["Pozn"].ToString()), "", false);
                            if (callaza_l_sValue != "")
                                callaza_l_sSQLComm += "<Ustrd>" + callaza_l_sValue + "</Ustrd>";

                            callaza_l_sValue = callaza_l_oRecord["Avizo"].ToString() != ""
                                            ? "/EMCV/" + callaza_l_oRecord["Avizo"].ToString().PadLeft(10, '0').Substring(0, 10)
                                            : "/EMCV/" + callaza_l_oRecord["VarSym"].ToString().PadLeft(10, '0').Substring(0, 10);
                            callaza_l_sSQLComm += "<Ustrd>" + callaza_l_sValue + "</Ustrd>";

                            callaza_l_sValue = callaza_l_oRecord["SpecSym"].ToString().Trim() != ""
                                            ? "/EMCS/" + callaza_l_oRecord["SpecSym"].ToString().PadLeft(10, '0').Substring(0, 10)
                                            : "/EMCS/";
                            callaza_l_sSQLComm += "<Ustrd>" + callaza_l_sValue + "</Ustrd>";

                            callaza_l_sSQLComm += "</RmtInf>";
                        }

                        //
                        callaza_l_sSQLComm += "</CdtTrfTxInf>";
                        //
                        callaza_l_sGroupTxXml += callaza_l_sSQLComm;
                    }

                    // The PmtInf header is built after its transactions. That way the first row's
                    // currency and charges are already known when Ccy and ChrgBr are written.
                    callaza_l_sXml = "<PmtInf>";
                    callaza_l_sValue = "PM-" + callaza_l_sFilePrefix + "-" + callaza_l_iCounter.ToString();
                    callaza_l_sXml += "<PmtInfId>" + callaza_l_sValue + "</PmtInfId>";
                    callaza_l_sXml += "<PmtMtd>TRF</PmtMtd>";
                    // Repeats the loop's filter, so NbOfTxs equals the number of CdtTrfTxInf in
                    // this block. CtrlSum, by contrast, is the group row's Amount rather than a
                    // sum of those transactions.
                    callaza_l_iTransactCount = callaza_l_dtPayments.Select("DueDate='" + callaza_l_sDueDate + "'").Length;
                    callaza_l_sValue = callaza_l_iTransactCount.ToString();
                    callaza_l_sXml += "<NbOfTxs>" + callaza_l_sValue + "</NbOfTxs>";
                    callaza_l_sValue = CALLAZA_m_TransformNumberToString(CALLAZA_m_ParseDecimal(callaza_l_drDueDateGroup["Amount"].ToString()), 2);
                    callaza_l_sXml += "<CtrlSum>" + callaza_l_sValue + "</CtrlSum>";
                    callaza_l_sXml += "<PmtTpInf>";
                    callaza_l_sXml += "<LclInstrm>";
                    // Fixed proprietary local instrument code for this layout.
                    callaza_l_sXml += "<Prtry>CITI555</Prtry>";
                    callaza_l_sXml += "</LclInstrm>";
                    callaza_l_sXml += "</PmtTpInf>";
                    // CALLAZA_m_DateToSep reformats the due date with - as separator for
                    // ReqdExctnDt.
                    callaza_l_sValue = CALLAZA_m_DateToSep(callaza_l_sDueDate, "-");
                    callaza_l_sXml += "<ReqdExctnDt>" + callaza_l_sValue + "</ReqdExctnDt>";
                    //
                    callaza_l_sXml += "<Dbtr>";
                    callaza_l_sXml += "<Nm>" + callaza_l_sCompanyName + "</Nm>";
                    // The debtor address appears when either line or the third address value is
                    // non-empty. That third value only affects this test and is never written
                    // itself. The country comes from the company administration data.
                    if (callaza_l_sADDR1 + callaza_l_sADDR2 + callaza_l_sCop != "")
                    {
                        callaza_l_sXml += "<PstlAdr>";
                        callaza_l_sXml += "<Ctry>" + callaza_l_sCountry + "</Ctry>";
                        if (callaza_l_sADDR1 != "")
                            callaza_l_sXml += "<AdrLine>" + callaza_l_sADDR1 + "</AdrLine>";
                        if (callaza_l_sADDR2 != "")
                            callaza_l_sXml += "<AdrLine>" + callaza_l_sADDR2 + "</AdrLine>";
                        callaza_l_sXml += "</PstlAdr>";
                    }
                    callaza_l_sXml += "</Dbtr>";
                    //
                    callaza_l_sXml += "<DbtrAcct>";
                    callaza_l_sXml += "<Id>";
                    // The debtor IBAN has all spaces removed and is paired with the file-wide
                    // currency. The debtor BIC element is always written, even when swift is
                    // empty.
                    callaza_l_sValue = callaza_l_oMyBank["iban"].ToString().Replace(" ", "");
                    callaza_l_sXml += "<IBAN>" + callaza_l_sValue + "</IBAN>";
                    callaza_l_sXml += "</Id>";
                    callaza_l_sXml += "<Ccy>" + callaza_l_sCurrency + "</Ccy>";
                    callaza_l_sXml += "</DbtrAcct>";
                    //
                    callaza_l_sXml += "<DbtrAgt>";
                    callaza_l_sXml += "<FinInstnId>";
                    callaza_l_sValue = callaza_l_oMyBank["swift"].ToString();
                    callaza_l_sXml += "<BIC>" + callaza_l_sValue + "</BIC>";
                    callaza_l_sXml += "</FinInstnId>";
                    callaza_l_sXml += "</DbtrAgt>";
                    //
                    callaza_l_sXml += "<ChrgBr>" + callaza_l_sCharges + "</ChrgBr>";
                    //
                    callaza_l_sXml += callaza_l_sGroupTxXml;
                    callaza_l_sXml += "</PmtInf>";
                    //
                    callaza_l_sSum += callaza_l_sXml;
                }

                // All PmtInf blocks are parsed in one step, so a malformed value in any
                // transaction fails here.
                callaza_l_xmlDocFrgmntPmtInf.InnerXml = callaza_l_sSum;

                //
                callaza_l_sXml = "<CstmrCdtTrfInitn>";
                // Header and PmtInf markup are read back from their fragments and wrapped in
                // CstmrCdtTrfInitn. That wrapper is parsed once more, then set as the content of
                // the Document root.
                callaza_l_sXml += callaza_l_xmlDocFrgmntGrpHdr.InnerXml;
                callaza_l_sXml += callaza_l_xmlDocFrgmntPmtInf.InnerXml;
                callaza_l_sXml += "</CstmrCdtTrfInitn>";
                callaza_l_xmlDocFrgmntInitn.InnerXml = callaza_l_sXml;
                //
                callaza_l_xmlRootElmnt.InnerXml = callaza_l_xmlDocFrgmntInitn.InnerXml;
                //
                callaza_l_xtw = new XmlTextWriter(callaza_a_sOutputFile, Encoding.UTF8);
                // The file is created only now, after all markup has parsed, so earlier errors
                // leave no file behind.
                callaza_l_xtw.Formatting = Formatting.Indented;
                // Writes the XML declaration and the Document element, indented, through the UTF-8
                // writer.
                callaza_l_xmlDoc.WriteContentTo(callaza_l_xtw);
                callaza_l_xtw.Flush();
                // The writer is closed before the attributes change on the next step, which leaves
                // the file read-only and marked for archive.
                callaza_l_xtw.Close();
                //
                System.IO.File.SetAttributes(callaza_a_sOutputFile, FileAttributes.ReadOnly | FileAttributes.Archive);
                //
                callaza_l_bReturn = true;
            }
            catch (Exception ex)
            {
                // A writer exists only if the failure came during or after file creation. The
                // partial file is then closed and deleted, and the out parameter is set to that
                // same path again; errors in this cleanup are ignored.
                if (callaza_l_xtw != null)
                {
                    try
                    {
                        callaza_l_xtw.Close();
                        System.IO.File.Delete(callaza_a_sOutputFile = callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt);
                    }
                    catch { }
                }
                try
                {
                    // Any failure, even one from the first queries, runs
                    // callaza_i_sSelectDeleteBABO1 with the series substituted, provided a series
                    // was given. Its own errors are swallowed, so the user still sees the original
                    // exception message.
                    if (callaza_a_sSeries != "")
                    {
                        callaza_l_sSQLComm = callaza_i_sSelectDeleteBABO1.Replace("callaza_parameter", callaza_a_sSeries);
                        CALLAZA_m_ExecSQLCommand(callaza_l_sSQLComm);
                    }
                }
                catch { }
                //
                CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");
            }
            finally
            {
                // Runs on every exit, including both early returns. A table is still null here if
                // its query threw.
                CALLAZA_m_ReleaseDataTable(callaza_l_dtPayments);
                CALLAZA_m_ReleaseDataTable(callaza_l_dtDueDateGroups);
            }
            //
            return callaza_l_bReturn;
        }

        /// <summary>
        /// Writes the layout with local instrument CITI574, using the same queries, naming, ids,
        /// remittance lines and failure handling as CALLAZA_m_CreateFile_CitiBank_TX. Each
        /// transaction takes currency and ChrgBr from its own row. The creditor agent has only a
        /// BIC, the creditor only a name, and the creditor account is the row's IBAN under Othr/Id.
        /// PmtInf has no NbOfTxs, CtrlSum or ChrgBr, and the debtor account sits under Othr/Id.
        /// </summary>
        public bool CALLAZA_m_CreateFile_CitiBank_ZX(String callaza_a_sStrOut, String callaza_a_sPathOut, String callaza_a_sFileName,
                                                String callaza_a_sExt, Int32 callaza_a_iLength, String callaza_a_sPayMethCod,
                                                Boolean callaza_a_bGroupPayments, String callaza_a_sSeries, out String callaza_a_sOutputFile)
        {
            Boolean callaza_l_bReturn = false;
            callaza_a_sOutputFile = "";
            XmlTextWriter callaza_l_xtw = null;
            String callaza_l_sSQLComm;
            DataTable callaza_l_dtPayments = null;
            DataTable callaza_l_dtDueDateGroups = null;
            Int32 callaza_l_iCounter = 0;
            //
            String callaza_l_sDueDate, callaza_l_sValue, callaza_l_sCompanyName = "";
            Decimal callaza_l_dCtrlSum;
            Boolean callaza_l_bZ, callaza_l_bZlozenka = false;
            ArrayList callaza_l_aZloz;
            Hashtable callaza_l_oMyBank, callaza_l_oBPBank;
            String callaza_l_sQuote = "\"";
            Int32 callaza_l_iMaxLineLen = 35;
            Int32 callaza_l_iMaxNameLen = 70;
            String callaza_l_sXml, callaza_l_sGroupTxXml;
            String callaza_l_sCurrency, callaza_l_sCharges, callaza_l_sADDR1, callaza_l_sADDR2, callaza_l_sCop;
            XmlDocument callaza_l_xmlDoc;
            XmlElement callaza_l_xmlRootElmnt;
            XmlDocumentFragment callaza_l_xmlDocFrgmntGrpHdr, callaza_l_xmlDocFrgmntInitn, callaza_l_xmlDocFrgmntPmtInf;
            String callaza_l_sSum;
            String callaza_l_sFilePrefix;
            //
            String callaza_l_sCountry = "";
            Int32 callaza_l_iTransactCount;
            String callaza_l_sMsgId;
            String callaza_l_sCreDtTm;
            //
            callaza_l_iCounter = 0;
            try
            {
                callaza_l_sValue = "";
                //
                callaza_l_sSQLComm = callaza_i_sSelectPLPR_01.Replace("callaza_parameter(Series)", callaza_a_sSeries);
                callaza_l_sSQLComm = callaza_l_sSQLComm.Replace("callaza_parameter(Grouped)", callaza_a_bGroupPayments ? "1" : "0");
                callaza_l_dtPayments = CALLAZA_m_GetDataTable(callaza_l_sSQLComm);
                //
                callaza_l_sSQLComm = callaza_i_sSelectSepa_01.Replace("callaza_parameter(Series)", callaza_a_sSeries);
                callaza_l_dtDueDateGroups = CALLAZA_m_GetDataTable(callaza_l_sSQLComm);
                //
                callaza_l_sSQLComm = callaza_i_sSelectSepa_02.Replace("callaza_parameter(Series)", callaza_a_sSeries);
                callaza_l_dCtrlSum = CALLAZA_m_ParseDecimal(CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSQLComm));
                //
                if ((callaza_l_dtPayments != null) && (callaza_l_dtPayments.Rows.Count == 1) && (callaza_l_dtPayments.Columns.Count == 1) && (callaza_l_dtPayments.Columns[0].ColumnName == "ERR"))
                {
                    // Error row from the payment query: the translated message is shown and false
                    // is returned before any file name is reserved.
                    callaza_l_sValue = callaza_l_dtPayments.Rows[0][0].ToString();
                    callaza_i_sErrMsg = Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_SP", callaza_l_sValue);
                    callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", "\r\n");
                    CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");
                    return false;
                }
                //
                if (!CALLAZA_m_GetNextFileNameDB(callaza_a_sStrOut, callaza_a_sPathOut, callaza_a_sFileName, callaza_a_sExt, callaza_a_iLength, callaza_a_sSeries, out callaza_a_sFileName))
                    return false;
                //
                callaza_l_sValue = callaza_a_sFileName.Substring(callaza_a_sFileName.Length - callaza_a_iLength);
                // The suffix and output path are built as in the TX method, so the path is set
                // before any later failure.
                callaza_a_sOutputFile = callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt;
                //
                callaza_l_bZ = (!callaza_a_bGroupPayments) && (m_ExistsUserColumns("JDT1", "'CALLAZA_BZPP1','CALLAZA_BZPP2','CALLAZA_BZPP3','CALLAZA_BZPP4'") == 4);
                callaza_l_bZlozenka = false;
                callaza_l_aZloz = new ArrayList();
                //
                callaza_l_oMyBank = CALLAZA_m_GetMyBankInfo(callaza_a_sPayMethCod, false);
                //	
                CALLAZA_m_GetAdminInfo("CompanyName", ref callaza_l_sCompanyName);
                //
                callaza_l_sCompanyName = CALLAZA_m_PrekodujRetazec(CALLAZA_m_OcistiRetazecPreXML(callaza_l_sCompanyName), "", false);
                // The company name is limited to 70 characters after cleaning. The address lines
                // below are cut to 35 before re-encoding.
                callaza_l_sCompanyName = callaza_l_sCompanyName.PadRight(callaza_l_iMaxNameLen, ' ').Substring(0, callaza_l_iMaxNameLen).Trim();
                //
                CALLAZA_m_GetCompanyAddresses(out callaza_l_sADDR1, out callaza_l_sADDR2, out callaza_l_sCop, true);
                //
                callaza_l_sADDR1 = CALLAZA_m_PrekodujRetazec(CALLAZA_m_OcistiRetazecPreXML(callaza_l_sADDR1).PadRight(callaza_l_iMaxLineLen, ' ').Substring(0, callaza_l_iMaxLineLen).Trim(), "", false);
                callaza_l_sADDR2 = CALLAZA_m_PrekodujRetazec(CALLAZA_m_OcistiRetazecPreXML(callaza_l_sADDR2).PadRight(callaza_l_iMaxLineLen, ' ').Substring(0, callaza_l_iMaxLineLen).Trim(), "", false);
                //
                CALLAZA_m_GetAdminInfo("Country", ref callaza_l_sCountry);
                //
                callaza_l_sCreDtTm = System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
                // The same time-plus-suffix prefix feeds MsgId, PmtInfId and InstrId.
                callaza_l_sFilePrefix = System.DateTime.Now.ToString("yyyyMMdd-HHmmss") + "-" + callaza_l_sValue;
                //
                callaza_l_xmlDoc = new XmlDocument();
                callaza_l_sXml = "<?xml version='1.0' encoding='UTF-8'?>";
                // Empty Document root in the pain.001.001.03 namespace, whose content is replaced
                // at the end.
                callaza_l_sXml += "<Document xmlns='urn:iso:std:iso:20022:tech:xsd:pain.001.001.03' xmlns:xsi='urn:iso:std:iso:20022:tech:xsd:pain.001.001.03'>";
                callaza_l_sXml += "</Document>";
                callaza_l_xmlDoc.LoadXml(callaza_l_sXml);
                //
                callaza_l_xmlRootElmnt = callaza_l_xmlDoc.DocumentElement;
                //
                callaza_l_xmlDocFrgmntGrpHdr = callaza_l_xmlDoc.CreateDocumentFragment();
                callaza_l_xmlDocFrgmntInitn = callaza_l_xmlDoc.CreateDocumentFragment();
                //
                callaza_l_sXml = "<GrpHdr>";
                //
                callaza_l_sMsgId = "MS-" + callaza_l_sFilePrefix;
                callaza_l_sXml += "<MsgId>" + callaza_l_sMsgId + "-" + _sAddonVersionNum + "N</MsgId>";
                callaza_l_sXml += "<CreDtTm>" + callaza_l_sCreDtTm + "</CreDtTm>";
                // Header NbOfTxs is the total payment row count, and CtrlSum comes from the total
                // query.
                callaza_l_iTransactCount = callaza_l_dtPayments.Rows.Count;
                callaza_l_sValue = callaza_l_iTransactCount.ToString();
                callaza_l_sXml += "<NbOfTxs>" + callaza_l_sValue + "</NbOfTxs>";
                callaza_l_sValue = CALLAZA_m_TransformNumberToString(callaza_l_dCtrlSum, 2);
                callaza_l_sXml += "<CtrlSum>" + callaza_l_sValue + "</CtrlSum>";
                callaza_l_sXml += "<InitgPty>";
                callaza_l_sXml += "<Nm>" + callaza_l_sCompanyName + "</Nm>";
                callaza_l_sXml += "</InitgPty>";
                callaza_l_sXml += "</GrpHdr>";
                callaza_l_xmlDocFrgmntGrpHdr.InnerXml = callaza_l_sXml;
                //
                callaza_l_xmlDocFrgmntPmtInf = callaza_l_xmlDoc.CreateDocumentFragment();
                callaza_l_sSum = "";
                //
                foreach (DataRow callaza_l_drDueDateGroup in callaza_l_dtDueDateGroups.Rows)
                {
                    // The group number is shared by PmtInfId and the InstrIds of that group.
                    callaza_l_iCounter = callaza_l_iCounter + 1;
                    //
                    callaza_l_sXml = "";
                    //
                    callaza_l_sDueDate = callaza_l_drDueDateGroup["DueDate"].ToString();
                    //
                    callaza_l_sGroupTxXml = "";
                    //
                    Int32 i = 0;
                    // Payments are matched to the group by DueDate through a DataTable filter; i
                    // numbers them from 1 within the group.
                    foreach (var callaza_l_oRecord in callaza_l_dtPayments.Select("DueDate='" + callaza_l_sDueDate + "'"))
                    {
                        i = i + 1;
                        //
                        CALLAZA_m_GetBPInfo(callaza_l_oRecord["CardCode"].ToString());
                        // Only the bank hashtable is kept, and its swift entry becomes the
                        // creditor agent BIC.
                        callaza_l_oBPBank = CALLAZA_m_GetBPBankInfo(callaza_l_oRecord);
                        //
                        callaza_l_sXml = "<CdtTrfTxInf>";
                        callaza_l_sXml += "<PmtId>";
                        callaza_l_sValue = "IN-" + callaza_l_sFilePrefix + "-" + callaza_l_iCounter.ToString() + "-" + i.ToString();
                        callaza_l_sXml += "<InstrId>" + callaza_l_sValue + "</InstrId>";
                        //
                        callaza_l_sValue = "";
                        // Same symbol packing as in the TX method: Avizo before VarSym,
                        // zero-padded and cut to 10, constant symbol to 4.
                        if (callaza_l_oRecord["Avizo"].ToString() != "")
                            callaza_l_sValue += "/VS" + callaza_l_oRecord["Avizo"].ToString().PadLeft(10, '0').Substring(0, 10);
                        else
                            callaza_l_sValue += "/VS" + callaza_l_oRecord["VarSym"].ToString().PadLeft(10, '0').Substring(0, 10);
                        //
                        callaza_l_sValue += callaza_l_oRecord["SpecSym"].ToString().Trim() != ""
                                        ? "/SS" + callaza_l_oRecord["SpecSym"].ToString().PadLeft(10, '0').Substring(0, 10)
                                        : "/SS";
                        callaza_l_sValue += callaza_l_oRecord["ConsSym"].ToString().Trim() != ""
                                        ? "/KS" + callaza_l_oRecord["ConsSym"].ToString().PadLeft(4, '0').Substring(0, 4)
                                        : "/KS";
                        //
                        callaza_l_sXml += "<EndToEndId>" + callaza_l_sValue + "</EndToEndId>";
                        callaza_l_sXml += "</PmtId>";
                        //
                        callaza_l_sXml += "<Amt>";
                        //
                        callaza_l_sCurrency = callaza_l_oRecord["DocCur"].ToString();
                        //
                        callaza_l_sXml += "<InstdAmt Ccy=" + callaza_l_sQuote + callaza_l_sCurrency + callaza_l_sQuote + ">";
                        // Currency is taken from each row's DocCur, so one PmtInf can hold
                        // transactions in different currencies.
                        callaza_l_sValue = CALLAZA_m_TransformNumberToString(CALLAZA_m_ParseDecimal(callaza_l_oRecord["Amount"].ToString()), 2);
                        callaza_l_sXml += callaza_l_sValue + "</InstdAmt>";
                        callaza_l_sXml += "</Amt>";
                        //
                        callaza_l_sCharges = callaza_l_oRecord["Charges"].ToString();
                        // The charge bearer sits in each transaction, copied from the row's
                        // Charges column.
                        callaza_l_sXml += "<ChrgBr>" + callaza_l_sCharges + "</ChrgBr>";
                        //
                        callaza_l_sXml += "<CdtrAgt>";
                        callaza_l_sXml += "<FinInstnId>";
                        // The BIC element is always written, and is empty when the bank record has
                        // no swift.
                        callaza_l_sValue = callaza_l_oBPBank["swift"].ToString();
                        callaza_l_sXml += "<BIC>" + callaza_l_sValue + "</BIC>";
                        callaza_l_sXml += "</FinInstnId>";
                        callaza_l_sXml += "</CdtrAgt>";
                        //
                        callaza_l_sXml += "<Cdtr>";
                        // The creditor name is cleaned, cut to 70 characters and re-encoded. No
                        // creditor address is written in this layout.
                        callaza_l_sValue = CALLAZA_m_PrekodujRetazec(CALLAZA_m_OcistiRetazecPreXML(callaza_l_oRecord["CardName"].ToString()).PadRight(callaza_l_iMaxNameLen, ' ').Substring(0, callaza_l_iMaxNameLen).Trim(), "", false);
                        callaza_l_sXml += "<Nm>" + callaza_l_sValue + "</Nm>";
                        callaza_l_sXml += "</Cdtr>";
                        // 
                        callaza_l_sXml += "<CdtrAcct>";
                        callaza_l_sXml += "<Id>";
                        callaza_l_sXml += "<Othr>";
                        // The creditor account is the row's IBAN as stored, with no space removal,
                        // placed under Othr/Id.
                        callaza_l_sValue = callaza_l_oRecord["IBAN"].ToString();
                        callaza_l_sXml += "<Id>" + callaza_l_sValue + "</Id>";
                        callaza_l_sXml += "</Othr>";
                        callaza_l_sXml += "</Id>";
                        callaza_l_sXml += "</CdtrAcct>";
                        //
                        callaza_l_bZlozenka = false;
                        if (callaza_l_bZ)
                        {
                            // Entries 1 to 3 decide the four-line form; entry 0 is written only
                            // when one of them is filled.
                            callaza_l_aZloz = m_GetZlozenka(callaza_l_oRecord);
                            //
                            for (Int32 ii = 1; ii < 4; ii++)
                            {
                                if (callaza_l_aZloz[ii].ToString() != "")
                                {
                                    callaza_l_bZlozenka = true;
                                    break;
                                }
                            }
                        }

                        // Each non-empty entry becomes its own cleaned and re-encoded Ustrd.
                        if (callaza_l_bZlozenka)
                        {
                            callaza_l_sXml += "<RmtInf>";
                            for (Int32 ii = 0; ii < 4; ii++)
                            {
                                if (callaza_l_aZloz[ii].ToString() != "")
                                {
                                    callaza_l_sValue = CALLAZA_m_PrekodujRetazec(CALLAZA_m_OcistiRetazecPreXML(callaza_l_aZloz[ii].ToString()), "", false);
                                    callaza_l_sXml += "<Ustrd>" + callaza_l_sValue + "</Ustrd>";
                                }
                            }
                            callaza_l_sXml += "</RmtInf>";
                        }
                        else
                        {
                            // Note line when present, then /EMCV/ and /EMCS/ symbol lines, padded
                            // to 10 as in the TX method.
                            callaza_l_sXml += "<RmtInf>";

                            callaza_l_sValue = CALLAZA_m_PrekodujRetazec(CALLAZA_m_OcistiRetazecPreXML(callaza_l_oRecord["Pozn"].ToString()), "", false);
                            if (callaza_l_sValue != "")
                                callaza_l_sXml += "<Ustrd>" + callaza_l_sValue + "</Ustrd>";

                            callaza_l_sValue = callaza_l_oRecord["Avizo"].ToString() != ""
                                            ? "/EMCV/" + callaza_l_oRecord["Avizo"].ToString().PadLeft(10, '0').Substring(0, 10)
                                            : "/EMCV/" + callaza_l_oRecord["VarSym"].ToString().PadLeft(10, '0').Substring(0, 10);
                            callaza_l_sXml += "<Ustrd>" + callaza_l_sValue + "</Ustrd>";

                            callaza_l_sValue = callaza_l_oRecord["SpecSym"].ToString().Trim() != ""
                                            ? "/EMCS/" + callaza_l_oRecord["SpecSym"].ToString().PadLeft(10, '0').Substring(0, 10)
                                            : "/EMCS/";
                            callaza_l_sXml += "<Ustrd>" + callaza_l_sValue + "</Ustrd>";

                            callaza_l_sXml += "</RmtInf>";
                        }

                        //
                        callaza_l_sXml += "</CdtTrfTxInf>";
                        //
                        callaza_l_sGroupTxXml += callaza_l_sXml;
                    }

                    //
                    callaza_l_sXml = "<PmtInf>";
                    // This PmtInf omits NbOfTxs and CtrlSum, so the group row contributes only its
                    // DueDate.
                    callaza_l_sValue = "PM-" + callaza_l_sFilePrefix + "-" + callaza_l_iCounter.ToString();
                    callaza_l_sXml += "<PmtInfId>" + callaza_l_sValue + "</PmtInfId>";
                    callaza_l_sXml += "<PmtMtd>TRF</PmtMtd>";
                    callaza_l_sXml += "<PmtTpInf>";
                    callaza_l_sXml += "<LclInstrm>";
                    // Fixed proprietary local instrument code for this layout.
                    callaza_l_sXml += "<Prtry>CITI574</Prtry>";
                    callaza_l_sXml += "</LclInstrm>";
                    callaza_l_sXml += "</PmtTpInf>";
                    // The due date is reformatted with - as separator for ReqdExctnDt.
                    callaza_l_sValue = CALLAZA_m_DateToSep(callaza_l_sDueDate, "-");
                    callaza_l_sXml += "<ReqdExctnDt>" + callaza_l_sValue + "</ReqdExctnDt>";
                    //
                    callaza_l_sXml += "<Dbtr>";
                    callaza_l_sXml += "<Nm>" + callaza_l_sCompanyName + "</Nm>";
                    // The debtor address block appears when any of the three address values is
                    // non-empty. Only the country and the two lines are written.
                    if (callaza_l_sADDR1 + callaza_l_sADDR2 + callaza_l_sCop != "")
                    {
                        callaza_l_sXml += "<PstlAdr>";
                        callaza_l_sXml += "<Ctry>" + callaza_l_sCountry + "</Ctry>";
                        if (callaza_l_sADDR1 != "")
                            callaza_l_sXml += "<AdrLine>" + callaza_l_sADDR1 + "</AdrLine>";
                        if (callaza_l_sADDR2 != "")
                            callaza_l_sXml += "<AdrLine>" + callaza_l_sADDR2 + "</AdrLine>";
                        callaza_l_sXml += "</PstlAdr>";
                    }

                    callaza_l_sXml += "</Dbtr>";
                    //
                    callaza_l_sXml += "<DbtrAcct>";
                    callaza_l_sXml += "<Id>";
                    callaza_l_sXml += "<Othr>";
                    // The own-bank iban is stripped of spaces and written under Othr/Id instead of
                    // an IBAN element, with no account currency.
                    callaza_l_sValue = callaza_l_oMyBank["iban"].ToString().Replace(" ", "");
                    callaza_l_sXml += "<Id>" + callaza_l_sValue + "</Id>";
                    callaza_l_sXml += "</Othr>";
                    callaza_l_sXml += "</Id>";
                    callaza_l_sXml += "</DbtrAcct>";
                    //
                    callaza_l_sXml += "<DbtrAgt>";
                    callaza_l_sXml += "<FinInstnId>";
                    // The debtor BIC is the own bank's swift, written even when empty.
                    callaza_l_sValue = callaza_l_oMyBank["swift"].ToString();
                    callaza_l_sXml += "<BIC>" + callaza_l_sValue + "</BIC>";
                    callaza_l_sXml += "</FinInstnId>";
                    callaza_l_sXml += "</DbtrAgt>";
                    //
                    callaza_l_sXml += callaza_l_sGroupTxXml;
                    callaza_l_sXml += "</PmtInf>";
                    //
                    callaza_l_sSum += callaza_l_sXml;
                }

                // All groups' markup is parsed at once, so any malformed transaction fails here,
                // before a file exists.
                callaza_l_xmlDocFrgmntPmtInf.InnerXml = callaza_l_sSum;

                //
                callaza_l_sXml = "<CstmrCdtTrfInitn>";
                // Header and groups are joined inside CstmrCdtTrfInitn and become the root's
                // content.
                callaza_l_sXml += callaza_l_xmlDocFrgmntGrpHdr.InnerXml;
                callaza_l_sXml += callaza_l_xmlDocFrgmntPmtInf.InnerXml;
                callaza_l_sXml += "</CstmrCdtTrfInitn>";
                callaza_l_xmlDocFrgmntInitn.InnerXml = callaza_l_sXml;
                //
                callaza_l_xmlRootElmnt.InnerXml = callaza_l_xmlDocFrgmntInitn.InnerXml;
                //
                callaza_l_xtw = new XmlTextWriter(callaza_a_sOutputFile, Encoding.UTF8);
                // The file is created only after all parsing succeeded, and written indented as
                // UTF-8.
                callaza_l_xtw.Formatting = Formatting.Indented;
                callaza_l_xmlDoc.WriteContentTo(callaza_l_xtw);
                callaza_l_xtw.Flush();
                // The writer is closed before the file is made read-only and marked for archive.
                callaza_l_xtw.Close();
                //
                System.IO.File.SetAttributes(callaza_a_sOutputFile, FileAttributes.ReadOnly | FileAttributes.Archive);
                //
                callaza_l_bReturn = true;
            }
            catch (Exception ex)
            {
                // Deletes the partial file only if the writer had been created. Errors while
                // closing or deleting are ignored.
                if (callaza_l_xtw != null)
                {
                    try
                    {
                        callaza_l_xtw.Close();
                        System.IO.File.Delete(callaza_a_sOutputFile = callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt);
                    }
                    catch { }
                }
                try
                {
                    // The series cleanup statement runs for any failure when a series is given,
                    // and its errors are swallowed.
                    if (callaza_a_sSeries != "")
                    {
                        callaza_l_sSQLComm = callaza_i_sSelectDeleteBABO1.Replace("callaza_parameter", callaza_a_sSeries);
                        CALLAZA_m_ExecSQLCommand(callaza_l_sSQLComm);
                    }
                }
                catch { }
                //
                CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");
            }
            finally
            {
                // Both tables are released on every path, including the early returns.
                CALLAZA_m_ReleaseDataTable(callaza_l_dtPayments);
                CALLAZA_m_ReleaseDataTable(callaza_l_dtDueDateGroups);
            }
            //
            return callaza_l_bReturn;
        }
        #endregion
    }
}

/*
 * Builds a SEPA credit transfer file in ISO 20022 pain.001.001.03 XML for one series of payments
 * and saves it to disk. The same class also holds helpers for date text, bank codes, numbered file
 * names, cleaning text for SQL and XML, ChooseFromList setup and copying between SBO matrices and
 * DataTables. The main method fills SQL templates with the series to load three things: the
 * payment records, one row per due date, and the overall total. It then reserves the next free
 * file name from a stored procedure and builds a group header plus one PmtInf block per due-date
 * row, holding a CdtTrfTxInf for each record with that due date. The whole string is parsed into
 * an XmlDocument, written out and marked read-only. On failure the partly written file and the
 * stored payment rows of the series are removed. The matrix helpers match matrix columns to form
 * user data sources by their bound alias and move values line by line.
 */
using System;
using System.Collections;
using System.IO;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

using SAPbouiCOM;
using CALLAZA.Base;
using CALLAZA.Base.StoredProcs;
using DataTable = System.Data.DataTable;

namespace CALLAZA.BANKA
{
    /// <summary> 
    /// CALLAZA_Bussiness class provides all business logic for AddOn
    /// </summary>
    public partial class CALLAZA_Bussiness : CALLAZA.Base.Bussiness.CALLAZA_Bussiness
    {
        #region Structures:
        #endregion
        #region Private Variables
        #region Strings:
        #endregion
        #region Others:
        #endregion
        #endregion
        #region Public Variables and Properties
        #endregion
        #region Constructors
        #endregion
        #region Destructors
        #endregion
        #region Events
        #endregion
        #region Methods
        #region Public
        /// <summary>
        /// Creates xmlFile according to CREDITT instruction.
        /// File will be saved to the output path.
        ///  </summary>
        ///  <param name="callaza_a_sStrOut">Name of the super structure containing paths to directories for particular document types</param>
        ///  <param name="callaza_a_sPathOut">Path to the output file structure</param>
        ///  <param name="callaza_a_sFileName">Filename (name, duplicates file number)</param>
        ///  <param name="callaza_a_sExt">Extension of the file</param>
        ///  <param name="callaza_a_iLength">Length of duplicate number</param>
        ///  <param name="callaza_a_sPayMethCod">PayMethCod defining connection to bank</param>
        ///  <param name="callaza_a_bGroupPayments">true if grouped payments should be selected</param>
        ///  <param name="callaza_a_sSeries">Series of Pentaho files</param>
        ///  <param name="callaza_a_sOutputFile">New file</param>
        ///  <returns>true/false</returns>
        public bool CALLAZA_m_CreateFile_CitiBank_SX(
            string callaza_a_sStrOut,
            string callaza_a_sPathOut,
            string callaza_a_sFileName,
            string callaza_a_sExt,
            int callaza_a_iLength,
            string callaza_a_sPayMethCod,
            bool callaza_a_bGroupPayments,
            string callaza_a_sSeries,
            out string callaza_a_sOutputFile)
        {
            #region Locals
            // Stays false until the file has been written and marked read-only, so every early
            // return and the catch path report failure.
            bool _bReturnValue = false;
            // Set empty first so the out parameter has a value on early returns. It gets the full
            // path only once a file name has been reserved.
            callaza_a_sOutputFile = "";
            XmlTextWriter _xmlwWriter = null;
            string _sSQLComm;
            DataTable _dtSepaRecords = null;
            DataTable _dtSepaPayments = null;
            // Number of payment instruction
            int _iNumOfSepaIns;
            // Number of SEPA group
            string _sNumOfSepaGroup, _sText;
            decimal _dDocTotal;
            // Holds the remittance lines from m_GetZlozenka. It is replaced for each payment when
            // bank-specific info is used.
            ArrayList _alZlozenka = new ArrayList();
            Hashtable _htBankInfo;
            Hashtable _htBPInfo, _htBPBankInfo;

            string _sCurCode, _sChargeBearer;
            string _sDbtrName;
            string _sDbtrAddr1, _sDbtrAddr2, _sCountry;
            string _sPmtInfId, _sPmtInfXml, _sDateTime;
            string _sDateBatch, _sBatchNum, _sDate2;
            bool _bIsCharges;
            string _sXMLElem, _sPayments, _sSepaPayment;

            // Timestamp format written into CreDtTm in the group header.
            const string SEPA_FORMAT_02 = "yyyy-MM-ddTHH:mm:ss";

            XmlDocument oXmlDoc;
            XmlElement oRoot;

            XmlDocumentFragment xfBatch;
            XmlDocumentFragment xfBatchReq;
            XmlDocumentFragment xfBatchPayments;

            #endregion
            try
            {
                // One-based index of the due-date row being processed. It forms part of each
                // InstrId and PmtInfId.
                _iNumOfSepaIns = 0;
                _sSQLComm = "";
                string _sCompanyName = "";

                // Nacitanie platieb
                _sSQLComm = callaza_i_sSelectPLPR_01.Replace("callaza_parameter(Series)", CALLAZA_m_OcistiRetazecPreSQL("" + callaza_a_sSeries));
                _sSQLComm = _sSQLComm.Replace("callaza_parameter(Grouped)", callaza_a_bGroupPayments ? "1" : "0");
                _dtSepaRecords = CALLAZA_m_GetDataTable(_sSQLComm);

                // This query yields one row per due date with DueDate and Amount. Each row becomes
                // one PmtInf block in the file.
                _sSQLComm = callaza_i_sSelectSepa_01.Replace("callaza_parameter(Series)", CALLAZA_m_OcistiRetazecPreSQL("" + callaza_a_sSeries));
                _dtSepaPayments = CALLAZA_m_GetDataTable(_sSQLComm);


                // The first value of this query is the total for the group header CtrlSum.
                // _dDocTotal is overwritten later with each due-date row's amount.
                _sSQLComm = callaza_i_sSelectSepa_02.Replace("callaza_parameter(Series)", CALLAZA_m_OcistiRetazecPreSQL("" + callaza_a_sSeries));
                _dDocTotal = CALLAZA_m_ParseDecimal(CALLAZA_m_GetFirstValueFromRecord(_sSQLComm));


                // SYSTEM ERROR from SP
                if (_dtSepaRecords != null &&
                    _dtSepaRecords.Rows.Count == 1 &&
                    _dtSepaRecords.Columns.Count == 1 &&
                    _dtSepaRecords.Columns[0].ColumnName == "ERR")
                {
                    // A result of exactly one row and one column named ERR carries an error code
                    // instead of payments. The code is turned into a language-dependent message,
                    // %par1% becomes a line break, the message is shown and false is returned
                    // before any file name is reserved.
                    string _sErrorCode = _dtSepaRecords.Rows[0][0].ToString();
                    callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_SP", _sErrorCode);
                    callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", "\r\n");
                    CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK");
                    return _bReturnValue;
                }
                // Reserves the next numbered name. The out argument overwrites callaza_a_sFileName
                // with the base plus the zero-padded number, so all later steps use that numbered
                // name. If no name is obtained, nothing is written and false is returned.
                if (!CALLAZA_m_GetNextFileNameDB(callaza_a_sStrOut, callaza_a_sPathOut, callaza_a_sFileName, callaza_a_sExt, callaza_a_iLength, callaza_a_sSeries, out callaza_a_sFileName))
                {
                    return _bReturnValue;
                }

                // The batch number is the trailing callaza_a_iLength characters of the file name
                // chosen above. For example, a name ending in "0007" with a length of 4 gives
                // "0007", which then goes into MsgId, InstrId and PmtInfId.
                _sBatchNum = callaza_a_sFileName.Substring(callaza_a_sFileName.Length - callaza_a_iLength);
                // Plain concatenation, so callaza_a_sPathOut must already end with a directory
                // separator.
                callaza_a_sOutputFile = callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt;

                // Is there defined bank specific payment method in ObjectType 'JDT1'        
                bool _bIsBankInfo = (!callaza_a_bGroupPayments && m_ExistsUserColumns("JDT1", "'CALLAZA_BZPP1','CALLAZA_BZPP2','CALLAZA_BZPP3','CALLAZA_BZPP4'") == 4);
                // Per-payment switch between bank-specific remittance lines and the note/symbol
                // fallback.
                bool _blatestUsed = false;
                _alZlozenka = new ArrayList();


                // House bank data for the pay method. Its iban and swift entries fill the debtor
                // account and debtor agent of every PmtInf block.
                _htBankInfo = CALLAZA_m_GetMyBankInfo(callaza_a_sPayMethCod, false);

                // Quote character around the Ccy attribute value in the string-built XML.
                string _sStringAttrDelimiter = "\"";
                // Length limits: 35 for address lines, 70 for names. PadRight followed by
                // Substring and Trim cuts a value to at most that many characters without throwing
                // on shorter input. For example, a 40-character street keeps its first 35
                // characters, and "Main" stays "Main".
                int _iLenAdrStreset = 35;
                int _iLenCompName = 70;

                #region - Sender info

                // The company name has markup characters replaced by spaces and is recoded, then
                // cut to 70 characters. It serves as both InitgPty and Dbtr name.
                CALLAZA_m_GetAdminInfo("CompanyName", ref _sCompanyName);
                _sDbtrName = CALLAZA_m_PrekodujRetazec(CALLAZA_m_OcistiRetazecPreXML(_sCompanyName), "", false);
                _sDbtrName = _sDbtrName.PadRight(_iLenCompName, ' ').Substring(0, _iLenCompName).Trim();
                // Two address lines and a country are read through out parameters. The address
                // lines are cleaned and cut to 35 characters before recoding, which is the reverse
                // order of the name above.
                CALLAZA_m_GetCompanyAddresses(out _sDbtrAddr1, out _sDbtrAddr2, out _sCountry, true);

                _sDbtrAddr1 = CALLAZA_m_PrekodujRetazec(CALLAZA_m_OcistiRetazecPreXML(_sDbtrAddr1).PadRight(_iLenAdrStreset, ' ').Substring(0, _iLenAdrStreset).Trim(), "", false);
                _sDbtrAddr2 = CALLAZA_m_PrekodujRetazec(CALLAZA_m_OcistiRetazecPreXML(_sDbtrAddr2).PadRight(_iLenAdrStreset, ' ').Substring(0, _iLenAdrStreset).Trim(), "", false);
                // Starts out holding the company name and is passed by ref to read the Country
                // setting. Its final value is what goes into the debtor Ctry element.
                string _sAdminCountry = _sCompanyName;
                CALLAZA_m_GetAdminInfo("Country", ref _sAdminCountry);

                #endregion
                // True until the first processed payment reads its Charges column. The default
                // "SHAR" reaches the file only when the first due-date row has no matching
                // records, so its PmtInf block is written before any payment sets the value.
                _bIsCharges = true;
                // Currency is fixed to EUR for every InstdAmt and for the debtor account Ccy.
                _sCurCode = "EUR";
                _sChargeBearer = "SHAR";

                DateTime now = DateTime.Now;
                // _sDateBatch joins a timestamp with the batch number, giving the shape
                // yyyyMMdd-HHmmss-0007 for batch 0007. It prefixes MsgId, InstrId and PmtInfId.
                _sDateTime = now.ToString(SEPA_FORMAT_02);
                now = DateTime.Now;
                _sDateBatch = now.ToString("yyyyMMdd-HHmmss") + "-" + _sBatchNum;

                oXmlDoc = new XmlDocument();
                #region XML preparation
                // Skeleton document carrying the pain.001.001.03 namespace. The whole body is
                // later placed inside this root through InnerXml.
                _sXMLElem = "<?xml version='1.0' encoding='UTF-8'?>" +
                            "<Document xmlns='urn:iso:std:iso:20022:tech:xsd:pain.001.001.03' xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance'>" +
                            "</Document>";
                oXmlDoc.LoadXml(_sXMLElem);


                // if the document has a root, we add the element, otherwise, we create it
                oRoot = oXmlDoc.DocumentElement;
                // The fragments serve as parsing holders. Assigning InnerXml parses the markup, so
                // a malformed string throws and falls into the catch before the writer or file is
                // created.
                xfBatch = oXmlDoc.CreateDocumentFragment();
                xfBatchReq = oXmlDoc.CreateDocumentFragment();

                #endregion

                #region Create XML for file

                // In the group header, NbOfTxs counts all payment records across all due dates.
                // CtrlSum is the separately queried total, not a sum of the blocks below.
                _sXMLElem = "<GrpHdr>";
                _sXMLElem = _sXMLElem +
                            "<MsgId>MS-" + _sDateBatch + "-" + _sAddonVersionNum + "N</MsgId>" +
                            "<CreDtTm>" + _sDateTime + "</CreDtTm>" +
                            "<NbOfTxs>" + _dtSepaRecords.Rows.Count.ToString() + "</NbOfTxs>" +
                            "<CtrlSum>" + CALLAZA_m_TransformNumberToString(_dDocTotal, 2) + "</CtrlSum>";
                _sXMLElem += "<InitgPty>" +
                             "<Nm>" + _sDbtrName + "</Nm>" +
                             "</InitgPty>";
                _sXMLElem += "</GrpHdr>";

                // Parsing the header here makes a bad header fail early.
                xfBatchReq.InnerXml = _sXMLElem;

                xfBatchPayments = oXmlDoc.CreateDocumentFragment();
                // Collects the text of all PmtInf blocks, one per due-date row, in query order.
                _sPmtInfXml = "";
                //---------------- PLATOBNE INSTRUKCIE
                foreach (DataRow drSepaInstruction in _dtSepaPayments.Rows)
                {
                    _iNumOfSepaIns++;
                    _sPayments = "";
                    // The DueDate text is used both to filter the payment records and, after
                    // DateToSep, as ReqdExctnDt. It must therefore match the records' DueDate text
                    // exactly and be an eight-character YYYYMMDD value.
                    _sDate2 = drSepaInstruction["DueDate"].ToString();
                    // This due-date row's Amount becomes the CtrlSum of its PmtInf block.
                    _dDocTotal = CALLAZA_m_ParseDecimal(drSepaInstruction["Amount"].ToString());
                    // Counts payments within this due date and restarts at zero for each block.
                    int _iPmtInfIdCounter = 0;
                    #region Platby ulozene pod jednoznacnym DueDate
                    // Group by DueDate
                    DataRow[] drDataTable = _dtSepaRecords.Select("DueDate='" + _sDate2 + "'");
                    // Payments for each DueDate
                    foreach (DataRow drPayment in drDataTable)
                    {
                        _iPmtInfIdCounter++;
                        //---------------- PLATBY
                        _htBPInfo = CALLAZA_m_GetBPInfo(drPayment["CardCode"].ToString());
                        _htBPBankInfo = CALLAZA_m_GetBPBankInfo(drPayment);

                        // InstrId combines the batch prefix, the due-date index and the payment
                        // index. For example, the third payment of the second due date ends in
                        // "-2-3".
                        _sSepaPayment = "<CdtTrfTxInf>";

                        //    <PmtId> Payment ID
                        _sSepaPayment += "<PmtId>";
                        //<InstrId> Instruction  ID
                        _sSepaPayment +=
                                "<InstrId>IN-" + _sDateBatch + "-" + _iNumOfSepaIns.ToString() + "-" + _iPmtInfIdCounter.ToString() + "</InstrId>";

                        //<EndToEndId>
                        _sPmtInfId = "";
                        // EndToEndId is built from three prefixed symbols, with Avizo preferred
                        // over VarSym. The numbers are zero-padded to 10 characters (KS to 4) and
                        // then cut to the first 10 (or 4). For example, Avizo empty, VarSym 123,
                        // SpecSym empty and ConsSym 308 give "/VS0000000123/SS/KS0308". A
                        // 12-character symbol keeps only its first 10 characters.
                        if (drPayment["Avizo"].ToString() != "")
                        {
                            _sPmtInfId = _sPmtInfId + "/VS" + drPayment["Avizo"].ToString().PadLeft(10, '0').Substring(0, 10);
                        }
                        else
                        {
                            _sPmtInfId = _sPmtInfId + "/VS" + drPayment["VarSym"].ToString().PadLeft(10, '0').Substring(0, 10);
                        }
                        if (drPayment["SpecSym"].ToString().Trim() != "")
                        {
                            _sPmtInfId = _sPmtInfId + "/SS" + drPayment["SpecSym"].ToString().PadLeft(10, '0').Substring(0, 10);
                        }
                        else
                        {
                            _sPmtInfId += "/SS";
                        }
                        if (drPayment["ConsSym"].ToString().Trim() != "")
                        {
                            _sPmtInfId = _sPmtInfId + "/KS" + drPayment["ConsSym"].ToString().PadLeft(4, '0').Substring(0, 4);
                        }
                        else
                        {
                            _sPmtInfId += "/KS";
                        }

                        _sSepaPayment +=
                            "<EndToEndId>" + _sPmtInfId + "</EndToEndId>" +
                             "</PmtId>";

                        _sSepaPayment += "<Amt>";

                        // SET chargebearer only for first payment in the file
                        if (_bIsCharges)
                        {
                            // The flag is never set back, so the Charges value of the first
                            // processed payment becomes ChrgBr for that block and for every later
                            // PmtInf block.
                            _sChargeBearer = drPayment["Charges"].ToString();
                            _bIsCharges = false;
                        }
                        _sSepaPayment += "<InstdAmt Ccy=" + _sStringAttrDelimiter + _sCurCode + _sStringAttrDelimiter + ">";
                        // Each transaction amount comes from the record's own Amount with two
                        // decimals, independent of the block CtrlSum.
                        _sSepaPayment +=
                            CALLAZA_m_TransformNumberToString(CALLAZA_m_ParseDecimal(drPayment["Amount"].ToString()), 2) + "</InstdAmt>";

                        _sSepaPayment += "</Amt>";

                        // <CdtrAgt> - Creditor Agent
                        _sSepaPayment += "<CdtrAgt>";
                        // <FinInstnId>
                        _sSepaPayment += "<FinInstnId>";
                        // Creditor BIC comes from the partner bank data of this payment row.
                        _sSepaPayment += "<BIC>" + _htBPBankInfo["swift"].ToString() + "</BIC>";
                        _sSepaPayment += "</FinInstnId>";
                        _sSepaPayment += "</CdtrAgt>";

                        // <Cdtr> Creditor
                        _sSepaPayment += "<Cdtr>";
                        // The creditor name is cleaned of markup characters, cut to 70 characters
                        // and then recoded.
                        _sSepaPayment +=
                        "<Nm>" + CALLAZA_m_PrekodujRetazec(
                                CALLAZA_m_OcistiRetazecPreXML(drPayment["CardName"].ToString())
                                    .PadRight(_iLenCompName, ' ').Substring(0, _iLenCompName)
                                    .Trim(), "", false) +
                        "</Nm>";
                        // <PstlAdr> - Postal Address
                        _sSepaPayment += "<PstlAdr>";
                        // Ctry is written for every creditor. Street and city each become an
                        // AdrLine only when not empty, so the address can hold zero, one or two
                        // lines.
                        _sSepaPayment += "<Ctry>" + _htBPInfo["countrycode"].ToString() + "</Ctry>";
                        _sText = _htBPInfo["street"].ToString();
                        if (_sText != "")
                        {
                            _sSepaPayment += "<AdrLine>" + _sText + "</AdrLine>";
                        }
                        _sText = _htBPInfo["city"].ToString();
                        if (_sText != "")
                        {
                            _sSepaPayment += "<AdrLine>" + _sText + "</AdrLine>";
                        }
                        _sSepaPayment += "</PstlAdr>";

                        _sSepaPayment += "</Cdtr>";

                        //    <CdtrAcct> Creditor Account 
                        _sSepaPayment += "<CdtrAcct>";
                        _sSepaPayment += "<Id>";
                        // Spaces are removed from the IBAN, so "SK12 3456" becomes "SK123456".
                        _sSepaPayment += "<IBAN>" + drPayment["IBAN"].ToString().Replace(" ", "") + "</IBAN>";
                        _sSepaPayment += "</Id>";
                        _sSepaPayment += "</CdtrAcct>";

                        // Reset for each payment so that the previous payment's choice does not
                        // carry over.
                        _blatestUsed = false;
                        #region Bank specific payment info
                        if (_bIsBankInfo)
                        {
                            // Fetches the four remittance lines stored for this payment row, each
                            // already cut to 35 characters.
                            _alZlozenka = m_GetZlozenka(drPayment);

                            // Only entries 1 to 3 decide the branch. A non-empty entry 0 on its
                            // own leaves the flag false, so the note/symbol fallback is used
                            // instead. Once the flag is set, every non-empty entry from 0 to 3 is
                            // written as its own Ustrd.
                            for (int i = 1; i < 4; i++)
                            {
                                if (_alZlozenka[i].ToString() != "")
                                {
                                    _blatestUsed = true;
                                    break;
                                }
                            }
                        }
                        #endregion
                        //Remittance Information

                        if (_blatestUsed)
                        {
                            _sSepaPayment += "<RmtInf>";
                            for (int i = 0; i < 4; i++)
                            {
                                if (_alZlozenka[i].ToString() != "")
                                {
                                    // Each bank line is cleaned and recoded before it goes into
                                    // Ustrd.
                                    _sText = CALLAZA_m_PrekodujRetazec(CALLAZA_m_OcistiRetazecPreXML(_alZlozenka[i].ToString()), "", false);
                                    _sSepaPayment += "<Ustrd>" + _sText + "</Ustrd>";
                                }
                            }
                            _sSepaPayment += "</RmtInf>";
                        }
                        else
                        {
                            // Fallback remittance: the Pozn note if non-empty, then /EMCV/ with
                            // the 10-digit variable symbol (Avizo preferred) and /EMCS/ with the
                            // specific symbol, or a bare /EMCS/. For example, VarSym 123 and no
                            // SpecSym give "/EMCV/0000000123" and "/EMCS/".
                            _sSepaPayment += "<RmtInf>";
                            _sText = CALLAZA_m_PrekodujRetazec(CALLAZA_m_OcistiRetazecPreXML(drPayment["Pozn"].ToString()), "", false);
                            if (_sText != "")
                            {
                                _sSepaPayment += "<Ustrd>" + _sText + "</Ustrd>";
                            }
                            if (drPayment["Avizo"].ToString() != "")
                            {
                                _sText = "/EMCV/" + drPayment["Avizo"].ToString().PadLeft(10, '0').Substring(0, 10);
                            }
                            else
                            {
                                _sText = "/EMCV/" + drPayment["VarSym"].ToString().PadLeft(10, '0').Substring(0, 10);
                            }
                            _sSepaPayment += "<Ustrd>" + _sText + "</Ustrd>";
                            if (drPayment["SpecSym"].ToString().Trim() != "")
                            {
                                _sText = "/EMCS/" + drPayment["SpecSym"].ToString().PadLeft(10, '0').Substring(0, 10);
                            }
                            else
                            {
                                _sText = "/EMCS/";
                            }
                            _sSepaPayment += "<Ustrd>" + _sText + "</Ustrd>";
                            _sSepaPayment += "</RmtInf>";
                        }
                        _sSepaPayment += "</CdtTrfTxInf>";

                        // The finished transaction is appended to this due date's list. That list
                        // is placed after the debtor data once all records of the due date are
                        // done.
                        _sPayments += _sSepaPayment;
                    }


                    // inicializacia kontajnera pre Payments
                    _sXMLElem = "<PmtInf>";

                    //<PmtInfId>Payment Id
                    _sPmtInfId = "PM-" + _sDateBatch + "-" + _iNumOfSepaIns.ToString();
                    // PmtInfId is "PM-" followed by the batch prefix and the due-date index, so it
                    // is unique within the file.
                    _sXMLElem = _sXMLElem + "<PmtInfId>" + _sPmtInfId + "</PmtInfId>";

                    // <PmtMtd> Payment Method
                    _sXMLElem = _sXMLElem + "<PmtMtd>TRF</PmtMtd>";

                    // <NbOfTxs>N</NbOfTxs>
                    _sXMLElem = _sXMLElem + "<NbOfTxs>" + drDataTable.Length.ToString() + "</NbOfTxs>";
                    // <CtrlSum>Sum</CtrlSum>
                    _sXMLElem = _sXMLElem + "<CtrlSum>" + CALLAZA_m_TransformNumberToString(_dDocTotal, 2) + "</CtrlSum>";

                    // <PmtTpInf> Payment Type Information
                    _sXMLElem += "<PmtTpInf>";
                    // Every block declares service level SEPA.
                    _sXMLElem += "<SvcLvl>";
                    _sXMLElem += "<Cd>SEPA</Cd>";
                    _sXMLElem += "</SvcLvl>";
                    _sXMLElem += "</PmtTpInf>";

                    // Turns YYYYMMDD into YYYY-MM-DD for ReqdExctnDt.
                    _sDate2 = CALLAZA_m_DateToSep(_sDate2, "-");
                    // <ReqdExctnDt>YYYY-MM-DD</ReqdExctnDt>
                    _sXMLElem = _sXMLElem + "<ReqdExctnDt>" + _sDate2 + "</ReqdExctnDt>";

                    // <Dbtr> - Debtor
                    _sXMLElem += "<Dbtr>";
                    // Debtor name and address are the same in every PmtInf block.
                    _sXMLElem = _sXMLElem + "<Nm>" + _sDbtrName + "</Nm>";
                    // PstlAdr is written when either address line or _sCountry is non-empty. The
                    // Ctry element itself takes _sAdminCountry.
                    if ((_sDbtrAddr1 + _sDbtrAddr2 + _sCountry) != "")
                    {
                        _sXMLElem += "<PstlAdr>";
                        _sXMLElem = _sXMLElem + "<Ctry>" + _sAdminCountry + "</Ctry>";
                        if (_sDbtrAddr1 != "")
                        {
                            _sXMLElem = _sXMLElem + "<AdrLine>" + _sDbtrAddr1 + "</AdrLine>";
                        }
                        if (_sDbtrAddr2 != "")
                        {
                            _sXMLElem = _sXMLElem + "<AdrLine>" + _sDbtrAddr2 + "</AdrLine>";
                        }
                        _sXMLElem += "</PstlAdr>";
                    }
                    _sXMLElem += "</Dbtr>";

                    //<DbtrAcct> Debtor Account 
                    _sXMLElem += "<DbtrAcct>";
                    _sXMLElem += "<Id>";
                    // The debtor IBAN and BIC come from the house bank tied to
                    // callaza_a_sPayMethCod, and are the same for every PmtInf block.
                    _sXMLElem += "<IBAN>" + _htBankInfo["iban"].ToString().Replace(" ", "") + "</IBAN>";
                    _sXMLElem += "</Id>";
                    _sXMLElem = _sXMLElem + "<Ccy>" + _sCurCode + "</Ccy>";
                    _sXMLElem += "</DbtrAcct>";

                    // <DbtrAgt> - Debtor Agent
                    _sXMLElem += "<DbtrAgt>";
                    // <FinInstnId>
                    _sXMLElem += "<FinInstnId>";
                    // Debtor BIC comes from the house bank of the pay method.
                    _sXMLElem += "<BIC>" + _htBankInfo["swift"].ToString() + "</BIC>";
                    _sXMLElem += "</FinInstnId>";
                    _sXMLElem += "</DbtrAgt>";
                    // Written after the debtor agent and before the transactions. Its value is the
                    // charge bearer as set by the first processed payment, or the default.
                    _sXMLElem = _sXMLElem + "<ChrgBr>" + _sChargeBearer + "</ChrgBr>";

                    // The transactions go after ChrgBr and inside this PmtInf.
                    _sXMLElem += _sPayments;

                    _sXMLElem += "</PmtInf>";
                    #endregion
                    _sPmtInfXml += _sXMLElem;
                }
                #endregion

                // All PmtInf blocks are parsed together here. An error in any single value stops
                // the whole file.
                xfBatchPayments.InnerXml = _sPmtInfXml;

                // The final body wraps the header and all PmtInf blocks in CstmrCdtTrfInitn, in
                // that order, and is placed inside the Document root.
                _sXMLElem = "<CstmrCdtTrfInitn>";
                _sXMLElem += xfBatchReq.InnerXml;
                _sXMLElem += xfBatchPayments.InnerXml;
                _sXMLElem += "</CstmrCdtTrfInitn>";

                xfBatch.InnerXml = _sXMLElem;



                // Replaces any content of the root with the parsed body.
                oRoot.InnerXml = xfBatch.InnerXml;
                //create XmlTextWriter object with the correct filename
                _xmlwWriter = new XmlTextWriter(callaza_a_sOutputFile, Encoding.UTF8);

                //Set Formatting to Indented
                _xmlwWriter.Formatting = Formatting.Indented;

                //finally write the XML File
                oXmlDoc.WriteContentTo(_xmlwWriter);
                // The writer is flushed and closed before the attributes change, so the file is no
                // longer held open when it is marked read-only.
                _xmlwWriter.Flush();
                _xmlwWriter.Close();

                //to prevent BO Client and accidential change of data in this file. More operations on the file can lead to its blocking, though.
                File.SetAttributes(callaza_a_sOutputFile, FileAttributes.Archive | FileAttributes.ReadOnly);
                // Reached only after the file is written and its attributes are set.
                _bReturnValue = true;
            }
            catch (Exception eex)
            {
                // Delete all Bank files with associated SeriesX
                if (_xmlwWriter != null)
                {
                    try
                    {
                        // The writer exists only if the failure came after it was created. It is
                        // then closed and the file deleted, and the assignment inside Delete also
                        // sets the out parameter to that path. Any error during cleanup is
                        // ignored.
                        _xmlwWriter.Close();
                        File.Delete(callaza_a_sOutputFile = callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt);
                    }
                    catch { }
                }
                // DELETE ALL inserted payments
                try
                {
                    // On failure, the payment rows stored for this batch in @CALLAZA_BABO1 are
                    // deleted, but only when a series was given.
                    if (callaza_a_sSeries != "")
                    {
                        // The series is quote-doubled and spliced into the delete template before
                        // it runs. Errors from this cleanup are swallowed so that the original
                        // message is still shown.
                        _sSQLComm = callaza_i_sSelectDeleteBABO1.Replace("callaza_parameter", CALLAZA_m_OcistiRetazecPreSQL("" + callaza_a_sSeries));
                        CALLAZA_m_ExecSQLCommand(_sSQLComm);
                    }
                }
                catch { }
                // Show the error message
                CALLAZA_p_SboApplication.MessageBox(eex.Message, 1, "", "", "");
            }
            finally
            {
                // Runs on every path, including the early returns after the ERR check and a failed
                // name reservation.
                CALLAZA_m_ReleaseDataTable(_dtSepaRecords);
                CALLAZA_m_ReleaseDataTable(_dtSepaPayments);
            }
            // False on any early return or caught exception. True only after the file has been
            // written and marked read-only.
            return _bReturnValue;
        }

        #endregion
        #region UDOs




        #endregion

        /// <summary>
        /// Changes date format from YYYYMMDD to DD.MM.YY or DD.MM.YYYY
        /// </summary>
        /// <param name="callaza_a_sYYYYMMDD"></param>
        /// <param name="callaza_a_sSeparator"></param>
        /// <param name="a_bYear4"></param>
        /// <returns></returns>
        private string CALLAZA_m_Date1To2(String callaza_a_sYYYYMMDD, String callaza_a_sSeparator, bool a_bYear4)
        {
            // Reads positions in the input: characters 6–7 become the day, 4–5 the month, and 0–3
            // (or 2–3 when a_bYear4 is false) the year. Input shorter than eight characters makes
            // Substring throw.
            string _DBFormatedDate = "";

            if (a_bYear4)
            {
                _DBFormatedDate = callaza_a_sYYYYMMDD.Substring(6, 2) + callaza_a_sSeparator + callaza_a_sYYYYMMDD.Substring(4, 2) + callaza_a_sSeparator + callaza_a_sYYYYMMDD.Substring(0, 4);
            }
            else
            {
                _DBFormatedDate = callaza_a_sYYYYMMDD.Substring(6, 2) + callaza_a_sSeparator + callaza_a_sYYYYMMDD.Substring(4, 2) + callaza_a_sSeparator + callaza_a_sYYYYMMDD.Substring(2, 2);
            }
            return _DBFormatedDate;
        }

        /// <summary>
        /// Changes date format from YYYYMMDD to YYYY separator MM separator DD
        /// </summary>
        /// <param name="callaza_a_sYYYYMMDD"></param>
        /// <param name="callaza_a_sSeparator"></param>
        /// <returns></returns>
        private string CALLAZA_m_DateToSep(String callaza_a_sYYYYMMDD, String callaza_a_sSeparator)
        {
            // Takes characters 0–3, 4–5 and 6–7 as year, month and day and joins them with the
            // separator. Input shorter than eight characters throws.
            return (callaza_a_sYYYYMMDD.Substring(0, 4) + callaza_a_sSeparator + callaza_a_sYYYYMMDD.Substring(4, 2) + callaza_a_sSeparator + callaza_a_sYYYYMMDD.Substring(6, 2));
        }


        /// <summary>
        ///   Funtion returns BANKACODE divided by '|' 
        /// </summary>
        /// <param name="a_sBankCodeCC">String (4/11 chars + '|' + CC (optional)) </param>
        /// <returns>BankCode (pure 4/11 chars)</returns>
        private string CALLAZA_m_GetPureBankCode(String a_sBankCodeCC)
        {
            String _sRetVal = "";
            const string SPLITTER = "|";
            int _iSplitterPos;

            // The first "|" decides the result. "ABCD|SK" gives "ABCD", "|SK" gives an empty
            // string, and "ABCD" without a separator is returned whole.
            _iSplitterPos = a_sBankCodeCC.IndexOf(SPLITTER);
            if (_iSplitterPos > -1)
            {
                if (_iSplitterPos > 0)
                {
                    _sRetVal = a_sBankCodeCC.Substring(0, _iSplitterPos);
                }
                else
                {
                    _sRetVal = "";
                }
            }
            else
            {
                _sRetVal = a_sBankCodeCC;
            }

            return _sRetVal;
        }

        /// <summary>
        /// Asks a stored procedure for the next number of the output structure and builds the name
        /// as base plus zero-padded number. Numbers whose file already exists in the output path
        /// are skipped. Returns true with the name in a_sFileName, or false after showing a
        /// message.
        /// </summary>
        private bool CALLAZA_m_GetNextFileNameDB(string callaza_a_sStrOut, string callaza_a_sPathOut, string callaza_a_sFileName,
            string callaza_a_sExt, int callaza_a_iLength, string callaza_a_sSeries, out string a_sFileName)
        {
            #region Locals
            bool _bReturnValue = false;
            a_sFileName = "";
            ArrayList _alParams = null;
            CALLAZA_ResultSP _objSP = null;
            DataRow _drData;
            #endregion
            try
            {
                string _sDBVal = "";
                string _sNewFileName;
                // The base name is the incoming name minus its last callaza_a_iLength characters.
                // The name must therefore be at least that long, or Substring throws.
                string _sBaseFileName = callaza_a_sFileName.Substring(0, callaza_a_sFileName.Length - callaza_a_iLength);

                // Positional parameters for the procedure: the structure name, the flag "N" and an
                // empty string. Their order must match the procedure's signature.
                _alParams = new ArrayList();
                _alParams.Add(callaza_a_sStrOut);
                _alParams.Add("N");     // ZOBRAZOVAT BUDUCE POUZITE CISLA
                _alParams.Add("");

                // Repeats until a name is chosen or an error ends the loop with a break.
                while (a_sFileName == "")
                {
                    // The procedure name is composed from the add-on namespace prefix and the
                    // add-on code.
                    _objSP = CALLAZA_m_RunStoredProcedure("sp_" + CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace + CALLAZA_p_AddOn.CALLAZA_p_AddOnCode + "_GetNextFile",
                                                        _alParams);
                    // A failed call shows the procedure's message and leaves the loop with false.
                    if (_objSP.CALLAZA_p_IsError)
                    {
                        CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(_objSP.CALLAZA_p_ErrorMsg);
                        break;
                    }
                    if (_objSP.CALLAZA_p_ResultTable.Rows.Count > 0)
                    {
                        _drData = _objSP.CALLAZA_p_ResultTable.Rows[0];
                        // A non-zero CALLAZA_LogErrCode in the first row means the procedure could
                        // not give a number. A localized message is shown and false is returned.
                        if (_drData["CALLAZA_LogErrCode"].ToString() != "0")
                        {
                            callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_GetNextFileNameDB_02");
                            CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);
                            break;
                        }
                        else
                        {
                            _sDBVal = _objSP.CALLAZA_p_ResultTable.Rows[0]["VAL"].ToString();
                        }

                        // A number wider than the allowed width is rejected, not cut. With a width
                        // of 4, VAL "12345" fails, while "7" becomes "0007".
                        if (_sDBVal.Length > callaza_a_iLength)
                        {
                            callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_GetNextFileNameDB_01");
                            CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);
                            break;
                        }
                        _sNewFileName = _sBaseFileName + _sDBVal.PadLeft(callaza_a_iLength, '0');

                        // If that file already exists, the loop calls the procedure again with the
                        // same parameters.
                        if (CALLAZA_m_IsFileExisting(callaza_a_sPathOut + _sNewFileName, callaza_a_sExt))
                        {
                            continue;
                        }
                        a_sFileName = _sNewFileName;
                        _bReturnValue = true;
                        break;
                    }
                }
            }
            catch (Exception eex)
            {
                // Exceptions go to the caller, which handles them in its own catch.
                throw eex;
            }
            finally
            {
                _objSP = null;
            }
            return _bReturnValue;
        }

        /// <summary>
        /// Set up ChooseFromList for an item.
        /// </summary>
        /// <param name="callaza_a_sboForm">SBO Form, the ChooseFromList should be set up for.</param>
        /// <param name="callaza_a_sItemUID">UID of item, the CFL should be attached to.</param>
        /// <param name="callaza_a_sCFLUID">CFL ID</param>
        /// <param name="callaza_a_sObjectType">Type of object, CFL should be filled with</param>
        /// <param name="callaza_a_sAlias">Alias of the column to be added for search</param>
        /// <param name="callaza_a_sboOperation">Operation for the column</param>
        /// <param name="callaza_a_sCondVal">Value of condition</param>
        /// <returns></returns>        
        public ChooseFromList CALLAZA_m_ReSetCFL_Item(Form callaza_a_sboForm, string callaza_a_sItemUID, string callaza_a_sCFLUID, string callaza_a_sObjectType, string callaza_a_sAlias, BoConditionOperation callaza_a_sboOperation, string callaza_a_sCondVal)
        {
            // Finds the form's ChooseFromList by UID or creates it, sets a single condition on the
            // given alias, and binds the list to an EditText item. The returned list is the one
            // now attached.
            ChooseFromList _sboCFL = null;
            Conditions _sboconds;
            Condition _sbocond;

            // Creation parameters are prepared up front but used only when no list with this UID
            // exists yet. New lists allow single selection only.
            ChooseFromListCreationParams _sboCFLCreationParams = (SAPbouiCOM.ChooseFromListCreationParams)CALLAZA_p_SboApplication.CreateObject(BoCreatableObjectType.cot_ChooseFromListCreationParams);
            _sboCFLCreationParams.MultiSelection = false;

            ChooseFromListCollection _sbocfls = callaza_a_sboForm.ChooseFromLists;

            try
            {
                if (_sbocfls.Count > 0)
                {
                    // Scans all lists on the form. If several share the UID, the last one found is
                    // used.
                    foreach (ChooseFromList _sBoCFLTemp in _sbocfls)
                    {
                        if (_sBoCFLTemp.UniqueID == callaza_a_sCFLUID)
                        {
                            _sboCFL = _sBoCFLTemp;
                        }
                    }
                }
                if (_sboCFL != null)
                {
                    // Add a single condition to the Conditions object
                    _sboconds = _sboCFL.GetConditions();
                    // An existing list is reused with its first condition, so it must already hold
                    // at least one condition or Item(0) fails.
                    _sbocond = _sboconds.Item(0);
                }
                else
                {
                    // Create the ChooseFromList
                    _sboCFLCreationParams.ObjectType = callaza_a_sObjectType;
                    _sboCFLCreationParams.UniqueID = callaza_a_sCFLUID;
                    _sboCFL = _sbocfls.Add(_sboCFLCreationParams);

                    _sboconds = _sboCFL.GetConditions();
                    _sbocond = _sboconds.Add();
                }
                _sbocond.Alias = callaza_a_sAlias;
                // With co_NONE no compare value is set, leaving only the alias on the condition.
                if (callaza_a_sboOperation != BoConditionOperation.co_NONE)
                {
                    _sbocond.Operation = callaza_a_sboOperation;
                    _sbocond.CondVal = callaza_a_sCondVal;
                }
                else
                {
                    _sbocond.Operation = BoConditionOperation.co_NONE;
                }
                // The condition is applied only when SetConditions is called.
                _sboCFL.SetConditions(_sboconds);
                // Adding the CFL to the Item:                    
                SAPbouiCOM.EditText _sboEditText = (SAPbouiCOM.EditText)callaza_a_sboForm.Items.Item(callaza_a_sItemUID).Specific;
                _sboEditText.ChooseFromListUID = callaza_a_sCFLUID;
                _sboEditText.ChooseFromListAlias = callaza_a_sAlias;
            }
            catch (Exception eex)
            {
                throw eex;
            }
            return _sboCFL;
        }

        /// <summary>
        ///   Funtion cleans the string.
        ///   '&', '<', '>', ' "	and '	are replaced by ' '
        /// </summary>
        /// <param name="a_sInput">String</param>
        /// <returns>String</returns>        
        public string CALLAZA_m_OcistiRetazecPreXML(string a_sInput)
        {
            // Replaces &, <, >, ' and " each with one space, so the length stays the same and
            // later character cuts hold. For example, "A&B <x>" becomes "A B  x ". A null input
            // makes Replace throw, so the callers in this class prepend "" when building SQL.
            string _sOutput = a_sInput;
            try
            {
                _sOutput = _sOutput.Replace("&", " ");
                _sOutput = _sOutput.Replace("<", " ");
                _sOutput = _sOutput.Replace(">", " ");
                _sOutput = _sOutput.Replace("'", " ");
                _sOutput = _sOutput.Replace("\"", " ");
            }
            catch (Exception eex)
            {
                throw eex;
            }
            return _sOutput;
        }

        /// <summary>
        ///   Funtion cleans the string.
        ///   ' is replaced by ''  
        /// </summary>
        /// <param name="a_sInput">String</param>
        /// <returns>String</returns>        
        public string CALLAZA_m_OcistiRetazecPreSQL(string a_sInput)
        {
            string _sOutput = a_sInput;
            try
            {
                // Doubles each single quote so the value can sit inside a quoted SQL literal, for
                // example it's becomes it''s.
                _sOutput = _sOutput.Replace("'", "''");
            }
            catch (Exception eex)
            {
                throw eex;
            }
            return _sOutput;
        }

        /// <summary>
        /// Fills all DataBound columns of callaza_a_sboMatrix from callaza_a_dtData.
        /// Matrix is not refreshed.
        /// </summary>
        /// <param name="callaza_a_sboForm">Matrix owner</param>
        /// <param name="callaza_a_sboMatrix">Target Matrix</param>
        /// <param name="callaza_a_dtData">Data</param>
        /// <param name="a_bNumerate">Numerate indiceator</param>        
        public void CALLAZA_m_FillMatrixFromDataTable(Form callaza_a_sboForm, ref SAPbouiCOM.Matrix callaza_a_sboMatrix, ref DataTable callaza_a_dtData, bool a_bNumerate)
        {
            Columns _sboCols = null;
            UserDataSources _sboUDSs = null;
            UserDataSource _sboUDS = null;
            ArrayList _alCols = new ArrayList();
            ArrayList _alUDSs = new ArrayList();
            ArrayList _alColAlias = new ArrayList();
            try
            {
                // The culture is set before any value is written through the user data sources.
                CALLAZA_p_AddOn.CALLAZA_m_SetCultureInfoUS();
                // The matrix is cleared first, so an empty or null table leaves it with no rows.
                callaza_a_sboMatrix.Clear();
                if (callaza_a_dtData != null && callaza_a_dtData.Rows.Count > 0)
                {
                    // adding rows to the matrix
                    callaza_a_sboMatrix.AddRow(callaza_a_dtData.Rows.Count, -1);
                    //
                    _sboUDSs = callaza_a_sboForm.DataSources.UserDataSources;
                    _sboCols = callaza_a_sboMatrix.Columns;
                    // Only data-bound columns whose alias also names a DataTable column take part.
                    // The form user data source with that same alias is kept in parallel lists, so
                    // the same index finds the column, its alias and its source.
                    foreach (SAPbouiCOM.Column _sboCol in _sboCols)
                    {
                        if (_sboCol.DataBind.DataBound)
                        {
                            string _sColUID = _sboCol.DataBind.Alias;
                            if (callaza_a_dtData.Columns.Contains(_sColUID))
                            {
                                _sboUDS = _sboUDSs.Item(_sColUID);

                                _alCols.Add(_sboCol);
                                _alColAlias.Add(_sColUID);
                                _alUDSs.Add(_sboUDS);
                            }
                        }
                    }

                    int iIndex = 0;
                    foreach (DataRow drData in callaza_a_dtData.Rows)
                    {
                        iIndex++;
                        // GetLineData loads line iIndex into the bound data sources, the values
                        // are set there, and SetLineData writes them back to that line.
                        callaza_a_sboMatrix.GetLineData(iIndex);
                        foreach (SAPbouiCOM.Column sboCol in _alCols)
                        {
                            int iColIndex = _alCols.IndexOf(sboCol);
                            _sboUDS = (SAPbouiCOM.UserDataSource)_alUDSs[iColIndex];
                            // With numbering on, a column titled "#" gets the one-based line
                            // number instead of table data.
                            if (a_bNumerate && sboCol.Title == "#")
                            {
                                _sboUDS.ValueEx = iIndex.ToString();
                            }
                            else
                            {
                                if (drData[_alColAlias[iColIndex].ToString()].ToString() != "")
                                {
                                    _sboUDS.ValueEx = drData[_alColAlias[iColIndex].ToString()].ToString();
                                }
                                else
                                {
                                    // Empty cells are written as empty text.
                                    _sboUDS.ValueEx = "";
                                }
                            }
                        }
                        callaza_a_sboMatrix.SetLineData(iIndex);
                    }
                }
                // Single-row selection is set even when no rows were added.
                callaza_a_sboMatrix.SelectionMode = BoMatrixSelect.ms_Single;
            }
            catch (Exception eex)
            {
                throw eex;
            }
            finally
            {
                // The COM wrappers held here are released and the lists dropped before a forced
                // collection.
                if (_sboCols != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(_sboCols)) System.Runtime.InteropServices.Marshal.ReleaseComObject(_sboCols);
                    _sboCols = null;
                }
                if (_sboUDS != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(_sboUDS)) System.Runtime.InteropServices.Marshal.ReleaseComObject(_sboUDS);
                    _sboUDS = null;
                }
                if (_sboUDSs != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(_sboUDSs)) System.Runtime.InteropServices.Marshal.ReleaseComObject(_sboUDSs);
                    _sboUDSs = null;
                }
                _alCols = null;
                _alUDSs = null;
                _alColAlias = null;
                GC.Collect();
            }
        }

        /// <summary>
        /// Fills callaza_a_dtData from all DataBound columns to callaza_a_sboMatrix.
        /// </summary>
        /// /// <param name="callaza_a_sboForm">Matrix owner</param>
        /// <param name="callaza_a_sboMatrix">Source Matrix</param>
        /// <param name="callaza_a_dtData">Data</param>
        /// <param name="a_bNumerate">Numerate indiceator</param>        
        public void CALLAZA_m_FillDataTableFromMatrix(Form callaza_a_sboForm, ref SAPbouiCOM.Matrix callaza_a_sboMatrix, ref DataTable callaza_a_dtData, bool a_bNumerate)
        {
            Columns _sboCols = null;
            UserDataSources _sboUDSs = null;
            UserDataSource _sboUDS = null;
            ArrayList _alCols = new ArrayList();
            ArrayList _alUDSs = new ArrayList();
            ArrayList _alColAlias = new ArrayList();
            try
            {
                CALLAZA_p_AddOn.CALLAZA_m_SetCultureInfoUS();
                // The table's rows are cleared first, and its columns define which matrix columns
                // are read.
                callaza_a_dtData.Clear();
                int _iRowCount = callaza_a_sboMatrix.RowCount;
                if (_iRowCount > 0)
                {
                    _sboUDSs = callaza_a_sboForm.DataSources.UserDataSources;
                    _sboCols = callaza_a_sboMatrix.Columns;
                    foreach (SAPbouiCOM.Column _sboCol in _sboCols)
                    {
                        if (_sboCol.DataBind.DataBound)
                        {
                            string _sColUID = _sboCol.DataBind.Alias;
                            if (callaza_a_dtData.Columns.Contains(_sColUID))
                            {
                                _sboUDS = _sboUDSs.Item(_sColUID);

                                _alCols.Add(_sboCol);
                                _alColAlias.Add(_sColUID);
                                _alUDSs.Add(_sboUDS);
                            }
                        }
                    }

                    for (int iIndex = 1; iIndex <= _iRowCount; iIndex++)
                    {
                        // Loads line iIndex into the data sources before reading them. Lines run
                        // from 1 to RowCount.
                        callaza_a_sboMatrix.GetLineData(iIndex);
                        DataRow drData = callaza_a_dtData.NewRow();
                        foreach (SAPbouiCOM.Column sboCol in _alCols)
                        {
                            int iColIndex = _alCols.IndexOf(sboCol);
                            _sboUDS = (SAPbouiCOM.UserDataSource)_alUDSs[iColIndex];
                            // With numbering on, the "#" column is skipped, so its value never
                            // enters the table.
                            if (a_bNumerate && sboCol.Title == "#")
                            {
                                continue;
                            }
                            // Empty text is stored as DBNull and other text is assigned as is. The
                            // table then converts it to the column's type.
                            if (_sboUDS.ValueEx != "")
                            {
                                drData[_alColAlias[iColIndex].ToString()] = _sboUDS.ValueEx;
                            }
                            else
                            {
                                drData[_alColAlias[iColIndex].ToString()] = DBNull.Value;
                            }
                        }
                        callaza_a_dtData.Rows.Add(drData);
                    }
                }

            }
            catch (Exception eex)
            {
                throw eex;
            }
            finally
            {
                if (_sboCols != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(_sboCols)) System.Runtime.InteropServices.Marshal.ReleaseComObject(_sboCols);
                    _sboCols = null;
                }
                if (_sboUDS != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(_sboUDS)) System.Runtime.InteropServices.Marshal.ReleaseComObject(_sboUDS);
                    _sboUDS = null;
                }
                if (_sboUDSs != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(_sboUDSs)) System.Runtime.InteropServices.Marshal.ReleaseComObject(_sboUDSs);
                    _sboUDSs = null;
                }
                _alCols = null;
                _alUDSs = null;
                _alColAlias = null;
                GC.Collect();
            }
        }

        /// <summary>
        /// Funtion returns pure ISO currency code from any OADM.ReservedField2 code.
        /// OADM requires ALIAS CALLAZA_BZ_CC in ReservedField2
        /// </summary>        
        public string CALLAZA_m_GetISOCurrCod(string a_sKey, out string a_sErrMsg)
        {
            string _sReturnVal = "";
            a_sErrMsg = "";
            try
            {
                // The key is quote-doubled and spliced into the lookup template, and the first
                // value of the result is returned.
                string _sSQLComm = callaza_i_sSelecISOCurrCod.Replace("callaza_parameter1", CALLAZA_m_OcistiRetazecPreSQL("" + a_sKey));
                _sReturnVal = CALLAZA_m_GetFirstValueFromRecord(_sSQLComm);
                // An empty result yields an empty code plus a localized message in a_sErrMsg.
                // Exceptions also come back as a message instead of being thrown.
                if (_sReturnVal == "")
                {
                    a_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_GetISOCurrCod_01");
                }
            }
            catch (Exception eex)
            {
                a_sErrMsg = eex.Message;
            }
            return _sReturnVal;
        }

        /// <summary>
        /// Read the user settings
        /// </summary>
        public void m_GetAddOnSettings()
        {
            try
            {
                // Keeps the first settings row in _drNastavenia. If the table has no rows or the
                // call fails, the exception is swallowed and the field keeps its previous value.
                _drNastavenia = CALLAZA_m_GetNastavenia().Rows[0];
            }
            catch
            {
            }
        }


        /// <summary>
        /// Check if there are SBO user columns defined for the given table. Columns numbers separate by commas ('AHOJ_1, AHOJ_2')
        /// </summary>
        /// <param name="a_sTable">Table name (ObjectType, eg. 'JDT1')</param>
        /// <param name="a_sColumns">Comma-separated Alias column names without dash ('TABLE_NAME-')</param>
        /// <returns></returns>
        public int m_ExistsUserColumns(string a_sTable, string a_sColumns)
        {
            int _iReturnValue = 0;
            try
            {
                // Counts the CUFD user-field definitions of the table whose alias is in the given
                // list. The caller compares the count with the number of aliases it passed.
                string _sSQLComm = "SELECT COUNT(*) FROM \"CUFD\" WHERE \"TableID\"='callaza_parameter(table)' AND \"AliasID\" IN (callaza_parameter(column))";
                _sSQLComm = _sSQLComm.Replace("callaza_parameter(table)", CALLAZA_m_OcistiRetazecPreSQL("" + a_sTable));
                // The column list is inserted unchanged, so each alias must already be quoted and
                // comma-separated, as in "'A','B'".
                _sSQLComm = _sSQLComm.Replace("callaza_parameter(column)", a_sColumns);

                _iReturnValue = CALLAZA_m_ParseInt(CALLAZA_m_GetFirstValueFromRecord(_sSQLComm));
            }
            catch (Exception eex)
            {
                throw eex;
            }

            return _iReturnValue;
        }
        #region Private
        /// <summary>
        /// Returns the four remittance lines of a payment row, read from the first result row of
        /// the Citi query for that row's id.
        /// </summary>
        private ArrayList m_GetZlozenka(DataRow a_drPlatby)
        {
            ArrayList _alReturnValue = new ArrayList();
            DataTable _dtData = null;
            try
            {
                // Without an id column the list comes back empty. Callers that index entries 0 to
                // 3 need the id column to be present.
                if (a_drPlatby.Table.Columns.Contains("id"))
                {
                    string _sSQL;
                    // The id value is inserted into the query text without quoting or escaping.
                    _sSQL = callaza_i_sSelectCiti_01.Replace("callaza_parameter(id)", a_drPlatby["id"].ToString());

                    _dtData = CALLAZA_m_GetDataTable(_sSQL, true);
                    if (_dtData != null && _dtData.Rows.Count > 0)
                    {
                        for (int iCounter = 0; iCounter < 4; iCounter++)
                        {
                            // Each of the first four result columns is cut to 35 characters and
                            // trimmed. For example, "Invoice 12" stays as is, while a 40-character
                            // text keeps its first 35 characters.
                            _alReturnValue.Add(_dtData.Rows[0][iCounter].ToString().PadRight(35, ' ').Substring(0, 35).Trim());
                        }
                    }
                    else
                    {
                        // No result row still gives four empty entries, so callers can index 0 to
                        // 3.
                        for (int iCounter = 0; iCounter < 4; iCounter++)
                        {
                            _alReturnValue.Add("");
                        }
                    }
                }
            }
            catch (Exception eex)
            {
                throw eex;
            }
            finally
            {
                // The query table is released whether or not a row was found.
                CALLAZA_m_ReleaseDataTable(_dtData);
            }
            return _alReturnValue;
        }

        #endregion

        #region Protected


        #endregion

        #region Private


        #endregion

        #endregion
    }
}

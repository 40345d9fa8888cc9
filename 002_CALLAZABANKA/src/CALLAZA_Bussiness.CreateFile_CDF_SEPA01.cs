/*
 * Builds bank payment files from the payment rows that a SQL query returns for a given series. One
 * method writes a text file with one line per payment: quoted, comma-separated fields, and
 * sub-lines inside a field joined by character 27. The other assembles an ISO 20022
 * pain.001.001.03 XML credit-transfer message with one payment block per due date. Both run the
 * same payment query with the series and grouping flag substituted, then stop if it returns an ERR
 * row. They then reserve the next file name in the database, write the file and mark it read-only.
 * On an exception they delete any partial file and run the series delete statement.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using CALLAZA.Base;
using TorneVoCOM;
using SAPbouiCOM;
using System.Data;
using System.Collections;
using DataTable = System.Data.DataTable;

namespace CALLAZA.BANKA
{
    public partial class CALLAZA_Bussiness : CALLAZA.Base.Bussiness.CALLAZA_Bussiness
    {
        #region "Type1:"

        /// <summary>
        /// Writes the text payment file for one series and returns true only after the file is
        /// closed and marked read-only. The reserved path comes back in the out parameter. That
        /// parameter is also filled on failure once a writer was opened, so callers must check the
        /// return value and not the path.
        /// </summary>
        private bool CALLAZA_m_CreateFile_CDF_Z(string callaza_a_sStrOut
                                   , string callaza_a_sPathOut
                                   , string callaza_a_sFileName
                                   , string callaza_a_sExt
                                   , int callaza_a_iLength
                                   , string callaza_a_sPayMethCod
                                   , bool callaza_a_bGroupPayments
                                   , string callaza_a_sSeries
                                   , out string callaza_a_sOutputFile)
        {
            bool bRes = false;
            callaza_a_sOutputFile = "";
            StreamWriter swFile = null;

            string sSql;
            string sVal;
            string sFileData;

            string sQuote;
            string sSeparator;
            string sEndLine;

            int iCounter;
            Hashtable callaza_l_htBP;
            Hashtable callaza_l_htMyBank;
            Hashtable hBPBankData;

            // Fields are wrapped in double quotes and separated by commas. Character code 27
            // separates sub-lines inside one quoted field, such as the four address lines, so a
            // field never contains a real line break.
            sQuote = "\"";
            sSeparator = ",";
            sEndLine = "" + Convert.ToChar(27);

            iCounter = 0;

            string sErr;
            DataTable rec = new DataTable();

            try
            {
                // The two branches differ only in the value written for the Grouped placeholder, 1
                // or 0.
                if (callaza_a_bGroupPayments)
                {
                    sSql = callaza_i_sSelectPLPR_01;
                    // Single quotes in the series are doubled so the value stays inside its SQL
                    // string literal, and a null series becomes an empty string.
                    sSql = sSql.Replace("callaza_parameter(Series)", (callaza_a_sSeries ?? "").Replace("'", "''"));
                    sSql = sSql.Replace("callaza_parameter(Grouped)", "1");
                    rec = CALLAZA_m_GetDataTable(sSql);
                }
                else
                {
                    sSql = callaza_i_sSelectPLPR_01;
                    sSql = sSql.Replace("callaza_parameter(Series)", (callaza_a_sSeries ?? "").Replace("'", "''"));
                    sSql = sSql.Replace("callaza_parameter(Grouped)", "0");
                    rec = CALLAZA_m_GetDataTable(sSql);
                }
                // The query reports errors as a table with exactly one row and one column named
                // ERR. Its value is a message key, not payment data.
                if (rec != null
                    && rec.Rows.Count == 1
                    && rec.Columns.Count == 1
                    && rec.Columns[0].ColumnName == "ERR")
                {
                    sErr = rec.Rows[0][0].ToString();
                    // The key is turned into localized text, and every %par1% marker in that text
                    // becomes a line break.
                    this.callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_SP", sErr);
                    this.callaza_i_sErrMsg = this.callaza_i_sErrMsg.Replace("%par1%", Environment.NewLine);
                    CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg, 1, "OK", "", "");
                    // Returns false before any file name is reserved or file is created, so the
                    // catch block's cleanup is not needed here.
                    return bRes;
                }
                // The next free file name is written back into callaza_a_sFileName through the out
                // argument, and every later path uses that reserved name. On false the method
                // returns without creating a file.
                if (!this.CALLAZA_m_GetNextFileNameDB(callaza_a_sStrOut, callaza_a_sPathOut, callaza_a_sFileName, callaza_a_sExt, callaza_a_iLength, callaza_a_sSeries, out callaza_a_sFileName))
                {
                    return bRes;
                }

                // Takes the trailing callaza_a_iLength characters of the reserved name. Substring
                // throws if the name is shorter, and the catch block below handles that.
                sVal = callaza_a_sFileName.Substring(callaza_a_sFileName.Length - callaza_a_iLength);

                // The false argument overwrites any existing file. Encoding.ASCII writes any
                // non-ASCII character, such as an accented letter in a name, as '?'.
                swFile = new StreamWriter(callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt, false, Encoding.ASCII);
                callaza_a_sOutputFile = callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt;
                callaza_l_htMyBank = CALLAZA_m_GetMyBankInfo(callaza_a_sPayMethCod, false);

                // Each payment row becomes one output line with a fixed field order. Counterparty
                // and bank details are fetched again for every row, even when rows share a
                // CardCode.
                foreach (DataRow oRws in rec.Rows)
                {
                    iCounter++;
                    callaza_l_htBP = CALLAZA_m_GetBPInfo(oRws["CardCode"].ToString());
                    hBPBankData = CALLAZA_m_GetBPBankInfo(oRws);
                    sFileData = "";
                    // PadRight followed by Substring(0, n) and Trim caps a value at n characters
                    // without throwing on short input. For example, "ABC" pads to 20 and trims
                    // back to "ABC", while a 25-character name keeps its first 20.
                    sVal = oRws["CardName"].ToString().PadRight(20, ' ').Substring(0, 20).Trim();
                    sFileData += sQuote + sVal + sQuote + sSeparator;

                    // The counterparty block has four sub-lines (name, street, city, country
                    // code), each capped at 35 characters. Only the first three are followed by
                    // the separator.
                    sVal = "" + callaza_l_htBP["name"].ToString().PadRight(35, ' ').Substring(0, 35).Trim() + sEndLine;
                    sVal += "" + callaza_l_htBP["street"].ToString().PadRight(35, ' ').Substring(0, 35).Trim() + sEndLine;
                    sVal += "" + callaza_l_htBP["city"].ToString().PadRight(35, ' ').Substring(0, 35).Trim() + sEndLine;
                    sVal += "" + callaza_l_htBP["countrycode"].ToString().PadRight(35, ' ').Substring(0, 35).Trim();
                    sFileData += sQuote + sVal + sQuote + sSeparator;

                    // Spaces are removed from the IBAN before it is capped at 34 characters, so
                    // "SK31 1200 ..." becomes one unbroken string.
                    sVal = oRws["IBAN"].ToString().Replace(" ", "").PadRight(34, ' ').Substring(0, 34).Trim();
                    sFileData += sQuote + sVal + sQuote + sSeparator;

                    sVal = "" + hBPBankData["name"].ToString().PadRight(35, ' ').Substring(0, 35).Trim() + sEndLine;
                    sVal += "" + hBPBankData["street"].ToString().PadRight(35, ' ').Substring(0, 35).Trim() + sEndLine;
                    sVal += "" + hBPBankData["city"].ToString().PadRight(35, ' ').Substring(0, 35).Trim() + sEndLine;
                    sVal += "" + hBPBankData["countrycode"].ToString().PadRight(35, ' ').Substring(0, 35).Trim();
                    sFileData += sQuote + sVal + sQuote + sSeparator;

                    // The bank's SWIFT code is capped at 11 characters.
                    sVal = "" + hBPBankData["swift"].ToString().PadRight(11, ' ').Substring(0, 11).Trim();
                    sFileData += sQuote + sVal + sQuote + sSeparator;

                    // The currency is cut or padded to exactly 3 characters and not trimmed, so a
                    // 2-character value gets a trailing space.
                    sVal = oRws["DocCur"].ToString().PadRight(3, ' ').Substring(0, 3);
                    sFileData += sQuote + sVal + sQuote + sSeparator;

                    // The amount is formatted with 2 decimals and the dot is turned into a comma,
                    // so "1234.50" is written as "1234,50". The quotes keep that comma from
                    // splitting the field.
                    sVal = CALLAZA_m_TransformNumberToString(CALLAZA_m_ParseDecimal(oRws["Amount"].ToString()), 2).Replace(".", ",");
                    sFileData += sQuote + sVal + sQuote + sSeparator;

                    // ConsSym is left-padded with zeros to 4 characters, then characters 1 to 3
                    // are taken. "308" becomes "0308" and then "308", "12" becomes "012", and
                    // "1234" becomes "234". An empty ConsSym falls back to "120", and this field
                    // is written without quotes.
                    if (oRws["ConsSym"].ToString() != "")
                    {
                        sVal = oRws["ConsSym"].ToString().PadLeft(4, '0').Substring(1, 3);

                    }
                    else
                    {
                        sVal = "120";
                    }
                    sFileData += sVal + sSeparator;

                    //kod zeme
                    sVal = hBPBankData["countrycode"].ToString().PadRight(35, ' ').Substring(0, 35).Trim();
                    sFileData += sVal + sSeparator;

                    // Charge codes OUR, BEN and SHA map to 1, 2 and 3. Any other value leaves the
                    // field empty but keeps its separator, so later columns do not shift.
                    switch (oRws["Charges"].ToString())
                    {
                        case "OUR":
                            sVal = "1";
                            break;
                        case "BEN":
                            sVal = "2";
                            break;
                        case "SHA":
                            sVal = "3";
                            break;
                        default:
                            sVal = "";
                            break;
                    }

                    sFileData += sVal + sSeparator;

                    //Typ prevodu
                    sVal = "1";
                    sFileData += sVal + sSeparator;

                    // ucet majitela
                    sVal = callaza_l_htMyBank["account"].ToString();
                    sFileData += sQuote + sVal + sQuote + sSeparator;

                    // The remittance block has three sub-lines: ID, VS and SS, each capped at 35
                    // characters. VS uses Avizo when it is non-empty and otherwise VarSym. Unlike
                    // the address blocks, this block also ends with the separator after its last
                    // line.
                    sVal = "" + ("ID: " + callaza_l_htBP["id"]).PadRight(35, ' ').Substring(0, 35).Trim() + sEndLine;

                    if (oRws["Avizo"].ToString() != "")
                    {
                        sVal += "" + ("VS: " + oRws["Avizo"]).PadRight(35, ' ').Substring(0, 35).Trim() + sEndLine;
                    }
                    else
                    {
                        sVal += "" + ("VS: " + oRws["VarSym"]).PadRight(35, ' ').Substring(0, 35).Trim() + sEndLine;
                    }

                    sVal += "" + ("SS: " + oRws["SpecSym"]).PadRight(35, ' ').Substring(0, 35).Trim() + sEndLine;
                    sVal = sVal ?? "";

                    sFileData += sQuote + sVal + sQuote + sSeparator;

                    // The due date is converted with "." as separator and written unquoted.
                    sVal = CALLAZA_m_Date1To2(oRws["DueDate"].ToString(), ".", false);
                    sFileData += sVal + sSeparator;

                    // Four empty quoted fields keep the column positions of the following remark
                    // field fixed.
                    sVal = "";
                    sFileData += sQuote + sVal + sQuote + sSeparator;

                    sVal = "";
                    sFileData += sQuote + sVal + sQuote + sSeparator;

                    sVal = "";
                    sFileData += sQuote + sVal + sQuote + sSeparator;

                    sVal = "";
                    sFileData += sQuote + sVal + sQuote + sSeparator;

                    // The remark is written in full with no length cap.
                    sVal = oRws["Pozn"].ToString();
                    sFileData += sQuote + sVal + sQuote + sSeparator;

                    sVal = "";
                    // The last field has no trailing comma. WriteLine then ends the record with
                    // the platform line break.
                    sFileData += sQuote + sVal + sQuote;

                    swFile.WriteLine(sFileData);
                }
                swFile.Flush();
                swFile.Close();

                // The file is closed before it is marked read-only. Once marked, the same path
                // cannot be opened again for overwriting without clearing the attribute.
                File.SetAttributes(callaza_a_sOutputFile, FileAttributes.ReadOnly | FileAttributes.Archive);
                bRes = true;
            }
            catch (Exception ex)
            {
                // Closes the writer before deleting, because the open stream would block
                // File.Delete. Cleanup errors are swallowed so the original exception message is
                // the one shown.
                if (swFile != null)
                {
                    try
                    {
                        swFile.Close();
                        // The path is rebuilt from the reserved name, which callaza_a_sFileName
                        // holds once CALLAZA_m_GetNextFileNameDB has succeeded.
                        callaza_a_sOutputFile = callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt;
                        File.Delete(callaza_a_sOutputFile);
                    }
                    catch
                    {

                    }
                }

                try
                {
                    // Runs the series delete statement with the same quote doubling, and ignores
                    // any failure. An empty series skips it, while a null series passes the check
                    // and is substituted as empty text.
                    if (callaza_a_sSeries != "")
                    {
                        sSql = callaza_i_sSelectDeleteBABO1.Replace("callaza_parameter", (callaza_a_sSeries ?? "").Replace("'", "''"));
                        CALLAZA_m_ExecSQLCommand(sSql);
                    }

                }
                catch (Exception)
                {

                }

                // Shows the exception text to the user. bRes stays false.
                CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");
            }

            return bRes;
        }

        /// <summary>
        /// Writes the pain.001.001.03 XML payment order for one series and returns true after the
        /// file is saved and marked read-only. The XML is built as strings, parsed into a DOM and
        /// only written to disk at the end. Before that point no file exists, so a failure during
        /// assembly leaves nothing to delete.
        /// </summary>
        public bool CALLAZA_m_CreateFile_SEPA01(string callaza_a_sStrOut
                                   , string callaza_a_sPathOut
                                   , string callaza_a_sFileName
                                   , string callaza_a_sExt
                                   , int callaza_a_iLength
                                   , string callaza_a_sPayMethCod
                                   , bool callaza_a_bGroupPayments
                                   , string callaza_a_sSeries
                                   , out string callaza_a_sOutputFile)
        {
            bool bRes = false;
            callaza_a_sOutputFile = "";
            XmlTextWriter xtwFile = null;


            // One row per due date. Each row becomes one PmtInf block, and payments are matched to
            // it by their DueDate text.
            DataTable dtDueDateGroups = null;
            DataTable dtPayments = null;
            string sSql;
            string sVal;
            string sFileNum;
            string callaza_l_sDueDate = "";

            int iCounter;
            int iPaymCounter;


            decimal callaza_l_dCtrlSum;

            Hashtable callaza_l_htBP;
            Hashtable callaza_l_htMyBank;
            Hashtable hBPBankData;

            int iMaxSUMLength;
            int iMaxStringLength;
            string sQuote;
            string sEndToEndId;
            string sNodeData;

            sQuote = "\"";
            iMaxSUMLength = 70;
            iMaxStringLength = 35;

            string sSepaAddressName;
            string sSepaAddressAdrLine1;
            string sSepaAddressAdrLine2;
            string sSepaAddressAdrLine3;
            string sSepaAddressCtry;
            string sSepaDateTime;
            string sIdPrefix;

            string sErr;


            XmlDocument xmlDoc;
            XmlElement rootNode;
            XmlDocumentFragment docGlobalArea;
            XmlDocumentFragment docGroupArea;
            XmlDocumentFragment docPaymentInfArea;
            string docGroupAreaData;
            string docBankTranceInfoData;

            try
            {
                iCounter = 0;
                sVal = "";

                // The same payment query as the text format, with the grouping flag substituted
                // inline.
                sSql = callaza_i_sSelectPLPR_01;
                sSql = sSql.Replace("callaza_parameter(Series)", (callaza_a_sSeries ?? "").Replace("'", "''"));
                sSql = sSql.Replace("callaza_parameter(Grouped)", callaza_a_bGroupPayments ? "1" : "0");
                dtPayments = CALLAZA_m_GetDataTable(sSql);

                sSql = callaza_i_sSelectSepa_01;
                sSql = sSql.Replace("callaza_parameter(Series)", (callaza_a_sSeries ?? "").Replace("'", "''"));
                dtDueDateGroups = CALLAZA_m_GetDataTable(sSql);

                // The control sum comes from its own query, not from adding up the payment rows,
                // so the two queries must agree for CtrlSum to match the transactions.
                sSql = callaza_i_sSelectSepa_02;
                sSql = sSql.Replace("callaza_parameter(Series)", (callaza_a_sSeries ?? "").Replace("'", "''"));
                callaza_l_dCtrlSum = CALLAZA_m_ParseDecimal(CALLAZA_m_GetFirstValueFromRecord(sSql));

                // The ERR check runs only after all three queries have executed.
                if (dtPayments != null
                    && dtPayments.Rows.Count == 1
                    && dtPayments.Columns.Count == 1
                    && dtPayments.Columns[0].ColumnName == "ERR")
                {
                    sErr = dtPayments.Rows[0][0].ToString();
                    this.callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_SP", sErr);
                    this.callaza_i_sErrMsg = this.callaza_i_sErrMsg.Replace("%par1%", Environment.NewLine);
                    CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg, 1, "OK", "", "");
                    return bRes;
                }

                if (!this.CALLAZA_m_GetNextFileNameDB(callaza_a_sStrOut, callaza_a_sPathOut, callaza_a_sFileName, callaza_a_sExt, callaza_a_iLength, callaza_a_sSeries, out callaza_a_sFileName))
                {
                    return bRes;
                }
                // The trailing callaza_a_iLength characters of the reserved name form the file
                // number used in every identifier. Substring throws if the name is shorter.
                sFileNum = callaza_a_sFileName.Substring(callaza_a_sFileName.Length - callaza_a_iLength);
                callaza_a_sOutputFile = callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt;
                callaza_l_htMyBank = CALLAZA_m_GetMyBankInfo(callaza_a_sPayMethCod, false);

                sQuote = "\"";
                iMaxSUMLength = 70;
                iMaxStringLength = 35;
                // The company name is cleaned for XML, re-encoded, and capped at 70 characters.
                CALLAZA_m_GetAdminInfo("CompanyName", ref sVal);
                sSepaAddressName = CALLAZA_m_PrekodujRetazec(CALLAZA_m_OcistiRetazecPreXML(sVal), "", false);
                sSepaAddressName = sSepaAddressName.PadRight(iMaxSUMLength, ' ').Substring(0, iMaxSUMLength).Trim();// '//na 70 je to orezene
                CALLAZA_m_GetCompanyAddresses(out sSepaAddressAdrLine1, out sSepaAddressAdrLine2, out sSepaAddressAdrLine3, true);
                sSepaAddressAdrLine1 = CALLAZA_m_PrekodujRetazec(CALLAZA_m_OcistiRetazecPreXML(sSepaAddressAdrLine1).PadRight(iMaxStringLength, ' ').Substring(0, iMaxStringLength).Trim(), "", false);
                sSepaAddressAdrLine2 = CALLAZA_m_PrekodujRetazec(CALLAZA_m_OcistiRetazecPreXML(sSepaAddressAdrLine2).PadRight(iMaxStringLength, ' ').Substring(0, iMaxStringLength).Trim(), "", false);
                // The country value is used exactly as returned from the admin data.
                CALLAZA_m_GetAdminInfo("Country", ref sVal);
                sSepaAddressCtry = sVal;

                // The local time without a zone offset is used both as CreDtTm and as the
                // identifier prefix.
                sSepaDateTime = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
                sIdPrefix = DateTime.Now.ToString("yyyyMMdd-HHmmss") + "-" + sFileNum;

                xmlDoc = new XmlDocument();
                // A skeleton Document element declares the pain.001.001.03 namespace and schema
                // location. The generated content is placed inside it later.
                sNodeData = "<?xml version='1.0' encoding='UTF-8'?>";
                sNodeData += "<Document xmlns='urn:iso:std:iso:20022:tech:xsd:pain.001.001.03' xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xsi:schemaLocation='urn:iso:std:iso:20022:tech:xsd:pain.001.001.03 pain.001.001.03.xsd'>";
                sNodeData += "</Document>";

                xmlDoc.LoadXml(sNodeData);
                rootNode = xmlDoc.DocumentElement;

                docGlobalArea = xmlDoc.CreateDocumentFragment();

                docGroupArea = xmlDoc.CreateDocumentFragment();
                sNodeData = "<GrpHdr>";
                // The message id is "MS-", the prefix, "-", the add-on version number and the
                // letter N.
                sNodeData = sNodeData + "<MsgId>" + "MS-" + sIdPrefix + "-" + _sAddonVersionNum + "N" + "</MsgId>";
                sNodeData = sNodeData + "<CreDtTm>" + sSepaDateTime + "</CreDtTm>";
                // NbOfTxs counts every row of dtPayments. That includes rows whose DueDate matches
                // no group row and so produces no CdtTrfTxInf.
                sNodeData = sNodeData + "<NbOfTxs>" + dtPayments.Rows.Count.ToString() + "</NbOfTxs>";
                sNodeData = sNodeData + "<CtrlSum>" + CALLAZA_m_TransformNumberToString(callaza_l_dCtrlSum, 2) + "</CtrlSum>";
                //'/rg-debtor
                sNodeData += "<InitgPty>";
                sNodeData = sNodeData + "<Nm>" + sSepaAddressName + "</Nm>";
                // PstlAdr is written only when some address line has text. Ctry appears only
                // inside it.
                if (sSepaAddressAdrLine1 + sSepaAddressAdrLine2 + sSepaAddressAdrLine3 != "")
                {
                    sNodeData += "<PstlAdr>";
                    sNodeData = sNodeData + "<Ctry>" + sSepaAddressCtry + "</Ctry>";
                    if (sSepaAddressAdrLine1 != "")
                    {
                        sNodeData = sNodeData + "<AdrLine>" + sSepaAddressAdrLine1 + "</AdrLine>";
                    }
                    if (sSepaAddressAdrLine2 != "")
                    {
                        sNodeData = sNodeData + "<AdrLine>" + sSepaAddressAdrLine2 + "</AdrLine>";
                    }
                    sNodeData += "</PstlAdr>";
                }

                sNodeData += "<Id>";
                sNodeData += "<OrgId>";
                sNodeData += "<Othr>";
                // The additional id number has its spaces removed, is left-padded with zeros, and
                // keeps its first 10 characters. "12 345 678" becomes "0012345678".
                CALLAZA_m_GetAdminInfo("AdditionalIdNumber", ref sVal);
                sVal = sVal.Replace(" ", "").PadLeft(10, '0').Substring(0, 10);
                sNodeData = sNodeData + "<Id>" + sVal + "</Id>";
                sNodeData += "</Othr>";
                sNodeData += "</OrgId>";
                sNodeData += "</Id>";
                sNodeData += "</InitgPty>";
                sNodeData += "</GrpHdr>";
                // Assigning InnerXml parses the text. Malformed markup from any concatenated value
                // throws here and is handled by the catch block.
                docGroupArea.InnerXml = sNodeData;

                docPaymentInfArea = xmlDoc.CreateDocumentFragment();

                docGroupAreaData = "";

                // iCounter numbers the due-date groups from 1. iPaymCounter restarts at 0 for each
                // group.
                foreach (DataRow callaza_l_drGroup in dtDueDateGroups.Rows)
                {
                    docBankTranceInfoData = "";
                    iPaymCounter = 0;
                    iCounter = iCounter + 1;

                    // sVal is reused inside the payment loop, so the due date is kept separately
                    // for later use.
                    sVal = callaza_l_drGroup["DueDate"].ToString();
                    // The group's due date is kept here and is later
                    // turned into ReqdExctnDt.
                    callaza_l_sDueDate = sVal;

                    // '/rg CdtTrfTxInf
                    foreach (DataRow callaza_l_drPayment in dtPayments.Select($"DueDate='{sVal}'"))
                    {
                        iPaymCounter = iPaymCounter + 1;

                        callaza_l_htBP = CALLAZA_m_GetBPInfo(callaza_l_drPayment["CardCode"].ToString());
                        hBPBankData = CALLAZA_m_GetBPBankInfo(callaza_l_drPayment);

                        //'/rg one payment
                        sNodeData = "<CdtTrfTxInf>";
                        //'/rg payment ID
                        sNodeData += "<PmtId>";
                        // Instruction ids look like "IN-<prefix>-2-3" for the third payment of the
                        // second group.
                        sVal = "IN-" + sIdPrefix + "-" + iCounter.ToString() + "-" + iPaymCounter.ToString();
                        sNodeData = sNodeData + "<InstrId>" + sVal + "</InstrId>";
                        sVal = "";
                        // EndToEndId joins /VS, /SS and /KS parts. VS uses Avizo when set and
                        // otherwise VarSym, left-padded with zeros and truncated to 10 characters.
                        // KS is padded to 4. VarSym "123", empty SpecSym and ConsSym "308" give
                        // "/VS0000000123/SS/KS0308".
                        if (callaza_l_drPayment["Avizo"].ToString() != "")
                        {
                            sVal += "/VS" + callaza_l_drPayment["Avizo"].ToString().PadLeft(10, '0').Substring(0, 10);
                        }
                        else
                        {
                            sVal += "/VS" + callaza_l_drPayment["VarSym"].ToString().PadLeft(10, '0').Substring(0, 10);
                        }

                        if (callaza_l_drPayment["SpecSym"].ToString().Trim() != "")
                        {
                            sVal += "/SS" + callaza_l_drPayment["SpecSym"].ToString().PadLeft(10, '0').Substring(0, 10);
                        }
                        else
                        {
                            sVal += "/SS";
                        }

                        if (callaza_l_drPayment["ConsSym"].ToString().Trim() != "")
                        {
                            sVal += "/KS" + callaza_l_drPayment["ConsSym"].ToString().PadLeft(4, '0').Substring(0, 4);
                        }
                        else
                        {
                            sVal += "/KS";
                        }

                        sEndToEndId = sVal;
                        sNodeData = sNodeData + "<EndToEndId>" + sVal + "</EndToEndId>";


                        sNodeData += "</PmtId>";
                        //'/rg payment currency
                        sNodeData += "<Amt>";
                        sVal = callaza_l_drPayment["DocCur"].ToString();
                        // The currency goes into the Ccy attribute. Unlike the text format, it is
                        // neither padded nor cut.
                        sNodeData = sNodeData + "<InstdAmt Ccy=" + sQuote + sVal + sQuote + ">";

                        // The amount keeps the formatter's output as is. The text format changes
                        // the dot to a comma, but this one does not.
                        sVal = CALLAZA_m_TransformNumberToString(CALLAZA_m_ParseDecimal(callaza_l_drPayment["Amount"].ToString()), 2);
                        sNodeData = sNodeData + sVal + "</InstdAmt>";
                        sNodeData += "</Amt>";

                        // The charge code is written unchanged here, while the text format maps it
                        // to a digit.
                        sVal = callaza_l_drPayment["Charges"].ToString();
                        sNodeData = sNodeData + "<ChrgBr>" + sVal + "</ChrgBr>";

                        //'/rg beneficiary's payment bank
                        sNodeData += "<CdtrAgt>";
                        sNodeData += "<FinInstnId>";
                        sVal = hBPBankData["swift"].ToString();
                        sNodeData = sNodeData + "<BIC>" + sVal + "</BIC>";


                        sNodeData += "</FinInstnId>";
                        sNodeData += "</CdtrAgt>";

                        //'/rg beneficiary (creditor)
                        sNodeData += "<Cdtr>";
                        // The creditor name is cleaned for XML, re-encoded and capped at 70
                        // characters.
                        sVal = CALLAZA_m_PrekodujRetazec(CALLAZA_m_OcistiRetazecPreXML(callaza_l_drPayment["CardName"].ToString()).PadRight(iMaxSUMLength, ' ').Substring(0, iMaxSUMLength).Trim(), "", false);
                        sNodeData = sNodeData + "<Nm>" + sVal + "</Nm>";
                        sNodeData += "</Cdtr>";
                        //'/rg beneficiary's account (creditor account)
                        sNodeData += "<CdtrAcct>";
                        sNodeData += "<Id>";
                        // The IBAN has its spaces removed but is not truncated.
                        sVal = callaza_l_drPayment["IBAN"].ToString().Replace(" ", "");
                        sNodeData = sNodeData + "<IBAN>" + sVal + "</IBAN>";
                        sNodeData += "</Id>";
                        sNodeData += "</CdtrAcct>";

                        // RmtInf is added only when the cleaned remark is non-empty.
                        sVal = CALLAZA_m_PrekodujRetazec(CALLAZA_m_OcistiRetazecPreXML(callaza_l_drPayment["Pozn"].ToString()), "", false);
                        if (sVal != "")
                        {
                            sNodeData += "<RmtInf>";
                            sNodeData = sNodeData + "<Ustrd>" + sVal + "</Ustrd>";
                            sNodeData += "</RmtInf>";
                        }

                        //'/rg one payment end
                        sNodeData += "</CdtTrfTxInf>";

                        // The transactions of the current group are gathered first. The group's
                        // payer block is built after the loop and written ahead of them.
                        docBankTranceInfoData += sNodeData;
                    }
                    //'/rg CdtTrfTxInf end

                    sNodeData = "<PmtInf>";
                    // Payment block ids are "PM-<prefix>-<group number>", so every group in one
                    // file gets a distinct id.
                    sVal = "PM-" + sIdPrefix + "-" + iCounter.ToString();
                    sNodeData = sNodeData + "<PmtInfId>" + sVal + "</PmtInfId>";
                    //'/rg Payment Method TRF->wire, Transfer; DD->Direct Debit, CHK->Check;
                    sNodeData += "<PmtMtd>TRF</PmtMtd>";
                    //'/rg bBtchBookg as true can cause problems with parameter DbtrAgt
                    sNodeData += "<BtchBookg>false</BtchBookg>";
                    //'/rg  PmtTpInf optional in schema
                    sNodeData += "<PmtTpInf>";
                    sNodeData += "<InstrPrty>NORM</InstrPrty>";

                    //'/rg  Service Level optional in schema
                    sNodeData += "<SvcLvl>";
                    sNodeData += "<Cd>SEPA</Cd>";
                    sNodeData += "</SvcLvl>";

                    sNodeData += "</PmtTpInf>";
                    //'/rg  due date
                    sVal = CALLAZA_m_DateToSep(callaza_l_sDueDate, "-");
                    sNodeData = sNodeData + "<ReqdExctnDt>" + sVal + "</ReqdExctnDt>";

                    //'/rg payer
                    sNodeData += "<Dbtr>";
                    // The payer name and address repeat the InitgPty values in every payment
                    // block.
                    sNodeData = sNodeData + "<Nm>" + sSepaAddressName + "</Nm>";

                    if (sSepaAddressAdrLine1 + sSepaAddressAdrLine2 + sSepaAddressAdrLine3 != "")
                    {
                        sNodeData += "<PstlAdr>";
                        sNodeData = sNodeData + "<Ctry>" + sSepaAddressCtry + "</Ctry>";
                        if (sSepaAddressAdrLine1 != "")
                        {
                            sNodeData = sNodeData + "<AdrLine>" + sSepaAddressAdrLine1 + "</AdrLine>";
                        }

                        if (sSepaAddressAdrLine2 != "")
                        {
                            sNodeData = sNodeData + "<AdrLine>" + sSepaAddressAdrLine2 + "</AdrLine>";
                        }

                        sNodeData += "</PstlAdr>";
                    }

                    sNodeData += "</Dbtr>";

                    //'/rg sender's payment account = allways our account
                    sNodeData += "<DbtrAcct>";
                    sNodeData += "<Id>";
                    // The own IBAN for the payment method has its spaces removed.
                    sVal = callaza_l_htMyBank["iban"].ToString().Replace(" ", "");
                    sNodeData = sNodeData + "<IBAN>" + sVal + "</IBAN>";
                    sNodeData += "</Id>";
                    sNodeData += "</DbtrAcct>";

                    //'/rg sender's bank

                    sNodeData += "<DbtrAgt>";
                    sNodeData += "<FinInstnId>";
                    sVal = callaza_l_htMyBank["swift"].ToString();
                    sNodeData = sNodeData + "<BIC>" + sVal + "</BIC>";

                    // The own bank name is cleaned for XML and capped at 70 characters.
                    sVal = CALLAZA_m_PrekodujRetazec(CALLAZA_m_OcistiRetazecPreXML(callaza_l_htMyBank["bankname"].ToString()).PadRight(iMaxSUMLength, ' ').Substring(0, iMaxSUMLength).Trim(), "", false);
                    sNodeData = sNodeData + "<Nm>" + sVal + "</Nm>";
                    sNodeData += "</FinInstnId>";
                    sNodeData += "</DbtrAgt>";

                    // The collected CdtTrfTxInf elements follow DbtrAgt, so each block's
                    // transactions come after its payer data.
                    sNodeData += docBankTranceInfoData;

                    //'/rg payment part END
                    sNodeData += "</PmtInf>";
                    docGroupAreaData = docGroupAreaData + sNodeData;
                }

                // All PmtInf blocks are parsed in a single step. A parse error anywhere fails the
                // whole file.
                docPaymentInfArea.InnerXml = docGroupAreaData;

                // The group header must come before the payment blocks inside CstmrCdtTrfInitn.
                sNodeData = "<CstmrCdtTrfInitn>";
                //'/rg header
                sNodeData += docGroupArea.InnerXml;
                //'/rg One bank file
                sNodeData += docPaymentInfArea.InnerXml;
                sNodeData += "</CstmrCdtTrfInitn>";

                docGlobalArea.InnerXml = sNodeData;

                // The fully assembled message becomes the content of the Document root loaded
                // earlier.
                rootNode.InnerXml = docGlobalArea.InnerXml;

                // The file is opened only now, in UTF-8 with indentation. WriteContentTo writes
                // the XML declaration as well as the Document element.
                xtwFile = new XmlTextWriter(callaza_a_sOutputFile, Encoding.UTF8);
                xtwFile.Formatting = Formatting.Indented;
                xmlDoc.WriteContentTo(xtwFile);

                xtwFile.Flush();
                xtwFile.Close();
                // Marking the file read-only happens after Close, because the attribute would
                // otherwise block the writer.
                File.SetAttributes(callaza_a_sOutputFile, FileAttributes.ReadOnly | FileAttributes.Archive);
                bRes = true;
            }
            catch (Exception ex)
            {
                // xtwFile is non-null only if the failure came while or after the file was opened.
                // In that case the partial file is closed and deleted, and cleanup errors are
                // ignored.
                if (xtwFile != null)
                {
                    try
                    {
                        xtwFile.Close();
                        callaza_a_sOutputFile = callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt;
                        File.Delete(callaza_a_sOutputFile);
                    }
                    catch
                    {

                    }
                }
                // The series delete statement runs whenever the series is not empty, wherever the
                // failure happened, and its own errors are swallowed.
                try
                {
                    if (callaza_a_sSeries != "")
                    {
                        sSql = callaza_i_sSelectDeleteBABO1.Replace("callaza_parameter", (callaza_a_sSeries ?? "").Replace("'", "''"));
                        CALLAZA_m_ExecSQLCommand(sSql);
                    }

                }
                catch (Exception)
                {

                }


                CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");
            }
            finally
            {
                // Runs on every exit, including the early returns, so both tables are always
                // released.
                CALLAZA_m_ReleaseDataTable(dtPayments);
                CALLAZA_m_ReleaseDataTable(dtDueDateGroups);
            }

            return bRes;
        }

        #endregion "Type1:"
    }
}

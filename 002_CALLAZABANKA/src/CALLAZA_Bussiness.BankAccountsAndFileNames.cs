/*
 * Imports VAT-payer bank account lists, checks business partners' bank accounts against them, and
 * adds missing accounts to the partners; it also has helpers for bank and partner lookups and for
 * output file names. CALLAZA_m_LoadBankAccountsFilesThread downloads two dated zip archives,
 * unpacks their XSD/XML pairs into the reports directory and then calls
 * CALLAZA_m_LoadBankAccountsThread. That method refills the list tables, runs a bulk verification
 * stored procedure, calls m_DoplnOUD once per card code that has an OUD value, and reports the
 * counts in a message box and an optional numbered log file. Several methods write to the shared
 * callaza_i_sErrMsg field as scratch space, so its value only means something right after the call
 * that set it. _sAKTD is set by m_GetDatumIBAN and read by m_ObuValidation, so validation depends
 * on m_GetDatumIBAN having run first.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Linq;
using SAPbouiCOM;
using TorneVoCOM;
using CALLAZA.Base;
using CALLAZA.Base.DataSupply;
using CALLAZA.Base.StoredProcs;
using CALLAZA.Base.Bussiness;
using DataTable = System.Data.DataTable;

namespace CALLAZA.BANKA
{
    public partial class CALLAZA_Bussiness : CALLAZA.Base.Bussiness.CALLAZA_Bussiness
    {
        #region Class Methods

        /// <summary>
        /// Reads the IBAN and OUD list files that the download step extracted, stores the entries
        /// whose VAT number matches a supplier's LicTradNum, runs the verification procedure, and
        /// adds OUD accounts to the partners. It ends with a summary message that can also be
        /// written to a log. Any exception stops the run and shows a message box with the method
        /// name, and the finally block still closes the log writer.
        /// </summary>
        public void CALLAZA_m_LoadBankAccountsThread()
        {
            // Declared outside the try block so that the finally block can close the log whether
            // the run ends normally or through an exception.
            StreamWriter callaza_l_swhLogger = null;
            try
            {
                string callaza_l_sPathData = CALLAZA_p_AddOn.CALLAZA_p_ReportsDirectoryPath;
                string callaza_l_sNameIBAN = "ds_dph_iban";
                string callaza_l_sNameOUD = "ds_dph_oud";
                DataSet callaza_l_dsRead = null;
                string callaza_l_dDatum = "";
                string callaza_l_sInsert = "";
                string callaza_l_sCardCode = "";
                string callaza_l_sLicTradNum = "";
                string callaza_l_sIBAN = "";
                DataTable callaza_l_dtDodav = null;

                // Supplier rows are the filter for both lists. When this table is empty, both
                // import blocks are skipped, but the verification procedure below still runs.
                callaza_l_dtDodav = CALLAZA_m_GetDataTable(callaza_i_sSelectDodavatelia);
                int callaza_l_iRowsOK = 0;
                int callaza_l_iRowsER = 0;
                int callaza_l_iRowsUD = 0;

                ArrayList callaza_l_alDataInsert = new ArrayList();
                ArrayList callaza_l_alDataNotOk = new ArrayList();
                // Only a file name is chosen here: CALLAZA_m_SetPath appends a three-digit number
                // and ".txt" to the HOBU_ prefix, giving a name like HOBU_007.txt. The file is
                // created only if the user asks for the log.
                string callaza_l_sPathErrButLog = CALLAZA_p_AddOn.CALLAZA_p_ReportsDirectoryPath + "HOBU_";
                callaza_l_sPathErrButLog = CALLAZA_m_SetPath(callaza_l_sPathErrButLog, "txt");

                //IBAN
                callaza_l_dsRead = new DataSet();
                // The schema is loaded before the data so that the tables and column types come
                // from the XSD. If either file is missing, the read throws and the outer catch
                // reports it.
                callaza_l_dsRead.ReadXmlSchema(callaza_l_sPathData + callaza_l_sNameIBAN + ".xsd");
                // Turning constraints off lets rows that break keys defined in the schema load
                // anyway instead of failing the whole read.
                callaza_l_dsRead.EnforceConstraints = false;
                callaza_l_dsRead.ReadXml(callaza_l_sPathData + callaza_l_sNameIBAN + ".xml");
                // A table name that the XSD does not define makes the indexer return null, so the
                // Rows access throws and the outer catch handles it.
                if (callaza_l_dsRead.Tables["ZoznamPlatitDPHIBAN"].Rows.Count > 0 && callaza_l_dsRead.Tables["ITEM"].Rows.Count > 0 && callaza_l_dtDodav.Rows.Count > 0)
                {
                    callaza_l_dDatum = callaza_l_dsRead.Tables["ZoznamPlatitDPHIBAN"].Rows[0]["DatumAktualizacieZoznamu"].ToString();
                    // Reorders the first eight characters of the list date into the yyyyMMdd order
                    // used by SQL. For example, "01234567" becomes "4567" + "23" + "01" =
                    // "45672301". A value shorter than eight characters makes Substring throw.
                    callaza_l_dDatum = callaza_l_dDatum.Substring(4, 4) + callaza_l_dDatum.Substring(2, 2) + callaza_l_dDatum.Substring(0, 2);
                    // The date is written into the shared template field itself rather than into a
                    // local copy, so each insert built below inherits it.
                    callaza_i_sInsertIBAN = callaza_i_sInsertIBAN.Replace("@CALLAZA_DTA", CALLAZA_m_QuoteLiteral(callaza_l_dDatum));
                    // The old rows are deleted only after the new file is known to have a header
                    // and items. An empty file therefore leaves the previous data in place.
                    CALLAZA_m_GetDataSupply(callaza_i_sDeleteIBAN);

                    foreach (DataRow callaza_l_drRead in callaza_l_dsRead.Tables["ITEM"].Rows)
                    {
                        callaza_l_sCardCode = callaza_l_drRead["IC_DPH"].ToString();
                        // Items with an empty IC_DPH are skipped. The value is quoted with doubled
                        // apostrophes because DataTable.Select uses the same literal syntax.
                        // Duplicate items each produce their own insert.
                        if (callaza_l_sCardCode != "" && callaza_l_dtDodav.Select("LicTradNum='" + CALLAZA_m_QuoteLiteral(callaza_l_sCardCode) + "'").GetLength(0) > 0)
                        {
                            // Every placeholder gets a value with its apostrophes doubled. None of
                            // the placeholder names is a prefix of another, so the order of the
                            // replacements does not matter.
                            callaza_l_sInsert = callaza_i_sInsertIBAN.Replace("@CALLAZA_ICDPH", CALLAZA_m_QuoteLiteral(callaza_l_sCardCode));
                            callaza_l_sInsert = callaza_l_sInsert.Replace("@CALLAZA_ICO", CALLAZA_m_QuoteLiteral(callaza_l_drRead["ICO"].ToString()));
                            callaza_l_sInsert = callaza_l_sInsert.Replace("@CALLAZA_IBAN", CALLAZA_m_QuoteLiteral(callaza_l_drRead["IBAN"].ToString()));
                            callaza_l_sInsert = callaza_l_sInsert.Replace("@CALLAZA_NAZS", CALLAZA_m_QuoteLiteral(callaza_l_drRead["NAZOV_SUBJEKTU"].ToString()));
                            CALLAZA_m_GetDataSupply(callaza_l_sInsert);
                        }
                    }
                }

                //OUD
                callaza_l_dsRead = null;
                // The second list is read into a new DataSet because its schema defines different
                // tables from the first.
                callaza_l_dsRead = new DataSet();
                callaza_l_dsRead.ReadXmlSchema(callaza_l_sPathData + callaza_l_sNameOUD + ".xsd");
                callaza_l_dsRead.EnforceConstraints = false;
                callaza_l_dsRead.ReadXml(callaza_l_sPathData + callaza_l_sNameOUD + ".xml");
                if (callaza_l_dsRead.Tables["ZoznamPlatitDPHsOUD"].Rows.Count > 0 && callaza_l_dsRead.Tables["ITEM"].Rows.Count > 0 && callaza_l_dtDodav.Rows.Count > 0)
                {
                    callaza_l_dDatum = callaza_l_dsRead.Tables["ZoznamPlatitDPHsOUD"].Rows[0]["DatumAktualizacieZoznamu"].ToString();
                    callaza_l_dDatum = callaza_l_dDatum.Substring(4, 4) + callaza_l_dDatum.Substring(2, 2) + callaza_l_dDatum.Substring(0, 2);
                    // Same in-place date substitution as for the IBAN list, here into the OUD
                    // insert template.
                    callaza_i_sInsertOUD = callaza_i_sInsertOUD.Replace("@CALLAZA_DTA", CALLAZA_m_QuoteLiteral(callaza_l_dDatum));
                    CALLAZA_m_GetDataSupply(callaza_i_sDeleteOUD);

                    foreach (DataRow callaza_l_drRead in callaza_l_dsRead.Tables["ITEM"].Rows)
                    {
                        callaza_l_sCardCode = callaza_l_drRead["IC_DPH"].ToString();
                        if (callaza_l_sCardCode != "" && callaza_l_dtDodav.Select("LicTradNum='" + CALLAZA_m_QuoteLiteral(callaza_l_sCardCode) + "'").GetLength(0) > 0)
                        {
                            callaza_l_sInsert = callaza_i_sInsertOUD.Replace("@CALLAZA_ICDPH", CALLAZA_m_QuoteLiteral(callaza_l_sCardCode));
                            callaza_l_sInsert = callaza_l_sInsert.Replace("@CALLAZA_ICO", CALLAZA_m_QuoteLiteral(callaza_l_drRead["ICO"].ToString()));
                            callaza_l_sInsert = callaza_l_sInsert.Replace("@CALLAZA_IBAN", CALLAZA_m_QuoteLiteral(callaza_l_drRead["IBAN"].ToString()));
                            callaza_l_sInsert = callaza_l_sInsert.Replace("@CALLAZA_NAZS", CALLAZA_m_QuoteLiteral(callaza_l_drRead["NAZOV_SUBJEKTU"].ToString()));
                            CALLAZA_m_GetDataSupply(callaza_l_sInsert);
                        }
                    }
                }
                callaza_l_dsRead.Dispose();

                #region SK8180
                ArrayList callaza_l_alParams = new ArrayList();
                // The procedure is called with an empty parameter list. Its result table supplies
                // CardCode, LicTradNum, IBAN, CALLAZA_OVER and OUD for every row used below.
                CALLAZA_ResultSP result = CALLAZA_m_RunStoredProcedure("sp_CALLAZA_AB_BulkVerifyBankAccounts", callaza_l_alParams, false);
                if (!result.CALLAZA_p_IsError)
                {
                    if (result.CALLAZA_p_ResultTable.Rows.Count > 0)
                    {
                        foreach (DataRow callaza_l_row in result.CALLAZA_p_ResultTable.Rows)
                        {
                            callaza_l_sCardCode = callaza_l_row["CardCode"].ToString();
                            callaza_l_sLicTradNum = callaza_l_row["LicTradNum"].ToString();
                            callaza_l_sIBAN = callaza_l_row["IBAN"].ToString();
                            // Only the exact value "Y" counts as verified. Any other value,
                            // including an empty one, counts as an error row.
                            if (callaza_l_row["CALLAZA_OVER"].ToString() == "Y")
                            {
                                callaza_l_iRowsOK++;
                                // Fixed-width log line: the card code is padded to 15 characters
                                // and the VAT number to 32, separated by tabs. PadRight never
                                // truncates, so a longer value pushes the following columns right.
                                callaza_l_alDataInsert.Add(callaza_l_sCardCode.PadRight(15, ' ') + "\t" + callaza_l_sLicTradNum.PadRight(32, ' ') + "\t" + callaza_l_sIBAN);
                            }
                            else
                            {
                                callaza_l_iRowsER++;
                                // Error lines also pad the IBAN to 34 characters and add the OUD
                                // value in a fourth column.
                                callaza_l_alDataNotOk.Add(callaza_l_sCardCode.PadRight(15, ' ') + "\t" + callaza_l_sLicTradNum.PadRight(32, ' ') + "\t" + callaza_l_sIBAN.PadRight(34, ' ') + "\t" + callaza_l_row["OUD"].ToString());
                            }
                        }

                        #region Doplñ OUD úèty do SAP
                        // Keeps only the rows that carry a non-empty OUD value. If there are none,
                        // no partner is changed.
                        var callaza_l_adrOUDs = result.CALLAZA_p_ResultTable.Select("OUD<>''");
                        if (callaza_l_adrOUDs.Length > 0)
                        {
                            // OUD accounts are added only when this check returns true. Otherwise
                            // the message it returns is shown and no partner is touched.
                            if (m_VerifyBankSK8180(out callaza_i_sErrMsg))
                            {
                                // Distinct uses the boxed values' Equals, which for strings
                                // compares by value. Each card code is therefore processed once,
                                // however many result rows it has.
                                foreach (var callaza_l_cc in callaza_l_adrOUDs.AsEnumerable().Select(row => row["CardCode"]).Distinct())
                                {
                                    // Re-selects every row for the card code, not only the OUD
                                    // rows, and passes the OUD value of the first of them in
                                    // result-table order.
                                    callaza_l_adrOUDs = result.CALLAZA_p_ResultTable.Select("CardCode='" + callaza_l_cc.ToString() + "'");
                                    // The counter goes up only when m_DoplnOUD adds a new bank
                                    // line. Its error text goes into callaza_i_sErrMsg, which the
                                    // summary below overwrites, so individual failures are not
                                    // shown.
                                    m_DoplnOUD(callaza_l_adrOUDs[0]["CardCode"].ToString(), callaza_l_adrOUDs[0]["OUD"].ToString(), ref callaza_l_iRowsUD, out callaza_i_sErrMsg);
                                }
                            }
                            else
                            {
                                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);
                            }
                        }
                        #endregion
                    }
                }
                else
                {
                    // After a procedure error the method still builds the summary below from the
                    // result object.
                    CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(result.CALLAZA_p_ErrorDescription);
                }
                #endregion

                // The summary template receives the total row count (%par1%), the verified count
                // (%par2%), the error count (%par3%), a line break (%par4%) and the number of
                // added OUD accounts (%par5%).
                string callaza_l_sErrSpr = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(CALLAZA_p_AddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_LoadBankAccounts_02");
                // The second text is the question that asks whether to write the log. It is joined
                // after the summary further down.
                callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(CALLAZA_p_AddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_LoadBankAccounts_03");
                callaza_l_sErrSpr = callaza_l_sErrSpr.Replace("%par1%", result.CALLAZA_p_ResultTable.Rows.Count.ToString());
                callaza_l_sErrSpr = callaza_l_sErrSpr.Replace("%par2%", callaza_l_iRowsOK.ToString());
                callaza_l_sErrSpr = callaza_l_sErrSpr.Replace("%par3%", callaza_l_iRowsER.ToString());
                callaza_l_sErrSpr = callaza_l_sErrSpr.Replace("%par4%", "\r\n");
                callaza_l_sErrSpr = callaza_l_sErrSpr.Replace("%par5%", callaza_l_iRowsUD.ToString());
                callaza_l_sErrSpr += "\r\n";

                callaza_i_sErrMsg = callaza_l_sErrSpr + callaza_i_sErrMsg;
                // The summary's own %par4% was already replaced by a line break, so only the
                // question text's %par4% is left to receive the log path.
                callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par4%", callaza_l_sPathErrButLog);

                // Button 1 is the first button passed, the Yes text, and only that answer writes
                // the log.
                if (CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 2, CALLAZA_p_MessageYes, CALLAZA_p_MessageNo) == 1) //ANO - zapíš Log
                {
                    // StreamWriter creates the file, or overwrites it if CALLAZA_m_SetPath
                    // returned a name that already exists.
                    callaza_l_swhLogger = new StreamWriter(callaza_l_sPathErrButLog);
                    callaza_l_swhLogger.WriteLine(callaza_l_sErrSpr);
                    callaza_l_swhLogger.WriteLine(CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(CALLAZA_p_AddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_LoadBankAccounts_07"));
                    callaza_l_swhLogger.WriteLine();
                    // A section header is written only when its section has lines. A blank
                    // separator line is written only when both sections are present.
                    if (callaza_l_alDataInsert.Count > 0)
                        callaza_l_swhLogger.WriteLine(CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(CALLAZA_p_AddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_LoadBankAccounts_04"));
                    for (int x = 0; x < callaza_l_alDataInsert.Count; x++)
                    {
                        callaza_l_swhLogger.WriteLine(callaza_l_alDataInsert[x].ToString());
                    }
                    if (callaza_l_alDataNotOk.Count > 0)
                    {
                        if (callaza_l_alDataInsert.Count > 0)
                            callaza_l_swhLogger.WriteLine();
                        callaza_l_swhLogger.WriteLine(CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(CALLAZA_p_AddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_LoadBankAccounts_05"));
                    }
                    for (int x = 0; x < callaza_l_alDataNotOk.Count; x++)
                    {
                        callaza_l_swhLogger.WriteLine(callaza_l_alDataNotOk[x].ToString());
                    }

                    // A failure to start Notepad is ignored, because the log has already been
                    // written by this point.
                    try
                    { System.Diagnostics.Process.Start("notepad.exe", "\"" + callaza_l_sPathErrButLog + "\""); }
                    catch { }
                }
            }
            catch (Exception Ex)
            {
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sFormName + ".CALLAZA_m_LoadBankAccounts :: " + Ex.Message);
                // The return does not skip the finally block, so the writer is still closed.
                return;
            }
            finally
            {
                // The writer is null when the user declined the log or when an exception came
                // before it was created. Close flushes the buffered lines to disk.
                if (callaza_l_swhLogger != null)
                {
                    callaza_l_swhLogger.Close();
                    callaza_l_swhLogger.Dispose();
                }
            }
        }

        /// <summary>
        /// Makes a value usable inside a single-quoted SQL or DataTable.Select literal by doubling
        /// apostrophes, so "a'b" becomes "a''b". Null becomes an empty string.
        /// </summary>
        private static string CALLAZA_m_QuoteLiteral(string callaza_a_sValue)
        {
            return (callaza_a_sValue ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Picks a numbered file name, prefix + three digits + "." + extension, from a rolling set
        /// of numbers and deletes old files along the way. It scans 000 to 100 for the first free
        /// number. For example, if 000 to 006 exist, it returns …007. If every name from 000 to 100
        /// exists, the loop ends at 101 and the existing 100 name is returned unchanged.
        /// </summary>
        private string CALLAZA_m_SetPath(string callaza_a_sFile, string callaza_a_sFTOutput)
        {
            string callaza_l_sReturn = null;

            try
            {
                string callaza_l_sExt = "" + "." + Convert.ToString(callaza_a_sFTOutput) + "";
                string callaza_l_sFileName = "";
                int callaza_l_iI = 0;

                callaza_l_iI = 0;
                for (; callaza_l_iI <= 100; callaza_l_iI++)
                {
                    if (callaza_l_iI < 100)
                    {
                        if (callaza_l_iI < 10)
                        {
                            // Pads the counter to three digits, so 7 becomes "007", 42 becomes
                            // "042", and 100 stays "100".
                            callaza_l_sFileName = callaza_a_sFile + "00" + Convert.ToString(callaza_l_iI) + "" + callaza_l_sExt;
                        }
                        else
                        {
                            callaza_l_sFileName = callaza_a_sFile + "0" + Convert.ToString(callaza_l_iI) + "" + callaza_l_sExt;
                        }
                    }
                    else
                    {
                        callaza_l_sFileName = callaza_a_sFile + Convert.ToString(callaza_l_iI) + "" + callaza_l_sExt;
                    }
                    if (!System.IO.File.Exists(callaza_l_sFileName))
                    {
                        // Any free number except 50 is used at once. Reaching 50 also clears 091
                        // to 100, so that numbers 91 and up are free again when the scan gets that
                        // far.
                        if (callaza_l_iI != 50)
                        {
                            break;
                        }
                        string callaza_l_sMyFileName = "";
                        for (int x = 91; x <= 100; x++)
                        {
                            if (x < 100)
                            {
                                callaza_l_sMyFileName = callaza_a_sFile + "0" + Convert.ToString(x) + "" + callaza_l_sExt;
                            }
                            else
                            {
                                callaza_l_sMyFileName = callaza_a_sFile + Convert.ToString(x) + "" + callaza_l_sExt;
                            }
                            if (System.IO.File.Exists(callaza_l_sMyFileName))
                            {
                                System.IO.File.Delete(callaza_l_sMyFileName);
                            }
                        }
                        break;
                    }
                }
                // Number 100 was the first free name, meaning 000 to 099 were all taken. The lower
                // block is cleared and numbering restarts at 000, while 091 to 099 stay until the
                // next pass reaches 050.
                if (callaza_l_iI == 100)
                {
                    callaza_l_iI = 0;
                    for (; callaza_l_iI <= 90; callaza_l_iI++)
                    {
                        if (callaza_l_iI < 10)
                        {
                            callaza_l_sFileName = callaza_a_sFile + "00" + Convert.ToString(callaza_l_iI) + "" + callaza_l_sExt;
                        }
                        else
                        {
                            callaza_l_sFileName = callaza_a_sFile + "0" + Convert.ToString(callaza_l_iI) + "" + callaza_l_sExt;
                        }
                        if (System.IO.File.Exists(callaza_l_sFileName))
                        {
                            System.IO.File.Delete(callaza_l_sFileName);
                        }
                    }
                    callaza_l_sFileName = callaza_a_sFile + "000" + callaza_l_sExt;
                }
                callaza_l_sReturn = callaza_l_sFileName;

            }
            catch (System.Exception)
            {
                // Rethrows with the original stack trace. The try/catch adds no handling of its
                // own.
                throw;
            }
            return callaza_l_sReturn;
        }

        /// <summary>
        /// Makes sure the card code has a bank line for the given account with country SK and bank
        /// code 8180. An existing line is only flagged through the update template. Otherwise a new
        /// line is added through the DI API BusinessPartners object and the counter is increased.
        /// Returns true when the update or the add succeeds. A card code that GetByKey cannot find
        /// returns false with an empty message.
        /// </summary>
        public bool m_DoplnOUD(string a_sCardCode, string a_sIBAN, ref int a_iInsert, out string a_sErrMsg)
        {
            bool bUD = false;
            a_sErrMsg = "";
            try
            {
                // Apostrophes are doubled because both values are spliced into single-quoted SQL
                // literals. Null becomes an empty string.
                string callaza_l_sCardCodeSql = (a_sCardCode ?? "").Replace("'", "''");
                string callaza_l_sIBANSql = (a_sIBAN ?? "").Replace("'", "''");
                // The N prefix makes the card code a Unicode literal. The query counts matching
                // OCRB rows for this partner, country, bank code and IBAN.
                string callaza_l_sQuery = "SELECT COUNT(1) FROM OCRB WHERE \"CardCode\"=N'callaza_parameter(CardCode)' AND \"Country\"='SK' AND \"BankCode\"='8180' AND IBAN='callaza_parameter(IBAN)'";
                callaza_l_sQuery = callaza_l_sQuery.Replace("callaza_parameter(CardCode)", callaza_l_sCardCodeSql).Replace("callaza_parameter(IBAN)", callaza_l_sIBANSql);
                // Only the exact text "0" means no row exists. Any other returned value takes the
                // update branch.
                if (CALLAZA_m_GetFirstValueFromRecord(callaza_l_sQuery) != "0")
                {
                    callaza_l_sQuery = callaza_i_sUpdateOVBU.Replace("callaza_parameter(CardCode)", callaza_l_sCardCodeSql);
                    // The update template gets the IBAN with its quotes included, while the card
                    // code placeholder is expected to be quoted by the template itself.
                    callaza_l_sQuery = callaza_l_sQuery.Replace("callaza_parameter(IBAN)", "'" + callaza_l_sIBANSql + "'");
                    callaza_l_sQuery = callaza_l_sQuery.Replace("callaza_parameter(OVER)", "Y");
                    callaza_l_sQuery = callaza_l_sQuery.Replace("callaza_parameter(TYPU)", "OUD");
                    // The SQL error text arrives in the shared field and is copied to the out
                    // parameter so that the caller receives it.
                    if (CALLAZA_m_ExecSQLCommand(callaza_l_sQuery, out callaza_i_sErrMsg))
                    {
                        bUD = true;
                    }
                    else
                    {
                        a_sErrMsg = callaza_i_sErrMsg;
                    }
                }
                else
                {
                    var callaza_l_oBP = (BusinessPartners)CALLAZA_p_SboCompany.GetBusinessObject(BoObjectTypes.oBusinessPartners);
                    if ((callaza_l_oBP.GetByKey(a_sCardCode)))
                    {
                        // The new bank line is added before its fields are set. Update below saves
                        // the partner together with all of its bank lines.
                        callaza_l_oBP.BPBankAccounts.Add();
                        callaza_l_oBP.BPBankAccounts.BankCode = "8180";
                        callaza_l_oBP.BPBankAccounts.Country = "SK";
                        callaza_l_oBP.BPBankAccounts.BICSwiftCode = "SPSRSKBAXXX";
                        callaza_l_oBP.BPBankAccounts.AccountNo = a_sIBAN;
                        callaza_l_oBP.BPBankAccounts.IBAN = a_sIBAN;
                        // Stamps the date and time of the addition and the same flags that the
                        // update branch writes, so added and updated lines look the same.
                        callaza_l_oBP.BPBankAccounts.UserFields.Fields.Item("U_CALLAZA_DOV").Value = System.DateTime.Now;
                        callaza_l_oBP.BPBankAccounts.UserFields.Fields.Item("U_CALLAZA_OVER").Value = "Y";
                        callaza_l_oBP.BPBankAccounts.UserFields.Fields.Item("U_CALLAZA_TYPU").Value = "OUD";
                        // Update returns 0 on success. Any other code is replaced by
                        // GetLastError's code and description, and the description is added to a
                        // localized prefix.
                        int callaza_l_iRet = callaza_l_oBP.Update();
                        if (callaza_l_iRet == 0)
                        {
                            a_iInsert = a_iInsert + 1;
                            bUD = true;
                        }
                        else
                        {
                            CALLAZA_p_SboCompany.GetLastError(out callaza_l_iRet, out callaza_i_sErrMsg);
                            a_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "m_DoplnOUD_01") + "\r\n" + callaza_i_sErrMsg;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions become the out message, and the method returns false.
                a_sErrMsg = ex.Message;
            }
            return bUD;
        }

        /// <summary>
        /// Downloads the IBAN and OUD zip archives from the address stored in the settings row, at
        /// most once per calendar day. It then replaces the extracted XML/XSD files and runs the
        /// import on the same thread. With an empty address and no archive for today, extraction
        /// throws and the message box reports it.
        /// </summary>
        public void CALLAZA_m_LoadBankAccountsFilesThread()
        {
            try
            {
                string callaza_l_sPathData = CALLAZA_p_AddOn.CALLAZA_p_ReportsDirectoryPath;
                string callaza_l_sDomain = _drNastavenia["U_WELRILIO_OBUDL"].ToString().Trim();
                string callaza_l_sNameIBAN = "ds_dph_iban";
                string callaza_l_sNameOUD = "ds_dph_oud";
                // The yyyyMMdd suffix names each archive by day, so an archive already downloaded
                // today is reused instead of fetched again.
                string callaza_l_sDay = System.DateTime.Now.ToString("yyyyMMdd");

                // These settings are process-wide in ServicePointManager, so they also apply to
                // every other web request the add-on makes afterwards.
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                WebClient callaza_l_wcDownload = new WebClient();
                
                if (callaza_l_sDomain != "" && !File.Exists(callaza_l_sPathData + callaza_l_sNameIBAN + callaza_l_sDay + ".zip"))
                {
                    // The URL is the setting followed directly by the file name, so the stored
                    // address must end with "/".
                    callaza_l_wcDownload.DownloadFile(callaza_l_sDomain + callaza_l_sNameIBAN + ".zip", callaza_l_sPathData + callaza_l_sNameIBAN + callaza_l_sDay + ".zip");
                }
                if (callaza_l_sDomain != "" && !File.Exists(callaza_l_sPathData + callaza_l_sNameOUD + callaza_l_sDay + ".zip"))
                {
                    callaza_l_wcDownload.DownloadFile(callaza_l_sDomain + callaza_l_sNameOUD + ".zip", callaza_l_sPathData + callaza_l_sNameOUD + callaza_l_sDay + ".zip");
                }
                callaza_l_wcDownload.Dispose();

                // ZipFile.ExtractToDirectory throws if a file it extracts already exists, so the
                // previous XML/XSD files are deleted first.
                if (File.Exists(callaza_l_sPathData + callaza_l_sNameIBAN + ".xml"))
                    File.Delete(callaza_l_sPathData + callaza_l_sNameIBAN + ".xml");
                if (File.Exists(callaza_l_sPathData + callaza_l_sNameIBAN + ".xsd"))
                    File.Delete(callaza_l_sPathData + callaza_l_sNameIBAN + ".xsd");
                if (File.Exists(callaza_l_sPathData + callaza_l_sNameOUD + ".xml"))
                    File.Delete(callaza_l_sPathData + callaza_l_sNameOUD + ".xml");
                if (File.Exists(callaza_l_sPathData + callaza_l_sNameOUD + ".xsd"))
                    File.Delete(callaza_l_sPathData + callaza_l_sNameOUD + ".xsd");

                ZipFile.ExtractToDirectory(callaza_l_sPathData + callaza_l_sNameIBAN + callaza_l_sDay + ".zip", callaza_l_sPathData);
                ZipFile.ExtractToDirectory(callaza_l_sPathData + callaza_l_sNameOUD + callaza_l_sDay + ".zip", callaza_l_sPathData);
                // Runs only after both archives were extracted without an exception.
                CALLAZA_m_LoadBankAccountsThread();
            }
            catch (System.Exception ex)
            {
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sFormName + ".CALLAZA_m_LoadBankAccountsFilesThread :: " + ex.Message);
            }
        }

        /// <summary>
        /// Returns the date of the stored IBAN list as dd.MM.yyyy, or an empty string when none is
        /// recorded or the localization is not SK. It also loads _sAKTD for m_ObuValidation. When
        /// the list is missing or older than today, it warns at most once per day and records the
        /// day in the parameter table.
        /// </summary>
        public string m_GetDatumIBAN()
        {
            string dDatumIBAN = "";
            if (CALLAZA_p_AddOn.CALLAZA_p_CLCReq == "SK")
            {
                _sAKTD = CALLAZA_m_GetNastaveniaMain("U_CALLAZA_AKTD");
                // Formatting today as yyyyMMdd and converting it back leaves a date with no time
                // part, so the comparison below works on whole days.
                System.DateTime callaza_l_dDatum = CALLAZA_m_ConvertDateSqlToDateTime(System.DateTime.Now.ToString("yyyyMMdd"));
                string callaza_l_sMes = "";
                
                dDatumIBAN = CALLAZA_m_GetFirstValueFromRecord(_sSelectDatumIBAN);
                if (dDatumIBAN == "")
                {
                    callaza_l_sMes = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "m_GetDatumIBAN_01");
                }
                else
                {
                    System.DateTime callaza_l_dDatumIBAN = CALLAZA_m_ConvertDateSqlToDateTime(dDatumIBAN);
                    // Only a strictly earlier date warns. A list dated today counts as current.
                    if (callaza_l_dDatumIBAN < callaza_l_dDatum)
                    {
                        callaza_l_sMes = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "m_GetDatumIBAN_02");
                    }
                    dDatumIBAN = callaza_l_dDatumIBAN.ToString("dd.MM.yyyy");
                }
                if (callaza_l_sMes != "")
                {
                    callaza_l_sMes = callaza_l_sMes.Replace("%par1%", dDatumIBAN).Replace("%par2%", "\r\n");
                    string callaza_l_sChck = m_GetParamTable("OBUPP", "DatumIBAN"); //1.upozornenie (pri zaistení OUD z denného stavu)
                    // The && is evaluated before the ||. The warning shows when nothing is stored
                    // yet, or when an eight-character value differs from today. A stored value of
                    // any other length suppresses the warning.
                    if (callaza_l_sChck == "" || callaza_l_sChck.Length == 8 && callaza_l_sChck != System.DateTime.Now.ToString("yyyyMMdd"))
                    {
                        CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_l_sMes);
                        // Recording today keeps the warning from repeating on later calls the same
                        // day.
                        m_SetParamTable("OBUPP", "DatumIBAN", callaza_l_dDatum.ToString("yyyyMMdd"));
                    }
                }
            }
            return dDatumIBAN;
        }

        /// <summary>
        /// Returns a localized warning when the validation query reports the IBAN as not valid for
        /// the card code, and sets a_bColor. An empty IBAN, an empty code, or any result other than
        /// 0 returns an empty string. The flag is only ever set to true, so the caller has to
        /// initialise it.
        /// </summary>
        public string m_ObuValidation(string a_sKod, string a_sIBAN, string a_sDatumIBAN, ref bool a_bColor)
        {
            string callaza_l_sMessage = "";
            try
            {
                if (a_sIBAN != "")
                {
                    // Stays -1 when no code is given, which leads to the default branch and no
                    // message.
                    int callaza_l_iIBAN = -1; //koncové ID IBAN
                    
                    if (a_sKod != "")
                    {
                        string callaza_l_sSelect = _sSelectValidIBAN.Replace("callaza_parameter(CardCode)", a_sKod);
                        callaza_l_sSelect = callaza_l_sSelect.Replace("callaza_parameter(IBAN)", a_sIBAN);
                        // _sAKTD holds whatever m_GetDatumIBAN last loaded.
                        callaza_l_sSelect = callaza_l_sSelect.Replace("callaza_parameter(AKTD)", _sAKTD);
                        callaza_l_iIBAN = CALLAZA_m_ParseInt(CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSelect));
                    }

                    switch (callaza_l_iIBAN)
                    {
                        // IBAN nie je platný
                        case 0:
                            // The message shows the list date that the caller passes, which is
                            // normally the value returned by m_GetDatumIBAN.
                            callaza_l_sMessage = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "m_ObuValidation_01");
                            callaza_l_sMessage = callaza_l_sMessage.Replace("%par1%", a_sDatumIBAN);
                            a_bColor = true;
                            break;

                        //IBAN je platný
                        case 1:
                            break;
                        
                        //nepodarilo sa overi IBAN z neznámeho dôvodu
                        default:
                            break;
                    }
                }

                
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return callaza_l_sMessage;
        }

        /// <summary>
        /// Returns the text before the first '-' after trimming. For example, "19-123456" gives
        /// "19". Without a dash, or with a dash at position 0 such as "-123", the prefix is empty.
        /// Null input ends in the catch block, which shows a message box and returns "".
        /// </summary>
        private string CALLAZA_m_GetPrefixOnlyFromAccount(string callaza_a_sPrefixAndAccount)
        {
            string callaza_l_sReturn = "";

            try
            {
                callaza_a_sPrefixAndAccount = callaza_a_sPrefixAndAccount.Trim();
                int callaza_l_iPosi = callaza_a_sPrefixAndAccount.IndexOf("-");

                if (callaza_l_iPosi > 0)
                {
                    callaza_l_sReturn = callaza_a_sPrefixAndAccount.Substring(0, callaza_l_iPosi);
                }
                else
                {
                    callaza_l_sReturn = "";
                }

                callaza_l_sReturn = callaza_l_sReturn.Trim();
            }
            catch (Exception err)
            {
                CALLAZA_p_SboApplication.MessageBox(err.Message);
            }
            return callaza_l_sReturn;
        }

        /// <summary>
        /// Returns the text after the first '-' after trimming. For example, "19-123456" gives
        /// "123456", and "-123" gives "123", because a dash at position 0 still counts here, unlike
        /// in the prefix helper. Without a dash, the whole trimmed value is returned.
        /// </summary>
        private string CALLAZA_m_GetAccountOnlyFromAccount(string callaza_a_sPrefixAndAccount)
        {

            string callaza_l_sReturn = "";

            try
            {
                callaza_a_sPrefixAndAccount = callaza_a_sPrefixAndAccount.Trim();
                int callaza_l_iPosi = callaza_a_sPrefixAndAccount.IndexOf("-");

                if (callaza_l_iPosi > -1)
                {
                    callaza_l_sReturn = callaza_a_sPrefixAndAccount.Substring(callaza_l_iPosi + 1);
                }
                else
                {
                    callaza_l_sReturn = callaza_a_sPrefixAndAccount;
                }

                callaza_l_sReturn = callaza_l_sReturn.Trim();
            }
            catch (Exception err)
            {
                CALLAZA_p_SboApplication.MessageBox(err.Message);
            }
            return callaza_l_sReturn;
        }

        /// <summary>
        /// Every key is pre-filled with "", so callers can read any key even when no row or an
        /// error comes back. Only the first row is used. Values are stored as the raw column
        /// objects, which can be DBNull. The one exception is the mode-2 account, which is stored
        /// as a normalised string.
        /// </summary>
        private Hashtable CALLAZA_m_GetMyBankInfo(string callaza_a_sPayMethCod, bool a_bSpecial)
        {

            Hashtable callaza_l_htRet = new Hashtable();

            callaza_l_htRet.Add("countrycode", "");
            callaza_l_htRet.Add("bankcode", "");
            callaza_l_htRet.Add("account", "");
            callaza_l_htRet.Add("swift", "");
            callaza_l_htRet.Add("iban", "");
            callaza_l_htRet.Add("bankname", "");

            try
            {
                string callaza_l_sQuery;
                // a_bSpecial chooses between two query templates. Replace substitutes every
                // occurrence of the placeholder with the payment method code.
                if (a_bSpecial)
                {
                    callaza_l_sQuery = callaza_i_sSelectMyBankInfo239.Replace("callaza_parameter", callaza_a_sPayMethCod);
                }
                else
                {
                    callaza_l_sQuery = callaza_i_sSelectMyBankInfo.Replace("callaza_parameter", callaza_a_sPayMethCod);
                }

                DataTable callaza_l_dtbl = CALLAZA_m_GetDataTable(callaza_l_sQuery);
                if (callaza_l_dtbl.Rows.Count > 0)
                {
                    callaza_l_htRet["countrycode"] = callaza_l_dtbl.Rows[0]["countrycode"];
                    callaza_l_htRet["bankcode"] = callaza_l_dtbl.Rows[0]["bankcode"];

                    // Mode "2" strips leading zeros from both parts of the account. Other modes
                    // keep the stored text.
                    if (callaza_l_dtbl.Rows[0]["mode"].ToString() == "2") //Old Style (455647/0900) or New Style (1234567)
                    {
                        callaza_l_htRet["account"] = m_OdstranVeduceNuly(callaza_l_dtbl.Rows[0]["account"].ToString());
                    }
                    else
                    {
                        callaza_l_htRet["account"] = callaza_l_dtbl.Rows[0]["account"];
                    }

                    callaza_l_htRet["swift"] = callaza_l_dtbl.Rows[0]["swift"];
                    callaza_l_htRet["iban"] = callaza_l_dtbl.Rows[0]["iban"];
                    callaza_l_htRet["bankname"] = callaza_l_dtbl.Rows[0]["bankname"];
                }
            }
            catch (Exception err)
            {
                CALLAZA_p_SboApplication.MessageBox(err.Message);
            }
            return callaza_l_htRet;
        }

        /// <summary>
        /// Removes leading zeros from the prefix and from the account number of a "prefix-account"
        /// string. For example, "000019-0000123456" becomes "19-123456". A part made only of zeros
        /// becomes empty, so "0000-0000" becomes "". When the dash is at position 0, the whole text
        /// is treated as the account and left unchanged. Null input comes back as it is, through
        /// the catch block.
        /// </summary>
        private string m_OdstranVeduceNuly(string a_sAccount)
        {
            string callaza_l_sRet = "";

            try
            {
                string callaza_l_sAccount = a_sAccount.Trim();
                string callaza_l_sPref, callaza_l_sAcco;

                int callaza_l_iPosi = callaza_l_sAccount.IndexOf("-");

                if (callaza_l_iPosi > 0)
                {
                    callaza_l_sPref = callaza_l_sAccount.Substring(0, callaza_l_iPosi);
                    callaza_l_sAcco = callaza_l_sAccount.Substring(callaza_l_iPosi + 1);
                }
                else
                {
                    callaza_l_sPref = "";
                    callaza_l_sAcco = callaza_l_sAccount;
                }

                // Records the index of the last leading zero, with -1 meaning none. Cutting after
                // that index removes the whole run of zeros.
                callaza_l_iPosi = -1;
                if (callaza_l_sPref != "")
                {
                    for (int x = 0; x < callaza_l_sPref.Length; x++)
                    {
                        if (callaza_l_sPref[x] != '0')
                        {
                            break;
                        }
                        else
                        {
                            callaza_l_iPosi = x;
                        }
                    }
                    if (callaza_l_iPosi > -1)
                    {
                        callaza_l_sPref = callaza_l_sPref.Substring(callaza_l_iPosi + 1);
                    }
                }

                callaza_l_iPosi = -1;
                if (callaza_l_sAcco != "")
                {
                    for (int x = 0; x < callaza_l_sAcco.Length; x++)
                    {
                        if (callaza_l_sAcco[x] != '0')
                        {
                            break;
                        }
                        else
                        {
                            callaza_l_iPosi = x;
                        }
                    }
                    if (callaza_l_iPosi > -1)
                    {
                        callaza_l_sAcco = callaza_l_sAcco.Substring(callaza_l_iPosi + 1);
                    }
                }

                // The dash is added back only when a prefix is left after trimming zeros.
                callaza_l_sRet = (callaza_l_sPref == "" ? "" : callaza_l_sPref + "-") + callaza_l_sAcco;
            }
            catch
            {
                callaza_l_sRet = a_sAccount;
            }
            return callaza_l_sRet;
        }

        /// <summary>
        /// Fills the bank's name, branch, address, country and SWIFT fields for the bank code, card
        /// code, account and IBAN of a payment row. Missing columns or a failed query show a
        /// message box and return the pre-filled empty values. The data table is released in
        /// finally, whether or not an exception occurred.
        /// </summary>
        private Hashtable CALLAZA_m_GetBPBankInfo(DataRow a_drPlatby)
        {

            Hashtable callaza_l_htRet = new Hashtable();

            callaza_l_htRet.Add("name", "");
            callaza_l_htRet.Add("branch", "");
            callaza_l_htRet.Add("street", "");
            callaza_l_htRet.Add("city", "");
            callaza_l_htRet.Add("country", "");
            callaza_l_htRet.Add("countrycode", "");
            callaza_l_htRet.Add("swift", "");

            DataTable callaza_l_dtbl = null;
            try
            {
                // The four values are inserted as they are, in order, into placeholders 1 to 4 of
                // the template.
                string callaza_l_sQuery = callaza_i_sSelectBPBankInfo.Replace("callaza_parameter1", a_drPlatby["BankCode"].ToString());
                callaza_l_sQuery = callaza_l_sQuery.Replace("callaza_parameter2", a_drPlatby["CardCode"].ToString());
                callaza_l_sQuery = callaza_l_sQuery.Replace("callaza_parameter3", a_drPlatby["Account"].ToString());
                callaza_l_sQuery = callaza_l_sQuery.Replace("callaza_parameter4", a_drPlatby["IBAN"].ToString());

                callaza_l_dtbl = CALLAZA_m_GetDataTable(callaza_l_sQuery);
                if (callaza_l_dtbl.Rows.Count > 0)
                {
                    callaza_l_htRet["name"] = callaza_l_dtbl.Rows[0]["name"];
                    callaza_l_htRet["branch"] = callaza_l_dtbl.Rows[0]["branch"];
                    callaza_l_htRet["street"] = callaza_l_dtbl.Rows[0]["street"];
                    callaza_l_htRet["city"] = callaza_l_dtbl.Rows[0]["city"];
                    callaza_l_htRet["country"] = callaza_l_dtbl.Rows[0]["country"];
                    callaza_l_htRet["countrycode"] = callaza_l_dtbl.Rows[0]["countrycode"];
                    callaza_l_htRet["swift"] = callaza_l_dtbl.Rows[0]["swift"];
                }
            }
            catch (Exception err)
            {
                CALLAZA_p_SboApplication.MessageBox(err.Message);
            }
            finally
            {
                CALLAZA_m_ReleaseDataTable(callaza_l_dtbl);
            }

            return callaza_l_htRet;
        }

        /// <summary>
        /// Same pattern as the bank lookup: the seven keys are pre-filled with "", and the first
        /// row of the card code query overwrites them. Errors are shown in a message box and leave
        /// the defaults in place.
        /// </summary>
        private Hashtable CALLAZA_m_GetBPInfo(string callaza_a_sCardCode)
        {
            Hashtable callaza_l_htRet = new Hashtable();

            callaza_l_htRet.Add("name", "");
            callaza_l_htRet.Add("street", "");
            callaza_l_htRet.Add("city", "");
            callaza_l_htRet.Add("country", "");
            callaza_l_htRet.Add("countrycode", "");
            callaza_l_htRet.Add("person", "");
            callaza_l_htRet.Add("id", "");

            try
            {
                string callaza_l_sQuery = callaza_i_sSelectBPInfo.Replace("callaza_parameter1", callaza_a_sCardCode);
                DataTable callaza_l_dtbl = CALLAZA_m_GetDataTable(callaza_l_sQuery);
                if (callaza_l_dtbl.Rows.Count > 0)
                {
                    callaza_l_htRet["name"] = callaza_l_dtbl.Rows[0]["name"];
                    callaza_l_htRet["street"] = callaza_l_dtbl.Rows[0]["street"];
                    callaza_l_htRet["city"] = callaza_l_dtbl.Rows[0]["city"];
                    callaza_l_htRet["country"] = callaza_l_dtbl.Rows[0]["country"];
                    callaza_l_htRet["countrycode"] = callaza_l_dtbl.Rows[0]["countrycode"];
                    callaza_l_htRet["person"] = callaza_l_dtbl.Rows[0]["person"];
                    callaza_l_htRet["id"] = callaza_l_dtbl.Rows[0]["id"];
                }
            }
            catch (Exception err)
            {
                CALLAZA_p_SboApplication.MessageBox(err.Message);
            }

            return callaza_l_htRet;
        }

        /// <summary>
        /// Both out values are set to "" first, so they hold a value even when the query finds no
        /// row or throws.
        /// </summary>
        private void CALLAZA_m_GetOutputDir(string callaza_a_sPayMethCod, out string callaza_a_sDir, out string callaza_a_sExt)
        {
            callaza_a_sDir = "";
            callaza_a_sExt = "";
            try
            {
                string callaza_l_sQuery = callaza_i_sSelectOutputDir.Replace("callaza_parameter", callaza_a_sPayMethCod);
                DataTable callaza_l_dtbl = CALLAZA_m_GetDataTable(callaza_l_sQuery);
                if (callaza_l_dtbl.Rows.Count > 0)
                {
                    callaza_a_sDir = callaza_l_dtbl.Rows[0]["dir"].ToString();
                    callaza_a_sExt = callaza_l_dtbl.Rows[0]["ext"].ToString();
                }
            }
            catch (Exception err)
            {
                CALLAZA_p_SboApplication.MessageBox(err.Message);
            }
        }

        /// <summary>
        /// The extension is appended as given, so it has to include its leading dot. Any exception
        /// is treated as "file does not exist".
        /// </summary>
        private bool CALLAZA_m_IsFileExisting(string callaza_a_sFullPath, string callaza_a_sExt)
        {

            bool callaza_l_bReturn = false;

            try
            {
                callaza_l_bReturn = File.Exists(callaza_a_sFullPath + callaza_a_sExt);
            }
            catch
            {
            }
            return callaza_l_bReturn;
        }


        /// <summary>
        /// Increments the trailing numeric block of a name and keeps its width. For example,
        /// "ABC0007" with length 4 gives "ABC0008". PadLeft never truncates, so "ABC9999" gives
        /// "ABC10000". A length greater than the name makes Substring throw, and the method returns
        /// "".
        /// </summary>
        private string CALLAZA_m_GetNextFileName(string callaza_a_sFileName, int callaza_a_iLength)
        {
            string callaza_l_sReturn = "";

            try
            {
                int callaza_l_iNextInd = CALLAZA_m_ParseInt(callaza_a_sFileName.Substring(callaza_a_sFileName.Length - callaza_a_iLength)) + 1;
                callaza_l_sReturn = callaza_a_sFileName.Substring(0, callaza_a_sFileName.Length - callaza_a_iLength) + callaza_l_iNextInd.ToString().PadLeft(callaza_a_iLength, '0');
            }
            catch
            {
            }

            return callaza_l_sReturn;

        }

        /// <summary>
        /// Returns true when the target file is free, either because it did not exist or because
        /// the user chose to overwrite it and it was deleted. Returns false when the user declines.
        /// </summary>
        private bool CALLAZA_m_OverWriteFile(string callaza_a_sPathOut, string callaza_a_sFileName, string callaza_a_sExt, string callaza_a_sSeries)
        {
            bool callaza_l_bReturn = false;

            try
            {
                if (CALLAZA_m_IsFileExisting(callaza_a_sPathOut + callaza_a_sFileName, callaza_a_sExt))
                {
                    callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_OverWriteFile_01");
                    callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", callaza_a_sFileName);
                    // Button 2 is the No answer. The file is kept, and when a series is given a
                    // delete query runs for that series and callaza_i_sErrMsg receives a localized
                    // text.
                    if (CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 2, CALLAZA_p_MessageYes, CALLAZA_p_MessageNo) == 2)
                    {
                        if (!(callaza_a_sSeries == ""))
                        {
                            string callaza_l_sQuery = callaza_i_sSelectDeleteBABO1.Replace("callaza_parameter", callaza_a_sSeries);
                            CALLAZA_m_ExecSQLCommand(callaza_l_sQuery);
                            callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sFormName,  "CALLAZA_m_OverWriteFile_02");
                        }
                    }
                    else
                    {
                        // On Yes the existing file is deleted here, so the caller can create it
                        // again under the same name.
                        System.IO.File.Delete(callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt);
                        callaza_l_bReturn = true;
                    }
                }
                else
                {
                    callaza_l_bReturn = true;
                }
            }
            catch (Exception err)
            {
                CALLAZA_p_SboApplication.MessageBox(err.Message);
            }
            return callaza_l_bReturn;
        }

        #endregion
    }
}

/*
 * Builds bank payment export files from one payment series and records the outcome of an export in
 * the database. The three writers all follow the same path. They read the series' payments through
 * callaza_i_sSelectPLPR_01 and stop with a message when that query returns a single ERR column.
 * They then ask CALLAZA_m_GetNextFileNameDB for the file name, write the lines, and mark the
 * finished file read-only. On an exception, a writer closes and deletes its partial file and runs
 * callaza_i_sSelectDeleteBABO1 for the series. CALLAZA_m_SaveFinished updates the documents and
 * the series record inside one company transaction, while CALLAZA_m_SaveDraft only writes the
 * series record, with status 8. All of them share the instance SQL templates and the
 * callaza_i_sErrMsg field.
 */
using CALLAZA.Base;
using System;
using System.Data;
using System.Text;
using System.Collections;
using System.Windows.Forms;

namespace CALLAZA.BANKA
{
    /// <summary>
    /// Class for operations with Business. For example Business creation, specific Business data changing etc.
    /// </summary>
    public partial class CALLAZA_Bussiness : Base.Bussiness.CALLAZA_Bussiness
    {
        /// <summary>
        /// Saves data after successfull payment
        /// </summary>
        /// <param name="a_sTypPlatby">Used payment type (PLN/PPL)</param>
        /// <param name="callaza_a_sSeries">Payments series, from which transaction were payed</param>
        /// <returns>Method was successfull</returns>
        private bool CALLAZA_m_SaveFinished(string a_sTypPlatby, string callaza_a_sSeries, string callaza_a_sOutputFileWithoutPath)
        {
            // Set to true only after the commit succeeds. Any exception, including one from
            // StartTransaction or the commit itself, leaves it false.
            bool callaza_l_bRet = false;
            string callaza_l_sSQL;
            // Every statement below runs inside one company transaction. If any statement throws,
            // the catch block rolls back the statements that already ran.
            try
            {
                //DBs transaction
                CALLAZA_p_SboCompany.StartTransaction();

                // Only "PLN" and "PPL" get document updates. Any other type value skips straight
                // to the series-record update and commits that update alone.
                if (a_sTypPlatby == "PLN")
                {
                    // The placeholder "callaza_parameter0" is the header table and
                    // "callaza_parameter6" its installment table. Both are replaced before the
                    // series, so a series value containing placeholder text cannot be rewritten.
                    callaza_l_sSQL = callaza_i_sSelectUpdateDoc6.Replace("callaza_parameter0", "OPCH");
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter6", "PCH6");
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter1", callaza_a_sSeries);
                    // parameter2 receives a short code per table. parameter3 is "1" for most
                    // tables but "-1" for ORPC, OINV and OCSI, so the template receives different
                    // values for those three.
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter2", "FA");
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter3", "1");
                    // The same series value goes into every statement, so each call updates only
                    // the rows tied to this one series.
                    CALLAZA_m_ExecSQLCommand(callaza_l_sSQL);

                    // callaza_i_sSelectUpdateDoc has no parameter6 placeholder. It is used for
                    // tables updated without a paired installment table, unlike
                    // callaza_i_sSelectUpdateDoc6 for OPCH, OCPI and the first ODRF update.
                    callaza_l_sSQL = callaza_i_sSelectUpdateDoc.Replace("callaza_parameter0", "ODPO");
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter1", callaza_a_sSeries);
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter2", "ZP");
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter3", "1");
                    CALLAZA_m_ExecSQLCommand(callaza_l_sSQL);

                    callaza_l_sSQL = callaza_i_sSelectUpdateDoc.Replace("callaza_parameter0", "ORPC");
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter1", callaza_a_sSeries);
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter2", "PC");
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter3", "-1");
                    CALLAZA_m_ExecSQLCommand(callaza_l_sSQL);

                    callaza_l_sSQL = callaza_i_sSelectUpdateDoc6.Replace("callaza_parameter0", "OCPI");
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter6", "CPI6");
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter1", callaza_a_sSeries);
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter2", "CU");
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter3", "1");
                    CALLAZA_m_ExecSQLCommand(callaza_l_sSQL);

                    // ODRF is updated twice. This call uses the installment template with code
                    // "PF"; the next call uses the plain document template with code "PZ".
                    callaza_l_sSQL = callaza_i_sSelectUpdateDoc6.Replace("callaza_parameter0", "ODRF");
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter6", "DRF6");
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter1", callaza_a_sSeries);
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter2", "PF");
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter3", "1");
                    CALLAZA_m_ExecSQLCommand(callaza_l_sSQL);

                    callaza_l_sSQL = callaza_i_sSelectUpdateDoc.Replace("callaza_parameter0", "ODRF");
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter1", callaza_a_sSeries);
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter2", "PZ");
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter3", "1");
                    CALLAZA_m_ExecSQLCommand(callaza_l_sSQL);

                    // The JDT1 updates use a third template that takes only the table, the series
                    // and a code, with no parameter3. It runs twice, once with "JE" and once with
                    // "JX".
                    callaza_l_sSQL = callaza_i_sSelectUpdateJDT1.Replace("callaza_parameter0", "JDT1");
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter1", callaza_a_sSeries);
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter2", "JE");
                    CALLAZA_m_ExecSQLCommand(callaza_l_sSQL);

                    callaza_l_sSQL = callaza_i_sSelectUpdateJDT1.Replace("callaza_parameter0", "JDT1");
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter1", callaza_a_sSeries);
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter2", "JX");
                    CALLAZA_m_ExecSQLCommand(callaza_l_sSQL);

                    // OINV and the next table, OCSI, both get "-1" as parameter3, as ORPC did
                    // above. ORIN after them goes back to "1".
                    callaza_l_sSQL = callaza_i_sSelectUpdateDoc.Replace("callaza_parameter0", "OINV");
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter1", callaza_a_sSeries);
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter2", "OF");
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter3", "-1");
                    CALLAZA_m_ExecSQLCommand(callaza_l_sSQL);

                    callaza_l_sSQL = callaza_i_sSelectUpdateDoc.Replace("callaza_parameter0", "OCSI");
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter1", callaza_a_sSeries);
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter2", "CS");
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter3", "-1");
                    CALLAZA_m_ExecSQLCommand(callaza_l_sSQL);

                    callaza_l_sSQL = callaza_i_sSelectUpdateDoc.Replace("callaza_parameter0", "ORIN");
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter1", callaza_a_sSeries);
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter2", "OD");
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter3", "1");
                    CALLAZA_m_ExecSQLCommand(callaza_l_sSQL);

                    // ORCT has its own payment template. As with JDT1, no parameter3 value is
                    // filled in.
                    callaza_l_sSQL = callaza_i_sSelectUpdatePayment.Replace("callaza_parameter0", "ORCT");
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter1", callaza_a_sSeries);
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter2", "DP");
                    CALLAZA_m_ExecSQLCommand(callaza_l_sSQL);

                }
                else if (a_sTypPlatby == "PPL")
                {
                    // The PPL template has no table placeholder. Only the series and parameter3
                    // are filled, and a single statement covers this payment type.
                    callaza_l_sSQL = callaza_i_sSelectUpdatePPL.Replace("callaza_parameter1", callaza_a_sSeries);
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter3", "1");
                    CALLAZA_m_ExecSQLCommand(callaza_l_sSQL);
                }

                // This runs for every payment type. It writes the output file name (without its
                // path) and the value "1" into the series record. CALLAZA_m_SaveDraft fills the
                // same template with an empty name and "8".
                callaza_l_sSQL = callaza_i_sSelectUpdateBABO1.Replace("callaza_parameter1", callaza_a_sSeries);
                callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter2", callaza_a_sOutputFileWithoutPath);
                callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter3", "1");
                CALLAZA_m_ExecSQLCommand(callaza_l_sSQL);

                // The commit comes after the last statement, and the return flag is set only after
                // it. A failing commit therefore also ends in the catch block with false.
                CALLAZA_p_SboCompany.EndTransaction(TorneVoCOM.BoWfTransOpt.wf_Commit);
                callaza_l_bRet = true;
            }
            catch
            {
                // Cleanup sits in its own try so that a failing rollback or delete cannot escape.
                // Both are swallowed, and the method still returns false.
                try
                {
                    // The check avoids ending a transaction that was never opened, for example
                    // when StartTransaction itself threw.
                    if (CALLAZA_p_SboCompany.InTransaction == true)
                    {
                        CALLAZA_p_SboCompany.EndTransaction(TorneVoCOM.BoWfTransOpt.wf_RollBack);
                    }
                    // This template replaces every "callaza_parameter" occurrence with the series,
                    // unlike the numbered templates. The delete runs after the rollback, so it is
                    // not part of the discarded transaction.
                    callaza_l_sSQL = callaza_i_sSelectDeleteBABO1.Replace("callaza_parameter", callaza_a_sSeries);
                    // The delete runs outside any transaction, so its effect stays even though the
                    // updates above were rolled back.
                    CALLAZA_m_ExecSQLCommand(callaza_l_sSQL);

                }
                catch { }
            }
            // Callers get only a flag. No message is shown here on failure, unlike the file
            // writers.
            return callaza_l_bRet;
        }

        /// <summary>
        /// Stores data to Draft
        /// </summary>
        /// <param name="callaza_a_sSeries">Paymetns series, from which transaction were payed</param>
        /// <returns>Method was successfull</returns>
        private bool CALLAZA_m_SaveDraft(string callaza_a_sSeries)
        {
            // Stays false if the update fails or any exception occurs. Both failure kinds are
            // reported differently below.
            bool callaza_l_bRet = false;
            try
            {
                // No transaction is opened here. The series record is written directly with an
                // empty file name, since no file has been produced for a draft.
                string callaza_l_sSQL = callaza_i_sSelectUpdateBABO1.Replace("callaza_parameter1", callaza_a_sSeries);
                callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter2", "");
                // Status 8 is the draft marker; CALLAZA_m_SaveFinished writes 1 instead.
                callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter3", "8");

                // This overload reports failure through its return value and fills the shared
                // callaza_i_sErrMsg field, overwriting any earlier message held there.
                if (CALLAZA_m_ExecSQLCommand(callaza_l_sSQL, out callaza_i_sErrMsg) == true)
                {
                    callaza_l_bRet = true;
                }
                else
                {
                    // On a failed update the message is shown first. The series rows are then
                    // removed with the same delete template used by CALLAZA_m_SaveFinished.
                    CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                    callaza_l_sSQL = callaza_i_sSelectDeleteBABO1.Replace("callaza_parameter", callaza_a_sSeries);
                    CALLAZA_m_ExecSQLCommand(callaza_l_sSQL);

                }
            }
            catch { }
            // Exceptions thrown inside the try are swallowed without a message, so a false result
            // may come with or without a prior message box.
            return callaza_l_bRet;
        }

        /// <summary>
        /// Creates TXT output file
        /// </summary>
        /// <param name="callaza_a_sStrOut">Bank output method</param>
        /// <param name="callaza_a_sPathOut">Path to output TXT file</param>
        /// <param name="callaza_a_sFileName">File name</param>
        /// <param name="callaza_a_sExt">TXT file extension</param>
        /// <param name="callaza_a_iLength">File sequence length</param>
        /// <param name="callaza_a_sPayMethCod">Payment method code</param>
        /// <param name="callaza_a_bGroupPayments">Grouped payment transactions</param>
        /// <param name="callaza_a_sSeries">Fyment transactions series</param>
        /// <param name="callaza_a_sOutputFile">Full path to output TXT file</param>
        /// <returns>Method was successfull</returns>
        private bool CALLAZA_m_CreateFile_KM_T(string callaza_a_sStrOut, string callaza_a_sPathOut, string callaza_a_sFileName, string callaza_a_sExt, int callaza_a_iLength, string callaza_a_sPayMethCod, bool callaza_a_bGroupPayments, string callaza_a_sSeries, out string callaza_a_sOutputFile)
        {
            // False on every early return and on any exception. Only the final step after
            // SetAttributes sets it to true.
            bool callaza_l_bRet = false;
            // The out path stays empty until the writer is opened, so a caller sees no file path
            // when the method stops at the query or file-name step.
            callaza_a_sOutputFile = "";
            System.IO.StreamWriter callaza_l_clsStreamWriter = null;

            try
            {
                // Counts lines written: one increment after each WriteLine, across the headers,
                // items and footers.
                int callaza_l_iOrd = 0;
                string callaza_l_sSQL;
                DataTable callaza_l_dtDueDateGroups = new DataTable();
                DataTable callaza_l_dtPayments = new DataTable();
                string callaza_l_sValue;
                string callaza_l_sTemp;
                string callaza_l_sTemp2;
                bool callaza_l_bItem;

                // The two branches differ only in the Grouped flag, "1" or "0", passed to the
                // payment query. The due-date group query is the same in both.
                if (callaza_a_bGroupPayments == true)
                {
                    callaza_l_sSQL = callaza_i_sSelectPLPR_01.Replace("callaza_parameter(Series)", callaza_a_sSeries);
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter(Grouped)", "1");
                    callaza_l_dtPayments = CALLAZA_m_GetDataTable(callaza_l_sSQL);

                    // The due-date groups drive the outer loop below. Each group row produces one
                    // payment header, the matching item lines and one payment footer.
                    callaza_l_sSQL = callaza_i_sSelectKM_03.Replace("callaza_parameter(Series)", callaza_a_sSeries);
                    callaza_l_dtDueDateGroups = CALLAZA_m_GetDataTable(callaza_l_sSQL);
                }
                else
                {
                    callaza_l_sSQL = callaza_i_sSelectPLPR_01.Replace("callaza_parameter(Series)", callaza_a_sSeries);
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter(Grouped)", "0");
                    callaza_l_dtPayments = CALLAZA_m_GetDataTable(callaza_l_sSQL);

                    callaza_l_sSQL = callaza_i_sSelectKM_03.Replace("callaza_parameter(Series)", callaza_a_sSeries);
                    callaza_l_dtDueDateGroups = CALLAZA_m_GetDataTable(callaza_l_sSQL);
                }

                // A query result made of exactly one row and one column named ERR is treated as an
                // error code, not as payment data. Any other shape is used as payment rows.
                if ((callaza_l_dtPayments != null) && (callaza_l_dtPayments.Rows.Count == 1) && (callaza_l_dtPayments.Columns.Count == 1) && (callaza_l_dtPayments.Columns[0].ColumnName == "ERR"))
                {
                    string err = callaza_l_dtPayments.Rows[0][0].ToString();
                    // The code is turned into a message under the key "CALLAZA_SP", and every
                    // "%par1%" in that message becomes a line break before it is shown.
                    callaza_i_sErrMsg = Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_SP", err);
                    callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", "\r\n");
                    CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");
                    // This exit happens before the file name step, so no file exists yet and the
                    // delete template in the catch block does not run.
                    return callaza_l_bRet;
                }


                // The next file name is read from the database and written back into
                // callaza_a_sFileName. A false result stops the export before any file is created.
                if (CALLAZA_m_GetNextFileNameDB(callaza_a_sStrOut, callaza_a_sPathOut, callaza_a_sFileName, callaza_a_sExt, callaza_a_iLength, callaza_a_sSeries, out callaza_a_sFileName) == false)
                {
                    // Returning here leaves both the out path and the return value at their
                    // initial values. The series rows are not deleted on this path.
                    return callaza_l_bRet;
                }
                // The last callaza_a_iLength characters of the file name are the sequence. With
                // length 3 and a name ending in "007", the sequence is "007", and the document
                // header below writes "007000".
                string callaza_l_sLastSeq = callaza_a_sFileName.Substring(callaza_a_sFileName.Length - callaza_a_iLength);
                // The writer opens with append set to false, so any existing writable file at that
                // path is overwritten. The text is written in the platform's default encoding.
                callaza_l_clsStreamWriter = new System.IO.StreamWriter(callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt, false, Encoding.Default);
                // The out path is set only after the writer opens. If the constructor throws, the
                // catch block rebuilds the path itself before deleting.
                callaza_a_sOutputFile = callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt;


                // The bank information for the payment method supplies the "account" value that
                // starts every item line below.
                Hashtable callaza_l_htMyBankInfo = CALLAZA_m_GetMyBankInfo(callaza_a_sPayMethCod);

                #region File header
                // The file header is one concatenated string with no separators: the literal, a
                // six-character date, the company name (20), the id (10), "001", "999" and two
                // six-space blocks. With a six-character date the line is 58 characters.
                callaza_l_sValue = "UHL1";
                callaza_l_sTemp = CALLAZA_m_GetCurrentDateForSQL();
                // Characters 6–7, then 4–5, then 2–3 of the date string are joined, dropping the
                // first two. The string must therefore be at least eight characters long.
                callaza_l_sTemp = callaza_l_sTemp.Substring(6, 2) + callaza_l_sTemp.Substring(4, 2) + callaza_l_sTemp.Substring(2, 2);
                callaza_l_sValue += callaza_l_sTemp;
                CALLAZA_m_GetAdminInfo("CompanyName", ref callaza_l_sTemp);
                // The name is space-padded on the right and cut to 20. "ABC" becomes "ABC"
                // followed by 17 spaces, and a longer name keeps only its first 20 characters.
                callaza_l_sTemp = callaza_l_sTemp.PadRight(20, ' ').Substring(0, 20);
                callaza_l_sValue += callaza_l_sTemp;
                CALLAZA_m_GetAdminInfo("AdditionalIdNumber", ref callaza_l_sTemp);
                // The id is zero-padded on the left to 10. "12345" becomes "0000012345"; a longer
                // value keeps its first 10 characters.
                callaza_l_sTemp = callaza_l_sTemp.PadLeft(10, '0').Substring(0, 10);
                callaza_l_sValue += callaza_l_sTemp;
                callaza_l_sValue += "001";
                callaza_l_sValue += "999";
                callaza_l_sValue += "      ";
                callaza_l_sValue += "      ";
                callaza_l_sValue = callaza_l_sValue ?? "";//Nulovanie
                callaza_l_clsStreamWriter.WriteLine(callaza_l_sValue);
                callaza_l_iOrd += 1;
                #endregion

                #region Dokument header
                // The document header fields are separated by single spaces, unlike the file
                // header. The sequence taken from the file name is followed by "000".
                callaza_l_sValue = "1";
                callaza_l_sValue += " ";
                callaza_l_sValue += "1501";
                callaza_l_sValue += " ";
                callaza_l_sValue += callaza_l_sLastSeq + "000";
                callaza_l_sValue += " ";
                callaza_l_sValue += "0100";
                callaza_l_sValue = callaza_l_sValue ?? "";//Nulovanie
                callaza_l_clsStreamWriter.WriteLine(callaza_l_sValue);
                callaza_l_iOrd += 1;
                #endregion

                // Each due-date group row produces one block. If the group query returns no rows,
                // the file holds only the two headers and the file footer.
                foreach (DataRow callaza_l_drGroup in callaza_l_dtDueDateGroups.Rows)
                {
                    callaza_l_sValue = callaza_l_drGroup["DueDate"].ToString();
                    // The group's DueDate is reordered the same way as the file date and must also
                    // have at least eight characters.
                    string callaza_l_sDueDate = callaza_l_sValue.Substring(6, 2) + callaza_l_sValue.Substring(4, 2) + callaza_l_sValue.Substring(2, 2);
                    // The decimal point is removed from the formatted amount. For example, a value
                    // formatted as "1234.50" is written as "123450".
                    string callaza_l_sAmount = CALLAZA_m_TransformNumberToString(CALLAZA_m_ParseDecimal(callaza_l_drGroup["Amount"].ToString())).Replace(".", "");

                    #region Payment header
                    // The payment header is "2", then seventeen zeros, then the group total and
                    // the reordered due date, all separated by single spaces.
                    callaza_l_sValue = "2";
                    callaza_l_sValue += " ";
                    callaza_l_sValue += "00000000000000000";
                    callaza_l_sValue += " ";
                    callaza_l_sValue += callaza_l_sAmount;
                    callaza_l_sValue += " ";
                    callaza_l_sValue += callaza_l_sDueDate;
                    callaza_l_sValue = callaza_l_sValue ?? "";//Nulovanie
                    callaza_l_clsStreamWriter.WriteLine(callaza_l_sValue);
                    callaza_l_iOrd += 1;
                    #endregion

                    // Every payment row is scanned for every group. A payment is written under
                    // each group whose DueDate string equals its own, and a payment matching no
                    // group is not written at all.
                    foreach (DataRow callaza_l_drPayment in callaza_l_dtPayments.Rows)
                    {
                        // In both settings of the grouping flag, the match compares the string
                        // forms of the payment's and the group's DueDate.
                        if (callaza_a_bGroupPayments == true)
                        {
                            callaza_l_bItem = callaza_l_drPayment["DueDate"].ToString() == callaza_l_drGroup["DueDate"].ToString();
                        }
                        else
                        {
                            callaza_l_bItem = callaza_l_drPayment["DueDate"].ToString() == callaza_l_drGroup["DueDate"].ToString();
                        }

                        if (callaza_l_bItem == true)
                        {
                            #region Item detail
                            // The item line is built in callaza_l_sTemp from
                            // single-space-separated fields: own account, partner account, amount,
                            // a symbol, a combined bank/constant field, the specific symbol, and
                            // the AV text.
                            callaza_l_sValue = callaza_l_htMyBankInfo["account"].ToString();
                            callaza_l_sTemp = callaza_l_sValue;
                            callaza_l_sValue = callaza_l_drPayment["Account"].ToString();
                            callaza_l_sTemp += " ";
                            callaza_l_sTemp += callaza_l_sValue;
                            callaza_l_sValue = CALLAZA_m_TransformNumberToString(CALLAZA_m_ParseDecimal(callaza_l_drPayment["Amount"].ToString())).Replace(".", "");
                            callaza_l_sTemp += " ";
                            callaza_l_sTemp += callaza_l_sValue;
                            callaza_l_sTemp += " ";
                            // Avizo takes priority when it is non-empty; otherwise VarSym is used.
                            // Either value is zero-padded to 10 characters, or cut to its first
                            // 10.
                            if (callaza_l_drPayment["Avizo"].ToString() != "")
                            {
                                callaza_l_sTemp2 = callaza_l_drPayment["Avizo"].ToString().PadLeft(10, '0').Substring(0, 10);
                            }
                            else
                            {
                                callaza_l_sTemp2 = callaza_l_drPayment["VarSym"].ToString().PadLeft(10, '0').Substring(0, 10);
                            }
                            callaza_l_sTemp += callaza_l_sTemp2;
                            callaza_l_sTemp += " ";
                            // This field is "00", then the 4-digit bank code, then the 4-digit
                            // ConsSym, for 10 characters. Bank code "75" with ConsSym "308" gives
                            // "0000750308".
                            callaza_l_sTemp2 = "00";
                            callaza_l_sTemp2 += CALLAZA_m_GetPureBankCode(callaza_l_drPayment["BankCode"].ToString()).PadLeft(4, '0').Substring(0, 4);
                            callaza_l_sTemp2 += callaza_l_drPayment["ConsSym"].ToString().PadLeft(4, '0').Substring(0, 4);
                            callaza_l_sTemp += callaza_l_sTemp2;
                            callaza_l_sTemp += " ";
                            callaza_l_sTemp2 = callaza_l_drPayment["SpecSym"].ToString().PadLeft(10, '0').Substring(0, 10);
                            callaza_l_sTemp += callaza_l_sTemp2;
                            callaza_l_sTemp += " ";
                            // The trimmed CardName is split into 35-character pieces joined by "|"
                            // and prefixed with "AV:". When Pozn is non-empty, the last piece is
                            // space-padded to 35 and followed by "|" and the note.
                            callaza_l_sTemp2 = callaza_l_drPayment["CardName"].ToString().Trim();
                            string callaza_l_sPozn = callaza_l_drPayment["Pozn"].ToString().Trim();
                            // Names longer than 70 characters yield three pieces. The third piece
                            // is the rest of the name with no upper limit, so it can exceed 35
                            // characters.
                            if (callaza_l_sTemp2.Length > 70)
                            {
                                if (callaza_l_sPozn != "")
                                {
                                    // Example: an 80-character name with note "N" gives "AV:", 35
                                    // characters, "|", 35 characters, "|", the last 10 characters
                                    // plus 25 spaces, then "|N".
                                    callaza_l_sTemp2 = "AV:" + callaza_l_sTemp2.Substring(0, 35) + "|" + callaza_l_sTemp2.Substring(35, 35) + "|" + callaza_l_sTemp2.Substring(70).PadRight(35, ' ') + "|" + callaza_l_sPozn;
                                }
                                else
                                {
                                    callaza_l_sTemp2 = "AV:" + callaza_l_sTemp2.Substring(0, 35) + "|" + callaza_l_sTemp2.Substring(35, 35) + "|" + callaza_l_sTemp2.Substring(70);
                                }
                            }
                            else if (callaza_l_sTemp2.Length > 35)
                            {
                                if (callaza_l_sPozn != "")
                                {
                                    // Example: a 50-character name with note "N" gives "AV:", 35
                                    // characters, "|", the remaining 15 characters plus 20 spaces,
                                    // then "|N".
                                    callaza_l_sTemp2 = "AV:" + callaza_l_sTemp2.Substring(0, 35) + "|" + callaza_l_sTemp2.Substring(35).PadRight(35, ' ') + "|" + callaza_l_sPozn;
                                }
                                else
                                {
                                    callaza_l_sTemp2 = "AV:" + callaza_l_sTemp2.Substring(0, 35) + "|" + callaza_l_sTemp2.Substring(35);
                                }
                            }
                            else if (callaza_l_sTemp2.Length > 0)
                            {
                                if (callaza_l_sPozn != "")
                                {
                                    // A name of 35 characters or fewer is padded to 35 only when a
                                    // note follows. Without a note it is written unpadded.
                                    callaza_l_sTemp2 = "AV:" + callaza_l_sTemp2.Substring(0).PadRight(35, ' ') + "|" + callaza_l_sPozn;
                                }
                                else
                                {
                                    callaza_l_sTemp2 = "AV:" + callaza_l_sTemp2.Substring(0);
                                }
                            }
                            else
                            {
                                // An empty name leaves just the note after "AV:", or only "AV:"
                                // when the note is empty as well.
                                callaza_l_sTemp2 = "AV:" + callaza_l_sPozn;
                            }
                            callaza_l_sTemp += callaza_l_sTemp2;
                            callaza_l_sValue = callaza_l_sTemp ?? "";//Nulovanie
                            callaza_l_clsStreamWriter.WriteLine(callaza_l_sValue);
                            callaza_l_iOrd += 1;
                            #endregion
                        }
                    }

                    #region Payment footer
                    // The payment footer "3 +" closes each group block, even when no payment
                    // matched that group.
                    callaza_l_sValue = "3";
                    callaza_l_sValue += " ";
                    callaza_l_sValue += "+";
                    callaza_l_sValue = callaza_l_sValue ?? "";//Nulovanie
                    callaza_l_clsStreamWriter.WriteLine(callaza_l_sValue);
                    callaza_l_iOrd += 1;
                    #endregion
                }

                #region File footer
                // The file footer "5 +" is written once, after all group blocks.
                callaza_l_sValue = "5";
                callaza_l_sValue += " ";
                callaza_l_sValue += "+";
                callaza_l_sValue = callaza_l_sValue ?? "";//Nulovanie
                callaza_l_clsStreamWriter.WriteLine(callaza_l_sValue);
                callaza_l_iOrd += 1;
                #endregion

                // The writer is flushed and closed before SetAttributes, because the file must be
                // released first. Once the file is read-only, a later writer opening the same path
                // fails.
                callaza_l_clsStreamWriter.Flush();
                callaza_l_clsStreamWriter.Close();
                System.IO.File.SetAttributes(callaza_a_sOutputFile, System.IO.FileAttributes.ReadOnly | System.IO.FileAttributes.Archive);
                callaza_l_bRet = true;
            }
            catch (Exception ex)
            {
                // The writer is non-null only if the file was opened. In that case the partial
                // file is closed and deleted, using the file name already updated by
                // CALLAZA_m_GetNextFileNameDB.
                if (callaza_l_clsStreamWriter != null)
                {
                    try
                    {
                        callaza_l_clsStreamWriter.Close();
                        System.IO.File.Delete(callaza_a_sOutputFile = callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt);
                    }
                    catch { }
                }
                try
                {
                    // The series rows are deleted whenever the series is non-empty, even when the
                    // failure happened before the file was opened.
                    if (callaza_a_sSeries != "")
                    {
                        string callaza_l_sSQL = callaza_i_sSelectDeleteBABO1.Replace("callaza_parameter", callaza_a_sSeries);
                        CALLAZA_m_ExecSQLCommand(callaza_l_sSQL);
                    }
                }
                catch { }
                // The exception message is shown only after cleanup, and the method returns false.
                CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");
            }

            return callaza_l_bRet;
        }//CALLAZA_m_CreateFile_KM_T

        /// <summary>
        /// Creates TXT output file
        /// </summary>
        /// <param name="callaza_a_sStrOut">Bank output method</param>
        /// <param name="callaza_a_sPathOut">Path to output TXT file</param>
        /// <param name="callaza_a_sFileName">File name</param>
        /// <param name="callaza_a_sExt">TXT file extension</param>
        /// <param name="callaza_a_iLength">File sequence length</param>
        /// <param name="callaza_a_sPayMethCod">Payment method code</param>
        /// <param name="callaza_a_bGroupPayments">Grouped payment transactions</param>
        /// <param name="callaza_a_sSeries">Fyment transactions series</param>
        /// <param name="callaza_a_sOutputFile">Full path to output TXT file</param>
        /// <returns>Method was successfull</returns>
        private bool CALLAZA_m_CreateFile_Gemini_T(string callaza_a_sStrOut, string callaza_a_sPathOut, string callaza_a_sFileName, string callaza_a_sExt, int callaza_a_iLength, string callaza_a_sPayMethCod, bool callaza_a_bGroupPayments, string callaza_a_sSeries, out string callaza_a_sOutputFile)
        {
            // False on every early return and on any exception. It is set to true only after the
            // file is closed and marked read-only.
            bool callaza_l_bRet = false;
            callaza_a_sOutputFile = "";
            System.IO.StreamWriter callaza_l_clsStreamWriter = null;

            try
            {
                int callaza_l_iOrd = 0;
                string callaza_l_sSQL;
                DataTable callaza_l_dtPayment = new DataTable();
                string callaza_l_sValue;
                string callaza_l_sTemp;

                // Only the Grouped flag differs between the branches. This format has no due-date
                // group query and no group blocks.
                if (callaza_a_bGroupPayments == true)
                {
                    callaza_l_sSQL = callaza_i_sSelectPLPR_01.Replace("callaza_parameter(Series)", callaza_a_sSeries);
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter(Grouped)", "1");
                    callaza_l_dtPayment = CALLAZA_m_GetDataTable(callaza_l_sSQL);
                }
                else
                {
                    callaza_l_sSQL = callaza_i_sSelectPLPR_01.Replace("callaza_parameter(Series)", callaza_a_sSeries);
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter(Grouped)", "0");
                    callaza_l_dtPayment = CALLAZA_m_GetDataTable(callaza_l_sSQL);
                }

                // This uses the same ERR convention as the KM writer: one row, one column named
                // ERR means an error code, and the method returns before any file is created.
                if ((callaza_l_dtPayment != null) && (callaza_l_dtPayment.Rows.Count == 1) && (callaza_l_dtPayment.Columns.Count == 1) && (callaza_l_dtPayment.Columns[0].ColumnName == "ERR"))
                {
                    string err = callaza_l_dtPayment.Rows[0][0].ToString();
                    callaza_i_sErrMsg = Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_SP", err);
                    callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", "\r\n");
                    CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");
                    return callaza_l_bRet;
                }

                // A false result stops the export before the writer opens, with the out path still
                // empty.
                if (CALLAZA_m_GetNextFileNameDB(callaza_a_sStrOut, callaza_a_sPathOut, callaza_a_sFileName, callaza_a_sExt, callaza_a_iLength, callaza_a_sSeries, out callaza_a_sFileName) == false)
                {
                    return callaza_l_bRet;
                }
                string callaza_l_sLastSeq = callaza_a_sFileName.Substring(callaza_a_sFileName.Length - callaza_a_iLength);
                // ASCII output. CALLAZA_m_PrekodujRetazec below converts the characters of each
                // line before it is written.
                callaza_l_clsStreamWriter = new System.IO.StreamWriter(callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt, false, Encoding.ASCII);
                callaza_a_sOutputFile = callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt;

                #region OutputFile
                // The payment method's bank information provides "bankcode" and "account" for
                // every line of this file.
                Hashtable callaza_l_htMyBankInfo = CALLAZA_m_GetMyBankInfo(callaza_a_sPayMethCod);
                string callaza_l_sPrintingHeader = "";
                // The PrintingHeader value is read once and written, padded or cut to 20
                // characters, into every line.
                CALLAZA_m_GetAdminInfo("PrintingHeader", ref callaza_l_sPrintingHeader);

                // The file has one fixed-width line per payment row and no header or footer lines.
                // An empty result gives an empty file.
                foreach (DataRow callaza_l_dtrow in callaza_l_dtPayment.Rows)
                {
                    #region Items
                    // The counter is incremented before use, so the first line is numbered 1. The
                    // number is formatted by CALLAZA_m_DoplnNaPocetZnakov with width 6.
                    callaza_l_iOrd += 1;
                    callaza_l_sValue = CALLAZA_m_DoplnNaPocetZnakov(callaza_l_iOrd, 6);

                    callaza_l_sTemp = callaza_l_sValue;
                    callaza_l_sTemp += "11";
                    callaza_l_sValue = CALLAZA_m_GetCurrentDateForSQL();
                    // The date pairs are taken from characters 2–3, 4–5, then 6–7. This is the
                    // reverse of the KM writer, which puts characters 6–7 first.
                    callaza_l_sValue = callaza_l_sValue.Substring(2, 2) + callaza_l_sValue.Substring(4, 2) + callaza_l_sValue.Substring(6, 2);
                    callaza_l_sTemp += callaza_l_sValue;
                    // The own bank code is zero-padded on the left to 4 and followed by three
                    // spaces. The partner bank code after it is space-padded on the right to 7.
                    callaza_l_sValue = callaza_l_htMyBankInfo["bankcode"].ToString().PadLeft(4, '0').Substring(0, 4);
                    callaza_l_sTemp += callaza_l_sValue;
                    callaza_l_sTemp += "   ";
                    callaza_l_sValue = CALLAZA_m_GetPureBankCode(callaza_l_dtrow["BankCode"].ToString()).PadRight(7, ' ').Substring(0, 7);
                    callaza_l_sTemp += callaza_l_sValue;
                    // The decimal point is removed and the result zero-padded on the left to 15
                    // but not cut. An amount longer than 15 digits shifts every later field to the
                    // right.
                    callaza_l_sValue = CALLAZA_m_TransformNumberToString(CALLAZA_m_ParseDecimal(callaza_l_dtrow["Amount"].ToString())).Replace(".", "");
                    callaza_l_sValue = callaza_l_sValue.PadLeft(15, '0');
                    callaza_l_sTemp += callaza_l_sValue;
                    // The DueDate uses the same character order as the current date above and must
                    // have at least eight characters.
                    callaza_l_sValue = callaza_l_dtrow["DueDate"].ToString();
                    callaza_l_sValue = callaza_l_sValue.Substring(2, 2) + callaza_l_sValue.Substring(4, 2) + callaza_l_sValue.Substring(6, 2);
                    callaza_l_sTemp += callaza_l_sValue;
                    // ConsSym is 10 characters wide here, unlike the 4 used in the KM item line.
                    callaza_l_sValue = callaza_l_dtrow["ConsSym"].ToString().PadLeft(10, '0').Substring(0, 10);
                    callaza_l_sTemp += callaza_l_sValue;
                    if (callaza_l_dtrow["Avizo"].ToString() != "")
                    {
                        callaza_l_sValue = callaza_l_dtrow["Avizo"].ToString().PadLeft(10, '0').Substring(0, 10);
                    }
                    else
                    {
                        callaza_l_sValue = callaza_l_dtrow["VarSym"].ToString().PadLeft(10, '0').Substring(0, 10);
                    }
                    callaza_l_sTemp += callaza_l_sValue;
                    callaza_l_sValue = callaza_l_dtrow["SpecSym"].ToString().PadLeft(10, '0').Substring(0, 10);
                    callaza_l_sTemp += callaza_l_sValue;
                    // The own account is split with the prefix and account helpers into a
                    // zero-padded prefix (6) and number (10). The partner account follows in the
                    // same two widths.
                    callaza_l_sValue = CALLAZA_m_GetPrefixOnlyFromAccount(callaza_l_htMyBankInfo["account"].ToString()).PadLeft(6, '0').Substring(0, 6);
                    callaza_l_sTemp += callaza_l_sValue;
                    callaza_l_sValue = CALLAZA_m_GetAccountOnlyFromAccount(callaza_l_htMyBankInfo["account"].ToString()).PadLeft(10, '0').Substring(0, 10);
                    callaza_l_sTemp += callaza_l_sValue;
                    callaza_l_sValue = CALLAZA_m_GetPrefixOnlyFromAccount(callaza_l_dtrow["Account"].ToString()).PadLeft(6, '0').Substring(0, 6);
                    callaza_l_sTemp += callaza_l_sValue;
                    callaza_l_sValue = CALLAZA_m_GetAccountOnlyFromAccount(callaza_l_dtrow["Account"].ToString()).PadLeft(10, '0').Substring(0, 10);
                    callaza_l_sTemp += callaza_l_sValue;
                    // The document number fills a 140-character space-padded field, cut if longer.
                    callaza_l_sValue = callaza_l_dtrow["DocNum"].ToString().PadRight(140, ' ').Substring(0, 140);
                    callaza_l_sTemp += callaza_l_sValue;
                    callaza_l_sValue = callaza_l_sPrintingHeader.PadRight(20, ' ').Substring(0, 20);
                    callaza_l_sTemp += callaza_l_sValue;
                    callaza_l_sValue = callaza_l_dtrow["CardName"].ToString().PadRight(20, ' ').Substring(0, 20);
                    callaza_l_sTemp += callaza_l_sValue;
                    // Two fixed fields of ten zeros come next.
                    callaza_l_sValue = "".PadLeft(10, '0').Substring(0, 10);
                    callaza_l_sTemp += callaza_l_sValue;
                    callaza_l_sValue = "".PadLeft(10, '0').Substring(0, 10);
                    callaza_l_sTemp += callaza_l_sValue;
                    // Pozn fills 140 characters, followed by another 140 blanks.
                    callaza_l_sValue = callaza_l_dtrow["Pozn"].ToString().PadRight(140, ' ').Substring(0, 140);
                    callaza_l_sTemp += callaza_l_sValue;
                    callaza_l_sValue = "".PadRight(140, ' ').Substring(0, 140);
                    callaza_l_sTemp += callaza_l_sValue;
                    // Conversion runs on the whole assembled line. With a 6-character counter and
                    // an amount of at most 15 digits, the line is 591 characters before
                    // conversion.
                    callaza_l_sTemp = CALLAZA_m_PrekodujRetazec(callaza_l_sTemp, "", false);

                    callaza_l_clsStreamWriter.WriteLine(callaza_l_sTemp);
                    #endregion
                }
                #endregion
                // The file is flushed and closed before it is made read-only, so the attribute
                // change does not clash with the open writer.
                callaza_l_clsStreamWriter.Flush();
                callaza_l_clsStreamWriter.Close();
                System.IO.File.SetAttributes(callaza_a_sOutputFile, System.IO.FileAttributes.ReadOnly | System.IO.FileAttributes.Archive);
                callaza_l_bRet = true;
            }
            catch (Exception ex)
            {
                // This cleanup matches the KM writer: close and delete the partial file if it was
                // opened, then delete the series rows and show the exception message.
                if (callaza_l_clsStreamWriter != null)
                {
                    try
                    {
                        callaza_l_clsStreamWriter.Close();
                        System.IO.File.Delete(callaza_a_sOutputFile = callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt);
                    }
                    catch { }
                }
                try
                {
                    if (callaza_a_sSeries != "")
                    {
                        string callaza_l_sSQL = callaza_i_sSelectDeleteBABO1.Replace("callaza_parameter", callaza_a_sSeries);
                        CALLAZA_m_ExecSQLCommand(callaza_l_sSQL);
                    }
                }
                catch { }
                CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");
            }

            return callaza_l_bRet;
        }//CALLAZA_m_CreateFile_Gemini_T

        /// <summary>
        /// Creates ZBR output file
        /// </summary>
        /// <param name="callaza_a_sStrOut">Bank output method</param>
        /// <param name="callaza_a_sPathOut">Path to output ZBR file</param>
        /// <param name="callaza_a_sFileName">File name</param>
        /// <param name="callaza_a_sExt">ZBR file extension</param>
        /// <param name="callaza_a_iLength">File sequence length</param>
        /// <param name="callaza_a_sPayMethCod">Payment method code</param>
        /// <param name="callaza_a_bGroupPayments">Grouped payment transactions</param>
        /// <param name="callaza_a_sSeries">Fyment transactions series</param>
        /// <param name="callaza_a_sOutputFile">Full path to output TXT file</param>
        /// <returns>Method was successfull</returns>
        private bool CALLAZA_m_CreateFile_Gemini_Z(string callaza_a_sStrOut, string callaza_a_sPathOut, string callaza_a_sFileName, string callaza_a_sExt, int callaza_a_iLength, string callaza_a_sPayMethCod, bool callaza_a_bGroupPayments, string callaza_a_sSeries, out string callaza_a_sOutputFile)
        {
            // False on every early return and on any exception; true only after the file is closed
            // and marked read-only.
            bool callaza_l_bRet = false;
            callaza_a_sOutputFile = "";
            System.IO.StreamWriter callaza_l_clsStreamWriter = null;

            try
            {
                int callaza_l_iOrd = 0;
                // Both hashtables are fetched again for every payment row.
                Hashtable callaza_l_htBPInfo;
                Hashtable callaza_l_htBPBankInfo;
                string callaza_l_sSQL;
                DataTable callaza_l_dtPayment;
                string callaza_l_sValue;
                string callaza_l_sTemp;

                // Only the Grouped flag differs between the branches, as in the text writers.
                if (callaza_a_bGroupPayments == true)
                {
                    callaza_l_sSQL = callaza_i_sSelectPLPR_01.Replace("callaza_parameter(Series)", callaza_a_sSeries);
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter(Grouped)", "1");
                    callaza_l_dtPayment = CALLAZA_m_GetDataTable(callaza_l_sSQL);
                }
                else
                {
                    callaza_l_sSQL = callaza_i_sSelectPLPR_01.Replace("callaza_parameter(Series)", callaza_a_sSeries);
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter(Grouped)", "0");
                    callaza_l_dtPayment = CALLAZA_m_GetDataTable(callaza_l_sSQL);
                }

                // This uses the same ERR convention as the other writers and returns before any
                // file is created.
                if ((callaza_l_dtPayment != null) && (callaza_l_dtPayment.Rows.Count == 1) && (callaza_l_dtPayment.Columns.Count == 1) && (callaza_l_dtPayment.Columns[0].ColumnName == "ERR"))
                {
                    string err = callaza_l_dtPayment.Rows[0][0].ToString();
                    callaza_i_sErrMsg = Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_SP", err);
                    callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", "\r\n");
                    CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");
                    return callaza_l_bRet;
                }

                if (CALLAZA_m_GetNextFileNameDB(callaza_a_sStrOut, callaza_a_sPathOut, callaza_a_sFileName, callaza_a_sExt, callaza_a_iLength, callaza_a_sSeries, out callaza_a_sFileName) == false)
                {
                    return callaza_l_bRet;
                }
                // The writer opens with ASCII encoding. Each line passes through
                // CALLAZA_m_PrekodujRetazec before it is written.
                string callaza_l_sLastSeq = callaza_a_sFileName.Substring(callaza_a_sFileName.Length - callaza_a_iLength);
                callaza_l_clsStreamWriter = new System.IO.StreamWriter(callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt, false, Encoding.ASCII);
                callaza_a_sOutputFile = callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt;

                #region OutputFile
                // The bank information supplies "account" for the account number and, in variant
                // G04O, for the prefix at the end of the line.
                Hashtable callaza_l_htMyBankInfo = CALLAZA_m_GetMyBankInfo(callaza_a_sPayMethCod);
                string callaza_l_sPrintingHeader = "";
                CALLAZA_m_GetAdminInfo("PrintingHeader", ref callaza_l_sPrintingHeader);

                foreach (DataRow callaza_l_dtrow in callaza_l_dtPayment.Rows)
                {
                    #region Items
                    callaza_l_iOrd += 1;
                    // Partner details are looked up by CardCode. Partner bank details are taken
                    // from the whole payment row.
                    callaza_l_htBPInfo = CALLAZA_m_GetBPInfo(callaza_l_dtrow["CardCode"].ToString());
                    callaza_l_htBPBankInfo = CALLAZA_m_GetBPBankInfo(callaza_l_dtrow);
                    // Each line starts with "INT" followed by the running number, formatted to 6
                    // characters.
                    callaza_l_sValue = "INT";
                    callaza_l_sValue += CALLAZA_m_DoplnNaPocetZnakov(callaza_l_iOrd, 6);
                    // Variant G04O writes the current date; all other variants write the row's
                    // DueDate. Both are appended unformatted, so the field width follows the
                    // source string.
                    if (callaza_a_sStrOut == "G04O")
                    {
                        callaza_l_sValue += CALLAZA_m_GetCurrentDateForSQL();
                    }
                    else
                    {
                        callaza_l_sValue += callaza_l_dtrow["DueDate"].ToString();
                    }
                    // This is a 140-character block. G04O fills it with blanks; other variants
                    // write the bank name, street, city and country, each padded or cut to 35.
                    if (callaza_a_sStrOut == "G04O")
                    {
                        callaza_l_sValue += "".PadRight(140, ' ');
                    }
                    else
                    {
                        callaza_l_sValue += callaza_l_htBPBankInfo["name"].ToString().PadRight(35, ' ').Substring(0, 35);
                        callaza_l_sValue += callaza_l_htBPBankInfo["street"].ToString().PadRight(35, ' ').Substring(0, 35);
                        callaza_l_sTemp = callaza_l_htBPBankInfo["city"].ToString().Trim();
                        callaza_l_sTemp = callaza_l_sTemp == "" ? callaza_l_htBPBankInfo["branch"].ToString() : callaza_l_sTemp;//city is empty. Then use column branch
                        callaza_l_sValue += callaza_l_sTemp.PadRight(35, ' ').Substring(0, 35);
                        callaza_l_sValue += callaza_l_htBPBankInfo["country"].ToString().PadRight(35, ' ').Substring(0, 35);
                    }
                    // The partner block is 140 characters wide in every variant. G04O writes "."
                    // padded to 35 for any blank field, while other variants pad the raw values
                    // and may leave a field all blank.
                    if (callaza_a_sStrOut == "G04O")
                    {
                        if (callaza_l_dtrow["CardName"].ToString().Trim() != "")
                        {
                            callaza_l_sValue += callaza_l_dtrow["CardName"].ToString().PadRight(35, ' ').Substring(0, 35);
                        }
                        else
                        {
                            callaza_l_sValue += ".".PadRight(35, ' ');
                        }

                        if (callaza_l_htBPInfo["street"].ToString().Trim() != "")
                        {
                            callaza_l_sValue += callaza_l_htBPInfo["street"].ToString().PadRight(35, ' ').Substring(0, 35);
                        }
                        else
                        {
                            callaza_l_sValue += ".".PadRight(35, ' ');
                        }

                        if (callaza_l_htBPInfo["city"].ToString().Trim() != "")
                        {
                            callaza_l_sValue += callaza_l_htBPInfo["city"].ToString().PadRight(35, ' ').Substring(0, 35);
                        }
                        else
                        {
                            callaza_l_sValue += ".".PadRight(35, ' ');
                        }

                        if (callaza_l_htBPInfo["country"].ToString().Trim() != "")
                        {
                            callaza_l_sValue += callaza_l_htBPInfo["country"].ToString().PadRight(35, ' ').Substring(0, 35);
                        }
                        else
                        {
                            callaza_l_sValue += ".".PadRight(35, ' ');
                        }
                    }
                    else
                    {
                        callaza_l_sValue += callaza_l_dtrow["CardName"].ToString().PadRight(35, ' ').Substring(0, 35);
                        callaza_l_sValue += callaza_l_htBPInfo["street"].ToString().PadRight(35, ' ').Substring(0, 35);
                        callaza_l_sValue += callaza_l_htBPInfo["city"].ToString().PadRight(35, ' ').Substring(0, 35);
                        callaza_l_sValue += callaza_l_htBPInfo["country"].ToString().PadRight(35, ' ').Substring(0, 35);
                    }
                    // Unlike the text formats, the decimal point is kept here. The amount is
                    // zero-padded on the left to 16 characters but not cut.
                    callaza_l_sTemp = CALLAZA_m_TransformNumberToString(CALLAZA_m_ParseDecimal(callaza_l_dtrow["Amount"].ToString()));
                    callaza_l_sValue += callaza_l_sTemp.PadLeft(16, '0');
                    // The currency is cut or padded to 3, followed by the own account number
                    // without its prefix, zero-padded to 10.
                    callaza_l_sValue += callaza_l_dtrow["DocCur"].ToString().PadRight(3, ' ').Substring(0, 3);
                    callaza_l_sValue += CALLAZA_m_GetAccountOnlyFromAccount(callaza_l_htMyBankInfo["account"].ToString()).PadLeft(10, '0').Substring(0, 10);
                    // All spaces are removed from the IBAN before padding to 34. For example,
                    // "SK12 3456" becomes "SK123456" followed by 26 spaces.
                    callaza_l_sValue += callaza_l_dtrow["IBAN"].ToString().Replace(" ", "").PadRight(34, ' ').Substring(0, 34);
                    callaza_l_sValue += callaza_l_dtrow["Charges"].ToString().PadRight(3, ' ').Substring(0, 3);
                    // A 3-character field follows. It is blank for G04O. Otherwise, ConsSym is
                    // zero-padded to 4 and its first character dropped: "308" gives "308" and "8"
                    // gives "008". When ConsSym is empty, the literal "120" is written.
                    if (callaza_a_sStrOut == "G04O")
                    {
                        callaza_l_sValue += "".PadRight(3, ' ');
                    }
                    else if (callaza_l_dtrow["ConsSym"].ToString() != "")
                    {
                        callaza_l_sValue += callaza_l_dtrow["ConsSym"].ToString().PadLeft(4, '0').Substring(1, 3);
                    }
                    else
                    {
                        callaza_l_sValue += "120";
                    }

                    // Variants G03O and G04O take the 2-character country code from the partner
                    // bank details; the others take it from the partner record.
                    if (callaza_a_sStrOut == "G03O" || callaza_a_sStrOut == "G04O")
                    {
                        callaza_l_sValue += callaza_l_htBPBankInfo["countrycode"].ToString().PadRight(2, ' ').Substring(0, 2);
                    }
                    else
                    {
                        callaza_l_sValue += callaza_l_htBPInfo["countrycode"].ToString().PadRight(2, ' ').Substring(0, 2);
                    }
                    // The remittance block is 140 characters in every variant. G04O writes four
                    // 35-character parts: Avizo or VarSym, then Pozn or ".", then two "." parts.
                    if (callaza_a_sStrOut == "G04O")
                    {
                        if (callaza_l_dtrow["Avizo"].ToString() != "")
                        {
                            callaza_l_sValue += callaza_l_dtrow["Avizo"].ToString().PadRight(35, ' ').Substring(0, 35);
                        }
                        else
                        {
                            callaza_l_sValue += callaza_l_dtrow["VarSym"].ToString().PadRight(35, ' ').Substring(0, 35);
                        }

                        if (callaza_l_dtrow["Pozn"].ToString().Trim() != "")
                        {
                            callaza_l_sValue += callaza_l_dtrow["Pozn"].ToString().PadRight(35, ' ').Substring(0, 35);
                        }
                        else
                        {
                            callaza_l_sValue += ".".PadRight(35, ' ');
                        }
                        callaza_l_sValue += ".".PadRight(35, ' ');
                        callaza_l_sValue += ".".PadRight(35, ' ');
                    }
                    else
                    {
                        if (callaza_l_dtrow["Avizo"].ToString() != "")
                        {
                            // Other variants use one 140-character field holding Avizo or VarSym,
                            // a space and Pozn. For example, Avizo "123" with Pozn "abc" gives
                            // "123 abc" followed by 133 spaces.
                            callaza_l_sValue += (callaza_l_dtrow["Avizo"].ToString() + " " + callaza_l_dtrow["Pozn"].ToString()).PadRight(140, ' ').Substring(0, 140);
                        }
                        else
                        {
                            callaza_l_sValue += (callaza_l_dtrow["VarSym"].ToString() + " " + callaza_l_dtrow["Pozn"].ToString()).PadRight(140, ' ').Substring(0, 140);
                        }
                    }
                    // This block is 22 characters in every variant. G04O writes blanks; the others
                    // write PrintingHeader (20) followed by "02" for G02O or "00" otherwise.
                    if (callaza_a_sStrOut == "G04O")
                    {
                        callaza_l_sValue += "".PadRight(22, ' ');
                    }
                    else
                    {
                        callaza_l_sValue += callaza_l_sPrintingHeader.PadRight(20, ' ').Substring(0, 20);
                        if (callaza_a_sStrOut == "G02O")
                        {
                            callaza_l_sValue += "02";
                        }
                        else
                        {
                            callaza_l_sValue += "00";
                        }
                    }
                    // G04O writes "." fields of 30, 33, 33 and 33 characters plus 11 blanks, which
                    // is 140 in total. This equals the 140 blanks of the other variants, so the
                    // fields stay aligned up to SWIFT.
                    if (callaza_a_sStrOut == "G04O")
                    {
                        callaza_l_sValue += ".".PadRight(30, ' ');
                        callaza_l_sValue += ".".PadRight(33, ' ');
                        callaza_l_sValue += ".".PadRight(33, ' ');
                        callaza_l_sValue += ".".PadRight(33, ' ');
                        callaza_l_sValue += "".PadRight(11, ' ');
                    }
                    else
                    {
                        callaza_l_sValue += "".PadRight(140, ' ').Substring(0, 140);
                    }
                    // SWIFT is padded or cut to 11 characters, and this field ends the line for
                    // every variant except G04O.
                    callaza_l_sValue += callaza_l_htBPBankInfo["swift"].ToString().PadRight(11, ' ').Substring(0, 11);
                    // Only G04O adds 12 more characters: the own account prefix, zero-padded to 6,
                    // and six characters of DueDate.
                    if (callaza_a_sStrOut == "G04O")
                    {
                        callaza_l_sValue += CALLAZA_m_GetPrefixOnlyFromAccount(callaza_l_htMyBankInfo["account"].ToString()).PadLeft(6, '0').Substring(0, 6);
                        // This takes the six characters starting at index 2 of DueDate. A DueDate
                        // shorter than eight characters throws, and the catch block handles it.
                        callaza_l_sValue += callaza_l_dtrow["DueDate"].ToString().Substring(2, 6);
                    }
                    // The whole line is converted before writing, as in the Gemini text writer.
                    callaza_l_sValue = CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false);

                    callaza_l_clsStreamWriter.WriteLine(callaza_l_sValue);
                    #endregion
                }
                #endregion
                // The file is flushed and closed before being marked read-only and archive.
                callaza_l_clsStreamWriter.Flush();
                callaza_l_clsStreamWriter.Close();
                System.IO.File.SetAttributes(callaza_a_sOutputFile, System.IO.FileAttributes.ReadOnly | System.IO.FileAttributes.Archive);
                callaza_l_bRet = true;
            }
            catch (Exception ex)
            {
                // This uses the same cleanup as the other writers: close and delete the partial
                // file, delete the series rows, then show the exception message and return false.
                if (callaza_l_clsStreamWriter != null)
                {
                    try
                    {
                        callaza_l_clsStreamWriter.Close();
                        System.IO.File.Delete(callaza_a_sOutputFile = callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt);
                    }
                    catch { }
                }
                try
                {
                    if (callaza_a_sSeries != "")
                    {
                        string callaza_l_sSQL = callaza_i_sSelectDeleteBABO1.Replace("callaza_parameter", callaza_a_sSeries);
                        CALLAZA_m_ExecSQLCommand(callaza_l_sSQL);
                    }
                }
                catch { }
                CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");
            }

            return callaza_l_bRet;
        }//CALLAZA_m_CreateFile_Gemini_Z
    }
}

/*
 * Builds a journal entry in memory and posts it through the company's business object API. A
 * caller sets the header properties, appends line objects with CALLAZA_m_JournalEntriesLineAdd,
 * and then calls CALLAZA_m_JournalEntriesAdd. That method copies the header values from the
 * instance passed in, and the lines from this instance's own list, onto a newly obtained journal
 * entry object. It then adds the entry and returns the new key. Posting does not empty the line
 * list, so CALLAZA_m_JournalEntriesLinesClear must run before another entry is built on the same
 * instance, and failures surface as exceptions carrying the company's last error code and text.
 */
using System;
using System.Collections;
using TorneVoCOM;

namespace CALLAZA.Base.JournalEntries
{
    /// <summary>
    /// Summary description for Journal_Entry
    /// </summary>
    public class CALLAZA_JournalEntries
    {
        #region Attributes

        /// <summary>
        /// Company connection used to create the journal entry object and to read the last error
        /// and the new object key; it is set only by the constructor.
        /// </summary>
        private Company callaza_i_sboCompany;
        private string callaza_i_sReference = "";
        private string callaza_i_sReference2 = "";
        private string callaza_i_sMemo = "";
        private string callaza_i_sProjectCode = "";
        /// <summary>
        /// Both dates default to the moment this instance was constructed, not the moment of
        /// posting, so a long-lived instance keeps that old time unless the properties are set.
        /// </summary>
        private DateTime callaza_i_dtmTaxDate = DateTime.Now;
        private DateTime callaza_i_dtmReferenceDate = DateTime.Now;
        /// <summary>
        /// -1 means no series was chosen; posting writes Series only when the value is greater than
        /// zero, so 0 and negatives leave the business object's own series.
        /// </summary>
        private int callaza_i_iSeries = -1;
        /// <summary>
        /// Untyped list of CALLAZA_JournalEntriesLine items kept in insertion order; null entries
        /// may be present and are skipped when posting.
        /// </summary>
        private ArrayList callaza_i_alJournalEntriesLines;

        #endregion

        #region Public methods

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="callaza_a_sboCompany"></param>
        public CALLAZA_JournalEntries(Company callaza_a_sboCompany)
        {
            callaza_i_sboCompany = callaza_a_sboCompany;
            callaza_i_alJournalEntriesLines = new ArrayList();
        }

        #endregion

        #region Proprieties

        public string CALLAZA_p_Reference
        {
            get { return callaza_i_sReference; }
            set { callaza_i_sReference = value; }
        }

        public string CALLAZA_p_Reference2
        {
            get { return callaza_i_sReference2; }
            set { callaza_i_sReference2 = value; }
        }

        public string CALLAZA_p_Memo
        {
            get { return callaza_i_sMemo; }
            set { callaza_i_sMemo = value; }
        }

        public string CALLAZA_p_ProjectCode
        {
            get { return callaza_i_sProjectCode; }
            set { callaza_i_sProjectCode = value; }
        }

        public DateTime CALLAZA_p_TaxDate
        {
            get { return callaza_i_dtmTaxDate; }
            set { callaza_i_dtmTaxDate = value; }
        }

        public DateTime CALLAZA_p_ReferenceDate
        {
            get { return callaza_i_dtmReferenceDate; }
            set { callaza_i_dtmReferenceDate = value; }
        }

        public int CALLAZA_p_Series
        {
            get { return callaza_i_iSeries; }
            set { callaza_i_iSeries = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Add new journal entry to System
        /// </summary>
        /// <param name="callaza_a_clsJournalEntries">Shared object CALLAZA_JournalEntries</param>
        /// <returns>Journal Entry ID</returns>
        public string CALLAZA_m_JournalEntriesAdd(CALLAZA_JournalEntries callaza_a_clsJournalEntries)
        {
            // Declared outside the try so the finally block can release the COM object on every
            // exit path.
            TorneVoCOM.JournalEntries callaza_l_sboJournalEntry = null;
            string callaza_l_sJournalEntryCode = "";

            try
            {
                // Header values are read from the argument, while lines below are read from this
                // instance, so callers normally pass the instance itself.
                callaza_l_sboJournalEntry = (TorneVoCOM.JournalEntries)callaza_i_sboCompany.GetBusinessObject(BoObjectTypes.oJournalEntries);
                callaza_l_sboJournalEntry.TaxDate = callaza_a_clsJournalEntries.CALLAZA_p_TaxDate;
                callaza_l_sboJournalEntry.ReferenceDate = callaza_a_clsJournalEntries.CALLAZA_p_ReferenceDate;
                // For example, the default -1 fails this test and Series stays untouched, while 5
                // posts the entry in series 5.
                if (callaza_a_clsJournalEntries.CALLAZA_p_Series > 0)
                {
                    callaza_l_sboJournalEntry.Series = callaza_a_clsJournalEntries.CALLAZA_p_Series;
                }
                callaza_l_sboJournalEntry.Reference = callaza_a_clsJournalEntries.CALLAZA_p_Reference;
                callaza_l_sboJournalEntry.Reference2 = callaza_a_clsJournalEntries.CALLAZA_p_Reference2;
                callaza_l_sboJournalEntry.Memo = callaza_a_clsJournalEntries.CALLAZA_p_Memo;
                callaza_l_sboJournalEntry.ProjectCode = callaza_a_clsJournalEntries.CALLAZA_p_ProjectCode;

                // Iterates this instance's line list, not the argument's, so lines added to a
                // different CALLAZA_JournalEntries object are not posted here.
                foreach (CALLAZA_JournalEntriesLine callaza_l_clsJournalEntryLine in callaza_i_alJournalEntriesLines)
                {
                    if (callaza_l_clsJournalEntryLine != null)
                    {
                        // Each element's values go into the Lines object's current line, and the
                        // Lines.Add call at the end of the block moves on so the next element
                        // fills a new line.
                        callaza_l_sboJournalEntry.Lines.ShortName = callaza_l_clsJournalEntryLine.CALLAZA_p_ShortName;
                        callaza_l_sboJournalEntry.Lines.ContraAccount = callaza_l_clsJournalEntryLine.CALLAZA_p_ContraAccount;
                        callaza_l_sboJournalEntry.Lines.Credit = callaza_l_clsJournalEntryLine.CALLAZA_p_Credit;
                        callaza_l_sboJournalEntry.Lines.Debit = callaza_l_clsJournalEntryLine.CALLAZA_p_Debit;
                        // System-currency amounts are copied only when the line asks for them;
                        // otherwise this code leaves CreditSys and DebitSys unset.
                        if (callaza_l_clsJournalEntryLine.CALLAZA_p_SystemCurrency)
                        {
                            callaza_l_sboJournalEntry.Lines.CreditSys = callaza_l_clsJournalEntryLine.CALLAZA_p_CreditSys;
                            callaza_l_sboJournalEntry.Lines.DebitSys = callaza_l_clsJournalEntryLine.CALLAZA_p_DebitSys;
                        }
                        callaza_l_sboJournalEntry.Lines.CostingCode = callaza_l_clsJournalEntryLine.CALLAZA_p_CostingCode;
                        callaza_l_sboJournalEntry.Lines.CostingCode2 = callaza_l_clsJournalEntryLine.CALLAZA_p_CostingCode2;
                        callaza_l_sboJournalEntry.Lines.CostingCode3 = callaza_l_clsJournalEntryLine.CALLAZA_p_CostingCode3;
                        callaza_l_sboJournalEntry.Lines.CostingCode4 = callaza_l_clsJournalEntryLine.CALLAZA_p_CostingCode4;
                        callaza_l_sboJournalEntry.Lines.CostingCode5 = callaza_l_clsJournalEntryLine.CALLAZA_p_CostingCode5;
                        callaza_l_sboJournalEntry.Lines.ProjectCode = callaza_l_clsJournalEntryLine.CALLAZA_p_ProjectCode;
                        callaza_l_sboJournalEntry.Lines.Reference1 = callaza_l_clsJournalEntryLine.CALLAZA_p_Reference1;
                        callaza_l_sboJournalEntry.Lines.Reference2 = callaza_l_clsJournalEntryLine.CALLAZA_p_Reference2;
                        callaza_l_sboJournalEntry.Lines.LineMemo = callaza_l_clsJournalEntryLine.CALLAZA_p_LineMemo;
                        // Every line takes the header's tax date rather than a date of its own.
                        callaza_l_sboJournalEntry.Lines.TaxDate = callaza_a_clsJournalEntries.CALLAZA_p_TaxDate;
                        // -1 marks a line with no branch, and for such a line BPLID is not
                        // written.
                        if (callaza_l_clsJournalEntryLine.CALLAZA_p_BPLID != -1)
                        {
                            callaza_l_sboJournalEntry.Lines.BPLID = callaza_l_clsJournalEntryLine.CALLAZA_p_BPLID;
                        }
                        callaza_l_sboJournalEntry.Lines.Add();
                    }
                }

                // A non-zero return code means the add failed, and the company's last error is
                // formatted into the exception message.
                if (callaza_l_sboJournalEntry.Add() != 0)
                {
                    throw new Exception(CALLAZA_m_CompanyGetLastErrorMessage());
                }
                // On success the company reports the key of the object just added, and that key
                // becomes the return value.
                callaza_i_sboCompany.GetNewObjectCode(out callaza_l_sJournalEntryCode);
            }
            catch (Exception ex)
            {
                // Every failure, including the one thrown above, is rewrapped, giving messages
                // such as "CALLAZA_JournalEntries :: ErrorCode: -10; Description: ...".
                throw new Exception("CALLAZA_JournalEntries :: " + ex.Message);
            }
            finally
            {
                // Releases the journal entry COM object whether posting succeeded or threw.
                if (System.Runtime.InteropServices.Marshal.IsComObject(callaza_l_sboJournalEntry)) System.Runtime.InteropServices.Marshal.ReleaseComObject(callaza_l_sboJournalEntry);
                callaza_l_sboJournalEntry = null;
            }

            // Reached only after a successful add, because every failure leaves the method through
            // the catch block.
            return callaza_l_sJournalEntryCode;
        }

        /// <summary>
        /// Add new journal entry line to System
        /// </summary>
        /// <param name="callaza_a_clsJournalEntriesLine">Shared object CALLAZA_JournalEntriesLine</param>
        public void CALLAZA_m_JournalEntriesLineAdd(CALLAZA_JournalEntriesLine callaza_a_clsJournalEntriesLine)
        {
            // The line is only stored here and nothing is sent to the company until
            // CALLAZA_m_JournalEntriesAdd runs; a null argument is accepted and later skipped.
            callaza_i_alJournalEntriesLines.Add(callaza_a_clsJournalEntriesLine);
        }

        /// <summary>
        /// Clear journal info lines from System
        /// </summary>
        public void CALLAZA_m_JournalEntriesLinesClear()
        {
            // Posting does not clear the list, so without this call the next entry built on the
            // same instance would repeat the earlier lines.
            callaza_i_alJournalEntriesLines.Clear();
        }

        /// <summary>
        /// Return last error message
        /// </summary>
        /// <returns>Last error message</returns>
        public string CALLAZA_m_CompanyGetLastErrorMessage()
        {
            string callaza_l_sErrorMsg = "";

            try
            {
                int callaza_l_iErrCode;
                string callaza_l_sErrMsg;

                // Reads the error of the most recent company operation, so it is meaningful only
                // directly after a failed call.
                callaza_i_sboCompany.GetLastError(out callaza_l_iErrCode, out callaza_l_sErrMsg);
                // For example, code -10 with text "x" gives "ErrorCode: -10; Description: x".
                callaza_l_sErrorMsg = "ErrorCode: " + callaza_l_iErrCode.ToString() + "; Description: " + callaza_l_sErrMsg;
            }
            catch (Exception ex)
            {
                // Failure to read the error is itself reported as an exception with its own
                // prefix.
                throw new Exception("CALLAZA_JournalEntry :: CompanyGetLastErrorMessage :: " + ex.Message);
            }
            return callaza_l_sErrorMsg;
        }

        #endregion
    }
}

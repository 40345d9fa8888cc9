using System;


namespace CALLAZA.Base.DataSupply
{
    /// <summary>
    /// Runs an SQL command, or takes an existing recordset, and presents the result as columns and
    /// rows built over that one recordset. The recordset must be assigned before the columns and
    /// rows are built, because both read it through the internal property; columns are built before
    /// rows. The SQL constructor either joins a transaction already open on the company or opens
    /// and closes its own around the query and the building of both collections. Dispose releases
    /// the columns, then the rows, then the recordset, but it releases the recordset only when the
    /// query constructor created it.
    /// </summary>
    public class CALLAZA_DataSupply  : IDisposable
    {
        private TorneVoCOM.Recordset callaza_i_sboRecordset;
        private bool callaza_i_bCreatedRecordset;
        private CALLAZA_Rows callaza_i_clsRows;
        private CALLAZA_Columns callaza_i_clsColumns;

        public CALLAZA_DataSupply(TorneVoCOM.Company callaza_a_sboCompany, string callaza_a_sSQLCommand)
        {
            bool bExecuteInTransaction = false;

            try
            {
                // When a transaction is already open, the caller owns it: this code neither
                // commits nor rolls it back, on success or on failure.
                if (callaza_a_sboCompany.InTransaction)
                {
                    bExecuteInTransaction = true;
                }
                else
                {
                    callaza_a_sboCompany.StartTransaction();
                }

                this.callaza_i_sboRecordset = (TorneVoCOM.Recordset)callaza_a_sboCompany.GetBusinessObject(TorneVoCOM.BoObjectTypes.BoRecordset);
                this.callaza_i_sboRecordset.DoQuery(callaza_a_sSQLCommand);
                this.callaza_i_clsColumns = new CALLAZA_Columns(this);
                this.callaza_i_clsRows = new CALLAZA_Rows(this);

                if (!bExecuteInTransaction)
                {
                    // The commit comes only after columns and rows are built, so a failure while
                    // building them still reaches the rollback below.
                    callaza_a_sboCompany.EndTransaction(TorneVoCOM.BoWfTransOpt.wf_Commit);
                }

                this.callaza_i_bCreatedRecordset = true;
            }
            catch (Exception ex)
            {
                if (!bExecuteInTransaction)
                {
                    callaza_a_sboCompany.EndTransaction(TorneVoCOM.BoWfTransOpt.wf_RollBack);
                }

                // The recordset is released on failure so that no half-built object keeps it.
                if (this.callaza_i_sboRecordset != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(this.callaza_i_sboRecordset)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.callaza_i_sboRecordset);
                    this.callaza_i_sboRecordset = null;
                }

                // The SQL text is put into the message so a failure can be traced to its command.
                // Only the original message is carried over, not its exception type or stack
                // trace.
                throw (new Exception("CALLAZA_DataSupply :: [SQL Command] {" + callaza_a_sSQLCommand + "} " + ex.Message));
            }
        }

        /// <summary>
        /// This constructor leaves the created flag false, so Dispose does not release this
        /// recordset and leaves it to its owner.
        /// </summary>
        public CALLAZA_DataSupply(TorneVoCOM.Recordset callaza_a_sboRecordset)
        {
            try
            {
                // The recordset is used in whatever state it arrives; the rows collection moves it
                // to the first record when it has any.
                this.callaza_i_sboRecordset = callaza_a_sboRecordset;
                this.callaza_i_clsColumns = new CALLAZA_Columns(this);
                this.callaza_i_clsRows = new CALLAZA_Rows(this);
            }
            catch (Exception ex)
            {
                if (this.callaza_i_sboRecordset != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(this.callaza_i_sboRecordset)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.callaza_i_sboRecordset);
                    this.callaza_i_sboRecordset = null;
                }

                throw (new Exception("CALLAZA_DataSupply :: " + ex.Message));
            }
        }

        public CALLAZA_Rows CALLAZA_p_Rows
        {
            get
            {
                return this.callaza_i_clsRows;
            }
        }
        public CALLAZA_Columns CALLAZA_p_Columns
        {
            get
            {
                return this.callaza_i_clsColumns;
            }
        }

        internal TorneVoCOM.Recordset CALLAZA_p_Recordset
        {
            get
            {
                return this.callaza_i_sboRecordset;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                // Columns are disposed first, releasing their field objects, then rows. Disposing
                // rows enumerates them and moves the recordset cursor, so both steps must run
                // before the recordset is released.
                if(this.callaza_i_clsColumns != null)
                    this.callaza_i_clsColumns.Dispose();

                if(this.callaza_i_clsRows != null)
                    this.callaza_i_clsRows.Dispose();

                if (this.callaza_i_bCreatedRecordset && this.callaza_i_sboRecordset != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(this.callaza_i_sboRecordset)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.callaza_i_sboRecordset);
                    this.callaza_i_sboRecordset = null;
                }
            }
        }
    }
}

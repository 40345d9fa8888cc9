/*
 * Stands for one record position in a data supply. It holds only its index and returns the data
 * supply's shared column set, which is the same object for every row. Rows therefore differ only
 * by index, which CALLAZA_Rows uses to move the recordset to that record when the row is fetched
 * through its indexer.
 */
using System;


namespace CALLAZA.Base.DataSupply
{
    public class CALLAZA_Row : IDisposable
    {
        private CALLAZA_DataSupply callaza_i_clsDataSupply;
        private int callaza_i_iIndex;

        public CALLAZA_Row(int callaza_a_iIndex, CALLAZA_DataSupply callaza_a_clsDataSupply)
        {
            this.callaza_i_iIndex = callaza_a_iIndex;
            this.callaza_i_clsDataSupply = callaza_a_clsDataSupply;
        }

        public CALLAZA_Columns CALLAZA_p_Columns
        {
            get
            {
                return this.callaza_i_clsDataSupply.CALLAZA_p_Columns;
            }
        }

        public int CALLAZA_p_Index
        {
            get
            {
                return this.callaza_i_iIndex;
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
                this.callaza_i_clsDataSupply = null;
            }
        }
    }
}

/*
 * Builds the column set of a data supply once, with one column per recordset field in field order,
 * and finds columns by name, position or instance. Names are kept in a separate list appended
 * together with the column list, so position i in both refers to the same column. A name lookup
 * finds the index in the name list and reads the column list at that index. A failed lookup throws
 * IndexOutOfRangeException with a localized message from CALLAZA_Lang, with %par1% replaced by the
 * requested key.
 */
using System;

using System.Collections;

namespace CALLAZA.Base.DataSupply
{
    public class CALLAZA_Columns: CollectionBase, IDisposable
    {
        /// <summary>
        /// Column names in field order, appended in step with List, so an index found here is valid
        /// in List.
        /// </summary>
        private ArrayList callaza_i_alNames;
        private CALLAZA_DataSupply callaza_i_clsDataSupply;

        private string callaza_i_sBaseFormName = "CALLAZA_DataSupply";

        public CALLAZA_Columns(CALLAZA_DataSupply callaza_a_clsDataSupply)
        {
            this.callaza_i_alNames = new ArrayList();

            this.callaza_i_clsDataSupply = callaza_a_clsDataSupply;

            // The loop runs once per field. With zero fields the set stays empty and every lookup
            // throws.
            for (int i = 0; i != this.callaza_i_clsDataSupply.CALLAZA_p_Recordset.Fields.Count; i++)
            {
                CALLAZA_Column oColumn = new CALLAZA_Column(i, this.callaza_i_clsDataSupply);
                this.CALLAZA_m_Add(oColumn);
            }
        }

        public CALLAZA_Column this[string callaza_a_sName]
        {
            get
            {
                CALLAZA_Column result = null;

                // IndexOf uses case-sensitive string equality and returns the first match. If two
                // fields share a name, at positions 2 and 5, the name always resolves to position
                // 2.
                int iIndex = this.callaza_i_alNames.IndexOf(callaza_a_sName);
                if (iIndex != -1)
                {
                    result = (CALLAZA_Column)this.List[iIndex];
                }
                else
                {
                    // An unknown name throws rather than returning null, so callers must check
                    // with CALLAZA_m_Contains first if the name is optional.
                    throw (new IndexOutOfRangeException(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(this.callaza_i_sBaseFormName, "CALLAZA_Column_01").Replace("%par1%", callaza_a_sName)));
                }

                return result;
            }
        }

        public CALLAZA_Column this[int callaza_a_iIndex]
        {
            get
            {
                CALLAZA_Column result = null;
                
                // Valid positions run from 0 to Count - 1. With 4 columns, both 4 and -1 throw.
                if ((callaza_a_iIndex >= 0) && (callaza_a_iIndex < this.List.Count))
                {
                    result = (CALLAZA_Column)this.List[callaza_a_iIndex];
                }
                else
                {
                    throw (new IndexOutOfRangeException(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(this.callaza_i_sBaseFormName, "CALLAZA_Column_02").Replace("%par1%", callaza_a_iIndex.ToString())));
                }

                return result;
            }
        }
        public CALLAZA_Column this[CALLAZA_Column callaza_a_clsColumn]
        {
            get
            {
                CALLAZA_Column result = null;

                // The column type does not override Equals, so this lookup is by reference. Only
                // the instance held here matches, not another column with the same name.
                int iIndex = this.List.IndexOf(callaza_a_clsColumn);
                if (iIndex != -1)
                {
                    result = (CALLAZA_Column)this.List[iIndex];
                }
                else
                {
                    throw (new IndexOutOfRangeException(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(this.callaza_i_sBaseFormName, "CALLAZA_Column_03").Replace("%par1%", callaza_a_clsColumn.CALLAZA_p_Name)));
                }

                return result;
            }
        }

        public bool CALLAZA_m_Contains(string callaza_a_sColumnName)
        {
            return this.callaza_i_alNames.Contains(callaza_a_sColumnName);
        }

        private bool CALLAZA_m_Add(CALLAZA_Column callaza_a_clsColumn)
        {
            bool result = false;

            // The constructor passes a new instance each time, so this reference check does not
            // reject a duplicate field name. Both lists grow together only when the check passes.
            if (!this.List.Contains(callaza_a_clsColumn))
            {
                this.callaza_i_alNames.Add(callaza_a_clsColumn.CALLAZA_p_Name);

                this.List.Add(callaza_a_clsColumn);

                result = true;
            }

            return result;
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
                // Only the columns are disposed, which releases their field objects; the data
                // supply itself is left to its owner.
                foreach (CALLAZA_Column oItem in this)
                {
                    oItem.Dispose();
                }

                this.callaza_i_alNames = null;
                this.callaza_i_clsDataSupply = null;
            }
        }
    }
}

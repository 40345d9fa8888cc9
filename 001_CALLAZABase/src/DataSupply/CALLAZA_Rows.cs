/*
 * Holds one row object per record and turns each indexed access into cursor moves on the shared
 * recordset, so fetching a row also positions the recordset on that record. The last requested
 * index is tracked so the next access takes few moves. A repeat of the same index needs no move
 * and a neighbour takes one step. Index 0 and the last index jump straight to their end; any other
 * index is walked to from whichever end lies on its side of the half-way point. The nested
 * enumerator reads through the indexer in ascending order, so a foreach walks the recordset one
 * MoveNext at a time.
 */
using System;
using System.Collections;

namespace CALLAZA.Base.DataSupply
{
    public class CALLAZA_Rows: CollectionBase, IDisposable
    {
        private CALLAZA_DataSupply callaza_i_clsDataSupply;
        /// <summary>
        /// Last valid index, RecordCount - 1, or -1 when the recordset is empty.
        /// </summary>
        private int callaza_i_iLastRecord;
        /// <summary>
        /// Starting value of the backward walk from the last record.
        /// </summary>
        private int callaza_i_iPreLastRecord;
        /// <summary>
        /// Index the cursor was last moved to. It starts at its default of 0, which matches the
        /// MoveFirst in the constructor.
        /// </summary>
        private int callaza_i_iLastIndex;
        /// <summary>
        /// Dividing line between walking forward from the first record and walking back from the
        /// last.
        /// </summary>
        private int callaza_i_iHalfIndex;

        private string callaza_i_sBaseFormName = "CALLAZA_DataSupply";

        public CALLAZA_Rows(CALLAZA_DataSupply callaza_a_clsDataSupply)
        {
            this.callaza_i_clsDataSupply = callaza_a_clsDataSupply;

            int iRecordCount = this.callaza_i_clsDataSupply.CALLAZA_p_Recordset.RecordCount;
            this.callaza_i_iLastRecord = iRecordCount - 1;
            if (iRecordCount > 0)
            {
                this.callaza_i_clsDataSupply.CALLAZA_p_Recordset.MoveFirst();
            }
            this.callaza_i_iPreLastRecord = iRecordCount - 2;
            // For example, 7 records give last 6, pre-last 5 and half floor(3.5) = 3; 1 record
            // gives 0, -1 and 0.
            float fHalf = (float)iRecordCount / 2;
            this.callaza_i_iHalfIndex = (int)Math.Floor(fHalf);
            
            for (int i = 0; i != iRecordCount; i++ )
            {
                CALLAZA_Row oRow = new CALLAZA_Row(i, this.callaza_i_clsDataSupply);
                this.CALLAZA_m_Add(oRow);
            }
        }

        public CALLAZA_Row this[int callaza_a_iIndex]
        {
            get
            {
                CALLAZA_Row result = null;

                // This check runs before the range test. The same index as the last access needs
                // no move, because the cursor is already there.
                if (callaza_a_iIndex == this.callaza_i_iLastIndex)
                {
                    result = (CALLAZA_Row)this.List[callaza_a_iIndex];
                }
                else if ((callaza_a_iIndex > -1) && (callaza_a_iIndex <= this.callaza_i_iLastRecord))
                {
                    result = (CALLAZA_Row)this.List[callaza_a_iIndex];

                    if (callaza_a_iIndex == 0)
                    {
                        this.callaza_i_clsDataSupply.CALLAZA_p_Recordset.MoveFirst();
                        this.callaza_i_iLastIndex = callaza_a_iIndex;
                    }
                    else if (callaza_a_iIndex == this.callaza_i_iLastRecord)
                    {
                        this.callaza_i_clsDataSupply.CALLAZA_p_Recordset.MoveLast();
                        this.callaza_i_iLastIndex = callaza_a_iIndex;
                    }
                    else {
                        // With 7 records and the cursor at 0, index 4 gives a difference of 4.
                        // That is not a neighbour, and 4 is not below the half of 3, so the code
                        // goes to the last record and steps back.
                        int iIndexDifference = callaza_a_iIndex - this.callaza_i_iLastIndex;
                        //take a move forward
                        if (iIndexDifference == 1)
                        {
                            this.callaza_i_clsDataSupply.CALLAZA_p_Recordset.MoveNext();
                            this.callaza_i_iLastIndex = callaza_a_iIndex;
                        }
                        //take a move backward
                        else if (iIndexDifference == -1)
                        {
                            this.callaza_i_clsDataSupply.CALLAZA_p_Recordset.MovePrevious();
                            this.callaza_i_iLastIndex = callaza_a_iIndex;
                        }
                        else if (callaza_a_iIndex < this.callaza_i_iHalfIndex)
                        {
                            this.callaza_i_clsDataSupply.CALLAZA_p_Recordset.MoveFirst();
                            // From the first record this takes one MoveNext per index step; index
                            // 2 takes MoveFirst and then two MoveNext calls.
                            for (int i = 1; i <= callaza_a_iIndex; i++)
                            {
                                this.callaza_i_clsDataSupply.CALLAZA_p_Recordset.MoveNext();
                            }
                            this.callaza_i_iLastIndex = callaza_a_iIndex;
                        }
                        else if (callaza_a_iIndex >= this.callaza_i_iHalfIndex)
                        {
                            this.callaza_i_clsDataSupply.CALLAZA_p_Recordset.MoveLast();
                            // The loop runs from pre-last down to the target, which is LastRecord
                            // - index MovePrevious calls. For index 4 of 7 that is i = 5 and 4:
                            // two steps from record 6 to record 4.
                            for (int i = this.callaza_i_iPreLastRecord; i >= callaza_a_iIndex; i--)
                            {
                                this.callaza_i_clsDataSupply.CALLAZA_p_Recordset.MovePrevious();
                            }
                            this.callaza_i_iLastIndex = callaza_a_iIndex;
                        }
                    }
                }
                else
                {
                    throw (new IndexOutOfRangeException(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(this.callaza_i_sBaseFormName, "CALLAZA_Row_01").Replace("%par1%", callaza_a_iIndex.ToString())));
                }

                return result;
            }
        }

        /// <summary>
        /// Reports the position this collection last set; cursor moves made on the recordset
        /// elsewhere are not reflected.
        /// </summary>
        public int CALLAZA_p_CurrentRowIndex
        {
            get
            {
                return this.callaza_i_iLastIndex;
            }
        }

        private bool CALLAZA_m_Add(CALLAZA_Row callaza_a_clsRow)
        {
            bool result = false;

            // Each row from the constructor is a new instance compared by reference, so every one
            // is added.
            if (!this.List.Contains(callaza_a_clsRow))
            {
                this.List.Add(callaza_a_clsRow);
                
                result = true;
            }

            return result;
        }

        public CALLAZA_RowsEnumerator GetEnumerator()
        {
            return new CALLAZA_RowsEnumerator(this);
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
                // This foreach binds to this type's own GetEnumerator. Disposal therefore goes
                // through the indexer and moves the recordset across every record before each row
                // is released.
                foreach (CALLAZA_Row oItem in this)
                {
                    oItem.Dispose();
                }

                this.callaza_i_clsDataSupply = null;
            }
        }

        public class CALLAZA_RowsEnumerator
        {
            private int callaza_i_iIndex;
            private CALLAZA_Rows callaza_i_clsRows;

            public CALLAZA_RowsEnumerator(CALLAZA_Rows callaza_a_clsRows)
            {
                this.callaza_i_clsRows = callaza_a_clsRows;
                this.callaza_i_iIndex = -1;
            }

            /// <summary>
            /// Only the counter advances here; the recordset moves when Current is read.
            /// </summary>
            public bool MoveNext()
            {
                this.callaza_i_iIndex++;

                return (callaza_i_iIndex < this.callaza_i_clsRows.Count);
            }

            public CALLAZA_Row Current
            {
                get
                {
                    // Reading Current calls the indexer, which moves the recordset. A second read
                    // at the same index does not move it, and an index past the end throws the
                    // localized IndexOutOfRangeException.
                    return this.callaza_i_clsRows[this.callaza_i_iIndex];
                }
            }
        }
    }
}

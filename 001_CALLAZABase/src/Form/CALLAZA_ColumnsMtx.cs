/*
 * A keyed collection of CALLAZA_ColumnMtx for one matrix, built on CollectionBase with a parallel
 * list of column UIDs. Adds append to both lists. Removals go through List.RemoveAt, and the
 * OnRemoveComplete hook drops the same position from the names. The filter properties build new
 * collections that share the same column instances. Lookups match by UID, or by UID or alias
 * through CALLAZA_m_Contains. A failed lookup or removal throws IndexOutOfRangeException with a
 * message from CALLAZA_Lang. In the usual cycle, column setters mark changes,
 * CALLAZA_p_ColumnsChanged collects them, and CALLAZA_m_ResetColumnsChangedProperty clears the
 * flags.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using CALLAZA.Base;
using SAPbouiCOM;
using TorneVoCOM;

namespace CALLAZA.Base.Form {
    /// <summary>
    /// Collection of matrix columns keyed by column UID; callaza_i_alNames stays aligned by
    /// position with List.
    /// </summary>
    public class CALLAZA_ColumnsMtx : CollectionBase {

        #region Attributes

        /// <summary>
        /// UIDs are matched exactly and case-sensitively. Only the CALLAZA_m_Add overloads append
        /// to this list.
        /// </summary>
        ArrayList callaza_i_alNames;
        CALLAZA_Matrix callaza_i_clsMatrix;
        String callaza_i_sBaseFormName = "CALLAZA_ColumnsMtx";

        #endregion

        #region Constructors

        public CALLAZA_ColumnsMtx(CALLAZA_Matrix callaza_a_clsMatrix) {
            this.callaza_i_clsMatrix = callaza_a_clsMatrix;
            this.callaza_i_alNames = new ArrayList();
        }

        #endregion

        #region Properties

        public CALLAZA_Matrix CALLAZA_p_ParentMatrix {
            get {
                return this.callaza_i_clsMatrix;
            }
        }

        /// <summary>
        /// Rebuilt on every access. The result holds the same column objects, so editing one
        /// changes the original, while removing one from the result leaves this collection intact.
        /// For example, with three columns where only the second changed, the result has one
        /// column, at index 0.
        /// </summary>
        public CALLAZA_ColumnsMtx CALLAZA_p_ColumnsChanged {
            get {
                CALLAZA_ColumnsMtx callaza_l_clsColumnsMtx = new CALLAZA_ColumnsMtx(this.callaza_i_clsMatrix);
                foreach (CALLAZA_ColumnMtx callaza_l_clsColumnMtx in this) {
                    if (callaza_l_clsColumnMtx.CALLAZA_p_ValueChanged) {
                        // Columns added here keep this collection as their parent, because
                        // CALLAZA_m_Add with an instance does not reassign it.
                        callaza_l_clsColumnsMtx.CALLAZA_m_Add(callaza_l_clsColumnMtx);
                    }
                }
                return callaza_l_clsColumnsMtx;
            }
        }

        /// <summary>
        /// Built the same way as CALLAZA_p_ColumnsChanged, filtered on the mandatory flag instead
        /// of the changed flag.
        /// </summary>
        public CALLAZA_ColumnsMtx CALLAZA_p_MandatoryColumns {
            get {
                CALLAZA_ColumnsMtx callaza_l_clsColumnsMtx = new CALLAZA_ColumnsMtx(this.callaza_i_clsMatrix);
                foreach (CALLAZA_ColumnMtx callaza_l_clsColumnMtx in this) {
                    if (callaza_l_clsColumnMtx.CALLAZA_p_Mandatory) {
                        callaza_l_clsColumnsMtx.CALLAZA_m_Add(callaza_l_clsColumnMtx);
                    }
                }
                return callaza_l_clsColumnsMtx;
            }
        }

        public CALLAZA_ColumnMtx this[String callaza_a_sColumnUID] {
            get {
                CALLAZA_ColumnMtx callaza_l_clsColumnMtx = null;
                Int32 callaza_l_iPosition = this.callaza_i_alNames.IndexOf(callaza_a_sColumnUID);
                if (callaza_l_iPosition != -1) {        // COLUMN ECONTRADA.
                    callaza_l_clsColumnMtx = (CALLAZA_ColumnMtx)this.List[callaza_l_iPosition];
                }
                else {                              // COLUMN NO ENONTRADA
                    // %par1% in the localized message is replaced by the missing UID.
                    throw new IndexOutOfRangeException(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(this.callaza_i_sBaseFormName, "CALLAZA_ColumnMtx_01").Replace("%par1%", callaza_a_sColumnUID));
                }
                return callaza_l_clsColumnMtx;
            }
        }

        public CALLAZA_ColumnMtx this[Int32 callaza_a_iIndex] {
            get {
                CALLAZA_ColumnMtx callaza_l_clsColumnMtx = null;
                // Valid indexes run from 0 to Count-1. The rejected index is put into the message.
                if (callaza_a_iIndex >= 0 && callaza_a_iIndex < this.List.Count) {
                    callaza_l_clsColumnMtx = (CALLAZA_ColumnMtx)this.List[callaza_a_iIndex];
                }
                else {
                    throw new IndexOutOfRangeException(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(this.callaza_i_sBaseFormName, "CALLAZA_ColumnMtx_02").Replace("%par1%", callaza_a_iIndex.ToString()));
                }
                return callaza_l_clsColumnMtx;
            }
        }

        public CALLAZA_ColumnMtx this[CALLAZA_ColumnMtx callaza_a_clsColumnMtx] {
            get {
                CALLAZA_ColumnMtx callaza_l_clsColumnMtx = null;
                // Matches by reference, so it returns the same instance or throws.
                Int32 callaza_l_iPosition = this.List.IndexOf(callaza_a_clsColumnMtx);
                if (callaza_l_iPosition != -1) {        // COLUMN ECONTRADA.
                    callaza_l_clsColumnMtx = (CALLAZA_ColumnMtx)this.List[callaza_l_iPosition];
                }
                else {                              // COLUMN NO ENONTRADA
                    throw new IndexOutOfRangeException(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(this.callaza_i_sBaseFormName, "CALLAZA_ColumnMtx_03").Replace("%par1%", callaza_a_clsColumnMtx.CALLAZA_p_ColumnUID));
                }
                return callaza_l_clsColumnMtx;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns null when the UID already exists, so callers must check the result before using
        /// it.
        /// </summary>
        public CALLAZA_ColumnMtx CALLAZA_m_Add(String callaza_a_sColumnUID) {
            CALLAZA_ColumnMtx callaza_l_clsColumnMtx = null;

            if (!this.callaza_i_alNames.Contains(callaza_a_sColumnUID)) {
                callaza_l_clsColumnMtx = new CALLAZA_ColumnMtx(callaza_a_sColumnUID, this);
                this.callaza_i_alNames.Add(callaza_a_sColumnUID);
                this.List.Add(callaza_l_clsColumnMtx);
            }
            return callaza_l_clsColumnMtx;
        }

        /// <summary>
        /// Returns false on a duplicate UID. The filter properties rely on this overload to share
        /// existing instances.
        /// </summary>
        public Boolean CALLAZA_m_Add(CALLAZA_ColumnMtx callaza_a_clsColumnMtx) {
            Boolean callaza_l_bAdded = false;

            if (!this.callaza_i_alNames.Contains(callaza_a_clsColumnMtx.CALLAZA_p_ColumnUID)) {
                this.callaza_i_alNames.Add(callaza_a_clsColumnMtx.CALLAZA_p_ColumnUID);
                this.List.Add(callaza_a_clsColumnMtx);
                callaza_l_bAdded = true;
            }
            return callaza_l_bAdded;
        }

        public Boolean CALLAZA_m_Remove(String callaza_a_sColumnUID) {
            Boolean callaza_l_bRemoved = false;

            Int32 callaza_l_iPosition = this.callaza_i_alNames.IndexOf(callaza_a_sColumnUID);
            if (callaza_l_iPosition != -1) {                // COLUMN ENCONTRADA.
                // OnRemoveComplete removes the UID at the same index, so it is not removed here.
                this.List.RemoveAt(callaza_l_iPosition);
                callaza_l_bRemoved = true;
            }
            else {                                      // COLUMN NO ENCONTRADA.
                // A missing UID throws. This message gets no %par1% replacement.
                throw new IndexOutOfRangeException(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(this.callaza_i_sBaseFormName, "CALLAZA_m_Remove_01"));
            }
            return callaza_l_bRemoved;
        }

        public Boolean CALLAZA_m_Remove(CALLAZA_ColumnMtx callaza_a_clsColumnMtx) {
            Boolean callaza_l_bRemoved = false;

            // Removal goes by the given column's UID, not its reference.
            Int32 callaza_l_iPosition = this.callaza_i_alNames.IndexOf(callaza_a_clsColumnMtx.CALLAZA_p_ColumnUID);
            if (callaza_l_iPosition != -1) {                // COLUMN ENCONTRADA.
                this.List.RemoveAt(callaza_l_iPosition);
                callaza_l_bRemoved = true;
            }
            else {                                      // COLUMN NO ENCONTRADA.
                throw new IndexOutOfRangeException(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(this.callaza_i_sBaseFormName, "CALLAZA_m_Remove_02"));
            }
            return callaza_l_bRemoved;
        }

        public Boolean CALLAZA_m_Contains(String callaza_a_sColumnUID_OR_ColumnAlias) {
            CALLAZA_ColumnMtx callaza_l_clsColumnMtx = null;
            return CALLAZA_m_Contains(callaza_a_sColumnUID_OR_ColumnAlias, out callaza_l_clsColumnMtx);
        }

        public Boolean CALLAZA_m_Contains(String callaza_a_sColumnUID_OR_ColumnAlias, out CALLAZA_ColumnMtx callaza_a_clsColumnMtx) {
            Boolean callaza_l_bContained = false;
            callaza_a_clsColumnMtx = null;

            // A UID match wins over an alias match. The alias is checked only when no UID matches,
            // and the first column in list order with that alias is returned. Columns without a
            // data source have the alias "", so passing "" matches the first of them. The out
            // value is null whenever the result is false.
            if (this.callaza_i_alNames.Contains(callaza_a_sColumnUID_OR_ColumnAlias)) { // Es un ColumnUID
                // Cannot throw here, because the UID was just found.
                callaza_a_clsColumnMtx = this[callaza_a_sColumnUID_OR_ColumnAlias];
                callaza_l_bContained = true;
            }
            else {                                                              // Es un ColumnAlias O no existe.
                foreach (CALLAZA_ColumnMtx callaza_l_clsColumnMtx in this) {
                    if (callaza_l_clsColumnMtx.CALLAZA_p_ColumnAlias == callaza_a_sColumnUID_OR_ColumnAlias) {
                        callaza_a_clsColumnMtx = callaza_l_clsColumnMtx;
                        callaza_l_bContained = true;
                        break;
                    }
                }
            }
            return callaza_l_bContained;
        }

        /// <summary>
        /// Call after saving so the next CALLAZA_p_ColumnsChanged only reports later edits.
        /// </summary>
        public void CALLAZA_m_ResetColumnsChangedProperty() {
            // Clears the flag on every column in this collection. On a filtered collection, this
            // clears the same shared instances.
            foreach (CALLAZA_ColumnMtx callaza_l_clsColumnMtx in this) {
                callaza_l_clsColumnMtx.CALLAZA_p_ValueChanged = false;
            }
        }

        #region RemoveComplete, ClearComplete

        /// <summary>
        /// Runs after the column has left the inner list, with its index, so the UIDs shift in
        /// step.
        /// </summary>
        protected override void OnRemoveComplete(Int32 index, Object value) {
            this.callaza_i_alNames.RemoveAt(index);
            base.OnRemoveComplete(index, value);
        }

        /// <summary>
        /// Runs after CollectionBase.Clear, so the UIDs empty together with the columns.
        /// </summary>
        protected override void OnClearComplete() {
            this.callaza_i_alNames.Clear();
            base.OnClearComplete();
        }

        #endregion

        #endregion
    }
}

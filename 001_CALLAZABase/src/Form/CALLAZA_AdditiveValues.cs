/*
 * A keyed collection of CALLAZA_AdditiveValue built on CollectionBase, with a parallel ArrayList
 * of identifiers. Adds append to both lists. Removals go through List.RemoveAt, and the
 * OnRemoveComplete hook drops the same position from the names. Clear empties both lists through
 * OnClearComplete. A duplicate identifier is refused rather than replaced. A failed lookup or
 * removal throws IndexOutOfRangeException with a message that CALLAZA_Lang picks by this class's
 * base name and a message code.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using CALLAZA.Base;

namespace CALLAZA.Base.Form {
    /// <summary>
    /// Collection keyed by identifier; callaza_i_alNames is kept at the same positions as List so
    /// that a name index is also a List index.
    /// </summary>
    public class CALLAZA_AdditiveValues : CollectionBase {

        #region Attributes

        /// <summary>
        /// Only the CALLAZA_m_Add overloads append to this list, so entries must be added through
        /// them to keep the positions matched.
        /// </summary>
        ArrayList callaza_i_alNames;
        CALLAZA_Form callaza_i_clsForm;
        /// <summary>
        /// Passed to CALLAZA_Lang to select this class's error messages.
        /// </summary>
        String callaza_i_sBaseFormName = "CALLAZA_AdditiveValues";

        #endregion

        #region Constructors

        public CALLAZA_AdditiveValues(CALLAZA_Form callaza_a_clsForm) {
            this.callaza_i_clsForm = callaza_a_clsForm;
            this.callaza_i_alNames = new ArrayList();
        }

        #endregion

        #region Properties

        public CALLAZA_Form CALLAZA_p_ParentForm {
            get {
                return this.callaza_i_clsForm;
            }
        }

        public CALLAZA_AdditiveValue this[String callaza_a_sIdentifier] {
            get {
                CALLAZA_AdditiveValue callaza_l_clsAdditiveValue = null;

                // ArrayList.IndexOf compares strings with Equals, so matching is exact and
                // case-sensitive. For example, "Total" and "total" are different keys.
                Int32 callaza_l_iPosition = this.callaza_i_alNames.IndexOf(callaza_a_sIdentifier);
                if (callaza_l_iPosition != -1) {        // ADIDIVE VALUE ECONTRADO.
                    callaza_l_clsAdditiveValue = (CALLAZA_AdditiveValue)this.List[callaza_l_iPosition];
                }
                else {                              // ADDITIVE VALUE NO ENCONTRADO
                    throw new IndexOutOfRangeException(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(this.callaza_i_sBaseFormName, "CALLAZA_AdditiveValue_01"));
                }
                return callaza_l_clsAdditiveValue;
            }
        }

        public CALLAZA_AdditiveValue this[Int32 callaza_a_iIndex] {
            get {
                CALLAZA_AdditiveValue callaza_l_clsAdditiveValue = null;

                // Valid indexes run from 0 to Count-1. Any other index throws with message code
                // _02 instead of the list's own exception.
                if (callaza_a_iIndex >= 0 && callaza_a_iIndex < this.List.Count) {
                    callaza_l_clsAdditiveValue = (CALLAZA_AdditiveValue)this.List[callaza_a_iIndex];
                }
                else {
                    throw new IndexOutOfRangeException(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(this.callaza_i_sBaseFormName, "CALLAZA_AdditiveValue_02"));
                }
                return callaza_l_clsAdditiveValue;
            }
        }

        public CALLAZA_AdditiveValue this[CALLAZA_AdditiveValue callaza_a_clsAdditiveValue] {
            get {
                CALLAZA_AdditiveValue callaza_l_clsAdditiveValue = null;

                // List.IndexOf uses Equals, which here compares references, so this returns the
                // very instance passed in or throws. It works as a membership check.
                Int32 callaza_l_iPosition = this.List.IndexOf(callaza_a_clsAdditiveValue);
                if (callaza_l_iPosition != -1) {        // ADIDIVE VALUE ECONTRADO.
                    callaza_l_clsAdditiveValue = (CALLAZA_AdditiveValue)this.List[callaza_l_iPosition];
                }
                else {                              // ADDITIVE VALUE NO ENCONTRADO
                    throw new IndexOutOfRangeException(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(this.callaza_i_sBaseFormName, "CALLAZA_AdditiveValue_03"));
                }
                return callaza_l_clsAdditiveValue;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns null when the identifier is already present. The existing entry is left
        /// untouched, and the table, field and value arguments are discarded.
        /// </summary>
        public CALLAZA_AdditiveValue CALLAZA_m_Add(String callaza_a_sIdentifier, String callaza_a_sTable, String callaza_a_sField, String callaza_a_sValue) {
            CALLAZA_AdditiveValue callaza_l_clsAdditiveValue = null;

            if (!this.callaza_i_alNames.Contains(callaza_a_sIdentifier)) {
                callaza_l_clsAdditiveValue = new CALLAZA_AdditiveValue(callaza_a_sIdentifier, callaza_a_sTable, callaza_a_sField, callaza_a_sValue, this);
                // Both lists append at their end, so the new entry's index equals its name index.
                // For example, with two entries present, both land at index 2.
                this.callaza_i_alNames.Add(callaza_a_sIdentifier);
                this.List.Add(callaza_l_clsAdditiveValue);
            }
            return callaza_l_clsAdditiveValue;
        }

        /// <summary>
        /// Returns false on a duplicate identifier. The added instance keeps whatever parent
        /// collection it was created with.
        /// </summary>
        public Boolean CALLAZA_m_Add(CALLAZA_AdditiveValue callaza_a_clsAdditiveValue) {
            Boolean callaza_l_bAdded = false;

            if (!this.callaza_i_alNames.Contains(callaza_a_clsAdditiveValue.CALLAZA_p_Identifier)) {
                this.callaza_i_alNames.Add(callaza_a_clsAdditiveValue.CALLAZA_p_Identifier);
                this.List.Add(callaza_a_clsAdditiveValue);
                callaza_l_bAdded = true;
            }
            return callaza_l_bAdded;
        }

        public Boolean CALLAZA_m_Remove(String callaza_a_sIdentifier) {
            Boolean callaza_l_bRemoved = false;

            Int32 callaza_l_iPosition = this.callaza_i_alNames.IndexOf(callaza_a_sIdentifier);
            if (callaza_l_iPosition != -1) {                // ADDITIVE VALUE ENCONTRADO.
                // RemoveAt fires OnRemoveComplete, which removes the name at this index. Removing
                // the name here as well would drop a second name and shift every later key.
                this.List.RemoveAt(callaza_l_iPosition);
                callaza_l_bRemoved = true;
            }
            else {                                      // ADDITIVE VALUE NO ENCONTRADO.
                // A missing identifier throws instead of returning false, so whenever this method
                // returns, the result is true.
                throw new IndexOutOfRangeException(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(this.callaza_i_sBaseFormName, "CALLAZA_m_Remove_01"));
            }
            return callaza_l_bRemoved;
        }

        public Boolean CALLAZA_m_Remove(CALLAZA_AdditiveValue callaza_a_clsAdditiveValue) {
            Boolean callaza_l_bRemoved = false;

            // Removal goes by the entry's identifier, not its reference, so a different instance
            // with the same identifier removes the stored one.
            Int32 callaza_l_iPosition = this.callaza_i_alNames.IndexOf(callaza_a_clsAdditiveValue.CALLAZA_p_Identifier);
            if (callaza_l_iPosition != -1) {                // ADDITIVE VALUE ENCONTRADO.
                this.List.RemoveAt(callaza_l_iPosition);
                callaza_l_bRemoved = true;
            }
            else {                                      // ADDITIVE VALUE NO ENCONTRADO.
                throw new IndexOutOfRangeException(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(this.callaza_i_sBaseFormName, "CALLAZA_m_Remove_02"));
            }
            return callaza_l_bRemoved;
        }

        public Boolean CALLAZA_m_Contains(String callaza_a_sIdentifier) {
            return this.callaza_i_alNames.Contains(callaza_a_sIdentifier);
        }

        #region RemoveComplete, ClearComplete

        /// <summary>
        /// CollectionBase calls this after the item has left the inner list, passing its index. The
        /// names shift in step: removing index 1 from [a,b,c] leaves [a,c] in both lists.
        /// </summary>
        protected override void OnRemoveComplete(Int32 index, Object value) {
            this.callaza_i_alNames.RemoveAt(index);
            base.OnRemoveComplete(index, value);
        }

        /// <summary>
        /// Runs after CollectionBase.Clear, so the names empty together with the entries.
        /// </summary>
        protected override void OnClearComplete() {
            this.callaza_i_alNames.Clear();
            base.OnClearComplete();
        }

        #endregion

        #endregion
    }
}

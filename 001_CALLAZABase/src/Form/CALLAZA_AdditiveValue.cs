/*
 * Holds one entry of identifier, table, field and a string value, owned by a
 * CALLAZA_AdditiveValues collection. Only the value can change after construction, and the
 * identifier is the key the owning collection indexes by.
 */
using System;

namespace CALLAZA.Base.Form {
    public class CALLAZA_AdditiveValue {

        #region Enumerations

        /// <summary>
        /// The value is stored as a string whatever kind is meant.
        /// </summary>
        public enum callaza_ValueType {
            Date,
            Numeric,
            String
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Back reference set only in the constructor. Adding this instance to another collection
        /// through CALLAZA_m_Add does not change it.
        /// </summary>
        CALLAZA_AdditiveValues callaza_i_clsAdditiveValues;
        String callaza_i_sIdentifier = "";
        String callaza_i_sTable = "";
        String callaza_i_sField = "";
        String callaza_i_sValue = "";

        #endregion

        #region Constructors

        public CALLAZA_AdditiveValue(String callaza_a_sIdentifier, String callaza_a_sTable, String callaza_a_sField, String callaza_a_sValue, CALLAZA_AdditiveValues callaza_a_clsAdditiveValues) {
            this.callaza_i_clsAdditiveValues = callaza_a_clsAdditiveValues;
            // The identifier has no setter, so the name a collection stored for this entry stays
            // equal to its identifier.
            this.callaza_i_sIdentifier = callaza_a_sIdentifier;
            this.callaza_i_sTable = callaza_a_sTable;
            this.callaza_i_sField = callaza_a_sField;
            this.callaza_i_sValue = callaza_a_sValue;
        }

        #endregion

        #region Properties

        public CALLAZA_AdditiveValues CALLAZA_p_ParentCollection {
            get {
                return this.callaza_i_clsAdditiveValues;
            }
        }

        public String CALLAZA_p_Identifier {
            get {
                return this.callaza_i_sIdentifier;
            }
        }

        public String CALLAZA_p_Table {
            get {
                return this.callaza_i_sTable;
            }
        }

        public String CALLAZA_p_Field {
            get {
                return this.callaza_i_sField;
            }
        }

        /// <summary>
        /// Plain string with no format conversion on get or set.
        /// </summary>
        public String CALLAZA_p_Value {
            get {
                return this.callaza_i_sValue;
            }
            set {
                this.callaza_i_sValue = value;
            }
        }

        #endregion
    }
}

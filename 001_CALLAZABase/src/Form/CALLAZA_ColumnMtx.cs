/*
 * Represents one matrix column bound to a UserDataSource and gives its value as text in two forms.
 * CALLAZA_p_Value converts between the stored text and the displayed format through the business
 * object, reached by walking the parent collection, matrix, matrix collection and form.
 * CALLAZA_p_ValueConverted passes the stored text through nearly unchanged. Both setters map
 * "true" and "false" to "Y" and "N" and mark the column changed, which CALLAZA_ColumnsMtx uses to
 * collect edited columns. The data source must be assigned before any value is read, and the
 * column alias comes from its UID.
 */
using System;
using SAPbouiCOM;
using TorneVoCOM;

namespace CALLAZA.Base.Form {
    public class CALLAZA_ColumnMtx {

        #region Attributes

        /// <summary>
        /// Every conversion reaches the form and business object through this parent chain, so the
        /// collection's matrix must be set.
        /// </summary>
        CALLAZA_ColumnsMtx callaza_i_clsColumnsMtx;
        /// <summary>
        /// Each column gets its own mapping object with a back reference to this column.
        /// </summary>
        CALLAZA_MappingMtx callaza_i_clsMappingMtx;
        bool callaza_i_bMandatory;
        string callaza_i_sColumnUID = "";
        /// <summary>
        /// Stays empty until a data source is assigned. CALLAZA_ColumnsMtx.CALLAZA_m_Contains
        /// compares names against it.
        /// </summary>
        string callaza_i_sColumnAlias = "";
        string callaza_i_sMandatoryErrMsg = "";
        UserDataSource callaza_i_sboUserDataSource;
        SAPbouiCOM.Column callaza_i_sboColumn;
        /// <summary>
        /// Set to true by both value setters. Cleared only by setting the property, as
        /// CALLAZA_ColumnsMtx.CALLAZA_m_ResetColumnsChangedProperty does.
        /// </summary>
        bool callaza_i_bValueChanged;

        #endregion

        #region Constructors

        public CALLAZA_ColumnMtx(String callaza_a_sColumnUID, CALLAZA_ColumnsMtx callaza_a_clsColumnsMtx) {
            this.callaza_i_sColumnUID = callaza_a_sColumnUID;
            this.callaza_i_clsColumnsMtx = callaza_a_clsColumnsMtx;
            this.callaza_i_clsMappingMtx = new CALLAZA_MappingMtx(this);
        }

        #endregion

        #region Properties

        public CALLAZA_ColumnsMtx CALLAZA_p_ParentCollection {
            get {
                return this.callaza_i_clsColumnsMtx;
            }
        }

        public CALLAZA_MappingMtx CALLAZA_p_MappingMtx {
            get {
                return this.callaza_i_clsMappingMtx;
            }
        }
    
        public String CALLAZA_p_ColumnUID {
            get {
                return this.callaza_i_sColumnUID;
            }
        }

        public String CALLAZA_p_ColumnAlias {
            get {
                return this.callaza_i_sColumnAlias;
            }
        }

        public Boolean CALLAZA_p_Mandatory {
            get {
                return this.callaza_i_bMandatory;
            }
            set {
                this.callaza_i_bMandatory = value;
            }
        }

        public String CALLAZA_p_MandatoryErrMsg {
            get {
                return this.callaza_i_sMandatoryErrMsg;
            }
            set {
                // A non-blank message is stored with a leading space, so "Required" becomes "
                // Required", and it also turns mandatory on. A blank or whitespace-only message
                // clears both the message and the flag. A null message throws on Trim.
                if (value.Trim() != "") {
                    this.callaza_i_sMandatoryErrMsg = " " + value;
                    this.callaza_i_bMandatory = true;
                }
                else {
                    this.callaza_i_sMandatoryErrMsg = "";
                    this.callaza_i_bMandatory = false;
                }
            }
        }

        public UserDataSource CALLAZA_p_SboUserDataSource {
            get {
                return this.callaza_i_sboUserDataSource;
            }
            set {
                this.callaza_i_sboUserDataSource = value;
                // The alias is copied once, when the data source is assigned. A null data source
                // is stored and then throws here.
                this.callaza_i_sColumnAlias = this.callaza_i_sboUserDataSource.UID;
            }
        }

        public SAPbouiCOM.Column CALLAZA_p_SboColumn {
            get {
                return this.callaza_i_sboColumn;
            }
            set {
                this.callaza_i_sboColumn = value;
            }
        }

        public Boolean CALLAZA_p_ValueChanged {
            get {
                return this.callaza_i_bValueChanged;
            }
            set {
                this.callaza_i_bValueChanged = value;
            }
        }

        public String CALLAZA_p_Value {
            get {
                String callaza_l_sValue = "";

                // Unlike the setter, this has no null check, so reading before a data source is
                // assigned throws. Any data type not listed leaves the result as "".
                switch (this.callaza_i_sboUserDataSource.DataType) {
                    case BoDataType.dt_DATE :       //// DATE
                        callaza_l_sValue = this.callaza_i_clsColumnsMtx.CALLAZA_p_ParentMatrix.CALLAZA_p_ParentCollection.CALLAZA_p_ParentForm.CALLAZA_p_Bussiness.CALLAZA_m_ConvertDateSqlToSap(this.callaza_i_sboUserDataSource.ValueEx);
                        break;
                    case BoDataType.dt_QUANTITY:    ///////// NUMERICO
                    case BoDataType.dt_PERCENT:
                    case BoDataType.dt_PRICE:
                    case BoDataType.dt_RATE:
                    case BoDataType.dt_SUM:
                    case BoDataType.dt_MEASURE:
                    case BoDataType.dt_SHORT_NUMBER:
                    case BoDataType.dt_LONG_NUMBER:
                        callaza_l_sValue = this.callaza_i_clsColumnsMtx.CALLAZA_p_ParentMatrix.CALLAZA_p_ParentCollection.CALLAZA_p_ParentForm.CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSqlToSap(this.callaza_i_sboUserDataSource.ValueEx);
                        // Prefixes a zero when the converted number begins with the add-on's
                        // decimal separator. For example, with "." as the separator, ".5" becomes
                        // "0.5".
                        if (callaza_l_sValue.StartsWith(this.callaza_i_clsColumnsMtx.CALLAZA_p_ParentMatrix.CALLAZA_p_ParentCollection.CALLAZA_p_ParentForm.CALLAZA_p_Bussiness.CALLAZA_p_AddOn.CALLAZA_p_DecimalSeparator)) {
                            callaza_l_sValue = "0" + callaza_l_sValue;
                        }
                        break;
                    case BoDataType.dt_SHORT_TEXT:  //// STRING
                    case BoDataType.dt_LONG_TEXT:
                        callaza_l_sValue = this.callaza_i_sboUserDataSource.ValueEx;
                        break;
                }
                return callaza_l_sValue;
            }
            set {
                // With no data source assigned, the setter does nothing and does not mark the
                // column changed.
                if (this.callaza_i_sboUserDataSource != null) {
                    String callaza_l_sValue = "";
                    // This check comes before the data type switch, so "true" in any letter case
                    // stores "Y" even in a date or numeric column.
                    if (value.ToUpper() == "TRUE") {
                        callaza_l_sValue = "Y";
                    }
                    else {
                        if (value.ToUpper() == "FALSE") {
                            callaza_l_sValue = "N";
                        }
                        else {
                            switch (this.callaza_i_sboUserDataSource.DataType) {
                                case BoDataType.dt_DATE :       //// DATE
                                    callaza_l_sValue = this.callaza_i_clsColumnsMtx.CALLAZA_p_ParentMatrix.CALLAZA_p_ParentCollection.CALLAZA_p_ParentForm.CALLAZA_p_Bussiness.CALLAZA_m_ConvertDateSapToSql(value, false, this.callaza_i_clsColumnsMtx.CALLAZA_p_ParentMatrix.CALLAZA_p_ParentCollection.CALLAZA_p_ParentForm.CALLAZA_p_AddOn.CALLAZA_p_SboCompany);
                                    break;
                                case BoDataType.dt_QUANTITY:    ///////// NUMERICO
                                case BoDataType.dt_PERCENT:
                                case BoDataType.dt_PRICE:
                                case BoDataType.dt_RATE:
                                case BoDataType.dt_SUM:
                                case BoDataType.dt_MEASURE:
                                case BoDataType.dt_SHORT_NUMBER:
                                case BoDataType.dt_LONG_NUMBER:
                                    callaza_l_sValue = this.callaza_i_clsColumnsMtx.CALLAZA_p_ParentMatrix.CALLAZA_p_ParentCollection.CALLAZA_p_ParentForm.CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSapToSql(value);
                                    break;
                                case BoDataType.dt_SHORT_TEXT:  //// STRING
                                case BoDataType.dt_LONG_TEXT:
                                    callaza_l_sValue = value;
                                    break;
                            }
                        }
                    }
                    // A data type outside the listed cases stores "". The column is marked changed
                    // even when the stored text is the same as before.
                    this.callaza_i_sboUserDataSource.ValueEx = callaza_l_sValue;
                    this.callaza_i_bValueChanged = true;
                }
            }
        }

        public String CALLAZA_p_ValueConverted {
            get {
                // Returns the stored text. Only numeric types get a leading zero, and only when
                // the text starts with a literal "." (".25" becomes "0.25"), regardless of the
                // add-on separator used by CALLAZA_p_Value.
                String callaza_l_sValue = this.callaza_i_sboUserDataSource.ValueEx;
                switch (this.callaza_i_sboUserDataSource.DataType) {
                    case BoDataType.dt_QUANTITY :    ///////// NUMERICO
                    case BoDataType.dt_PERCENT:
                    case BoDataType.dt_PRICE:
                    case BoDataType.dt_RATE:
                    case BoDataType.dt_SUM:
                    case BoDataType.dt_MEASURE:
                    case BoDataType.dt_SHORT_NUMBER:
                    case BoDataType.dt_LONG_NUMBER:
                        if (callaza_l_sValue.StartsWith(".")) {
                            callaza_l_sValue = "0" + callaza_l_sValue;
                        }
                        break;
                }
                return callaza_l_sValue;
            }
            set {
                if (this.callaza_i_sboUserDataSource != null) {
                    if (value.ToUpper() == "TRUE") {
                        this.callaza_i_sboUserDataSource.ValueEx = "Y";
                    }
                    else {
                        if (value.ToUpper() == "FALSE") {
                            this.callaza_i_sboUserDataSource.ValueEx = "N";
                        }
                        else {
                            // Stored as given without conversion, so the caller must supply text
                            // already in the data source's own format.
                            this.callaza_i_sboUserDataSource.ValueEx = value;
                        }
                    }
                    this.callaza_i_bValueChanged = true;
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// With true, the stored date passes through the business object's separated conversion.
        /// With false, the stored text is returned as is. A data source must already be assigned in
        /// either case.
        /// </summary>
        public String CALLAZA_m_ValueDateConverted(Boolean callaza_a_bOutputDateSeparator) {
            String callaza_l_sValue = "";

            if (callaza_a_bOutputDateSeparator) {
                callaza_l_sValue = this.callaza_i_clsColumnsMtx.CALLAZA_p_ParentMatrix.CALLAZA_p_ParentCollection.CALLAZA_p_ParentForm.CALLAZA_p_Bussiness.CALLAZA_m_ConvertDateSqlToSqlSeparated(this.callaza_i_sboUserDataSource.ValueEx);
            }
            else {
                callaza_l_sValue = this.callaza_i_sboUserDataSource.ValueEx;
            }
            return callaza_l_sValue;
        }

        #endregion
    }
}

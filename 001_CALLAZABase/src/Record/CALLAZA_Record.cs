/*
 * Writes one row of a named user table through the company's DI-API objects. A caller sets Code,
 * Name and field/value pairs, then calls CALLAZA_m_Add, CALLAZA_m_Update or CALLAZA_m_Remove, and
 * each of these runs CALLAZA_m_Operation. That method looks up the table, blanks all its fields,
 * locates or creates the row, applies the pairs and runs the operation. The result comes back as a
 * CALLAZA_RecordResult. A bad table name or an unknown code is reported in the result, while field
 * assignment errors throw. Code, name and the pairs are cleared after every call, whatever the
 * outcome, so each operation must be prepared anew.
 */
using System;
using System.Collections;
using TorneVoCOM;

namespace CALLAZA.Base.Record
{
    /// <summary>
    /// Record of a UserTable
    /// </summary>
    public class CALLAZA_Record : IDisposable
    {
        #region Attributes

        /// <summary>
        /// Company connection used for every table lookup and error read; Dispose only drops this
        /// reference and does not disconnect or release the company.
        /// </summary>
        private Company callaza_i_sboCompany;
        /// <summary>
        /// Whether the target row is known, set during each operation and reset to false at its
        /// end; Add forces it true.
        /// </summary>
        private bool callaza_i_bGetByKey;
        private string callaza_i_sUserTable = "";
        private string callaza_i_sCode = "";
        private string callaza_i_sName = "";
        /// <summary>
        /// Field names and values are parallel lists matched by position, so the Nth name receives
        /// the Nth value.
        /// </summary>
        private ArrayList callaza_i_alUserFields;
        private ArrayList callaza_i_alUserValues;

        #endregion

        #region Public methods

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="callaza_a_sboCompany">SBO Company object</param>
        /// <param name="callaza_a_sUserTable">Name of UserTable</param>
        public CALLAZA_Record(Company callaza_a_sboCompany, string callaza_a_sUserTable)
        {
            callaza_i_sboCompany = callaza_a_sboCompany;
            callaza_i_sUserTable = callaza_a_sUserTable;
            callaza_i_alUserFields = new ArrayList();
            callaza_i_alUserValues = new ArrayList();
        }

        #endregion

        #region Public properties

        /// <summary>
        /// SBO Company's object property
        /// </summary>
        public Company CALLAZA_p_Company
        {
            get { return callaza_i_sboCompany; }
        }

        /// <summary>
        /// UserTable's name property
        /// </summary>
        public string CALLAZA_p_UserTable
        {
            get { return callaza_i_sUserTable; }
        }

        /// <summary>
        /// Code of UserTable's property
        /// </summary>
        public string CALLAZA_p_Code
        {
            get { return callaza_i_sCode; }
            set { callaza_i_sCode = value; }
        }

        /// <summary>
        /// Name of UserTable's property
        /// </summary>
        public string CALLAZA_p_Name
        {
            get { return callaza_i_sName; }
            set { callaza_i_sName = value; }
        }

        /// <summary>
        /// Collection of UserTable's name of UserFields
        /// </summary>
        public ArrayList CALLAZA_p_UserFields
        {
            get { return callaza_i_alUserFields; }
        }

        /// <summary>
        /// Collection of UserFields's value of UserFields
        /// </summary>
        public ArrayList CALLAZA_p_UserValues
        {
            get { return callaza_i_alUserValues; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Set UserTable's name of UserFields and its value
        /// </summary>
        /// <param name="callaza_a_sUserField">UserTable's name of UserFields</param>
        /// <param name="callaza_a_sValue">UserFields's value of UserFields</param>
        public void CALLAZA_m_SetUserFieldAndValue(string callaza_a_sUserField, string callaza_a_sValue)
        {
            // Adds to both lists together so their positions stay aligned; a field named twice is
            // assigned twice, and the later value wins.
            callaza_i_alUserFields.Add(callaza_a_sUserField);
            callaza_i_alUserValues.Add(callaza_a_sValue);
        }

        /// <summary>
        /// Set UserTable's name of UserFields and its value from SBO_Segment UserTable's name
        /// </summary>
        /// <param name="callaza_a_sUserTableName">UserTable's name</param>
        /// <param name="callaza_a_sValuePrimaryKey">Primary key's value</param>
        public void CALLAZA_m_SetUserTablePrimaryKey(string callaza_a_sUserTableName, string callaza_a_sValuePrimaryKey)
        {
            try
            {
                // The user field name is the table name with the character right after the last
                // underscore removed, prefixed by "U_".
                int iLastIndexOfMinusSign = callaza_a_sUserTableName.LastIndexOf("_");
                // For example, "ABC_XDEF" gives an index of 3 and yields "U_" + "ABC_" + "DEF" =
                // "U_ABC_DEF". With no underscore the index is -1, so only the first character is
                // dropped: "TABLE" becomes "U_ABLE". An underscore in the final position makes the
                // second Substring throw.
                string sUserField = "U_" + callaza_a_sUserTableName.Substring(0, (iLastIndexOfMinusSign + 1)) + callaza_a_sUserTableName.Substring(iLastIndexOfMinusSign + 2);
                CALLAZA_m_SetUserFieldAndValue(sUserField, callaza_a_sValuePrimaryKey);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Add Record to UserTable
        /// </summary>
        /// <returns>Record's Result</returns>
        public CALLAZA_RecordResult CALLAZA_m_Add()
        {
            // Add uses the stored code and name as the new row's key and name.
            return CALLAZA_m_Operation(callaza_enum_RecordOperation.Add);
        }

        /// <summary>
        /// Update Record to UserTable
        /// </summary>
        /// <returns>Record's Result</returns>
        public CALLAZA_RecordResult CALLAZA_m_Update()
        {
            // Update first finds the row by the stored code, and an unknown code yields an error
            // result rather than an exception.
            return CALLAZA_m_Operation(callaza_enum_RecordOperation.Update);
        }

        /// <summary>
        /// Remove Record to UserTable
        /// </summary>
        /// <returns>Record's Result</returns>
        public CALLAZA_RecordResult CALLAZA_m_Remove()
        {
            // Remove finds the row by the stored code and ignores any field/value pairs, which are
            // still cleared afterwards.
            return CALLAZA_m_Operation(callaza_enum_RecordOperation.Remove);
        }

        #endregion

        #region Private methods

        #region Generate Record's Result

        /// <summary>
        /// Generate Record's Result of DI-API operation
        /// </summary>
        /// <param name="callaza_a_sboCompany">SBO Company Object</param>
        /// <param name="callaza_a_ReturnCode">Return code of DI-API operation</param>
        /// <returns>Record's Result with detail of DI-API operation</returns>
        private CALLAZA_RecordResult CALLAZA_m_GenerateRecordResultDB(Company callaza_a_sboCompany, int callaza_a_ReturnCode)
        {
            int iErrCode = 0;
            string sErrMsg = "";
            CALLAZA_RecordResult callaza_r_callazaRecordResult = new CALLAZA_RecordResult();

            // Zero is success, and the result keeps IsError false with ErrorCode "0".
            if (callaza_a_ReturnCode != 0)
            {
                try
                {
                    // The numeric code and text come from the company's last error, not from the
                    // return code passed in.
                    callaza_a_sboCompany.GetLastError(out iErrCode, out sErrMsg);
                    callaza_r_callazaRecordResult.CALLAZA_p_IsError = true;
                    callaza_r_callazaRecordResult.CALLAZA_p_ErrorCode = iErrCode.ToString();
                    callaza_r_callazaRecordResult.CALLAZA_p_ErrorMsg = sErrMsg;
                }
                catch (Exception ex)
                {
                    callaza_r_callazaRecordResult.CALLAZA_p_IsError = true;
                    callaza_r_callazaRecordResult.CALLAZA_p_ErrorCode = callaza_a_ReturnCode.ToString();
                    callaza_r_callazaRecordResult.CALLAZA_p_ErrorMsg = ex.Message;
                    // If reading the last error itself fails, the exception is rethrown with a
                    // class prefix instead of being returned.
                    throw new Exception("CALLAZA_Record :: " + ex.Message);
                }
            }
            else
            {
                callaza_r_callazaRecordResult.CALLAZA_p_ErrorCode = callaza_a_ReturnCode.ToString();
            }

            return callaza_r_callazaRecordResult;
        }

        /// <summary>
        /// Generate Record's Result of CALLAZA operation
        /// </summary>
        /// <param name="callaza_a_sErrMsg">Error Message of CALLAZA operation</param>
        /// <returns>Record's Result with detail of CALLAZA operation</returns>
        private CALLAZA_RecordResult CALLAZA_m_GenerateRecordResultCALLAZA(string callaza_a_sErrMsg)
        {
            // The code "CALLAZA" marks failures detected by this class, such as a bad table name
            // or code, as distinct from numeric DI-API error codes.
            return new CALLAZA_RecordResult
            {
                CALLAZA_p_IsError = true,
                CALLAZA_p_ErrorCode = "CALLAZA",
                CALLAZA_p_ErrorMsg = callaza_a_sErrMsg
            };
        }

        /// <summary>
        /// Generate Record's Result
        /// </summary>
        /// <returns>Record's Result</returns>
        private CALLAZA_RecordResult CALLAZA_m_GenerateRecordResultOK()
        {
            // A fresh result has IsError false and empty code and message.
            return new CALLAZA_RecordResult();
        }

        #endregion

        /// <summary>
        /// Add, update or remove the Record from UserTable
        /// </summary>
        /// <param name="callaza_a_enum">Type of Operation: Add, Update, Remove</param>
        /// <returns>Record's Result</returns>
        private CALLAZA_RecordResult CALLAZA_m_Operation(callaza_enum_RecordOperation callaza_a_enum)
        {
            UserTable callaza_l_sboUserTable = null;
            Fields callaza_l_sboFields = null;
            CALLAZA_RecordResult callaza_l_CALLAZA_RecordResult = null;
            // Stays 0 if no operation runs, though every path that reaches the switch assigns it.
            int iRetCode = 0;

            try
            {
                try
                {
                    // Any failure to find the table, not only a wrong name, is reported as an
                    // invalid name.
                    callaza_l_sboUserTable = callaza_i_sboCompany.UserTables.Item(callaza_i_sUserTable);
                }
                catch
                {
                    callaza_l_CALLAZA_RecordResult = CALLAZA_m_GenerateRecordResultCALLAZA("Company {" + callaza_i_sboCompany.CompanyName + "}:  UserTable {" + callaza_i_sUserTable + "}: Invalid UserTable name !");
                    // This early return still passes through the finally block, so the caller's
                    // code, name and pairs are discarded here as well.
                    return callaza_l_CALLAZA_RecordResult;
                }
                // Field collection of the table object, blanked below so values left on the shared
                // table object from earlier use do not leak into this write.
                callaza_l_sboFields = callaza_l_sboUserTable.UserFields.Fields;

                // Clear fields
                CALLAZA_m_ClearFields(callaza_l_sboFields);

                if (callaza_a_enum == callaza_enum_RecordOperation.Update || callaza_a_enum == callaza_enum_RecordOperation.Remove)
                {
                    // Find using the code:
                    callaza_i_bGetByKey = callaza_l_sboUserTable.GetByKey(callaza_i_sCode);
                    // The name is overwritten only when the row was found and a non-empty name was
                    // given, so an empty name keeps the stored one.
                    if (callaza_i_bGetByKey && callaza_i_sName != "")
                    {
                        callaza_l_sboUserTable.Name = callaza_i_sName;
                    }
                }
                else if (callaza_a_enum == callaza_enum_RecordOperation.Add)
                {
                    callaza_l_sboUserTable.Code = callaza_i_sCode;
                    callaza_l_sboUserTable.Name = callaza_i_sName;
                    // Add does not look the row up; duplicate codes are left for the Add call
                    // itself to reject.
                    callaza_i_bGetByKey = true;
                }

                // With the Get By Key True
                if (callaza_i_bGetByKey)
                {
                    // Remove skips field assignment because only the row key matters for deletion.
                    if (callaza_a_enum != callaza_enum_RecordOperation.Remove)
                    {
                        string sField = "";

                        try
                        {
                            int iIndex = -1;
                            foreach (string sUserField in callaza_i_alUserFields)
                            {
                                iIndex += 1;
                                // Remembers the current field so the error message can name the
                                // one that failed.
                                sField = sUserField;
                                // If fewer values than names were given, indexing the value list
                                // throws here and the error names the unmatched field.
                                callaza_l_sboFields.Item(sUserField).Value = callaza_i_alUserValues[iIndex];
                            }
                        }
                        catch (Exception ex)
                        {
                            string sMsg = "Company {" + callaza_i_sboCompany.CompanyName + "}:  UserTable {" + callaza_i_sUserTable + "}:  UserField {" + sField + "} " + ex.Message + " !";
                            callaza_l_CALLAZA_RecordResult = CALLAZA_m_GenerateRecordResultCALLAZA(sMsg);
                            // The thrown message is wrapped again below, giving for example
                            // "CALLAZA_Record :: Operation :: Update :: Company {...}: UserTable
                            // {...}: UserField {U_X} ... !".
                            throw new Exception(sMsg);
                        }
                    }

                    iRetCode = 0;
                    switch (callaza_a_enum)
                    {
                        case callaza_enum_RecordOperation.Add:
                            iRetCode = callaza_l_sboUserTable.Add();
                            break;

                        case callaza_enum_RecordOperation.Update:
                            iRetCode = callaza_l_sboUserTable.Update();
                            break;

                        case callaza_enum_RecordOperation.Remove:
                            iRetCode = callaza_l_sboUserTable.Remove();
                            break;
                    }
                    // The DI return code is turned into a result, and a non-zero code is reported
                    // through the result, not thrown.
                    callaza_l_CALLAZA_RecordResult = CALLAZA_m_GenerateRecordResultDB(callaza_i_sboCompany, iRetCode);
                }
                else
                {
                    // Reached only for Update or Remove when GetByKey did not find the code,
                    // including an empty code.
                    callaza_l_CALLAZA_RecordResult = CALLAZA_m_GenerateRecordResultCALLAZA("Company {" + callaza_i_sboCompany.CompanyName + "}:  UserTable {" + callaza_i_sUserTable + "}:  Code {" + callaza_i_sCode + "} invalid !");
                }
            }
            catch (Exception ex)
            {
                // Every exception leaving this method carries the operation name, such as "Add",
                // after the class prefix.
                throw new Exception("CALLAZA_Record :: Operation :: " + callaza_a_enum.ToString() + " :: " + ex.Message);
            }
            finally
            {
                // Per-call state is reset on every path, so a failed call must be fully prepared
                // again before it is retried.
                callaza_i_alUserFields.Clear();
                callaza_i_alUserValues.Clear();
                callaza_i_sCode = "";
                callaza_i_sName = "";
                callaza_i_bGetByKey = false;

                if (callaza_l_sboFields != null)
                {
                    // The fields collection is released before the table object that it came from.
                    if (System.Runtime.InteropServices.Marshal.IsComObject(callaza_l_sboFields)) System.Runtime.InteropServices.Marshal.ReleaseComObject(callaza_l_sboFields);
                    callaza_l_sboFields = null;
                }

                if (callaza_l_sboUserTable != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(callaza_l_sboUserTable)) System.Runtime.InteropServices.Marshal.ReleaseComObject(callaza_l_sboUserTable);
                    callaza_l_sboUserTable = null;
                }
            }

            return callaza_l_CALLAZA_RecordResult;
        }

        private void CALLAZA_m_ClearFields(Fields callaza_a_sboFields)
        {
            // Uses a fixed count taken once, so an empty collection runs no iterations.
            for (int i = 0, iCount = callaza_a_sboFields.Count; i != iCount; i++)
            {
                // Sets each field to an empty string before the caller's pairs are applied, so
                // fields not named by the caller are written empty.
                callaza_a_sboFields.Item(i).Value = string.Empty;
            }
        }

        #endregion

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only managed references are dropped; there is no finalizer, so the false branch does
        /// nothing.
        /// </summary>
        protected virtual void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                callaza_i_sboCompany = null;
            }
        }

        #endregion

        /// <summary>
        /// Selects which UserTable call CALLAZA_m_Operation makes and how it locates the row; its
        /// name also appears in exception messages.
        /// </summary>
        private enum callaza_enum_RecordOperation
        {
            Add = 0,
            Update = 1,
            Remove = 2
        }
    }
}

/*
 * Wraps the DI company and UI application for the add-on's shared helper routines. Some helpers
 * read field names, field IDs, key values, currencies and licence data from the database, filling
 * query templates whose values are escaped by CALLAZA_m_EscapeSqlValue. Others turn the clock and
 * input strings into the date, time, month and amount strings the forms use. Still others drive
 * SAP Business One forms, enabling, hiding, focusing and linking items. Query helpers release COM
 * objects or dispose CALLAZA_DataSupply in finally blocks, and the licence checks compare a stored
 * key with an encrypted string built from module and add-on data.
 */
using System;
using System.Data;
using System.Collections;

//SAP
using SAPbouiCOM;
using TorneVoCOM;

using CALLAZA.Base;
using CALLAZA.Base.AddOn;
using CALLAZA.Base.DataSupply;
using CALLAZA.Base.GlobalCrypting;
using CALLAZA.Base.StoredProcs;

namespace CALLAZA.Base.Bussiness
{
    public partial class CALLAZA_Bussiness
    {
        //Errors Getter
        public string CALLAZA_m_CompanyGetLastErrorMessage()
        {
            // Starts empty, so the caller gets an empty string only if the COM call returns no
            // values; otherwise the text reads like "ErrorCode: -10; Description: ..." built from
            // both out values.
            string callaza_l_sErrorMessage = "";
            int callaza_l_iErrorCode;
            string callaza_l_sErrMsg;

            try
            {
                CALLAZA_p_SboCompany.GetLastError(out callaza_l_iErrorCode, out callaza_l_sErrMsg);
                callaza_l_sErrorMessage = "ErrorCode: " + callaza_l_iErrorCode + "; Description: " + callaza_l_sErrMsg;
            }
            catch (Exception ex)
            {
                // Any failure of GetLastError is rethrown with a fixed prefix, keeping only the
                // original message and not the inner exception.
                throw new Exception("CALLAZA_AddOn :: CompanyGetLastErrorMessage :: " + ex.Message);
            }
            
            return callaza_l_sErrorMessage;
        }
        
        //Users Fields Getter
        public ArrayList CALLAZA_m_GetUserFields(TorneVoCOM.Company callaza_a_sboCompany, string callaza_a_sTableName, 
                                                string callaza_a_sPrefixNamespace, string callaza_a_sPrefixNamespace2)
        {
            ArrayList callaza_l_alUserFields = null;
            CALLAZA_DataSupply callaza_l_clsDataSupply = null;
            TorneVoCOM.Fields callaza_l_sboFields = null;
            TorneVoCOM.UserFields callaza_l_sboUserFields = null;
            TorneVoCOM.UserTable callaza_l_sboUserTable = null;
            TorneVoCOM.UserTables callaza_l_sboUserTables = null;
            string callaza_l_sSelectUserFields;

            try
            {
                // The list is created inside try, so a caller never receives null; on no matches
                // it gets an empty list.
                callaza_l_alUserFields = new ArrayList();

                //If the table is in the add-on namespace we use the UserTables object
                if (callaza_a_sTableName.IndexOf(callaza_a_sPrefixNamespace) != -1 || 
                    (callaza_a_sPrefixNamespace2 != "" ? (callaza_a_sTableName.IndexOf(callaza_a_sPrefixNamespace2) != -1) : false))
                {
                    // Add-on tables are read through the UserTables collection of the given
                    // company. Each Field name is added as reported by the object model.
                    callaza_l_sboUserTables = callaza_a_sboCompany.UserTables;
                    callaza_l_sboUserTable = callaza_l_sboUserTables.Item(callaza_a_sTableName);
                    callaza_l_sboUserFields = callaza_l_sboUserTable.UserFields;
                    callaza_l_sboFields = callaza_l_sboUserFields.Fields;

                    foreach (TorneVoCOM.Field callaza_l_sboField in callaza_l_sboFields)
                        callaza_l_alUserFields.Add(callaza_l_sboField.Name);
                }
                else
                {
                    // Other tables go through the query template with the table name escaped. The
                    // rows give bare alias IDs, so "U_" is put in front to match the user field
                    // names of the first branch; an alias Price becomes U_Price.
                    callaza_l_sSelectUserFields = callaza_i_sSelectUserFields.Replace("callaza_parameter(TableID)", CALLAZA_m_EscapeSqlValue(callaza_a_sTableName));
 
                    callaza_l_clsDataSupply = new CALLAZA_DataSupply(callaza_a_sboCompany, callaza_l_sSelectUserFields);

                    if (callaza_l_clsDataSupply.CALLAZA_p_Rows.Count > 0)
                    {
                        foreach (CALLAZA_Row callaza_l_clsRow in callaza_l_clsDataSupply.CALLAZA_p_Rows)
                        {
                            callaza_l_alUserFields.Add("U_" + callaza_l_clsRow.CALLAZA_p_Columns["AliasID"].CALLAZA_p_Value);
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The COM wrappers are released from the innermost Fields back out to UserTables,
                // the reverse of the order they were obtained in. Each one is checked for null,
                // since the SQL branch never sets them.
                if (callaza_l_sboFields != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(callaza_l_sboFields)) System.Runtime.InteropServices.Marshal.ReleaseComObject(callaza_l_sboFields);
                    callaza_l_sboFields = null;
                }

                if (callaza_l_sboUserFields != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(callaza_l_sboUserFields)) System.Runtime.InteropServices.Marshal.ReleaseComObject(callaza_l_sboUserFields);
                    callaza_l_sboUserFields = null;
                }

                if (callaza_l_sboUserTable != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(callaza_l_sboUserTable)) System.Runtime.InteropServices.Marshal.ReleaseComObject(callaza_l_sboUserTable);
                    callaza_l_sboUserTable = null;
                }

                if (callaza_l_sboUserTables != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(callaza_l_sboUserTables)) System.Runtime.InteropServices.Marshal.ReleaseComObject(callaza_l_sboUserTables);
                    callaza_l_sboUserTables = null;
                }

                // The data supply exists only on the SQL branch and is disposed here, whether the
                // loop finished or threw.
                if (callaza_l_clsDataSupply != null)
                {
                    callaza_l_clsDataSupply.Dispose();
                    callaza_l_clsDataSupply = null;
                }
            }

            return callaza_l_alUserFields;
        }

        //Field UID Getter
        public int CALLAZA_m_GetFieldUID(string callaza_a_sTableName, string callaza_a_sFieldName) 
        {
            CALLAZA_DataSupply callaza_l_clsDataSupply = null;
            int callaza_l_iFieldUID = -1;
            string callaza_l_sSelectUserField;

            try
            {
                // The stored alias has no "U_" before an add-on prefix, so it is removed. With
                // prefix ABC, U_ABCPrice becomes ABCPrice. A field without either prefix keeps its
                // "U_" unchanged.
                string callaza_l_sAliasID = callaza_a_sFieldName.Replace("U_" + CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace, CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace);
                if (CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace2 != "")
                    callaza_l_sAliasID = callaza_l_sAliasID.Replace("U_" + CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace2, CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace2);

                // Both the table name and the derived alias are escaped before they go into the
                // template, so an apostrophe in either becomes two.
                callaza_l_sSelectUserField = callaza_i_sSelectUserField.Replace("callaza_parameter(TableID)", CALLAZA_m_EscapeSqlValue(callaza_a_sTableName))
                                                                .Replace("callaza_parameter(AliasID)", CALLAZA_m_EscapeSqlValue(callaza_l_sAliasID));
 
                callaza_l_clsDataSupply = new CALLAZA_DataSupply(CALLAZA_p_SboCompany, callaza_l_sSelectUserField);
                // Stays -1 when the query finds no row. A non-numeric FieldID makes int.Parse
                // throw, and that exception goes to the caller.
                if (callaza_l_clsDataSupply.CALLAZA_p_Rows.Count > 0)
                    callaza_l_iFieldUID = int.Parse(callaza_l_clsDataSupply.CALLAZA_p_Rows[0].CALLAZA_p_Columns["FieldID"].CALLAZA_p_Value);
            }
            catch(Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (callaza_l_clsDataSupply != null)
                {
                    callaza_l_clsDataSupply.Dispose();
                    callaza_l_clsDataSupply = null;
                }
            }

            return callaza_l_iFieldUID;
        }

        //Field Name Getter
        public string CALLAZA_m_GetFieldName(string callaza_a_sTableName, string callaza_a_sFieldID) 
        {
            string callaza_l_sSelectFieldName = "";
            string callaza_l_sFieldName = "";
            TorneVoCOM.Recordset callaza_l_sboRecordSet;
            TorneVoCOM.Fields callaza_l_sboFields;
            TorneVoCOM.Field callaza_l_sboField;

            try
            {
                // A fresh recordset from the add-on's company runs the filled template. The name
                // is taken from column 0 of the current record as text, so the template has to put
                // the name first.
                callaza_l_sboRecordSet = (TorneVoCOM.Recordset)CALLAZA_p_AddOn.CALLAZA_p_SboCompany.GetBusinessObject(BoObjectTypes.BoRecordset);

                callaza_l_sSelectFieldName = callaza_i_sSelectUserFieldName.Replace("callaza_parameter(TableID)", CALLAZA_m_EscapeSqlValue(callaza_a_sTableName))
                                                                    .Replace("callaza_parameter(FieldID)", CALLAZA_m_EscapeSqlValue(callaza_a_sFieldID));
                callaza_l_sboRecordSet.DoQuery(callaza_l_sSelectFieldName);

                callaza_l_sboFields = callaza_l_sboRecordSet.Fields;
                callaza_l_sboField = callaza_l_sboFields.Item(0);
                callaza_l_sFieldName = callaza_l_sboField.Value.ToString();
            }
            catch(Exception ex)
            {
                throw ex;
            }
            finally
            {
                
            }

            return callaza_l_sFieldName;
        }

        //Detail Account
        public void CALLAZA_m_DetailAccount(SAPbouiCOM.Form callaza_a_sboForm, string callaza_a_sItemUID) 
        {
            string callaza_l_sValue = "";
            SAPbouiCOM.Form callaza_l_sboFormDetailAccount;

            try
            {
                // Opens the form through menu item 1537 and then takes the first open form of type
                // 804, so it relies on the menu having created or focused that form.
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.ActivateMenuItem("1537");
                callaza_l_sboFormDetailAccount = CALLAZA_p_AddOn.CALLAZA_p_SboApplication.Forms.GetFormByTypeAndCount(804, 1);
                
                // The form is frozen while it switches to find mode and gets its search value, and
                // unfrozen after the click on item "1" runs the search.
                callaza_l_sboFormDetailAccount.Freeze(true);
                callaza_l_sboFormDetailAccount.Mode = BoFormMode.fm_FIND_MODE;

                // The value is read from the editable twin of the given item, with CALLAZA_N
                // replaced by CALLAZA_E in its UID.
                callaza_a_sItemUID = callaza_a_sItemUID.Replace("CALLAZA_N", "CALLAZA_E");
                callaza_l_sValue = CALLAZA_m_GetItemValue(callaza_a_sboForm, callaza_a_sItemUID).ToString();
                // The value read from the source form goes into item "13" of the opened form as
                // its search criterion.
                CALLAZA_m_SetItemValue(callaza_l_sboFormDetailAccount, "13", callaza_l_sValue);

                callaza_l_sboFormDetailAccount.Items.Item("1").Click(BoCellClickType.ct_Regular);
                callaza_l_sboFormDetailAccount.Freeze(false);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        //Call Stored Procedure
        public CALLAZA_ResultSP CALLAZA_m_RunStoredProcedure(string callaza_a_sNameSP, ArrayList callaza_a_alInputParams)
        {
            // Each call builds a new CALLAZA_StoredProc over the add-on and company and returns
            // its result object untouched.
            CALLAZA_StoredProc callaza_l_clsStoredProc = new CALLAZA_StoredProc(CALLAZA_p_AddOn, CALLAZA_p_SboCompany);

            return callaza_l_clsStoredProc.CALLAZA_m_RunSP(callaza_a_sNameSP, callaza_a_alInputParams);
        }

        //Call Stored Procedure
        public CALLAZA_ResultSP CALLAZA_m_RunStoredProcedure(string callaza_a_sNameSP, ArrayList callaza_a_alInputParams, bool callaza_a_bInTransaction)
        {

            // Same as the two-argument overload, with the transaction flag passed straight to
            // CALLAZA_m_RunSP.
            CALLAZA_StoredProc callaza_l_clsStoredProc = new CALLAZA_StoredProc(CALLAZA_p_AddOn, CALLAZA_p_SboCompany);

            return callaza_l_clsStoredProc.CALLAZA_m_RunSP(callaza_a_sNameSP, callaza_a_alInputParams, callaza_a_bInTransaction);
        }

        //UserTables - New PrimaryKey
        public string CALLAZA_m_GetUserTableNewPrimaryKey(string callaza_a_sUserTableName)
        {
            int callaza_l_iPrimaryKey = 0;
            string callaza_l_sTable;
            string callaza_l_sColumn;
            string callaza_l_sSelect;
            CALLAZA_DataSupply callaza_l_clsDataSupply = null;

            try
            {
                // The key column name comes from the table name. The part up to and including the
                // last underscore is kept, and the character just after it is skipped. For
                // XYZ_TMYTAB: position 3, T1 "XYZ_", T2 "MYTAB", so the column is U_XYZ_MYTAB.
                // With no underscore the position is -1, T1 is empty and only the first character
                // is dropped.
                int callaza_l_iPos = callaza_a_sUserTableName.LastIndexOf("_");
                string callaza_l_sT1 = callaza_a_sUserTableName.Substring(0, callaza_l_iPos + 1);
                string callaza_l_sT2 = callaza_a_sUserTableName.Substring(callaza_l_iPos + 2);
                callaza_l_sTable = callaza_a_sUserTableName;
                callaza_l_sColumn = "U_" + callaza_l_sT1 + callaza_l_sT2;
                // The table and column go into the template as they are, without
                // CALLAZA_m_EscapeSqlValue, so the name must already be a valid identifier.
                callaza_l_sSelect = callaza_i_sSelectMaxColumnFromTable.Replace("callaza_parameter(Table)", callaza_l_sTable)
                                                                .Replace("callaza_parameter(Column)", callaza_l_sColumn);

                callaza_l_clsDataSupply = CALLAZA_m_GetDataSupply(callaza_l_sSelect);
                // The new key is the maximum plus one; if the maximum is 41 the method returns
                // "42". When the query returns no row the key stays 0 and "0" is returned.
                if (callaza_l_clsDataSupply.CALLAZA_p_Rows.Count > 0)
                {
                    callaza_l_iPrimaryKey = CALLAZA_m_ParseInt(callaza_l_clsDataSupply.CALLAZA_p_Rows[0].CALLAZA_p_Columns[0].CALLAZA_p_Value);
                    callaza_l_iPrimaryKey++;
                }
            }
            catch(Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The data supply is disposed whether or not parsing threw. The key is turned to
                // text only after that cleanup.
                if (callaza_l_clsDataSupply != null)
                    callaza_l_clsDataSupply.Dispose();
            }

            return callaza_l_iPrimaryKey.ToString();
        }

        //SELECT Return First Value
        public string CALLAZA_m_GetFirstValueFromRecord(string callaza_a_sSelect)
        {
            string callaza_l_sValue = "";
            CALLAZA_DataSupply callaza_l_clsDataSupply = null;
            
            try
            {
                // The caller's SELECT runs as written, with nothing escaped here. Only the cell in
                // row 0, column 0 is read, and an empty result gives "".
                callaza_l_clsDataSupply = CALLAZA_m_GetDataSupply(callaza_a_sSelect);

                //Only one rows with one cell
                if (callaza_l_clsDataSupply.CALLAZA_p_Rows.Count > 0)
                    callaza_l_sValue = callaza_l_clsDataSupply.CALLAZA_p_Rows[0].CALLAZA_p_Columns[0].CALLAZA_p_Value;
            }
            catch(Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (callaza_l_clsDataSupply != null)
                    callaza_l_clsDataSupply.Dispose();
            }

            return callaza_l_sValue;
        }

        //SELECT Currencies
        public ArrayList CALLAZA_m_GetCurrencies()
        {
            ArrayList callaza_l_alCurrencies = new ArrayList();;
            CALLAZA_DataSupply callaza_l_clsDataSupply = null;
            
            try
            {
                //Currencies
                callaza_l_clsDataSupply = CALLAZA_m_GetDataSupply(callaza_i_sSelectCurrencies);

                // Each row gives one currency code from its first column, in query order. The list
                // feeds the list-based CALLAZA_m_OdstranKodMeny overload.
                foreach (CALLAZA_Row callaza_l_clsRow in callaza_l_clsDataSupply.CALLAZA_p_Rows)
                    callaza_l_alCurrencies.Add(callaza_l_clsRow.CALLAZA_p_Columns[0].CALLAZA_p_Value);
            }
            catch(Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (callaza_l_clsDataSupply != null)
                    callaza_l_clsDataSupply.Dispose();
            }

            return callaza_l_alCurrencies;
        } 

        //Functions - Polozka - Texty
        public string CALLAZA_m_VratPoslednyDenVRoku()
        {
            int callaza_l_iYear = 0;
            string callaza_l_sDateInSap = "";

            try
            {
                callaza_l_iYear = DateTime.Now.Year;
                // Builds year plus "1231", such as "20241231" for the current year, and leaves the
                // SAP display format to CALLAZA_m_ConvertDateSqlToSap.
                callaza_l_sDateInSap = CALLAZA_m_ConvertDateSqlToSap(callaza_l_iYear.ToString() + "1231");
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return callaza_l_sDateInSap;
        }

        /// <summary>
        /// Strips every listed currency code that occurs in the value, each from the previous
        /// result. If no code matches, the value is returned unchanged.
        /// </summary>
        public string CALLAZA_m_OdstranKodMeny(string callaza_a_sHodnota, ArrayList callaza_a_alCurrencies)
        {
            string callaza_l_sValue = callaza_a_sHodnota;
            
            try
            {   
                //Odstranenie kodumeny
                foreach (string callaza_l_sCurrency in callaza_a_alCurrencies)
                {
                    // Only the first occurrence of each code is removed, and later codes are
                    // searched in the shortened string. "100 EUR" with EUR in the list becomes
                    // "100 " and then "100" after the final Trim. A null entry makes IndexOf
                    // throw.
                    int callaza_l_iIndex = callaza_l_sValue.IndexOf(callaza_l_sCurrency);
                    
                    if (callaza_l_iIndex != -1)
                        callaza_l_sValue = callaza_l_sValue.Remove(callaza_l_iIndex, callaza_l_sCurrency.Length);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return callaza_l_sValue.Trim();
        }

        /// <summary>
        /// Keeps only the characters of a number, dropping every other character, such as a
        /// currency code or text. The kept set is the digits 0 to 9, the add-on's decimal and
        /// thousand separators, and the minus sign. Order is kept, and the result is trimmed only
        /// at its ends.
        /// </summary>
        public string CALLAZA_m_OdstranKodMeny(string callaza_a_sHodnota)
        {
            ArrayList callaza_l_alCharOfNumber;
            int callaza_l_iLnValue = 0;
            string callaza_l_sValue = "";

            try
            {
                callaza_l_alCharOfNumber = new ArrayList();

                for (int i = 0; i < 10; i++)
                    callaza_l_alCharOfNumber.Add(i.ToString());
                callaza_l_alCharOfNumber.Add(CALLAZA_p_AddOn.CALLAZA_p_DecimalSeparator);
                callaza_l_alCharOfNumber.Add(CALLAZA_p_AddOn.CALLAZA_p_ThousandSeparator);
                callaza_l_alCharOfNumber.Add("-");

                foreach (Char callaza_l_cChar in callaza_a_sHodnota.ToCharArray())
                {
                    // Membership is tested on the one-character string, so a separator longer than
                    // one character never matches and its characters are dropped. With "," and " "
                    // as separators, "1 234,50 EUR" becomes "1 234,50".
                    if (callaza_l_alCharOfNumber.Contains(callaza_l_cChar.ToString()))
                    {
                        callaza_l_sValue = callaza_l_sValue + callaza_l_cChar.ToString();
                        callaza_l_iLnValue++;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return callaza_l_sValue.Trim();
        }

        public string CALLAZA_m_SpocitajDvaStringyFormatDatovy(string callaza_a_sPrvaHodnota, string callaza_a_sDruhaHodnota)
        {   
            decimal callaza_l_dPrvaHodnota = 0;
            decimal callaza_l_dDruhaHodnota = 0;
            decimal callaza_l_dSum = 0;
            string callaza_l_sValue = "";

            try
            {
                // Both strings go through CALLAZA_m_ParseDecimal before adding. The sum is turned
                // back to text with the default decimal ToString, which follows the current
                // culture.
                callaza_l_dPrvaHodnota = CALLAZA_m_ParseDecimal(callaza_a_sPrvaHodnota);
                callaza_l_dDruhaHodnota = CALLAZA_m_ParseDecimal(callaza_a_sDruhaHodnota);

                callaza_l_dSum = callaza_l_dPrvaHodnota + callaza_l_dDruhaHodnota;
                callaza_l_sValue = callaza_l_dSum.ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return callaza_l_sValue;
        }

        public string CALLAZA_m_StringToDate(string callaza_a_sString)
        {
            string callaza_l_sDate = "";

            try
            {
                // An empty input returns "". Any other input needs at least six characters once
                // the dots are removed, or indexing throws.
                if (callaza_a_sString != "")
                {
                    //SAP B1 Format RRRRMMDD
                    char[] callaza_l_cDate = callaza_a_sString.Replace(".", "").ToCharArray();
                    // Reads the input as DDMMYY and writes 20YYMMDD. "31.12.24" becomes "311224"
                    // and then "20241231". Only dots are removed, so other separators shift the
                    // digits.
                    callaza_l_sDate = "20" + callaza_l_cDate[4] + callaza_l_cDate[5] + callaza_l_cDate[2] + callaza_l_cDate[3] + callaza_l_cDate[0] + callaza_l_cDate[1];
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return callaza_l_sDate;
        }

        public string CALLAZA_m_StringToDateSUvodzovkami(string callaza_a_sString)
        {
            string callaza_l_sDate = "";

            try
            {
                // Gives a value ready to drop into SQL text: the same 20YYMMDD date in
                // apostrophes, as '20241231', or the bare word NULL for an empty input.
                if (callaza_a_sString != "")
                {
                    //SAP B1 Format RRRRMMDD
                    char[] callaza_l_cDate = callaza_a_sString.Replace(".", "").ToCharArray();
                    callaza_l_sDate = "'20" + callaza_l_cDate[4] + callaza_l_cDate[5] + callaza_l_cDate[2] + callaza_l_cDate[3] + callaza_l_cDate[0] + callaza_l_cDate[1] + "'";
                }
                else
                    callaza_l_sDate = "NULL";
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return callaza_l_sDate;
        }

        public string CALLAZA_m_OdcitajDvaDecimale(string callaza_a_sPrvaHodnota, string callaza_a_sDruhaHodnota)
        {   
            decimal callaza_l_dPrvaHodnota = 0;
            decimal callaza_l_dDruhaHodnota = 0;
            decimal callaza_l_dDifference = 0;

            string callaza_l_sValue = "";

            try
            {
                // Works like the sum helper but subtracts the second value from the first, so "10"
                // and "2.5" give 7.5 as culture-formatted text.
                callaza_l_dPrvaHodnota = CALLAZA_m_ParseDecimal(callaza_a_sPrvaHodnota);
                callaza_l_dDruhaHodnota = CALLAZA_m_ParseDecimal(callaza_a_sDruhaHodnota);

                callaza_l_dDifference = callaza_l_dPrvaHodnota - callaza_l_dDruhaHodnota;
                callaza_l_sValue = callaza_l_dDifference.ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return callaza_l_sValue;
        }

        public string CALLAZA_m_GetDate()
        {
            int callaza_l_iYear = 0;
            int callaza_l_iMonth = 0;
            int callaza_l_iDay = 0;
            string callaza_l_sDay = "";
            string callaza_l_sMonth = "";
            string callaza_l_sDate = "";

            try
            {
                // Day and month are padded to two digits, and the parts are joined with dots as
                // year.month.day, so 5 March 2024 gives "2024.03.05".
                DateTime callaza_l_dDate = DateTime.Now;

                callaza_l_iYear = callaza_l_dDate.Year;
                callaza_l_iMonth = callaza_l_dDate.Month;
                callaza_l_iDay = callaza_l_dDate.Day;

                if (callaza_l_iDay >= 10)
                    callaza_l_sDay = callaza_l_iDay.ToString();
                else
                    callaza_l_sDay = "0" + callaza_l_iDay.ToString();

                if (callaza_l_iMonth >= 10)
                    callaza_l_sMonth = callaza_l_iMonth.ToString();
                else
                    callaza_l_sMonth = "0" + callaza_l_iMonth.ToString();

                callaza_l_sDate = callaza_l_iYear.ToString() + "." + callaza_l_sMonth + "." + callaza_l_sDay;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return callaza_l_sDate;
        }

        public string CALLAZA_m_GetSeconds()
        {
            int callaza_l_iSecond = 0;
            string callaza_l_sSecond = "";

            try
            {
                // Pads the current second to two digits, so 7 gives "07" and 42 stays "42".
                callaza_l_iSecond = DateTime.Now.Second;

                if (callaza_l_iSecond >= 10)
                    callaza_l_sSecond = callaza_l_iSecond.ToString();
                else
                    callaza_l_sSecond = "0" + callaza_l_iSecond.ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return callaza_l_sSecond;
        }

        public string CALLAZA_m_VratAktaulnyMesiac()
        {
            int callaza_l_iMonth = 0;
            string callaza_l_sMonth = "";

            try
            {
                // Pads the current month to two digits, so March gives "03".
                callaza_l_iMonth = DateTime.Now.Month;

                if (callaza_l_iMonth >= 10)
                    callaza_l_sMonth = callaza_l_iMonth.ToString();
                else
                    callaza_l_sMonth = "0" + callaza_l_iMonth.ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return callaza_l_sMonth;
        }

        public string CALLAZA_m_VratAktaulnyMesiacMinus1()
        {
            int callaza_l_iMonth = 0;
            string callaza_l_sMonth = "";

            try
            {
                // In January the month becomes 0 and is padded to "00", which the following check
                // turns into "12". The year is not changed, so the caller must adjust it for that
                // case.
                callaza_l_iMonth = DateTime.Now.Month - 1;

                if (callaza_l_iMonth >= 10)
                    callaza_l_sMonth = callaza_l_iMonth.ToString();
                else
                    callaza_l_sMonth = "0" + callaza_l_iMonth.ToString();

                if (callaza_l_sMonth == "00")
                {
                    callaza_l_sMonth = "12";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return callaza_l_sMonth;
        }

        public int CALLAZA_m_VratAktualnyRok()
        {
            int callaza_l_iCurrentYear = 0;

            try
            {
                callaza_l_iCurrentYear = DateTime.Now.Year;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return callaza_l_iCurrentYear;
        }

        //Functions - Polozka
        public string CALLAZA_m_VratPrvyDenVRoku()
        {
            int callaza_l_iYear = 0;
            string callaza_l_sFirstDayOfYear = "";

            try
            {
                callaza_l_iYear = DateTime.Now.Year;
                // Substring(2) keeps the last two digits of a four-digit year, so 2024 gives
                // "01.01.24", which is the DD.MM.YY shape CALLAZA_m_StringToDate reads.
                callaza_l_sFirstDayOfYear = "01.01." + callaza_l_iYear.ToString().Substring(2);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return callaza_l_sFirstDayOfYear;
        }

        public string CALLAZA_m_GetTime(bool callaza_a_bOutputDateSeparator)
        {
            string callaza_l_sTime = "";
            DateTime callaza_l_dTime = DateTime.Now;

            try
            {
                // Uses the 24-hour clock, so 14:05 gives "14:05" with the separator flag and
                // "1405" without it.
                if (callaza_a_bOutputDateSeparator)
                    callaza_l_sTime = callaza_l_dTime.ToString("HH:mm");
                else
                    callaza_l_sTime = callaza_l_dTime.ToString("HHmm");
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return callaza_l_sTime;
        }

        public string CALLAZA_m_PremenCasIntNaString(int callaza_a_iCasInt)
        {

            string callaza_l_sCasvFormate = "";

            try
            {
                callaza_l_sCasvFormate = callaza_a_iCasInt.ToString();

                // CALLAZA_m_DoplnNaPocetZnakov brings the text to four characters. The colon then
                // goes after the second character, so a four-digit value 1430 gives "14:30".
                // Insert throws if fewer than two characters remain.
                callaza_l_sCasvFormate = CALLAZA_m_DoplnNaPocetZnakov(callaza_l_sCasvFormate, 4);

                callaza_l_sCasvFormate = callaza_l_sCasvFormate.Insert(2,":");

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return callaza_l_sCasvFormate;
        }

        //SBO Form
        public void CALLAZA_m_PridajHodnotuCB(SAPbouiCOM.Form callaza_a_sboForm, string callaza_a_sCBName, string callaza_a_sHodnota, string callaza_a_sDescription)
        {
            try
            {
                ((SAPbouiCOM.ComboBox)callaza_a_sboForm.Items.Item(callaza_a_sCBName).Specific).ValidValues.Add(callaza_a_sHodnota, callaza_a_sDescription);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        public void CALLAZA_m_EnableItem(SAPbouiCOM.Form callaza_a_sboForm, string callaza_a_sItemName, bool callaza_a_bClicked)
        {   
            SAPbouiCOM.Item callaza_l_sboItem = null;;

            try
            {
                // The item is enabled first because a disabled item cannot take the optional
                // regular click that follows.
                callaza_l_sboItem = callaza_a_sboForm.Items.Item(callaza_a_sItemName);
                callaza_l_sboItem.Enabled = true;
                
                if (callaza_a_bClicked)
                    callaza_l_sboItem.Click(BoCellClickType.ct_Regular);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        public void CALLAZA_m_DisableItem(SAPbouiCOM.Form callaza_a_sboForm, string callaza_a_sItemName)
        {   
          try
            {
                callaza_a_sboForm.Items.Item(callaza_a_sItemName).Enabled = false;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        public void CALLAZA_m_DisableAllItems_X(SAPbouiCOM.Form callaza_a_sboForm, ArrayList callaza_a_alItemsList)
        {
            try
            {
                // Every item on the form is disabled first, and then each listed name is enabled
                // again. Doing it in the other order would undo the list, and a name missing from
                // the form throws partway through.
                foreach (SAPbouiCOM.Item callaza_l_sboItem in callaza_a_sboForm.Items)
                    callaza_l_sboItem.Enabled = false;

                foreach (string callaza_l_sItemName in callaza_a_alItemsList)
                    callaza_a_sboForm.Items.Item(callaza_l_sItemName).Enabled = true;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        public void CALLAZA_m_EnableAllItems_1(SAPbouiCOM.Form callaza_a_sboForm, string callaza_a_sItemName)
        {   
            try
            {
                // The opposite of the previous helper: all items are enabled and then only the
                // named one is disabled.
                foreach (SAPbouiCOM.Item callaza_l_sboItem in callaza_a_sboForm.Items)
                    callaza_l_sboItem.Enabled = true;

                callaza_a_sboForm.Items.Item(callaza_a_sItemName).Enabled = false;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        public void CALLAZA_m_EnableAllItems(SAPbouiCOM.Form callaza_a_sboForm)
        {
            try
            {
                foreach (SAPbouiCOM.Item callaza_l_sboItem in callaza_a_sboForm.Items)
                    callaza_l_sboItem.Enabled = true;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        public void CALLAZA_m_UnVisibleItem(SAPbouiCOM.Form callaza_a_sboForm, string callaza_a_sItemName)
        {   
            try
            {
                callaza_a_sboForm.Items.Item(callaza_a_sItemName).Visible = false;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }
        
        public void CALLAZA_m_UnVisibleItem(string callaza_a_sForm, string callaza_a_sItemName)
        {
            try
            {
                // Finds the form by its unique ID among open forms; the string overloads below
                // locate forms the same way.
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.Forms.Item(callaza_a_sForm).Items.Item(callaza_a_sItemName).Visible = false;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        public void CALLAZA_m_VisibleItem(SAPbouiCOM.Form callaza_a_sboForm, string callaza_a_sItemName)
        {   
            try
            {
                callaza_a_sboForm.Items.Item(callaza_a_sItemName).Visible = true;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        public void CALLAZA_m_DisableItem(string callaza_a_sForm, string callaza_a_sItemName)
        {
            try
            {
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.Forms.Item(callaza_a_sForm).Items.Item(callaza_a_sItemName).Enabled = false;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        public void CALLAZA_m_DisableItem(int callaza_a_iForm, string callaza_a_sItemName)
        {
            try
            {
                // Uses the first open form of the given type, so with several instances open only
                // the first is changed.
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.Forms.GetFormByTypeAndCount(callaza_a_iForm, 1).Items.Item(callaza_a_sItemName).Enabled = false;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        public void CALLAZA_m_SetFocus(int callaza_a_iForm, string callaza_a_sItemName)
        {
            try
            {
                // Focus is set by a regular click on the item, which fires the same events a
                // user's click would.
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.Forms.GetFormByTypeAndCount(callaza_a_iForm, 1).Items.Item(callaza_a_sItemName).Click(BoCellClickType.ct_Regular);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        public void CALLAZA_m_SetFocus(string callaza_a_sForm, string callaza_a_sItemName)
        {
            try
            {
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.Forms.Item(callaza_a_sForm).Items.Item(callaza_a_sItemName).Click(BoCellClickType.ct_Regular);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }
        
        //Price - Zaokruhli na n des. miest matematicky
        public decimal CALLAZA_m_ZaokruhliMatematicky(decimal callaza_a_dValue, int callaza_a_iDecimals)
        {
            decimal callaza_l_decP;

            try
            {
                // Rounds half away from zero on the absolute value and then puts the sign back.
                // Math.Round on decimal alone rounds halves to even, so exact halves are treated
                // separately.
                decimal callaza_l_Abs = Math.Abs(callaza_a_dValue);
                decimal callaza_l_decPomCislo = (decimal)Math.Pow(10, callaza_a_iDecimals);
                decimal callaza_l_decPomNasobok = Math.Round(callaza_l_Abs * callaza_l_decPomCislo);
                decimal callaza_l_decPom;
                // For an exact half the value plus 0.5 is whole and rounds to itself. For 1.225 at
                // 2 places, 122.5 first rounds to 122 (even); the gap is 0.5, so Round(123.0)
                // gives 123 and the result is 1.23. For 1.235, 123.5 gives 124 either way.
                if (Math.Abs((callaza_l_decPomNasobok - (callaza_l_Abs * callaza_l_decPomCislo))) == 0.5m)
                {
                    if (callaza_l_decPomNasobok >= 0m)
                        callaza_l_decPomNasobok = Math.Round((callaza_l_Abs * callaza_l_decPomCislo) + 0.5m);
                    else
                        callaza_l_decPomNasobok = Math.Round((callaza_l_Abs * callaza_l_decPomCislo) - 0.5m);
                }

                callaza_l_decPom = callaza_l_decPomNasobok / callaza_l_decPomCislo;
                // The sign is taken from the original input, so -1.225 gives -1.23 and zero stays
                // zero.
                callaza_l_decP = callaza_a_dValue < 0m ? callaza_l_decPom * -1 : callaza_l_decPom;
            }
            catch(Exception ex)
            {
                throw ex;
            }

            return callaza_l_decP;
        }

        //Link To B1 Object
        public void CALLAZA_m_LinkToBObject(SAPbouiCOM.Form callaza_a_sboForm, string callaza_a_sItem, BoLinkedObject callaza_a_sboBoLinkedObject)
        {
            try
            {
                ((LinkedButton)callaza_a_sboForm.Items.Item(callaza_a_sItem).Specific).LinkedObject = callaza_a_sboBoLinkedObject;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        public void CALLAZA_m_LinkToBObject(SAPbouiCOM.Form callaza_a_sboForm, string callaza_a_sItem, BoLinkedObject callaza_a_sboBoLinkedObject, string callaza_a_sLinkedObjectType)
        {   
            try
            {
                LinkedButton callaza_l_sboLinkedButton = (LinkedButton)callaza_a_sboForm.Items.Item(callaza_a_sItem).Specific;
                callaza_l_sboLinkedButton.LinkedObject = callaza_a_sboBoLinkedObject;
                // This overload also sets LinkedObjectType from the string, for links that also
                // need that type as text.
                callaza_l_sboLinkedButton.LinkedObjectType = callaza_a_sLinkedObjectType;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        //Functions
        public bool CALLAZA_m_JeZatvorenyFormular(string callaza_a_sFormUID)
        {   
            // Returns true when no open form has the given unique ID and false when one does.
            // Every open form is checked, with no early exit.
            bool callaza_l_bOpenedForm = true;

            try
            {
                foreach (SAPbouiCOM.Form callaza_l_sboForm in CALLAZA_p_AddOn.CALLAZA_p_SboApplication.Forms)
                {
                    if (callaza_l_sboForm.UniqueID == callaza_a_sFormUID)
                        callaza_l_bOpenedForm = false;
                }
            }
            catch(Exception ex)
            {
                throw ex;
            }
            
            return callaza_l_bOpenedForm;
        }

        public bool CALLAZA_m_JeVybratyRiadokMatice(SAPbouiCOM.Form callaza_a_sboForm, string callaza_a_sMatrix)
        {
            bool callaza_l_bSelectedRow = true;
            try
            {
                //If the next selected line is -1, so no line selected
                if (((Matrix)callaza_a_sboForm.Items.Item(callaza_a_sMatrix).Specific).GetNextSelectedRow(0, BoOrderType.ot_SelectionOrder) == -1)
                    callaza_l_bSelectedRow = false;
            }
            catch(Exception ex)
            {
                throw ex;
            }

            return callaza_l_bSelectedRow;
        }

        public bool CALLAZA_m_JeVybratyRiadokMatice(string callaza_a_sForm, string callaza_a_sMatrix)
        {
            bool callaza_l_bSelectedRow = true;
            try
            {
                //If the next selected line is -1, so no line selected
                if (((Matrix)CALLAZA_p_AddOn.CALLAZA_p_SboApplication.Forms.Item(callaza_a_sForm).Items.Item(callaza_a_sMatrix).Specific).GetNextSelectedRow(0, BoOrderType.ot_SelectionOrder) == -1)
                    callaza_l_bSelectedRow = false;
            }
            catch(Exception ex)
            {
                throw ex;
            }

            return callaza_l_bSelectedRow;
        }

        public bool CALLAZA_m_IsRegisteredModul(string callaza_a_sModulCode)
        {
            bool callaza_l_bIsRegistered = false;

            try
            {
                // The module table name goes in unescaped from add-on settings; only the module
                // code is escaped. No rows leaves the result false.
                string callaza_l_sSelect = callaza_i_sSelectRegModul.Replace("callaza_parameter1", CALLAZA_p_AddOn.CALLAZA_p_TableMODUL);
                callaza_l_sSelect = callaza_l_sSelect.Replace("callaza_parameter2", CALLAZA_m_EscapeSqlValue(callaza_a_sModulCode));
                
                System.Data.DataTable callaza_l_dtRegModul = CALLAZA_m_GetDataTable(callaza_l_sSelect);

                if (callaza_l_dtRegModul.Rows.Count > 0)
                {
                    string callaza_l_sSubModulCode;
                    string callaza_l_sSN;
                    string callaza_l_sValue;
                    string callaza_l_sValueC;
                    string[] callaza_l_sValues;
                    
                    foreach (DataRow callaza_l_drRegModul in callaza_l_dtRegModul.Rows)
                    {
                        callaza_l_sSubModulCode = callaza_l_drRegModul["subcode"].ToString();
                        callaza_l_sSN = callaza_l_drRegModul["reg"].ToString();

                        // A row without a subcode is checked against the module entry in
                        // CALLAZA_p_Moduls. A row with one is checked against the
                        // CALLAZA_p_SubModuls entry keyed "module;subcode". Either way the first
                        // ';' segment is appended to the codes and CALLAZA_p_DFLicenceICO.
                        if (string.IsNullOrEmpty(callaza_l_sSubModulCode))
                        {
                            // CALLAZA_p_Moduls must hold this module code, or ToString on the
                            // missing entry throws.
                            callaza_l_sValues = CALLAZA_p_AddOn.CALLAZA_p_Moduls[callaza_a_sModulCode].ToString().Split(';');
                            callaza_l_sValue = callaza_a_sModulCode + CALLAZA_p_AddOn.CALLAZA_p_AddOnCode + CALLAZA_p_AddOn.CALLAZA_p_DFLicenceICO + callaza_l_sValues[0];
                        }
                        else
                        {
                            callaza_l_sValues = CALLAZA_p_AddOn.CALLAZA_p_SubModuls[callaza_a_sModulCode + ";" + callaza_l_sSubModulCode].ToString().Split(';');
                            callaza_l_sValue = callaza_a_sModulCode + callaza_l_sSubModulCode + CALLAZA_p_AddOn.CALLAZA_p_AddOnCode + CALLAZA_p_AddOn.CALLAZA_p_DFLicenceICO + callaza_l_sValues[0];
                        }

                        // The built string is encrypted with CALLAZA_m_EncryptDataG using "A" and
                        // must equal the row's reg column exactly. The loop stops at the first
                        // matching row, so one valid row is enough.
                        callaza_l_sValueC = CALLAZA_p_GlobalCrypting.CALLAZA_m_EncryptDataG("A", callaza_l_sValue);
                        callaza_l_bIsRegistered = callaza_l_sSN == callaza_l_sValueC;

                        if (callaza_l_bIsRegistered)
                            break;
                    }
                }
            }
            catch(Exception ex)
            {
                throw ex;
            }

            return callaza_l_bIsRegistered;
        }

        public bool CALLAZA_m_IsRegisteredModul(string callaza_a_sModulCode, string callaza_a_sSubModulCode)
        {
            bool callaza_l_bIsRegistered = false;
            
            try
            {
                // A null or empty subcode falls back to the module-only check, which accepts any
                // row of that module.
                if (string.IsNullOrEmpty(callaza_a_sSubModulCode))
                    callaza_l_bIsRegistered = CALLAZA_m_IsRegisteredModul(callaza_a_sModulCode);
                else
                {
                    string callaza_l_sSelect = callaza_i_sSelectRegSubModul.Replace("callaza_parameter1", CALLAZA_p_AddOn.CALLAZA_p_TableMODUL);
                    callaza_l_sSelect = callaza_l_sSelect.Replace("callaza_parameter2", CALLAZA_m_EscapeSqlValue(callaza_a_sModulCode));
                    callaza_l_sSelect = callaza_l_sSelect.Replace("callaza_parameter3", CALLAZA_m_EscapeSqlValue(callaza_a_sSubModulCode));

                    // Only the first cell of the sub-module query is used; with no row it is "",
                    // and that can only match if the encrypted value is also "".
                    string callaza_l_sSN = CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSelect);

                    //Only one record
                    string[] callaza_l_asValues = CALLAZA_p_AddOn.CALLAZA_p_SubModuls[callaza_a_sModulCode + ";" + callaza_a_sSubModulCode].ToString().Split(';');
                    string callaza_l_sValue = callaza_a_sModulCode + callaza_a_sSubModulCode + CALLAZA_p_AddOn.CALLAZA_p_AddOnCode + CALLAZA_p_AddOn.CALLAZA_p_DFLicenceICO + callaza_l_asValues[0];
                    string callaza_l_sValueC = CALLAZA_p_GlobalCrypting.CALLAZA_m_EncryptDataG("A", callaza_l_sValue);

                    callaza_l_bIsRegistered = callaza_l_sSN == callaza_l_sValueC;
                }
            }
            catch(Exception ex)
            {
                throw ex;
            }

            return callaza_l_bIsRegistered;
        }

        public bool CALLAZA_m_IsPermittedModul(string callaza_a_sModulCode, bool callaza_a_bDemo, bool callaza_a_bMsg)
        {
            bool callaza_l_bIsPermitted = false;

            try
            {
                // In demo mode the answer comes only from the second ';' segment of the module's
                // CALLAZA_p_Moduls entry, which must be "Y". Otherwise the stored key is checked
                // through CALLAZA_m_IsRegisteredModul.
                if (callaza_a_bDemo) 
                    callaza_l_bIsPermitted = CALLAZA_p_AddOn.CALLAZA_p_Moduls[callaza_a_sModulCode].ToString().Split(';')[1] == "Y";
                else
                    callaza_l_bIsPermitted = CALLAZA_m_IsRegisteredModul(callaza_a_sModulCode);
            }
            catch(Exception ex)
            {
                throw ex;
            }
            
            // The message box is outside the try, so it appears only after a clean check that said
            // no and only when the caller asked for it. Any exception goes up without a message.
            if (!callaza_l_bIsPermitted & callaza_a_bMsg)
            {
                string callaza_l_sMessage = CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_IsPermittedModul_01");
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_l_sMessage, 1, "", "", "");
            }

            return callaza_l_bIsPermitted;
        }

        //SQL - apostrophes doubled for values in SQL text
        private static string CALLAZA_m_EscapeSqlValue(string callaza_a_sValue)
        {
            // Doubles every apostrophe so the value stays one SQL string literal, so a'b becomes
            // a''b. A null value stays null.
            return callaza_a_sValue == null ? null : callaza_a_sValue.Replace("'", "''");
        }
    }
}

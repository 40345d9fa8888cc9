/*
 * Stores, lists and applies named matrix sort orders per form type and user, in a table whose name
 * comes from CALLAZA_m_GlobalTable("SRT"). Each query starts from an SQL template field.
 * CALLAZA_m_SortTableSQL fills its table, form and user placeholders, and then the method replaces
 * its own placeholders (COLS, NAME, CODE, DESC, ALL) by plain string replacement.
 * m_SortTableGetDflt has to run for a form before m_SortTableGetVV, because it records the
 * caller's built-in default in callaza_i_htSortTableDefault and GetVV shows that default as the
 * first combo row. Most methods check CALLAZA_m_SortTableExists first and fall back to defaults or
 * empty results when the table is missing. m_SortTableSetDflt and m_SortTableDelete run their
 * command without that check.
 */
using System;
using System.Collections;
using System.Data;

namespace CALLAZA.Base.Bussiness
{
    /// <summary>
    /// Sort Z-A: ulozene sposoby triedenia matic (tabulka CALLAZA_XXSRT, SQL 41-49)
    /// </summary>
    public partial class CALLAZA_Bussiness
    {
        #region ' SORT TABLE '

        /// <summary>
        /// Hodnota polozky "nove triedenie..." v combe triedenia
        /// </summary>
        private const string callaza_c_sSortTableNew = "*NEW*";

        /// <summary>
        /// Predvolene triedenie formulara z posledneho m_SortTableGetDflt: typ formulara -> { stlpce, popis }
        /// </summary>
        private Hashtable callaza_i_htSortTableDefault = new Hashtable();

        /// <summary>
        /// SQL triedenia s dosadenou tabulkou, typom formulara a pouzivatelom
        /// </summary>
        private string CALLAZA_m_SortTableSQL(string callaza_a_sSQL, string callaza_a_sFormType)
        {
            // Placeholders are replaced as plain text. The table name goes through
            // CALLAZA_m_SqlIdentifier, which throws on any character other than a letter, a digit,
            // '_' or '@'. The form type and the user name are inserted as values through
            // CALLAZA_m_EscapeSqlValue.
            string callaza_l_sSQL = callaza_a_sSQL.Replace("callaza_parameter(TABLE)", CALLAZA_m_SqlIdentifier(CALLAZA_m_GlobalTable("SRT")));
            callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter(FORM)", CALLAZA_m_EscapeSqlValue(callaza_a_sFormType));
            // The user comes from the current CALLAZA_p_SboCompany, so wherever a template uses
            // USER, the query applies to the logged-in user.
            callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter(USER)", CALLAZA_m_EscapeSqlValue(CALLAZA_p_SboCompany.UserName));
            return callaza_l_sSQL;
        }

        /// <summary>
        /// Existuje tabulka triedeni?
        /// </summary>
        private bool CALLAZA_m_SortTableExists()
        {
            // The database object name is the global table name with a leading '@', which
            // CALLAZA_m_GlobalTable does not include.
            return CALLAZA_m_VerifyDBObject("U", "@" + CALLAZA_m_GlobalTable("SRT"));
        }

        /// <summary>
        /// "sort": callaza_a_sName = hodnota comba (stlpce triedenia) -> true ak sa da pouzit; name1 = nazov, name2 = stlpce.
        /// "add" / "rename": callaza_a_sName = nazov zadany pouzivatelom -> true ak nie je prazdny; name1 = nazov bez medzier na okrajoch.
        /// </summary>
        public bool m_SortTableTestName(string callaza_a_sFormType, string callaza_a_sName, string callaza_a_sMode, out string callaza_a_sName1, out string callaza_a_sName2)
        {
            bool callaza_l_bResult = false;
            callaza_a_sName1 = "";
            callaza_a_sName2 = "";
            System.Data.DataTable callaza_l_dt = null;
            try
            {
                // Null becomes empty and surrounding spaces are removed before any test, so "   "
                // counts as empty in every mode.
                string callaza_l_sName = (callaza_a_sName ?? "").Trim();
                if (callaza_a_sMode == "sort")
                {
                    // In "sort" mode the value is the combo code, that is the column list. The
                    // empty value and the new-sort marker cannot be applied as a sort.
                    if (callaza_l_sName != "" && callaza_l_sName != callaza_c_sSortTableNew)
                    {
                        // The result is true as soon as the value is usable, even if the table is
                        // missing or no stored sort matches. Name1 then stays empty, as for the
                        // built-in default row that m_SortTableGetVV adds.
                        callaza_l_bResult = true;
                        callaza_a_sName2 = callaza_l_sName;
                        if (CALLAZA_m_SortTableExists())
                        {
                            // Looks up a stored sort of this form with exactly these columns. If
                            // several rows match, only the first row's name is used.
                            callaza_l_dt = CALLAZA_m_GetDataTable(CALLAZA_m_SortTableSQL(callaza_i_sSortTableExistColsC, callaza_a_sFormType).Replace("callaza_parameter(COLS)", CALLAZA_m_EscapeSqlValue(callaza_l_sName)));
                            if (callaza_l_dt.Rows.Count > 0)
                            {
                                callaza_a_sName1 = callaza_l_dt.Rows[0]["U_CALLAZA_NAME"].ToString();
                            }
                        }
                    }
                }
                else
                {
                    // Any mode other than "sort" is handled like "add" or "rename". Only emptiness
                    // is checked, not uniqueness; m_SortTableUpSert checks that the name is not
                    // taken.
                    callaza_a_sName1 = callaza_l_sName;
                    callaza_l_bResult = callaza_l_sName != "";
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                // Runs on success and on failure. CALLAZA_m_ReleaseDataTable accepts the null left
                // behind when no query ran.
                CALLAZA_m_ReleaseDataTable(callaza_l_dt);
            }
            return callaza_l_bResult;
        }

        /// <summary>
        /// 0 = triedenie s tymito stlpcami neexistuje; 1 = existuje a pouzivatel ho moze prepisat (code/name); 2 = existuje a patri inemu pouzivatelovi
        /// </summary>
        public int m_SortTableTestColsC(string callaza_a_sFormType, string callaza_a_sSortCols, out string callaza_a_sCode, out string callaza_a_sName)
        {
            int callaza_l_iResult = 0;
            callaza_a_sCode = "";
            callaza_a_sName = "";
            System.Data.DataTable callaza_l_dt = null;
            try
            {
                // Without the table no sort can exist, so the result stays 0 and both out values
                // stay empty.
                if (CALLAZA_m_SortTableExists())
                {
                    callaza_l_dt = CALLAZA_m_GetDataTable(CALLAZA_m_SortTableSQL(callaza_i_sSortTableExistColsC, callaza_a_sFormType).Replace("callaza_parameter(COLS)", CALLAZA_m_EscapeSqlValue(callaza_a_sSortCols)));
                    if (callaza_l_dt.Rows.Count > 0)
                    {
                        // Any match sets 2, which becomes 1 only if a matching row belongs to the
                        // current user; that row's Code and name are returned for overwriting.
                        // Example: matches owned by users A and B with current user B give 1 and
                        // B's code; a match owned only by A gives 2.
                        callaza_l_iResult = 2;
                        foreach (DataRow callaza_l_dr in callaza_l_dt.Rows)
                        {
                            // The user name comparison is exact and case-sensitive, and the first
                            // row owned by the user wins.
                            if (callaza_l_dr["U_CALLAZA_USER"].ToString() == CALLAZA_p_SboCompany.UserName)
                            {
                                callaza_l_iResult = 1;
                                callaza_a_sCode = callaza_l_dr["Code"].ToString();
                                callaza_a_sName = callaza_l_dr["U_CALLAZA_NAME"].ToString();
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                CALLAZA_m_ReleaseDataTable(callaza_l_dt);
            }
            return callaza_l_iResult;
        }

        /// <summary>
        /// Ulozi triedenie: novy riadok (callaza_a_bUpdate = false) alebo zmena riadku callaza_a_sCode; false + sprava ak nazov pouziva ine triedenie
        /// </summary>
        public bool m_SortTableUpSert(string callaza_a_sFormType, string callaza_a_sName, string callaza_a_sSortCols, string callaza_a_sSortDesc, bool callaza_a_bAllUsers, bool callaza_a_bUpdate, string callaza_a_sCode, out string callaza_a_sErrMsg)
        {
            bool callaza_l_bResult = false;
            callaza_a_sErrMsg = "";
            System.Data.DataTable callaza_l_dt = null;
            try
            {
                // Saving needs the table, so a missing table is reported through the message text
                // rather than by an exception.
                if (!CALLAZA_m_SortTableExists())
                {
                    callaza_a_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "m_SortTable_01");
                    return false;
                }
                callaza_l_dt = CALLAZA_m_GetDataTable(CALLAZA_m_SortTableSQL(callaza_i_sSortTableExistName, callaza_a_sFormType).Replace("callaza_parameter(NAME)", CALLAZA_m_EscapeSqlValue(callaza_a_sName)));
                // Any stored sort of this form with the same name blocks an insert. On update,
                // only the row being edited (same Code) may carry that name. Example: updating
                // code 5 named "X" succeeds when only code 5 is "X", but fails if code 7 is also
                // "X".
                foreach (DataRow callaza_l_dr in callaza_l_dt.Rows)
                {
                    if (!callaza_a_bUpdate || callaza_l_dr["Code"].ToString() != callaza_a_sCode)
                    {
                        callaza_a_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "m_SortTableUpSert_01").Replace("%par1%", callaza_a_sName);
                        return false;
                    }
                }
                // An update without a code falls back to the insert template, so callaza_a_bUpdate
                // = true with an empty code creates a new row. The duplicate check above still
                // rejects any existing row with the name.
                string callaza_l_sSQL = CALLAZA_m_SortTableSQL(callaza_a_bUpdate && !string.IsNullOrEmpty(callaza_a_sCode) ? callaza_i_sSortTableUpdate : callaza_i_sSortTableInsert, callaza_a_sFormType);
                callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter(NAME)", CALLAZA_m_EscapeSqlValue(callaza_a_sName));
                callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter(COLS)", CALLAZA_m_EscapeSqlValue(callaza_a_sSortCols));
                callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter(DESC)", CALLAZA_m_EscapeSqlValue(callaza_a_sSortDesc));
                // ALL is replaced by a bare Y or N; any quotes around it come from the template.
                callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter(ALL)", callaza_a_bAllUsers ? "Y" : "N");
                // CODE is replaced for inserts too; if the template has no such placeholder, the
                // replacement does nothing.
                callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter(CODE)", CALLAZA_m_EscapeSqlValue(callaza_a_sCode));
                // The result and the error text come straight from CALLAZA_m_ExecSQLCommand, which
                // overwrites the empty message set at the start.
                callaza_l_bResult = CALLAZA_m_ExecSQLCommand(callaza_l_sSQL, out callaza_a_sErrMsg);
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                CALLAZA_m_ReleaseDataTable(callaza_l_dt);
            }
            return callaza_l_bResult;
        }

        /// <summary>
        /// Predvolene triedenie formulara pre pouzivatela (alebo pre vsetkych); ak nie je, callaza_a_sDefSortCols / callaza_a_sDefSortDesc
        /// </summary>
        public void m_SortTableGetDflt(string callaza_a_sFormType, string callaza_a_sForColumn, string callaza_a_sDefSortCols, string callaza_a_sDefSortDesc, out string callaza_a_sSortCols, out string callaza_a_sSortDesc)
        {
            // The outputs start as the caller's defaults, so they come back unchanged when the
            // table is missing or no stored default is found.
            callaza_a_sSortCols = callaza_a_sDefSortCols;
            callaza_a_sSortDesc = callaza_a_sDefSortDesc;
            System.Data.DataTable callaza_l_dt = null;
            try
            {
                // Recorded before the lookup, so m_SortTableGetVV can still offer the built-in
                // default when a stored default overrides it here.
                callaza_i_htSortTableDefault[callaza_a_sFormType] = new string[] { callaza_a_sDefSortCols, callaza_a_sDefSortDesc };
                if (CALLAZA_m_SortTableExists())
                {
                    callaza_l_dt = CALLAZA_m_GetDataTable(CALLAZA_m_SortTableSQL(callaza_i_sSortTableGetDflt, callaza_a_sFormType));
                    if (callaza_l_dt.Rows.Count > 0)
                    {
                        // Only the first row is used if the template returns several.
                        callaza_a_sSortCols = callaza_l_dt.Rows[0]["U_CALLAZA_COLS"].ToString();
                        callaza_a_sSortDesc = callaza_l_dt.Rows[0]["U_CALLAZA_DESC"].ToString();
                    }
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                CALLAZA_m_ReleaseDataTable(callaza_l_dt);
            }
        }

        /// <summary>
        /// SELECT (Kod = stlpce triedenia, Popis = nazov) pre combo triedenia: predvolene triedenie, ulozene triedenia a "nove triedenie..." (jeho hodnota v callaza_a_sNewSorting)
        /// </summary>
        public string m_SortTableGetVV(string callaza_a_sFormType, out string callaza_a_sNewSorting)
        {
            callaza_a_sNewSorting = callaza_c_sSortTableNew;
            string callaza_l_sSQL = "";
            try
            {
                // This is null when m_SortTableGetDflt has not run for this form type, and the
                // default row is then left out.
                string[] callaza_l_asDefault = (string[])callaza_i_htSortTableDefault[callaza_a_sFormType];
                if (callaza_l_asDefault != null)
                {
                    // A constant row built in SQL: the built-in columns become Kod and the
                    // built-in description becomes Popis.
                    callaza_l_sSQL = "SELECT N'" + CALLAZA_m_EscapeSqlValue(callaza_l_asDefault[0]) + "' AS \"Kod\", N'" + CALLAZA_m_EscapeSqlValue(callaza_l_asDefault[1]) + "' AS \"Popis\"";
                }
                // Stored sorts are added only when the table exists and the template is not empty.
                // UNION ALL keeps every row, so a stored sort with the default's columns gives a
                // second row with the same Kod.
                if (CALLAZA_m_SortTableExists() && callaza_i_sSortTableVV != "")
                {
                    callaza_l_sSQL += (callaza_l_sSQL == "" ? "" : " UNION ALL ") + CALLAZA_m_SortTableSQL(callaza_i_sSortTableVV, callaza_a_sFormType);
                }
                // The new-sort row is added in every case and always comes last, so the returned
                // SQL is never empty. Its label is read from the language texts.
                callaza_l_sSQL += (callaza_l_sSQL == "" ? "" : " UNION ALL ") + "SELECT N'" + callaza_c_sSortTableNew + "' AS \"Kod\", N'" + CALLAZA_m_EscapeSqlValue(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "m_SortTableGetVV_01")) + "' AS \"Popis\"";
            }
            catch (Exception exc)
            {
                throw exc;
            }
            return callaza_l_sSQL;
        }

        /// <summary>
        /// Nastavi triedenie callaza_a_sCode ako predvolene pre formular a pouzivatela
        /// </summary>
        public bool m_SortTableSetDflt(string callaza_a_sFormType, string callaza_a_sCode, ref string callaza_a_sErrMsg)
        {
            bool callaza_l_bResult = false;
            try
            {
                string callaza_l_sSQL = CALLAZA_m_SortTableSQL(callaza_i_sSortTableSetDflt, callaza_a_sFormType).Replace("callaza_parameter(CODE)", CALLAZA_m_EscapeSqlValue(callaza_a_sCode));
                callaza_l_bResult = CALLAZA_m_ExecSQLCommand(callaza_l_sSQL, out callaza_a_sErrMsg);
            }
            catch (Exception exc)
            {
                // Exceptions become the message text and the result stays false, so the caller
                // only needs to check the return value.
                callaza_a_sErrMsg = exc.Message;
            }
            return callaza_l_bResult;
        }

        /// <summary>
        /// Vymaze triedenie callaza_a_sCode
        /// </summary>
        public bool m_SortTableDelete(string callaza_a_sCode, ref string callaza_a_sErrMsg)
        {
            bool callaza_l_bResult = false;
            try
            {
                // The delete template is filled with an empty form type because a row is
                // identified by CODE. The table and user placeholders are still filled.
                string callaza_l_sSQL = CALLAZA_m_SortTableSQL(callaza_i_sSortTableDelete, "").Replace("callaza_parameter(CODE)", CALLAZA_m_EscapeSqlValue(callaza_a_sCode));
                callaza_l_bResult = CALLAZA_m_ExecSQLCommand(callaza_l_sSQL, out callaza_a_sErrMsg);
            }
            catch (Exception exc)
            {
                callaza_a_sErrMsg = exc.Message;
            }
            return callaza_l_bResult;
        }

        /// <summary>
        /// Naplni maticu "CALLAZA_MSort": Col1 kod, Col2 nazov, Col3 stlpce (bez prvej a poslednej '"'), Col4 popis, Col5 pre vsetkych
        /// </summary>
        public void m_SortTableBrowse(SAPbouiCOM.Form callaza_a_sboForm, string callaza_a_sFormType)
        {
            System.Data.DataTable callaza_l_dt = null;
            try
            {
                // Nothing is added when the table is missing. Rows are appended after any the
                // matrix already holds; the matrix is not cleared here.
                if (!CALLAZA_m_SortTableExists())
                {
                    return;
                }
                SAPbouiCOM.Matrix callaza_l_sboMatrix = (SAPbouiCOM.Matrix)callaza_a_sboForm.Items.Item("CALLAZA_MSort").Specific;
                callaza_l_dt = CALLAZA_m_GetDataTable(CALLAZA_m_SortTableSQL(callaza_i_sSortTableBrowse, callaza_a_sFormType));
                foreach (DataRow callaza_l_dr in callaza_l_dt.Rows)
                {
                    string callaza_l_sCols = callaza_l_dr["U_CALLAZA_COLS"].ToString();
                    // Stored column lists wrapped in double quotes lose only the outer pair:
                    // "DocNum" becomes DocNum, and "A","B" becomes A","B. The length test keeps a
                    // lone '"' from reaching Substring with a negative length.
                    if (callaza_l_sCols.Length >= 2 && callaza_l_sCols.StartsWith("\"") && callaza_l_sCols.EndsWith("\""))
                    {
                        callaza_l_sCols = callaza_l_sCols.Substring(1, callaza_l_sCols.Length - 2);
                    }
                    // AddRow(1, -1) appends one row at the end, so RowCount is the 1-based index
                    // of the new row.
                    callaza_l_sboMatrix.AddRow(1, -1);
                    int callaza_l_iRow = callaza_l_sboMatrix.RowCount;
                    CALLAZA_m_SetMatrixCellValue(callaza_l_sboMatrix, "Col1", callaza_l_iRow, callaza_l_dr["Code"].ToString());
                    CALLAZA_m_SetMatrixCellValue(callaza_l_sboMatrix, "Col2", callaza_l_iRow, callaza_l_dr["U_CALLAZA_NAME"].ToString());
                    CALLAZA_m_SetMatrixCellValue(callaza_l_sboMatrix, "Col3", callaza_l_iRow, callaza_l_sCols);
                    CALLAZA_m_SetMatrixCellValue(callaza_l_sboMatrix, "Col4", callaza_l_iRow, callaza_l_dr["U_CALLAZA_DESC"].ToString());
                    // Col5 gets a boolean that is true only for an exact "Y".
                    CALLAZA_m_SetMatrixCellValue(callaza_l_sboMatrix, "Col5", callaza_l_iRow, callaza_l_dr["U_CALLAZA_ALL"].ToString() == "Y");
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                CALLAZA_m_ReleaseDataTable(callaza_l_dt);
            }
        }

        #endregion
    }
}

/*
 * Helpers for an SAP Business One UI API add-on. They add form items, read single values through
 * SQL templates whose placeholders take quote-doubled text, fill matrix rows from a DBDataSource,
 * the form's user data sources and a DataTable, and split or join amount-with-currency strings.
 * Matrix rows are filled by pointing the data sources at a row and then calling SetLineData. A
 * bulk reconciliation run sets a document's block flag, handles its lines one worker thread at a
 * time under a progress form, and clears the flag again in its finally block. callaza_i_sErrMsg
 * and the progress-form and thread fields are instance state these methods share.
 */
using CALLAZA.Base;
using CALLAZA.Base.Form;
using CALLAZA.Base.Bussiness;
using TorneVoCOM;
using SAPbouiCOM;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DataTable = System.Data.DataTable;
using DataColumn = System.Data.DataColumn;

namespace CALLAZA.BANKA
{
    public partial class CALLAZA_Bussiness : CALLAZA.Base.Bussiness.CALLAZA_Bussiness
    {
        /// <summary>
        /// Adds an item with the given UID and type, then sets its position, size, state, LinkTo
        /// and pane range in turn. If one of the setters throws, the item has already been added to
        /// the form when the exception propagates.
        /// </summary>
        public SAPbouiCOM.Item CALLAZA_m_FormItemAdd(SAPbouiCOM.Form callaza_a_sboForm, string callaza_a_sName, SAPbouiCOM.BoFormItemTypes callaza_a_sboBoFormItemTypes, int callaza_a_iTop, int callaza_a_iLeft, int callaza_a_iWidth, int callaza_a_iHeight, string callaza_a_sLinkTo = "", bool callaza_a_bEnabled = true, bool callaza_a_bVisible = true, int callaza_a_iFromPane = 0, int callaza_a_iToPane = 0)
        {
            SAPbouiCOM.Item sboItem = null;

            try
            {
                sboItem = callaza_a_sboForm.Items.Add(callaza_a_sName, callaza_a_sboBoFormItemTypes);
                sboItem.Top = callaza_a_iTop;
                sboItem.Left = callaza_a_iLeft;
                sboItem.Width = callaza_a_iWidth;
                sboItem.Height = callaza_a_iHeight;
                sboItem.Enabled = callaza_a_bEnabled;
                sboItem.Visible = callaza_a_bVisible;
                sboItem.LinkTo = callaza_a_sLinkTo;
                sboItem.FromPane = callaza_a_iFromPane;
                sboItem.ToPane = callaza_a_iToPane;
                // AffectsFormMode false keeps later changes to this item from switching the form
                // into update mode.
                sboItem.AffectsFormMode = false;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return sboItem;
        }

        /// <summary>
        /// Fills callaza_parameter1 with the module (null becomes empty) and callaza_parameter2
        /// with the upper-cased variable. Single quotes are doubled so each value stays inside its
        /// SQL string literal, so variable o'k becomes O''K. The result is the first value the
        /// query returns. A null variable throws from ToUpper, and the exception is rethrown.
        /// </summary>
        public string CALLAZA_m_GetOption(string callaza_a_sModul, string callaza_a_sVariable)
        {
            string callaza_l_sOption = "";

            try
            {
                string callaza_l_sSql = callaza_i_sSelectOption.Replace("callaza_parameter1", (callaza_a_sModul ?? "").Replace("'", "''"));
                callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter2", callaza_a_sVariable.ToUpper().Replace("'", "''"));

                callaza_l_sOption = base.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSql);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return callaza_l_sOption;
        }

        /// <summary>
        /// Rewrites every existing matrix row in place. GetLineData loads row i+1 into the bound
        /// data sources, the row-ID user data source gets the 1-based number, and each DataTable
        /// column is copied into the user data source of the same name. SetLineData then writes the
        /// row back. DataTable row i feeds matrix row i+1, so the table needs at least RowCount
        /// rows and every column name must be a user data source UID, or an exception is rethrown.
        /// A null table only renumbers the rows; an empty matrix changes nothing.
        /// </summary>
        public void CALLAZA_m_SetMatrixUserDataSources(SAPbouiCOM.Form callaza_a_sboForm, SAPbouiCOM.Matrix callaza_a_sboMatrix, string callaza_a_sMtxRowID, DataTable callaza_a_dtValuesUDS)
        {
            try
            {
                int callaza_l_iMtxRecords = callaza_a_sboMatrix.RowCount;

                if (callaza_l_iMtxRecords > 0)
                {
                    SAPbouiCOM.UserDataSources callaza_l_sboUDSCollection = callaza_a_sboForm.DataSources.UserDataSources;

                    SAPbouiCOM.UserDataSource callaza_l_sboUDSRowID = callaza_l_sboUDSCollection.Item(callaza_a_sMtxRowID);

                    for (int callaza_l_i = 0; callaza_l_i < callaza_l_iMtxRecords; callaza_l_i++)
                    {
                        // Matrix rows are 1-based while the loop index and the DataTable rows are
                        // 0-based, hence the +1 here and in SetLineData.
                        callaza_a_sboMatrix.GetLineData(callaza_l_i + 1);
                        callaza_l_sboUDSRowID.ValueEx = Convert.ToString(callaza_l_i + 1);

                        if (callaza_a_dtValuesUDS != null)
                        {
                            foreach (DataColumn callaza_l_dcColumn in callaza_a_dtValuesUDS.Columns)
                            {
                                // Rows are matched by position only, so the DataTable must already
                                // be in the same order as the matrix rows.
                                callaza_l_sboUDSCollection.Item(callaza_l_dcColumn.ColumnName).ValueEx = callaza_a_dtValuesUDS.Rows[callaza_l_i][callaza_l_dcColumn].ToString();
                            }
                        }

                        callaza_a_sboMatrix.SetLineData(callaza_l_i + 1);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reloads the matrix from the DBDataSource filtered by one condition, then applies the
        /// same per-row user data source pass as CALLAZA_m_SetMatrixUserDataSources. The matrix is
        /// cleared first, so a query that returns no records leaves it empty.
        /// </summary>
        public void CALLAZA_m_SetMatrixFromDataSources(SAPbouiCOM.Form callaza_a_sboForm, SAPbouiCOM.Matrix callaza_a_sboMatrix, SAPbouiCOM.DBDataSource callaza_a_sboDBDataSource, string callaza_a_sConditionAlias, SAPbouiCOM.BoConditionOperation callaza_a_sboConditionOperation, string callaza_a_sConditionValue, string callaza_a_sMtxRowID, DataTable callaza_a_dtValuesUDS)
        {
            try
            {
                callaza_a_sboMatrix.Clear();

                SAPbouiCOM.Conditions callaza_l_sboConditions = new SAPbouiCOM.Conditions();
                SAPbouiCOM.Condition callaza_l_sboCondition = callaza_l_sboConditions.Add();
                callaza_l_sboCondition.Alias = callaza_a_sConditionAlias;
                callaza_l_sboCondition.Operation = callaza_a_sboConditionOperation;

                // co_NOT_NULL compares against no value, so CondVal is left unset for it; every
                // other operation uses callaza_a_sConditionValue as given.
                if (callaza_a_sboConditionOperation != SAPbouiCOM.BoConditionOperation.co_NOT_NULL)
                {
                    callaza_l_sboCondition.CondVal = callaza_a_sConditionValue;
                }

                callaza_a_sboDBDataSource.Query(callaza_l_sboConditions);

                if (callaza_a_sboDBDataSource.Size > 0)
                {
                    callaza_a_sboMatrix.LoadFromDataSource();

                    // RowCount is read after LoadFromDataSource, so the loop covers the rows that
                    // load produced.
                    int callaza_l_iMtxRecords = callaza_a_sboMatrix.RowCount;
                    SAPbouiCOM.UserDataSources callaza_l_sboUDSCollection = callaza_a_sboForm.DataSources.UserDataSources;

                    SAPbouiCOM.UserDataSource callaza_l_sboUDSRowID = callaza_l_sboUDSCollection.Item(callaza_a_sMtxRowID);

                    for (int callaza_l_i = 0; callaza_l_i < callaza_l_iMtxRecords; callaza_l_i++)
                    {
                        callaza_a_sboMatrix.GetLineData(callaza_l_i + 1);
                        callaza_l_sboUDSRowID.ValueEx = Convert.ToString(callaza_l_i + 1);

                        if (callaza_a_dtValuesUDS != null)
                        {
                            foreach (DataColumn callaza_l_dcColumn in callaza_a_dtValuesUDS.Columns)
                            {
                                callaza_l_sboUDSCollection.Item(callaza_l_dcColumn.ColumnName).ValueEx = callaza_a_dtValuesUDS.Rows[callaza_l_i][callaza_l_dcColumn].ToString();
                            }
                        }

                        callaza_a_sboMatrix.SetLineData(callaza_l_i + 1);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Updates one existing row. callaza_a_iRow is the 1-based matrix row and iRow-1 the
        /// DBDataSource record. For iRow 3, the DB values go to record 2, Offset becomes 2, the
        /// row-ID user data source gets "3" and SetLineData(3) writes the row. Every key must name
        /// a field or user data source and every value must be non-null, since both pass through
        /// ToString.
        /// </summary>
        public void CALLAZA_m_SetMatrixRowFromDataSources(SAPbouiCOM.Form callaza_a_sboForm, SAPbouiCOM.Matrix callaza_a_sboMatrix, SAPbouiCOM.DBDataSource callaza_a_sboDBDataSource, int callaza_a_iRow, string callaza_a_sMtxRowID, Hashtable callaza_a_htNamesAndValuesDBDS, Hashtable callaza_a_htNamesAndValuesUDS)
        {
            try
            {
                if (callaza_a_htNamesAndValuesDBDS != null)
                {
                    foreach (DictionaryEntry callaza_l_deItem in callaza_a_htNamesAndValuesDBDS)
                    {
                        callaza_a_sboDBDataSource.SetValue(callaza_l_deItem.Key.ToString(), callaza_a_iRow - 1, callaza_l_deItem.Value.ToString());
                    }
                }

                // Offset is moved to the edited record before SetLineData so the row takes its
                // DB-bound values from that record rather than from wherever the offset last
                // pointed.
                callaza_a_sboDBDataSource.Offset = callaza_a_iRow - 1;

                SAPbouiCOM.UserDataSources callaza_l_sboUDSCollection = callaza_a_sboForm.DataSources.UserDataSources;

                callaza_l_sboUDSCollection.Item(callaza_a_sMtxRowID).ValueEx = Convert.ToString(callaza_a_iRow);

                if (callaza_a_htNamesAndValuesUDS != null)
                {
                    foreach (DictionaryEntry callaza_l_deItem in callaza_a_htNamesAndValuesUDS)
                    {
                        callaza_l_sboUDSCollection.Item(callaza_l_deItem.Key.ToString()).ValueEx = callaza_l_deItem.Value.ToString();
                    }
                }

                callaza_a_sboMatrix.SetLineData(callaza_a_iRow);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Rebuilds the DBDataSource and the matrix from scratch. Both are cleared, then each
        /// DataTable row becomes one inserted record and one added matrix row. An empty table
        /// leaves both empty; a null table throws and the exception is rethrown.
        /// </summary>
        public void CALLAZA_m_SetMatrixDataSources(SAPbouiCOM.Form callaza_a_sboForm, SAPbouiCOM.Matrix callaza_a_sboMatrix, SAPbouiCOM.DBDataSource callaza_a_sboDBDataSource, string callaza_a_sMtxRowID, DataTable callaza_a_dtValues)
        {
            try
            {
                callaza_a_sboDBDataSource.Clear();
                callaza_a_sboMatrix.Clear();

                int callaza_l_iNoRecords = callaza_a_dtValues.Rows.Count;

                if (callaza_l_iNoRecords > 0)
                {
                    //Zistenie ktore pole su v UDS - Preto kvoli chybe Offset Out of Range!
                    ArrayList callaza_l_alFieldsInUDS = new ArrayList();

                    SAPbouiCOM.UserDataSources callaza_l_sboUDSCollection = callaza_a_sboForm.DataSources.UserDataSources;
                    foreach (SAPbouiCOM.UserDataSource callaza_l_sboUDS in callaza_l_sboUDSCollection)
                    {
                        // The row-ID source is left out of the list, so a DataTable column with
                        // that name can't overwrite the row number written for each row; such a
                        // column can still reach a DBDataSource field of the same name.
                        if (callaza_l_sboUDS.UID != callaza_a_sMtxRowID)
                        {
                            callaza_l_alFieldsInUDS.Add(callaza_l_sboUDS.UID);
                        }
                    }

                    //Zistenie DBDS properties
                    ArrayList callaza_l_alDBDSFields = new ArrayList();
                    foreach (SAPbouiCOM.Field callaza_l_sboFLD in callaza_a_sboDBDataSource.Fields)
                    {
                        callaza_l_alDBDSFields.Add(callaza_l_sboFLD.Name);
                    }

                    //Naplnenie hodnot
                    SAPbouiCOM.UserDataSource callaza_l_sboUDSRowID = callaza_l_sboUDSCollection.Item(callaza_a_sMtxRowID);


                    string callaza_l_sColumnName;

                    // For each row, the record is inserted at index i and Offset is set to it
                    // before AddRow and SetLineData, so the new matrix row i+1 is written from
                    // record i. With two rows, records 0 and 1 become matrix rows 1 and 2 with row
                    // IDs "1" and "2".
                    for (int callaza_l_i = 0; callaza_l_i < callaza_l_iNoRecords; callaza_l_i++)
                    {
                        callaza_a_sboDBDataSource.InsertRecord(callaza_l_i);
                        callaza_a_sboDBDataSource.Offset = callaza_l_i;
                        callaza_a_sboMatrix.AddRow();
                        callaza_l_sboUDSRowID.ValueEx = Convert.ToString(callaza_l_i + 1);

                        DataRow callaza_l_drRow = callaza_a_dtValues.Rows[callaza_l_i];
                        foreach (DataColumn callaza_l_dcColumn in callaza_a_dtValues.Columns)
                        {
                            callaza_l_sColumnName = callaza_l_dcColumn.ColumnName;

                            // A column name found among the user data sources goes there even if
                            // the DBDataSource has a field of the same name; names found in
                            // neither are skipped.
                            if (callaza_l_alFieldsInUDS.Contains(callaza_l_sColumnName))
                            {
                                callaza_l_sboUDSCollection.Item(callaza_l_sColumnName).ValueEx = callaza_l_drRow[callaza_l_sColumnName].ToString();
                            }
                            else if (callaza_l_alDBDSFields.Contains(callaza_l_sColumnName))
                            {
                                callaza_a_sboDBDataSource.SetValue(callaza_l_sColumnName, callaza_l_i, callaza_l_drRow[callaza_l_sColumnName].ToString());
                            }
                        }

                        callaza_a_sboMatrix.SetLineData(callaza_l_i + 1);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Replaces callaza_parameter in the duplicate-check template with the code (null becomes
        /// empty, single quotes doubled). It returns the first value of the result, parsed by
        /// CALLAZA_m_ParseInt.
        /// </summary>
        public int CALLAZA_m_GetBarCodeDupl(string callaza_a_sCode)
        {
            int callaza_l_iValue = 0;

            try
            {
                string callaza_l_sSql = callaza_i_sSelectDuplOSCN.Replace("callaza_parameter", (callaza_a_sCode ?? "").Replace("'", "''"));
                callaza_l_iValue = CALLAZA_m_ParseInt(base.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSql));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return callaza_l_iValue;
        }

        /// <summary>
        /// For each column UID in the list, sets the wrapper column's CALLAZA_p_MandatoryErrMsg to
        /// the SBO column's title caption followed by a colon, so Amount becomes Amount:. The
        /// matrix UID must exist both on the form and in the wrapper's CALLAZA_p_Matrixes, and each
        /// column in both column collections, or the lookup throws and the exception is rethrown.
        /// </summary>
        public void CALLAZA_m_SetMandatoryColumns(SAPbouiCOM.Form callaza_a_sboForm, string callaza_a_sMatrix, ArrayList callaza_a_alColumns)
        {
            try
            {
                CALLAZA_Form callaza_l_clsForm = CALLAZA_m_ConvertSboFormCallazaForm(callaza_a_sboForm);


                SAPbouiCOM.Matrix callaza_l_sboMatrix = (SAPbouiCOM.Matrix)callaza_a_sboForm.Items.Item(callaza_a_sMatrix).Specific;
                SAPbouiCOM.Column callaza_l_sboColumn;

                for (int callaza_l_i = 0; callaza_l_i < callaza_a_alColumns.Count; callaza_l_i++)
                {
                    callaza_l_sboColumn = callaza_l_sboMatrix.Columns.Item(callaza_a_alColumns[callaza_l_i].ToString());



                    callaza_l_clsForm.CALLAZA_p_Matrixes[callaza_a_sMatrix].CALLAZA_p_ColumnsMtx[callaza_a_alColumns[callaza_l_i].ToString()].CALLAZA_p_MandatoryErrMsg = callaza_l_sboColumn.TitleObject.Caption + ":";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Splits text into a number and a currency and returns true when both are valid. With . as
        /// decimal and , as thousand separator, 1,234.50 EUR gives 1,234.50 and EUR before
        /// conversion. Empty input returns true with callaza_a_dNumber 0 and an empty currency.
        /// Failures return false with callaza_a_sErrMsg set, either to the language-table message
        /// or to an exception's message; a null input reaches the latter through Trim.
        /// </summary>
        public bool CALLAZA_m_SplitValues2(string callaza_a_sValues2, out decimal callaza_a_dNumber, out string callaza_a_sCurrency, out string callaza_a_sErrMsg)
        {
            bool callaza_l_bOK = false;
            callaza_a_dNumber = 0;
            callaza_a_sCurrency = "";
            callaza_a_sErrMsg = "";

            try
            {
                string callaza_l_sValue = callaza_a_sValues2.Trim().ToUpper();
                if (string.IsNullOrEmpty(callaza_l_sValue))
                {
                    return true;
                }

                // Characters that count as part of the number are the ten digits plus the add-on's
                // decimal and thousand separators, compared as one-character strings.
                ArrayList callaza_l_alList = new ArrayList();
                for (int callaza_l_i = 0; callaza_l_i < 10; callaza_l_i++)
                {
                    callaza_l_alList.Add(callaza_l_i.ToString());
                }
                callaza_l_alList.Add(CALLAZA_p_AddOn.CALLAZA_p_DecimalSeparator);
                callaza_l_alList.Add(CALLAZA_p_AddOn.CALLAZA_p_ThousandSeparator);

                int callaza_l_iPos = 0;
                int callaza_l_iPosIsNumber1 = -1;
                int callaza_l_iPosIsNumber2 = -1;
                string callaza_l_sNumberFromValue = "";
                string callaza_l_sCurrencyFromValue = "";

                #region Rozdelenie hodnoty na cislo a menu
                bool callaza_l_bIsNumber;
                // Only the first unbroken run of number characters becomes the number. Once that
                // run ends, later digits go to the currency along with every other character, so
                // EUR12X3 gives number 12 and currency EURX3, which must then pass the currency
                // query.
                foreach (char callaza_l_cLetter in callaza_l_sValue.ToCharArray())
                {
                    // Positions are 1-based. callaza_l_iPosIsNumber2 holds the last position of
                    // the run, so a number character extends the run only when it directly follows
                    // it.
                    callaza_l_iPos++;
                    callaza_l_bIsNumber = callaza_l_alList.Contains(callaza_l_cLetter.ToString());
                    if (callaza_l_bIsNumber && callaza_l_iPosIsNumber1 < 0)
                    {
                        callaza_l_iPosIsNumber1 = callaza_l_iPos;
                        callaza_l_iPosIsNumber2 = callaza_l_iPos;
                        callaza_l_sNumberFromValue += callaza_l_cLetter.ToString();
                    }
                    else if (callaza_l_bIsNumber && callaza_l_iPosIsNumber2 == (callaza_l_iPos - 1))
                    {
                        callaza_l_iPosIsNumber2 = callaza_l_iPos;
                        callaza_l_sNumberFromValue += callaza_l_cLetter.ToString();
                    }
                    else if (callaza_l_bIsNumber)
                    {
                        callaza_l_sCurrencyFromValue += callaza_l_cLetter.ToString();
                        continue;
                    }
                    else
                    {
                        callaza_l_sCurrencyFromValue += callaza_l_cLetter.ToString();
                        continue;
                    }
                }

                //Zbavit sa vsetkych oddelovacov
                callaza_l_sNumberFromValue = CALLAZA_m_ConvertNumberSapToSql(callaza_l_sNumberFromValue.Trim());
                callaza_l_sCurrencyFromValue = callaza_l_sCurrencyFromValue.Trim();
                #endregion

                #region Rozpoznanie formatu
                decimal callaza_l_dNumberParse;
                // decimal.TryParse here uses the current thread culture on the converted string.
                bool callaza_l_bOKNumberParse = decimal.TryParse(callaza_l_sNumberFromValue, out callaza_l_dNumberParse);

                // The currency query runs even for an empty currency; that case is then accepted
                // as the add-on's local currency whatever the query returned.
                bool callaza_l_bOKCurrency = CALLAZA_m_GetFirstValueFromRecord(this.callaza_i_sSelectExistOCRN.Replace("callaza_parameter", callaza_l_sCurrencyFromValue.Replace("'", "''"))) == "1";

                if (callaza_l_sCurrencyFromValue == "")
                {
                    callaza_l_sCurrencyFromValue = CALLAZA_p_AddOn.CALLAZA_p_LocalCurrency;
                    callaza_l_bOKCurrency = true;
                }

                // A valid zero returns before the outputs are assigned, so the caller sees 0 and
                // an empty currency, the same as for empty input, even if a currency was typed.
                if (callaza_l_bOKNumberParse & callaza_l_bOKCurrency & callaza_l_dNumberParse == 0)
                {
                    return true;
                }
                #endregion

                if (callaza_l_bOKNumberParse & callaza_l_bOKCurrency)
                {
                    callaza_a_dNumber = callaza_l_dNumberParse;
                    callaza_a_sCurrency = callaza_l_sCurrencyFromValue;

                    callaza_l_bOK = true;
                }
                else
                {
                    callaza_a_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_SplitValues2_01");
                }
            }
            catch (Exception ex)
            {
                callaza_a_sErrMsg = ex.Message;
            }

            return callaza_l_bOK;
        }

        /// <summary>
        /// Zero gives an empty string, matching CALLAZA_m_SplitValues2, which reads empty text as
        /// zero. Otherwise the number formatted by CALLAZA_m_TransformNumberToString with
        /// callaza_a_iAccuracy is joined to the currency by one space: currency after the number
        /// when callaza_a_bDisplayCurrencyontheRight is true, before it otherwise.
        /// </summary>
        public string CALLAZA_m_JoinValues2(decimal callaza_a_dNumber, string callaza_a_sCurrency, int callaza_a_iAccuracy, bool callaza_a_bDisplayCurrencyontheRight)
        {
            string callaza_l_sValue = "";

            try
            {
                if (callaza_a_dNumber == 0)
                {
                    callaza_l_sValue = "";
                }
                else if (callaza_a_bDisplayCurrencyontheRight)
                {
                    callaza_l_sValue = CALLAZA_m_TransformNumberToString(callaza_a_dNumber, callaza_a_iAccuracy, true) + " " + callaza_a_sCurrency;
                }
                else
                {
                    callaza_l_sValue = callaza_a_sCurrency + " " + CALLAZA_m_TransformNumberToString(callaza_a_dNumber, callaza_a_iAccuracy, true);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return callaza_l_sValue;
        }

        /// <summary>
        /// Runs the bulk reconciliation for one document after a yes/no prompt. On yes, it sets the
        /// document's block flag, closes the calling form and opens the CALLAZA_FDBGND progress
        /// form. For each entry of callaza_a_dctHIV, it fills callaza_i_htFHIVParams and starts a
        /// worker thread, starting the next only after the previous has ended. Afterwards it closes
        /// the progress form, clears the flag and shows a finished or cancelled message ending with
        /// the document number. Exceptions are shown in a message box rather than thrown.
        /// </summary>
        public void CALLAZA_m_BulkInternalReconciliations(string callaza_a_sDocEntry, string callaza_a_sDocNum, Dictionary<string, CALLAZA_s_FHIV> callaza_a_dctHIV, SAPbouiCOM.Form callaza_a_sboForm)
        {
            // Shared counters, the progress-form reference and the cancel flag are reset first,
            // because the wait loop below relies on callaza_i_clsFDBGND starting out null.
            callaza_i_iFHIVCount = 0;
            callaza_i_clsFDBGND = null;

            callaza_i_bFHIVCanceled = false;

            try
            {
                callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_BulkInternalReconciliations_01");
                if (CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, CALLAZA_p_MessageYes, CALLAZA_p_MessageNo) == 1)
                {
                    callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_BulkInternalReconciliations_02");
                    CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);

                    // The flag is set while the calling form is still open, so its CALLAZA_EBLK
                    // item shows Y as well.
                    CALLAZA_m_BlokujFaktor(callaza_a_sboForm, callaza_a_sDocEntry, true);

                    callaza_a_sboForm.Close();
                    // Once the form is closed, the local reference is nulled, so the later calls
                    // to CALLAZA_m_BlokujFaktor only update the database and skip the item on the
                    // closed form. When the prompt is declined, the form stays open and the
                    // finally block writes N to its item too.
                    callaza_a_sboForm = null;

                    callaza_i_iFHIVCount = callaza_a_dctHIV.Count;

                    CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FDBGND", this, true);
                    // Polls every 10 ms until callaza_i_clsFDBGND has been assigned, since the
                    // code below writes to that form's items and the worker threads use it.
                    while (callaza_i_clsFDBGND == null)
                    {
                        Thread.Sleep(10);
                    }

                    callaza_i_clsFDBGND.CALLAZA_p_Items["CALLAZA_EDN"].CALLAZA_p_ValueConverted = callaza_a_sDocNum;

                    CALLAZA_Computer callaza_l_clsKeyState = new CALLAZA_Computer();
                    callaza_i_iFHIVCounter = 0;

                    CALLAZA_s_FHIV callaza_l_sFHIV;
                    foreach (KeyValuePair<string, CALLAZA_s_FHIV> callaza_l_sHIV in callaza_a_dctHIV)
                    {
                        // Waits for the previous line's worker thread to end before the next line
                        // is handled. One reconciliation therefore runs at a time, and the shared
                        // params table is rebuilt only after the previous thread has finished.
                        if (callaza_i_tFHIVThread != null)
                        {
                            while (callaza_i_tFHIVThread.IsAlive)
                            {
                                Thread.Sleep(100);
                            }

                            callaza_i_tFHIVThread = null;
                        }

                        // CALLAZA_m_Keyboard is read once per line. When it returns true, the user
                        // is asked: Yes stops the loop with callaza_i_bFHIVCanceled left true, and
                        // No goes on with the current line.
                        callaza_i_bFHIVCanceled = callaza_l_clsKeyState.CALLAZA_m_Keyboard();
                        if (callaza_i_bFHIVCanceled)
                        {
                            callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_BulkInternalReconciliations_06");
                            if (CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 2, CALLAZA_p_MessageYes, CALLAZA_p_MessageNo) == 1)
                            {
                                break;
                            }
                        }

                        callaza_i_clsFDBGND.CALLAZA_p_SboForm.Select();

                        // The counter is increased before the thread starts, so the worker shows a
                        // 1-based position, such as 1/5 for the first of five lines.
                        callaza_i_iFHIVCounter++;

                        callaza_l_sFHIV = callaza_l_sHIV.Value;

                        // callaza_i_htFHIVParams is instance state. It is cleared and refilled for
                        // each line with that line's values, an empty ReconNum, the document entry
                        // and the dictionary key as LineId.
                        callaza_i_htFHIVParams.Clear();
                        callaza_i_htFHIVParams.Add("OdberCC", callaza_l_sFHIV.OdberCC);
                        callaza_i_htFHIVParams.Add("BaseType", callaza_l_sFHIV.BaseType);
                        callaza_i_htFHIVParams.Add("Typ", callaza_l_sFHIV.Typ);
                        callaza_i_htFHIVParams.Add("BaseRef", callaza_l_sFHIV.BaseRef);
                        callaza_i_htFHIVParams.Add("BaseEntr", callaza_l_sFHIV.BaseEntr);
                        callaza_i_htFHIVParams.Add("Celkom", callaza_l_sFHIV.Celkom);
                        callaza_i_htFHIVParams.Add("Mena", callaza_l_sFHIV.Mena);
                        callaza_i_htFHIVParams.Add("TransId", callaza_l_sFHIV.TransId);
                        callaza_i_htFHIVParams.Add("Date", callaza_l_sFHIV.Date);
                        callaza_i_htFHIVParams.Add("ReconNum", "");
                        callaza_i_htFHIVParams.Add("DocEntry", callaza_a_sDocEntry);
                        callaza_i_htFHIVParams.Add("LineId", callaza_l_sHIV.Key);

                        callaza_i_tFHIVThread = new Thread(CALLAZA_m_Thread_BulkInternalReconciliations);
                        // Start returns at once; the wait at the top of the next pass, or after
                        // the loop, is what keeps the threads from overlapping.
                        callaza_i_tFHIVThread.Start();
                    }

                    // The last line's thread is waited for as the loop waits for the others, so its
                    // reconciliation or message is written before the progress form is closed.
                    while (callaza_i_tFHIVThread != null && callaza_i_tFHIVThread.IsAlive)
                    {
                        Thread.Sleep(100);
                    }

                    callaza_i_clsFDBGND.CALLAZA_p_SboForm.Close();
                    CALLAZA_m_BlokujFaktor(callaza_a_sboForm, callaza_a_sDocEntry, false);

                    if (callaza_i_bFHIVCanceled)
                    {
                        //ERR FHIV cancel
                        callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_BulkInternalReconciliations_05");
                    }
                    else
                    {
                        //OK
                        callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_BulkInternalReconciliations_04");
                    }
                    // The %par1% marker in the message text becomes a line break and the document
                    // number is appended directly, so a text Done%par1%Doc: with number 123
                    // becomes Done, CR LF, then Doc:123.
                    callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", "\r\n") + callaza_a_sDocNum;

                    CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);
                }
                else
                {
                    callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_BulkInternalReconciliations_03");
                    CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);
                }
            }
            catch (Exception ex)
            {
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(ex.Message);
            }
            finally
            {
                // The shared state is reset on every path, so the next run starts from null, zero
                // and false.
                callaza_i_iFHIVCount = 0;
                callaza_i_clsFDBGND = null;

                callaza_i_bFHIVCanceled = false;

                // The last started thread is waited for after the loop. It can still be alive here
                // only when an exception ended the run before that wait, and it is aborted then.
                if (callaza_i_tFHIVThread != null)
                {
                    if (callaza_i_tFHIVThread.IsAlive)
                    {
                        callaza_i_tFHIVThread.Abort();
                    }
                    callaza_i_tFHIVThread = null;
                }

                // Runs on every path, so the block flag is written back to N even when the run
                // failed or the prompt was declined.
                CALLAZA_m_BlokujFaktor(callaza_a_sboForm, callaza_a_sDocEntry, false);

                GC.Collect();
            }
        }

        /// <summary>
        /// Worker started once per line. It sets the progress form's F120060803 and F120060805
        /// flags, makes the form its own CALLAZA_p_CallerForm, shows counter/count in the
        /// CALLAZA_EPB item and activates menu item 9459. It reads callaza_i_iFHIVCounter and
        /// callaza_i_iFHIVCount, which the caller sets before starting it.
        /// </summary>
        private void CALLAZA_m_Thread_BulkInternalReconciliations()
        {
            try
            {
                callaza_i_clsFDBGND.CALLAZA_p_F120060803Activated = true;
                callaza_i_clsFDBGND.CALLAZA_p_F120060803Selected = false;
                callaza_i_clsFDBGND.CALLAZA_p_F120060805Activated = false;
                callaza_i_clsFDBGND.CALLAZA_p_F120060805Selected = false;

                callaza_i_clsFDBGND.CALLAZA_p_CallerForm = callaza_i_clsFDBGND;

                callaza_i_clsFDBGND.CALLAZA_p_Items["CALLAZA_EPB"].CALLAZA_p_ValueConverted = callaza_i_iFHIVCounter.ToString() + "/" + callaza_i_iFHIVCount.ToString();

                CALLAZA_p_SboApplication.ActivateMenuItem("9459");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes the flag for the given key: in the update template, callaza_parameter1 gets the
        /// key and callaza_parameter2 gets Y or N. Only when the command succeeds and a form is
        /// passed is the CALLAZA_EBLK item set to the same letter. A failed command leaves its
        /// message in callaza_i_sErrMsg and returns without throwing.
        /// </summary>
        public void CALLAZA_m_BlokujFaktor(SAPbouiCOM.Form callaza_a_sboForm, string callaza_a_sKey, bool callaza_a_sBlokuj)
        {
            try
            {
                string callaza_l_sSql = callaza_i_sSelectUpdateBLK.Replace("callaza_parameter1", callaza_a_sKey);
                callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter2", callaza_a_sBlokuj ? "Y" : "N");

                if (CALLAZA_m_ExecSQLCommand(callaza_l_sSql, out callaza_i_sErrMsg))
                {
                    if (callaza_a_sboForm != null)
                    {
                        CALLAZA_m_SetItemValue(callaza_a_sboForm, "CALLAZA_EBLK", (callaza_a_sBlokuj ? "Y" : "N"));
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns false with no message for any value other than exactly Y, including null and
        /// lower-case y. For Y, it shows the language-table message and returns true.
        /// </summary>
        public bool CALLAZA_m_BlokovanyFaktor(string callaza_a_sValue)
        {
            bool callaza_l_bOK = true;

            if (callaza_a_sValue != "Y")
            {
                callaza_l_bOK = false;
            }
            else
            {
                callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_BlokovanyFaktoring_01");
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);
            }

            return callaza_l_bOK;
        }

        /// <summary>
        /// Runs callaza_i_sSelectBLK unchanged and reports true for any first value other than the
        /// string 0.
        /// </summary>
        public bool CALLAZA_m_IsBlokovanyFaktor()
        {
            bool callaza_l_bIsBlokovanyFaktor = false;

            try
            {
                callaza_l_bIsBlokovanyFaktor = (CALLAZA_m_GetFirstValueFromRecord(callaza_i_sSelectBLK) != "0");
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return callaza_l_bIsBlokovanyFaktor;
        }

        /// <summary>
        /// After a yes/no prompt, shows a warning in the status bar and starts
        /// CALLAZA_m_LoadBankAccountsFilesThread on a new thread, returning without waiting for it.
        /// The catch only covers the prompt and the thread start; exceptions inside the thread
        /// don't reach it.
        /// </summary>
        public void CALLAZA_m_LoadBankAccounts()
        {
            try
            {
                callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(CALLAZA_p_AddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_LoadBankAccounts_01");
                if (CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, CALLAZA_p_MessageYes, CALLAZA_p_MessageNo, "") == 1)
                {
                    callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(CALLAZA_p_AddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_LoadBankAccounts_06");
                    CALLAZA_p_SboApplication.StatusBar.SetText(callaza_i_sErrMsg, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Warning);

                    Thread callaza_l_tThread = new Thread(CALLAZA_m_LoadBankAccountsFilesThread);
                    callaza_l_tThread.Start();
                }
            }
            catch (Exception ex)
            {
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sFormName + ".CALLAZA_m_LoadBankAccounts :: " + ex.Message, 1);
            }
        }
    }
}

/*
 * Reads, writes and bulk-fills cells of SAP Business One form matrices, and writes chosen matrix
 * rows into a company user table. Reading and writing pick one of two paths by the column's
 * DataBind.TableName. A column bound to a database table is handled through the cell's own
 * control. A column with no table name goes through the form's UserDataSources, using GetLineData
 * before a read and SetLineData after a write. The bulk fill appends rows through user data
 * sources and AddRow. The company write first rebuilds the shared CALLAZA_p_MatrixCompanyMapping,
 * then turns each row into a CALLAZA_Record and adds, updates or removes it.
 */
using System;
using System.Collections;
using System.Data;

using SAPbouiCOM;

using CALLAZA.Base.DataSupply;
using CALLAZA.Base.Record;

namespace CALLAZA.Base.Bussiness
{
    using Matrix = SAPbouiCOM.Matrix;
    using Form = SAPbouiCOM.Form;
    using DataTable = System.Data.DataTable;
    using DataColumn = System.Data.DataColumn;
    using DataRow = System.Data.DataRow;

    /// <summary>
    /// Trieda poskytuje metódy, ktoré vychádzajú z Business logiky.
    /// </summary>
    public partial class CALLAZA_Bussiness
    {
        /// <summary>
        /// Enumeračná hodnota ktorá určuje typ operácie nad maticou.
        /// </summary>
        public enum callaza_enum_MatrixOperation
        {
            /// <summary>
            /// Add
            /// </summary>
            Add,
            /// <summary>
            /// Update
            /// </summary>
            Update,
            /// <summary>
            /// Remove
            /// </summary>
            Remove
        }

        //---------------------------------------------------------------
        /// <summary>
        /// Poskytne hodnotu z konkrétnej bunky Matrixu. Ak je odkazovaná bunka viazaná na userdatasource na nej sa načíta a vráti hodnota. Pri iných typoch buniek sa volá metóda pre odovzdanie konkrétnej bunky. z Matrixu.
        /// </summary>
        /// <param name="callaza_a_sboForm"></param>
        /// <param name="callaza_a_sMatrix"></param>
        /// <param name="callaza_a_oColumnIndex"></param>
        /// <param name="callaza_a_iRow"></param>
        /// <returns></returns>
        public string CALLAZA_m_GetMatrixCellValue(Form callaza_a_sboForm, string callaza_a_sMatrix, object callaza_a_oColumnIndex, int callaza_a_iRow)
        {
            string result = "";
            try
            {
                // The item is found by its form UID and its Specific object is cast to Matrix, so
                // an unknown UID or an item of another type raises an exception, which is rethrown
                // to the caller.
                Matrix callaza_l_sboMatrix = (Matrix)callaza_a_sboForm.Items.Item(callaza_a_sMatrix).Specific;
                // Resolving the matrix is the only work done here; the overload taking a Matrix
                // chooses how the cell is read.
                result = CALLAZA_m_GetMatrixCellValue(callaza_a_sboForm, callaza_l_sboMatrix, callaza_a_oColumnIndex, callaza_a_iRow);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        //-----
        /// <summary>
        /// Poskytne hodnotu z konkrétnej bunky Matrixu. Ak je odkazovaná bunka viazaná na userdatasource na nej sa načíta a vráti hodnota. Pri iných typoch buniek sa volá metóda pre odovzdanie konkrétnej bunky. z Matrixu.
        /// </summary>
        /// <param name="callaza_a_sboForm"></param>
        /// <param name="callaza_a_sboMatrix"></param>
        /// <param name="callaza_a_oColumnIndex"></param>
        /// <param name="callaza_a_iRow"></param>
        /// <returns></returns>
        public string CALLAZA_m_GetMatrixCellValue(Form callaza_a_sboForm, Matrix callaza_a_sboMatrix, object callaza_a_oColumnIndex, int callaza_a_iRow)
        {
            string result = "";
            try
            {
                // The table name of the column's binding picks the read path below.
                string callaza_l_sTableName = callaza_a_sboMatrix.Columns.Item(callaza_a_oColumnIndex).DataBind.TableName;

                // A null or empty table name means the column is bound only to a form user data
                // source, not to a database table.
                if (callaza_l_sTableName != null && callaza_l_sTableName != "")
                {
                    // Table-bound columns are read straight from the cell's control by the
                    // three-argument overload, which switches on the column type.
                    result = CALLAZA_m_GetMatrixCellValue(callaza_a_sboMatrix, callaza_a_oColumnIndex, callaza_a_iRow);
                }
                else
                {
                    // GetLineData copies the given row into the bound user data sources. It must
                    // come before the read, or the data source would still hold whichever row was
                    // loaded last.
                    callaza_a_sboMatrix.GetLineData(callaza_a_iRow);

                    string callaza_l_sDataBindAlias = callaza_a_sboMatrix.Columns.Item(callaza_a_oColumnIndex).DataBind.Alias;

                    // ValueEx is read from the data source named by the column's binding alias, so
                    // the returned text is that row's value as GetLineData loaded it.
                    result = callaza_a_sboForm.DataSources.UserDataSources.Item(callaza_l_sDataBindAlias).ValueEx;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        //-----
        /// <summary>
        /// Poskytne hodnotu z konkrétnej bunky Matrixu. Ak je odkazovaná bunka viazaná na userdatasource na nej sa načíta a vráti hodnota. Pri iných typoch buniek sa volá metóda pre odovzdanie konkrétnej bunky. z Matrixu.
        /// </summary>
        /// <param name="callaza_a_sboMatrix"></param>
        /// <param name="callaza_a_oColumnIndex"></param>
        /// <param name="callaza_a_iRow"></param>
        /// <returns></returns>
        public string CALLAZA_m_GetMatrixCellValue(Matrix callaza_a_sboMatrix, object callaza_a_oColumnIndex, int callaza_a_iRow)
        {
            Cells callaza_l_sboCells = null;
            string result = "";
            try
            {
                // CALLAZA_m_SetCultureInfoUS is called on every read, before any cell is touched.
                CALLAZA_p_AddOn.CALLAZA_m_SetCultureInfoUS();
                Column callaza_l_sboColumn = callaza_a_sboMatrix.Columns.Item(callaza_a_oColumnIndex);
                callaza_l_sboCells = callaza_a_sboMatrix.Columns.Item(callaza_a_oColumnIndex).Cells;

                BoFormItemTypes callaza_l_boFormItemTypes = callaza_l_sboColumn.Type;

                // Column types not listed here, such as pictures or buttons, fall through and
                // leave the empty string as the result.
                switch (callaza_l_boFormItemTypes)
                {
                    // Edit, linked-button and extended-edit cells are all read as EditText, and
                    // String returns the cell's text as the matrix shows it.
                    case BoFormItemTypes.it_EDIT:
                        result = ((EditText)callaza_l_sboCells.Item(callaza_a_iRow).Specific).String;
                        break;
                    case BoFormItemTypes.it_LINKED_BUTTON:
                        result = ((EditText)callaza_l_sboCells.Item(callaza_a_iRow).Specific).String;
                        break;
                    case BoFormItemTypes.it_EXTEDIT:
                        result = ((EditText)callaza_l_sboCells.Item(callaza_a_iRow).Specific).String;
                        break;
                    case BoFormItemTypes.it_CHECK_BOX:
                        // Checked is a bool, so the result is "True" or "False", never an empty
                        // string.
                        result = ((CheckBox)callaza_l_sboCells.Item(callaza_a_iRow).Specific).Checked.ToString();
                        break;
                    case BoFormItemTypes.it_COMBO_BOX:
                        ComboBox callaza_l_sboComboBox = (ComboBox)callaza_l_sboCells.Item(callaza_a_iRow).Specific;
                        try
                        {
                            // Selected can be missing when nothing is chosen in the combo. The
                            // exception that raises is caught here and the result becomes
                            // DBNull.Value.ToString(), which is an empty string.
                            result = callaza_l_sboComboBox.Selected.Value;
                        }
                        catch
                        {
                            result = System.DBNull.Value.ToString();
                        }
                        break;
                    case BoFormItemTypes.it_OPTION_BUTTON:
                        // Like the check box, an option button gives "True" or "False".
                        result = ((OptionBtn)callaza_l_sboCells.Item(callaza_a_iRow).Specific).Selected.ToString();
                        break;
                    case BoFormItemTypes.it_STATIC:
                        // Static cells give their caption text.
                        result = ((StaticText)callaza_l_sboCells.Item(callaza_a_iRow).Specific).Caption;
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        //-----
        /// <summary>
        /// Poskytne po riadkoch načítané hodnoty z konkrétnej matricy, ktoré boli odoslané do SAP UserDataSources.
        /// </summary>
        /// <param name="callaza_a_sboForm"></param>
        /// <param name="callaza_a_sboMatrix"></param>
        /// <param name="callaza_a_alColumnIndexes"></param>
        /// <param name="callaza_a_iRow"></param>
        /// <returns></returns>
        public ArrayList CALLAZA_m_GetMatrixCellsValueFromSAPForm(Form callaza_a_sboForm, Matrix callaza_a_sboMatrix, ArrayList callaza_a_alColumnIndexes, int callaza_a_iRow)
        {
            // One entry is added per requested column, in the same order as the indexes passed in,
            // so callers can match values to columns by position.
            ArrayList result = new ArrayList();
            try
            {
                // GetLineData runs once, before the loop. All user-data-source columns are then
                // read from the same row's values.
                callaza_a_sboMatrix.GetLineData(callaza_a_iRow);
                foreach (object callaza_l_oColumnIndex in callaza_a_alColumnIndexes)
                {
                    // Only the empty string is tested here. A null table name is not equal to "",
                    // so such a column takes the cell-control path.
                    if (callaza_a_sboMatrix.Columns.Item(callaza_l_oColumnIndex).DataBind.TableName != "")
                    {
                        Cells callaza_l_sboCells = callaza_a_sboMatrix.Columns.Item(callaza_l_oColumnIndex).Cells;
                        // Table-bound columns are read through the FromSAPForm reader, which
                        // switches on the column type like the single-cell reader.
                        string callaza_l_sValue = CALLAZA_m_GetMatrixCellValueFromSAPForm(callaza_a_sboMatrix, callaza_l_oColumnIndex, callaza_a_iRow);
                        result.Add(callaza_l_sValue);
                    }
                    else
                    {
                        string callaza_l_sAlias = callaza_a_sboMatrix.Columns.Item(callaza_l_oColumnIndex).DataBind.Alias;
                        // This path reads Value, while the single-cell reader above reads ValueEx,
                        // so the two methods can format the same data source differently.
                        string callaza_l_sValue = callaza_a_sboForm.DataSources.UserDataSources.Item(callaza_l_sAlias).Value;
                        result.Add(callaza_l_sValue);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        //-----
        /// <summary>
        /// Poskytne hodnotu z konkretnej bunky Matrixu, ktoré boli odoslané do SAP Form.
        /// </summary>
        /// <param name="callaza_a_sboMatrix"></param>
        /// <param name="callaza_a_oColumnIndex"></param>
        /// <param name="callaza_a_iRow"></param>
        /// <returns></returns>
        public string CALLAZA_m_GetMatrixCellValueFromSAPForm(Matrix callaza_a_sboMatrix, object callaza_a_oColumnIndex, int callaza_a_iRow)
        {
            Cells callaza_l_sboCells = null;
            string result = "";
            try
            {
                // The culture call here goes through the callaza_i_clsAddOn field, while the other
                // readers and writers go through the CALLAZA_p_AddOn property.
                this.callaza_i_clsAddOn.CALLAZA_m_SetCultureInfoUS();

                Column callaza_l_sboColumn = callaza_a_sboMatrix.Columns.Item(callaza_a_oColumnIndex);
                callaza_l_sboCells = callaza_a_sboMatrix.Columns.Item(callaza_a_oColumnIndex).Cells;

                BoFormItemTypes callaza_l_boFormItemTypes = callaza_l_sboColumn.Type;

                switch (callaza_l_boFormItemTypes)
                {
                    case BoFormItemTypes.it_EDIT:
                        result = ((EditText)callaza_l_sboCells.Item(callaza_a_iRow).Specific).String;
                        break;
                    case BoFormItemTypes.it_LINKED_BUTTON:
                        result = ((EditText)callaza_l_sboCells.Item(callaza_a_iRow).Specific).String;
                        break;
                    case BoFormItemTypes.it_EXTEDIT:
                        result = ((EditText)callaza_l_sboCells.Item(callaza_a_iRow).Specific).String;
                        break;
                    case BoFormItemTypes.it_CHECK_BOX:
                        result = ((CheckBox)callaza_l_sboCells.Item(callaza_a_iRow).Specific).Checked.ToString();
                        break;
                    case BoFormItemTypes.it_COMBO_BOX:
                        ComboBox callaza_l_sboComboBox = (ComboBox)callaza_l_sboCells.Item(callaza_a_iRow).Specific;

                        try
                        {
                            result = callaza_l_sboComboBox.Selected.Value;
                        }
                        catch
                        {
                            // When nothing is selected, the method returns an empty string at once
                            // and skips the rest of the switch; the caller sees the same value as
                            // from the other reader.
                            return System.DBNull.Value.ToString();
                        }

                        break;
                    case BoFormItemTypes.it_OPTION_BUTTON:
                        result = ((OptionBtn)callaza_l_sboCells.Item(callaza_a_iRow).Specific).Selected.ToString();
                        break;
                    case BoFormItemTypes.it_STATIC:
                        result = ((StaticText)callaza_l_sboCells.Item(callaza_a_iRow).Specific).Caption;
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        //---------------------------------------------------------------
        /// <summary>
        /// Nastaví hodnotu v konkretnej bunke v matrixu.
        /// </summary>
        /// <param name="callaza_a_sboForm"></param>
        /// <param name="callaza_a_sMatrix"></param>
        /// <param name="callaza_a_oColumnIndex"></param>
        /// <param name="callaza_a_iRow"></param>
        /// <param name="callaza_a_sValue"></param>
        public void CALLAZA_m_SetMatrixCellValue(Form callaza_a_sboForm, string callaza_a_sMatrix, object callaza_a_oColumnIndex, int callaza_a_iRow, string callaza_a_sValue)
        {
            try
            {
                // The matrix is resolved from its form UID just as in the read overload; a missing
                // or non-matrix item raises an exception that is rethrown.
                Matrix callaza_l_sboMatrix = (Matrix)callaza_a_sboForm.Items.Item(callaza_a_sMatrix).Specific;
                CALLAZA_m_SetMatrixCellValue(callaza_a_sboForm, callaza_l_sboMatrix, callaza_a_oColumnIndex, callaza_a_iRow, callaza_a_sValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //------
        /// <summary>
        /// Nastaví hodnotu v konkretnej bunke v matrixu.
        /// </summary>
        /// <param name="callaza_a_sboForm"></param>
        /// <param name="callaza_a_sboMatrix"></param>
        /// <param name="callaza_a_oColumnIndex"></param>
        /// <param name="callaza_a_iRow"></param>
        /// <param name="callaza_a_sValue"></param>
        public void CALLAZA_m_SetMatrixCellValue(Form callaza_a_sboForm, Matrix callaza_a_sboMatrix, object callaza_a_oColumnIndex, int callaza_a_iRow, string callaza_a_sValue)
        {
            try
            {
                // As in reading, the column's table name chooses between writing the cell control
                // and writing the user data source.
                string callaza_l_sTableName = callaza_a_sboMatrix.Columns.Item(callaza_a_oColumnIndex).DataBind.TableName;

                if (callaza_l_sTableName != null && callaza_l_sTableName != "")
                {
                    // Table-bound columns are written through the cell control by the overload
                    // that switches on the column type.
                    CALLAZA_m_SetMatrixCellValue(callaza_a_sboMatrix, callaza_a_oColumnIndex, callaza_a_iRow, callaza_a_sValue);
                }
                else
                {
                    string callaza_l_sDataBindAlias = callaza_a_sboMatrix.Columns.Item(callaza_a_oColumnIndex).DataBind.Alias;
                    // The value must go into the user data source first: SetLineData then copies
                    // the data source values into the row, and the other order would write the old
                    // value.
                    callaza_a_sboForm.DataSources.UserDataSources.Item(callaza_l_sDataBindAlias).ValueEx = callaza_a_sValue;

                    // SetLineData copies the current values of the bound user data sources into
                    // the given row.
                    callaza_a_sboMatrix.SetLineData(callaza_a_iRow);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //------
        /// <summary>
        /// Nastaví hodnotu v konkretnej bunke v matrixu.
        /// </summary>
        /// <param name="callaza_a_sboMatrix"></param>
        /// <param name="callaza_a_oColumnIndex"></param>
        /// <param name="callaza_a_iRow"></param>
        /// <param name="callaza_a_oValue"></param>
        public void CALLAZA_m_SetMatrixCellValue(Matrix callaza_a_sboMatrix, object callaza_a_oColumnIndex, int callaza_a_iRow, object callaza_a_oValue)
        {
            Cells callaza_l_sboCells = null;
            try
            {
                // The culture is set on every write, before the value is converted or assigned.
                CALLAZA_p_AddOn.CALLAZA_m_SetCultureInfoUS();
                Column callaza_l_sboColumn = callaza_a_sboMatrix.Columns.Item(callaza_a_oColumnIndex);
                callaza_l_sboCells = callaza_a_sboMatrix.Columns.Item(callaza_a_oColumnIndex).Cells;

                BoFormItemTypes callaza_l_boFormItemTypes = callaza_l_sboColumn.Type;

                // Types not in the switch are left unchanged, and no error is raised.
                switch (callaza_l_boFormItemTypes)
                {
                    // Each EditText-style cell gets the value's ToString(); a null value throws a
                    // NullReferenceException, which is rethrown.
                    case BoFormItemTypes.it_EDIT:
                        ((EditText)callaza_l_sboCells.Item(callaza_a_iRow).Specific).String = callaza_a_oValue.ToString();
                        break;
                    case BoFormItemTypes.it_LINKED_BUTTON:
                        ((EditText)callaza_l_sboCells.Item(callaza_a_iRow).Specific).String = callaza_a_oValue.ToString();
                        break;
                    case BoFormItemTypes.it_EXTEDIT:
                        ((EditText)callaza_l_sboCells.Item(callaza_a_iRow).Specific).String = callaza_a_oValue.ToString();
                        break;
                    case BoFormItemTypes.it_CHECK_BOX:
                        ((CheckBox)callaza_l_sboCells.Item(callaza_a_iRow).Specific).Checked = Convert.ToBoolean(callaza_a_oValue);
                        break;
                    case BoFormItemTypes.it_COMBO_BOX:
                        ComboBox callaza_l_sboComboBox = null;
                        try
                        {
                            callaza_l_sboComboBox = (ComboBox)callaza_l_sboCells.Item(callaza_a_iRow).Specific;
                            // The value is first matched against the combo's valid values by their
                            // value.
                            callaza_l_sboComboBox.SelectExclusive(callaza_a_oValue, BoSearchKey.psk_ByValue);
                        }
                        catch
                        {
                            try
                            {
                                // If matching by value fails, the same input is tried as a
                                // description. If this also fails, the exception is swallowed and
                                // the combo keeps its previous selection without any error.
                                callaza_l_sboComboBox.SelectExclusive(callaza_a_oValue, BoSearchKey.psk_ByDescription);
                            }
                            catch
                            {

                            }
                        }
                        break;
                    case BoFormItemTypes.it_OPTION_BUTTON:
                        ((OptionBtn)callaza_l_sboCells.Item(callaza_a_iRow).Specific).Selected = Convert.ToBoolean(callaza_a_oValue);
                        break;
                    case BoFormItemTypes.it_STATIC:
                        ((StaticText)callaza_l_sboCells.Item(callaza_a_iRow).Specific).Caption = callaza_a_oValue.ToString();
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //-----
        /// <summary>
        /// Nastaví hodnotu v konkretnej bunke v matrixu. Potlačí sprevádzkové udalosti spojenej s matrixom.
        /// </summary>
        /// <param name="callaza_a_sboForm"></param>
        /// <param name="callaza_a_sMatrix"></param>
        /// <param name="callaza_a_sColumn"></param>
        /// <param name="callaza_a_iRow"></param>
        /// <param name="callaza_a_sValue"></param>
        public void CALLAZA_m_SetMatrixCellValueWV(Form callaza_a_sboForm, string callaza_a_sMatrix, string callaza_a_sColumn, int callaza_a_iRow, string callaza_a_sValue)
        {
            try
            {
                Matrix callaza_l_sboMatrix = (Matrix)callaza_a_sboForm.Items.Item(callaza_a_sMatrix).Specific;
                // The WV overloads only resolve the matrix and pass the column on as a UID string.
                CALLAZA_m_SetMatrixCellValueWV(callaza_a_sboForm, callaza_l_sboMatrix, callaza_a_sColumn, callaza_a_iRow, callaza_a_sValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //-----
        /// <summary>
        /// Nastaví hodnotu v konkretnej bunke v matrixu. Potlačí sprevádzkové udalosti spojenej s matrixom.
        /// </summary>
        /// <param name="callaza_a_sboForm"></param>
        /// <param name="callaza_a_sboMatrix"></param>
        /// <param name="callaza_a_sColumn"></param>
        /// <param name="callaza_a_iRow"></param>
        /// <param name="callaza_a_sValue"></param>
        public void CALLAZA_m_SetMatrixCellValueWV(Form callaza_a_sboForm, Matrix callaza_a_sboMatrix, string callaza_a_sColumn, int callaza_a_iRow, string callaza_a_sValue)
        {
            try
            {
                CALLAZA_m_SetMatrixCellValueWV(callaza_a_sboMatrix, callaza_a_sColumn, callaza_a_iRow, callaza_a_sValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //-----
        /// <summary>
        /// Nastaví hodnotu v konkretnej bunke v matrixu. Potlačí sprevádzkové udalosti spojenej s matrixom.
        /// </summary>
        /// <param name="callaza_a_sboMatrix"></param>
        /// <param name="callaza_a_sColumn"></param>
        /// <param name="callaza_a_iRow"></param>
        /// <param name="callaza_a_sValue"></param>
        public void CALLAZA_m_SetMatrixCellValueWV(Matrix callaza_a_sboMatrix, string callaza_a_sColumn, int callaza_a_iRow, string callaza_a_sValue)
        {
            try
            {
                // SetCellWithoutValidation takes the row, the column UID and the text. Unlike the
                // other setters, it needs a string column ID here rather than an object index.
                callaza_a_sboMatrix.SetCellWithoutValidation(callaza_a_iRow, callaza_a_sColumn, callaza_a_sValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //-----
        //-----------------------------------
        /// <summary>
        /// Naplni maticu udajmi, ktoré poskytne sql dotaz.
        /// </summary>
        /// <param name="callaza_a_sboForm"></param>
        /// <param name="callaza_a_sMatrixUID"></param>
        /// <param name="callaza_a_sSelect"></param>
        public void CALLAZA_m_SetMatrixFromDataSupply(Form callaza_a_sboForm, string callaza_a_sMatrixUID, string callaza_a_sSelect)
        {
            CALLAZA_DataSupply callaza_l_clsDataSupply = null;
            try
            {
                // The query text goes to CALLAZA_m_GetDataSupply, and the returned data supply
                // feeds the overload that fills the matrix.
                callaza_l_clsDataSupply = CALLAZA_m_GetDataSupply(callaza_a_sSelect);
                CALLAZA_m_SetMatrixFromDataSupply(callaza_a_sboForm, callaza_a_sMatrixUID, callaza_l_clsDataSupply);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The data supply is disposed in finally, so it is released even when filling the
                // matrix throws.
                if (callaza_l_clsDataSupply != null)
                {
                    callaza_l_clsDataSupply.Dispose();
                }
            }
        }
        //-----
        /// <summary>
        /// Naplni maticu udajmi, ktoré sú na vstupe. Column 0 je považovaný za kľúč.
        /// </summary>
        /// <param name="callaza_a_sboForm"></param>
        /// <param name="callaza_a_sMatrixUID"></param>
        /// <param name="callaza_a_clsDataSupply"></param>
        public void CALLAZA_m_SetMatrixFromDataSupply(Form callaza_a_sboForm, string callaza_a_sMatrixUID, CALLAZA_DataSupply callaza_a_clsDataSupply)
        {
            UserDataSources callaza_l_boUserDataSources = null;
            UserDataSource callaza_l_boUserDataSource_00 = null;
            UserDataSource callaza_l_boUserDataSource = null;
            Columns callaza_l_boColumns = null;
            Matrix callaza_l_sboMatrix = null;
            ArrayList callaza_l_alUserDataSources = new ArrayList();
            ArrayList callaza_l_alColumnIndex = new ArrayList();

            string callaza_l_sAlias = "";

            try
            {
                // With no rows, the matrix and its data sources are left as they are, and no
                // column or data source lookup is done.
                if (callaza_a_clsDataSupply.CALLAZA_p_Rows.Count > 0)
                {
                    callaza_l_sboMatrix = (Matrix)callaza_a_sboForm.Items.Item(callaza_a_sMatrixUID).Specific;
                    callaza_l_boColumns = callaza_l_sboMatrix.Columns;
                    callaza_l_boUserDataSources = callaza_a_sboForm.DataSources.UserDataSources;

                    // Every matrix column's binding alias is looked up in UserDataSources. A
                    // column whose alias names no user data source makes Item throw and stops the
                    // fill before any row is added.
                    for (int callaza_l_i = 0; callaza_l_i < callaza_l_sboMatrix.Columns.Count; callaza_l_i++)
                    {
                        callaza_l_sAlias = callaza_l_boColumns.Item(callaza_l_i).DataBind.Alias;

                        if (callaza_l_i == 0)
                        {
                            // Column 0's data source is kept apart as the key; it gets the running
                            // record number, not data from the supply.
                            callaza_l_boUserDataSource_00 = callaza_l_boUserDataSources.Item(callaza_l_sAlias);
                        }
                        else
                        {
                            callaza_l_boUserDataSource = callaza_l_boUserDataSources.Item(callaza_l_sAlias);
                            // The data source list and the "Col"+i name list are built together,
                            // so entry k in each belongs to matrix column k+1.
                            callaza_l_alUserDataSources.Add(callaza_l_boUserDataSource);
                            // This is the positional fallback name used when the supply has no
                            // column named after the data source, e.g. matrix column 3 gives
                            // "Col3".
                            callaza_l_alColumnIndex.Add("Col" + callaza_l_i.ToString());
                        }
                    }

                    // Numbering continues from the rows already in the matrix. With 3 existing
                    // rows and 2 supply rows, the new keys are 4 and 5.
                    int callaza_l_iRecId = callaza_l_sboMatrix.RowCount;

                    foreach (CALLAZA_Row callaza_l_clsRow in callaza_a_clsDataSupply.CALLAZA_p_Rows)
                    {
                        callaza_l_iRecId++;
                        // The counter starts at -1, so its first increment gives 0 and matches
                        // index 0 of the "Col" name list.
                        int callaza_l_iCounter = -1;
                        foreach (UserDataSource callaza_l_boUserDataSourceRow in callaza_l_alUserDataSources)
                        {
                            callaza_l_iCounter++;

                            // A supply column whose name equals the data source's UID is taken
                            // first.
                            if (callaza_a_clsDataSupply.CALLAZA_p_Columns.CALLAZA_m_Contains(callaza_l_boUserDataSourceRow.UID))
                            {
                                callaza_l_boUserDataSourceRow.ValueEx = callaza_l_clsRow.CALLAZA_p_Columns[callaza_l_boUserDataSourceRow.UID].CALLAZA_p_Value;
                            }
                            else
                            {
                                // Otherwise the value is taken from the supply column with the
                                // positional name built for this matrix column.
                                callaza_l_boUserDataSourceRow.ValueEx = callaza_l_clsRow.CALLAZA_p_Columns[callaza_l_alColumnIndex[callaza_l_iCounter].ToString()].CALLAZA_p_Value;
                            }
                        }
                        // The key data source is set after the other columns, so every bound value
                        // is ready before the row is added.
                        callaza_l_boUserDataSource_00.ValueEx = callaza_l_iRecId.ToString();
                        // AddRow(1, -1) appends one row at the end. The new row takes the current
                        // user data source values, so all of them must be set before this call for
                        // each supply row.
                        callaza_l_sboMatrix.AddRow(1, -1);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // References are dropped in finally whether or not the fill succeeded.
                callaza_l_alUserDataSources = null;
                callaza_l_alColumnIndex = null;
                callaza_l_boUserDataSource_00 = null;
                callaza_l_boUserDataSource = null;
                callaza_l_boUserDataSources = null;
                callaza_l_boColumns = null;
                callaza_l_sboMatrix = null;
            }
        }

        //===============================================================
        /// <summary>
        /// Naplni do spolocnosti klasicku tabulku do spolocnosti.
        /// </summary>
        /// <param name="callaza_a_sboForm"></param>
        /// <param name="callaza_a_sMatrix"></param>
        /// <param name="callaza_a_sCompanyUserTable"></param>
        /// <param name="callaza_a_alMatrixChangedRecords"></param>
        /// <param name="callaza_a_Enum"></param>
        public void CALLAZA_m_FillMatrixToCompany(Form callaza_a_sboForm, string callaza_a_sMatrix, string callaza_a_sCompanyUserTable, ArrayList callaza_a_alMatrixChangedRecords, callaza_enum_MatrixOperation callaza_a_Enum)
        {
            try
            {
                // Only the column definitions are needed here; the row values are read later by
                // the overload that writes records.
                Columns callaza_l_boColumns = ((Matrix)callaza_a_sboForm.Items.Item(callaza_a_sMatrix).Specific).Columns;
                UserDataSources callaza_l_boUserDataSources = callaza_a_sboForm.DataSources.UserDataSources;

                // The shared mapping is cleared first, so columns mapped in an earlier call for
                // another matrix or table do not remain.
                CALLAZA_p_MatrixCompanyMapping.CALLAZA_m_ClearMapping();
                // The counter starts at -1 and is incremented before use, so it equals the
                // column's position in the foreach.
                int callaza_l_iCounter = -1;
                foreach (Column callaza_l_boColumn in callaza_l_boColumns)
                {
                    callaza_l_iCounter++;
                    string callaza_l_sMatrixColumnName = callaza_l_boColumn.UniqueID;
                    string callaza_l_sUserDataSourceName = callaza_l_boColumns.Item(callaza_l_boColumn.UniqueID).DataBind.Alias;
                    // A field name is derived for every column, including column 0 and columns
                    // that end up unmapped.
                    string callaza_l_sFieldName = CALLAZA_m_ConvertMatrixColumnUDS_ToFieldName(callaza_l_sUserDataSourceName, callaza_a_sCompanyUserTable);
                    
                    // The mapping is rebuilt on every call. Column index 0 is never mapped, index
                    // 1 is always the primary key, and later columns are mapped only when their
                    // data-source alias contains "_CALLAZA_".
                    if (callaza_l_iCounter == 1)
                    {
                        //stlpec s indexom 1 musime premapovat vzdy a jedine na primarny kluc
                        this.CALLAZA_p_MatrixCompanyMapping.CALLAZA_m_AddMappingValuesPK(callaza_l_sMatrixColumnName, callaza_l_sFieldName);
                    }
                    //dalsie stlpce, ktore sa nachadazju v matricy mapujeme iba vtedy,
                    //ak maju "prozradu" v sebe CALLAZA - teda ich pridal CALLAZA
                    else if (callaza_l_iCounter > 1 && callaza_l_sUserDataSourceName.IndexOf("_CALLAZA_") != -1)
                    {
                        // Columns after index 1 are added as ordinary, non-key mappings.
                        this.CALLAZA_p_MatrixCompanyMapping.CALLAZA_m_AddMappingValues(callaza_l_sMatrixColumnName, callaza_l_sFieldName);
                    }
                }

                // This passes the shared mapping property that was just filled. The called
                // overload reads CALLAZA_p_MatrixCompanyMapping directly rather than its mapping
                // parameter.
                this.CALLAZA_m_FillMatrixToCompany(callaza_a_sboForm, callaza_a_sMatrix, callaza_a_sCompanyUserTable, callaza_a_alMatrixChangedRecords, this.CALLAZA_p_MatrixCompanyMapping, callaza_a_Enum);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //------
        /// <summary>
        /// Naplni do spolocnosti klasicku tabulku do spolocnosti.
        /// </summary>
        /// <param name="callaza_a_sMatrix"></param>
        /// <param name="callaza_a_sCompanyUserTable"></param>
        /// <param name="callaza_a_alMatrixChangedRecords"></param>
        /// <param name="callaza_a_Enum"></param>
        public void CALLAZA_m_FillMatrixToCompany(Form callaza_a_sboForm, string callaza_a_sMatrix, string callaza_a_sCompanyUserTable, ArrayList callaza_a_alMatrixChangedRecords, CALLAZA_MatrixCompanyMapping callaza_a_clsMatrixCompanyMapping, callaza_enum_MatrixOperation callaza_a_Enum)
        {
            try
            {
                // One record object is created for the table and reused for every row; each row
                // sets its fields again before the Add, Update or Remove call.
                CALLAZA_Record callaza_l_cdCallazaRecord = new CALLAZA_Record(CALLAZA_p_AddOn.CALLAZA_p_SboCompany, callaza_a_sCompanyUserTable);
                Matrix callaza_l_sboMatrix = (Matrix)callaza_a_sboForm.Items.Item(callaza_a_sMatrix).Specific;
                Columns callaza_l_boColumns = callaza_l_sboMatrix.Columns;
                UserDataSources callaza_l_boUserDataSources = callaza_a_sboForm.DataSources.UserDataSources;

                // The rows to write come from CALLAZA_m_GetMatrixRecords for the given changed
                // records, as a DataTable whose column names are compared with the mapped matrix
                // column UIDs.
                DataTable callaza_l_dtMatrixData = this.CALLAZA_m_GetMatrixRecords(callaza_a_sboForm, callaza_l_sboMatrix, callaza_a_alMatrixChangedRecords);
                string callaza_l_sSelect;

                // The table placeholder of the max-value query template is filled in once; the
                // column placeholder is filled in later, only when a key is needed.
                string callaza_l_sSelect_00 = callaza_i_sSelectMaxColumnFromTable.Replace("callaza_parameter(Table)", callaza_a_sCompanyUserTable);

                // Each DataTable row becomes one operation against the company table, done before
                // the next row is read.
                foreach (DataRow callaza_l_drRow in callaza_l_dtMatrixData.Rows)
                {
                    foreach (DataColumn callaza_l_dcColumn in callaza_l_drRow.Table.Columns)
                    {
                        // DataTable columns that are not in the mapping are skipped, so they never
                        // reach the record.
                        if (CALLAZA_p_MatrixCompanyMapping.CALLAZA_p_MatrixColumnNames.Contains(callaza_l_dcColumn.ColumnName))
                        {
                            // One index is used across MatrixColumnNames, CompanyFieldsNames and
                            // AdditiveValues, so these mapping lists must stay aligned.
                            int callaza_l_iIndex = CALLAZA_p_MatrixCompanyMapping.CALLAZA_p_MatrixColumnNames.IndexOf(callaza_l_dcColumn.ColumnName);
                            string callaza_l_sCompanyFieldName = CALLAZA_p_MatrixCompanyMapping.CALLAZA_p_CompanyFieldsNames[callaza_l_iIndex].ToString();

                            //pokial sa jedna o primarny kluc
                            if (callaza_l_dcColumn.ColumnName == CALLAZA_p_MatrixCompanyMapping.CALLAZA_p_PrimaryKey)
                            {
                                string callaza_l_sFieldValue = "";

                                if (callaza_a_Enum == callaza_enum_MatrixOperation.Add)
                                {
                                    // For Add, a new key is made from the table's current maximum
                                    // in the key field. The query is run again for each row.
                                    callaza_l_sSelect = callaza_l_sSelect_00.Replace("callaza_parameter(Column)", callaza_l_sCompanyFieldName);
                                    DataSupply.CALLAZA_DataSupply callaza_l_clsDataSupply = this.CALLAZA_m_GetDataSupply(callaza_l_sSelect);

                                    // The first cell of the query result is parsed and
                                    // incremented; a maximum of 41 gives 42.
                                    int callaza_l_iNewCode = CALLAZA_m_ParseInt(callaza_l_clsDataSupply.CALLAZA_p_Rows[0].CALLAZA_p_Columns[0].CALLAZA_p_Value);
                                    callaza_l_iNewCode++;
                                    callaza_l_sFieldValue = callaza_l_iNewCode.ToString();
                                }
                                else
                                {
                                    // For Update and Remove, the key comes from the matrix row, so
                                    // the existing company record is addressed.
                                    callaza_l_sFieldValue = callaza_l_drRow[callaza_l_dcColumn].ToString();
                                }


                                // The key is also stored in its mapped user field before Code and
                                // Name are set.
                                callaza_l_cdCallazaRecord.CALLAZA_m_SetUserFieldAndValue(callaza_l_sCompanyFieldName, callaza_l_sFieldValue);


                                // The user field gets the unpadded number, while Code and Name get
                                // it padded by CALLAZA_m_DoplnNaPocetZnakov to 8 characters. A
                                // comparison between the two must allow for that difference.
                                callaza_l_sFieldValue = CALLAZA_m_DoplnNaPocetZnakov(callaza_l_sFieldValue,8);
                                callaza_l_cdCallazaRecord.CALLAZA_p_Code = callaza_l_sFieldValue;
                                callaza_l_cdCallazaRecord.CALLAZA_p_Name = callaza_l_sFieldValue;
                            }
                            else
                            {
                                // A non-empty additive value from the mapping replaces the matrix
                                // value for this field.
                                string callaza_l_sAdditiveValue = CALLAZA_p_MatrixCompanyMapping.CALLAZA_p_AdditiveValues[callaza_l_iIndex].ToString();
                                if (callaza_l_sAdditiveValue != "")
                                {
                                    callaza_l_cdCallazaRecord.CALLAZA_m_SetUserFieldAndValue(callaza_l_sCompanyFieldName, callaza_l_sAdditiveValue);
                                }
                                else
                                {
                                    string callaza_l_sValue = callaza_l_drRow[callaza_l_dcColumn].ToString();

                                    // The data source alias is looked up through the matrix column
                                    // with the DataTable column's name, so those names must equal
                                    // matrix column UIDs.
                                    string callaza_l_sAlias = callaza_l_boColumns.Item(callaza_l_dcColumn.ColumnName).DataBind.Alias;

                                    //ak sa jedna o typ DateSAP je potrebne konvertovat hodnotu z Matrixu do Sql hodnot
                                    if (callaza_l_boUserDataSources.Item(callaza_l_sAlias).DataType == BoDataType.dt_DATE)
                                    {
                                        // Date columns go through two conversions, first with
                                        // CALLAZA_m_ConvertDateSqlToSap and then with
                                        // CALLAZA_m_ConvertDateSapToSql using the company, before
                                        // the value is stored.
                                        callaza_l_sValue = CALLAZA_m_ConvertDateSqlToSap(callaza_l_sValue);
                                        callaza_l_sValue = CALLAZA_m_ConvertDateSapToSql(callaza_l_sValue, true, CALLAZA_p_AddOn.CALLAZA_p_SboCompany);
                                    }

                                    //takto jednoducho sa to nastavi
                                    callaza_l_cdCallazaRecord.CALLAZA_m_SetUserFieldAndValue(callaza_l_sCompanyFieldName, callaza_l_sValue);
                                }
                            }
                        }
                    }

                    CALLAZA_RecordResult callaza_l_rrRecordResult = null;
                    // The operation is run once per row, after all of that row's mapped fields are
                    // set on the shared record.
                    switch (callaza_a_Enum)
                    {
                        case callaza_enum_MatrixOperation.Add:
                            callaza_l_rrRecordResult = callaza_l_cdCallazaRecord.CALLAZA_m_Add();
                            break;
                        case callaza_enum_MatrixOperation.Update:
                            callaza_l_rrRecordResult = callaza_l_cdCallazaRecord.CALLAZA_m_Update();
                            break;
                        case callaza_enum_MatrixOperation.Remove:
                            callaza_l_rrRecordResult = callaza_l_cdCallazaRecord.CALLAZA_m_Remove();
                            break;
                    }

                    // A result reporting an error is handled by mode; a successful result lets the
                    // loop go on to the next row.
                    if (callaza_l_rrRecordResult.CALLAZA_p_IsError)
                    {
                        if (CALLAZA_p_AddOn.CALLAZA_p_Transactional == true)
                        {
                            //dôvodom je to, že keď máme ísť do rollbacku, tak treba ukončiť všetko čo práve bežalo v cykle
                            throw new Exception(callaza_l_rrRecordResult.CALLAZA_p_ErrorCode + ": " + callaza_l_rrRecordResult.CALLAZA_p_ErrorMsg);
                        }
                        else
                        {
                            // In non-transactional mode, the error code and message are shown in a
                            // message box with one button, and the loop goes on with the remaining
                            // rows.
                            this.CALLAZA_p_SboApplication.MessageBox(callaza_l_rrRecordResult.CALLAZA_p_ErrorCode + ": " + callaza_l_rrRecordResult.CALLAZA_p_ErrorMsg, 1, "", "", "");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}

/*
 * Moves values from a SAP Business One form, its items and its matrix rows, into records of a user
 * table, and checks that mandatory fields are filled before that happens. Every record operation
 * builds a CALLAZA_Record for the table and sets its Code from the primary key through
 * CALLAZA_m_GetCode. Write operations then copy mapped item or matrix column values and then
 * additive values into it, call add or update, and dispose the record in a finally block; delete
 * sets only the Code before removing. The shared state is the wrapped form, which supplies the
 * business helper, the company connection and the SBO form, and a flag that records whether the
 * last successful write was a bare establish. The four test methods only read the form: they
 * return false plus a joined message when a mandatory item or column is blank or zero, and they
 * check nothing unless the form is in add or update mode.
 */
using System;
using System.Collections;
using CALLAZA.Base;
using CALLAZA.Base.Record;

namespace CALLAZA.Base.Form
{
    /// <summary>
    /// Třída obsluhující kolekci hodnot položek formuláře, pro proces uložení dat do uživatelské tabulky.
    /// </summary>
    public class CALLAZA_FormDataProcess
    {
        /// <summary>
        /// Wrapped form, set once by the constructor. It supplies the business helper used for
        /// keys, codes and number parsing, and the add-on company connection passed to every
        /// CALLAZA_Record. It also gives the SBO form, whose mode gates the tests, and the item and
        /// matrix collections that are checked.
        /// </summary>
        private CALLAZA_Form callaza_i_clsForm;
        /// <summary>
        /// Starts false. CALLAZA_m_RecordEstablish sets it to true on success, and any successful
        /// insert, update or matrix-row update sets it back to false; CALLAZA_m_RecordDelete leaves
        /// it unchanged.
        /// </summary>
        private bool callaza_i_bRecordOnlyEstablished;
        /// <summary>
        /// Passed with a message ID to CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness by each test
        /// method, to fetch the heading that starts its error message.
        /// </summary>
        private string callaza_i_sBaseFormName = "CALLAZA_FormDataProcess";

        #region Constructor
        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="callaza_a_clsForm">Třída formuláře.</param>
        public CALLAZA_FormDataProcess(CALLAZA_Form callaza_a_clsForm)
        {
            // The form is stored as given with no null check; each method below dereferences it,
            // so a null form fails at first use rather than here.
            callaza_i_clsForm = callaza_a_clsForm;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Formulář.
        /// </summary>
        public CALLAZA_Form CALLAZA_p_ParentForm
        {
            get { return callaza_i_clsForm; }
        }
        /// <summary>
        /// Je záznam pouze založen?
        /// </summary>
        public bool CALLAZA_p_RecordOnlyEstablished
        {
            get { return callaza_i_bRecordOnlyEstablished; }
        }
        #endregion

        #region Public Methods
        #region CALLAZA_m_RecordEstablish
        /// <summary>
        /// Založí záznam hodnotami formuláře.
        /// </summary>
        /// <param name="callaza_a_sUserTableName">Název uživatelské tabulky.</param>
        /// <param name="callaza_a_sUserTablePrimaryKey">Klíč záznamu.</param>
        /// <param name="callaza_a_clsItems">Kolekce IDT položek, které se mapují - pokud je null mapují se všechny položky formuláře.</param>
        /// <param name="callaza_a_clsAdditiveValues">Kolekce doplňkových hodnot,, které se mapují.</param>
        /// <returns>Výsledek operace.</returns>
        public CALLAZA_RecordResult CALLAZA_m_RecordEstablish(string callaza_a_sUserTableName, out string callaza_a_sUserTablePrimaryKey, CALLAZA_Items callaza_a_clsItems, CALLAZA_AdditiveValues callaza_a_clsAdditiveValues)
        {
            CALLAZA_RecordResult callaza_l_clsRecordResult = null;
            // The out key starts empty so a caller sees "" when the insert reports an error; only
            // a successful insert copies the new key into it.
            callaza_a_sUserTablePrimaryKey = "";
            try
            {
                callaza_l_clsRecordResult = CALLAZA_m_RecordInsert(callaza_a_sUserTableName, out callaza_a_sUserTablePrimaryKey, callaza_a_clsItems, callaza_a_clsAdditiveValues);
                // The flag must be set here, after CALLAZA_m_RecordInsert returns, because a
                // successful insert itself sets the flag to false. Setting it before the call
                // would be overwritten.
                if (callaza_l_clsRecordResult.CALLAZA_p_IsError == false)
                {
                    callaza_i_bRecordOnlyEstablished = true;
                }
            }
            catch (Exception callaza_l_exc)
            {
                throw callaza_l_exc;
            }
            // The insert's result is returned unchanged; the establish step only adds the flag
            // change on success.
            return callaza_l_clsRecordResult;
        }
        #endregion
        #region CALLAZA_m_RecordInsert
        /// <summary>
        /// Založí záznam hodnotami formuláře.
        /// </summary>
        /// <param name="callaza_a_sUserTableName">Název uživatelské tabulky.</param>
        /// <param name="callaza_a_sUserTablePrimaryKey">Klíč záznamu.</param>
        /// <param name="callaza_a_clsItems">Kolekce IDT položek, které se mapují - pokud je null mapují se všechny položky formuláře.</param>
        /// <param name="callaza_a_clsAdditiveValues">Kolekce doplňkových hodnot,, které se mapují.</param>
        /// <returns>Výsledek operace.</returns>
        public CALLAZA_RecordResult CALLAZA_m_RecordInsert(string callaza_a_sUserTableName, out string callaza_a_sUserTablePrimaryKey, CALLAZA_Items callaza_a_clsItems, CALLAZA_AdditiveValues callaza_a_clsAdditiveValues)
        {
            CALLAZA_RecordResult callaza_l_clsRecordResult = null;
            CALLAZA_Record callaza_l_clsRecord = null;
            string callaza_l_sCode = "";
            string callaza_l_sUserTablePrimaryKey = "";
            callaza_a_sUserTablePrimaryKey = "";
            try
            {
                // The business helper issues a new primary key for the named table before anything
                // else is built. This one key goes both into Code, through CALLAZA_m_GetCode, and
                // into the table's primary-key field.
                callaza_l_sUserTablePrimaryKey = callaza_i_clsForm.CALLAZA_p_Bussiness.CALLAZA_m_GetUserTableNewPrimaryKey(callaza_a_sUserTableName);
                // Code is the key padded to 8 characters by CALLAZA_m_GetCode. Update, matrix-row
                // update and delete pad their keys the same way, so each of them finds the record
                // this insert created.
                callaza_l_sCode = CALLAZA_m_GetCode(callaza_l_sUserTablePrimaryKey);
                // Each record is built on the add-on's company connection for the named table;
                // update, matrix-row update and delete open their records the same way.
                callaza_l_clsRecord = new CALLAZA_Record(callaza_i_clsForm.CALLAZA_p_AddOn.CALLAZA_p_SboCompany, callaza_a_sUserTableName);
                callaza_l_clsRecord.CALLAZA_p_Code = callaza_l_sCode;
                // Name gets the same string as Code, so an inserted record has Code equal to Name;
                // the update methods set only Code, not Name.
                callaza_l_clsRecord.CALLAZA_p_Name = callaza_l_sCode;
                // The key is written here as returned by the business helper, while Code carries
                // the CALLAZA_m_GetCode form of the same key.
                callaza_l_clsRecord.CALLAZA_m_SetUserTablePrimaryKey(callaza_a_sUserTableName, callaza_l_sUserTablePrimaryKey);
                // Item values are applied before additive values, so when both target the same
                // field the additive value's CALLAZA_m_SetUserFieldAndValue call comes last. A
                // null item collection sets no item fields, because CALLAZA_m_ProcessItemsValues
                // does nothing on null.
                CALLAZA_m_ProcessItemsValues(callaza_l_clsRecord, callaza_a_clsItems);
                CALLAZA_m_ProcessAdditiveValues(callaza_l_clsRecord, callaza_a_clsAdditiveValues);
                // The add runs only after every field has been set. Its result object, not an
                // exception, tells whether it succeeded, and the code reads CALLAZA_p_IsError from
                // it.
                callaza_l_clsRecordResult = callaza_l_clsRecord.CALLAZA_m_Add();
                if (callaza_l_clsRecordResult.CALLAZA_p_IsError == false)
                {
                    // The new key reaches the caller only on success. On an error result the out
                    // parameter stays "", even though a key was already drawn from the business
                    // helper.
                    callaza_a_sUserTablePrimaryKey = callaza_l_sUserTablePrimaryKey;
                    // A successful insert clears the establish flag; CALLAZA_m_RecordEstablish
                    // sets it again after this returns.
                    callaza_i_bRecordOnlyEstablished = false;
                }
            }
            catch (Exception callaza_l_exc)
            {
                throw callaza_l_exc;
            }
            finally
            {
                // The record is disposed on every exit path, including an error result or an
                // exception above. The null check covers a failure before the record was
                // constructed.
                if (callaza_l_clsRecord != null) { callaza_l_clsRecord.Dispose(); }
            }
            return callaza_l_clsRecordResult;
        }
        #endregion
        #region CALLAZA_m_RecordUpdate
        /// <summary>
        /// Aktualizuje záznam hodnotami formuláře.
        /// </summary>
        /// <param name="callaza_a_sUserTableName">Název uživatelské tabulky.</param>
        /// <param name="callaza_a_sUserTablePrimaryKey">Klíč záznamu.</param>
        /// <param name="callaza_a_clsItems">Kolekce IDT položek, které se mapují - pokud je null mapují se všechny položky formuláře.</param>
        /// <param name="callaza_a_clsAdditiveValues">Kolekce doplňkových hodnot,, které se mapují.</param>
        /// <returns>Výsledek operace.</returns>
        public CALLAZA_RecordResult CALLAZA_m_RecordUpdate(string callaza_a_sUserTableName, string callaza_a_sUserTablePrimaryKey, CALLAZA_Items callaza_a_clsItems, CALLAZA_AdditiveValues callaza_a_clsAdditiveValues)
        {
            CALLAZA_RecordResult callaza_l_clsRecordResult = null;
            CALLAZA_Record callaza_l_clsRecord = null;
            try
            {
                callaza_l_clsRecord = new CALLAZA_Record(callaza_i_clsForm.CALLAZA_p_AddOn.CALLAZA_p_SboCompany, callaza_a_sUserTableName);
                // Only Code is set to locate the record; Name and the primary-key field written at
                // insert are not set here.
                callaza_l_clsRecord.CALLAZA_p_Code = CALLAZA_m_GetCode(callaza_a_sUserTablePrimaryKey);
                // Same order as insert: item values, then additive values, then the update call.
                // With a null item collection and null additive values, the update runs with only
                // Code set.
                CALLAZA_m_ProcessItemsValues(callaza_l_clsRecord, callaza_a_clsItems);
                CALLAZA_m_ProcessAdditiveValues(callaza_l_clsRecord, callaza_a_clsAdditiveValues);
                // An error result leaves the establish flag as it was; only a successful update
                // clears it below.
                callaza_l_clsRecordResult = callaza_l_clsRecord.CALLAZA_m_Update();
                if (callaza_l_clsRecordResult.CALLAZA_p_IsError == false)
                {
                    callaza_i_bRecordOnlyEstablished = false;
                }
            }
            catch (Exception callaza_l_exc)
            {
                throw callaza_l_exc;
            }
            finally
            {
                if (callaza_l_clsRecord != null) { callaza_l_clsRecord.Dispose(); }
            }
            return callaza_l_clsRecordResult;
        }
        #endregion
        #region CALLAZA_m_RecordUpdateFromMatrixRow
        /// <summary>
        /// Aktualizuje záznam z řádku matrixu.
        /// </summary>
        /// <param name="callaza_a_iRow">Číslo řádku matrixu.</param>
        /// <param name="callaza_a_sUserTableName">Název uživatelské tabulky.</param>
        /// <param name="callaza_a_sUserTablePrimaryKey">Klíč záznamu.</param>
        /// <param name="callaza_a_clsColumnsMtx">Kolekce IDT sloupců matrixu, které se mapují - pokud je null mapují se všechny sloupce matrixu.</param>
        /// <param name="callaza_a_clsAdditiveValues">Kolekce doplňkových hodnot,, které se mapují.</param>
        /// <returns>Výsledek operace.</returns>
        public CALLAZA_RecordResult CALLAZA_m_RecordUpdateFromMatrixRow(int callaza_a_iRow, string callaza_a_sUserTableName, string callaza_a_sUserTablePrimaryKey, CALLAZA_ColumnsMtx callaza_a_clsColumnsMtx, CALLAZA_AdditiveValues callaza_a_clsAdditiveValues)
        {
            CALLAZA_RecordResult callaza_l_clsRecordResult = null;
            CALLAZA_Record callaza_l_clsRecord = null;
            try
            {
                // This works like CALLAZA_m_RecordUpdate, except that field values come from one
                // matrix row instead of form items.
                callaza_l_clsRecord = new CALLAZA_Record(callaza_i_clsForm.CALLAZA_p_AddOn.CALLAZA_p_SboCompany, callaza_a_sUserTableName);
                // As in the form update, only Code identifies the record to update; the matrix row
                // number plays no part in finding it.
                callaza_l_clsRecord.CALLAZA_p_Code = CALLAZA_m_GetCode(callaza_a_sUserTablePrimaryKey);
                // The row number is passed on to CALLAZA_m_ProcessColumnsMtxValues, which loads
                // that row before reading column values. This class's own row loops count rows
                // from 1.
                CALLAZA_m_ProcessColumnsMtxValues(callaza_a_iRow, callaza_l_clsRecord, callaza_a_clsColumnsMtx);
                CALLAZA_m_ProcessAdditiveValues(callaza_l_clsRecord, callaza_a_clsAdditiveValues);
                callaza_l_clsRecordResult = callaza_l_clsRecord.CALLAZA_m_Update();
                if (callaza_l_clsRecordResult.CALLAZA_p_IsError == false)
                {
                    // Same flag rule as the other updates: cleared on success, left alone on
                    // error.
                    callaza_i_bRecordOnlyEstablished = false;
                }
            }
            catch (Exception callaza_l_exc)
            {
                throw callaza_l_exc;
            }
            finally
            {
                if (callaza_l_clsRecord != null) { callaza_l_clsRecord.Dispose(); }
            }
            return callaza_l_clsRecordResult;
        }
        #endregion
        #region CALLAZA_m_RecordDelete
        /// <summary>
        /// Odebere záznam.
        /// </summary>
        /// <param name="callaza_a_sUserTableName">Název uživatelské tabulky.</param>
        /// <param name="callaza_a_sUserTablePrimaryKey">Klíč záznamu.</param>
        /// <returns>Výsledek operace.</returns>
        public CALLAZA_RecordResult CALLAZA_m_RecordDelete(string callaza_a_sUserTableName, string callaza_a_sUserTablePrimaryKey)
        {
            CALLAZA_RecordResult callaza_l_clsRecordResult = null;
            CALLAZA_Record callaza_l_clsRecord = null;

            try
            {
                callaza_l_clsRecord = new CALLAZA_Record(callaza_i_clsForm.CALLAZA_p_AddOn.CALLAZA_p_SboCompany, callaza_a_sUserTableName);
                // Delete needs only the table and Code; no item, matrix or additive values are
                // set.
                callaza_l_clsRecord.CALLAZA_p_Code = CALLAZA_m_GetCode(callaza_a_sUserTablePrimaryKey);
                // Unlike the write methods, delete does not touch CALLAZA_p_RecordOnlyEstablished,
                // whatever the result.
                callaza_l_clsRecordResult = callaza_l_clsRecord.CALLAZA_m_Remove();
            }
            catch (Exception callaza_l_exc)
            {
                throw callaza_l_exc;
            }
            finally
            {
                if (callaza_l_clsRecord != null) { callaza_l_clsRecord.Dispose(); }
            }
            return callaza_l_clsRecordResult;
        }
        #endregion
        #region CALLAZA_m_TestMandatoryItems
        /// <summary>
        /// Testuje povinné položky - kolekce IDT. Výsledek metody je 'true' pokud jsou povinné položky vyplněné. Jinak 'false'.
        /// </summary>
        /// <param name="callaza_a_sErrMessage">Chybové hlášení.</param>
        /// <returns>Je vyplněno?</returns>
        public bool CALLAZA_m_TestMandatoryItems(out string callaza_a_sErrMessage)
        {
            // The heading is fetched on every call, but it is put in front of the output only when
            // at least one item fails.
            string callaza_l_sExcMesage = CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_TestMandatoryItems_01");
            callaza_a_sErrMessage = "";
            bool callaza_l_bRetValue = true;
            
            // This variant uses the stored CALLAZA_p_Value of each mandatory item, not the live
            // control; CALLAZA_m_TestMandatoryItemsU reads the controls instead.
            foreach (CALLAZA_Item callaza_l_clsCallazaItem in CALLAZA_p_ParentForm.CALLAZA_p_Items.CALLAZA_p_MandatoryItems)
            {
                // Only an exactly empty string fails. A numeric item holding "0" passes here,
                // unlike in the U variant.
                if (callaza_l_clsCallazaItem.CALLAZA_p_Value == "")
                {
                    // The mode is checked for each empty item. In any mode other than add and
                    // update, the method returns true with an empty message even when items are
                    // blank.
                    if (callaza_i_clsForm.CALLAZA_p_SboForm.Mode == SAPbouiCOM.BoFormMode.fm_ADD_MODE || callaza_i_clsForm.CALLAZA_p_SboForm.Mode == SAPbouiCOM.BoFormMode.fm_UPDATE_MODE)
                    {
                        callaza_l_bRetValue = false;
                        callaza_a_sErrMessage = callaza_a_sErrMessage + callaza_l_clsCallazaItem.CALLAZA_p_MandatoryErrMsg;
                    }
                }
            }
            // Item messages are joined in collection order with nothing between them. For example,
            // heading H and failing items with messages A and B give "HAB".
            if (callaza_l_bRetValue == false) { callaza_a_sErrMessage = callaza_l_sExcMesage + callaza_a_sErrMessage; }
            return callaza_l_bRetValue;
        }
        #endregion
        #region CALLAZA_m_TestMandatoryItemsU
        /// <summary>
        /// Testuje povinné položky - kolekce IDT z GUI. Výsledek metody je 'true' pokud jsou povinné položky vyplněné. Jinak 'false'.
        /// </summary>
        /// <param name="callaza_a_sErrMessage">Chybové hlášení.</param>
        /// <returns>Je vyplněno?</returns>
        public bool CALLAZA_m_TestMandatoryItemsU(out string callaza_a_sErrMessage)
        {
            // Same contract as CALLAZA_m_TestMandatoryItems, but values come from the SBO controls
            // and each value is judged by the type of its data binding.
            string callaza_l_sExcMesage = CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_TestMandatoryItemsU_01");
            callaza_a_sErrMessage = "";
            bool callaza_l_bRetValue = true;
            SAPbouiCOM.BoFormItemTypes callaza_l_eItemTypes;
            SAPbouiCOM.DBDataSources callaza_l_sboDBDataSource = callaza_i_clsForm.CALLAZA_p_SboForm.DataSources.DBDataSources;
            SAPbouiCOM.BoFieldsType callaza_l_eFieldsType;
            SAPbouiCOM.UserDataSources callaza_l_sboUserDataSources = callaza_i_clsForm.CALLAZA_p_SboForm.DataSources.UserDataSources;
            SAPbouiCOM.BoDataType callaza_l_eDataType;
            string callaza_l_sValue = "";
            string callaza_l_sType = "";
            try
            {
                // Outside add and update mode the loop is skipped entirely and true is returned.
                if (callaza_i_clsForm.CALLAZA_p_SboForm.Mode == SAPbouiCOM.BoFormMode.fm_ADD_MODE || callaza_i_clsForm.CALLAZA_p_SboForm.Mode == SAPbouiCOM.BoFormMode.fm_UPDATE_MODE)
                {
                    foreach (CALLAZA_Item callaza_l_clsCallazaItem in CALLAZA_p_ParentForm.CALLAZA_p_Items.CALLAZA_p_MandatoryItems)
                    {
                        SAPbouiCOM.Item callaza_l_sboItem = callaza_l_clsCallazaItem.CALLAZA_p_SboItem;
                        // Edit, extended edit and combo box items are evaluated; each of those
                        // branches sets the value and an "A" or "N" class from the control's
                        // binding.
                        callaza_l_eItemTypes = callaza_l_sboItem.Type;
                        switch(callaza_l_eItemTypes)
                        {
                            #region fm_EDIT_FIELD
                            case SAPbouiCOM.BoFormItemTypes.it_EDIT:
                                SAPbouiCOM.EditText callaza_l_sboEdit = (SAPbouiCOM.EditText)callaza_l_sboItem.Specific;
                                callaza_l_sValue = callaza_l_sboEdit.String;
                                // An empty or null binding table means the control is bound to a
                                // user data source, looked up by the binding alias. Otherwise the
                                // field type is read from the named DB data source.
                                if (callaza_l_sboEdit.DataBind.TableName == null || callaza_l_sboEdit.DataBind.TableName == "")
                                {
                                    callaza_l_eDataType = callaza_l_sboUserDataSources.Item(callaza_l_sboEdit.DataBind.Alias).DataType;
                                    // Date, long text and short text user data sources count as
                                    // "A" and must be non-empty; every other data type counts as
                                    // "N" and must parse to non-zero.
                                    if(callaza_l_eDataType == SAPbouiCOM.BoDataType.dt_DATE || callaza_l_eDataType == SAPbouiCOM.BoDataType.dt_LONG_TEXT
                                        || callaza_l_eDataType == SAPbouiCOM.BoDataType.dt_SHORT_TEXT)
                                    {
                                        callaza_l_sType = "A";
                                    }
                                    else
                                    {
                                        callaza_l_sType = "N";
                                    }
                                }
                                else
                                {
                                    // For DB-bound controls, the type of the bound field decides
                                    // the class.
                                    callaza_l_eFieldsType = callaza_l_sboDBDataSource.Item(callaza_l_sboEdit.DataBind.TableName).Fields.Item(callaza_l_sboEdit.DataBind.Alias).Type;
                                    switch (callaza_l_eFieldsType)
                                    {
                                        // Alphanumeric, date and text fields are "A"; numeric and
                                        // any other field type fall to "N".
                                        case SAPbouiCOM.BoFieldsType.ft_AlphaNumeric:
                                        case SAPbouiCOM.BoFieldsType.ft_Date:
                                        case SAPbouiCOM.BoFieldsType.ft_Text:
                                            callaza_l_sType = "A";
                                            break;
                                        default:
                                            callaza_l_sType = "N";
                                            break;
                                    }
                                }
                                break;
                            #endregion
                            #region it_EXTEDIT
                            // An extended edit is read through the EditText interface, like a
                            // plain edit, and classified by the same rules.
                            case SAPbouiCOM.BoFormItemTypes.it_EXTEDIT:
                                SAPbouiCOM.EditText callaza_l_sboLB = (SAPbouiCOM.EditText)callaza_l_sboItem.Specific;
                                callaza_l_sValue = callaza_l_sboLB.String;
                                if (callaza_l_sboLB.DataBind.TableName == null || callaza_l_sboLB.DataBind.TableName == "")
                                {
                                    callaza_l_eDataType = callaza_l_sboUserDataSources.Item(callaza_l_sboLB.DataBind.Alias).DataType;
                                    if (callaza_l_eDataType == SAPbouiCOM.BoDataType.dt_DATE || callaza_l_eDataType == SAPbouiCOM.BoDataType.dt_LONG_TEXT
                                        || callaza_l_eDataType == SAPbouiCOM.BoDataType.dt_SHORT_TEXT)
                                    {
                                        callaza_l_sType = "A";
                                    }
                                    else
                                    {
                                        callaza_l_sType = "N";
                                    }
                                }
                                else
                                {
                                    callaza_l_eFieldsType = callaza_l_sboDBDataSource.Item(callaza_l_sboLB.DataBind.TableName).Fields.Item(callaza_l_sboLB.DataBind.Alias).Type;
                                    switch (callaza_l_eFieldsType)
                                    {
                                        case SAPbouiCOM.BoFieldsType.ft_AlphaNumeric:
                                        case SAPbouiCOM.BoFieldsType.ft_Date:
                                        case SAPbouiCOM.BoFieldsType.ft_Text:
                                            callaza_l_sType = "A";
                                            break;
                                        default:
                                            callaza_l_sType = "N";
                                            break;
                                    }
                                }
                                break;
                            #endregion
                            #region fm_COMBO_FIELD
                            case SAPbouiCOM.BoFormItemTypes.it_COMBO_BOX:
                                SAPbouiCOM.ComboBox callaza_l_sboCBox = (SAPbouiCOM.ComboBox)callaza_l_sboItem.Specific;
                                // If reading the selected entry throws, the value is treated as
                                // "", so an "A"-class combo with no readable selection fails the
                                // test.
                                try { callaza_l_sValue = callaza_l_sboCBox.Selected.Value; }
                                catch { callaza_l_sValue = ""; }
                                if (callaza_l_sboCBox.DataBind.TableName == null || callaza_l_sboCBox.DataBind.TableName == "")
                                {
                                    callaza_l_eDataType = callaza_l_sboUserDataSources.Item(callaza_l_sboCBox.DataBind.Alias).DataType;
                                    if (callaza_l_eDataType == SAPbouiCOM.BoDataType.dt_DATE || callaza_l_eDataType == SAPbouiCOM.BoDataType.dt_LONG_TEXT
                                        || callaza_l_eDataType == SAPbouiCOM.BoDataType.dt_SHORT_TEXT)
                                    {
                                        callaza_l_sType = "A";
                                    }
                                    else
                                    {
                                        callaza_l_sType = "N";
                                    }
                                }
                                else
                                {
                                    callaza_l_eFieldsType = callaza_l_sboDBDataSource.Item(callaza_l_sboCBox.DataBind.TableName).Fields.Item(callaza_l_sboCBox.DataBind.Alias).Type;
                                    switch (callaza_l_eFieldsType)
                                    {
                                        case SAPbouiCOM.BoFieldsType.ft_AlphaNumeric:
                                        case SAPbouiCOM.BoFieldsType.ft_Date:
                                        case SAPbouiCOM.BoFieldsType.ft_Text:
                                            callaza_l_sType = "A";
                                            break;
                                        default:
                                            callaza_l_sType = "N";
                                            break;
                                    }
                                }
                                break;
                            #endregion
                            default:
                                break; 
                        }
                        // "A" fails on an exactly empty string. "N" fails when the string, passed
                        // through CALLAZA_m_ConvertNumberSapToSql and then CALLAZA_m_ParseDecimal,
                        // equals zero; for example, a numeric field showing 0 fails while one
                        // showing 1 passes. Each failing item appends its own message.
                        if ((callaza_l_sType == "A" && callaza_l_sValue == "") || (callaza_l_sType == "N" && 
                            callaza_i_clsForm.CALLAZA_p_Bussiness.CALLAZA_m_ParseDecimal(callaza_i_clsForm.CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSapToSql(callaza_l_sValue)) == decimal.Zero))
                        {
                            callaza_l_bRetValue = false;
                            callaza_a_sErrMessage = callaza_a_sErrMessage + callaza_l_clsCallazaItem.CALLAZA_p_MandatoryErrMsg;
                        }
                    }
                }
            }
            catch (Exception callaza_l_exc)
            {
                throw callaza_l_exc;
            }
            // The messages are joined the same way as in CALLAZA_m_TestMandatoryItems: the heading
            // comes first, followed by the item messages with no separator.
            if (callaza_l_bRetValue == false) { callaza_a_sErrMessage = callaza_l_sExcMesage + callaza_a_sErrMessage; }
            return callaza_l_bRetValue;
        }
        #endregion
        #region CALLAZA_m_TestMandatoryColumns
        /// <summary>
        /// Testuje povinné sloupce - kolekce IDT. Výsledek metody je 'true' pokud jsou povinné položky vyplněné. Jinak 'false'.
        /// </summary>
        /// <param name="callaza_a_sErrMessage">Chybové hlášení.</param>
        /// <param name="callaza_a_sMatrixUID">UID matxixu ve formuláři.</param>
        /// <param name="callaza_a_bEmptyBottomRow">Je prázdný poslední řádek - např. pokud se používá NumAndDescr sloupec? (to znamená v kolekci nebude řádek, když není prázdný a ne řádek - pokud prázdný - pro testy)</param>
        /// <returns>Je vyplněno?</returns>
        public bool CALLAZA_m_TestMandatoryColumns(out string callaza_a_sErrMessage, string callaza_a_sMatrixUID, bool callaza_a_bEmptyBottomRow)
        {
            // Column messages are collected per column UID, so a column that is blank in several
            // rows is reported only once.
            string callaza_l_sExcMesage = CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_TestMandatoryColumns_01");
            callaza_a_sErrMessage = "";
            bool callaza_l_bRetValue = true;
            // Maps each column UID to that column's message, or to "" while the column has not yet
            // failed; entries holding "" add nothing to the final message.
            Hashtable callaza_l_clsBadCols = new Hashtable();
            
            try
            {
                // As in the item tests, nothing is checked outside add and update mode, and the
                // method then returns true.
                if (callaza_i_clsForm.CALLAZA_p_SboForm.Mode == SAPbouiCOM.BoFormMode.fm_ADD_MODE || callaza_i_clsForm.CALLAZA_p_SboForm.Mode == SAPbouiCOM.BoFormMode.fm_UPDATE_MODE)
                {
                    // The matrix wrapper is looked up by the UID passed in; both the row count and
                    // the line data come from it.
                    CALLAZA_Matrix callaza_l_clsMatrix = CALLAZA_p_ParentForm.CALLAZA_p_Matrixes[callaza_a_sMatrixUID];
                    int callaza_l_iRowsCount = callaza_l_clsMatrix.CALLAZA_m_RowsCount();
                    // With the flag set, the last row is left out. For example, 5 rows means rows
                    // 1 to 4 are checked, and a single row means none are checked and true is
                    // returned.
                    if (callaza_a_bEmptyBottomRow == true) { callaza_l_iRowsCount--; }
                    if (callaza_l_iRowsCount > 0)
                    {
                        SAPbouiCOM.BoDataType callaza_l_eBoType;
                        string callaza_l_sValueConverted = "";
                        // Rows are visited from 1 through the count, so the first matrix row is 1.
                        for (int callaza_l_iRow = 1; callaza_l_iRow <= callaza_l_iRowsCount; callaza_l_iRow++)
                        {
                            // Each row is loaded through CALLAZA_m_GetLineData, and the column
                            // values below are read only after this call for the current row.
                            callaza_l_clsMatrix.CALLAZA_m_GetLineData(callaza_l_iRow);
                            foreach (CALLAZA_ColumnMtx callaza_l_clsCallazaColMtx in callaza_l_clsMatrix.CALLAZA_p_ColumnsMtx.CALLAZA_p_MandatoryColumns)
                            {
                                // Every mandatory column gets an entry the first time it is seen,
                                // so later rows can overwrite it with the message without a key
                                // check.
                                if (callaza_l_clsBadCols.ContainsKey(callaza_l_clsCallazaColMtx.CALLAZA_p_ColumnUID) == false) { callaza_l_clsBadCols.Add(callaza_l_clsCallazaColMtx.CALLAZA_p_ColumnUID, ""); }
                                // The class comes from the column's user data source type: date,
                                // long text and short text must be non-empty, and anything else
                                // must parse to non-zero.
                                callaza_l_eBoType = callaza_l_clsCallazaColMtx.CALLAZA_p_SboUserDataSource.DataType;
                                callaza_l_sValueConverted = callaza_l_clsCallazaColMtx.CALLAZA_p_ValueConverted;
                                if (callaza_l_eBoType == SAPbouiCOM.BoDataType.dt_DATE || callaza_l_eBoType == SAPbouiCOM.BoDataType.dt_LONG_TEXT
                                            || callaza_l_eBoType == SAPbouiCOM.BoDataType.dt_SHORT_TEXT)
                                {
                                    if (callaza_l_sValueConverted == "")
                                    {
                                        callaza_l_bRetValue = false;
                                        callaza_l_clsBadCols[callaza_l_clsCallazaColMtx.CALLAZA_p_ColumnUID] = callaza_l_clsCallazaColMtx.CALLAZA_p_MandatoryErrMsg;
                                    }
                                }
                                else
                                {
                                    // Numeric columns are parsed from CALLAZA_p_ValueConverted
                                    // directly, without the CALLAZA_m_ConvertNumberSapToSql step
                                    // used by the U variants.
                                    if (callaza_i_clsForm.CALLAZA_p_Bussiness.CALLAZA_m_ParseDecimal(callaza_l_sValueConverted) == decimal.Zero)
                                    {
                                        callaza_l_bRetValue = false;
                                        callaza_l_clsBadCols[callaza_l_clsCallazaColMtx.CALLAZA_p_ColumnUID] = callaza_l_clsCallazaColMtx.CALLAZA_p_MandatoryErrMsg;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception callaza_l_exc)
            {
                throw callaza_l_exc;
            }
            // The final message is the heading followed by the messages of the failing columns.
            // Hashtable enumeration order is not tied to insertion order, so the order of the
            // column messages is not fixed.
            if (callaza_l_bRetValue == false)
            {
                callaza_a_sErrMessage = callaza_l_sExcMesage;
                foreach (DictionaryEntry callaza_l_clsDictEntry in callaza_l_clsBadCols)
                {
                    callaza_a_sErrMessage = callaza_a_sErrMessage + (string)callaza_l_clsDictEntry.Value;
                }
            }

            return callaza_l_bRetValue;
        }
        #endregion
        #region CALLAZA_m_TestMandatoryColumnsU
        /// <summary>
        /// Testuje povinné sloupce - kolekce IDT z GUI. Výsledek metody je 'true' pokud jsou povinné položky vyplněné. Jinak 'false'.
        /// </summary>
        /// <param name="callaza_a_sErrMessage">Chybové hlášení.</param>
        /// <param name="callaza_a_sMatrixUID">UID matxixu ve formuláři.</param>
        /// <param name="callaza_a_bEmptyBottomRow">Je prázdný poslední řádek - např. pokud se používá NumAndDescr sloupec? (to znamená v kolekci nebude řádek, když není prázdný a ne řádek - pokud prázdný - pro testy)</param>
        /// <returns>Je vyplněno?</returns>
        public bool CALLAZA_m_TestMandatoryColumnsU(out string callaza_a_sErrMessage, string callaza_a_sMatrixUID, bool callaza_a_bEmptyBottomRow)
        {
            // Same result and message format as CALLAZA_m_TestMandatoryColumns, but each cell's
            // class comes from the SBO column binding. For DB-bound columns, the value is read
            // from the matrix cells themselves.
            string callaza_l_sExcMesage = CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_TestMandatoryColumnsU_01");
            callaza_a_sErrMessage = "";
            bool callaza_l_bRetValue = true;
            // Keyed by the SBO column UniqueID. As in the non-U variant, each failing column
            // contributes one message however many rows fail.
            Hashtable callaza_l_clsBadCols = new Hashtable();

            SAPbouiCOM.BoFormItemTypes callaza_l_eItemTypes;
            SAPbouiCOM.DBDataSources callaza_l_sboDBDataSource = callaza_i_clsForm.CALLAZA_p_SboForm.DataSources.DBDataSources;
            SAPbouiCOM.BoFieldsType callaza_l_eFieldsType;
            SAPbouiCOM.UserDataSources callaza_l_sboUserDataSources = callaza_i_clsForm.CALLAZA_p_SboForm.DataSources.UserDataSources;
            SAPbouiCOM.BoDataType callaza_l_eDataType;
            SAPbouiCOM.Column callaza_l_sboColumn;
            SAPbouiCOM.Cells callaza_l_sboCells;
            string callaza_l_sValue = "";
            string callaza_l_sType = "";

            // This variant has no try/catch, so any exception from the UI objects reaches the
            // caller directly.
            if (callaza_i_clsForm.CALLAZA_p_SboForm.Mode == SAPbouiCOM.BoFormMode.fm_ADD_MODE || callaza_i_clsForm.CALLAZA_p_SboForm.Mode == SAPbouiCOM.BoFormMode.fm_UPDATE_MODE)
            {
                // The SBO matrix and the wrapper are fetched by the same UID. The SBO one gives
                // columns and cells, and the wrapper gives the row count and loads line data.
                SAPbouiCOM.Matrix callaza_l_sboMatrix = (SAPbouiCOM.Matrix)callaza_i_clsForm.CALLAZA_p_SboForm.Items.Item(callaza_a_sMatrixUID).Specific;
                CALLAZA_Matrix callaza_l_clsMatrix = CALLAZA_p_ParentForm.CALLAZA_p_Matrixes[callaza_a_sMatrixUID];
                int callaza_l_iRowsCount = callaza_l_clsMatrix.CALLAZA_m_RowsCount();
                // Same bottom-row rule as CALLAZA_m_TestMandatoryColumns: with the flag set, the
                // last row is not checked.
                if (callaza_a_bEmptyBottomRow == true) { callaza_l_iRowsCount--; }
                if (callaza_l_iRowsCount > 0)
                {
                    for (int callaza_l_iRow = 1; callaza_l_iRow <= callaza_l_iRowsCount; callaza_l_iRow++)
                    {
                        callaza_l_clsMatrix.CALLAZA_m_GetLineData(callaza_l_iRow);
                        foreach (CALLAZA_ColumnMtx callaza_l_clsCallazaColMtx in callaza_l_clsMatrix.CALLAZA_p_ColumnsMtx.CALLAZA_p_MandatoryColumns)
                        {
                            // The mandatory column list comes from the wrapper; each entry is
                            // resolved to its SBO column by UID to reach the binding, type and
                            // cells.
                            callaza_l_sboColumn = callaza_l_sboMatrix.Columns.Item(callaza_l_clsCallazaColMtx.CALLAZA_p_ColumnUID);
                            callaza_l_eItemTypes = callaza_l_sboColumn.Type;                                
                            if (callaza_l_clsBadCols.ContainsKey(callaza_l_sboColumn.UniqueID) == false) { callaza_l_clsBadCols.Add(callaza_l_sboColumn.UniqueID, ""); }
                            
                            // A column with no binding table is bound to a user data source by
                            // alias; its value is read from that source after
                            // CALLAZA_m_GetLineData has been called for the row.
                            if (callaza_l_sboColumn.DataBind.TableName == null || callaza_l_sboColumn.DataBind.TableName == "")
                            {
                                callaza_l_eDataType = callaza_l_sboUserDataSources.Item(callaza_l_sboColumn.DataBind.Alias).DataType;
                                if (callaza_l_eDataType == SAPbouiCOM.BoDataType.dt_DATE || callaza_l_eDataType == SAPbouiCOM.BoDataType.dt_LONG_TEXT
                                    || callaza_l_eDataType == SAPbouiCOM.BoDataType.dt_SHORT_TEXT)
                                {
                                    callaza_l_sType = "A";
                                }
                                else
                                {
                                    callaza_l_sType = "N";
                                }
                                // Here the value is the user data source's ValueEx, not the cell
                                // control's text.
                                callaza_l_sValue = callaza_l_sboUserDataSources.Item(callaza_l_sboColumn.DataBind.Alias).ValueEx;
                            }
                            else
                            {
                                // For DB-bound columns, the class comes from the bound field type
                                // and the value from the cell control at the current row.
                                callaza_l_eFieldsType = callaza_l_sboDBDataSource.Item(callaza_l_sboColumn.DataBind.TableName).Fields.Item(callaza_l_sboColumn.DataBind.Alias).Type;
                                switch (callaza_l_eFieldsType)
                                {
                                    case SAPbouiCOM.BoFieldsType.ft_AlphaNumeric:
                                    case SAPbouiCOM.BoFieldsType.ft_Date:
                                    case SAPbouiCOM.BoFieldsType.ft_Text:
                                        callaza_l_sType = "A";
                                        break;
                                    default:
                                        callaza_l_sType = "N";
                                        break;
                                }
                                callaza_l_sboCells = callaza_l_sboColumn.Cells;
                                // Combo box cells give the selected value, or "" if reading it
                                // throws. Edit, linked button and extended edit cells are read as
                                // EditText strings.
                                switch (callaza_l_eItemTypes)
                                {
                                    case SAPbouiCOM.BoFormItemTypes.it_COMBO_BOX:
                                        SAPbouiCOM.ComboBox callaza_l_sboMtxCbx = (SAPbouiCOM.ComboBox)callaza_l_sboCells.Item(callaza_l_iRow).Specific;
                                        try { callaza_l_sValue = callaza_l_sboMtxCbx.Selected.Value; }
                                        catch { callaza_l_sValue = ""; }
                                        break;
                                    case SAPbouiCOM.BoFormItemTypes.it_EDIT:
                                        callaza_l_sValue = ((SAPbouiCOM.EditText)callaza_l_sboCells.Item(callaza_l_iRow).Specific).String;
                                        break;
                                    case SAPbouiCOM.BoFormItemTypes.it_LINKED_BUTTON:
                                        callaza_l_sValue = ((SAPbouiCOM.EditText)callaza_l_sboCells.Item(callaza_l_iRow).Specific).String;
                                        break;
                                    case SAPbouiCOM.BoFormItemTypes.it_EXTEDIT:
                                        callaza_l_sValue = ((SAPbouiCOM.EditText)callaza_l_sboCells.Item(callaza_l_iRow).Specific).String;
                                        break;
                                }
                            }
                            // The blank and zero rules are the same as in
                            // CALLAZA_m_TestMandatoryItemsU. Example: a numeric cell holding "0"
                            // fails the check, while a text cell with any characters passes.
                            if ((callaza_l_sType == "A" && callaza_l_sValue == "") || (callaza_l_sType == "N" && 
                                callaza_i_clsForm.CALLAZA_p_Bussiness.CALLAZA_m_ParseDecimal(callaza_i_clsForm.CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSapToSql(callaza_l_sValue)) == decimal.Zero))
                            {
                                callaza_l_bRetValue = false;
                                callaza_l_clsBadCols[callaza_l_sboColumn.UniqueID] = callaza_l_clsCallazaColMtx.CALLAZA_p_MandatoryErrMsg;
                            }
                        }
                    }
                }
            }

            // As in CALLAZA_m_TestMandatoryColumns, columns that never failed hold "" and add
            // nothing. For example, column C1 passing and column C2 failing with message M gives
            // the heading followed by M.
            if (callaza_l_bRetValue == false)
            {
                callaza_a_sErrMessage = callaza_l_sExcMesage;
                foreach (DictionaryEntry callaza_l_clsDictEntry in callaza_l_clsBadCols)
                {
                    callaza_a_sErrMessage = callaza_a_sErrMessage + (string)callaza_l_clsDictEntry.Value;
                }
            }
            return callaza_l_bRetValue;
        }
        #endregion
        #endregion

        #region Private Methods
        #region CALLAZA_m_ProcessItemsValues
        /// <summary>
        /// Zpracuje hodnoty položek.
        /// </summary>
        /// <param name="callaza_a_clsRecord">Záznam v uživatelské tabulce.</param>
        /// <param name="callaza_a_clsItems">IDT položek ke zpracování.</param>
        private void CALLAZA_m_ProcessItemsValues(CALLAZA_Record callaza_a_clsRecord, CALLAZA_Items callaza_a_clsItems)
        {
            // A null collection writes no fields at all.
            if (callaza_a_clsItems != null)
            {
                string callaza_l_sUserTable = callaza_a_clsRecord.CALLAZA_p_UserTable;
                string callaza_l_sItemUID;
                string callaza_l_sFieldName;
                string callaza_l_sValue;
                foreach (CALLAZA_Item callaza_l_clsItem in callaza_a_clsItems)
                {
                    // Only items whose mapping has an entry for the record's table are written;
                    // the others in the collection are skipped, so one collection can serve
                    // several tables.
                    if (callaza_l_clsItem.CALLAZA_p_Mapping.CALLAZA_m_Contains(callaza_l_sUserTable))
                    {
                        callaza_l_sItemUID = callaza_l_clsItem.CALLAZA_p_ItemUID;
                        callaza_l_sFieldName = callaza_l_clsItem.CALLAZA_p_Mapping[callaza_l_sUserTable].CALLAZA_p_FieldName;
                        // The item's user data source type decides the conversion: date items go
                        // through CALLAZA_m_ValueDateConverted(true), and all others use
                        // CALLAZA_p_ValueConverted.
                        if (callaza_l_clsItem.CALLAZA_p_SboUserDataSource.DataType == SAPbouiCOM.BoDataType.dt_DATE)
                        {
                            callaza_l_sValue = callaza_l_clsItem.CALLAZA_m_ValueDateConverted(true);
                        }
                        else
                        {
                            callaza_l_sValue = callaza_l_clsItem.CALLAZA_p_ValueConverted;
                        }
                        // The target field name comes from the item's mapping for this table, not
                        // from the item UID.
                        callaza_a_clsRecord.CALLAZA_m_SetUserFieldAndValue(callaza_l_sFieldName, callaza_l_sValue);
                    }
                }
            }
        }
        #endregion
        #region CALLAZA_m_ProcessColumnsMtxValues
        /// <summary>
        /// Zpracuje hodnoty řádků matrixu.
        /// </summary>
        /// <param name="callaza_a_iRow">Číslo řádku.</param>
        /// <param name="callaza_a_clsRecord">Záznam v uživatelské tabulce.</param>
        /// <param name="callaza_a_clsColumnsMtx">IDT sloupců matrixu ke zpracování.</param>
        private void CALLAZA_m_ProcessColumnsMtxValues(int callaza_a_iRow, CALLAZA_Record callaza_a_clsRecord, CALLAZA_ColumnsMtx callaza_a_clsColumnsMtx)
        {
            // A null column collection writes no fields, so a matrix-row update with null columns
            // sets only Code and the additive values.
            if (callaza_a_clsColumnsMtx != null)
            {
                string callaza_l_sUserTable = callaza_a_clsRecord.CALLAZA_p_UserTable;
                // The row is loaded once, through the matrix that owns the column collection,
                // before any column value is read; the column values below depend on this call
                // coming first.
                callaza_a_clsColumnsMtx.CALLAZA_p_ParentMatrix.CALLAZA_m_GetLineData(callaza_a_iRow);
                string callaza_l_sColumnUID;
                string callaza_l_sFieldName;
                string callaza_l_sValue;
                foreach (CALLAZA_ColumnMtx callaza_l_clsColumn in callaza_a_clsColumnsMtx)
                {
                    // Same table filter as for items, using the column's matrix mapping.
                    if (callaza_l_clsColumn.CALLAZA_p_MappingMtx.CALLAZA_m_Contains(callaza_l_sUserTable))
                    {
                        callaza_l_sColumnUID = callaza_l_clsColumn.CALLAZA_p_ColumnUID;
                        callaza_l_sFieldName = callaza_l_clsColumn.CALLAZA_p_MappingMtx[callaza_l_sUserTable].CALLAZA_p_FieldName;
                        // Date columns use CALLAZA_m_ValueDateConverted(true) and other columns
                        // use CALLAZA_p_ValueConverted, mirroring CALLAZA_m_ProcessItemsValues.
                        if (callaza_l_clsColumn.CALLAZA_p_SboUserDataSource.DataType == SAPbouiCOM.BoDataType.dt_DATE)
                        {
                            callaza_l_sValue = callaza_l_clsColumn.CALLAZA_m_ValueDateConverted(true);
                        }
                        else
                        {
                            callaza_l_sValue = callaza_l_clsColumn.CALLAZA_p_ValueConverted;
                        }
                        callaza_a_clsRecord.CALLAZA_m_SetUserFieldAndValue(callaza_l_sFieldName, callaza_l_sValue);
                    }
                }
            }
        }
        #endregion
        #region CALLAZA_m_ProcessAdditiveValues
        /// <summary>
        /// Zpracuje doplňkové hodnoty.
        /// </summary>
        /// <param name="callaza_a_clsRecord">Záznam v uživatelské tabulce.</param>
        /// <param name="callaza_a_clsAdditiveValues">Doplňkové hodnoty ke zpracování.</param>
        private void CALLAZA_m_ProcessAdditiveValues(CALLAZA_Record callaza_a_clsRecord, CALLAZA_AdditiveValues callaza_a_clsAdditiveValues)
        {
            // A null collection adds nothing.
            if (callaza_a_clsAdditiveValues != null)
            {
                string callaza_l_sUserTable = callaza_a_clsRecord.CALLAZA_p_UserTable;
                foreach (CALLAZA_AdditiveValue callaza_l_clsAdditiveValue in callaza_a_clsAdditiveValues)
                {
                    // The table name must equal the record's table under ordinary C# string
                    // equality, which is case-sensitive; values for other tables are skipped.
                    if (callaza_l_clsAdditiveValue.CALLAZA_p_Table == callaza_l_sUserTable)
                    {
                        string callaza_l_sFieldName = callaza_l_clsAdditiveValue.CALLAZA_p_Field;
                        string callaza_l_sValue = callaza_l_clsAdditiveValue.CALLAZA_p_Value;
                        // Additive values are written exactly as given, with no date or number
                        // conversion.
                        callaza_a_clsRecord.CALLAZA_m_SetUserFieldAndValue(callaza_l_sFieldName, callaza_l_sValue);
                    }
                }
            }
        }
        #endregion
        #region CALLAZA_m_GetCode
        /// <summary>
        /// Vrací klíč záznamu.
        /// </summary>
        /// <param name="callaza_a_sUserTablePrimaryKey">Primární klíč záznamu - uživatelské tabulky.</param>
        /// <returns>Klíč záznamu v uživatelské tabulce.</returns>
        private string CALLAZA_m_GetCode(string callaza_a_sUserTablePrimaryKey)
        {
            // Every operation builds Code through this one call, passing the key and the length 8
            // to CALLAZA_m_DoplnNaPocetZnakov. Update and delete find records by this Code, so
            // changing the length here changes which existing records they find.
            return callaza_i_clsForm.CALLAZA_p_Bussiness.CALLAZA_m_DoplnNaPocetZnakov(callaza_a_sUserTablePrimaryKey, 8);
        }
        #endregion
        #endregion
    }
}

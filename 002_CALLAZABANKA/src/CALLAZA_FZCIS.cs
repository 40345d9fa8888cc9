/*
 * Lists the entries of one code list, chosen by a CALLAZA_SAPMENU parent, in matrix "CALLAZA_M" +
 * list code, and handles adding, editing and deleting them. Only list code "PYM" has its three SQL
 * texts (list query, usage-count query, follow-up update) loaded and its matrix set up. A click on
 * row column Col0 stores that row's ID, codes and flag in fields. A double-click opens detail form
 * CALLAZA_FDCIS in modify mode, button "6" opens it in add mode, and button "5" deletes the row
 * stored by the last Col0 click. After a delete attempt that does not throw, the stored row fields
 * are reset, so the next delete needs a new Col0 click.
 */
using System;
using CALLAZA.Base;
using CALLAZA.Base.DataSupply;
using CALLAZA.Base.Form;
using CALLAZA.Base.Record;
using SAPbouiCOM;

namespace CALLAZA.BANKA
{
    /// <summary>
    /// Formulář Číselníky
    /// </summary>
    public class CALLAZA_FZCIS : CALLAZA_Form
    {
        /// <summary>
        /// Set from the constructor argument; supplies the business layer, add-on code and prefix,
        /// and SBO application used throughout.
        /// </summary>
        private CALLAZA_AddOn callaza_i_clsAddOn;
        private string callaza_i_sErrMsg = string.Empty;
        private string callaza_i_sFormName = "CALLAZA_FZCIS";
        /// <summary>
        /// Filled in CALLAZA_m_LoadForm; names the table that the delete reads from and writes to.
        /// </summary>
        private string callaza_i_sUserTableName = "";
        /// <summary>
        /// The user table name is built as this prefix + the add-on prefix + the list code; for
        /// example, add-on prefix "X" and code "PYM" give "WELRILIO_XPYM".
        /// </summary>
        private string callaza_i_sNameSpace = "WELRILIO_";
        private string callaza_i_sKodCiselnika = "";
        /// <summary>
        /// Built as "CALLAZA_M" + list code, e.g. "CALLAZA_MPYM", which matches the item UIDs
        /// tested in the event handlers.
        /// </summary>
        private string callaza_i_sMtxUID = "";
        /// <summary>
        /// Col1 of the selected row; used as the primary key value for modify and delete.
        /// </summary>
        private string callaza_i_sIDCiselnik = "";
        /// <summary>
        /// Col2, Col3 and Col5 of the selected row fill callaza_parameter1 to callaza_parameter3 of
        /// the usage-count query.
        /// </summary>
        private string callaza_i_sKODCiselnik = "";
        private string callaza_i_sKODCiselnik2 = "";
        private string callaza_i_sKODCiselnik3 = "";
        private string callaza_i_sKODCiselnik4 = "";
        /// <summary>
        /// Col8 of the selected row. It stays null until a Col0 click and is reset to null after a
        /// delete, so null means no row is selected.
        /// </summary>
        private string callaza_i_sPriznakCALLAZA;
        /// <summary>
        /// The three SQL texts stay empty for any list code other than "PYM".
        /// </summary>
        private string callaza_i_sSelectMatrix = "";
        private string callaza_i_sSelectExistUdaje = "";
        private string callaza_i_sSelectUpdateOther = "";
        private bool callaza_i_bPressed_ADD = false;
        private bool callaza_i_bPressed_MODIFY = false;
        private CALLAZA_SAPMENU callaza_i_clsSAPMENU = null;

        public CALLAZA_FZCIS(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, object callaza_a_ParentObject)
            : base((CALLAZA_AddOn)callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject)
        {
            callaza_i_clsAddOn = callaza_a_clsAddOn;

            // The parent must be resolved first, because CALLAZA_m_SettingFormSelects returns
            // without loading anything when callaza_i_clsSAPMENU is null.
            CALLAZA_m_SettingParentObjects();
            CALLAZA_m_SettingFormSelects();
        }
        /// <summary>
        /// Získá pokud existují musí se nastavit rodičovské (volající) objekty
        /// </summary>
        private void CALLAZA_m_SettingParentObjects()
        {
            if (base.CALLAZA_p_ParentObject != null)
            {
                // The switch compares exact full type names, so a type derived from
                // CALLAZA_SAPMENU is not accepted as a parent.
                switch (CALLAZA_p_ParentObject.GetType().FullName)
                {
                    case "CALLAZA.BANKA.CALLAZA_SAPMENU":
                        callaza_i_clsSAPMENU = (CALLAZA_SAPMENU)CALLAZA_p_ParentObject;
                        break;
                }
            }
        }

        private void CALLAZA_m_SettingFormSelects()
        {
            if (callaza_i_clsSAPMENU != null)
            {
                callaza_i_sKodCiselnika = CALLAZA_p_ParentObjectSAPMENU.CALLAZA_p_KodCiselnika;

                switch (callaza_i_sKodCiselnika)
                {
                    case "PYM":
                        // Indexes 1, 2 and 3 select, from the form's SQL source file, the list
                        // query, the usage-count query and the follow-up update used after a
                        // delete.
                        callaza_i_sSelectMatrix = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(base.CALLAZA_p_SqlSourceFileName, 1);
                        callaza_i_sSelectExistUdaje = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(base.CALLAZA_p_SqlSourceFileName, 2);
                        callaza_i_sSelectUpdateOther = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(base.CALLAZA_p_SqlSourceFileName, 3);
                        break;
                }
            }
        }

        /// <summary>
        /// Doplněk
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public CALLAZA_AddOn CALLAZA_p_AddOn
        {
            get { return callaza_i_clsAddOn; }
        }

        /// <summary>
        /// Obchodní logika Doplňku
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public CALLAZA_Bussiness CALLAZA_p_Bussiness
        {
            get { return callaza_i_clsAddOn.CALLAZA_p_Bussiness; }
        }

        public CALLAZA_SAPMENU CALLAZA_p_ParentObjectSAPMENU
        {
            get { return callaza_i_clsSAPMENU; }
        }

        public string CALLAZA_p_KodCiselnika
        {
            get { return callaza_i_sKodCiselnika; }
        }

        public string CALLAZA_p_IDCiselnik
        {
            get { return callaza_i_sIDCiselnik; }
            set { callaza_i_sIDCiselnik = value; }
        }

        public bool CALLAZA_p_PressedADD
        {
            get { return callaza_i_bPressed_ADD; }
            set { callaza_i_bPressed_ADD = value; }
        }

        public bool CALLAZA_p_PressedMODIFY
        {
            get { return callaza_i_bPressed_MODIFY; }
            set { callaza_i_bPressed_MODIFY = value; }
        }

        /// <summary>
        /// Událost načtení formuláře 
        /// </summary>
        protected override void CALLAZA_m_FormLoadEvent()
        {
            CALLAZA_m_LoadForm();
            base.CALLAZA_m_FormLoadEvent();
        }

        /// <summary>
        /// Událost stisknutí levého tlačítka myši před SAPickou akcí
        /// </summary>
        /// <param name="pVal"></param>
        /// <param name="BubbleEvent"></param>
        protected override void CALLAZA_m_CLICK_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                switch (pVal.ItemUID)
                {
                    case "CALLAZA_MPYM":
                        // Matrix data rows are numbered from 1, so a Row value of 0 or below is
                        // not a data row and is ignored.
                        if (pVal.Row > 0)
                        {
                            // Only a click in Col0 changes the stored selection; a click in any
                            // other column leaves the previous row's values in place.
                            if (pVal.ColUID == "Col0")
                            {
                                callaza_i_sIDCiselnik = CALLAZA_p_Matrixes[pVal.ItemUID].CALLAZA_m_GetCellValue("Col1", pVal.Row);
                                callaza_i_sKODCiselnik = CALLAZA_p_Matrixes[pVal.ItemUID].CALLAZA_m_GetCellValue("Col2", pVal.Row);
                                callaza_i_sKODCiselnik2 = CALLAZA_p_Matrixes[pVal.ItemUID].CALLAZA_m_GetCellValue("Col3", pVal.Row);
                                callaza_i_sKODCiselnik3 = CALLAZA_p_Matrixes[pVal.ItemUID].CALLAZA_m_GetCellValue("Col5", pVal.Row);
                                // The fourth code is always empty for this list, but it still
                                // fills callaza_parameter4 in the usage query.
                                callaza_i_sKODCiselnik4 = "";
                                callaza_i_sPriznakCALLAZA = CALLAZA_p_Matrixes[pVal.ItemUID].CALLAZA_m_GetCellValue("Col8", pVal.Row);
                            }
                        }
                        break;
                }
            }
            catch { }
            base.CALLAZA_m_CLICK_BeforeActionTRUE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// Událost dvojkliku levým tlačítkem myši před provedením SAPické akce
        /// </summary>
        /// <param name="pVal" type="in"></param>
        /// <param name="BubbleEvent"></param>
        protected override void CALLAZA_m_DOUBLE_CLICK_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                switch (pVal.ItemUID)
                {
                    case "CALLAZA_MPYM":
                        if (pVal.Row > 0)
                        {
                            switch (pVal.ColUID)
                            {
                                case "Col0":
                                    // The double-click reads only the ID; the codes and flag used
                                    // for delete keep whatever the last Col0 click set.
                                    var _sboMatrix = CALLAZA_p_Matrixes[pVal.ItemUID];
                                    _sboMatrix.CALLAZA_p_SboMatrix.ClearSelections();
                                    callaza_i_sIDCiselnik = _sboMatrix.CALLAZA_m_GetCellValue("Col1", pVal.Row);
                                    CALLAZA_m_MODIFYCiselnik();
                                    break;
                            }
                        }
                        break;
                }
            }
            catch { }
            base.CALLAZA_m_DOUBLE_CLICK_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// Událost kliknutí lefšího tlačítkem myši před provedením SAPické akce
        /// </summary>
        /// <param name="pVal"></param>
        /// <param name="BubbleEvent"></param>
        protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                switch (pVal.ItemUID)
                {
                    // "6" opens the detail form CALLAZA_FDCIS in add mode; the flags tell that
                    // form, its parent, which mode it is in.
                    case "6":
                        callaza_i_bPressed_ADD = true;
                        callaza_i_bPressed_MODIFY = false;
                        CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FDCIS", this);
                        break;
                    // Deletes the row stored by the last Col0 click, not the row currently
                    // highlighted.
                    case "5":
                        CALLAZA_m_DELETECiselnik();
                        break;
                }
            }
            catch { }
            base.CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref pVal, out BubbleEvent);
        }

        #region metody
        /// <summary>
        /// Volá se při načítání formuláře jako další metoda uvnitř metody 
        /// CALLAZA_m_FormLoadEvent
        /// </summary>
        private void CALLAZA_m_LoadForm()
        {
            CALLAZA_m_SwitchToolBarIcons(false, false, false, false, false, false);

            if (callaza_i_clsSAPMENU != null)
            {
                switch (callaza_i_sKodCiselnika)
                {
                    case "PYM":
                        // CALLAZA_ECIS receives a localized text looked up by add-on code, form
                        // name and key.
                        CALLAZA_p_Items["CALLAZA_ECIS"].CALLAZA_p_Value = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_LoadForm_01");
                        CALLAZA_p_SboForm.PaneLevel = 1;

                        // Col2 and Col7 get their valid values from the database, keyed by form
                        // name and matrix UID.
                        base.CALLAZA_m_SetColumnValidValuesDB(base.CALLAZA_p_Matrixes["CALLAZA_MPYM"].CALLAZA_p_SboMatrix, "Col2", callaza_i_sFormName, "CALLAZA_MPYM", false);
                        base.CALLAZA_m_SetColumnValidValuesDB(base.CALLAZA_p_Matrixes["CALLAZA_MPYM"].CALLAZA_p_SboMatrix, "Col7", callaza_i_sFormName, "CALLAZA_MPYM", false);
                        break;
                }

                callaza_i_sUserTableName = callaza_i_sNameSpace + CALLAZA_p_AddOn.CALLAZA_p_AddOnPrefix + callaza_i_sKodCiselnika;
                callaza_i_sMtxUID = "CALLAZA_M" + callaza_i_sKodCiselnika;

                // The matrix is linked to the form settings only when settings are enabled.
                if (CALLAZA_p_SboForm.Settings.Enabled)
                    CALLAZA_p_SboForm.Settings.MatrixUID = callaza_i_sMtxUID;

                var _sboMatrix = base.CALLAZA_p_Matrixes[callaza_i_sMtxUID];
                CALLAZA_m_Refresh();
            }
        }

        /// <summary>
        /// Sets the mode flags before opening CALLAZA_FDCIS with this form as parent. The primary
        /// key item is cleared first, so an empty ID never leaves an older key behind.
        /// </summary>
        private void CALLAZA_m_MODIFYCiselnik()
        {
            callaza_i_bPressed_MODIFY = true;
            callaza_i_bPressed_ADD = false;

            CALLAZA_p_PrimaryKeyItem.CALLAZA_p_Value = "";
            if (callaza_i_sIDCiselnik != "")
            {
                CALLAZA_p_PrimaryKeyItem.CALLAZA_p_Value = callaza_i_sIDCiselnik;

                CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FDCIS", this);
            }
            else
            {
                callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_MODIFYCiselnik_01");
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);
            }
        }
        private void CALLAZA_m_DELETECiselnik()
        {
            CALLAZA_p_PrimaryKeyItem.CALLAZA_p_Value = "";
            // All three values come from a Col0 click, so a delete is refused until a row has been
            // clicked in that column.
            if (callaza_i_sIDCiselnik != "" && callaza_i_sKODCiselnik != "" && callaza_i_sPriznakCALLAZA != null)
            {
                try
                {
                    CALLAZA_p_PrimaryKeyItem.CALLAZA_p_Value = callaza_i_sIDCiselnik;
                    bool bContinue = false;
                    // Each code has its single quotes doubled before it is pasted into the SQL
                    // text; for example, O'K becomes O''K.
                    string _sSelect = callaza_i_sSelectExistUdaje.Replace("callaza_parameter1", m_EscapeSql(callaza_i_sKODCiselnik));
                    _sSelect = _sSelect.Replace("callaza_parameter2", m_EscapeSql(callaza_i_sKODCiselnik2));
                    _sSelect = _sSelect.Replace("callaza_parameter3", m_EscapeSql(callaza_i_sKODCiselnik3));
                    _sSelect = _sSelect.Replace("callaza_parameter4", m_EscapeSql(callaza_i_sKODCiselnik4));

                    var _dsCis = CALLAZA_p_Bussiness.CALLAZA_m_GetDataSupply(_sSelect);
                    // The first column of the first row is taken as a usage count. A value such as
                    // "3" selects message _01, while "0" or no rows selects _02. Either way the
                    // user must answer with the first button (return value 1) to go on.
                    if (_dsCis.CALLAZA_p_Rows.Count > 0 && _dsCis.CALLAZA_p_Rows[0].CALLAZA_p_Columns[0].CALLAZA_p_Value != "0")
                        {
                            callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_DELETECiselnik_01");
                            bContinue = (CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 2, CALLAZA_p_Bussiness.CALLAZA_p_MessageYes, CALLAZA_p_Bussiness.CALLAZA_p_MessageNo) == 1);
                        }
                        else
                        {
                            callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_DELETECiselnik_02");
                            bContinue = (CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 2, CALLAZA_p_Bussiness.CALLAZA_p_MessageYes, CALLAZA_p_Bussiness.CALLAZA_p_MessageNo) == 1);
                        }

                    if (bContinue)
                    {
                        CALLAZA_RecordResult _clsRecRes;
                        // Rows marked "CALLAZA" are not removed; their U_KELAR_CALLAZA field is
                        // set to "DFD" instead. All other rows are deleted for good.
                        if (callaza_i_sPriznakCALLAZA == "CALLAZA")
                        {
                            // Clearing first ensures the update writes only the one field added on
                            // the next line.
                            base.CALLAZA_p_AdditiveValues.Clear();
                            base.CALLAZA_p_AdditiveValues.CALLAZA_m_Add("CALLAZA_CALLAZA", callaza_i_sUserTableName, "U_" + callaza_i_sNameSpace + "CALLAZA", "DFD");
                            _clsRecRes = base.CALLAZA_p_FormDataProcess.CALLAZA_m_RecordUpdate(callaza_i_sUserTableName, base.CALLAZA_p_PrimaryKeyItem.CALLAZA_p_Value, null, base.CALLAZA_p_AdditiveValues);
                        }
                        else
                        {
                            _clsRecRes = CALLAZA_p_FormDataProcess.CALLAZA_m_RecordDelete(callaza_i_sUserTableName, CALLAZA_p_PrimaryKeyItem.CALLAZA_p_Value);
                        }

                        // The follow-up SQL runs only when the update or delete succeeded.
                        if (_clsRecRes.CALLAZA_p_IsError)
                        {
                            CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(_clsRecRes.CALLAZA_p_ErrorDescription, 1, "Ok", "", "");
                        }
                        else
                        {
                            //Pokud se jedná o číselník typů příjmů - platech (PYM)

                            switch (callaza_i_sKodCiselnika)
                            {
                                case "PYM":
                                    // Joins the Col5 and Col3 codes with "XXX"; for example, codes
                                    // "A" and "B" give "AXXXB". The joined value is escaped before
                                    // it replaces callaza_parameter.
                                    string _sSK1 = callaza_i_sKODCiselnik3 + "XXX" + callaza_i_sKODCiselnik2;

                                    _sSelect = callaza_i_sSelectUpdateOther.Replace("callaza_parameter", m_EscapeSql(_sSK1));
                                    CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(_sSelect);
                                    break;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // A rethrow leaves the method at once, so the refresh and the reset of the
                    // selection fields below are skipped. The exception then reaches the button
                    // handler's empty catch.
                    throw e;
                }
            }
            else
            {
                callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_DELETECiselnik_03");
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "Ok", "", "");
            }

            // Runs after a successful delete, after a refused confirmation, and after the
            // no-selection message.
            CALLAZA_m_Refresh();

            callaza_i_sIDCiselnik = "";
            callaza_i_sKODCiselnik = "";
            callaza_i_sKODCiselnik2 = "";
            callaza_i_sKODCiselnik3 = "";
            callaza_i_sKODCiselnik4 = "";
            callaza_i_sPriznakCALLAZA = null;
        }

        private static string m_EscapeSql(string _sValue)
        {
            // A null value is returned unchanged; otherwise every single quote is doubled, as SQL
            // string literals require.
            return _sValue == null ? _sValue : _sValue.Replace("'", "''");
        }

        /// <summary>
        /// Public, so it can be called from outside this form. It clears the matrix and refills it
        /// from the list query while the form is frozen.
        /// </summary>
        public void CALLAZA_m_Refresh()
        {
            bool bFreeze = false;
            CALLAZA_Matrix _sboMatrix = null;
            try
            {
                _sboMatrix = CALLAZA_p_Matrixes[callaza_i_sMtxUID];

                CALLAZA_p_SboForm.Freeze(true);
                bFreeze = true;

                _sboMatrix.CALLAZA_m_Clear();
                _sboMatrix.CALLAZA_m_SetMatrixFromDataSupply(callaza_i_sSelectMatrix);

                // The form is unfrozen before the matrix update and the column auto-resize, so
                // they run on a visible form.
                CALLAZA_p_SboForm.Freeze(false);
                _sboMatrix.CALLAZA_m_Update();

                _sboMatrix.CALLAZA_p_SboMatrix.AutoResizeColumns();
                // Cleared only after the resize, so an exception in the update or resize still
                // leads the catch to unfreeze and update again.
                bFreeze = false;
            }
            catch (Exception ex)
            {
                // If the matrix lookup itself fails, _sboMatrix is null but bFreeze is still
                // false, so the null matrix is never touched here.
                if (bFreeze)
                {
                    CALLAZA_p_SboForm.Freeze(false);
                    _sboMatrix.CALLAZA_m_Update();
                }
                throw ex;
            }
        }
        #endregion
    }
}

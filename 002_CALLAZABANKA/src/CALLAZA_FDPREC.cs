/*
 * Runs an SAP Business One form that builds a document of item price changes in one of three
 * modes, chosen by a code ("M", "P" or "D") taken from the parent menu object, and writes the new
 * prices back through SQL when the document is added. SQL text comes from numbered templates
 * loaded in the constructor and filled in by replacing callaza_parameterN placeholders. Header
 * values the user picks are cached in callaza_i_htHeadItems; once they are complete,
 * CALLAZA_m_Continue unlocks the lines matrix and fills it from a source document, a date range,
 * or barcode and choose-from-list entry. Boolean flags carry state between the find, navigation,
 * choose-from-list and form-activate events, so the handlers depend on the order in which they
 * fire. Saving opens a company transaction in the before-action press handler, and the
 * after-action handler commits it or rolls it back.
 */
using System;
using System.Data;
using SAPbouiCOM;
using CALLAZA.Base;
using System.Collections;

namespace CALLAZA.BANKA
{
    /// <summary>
    /// Form class built on Base.Form.CALLAZA_Form. Most overrides finish by calling the base
    /// version of the same hook. The four record-navigation overrides never call it and always
    /// leave BubbleEvent false, so the record-move logic here replaces the default behaviour.
    /// </summary>
    public class CALLAZA_FDPREC : Base.Form.CALLAZA_Form
    {
        /// <summary>
        /// Typed reference to the add-on, kept apart from the base class so CALLAZA_p_AddOn can
        /// expose the CALLAZA.BANKA type and its business helper.
        /// </summary>
        private CALLAZA.BANKA.CALLAZA_AddOn callaza_i_clsAddOn;
        private SAPbouiCOM.ComboBox callaza_i_sboComboBoxSeries;
        private SAPbouiCOM.EditText callaza_i_sboEditTextDocNum;
        private SAPbouiCOM.Item callaza_i_sboItemSeries;
        private SAPbouiCOM.Item callaza_i_sboItemSeriesName;
        /// <summary>
        /// Records that the save button was pressed while the form was in update mode. The
        /// after-action press handler reads it to choose between the updated and not-updated
        /// OK-mode paths, then clears it.
        /// </summary>
        private bool callaza_i_bUpdated;
        /// <summary>
        /// Find-mode state. It is set by CALLAZA_m_FindReset(0) when the form enters find mode. The
        /// Selected and Canceled flags are raised from outside through the write-only properties
        /// below, and CALLAZA_m_FORM_ACTIVATE_BeforeActionFALSE acts on them only once find is no
        /// longer active.
        /// </summary>
        private bool callaza_i_bFindActivated;
        private bool callaza_i_bFindSelected;
        private bool callaza_i_bFindCanceled;
        /// <summary>
        /// When true, the after-action press handler clears both data sources and presses item "2",
        /// and the close handler re-opens the form through a menu code that matches
        /// callaza_i_sKodCiselnika.
        /// </summary>
        private bool callaza_i_bFormReload;
        /// <summary>
        /// Raised from outside through CALLAZA_p_EndCFL after a choose-from-list closes. The next
        /// form activation reads it once to place the cursor, then clears it.
        /// </summary>
        private bool callaza_i_bEndCFL;
        /// <summary>
        /// These two flags detect unsaved input. callaza_i_bDataAdded latches to true on the first
        /// change event that arrives while callaza_i_bDataAddStart is true. While it is true, find
        /// and navigation ask for confirmation first.
        /// </summary>
        private bool callaza_i_bDataAddStart;
        private bool callaza_i_bDataAdded;
        /// <summary>
        /// Navigation state. CALLAZA_m_RecordMove sets callaza_i_bMoveActivated, and
        /// CALLAZA_m_FindReset(0) then loads callaza_i_sDocNum instead of leaving an empty search.
        /// That path sets callaza_i_bMoveSelected so the after-action find handler finishes with
        /// CALLAZA_m_FindReset(2).
        /// </summary>
        private bool callaza_i_bMoveActivated;
        private bool callaza_i_bMoveSelected;
        /// <summary>
        /// Remembers whether the form was last prepared for adding. CALLAZA_m_FindReset(3) uses it
        /// to choose which menu item to activate when a find is cancelled.
        /// </summary>
        private bool callaza_i_bAddMode;
        /// <summary>
        /// Choose-from-list objects for the "18", "20" and "23" document types. They are passed
        /// back into CALLAZA_m_SetCFL_ItemX so an existing list is reused, and nulled in
        /// CALLAZA_m_ResetVariables(false) so the next call rewrites its condition.
        /// </summary>
        private SAPbouiCOM.ChooseFromList callaza_i_sboCFL_Doc18;
        private SAPbouiCOM.ChooseFromList callaza_i_sboCFL_Doc20;
        private SAPbouiCOM.ChooseFromList callaza_i_sboCFL_Doc23;
        private SAPbouiCOM.ChooseFromList callaza_i_sboCFL_EA;
        /// <summary>
        /// 1-based matrix row filled by the last item choose-from-list, or 0 for none. Form
        /// activation clicks that row's U_WELRILIO_AC cell and then resets it to 0.
        /// </summary>
        private int callaza_i_iCFLRow;
        /// <summary>
        /// UID of the lines matrix. It contains "CALLAZA_M", the substring the focus, combo and
        /// validate handlers test to skip the matrix when updating header item state.
        /// </summary>
        private const string callaza_i_sMatrix = "CALLAZA_MRIAD";
        private SAPbouiCOM.Item callaza_i_sboItemMatrix;
        private SAPbouiCOM.Matrix callaza_i_sboMatrix;
        /// <summary>
        /// 1-based row last clicked in the Col0 column. It is the row that button "5" deletes, and
        /// it is reset to 0 after every delete attempt.
        /// </summary>
        private int callaza_i_iMatrixRow;
        /// <summary>
        /// Highest LineId in the matrix. CALLAZA_m_AddEmptyMatrixRow uses it to number new rows,
        /// and it is reset when the matrix is cleared or refilled.
        /// </summary>
        private int callaza_i_iMatrixMaxId;
        private SAPbouiCOM.DBDataSource callaza_i_sboDBDataSourcePREC;
        private SAPbouiCOM.DBDataSource callaza_i_sboDBDataSourcePREC1;
        private CALLAZA_SAPMENU callaza_i_clsSAPMENU;
        private string callaza_i_sFormName = "CALLAZA_FDPREC";
        private string callaza_i_sErrMsg = string.Empty;

        /// <summary>
        /// Series codes loaded into the series combo at form load. CALLAZA_m_ManageSeries accepts a
        /// database series only if it appears in this list.
        /// </summary>
        private ArrayList callaza_i_alSeries = new ArrayList();
        /// <summary>
        /// DocNum of the record to return to or move to. It is empty or "0" when there is none, and
        /// "0" is stored as "".
        /// </summary>
        private string callaza_i_sDocNum = "";
        /// <summary>
        /// DocEntry of the document just added, read back after a successful save. While it is
        /// non-empty, CALLAZA_m_SetMatrixOK binds the lines through the DB data source, then clears
        /// it.
        /// </summary>
        private string callaza_i_sLastDocEntry = "";
        private ArrayList al = new ArrayList(); 
        /// <summary>
        /// Object code passed to the series loader, the next-number call and the series SQL
        /// templates.
        /// </summary>
        private const string callaza_i_sUDO = "WELRILIO_BPREC";
        /// <summary>
        /// Cache of header values used as SQL parameters. Keys are item UIDs, dates are stored in
        /// SQL form, and CALLAZA_m_AddFormInit re-creates all eight keys.
        /// </summary>
        private Hashtable callaza_i_htHeadItems = new Hashtable();
        /// <summary>
        /// Price and percentage decimal places read from admin info at load. They are substituted
        /// into SQL templates, and the percentage count is also used to round the computed Zisk
        /// value.
        /// </summary>
        private string callaza_i_sPriceDec = "";
        private string callaza_i_sPercentDec = "";
        /// <summary>
        /// Mode code copied from the parent CALLAZA_SAPMENU. It selects the title, pane, enabled
        /// items, matrix columns and SQL filters; it stays empty when there is no such parent.
        /// </summary>
        private string callaza_i_sKodCiselnika = "";

        /// <summary>
        /// SQL templates, one per number in the XML source file, filled at run time by string
        /// replacement of callaza_parameter placeholders.
        /// </summary>
        private string callaza_i_sSelectHeadOK = "";
        private string callaza_i_sSelectLinesOK = "";
        private string callaza_i_sSelectLinesOKID = "";
        private string callaza_i_sSelectHeadAdd = "";
        private string callaza_i_sSelectLinesAdd = "";
        private string callaza_i_sSelectSeries = "";
        private string callaza_i_sSelectDefaultSeries = "";
        private string callaza_i_sSelectAnySeries = "";
        private string callaza_i_sSelectObjectName = "";
        private string callaza_i_sSelectLinesAddFromM_EA = "";
        private string callaza_i_sSelectLinesAddFromM_IC = "";
        private string callaza_i_sSelectLinesAddFromP = "";
        private string callaza_i_sSelectLinesAddFromD = "";
        private string callaza_i_sSelectDocNumF = "";
        private string callaza_i_sSelectDocNumP = "";
        private string callaza_i_sSelectDocNumN = "";
        private string callaza_i_sSelectDocNumL = "";
        private string callaza_i_sSelectUpdateITM1 = "";
        private string callaza_i_sSelectLastDoc = "";
        private string callaza_i_sSelectUpdateOSCN = "";
        private string callaza_i_sSelectLastDocEntry = "";
        private string callaza_i_sSelectVV_CC = "";
        private string callaza_i_sSelectVV_AM = "";

        /// <summary>
        /// Keeps the add-on, reads the mode code from a menu parent, and loads every SQL template
        /// once so the event handlers only substitute parameters.
        /// </summary>
        public CALLAZA_FDPREC(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, object callaza_a_ParentObject)
            : base(callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject)
        {
            callaza_i_clsAddOn = callaza_a_clsAddOn;

            // The mode code is taken only when the parent's full type name matches
            // CALLAZA_SAPMENU. Any other parent, or none, leaves the code empty, and then no
            // mode-specific switch branch runs.
            if (!(CALLAZA_p_ParentObject == null))
            {
                if (CALLAZA_p_ParentObject.GetType().FullName == "CALLAZA.BANKA.CALLAZA_SAPMENU")
                {
                    callaza_i_clsSAPMENU = (CALLAZA_SAPMENU)CALLAZA_p_ParentObject;
                    callaza_i_sKodCiselnika = callaza_i_clsSAPMENU.CALLAZA_p_KodCiselnika;
                }
            }

            // Each call pulls one numbered select from CALLAZA_p_SqlSourceFileName. The numbers
            // are grouped (1-9 record and series lookups, 11-14 line fills, 21-24 navigation,
            // 31-34 updates and last documents, 91-92 combo values), and numbers 10 and 15-20 are
            // not read.
            callaza_i_sSelectHeadOK = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 1);
            callaza_i_sSelectLinesOK = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 2);
            callaza_i_sSelectLinesOKID = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 3);
            callaza_i_sSelectHeadAdd = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 4);
            callaza_i_sSelectLinesAdd = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 5);
            callaza_i_sSelectSeries = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 6);
            callaza_i_sSelectDefaultSeries = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 7);
            callaza_i_sSelectAnySeries = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 8);
            callaza_i_sSelectObjectName = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 9);
            callaza_i_sSelectLinesAddFromM_EA = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 11);
            callaza_i_sSelectLinesAddFromM_IC = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 12);
            callaza_i_sSelectLinesAddFromP = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 13);
            callaza_i_sSelectLinesAddFromD = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 14);
            callaza_i_sSelectDocNumF = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 21);
            callaza_i_sSelectDocNumP = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 22);
            callaza_i_sSelectDocNumN = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 23);
            callaza_i_sSelectDocNumL = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 24);
            callaza_i_sSelectUpdateITM1 = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 31);
            callaza_i_sSelectLastDoc = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 32);
            callaza_i_sSelectUpdateOSCN = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 33);
            callaza_i_sSelectLastDocEntry = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 34);
            callaza_i_sSelectVV_CC = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 91);
            callaza_i_sSelectVV_AM = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 92);
        }

        #region Properties


        public CALLAZA.BANKA.CALLAZA_AddOn CALLAZA_p_AddOn
        {
            get
            {
                return callaza_i_clsAddOn;
            }
        }

        /// <summary>
        /// Business helper reached through the add-on. Every SQL call, item read and item write in
        /// this form goes through it.
        /// </summary>
        public CALLAZA_Bussiness CALLAZA_p_Bussiness
        {
            get
            {
                return CALLAZA_p_AddOn.CALLAZA_p_Bussiness;
            }
        }

        public bool CALLAZA_p_FindActivated
        {
            get
            {
                return callaza_i_bFindActivated;
            }

            set
            {
                callaza_i_bFindActivated = value;
            }
        }

        public bool CALLAZA_p_FindSelected
        {
            set
            {
                callaza_i_bFindSelected = value;
            }
        }

        public bool CALLAZA_p_FindCanceled
        {
            set
            {
                callaza_i_bFindCanceled = value;
            }
        }

        public bool CALLAZA_p_EndCFL
        {
            set
            {
                callaza_i_bEndCFL = value;
            }
        }

        #endregion Properties

        #region General Event Methods (Normal)

        /// <summary>
        /// The form is prepared by CALLAZA_m_LoadForm before the base load logic runs.
        /// </summary>
        protected override void CALLAZA_m_FormLoadEvent()
        {
            CALLAZA_m_LoadForm();
            base.CALLAZA_m_FormLoadEvent();
        }

        /// <summary>
        /// Runs after the form gains focus. The base handler runs first, then the pending find and
        /// choose-from-list flags are consumed. A completed find reloads the shown record with code
        /// 2, and a cancelled find restores the previous state with code 3, but only once find mode
        /// has ended.
        /// </summary>
        protected override void CALLAZA_m_FORM_ACTIVATE_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            base.CALLAZA_m_FORM_ACTIVATE_BeforeActionFALSE(ref pVal, out BubbleEvent);
            try
            {
                if (callaza_i_bFindSelected && !callaza_i_bFindActivated)
                {
                    callaza_i_bFindSelected = false;
                    CALLAZA_m_FindReset(2);
                }
                else if (callaza_i_bFindCanceled)
                {
                    if (!callaza_i_bFindActivated)
                    {
                        callaza_i_bFindCanceled = false;
                        CALLAZA_m_FindReset(3);
                    }
                }

                // Choose-from-list follow-up. In mode "M" the cursor moves to the price cell of
                // the row just filled, and the add-row button "6" is enabled and made the default
                // so Enter adds the next line. In mode "P" focus goes to the date field and the
                // document-number picker is hidden.
                if (callaza_i_bEndCFL)
                {
                    callaza_i_bEndCFL = false;
                    switch (callaza_i_sKodCiselnika)
                    {
                        case "M": // Hromadné zadání
                            if (callaza_i_iCFLRow != 0)
                            {
                                callaza_i_sboMatrix.Columns.Item("U_WELRILIO_AC").Cells.Item(callaza_i_iCFLRow).Click(BoCellClickType.ct_Regular, 0);
                                base.CALLAZA_m_SwitchItemEnable("6", true);
                                base.CALLAZA_p_SboForm.DefButton = "6";
                                callaza_i_iCFLRow = 0;
                            }
                            break;

                        case "P": // Dokady, PN, NAB
                            base.CALLAZA_p_SboForm.ActiveItem = "CALLAZA_EDAT";
                            base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ECDNX").Visible = false;
                            break;

                        case "D":
                            break;

                        default:
                            break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Remembers the focused header item for the base class. Items whose UID contains
        /// "CALLAZA_M", such as the matrix "CALLAZA_MRIAD", are skipped because they are not in the
        /// header item collection.
        /// </summary>
        protected override void CALLAZA_m_GOT_FOCUS_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                if (base.CALLAZA_p_Items.Count > 0)
                {
                    if (pVal.ItemUID.IndexOf("CALLAZA_M") < 0)
                    {
                        base.CALLAZA_p_FocusedItem = base.CALLAZA_p_Items[pVal.ItemUID];
                    }
                }
            }
            catch
            {
            }
            base.CALLAZA_m_GOT_FOCUS_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// Marks the combo's header item as changed, updates the unsaved-data latch, and in add
        /// mode hands the selection to CALLAZA_m_HandleCombo to react to series, type, price list
        /// and document type choices.
        /// </summary>
        protected override void CALLAZA_m_COMBO_SELECT_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                if (pVal.ItemUID.IndexOf("CALLAZA_M", 0) < 0)
                {
                    base.CALLAZA_p_Items[pVal.ItemUID].CALLAZA_p_ValueChanged = pVal.ItemChanged;
                }
                if (!callaza_i_bDataAdded)
                {
                    // Once true, this stays true until something resets it, because the assignment
                    // runs only while it is false. With callaza_i_bDataAddStart false (during find
                    // or navigation), changes are not counted.
                    callaza_i_bDataAdded = callaza_i_bDataAddStart && pVal.ItemChanged;
                }

                if (pVal.FormMode == (int)BoFormMode.fm_ADD_MODE)
                {
                    CALLAZA_m_HandleCombo(pVal);
                } 
            }
            catch
            {
            }
            base.CALLAZA_m_COMBO_SELECT_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// Handles a choice returned by a choose-from-list. The item list fills a matrix row by
        /// item code, and the three document lists fill the source-document fields of the header.
        /// Only the first selected row (index 0) is used; an empty selection (null table) changes
        /// nothing.
        /// </summary>
        protected override void CALLAZA_m_CHOOSE_FROM_LIST_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
            IChooseFromListEvent oCFLEvento = (IChooseFromListEvent)pVal;
            string sCFL_ID = oCFLEvento.ChooseFromListUID;
            ChooseFromList oCFL = base.CALLAZA_p_SboForm.ChooseFromLists.Item(sCFL_ID);
            SAPbouiCOM.DataTable oDataTable = oCFLEvento.SelectedObjects;
            int iToSet = 0;
            string sValue = "";
            callaza_i_iCFLRow = 0;

            if (!callaza_i_bDataAdded)
            {
                callaza_i_bDataAdded = callaza_i_bDataAddStart && pVal.ItemChanged;
            }

            if (oDataTable != null)
            {
                try
                {
                    switch (sCFL_ID)
                    {
                        case "CALLAZA_CFL_EA":
                            if (pVal.FormMode == (int)BoFormMode.fm_ADD_MODE)
                            {
                                if (callaza_i_sboMatrix.RowCount == pVal.Row)
                                {
                                    iToSet = 1;
                                }
                                // The Substitute field of the chosen record becomes the row's
                                // barcode value. A blank Substitute leaves the row untouched.
                                sValue = oDataTable.GetValue("Substitute", 0).ToString();
                                string sItemCode = oDataTable.GetValue("ItemCode", 0).ToString();
                                if (sValue != "")
                                {
                                    base.CALLAZA_p_SboForm.Freeze(true);
                                    try
                                    {
                                        // The template gets the price list from the header cache,
                                        // the item code with apostrophes doubled so it stays
                                        // inside a quoted SQL literal, and both decimal counts.
                                        // Only the first returned row is read.
                                        string sSelect = callaza_i_sSelectLinesAddFromM_IC.Replace("callaza_parameter3", callaza_i_htHeadItems["CALLAZA_CCEN"].ToString());
                                        sSelect = sSelect.Replace("callaza_parameter6", sItemCode.Replace("'", "''"));
                                        sSelect = sSelect.Replace("callaza_parameter7", callaza_i_sPriceDec);
                                        sSelect = sSelect.Replace("callaza_parameter8", callaza_i_sPercentDec);
                                        System.Data.DataTable dtResult = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(sSelect);

                                        // Filling a row through the data source: the offset is
                                        // moved to the row's 0-based record, GetLineData pulls the
                                        // row's current values into it, fields are overwritten,
                                        // SetLineData pushes them back, and the saved offset is
                                        // restored. Example: matrix row 3 maps to offset 2.
                                        int iSaveDsOfset = callaza_i_sboDBDataSourcePREC1.Offset;
                                        callaza_i_sboDBDataSourcePREC1.Offset = pVal.Row - 1;
                                        callaza_i_sboMatrix.GetLineData(pVal.Row);
                                        callaza_i_sboDBDataSourcePREC1.SetValue("U_WELRILIO_IC", pVal.Row - 1, sItemCode);
                                        callaza_i_sboDBDataSourcePREC1.SetValue("U_WELRILIO_IN", pVal.Row - 1, dtResult.Rows[0]["U_WELRILIO_IN"].ToString());
                                        callaza_i_sboDBDataSourcePREC1.SetValue("U_WELRILIO_PC", pVal.Row - 1, dtResult.Rows[0]["U_WELRILIO_PC"].ToString());
                                        callaza_i_sboDBDataSourcePREC1.SetValue("U_WELRILIO_DC", pVal.Row - 1, "0");
                                        callaza_i_sboDBDataSourcePREC1.SetValue("U_WELRILIO_PM", pVal.Row - 1, dtResult.Rows[0]["U_WELRILIO_PM"].ToString());
                                        callaza_i_sboDBDataSourcePREC1.SetValue("U_WELRILIO_AC", pVal.Row - 1, dtResult.Rows[0]["U_WELRILIO_AC"].ToString());
                                        // When the query returns no currency, the add-on's local
                                        // currency is written instead, so a priced row always has
                                        // one.
                                        if (dtResult.Rows[0]["U_WELRILIO_AM"].ToString() == "")
                                        {
                                            callaza_i_sboDBDataSourcePREC1.SetValue("U_WELRILIO_AM", pVal.Row - 1, CALLAZA_p_AddOn.CALLAZA_p_LocalCurrency);
                                        }
                                        else
                                        {
                                            callaza_i_sboDBDataSourcePREC1.SetValue("U_WELRILIO_AM", pVal.Row - 1, dtResult.Rows[0]["U_WELRILIO_AM"].ToString());
                                        }
                                        callaza_i_sboDBDataSourcePREC1.SetValue("U_WELRILIO_TS", pVal.Row - 1, "Y");
                                        callaza_i_sboDBDataSourcePREC1.SetValue("U_WELRILIO_PS", pVal.Row - 1, "1");
                                        callaza_i_sboDBDataSourcePREC1.SetValue("U_WELRILIO_EA", pVal.Row - 1, sValue);
                                        // Col1 to Col4 are bound to single-value user data sources
                                        // rather than to the lines table. Their values are set
                                        // here and written into this row by the SetLineData call
                                        // below.
                                        base.CALLAZA_p_SboForm.DataSources.UserDataSources.Item(callaza_i_sboMatrix.Columns.Item("Col1").DataBind.Alias).ValueEx = "Y";
                                        base.CALLAZA_p_SboForm.DataSources.UserDataSources.Item(callaza_i_sboMatrix.Columns.Item("Col2").DataBind.Alias).ValueEx = dtResult.Rows[0]["S_CALLAZA_ROZD"].ToString();
                                        base.CALLAZA_p_SboForm.DataSources.UserDataSources.Item(callaza_i_sboMatrix.Columns.Item("Col3").DataBind.Alias).ValueEx = dtResult.Rows[0]["S_CALLAZA_ZISK"].ToString();
                                        base.CALLAZA_p_SboForm.DataSources.UserDataSources.Item(callaza_i_sboMatrix.Columns.Item("Col4").DataBind.Alias).ValueEx = "0";

                                        callaza_i_sboMatrix.SetLineData(pVal.Row);
                                        callaza_i_sboDBDataSourcePREC1.Offset = iSaveDsOfset;
                                    }
                                    catch
                                    {
                                    }
                                    finally
                                    {
                                        // Runs even if filling failed. Remembering the row lets
                                        // the next form activation click its price cell once
                                        // CALLAZA_p_EndCFL has been set.
                                        base.CALLAZA_p_SboForm.Freeze(false);
                                        base.CALLAZA_p_SboForm.Update(); 
                                        callaza_i_iCFLRow = pVal.Row;
                                        base.CALLAZA_p_CallerForm = this;
                                    }
                                }
                            }
                            break;

                        // The three document lists share one path: store the picked DocNum and
                        // DocEntry in the cache and the header items. iToSet = 2 makes
                        // CALLAZA_m_Continue run after the base handler.
                        case "CALLAZA_CFL_Doc18":
                        case "CALLAZA_CFL_Doc20":
                        case "CALLAZA_CFL_Doc23":
                            if (pVal.FormMode == (int)BoFormMode.fm_ADD_MODE)
                            {
                                iToSet = 2;
                                sValue = oDataTable.GetValue("DocNum", 0).ToString();
                                callaza_i_htHeadItems["CALLAZA_ECDN"] = sValue;
                                callaza_i_htHeadItems["CALLAZA_ECDE"] = oDataTable.GetValue("DocEntry", 0);
                                CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_ECDE", callaza_i_htHeadItems["CALLAZA_ECDE"].ToString());
                                CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_ECDN", sValue);
                            }
                            break;
                    }
                }
                catch (Exception ex)
                {
                    CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");
                }
            }

            if (BubbleEvent)
            {
                base.CALLAZA_m_CHOOSE_FROM_LIST_BeforeActionFALSE(ref pVal, out BubbleEvent);
            }
            // CALLAZA_m_Continue runs only after the base choose-from-list handling, so it sees
            // the header values written above.
            if (iToSet == 2)
            {
                CALLAZA_m_Continue();
            }
        }

        /// <summary>
        /// Validates edited fields. Date changes are converted and cached, and may unlock the
        /// matrix through CALLAZA_m_Continue. A changed price cell recomputes the row's Col2 and
        /// Col3.
        /// </summary>
        protected override void CALLAZA_m_VALIDATE_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                if (pVal.ItemUID.IndexOf("CALLAZA_M", 0) < 0)
                {
                    base.CALLAZA_p_Items[pVal.ItemUID].CALLAZA_p_ValueChanged = pVal.ItemChanged;
                }
                if (!callaza_i_bDataAdded)
                {
                    callaza_i_bDataAdded = callaza_i_bDataAddStart && pVal.ItemChanged;
                }

                switch (pVal.ItemUID)
                {
                    case "CALLAZA_EDAT":
                    case "CALLAZA_EDOD":
                    case "CALLAZA_EDDO":
                        if (pVal.ItemChanged && pVal.FormMode == (int)BoFormMode.fm_ADD_MODE)
                        {
                            // Dates are cached in SQL form because CALLAZA_m_SetMatrixFromD
                            // substitutes them directly into the date-range select.
                            callaza_i_htHeadItems[pVal.ItemUID] = CALLAZA_p_Bussiness.CALLAZA_m_ConvertDateSapToSql(CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(base.CALLAZA_p_SboForm, pVal.ItemUID).ToString(), false, base.CALLAZA_p_SboCompany);
                            CALLAZA_m_Continue();
                        }
                        break;

                    case callaza_i_sMatrix:
                        if (pVal.FormMode == (int)BoFormMode.fm_ADD_MODE)
                        {
                            if (pVal.Row > 0)
                            {
                                if (pVal.ColUID == "U_WELRILIO_AC")
                                {
                                    decimal dOldPrice = 0M;
                                    // The old price is Col4 in mode "D" and U_WELRILIO_PC
                                    // otherwise, matching the columns CALLAZA_m_AddFormInit shows
                                    // for each mode. Example: old 80, new 100 gives Col2 = 20 and
                                    // Col3 = 20.
                                    if (callaza_i_sKodCiselnika == "D")
                                    {
                                        dOldPrice = base.CALLAZA_m_ParseDecimal(CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSapToSql(CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_i_sboMatrix, "Col4", pVal.Row)));

                                    }
                                    else
                                    {
                                        dOldPrice = base.CALLAZA_m_ParseDecimal(CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSapToSql(CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_i_sboMatrix, "U_WELRILIO_PC", pVal.Row)));
                                    }
                                    decimal dNewPrice = base.CALLAZA_m_ParseDecimal(CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSapToSql(CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_i_sboMatrix, "U_WELRILIO_AC", pVal.Row)));
                                    decimal dRozd = 0M;
                                    decimal dZisk = 0M;

                                    CALLAZA_m_ComputeRozdZisk(dOldPrice, dNewPrice, out dRozd, out dZisk);

                                    CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(callaza_i_sboMatrix, "Col2", pVal.Row, CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSqlToSap(dRozd.ToString()));
                                    CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(callaza_i_sboMatrix, "Col3", pVal.Row, CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSqlToSap(dZisk.ToString()));
                                    callaza_i_sboItemMatrix.Update();
                                }
                            }
                        }
                        break;
                }
            }
            catch
            {
            }
            base.CALLAZA_m_VALIDATE_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// A before-action click on Col0 of a data row records that row as the one to delete.
        /// Clicks on other columns leave the previous choice in place.
        /// </summary>
        protected override void CALLAZA_m_CLICK_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                switch (pVal.ItemUID)
                {
                    case callaza_i_sMatrix:
                        if (pVal.Row > 0)
                        {
                            if (pVal.ColUID == "Col0")
                            {
                                callaza_i_iMatrixRow = pVal.Row;
                            }
                        }
                        break;
                }
            }
            catch
            {
            }
            base.CALLAZA_m_CLICK_BeforeActionTRUE(ref pVal, out BubbleEvent);
        }


        protected override void CALLAZA_m_CLICK_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                switch (pVal.ItemUID)
                {
                    case callaza_i_sMatrix:
                        if (pVal.Row > 0)
                        {
                            // On the barcode column, an event carrying character 9 sends a Tab
                            // keystroke to the application.
                            if (pVal.ColUID == "U_WELRILIO_EA")
                            {
                                if (pVal.CharPressed == 9)
                                {
                                    CALLAZA_p_AddOn.CALLAZA_p_SboApplication.SendKeys("{TAB}");
                                }
                            }
                        }
                        break;


                }
            }
            catch
            {
            }
            base.CALLAZA_m_CLICK_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// In mode "M", pressing Enter (character 13) in the barcode column looks up that barcode
        /// and fills the row. The event is then stopped, so the base key handler never sees that
        /// Enter.
        /// </summary>
        protected override void CALLAZA_m_KEY_DOWN_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
            if (callaza_i_sKodCiselnika == "M")
            {
                try
                {
                    switch (pVal.ItemUID)
                    {
                        case callaza_i_sMatrix:
                            if (pVal.Row > 0)
                            {
                                if (pVal.ColUID == "U_WELRILIO_EA")
                                {
                                    if (pVal.CharPressed == 13)
                                    {
                                        CALLAZA_m_FillMatrixRowM(ref pVal);
                                        BubbleEvent = false;
                                    }
                                }
                            }
                            break;


                    }
                }
                catch
                {
                }
            }
            if (BubbleEvent)
            {
                base.CALLAZA_m_KEY_DOWN_BeforeActionTRUE(ref pVal, out BubbleEvent);
            }
        }

        /// <summary>
        /// Before-action button handling. Item "1" validates and, in add mode, applies the price
        /// updates inside a transaction. Item "2" rolls back any open transaction. "5" deletes the
        /// row chosen in Col0, "6" appends an empty row, and "CALLAZA_NCDE" opens the linked source
        /// document.
        /// </summary>
        protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                switch (pVal.ItemUID)
                {
                    case "1":
                        if (pVal.FormMode == (int)BoFormMode.fm_ADD_MODE)
                        {
                            // The matrix must hold at least one row besides a trailing empty one.
                            // Examples: 0 rows, or 1 row with an empty item code, is rejected; 1
                            // filled row, or 2 rows with the last empty, passes.
                            bool bLastRowEmpty = callaza_i_sboMatrix.RowCount == 0 || CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_i_sboMatrix, "U_WELRILIO_IC", callaza_i_sboMatrix.RowCount) == "";
                            if ((bLastRowEmpty && callaza_i_sboMatrix.RowCount < 2) || (!bLastRowEmpty && callaza_i_sboMatrix.RowCount < 1))
                            {
                                BubbleEvent = false;
                                callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE_01");
                                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                                return;
                            }
                            else
                            {
                                string sErrHead = "";
                                BubbleEvent = base.CALLAZA_p_FormDataProcess.CALLAZA_m_TestMandatoryItemsU(out sErrHead);
                                if (BubbleEvent)
                                {
                                   // A trailing row with no item code is dropped before column
                                   // checks. DeleteRow lowers RowCount first, so RemoveRecord gets
                                   // the removed row's 0-based index. Example: with 3 rows, row 3
                                   // goes and record 2 is removed.
                                   if ( CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_i_sboMatrix, "U_WELRILIO_IC", callaza_i_sboMatrix.RowCount)=="" )
                                   {
                                       callaza_i_sboMatrix.DeleteRow(callaza_i_sboMatrix.RowCount);
                                       callaza_i_sboDBDataSourcePREC1.RemoveRecord(callaza_i_sboMatrix.RowCount);
                                   }
                                   BubbleEvent = base.CALLAZA_p_FormDataProcess.CALLAZA_m_TestMandatoryColumnsU(out sErrHead, callaza_i_sMatrix, false);
                                   if (BubbleEvent)
                                   {
                                       try
                                       {
                                           // The price updates run inside a company transaction.
                                           // If they succeed, the after-action handler commits it
                                           // once the document is added; otherwise the block below
                                           // rolls it back. The assignment in the if passes the
                                           // result of CALLAZA_m_CompleteITM1 into BubbleEvent.
                                           base.CALLAZA_p_SboCompany.StartTransaction();
                                           if (BubbleEvent = CALLAZA_m_CompleteITM1(out sErrHead))
                                           {
                                               callaza_i_bUpdated = pVal.FormMode == (int)BoFormMode.fm_UPDATE_MODE;
                                           }
                                       }
                                       catch(Exception ex)
                                       {
                                           BubbleEvent = false;
                                           sErrHead = ex.Message;                                            
                                       }                                        
                                   }
                                }
                                // Any failed check cancels the save, rolls back an open
                                // transaction, and shows sErrHead only when it holds text.
                                // Messages already shown by CALLAZA_m_CompleteITM1 leave it empty,
                                // so they are not shown twice.
                                if (!BubbleEvent)
                                {
                                    if (base.CALLAZA_p_SboCompany.InTransaction)
                                    {
                                        base.CALLAZA_p_SboCompany.EndTransaction(TorneVoCOM.BoWfTransOpt.wf_RollBack);
                                    }
                                    if (sErrHead != "")
                                    {
                                        CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(sErrHead, 1, "", "", "");
                                    }
                                    return;
                                }
                            }
                        }
                        else if (pVal.FormMode == (int)BoFormMode.fm_UPDATE_MODE)
                        {
                            callaza_i_bUpdated = pVal.FormMode == (int)BoFormMode.fm_UPDATE_MODE;
                            // In update and active find modes the form is frozen before saving or
                            // searching. The after-action handler unfreezes it only when the
                            // action fails; on success, CALLAZA_m_FindReset(2) unfreezes it.
                            base.CALLAZA_p_SboForm.Freeze(true);
                        }
                        else if (pVal.FormMode == (int)BoFormMode.fm_FIND_MODE && callaza_i_bFindActivated)
                        {
                            base.CALLAZA_p_SboForm.Freeze(true);
                        }
                        break;

                    case "2":
                        if (base.CALLAZA_p_SboCompany.InTransaction)
                        {
                            base.CALLAZA_p_SboCompany.EndTransaction(TorneVoCOM.BoWfTransOpt.wf_RollBack);
                        }
                        break;

                    case "5":
                        CALLAZA_m_DeleteMatrixRow();
                        break;

                    case "6":
                        CALLAZA_m_AddEmptyMatrixRow(0);
                        break;

                    // The link target follows the document type in CALLAZA_CTD: "18" opens a
                    // purchase invoice, "20" a goods receipt PO, "23" a quotation. Other values
                    // open nothing.
                    case "CALLAZA_NCDE":
                        switch (CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_CTD").ToString())
                        {
                            case "18":
                                CALLAZA_p_Bussiness.CALLAZA_m_LinkToBObject(base.CALLAZA_p_SboForm, pVal.ItemUID, BoLinkedObject.lf_PurchaseInvoice);
                                break;

                            case "20":
                                CALLAZA_p_Bussiness.CALLAZA_m_LinkToBObject(base.CALLAZA_p_SboForm, pVal.ItemUID, BoLinkedObject.lf_GoodsReceiptPO);
                                break;

                            case "23":
                                CALLAZA_p_Bussiness.CALLAZA_m_LinkToBObject(base.CALLAZA_p_SboForm, pVal.ItemUID, BoLinkedObject.lf_Quotation);
                                break;
                        }
                        break;
                }
            }
            catch
            {
            }
            base.CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// After-action button handling. In add mode it commits the price-update transaction and
        /// finds the document just added. Other branches reload the shown record or unfreeze the
        /// form after a failed update or find.
        /// </summary>
        protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                switch (pVal.ItemUID)
                {
                    case "1":
                        if (pVal.FormMode == (int)BoFormMode.fm_ADD_MODE)
                        {
                            if (pVal.ActionSuccess)
                            {
                                if (base.CALLAZA_p_SboCompany.InTransaction)
                                {
                                    base.CALLAZA_p_SboCompany.EndTransaction(TorneVoCOM.BoWfTransOpt.wf_Commit);
                                }
                                // After a successful add, the newest DocEntry for this mode and
                                // the current user is read back. "0" or an empty result means no
                                // document, and then the form is reset for a fresh entry.
                                string sLastDocEntry = callaza_i_sSelectLastDoc.Replace("callaza_parameter1", callaza_i_sKodCiselnika);
                                sLastDocEntry = sLastDocEntry.Replace("callaza_parameter2", base.CALLAZA_p_SboCompany.UserSignature.ToString());
                                callaza_i_sLastDocEntry = CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(sLastDocEntry);
                                if (callaza_i_sLastDocEntry == "0")
                                {
                                    callaza_i_sLastDocEntry = "";
                                }
                                if (callaza_i_sLastDocEntry == "")
                                {
                                    CALLAZA_m_AddFormInit(); 
                                }
                            }
                            else if (base.CALLAZA_p_SboCompany.InTransaction)
                            {
                                base.CALLAZA_p_SboCompany.EndTransaction(TorneVoCOM.BoWfTransOpt.wf_RollBack);
                            }
                        }
                        else if (pVal.FormMode == (int)BoFormMode.fm_OK_MODE && callaza_i_bUpdated)
                        {
                            if (pVal.ActionSuccess)
                            {
                                callaza_i_bDataAdded = false;
                                callaza_i_bDataAddStart = true;
                                CALLAZA_m_FindReset(2);
                            }
                        }
                        else if (pVal.FormMode == (int)BoFormMode.fm_OK_MODE && !callaza_i_bUpdated)
                        {
                            CALLAZA_m_FindReset(2);
                        }
                        else if (pVal.FormMode == (int)BoFormMode.fm_UPDATE_MODE && !pVal.ActionSuccess)
                        {
                            base.CALLAZA_p_SboForm.Freeze(false);
                            base.CALLAZA_p_SboForm.Update();
                        }
                        else if (pVal.FormMode == (int)BoFormMode.fm_FIND_MODE && callaza_i_bFindActivated && !pVal.Action_Success)
                        {
                            base.CALLAZA_p_SboForm.Freeze(false);
                            base.CALLAZA_p_SboForm.Update();
                        }
                        callaza_i_bUpdated = false;
                        break;
                }
            }
            catch
            {
            }
            base.CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref pVal, out BubbleEvent);
            // This runs after the base handler so the saved document can be re-queried. When a
            // DocEntry was found, the header source is queried by it and CALLAZA_m_FindReset(2)
            // redraws the header and lines in OK mode.
            try
            {
                if (callaza_i_bFormReload)
                {
                    base.CALLAZA_p_SboForm.Freeze(true);
                    callaza_i_sboDBDataSourcePREC.Clear();
                    callaza_i_sboDBDataSourcePREC1.Clear();
                    base.CALLAZA_p_SboForm.Freeze(false);
                    base.CALLAZA_p_SboForm.Update();
                    base.CALLAZA_p_SboForm.Items.Item("2").Click(BoCellClickType.ct_Regular);
                }
                if (callaza_i_sLastDocEntry != "")
                {
                    // Setting DataAddStart again means edits made to the shown document count as
                    // unsaved data for later find and navigation prompts.
                    callaza_i_bDataAdded = false;
                    callaza_i_bDataAddStart = true;

                    SAPbouiCOM.Conditions oConds = new SAPbouiCOM.ConditionsClass();
                    SAPbouiCOM.Condition oCond = oConds.Add();
                    oCond.Alias = "DocEntry";
                    oCond.Operation = BoConditionOperation.co_EQUAL;
                    oCond.CondVal = callaza_i_sLastDocEntry;
                    callaza_i_sboDBDataSourcePREC.Query(oConds); 

                    CALLAZA_m_FindReset(2);
                }
            }
            catch (Exception ex)
            {
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "OK", "", "");
            }
        }

        /// <summary>
        /// After the base close logic, a form flagged for reload re-opens itself by activating the
        /// menu code for its mode. If the mode code is none of "M", "P" or "D", an empty code is
        /// passed.
        /// </summary>
        protected override void CALLAZA_m_FORM_CLOSE_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            base.CALLAZA_m_FORM_CLOSE_BeforeActionFALSE(ref pVal, out BubbleEvent);
            try
            {
                if (callaza_i_bFormReload)
                {
                    try
                    {
                        callaza_i_bFormReload = false;
                        string sCode = "";
                        switch (callaza_i_sKodCiselnika)
                        {
                            case "M":
                                sCode = "CALLAZA_KB_PrecMan";
                                break;

                            case "P":
                                sCode = "CALLAZA_KB_PrecDok";
                                break;

                            case "D":
                                sCode = "CALLAZA_KB_PrecDop";
                                break;

                        }
                        base.CALLAZA_p_SboApplication.ActivateMenuItem(sCode);
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }


        #endregion General Event Methods (Normal)

        #region Event Methods (Menu Events)

        /// <summary>
        /// Leaving update mode for a new record asks for confirmation. OK drops the pending edit by
        /// switching to OK mode; Cancel stops the add.
        /// </summary>
        protected override void CALLAZA_m_RecordAdd_BeforeActionTRUE(ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
            if (base.CALLAZA_p_SboForm.Mode == BoFormMode.fm_UPDATE_MODE)
            {
                if (CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(CALLAZA_p_Bussiness.CALLAZA_p_MessageContinue, 1,
                                CALLAZA_p_Bussiness.CALLAZA_p_MessageOK, CALLAZA_p_Bussiness.CALLAZA_p_MessageCancel, "")
                                            == 1)
                {
                    base.CALLAZA_m_ModeOk();
                }
                else
                {
                    BubbleEvent = false;
                }
            }

            if (BubbleEvent)
            {
                base.CALLAZA_m_RecordAdd_BeforeActionTRUE(ref pVal, out BubbleEvent);
            }
        }

        /// <summary>
        /// Prepares an empty form after the add action and clears the shown series name. When the
        /// reload flag is set, item "2" is pressed afterwards.
        /// </summary>
        protected override void CALLAZA_m_RecordAdd_BeforeActionFALSE(ref MenuEvent pVal, out bool BubbleEvent)
        {
            try
            {
                CALLAZA_m_AddFormInit();                
                CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_ESERN", "");

            }
            catch
            {
            }
            base.CALLAZA_m_RecordAdd_BeforeActionFALSE(ref pVal, out BubbleEvent);
            if(callaza_i_bFormReload)
            {
                base.CALLAZA_p_SboForm.Items.Item("2").Click(BoCellClickType.ct_Regular);
            }            
        }

        /// <summary>
        /// Starting a find asks first if there is unsaved input. Unless a record move is in
        /// progress, the DocNum currently shown is remembered ("0" becomes ""), so cancelling the
        /// find can return to it through CALLAZA_m_FindReset(3).
        /// </summary>
        protected override void CALLAZA_m_RecordFind_BeforeActionTRUE(ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
            if (callaza_i_bDataAdded || base.CALLAZA_p_SboForm.Mode == BoFormMode.fm_UPDATE_MODE)
            {
                BubbleEvent = CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(CALLAZA_p_Bussiness.CALLAZA_p_MessageContinue, 1,
                                CALLAZA_p_Bussiness.CALLAZA_p_MessageOK, CALLAZA_p_Bussiness.CALLAZA_p_MessageCancel, "")
                          == 1;
            }
            if (BubbleEvent)
            {
                if (!callaza_i_bMoveActivated)
                {
                    callaza_i_sDocNum = callaza_i_sboDBDataSourcePREC.GetValue("DocNum", callaza_i_sboDBDataSourcePREC.Offset);
                    callaza_i_sDocNum = callaza_i_sDocNum == "0" ? "" : callaza_i_sDocNum;
                }
                CALLAZA_m_FindReset(0);
                base.CALLAZA_m_RecordFind_BeforeActionTRUE(ref pVal, out BubbleEvent);
            }

        }

        protected override void CALLAZA_m_RecordFind_BeforeActionFALSE(ref MenuEvent pVal, out bool BubbleEvent)
        {
            // Completes a find that was started by record navigation. That path set
            // callaza_i_bMoveSelected while loading the target record, so the record is now shown
            // in OK mode.
            if (callaza_i_bMoveSelected)
            {
                CALLAZA_m_FindReset(2);
            }
            base.CALLAZA_m_RecordFind_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }


        /// <summary>
        /// The four navigation handlers share one pattern: confirm when input is unsaved, then let
        /// CALLAZA_m_RecordMove choose the target by SQL. F, P, N and L mean first, previous, next
        /// and last. BubbleEvent always ends false, so the default navigation never runs.
        /// </summary>
        protected override void CALLAZA_m_RecordFirst_BeforeActionTRUE(ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
            if (callaza_i_bDataAdded || base.CALLAZA_p_SboForm.Mode == BoFormMode.fm_UPDATE_MODE)
            {
                BubbleEvent = CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(CALLAZA_p_Bussiness.CALLAZA_p_MessageContinue, 1,
                                CALLAZA_p_Bussiness.CALLAZA_p_MessageOK, CALLAZA_p_Bussiness.CALLAZA_p_MessageCancel, "")
                          == 1;
            }
            if (BubbleEvent)
            {
                BubbleEvent = false;
                CALLAZA_m_RecordMove("F");
            }
        }

        protected override void CALLAZA_m_RecordPrevious_BeforeActionTRUE(ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
            if (callaza_i_bDataAdded || base.CALLAZA_p_SboForm.Mode == BoFormMode.fm_UPDATE_MODE)
            {
                BubbleEvent = CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(CALLAZA_p_Bussiness.CALLAZA_p_MessageContinue, 1,
                                CALLAZA_p_Bussiness.CALLAZA_p_MessageOK, CALLAZA_p_Bussiness.CALLAZA_p_MessageCancel, "")
                          == 1;
            }
            if (BubbleEvent)
            {
                BubbleEvent = false;
                CALLAZA_m_RecordMove("P");
            }
        }

        protected override void CALLAZA_m_RecordNext_BeforeActionTRUE(ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
            if (callaza_i_bDataAdded || base.CALLAZA_p_SboForm.Mode == BoFormMode.fm_UPDATE_MODE)
            {
                BubbleEvent = CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(CALLAZA_p_Bussiness.CALLAZA_p_MessageContinue, 1,
                                CALLAZA_p_Bussiness.CALLAZA_p_MessageOK, CALLAZA_p_Bussiness.CALLAZA_p_MessageCancel, "")
                          == 1;
            }
            if (BubbleEvent)
            {
                BubbleEvent = false;
                CALLAZA_m_RecordMove("N");
            }
        }

        protected override void CALLAZA_m_RecordLast_BeforeActionTRUE(ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
            if (callaza_i_bDataAdded || base.CALLAZA_p_SboForm.Mode == BoFormMode.fm_UPDATE_MODE)
            {
                BubbleEvent = CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(CALLAZA_p_Bussiness.CALLAZA_p_MessageContinue, 1,
                                CALLAZA_p_Bussiness.CALLAZA_p_MessageOK, CALLAZA_p_Bussiness.CALLAZA_p_MessageCancel, "")
                          == 1;
            }
            if (BubbleEvent)
            {
                BubbleEvent = false;
                CALLAZA_m_RecordMove("L");
            }
        }

        #endregion Event Methods (Menu Events)

        #region My Event methods

        /// <summary>
        /// Sets up the form once: title per mode, browse field, matrix and combo values, decimal
        /// settings, data sources, and the series list. In mode "M" it also prepares the item
        /// choose-from-list. It then opens an add form, or, if the demo check fails, shows the last
        /// document of this mode.
        /// </summary>
        private void CALLAZA_m_LoadForm()
        {
            try
            {
                // Set the cursor
                CALLAZA_p_AddOn.CALLAZA_m_SetFormFocus(callaza_i_sFormName, base.CALLAZA_p_Items["CALLAZA_EFOCUS"]);

                // Set the caption of form
                switch (callaza_i_sKodCiselnika)
                {
                    case "M":
                        base.CALLAZA_p_SboForm.Title = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_LoadForm_07");
                        break;

                    case "P":
                        base.CALLAZA_p_SboForm.Title = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_LoadForm_08");
                        break;

                    case "D":
                        base.CALLAZA_p_SboForm.Title = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_LoadForm_09");
                        break;
                }

                // Browse By
                base.CALLAZA_p_SboForm.DataBrowser.BrowseBy = "CALLAZA_EDE";

                // Set the item matrix
                callaza_i_sboItemMatrix = base.CALLAZA_p_SboForm.Items.Item(callaza_i_sMatrix);
                // Matrix and data-source references are kept in fields because nearly every
                // handler uses them. Handlers that fire before this point would meet null
                // references.
                callaza_i_sboMatrix = (Matrix)callaza_i_sboItemMatrix.Specific;

                // Set Valid values for combo boxes
                base.CALLAZA_m_SetItemValidValuesDB(((ComboBox)(base.CALLAZA_p_SboForm.Items.Item("CALLAZA_CCEN").Specific)), callaza_i_sSelectVV_CC, false);
                base.CALLAZA_m_SetColumnValidValuesDB(callaza_i_sboMatrix, "U_WELRILIO_AM", callaza_i_sSelectVV_AM, false);
                // An empty valid value is added to the currency column so CALLAZA_m_CompleteITM1
                // can clear the currency of rows whose price is zero.
                callaza_i_sboMatrix.Columns.Item("U_WELRILIO_AM").ValidValues.Add("", "");
                CALLAZA_p_Bussiness.CALLAZA_m_GetAdminInfo("PriceAccuracy", ref callaza_i_sPriceDec);
                CALLAZA_p_Bussiness.CALLAZA_m_GetAdminInfo("PercentageAccuracy", ref callaza_i_sPercentDec);

                // Set data sources
                callaza_i_sboDBDataSourcePREC = base.CALLAZA_p_SboForm.DataSources.DBDataSources.Item("@WELRILIO_BPREC");
                callaza_i_sboDBDataSourcePREC1 = base.CALLAZA_p_SboForm.DataSources.DBDataSources.Item("@WELRILIO_BPREC1");
                
                callaza_i_sboItemSeries = base.CALLAZA_p_SboForm.Items.Item("CALLAZA_CSER");
                callaza_i_sboItemSeriesName = base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ESERN");
                callaza_i_sboEditTextDocNum = (SAPbouiCOM.EditText)base.CALLAZA_p_SboForm.Items.Item("CALLAZA_EDN").Specific;

               // Handle the series and type combo box
                callaza_i_sboComboBoxSeries = (SAPbouiCOM.ComboBox)callaza_i_sboItemSeries.Specific;
                // Load the series descriptions
                callaza_i_sboComboBoxSeries.ValidValues.LoadSeries(callaza_i_sUDO, BoSeriesMode.sf_View);
                // Go thru the combo box values of series and remember them
                ValidValues oValidValues = callaza_i_sboComboBoxSeries.ValidValues;
                if (oValidValues.Count > 0)
                {
                    foreach (ValidValue oValidValue in oValidValues)
                    {
                        callaza_i_alSeries.Add(oValidValue.Value);
                    }
                }

                if (callaza_i_sKodCiselnika == "M")
                {
                    // Mode "M" runs the OSCN update command and then rewrites the OSCN
                    // choose-from-list layout before the first add form is built.
                    CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(callaza_i_sSelectUpdateOSCN);
                    CALLAZA_m_ArrangeCFL_OSCN();
                }

                if (CALLAZA_DEMO.CALLAZA_m_CheckDemo(this, CALLAZA_p_Bussiness, out callaza_i_sErrMsg))
                {
                    CALLAZA_m_AddFormInit();
                }
                else
                {
                    CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");                  
                    // When the demo check fails, the last DocEntry of this mode is looked up. If
                    // one exists, both data sources are queried by it and the matrix is loaded, so
                    // the form opens in read-only view; otherwise menu "1281" is activated.
                    string sDocEntry = callaza_i_sSelectLastDocEntry.Replace("callaza_parameter1", callaza_i_sKodCiselnika);
                    sDocEntry = CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(sDocEntry);
                        if (sDocEntry != "" && sDocEntry != "0")
                        {
                            SAPbouiCOM.Conditions oConds = new SAPbouiCOM.ConditionsClass();
                            SAPbouiCOM.Condition oCond = oConds.Add();
                            oCond.Alias = "DocEntry";
                            oCond.Operation = BoConditionOperation.co_EQUAL;
                            oCond.CondVal = sDocEntry;
                            callaza_i_sboDBDataSourcePREC.Query(oConds); 
                            oConds = new SAPbouiCOM.ConditionsClass();
                            oCond = oConds.Add();
                            oCond.Alias = "DocEntry";
                            oCond.Operation = BoConditionOperation.co_EQUAL;
                            oCond.CondVal = sDocEntry;
                            callaza_i_sboDBDataSourcePREC1.Query(oConds); 

                            callaza_i_sboMatrix.LoadFromDataSource(); 
                            if (!base.CALLAZA_p_SboForm.Selected)
                            {
                                base.CALLAZA_p_SboForm.Select();
                            }
                            CALLAZA_m_FindReset(2);
                        }
                        else
                        {
                            if (!base.CALLAZA_p_SboForm.Selected)
                            {
                                base.CALLAZA_p_SboForm.Select();
                            }
                            CALLAZA_p_AddOn.CALLAZA_p_SboApplication.ActivateMenuItem("1281");
                        }
                }

            }
            catch (Exception ex)
            {
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "OK", "", "");
            }
        }

        /// <summary>
        /// Picks the series for a new document and sets it in CALLAZA_CSER. It prefers the user's
        /// default series, then the first series from the any-series query that the combo also
        /// offers. It returns the chosen code, or "" with a message naming the object. Example:
        /// default "5" with offered ["3","4"] and query rows "4","3" gives "4".
        /// </summary>
        private string CALLAZA_m_ManageSeries(out string callaza_a_sErrorMessage)
        {
            string retValue = "";
            callaza_a_sErrorMessage = "";
            System.Data.DataTable oDataTable = null;
            try
            {
                string sSelect = callaza_i_sSelectDefaultSeries.Replace("callaza_parameter1", callaza_i_sUDO);
                sSelect = sSelect.Replace("callaza_parameter2", base.CALLAZA_p_SboCompany.UserSignature.ToString());
                string sValue = CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(sSelect);
                if (sValue != "")
                {
                    if (!callaza_i_alSeries.Contains(sValue))
                    {
                        sValue = "";
                    }
                }
                if (sValue == "")
                {
                    sSelect = callaza_i_sSelectAnySeries.Replace("callaza_parameter1", callaza_i_sUDO);
                    oDataTable = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(sSelect);
                    if (oDataTable != null)
                    {
                        if (oDataTable.Rows.Count > 0)
                        {
                            foreach (DataRow oNewRow in oDataTable.Rows)
                            {
                                if (callaza_i_alSeries.Contains(oNewRow[0].ToString()))
                                {
                                    sValue = oNewRow[0].ToString();
                                    break;
                                }
                            }
                        }
                    }

                    if (sValue == "")
                    {
                        sSelect = callaza_i_sSelectObjectName.Replace("callaza_parameter", callaza_i_sUDO);
                        string sObjName = CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(sSelect);
                        callaza_a_sErrorMessage = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ManageSeries_01");
                        callaza_a_sErrorMessage += "\n (" + sObjName + ")";
                    }
                }

                if (sValue != "")
                {
                    CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_CSER", sValue);
                    retValue = sValue;
                }
            }
            catch (Exception ex)
            {
                callaza_a_sErrorMessage = ex.Message;
            }
            finally
            {
                // The data table is handed to the release helper on every path, including when the
                // any-series query never ran and oDataTable is still null.
                CALLAZA_p_Bussiness.CALLAZA_m_ReleaseDataTable(oDataTable);
            }
            return retValue;
        }

        /// <summary>
        /// Shows the next serial number of the selected series as the document number and caches
        /// it. If the call throws, a localized message plus the exception text is shown, and the
        /// number is left as it was.
        /// </summary>
        private void CALLAZA_m_HandleSeries(ItemEvent pVal)
        {
            try
            {
                string sSelectedItem = callaza_i_sboComboBoxSeries.Selected.Value;
                int iNexrNum = base.CALLAZA_p_SboForm.BusinessObject.GetNextSerialNumber (sSelectedItem, callaza_i_sUDO);
                callaza_i_sboEditTextDocNum.String = iNexrNum.ToString();
                callaza_i_htHeadItems["CALLAZA_EDN"] = iNexrNum.ToString();
            }
            catch (Exception ex)
            {
                callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleSeries_01");
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg + "\r\n" + ex.Message, 1, "", "", "");
            }
        }

        /// <summary>
        /// Reacts to add-mode combo choices. A series choice fetches the next number. A type choice
        /// re-selects the series. A price-list or document-type change is cached and may unlock the
        /// matrix, or first rebinds the document picker.
        /// </summary>
        private void CALLAZA_m_HandleCombo(ItemEvent pVal)
        {
            try
            {
                switch (pVal.ItemUID)
                {
                    case "CALLAZA_CSER":
                        if (pVal.FormMode == (int)BoFormMode.fm_ADD_MODE)
                        {
                            CALLAZA_m_HandleSeries(pVal);
                        }
                        break;

                    // Changing the type re-runs series selection, and any failure message is
                    // shown. The type combo itself is not cached here.
                    case "CALLAZA_CTYP":
                        if (CALLAZA_m_ManageSeries(out callaza_i_sErrMsg) == "")
                        {
                            CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                        }
                        break;

                    case "CALLAZA_CCEN":
                        if (pVal.ItemChanged && pVal.FormMode == (int)BoFormMode.fm_ADD_MODE)
                        {
                            callaza_i_htHeadItems[pVal.ItemUID] = CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(base.CALLAZA_p_SboForm, pVal.ItemUID).ToString();
                            CALLAZA_m_Continue();
                        }
                        break;

                    // A new document type clears the picked document fields and binds the picker
                    // CALLAZA_ECDNX to the list for that type (18, 20 or 23), with a DocNum
                    // not-null condition. The cursor is then placed on the picker.
                    case "CALLAZA_CTD":
                        if (pVal.ItemChanged && pVal.FormMode == (int)BoFormMode.fm_ADD_MODE)
                        {
                            string sValue = "";
                            callaza_i_htHeadItems[pVal.ItemUID] = CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(base.CALLAZA_p_SboForm, pVal.ItemUID).ToString();
                            CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_ECDNX", "");
                            CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_ECDN", "");
                            CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_ECDE", "");
                            sValue = callaza_i_htHeadItems[pVal.ItemUID].ToString();
                            switch (sValue)
                            {
                                case "18":
                                    callaza_i_sboCFL_Doc18 = CALLAZA_m_SetCFL_ItemX(base.CALLAZA_p_SboForm, "CALLAZA_ECDNX", "CALLAZA_CFL_Doc18",
                                                                        callaza_i_htHeadItems[pVal.ItemUID].ToString(), "DocNum",
                                                                        BoConditionOperation.co_NOT_NULL, "", callaza_i_sboCFL_Doc18);
                                    break;

                                case "20":
                                    callaza_i_sboCFL_Doc20 = CALLAZA_m_SetCFL_ItemX(base.CALLAZA_p_SboForm, "CALLAZA_ECDNX", "CALLAZA_CFL_Doc20",
                                                                        callaza_i_htHeadItems[pVal.ItemUID].ToString(), "DocNum",
                                                                        BoConditionOperation.co_NOT_NULL, "", callaza_i_sboCFL_Doc20);
                                    break;
                                case "23":
                                    callaza_i_sboCFL_Doc23 = CALLAZA_m_SetCFL_ItemX(base.CALLAZA_p_SboForm, "CALLAZA_ECDNX", "CALLAZA_CFL_Doc23",
                                                                        callaza_i_htHeadItems[pVal.ItemUID].ToString(), "DocNum",
                                                                        BoConditionOperation.co_NOT_NULL, "", callaza_i_sboCFL_Doc23);
                                    break;

                            }
                            base.CALLAZA_p_SboForm.ActiveItem = "CALLAZA_ECDNX";
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");
            }
        }

        /// <summary>
        /// Resets the form for a new document when the demo check passes. It switches to add mode,
        /// clears item values and the header cache, and sets enabled, mandatory and visible fields
        /// and matrix columns per mode. It fills type and today's date, then empties and locks the
        /// matrix until CALLAZA_m_Continue unlocks it. If the demo check fails, the form goes to OK
        /// mode instead.
        /// </summary>
        private void CALLAZA_m_AddFormInit()
        {
            try
            {
                string sErrMsg = "";
                if (CALLAZA_DEMO.CALLAZA_m_CheckDemo(this, CALLAZA_p_Bussiness, out sErrMsg))
                {
                    base.CALLAZA_p_SboForm.Freeze(true);

                    base.CALLAZA_m_ModeAdd();
                    callaza_i_bUpdated = false;
                    CALLAZA_m_SetPane();
                    // Every wrapped header item is blanked and its changed state reset, so later
                    // mandatory and change checks start from an empty form.
                    foreach (Base.Form.CALLAZA_Item oCALLAZAItem in base.CALLAZA_p_Items)
                    {
                        oCALLAZAItem.CALLAZA_p_Value = "";
                    }
                    base.CALLAZA_p_Items.CALLAZA_m_ResetItemsChangedProperty();
                    base.CALLAZA_p_AdditiveValues.Clear();

                    // Presun do kolekce pro psan
                    ArrayList oArrayListEnabled = new ArrayList();
                    oArrayListEnabled.Add("CALLAZA_ESERN");
                    oArrayListEnabled.Add("CALLAZA_BTS");

                    // Presun do kolekce pro psan
                    ArrayList oArrayList = new ArrayList();
                    oArrayList.Add("CALLAZA_CSER");
                    oArrayList.Add("CALLAZA_EDAT");
                    oArrayList.Add("CALLAZA_CCEN");

                    // Presun do kolekce pro zadn
                    ArrayList oArrayListMandatory = new ArrayList();
                    oArrayListMandatory.Add("CALLAZA_CTYP");
                    oArrayListMandatory.Add("CALLAZA_EDAT");
                    oArrayListMandatory.Add("CALLAZA_CCEN");

                    // Presun do kolekce sloupc pro povinn osloupcov pole
                    ArrayList oArrayListMandatoryColumns = new ArrayList();
                    oArrayListMandatoryColumns.Add("U_WELRILIO_IC");
                    oArrayListMandatoryColumns.Add("U_WELRILIO_IN");

                    // The cache is rebuilt with all eight keys. Handlers index it with ToString,
                    // and a missing key would make the indexer return null.
                    callaza_i_htHeadItems.Clear();
                    callaza_i_htHeadItems.Add("CALLAZA_EDN", "");
                    callaza_i_htHeadItems.Add("CALLAZA_EDAT", "");
                    callaza_i_htHeadItems.Add("CALLAZA_CCEN", "");
                    callaza_i_htHeadItems.Add("CALLAZA_CTD", "");
                    callaza_i_htHeadItems.Add("CALLAZA_ECDN", "");
                    callaza_i_htHeadItems.Add("CALLAZA_ECDE", "");
                    callaza_i_htHeadItems.Add("CALLAZA_EDOD", "");
                    callaza_i_htHeadItems.Add("CALLAZA_EDDO", "");
                    callaza_i_sboMatrix.Columns.Item("U_WELRILIO_AC").Editable = true;
                    callaza_i_sboMatrix.Columns.Item("U_WELRILIO_AM").Editable = true;

                    // Per mode: "M" enters lines by barcode and item list, with add and delete
                    // buttons. "P" picks a source document through CALLAZA_ECDNX, making its
                    // fields mandatory. "D" asks for the CALLAZA_EDOD/CALLAZA_EDDO date range and
                    // shows Col4 and U_WELRILIO_DC with an editable Col1 checkbox.
                    switch (callaza_i_sKodCiselnika)
                    {
                        case "M":
                            oArrayListEnabled.Add("6");
                            oArrayList.Add("5");
                            callaza_i_sboMatrix.Columns.Item("U_WELRILIO_IC").Editable = false;
                            callaza_i_sboMatrix.Columns.Item("U_WELRILIO_EA").Editable = true;
                            callaza_i_sboMatrix.Columns.Item("Col1").Editable = false;
                            callaza_i_sboMatrix.Columns.Item("U_WELRILIO_DC").Visible = false;
                            callaza_i_sboMatrix.Columns.Item("Col4").Visible = false;
                            callaza_i_sboMatrix.Columns.Item("U_WELRILIO_PC").TitleObject.Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_LoadForm_01");
                            callaza_i_sboMatrix.Columns.Item("U_WELRILIO_PC").Description = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_LoadForm_04");
                            callaza_i_sboMatrix.Columns.Item("U_WELRILIO_PM").Description = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_LoadForm_10");
                            // The item list on U_WELRILIO_EA uses object type "73", returns
                            // Substitute, and shows only records where Substitute is not null.
                            callaza_i_sboCFL_EA = base.CALLAZA_m_SetCFL_Column(base.CALLAZA_p_SboForm, callaza_i_sMatrix, "U_WELRILIO_EA", "CALLAZA_CFL_EA", "73", "Substitute", BoConditionOperation.co_NOT_NULL, "");
                            base.CALLAZA_p_SboForm.DefButton = "";
                            break;

                        case "P":
                            oArrayList.Add("CALLAZA_CTD");
                            oArrayList.Add("CALLAZA_ECDN");
                            oArrayList.Add("CALLAZA_ECDE");
                            oArrayList.Add("CALLAZA_ECDNX");
                            oArrayListMandatory.Add("CALLAZA_CTD");
                            oArrayListMandatory.Add("CALLAZA_ECDN");
                            oArrayListMandatory.Add("CALLAZA_ECDE");
                            base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ECDN").Visible = false;
                            base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ECDNX").Visible = true;
                            callaza_i_sboMatrix.Columns.Item("U_WELRILIO_IC").Editable = false;
                            callaza_i_sboMatrix.Columns.Item("U_WELRILIO_EA").Editable = false;
                            callaza_i_sboMatrix.Columns.Item("Col1").Editable = false;
                            callaza_i_sboMatrix.Columns.Item("U_WELRILIO_DC").Visible = false;
                            callaza_i_sboMatrix.Columns.Item("Col4").Visible = false;
                            callaza_i_sboMatrix.Columns.Item("U_WELRILIO_PC").TitleObject.Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_LoadForm_02");
                            callaza_i_sboMatrix.Columns.Item("U_WELRILIO_PC").Description = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_LoadForm_05");
                            callaza_i_sboMatrix.Columns.Item("U_WELRILIO_PM").Description = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_LoadForm_11");
                            base.CALLAZA_p_SboForm.DefButton = "1";
                            break;

                        case "D":
                            oArrayList.Add("CALLAZA_EDOD");
                            oArrayList.Add("CALLAZA_EDDO");
                            oArrayListMandatory.Add("CALLAZA_EDOD");
                            oArrayListMandatory.Add("CALLAZA_EDDO");
                            this.CALLAZA_p_Items["CALLAZA_EDOD"].CALLAZA_p_SboItem.Visible = true;
                            this.CALLAZA_p_Items["CALLAZA_EDDO"].CALLAZA_p_SboItem.Visible = true;
                            this.CALLAZA_p_Items["CALLAZA_LDOD"].CALLAZA_p_SboItem.Visible = true;
                            this.CALLAZA_p_Items["CALLAZA_LDDO"].CALLAZA_p_SboItem.Visible = true;
                            callaza_i_sboMatrix.Columns.Item("U_WELRILIO_IC").Editable = false;
                            callaza_i_sboMatrix.Columns.Item("U_WELRILIO_EA").Editable = false;
                            callaza_i_sboMatrix.Columns.Item("Col1").Editable = true;
                            callaza_i_sboMatrix.Columns.Item("U_WELRILIO_DC").Visible = true;
                            callaza_i_sboMatrix.Columns.Item("Col4").Visible = true;
                            callaza_i_sboMatrix.Columns.Item("U_WELRILIO_PC").TitleObject.Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_LoadForm_03");
                            callaza_i_sboMatrix.Columns.Item("U_WELRILIO_PC").Description = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_LoadForm_06");
                            callaza_i_sboMatrix.Columns.Item("U_WELRILIO_PM").Description = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_LoadForm_12");
                            base.CALLAZA_p_SboForm.DefButton = "1";
                            break;
                    }

                    CALLAZA_p_Bussiness.CALLAZA_m_SetMandatoryItems(base.CALLAZA_p_SboForm, oArrayListMandatory);

                    CALLAZA_p_Bussiness.CALLAZA_m_SetMandatoryColumns(base.CALLAZA_p_SboForm, callaza_i_sMatrix, oArrayListMandatoryColumns);

                    // Disable items
                    base.CALLAZA_m_SwitchItemsEnable(oArrayListEnabled, false);

                    // Enable items
                    base.CALLAZA_m_SwitchItemsEnable(oArrayList, true);

                    callaza_i_sboItemSeries.Visible = true;
                    callaza_i_sboItemSeriesName.Visible = false;

                    CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_CTYP", callaza_i_sKodCiselnika);
                    CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_EDAT", CALLAZA_p_Bussiness.CALLAZA_m_GetCurrentDateForSAP());

                    // The matrix starts empty and locked. It becomes editable only through
                    // CALLAZA_m_Continue once the mode's header fields are filled, and that method
                    // does nothing once rows exist.
                    callaza_i_sboMatrix.Clear();
                    callaza_i_iMatrixMaxId = 0;
                    CALLAZA_p_Bussiness.CALLAZA_m_MatrixSelectionModeSingle(base.CALLAZA_p_SboForm, callaza_i_sMatrix);
                    callaza_i_sboMatrix.AutoResizeColumns();
                    base.CALLAZA_m_SwitchMatrixEnable(callaza_i_sMatrix, false);

                    if (!base.CALLAZA_p_SboForm.Selected)
                    {
                        base.CALLAZA_p_SboForm.Select();
                    }
                    // Set cursor to first item
                    base.CALLAZA_p_SboForm.ActiveItem = "CALLAZA_CCEN";
                    CALLAZA_m_ResetVariables(true);
                    base.CALLAZA_p_SboForm.Freeze(false);
                    base.CALLAZA_p_SboForm.Update();
                    CALLAZA_m_SwitchToolBarIcons(true, false, true, true, true, true);
                }
                else
                {
                    CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(sErrMsg, 1, "", "", "");
                    CALLAZA_m_SwitchToolBarIcons(true, false, true, true, true, true);
                    CALLAZA_m_ModeOk();
                }

                // These run on both the demo and non-demo paths, so unsaved-change tracking
                // restarts and the lines data source holds no leftover records.
                callaza_i_bDataAdded = false;
                callaza_i_bDataAddStart = true;
                callaza_i_sboDBDataSourcePREC1.Clear();                
            }
            catch (Exception ex)
            {
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(ex.ToString(), 1, "", "", "");
            }
        }

        /// <summary>
        /// With true, it blanks the header cache for a new document. With false, it blanks the
        /// wrapped items and then re-reads the header cache from the shown form, converting dates
        /// to SQL, and drops the document lists. Both paths clear the find, move, choose-from-list
        /// and last-document state.
        /// </summary>
        private void CALLAZA_m_ResetVariables(bool callaza_a_bAdd)
        {
            if (callaza_a_bAdd)
            {
                callaza_i_htHeadItems["CALLAZA_EDN"] = "";
                callaza_i_htHeadItems["CALLAZA_EDAT"] = "";
                callaza_i_htHeadItems["CALLAZA_CCEN"] = "";
                callaza_i_htHeadItems["CALLAZA_CTD"] = "";
                callaza_i_htHeadItems["CALLAZA_ECDN"] = "";
                callaza_i_htHeadItems["CALLAZA_ECDE"] = "";
                callaza_i_htHeadItems["CALLAZA_EDOD"] = "";
                callaza_i_htHeadItems["CALLAZA_EDDO"] = "";
            }
            else
            {
                callaza_i_bUpdated = false;
                foreach (Base.Form.CALLAZA_Item oCALLAZAItem in base.CALLAZA_p_Items)
                {
                    if (oCALLAZAItem.CALLAZA_p_ItemUID == "CALLAZA_ESERN")
                    {
                        if (callaza_a_bAdd)
                        {
                            oCALLAZAItem.CALLAZA_p_Value = "";
                        }
                    }
                    else
                    {
                        oCALLAZAItem.CALLAZA_p_Value = "";
                    }
                }
                base.CALLAZA_p_Items.CALLAZA_m_ResetItemsChangedProperty();
                base.CALLAZA_p_AdditiveValues.Clear();

                // The header cache is rebuilt from the form, so the SQL substitutions that follow
                // use the values of the record now shown.
                callaza_i_htHeadItems["CALLAZA_EDN"] = CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_EDN").ToString();
                callaza_i_htHeadItems["CALLAZA_EDAT"] = CALLAZA_p_Bussiness.CALLAZA_m_ConvertDateSapToSql(CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_EDAT").ToString(), false, base.CALLAZA_p_SboCompany);
                callaza_i_htHeadItems["CALLAZA_CCEN"] = CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_CCEN").ToString();
                callaza_i_htHeadItems["CALLAZA_CTD"] = CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_CTD").ToString();
                callaza_i_htHeadItems["CALLAZA_ECDN"] = CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_ECDN").ToString();
                callaza_i_htHeadItems["CALLAZA_ECDE"] = CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_ECDE").ToString();
                callaza_i_htHeadItems["CALLAZA_EDOD"] = CALLAZA_p_Bussiness.CALLAZA_m_ConvertDateSapToSql(CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_EDOD").ToString(), false, base.CALLAZA_p_SboCompany);
                callaza_i_htHeadItems["CALLAZA_EDDO"] = CALLAZA_p_Bussiness.CALLAZA_m_ConvertDateSapToSql(CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_EDDO").ToString(), false, base.CALLAZA_p_SboCompany);

                callaza_i_sboCFL_Doc18 = null;
                callaza_i_sboCFL_Doc20 = null;
                callaza_i_sboCFL_Doc23 = null;
            }
            // Common tail: no pending find, choose-from-list or move state survives, and
            // callaza_i_bAddMode records which branch ran.
            base.CALLAZA_p_CallerForm = null;
            callaza_i_bFindActivated = false;
            callaza_i_bFindSelected = false;
            callaza_i_bFindCanceled = false;
            callaza_i_bEndCFL = false;
            callaza_i_bMoveActivated = false;
            callaza_i_bMoveSelected = false;
            callaza_i_bAddMode = callaza_a_bAdd;
            callaza_i_iCFLRow = 0;
            callaza_i_sLastDocEntry = "";
        }

        /// <summary>
        /// Shows the pane for the mode: 1 for "M", 2 for "P", 3 for "D". Any other code leaves the
        /// pane unchanged.
        /// </summary>
        private void CALLAZA_m_SetPane()
        {
            switch (callaza_i_sKodCiselnika)
            {
                case "M":
                    base.CALLAZA_p_SboForm.PaneLevel = 1;
                    break;

                case "P":
                    base.CALLAZA_p_SboForm.PaneLevel = 2;
                    break;

                case "D":
                    base.CALLAZA_p_SboForm.PaneLevel = 3;
                    break;
            }
        }

        /// <summary>
        /// Puts the form into a read-only view and then follows the code. 0 enters find mode, or
        /// loads callaza_i_sDocNum when a record move is pending. 2 loads the found record's header
        /// and lines in OK mode. 3 ends a cancelled find and re-activates a menu item according to
        /// callaza_i_bAddMode.
        /// </summary>
        private void CALLAZA_m_FindReset(int callaza_a_iCode)
        {
            // Set pane
            CALLAZA_m_SetPane();

            // Set the cursor
            base.CALLAZA_p_SboForm.DefButton = "1";
            base.CALLAZA_p_SboForm.ActiveItem = "CALLAZA_EFOCUS";

            // Presun do kolekce pro editaci
            ArrayList oArrayList = new ArrayList();
            oArrayList.Add("CALLAZA_EDN");
            oArrayList.Add("CALLAZA_CSER");
            oArrayList.Add("CALLAZA_ESERN");
            oArrayList.Add("CALLAZA_EDAT");
            oArrayList.Add("CALLAZA_CCEN");
            switch (callaza_i_sKodCiselnika)
            {
                case "M":
                    base.CALLAZA_m_SwitchItemEnable("5", false);
                    base.CALLAZA_m_SwitchItemEnable("6", false);
                    break;

                case "P":
                    oArrayList.Add("CALLAZA_CTD");
                    oArrayList.Add("CALLAZA_ECDN");
                    oArrayList.Add("CALLAZA_ECDE");
                    oArrayList.Add("CALLAZA_ECDNX");
                    this.CALLAZA_p_Items["CALLAZA_ECDN"].CALLAZA_p_SboItem.Visible = true;
                    this.CALLAZA_p_Items["CALLAZA_ECDNX"].CALLAZA_p_SboItem.Visible = false;
                    break;

                case "D":
                    this.CALLAZA_p_Items["CALLAZA_EDOD"].CALLAZA_p_SboItem.Visible = false;
                    this.CALLAZA_p_Items["CALLAZA_EDDO"].CALLAZA_p_SboItem.Visible = false;
                    this.CALLAZA_p_Items["CALLAZA_LDOD"].CALLAZA_p_SboItem.Visible = false;
                    this.CALLAZA_p_Items["CALLAZA_LDDO"].CALLAZA_p_SboItem.Visible = false;
                    callaza_i_sboMatrix.Columns.Item("Col1").Editable = false;
                    break;
            }
            // Header fields and the price, currency, barcode and checkbox columns are locked for
            // viewing. The matrix item itself stays enabled, presumably so rows can still be
            // selected.
            base.CALLAZA_m_SwitchItemsEnable(oArrayList, false);
            base.CALLAZA_m_SwitchMatrixEnable(callaza_i_sMatrix, true);
            this.CALLAZA_p_Items["CALLAZA_BTS"].CALLAZA_p_SboItem.Enabled = true;
            callaza_i_sboMatrix.Columns.Item("U_WELRILIO_EA").Editable = false;
            callaza_i_sboMatrix.Columns.Item("U_WELRILIO_AC").Editable = false;
            callaza_i_sboMatrix.Columns.Item("U_WELRILIO_AM").Editable = false;
            callaza_i_sboMatrix.Columns.Item("Col1").Editable = false;

            callaza_i_sboItemSeries.Enabled = false;
            callaza_i_sboItemSeries.Visible = false;
            callaza_i_sboItemSeriesName.Visible = true;

            switch (callaza_a_iCode)
            {
                case 0:
                    // A plain find: switch to find mode, register this form as caller, stop change
                    // tracking, and show the series combo with the type preset so the search is
                    // limited to this mode.
                    if (!callaza_i_bMoveActivated)
                    {
                        base.CALLAZA_p_SboForm.Freeze(true);

                        base.CALLAZA_m_ModeFind();
                        base.CALLAZA_p_CallerForm = this;

                        callaza_i_bFindActivated = true;
                        callaza_i_bDataAdded = false;
                        callaza_i_bDataAddStart = false;

                        CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_ESERN", "");
                        CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_CTYP", callaza_i_sKodCiselnika);
                        callaza_i_sboItemSeries.Visible = true;
                        callaza_i_sboItemSeriesName.Visible = false;

                        base.CALLAZA_p_SboForm.Freeze(false);
                        base.CALLAZA_p_SboForm.Update();
                    }
                    else
                    {
                        // Move path: the header source is queried by DocNum and its first DocEntry
                        // is used to query the lines, which the matrix then loads. Example: DocNum
                        // 15 with DocEntry 42 loads the lines of entry 42. callaza_i_bMoveSelected
                        // lets the after-action find handler finish with code 2.
                        callaza_i_bMoveActivated = false;
                        callaza_i_bMoveSelected = true;
                        base.CALLAZA_p_SboForm.Freeze(true);
                        base.CALLAZA_m_ModeFind();
                        base.CALLAZA_p_CallerForm = this;
                        callaza_i_bFindActivated = true;
                        callaza_i_bDataAdded = false;
                        callaza_i_bDataAddStart = false;
                        CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_ESERN", "");
                        callaza_i_sboItemSeries.Visible = true;
                        callaza_i_sboItemSeriesName.Visible = false;
                        CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_EDN", callaza_i_sDocNum);

                        SAPbouiCOM.Conditions oConds = new SAPbouiCOM.ConditionsClass();
                        SAPbouiCOM.Condition oCond = oConds.Add();
                        oCond.Alias = "DocNum";
                        oCond.Operation = BoConditionOperation.co_EQUAL;
                        oCond.CondVal = callaza_i_sDocNum;
                        callaza_i_sboDBDataSourcePREC.Query(oConds);
                        string sDocEntry = callaza_i_sboDBDataSourcePREC.GetValue("DocEntry", 0);
                        oConds = new SAPbouiCOM.ConditionsClass();
                        oCond = oConds.Add();
                        oCond.Alias = "DocEntry";
                        oCond.Operation = BoConditionOperation.co_EQUAL;
                        oCond.CondVal = sDocEntry;
                        callaza_i_sboDBDataSourcePREC1.Query(oConds); 
                        
                        callaza_i_sboMatrix.LoadFromDataSource();
                        callaza_i_bFindActivated = false;
                        callaza_i_bAddMode = false;
                        callaza_i_sDocNum = "";
                        base.CALLAZA_p_SboForm.Freeze(false);
                        base.CALLAZA_p_SboForm.Update();
                    }
                    break;

                // After a find or save: the header and lines are loaded through
                // CALLAZA_m_SetUserItems, the cache is re-read from the form, and the freeze set
                // earlier by the press handler is released.
                case 2:
                    base.CALLAZA_p_CallerForm = null;
                    callaza_i_bFindActivated = false;
                    callaza_i_bFindSelected = false;
                    callaza_i_bFindCanceled = false;
                    callaza_i_bMoveSelected = false;
                    callaza_i_bAddMode = false;
                    CALLAZA_m_SetUserItems();
                    CALLAZA_m_ResetVariables(false);
                    base.CALLAZA_p_SboForm.Freeze(false);
                    base.CALLAZA_p_SboForm.Update();
                    break;

                case 3:
                    base.CALLAZA_p_CallerForm = null;
                    callaza_i_bFindActivated = false;
                    callaza_i_bFindSelected = false;
                    callaza_i_bFindCanceled = false;
                    base.CALLAZA_p_SboForm.Freeze(false);
                    base.CALLAZA_p_SboForm.Update();
                    // If a DocNum was remembered before the find started, the move flag is raised
                    // so the next find path re-loads that record instead of waiting for input.
                    if (callaza_i_sDocNum != "")
                    {
                        callaza_i_bMoveActivated = true;
                    }

                    if (!callaza_i_bAddMode)
                    {

                        CALLAZA_p_AddOn.CALLAZA_p_SboApplication.ActivateMenuItem("1281");
                    }
                    else
                    {
                        callaza_i_bAddMode = false;
                        CALLAZA_p_AddOn.CALLAZA_p_SboApplication.ActivateMenuItem("1282");
                    }
                    break;
            }


            // The second toolbar switch follows the demo check, so the icon it controls is
            // available only when the check passes.
            CALLAZA_m_SwitchToolBarIcons(true, CALLAZA_DEMO.CALLAZA_m_CheckDemo(this, CALLAZA_p_Bussiness), true, true, true, true);
        }

        /// <summary>
        /// Reads the DocEntry in CALLAZA_EDE, loads the header values into the user data sources
        /// and then the lines, and switches to OK mode. Empty keys or no header row skip the
        /// loading, but OK mode is still set.
        /// </summary>
        private void CALLAZA_m_SetUserItems()
        {
            try
            {
                string sKey = CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_EDE").ToString();
                if (sKey != "")
                {
                    System.Data.DataTable oDataTableHead = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(callaza_i_sSelectHeadOK.Replace("callaza_parameter", sKey));
                    if (oDataTableHead.Rows.Count > 0)
                    {
                        CALLAZA_p_Bussiness.CALLAZA_m_SetItemsUserDataSources(base.CALLAZA_p_SboForm, oDataTableHead);
                        CALLAZA_m_SetMatrixOK(sKey);
                    }
                }
                CALLAZA_m_ModeOk();
            }
            catch (Exception ex)
            {
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(ex.ToString(), 1, "", "", "");
            }
        }

        /// <summary>
        /// Stores the highest line id for new rows, then loads the lines with price decimals. Right
        /// after an add, the rows are bound through the lines data source filtered by that
        /// DocEntry; otherwise they fill the user data sources. callaza_i_sLastDocEntry is used
        /// once and then cleared.
        /// </summary>
        private void CALLAZA_m_SetMatrixOK(string callaza_a_sKey)
        {
            try
            {
                string sSelect = callaza_i_sSelectLinesOKID.Replace("callaza_parameter", callaza_a_sKey);
                callaza_i_iMatrixMaxId = base.CALLAZA_m_ParseInt(CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(sSelect));

                sSelect = callaza_i_sSelectLinesOK.Replace("callaza_parameter1", callaza_a_sKey);
                sSelect = sSelect.Replace("callaza_parameter2", callaza_i_sPriceDec);
                System.Data.DataTable oDataTableLines = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(sSelect);
                if (callaza_i_sLastDocEntry != "")
                {
                    CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixFromDataSources(base.CALLAZA_p_SboForm, callaza_i_sboMatrix, callaza_i_sboDBDataSourcePREC1, "DocEntry", BoConditionOperation.co_EQUAL, callaza_i_sLastDocEntry, "#", oDataTableLines);
                    callaza_i_sLastDocEntry = "";
                }
                else
                {
                    CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixUserDataSources(base.CALLAZA_p_SboForm, callaza_i_sboMatrix, "#", oDataTableLines);
                }
            }
            catch (Exception ex)
            {
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");
            }
        }

        /// <summary>
        /// Appends one row and a matching data-source record, then numbers it. In add mode the new
        /// LineId is the previous row's LineId plus one, or 1 for the first row. Example: last row
        /// has LineId 3, so the new one gets 4. Outside add mode the stored maximum is increased by
        /// one.
        /// </summary>
        private void CALLAZA_m_AddEmptyMatrixRow(int callaza_a_iActiveItem)
        {
            callaza_i_sboMatrix.AddRow(1, -1);
            int iRowCount = callaza_i_sboMatrix.RowCount;
            callaza_i_sboDBDataSourcePREC1.InsertRecord(iRowCount - 1);
            if (base.CALLAZA_p_SboForm.Mode != BoFormMode.fm_ADD_MODE)
            {
                callaza_i_iMatrixMaxId++;
            }
            else
            {
                if (iRowCount > 1)
                {
                    callaza_i_iMatrixMaxId = base.CALLAZA_m_ParseInt(CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_i_sboMatrix, "LineId", iRowCount - 1));
                }
                else
                {
                    callaza_i_iMatrixMaxId = 0;
                }
                callaza_i_iMatrixMaxId++;
            }
            base.CALLAZA_p_SboForm.Freeze(true);
            Hashtable htData = new Hashtable();
            htData.Add("LineId", callaza_i_iMatrixMaxId);
            Hashtable htNotToChange = new Hashtable();
            // The row's Akt, Rozd and Zisk user fields start at "Y", "0" and "0". The helper
            // receives them separately from the LineId value in htData.
            htNotToChange.Add("S_CALLAZA_AKT", "Y");
            htNotToChange.Add("S_CALLAZA_ROZD", "0");
            htNotToChange.Add("S_CALLAZA_ZISK", "0");
            CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixRowFromDataSources(base.CALLAZA_p_SboForm, callaza_i_sboMatrix, callaza_i_sboDBDataSourcePREC1, iRowCount, "#", htData, htNotToChange);
            callaza_i_sboItemMatrix.Update();
            base.CALLAZA_p_SboForm.Freeze(false);
            base.CALLAZA_p_SboForm.Update();
            // A call with 0 also disables "6" until the row is filled and clicks the new row's
            // barcode cell, so scanning can start at once.
            if (callaza_a_iActiveItem == 0)
            {
                base.CALLAZA_p_SboForm.DefButton = "";
                base.CALLAZA_m_SwitchItemEnable("6", false);
                callaza_i_sboMatrix.Columns.Item("U_WELRILIO_EA").Cells.Item(iRowCount).Click(BoCellClickType.ct_Regular, 0);
                base.CALLAZA_p_CallerForm = this;
            }
        }

        /// <summary>
        /// Deletes the row chosen in Col0 after a confirmation, keeping the data source in step
        /// (record = row − 1) and renumbering Col0. Example: deleting row 2 of 4 renumbers the old
        /// rows 3 and 4 as 2 and 3. Rows without an item code, or no chosen row, give a message;
        /// the choice is cleared either way.
        /// </summary>
        private void CALLAZA_m_DeleteMatrixRow()
        {
            if (callaza_i_iMatrixRow > 0)
            {
                try
                {
                    if (CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_i_sboMatrix, "U_WELRILIO_IC", callaza_i_iMatrixRow) != "")
                    {
                        callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_DeleteMatrixRow_01");
                        if (CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 2, CALLAZA_p_Bussiness.CALLAZA_p_MessageOK, CALLAZA_p_Bussiness.CALLAZA_p_MessageCancel, "") == 1)
                        {
                            callaza_i_sboMatrix.DeleteRow(callaza_i_iMatrixRow);
                            callaza_i_sboDBDataSourcePREC1.RemoveRecord(callaza_i_iMatrixRow - 1);
                            for (int iIndex = callaza_i_iMatrixRow; iIndex <= callaza_i_sboMatrix.RowCount; iIndex++)
                            {
                                CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(callaza_i_sboMatrix, "Col0", iIndex, iIndex.ToString());
                            }
                            callaza_i_sboItemMatrix.Update();
                            // Outside add mode, removing a row marks the record as changed so it
                            // must be saved.
                            if (base.CALLAZA_p_SboForm.Mode != BoFormMode.fm_ADD_MODE)
                            {
                                base.CALLAZA_m_ModeUpdate();
                            }
                        }
                    }
                    else
                    {
                        callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_DeleteMatrixRow_02");
                        CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            else
            {
                callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_DeleteMatrixRow_02");
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
            }
            callaza_i_iMatrixRow = 0;
            callaza_i_sboMatrix.ClearSelections();
        }

        /// <summary>
        /// Unlocks the matrix once the header is complete, and only while it has no rows. Series,
        /// price list and date are needed in every mode. "M" also needs the price list to equal the
        /// cached one. "P" needs type and document, and fills lines from that document. "D" needs
        /// both dates, and fills lines for that range.
        /// </summary>
        private void CALLAZA_m_Continue()
        {
            bool bItemsOK = true;
            try
            {
                if (callaza_i_sboMatrix.RowCount == 0)
                {
                    bItemsOK = bItemsOK && CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_CSER").ToString() != "";
                    bItemsOK = bItemsOK && CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_CCEN").ToString() != "";
                    bItemsOK = bItemsOK && CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_EDAT").ToString() != "";
                    switch (callaza_i_sKodCiselnika)
                    {
                        case "M":
                            // In mode "M" the price list is then locked and the add-row button
                            // becomes active and default. No lines are loaded from SQL in this
                            // mode.
                            if (bItemsOK && CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_CCEN").ToString() == callaza_i_htHeadItems["CALLAZA_CCEN"].ToString())
                            {
                                base.CALLAZA_m_SwitchMatrixEnable(callaza_i_sMatrix, true);
                                base.CALLAZA_m_SwitchItemEnable("CALLAZA_CCEN", false);
                                base.CALLAZA_m_SwitchItemEnable("6", true);
                                base.CALLAZA_p_SboForm.DefButton = "6";
                            }
                            break;

                        case "P":
                            if (bItemsOK)
                            {
                                bItemsOK = CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_CTD").ToString() != "";
                            }
                            bItemsOK = bItemsOK && CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_ECDN").ToString() != "";
                            bItemsOK = bItemsOK && CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_ECDE").ToString() != "";
                            if (bItemsOK)
                            {
                                base.CALLAZA_m_SwitchItemEnable("CALLAZA_CCEN", false);
                                base.CALLAZA_m_SwitchItemEnable("CALLAZA_CTD", false);
                                base.CALLAZA_m_SwitchItemEnable("CALLAZA_ECDN", false);
                                base.CALLAZA_m_SwitchItemEnable("CALLAZA_ECDE", false);
                                base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ECDN").Visible = true;
                                CALLAZA_m_SetMatrixFromP();
                                base.CALLAZA_m_SwitchMatrixEnable(callaza_i_sMatrix, true);
                                base.CALLAZA_p_CallerForm = this;
                            }
                            break;

                        case "D":
                            if (bItemsOK)
                            {
                                bItemsOK = CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_EDOD").ToString() != "";
                            }
                            bItemsOK = bItemsOK && CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_EDDO").ToString() != "";
                            if (bItemsOK)
                            {
                                base.CALLAZA_p_SboForm.ActiveItem = "CALLAZA_EDAT";
                                base.CALLAZA_m_SwitchItemEnable("CALLAZA_CCEN", false);
                                base.CALLAZA_m_SwitchItemEnable("CALLAZA_EDOD", false);
                                base.CALLAZA_m_SwitchItemEnable("CALLAZA_EDDO", false);
                                CALLAZA_m_SetMatrixFromD();
                                base.CALLAZA_m_SwitchMatrixEnable(callaza_i_sMatrix, true);
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");
            }
        }

        /// <summary>
        /// Rozd = new − old. Zisk is the change as a percentage of the new price, rounded to the
        /// percentage decimals. It is 0 when both prices are zero and −100 when only the new price
        /// is zero. Example: old 100, new 80 gives Rozd −20 and Zisk −25.
        /// </summary>
        private void CALLAZA_m_ComputeRozdZisk(decimal callaza_a_dOldPrice, decimal callaza_a_dNewPrice,
                                                out decimal callaza_a_dRozd, out decimal callaza_a_dZisk)
        {
            callaza_a_dRozd = callaza_a_dNewPrice - callaza_a_dOldPrice;
            if (callaza_a_dNewPrice == 0M && callaza_a_dOldPrice == 0M)
            {
                callaza_a_dZisk = 0M;
            }
            else
            {
                if (callaza_a_dNewPrice == 0M)
                {
                    callaza_a_dZisk = -100M;
                }
                else
                {
                    callaza_a_dZisk = (((callaza_a_dNewPrice - callaza_a_dOldPrice) / callaza_a_dNewPrice) * 100M);
                }
            }
            callaza_a_dZisk = CALLAZA_p_Bussiness.CALLAZA_m_ZaokruhliMatematicky(callaza_a_dZisk, base.CALLAZA_m_ParseInt(callaza_i_sPercentDec));
        }

        /// <summary>
        /// Prepares and applies the price updates for a save. It drops rows whose Col1 checkbox is
        /// unchecked, then runs the update template per remaining row with item code, price and
        /// currency. Zero prices get an empty currency; a non-zero price without a currency stops
        /// with a message. It returns true only when every update succeeds.
        /// </summary>
        private bool CALLAZA_m_CompleteITM1(out string callaza_a_sErrMessage)
        {
            bool bRetValue = false;
            callaza_a_sErrMessage = "";

            bool bOK = true;

            bool bFormFrozen = false;
            try
            {
                base.CALLAZA_p_SboForm.Freeze(true);
                bFormFrozen = true;

                // Rows are removed from the bottom up, so deleting one does not shift the indexes
                // of rows still to be checked.
                for (int iRow = callaza_i_sboMatrix.RowCount; iRow >= 1; iRow--)
                {
                    if (!((CheckBox)callaza_i_sboMatrix.Columns.Item("Col1").Cells.Item(iRow).Specific).Checked)
                    {
                        bOK = CALLAZA_m_DeleteMatrixRow(iRow, out callaza_a_sErrMessage);
                        if (!bOK)
                        {
                            break;
                        }
                    }
                }

                if (bOK)
                {
                    callaza_i_iMatrixMaxId = callaza_i_sboMatrix.RowCount;
                    if (callaza_i_iMatrixMaxId > 0)
                    {

                        // The price list is substituted once, and the per-row values are added to
                        // a copy for each row, with apostrophes in item code and currency doubled
                        // for the SQL literal.
                        string sSelectUpdateITM1 = callaza_i_sSelectUpdateITM1.Replace("callaza_parameter2", callaza_i_htHeadItems["CALLAZA_CCEN"].ToString());
                        string sSelect = null;
                        string sItemCode = null;
                        string sNewPrice = null;
                        string sPrsName = null;

                        for (int i = 1; i <= callaza_i_sboMatrix.RowCount; i++)
                        {
                            sItemCode = CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_i_sboMatrix, "U_WELRILIO_IC", i);
                            sNewPrice = CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSapToSql(CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_i_sboMatrix, "U_WELRILIO_AC", i));
                            decimal dPrice = base.CALLAZA_m_ParseDecimal(sNewPrice);
                            if (dPrice == 0M)
                            {
                                CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(callaza_i_sboMatrix, "U_WELRILIO_AM", i, "");
                            }
                            sPrsName = CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_i_sboMatrix, "U_WELRILIO_AM", i);
                            if (dPrice != 0M && sPrsName == "")
                            {
                                bOK = false;
                                callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_CompleteITM1_02");
                                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                                break;
                            }
                            else
                            {
                                sSelect = sSelectUpdateITM1.Replace("callaza_parameter1", sItemCode.Replace("'", "''"));
                                sSelect = sSelect.Replace("callaza_parameter3", sNewPrice);
                                sSelect = sSelect.Replace("callaza_parameter4", sPrsName.Replace("'", "''"));
                                bOK = CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(sSelect, out callaza_a_sErrMessage);
                                if (!bOK)
                                {
                                    break;
                                }
                            }
                        }
                        bRetValue = bOK;
                    }
                    else
                    {
                        if (bFormFrozen)
                        {
                            base.CALLAZA_p_SboForm.Freeze(false);
                            base.CALLAZA_p_SboForm.Update();
                            bFormFrozen = false;
                        }
                        callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_CompleteITM1_01");
                        CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                    }
                }
            }
            catch (Exception ex)
            {
                callaza_a_sErrMessage = ex.Message;
            }
            finally
            {
                if (bFormFrozen)
                {
                    base.CALLAZA_p_SboForm.Freeze(false);
                    base.CALLAZA_p_SboForm.Update();
                    bFormFrozen = false;
                }

            }

            return bRetValue;
        }

        /// <summary>
        /// Removes one matrix row and its 0-based data-source record without asking, then renumbers
        /// Col0 from that row down. Errors come back as false with the exception message.
        /// </summary>
        private bool CALLAZA_m_DeleteMatrixRow(int callaza_a_iRow, out string callaza_a_sErrMessage)
        {
            bool bRetValue = true;
            callaza_a_sErrMessage = "";
            try
            {
                callaza_i_sboMatrix.DeleteRow(callaza_a_iRow);
                callaza_i_sboDBDataSourcePREC1.RemoveRecord(callaza_a_iRow - 1);
                for (int iIndex = callaza_a_iRow; iIndex <= callaza_i_sboMatrix.RowCount; iIndex++)
                {
                    CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(callaza_i_sboMatrix, "Col0", iIndex, iIndex.ToString());
                }
            }
            catch (Exception ex)
            {
                bRetValue = false;
                callaza_a_sErrMessage = ex.Message;
            }
            return bRetValue;
        }

        /// <summary>
        /// Finds the DocNum to move to from the one shown. The F, P, N or L template is filled with
        /// the mode and, for P and N, the current number. An empty shown DocNum does nothing. When
        /// a target is found, the BOF or EOF hint is shown and menu "1281" is activated with
        /// callaza_i_bMoveActivated set.
        /// </summary>
        private void CALLAZA_m_RecordMove(string callaza_a_sMode)
        {
            try
            {
                callaza_i_sDocNum = "";
                string sDocNum = callaza_i_sboDBDataSourcePREC.GetValue("DocNum", callaza_i_sboDBDataSourcePREC.Offset);
                if (sDocNum != "")
                {
                    string sSelect = "";
                    string sDN1 = "";
                    string sDN2 = "";
                    string sEOF = "";
                    switch (callaza_a_sMode)
                    {
                        case "F":
                            sSelect = callaza_i_sSelectDocNumF.Replace("callaza_parameter1", callaza_i_sKodCiselnika);
                            break;

                        case "P":
                            sSelect = callaza_i_sSelectDocNumP.Replace("callaza_parameter1", callaza_i_sKodCiselnika);
                            sSelect = sSelect.Replace("callaza_parameter2", sDocNum);
                            break;

                        case "N":
                            sSelect = callaza_i_sSelectDocNumN.Replace("callaza_parameter1", callaza_i_sKodCiselnika);
                            sSelect = sSelect.Replace("callaza_parameter2", sDocNum);
                            break;

                        case "L":
                            sSelect = callaza_i_sSelectDocNumL.Replace("callaza_parameter1", callaza_i_sKodCiselnika);
                            break;
                    }
                    System.Data.DataTable oDataTable = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(sSelect);
                    // The result has columns dn and er. With one row, its dn is used. With two
                    // rows, the first non-empty, non-zero dn wins, together with its er. Any other
                    // row count, or dn of "" or "0", leaves no target, and an error goes to the
                    // status bar.
                    switch (oDataTable.Rows.Count)
                    {
                        case 1:
                            sDN1 = oDataTable.Rows[0]["dn"].ToString();
                            sEOF = oDataTable.Rows[0]["er"].ToString();
                            if (sDN1 != "" && sDN1 != "0")
                            {
                                callaza_i_sDocNum = sDN1;
                            }
                            break;

                        case 2:
                            sDN1 = oDataTable.Rows[0]["dn"].ToString();
                            if (sDN1 != "" && sDN1 != "0")
                            {
                                callaza_i_sDocNum = sDN1;
                                sEOF = oDataTable.Rows[0]["er"].ToString();
                            }
                            else
                            {
                                sDN2 = oDataTable.Rows[1]["dn"].ToString();
                                if (sDN2 != "" && sDN2 != "0")
                                {
                                    callaza_i_sDocNum = sDN2;
                                    sEOF = oDataTable.Rows[1]["er"].ToString();
                                }
                            }
                            break;
                    }

                    if (callaza_i_sDocNum != "")
                    {
                        callaza_i_bMoveActivated = true;
                        switch (sEOF)
                        {
                            case "BOF":
                                sEOF = CALLAZA_p_Bussiness.CALLAZA_p_MessageBOF;
                                break;

                            case "EOF":
                                sEOF = CALLAZA_p_Bussiness.CALLAZA_p_MessageEOF;
                                break;

                            default:
                                sEOF = "";
                                break;
                        }
                        if (sEOF != "")
                        {
                            base.CALLAZA_p_SboApplication.StatusBar.SetText(sEOF, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Warning);
                        }

                        // Change tracking stops before switching records, so loading the target
                        // does not count as unsaved input.
                        callaza_i_bDataAdded = false;
                        callaza_i_bDataAddStart = false;

                        CALLAZA_p_AddOn.CALLAZA_p_SboApplication.ActivateMenuItem("1281");

                    }
                    else
                    {
                        callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_RecordMove_01");
                        base.CALLAZA_p_SboApplication.StatusBar.SetText(callaza_i_sErrMsg, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
                    }
                }
            }
            catch (Exception ex)
            {
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");
            }
        }

        /// <summary>
        /// Writes the stored choose-from-list layout for OSCN through the company object. The three
        /// lines are shown or hidden as coded, with display order 0, 1, 2, and lines are added when
        /// fewer exist. The layout is added when none exists and updated otherwise; a non-zero
        /// return shows the company's last error.
        /// </summary>
        private void CALLAZA_m_ArrangeCFL_OSCN()
        {
            try
            {
                TorneVoCOM.ChooseFromList oUDOObject = (TorneVoCOM.ChooseFromList)base.CALLAZA_p_SboCompany.GetBusinessObject(TorneVoCOM.BoObjectTypes.oChooseFromList);
                TorneVoCOM.ChooseFromList_Lines oCFLLines;

                int lRetCode = 0;
                int iVisIndex = 0;

                if (!oUDOObject.GetByKey("OSCN"))
                {
                    oUDOObject.ObjectName = "OSCN";
                    lRetCode = -1;
                }

                oCFLLines = oUDOObject.ChooseFromList_Lines;

                if (oCFLLines.Count <= iVisIndex)
                {
                    oCFLLines.Add();
                }
                oCFLLines.SetCurrentLine(iVisIndex);
                oCFLLines.FieldNo = "2";
                oCFLLines.DisplayedName = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ArrangeCFL_OSCN_01"); 
                oCFLLines.ShowType = TorneVoCOM.BoYesNoEnum.tYES;
                oCFLLines.VisualIndex = iVisIndex;
                iVisIndex++;

                if (oCFLLines.Count <= iVisIndex)
                {
                    oCFLLines.Add();
                }
                oCFLLines.SetCurrentLine(iVisIndex);
                oCFLLines.FieldNo = "U_WELRILIO_IC";
                oCFLLines.DisplayedName = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ArrangeCFL_OSCN_02");
                oCFLLines.ShowType = TorneVoCOM.BoYesNoEnum.tNO;
                oCFLLines.VisualIndex = iVisIndex;
                iVisIndex++;

                if (oCFLLines.Count <= iVisIndex)
                {
                    oCFLLines.Add();
                }
                oCFLLines.SetCurrentLine(iVisIndex);
                oCFLLines.FieldNo = "0";
                oCFLLines.DisplayedName = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ArrangeCFL_OSCN_03");
                oCFLLines.ShowType = TorneVoCOM.BoYesNoEnum.tYES;
                oCFLLines.VisualIndex = iVisIndex;
                iVisIndex++;

                if (lRetCode < 0)
                {
                    lRetCode = oUDOObject.Add();
                }
                else
                {
                    lRetCode = oUDOObject.Update();
                }

                if (lRetCode != 0)
                {
                    base.CALLAZA_p_SboCompany.GetLastError(out lRetCode, out callaza_i_sErrMsg);
                    CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Mode "M" barcode entry. The barcode in the row must match exactly one record. Then the
        /// row is filled by the barcode query, like the item list path, and the cursor moves to the
        /// price cell with "6" made default. No match or several matches show a message, clear the
        /// cell and send Tab.
        /// </summary>
        private void CALLAZA_m_FillMatrixRowM(ref ItemEvent pVal)
        {
            try
            {
                bool bFound = false;
                string sEAN = CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_i_sboMatrix, "U_WELRILIO_EA", pVal.Row);
                if (sEAN != "")
                {
                    int iCount = CALLAZA_p_Bussiness.CALLAZA_m_GetBarCodeDupl(sEAN);
                    if (iCount == 0)
                    {
                        callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_FillMatrixRowM_01");
                        CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                    }
                    else if (iCount == 1)
                    {
                        bFound = true;
                    }
                    else
                    {
                        callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_FillMatrixRowM_02");
                        CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                    }

                    if (bFound)
                    {
                        base.CALLAZA_p_SboForm.Freeze(true);
                        string sSelect = callaza_i_sSelectLinesAddFromM_EA.Replace("callaza_parameter3", callaza_i_htHeadItems["CALLAZA_CCEN"].ToString());
                        sSelect = sSelect.Replace("callaza_parameter7", callaza_i_sPriceDec);
                        sSelect = sSelect.Replace("callaza_parameter8", callaza_i_sPercentDec);
                        sSelect = sSelect.Replace("callaza_parameter9", sEAN.Replace("'", "''"));
                        System.Data.DataTable dtResult = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(sSelect);

                        // Same data-source round trip as the item list path: move the offset to
                        // the row's record, pull the line, overwrite fields, push it back, and
                        // restore the offset.
                        int iSaveDsOfset = callaza_i_sboDBDataSourcePREC1.Offset;
                        callaza_i_sboDBDataSourcePREC1.Offset = pVal.Row - 1;
                        callaza_i_sboMatrix.GetLineData(pVal.Row);
                        callaza_i_sboDBDataSourcePREC1.SetValue("U_WELRILIO_IC", pVal.Row - 1, dtResult.Rows[0]["U_WELRILIO_IC"].ToString());
                        callaza_i_sboDBDataSourcePREC1.SetValue("U_WELRILIO_IN", pVal.Row - 1, dtResult.Rows[0]["U_WELRILIO_IN"].ToString());
                        callaza_i_sboDBDataSourcePREC1.SetValue("U_WELRILIO_PC", pVal.Row - 1, dtResult.Rows[0]["U_WELRILIO_PC"].ToString());
                        callaza_i_sboDBDataSourcePREC1.SetValue("U_WELRILIO_DC", pVal.Row - 1, "0");
                        callaza_i_sboDBDataSourcePREC1.SetValue("U_WELRILIO_PM", pVal.Row - 1, dtResult.Rows[0]["U_WELRILIO_PM"].ToString());
                        callaza_i_sboDBDataSourcePREC1.SetValue("U_WELRILIO_AC", pVal.Row - 1, dtResult.Rows[0]["U_WELRILIO_AC"].ToString());
                        if (dtResult.Rows[0]["U_WELRILIO_AM"].ToString() == "")
                        {
                            callaza_i_sboDBDataSourcePREC1.SetValue("U_WELRILIO_AM", pVal.Row - 1, CALLAZA_p_AddOn.CALLAZA_p_LocalCurrency);
                        }
                        else
                        {
                            callaza_i_sboDBDataSourcePREC1.SetValue("U_WELRILIO_AM", pVal.Row - 1, dtResult.Rows[0]["U_WELRILIO_AM"].ToString());
                        }
                        callaza_i_sboDBDataSourcePREC1.SetValue("U_WELRILIO_TS", pVal.Row - 1, "Y");
                        callaza_i_sboDBDataSourcePREC1.SetValue("U_WELRILIO_PS", pVal.Row - 1, "1");
                        callaza_i_sboDBDataSourcePREC1.SetValue("U_WELRILIO_EA", pVal.Row - 1, sEAN);
                        base.CALLAZA_p_SboForm.DataSources.UserDataSources.Item(callaza_i_sboMatrix.Columns.Item("Col1").DataBind.Alias).ValueEx = "Y";
                        base.CALLAZA_p_SboForm.DataSources.UserDataSources.Item(callaza_i_sboMatrix.Columns.Item("Col2").DataBind.Alias).ValueEx = dtResult.Rows[0]["S_CALLAZA_ROZD"].ToString();
                        base.CALLAZA_p_SboForm.DataSources.UserDataSources.Item(callaza_i_sboMatrix.Columns.Item("Col3").DataBind.Alias).ValueEx = dtResult.Rows[0]["S_CALLAZA_ZISK"].ToString();
                        base.CALLAZA_p_SboForm.DataSources.UserDataSources.Item(callaza_i_sboMatrix.Columns.Item("Col4").DataBind.Alias).ValueEx = "0";

                        callaza_i_sboMatrix.SetLineData(pVal.Row);
                        callaza_i_sboDBDataSourcePREC1.Offset = iSaveDsOfset;
                        callaza_i_sboMatrix.Columns.Item("U_WELRILIO_AC").Cells.Item(pVal.Row).Click(BoCellClickType.ct_Regular, 0);
                        base.CALLAZA_m_SwitchItemEnable("6", true);
                        base.CALLAZA_p_SboForm.DefButton = "6";
                        base.CALLAZA_p_SboForm.Freeze(false);
                        base.CALLAZA_p_SboForm.Update();
                    }
                    else
                    {
                        CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(callaza_i_sboMatrix, "U_WELRILIO_EA", pVal.Row, "");
                        base.CALLAZA_p_SboApplication.SendKeys("{TAB}");
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Mode "P" line fill. The document type picks the line table (18 PCH1, 20 PDN1, 23 QUT1),
        /// and the picked DocEntry, price list and percentage decimals go into the template. Empty
        /// currencies get the local currency. All rows are bound, then LineId is rewritten as 1..n.
        /// No lines gives a message.
        /// </summary>
        private void CALLAZA_m_SetMatrixFromP()
        {
            bool bFormFrozen = false;
            try
            {
                string sTable = "";
                switch (callaza_i_htHeadItems["CALLAZA_CTD"].ToString())
                {
                    case "18":
                        sTable = "PCH1";
                        break;

                    case "20":
                        sTable = "PDN1";
                        break;

                    case "23":
                        sTable = "QUT1";
                        break;
                }
                string sSelect = callaza_i_sSelectLinesAddFromP.Replace("callaza_parameter1", sTable);
                sSelect = sSelect.Replace("callaza_parameter2", callaza_i_htHeadItems["CALLAZA_ECDE"].ToString());
                sSelect = sSelect.Replace("callaza_parameter3", callaza_i_htHeadItems["CALLAZA_CCEN"].ToString());
                sSelect = sSelect.Replace("callaza_parameter8", callaza_i_sPercentDec);
                System.Data.DataTable oDataTableLines = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(sSelect);
                if (oDataTableLines.Rows.Count > 0)
                {
                    foreach (DataRow oRow in oDataTableLines.Rows)
                    {
                        if (oRow["U_WELRILIO_AM"].ToString() == "")
                        {
                            oRow["U_WELRILIO_AM"] = CALLAZA_p_AddOn.CALLAZA_p_LocalCurrency;
                        }
                    }
                    base.CALLAZA_p_SboForm.Freeze(true);
                    bFormFrozen = true;
                    CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixDataSources(base.CALLAZA_p_SboForm, callaza_i_sboMatrix, callaza_i_sboDBDataSourcePREC1, "#", oDataTableLines);
                    // Renumbering walks every record: set the offset, pull the matrix line, write
                    // LineId = index + 1, push it back. Example: three rows get 1, 2, 3, and the
                    // maximum becomes 3 for later rows.
                    for (int iIndex = 0; iIndex < callaza_i_sboDBDataSourcePREC1.Size; iIndex++)
                    {
                        callaza_i_sboDBDataSourcePREC1.Offset = iIndex;
                        callaza_i_sboMatrix.GetLineData(iIndex + 1);
                        callaza_i_sboDBDataSourcePREC1.SetValue("LineId", iIndex, (iIndex + 1).ToString());
                        callaza_i_sboMatrix.SetLineData(iIndex + 1);
                    }
                    callaza_i_iMatrixMaxId = callaza_i_sboMatrix.RowCount;
                }
                else
                {
                    callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_SetMatrixFromP_01");
                    CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                }
            }
            catch (Exception ex)
            {
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");
            }
            finally
            {
                if (bFormFrozen)
                {
                    base.CALLAZA_p_SboForm.Freeze(false);
                }
            }
        }

        /// <summary>
        /// Mode "D" line fill, using the same steps as the "P" fill but with the price list, the
        /// cached SQL dates, and both decimal counts as template parameters.
        /// </summary>
        private void CALLAZA_m_SetMatrixFromD()
        {
            bool bFormFrozen = false;
            try
            {
                string sSelect = callaza_i_sSelectLinesAddFromD.Replace("callaza_parameter3", callaza_i_htHeadItems["CALLAZA_CCEN"].ToString());
                sSelect = sSelect.Replace("callaza_parameter4", callaza_i_htHeadItems["CALLAZA_EDOD"].ToString());
                sSelect = sSelect.Replace("callaza_parameter5", callaza_i_htHeadItems["CALLAZA_EDDO"].ToString());
                sSelect = sSelect.Replace("callaza_parameter8", callaza_i_sPercentDec);
                sSelect = sSelect.Replace("callaza_parameter7", callaza_i_sPriceDec);
                System.Data.DataTable oDataTableLines = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(sSelect);
                if (oDataTableLines.Rows.Count > 0)
                {
                    foreach (DataRow oRow in oDataTableLines.Rows)
                    {
                        if (oRow["U_WELRILIO_AM"].ToString() == "")
                        {
                            oRow["U_WELRILIO_AM"] = CALLAZA_p_AddOn.CALLAZA_p_LocalCurrency;
                        }
                    }
                    base.CALLAZA_p_SboForm.Freeze(true);
                    bFormFrozen = true;
                    CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixDataSources(base.CALLAZA_p_SboForm, callaza_i_sboMatrix, callaza_i_sboDBDataSourcePREC1, "#", oDataTableLines);
                    for (int iIndex = 0; iIndex < callaza_i_sboDBDataSourcePREC1.Size; iIndex++)
                    {
                        callaza_i_sboDBDataSourcePREC1.Offset = iIndex;
                        callaza_i_sboMatrix.GetLineData(iIndex + 1);
                        callaza_i_sboDBDataSourcePREC1.SetValue("LineId", iIndex, (iIndex + 1).ToString());
                        callaza_i_sboMatrix.SetLineData(iIndex + 1);
                    }
                    callaza_i_iMatrixMaxId = callaza_i_sboMatrix.RowCount;
                }
                else
                {
                    callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_SetMatrixFromD_01");
                    CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                }
            }
            catch (Exception ex)
            {
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");
            }
            finally
            {
                if (bFormFrozen)
                {
                    base.CALLAZA_p_SboForm.Freeze(false);
                }
            }
        }

        /// <summary>
        /// Binds an edit item to a choose-from-list with one condition, creating the list if no
        /// list with that UID exists. bNewCFL is true when it already exists: with a non-null
        /// callaza_a_sboCFL that list is returned unchanged, otherwise its first condition is
        /// overwritten. For co_NOT_NULL the condition value is ignored.
        /// </summary>
        public ChooseFromList CALLAZA_m_SetCFL_ItemX(Form callaza_a_sboForm, string callaza_a_sItemUID, string callaza_a_sCFLUID, string callaza_a_sObjectType,
                                                    string callaza_a_sAlias, BoConditionOperation callaza_a_sboOperation, string callaza_a_sCondVal, ChooseFromList callaza_a_sboCFL)
        {
            ChooseFromList retVal = null;
            ChooseFromListCreationParams doCFLCreationParams = (ChooseFromListCreationParams)CALLAZA_p_AddOn.CALLAZA_p_SboApplication.CreateObject(BoCreatableObjectType.cot_ChooseFromListCreationParams);
            doCFLCreationParams.MultiSelection = false;
            ChooseFromListCollection doCFLCollection = callaza_a_sboForm.ChooseFromLists;

            try
            {
                bool bNewCFL = false;
                if (doCFLCollection.Count > 0)
                {
                    foreach (ChooseFromList doCFL in doCFLCollection)
                    {
                        if (doCFL.UniqueID == callaza_a_sCFLUID)
                        {
                            bNewCFL = true;
                            if (callaza_a_sboCFL != null)
                            {
                                return doCFL;
                            }
                            else
                            {
                                retVal = doCFL;
                            }
                            break;
                        }
                    }
                }

                doCFLCreationParams.ObjectType = callaza_a_sObjectType;
                doCFLCreationParams.UniqueID = callaza_a_sCFLUID;
                if (!bNewCFL)
                {
                    retVal = doCFLCollection.Add(doCFLCreationParams);
                }
                SAPbouiCOM.Conditions oCFLConditions = retVal.GetConditions();
                SAPbouiCOM.Condition oCFLCondition;
                if (!bNewCFL)
                {
                    oCFLCondition = oCFLConditions.Add();
                }
                else
                {
                    oCFLCondition = oCFLConditions.Item(0);
                }
                oCFLCondition.Alias = callaza_a_sAlias;
                if (callaza_a_sboOperation != BoConditionOperation.co_NOT_NULL)
                {
                    oCFLCondition.Operation = callaza_a_sboOperation;
                    oCFLCondition.CondVal = callaza_a_sCondVal;
                }
                else
                {
                    oCFLCondition.Operation = BoConditionOperation.co_NOT_NULL;
                }

                // Conditions are set back on the list and then the edit item is bound to the list
                // and alias. An existing list that was returned early keeps its earlier binding
                // and condition.
                retVal.SetConditions(oCFLConditions);
                EditText oETx = (SAPbouiCOM.EditText)callaza_a_sboForm.Items.Item(callaza_a_sItemUID).Specific;
                oETx.ChooseFromListUID = callaza_a_sCFLUID;
                oETx.ChooseFromListAlias = callaza_a_sAlias;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return retVal;
        }


        #endregion

    }
}

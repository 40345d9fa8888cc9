/*
 * Shows the rows of one price list in a matrix and lets the user change prices there, then writes
 * the changes back to the items. The parent CALLAZA_SAPFORM supplies the list's data source, the
 * filters and a refresh flag through CALLAZA_p_FormParamsCENSPEC. Loading fills the matrix from an
 * SQL template, and each activation refills it when the parent has raised that flag. Every edit,
 * sort, clear and save works on two copies of each row: the matrix line, reached through the user
 * data sources, and the matching row of callaza_i_dtMatrix. These must be kept in step, because
 * searching and recomputing prices read the DataTable. Saving updates each item's price in one
 * company transaction and rolls it back on the first failure.
 */
using System;
using System.Data;
using System.Collections;
using SAPbouiCOM;
using TorneVoCOM;
using Microsoft.VisualBasic;
using CALLAZA.Base;
using CALLAZA.Base.AddOn;
using CALLAZA.Base.Form;

namespace CALLAZA.BANKA
{
    /// <summary>
    /// Frm function LFDCENS
    /// </summary>
    public class CALLAZA_FDCENS : CALLAZA.Base.Form.CALLAZA_Form
    {
        //****************************************
        //--> Private variable
        //****************************************
        private CALLAZA_AddOn callaza_i_clsAddOn;
        /// <summary>
        /// Name passed to CALLAZA_Lang when the save builds its localized error text.
        /// </summary>
        private string callaza_i_sFormName = "CALLAZA_FDCENS";
        /// <summary>
        /// Receives the error text from CALLAZA_m_SplitValues2 when price or search input cannot be
        /// parsed. CALLAZA_m_EditPrice shows it in the status bar.
        /// </summary>
        private string callaza_i_sErrMsg = string.Empty;
        /// <summary>
        /// UID of the single matrix item on the form. Every event handler compares pVal.ItemUID
        /// with it before it does any matrix work.
        /// </summary>
        private const string callaza_i_sMatrix = "CALLAZA_M3";
        /// <summary>
        /// Bound to the matrix item in CALLAZA_m_LoadForm. It is used by reference only after that
        /// call, so any handler that fires before loading finishes would meet null.
        /// </summary>
        private SAPbouiCOM.Matrix callaza_i_sboMatrix;
        /// <summary>
        /// Holds the hidden 1-based index of the row's record in callaza_i_dtMatrix. Every method
        /// that edits a line reads it after GetLineData to find the matching DataTable row.
        /// </summary>
        private SAPbouiCOM.UserDataSource callaza_i_sboUDSCol0;
        /// <summary>
        /// Holds the item code of the line. The save uses it as the key for the item lookup, and
        /// the search uses it to find the matrix row of a DataTable hit.
        /// </summary>
        private SAPbouiCOM.UserDataSource callaza_i_sboUDSCol1;
        /// <summary>
        /// Sort key for Col3, built by CALLAZA_m_Values2ForSort. Col3 itself shows formatted text
        /// that does not sort correctly.
        /// </summary>
        private SAPbouiCOM.UserDataSource callaza_i_sboUDSCol3S;
        /// <summary>
        /// Formatted base price with currency. The save overwrites it only when the edited list is
        /// its own base list.
        /// </summary>
        private SAPbouiCOM.UserDataSource callaza_i_sboUDSCol3;
        /// <summary>
        /// Multiplier read as decimal. It is applied to BasePrice to get the computed price that a
        /// non-manual row should carry.
        /// </summary>
        private SAPbouiCOM.UserDataSource callaza_i_sboUDSCol4;
        /// <summary>
        /// Sort key for Col5, kept in step with Col5 whenever the price changes.
        /// </summary>
        private SAPbouiCOM.UserDataSource callaza_i_sboUDSCol5S;
        /// <summary>
        /// Editable price text that the user types. CALLAZA_m_SplitValues2 parses it into an amount
        /// and a currency on validation and on save.
        /// </summary>
        private SAPbouiCOM.UserDataSource callaza_i_sboUDSCol5;
        /// <summary>
        /// Manual flag, "Y" or "N". "Y" means the price was set by hand and no longer equals the
        /// computed base price times the multiplier.
        /// </summary>
        private SAPbouiCOM.UserDataSource callaza_i_sboUDSCol6;
        /// <summary>
        /// Wrapper from the base form's CALLAZA_p_Matrixes that copies a DataTable into the matrix
        /// in one call.
        /// </summary>
        private CALLAZA.Base.Form.CALLAZA_Matrix callaza_i_clsMatrix;
        /// <summary>
        /// Maps each sortable column UID to its last sort direction. The direction is flipped when
        /// the same header is double-clicked again.
        /// </summary>
        private System.Collections.Hashtable callaza_i_htMtxSort;
        /// <summary>
        /// In-memory copy of the query result. Sorting the matrix does not reorder it, so rows are
        /// always reached through the Col0 index and not through the matrix row number.
        /// </summary>
        private System.Data.DataTable callaza_i_dtMatrix;
        /// <summary>
        /// Column currently sorted. CALLAZA_m_FindRecord searches in this column.
        /// </summary>
        private string callaza_i_sSortedCol = "";
        /// <summary>
        /// Search mode for the sorted column: "A" for text prefix, "N" for numeric, "AN" for the
        /// currency-and-amount sort key.
        /// </summary>
        private string callaza_i_sSortedColType = "";
        /// <summary>
        /// ListNum of the price list being edited. It is both the query parameter and the
        /// price-list number matched on each item during the save.
        /// </summary>
        private string callaza_i_sCennik = "";
        /// <summary>
        /// ListNum of the list this list is based on. When it equals callaza_i_sCennik, the list is
        /// its own base, so there is no multiplier or manual flag to keep.
        /// </summary>
        private string callaza_i_sBaseCennik = "";
        /// <summary>
        /// Form id from the parent. The button "8" handler shows that form, and closing this form
        /// closes it too.
        /// </summary>
        private string callaza_i_sForm608 = "";
        /// <summary>
        /// SQL template read once in the constructor. Each fill makes a fresh copy of it and fills
        /// in the placeholders.
        /// </summary>
        private string callaza_i_sSelectList = "";
        private bool callaza_i_bForm608Refresh;
        /// <summary>
        /// Decimals used for every rounding and formatting of prices, taken from the PriceAccuracy
        /// setting. It stays 0 if loading fails before it is read.
        /// </summary>
        private int callaza_i_iPriceDec = 0;
        /// <summary>
        /// Passed to the formatting of joined price text and to placeholder callaza_parameter3 of
        /// the query.
        /// </summary>
        private bool callaza_i_bDisplayCurrencyontheRight;
        /// <summary>
        /// Parent that hands over parameters. It stays null unless the parent has the exact type
        /// named in the constructor.
        /// </summary>
        private CALLAZA_SAPFORM callaza_i_clsSAPFORM;

        #region [Constructors]
        /// <summary>
        /// Builds the form wrapper on the base class, remembers the add-on and, where possible, the
        /// parent form, then loads the SQL template.
        /// </summary>
        public CALLAZA_FDCENS(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName,
            object callaza_a_ParentObject)
            : base(callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject)
        {
            // Stored before any other step because CALLAZA_p_Bussiness reads the add-on through
            // this field, and the constructor's last line needs it.
            callaza_i_clsAddOn = callaza_a_clsAddOn;
            // The parent is recognized only by its type name. With any other parent,
            // callaza_i_clsSAPFORM stays null, and the handlers that use it fail inside their try
            // blocks.
            if (this.CALLAZA_p_ParentObject != null && this.CALLAZA_p_ParentObject.GetType().FullName ==
                "CALLAZA.BANKA.CALLAZA_SAPFORM")
            {
                callaza_i_clsSAPFORM = (CALLAZA_SAPFORM)this.CALLAZA_p_ParentObject;
            }
            // Takes query number 1 from the form's SQL source file. Running the constructor again
            // would read the file again.
            callaza_i_sSelectList = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(this.CALLAZA_p_SqlSourceFileName, 1);
        }
        #endregion

        #region [Getters,Setters]
        /// <summary>
        /// Add-on this form belongs to, as given to the constructor.
        /// </summary>
        public CALLAZA_AddOn CALLAZA_p_AddOn
        {
            get { return callaza_i_clsAddOn; }
        }
        /// <summary>
        /// Business helper of the add-on, used for queries, formatting and parsing throughout the
        /// form.
        /// </summary>
        public CALLAZA_Bussiness CALLAZA_p_Bussiness
        {
            get { return CALLAZA_p_AddOn.CALLAZA_p_Bussiness; }
        }
        #endregion

        #region [Events]
        /// <summary>
        /// Fills the form before the base load logic runs.
        /// </summary>
        protected override void CALLAZA_m_FormLoadEvent()
        {
            CALLAZA_m_LoadForm();
            base.CALLAZA_m_FormLoadEvent();
        }
        /// <summary>
        /// Refreshes the matrix on activation only when the parent has set Form608Refresh. The flag
        /// is cleared first, so one request causes one refill.
        /// </summary>
        protected override void CALLAZA_m_FORM_ACTIVATE_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                // A missing key, a non-bool value or a null parent throws here. The empty catch
                // then skips the refill, and the base handler still runs.
                if ((bool)callaza_i_clsSAPFORM.CALLAZA_p_FormParamsCENSPEC["Form608Refresh"])
                {
                    callaza_i_clsSAPFORM.CALLAZA_p_FormParamsCENSPEC["Form608Refresh"] = false;
                    CALLAZA_m_FillMatrix();
                }
            }
            catch
            { }
            base.CALLAZA_m_FORM_ACTIVATE_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// Turns off row selection before a click on the matrix is handled. A row highlighted by
        /// the search then does not stay selected once the user clicks into the matrix.
        /// </summary>
        protected override void CALLAZA_m_CLICK_BeforeActionTRUE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                string sItemUID = pVal.ItemUID;

                #region Matrix
                if (sItemUID == callaza_i_sMatrix)
                {
                    callaza_i_sboMatrix.SelectionMode = BoMatrixSelect.ms_None;
                }
                #endregion
            }
            catch
            { }
            base.CALLAZA_m_CLICK_BeforeActionTRUE(ref pVal, out BubbleEvent);
        }
        /// <summary>
        /// Handles clicks on the manual-flag column after the checkbox has toggled. A click on the
        /// header row flips every row at once, and a click on a data row updates only that row.
        /// </summary>
        protected override void CALLAZA_m_CLICK_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                string sItemUID = pVal.ItemUID;

                #region Matrix
                if (sItemUID == callaza_i_sMatrix && pVal.ColUID == "Col6")
                {
                    if (pVal.Row == 0)
                    {
                        CALLAZA_m_Manually();
                    }
                    else
                    {
                        CALLAZA_m_EditMan(ref pVal);
                    }
                }
                #endregion
            }
            catch
            { }
            base.CALLAZA_m_CLICK_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// Runs the search on each key press in CALLAZA_E5 except Enter (13). Because this is after
        /// the action, the edit text already holds the new character.
        /// </summary>
        protected override void CALLAZA_m_KEY_DOWN_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                #region CALLAZA_E5
                if (pVal.ItemUID == "CALLAZA_E5" && pVal.CharPressed != 13)
                {
                    // Errors from the search, such as an empty result list, end up in the empty
                    // catch below, so typing never shows an error.
                    CALLAZA_m_FindRecord(pVal.ItemUID);
                }
                #endregion
            }
            catch
            { }
            base.CALLAZA_m_KEY_DOWN_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// A double-click on the header row (row 0) sorts by the clicked column. Double-clicks on
        /// data rows pass straight to the base handler.
        /// </summary>
        protected override void CALLAZA_m_DOUBLE_CLICK_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            string sItemUID = pVal.ItemUID;

            #region Matrix
            if (sItemUID == callaza_i_sMatrix && pVal.Row == 0)
            {
                CALLAZA_m_SortMatrix(ref pVal);
            }
            #endregion
            base.CALLAZA_m_DOUBLE_CLICK_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// Checks a changed price cell before the value is accepted. A parse failure returns false,
        /// and the value is then rejected without calling the base handler.
        /// </summary>
        protected override void CALLAZA_m_VALIDATE_BeforeActionTRUE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
            try
            {
                string sItemUID = pVal.ItemUID;

                #region Matrix
                // Only real rows whose value changed in the price column Col5 are checked.
                if (sItemUID == callaza_i_sMatrix && pVal.Row > 0 && pVal.ItemChanged && pVal.ColUID == "Col5")
                {
                    BubbleEvent = CALLAZA_m_EditPrice(ref pVal);
                }
                #endregion
            }
            catch
            { }
            if (BubbleEvent)
            {
                base.CALLAZA_m_VALIDATE_BeforeActionTRUE(ref pVal, out BubbleEvent);
            }
        }

        /// <summary>
        /// Intercepts the OK/Update button in update mode so the prices are written before the base
        /// form handles the press.
        /// </summary>
        protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
            try
            {
                string sItemUID = pVal.ItemUID;

                #region 1
                if (sItemUID == "1" && pVal.FormMode == (int)BoFormMode.fm_UPDATE_MODE)
                {
                    // A false result means the save failed and was rolled back. The press is then
                    // cancelled and the form stays in update mode with the edits kept.
                    BubbleEvent = CALLAZA_m_UpdatePriceList();
                }
                #endregion
            }
            catch (Exception)
            {
            }
            if (BubbleEvent)
            {
                base.CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref pVal, out BubbleEvent);
            }
        }

        /// <summary>
        /// Handles the other form buttons after they were pressed.
        /// </summary>
        protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                switch (pVal.ItemUID)
                {
                    #region 8
                    case "8":
                        {
                            // Shows the parent's form with its button "1" disabled and brings it
                            // to the front.
                            SAPbouiCOM.Form frm608 = CALLAZA_p_SboApplication.Forms.Item(callaza_i_sForm608);
                            frm608.Items.Item("1").Enabled = false;
                            frm608.Visible = true;
                            frm608.Select();
                        }
                        break;
                    #endregion

                    #region 9
                    case "9":
                        // Button "9" blanks the price of every row. Nothing is stored until the
                        // user saves.
                        CALLAZA_m_ClearPriceList();
                        break;
                   #endregion

                }
            }
            catch
            { }
            base.CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// Unregisters this form from the parent and closes the companion form. If the parent is
        /// null the empty catch skips both steps.
        /// </summary>
        protected override void CALLAZA_m_FORM_CLOSE_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                // Clearing the registered form id tells CALLAZA_SAPFORM that this window is
                // closed. The filter form is closed with it.
                callaza_i_clsSAPFORM.CALLAZA_p_FormCENSPEC = "";

                SAPbouiCOM.Form frm608 = CALLAZA_p_SboApplication.Forms.Item(callaza_i_sForm608);
                frm608.Close();
            }
            catch
            { }
            base.CALLAZA_m_FORM_CLOSE_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        #endregion

        #region [Methods]

        #region CALLAZA_m_LoadForm
        /// <summary>
        /// Reads the list data and the settings, sets up columns and data sources, then fills the
        /// matrix. Any exception stops the rest of the setup and is shown in a message box.
        /// </summary>
        private void CALLAZA_m_LoadForm()
        {
            try
            {
                // The form registers its UniqueID with CALLAZA_SAPFORM, which hands over the
                // price-list source, the filter form id and the filters through
                // CALLAZA_p_FormParamsCENSPEC.
                callaza_i_clsSAPFORM.CALLAZA_p_FormCENSPEC = CALLAZA_p_SboForm.UniqueID;

                #region Inicializacia premennych
                // Row 0 of the parent's OPLN data source holds the current list. Its name becomes
                // the form title, and its number and base number decide the query and the visible
                // columns.
                DBDataSource oPLN = (DBDataSource)callaza_i_clsSAPFORM.CALLAZA_p_FormParamsCENSPEC["DBDataSourceOPLN"];
                callaza_i_sForm608 = callaza_i_clsSAPFORM.CALLAZA_p_FormParamsCENSPEC["Form608"].ToString();
                callaza_i_bForm608Refresh = (bool)callaza_i_clsSAPFORM.CALLAZA_p_FormParamsCENSPEC["Form608Refresh"];

                CALLAZA_p_SboForm.Title = oPLN.GetValue("ListName", 0);
                callaza_i_sCennik = oPLN.GetValue("ListNum", 0);
                callaza_i_sBaseCennik = oPLN.GetValue("BASE_NUM", 0);
                string sParVal = "";
                // The same sParVal variable is reused for the second setting, so each value must
                // be parsed before the next call overwrites it.
                CALLAZA_p_Bussiness.CALLAZA_m_GetAdminInfo("PriceAccuracy", ref sParVal);
                callaza_i_iPriceDec = CALLAZA_m_ParseInt(sParVal);
                CALLAZA_p_Bussiness.CALLAZA_m_GetAdminInfo("DisplayCurrencyontheRight", ref sParVal);
                // Boolean.Parse accepts only "True" or "False" without regard to case. Any other
                // stored text throws, and loading stops before the matrix is filled.
                callaza_i_bDisplayCurrencyontheRight = Boolean.Parse(sParVal);

                callaza_i_sboMatrix = (SAPbouiCOM.Matrix)CALLAZA_p_SboForm.Items.Item(callaza_i_sMatrix).Specific;
                callaza_i_clsMatrix = (CALLAZA.Base.Form.CALLAZA_Matrix)CALLAZA_p_Matrixes[callaza_i_sMatrix];
                // Compare with base price list
                if (callaza_i_sBaseCennik == callaza_i_sCennik)
                {
                    ((SAPbouiCOM.Column)callaza_i_sboMatrix.Columns.Item("Col4")).Visible = false;
                    ((SAPbouiCOM.Column)callaza_i_sboMatrix.Columns.Item("Col6")).Visible = false;
                }
                // Column widths are fitted after hiding columns, so the hidden ones take no space.
                callaza_i_sboMatrix.AutoResizeColumns();
                // Each user data source is bound to one matrix column. GetLineData and SetLineData
                // move a whole line between them and the matrix.
                callaza_i_sboUDSCol0 = CALLAZA_p_SboForm.DataSources.UserDataSources.Item("#");
                callaza_i_sboUDSCol1 = CALLAZA_p_SboForm.DataSources.UserDataSources.Item("S_Col1");
                callaza_i_sboUDSCol3S = CALLAZA_p_SboForm.DataSources.UserDataSources.Item("S_Col3S");
                callaza_i_sboUDSCol3 = CALLAZA_p_SboForm.DataSources.UserDataSources.Item("S_Col3");
                callaza_i_sboUDSCol4 = CALLAZA_p_SboForm.DataSources.UserDataSources.Item("S_Col4");
                callaza_i_sboUDSCol5S = CALLAZA_p_SboForm.DataSources.UserDataSources.Item("S_Col5S");
                callaza_i_sboUDSCol5 = CALLAZA_p_SboForm.DataSources.UserDataSources.Item("S_Col5");
                callaza_i_sboUDSCol6 = CALLAZA_p_SboForm.DataSources.UserDataSources.Item("S_Col6");
                // Header sorting exists only with this add-on feature on. The columns marked here
                // are exactly the ones CALLAZA_m_FillMatrix puts into the sort table.
                if (CALLAZA_p_AddOn.CALLAZA_p_Functionality88)
                {
                    ((SAPbouiCOM.Column)callaza_i_sboMatrix.Columns.Item("Col1")).TitleObject.Sortable = true;
                    ((SAPbouiCOM.Column)callaza_i_sboMatrix.Columns.Item("Col2")).TitleObject.Sortable = true;
                    ((SAPbouiCOM.Column)callaza_i_sboMatrix.Columns.Item("Col2_1")).TitleObject.Sortable = true;
                    ((SAPbouiCOM.Column)callaza_i_sboMatrix.Columns.Item("Col3S")).TitleObject.Sortable = true;
                    ((SAPbouiCOM.Column)callaza_i_sboMatrix.Columns.Item("Col3")).TitleObject.Sortable = true;
                    ((SAPbouiCOM.Column)callaza_i_sboMatrix.Columns.Item("Col4")).TitleObject.Sortable = true;
                    ((SAPbouiCOM.Column)callaza_i_sboMatrix.Columns.Item("Col5S")).TitleObject.Sortable = true;
                    ((SAPbouiCOM.Column)callaza_i_sboMatrix.Columns.Item("Col5")).TitleObject.Sortable = true;
                }

                // Created here and filled in CALLAZA_m_FillMatrix. Sorting before this point would
                // fail on a null table.
                callaza_i_htMtxSort = new Hashtable();

                #endregion

                #region Nacitanie hodnot do maticovych premennych a naplnenie matice
                CALLAZA_m_FillMatrix();
                #endregion
            }
            catch (Exception err)
            {
                this.callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(err.Message, 1, "OK", "", "");
            }
        }

        #endregion

        #region CALLAZA_m_FillMatrix

        /// <summary>
        /// Reloads the matrix from the database with the current filters. It resets the sort state
        /// to match the SQL order and leaves the form in OK mode.
        /// </summary>
        private void CALLAZA_m_FillMatrix()
        {
            // The form is frozen while the matrix is rebuilt. The finally block unfreezes it even
            // when the query fails.
            CALLAZA_p_SboForm.Freeze(true);
            try
            {
                callaza_i_sboMatrix.Clear();

                // Each placeholder is replaced with plain text. For example, with ListNum 2 and
                // base 1, parameter1 becomes 2 and parameter2 becomes 1.
                string sQueryMRead = callaza_i_sSelectList.Replace("callaza_parameter1", callaza_i_sCennik);
                sQueryMRead = sQueryMRead.Replace("callaza_parameter2", callaza_i_sBaseCennik);
                if (callaza_i_bDisplayCurrencyontheRight)
                {
                    sQueryMRead = sQueryMRead.Replace("callaza_parameter3", "1");
                }
                else
                {
                    sQueryMRead = sQueryMRead.Replace("callaza_parameter3", "0");
                }
                sQueryMRead = sQueryMRead.Replace("callaza_parameter4", callaza_i_iPriceDec.ToString());
                sQueryMRead = sQueryMRead.Replace("callaza_parameter5", CALLAZA_p_AddOn.CALLAZA_p_DecimalSeparator);
                // CardCode1
                if (callaza_i_clsSAPFORM.CALLAZA_p_FormParamsCENSPEC["CardCode1"].ToString() != "")
                {
                    // Each non-empty filter adds an AND clause, so the template must end inside a
                    // WHERE clause. Single quotes in the value are doubled so the value stays one
                    // string literal.
                    sQueryMRead = sQueryMRead + " AND T0.\"CardCode\">=N'" +
                        callaza_i_clsSAPFORM.CALLAZA_p_FormParamsCENSPEC["CardCode1"].ToString().Replace("'", "''") + "'";
                }
                // CardCode2
                if (callaza_i_clsSAPFORM.CALLAZA_p_FormParamsCENSPEC["CardCode2"].ToString() != "")
                {
                    sQueryMRead = sQueryMRead + " AND T0.\"CardCode\"<=N'" +
                        callaza_i_clsSAPFORM.CALLAZA_p_FormParamsCENSPEC["CardCode2"].ToString().Replace("'", "''") + "'";
                }
                // ItemCode1
                if (callaza_i_clsSAPFORM.CALLAZA_p_FormParamsCENSPEC["ItemCode1"].ToString() != "")
                {
                    sQueryMRead = sQueryMRead + " AND T0.\"ItemCode\">=N'" +
                        callaza_i_clsSAPFORM.CALLAZA_p_FormParamsCENSPEC["ItemCode1"].ToString().Replace("'", "''") + "'";
                }
                // ItemCode2
                if (callaza_i_clsSAPFORM.CALLAZA_p_FormParamsCENSPEC["ItemCode2"].ToString() != "")
                {
                    sQueryMRead = sQueryMRead + " AND T0.\"ItemCode\"<=N'" +
                        callaza_i_clsSAPFORM.CALLAZA_p_FormParamsCENSPEC["ItemCode2"].ToString().Replace("'", "''") + "'";
                }
                int iItmsGrpCod;
                // The group filter is added only when the value parses as an integer. An empty or
                // non-numeric value means no group filter.
                if (int.TryParse(callaza_i_clsSAPFORM.CALLAZA_p_FormParamsCENSPEC["ItmsGrpCod"].ToString(), out iItmsGrpCod))
                {
                    sQueryMRead = sQueryMRead + " AND T0.\"ItmsGrpCod\"=" +
                        iItmsGrpCod.ToString();
                }
                // Rows come back ordered by foreign name. This matches callaza_i_sSortedCol being
                // reset to Col2_1 ascending below.
                sQueryMRead += " ORDER BY T0.FrgnName COLLATE Slovak_CI_AS";

                // Every sortable column restarts as ascending. Col2_1 is marked as the sorted
                // column below, so a first double-click on it sorts descending.
                callaza_i_htMtxSort.Clear();
                if (CALLAZA_p_AddOn.CALLAZA_p_Functionality88)
                {
                    foreach (SAPbouiCOM.Column oCOL in callaza_i_sboMatrix.Columns)
                    {
                        if (((SAPbouiCOM.Column)callaza_i_sboMatrix.Columns.Item(oCOL.UniqueID)).TitleObject.Sortable)
                        {
                            callaza_i_htMtxSort.Add(oCOL.UniqueID, SAPbouiCOM.BoGridSortType.gst_Ascending);
                        }
                    }
                }
                callaza_i_sSortedCol = "Col2_1";
                callaza_i_sSortedColType = "A";
                // The DataTable replaces the previous one. Any unsaved edits are lost because the
                // matrix is rebuilt from it.
                callaza_i_dtMatrix = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(sQueryMRead);
                callaza_i_clsMatrix.CALLAZA_m_SetMatrixFromDataTable(callaza_i_dtMatrix, true);
                // The freshly loaded data matches the database, so the form starts in OK mode.
                // Later edits switch it to update mode.
                CALLAZA_p_SboForm.Mode = BoFormMode.fm_OK_MODE;
            }
            catch (Exception err)
            {
                // On failure the matrix stays cleared, and callaza_i_dtMatrix may still hold the
                // rows of the previous fill.
                this.CALLAZA_p_SboApplication.MessageBox(err.Message, 1, "", "", "");
                return;
            }
            finally
            {
                CALLAZA_p_SboForm.Freeze(false);
                CALLAZA_p_SboForm.Update();
            }
        }

        #endregion

        #region CALLAZA_m_SortMatrix

        /// <summary>
        /// Sorts the matrix by a header column and records the new direction and search mode. It
        /// returns false only when an exception occurs.
        /// </summary>
        private bool CALLAZA_m_SortMatrix(ref SAPbouiCOM.ItemEvent pVal)
        {
            bool BubbleEvent = true;
            try
            {
                // Only columns registered in callaza_i_htMtxSort can be sorted. That happens only
                // when CALLAZA_p_Functionality88 is on.
                if (callaza_i_htMtxSort.ContainsKey(pVal.ColUID))
                {
                    // The search text and row selection are cleared first, because they refer to
                    // the old row order and the search mode is about to change.
                    CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(CALLAZA_p_SboForm, "CALLAZA_E5", "");
                    callaza_i_sboMatrix.ClearSelections();
                    BoGridSortType boSortType;
                    // The same column again flips its stored direction. A different column always
                    // starts descending. For example, starting on Col2_1, a double-click on Col1
                    // gives descending, and a second one gives ascending.
                    if (pVal.ColUID == callaza_i_sSortedCol)
                    {
                        boSortType = (BoGridSortType)callaza_i_htMtxSort[pVal.ColUID];
                        if (boSortType == BoGridSortType.gst_Descending)
                        {
                            boSortType = BoGridSortType.gst_Ascending;
                        }
                        else
                        {
                            boSortType = BoGridSortType.gst_Descending;
                        }
                    }
                    else
                    {
                        boSortType = BoGridSortType.gst_Descending;
                    }
                    switch (pVal.ColUID)
                    {
                        // Col3 and Col5 display formatted text, so the sort uses their hidden S
                        // columns, which hold the key from CALLAZA_m_Values2ForSort.
                        case "Col3":
                        // Col3 and Col5 are sorted through their hidden S columns. The direction
                        // is still stored under Col3 or Col5, the UID that was clicked.
                        case "Col5":
                            ((SAPbouiCOM.Column)callaza_i_sboMatrix.Columns.Item(pVal.ColUID + "S")).TitleObject.Sort(boSortType);
                            break;

                        default:
                            ((SAPbouiCOM.Column)callaza_i_sboMatrix.Columns.Item(pVal.ColUID)).TitleObject.Sort(boSortType);
                            break;
                    }
                    // The direction and the column are stored only after the sort call, so a
                    // failed sort leaves the previous state in place.
                    callaza_i_htMtxSort[pVal.ColUID] = boSortType;
                    callaza_i_sSortedCol = pVal.ColUID;
                    // The column type tells CALLAZA_m_FindRecord how to search. "AN" searches by
                    // the currency-and-amount key, "N" numerically, and "A" by text prefix.
                    switch (pVal.ColUID)
                    {
                        case "Col3":
                        case "Col5":
                            callaza_i_sSortedColType = "AN";
                            break;

                        case "Col4":
                            callaza_i_sSortedColType = "N";
                            break;

                        default:
                            callaza_i_sSortedColType = "A";
                            break;
                    }
                }
            }
            catch (Exception err)
            {
                BubbleEvent = false;
                CALLAZA_p_SboApplication.MessageBox(err.Message, 1, "", "", "");
            }
            return BubbleEvent;
        }

        #endregion

        #region CALLAZA_m_Manually
        /// <summary>
        /// Header click on the manual column. If no row is checked, every row is marked manual.
        /// Otherwise every row is unchecked, and rows that were manual get their computed price
        /// back.
        /// </summary>
        private void CALLAZA_m_Manually()
        {
            CALLAZA_p_SboForm.Freeze(true);
            try
            {
                // An empty matrix does nothing, and the form mode is not changed.
                if (callaza_i_sboMatrix.RowCount > 0)
                {
                    bool bAll = true;
                    int iRow;
                    decimal dPrice, dPriceExRt;
                    string sCurrency;
                    // First pass: bAll stays true only if no checkbox cell reads FALSE-negated,
                    // meaning every row is unchecked. The decision is made before any row changes.
                    for (int i = 1; i <= callaza_i_sboMatrix.RowCount; i++)
                    {
                        bAll &= (CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_i_sboMatrix,
                            "Col6", i).ToUpper() == "FALSE");
                    }
                    // Second pass: each line is loaded into the data sources, changed there and in
                    // callaza_i_dtMatrix, then written back with SetLineData.
                    for (int i = 1; i <= callaza_i_sboMatrix.RowCount; i++)
                    {
                        callaza_i_sboMatrix.GetLineData(i);
                        // Col0 holds a 1-based index into callaza_i_dtMatrix. After sorting, the
                        // matrix row number and the DataTable row differ, so every DataTable
                        // access goes through this value.
                        iRow = CALLAZA_m_ParseInt(callaza_i_sboUDSCol0.ValueEx);
                        // A row still marked manual gets the computed price again. For example,
                        // BasePrice 10.00 with multiplier 1.2 at 2 decimals gives 12.00 in the
                        // base currency.
                        if (callaza_i_sboUDSCol6.ValueEx == "Y")
                        {
                            dPriceExRt = CALLAZA_m_ParseDecimal(callaza_i_sboUDSCol4.ValueEx);
                            dPrice = decimal.Round(CALLAZA_m_ParseDecimal(callaza_i_dtMatrix.Rows[iRow - 1]["BasePrice"].ToString()) * dPriceExRt
                                , callaza_i_iPriceDec);
                            sCurrency = callaza_i_dtMatrix.Rows[iRow - 1]["BaseCur"].ToString();
                            callaza_i_sboUDSCol5.ValueEx = CALLAZA_p_Bussiness.CALLAZA_m_JoinValues2(dPrice, sCurrency,
                                callaza_i_iPriceDec, callaza_i_bDisplayCurrencyontheRight);
                            callaza_i_sboUDSCol5S.ValueEx = CALLAZA_m_Values2ForSort(dPrice, sCurrency);
                            callaza_i_dtMatrix.Rows[iRow - 1]["Price"] = dPrice;
                            callaza_i_dtMatrix.Rows[iRow - 1]["Cur"] = sCurrency;
                            callaza_i_dtMatrix.Rows[iRow - 1]["Col5"] = callaza_i_sboUDSCol5.ValueEx;
                            callaza_i_dtMatrix.Rows[iRow - 1]["Col5S"] = callaza_i_sboUDSCol5S.ValueEx;
                        }
                        // Every row gets the same flag: "Y" when none was checked before, "N"
                        // otherwise.
                        callaza_i_sboUDSCol6.ValueEx = (bAll ? "Y" : "N");
                        callaza_i_dtMatrix.Rows[iRow - 1]["Col6"] = callaza_i_sboUDSCol6.ValueEx;
                        callaza_i_sboMatrix.SetLineData(i);
                    }
                    // Clicking the search field moves focus away from the matrix. The form is then
                    // put in update mode so the save path in the item-pressed handler runs.
                    CALLAZA_p_SboForm.Items.Item("CALLAZA_E5").Click();
                    CALLAZA_p_SboForm.Mode = SAPbouiCOM.BoFormMode.fm_UPDATE_MODE;
                }
            }
            catch (Exception err)
            {
                this.CALLAZA_p_SboApplication.MessageBox(err.Message, 1, "", "", "");
                return;
            }
            finally
            {
                CALLAZA_p_SboForm.Freeze(false);
                CALLAZA_p_SboForm.Update();
            }
        }

        #endregion

        #region CALLAZA_m_EditPrice
        /// <summary>
        /// Validates and applies a typed price in Col5. It writes the formatted text and sort key
        /// to the line and to the DataTable, and sets the manual flag by comparing with the
        /// computed price.
        /// </summary>
        private bool CALLAZA_m_EditPrice(ref SAPbouiCOM.ItemEvent pVal)
        {
            bool BubbleEvent = true;
            try
            {
                int iRow = pVal.Row;
                callaza_i_sboMatrix.GetLineData(iRow);

                // Input is upper-cased before parsing, so currency codes typed in lower case are
                // accepted.
                string sValue = callaza_i_sboUDSCol5.ValueEx.ToUpper();

                // The computed price (BasePrice times the multiplier, rounded) is prepared before
                // parsing, for the manual-flag comparison further down.
                int iDtRow = CALLAZA_m_ParseInt(callaza_i_sboUDSCol0.ValueEx);
                decimal dPriceExRt = CALLAZA_m_ParseDecimal(callaza_i_sboUDSCol4.ValueEx);
                decimal dPrice = decimal.Round(CALLAZA_m_ParseDecimal(callaza_i_dtMatrix.Rows[iDtRow - 1]["BasePrice"].ToString()) * dPriceExRt
                    , callaza_i_iPriceDec);
                string sCurrency = callaza_i_dtMatrix.Rows[iDtRow - 1]["BaseCur"].ToString();

                decimal priceVal;
                string currency;
                // A false result leaves the line untouched and is returned to the validate
                // handler, which then rejects the entry.
                BubbleEvent = CALLAZA_p_Bussiness.CALLAZA_m_SplitValues2(sValue, out priceVal,
                    out currency, out callaza_i_sErrMsg);
                if (BubbleEvent)
                {
                    // The cell is rewritten in canonical format, so different ways of typing the
                    // same price show the same text.
                    callaza_i_sboUDSCol5.ValueEx = CALLAZA_p_Bussiness.CALLAZA_m_JoinValues2(priceVal, currency,
                        callaza_i_iPriceDec, callaza_i_bDisplayCurrencyontheRight);
                    callaza_i_sboUDSCol5S.ValueEx = CALLAZA_m_Values2ForSort(priceVal, currency);

                    callaza_i_dtMatrix.Rows[iDtRow - 1]["Price"] = priceVal;
                    callaza_i_dtMatrix.Rows[iDtRow - 1]["Cur"] = currency;
                    callaza_i_dtMatrix.Rows[iDtRow - 1]["Col5"] = callaza_i_sboUDSCol5.ValueEx;
                    callaza_i_dtMatrix.Rows[iDtRow - 1]["Col5S"] = callaza_i_sboUDSCol5S.ValueEx;

                    // The flag is kept only when there is a separate base list. Prices are
                    // compared as formatted strings at the list's precision, so differences
                    // smaller than the rounding step do not count as manual.
                    if (callaza_i_sBaseCennik != callaza_i_sCennik)
                    {
                        if (CALLAZA_p_Bussiness.CALLAZA_m_TransformNumberToString(dPrice, callaza_i_iPriceDec) !=
                                CALLAZA_p_Bussiness.CALLAZA_m_TransformNumberToString(priceVal, callaza_i_iPriceDec)
                                || sCurrency != currency)
                        {
                            callaza_i_sboUDSCol6.ValueEx = "Y";
                        }
                        else
                        {
                            callaza_i_sboUDSCol6.ValueEx = "N";
                        }
                        callaza_i_dtMatrix.Rows[iDtRow - 1]["Col6"] = callaza_i_sboUDSCol6.ValueEx;
                    }
                    // Writing the line back puts the canonical text and the new flag into the
                    // matrix.
                    callaza_i_sboMatrix.SetLineData(iRow);
                }
                else
                {
                    CALLAZA_p_SboApplication.SetStatusBarMessage(callaza_i_sErrMsg, BoMessageTime.bmt_Short, true);
                }
            }
            catch (Exception err)
            {
                BubbleEvent = false;
                CALLAZA_p_SboApplication.MessageBox(err.Message, 1, "", "", "");
            }
            return BubbleEvent;
        }

        #endregion

        #region CALLAZA_m_EditMan
        /// <summary>
        /// Runs after a data-row checkbox toggles. Unchecking restores the computed price, checking
        /// keeps the current price. Either way the new flag is copied into the DataTable.
        /// </summary>
        private void CALLAZA_m_EditMan(ref SAPbouiCOM.ItemEvent pVal)
        {
            try
            {
                int iRow = pVal.Row;
                callaza_i_sboMatrix.GetLineData(iRow);
                int iDtRow = CALLAZA_m_ParseInt(callaza_i_sboUDSCol0.ValueEx);
                // "N" here is the state after the toggle, so the row has just become non-manual.
                if (callaza_i_sboUDSCol6.ValueEx == "N")
                {
                    decimal dPriceExRt = CALLAZA_m_ParseDecimal(callaza_i_sboUDSCol4.ValueEx);
                    decimal dPrice = decimal.Round(CALLAZA_m_ParseDecimal(callaza_i_dtMatrix.Rows[iDtRow - 1]["BasePrice"].ToString()) * dPriceExRt
                        , callaza_i_iPriceDec);
                    string sCurrency = callaza_i_dtMatrix.Rows[iDtRow - 1]["BaseCur"].ToString();
                    callaza_i_sboUDSCol5.ValueEx = CALLAZA_p_Bussiness.CALLAZA_m_JoinValues2(dPrice, sCurrency,
                        callaza_i_iPriceDec, callaza_i_bDisplayCurrencyontheRight);
                    callaza_i_sboUDSCol5S.ValueEx = CALLAZA_m_Values2ForSort(dPrice, sCurrency);
                    callaza_i_dtMatrix.Rows[iDtRow - 1]["Price"] = dPrice;
                    callaza_i_dtMatrix.Rows[iDtRow - 1]["Cur"] = sCurrency;
                    callaza_i_dtMatrix.Rows[iDtRow - 1]["Col5"] = callaza_i_sboUDSCol5.ValueEx;
                    callaza_i_dtMatrix.Rows[iDtRow - 1]["Col5S"] = callaza_i_sboUDSCol5S.ValueEx;
                }
                // The DataTable copy of the flag is updated in both cases so later searches and
                // recomputations see the same value.
                callaza_i_dtMatrix.Rows[iDtRow - 1]["Col6"] = callaza_i_sboUDSCol6.ValueEx;
                callaza_i_sboMatrix.SetLineData(iRow);
            }
            catch (Exception err)
            {
                CALLAZA_p_SboApplication.MessageBox(err.Message, 1, "", "", "");
            }
        }

        #endregion

        #region CALLAZA_m_ClearPriceList
        /// <summary>
        /// Blanks the price of every row in the matrix and the DataTable and switches the form to
        /// update mode. The change reaches the items only when the user saves.
        /// </summary>
        private void CALLAZA_m_ClearPriceList()
        {
            CALLAZA_p_SboForm.Freeze(true);
            try
            {
                if (callaza_i_sboMatrix.RowCount > 0)
                {
                    int iRow;

                    for (int i = 1; i <= callaza_i_sboMatrix.RowCount; i++)
                    {
                        callaza_i_sboMatrix.GetLineData(i);
                        iRow = CALLAZA_m_ParseInt(callaza_i_sboUDSCol0.ValueEx);
                        callaza_i_sboUDSCol5.ValueEx = "";
                        // A zero amount with empty currency is used as the sort key, so cleared
                        // rows group together under an empty currency prefix.
                        callaza_i_sboUDSCol5S.ValueEx = CALLAZA_m_Values2ForSort(0, "");

                        callaza_i_dtMatrix.Rows[iRow - 1]["Price"] = 0m;
                        callaza_i_dtMatrix.Rows[iRow - 1]["Cur"] = "";
                        callaza_i_dtMatrix.Rows[iRow - 1]["Col5"] = callaza_i_sboUDSCol5.ValueEx;
                        callaza_i_dtMatrix.Rows[iRow - 1]["Col5S"] = callaza_i_sboUDSCol5S.ValueEx;

                        // With a separate base list, a row whose base price is not empty becomes
                        // manual, because an empty price now differs from the computed one. Rows
                        // with no base price stay non-manual.
                        if (callaza_i_sBaseCennik != callaza_i_sCennik)
                        {
                            if (callaza_i_sboUDSCol3.ValueEx != "")
                            {
                                callaza_i_sboUDSCol6.ValueEx = "Y";
                            }
                            else
                            {
                                callaza_i_sboUDSCol6.ValueEx = "N";
                            }
                            callaza_i_dtMatrix.Rows[iRow - 1]["Col6"] = callaza_i_sboUDSCol6.ValueEx;
                        }
                        callaza_i_sboMatrix.SetLineData(i);
                    }
                    CALLAZA_p_SboForm.Items.Item("CALLAZA_E5").Click();
                    CALLAZA_p_SboForm.Mode = SAPbouiCOM.BoFormMode.fm_UPDATE_MODE;
                }
            }
            catch (Exception err)
            {
                this.CALLAZA_p_SboApplication.MessageBox(err.Message, 1, "", "", "");
                return;
            }
            finally
            {
                CALLAZA_p_SboForm.Freeze(false);
                CALLAZA_p_SboForm.Update();
            }
        }

        #endregion

        #region CALLAZA_m_UpdatePriceList
        /// <summary>
        /// Writes each row's Col5 price into the matching price list of the item, all inside one
        /// company transaction. It returns false and rolls back on the first row that fails.
        /// </summary>
        private bool CALLAZA_m_UpdatePriceList()
        {
            bool BubbleEvent = true;
            CALLAZA_p_SboForm.Freeze(true);
            try
            {
                // With no rows nothing is written, and true is returned so the press continues.
                if (callaza_i_sboMatrix.RowCount > 0)
                {
                    // Search text and selection are cleared because the loop rewrites lines and
                    // the old selection no longer fits.
                    CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(CALLAZA_p_SboForm, "CALLAZA_E5", "");
                    callaza_i_sboMatrix.ClearSelections();

                    bool bDone = true;
                    string sMsgErr = "";
                    decimal dPrice = 0, dTempPrice, dPriceExRt;
                    string sCurrency, sTempCurrency;
                    int iRow, iRetCode;

                    // One item object is reused for every row, and GetByKey reloads it for each
                    // item code.
                    TorneVoCOM.Items boOITM = (TorneVoCOM.Items)CALLAZA_p_SboCompany.GetBusinessObject(BoObjectTypes.oItems);
                    TorneVoCOM.Items_Prices boITM1 = null;
                    // From here every Update joins one transaction. Each exit path below ends it,
                    // with a commit only when all rows succeed.
                    CALLAZA_p_SboCompany.StartTransaction();

                    for (int i = 1; i <= callaza_i_sboMatrix.RowCount; i++)
                    {
                        callaza_i_sboMatrix.GetLineData(i);
                        // If a row's price text cannot be parsed, the loop stops, bDone becomes
                        // false, and the parse message in sMsgErr is shown after the rollback.
                        if (CALLAZA_p_Bussiness.CALLAZA_m_SplitValues2(callaza_i_sboUDSCol5.ValueEx, out dPrice,
                            out sTempCurrency, out sMsgErr))
                        {
                            if (boOITM.GetByKey(callaza_i_sboUDSCol1.ValueEx))
                            {
                                boITM1 = boOITM.PriceList;
                                // The item's price lines are scanned for the one whose list number
                                // matches callaza_i_sCennik. If none matches, nothing is changed,
                                // but Update is still called.
                                for (int j = 0; j < boITM1.Count; j++)
                                {
                                    boITM1.SetCurrentLine(j);
                                    if (boITM1.PriceList.ToString() == callaza_i_sCennik)
                                    {
                                        boITM1.Price = (double)dPrice;
                                        // An empty currency is written as null rather than an
                                        // empty string.
                                        boITM1.Currency = sTempCurrency == "" ? null : sTempCurrency;
                                        break;
                                    }
                                }
                                // A non-zero return code stops the loop. GetLastError replaces the
                                // code and fills the message shown to the user.
                                iRetCode = boOITM.Update();
                                if (iRetCode != 0)
                                {
                                    bDone = false;
                                    CALLAZA_p_SboCompany.GetLastError(out iRetCode, out sMsgErr);
                                    break;
                                }
                                iRow = CALLAZA_m_ParseInt(callaza_i_sboUDSCol0.ValueEx);
                                dPriceExRt = CALLAZA_m_ParseDecimal(callaza_i_sboUDSCol4.ValueEx);
                                dTempPrice = decimal.Round(CALLAZA_m_ParseDecimal(callaza_i_dtMatrix.Rows[iRow - 1]["BasePrice"].ToString()) * dPriceExRt
                                    , callaza_i_iPriceDec);
                                sCurrency = callaza_i_dtMatrix.Rows[iRow - 1]["BaseCur"].ToString();
                                // After a successful update, a separate base list means the manual
                                // flag is recomputed against the computed price. When the list is
                                // its own base, the new price also becomes the shown base price in
                                // Col3.
                                if (callaza_i_sBaseCennik != callaza_i_sCennik)
                                {
                                    if (CALLAZA_p_Bussiness.CALLAZA_m_TransformNumberToString(dTempPrice, callaza_i_iPriceDec) !=
                                        CALLAZA_p_Bussiness.CALLAZA_m_TransformNumberToString(dPrice, callaza_i_iPriceDec)
                                        || sCurrency != sTempCurrency)
                                    {
                                        callaza_i_sboUDSCol6.ValueEx = "Y";
                                    }
                                    else
                                    {
                                        callaza_i_sboUDSCol6.ValueEx = "N";
                                    }
                                    callaza_i_dtMatrix.Rows[iRow - 1]["Col6"] = callaza_i_sboUDSCol6.ValueEx;
                                }
                                else
                                {
                                    callaza_i_sboUDSCol3.ValueEx = callaza_i_sboUDSCol5.ValueEx;
                                    callaza_i_sboUDSCol3S.ValueEx = CALLAZA_m_Values2ForSort(dPrice, sTempCurrency);
                                    callaza_i_dtMatrix.Rows[iRow - 1]["BasePrice"] = dPrice;
                                    callaza_i_dtMatrix.Rows[iRow - 1]["BaseCur"] = sTempCurrency;
                                    callaza_i_dtMatrix.Rows[iRow - 1]["Col3"] = callaza_i_sboUDSCol3.ValueEx;
                                    callaza_i_dtMatrix.Rows[iRow - 1]["Col3S"] = callaza_i_sboUDSCol3S.ValueEx;
                                }
                                callaza_i_sboMatrix.SetLineData(i);
                            }
                            else
                            {
                                bDone = false;
                                // An item code that is not found stops the save with a localized
                                // message followed by that code on a new line.
                                sMsgErr = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode,
                                    callaza_i_sFormName, "CALLAZA_m_UpdatePriceList_01") + "\r\n" + callaza_i_sboUDSCol1.ValueEx;
                                break;
                            }
                        }
                        else
                        {
                            bDone = false;
                            break;
                        }
                    }
                    // All lines already written back to the matrix keep their new values even
                    // after a rollback. Only the database changes are undone.
                    if (bDone)
                    {
                        // InTransaction is checked before ending the transaction, so ending it is
                        // skipped when no transaction is open.
                        if (CALLAZA_p_SboCompany.InTransaction)
                        {
                            CALLAZA_p_SboCompany.EndTransaction(BoWfTransOpt.wf_Commit);
                        }
                    }
                    else
                    {
                        BubbleEvent = false;
                        if (CALLAZA_p_SboCompany.InTransaction)
                        {
                            CALLAZA_p_SboCompany.EndTransaction(BoWfTransOpt.wf_RollBack);
                        }
                        if (sMsgErr != "")
                        {
                            CALLAZA_p_SboApplication.SetStatusBarMessage(sMsgErr, BoMessageTime.bmt_Short, true);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Any exception also rolls back an open transaction before the message is shown,
                // and the press is cancelled.
                BubbleEvent = false;
                if (CALLAZA_p_SboCompany.InTransaction)
                {
                    CALLAZA_p_SboCompany.EndTransaction(BoWfTransOpt.wf_RollBack);
                }
                CALLAZA_p_SboApplication.MessageBox(err.Message, 1, "", "", "");
            }
            finally
            {
                CALLAZA_p_SboForm.Freeze(false);
                CALLAZA_p_SboForm.Update();
            }
            return BubbleEvent;
        }

        #endregion

        /// <summary>
        /// Selects the first matrix row matching the search text for the sorted column.
        /// </summary>
        /// <param name="callaza_a_sItem">Item 'Search'</param>
        public void CALLAZA_m_FindRecord(string callaza_a_sItem)
        {
            // The search text is upper-cased first, so text searches and parsed currency codes
            // match the upper-case form.
            try
            {
                string sValue = CALLAZA_p_Items[callaza_a_sItem].CALLAZA_p_SboEditText.String.ToUpper();
                string sWhere = "";
                string sOrderBy = "";
                //
                DataRow[] dtRows;

                switch (callaza_i_sSortedColType)
                {
                    // A price search is turned into a sort key when it parses. The row with the
                    // largest key not above it is then chosen. For example, searching EUR 15 among
                    // EUR 10, 12 and 20 selects EUR 12.
                    case "AN":
                        decimal priceVal;
                        string currency;
                        if (CALLAZA_p_Bussiness.CALLAZA_m_SplitValues2(sValue, out priceVal, out currency,
                            out callaza_i_sErrMsg))
                        {
                            sValue = CALLAZA_m_Values2ForSort(priceVal, currency);
                        }
                        sWhere = callaza_i_sSortedCol + "S <= '" + sValue.Replace("'", "''") + "'";
                        sOrderBy = callaza_i_sSortedCol + "S DESC";
                        break;

                    // A numeric search on Col4 picks the largest value not above the input. For
                    // example, 1.5 among 1.2, 1.4 and 1.6 selects the row holding 1.4.
                    case "N":
                        sWhere = callaza_i_sSortedCol + " <= " + CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSapToSql(sValue);
                        sOrderBy = callaza_i_sSortedCol + " DESC";
                        break;

                    case "A":
                        // A text search matches values that start with the input, and ascending
                        // order picks the first one alphabetically.
                        sWhere = callaza_i_sSortedCol + " LIKE '" + sValue.Replace("'", "''") + "%'";
                        sOrderBy = callaza_i_sSortedCol + " ASC";
                        break;

                    default:
                        break;
                }

                // If callaza_i_sSortedColType is unrecognized, sWhere and sOrderBy stay empty and
                // Select returns every row, so the first DataTable row is selected.
                dtRows = callaza_i_dtMatrix.Select(sWhere, sOrderBy);
                if (dtRows.Length > 0)
                {
                    callaza_i_sboMatrix.SelectionMode = BoMatrixSelect.ms_Single;
                    // The DataTable hit is mapped back to a matrix row through its item code in
                    // Col1. With several matching rows, the first index returned is selected.
                    ArrayList aKeys = CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixRowsIndexes(CALLAZA_p_SboForm, callaza_i_sboMatrix,
                        "Col1", dtRows[0]["Col1"].ToString());
                    callaza_i_sboMatrix.SelectRow((int)aKeys[0], true, false);
                }
            }
            catch (Exception er)
            {
                // Exceptions go up to the caller. The key-down handler discards them with its
                // empty catch.
                throw er;
            }
        }

        /// <summary>
        /// Builds a string key that sorts like the value: currency code first, then the amount at 6
        /// decimals, left-padded with zeros to 16 characters so string comparison orders amounts of
        /// equal length numerically.
        /// </summary>
        public string CALLAZA_m_Values2ForSort(decimal callaza_a_dNumber, string callaza_a_sCurrency)
        {
            string val = "";
            try
            {
                // Padding keeps keys of one currency the same length, so longer amounts never sort
                // before shorter ones. Amounts longer than 16 characters are not cut.
                val = callaza_a_sCurrency +
                    CALLAZA_p_Bussiness.CALLAZA_m_TransformNumberToString(callaza_a_dNumber, 6, true).PadLeft(16, '0');
            }
            catch (Exception er)
            {
                throw er;
            }
            // The key is the currency code followed by the amount at 6 decimals, left-padded with
            // zeros to 16 characters, so ordinal string order groups rows by currency and then by
            // amount. For example 12.5 in EUR would be EUR followed by "12.500000" padded to
            // "0000000012.500000"; the exact digits depend on CALLAZA_m_TransformNumberToString.
            return val;
        }
        #endregion
    }
}

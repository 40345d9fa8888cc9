/*
 * Runs a search form for a CALLAZA_FDFAKT caller and hands the chosen key back to that caller's
 * form. The caller's parameter hashtable is taken in the constructor and drives the rest of the
 * flow. The load handler reads the parent form, the key item, the item to click and the optional
 * field labels from it. The search button fills its SELECT template with up to four filter values
 * and loads the result into the matrix. The matrix columns are built from the first result that
 * has rows. A double-click writes the row's first column into the parent and clicks the parent's
 * item, and closing the form resets the caller's search flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CALLAZA.Base;
using CALLAZA.Base.Form;

namespace CALLAZA.BANKA
{
    public class CALLAZA_FINDR : CALLAZA_Form
    {
        private CALLAZA_AddOn callaza_i_clsAddOn;
        /// <summary>
        /// Form name used as the key when localized messages are looked up for this form.
        /// </summary>
        private string callaza_i_sFormName = "CALLAZA_FINDR";
        private string callaza_i_sErrMsg = string.Empty;

        /// <summary>
        /// Wrapper of the form's first matrix and its SAP matrix. Both are set in
        /// CALLAZA_m_LoadForm and are used by the search and double-click handlers, so those
        /// handlers depend on the load having run first.
        /// </summary>
        private CALLAZA_Matrix callaza_i_clsMatrix;
        private SAPbouiCOM.Matrix callaza_i_sboMatrix;
        /// <summary>
        /// False until the first search that returns rows has added the matrix columns and their
        /// data sources. Later searches skip the column building and reuse those columns, so the
        /// layout of the first non-empty result is kept for the life of the form.
        /// </summary>
        private bool callaza_i_bMtxOK;
        /// <summary>
        /// Parent form, key item ID and item ID to click, read from the FORM, KEY and CLICK
        /// parameters. The double-click handler uses all three to hand the selection back.
        /// </summary>
        private SAPbouiCOM.Form callaza_i_sboParentForm;
        /// <summary>
        /// Parameter table shared with the caller. The empty instance created here is replaced by
        /// the caller's own table when the caller is CALLAZA_FDFAKT.
        /// </summary>
        private Hashtable callaza_i_htParams = new Hashtable();
        private string callaza_i_sParentKey = "";
        private string callaza_i_sParentClick = "";
        /// <summary>
        /// Set only for a CALLAZA_FDFAKT caller. Its FINDR flags and form UID are updated on load,
        /// on selection and on close.
        /// </summary>
        private CALLAZA_FDFAKT callaza_i_clsFDFAKT;

        public CALLAZA_FINDR(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, object callaza_a_ParentObject) : base(callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject)
        {
            callaza_i_clsAddOn = callaza_a_clsAddOn;

            // Only a CALLAZA_FDFAKT caller supplies parameters here. With any other caller the
            // hashtable stays empty, and loading the form then fails on the missing "FORM", "KEY"
            // and "CLICK" entries.
            if (this.CALLAZA_p_CallerForm != null)
            {
                switch (this.CALLAZA_p_CallerForm.CALLAZA_p_FormName)
                {
                    case "CALLAZA_FDFAKT":
                        callaza_i_clsFDFAKT = (CALLAZA_FDFAKT)this.CALLAZA_p_CallerForm;
                        // The caller's hashtable object itself is kept, not a copy, so entries the
                        // caller adds or changes later are seen by this form.
                        callaza_i_htParams = callaza_i_clsFDFAKT.CALLAZA_p_ParamsFINDR;
                        break;
                }
            }
        }

        public CALLAZA_AddOn CALLAZA_p_AddOn
        {
            get { return callaza_i_clsAddOn; }
        }

        /// <summary>
        /// Business helper of the add-on, used here to run the search query and to write the chosen
        /// key into the parent form.
        /// </summary>
        public CALLAZA_Bussiness CALLAZA_p_Bussiness
        {
            get { return CALLAZA_p_AddOn.CALLAZA_p_Bussiness; }
        }

        /// <summary>
        /// Fills the form from the caller's parameters before the base load handling runs.
        /// </summary>
        protected override void CALLAZA_m_FormLoadEvent()
        {
            this.CALLAZA_m_LoadForm();
            base.CALLAZA_m_FormLoadEvent();
        }

        /// <summary>
        /// Handles a double-click in the result matrix. The first data column of the clicked row is
        /// written into the parent form's key item, and the parent's configured item is clicked so
        /// the parent acts on that key.
        /// </summary>
        protected override void CALLAZA_m_DOUBLE_CLICK_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            string callaza_l_sValue;

            switch (pVal.ItemUID)
            {
                case "CALLAZA_MFIND":
                    // Only rows numbered 1 and up are data rows; a row value of 0 or less is
                    // ignored.
                    if (pVal.Row > 0)
                    {
                        // GetLineData copies the clicked row into the user data sources, so
                        // S_CALLAZA_0 holds the first data column of that row.
                        callaza_i_sboMatrix.GetLineData(pVal.Row);
                        callaza_l_sValue = this.CALLAZA_p_SboForm.DataSources.UserDataSources.Item("S_CALLAZA_0").ValueEx;
                        // A blank first column returns nothing: the parent form and the caller's
                        // flags are left as they are.
                        if (callaza_l_sValue != "")
                        {
                            if (this.CALLAZA_p_CallerForm != null)
                            {
                                switch (this.CALLAZA_p_CallerForm.CALLAZA_p_FormName)
                                {
                                    case "CALLAZA_FDFAKT":
                                        // Selected is set only when the caller had marked this
                                        // search as active, and Activated is cleared in the same
                                        // step.
                                        if (callaza_i_clsFDFAKT.CALLAZA_p_FINDRActivated)
                                        {
                                            callaza_i_clsFDFAKT.CALLAZA_p_FINDRSelected = true;
                                            callaza_i_clsFDFAKT.CALLAZA_p_FINDRActivated = false;
                                        }
                                        break;
                                }
                            }
                            // Order matters here. The parent is brought forward first, then
                            // switched with menu item 1281 if it is not already in find mode, and
                            // only then is the key written, so the click below runs with the key
                            // already in place.
                            callaza_i_sboParentForm.Select();
                            if (callaza_i_sboParentForm.Mode != SAPbouiCOM.BoFormMode.fm_FIND_MODE)
                            {
                                this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.ActivateMenuItem("1281");
                            }
                            this.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(callaza_i_sboParentForm, callaza_i_sParentKey, callaza_l_sValue);
                            // The click on the parent's configured item comes last. This handler
                            // does not close the search form itself.
                            callaza_i_sboParentForm.Items.Item(callaza_i_sParentClick).Click();
                        }
                    }
                    break;
            }
            // The base handler is called for every double-click, whichever item it came from.
            base.CALLAZA_m_DOUBLE_CLICK_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// Runs the search when CALLAZA_BFIND is pressed. The four filter fields are turned into
        /// LIKE patterns and put into the SELECT template. The result is loaded into the matrix,
        /// and the columns are built first if this is the first result with rows.
        /// </summary>
        protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            int callaza_l_lColumnSize;
            bool callaza_l_bRightJustify = false;
            bool callaza_l_bFreeze = false;
            string callaza_l_sValue;
            string callaza_l_sF1;
            string callaza_l_sF2;
            string callaza_l_sF3;
            string callaza_l_sF4;
            string callaza_l_sSql;

            try
            {
                switch (pVal.ItemUID)
                {
                    case "CALLAZA_BFIND":
                        // The form is frozen while the matrix is rebuilt. The flag makes the
                        // finally block unfreeze it only if the freeze actually happened.
                        base.CALLAZA_p_SboForm.Freeze(true);
                        callaza_l_bFreeze = true;
                        // Old results are cleared first, so a search that finds no rows leaves the
                        // matrix empty.
                        callaza_i_clsMatrix.CALLAZA_m_Clear();
                        callaza_l_sF1 = this.CALLAZA_p_SboForm.DataSources.UserDataSources.Item("S_CALLAZA_F1").ValueEx;
                        callaza_l_sF2 = this.CALLAZA_p_SboForm.DataSources.UserDataSources.Item("S_CALLAZA_F2").ValueEx;
                        callaza_l_sF3 = this.CALLAZA_p_SboForm.DataSources.UserDataSources.Item("S_CALLAZA_F3").ValueEx;
                        callaza_l_sF4 = this.CALLAZA_p_SboForm.DataSources.UserDataSources.Item("S_CALLAZA_F4").ValueEx;
                        // The template must contain the placeholders callaza_parameter1 to
                        // callaza_parameter4. A missing "SELECT" key throws a
                        // NullReferenceException, which the catch below shows as a message box.
                        callaza_l_sSql = callaza_i_htParams["SELECT"].ToString();
                        // A leading asterisk becomes the SQL wildcard in each of the four filters.
                        // "*" gives "%" and "*abc" gives "%abc", while an asterisk elsewhere, as
                        // in "ab*", is kept as typed.
                        if (callaza_l_sF1.StartsWith("*"))
                        {
                            if (callaza_l_sF1.Length == 1)
                            {
                                callaza_l_sF1 = "%";
                            }
                            else
                            {
                                callaza_l_sF1 = "%" + callaza_l_sF1.Substring(1);
                            }
                        }
                        if (callaza_l_sF2.StartsWith("*"))
                        {
                            if (callaza_l_sF2.Length == 1)
                            {
                                callaza_l_sF2 = "%";
                            }
                            else
                            {
                                callaza_l_sF2 = "%" + callaza_l_sF2.Substring(1);
                            }
                        }
                        if (callaza_l_sF3.StartsWith("*"))
                        {
                            if (callaza_l_sF3.Length == 1)
                            {
                                callaza_l_sF3 = "%";
                            }
                            else
                            {
                                callaza_l_sF3 = "%" + callaza_l_sF3.Substring(1);
                            }
                        }
                        if (callaza_l_sF4.StartsWith("*"))
                        {
                            if (callaza_l_sF4.Length == 1)
                            {
                                callaza_l_sF4 = "%";
                            }
                            else
                            {
                                callaza_l_sF4 = "%" + callaza_l_sF4.Substring(1);
                            }
                        }
                        // Single quotes in each filter are doubled before substitution, so a'b
                        // becomes a''b. Every occurrence of each placeholder in the template is
                        // replaced, not only the first.
                        callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter1", callaza_l_sF1.Replace("'", "''"));
                        callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter2", callaza_l_sF2.Replace("'", "''"));
                        callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter3", callaza_l_sF3.Replace("'", "''"));
                        callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter4", callaza_l_sF4.Replace("'", "''"));
                        // A null table or a table with no rows goes to the not-found message
                        // below.
                        DataTable callaza_l_dt = this.CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(callaza_l_sSql);
                        if (callaza_l_dt != null && callaza_l_dt.Rows.Count > 0)
                        {
                            if (!callaza_i_bMtxOK)
                            {
                                string callaza_l_sCol;
                                string callaza_l_sUDS;
                                string callaza_l_sColumnTitle = "";
                                int callaza_l_i = -1;
                                CALLAZA_ColumnsMtx callaza_l_clsColumnsMtx = callaza_i_clsMatrix.CALLAZA_p_ColumnsMtx;
                                CALLAZA_ColumnMtx callaza_l_clsColumnMtx;
                                SAPbouiCOM.Columns callaza_l_sboColumns = callaza_i_sboMatrix.Columns;
                                string[] callaza_l_sColumnTitles = null;
                                string[] callaza_l_sColumnTypes = null;
                                SAPbouiCOM.UserDataSource callaza_l_sboUDS;
                                SAPbouiCOM.BoDataType callaza_l_sboDataType;

                                // Columns are handled in result order. ColumnTitle* and ColumnType
                                // columns carry settings, and every other column becomes a matrix
                                // column. Titles and types are read only when their column is
                                // reached, so they must come before the data columns; data columns
                                // reached earlier fall back to short text.
                                foreach (DataColumn callaza_l_dc in callaza_l_dt.Columns)
                                {
                                    callaza_l_sCol = callaza_l_dc.ColumnName;
                                    if (callaza_l_sCol.StartsWith("ColumnTitle"))
                                    {
                                        // Of the ColumnTitle columns, only the one whose name ends
                                        // with the add-on's message language is used; the others
                                        // are skipped.
                                        if (callaza_l_sCol.EndsWith(CALLAZA_p_AddOn.CALLAZA_p_MessagesLng))
                                        {
                                            // Titles and types are both taken from the first row
                                            // as semicolon-separated lists, indexed by data column
                                            // position.
                                            callaza_l_sColumnTitles = callaza_l_dt.Rows[0][callaza_l_dc].ToString().Split(';');
                                        }
                                    }
                                    else if (callaza_l_sCol == "ColumnType")
                                    {
                                        callaza_l_sColumnTypes = callaza_l_dt.Rows[0][callaza_l_dc].ToString().Split(';');
                                    }
                                    else
                                    {
                                        // The index counts data columns only. With result columns
                                        // ColumnTitleEN, ColumnType, DocNum and CardName, DocNum
                                        // gets index 0 and data source S_CALLAZA_0, and CardName
                                        // gets index 1. Each takes the type and title entries at
                                        // its own index.
                                        callaza_l_i++;
                                        callaza_l_sUDS = "S_CALLAZA_" + callaza_l_i.ToString();
                                        // A missing type list, or one with too few entries, gives
                                        // that column short text of size 100, left-justified.
                                        if (callaza_l_sColumnTypes != null && callaza_l_sColumnTypes.Length >= callaza_l_i + 1)
                                        {
                                            callaza_l_sValue = callaza_l_sColumnTypes[callaza_l_i].Trim();
                                            // The type name sets the SAP data type, the data
                                            // source size and the alignment. Price, quantity, sum,
                                            // measure, percent and rate are right-justified, and
                                            // any unknown name is treated as short text of size
                                            // 100.
                                            switch (callaza_l_sValue)
                                            {
                                                case "dt_DATE":
                                                    callaza_l_sboDataType = SAPbouiCOM.BoDataType.dt_DATE;
                                                    callaza_l_lColumnSize = 20;
                                                    callaza_l_bRightJustify = false;
                                                    break;
                                                case "dt_PRICE":
                                                    callaza_l_sboDataType = SAPbouiCOM.BoDataType.dt_PRICE;
                                                    callaza_l_lColumnSize = 10;
                                                    callaza_l_bRightJustify = true;
                                                    break;
                                                case "dt_QUANTITY":
                                                    callaza_l_sboDataType = SAPbouiCOM.BoDataType.dt_QUANTITY;
                                                    callaza_l_lColumnSize = 10;
                                                    callaza_l_bRightJustify = true;
                                                    break;
                                                case "dt_SUM":
                                                    callaza_l_sboDataType = SAPbouiCOM.BoDataType.dt_SUM;
                                                    callaza_l_lColumnSize = 10;
                                                    callaza_l_bRightJustify = true;
                                                    break;
                                                case "dt_MEASURE":
                                                    callaza_l_sboDataType = SAPbouiCOM.BoDataType.dt_MEASURE;
                                                    callaza_l_lColumnSize = 10;
                                                    callaza_l_bRightJustify = true;
                                                    break;
                                                case "dt_PERCENT":
                                                    callaza_l_sboDataType = SAPbouiCOM.BoDataType.dt_PERCENT;
                                                    callaza_l_lColumnSize = 10;
                                                    callaza_l_bRightJustify = true;
                                                    break;
                                                case "dt_RATE":
                                                    callaza_l_sboDataType = SAPbouiCOM.BoDataType.dt_RATE;
                                                    callaza_l_lColumnSize = 10;
                                                    callaza_l_bRightJustify = true;
                                                    break;
                                                case "dt_SHORT_NUMBER":
                                                    callaza_l_sboDataType = SAPbouiCOM.BoDataType.dt_SHORT_NUMBER;
                                                    callaza_l_lColumnSize = 6;
                                                    callaza_l_bRightJustify = false;
                                                    break;
                                                case "dt_LONG_NUMBER":
                                                    callaza_l_sboDataType = SAPbouiCOM.BoDataType.dt_LONG_NUMBER;
                                                    callaza_l_lColumnSize = 100;
                                                    callaza_l_bRightJustify = false;
                                                    break;
                                                case "dt_LONG_TEXT":
                                                    callaza_l_sboDataType = SAPbouiCOM.BoDataType.dt_LONG_TEXT;
                                                    callaza_l_lColumnSize = 254;
                                                    callaza_l_bRightJustify = false;
                                                    break;
                                                default:
                                                    callaza_l_sboDataType = SAPbouiCOM.BoDataType.dt_SHORT_TEXT;
                                                    callaza_l_lColumnSize = 100;
                                                    callaza_l_bRightJustify = false;
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            callaza_l_sboDataType = SAPbouiCOM.BoDataType.dt_SHORT_TEXT;
                                            callaza_l_lColumnSize = 100;
                                            callaza_l_bRightJustify = false;
                                        }
                                        // A blank title entry falls back to the result column's
                                        // name as the caption.
                                        if (callaza_l_sColumnTitles != null && callaza_l_sColumnTitles.Length >= callaza_l_i + 1)
                                        {
                                            if (callaza_l_sColumnTitles[callaza_l_i].Trim() != "")
                                            {
                                                callaza_l_sColumnTitle = callaza_l_sColumnTitles[callaza_l_i].Trim();
                                            }
                                            else
                                            {
                                                callaza_l_sColumnTitle = callaza_l_sCol;
                                            }
                                        }

                                        // The data source ID S_CALLAZA_<n> must match the name the
                                        // double-click handler reads. Data source 0 is the key
                                        // that is returned.
                                        callaza_l_sboUDS = this.CALLAZA_p_SboForm.DataSources.UserDataSources.Add(callaza_l_sUDS, callaza_l_sboDataType, callaza_l_lColumnSize);

                                        // The matrix column takes the result column's name as its
                                        // UID and is bound to the user data source just added, so
                                        // the row values for that column are held in that data
                                        // source.
                                        callaza_l_sboColumns.Add(callaza_l_sCol, SAPbouiCOM.BoFormItemTypes.it_EDIT);
                                        SAPbouiCOM.Column callaza_l_sboColumn = callaza_l_sboColumns.Item(callaza_l_sCol);
                                        callaza_l_sboColumn.DataBind.SetBound(true, "", callaza_l_sUDS);
                                        callaza_l_sboColumn.TitleObject.Caption = callaza_l_sColumnTitle;
                                        callaza_l_sboColumn.RightJustified = callaza_l_bRightJustify;

                                        // The wrapper's column list gets the SAP column and its
                                        // data source, in the same order as the data columns of
                                        // the result.
                                        callaza_l_clsColumnMtx = new CALLAZA_ColumnMtx(callaza_l_sCol, callaza_l_clsColumnsMtx);
                                        callaza_l_clsColumnMtx.CALLAZA_p_SboColumn = callaza_l_sboColumns.Item(callaza_l_sCol);
                                        callaza_l_clsColumnMtx.CALLAZA_p_SboUserDataSource = callaza_l_sboUDS;
                                        callaza_l_clsColumnsMtx.CALLAZA_m_Add(callaza_l_clsColumnMtx);
                                    }
                                }
                                callaza_i_bMtxOK = true;
                                // The language title and type columns are dropped from the table
                                // before it is copied into the matrix, because no matrix column
                                // was made for them.
                                if (callaza_l_dt.Columns.Contains("ColumnTitleSK"))
                                {
                                    callaza_l_dt.Columns.Remove("ColumnTitleSK");
                                }
                                if (callaza_l_dt.Columns.Contains("ColumnTitleCZ"))
                                {
                                    callaza_l_dt.Columns.Remove("ColumnTitleCZ");
                                }
                                if (callaza_l_dt.Columns.Contains("ColumnTitleEN"))
                                {
                                    callaza_l_dt.Columns.Remove("ColumnTitleEN");
                                }
                                if (callaza_l_dt.Columns.Contains("ColumnTypeSK"))
                                {
                                    callaza_l_dt.Columns.Remove("ColumnTypeSK");
                                }
                                if (callaza_l_dt.Columns.Contains("ColumnTypeCZ"))
                                {
                                    callaza_l_dt.Columns.Remove("ColumnTypeCZ");
                                }
                                if (callaza_l_dt.Columns.Contains("ColumnTypeEN"))
                                {
                                    callaza_l_dt.Columns.Remove("ColumnTypeEN");
                                }
                            }
                            // The table is loaded only after the columns exist, and the column
                            // widths are then fitted to the loaded content.
                            callaza_i_clsMatrix.CALLAZA_m_SetMatrixFromDataTable(callaza_l_dt, true);
                            callaza_i_sboMatrix.AutoResizeColumns();
                        }
                        else
                        {
                            // Not-found message: the %par1% placeholder in the localized text is
                            // filled with the parent form's title and shown in the status bar.
                            callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE_01");
                            callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", callaza_i_sboParentForm.Title);
                            this.CALLAZA_p_SboApplication.SetStatusBarMessage(callaza_i_sErrMsg, SAPbouiCOM.BoMessageTime.bmt_Medium, true);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(ex.Message);
            }
            finally
            {
                if (callaza_l_bFreeze)
                {
                    base.CALLAZA_p_SboForm.Freeze(false);
                }
            }
            // The base handler runs for every pressed item, after any search has finished and the
            // form has been unfrozen.
            base.CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// On close, the caller's search state is reset to not initialized, canceled, inactive and
        /// without a form UID. Clearing CALLAZA_p_CallerForm afterwards keeps this form's later
        /// handlers from reaching the caller again.
        /// </summary>
        protected override void CALLAZA_m_FORM_CLOSE_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            if (this.CALLAZA_p_CallerForm != null)
            {
                switch (this.CALLAZA_p_CallerForm.CALLAZA_p_FormName)
                {
                    case "CALLAZA_FDFAKT":
                        callaza_i_clsFDFAKT.CALLAZA_p_FINDRInit = false;
                        callaza_i_clsFDFAKT.CALLAZA_p_FINDRCanceled = true;
                        callaza_i_clsFDFAKT.CALLAZA_p_FINDRActivated = false;
                        callaza_i_clsFDFAKT.CALLAZA_p_FINDRFormUID = "";
                        this.CALLAZA_p_CallerForm = null;
                        break;
                }
            }
            base.CALLAZA_m_FORM_CLOSE_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// Reads the caller's parameters and prepares the form. It has to run before any search or
        /// double-click, because those use the parent form, the key item and the matrix set here.
        /// FORM, KEY and CLICK are required; F1L to F4L are optional.
        /// </summary>
        private void CALLAZA_m_LoadForm()
        {
            try
            {
                base.CALLAZA_m_SwitchToolBarIcons(false, false, false, false, false, false);

                // A missing KEY or CLICK entry makes ToString throw here, and the exception leaves
                // this method.
                callaza_i_sboParentForm = (SAPbouiCOM.Form)callaza_i_htParams["FORM"];
                callaza_i_sParentKey = callaza_i_htParams["KEY"].ToString();
                callaza_i_sParentClick = callaza_i_htParams["CLICK"].ToString();

                SAPbouiCOM.Form callaza_l_sboForm = this.CALLAZA_p_SboForm;
                // The parent's title is appended after a space, so a title of Find with a parent
                // titled Invoice becomes "Find Invoice".
                callaza_l_sboForm.Title = callaza_l_sboForm.Title + " " + callaza_i_sboParentForm.Title;

                if (callaza_i_clsFDFAKT != null)
                {
                    // Only an FDFAKT caller is given this form's unique ID; the close handler
                    // clears it again.
                    callaza_i_clsFDFAKT.CALLAZA_p_FINDRFormUID = this.CALLAZA_p_SboForm.UniqueID;
                }
                // Each filter field is shown only if its label parameter exists. Its label then
                // takes that text and its value starts empty. The search reads all four filter
                // data sources whether or not their fields were shown.
                if (callaza_i_htParams.ContainsKey("F1L"))
                {
                    this.CALLAZA_p_Items["CALLAZA_LF1"].CALLAZA_p_SboStaticText.Caption = callaza_i_htParams["F1L"].ToString();
                    this.CALLAZA_p_Items["CALLAZA_LF1"].CALLAZA_p_SboItem.Visible = true;
                    this.CALLAZA_p_Items["CALLAZA_EF1"].CALLAZA_p_SboItem.Visible = true;
                    this.CALLAZA_p_Items["CALLAZA_EF1"].CALLAZA_p_ValueConverted = "";
                }
                if (callaza_i_htParams.ContainsKey("F2L"))
                {
                    this.CALLAZA_p_Items["CALLAZA_LF2"].CALLAZA_p_SboStaticText.Caption = callaza_i_htParams["F2L"].ToString();
                    this.CALLAZA_p_Items["CALLAZA_LF2"].CALLAZA_p_SboItem.Visible = true;
                    this.CALLAZA_p_Items["CALLAZA_EF2"].CALLAZA_p_SboItem.Visible = true;
                    this.CALLAZA_p_Items["CALLAZA_EF2"].CALLAZA_p_ValueConverted = "";
                }
                if (callaza_i_htParams.ContainsKey("F3L"))
                {
                    this.CALLAZA_p_Items["CALLAZA_LF3"].CALLAZA_p_SboStaticText.Caption = callaza_i_htParams["F3L"].ToString();
                    this.CALLAZA_p_Items["CALLAZA_LF3"].CALLAZA_p_SboItem.Visible = true;
                    this.CALLAZA_p_Items["CALLAZA_EF3"].CALLAZA_p_SboItem.Visible = true;
                    this.CALLAZA_p_Items["CALLAZA_EF3"].CALLAZA_p_ValueConverted = "";
                }
                if (callaza_i_htParams.ContainsKey("F4L"))
                {
                    this.CALLAZA_p_Items["CALLAZA_LF4"].CALLAZA_p_SboStaticText.Caption = callaza_i_htParams["F4L"].ToString();
                    this.CALLAZA_p_Items["CALLAZA_LF4"].CALLAZA_p_SboItem.Visible = true;
                    this.CALLAZA_p_Items["CALLAZA_EF4"].CALLAZA_p_SboItem.Visible = true;
                    this.CALLAZA_p_Items["CALLAZA_EF4"].CALLAZA_p_ValueConverted = "";
                }

                // The first matrix on the form holds the results, and the column flag is reset so
                // that the first search builds the columns.
                callaza_i_clsMatrix = this.CALLAZA_p_Matrixes[0];
                callaza_i_sboMatrix = callaza_i_clsMatrix.CALLAZA_p_SboMatrix;
                callaza_i_bMtxOK = false;

                // Focus goes to the first filter field only when that field was made visible.
                if (callaza_i_htParams.ContainsKey("F1L"))
                {
                    this.CALLAZA_p_Items["CALLAZA_EF1"].CALLAZA_p_SboItem.Click();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}

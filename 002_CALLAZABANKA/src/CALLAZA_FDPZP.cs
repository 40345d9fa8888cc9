/*
 * Lets the user type payment rows by hand into one matrix (partner, bank, account or IBAN, payment
 * symbols, amount, note) and turns them into a bank order. On load, the form reads its settings
 * from the parent CALLAZA_FVPZP form and from SQL templates indexed in the add-on's SQL source
 * file. It derives a format code from the ESTR field and uses that code to decide which columns
 * show and which rules apply. Event overrides add rows as the user fills them, copy partner bank
 * data from a choose-from-list, and keep the ESUM total in step. Pressing item "3" checks the
 * header and every row, inserts the rows under a newly allocated series in one transaction, then
 * asks for confirmation before creating the bank file. After that it prints reports on separate
 * threads and either closes the form or runs the series cleanup statement.
 */
using System;
using System.Data;
using System.Collections;
using TorneVoCOM;
using SAPbouiCOM;

using CALLAZA.Base;
using CALLAZA.Base.Form;
using CALLAZA.Base.StoredProcs;
using ChooseFromList = SAPbouiCOM.ChooseFromList;

namespace CALLAZA.BANKA
{
    public partial class CALLAZA_FDPZP : CALLAZA_Form
    {
        // ------------------------------------------------------------------------------------
        #region Construction

        private CALLAZA_AddOn callaza_i_clsAddOn;

        // ------------------------------------------------------------------------------------

        public CALLAZA_FDPZP(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, object callaza_a_ParentObject)
            : base(callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject)
        {
            // The same add-on object also goes to the base constructor; this copy backs the
            // CALLAZA_p_AddOn and CALLAZA_p_Bussiness properties used throughout the form.
            callaza_i_clsAddOn = callaza_a_clsAddOn;

            // The parent is matched by its exact full type name, and only
            // CALLAZA.BANKA.CALLAZA_FVPZP is recognised. Load, data preparation and the
            // item-pressed handler all read callaza_i_clsFVPZP, so they depend on the form being
            // opened from that parent.
            if (callaza_a_ParentObject != null)
            {
                string callaza_b_sParentClassName = CALLAZA_p_ParentObject.GetType().FullName;
                switch (callaza_b_sParentClassName)
                {
                    //---------------------
                    case "CALLAZA.BANKA.CALLAZA_FVPZP":
                        {
                            callaza_i_clsFVPZP = (CALLAZA_FVPZP)CALLAZA_p_ParentObject;
                        }
                        break;
                }
            }

            // Each SQL template is fetched once per form instance by its index in the SQL source
            // file. The templates contain placeholders such as callaza_parameter1 or
            // callaza_parameter(CardCode), which later methods fill with String.Replace just
            // before running the statement.
            callaza_i_sSelectForm = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 1);
            callaza_i_sSelectValidMe2 = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 2);
            callaza_i_sSelectValidPartner = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 5);
            callaza_i_sSelectDeleteBABO1 = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 9);
            callaza_i_sSelectInsertBABO1 = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 11);
            callaza_i_sSelectCurrType = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 16);
            callaza_i_sSelectVV_Charges = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 91);
            callaza_i_sSelectVV_Charges_Dflt = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 92);
            callaza_i_sSelectVV_BankyT = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 93);
            callaza_i_sSelectVV_Banky = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 94);

        }

        //----------------------------------------------------------------------------------------------

        public CALLAZA_AddOn CALLAZA_p_AddOn
        {
            get { return callaza_i_clsAddOn; }
        }

        //--------------------------------------------------------------------

        public CALLAZA_Bussiness CALLAZA_p_Bussiness
        {
            // Every query, number conversion, matrix cell helper and message box button caption
            // used by this form goes through this business object.
            get { return callaza_i_clsAddOn.CALLAZA_p_Bussiness; }
        }

        //--------------------------------------------------------------------

        public string CALLAZA_p_EndCFLs { set { callaza_i_sEndCFL = value; } }

        // ------------------------------------------------------------------------------------

        #endregion
        #region OVERRIDE SBO Form Methods

        //---------------------------------------------------------------------------------

        protected override void CALLAZA_m_FormLoadEvent()
        {
            // The form-specific setup runs before the base class's own load handling.
            this.CALLAZA_m_LoadForm();

            base.CALLAZA_m_FormLoadEvent();      //potrebné pre doplnkový standard
        }

        //----------------------------------------------------------------------------------------------

        protected override void CALLAZA_m_RIGHT_CLICK_BeforeActionTRUE(ref ContextMenuInfo ContextMenuInfo, out bool BubbleEvent)
        {
            // this event is raised for each matrix on the Form because SBO did not give info about currently active matrix/grid     

            if (CALLAZA_p_SboForm.Mode != BoFormMode.fm_FIND_MODE)
            {
                // Custom context menu entries are offered only for a right click on the row-number
                // column Col0 of the payment matrix, and never while the form is in find mode.
                if (ContextMenuInfo.ColUID == "Col0")
                {
                    string callaza_b_sItemUID = ContextMenuInfo.ItemUID;

                    if (callaza_b_sItemUID == callaza_i_sMatrixFakt)
                    {
                        // CALLAZA_1293 is offered only for a row that exists and already has a
                        // partner name in Col3; the Row <= RowCount test rejects clicks below the
                        // last row.
                        if (callaza_i_sboMatrixFakt.RowCount > 0 && ContextMenuInfo.Row <= callaza_i_sboMatrixFakt.RowCount &&
                            CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_i_sboMatrixFakt, "Col3", ContextMenuInfo.Row) != "")
                        {
                            CALLAZA_m_CreateContextMenu("CALLAZA_1293", callaza_i_sMenuCALLAZA_1293, true);
                        }

                        // CALLAZA_1292 is offered when the matrix is empty or its last row already
                        // has a partner name, so it is not offered while a blank row is still
                        // waiting at the end.
                        if (callaza_i_sboMatrixFakt.RowCount == 0 ||
                            CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_i_sboMatrixFakt, "Col3", callaza_i_sboMatrixFakt.RowCount) != "")
                        {
                            CALLAZA_m_CreateContextMenu("CALLAZA_1292", callaza_i_sMenuCALLAZA_1292, true);
                        }
                    }
                }
            }

            base.CALLAZA_m_RIGHT_CLICK_BeforeActionTRUE(ref ContextMenuInfo, out BubbleEvent);
        }

        //----------------------------------------------------------------------------------------------

        protected override void CALLAZA_m_RIGHT_CLICK_BeforeActionFALSE(ref ContextMenuInfo ContextMenuInfo, out bool BubbleEvent)
        {
            // Both entries are removed after every right click on the matrix, whether or not they
            // were added, so an entry from one click never carries over into the next menu.
            string callaza_b_sItemUID = ContextMenuInfo.ItemUID;
            if (callaza_b_sItemUID == callaza_i_sMatrixFakt)
            {
                CALLAZA_m_RemoveContextMenu("CALLAZA_1292");
                CALLAZA_m_RemoveContextMenu("CALLAZA_1293");
            }

            base.CALLAZA_m_RIGHT_CLICK_BeforeActionFALSE(ref ContextMenuInfo, out BubbleEvent);
        }

        //----------------------------------------------------------------------------------------------

        protected override void CALLAZA_m_RowDelete_BeforeActionTRUE(ref Form callaza_a_sboForm, ref MenuEvent pVal, out bool BubbleEvent)
        {
            // The row-delete menu event applies to the form's current matrix. Only the payment
            // matrix gets the confirmed delete, which works on the row stored by the click handler
            // rather than on the event's own data.
            string callaza_b_sItemUID = callaza_a_sboForm.Settings.MatrixUID;
            if (callaza_b_sItemUID == callaza_i_sMatrixFakt)
            {
                CALLAZA_m_DeleteUserMatrixRow();
            }

            base.CALLAZA_m_RowDelete_BeforeActionTRUE(ref callaza_a_sboForm, ref pVal, out BubbleEvent);
        }

        //----------------------------------------------------------------------------------------------

        protected override void CALLAZA_m_RowAdd_BeforeActionTRUE(ref Form callaza_a_sboForm, ref MenuEvent pVal, out bool BubbleEvent)
        {
            // podmienena akcia vrati true ak je mozne pokracovat v spusteni standardneho SBO RowAdd

            BubbleEvent = true;
            // Only the payment matrix gets the custom add, which appends a blank row and focuses
            // its Col3.
            string callaza_b_sItemUID = callaza_a_sboForm.Settings.MatrixUID;

            if (callaza_b_sItemUID == callaza_i_sMatrixFakt)
            {
                CALLAZA_m_AddEmptyUserMatrixRow();
            }

            // Nothing between the preset and this test changes BubbleEvent, so the base handler is
            // reached on every call.
            if (BubbleEvent)
            {
                base.CALLAZA_m_RowAdd_BeforeActionTRUE(ref callaza_a_sboForm, ref pVal, out BubbleEvent);
            }
        }

        //----------------------------------------------------------------------------------------------

        protected override void CALLAZA_m_FORM_ACTIVATE_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            // The base handler runs first. callaza_i_sEndCFL is set from outside through
            // CALLAZA_p_EndCFLs, and the value "10001" asks for one deferred action on the next
            // activation: append a row and move focus.
            base.CALLAZA_m_FORM_ACTIVATE_BeforeActionFALSE(ref pVal, out BubbleEvent);
            try
            {
                switch (callaza_i_sEndCFL)
                {
                    case "10001":
                        {
                            try
                            {
                                // The last row's Col10 is read before the new row is added,
                                // because afterwards RowCount - 1 points at that same old last
                                // row. Example: with 3 rows whose last Col10 is filled, a 4th row
                                // is added and Col5 of row 3 gets the click; if Col10 was empty,
                                // Col10 of row 3 gets it.
                                string callaza_b_sPrevRowValue = "";
                                if (callaza_i_sboMatrixFakt.RowCount > 0)
                                {
                                    callaza_b_sPrevRowValue = callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col10", callaza_i_sboMatrixFakt.RowCount);
                                }

                                callaza_i_sboMatrixFakt.AutoResizeColumns();
                                callaza_i_clsMatrixFakt.CALLAZA_m_AddRow();

                                if (callaza_b_sPrevRowValue != "")
                                {
                                    callaza_i_sboMatrixFakt.Columns.Item("Col5").Cells.Item(callaza_i_sboMatrixFakt.RowCount - 1).Click();
                                }
                                else
                                {
                                    callaza_i_sboMatrixFakt.Columns.Item("Col10").Cells.Item(callaza_i_sboMatrixFakt.RowCount - 1).Click();
                                }
                            }
                            catch
                            { }
                            // The code is cleared even if the inner block failed, so the action
                            // runs at most once per setting.
                            callaza_i_sEndCFL = "";
                        }
                        break;
                }
            }
            catch
            { }
        }

        //----------------------------------------------------------------------------------------------

        protected override void CALLAZA_m_FORM_RESIZE_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                // Columns are auto-sized before ESUM is placed, because CALLAZA_m_ArrangeESUM
                // positions the total from the column widths; any failure here is ignored.
                callaza_i_sboMatrixFakt.AutoResizeColumns();
                CALLAZA_m_ArrangeESUM();
            }
            catch
            { }
            base.CALLAZA_m_FORM_RESIZE_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        //----------------------------------------------------------------------------------------------

        protected override void CALLAZA_m_CHOOSE_FROM_LIST_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            // subor pomocou ktoreho sa ovlada odchytavanie volania CFL
            // je v styku s SBO Standardom

            IChooseFromListEvent oCFLEvento = ((IChooseFromListEvent)(pVal));
            // The event's ChooseFromListUID tells which list fired. Only CALLAZA_CFL_KOD, the
            // partner list that CALLAZA_m_LoadForm binds to Col2, is handled, and the null test
            // skips events that carry no selection.
            string sCFL_ID = oCFLEvento.ChooseFromListUID;

            ChooseFromList oCFL = CALLAZA_p_SboForm.ChooseFromLists.Item(sCFL_ID);
            SAPbouiCOM.DataTable oDataTable = oCFLEvento.SelectedObjects;
            try
            {
                if (sCFL_ID == "CALLAZA_CFL_KOD" && oDataTable != null)
                {
                    string sCode = oDataTable.GetValue("CardCode", 0).ToString();

                    // if last row make it caller for new CFL connecti                    
                    if (callaza_i_sboMatrixFakt.RowCount == pVal.Row)
                    {
                        // The form makes itself the caller form only when the selection lands in
                        // the last matrix row.
                        CALLAZA_p_CallerForm = this;
                    }
                    try
                    {
                        try
                        {
                            // Only the first selected partner (index 0) is used, even if several
                            // were picked; its name goes to Col3 and its code to Col2.
                            callaza_i_clsMatrixFakt.CALLAZA_m_SetCellValue("Col3", pVal.Row, oDataTable.GetValue("CardName", 0).ToString());
                            callaza_i_clsMatrixFakt.CALLAZA_m_SetCellValue("Col2", pVal.Row, sCode);

                            string sBankCode = oDataTable.GetValue("BankCode", 0).ToString().Trim();
                            string sAccountNumber = oDataTable.GetValue("DflAccount", 0).ToString().Trim();
                            string sCountryCode = oDataTable.GetValue("BankCountr", 0).ToString().Trim();
                            // The bank combo value is the bank code and the bank country joined by
                            // "|". Example: "B1" and "C1" become "B1|C1", which must match a valid
                            // value loaded into Col10 from query 94.
                            sBankCode = sBankCode + "|" + sCountryCode;
                            string sIban = oDataTable.GetValue("DflIBAN", 0).ToString().Trim();
                            // In the Z or G currency modes, the bank and IBAN are copied only when
                            // the partner has a default IBAN. In any other mode, the bank and
                            // domestic account are copied only when a default account exists. In
                            // both cases those cells keep their previous content if the source
                            // value is blank.
                            if (callaza_i_bZahrMet || callaza_i_bVseobMet)
                            {
                                if (sIban != "")
                                {
                                    callaza_i_clsMatrixFakt.CALLAZA_m_SetCellValue("Col10", pVal.Row, sBankCode);
                                    callaza_i_clsMatrixFakt.CALLAZA_m_SetCellValue("Col4_1", pVal.Row, sIban);
                                }
                            }
                            else
                            {
                                if (sAccountNumber != "")
                                {
                                    callaza_i_clsMatrixFakt.CALLAZA_m_SetCellValue("Col10", pVal.Row, sBankCode);
                                    callaza_i_clsMatrixFakt.CALLAZA_m_SetCellValue("Col4", pVal.Row, sAccountNumber);
                                }
                            }
                        }
                        catch
                        { }
                    }
                    finally
                    {
                        // The matrix item is refreshed in finally, so the values written so far
                        // are displayed even when a later GetValue fails inside the swallowed
                        // inner try.
                        CALLAZA_p_SboForm.Items.Item(callaza_i_sMatrixFakt).Update();
                    }
                }
            }
            catch
            { }

            base.CALLAZA_m_CHOOSE_FROM_LIST_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        //----------------------------------------------------------------------------------------------

        protected override void CALLAZA_m_LOST_FOCUS_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                // Only cells of real rows (Row > 0) in the payment matrix are handled. Other
                // items, and header cells with Row 0, pass straight to the base.
                if (pVal.Row > 0 && pVal.ItemUID == callaza_i_sMatrixFakt)
                {
                    switch (pVal.ColUID)
                    {
                        case "Col8":
                            // Leaving the amount column recomputes the sum of all Col8 values. The
                            // decimal's ToString form is converted to SAP display format before it
                            // is written to ESUM.
                            Decimal callaza_b_dTotalSum = CALLAZA_m_GetSelectedInvoicesValue();
                            CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(CALLAZA_p_SboForm, "CALLAZA_ESUM", CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSqlToSap(callaza_b_dTotalSum.ToString()));
                            break;

                        case "Col3":
                            // Leaving a filled Col3 in the last row appends a blank row and clicks
                            // Col10 of the row just left (RowCount - 1 after the add). This keeps
                            // one trailing blank row available for the next entry.
                            if (pVal.Row == callaza_i_sboMatrixFakt.RowCount && callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col3", pVal.Row) != "")
                            {
                                // dynamic row adding
                                callaza_i_sboMatrixFakt.AutoResizeColumns();
                                callaza_i_clsMatrixFakt.CALLAZA_m_AddRow();
                                callaza_i_sboMatrixFakt.Columns.Item("Col10").Cells.Item(callaza_i_sboMatrixFakt.RowCount - 1).Click();

                            }
                            break;
                    }
                }
            }
            catch
            { }
            base.CALLAZA_m_LOST_FOCUS_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        //----------------------------------------------------------------------------------------------

        protected override void CALLAZA_m_CLICK_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                string sItemUID = pVal.ItemUID;
                // The clicked row is remembered only for clicks in Col0.
                // CALLAZA_m_DeleteUserMatrixRow uses that value, so a click in any other column
                // leaves the earlier choice in place.
                if (sItemUID == callaza_i_sMatrixFakt && pVal.Row > 0 && pVal.ColUID == "Col0")
                {
                    callaza_i_iMatrixRowFakt = pVal.Row;
                }
            }
            catch
            { }
            base.CALLAZA_m_CLICK_BeforeActionTRUE(ref pVal, out BubbleEvent);
        }

        //----------------------------------------------------------------------------------------------

        protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                string callaza_b_sUID = pVal.ItemUID;
                switch (callaza_b_sUID)
                {
                    // Item "3" runs the whole order: recalculation, validation, data preparation,
                    // file creation, printing and cleanup.
                    case "3":
                        {
                            // prepocitam
                            Decimal callaza_c_dSum = CALLAZA_m_GetSelectedInvoicesValue();

                            CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(CALLAZA_p_SboForm, "CALLAZA_ESUM", CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSqlToSap(callaza_c_dSum.ToString()));

                            bool bResult = true;
                            // At least one filled row is required. With a blank trailing row,
                            // RowCount must be 2 or more; without one, it must be 1 or more.
                            // Example: a single blank row fails, while two rows with a blank last
                            // row pass. Whether the remaining rows are really filled is left to
                            // the row checks below.
                            bool bLastRowEmpty = true;
                            if (callaza_i_sboMatrixFakt.RowCount != 0)
                            {
                                bLastRowEmpty = CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_i_sboMatrixFakt, "Col3", callaza_i_sboMatrixFakt.RowCount) == "";
                            }

                            if ((bLastRowEmpty && callaza_i_sboMatrixFakt.RowCount < 2)
                                ||
                                (!bLastRowEmpty && callaza_i_sboMatrixFakt.RowCount < 1))
                            {
                                bResult = false;
                                callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_FDPZP", "CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE_02");
                                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);
                            }

                            // The header check runs even after the row-count check has failed, so
                            // the user can see both messages in one press.
                            if (!CALLAZA_m_SpecificValidationM(CALLAZA_p_Items["CALLAZA_EMET"].CALLAZA_p_ValueConverted))
                            {
                                bResult = false;
                            }

                            if (bResult)
                            {
                                // osetrenie a dolnenenie totho posledneho riadku 
                                if (CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_i_sboMatrixFakt, "Col3", callaza_i_sboMatrixFakt.RowCount) == "")
                                {
                                    callaza_i_sboMatrixFakt.DeleteRow(callaza_i_sboMatrixFakt.RowCount);
                                }

                                ArrayList callaza_b_alErrors = new ArrayList();
                                int callaza_b_iInvalidIBAN = 0;
                                // Before each row is checked, an IBAN cell left red by an earlier
                                // attempt is reset to black. After the loop, only rows that fail
                                // now are marked red, because CALLAZA_m_ProcessEnabled sets the
                                // red colour.
                                for (int callaza_b_i = 1; callaza_b_i <= callaza_i_sboMatrixFakt.RowCount; callaza_b_i++)
                                {
                                    if (_bVerifyIBAN)
                                    {
                                        if (callaza_i_sboMatrixFakt.CommonSetting.GetCellFontColor(callaza_b_i, _iColumnIBAN) == _iColorR)
                                        {
                                            // invalid color -> change it
                                            callaza_i_sboMatrixFakt.CommonSetting.SetCellFontColor(callaza_b_i, _iColumnIBAN, _iColorB);
                                        }
                                    }
                                    CALLAZA_m_ProcessEnabled(callaza_b_i, ref callaza_b_alErrors, ref callaza_b_iInvalidIBAN);
                                }
                                // IBAN errors are counted separately and only produce a warning,
                                // leaving bResult true. Other errors are found by subtraction and
                                // block the order. Example: 3 errors of which 1 is an IBAN error
                                // show the warning, then list all 3 and stop; 2 IBAN errors alone
                                // let processing continue.
                                if (callaza_b_alErrors.Count > 0)
                                {
                                    if (callaza_b_iInvalidIBAN > 0)
                                    {
                                        callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_FDPZP", "CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE_04");
                                        // In the warning text, %par1% becomes the verification
                                        // date from the parent form and %par2% becomes a line
                                        // break.
                                        callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", _sDatumIBAN).Replace("%par2%", "\r\n");
                                        CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);
                                    }
                                    if ((callaza_b_alErrors.Count - callaza_b_iInvalidIBAN) > 0)
                                    {
                                        bResult = false;
                                        callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_FDPZP", "CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE_03");
                                        foreach (String sError in callaza_b_alErrors)
                                        {
                                            // Every error string already starts with "\n#" and its
                                            // row number, so appending them gives one line per
                                            // error under the heading message.
                                            callaza_i_sErrMsg = callaza_i_sErrMsg + sError;
                                        }
                                        CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);
                                    }
                                }
                            }

                            if (bResult == true)
                            {
                                // When the demo check fails, its out message is shown in the else
                                // branch below and nothing is written.
                                if (CALLAZA_DEMO.CALLAZA_m_CheckDemo(this, CALLAZA_p_Bussiness, out callaza_i_sErrMsg))
                                {
                                    // The rows are written under a new series first, and the user
                                    // confirms only after that. The answer 1 means the first
                                    // button, the Yes caption.
                                    if (CALLAZA_m_PrepareDataToBank())
                                    {
                                        callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_FDPZP", "CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE_01");
                                        if (CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 2, CALLAZA_p_Bussiness.CALLAZA_p_MessageYes, CALLAZA_p_Bussiness.CALLAZA_p_MessageNo) ==
                                            1)
                                        {
                                            string p_CisloVypisu = "";

                                            // Only for formats C04O and C05O, a number is cut from
                                            // the CALLAZA_EUCET account: the text before "/", then
                                            // the part after the first "-", left-padded with zeros
                                            // to 10. Example: "19-123456/0900" becomes
                                            // "19-123456", then "123456", then "0000123456". A
                                            // value without "/" makes Substring throw, and the
                                            // outer catch shows the exception text.
                                            if (callaza_i_sStrOut == "C04O" || callaza_i_sStrOut == "C05O")
                                            {
                                                p_CisloVypisu = CALLAZA_p_Items["CALLAZA_EUCET"].CALLAZA_p_ValueConverted;
                                                p_CisloVypisu = p_CisloVypisu.Substring(0, p_CisloVypisu.IndexOf("/"));
                                                if (p_CisloVypisu.IndexOf("-") > -1)
                                                {
                                                    p_CisloVypisu = p_CisloVypisu.Substring(p_CisloVypisu.IndexOf("-") + 1);
                                                }
                                                p_CisloVypisu = p_CisloVypisu.PadLeft(10, '0');
                                            }
                                            bool bLocked = false;
                                            // The grouped flag comes from the parent's
                                            // CALLAZA_HGRP parameter. bLocked, returned by the
                                            // business method, later decides between running the
                                            // series cleanup and closing the form.
                                            bResult = CALLAZA_p_Bussiness.CALLAZA_m_CreateFileToBank(callaza_i_sMet, callaza_i_clsFVPZP.CALLAZA_p_FormParams["CALLAZA_HGRP"].ToString() == "Y", "PZP", callaza_i_sStrOut, callaza_i_sSeries, p_CisloVypisu, out bLocked);

                                            // print order if required
                                            if (callaza_i_bPrPap && bResult)
                                            {
                                                CALLAZA_m_TlacPrikaz(callaza_i_sSeries);
                                            }

                                            //--------------------------------------------------

                                            if (callaza_i_clsFVPZP.CALLAZA_p_FormParams["CALLAZA_HGRP"].ToString() == "Y" && callaza_i_bPA && bResult)
                                            {
                                                _sRptExportFile = "";
                                                // With the individual-advice setting, one PDF is
                                                // exported per distinct partner code in the series,
                                                // named "PlatAvizo_<series>_<partner>.pdf" in the
                                                // reports directory. Each print waits for the
                                                // previous print thread to finish before it starts.
                                                if (_bPAS)
                                                {
                                                    #region TAS

                                                    try
                                                    {
                                                        string callaza_b_sSelect = "SELECT DISTINCT \"U_WELRILIO_CardCode\" FROM \"@WELRILIO_BABO1\" WHERE \"U_WELRILIO_Series\"=@Series ORDER BY 1";
                                                        // The series number is placed into the literal query
                                                        // by replacing @Series, so the statement is plain
                                                        // text and not a parameterised command.
                                                        _dtRptExport = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(callaza_b_sSelect.Replace("@Series", callaza_i_sSeries));
                                                        if (_dtRptExport != null && _dtRptExport.Rows.Count > 0)
                                                        {
                                                            callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_FDPZP", "CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE_06");
                                                            CALLAZA_p_AddOn.CALLAZA_p_SboApplication.StatusBar.SetText(callaza_i_sErrMsg, BoMessageTime.bmt_Short, BoStatusBarMessageType.smt_Warning);
                                                            string callaza_b_sFile = "";
                                                            foreach (DataRow dr in _dtRptExport.Rows)
                                                            {
                                                                callaza_b_sFile = CALLAZA_p_AddOn.CALLAZA_p_ReportsDirectoryPath + "PlatAvizo_" + callaza_i_sSeries.ToString() + "_" + dr[0].ToString() + ".pdf";
                                                                CALLAZA_m_TlacPlatAviza(callaza_i_sSeries, dr[0].ToString(), callaza_b_sFile);
                                                            }
                                                            callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_FDPZP", "CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE_05");
                                                            callaza_i_sErrMsg = callaza_i_sErrMsg + CALLAZA_p_AddOn.CALLAZA_p_ReportsDirectoryPath + "PlatAvizo_" + callaza_i_sSeries.ToString() + "_*.pdf";
                                                            // The closing message shows the file name pattern
                                                            // with "*" in place of the partner code, followed by
                                                            // the number of partners in brackets.
                                                            callaza_i_sErrMsg = callaza_i_sErrMsg + " (" + _dtRptExport.Rows.Count.ToString() + ")";
                                                            CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        callaza_i_sErrMsg = ex.Message;
                                                        CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);
                                                    }
                                                    finally
                                                    {
                                                        // The data table is released and the status bar
                                                        // warning cleared even when a print or the query
                                                        // throws.
                                                        CALLAZA_p_Bussiness.CALLAZA_m_ReleaseDataTable(_dtRptExport);
                                                        CALLAZA_p_AddOn.CALLAZA_p_SboApplication.StatusBar.SetText("", BoMessageTime.bmt_Short, BoStatusBarMessageType.smt_None);
                                                    }

                                                    #endregion
                                                }
                                                else
                                                {
                                                    // Without the individual setting, one advice covers
                                                    // the whole series: an empty partner code and no
                                                    // export file name.
                                                    CALLAZA_m_TlacPlatAviza(callaza_i_sSeries, "", "");
                                                }
                                            }
                                            //--------------------------------------------------
                                            if (bLocked == true)
                                            {
                                                if (callaza_i_sSeries != "")
                                                {
                                                    // cleanup BABO tables
                                                    string p_sSql = callaza_i_sSelectDeleteBABO1.Replace("callaza_parameter1", callaza_i_sSeries);
                                                    p_sSql = p_sSql.Replace("callaza_parameter2", "0");
                                                    CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(p_sSql);
                                                }
                                            }
                                            else
                                            {
                                                CALLAZA_p_SboForm.Close();
                                            }
                                        }
                                        else
                                        {
                                            // cancel => delete
                                            if (callaza_i_sSeries != "")
                                            {
                                                // cleanup BABO tables
                                                string p_sSql = callaza_i_sSelectDeleteBABO1.Replace("callaza_parameter1", callaza_i_sSeries);
                                                p_sSql = p_sSql.Replace("callaza_parameter2", "0");
                                                CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(p_sSql);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);
                                }
                            }
                        }
                        break;

                    case "4":
                        {
                            // cancel z toolbaru
                            CALLAZA_p_SboForm.Close();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown by the validation helpers ends up here as a message box,
                // and the base handler still runs afterwards.
                CALLAZA_p_SboApplication.MessageBox(ex.Message);
            }

            base.CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        //----------------------------------------------------------------------------------------------

        #endregion
        #region PRIVATE Methods

        //----------------------------------------------------------------------------------------------

        private void CALLAZA_m_LoadForm()
        {
            try
            {
                // All six toolbar icon flags are switched off for this form.
                CALLAZA_m_SwitchToolBarIcons(false, false, false, false, false, false);

                string callaza_b_sLocalCurrency = CALLAZA_p_AddOn.CALLAZA_p_LocalCurrency;

                // params and provide UDFs for forms

                callaza_i_sMet = callaza_i_clsFVPZP.CALLAZA_p_FormParams["CALLAZA_CMET"].ToString();
                // The due date, order-print flag and advice flag are read from the parent's form
                // parameters; the individual-advice flag comes from the business settings key
                // U_WELRILIO_TAS.
                callaza_i_sDSpl = callaza_i_clsFVPZP.CALLAZA_p_FormParams["CALLAZA_EDSPL"].ToString();
                callaza_i_bPrPap = callaza_i_clsFVPZP.CALLAZA_p_FormParams["CALLAZA_HPRP"].ToString() == "Y";       // Tlac prikazu
                callaza_i_bPA = callaza_i_clsFVPZP.CALLAZA_p_FormParams["CALLAZA_HPA"].ToString() == "Y";       // Avizo
                _bPAS = CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_TAS"].ToString() == "Y";      // Avizo individ.

                // get recordset
                string callaza_b_sSelect = callaza_i_sSelectForm.Replace("callaza_parameter1", callaza_i_sMet);   // parameter 1 = PAyment method
                // The form query is filtered by payment method and currency. Moving to the first
                // record makes CALLAZA_p_Items hold that record's values, and the ESTR item is
                // read right after.
                callaza_b_sSelect = callaza_b_sSelect.Replace("callaza_parameter2", callaza_i_clsFVPZP.CALLAZA_p_FormParams["CALLAZA_CMEN"].ToString());   // parameter 2 = currency
                CALLAZA_p_FormDataSupply.CALLAZA_m_GetDataSupply(callaza_b_sSelect);
                CALLAZA_p_FormDataSupply.CALLAZA_m_MoveFirst();
                callaza_i_sStr = CALLAZA_p_Items["CALLAZA_ESTR"].CALLAZA_p_ValueConverted.ToString();
                // ESTR is split on ';' into a form code and a bank code. Example: "C04;0900" gives
                // FormCodeO "C04", BankCode "0900" and format code "C04O". Fewer than two parts
                // makes split[1] throw, and the catch shows the message. Hashtable.Add also throws
                // on a repeated key, so this method expects one run per form instance.
                String[] split = callaza_i_sStr.Split(new Char[] { ';' });

                callaza_i_htStr.Add("FormCodeO", split[0]);
                callaza_i_htStr.Add("BankCode", split[1]);
                callaza_i_htStr.Add("FormCodeI", "");

                // pouzit takto kvoli nacitavaniu do validValues v matici, inak by sa striedalo I s O
                callaza_i_sStrOut = "";
                callaza_i_sStrOut += callaza_i_htStr["FormCodeO"].ToString();
                callaza_i_sStrOut += "O";   // obalovani moze byt len "O"

                // ---
                callaza_b_sSelect = callaza_i_sSelectCurrType.Replace("callaza_parameter1", callaza_i_sStrOut);
                callaza_b_sSelect = callaza_b_sSelect.Replace("callaza_parameter2", callaza_i_htStr["BankCode"].ToString());
                // The first value of the currency-type query is kept as CurrType. "Z" sets
                // callaza_i_bZahrMet and "G" sets callaza_i_bVseobMet. Any other value, including
                // an empty result, leaves both false and puts the form in domestic-account mode.
                string callaza_b_sCurrType = CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_b_sSelect);
                callaza_i_htStr.Add("CurrType", callaza_b_sCurrType);

                //--------
                callaza_i_bZahrMet = callaza_b_sCurrType == "Z";
                callaza_i_bVseobMet = callaza_b_sCurrType == "G";

                // matrix
                callaza_i_clsMatrixFakt = CALLAZA_p_Matrixes[callaza_i_sMatrixFakt];
                // The matrix wrapper and its SBO matrix come from the base class's collections.
                // Both are kept in fields because nearly every handler uses them.
                callaza_i_sboMatrixFakt = callaza_i_clsMatrixFakt.CALLAZA_p_SboMatrix;
                callaza_i_clsMatrixFakt.CALLAZA_m_Clear();

                // valid values
                callaza_b_sSelect = callaza_i_sSelectVV_Banky;
                // The Col10 bank combo values come from query 94. The choose-from-list handler
                // writes "code|country" strings into this combo.
                CALLAZA_m_SetColumnValidValuesDB(callaza_i_sboMatrixFakt, "Col10", callaza_b_sSelect, false);
                Column boColumn = callaza_i_sboMatrixFakt.Columns.Item("Col9");
                // Col9 is shown and filled with the charge options for the formats in the second
                // list, and hidden for those in the first. A format in neither list keeps the
                // visibility set in the form design.
                switch (callaza_i_sStrOut)
                {
                    case "K01O":
                    case "G01O":
                    case "V01O":
                    case "M01O":
                    case "M03O":
                    case "A01O":
                    case "C01O":
                    case "D01O":
                    case "C04O":
                        boColumn.Visible = false;
                        break;

                    case "G02O":
                    case "G03O":
                    case "V02O":
                    case "M02O":
                    case "M04O":
                    case "C02O":
                    case "D02O":
                    case "C03O":
                    case "S01O":
                    case "C05O":
                    case "S02O":
                    case "G04O":
                    case "C06O":
                    case "C07O":
                    case "S03O":
                        boColumn.Visible = true;
                        callaza_b_sSelect = callaza_i_sSelectVV_Charges.Replace("callaza_parameter", callaza_i_sStrOut);
                        CALLAZA_m_SetColumnValidValuesDB(callaza_i_sboMatrixFakt, "Col9", callaza_b_sSelect, false);
                        callaza_b_sSelect = callaza_i_sSelectVV_Charges_Dflt.Replace("callaza_parameter", callaza_i_sStrOut);
                        break;
                }

                //-------
                callaza_i_sboMatrixFakt.Columns.Item("Col4").Visible = !callaza_i_bZahrMet && !callaza_i_bVseobMet;
                callaza_i_sboMatrixFakt.Columns.Item("Col4_1").Visible = !callaza_i_sboMatrixFakt.Columns.Item("Col4").Visible;

                // length Pozn
                switch (callaza_i_sStrOut)
                {
                    case "K01O":
                    case "G01O":
                    case "G02O":
                    case "G03O":
                    case "V01O":
                    case "V02O":
                    case "M01O":
                    case "M03O":
                    case "M02O":
                    case "M04O":
                    case "A01O":
                    case "C01O":
                    case "C02O":
                    case "D02O":
                    case "C03O":
                    case "S01O":
                    case "C04O":
                    case "C05O":
                    case "S02O":
                    case "G04O":
                    case "C06O":
                    case "C07O":
                    case "S03O":
                        _iPoznMaxLength = 35;
                        break;

                    case "D01O":
                        _iPoznMaxLength = 20;
                        break;

                    default:
                        _iPoznMaxLength = 0;
                        callaza_i_sboMatrixFakt.Columns.Item("Col11").Visible = false;
                        break;
                }


                // Columns are auto-sized after the visibility changes so hidden columns take no
                // space.
                callaza_i_sboMatrixFakt.AutoResizeColumns();

                // create CFL for Partner
                callaza_i_sboCFL_KOD = CALLAZA_m_SetCFL_Column(CALLAZA_p_SboForm, callaza_i_sMatrixFakt, "Col2", "CALLAZA_CFL_KOD",
                                            "2", "CardCode", BoConditionOperation.co_NOT_NULL, "CardCode");

                // add first row 
                callaza_i_clsMatrixFakt.CALLAZA_m_AddRow();
                // The first blank row is focused in Col3, the column whose filling later triggers
                // automatic row adding.
                callaza_i_sboMatrixFakt.Columns.Item("Col3").Cells.Item(1).Click();

                // The context menu captions are read from the message texts, so they follow the
                // add-on's message language.
                callaza_i_sMenuCALLAZA_1292 = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_FDPZP", "CALLAZA_m_LoadForm_01");
                callaza_i_sMenuCALLAZA_1293 = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_FDPZP", "CALLAZA_m_LoadForm_02");

                // IBAN verification
                _sDatumIBAN = callaza_i_clsFVPZP.p_DatumIBAN;
                // IBAN verification is enabled only when the parent supplies a non-empty date and
                // Col4_1 is visible. The loop stores the index at which Columns.Item found Col4_1
                // for the font-colour calls; otherwise _bVerifyIBAN stays false and _iColumnIBAN
                // stays -1.
                if (_sDatumIBAN != "")
                {
                    for (int callaza_b_i = 0; callaza_b_i < callaza_i_sboMatrixFakt.Columns.Count; callaza_b_i++)
                    {
                        if ((callaza_i_sboMatrixFakt.Columns.Item(callaza_b_i)).UniqueID == "Col4_1")
                        {
                            if (!callaza_i_sboMatrixFakt.Columns.Item("Col4_1").Visible)
                            {
                                break;
                            }
                            _iColumnIBAN = callaza_b_i;
                            _bVerifyIBAN = true;
                            break;
                        }
                    }
                }
                //--------------------------------------

                if (!CALLAZA_p_SboForm.Selected)
                {
                    // The form is selected only if it is not already active.
                    CALLAZA_p_SboForm.Select();
                }

                CALLAZA_m_ModeOk();
            }
            catch (Exception ex)
            {
                CALLAZA_p_SboApplication.MessageBox(ex.Message);
            }
        }

        //---------------------------------------------------------------------------------

        private void CALLAZA_m_ArrangeESUM()
        {
            try
            {
                // ESUM takes the width of Col8. Its left edge is the matrix's left plus the widths
                // of the columns shown before Col8, including whichever account column is visible.
                // This assumes Col8 follows those columns and that Col9 and Col11 come after it.
                CALLAZA_p_Items["CALLAZA_ESUM"].CALLAZA_p_SboItem.Width = callaza_i_sboMatrixFakt.Columns.Item("Col8").Width;
                int callaza_b_iPosX = callaza_i_clsMatrixFakt.CALLAZA_p_SboItem.Left
                                + callaza_i_sboMatrixFakt.Columns.Item("Col0").Width
                                + callaza_i_sboMatrixFakt.Columns.Item("Col1").Width
                                + callaza_i_sboMatrixFakt.Columns.Item("Col2").Width
                                + callaza_i_sboMatrixFakt.Columns.Item("Col3").Width
                                + callaza_i_sboMatrixFakt.Columns.Item("Col10").Width
                                + callaza_i_sboMatrixFakt.Columns.Item((callaza_i_bZahrMet || callaza_i_bVseobMet ? "Col4_1" : "Col4")).Width
                                + callaza_i_sboMatrixFakt.Columns.Item("Col5").Width
                                + callaza_i_sboMatrixFakt.Columns.Item("Col6").Width
                                + callaza_i_sboMatrixFakt.Columns.Item("Col7").Width;

                // ESUM is kept 5 pixels inside the form's client width. Example: client width 800,
                // ESUM width 100 and computed X 750 give 750 + 100 + 5 > 800, so X becomes 695.
                if (callaza_b_iPosX + CALLAZA_p_Items["CALLAZA_ESUM"].CALLAZA_p_SboItem.Width + 5 > CALLAZA_p_SboForm.ClientWidth)
                {
                    callaza_b_iPosX = CALLAZA_p_SboForm.ClientWidth - CALLAZA_p_Items["CALLAZA_ESUM"].CALLAZA_p_SboItem.Width - 5;
                }
                CALLAZA_p_Items["CALLAZA_ESUM"].CALLAZA_p_SboItem.Left = callaza_b_iPosX;
            }
            catch
            { }
        }

        //---------------------------------------------------------------------------------

        private void CALLAZA_m_ProcessEnabled(int callaza_a_iRow, ref ArrayList callaza_a_alErrors, ref int a_iInvalidIBAN)
        {
            // make neccessary checks and fill ArrayList of Errors

            // check values mandatory for all banks

            //**************
            // *
            // * PARTNER 
            // *
            //**************
            try
            {
                // Each failed check appends "\n#<row>" followed by a message text, and checking
                // goes on so one row can report several errors. The partner name in Col3 is
                // required.
                string callaza_c_sValue = callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col3", callaza_a_iRow).Trim();
                if (callaza_c_sValue == "")
                {
                    callaza_a_alErrors.Add("\n#" + callaza_a_iRow.ToString() + CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_FDPZP", "CALLAZA_m_ProcessEnabled_01"));
                }

                //*********************
                // *
                // *  BANK OF PARTNER 
                // *
                //**************            
                callaza_c_sValue = callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col10", callaza_a_iRow).Trim();
                // The bank combo Col10 is required for every row.
                if (callaza_c_sValue == "")
                {
                    callaza_a_alErrors.Add("\n#" + callaza_a_iRow.ToString() + CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_FDPZP", "CALLAZA_m_ProcessEnabled_10"));
                }

                //**************
                // *
                // * ACCOUNT OF PARTNER 
                // *
                //**************
                if (callaza_i_bZahrMet || callaza_i_bVseobMet)
                {
                    // In Z or G mode the IBAN in Col4_1 must be filled. Otherwise the domestic
                    // account in Col4 must be filled and pass the modulo-11 check after being
                    // split into prefix and account.
                    callaza_c_sValue = callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col4_1", callaza_a_iRow).Trim();
                    if (callaza_c_sValue == "")
                    {
                        callaza_a_alErrors.Add("\n#" + callaza_a_iRow.ToString() + CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_FDPZP", "CALLAZA_m_ProcessEnabled_02"));
                    }
                }
                else
                {
                    callaza_c_sValue = callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col4", callaza_a_iRow).Trim();
                    if (callaza_c_sValue == "")
                    {
                        callaza_a_alErrors.Add("\n#" + callaza_a_iRow.ToString() + CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_FDPZP", "CALLAZA_m_ProcessEnabled_03"));
                    }
                    else
                    {
                        if (!CALLAZA_p_Bussiness.CALLAZA_m_CheckModulo11(CALLAZA_p_Bussiness.CALLAZA_m_GetPrefixAndAccountFromComplex(callaza_c_sValue)))
                        {
                            callaza_a_alErrors.Add("\n#" + callaza_a_iRow.ToString() + CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_FDPZP", "CALLAZA_m_ProcessEnabled_04"));
                        }
                    }
                }

                //**************
                // *
                // * Var Sym of order
                // *
                //**************
                callaza_c_sValue = callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col5", callaza_a_iRow).Trim();
                // The variable symbol is checked for at most 10 characters with no empty-value
                // exception here, so whether an empty Col5 passes depends on
                // CALLAZA_m_IsVariableSymbolValid.
                if (!CALLAZA_p_Bussiness.CALLAZA_m_IsVariableSymbolValid(ref callaza_c_sValue, 10, false))
                {
                    callaza_a_alErrors.Add("\n#" + callaza_a_iRow.ToString() + CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_FDPZP", "CALLAZA_m_ProcessEnabled_05"));
                }

                //**************
                // *
                // * Const Sym of order
                // *
                //**************
                callaza_c_sValue = callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col6", callaza_a_iRow).Trim();
                // The constant symbol (up to 4 characters) and the specific symbol (up to 10) may
                // be left empty; only filled values are checked.
                if (!CALLAZA_p_Bussiness.CALLAZA_m_IsVariableSymbolValid(ref callaza_c_sValue, 4, false) && callaza_c_sValue.Trim() != "")
                {
                    callaza_a_alErrors.Add("\n#" + callaza_a_iRow.ToString() + CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_FDPZP", "CALLAZA_m_ProcessEnabled_06"));
                }

                //**************
                // * 
                // * Spec Sym of order
                // *
                //**************
                callaza_c_sValue = callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col7", callaza_a_iRow).Trim();
                if (!CALLAZA_p_Bussiness.CALLAZA_m_IsVariableSymbolValid(ref callaza_c_sValue, 10, false) && callaza_c_sValue.Trim() != "")
                {
                    callaza_a_alErrors.Add("\n#" + callaza_a_iRow.ToString() + CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_FDPZP", "CALLAZA_m_ProcessEnabled_07"));
                }

                //**************
                // *
                // * Sum - order
                // *
                //**************
                if (CALLAZA_m_ParseDecimal(CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSapToSql(callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col8", callaza_a_iRow))) <= 0)
                {
                    callaza_a_alErrors.Add("\n#" + callaza_a_iRow.ToString() + CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_FDPZP", "CALLAZA_m_ProcessEnabled_08"));
                }
                //**************
                // *
                // * Pozn - order
                // *
                //**************
                callaza_c_sValue = callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col11", callaza_a_iRow).Trim();
                // The note length is compared after trimming; the message's %par1% shows the limit
                // set during load.
                if (callaza_c_sValue.Length > _iPoznMaxLength)
                {
                    callaza_a_alErrors.Add("\n#" + callaza_a_iRow.ToString() + CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_FDPZP", "CALLAZA_m_ProcessEnabled_11").Replace("%par1%", _iPoznMaxLength.ToString()));
                }

                //**************
                // *
                // * Charges - %par1%
                // *
                //**************
                switch (callaza_i_sStrOut)
                {
                    // For formats that show the charges column, a charge option is required; this
                    // list matches the formats for which load makes Col9 visible.
                    case "G02O":
                    case "G03O":
                    case "V02O":
                    case "M02O":
                    case "M04O":
                    case "C02O":
                    case "D02O":
                    case "C03O":
                    case "S01O":
                    case "C05O":
                    case "S02O":
                    case "G04O":
                    case "C06O":
                    case "C07O":
                    case "S03O":
                        if (callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col9", callaza_a_iRow).Trim() == "")
                        {
                            callaza_a_alErrors.Add("\n#" + callaza_a_iRow.ToString() + CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_FDPZP", "CALLAZA_m_ProcessEnabled_09"));
                        }
                        break;
                }

                // Format-specific row rules add their errors to the same list.
                CALLAZA_m_SpecificValidation(callaza_a_iRow, ref callaza_a_alErrors);

                // invalid IBAN - new version
                string retypt = "";
                // An IBAN check runs only when verification was enabled during load. The partner
                // code from Col2, the IBAN and the parent's date are passed in, and a non-empty
                // return text is the error.
                if (_bVerifyIBAN)
                {
                    string payAcount = callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col2", callaza_a_iRow);
                    string payIban = callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col4_1", callaza_a_iRow);
                    bool bSet = false;
                    retypt = CALLAZA_p_Bussiness.m_ObuValidation(payAcount, payIban, _sDatumIBAN, ref bSet);
                    if (retypt != "")
                    {
                        // IBAN failures are also counted, so the caller can separate warnings from
                        // blocking errors. The cell turns red only when the business method sets
                        // bSet.
                        a_iInvalidIBAN++;
                        callaza_a_alErrors.Add("\n#" + callaza_a_iRow.ToString() + retypt);
                        if (bSet)
                        {
                            callaza_i_sboMatrixFakt.CommonSetting.SetCellFontColor(callaza_a_iRow, _iColumnIBAN, _iColorR);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions go up to the item-pressed handler, which shows the message box.
                throw ex;
            }
        }

        //-------------------------------------------------------------------------

        private void CALLAZA_m_SpecificValidation(int callaza_a_iRow, ref ArrayList callaza_a_alErrors)
        {
            // provadi pecificky validacie pre jednotlive metody platby
            // zavolaju sa pre kady riadok tabulky platby Fakt
            try
            {
                // For Z or G mode or format C06O, the Col10 bank value ("code|country") is looked
                // up with query 5, with single quotes doubled. For S01O to S03O and C06O, an empty
                // result is an error. When the lookup did not run because neither Z nor G applies
                // and the format is S01O to S03O, the value stays empty and the row gets the
                // error.
                ArrayList callaza_b_alErrors = new ArrayList();
                string callaza_b_sValueTmp = "";
                if (callaza_i_bZahrMet || callaza_i_bVseobMet || callaza_i_sStrOut == "C06O")
                {
                    string callaza_b_sCardCode = callaza_i_clsMatrixFakt.CALLAZA_m_GetCellValue("Col10", callaza_a_iRow).Replace("'", "''");
                    string callaza_b_sSelect = callaza_i_sSelectValidPartner.Replace("callaza_parameter1", callaza_b_sCardCode);
                    callaza_b_sValueTmp = CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_b_sSelect);
                }
                switch (callaza_i_sStrOut)
                {
                    case "S01O":
                    case "S02O":
                    case "S03O":
                    case "C06O":

                        if (callaza_b_sValueTmp == "")
                        {
                            callaza_b_alErrors.Add("CALLAZA_m_SpecificValidation_01");
                        }
                        break;
                }
                // Each collected key is turned into its message text and prefixed with "\n#" and
                // the row number, the same way as the general row checks.
                if (callaza_b_alErrors.Count > 0)
                {
                    foreach (String sError in callaza_b_alErrors)
                    {
                        callaza_a_alErrors.Add("\n#" + callaza_a_iRow.ToString() + CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_FDPZP", sError));
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //----------------------------------------------------------------------------------------------

        private bool CALLAZA_m_SpecificValidationM(string callaza_a_sMet)
        {
            // specificka validacia urovni hlavicky

            bool bResult = true;
            System.Data.DataTable recordBanka = null;
            try
            {
                // Checks the payment method given by the header field CALLAZA_EMET with query 2.
                // For M02O, M04O, D02O, C03O, C06O and C07O, the query only has to return a value.
                ArrayList callaza_b_alErrors = new ArrayList();
                string callaza_b_sSelect = "";
                switch (callaza_i_sStrOut)
                {
                    case "M02O":
                    case "M04O":
                    case "D02O":
                    case "C03O":
                    case "C06O":
                    case "C07O":
                        callaza_b_sSelect = callaza_i_sSelectValidMe2.Replace("callaza_parameter", callaza_a_sMet);
                        if (CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_b_sSelect) == "")
                        {
                            callaza_b_alErrors.Add("CALLAZA_m_SpecificValidationM_02");
                        }
                        break;

                    case "S01O":
                    case "S02O":
                    case "S03O":
                        // For S01O to S03O, the returned record must have non-empty swift and iban
                        // columns, and the document currency must be "EUR". Each failure adds its
                        // own message key.
                        callaza_b_sSelect = callaza_i_sSelectValidMe2.Replace("callaza_parameter", callaza_a_sMet);
                        recordBanka = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(callaza_b_sSelect);
                        if (recordBanka != null && recordBanka.Rows.Count > 0)
                        {
                            if (recordBanka.Rows[0]["swift"].ToString() == "")
                            {
                                callaza_b_alErrors.Add("CALLAZA_m_SpecificValidationM_02");
                            }
                            if (recordBanka.Rows[0]["iban"].ToString() == "")
                            {
                                callaza_b_alErrors.Add("CALLAZA_m_SpecificValidationM_03");
                            }
                            if (CALLAZA_p_Items["CALLAZA_EMEN"].CALLAZA_p_ValueConverted != "EUR")
                            {
                                callaza_b_alErrors.Add("CALLAZA_m_SpecificValidationM_05");
                            }
                        }
                        else
                        {
                            // When there is no record at all, a separate message is shown at once
                            // and the collected-error message is skipped.
                            bResult = false;
                            callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_FDPZP", "CALLAZA_m_SpecificValidationM_04");
                            CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);
                        }
                        break;
                }
                // The collected keys are shown together under a heading message, one per line.
                if (callaza_b_alErrors.Count > 0)
                {
                    bResult = false;
                    string callaza_b_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_FDPZP", "CALLAZA_m_SpecificValidationM_01");
                    foreach (String sError in callaza_b_alErrors)
                    {
                        callaza_b_sErrMsg = callaza_b_sErrMsg + "\n" + CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_FDPZP", sError);
                    }
                    CALLAZA_p_SboApplication.MessageBox(callaza_b_sErrMsg);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The data table is released in finally on every path; for formats other than S01O
                // to S03O it is still null here.
                CALLAZA_p_Bussiness.CALLAZA_m_ReleaseDataTable(recordBanka);
            }
            return bResult;
        }

        //-----------------------------------------------------------------------------------

        private Decimal CALLAZA_m_GetSelectedInvoicesValue()
        {
            // Adds up Col8 over all rows, including a blank trailing row. If any cell fails, the
            // sum so far is returned; example: rows of 10.5 and 4.5 give 15.0.
            Decimal callaza_b_dSum = 0;
            try
            {
                EditText callaza_b_sboEdit;
                Cells callaza_b_oCells = callaza_i_sboMatrixFakt.Columns.Item("Col8").Cells;

                for (int i = 1; i <= callaza_i_sboMatrixFakt.RowCount; i++)
                {
                    callaza_b_sboEdit = (EditText)(callaza_b_oCells.Item(i).Specific);
                    callaza_b_dSum = callaza_b_dSum + CALLAZA_p_Bussiness.CALLAZA_m_ParseDecimal(callaza_b_sboEdit.Value);
                }
            }
            catch
            { }
            return callaza_b_dSum;
        }

        //-----------------------------------------------------------------------------------

        private bool CALLAZA_m_PrepareDataToBank()
        {
            // natiahnutie dat a naplnenie/prepocet atributov zaznamu do banky 
            // a nasledne naplnenie prenosovej tabulky

            bool callaza_b_bResult = false;
            try
            {
                bool callaza_b_bContinue = true;
                string callaza_b_sSelect;

                // overenie the_right banky
                string callaza_b_sBankCurrency = callaza_i_htStr["CurrType"].ToString();
                // The document currency maps to "T" when it equals the local currency and to "Z"
                // otherwise. A "T" bank with a foreign document, or a "Z" bank with a local
                // document, asks the user whether to continue. Example: with local EUR, a USD
                // document on a "T" bank shows message _04. A "G" bank never asks.
                string callaza_b_sCurrencyCheck = (CALLAZA_p_Items["CALLAZA_EMEN"].CALLAZA_p_ValueConverted == CALLAZA_p_AddOn.CALLAZA_p_LocalCurrency ? "T" : "Z");
                if (callaza_b_sCurrencyCheck != callaza_b_sBankCurrency && callaza_b_sBankCurrency == "T")
                {
                    callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_FDPZP", "CALLAZA_m_PrepareDataToBank_04");
                    callaza_b_bContinue = (CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 2, CALLAZA_p_Bussiness.CALLAZA_p_MessageYes, CALLAZA_p_Bussiness.CALLAZA_p_MessageNo) == 1);
                }
                else if (callaza_b_sCurrencyCheck != callaza_b_sBankCurrency && callaza_b_sBankCurrency == "Z")
                {
                    callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_FDPZP", "CALLAZA_m_PrepareDataToBank_03");
                    callaza_b_bContinue = (CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 2, CALLAZA_p_Bussiness.CALLAZA_p_MessageYes, CALLAZA_p_Bussiness.CALLAZA_p_MessageNo) == 1);
                }
                if (!callaza_b_bContinue)
                {
                    return callaza_b_bResult;
                }

                // naplnenie premennych
                int callaza_b_iGrouped;
                // The grouped flag from the parent's CALLAZA_HGRP is written into every row as 1
                // or 0.
                if (callaza_i_clsFVPZP.CALLAZA_p_FormParams["CALLAZA_HGRP"].ToString() == "Y")
                {
                    callaza_b_iGrouped = 1;
                }
                else
                {
                    callaza_b_iGrouped = 0;
                }
                String callaza_b_sDocCurrency = CALLAZA_p_Items["CALLAZA_EMEN"].CALLAZA_p_ValueConverted;

                // The own account is looked up for the payment method, with the second argument
                // true only for M04O. AccountF then joins it to the bank code, giving
                // "account/bankcode".
                string callaza_b_sAccount = CALLAZA_p_Bussiness.CALLAZA_m_GetAccountNumber(callaza_i_sMet, callaza_i_sStrOut == "M04O");
                string callaza_b_sAccountF = callaza_b_sAccount + "/" + callaza_i_htStr["BankCode"].ToString();
                string callaza_b_sInvType = "XX";   // ofakt
                string callaza_b_sDocEntry = "0";   // ofakt
                string callaza_b_sDocNum = "0";     // ofakt
                Int32 callaza_b_iUserSign = CALLAZA_p_SboCompany.UserSignature;
                string callaza_b_sCurrentDate = CALLAZA_p_Bussiness.CALLAZA_m_GetCurrentDateForSQL(false);
                callaza_b_bContinue = true;
                EditText callaza_b_sboEdit;
                string callaza_b_sCardCode, callaza_b_sCardName, callaza_b_sCharges, callaza_b_sDSpl, callaza_b_sBankCode, callaza_b_sAccountNumber, callaza_b_sVariableSymbol, callaza_b_sConstSymbol, callaza_b_sSpecifSymbol, callaza_b_sSum, callaza_b_sPoznamka;
                string callaza_b_sIban;
                ArrayList callaza_b_alSql = new ArrayList();
                // One insert statement is built per matrix row from the template loaded with index
                // 11. Single quotes are doubled, and the symbols are left-padded with zeros before
                // that. Example: variable symbol "123" becomes "0000000123" and constant symbol
                // "308" becomes "0308". A combo with no selection makes Selected null, and the
                // catch shows the message.
                for (int callaza_b_i = 1; callaza_b_i <= callaza_i_sboMatrixFakt.RowCount; callaza_b_i++)
                {
                    callaza_b_sboEdit = (EditText)(callaza_i_sboMatrixFakt.Columns.Item("Col2").Cells.Item(callaza_b_i).Specific);
                    callaza_b_sCardCode = callaza_b_sboEdit.String.Replace("'", "''");

                    callaza_b_sboEdit = (EditText)(callaza_i_sboMatrixFakt.Columns.Item("Col3").Cells.Item(callaza_b_i).Specific);
                    callaza_b_sCardName = CALLAZA_p_Bussiness.CALLAZA_m_GetStringAsSqlString(callaza_b_sboEdit.String);

                    ComboBox callaza_b_comboBox;
                    callaza_b_comboBox = (ComboBox)(callaza_i_sboMatrixFakt.Columns.Item("Col10").Cells.Item(callaza_b_i).Specific);
                    callaza_b_sBankCode = callaza_b_comboBox.Selected.Value.Replace("'", "''");

                    callaza_b_sboEdit = (EditText)(callaza_i_sboMatrixFakt.Columns.Item("Col4").Cells.Item(callaza_b_i).Specific);
                    callaza_b_sAccountNumber = callaza_b_sboEdit.String.Replace("'", "''");
                    callaza_b_sboEdit = (EditText)(callaza_i_sboMatrixFakt.Columns.Item("Col4_1").Cells.Item(callaza_b_i).Specific);
                    callaza_b_sIban = callaza_b_sboEdit.String.Replace("'", "''");

                    callaza_b_sboEdit = (EditText)(callaza_i_sboMatrixFakt.Columns.Item("Col5").Cells.Item(callaza_b_i).Specific);
                    callaza_b_sVariableSymbol = callaza_b_sboEdit.String.PadLeft(10, '0').Replace("'", "''");

                    callaza_b_sboEdit = (EditText)(callaza_i_sboMatrixFakt.Columns.Item("Col6").Cells.Item(callaza_b_i).Specific);
                    callaza_b_sConstSymbol = callaza_b_sboEdit.String.PadLeft(4, '0').Replace("'", "''");

                    callaza_b_sboEdit = (EditText)(callaza_i_sboMatrixFakt.Columns.Item("Col7").Cells.Item(callaza_b_i).Specific);
                    callaza_b_sSpecifSymbol = callaza_b_sboEdit.String.PadLeft(10, '0').Replace("'", "''");

                    callaza_b_sboEdit = (EditText)(callaza_i_sboMatrixFakt.Columns.Item("Col8").Cells.Item(callaza_b_i).Specific);
                    callaza_b_sSum = callaza_b_sboEdit.String;

                    // Charges are read only while Col9 is visible; for other formats an empty
                    // string is inserted.
                    if (callaza_i_sboMatrixFakt.Columns.Item("Col9").Visible)
                    {
                        callaza_b_comboBox = (ComboBox)(callaza_i_sboMatrixFakt.Columns.Item("Col9").Cells.Item(callaza_b_i).Specific);
                        callaza_b_sCharges = callaza_b_comboBox.Selected.Value.Replace("'", "''");
                    }
                    else
                    {
                        callaza_b_sCharges = "";
                    }

                    callaza_b_sDSpl = callaza_i_sDSpl;

                    callaza_b_sboEdit = (EditText)(callaza_i_sboMatrixFakt.Columns.Item("Col11").Cells.Item(callaza_b_i).Specific);
                    callaza_b_sPoznamka = callaza_b_sboEdit.String.Replace("'", "''");

                    callaza_b_sSelect = callaza_i_sSelectInsertBABO1;
                    callaza_b_sSelect = callaza_b_sSelect.Replace("callaza_parameter(CardCode)", callaza_b_sCardCode);
                    callaza_b_sSelect = callaza_b_sSelect.Replace("callaza_parameter(CardName)", callaza_b_sCardName);
                    callaza_b_sSelect = callaza_b_sSelect.Replace("callaza_parameter(VarSym)", callaza_b_sVariableSymbol);
                    callaza_b_sSelect = callaza_b_sSelect.Replace("callaza_parameter(ConsSym)", callaza_b_sConstSymbol);
                    callaza_b_sSelect = callaza_b_sSelect.Replace("callaza_parameter(SpecSym)", callaza_b_sSpecifSymbol);
                    callaza_b_sSelect = callaza_b_sSelect.Replace("callaza_parameter(BankCode)", callaza_b_sBankCode);
                    callaza_b_sSelect = callaza_b_sSelect.Replace("callaza_parameter(Account)", callaza_b_sAccountNumber);
                    callaza_b_sSelect = callaza_b_sSelect.Replace("callaza_parameter(DocCur)", callaza_b_sDocCurrency);
                    callaza_b_sSelect = callaza_b_sSelect.Replace("callaza_parameter(DocNum)", callaza_b_sDocNum);
                    // Both Amount and AmountS receive the same converted value from Col8.
                    callaza_b_sSelect = callaza_b_sSelect.Replace("callaza_parameter(Amount)", CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSapToSql(callaza_b_sSum));
                    callaza_b_sSelect = callaza_b_sSelect.Replace("callaza_parameter(AmountS)", CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSapToSql(callaza_b_sSum));
                    callaza_b_sSelect = callaza_b_sSelect.Replace("callaza_parameter(InvType)", callaza_b_sInvType);
                    callaza_b_sSelect = callaza_b_sSelect.Replace("callaza_parameter(Grouped)", callaza_b_iGrouped.ToString());
                    callaza_b_sSelect = callaza_b_sSelect.Replace("callaza_parameter(AccountF)", callaza_b_sAccountF);
                    callaza_b_sSelect = callaza_b_sSelect.Replace("callaza_parameter(DueDate)", callaza_b_sDSpl);
                    callaza_b_sSelect = callaza_b_sSelect.Replace("callaza_parameter(Charges)", callaza_b_sCharges);
                    callaza_b_sSelect = callaza_b_sSelect.Replace("callaza_parameter(DocEntry)", callaza_b_sDocEntry);
                    callaza_b_sSelect = callaza_b_sSelect.Replace("callaza_parameter(UserSign)", callaza_b_iUserSign.ToString());
                    callaza_b_sSelect = callaza_b_sSelect.Replace("callaza_parameter(Date)", callaza_b_sCurrentDate);
                    callaza_b_sSelect = callaza_b_sSelect.Replace("callaza_parameter(PayMethCod)", callaza_i_sMet);
                    callaza_b_sSelect = callaza_b_sSelect.Replace("callaza_parameter(IBAN)", callaza_b_sIban);
                    callaza_b_sSelect = callaza_b_sSelect.Replace("callaza_parameter(DateReq)", callaza_i_sDSpl);
                    callaza_b_sSelect = callaza_b_sSelect.Replace("callaza_parameter(Pozn)", callaza_b_sPoznamka);

                    //--------------
                    callaza_b_alSql.Add(callaza_b_sSelect);
                }

                // allocate new serie for this importing
                callaza_i_sSeries = "";
                // The stored procedure is named from the add-on's namespace prefix and code, and
                // receives the number of rows. A result row with CALLAZA_LogErrCode "0" supplies
                // the series. A procedure error, any other code, or an empty result makes the
                // method return false.
                ArrayList callaza_b_alParams = new ArrayList();
                callaza_b_alParams.Add(callaza_b_alSql.Count);
                CALLAZA_ResultSP callaza_b_oResultSP = CALLAZA_p_Bussiness.CALLAZA_m_RunStoredProcedure("sp_" + CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace + CALLAZA_p_AddOn.CALLAZA_p_AddOnCode + "_AllocateBABO1", callaza_b_alParams);
                if (callaza_b_oResultSP.CALLAZA_p_IsError) { CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_b_oResultSP.CALLAZA_p_ErrorMsg); return callaza_b_bResult; }
                if (callaza_b_oResultSP.CALLAZA_p_ResultTable.Rows.Count > 0)
                {
                    if (callaza_b_oResultSP.CALLAZA_p_ResultTable.Rows[0]["CALLAZA_LogErrCode"].ToString() == "0")
                    {
                        callaza_i_sSeries = callaza_b_oResultSP.CALLAZA_p_ResultTable.Rows[0]["series"].ToString();
                    }
                    else
                    {
                        callaza_i_sErrMsg = callaza_b_oResultSP.CALLAZA_p_ResultTable.Rows[0]["CALLAZA_ErrMsg"].ToString();
                        CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);
                        return callaza_b_bResult;
                    }
                }
                if (callaza_i_sSeries == "")
                {
                    return callaza_b_bResult;
                }

                // The series replaces the Series placeholder only now, because it was unknown
                // while the statements were built. All inserts run in one company transaction; the
                // first failure clears the series, rolls back, shows the error and returns false.
                CALLAZA_p_SboCompany.StartTransaction();
                foreach (string callaza_b_sSQL in callaza_b_alSql)
                {

                    callaza_b_sSelect = callaza_b_sSQL.Replace("callaza_parameter(Series)", callaza_i_sSeries);

                    if (!CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(callaza_b_sSelect, out callaza_i_sErrMsg))
                    {
                        callaza_i_sSeries = "";
                        CALLAZA_p_SboCompany.EndTransaction(BoWfTransOpt.wf_RollBack);
                        CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);
                        return callaza_b_bResult;
                    }
                }
                // The result becomes true only after the commit. The catch below clears the series
                // and rolls back if a transaction is still open.
                CALLAZA_p_SboCompany.EndTransaction(BoWfTransOpt.wf_Commit);
                callaza_b_bResult = true;
            }
            catch (Exception ex)
            {
                callaza_i_sSeries = "";
                if (CALLAZA_p_SboCompany.InTransaction)
                {
                    CALLAZA_p_SboCompany.EndTransaction(BoWfTransOpt.wf_RollBack);
                }
                CALLAZA_p_SboApplication.MessageBox(ex.Message);
            }
            return callaza_b_bResult;
        }

        //-------------------------------------------------------------------------------------

        private void CALLAZA_m_AddEmptyUserMatrixRow()
        {
            Matrix callaza_b_sboMatrix = callaza_i_sboMatrixFakt;
            CALLAZA_Matrix callaza_b_clsMatrix = callaza_i_clsMatrixFakt;

            try
            {
                // The new row is the last one, so its Col3 cell is clicked through the updated
                // RowCount.
                callaza_b_clsMatrix.CALLAZA_m_AddRow();

                callaza_b_sboMatrix.Columns.Item("Col3").Cells.Item(callaza_i_sboMatrixFakt.RowCount).Click();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //---------------------------------------------------------------------------

        private void CALLAZA_m_DeleteUserMatrixRow()
        {
            Matrix callaza_b_sboMatrix = callaza_i_sboMatrixFakt;
            string callaza_b_sMatrixName = callaza_i_sMatrixFakt;
            // The row comes from the last Col0 click. A value of 0 means no row was chosen, and a
            // blank row cannot be deleted; both cases show message _02.
            int callaza_b_iRow = callaza_i_iMatrixRowFakt;

            if (callaza_b_iRow > 0)
            {
                try
                {
                    if (CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_b_sboMatrix, "Col3", callaza_b_iRow) != "")
                    {
                        callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_FDPZP", "CALLAZA_m_DeleteMatrixRow_01");
                        if (CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 2, CALLAZA_p_Bussiness.CALLAZA_p_MessageOK, CALLAZA_p_Bussiness.CALLAZA_p_MessageCancel) == 1)
                        {
                            // After confirmation with OK, the row is removed and Col0 is
                            // renumbered from its position to the end. Example: deleting row 2 of
                            // 4 leaves 3 rows whose rows 2 and 3 get "2" and "3".
                            callaza_i_sboMatrixFakt.DeleteRow(callaza_b_iRow);

                            for (int i = callaza_b_iRow; i <= callaza_b_sboMatrix.RowCount; i++)
                            {
                                CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(callaza_b_sboMatrix, "Col0", i, i.ToString());
                            }

                            CALLAZA_p_SboForm.Items.Item(callaza_b_sMatrixName).Update();

                            // The update mode is set only when the form is not in add mode.
                            if (CALLAZA_p_SboForm.Mode != BoFormMode.fm_ADD_MODE)
                            {
                                CALLAZA_m_ModeUpdate();
                            }
                        }
                    }
                    else
                    {
                        callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_FDPZP", "CALLAZA_m_DeleteMatrixRow_02");
                        CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            else
            {
                callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_FDPZP", "CALLAZA_m_DeleteMatrixRow_02");
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);
            }
            // The selection is cleared and the stored row reset on every path, so the next delete
            // needs a new click in Col0.
            callaza_b_sboMatrix.ClearSelections();
            callaza_i_iMatrixRowFakt = 0;
        }

        //--------------------------------------------------------------------

        private void CALLAZA_m_TlacPrikaz(string callaza_a_sSeries)
        {
            // priprava Crystal reportu
            try
            {
                // The export file is cleared so the order report is shown instead of written to a
                // file. Its parameters are the series and the message language.
                _sRptExportFile = "";
                callaza_i_sRptName = "";
                callaza_i_sRptLocation = "";
                callaza_i_htRptParams = new Hashtable();

                callaza_i_htRptParams.Add("Series", callaza_a_sSeries);

                // Report details
                callaza_i_htRptParams.Add("Lng", CALLAZA_p_AddOn.CALLAZA_p_MessagesLng);

                // Select the report
                if (callaza_i_bZahrMet || callaza_i_bVseobMet)
                {
                    callaza_i_sRptName = "PrikazZ";
                }
                else
                {
                    callaza_i_sRptName = "PrikazT";
                }

                // Open Report
                callaza_i_tPrintThread = new System.Threading.Thread(new System.Threading.ThreadStart(CALLAZA_m_ThreadTlac));
                callaza_i_tPrintThread.SetApartmentState(System.Threading.ApartmentState.STA);
                callaza_i_tPrintThread.Start();
            }
            catch (Exception ex)
            {
                CALLAZA_p_SboApplication.MessageBox(CALLAZA_p_FormName + ".CALLAZA_m_ThreadTlac: " + ex.Message);
            }

        }

        //--------------------------------------------------------------------

        private void CALLAZA_m_TlacPlatAviza(string callaza_a_sSeries, string a_sCardCode, string a_sRptExportFile)
        {
            // priprava Crystal reportu
            try
            {
                // Waits, checking once a second, until the previous print thread has ended. This
                // blocks the calling event handler, and it keeps the shared report fields from
                // changing while an earlier report still reads them.
                if (callaza_i_tPrintThread != null)
                {
                    while (callaza_i_tPrintThread.IsAlive)
                    {
                        System.Threading.Thread.Sleep(1000);
                    }
                }

                callaza_i_sRptName = "PlatAvizo";
                callaza_i_sRptLocation = "";
                _sRptExportFile = a_sRptExportFile;

                callaza_i_htRptParams = new Hashtable();
                callaza_i_htRptParams.Add("Series", callaza_a_sSeries);

                // Report details
                callaza_i_htRptParams.Add("Lng", CALLAZA_p_AddOn.CALLAZA_p_MessagesLng);
                // An empty partner code and an empty export path mean one advice for the whole
                // series, as called when the individual setting is off.
                callaza_i_htRptParams.Add("CardCode", a_sCardCode);

                callaza_i_tPrintThread = new System.Threading.Thread(new System.Threading.ThreadStart(CALLAZA_m_ThreadTlac));
                callaza_i_tPrintThread.SetApartmentState(System.Threading.ApartmentState.STA);
                callaza_i_tPrintThread.Start();
            }
            catch (Exception ex)
            {
                CALLAZA_p_SboApplication.MessageBox(CALLAZA_p_FormName + ".CALLAZA_m_ThreadTlac: " + ex.Message);
            }

        }

        //--------------------------------------------------------------------

        private void CALLAZA_m_ThreadTlac()
        {
            // Runs on the print thread. It reads the report name, location, parameters and export
            // file from the form's fields at the moment it starts.
            CALLAZA_ReportView callaza_b_clsReport = null;
            try
            {
                callaza_b_clsReport = new CALLAZA_ReportView(CALLAZA_p_AddOn);
                callaza_b_clsReport.CALLAZA_m_ShowReport(callaza_i_sRptName, callaza_i_sRptLocation, callaza_i_htRptParams, _sRptExportFile);
            }
            catch (Exception ex)
            {
                // Errors in the report are shown from the print thread itself; the handler that
                // started the thread has already returned.
                CALLAZA_p_SboApplication.MessageBox(CALLAZA_p_FormName + ".CALLAZA_m_ThreadTlac: " + ex.Message);
            }
            finally
            {
                if (callaza_b_clsReport != null) callaza_b_clsReport = null;
            }
        }
        //-----------------------------------------------------------------------------------

        #endregion
        #region Var

        private string callaza_i_sFormName = "CALLAZA_FDPZP";      // nazov vlastneho formu ...._F.srf
        /// <summary>
        /// Shared by most handlers; it holds the last message text built, and the demo check also
        /// writes its out message here.
        /// </summary>
        private string callaza_i_sErrMsg = string.Empty;
        //------
        private string callaza_i_sMenuCALLAZA_1292 = "";
        /// <summary>
        /// The context menu captions, filled in CALLAZA_m_LoadForm from message texts.
        /// </summary>
        private string callaza_i_sMenuCALLAZA_1293 = "";

        // form values
        private string callaza_i_sDSpl = "";

        // rozlisenie tlacidla metody platby
        private string callaza_i_sMet = "";

        // var uchovavajuce sa pocas uzivania formulara
        private string callaza_i_sStr = "";
        /// <summary>
        /// The format code: the ESTR form code plus "O". Column setup, validation and file creation
        /// all switch on it.
        /// </summary>
        private string callaza_i_sStrOut = "";
        /// <summary>
        /// The series allocated by CALLAZA_m_PrepareDataToBank; an empty string means no rows are
        /// stored, so cleanup is skipped.
        /// </summary>
        private string callaza_i_sSeries = "";
        /// <summary>
        /// Holds the keys FormCodeO, BankCode, FormCodeI (always "") and CurrType, all filled
        /// during load.
        /// </summary>
        private Hashtable callaza_i_htStr = new Hashtable();

        // Print preview and print variables
        private string callaza_i_sRptName = "";
        private string callaza_i_sRptLocation = "";
        private string _sRptExportFile = "";
        /// <summary>
        /// Replaced with a new table for each print, just before its thread starts.
        /// </summary>
        private Hashtable callaza_i_htRptParams = new Hashtable();
        /// <summary>
        /// An empty date leaves IBAN verification off.
        /// </summary>
        private string _sDatumIBAN = "";
        /// <summary>
        /// The index of Col4_1 among the matrix columns; -1 until load finds it.
        /// </summary>
        private int _iColumnIBAN = -1;
        /// <summary>
        /// Packs a colour as R | G &lt;&lt; 8 | B &lt;&lt; 16. Red (255, 0, 0) gives 255 and Black
        /// gives 0. These integers are compared with GetCellFontColor results and passed to
        /// SetCellFontColor.
        /// </summary>
        private int _iColorR = System.Drawing.Color.Red.R | (System.Drawing.Color.Red.G << 8) | (System.Drawing.Color.Red.B << 16);
        private int _iColorB = System.Drawing.Color.Black.R | (System.Drawing.Color.Black.G << 8) | (System.Drawing.Color.Black.B << 16);
        #endregion
    }
}

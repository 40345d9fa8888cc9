/*
 * Lists open documents in a matrix so the user can pick some and hand them back to the form that
 * opened this one. The constructor loads four numbered SQL templates from the form's XML source.
 * On load, a stored setting decides whether the range fields are combo boxes filled from template
 * 91 or choose-from-list pickers on business partners. The fill button puts the user's ranges and
 * filters into the matrix template's placeholders and reloads the matrix. Marking rows keeps a
 * running total, and the next button turns the marked rows into a DataTable on the parent and sets
 * the parent's selected flag before closing. The close handler keeps the parent's list only when
 * that flag is set.
 */
namespace CALLAZA.BANKA
{
    using System;
    using System.Collections;
    using System.Data;
    using SAPbouiCOM;

    /// <summary>
    /// Most overrides run their own step inside a try that swallows exceptions, then call the base
    /// handler last. That way BubbleEvent is always assigned by the base even when the local step
    /// fails. The close handler instead calls the base first.
    /// </summary>
    public class CALLAZA_FVFAKT : CALLAZA.Base.Form.CALLAZA_Form
    {
        private CALLAZA_AddOn callaza_i_clsAddOn;
        /// <summary>
        /// Raw matrix and its wrapper are both null until CALLAZA_m_LoadForm runs. Any handler that
        /// reaches them before that throws, and its catch block swallows the error.
        /// </summary>
        private SAPbouiCOM.Matrix callaza_i_sboMatrix;
        private CALLAZA.Base.Form.CALLAZA_Matrix callaza_i_clsMatrix;
        /// <summary>
        /// Created only when the U_KELAR_FPM setting is empty, so in combo mode both pickers stay
        /// null.
        /// </summary>
        private SAPbouiCOM.ChooseFromList callaza_i_sboCFL_ODB1;
        private SAPbouiCOM.ChooseFromList callaza_i_sboCFL_ODB2;

        /// <summary>
        /// Set only when the opener is CALLAZA_FDFAKT. Load, close and next all write flags or the
        /// document list into it.
        /// </summary>
        private CALLAZA_FDFAKT callaza_i_clsFDFAKT;

        /// <summary>
        /// Used as a key for looking up localized error texts, so it must match the form name used
        /// in the language resources.
        /// </summary>
        private string callaza_i_sFormName = "CALLAZA_FVFAKT";
        private string callaza_i_sErrMsg = string.Empty;

        /// <summary>
        /// Holds the U_KELAR_FPM setting read at load. A non-empty value switches the range fields
        /// to combo boxes and enables the Pym filter in CALLAZA_m_FillMatrix.
        /// </summary>
        private string callaza_i_sFPM = "";
        private string callaza_i_sSelectMatrixFilt = "";
        /// <summary>
        /// Alternative matrix template, used instead of template 1 when the U_KELAR_FOZD setting is
        /// exactly "Y".
        /// </summary>
        private string callaza_i_sSelectMatrixFiltFOZD = "";

        private string callaza_i_sSelectFPM = "";
        private string callaza_i_sSelectOCRG = "";

        /// <summary>
        /// The base constructor runs first, so CALLAZA_p_ParentObject and
        /// CALLAZA_p_SqlSourceFileName are already available when the body reads them.
        /// </summary>
        public CALLAZA_FVFAKT(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, object callaza_a_ParentObject)
            : base(callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject)
        {
            this.callaza_i_clsAddOn = callaza_a_clsAddOn;

            // The parent link is set only when the opener is the invoice document screen. Other
            // handlers dereference callaza_i_clsFDFAKT inside try blocks, so with any other opener
            // those steps are silently skipped.
            if (callaza_a_ParentObject != null)
            {
                switch (this.CALLAZA_p_ParentObject.GetType().FullName)
                {
                    case "CALLAZA.BANKA.CALLAZA_FDFAKT":
                        this.callaza_i_clsFDFAKT = (CALLAZA_FDFAKT)this.CALLAZA_p_ParentObject;
                        break;
                }
            }

            // Templates are fetched once, by number, at construction. Each fill copies the stored
            // text before replacing placeholders, so the templates themselves are never changed.
            this.callaza_i_sSelectMatrixFilt = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(this.CALLAZA_p_SqlSourceFileName, 01);
            this.callaza_i_sSelectMatrixFiltFOZD = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(this.CALLAZA_p_SqlSourceFileName, 02);
            this.callaza_i_sSelectFPM = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(this.CALLAZA_p_SqlSourceFileName, 91);
            this.callaza_i_sSelectOCRG = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(this.CALLAZA_p_SqlSourceFileName, 92);
        }

        public CALLAZA_AddOn CALLAZA_p_AddOn
        {
            get { return this.callaza_i_clsAddOn; }
        }

        /// <summary>
        /// Forwards to the add-on on every access rather than caching a reference.
        /// </summary>
        public CALLAZA_Bussiness CALLAZA_p_Bussiness
        {
            get { return this.callaza_i_clsAddOn.CALLAZA_p_Bussiness; }
        }

        protected override void CALLAZA_m_FormLoadEvent()
        {
            // This form's setup runs before the base load handling.
            this.CALLAZA_m_LoadForm();

            base.CALLAZA_m_FormLoadEvent();
        }

        protected override void CALLAZA_m_COMBO_SELECT_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                // The changed flag is set only for non-matrix items, so matrix item UIDs never
                // index CALLAZA_p_Items here.
                if (pVal.ItemChanged && !pVal.ItemUID.StartsWith("CALLAZA_M"))
                {
                    this.CALLAZA_p_Items[pVal.ItemUID].CALLAZA_p_ValueChanged = true;
                }

                switch (pVal.ItemUID)
                {
                    case "CALLAZA_CODB1":
                    case "CALLAZA_CODB2":
                        // Copies the combo's value into the edit field with the same suffix, for
                        // example CALLAZA_CODB1 to CALLAZA_EODB1. CALLAZA_m_FillMatrix reads only
                        // the edit fields, so without this copy a combo choice would not filter
                        // anything.
                        string callaza_s_Value = this.CALLAZA_p_Items[pVal.ItemUID].CALLAZA_p_SboUserDataSource.ValueEx;
                        this.CALLAZA_p_Items[pVal.ItemUID.Replace("CALLAZA_C", "CALLAZA_E")].CALLAZA_p_SboUserDataSource.ValueEx = callaza_s_Value;
                        break;
                }
            }
            catch
            {
            }

            base.CALLAZA_m_COMBO_SELECT_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        protected override void CALLAZA_m_CHOOSE_FROM_LIST_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                IChooseFromListEvent callaza_l_IChooseFromListEvent = (IChooseFromListEvent)pVal;
                string callaza_l_sChooseFromListUID = callaza_l_IChooseFromListEvent.ChooseFromListUID;
                // Looks up the list object by the UID carried in the event to derive the target
                // data source name from it.
                SAPbouiCOM.ChooseFromList callaza_l_ChooseFromList = this.CALLAZA_p_SboForm.ChooseFromLists.Item(callaza_l_sChooseFromListUID);
                SAPbouiCOM.DataTable callaza_l_DataTable = callaza_l_IChooseFromListEvent.SelectedObjects;

                // SelectedObjects is null when the user closes the list without choosing, and then
                // nothing is written.
                if (callaza_l_DataTable != null)
                {
                    try
                    {
                        string callaza_l_sEditTextUID = callaza_l_ChooseFromList.UniqueID.Replace("_CFL_", "_E");
                        // Maps the list UID to a user data source, for example CALLAZA_CFL_ODB1 to
                        // S_CALLAZA_ODB1. The pickers must keep that naming pattern.
                        string callaza_l_sUserDataSourceUID = callaza_l_ChooseFromList.UniqueID.Replace("CALLAZA_CFL_", "S_CALLAZA_");
                        // Only the CardCode of the first selected row is taken, even if several
                        // were chosen.
                        string callaza_l_sValue = callaza_l_DataTable.GetValue("CardCode", 0).ToString(); ;

                        this.CALLAZA_p_SboForm.DataSources.UserDataSources.Item(callaza_l_sUserDataSourceUID).ValueEx = callaza_l_sValue;
                    }

                    catch (Exception)
                    {
                    }
                }
            }
            catch
            {
            }

            base.CALLAZA_m_CHOOSE_FROM_LIST_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        protected override void CALLAZA_m_MATRIX_LINK_PRESSED_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                switch (pVal.ItemUID)
                {
                    case "CALLAZA_MDOC":

                        // Only a link press on Col3 of a data row opens a document. Presses on row
                        // 0 or on other columns pass straight to the base.
                        if ((pVal.Row > 0) && (pVal.ColUID == "Col3"))
                        {
                            // Guards against a row number past the end, which would make the cell
                            // reads fail.
                            if (pVal.Row > this.callaza_i_sboMatrix.RowCount)
                            {
                                break;
                            }

                            // An empty Col3U means the row has no document number to open, so the
                            // link is ignored.
                            if (this.callaza_i_clsMatrix.CALLAZA_m_GetCellValue("Col3U", pVal.Row) == "")
                            {
                                break;
                            }

                            // Col4U carries the document object type. For example, "14" opens a
                            // credit memo, "165" a correction invoice, and any other value, such
                            // as "13", falls to a plain invoice.
                            string callaza_l_sID_DOK = this.callaza_i_clsMatrix.CALLAZA_m_GetCellValue("Col4U", pVal.Row);
                            string callaza_l_sSal_Num = this.callaza_i_clsMatrix.CALLAZA_m_GetCellValue("Col3U", pVal.Row);

                            BoLinkedObject callaza_l_BoLinkedObject;

                            switch (callaza_l_sID_DOK)
                            {
                                case "14":  // DOBROPIS
                                    callaza_l_BoLinkedObject = BoLinkedObject.lf_InvoiceCreditMemo;
                                    break;

                                case "165": // OPRAVNY_DOK_PRIJEM
                                    callaza_l_BoLinkedObject = BoLinkedObject.lf_CorrectionInvoice;
                                    break;

                                default:
                                    callaza_l_BoLinkedObject = BoLinkedObject.lf_Invoice;
                                    break;
                            }

                            // The document number is written into CALLAZA_EDEB, the link button
                            // CALLAZA_NDEB is pointed at the chosen object type, and a linked
                            // click on it opens the document.
                            this.CALLAZA_p_Items["CALLAZA_EDEB"].CALLAZA_p_ValueConverted = callaza_l_sSal_Num;
                            this.CALLAZA_p_Bussiness.CALLAZA_m_LinkToBObject(this.CALLAZA_p_SboForm, "CALLAZA_NDEB", callaza_l_BoLinkedObject);
                            this.CALLAZA_p_Items["CALLAZA_NDEB"].CALLAZA_p_SboItem.Click(BoCellClickType.ct_Linked);
                        }
                        break;
                }
            }
            catch
            {
            }

            base.CALLAZA_m_MATRIX_LINK_PRESSED_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        protected override void CALLAZA_m_CLICK_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                // A click on a Col2 mark cell recalculates the sum. In this after-action handler
                // the mark already shows its new state, so the total includes the change.
                if ((pVal.Row > 0)
                    && (pVal.ItemUID == "CALLAZA_MDOC")
                    && (pVal.ColUID == "Col2"))
                {
                    decimal callaza_l_Totals = this.CALLAZA_m_GetSelectedDocTotals();
                    this.CALLAZA_p_Items["CALLAZA_ESUM"].CALLAZA_p_ValueConverted = callaza_l_Totals.ToString();
                }
            }
            catch
            {
            }

            base.CALLAZA_m_CLICK_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                switch (pVal.ItemUID)
                {
                    // Reloads the matrix with the current filter fields and resets the sum.
                    case "CALLAZA_BFIL":
                        this.CALLAZA_m_FillMatrix();
                        break;

                    case "CALLAZA_BALL":
                    case "CALLAZA_BNON":
                        // Mark all and unmark all do nothing on an empty matrix. Otherwise the
                        // form is frozen so that row-by-row writes repaint only once.
                        if (this.callaza_i_sboMatrix.RowCount > 0)
                        {
                            this.CALLAZA_p_SboForm.Freeze(true);

                            for (int callaza_l_iRow = 1; callaza_l_iRow <= this.callaza_i_sboMatrix.RowCount; callaza_l_iRow++)
                            {
                                // Only rows whose mark differs from the target are written. Rows
                                // already in that state are not touched.
                                bool callaza_l_bMark = (this.callaza_i_clsMatrix.CALLAZA_m_GetCellValue("Col2", callaza_l_iRow) == "Y");

                                if (pVal.ItemUID == "CALLAZA_BALL")
                                {
                                    if (!callaza_l_bMark)
                                    {
                                        this.callaza_i_clsMatrix.CALLAZA_m_SetCellValue("Col2", callaza_l_iRow, "Y");
                                    }
                                }
                                else
                                {
                                    if (callaza_l_bMark)
                                    {
                                        this.callaza_i_clsMatrix.CALLAZA_m_SetCellValue("Col2", callaza_l_iRow, "N");
                                    }
                                }
                            }

                            // The total is recomputed once after the loop, not per row.
                            decimal callaza_l_Totals = this.CALLAZA_m_GetSelectedDocTotals();
                            this.CALLAZA_p_Items["CALLAZA_ESUM"].CALLAZA_p_ValueConverted = callaza_l_Totals.ToString();

                            this.CALLAZA_p_SboForm.Freeze(false);
                            this.CALLAZA_p_SboForm.Update();
                        }
                        break;

                    case "CALLAZA_BNEXT":
                        // Going on needs rows and a non-zero total of the marked amounts. A
                        // selection whose amounts add up to exactly zero is rejected the same way
                        // as no selection.
                        if (this.callaza_i_sboMatrix.RowCount > 0 && this.CALLAZA_m_GetSelectedDocTotals() != 0)
                        {
                            this.CALLAZA_m_FillOutDocList();
                        }
                        else
                        {
                            // The message text is looked up by add-on code, form name and a fixed
                            // key, so the key string must exist in the language resources.
                            this.callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE_01");
                            this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg);
                        }
                        break;
                }
            }
            catch
            {
            }

            base.CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        protected override void CALLAZA_m_FORM_CLOSE_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            // The base close handling runs before the parent is touched.
            base.CALLAZA_m_FORM_CLOSE_BeforeActionFALSE(ref pVal, out BubbleEvent);

            try
            {
                // When the form closes without the next button having set the selected flag, the
                // parent's list is cleared. A closed picker therefore leaves no old selection
                // behind. With no parent the dereference throws and is swallowed.
                if (!this.callaza_i_clsFDFAKT.CALLAZA_p_FVFAKTSelected)
                {
                    this.callaza_i_clsFDFAKT.CALLAZA_p_DocList = null;
                }
            }
            catch
            {
            }
        }

        private void CALLAZA_m_LoadForm()
        {
            try
            {
                // All six toolbar icons are switched off for this form.
                this.CALLAZA_m_SwitchToolBarIcons(false, false, false, false, false, false);

                // Resets the parent's activated flag as soon as this form loads.
                this.callaza_i_clsFDFAKT.CALLAZA_p_FVFAKTActivated = false;

                // ToString throws if the setting is missing or null. The catch below then shows
                // the message, and the remaining setup, including the matrix fields, is skipped.
                this.callaza_i_sFPM = this.CALLAZA_p_Bussiness.p_Nastavenia["U_KELAR_FPM"].ToString();

                if (this.callaza_i_sFPM != "")
                {
                    // In combo mode the edit fields are hidden but still exist. The combo handler
                    // keeps writing into them.
                    this.CALLAZA_p_Items["CALLAZA_EODB1"].CALLAZA_p_SboItem.Visible = false;
                    this.CALLAZA_p_Items["CALLAZA_EODB2"].CALLAZA_p_SboItem.Visible = false;

                    // The range labels are relinked to the visible combo boxes.
                    this.CALLAZA_p_Items["CALLAZA_LODB1"].CALLAZA_p_SboItem.LinkTo = "CALLAZA_CODB1";
                    this.CALLAZA_p_Items["CALLAZA_LODB2"].CALLAZA_p_SboItem.LinkTo = "CALLAZA_CODB2";

                    // The same placeholder name, callaza_parameter1, is reused in template 91 for
                    // the payment method code. In the matrix templates it holds the due-date
                    // condition instead.
                    string callaza_l_sSelectFPM = this.callaza_i_sSelectFPM.Replace("callaza_parameter1", this.callaza_i_sFPM);

                    this.CALLAZA_m_SetItemValidValuesDB(this.CALLAZA_p_Items["CALLAZA_CODB1"].CALLAZA_p_SboComboBox, callaza_l_sSelectFPM, false);
                    this.CALLAZA_m_SetItemValidValuesDB(this.CALLAZA_p_Items["CALLAZA_CODB2"].CALLAZA_p_SboComboBox, callaza_l_sSelectFPM, false);
                    // The hidden check box records which mode is active. CALLAZA_m_FillMatrix adds
                    // the Pym condition only while it is checked.
                    this.CALLAZA_p_Items["CALLAZA_HFPM"].CALLAZA_p_SboCheckBox.Checked = true;
                }
                else
                {
                    this.CALLAZA_p_Items["CALLAZA_CODB1"].CALLAZA_p_SboItem.Visible = false;
                    this.CALLAZA_p_Items["CALLAZA_CODB2"].CALLAZA_p_SboItem.Visible = false;

                    // The pickers are limited to business partners whose CardType equals "C". Only
                    // the CardCode is returned.
                    this.callaza_i_sboCFL_ODB1 = this.CALLAZA_m_SetCFL_Item(this.CALLAZA_p_SboForm, "CALLAZA_EODB1", "CALLAZA_CFL_ODB1",
                        ((int)BoLinkedObject.lf_BusinessPartner).ToString(),
                        "CardCode", BoConditionOperation.co_EQUAL,
                        "CardType", "C");

                    this.callaza_i_sboCFL_ODB2 = this.CALLAZA_m_SetCFL_Item(this.CALLAZA_p_SboForm, "CALLAZA_EODB2", "CALLAZA_CFL_ODB2",
                        ((int)BoLinkedObject.lf_BusinessPartner).ToString(),
                        "CardCode", BoConditionOperation.co_EQUAL,
                        "CardType", "C");

                    this.CALLAZA_p_Items["CALLAZA_HFPM"].CALLAZA_p_SboCheckBox.Checked = false;
                }

                // The group combo is filled from template 92 in both modes.
                this.CALLAZA_m_SetItemValidValuesDB(this.CALLAZA_p_Items["CALLAZA_CSKUP"].CALLAZA_p_SboComboBox, this.callaza_i_sSelectOCRG, false);

                // Shows the add-on's local currency in CALLAZA_ELC, which is the same value
                // CALLAZA_m_FillMatrix puts into callaza_parameter4.
                this.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(this.CALLAZA_p_SboForm, "CALLAZA_ELC", this.CALLAZA_p_AddOn.CALLAZA_p_LocalCurrency);

                // The form's first matrix is taken as the document matrix. Every other method
                // reads its columns by UID, such as Col2, Col3U, Col4U and Col7U.
                this.callaza_i_clsMatrix = this.CALLAZA_p_Matrixes[0];
                this.callaza_i_sboMatrix = this.callaza_i_clsMatrix.CALLAZA_p_SboMatrix;

                // Header sorting is enabled for Col3 to Col11 only when this add-on flag is on.
                // Col2, the mark column, never becomes sortable.
                if (this.CALLAZA_p_AddOn.CALLAZA_p_Functionality88)
                {
                    this.callaza_i_sboMatrix.Columns.Item("Col3").TitleObject.Sortable = true;
                    this.callaza_i_sboMatrix.Columns.Item("Col4").TitleObject.Sortable = true;
                    this.callaza_i_sboMatrix.Columns.Item("Col5").TitleObject.Sortable = true;
                    this.callaza_i_sboMatrix.Columns.Item("Col6").TitleObject.Sortable = true;
                    this.callaza_i_sboMatrix.Columns.Item("Col7").TitleObject.Sortable = true;
                    this.callaza_i_sboMatrix.Columns.Item("Col8").TitleObject.Sortable = true;
                    this.callaza_i_sboMatrix.Columns.Item("Col9").TitleObject.Sortable = true;
                    this.callaza_i_sboMatrix.Columns.Item("Col10").TitleObject.Sortable = true;
                    this.callaza_i_sboMatrix.Columns.Item("Col11").TitleObject.Sortable = true;
                }
            }
            catch (Exception ex)
            {
                this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(ex.Message);
            }
        }

        private void CALLAZA_m_FillMatrix()
        {
            try
            {
                string callaza_l_sInStr;

                string callaza_l_sDatumUctoDok;

                string callaza_l_sDatumUctoDokDO;

                string callaza_l_sCiselOrgOD;

                string callaza_l_sCiselOrgDO;

                string callaza_l_sCiselOrgDELIT;

                // Each call starts from a fresh copy of template 1. The template is swapped below
                // when the U_KELAR_FOZD setting is "Y".
                string callaza_l_sParametrCF = this.callaza_i_sSelectMatrixFilt;

                // Date and partner values have single quotes doubled before they are put inside
                // SQL string literals.
                callaza_l_sDatumUctoDok = CALLAZA_m_SqlText(this.CALLAZA_p_Items["CALLAZA_EDUC1"].CALLAZA_p_ValueConverted);
                callaza_l_sDatumUctoDokDO = CALLAZA_m_SqlText(this.CALLAZA_p_Items["CALLAZA_EDUC2"].CALLAZA_p_ValueConverted);

                string callaza_l_sDatumSplnDokOD = CALLAZA_m_SqlText(this.CALLAZA_p_Items["CALLAZA_EDSP1"].CALLAZA_p_ValueConverted);
                string callaza_l_sDatumSplnDokDO = CALLAZA_m_SqlText(this.CALLAZA_p_Items["CALLAZA_EDSP2"].CALLAZA_p_ValueConverted);

                callaza_l_sCiselOrgOD = CALLAZA_m_SqlText(this.CALLAZA_p_Items["CALLAZA_EODB1"].CALLAZA_p_ValueConverted);
                callaza_l_sCiselOrgDO = CALLAZA_m_SqlText(this.CALLAZA_p_Items["CALLAZA_EODB2"].CALLAZA_p_ValueConverted);

                // The group code is not passed through CALLAZA_m_SqlText and is placed unquoted
                // below, so the group combo's values must be bare numeric codes.
                callaza_l_sCiselOrgDELIT = this.CALLAZA_p_Items["CALLAZA_CSKUP"].CALLAZA_p_ValueConverted;

                if (this.CALLAZA_p_Bussiness.p_Nastavenia["U_KELAR_FOZD"].ToString() == "Y")
                {
                    callaza_l_sParametrCF = this.callaza_i_sSelectMatrixFiltFOZD;
                }

                // Dátum účtovania dokladu
                if (callaza_l_sDatumUctoDok != "" && callaza_l_sDatumUctoDokDO != "") {
                    // Both bounds give an inclusive range, and one bound gives a one-sided test.
                    // With neither bound, "1=1" leaves the placeholder as a term that is always
                    // true, so the template's WHERE clause stays valid.
                    callaza_l_sInStr = "\"S_DatUct\">='" + callaza_l_sDatumUctoDok + "' AND \"S_DatUct\"<='" + callaza_l_sDatumUctoDokDO + "'";
                } else if (callaza_l_sDatumUctoDok != "" && callaza_l_sDatumUctoDokDO == "") {
                    callaza_l_sInStr = "\"S_DatUct\">='" + callaza_l_sDatumUctoDok + "'";
                } else if (callaza_l_sDatumUctoDok == "" && callaza_l_sDatumUctoDokDO != "") {
                    callaza_l_sInStr = "\"S_DatUct\"<='" + callaza_l_sDatumUctoDokDO + "'";
                } else {
                    callaza_l_sInStr = "1=1";
                }

                // Replace swaps every occurrence, so a template may use the same placeholder more
                // than once.
                callaza_l_sParametrCF = callaza_l_sParametrCF.Replace("callaza_parameter5", callaza_l_sInStr);

                // Dátum splatnosti dokladu
                if ((callaza_l_sDatumSplnDokOD != "" && callaza_l_sDatumSplnDokDO != ""))
                {
                    callaza_l_sInStr = "\"S_DatSpl\">='" + callaza_l_sDatumSplnDokOD + "' AND \"S_DatSpl\"<='" + callaza_l_sDatumSplnDokDO + "'";
                }
                else if (callaza_l_sDatumSplnDokOD != "" && callaza_l_sDatumSplnDokDO == "")
                {
                    callaza_l_sInStr = "\"S_DatSpl\">='" + callaza_l_sDatumSplnDokOD + "'";
                }
                else if (callaza_l_sDatumSplnDokOD == "" && callaza_l_sDatumSplnDokDO != "")
                {
                    callaza_l_sInStr = "\"S_DatSpl\"<='" + callaza_l_sDatumSplnDokDO + "'";
                }
                else
                {
                    callaza_l_sInStr = "1=1";
                }

                // The due-date condition goes into callaza_parameter1 and the posting-date
                // condition into callaza_parameter5. The templates must use those names in that
                // sense.
                callaza_l_sParametrCF = callaza_l_sParametrCF.Replace("callaza_parameter1", callaza_l_sInStr);

                // The Pym condition applies only when the setting is non-empty and the hidden mode
                // box is checked. The code is quoted as a Unicode literal.
                if (this.callaza_i_sFPM != "" && this.CALLAZA_p_Items["CALLAZA_HFPM"].CALLAZA_p_SboCheckBox.Checked)
                {
                    callaza_l_sInStr = "\"Pym\"=N'" + CALLAZA_m_SqlText(this.callaza_i_sFPM) + "'";
                }
                else
                {
                    callaza_l_sInStr = "1=1";
                }

                callaza_l_sParametrCF = callaza_l_sParametrCF.Replace("callaza_parameter6", callaza_l_sInStr);

                // Číslo organizácie
                if (callaza_l_sCiselOrgOD != "" && callaza_l_sCiselOrgDO != "") {
                    // Partner codes are compared as N-prefixed strings, so the range follows text
                    // order. For example, C100 to C200 also includes C1500, because "C15" sorts
                    // before "C2".
                    callaza_l_sInStr = "\"S_CC\">=N'" + callaza_l_sCiselOrgOD + "' AND \"S_CC\"<=N'" + callaza_l_sCiselOrgDO + "'";
                } else if (callaza_l_sCiselOrgOD != "" && callaza_l_sCiselOrgDO == "") {
                    callaza_l_sInStr = "\"S_CC\">=N'" + callaza_l_sCiselOrgOD + "'";
                } else if (callaza_l_sCiselOrgOD == "" && callaza_l_sCiselOrgDO != "") {
                    callaza_l_sInStr = "\"S_CC\"<=N'" + callaza_l_sCiselOrgDO + "'";
                } else {
                    callaza_l_sInStr = "1=1";
                }

                callaza_l_sParametrCF = callaza_l_sParametrCF.Replace("callaza_parameter2", callaza_l_sInStr);

                // An empty group combo means no group filter.
                if (callaza_l_sCiselOrgDELIT != "")
                {
                    callaza_l_sInStr = "\"GroupCode\"=" + callaza_l_sCiselOrgDELIT;
                }
                else
                {
                    callaza_l_sInStr = "1=1";
                }

                callaza_l_sParametrCF = callaza_l_sParametrCF.Replace("callaza_parameter3", callaza_l_sInStr);

                // callaza_parameter4 receives the local currency code as is, with no quoting added
                // here.
                callaza_l_sParametrCF = callaza_l_sParametrCF.Replace("callaza_parameter4", this.CALLAZA_p_AddOn.CALLAZA_p_LocalCurrency);

                // The matrix and the sum are cleared before reloading, so the old total never
                // stays next to new rows.
                this.callaza_i_clsMatrix.CALLAZA_m_Clear();
                this.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(this.CALLAZA_p_SboForm, "CALLAZA_ESUM", 0);

                // The finally block unfreezes the form whether or not the load succeeds.
                this.CALLAZA_p_SboForm.Freeze(true);
                this.callaza_i_clsMatrix.CALLAZA_m_SetMatrixFromDataSupply(callaza_l_sParametrCF);
            }
            catch (Exception ex)
            {
                this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(ex.Message);
            }
            finally
            {
                this.CALLAZA_p_SboForm.Freeze(false);
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil. A null value is returned as null.
        /// </summary>
        private static string CALLAZA_m_SqlText(string callaza_a_sValue)
        {
            return callaza_a_sValue == null ? null : callaza_a_sValue.Replace("'", "''");
        }

        /// <summary>
        /// Walks the Col2 mark cells with a 1-based row counter and adds the Col7U amount of each
        /// checked row. For example, rows 1 and 3 marked with 100.50 and 20 give 120.50. An empty
        /// matrix gives 0. A failure partway returns whatever was summed before it.
        /// </summary>
        private decimal CALLAZA_m_GetSelectedDocTotals()
        {
            decimal callaza_l_Total = 0;

            try
            {
                SAPbouiCOM.Cells callaza_l_sboCellsMark = this.callaza_i_sboMatrix.Columns.Item("Col2").Cells;
                SAPbouiCOM.Cells callaza_l_sboCellsAmount = this.callaza_i_sboMatrix.Columns.Item("Col7U").Cells;

                EditText callaza_l_EditText;

                int callaza_l_iRow = 0;

                foreach (SAPbouiCOM.Cell callaza_l_Cell in callaza_l_sboCellsMark)
                {
                    callaza_l_iRow++;

                    SAPbouiCOM.CheckBox callaza_l_CheckBox = (SAPbouiCOM.CheckBox)callaza_l_Cell.Specific;

                    if (callaza_l_CheckBox.Checked)
                    {
                        // Cell collections are indexed from 1, which is why the counter is
                        // increased before the amount cell is read.
                        callaza_l_EditText = (SAPbouiCOM.EditText)callaza_l_sboCellsAmount.Item(callaza_l_iRow).Specific;

                        // The amount text is parsed by the business layer's parser, not by
                        // decimal.Parse.
                        callaza_l_Total = callaza_l_Total + this.CALLAZA_p_Bussiness.CALLAZA_m_ParseDecimal(callaza_l_EditText.Value);
                    }
                }
            }
            catch
            {
            }

            return callaza_l_Total;
        }

        /// <summary>
        /// Hands the marked rows to the parent and closes this form.
        /// </summary>
        private void CALLAZA_m_FillOutDocList()
        {
            try
            {
                System.Data.DataTable callaza_l_DataTable = this.CALLAZA_m_GetMarkedRecords(this.callaza_i_clsMatrix, "Col2", "Y");

                this.callaza_i_clsFDFAKT.CALLAZA_p_DocList = callaza_l_DataTable;
                // The selected flag must be set before Close, because the close handler clears the
                // parent's list whenever this flag is false.
                this.callaza_i_clsFDFAKT.CALLAZA_p_FVFAKTSelected = true;

                this.CALLAZA_p_SboForm.Close();
            }
            catch (Exception ex)
            {
                this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(ex.Message);
            }
        }

        /// <summary>
        /// Finds the rows whose mark column converts to callaza_a_sMarkValue and returns them as a
        /// DataTable. An empty matrix gives a table with no columns. With no marked rows the table
        /// has columns but no rows.
        /// </summary>
        private System.Data.DataTable CALLAZA_m_GetMarkedRecords(CALLAZA.Base.Form.CALLAZA_Matrix callaza_a_clsMatrix, string callaza_a_sMarkColumn, string callaza_a_sMarkValue)
        {
            System.Data.DataTable callaza_l_DataTable = new System.Data.DataTable();

            SAPbouiCOM.Matrix callaza_l_sboMatrix = callaza_a_clsMatrix.CALLAZA_p_SboMatrix;
            int callaza_l_iRowCount = callaza_l_sboMatrix.RowCount;

            if (callaza_l_iRowCount > 0)
            {
                CALLAZA.Base.Form.CALLAZA_ColumnMtx callaza_l_clsMarkColumn = callaza_a_clsMatrix.CALLAZA_p_ColumnsMtx[callaza_a_sMarkColumn];
                ArrayList callaza_l_alMarkedRows = new ArrayList();

                for (int callaza_l_iRow = 1; callaza_l_iRow <= callaza_l_iRowCount; callaza_l_iRow++)
                {
                    // GetLineData loads the row into the columns' data sources. The mark column's
                    // converted value read next therefore belongs to this row.
                    callaza_l_sboMatrix.GetLineData(callaza_l_iRow);

                    if (callaza_l_clsMarkColumn.CALLAZA_p_ValueConverted == callaza_a_sMarkValue)
                    {
                        callaza_l_alMarkedRows.Add(callaza_l_iRow);
                    }
                }

                callaza_l_DataTable = this.CALLAZA_m_GetMarkedRecords(callaza_a_clsMatrix, callaza_l_alMarkedRows);
            }

            return callaza_l_DataTable;
        }

        /// <summary>
        /// Builds one DataTable column per matrix column, named by alias with the UID as caption,
        /// and adds one row per listed matrix row. Every value is stored as the column's converted
        /// value at that row.
        /// </summary>
        private System.Data.DataTable CALLAZA_m_GetMarkedRecords(CALLAZA.Base.Form.CALLAZA_Matrix callaza_a_clsMatrix, ArrayList callaza_a_alMarkedRows)
        {
            System.Data.DataTable callaza_l_DataTable = new System.Data.DataTable();

            CALLAZA.Base.Form.CALLAZA_ColumnsMtx callaza_l_clsColumns = callaza_a_clsMatrix.CALLAZA_p_ColumnsMtx;
            DataRow callaza_l_DataRow;

            foreach (CALLAZA.Base.Form.CALLAZA_ColumnMtx callaza_l_clsColumn in callaza_l_clsColumns)
            {
                // Consumers must look up values by column alias. The UID survives only as the
                // caption.
                callaza_l_DataTable.Columns.Add(callaza_l_clsColumn.CALLAZA_p_ColumnAlias).Caption = callaza_l_clsColumn.CALLAZA_p_ColumnUID;
            }

            foreach (int callaza_l_iRow in callaza_a_alMarkedRows)
            {
                // Reads row data through this form's own matrix field, not through the matrix
                // passed in. That is the same object only because the caller hands in
                // callaza_i_clsMatrix, so keep that pairing.
                this.callaza_i_sboMatrix.GetLineData(callaza_l_iRow);

                callaza_l_DataRow = callaza_l_DataTable.NewRow();
                // The row is attached to the table before it is filled. The loop below sets every
                // column from the values loaded by GetLineData.
                callaza_l_DataTable.Rows.Add(callaza_l_DataRow);

                foreach (CALLAZA.Base.Form.CALLAZA_ColumnMtx callaza_l_clsColumn in callaza_l_clsColumns)
                {
                    // Indexes the column collection with the column object itself to read the
                    // converted value loaded for the current row.
                    callaza_l_DataRow[callaza_l_clsColumn.CALLAZA_p_ColumnAlias] = callaza_l_clsColumns[callaza_l_clsColumn].CALLAZA_p_ValueConverted;
                }
            }

            return callaza_l_DataTable;
        }
    }
}

/*
 * Shows a matrix of batches for a CALLAZA_FVPLN parent form and hands the series the user ticks
 * back to that parent. Loading fills matrix CALLAZA_MPP from the first select in the form's SQL
 * source file, binds its user data sources and sets the parent's CALLAZA_p_ActiveFZPP to true.
 * Pressing "1" in update mode requires all ticked rows to share the same _usdMena, _usdMethod and
 * _usdGrouped values. It then joins their series with commas, compares two duplicate selects, and
 * writes the series and grouping to the parent before closing. Pressing "2" clears the parent's
 * series, and double-clicking a row opens the CALLAZA_FDPPLN detail form for that row's series.
 */
using System;
using SAPbouiCOM;
using CALLAZA.Base;

namespace CALLAZA.BANKA
{
    public class CALLAZA_FZPP : CALLAZA.Base.Form.CALLAZA_Form
    {
        // Private members definition
        private CALLAZA_AddOn callaza_i_clsAddOn;
        /// <summary>
        /// Used as the form key when error texts are looked up through CALLAZA_Lang.
        /// </summary>
        private string callaza_i_sFormName = "CALLAZA_FZPP";
        private string callaza_i_sErrMsg = string.Empty;
        private SAPbouiCOM.Matrix _sboMatrix;
        /// <summary>
        /// Bound in CALLAZA_m_LoadForm; they hold one matrix row's values only after GetLineData
        /// has copied that row into them.
        /// </summary>
        private UserDataSource _usdSeries, _usdMena, _usdMethod, _usdGrouped, _usdYN;
        /// <summary>
        /// Set only when the parent object's runtime type is CALLAZA.BANKA.CALLAZA_FVPLN; in every
        /// other case it stays null, although loading and both buttons dereference it.
        /// </summary>
        private CALLAZA_FVPLN _clsFVPLN;
        private string _sSeries = "";
        private System.Collections.Hashtable _htFZPPParams = new System.Collections.Hashtable();
        private string callaza_i_sSelectMatrix = "";
        private string callaza_i_sSelectDuplDoklad1 = "";
        private string callaza_i_sSelectDuplDoklad2 = "";

        // Constructors / destructor definition
        public CALLAZA_FZPP(CALLAZA.BANKA.CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName,
                object callaza_a_ParentObject) : base(callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject)
        {
            this.callaza_i_clsAddOn = callaza_a_clsAddOn;

            // With no parent object the type switch is skipped and _clsFVPLN stays null.
            if (callaza_a_ParentObject != null)
            {
                switch (this.CALLAZA_p_ParentObject.GetType().FullName)
                {
                    case "CALLAZA.BANKA.CALLAZA_FVPLN": this._clsFVPLN = (CALLAZA_FVPLN)this.CALLAZA_p_ParentObject; break;
                }
            }
            // Selects 1–3 are read from the form's SQL source file: the matrix fill and the two
            // duplicate checks. Each duplicate check has its "callaza_parameter" placeholder
            // replaced by the series list.
            this.callaza_i_sSelectMatrix = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(this.CALLAZA_p_SqlSourceFileName, 1);
            this.callaza_i_sSelectDuplDoklad1 = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(this.CALLAZA_p_SqlSourceFileName, 2);
            this.callaza_i_sSelectDuplDoklad2 = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(this.CALLAZA_p_SqlSourceFileName, 3);
        }



        // Properties definition
        public CALLAZA_AddOn CALLAZA_p_AddOn
        {
            get { return callaza_i_clsAddOn; }
        }

        public CALLAZA_Bussiness CALLAZA_p_Bussiness
        {
            get { return this.CALLAZA_p_AddOn.CALLAZA_p_Bussiness; }
        }
        /// <summary>
        /// Holds the series of the last double-clicked row and is empty until a row is
        /// double-clicked.
        /// </summary>
        public string CALLAZA_p_Series
        {
            get { return this._sSeries; }
        }

        // Methods definition
        #region Overrided methods
        protected override void CALLAZA_m_FormLoadEvent()
        {
            CALLAZA_m_LoadForm();
            base.CALLAZA_m_FormLoadEvent();
        }
        #endregion

        protected override void CALLAZA_m_DOUBLE_CLICK_BeforeActionTRUE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            // The empty catch lets any failure pass, so the base handler below always runs and
            // sets BubbleEvent.
            try // for the case Register was not clicked
            {
                // Row 0 is the column header, so only data rows open the detail.
                if (pVal.Row > 0)
                {
                    switch (pVal.ItemUID)
                    {
                        case "CALLAZA_MPP": this.CALLAZA_m_DetailDavky(ref pVal); break;
                    }
                }
            }
            catch { }

            base.CALLAZA_m_DOUBLE_CLICK_BeforeActionTRUE(ref pVal, out BubbleEvent);
        }

        protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            // The event continues by default; only the checks below, or an error while handling
            // "1", clear this.
            BubbleEvent = true;
            try
            {
                switch (pVal.ItemUID)
                {
                    case "1":
                        string sSeries = "";
                        string sGrouped = "";
                        // Outside update mode, or with an empty matrix, "1" writes nothing to the
                        // parent and goes straight on to the base handler.
                        if (pVal.FormMode == (int)BoFormMode.fm_UPDATE_MODE && this._sboMatrix.RowCount > 0)
                        {
                            string sTestMena = "";
                            for (int i = 1; i <= this._sboMatrix.RowCount; i++)
                            {
                                _sboMatrix.GetLineData(i);
                                // Rows whose tick column is not "Y" are ignored entirely.
                                if (this._usdYN.ValueEx == "Y")
                                {
                                    // The first ticked row sets the reference key, for example
                                    // "EUR|T|Y"; a later ticked row giving "EUR|T|N" differs in
                                    // its last part, so the loop stops with message 01 and the
                                    // event is cancelled.
                                    if (sTestMena == "")
                                    {
                                        sTestMena = this._usdMena.ValueEx + "|" + this._usdMethod.ValueEx + "|" +
                                            this._usdGrouped.ValueEx;
                                    }
                                    if (sTestMena != this._usdMena.ValueEx + "|" + this._usdMethod.ValueEx + "|" +
                                            this._usdGrouped.ValueEx)
                                    {
                                        sSeries = "";
                                        BubbleEvent = false;
                                        this.callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, 
                                            this.callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE_01");
                                        this.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg, 1);
                                        break;
                                    }
                                    // Series build up with a trailing comma, for example "10,11,",
                                    // which is trimmed below to "10,11"; with no ticked row, the
                                    // empty string goes into both selects.
                                    sSeries += this._usdSeries.ValueEx + ",";
                                    sGrouped = this._usdGrouped.ValueEx;
                                }
                            }
                            if (BubbleEvent)
                            {
                                if (sSeries != "")
                                {
                                    sSeries = sSeries.Substring(0, sSeries.Length - 1);
                                }
                                String sSqlDupl = this.callaza_i_sSelectDuplDoklad1.Replace("callaza_parameter", sSeries);
                                String sVystup = this.CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(sSqlDupl);
                                sSqlDupl = this.callaza_i_sSelectDuplDoklad2.Replace("callaza_parameter", sSeries);
                                // Both duplicate selects get the same series list, and only their
                                // first values are compared; when the values differ, the user is
                                // asked, and only answer 1 (yes) lets the event go on.
                                if (CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(sSqlDupl) != sVystup)
                                {
                                    this.callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, 
                                        this.callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE_02");
                                    this.callaza_i_sErrMsg = this.callaza_i_sErrMsg.Replace("%par1%", "\r\n");
                                    BubbleEvent = this.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg, 2,
                                        CALLAZA_p_Bussiness.CALLAZA_p_MessageYes, CALLAZA_p_Bussiness.CALLAZA_p_MessageNo) == 1;
                                }
                            }
                            // Reached with BubbleEvent still true only when every check passed or
                            // the user confirmed. The grouping passed on is the last ticked row's
                            // value, which matches every ticked row after the check above.
                            if (BubbleEvent)
                            {
                                this._clsFVPLN.CALLAZA_p_SeriesPP = sSeries;
                                this._clsFVPLN.CALLAZA_p_GroupedPP = sGrouped;
                                this.CALLAZA_p_SboForm.Close();
                            }
                        }
                        break;
                    case "2":
                        // Leaving with "2" clears the series on the parent, so the parent receives
                        // no selection.
                        this._clsFVPLN.CALLAZA_p_SeriesPP = "";
                        break;
                }

            }
            catch (Exception err)
            {
                string errMess = err.Message;
                // An error cancels the event and is shown only for button "1"; for any other item
                // it is swallowed and the event continues.
                if (pVal.ItemUID == "1")
                {
                    BubbleEvent = false;
                    this.CALLAZA_p_SboApplication.MessageBox(errMess, 1);
                }
            }

            // The base handler runs only when nothing above cancelled the event.
            if (BubbleEvent)
            {
                base.CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref pVal, out BubbleEvent);
            }
        }

        private void CALLAZA_m_LoadForm()
        {
            try
            {
                // All six toolbar icons are switched off while this form is active.
                base.CALLAZA_m_SwitchToolBarIcons(false, false, false, false, false, false);

                // nastaveni matice
                this.CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixFromDataSupply(this.CALLAZA_p_SboForm, "CALLAZA_MPP", callaza_i_sSelectMatrix);
                // The matrix is filled before its item and data sources are looked up, so these
                // bindings refer to the loaded data.
                _sboMatrix = (SAPbouiCOM.Matrix)CALLAZA_p_SboForm.Items.Item("CALLAZA_MPP").Specific;
                _usdSeries = CALLAZA_p_SboForm.DataSources.UserDataSources.Item("S_CALLAZA_SER");
                _usdMena = CALLAZA_p_SboForm.DataSources.UserDataSources.Item("S_CALLAZA_MEN");
                _usdMethod = CALLAZA_p_SboForm.DataSources.UserDataSources.Item("S_CALLAZA_MET");
                _usdGrouped = CALLAZA_p_SboForm.DataSources.UserDataSources.Item("S_CALLAZA_GRP");
                _usdYN = CALLAZA_p_SboForm.DataSources.UserDataSources.Item("S_CALLAZA_YN");
                // Tells the parent form that this selection form is currently open.
                _clsFVPLN.CALLAZA_p_ActiveFZPP = true;
            }
            catch (System.Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Reached only from a double-click on a data row of CALLAZA_MPP; it reads that row's Col1
        /// cell.
        /// </summary>
        private void CALLAZA_m_DetailDavky(ref SAPbouiCOM.ItemEvent pVal)
        {
            try
            {
                // The batch series is stored before the detail form is created, so the detail form
                // can read it through CALLAZA_p_Series with this form as its parent.
                _sSeries = this.CALLAZA_p_Matrixes["CALLAZA_MPP"].CALLAZA_m_GetCellValue("Col1", pVal.Row);
                // spusteni detailu dat
                this.CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FDPPLN", this);
            }
            catch (System.Exception err)
            {
                // Failures from reading the cell or creating the detail form go back to the
                // double-click handler, whose empty catch discards them.
                throw err;
            }
        }


    }
}

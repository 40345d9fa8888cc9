/*
 * Shows a list of cash desks in a matrix and lets the user open one for V or P work, add or edit
 * one in the CALLAZA_FDPOKL form, or delete one together with its operations. The constructor
 * loads all SQL texts once from the form's XML source, and the load handler fills the matrix.
 * Click and link handlers store the chosen row's ID and code, which the button handlers then read.
 * Three V flags and three P flags (activated, selected, completed) are public so other code can
 * set them; the activate handler reads them to switch from one mode to the other. Each refresh
 * clears the stored row.
 */
using System;
using System.Collections;
using System.Data;
using TorneVoCOM;

namespace CALLAZA.BANKA
{
    /// <summary>
    /// Form class that keeps the selected cash desk and the mode flags between SBO events, on top
    /// of the shared CALLAZA_Form base.
    /// </summary>
    public class CALLAZA_FVPOKL : CALLAZA.Base.Form.CALLAZA_Form
    {
        #region deklarace

        /// <summary>
        /// Typed add-on reference, kept so its properties can be reached without casting what the
        /// base receives.
        /// </summary>
        private CALLAZA.BANKA.CALLAZA_AddOn callaza_i_clsAddOn;

        /// <summary>
        /// Written into the add-on's current form name on every activation, and used as the key for
        /// looking up this form's error texts.
        /// </summary>
        private string callaza_i_sFormName = "CALLAZA_FVPOKL";
        private string callaza_i_sErrMsg = string.Empty;

        /// <summary>
        /// User table whose record is removed in the delete transaction, keyed by the value in the
        /// primary key item.
        /// </summary>
        private string callaza_i_sUserTableName = "WELRILIO_BCISPOKL";

        /// <summary>
        /// Matrix wrapper for CALLAZA_MPOKL; it is set only in CALLAZA_m_LoadForm, so handlers that
        /// use it depend on the form having loaded first.
        /// </summary>
        private CALLAZA.Base.Form.CALLAZA_Matrix callaza_i_clsMatrix;

        /// <summary>
        /// Tells the CALLAZA_FDPOKL form, through public properties, whether it was opened to add
        /// or to modify; the handlers always set the two flags as opposite values.
        /// </summary>
        private bool callaza_i_bPressed_ADD = false;
        private bool callaza_i_bPressed_MODIFY = false;

        /// <summary>
        /// V mode state: Activated is set when the V menu is started, and the activate handler
        /// reads Completed. Selected is only reset here; other code sets it through its property.
        /// </summary>
        private bool callaza_i_bSelectedV = false;
        private bool callaza_i_bActivatedV = false;
        private bool callaza_i_bCompletedV = false;

        /// <summary>
        /// Same three-flag state for P mode, reset in callaza_m_ActivatePrijemVydaj.
        /// </summary>
        private bool callaza_i_bSelectedP = false;
        private bool callaza_i_bActivatedP = false;
        private bool callaza_i_bCompletedP = false;

        /// <summary>
        /// ID (Col1) and code (CALLAZA_KOD) of the last clicked row; both must be non-empty before
        /// open or delete, and CALLAZA_m_Refresh clears them.
        /// </summary>
        private string callaza_i_sIDPokl = "";
        private string callaza_i_sKodPokladny = "";

        /// <summary>
        /// Filled again on each successful CALLAZA_m_Init and handed to CALLAZA_Pokladna; the
        /// public fields are also exposed through read-only properties.
        /// </summary>
        public System.Data.DataTable callaza_i_dtCiselnikPokladen = new System.Data.DataTable();
        public System.Data.DataTable callaza_i_dtPokladniOperace = new System.Data.DataTable();

        /// <summary>
        /// SQL texts read from the XML source by index in the constructor; the ones with
        /// placeholders are copied and filled on each use.
        /// </summary>
        private string callaza_i_sSelectPokl = "";
        private string callaza_i_sSelectExistUdaje = "";
        private string callaza_i_sSelectCisPokl = "";
        private string callaza_i_sSelectPoklOper = "";
        private string callaza_i_sSelectDeletePoklOper = "";

        #endregion deklarace

        public CALLAZA_FVPOKL(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, object callaza_a_ParentObject) : base(callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject)
        {
            callaza_i_clsAddOn = callaza_a_clsAddOn;

            // Index 1 is the matrix query, 2 the existing-data check, 3 or 4 the cash desk list, 5
            // the operations, and 6 the deletion of operations.
            callaza_i_sSelectPokl = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(this.CALLAZA_p_SqlSourceFileName, 1);

            // When account segmentation is on, query 4 is used instead of 3; either one may hold
            // the placeholders that CALLAZA_m_Init fills.
            if (callaza_i_clsAddOn.CALLAZA_p_EnableAccountSegmentation)
                callaza_i_sSelectCisPokl = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(this.CALLAZA_p_SqlSourceFileName, 4);
            else
                callaza_i_sSelectCisPokl = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(this.CALLAZA_p_SqlSourceFileName, 3);

            callaza_i_sSelectExistUdaje = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(this.CALLAZA_p_SqlSourceFileName, 2);
            callaza_i_sSelectPoklOper = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(this.CALLAZA_p_SqlSourceFileName, 5);
            callaza_i_sSelectDeletePoklOper = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(this.CALLAZA_p_SqlSourceFileName, 6);
        }

        #region vlastnosti

        public CALLAZA.BANKA.CALLAZA_AddOn CALLAZA_p_AddOn
        {
            get { return callaza_i_clsAddOn; }
        }

        public CALLAZA_Bussiness CALLAZA_p_Bussiness
        {
            get { return CALLAZA_p_AddOn.CALLAZA_p_Bussiness; }
        }

        public string CALLAZA_p_KodPokladny
        {
            get { return callaza_i_sKodPokladny; }
        }

        public bool CALLAZA_p_ActivatedV
        {
            get { return callaza_i_bActivatedV; }
            set { callaza_i_bActivatedV = value; }
        }

        public bool CALLAZA_p_ActivatedP
        {
            get { return callaza_i_bActivatedP; }
            set { callaza_i_bActivatedP = value; }
        }

        public bool CALLAZA_p_SelectedV
        {
            get { return callaza_i_bSelectedV; }
            set { callaza_i_bSelectedV = value; }
        }

        public bool CALLAZA_p_SelectedP
        {
            get { return callaza_i_bSelectedP; }
            set { callaza_i_bSelectedP = value; }
        }

        public bool CALLAZA_p_CompletedV
        {
            get { return callaza_i_bCompletedV; }
            set { callaza_i_bCompletedV = value; }
        }

        public bool CALLAZA_p_CompletedP
        {
            get { return callaza_i_bCompletedP; }
            set { callaza_i_bCompletedP = value; }
        }

        public DataTable CALLAZA_p_CiselnikPokladen
        {
            get { return callaza_i_dtCiselnikPokladen; }
        }

        public DataTable CALLAZA_p_PokladniOperace
        {
            get { return callaza_i_dtPokladniOperace; }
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

        #endregion vlastnosti

        #region Metody

        protected override void CALLAZA_m_FormLoadEvent()
        {
            CALLAZA_m_LoadForm();
            base.CALLAZA_m_FormLoadEvent();
        }

        /// <summary>
        /// On each activation, if one mode has finished while the other was started, the finished
        /// flag is cleared and the other mode's menu is opened. Example: CompletedV true and
        /// ActivatedP true opens P.
        /// </summary>
        protected override void CALLAZA_m_FORM_ACTIVATE_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            CALLAZA_p_AddOn.CALLAZA_p_CurrentFormName = callaza_i_sFormName;

            try
            {
                // Both operands are plain bools, so the & gives the same result as &&.
                if (callaza_i_bCompletedV & callaza_i_bActivatedP) // P AND V TY PROHODI TO SE ZOBACENIM FORMU
                {
                    callaza_i_bCompletedV = false;
                    callaza_m_ActivatePrijemVydaj("P");
                }
                else if (callaza_i_bCompletedP & callaza_i_bActivatedV)
                {
                    callaza_i_bCompletedP = false;
                    callaza_m_ActivatePrijemVydaj("V");
                }
            }
            catch
            {
                // lile je formular uzavren - automaticky pak zpusobi chybu
            }

            // Placed after the try so the base handler runs even when the switch throws.
            base.CALLAZA_m_FORM_ACTIVATE_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// Before the click is handled, a click on column Col0 of a data row stores that row's ID
        /// and code. The matrix selection is cleared first.
        /// </summary>
        protected override void CALLAZA_m_CLICK_BeforeActionTRUE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                var callaza_sItemUID = pVal.ItemUID;

                // Row 0 is skipped because data rows start at 1.
                if (callaza_sItemUID == "CALLAZA_MPOKL" && pVal.Row > 0 && pVal.ColUID == "Col0")
                {
                    callaza_i_clsMatrix.CALLAZA_p_SboMatrix.ClearSelections();
                    callaza_i_sIDPokl = callaza_i_clsMatrix.CALLAZA_m_GetCellValue("Col1", pVal.Row);
                    callaza_i_sKodPokladny = callaza_i_clsMatrix.CALLAZA_m_GetCellValue("CALLAZA_KOD", pVal.Row);
                }
            }
            catch
            {
                // Just in caase there is no row selected
            }

            // The exception is swallowed above, so the base always receives the event.
            base.CALLAZA_m_CLICK_BeforeActionTRUE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// A link click on the code column sets modify mode and opens the detail form for that row,
        /// with this form as its parent.
        /// </summary>
        protected override void CALLAZA_m_MATRIX_LINK_PRESSED_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                var callaza_sItemUID = pVal.ItemUID;

                if (callaza_sItemUID == "CALLAZA_MPOKL" && pVal.Row > 0 && pVal.ColUID == "CALLAZA_KOD")
                {
                    callaza_i_sIDPokl = callaza_i_clsMatrix.CALLAZA_m_GetCellValue("Col1", pVal.Row);
                    callaza_i_sKodPokladny = callaza_i_clsMatrix.CALLAZA_m_GetCellValue("CALLAZA_KOD", pVal.Row);
                    callaza_i_bPressed_ADD = false;
                    callaza_i_bPressed_MODIFY = true;

                    CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FDPOKL", this);
                }
            }
            catch
            {
                // Just in caase there is no row selected
            }

            base.CALLAZA_m_MATRIX_LINK_PRESSED_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// BubbleEvent starts true and is set to false only on failure, so a failed open keeps the
        /// base handler from running.
        /// </summary>
        protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;

            switch (pVal.ItemUID)
            {
                case "CALLAZA_BOP":
                    // With an empty matrix the button does nothing and the event still bubbles.
                    if (callaza_i_clsMatrix.CALLAZA_m_RowsCount() > 0)
                    {
                        if (callaza_i_sIDPokl != "" && callaza_i_sKodPokladny != "")
                        {
                            // The V menu is opened only after CALLAZA_Pokladna has been set up for
                            // the chosen code; the three V flags are set just as
                            // callaza_m_ActivatePrijemVydaj("V") sets them.
                            if (CALLAZA_m_Init(callaza_i_sKodPokladny))
                            {
                                base.CALLAZA_p_CallerForm = this;

                                callaza_i_bActivatedV = true; // v pripade ze CALLAZA_m_Init skonci uspesne
                                callaza_i_bSelectedV = false;
                                callaza_i_bCompletedV = false;
                                CALLAZA_p_SboApplication.ActivateMenuItem("2818");
                            }
                            else
                            {
                                BubbleEvent = false;
                                ((SAPbouiCOM.Item)base.CALLAZA_p_Items["CALLAZA_BOP"].CALLAZA_p_SboItem).Enabled = false;
                                callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE_02");
                                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");
                            }
                        }
                        else
                        {
                            BubbleEvent = false;
                            callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE_01");
                            CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");
                        }
                    }
                    break;

                case "CALLAZA_BADD":
                    // Add mode; no row needs to be selected for this.
                    callaza_i_bPressed_ADD = true;
                    callaza_i_bPressed_MODIFY = false;
                    CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FDPOKL", this);
                    break;

                case "CALLAZA_BDEL":
                    // Delete always ends with a refresh, so the stored selection is cleared
                    // whatever the user answers.
                    CALLAZA_m_DELETE_Pokladna();
                    break;
            }

            if (BubbleEvent)
                base.CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// Turns off all six toolbar icons, binds the matrix, fills it and enables the open button
        /// only when rows exist. Any exception is shown in a message box instead of being raised.
        /// </summary>
        private void CALLAZA_m_LoadForm()
        {
            try
            {
                base.CALLAZA_m_SwitchToolBarIcons(false, false, false, false, false, false);

                callaza_i_clsMatrix = base.CALLAZA_p_Matrixes["CALLAZA_MPOKL"];
                callaza_i_clsMatrix.CALLAZA_m_SetMatrixFromDataSupply(callaza_i_sSelectPokl);
                base.CALLAZA_p_Items["CALLAZA_BOP"].CALLAZA_p_SboItem.Enabled = callaza_i_clsMatrix.CALLAZA_m_RowsCount() > 0;

                base.CALLAZA_m_ModeOk();
            }
            catch (Exception callaza_e)
            {
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_e.Message, 1, "OK", "", "");
            }
        }

        /// <summary>
        /// Fills the cash desk and operations tables, reads the multi-dimension info, and
        /// initialises CALLAZA_Pokladna for the given code. Returns true only if every step
        /// completes; on any exception it shows the _02 message and returns false.
        /// </summary>
        private bool CALLAZA_m_Init(string callaza_a_sKodPokladny)
        {
            bool callaza_bResult = false;
            try
            {
                string callaza_sMultiDim1 = "";
                string callaza_sMultiDim2 = "";
                Hashtable callaza_htMultiDim = CALLAZA_p_Bussiness.CALLAZA_m_GetMultiDimInfo(out callaza_sMultiDim1, out callaza_sMultiDim2);

                // Replace swaps every occurrence, so callaza_parameter1 becomes the local currency
                // and callaza_parameter2 becomes the account segment separator. The stored
                // template is left as it was for later calls.
                string callaza_SelectCisPokl = callaza_i_sSelectCisPokl.Replace("callaza_parameter1", callaza_i_clsAddOn.CALLAZA_p_LocalCurrency);
                callaza_SelectCisPokl = callaza_SelectCisPokl.Replace("callaza_parameter2", callaza_i_clsAddOn.CALLAZA_p_AccountSegmentsSeparator);
                callaza_i_dtCiselnikPokladen = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(callaza_SelectCisPokl);

                callaza_i_dtPokladniOperace = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(callaza_i_sSelectPoklOper);

                string callaza_sUzavPerMesic = CALLAZA_p_Bussiness.CALLAZA_m_GetOption("POKL", "MesecTimer");
                callaza_sUzavPerMesic = callaza_sUzavPerMesic == string.Empty ? "0" : callaza_sUzavPerMesic;

                CALLAZA_Pokladna.CALLAZA_m_PokladnaInit(callaza_i_clsAddOn, callaza_a_sKodPokladny, callaza_i_dtCiselnikPokladen, callaza_i_dtPokladniOperace, callaza_sMultiDim1, callaza_sMultiDim2, callaza_htMultiDim);

                callaza_bResult = true;
            }
            catch (Exception)
            {
                callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_Init_02");
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
            }

            return callaza_bResult;
        }

        /// <summary>
        /// Sets this form as the caller, resets the chosen mode's flags with Activated true, and
        /// opens its menu item. Any string other than "V" or "P" only sets the caller.
        /// </summary>
        private void callaza_m_ActivatePrijemVydaj(string callaza_a_sMode)
        {
            base.CALLAZA_p_CallerForm = this;
            switch (callaza_a_sMode)
            {
                case "V":
                    callaza_i_bActivatedV = true;
                    callaza_i_bSelectedV = false;
                    callaza_i_bCompletedV = false;
                    CALLAZA_p_SboApplication.ActivateMenuItem("2818"); // menu pro VYDEJ
                    break;

                case "P":
                    callaza_i_bActivatedP = true;
                    callaza_i_bSelectedP = false;
                    callaza_i_bCompletedP = false;
                    CALLAZA_p_SboApplication.ActivateMenuItem("2817"); // menu pro PRIJEM
                    break;
            }
        }

        /// <summary>
        /// Asks for confirmation, then in one company transaction deletes the cash desk's
        /// operations and then its user-table record. The transaction is committed only if both
        /// steps succeed.
        /// </summary>
        private void CALLAZA_m_DELETE_Pokladna()
        {
            // The key is cleared first, so the key item stays empty when no row is selected.
            base.CALLAZA_p_PrimaryKeyItem.CALLAZA_p_Value = "";
            if (callaza_i_sIDPokl != "" && callaza_i_sKodPokladny != "")
            {
                try
                {
                    // v pripade mazani nového záznamu na nej neni vazba
                    base.CALLAZA_p_PrimaryKeyItem.CALLAZA_p_Value = callaza_i_sIDPokl;

                    bool callaza_bOK = false;

                    // Single quotes in the code are doubled before it goes into the SQL text; for
                    // example O'K becomes O''K.
                    string callaza_SqlUdajeExist = callaza_i_sSelectExistUdaje.Replace("callaza_parameter1", callaza_i_sKodPokladny.Replace("'", "''"));
                    CALLAZA.Base.DataSupply.CALLAZA_DataSupply callaza_ds = CALLAZA_p_Bussiness.CALLAZA_m_GetDataSupply(callaza_SqlUdajeExist);
                    // A first column other than "0" in the first row means related data exists, so
                    // the _01 warning is shown. An empty result or "0" gives the plain _02
                    // question.
                    if (callaza_ds.CALLAZA_p_Rows.Count > 0 && callaza_ds.CALLAZA_p_Rows[0].CALLAZA_p_Columns[0].CALLAZA_p_Value != "0")
                    {
                        callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_DELETE_Pokladna_01");
                        // MessageBox returns the 1-based number of the pressed button, so 1 is the
                        // first button, Yes.
                        callaza_bOK = CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 2, CALLAZA_p_Bussiness.CALLAZA_p_MessageYes, CALLAZA_p_Bussiness.CALLAZA_p_MessageNo, "") == 1; // Yes
                    }
                    else
                    {
                        callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_DELETE_Pokladna_02");
                        callaza_bOK = CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 2, CALLAZA_p_Bussiness.CALLAZA_p_MessageYes, CALLAZA_p_Bussiness.CALLAZA_p_MessageNo, "") == 1; // Yes
                    }

                    if (callaza_bOK)
                    {
                        CALLAZA_p_SboCompany.StartTransaction();
                        bool callaza_bProcessOK = true;

                        string callaza_Select = callaza_i_sSelectDeletePoklOper.Replace("callaza_parameter1", callaza_i_sKodPokladny.Replace("'", "''"));

                        // The record is deleted only after the operations are removed; if the SQL
                        // fails, its error text is shown and the transaction is rolled back.
                        if (CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(callaza_Select, out callaza_i_sErrMsg))
                        {
                            CALLAZA.Base.Record.CALLAZA_RecordResult callaza_res = CALLAZA_p_FormDataProcess.CALLAZA_m_RecordDelete(callaza_i_sUserTableName, CALLAZA_p_PrimaryKeyItem.CALLAZA_p_Value);
                            if (callaza_res.CALLAZA_p_IsError)
                            {
                                callaza_bProcessOK = false;
                                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_res.CALLAZA_p_ErrorDescription, 1, "", "", "");
                            }
                        }
                        else
                        {
                            callaza_bProcessOK = false;
                            CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                        }

                        if (callaza_bProcessOK)
                            CALLAZA_p_SboCompany.EndTransaction(BoWfTransOpt.wf_Commit);
                        else
                        {
                            // InTransaction is checked so a rollback is not attempted after the
                            // transaction has already ended.
                            if (CALLAZA_p_SboCompany.InTransaction)
                                CALLAZA_p_SboCompany.EndTransaction(BoWfTransOpt.wf_RollBack);
                        }
                    }
                }
                catch (Exception callaza_e)
                {
                    // Any exception rolls back an open transaction before it propagates. In that
                    // case the refresh at the end of the method is skipped.
                    if (CALLAZA_p_SboCompany.InTransaction)
                        CALLAZA_p_SboCompany.EndTransaction(BoWfTransOpt.wf_RollBack);

                    throw callaza_e;
                }
            }
            else
            {
                callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_DELETE_Pokladna_03");
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
            }

            CALLAZA_m_Refresh();
        }

        /// <summary>
        /// Reloads the matrix from the list query while the form is frozen, then recomputes the
        /// open button's state. The finally block always clears the stored row and the matrix
        /// selection.
        /// </summary>
        public void CALLAZA_m_Refresh()
        {
            // Tracks whether the form is still frozen, so finally unfreezes it only when an
            // exception came before the normal unfreeze.
            bool callaza_Freeze = false;

            try
            {
                CALLAZA_p_SboForm.Freeze(true);
                callaza_Freeze = true;

                callaza_i_clsMatrix.CALLAZA_m_Clear();
                callaza_i_clsMatrix.CALLAZA_m_SetMatrixFromDataSupply(callaza_i_sSelectPokl);

                CALLAZA_p_SboForm.Freeze(false);
                callaza_Freeze = false;

                // The matrix is updated only after unfreezing, in the normal path and in finally.
                callaza_i_clsMatrix.CALLAZA_m_Update();
                CALLAZA_p_Items["CALLAZA_BOP"].CALLAZA_p_SboItem.Enabled = callaza_i_clsMatrix.CALLAZA_m_RowsCount() > 0;
            }
            catch (Exception callaza_e)
            {
                throw callaza_e;
            }
            finally
            {
                if (callaza_Freeze)
                {
                    CALLAZA_p_SboForm.Freeze(false);
                    callaza_i_clsMatrix.CALLAZA_m_Update();
                }

                // Clearing these means the open and delete buttons need a new row click after any
                // refresh.
                callaza_i_sIDPokl = "";
                callaza_i_sKodPokladny = "";
                callaza_i_clsMatrix.CALLAZA_p_SboMatrix.ClearSelections();
            }
        }

        #endregion Metody
    }
}

/*
 * Shows a matrix of batches filtered by values taken from a CALLAZA_FVPPLN parent form, and lets
 * the user open a batch detail, print a batch order or payment advice, or reverse a batch. A click
 * in column Col0 stores the batch key from Col3 and the row number, and the three buttons read
 * that selection. A double click opens CALLAZA_FDPPLN with this form as parent, after storing the
 * clicked key behind CALLAZA_p_Ser. Printing writes report name, parameters and export path into
 * shared fields that CALLAZA_m_ThreadTlac reads on a separate STA thread, so each print first
 * waits for the previous thread to finish. Reversal runs the SQL templates loaded in the
 * constructor inside one company transaction, then clears the selection and reloads the matrix.
 */
using System;
using System.Collections;
using System.Data;
using System.Threading;
using CALLAZA.Base;
using TorneVoCOM;
using SAPbouiCOM;

namespace CALLAZA.BANKA
{
    /// <summary>
    /// Formulář seznam dávek
    /// </summary>
    public class CALLAZA_FZPPLN : CALLAZA.Base.Form.CALLAZA_Form
    {
        //vlastní formulář

        #region "Fields"
        /// <summary>
        /// AddOn this form belongs to.
        /// </summary>
        private CALLAZA_AddOn callaza_i_clsAddOn;

        /// <summary>
        /// Form key passed to CALLAZA_Lang when looking up the localized texts of this form's
        /// messages.
        /// </summary>
        private string callaza_i_sFormName = "CALLAZA_FZPPLN";
        /// <summary>
        /// Scratch holder for the last message text; every branch overwrites it before showing it,
        /// and reversal also receives its error text here.
        /// </summary>
        private string callaza_i_sErrMsg = string.Empty;

        /// <summary>
        /// Key of the last double-clicked row, set by CALLAZA_m_DetailDavky and exposed through
        /// CALLAZA_p_Ser.
        /// </summary>
        private string callaza_i_sSer = "";
        /// <summary>
        /// Key (Col3) of the row last clicked in Col0; empty means no selection, and every button
        /// checks this before acting. Cleared after a successful reversal.
        /// </summary>
        private string callaza_i_sID = "";
        /// <summary>
        /// Matrix row that belongs to callaza_i_sID, used by the advice button to read Col9; -1
        /// while nothing is selected.
        /// </summary>
        private int callaza_i_iRow = -1;

        /// <summary>
        /// Report name, location and parameters are written on the UI thread and read by
        /// CALLAZA_m_ThreadTlac on the print thread; they are only rewritten after any previous
        /// print thread has ended.
        /// </summary>
        private string callaza_i_sRptName = "";
        private string callaza_i_sRptLocation = "";
        private Hashtable callaza_i_htRptParams = new Hashtable();

        /// <summary>
        /// True when setting U_WELRILIO_TAS is "Y" (read in CALLAZA_m_LoadForm); then the advice
        /// button exports one PDF per card code instead of showing a single report.
        /// </summary>
        private bool _bPAS = false;
        /// <summary>
        /// Distinct card codes of the selected series used for the per-partner PDF export; released
        /// in the finally block of that export.
        /// </summary>
        private System.Data.DataTable _dtRptExport = null;
        /// <summary>
        /// Export file passed to the report view; empty for the order print and for a plain advice
        /// print.
        /// </summary>
        private string _sRptExportFile = "";
        /// <summary>
        /// Last print thread started; null until the first print, and checked with IsAlive before
        /// any new print starts.
        /// </summary>
        private Thread callaza_i_tPrintThread;

        /// <summary>
        /// Parent search form; CALLAZA_m_FillMatrix takes all its filter values from its
        /// CALLAZA_p_FormParams.
        /// </summary>
        private CALLAZA_FVPPLN callaza_i_clsFVPPLN;

        #endregion

        #region "SQLs"
        /// <summary>
        /// SQL templates, filled in the constructor; they contain callaza_parameter placeholders
        /// that are replaced by plain string.Replace before execution.
        /// </summary>
        private string callaza_i_sSelectMatrix = "";
        private string callaza_i_sSelectUpdateDoc = "";
        private string callaza_i_sSelectUpdateBABO1 = "";
        private string callaza_i_sSelectUpdateJDT1 = "";
        private string callaza_i_sSelectUpdatePayment = "";
        private string callaza_i_sSelectUpdateDoc6 = "";
        private string callaza_i_sSelectUpdatePPL = "";
        #endregion

        #region "Constructors"

        /// <summary>
        /// Default form constructor.
        /// </summary>
        public CALLAZA_FZPPLN(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, object callaza_a_ParentObject)
            : base(callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject)
        {
            // Kept separately so the properties below can reach the add-on's business helper.
            callaza_i_clsAddOn = callaza_a_clsAddOn;

            if (callaza_a_ParentObject != null)
            {
                // Only a parent whose full type name is CALLAZA.BANKA.CALLAZA_FVPPLN is stored;
                // CALLAZA_m_FillMatrix reads its filters through that reference, so it needs this
                // case to have matched.
                switch (CALLAZA_p_ParentObject.GetType().FullName)
                {
                    case "CALLAZA.BANKA.CALLAZA_FVPPLN":
                        callaza_i_clsFVPPLN = (CALLAZA_FVPPLN)CALLAZA_p_ParentObject;
                        break;
                }
            }

            #region "Init SQLs"
            // The entry index in the SQL source file picks the template: 1 feeds the matrix, 2 to
            // 7 are the update statements used by CALLAZA_m_StornoDavky.
            callaza_i_sSelectMatrix =
                this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 1);

            callaza_i_sSelectUpdateDoc =
                            this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 2);

            callaza_i_sSelectUpdateBABO1 =
                            this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 3);

            callaza_i_sSelectUpdateJDT1 =
                            this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 4);

            callaza_i_sSelectUpdatePayment =
                            this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 5);

            callaza_i_sSelectUpdateDoc6 =
                            this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 6);

            callaza_i_sSelectUpdatePPL =
                            this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 7);
            #endregion
        }

        #endregion

        #region "Properties"
        /// <summary>
        /// Add-on that created this form; CALLAZA_p_Bussiness and the message language are reached
        /// through it.
        /// </summary>
        public CALLAZA_AddOn CALLAZA_p_AddOn
        { get { return callaza_i_clsAddOn; } }

        /// <summary>
        /// Gets procedures for manipulation with SAP B1 classes.
        /// </summary>
        public CALLAZA_Bussiness CALLAZA_p_Bussiness
        { get { return this.CALLAZA_p_AddOn.CALLAZA_p_Bussiness; } }

        /// <summary>
        /// Exposes the key stored by CALLAZA_m_DetailDavky just before CALLAZA_FDPPLN is created
        /// with this form as its parent.
        /// </summary>
        public string CALLAZA_p_Ser
        { get { return this.callaza_i_sSer; } }

        #endregion

        #region "Methods"
        #region "DF Events"

        /// <summary>
        /// Proceeds a Form Load event.
        /// </summary>
        protected override void CALLAZA_m_FormLoadEvent()
        {
            // Data and settings are loaded before the base class finishes its own load handling.
            this.CALLAZA_m_LoadForm();
            base.CALLAZA_m_FormLoadEvent();
        }

        protected override void CALLAZA_m_CLICK_BeforeActionTRUE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                // Row 0 is the column header, so only data rows count, and only clicks in Col0
                // change the selection; clicks in other columns keep the previous one.
                if ((pVal.Row > 0) && (pVal.ItemUID == "CALLAZA_MPLN") && (pVal.ColUID == "Col0"))
                {
                    callaza_i_sID = this.CALLAZA_p_Matrixes["CALLAZA_MPLN"].CALLAZA_m_GetCellValue("Col3", pVal.Row);
                    callaza_i_iRow = pVal.Row;
                }
            }
            catch { }
            // The base call runs even when the selection step failed, because it is what assigns
            // BubbleEvent; errors above are swallowed.
            base.CALLAZA_m_CLICK_BeforeActionTRUE(ref pVal, out BubbleEvent);
        }

        protected override void CALLAZA_m_DOUBLE_CLICK_BeforeActionTRUE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                // A double click in any column of a data row opens the detail; it does not change
                // the Col0 selection.
                if ((pVal.Row > 0) && (pVal.ItemUID == "CALLAZA_MPLN"))
                {
                    this.CALLAZA_m_DetailDavky(ref pVal);
                }
            }
            catch { }
            base.CALLAZA_m_DOUBLE_CLICK_BeforeActionTRUE(ref pVal, out BubbleEvent);
        }

        protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                // Handles the three buttons after SAP has processed the press: CALLAZA_BT prints
                // the order, CALLAZA_BTA the payment advice, CALLAZA_BS reverses the batch.
                switch (pVal.ItemUID)
                {
                    case "CALLAZA_BT":
                        // Without a Col0 selection message 02 is shown instead of printing.
                        if (callaza_i_sID != "")
                        {
                            // An empty currency type stops the print and shows message 05.
                            var callaza_l_sCurrType = CALLAZA_p_Bussiness.CALLAZA_m_GetCurrType(callaza_i_sID);
                            if (callaza_l_sCurrType != "")
                            {
                                try
                                {
                                    // Blocks the UI thread, polling once a second, until an
                                    // earlier print thread has finished, so the shared report
                                    // fields are not changed under it.
                                    if (callaza_i_tPrintThread != null)
                                    {
                                        while (callaza_i_tPrintThread.IsAlive)
                                        {
                                            Thread.Sleep(1000);
                                        }
                                    }

                                    #region "Print"
                                    _sRptExportFile = "";
                                    callaza_i_sRptName = "";
                                    callaza_i_sRptLocation = "";
                                    // A fresh table holds only Series and Lng; the order report
                                    // gets no card code or export file.
                                    callaza_i_htRptParams = new Hashtable();
                                    callaza_i_htRptParams.Add("Series", callaza_i_sID);
                                    callaza_i_htRptParams.Add("Lng", CALLAZA_p_AddOn.CALLAZA_p_MessagesLng);

                                    // Currency type "Z" or "G" selects report PrikazZ; any other
                                    // non-empty value selects PrikazT.
                                    if ((callaza_l_sCurrType == "Z")||(callaza_l_sCurrType == "G"))
                                    {
                                        callaza_i_sRptName = "PrikazZ";
                                    }
                                    else
                                    {
                                        callaza_i_sRptName = "PrikazT";
                                    }

                                    // The report runs on its own single-threaded-apartment thread,
                                    // so the handler returns while the report is shown.
                                    callaza_i_tPrintThread = new Thread(
                                      new ThreadStart(this.CALLAZA_m_ThreadTlac));
                                    callaza_i_tPrintThread.SetApartmentState(
                                      ApartmentState.STA);
                                    callaza_i_tPrintThread.Start();

                                    #endregion
                                }
                                catch (Exception e)
                                {
                                    this.CALLAZA_p_SboApplication.MessageBox(
                                      this.CALLAZA_p_FormName + ".CALLAZA_m_ThreadTlac: " +
                                      e.Message);
                                }
                            }
                            else
                            {
                                callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(
                                    callaza_i_clsAddOn.CALLAZA_p_AddOnCode,
                                    callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE_05");
                                this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(
                                    callaza_i_sErrMsg);
                            }
                        }
                        else
                        {
                            callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(
                                callaza_i_clsAddOn.CALLAZA_p_AddOnCode,
                                callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE_02");
                            this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(
                                callaza_i_sErrMsg);
                        }
                        break;
                    case "CALLAZA_BTA":
                        if (callaza_i_sID != "")
                        {
                            try
                            {

                                // The advice is only printed when Col9 of the selected row is "Y";
                                // otherwise message 04 is shown. The row comes from callaza_i_iRow
                                // saved at the Col0 click.
                                if (this.CALLAZA_p_Matrixes["CALLAZA_MPLN"].CALLAZA_m_GetCellValue("Col9", callaza_i_iRow) == "Y")
                                {
                                    #region "Print"
                                    _sRptExportFile = "";
                                    // Export mode: one PDF file per distinct card code of the
                                    // series instead of a single displayed report.
                                    if (_bPAS)
                                    {
                                        try
                                        {
                                            // The series key is put into the query by replacing
                                            // the text @Series with callaza_i_sID.
                                            string callaza_l_sSelect = "SELECT DISTINCT \"U_WELRILIO_CardCode\" FROM \"@WELRILIO_BABO1\" WHERE \"U_WELRILIO_Series\"=@Series ORDER BY 1";

                                            _dtRptExport = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(callaza_l_sSelect.Replace("@Series", callaza_i_sID));
                                            // When the series has no card codes nothing is
                                            // exported and no summary message appears.
                                            if ((_dtRptExport != null) && (_dtRptExport.Rows.Count > 0))
                                            {
                                                callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode,
                                                    callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE_07");

                                                this.CALLAZA_p_SboApplication.StatusBar.SetText(callaza_i_sErrMsg, SAPbouiCOM.BoMessageTime.bmt_Short, SAPbouiCOM.BoStatusBarMessageType.smt_Warning);

                                                string filename = "";
                                                // Each card code gives one file; for series 15 and
                                                // card code C001 the name is ReportsDirectoryPath +
                                                // "PlatAvizo_15_C001.pdf". CALLAZA_m_TlacPlatAviza
                                                // waits for the previous thread, so the files are
                                                // produced one after another.
                                                foreach (DataRow dr in _dtRptExport.Rows)
                                                {
                                                    filename = this.CALLAZA_p_AddOn.CALLAZA_p_ReportsDirectoryPath + "PlatAvizo_" + callaza_i_sID.ToString() + "_" + dr[0].ToString() + ".pdf";
                                                    CALLAZA_m_TlacPlatAviza(callaza_i_sID, dr[0].ToString(), filename);
                                                }

                                                callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode,
                                                    callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE_06");
                                                // The summary shows message 06, the file pattern
                                                // (for example ReportsDirectoryPath +
                                                // "PlatAvizo_15_*.pdf") and the number of card codes
                                                // in brackets.
                                                callaza_i_sErrMsg = callaza_i_sErrMsg + this.CALLAZA_p_AddOn.CALLAZA_p_ReportsDirectoryPath + "PlatAvizo_" + callaza_i_sID.ToString() + "_*.pdf";
                                                callaza_i_sErrMsg = callaza_i_sErrMsg + " (" + _dtRptExport.Rows.Count.ToString() + ")";
                                                this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);
                                            }

                                        }
                                        catch (Exception eer)
                                        {
                                            callaza_i_sErrMsg = eer.Message;
                                            this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);
                                        }
                                        finally
                                        {
                                            // Runs whether the export succeeded or not: releases
                                            // the card-code table and clears the warning from the
                                            // status bar.
                                            CALLAZA_p_Bussiness.CALLAZA_m_ReleaseDataTable(_dtRptExport);
                                            this.CALLAZA_p_SboApplication.StatusBar.SetText("", SAPbouiCOM.BoMessageTime.bmt_Short, SAPbouiCOM.BoStatusBarMessageType.smt_None);
                                        }
                                    }
                                    else
                                    {
                                        // Without export mode one advice report is shown with an
                                        // empty card code and no export file.
                                        CALLAZA_m_TlacPlatAviza(callaza_i_sID, "", "");
                                    }
                                    #endregion
                                }
                                else
                                {
                                    callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(
                                               callaza_i_clsAddOn.CALLAZA_p_AddOnCode,
                                               callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE_04");
                                    this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(
                                        callaza_i_sErrMsg);
                                }
                            }
                            catch (Exception ex)
                            {
                                this.CALLAZA_p_SboApplication.MessageBox(
                                  this.CALLAZA_p_FormName + ".CALLAZA_m_ThreadTlac: " +
                                  ex.Message);
                            }
                        }
                        else
                        {
                            callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode,
                            callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE_02");
                            this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(
                                callaza_i_sErrMsg);
                        }
                        break;
                    case "CALLAZA_BS":
                        if (callaza_i_sID != "")
                        {
                            callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode,
                                callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE_01");
                            // Asks for confirmation; 1 means the first button (yes) was chosen,
                            // any other answer does nothing.
                            if (this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 2,
                                CALLAZA_p_Bussiness.CALLAZA_p_MessageYes, CALLAZA_p_Bussiness.CALLAZA_p_MessageNo) == 1)
                            {
                                // On success the text of message 03 is shown; on failure the
                                // exception text returned by the reversal is shown instead.
                                if(CALLAZA_m_StornoDavky(callaza_i_sID, out callaza_i_sErrMsg))
                                {
                                    callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode,
                                     callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE_03");
                                }
                                this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(
                                    callaza_i_sErrMsg);
                            }
                        }
                        else
                        {
                            callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode,
                                callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE_02");
                            this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(
                                callaza_i_sErrMsg);
                        }
                        break;
                }
            }
            catch { }
            // Always called so BubbleEvent is assigned, even when a branch above threw and was
            // swallowed.
            base.CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }
        #endregion

        #region "Own Methods"
        /// <summary>
        /// Initial load of the From, load data, etc.
        /// </summary>
        private void CALLAZA_m_LoadForm()
        {
            try
            {
                // All six toolbar flags are false for this list form.
                base.CALLAZA_m_SwitchToolBarIcons(false, false, false, false, false, false);

                // No freeze on the first fill; only the refresh after a reversal freezes the form.
                CALLAZA_m_FillMatrix(false);

                // The export flag is read once per load; a later change of the setting takes
                // effect only when the form is loaded again.
                _bPAS = CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_TAS"].ToString() == "Y";
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Builds the matrix query from template 1 by replacing each callaza_parameter(...)
        /// placeholder with a filter from the parent form or with a neutral condition, then refills
        /// the matrix. Pass true to freeze the form while it redraws.
        /// </summary>
        private void CALLAZA_m_FillMatrix(bool callaza_a_bFreeze)
        {
            try
            {
                string callaza_l_sSelect = this.callaza_i_sSelectMatrix;

                // "1=1" keeps the template's WHERE clause valid when a filter field is empty.
                string callaza_l_sNoFilter = "1=1";

                // filtrovaci parametri
                var outfil = callaza_i_clsFVPPLN.CALLAZA_p_FormParams["CALLAZA_EOUTF"].ToString();
                // Single quotes are doubled; an output file O'Brien becomes
                // "U_WELRILIO_OutFile"=N'O''Brien'.
                if (outfil == "") callaza_l_sSelect = callaza_l_sSelect.Replace("callaza_parameter(CALLAZA_OUTF)", callaza_l_sNoFilter);
                else callaza_l_sSelect = callaza_l_sSelect.Replace("callaza_parameter(CALLAZA_OUTF)", "\"U_WELRILIO_OutFile\"=N'" + outfil.Replace("'", "''") + "'");

                var serie = callaza_i_clsFVPPLN.CALLAZA_p_FormParams["CALLAZA_ESER"].ToString();
                // The series must be an integer; " 0042 " is trimmed and parsed with the invariant
                // culture to 42, and a non-numeric value throws FormatException, which leaves the
                // method.
                if (serie == "") callaza_l_sSelect = callaza_l_sSelect.Replace("callaza_parameter(CALLAZA_SER)", callaza_l_sNoFilter);
                else callaza_l_sSelect = callaza_l_sSelect.Replace("callaza_parameter(CALLAZA_SER)", "\"U_WELRILIO_Series\"=" + long.Parse(serie.Trim(), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture));

                var datum = callaza_i_clsFVPPLN.CALLAZA_p_FormParams["CALLAZA_EDAT"].ToString();
                // The date is inserted as text, in the form the parent form supplies, with quotes
                // doubled.
                if (datum == "") callaza_l_sSelect = callaza_l_sSelect.Replace("callaza_parameter(CALLAZA_DAT)", callaza_l_sNoFilter);
                else callaza_l_sSelect = callaza_l_sSelect.Replace("callaza_parameter(CALLAZA_DAT)", "\"U_WELRILIO_Date\"='" + datum.Replace("'", "''") + "'");

                var metoda = callaza_i_clsFVPPLN.CALLAZA_p_FormParams["CALLAZA_CMET"].ToString();
                if (metoda == "") callaza_l_sSelect = callaza_l_sSelect.Replace("callaza_parameter(CALLAZA_MET)", callaza_l_sNoFilter);
                else callaza_l_sSelect = callaza_l_sSelect.Replace("callaza_parameter(CALLAZA_MET)", "\"U_WELRILIO_PayMethCod\"=N'" + metoda.Replace("'", "''") + "'");

                var stornovane = callaza_i_clsFVPPLN.CALLAZA_p_FormParams["CALLAZA_OS"].ToString() == "Y";
                var opravene = callaza_i_clsFVPPLN.CALLAZA_p_FormParams["CALLAZA_OP"].ToString() == "Y";
                // The reversed flag wins: with both flags "Y" the status placeholder becomes 9;
                // only corrected gives 8; neither gives 1.
                if (stornovane)
                    callaza_l_sSelect = callaza_l_sSelect.Replace("callaza_parameter(CALLAZA_S)", "9");//uveden status stornovane
                else
                    if (opravene)
                    callaza_l_sSelect = callaza_l_sSelect.Replace("callaza_parameter(CALLAZA_S)", "8");//uveden status opravene
                else
                    callaza_l_sSelect = callaza_l_sSelect.Replace("callaza_parameter(CALLAZA_S)", "1");//uveden status OK

                // Reversal and advice printing are disabled while reversed or corrected batches
                // are listed; order printing stays enabled.
                this.CALLAZA_p_Items["CALLAZA_BS"].CALLAZA_p_SboItem.Enabled = (!stornovane && !opravene);
                this.CALLAZA_p_Items["CALLAZA_BTA"].CALLAZA_p_SboItem.Enabled = (!stornovane && !opravene);

                if (callaza_a_bFreeze)
                {
                    this.CALLAZA_p_SboForm.Freeze(true);
                }

                // The matrix is cleared before the data supply fills it from the built query.
                this.CALLAZA_p_Matrixes["CALLAZA_MPLN"].CALLAZA_p_SboMatrix.Clear();

                this.CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixFromDataSupply(this.CALLAZA_p_SboForm,
                    "CALLAZA_MPLN", callaza_l_sSelect);

                this.CALLAZA_p_Matrixes["CALLAZA_MPLN"].CALLAZA_p_SboMatrix.AutoResizeColumns();

                // Unfreeze and Update run only in the frozen case, matching the Freeze(true)
                // above.
                if (callaza_a_bFreeze)
                {
                    this.CALLAZA_p_SboForm.Freeze(false);
                    this.CALLAZA_p_SboForm.Update();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        private void CALLAZA_m_DetailDavky(ref SAPbouiCOM.ItemEvent pVal)
        {
            try
            {

                // Reads Col3 of the double-clicked row, independent of the Col0 selection.
                this.callaza_i_sSer = this.CALLAZA_p_Matrixes["CALLAZA_MPLN"].CALLAZA_m_GetCellValue("Col3", pVal.Row);

                // This form is passed as parent, so the new form can reach CALLAZA_p_Ser.
                this.CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FDPPLN", this);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Reverses the given series: runs all update templates in one company transaction,
        /// commits, resets the selection and refreshes the matrix. Returns true after the commit;
        /// on an exception it returns false with the exception text in callaza_a_sErrMsg and rolls
        /// back.
        /// </summary>
        private bool CALLAZA_m_StornoDavky(string callaza_a_sSeries, out string callaza_a_sErrMsg)
        {
            bool callaza_l_bRetVal = false;
            callaza_a_sErrMsg = "";
            try
            {
                // Every statement below belongs to this transaction, so a failure in any of them
                // undoes all earlier ones.
                this.CALLAZA_p_SboCompany.StartTransaction();

                // odpalila se platba, aktualizace §6
                string callaza_l_sValue = callaza_i_sSelectUpdateDoc6.Replace("callaza_parameter0", "OPCH");
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter6", "PCH6");
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter1", callaza_a_sSeries);
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter2", "FA");
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter3", "1");
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter4", ">");
                this.CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(callaza_l_sValue);

                // odpalila se platba, dalsi aktualizace statusu
                callaza_l_sValue = callaza_i_sSelectUpdateDoc.Replace("callaza_parameter0", "ODPO");
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter1", callaza_a_sSeries);
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter2", "ZP");
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter3", "1");
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter4", ">");
                this.CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(callaza_l_sValue);

                // platba byla stornovana, aktualizace statusu
                callaza_l_sValue = callaza_i_sSelectUpdateDoc.Replace("callaza_parameter0", "ORPC");
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter1", callaza_a_sSeries);
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter2", "PC");
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter3", "-1");
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter4", "<");
                this.CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(callaza_l_sValue);

                // odpalila se inkaso, aktualizace §6
                callaza_l_sValue = callaza_i_sSelectUpdateDoc6.Replace("callaza_parameter0", "OCPI");
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter6", "CPI6");
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter1", callaza_a_sSeries);
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter2", "CU");
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter3", "1");
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter4", ">");
                this.CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(callaza_l_sValue);

                // storno avíza, update §6
                callaza_l_sValue = callaza_i_sSelectUpdateDoc6.Replace("callaza_parameter0", "ODRF");
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter6", "DRF6");
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter1", callaza_a_sSeries);
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter2", "PF");
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter3", "1");
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter4", ">");
                this.CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(callaza_l_sValue);

                // storno avíza, update statusu
                callaza_l_sValue = callaza_i_sSelectUpdateDoc.Replace("callaza_parameter0", "ODRF");
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter1", callaza_a_sSeries);
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter2", "PZ");
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter3", "1");
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter4", ">");
                this.CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(callaza_l_sValue);

                // update §4
                callaza_l_sValue = callaza_i_sSelectUpdateJDT1.Replace("callaza_parameter0", "JDT1");
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter1", callaza_a_sSeries);
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter2", "JE");
                // The JDT1 template runs twice for the same series, once with code JE and once
                // with JX.
                this.CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(callaza_l_sValue);

                // update §4
                callaza_l_sValue = callaza_i_sSelectUpdateJDT1.Replace("callaza_parameter0", "JDT1");
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter1", callaza_a_sSeries);
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter2", "JX");
                this.CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(callaza_l_sValue);

                // odpaleni vyrovnani faktur statusu
                callaza_l_sValue = callaza_i_sSelectUpdateDoc.Replace("callaza_parameter0", "OINV");
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter1", callaza_a_sSeries);
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter2", "OF");
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter3", "-1");
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter4", "<");
                this.CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(callaza_l_sValue);

                // storno vyrovnani faktur statusu
                callaza_l_sValue = callaza_i_sSelectUpdateDoc.Replace("callaza_parameter0", "OCSI");
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter1", callaza_a_sSeries);
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter2", "CS");
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter3", "-1");
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter4", "<");
                this.CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(callaza_l_sValue);

                // zmena statusu na dobropisu
                callaza_l_sValue = callaza_i_sSelectUpdateDoc.Replace("callaza_parameter0", "ORIN");
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter1", callaza_a_sSeries);
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter2", "OD");
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter3", "1");
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter4", ">");
                this.CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(callaza_l_sValue);

                // odpaleni §9
                callaza_l_sValue = callaza_i_sSelectUpdatePayment.Replace("callaza_parameter0", "ORCT");
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter1", callaza_a_sSeries);
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter2", "DP");
                this.CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(callaza_l_sValue);

                // update statusu
                callaza_l_sValue = callaza_i_sSelectUpdatePPL.Replace("callaza_parameter1", callaza_a_sSeries);
                this.CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(callaza_l_sValue);

                // update tabulky stornovanych davek
                callaza_l_sValue = callaza_i_sSelectUpdateBABO1.Replace("callaza_parameter1", callaza_a_sSeries);
                // The user signature and the current date (as formatted by
                // CALLAZA_m_GetCurrentDateForSQL) are written into the template along with the
                // series.
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter2", this.CALLAZA_p_SboCompany.UserSignature.ToString());
                callaza_l_sValue = callaza_l_sValue.Replace("callaza_parameter3", this.CALLAZA_p_Bussiness.CALLAZA_m_GetCurrentDateForSQL(false));
                this.CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(callaza_l_sValue);

                // Commit; after this the steps below run outside any transaction.
                this.CALLAZA_p_SboCompany.EndTransaction(TorneVoCOM.BoWfTransOpt.wf_Commit);

                // Set before the refresh: if CALLAZA_m_FillMatrix throws, the catch finds
                // InTransaction false, rolls nothing back and the method still returns true, so
                // the caller shows the success message.
                callaza_l_bRetVal = true;

                //uspesne ukonceni akce -> reset selection a refresh davek
                callaza_i_sID = "";
                callaza_i_iRow = -1;
                // Frozen refresh, using the parent form's current filters.
                CALLAZA_m_FillMatrix(true);
            }
            catch (Exception e)
            {
                callaza_a_sErrMsg = e.Message;
                try
                {
                    // Rollback only while a transaction is open; errors from the rollback are
                    // swallowed so callaza_a_sErrMsg keeps the original exception text.
                    if (this.CALLAZA_p_SboCompany.InTransaction)
                        this.CALLAZA_p_SboCompany.EndTransaction(TorneVoCOM.BoWfTransOpt.wf_RollBack);
                }
                catch
                {
                }
            }
            return callaza_l_bRetVal;
        }

        /// <summary>
        /// Prints the payment advice of a series, optionally limited to one card code and exported
        /// to a file. It waits for any earlier print thread, fills the shared report fields and
        /// starts a new thread running CALLAZA_m_ThreadTlac.
        /// </summary>
        private void CALLAZA_m_TlacPlatAviza(string callaza_a_sSeries, string a_sCardCode, string a_sRptExportFile)
        {
            try
            {
                // Waiting here, on the UI thread, is what makes the per-card-code export loop
                // produce its files one by one.
                if (callaza_i_tPrintThread != null)
                {
                    while (callaza_i_tPrintThread.IsAlive)
                    {
                        Thread.Sleep(1000);
                    }
                }

                #region "Print"
                callaza_i_sRptName = "PlatAvizo";
                callaza_i_sRptLocation = "";
                // An empty path means the report is shown rather than exported.
                _sRptExportFile = a_sRptExportFile;
                callaza_i_htRptParams = new Hashtable();
                callaza_i_htRptParams.Add("Series", callaza_a_sSeries);
                callaza_i_htRptParams.Add("Lng", CALLAZA_p_AddOn.CALLAZA_p_MessagesLng);
                // CardCode is always present; it is empty when the advice covers the whole series.
                callaza_i_htRptParams.Add("CardCode", a_sCardCode);

                callaza_i_tPrintThread = new Thread(
                  new ThreadStart(this.CALLAZA_m_ThreadTlac));
                // Started as a single-threaded-apartment thread, the same way as the order print.
                callaza_i_tPrintThread.SetApartmentState(
                  ApartmentState.STA);
                callaza_i_tPrintThread.Start();

                #endregion
            }
            catch (Exception e)
            {
                this.CALLAZA_p_SboApplication.MessageBox(
                  this.CALLAZA_p_FormName + ".CALLAZA_m_ThreadTlac: " +
                  e.Message);
            }            
        }

        /// <summary>
        /// Body of the print thread: shows or exports the report named in callaza_i_sRptName with
        /// the shared parameters and export file. Errors are reported in a SAP message box from
        /// this thread.
        /// </summary>
        private void CALLAZA_m_ThreadTlac()
        {
            CALLAZA_ReportView callaza_l_clsRep = null;
            try
            {
                callaza_l_clsRep = new CALLAZA_ReportView(this.CALLAZA_p_AddOn);
                // The shared fields are read here, when the thread runs, so they must not change
                // until it ends.
                callaza_l_clsRep.CALLAZA_m_ShowReport(callaza_i_sRptName, callaza_i_sRptLocation,
               callaza_i_htRptParams, _sRptExportFile);
            }
            catch (Exception e)
            {
                this.CALLAZA_p_SboApplication.MessageBox(
                  this.CALLAZA_p_FormName + ".CALLAZA_m_ThreadTlac: " +
                  e.Message);
            }
            finally
            {
                if (callaza_l_clsRep != null)
                {
                    // Only drops the reference to the report view; nothing else is released here.
                    callaza_l_clsRep = null;
                }
            }
        }

        #endregion
        #endregion
    }
}

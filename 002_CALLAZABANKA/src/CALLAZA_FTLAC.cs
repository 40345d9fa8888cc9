/*
 * Shows a print form that collects a date range and an account and then shows one of two reports,
 * chosen by a print code taken from a CALLAZA_SAPMENU parent. The constructor reads the code. The
 * load handler uses it to set the title, pane and mandatory fields, and defaults both dates to the
 * current date. Pressing item 3 runs the mandatory check and CALLAZA_m_ValidateItems, stores the
 * report name and parameters in fields, and starts an STA thread that shows the report. A flag set
 * by that thread blocks closing the form while it runs.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using CALLAZA.Base;
using CALLAZA.Base.AddOn;
using CALLAZA.Base.Form;

namespace CALLAZA.BANKA
{
    public class CALLAZA_FTLAC : CALLAZA_Form
    {
        private CALLAZA_AddOn callaza_i_clsAddOn;
        private string callaza_i_sFormName = "CALLAZA_FTLAC";
        private string callaza_i_sErrMsg = string.Empty;

        /// <summary>
        /// Print code from the parent; it selects the pane, the validation rules and the report. It
        /// stays empty when the parent is not a CALLAZA_SAPMENU, and then no print branch runs.
        /// </summary>
        private string callaza_i_sKodTlace = "";
        /// <summary>
        /// Report name, location and parameters are filled by the print methods and read by the
        /// report thread, so they must be set before the thread starts.
        /// </summary>
        private string callaza_i_sRptName = "";
        private string callaza_i_sRptLocation = "";
        private Hashtable callaza_i_htRptParams = new Hashtable();
        /// <summary>
        /// True while the report thread runs, and the close handler cancels any close during that
        /// time.
        /// </summary>
        private bool callaza_i_bThread = false;

        private CALLAZA_SAPMENU callaza_i_clsSAPMENU;

        public CALLAZA_FTLAC(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, object callaza_a_ParentObject) : base(callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject)
        {
            callaza_i_clsAddOn = callaza_a_clsAddOn;
            // The print code is read here in the constructor, so it is already known when the load
            // handler picks the pane.
            this.CALLAZA_m_SettingParentObjects();
            this.CALLAZA_m_SettingFormSelects();
        }

        private void CALLAZA_m_SettingParentObjects()
        {
            if (this.CALLAZA_p_ParentObject != null)
            {
                // The print code is taken only from a CALLAZA_SAPMENU parent. With any other
                // parent the code stays empty and no fields are set up or printed.
                switch (this.CALLAZA_p_ParentObject.GetType().FullName)
                {
                    case "CALLAZA.BANKA.CALLAZA_SAPMENU":
                        callaza_i_clsSAPMENU = (CALLAZA_SAPMENU)this.CALLAZA_p_ParentObject;
                        callaza_i_sKodTlace = callaza_i_clsSAPMENU.CALLAZA_p_KodCiselnika;
                        break;
                }
            }
        }

        private void CALLAZA_m_SettingFormSelects()
        {
        }

        public CALLAZA_AddOn CALLAZA_p_AddOn
        {
            get { return callaza_i_clsAddOn; }
        }

        public CALLAZA_Bussiness CALLAZA_p_Bussiness
        {
            get { return CALLAZA_p_AddOn.CALLAZA_p_Bussiness; }
        }

        protected override void CALLAZA_m_FormLoadEvent()
        {
            this.CALLAZA_m_LoadForm();
            base.CALLAZA_m_FormLoadEvent();
        }

        /// <summary>
        /// Item 3 starts printing. Mandatory items are checked first, then CALLAZA_m_ValidateItems,
        /// and the first check that fails shows its message in a message box and prints nothing.
        /// </summary>
        protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            switch (pVal.ItemUID)
            {
                case "3":
                    if (this.CALLAZA_p_FormDataProcess.CALLAZA_m_TestMandatoryItems(out callaza_i_sErrMsg))
                    {
                        if (CALLAZA_m_ValidateItems(out callaza_i_sErrMsg))
                        {
                            // An empty or unknown print code passes validation but matches no
                            // case, so nothing is printed.
                            switch (callaza_i_sKodTlace)
                            {
                                case "PoklKniha":
                                    CALLAZA_m_TlacPoklKniha();
                                    break;
                                case "BankVypis":
                                    CALLAZA_m_TlacBankVypis();
                                    break;
                            }
                        }
                        else
                        {
                            this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);
                        }
                    }
                    else
                    {
                        this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);
                    }
                    break;
            }
            base.CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// Cancels the close by returning BubbleEvent false while a report thread is running. The
        /// base close handling runs only when the close goes ahead.
        /// </summary>
        protected override void CALLAZA_m_FORM_CLOSE_BeforeActionTRUE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
            try
            {
                if (callaza_i_bThread)
                {
                    BubbleEvent = false;
                }
            }
            catch
            {
            }
            if (BubbleEvent)
            {
                base.CALLAZA_m_FORM_CLOSE_BeforeActionTRUE(ref pVal, out BubbleEvent);
            }
        }

        /// <summary>
        /// Sets up the pane for the print code: pane 1 for PoklKniha and pane 2 for BankVypis. Each
        /// pane's two date fields and its account field become mandatory, using their label
        /// captions as the mandatory messages. An unknown code leaves the pane and title unchanged.
        /// </summary>
        private void CALLAZA_m_LoadForm()
        {
            base.CALLAZA_m_SwitchToolBarIcons(false, false, false, false, false, false);
            switch (callaza_i_sKodTlace)
            {
                case "PoklKniha":
                    this.CALLAZA_p_SboForm.Title = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_LoadForm_01");
                    this.CALLAZA_p_SboForm.PaneLevel = 1;
                    this.CALLAZA_p_Items["CALLAZA_EDOD1"].CALLAZA_p_MandatoryErrMsg = this.CALLAZA_p_Items["CALLAZA_LDOD1"].CALLAZA_p_SboStaticText.Caption;
                    this.CALLAZA_p_Items["CALLAZA_EDOD1"].CALLAZA_p_Mandatory = true;
                    this.CALLAZA_p_Items["CALLAZA_EDDO1"].CALLAZA_p_MandatoryErrMsg = this.CALLAZA_p_Items["CALLAZA_LDDO1"].CALLAZA_p_SboStaticText.Caption;
                    this.CALLAZA_p_Items["CALLAZA_EDDO1"].CALLAZA_p_Mandatory = true;
                    this.CALLAZA_p_Items["CALLAZA_CUC1"].CALLAZA_p_MandatoryErrMsg = this.CALLAZA_p_Items["CALLAZA_LUC1"].CALLAZA_p_SboStaticText.Caption;
                    this.CALLAZA_p_Items["CALLAZA_CUC1"].CALLAZA_p_Mandatory = true;

                    // Both dates start at the same current-date value, so the range check in
                    // CALLAZA_m_ValidateItems passes until the user changes them.
                    this.CALLAZA_p_Items["CALLAZA_EDOD1"].CALLAZA_p_ValueConverted = this.CALLAZA_p_Bussiness.CALLAZA_m_GetCurrentDateForSQL(false);
                    this.CALLAZA_p_Items["CALLAZA_EDDO1"].CALLAZA_p_ValueConverted = this.CALLAZA_p_Bussiness.CALLAZA_m_GetCurrentDateForSQL(false);
                    break;
                case "BankVypis":
                    this.CALLAZA_p_SboForm.Title = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_LoadForm_02");
                    this.CALLAZA_p_SboForm.PaneLevel = 2;
                    this.CALLAZA_p_Items["CALLAZA_EDOD2"].CALLAZA_p_MandatoryErrMsg = this.CALLAZA_p_Items["CALLAZA_LDOD2"].CALLAZA_p_SboStaticText.Caption;
                    this.CALLAZA_p_Items["CALLAZA_EDOD2"].CALLAZA_p_Mandatory = true;
                    this.CALLAZA_p_Items["CALLAZA_EDDO2"].CALLAZA_p_MandatoryErrMsg = this.CALLAZA_p_Items["CALLAZA_LDDO2"].CALLAZA_p_SboStaticText.Caption;
                    this.CALLAZA_p_Items["CALLAZA_EDDO2"].CALLAZA_p_Mandatory = true;
                    this.CALLAZA_p_Items["CALLAZA_CUC2"].CALLAZA_p_MandatoryErrMsg = this.CALLAZA_p_Items["CALLAZA_LUC2"].CALLAZA_p_SboStaticText.Caption;
                    this.CALLAZA_p_Items["CALLAZA_CUC2"].CALLAZA_p_Mandatory = true;

                    this.CALLAZA_p_Items["CALLAZA_EDOD2"].CALLAZA_p_ValueConverted = this.CALLAZA_p_Bussiness.CALLAZA_m_GetCurrentDateForSQL(false);
                    this.CALLAZA_p_Items["CALLAZA_EDDO2"].CALLAZA_p_ValueConverted = this.CALLAZA_p_Bussiness.CALLAZA_m_GetCurrentDateForSQL(false);
                    break;
            }
        }

        /// <summary>
        /// Prepares the PoklKniha report with an empty location and parameter names without @, then
        /// shows it on a separate thread.
        /// </summary>
        private void CALLAZA_m_TlacPoklKniha()
        {
            try
            {
                callaza_i_sRptName = "PokladniKniha88";
                callaza_i_sRptLocation = "";
                callaza_i_htRptParams = new Hashtable();
                callaza_i_htRptParams.Add("DatumOd", this.CALLAZA_p_Items["CALLAZA_EDOD1"].CALLAZA_p_ValueConverted);
                callaza_i_htRptParams.Add("DatumDo", this.CALLAZA_p_Items["CALLAZA_EDDO1"].CALLAZA_p_ValueConverted);
                callaza_i_htRptParams.Add("Ucet", this.CALLAZA_p_Items["CALLAZA_CUC1"].CALLAZA_p_ValueConverted);
                // The report runs on its own single-threaded-apartment thread, as Windows Forms
                // requires for UI, so this handler returns without waiting for it.
                System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(CALLAZA_m_ThreadTlac));
                t.SetApartmentState(System.Threading.ApartmentState.STA);
                t.Start();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                this.CALLAZA_m_LoadingEnd();
            }
        }

        /// <summary>
        /// Prepares the BankVypis report with location sp and parameter names prefixed with @. The
        /// add-on's message language is also passed as Lng.
        /// </summary>
        private void CALLAZA_m_TlacBankVypis()
        {
            try
            {
                callaza_i_sRptName = "CALLAZA_BankovyVypis";
                callaza_i_sRptLocation = "sp";
                // A new hashtable is created on each print, so parameters from an earlier report
                // are not carried over.
                callaza_i_htRptParams = new Hashtable();
                callaza_i_htRptParams.Add("@DenOd", this.CALLAZA_p_Items["CALLAZA_EDOD2"].CALLAZA_p_ValueConverted);
                callaza_i_htRptParams.Add("@DenDo", this.CALLAZA_p_Items["CALLAZA_EDDO2"].CALLAZA_p_ValueConverted);
                callaza_i_htRptParams.Add("@BankUct", this.CALLAZA_p_Items["CALLAZA_CUC2"].CALLAZA_p_ValueConverted);
                callaza_i_htRptParams.Add("Lng", this.CALLAZA_p_AddOn.CALLAZA_p_MessagesLng);
                System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(CALLAZA_m_ThreadTlac));
                t.SetApartmentState(System.Threading.ApartmentState.STA);
                t.Start();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                this.CALLAZA_m_LoadingEnd();
            }
        }

        /// <summary>
        /// Thread body. It sets the busy flag, shows the report using the fields stored before the
        /// thread started, and clears the flag in finally so the form can close again even after an
        /// error.
        /// </summary>
        private void CALLAZA_m_ThreadTlac()
        {
            try
            {
                callaza_i_bThread = true;
                CALLAZA_ReportView callaza_l_clsReport = new CALLAZA_ReportView(CALLAZA_p_AddOn);
                callaza_l_clsReport.CALLAZA_m_ShowReport(callaza_i_sRptName, callaza_i_sRptLocation, callaza_i_htRptParams);
            }
            catch (Exception ex)
            {
                // Errors are shown in a message box prefixed with the form name and method name,
                // since nothing on this thread would catch them otherwise.
                this.CALLAZA_p_SboApplication.MessageBox(this.CALLAZA_p_FormName + ".CALLAZA_m_ThreadTlac: " + ex.Message);
            }
            finally
            {
                callaza_i_bThread = false;
            }
        }

        /// <summary>
        /// Checks the range and the account for the current print code. The to-value, parsed as an
        /// integer, must be at least the from-value, and the account must not be empty; the account
        /// is checked only if the range passed. On failure the message is the localized validation
        /// text followed by the failing field's label and ": ".
        /// </summary>
        private bool CALLAZA_m_ValidateItems(out string callaza_a_sErrMsg)
        {
            bool callaza_l_bValid = true;
            callaza_a_sErrMsg = "";
            switch (callaza_i_sKodTlace)
            {
                case "PoklKniha":
                    // If the values parse to 20 (from) and 15 (to), then 15 >= 20 is false and the
                    // range fails; equal values pass. A reversed range reports the from field's
                    // label.
                    callaza_l_bValid = base.CALLAZA_m_ParseInt(this.CALLAZA_p_Items["CALLAZA_EDDO1"].CALLAZA_p_ValueConverted) >= base.CALLAZA_m_ParseInt(this.CALLAZA_p_Items["CALLAZA_EDOD1"].CALLAZA_p_ValueConverted);
                    if (!callaza_l_bValid)
                    {
                        callaza_a_sErrMsg = this.CALLAZA_p_Items["CALLAZA_LDOD1"].CALLAZA_p_SboStaticText.Caption + ": ";
                    }
                    if (callaza_l_bValid)
                    {
                        callaza_l_bValid = this.CALLAZA_p_Items["CALLAZA_CUC1"].CALLAZA_p_ValueConverted != "";
                        if (!callaza_l_bValid)
                        {
                            callaza_a_sErrMsg = this.CALLAZA_p_Items["CALLAZA_LUC1"].CALLAZA_p_SboStaticText.Caption + ": ";
                        }
                    }
                    break;
                case "BankVypis":
                    callaza_l_bValid = base.CALLAZA_m_ParseInt(this.CALLAZA_p_Items["CALLAZA_EDDO2"].CALLAZA_p_ValueConverted) >= base.CALLAZA_m_ParseInt(this.CALLAZA_p_Items["CALLAZA_EDOD2"].CALLAZA_p_ValueConverted);
                    if (!callaza_l_bValid)
                    {
                        callaza_a_sErrMsg = this.CALLAZA_p_Items["CALLAZA_LDOD2"].CALLAZA_p_SboStaticText.Caption + ": ";
                    }
                    if (callaza_l_bValid)
                    {
                        callaza_l_bValid = this.CALLAZA_p_Items["CALLAZA_CUC2"].CALLAZA_p_ValueConverted != "";
                        if (!callaza_l_bValid)
                        {
                            callaza_a_sErrMsg = this.CALLAZA_p_Items["CALLAZA_LUC2"].CALLAZA_p_SboStaticText.Caption + ": ";
                        }
                    }
                    break;
            }
            // An empty or unknown print code leaves the result true, so only the localized prefix
            // is ever added on a real failure.
            if (!callaza_l_bValid)
            {
                callaza_a_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ValidateItems_01") + callaza_a_sErrMsg;
            }
            return callaza_l_bValid;
        }
    }
}

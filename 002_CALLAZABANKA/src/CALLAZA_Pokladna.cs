/*
 * Adds cash-desk behaviour to the SAP Business One receipt form (170, ORCT) and payment form (426,
 * OVPM). CALLAZA_m_PokladnaInit stores the desk code, the desk and desk-operation tables, the SQL
 * templates and the dimension settings in static fields, and the handlers below read them, so it
 * has to run before any of them. The LoadF handlers add the desk items to the form: desk code,
 * default-operation combo, rounding button, currency and balance fields. They also record the
 * direction in POKLADNA_POHYB, which later handlers use to choose the document table, the series
 * prefix and the rounding account. Item, combo, focus and validate events then fill matrix rows
 * from desk operations, copy sTypPokl into the bound ePokl field, reapply the numbering series and
 * post a rounding difference. Data-add and mode handlers refresh the balance shown, and RecordMove
 * browses documents of the configured desk only. All state is static, so every open form shares
 * one desk configuration and one direction.
 */
using System;
using System.Collections;
using SAPbouiCOM;
using CALLAZA.Base;
using System.Data;
using CALLAZA.Base.Form;
using DataTable = System.Data.DataTable;

namespace CALLAZA.BANKA
{
    /// <summary>
    /// Holds only static members, so there is no instance to create; every handler works on the
    /// shared fields filled by CALLAZA_m_PokladnaInit and on the form found through the event's
    /// FormUID.
    /// </summary>
    public class CALLAZA_Pokladna
    {

        /// <summary>
        /// callaza_i_sFormName is the form key passed to CALLAZA_Lang to fetch every localized text
        /// here. callaza_i_sErrMsg is a shared scratch string for messages, and several handlers
        /// also use it to hold a title prefix before they set the form title.
        /// </summary>
        static string callaza_i_sFormName = "CALLAZA_FVPOKL", callaza_i_sErrMsg = string.Empty;
        /// <summary>
        /// Stays null until CALLAZA_m_PokladnaInit runs. Only CALLAZA_m_HandleFormPokladna146_LoadF
        /// checks for null; the other handlers dereference it directly, so they depend on init
        /// having run first.
        /// </summary>
        static CALLAZA_AddOn callaza_i_clsAddOn;
        /// <summary>
        /// Desk code given at init. LoadF uses it to find the desk row and to label the form, and
        /// ComboSelectF and RecordMove use it to filter their queries, so every form opened after
        /// init belongs to this desk.
        /// </summary>
        static string callaza_i_sKodPokladny;
        /// <summary>
        /// Desk table supplied at init. LoadF searches it with DataTable.Select, and GetPokladnu
        /// scans it comparing KodPOkladny case-insensitively.
        /// </summary>
        private static DataTable callaza_i_dtCiselnikPokladen;
        /// <summary>
        /// Desk row currently in use. LoadF and CALLAZA_m_HandleFormPokladna146_LoadF set it.
        /// SetSeriesForm reads prefixes from it, ZaokrouhleniCastky reads the rounding settings and
        /// accounts, and ItemPressedF reads the currency. GetMenaAndZustatekPokladny overwrites its
        /// MenaPokladny and ZustatekVPokladne columns in place.
        /// </summary>
        private static DataRow callaza_i_drCiselnikPokladen = null;
        /// <summary>
        /// Desk-operation table supplied at init. A row matches on KodPOkladniOperace and
        /// KodPOkladny, both compared case-insensitively, and on TypPokladniOperace equal to the
        /// direction text "P" or "V". Rows with desk code "*" serve as the fallback for any desk.
        /// </summary>
        private static DataTable callaza_i_dtPokladniOperace;
        /// <summary>
        /// Direction of the form most recently set up by a LoadF handler: P after 170, V after 426.
        /// It is one static value, so a handler running for another open form still sees the
        /// direction of the last form that was set up.
        /// </summary>
        private static PokladnaPohyb POKLADNA_POHYB;
        /// <summary>
        /// Read only by ItemPressedT. It is set just before the automatic click on item 1 and
        /// cleared in ItemPressedF.
        /// </summary>
        private static bool callaza_i_bF146_196OK = false;
        /// <summary>
        /// Localized prefixes loaded at init. The desk code is appended to them to build each form
        /// title.
        /// </summary>
        private static string callaza_i_sTitlePrijem = "", callaza_i_sTitleVydaj = "";
        /// <summary>
        /// UID of the matrix column that holds the account: "1" when account segmentation is
        /// enabled, "8" otherwise. ClickT compares the clicked column against it, and the row
        /// writers and ZaokrouhleniCastky put account codes into it.
        /// </summary>
        static string callaza_i_sColAccount = "";

        /// <summary>
        /// Value of item 121 saved by ItemPressedT before it sends Ctrl+Y, so the value can be put
        /// back if the key press changed it.
        /// </summary>
        static string _sDocDueDate = "";
        /// <summary>
        /// Matrix column that receives the profit-centre value from WritePoklOperaceToMatrixRow.
        /// CALLAZA_m_PokladnaInit chooses it from the multi-dimension flags.
        /// </summary>
        static string _sColOcrCode = "";
        /// <summary>
        /// Multi-dimension settings given at init. With "Y" and "S", each active dimension is
        /// written to its own column. With "Y" and "U", all dimensions are joined into one
        /// semicolon-separated value in _sColOcrCode.
        /// </summary>
        static string _sUseMltDims = "", _sMDStyle = "";
        /// <summary>
        /// Active dimension numbers stored as keys "2" to "5"; only ContainsKey is called on it.
        /// Init replaces this empty table with the caller's table.
        /// </summary>
        static Hashtable _htActiveDim = new Hashtable();


        #region Nacist konfigurace
        /// <summary>
        /// Must be called before any handler. It stores the arguments in static fields, chooses the
        /// account column and the segmentation-dependent SQL templates, loads the remaining
        /// templates and the two title prefixes, and reads TotalsAccuracy. All templates come from
        /// the current form's SQL source file, selected by number.
        /// </summary>
        public static void CALLAZA_m_PokladnaInit(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sKodPokladny, DataTable callaza_a_dtCiselnikPokladen,
                                              DataTable callaza_a_dtPokladniOperace, string a_sUseMltDims, string a_sMDStyle, Hashtable a_htActiveDim)
        {
            callaza_i_clsAddOn = callaza_a_clsAddOn;
            callaza_i_sKodPokladny = callaza_a_sKodPokladny;
            callaza_i_dtCiselnikPokladen = callaza_a_dtCiselnikPokladen;
            callaza_i_dtPokladniOperace = callaza_a_dtPokladniOperace;
            _sUseMltDims = a_sUseMltDims;
            _sMDStyle = a_sMDStyle;
            _htActiveDim = a_htActiveDim;


            // The segmentation flag decides two things together: the account column ("1" or "8")
            // and which variant of the currency/balance, operation and rounding-account templates
            // is loaded (102/104/108 or 101/103/107).
            if (callaza_i_clsAddOn.CALLAZA_p_EnableAccountSegmentation)
            {
                callaza_i_sColAccount = "1";
                callaza_i_sSelectMenaZost = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(callaza_i_clsAddOn.CALLAZA_p_CurrentForm.CALLAZA_p_SqlSourceFileName, 102);
                callaza_i_sSelectPoklOperVV = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(callaza_i_clsAddOn.CALLAZA_p_CurrentForm.CALLAZA_p_SqlSourceFileName, 104);
                callaza_i_sSelectPoklUcetZaokr = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(callaza_i_clsAddOn.CALLAZA_p_CurrentForm.CALLAZA_p_SqlSourceFileName, 108);
            }
            else
            {
                callaza_i_sColAccount = "8";
                callaza_i_sSelectMenaZost = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(callaza_i_clsAddOn.CALLAZA_p_CurrentForm.CALLAZA_p_SqlSourceFileName, 101);
                callaza_i_sSelectPoklOperVV = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(callaza_i_clsAddOn.CALLAZA_p_CurrentForm.CALLAZA_p_SqlSourceFileName, 103);
                callaza_i_sSelectPoklUcetZaokr = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(callaza_i_clsAddOn.CALLAZA_p_CurrentForm.CALLAZA_p_SqlSourceFileName, 107);
            }

            // Only the combination "Y" and "U" sends the joined dimension string to column
            // "10000044"; every other combination, including "Y" with "S", writes the profit
            // centre alone to "10000012".
            if(_sUseMltDims == "Y" && _sMDStyle == "U")
                _sColOcrCode = "10000044"; 
            else 
                _sColOcrCode = "10000012"; 

            // These templates do not depend on segmentation. The indicator and series templates
            // are used by CALLAZA_m_SetSeriesForm, and template 109 is used by the print-on-add
            // lookup.
            callaza_i_sSelectIndicator = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(callaza_i_clsAddOn.CALLAZA_p_CurrentForm.CALLAZA_p_SqlSourceFileName, 105);
            callaza_i_sSelectSeries = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(callaza_i_clsAddOn.CALLAZA_p_CurrentForm.CALLAZA_p_SqlSourceFileName, 106);
            callaza_i_sSelectSetPrintOnAdd = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(callaza_i_clsAddOn.CALLAZA_p_CurrentForm.CALLAZA_p_SqlSourceFileName, 109);

            // Templates for RecordMove's four modes, in the order F, P, N, L. Each one takes the
            // table name and the desk code, and P and N also take the current document number.
            callaza_i_sSelectDocNumF = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(callaza_i_clsAddOn.CALLAZA_p_CurrentForm.CALLAZA_p_SqlSourceFileName, 121);
            callaza_i_sSelectDocNumP = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(callaza_i_clsAddOn.CALLAZA_p_CurrentForm.CALLAZA_p_SqlSourceFileName, 122);
            callaza_i_sSelectDocNumN = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(callaza_i_clsAddOn.CALLAZA_p_CurrentForm.CALLAZA_p_SqlSourceFileName, 123);
            callaza_i_sSelectDocNumL = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(callaza_i_clsAddOn.CALLAZA_p_CurrentForm.CALLAZA_p_SqlSourceFileName, 124);

            // Title prefixes for receipt and payment; LoadF, ItemPressedF and the mode handlers
            // append the desk code to them.
            callaza_i_sTitlePrijem = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_PokladnaInit_01");
            callaza_i_sTitleVydaj = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_PokladnaInit_02");
            
            // TotalsAccuracy gives the number of decimal places used for the final rounding in
            // CALLAZA_m_ZaokruhliSpecial. int.Parse throws a FormatException if the stored value
            // is not a whole number, which ends init at this step.
            string sValue = "";
            callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetAdminInfo("TotalsAccuracy", ref sValue);
            callaza_i_iSumDec = int.Parse(sValue);
        }
        #endregion


        #region Metody z CALLAZA_FormBusiness
        /// <summary>
        /// Decimal places for totals, read from TotalsAccuracy at init; it stays 0 until init runs.
        /// </summary>
        static int callaza_i_iSumDec = 0;
        /// <summary>
        /// True between the before-action and after-action parts of a row-delete menu event in add
        /// mode. While it is true, ClickT does not fill a default operation into the clicked row.
        /// </summary>
        static bool _bRowDelete = false;
        /// <summary>
        /// Reacts only in add mode: the flag goes true on the before-action event and false on the
        /// after-action event. In other modes it keeps its last value.
        /// </summary>
        public static void CALLAZA_m_HandleFormPokladna_RowDelete(ref Form callaza_a_sboForm, ref MenuEvent pVal)
        {
            if (callaza_a_sboForm.Mode == BoFormMode.fm_ADD_MODE)
            {
                if (pVal.BeforeAction)
                {
                    _bRowDelete = true;
                }
                else
                    _bRowDelete = false;
            }

        }

        #region LoadFormF

        /// <summary>
        /// SQL templates filled by CALLAZA_m_PokladnaInit. Callers replace the callaza_parameterN
        /// placeholders with String.Replace, passing values through EscapeQuotes first. Until init
        /// runs they are empty strings.
        /// </summary>
        static string
            callaza_i_sSelectMenaZost = "",
            callaza_i_sSelectPoklOperVV = "",
            callaza_i_sSelectIndicator = "",
            callaza_i_sSelectSeries = "",
            callaza_i_sSelectPoklUcetZaokr = "", 
            callaza_i_sSelectSetPrintOnAdd = "",
            callaza_i_sSelectDocNumF = "",
            callaza_i_sSelectDocNumP = "",
            callaza_i_sSelectDocNumN = "",
            callaza_i_sSelectDocNumL = "";

        /// <summary>
        /// Sets up the incoming payment form (170) as a desk receipt. The setup runs once per
        /// activation because CALLAZA_p_ActivatedP is cleared immediately. Nothing is added when
        /// the desk table is empty or has no row for the desk code.
        /// </summary>
        public static void CALLAZA_m_HandleFormPokladna170_LoadF(ItemEvent pVal, CALLAZA_Form callaza_a_clsCallerForm)
        {
            // A null caller form means nothing is done. Only callers named CALLAZA_FVPOKL are
            // handled; any other form name falls through the switch without changes.
            if (callaza_a_clsCallerForm != null)
            {
                switch (callaza_a_clsCallerForm.CALLAZA_p_FormName)
                {
                    case "CALLAZA_FVPOKL":
                        CALLAZA_FVPOKL oForma = (CALLAZA_FVPOKL)callaza_a_clsCallerForm;
                        if (oForma.CALLAZA_p_ActivatedP)
                        {
                            string sKdPokl = callaza_i_sKodPokladny;
                            // SelectedP marks the receipt side as set up. Pressing KL_Vydej clears
                            // it and sets ActivatedV, which hands the next setup to the payment
                            // form.
                            oForma.CALLAZA_p_SelectedP = true;
                            oForma.CALLAZA_p_ActivatedP = false;
                            try
                            {

                                EditText oEditText;


                                // An empty desk table, or a desk code with no matching row, skips
                                // the whole setup, so the form stays a plain receipt without desk
                                // items.
                                if (callaza_i_dtCiselnikPokladen.Rows.Count > 0)
                                {
                                    // EscapeQuotes doubles apostrophes, so a code such as O'K
                                    // becomes O''K and stays inside the quoted filter literal.
                                    // Only the first matching row is used.
                                    DataRow[] DRCisPok = callaza_i_dtCiselnikPokladen.Select("KodPOkladny='" + EscapeQuotes(sKdPokl) + "'");
                                    if (DRCisPok.Length > 0)
                                    {
                                        callaza_i_drCiselnikPokladen = DRCisPok[0];
                                        // The form is looked up by the event's FormUID, because
                                        // the caller form object is the add-on's wrapper, not the
                                        // SAP form.
                                        SAPbouiCOM.Form sForm = callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);

                                        //Výplatní pokladna
                                        

                                        ((StaticText)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "sTextPokl", BoFormItemTypes.it_STATIC, 100, 376, 107, 14, "sTypPokl", true, false).
                                           Specific).Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleFormPokladna170_LoadF_01");

                                        //Směnga
                                        oEditText = (EditText)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "ePokl", BoFormItemTypes.it_EDIT, 118, 1503, 91, 14, "sPokl", true, true).Specific;
                                        // Binds the desk code to ORCT.U_WELRILIO_Pokl, so it is
                                        // saved with the receipt.
                                        // CALLAZA_m_HandleFormPokladna146_LoadF later reads the
                                        // same field back.
                                        oEditText.DataBind.SetBound(true, "ORCT", "U_WELRILIO_Pokl");
                                        oEditText.Value = sKdPokl;

                                        // Relabels the existing option button 57. The sTypPokl
                                        // static text added next shows the desk code, and every
                                        // later lookup (GetKodPokladnyOnForm, SetSeriesForm,
                                        // SetValueOnOFormBeforeSave) reads the desk from that
                                        // item.
                                        Item oItem = sForm.Items.Item("57");
                                        ((OptionBtn)oItem.Specific).Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleFormPokladna170_LoadF_02");
                                        ((StaticText)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "sTypPokl", BoFormItemTypes.it_STATIC, 100, 1503, 91, 14, "sPokl", true, true).
                                            Specific).Caption = sKdPokl;

                                        // Tlacitko VYDEJ
                                        oItem = sForm.Items.Item("58");
                                        ((Button)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "KL_Vydej", BoFormItemTypes.it_BUTTON, oItem.Top + 30, oItem.Left, oItem.Width, 18, "", true, true).
                                            Specific).Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleFormPokladna170_LoadF_03");

                                        //Vychozi poklad. operace
                                        ((StaticText)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "stKPoklO", BoFormItemTypes.it_STATIC, 98, sForm.Items.Item("73").Left,
                                            sForm.Items.Item("73").Width, sForm.Items.Item("73").Height, "", true, true, 4, 5).Specific).Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleFormPokladna170_LoadF_04");
                                        // The combo is created empty. ComboSelectF fills it with
                                        // desk operations when item 74 changes, and
                                        // WriteDefaultValuePokladnaToMatrixRow reads the selected
                                        // code from it.
                                        callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "cmKPoklO", BoFormItemTypes.it_COMBO_BOX, 98, sForm.Items.Item("74").Left,
                                            sForm.Items.Item("74").Width, sForm.Items.Item("74").Height, "", true, true, 4, 5);

                                        // Tlacitko ZAOKROUHLENI
                                        oItem = sForm.Items.Item("1");
                                        ((Button)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "btZaokr", BoFormItemTypes.it_BUTTON, oItem.Top, sForm.ClientWidth - 100 - 5,
                                            100, oItem.Height, "", true, true, 4, 5).Specific).Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleFormPokladna170_LoadF_05");

                                        //Mena v pokladne
                                        oItem = sForm.Items.Item("73");
                                        ((StaticText)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "stMenPokl", BoFormItemTypes.it_STATIC, oItem.Top + 15, oItem.Left, oItem.Width, oItem.Height).Specific).Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleFormPokladna170_LoadF_06");
                                        // Reloads the desk row by the code now shown in sTypPokl.
                                        // GetPokladnu compares case-insensitively, so it finds the
                                        // same desk that Select matched above.
                                        callaza_i_drCiselnikPokladen = GetKodPokladnyOnForm(pVal.FormUID);
                                        oItem = sForm.Items.Item("74");
                                        oEditText = (EditText)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "edMena", BoFormItemTypes.it_EDIT, oItem.Top + 15, oItem.Left, oItem.Width, oItem.Height, "stMenPokl", false).Specific;
                                        // edMena shows the desk's document currency (Mena). It is
                                        // a separate value from MenaPokladny, which is written
                                        // further down after the refresh query.
                                        oEditText.Value = callaza_i_drCiselnikPokladen["Mena"].ToString();

                                        //Zustatek v pokladne
                                        oItem = sForm.Items.Item("74");
                                        ((StaticText)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "stZusPokl", BoFormItemTypes.it_STATIC, oItem.Top + 30, 5, 120, oItem.Height, "", true).Specific).Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleFormPokladna170_LoadF_07");

                                        //Reload Mena & Zustatek     
                                        ReloadMenaAndZustatekPokladny(ref callaza_i_drCiselnikPokladen);
                                        // Created after ReloadMenaAndZustatekPokladny has
                                        // refreshed MenaPokladny and ZustatekVPokladne in the desk
                                        // row, so the values written below come from the current
                                        // query result and not from the table loaded at init.
                                        Item oItemTmp = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "edZusvPokl", BoFormItemTypes.it_EDIT, oItem.Top + 30, oItem.Left,
                                            oItem.Width, oItem.Height, "stZusPokl", false);
                                        oItemTmp.RightJustified = true;
                                        oEditText = (EditText)oItemTmp.Specific;

                                        // The balance is shown through a 16-character text user
                                        // data source. The later handlers look it up by the UID
                                        // UDZusPkl to refresh the value.
                                        UserDataSource oUds = sForm.DataSources.UserDataSources.Add("UDZusPkl", BoDataType.dt_SHORT_TEXT, 16);
                                        oEditText.DataBind.SetBound(true, "", "UDZusPkl");
                                        // ValueEx receives the balance as text, exactly as the
                                        // refresh query returned it.
                                        oUds.ValueEx = callaza_i_drCiselnikPokladen["ZustatekVPokladne"].ToString();

                                        //Mena pokladny
                                        oItem = sForm.Items.Item("edZusvPokl");
                                        // Placed 5 pixels to the right of the balance field, at
                                        // the same top and with the width of edMena, so the desk's
                                        // currency sits beside its balance.
                                        oEditText = (EditText)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "edMenPokl", BoFormItemTypes.it_EDIT, oItem.Top,
                                            oItem.Left + oItem.Width + 5, sForm.Items.Item("edMena").Width, oItem.Height, "stMenPokl", false).Specific;
                                        oEditText.Value = callaza_i_drCiselnikPokladen["MenaPokladny"].ToString();

                                        //TITLE FORM
                                        sForm.Title = callaza_i_sTitlePrijem + sKdPokl;

                                        // From here on, the static direction is P for all
                                        // handlers, whichever form raises their events.
                                        POKLADNA_POHYB = PokladnaPohyb.P;

                                        // Needs both callaza_i_drCiselnikPokladen (for the prefix)
                                        // and the sTypPokl item created above, so it has to come
                                        // after them.
                                        CALLAZA_m_SetSeriesForm(ref sForm, POKLADNA_POHYB);

                                        // timestamp
                                        sForm.Items.Item("234000001").Visible = false;
                                    }
                                }
                            }
                            finally
                            {
                                // Clears only the local copy; the static desk code stays set.
                                sKdPokl = string.Empty;
                            }
                        }
                        // Ends the CALLAZA_FVPOKL branch. When ActivatedP is false, the form is
                        // left as it is.
                        break;
                }
            }
        }

        /// <summary>
        /// Counterpart of the receipt setup for form 426: it binds the desk code to OVPM, relabels
        /// option 56, adds KL_Prijem instead of KL_Vydej, uses the payment title and sets direction
        /// V. Unlike the receipt handler, an exception here is shown in a message box instead of
        /// being passed to the caller.
        /// </summary>
        public static void CALLAZA_m_HandleFormPokladna426_LoadF(ItemEvent pVal, CALLAZA_Form callaza_a_clsCallerForm)
        {
            if (callaza_a_clsCallerForm != null)
            {
                try
                {
                    switch (callaza_a_clsCallerForm.CALLAZA_p_FormName)
                    {
                        case "CALLAZA_FVPOKL":
                            CALLAZA_FVPOKL oForma = (CALLAZA_FVPOKL)callaza_a_clsCallerForm;
                            // Runs once per activation: ActivatedV is cleared below, and it is set
                            // again only when KL_Prijem is pressed on the receipt form.
                            if (oForma.CALLAZA_p_ActivatedV)
                            {
                                string sKdPokl = callaza_i_sKodPokladny;
                                // SelectedV marks the payment side as set up; pressing KL_Prijem
                                // clears it and sets ActivatedP.
                                oForma.CALLAZA_p_SelectedV = true;
                                oForma.CALLAZA_p_ActivatedV = false;
                                try
                                {
                                    EditText oEditText;

                                    // As on the receipt side, an empty desk table or an unknown
                                    // desk code leaves the form without desk items.
                                    if (callaza_i_dtCiselnikPokladen.Rows.Count > 0)
                                    {
                                        // Same filter as the receipt setup, with apostrophes
                                        // doubled by EscapeQuotes; only the first match is used.
                                        DataRow[] DRCisPok = callaza_i_dtCiselnikPokladen.Select("KodPOkladny='" + EscapeQuotes(sKdPokl) + "'");
                                        if (DRCisPok.Length > 0)
                                        {
                                            callaza_i_drCiselnikPokladen = DRCisPok[0];
                                            // The SAP form comes from the event's FormUID.
                                            SAPbouiCOM.Form sForm = callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);

//Výpdajová pokladna
                                            ((StaticText)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "sTextPokl", BoFormItemTypes.it_STATIC, 100, 376, 107, 14, "sTypPokl", true, false).Specific).Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleFormPokladna426_LoadF_01");


                                            //Směnga
                                            oEditText = (EditText)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "ePokl", BoFormItemTypes.it_EDIT, 118, 1503, 91, 14, "sPokl", true, true).Specific;
                                            // The payment side binds the desk code to
                                            // OVPM.U_WELRILIO_Pokl, the field
                                            // CALLAZA_m_HandleFormPokladna146_LoadF reads when a
                                            // document is opened from elsewhere.
                                            oEditText.DataBind.SetBound(true, "OVPM", "U_WELRILIO_Pokl");

                                            // Relabels option button 56 on the payment form.
                                            Item oItem = sForm.Items.Item("56");
                                            ((OptionBtn)oItem.Specific).Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleFormPokladna426_LoadF_02");
                                            // The desk code is written into the bound edit, so the
                                            // saved payment carries it in U_WELRILIO_Pokl.
                                            oEditText.Value = sKdPokl;

                                            ((StaticText)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "sTypPokl", BoFormItemTypes.it_STATIC, 100, 1503, 91, 14, "sPokl", true, true).
                                                Specific).Caption = sKdPokl;

                                            // Tlacitko PRIJEM
                                            oItem = sForm.Items.Item("58");
                                            ((Button)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "KL_Prijem", BoFormItemTypes.it_BUTTON, oItem.Top + 30, oItem.Left, oItem.Width, 18, "", true, true).Specific).Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleFormPokladna426_LoadF_03");

                                            //Vychozi poklad. operace
                                            ((StaticText)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "stKPoklO", BoFormItemTypes.it_STATIC, 98, sForm.Items.Item("73").Left,
                                                sForm.Items.Item("73").Width, sForm.Items.Item("73").Height, "", true, true, 4, 5).Specific).Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleFormPokladna426_LoadF_04");
                                            // Empty combo for the default operation; ComboSelectF
                                            // fills it when item 74 changes.
                                            callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "cmKPoklO", BoFormItemTypes.it_COMBO_BOX, 98, sForm.Items.Item("74").Left,
                                               sForm.Items.Item("74").Width, sForm.Items.Item("74").Height, "", true, true, 4, 5);

                                            // Tlacitko ZAOKROUHLENI
                                            oItem = sForm.Items.Item("1");
                                            ((Button)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "btZaokr", BoFormItemTypes.it_BUTTON, oItem.Top, sForm.ClientWidth - 100 - 5,
                                                 100, oItem.Height, "", true, true, 4, 5).Specific).Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleFormPokladna426_LoadF_05");

                                            //Mena v pokladne
                                            oItem = sForm.Items.Item("73");
                                            ((StaticText)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "stMenPokl", BoFormItemTypes.it_STATIC, oItem.Top + 15, oItem.Left, oItem.Width, oItem.Height).Specific).Caption =
                                                CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleFormPokladna426_LoadF_06");
                                            // Reloads the desk row through sTypPokl, the item
                                            // every later handler reads the desk from.
                                            callaza_i_drCiselnikPokladen = GetKodPokladnyOnForm(pVal.FormUID);
                                            oItem = sForm.Items.Item("74");
                                            // edMena shows the desk's document currency (Mena).
                                            oEditText = (EditText)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "edMena", BoFormItemTypes.it_EDIT, oItem.Top + 15, oItem.Left, oItem.Width, oItem.Height, "stMenPokl", false).Specific;
                                            // Uses the desk row just reloaded; MenaPokladny and
                                            // ZustatekVPokladne are refreshed separately.
                                            oEditText.Value = callaza_i_drCiselnikPokladen["Mena"].ToString();

                                            //Zustatek v pokladne
                                            oItem = sForm.Items.Item("74");
                                            ((StaticText)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "stZusPokl", BoFormItemTypes.it_STATIC, oItem.Top + 30, 5, 120, oItem.Height, "", true).Specific).Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleFormPokladna426_LoadF_07");


                                            //Reload Mena & Zustatek     
                                            ReloadMenaAndZustatekPokladny(ref callaza_i_drCiselnikPokladen);
                                            // Created after the refresh call, so the balance and
                                            // currency written below come from the current query
                                            // result.
                                            Item oItemTmp = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "edZusvPokl", BoFormItemTypes.it_EDIT, oItem.Top + 30, oItem.Left,
                                                oItem.Width, oItem.Height, "stZusPokl", false);
                                            oItemTmp.RightJustified = true;
                                            oEditText = (EditText)oItemTmp.Specific;

                                            // Same UDZusPkl data source UID as on the receipt
                                            // form, so the mode and data-add handlers can refresh
                                            // either form the same way.
                                            UserDataSource oUds = sForm.DataSources.UserDataSources.Add("UDZusPkl", BoDataType.dt_SHORT_TEXT, 16);
                                            oEditText.DataBind.SetBound(true, "", "UDZusPkl");
                                            // The balance text goes through ValueEx.
                                            oUds.ValueEx = callaza_i_drCiselnikPokladen["ZustatekVPokladne"].ToString();

                                            //Mena pokladny
                                            oItem = sForm.Items.Item("edZusvPokl");
                                            // Desk currency field placed 5 pixels right of the
                                            // balance field, with the width of edMena.
                                            oEditText = (EditText)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "edMenPokl", BoFormItemTypes.it_EDIT, oItem.Top,
                                                oItem.Left + oItem.Width + 5, sForm.Items.Item("edMena").Width, oItem.Height, "stMenPokl", false).Specific;
                                            oEditText.Value = callaza_i_drCiselnikPokladen["MenaPokladny"].ToString();

                                            //TITLE FORM
                                            sForm.Title = callaza_i_sTitleVydaj + sKdPokl;

                                            // From here on, the static direction is V for all
                                            // handlers.
                                            POKLADNA_POHYB = PokladnaPohyb.V;

                                            // Picks the numbering series from PrefixVydej and the
                                            // document date of OVPM.
                                            CALLAZA_m_SetSeriesForm(ref sForm, POKLADNA_POHYB);

                                            // timestamp
                                            sForm.Items.Item("234000001").Visible = false;
                                        }
                                    }
                                }
                                finally
                                {
                                    // Clears only the local copy of the desk code.
                                    sKdPokl = string.Empty;
                                }
                            }
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure during setup ends in a message box showing the exception text,
                    // and the form stays as far as it got.
                    callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(ex.Message);
                }
            }
        }

        /// <summary>
        /// Handles loading the receipt/payment forms from a document that has a desk code in
        /// U_WELRILIO_Pokl. It sets currency, the cash account and the document number, then
        /// confirms with item 1. callaza_i_bF146_196OK stays true until item 1 or 2 is pressed, so
        /// ItemPressedT skips the date workaround for this automatic confirm.
        /// </summary>
        public static void CALLAZA_m_HandleFormPokladna146_LoadF(ItemEvent pVal, CALLAZA_Form callaza_a_clsCallerForm)
        {
            // Holds the desk code read from U_WELRILIO_Pokl. An empty value means the document
            // carries no desk, and the handler leaves the form alone.
            string sDocNum = "";

            Form ofrmDocForm;


            try
            {
                // This is the only handler that checks for a missing add-on context, so it does
                // nothing if it fires before init.
                if (callaza_i_clsAddOn != null)
                {
                    ofrmDocForm = callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);
                    DBDataSource oDBDoc = null;

                    // Takes the first data source whose table is OVPM or ORCT; if none matches,
                    // oDBDoc stays null and the desk code stays empty.
                    foreach (DBDataSource dbDoc in ofrmDocForm.DataSources.DBDataSources)
                    {
                        if (dbDoc.TableName == "OVPM" || dbDoc.TableName == "ORCT")
                        {
                            oDBDoc = dbDoc;
                            break;
                        }
                    }

                    if (oDBDoc != null)
                    {
                        // The value is read from row offset 0 and trimmed before the empty check.
                        sDocNum = oDBDoc.GetValue("U_WELRILIO_Pokl", 0).Trim();
                    }

                    if (sDocNum != string.Empty)
                    {
                        // Replaces the shared desk row with the desk named on the document.
                        // GetPokladnu shows a message and returns null when the code is unknown.
                        callaza_i_drCiselnikPokladen = GetPokladnu(sDocNum);
                        // The form is brought to the front before items are clicked, because the
                        // item clicks work on that form.
                        if (!ofrmDocForm.Selected)
                            ofrmDocForm.Select();
                        //pokud si to nevynutí program (musíme být dřív ve sloupci Rekonciliovat na Ne a Místní Mena, hned se nám přepíše částka)                        
                        ofrmDocForm.Items.Item("6").Click();

                        bool bMenaOK = true;
                        // If the document currency differs from the desk's Mena, item 8 is set to
                        // the desk currency, but only when it is enabled. If it is disabled, or
                        // setting it throws (the empty catch swallows that), bMenaOK stays false
                        // and the form is closed with a message.
                        if (((DBDataSource)oDBDoc).GetValue("DocCurr", 0).Trim() != callaza_i_drCiselnikPokladen["Mena"].ToString())
                        {
                            bMenaOK = false;
                            if (ofrmDocForm.Items.Item("8").Enabled)
                            {
                                try
                                {

                                    callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(ofrmDocForm, "8", callaza_i_drCiselnikPokladen["Mena"]);
                                    bMenaOK = true;
                                }
                                catch 
                                {
                                }
                            }

                        }

                        // Only with matching currency is the cash account written. Otherwise the
                        // else branch closes the form.
                        if (bMenaOK) // Pokud je mena v poradku
                        {
                            // Item 32 gets the desk's cash account and is then disabled, so the
                            // user cannot change it. Items 3 and 4 are hidden, and item 5 takes
                            // the left position of the hidden item 3.
                            callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(ofrmDocForm, "32", callaza_i_drCiselnikPokladen["UcetPokladny"]);
                            ofrmDocForm.Items.Item("3").Visible = false;
                            ofrmDocForm.Items.Item("4").Visible = false;
                            ofrmDocForm.Items.Item("12").Click();
                            ofrmDocForm.Items.Item("32").Enabled = false;
                            ofrmDocForm.Items.Item("5").Left = ofrmDocForm.Items.Item("3").Left;
                                                        
                            // presunut az sem, aby se nezasevala cela castka
                            ofrmDocForm.Items.Item("6").Click();

                            // presunuti z vyse pro mozne volani z drive nactene forumu, kdy je rada vydana jiz nova
                            string sDocNumber = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(ofrmDocForm, "12").ToString();
                            // SendKeys sends Ctrl+B to the application. Item 38 is filled
                            // afterwards only if it is empty, so a value already present is kept.
                            callaza_i_clsAddOn.CALLAZA_p_SboApplication.SendKeys("^B");
                            
                            // presunut ^B aby se nezmenilo nasilim na dalsi v rade
                            if (callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(ofrmDocForm, "38").ToString() == "")
                                callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(ofrmDocForm, "38", sDocNumber);
                            
                            // The flag is set before the click, so ItemPressedT, running during
                            // the click, skips its Ctrl+Y step for this automatic confirm.
                            callaza_i_bF146_196OK = true;
                            ofrmDocForm.Items.Item("1").Click();
                        }
                        else
                        {
                            // Reached when the document currency could not be matched to the desk
                            // currency: a localized message is shown and the document form is
                            // closed.
                            callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleFormPokladna146_LoadF_01");
                            callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                            ofrmDocForm.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is passed on to the caller.
                throw ex;
            }
        }

        #endregion

        #region ComboSelectF
        /// <summary>
        /// Add mode only. When item 74 changes, the cmKPoklO combo is refilled with the operations
        /// of this desk for the form's direction and the chosen value of item 74. The first entry
        /// is selected, or a message is shown when there is none.
        /// </summary>
        public static void CALLAZA_m_HandleFormPokladna_ComboSelectF(ItemEvent pVal)
        {
            try
            {
                if (pVal.FormMode == (int)BoFormMode.fm_ADD_MODE)
                {
                    string sItemUID = pVal.ItemUID;

                    switch (sItemUID)
                    {
                        case "74":
                            Form oForm = callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);
                            ComboBox callaza_l_combo = (ComboBox)oForm.Items.Item("cmKPoklO").Specific;
                            // The direction here comes from the form type (170 gives P, anything
                            // else V), not from the static POKLADNA_POHYB, so it matches the form
                            // raising the event.
                            string callaza_l_sQuery = callaza_i_sSelectPoklOperVV.Replace("callaza_parameter1", (pVal.FormTypeEx == "170" ? PokladnaPohyb.P : PokladnaPohyb.V).ToString());
                            callaza_l_sQuery = callaza_l_sQuery.Replace("callaza_parameter2", EscapeQuotes(callaza_i_sKodPokladny));
                            // callaza_parameter3 receives the current value of item 74 and
                            // callaza_parameter4 receives the account segment separator; both are
                            // escaped.
                            callaza_l_sQuery = callaza_l_sQuery.Replace("callaza_parameter3", EscapeQuotes(callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(oForm, pVal.ItemUID).ToString()));
                            callaza_l_sQuery = callaza_l_sQuery.Replace("callaza_parameter4", EscapeQuotes(callaza_i_clsAddOn.CALLAZA_p_AccountSegmentsSeparator));
                            // The query result becomes the combo's valid values, replacing what
                            // was there before.
                            callaza_i_clsAddOn.CALLAZA_p_Form.CALLAZA_m_SetItemValidValuesDB(callaza_l_combo, callaza_l_sQuery, true);

                            // With at least one row, index 0 is selected, so ClickT always finds a
                            // default operation. With no rows the combo stays empty, and
                            // GetSelectedVychoziPokladniOperaceOnForm will later report the
                            // missing choice.
                            if (callaza_l_combo.ValidValues.Count > 0)
                            {
                                callaza_l_combo.Select(0, SAPbouiCOM.BoSearchKey.psk_Index);
                            }
                            else
                            {
                                callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleFormPokladna_ComboSelectF_01");

                                callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                            }
                            // Only item 74 is handled; other combos in add mode do nothing.
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions go to the caller unchanged.
                throw ex;
            }
        }
        #endregion

        #region HandleItemClickF
        /// <summary>
        /// In add mode, a click on an account cell of matrix 71 fills the row with the default desk
        /// operation, provided the row's account is still empty (that check is in
        /// WriteDefaultValuePokladnaToMatrixRow).
        /// </summary>
        public static void CALLAZA_m_HandleFormPokladna_ClickT(ItemEvent pVal)
        {
            try
            {
                if (pVal.FormMode == (int)BoFormMode.fm_ADD_MODE)
                {
                    string sItemUID = pVal.ItemUID;

                    switch (sItemUID)
                    {
                        case "71":
                            // Row > 0 limits this to data rows. _bRowDelete blocks the fill while
                            // a row-delete menu event is being processed. The column must be the
                            // account column chosen at init ("1" or "8").
                            if (!_bRowDelete && pVal.Row > 0 && pVal.ColUID == callaza_i_sColAccount)
                            {
                                // Passes the static direction, the one set by the last LoadF.
                                WriteDefaultValuePokladnaToMatrixRow(ref pVal, POKLADNA_POHYB);
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region F_ITEM_PRESSED_T
        /// <summary>
        /// On item 1 in add mode, when the press is not the automatic confirm from
        /// CALLAZA_m_HandleFormPokladna146_LoadF, the value of item 121 is saved, Ctrl+Y is sent,
        /// and item 121 is restored if the key press changed it.
        /// </summary>
        public static void CALLAZA_m_HandleFormPokladna_ItemPressedT(ItemEvent pVal)
        {
            try
            {
                string sItemUID = pVal.ItemUID;
                switch (sItemUID)
                {
                    case "1":
                        if (pVal.FormMode == (int)BoFormMode.fm_ADD_MODE) //ADD mode 
                        {
                            if (!callaza_i_bF146_196OK) //nejde o kliknuti na tlacitko pro prijem/vydej
                            {
                                // The value is saved first, because Ctrl+Y may change item 121 and
                                // the finally block compares against this copy.
                                _sDocDueDate = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID), "121").ToString();
                                try
                                {
                                    // Errors from SendKeys are ignored, and the finally block
                                    // still runs the comparison and restore.
                                    callaza_i_clsAddOn.CALLAZA_p_SboApplication.SendKeys("^Y");
                                }
                                catch { }
                                finally
                                {
                                    // Writes the saved value back only when it differs, so an
                                    // unchanged item 121 is not touched.
                                    if (callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID), "121").ToString() != _sDocDueDate)
                                        callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID), "121", _sDocDueDate);
                                }
                            }
                        }
                        // Other items and modes need nothing here.
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region IItemPressedF
        /// <summary>
        /// Dispatches presses on the form. Options 56, 57 and 58 refresh the title, ePokl and the
        /// series. btZaokr adds the rounding row. KL_Prijem and KL_Vydej hand the desk over to the
        /// other form and close this one. Item 1 clears the automatic-confirm flag and, after a
        /// successful add, refreshes the title and series. Item 2 only clears the flag.
        /// </summary>
        public static void CALLAZA_m_HandleFormPokladna_ItemPressedF(ItemEvent pVal, CALLAZA_Form callaza_a_clsCallerForm)
        {
            bool bFreezed = false;
            Form ofrmDocForm = null;

            try
            {
                string sItemUID = pVal.ItemUID;

                switch (sItemUID)
                {
                    case "57":
                    case "56":
                    case "58":
                        // Outside add mode the option presses are ignored.
                        if (pVal.FormMode != (int)BoFormMode.fm_ADD_MODE) //ADD mode
                            break;

                        ofrmDocForm = callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);

                        // The form stays frozen while several items change, and bFreezed tells the
                        // finally block to unfreeze it if an exception interrupts the work.
                        ofrmDocForm.Freeze(true);
                        bFreezed = true;

                        // The desk row is read again from sTypPokl, so the title uses the code
                        // shown on the form.
                        DataRow drCisPok = GetKodPokladnyOnForm(pVal.FormUID);

                        if (ofrmDocForm.TypeEx == "170")
                        {
                            callaza_i_sErrMsg = callaza_i_sTitlePrijem;
                        }
                        else
                        {
                            callaza_i_sErrMsg = callaza_i_sTitleVydaj;
                        }

                        // The title is the direction prefix for this form type plus the desk code.
                        ofrmDocForm.Title = callaza_i_sErrMsg + drCisPok["KodPOkladny"].ToString();
                        // Copies sTypPokl into ePokl and reapplies the series. The direction
                        // passed in is the static one, not one derived from the form type.
                        SetValueOnOFormBeforeSave(ofrmDocForm, POKLADNA_POHYB);

                        // Option 58 also repositions the rounding button, sets the currency and
                        // checks that the matrix columns can be edited.
                        if (pVal.ItemUID == "58")
                        {
                            // btZaokr is moved back to the top of item 1 and 105 pixels from the
                            // right edge, the same place LoadF gave it.
                            Item itm = ofrmDocForm.Items.Item("btZaokr");
                            itm.Top = ofrmDocForm.Items.Item("1").Top;
                            itm.Left = ofrmDocForm.ClientWidth - 100 - 5;

                            ComboBox cmbMenaTmp = null;
                            Matrix oMatrix = null;
                            try
                            {

                                //Odstranime znaceni stare meny
                                cmbMenaTmp = (ComboBox)ofrmDocForm.Items.Item("74").Specific;
                                // Item 74 is set to the desk's currency Mena, looked up by value.
                                cmbMenaTmp.Select(callaza_i_drCiselnikPokladen["Mena"].ToString(), SAPbouiCOM.BoSearchKey.psk_ByValue);

                                oMatrix = (Matrix)ofrmDocForm.Items.Item("71").Specific;
                                // If the text, VAT or price columns are read-only, the user sees
                                // which ones, because the operation and rounding writes need them.
                                if (!m_IsColumnsEditable(ref oMatrix, out callaza_i_sErrMsg))
                                    callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);
                            }
                            catch
                            {
                                // Any failure while setting the currency or checking columns ends
                                // in this one generic localized message.
                                callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleFormPokladna_ItemPressedF_01");
                                callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                            }
                            finally
                            {
                                // The COM wrappers are released here, whether the block succeeded
                                // or not.
                                if (oMatrix != null)
                                {
                                    if (System.Runtime.InteropServices.Marshal.IsComObject(oMatrix)) System.Runtime.InteropServices.Marshal.ReleaseComObject(oMatrix);
                                    oMatrix = null;
                                }
                                if (cmbMenaTmp != null)
                                {
                                    if (System.Runtime.InteropServices.Marshal.IsComObject(cmbMenaTmp)) System.Runtime.InteropServices.Marshal.ReleaseComObject(cmbMenaTmp);
                                    cmbMenaTmp = null;
                                }
                                if (itm != null)
                                {
                                    if (System.Runtime.InteropServices.Marshal.IsComObject(itm)) System.Runtime.InteropServices.Marshal.ReleaseComObject(itm);
                                    itm = null;
                                }
                            }
                        }
                        // Normal path: unfreeze, clear the flag so the finally block does not
                        // unfreeze again, and repaint.
                        ofrmDocForm.Freeze(false);
                        bFreezed = false;
                        ofrmDocForm.Update();
                        break;
                    case "btZaokr":
                        if (pVal.FormMode != (int)BoFormMode.fm_ADD_MODE) //ADD mode
                            break;
                        // Adds the rounding difference to the matrix, in add mode only.
                        ZaokrouhleniCastky(pVal, POKLADNA_POHYB);
                        break;
                    case "KL_Prijem":
                    case "KL_Vydej":
                        // For a CALLAZA_FVPOKL caller: pressing the button on the receipt form
                        // marks the receipt side completed and not selected, and activates the
                        // payment side so its LoadF setup runs. The payment form does the reverse.
                        if (callaza_a_clsCallerForm != null)
                        {
                            switch (callaza_a_clsCallerForm.CALLAZA_p_FormName)
                            {
                                case "CALLAZA_FVPOKL":
                                    CALLAZA_FVPOKL oForma = (CALLAZA_FVPOKL)callaza_a_clsCallerForm;
                                    if (pVal.FormTypeEx == "170")
                                    {
                                        oForma.CALLAZA_p_CompletedP = true;
                                        oForma.CALLAZA_p_SelectedP = false;
                                        oForma.CALLAZA_p_ActivatedV = true;
                                    }
                                    else
                                    {
                                        oForma.CALLAZA_p_CompletedV = true;
                                        oForma.CALLAZA_p_SelectedV = false;
                                        oForma.CALLAZA_p_ActivatedP = true;
                                    }
                                    // Clears only the local parameter; the caller still holds its
                                    // own reference.
                                    callaza_a_clsCallerForm = null;
                                    break;
                            }
                        }
                        // The current form is closed even when there is no caller form.
                        callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID).Close();
                        break;
                    case "1":
                        // Any press of item 1 ends the automatic confirm started by
                        // CALLAZA_m_HandleFormPokladna146_LoadF, whatever the result.
                        callaza_i_bF146_196OK = false;
                        // Only after a successful add in add mode are the title, ePokl and series
                        // refreshed for the next document.
                        if (pVal.FormMode == (int)BoFormMode.fm_ADD_MODE && pVal.ActionSuccess)
                        {
                            ofrmDocForm = callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);

                            ofrmDocForm.Freeze(true);
                            bFreezed = true;
                            // Reads the desk row again from sTypPokl for the title.
                            drCisPok = GetKodPokladnyOnForm(pVal.FormUID);

                            if (ofrmDocForm.TypeEx == "170")
                            {
                                callaza_i_sErrMsg = callaza_i_sTitlePrijem;
                            }
                            else
                            {
                                callaza_i_sErrMsg = callaza_i_sTitleVydaj;
                            }
                            ofrmDocForm.Title = callaza_i_sErrMsg + drCisPok["KodPOkladny"].ToString();

                            // Reapplies ePokl and the series, which may change if the indicator
                            // for the new document date differs.
                            SetValueOnOFormBeforeSave(ofrmDocForm, POKLADNA_POHYB);

                            ofrmDocForm.Freeze(false);
                            bFreezed = false;
                            ofrmDocForm.Update();
                        }
                        break;
                    case "2":
                        // Cancel also clears the automatic-confirm flag.
                        callaza_i_bF146_196OK = false;
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Unfreezes only if an exception left the form frozen, then releases the form's
                // COM wrapper.
                if (bFreezed)
                    ofrmDocForm.Freeze(false);
                if (ofrmDocForm != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(ofrmDocForm)) System.Runtime.InteropServices.Marshal.ReleaseComObject(ofrmDocForm);
                    ofrmDocForm = null;
                }
            }
        }
        #endregion
        #region RI_LOST_FOCUS_T
        /// <summary>
        /// In add mode, leaving the U_WELRILIO_PoklOp cell of a data row in matrix 71 fills that
        /// row from the entered operation. Leaving item 5 copies sTypPokl to ePokl and reapplies
        /// the series.
        /// </summary>
        public static void CALLAZA_m_HandleFormPokladna_LostFocusF(ItemEvent pVal)
        {
            try
            {
                if (pVal.FormMode == (int)BoFormMode.fm_ADD_MODE)
                {
                    switch (pVal.ItemUID)
                    {
                        case "71":
                            // Row > 0 limits the fill to data rows.
                            if (pVal.Row > 0 && pVal.ColUID == "U_WELRILIO_PoklOp")
                            {
                                // Uses the static direction to match the operation's type.
                                WritePoklOperaceToMatrixRow(pVal, POKLADNA_POHYB);
                            }
                            break;
                        case "5":
                            // Reapplies ePokl and the series through the ItemEvent overload, which
                            // finds the form by FormUID.
                            SetValueOnOFormBeforeSave(pVal, POKLADNA_POHYB);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region

        /// <summary>
        /// In add mode, when item 10 is validated with a changed value, ePokl and the series are
        /// reapplied. The series depends on DocDate through the indicator query.
        /// </summary>
        public static void CALLAZA_m_HandleFormPokladna_ValidateF(ItemEvent pVal)
        {
            try
            {
                if (pVal.FormMode == (int)BoFormMode.fm_ADD_MODE)
                {
                    switch (pVal.ItemUID)
                    {
                        case "10":
                            // An unchanged value skips the series lookup and its queries.
                            if (pVal.ItemChanged)
                            {
                                SetValueOnOFormBeforeSave(pVal, POKLADNA_POHYB);
                            }
                            break;
                    }

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        #endregion

        #region

        /// <summary>
        /// Runs after a document is added. It always freezes and unfreezes the form, but only on
        /// success does it refresh the balance and currency and lock the three desk fields, so
        /// after a failed add they stay as they were.
        /// </summary>
        public static void CALLAZA_m_HandleFormPokladna_FormDataAddF(BusinessObjectInfo BusinessObjectInfo)
        {
            bool bFreezed = false;
            Form oForm = null;

            try
            {
                oForm = callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.Item(BusinessObjectInfo.FormUID);
                oForm.Freeze(true);
                bFreezed = true;

                // The desk row is read before the success check, so an unknown desk code shows
                // GetPokladnu's message even after a failed add.
                DataRow drCisPok = GetKodPokladnyOnForm(BusinessObjectInfo.FormUID);

                if (BusinessObjectInfo.ActionSuccess)
                {
                    // Re-queries the balance, which now includes the document just added.
                    ReloadMenaAndZustatekPokladny(ref drCisPok);
                    // Disables the balance and currency fields so they cannot be edited.
                    oForm.Items.Item("edZusvPokl").Enabled = false;
                    oForm.Items.Item("edMenPokl").Enabled = false;
                    oForm.Items.Item("edMena").Enabled = false;
                    ((UserDataSource)oForm.DataSources.UserDataSources.Item("UDZusPkl")).ValueEx = drCisPok["ZustatekVPokladne"].ToString();
                    // Writes MenaPokladny and Mena from the refreshed row into their edit fields.
                    callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(oForm, "edMenPokl", drCisPok["MenaPokladny"].ToString());
                    callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(oForm, "edMena", drCisPok["Mena"].ToString());
                }
                // Normal path: unfreeze, clear the flag and repaint.
                oForm.Freeze(false);
                bFreezed = false;
                oForm.Update();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The finally block unfreezes only when an exception left the form frozen, then
                // releases the COM wrapper.
                if (bFreezed)
                    oForm.Freeze(false);
                if (oForm != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(oForm)) System.Runtime.InteropServices.Marshal.ReleaseComObject(oForm);
                    oForm = null;
                }
            }
        }

        #endregion

        #region

        /// <summary>
        /// Like CALLAZA_m_HandleFormPokladna_FormDataAddF, but without the success check, and it
        /// also resets the title. It refreshes the balance in every mode, whereas the Form overload
        /// below shows it only in add mode.
        /// </summary>
        public static void CALLAZA_m_HandleFormPokladna_SetFormModes(BusinessObjectInfo BusinessObjectInfo)
        {
            bool bFreezed = false;
            Form oForm = null;

            try
            {
                // The form is taken from the BusinessObjectInfo's FormUID.
                oForm = callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.Item(BusinessObjectInfo.FormUID);
                oForm.Freeze(true);
                bFreezed = true;
                // The desk comes from sTypPokl on this form, not from the static desk row.
                DataRow drCisPok = GetKodPokladnyOnForm(BusinessObjectInfo.FormUID);

                if (oForm.TypeEx == "170")
                {
                    callaza_i_sErrMsg = callaza_i_sTitlePrijem;
                }
                else
                {
                    callaza_i_sErrMsg = callaza_i_sTitleVydaj;
                }

                // Title prefix chosen by form type (170 receipt, else payment), followed by the
                // desk code.
                oForm.Title = callaza_i_sErrMsg + drCisPok["KodPOkladny"].ToString();
                // Refreshes MenaPokladny and ZustatekVPokladne in the shared desk row before they
                // are shown.
                ReloadMenaAndZustatekPokladny(ref drCisPok);
                // The three desk fields are display-only.
                oForm.Items.Item("edZusvPokl").Enabled = false;
                oForm.Items.Item("edMenPokl").Enabled = false;
                oForm.Items.Item("edMena").Enabled = false;

                ((UserDataSource)oForm.DataSources.UserDataSources.Item("UDZusPkl")).ValueEx = drCisPok["ZustatekVPokladne"].ToString();
                // Writes the refreshed desk currency and document currency into their fields.
                callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(oForm, "edMenPokl", drCisPok["MenaPokladny"].ToString());
                callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(oForm, "edMena", drCisPok["Mena"].ToString());

                // Normal path: unfreeze, clear the flag and repaint.
                oForm.Freeze(false);
                bFreezed = false;
                oForm.Update();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Unfreezes only on an exception path, then releases the COM wrapper.
                if (bFreezed)
                    oForm.Freeze(false);
                if (oForm != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(oForm)) System.Runtime.InteropServices.Marshal.ReleaseComObject(oForm);
                    oForm = null;
                }
            }
        }

        /// <summary>
        /// Mode overload that takes the form directly. It resets the title and locks the desk
        /// fields, disables item 87 when callaza_a_bAdd is true, and shows the balance only in add
        /// mode. In other modes the balance shows "0" and both currencies are blank.
        /// </summary>
        public static void CALLAZA_m_HandleFormPokladna_SetFormModes(Form callaza_a_sboForm, Boolean callaza_a_bAdd)
        {
            bool bFreezed = false;

            try
            {
                // The desk row is read before freezing, so an unknown desk code shows its message
                // while the form is not frozen.
                DataRow drCisPok = GetKodPokladnyOnForm(callaza_a_sboForm.UniqueID);
                callaza_a_sboForm.Freeze(true);
                bFreezed = true;
                if (callaza_a_sboForm.TypeEx == "170")
                {
                    callaza_i_sErrMsg = callaza_i_sTitlePrijem;
                }
                else
                {
                    callaza_i_sErrMsg = callaza_i_sTitleVydaj;
                }

                callaza_a_sboForm.Title = callaza_i_sErrMsg + drCisPok["KodPOkladny"].ToString();
                // When callaza_a_bAdd is true, item 87 (the series combo used by SetSeriesForm) is
                // disabled, so the series stays as the add-on chose it.
                if (callaza_a_bAdd)
                    callaza_a_sboForm.Items.Item("87").Enabled = false;

                callaza_a_sboForm.Items.Item("edZusvPokl").Enabled = false;
                callaza_a_sboForm.Items.Item("edMenPokl").Enabled = false;
                callaza_a_sboForm.Items.Item("edMena").Enabled = false;

                // Only add mode queries the current balance; the else branch clears the fields.
                if (callaza_a_sboForm.Mode == BoFormMode.fm_ADD_MODE)
                {
                    // Refreshes the shared desk row, then copies its balance and currencies into
                    // the form.
                    ReloadMenaAndZustatekPokladny(ref drCisPok);
                    ((UserDataSource)callaza_a_sboForm.DataSources.UserDataSources.Item("UDZusPkl")).ValueEx = drCisPok["ZustatekVPokladne"].ToString();
                    callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(callaza_a_sboForm, "edMenPokl", drCisPok["MenaPokladny"].ToString());
                    callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(callaza_a_sboForm, "edMena", drCisPok["Mena"].ToString());
                }
                else
                {
                    ((UserDataSource)callaza_a_sboForm.DataSources.UserDataSources.Item("UDZusPkl")).ValueEx = "0";
                    // Outside add mode both currency fields are emptied, matching the "0" balance
                    // written just before.
                    callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(callaza_a_sboForm, "edMenPokl", "");
                    callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(callaza_a_sboForm, "edMena", "");
                }

                // Normal path: unfreeze, clear the flag and repaint.
                callaza_a_sboForm.Freeze(false);
                bFreezed = false;
                callaza_a_sboForm.Update();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Only the freeze is undone here. The form belongs to the caller, so its COM
                // wrapper is not released.
                if (bFreezed)
                    callaza_a_sboForm.Freeze(false);
            }
        }

        #endregion

        #region Print on add
        /// <summary>
        /// Cislo dokladu pokladne na formulari, ktory sa tlaci po pridani: posledny pridany doklad jej pokladne
        /// (170 prijem ORCT, 426 vydaj OVPM); prazdne, ak ziadny nie je.
        /// </summary>
        public static string CALLAZA_m_HandleFormPokladna_PrintOnAdd(Form callaza_a_sboForm)
        {
            // The template receives the table (ORCT for 170, OVPM otherwise) and the trimmed desk
            // code from sTypPokl; the first value of the result is returned.
            try
            {
                string sQuery = callaza_i_sSelectSetPrintOnAdd.Replace("callaza_parameter0", callaza_a_sboForm.TypeEx == "170" ? "ORCT" : "OVPM");
                // The desk code is escaped, so an apostrophe in it does not end the quoted
                // literal.
                sQuery = sQuery.Replace("callaza_parameter1", EscapeQuotes(callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(callaza_a_sboForm, "sTypPokl").ToString().Trim()));
                return callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(sQuery);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Recod move
        /// <summary>
        /// Browses documents of the configured desk. Mode F, P, N or L picks a template. An empty
        /// document number turns P into L (with an EOF hint) and N into F. The result gives the
        /// document to show: it is loaded through find mode, or by typing it into item 3 and
        /// pressing item 1 when the form is already in find mode.
        /// </summary>
        public static void CALLAZA_m_HandleFormPokladna_RecordMove(Form callaza_a_sboForm, string callaza_a_sMode, CALLAZA_Form callaza_a_clsCallerForm)
        {
            string sQuery = "";

            try
            {

                bool bResult = false;

                // Item 3 holds the current document number; it is empty on a new form.
                string sDocNum = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(callaza_a_sboForm, "3").ToString();
                // The table follows the form type: 170 uses ORCT, anything else OVPM.
                string sTableName = callaza_a_sboForm.TypeEx == "170" ? "ORCT" : "OVPM";
                string sDocNumFind = "";
                string sMessageTime = "";
                string sKeyFFindError = "";

                // Example: on an empty form, "previous" becomes "last" and remembers EOF, so the
                // status bar later shows the end-of-list message. "Next" becomes "first" with no
                // hint.
                if (sDocNum == "")
                {
                    if (callaza_a_sMode == "P")
                    {
                        callaza_a_sMode = "L";
                        sKeyFFindError = "EOF";   // aby bylo hned zrejme o jakou chybu se jedna
                    }
                    else if (callaza_a_sMode == "N")
                        callaza_a_sMode = "F";
                }

                // P and N also pass the current number as callaza_parameter2. F and L need only
                // the table and the desk. Any other mode leaves sQuery empty.
                switch (callaza_a_sMode)
                {
                    case "F":
                        sQuery = callaza_i_sSelectDocNumF.Replace("callaza_parameter0", sTableName);
                        sQuery = sQuery.Replace("callaza_parameter1", EscapeQuotes(callaza_i_sKodPokladny));
                        break;
                    case "P":
                        sQuery = callaza_i_sSelectDocNumP.Replace("callaza_parameter0", sTableName);
                        sQuery = sQuery.Replace("callaza_parameter1", EscapeQuotes(callaza_i_sKodPokladny));
                        sQuery = sQuery.Replace("callaza_parameter2", EscapeQuotes(sDocNum));
                        break;
                    case "N":
                        sQuery = callaza_i_sSelectDocNumN.Replace("callaza_parameter0", sTableName);
                        sQuery = sQuery.Replace("callaza_parameter1", EscapeQuotes(callaza_i_sKodPokladny));
                        sQuery = sQuery.Replace("callaza_parameter2", EscapeQuotes(sDocNum));
                        break;
                    case "L":
                        sQuery = callaza_i_sSelectDocNumL.Replace("callaza_parameter0", sTableName);
                        sQuery = sQuery.Replace("callaza_parameter1", EscapeQuotes(callaza_i_sKodPokladny)); 
                        break;
                }

                // Each result row carries the number in column dn and a marker in column er.
                DataTable dtDocNum = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(sQuery);

                // Only one or two rows are handled. Zero rows, or three or more, leave bResult
                // false and lead to the not-found message.
                switch (dtDocNum.Rows.Count)
                {
                    case 1:
                        sDocNumFind = dtDocNum.Rows[0]["dn"].ToString();
                        sMessageTime = dtDocNum.Rows[0]["er"].ToString();
                        // A number of "" or "0" counts as no document.
                        if (sDocNumFind != "" && sDocNumFind != "0")
                        {
                            bResult = true;
                        }
                        break;
                    case 2:
                        // With two rows the first usable number wins. Example: row 0 has dn "0"
                        // and row 1 has dn "120", so 120 is chosen with row 1's marker.
                        sDocNumFind = dtDocNum.Rows[0]["dn"].ToString();
                        if (sDocNumFind != "" && sDocNumFind != "0")
                        {
                            bResult = true;
                            sMessageTime = dtDocNum.Rows[0]["er"].ToString();
                        }
                        else
                        {
                            sDocNumFind = dtDocNum.Rows[1]["dn"].ToString();
                            if (sDocNumFind != "" && sDocNumFind != "0")
                            {
                                bResult = true;
                                sMessageTime = dtDocNum.Rows[1]["er"].ToString();
                            }
                        }
                        break;
                }
                // If no usable number was found, the else branch reports it with the desk code
                // appended.
                if (bResult)
                {
                    // aby bylo hned zrejme o jakou chybu se jedna
                    if (sMessageTime == "1" && sKeyFFindError != "")
                    {
                        // Marker "1" is replaced with the remembered EOF only when the mode was
                        // switched because the form was empty.
                        sMessageTime = sKeyFFindError;
                    }

                    // Only BOF and EOF produce a status message. Any other marker clears it, and
                    // the navigation goes ahead without a message.
                    switch (sMessageTime)
                    {
                        case "BOF":
                            sMessageTime = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_p_MessageBOF;
                            break;
                        case "EOF":
                            sMessageTime = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_p_MessageEOF;
                            break;
                        default:
                            sMessageTime = "";
                            break;
                    }

                    if (sMessageTime != "")
                        callaza_i_clsAddOn.CALLAZA_p_SboApplication.StatusBar.SetText(sMessageTime, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);

                    // Outside find mode, the number is handed to the caller wrapper as its find
                    // key and menu 1281 is activated. In find mode, the number is typed into item
                    // 3 and item 1 is pressed.
                    if (callaza_a_sboForm.Mode != BoFormMode.fm_FIND_MODE)
                    {
                        ((CALLAZA_SAPFORM)callaza_a_clsCallerForm).CALLAZA_p_FindKey = sDocNumFind;
                        callaza_i_clsAddOn.CALLAZA_p_SboApplication.ActivateMenuItem("1281");
                    }
                    else
                    {
                        callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(callaza_a_sboForm, "3", sDocNumFind);
                        callaza_a_sboForm.Items.Item("1").Click();
                    }
                }
                else
                {
                    // The not-found message ends with the desk code.
                    callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleFormPokladna_RecordMove_01");
                    callaza_i_sErrMsg += callaza_i_sKodPokladny;
                    callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                    // Returns without moving, so the form keeps its current document.
                    return;
                }
            }
            catch (Exception ex)
            {
                // Exceptions go to the caller.
                throw ex;
            }
        }
        #endregion //Metody F_Pokladna

        #region Utilita

        /// <summary>
        /// Doubles each apostrophe for use inside a quoted SQL or filter literal, so O'K becomes
        /// O''K. A null argument comes back as null.
        /// </summary>
        private static string EscapeQuotes(string a_sValue)
        {
            return a_sValue == null ? a_sValue : a_sValue.Replace("'", "''");
        }

        /// <summary>
        /// Fills an empty account cell with the account of the operation chosen in cmKPoklO, writes
        /// the operation code to U_WELRILIO_PoklOp, and then completes the row through
        /// WritePoklOperaceToMatrixRow. A row that already has an account is left as it is.
        /// </summary>
        private static void WriteDefaultValuePokladnaToMatrixRow(ref ItemEvent pVal, PokladnaPohyb PokladnaPohyb)
        {
            bool bFreezed = false;
            Form ofrmDocForm = null;
            Matrix matDioOrd = null;

            try
            {
                // The matrix is the item that raised the event, which ClickT restricts to matrix
                // 71.
                matDioOrd = (Matrix)callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID).Items.Item(pVal.ItemUID).Specific;

                // The default is applied only when the account cell is blank after trimming, so
                // clicking a filled row does not overwrite it.
                if (callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(matDioOrd, callaza_i_sColAccount, pVal.Row).Trim() == string.Empty)
                {
                    // Returns null after showing a message when no operation is chosen or none
                    // matches, and then nothing is written.
                    DataRow drPokOper = GetSelectedVychoziPokladniOperaceOnForm(pVal, PokladnaPohyb);
                    if (drPokOper != null)
                    {
                        ofrmDocForm = callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);

                        ofrmDocForm.Freeze(true);
                        bFreezed = true;

                        // The account is written first, then the operation code goes through the
                        // WV setter. The follow-up fill uses the static POKLADNA_POHYB, not the
                        // PokladnaPohyb parameter.
                        callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(matDioOrd, callaza_i_sColAccount, pVal.Row, drPokOper["UcetpokladniOperace"].ToString());

                        //Fill U_WELRILIO_PoklOp
                        callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValueWV(matDioOrd, "U_WELRILIO_PoklOp", pVal.Row, drPokOper["KodPOkladniOperace"].ToString());

                        //Fill the other fields
                        WritePoklOperaceToMatrixRow(pVal, POKLADNA_POHYB);

                        ofrmDocForm.Freeze(false);
                        bFreezed = false;
                        ofrmDocForm.Update();
                    }
                }
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                // If an exception left the form frozen, it is unfrozen here; both COM wrappers are
                // then released.
                if (bFreezed)
                    ofrmDocForm.Freeze(false);
                if (ofrmDocForm != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(ofrmDocForm)) System.Runtime.InteropServices.Marshal.ReleaseComObject(ofrmDocForm);
                    ofrmDocForm = null;
                }
                if (matDioOrd != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(matDioOrd)) System.Runtime.InteropServices.Marshal.ReleaseComObject(matDioOrd);
                    matDioOrd = null;
                }
            }
        }

        /// <summary>
        /// Overload for item events: it finds the form by FormUID and passes it to the Form
        /// overload.
        /// </summary>
        private static void SetValueOnOFormBeforeSave(ItemEvent pVal, PokladnaPohyb PokPohyb)
        {
            try
            {

                // Exceptions are passed on unchanged.
                SetValueOnOFormBeforeSave(callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID), PokPohyb);


            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Copies the desk code from sTypPokl into the bound ePokl edit, so U_WELRILIO_Pokl is
        /// saved with the shown desk. It then reapplies the series for the given direction.
        /// </summary>
        private static void SetValueOnOFormBeforeSave(Form callaza_a_sboForm, PokladnaPohyb PokPohyb)
        {
            try
            {
                callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(callaza_a_sboForm, "ePokl",
                        callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(callaza_a_sboForm, "sTypPokl"));
                // CALLAZA_m_SetSeriesForm catches its own exceptions and shows them, so a series
                // problem does not stop this method.
                CALLAZA_m_SetSeriesForm(ref callaza_a_sboForm, PokPohyb);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Reads the selected default operation from cmKPoklO. An empty choice gives a message and
        /// null. Otherwise the operation is looked up for the desk shown in sTypPokl and the given
        /// direction.
        /// </summary>
        private static DataRow GetSelectedVychoziPokladniOperaceOnForm(ItemEvent pVal, PokladnaPohyb PokladnaPohyb)
        {
            // This overload of CALLAZA_m_GetItemValue takes the form UID rather than the form
            // object.
            string sKodPokladnIOperace = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(pVal.FormUID, "cmKPoklO").ToString();

            if (sKodPokladnIOperace == "")
            {
                callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "GetSelectedVychoziPokladniOperaceOnForm_01");
                callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");
                return null;
            }

            return (GetPokladniOperace(sKodPokladnIOperace,
                callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(pVal.FormUID, "sTypPokl").ToString(), PokladnaPohyb));
        }

        /// <summary>
        /// Finds the operation row whose code and desk match case-insensitively and whose type
        /// equals the direction. If the desk has none, it retries with desk "*". Example: code A1
        /// for desk K01 is not found, the retry with "*" also fails, and the message shows A1 and
        /// "*", because it is built in the retry.
        /// </summary>
        private static DataRow GetPokladniOperace(string KodPokladnIOperace, string KodPokladny, PokladnaPohyb PokladnaPohyb)
        {
            try
            {

                // An empty code skips the scan, so the lookup goes straight to the "*" retry and
                // ends in the message.
                if (!string.IsNullOrEmpty(KodPokladnIOperace))
                {
                    foreach (DataRow dr in callaza_i_dtPokladniOperace.Rows)
                    {
                        // The type is compared exactly, with no case change, against "P" or "V".
                        if (dr["KodPOkladniOperace"].ToString().ToUpper() == KodPokladnIOperace.ToUpper() &&
                            dr["KodPOkladny"].ToString().ToUpper() == KodPokladny.ToUpper() &&
                            dr["TypPokladniOperace"].ToString() == PokladnaPohyb.ToString())
                        {

                            return dr;
                        }
                    }
                }

                // Recursion stops at "*": the second call cannot recurse again.
                if (KodPokladny != "*")
                    return GetPokladniOperace(KodPokladnIOperace, "*", PokladnaPohyb);

                callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "GetPokladniOperace_01");
                callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", KodPokladnIOperace);
                callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par2%", KodPokladny);

                // The message is shown before null is returned, so callers only need to check for
                // null.
                callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");
                return null;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Chooses the numbering series. The direction gives the table and prefix (ORCT with
        /// PrefixPrijem, OVPM with PrefixVydej). The document date gives an indicator, and prefix
        /// plus indicator give a series. That series is selected in combo 87 if it differs from the
        /// current one and is listed. Errors are shown in a message box, not thrown.
        /// </summary>
        private static void CALLAZA_m_SetSeriesForm(ref Form callaza_a_sboForm, PokladnaPohyb callaza_a_oPokPohyb)
        {
            bool bFreezed = false, bFound = false;
            try
            {
                string callaza_l_sQuery, sSeriesOld = "",
                       sDocTableName = "", sDocDate = "", sIndicator = "", sPrefix = "";

                // This local desk code is not used further on; the prefixes come from the shared
                // desk row.
                string sKodPokladny = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(callaza_a_sboForm, "sTypPokl").ToString();

                if (callaza_a_oPokPohyb == PokladnaPohyb.P)
                {
                    sDocTableName = "ORCT";
                    sPrefix = callaza_i_drCiselnikPokladen["PrefixPrijem"].ToString();
                }
                else
                {
                    sDocTableName = "OVPM";
                    sPrefix = callaza_i_drCiselnikPokladen["PrefixVydej"].ToString();
                }
                // DocDate is read from the document's data source at offset 0 and passed, escaped,
                // to the indicator query.
                sDocDate = ((SAPbouiCOM.DBDataSource)callaza_a_sboForm.DataSources.DBDataSources.Item(sDocTableName)).GetValue("DocDate", 0);
                callaza_l_sQuery = callaza_i_sSelectIndicator.Replace("callaza_parameter", EscapeQuotes(sDocDate));
                sIndicator = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sQuery);

                // The prefix and indicator fill the two placeholders of the series template; only
                // the first result row is used.
                callaza_l_sQuery = callaza_i_sSelectSeries.Replace("callaza_parameter1", EscapeQuotes(sPrefix));
                callaza_l_sQuery = callaza_l_sQuery.Replace("callaza_parameter2", EscapeQuotes(sIndicator));

                DataTable callaza_l_dtSeries = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(callaza_l_sQuery);
                if (callaza_l_dtSeries.Rows.Count > 0)
                {
                    sSeriesOld = ((SAPbouiCOM.DBDataSource)callaza_a_sboForm.DataSources.DBDataSources.Item(sDocTableName)).GetValue("Series", 0);
                    string sSeriesNew = callaza_l_dtSeries.Rows[0]["Series"].ToString();
                    // A form already on the wanted series is left untouched, with no freeze and no
                    // message.
                    if (sSeriesNew != sSeriesOld)
                    {
                        SAPbouiCOM.ComboBox combo = (SAPbouiCOM.ComboBox)callaza_a_sboForm.Items.Item("87").Specific;
                        foreach (SAPbouiCOM.ValidValue validValue in combo.ValidValues)
                        {
                            // The series is selected only if the combo lists it, because selecting
                            // an unlisted value would fail. Otherwise a message naming the series
                            // is shown.
                            if (validValue.Value == sSeriesNew)
                            {
                                bFound = true;
                                break;
                            }
                        }
                        if (bFound)
                        {
                            // The freeze lasts only for the selection; bFreezed lets the finally
                            // block unfreeze if Select throws.
                            callaza_a_sboForm.Freeze(true);
                            bFreezed = true;
                            combo.Select(sSeriesNew, SAPbouiCOM.BoSearchKey.psk_ByValue);
                            callaza_a_sboForm.Freeze(false);
                            bFreezed = false;
                            callaza_a_sboForm.Update();
                        }
                        else
                        {
                            // The message names the series by SeriesName from the query result.
                            string sDocSeries = callaza_l_dtSeries.Rows[0]["SeriesName"].ToString();
                            callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_SetSeriesForm_02");
                            callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", sDocSeries);
                            callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");
                        }
                    }
                }
                else
                {
                    // No series for this prefix and indicator: the message shows both values.
                    callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_SetSeriesForm_01");
                    callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", sPrefix);
                    callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par2%", sIndicator);
                    callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");
                }
            }
            catch (Exception exc)
            {
                // The exception text is shown to the user and the method returns normally.
                bFound = false;

                callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(exc.Message, 1, "OK", "", "");
            }
            finally
            {
                // The finally block unfreezes only if an exception happened during the selection.
                if (bFreezed)
                    callaza_a_sboForm.Freeze(false);
            }
        }

        /// <summary>
        /// Adds a rounding row to matrix 71. It reads the amount in the currency of item 74, rounds
        /// it by the desk's ZpusobZaokrouhledni and ZaokrouhlitNa, and writes the difference into
        /// the last row with the desk's rounding account and a localized text. A zero difference,
        /// or option 58 not being selected, writes nothing.
        /// </summary>
        private static void ZaokrouhleniCastky(ItemEvent pVal, PokladnaPohyb PokladnaPohyb)
        {
            bool bFreezed = false;
            // The form is looked up outside the try block, so a failure here goes to the caller
            // without the unfreeze handling.
            Form ofrmDocForm = callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);
            try
            {
                string sCastka = "";
                decimal dCastka = 0;
                decimal dZaokrouhleno = 0, dRozdil = 0;
                string sMena = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(ofrmDocForm, "74").ToString();

                // In local currency the amount comes from item 77, otherwise from item 82. The
                // currency code is stripped and the number is converted from SAP to SQL format
                // before parsing.
                if(sMena == callaza_i_clsAddOn.CALLAZA_p_LocalCurrency)
                    sCastka = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_OdstranKodMeny(callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(pVal.FormUID, "77").ToString());
                else
                    sCastka = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_OdstranKodMeny(callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(pVal.FormUID, "82").ToString());

                dCastka = callaza_i_clsAddOn.CALLAZA_p_Form.CALLAZA_m_ParseDecimal(callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSapToSql(sCastka));
                   

                ZaokruhlitAko dFormat;
                //Přidáno určení zaokrouhlení ce – Je nutno doplnit switch než abychom tu měli x mnohočetných ifů
                switch (callaza_i_drCiselnikPokladen["ZpusobZaokrouhledni"].ToString().ToUpper())
                {
                    case "UP"://COMCZ-241
                        dFormat = ZaokruhlitAko.Hore;
                        break;
                    case "DOWN":
                        dFormat = ZaokruhlitAko.Dole;
                        break;
                    default:
                        dFormat = ZaokruhlitAko.Normal;
                        break;
                }

                // "10", "50" and "00" select the three special steps; any other text uses Standard
                // rounding to TotalsAccuracy places.
                switch (callaza_i_drCiselnikPokladen["ZaokrouhlitNa"].ToString()) //Přidáno určení zaokrouhlení ce – Je nutno doplnit switch než abychom tu měli x mnohočetných ifů
                {
                    case "10":
                        // Example: 123.37 with "00" and UP adds 0.49 to get 123.86, which rounds
                        // to 124, so the difference below is 0.63.
                        dZaokrouhleno = CALLAZA_m_ZaokruhliSpecial(ZaokruhlitNa.Desiatniky, dFormat, dCastka, callaza_i_iSumDec);
                        break;
                    case "50":
                        dZaokrouhleno = CALLAZA_m_ZaokruhliSpecial(ZaokruhlitNa.Patdesiatniky, dFormat, dCastka, callaza_i_iSumDec);
                        break;
                    case "00":
                        dZaokrouhleno = CALLAZA_m_ZaokruhliSpecial(ZaokruhlitNa.Cele, dFormat, dCastka, callaza_i_iSumDec);
                        break;
                    default:
                        dZaokrouhleno = CALLAZA_m_ZaokruhliSpecial(ZaokruhlitNa.Standard, dFormat, dCastka, callaza_i_iSumDec);
                        break;
                }

                //Krátení nulovým rozdílem
                    dRozdil = Math.Round(dZaokrouhleno - dCastka, 4);
                // The difference is rounded to 4 places first, so a tiny decimal remainder counts
                // as zero. At zero a status message is shown and nothing is written.
                if (dRozdil == 0m)
                {
                    callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "ZaokrouhleniCastky_01");
                    callaza_i_clsAddOn.CALLAZA_p_SboApplication.StatusBar.SetText(callaza_i_sErrMsg, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
                    return;
                }

                Matrix matDioOrd;
                // Rounding is written only when option 58 is selected; otherwise the method
                // returns silently.
                if (((OptionBtn)ofrmDocForm.Items.Item("58").Specific).Selected)    //Přidáno určení zaokrouhlení ce
                {
                    matDioOrd = (Matrix)ofrmDocForm.Items.Item("71").Specific;
                }
                else
                    return;

                // The last row is used, and it receives the account, text and amount. The method
                // assumes that row is the free one to fill.
                int iRowCount = matDioOrd.RowCount;
                ofrmDocForm.Freeze(true);
                bFreezed = true;

                string callaza_l_sQuery = "", sUcetZaorkr = "";

                bool bStringOK = true;

                // The query returns the currency of the rounding account. It must equal the
                // currency of item 74, or be "##", before the account is written.
                if (PokladnaPohyb == PokladnaPohyb.P)
                {
                    callaza_l_sQuery = callaza_i_sSelectPoklUcetZaokr.Replace("callaza_parameter1", EscapeQuotes(callaza_i_drCiselnikPokladen["UcetZaokrouhleniPrijem"].ToString()));
                    sUcetZaorkr = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sQuery);

                    // On a mismatch, the form is unfrozen, bStringOK blocks the text and amount
                    // writes, and the message shows the account and the currency found.
                    if (sUcetZaorkr == sMena || sUcetZaorkr == "##")
                    {
                        callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(matDioOrd, callaza_i_sColAccount
                                                                                                            , iRowCount, callaza_i_drCiselnikPokladen["UcetZaokrouhleniPrijem"].ToString());
                    }
                    else
                    {
                        ofrmDocForm.Freeze(false);
                        bFreezed = false;
                        bStringOK = false;
                        callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "ZaokrouhleniCastky_03");
                        callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg + " " + callaza_i_drCiselnikPokladen["UcetZaokrouhleniPrijem"].ToString() + " / " + sUcetZaorkr, 1, "", "", "");

                    }
                }

                // Same check for payments, with UcetZaokrouhleniVydej. Only one of the two blocks
                // runs, because the direction is either P or V.
                if (PokladnaPohyb == PokladnaPohyb.V)
                {
                    callaza_l_sQuery = callaza_i_sSelectPoklUcetZaokr.Replace("callaza_parameter1", EscapeQuotes(callaza_i_drCiselnikPokladen["UcetZaokrouhleniVydej"].ToString()));
                    sUcetZaorkr = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sQuery);

                    if (sUcetZaorkr == sMena || sUcetZaorkr == "##")
                    {
                        callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(matDioOrd, callaza_i_sColAccount
                                                                                                            , iRowCount, callaza_i_drCiselnikPokladen["UcetZaokrouhleniVydej"].ToString());
                    }
                    else
                    {
                        ofrmDocForm.Freeze(false);
                        bFreezed = false;
                        bStringOK = false;
                        callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "ZaokrouhleniCastky_03");
                        callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg + " " + callaza_i_drCiselnikPokladen["UcetZaokrouhleniVydej"].ToString() + " / " + sUcetZaorkr, 1, "", "", "");
                    }
                }

                // Writes the localized rounding text into column 3, then the difference into
                // column 5 in local currency or 10000024 otherwise. The number is converted from
                // SQL to SAP format first.
                if (bStringOK)
                {
                    callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "ZaokrouhleniCastky_02");
                    callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(matDioOrd, "3"
                                                                            , iRowCount, callaza_i_sErrMsg);

                    //Formatovat číslo pro správnou vrdednotu zápisu do matrix ... COMCZ-393
                    if (sMena == callaza_i_clsAddOn.CALLAZA_p_LocalCurrency)
                    {
                        callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(matDioOrd, "5"
                                                                                            , iRowCount, callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSqlToSap(dRozdil.ToString()));
                    }
                    else
                    {
                        callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(matDioOrd, "10000024"
                                                                                            , iRowCount, callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSqlToSap(dRozdil.ToString()));
                    }

                    // Normal path: unfreeze, clear the flag and repaint.
                    ofrmDocForm.Freeze(false);
                    bFreezed = false;
                    ofrmDocForm.Update();
                }
            }
            catch (Exception Ex)
            {
                // The catch unfreezes, repaints and releases the form only when it was frozen,
                // then rethrows.
                if (bFreezed)
                {
                    ofrmDocForm.Freeze(false);
                    ofrmDocForm.Update();
                    if (System.Runtime.InteropServices.Marshal.IsComObject(ofrmDocForm)) System.Runtime.InteropServices.Marshal.ReleaseComObject(ofrmDocForm);
                    ofrmDocForm = null;
                }
                throw Ex;
            }
        }

        /// <summary>
        /// Fills one row of matrix 71 from the operation code typed in U_WELRILIO_PoklOp for the
        /// desk shown in sTypPokl: account, name as the row text, VAT code, project and dimensions.
        /// An unknown code gives a message and leaves the row unchanged.
        /// </summary>
        private static void WritePoklOperaceToMatrixRow(ItemEvent pVal, PokladnaPohyb PokladnaPohyb)
        {
            bool bFreezed = false;
            Form ofrmDocForm = null;
            Matrix matDioOrd = null;

            try
            {
                // Always works on matrix 71, whichever item raised the event.
                matDioOrd = (Matrix)callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID).Items.Item("71").Specific;

                string sKodPokldny = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(pVal.FormUID, "sTypPokl").ToString();
                string sKodPokladnIOperace = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(matDioOrd, "U_WELRILIO_PoklOp", pVal.Row);

                // ExistPokladniOperace checks first, including the "*" fallback, so
                // GetPokladniOperace is reached only when a row exists and its not-found message
                // does not appear.
                if (ExistPokladniOperace(sKodPokladnIOperace, sKodPokldny, PokladnaPohyb))
                {
                    DataRow drPokOper = GetPokladniOperace(sKodPokladnIOperace, sKodPokldny, PokladnaPohyb);
                    if (drPokOper != null)
                    {
                        ofrmDocForm = callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);

                        ofrmDocForm.Freeze(true);
                        bFreezed = true;

                        // The account goes into the column chosen at init.
                        callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(matDioOrd, callaza_i_sColAccount
                                                                                , pVal.Row, drPokOper["UcetpokladniOperace"].ToString());

                        //COMCZ-204: text do popisu
                        callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(matDioOrd, "3"
                                                                                , pVal.Row, drPokOper["NazevPokladniOperace"].ToString());

                        // Column 4 gets the operation's VAT code. Project, dimension and
                        // profit-centre columns are written only when they are editable.
                        callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(matDioOrd, "4"
                                                                                , pVal.Row, drPokOper["KodDPH"].ToString());
                        if (matDioOrd.Columns.Item("10000010").Editable)
                        {
                            callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(matDioOrd, "10000010"
                                                                                , pVal.Row, drPokOper["Projekt"].ToString());
                        }


                        // Starts from ProfitCntr. In "S" style that value goes alone into
                        // _sColOcrCode, and each active dimension 2 to 5 goes to its own column.
                        string sOcrCode = drPokOper["ProfitCntr"].ToString();//10000012" / "10000044" \/
                        if (_sUseMltDims == "Y" && _sMDStyle == "S")
                        {
                            if (_htActiveDim.ContainsKey("2"))
                            {
                                if (matDioOrd.Columns.Item("10000036").Editable)
                                    callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(matDioOrd, "10000036", pVal.Row, drPokOper["ProfitCnt2"].ToString());
                            }
                            if (_htActiveDim.ContainsKey("3"))
                            {
                                if (matDioOrd.Columns.Item("10000038").Editable)
                                    callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(matDioOrd, "10000038", pVal.Row, drPokOper["ProfitCnt3"].ToString());
                            }
                            if (_htActiveDim.ContainsKey("4"))
                            {
                                if (matDioOrd.Columns.Item("10000040").Editable)
                                    callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(matDioOrd, "10000040", pVal.Row, drPokOper["ProfitCnt4"].ToString());
                            }
                            if (_htActiveDim.ContainsKey("5"))
                            {
                                if (matDioOrd.Columns.Item("10000042").Editable)
                                    callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(matDioOrd, "10000042", pVal.Row, drPokOper["ProfitCnt5"].ToString());
                            }
                        }
                        else if (_sUseMltDims == "Y" && _sMDStyle == "U")
                        {
                            // In "U" style the four slots are always separated by ";", and
                            // inactive dimensions leave their slot empty. Example: ProfitCntr A
                            // with dimensions 2 and 4 active (values B and D) gives A;B;;D;, which
                            // the loop below trims to A;B;;D.
                            sOcrCode += ";"; //jednotka
                            if (_htActiveDim.ContainsKey("2"))
                                sOcrCode += drPokOper["ProfitCnt2"].ToString();

                            sOcrCode += ";"; //oblast
                            if (_htActiveDim.ContainsKey("3"))
                                sOcrCode += drPokOper["ProfitCnt3"].ToString();

                            //parovy 
                            sOcrCode += ";";
                            if (_htActiveDim.ContainsKey("4"))
                                sOcrCode += drPokOper["ProfitCnt4"].ToString();

                            //funkcni spec.
                            sOcrCode += ";";
                            if (_htActiveDim.ContainsKey("5"))
                                sOcrCode += drPokOper["ProfitCnt5"].ToString();

                            // Only trailing semicolons are removed; empty slots in the middle
                            // stay, so each value keeps its position.
                            while (sOcrCode.EndsWith(";"))
                            {//odstranit nepouzite suffixy
                                sOcrCode = sOcrCode.Substring(0, sOcrCode.Length - 1);
                            }
                        }

                        // The profit-centre value is skipped when the column is read-only.
                        if (matDioOrd.Columns.Item(_sColOcrCode).Editable)
                            callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(matDioOrd, _sColOcrCode, pVal.Row, sOcrCode);

                        // Normal path: unfreeze, clear the flag and repaint.
                        ofrmDocForm.Freeze(false);
                        bFreezed = false;
                        ofrmDocForm.Update();
                    }
                }
                else
                {
                    // The message names the operation code that was not found.
                    callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "WritePoklOperaceToMatrixRow_01");
                    callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", sKodPokladnIOperace);
                    callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");
                }

            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                // If an exception left the form frozen, it is unfrozen here; both COM wrappers are
                // then released.
                if (bFreezed)
                    ofrmDocForm.Freeze(false);
                if (ofrmDocForm != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(ofrmDocForm)) System.Runtime.InteropServices.Marshal.ReleaseComObject(ofrmDocForm);
                    ofrmDocForm = null;
                }
                if (matDioOrd != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(matDioOrd)) System.Runtime.InteropServices.Marshal.ReleaseComObject(matDioOrd);
                    matDioOrd = null;
                }
            }
        }

        /// <summary>
        /// Same matching as GetPokladniOperace, including the retry with desk "*", but it returns
        /// only true or false and shows no message.
        /// </summary>
        private static bool ExistPokladniOperace(string KodPokladniOperace, string Pokladna, PokladnaPohyb PokladnaPohyb)
        {
            foreach (DataRow dr in callaza_i_dtPokladniOperace.Rows)
            {
                if (dr["KodPOkladniOperace"].ToString().ToUpper() == KodPokladniOperace.ToUpper() &&
                    dr["KodPOkladny"].ToString().ToUpper() == Pokladna.ToUpper() &&
                    dr["TypPokladniOperace"].ToString() == PokladnaPohyb.ToString())
                {
                    return true;
                }
            }
            // The recursion depth is at most one, because the retry itself uses "*".
            if (Pokladna != "*")
                return ExistPokladniOperace(KodPokladniOperace, "*", PokladnaPohyb);

            return false;
        }

        /// <summary>
        /// Returns the first desk row whose KodPOkladny matches case-insensitively. If there is
        /// none, it shows a message with the code and returns null.
        /// </summary>
        private static DataRow GetPokladnu(string KodPokladny)
        {
            DataRow drCisPok = null;

            foreach (System.Data.DataRow dr in callaza_i_dtCiselnikPokladen.Rows)
            {
                if (dr["KodPOkladny"].ToString().ToUpper() == KodPokladny.ToUpper())
                {
                    return dr;
                }
            }

            callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "GetPokladnu_01");
            callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", KodPokladny);

            callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");

            return drCisPok;
        }

        /// <summary>
        /// Reads the trimmed desk code from the sTypPokl item on the given form and looks it up
        /// with GetPokladnu.
        /// </summary>
        private static DataRow GetKodPokladnyOnForm(string callaza_a_sFormUID)
        {
            return GetPokladnu(callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(callaza_a_sFormUID, "sTypPokl").ToString().Trim());
        }

        /// <summary>
        /// Looks the desk up by code (which shows GetPokladnu's message if the code is unknown),
        /// then refreshes MenaPokladny and ZustatekVPokladne in the passed row through
        /// GetMenaAndZustatekPokladny.
        /// </summary>
        private static void ReloadMenaAndZustatekPokladny(ref DataRow CisPokl)
        {
            DataRow drCisPok = GetPokladnu(CisPokl["KodPOkladny"].ToString());
            GetMenaAndZustatekPokladny(ref CisPokl); // pokud se jedna o nove nastaveni formulare nevyplnovalo se metodou GetMenaAndZustatekPokladny
        }

        /// <summary>
        /// Queries the currency and balance for the desk's cash account, passing the local currency
        /// and the segment separator, and writes the first result row into the desk row itself.
        /// Because that row belongs to the shared desk table, later readers see the new values.
        /// With no result rows the row stays as it was.
        /// </summary>
        private static void GetMenaAndZustatekPokladny(ref DataRow CisPokl)
        {
            if (CisPokl["KodPOkladny"] != null)
            {
                // The three placeholders receive the cash account, the local currency and the
                // separator, each escaped.
                string sql = callaza_i_sSelectMenaZost.Replace("callaza_parameter1", EscapeQuotes(CisPokl["UcetPokladny"].ToString()));
                sql = sql.Replace("callaza_parameter2", EscapeQuotes(callaza_i_clsAddOn.CALLAZA_p_LocalCurrency));
                sql = sql.Replace("callaza_parameter3", EscapeQuotes(callaza_i_clsAddOn.CALLAZA_p_AccountSegmentsSeparator));

                DataTable dtMenaAndZustatek = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(sql);

                if (dtMenaAndZustatek.Rows.Count > 0)
                {
                    CisPokl["MenaPokladny"] = dtMenaAndZustatek.Rows[0]["MenaPokladny"];
                    CisPokl["ZustatekVPokladne"] = dtMenaAndZustatek.Rows[0]["ZustatekVPokladne"];
                }
            }
        }

        /// <summary>
        /// Rounds a value to a step set by callaza_a_ZaokruhlitNa, then rounds once more to
        /// callaza_a_iDecimals places, away from zero. Hore and Dole work by adding or subtracting
        /// a bias just under half a step before rounding to nearest. Because the bias is just under
        /// half a step, an amount already on the step stays unchanged.
        /// </summary>
        private static decimal CALLAZA_m_ZaokruhliSpecial(ZaokruhlitNa callaza_a_ZaokruhlitNa, ZaokruhlitAko callaza_a_ZaokruhlitAko, decimal callaza_a_dValue, int callaza_a_iDecimals)
        {
            // Works on a copy; callaza_l_dvol holds the bias, and in the fifty step also the
            // fraction.
            decimal callaza_l_dValue = callaza_a_dValue,
                    callaza_l_dvol = 0;
            int callaza_l_iDecimals = callaza_a_iDecimals;

            switch (callaza_a_ZaokruhlitNa)
            {
                
                // Standard: plain rounding to TotalsAccuracy places, midpoints away from zero.
                case ZaokruhlitNa.Standard:
                    callaza_l_dValue = Math.Round(callaza_l_dValue, callaza_l_iDecimals, MidpointRounding.AwayFromZero);  
                    break;

                // Tenths step: one decimal place with a bias of ±0.049. Example: 12.31 rounded up
                // gives 12.359, which becomes 12.4; 12.30 gives 12.349, which stays 12.3.
                case ZaokruhlitNa.Desiatniky : 
                    callaza_l_iDecimals = 1;
                    switch (callaza_a_ZaokruhlitAko)
                    {
                        case ZaokruhlitAko.Hore: callaza_l_dvol = 4.9m / 100; break;
                        case ZaokruhlitAko.Dole: callaza_l_dvol = -(4.9m / 100); break;
                        case ZaokruhlitAko.Normal: ; break;
                    }
                    callaza_l_dValue = callaza_l_dValue + callaza_l_dvol;
                    callaza_l_dValue = Math.Round(callaza_l_dValue, callaza_l_iDecimals, MidpointRounding.AwayFromZero);  
                    break;

                case ZaokruhlitNa.Patdesiatniky: 
                    // The cast truncates toward zero, so for positive amounts it keeps the whole
                    // part.
                    int callaza_l_iCell = (int)callaza_l_dValue;
                    switch (callaza_a_ZaokruhlitAko)
                    {
                        case ZaokruhlitAko.Hore: callaza_l_dvol = 24.9m / 100; break;
                        case ZaokruhlitAko.Dole: callaza_l_dvol = -(24.9m / 100); break;
                        case ZaokruhlitAko.Normal:; break;
                    }
                    // This line reuses callaza_l_dvol to hold the fraction plus the bias,
                    // measured from the whole part. Example with Hore: 7.10 + 0.249 - 7 = 0.349,
                    // which lands in the middle band, so the result is 7.50.
                    callaza_l_dvol = callaza_l_dValue + callaza_l_dvol - callaza_l_iCell;

                    // The fraction plus bias is sorted into three bands: below 0.25 rounds down to
                    // the whole part, 0.75 or more goes to the next whole number, and everything
                    // between gives a half. Example with Normal: 7.80 gives 0.80, so the result is
                    // 8.
                    if (callaza_l_dvol < 0.25m)
                    {
                        callaza_l_dValue = callaza_l_iCell;
                    }
                    else if (callaza_l_dvol >= 0.75m)
                    {
                        callaza_l_dValue = callaza_l_iCell + 1m;
                    }
                    else
                    {
                        callaza_l_dValue = callaza_l_iCell + 0.5m;
                    }

                    break;

                // Whole step with no decimals. Hore adds 0.49, so 5.01 becomes 5.50 and rounds
                // away from zero to 6. Dole subtracts the fraction, so 5.20 becomes 5.00.
                case ZaokruhlitNa.Cele: 
                    callaza_l_iDecimals = 0;
                    switch (callaza_a_ZaokruhlitAko)
                    {
                        case ZaokruhlitAko.Hore: callaza_l_dvol = 0.49m; break;
                        case ZaokruhlitAko.Dole:  callaza_l_dvol = Math.Floor(callaza_l_dValue) - callaza_l_dValue; break;
                        case ZaokruhlitAko.Normal:; break;
                    }
                    callaza_l_dValue = callaza_l_dValue + callaza_l_dvol;
                    callaza_l_dValue = Math.Round(callaza_l_dValue, callaza_l_iDecimals, MidpointRounding.AwayFromZero);  
                    break;
            }

            // The result is rounded once more to TotalsAccuracy places. Example: with 2 places,
            // 7.5 stays 7.5 and 124 stays 124.
            callaza_l_dValue = Math.Round(callaza_l_dValue, callaza_a_iDecimals, MidpointRounding.AwayFromZero);

            return callaza_l_dValue;
        }

        /// <summary>
        /// Checks that the text (3), VAT (4) and price columns of the matrix can be edited. The
        /// price counts as editable if either column 5 or column 10000024 is. It returns true when
        /// all three are editable; otherwise it builds a message listing the captions of the
        /// read-only columns.
        /// </summary>
        private static bool m_IsColumnsEditable(ref Matrix a_sboMatrix, out string a_sErrMsg)
        {
            bool bResult = false;
            a_sErrMsg = "";
            try
            {
                //zrušíme editovatnelnost sloupců: Popis, DPH, Cena, Cena Sys <>.
                //cena by se nemela kvuli qry menit a je pouzita u incializace writedefgault...
                System.Collections.ArrayList arlReadOnlyPom = new System.Collections.ArrayList();

                if (!a_sboMatrix.Columns.Item("3").Editable)
                    arlReadOnlyPom.Add(a_sboMatrix.Columns.Item("3").TitleObject.Caption);//txt
                if (!a_sboMatrix.Columns.Item("4").Editable)
                    arlReadOnlyPom.Add(a_sboMatrix.Columns.Item("4").TitleObject.Caption);//dph
                // The price caption is added only when both price columns are read-only, because
                // the rounding writes to one or the other depending on the currency.
                if (!a_sboMatrix.Columns.Item("5").Editable && !a_sboMatrix.Columns.Item("10000024").Editable) //prices
                    arlReadOnlyPom.Add(a_sboMatrix.Columns.Item("5").TitleObject.Caption);

                if (arlReadOnlyPom.Count == 0)
                {
                    bResult = true;
                }
                else
                {
                    // The message is the localized heading followed by one caption per line; the
                    // last newline is cut off.
                    a_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "m_IsColumnsEditable_01") + "\n";
                    foreach (string callaza_l_sIt in arlReadOnlyPom)
                    {
                        a_sErrMsg += callaza_l_sIt + "\n";
                    }
                    a_sErrMsg = a_sErrMsg.Substring(0, a_sErrMsg.Length - 1);
                }
            }
            catch (Exception exc)
            {
                // An exception shows its text in a message box, and the method returns false.
                callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(exc.Message);
            }

            return bResult;
        }

        #endregion //Utilita

        #endregion
    }
}

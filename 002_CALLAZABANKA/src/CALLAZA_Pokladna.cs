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
    /// Static state shared by all desk forms. The desk row, direction and flags belong to whichever
    /// form was set up last.
    /// </summary>
    public class CALLAZA_Pokladna
    {

        static string callaza_i_sFormName = "CALLAZA_FVPOKL", callaza_i_sErrMsg = string.Empty;
        static CALLAZA_AddOn callaza_i_clsAddOn;
        static string callaza_i_sKodPokladny;
        private static DataTable callaza_i_dtCiselnikPokladen;
        private static DataRow callaza_i_drCiselnikPokladen = null;
        private static DataTable callaza_i_dtPokladniOperace;
        private static PokladnaPohyb POKLADNA_POHYB;
        private static bool callaza_i_bF146_196OK = false;
        private static string callaza_i_sTitlePrijem = "", callaza_i_sTitleVydaj = "";
        static string callaza_i_sColAccount = "";    //sec B9:13640276

        static string _sDocDueDate = "";    //sec:16218 B1:16019341
        static string _sColOcrCode = "";    //sec:9590 B1:11562072
        static string _sUseMltDims = "", _sMDStyle = "";    // SEC 9590 - B1:12551061
        static Hashtable _htActiveDim = new Hashtable();


        #region Nacist konfigurace
        /// <summary>
        /// Keeps the add-on, desk and tables, and loads the SQL templates. Account segmentation
        /// decides the account column ("1" or "8") and which template ids are used. TotalsAccuracy
        /// is parsed with int.Parse, so a non-numeric value throws.
        /// </summary>
        public static void CALLAZA_m_PokladnaInit(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sKodPokladny, DataTable callaza_a_dtCiselnikPokladen,
                                              DataTable callaza_a_dtPokladniOperace, string a_sUseMltDims, string a_sMDStyle, Hashtable a_htActiveDim)
        {
            //sec B9:13640276
            callaza_i_clsAddOn = callaza_a_clsAddOn;
            callaza_i_sKodPokladny = callaza_a_sKodPokladny;
            callaza_i_dtCiselnikPokladen = callaza_a_dtCiselnikPokladen;
            callaza_i_dtPokladniOperace = callaza_a_dtPokladniOperace;
            _sUseMltDims = a_sUseMltDims;       //sec:9590 B1:11562072
            _sMDStyle = a_sMDStyle;             //sec:9590 B1:11562072
            _htActiveDim = a_htActiveDim;       //sec:9594 B1:11798625


            // SEC 9590 - B1:12551061 >>            
            if (callaza_i_clsAddOn.CALLAZA_p_EnableAccountSegmentation)
            {
                callaza_i_sColAccount = "1";
                callaza_i_sSelectMenaZost = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(callaza_i_clsAddOn.CALLAZA_p_CurrentForm.CALLAZA_p_SqlSourceFileName, 102);// ref222
                callaza_i_sSelectPoklOperVV = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(callaza_i_clsAddOn.CALLAZA_p_CurrentForm.CALLAZA_p_SqlSourceFileName, 104);   //ref226  //sec:15082 B1:15579751
                callaza_i_sSelectPoklUcetZaokr = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(callaza_i_clsAddOn.CALLAZA_p_CurrentForm.CALLAZA_p_SqlSourceFileName, 108); // ref218
            }
            else
            {
                callaza_i_sColAccount = "8";
                callaza_i_sSelectMenaZost = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(callaza_i_clsAddOn.CALLAZA_p_CurrentForm.CALLAZA_p_SqlSourceFileName, 101);// ref224
                callaza_i_sSelectPoklOperVV = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(callaza_i_clsAddOn.CALLAZA_p_CurrentForm.CALLAZA_p_SqlSourceFileName, 103);   // ref220  //sec:15082 B1:15579751
                callaza_i_sSelectPoklUcetZaokr = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(callaza_i_clsAddOn.CALLAZA_p_CurrentForm.CALLAZA_p_SqlSourceFileName, 107);// ref216
            }

            //sec:302 B1:16868193 >> 
            if(_sUseMltDims == "Y" && _sMDStyle == "U")
                _sColOcrCode = "10000044"; 
            else 
                _sColOcrCode = "10000012"; 
            //<< sec:302

            // SEC 9590 - B1:12551061 <<
            callaza_i_sSelectIndicator = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(callaza_i_clsAddOn.CALLAZA_p_CurrentForm.CALLAZA_p_SqlSourceFileName, 105);     //sec:15082 B1:15579751
            callaza_i_sSelectSeries = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(callaza_i_clsAddOn.CALLAZA_p_CurrentForm.CALLAZA_p_SqlSourceFileName, 106);       //sec:15082 B1:15579751
            callaza_i_sSelectSetPrintOnAdd = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(callaza_i_clsAddOn.CALLAZA_p_CurrentForm.CALLAZA_p_SqlSourceFileName, 109);    //sec:15082 B1:15579751

            //sec:16218 B1:16019341 >>
            callaza_i_sSelectDocNumF = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(callaza_i_clsAddOn.CALLAZA_p_CurrentForm.CALLAZA_p_SqlSourceFileName, 121);
            callaza_i_sSelectDocNumP = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(callaza_i_clsAddOn.CALLAZA_p_CurrentForm.CALLAZA_p_SqlSourceFileName, 122);
            callaza_i_sSelectDocNumN = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(callaza_i_clsAddOn.CALLAZA_p_CurrentForm.CALLAZA_p_SqlSourceFileName, 123);
            callaza_i_sSelectDocNumL = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(callaza_i_clsAddOn.CALLAZA_p_CurrentForm.CALLAZA_p_SqlSourceFileName, 124);
            //<< sec:16218 B1:16019341 

            //sec:17129 B1:17466289 >>
            callaza_i_sTitlePrijem = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_PokladnaInit_01");
            callaza_i_sTitleVydaj = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_PokladnaInit_02");
            //<< sec:17129 B1:17466289
            
            string sValue = "";                                                                                                 // sec:15080 B1:15666422
            callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetAdminInfo("TotalsAccuracy", ref sValue);// sec:15080 B1:15666422
            callaza_i_iSumDec = int.Parse(sValue);                                                                                  // sec:15080 B1:15666422
        }
        #endregion


        #region Metody z CALLAZA_FormBusiness
        static int callaza_i_iSumDec = 0;                                       //sec:15080 B1:15666422
        static bool _bRowDelete = false;
        /// <summary>
        /// Marks a row deletion in add mode: the flag is raised in the before-event and cleared in
        /// the after-event. Row clicks that happen in between are ignored.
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

        static string
            callaza_i_sSelectMenaZost = "",
            callaza_i_sSelectPoklOperVV = "",
            callaza_i_sSelectIndicator = "",
            callaza_i_sSelectSeries = "",
            callaza_i_sSelectPoklUcetZaokr = "", 
            callaza_i_sSelectSetPrintOnAdd = "", //sec:15082 B1:15579751
            callaza_i_sSelectDocNumF = "",       //sec:16218 B1:16019341
            callaza_i_sSelectDocNumP = "",       //sec:16218 B1:16019341
            callaza_i_sSelectDocNumN = "",       //sec:16218 B1:16019341
            callaza_i_sSelectDocNumL = "";       //sec:16218 B1:16019341

        /// <summary>
        /// Sets up the incoming payment form (170) as a desk receipt. The setup runs once per
        /// activation because CALLAZA_p_ActivatedP is cleared immediately. Nothing is added when
        /// the desk table is empty or has no row for the desk code.
        /// </summary>
        public static void CALLAZA_m_HandleFormPokladna170_LoadF(ItemEvent pVal, CALLAZA_Form callaza_a_clsCallerForm)
        {
            if (callaza_a_clsCallerForm != null)
            {
                switch (callaza_a_clsCallerForm.CALLAZA_p_FormName)
                {
                    case "CALLAZA_FVPOKL":
                        CALLAZA_FVPOKL oForma = (CALLAZA_FVPOKL)callaza_a_clsCallerForm;
                        if (oForma.CALLAZA_p_ActivatedP)
                        {
                            string sKdPokl = callaza_i_sKodPokladny;
                            oForma.CALLAZA_p_SelectedP = true;
                            oForma.CALLAZA_p_ActivatedP = false;
                            try
                            {

                                EditText oEditText;


                                if (callaza_i_dtCiselnikPokladen.Rows.Count > 0)
                                {
                                    //sec:7085 B1:7073184 \/
                                    DataRow[] DRCisPok = callaza_i_dtCiselnikPokladen.Select("KodPOkladny='" + EscapeQuotes(sKdPokl) + "'");
                                    if (DRCisPok.Length > 0)
                                    {
                                        callaza_i_drCiselnikPokladen = DRCisPok[0]; //sec:7085 B1:7073184
                                        SAPbouiCOM.Form sForm = callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);

                                        //Výplatní pokladna
                                        

                                        ((StaticText)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "sTextPokl", BoFormItemTypes.it_STATIC, 100, 376, 107, 14, "sTypPokl", true, false).
                                           Specific).Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleFormPokladna170_LoadF_01");// ref193  //sec:17129 B1:17466289

                                        //Směnga
                                        oEditText = (EditText)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "ePokl", BoFormItemTypes.it_EDIT, 118, 1503, 91, 14, "sPokl", true, true).Specific;
                                        // ePokl is bound to the header user field, so the desk
                                        // code is saved with the document.
                                        oEditText.DataBind.SetBound(true, "ORCT", "U_WELRILIO_Pokl");
                                        oEditText.Value = sKdPokl;

                                        Item oItem = sForm.Items.Item("57");
                                        ((OptionBtn)oItem.Specific).Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleFormPokladna170_LoadF_02");// ref194  //sec:17129 B1:17466289
                                        ((StaticText)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "sTypPokl", BoFormItemTypes.it_STATIC, 100, 1503, 91, 14, "sPokl", true, true).
                                            Specific).Caption = sKdPokl;

                                        // Tlacitko VYDEJ
                                        oItem = sForm.Items.Item("58");
                                        ((Button)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "KL_Vydej", BoFormItemTypes.it_BUTTON, oItem.Top + 30, oItem.Left, oItem.Width, 18, "", true, true).
                                            Specific).Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleFormPokladna170_LoadF_03");// ref188  //sec:17129 B1:17466289

                                        //Vychozi poklad. operace
                                        ((StaticText)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "stKPoklO", BoFormItemTypes.it_STATIC, 98, sForm.Items.Item("73").Left,
                                            sForm.Items.Item("73").Width, sForm.Items.Item("73").Height, "", true, true, 4, 5).Specific).Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleFormPokladna170_LoadF_04");// ref187  //sec:17129 B1:17466289
                                        callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "cmKPoklO", BoFormItemTypes.it_COMBO_BOX, 98, sForm.Items.Item("74").Left,
                                            sForm.Items.Item("74").Width, sForm.Items.Item("74").Height, "", true, true, 4, 5);    // ref186

                                        // Tlacitko ZAOKROUHLENI
                                        oItem = sForm.Items.Item("1");
                                        ((Button)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "btZaokr", BoFormItemTypes.it_BUTTON, oItem.Top, sForm.ClientWidth - 100 - 5,
                                            100, oItem.Height, "", true, true, 4, 5).Specific).Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleFormPokladna170_LoadF_05");// ref195  //sec:17129 B1:17466289

                                        //Mena v pokladne
                                        oItem = sForm.Items.Item("73");
                                        ((StaticText)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "stMenPokl", BoFormItemTypes.it_STATIC, oItem.Top + 15, oItem.Left, oItem.Width, oItem.Height).Specific).Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleFormPokladna170_LoadF_06");// ref185  //sec:17129 B1:17466289
                                        // The row is read again from the code on the form. It must
                                        // come after sTypPokl is created, because
                                        // GetKodPokladnyOnForm reads that item.
                                        callaza_i_drCiselnikPokladen = GetKodPokladnyOnForm(pVal.FormUID);
                                        oItem = sForm.Items.Item("74");
                                        oEditText = (EditText)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "edMena", BoFormItemTypes.it_EDIT, oItem.Top + 15, oItem.Left, oItem.Width, oItem.Height, "stMenPokl", false).Specific; //sec. 9538 - B1:11247240
                                        oEditText.Value = callaza_i_drCiselnikPokladen["Mena"].ToString();

                                        //Zustatek v pokladne
                                        oItem = sForm.Items.Item("74");
                                        ((StaticText)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "stZusPokl", BoFormItemTypes.it_STATIC, oItem.Top + 30, 5, 120, oItem.Height, "", true).Specific).Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleFormPokladna170_LoadF_07");// ref183  //sec:17129 B1:17466289

                                        //Reload Mena & Zustatek     
                                        ReloadMenaAndZustatekPokladny(ref callaza_i_drCiselnikPokladen);
                                        Item oItemTmp = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "edZusvPokl", BoFormItemTypes.it_EDIT, oItem.Top + 30, oItem.Left,
                                            oItem.Width, oItem.Height, "stZusPokl", false);
                                        oItemTmp.RightJustified = true;
                                        oEditText = (EditText)oItemTmp.Specific;

                                        // The balance goes through a user data source of length
                                        // 16. Adding UDZusPkl a second time on the same form
                                        // fails, so this setup must run once per form.
                                        UserDataSource oUds = sForm.DataSources.UserDataSources.Add("UDZusPkl", BoDataType.dt_SHORT_TEXT, 16);    //sec:6751 B1:R80:2/2012
                                        oEditText.DataBind.SetBound(true, "", "UDZusPkl");              //sec:6751 B1:R80:2/2012
                                        oUds.ValueEx = callaza_i_drCiselnikPokladen["ZustatekVPokladne"].ToString();

                                        //Mena pokladny
                                        oItem = sForm.Items.Item("edZusvPokl");
                                        oEditText = (EditText)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "edMenPokl", BoFormItemTypes.it_EDIT, oItem.Top,
                                            oItem.Left + oItem.Width + 5, sForm.Items.Item("edMena").Width, oItem.Height, "stMenPokl", false).Specific;
                                        oEditText.Value = callaza_i_drCiselnikPokladen["MenaPokladny"].ToString();

                                        //TITLE FORM
                                        sForm.Title = callaza_i_sTitlePrijem + sKdPokl;

                                        // POKLADNA_POHYB is shared by all forms. The form loaded
                                        // last decides the direction that the click, lost-focus
                                        // and rounding handlers use.
                                        POKLADNA_POHYB = PokladnaPohyb.P; //sec:6894 B1:RS:20/2012 

                                        CALLAZA_m_SetSeriesForm(ref sForm, POKLADNA_POHYB); //sec:7305 B1:7276041

                                        //sec:15082 B1:15579751 >> timestamp
                                        sForm.Items.Item("234000001").Visible = false;
                                        //<< sec:15082 B1:15579751
                                    }
                                }
                            }
                            finally
                            {
                                sKdPokl = string.Empty;
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Outgoing payment form (426) counterpart of the 170 setup. It uses OVPM, option 56, a
        /// receipt button and direction V.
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
                            if (oForma.CALLAZA_p_ActivatedV)
                            {
                                string sKdPokl = callaza_i_sKodPokladny;
                                oForma.CALLAZA_p_SelectedV = true;//sec:6765 B1:1098763 
                                oForma.CALLAZA_p_ActivatedV = false;
                                try
                                {
                                    EditText oEditText;

                                    if (callaza_i_dtCiselnikPokladen.Rows.Count > 0)
                                    {
                                        //sec:7085 B1:7073184 \
                                        DataRow[] DRCisPok = callaza_i_dtCiselnikPokladen.Select("KodPOkladny='" + EscapeQuotes(sKdPokl) + "'");
                                        if (DRCisPok.Length > 0)
                                        {
                                            callaza_i_drCiselnikPokladen = DRCisPok[0]; //sec:7085 B1:7073184
                                            SAPbouiCOM.Form sForm = callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);

//Výpdajová pokladna
                                            ((StaticText)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "sTextPokl", BoFormItemTypes.it_STATIC, 100, 376, 107, 14, "sTypPokl", true, false).Specific).Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleFormPokladna426_LoadF_01");// ref206    //sec:17129 B1:17466289


                                            //Směnga
                                            oEditText = (EditText)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "ePokl", BoFormItemTypes.it_EDIT, 118, 1503, 91, 14, "sPokl", true, true).Specific;
                                            // Here the value is set after the caption, while in
                                            // 170 it is set right after binding. Either order
                                            // leaves the same value.
                                            oEditText.DataBind.SetBound(true, "OVPM", "U_WELRILIO_Pokl");

                                            Item oItem = sForm.Items.Item("56");
                                            ((OptionBtn)oItem.Specific).Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleFormPokladna426_LoadF_02");// ref207// sec:17129 B1:17466289
                                            oEditText.Value = sKdPokl;

                                            ((StaticText)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "sTypPokl", BoFormItemTypes.it_STATIC, 100, 1503, 91, 14, "sPokl", true, true).
                                                Specific).Caption = sKdPokl;

                                            // Tlacitko PRIJEM
                                            oItem = sForm.Items.Item("58");
                                            ((Button)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "KL_Prijem", BoFormItemTypes.it_BUTTON, oItem.Top + 30, oItem.Left, oItem.Width, 18, "", true, true).Specific).Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleFormPokladna426_LoadF_03");// ref201; //sec:17129 B1:17466289

                                            //Vychozi poklad. operace
                                            ((StaticText)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "stKPoklO", BoFormItemTypes.it_STATIC, 98, sForm.Items.Item("73").Left,
                                                sForm.Items.Item("73").Width, sForm.Items.Item("73").Height, "", true, true, 4, 5).Specific).Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleFormPokladna426_LoadF_04");// ref200  //sec:17129 B1:17466289
                                            callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "cmKPoklO", BoFormItemTypes.it_COMBO_BOX, 98, sForm.Items.Item("74").Left,
                                               sForm.Items.Item("74").Width, sForm.Items.Item("74").Height, "", true, true, 4, 5);

                                            // Tlacitko ZAOKROUHLENI
                                            oItem = sForm.Items.Item("1");
                                            ((Button)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "btZaokr", BoFormItemTypes.it_BUTTON, oItem.Top, sForm.ClientWidth - 100 - 5,
                                                 100, oItem.Height, "", true, true, 4, 5).Specific).Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleFormPokladna426_LoadF_05");// ref208 //sec:17129 B1:17466289

                                            //Mena v pokladne
                                            oItem = sForm.Items.Item("73");
                                            ((StaticText)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "stMenPokl", BoFormItemTypes.it_STATIC, oItem.Top + 15, oItem.Left, oItem.Width, oItem.Height).Specific).Caption =
                                                CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleFormPokladna426_LoadF_06");// ref199   //sec:17129 B1:17466289
                                            callaza_i_drCiselnikPokladen = GetKodPokladnyOnForm(pVal.FormUID);
                                            oItem = sForm.Items.Item("74");
                                            oEditText = (EditText)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "edMena", BoFormItemTypes.it_EDIT, oItem.Top + 15, oItem.Left, oItem.Width, oItem.Height, "stMenPokl", false).Specific; //doplneno B1: 11474464
                                            oEditText.Value = callaza_i_drCiselnikPokladen["Mena"].ToString();

                                            //Zustatek v pokladne
                                            oItem = sForm.Items.Item("74");
                                            ((StaticText)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "stZusPokl", BoFormItemTypes.it_STATIC, oItem.Top + 30, 5, 120, oItem.Height, "", true).Specific).Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleFormPokladna426_LoadF_07"); //sec:17129 B1:17466289


                                            //Reload Mena & Zustatek     
                                            ReloadMenaAndZustatekPokladny(ref callaza_i_drCiselnikPokladen);
                                            Item oItemTmp = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "edZusvPokl", BoFormItemTypes.it_EDIT, oItem.Top + 30, oItem.Left,
                                                oItem.Width, oItem.Height, "stZusPokl", false);
                                            oItemTmp.RightJustified = true;
                                            oEditText = (EditText)oItemTmp.Specific;

                                            UserDataSource oUds = sForm.DataSources.UserDataSources.Add("UDZusPkl", BoDataType.dt_SHORT_TEXT, 16);    //sec:6751 B1:R80:2/2012
                                            oEditText.DataBind.SetBound(true, "", "UDZusPkl");             //sec:6751 B1:R80:2/2012
                                            oUds.ValueEx = callaza_i_drCiselnikPokladen["ZustatekVPokladne"].ToString();

                                            //Mena pokladny
                                            oItem = sForm.Items.Item("edZusvPokl");
                                            oEditText = (EditText)callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_FormItemAdd(sForm, "edMenPokl", BoFormItemTypes.it_EDIT, oItem.Top,
                                                oItem.Left + oItem.Width + 5, sForm.Items.Item("edMena").Width, oItem.Height, "stMenPokl", false).Specific;
                                            oEditText.Value = callaza_i_drCiselnikPokladen["MenaPokladny"].ToString();

                                            //TITLE FORM
                                            sForm.Title = callaza_i_sTitleVydaj + sKdPokl;

                                            POKLADNA_POHYB = PokladnaPohyb.V; //sec:6894 B1:RS:20/2012 

                                            CALLAZA_m_SetSeriesForm(ref sForm, POKLADNA_POHYB);//sec:7305 B1:7276041

                                            //sec:15082 B1:15579751 >> timestamp
                                            sForm.Items.Item("234000001").Visible = false;
                                            //<< sec:15082 B1:15579751
                                        }
                                    }
                                }
                                finally
                                {
                                    sKdPokl = string.Empty;
                                }
                            }
                            break;
                    }
                }
                catch (Exception ex)
                {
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
            string sDocNum = "";

            Form ofrmDocForm;


            try
            {
                if (callaza_i_clsAddOn != null)
                {
                    ofrmDocForm = callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);
                    DBDataSource oDBDoc = null;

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
                        sDocNum = oDBDoc.GetValue("U_WELRILIO_Pokl", 0).Trim();
                    }

                    if (sDocNum != string.Empty)
                    {
                        callaza_i_drCiselnikPokladen = GetPokladnu(sDocNum);
                        if (!ofrmDocForm.Selected)
                            ofrmDocForm.Select();
                        //pokud si to nevynutí program (musíme být dřív ve sloupci Rekonciliovat na Ne a Místní Mena, hned se nám přepíše částka)                        
                        ofrmDocForm.Items.Item("6").Click();

                        bool bMenaOK = true;
                        // The document currency must match the desk currency. If it differs, the
                        // method tries once to set it through item 8, and any failure keeps
                        // bMenaOK false. That leads to a message and the form closing.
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

                        if (bMenaOK) // Sec. 9156 - B1:11468823 - Pokud je mena v poradku
                        {
                            callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(ofrmDocForm, "32", callaza_i_drCiselnikPokladen["UcetPokladny"]);
                            ofrmDocForm.Items.Item("3").Visible = false;
                            ofrmDocForm.Items.Item("4").Visible = false;
                            ofrmDocForm.Items.Item("12").Click();
                            ofrmDocForm.Items.Item("32").Enabled = false;
                            ofrmDocForm.Items.Item("5").Left = ofrmDocForm.Items.Item("3").Left;
                                                        
                            //Sec. 9156 - B1:11468823 - presunut az sem, aby se nezasevala cela castka
                            ofrmDocForm.Items.Item("6").Click();

                            //Sec. 9156 - B1:11468823 - presunuti z vyse pro mozne volani z drive nactene forumu, kdy je rada vydana jiz nova
                            string sDocNumber = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(ofrmDocForm, "12").ToString();
                            callaza_i_clsAddOn.CALLAZA_p_SboApplication.SendKeys("^B");
                            
                            //Sec. 9156 - B1:11468823 - presunut ^B aby se nezmenilo nasilim na dalsi v rade
                            if (callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(ofrmDocForm, "38").ToString() == "")
                                callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(ofrmDocForm, "38", sDocNumber);
                            
                            callaza_i_bF146_196OK = true;
                            ofrmDocForm.Items.Item("1").Click();
                        }
                        else
                        {
                            callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleFormPokladna146_LoadF_01");// ref171
                            callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                            ofrmDocForm.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region ComboSelectF
        /// <summary>
        /// When the currency combo 74 changes in add mode, the default-operation combo is refilled
        /// with the operations valid for this desk, direction and currency. The first entry is then
        /// selected.
        /// </summary>
        public static void CALLAZA_m_HandleFormPokladna_ComboSelectF(ItemEvent pVal)
        {
            try
            {
                if (pVal.FormMode == 3)
                {
                    string sItemUID = pVal.ItemUID;

                    switch (sItemUID)
                    {
                        case "74":
                            Form oForm = callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);
                            ComboBox callaza_l_combo = (ComboBox)oForm.Items.Item("cmKPoklO").Specific;
                            // Form type 170 means receipt (P); any other type means payment (V).
                            string callaza_l_sQuery = callaza_i_sSelectPoklOperVV.Replace("callaza_parameter1", (pVal.FormTypeEx == "170" ? PokladnaPohyb.P : PokladnaPohyb.V).ToString());    // ref226
                            callaza_l_sQuery = callaza_l_sQuery.Replace("callaza_parameter2", EscapeQuotes(callaza_i_sKodPokladny));  //sec:6289 B1:5950427
                            callaza_l_sQuery = callaza_l_sQuery.Replace("callaza_parameter3", EscapeQuotes(callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(oForm, pVal.ItemUID).ToString()));   //sec:15082 B1:15579751 
                            callaza_l_sQuery = callaza_l_sQuery.Replace("callaza_parameter4", EscapeQuotes(callaza_i_clsAddOn.CALLAZA_p_AccountSegmentsSeparator));   // SEC 9590 - B1:12551061
                            callaza_i_clsAddOn.CALLAZA_p_Form.CALLAZA_m_SetItemValidValuesDB(callaza_l_combo, callaza_l_sQuery, true);

                            if (callaza_l_combo.ValidValues.Count > 0)
                            {
                                callaza_l_combo.Select(0, SAPbouiCOM.BoSearchKey.psk_Index);
                            }
                            else
                            {
                                callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleFormPokladna_ComboSelectF_01");// ref201  //sec:17129 B1:17466289

                                callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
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

        #region HandleItemClickF
        //sec:7305 B1:7276041 >>
        public static void CALLAZA_m_HandleFormPokladna_ClickT(ItemEvent pVal)
        {
            try
            {
                if (pVal.FormMode == 3)
                {
                    string sItemUID = pVal.ItemUID;

                    switch (sItemUID)
                    {
                        case "71":
                            if (!_bRowDelete && pVal.Row > 0 && pVal.ColUID == callaza_i_sColAccount)
                            {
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
        //<< sec:7305 B1:7276041
        #endregion

        //sec:7305 B1:7276041 >>
        #region F_ITEM_PRESSED_T
        public static void CALLAZA_m_HandleFormPokladna_ItemPressedT(ItemEvent pVal)
        {
            try
            {
                string sItemUID = pVal.ItemUID;
                switch (sItemUID)
                {
                    case "1":
                        if (pVal.FormMode == 3) //ADD mode 
                        {
                            if (!callaza_i_bF146_196OK) //nejde o kliknuti na tlacitko pro prijem/vydej
                            {
                                _sDocDueDate = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID), "121").ToString();   //sec:16218 B1:16019341
                                try
                                {
                                    callaza_i_clsAddOn.CALLAZA_p_SboApplication.SendKeys("^Y");
                                }
                                catch { }
                                finally
                                {
                                    // sec:16218 B1:16019341 >>
                                    if (callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID), "121").ToString() != _sDocDueDate)
                                        callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID), "121", _sDocDueDate);
                                    // << sec:16218 B1:16019341
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
        //<< sec:7305 B1:7276041

        #region IItemPressedF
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
                        if (pVal.FormMode != 3) //ADD mode
                            break;

                        ofrmDocForm = callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);

                        ofrmDocForm.Freeze(true);
                        bFreezed = true;

                        DataRow drCisPok = GetKodPokladnyOnForm(pVal.FormUID);

                        if (ofrmDocForm.TypeEx == "170") //sec:1196 B1:1278483
                        {
                            callaza_i_sErrMsg = callaza_i_sTitlePrijem;
                        }
                        else
                        {
                            callaza_i_sErrMsg = callaza_i_sTitleVydaj;
                        }

                        // drCisPok is null when the code on the form is not in the desk table.
                        // Indexing it then throws, and the exception is rethrown after the finally
                        // block unfreezes the form.
                        ofrmDocForm.Title = callaza_i_sErrMsg + drCisPok["KodPOkladny"].ToString();
                        SetValueOnOFormBeforeSave(ofrmDocForm, POKLADNA_POHYB);

                        if (pVal.ItemUID == "58")
                        {//sec:7305 B1:7276041 >>
                            //sec:6323 B1:R4:7/2012  \/
                            Item itm = ofrmDocForm.Items.Item("btZaokr");
                            itm.Top = ofrmDocForm.Items.Item("1").Top;
                            itm.Left = ofrmDocForm.ClientWidth - 100 - 5;
                            //sec:6323 B1:R4:7/2012  /\
                            //<< sec:7305 B1:7276041 

                            //sec:6438 B1:R4:13/2012 \
                            ComboBox cmbMenaTmp = null;
                            Matrix oMatrix = null;
                            try
                            {

                                //Odstranime znaceni stare meny
                                cmbMenaTmp = (ComboBox)ofrmDocForm.Items.Item("74").Specific;
                                // The currency combo is reset to the desk currency so the old
                                // currency mark is removed.
                                cmbMenaTmp.Select(callaza_i_drCiselnikPokladen["Mena"].ToString(), SAPbouiCOM.BoSearchKey.psk_ByValue);

                                oMatrix = (Matrix)ofrmDocForm.Items.Item("71").Specific;
                                //<< sec:6438 B1:R4:13/2012 
                                if (!m_IsColumnsEditable(ref oMatrix, out callaza_i_sErrMsg))
                                    callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);
                            }
                            catch
                            {//sec:6744 B1:461176
                                callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleFormPokladna_ItemPressedF_01");// ref258
                                callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                            }
                            finally
                            {
                                if (oMatrix != null)
                                {
                                    if (System.Runtime.InteropServices.Marshal.IsComObject(oMatrix)) System.Runtime.InteropServices.Marshal.ReleaseComObject(oMatrix);    //sec:6394 B1:231607R4
                                    oMatrix = null;
                                }
                                if (cmbMenaTmp != null)
                                {
                                    if (System.Runtime.InteropServices.Marshal.IsComObject(cmbMenaTmp)) System.Runtime.InteropServices.Marshal.ReleaseComObject(cmbMenaTmp);    //sec:6394 B1:231607R4
                                    cmbMenaTmp = null;
                                }
                                if (itm != null)
                                {
                                    if (System.Runtime.InteropServices.Marshal.IsComObject(itm)) System.Runtime.InteropServices.Marshal.ReleaseComObject(itm);
                                    itm = null;
                                }
                            }
                        }
                        ofrmDocForm.Freeze(false);
                        bFreezed = false;
                        ofrmDocForm.Update();
                        break;
                    case "btZaokr":
                        if (pVal.FormMode != 3) //ADD mode
                            break;
                        ZaokrouhleniCastky(pVal, POKLADNA_POHYB);
                        break;
                    case "KL_Prijem":
                    case "KL_Vydej":
                        if (callaza_a_clsCallerForm != null)
                        {
                            switch (callaza_a_clsCallerForm.CALLAZA_p_FormName)
                            {
                                case "CALLAZA_FVPOKL":
                                    CALLAZA_FVPOKL oForma = (CALLAZA_FVPOKL)callaza_a_clsCallerForm;
                                    // The flags of both directions are swapped so that the next
                                    // load activates the opposite form type.
                                    if (pVal.FormTypeEx == "170")
                                    {
                                        oForma.CALLAZA_p_CompletedP = true;
                                        oForma.CALLAZA_p_SelectedP = false;
                                        oForma.CALLAZA_p_ActivatedV = true;
                                    }
                                    else
                                    {
                                        oForma.CALLAZA_p_CompletedV = true;
                                        oForma.CALLAZA_p_SelectedV = false; //sec:7305 B1:7276041
                                        oForma.CALLAZA_p_ActivatedP = true;
                                    }
                                    callaza_a_clsCallerForm = null;
                                    break;
                            }
                        }
                        callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID).Close();
                        break;
                    case "1":
                        // Any press of item 1 or 2 ends the state left by the automatic document
                        // load.
                        callaza_i_bF146_196OK = false;
                        if (pVal.FormMode == 3 && pVal.ActionSuccess)//sec:6591 B1:6573009
                        {
                            ofrmDocForm = callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);

                            ofrmDocForm.Freeze(true);
                            bFreezed = true;
                            drCisPok = GetKodPokladnyOnForm(pVal.FormUID);

                            if (ofrmDocForm.TypeEx == "170") //sec:1196 B1:1278483
                            {
                                callaza_i_sErrMsg = callaza_i_sTitlePrijem;
                            }
                            else
                            {
                                callaza_i_sErrMsg = callaza_i_sTitleVydaj;
                            }
                            ofrmDocForm.Title = callaza_i_sErrMsg + drCisPok["KodPOkladny"].ToString();

                            SetValueOnOFormBeforeSave(ofrmDocForm, POKLADNA_POHYB);

                            ofrmDocForm.Freeze(false);
                            bFreezed = false;
                            ofrmDocForm.Update();
                        }
                        break;
                    case "2":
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
                // bFreezed is still true only when an exception left the form frozen, so the form
                // is unfrozen here.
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
        public static void CALLAZA_m_HandleFormPokladna_LostFocusF(ItemEvent pVal)
        {
            try
            {
                if (pVal.FormMode == 3)
                {
                    switch (pVal.ItemUID)
                    {
                        case "71":
                            // Leaving the operation column fills the rest of the row from that
                            // operation.
                            if (pVal.Row > 0 && pVal.ColUID == "U_WELRILIO_PoklOp")
                            {
                                WritePoklOperaceToMatrixRow(pVal, POKLADNA_POHYB);
                            }
                            break;
                        // Leaving item 5 or changing item 10 sets the desk code and series again.
                        case "5":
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

        public static void CALLAZA_m_HandleFormPokladna_ValidateF(ItemEvent pVal)//sec:7305 B1:7276041 
        {
            try
            {
                if (pVal.FormMode == 3)
                {
                    switch (pVal.ItemUID)
                    {
                        case "10":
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
        /// After a successful add, the balance and currency fields are refreshed and made
        /// read-only.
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

                DataRow drCisPok = GetKodPokladnyOnForm(BusinessObjectInfo.FormUID);

                if (BusinessObjectInfo.ActionSuccess)
                {
                    ReloadMenaAndZustatekPokladny(ref drCisPok);
                    oForm.Items.Item("edZusvPokl").Enabled = false;
                    oForm.Items.Item("edMenPokl").Enabled = false;
                    oForm.Items.Item("edMena").Enabled = false;
                    ((UserDataSource)oForm.DataSources.UserDataSources.Item("UDZusPkl")).ValueEx = drCisPok["ZustatekVPokladne"].ToString();  //sec:6751 B1:R80:3/2012
                    callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(oForm, "edMenPokl", drCisPok["MenaPokladny"].ToString()); //sec:6751 B1:R80:3/2012
                    callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(oForm, "edMena", drCisPok["Mena"].ToString()); //sec:6751 B1:R80:3/2012
                }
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
        /// On mode events, the title, balance and currency are refreshed and the info fields are
        /// locked.
        /// </summary>
        public static void CALLAZA_m_HandleFormPokladna_SetFormModes(BusinessObjectInfo BusinessObjectInfo)
        {
            bool bFreezed = false;
            Form oForm = null;

            try
            {
                oForm = callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.Item(BusinessObjectInfo.FormUID);
                oForm.Freeze(true);
                bFreezed = true;
                DataRow drCisPok = GetKodPokladnyOnForm(BusinessObjectInfo.FormUID);

                if (oForm.TypeEx == "170") //sec:1196 B1:1278483
                {
                    callaza_i_sErrMsg = callaza_i_sTitlePrijem;
                }
                else
                {
                    callaza_i_sErrMsg = callaza_i_sTitleVydaj;
                }

                oForm.Title = callaza_i_sErrMsg + drCisPok["KodPOkladny"].ToString();
                ReloadMenaAndZustatekPokladny(ref drCisPok);
                oForm.Items.Item("edZusvPokl").Enabled = false;
                oForm.Items.Item("edMenPokl").Enabled = false;
                oForm.Items.Item("edMena").Enabled = false;

                ((UserDataSource)oForm.DataSources.UserDataSources.Item("UDZusPkl")).ValueEx = drCisPok["ZustatekVPokladne"].ToString(); //sec:6751 B1:R80:3/2012
                callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(oForm, "edMenPokl", drCisPok["MenaPokladny"].ToString()); //sec:6751 B1:R80:3/2012
                callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(oForm, "edMena", drCisPok["Mena"].ToString()); //sec:6751 B1:R80:3/2012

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
        /// Overload for mode changes: it disables series combo 87 on add and the info fields. Only
        /// add mode reloads the balance and currency; in other modes they are blanked to "0" and
        /// empty strings.
        /// </summary>
        public static void CALLAZA_m_HandleFormPokladna_SetFormModes(Form callaza_a_sboForm, Boolean callaza_a_bAdd)//sec:7305 B1:7276041
        {
            bool bFreezed = false;

            try
            {
                DataRow drCisPok = GetKodPokladnyOnForm(callaza_a_sboForm.UniqueID);
                callaza_a_sboForm.Freeze(true);
                bFreezed = true;
                if (callaza_a_sboForm.TypeEx == "170") //sec:1196 B1:1278483
                {
                    callaza_i_sErrMsg = callaza_i_sTitlePrijem;
                }
                else
                {
                    callaza_i_sErrMsg = callaza_i_sTitleVydaj;
                }

                callaza_a_sboForm.Title = callaza_i_sErrMsg + drCisPok["KodPOkladny"].ToString();
                if (callaza_a_bAdd)
                    callaza_a_sboForm.Items.Item("87").Enabled = false;

                callaza_a_sboForm.Items.Item("edZusvPokl").Enabled = false;
                callaza_a_sboForm.Items.Item("edMenPokl").Enabled = false;
                callaza_a_sboForm.Items.Item("edMena").Enabled = false;

                if (callaza_a_sboForm.Mode == BoFormMode.fm_ADD_MODE)
                {
                    ReloadMenaAndZustatekPokladny(ref drCisPok);
                    ((UserDataSource)callaza_a_sboForm.DataSources.UserDataSources.Item("UDZusPkl")).ValueEx = drCisPok["ZustatekVPokladne"].ToString();
                    callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(callaza_a_sboForm, "edMenPokl", drCisPok["MenaPokladny"].ToString());
                    callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(callaza_a_sboForm, "edMena", drCisPok["Mena"].ToString());
                }
                else
                {
                    ((UserDataSource)callaza_a_sboForm.DataSources.UserDataSources.Item("UDZusPkl")).ValueEx = "0";
                    callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(callaza_a_sboForm, "edMenPokl", "");
                    callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(callaza_a_sboForm, "edMena", "");
                }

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
            try
            {
                string sQuery = callaza_i_sSelectSetPrintOnAdd.Replace("callaza_parameter0", callaza_a_sboForm.TypeEx == "170" ? "ORCT" : "OVPM");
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
        /// Moves to the first, previous, next or last document of the current desk, using modes F,
        /// P, N and L. On an empty document number, P turns into L and N turns into F. This lets
        /// the user start browsing from a new document.
        /// </summary>
        public static void CALLAZA_m_HandleFormPokladna_RecordMove(Form callaza_a_sboForm, string callaza_a_sMode, CALLAZA_Form callaza_a_clsCallerForm)
        {
            string sQuery = "";

            try
            {

                bool bResult = false;

                string sDocNum = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(callaza_a_sboForm, "3").ToString();
                string sTableName = callaza_a_sboForm.TypeEx == "170" ? "ORCT" : "OVPM";
                string sDocNumFind = "";
                string sMessageTime = "";
                string sKeyFFindError = "";

                // P on an empty form jumps to the last document and remembers EOF. An "er" of "1"
                // is then reported as end-of-file instead of the generic value.
                if (sDocNum == "")  //sec:6756 B1:R86 >>
                {
                    if (callaza_a_sMode == "P")
                    {
                        callaza_a_sMode = "L";
                        sKeyFFindError = "EOF";   //Sec. 6899 - B1:642526 - aby bylo hned zrejme o jakou chybu se jedna
                    }
                    else if (callaza_a_sMode == "N")
                        callaza_a_sMode = "F";
                }               //<< sec:6756 B1:R86

                //sec:16218 B1:16019341 >>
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

                DataTable dtDocNum = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(sQuery);
                //<< sec:16218 B1:16019341

                switch (dtDocNum.Rows.Count)
                {
                    case 1:
                        sDocNumFind = dtDocNum.Rows[0]["dn"].ToString();
                        sMessageTime = dtDocNum.Rows[0]["er"].ToString();
                        if (sDocNumFind != "" && sDocNumFind != "0")
                        {
                            bResult = true;
                        }
                        break;
                    case 2:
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
                if (bResult)
                {
                    //Sec. 6899 - B1:642526 - aby bylo hned zrejme o jakou chybu se jedna
                    if (sMessageTime == "1" && sKeyFFindError != "")
                    {
                        sMessageTime = sKeyFFindError;
                    }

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

                    // Outside find mode, the key is handed to the caller form and menu 1281 is
                    // activated, which switches the form to find mode. In find mode, the number is
                    // typed into item 3 and item 1 is clicked to run the search.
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
                    callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleFormPokladna_RecordMove_01");// ref270
                    callaza_i_sErrMsg += callaza_i_sKodPokladny;
                    callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                    return;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion //Metody F_Pokladna

        #region Utilita

        /// <summary>
        /// Doubles single quotes for SQL and DataTable filters. Null is returned as null.
        /// </summary>
        private static string EscapeQuotes(string a_sValue)
        {
            return a_sValue == null ? a_sValue : a_sValue.Replace("'", "''");
        }

        /// <summary>
        /// Fills an empty account cell from the default operation. A cell that already holds an
        /// account is never overwritten.
        /// </summary>
        private static void WriteDefaultValuePokladnaToMatrixRow(ref ItemEvent pVal, PokladnaPohyb PokladnaPohyb)
        {
            bool bFreezed = false;
            Form ofrmDocForm = null;
            Matrix matDioOrd = null;

            try
            {
                matDioOrd = (Matrix)callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID).Items.Item(pVal.ItemUID).Specific;

                //sec:7305 B1:7276041
                if (callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(matDioOrd, callaza_i_sColAccount, pVal.Row).Trim() == string.Empty)
                {
                    DataRow drPokOper = GetSelectedVychoziPokladniOperaceOnForm(pVal, PokladnaPohyb);
                    if (drPokOper != null)
                    {
                        ofrmDocForm = callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);

                        ofrmDocForm.Freeze(true);
                        bFreezed = true;

                        // The account is written first, then the operation code, so that
                        // WritePoklOperaceToMatrixRow reads the code from the same row.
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

        private static void SetValueOnOFormBeforeSave(ItemEvent pVal, PokladnaPohyb PokPohyb) //7305 B1:7276041 
        {
            try
            {

                SetValueOnOFormBeforeSave(callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID), PokPohyb); //sec:7305 B1:7276041 


            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Copies the desk code from sTypPokl into the bound ePokl and reselects the series, so the
        /// saved document carries the desk.
        /// </summary>
        private static void SetValueOnOFormBeforeSave(Form callaza_a_sboForm, PokladnaPohyb PokPohyb)//sec:7305 B1:7276041 
        {
            try
            {
                callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(callaza_a_sboForm, "ePokl",
                        callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(callaza_a_sboForm, "sTypPokl"));
                CALLAZA_m_SetSeriesForm(ref callaza_a_sboForm, PokPohyb);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Returns null and shows a message when no default operation is chosen.
        /// </summary>
        private static DataRow GetSelectedVychoziPokladniOperaceOnForm(ItemEvent pVal, PokladnaPohyb PokladnaPohyb)
        {
            string sKodPokladnIOperace = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(pVal.FormUID, "cmKPoklO").ToString();

            if (sKodPokladnIOperace == "")
            {
                callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "GetSelectedVychoziPokladniOperaceOnForm_01");// ref253
                callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");
                return null;
            }

            return (GetPokladniOperace(sKodPokladnIOperace,
                callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(pVal.FormUID, "sTypPokl").ToString(), PokladnaPohyb));
        }

        /// <summary>
        /// Looks up an operation by code and desk, case-insensitively, for the given direction. If
        /// none matches, it retries with desk "*", which acts as the shared operation for any desk.
        /// It shows a message and returns null only when both lookups fail.
        /// </summary>
        private static DataRow GetPokladniOperace(string KodPokladnIOperace, string KodPokladny, PokladnaPohyb PokladnaPohyb)
        {
            try
            {

                if (!string.IsNullOrEmpty(KodPokladnIOperace))
                {
                    foreach (DataRow dr in callaza_i_dtPokladniOperace.Rows)
                    {
                        if (dr["KodPOkladniOperace"].ToString().ToUpper() == KodPokladnIOperace.ToUpper() &&
                            dr["KodPOkladny"].ToString().ToUpper() == KodPokladny.ToUpper() &&
                            dr["TypPokladniOperace"].ToString() == PokladnaPohyb.ToString())
                        {

                            return dr;
                        }
                    }
                }

                // This retry ends the recursion, because the second call already passes "*".
                if (KodPokladny != "*")
                    return GetPokladniOperace(KodPokladnIOperace, "*", PokladnaPohyb);

                callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "GetPokladniOperace_01");// ref226
                callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", KodPokladnIOperace);
                callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par2%", KodPokladny);

                callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");
                return null;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Picks the numbering series from the desk's prefix for the movement direction and from
        /// the period indicator for the document date, then selects it in combo 87. Nothing is
        /// selected when the series is already set or is missing from the combo. When the query
        /// returns no series, a message shows the prefix and indicator that were used.
        /// </summary>
        private static void CALLAZA_m_SetSeriesForm(ref Form callaza_a_sboForm, PokladnaPohyb callaza_a_oPokPohyb)
        {
            bool bFreezed = false, bFound = false;
            try
            {
                string callaza_l_sQuery, sDocEntryOld = "",
                       sDocTableName = "", sDocDate = "", sIndicator = "", sPrefix = "";

                string sKodPokladny = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(callaza_a_sboForm, "sTypPokl").ToString();

                if (callaza_a_oPokPohyb == PokladnaPohyb.P) //sec:7285 B1:7272490
                {
                    sDocTableName = "ORCT";
                    sPrefix = callaza_i_drCiselnikPokladen["PrefixPrijem"].ToString();
                }
                else
                {
                    sDocTableName = "OVPM";
                    sPrefix = callaza_i_drCiselnikPokladen["PrefixVydej"].ToString();
                }
                // The document date is read from the header data source, so the indicator follows
                // the date currently on the form. That is why the series is set again after the
                // date changes (items 10 and 5).
                sDocDate = ((SAPbouiCOM.DBDataSource)callaza_a_sboForm.DataSources.DBDataSources.Item(sDocTableName)).GetValue("DocDate", 0);
                callaza_l_sQuery = callaza_i_sSelectIndicator.Replace("callaza_parameter", EscapeQuotes(sDocDate));
                sIndicator = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sQuery);

                callaza_l_sQuery = callaza_i_sSelectSeries.Replace("callaza_parameter1", EscapeQuotes(sPrefix));    //sec:6411 B1:R4:10/2012
                callaza_l_sQuery = callaza_l_sQuery.Replace("callaza_parameter2", EscapeQuotes(sIndicator));

                DataTable callaza_l_Series = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(callaza_l_sQuery);
                if (callaza_l_Series.Rows.Count > 0)
                {
                    sDocEntryOld = ((SAPbouiCOM.DBDataSource)callaza_a_sboForm.DataSources.DBDataSources.Item(sDocTableName)).GetValue("Series", 0);
                    // Only the first row of the series query is used. If several rows match, the
                    // first one in query order wins.
                    string sDocEntryNew = callaza_l_Series.Rows[0]["Series"].ToString();
                    if (sDocEntryNew != sDocEntryOld)
                    {
                        SAPbouiCOM.ComboBox combo = (SAPbouiCOM.ComboBox)callaza_a_sboForm.Items.Item("87").Specific;
                        foreach (SAPbouiCOM.ValidValue validValue in combo.ValidValues)
                        {
                            if (validValue.Value == sDocEntryNew)
                            {
                                bFound = true;
                                break;
                            }
                        }
                        if (bFound)
                        {
                            callaza_a_sboForm.Freeze(true);
                            bFreezed = true;
                            combo.Select(sDocEntryNew, SAPbouiCOM.BoSearchKey.psk_ByValue);
                            callaza_a_sboForm.Freeze(false);
                            bFreezed = false;
                            callaza_a_sboForm.Update();
                        }
                        else
                        {
                            string sDocSeries = callaza_l_Series.Rows[0]["SeriesName"].ToString();
                            callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_SetSeriesForm_02");// ref266
                            callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", sDocSeries);
                            callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");
                        }
                    }
                }
                else
                {
                    callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_SetSeriesForm_01");// ref261
                    callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", sPrefix);
                    callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par2%", sIndicator);
                    callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");
                }
            }
            catch (Exception exc)
            {
                bFound = false;

                callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(exc.Message, 1, "OK", "", "");
            }
            finally
            {
                if (bFreezed)
                    callaza_a_sboForm.Freeze(false);
            }
        }

        /// <summary>
        /// Adds a rounding row so the document total lands on the desk's rounding step. The
        /// difference goes into the last matrix row, using the desk's rounding account for the
        /// current movement direction. It only acts when option 58 is selected.
        /// </summary>
        private static void ZaokrouhleniCastky(ItemEvent pVal, PokladnaPohyb PokladnaPohyb)
        {
            bool bFreezed = false;
            Form ofrmDocForm = callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);
            try
            {
                string sCastka = "";
                decimal dCastka = 0;
                decimal dZaokrouhleno = 0, dRozdil = 0;
                string sMena = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(ofrmDocForm, "74").ToString();  //sec:6438 B1:R4:13/2012

                // Uses the local-currency total field (77) when the desk currency is local,
                // otherwise the foreign-currency total field (82). The same test later picks
                // column 5 or 10000024 for the amount.
                if(sMena == callaza_i_clsAddOn.CALLAZA_p_LocalCurrency)//sec:6438 B1:R4:13/2012
                    sCastka = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_OdstranKodMeny(callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(pVal.FormUID, "77").ToString());
                else
                    sCastka = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_OdstranKodMeny(callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(pVal.FormUID, "82").ToString());

                // The total is converted from SAP number format to SQL format before parsing, so
                // the decimal separator does not depend on the UI locale.
                dCastka = callaza_i_clsAddOn.CALLAZA_p_Form.CALLAZA_m_ParseDecimal(callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSapToSql(sCastka));
                   

                ZaokruhlitAko dFormat;
                //Přidáno určení zaokrouhlení ce – Je nutno doplnit switch než abychom tu měli x mnohočetných ifů
                switch (callaza_i_drCiselnikPokladen["ZpusobZaokrouhledni"].ToString().ToUpper())
                {
                    case "UP"://COMCZ-241
                        dFormat = ZaokruhlitAko.Hore; //sec:5492 B1:R3:4/2012
                        break;
                    case "DOWN":
                        dFormat = ZaokruhlitAko.Dole; //sec:5492 B1:R3:4/2012
                        break;
                    default:
                        dFormat = ZaokruhlitAko.Normal; //sec:5492 B1:R3:4/2012
                        break;
                }

                // Step: "10" means tenths, "50" means halves, "00" means wholes. Any other value
                // rounds only to TotalsAccuracy places.
                switch (callaza_i_drCiselnikPokladen["ZaokrouhlitNa"].ToString()) //Přidáno určení zaokrouhlení ce – Je nutno doplnit switch než abychom tu měli x mnohočetných ifů
                {
                    case "10":
                        dZaokrouhleno = CALLAZA_m_ZaokruhliSpecial(ZaokruhlitNa.Desiatniky, dFormat, dCastka, callaza_i_iSumDec);    //sec:15080 sec:B1:15666422 
                        break;
                    case "50":
                        dZaokrouhleno = CALLAZA_m_ZaokruhliSpecial(ZaokruhlitNa.Patdesiatniky, dFormat, dCastka, callaza_i_iSumDec); //sec:15080 sec:B1:15666422
                        break;
                    case "00":
                        dZaokrouhleno = CALLAZA_m_ZaokruhliSpecial(ZaokruhlitNa.Cele, dFormat, dCastka, callaza_i_iSumDec); //sec:15080 sec:B1:15666422
                        break;
                    default:
                        dZaokrouhleno = CALLAZA_m_ZaokruhliSpecial(ZaokruhlitNa.Standard, dFormat, dCastka, callaza_i_iSumDec); //sec:15080 sec:B1:15666422
                        break;
                }

                //Krátení nulovým rozdílem
                    dRozdil = Math.Round(dZaokrouhleno - dCastka, 4);//sec:15080 B1:15666422 
                // If the difference is zero, nothing needs rounding; the method shows a status-bar
                // message and leaves the matrix untouched.
                if (dRozdil == 0m)
                {
                    callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "ZaokrouhleniCastky_01");// ref259
                    callaza_i_clsAddOn.CALLAZA_p_SboApplication.StatusBar.SetText(callaza_i_sErrMsg, BoMessageTime.bmt_Medium, BoStatusBarMessageType.smt_Error);
                    return;
                }

                Matrix matDioOrd;
                if (((OptionBtn)ofrmDocForm.Items.Item("58").Specific).Selected)    //sec:6400 B1:6347446 //Přidáno určení zaokrouhlení ce
                {
                    matDioOrd = (Matrix)ofrmDocForm.Items.Item("71").Specific;
                }
                else
                    return;

                // The rounding row is always the last matrix row, whatever row it is. This method
                // does not add a new row.
                int iRowCount = matDioOrd.RowCount;
                ofrmDocForm.Freeze(true);
                bFreezed = true;

                string callaza_l_sQuery = "", sUcetZaorkr = "";   //sec:6400 B1:6347446

                bool bStringOK = true;

                if (PokladnaPohyb == PokladnaPohyb.P)//sec:6400 B1:6347446
                {
                    callaza_l_sQuery = callaza_i_sSelectPoklUcetZaokr.Replace("callaza_parameter1", EscapeQuotes(callaza_i_drCiselnikPokladen["UcetZaokrouhleniPrijem"].ToString()));
                    sUcetZaorkr = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sQuery);

                    // The account is accepted when the query result equals the desk currency or is
                    // "##". Any other result blocks the rounding row and shows the account next to
                    // the query result.
                    if (sUcetZaorkr == sMena || sUcetZaorkr == "##")
                    {
                        callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(matDioOrd, callaza_i_sColAccount //sec:9751 B1:R7:7/2012
                                                                                                            , iRowCount, callaza_i_drCiselnikPokladen["UcetZaokrouhleniPrijem"].ToString()); //sec:6400 B1:6347446
                    }
                    else
                    {
                        ofrmDocForm.Freeze(false);
                        bFreezed = false;
                        bStringOK = false;
                        callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "ZaokrouhleniCastky_03");// ref264
                        //sec:7305
                        callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg + " " + callaza_i_drCiselnikPokladen["UcetZaokrouhleniPrijem"].ToString() + " / " + sUcetZaorkr, 1, "", "", ""); //sec:7305 B1:7276041

                    }
                }

                // Only one of the P and V branches runs, because POKLADNA_POHYB holds a single
                // direction.
                if (PokladnaPohyb == PokladnaPohyb.V)//sec:6400 B1:6347446
                {
                    callaza_l_sQuery = callaza_i_sSelectPoklUcetZaokr.Replace("callaza_parameter1", EscapeQuotes(callaza_i_drCiselnikPokladen["UcetZaokrouhleniVydej"].ToString()));
                    sUcetZaorkr = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sQuery);

                    if (sUcetZaorkr == sMena || sUcetZaorkr == "##")
                    {
                        callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(matDioOrd, callaza_i_sColAccount //sec:9751 B1:R7:7/2012
                                                                                                            , iRowCount, callaza_i_drCiselnikPokladen["UcetZaokrouhleniVydej"].ToString()); //sec:6400 B1:6347446
                    }
                    else
                    {
                        ofrmDocForm.Freeze(false);
                        bFreezed = false;
                        bStringOK = false; //sec:7305
                        callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "ZaokrouhleniCastky_03");// ref264
                        //sec:7305
                        callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg + " " + callaza_i_drCiselnikPokladen["UcetZaokrouhleniVydej"].ToString() + " / " + sUcetZaorkr, 1, "", "", ""); //sec:7305 B1:7276041
                    }
                }

                // Description and amount are written only after the account passed the currency
                // check. If the check failed, the row keeps whatever it had before.
                if (bStringOK) //SEC-B1:5063766 //sec:7305 B1:7276041
                {
                    callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "ZaokrouhleniCastky_02");// ref265
                    callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(matDioOrd, "3"
                                                                            , iRowCount, callaza_i_sErrMsg);

                    //Formatovat číslo pro správnou vrdednotu zápisu do matrix ... COMCZ-393
                    if (sMena == callaza_i_clsAddOn.CALLAZA_p_LocalCurrency)//sec:6438 B1:R4:13/2012
                    {
                        callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(matDioOrd, "5" //sec:9751 B1:R7:7/2012
                                                                                            , iRowCount, callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSqlToSap(dRozdil.ToString()));
                    }
                    else
                    {//sec:6438 B1:R4:13/2012
                        callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(matDioOrd, "10000024"
                                                                                            , iRowCount, callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSqlToSap(dRozdil.ToString()));
                    }//sec:6438 B1:R4:13/2012

                    ofrmDocForm.Freeze(false);
                    bFreezed = false;
                    ofrmDocForm.Update();
                }
            }
            catch (Exception Ex)
            {
                // The form is released only in the freeze path. A normal return does not release
                // ofrmDocForm.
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
        /// Fills account, description, VAT code, project and distribution rules of a row from its
        /// operation. Project and dimension columns are written only when they are editable.
        /// </summary>
        private static void WritePoklOperaceToMatrixRow(ItemEvent pVal, PokladnaPohyb PokladnaPohyb)
        {
            bool bFreezed = false;
            Form ofrmDocForm = null;
            Matrix matDioOrd = null;

            try
            {
                matDioOrd = (Matrix)callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID).Items.Item("71").Specific;

                string sKodPokldny = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(pVal.FormUID, "sTypPokl").ToString();
                string sKodPokladnIOperace = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(matDioOrd, "U_WELRILIO_PoklOp", pVal.Row);

                if (ExistPokladniOperace(sKodPokladnIOperace, sKodPokldny, PokladnaPohyb))
                {
                    DataRow drPokOper = GetPokladniOperace(sKodPokladnIOperace, sKodPokldny, PokladnaPohyb);
                    if (drPokOper != null)
                    {
                        ofrmDocForm = callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);

                        ofrmDocForm.Freeze(true);
                        bFreezed = true;

                        callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(matDioOrd, callaza_i_sColAccount
                                                                                , pVal.Row, drPokOper["UcetpokladniOperace"].ToString());

                        //COMCZ-204: text do popisu
                        callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(matDioOrd, "3"
                                                                                , pVal.Row, drPokOper["NazevPokladniOperace"].ToString());

                        callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(matDioOrd, "4"
                                                                                , pVal.Row, drPokOper["KodDPH"].ToString());
                        //SEC:9514 B1:11093735 >>
                        if (matDioOrd.Columns.Item("10000010").Editable)
                        {
                            callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(matDioOrd, "10000010"
                                                                                , pVal.Row, drPokOper["Projekt"].ToString());
                        }
                        //<< SEC:9514 B1:11093735                        


                        string sOcrCode = drPokOper["ProfitCntr"].ToString();//10000012" / "10000044" \/
                        // Style "S" writes each active dimension into its own column.
                        if (_sUseMltDims == "Y" && _sMDStyle == "S")//sec:9590 B1:11562072 
                        {
                            if (_htActiveDim.ContainsKey("2")) //Sec. 9594 - B1:11798625
                            {
                                if (matDioOrd.Columns.Item("10000036").Editable)//sec:8717 B1:12951840                            
                                    callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(matDioOrd, "10000036", pVal.Row, drPokOper["ProfitCnt2"].ToString());
                            }
                            if (_htActiveDim.ContainsKey("3")) //Sec. 9594 - B1:11798625
                            {
                                if (matDioOrd.Columns.Item("10000038").Editable)//sec:8717 B1:12951840                            
                                    callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(matDioOrd, "10000038", pVal.Row, drPokOper["ProfitCnt3"].ToString());
                            }
                            if (_htActiveDim.ContainsKey("4")) //Sec. 9594 - B1:11798625
                            {
                                if (matDioOrd.Columns.Item("10000040").Editable)//sec:8717 B1:12951840                            
                                    callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(matDioOrd, "10000040", pVal.Row, drPokOper["ProfitCnt4"].ToString());
                            }
                            if (_htActiveDim.ContainsKey("5")) //Sec. 9594 - B1:11798625
                            {
                                if (matDioOrd.Columns.Item("10000042").Editable)//sec:8717 B1:12951840                            
                                    callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(matDioOrd, "10000042", pVal.Row, drPokOper["ProfitCnt5"].ToString());
                            }
                        }
                        else if (_sUseMltDims == "Y" && _sMDStyle == "U")//sec:9590 B1:11562072 
                        {
                            sOcrCode += ";"; //jednotka
                            if (_htActiveDim.ContainsKey("2")) //Sec. 9594 - B1:11798625
                                sOcrCode += drPokOper["ProfitCnt2"].ToString();

                            sOcrCode += ";"; //oblast
                            if (_htActiveDim.ContainsKey("3")) //Sec. 9594 - B1:11798625
                                sOcrCode += drPokOper["ProfitCnt3"].ToString();

                            //parovy 
                            sOcrCode += ";";
                            if (_htActiveDim.ContainsKey("4")) //Sec. 9594 - B1:11798625
                                sOcrCode += drPokOper["ProfitCnt4"].ToString();

                            //funkcni spec.
                            sOcrCode += ";";
                            if (_htActiveDim.ContainsKey("5")) //Sec. 9594 - B1:11798625
                                sOcrCode += drPokOper["ProfitCnt5"].ToString();

                            while (sOcrCode.EndsWith(";"))
                            {//odstranit nepouzite suffixy
                                sOcrCode = sOcrCode.Substring(0, sOcrCode.Length - 1);
                            }
                        }

                        // _sColOcrCode is 10000044 for style U with multiple dimensions, and
                        // 10000012 otherwise.
                        if (matDioOrd.Columns.Item(_sColOcrCode).Editable)//sec:8717 B1:12951840                            
                            callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(matDioOrd, _sColOcrCode, pVal.Row, sOcrCode);

                        ofrmDocForm.Freeze(false);
                        bFreezed = false;
                        ofrmDocForm.Update();
                    }
                }
                else
                {
                    callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "WritePoklOperaceToMatrixRow_01");// ref262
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
        /// Existence test using the same rules as GetPokladniOperace, including the "*" fallback,
        /// but without a message.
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
            if (Pokladna != "*")
                return ExistPokladniOperace(KodPokladniOperace, "*", PokladnaPohyb);

            return false;
        }

        /// <summary>
        /// Case-insensitive desk lookup. It shows a message and returns null when the desk is
        /// missing.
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

            callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "GetPokladnu_01");// ref220
            callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", KodPokladny);

            callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");

            return drCisPok;
        }

        private static DataRow GetKodPokladnyOnForm(string callaza_a_sFormUID)
        {
            //sec:7285 B1:RS:20/2012
            return GetPokladnu(callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(callaza_a_sFormUID, "sTypPokl").ToString().Trim()); //sec:6777 B1:6046927
        }

        /// <summary>
        /// The lookup result here is not used; the row passed in is the one that gets updated. An
        /// unknown code makes GetPokladnu show its message.
        /// </summary>
        private static void ReloadMenaAndZustatekPokladny(ref DataRow CisPokl)
        {
            DataRow drCisPok = GetPokladnu(CisPokl["KodPOkladny"].ToString());
            GetMenaAndZustatekPokladny(ref CisPokl); //sec:6699 B1:6046927 pokud se jedna o nove nastaveni formulare nevyplnovalo se metodou GetMenaAndZustatekPokladny
        }

        /// <summary>
        /// Overwrites the currency and balance in the row from the account query. The row is left
        /// as it was if the query returns nothing.
        /// </summary>
        private static void GetMenaAndZustatekPokladny(ref DataRow CisPokl)
        {
            if (CisPokl["KodPOkladny"] != null)
            {
                string sql = callaza_i_sSelectMenaZost.Replace("callaza_parameter1", EscapeQuotes(CisPokl["UcetPokladny"].ToString()));
                sql = sql.Replace("callaza_parameter2", EscapeQuotes(callaza_i_clsAddOn.CALLAZA_p_LocalCurrency));
                sql = sql.Replace("callaza_parameter3", EscapeQuotes(callaza_i_clsAddOn.CALLAZA_p_AccountSegmentsSeparator));   // SEC 9590 - B1:12551061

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
            decimal callaza_l_dValue = callaza_a_dValue,
                    callaza_l_dvol = 0;
            int callaza_l_iDecimals = callaza_a_iDecimals;

            switch (callaza_a_ZaokruhlitNa)
            {
                
                case ZaokruhlitNa.Standard:
                    callaza_l_dValue = Math.Round(callaza_l_dValue, callaza_l_iDecimals, MidpointRounding.AwayFromZero);  
                    break;

                case ZaokruhlitNa.Desiatniky : 
                    callaza_l_iDecimals = 1;
                    switch (callaza_a_ZaokruhlitAko)
                    {
                        // Bias for rounding up to a tenth is 0.049. Example: 12.31 + 0.049 =
                        // 12.359, which rounds to 12.4. For 12.30 the sum is 12.349, which rounds
                        // back to 12.3.
                        case ZaokruhlitAko.Hore: callaza_l_dvol = 4.9m / 100; break;
                        // Bias for rounding down to a tenth is -0.049. Example: 12.39 - 0.049 =
                        // 12.341, which rounds to 12.3.
                        case ZaokruhlitAko.Dole: callaza_l_dvol = -(4.9m / 100); break;
                        case ZaokruhlitAko.Normal: ; break;
                    }
                    callaza_l_dValue = callaza_l_dValue + callaza_l_dvol;
                    callaza_l_dValue = Math.Round(callaza_l_dValue, callaza_l_iDecimals, MidpointRounding.AwayFromZero);  
                    break;

                case ZaokruhlitNa.Patdesiatniky: 
                    // The whole part comes from an int cast, which truncates toward zero. An
                    // amount above int range throws OverflowException. For negative amounts the
                    // cast moves toward zero, not down.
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

                    // Bands: below 0.25 gives the whole part, 0.75 or more gives the next whole,
                    // anything else gives .50. With Normal: 7.24 gives 7, 7.25 gives 7.5, 7.75
                    // gives 8.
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

                case ZaokruhlitNa.Cele: 
                    callaza_l_iDecimals = 0;
                    switch (callaza_a_ZaokruhlitAko)
                    {
                        // Bias for rounding up to a whole is 0.49. Example: 3.01 + 0.49 = 3.50,
                        // which rounds away from zero to 4. For 3.00 the sum is 3.49, which gives
                        // 3.
                        case ZaokruhlitAko.Hore: callaza_l_dvol = 0.49m; break;
                        case ZaokruhlitAko.Dole:  callaza_l_dvol = Math.Floor(callaza_l_dValue) - callaza_l_dValue; break;
                        case ZaokruhlitAko.Normal:; break;
                    }
                    callaza_l_dValue = callaza_l_dValue + callaza_l_dvol;
                    callaza_l_dValue = Math.Round(callaza_l_dValue, callaza_l_iDecimals, MidpointRounding.AwayFromZero);  
                    break;
            }

            // The final rounding to the totals accuracy is applied after every mode. If
            // TotalsAccuracy is smaller than the step's own decimals, this rounding coarsens the
            // result again.
            callaza_l_dValue = Math.Round(callaza_l_dValue, callaza_a_iDecimals, MidpointRounding.AwayFromZero);

            return callaza_l_dValue;
        }

        /// <summary>
        /// Returns true when the description and VAT columns are editable and at least one price
        /// column is editable. Otherwise it lists the read-only captions, one per line, without a
        /// trailing newline. An exception returns false with an empty message.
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
                if (!a_sboMatrix.Columns.Item("5").Editable && !a_sboMatrix.Columns.Item("10000024").Editable) //prices
                    arlReadOnlyPom.Add(a_sboMatrix.Columns.Item("5").TitleObject.Caption);

                if (arlReadOnlyPom.Count == 0)
                {
                    bResult = true;
                }
                else
                {
                    a_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "m_IsColumnsEditable_01") + "\n";  // ref270  //sec:17129 B1:17466289
                    foreach (string callaza_l_sIt in arlReadOnlyPom)
                    {
                        a_sErrMsg += callaza_l_sIt + "\n";
                    }
                    a_sErrMsg = a_sErrMsg.Substring(0, a_sErrMsg.Length - 1);
                }
            }
            catch (Exception exc)
            {
                callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(exc.Message);
            }

            return bResult;
        }  //sec:7305 B1:7276041 <<

        #endregion //Utilita

        #endregion
    }
}

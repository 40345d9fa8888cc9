/*
 * Backs a settings form with a single stored record. The constructor reads eight SQL statements by
 * index from the add-on's SQL source file. The load event either finds the record or creates it,
 * then fills the combos, report lists and choose-from-lists of each permitted module and decrypts
 * the two passwords for display. Item events mark the changed items, and pressing OK in update
 * mode validates and saves them. Two background threads run folder dialogs, and a shared flag
 * blocks closing the form while either runs. The first resize event records the layout, and every
 * later one rebuilds it from that record.
 */
using System;
using SAPbouiCOM;
using CALLAZA.Base;
using CALLAZA.Base.AddOn;
using CALLAZA.Base.Record;
using CALLAZA.Base.Form;
using System.IO;
using System.Collections;
using System.Threading;

namespace CALLAZA.BANKA
{
    /// <summary>
    /// Settings form for the bank add-on. It edits one record of WELRILIO_BNAS, shows only the tabs
    /// of licensed modules and keeps the two stored passwords encrypted in the record while showing
    /// them decrypted on screen.
    /// </summary>
    public class CALLAZA_FDNAS : CALLAZA_Form
    {
        /// <summary>
        /// Add-on passed to the constructor. CALLAZA_p_AddOn returns it, and CALLAZA_p_Bussiness
        /// reaches the business object through it, so it must be set before either property is
        /// read.
        /// </summary>
        private CALLAZA_AddOn callaza_i_clsAddOn;
        /// <summary>
        /// User table that holds the settings record. The same name is used to create the record on
        /// first load, to update it on save and to delete it on close.
        /// </summary>
        private string callaza_i_sUserTableName = "WELRILIO_BNAS";
        /// <summary>
        /// Form name passed to CALLAZA_Lang together with a message key to look up each error text
        /// shown by this form.
        /// </summary>
        private string callaza_i_sFormName = "CALLAZA_FDNAS";
        /// <summary>
        /// Scratch holder for the last looked-up error text. Each message site overwrites it just
        /// before showing it, so no value survives between checks.
        /// </summary>
        private string callaza_i_sErrMsg = string.Empty;
        /// <summary>
        /// Stays true while CALLAZA_m_LoadForm fills the items. The password checks in the
        /// before-validate handler run only after it turns false at the end of a successful load.
        /// </summary>
        private bool callaza_i_bLoad = true;
        /// <summary>
        /// Layout values captured on the first resize event, keyed as item UID plus _T, _L, _W or
        /// _H and stored as boxed ints. Top values of bottom-anchored items and Left values of
        /// right-anchored items hold distances from that edge.
        /// </summary>
        private Hashtable callaza_i_htResize = new Hashtable();
        /// <summary>
        /// False until the capture branch of the resize handler has stored every key. After that,
        /// each resize event applies the stored values.
        /// </summary>
        private bool callaza_i_bResize = false;
        /// <summary>
        /// Set to true while a folder-dialog thread runs and reset in its finally block. The
        /// before-close handler refuses to close the form while it is true.
        /// </summary>
        private bool callaza_i_bThread = false;
        /// <summary>
        /// SQL text read in the constructor as statement 1. CALLAZA_m_LoadForm passes it to the
        /// data supply to read the settings record.
        /// </summary>
        private string callaza_i_sSelectNastavenia = "";
        /// <summary>
        /// The next six strings are statements 2 to 7 in pairs: document fields, JDT1 fields and
        /// payment fields, each with a C variant. The a_bChar argument of the CALLAZA_m_IsValid*
        /// helpers picks the C variant when true.
        /// </summary>
        private string callaza_i_sSelectDocFieldName = "";
        private string callaza_i_sSelectJDT1FieldName = "";
        private string callaza_i_sSelectDocFieldNameC = "";
        private string callaza_i_sSelectJDT1FieldNameC = "";
        private string callaza_i_sSelectPaymentFieldName = "";
        private string callaza_i_sSelectPaymentFieldNameC = "";
        /// <summary>
        /// The four choose-from-list objects are assigned only when the FAKTOR module is permitted.
        /// Otherwise they stay null.
        /// </summary>
        private ChooseFromList callaza_i_sboCFL_FPPAC;
        private ChooseFromList callaza_i_sboCFL_FOPAC;
        private ChooseFromList callaza_i_sboCFL_FSO;
        private ChooseFromList callaza_i_sboCFL_FPM;
        /// <summary>
        /// Statement 8. When PLPR is permitted, it fills the valid values of combo CALLAZA_CPPDPM.
        /// </summary>
        private string _sSelectVV_PM = "";

        /// <summary>
        /// Runs after the base constructor. It stores the add-on first and then reads the eight
        /// statements by index.
        /// </summary>
        public CALLAZA_FDNAS(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, object callaza_a_ParentObject)
            : base(callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject)
        {
            // Must come before the reads below, because CALLAZA_p_Bussiness goes through
            // CALLAZA_p_AddOn, which returns this field.
            this.callaza_i_clsAddOn = callaza_a_clsAddOn;
            this.callaza_i_sSelectNastavenia = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(this.CALLAZA_p_SqlSourceFileName, 1);
            this.callaza_i_sSelectDocFieldName = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(this.CALLAZA_p_SqlSourceFileName, 2);
            this.callaza_i_sSelectJDT1FieldName = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(this.CALLAZA_p_SqlSourceFileName, 3);
            this.callaza_i_sSelectDocFieldNameC = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(this.CALLAZA_p_SqlSourceFileName, 4);
            this.callaza_i_sSelectJDT1FieldNameC = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(this.CALLAZA_p_SqlSourceFileName, 5);
            this.callaza_i_sSelectPaymentFieldName = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(this.CALLAZA_p_SqlSourceFileName, 6);
            this.callaza_i_sSelectPaymentFieldNameC = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(this.CALLAZA_p_SqlSourceFileName, 7);
            this._sSelectVV_PM = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(this.CALLAZA_p_SqlSourceFileName, 8);
        }

        /// <summary>
        /// Returns the add-on given to the constructor, or null if that argument was null.
        /// </summary>
        public CALLAZA_AddOn CALLAZA_p_AddOn
        {
            get { return this.callaza_i_clsAddOn; }
        }

        /// <summary>
        /// Taken from the add-on on every read rather than cached, so it reflects the add-on's
        /// current business object.
        /// </summary>
        public CALLAZA_Bussiness CALLAZA_p_Bussiness
        {
            get { return this.CALLAZA_p_AddOn.CALLAZA_p_Bussiness; }
        }

        /// <summary>
        /// Fills and configures the form before the base load handling runs.
        /// </summary>
        protected override void CALLAZA_m_FormLoadEvent()
        {
            this.CALLAZA_m_LoadForm();

            base.CALLAZA_m_FormLoadEvent();
        }

        /// <summary>
        /// The first call captures the layout into callaza_i_htResize. Each later call writes it
        /// back, so labels and combos keep their captured absolute positions while the output and
        /// import rows follow the form's edges. Any exception, such as a missing item or key, is
        /// swallowed, and the base handler still runs.
        /// </summary>
        protected override void CALLAZA_m_FORM_RESIZE_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                // Items anchored to the bottom or right edge are stored as a distance from that
                // edge, not as an absolute position. Example: with ClientHeight 400 and
                // CALLAZA_LOUT.Top 370 the stored value is 30. After the form grows to 500 the
                // label moves to 470.
                if (this.callaza_i_bResize == true)
                {
                    // The container width follows the form, and its height stays fixed. Example:
                    // ClientWidth 600 gives a width of 590.
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_R0").Width = this.CALLAZA_p_SboForm.ClientWidth - 10;
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_R0").Height = (int)this.callaza_i_htResize["CALLAZA_R0_H"];

                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LOUT").Top = this.CALLAZA_p_SboForm.ClientHeight - (int)this.callaza_i_htResize["CALLAZA_LOUT_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LOUT").Left = (int)this.callaza_i_htResize["CALLAZA_LOUT_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LOUT").Width = (int)this.callaza_i_htResize["CALLAZA_LOUT_W"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_BOUT").Top = this.CALLAZA_p_SboForm.ClientHeight - (int)this.callaza_i_htResize["CALLAZA_BOUT_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_BOUT").Left = this.CALLAZA_p_SboForm.ClientWidth - (int)this.callaza_i_htResize["CALLAZA_BOUT_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_BOUT").Width = (int)this.callaza_i_htResize["CALLAZA_BOUT_W"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_EOUT").Top = this.CALLAZA_p_SboForm.ClientHeight - (int)this.callaza_i_htResize["CALLAZA_EOUT_T"];
                    // The output edit fills the gap between its label and the button. Example:
                    // LOUT Left 10 and Width 100 with BOUT Left 500 gives EOUT Left 110 and Width
                    // 390. BOUT must already be placed, because its new Left is read here.
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_EOUT").Left = this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LOUT").Left + this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LOUT").Width;
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_EOUT").Width = this.CALLAZA_p_SboForm.Items.Item("CALLAZA_BOUT").Left - this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LOUT").Left - this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LOUT").Width;

                    // The three column headers share one Top taken from CALLAZA_LUND. Each keeps
                    // its own Left.
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LUND").Top = (int)this.callaza_i_htResize["CALLAZA_LUND_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LUDP").Top = (int)this.callaza_i_htResize["CALLAZA_LUND_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LUUZ").Top = (int)this.callaza_i_htResize["CALLAZA_LUND_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LUND").Left = (int)this.callaza_i_htResize["CALLAZA_LUND_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LUDP").Left = (int)this.callaza_i_htResize["CALLAZA_LUDP_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LUUZ").Left = (int)this.callaza_i_htResize["CALLAZA_LUUZ_L"];
                    // The row label Tops are captured absolute values, so the rows do not move
                    // vertically when the form grows.
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LICPD").Top = (int)this.callaza_i_htResize["CALLAZA_LICPD_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LKS").Top = (int)this.callaza_i_htResize["CALLAZA_LKS_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LSS").Top = (int)this.callaza_i_htResize["CALLAZA_LSS_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LPOZ").Top = (int)this.callaza_i_htResize["CALLAZA_LPOZ_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LKBPD").Top = (int)this.callaza_i_htResize["CALLAZA_LKBPD_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LACPD").Top = (int)this.callaza_i_htResize["CALLAZA_LACPD_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LIBPD").Top = (int)this.callaza_i_htResize["CALLAZA_LIBPD_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LBP24").Top = (int)this.callaza_i_htResize["CALLAZA_LBP24_T"];
                    // Every row label shares the Left of CALLAZA_LICPD, so the rows stay in one
                    // column.
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LICPD").Left = (int)this.callaza_i_htResize["CALLAZA_LICPD_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LKS").Left = (int)this.callaza_i_htResize["CALLAZA_LICPD_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LSS").Left = (int)this.callaza_i_htResize["CALLAZA_LICPD_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LPOZ").Left = (int)this.callaza_i_htResize["CALLAZA_LICPD_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LKBPD").Left = (int)this.callaza_i_htResize["CALLAZA_LICPD_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LACPD").Left = (int)this.callaza_i_htResize["CALLAZA_LICPD_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LIBPD").Left = (int)this.callaza_i_htResize["CALLAZA_LICPD_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LBP24").Left = (int)this.callaza_i_htResize["CALLAZA_LICPD_L"];
                    // The first combo column has one combo for each row except the LBP24 row.
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CICPD").Top = (int)this.callaza_i_htResize["CALLAZA_LICPD_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CKS").Top = (int)this.callaza_i_htResize["CALLAZA_LKS_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CSS").Top = (int)this.callaza_i_htResize["CALLAZA_LSS_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CPOZ").Top = (int)this.callaza_i_htResize["CALLAZA_LPOZ_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CKBPD").Top = (int)this.callaza_i_htResize["CALLAZA_LKBPD_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CACPD").Top = (int)this.callaza_i_htResize["CALLAZA_LACPD_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CIBPD").Top = (int)this.callaza_i_htResize["CALLAZA_LIBPD_T"];
                    // The first combo column lines up under the CALLAZA_LUND header, the "24"
                    // column under CALLAZA_LUDP and the "30" column under CALLAZA_LUUZ. Each combo
                    // takes the Top of its row label.
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CICPD").Left = (int)this.callaza_i_htResize["CALLAZA_LUND_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CKS").Left = (int)this.callaza_i_htResize["CALLAZA_LUND_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CSS").Left = (int)this.callaza_i_htResize["CALLAZA_LUND_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CPOZ").Left = (int)this.callaza_i_htResize["CALLAZA_LUND_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CKBPD").Left = (int)this.callaza_i_htResize["CALLAZA_LUND_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CACPD").Left = (int)this.callaza_i_htResize["CALLAZA_LUND_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CIBPD").Left = (int)this.callaza_i_htResize["CALLAZA_LUND_L"];
                    // The 24 and 30 columns start at the LKS row and end at the LBP24 row. Both
                    // CBP24 and CBP30 take the LBP24 Top.
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CKS24").Top = (int)this.callaza_i_htResize["CALLAZA_LKS_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CSS24").Top = (int)this.callaza_i_htResize["CALLAZA_LSS_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CPOZ24").Top = (int)this.callaza_i_htResize["CALLAZA_LPOZ_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CKB24").Top = (int)this.callaza_i_htResize["CALLAZA_LKBPD_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CAC24").Top = (int)this.callaza_i_htResize["CALLAZA_LACPD_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CIB24").Top = (int)this.callaza_i_htResize["CALLAZA_LIBPD_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CBP24").Top = (int)this.callaza_i_htResize["CALLAZA_LBP24_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CKS24").Left = (int)this.callaza_i_htResize["CALLAZA_LUDP_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CSS24").Left = (int)this.callaza_i_htResize["CALLAZA_LUDP_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CPOZ24").Left = (int)this.callaza_i_htResize["CALLAZA_LUDP_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CKB24").Left = (int)this.callaza_i_htResize["CALLAZA_LUDP_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CAC24").Left = (int)this.callaza_i_htResize["CALLAZA_LUDP_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CIB24").Left = (int)this.callaza_i_htResize["CALLAZA_LUDP_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CBP24").Left = (int)this.callaza_i_htResize["CALLAZA_LUDP_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CKS30").Top = (int)this.callaza_i_htResize["CALLAZA_LKS_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CSS30").Top = (int)this.callaza_i_htResize["CALLAZA_LSS_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CPOZ30").Top = (int)this.callaza_i_htResize["CALLAZA_LPOZ_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CKB30").Top = (int)this.callaza_i_htResize["CALLAZA_LKBPD_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CAC30").Top = (int)this.callaza_i_htResize["CALLAZA_LACPD_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CIB30").Top = (int)this.callaza_i_htResize["CALLAZA_LIBPD_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CBP30").Top = (int)this.callaza_i_htResize["CALLAZA_LBP24_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CKS30").Left = (int)this.callaza_i_htResize["CALLAZA_LUUZ_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CSS30").Left = (int)this.callaza_i_htResize["CALLAZA_LUUZ_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CPOZ30").Left = (int)this.callaza_i_htResize["CALLAZA_LUUZ_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CKB30").Left = (int)this.callaza_i_htResize["CALLAZA_LUUZ_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CAC30").Left = (int)this.callaza_i_htResize["CALLAZA_LUUZ_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CIB30").Left = (int)this.callaza_i_htResize["CALLAZA_LUUZ_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CBP30").Left = (int)this.callaza_i_htResize["CALLAZA_LUUZ_L"];
                    // The AVI label and its three edits share the label's Top, and each keeps its
                    // own captured Left.
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LAVI").Top = (int)this.callaza_i_htResize["CALLAZA_LAVI_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LAVI").Left = (int)this.callaza_i_htResize["CALLAZA_LAVI_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_EAVI1").Top = (int)this.callaza_i_htResize["CALLAZA_LAVI_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_EAVI1").Left = (int)this.callaza_i_htResize["CALLAZA_EAVI1_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_EAVI2").Top = (int)this.callaza_i_htResize["CALLAZA_LAVI_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_EAVI2").Left = (int)this.callaza_i_htResize["CALLAZA_EAVI2_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_EAVI").Top = (int)this.callaza_i_htResize["CALLAZA_LAVI_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_EAVI").Left = (int)this.callaza_i_htResize["CALLAZA_EAVI_L"];
                    // The ZDS label and its edit share the label's captured Top.
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LZDS").Top = (int)this.callaza_i_htResize["CALLAZA_LZDS_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LZDS").Left = (int)this.callaza_i_htResize["CALLAZA_LZDS_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_EZDS").Top = (int)this.callaza_i_htResize["CALLAZA_LZDS_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_EZDS").Left = (int)this.callaza_i_htResize["CALLAZA_EZDS_L"];
                    // The import-folder row mirrors the output row. The label is absolute, the
                    // button keeps its captured distance from the right edge, and the edit spans
                    // between them.
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LIMPDP").Top = (int)this.callaza_i_htResize["CALLAZA_LIMPDP_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LIMPDP").Left = (int)this.callaza_i_htResize["CALLAZA_LIMPDP_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LIMPDP").Width = (int)this.callaza_i_htResize["CALLAZA_LIMPDP_W"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_BIMPDP").Top = (int)this.callaza_i_htResize["CALLAZA_BIMPDP_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_BIMPDP").Left = this.CALLAZA_p_SboForm.ClientWidth - (int)this.callaza_i_htResize["CALLAZA_BIMPDP_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_BIMPDP").Width = (int)this.callaza_i_htResize["CALLAZA_BIMPDP_W"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_EIMPDP").Top = (int)this.callaza_i_htResize["CALLAZA_EIMPDP_T"];
                    // Example: LIMPDP Left 10 and Width 120 with BIMPDP Left 480 gives EIMPDP Left
                    // 130 and Width 350.
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_EIMPDP").Left = this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LIMPDP").Left + this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LIMPDP").Width;
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_EIMPDP").Width = this.CALLAZA_p_SboForm.Items.Item("CALLAZA_BIMPDP").Left - this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LIMPDP").Left - this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LIMPDP").Width;
                    // The FPPAC label, the N item and the edit are restored to absolute captured
                    // positions.
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LFPPAC").Top = (int)this.callaza_i_htResize["CALLAZA_LFPPAC_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LFPPAC").Left = (int)this.callaza_i_htResize["CALLAZA_LFPPAC_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_NFPPAC").Top = (int)this.callaza_i_htResize["CALLAZA_NFPPAC_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_NFPPAC").Left = (int)this.callaza_i_htResize["CALLAZA_NFPPAC_L"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_EFPPAC").Top = (int)this.callaza_i_htResize["CALLAZA_EFPPAC_T"];
                    this.CALLAZA_p_SboForm.Items.Item("CALLAZA_EFPPAC").Left = (int)this.callaza_i_htResize["CALLAZA_EFPPAC_L"];
               }
                else
                {
                    // This branch runs once, at the first resize event, and records each value as
                    // it is at that moment. EOUT and EIMPDP Left and Width are not stored, because
                    // the apply branch derives them from their neighbours.
                    this.callaza_i_htResize.Add("CALLAZA_R0_H", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_R0").Height);

                    // The distance from the bottom edge is stored. Example: ClientHeight 400 and
                    // Top 370 store 30.
                    this.callaza_i_htResize.Add("CALLAZA_LOUT_T", this.CALLAZA_p_SboForm.ClientHeight - this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LOUT").Top);
                    this.callaza_i_htResize.Add("CALLAZA_LOUT_L", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LOUT").Left);
                    this.callaza_i_htResize.Add("CALLAZA_LOUT_W", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LOUT").Width);
                    this.callaza_i_htResize.Add("CALLAZA_EOUT_T", this.CALLAZA_p_SboForm.ClientHeight - this.CALLAZA_p_SboForm.Items.Item("CALLAZA_EOUT").Top);
                    this.callaza_i_htResize.Add("CALLAZA_BOUT_T", this.CALLAZA_p_SboForm.ClientHeight - this.CALLAZA_p_SboForm.Items.Item("CALLAZA_BOUT").Top);
                    // The distance from the right edge is stored. Example: ClientWidth 600 and
                    // Left 520 store 80, so a form 700 wide puts the button at 620.
                    this.callaza_i_htResize.Add("CALLAZA_BOUT_L", this.CALLAZA_p_SboForm.ClientWidth - this.CALLAZA_p_SboForm.Items.Item("CALLAZA_BOUT").Left);
                    this.callaza_i_htResize.Add("CALLAZA_BOUT_W", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_BOUT").Width);

                    this.callaza_i_htResize.Add("CALLAZA_LUND_T", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LUND").Top);
                    this.callaza_i_htResize.Add("CALLAZA_LUND_L", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LUND").Left);

                    this.callaza_i_htResize.Add("CALLAZA_LUDP_L", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LUDP").Left);
                    this.callaza_i_htResize.Add("CALLAZA_LUUZ_L", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LUUZ").Left);
                    this.callaza_i_htResize.Add("CALLAZA_LICPD_L", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LICPD").Left);
                    this.callaza_i_htResize.Add("CALLAZA_LICPD_T", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LICPD").Top);
                    this.callaza_i_htResize.Add("CALLAZA_LKS_T", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LKS").Top);
                    this.callaza_i_htResize.Add("CALLAZA_LSS_T", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LSS").Top);
                    this.callaza_i_htResize.Add("CALLAZA_LPOZ_T", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LPOZ").Top);
                    this.callaza_i_htResize.Add("CALLAZA_LKBPD_T", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LKBPD").Top);
                    this.callaza_i_htResize.Add("CALLAZA_LACPD_T", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LACPD").Top);
                    this.callaza_i_htResize.Add("CALLAZA_LIBPD_T", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LIBPD").Top);
                    this.callaza_i_htResize.Add("CALLAZA_LBP24_T", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LBP24").Top);

                    this.callaza_i_htResize.Add("CALLAZA_LAVI_T", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LAVI").Top);
                    this.callaza_i_htResize.Add("CALLAZA_LAVI_L", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LAVI").Left);
                    this.callaza_i_htResize.Add("CALLAZA_EAVI1_L", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_EAVI1").Left);
                    this.callaza_i_htResize.Add("CALLAZA_EAVI2_L", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_EAVI2").Left);
                    this.callaza_i_htResize.Add("CALLAZA_EAVI_L", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_EAVI").Left);
                    this.callaza_i_htResize.Add("CALLAZA_LZDS_T", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LZDS").Top);
                    this.callaza_i_htResize.Add("CALLAZA_LZDS_L", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LZDS").Left);
                    this.callaza_i_htResize.Add("CALLAZA_EZDS_L", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_EZDS").Left);

                    this.callaza_i_htResize.Add("CALLAZA_LIMPDP_T", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LIMPDP").Top);
                    this.callaza_i_htResize.Add("CALLAZA_LIMPDP_L", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LIMPDP").Left);
                    this.callaza_i_htResize.Add("CALLAZA_LIMPDP_W", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LIMPDP").Width);
                    this.callaza_i_htResize.Add("CALLAZA_EIMPDP_T", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_EIMPDP").Top);
                    this.callaza_i_htResize.Add("CALLAZA_BIMPDP_T", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_BIMPDP").Top);
                    this.callaza_i_htResize.Add("CALLAZA_BIMPDP_L", this.CALLAZA_p_SboForm.ClientWidth - this.CALLAZA_p_SboForm.Items.Item("CALLAZA_BIMPDP").Left);
                    this.callaza_i_htResize.Add("CALLAZA_BIMPDP_W", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_BIMPDP").Width);

                    this.callaza_i_htResize.Add("CALLAZA_LFPPAC_T", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LFPPAC").Top);
                    this.callaza_i_htResize.Add("CALLAZA_LFPPAC_L", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LFPPAC").Left);
                    this.callaza_i_htResize.Add("CALLAZA_NFPPAC_T", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_NFPPAC").Top);
                    this.callaza_i_htResize.Add("CALLAZA_NFPPAC_L", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_NFPPAC").Left);
                    this.callaza_i_htResize.Add("CALLAZA_EFPPAC_T", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_EFPPAC").Top);
                    this.callaza_i_htResize.Add("CALLAZA_EFPPAC_L", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_EFPPAC").Left);
                    // Set only after every Add has succeeded. If any lookup throws first, the
                    // catch below swallows it and the flag stays false.
                    this.callaza_i_bResize = true;
                }
            }
            catch
            {
            }

            // The base handler runs whether or not the layout code succeeded.
            base.CALLAZA_m_FORM_RESIZE_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// Writes the value picked in a choose-from-list into the user data source behind the edit.
        /// If the value differs, it marks the item changed and switches the form to update mode.
        /// </summary>
        protected override void CALLAZA_m_CHOOSE_FROM_LIST_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                // The SAP UI event object is cast to its choose-from-list interface to reach the
                // list ID and the selected rows.
                IChooseFromListEvent oCFLEvento = ((IChooseFromListEvent)(pVal));

                string sCFL_ID = oCFLEvento.ChooseFromListUID;
                // The list object is looked up but is not read further in this method.
                ChooseFromList oCFL = this.CALLAZA_p_SboForm.ChooseFromLists.Item(sCFL_ID);

                SAPbouiCOM.DataTable oDataTable = oCFLEvento.SelectedObjects;

                // Nothing is written when no selection table is delivered.
                if (oDataTable != null)
                {
                    try
                    {
                        string sUID = pVal.ItemUID;
                        string sIzv = "";
                        string sIzvTyp = "";
                        string sVal = "";

                        // Maps the edit to its user data source and to the column to take. Only
                        // row 0 of the selection is used. An edit not listed here leaves sIzv
                        // empty, so nothing is written.
                        switch (sUID)
                        {
                            case "CALLAZA_EFPPAC":

                                sIzv = "S_CALLAZA_FPPA";
                                sVal = oDataTable.GetValue("AcctCode", 0).ToString();
                            break;

                            case "CALLAZA_EFOPAC":

                                sIzv = "S_CALLAZA_FOPA";
                                sVal = oDataTable.GetValue("AcctCode", 0).ToString();
                            break;

                            case "CALLAZA_EFSO":

                                sIzv = "S_CALLAZA_FSO";
                                sVal = oDataTable.GetValue("GroupName", 0).ToString();
                            break;

                            case "CALLAZA_EFPM":

                                sIzv = "S_CALLAZA_FPM";
                                sVal = oDataTable.GetValue("PayMethCod", 0).ToString();
                            break;
                        }

                        if (sIzv != "")
                        {
                            // The old value is read before it is overwritten so the two can be
                            // compared. Picking the value already there, such as account 1000 over
                            // 1000, writes it again but neither marks the item nor changes the
                            // mode.
                            sIzvTyp = this.CALLAZA_p_SboForm.DataSources.UserDataSources.Item(sIzv).ValueEx;
                            this.CALLAZA_p_SboForm.DataSources.UserDataSources.Item(sIzv).ValueEx = sVal;
                            if (sVal != sIzvTyp)
                            {
                                this.CALLAZA_p_Items[sUID].CALLAZA_p_ValueChanged = true;
                                this.CALLAZA_m_ModeUpdate();
                            }
                        }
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

        /// <summary>
        /// Marks a combo as changed only when SAP reports ItemChanged. Errors are swallowed, and
        /// the base handler always runs.
        /// </summary>
        protected override void CALLAZA_m_COMBO_SELECT_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                if (pVal.ItemChanged == true)
                {
                    this.CALLAZA_p_Items[pVal.ItemUID].CALLAZA_p_ValueChanged = true;
                }
            }
            catch
            {
            }

            base.CALLAZA_m_COMBO_SELECT_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// After validation, marks the item changed when SAP reports ItemChanged. This mirrors the
        /// combo handler.
        /// </summary>
        protected override void CALLAZA_m_VALIDATE_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                if (pVal.ItemChanged == true)
                {
                    this.CALLAZA_p_Items[pVal.ItemUID].CALLAZA_p_ValueChanged = true;
                }
            }
            catch
            {
            }

            base.CALLAZA_m_VALIDATE_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// Before validation, marks the item and checks the password fields. Setting BubbleEvent to
        /// false keeps the value and stops validation, and the user sees the message.
        /// </summary>
        protected override void CALLAZA_m_VALIDATE_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;

            try
            {
                if (pVal.ItemChanged == true)
                {
                    this.CALLAZA_p_Items[pVal.ItemUID].CALLAZA_p_ValueChanged = true;
                }

                // Only the four password edits have rules. Any other item passes straight to the
                // base handler.
                switch (pVal.ItemUID)
                {
                    case "CALLAZA_ESQLP":

                        // After load, an empty main password is refused with message 01. The ESAPP
                        // case applies the same rule.
                        if (!this.callaza_i_bLoad && this.CALLAZA_p_Items["CALLAZA_ESQLP"].CALLAZA_p_ValueConverted == "")
                        {
                            BubbleEvent = false;
                            this.callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_VALIDATE_BeforeActionTRUE_01");
                            this.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg, 1, "", "", "");
                        }
                        break;

                    case "CALLAZA_ESAPP":

                        if (!this.callaza_i_bLoad && this.CALLAZA_p_Items["CALLAZA_ESAPP"].CALLAZA_p_ValueConverted == "")
                        {
                            BubbleEvent = false;
                            this.callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_VALIDATE_BeforeActionTRUE_01");
                            this.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg, 1, "", "", "");
                        }
                        break;

                    case "CALLAZA_ESQLP1":

                        // The confirmation must equal the main field exactly. Example: ESQLP "abc"
                        // with ESQLP1 "abd" is refused with message 02. The ESAPP1 case compares
                        // against ESAPP the same way.
                        if (!this.callaza_i_bLoad && this.CALLAZA_p_Items["CALLAZA_ESQLP1"].CALLAZA_p_ValueConverted != this.CALLAZA_p_Items["CALLAZA_ESQLP"].CALLAZA_p_ValueConverted)
                        {
                            BubbleEvent = false;
                            this.callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_VALIDATE_BeforeActionTRUE_02");
                            this.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg, 1, "", "", "");
                        }
                        break;

                    case "CALLAZA_ESAPP1":

                        if (!this.callaza_i_bLoad && this.CALLAZA_p_Items["CALLAZA_ESAPP1"].CALLAZA_p_ValueConverted != this.CALLAZA_p_Items["CALLAZA_ESAPP"].CALLAZA_p_ValueConverted)
                        {
                            BubbleEvent = false;
                            this.callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_VALIDATE_BeforeActionTRUE_02");
                            this.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg, 1, "", "", "");
                        }
                        break;

                }
            }
            catch
            {
            }

            // The base handler runs only when no check refused the value. Because it sets
            // BubbleEvent itself, calling it unconditionally would overwrite a refusal.
            if (BubbleEvent == true)
            {
                base.CALLAZA_m_VALIDATE_BeforeActionTRUE(ref pVal, out BubbleEvent);
            }
        }

        /// <summary>
        /// Saves only when the button with UID 1 is pressed in update mode. The save result becomes
        /// BubbleEvent, so a failed save stops the press. Presses in other modes and of other items
        /// pass through.
        /// </summary>
        protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;

            try
            {
                string sUID = pVal.ItemUID;

                if (sUID == "1" && pVal.FormMode == (int)BoFormMode.fm_UPDATE_MODE) // Ak bol stlaceny button OK
                {
                    // A thrown exception is swallowed, and BubbleEvent keeps its last assigned
                    // value.
                    BubbleEvent = this.CALLAZA_m_AktualizujNastavenie();
                    
                }
            }
            catch
            {
            }

            if (BubbleEvent == true)
            {
                base.CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref pVal, out BubbleEvent);
            }
        }

        /// <summary>
        /// After a press, marks the item changed and handles the tab and folder buttons.
        /// </summary>
        protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                // Items whose UID starts with CALLAZA_H are marked changed on every press. Other
                // items are marked only when SAP reports ItemChanged.
                if (pVal.ItemUID.StartsWith("CALLAZA_H") || pVal.ItemChanged == true)
                {
                    this.CALLAZA_p_Items[pVal.ItemUID].CALLAZA_p_ValueChanged = true;
                }

                // Each tab sets the pane shown. Tabs map to panes 1 to 6, and FFAKT maps to 8.
                switch (pVal.ItemUID)
                {
                    case "CALLAZA_FPLPR":
                        {
                            this.CALLAZA_p_SboForm.PaneLevel = 1;
                        }
                        break;

                    case "CALLAZA_FPOKL":
                        {
                            this.CALLAZA_p_SboForm.PaneLevel = 2;
                        }
                        break;

                    case "CALLAZA_FIMPD":
                        {
                            this.CALLAZA_p_SboForm.PaneLevel = 3;
                        }
                        break;

                    case "CALLAZA_FHOTP":
                        {
                            this.CALLAZA_p_SboForm.PaneLevel = 4;
                        }
                        break;

                    case "CALLAZA_FZAP":
                        {
                            this.CALLAZA_p_SboForm.PaneLevel = 5;
                        }
                        break;

                    case "CALLAZA_FPREC":
                        {
                            this.CALLAZA_p_SboForm.PaneLevel = 6;
                        }
                        break;

                    case "CALLAZA_FFAKT":
                        {
                            this.CALLAZA_p_SboForm.PaneLevel = 8;
                        }
                        break;

                    // The form is registered as the add-on's current form before the import-folder
                    // dialog thread starts.
                    case "CALLAZA_BIMPDP":
                        {
                            this.CALLAZA_p_AddOn.CALLAZA_p_CurrentForm = this;
                            this.CALLAZA_m_GetFolder();
                        }
                        break;

                    // Starts the output-folder dialog on its own thread. The handler returns
                    // before the user picks a folder.
                    case "CALLAZA_BOUT":

                        this.CALLAZA_m_SetFolder();
                        break;
                }
            }
            catch
            {
            }

            base.CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// Refuses to close while a folder-dialog thread has set callaza_i_bThread. This keeps the
        /// thread's later writes from targeting a closed form.
        /// </summary>
        protected override void CALLAZA_m_FORM_CLOSE_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;

            try
            {
                if (this.callaza_i_bThread == true)
                {
                    BubbleEvent = false;
                }
            }
            catch
            {
            }

            // As in the validate handler, the base is called only when closing is allowed, so it
            // cannot overwrite the refusal.
            if (BubbleEvent == true)
            {
                base.CALLAZA_m_FORM_CLOSE_BeforeActionTRUE(ref pVal, out BubbleEvent);
            }
        }

        /// <summary>
        /// When the data process reports that the record was only established, the record with the
        /// primary key is deleted from the settings table on close. Errors are ignored, and the
        /// base handler always runs.
        /// </summary>
        protected override void CALLAZA_m_FORM_CLOSE_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                if (this.CALLAZA_p_FormDataProcess.CALLAZA_p_RecordOnlyEstablished == true)
                {
                    this.CALLAZA_p_FormDataProcess.CALLAZA_m_RecordDelete(this.callaza_i_sUserTableName, this.CALLAZA_p_PrimaryKeyItem.CALLAZA_p_Value);
                }
            }
            catch
            {
            }

            base.CALLAZA_m_FORM_CLOSE_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// Reads the settings record, or creates it on first use, and then prepares each tab whose
        /// module is permitted. It shows the decrypted passwords and puts the form in OK mode. Any
        /// exception is rethrown to the load event.
        /// </summary>
        private void CALLAZA_m_LoadForm()
        {
            try
            {
                bool bVisible = false;
                string sFocusedItemUID = "";

                // All six toolbar icons are switched off, since the form works on a single record.
                base.CALLAZA_m_SwitchToolBarIcons(false, false, false, false, false, false);

                this.CALLAZA_p_FormDataSupply.CALLAZA_m_GetDataSupply(this.callaza_i_sSelectNastavenia);
                // An empty table means first use. A new record is established, its key becomes
                // the form's primary key, and the row is read back and shown as on a reopened form.
                // If this fails, only a message is shown and the form continues without a key.
                if (this.CALLAZA_p_FormDataSupply.CALLAZA_p_RecordCount == 0)
                {
                    string sValue = "";

                    CALLAZA_RecordResult recordResult = this.CALLAZA_p_FormDataProcess.CALLAZA_m_RecordEstablish(this.callaza_i_sUserTableName, out sValue, null, null);
                    if (recordResult.CALLAZA_p_IsError == false)
                    {
                        this.CALLAZA_p_PrimaryKeyItem.CALLAZA_p_ValueConverted = sValue;
                        this.CALLAZA_p_FormDataSupply.CALLAZA_m_RefreshDataSupply();
                        this.CALLAZA_p_FormDataSupply.CALLAZA_m_RefreshItemsValues(0);
                    }
                    else
                    {
                        this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(recordResult.CALLAZA_p_ErrorDescription, 1, "", "", "");
                    }
                }
                else
                {
                    this.CALLAZA_p_FormDataSupply.CALLAZA_m_RefreshItemsValues(0);
                }

                // The form is brought to the front if it is not already selected.
                if (this.CALLAZA_p_SboForm.Selected == false)
                {
                    this.CALLAZA_p_SboForm.Select();
                }

                // PLPR: fills every combo of the field grid. Each IsValid call loads values from
                // its select, and the bool chooses the C variant. CALLAZA_CPPDPM gets the
                // statement 8 values.
                if (this.CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("PLPR", CALLAZA_DEMO.CALLAZA_p_UseDemo, false) == true)
                {
                    this.CALLAZA_p_Items["CALLAZA_FPLPR"].CALLAZA_p_SboItem.Visible = true;
                    bVisible = true;
                    // The first permitted tab, checked in the order PLPR, IMPD, HOTP, ZAP, PREC
                    // and FAKTOR, becomes the one clicked at the end. Example: with only HOTP and
                    // ZAP permitted, FHOTP is clicked.
                    sFocusedItemUID = (sFocusedItemUID == "") ? "CALLAZA_FPLPR" : sFocusedItemUID;

                    this.CALLAZA_m_IsValidDocField((ComboBox)this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CICPD").Specific, false);
                    this.CALLAZA_m_IsValidDocField((ComboBox)this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CKS").Specific, false);
                    this.CALLAZA_m_IsValidDocField((ComboBox)this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CSS").Specific, false);
                    this.CALLAZA_m_IsValidDocField((ComboBox)this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CPOZ").Specific, true);
                    this.CALLAZA_m_IsValidDocField((ComboBox)this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CKBPD").Specific, true);
                    this.CALLAZA_m_IsValidDocField((ComboBox)this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CACPD").Specific, true);
                    this.CALLAZA_m_IsValidDocField((ComboBox)this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CIBPD").Specific, true);
                    this.CALLAZA_m_IsValidJDT1Field((ComboBox)this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CKS30").Specific, false);
                    this.CALLAZA_m_IsValidJDT1Field((ComboBox)this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CSS30").Specific, false);
                    this.CALLAZA_m_IsValidJDT1Field((ComboBox)this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CPOZ30").Specific, true);
                    this.CALLAZA_m_IsValidJDT1Field((ComboBox)this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CKB30").Specific, true);
                    this.CALLAZA_m_IsValidJDT1Field((ComboBox)this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CAC30").Specific, true);
                    this.CALLAZA_m_IsValidJDT1Field((ComboBox)this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CIB30").Specific, true);
                    this.CALLAZA_m_IsValidJDT1Field((ComboBox)this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CBP30").Specific, true);
                    this.CALLAZA_m_IsValidPaymentField((ComboBox)this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CKS24").Specific, false);
                    this.CALLAZA_m_IsValidPaymentField((ComboBox)this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CSS24").Specific, false);
                    this.CALLAZA_m_IsValidPaymentField((ComboBox)this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CPOZ24").Specific, true);
                    this.CALLAZA_m_IsValidPaymentField((ComboBox)this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CKB24").Specific, true);
                    this.CALLAZA_m_IsValidPaymentField((ComboBox)this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CAC24").Specific, true);
                    this.CALLAZA_m_IsValidPaymentField((ComboBox)this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CIB24").Specific, true);
                    this.CALLAZA_m_IsValidPaymentField((ComboBox)this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CBP24").Specific, true);

                    this.CALLAZA_m_SetItemValidValuesDB((SAPbouiCOM.ComboBox)this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CPPDPM").Specific, this._sSelectVV_PM, false);
                }

                if (this.CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("IMPD", CALLAZA_DEMO.CALLAZA_p_UseDemo, false) == true)
                {
                    this.CALLAZA_p_Items["CALLAZA_FIMPD"].CALLAZA_p_SboItem.Visible = true;
                    bVisible = true;
                    sFocusedItemUID = (sFocusedItemUID == "") ? "CALLAZA_FIMPD" : sFocusedItemUID;
                }

                if (this.CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("HOTP", CALLAZA_DEMO.CALLAZA_p_UseDemo, false) == true)
                {
                    this.CALLAZA_p_Items["CALLAZA_FHOTP"].CALLAZA_p_SboItem.Visible = true;
                    bVisible = true;
                    sFocusedItemUID = (sFocusedItemUID == "") ? "CALLAZA_FHOTP" : sFocusedItemUID;
                }

                if (this.CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("ZAP", CALLAZA_DEMO.CALLAZA_p_UseDemo, false) == true)
                {
                    this.CALLAZA_p_Items["CALLAZA_FZAP"].CALLAZA_p_SboItem.Visible = true;
                    bVisible = true;
                    sFocusedItemUID = (sFocusedItemUID == "") ? "CALLAZA_FZAP" : sFocusedItemUID;

                    // ZAP: both report combos list the files with the configured extension in the
                    // report directory. Each name has the directory and extension removed.
                    // Example: directory C:\R\ and extension .rpt turn C:\R\Sales.rpt into Sales.
                    // Replace removes every occurrence of either string. If GetFiles throws, the
                    // exception reaches the outer catch, which rethrows it.
                    string[] asFiles = System.IO.Directory.GetFiles(this.CALLAZA_p_AddOn.CALLAZA_p_RptDirectoryPath, "*" + this.CALLAZA_p_AddOn.CALLAZA_p_RptExtension);
                    if (asFiles.Length > 0)
                    {
                        ComboBox oCombo = this.CALLAZA_p_Items["CALLAZA_CRPTZ1"].CALLAZA_p_SboComboBox;
                        oCombo.ExpandType = BoExpandType.et_DescriptionOnly;
                        foreach (string sValidValue in asFiles)
                        {
                            string sVV = sValidValue.Replace(this.CALLAZA_p_AddOn.CALLAZA_p_RptDirectoryPath, "").Replace(this.CALLAZA_p_AddOn.CALLAZA_p_RptExtension, "");
                            oCombo.ValidValues.Add(sVV, sVV);
                        }

                        oCombo = this.CALLAZA_p_Items["CALLAZA_CRPTZ2"].CALLAZA_p_SboComboBox;
                        oCombo.ExpandType = BoExpandType.et_DescriptionOnly;
                        foreach (string sValidValue in asFiles)
                        {
                            string sVV = sValidValue.Replace(this.CALLAZA_p_AddOn.CALLAZA_p_RptDirectoryPath, "").Replace(this.CALLAZA_p_AddOn.CALLAZA_p_RptExtension, "");
                            oCombo.ValidValues.Add(sVV, sVV);
                        }
                    }
                }

                if (this.CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("PREC", CALLAZA_DEMO.CALLAZA_p_UseDemo, false) == true)
                {
                    this.CALLAZA_p_Items["CALLAZA_FPREC"].CALLAZA_p_SboItem.Visible = true;
                    bVisible = true;
                    sFocusedItemUID = (sFocusedItemUID == "") ? "CALLAZA_FPREC" : sFocusedItemUID;
                }

                if (this.CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("FAKTOR", CALLAZA_DEMO.CALLAZA_p_UseDemo, false) == true)
                {
                    this.CALLAZA_p_Items["CALLAZA_FFAKT"].CALLAZA_p_SboItem.Visible = true;
                    bVisible = true;
                    sFocusedItemUID = (sFocusedItemUID == "") ? "CALLAZA_FFAKT" : sFocusedItemUID;

                    // FAKTOR: four choose-from-lists are attached to their edits. The two account
                    // lists require Postable = Y, the group list requires GroupType = C, and the
                    // payment-method list requires a non-null PayMethCod. The choose-from-list
                    // handler reads exactly these columns.
                    this.callaza_i_sboCFL_FPPAC = base.CALLAZA_m_SetCFL_Item(this.CALLAZA_p_SboForm, "CALLAZA_EFPPAC", "CALLAZA_CFL_FPPAC", "1", "AcctCode", BoConditionOperation.co_EQUAL, "Postable", "Y");
                    this.callaza_i_sboCFL_FOPAC = base.CALLAZA_m_SetCFL_Item(this.CALLAZA_p_SboForm, "CALLAZA_EFOPAC", "CALLAZA_CFL_FOPAC", "1", "AcctCode", BoConditionOperation.co_EQUAL, "Postable", "Y");
                    this.callaza_i_sboCFL_FSO = base.CALLAZA_m_SetCFL_Item(this.CALLAZA_p_SboForm, "CALLAZA_EFSO", "CALLAZA_CFL_FSO", "10", "GroupName", BoConditionOperation.co_EQUAL, "GroupType", "C");
                    this.callaza_i_sboCFL_FPM = base.CALLAZA_m_SetCFL_Item(this.CALLAZA_p_SboForm, "CALLAZA_EFPM", "CALLAZA_CFL_FPM", "147", "PayMethCod", BoConditionOperation.co_NOT_NULL, "");
                }

                // The tab container stays hidden when no module is permitted.
                this.CALLAZA_p_SboForm.Items.Item("CALLAZA_R0").Visible = bVisible;

                if (sFocusedItemUID != "")
                {
                    // Clicking the chosen tab opens its pane.
                    this.CALLAZA_p_Items[sFocusedItemUID].CALLAZA_p_SboItem.Click();
                }

                // After the record values are in the items, the two passwords are replaced by
                // their decrypted text. ModeOk is the last call that changes the form.
                this.CALLAZA_m_DecryptPasswords();

                base.CALLAZA_m_ModeOk();

                // Reached only when nothing threw. After an exception, the flag stays true and the
                // password checks in the validate handler stay off.
                this.callaza_i_bLoad = false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Only when HOTP is permitted, each stored password is decrypted with key "A" and written
        /// to both its main and its confirmation edit. Because both edits hold the same text, the
        /// equality checks pass until the user edits one of them. The same key is used to encrypt
        /// on save.
        /// </summary>
        private void CALLAZA_m_DecryptPasswords()
        {
            if (this.CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("HOTP", CALLAZA_DEMO.CALLAZA_p_UseDemo, false) == true)
            {
                string sSW = this.CALLAZA_p_Items["CALLAZA_ESQLP"].CALLAZA_p_ValueConverted;
                sSW = this.CALLAZA_p_Bussiness.CALLAZA_p_GlobalCrypting.CALLAZA_m_DecryptDataG("A", sSW);
                this.CALLAZA_p_Items["CALLAZA_ESQLP"].CALLAZA_p_ValueConverted = sSW;
                this.CALLAZA_p_Items["CALLAZA_ESQLP1"].CALLAZA_p_ValueConverted = sSW;
                sSW = this.CALLAZA_p_Items["CALLAZA_ESAPP"].CALLAZA_p_ValueConverted;
                sSW = this.CALLAZA_p_Bussiness.CALLAZA_p_GlobalCrypting.CALLAZA_m_DecryptDataG("A", sSW);
                this.CALLAZA_p_Items["CALLAZA_ESAPP"].CALLAZA_p_ValueConverted = sSW;
                this.CALLAZA_p_Items["CALLAZA_ESAPP1"].CALLAZA_p_ValueConverted = sSW;
            }
        }

        /// <summary>
        /// Saves the settings record and returns false to keep the OK press from closing the form.
        /// Mandatory items are checked first, then the rules in CALLAZA_m_ValidateNastavenie.
        /// </summary>
        private bool CALLAZA_m_AktualizujNastavenie()
        {
            // Every path that does not reach a successful update leaves this false, which cancels
            // the OK press.
            bool bResult = false;

            try
            {
                string sMandatoryValue = "";
                if (this.CALLAZA_p_FormDataProcess.CALLAZA_m_TestMandatoryItems(out sMandatoryValue) == true)
                {
                    if (this.CALLAZA_m_ValidateNastavenie() == true)
                    {
                        if (this.CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("HOTP", CALLAZA_DEMO.CALLAZA_p_UseDemo, false) == true)
                        {
                            // The additive values are cleared first so that entries from an
                            // earlier save are not sent again. With HOTP permitted, the two
                            // passwords are added encrypted for their U_ columns.
                            this.CALLAZA_p_AdditiveValues.Clear();
                            this.CALLAZA_p_AdditiveValues.CALLAZA_m_Add("CALLAZA_SQLP", this.callaza_i_sUserTableName, "U_WELRILIO_SQLP", this.CALLAZA_p_Bussiness.CALLAZA_p_GlobalCrypting.CALLAZA_m_EncryptDataG("A", this.CALLAZA_p_Items["CALLAZA_ESQLP"].CALLAZA_p_ValueConverted));
                            this.CALLAZA_p_AdditiveValues.CALLAZA_m_Add("CALLAZA_SAPP", this.callaza_i_sUserTableName, "U_WELRILIO_SAPP", this.CALLAZA_p_Bussiness.CALLAZA_p_GlobalCrypting.CALLAZA_m_EncryptDataG("A", this.CALLAZA_p_Items["CALLAZA_ESAPP"].CALLAZA_p_ValueConverted));
                        }

                        // Writes the changed items and the additive values to the record with the
                        // form's primary key.
                        CALLAZA_RecordResult recordResult = this.CALLAZA_p_FormDataProcess.CALLAZA_m_RecordUpdate(this.callaza_i_sUserTableName, this.CALLAZA_p_PrimaryKeyItem.CALLAZA_p_ValueConverted, this.CALLAZA_p_ItemsChanged, this.CALLAZA_p_AdditiveValues);

                        bResult = !recordResult.CALLAZA_p_IsError;
                        if (bResult == false)
                        {
                            this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(recordResult.CALLAZA_p_ErrorDescription, 1, "", "", "");
                        }
                        else
                        {
                            // User reports are handled only after a successful save in which the
                            // output folder changed.
                            if (this.CALLAZA_p_Items["CALLAZA_EOUT"].CALLAZA_p_ValueChanged == true)
                            {
                                this.CALLAZA_p_AddOn.CALLAZA_m_HandleUserReports();
                            }
                        }

                        // This block runs after both failed and successful updates. The refresh
                        // reloads the stored, encrypted passwords, so they are decrypted again for
                        // display, and the add-on settings are then reloaded.
                        this.CALLAZA_p_FormDataSupply.CALLAZA_m_RefreshDataSupply();
                        this.CALLAZA_p_FormDataSupply.CALLAZA_m_RefreshItemsValues(0);
                        this.CALLAZA_m_DecryptPasswords();
                        this.CALLAZA_p_Bussiness.m_GetAddOnSettings();
                    }
                }
                else
                {
                    // The mandatory check failed, and the text it returned is shown.
                    this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(sMandatoryValue, 1, "", "", "");
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one rethrown by the validation, is shown as a message,
                // and false is returned.
                this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");
            }

            return bResult;
        }

        /// <summary>
        /// Checks the settings of each permitted module and combines the results with AND. Each
        /// failed rule shows its own message, so one save can show at most one PLPR message and one
        /// HOTP message.
        /// </summary>
        private bool CALLAZA_m_ValidateNastavenie()
        {
            bool bResult = true;

            try
            {
                if (this.CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("PLPR", CALLAZA_DEMO.CALLAZA_p_UseDemo, false) == true)
                {
                    bool bValid = true;

                    string sEAVI1 = this.CALLAZA_p_Items["CALLAZA_EAVI1"].CALLAZA_p_ValueConverted;
                    string sEAVI2 = this.CALLAZA_p_Items["CALLAZA_EAVI2"].CALLAZA_p_ValueConverted;
                    string sEAVI = this.CALLAZA_p_Items["CALLAZA_EAVI"].CALLAZA_p_ValueConverted;
                    // The range is checked only when at least one bound is filled, and an empty
                    // bound counts as 0. Example: EAVI1 "5" with EAVI2 empty gives 0 < 5 and
                    // message 07. EAVI1 empty with EAVI2 "3" passes.
                    if (sEAVI1 != "" || sEAVI2 != "")
                    {
                        int iEAVI1 = 0;
                        int iEAVI2 = 0;

                        if (sEAVI1 != "")
                        {
                            iEAVI1 = this.CALLAZA_m_ParseInt(sEAVI1);
                        }

                        if (sEAVI2 != "")
                        {
                            iEAVI2 = this.CALLAZA_m_ParseInt(sEAVI2);
                        }

                        if (sEAVI != "")
                        {
                            int iEAVI = this.CALLAZA_m_ParseInt(sEAVI);
                        }

                        if (iEAVI2 < iEAVI1)
                        {
                            bValid = false;
                            this.callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_ValidateNastavenie_07");
                            this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg, 1, "", "", "");
                        }
                    }
                    // A failure in an earlier section is kept. Otherwise this section's result is
                    // taken.
                    bResult = (bResult == false) ? false : bValid;
                }

                if (this.CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("HOTP", CALLAZA_DEMO.CALLAZA_p_UseDemo, false) == true)
                {
                    bool bValid = true;

                    // The HOTP chain stops at its first failure. The SQL user must be filled (01),
                    // then the confirmation ESQLP1 must be non-empty (03) and equal to ESQLP (05).
                    bValid = (bValid == false) ? false : this.CALLAZA_p_Items["CALLAZA_ESQLU"].CALLAZA_p_ValueConverted != "";
                    if (bValid == true)
                    {
                        string sSAP1 = this.CALLAZA_p_Items["CALLAZA_ESQLP"].CALLAZA_p_ValueConverted;
                        string sSAP2 = this.CALLAZA_p_Items["CALLAZA_ESQLP1"].CALLAZA_p_ValueConverted;
                        bValid = (sSAP2.Length > 0);
                        if (bValid == true)
                        {
                            bValid = (bValid == false) ? false : sSAP2 == sSAP1;
                            if (bValid == false)
                            {
                                this.callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_ValidateNastavenie_05");
                                this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg, 1, "", "", "");
                            }
                        }
                        else
                        {
                            this.callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_ValidateNastavenie_03");
                            this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg, 1, "", "", "");
                        }
                    }
                    else
                    {
                        this.callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_ValidateNastavenie_01");
                        this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg, 1, "", "", "");
                    }

                    // The second password group is checked only when the first passed. ESAPU must
                    // be filled (02), then ESAPP must be non-empty (04) and equal to ESAPP1 (06).
                    if (bValid == true)
                    {
                        bValid = (bValid == false) ? false : this.CALLAZA_p_Items["CALLAZA_ESAPU"].CALLAZA_p_ValueConverted != "";
                        if (bValid == true)
                        {
                            string sSAP1 = this.CALLAZA_p_Items["CALLAZA_ESAPP"].CALLAZA_p_ValueConverted;
                            string sSAP2 = this.CALLAZA_p_Items["CALLAZA_ESAPP1"].CALLAZA_p_ValueConverted;
                            bValid = (sSAP1.Length > 0);
                            if (bValid == true)
                            {
                                bValid = (bValid == false) ? false : sSAP2 == sSAP1;
                                if (bValid == false)
                                {
                                    this.callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_ValidateNastavenie_06");
                                    this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg, 1, "", "", "");
                                }
                            }
                            else
                            {
                                this.callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_ValidateNastavenie_04");
                                this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg, 1, "", "", "");
                            }
                        }
                        else
                        {
                            this.callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_ValidateNastavenie_02");
                            this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg, 1, "", "", "");
                        }
                    }

                    // After a HOTP failure, the form is updated before false is returned.
                    if (bValid == false)
                    {
                        this.CALLAZA_p_SboForm.Update();
                    }

                    bResult = (bResult == false) ? false : bValid;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return bResult;
        }

        /// <summary>
        /// The folder dialog runs on a new single-threaded-apartment thread, which COM-based
        /// dialogs require. The press handler returns at once, and the result arrives later through
        /// CALLAZA_m_ThreadGetFolder.
        /// </summary>
        private void CALLAZA_m_GetFolder()
        {
            try
            {
                Thread thdGetFolder = new Thread(new ThreadStart(this.CALLAZA_m_ThreadGetFolder));
                thdGetFolder.SetApartmentState(ApartmentState.STA);
                thdGetFolder.Start();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void CALLAZA_m_ThreadGetFolder()
        {
            try
            {
                // Raised before the dialog opens so that the before-close handler refuses to close
                // the form while it is open.
                this.callaza_i_bThread = true;

                this.callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_ThreadGetFolder_01");
                string sFolder = this.CALLAZA_p_Bussiness.CALLAZA_p_AddOn.CALLAZA_m_FolderBrowserDialog(Environment.SpecialFolder.Desktop, this.callaza_i_sErrMsg);
                // An empty result leaves the import path unchanged. Otherwise the path is written
                // and the form goes to update mode so it can be saved.
                if (sFolder != "")
                {
                    this.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(this.CALLAZA_p_SboForm, "CALLAZA_EIMPDP", sFolder);
                    base.CALLAZA_m_ModeUpdate();
                }
            }
            catch (Exception ex)
            {
                this.CALLAZA_p_SboApplication.MessageBox(this.CALLAZA_p_FormName + ".CALLAZA_m_ThreadGetFolder :: " + ex.Message, 1, this.CALLAZA_p_Bussiness.CALLAZA_p_MessageCancel, "", "");
            }
            finally
            {
                // The flag is reset in finally, so an error in the dialog does not leave the form
                // unable to close.
                this.callaza_i_bThread = false;
            }

        }

        /// <summary>
        /// Same pattern as CALLAZA_m_GetFolder, for the output folder.
        /// </summary>
        private void CALLAZA_m_SetFolder()
        {
            try
            {
                Thread thdSetFolder = new Thread(new ThreadStart(this.CALLAZA_m_ThreadSetFolder));
                thdSetFolder.SetApartmentState(ApartmentState.STA);
                thdSetFolder.Start();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void CALLAZA_m_ThreadSetFolder()
        {
            try
            {
                this.callaza_i_bThread = true;

                // The output label's caption is used as the dialog's title. Unlike the import
                // path, the returned value is written to CALLAZA_EOUT even when it is empty, and
                // the form mode is not changed here.
                string sFolder = this.CALLAZA_p_AddOn.CALLAZA_m_FolderBrowserDialog(Environment.SpecialFolder.Desktop, this.CALLAZA_p_Items["CALLAZA_LOUT"].CALLAZA_p_SboStaticText.Caption);
                this.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(this.CALLAZA_p_SboForm, "CALLAZA_EOUT", sFolder);
            }
            catch (Exception ex)
            {
                this.CALLAZA_p_SboApplication.MessageBox(this.CALLAZA_p_FormName + ".CALLAZA_m_ThreadSetFolder :: " + ex.Message, 1, this.CALLAZA_p_Bussiness.CALLAZA_p_MessageCancel, "", "");
            }
            finally
            {
                this.callaza_i_bThread = false;
            }
        }

        /// <summary>
        /// Loads the combo's valid values from the document-field select, or from its C variant
        /// when a_bChar is true. Exceptions are rethrown to CALLAZA_m_LoadForm.
        /// </summary>
        private bool CALLAZA_m_IsValidDocField(ComboBox callaza_a_sboComboBox, bool a_bChar)
        {
            bool bResult = false;

            try
            {
                base.CALLAZA_m_SetItemValidValuesDB(callaza_a_sboComboBox, a_bChar ? this.callaza_i_sSelectDocFieldNameC : this.callaza_i_sSelectDocFieldName, true);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return bResult;
        }

        /// <summary>
        /// Same as CALLAZA_m_IsValidDocField, using the JDT1-field selects. It fills the 30 column.
        /// </summary>
        private bool CALLAZA_m_IsValidJDT1Field(ComboBox callaza_a_sboComboBox, bool a_bChar)
        {
            bool bResult = false;

            try
            {
                base.CALLAZA_m_SetItemValidValuesDB(callaza_a_sboComboBox, a_bChar ? this.callaza_i_sSelectJDT1FieldNameC : this.callaza_i_sSelectJDT1FieldName, true);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return bResult;
        }

        /// <summary>
        /// Same pattern, using the payment-field selects. It fills the 24 column.
        /// </summary>
        private bool CALLAZA_m_IsValidPaymentField(ComboBox callaza_a_sboComboBox, bool a_bChar)
        {
            bool bResult = false;

            try
            {
                base.CALLAZA_m_SetItemValidValuesDB(callaza_a_sboComboBox, a_bChar ? this.callaza_i_sSelectPaymentFieldNameC : this.callaza_i_sSelectPaymentFieldName, true);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return bResult;
        }
    }
}

/*
 * Shows a matrix of rows selected by a series number and opens the record behind a row when its
 * link arrow is pressed. The constructor keeps the parent form, if it is one of two known form
 * types, and reads the SQL template once. On form load the series is taken from that parent, put
 * into the template, and the query result fills CALLAZA_MPLN1. Two link-press handlers read the
 * first two characters of column Col6 as a type code. The first handler points the Col2 link at a
 * GL account or a business partner. The second opens the document named by that code.
 */
using CALLAZA.Base.Form;
using SAPbouiCOM;

namespace CALLAZA.BANKA
{
    public class CALLAZA_FDPPLN : CALLAZA_Form
    {
        private CALLAZA_AddOn callaza_i_clsAddOn;
        /// <summary>
        /// Set only in the YY link case, and rebuilt on each such press, so it always holds the
        /// list from the latest press.
        /// </summary>
        private SAPbouiCOM.ChooseFromList _sboCFL_BPPL;

        /// <summary>
        /// At most one of these two parent references is non-null, depending on the parent's
        /// runtime type.
        /// </summary>
        private CALLAZA_FZPPLN callaza_i_clsFZPPLN;
        private CALLAZA_FZPP callaza_i_clsFZPP;

        private string callaza_i_sErrMsg = string.Empty;
        private string callaza_i_sSer = "";
        /// <summary>
        /// SQL template containing the token callaza_parameter. It is filled in the constructor and
        /// used on every call to CALLAZA_m_LoadForm.
        /// </summary>
        private string callaza_i_sSelectMatrix = "";

        public CALLAZA_FDPPLN(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, object callaza_a_ParentObject) : base(callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject)
        {
            callaza_i_clsAddOn = callaza_a_clsAddOn;

            if (callaza_a_ParentObject != null)
            {
                // Only these two parent types are stored. Any other parent leaves both fields
                // null, and CALLAZA_m_LoadForm depends on one of them being set.
                switch (CALLAZA_p_ParentObject.GetType().FullName)
                {
                    case "CALLAZA.BANKA.CALLAZA_FZPPLN":
                        callaza_i_clsFZPPLN = (CALLAZA_FZPPLN)CALLAZA_p_ParentObject;
                        break;
                    case "CALLAZA.BANKA.CALLAZA_FZPP":
                        callaza_i_clsFZPP = (CALLAZA_FZPP)CALLAZA_p_ParentObject;
                        break;
                }
            }

            // The template is read once here with index 1 from the file in
            // CALLAZA_p_SqlSourceFileName, so later loads do not read the file again.
            callaza_i_sSelectMatrix = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 1);
        }

        public CALLAZA_AddOn CALLAZA_p_AddOn { get { return callaza_i_clsAddOn; } }
        /// <summary>
        /// Hides the base member with new and always returns the business object of the add-on
        /// passed to the constructor.
        /// </summary>
        public new CALLAZA_Bussiness CALLAZA_p_Bussiness { get { return CALLAZA_p_AddOn.CALLAZA_p_Bussiness; } }
        public string CALLAZA_p_Ser { get { return callaza_i_sSer; } }

        protected override void CALLAZA_m_FormLoadEvent()
        {
            // The matrix is filled before the base load logic runs, so that logic sees the
            // populated matrix.
            CALLAZA_m_LoadForm();
            base.CALLAZA_m_FormLoadEvent();
        }
        protected override void CALLAZA_m_MATRIX_LINK_PRESSED_BeforeActionTRUE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                string sItemUID = pVal.ItemUID;
                // Acts only on data rows (Row > 0) in the Col2 column of CALLAZA_MPLN1. Other link
                // presses go straight to the base handler.
                if (sItemUID == "CALLAZA_MPLN1" && pVal.Row > 0 && pVal.ColUID == "Col2")
                {
                    // The code is the first two characters of Col6. An empty cell leaves the
                    // prefix empty, and the else branch then links to a business partner.
                    string sDocTypePrefix = CALLAZA_p_Matrixes[pVal.ItemUID].CALLAZA_m_GetCellValue("Col6", pVal.Row);
                    if (!string.IsNullOrEmpty(sDocTypePrefix))
                    {
                        sDocTypePrefix = sDocTypePrefix.Substring(0, 2);
                    }
                    // The Col2 link button belongs to the whole column, so the object type set
                    // here applies to this press. For example, Col6 "JX..." opens a GL account and
                    // Col6 "FA..." opens a business partner.
                    SAPbouiCOM.LinkedButton oLink = (SAPbouiCOM.LinkedButton)CALLAZA_p_Matrixes["CALLAZA_MPLN1"].CALLAZA_p_SboMatrix.Columns.Item("Col2").ExtendedObject;
                    if (sDocTypePrefix == "JX")
                    {
                        oLink.LinkedObject = BoLinkedObject.lf_GLAccounts;
                    }
                    else
                    {
                        oLink.LinkedObject = BoLinkedObject.lf_BusinessPartner;
                    }
                }
            }
            catch { }
            // The base handler runs even when the block above throws, because the empty catch
            // absorbs the exception. The base call also sets BubbleEvent.
            base.CALLAZA_m_MATRIX_LINK_PRESSED_BeforeActionTRUE(ref pVal, out BubbleEvent);
        }
        protected override void CALLAZA_m_MATRIX_LINK_PRESSED_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                string sItemUID = pVal.ItemUID;

                // Only link presses on Col6 data rows are routed. Each case below uses Col6 to
                // pick the target and Col6_1 to give the record key.
                if (sItemUID == "CALLAZA_MPLN1" && pVal.Row > 0 && pVal.ColUID == "Col6")
                {
                    string strValue = CALLAZA_p_Matrixes[pVal.ItemUID].CALLAZA_m_GetCellValue("Col6", pVal.Row);
                    // For example, Col6 "PC..." with Col6_1 "123" puts "123" into CALLAZA_EDEB and
                    // opens a purchase credit memo with code "19". A code with no matching case
                    // does nothing here.
                    string strDocType = strValue.Substring(0, 2);
                    string strValueAct = CALLAZA_p_Matrixes[pVal.ItemUID].CALLAZA_m_GetCellValue("Col6_1", pVal.Row);
                    BoLinkedObject sboInvoiceType;
                    switch (strDocType)
                    {
                        case "FA":
                            {
                                sboInvoiceType = BoLinkedObject.lf_PurchaseInvoice;
                                // Most cases follow the same sequence. The key goes into the
                                // hidden edit CALLAZA_EDEB, the CALLAZA_NDEB link button is
                                // pointed at the object type with its numeric code, and then that
                                // button is clicked. The value is written before the click so the
                                // click opens the right record.
                                CALLAZA_p_Items["CALLAZA_EDEB"].CALLAZA_p_ValueConverted = strValueAct;
                                CALLAZA_p_Bussiness.CALLAZA_m_LinkToBObject(CALLAZA_p_SboForm, "CALLAZA_NDEB", sboInvoiceType, "18");
                                CALLAZA_p_Items["CALLAZA_NDEB"].CALLAZA_p_SboItem.Click(SAPbouiCOM.BoCellClickType.ct_Regular);
                                break;
                            }
                            
                        case "ZP":
                            {
                                // Unlike the other cases, ZP passes the whole Col6 text, prefix
                                // included, to the business method and does not use Col6_1.
                                CALLAZA_p_Bussiness.CALLAZA_m_LinkToDocumentsSpec(strValue);
                                break;
                            }
                        case "PC":
                            {
                                sboInvoiceType = BoLinkedObject.lf_PurchaseInvoiceCreditMemo;
                                CALLAZA_p_Items["CALLAZA_EDEB"].CALLAZA_p_ValueConverted = strValueAct;
                                CALLAZA_p_Bussiness.CALLAZA_m_LinkToBObject(CALLAZA_p_SboForm, "CALLAZA_NDEB", sboInvoiceType, "19");
                                CALLAZA_p_Items["CALLAZA_NDEB"].CALLAZA_p_SboItem.Click(SAPbouiCOM.BoCellClickType.ct_Regular);
                                break;
                            }
                        case "CU":
                            {
                                sboInvoiceType = BoLinkedObject.lf_CorrectionInvoice;
                                CALLAZA_p_Items["CALLAZA_EDEB"].CALLAZA_p_ValueConverted = strValueAct;
                                CALLAZA_p_Bussiness.CALLAZA_m_LinkToBObject(CALLAZA_p_SboForm, "CALLAZA_NDEB", sboInvoiceType, "163");
                                CALLAZA_p_Items["CALLAZA_NDEB"].CALLAZA_p_SboItem.Click(SAPbouiCOM.BoCellClickType.ct_Regular);
                                break;
                            }
                        // PF and PZ share one branch and both open the record as a draft with code
                        // "112".
                        case "PF":
                        case "PZ":
                            {
                                sboInvoiceType = BoLinkedObject.lf_Drafts;
                                CALLAZA_p_Items["CALLAZA_EDEB"].CALLAZA_p_ValueConverted = strValueAct;
                                CALLAZA_p_Bussiness.CALLAZA_m_LinkToBObject(CALLAZA_p_SboForm, "CALLAZA_NDEB", sboInvoiceType, "112");
                                CALLAZA_p_Items["CALLAZA_NDEB"].CALLAZA_p_SboItem.Click(SAPbouiCOM.BoCellClickType.ct_Regular);
                                break;
                            }
                        // JE and JX both open a journal posting with code "30". In the Col2
                        // handler, only JX switches the link to GL accounts.
                        case "JE":
                        case "JX":
                            {
                                sboInvoiceType = BoLinkedObject.lf_JournalPosting;
                                CALLAZA_p_Items["CALLAZA_EDEB"].CALLAZA_p_ValueConverted = strValueAct;
                                CALLAZA_p_Bussiness.CALLAZA_m_LinkToBObject(CALLAZA_p_SboForm, "CALLAZA_NDEB", sboInvoiceType, "30");
                                CALLAZA_p_Items["CALLAZA_NDEB"].CALLAZA_p_SboItem.Click(SAPbouiCOM.BoCellClickType.ct_Regular);
                                break;
                            }
                        case "OF":
                            {
                                sboInvoiceType = BoLinkedObject.lf_Invoice;
                                CALLAZA_p_Items["CALLAZA_EDEB"].CALLAZA_p_ValueConverted = strValueAct;
                                CALLAZA_p_Bussiness.CALLAZA_m_LinkToBObject(CALLAZA_p_SboForm, "CALLAZA_NDEB", sboInvoiceType, "13");
                                CALLAZA_p_Items["CALLAZA_NDEB"].CALLAZA_p_SboItem.Click(SAPbouiCOM.BoCellClickType.ct_Regular);
                                break;
                            }
                        case "CS":
                            {
                                // CS uses the same linked-object value as CU but a different
                                // numeric code, "165" instead of "163", so the code is what tells
                                // the two apart.
                                sboInvoiceType = BoLinkedObject.lf_CorrectionInvoice;
                                CALLAZA_p_Items["CALLAZA_EDEB"].CALLAZA_p_ValueConverted = strValueAct;
                                CALLAZA_p_Bussiness.CALLAZA_m_LinkToBObject(CALLAZA_p_SboForm, "CALLAZA_NDEB", sboInvoiceType, "165");
                                CALLAZA_p_Items["CALLAZA_NDEB"].CALLAZA_p_SboItem.Click(SAPbouiCOM.BoCellClickType.ct_Regular);
                                break;
                            }
                        case "OD":
                            {
                                sboInvoiceType = BoLinkedObject.lf_InvoiceCreditMemo;
                                CALLAZA_p_Items["CALLAZA_EDEB"].CALLAZA_p_ValueConverted = strValueAct;
                                CALLAZA_p_Bussiness.CALLAZA_m_LinkToBObject(CALLAZA_p_SboForm, "CALLAZA_NDEB", sboInvoiceType, "14");
                                CALLAZA_p_Items["CALLAZA_NDEB"].CALLAZA_p_SboItem.Click(SAPbouiCOM.BoCellClickType.ct_Regular);
                                break;
                            }
                        case "DP":
                            {
                                sboInvoiceType = BoLinkedObject.lf_Receipt;
                                CALLAZA_p_Items["CALLAZA_EDEB"].CALLAZA_p_ValueConverted = strValueAct;
                                CALLAZA_p_Bussiness.CALLAZA_m_LinkToBObject(CALLAZA_p_SboForm, "CALLAZA_NDEB", sboInvoiceType, "24");
                                CALLAZA_p_Items["CALLAZA_NDEB"].CALLAZA_p_SboItem.Click(SAPbouiCOM.BoCellClickType.ct_Regular);
                                break;
                            }
                        case "YY":
                            {
                                // The text from index 3 onward is the lookup key, so the
                                // two-letter prefix and one separator character are skipped. For
                                // example, "YY-ABC" gives "ABC".
                                string strValueCfl = strValue.Substring(3);
                                // This form is registered as the caller before the list is rebuilt
                                // and opened.
                                CALLAZA_p_CallerForm = this;
                                // Rebuilds the CFL on CALLAZA_ECFL against WELRILIO_BPPL, with the
                                // single condition Code equal to the key taken above.
                                _sboCFL_BPPL = CALLAZA_p_Bussiness.CALLAZA_m_ReSetCFL_Item(CALLAZA_p_SboForm, "CALLAZA_ECFL", "CALLAZA_CFL_BPPL", "WELRILIO_BPPL", "Code",
                                SAPbouiCOM.BoConditionOperation.co_EQUAL, strValueCfl);
                                // Focusing CALLAZA_ECFL and sending TAB makes the UI validate the
                                // field and open the CFL, which is now filtered to Code equal to
                                // the value.
                                CALLAZA_p_SboForm.ActiveItem = "CALLAZA_ECFL";
                                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.SendKeys("{TAB}");
                                break;
                            }
                    }
                }
            }
            catch { }
            // As in the other handler, the base call runs whether or not the routing above threw.
            base.CALLAZA_m_MATRIX_LINK_PRESSED_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }
        private void CALLAZA_m_LoadForm()
        {
            try
            {
                // All six toolbar switches are off, so this form shows none of the toolbar actions
                // those flags control.
                CALLAZA_m_SwitchToolBarIcons(false, false, false, false, false, false);

                string sSerie = "";

                // The series comes from whichever parent type the constructor recognised. If the
                // parent was null or of another type, callaza_i_clsFZPPLN is null here and this
                // line throws a NullReferenceException.
                if (callaza_i_clsFZPP != null)
                {
                    // A parent of type CALLAZA_FZPP supplies its CALLAZA_p_Series. Otherwise
                    // CALLAZA_FZPPLN supplies its CALLAZA_p_Ser.
                    sSerie=callaza_i_clsFZPP.CALLAZA_p_Series;
                }
                else
                {
                    sSerie = callaza_i_clsFZPPLN.CALLAZA_p_Ser;
                }

                // The series is pasted directly into the SQL text in place of the
                // "callaza_parameter" token. Every occurrence of the token is replaced.
                string sSelect = callaza_i_sSelectMatrix.Replace("callaza_parameter", sSerie);
                // Runs the filled-in query and loads its rows into CALLAZA_MPLN1.
                CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixFromDataSupply(CALLAZA_p_SboForm, "CALLAZA_MPLN1", sSelect);

                // Resizing runs after the data is loaded so that column widths fit the new
                // content.
                CALLAZA_p_Matrixes["CALLAZA_MPLN1"].CALLAZA_p_SboMatrix.AutoResizeColumns();

            }
            catch (System.Exception ex)
            {
                // Any failure in loading is passed on to the caller, so the form load event does
                // not reach the base handler.
                throw ex;
            }
        }
    }
}

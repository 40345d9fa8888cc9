/*
 * Drives an SAP Business One form for a UDO document. The document's header row holds a business
 * partner, two text fields and a U_NumOsdh value that links it by ReconNum to a row in the OITR
 * data source. On load, the form does one of three things: it prefills a new document from a
 * parent CALLAZA_SAPFORM, reopens a document whose number is found by a SQL template filled with
 * the user signature, or opens a blank add form. Pressing OK runs the series, mandatory-item and
 * item checks; after a successful add, both data sources are requeried and CALLAZA_m_FindReset(2)
 * shows the status and sets OK mode. The flags callaza_i_bDataAddStart and callaza_i_bDataAdded
 * are raised by the validate and choose-from-list handlers, and the navigation menus check them to
 * ask before leaving unsaved changes. The print buttons store report settings in fields that a
 * separate STA thread reads.
 */
using System;
using System.Collections;
using System.Data;
using SAPbouiCOM;
using CALLAZA.Base;
using CALLAZA.Base.AddOn;
using CALLAZA.Base.Form;
using TorneVoCOM;
using ChooseFromList = SAPbouiCOM.ChooseFromList;

namespace CALLAZA.BANKA
{
    public class CALLAZA_FDZAP : CALLAZA_Form
    {
        #region Variable declarations

        /// <summary>
        /// Form name used as the key when localized messages are fetched through CALLAZA_Lang,
        /// together with the add-on code and a message identifier.
        /// </summary>
        private string callaza_i_sFormName = "CALLAZA_FDZAP";
        private CALLAZA_AddOn callaza_i_clsAddOn;
        /// <summary>
        /// UDO code passed both to the default-series lookup and to GetNextSerialNumber, so both
        /// calls resolve the same object type.
        /// </summary>
        private const string callaza_i_sUDO = "WELRILIO_BZAPOCTY";
        /// <summary>
        /// Scratch holder for the last message text. Several methods overwrite it, and the add-menu
        /// handler also passes it as an out argument to CALLAZA_m_ManageSeries.
        /// </summary>
        private string callaza_i_sErrMsg = string.Empty;
        /// <summary>
        /// False until the first resize event has recorded the original layout into
        /// callaza_i_htResize. After that, each resize recomputes positions from those stored
        /// values.
        /// </summary>
        private bool callaza_i_bResize;
        private Hashtable callaza_i_htResize = new Hashtable();
        private const string CRLF = "\r\n";
        /// <summary>
        /// Recorded in the OK-press before-action handler from whether the form was in update mode.
        /// The after-action handler reads it to tell a finished update apart from a plain OK press,
        /// because by then the form mode is already OK.
        /// </summary>
        private bool callaza_i_bUpdated;
        /// <summary>
        /// Find-state flags. CALLAZA_m_AddFormInit and cases 2 and 3 of CALLAZA_m_FindReset reset
        /// them to false; only case 0 sets callaza_i_bFindActivated to true.
        /// </summary>
        private bool callaza_i_bFindActivated;
        private bool callaza_i_bFindSelected;
        private bool callaza_i_bFindCanceled;
        private bool callaza_i_bEndCFL;
        /// <summary>
        /// UID of the form that opened this one, taken from the parent's FormSAPUID parameter. On
        /// close, that form is made visible again and the UID is cleared so this happens only once.
        /// </summary>
        private string callaza_i_sFormSAPUID = "";
        /// <summary>
        /// Value passed in by the parent form. CALLAZA_m_AddFormInit(true) uses it to prefill the
        /// partner, OITR link and status.
        /// </summary>
        private string callaza_i_sNumOsdh = "";
        /// <summary>
        /// DocNum captured right after a successful add. The OK after-action handler uses it to
        /// requery the new document and then clears it. CALLAZA_m_LoadForm also uses it for the
        /// document to reopen.
        /// </summary>
        private string callaza_i_sDocNum = "";
        /// <summary>
        /// Localized status texts loaded once in CALLAZA_m_LoadForm. CALLAZA_ESTAT shows the cancel
        /// text when the OITR row's Canceled value is "Y" and the open text otherwise.
        /// </summary>
        private string callaza_i_sDocOpen = "";
        private string callaza_i_sDocCancel = "";
        /// <summary>
        /// Change-tracking pair. When callaza_i_bDataAddStart is true, changes are being watched.
        /// callaza_i_bDataAdded becomes true at the first detected change and stays true until a
        /// reset; while it is true, the record menus ask for confirmation.
        /// </summary>
        private bool callaza_i_bDataAddStart;
        private bool callaza_i_bDataAdded;
        private bool callaza_i_bPrintForm;
        private bool callaza_i_bPrintPreview;
        /// <summary>
        /// Report settings prepared on the UI thread before the print thread starts.
        /// CALLAZA_m_ThreadTlac reads them when it runs.
        /// </summary>
        private string callaza_i_sRptName = "";
        private string callaza_i_sRptLocation = "";
        private Hashtable callaza_i_htRptParams = new Hashtable();

        /// <summary>
        /// Choose-from-list objects created in CALLAZA_m_LoadForm for the partner code, partner
        /// name and two text fields.
        /// </summary>
        private ChooseFromList callaza_i_sboCFL_OCRD1;
        private ChooseFromList callaza_i_sboCFL_OCRD2;
        private ChooseFromList callaza_i_sboCFL_OPDT1;
        private ChooseFromList callaza_i_sboCFL_OPDT2;
        /// <summary>
        /// Header data source of the UDO table. Every read and write in this class uses row 0, the
        /// current document.
        /// </summary>
        private DBDataSource callaza_i_sboDBDataSourceZAP;
        /// <summary>
        /// OITR data source, always queried with a single ReconNum-equals condition whose value
        /// comes from U_NumOsdh or from the number being validated.
        /// </summary>
        private DBDataSource callaza_i_sboDBDataSourceOITR;
		/// <summary>
		/// Set only when the parent object's full type name is CALLAZA.BANKA.CALLAZA_SAPFORM. When
		/// it is non-null, CALLAZA_m_LoadForm opens a prefilled add form instead of looking up a
		/// document to reopen.
		/// </summary>
		private CALLAZA_SAPFORM callaza_i_clsSPAFORM;

        //SQL statements
        private string callaza_i_sSelectExistOCRD = "";
        /// <summary>
        /// SQL templates loaded in the constructor. Before running, each has the token
        /// callaza_parameter1 replaced with a value whose single quotes are doubled, or with the
        /// user signature.
        /// </summary>
        private string callaza_i_sSelectExistOITR = "";
        private string callaza_i_sSelectExistBZAPOCTY = "";
        private string callaza_i_sSelectFirstITR1_BP = "";
        private string callaza_i_sSelectLastDoc = "";
        private string callaza_i_sSelectAddedDoc = "";

        #endregion

        #region Constructor, destructor, getters and setters

        /// <summary>
        /// Keeps the add-on reference and, when the parent is a CALLAZA_SAPFORM, reads the calling
        /// form's UID and number from its CALLAZA_p_FormParamsZAP table. Both keys must be present:
        /// a missing key yields null from the Hashtable, and the following ToString call throws.
        /// </summary>
        public CALLAZA_FDZAP(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, Object callaza_a_ParentObject)
            : base((CALLAZA_AddOn)callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject)
        {
            callaza_i_clsAddOn = callaza_a_clsAddOn;

            if (callaza_a_ParentObject != null)
            {
                string callaza_l_sParentName = CALLAZA_p_ParentObject.GetType().FullName;

                // The match is on the exact full type name, so an object of any other type,
                // including a subclass, is ignored here.
                if (callaza_l_sParentName == "CALLAZA.BANKA.CALLAZA_SAPFORM")
                {
                    callaza_i_clsSPAFORM = (CALLAZA_SAPFORM)CALLAZA_p_ParentObject;
                    callaza_i_sFormSAPUID = callaza_i_clsSPAFORM.CALLAZA_p_FormParamsZAP["FormSAPUID"].ToString();
                    callaza_i_sNumOsdh = callaza_i_clsSPAFORM.CALLAZA_p_FormParamsZAP["NumOsdh"].ToString();
                }
            }

            //SQL statements
            callaza_i_sSelectExistOCRD = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 2);
            // The templates are read by position, indices 2 to 7, from the XML file named by
            // CALLAZA_p_SqlSourceFileName; the order of these assignments must follow that file.
            callaza_i_sSelectExistOITR = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 3);
            callaza_i_sSelectExistBZAPOCTY = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 4);
            callaza_i_sSelectFirstITR1_BP = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 5);
            callaza_i_sSelectLastDoc = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 6);
            callaza_i_sSelectAddedDoc = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 7);
        }

        public CALLAZA_AddOn CALLAZA_p_AddOn
        {
            get { return callaza_i_clsAddOn; }
        }

        /// <summary>
        /// Reaches the business helper through the add-on, so it needs callaza_i_clsAddOn, which
        /// the constructor sets first.
        /// </summary>
        public CALLAZA_Bussiness CALLAZA_p_Bussiness
        {
            get { return CALLAZA_p_AddOn.CALLAZA_p_Bussiness; }
        }

        public bool CALLAZA_p_FindActivated
        {
            get { return callaza_i_bFindActivated; }
            set { callaza_i_bFindActivated = value; }
        }

        public bool CALLAZA_p_FindSelected
        {
            set { callaza_i_bFindSelected = value; }
        }

        public bool CALLAZA_p_FindCanceled
        {
            set { callaza_i_bFindCanceled = value; }
        }

        public bool CALLAZA_p_EndCFL
        {
            set { callaza_i_bEndCFL = value; }
        }

        public bool CALLAZA_p_PrintForm
        {
            get { return callaza_i_bPrintForm; }
            set { callaza_i_bPrintForm = value; }
        }

        public bool CALLAZA_p_PrintPreview
        {
            get { return callaza_i_bPrintPreview; }
        }

        #endregion

        #region CALLAZA Form events

        /// <summary>
        /// Sets up data sources, choose-from-lists and the initial document before the base load
        /// handler runs.
        /// </summary>
        protected override void CALLAZA_m_FormLoadEvent()
        {
            CALLAZA_m_LoadForm();
            base.CALLAZA_m_FormLoadEvent();
        }

        /// <summary>
        /// Lays the form out again on each resize. The first call only records the designer
        /// positions, and later calls place the items from those values and the current client
        /// size.
        /// </summary>
        protected override void CALLAZA_m_FORM_RESIZE_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                if (callaza_i_bResize)
                {
                    // Top positions of the partner name and address fields stay fixed; only their
                    // widths follow the client width.
                    CALLAZA_p_SboForm.Items.Item("CALLAZA_ECN").Top = (int)callaza_i_htResize["CALLAZA_ECN_T"];
                    // Width fills the client area after the label. For example, with ClientWidth
                    // 600 and label width 120, the field becomes 600 - 120 - 10 = 470.
                    CALLAZA_p_SboForm.Items.Item("CALLAZA_ECN").Width = CALLAZA_p_SboForm.ClientWidth - CALLAZA_p_SboForm.Items.Item("CALLAZA_LCN").Width - 10;

                    CALLAZA_p_SboForm.Items.Item("CALLAZA_TADR").Top = (int)callaza_i_htResize["CALLAZA_TADR_T"];
                    CALLAZA_p_SboForm.Items.Item("CALLAZA_TADR").Width = CALLAZA_p_SboForm.ClientWidth - CALLAZA_p_SboForm.Items.Item("CALLAZA_LADR").Width - 10;

                    CALLAZA_p_SboForm.Items.Item("CALLAZA_LHRDT").Top = (int)callaza_i_htResize["CALLAZA_LHRDT_T"];
                    CALLAZA_p_SboForm.Items.Item("CALLAZA_LHRDT").Left = (int)callaza_i_htResize["CALLAZA_LHRDT_L"];

                    CALLAZA_p_SboForm.Items.Item("CALLAZA_THRDT").Top = CALLAZA_p_SboForm.Items.Item("CALLAZA_LHRDT").Top + CALLAZA_p_SboForm.Items.Item("CALLAZA_LHRDT").Height + 1;
                    // The two text areas share the height left below the first label, keeping the
                    // recorded bottom margin. For example, with ClientHeight 400, margin 20, THRDT
                    // top 100 and LDSRC height 14: (400 - 20 - 100 - 14 - 2) / 2 = 132. LDSRC then
                    // sits at 233, TDSRC at 248, and TDSRC ends at 380, leaving the 20-pixel
                    // margin.
                    CALLAZA_p_SboForm.Items.Item("CALLAZA_THRDT").Height = (CALLAZA_p_SboForm.ClientHeight - (int)callaza_i_htResize["CALLAZA_TDSRC_B"] - CALLAZA_p_SboForm.Items.Item("CALLAZA_THRDT").Top - CALLAZA_p_SboForm.Items.Item("CALLAZA_LDSRC").Height - 2) / 2;
                    CALLAZA_p_SboForm.Items.Item("CALLAZA_THRDT").Width = CALLAZA_p_SboForm.ClientWidth - 10;

                    CALLAZA_p_SboForm.Items.Item("CALLAZA_EHRDT").Top = CALLAZA_p_SboForm.Items.Item("CALLAZA_LHRDT").Top;
                    // Places the choose-from-list button 25 pixels left of the text area's right
                    // edge, so it moves with the width.
                    CALLAZA_p_SboForm.Items.Item("CALLAZA_EHRDT").Left = CALLAZA_p_SboForm.Items.Item("CALLAZA_THRDT").Left + CALLAZA_p_SboForm.Items.Item("CALLAZA_THRDT").Width - 25;

                    CALLAZA_p_SboForm.Items.Item("CALLAZA_LDSRC").Top = CALLAZA_p_SboForm.Items.Item("CALLAZA_THRDT").Top + CALLAZA_p_SboForm.Items.Item("CALLAZA_THRDT").Height + 1;
                    CALLAZA_p_SboForm.Items.Item("CALLAZA_LDSRC").Left = (int)callaza_i_htResize["CALLAZA_LHRDT_L"];

                    CALLAZA_p_SboForm.Items.Item("CALLAZA_TDSRC").Top = CALLAZA_p_SboForm.Items.Item("CALLAZA_LDSRC").Top + CALLAZA_p_SboForm.Items.Item("CALLAZA_LDSRC").Height + 1;
                    CALLAZA_p_SboForm.Items.Item("CALLAZA_TDSRC").Height = CALLAZA_p_SboForm.Items.Item("CALLAZA_THRDT").Height;
                    CALLAZA_p_SboForm.Items.Item("CALLAZA_TDSRC").Width = CALLAZA_p_SboForm.ClientWidth - 10;

                    CALLAZA_p_SboForm.Items.Item("CALLAZA_EDSRC").Top = CALLAZA_p_SboForm.Items.Item("CALLAZA_LDSRC").Top;
                    CALLAZA_p_SboForm.Items.Item("CALLAZA_EDSRC").Left = CALLAZA_p_SboForm.Items.Item("CALLAZA_TDSRC").Left + CALLAZA_p_SboForm.Items.Item("CALLAZA_TDSRC").Width - 25;
                }
                else
                {
                    // The flag is set only after all five entries are added, so the recording
                    // branch runs until it completes once.
                    callaza_i_htResize.Add("CALLAZA_ECN_T", CALLAZA_p_SboForm.Items.Item("CALLAZA_ECN").Top);
                    callaza_i_htResize.Add("CALLAZA_TADR_T", CALLAZA_p_SboForm.Items.Item("CALLAZA_TADR").Top);
                    callaza_i_htResize.Add("CALLAZA_LHRDT_T", CALLAZA_p_SboForm.Items.Item("CALLAZA_LHRDT").Top);
                    callaza_i_htResize.Add("CALLAZA_LHRDT_L", CALLAZA_p_SboForm.Items.Item("CALLAZA_LHRDT").Left);
                    // Stores the gap between the bottom of TDSRC and the client bottom, which the
                    // layout branch keeps constant.
                    callaza_i_htResize.Add("CALLAZA_TDSRC_B", CALLAZA_p_SboForm.ClientHeight - CALLAZA_p_SboForm.Items.Item("CALLAZA_TDSRC").Top - CALLAZA_p_SboForm.Items.Item("CALLAZA_TDSRC").Height);
                    callaza_i_bResize = true;
                }
            }
            catch { }

            base.CALLAZA_m_FORM_RESIZE_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// After a record loads successfully, fills the OITR data source for the record's U_NumOsdh
        /// and finishes the load through CALLAZA_m_FindReset(2). A record without U_NumOsdh gets a
        /// localized message, and that reset is skipped.
        /// </summary>
        protected override void CALLAZA_m_FORM_DATA_LOAD_BeforeActionFALSE(ref BusinessObjectInfo BusinessObjectInfo, out bool BubbleEvent)
        {
            try
            {
                if (BusinessObjectInfo.ActionSuccess)
                {
                    string callaza_l_sNumOsdh = callaza_i_sboDBDataSourceZAP.GetValue("U_NumOsdh", 0);

                    if (callaza_l_sNumOsdh.Length > 0)
                    {
                        // A one-condition query, ReconNum equal to U_NumOsdh, so the OITR data
                        // source holds only the linked row, which CALLAZA_m_SetUserItems reads at
                        // offset 0.
                        Conditions callaza_l_Conditions = new ConditionsClass();
                        callaza_l_Conditions.Add();
                        Condition callaza_l_Condition = callaza_l_Conditions.Item(0);
                        callaza_l_Condition.Alias = "ReconNum";
                        callaza_l_Condition.Operation = BoConditionOperation.co_EQUAL;
                        callaza_l_Condition.CondVal = callaza_l_sNumOsdh;
                        callaza_i_sboDBDataSourceOITR.Query(callaza_l_Conditions);
                        CALLAZA_m_FindReset(2);
                    }
                    else
                    {
                        callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_FORM_DATA_LOAD_BeforeActionFALSE_01");
                        CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                    }
                }
            }
            catch (Exception callaza_l_oException)
            {
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_l_oException.Message, 1, "OK", "", "");
            }

            base.CALLAZA_m_FORM_DATA_LOAD_BeforeActionFALSE(ref BusinessObjectInfo, out BubbleEvent);
        }

        /// <summary>
        /// Records the new DocNum when the add succeeds and blanks it on failure, so the OK
        /// after-action handler requeries only a document that was really added.
        /// </summary>
        protected override void CALLAZA_m_FORM_DATA_ADD_BeforeActionFALSE(ref BusinessObjectInfo BusinessObjectInfo, out bool BubbleEvent)
        {
            try
            {
                if (BusinessObjectInfo.ActionSuccess)
                {
                    callaza_i_sDocNum = callaza_i_sboDBDataSourceZAP.GetValue("DocNum", 0);
                }
                else
                {
                    callaza_i_sDocNum = "";
                }
            }
            catch { }

            base.CALLAZA_m_FORM_DATA_ADD_BeforeActionFALSE(ref BusinessObjectInfo, out BubbleEvent);
        }

        /// <summary>
        /// Copies a choice-from-list selection into the header. Partner lists fill code, name and
        /// address, and text lists append the chosen text to a field. In either case, a real change
        /// marks the data as changed and moves an OK-mode form into update mode.
        /// </summary>
        protected override void CALLAZA_m_CHOOSE_FROM_LIST_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            IChooseFromListEvent oCFLEvento = (IChooseFromListEvent)pVal;
            string callaza_l_sCFL_ID = oCFLEvento.ChooseFromListUID;
            ChooseFromList callaza_l_sboCFL = this.CALLAZA_p_SboForm.ChooseFromLists.Item(callaza_l_sCFL_ID);
            SAPbouiCOM.DataTable callaza_l_sboTable = oCFLEvento.SelectedObjects;

            try
            {
                string callaza_l_sName, callaza_l_sCode;
                switch (callaza_l_sCFL_ID)
                {
                    // Both partner lists, on code and on name, share this branch and write the
                    // same three fields.
                    case "CALLAZA_CLF_OCRD1Zap":
                    case "CALLAZA_CLF_OCRD2Zap":
                        // A null selection table leaves the header untouched.
                        if (callaza_l_sboTable != null)
                        {
                            try
                            {
                                bool callaza_l_bDataModified = false;
                                callaza_l_sName = callaza_i_sboDBDataSourceZAP.GetValue("U_CardName", 0).Trim();
                                callaza_l_sCode = callaza_i_sboDBDataSourceZAP.GetValue("U_CardCode", 0).Trim();

                                callaza_i_sboDBDataSourceZAP.SetValue("U_CardCode", 0, callaza_l_sboTable.GetValue("CardCode", 0).ToString().Trim());
                                callaza_i_sboDBDataSourceZAP.SetValue("U_CardName", 0, callaza_l_sboTable.GetValue("CardName", 0).ToString().Trim());
                                // Builds a two-line address. For example, Address "Main 1", Block
                                // "A", ZipCode "12345" and City "Town" give "Main 1 A", a line
                                // break, then "12345 Town".
                                callaza_i_sboDBDataSourceZAP.SetValue("U_Address", 0, callaza_l_sboTable.GetValue("Address", 0).ToString().Trim() + " " + callaza_l_sboTable.GetValue("Block", 0).ToString().Trim() + CRLF + callaza_l_sboTable.GetValue("ZipCode", 0).ToString().Trim() + " " + callaza_l_sboTable.GetValue("City", 0).ToString().Trim());
                                // Only a change in name or code counts; choosing the same partner
                                // again leaves the form mode and tracking flags as they were.
                                callaza_l_bDataModified = ((callaza_l_sName != callaza_i_sboDBDataSourceZAP.GetValue("U_CardName", 0).Trim()) || (callaza_l_sCode != callaza_i_sboDBDataSourceZAP.GetValue("U_CardCode", 0).Trim()));

                                if (!callaza_i_bDataAdded)
                                {
                                    // Once callaza_i_bDataAdded is true, it stays true here; it
                                    // becomes true only while tracking has been started by an add,
                                    // load or update reset.
                                    callaza_i_bDataAdded = (callaza_i_bDataAddStart & callaza_l_bDataModified);
                                }

                                // Switching to update mode lets the user save a changed document
                                // that was shown in OK mode.
                                if (callaza_l_bDataModified && pVal.FormMode == (int)BoFormMode.fm_OK_MODE)
                                {
                                    CALLAZA_m_ModeUpdate();
                                }
                            }
                            catch { }
                        }
                        break;

                    case "CALLAZA_CLF_OPDT1":
                    case "CALLAZA_CLF_OPDT2":
                        if (callaza_l_sboTable != null)
                        {
                            try
                            {
                                // The first text list writes U_HrdTxt and the second writes
                                // U_Dsrc.
                                string callaza_l_sF10TextUID = (callaza_l_sCFL_ID == "CALLAZA_CLF_OPDT1") ? "U_HrdTxt" : "U_Dsrc";

                                bool callaza_l_bDataModified = false;
                                string callaza_l_sText = callaza_i_sboDBDataSourceZAP.GetValue(callaza_l_sF10TextUID, 0).Trim();
                                callaza_l_sName = callaza_l_sText;
                                callaza_l_sCode = callaza_l_sboTable.GetValue("Text", 0).ToString().Trim();

                                // The chosen text is appended on a new line unless it already
                                // occurs anywhere in the field. For example, "abc" with a pick of
                                // "b" stays "abc". An empty field with a pick of "X" becomes a
                                // line break followed by "X". An empty pick is always found at
                                // index 0, so nothing is added.
                                if (callaza_l_sName.IndexOf(callaza_l_sCode) < 0)
                                {
                                    callaza_l_sName += CRLF + callaza_l_sCode;
                                }

                                callaza_i_sboDBDataSourceZAP.SetValue(callaza_l_sF10TextUID, 0, callaza_l_sName);
                                // The comparison uses trimmed values, so the field counts as
                                // changed only when text was actually appended.
                                callaza_l_bDataModified = (callaza_l_sText != callaza_i_sboDBDataSourceZAP.GetValue(callaza_l_sF10TextUID, 0).Trim());

                                if (!callaza_i_bDataAdded)
                                {
                                    callaza_i_bDataAdded = (callaza_i_bDataAddStart & callaza_l_bDataModified);
                                }

                                if (callaza_l_bDataModified && pVal.FormMode == (int)BoFormMode.fm_OK_MODE)
                                {
                                    CALLAZA_m_ModeUpdate();
                                }
                            }
                            catch { }
                        }
                        break;
                }
            }
            catch { }

            base.CALLAZA_m_CHOOSE_FROM_LIST_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// Runs before the OK button acts in add or update mode. The series, mandatory-item and
        /// item checks run in that order, and each runs only if the previous one passed. A false
        /// result cancels the save and skips the base handler.
        /// </summary>
        protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
            string callaza_l_sControl = pVal.ItemUID;

            #region 1 (OK button)

            if (callaza_l_sControl == "1")
            {
                if (pVal.FormMode == (int)BoFormMode.fm_ADD_MODE || pVal.FormMode == (int)BoFormMode.fm_UPDATE_MODE)
                {
                    string callaza_l_sErrorMessage = "";
                    if (pVal.FormMode == (int)BoFormMode.fm_ADD_MODE)
                    {
                        // In add mode, this also writes the next series number into DocNum before
                        // saving; update mode keeps the existing number.
                        BubbleEvent = CALLAZA_m_ManageSeries(true, out callaza_l_sErrorMessage);
                    }

                    if (BubbleEvent)
                    {
                        BubbleEvent = CALLAZA_p_FormDataProcess.CALLAZA_m_TestMandatoryItemsU(out callaza_l_sErrorMessage);
                    }

                    if (BubbleEvent)
                    {
                        BubbleEvent = CALLAZA_m_ValidateItems();
                    }

                    // CALLAZA_m_ValidateItems shows its own messages and leaves the error text
                    // empty. This box therefore only shows series or mandatory-item errors.
                    if (!BubbleEvent && callaza_l_sErrorMessage != "")
                    {
                        CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_l_sErrorMessage, 1, "", "", "");
                    }

                    // Recorded even when the checks fail; the after-action handler uses it only
                    // together with an OK-mode result.
                    callaza_i_bUpdated = (pVal.FormMode == (int)BoFormMode.fm_UPDATE_MODE);
                }
            }

            #endregion

            if (BubbleEvent)
            {
                base.CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref pVal, out BubbleEvent);
            }
        }

        /// <summary>
        /// Runs after the OK button and after the print buttons. A successful add reloads the new
        /// document, a successful update restarts change tracking, and a plain OK refreshes the
        /// status. The print buttons start the report thread.
        /// </summary>
        protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            string callaza_l_sControl = pVal.ItemUID;

            switch (callaza_l_sControl)
            {
                #region 1 (OK button)

                case "1":
                    if (pVal.FormMode == (int)BoFormMode.fm_ADD_MODE)
                    {
                        // callaza_i_sDocNum is filled by the data-add handler only on success, so
                        // an empty value means there is nothing to reload.
                        if (pVal.ActionSuccess && callaza_i_sDocNum != "")
                        {
                            Conditions callaza_l_Conditions = new ConditionsClass();
                            callaza_l_Conditions.Add();
                            Condition callaza_l_Condition = callaza_l_Conditions.Item(0);
                            callaza_l_Condition.Alias = "DocNum";
                            callaza_l_Condition.Operation = BoConditionOperation.co_EQUAL;
                            callaza_l_Condition.CondVal = callaza_i_sDocNum;
                            // The UDO row must be requeried first, because the OITR condition
                            // below reads U_NumOsdh from the freshly loaded row.
                            callaza_i_sboDBDataSourceZAP.Query(callaza_l_Conditions);

                            callaza_l_Conditions = new ConditionsClass();
                            callaza_l_Conditions.Add();
                            callaza_l_Condition = callaza_l_Conditions.Item(0);
                            callaza_l_Condition.Alias = "ReconNum";
                            callaza_l_Condition.Operation = BoConditionOperation.co_EQUAL;
                            callaza_l_Condition.CondVal = callaza_i_sboDBDataSourceZAP.GetValue("U_NumOsdh", 0);
                            callaza_i_sboDBDataSourceOITR.Query(callaza_l_Conditions);

                            // Cleared so a later OK press in add mode cannot reload this document
                            // again by mistake.
                            callaza_i_sDocNum = "";
                            CALLAZA_m_FindReset(2);
                        }
                    }
                    else if (pVal.FormMode == (int)BoFormMode.fm_OK_MODE && callaza_i_bUpdated)
                    {
                        // After a successful update, the form is back in OK mode. Tracking
                        // restarts with no pending change, and the status is refreshed.
                        if (pVal.ActionSuccess)
                        {
                            callaza_i_bDataAdded = false;
                            callaza_i_bDataAddStart = true;
                            CALLAZA_m_FindReset(2);
                        }
                    }
                    else if (pVal.FormMode == (int)BoFormMode.fm_OK_MODE && !callaza_i_bUpdated)
                    {
                        CALLAZA_m_FindReset(2);
                    }
                    break;

                #endregion

                #region CALLAZA_BTNAV and CALLAZA_BTZAP

                case "CALLAZA_BTNAV":
                case "CALLAZA_BTZAP":
                    try
                    {
                        // The report language defaults to the add-on message language. When the
                        // U_WELRILIO_JTZ setting is "Y", the user picks SK, CZ or EN instead.
                        string callaza_l_sLanguage = CALLAZA_p_AddOn.CALLAZA_p_MessagesLng;
                        if (CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_JTZ"].ToString() == "Y")
                        {
                            int callaza_l_iButton = 0;
                            // The default button follows the current language. For example, "CZ"
                            // preselects button 2, and any language other than SK or CZ preselects
                            // button 3.
                            switch (CALLAZA_p_AddOn.CALLAZA_p_MessagesLng)
                            {
                                case "SK": callaza_l_iButton = 1; break;
                                case "CZ": callaza_l_iButton = 2; break;
                                default: callaza_l_iButton = 3; break;
                            }

                            callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE_03");
                            switch (CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, callaza_l_iButton, "SK", "CZ", "EN"))
                            {
                                // A return value other than 1 to 3 keeps the default language
                                // taken from the add-on.
                                case 1: callaza_l_sLanguage = "SK"; break;
                                case 2: callaza_l_sLanguage = "CZ"; break;
                                case 3: callaza_l_sLanguage = "EN"; break;
                            }
                        }

                        // CALLAZA_BTNAV prints the draft and CALLAZA_BTZAP prints the final
                        // report. Each has its own report name setting, and "Zapocet88" is used
                        // when the setting is empty.
                        bool callaza_l_bDraft = (pVal.ItemUID == "CALLAZA_BTNAV");
                        callaza_i_sRptName = CALLAZA_p_Bussiness.p_Nastavenia[callaza_l_bDraft ? "U_WELRILIO_RPTZ1" : "U_WELRILIO_RPTZ2"].ToString();
                        callaza_i_sRptName = (callaza_i_sRptName == "") ? "Zapocet88" : callaza_i_sRptName;

                        callaza_i_sRptLocation = "";
                        // A new Hashtable is built on each press, so parameters from an earlier
                        // print are not carried over.
                        callaza_i_htRptParams = new Hashtable();
                        // DocKey@ is the trimmed U_NumOsdh of the current document, the same link
                        // value used for the OITR queries.
                        callaza_i_htRptParams.Add("DocKey@", callaza_i_sboDBDataSourceZAP.GetValue("U_NumOsdh", 0).Trim());
                        callaza_i_htRptParams.Add("Draft", callaza_l_bDraft);
                        callaza_i_htRptParams.Add("Lng", callaza_l_sLanguage);

                        // The report runs on its own single-threaded-apartment thread. This catch
                        // covers only preparing and starting the thread; CALLAZA_m_ThreadTlac
                        // reports its own errors.
                        System.Threading.Thread callaza_l_oTlac = new System.Threading.Thread(new System.Threading.ThreadStart(CALLAZA_m_ThreadTlac));
                        callaza_l_oTlac.SetApartmentState(System.Threading.ApartmentState.STA);
                        callaza_l_oTlac.Start();
                    }
                    catch (Exception callaza_l_oException)
                    {
                        CALLAZA_p_SboApplication.MessageBox(this.CALLAZA_p_FormName + ".CALLAZA_m_ThreadTlac: " + callaza_l_oException.Message, 1, "", "", "");
                    }
                    break;

                #endregion
            }

            base.CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// Handles leaving an edited item. It stores the item's changed flag, feeds change
        /// tracking, and in add or update mode validates the number and partner code as soon as
        /// they are edited.
        /// </summary>
        protected override void CALLAZA_m_VALIDATE_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                // Items whose UID contains "CALLAZA_M" are excluded from the per-item changed
                // flag.
                if (pVal.ItemUID.IndexOf("CALLAZA_M", 0) < 0)
                {
                    CALLAZA_p_Items[pVal.ItemUID].CALLAZA_p_ValueChanged = pVal.ItemChanged;
                }

                // The flag rises only while tracking is on, and an earlier true value is kept.
                if (!callaza_i_bDataAdded)
                {
                    callaza_i_bDataAdded = (callaza_i_bDataAddStart && pVal.ItemChanged);
                }

                if (pVal.FormMode == (int)BoFormMode.fm_UPDATE_MODE || pVal.FormMode == (int)BoFormMode.fm_ADD_MODE)
                {
                    switch (pVal.ItemUID)
                    {
                        case "CALLAZA_ENUMO":
                        case "CALLAZA_ECC":
                            // Validating the number here may also load partner and OITR data into
                            // the form right away, through CALLAZA_m_ValidateItem.
                            CALLAZA_m_ValidateItem(pVal.ItemUID);
                            break;
                    }
                }
            }
            catch { }

            base.CALLAZA_m_VALIDATE_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// The base close handler runs first; afterwards, the form that opened this one is shown
        /// again. Any error, such as the caller form no longer existing, is swallowed.
        /// </summary>
        protected override void CALLAZA_m_FORM_CLOSE_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            base.CALLAZA_m_FORM_CLOSE_BeforeActionFALSE(ref pVal, out BubbleEvent);
            try
            {
                if (callaza_i_sFormSAPUID != "")
                {
                    Form callaza_l_oForm = CALLAZA_p_SboApplication.Forms.Item(callaza_i_sFormSAPUID);
                    if (callaza_l_oForm != null)
                    {
                        callaza_l_oForm.Visible = true;
                        callaza_i_sFormSAPUID = "";
                    }
                }
            }
            catch { }
        }

        #endregion

        #region Menu events

        /// <summary>
        /// Before a new record starts, a default series must exist. An update-mode form first asks
        /// for confirmation and, on OK, switches to OK mode; a refusal or a missing series cancels
        /// the menu action.
        /// </summary>
        protected override void CALLAZA_m_RecordAdd_BeforeActionTRUE(ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;

            // Passing false only checks that the series exists; DocNum is written later, by
            // CALLAZA_m_AddFormInit.
            if (CALLAZA_m_ManageSeries(false, out callaza_i_sErrMsg))
            {
                if (this.CALLAZA_p_SboForm.Mode == BoFormMode.fm_UPDATE_MODE)
                {
                    if (CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(CALLAZA_p_Bussiness.CALLAZA_p_MessageContinue, 1, CALLAZA_p_Bussiness.CALLAZA_p_MessageOK, CALLAZA_p_Bussiness.CALLAZA_p_MessageCancel, "") == 1)
                    {
                        CALLAZA_m_ModeOk();
                    }
                    else
                    {
                        BubbleEvent = false;
                    }
                }
            }
            else
            {
                BubbleEvent = false;
                CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
            }

            if (BubbleEvent)
            {
                base.CALLAZA_m_RecordAdd_BeforeActionTRUE(ref pVal, out BubbleEvent);
            }
        }

        /// <summary>
        /// After the add menu has run, the blank add form is set up with the number field editable,
        /// because no parent number is involved.
        /// </summary>
        protected override void CALLAZA_m_RecordAdd_BeforeActionFALSE(ref MenuEvent pVal, out bool BubbleEvent)
        {
            try
            {
                CALLAZA_m_AddFormInit(false);
            }
            catch { }

            base.CALLAZA_m_RecordAdd_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// The find menu asks before discarding unsaved changes, then puts the form into find mode
        /// through CALLAZA_m_FindReset(0) before the base handler runs.
        /// </summary>
        protected override void CALLAZA_m_RecordFind_BeforeActionTRUE(ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;

            if (callaza_i_bDataAdded || this.CALLAZA_p_SboForm.Mode == BoFormMode.fm_UPDATE_MODE)
            {
                BubbleEvent = CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(CALLAZA_p_Bussiness.CALLAZA_p_MessageContinue, 1, CALLAZA_p_Bussiness.CALLAZA_p_MessageOK, CALLAZA_p_Bussiness.CALLAZA_p_MessageCancel, "") == 1;
            }

            if (BubbleEvent)
            {
                CALLAZA_m_FindReset(0);
                base.CALLAZA_m_RecordFind_BeforeActionTRUE(ref pVal, out BubbleEvent);
            }
        }

        /// <summary>
        /// Record navigation asks before leaving unsaved changes. CALLAZA_m_FindReset(1) then
        /// freezes the form and sets OK mode; the freeze is released by case 2 of the reset when
        /// the data-load handler processes a record with a U_NumOsdh value.
        /// </summary>
        protected override void CALLAZA_m_RecordFirst_BeforeActionTRUE(ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;

            if (callaza_i_bDataAdded || this.CALLAZA_p_SboForm.Mode == BoFormMode.fm_UPDATE_MODE)
            {
                BubbleEvent = CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(CALLAZA_p_Bussiness.CALLAZA_p_MessageContinue, 1, CALLAZA_p_Bussiness.CALLAZA_p_MessageOK, CALLAZA_p_Bussiness.CALLAZA_p_MessageCancel, "") == 1;
            }

            if (BubbleEvent)
            {
                CALLAZA_m_FindReset(1);
                base.CALLAZA_m_RecordFirst_BeforeActionTRUE(ref pVal, out BubbleEvent);
            }
        }

        protected override void CALLAZA_m_RecordPrevious_BeforeActionTRUE(ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;

            if (callaza_i_bDataAdded || this.CALLAZA_p_SboForm.Mode == BoFormMode.fm_UPDATE_MODE)
            {
                BubbleEvent = CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(CALLAZA_p_Bussiness.CALLAZA_p_MessageContinue, 1, CALLAZA_p_Bussiness.CALLAZA_p_MessageOK, CALLAZA_p_Bussiness.CALLAZA_p_MessageCancel, "") == 1;
            }

            if (BubbleEvent)
            {
                CALLAZA_m_FindReset(1);
                base.CALLAZA_m_RecordPrevious_BeforeActionTRUE(ref pVal, out BubbleEvent);
            }
        }

        protected override void CALLAZA_m_RecordNext_BeforeActionTRUE(ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;

            if (callaza_i_bDataAdded || this.CALLAZA_p_SboForm.Mode == BoFormMode.fm_UPDATE_MODE)
            {
                BubbleEvent = CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(CALLAZA_p_Bussiness.CALLAZA_p_MessageContinue, 1, CALLAZA_p_Bussiness.CALLAZA_p_MessageOK, CALLAZA_p_Bussiness.CALLAZA_p_MessageCancel, "") == 1;
            }

            if (BubbleEvent)
            {
                CALLAZA_m_FindReset(1);
                base.CALLAZA_m_RecordNext_BeforeActionTRUE(ref pVal, out BubbleEvent);
            }
        }

        protected override void CALLAZA_m_RecordLast_BeforeActionTRUE(ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;

            if (callaza_i_bDataAdded || this.CALLAZA_p_SboForm.Mode == BoFormMode.fm_UPDATE_MODE)
            {
                BubbleEvent = CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(CALLAZA_p_Bussiness.CALLAZA_p_MessageContinue, 1, CALLAZA_p_Bussiness.CALLAZA_p_MessageOK, CALLAZA_p_Bussiness.CALLAZA_p_MessageCancel, "") == 1;
            }

            if (BubbleEvent)
            {
                CALLAZA_m_FindReset(1);
                base.CALLAZA_m_RecordLast_BeforeActionTRUE(ref pVal, out BubbleEvent);
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Fetches the status texts, binds browsing and data sources, and creates the four
        /// choose-from-lists. It then chooses the starting document: a prefilled add form when
        /// opened from CALLAZA_SAPFORM, the document returned by the last-document query, or a
        /// blank add form.
        /// </summary>
        private void CALLAZA_m_LoadForm()
        {
            try
            {
                callaza_i_sDocOpen = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_LoadForm_01");
                callaza_i_sDocCancel = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_LoadForm_02");

                // Record browsing goes by the document-number item CALLAZA_EDN.
                this.CALLAZA_p_SboForm.DataBrowser.BrowseBy = "CALLAZA_EDN";

                callaza_i_sboDBDataSourceZAP = this.CALLAZA_p_SboForm.DataSources.DBDataSources.Item("@WELRILIO_BZAPOCTY");
                callaza_i_sboDBDataSourceOITR = this.CALLAZA_p_SboForm.DataSources.DBDataSources.Item("OITR");

                //Choose from list
                callaza_i_sboCFL_OCRD1 = base.CALLAZA_m_SetCFL_Item(this.CALLAZA_p_SboForm, "CALLAZA_ECC", "CALLAZA_CLF_OCRD1Zap", "2", "CardCode", BoConditionOperation.co_NOT_NULL, null);
                callaza_i_sboCFL_OCRD2 = base.CALLAZA_m_SetCFL_Item(this.CALLAZA_p_SboForm, "CALLAZA_ECN", "CALLAZA_CLF_OCRD2Zap", "2", "CardName", BoConditionOperation.co_NOT_NULL, null);
                callaza_i_sboCFL_OPDT1 = base.CALLAZA_m_SetCFL_Item(this.CALLAZA_p_SboForm, "CALLAZA_EHRDT", "CALLAZA_CLF_OPDT1", "215", "TextCode", BoConditionOperation.co_NOT_NULL, null);
                callaza_i_sboCFL_OPDT2 = base.CALLAZA_m_SetCFL_Item(this.CALLAZA_p_SboForm, "CALLAZA_EDSRC", "CALLAZA_CLF_OPDT2", "215", "TextCode", BoConditionOperation.co_NOT_NULL, null);

                if (callaza_i_clsSPAFORM != null)
                {
                    CALLAZA_m_AddFormInit(true);
                }
                else
                {
                    // The template is filled with the user signature of the connected company, so
                    // the document found depends on the logged-in user.
                    string callaza_l_sSelect = callaza_i_sSelectLastDoc.Replace("callaza_parameter1", CALLAZA_p_SboCompany.UserSignature.ToString());
                    callaza_i_sDocNum = CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSelect);
                    // An empty result or "0" means no document was found, and the form opens in
                    // add mode instead.
                    if (callaza_i_sDocNum != "" && callaza_i_sDocNum != "0")
                    {
                        Conditions callaza_l_Conditions = new ConditionsClass();
                        callaza_l_Conditions.Add();
                        Condition callaza_l_Condition = callaza_l_Conditions.Item(0);
                        callaza_l_Condition.Alias = "DocNum";
                        callaza_l_Condition.Operation = BoConditionOperation.co_EQUAL;
                        callaza_l_Condition.CondVal = callaza_i_sDocNum;
                        callaza_i_sboDBDataSourceZAP.Query(callaza_l_Conditions);

                        // As after an add, the OITR row is found through the U_NumOsdh of the UDO
                        // row just loaded, so the two queries must stay in this order.
                        callaza_l_Conditions = new ConditionsClass();
                        callaza_l_Conditions.Add();
                        callaza_l_Condition = callaza_l_Conditions.Item(0);
                        callaza_l_Condition.Alias = "ReconNum";
                        callaza_l_Condition.Operation = BoConditionOperation.co_EQUAL;
                        callaza_l_Condition.CondVal = callaza_i_sboDBDataSourceZAP.GetValue("U_NumOsdh", 0);
                        callaza_i_sboDBDataSourceOITR.Query(callaza_l_Conditions);

                        callaza_i_sDocNum = "";
                        CALLAZA_m_FindReset(2);
                    }
                    else
                    {
                        CALLAZA_m_AddFormInit(false);
                    }
                }
            }
            catch (Exception callaza_l_oException)
            {
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_l_oException.Message, 1, "OK", "", "");
            }
        }

        /// <summary>
        /// This reads the default series of the UDO. If callaza_a_bSetSeries is set, it also writes
        /// the next number into DocNum. It returns false with a message when no default series
        /// exists or a call throws.
        /// </summary>
        private bool CALLAZA_m_ManageSeries(bool callaza_a_bSetSeries, out string callaza_a_sErrorMessage)
        {
            // The result is true as soon as a default series is found. An exception thrown after
            // that point, for example by GetNextSerialNumber, still returns true, with the
            // exception text in the message.
            bool callaza_l_bOk = false;
            callaza_a_sErrorMessage = "";

            try
            {
                string callaza_l_sSeriesNumber = "";

                ArrayList callaza_l_sUDO = new ArrayList();
                callaza_l_sUDO.Add(callaza_i_sUDO);
                // The helper is asked for the default series of the single UDO in the list, and a
                // null result means there is none.
                Series callaza_l_sboSeries = (Series)CALLAZA_p_Bussiness.CALLAZA_m_SeriesObjects("GetDefaultSeries", callaza_l_sUDO, false);

                if (callaza_l_sboSeries != null)
                {
                    callaza_l_sSeriesNumber = callaza_l_sboSeries.Series.ToString();
                    callaza_l_bOk = true;
                }
                else
                {
                    callaza_a_sErrorMessage = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ManageSeries_01");
                }

                if (callaza_l_bOk && callaza_a_bSetSeries)
                {
                    // The number is fetched from the business object for that series and written
                    // into DocNum, which shows the user the number the new document should
                    // receive.
                    int callaza_l_iSeriesObjectID = this.CALLAZA_p_SboForm.BusinessObject.GetNextSerialNumber(callaza_l_sSeriesNumber, callaza_i_sUDO);
                    callaza_i_sboDBDataSourceZAP.SetValue("DocNum", 0, callaza_l_iSeriesObjectID.ToString());
                }
            }
            catch (Exception callaza_l_oException)
            {
                callaza_a_sErrorMessage = callaza_l_oException.Message;
            }

            return callaza_l_bOk;
        }

        /// <summary>
        /// Prepares a new document when the demo check passes; otherwise it shows the check's
        /// message and leaves the form in find mode. With the flag set, the number field is locked
        /// and data is prefilled from the parent's number. In both cases, change tracking starts
        /// with no pending change.
        /// </summary>
        private void CALLAZA_m_AddFormInit(bool callaza_a_bSAPFORM)
        {
            bool callaza_l_bFreeze = false;
            try
            {
                string callaza_l_sMessage = "";
                if (CALLAZA_DEMO.CALLAZA_m_CheckDemo(this, CALLAZA_p_Bussiness, out callaza_l_sMessage))
                {
                    this.CALLAZA_p_SboForm.Freeze(true);
                    callaza_l_bFreeze = true;
                    this.CALLAZA_m_ModeAdd();

                    this.CALLAZA_p_Items["CALLAZA_ESTAT"].CALLAZA_p_ValueConverted = "";
                    // Empties the OITR data source so no linked row from the previous document
                    // stays visible in add mode.
                    callaza_i_sboDBDataSourceOITR.Offset = 0;
                    callaza_i_sboDBDataSourceOITR.Clear();

                    ArrayList callaza_l_alDisable = new ArrayList();
                    callaza_l_alDisable.Add("CALLAZA_EDN");
                    callaza_l_alDisable.Add("CALLAZA_BTNAV");
                    callaza_l_alDisable.Add("CALLAZA_BTZAP");
                    // When opened from the parent form, the number is supplied and locked;
                    // otherwise the user must type it.
                    if (callaza_a_bSAPFORM) callaza_l_alDisable.Add("CALLAZA_ENUMO");
                    ArrayList callaza_l_alEnable = new ArrayList();
                    if (!callaza_a_bSAPFORM) callaza_l_alEnable.Add("CALLAZA_ENUMO");

                    ArrayList callaza_l_alMandatory = new ArrayList();
                    callaza_l_alMandatory.Add("CALLAZA_EDN");
                    callaza_l_alMandatory.Add("CALLAZA_ENUMO");
                    callaza_l_alMandatory.Add("CALLAZA_EDTCR");
                    callaza_l_alMandatory.Add("CALLAZA_ECC");
                    CALLAZA_p_Bussiness.CALLAZA_m_SetMandatoryItems(this.CALLAZA_p_SboForm, callaza_l_alMandatory);

                    this.CALLAZA_m_SwitchItemsEnable(callaza_l_alDisable, false);
                    this.CALLAZA_m_SwitchItemsEnable(callaza_l_alEnable, true);

                    // Enter presses the OK button.
                    this.CALLAZA_p_SboForm.DefButton = "1";
                    if (callaza_a_bSAPFORM) CALLAZA_m_LoadDataToForm(callaza_i_sNumOsdh);

                    this.CALLAZA_p_SboForm.Update();
                    if (!this.CALLAZA_p_SboForm.Selected)
                    {
                        this.CALLAZA_p_SboForm.Select();
                    }

                    if (callaza_a_bSAPFORM)
                    {
                        // With data prefilled, the cursor starts in the first text area; otherwise
                        // it starts in the number field that still needs input.
                        this.CALLAZA_p_SboForm.ActiveItem = "CALLAZA_THRDT";
                    }
                    else
                    {
                        this.CALLAZA_p_SboForm.ActiveItem = "CALLAZA_ENUMO";
                    }

                    this.CALLAZA_p_CallerForm = null;
                    callaza_i_bFindActivated = false;
                    callaza_i_bFindSelected = false;
                    callaza_i_bFindCanceled = false;
                    callaza_i_bEndCFL = false;

                    // The form is unfrozen and the flag cleared before the series call, so the
                    // finally block does not unfreeze a second time.
                    this.CALLAZA_p_SboForm.Freeze(false);
                    callaza_l_bFreeze = false;

                    // The result is ignored; if no default series exists, DocNum simply stays
                    // empty until the OK-press check reports the problem.
                    CALLAZA_m_ManageSeries(true, out callaza_l_sMessage);
                    this.CALLAZA_p_SboForm.Update();

                    this.CALLAZA_m_SwitchToolBarIcons(true, false, true, true, true, true);
                }
                else
                {
                    CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_l_sMessage, 1, "", "", "");
                    this.CALLAZA_m_SwitchToolBarIcons(false, false, true, true, true, true);
                    this.CALLAZA_m_ModeFind();
                }

                callaza_i_bDataAdded = false;
                callaza_i_bDataAddStart = true;
            }
            catch (Exception callaza_l_oException)
            {
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_l_oException.ToString(), 1, "", "", "");
            }
            finally
            {
                // Releases the freeze when an exception is thrown between Freeze(true) and the
                // normal unfreeze.
                if (callaza_l_bFreeze)
                {
                    this.CALLAZA_p_SboForm.Freeze(false);
                }
            }
        }

        /// <summary>
        /// Sets item states and form mode for one of four situations: 0 enters find mode, 1
        /// prepares navigation, 2 finishes showing a loaded document, and 3 ends a cancelled find
        /// by activating menu item 1281. The number items are editable only in case 0, and the
        /// print buttons are enabled only in case 2.
        /// </summary>
        private void CALLAZA_m_FindReset(int callaza_a_iCode)
        {
            ArrayList callaza_l_sControls = new ArrayList();
            callaza_l_sControls.Add("CALLAZA_EDN");
            callaza_l_sControls.Add("CALLAZA_ENUMO");
            this.CALLAZA_m_SwitchItemsEnable(callaza_l_sControls, (callaza_a_iCode == 0));

            callaza_l_sControls.Clear();
            callaza_l_sControls.Add("CALLAZA_BTNAV");
            callaza_l_sControls.Add("CALLAZA_BTZAP");
            // For example, case 2 locks CALLAZA_EDN and CALLAZA_ENUMO and enables both print
            // buttons, while case 0 does the reverse.
            this.CALLAZA_m_SwitchItemsEnable(callaza_l_sControls, (callaza_a_iCode == 2));

            this.CALLAZA_p_SboForm.DefButton = "1";

            switch (callaza_a_iCode)
            {
                case 0: //CALLAZA_m_FindActivate
                    this.CALLAZA_p_SboForm.Freeze(true);
                    this.CALLAZA_m_ModeFind();
                    this.CALLAZA_p_CallerForm = this;
                    callaza_i_bFindActivated = true;

                    callaza_i_bDataAdded = false;
                    // In find mode, tracking is off, so edits to the search fields never trigger
                    // the unsaved-change prompt.
                    callaza_i_bDataAddStart = false;

                    this.CALLAZA_p_Items["CALLAZA_ESTAT"].CALLAZA_p_ValueConverted = "";
                    // The OITR rows of the previous document are cleared so the find form shows no
                    // stale link data.
                    callaza_i_sboDBDataSourceOITR.Offset = 0;
                    callaza_i_sboDBDataSourceOITR.Clear();

                    if (!this.CALLAZA_p_SboForm.Selected)
                    {
                        this.CALLAZA_p_SboForm.Select();
                    }

                    this.CALLAZA_p_SboForm.ActiveItem = "CALLAZA_EDN";
                    this.CALLAZA_p_SboForm.Freeze(false);
                    this.CALLAZA_p_SboForm.Update();
                    break;

                case 1: //Navigate records
                    this.CALLAZA_p_SboForm.Freeze(true);
                    // Tracking stays off during navigation and restarts in case 2 once the next
                    // record is shown.
                    callaza_i_bDataAdded = false;
                    callaza_i_bDataAddStart = false;
                    CALLAZA_m_ModeOk();
                    break;

                case 2: //CALLAZA_m_FindDelayAfter
                    this.CALLAZA_p_CallerForm = null;
                    callaza_i_bFindActivated = false;
                    callaza_i_bFindSelected = false;
                    callaza_i_bFindCanceled = false;

                    CALLAZA_m_SetUserItems();

                    this.CALLAZA_p_SboForm.Freeze(false);
                    this.CALLAZA_p_SboForm.Update();
                    callaza_i_bDataAdded = false;
                    // Tracking restarts only after the status and mode are set, so loading the
                    // document itself never counts as a change.
                    callaza_i_bDataAddStart = true;
                    break;

                case 3: //Canceled
                    this.CALLAZA_p_CallerForm = null;
                    callaza_i_bFindActivated = false;
                    callaza_i_bFindSelected = false;
                    callaza_i_bFindCanceled = false;

                    this.CALLAZA_p_SboForm.Freeze(false);
                    this.CALLAZA_p_SboForm.Update();

                    CALLAZA_p_AddOn.CALLAZA_p_SboApplication.ActivateMenuItem("1281");
                    break;
            }

            // The first toolbar flag is true whenever the form left find mode; the second comes
            // from the demo check.
            this.CALLAZA_m_SwitchToolBarIcons(this.CALLAZA_p_SboForm.Mode != BoFormMode.fm_FIND_MODE, CALLAZA_DEMO.CALLAZA_m_CheckDemo(this, CALLAZA_p_Bussiness), true, true, true, true);
        }

        /// <summary>
        /// Shows the open or cancelled status from the OITR row at offset 0, then forces OK mode so
        /// that setting the status does not leave the document in update mode.
        /// </summary>
        private void CALLAZA_m_SetUserItems()
        {
            try
            {
                // The comparison is case-insensitive; any value other than "Y", including an empty
                // one when no OITR row was found, shows the open text.
                if (callaza_i_sboDBDataSourceOITR.GetValue("Canceled", 0).ToUpper() == "Y")
                {
                    this.CALLAZA_p_Items["CALLAZA_ESTAT"].CALLAZA_p_ValueConverted = callaza_i_sDocCancel;
                }
                else
                {
                    this.CALLAZA_p_Items["CALLAZA_ESTAT"].CALLAZA_p_ValueConverted = callaza_i_sDocOpen;
                }

                CALLAZA_m_ModeOk();
            }
            catch (Exception callaza_l_oException)
            {
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_l_oException.ToString(), 1, "", "", "");
            }
        }

        /// <summary>
        /// Fills the header from the given number. The SQL template's first row supplies partner
        /// code, name and address, and the OITR query supplies the link number, date and status. If
        /// the SQL returns no rows, nothing is changed, and the OITR fields are set only when that
        /// query finds a row.
        /// </summary>
        private void CALLAZA_m_LoadDataToForm(string callaza_a_sNumOsdh)
        {
            string callaza_l_sSelect = null;

            // Single quotes in the value are doubled before it is placed into the SQL text.
            callaza_l_sSelect = callaza_i_sSelectFirstITR1_BP.Replace("callaza_parameter1", callaza_a_sNumOsdh.Replace("'", "''"));

            System.Data.DataTable callaza_l_dtResult = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(callaza_l_sSelect);

            if (callaza_l_dtResult.Rows.Count > 0)
            {
                DataRow callaza_l_row = callaza_l_dtResult.Rows[0];

                // These values overwrite any partner chosen earlier from a list, so validating the
                // number resets the partner to the one returned for it.
                callaza_i_sboDBDataSourceZAP.SetValue("U_CardCode", 0, callaza_l_row["ShortName"].ToString());
                callaza_i_sboDBDataSourceZAP.SetValue("U_CardName", 0, callaza_l_row["CardName"].ToString());
                callaza_i_sboDBDataSourceZAP.SetValue("U_Address", 0, callaza_l_row["Address"].ToString() + " " + callaza_l_row["Block"].ToString() + CRLF + callaza_l_row["ZipCode"].ToString() + " " + callaza_l_row["City"].ToString());

                Conditions callaza_l_Conditions = new ConditionsClass();
                callaza_l_Conditions.Add();
                Condition callaza_l_Condition = callaza_l_Conditions.Item(0);
                callaza_l_Condition.Alias = "ReconNum";
                callaza_l_Condition.Operation = BoConditionOperation.co_EQUAL;
                // The raw value is used here, because the Conditions object carries it as a value,
                // not as SQL text.
                callaza_l_Condition.CondVal = callaza_a_sNumOsdh;
                callaza_i_sboDBDataSourceOITR.Query(callaza_l_Conditions);

                if (callaza_i_sboDBDataSourceOITR.Size > 0)
                {
                    // U_NumOsdh is taken back from the found OITR row rather than from the
                    // argument, so it matches the stored ReconNum exactly.
                    callaza_i_sboDBDataSourceZAP.SetValue("U_NumOsdh", 0, callaza_i_sboDBDataSourceOITR.GetValue("ReconNum", 0));
                    callaza_i_sboDBDataSourceZAP.SetValue("U_DtCrt", 0, callaza_i_sboDBDataSourceOITR.GetValue("ReconDate", 0));
                    if (callaza_i_sboDBDataSourceOITR.GetValue("Canceled", 0).ToUpper() == "Y")
                    {
                        this.CALLAZA_p_Items["CALLAZA_ESTAT"].CALLAZA_p_ValueConverted = callaza_i_sDocCancel;
                    }
                    else
                    {
                        this.CALLAZA_p_Items["CALLAZA_ESTAT"].CALLAZA_p_ValueConverted = callaza_i_sDocOpen;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the non-short-circuit &amp;, so both items are always checked and each failure
        /// shows its own message. For example, an empty number and an empty partner code give two
        /// message boxes and a false result.
        /// </summary>
        private bool CALLAZA_m_ValidateItems()
        {
            bool callaza_l_bValidationResult = true;

            callaza_l_bValidationResult = (callaza_l_bValidationResult & CALLAZA_m_ValidateItem("CALLAZA_ENUMO") & CALLAZA_m_ValidateItem("CALLAZA_ECC"));

            return callaza_l_bValidationResult;
        }

        /// <summary>
        /// Checks one item and shows a localized message on failure. The number must be non-empty
        /// and exist in OITR; if no UDO document uses it yet, its data is loaded, and if one does,
        /// add mode is rejected. The partner code must be non-empty and exist according to the OCRD
        /// template.
        /// </summary>
        private bool CALLAZA_m_ValidateItem(string ItemUID)
        {
            bool callaza_l_bValidationResult = true;
            string callaza_l_sValue = null;

            switch (ItemUID)
            {
                case ("CALLAZA_ENUMO"):
                    callaza_l_sValue = CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(this.CALLAZA_p_SboForm, "CALLAZA_ENUMO").ToString();
                    if (callaza_l_sValue == string.Empty)
                    {
                        callaza_l_bValidationResult = false;
                        callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ValidateItem_01");
                        CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                    }
                    else
                    {
                        string callaza_l_sSqlValue = callaza_l_sValue.Replace("'", "''");
                        string callaza_l_sSelect = callaza_i_sSelectExistOITR.Replace("callaza_parameter1", callaza_l_sSqlValue);

                        // A non-empty first value from the existence query means the number is
                        // known; an empty result leads to message 03 with the number substituted
                        // for %par1%.
                        if (CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSelect) != "")
                        {
                            callaza_l_sSelect = callaza_i_sSelectExistBZAPOCTY.Replace("callaza_parameter1", callaza_l_sSqlValue);

                            // Only an unused number loads data into the form; an already used
                            // number loads nothing.
                            if (CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSelect) == "")
                            {
                                CALLAZA_m_LoadDataToForm(callaza_l_sValue);
                            }
                            else
                            {
                                // Outside add mode, a used number passes, because the document
                                // being edited is itself the one using it.
                                if (this.CALLAZA_p_SboForm.Mode == BoFormMode.fm_ADD_MODE)
                                {
                                    callaza_l_bValidationResult = false;
                                    callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ValidateItem_02");
                                    callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", callaza_l_sValue);
                                    CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                                }
                            }
                        }
                        else
                        {
                            callaza_l_bValidationResult = false;
                            callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ValidateItem_03");
                            callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", callaza_l_sValue);
                            CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                        }
                    }
                    break;

                case ("CALLAZA_ECC"):
                    callaza_l_sValue = CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(this.CALLAZA_p_SboForm, "CALLAZA_ECC").ToString();
                    // An empty partner code fails with message 05, and a code not returned by the
                    // OCRD existence query fails with message 04.
                    if (callaza_l_sValue != string.Empty)
                    {
                        string callaza_l_sSelect = callaza_i_sSelectExistOCRD.Replace("callaza_parameter1", callaza_l_sValue.Replace("'", "''"));

                        if (CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSelect) == "")
                        {
                            callaza_l_bValidationResult = false;
                            callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ValidateItem_04");
                            CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                        }
                    }
                    else
                    {
                        callaza_l_bValidationResult = false;
                        callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ValidateItem_05");
                        CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                    }
                    break;
            }

            return callaza_l_bValidationResult;
        }

        /// <summary>
        /// Runs on the print thread. It creates a report viewer for the add-on and passes the
        /// report name, location and parameters prepared by the button handler; any exception is
        /// shown in a message box with the form name.
        /// </summary>
        private void CALLAZA_m_ThreadTlac()
        {
            try
            {
                CALLAZA_ReportView callaza_l_oReport = new CALLAZA_ReportView(CALLAZA_p_AddOn);
                callaza_l_oReport.CALLAZA_m_ShowReport(callaza_i_sRptName, callaza_i_sRptLocation, callaza_i_htRptParams);
            }
            catch (Exception callaza_l_oException)
            {
                CALLAZA_p_SboApplication.MessageBox(this.CALLAZA_p_FormName + ".CALLAZA_m_ThreadTlac: " + callaza_l_oException.Message, 1, "", "", "");
            }
        }

        #endregion
    }
}

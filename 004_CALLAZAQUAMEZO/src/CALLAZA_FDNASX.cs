/*
 * Edits one company settings record kept in the user table CALLAZA_ABNAS. On load, the form runs a
 * select read from the SQL source file. If that returns no rows it creates a new record and keeps
 * its key; otherwise it fills the items from the first row. Combo, validate and press events mark
 * items as changed. Pressing "1" in update mode checks the form and writes only the changed items
 * back. Closing the form deletes a record that was created but never confirmed, and resize events
 * keep a few labels and fields in place.
 */
using System;
using System.Collections;
using SAPbouiCOM;
using TorneVoCOM;
using CALLAZA.Base.Form;
using CALLAZA.Base.Record;
using System.Diagnostics;

namespace CALLAZA.QUAMEZO {
    public class CALLAZA_FDNASX : CALLAZA.Base.Form.CALLAZA_Form {
        
        #region Premenne triedy

        /// <summary>
        /// Add-on passed to the constructor; the CALLAZA_p_Bussiness property reads through it.
        /// </summary>
        private CALLAZA_AddOn callaza_i_clsAddOn;

        /// <summary>
        /// False until the first resize event has recorded the layout in callaza_i_htResize; later
        /// resize events restore from those values instead.
        /// </summary>
        private bool callaza_i_bResize = false;

        /// <summary>
        /// User table that the record is created in, updated in and deleted from, always by the
        /// primary key item's value.
        /// </summary>
        private string callaza_i_sUserTableName = "CALLAZA_ABNAS";

        /// <summary>
        /// Message text shown by CALLAZA_m_ValidateNastavenie when it returns false.
        /// </summary>
        private string callaza_i_sErrMsg = string.Empty;

        /// <summary>
        /// Layout values taken at the first resize, keyed by item UID plus a suffix: _L for left,
        /// _T for top, _W for the width margin.
        /// </summary>
        private Hashtable callaza_i_htResize = new Hashtable();

        /// <summary>
        /// Select statement that the data supply runs when the form loads.
        /// </summary>
        private string callaza_i_sSelectNastavenia = "";

        #endregion

        #region Konstruktory triedy

        /// <summary>
        /// Vytvori novu instaciu formulara
        /// </summary>
        /// <param name="callaza_a_clsAddOn">Ukazovatel na objekt typu CALLAZA_AddOn</param>
        /// <param name="callaza_a_sFormName">Titulok novo vytvaraneho okna</param>
        public CALLAZA_FDNASX(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, object callaza_a_ParentObject)
            : base(callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject) {
            // Must be assigned before the next line, because CALLAZA_p_Bussiness reads this field.
            callaza_i_clsAddOn = callaza_a_clsAddOn;
            // Takes entry 1 from the SQL source file as the settings select.
            callaza_i_sSelectNastavenia = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 1);
        }
        #endregion

        #region Properties

        public CALLAZA_AddOn CALLAZA_p_AddOn {
            get { return callaza_i_clsAddOn; }
        }

        public CALLAZA_Bussiness CALLAZA_p_Bussiness {
            get { return callaza_i_clsAddOn.CALLAZA_p_Bussiness; }
        }
        #endregion
        #region Handle Eventu

        protected override void CALLAZA_m_FormLoadEvent() {
            CALLAZA_m_LoadForm();
            // Items are filled and the form is put in OK mode before the base load handling runs.
            base.CALLAZA_m_FormLoadEvent();
        }

        protected override void CALLAZA_m_FORM_RESIZE_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent) {
            try {
                // Each branch runs only while every listed item exists; any exception is swallowed
                // and the base handler is still called.
                if (callaza_i_bResize) {
                    CALLAZA_p_SboForm.Items.Item("CALLAZA_LWLIC").Top = (int)callaza_i_htResize["CALLAZA_LWLIC_T"];
                    CALLAZA_p_SboForm.Items.Item("CALLAZA_LWLIC").Left = (int)callaza_i_htResize["CALLAZA_LWLIC_L"];
                    // Puts the edit field right after its label, at the label's left plus its
                    // width.
                    CALLAZA_p_SboForm.Items.Item("CALLAZA_EWLIC").Left = CALLAZA_p_SboForm.Items.Item("CALLAZA_LWLIC").Left + CALLAZA_p_SboForm.Items.Item("CALLAZA_LWLIC").Width;

                    CALLAZA_p_SboForm.Items.Item("CALLAZA_LSUPE").Top = (int)callaza_i_htResize["CALLAZA_LSUPE_T"];
                    // All three labels share the left position recorded for CALLAZA_LWLIC, so they
                    // stay aligned in one column.
                    CALLAZA_p_SboForm.Items.Item("CALLAZA_LSUPE").Left = (int)callaza_i_htResize["CALLAZA_LWLIC_L"];
                    // Keeps the email field's right margin fixed, for example with ClientWidth 600
                    // and width 400 at the first resize the stored margin is 200, so at
                    // ClientWidth 800 the width becomes 600.
                    CALLAZA_p_SboForm.Items.Item("CALLAZA_ESUPE").Width = CALLAZA_p_SboForm.ClientWidth - (int)callaza_i_htResize["CALLAZA_ESUPE_W"];

                    CALLAZA_p_SboForm.Items.Item("CALLAZA_LSUPW").Top = (int)callaza_i_htResize["CALLAZA_LSUPW_T"];
                    CALLAZA_p_SboForm.Items.Item("CALLAZA_LSUPW").Left = (int)callaza_i_htResize["CALLAZA_LWLIC_L"];
                    // The web field copies the email field's width, so CALLAZA_ESUPE must be
                    // resized before this line.
                    CALLAZA_p_SboForm.Items.Item("CALLAZA_ESUPW").Width = CALLAZA_p_SboForm.Items.Item("CALLAZA_ESUPE").Width;
                } else {
                    // The first resize records the positions. The flag is set only after all five
                    // Add calls succeed, because Hashtable.Add throws on a key that already
                    // exists.
                    callaza_i_htResize.Add("CALLAZA_LWLIC_L", CALLAZA_p_SboForm.Items.Item("CALLAZA_LWLIC").Left);
                    callaza_i_htResize.Add("CALLAZA_LWLIC_T", CALLAZA_p_SboForm.Items.Item("CALLAZA_LWLIC").Top);

                    callaza_i_htResize.Add("CALLAZA_LSUPE_T", CALLAZA_p_SboForm.Items.Item("CALLAZA_LSUPE").Top);
                    callaza_i_htResize.Add("CALLAZA_LSUPW_T", CALLAZA_p_SboForm.Items.Item("CALLAZA_LSUPW").Top);
                    callaza_i_htResize.Add("CALLAZA_ESUPE_W", CALLAZA_p_SboForm.ClientWidth - CALLAZA_p_SboForm.Items.Item("CALLAZA_ESUPE").Width);

                    callaza_i_bResize = true;
                }
            } catch {
            }
            base.CALLAZA_m_FORM_RESIZE_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        protected override void CALLAZA_m_COMBO_SELECT_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent) {
            try {
                if (pVal.ItemChanged) {
                    // Only a selection that actually changed the value marks the item, which then
                    // takes part in the next record update.
                    CALLAZA_p_Items[pVal.ItemUID].CALLAZA_p_ValueChanged = true;
                }
            } catch {
            }
            base.CALLAZA_m_COMBO_SELECT_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        protected override void CALLAZA_m_VALIDATE_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent) {
            try {
                if (pVal.ItemChanged) {
                    // Same change tracking as the combo handler, for edited fields that lose
                    // focus.
                    CALLAZA_p_Items[pVal.ItemUID].CALLAZA_p_ValueChanged = true;
                }
            } catch {
            }
            base.CALLAZA_m_VALIDATE_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent) {
            try {
                switch (pVal.ItemUID) {
                    case "1":
                        //OK - Aktualizuj nastavenie spolocnosti 
                        if (pVal.FormMode == (int)BoFormMode.fm_UPDATE_MODE) //Update
                        {
                            // Runs before the base handler, so the save happens while the press is
                            // still being processed. Nothing is saved in other form modes.
                            CALLAZA_m_AktualizujNastavenie();
                        }
                        break;

                    case "CALLAZA_NSUPW":
                        try {
                            // Opens the address from the web field in Edge. If starting the
                            // process throws, it falls back to Internet Explorer, and if that also
                            // fails it shows the exception text.
                            Process.Start("msedge.exe", CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(CALLAZA_p_SboForm, "CALLAZA_ESUPW").ToString());
                        } catch {
                            try {
                                Process.Start("iexplore.exe", CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(CALLAZA_p_SboForm, "CALLAZA_ESUPW").ToString());
                            } catch (Exception ex) {
                                CALLAZA_p_Bussiness.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");
                            }
                        }
                        break;
                }
            } catch {
            }
            base.CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref pVal, out BubbleEvent);
        }

        protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent) {
            try {
                // Items whose UID starts with CALLAZA_H are always marked changed when pressed,
                // whatever ItemChanged reports. Only items marked changed are passed to the record
                // update.
                if (pVal.ItemUID.StartsWith("CALLAZA_H") || pVal.ItemChanged) {
                    CALLAZA_p_Items[pVal.ItemUID].CALLAZA_p_ValueChanged = true;
                }
            } catch (Exception ex) {
                // Unlike the other handlers, an exception here is rethrown, so the base handler is
                // not reached.
                throw ex;
            }
            base.CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        protected override void CALLAZA_m_FORM_CLOSE_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent) {
            try {
                //Ak form zalozil zaznam a nenaswitchil na ok -> Zrus zbytocnu polozku v tabulke
                if (CALLAZA_p_FormDataProcess.CALLAZA_p_RecordOnlyEstablished) {
                    // CALLAZA_p_RecordOnlyEstablished is true for a record created in
                    // CALLAZA_m_LoadForm and not saved with OK.
                    CALLAZA_p_FormDataProcess.CALLAZA_m_RecordDelete(callaza_i_sUserTableName, CALLAZA_p_PrimaryKeyItem.CALLAZA_p_Value);
                }
            } catch { }
            base.CALLAZA_m_FORM_CLOSE_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }
        #endregion

        #region Funkcie triedy

        /// <summary>
        /// Zaistuje nacitanie spolocnosti v okne formulara
        /// </summary>
        private void CALLAZA_m_LoadForm() {
            try {
                // Switches all six toolbar icons off, so this form gives no record navigation, add
                // or find.
                CALLAZA_m_SwitchToolBarIcons(false, false, false, false, false, false);

                // When the add-on's CALLAZA_p_CLCReq equals "CZ", the items CALLAZA_HDOUD and
                // CALLAZA_HAKTD are hidden.
                if (CALLAZA_p_AddOn.CALLAZA_p_CLCReq == "CZ") {
                    CALLAZA_p_Items["CALLAZA_HDOUD"].CALLAZA_p_SboItem.Visible=false;
                    CALLAZA_p_Items["CALLAZA_HAKTD"].CALLAZA_p_SboItem.Visible = false;
                }

                CALLAZA_p_FormDataSupply.CALLAZA_m_GetDataSupply(callaza_i_sSelectNastavenia);

                // No stored settings yet: a row is created at once so that the later update and
                // the close-time delete have a key to use.
                if (CALLAZA_p_FormDataSupply.CALLAZA_p_RecordCount == 0) {

                    string callaza_l_sUserKeyValue = "";
                    CALLAZA_RecordResult callaza_l_resStatus = CALLAZA_p_FormDataProcess.CALLAZA_m_RecordEstablish(callaza_i_sUserTableName, out callaza_l_sUserKeyValue, null, null);

                    if (!callaza_l_resStatus.CALLAZA_p_IsError) {
                        // The new key goes into the primary key item. On error the key stays unset
                        // and only the error text is shown.
                        CALLAZA_p_PrimaryKeyItem.CALLAZA_p_Value = callaza_l_sUserKeyValue;
                    } else {
                        CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_l_resStatus.CALLAZA_p_ErrorDescription, 1, "", "", "");
                    }
                } else {
                    // Row 0 is the first row returned by the settings select.
                    CALLAZA_p_FormDataSupply.CALLAZA_m_RefreshItemsValues(0);
                }

                if (!CALLAZA_p_SboForm.Selected) {
                    CALLAZA_p_SboForm.Select();
                }

                // Called on both paths, so the form always opens in OK mode; editing then switches
                // it to update mode, which button "1" requires.
                CALLAZA_m_ModeOk();

            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Funkcia zabespecuje zaznamenavanie informacii okna do databazy
        /// </summary>
        private void CALLAZA_m_AktualizujNastavenie() {
            string callaza_l_sErrMsg = "";
            // Mandatory items are checked first; if any fails, its error text is shown and neither
            // validation nor the update runs.
            if (CALLAZA_p_FormDataProcess.CALLAZA_m_TestMandatoryItems(out callaza_l_sErrMsg)) {
                if (CALLAZA_m_ValidateNastavenie()) {
                    try {
                        // Passes only the items marked changed by the event handlers, with the
                        // primary key as the record key.
                        CALLAZA_RecordResult callaza_l_resStatus = CALLAZA_p_FormDataProcess.CALLAZA_m_RecordUpdate(callaza_i_sUserTableName, CALLAZA_p_PrimaryKeyItem.CALLAZA_p_Value, CALLAZA_p_ItemsChanged, null);

                        if (callaza_l_resStatus.CALLAZA_p_IsError) {
                            CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_l_resStatus.CALLAZA_p_ErrorDescription, 1, "", "", "");
                        }

                        // The data is re-read and the items refreshed even when the update
                        // reported an error, so the form shows what is actually stored.
                        CALLAZA_p_FormDataSupply.CALLAZA_m_RefreshDataSupply();
                        CALLAZA_p_FormDataSupply.CALLAZA_m_RefreshItemsValues(0);
                    } catch (Exception ex) {
                        CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");
                    }
                }
            } else {
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_l_sErrMsg, 1, "", "", "");
            }
        }

        /// <summary>
        /// Zabespecuje kontormu spravnych udajov o nastaveni spolocnosti
        /// </summary>
        /// <returns>True ak su uvedene udaje spravne, false ak obsahuje chybne udaje</returns>
        private bool CALLAZA_m_ValidateNastavenie() {
            
            // The result starts false and is set true inside the try block; the message box below
            // depends only on this flag.
            bool callaza_l_bRet = false;

            try {
                callaza_l_bRet = true;
                    
            } catch (Exception ex) {
                throw ex;
            }
                

            if (!callaza_l_bRet) {
                // Shows callaza_i_sErrMsg, the class field, not a local message.
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
            }
            
            return callaza_l_bRet;
        }
        #endregion
    }
}

/*
 * Edits the single global-settings record in table CALLAZA_p_TableNASXX. On load it runs a select
 * taken from the form's SQL source file. If no row exists, it establishes a new record and keeps
 * its key; otherwise it fills the items from the first row and shows the report password
 * decrypted. Validate and item-pressed events flag items as changed. Pressing "1" in update mode
 * saves the flagged items together with the re-encrypted password and then reloads. On close, a
 * record that was only established is deleted again.
 */
using System;
using SAPbouiCOM;
using CALLAZA.Base.Record;

namespace CALLAZA.QUAMEZO {
    /// <summary>
    /// Globalne nastavenia spolocne pre vsetky add-ony: jediny zaznam v tabulke CALLAZA_p_TableNASXX (CALLAZA_XXNAS).
    /// Rovnaky postup ako CALLAZA_FDNASX.
    /// </summary>
    public class CALLAZA_FDNASXX : CALLAZA.Base.Form.CALLAZA_Form {

        #region Premenne triedy

        private CALLAZA_AddOn callaza_i_clsAddOn;

        /// <summary>
        /// Select number 1 from the form's SQL source XML, read once in the constructor and reused
        /// on every load.
        /// </summary>
        private string callaza_i_sSelectNastavenia = "";

        #endregion

        #region Konstruktory triedy

        public CALLAZA_FDNASXX(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, object callaza_a_ParentObject)
            : base(callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject) {
            callaza_i_clsAddOn = callaza_a_clsAddOn;
            callaza_i_sSelectNastavenia = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 1);
        }
        #endregion

        #region Handle Eventu

        protected override void CALLAZA_m_FormLoadEvent() {
            try {
                CALLAZA_m_SwitchToolBarIcons(false, false, false, false, false, false);
                CALLAZA_p_FormDataSupply.CALLAZA_m_GetDataSupply(callaza_i_sSelectNastavenia);
                // Zero rows means the settings record does not exist yet, so one is created
                // instead of loaded.
                if (CALLAZA_p_FormDataSupply.CALLAZA_p_RecordCount == 0) {
                    string callaza_l_sUserKeyValue = "";
                    // On success, the new key becomes the form's primary key, and later updates
                    // and the close-time delete use that key. On error, only a message box is
                    // shown and the key stays unset.
                    CALLAZA_RecordResult callaza_l_resStatus = CALLAZA_p_FormDataProcess.CALLAZA_m_RecordEstablish(callaza_i_clsAddOn.CALLAZA_p_TableNASXX, out callaza_l_sUserKeyValue, null, null);
                    if (!callaza_l_resStatus.CALLAZA_p_IsError) {
                        CALLAZA_p_PrimaryKeyItem.CALLAZA_p_Value = callaza_l_sUserKeyValue;
                    } else {
                        callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(callaza_l_resStatus.CALLAZA_p_ErrorDescription, 1, "", "", "");
                    }
                } else {
                    // Only row 0 is copied into the items; any further rows are ignored.
                    CALLAZA_p_FormDataSupply.CALLAZA_m_RefreshItemsValues(0);
                    // This must follow the refresh, because it replaces the encrypted value just
                    // loaded into the password item.
                    CALLAZA_m_DecryptPassword();
                }
                CALLAZA_m_ModeOk();
            } catch (Exception ex) {
                throw ex;
            }
            // The base load runs after both branches.
            base.CALLAZA_m_FormLoadEvent();
        }

        protected override void CALLAZA_m_VALIDATE_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent) {
            try {
                if (pVal.ItemChanged) {
                    // Flagged items end up in CALLAZA_p_ItemsChanged, which is what the save
                    // writes. Any exception while flagging is ignored so the base handler still
                    // runs.
                    CALLAZA_p_Items[pVal.ItemUID].CALLAZA_p_ValueChanged = true;
                }
            } catch {
            }
            base.CALLAZA_m_VALIDATE_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent) {
            try {
                //OK - Aktualizuj nastavenie
                if (pVal.ItemUID == "1" && pVal.FormMode == (int)BoFormMode.fm_UPDATE_MODE) {
                    // heslo reportov sa uklada sifrovane ("G"), ako ho cita CALLAZA_ReportView
                    CALLAZA_p_AdditiveValues.Clear();
                    // The list is cleared first so a value from an earlier save is not added
                    // twice. The password is encrypted with mode "G", the same mode
                    // CALLAZA_m_DecryptPassword uses, so the stored value round-trips.
                    CALLAZA_p_AdditiveValues.CALLAZA_m_Add("CALLAZA_RPTP", callaza_i_clsAddOn.CALLAZA_p_TableNASXX, "U_CALLAZA_RPTP", callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_p_GlobalCrypting.CALLAZA_m_EncryptDataG("G", CALLAZA_p_Items["CALLAZA_ERPTP"].CALLAZA_p_ValueConverted));
                    // The update writes only the changed items plus the additive password value.
                    CALLAZA_RecordResult callaza_l_resStatus = CALLAZA_p_FormDataProcess.CALLAZA_m_RecordUpdate(callaza_i_clsAddOn.CALLAZA_p_TableNASXX, CALLAZA_p_PrimaryKeyItem.CALLAZA_p_Value, CALLAZA_p_ItemsChanged, CALLAZA_p_AdditiveValues);
                    if (callaza_l_resStatus.CALLAZA_p_IsError) {
                        callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(callaza_l_resStatus.CALLAZA_p_ErrorDescription, 1, "", "", "");
                    }
                    // The reload runs even after a failed update, so the form shows what is
                    // stored. The decrypt is repeated because the refresh puts the encrypted value
                    // back into the item.
                    CALLAZA_p_FormDataSupply.CALLAZA_m_RefreshDataSupply();
                    CALLAZA_p_FormDataSupply.CALLAZA_m_RefreshCurrentItemsValues();
                    CALLAZA_m_DecryptPassword();
                }
            } catch (Exception ex) {
                // Exceptions become a message box, and the base handler is still called
                // afterwards.
                callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");
            }
            base.CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref pVal, out BubbleEvent);
        }

        protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent) {
            try {
                //zaskrtavacie polia (CALLAZA_H...) sa po stlaceni povazuju za zmenene
                if (pVal.ItemUID.StartsWith("CALLAZA_H") || pVal.ItemChanged) {
                    CALLAZA_p_Items[pVal.ItemUID].CALLAZA_p_ValueChanged = true;
                }
            } catch (Exception ex) {
                throw ex;
            }
            base.CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        protected override void CALLAZA_m_FORM_CLOSE_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent) {
            try {
                //Ak form zalozil zaznam a nenaswitchil na ok -> Zrus zbytocnu polozku v tabulke
                if (CALLAZA_p_FormDataProcess.CALLAZA_p_RecordOnlyEstablished) {
                    // Errors while deleting are swallowed so that closing still reaches the base
                    // handler.
                    CALLAZA_p_FormDataProcess.CALLAZA_m_RecordDelete(callaza_i_clsAddOn.CALLAZA_p_TableNASXX, CALLAZA_p_PrimaryKeyItem.CALLAZA_p_Value);
                }
            } catch { }
            base.CALLAZA_m_FORM_CLOSE_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }
        #endregion

        #region Metody

        /// <summary>
        /// Ulozene heslo reportov (sifrovane "G") sa vo formulari zobrazi desifrovane.
        /// </summary>
        private void CALLAZA_m_DecryptPassword() {
            string callaza_l_sPassword = CALLAZA_p_Items["CALLAZA_ERPTP"].CALLAZA_p_ValueConverted;
            // An empty stored password is left as is and is never passed to the decrypt call.
            if (callaza_l_sPassword != "") {
                CALLAZA_p_Items["CALLAZA_ERPTP"].CALLAZA_p_ValueConverted = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_p_GlobalCrypting.CALLAZA_m_DecryptDataG("G", callaza_l_sPassword);
            }
        }
        #endregion
    }
}

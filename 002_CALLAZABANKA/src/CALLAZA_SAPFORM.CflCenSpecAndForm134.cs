/*
 * Handles SAP Business One UI events for several forms, changing or holding back their default
 * behaviour. On an item choose-from-list it checks for duplicate barcodes, and it runs a special
 * price flow that passes filter values through callaza_i_htFormParamsCENSPEC to a CALLAZA_FDCENS
 * form. It also adds buttons beside the standard "1" and "2" buttons, checks a supplier's IBANs
 * against a web service and writes the results back with SQL, and drives form 120060803 for caller
 * forms. CALLAZA_m_HandleF155_DC_CenSpec must run before the 608 handlers, because they do nothing
 * and return true while callaza_i_sCennik is empty. Across the handlers, CALLAZA_p_CallerForm and
 * callaza_i_sErrMsg are shared state that each handler overwrites.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using CALLAZA.Base;

namespace CALLAZA.BANKA {
    public partial class CALLAZA_SAPFORM:CALLAZA.Base.Form.CALLAZA_Form {

        /// <summary>
        /// Handles the item choose-from-list form while the caller is CALLAZA_FDPREC, and may stop
        /// confirmation of a barcode that several items share. BubbleEvent starts as true, so any
        /// case that is not handled lets the event through.
        /// </summary>
        void CALLAZA_m_HandleFormCFL10072(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent) {
            BubbleEvent = true;
            if (CALLAZA_p_CallerForm != null) {
                bool bOK = false;
                // Only a CALLAZA_FDPREC caller is handled. For any other caller, BubbleEvent stays
                // true and CALLAZA_p_CallerForm is left as it is.
                switch (CALLAZA_p_CallerForm.CALLAZA_p_FormName) {
                    case "CALLAZA_FDPREC":
                        CALLAZA_FDPREC clsFormPREC = ((CALLAZA_FDPREC)(CALLAZA_p_CallerForm));
                        bOK = false;
                        int iRowOKCC = 0;
                        // A confirmation comes either from any event on item "1" or from a
                        // double-click on a data row of matrix "7". The Row > 0 test leaves out
                        // the header row 0.
                        switch (pVal.ItemUID) {
                            case "1":
                                bOK = true;
                                break;
                            case "7":
                                if (pVal.Row > 0) {
                                    if (pVal.EventType == SAPbouiCOM.BoEventTypes.et_DOUBLE_CLICK) {
                                        iRowOKCC = pVal.Row;
                                        bOK = true;
                                    }
                                }
                                break;
                        }
                        if (bOK) {
                            // The event is held back while the chosen row is checked. It goes
                            // through again below only when the barcode occurs exactly once or the
                            // user confirms the message.
                            BubbleEvent = false;
                            SAPbouiCOM.Matrix mtx = (SAPbouiCOM.Matrix)(((SAPbouiCOM.Form)(CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID))).Items.Item("7")).Specific;
                            if (mtx.RowCount > 0) {
                                // iRowOKCC holds the double-clicked row. For item "1" it is 0, so
                                // the first selected row is searched for instead: with rows 2 and
                                // 5 selected, row 2 is used.
                                int iRowSel = iRowOKCC;
                                if (iRowSel == 0) {
                                    for (int iRow = 1; iRow <= mtx.RowCount; iRow++) {
                                        if (mtx.IsRowSelected(iRow)) {
                                            iRowSel = iRow;
                                            break;
                                        }
                                    }
                                }
                                // If no row is selected, iRowSel stays 0 and BubbleEvent stays
                                // false, so pressing "1" without a selection is held back.
                                if (iRowSel > 0) {
                                    string sBarCode = CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(mtx, "Substitute", iRowSel);
                                    // The count comes from CALLAZA_m_GetBarCodeDupl for the row's
                                    // "Substitute" value. Any count below 1 matches neither
                                    // branch, so BubbleEvent stays false just as when no row is
                                    // selected.
                                    int iCountRowBC = CALLAZA_p_Bussiness.CALLAZA_m_GetBarCodeDupl(sBarCode);
                                    if (iCountRowBC == 1) {
                                        BubbleEvent = true;
                                    } else if (iCountRowBC > 1) {
                                        callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleFormCFL10072_01");
                                        // The message box has two buttons and returns the 1-based
                                        // number of the button pressed. Only the first (OK) button
                                        // lets the confirmation through; the second leaves it
                                        // blocked.
                                        int i = CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 2, CALLAZA_p_Bussiness.CALLAZA_p_MessageOK, CALLAZA_p_Bussiness.CALLAZA_p_MessageCancel, "");
                                        BubbleEvent = (i == 1);
                                    }
                                }
                            }
                        }
                        // The caller link is cleared only once a confirmation is let through.
                        // Other events and refused confirmations keep it, so the check runs again.
                        if (bOK && BubbleEvent) {
                            CALLAZA_p_CallerForm = null;
                        }
                        break;
                }
            }
        }
        
        /// <summary>
        /// Runs only when the value of item "9" casts to true. It then takes the price list number
        /// from the single OPLN row and prepares the parameter table with empty filters. When "9"
        /// is false, callaza_i_sCennik is cleared, which turns the 608 handlers into no-ops that
        /// return true. Any exception, including a failed cast of the item value, is shown in a
        /// message box.
        /// </summary>
        void CALLAZA_m_HandleF155_DC_CenSpec(ref SAPbouiCOM.ItemEvent pVal) {
            try {
                SAPbouiCOM.Form frmCallerForm = CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);
                if ((bool)(CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(frmCallerForm, "9"))) {
                    SAPbouiCOM.DBDataSource dbdsTable = ((SAPbouiCOM.DBDataSource)(frmCallerForm.DataSources.DBDataSources.Item("OPLN")));
                    // Parameters are reset only when exactly one row is loaded. With several rows
                    // or none, callaza_i_sCennik keeps whatever value it had before.
                    if (dbdsTable.Size == 1) {
                        // An empty ListNum changes nothing, so callaza_i_sCennik and the parameter
                        // table keep their earlier contents.
                        if (dbdsTable.GetValue("ListNum", 0) != "") {
                            callaza_i_sCennik = dbdsTable.GetValue("ListNum", 0);
                            // The table is cleared first because Hashtable.Add throws on a key
                            // that already exists. Without the Clear, a second run would end in
                            // the catch below.
                            callaza_i_htFormParamsCENSPEC.Clear();
                            callaza_i_htFormParamsCENSPEC.Add("CardCode1", "");
                            callaza_i_htFormParamsCENSPEC.Add("CardCode2", "");
                            callaza_i_htFormParamsCENSPEC.Add("ItemCode1", "");
                            callaza_i_htFormParamsCENSPEC.Add("ItemCode2", "");
                            callaza_i_htFormParamsCENSPEC.Add("ItmsGrpCod", "");
                            callaza_i_htFormParamsCENSPEC.Add("QueryGroups", "");
                            callaza_i_htFormParamsCENSPEC.Add("DBDataSourceOPLN", dbdsTable);
                            // Form608 and Form608Refresh start empty and false.
                            // CALLAZA_m_HandleF608_IP_CenSpec fills them in when the
                            // CALLAZA_FDCENS form is created or selected.
                            callaza_i_htFormParamsCENSPEC.Add("Form608", "");
                            callaza_i_htFormParamsCENSPEC.Add("Form608Refresh", false);
                        }
                    }
                } else {
                    callaza_i_sCennik = "";
                }
            } catch (System.Exception ex) {
                CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");
            }
        }

        /// <summary>
        /// Adds a CALLAZA_BOK button the same size as button "1" and on its row. The form is frozen
        /// while the item's properties are set, and the catch makes sure the form is unfrozen even
        /// if adding or placing the button fails.
        /// </summary>
        void CALLAZA_m_HandleF608_FL_CenSpec(ref SAPbouiCOM.ItemEvent pVal) {
            SAPbouiCOM.Form frmSboForm = CALLAZA_p_AddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);
            try {
                frmSboForm.Freeze(true);
                SAPbouiCOM.Item iPitem = frmSboForm.Items.Add("CALLAZA_BOK", SAPbouiCOM.BoFormItemTypes.it_BUTTON);
                iPitem.Top = frmSboForm.Items.Item("1").Top;
                // Left is 2 × Left("2") − Left("1"), so the new button sits past "2" at the same
                // spacing as "1" to "2". Example: "1" at 5 and "2" at 75 gives 145.
                iPitem.Left = frmSboForm.Items.Item("2").Left + frmSboForm.Items.Item("2").Left - frmSboForm.Items.Item("1").Left;
                iPitem.Width = frmSboForm.Items.Item("1").Width;
                iPitem.Height = frmSboForm.Items.Item("1").Height;
                ((SAPbouiCOM.Button)(iPitem.Specific)).Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleF608_FL_CenSpec_01");
                frmSboForm.Freeze(false);
            } catch {
                frmSboForm.Freeze(false);
            }
        }

        /// <summary>
        /// Returns true, letting the event proceed, unless a special price list is active and one
        /// of three cases applies. The cases are a CALLAZA_BOK press with a QueryGroups value not
        /// starting with "Ignor", a "2" press while a CALLAZA_FDCENS form is known, and an
        /// exception after bOk was already set to false. The after-action branch does not check
        /// ItemUID, so any after-action event passed in hides this form and opens or selects the
        /// CALLAZA_FDCENS form.
        /// </summary>
        bool CALLAZA_m_HandleF608_IP_CenSpec(ref SAPbouiCOM.ItemEvent pVal) {
            bool bOk = true;
            if (callaza_i_sCennik != "") {
                SAPbouiCOM.Form frmSboForm = CALLAZA_p_AddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);
                try {
                    if (pVal.BeforeAction) {
                        if (pVal.ItemUID == "CALLAZA_BOK") {
                            // These indexer writes replace the placeholders added in
                            // CALLAZA_m_HandleF155_DC_CenSpec. The indexer would also add a key
                            // that is missing, so it does not throw.
                            callaza_i_htFormParamsCENSPEC["CardCode1"] = CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(frmSboForm, "5");
                            callaza_i_htFormParamsCENSPEC["CardCode2"] = CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(frmSboForm, "8");
                            callaza_i_htFormParamsCENSPEC["ItemCode1"] = CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(frmSboForm, "16");
                            callaza_i_htFormParamsCENSPEC["ItemCode2"] = CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(frmSboForm, "19");
                            callaza_i_htFormParamsCENSPEC["ItmsGrpCod"] = CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(frmSboForm, "11");
                            callaza_i_htFormParamsCENSPEC["QueryGroups"] = CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(frmSboForm, "13");
                            // A group value of "0" is stored as an empty string, the same as the
                            // other unset filters.
                            if (callaza_i_htFormParamsCENSPEC["ItmsGrpCod"].ToString() == "0") {
                                callaza_i_htFormParamsCENSPEC["ItmsGrpCod"] = "";
                            }
                            string sParamValue = callaza_i_htFormParamsCENSPEC["QueryGroups"].ToString();
                            // StartsWith here is case-sensitive. A value that does not start with
                            // "Ignor" shows a fixed message and makes the method return false.
                            if (!sParamValue.StartsWith("Ignor")) {
                                bOk = false;
                                CALLAZA_p_SboApplication.MessageBox("Vlastnosti materiálu musia byť ignorované!", 1, "", "", "");
                            }
                        }
                        else if (pVal.ItemUID == "2") {
                            // When a CALLAZA_FDCENS form already exists, "2" is not allowed to act
                            // normally. This form is hidden, Form608Refresh is cleared, and the
                            // existing form is brought to the front.
                            if (callaza_i_sFormCENSPEC != "") {
                                bOk = false;
                                callaza_i_htFormParamsCENSPEC["Form608Refresh"] = false;
                                frmSboForm.Visible = false;
                                CALLAZA_p_CallerForm = this;
                                CALLAZA_p_SboApplication.Forms.Item(callaza_i_sFormCENSPEC).Select();
                            }
                        }
                    }
                    else {
                        // The first after-action event saves this form's UID in Form608 and
                        // creates CALLAZA_FDCENS with this class passed in. Later events set
                        // Form608Refresh to true and only select the existing form.
                        if (callaza_i_sFormCENSPEC == "") {
                            callaza_i_htFormParamsCENSPEC["Form608"] = pVal.FormUID;
                            callaza_i_htFormParamsCENSPEC["Form608Refresh"] = false;
                            frmSboForm.Visible = false;
                            CALLAZA_p_CallerForm = this;
                            CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FDCENS", this, false);
                        }
                        else {
                            callaza_i_htFormParamsCENSPEC["Form608Refresh"] = true;
                            frmSboForm.Visible = false;
                            CALLAZA_p_CallerForm = this;
                            CALLAZA_p_SboApplication.Forms.Item(callaza_i_sFormCENSPEC).Select();
                        }
                    }
                } catch (System.Exception ex) {
                    CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");
                }
            }
            return bOk;
        }

        /// <summary>
        /// Does the same as the "2" branch of CALLAZA_m_HandleF608_IP_CenSpec for the event it is
        /// given. While a CALLAZA_FDCENS form exists, it hides this form, selects the other one and
        /// returns false. Otherwise, or when no special price list is active, it returns true.
        /// </summary>
        bool CALLAZA_m_HandleF608_FC_CenSpec(ref SAPbouiCOM.ItemEvent pVal) {
            bool bOk = true;
            if (callaza_i_sCennik != "") {
                SAPbouiCOM.Form frmSboForm = CALLAZA_p_AddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);
                try {
                    if (callaza_i_sFormCENSPEC != "") {
                        bOk = false;
                        callaza_i_htFormParamsCENSPEC["Form608Refresh"] = false;
                        frmSboForm.Visible = false;
                        CALLAZA_p_CallerForm = this;
                        CALLAZA_p_SboApplication.Forms.Item(callaza_i_sFormCENSPEC).Select();
                    }
                } catch (System.Exception ex) {
                    CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");
                }
            }
            return bOk;
        }
        
        /// <summary>
        /// Adds the IBAN-check button only when neither CALLAZA_BOBULV nor CALLAZA_BOBUKB exists
        /// yet. Items.Item throws for an unknown UID, and that exception is used as the test for
        /// absence.
        /// </summary>
        void m_CreateButtonOverIBAN(ref SAPbouiCOM.ItemEvent pVal) {
            SAPbouiCOM.Form frmSboForm = CALLAZA_p_AddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);
            try {
                bool bOk = false;
                try {
                    // The UID is read only to make Items.Item throw when the item is missing; the
                    // value itself is never used.
                    string sUniqueID = frmSboForm.Items.Item("CALLAZA_BOBULV").UniqueID;
                } catch {
                    try {
                        string sUniqueID = frmSboForm.Items.Item("CALLAZA_BOBUKB").UniqueID;
                    } catch {
                        bOk = true;
                    }
                }
                if (bOk) {
                    // The button is placed with the same formula as CALLAZA_BOK, but its width is
                    // fixed at 100 rather than copied from "1".
                    frmSboForm.Freeze(true);
                    SAPbouiCOM.Item iPitem = frmSboForm.Items.Add("CALLAZA_BOBUKB", SAPbouiCOM.BoFormItemTypes.it_BUTTON);
                    iPitem.Top = frmSboForm.Items.Item("1").Top;
                    iPitem.Left = frmSboForm.Items.Item("2").Left + frmSboForm.Items.Item("2").Left - frmSboForm.Items.Item("1").Left;
                    iPitem.Width = 100;
                    iPitem.Height = frmSboForm.Items.Item("1").Height;
                    ((SAPbouiCOM.Button)(iPitem.Specific)).Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "m_CreateButtonOverIBAN_01");
                    iPitem.Description = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "m_CreateButtonOverIBAN_02");
                    frmSboForm.Freeze(false);
                }
            }
            catch {
                frmSboForm.Freeze(false);
            }
        }

        /// <summary>
        /// Checks the IBANs of the partner whose code is in item "5". It runs only for a partner
        /// with CardType "S" whose LicTradNum starts with "SK" and which has at least one IBAN not
        /// of type OUD. Each such IBAN is looked up in the web service's IBAN search by LicTradNum
        /// and marked Y or N through _sUpdateOVBU. If none matched, the OUD account can then be
        /// filled in. Every step reports through callaza_i_sErrMsg and message boxes.
        /// </summary>
        void m_HandleForm134_BOVBU(ref SAPbouiCOM.ItemEvent pVal) {
            SAPbouiCOM.Form frmSboForm = CALLAZA_p_AddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);
            System.Data.DataTable dtResult = null;
            try {
                string sCardCode = CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(frmSboForm, "5").ToString();
                // Quotes are doubled before the value is put in, so a card code with an apostrophe
                // stays one SQL literal.
                string sCmd = _sSelectOVBU.Replace("callaza_parameter(CardCode)", sCardCode.Replace("'", "''"));
                dtResult = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(sCmd);
                bool bOK = false;
                ArrayList aliBan = new ArrayList();
                ArrayList aliBanSP = new ArrayList();
                string sICDPH = "";
                string sCurrent = "";
                // With setting U_CALLAZA_AKTD on, only active partners (validFor = Y) are checked.
                bool bAKTD = CALLAZA_p_Bussiness.CALLAZA_m_GetNastaveniaMain("U_CALLAZA_AKTD") == "Y";
                if (dtResult != null && dtResult.Rows.Count > 0) {
                    // Partner-level columns (CardType, validFor, LicTradNum, U_CALLAZA_DOV) are
                    // read from row 0 only, while IBAN and U_CALLAZA_TYPU are read from every row.
                    if (dtResult.Rows[0]["CardType"].ToString() == "S") {
                        if ((bAKTD == false) || (bAKTD && (dtResult.Rows[0]["validFor"].ToString() == "Y"))) {
                            // The length test stops Substring(0, 2) from throwing on a value
                            // shorter than two characters. "SK2020..." passes, while "S" or
                            // "CZ..." fail and lead to the not-eligible message.
                            if (dtResult.Rows[0]["LicTradNum"].ToString().Length >= 2) {
                                if (dtResult.Rows[0]["LicTradNum"].ToString().Substring(0, 2) == "SK") {
                                    sICDPH = dtResult.Rows[0]["LicTradNum"].ToString();
                                    foreach (System.Data.DataRow drRow in dtResult.Rows) {
                                        if (drRow["IBAN"].ToString().Trim() != "") {
                                            // An IBAN of type OUD is kept aside in sCurrent, and
                                            // the last such row wins. The others are added to both
                                            // lists at the same index: "SK12 3456" goes in as-is
                                            // and as "SK123456".
                                            if (drRow["U_CALLAZA_TYPU"].ToString().Trim() == "OUD") {
                                                sCurrent = drRow["IBAN"].ToString().Trim();
                                            }
                                            else {
                                                aliBan.Add(drRow["IBAN"].ToString().Trim());
                                                aliBanSP.Add(drRow["IBAN"].ToString().Trim().Replace(" ",""));
                                            }
                                        }
                                    }
                                    // A partner with only an OUD IBAN, or with none at all, is not
                                    // checked and gets the not-eligible message instead.
                                    if (aliBan.Count > 0) {
                                        bOK = true;
                                    }
                                }
                            }
                        }
                    }
                }
                if (bOK) {
                    // dtResult still holds the SQL result here, so U_CALLAZA_DOV comes from its
                    // row 0.
                    string sDateOV = dtResult.Rows[0]["U_CALLAZA_DOV"].ToString();
                    if (sDateOV != "") {
                        // U_CALLAZA_DOV equal to today's yyyyMMdd date means a check has already
                        // been done today. The user is told, and no call is made.
                        if (sDateOV == DateTime.Now.ToString("yyyyMMdd")) {
                            callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "m_HandleForm134_BOVBU_03");
                            CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                            return;
                        }
                    }
                    string sUID = pVal.ItemUID;
                    try {
                        // The pressed button stays disabled while the web calls and updates run.
                        // The finally re-enables it even after an exception. The early return
                        // above happens before it is disabled.
                        frmSboForm.Items.Item(sUID).Enabled = false; 
                        CALLAZA_p_Bussiness.CALLAZA_m_ReleaseDataTable(dtResult);
                        // The tax number goes into the search parameters as it stands, with no
                        // escaping. The same sParams is used again later for the OUD search.
                        string sParams = "?page=1&column=ic_dph&search=(ICDPH)".Replace("(ICDPH)", sICDPH);
                        dtResult = CALLAZA_p_Bussiness.m_CallWebServiceGET("https://iz.opendata.financnasprava.sk/api/data/", "ds_dph_iban/search", sParams, "root", "data", out callaza_i_sErrMsg);
                        string ci_OVERY = "";
                        string ci_ONOVERY = "";
                        int iOVERY = 0;
                        int iONOVERY = 0;
                        bool bHandleResult = true;
                        // There are three outcomes: no error, an error text containing "(404)", or
                        // any other error.
                        if (callaza_i_sErrMsg == "") {
                            if (dtResult != null && dtResult.Rows.Count > 0) {
                                for (int iI = 0; iI < aliBan.Count; iI++) {
                                    string sSourceIban = aliBan[iI].ToString();
                                    string sSourceIbanSP = aliBanSP[iI].ToString();
                                    // Matching uses the IBAN without spaces against the service's
                                    // iban column, with quotes doubled for the DataTable.Select
                                    // filter. Example: 3 IBANs with 2 found gives iOVERY 2,
                                    // iONOVERY 1 and lists "'A','B'," and "'C',".
                                    DataRow[] drRows = dtResult.Select("iban='" + sSourceIbanSP.Replace("'", "''") + "'");
                                    if (drRows.Length > 0) {
                                        ci_OVERY += "'" + sSourceIban.Replace("'", "''") + "',";
                                        iOVERY += 1;
                                    }
                                    else {
                                        ci_ONOVERY += "'" + sSourceIban.Replace("'", "''") + "',";
                                        iONOVERY += 1;
                                    }
                                }
                            }
                            else {
                                // A successful call that returns no rows marks every IBAN as not
                                // found.
                                foreach (string sIbanX in aliBan) {
                                    ci_ONOVERY += "'" + sIbanX.Replace("'", "''") + "',";
                                }
                                iONOVERY = aliBan.Count;
                            }
                        }
                        else if (callaza_i_sErrMsg.IndexOf("(404)") > -1) {
                            // A "(404)" error is treated like an empty result, so every IBAN is
                            // marked not found and the summary is still shown.
                            foreach (string sIbanX in aliBan) {
                                ci_ONOVERY += "'" + sIbanX.Replace("'", "''") + "',";
                            }
                            iONOVERY = aliBan.Count;
                        }
                        else {
                            // Any other error is shown by itself. No updates, no summary and no
                            // OUD step follow.
                            bHandleResult = false;
                            CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                        }
                        if (bHandleResult) {
                            if (ci_OVERY != "") {
                                // The trailing comma is removed, leaving a list such as 'A','B'
                                // for callaza_parameter(IBAN). OVER is set to Y and TYPU to an
                                // empty string.
                                ci_OVERY = ci_OVERY.Substring(0, ci_OVERY.Length - 1);
                                sCmd = _sUpdateOVBU.Replace("callaza_parameter(CardCode)", sCardCode.Replace("'", "''"));
                                sCmd = sCmd.Replace("callaza_parameter(OVER)", "Y");
                                sCmd = sCmd.Replace("callaza_parameter(IBAN)", ci_OVERY);
                                sCmd = sCmd.Replace("callaza_parameter(TYPU)", "");
                                // A failed first update is shown, but the second update still runs
                                // because bHandleResult is overwritten.
                                bHandleResult = CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(sCmd, out callaza_i_sErrMsg);
                                if (bHandleResult == false) {
                                    CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                                }
                            }
                            if (ci_ONOVERY != "") {
                                ci_ONOVERY = ci_ONOVERY.Substring(0, ci_ONOVERY.Length - 1);
                                sCmd = _sUpdateOVBU.Replace("callaza_parameter(CardCode)", sCardCode.Replace("'", "''"));
                                sCmd = sCmd.Replace("callaza_parameter(OVER)", "N");
                                sCmd = sCmd.Replace("callaza_parameter(IBAN)", ci_ONOVERY);
                                sCmd = sCmd.Replace("callaza_parameter(TYPU)", "");
                                bHandleResult = CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(sCmd, out callaza_i_sErrMsg);
                                if (bHandleResult == false) {
                                    CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                                }
                            }
                            // %par1% is the total number of IBANs checked, %par2% the number found
                            // and %par3% the number not found; with the example above that is 3, 2
                            // and 1.
                            callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "m_HandleForm134_BOVBU_02");
                            callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", aliBan.Count.ToString());
                            callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par2%", iOVERY.ToString());
                            callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par3%", iONOVERY.ToString());
                            CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                            // DOPLN OUD 
                            if ((iOVERY == 0) && (sCurrent == "") && (CALLAZA_p_Bussiness.CALLAZA_m_GetNastaveniaMain("U_CALLAZA_DOUD") == "Y")) {
                                dtResult = CALLAZA_p_Bussiness.m_CallWebServiceGET("https://iz.opendata.financnasprava.sk/api/data/", "ds_dph_oud/search", sParams, "root", "data", out callaza_i_sErrMsg);
                                if (callaza_i_sErrMsg == "") {
                                    if (dtResult != null && dtResult.Rows.Count > 0) {
                                        // The first returned row's iban becomes sCurrent. A
                                        // successful call with no rows shows nothing.
                                        sCurrent = dtResult.Rows[0]["iban"].ToString();
                                        // m_VerifyBankSK8180 must succeed before m_DoplnOUD runs;
                                        // otherwise its error text is shown.
                                        if (CALLAZA_p_Bussiness.m_VerifyBankSK8180(out callaza_i_sErrMsg)) {
                                            int iCnt = 0;
                                            bool bDoplnOUD = CALLAZA_p_Bussiness.m_DoplnOUD(sCardCode, sCurrent, ref iCnt, out callaza_i_sErrMsg);
                                            if (bDoplnOUD) {
                                                // On success the message becomes the _05 text. On
                                                // failure, whatever m_DoplnOUD wrote to
                                                // callaza_i_sErrMsg is shown if it is not empty.
                                                callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "m_HandleForm134_BOVBU_05");
                                            }
                                            if (callaza_i_sErrMsg != "") {
                                                CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                                            }
                                        }
                                        else {
                                            CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                                        }
                                    }
                                }
                                else {
                                    // A "(404)" error is replaced by the _04 text, and any other
                                    // error is shown as returned.
                                    if (callaza_i_sErrMsg.IndexOf("(404)") > -1) {
                                        callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "m_HandleForm134_BOVBU_04");
                                    }
                                    CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                                }
                            }
                        }
                    } catch (System.Exception ex) {
                        CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");
                    } finally {
                        frmSboForm.Items.Item(sUID).Enabled = true; 
                    }
                }
                else {
                    // The not-eligible message uses the _06 text when U_CALLAZA_AKTD is off and
                    // the _01 text when it is on. %par1% is then replaced with a line break.
                    if (bAKTD == false) {
                        callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "m_HandleForm134_BOVBU_06");
                    }
                    else {
                        callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "m_HandleForm134_BOVBU_01");
                    }
                    callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", "\r\n");
                    
                    CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                }
            } catch {
            } finally {
                // This runs on every path, including the early return for a check already done
                // today. It releases whichever table dtResult last referred to.
                CALLAZA_p_Bussiness.CALLAZA_m_ReleaseDataTable(dtResult);
            }
        }

        //********************************************************
        //** 120060803 CALLAZA_m_HandleF120060803 *
        //********************************************************
        void CALLAZA_m_HandleF120060803(ref SAPbouiCOM.ItemEvent pVal, string callaza_a_sMode) {
            try {
                switch (callaza_a_sMode) {
                    case "L":
                        if (CALLAZA_p_CallerForm != null) {
                            switch (CALLAZA_p_CallerForm.CALLAZA_p_FormName) {
                                case "CALLAZA_FDFAKT":
                                    if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("FAKTOR", CALLAZA_DEMO.CALLAZA_p_UseDemo, false)) {
                                        CALLAZA_FDFAKT frm = (CALLAZA_FDFAKT)CALLAZA_p_CallerForm;
                                        // The flag is reset before the fields are set, so this
                                        // fill-and-close runs once for each time the caller sets
                                        // CALLAZA_p_F120060803Activated.
                                        if (frm.CALLAZA_p_F120060803Activated) {
                                            frm.CALLAZA_p_F120060803Activated = false;
                                            frm.CALLAZA_p_F120060803Selected = true;
                                            Hashtable ht = frm.CALLAZA_p_Params;
                                            SAPbouiCOM.Form sapForm = CALLAZA_p_AddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);
                                            sapForm.Items.Item("120000005").Click(SAPbouiCOM.BoCellClickType.ct_Regular);
                                            CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(sapForm, "10000084", "N");
                                            // The parameter table must contain "OdberCC". A
                                            // missing key returns null, and ToString then throws,
                                            // which is rethrown from this method.
                                            string sCenaCC = ht["OdberCC"].ToString();
                                            CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(sapForm, "120000008", sCenaCC);
                                            sapForm.Items.Item("120000001").Click(SAPbouiCOM.BoCellClickType.ct_Regular);
                                            sapForm.Close();
                                        }
                                    }
                                    break;
                                case "CALLAZA_FDBGND":
                                    if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("FAKTOR", CALLAZA_DEMO.CALLAZA_p_UseDemo, false)) {
                                        CALLAZA_FDBGND frm = (CALLAZA_FDBGND)CALLAZA_p_CallerForm;
                                        if (frm.CALLAZA_p_F120060803Activated) {
                                            frm.CALLAZA_p_F120060803Activated = false;
                                            frm.CALLAZA_p_F120060803Selected = true;
                                            // This branch takes its parameters from
                                            // CALLAZA_p_Bussiness.CALLAZA_p_FHIVParams rather than
                                            // from the caller form; the rest matches the
                                            // CALLAZA_FDFAKT branch.
                                            Hashtable ht = CALLAZA_p_Bussiness.CALLAZA_p_FHIVParams;
                                            SAPbouiCOM.Form sapForm = CALLAZA_p_AddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);
                                            sapForm.Items.Item("120000005").Click(SAPbouiCOM.BoCellClickType.ct_Regular);
                                            CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(sapForm, "10000084", "N");
                                            string sCenaCC = ht["OdberCC"].ToString();
                                            CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(sapForm, "120000008", sCenaCC);
                                            sapForm.Items.Item("120000001").Click(SAPbouiCOM.BoCellClickType.ct_Regular);
                                            sapForm.Close();
                                        }
                                    }
                                    break;
                            }
                        }
                        else {
                            // With no caller, the form is left open and "10000084" is set to "Y"
                            // instead of "N".
                            if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("ZAP", CALLAZA_DEMO.CALLAZA_p_UseDemo, false)) {
                                SAPbouiCOM.Form sapForm = CALLAZA_p_AddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);
                                sapForm.Items.Item("120000005").Click(SAPbouiCOM.BoCellClickType.ct_Regular);
                                CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(sapForm, "10000084", "Y");
                            }
                        }
                        break;
                    case "A":
                        // callaza_i_bWriteBPfromCFL is reset in the finally, so the codes are
                        // written at most once per setting of the flag, even when writing fails.
                        if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("ZAP", CALLAZA_DEMO.CALLAZA_p_UseDemo, false) && callaza_i_bWriteBPfromCFL) {
                            SAPbouiCOM.Form sapForm = CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);
                            try { 
                                sapForm.Freeze(true);
                                SAPbouiCOM.Matrix mtxMain = (SAPbouiCOM.Matrix)(sapForm.Items.Item("10000085").Specific);
                                // Writing starts after the rows in OCRD: a Size of 3 gives rows 4,
                                // 5 and so on. Empty codes are skipped without moving to the next
                                // row.
                                int iRow = sapForm.DataSources.DBDataSources.Item("OCRD").Size + 1;
                                    foreach (string sCode in callaza_i_alConnBP) {
                                    if (sCode != "") {
                                        CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(mtxMain, "10000003", iRow, sCode);
                                        iRow++;
                                    }
                                }
                            } catch (System.Exception ex) {
                                CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");
                            } finally {
                                callaza_i_bWriteBPfromCFL = false;
                                sapForm.Freeze(false);
                            }
                        }
                        break;
                }
            } catch (System.Exception ex) {
                throw ex;
            }
        }
    }
}

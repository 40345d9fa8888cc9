/*
 * Routes SAP Business One UI events for several standard and add-on forms to module handlers. Most
 * overrides first call CALLAZA_m_EnabledAction, then switch on the form type and check a module
 * licence with CALLAZA_m_IsPermittedModul. Before-action overrides can cancel an event by clearing
 * BubbleEvent and call the base handler only while it stays true; the after-action overrides
 * always call the base handler. Work that spans events lives in instance fields: one event sets a
 * flag or key (callaza_i_bFindOJDT, callaza_i_bWriteBPfromCFL, callaza_i_sFindKey) and a later
 * event reads and clears it. Most handler errors are swallowed so the base chain still runs.
 */
using System;
using System.Collections;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using CALLAZA;
using SAPbouiCOM;
using TorneVoCOM;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace CALLAZA.BANKA
{
    public partial class CALLAZA_SAPFORM : CALLAZA.Base.Form.CALLAZA_Form
    {
        /// <summary>
        /// After a form activates, finishes work that an earlier event prepared: a pending journal
        /// search on form 392, a pending storno or cancel on form 60090, and activation handling
        /// for three other form types. Any exception is ignored, so the base handler is always
        /// reached.
        /// </summary>
        protected override void CALLAZA_m_FORM_ACTIVATE_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                // Passing false means nothing is shown when the add-on is disabled; the activation
                // is simply not handled.
                if (CALLAZA_m_EnabledAction(false))
                {
                    switch (pVal.FormTypeEx)
                    {
                        #region 13.12.2012 部
                        case "392":
                            // Both conditions must hold: the IMPD module is licensed, and a search
                            // was requested by setting callaza_i_bFindOJDT with the id in
                            // callaza_i_sTransId.
                            if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("IMPD", CALLAZA_DEMO.CALLAZA_p_UseDemo, false) && callaza_i_bFindOJDT)
                            {
                                // The flag is cleared before the search runs, so later activations
                                // of the same form do not start it again, even if the steps below
                                // throw.
                                callaza_i_bFindOJDT = false;
                                SAPbouiCOM.Form MyF = CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);
                                // Find mode comes first, so the value written into item 5 becomes
                                // a search criterion, and pressing item 1 runs the search instead
                                // of adding.
                                MyF.Mode = SAPbouiCOM.BoFormMode.fm_FIND_MODE;
                                CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(MyF, "5", callaza_i_sTransId);
                                // The id is cleared right after use so a later request cannot pick
                                // up a stale value.
                                callaza_i_sTransId = "";
                                MyF.Items.Item("1").Click(SAPbouiCOM.BoCellClickType.ct_Regular);
                            }
                            break;
                        #endregion 13.12.2012 部
                        #region formulár SAP GET
                        //formulár SAP GET
                        #region najpravdepodobnaja redundancia 16.12.2012
                        case "60090":
                            // The two branches run only while callaza_i_bActivatedGET is false,
                            // and the first one wins. A pending selection clears its flag and runs
                            // the storno, but only if a form reference is still held. A pending
                            // cancel clears the held form and callaza_i_sParamGET.
                            if (callaza_i_bSelectedGET && !callaza_i_bActivatedGET)
                            {
                                callaza_i_bSelectedGET = false;
                                // With no held form there is nothing to storno, and the selection
                                // flag has already been cleared.
                                if (callaza_i_sboFormSAPGET != null)
                                    CALLAZA_m_StornoFakturaPlatba(ref pVal);
                            }
                            else if (callaza_i_bCanceledGET && !callaza_i_bActivatedGET)
                            {
                                // Resetting all three fields together means a later activation
                                // sees no pending GET work at all.
                                callaza_i_bCanceledGET = false;
                                callaza_i_sboFormSAPGET = null;
                                callaza_i_sParamGET = "";
                            }
                            break;
                        #endregion najpravdepodobnaja redundancia 16.12.2012
                        #endregion formulár SAP GET
                        case "120060803":
                            // The second argument names the calling event; the item-pressed
                            // handler passes "IP" to the same kind of handler for form 120060805.
                            CALLAZA_m_HandleF120060803(ref pVal, "A");
                            break;
                        case "120060805":
                            CALLAZA_m_HandleF120060805(ref pVal, "A");
                            break;
                        case "10000006":
                            CALLAZA_m_HandleF10000006(ref pVal, "A");
                            break;
                    }
                }
            }
            catch
            {
                //ignored
            }
            base.CALLAZA_m_FORM_ACTIVATE_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// After a combo selection on Pokladna forms 170 and 426, passes the event to the Pokladna
        /// combo handler. Unlike the other Pokladna events here, there is no
        /// CALLAZA_m_IsFormPokladna check, so every form of these two types reaches the handler
        /// once POKL is licensed.
        /// </summary>
        protected override void CALLAZA_m_COMBO_SELECT_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            #region Pokladna
            //Pokladna
            try
            {
                if (CALLAZA_m_EnabledAction(false))
                {
                    switch (pVal.FormTypeEx)
                    {
                        case "170": //Platby prigde
                        case "426": //Vydavky 
                            // The last argument of CALLAZA_m_IsPermittedModul is false here and in
                            // every other licence check in this class.
                            if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("POKL", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                            {
                                CALLAZA_Pokladna.CALLAZA_m_HandleFormPokladna_ComboSelectF(pVal);
                            }
                            break;
                    }
                }
            }
            catch
            {
            }
            #endregion Pokladna

            // The empty catch above means a failing Pokladna handler never stops the base handler.
            base.CALLAZA_m_COMBO_SELECT_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// Runs after a choose-from-list selection on form 120060803. It collects linked business
        /// partners (ConnBP) of the chosen rows that are not yet on the form. They are kept in
        /// callaza_i_alConnBP and callaza_i_bWriteBPfromCFL is raised so they can be written later.
        /// </summary>
        protected override void CALLAZA_m_CHOOSE_FROM_LIST_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            if (CALLAZA_m_EnabledAction(false))
            {
                // The event is read through IChooseFromListEvent to get the list id, the selected
                // rows and the item and column it came from.
                IChooseFromListEvent oCFLEvent = (IChooseFromListEvent)pVal;
                string sCFL_ID = oCFLEvent.ChooseFromListUID;
                SAPbouiCOM.Form oForm = CALLAZA_p_SboApplication.Forms.Item(oCFLEvent.FormUID);

                // bAddCFL ends true only if the form has at least one choose-from-list and none of
                // them has UniqueID "-1". Example: lists "CFL_2" and "CFL_3" give true, while "-1"
                // and "CFL_2" give false, and so does a form with no lists.
                bool bAddCFL = false;
                //pokud formular jeste nema definovane
                if (oForm.ChooseFromLists.Count > 0)
                {
                    bAddCFL = true;
                    foreach (SAPbouiCOM.ChooseFromList oCFL in oForm.ChooseFromLists)
                    {
                        if (oCFL.UniqueID == "-1")
                        {
                            bAddCFL = false;
                            break;
                        }
                    }
                }

                if (bAddCFL)
                {
                    SAPbouiCOM.ChooseFromList oCFL = oForm.ChooseFromLists.Item(sCFL_ID);
                    SAPbouiCOM.DataTable oDataTable = oCFLEvent.SelectedObjects;
                    // A null table means no rows came back, and nothing is collected.
                    if (oDataTable != null)
                    {
                        try
                        {
                            switch (oForm.TypeEx)
                            {
                                case "120060803":
                                    // Only the CFL on matrix 10000085, column 10000003 collects
                                    // linked partners; other items on this form are left alone.
                                    if (oCFLEvent.ItemUID == "10000085" && oCFLEvent.ColUID == "10000003")
                                    {
                                        if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("ZAP", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                                        {
                                            // The value of item 10000084 is unboxed to bool.
                                            // Collection runs only while it is true. A non-bool
                                            // value throws here, and the outer catch shows the
                                            // message.
                                            if ((bool)CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(oForm, "10000084"))
                                            {
                                                // Partners are collected once per pending write. The
                                                // close handler for form 120060803 clears the flag
                                                // again, so the next CFL on a reopened form collects
                                                // anew.
                                                if (callaza_i_bWriteBPfromCFL == false)
                                                {
                                                    try
                                                    {
                                                        // Old results are dropped first so the list holds
                                                        // only partners from this selection.
                                                        callaza_i_alConnBP.Clear();
                                                        string sBP;
                                                        ArrayList alCardCodes = new ArrayList();
                                                        ArrayList alConnBPs = new ArrayList();
                                                        ArrayList alBPsForAdd = new ArrayList();
                                                        // Snapshot of the partners already on the form: the
                                                        // CardCode and ConnBP of each OCRD data-source row,
                                                        // trimmed, in two lists. With no rows both lists
                                                        // stay empty and only the chosen rows count.
                                                        SAPbouiCOM.DBDataSource dbdBP = oForm.DataSources.DBDataSources.Item("OCRD");
                                                        if (dbdBP.Size > 0)
                                                        {
                                                            for (int i = 0; i < dbdBP.Size; i++)
                                                            {
                                                                alCardCodes.Add(dbdBP.GetValue("CardCode", i).Trim());
                                                                alConnBPs.Add(dbdBP.GetValue("ConnBP", i).Trim());
                                                            }
                                                        }

                                                        // Chosen card codes join alCardCodes without
                                                        // duplicates. A non-empty ConnBP goes into
                                                        // alBPsForAdd only if no row already on the form
                                                        // links to it. alBPsForAdd itself is not
                                                        // deduplicated, so two chosen rows with the same
                                                        // ConnBP add it twice.
                                                        for (int i = 0; i < oDataTable.Rows.Count; i++)
                                                        {
                                                            sBP = oDataTable.GetValue("CardCode", i).ToString();
                                                            if (alCardCodes.Contains(sBP) == false)
                                                                alCardCodes.Add(sBP);

                                                            sBP = oDataTable.GetValue("ConnBP", i).ToString();
                                                            if (sBP != "" && alConnBPs.Contains(sBP) == false)
                                                                alBPsForAdd.Add(sBP);
                                                        }

                                                        // Stores each candidate that is neither on the form
                                                        // nor among the chosen codes, and raises
                                                        // callaza_i_bWriteBPfromCFL once any is stored.
                                                        // Example: the form has C1, and the user picks C2
                                                        // (ConnBP C3) and C4 (ConnBP C2). C3 is stored; C2
                                                        // is skipped because it was chosen.
                                                        for (int i = 0; i < alBPsForAdd.Count; i++)
                                                        {
                                                            if (alCardCodes.Contains(alBPsForAdd[i]) == false && alCardCodes.Contains(alBPsForAdd[i]) == false)
                                                            {
                                                                callaza_i_alConnBP.Add(alBPsForAdd[i]);
                                                                callaza_i_bWriteBPfromCFL = true;
                                                            }
                                                        }
                                                    }
                                                    catch (Exception e) { CALLAZA_p_SboApplication.MessageBox(e.Message); }
                                                }
                                            }
                                        }
                                    }
                                    break;
                            }
                        }
                        catch (Exception e) { CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(e.Message); }
                    }
                }
            }

            base.CALLAZA_m_CHOOSE_FROM_LIST_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// Before a click is processed, this can refuse the add of a Pokladna document (forms 170
        /// and 426) when CALLAZA_m_IsMyPoklDocNum rejects it. If the check passes, the click goes
        /// to the Pokladna click handler.
        /// </summary>
        protected override void CALLAZA_m_CLICK_BeforeActionTRUE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            // The default lets the click through; only a failed validation or an exception cancels
            // it.
            BubbleEvent = true;

            #region Pokladna
            //Pokladna
            try
            {
                if (CALLAZA_m_EnabledAction(false))
                {
                    switch (pVal.FormTypeEx)
                    {
                        case "170": //Platby prigde
                        case "426": //Vydavky 
                            #region Pokladna
                            //Pokladna
                            //code added to force the mandatory field validation.
                            if (CALLAZA_m_IsFormPokladna(pVal.FormUID))
                            {
                                if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("POKL", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                                {
                                    #region validácia mandatory controlu
                                    string sValidResult = "";
                                    // Validation applies only in add mode, to button "1", and when
                                    // no find key is pending. An empty callaza_i_sFindKey means no
                                    // find is in progress.
                                    if (callaza_i_sFindKey == "" && pVal.FormMode == Convert.ToInt32(SAPbouiCOM.BoFormMode.fm_ADD_MODE) && pVal.ItemUID == "1" && !CALLAZA_m_IsMyPoklDocNum(pVal.FormUID, ref sValidResult))
                                    {
                                        // Cancelling here stops the add. The message is the
                                        // localized text for this handler followed by the details
                                        // CALLAZA_m_IsMyPoklDocNum wrote into sValidResult.
                                        BubbleEvent = false;
                                        callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_CLICK_BeforeActionTRUE_01");
                                        callaza_i_sErrMsg += sValidResult;
                                        CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1);
                                    }
                                    #endregion validácia mandatory controlu
                                    
                                    #region Pokladna
                                    //Pokladna
                                    if (BubbleEvent) CALLAZA_Pokladna.CALLAZA_m_HandleFormPokladna_ClickT(pVal);
                                    #endregion Pokladna
                                }
                            }
                            #endregion Pokladna
                            break;
                    }
                }
            }
            catch
            {
                // Any exception in the Pokladna path cancels the click, so a failed check never
                // lets the add through.
                BubbleEvent = false;
            }
            #endregion Pokladna

            // When the click was cancelled, the base handler is skipped as well.
            if (BubbleEvent)
                base.CALLAZA_m_CLICK_BeforeActionTRUE(ref pVal, out BubbleEvent);

        }

        /// <summary>
        /// Before a double click is processed, handles the PLPR choose-from-list form 10072 and
        /// form 9999. Unlike most handlers here, there is no try/catch, so exceptions from these
        /// handlers reach the caller.
        /// </summary>
        protected override void CALLAZA_m_DOUBLE_CLICK_BeforeActionTRUE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;

            switch (pVal.FormTypeEx)
            {
                #region CFL_PLPR
                case "10072"://CFL_10072 - PLPR
                    // Passing true shows the add-on's failure message if it is active but its
                    // startup checks failed.
                    if (CALLAZA_m_EnabledAction(true))
                    {
                        if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("PREC", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                        {
                            // Row 0 is the matrix header row in SAP Business One, so double clicks
                            // on column titles are ignored.
                            if (pVal.Row != 0)
                            {
                                // The handler sets BubbleEvent itself through the out parameter
                                // and can cancel the double click.
                                CALLAZA_m_HandleFormCFL10072(ref pVal, out BubbleEvent);
                            }
                        }
                    }
                    break;
                #endregion CFL_PLPR
                #region F9999
                case "9999"://9999
                    if (CALLAZA_m_EnabledAction(true))
                    {
                        // Form 9999 needs no module licence here, only an enabled add-on.
                        CALLAZA_m_HandleForm9999(pVal);
                    }
                    break;
                #endregion F9999
            }

            if (BubbleEvent)
                base.CALLAZA_m_DOUBLE_CLICK_BeforeActionTRUE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// After a double click on a data row of item 3 in form 155, runs the CENSPEC handler when
        /// that module is licensed.
        /// </summary>
        protected override void CALLAZA_m_DOUBLE_CLICK_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            string sFormType = pVal.FormTypeEx;

            //155
            if (sFormType == "155" && pVal.ItemUID == "3" && pVal.Row != 0 && CALLAZA_m_EnabledAction(false))
            {
                if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("CENSPEC", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                {
                    CALLAZA_m_HandleF155_DC_CenSpec(ref pVal);
                }
            }

            base.CALLAZA_m_DOUBLE_CLICK_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// Before a button press, can cancel it for Pokladna adds, for CFL form 10072 and for form
        /// 608. It also forwards presses on form 9999. A cancelled press skips the base handler.
        /// </summary>
        protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;

            try
            {
                if (CALLAZA_m_EnabledAction(false))
                {
                    switch (pVal.FormTypeEx)
                    {
                        #region Pokladna
                        //Pokladna
                        case "170": //Platby prigde
                        case "426": //Vydavky 
                            if (CALLAZA_m_IsFormPokladna(pVal.FormUID))
                            {
                                if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("POKL", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                                {
                                    // Only the add button (item 1) in add mode triggers the demo
                                    // check and the Pokladna press handler; other presses pass
                                    // through untouched.
                                    if (pVal.FormMode == Convert.ToInt32(SAPbouiCOM.BoFormMode.fm_ADD_MODE) && pVal.ItemUID == "1")
                                    {
                                        // A failed demo/license check blocks the add and shows the
                                        // reason, which CALLAZA_m_CheckDemo returns in
                                        // callaza_i_sErrMsg.
                                        if (CALLAZA_DEMO.CALLAZA_m_CheckDemo(this, CALLAZA_p_Bussiness, out callaza_i_sErrMsg, false, "POKL") == false)
                                        {
                                            BubbleEvent = false;
                                            CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1);
                                        }

                                        if (BubbleEvent)
                                        {
                                            // The Pokladna press handler runs only when the demo
                                            // check allowed the add.
                                            CALLAZA_Pokladna.CALLAZA_m_HandleFormPokladna_ItemPressedT(pVal);
                                        }
                                    }
                                }
                            }
                            break;
                        #endregion Pokladna
                        #region F9999
                        case "9999"://9999
                            // Form 9999 is handled without a module licence check, and this
                            // handler cannot cancel the press.
                            CALLAZA_m_HandleForm9999(pVal);
                            break;
                        #endregion F9999
                        #region CFL_PLPR
                        case "10072"://CFL_10072 - PLPR
                            if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("PREC", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                            {
                                if (pVal.Row != 0)
                                {
                                    // As with a double click, the CFL handler can cancel the press
                                    // through the out parameter; header-row presses are ignored.
                                    CALLAZA_m_HandleFormCFL10072(ref pVal, out BubbleEvent);
                                }
                            }
                            break;
                        #endregion CFL_PLPR
                        #region formulár 608
                        case "608":
                            if (CALLAZA_m_EnabledAction(false))
                            {
                                if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("CENSPEC", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                                {
                                    // The handler's return value becomes BubbleEvent, so false
                                    // cancels the press on form 608 and skips the base handler.
                                    BubbleEvent = CALLAZA_m_HandleF608_IP_CenSpec(ref pVal);
                                }
                            }
                            break;
                        #endregion formulár 608
                    }
                }
            }
            catch { }

            // If an exception was swallowed above, BubbleEvent keeps whatever value it had when
            // the exception was thrown.
            if (BubbleEvent)
                base.CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// After a button press, starts the follow-up work for each form: ABO definition, Pokladna,
        /// account segmentation, journal import, storno, CENSPEC, BPPL and form 134. The press can
        /// no longer be cancelled, so messages only inform the user. Errors are swallowed and the
        /// base handler always runs.
        /// </summary>
        protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                if (CALLAZA_m_EnabledAction(false))
                {
                    switch (pVal.FormTypeEx)
                    {
                        #region ABODef
                        // 19.4.2012
                        case "505": //Project code header
                            if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("PLPR", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                            {
                                switch (pVal.ItemUID)
                                {
                                    // Only the add-on button CALLAZA_BABO on form 505 is handled;
                                    // other items on that form are ignored.
                                    case "CALLAZA_BABO":
                                        CALLAZA_m_HandleForm505_ABODef(ref pVal);
                                        break;
                                }
                            }
                            break;
                        #endregion ABODef

                        #region Pokladna
                        //Pokladna
                        case "170": //Platby prigde
                        case "426": //Vydavky 
                            if (CALLAZA_m_IsFormPokladna(pVal.FormUID))
                            {
                                if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("POKL", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                                {
                                    // The caller-form reference is passed on so the Pokladna
                                    // handler can act on the form that opened this one.
                                    CALLAZA_Pokladna.CALLAZA_m_HandleFormPokladna_ItemPressedF(pVal, CALLAZA_p_CallerForm);
                                }
                            }
                            break;
                        #endregion Pokladna

                        #region F138
                        //F138
                        case "138":
                            // Form 138 is checked against the POKL licence; pressing item 1 runs
                            // CALLAZA_m_HandleForm138_ActSep only while account segmentation is
                            // enabled on the add-on.
                            if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("POKL", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                            {
                                if (pVal.ItemUID == "1")
                                {
                                    if (CALLAZA_p_AddOn.CALLAZA_p_EnableAccountSegmentation)
                                    {
                                        CALLAZA_m_HandleForm138_ActSep();
                                    }
                                }
                            }
                            break;
                        #endregion F138

                        #region formulár SAP IMPD
                        //formulár SAP IMPD
                        //CALLAZA_BIMPD
                        case "392":
                            // The import button on form 392 leads to one of four outcomes. In add
                            // mode with the demo check passed and an empty journal, the file is
                            // requested. With lines already present, message _03 is shown. When
                            // the demo check fails, its own message is shown. Outside add mode,
                            // message _01 is shown.
                            if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("IMPD", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                            {
                                if (pVal.ItemUID == "CALLAZA_BIMPD" && pVal.FormMode == (int)SAPbouiCOM.BoFormMode.fm_ADD_MODE)
                                {
                                    if (CALLAZA_DEMO.CALLAZA_m_CheckDemo(this, CALLAZA_p_Bussiness, out callaza_i_sErrMsg, true, "IMPD"))
                                    {
                                        callaza_i_sboFormIMPD = CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);
                                        SAPbouiCOM.DBDataSource dbdJDT = callaza_i_sboFormIMPD.DataSources.DBDataSources.Item("JDT1");
                                        // An empty journal holds exactly one JDT1 row with a blank
                                        // Account. An entered account or more than one row counts
                                        // as existing lines, and the import is refused.
                                        if (dbdJDT.Size == 1 && dbdJDT.GetValue("Account", 0).Trim() == "")
                                        {
                                            // The form is stored in callaza_i_sboFormIMPD before
                                            // the file is requested, so the import can write into
                                            // it.
                                            CALLAZA_m_GetFile();
                                        }
                                        else
                                        {
                                            callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE_03");
                                            CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK");
                                        }
                                    }
                                    else
                                    {
                                        // callaza_i_sErrMsg was filled through the out parameter
                                        // of CALLAZA_m_CheckDemo, so the user sees why the demo
                                        // check failed.
                                        CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK");
                                    }
                                }
                                else if (pVal.ItemUID == "CALLAZA_BIMPD")
                                {
                                    callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE_01");
                                    CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK");
                                }
                            }
                            break;
                        #endregion formulár SAP IMPD

                        #region formulár SAP GET
                        //formulár SAP GET
                        case "60090":
                            if (pVal.ItemUID == "CALLAZA_BSTF" && CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("HOTP", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                            {
                                // Only the add-on button CALLAZA_BSTF on form 60090 under the HOTP
                                // licence starts the storno enabling step.
                                CALLAZA_m_StornoFakturaPlatbaEnabled(ref pVal);
                            }
                            break;
                        #endregion formulár SAP GET

                        #region formular SAP 608
                        case "608":
                            if (pVal.ItemUID == "CALLAZA_BOK" && CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("CENSPEC", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                            {
                                // The same CENSPEC handler runs before the press; its return value
                                // is ignored here because an after-action event cannot be
                                // cancelled.
                                CALLAZA_m_HandleF608_IP_CenSpec(ref pVal);
                            }
                            break;
                        #endregion formular SAP 608

                        #region Form 120060805
                        case "120060805":
                            // "IP" tells the shared handler for form 120060805 that a button press
                            // called it; form activation passes "A".
                            CALLAZA_m_HandleF120060805(ref pVal, "IP");
                            break;
                        #endregion Form 120060805
                        #region Forms WELRILIO_BPPL
                        case "WELRILIO_BPPL":
                            // BPPL forms need only an enabled add-on; no module licence is checked
                            // here.
                            m_HandleFormBPPL(pVal);
                            break;
                        #endregion Forms WELRILIO_BPPL
                        #region formular SAP 134
                        case "134":
                            // The button is handled only when the form is in OK mode.
                            if (pVal.ItemUID == "CALLAZA_BOBUKB" && pVal.FormMode == (int)SAPbouiCOM.BoFormMode.fm_OK_MODE)
                            {
                                // m_HandleForm134_BOVBU receives the event by reference, like the
                                // other form handlers.
                                m_HandleForm134_BOVBU(ref pVal);
                            }
                            break;
                            #endregion formular SAP 134
                    }
                }
            }
            catch { }

            base.CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// When a form 120060805 gets focus and callaza_i_bF120060805Close is set, closes that form
        /// once. Errors are ignored.
        /// </summary>
        protected override void CALLAZA_m_GOT_FOCUS_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {

            #region F120060805
            try
            {
                if (CALLAZA_m_EnabledAction(false))
                {
                    switch (pVal.FormTypeEx)
                    {
                        #region Form 120060805
                        case "120060805":
                            if (callaza_i_bF120060805Close)
                            {
                                // The flag is cleared before Close, so a failing close or a later
                                // focus event never tries again.
                                callaza_i_bF120060805Close = false;
                                try
                                {
                                    // A close error is swallowed by its own catch, so the outer
                                    // handler and the base call continue normally.
                                    CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID).Close();
                                }
                                catch { }
                            }
                            break;
                        #endregion Form 120060805
                    }
                }
            }
            catch { }
            #endregion F120060805

            base.CALLAZA_m_GOT_FOCUS_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// After a field of a Pokladna form (170 or 426) loses focus, passes the event to the
        /// Pokladna lost-focus handler when the form instance is accepted and POKL is licensed.
        /// </summary>
        protected override void CALLAZA_m_LOST_FOCUS_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            #region Pokladna
            //Pokladna
            try
            {
                if (CALLAZA_m_EnabledAction(false))
                {
                    switch (pVal.FormTypeEx)
                    {
                        case "170": //Platby prigde
                        case "426": //Vydavky 
                            if (CALLAZA_m_IsFormPokladna(pVal.FormUID))
                            {
                                if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("POKL", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                                {
                                    CALLAZA_Pokladna.CALLAZA_m_HandleFormPokladna_LostFocusF(pVal);
                                }
                            }
                            break;
                    }
                }
            }
            catch
            {
            }
            #endregion Pokladna

            base.CALLAZA_m_LOST_FOCUS_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// After validation of a field on a Pokladna form (170 or 426), runs the Pokladna validate
        /// handler under the same form and licence checks as the other Pokladna events.
        /// </summary>
        protected override void CALLAZA_m_VALIDATE_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            #region Pokladna
            //Pokladna
            try
            {
                if (CALLAZA_m_EnabledAction(false))
                {
                    switch (pVal.FormTypeEx)
                    {
                        case "170": //Platby prigde
                        case "426": //Vydavky 
                            if (CALLAZA_m_IsFormPokladna(pVal.FormUID))
                            {
                                if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("POKL", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                                {
                                    CALLAZA_Pokladna.CALLAZA_m_HandleFormPokladna_ValidateF(pVal);
                                }
                            }
                            break;
                    }
                }
            }
            catch
            {
            }
            #endregion Pokladna

            base.CALLAZA_m_VALIDATE_BeforeActionFALSE(ref pVal, out BubbleEvent);

        }

        /// <summary>
        /// After a Pokladna document (form 170 or 426) is added, runs the Pokladna add handler and
        /// then prints the new document. Errors from either step are swallowed, including those
        /// CALLAZA_m_HandlePrinting rethrows.
        /// </summary>
        protected override void CALLAZA_m_FORM_DATA_ADD_BeforeActionFALSE(ref SAPbouiCOM.BusinessObjectInfo BusinessObjectInfo, out bool BubbleEvent)
        {
            #region Pokladna
            //Pokladna
            try
            {
                if (CALLAZA_m_EnabledAction(false))
                {
                    switch (BusinessObjectInfo.FormTypeEx)
                    {
                        case "170": //Platby prigde
                        case "426": //Vydavky 
                            if (CALLAZA_m_IsFormPokladna(BusinessObjectInfo.FormUID))
                            {
                                if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("POKL", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                                {
                                    CALLAZA_Pokladna.CALLAZA_m_HandleFormPokladna_FormDataAddF(BusinessObjectInfo);

                                    // Printing runs after the add handler, because the print path
                                    // asks the Pokladna code for the number of the document just
                                    // added.
                                    CALLAZA_m_HandlePrinting(BusinessObjectInfo.FormTypeEx);
                                }
                            }
                            break;
                    }
                }
            }
            catch
            {
            }
            #endregion Pokladna

            base.CALLAZA_m_FORM_DATA_ADD_BeforeActionFALSE(ref BusinessObjectInfo, out BubbleEvent);
        }

        /// <summary>
        /// After a Pokladna document loads, lets the Pokladna code set the form modes for the
        /// loaded document.
        /// </summary>
        protected override void CALLAZA_m_FORM_DATA_LOAD_BeforeActionFALSE(ref SAPbouiCOM.BusinessObjectInfo BusinessObjectInfo, out bool BubbleEvent)
        {
            #region Pokladna
            //Pokladna
            try
            {
                if (CALLAZA_m_EnabledAction(false))
                {
                    switch (BusinessObjectInfo.FormTypeEx)
                    {
                        case "170": //Platby prigde
                        case "426": //Vydavky 
                            if (CALLAZA_m_IsFormPokladna(BusinessObjectInfo.FormUID))
                            {
                                if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("POKL", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                                {
                                    CALLAZA_Pokladna.CALLAZA_m_HandleFormPokladna_SetFormModes(BusinessObjectInfo);
                                }
                            }
                            break;
                    }
                }
            }
            catch
            {
            }
            #endregion Pokladna

            base.CALLAZA_m_FORM_DATA_LOAD_BeforeActionFALSE(ref BusinessObjectInfo, out BubbleEvent);
        }

        /// <summary>
        /// Runs before a form closes. Form 608 can refuse to close, and form 392 cannot close while
        /// callaza_i_bThread is set.
        /// </summary>
        protected override void CALLAZA_m_FORM_CLOSE_BeforeActionTRUE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            // Closing is allowed unless the CENSPEC handler for form 608 refuses it, or form 392
            // is closed while callaza_i_bThread is set.
            BubbleEvent = true;

            #region formular SAP 608
            try
            {
                if (CALLAZA_m_EnabledAction(false))
                {
                    switch (pVal.FormTypeEx)
                    {
                        case "608":
                            if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("CENSPEC", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                            {
                                // The handler's return value decides whether form 608 may close;
                                // false keeps it open.
                                BubbleEvent = CALLAZA_m_HandleF608_FC_CenSpec(ref pVal);
                            }
                            break;
                    }
                }
            }
            catch
            {
            }
            #endregion formular SAP 608

            #region F392 13.12.2012 部
            // This switch runs even when the add-on is disabled, because it has no
            // CALLAZA_m_EnabledAction check.
            switch (pVal.FormTypeEx)
            {
                case "392":
                    // While callaza_i_bThread is set, form 392 stays open. callaza_i_sMenu1296 is
                    // cleared only when the form is really allowed to close.
                    if (callaza_i_bThread)
                        BubbleEvent = false;
                    else
                        callaza_i_sMenu1296 = "";
                    break;
                case "-141"://2013.06.11
                case "-65309"://2013.06.11
                case "-133"://2013.06.12
                case "-179"://2013.06.12
                case "-181"://2013.06.12
                case "-70002"://2013.06.12
                case "-70008"://2013.06.12
                case "-170":
                    // Closing any of these form types only clears callaza_i_sMenu1296; their close
                    // is never blocked.
                    callaza_i_sMenu1296 = "";
                    break;
            }
            #endregion F392 13.12.2012 部

            // A refused close also skips the base handler.
            if (BubbleEvent)
                base.CALLAZA_m_FORM_CLOSE_BeforeActionTRUE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// After a form closes, tells the calling add-on form that a choose-from-list finished
        /// (forms 10001, 10003, 10017, 10019, 10022 and 10072). It also resets the
        /// partner-collection flag for form 120060803 and runs the close handler for form 9999.
        /// </summary>
        protected override void CALLAZA_m_FORM_CLOSE_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            #region CFL_1
            try
            {
                if (CALLAZA_m_EnabledAction(false))
                {
                    switch (pVal.FormTypeEx)
                    {
                        #region CFL_PLPR
                        case "10001":
                            // Form 10001 belongs to the PLPR licence and the other list forms to
                            // PREC, but both go through CALLAZA_m_HandleFormCFL.
                            if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("PLPR", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                            {
                                CALLAZA_m_HandleFormCFL(pVal);
                            }
                            break;
                        #endregion CFL_PLPR
                        #region CFL_PREC
                        case "10003":
                        case "10017":
                        case "10019":
                        case "10022":
                        case "10072":
                            if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("PREC", CALLAZA_DEMO.CALLAZA_p_UseDemo, false))
                            {
                                CALLAZA_m_HandleFormCFL(pVal);
                            }
                            break;
                        #endregion CFL_PREC
                        #region 120060803
                        case "120060803":
                            // Clearing the flag lets the next CFL selection on a reopened form
                            // 120060803 collect linked partners again.
                            callaza_i_bWriteBPfromCFL = false;
                            break;
                        #endregion 120060803
                        #region F9999
                        case "9999":
                            CALLAZA_m_HandleForm9999C(pVal);
                            break;
                            #endregion F9999
                    }
                }
            }
            catch { }
            #endregion CFL_1

            base.CALLAZA_m_FORM_CLOSE_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        #region Public Methods

        #region Public Overriden Methods

        #region doadded Methods

        /// <summary>
        /// Bez hlasenia: ako CALLAZA_m_EnabledAction(false)
        /// </summary>
        private bool CALLAZA_m_EnabledAction()
        {
            // This overload never shows a message; it gives the same result as calling with false.
            return CALLAZA_m_EnabledAction(false);
        }

        /// <summary>
        /// Tlac pokladnicneho dokladu po pridani (170 prijem, 426 vydaj). Layout typu dokladu (SQL 15) sa nastavi
        /// ako predvoleny (SQL 16), pridany doklad pokladne sa zobrazi hladanim (ako pri pohybe po dokladoch
        /// pokladne), klient ho vytlaci (menu 520) a formular sa vrati na novy doklad. Bez layoutu sa netlaci.
        /// </summary>
        private void CALLAZA_m_HandlePrinting(string callaza_a_sFormTypeEx)
        {
            #region try
            try
            {
                // The active form is taken to be the Pokladna document whose add event called this
                // method.
                SAPbouiCOM.Form sboForm = CALLAZA_p_SboApplication.Forms.ActiveForm;
                // typ layoutu: prijem RCT2 (ORCT), vydaj VPM2 (OVPM)
                string sTypeCode = callaza_a_sFormTypeEx == "170" ? "RCT2" : "VPM2";
                // An empty number means there is no document to print, and nothing else happens.
                string sDocNum = CALLAZA_Pokladna.CALLAZA_m_HandleFormPokladna_PrintOnAdd(sboForm);
                // The layout query template gets the type code in place of callaza_parameter1. Its
                // first value is the layout; an empty result skips printing.
                string sLayout = CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_i_sSelectLayoutSAP.Replace("callaza_parameter1", sTypeCode));
                if (sDocNum != "" && sLayout != "")
                {
                    // Single quotes in the layout value are doubled, so a value like O'K becomes
                    // O''K and stays inside the SQL string literal of the default-layout command.
                    CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(callaza_i_sSelectSetDefaultLayoutSAP.Replace("callaza_parameter1", sTypeCode).Replace("callaza_parameter2", sLayout.Replace("'", "''")));
                    // The document number is stored before the menu calls as the key for the find
                    // that starts next. While it is non-empty, the click handler skips its
                    // add-mode validation.
                    callaza_i_sFindKey = sDocNum;
                    // The order matters: find (1281) brings up the added document, print (520)
                    // acts on it, and add (1282) then switches the form back to a new document.
                    CALLAZA_p_SboApplication.ActivateMenuItem("1281");
                    CALLAZA_p_SboApplication.ActivateMenuItem("520");
                    CALLAZA_p_SboApplication.ActivateMenuItem("1282");
                }
            }
            #endregion try
            #region catch
            catch (System.Exception ex)
            {
                // Errors go back to the caller; the data-add handler, the only caller here,
                // swallows them.
                throw ex;
            }
            #endregion catch
        }

        /// <summary>
        /// Returns true only when the add-on is active and its startup checks passed. When it is
        /// active but the checks failed, a message naming the main add-on is shown, and only if
        /// callaza_a_bMessageBox is true.
        /// </summary>
        private bool CALLAZA_m_EnabledAction(bool callaza_a_bMessageBox)
        {
            bool CALLAZA_m_EnabledAction = false;

            #region try
            try
            {
                // Both flags must be true: an active add-on whose startup checks failed still
                // returns false.
                if (CALLAZA_p_AddOn.CALLAZA_p_AddOnActive && CALLAZA_p_AddOn.CALLAZA_p_AddOnWasAllOK)
                {
                    CALLAZA_m_EnabledAction = true;
                }
                else if (CALLAZA_p_AddOn.CALLAZA_p_AddOnActive && !CALLAZA_p_AddOn.CALLAZA_p_AddOnWasAllOK && callaza_a_bMessageBox)
                {
                    // The %par1% placeholder in the localized text is replaced with the main
                    // add-on's name, so the user learns which add-on failed its checks.
                    callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_EnabledAction_01");
                    callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", CALLAZA_p_AddOn.CALLAZA_p_MainAddOn.CALLAZA_p_AddOnName);
                    CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1);
                }
            }
            #endregion try
            #region catch
            catch (System.Exception ex)
            {
                // Exceptions, for example from loading the message text, go to the calling event
                // handler; most of those swallow them.
                throw ex;
            }
            #endregion catch

            // An inactive add-on returns false without any message, whatever the argument.
            return CALLAZA_m_EnabledAction;
        }

        /// <summary>
        /// Reports the end of a choose-from-list to the form that opened it. CALLAZA_FDPZP receives
        /// the list's form type, and CALLAZA_FDPREC receives a flag. The caller reference is then
        /// cleared so only one close is reported; other caller types keep the reference.
        /// </summary>
        private void CALLAZA_m_HandleFormCFL(SAPbouiCOM.ItemEvent pVal)
        {
            #region try
            try
            {
                #region pokud je nevolana forma null a nebo volajuca nevolby
                // With no caller form, nothing is reported and the close has no effect here.
                if (CALLAZA_p_CallerForm != null)
                {
                    // The caller is cast to the class its form name matches before the result is
                    // set; other names leave the caller reference in place.
                    switch (CALLAZA_p_CallerForm.CALLAZA_p_FormName)
                    {
                        case "CALLAZA_FDPZP":
                            ((CALLAZA_FDPZP)CALLAZA_p_CallerForm).CALLAZA_p_EndCFLs = pVal.FormTypeEx;
                            CALLAZA_p_CallerForm = null;
                            break;
                        case "CALLAZA_FDPREC":
                            ((CALLAZA_FDPREC)CALLAZA_p_CallerForm).CALLAZA_p_EndCFL = true;
                            CALLAZA_p_CallerForm = null;
                            break;
                    }
                }
                #endregion pokud je nevolana forma null a nebo volajuca nevolby
            }
            #endregion try
            #region catch
            catch (System.Exception ex)
            {
                // Exceptions go back to the form-close handler, which swallows them.
                throw ex;
            }
            #endregion catch
        }
        #endregion doadded Methods

        #endregion Public Overriden Methods

        #endregion Public Methods
    }
}

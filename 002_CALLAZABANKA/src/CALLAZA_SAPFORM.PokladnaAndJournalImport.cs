/*
 * Helpers for SAP Business One forms: checks on document forms and on forms with an sTypPokl item,
 * a message box listing rows from the callaza_i_sSelectDatumPLPR query, syncing the account
 * segment separator, and a CSV batch import into matrix 76 of a form. CALLAZA_m_CreateImportButton
 * adds the CALLAZA_BIMPD button. The import starts when CALLAZA_m_GetFile runs
 * CALLAZA_m_ThreadGetFile on an STA thread. That method asks for a file, checks the OJDT query for
 * its name, then calls CALLAZA_m_ImportDavky, which reads lines via
 * CALLAZA_m_ReadDataLinesFromFile, checks columns with CALLAZA_m_VerifyColumns and fills header
 * items plus two matrix rows per line. callaza_i_sErrMsg is shared scratch text across methods and
 * threads, and SQL is built by replacing callaza_parameterN placeholders in template strings.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using System.Text;
using CALLAZA.Base;
using CALLAZA.Base.Form;

using SAPbouiCOM;
using TorneVoCOM;

namespace CALLAZA.BANKA
{
    public partial class CALLAZA_SAPFORM : CALLAZA_Form
    {
        /// <summary>
        /// dokladove formy s ciselnym rozsahem zacinajiciho alespon 1
        /// </summary>
        private bool CALLAZA_m_IsValidPLPRForm(string callaza_a_sFormUID)
        {
            // bRet starts false, so a missing form, a missing data source or an empty value all
            // yield false.
            bool bRet = false;

            // DocEntry is read from the first DB data source. If that read throws, the catch
            // retries with TransId on the same source, so forms whose first source has no DocEntry
            // field are still tested.
            try
            {
                Form sboForm = base.CALLAZA_p_SboApplication.Forms.Item(callaza_a_sFormUID);
                bRet = sboForm.DataSources.DBDataSources.Item(0).GetValue("DocEntry", 0).Trim() != "";
            }
            catch
            {
                try
                {
                    Form sboForm = base.CALLAZA_p_SboApplication.Forms.Item(callaza_a_sFormUID);
                    bRet = sboForm.DataSources.DBDataSources.Item(0).GetValue("TransId", 0).Trim() != "";
                }
                catch
                {
                }
            }
            // Any exception in the fallback is swallowed, so the caller gets false rather than an
            // error.
            return bRet;
        }
        private void CALLAZA_m_DisplayPLPRDate(ref Form callaza_a_sboForm, ref SAPbouiCOM.MenuEvent pVal)
        {
            try
            {
                // The table name of the first DB data source picks both the key field and the type
                // code below. OJDT is keyed by TransId, every other table by DocEntry.
                string sTable = callaza_a_sboForm.DataSources.DBDataSources.Item(0).TableName;
                string sDocEntry;
                if (sTable == "OJDT")
                {
                    sDocEntry = callaza_a_sboForm.DataSources.DBDataSources.Item(0).GetValue("TransId", 0).Trim();
                }
                else
                {
                    sDocEntry = callaza_a_sboForm.DataSources.DBDataSources.Item(0).GetValue("DocEntry", 0).Trim();
                }
                // iRow stays -1 for every table except OJDT, and that -1 is still passed into the
                // query as callaza_parameter6.
                int iRow = -1;
                string sType = "";
                switch (sTable)
                {
                    case "OPCH":
                        // For OPCH and ODPO the draftKey field chooses between two codes. A
                        // trimmed value of exactly "-1" gives PF or PZ; anything else, including
                        // empty, gives FA or ZP.
                        if (callaza_a_sboForm.DataSources.DBDataSources.Item(0).GetValue("draftKey", 0).Trim() == "-1")
                            sType = "PF";
                        else
                            sType = "FA";
                        break;
                    case "ODPO":
                        if (callaza_a_sboForm.DataSources.DBDataSources.Item(0).GetValue("draftKey", 0).Trim() == "-1")
                            sType = "PZ";
                        else
                            sType = "ZP";
                        break;
                    case "OINV":
                        sType = "OF";
                        break;
                    case "ORIN":
                        sType = "OD";
                        break;
                    case "ORPC":
                        sType = "PC";
                        break;
                    case "OCPI":
                        sType = "CU";
                        break;
                    case "OCSI":
                        sType = "CS";
                        break;
                    case "ORCT":
                        sType = "DP";
                        break;
                    case "OJDT":
                        // The inner quote pair lets this one string hold two codes. Once it is
                        // wrapped in quotes it reads 'JE','JX', a list of two SQL literals, while
                        // the other cases become a single literal such as 'OF'.
                        sType = "JE','JX";
                        // The row index comes from _iPLPRojdtRow lowered by one, e.g. a field
                        // value of 3 sends 2.
                        iRow = _iPLPRojdtRow - 1;
                        break;
                }
                // A table not in the switch leaves sType empty, and a form without a key value
                // gives an empty sDocEntry. In either case no query runs and nothing is shown.
                if (sType != "" && sDocEntry != "")
                {
                    sType = "'" + sType + "'";
                    // Placeholders callaza_parameter1 to 6 in the template are filled by plain
                    // text replacement: type list, key, the three PLPR settings fields, then the
                    // row index.
                    string sSQL = callaza_i_sSelectDatumPLPR.Replace("callaza_parameter1", sType);
                    sSQL = sSQL.Replace("callaza_parameter2", sDocEntry);
                    sSQL = sSQL.Replace("callaza_parameter3", callaza_i_sPLPR1);
                    sSQL = sSQL.Replace("callaza_parameter4", callaza_i_sPLPR9);
                    sSQL = sSQL.Replace("callaza_parameter5", callaza_i_sPLPR8);
                    sSQL = sSQL.Replace("callaza_parameter6", iRow.ToString());
                    System.Data.DataTable dtTemp = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(sSQL);
                    try
                    {
                        // An empty result shows no message at all.
                        if (dtTemp != null && dtTemp.Rows.Count > 0)
                        {
                            string sRet = "";
                            foreach (System.Data.DataRow dr in dtTemp.Rows)
                            {
                                // Each row becomes one line: the date converted to SAP format, a
                                // tab, the sum formatted to two decimals and left-padded to 12
                                // characters, spaces and a tab, then the typ column, ending with
                                // CRLF.
                                sRet += CALLAZA_p_Bussiness.CALLAZA_m_ConvertDateSqlToSap(dr["dat"].ToString()) + "\t" + CALLAZA_p_Bussiness.CALLAZA_m_TransformNumberToString(CALLAZA_m_ParseDecimal(dr["sum"].ToString()), 2, true).PadLeft(12).ToString() + "   \t" + dr["typ"].ToString() + "\r\n";
                            }
                            base.CALLAZA_p_SboApplication.MessageBox(sRet, 1, "", "", "");
                        }
                    }
                    finally
                    {
                        // The table is released in finally, so it is freed even when formatting a
                        // row throws; the outer catch then shows that exception's message.
                        CALLAZA_p_Bussiness.CALLAZA_m_ReleaseDataTable(dtTemp);
                        dtTemp = null;
                    }
                }
            }
            catch (Exception ex)
            {
                base.CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");
            }
        }
        private bool CALLAZA_m_IsFormPokladna(string callaza_a_sFormUID)
        {
            bool bRet = false;
            try
            {
                // The item lookup throws when the form has no item with ID sTypPokl, so bRet
                // becomes true only when that item exists. A missing form also gives false.
                Item sboItem = callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.Item(callaza_a_sFormUID).Items.Item("sTypPokl");
                bRet = true;
            }
            catch
            {
            }
            return bRet;
        }
        private bool CALLAZA_m_IsMyPoklDocNum(string callaza_a_sFormUID, ref string callaza_a_sPokl)
        {
            bool bRet = false;
            // The ref value is cleared first, so callers get an empty string when the form or item
            // lookup fails before it is read.
            callaza_a_sPokl = "";
            try
            {
                Form sboForm = base.CALLAZA_p_SboApplication.Forms.Item(callaza_a_sFormUID);
                // Item "3" holds the value to match, and its trimmed text also decides which query
                // template is used.
                string sItem = CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(sboForm, "3").ToString().Trim();
                callaza_a_sPokl = CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(sboForm, "sTypPokl").ToString();
                // Form type "170" selects table ORCT; every other form type selects OVPM.
                string sTable = sboForm.TypeEx == "170" ? "ORCT" : "OVPM";
                string sSQL = "";
                // An empty value, or one whose first character is not numeric, uses the Pokl0
                // template; otherwise the Pokl template is used. E.g. "125" picks the second,
                // while "A125" or "" picks the first.
                if ((sItem == "") || (!char.IsNumber(sItem[0])))
                {
                    sSQL = callaza_i_sSelectDocNumPokl0;
                }
                else
                {
                    sSQL = callaza_i_sSelectDocNumPokl;
                }
                sSQL = sSQL.Replace("callaza_parameter0", sTable);
                // Single quotes are doubled before insertion, so AB'C becomes AB''C inside an SQL
                // literal.
                sSQL = sSQL.Replace("callaza_parameter1", callaza_a_sPokl.Replace("'", "''"));
                sSQL = sSQL.Replace("callaza_parameter2", sItem.Replace("'", "''"));
                // The first value returned is compared as text: anything other than "0" counts as
                // a match, and any exception yields false.
                bRet = CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(sSQL) != "0";
            }
            catch
            {
            }
            return bRet;
        }
        private void CALLAZA_m_HandleForm138_ActSep()
        {
            try
            {
                //05.2018 - pri zmene separatoru v systemovem formulari uprava separatoru v nasem nastaveni
                string sSQL;
                // The separator the add-on last stored is compared with the one currently held in
                // the SAP admin settings.
                string sUserSep = CALLAZA_p_AddOn.CALLAZA_p_AccountSegmentsSeparator;
                string sSapSep = "";
                CALLAZA_p_Bussiness.CALLAZA_m_GetAdminInfo("AccountSegmentsSeparator", ref sSapSep);
                // An empty or null admin value is treated as a single space, so the comparison and
                // the update always have a real string.
                sSapSep = string.IsNullOrEmpty(sSapSep) ? " " : sSapSep;
                if (sSapSep != sUserSep)
                {
                    // The update template gets the old separator as parameter1 and the new one as
                    // parameter2. The stored value changes only after the command succeeds, so a
                    // failure leaves the two different and a later call tries again.
                    sSQL = callaza_i_sSelectUpdateUcty1.Replace("callaza_parameter1", sUserSep);
                    sSQL = sSQL.Replace("callaza_parameter2", sSapSep);
                    if (CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(sSQL, out callaza_i_sErrMsg))
                    {
                        CALLAZA_p_AddOn.CALLAZA_p_AccountSegmentsSeparator = sSapSep;
                    }
                    else
                    {
                        base.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                    }
                }
            }
            catch (Exception ex)
            {
                base.CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");
            }
        }

        private void CALLAZA_m_CreateImportButton(ref ItemEvent pVal)
        {
            // The form is fetched outside the try, so a failed lookup goes to the caller instead
            // of to the message box below.
            Form sboForm = CALLAZA_p_AddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);
            try
            {
                // Freezing suppresses redraws while the button is added and placed. Both the
                // normal path and the catch unfreeze.
                sboForm.Freeze(true);
                Item itemImp = sboForm.Items.Add("CALLAZA_BIMPD", BoFormItemTypes.it_BUTTON);
                Item itemExp = null;
                try
                {
                    // CALLAZA_BIMP may be absent. Its lookup failure is swallowed, and itemExp
                    // stays null to select the other layout.
                    itemExp = sboForm.Items.Item("CALLAZA_BIMP");
                }
                catch
                {
                }
                if (itemExp != null)
                {
                    // The button is placed to the left of CALLAZA_BIMP by the gap between
                    // CALLAZA_BIMP and button "2". Without CALLAZA_BIMP, it is placed to the right
                    // of "2" by the gap between buttons "1" and "2".
                    itemImp.Left = 2 * itemExp.Left + itemExp.Width - sboForm.Items.Item("2").Left - sboForm.Items.Item("2").Width;
                }
                else
                {
                    // Example: with button "1" at Left 5 and button "2" at Left 70, the new button
                    // gets Left 135, which is 65 past button "2".
                    itemImp.Left = sboForm.Items.Item("2").Left + sboForm.Items.Item("2").Left - sboForm.Items.Item("1").Left;
                }
                // Top and Height copy button "1" so the new button sits in the same row; the width
                // is fixed at 90.
                itemImp.Top = sboForm.Items.Item("1").Top;
                itemImp.Width = 90;
                itemImp.Height = sboForm.Items.Item("1").Height;
                ((SAPbouiCOM.Button)itemImp.Specific).Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, System.Reflection.MethodBase.GetCurrentMethod().Name + "_01");
                sboForm.Freeze(false);
            }
            catch (Exception ex)
            {
                sboForm.Freeze(false);
                base.CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");
            }
        }
        private void CALLAZA_m_GetFile()
        {
            try
            {
                // The file dialog needs an STA thread, so it runs on a separate thread. The caller
                // returns at once, and callaza_i_bThread tells the caller whether a dialog is
                // still open.
                System.Threading.Thread thr = new System.Threading.Thread(new System.Threading.ThreadStart(CALLAZA_m_ThreadGetFile));
                // The apartment state must be set before Start, because .NET no longer allows
                // changing it once the thread runs.
                thr.SetApartmentState(System.Threading.ApartmentState.STA);
                // Start returns immediately. The whole import, including all matrix filling, then
                // runs on this new thread.
                thr.Start();
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        private void CALLAZA_m_ThreadGetFile()
        {
            try
            {
                // The flag is raised first and cleared in the outer finally. It is reset on every
                // exit: cancel, missing file, chosen journal, finished import or exception.
                callaza_i_bThread = true;
                //
                callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, System.Reflection.MethodBase.GetCurrentMethod().Name + "_01");
                // The dialog's starting path comes from the U_WELRILIO_IMPDP entry of
                // p_Nastavenia.
                string sPath = CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_IMPDP"].ToString();
                string sStamp = CALLAZA_p_AddOn.CALLAZA_m_OpenFileDialog(sPath, callaza_i_sErrMsg, "CSV");
                // An empty result is treated as a cancelled dialog and ends the method without a
                // message.
                if (sStamp == "")
                    return;
                if (sStamp != "" && !File.Exists(sStamp))
                {
                    callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, System.Reflection.MethodBase.GetCurrentMethod().Name + "_02");
                    CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                    return;
                }
                bool bNext = false;
                string sFile;
                // The file name is the text after the last directory separator, or the whole
                // string when there is none, e.g. C:\data\batch1.csv gives batch1.csv.
                if (sStamp.LastIndexOf(Path.DirectorySeparatorChar) > -1)
                {
                    try
                    {
                        sFile = sStamp.Substring(sStamp.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                    }
                    catch
                    {
                        sFile = sStamp;
                    }
                }
                else
                {
                    sFile = sStamp;
                }
                //
                sFile = sFile.ToUpper().Replace(".CSV", "");
                string sRemark = "";
                //
                string sSQL = callaza_i_sSelectOJDT.Replace("callaza_parameter", sFile.Replace("'", "''"));
                System.Data.DataTable dtTemp = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(sSQL);
                try
                {
                    if (dtTemp.Rows.Count > 0)
                    {
                        callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, System.Reflection.MethodBase.GetCurrentMethod().Name + "_03");
                        // The localized text must hold four parts separated by ';': the message,
                        // with %par% for the file name, then three button captions in which '#'
                        // becomes '&'. Fewer parts make the indexing throw, and the outer catch
                        // reports it.
                        string[] sSplit = callaza_i_sErrMsg.Split(';');
                        callaza_i_sErrMsg = sSplit[0].Replace("%par%", sFile);
                        string sMBoxButton1 = sSplit[1].Replace("#", "&");
                        string sMBoxButton2 = sSplit[2].Replace("#", "&");
                        string sMBoxButton3 = sSplit[3].Replace("#", "&");
                        int iTest = CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 3, sMBoxButton1, sMBoxButton2, sMBoxButton3);
                        // Button 1 stores the first row's TransId, raises callaza_i_bFindOJDT and
                        // activates menu 1540, then returns without importing.
                        if (iTest == 1)
                        {
                            callaza_i_sTransId = dtTemp.Rows[0]["TransId"].ToString();
                            callaza_i_bFindOJDT = true;
                            CALLAZA_p_AddOn.CALLAZA_p_SboApplication.ActivateMenuItem("1540");
                            //napevnou na zobrazeni find journal- 1540 - proto function nic nebude vracet
                            return;
                        }
                        // Button 2 imports anyway and passes the first row's Memo, so the memo
                        // number continues from it. Any other answer leaves bNext false and
                        // nothing is imported.
                        if (iTest == 2)
                        {
                            sRemark = dtTemp.Rows[0]["Memo"].ToString();
                            bNext = true;
                        }
                    }
                    else
                    {
                        // When no row matches, the import runs with an empty remark, which makes
                        // the memo number start at 1.
                        bNext = true;
                    }
                    //--------------------
                    if (bNext)
                    {
                        // The import fills the form held in callaza_i_sboFormIMPD, which must
                        // already be set by the time the dialog closes.
                        CALLAZA_m_ImportDavky(callaza_i_sboFormIMPD, sStamp, sFile, sRemark);
                    }
                }
                finally
                {
                    CALLAZA_p_Bussiness.CALLAZA_m_ReleaseDataTable(dtTemp);
                }
                dtTemp = null;
                return;
            }
            catch (Exception ex)
            {
                // Errors are shown with the form and method name as prefix; the finally still
                // clears the thread flag.
                base.CALLAZA_p_SboApplication.MessageBox(base.CALLAZA_p_FormName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + " :: " + ex.Message, 1, CALLAZA_p_Bussiness.CALLAZA_p_MessageCancel, "", "");
                return;
            }
            finally
            {
                callaza_i_bThread = false;
            }
        }
        private void CALLAZA_m_ImportDavky(Form callaza_a_sboForm, string callaza_a_sPathFile, string callaza_a_sFile, string callaza_a_sMemo)
        {
            bool bFreeze = false;
            try
            {
                bool bNext = true;
                // Matrix item "76" receives the lines, and each data line of the file produces two
                // matrix rows.
                SAPbouiCOM.Matrix sboMatrix = (SAPbouiCOM.Matrix)callaza_a_sboForm.Items.Item("76").Specific;
                //musi byt false, je tam nahozenej zaciatocny read row
                bool bHeadRow = false;
                StringCollection scDataLine = null;
                string sStatusMsg = "";
                //
                if (bNext)
                {
                    sStatusMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, System.Reflection.MethodBase.GetCurrentMethod().Name + "_01");
                    sStatusMsg += callaza_a_sFile + " ";
                    base.CALLAZA_p_SboApplication.SetStatusBarMessage(sStatusMsg, BoMessageTime.bmt_Medium, false);
                    // A file with no data lines stops the import here with its own message, and
                    // none of the later blocks run.
                    scDataLine = CALLAZA_m_ReadDataLinesFromFile(callaza_a_sPathFile, bHeadRow);
                    if (scDataLine.Count == 0)
                    {
                        bNext = false;
                        callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, System.Reflection.MethodBase.GetCurrentMethod().Name + "_02");
                        base.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                    }
                }
                //
                ArrayList alExist = new ArrayList();
                alExist.Add(callaza_i_sSelectExistAccount);
                alExist.Add(callaza_i_sSelectExistBP);
                alExist.Add(callaza_i_sSelectExistProfitCode);
                alExist.Add(callaza_i_sSelectExistProject);
                string sProject = "";
                string sProfitCode = "";
                CALLAZA_p_Bussiness.CALLAZA_m_GetMultiDimInfo(out sProfitCode, out sProject);
                CALLAZA_IMPDItems clsItems = new CALLAZA_IMPDItems(callaza_a_sboForm, alExist, sProfitCode, sProject);
                //
                string sDate = "";
                if (bNext)
                {
                    //zkontrolujeme, jestli jsou platny nastaveni sloupcu podle nastavenych hodnot v nastaveni
                    bNext = CALLAZA_m_VerifyColumns(sboMatrix, ref clsItems);
                }
                ArrayList alDataValues = new ArrayList();
                CALLAZA_IMPDValues clsValues;
                if (bNext)
                {
                    int i = 0;
                    bool bBreak = false;
                    // Index i counts every line, including ones that fail to convert, so it always
                    // matches the line's position in the file.
                    foreach (string sStamp in scDataLine)
                    {
                        // A null result drops the line. A bBreak set by the converter stops the
                        // loop after the current line has been counted.
                        clsValues = CALLAZA_m_ConvertDataLineToStruct(sStamp, i, bHeadRow, ref clsItems, out bBreak);
                        if (clsValues != null)
                        {
                            //pokud chybi nejaky atribut v ucte, export nebudeme brat v potaz
                            alDataValues.Add(clsValues);
                            //
                            if (i == 0)
                            {
                                // Only the first line's date is converted, and it becomes the
                                // header date for the whole batch. A non-empty callaza_i_sErrMsg
                                // after the call is treated as failure.
                                sDate = CALLAZA_m_ConvertDateToSAP(clsValues.Date, ref callaza_i_sErrMsg);
                                if (callaza_i_sErrMsg != "")
                                {
                                    bNext = false;
                                    base.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                                    //vyhazujeme z loopu
                                    break;
                                }
                            }
                        }
                        i++;
                        if (bBreak)
                            break;
                    }
                    // Any line that returns null, or a break before the last line, leaves fewer
                    // values than lines and aborts the import with a message, so a partial batch
                    // is never written.
                    if (alDataValues.Count != scDataLine.Count)
                    {
                        bNext = false;
                        callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, System.Reflection.MethodBase.GetCurrentMethod().Name + "_05");
                        base.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                    }
                }
                if (bNext)
                {
                    // The memo number is read from the text before the first '.' of the earlier
                    // remark. E.g. "3. import BATCH1" gives 3, so the new memo starts with 4. An
                    // empty remark, no dot, a leading dot or an unparseable prefix gives 1.
                    int iMemo = 0;
                    if (callaza_a_sMemo != "" && callaza_a_sMemo.IndexOf(".") > 0)
                    {
                        try
                        {
                            iMemo = CALLAZA_m_ParseInt(callaza_a_sMemo.Substring(0, callaza_a_sMemo.IndexOf(".")));
                        }
                        catch
                        {
                            iMemo = 0;
                        }
                    }
                    iMemo = iMemo + 1;
                    string sMemo = iMemo.ToString() + CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, System.Reflection.MethodBase.GetCurrentMethod().Name + "_03") + callaza_a_sFile;
                    // Over 50 characters the import stops, and the message reports the excess;
                    // e.g. a 57-character memo reports 7.
                    if (sMemo.Length > 50)
                    {
                        bNext = false;
                        callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, System.Reflection.MethodBase.GetCurrentMethod().Name + "_06");
                        callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par%", (sMemo.Length - 50).ToString());
                        base.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                    }
                    if (bNext)
                    {
                        // From here on the form stays frozen, except around SendKeys, and bFreeze
                        // mirrors that state so the catch knows whether to unfreeze.
                        callaza_a_sboForm.Freeze(true);
                        bFreeze = true;

                        // The same converted date goes to items 6, 102, 97 and 1000, and the memo
                        // goes to item 10.
                        CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(callaza_a_sboForm, "6", sDate);
                        CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(callaza_a_sboForm, "102", sDate);
                        CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(callaza_a_sboForm, "97", sDate);
                        CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(callaza_a_sboForm, "1000", sDate);
                        CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(callaza_a_sboForm, "10", sMemo);
                    }
                }
                if (bNext)
                {
                    // '#' is a placeholder for the row number, e.g. with 10 values the third pass
                    // shows the prefix, the file name and 3/10. Every '#' in the text is replaced,
                    // including any in the localized prefix or the file name.
                    sStatusMsg = sStatusMsg + "#/" + alDataValues.Count.ToString();
                    for (int i = 0; i < alDataValues.Count; i++)
                    {
                        clsValues = (CALLAZA_IMPDValues)alDataValues[i];
                        //
                        int iRow = sboMatrix.RowCount;
                        CALLAZA_IMPDOptions cpType;
                        cpType = clsItems.GetOptions("AccountDB");
                        // A BP account goes in through the UI instead of a direct cell write.
                        // SendKeys types into whatever has focus, which is why the form is
                        // unfrozen and the cell clicked first; "^{TAB}" sends Ctrl+Tab after the
                        // code.
                        if (clsValues.AccountTypeDB == CALLAZA_SAPFORM.CALLAZA_e_IMPDAccountType.BP)
                        {
                            callaza_a_sboForm.Freeze(false);
                            bFreeze = false;

                            sboMatrix.Columns.Item(cpType.column).Cells.Item(iRow).Click(BoCellClickType.ct_Regular, 0);
                            base.CALLAZA_p_SboApplication.SendKeys(clsValues.AccountDB);
                            base.CALLAZA_p_SboApplication.SendKeys("^{TAB}");

                            callaza_a_sboForm.Freeze(true);
                            bFreeze = true;
                        }
                        else
                        {
                            // Other account types are written straight into the cell.
                            CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(sboMatrix, cpType.column, iRow, clsValues.AccountDB);
                        }
                        cpType = clsItems.GetOptions("Debit");
                        CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(sboMatrix, cpType.column, iRow, clsValues.Debit);
                        //
                        if (clsValues.ProfitCode != "")
                        {
                            cpType = clsItems.GetOptions("ProfitCode");
                            CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(sboMatrix, cpType.column, iRow, clsValues.ProfitCode);
                        }
                        if (clsValues.ProfitCode != "")
                        {
                            cpType = clsItems.GetOptions("ProfitCode");
                            CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(sboMatrix, cpType.column, iRow, clsValues.ProfitCode);
                        }
                        if (clsValues.Project != "")
                        {
                            cpType = clsItems.GetOptions("Project");
                            CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(sboMatrix, cpType.column, iRow, clsValues.Project);
                        }
                        if (clsValues.LineMemo != "")
                        {
                            cpType = clsItems.GetOptions("LineMemo");
                            CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(sboMatrix, cpType.column, iRow, clsValues.LineMemo);
                        }
                        //
                        iRow = sboMatrix.RowCount;
                        cpType = clsItems.GetOptions("AccountCR");
                        if (clsValues.AccountTypeCR == CALLAZA_SAPFORM.CALLAZA_e_IMPDAccountType.BP)
                        {
                            callaza_a_sboForm.Freeze(false);
                            bFreeze = false;
                            sboMatrix.Columns.Item(cpType.column).Cells.Item(iRow).Click(BoCellClickType.ct_Regular, 0);
                            base.CALLAZA_p_SboApplication.SendKeys(clsValues.AccountCR);
                            base.CALLAZA_p_SboApplication.SendKeys("^{TAB}");

                            callaza_a_sboForm.Freeze(true);
                            bFreeze = true;
                        }
                        else
                        {
                            CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(sboMatrix, cpType.column, iRow, clsValues.AccountCR);
                        }

                        cpType = clsItems.GetOptions("Credit");
                        CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(sboMatrix, cpType.column, iRow, clsValues.Credit);
                        //
                        if (clsValues.ProfitCode != "")
                        {
                            cpType = clsItems.GetOptions("ProfitCode");
                            CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(sboMatrix, cpType.column, iRow, clsValues.ProfitCode);
                        }
                        if (clsValues.ProfitCode != "")
                        {
                            cpType = clsItems.GetOptions("ProfitCode");
                            CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(sboMatrix, cpType.column, iRow, clsValues.ProfitCode);
                        }
                        if (clsValues.Project != "")
                        {
                            cpType = clsItems.GetOptions("Project");
                            CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(sboMatrix, cpType.column, iRow, clsValues.Project);
                        }
                        if (clsValues.LineMemo != "")
                        {
                            cpType = clsItems.GetOptions("LineMemo");
                            CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(sboMatrix, cpType.column, iRow, clsValues.LineMemo);
                        }
                        //
                        string sNew = sStatusMsg.Replace("#", (i + 1).ToString());
                        base.CALLAZA_p_SboApplication.SetStatusBarMessage(sNew, BoMessageTime.bmt_Medium, false);
                    }
                    // After all rows, item 10000152 is set to true, and the form is unfrozen
                    // before Update is called.
                    CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(callaza_a_sboForm, "10000152", true);
                    callaza_a_sboForm.Freeze(false);
                    callaza_a_sboForm.Update(); //13.04.2018 - osetreni 'You have to update your changes' pri vypoctu kurzu + export
                    bFreeze = false;
                    callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, System.Reflection.MethodBase.GetCurrentMethod().Name + "_04");
                    base.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                }
            }
            catch (Exception ex)
            {
                // On failure the form is unfrozen only if this method froze it, so an error before
                // freezing does not touch the form's state.
                if (bFreeze)
                {
                    callaza_a_sboForm.Freeze(false);
                    callaza_a_sboForm.Update();
                }
                base.CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");
            }
        }

        private bool CALLAZA_m_VerifyColumns(SAPbouiCOM.Matrix callaza_a_sboMatrix, ref CALLAZA_IMPDItems callaza_a_clsItems)
        {
            // The result stays false when any column is invalid. Exceptions such as an unknown
            // column ID are rethrown, and CALLAZA_m_ImportDavky shows them.
            bool bRet = false;
            try
            {
                string sInvalidCol = "";
                SAPbouiCOM.Columns sboCols = callaza_a_sboMatrix.Columns;
                SAPbouiCOM.Column sboCol;
                CALLAZA_IMPDOptions clsOption;
                foreach (DictionaryEntry de in callaza_a_clsItems.OptionsItem)
                {
                    clsOption = (CALLAZA_IMPDOptions)de.Value;
                    // Options with an empty item or an empty column are treated as not set up and
                    // are skipped.
                    if (clsOption.item != "" && clsOption.column != "")
                    {
                        sboCol = sboCols.Item(clsOption.column);
                        // A column counts as invalid when it is hidden or read-only, since the
                        // import writes into it. Its caption is collected for the message.
                        if (sboCol.Visible == false || sboCol.Editable == false)
                        {
                            sInvalidCol += sboCol.TitleObject.Caption + ", ";
                        }
                    }
                }
                //-------------------
                if (sInvalidCol != "")
                {
                    // The trailing ", " is cut, e.g. "Account, Debit, " becomes "Account, Debit".
                    sInvalidCol = sInvalidCol.Substring(0, sInvalidCol.Length - 2);
                    callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, System.Reflection.MethodBase.GetCurrentMethod().Name + "_01");
                    callaza_i_sErrMsg = callaza_i_sErrMsg + "\r\n" + sInvalidCol;
                    base.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                }
                else
                {
                    bRet = true;
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
            return bRet;
        }
        private StringCollection CALLAZA_m_ReadDataLinesFromFile(string callaza_a_sPathFile, bool callaza_a_bHeadRow)
        {
            StringCollection sc = new StringCollection();
            try
            {
                // The file is decoded with Encoding.Default, so its bytes must match that encoding
                // for the text to come through correctly.
                using (StreamReader rr = new StreamReader(callaza_a_sPathFile, System.Text.Encoding.Default))
                {
                    // iHead starts at 1 without a header, so every line is taken, or at 0 with a
                    // header, so the first line is skipped; e.g. with a header and 5 lines, 4 are
                    // returned.
                    int iHead = callaza_a_bHeadRow ? 0 : 1;
                    string sLine;
                    while ((sLine = rr.ReadLine()) != null)
                    {
                        if (iHead > 0)
                        {
                            // All double quotes are removed from each kept line before it is
                            // stored.
                            sLine = sLine.Replace("\"", "");
                            sc.Add(sLine);
                        }
                        iHead++;
                    }
                }
            }
            catch (Exception exc)
            {
                // Any read failure, not only a missing file, is rethrown as FileNotFoundException
                // with the path appended, and the original exception is not kept as the inner
                // exception.
                throw new FileNotFoundException(exc.Message + " " + callaza_a_sPathFile);
            }
            return sc;
        }
    }
}

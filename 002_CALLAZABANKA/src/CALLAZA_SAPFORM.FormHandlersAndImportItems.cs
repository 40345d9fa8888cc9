/*
 * Drives standard SAP Business One forms for add-on dialogs. When a caller such as CALLAZA_FDFAKT
 * or CALLAZA_FDBGND has opened a system form, these handlers fill its fields, tick matching matrix
 * rows and press its buttons, then pass the outcome back through flags and a parameter Hashtable.
 * The steps are linked by the shared CALLAZA_p_CallerForm reference and by paired Activated and
 * Selected flags: each handler acts on a flag set by an earlier step and sets the next one, so the
 * forms must open in the expected order. Each branch runs only when the FAKTOR or ZAP module is
 * permitted. After a reconciliation is confirmed, SQL templates with callaza_parameterN
 * placeholders find its number and, for CALLAZA_FDBGND, record the result or the error text.
 * CALLAZA_IMPDItems maps import field names and positions to columns of a matrix.
 */
namespace CALLAZA.BANKA
{
    using CALLAZA.Base;
    using CALLAZA.Base.Form;
    using Microsoft.VisualBasic.FileIO;
    using TorneVoCOM;
    using SAPbouiCOM;
    using System;
    using System.Collections;
    using System.Data;
    using SboApplication = SAPbouiCOM.Application;
    using System.Linq;

    public partial class CALLAZA_SAPFORM : CALLAZA_Form
    {
        /// <summary>
        /// Handles item events for the form in pVal, chosen by mode. "L" fills the date, ticks the
        /// matrix rows that match the caller's parameters, presses OK and may add the ZAP button.
        /// "A" stores the current ReconNum. "IP" reacts to the OK press for a waiting caller or,
        /// with no caller, opens the CALLAZA_FDZAP dialog from the CALLAZA_BZAP button. Any other
        /// mode does nothing.
        /// </summary>
        private void CALLAZA_m_HandleF120060805(ref ItemEvent pVal, string callaza_a_sMode)
        {
            // These locals are shared by all branches. The CALLAZA_FDBGND branch uses
            // callaza_l_Matrix and callaza_l_iRow, while the CALLAZA_FDFAKT branch declares its
            // own matrix and loop variables inline.
            string callaza_l_sBaseRef;
            string callaza_l_sTyp;
            int callaza_l_iRow;
            decimal callaza_l_dCelkom;
            string callaza_l_sMena;
            bool callaza_l_bHomeMena;
            
            Hashtable callaza_l_htParams;
            Form callaza_l_SboForm;
            // The "IP" branch for the CALLAZA_FDBGND caller reads CALLAZA_p_Message. Unlike
            // CALLAZA_FDFAKT, it writes the error text back when the reconciliation did not
            // succeed.
            string callaza_l_sDate;
            Matrix callaza_l_Matrix;
            string callaza_l_sItType;
            string callaza_l_sVybRef;
            string callaza_l_sVybRef2;
            string callaza_l_sDebCre;

            try
            {
                switch (callaza_a_sMode)
                {
                    case "L":

                        // The null-conditional lets a missing caller match no case instead of
                        // throwing. The ZAP button step after this switch therefore still runs on
                        // every "L" event.
                        switch (CALLAZA_p_CallerForm?.CALLAZA_p_FormName)
                        {
                            case "CALLAZA_FDFAKT":

                                // This break only leaves the inner switch. When FAKTOR is denied,
                                // the ZAP check below still runs.
                                if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("FAKTOR", CALLAZA_DEMO.CALLAZA_p_UseDemo) == false) break;

                                CALLAZA_FDFAKT callaza_l_clsFDFAKT = (CALLAZA_FDFAKT)CALLAZA_p_CallerForm;

                                // Automation starts only when F120060803Selected is pending.
                                // Clearing it stops a repeated "L" event from ticking rows again.
                                // F120060805Activated arms the "IP" branch, which reacts to the OK
                                // press.
                                if (callaza_l_clsFDFAKT.CALLAZA_p_F120060803Selected)
                                {
                                    callaza_l_clsFDFAKT.CALLAZA_p_F120060803Selected = false;
                                    callaza_l_clsFDFAKT.CALLAZA_p_F120060805Activated = true;

                                    // Date is read first and then, only when the matrix has rows,
                                    // Typ, BaseRef, Celkom and Mena. A missing key gives null from
                                    // the Hashtable, so ToString throws and the outer catch
                                    // rethrows.
                                    callaza_l_htParams = callaza_l_clsFDFAKT.CALLAZA_p_Params;

                                    callaza_l_SboForm = CALLAZA_p_AddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);
                                    if (!callaza_l_SboForm.Selected) callaza_l_SboForm.Select();

                                    // The stored date goes through CALLAZA_m_ConvertDateSqlToSap
                                    // before it is written to item 120000020.
                                    callaza_l_sDate = callaza_l_htParams["Date"].ToString();  
                                    CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(callaza_l_SboForm, "120000020", CALLAZA_p_Bussiness.CALLAZA_m_ConvertDateSqlToSap(callaza_l_sDate));    // Dm

                                    Matrix callaza_l_MatrixFakt = (Matrix)callaza_l_SboForm.Items.Item("120000039").Specific;
                                    // With an empty matrix nothing is ticked and OK is not
                                    // pressed. The form stays open and F120060805Activated stays
                                    // set.
                                    if (callaza_l_MatrixFakt.RowCount > 0)
                                    {
                                        string callaza_l_sSelSum = callaza_l_htParams["Typ"].ToString();
                                        string callaza_l_sSelBaR = callaza_l_htParams["BaseRef"].ToString();

                                        callaza_l_dCelkom = this.CALLAZA_m_ParseDecimal(callaza_l_htParams["Celkom"].ToString());
                                        callaza_l_sMena = callaza_l_htParams["Mena"].ToString();
                                        // The result of this test picks the amount column read for
                                        // JE rows: 120000014 when Mena equals the local currency,
                                        // 120000016 otherwise.
                                        callaza_l_bHomeMena = callaza_l_sMena == this.CALLAZA_p_AddOn.CALLAZA_p_LocalCurrency ? true : false;

                                        // UI API matrix rows start at 1, so the loop runs from 1
                                        // to RowCount inclusive.
                                        for (int callaza_l_iMat = 1; callaza_l_iMat <= callaza_l_MatrixFakt.RowCount; callaza_l_iMat++)
                                        {
                                            string callaza_l_sBaseType = CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_l_MatrixFakt, "120000005", callaza_l_iMat);
                                            string callaza_l_sRowBaseRef = CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_l_MatrixFakt, "10000045", callaza_l_iMat);
                                            string callaza_l_sRowBaseRef2 = CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_l_MatrixFakt, "120000011", callaza_l_iMat);

                                            // First test: the row's reference in column 10000045
                                            // and its type in column 120000005 equal BaseRef and
                                            // Typ. Otherwise, a JE row whose column 120000011
                                            // equals BaseRef is ticked only when its amount cell
                                            // contains Mena and the number left after conversion
                                            // equals Celkom exactly. For example, with Mena EUR
                                            // and Celkom 150, a cell containing EUR that parses to
                                            // 150 is ticked, while one that parses to 150.01 is
                                            // not.
                                            if (callaza_l_sRowBaseRef == callaza_l_sSelBaR && callaza_l_sBaseType == callaza_l_sSelSum)
                                            {
                                                // The row is marked by clicking its cell in column
                                                // 120000002, the same way a user would.
                                                callaza_l_MatrixFakt.Columns.Item("120000002").Cells.Item(callaza_l_iMat).Click(); 
                                            }
                                            else if(callaza_l_sRowBaseRef2 == callaza_l_sSelBaR && callaza_l_sBaseType == "JE")
                                            {                                                
                                                string callaza_l_sRowDebCre = CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_l_MatrixFakt, callaza_l_bHomeMena == true ? "120000014" : "120000016", callaza_l_iMat);

                                                // The amount text goes through
                                                // CALLAZA_m_OdstranKodMeny, then
                                                // CALLAZA_m_ConvertNumberSapToSql, then
                                                // CALLAZA_m_ParseDecimal before the exact decimal
                                                // comparison.
                                                if (callaza_l_sRowDebCre.IndexOf(callaza_l_sMena) > -1 &&
                                                    this.CALLAZA_m_ParseDecimal(CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSapToSql(CALLAZA_p_Bussiness.CALLAZA_m_OdstranKodMeny(callaza_l_sRowDebCre)))
                                                 == callaza_l_dCelkom)   
                                                {
                                                    callaza_l_MatrixFakt.Columns.Item("120000002").Cells.Item(callaza_l_iMat).Click();
                                                }
                                            }
                                        }

                                        // OK is pressed even when no row matched. The "IP" branch
                                        // then checks ActionSuccess to decide what to report.
                                        callaza_l_SboForm.Items.Item("120000001").Click(); // OK
                                    }
                                }

                                break;

                            // This case uses the same row matching as CALLAZA_FDFAKT. It differs
                            // in where its parameters come from and in setting callaza_i_bF0Clik
                            // before OK.
                            case "CALLAZA_FDBGND":

                                if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("FAKTOR", CALLAZA_DEMO.CALLAZA_p_UseDemo) == false) break;

                                CALLAZA_FDBGND callaza_l_clsFDBGND = (CALLAZA_FDBGND)CALLAZA_p_CallerForm;

                                // The same flag hand-off as above: F120060803Selected is consumed
                                // and F120060805Activated arms the "IP" branch for this caller.
                                if (callaza_l_clsFDBGND.CALLAZA_p_F120060803Selected)

                                {
                                    callaza_l_clsFDBGND.CALLAZA_p_F120060803Selected = false;
                                    callaza_l_clsFDBGND.CALLAZA_p_F120060805Activated = true;

                                    // This caller's parameters come from CALLAZA_p_FHIVParams on
                                    // the business object, not from the caller form itself.
                                    callaza_l_htParams = CALLAZA_p_Bussiness.CALLAZA_p_FHIVParams;

                                    callaza_l_SboForm = CALLAZA_p_AddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);
                                    if (!callaza_l_SboForm.Selected) callaza_l_SboForm.Select();

                                    callaza_l_sDate = callaza_l_htParams["Date"].ToString();
                                    CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(callaza_l_SboForm, "120000020", CALLAZA_p_Bussiness.CALLAZA_m_ConvertDateSqlToSap(callaza_l_sDate));    // Dm

                                    callaza_l_Matrix = (Matrix)callaza_l_SboForm.Items.Item("120000039").Specific;
                                    if (callaza_l_Matrix.RowCount > 0)
                                    {
                                        callaza_l_sTyp = callaza_l_htParams["Typ"].ToString();
                                        callaza_l_sBaseRef = callaza_l_htParams["BaseRef"].ToString();

                                        callaza_l_dCelkom = this.CALLAZA_m_ParseDecimal(callaza_l_htParams["Celkom"].ToString());
                                        callaza_l_sMena = callaza_l_htParams["Mena"].ToString();
                                        callaza_l_bHomeMena = callaza_l_sMena == this.CALLAZA_p_AddOn.CALLAZA_p_LocalCurrency ? true : false;

                                        // Each row is tested the same way: reference and type
                                        // first, then a JE row with matching second reference,
                                        // currency code and exact amount.
                                        for (callaza_l_iRow = 1; callaza_l_iRow <= callaza_l_Matrix.RowCount; callaza_l_iRow++)
                                        {
                                            callaza_l_sItType = CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_l_Matrix, "120000005", callaza_l_iRow);
                                            callaza_l_sVybRef = CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_l_Matrix, "10000045", callaza_l_iRow);
                                            callaza_l_sVybRef2 = CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_l_Matrix, "120000011", callaza_l_iRow);

                                            if (callaza_l_sVybRef == callaza_l_sBaseRef && callaza_l_sItType == callaza_l_sTyp)
                                            {
                                                callaza_l_Matrix.Columns.Item("120000002").Cells.Item(callaza_l_iRow).Click();
                                            }
                                            else if (callaza_l_sVybRef2 == callaza_l_sBaseRef && callaza_l_sItType == "JE")
                                            {
                                                callaza_l_sDebCre = CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_l_Matrix, callaza_l_bHomeMena == true ? "120000014" : "120000016", callaza_l_iRow);

                                                if (callaza_l_sDebCre.IndexOf(callaza_l_sMena) > -1 &&
                                                    this.CALLAZA_m_ParseDecimal(CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSapToSql(CALLAZA_p_Bussiness.CALLAZA_m_OdstranKodMeny(callaza_l_sDebCre)))
                                                 == callaza_l_dCelkom)
                                                {
                                                    callaza_l_Matrix.Columns.Item("120000002").Cells.Item(callaza_l_iRow).Click();
                                                }
                                            }
                                        }

                                       
                                        // callaza_i_bF0Clik is set only on this path, just before
                                        // the programmatic OK click. The CALLAZA_FDFAKT case never
                                        // sets it.
                                        callaza_i_bF0Clik=true;
                                        callaza_l_SboForm.Items.Item("120000001").Click(); // OK
                                    }
                                }

								break;
                        }
						// This runs after the caller switch on every "L" event, with or without a
						// caller, whenever ZAP is permitted.
						if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("ZAP", CALLAZA_DEMO.CALLAZA_p_UseDemo) == true)
                            CALLAZA_m_CreateZapButton(ref pVal);

                        break;
                        
                    case "A":
						if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("ZAP", CALLAZA_DEMO.CALLAZA_p_UseDemo) == true) 
                        {
                            // Stores the ReconNum from row 0 of the OITR data source. A later
                            // CALLAZA_BZAP press compares against it and opens the dialog only for
                            // a number not yet handled.
                            callaza_i_sNumOsdh = CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID).DataSources.DBDataSources.Item("OITR").GetValue("ReconNum", 0); 
                        }
                        break;

                       
                    case "IP":

                        // Unlike the "L" branch, this one checks for a null caller explicitly.
                        // That check is what sends a press with no caller to the ZAP path.
                        if (CALLAZA_p_CallerForm != null)
                        {
                        switch (CALLAZA_p_CallerForm.CALLAZA_p_FormName)
                        {
                            case "CALLAZA_FDFAKT":

								if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("FAKTOR", CALLAZA_DEMO.CALLAZA_p_UseDemo) == false) break;

                                // Only a press of item 120000001 counts. Other item presses leave
                                // the flags and the caller unchanged.
                                if (pVal.ItemUID == "120000001")  
                                {
                                    CALLAZA_FDFAKT callaza_l_clsFDFAKT = (CALLAZA_FDFAKT)CALLAZA_p_CallerForm;

                                    // F120060805Activated is cleared before anything else, so a
                                    // second OK press on the same form reports nothing.
                                    if (callaza_l_clsFDFAKT.CALLAZA_p_F120060805Activated)
                                    {
                                        callaza_l_clsFDFAKT.CALLAZA_p_F120060805Activated = false;

                                        Hashtable callaza_l_htFaktParams = callaza_l_clsFDFAKT.CALLAZA_p_Params;

                                        // When the action failed, this caller gets no ReconNum and
                                        // no Selected flag. The caller reference is still cleared
                                        // below.
                                        if (pVal.ActionSuccess)
                                        {
                                            callaza_l_sMena = callaza_l_htFaktParams["Mena"].ToString();
                                            string callaza_l_sSelSQL;
                                            string callaza_l_sReconNum="" ;
                                            // Local-currency reconciliations use
                                            // callaza_i_sSelectOITRid1. Any other currency uses
                                            // callaza_i_sSelectOITRid2, with the quoted Mena put
                                            // in for callaza_parameter6 before the shared
                                            // placeholders are filled.
                                            if (callaza_l_sMena == CALLAZA_p_AddOn.CALLAZA_p_LocalCurrency)
                                                callaza_l_sSelSQL = callaza_i_sSelectOITRid1;
                                            else
                                                callaza_l_sSelSQL = callaza_i_sSelectOITRid2.Replace("callaza_parameter6", CALLAZA_m_QuoteSqlValue(callaza_l_htFaktParams["Mena"]));
																																											
                                            // Each placeholder is swapped by plain string Replace.
                                            // The value's text has its single quotes doubled by
                                            // CALLAZA_m_QuoteSqlValue, and a null value becomes an
                                            // empty string.
                                            callaza_l_sSelSQL = callaza_l_sSelSQL.Replace("callaza_parameter1", CALLAZA_m_QuoteSqlValue(callaza_l_htFaktParams["OdberCC"]));
                                            callaza_l_sSelSQL = callaza_l_sSelSQL.Replace("callaza_parameter2", CALLAZA_m_QuoteSqlValue(callaza_l_htFaktParams["BaseType"]));
                                            callaza_l_sSelSQL = callaza_l_sSelSQL.Replace("callaza_parameter3", CALLAZA_m_QuoteSqlValue(callaza_l_htFaktParams["BaseEntr"]));
                                            callaza_l_sSelSQL = callaza_l_sSelSQL.Replace("callaza_parameter4", CALLAZA_m_QuoteSqlValue(callaza_l_htFaktParams["TransId"]));
                                            callaza_l_sSelSQL = callaza_l_sSelSQL.Replace("callaza_parameter5", CALLAZA_m_QuoteSqlValue(callaza_l_htFaktParams["Celkom"]));
                                           
											// Only the first value of the result is used. "0" or
											// an empty string means no reconciliation was found,
											// and the caller is not marked.
											callaza_l_sReconNum = CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSelSQL);
                                            if (callaza_l_sReconNum != "0" && callaza_l_sReconNum != "")
                                            {
                                                // The reconciliation number is stored under
                                                // ReconNum, and F120060805Selected marks success on
                                                // the caller.
                                                callaza_l_htFaktParams["ReconNum"] = callaza_l_sReconNum;
                                                callaza_l_clsFDFAKT.CALLAZA_p_F120060805Selected = true;
                                                callaza_l_clsFDFAKT.CALLAZA_p_Params = callaza_l_htFaktParams;
                                            }

                                        }
                                        // Clearing the caller ends the hand-off. Later presses on
                                        // this form then take the ZAP path or do nothing.
                                        CALLAZA_p_CallerForm = null;
                                    }
                                }
                                break;
                           
                            case "CALLAZA_FDBGND":

								if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("FAKTOR", CALLAZA_DEMO.CALLAZA_p_UseDemo) == false) break;

                                if (pVal.ItemUID == "120000001")  
                                {
                                    CALLAZA_FDBGND callaza_l_clsFDBGND = (CALLAZA_FDBGND)CALLAZA_p_CallerForm;

                                    // The same guard as the CALLAZA_FDFAKT case: the Activated
                                    // flag is consumed once, so only the first OK press is
                                    // recorded.
                                    if (callaza_l_clsFDBGND.CALLAZA_p_F120060805Activated)
                                    {
                                        callaza_l_clsFDBGND.CALLAZA_p_F120060805Activated = false;

                                        // This is the same Hashtable that the "L" branch filled
                                        // from for this caller. It must also hold DocEntry and
                                        // LineId for the update statements.
                                        Hashtable callaza_l_htFHIVParams = CALLAZA_p_Bussiness.CALLAZA_p_FHIVParams;
                                        string callaza_l_sSelSQL;

                                        // On success the reconciliation number is looked up
                                        // exactly as for CALLAZA_FDFAKT. On failure the add-on
                                        // message is written instead.
                                        if (pVal.ActionSuccess)
                                        {
                                            callaza_l_sMena = callaza_l_htFHIVParams["Mena"].ToString();
                                            string callaza_l_sReconNum;
                                            if (callaza_l_sMena == CALLAZA_p_AddOn.CALLAZA_p_LocalCurrency)
                                                callaza_l_sSelSQL = callaza_i_sSelectOITRid1;
                                            else
                                                callaza_l_sSelSQL = callaza_i_sSelectOITRid2.Replace("callaza_parameter6", CALLAZA_m_QuoteSqlValue(callaza_l_htFHIVParams["Mena"]));

                                            callaza_l_sSelSQL = callaza_l_sSelSQL.Replace("callaza_parameter1", CALLAZA_m_QuoteSqlValue(callaza_l_htFHIVParams["OdberCC"]));
                                            callaza_l_sSelSQL = callaza_l_sSelSQL.Replace("callaza_parameter2", CALLAZA_m_QuoteSqlValue(callaza_l_htFHIVParams["BaseType"]));
                                            callaza_l_sSelSQL = callaza_l_sSelSQL.Replace("callaza_parameter3", CALLAZA_m_QuoteSqlValue(callaza_l_htFHIVParams["BaseEntr"]));
                                            callaza_l_sSelSQL = callaza_l_sSelSQL.Replace("callaza_parameter4", CALLAZA_m_QuoteSqlValue(callaza_l_htFHIVParams["TransId"]));
                                            callaza_l_sSelSQL = callaza_l_sSelSQL.Replace("callaza_parameter5", CALLAZA_m_QuoteSqlValue(callaza_l_htFHIVParams["Celkom"]));

                                            callaza_l_sReconNum = CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSelSQL);
                                            // If the lookup returns "0" or an empty string,
                                            // nothing is written and F120060805Selected stays as
                                            // it was.
                                            if (callaza_l_sReconNum != "0" && callaza_l_sReconNum != "")
                                            {
                                                try
                                                { 
                                                    // The flag is set before the SQL runs, so it stays
                                                    // true even if the update throws.
                                                    callaza_l_clsFDBGND.CALLAZA_p_F120060805Selected = true;

                                                    // The reconciliation number goes in for
                                                    // callaza_parameter3. Then DocEntry and LineId fill
                                                    // parameters 1 and 2 of
                                                    // callaza_i_sSelectUpdateFHIV1.
                                                    callaza_l_sSelSQL = callaza_i_sSelectUpdateFHIV1.Replace("callaza_parameter3", CALLAZA_m_QuoteSqlValue(callaza_l_sReconNum));
                                                    callaza_l_sSelSQL = callaza_l_sSelSQL.Replace("callaza_parameter1", CALLAZA_m_QuoteSqlValue(callaza_l_htFHIVParams["DocEntry"]));
                                                    callaza_l_sSelSQL = callaza_l_sSelSQL.Replace("callaza_parameter2", CALLAZA_m_QuoteSqlValue(callaza_l_htFHIVParams["LineId"]));
                                                    CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(callaza_l_sSelSQL);
                                                }
                                                catch (Exception ex)
                                                {
                                                    // An update error is shown in a message box and not
                                                    // rethrown, so CALLAZA_p_CallerForm is still cleared
                                                    // below.
                                                    CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");
                                                }
                                            
                                            }
                                        }

                                        else
                                        {
                                            try
                                            {
                                                // F120060805Selected is set on the failure path too.
                                                // The difference between the two outcomes is which
                                                // update template runs.
                                                callaza_l_clsFDBGND.CALLAZA_p_F120060805Selected = true;

                                               // A null message becomes an empty string, and
                                               // anything longer than 254 characters is cut. For
                                               // example, a 300-character message keeps characters
                                               // 0 through 253.
                                               string callaza_l_sMsg = CALLAZA_p_AddOn.CALLAZA_p_Message == null ? "" : 
                                                   CALLAZA_p_AddOn.CALLAZA_p_Message.Length > 254 ? CALLAZA_p_AddOn.CALLAZA_p_Message.Substring(0, 254) : CALLAZA_p_AddOn.CALLAZA_p_Message;
                                                  
                                                // Parameter 3 is replaced with the escaped text
                                                // itself, not the CALLAZA_m_QuoteSqlValue result.
                                                // Only single quotes are doubled, so any quotes
                                                // around the value must already be in
                                                // callaza_i_sSelectUpdateFHIV2.
                                                callaza_l_sSelSQL = callaza_i_sSelectUpdateFHIV2.Replace("callaza_parameter3", callaza_l_sMsg.Replace("'", "''"));
                                                callaza_l_sSelSQL = callaza_l_sSelSQL.Replace("callaza_parameter1", CALLAZA_m_QuoteSqlValue(callaza_l_htFHIVParams["DocEntry"]));
                                                callaza_l_sSelSQL = callaza_l_sSelSQL.Replace("callaza_parameter2", CALLAZA_m_QuoteSqlValue(callaza_l_htFHIVParams["LineId"]));
                                                CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(callaza_l_sSelSQL);
                                            }
                                            catch (Exception ex)
                                            {
                                                // As on the success path, the error is shown rather
                                                // than rethrown, and the caller is still cleared.
                                                CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");
                                            }
                                        }
                                        CALLAZA_p_CallerForm = null;
                                    }
                                }
                                break;
                        }
                        }
                        else if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("ZAP", CALLAZA_DEMO.CALLAZA_p_UseDemo) == true) 
                        {
                            // With no caller and ZAP permitted, only the CALLAZA_BZAP button is
                            // handled here.
                            if (pVal.ItemUID == "CALLAZA_BZAP")
                            {
                                Form callaza_l_SboFormZap = CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);
                                string callaza_l_sNumOsdhNew = callaza_l_SboFormZap.DataSources.DBDataSources.Item("OITR").GetValue("ReconNum", 0);
                                // The dialog opens only when the form is in OK mode and its
                                // ReconNum differs from the stored one. For example, if 100 is
                                // stored and the form shows 101 in OK mode, the dialog opens and
                                // 101 is stored; a second press then shows the error message.
                                if (callaza_l_sNumOsdhNew != callaza_i_sNumOsdh && callaza_l_SboFormZap.Mode == BoFormMode.fm_OK_MODE)
                                {
                                    // The new number is stored before the try block, so a failed
                                    // dialog creation still counts it as handled.
                                    callaza_i_sNumOsdh = callaza_l_sNumOsdhNew;
                                    try
                                    {
                                        string callaza_l_sUID = callaza_l_SboFormZap.UniqueID;
                                        // Freeze(true) pairs with Freeze(false) in the finally
                                        // block, so the form is unfrozen on both success and
                                        // error.
                                        callaza_l_SboFormZap.Freeze(true);
                                        
                                        // The shared Hashtable is cleared and refilled with this
                                        // form's UID and the new ReconNum before
                                        // CALLAZA_m_CreateForm runs.
                                        callaza_i_htFormParamsZAP.Clear();
                                        callaza_i_htFormParamsZAP.Add("FormSAPUID", callaza_l_sUID);
                                        callaza_i_htFormParamsZAP.Add("NumOsdh", callaza_l_sNumOsdhNew);

                                        // This form becomes its own caller.
                                        // CALLAZA_m_HandleF10000006 then recognises the
                                        // CALLAZA_FDZAP dialog through CALLAZA_p_CallerForm.
                                        CALLAZA_p_CallerForm = this;
                                        CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FDZAP", this, false);

                                        // The system form is hidden only after the dialog was
                                        // created. The catch block makes it visible again if any
                                        // step threw.
                                        callaza_l_SboFormZap.Visible = false;
                                    }
                                    catch (Exception ex)
                                    {
                                        callaza_l_SboFormZap.Visible = true;
                                        CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");
                                    }
                                    finally
                                    {
                                        callaza_l_SboFormZap.Freeze(false);
                                    }
                                }
                                else
                                {
                                    // The text comes from CALLAZA_Lang under the key
                                    // CALLAZA_m_CLICK_BeforeActionFALSE_01 for this add-on and
                                    // form.
                                    callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_CLICK_BeforeActionFALSE_01");
                                    CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");
                                }
                            }
                        }

                        break;
                }
            }
            catch (Exception ex)
            {
                // Any error goes back to the code that called this handler. That includes a
                // missing Hashtable key, a failed cast of the caller or a missing item.
                throw ex;
            }
        }

        /// <summary>
        /// Handles the print-setup form. For CALLAZA_FDZAP it runs preview (menu 519) or print
        /// (menu 520) and closes the form. For CALLAZA_FDFAKT it presses item 10000011 when it is
        /// enabled.
        /// </summary>
        private void CALLAZA_m_HandleF10000006(ref ItemEvent pVal, string callaza_a_sMode)
        {
            Form callaza_l_SboForm;

            try
            {
                // Only mode "A" with a caller set does anything here.
                if (callaza_a_sMode == "A" && CALLAZA_p_CallerForm != null)
                {
                    switch (CALLAZA_p_CallerForm.CALLAZA_p_FormName)
                    {
                        case "CALLAZA_FDZAP":
                            
                            // If ZAP is denied, the break comes before the caller is cleared, so
                            // CALLAZA_p_CallerForm stays set.
                            if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("ZAP", CALLAZA_DEMO.CALLAZA_p_UseDemo) == false) break;
                            
                            CALLAZA_FDZAP callaza_l_clsFDZAP = (CALLAZA_FDZAP)CALLAZA_p_CallerForm;

                            if (callaza_l_clsFDZAP.CALLAZA_p_PrintForm)
                            {
                                // CALLAZA_p_PrintForm is reset before the menu runs, so a later
                                // "A" event does not print a second time.
                                callaza_l_clsFDZAP.CALLAZA_p_PrintForm = false;
                                callaza_l_SboForm = CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);
                                if (callaza_l_clsFDZAP.CALLAZA_p_PrintPreview)
                                {
                                    CALLAZA_p_AddOn.CALLAZA_p_SboApplication.ActivateMenuItem("519");
                                }
                                else
                                    CALLAZA_p_AddOn.CALLAZA_p_SboApplication.ActivateMenuItem("520");
                                // The form is closed right after the menu item is activated.
                                callaza_l_SboForm.Close();
                            }
                            // The caller is cleared even when CALLAZA_p_PrintForm was false. This
                            // ends the hand-off for any later event on this form.
                            CALLAZA_p_CallerForm = null;
                            break;
                            
                        case "CALLAZA_FDFAKT":
                            
                            if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("FAKTOR", CALLAZA_DEMO.CALLAZA_p_UseDemo) == false) break;
                            
                            CALLAZA_FDFAKT callaza_l_clsFDFAKT = (CALLAZA_FDFAKT)CALLAZA_p_CallerForm;

                            // F10000006Activated moves to F10000006Selected whether or not item
                            // 10000011 is enabled. ResetOK is set to true in both cases.
                            if (callaza_l_clsFDFAKT.CALLAZA_p_F10000006Activated)
                            {
                                callaza_l_clsFDFAKT.CALLAZA_p_F10000006Activated = false;
                                callaza_l_clsFDFAKT.CALLAZA_p_F10000006Selected = true;

                                Hashtable callaza_l_htParams = callaza_l_clsFDFAKT.CALLAZA_p_Params;

                                callaza_l_SboForm = CALLAZA_p_AddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);

                                if (callaza_l_SboForm.Items.Item("10000011").Enabled)
                                { 
                                    callaza_l_SboForm.Items.Item("10000011").Click(); // Odeslat

                                    callaza_l_htParams["ResetOK"] = true;
                                }
                                else
                                {
                                    // When item 10000011 is disabled, an error from CALLAZA_Lang
                                    // is shown instead of the click. The form is still closed
                                    // below.
                                    callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleF10000006_01");
                                    CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                                    callaza_l_htParams["ResetOK"] = true;
                                }

                                callaza_l_SboForm.Close();

                            }
                            // Clearing the caller follows both outcomes. It is skipped only when
                            // FAKTOR is denied, because the break comes first.
                            CALLAZA_p_CallerForm = null;
                            break;                        
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
		
		/// <summary>
		/// Fills the document selection criteria from the CALLAZA_p_F184F row and confirms them. It
		/// remembers which document type (13, 14 or 165) was requested for CALLAZA_m_HandleF191.
		/// </summary>
		private void CALLAZA_m_HandleF184(ref ItemEvent pVal)
        {
            try
            {
                if (CALLAZA_p_CallerForm != null)
                {
                    switch (CALLAZA_p_CallerForm.CALLAZA_p_FormName)
                    {
                        case "CALLAZA_FDFAKT":
                            
                            if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("FAKTOR", CALLAZA_DEMO.CALLAZA_p_UseDemo) == false) break;

							CALLAZA_FDFAKT callaza_l_clsFDFAKT = (CALLAZA_FDFAKT)CALLAZA_p_CallerForm;
							
                            // Any one of the three Activated flags starts the fill. The flags are
                            // not cleared here.
                            if (callaza_l_clsFDFAKT.CALLAZA_p_F184Activated13
                            || callaza_l_clsFDFAKT.CALLAZA_p_F184Activated14
                            || callaza_l_clsFDFAKT.CALLAZA_p_F184Activated165)
                            {
								
								// The DataRow must contain BaseType, DatUct1, DatUct2, BaseRef1
								// and BaseRef2. A missing column throws, and the outer catch
								// rethrows.
								DataRow callaza_l_drF184F = callaza_l_clsFDFAKT.CALLAZA_p_F184F;
								
                                Form callaza_l_SboForm = CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);

                                // BaseType is followed by " --"; for example, BaseType 13 gives
                                // "13 --" in item 3.
                                CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(callaza_l_SboForm, "3", callaza_l_drF184F["BaseType"].ToString() + " --");  // Neuhradené
                                CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(callaza_l_SboForm, "25", "-2");                                          // Dostupnosť Všetky
                                CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(callaza_l_SboForm, "10000078", "D");                                     // Platnosť        D
                                CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(callaza_l_SboForm, "5", "N");                                            // Registration No
                                CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(callaza_l_SboForm, "6", "N");                                            // Voucher No
                                // Both dates go through CALLAZA_m_ConvertDateSqlToSap, just like
                                // the date on the reconciliation form.
                                CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(callaza_l_SboForm, "10000080", CALLAZA_p_Bussiness.CALLAZA_m_ConvertDateSqlToSap(callaza_l_drF184F["DatUct1"].ToString()));              // Dm
                                CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(callaza_l_SboForm, "10000081", CALLAZA_p_Bussiness.CALLAZA_m_ConvertDateSqlToSap(callaza_l_drF184F["DatUct2"].ToString()));              // Dk
                                CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(callaza_l_SboForm, "11", callaza_l_drF184F["BaseRef1"].ToString());         // Cislo od
                                CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(callaza_l_SboForm, "13", callaza_l_drF184F["BaseRef2"].ToString());         // Cislo do
                                CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(callaza_l_SboForm, "22", "1");                                           // Vzestupne 											
								
								// Only types 13, 14 and 165 set a Selected flag. Any other type
								// confirms the form, but CALLAZA_m_HandleF191 will then select
								// nothing.
								switch (callaza_l_drF184F["BaseType"].ToString())
                                {
                                    case "13": callaza_l_clsFDFAKT.CALLAZA_p_F184Selected13 = true; break;
                                    case "14": callaza_l_clsFDFAKT.CALLAZA_p_F184Selected14 = true; break;
                                    case "165": callaza_l_clsFDFAKT.CALLAZA_p_F184Selected165 = true; break;
                                }
								
                                // The criteria are confirmed with OK before this form is closed.
                                // CALLAZA_p_CallerForm is left set, so CALLAZA_m_HandleF191 can
                                // still find the caller.
                                callaza_l_SboForm.Items.Item("1").Click();  // OK
                                callaza_l_SboForm.Close();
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
        
        /// <summary>
        /// Ticks those rows of the down-payment matrix whose document number appears in the BaseRef
        /// column of CALLAZA_p_F184D. The caller reference is cleared afterwards.
        /// </summary>
        private void CALLAZA_m_HandleF191(ref ItemEvent pVal)
        {
            try
            {
                if (CALLAZA_p_CallerForm != null)
                {
                    switch (CALLAZA_p_CallerForm.CALLAZA_p_FormName)
                    {
                        case "CALLAZA_FDFAKT":
                        
                            if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("FAKTOR", CALLAZA_DEMO.CALLAZA_p_UseDemo) == false) break;

							CALLAZA_FDFAKT callaza_l_clsFDFAKT = (CALLAZA_FDFAKT)CALLAZA_p_CallerForm;
							
                            // The Selected flags are only read here. They stay set after this
                            // method returns.
                            if (callaza_l_clsFDFAKT.CALLAZA_p_F184Selected13
                            || callaza_l_clsFDFAKT.CALLAZA_p_F184Selected14
                            || callaza_l_clsFDFAKT.CALLAZA_p_F184Selected165)
                            {
								
								System.Data.DataTable callaza_l_dtF184D = callaza_l_clsFDFAKT.CALLAZA_p_F184D;
									
                                Form callaza_l_SboForm = CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);

                                if (!callaza_l_SboForm.Selected) callaza_l_SboForm.Select();
                                
                                // The values of column 1 in matrix 3 come back as a 0-based
                                // ArrayList. List index i is therefore matrix row i+1 in the click
                                // below.
                                ArrayList callaza_l_alMatrixBaseRefs = CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellsValues(callaza_l_SboForm, "3", "1"); // cisla dokladov v matici neuhradenych prijatych zaloh
                                if (callaza_l_alMatrixBaseRefs.Count > 0)
                                {
									Matrix callaza_l_Matrix = (Matrix)callaza_l_SboForm.Items.Item("3").Specific;

									for (int callaza_l_iLoop = 0; callaza_l_iLoop < callaza_l_alMatrixBaseRefs.Count; callaza_l_iLoop++)
									{
										// DataTable.Select filters on BaseRef. Quotes inside the
										// value are doubled, so a number such as O'1 becomes
										// 'O''1' in the filter expression.
										if (callaza_l_dtF184D.Select("BaseRef='" + callaza_l_alMatrixBaseRefs[callaza_l_iLoop].ToString().Replace("'", "''") + "'").Length != 0) // ak su zaloha a v SystemNS sedia, v matici zaskrt
										{
											// Row i+1 is used because the list starts at 0 while
											// matrix rows start at 1.
											callaza_l_Matrix.Columns.Item("0").Cells.Item(callaza_l_iLoop + 1).Click(BoCellClickType.ct_Regular, 4096);
										}
									}
                                }
                            }
                            // The caller is cleared even when no Selected flag was set. It is not
                            // cleared when FAKTOR is denied, since that break comes first.
                            CALLAZA_p_CallerForm = null;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        

        /// <summary>
        /// Returns the value's text with each single quote doubled, or an empty string for null. It
        /// adds no surrounding quotes, so the template supplies them where needed. For example,
        /// O'Neil becomes O''Neil.
        /// </summary>
        private static string CALLAZA_m_QuoteSqlValue(object callaza_a_oValue)
        {
            return callaza_a_oValue == null ? "" : callaza_a_oValue.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Describes eight import fields, each as a CALLAZA_IMPDOptions with a position from 0 to
        /// 7, an item name, a column of matrix 76 and a caption read from the form. Some also carry
        /// mandatory, datatype or verify settings. The two Hashtables hold the same objects, keyed
        /// by name and by position.
        /// </summary>
        private class CALLAZA_IMPDItems
        {
            /// <summary>
            /// Keyed by the item name, such as "Date" or "ProfitCode". Adding a duplicate name
            /// would throw.
            /// </summary>
            public Hashtable OptionsItem = new Hashtable();
            /// <summary>
            /// Keyed by position. Each position is added once, in the constructor.
            /// </summary>
            public Hashtable OptionsPosition = new Hashtable();

            /// <summary>
            /// callaza_a_alSelects needs at least four entries. Indexes 0 and 1 check the accounts,
            /// 2 the profit code and 3 the project. A shorter list throws.
            /// </summary>
            public CALLAZA_IMPDItems(Form callaza_a_sboForm, ArrayList callaza_a_alSelects, string a_sUseMltDims, string a_sMDStyle)
            {
                // All captions except Date come from the column titles of matrix 76. If a column
                // ID is missing from that matrix, the lookup fails.
                Columns callaza_l_sboColumns = ((Matrix)callaza_a_sboForm.Items.Item("76").Specific).Columns;
                CALLAZA_IMPDOptions callaza_l_io = new CALLAZA_IMPDOptions();

                // Date has an empty column and takes its caption from static text 12.
                callaza_l_io.position = 0;
                callaza_l_io.item = "Date";
                callaza_l_io.column = "";
                callaza_l_io.caption = ((StaticText)callaza_a_sboForm.Items.Item("12").Specific).Caption;
                callaza_l_io.mandatory = true;
                OptionsItem.Add(callaza_l_io.item, callaza_l_io);
                OptionsPosition.Add(callaza_l_io.position, callaza_l_io);

                callaza_l_io = new CALLAZA_IMPDOptions();
                callaza_l_io.position = 1;
                // AccountDB and AccountCR both map to column 1 and share verify queries 0 and 1.
                callaza_l_io.item = "AccountDB";
                callaza_l_io.column = "1";
                callaza_l_io.caption = callaza_l_sboColumns.Item(callaza_l_io.column).TitleObject.Caption;
                callaza_l_io.mandatory = true;
                callaza_l_io.verify = callaza_a_alSelects[0].ToString(); // 1
                callaza_l_io.verify2 = callaza_a_alSelects[1].ToString(); // 2
                OptionsItem.Add(callaza_l_io.item, callaza_l_io);
                OptionsPosition.Add(callaza_l_io.position, callaza_l_io);

                callaza_l_io = new CALLAZA_IMPDOptions();
                callaza_l_io.position = 2;
                callaza_l_io.item = "AccountCR";
                callaza_l_io.column = "1";
                callaza_l_io.caption = callaza_l_sboColumns.Item(callaza_l_io.column).TitleObject.Caption;
                callaza_l_io.mandatory = true;
                callaza_l_io.verify = callaza_a_alSelects[0].ToString(); // 1
                callaza_l_io.verify2 = callaza_a_alSelects[1].ToString(); // 2
                OptionsItem.Add(callaza_l_io.item, callaza_l_io);
                OptionsPosition.Add(callaza_l_io.position, callaza_l_io);

                callaza_l_io = new CALLAZA_IMPDOptions();
                callaza_l_io.position = 3;
                callaza_l_io.item = "Debit";
                callaza_l_io.column = "5";
                callaza_l_io.caption = callaza_l_sboColumns.Item(callaza_l_io.column).TitleObject.Caption;
                // Debit and Credit are typed decimal and are not marked mandatory.
                callaza_l_io.datatype = "decimal";
                OptionsItem.Add(callaza_l_io.item, callaza_l_io);
                OptionsPosition.Add(callaza_l_io.position, callaza_l_io);

                callaza_l_io = new CALLAZA_IMPDOptions();
                callaza_l_io.position = 4;
                callaza_l_io.item = "Credit";
                callaza_l_io.column = "6";
                callaza_l_io.caption = callaza_l_sboColumns.Item(callaza_l_io.column).TitleObject.Caption;
                callaza_l_io.datatype = "decimal";
                OptionsItem.Add(callaza_l_io.item, callaza_l_io);
                OptionsPosition.Add(callaza_l_io.position, callaza_l_io);

                callaza_l_io = new CALLAZA_IMPDOptions();
                callaza_l_io.position = 5;
                callaza_l_io.item = "ProfitCode";
                // The column comes from the two flags joined together: "YU" gives 10002014, "YS"
                // gives 2006, and anything else, such as "NU" or "NS", gives 23.
                switch (a_sUseMltDims + a_sMDStyle)
                {
                    case "YU": callaza_l_io.column = "10002014"; break;
                    case "YS": callaza_l_io.column = "2006"; break;
                    default: callaza_l_io.column = "23"; break;
                }
                callaza_l_io.caption = callaza_l_sboColumns.Item(callaza_l_io.column).TitleObject.Caption;
                callaza_l_io.verify = callaza_a_alSelects[2].ToString(); // 3
                OptionsItem.Add(callaza_l_io.item, callaza_l_io);
                OptionsPosition.Add(callaza_l_io.position, callaza_l_io);

                callaza_l_io = new CALLAZA_IMPDOptions();
                callaza_l_io.position = 6;
                callaza_l_io.item = "Project";
                callaza_l_io.column = "16";
                callaza_l_io.caption = callaza_l_sboColumns.Item(callaza_l_io.column).TitleObject.Caption;
                callaza_l_io.verify = callaza_a_alSelects[3].ToString(); // 4
                OptionsItem.Add(callaza_l_io.item, callaza_l_io);
                OptionsPosition.Add(callaza_l_io.position, callaza_l_io);

                callaza_l_io = new CALLAZA_IMPDOptions();
                callaza_l_io.position = 7;
                callaza_l_io.item = "LineMemo";
                callaza_l_io.column = "9";
                callaza_l_io.caption = callaza_l_sboColumns.Item(callaza_l_io.column).TitleObject.Caption;
                OptionsItem.Add(callaza_l_io.item, callaza_l_io);
                OptionsPosition.Add(callaza_l_io.position, callaza_l_io);
            }

            /// <summary>
            /// An unknown name returns null, because the Hashtable indexer returns null for a
            /// missing key and casting null succeeds.
            /// </summary>
            public CALLAZA_IMPDOptions GetOptions(string callaza_a_sItem)
            {
                return (CALLAZA_IMPDOptions)OptionsItem[callaza_a_sItem];
            }

            /// <summary>
            /// Looks up OptionsPosition. A position the constructor did not add returns null.
            /// </summary>
            public CALLAZA_IMPDOptions GetOptions(int callaza_a_iPosition)
            {
                return (CALLAZA_IMPDOptions)OptionsPosition[callaza_a_iPosition];
            }
        }
    } // trieda CALLAZA_SAPFORM
} // namespace

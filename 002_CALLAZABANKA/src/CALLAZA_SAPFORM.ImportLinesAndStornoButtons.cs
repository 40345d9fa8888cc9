/*
 * Parses semicolon-separated import lines into CALLAZA_IMPDValues records, turns day.month.year
 * text into a SAP date string, adds two custom buttons to SAPbouiCOM forms, and checks the invoice
 * held in the form's OINV data source before opening the CALLAZA_FDGET form. The line parser takes
 * its column rules from a CALLAZA_IMPDItems passed by the caller. It checks string columns with
 * SQL lookups through CALLAZA_p_Bussiness and reports rejected lines in a message box. Both
 * buttons are placed by measuring existing form items, so those items must already be on the form.
 * The OINV check and the parser both write the shared callaza_i_sErrMsg field. The OINV check also
 * fills callaza_i_htParamsHOTP and the callaza_i_*GET fields before it creates CALLAZA_FDGET.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using Microsoft.VisualBasic.FileIO;
using CALLAZA.Base;
using CALLAZA.Base.Form;
using System.IO.Compression;
namespace CALLAZA.BANKA
{
    public partial class CALLAZA_SAPFORM:CALLAZA.Base.Form.CALLAZA_Form
    {
        #region Declarations

        #endregion

        #region Constructors

        #endregion

        #region Destructors

        #endregion

        #region Methods

        #region Private

        /// <summary>
        /// Returns a filled CALLAZA_IMPDValues only when every column passes its checks, and null
        /// otherwise. Column i is checked with options i from callaza_a_clsItems, so the file's
        /// column order must match the order of the items. Mandatory columns must be non-empty. A
        /// string column with a verify query must return a non-empty first value. Decimal columns
        /// are normalised. callaza_a_bCancel is true only when the user picks the second button in
        /// the message box for a rejected line.
        /// </summary>
        private CALLAZA_IMPDValues CALLAZA_m_ConvertDataLineToStruct(string callaza_a_sLine, int callaza_a_iLine, bool callaza_a_bHeadRow, ref CALLAZA_IMPDItems callaza_a_clsItems, out bool callaza_a_bCancel)
        {
            CALLAZA_IMPDValues callaza_l_clsValues = new CALLAZA_IMPDValues();

            callaza_a_bCancel = false;

            try
            {
                string[] callaza_l_sArray = callaza_a_sLine.Split(';');
                string callaza_l_sArrayItem;

                bool callaza_l_bOK;
                string callaza_l_sQuestion = "";

                int callaza_l_iItemsOK = 0;

                #region ErrMsg

                // The localised text must hold at least six ';'-separated parts: two button
                // captions, the line label, and the required, account and field-count messages.
                // With fewer parts, the indexing below throws, and the catch rethrows the
                // exception to the caller.
                callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode,
                                                             callaza_i_sFormName, "CALLAZA_m_ConvertDataLineToStruct_01");
                string[] callaza_l_sMsg = callaza_i_sErrMsg.Split(';');
                // Each '#' is replaced with '&' in the two button captions only.
                string callaza_l_smsgOK = callaza_l_sMsg[0].Replace("#", "&");
                string callaza_l_smsgZR = callaza_l_sMsg[1].Replace("#", "&");
                string callaza_l_sLine = callaza_l_sMsg[2];
                string callaza_l_sReqItem = callaza_l_sMsg[3];
                string callaza_l_sErrHK = callaza_l_sMsg[4];
                string callaza_l_sErrBP = callaza_l_sMsg[5];

                #endregion

                // Split never returns an empty array, so in practice this catches a line with no
                // ';' at all, such as a blank line. Such a line is skipped silently with no
                // message, and cancel stays false.
                if (callaza_l_sArray.Length == 0 || callaza_l_sArray.Length == 1)
                {
                    return null;
                }

                // A trailing semicolon is allowed. With ItemCount 8, a line of 8 or 9 parts is
                // accepted, and the loop reads only parts 0 to 7, so the extra part is ignored.
                if (callaza_l_sArray.Length == callaza_l_clsValues.ItemCount ||
                    callaza_l_sArray.Length == callaza_l_clsValues.ItemCount + 1)
                {
                    for (int callaza_l_i = 0; callaza_l_i < callaza_l_clsValues.ItemCount; callaza_l_i++)
                    {
                        callaza_l_bOK = true;

                        // Values are trimmed before every check, so a column holding only spaces
                        // counts as empty.
                        callaza_l_sArrayItem = callaza_l_sArray[callaza_l_i].Trim();

                        CALLAZA_IMPDOptions callaza_l_clsOptions = callaza_a_clsItems.GetOptions(callaza_l_i);

                        if (callaza_l_clsOptions.mandatory)
                        {
                            callaza_l_bOK = callaza_l_sArrayItem != "";
                            if (!callaza_l_bOK)
                            {
                                if (callaza_l_sQuestion == "")
                                {
                                    callaza_l_sQuestion = callaza_l_sQuestion + callaza_l_sLine + ":" +
                                                      (callaza_a_iLine + (callaza_a_bHeadRow ? 2 : 1)).ToString() + "|" +
                                                      callaza_a_sLine + "| ";
                                }

                                callaza_l_sQuestion = callaza_l_sQuestion + callaza_l_clsOptions.caption + " (" +
                                                  callaza_l_sReqItem + "), ";
                            }
                        }

                        if (callaza_l_clsOptions.datatype == "string")
                        {
                            // Verification runs only when the column has passed so far, has a
                            // verify query, and is non-empty. An empty optional column is accepted
                            // without a lookup.
                            if (callaza_l_bOK && callaza_l_clsOptions.verify != "" && callaza_l_sArrayItem != "")
                            {
                                // The placeholder callaza_parameter inside the query text is
                                // replaced by the value with each single quote doubled, so that it
                                // stays inside an SQL string literal. For example, O'Neil becomes
                                // O''Neil.
                                string callaza_l_sVerify = callaza_l_clsOptions.verify.Replace("callaza_parameter",
                                                                                       callaza_l_sArrayItem.Replace("'", "''"));
                                callaza_l_bOK = CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sVerify) != "";
                                if (!callaza_l_bOK)
                                {
                                    // verify2 is a fallback lookup. If it finds the value for
                                    // AccountDB or AccountCR, that side is marked BP. Because the
                                    // type is then no longer None, the HK default in the switch
                                    // below is skipped for that side.
                                    if (callaza_l_clsOptions.verify2 != "")
                                    {
                                        callaza_l_sVerify = callaza_l_clsOptions.verify2.Replace("callaza_parameter",
                                                                                         callaza_l_sArrayItem.Replace("'", "''"));
                                        callaza_l_bOK = CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sVerify) != "";
                                        if (callaza_l_bOK)
                                        {
                                            switch (callaza_l_clsOptions.item)
                                            {
                                                case "AccountDB":
                                                    callaza_l_clsValues.AccountTypeDB = CALLAZA_e_IMPDAccountType.BP;
                                                    break;
                                                case "AccountCR":
                                                    callaza_l_clsValues.AccountTypeCR = CALLAZA_e_IMPDAccountType.BP;
                                                    break;
                                            }
                                        }
                                    }

                                    if (!callaza_l_bOK)
                                    {
                                        if (callaza_l_sQuestion == "")
                                        {
                                            callaza_l_sQuestion = callaza_l_sQuestion + callaza_l_sLine + ":" +
                                                              (callaza_a_iLine + (callaza_a_bHeadRow ? 2 : 1)).ToString() + "|" +
                                                              callaza_a_sLine + "| ";
                                        }

                                        // The column is reported with the account message only
                                        // when neither the verify nor the verify2 lookup found the
                                        // value.
                                        callaza_l_sQuestion = callaza_l_sQuestion + callaza_l_clsOptions.caption + " (" +
                                                          callaza_l_sErrHK + "), ";
                                    }
                                }
                            }
                        }
                        else if (callaza_l_clsOptions.datatype == "decimal")
                        {
                            // A decimal column fails only through the mandatory check. Its value
                            // is converted only when that check passed, and otherwise it is stored
                            // as it was read.
                            if (callaza_l_bOK)
                            {
                                // Spaces and commas are normalised before parsing. For example, "1
                                // 234,50" becomes "1234.50".
                                callaza_l_sArrayItem = callaza_l_sArrayItem.Replace(" ", "");
                                callaza_l_sArrayItem = callaza_l_sArrayItem.Replace(",", ".");

                                // A value that parses to zero is stored as "0". Any other value
                                // goes through CALLAZA_m_ConvertNumberSqlToSap, so the record
                                // holds the converted text rather than the file's text.
                                if (CALLAZA_m_ParseDecimal(callaza_l_sArrayItem) == decimal.Zero)
                                {
                                    callaza_l_sArrayItem = "0";
                                }
                                else
                                {
                                    callaza_l_sArrayItem = CALLAZA_p_Bussiness.CALLAZA_m_ConvertNumberSqlToSap(callaza_l_sArrayItem);
                                }
                            }
                        }

                        // A column whose datatype is neither "string" nor "decimal" can fail only
                        // the mandatory check.
                        if (callaza_l_bOK)
                        {
                            callaza_l_iItemsOK++;
                        }

                        // The value is stored even when the column failed. This has no effect on
                        // the result, because any failure makes the method return null below.
                        switch (callaza_l_clsOptions.item)
                        {
                            case "Date":
                                callaza_l_clsValues.Date = callaza_l_sArrayItem;
                                break;
                            case "AccountDB":
                                callaza_l_clsValues.AccountDB = callaza_l_sArrayItem;
                                // An account found by the verify query, or one with no verify
                                // query at all, defaults to HK. A BP type set by verify2 is kept.
                                if (callaza_l_bOK && callaza_l_clsValues.AccountTypeDB == CALLAZA_e_IMPDAccountType.None)
                                {
                                    callaza_l_clsValues.AccountTypeDB = CALLAZA_e_IMPDAccountType.HK;
                                }
                                break;
                            case "AccountCR":
                                callaza_l_clsValues.AccountCR = callaza_l_sArrayItem;
                                if (callaza_l_bOK && callaza_l_clsValues.AccountTypeCR == CALLAZA_e_IMPDAccountType.None)
                                {
                                    callaza_l_clsValues.AccountTypeCR = CALLAZA_e_IMPDAccountType.HK;
                                }
                                break;
                            case "Debit":
                                callaza_l_clsValues.Debit = callaza_l_sArrayItem;
                                break;
                            case "Credit":
                                callaza_l_clsValues.Credit = callaza_l_sArrayItem;
                                break;
                            case "ProfitCode":
                                callaza_l_clsValues.ProfitCode = callaza_l_sArrayItem;
                                break;
                            case "Project":
                                callaza_l_clsValues.Project = callaza_l_sArrayItem;
                                break;
                            case "LineMemo":
                                callaza_l_clsValues.LineMemo = callaza_l_sArrayItem;
                                break;
                        }
                    }

                    // Any failed column rejects the whole line.
                    if (callaza_l_iItemsOK != callaza_l_clsValues.ItemCount)
                    {
                        if (callaza_l_sQuestion != "")
                        {
                            // Removes the trailing ", " left by the last appended column message.
                            callaza_l_sQuestion = callaza_l_sQuestion.Substring(0, callaza_l_sQuestion.Length - 2);

                            // MessageBox returns the 1-based number of the pressed button. A
                            // result of 2 means the callaza_l_smsgZR caption was chosen, and this
                            // sets callaza_a_bCancel.
                            callaza_a_bCancel = CALLAZA_p_SboApplication.MessageBox(callaza_l_sQuestion, 1, callaza_l_smsgOK,
                                                                            callaza_l_smsgZR, "") == 2;
                        }

                        return null;
                    }
                }
                else
                {
                    // The wrong-count message shows the line label, the reported line number, the
                    // raw line and the callaza_l_sErrBP text.
                    callaza_l_sQuestion = callaza_l_sQuestion + callaza_l_sLine + ":" +
                                      (callaza_a_iLine + (callaza_a_bHeadRow ? 2 : 1)).ToString() + "|" +
                                      callaza_a_sLine + "| ";
                    callaza_l_sQuestion = callaza_l_sQuestion + " (" + callaza_l_sErrBP + ")";

                    // A wrong field count shows the message and returns null; the cancel flag
                    // stays false.
                    CALLAZA_p_SboApplication.MessageBox(callaza_l_sQuestion, 1, "", "", "");
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including those from the SQL lookups, are passed on to the caller
                // and are not reported here.
                throw ex;
            }

            return callaza_l_clsValues;
        }

        /// <summary>
        /// Expects the date as day.month.year separated by dots. Part 2 is the year, part 1 the
        /// month and part 0 the day. The date is rebuilt as yyyyMMdd and passed to
        /// CALLAZA_m_ConvertDateSqlToSap. Errors never throw. An empty input sets the localised
        /// message, while fewer than three parts, non-numeric parts or an impossible day set the
        /// exception text. In both cases the result is "", so callers must check callaza_a_sErrMsg.
        /// </summary>
        private string CALLAZA_m_ConvertDateToSAP(string callaza_a_sDate, ref string callaza_a_sErrMsg)
        {
            string callaza_l_sDate = "";

            callaza_a_sErrMsg = "";

            try
            {
                if (string.IsNullOrEmpty(callaza_a_sDate))
                {
                    callaza_a_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode,
                                                                 callaza_i_sFormName, "CALLAZA_m_ConvertDateToSAP_01");
                }
                else
                {
                    var callaza_l_asDateParts = callaza_a_sDate.Split('.');
                    DateTime callaza_l_dtDate = new DateTime(Convert.ToInt32(callaza_l_asDateParts[2]),
                                                         Convert.ToInt32(callaza_l_asDateParts[1]), Convert.ToInt32(callaza_l_asDateParts[0]));
                    callaza_l_sDate = CALLAZA_p_Bussiness.CALLAZA_m_ConvertDateSqlToSap(callaza_l_dtDate.ToString("yyyyMMdd"));
                }
            }
            catch (Exception ex)
            {
                callaza_a_sErrMsg = ex.Message;
            }

            return callaza_l_sDate;
        }

        /// <summary>
        /// Adds the button CALLAZA_BZAP to the right of item 120000002. It copies that item's top,
        /// width and height and reuses the gap between items 120000001 and 120000002. For example,
        /// if 120000001 has Left 5 and Width 65 and 120000002 has Left 75 and Width 65, the gap is
        /// 5 and the new Left is 75 + 65 + 5 = 145.
        /// </summary>
        private void CALLAZA_m_CreateZapButton(ref SAPbouiCOM.ItemEvent pVal)
        {
            SAPbouiCOM.Form callaza_l_objSAP = CALLAZA_p_AddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);

            try
            {
                // Freezing stops the form from redrawing while the item is added. If anything
                // throws before the unfreeze, the catch unfreezes the form.
                callaza_l_objSAP.Freeze(true);

                // Items.Add throws if an item with this ID already exists. The catch then only
                // unfreezes the form, and the ReconNum below is not read.
                SAPbouiCOM.Item callaza_l_oNewItem = callaza_l_objSAP.Items.Add("CALLAZA_BZAP", SAPbouiCOM.BoFormItemTypes.it_BUTTON);
                callaza_l_oNewItem.Top = callaza_l_objSAP.Items.Item("120000002").Top;
                int callaza_l_iVzd = callaza_l_objSAP.Items.Item("120000002").Left -
                                 callaza_l_objSAP.Items.Item("120000001").Left -
                                 callaza_l_objSAP.Items.Item("120000001").Width;
                callaza_l_oNewItem.Left = callaza_l_objSAP.Items.Item("120000002").Left +
                                      callaza_l_objSAP.Items.Item("120000002").Width + callaza_l_iVzd;
                callaza_l_oNewItem.Width = callaza_l_objSAP.Items.Item("120000002").Width;
                callaza_l_oNewItem.Height = callaza_l_objSAP.Items.Item("120000002").Height;

                SAPbouiCOM.Button callaza_l_oButton = (SAPbouiCOM.Button)callaza_l_oNewItem.Specific;
                callaza_l_oButton.Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode,
                                                                     callaza_i_sFormName,
                                                                     "CALLAZA_m_CreateZapButton_01");

                callaza_l_objSAP.Freeze(false);

                // Stores ReconNum from row 0 of the OITR data source in callaza_i_sNumOsdh. This
                // happens only when the button was added without error.
                callaza_i_sNumOsdh = callaza_l_objSAP.DataSources.DBDataSources.Item("OITR").GetValue("ReconNum", 0);
            }
            catch { callaza_l_objSAP.Freeze(false); }
        }

        /// <summary>
        /// Runs only when CALLAZA_p_Functionality88 is set. Adds the button CALLAZA_BSTF with a
        /// fixed width of 160 to the left of item 10000330, using the gap between 10000330 and
        /// 10000329. For example, if 10000330 has Left 200 and Width 80 and 10000329 has Left 290,
        /// the gap is 10 and the new Left is 200 - 160 - 10 = 30.
        /// </summary>
        private void CALLAZA_m_CreateStornoButton(ref SAPbouiCOM.ItemEvent pVal)
        {
            if (CALLAZA_p_AddOn.CALLAZA_p_Functionality88)
            {
                SAPbouiCOM.Form callaza_l_objSAP = CALLAZA_p_AddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);

                try
                {
                    callaza_l_objSAP.Freeze(true);

                    SAPbouiCOM.Item callaza_l_oNewItem = callaza_l_objSAP.Items.Add("CALLAZA_BSTF", SAPbouiCOM.BoFormItemTypes.it_BUTTON);
                    callaza_l_oNewItem.Top = callaza_l_objSAP.Items.Item("10000330").Top;
                    callaza_l_oNewItem.Width = 160;
                    int callaza_l_iVzd = callaza_l_objSAP.Items.Item("10000329").Left -
                                     callaza_l_objSAP.Items.Item("10000330").Left -
                                     callaza_l_objSAP.Items.Item("10000330").Width;
                    callaza_l_oNewItem.Left = callaza_l_objSAP.Items.Item("10000330").Left -
                                          callaza_l_oNewItem.Width - callaza_l_iVzd;
                    callaza_l_oNewItem.Height = callaza_l_objSAP.Items.Item("10000330").Height;

                    SAPbouiCOM.Button callaza_l_oButton = (SAPbouiCOM.Button)callaza_l_oNewItem.Specific;
                    callaza_l_oButton.Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode,
                                                                         callaza_i_sFormName,
                                                                         "CALLAZA_m_CreateStornoButton_01");

                    callaza_l_objSAP.Freeze(false);
                }
                catch { callaza_l_objSAP.Freeze(false); }
            }
        }

        /// <summary>
        /// Checks row 0 of the OINV data source through a chain of conditions. Each failed
        /// condition selects its own localised message, _01 to _07, which is shown in a message
        /// box. When every check passes, the method fills callaza_i_htParamsHOTP, sets the GET
        /// state fields and creates CALLAZA_FDGET with this form passed in.
        /// </summary>
        private void CALLAZA_m_StornoFakturaPlatbaEnabled(ref SAPbouiCOM.ItemEvent pVal)
        {
            // The parameter table is cleared first, so a failed check leaves it empty and the keys
            // added below do not meet entries from an earlier call.
            callaza_i_htParamsHOTP.Clear();

            SAPbouiCOM.Form callaza_l_objSAP = CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);
            SAPbouiCOM.DBDataSource callaza_l_objOINV = callaza_l_objSAP.DataSources.DBDataSources.Item("OINV");

            callaza_i_sErrMsg = "";

            try
            {
                bool callaza_l_bPoradOK = false;

                // The form mode must equal 1. Any other mode gives message _01.
                if (pVal.FormMode == 1)
                {
                    if (callaza_l_objOINV.Size > 0)
                    {
                        // An invoice whose CANCELED value is "Y" is rejected with message _03.
                        string callaza_l_sQV = callaza_l_objOINV.GetValue("CANCELED", 0).Trim();
                        if (callaza_l_sQV != "Y")
                        {
                            // ReceiptNum must be non-empty. Its integer value is stored under the
                            // "ReceiptNum" key.
                            callaza_l_sQV = callaza_l_objOINV.GetValue("ReceiptNum", 0);
                            if (!string.IsNullOrEmpty(callaza_l_sQV))
                            {
                                // LastPmnTyp must be "R". Any other value gives message _05.
                                if (callaza_l_objOINV.GetValue("LastPmnTyp", 0).Trim() == "R")
                                {
                                    int callaza_l_iDocEntry = CALLAZA_m_ParseInt(callaza_l_sQV);
                                    decimal callaza_l_dDocTotal = CALLAZA_m_ParseDecimal(callaza_l_objOINV.GetValue("DocTotal", 0));
                                    // A zero DocTotal is rejected with message _06.
                                    if (callaza_l_dDocTotal != decimal.Zero)
                                    {
                                        // Four settings are read from p_Nastavenia, and SQLP and
                                        // SAPP are decrypted with CALLAZA_m_DecryptDataG. All four
                                        // must be non-empty, otherwise message _07 is shown. An
                                        // exception while reading or decrypting them reaches the
                                        // catch below.
                                        string callaza_l_sSQLU = CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_SQLU"].ToString();
                                        string callaza_l_sSQLP = CALLAZA_p_Bussiness.CALLAZA_p_GlobalCrypting.CALLAZA_m_DecryptDataG("A", CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_SQLP"].ToString());
                                        string callaza_l_sSAPU = CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_SAPU"].ToString();
                                        string callaza_l_sSAPP = CALLAZA_p_Bussiness.CALLAZA_p_GlobalCrypting.CALLAZA_m_DecryptDataG("A", CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_SAPP"].ToString());
                                        if (callaza_l_sSQLU != "" && callaza_l_sSQLP != "" && callaza_l_sSAPU != "" && callaza_l_sSAPP != "")
                                        {
                                            // These keys form the parameter set held in
                                            // callaza_i_htParamsHOTP. FormUID lets the stored
                                            // values be matched to this form.
                                            callaza_i_htParamsHOTP.Add("FormUID", callaza_l_objSAP.UniqueID);
                                            callaza_i_htParamsHOTP.Add("DocEntry", CALLAZA_m_ParseInt(callaza_l_objOINV.GetValue("DocEntry", 0)));
                                            callaza_i_htParamsHOTP.Add("DocNum", CALLAZA_m_ParseInt(callaza_l_objOINV.GetValue("DocNum", 0)));
                                            callaza_i_htParamsHOTP.Add("ReceiptNum", callaza_l_iDocEntry);
                                            callaza_i_htParamsHOTP.Add("DocTotal", callaza_l_dDocTotal);
                                            callaza_i_htParamsHOTP.Add("SQLU", callaza_l_sSQLU);
                                            callaza_i_htParamsHOTP.Add("SQLP", callaza_l_sSQLP);
                                            callaza_i_htParamsHOTP.Add("SAPU", callaza_l_sSAPU);
                                            callaza_i_htParamsHOTP.Add("SAPP", callaza_l_sSAPP);
                                            callaza_l_bPoradOK = true;
                                        }
                                        else
                                        {
                                            callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_StornoFakturaPlatbaEnabled_07");
                                        }
                                    }
                                    else
                                    {
                                        callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_StornoFakturaPlatbaEnabled_06");
                                    }
                                }
                                else
                                {
                                    callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_StornoFakturaPlatbaEnabled_05");
                                }
                            }                                
                            else
                            {
                                callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_StornoFakturaPlatbaEnabled_04");
                            }
                        }
                        else
                        {
                            callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_StornoFakturaPlatbaEnabled_03");
                        }
                    }
                    else
                    {
                        callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_StornoFakturaPlatbaEnabled_02");
                    }
                }
                else
                {
                    callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_StornoFakturaPlatbaEnabled_01");
                }

                if (callaza_l_bPoradOK)
                {
                    #region FDGET

                    // The source form and the flags are set before CALLAZA_m_CreateForm runs, so
                    // they are already in place when CALLAZA_FDGET is created with this form
                    // passed in. Selected and canceled both start as false.
                    callaza_i_sboFormSAPGET = callaza_l_objSAP;

                    callaza_i_bActivatedGET = true;
                    callaza_i_bSelectedGET = false;
                    callaza_i_bCanceledGET = false;

                    // DocNum is passed to CALLAZA_FDGET as text through callaza_i_sParamGET.
                    callaza_i_sParamGET = callaza_i_htParamsHOTP["DocNum"].ToString();

                    CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FDGET", this, true);

                    #endregion
                }
                else
                {
                    CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                }

                // The finally block still runs after this return.
                return;
            }
            catch (Exception ex)
            {
                // Unlike the import parser, this method does not rethrow. Any exception is shown
                // in a message box, and FDGET is not opened.
                CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");
            }
            finally
            {
                // The finally block drops the local references to the form and its data source on
                // every path.
                callaza_l_objOINV = null;
                callaza_l_objSAP = null;
            }
        }

        #endregion
        #endregion
    }
}

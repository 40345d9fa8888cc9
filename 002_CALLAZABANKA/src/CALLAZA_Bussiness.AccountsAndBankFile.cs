/*
 * Partial business class of the bank add-on for SAP Business One, combining series service calls,
 * form helpers, lookups of table, column and dimension descriptions, account-string parsing and
 * checks, and the export of payment files to a bank. Most lookups take an instance SQL template,
 * replace a placeholder with a value escaped by CALLAZA_m_GetStringAsSqlString, and read the first
 * value or a DataTable through base-class helpers. CALLAZA_m_CreateFileToBank is the main path. It
 * reads the output folder and extension for a payment method, normalises them, prepares the shared
 * PLPR select, dispatches on a format code to one writer method, then records the run through
 * CALLAZA_m_SaveFinished and reports to the user. Error handling differs per method: some rethrow,
 * some show a message box and return a default, and a few swallow the error. The field
 * callaza_i_sErrMsg is reused by several methods as scratch space for message texts.
 */
using System;
using System.Collections;
using SAPbouiCOM;
using TorneVoCOM;
using System.Data;

namespace CALLAZA.BANKA
{

    public partial class CALLAZA_Bussiness : CALLAZA.Base.Bussiness.CALLAZA_Bussiness
    {

        //obsluha objektu clsSeries
        public object CALLAZA_m_SeriesObjects(string callaza_a_sMethod, ArrayList callaza_a_alParam, Boolean callaza_a_bThrow)
        {
            // Dispatches on the method name string to one call of the SBO SeriesService. The Get
            // variants store the service result here, while the Set variants and any unrecognised
            // name leave it null, so callers must cast and null-check.
            object l_oReturn = null;
            try
            {
                // The service is fetched anew on every call from the company held in
                // CALLAZA_p_SboCompany, so that connection must already be open.
                SeriesService l_oSeriesService = (SeriesService)CALLAZA_p_SboCompany.GetCompanyService().GetBusinessService(ServiceTypes.SeriesService);

                if (callaza_a_sMethod == "GetSeries")
                {
                    SeriesParams l_oSeriesParams = (SeriesParams)l_oSeriesService.GetDataInterface(SeriesServiceDataInterfaces.ssSeriesParams);
                    // callaza_a_alParam is positional in every branch; here index 0 must hold the
                    // series number, and a list with too few entries throws into the catch below.
                    l_oSeriesParams.Series = base.CALLAZA_m_ParseInt(callaza_a_alParam[0].ToString());
                    l_oReturn = l_oSeriesService.GetSeries(l_oSeriesParams);
                }
                else if (callaza_a_sMethod == "GetDefaultSeries")
                {
                    DocumentTypeParams l_oDocumentTypeParams = (DocumentTypeParams)l_oSeriesService.GetDataInterface(SeriesServiceDataInterfaces.ssDocumentTypeParams);
                    // In all document-based branches, index 0 is the document type code and the
                    // subtype is fixed to "--", so a specific document subtype cannot be passed
                    // through this method.
                    l_oDocumentTypeParams.Document = callaza_a_alParam[0].ToString();
                    l_oDocumentTypeParams.DocumentSubType = "--";
                    l_oReturn = l_oSeriesService.GetDefaultSeries(l_oDocumentTypeParams);
                }
                else if (callaza_a_sMethod == "GetDocumentSeries")
                {
                    SeriesCollection l_oSeriesCollection = (SeriesCollection)l_oSeriesService.GetDataInterface(SeriesServiceDataInterfaces.ssSeriesCollection);
                    DocumentTypeParams l_oDocumentTypeParams = (DocumentTypeParams)l_oSeriesService.GetDataInterface(SeriesServiceDataInterfaces.ssDocumentTypeParams);
                    l_oDocumentTypeParams.Document = callaza_a_alParam[0].ToString();
                    l_oDocumentTypeParams.DocumentSubType = "--";
                    l_oReturn = l_oSeriesService.GetDocumentSeries(l_oDocumentTypeParams);
                }
                else if (callaza_a_sMethod == "SetDefaultSeriesForCurrentUser")
                {
                    DocumentSeriesParams l_oDocumentSeriesParams = (DocumentSeriesParams)l_oSeriesService.GetDataInterface(SeriesServiceDataInterfaces.ssDocumentSeriesParams);
                    l_oDocumentSeriesParams.Document = callaza_a_alParam[0].ToString();
                    l_oDocumentSeriesParams.DocumentSubType = "--";
                    // Index 1 carries the series number to make default; in the per-user branch,
                    // index 2 also carries the user's numeric key.
                    l_oDocumentSeriesParams.Series = base.CALLAZA_m_ParseInt(callaza_a_alParam[1].ToString());
                    l_oSeriesService.SetDefaultSeriesForCurrentUser(l_oDocumentSeriesParams);
                }
                else if (callaza_a_sMethod == "SetDefaultSeriesForAllUsers")
                {
                    DocumentSeriesParams l_oDocumentSeriesParams = (DocumentSeriesParams)l_oSeriesService.GetDataInterface(SeriesServiceDataInterfaces.ssDocumentSeriesParams);
                    l_oDocumentSeriesParams.Document = callaza_a_alParam[0].ToString();
                    l_oDocumentSeriesParams.DocumentSubType = "--";
                    l_oDocumentSeriesParams.Series = base.CALLAZA_m_ParseInt(callaza_a_alParam[1].ToString());
                    l_oSeriesService.SetDefaultSeriesForAllUsers(l_oDocumentSeriesParams);
                }
                else if (callaza_a_sMethod == "SetDefaultSeriesForUser")
                {
                    DocumentSeriesUserParams l_oDocumentSeriesUserParams = (DocumentSeriesUserParams)l_oSeriesService.GetDataInterface(SeriesServiceDataInterfaces.ssDocumentSeriesUserParams);
                    l_oDocumentSeriesUserParams.Document = callaza_a_alParam[0].ToString();
                    l_oDocumentSeriesUserParams.DocumentSubType = "--";
                    l_oDocumentSeriesUserParams.Series = base.CALLAZA_m_ParseInt(callaza_a_alParam[1].ToString());
                    l_oDocumentSeriesUserParams.User = base.CALLAZA_m_ParseInt(callaza_a_alParam[2].ToString());
                    l_oSeriesService.SetDefaultSeriesForUser(l_oDocumentSeriesUserParams);
                }
            }
            catch (Exception l_oExc)
            {
                //24.11.2011 ošetření chyby voláním metody z COM objektu
                if (callaza_a_bThrow)
                {
                    // With callaza_a_bThrow false, any failure is swallowed and the caller only
                    // sees a null return, the same result as a Set call that succeeded.
                    throw (l_oExc);
                }
            }
            return l_oReturn;
        }

        //engělíčci u polí
        public void CALLAZA_m_SetMandatoryItems(Form callaza_a_sboForm, ArrayList callaza_a_alItems)
        {
            try
            {
                // The add-on's own form wrapper is resolved first, because the mandatory message
                // is stored on its item objects, not on the SBO item.
                CALLAZA.Base.Form.CALLAZA_Form l_oCallazaForm = CALLAZA_m_ConvertSboFormCallazaForm(callaza_a_sboForm);

                for (int i = 0; i < callaza_a_alItems.Count; i++)
                {
                    string l_sItemEdit = callaza_a_alItems[i].ToString();
                    // Each label item is found by replacing the first nine characters of the edit
                    // item's ID with "CALLAZA_L" (e.g. "CALLAZA_EDN" -> "CALLAZA_LDN"). The edit IDs must therefore be at least nine
                    // characters long, and a matching static text must exist, or an exception is
                    // rethrown.
                    string l_sItemStatic = "CALLAZA_L" + l_sItemEdit.Substring(9);
                    StaticText l_obStaticText = (StaticText)callaza_a_sboForm.Items.Item(l_sItemStatic).Specific;
                    // The edit item's ID must also be a key in CALLAZA_p_Items. The message is the
                    // label caption plus a colon, e.g. caption "Amount" gives "Amount:".
                    l_oCallazaForm.CALLAZA_p_Items[l_sItemEdit].CALLAZA_p_MandatoryErrMsg = l_obStaticText.Caption + ":";
                }
            }
            catch (Exception l_oExc)
            {
                throw (l_oExc);
            }
        }

        //převod sboForm == formuláře zobrazeného v SAP == na callazaForm
        public CALLAZA.Base.Form.CALLAZA_Form CALLAZA_m_ConvertSboFormCallazaForm(Form callaza_a_sboForm)
        {
            CALLAZA.Base.Form.CALLAZA_Form l_oCallazaForm = null;
            try
            {
                // Looks up the wrapper registered under the SBO form's UniqueID. The cast throws
                // if the stored object is of another type, and any failure is rethrown to the
                // caller.
                l_oCallazaForm = (CALLAZA.Base.Form.CALLAZA_Form)CALLAZA_p_AddOn.CALLAZA_p_FormsCollection[callaza_a_sboForm.UniqueID];
            }
            catch (Exception l_oExc)
            {
                throw l_oExc;
            }
            return l_oCallazaForm;
        }

        //nastavení hodnot v poslu UserDataSource
        public void CALLAZA_m_SetItemsUserDataSources(Form callaza_a_sboForm, System.Data.DataTable callaza_a_dtValuesUDS)
        {
            try
            {
                // A null table does nothing; otherwise every column name must match a
                // UserDataSource ID on the form.
                if (callaza_a_dtValuesUDS != null)
                {
                    UserDataSources l_oUserDataSources = callaza_a_sboForm.DataSources.UserDataSources;
                    // Only row 0 is read, and each value is written through ValueEx as its
                    // ToString() text; a table with no rows throws on Rows[0] and the exception is
                    // rethrown.
                    foreach (System.Data.DataColumn l_oColumn in callaza_a_dtValuesUDS.Columns)
                    {
                        //nastavení hodnoty
                        ((SAPbouiCOM.UserDataSource)l_oUserDataSources.Item(l_oColumn.ColumnName)).ValueEx = callaza_a_dtValuesUDS.Rows[0][l_oColumn].ToString();
                    }
                }
            }
            catch (Exception l_oExc)
            {
                throw l_oExc;
            }
        }

        //přečtení popisku tabulky/záložky - holá záložka nemá žádný název, tak to raději zkonroluji u tabulky
        public string CALLAZA_m_GetTableDescr(string callaza_a_sTableName)
        {
            string l_sDesc = "";
            try
            {
                // The template callaza_i_sSelectTableDescr carries the placeholder
                // "callaza_parameter". The name is escaped first so an apostrophe in it cannot end
                // the SQL literal.
                string l_sSQL = callaza_i_sSelectTableDescr.Replace("callaza_parameter", CALLAZA_m_GetStringAsSqlString(callaza_a_sTableName));
                l_sDesc = base.CALLAZA_m_GetFirstValueFromRecord(l_sSQL);
                // When no description is found, the raw table name is returned, so callers still
                // get displayable text.
                if (l_sDesc == "")
                {
                    l_sDesc = callaza_a_sTableName;
                }
                else
                {
                    // Removes the add-on namespace prefix from the description. The removed text
                    // is CALLAZA_p_PrefixNamespace with each "_" turned into CALLAZA_p_AddOnPrefix
                    // plus "_", e.g. namespace "AB_" and add-on prefix "X" remove "ABX_".
                    l_sDesc = l_sDesc.Replace(CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace.Replace("_", CALLAZA_p_AddOn.CALLAZA_p_AddOnPrefix + "_"), "");
                }
            }
            catch
            {
                // Any failure, including a database error, also falls back to the table name
                // instead of propagating.
                l_sDesc = callaza_a_sTableName;
            }
            return l_sDesc;
        }

        //přečtení popisku přamž v SBO
        public string CALLAZA_m_GetColumnDescr(string callaza_a_sTableName, string a_sColumnName)
        {
            string l_sDesc = "";
            try
            {
                // The lookup uses the field name without a leading "U_", e.g. "U_Amount" is
                // searched as "Amount"; names without that prefix are used unchanged.
                string l_sField = a_sColumnName.StartsWith("U_") ? a_sColumnName.Substring(2) : a_sColumnName;
                // Both placeholders are filled with escaped values, the table name first and then
                // the field name.
                string l_sSQL = callaza_i_sSelectColumnDescr.Replace("callaza_parameter1", CALLAZA_m_GetStringAsSqlString(callaza_a_sTableName));
                l_sSQL = l_sSQL.Replace("callaza_parameter2", CALLAZA_m_GetStringAsSqlString(l_sField));
                l_sDesc = base.CALLAZA_m_GetFirstValueFromRecord(l_sSQL);
                if (l_sDesc == "")
                {
                    l_sDesc = callaza_a_sTableName;
                }
                else
                {
                    // Applies the same prefix stripping as CALLAZA_m_GetTableDescr.
                    l_sDesc = l_sDesc.Replace(CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace.Replace("_", CALLAZA_p_AddOn.CALLAZA_p_AddOnPrefix + "_"), "");
                }
            }
            catch
            {
                l_sDesc = callaza_a_sTableName;
            }
            return l_sDesc;
        }

        //dáme alespoň zkoušku multidimenzionalitě
        public Hashtable CALLAZA_m_GetMultiDimInfo(out string a_sUseMltDims, out string a_sMDStyle)
        {
            // The result maps DimCode to DimDesc for each row of the active-dimension query. Both
            // out strings stay empty when the settings query returns no row.
            Hashtable l_hDimInfo = new Hashtable();
            a_sUseMltDims = ""; a_sMDStyle = "";

            System.Data.DataTable l_oDataTable = null;
            try
            {
                string l_sSQL = callaza_i_sSelectMultiDim;
                l_oDataTable = base.CALLAZA_m_GetDataTable(l_sSQL);
                if (l_oDataTable != null && l_oDataTable.Rows.Count > 0)
                {
                    // Only the first row of the settings query is used, read from the columns
                    // UseMltDims and MDStyle.
                    a_sUseMltDims = l_oDataTable.Rows[0]["UseMltDims"].ToString();
                    a_sMDStyle = l_oDataTable.Rows[0]["MDStyle"].ToString();
                }

                l_sSQL = callaza_i_sSelectActiveDim;
                l_oDataTable = base.CALLAZA_m_GetDataTable(l_sSQL);
                if (l_oDataTable != null && l_oDataTable.Rows.Count > 0)
                {
                    foreach (DataRow l_oRow in l_oDataTable.Rows)
                    {
                        // Hashtable.Add throws ArgumentException on a repeated DimCode, and the
                        // catch rethrows it, so the query must return each code once.
                        l_hDimInfo.Add(l_oRow["DimCode"], l_oRow["DimDesc"]);
                    }
                }
            }
            catch (Exception l_oExc)
            {
                throw (l_oExc);
            }
            finally
            {
                base.CALLAZA_m_ReleaseDataTable(l_oDataTable);
            }
            return l_hDimInfo;
        }

        //metoda pro čtení hodnot v matici
        public ArrayList CALLAZA_m_GetMatrixCellsValues(Form callaza_a_sboForm, string callaza_a_sMatrix, object callaza_a_oColumnIndex)
        {
            ArrayList l_alValues = new ArrayList();
            try
            {
                // The item must be a Matrix, or the cast throws and is rethrown. An empty matrix
                // gives an empty list.
                Matrix l_obMatrix = (Matrix)callaza_a_sboForm.Items.Item(callaza_a_sMatrix).Specific;
                if (l_obMatrix.RowCount > 0)
                {
                    string l_sUDSAlias = "";
                    string l_sValues;
                    //je to DBDataSource nebo UDS
                    string l_sLTableName = ((Column)l_obMatrix.Columns.Item(callaza_a_oColumnIndex)).DataBind.TableName;
                    // A non-empty DataBind.TableName means the column is bound to a DB data
                    // source. Otherwise it is bound to a UserDataSource, whose alias is kept for
                    // the row loop.
                    if (l_sLTableName != "")
                    {
                        Cells l_oCells = l_obMatrix.Columns.Item(callaza_a_oColumnIndex).Cells;
                    }
                    else
                    {
                        l_sUDSAlias = ((Column)l_obMatrix.Columns.Item(callaza_a_oColumnIndex)).DataBind.Alias;
                    }
                    //čtení položek matice
                    for (int i = 1; i <= l_obMatrix.RowCount; i++)
                    {
                        // Matrix rows are 1-based, so the loop runs from 1 to RowCount inclusive,
                        // and values are appended in row order.
                        if (l_sLTableName != "")
                        {
                            l_sValues = base.CALLAZA_m_GetMatrixCellValueFromSAPForm(l_obMatrix, callaza_a_oColumnIndex, i);
                            l_alValues.Add(l_sValues);
                        }
                        else
                        {
                            // GetLineData copies row i into the bound UserDataSource, which is
                            // read right after, so these two calls must stay in this order.
                            l_obMatrix.GetLineData(i);
                            l_sValues = ((UserDataSource)callaza_a_sboForm.DataSources.UserDataSources.Item(l_sUDSAlias)).Value;
                            l_alValues.Add(l_sValues);
                        }
                    }
                }
            }
            catch (Exception l_oExc)
            {
                throw (l_oExc);
            }
            return l_alValues;
        }

        //funkce pro výběr prefixu účtu v názvu
        public string CALLAZA_m_GetPrefixAndAccountFromComplex(string callaza_a_sUcet)
        {
            string l_sAccount = "";
            try
            {
                // The input has the form "account/bank". Only the part before the first "/" is
                // returned, trimmed, e.g. "123-456 /0100" gives "123-456"; with no slash, the
                // whole trimmed string is returned.
                callaza_a_sUcet = callaza_a_sUcet.Trim();
                int l_iPos1 = callaza_a_sUcet.IndexOf("/");
                if (l_iPos1 < 0)
                {
                    l_sAccount = callaza_a_sUcet;
                }
                else
                {
                    l_sAccount = callaza_a_sUcet.Substring(0, l_iPos1);
                }
                l_sAccount = l_sAccount.Trim();
            }
            catch (Exception callaza_l_oExc)
            {
                // A null input throws here; the error is shown in a message box and "" is returned
                // instead of an exception.
                base.CALLAZA_p_SboApplication.MessageBox(callaza_l_oExc.Message, 1, "", "", "");
            }
            return l_sAccount;
        }

        //funkce pro výběr kódu banky na ID
        public string CALLAZA_m_GetBankFromComplex(string callaza_a_sStr)
        {
            string l_sBank = "";
            try
            {
                // Returns everything after the first "/", e.g. "123-456/0100" gives "0100"; with
                // no slash it returns "". The part is not trimmed again, so "123 / 0100" gives "
                // 0100".
                callaza_a_sStr = callaza_a_sStr.Trim();
                int l_iPos1 = callaza_a_sStr.IndexOf("/");
                if (l_iPos1 > -1)
                {
                    l_sBank = callaza_a_sStr.Substring(l_iPos1 + 1);
                }
            }
            catch (Exception callaza_l_oExc)
            {
                base.CALLAZA_p_SboApplication.MessageBox(callaza_l_oExc.Message, 1, "", "", "");
            }
            return l_sBank;
        }

        //získání defaultního účtu
        public string CALLAZA_m_GetAccountNumber(string callaza_a_sPayMethCod, bool a_bSpecial)
        {
            string l_sAccountNumber = "";
            System.Data.DataTable l_oDataTable = null;
            try
            {
                string l_sSQL;
                // a_bSpecial chooses between two query templates for the payment method. Both must
                // return the columns "mode" and "DflAccount".
                if (a_bSpecial == true)
                {
                    l_sSQL = callaza_i_sSelectAccountNumber239.Replace("callaza_parameter", CALLAZA_m_GetStringAsSqlString(callaza_a_sPayMethCod));
                }
                else
                {
                    l_sSQL = callaza_i_sSelectAccountNumber.Replace("callaza_parameter", CALLAZA_m_GetStringAsSqlString(callaza_a_sPayMethCod));
                }
                l_oDataTable = base.CALLAZA_m_GetDataTable(l_sSQL);
                if (l_oDataTable != null && l_oDataTable.Rows.Count > 0)
                {
                    // When mode is "2", the account text is passed through m_OdstranVeduceNuly;
                    // any other mode returns it as stored. No row, or an error, leaves "".
                    if (l_oDataTable.Rows[0]["mode"].ToString() == "2")
                    {
                        l_sAccountNumber = m_OdstranVeduceNuly(l_oDataTable.Rows[0]["DflAccount"].ToString());
                    }
                    else
                    {
                        l_sAccountNumber = l_oDataTable.Rows[0]["DflAccount"].ToString();
                    }
                }
            }
            catch (Exception callaza_l_oExc)
            {
                base.CALLAZA_p_SboApplication.MessageBox(callaza_l_oExc.Message, 1, "", "", "");
            }
            finally
            {
                base.CALLAZA_m_ReleaseDataTable(l_oDataTable);
            }
            return l_sAccountNumber;
        }

        //funkce pro kontrolu variabilního symbolu při platbách
        public bool CALLAZA_m_IsVariableSymbolValid(ref string callaza_a_sVar, int callaza_a_iLength, bool callaza_a_bSpecial)
        {
            // Returns validity and may rewrite the ref argument: the value is trimmed first, and
            // in special mode it can also be shortened or cleared as below.
            bool l_bIsValid = true;
            string l_sVar = "";
            try
            {
                //mezery na začátku a na konci zahodím
                callaza_a_sVar = callaza_a_sVar.Trim();
                //speciální platby v cizí měně např. jen 1234, ostatní jen 12345678901234567890
                if (callaza_a_bSpecial == true)
                {
                    // Empty input is invalid in both modes. Special mode keeps only the leading
                    // run of numeric characters within the allowed length.
                    if (callaza_a_sVar == "")
                    {
                        l_bIsValid = false;
                    }
                    else
                    {
                        l_sVar = callaza_a_sVar;
                        //zbytek za 'povolenou délkou' ignoruji
                        if (l_sVar.Length > callaza_a_iLength)
                        {
                            // A negative callaza_a_iLength makes Substring throw, and the catch
                            // turns that into false.
                            l_sVar = l_sVar.Substring(0, callaza_a_iLength);
                        }
                        //hledám první písmeno nebo symbol
                        for (int l_i = 0; l_i <= l_sVar.Length - 1; l_i++)
                        {
                            // char.IsNumber also accepts Unicode numeric characters other than '0'
                            // to '9', so those pass this test too.
                            if (char.IsNumber(l_sVar, l_i) == false)
                            {
                                // A non-digit in the first position leaves no usable number, so
                                // the value is invalid and the ref argument keeps its trimmed
                                // text.
                                if (l_i == 0)
                                {
                                    l_bIsValid = false;
                                    break;
                                }
                                else
                                {
                                    // Cuts at the first non-digit, e.g. with length 10, "123/45"
                                    // gives "123".
                                    l_sVar = l_sVar.Substring(0, l_i);
                                    break;
                                }
                            }
                        }
                        if (l_bIsValid == true)
                        {
                            // An unchanged value clears the ref argument to "", and a changed one
                            // returns the cut value. With length 4, "1234" yields true and "",
                            // while "12345" yields true and "1234".
                            if (l_sVar == callaza_a_sVar)
                            {
                                //hodnota beze změny
                                callaza_a_sVar = "";
                            }
                            else
                            {
                                //hodnota bez zbytku
                                callaza_a_sVar = l_sVar;
                            }
                        }
                    }
                }
                else
                {
                    if (callaza_a_sVar == "")
                    {
                        l_bIsValid = false;
                    }
                    else
                    {
                        // Normal mode only trims the value. It must have at most callaza_a_iLength
                        // characters, all numeric, or the result is false.
                        if (callaza_a_sVar.Length > callaza_a_iLength)
                        {
                            l_bIsValid = false;
                        }
                        else
                        {
                            for (int l_i = 0; l_i <= callaza_a_sVar.Length - 1; l_i++)
                            {
                                if (char.IsNumber(callaza_a_sVar, l_i) == false)
                                {
                                    l_bIsValid = false;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception callaza_l_oExc)
            {
                // Errors, such as a null argument, give false and a message box.
                l_bIsValid = false;
                base.CALLAZA_p_SboApplication.MessageBox(callaza_l_oExc.Message, 1, "", "", "");
            }
            return l_bIsValid;
        }

        //kontrola modulo 11
        public bool CALLAZA_m_CheckModulo11(string callaza_a_sPrefixAndAccount)
        {
            bool callaza_l_bIsValid = true;
            try
            {
                // Prefix and account number are checked separately. Each is left-padded with zeros
                // to 6 and 10 digits, multiplied digit by digit with the weights below, and valid
                // only if the weighted sum is divisible by 11.
                int callaza_l_iPrefixLength = 6;
                int callaza_l_iAccountLength = 10;
                ArrayList callaza_l_alP = new ArrayList();	//koeficienty pro prefix
                ArrayList callaza_l_alA = new ArrayList();	//koeficienty pro číslo účtu	
                int callaza_l_iSumP = 0;
                int callaza_l_iSumC = 0;

                // Prefix and number are split out by CALLAZA_m_GetPrefixOnlyFromAccount and
                // CALLAZA_m_GetAccountOnlyFromAccount. An empty prefix pads to "000000", whose sum
                // of 0 passes.
                string callaza_l_sPre = CALLAZA_m_GetPrefixOnlyFromAccount(callaza_a_sPrefixAndAccount);
                callaza_l_sPre = callaza_l_sPre.PadLeft(callaza_l_iPrefixLength, '0');
                //naplním kolekce činitelů
                callaza_l_alP.Add(10);
                callaza_l_alP.Add(5);
                callaza_l_alP.Add(8);
                callaza_l_alP.Add(4);
                callaza_l_alP.Add(2);
                callaza_l_alP.Add(1);

                for (int i = 0; i < callaza_l_iPrefixLength; i++)
                {
                    callaza_l_iSumP += base.CALLAZA_m_ParseInt(callaza_l_sPre.Substring(i, 1)) * base.CALLAZA_m_ParseInt(callaza_l_alP[i].ToString());
                }
                // The early returns leave the method without reaching the catch, so a failed
                // checksum gives false without a message box.
                if ((callaza_l_iSumP % 11) != 0)
                {
                    return false;
                }

                // The account number follows the same rule. For example, "123" becomes
                // "0000000123" and 1*4 + 2*2 + 3*1 = 11 passes, while "124" gives 12 and fails.
                string callaza_l_sAccount = CALLAZA_m_GetAccountOnlyFromAccount(callaza_a_sPrefixAndAccount);
                callaza_l_sAccount = callaza_l_sAccount.PadLeft(callaza_l_iAccountLength, '0');
                //naplním kolekce činitelů
                callaza_l_alA.Add(6); callaza_l_alA.Add(3); callaza_l_alA.Add(7); callaza_l_alA.Add(9); callaza_l_alA.Add(10); callaza_l_alA.Add(5); callaza_l_alA.Add(8); callaza_l_alA.Add(4); callaza_l_alA.Add(2); callaza_l_alA.Add(1);

                for (int i = 0; i < callaza_l_iAccountLength; i++)
                {
                    // int.Parse throws on a non-digit character, and the catch turns that into
                    // false plus a message box. The prefix loop uses the base helper
                    // CALLAZA_m_ParseInt instead.
                    callaza_l_iSumC += int.Parse(callaza_l_sAccount.Substring(i, 1)) * int.Parse(callaza_l_alA[i].ToString());
                }
                if ((callaza_l_iSumC % 11) != 0)
                {
                    return false;
                }

            }
            catch (Exception callaza_l_oExc)
            {
                callaza_l_bIsValid = false;
                base.CALLAZA_p_SboApplication.MessageBox(callaza_l_oExc.Message, 1, "", "", "");
            }
            return callaza_l_bIsValid;
        }

        //pokud existuje v textu apostrof, je nutné ho zdvojit, aby Crystal s tím jel
        public string CALLAZA_m_GetStringAsSqlString(string callaza_a_sStr)
        {
            // Doubling apostrophes keeps a value such as "O'Neil" inside a single-quoted SQL
            // literal as "O''Neil". Every value inserted into a query template in this class
            // passes through here.
            string callaza_l_sStrNew = "";
            try
            {
                callaza_l_sStrNew = callaza_a_sStr.Replace("'", "''");
            }
            catch
            {
            }
            // A null input hits the empty catch and returns "", so the placeholder is replaced by
            // an empty string.
            return callaza_l_sStrNew;
        }

        //získání submodulu PLPR pro danou platební metodu
        public string CALLAZA_m_GetSubModulFromPayMethCod(string callaza_a_sPayMethCod)
        {
            string l_sSubModul = "";
            try
            {
                // The payment method's submodule code is read from the database and accepted only
                // if CALLAZA_p_SubModuls holds the key "PLPR;" plus that code, e.g. code "X" needs
                // the key "PLPR;X".
                string l_sSQL = callaza_i_sSelectGetSubmodulPLPR.Replace("callaza_parameter", CALLAZA_m_GetStringAsSqlString(callaza_a_sPayMethCod));
                string l_sVal = base.CALLAZA_m_GetFirstValueFromRecord(l_sSQL);
                if (l_sVal != "")
                {
                    if (CALLAZA_p_AddOn.CALLAZA_p_SubModuls.ContainsKey("PLPR;" + l_sVal) == true)
                    {
                        l_sSubModul = l_sVal;
                    }
                }
            }
            catch (Exception callaza_l_oExc)
            {
                base.CALLAZA_p_SboApplication.MessageBox(callaza_l_oExc.Message, 1, "", "", "");
            }

            // This check runs after the try block. An unknown code, an unregistered code and a
            // failed lookup all end with "" and this message, so a database error shows two
            // message boxes.
            if (l_sSubModul == "")
            {
                // The text goes through the shared field callaza_i_sErrMsg, overwriting any
                // message an earlier call left there.
                callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_GetSubModulFromPayMethCod_01");
                base.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");
            }
            return l_sSubModul;
        }

        //vytvoření 'ebáčka'
        public bool CALLAZA_m_CreateFileToBank(string callaza_a_sPayMethCod, bool callaza_a_bGroupPayments, string a_sTypPlatby, string callaza_a_sStrOut, string callaza_a_sSeries, string a_sSpecific, out bool a_bErrSoft)
        {
            // Returns true only when a writer succeeded and CALLAZA_m_SaveFinished accepted the
            // run. a_bErrSoft is set only by the two CitiBank writers for C04O and C05O and stays
            // false otherwise.
            bool callaza_l_bIsValid = false;
            a_bErrSoft = false;

            try
            {
                string callaza_l_sStrFolder, callaza_l_sStrOutDir, callaza_l_sStrOutExt;
                string callaza_l_sStrFile = "";
                bool callaza_l_bPokracuji = true;

                // CALLAZA_m_GetOutputDir reads the folder and extension configured for the payment
                // method. The folder feeds every writer below, and the extension feeds those that
                // do not fix ".xml".
                CALLAZA_m_GetOutputDir(callaza_a_sPayMethCod, out callaza_l_sStrOutDir, out callaza_l_sStrOutExt);

                //bez nastavené složky a přípony nepokračuji
                if (callaza_l_sStrOutDir == "" || callaza_l_sStrOutExt == "" || callaza_l_sStrOutExt == ".")
                {
                    // An extension of only "." is rejected too, because a dot is added below only
                    // when missing, and a lone dot would leave no real extension.
                    callaza_l_bPokracuji = false;
                    callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_CreateFileToBank_05");
                    base.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");
                }

                if (callaza_l_bPokracuji)
                {
                    //logika na složky
                    if (callaza_l_sStrOutDir.Substring(callaza_l_sStrOutDir.Length - 1, 1) != @"\")
                    {
                        // The check above ensures the directory is not empty, so its last
                        // character can be read. A missing trailing backslash is added, e.g.
                        // "C:\Out" becomes "C:\Out\".
                        callaza_l_sStrOutDir = callaza_l_sStrOutDir + @"\";
                    }

                    if (callaza_l_sStrOutExt.Substring(0, 1) != ".")
                    {
                        // A missing leading dot is added, e.g. "txt" becomes ".txt", while ".txt"
                        // stays as is.
                        callaza_l_sStrOutExt = "." + callaza_l_sStrOutExt;
                    }

                    //při zapnutém nastavení se použije select bez převodu do CZK
                    if (_drNastavenia["U_WELRILIO_ZPPD"].ToString() == "Y")
                    {
                        // This swap must come before the placeholder replacement below, so that
                        // the alternative template also gets its "N". The assignment stays on the
                        // instance for later calls.
                        callaza_i_sSelectPLPR_01 = callaza_i_sSelectPLPR_01X;
                    }

                    // The placeholder is replaced in the instance field itself, so after the first
                    // call the field no longer contains "callaza_parameter(Ext01)" and later
                    // replacements do nothing.
                    callaza_i_sSelectPLPR_01 = callaza_i_sSelectPLPR_01.Replace("callaza_parameter(Ext01)", "N");

                    // callaza_a_sStrOut is the format code. Each case builds a name string in
                    // callaza_l_sStrFolder and calls one writer, which reports the created file
                    // path through callaza_l_sStrFile and its success through
                    // callaza_l_bPokracuji.
                    switch (callaza_a_sStrOut)
                    {
                        //KONEKTOR TEXT 
                        case "K01O":
                            // The name is six characters from index 2 of
                            // CALLAZA_m_GetCurrentDateForSQL(false) plus the counter "001". In
                            // every case, the numeric argument equals the number of counter digits
                            // at the end of the name: 3 for "001", 2 for "01".
                            callaza_l_sStrFolder = CALLAZA_m_GetCurrentDateForSQL(false).Substring(2, 6) + "001";
                            callaza_l_bPokracuji = CALLAZA_m_CreateFile_KM_T(callaza_a_sStrOut, callaza_l_sStrOutDir, callaza_l_sStrFolder, callaza_l_sStrOutExt, 3, callaza_a_sPayMethCod, callaza_a_bGroupPayments, callaza_a_sSeries, out callaza_l_sStrFile);
                            break;

                        //GEMINI 
                        case "G01O":
                            callaza_l_sStrFolder = CALLAZA_m_GetCurrentDateForSQL(false).Substring(2, 6) + "001";
                            callaza_l_bPokracuji = CALLAZA_m_CreateFile_Gemini_T(callaza_a_sStrOut, callaza_l_sStrOutDir, callaza_l_sStrFolder, callaza_l_sStrOutExt, 3, callaza_a_sPayMethCod, callaza_a_bGroupPayments, callaza_a_sSeries, out callaza_l_sStrFile);
                            break;

                        //GEMINI A VŠECHNY VARIANTY
                        case "G02O":
                        // G02O to G04O share one writer, which receives the code itself and so can
                        // tell the variants apart.
                        case "G03O":
                        case "G04O":
                            callaza_l_sStrFolder = CALLAZA_m_GetCurrentDateForSQL(false).Substring(2, 6) + "001";
                            callaza_l_bPokracuji = CALLAZA_m_CreateFile_Gemini_Z(callaza_a_sStrOut, callaza_l_sStrOutDir, callaza_l_sStrFolder, callaza_l_sStrOutExt, 3, callaza_a_sPayMethCod, callaza_a_bGroupPayments, callaza_a_sSeries, out callaza_l_sStrFile);
                            break;

                        //VB NET
                        case "V01O":
                            callaza_l_sStrFolder = CALLAZA_m_GetCurrentDateForSQL(false).Substring(2, 6) + "001";
                            callaza_l_bPokracuji = CALLAZA_m_CreateFile_VB_SDF_T(callaza_a_sStrOut, callaza_l_sStrOutDir, callaza_l_sStrFolder, callaza_l_sStrOutExt, 3, callaza_a_sPayMethCod, callaza_a_bGroupPayments, callaza_a_sSeries, out callaza_l_sStrFile);
                            break;

                        case "V02O":
                            callaza_l_sStrFolder = CALLAZA_m_GetCurrentDateForSQL(false).Substring(2, 6) + "001";
                            callaza_l_bPokracuji = CALLAZA_m_CreateFile_VB_SDF_Z(callaza_a_sStrOut, callaza_l_sStrOutDir, callaza_l_sStrFolder, callaza_l_sStrOutExt, 3, callaza_a_sPayMethCod, callaza_a_bGroupPayments, callaza_a_sSeries, out callaza_l_sStrFile);
                            break;

                        //MULTICASH 
                        case "M01O":
                            callaza_l_sStrFolder = CALLAZA_m_GetCurrentDateForSQL(false).Substring(2, 6) + "01";
                            callaza_l_bPokracuji = CALLAZA_m_CreateFile_MC3_2CZ_T(callaza_a_sStrOut, callaza_l_sStrOutDir, callaza_l_sStrFolder, callaza_l_sStrOutExt, 2, callaza_a_sPayMethCod, callaza_a_bGroupPayments, callaza_a_sSeries, out callaza_l_sStrFile);
                            break;

                        case "M03O":
                            callaza_l_sStrFolder = CALLAZA_m_GetCurrentDateForSQL(false).Substring(2, 6) + "01";
                            callaza_l_bPokracuji = CALLAZA_m_CreateFile_MC3_2SK_T(callaza_a_sStrOut, callaza_l_sStrOutDir, callaza_l_sStrFolder, callaza_l_sStrOutExt, 2, callaza_a_sPayMethCod, callaza_a_bGroupPayments, callaza_a_sSeries, out callaza_l_sStrFile);
                            break;

                        case "M02O":
                            callaza_l_sStrFolder = CALLAZA_m_GetCurrentDateForSQL(false).Substring(2, 6) + "01";
                            callaza_l_bPokracuji = CALLAZA_m_CreateFile_MC3_2CZ_Z(callaza_a_sStrOut, callaza_l_sStrOutDir, callaza_l_sStrFolder, callaza_l_sStrOutExt, 2, callaza_a_sPayMethCod, callaza_a_bGroupPayments, callaza_a_sSeries, out callaza_l_sStrFile);
                            break;

                        case "M04O":
                            callaza_l_sStrFolder = CALLAZA_m_GetCurrentDateForSQL(false).Substring(2, 6) + "01";
                            callaza_l_bPokracuji = CALLAZA_m_CreateFile_MC3_2SK_Z(callaza_a_sStrOut, callaza_l_sStrOutDir, callaza_l_sStrFolder, callaza_l_sStrOutExt, 2, callaza_a_sPayMethCod, callaza_a_bGroupPayments, callaza_a_sSeries, out callaza_l_sStrFile);
                            break;

                        //ABO
                        case "A01O":
                            callaza_l_sStrFolder = CALLAZA_m_GetCurrentDateForSQL(false).Substring(2, 6) + "001";
                            callaza_l_bPokracuji = CALLAZA_m_CreateFile_ABO_T(callaza_a_sStrOut, callaza_l_sStrOutDir, callaza_l_sStrFolder, callaza_l_sStrOutExt, 3, callaza_a_sPayMethCod, callaza_a_bGroupPayments, callaza_a_sSeries, out callaza_l_sStrFile);
                            break;

                        //CitiDirect
                        case "C01O":
                            callaza_l_sStrFolder = CALLAZA_m_GetCurrentDateForSQL(false).Substring(2, 6) + "01";
                            callaza_l_bPokracuji = CALLAZA_m_CreateFile_CitiDirect_T(callaza_a_sStrOut, callaza_l_sStrOutDir, callaza_l_sStrFolder, callaza_l_sStrOutExt, 2, callaza_a_sPayMethCod, callaza_a_bGroupPayments, callaza_a_sSeries, out callaza_l_sStrFile);
                            break;

                        case "C02O":
                            callaza_l_sStrFolder = CALLAZA_m_GetCurrentDateForSQL(false).Substring(2, 6) + "01";
                            callaza_l_bPokracuji = CALLAZA_m_CreateFile_CitiDirect_Z(callaza_a_sStrOut, callaza_l_sStrOutDir, callaza_l_sStrFolder, callaza_l_sStrOutExt, 2, callaza_a_sPayMethCod, callaza_a_bGroupPayments, callaza_a_sSeries, out callaza_l_sStrFile);
                            break;

                        //DERBY Home Banking
                        case "D01O":
                            callaza_l_sStrFolder = CALLAZA_m_GetCurrentDateForSQL(false).Substring(2, 6) + "01";
                            callaza_l_bPokracuji = CALLAZA_m_CreateFile_Derby_T(callaza_a_sStrOut, callaza_l_sStrOutDir, callaza_l_sStrFolder, callaza_l_sStrOutExt, 2, callaza_a_sPayMethCod, callaza_a_bGroupPayments, callaza_a_sSeries, out callaza_l_sStrFile);
                            break;

                        case "D02O":
                            callaza_l_sStrFolder = CALLAZA_m_GetCurrentDateForSQL(false).Substring(2, 6) + "01";
                            callaza_l_bPokracuji = CALLAZA_m_CreateFile_Derby_Z(callaza_a_sStrOut, callaza_l_sStrOutDir, callaza_l_sStrFolder, callaza_l_sStrOutExt, 2, callaza_a_sPayMethCod, callaza_a_bGroupPayments, callaza_a_sSeries, out callaza_l_sStrFile);
                            break;

                        //CDF
                        case "C03O":
                            callaza_l_sStrFolder = CALLAZA_m_GetCurrentDateForSQL(false).Substring(2, 6) + "01";
                            callaza_l_bPokracuji = CALLAZA_m_CreateFile_CDF_Z(callaza_a_sStrOut, callaza_l_sStrOutDir, callaza_l_sStrFolder, callaza_l_sStrOutExt, 2, callaza_a_sPayMethCod, callaza_a_bGroupPayments, callaza_a_sSeries, out callaza_l_sStrFile);
                            break;

                        //SEPA / PAIN 001 CZ
                        case "S01O":
                            // The XML formats pass ".xml" instead of the configured extension, but
                            // the extension check above still applies to them.
                            callaza_l_sStrFolder = CALLAZA_m_GetCurrentDateForSQL(false) + "PAIN001001";
                            callaza_l_bPokracuji = CALLAZA_m_CreateFile_SEPA01(callaza_a_sStrOut, callaza_l_sStrOutDir, callaza_l_sStrFolder, ".xml", 3, callaza_a_sPayMethCod, callaza_a_bGroupPayments, callaza_a_sSeries, out callaza_l_sStrFile);
                            break;
                        //SEPA / PAIN 001
                        case "S02O":
                            callaza_l_sStrFolder = CALLAZA_m_GetCurrentDateForSQL(false) + "PAIN001001";
                            callaza_l_bPokracuji = CALLAZA_m_CreateFile_SEPACB(callaza_a_sStrOut, callaza_l_sStrOutDir, callaza_l_sStrFolder, ".xml", 3, callaza_a_sPayMethCod, callaza_a_bGroupPayments, callaza_a_sSeries, out callaza_l_sStrFile);
                            break;

                        //CITIBANK tuzemské platby
                        case "C04O":
                            // The CitiBank names embed a_sSpecific, built as "LCY-" + a_sSpecific
                            // + "-" + the CALLAZA_m_GetCurrentDateForSQL(false) text + "-01". Only
                            // this case and C05O pass a_bErrSoft to their writer.
                            callaza_l_sStrFolder = "LCY-" + a_sSpecific + "-" + CALLAZA_m_GetCurrentDateForSQL(false) + "-01";
                            callaza_l_bPokracuji = CALLAZA_m_CreateFile_CitiBank_T(callaza_a_sStrOut, callaza_l_sStrOutDir, callaza_l_sStrFolder, callaza_l_sStrOutExt, 2, callaza_a_sPayMethCod, callaza_a_bGroupPayments, callaza_a_sSeries, out callaza_l_sStrFile, out a_bErrSoft);
                            break;
                        //CITIBANK zahraniční platby
                        case "C05O":
                            callaza_l_sStrFolder = "FCY-" + a_sSpecific + "-" + CALLAZA_m_GetCurrentDateForSQL(false) + "-01";
                            callaza_l_bPokracuji = CALLAZA_m_CreateFile_CitiBank_Z(callaza_a_sStrOut, callaza_l_sStrOutDir, callaza_l_sStrFolder, callaza_l_sStrOutExt, 2, callaza_a_sPayMethCod, callaza_a_bGroupPayments, callaza_a_sSeries, out callaza_l_sStrFile, out a_bErrSoft);
                            break;

                        //CITIBANK PAIN - tuzemské platby
                        case "C06O":
                            callaza_l_sStrFolder = CALLAZA_m_GetCurrentDateForSQL(false) + "CBDOM001";
                            callaza_l_bPokracuji = CALLAZA_m_CreateFile_CitiBank_TX(callaza_a_sStrOut, callaza_l_sStrOutDir, callaza_l_sStrFolder, ".xml", 3, callaza_a_sPayMethCod, callaza_a_bGroupPayments, callaza_a_sSeries, out callaza_l_sStrFile);
                            break;
                        //CITIBANK PAIN - zahraniční platby
                        case "C07O":
                            callaza_l_sStrFolder = CALLAZA_m_GetCurrentDateForSQL(false) + "CBFOR001";
                            callaza_l_bPokracuji = CALLAZA_m_CreateFile_CitiBank_ZX(callaza_a_sStrOut, callaza_l_sStrOutDir, callaza_l_sStrFolder, ".xml", 3, callaza_a_sPayMethCod, callaza_a_bGroupPayments, callaza_a_sSeries, out callaza_l_sStrFile);
                            break;

                        //CITIBANK PAIN 001
                        case "S03O":
                            callaza_l_sStrFolder = CALLAZA_m_GetCurrentDateForSQL(false) + "PAIN001001";
                            callaza_l_bPokracuji = CALLAZA_m_CreateFile_CitiBank_SX(callaza_a_sStrOut, callaza_l_sStrOutDir, callaza_l_sStrFolder, ".xml", 3, callaza_a_sPayMethCod, callaza_a_bGroupPayments, callaza_a_sSeries, out callaza_l_sStrFile);
                            break;

                        default:
                            // An unknown format code stops the run with a message, and the method
                            // returns false without calling CALLAZA_m_SaveFinished.
                            callaza_l_bPokracuji = false;
                            callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_CreateFileToBank_01");
                            base.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");
                            break;
                    }
                }

                // Only a successful writer reaches this block; after a failed writer, this method
                // returns false and shows no message of its own.
                if (callaza_l_bPokracuji == true)
                {
                    string callaza_l_sMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_CreateFileToBank_02");
                    // %par1% becomes the returned file path and a line break is appended to the
                    // text; then %par2% is filled with the series, and the status text chosen
                    // below is added after it.
                    callaza_l_sMsg = callaza_l_sMsg.Replace("%par1%", callaza_l_sStrFile) + "\n";
                    callaza_l_sMsg = callaza_l_sMsg.Replace("%par2%", callaza_a_sSeries);

                    // Any occurrence of the output directory is removed, so a returned path such
                    // as "C:\Out\F1.txt" is passed on as "F1.txt".
                    string callaza_l_sStrFile2 = callaza_l_sStrFile.Replace(callaza_l_sStrOutDir, "");
                    // CALLAZA_m_SaveFinished receives the payment type, series and file name, and
                    // its result decides success. PLN and PPL each pick their own success or
                    // failure text, and any other type adds none.
                    if (CALLAZA_m_SaveFinished(a_sTypPlatby, callaza_a_sSeries, callaza_l_sStrFile2) == true)
                    {
                        callaza_l_bIsValid = true;

                        //05.06.2012 pro rozlišení vybraného znaku mezi standartním formulářem a formulářem pro proforma
                        switch (a_sTypPlatby)
                        {
                            case "PLN":
                                callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_CreateFileToBank_03");
                                break;

                            case "PPL":
                                callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_CreateFileToBank_06");
                                break;

                            default:
                                callaza_i_sErrMsg = "";
                                break;
                        }
                    }
                    else
                    {
                        //05.06.2012 pro rozlišení vybraného znaku mezi standartním formulářem a formulářem pro proforma
                        switch (a_sTypPlatby)
                        {
                            case "PLN":
                                callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_CreateFileToBank_04");
                                break;

                            case "PPL":
                                callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_CreateFileToBank_07");
                                break;

                            default:
                                callaza_i_sErrMsg = "";
                                break;
                        }
                    }
                    // One message box combines the file and series text with the status text,
                    // whether the save succeeded or not.
                    base.CALLAZA_p_SboApplication.MessageBox(callaza_l_sMsg + callaza_i_sErrMsg, 1, "OK", "", "");
                }
            }
            catch (Exception callaza_l_oExc)
            {
                // Any exception, including one from a writer, is shown in a message box and the
                // method returns false; a_bErrSoft keeps whatever value was set before the
                // failure.
                base.CALLAZA_p_SboApplication.MessageBox(callaza_l_oExc.Message, 1, "", "", "");
            }
            return callaza_l_bIsValid;
        }

        //vytvoření 'povelu'
        public bool CALLAZA_m_CreateDraft(string callaza_a_sSeries)
        {
            // Returns true, and shows a confirmation with the series in %par1%, only when
            // CALLAZA_m_SaveDraft succeeds; a false result shows nothing here.
            bool callaza_l_bIsValid = false;

            try
            {
                if (CALLAZA_m_SaveDraft(callaza_a_sSeries) == true)
                {
                    callaza_l_bIsValid = true;
                    callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_CreateDraft_01");
                    callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", callaza_a_sSeries);
                    base.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");
                }
            }
            catch (Exception callaza_l_oExc)
            {
                // Exceptions from CALLAZA_m_SaveDraft are shown to the user and give false.
                base.CALLAZA_p_SboApplication.MessageBox(callaza_l_oExc.Message, 1, "", "", "");
            }

            return callaza_l_bIsValid;
        }

    }

}

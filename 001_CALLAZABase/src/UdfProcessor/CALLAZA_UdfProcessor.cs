/*
 * Reads a definition file of user fields, shaped by its XSD schema, into a DataSet and applies
 * each row of its UDF table to the company database through the COM business objects.
 * CALLAZA_m_StartUdfProcessing loads the two files named in a hashtable and passes the DataSet to
 * CALLAZA_m_ProcessCodeListUdf. That method first clears the valid values of every listed field,
 * then handles each row in one of three ways: it sets or removes a formatted search, sets or
 * removes a user query, or refills a field's valid values. Query and formatted-search changes each
 * run in their own company transaction and are rolled back when a step fails. The write-only
 * properties configure the run; the storno flag is polled before each row, and each processed row
 * raises callaza_Inserting with the running counter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Data;
using System.Collections;
using TorneVoCOM;
using SAPbouiCOM;

using CALLAZA.Base.AddOn;
using CALLAZA.Base.DataSupply;
using CALLAZA.Base.Bussiness;
using CALLAZA.Base.UpgradeLog;



namespace CALLAZA.Base.UdfProcessor
{
    /// <summary>
    /// Spracovava zadany(e) XML subor(y) pre definicnu databazovu strukturu.
    /// </summary>
    public class CALLAZA_UdfProcessor
    {
        /// <summary>
        /// Odkaz na instanciu doplnku.
        /// </summary>
        private CALLAZA_AddOn callaza_i_clsAddOn;

        /// <summary>
        /// Podnikova integracna vrstva pouzita pri riadeni prace aplikacie.
        /// Obsahuje metody slúžiace pre pracu s podnikovými datami. 
        /// </summary>
        private CALLAZA_Bussiness callaza_i_clsBusiness;

        /// <summary>
        /// Príznak opustenia spracovania.
        /// </summary>
        private Boolean callaza_i_bStorno;

        /// <summary>
        /// Formátovacia šírka oznamovacej správy počas spracovania.
        /// </summary>
        private int callaza_i_iProcessMessageWidth;

        /// <summary>
        /// Distancny retazec pri formatovani oznamovacej spravy.
        /// </summary>
        private string callaza_i_sDistance = "\t..... ";

        /// <summary>
        /// OK retazec.
        /// </summary>
        private String callaza_i_sGenOK = "";

        /// <summary>
        /// Chyba retazec.
        /// </summary>
        private String callaza_i_sGenChyba = "";

        /// <summary>
        /// Storno retazec.
        /// </summary>
        private String callaza_i_sGenStorno = "";

        /// <summary>
        /// Datový prúd súboru upgrade logu.
        /// </summary>
        private StreamWriter callaza_i_swLog;



        /// <summary>
        /// Udalosť sa vyvolá pri pridaní každého DB objektu na každom vstupe datového prúdu pre definičnú databázovú štruktúru.
        /// </summary>
        public event callaza_InsertingEventHandler callaza_Inserting;



        /// <summary>
        /// Konštruktor triedy.
        /// </summary>
        /// <param name="callaza_a_clsBusiness">
        /// Podniková integračná vrstva používaná pri riadení práce aplikácie.
        /// Obsahuje metódy slúžiace pre prácu s podnikovými datami. 
        /// </param>
        public CALLAZA_UdfProcessor(CALLAZA_Bussiness callaza_a_clsBusiness, ref StreamWriter callaza_a_swLog)
        {
            // The business layer is kept for database lookups, COM business objects and error
            // texts. The log writer is the same StreamWriter object the caller holds; the ref
            // modifier is only read here and never assigned back.
            callaza_i_clsBusiness = callaza_a_clsBusiness;
            callaza_i_swLog = callaza_a_swLog;

            // The add-on is taken from the business layer once, and every later log call and
            // message box goes through this cached reference.
            callaza_i_clsAddOn = callaza_i_clsBusiness.CALLAZA_p_AddOn;
        }



        /// <summary>
        /// Nastaví príznak storna – prechod do opúšťacieho režimu spracovania definičnej databázovej štruktúry.
        /// </summary>
        public Boolean CALLAZA_p_Storno
        {
            // Only a setter exists. The flag is read before each row in
            // CALLAZA_m_ProcessCodeListUdf and again after processing in
            // CALLAZA_m_StartUdfProcessing. Setting it to true during a run, for example from a
            // callaza_Inserting handler, stops the loop before the next row and makes the start
            // method return false.
            set { callaza_i_bStorno = value; }
        }

        /// <summary>
        /// Určí formátovaciu šírku oznamovacej správy počas spracovania.
        /// </summary>
        public int CALLAZA_p_ProcessMessageWidth
        {
            // Passed as the width argument to CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage for every
            // row's status line; it stays 0 until set.
            set { callaza_i_iProcessMessageWidth = value; }
        }

        /// <summary>
        /// Určí OK reťazec.
        /// </summary>
        public String CALLAZA_p_GenOK
        {
            // Joined after the distance string to a row's progress text when the row is processed
            // without an exception; it stays empty unless set.
            set { callaza_i_sGenOK = value; }
        }

        /// <summary>
        /// Určí Chyba reťazec.
        /// </summary>
        public String CALLAZA_p_GenChyba
        {
            // Used in place of the OK string when a row's processing throws inside the per-row
            // try.
            set { callaza_i_sGenChyba = value; }
        }

        /// <summary>
        /// Určí Storno reťazec.
        /// </summary>
        public String CALLAZA_p_GenStorno
        {
            // Logged and shown in a message box when the run ends with the storno flag set.
            set { callaza_i_sGenStorno = value; }
        }



        /// <summary>
        /// Zahajuje spracovanie der(e) XML suboru(ov) pre definičnú databázovú štruktúru.
        /// </summary>
        /// <param name="callaza_a_htTemp">
        /// Hashtable obsahujúca zoznam suborov pripravených na spracovanie. 
        /// </param>
        /// <param name="callaza_a_iMaxCounter">Maximálna hodnota počítadla.</param>
        /// <param name="callaza_a_iIncrementCount">Prírastok počítadla.</param>
        /// <returns>Vráti true pri vykonaní bez chyby inak vráti false.</returns>
        public Boolean CALLAZA_m_StartUdfProcessing(Hashtable callaza_a_htTemp, int callaza_a_iMaxCounter, ref int callaza_a_iIncrementCount)
        {
            // Starts false, so an exception thrown before a result is assigned still yields false.
            Boolean callaza_l_bResult = false;

            // Declared outside the try so the finally block can dispose it on every path.
            DataSet callaza_l_dsCodeListUdf = null;

            try
            {
                // The log section is opened before the hashtable is read, so its start entry is
                // written even when a key turns out to be missing.
                CALLAZA_UpgradeLog.CALLAZA_m_StartLog(callaza_i_swLog, callaza_i_clsAddOn, callaza_a_htTemp, "CODE LIST - UDF");

                // Both keys must be present. The Hashtable indexer gives null for a missing key,
                // ToString then throws, and the catch below turns that into false with a message
                // box.
                string filename = callaza_a_htTemp["CL_UDFXML"].ToString();
                string schemaname = callaza_a_htTemp["CL_UDFXSD"].ToString();

                // Only the XML file is tested for existence. A missing definition file counts as
                // success with nothing to do and sets the result to true, while a missing schema
                // file makes ReadXmlSchema throw.
                if (File.Exists(filename))
                {
                    callaza_l_dsCodeListUdf = new DataSet();
                    // The schema is read before the data, so the tables, columns and relations it
                    // defines exist when ReadXml fills them. The processing method relies on those
                    // relation names when it calls GetChildRows.
                    callaza_l_dsCodeListUdf.ReadXmlSchema(schemaname);
                    callaza_l_dsCodeListUdf.ReadXml(filename);
                    // The increment counter is passed on by reference, so the rows counted inside
                    // are visible to the caller after this method returns.
                    callaza_l_bResult = CALLAZA_m_ProcessCodeListUdf(callaza_l_dsCodeListUdf, callaza_a_iMaxCounter, ref callaza_a_iIncrementCount);
                }
                else
                {
                    callaza_l_bResult = true;
                }

                // The storno flag overrides a true result. The processing method still returns
                // true after breaking on storno, so the flag is tested here, and the run is
                // reported as false, logged and shown with the storno text.
                if (callaza_i_bStorno == true)
                {
                    callaza_l_bResult = false;

                    CALLAZA_UpgradeLog.CALLAZA_m_WriteLog(callaza_i_swLog, callaza_i_clsAddOn, callaza_i_sGenStorno);
                    callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sGenStorno);
                }
            }
            catch (Exception e)
            {
                // Any exception is reduced to false and does not propagate, including those passed
                // on from the processing methods. Its message is written to the log and shown to
                // the user.
                callaza_l_bResult = false;

                CALLAZA_UpgradeLog.CALLAZA_m_WriteLog(callaza_i_swLog, callaza_i_clsAddOn, e.Message);
                callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(e.Message);
            }
            finally
            {
                // The dataset is disposed after success, storno and failure alike; it is still
                // null when the XML file did not exist.
                if (callaza_l_dsCodeListUdf != null)
                {
                    callaza_l_dsCodeListUdf.Dispose();
                    callaza_l_dsCodeListUdf = null;
                }
            }
            return callaza_l_bResult;
        }


        /// <summary>
        /// Spracováva zadaný Datový prúd XML súboru pre definičnú databázovú štruktúru.
        /// </summary>
        /// <param name="callaza_a_dsCodeListUdf">
        /// DataSet obsahujúci údaje o spracúvanom definičnom XML súbore.
        /// </param>
        /// <param name="callaza_a_iMaxCounter">Maximálna hodnota počítadla.</param>
        /// <param name="callaza_a_iIncrementCount">Prírastok počítadla.</param>
        /// <returns>Vráti true pri vykonaní bez chyby inak vráti false.</returns>
        private Boolean CALLAZA_m_ProcessCodeListUdf(DataSet callaza_a_dsCodeListUdf, int callaza_a_iMaxCounter, ref int callaza_a_iIncrementCount)
        {
            // Works in two passes over the UDF rows. The first pass clears the existing valid
            // values of every listed field, and the second applies each row. In the second pass a
            // row with FormId child rows is a formatted-search row, a row with a non-empty QueryId
            // is a query row, and any other row is a valid-values row. A failure inside one row is
            // logged and the loop moves on, while a failure outside that per-row try ends the run
            // and goes to the caller.
            Boolean callaza_l_bResult = false;

            TorneVoCOM.UserFieldsMD callaza_l_sboUserFieldsMD = null;
            TorneVoCOM.ValidValuesMD callaza_l_sboValidValuesMD = null;

            // The counters are copied into long locals because the event arguments take long
            // values. The local increment is refreshed from the ref parameter after each processed
            // row.
            long callaza_l_lMaxCounter = callaza_a_iMaxCounter;
            long callaza_l_lIncrementCount = callaza_a_iIncrementCount;
            string callaza_l_sProcessMessage = "";
            // Holds the aligned status line of the previous row, which is passed in the next row's
            // event; it starts empty.
            string callaza_l_sMessage = "";

            // These are table names inside the dataset. Child rows are reached through relations
            // whose names join the parent table name, an underscore and the child table name, for
            // example UDF_FormId or UDF_ValidValues.
            string callaza_l_sTable_Udf = "UDF";
            string callaza_l_sTable_Vv = "ValidValues";
            string callaza_l_sTable_Vvdb = "ValidValuesDB";
            string callaza_l_sTable_Fs = "FormId";
            string callaza_l_sTable_Query = "QueryId";

            // GetChildRows throws for a relation name that does not exist. The two optional child
            // tables are therefore tested once here, before their relations are used for any row.
            Boolean callaza_l_bValidValues_Exists = false;
            Boolean callaza_l_bValidValuesDB_Exists = false;

            string callaza_l_sTableName = "";
            string callaza_l_sFieldName = "";
            // -1 marks a field that CALLAZA_m_GetFieldUID did not find; the checks below compare
            // against it.
            int callaza_l_iFieldID = -1;

            string callaza_l_sValue = "";
            string callaza_l_sDesc = "";

            string callaza_l_sVs = "";
            // Form id of a user table's default form, taken as its table number plus 11000. For
            // example, TblNum 5 gives "11005". The placeholder callaza_parameter is replaced with
            // the cleaned table name, after its apostrophes are doubled.
            string callaza_l_sSelect = "SELECT \"TblNum\"+11000 \"FormId\" FROM OUTB WHERE \"TableName\"=N'callaza_parameter'";

            string callaza_l_sQCode = "";
            string callaza_l_sQCatName = "";
            string callaza_l_sQName = "";
            string callaza_l_sQString = "";

            string callaza_l_sFormId = "";

            try
            {
                // Udaje o validnych hodnotach pre pouzivatelsku tabulku (SBO UserTablesMD). 
                DataRow[] callaza_l_drParentRows_Codelist = callaza_a_dsCodeListUdf.Tables[callaza_l_sTable_Udf].Select();

                if (callaza_a_dsCodeListUdf.Tables.Contains(callaza_l_sTable_Vv))
                {
                    callaza_l_bValidValues_Exists = true;
                }
                if (callaza_a_dsCodeListUdf.Tables.Contains(callaza_l_sTable_Vvdb))
                {
                    callaza_l_bValidValuesDB_Exists = true;
                }

                // Clearing runs in its own pass before any value is added. If it ran inside the
                // second loop, a field listed in several rows would lose the values added by its
                // earlier rows each time a later row cleared it again.
                foreach (DataRow callaza_l_drParentRow_Codelist in callaza_l_drParentRows_Codelist)
                {
                    // jeden TR inak vymaze len ostatne ucinky pri viacerych UDF v jednom TR
                    callaza_l_sTableName = callaza_l_drParentRow_Codelist["TableName"].ToString();
                    callaza_l_sFieldName = callaza_l_drParentRow_Codelist["FieldName"].ToString();
                    callaza_l_iFieldID = callaza_i_clsBusiness.CALLAZA_m_GetFieldUID(callaza_l_sTableName, callaza_l_sFieldName);
                    // Only fields that were found are cleared; rows naming an unknown field are
                    // skipped in this pass.
                    if (callaza_l_iFieldID != -1)
                    {
                        CALLAZA_m_RemoveValidValues(callaza_l_sTableName, callaza_l_iFieldID);
                    }
                }

                // One parameter table is created for all rows, and its keys are the ones read by
                // CALLAZA_m_SetFormattedSearches and CALLAZA_m_RemoveFormattedSearches. Its values
                // are overwritten only for formatted-search rows, so between such rows it keeps
                // the values of the last one.
                Hashtable callaza_l_htParams = new Hashtable();
                callaza_l_htParams.Add("QCode", "");
                callaza_l_htParams.Add("CatName", "");
                callaza_l_htParams.Add("QName", "");
                callaza_l_htParams.Add("QString", "");
                callaza_l_htParams.Add("Item", "");
                callaza_l_htParams.Add("Action", "");
                callaza_l_htParams.Add("Refresh", "");
                callaza_l_htParams.Add("ByField", "");
                callaza_l_htParams.Add("FieldId", "");
                callaza_l_htParams.Add("ForceRefresh", "");

                foreach (DataRow callaza_l_drParentRow in callaza_l_drParentRows_Codelist)
                {
                    // Storno is tested before each row, so a row that has started always finishes.
                    // After the break, the line following the loop still sets the result to true,
                    // and CALLAZA_m_StartUdfProcessing turns that into false through the same
                    // flag.
                    if (callaza_i_bStorno == true)
                    {
                        callaza_l_bResult = false;

                        break;
                    }

                    callaza_l_sTableName = callaza_l_drParentRow["TableName"].ToString();
                    callaza_l_sFieldName = callaza_l_drParentRow["FieldName"].ToString();
                    // This lookup sits outside the per-row try, so an exception from it leaves the
                    // loop and ends the whole run in the caller's catch.
                    callaza_l_iFieldID = callaza_i_clsBusiness.CALLAZA_m_GetFieldUID(callaza_l_sTableName, callaza_l_sFieldName);


                    // The cleaned copies build the progress text, and the cleaned table name is
                    // also the lookup value for SelectFormId. The original names are still used
                    // for field ids and for loading the field's metadata.
                    string callaza_l_sTableNameQuery = callaza_l_sTableName;
                    string callaza_l_sFieldNameQuery = callaza_l_sFieldName;

                    // Ak nazov tabulky zacina znakom [ , " alebo @ , tak ho vyjmi z nazvu tabulky.
                    if (callaza_l_sTableNameQuery.StartsWith("["))
                    {
                        // Replace removes every occurrence, not just the leading one. For example
                        // [@XYZ] becomes @XYZ here and then XYZ after the @ step below.
                        callaza_l_sTableNameQuery = callaza_l_sTableNameQuery.Replace("[", "");
                        callaza_l_sTableNameQuery = callaza_l_sTableNameQuery.Replace("]", "");
                    }
                    if (callaza_l_sTableNameQuery.StartsWith("\""))
                    {
                        callaza_l_sTableNameQuery = callaza_l_sTableNameQuery.Replace("\"", "");
                    }
                    if (callaza_l_sTableNameQuery.StartsWith("@"))
                    {
                        callaza_l_sTableNameQuery = callaza_l_sTableNameQuery.Replace("@", "");
                    }

                    // Ak obsahuje retazec prefix addonu a pred nim nie je U_ tak pridaj na zaciatok U_
                    if (callaza_l_sFieldNameQuery.IndexOf(callaza_i_clsAddOn.CALLAZA_p_PrefixNamespace) != -1
                        || (callaza_i_clsAddOn.CALLAZA_p_PrefixNamespace2 != "" ? callaza_l_sFieldNameQuery.IndexOf(callaza_i_clsAddOn.CALLAZA_p_PrefixNamespace2) != -1 : false))
                    {
                        if (callaza_l_sFieldNameQuery.StartsWith("U_") == false)
                        {
                            // With an add-on prefix of ABC, a field named ABC_Amt is shown as
                            // U_ABC_Amt. A name that already starts with U_ is left unchanged.
                            callaza_l_sFieldNameQuery = "U_" + callaza_l_sFieldNameQuery;
                        }
                    }


                    // This is the starting progress text; the formatted-search branch extends it,
                    // and the query branch replaces it.
                    callaza_l_sProcessMessage = callaza_l_sTableNameQuery + "." + callaza_l_sFieldNameQuery;

                    
                    try
                    {
                        // The first column of each FormId child row is read as a form id further
                        // below.
                        DataRow[] callaza_l_drChildRows_Fs = callaza_l_drParentRow.GetChildRows(callaza_l_sTable_Udf + "_" + callaza_l_sTable_Fs);
                        if (callaza_l_drChildRows_Fs.Length > 0)
                        {
                            // Spolocne parametre pre vsetky (formatted search) riadky child tabulky vramci aktualneho riadku parent tabulky.
                            callaza_l_htParams["QCode"] = callaza_l_drParentRow["QCode"].ToString();
                            callaza_l_htParams["CatName"] = callaza_l_drParentRow["CatName"].ToString();
                            callaza_l_htParams["QName"] = callaza_l_drParentRow["QName"].ToString();
                            callaza_l_htParams["QString"] = callaza_l_drParentRow["QString"].ToString();
                            callaza_l_htParams["Item"] = callaza_l_drParentRow["Item"].ToString();
                            callaza_l_htParams["Action"] = callaza_l_drParentRow["Action"].ToString();
                            callaza_l_htParams["Refresh"] = callaza_l_drParentRow["Refresh"].ToString();
                            callaza_l_htParams["ByField"] = callaza_l_drParentRow["ByField"].ToString();
                            callaza_l_htParams["FieldId"] = callaza_l_drParentRow["FieldId"].ToString();
                            callaza_l_htParams["ForceRefresh"] = callaza_l_drParentRow["ForceRefresh"].ToString();

                            // As an example, table XYZ, field U_Amt, query name Totals and code
                            // ABC1234001 give the progress text XYZ.U_Amt:Totals (ABC1234001).
                            callaza_l_sQCode = callaza_l_drParentRow["QCode"].ToString();
                            callaza_l_sQName = callaza_l_drParentRow["QName"].ToString();
                            callaza_l_sProcessMessage = callaza_l_sProcessMessage + ":" + callaza_l_sQName + " (" + callaza_l_sQCode + ")";

                            // Here U_ is added when the field exists, not when it carries the
                            // add-on prefix. The resulting name becomes the item id or column id
                            // of the formatted search, so an existing field Amt is addressed as
                            // U_Amt, while an unknown field keeps its name as written.
                            string callaza_l_sFieldNameQuery_V = callaza_l_sFieldName;
                            if ((callaza_l_iFieldID != -1) && (callaza_l_sFieldNameQuery_V.StartsWith("U_") == false))
                            {
                                callaza_l_sFieldNameQuery_V = "U_" + callaza_l_sFieldNameQuery_V;
                            }

                            // An empty QString means removal. All listed form ids are collected
                            // and handed over in one call, so the formatted searches on every form
                            // and the query itself are removed in one transaction.
                            if (callaza_l_drParentRow["QString"].ToString() == "")
                            // Ak nie je dotaz tak aj vymaz 
                            {
                                ArrayList callaza_l_alFormId = new ArrayList();

                                foreach (DataRow callaza_l_drChildRow_Fs in callaza_l_drChildRows_Fs)
                                {
                                    callaza_l_alFormId.Add(callaza_l_drChildRow_Fs.ItemArray.GetValue(0).ToString());
                                }

                                CALLAZA_m_RemoveFormattedSearches(callaza_l_sFieldNameQuery_V, callaza_l_htParams, callaza_l_alFormId);
                            }
                            else
                            {
                                // When a query is present, each form is handled by its own call
                                // and therefore in its own transaction. A failure on one form
                                // throws out of this loop, and the remaining forms of the row are
                                // not processed.
                                foreach (DataRow callaza_l_drChildRow_Fs in callaza_l_drChildRows_Fs)
                                {
                                    callaza_l_sFormId = callaza_l_drChildRow_Fs.ItemArray.GetValue(0).ToString();

                                    // SQL SELECT pre FormId - 'SelectFormId'
                                    if (callaza_l_sFormId.Equals("SelectFormId"))
                                    {
                                        // SelectFormId is a literal marker. It is replaced by the
                                        // form id that the lookup query returns for the cleaned
                                        // table name, with apostrophes in that name doubled first.
                                        callaza_l_sFormId = callaza_i_clsBusiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSelect.Replace("callaza_parameter", CALLAZA_m_SqlText(callaza_l_sTableNameQuery)));
                                    }

                                    CALLAZA_m_SetFormattedSearches(callaza_l_sFieldNameQuery_V, callaza_l_htParams, callaza_l_sFormId);
                                }
                            }
                        }
                        else if (callaza_l_drParentRow[callaza_l_sTable_Query].ToString() != "")    // QUERY
                        {
                            callaza_l_sQCode = callaza_l_drParentRow["QCode"].ToString();
                            callaza_l_sQCatName = callaza_l_drParentRow["CatName"].ToString();
                            callaza_l_sQName = callaza_l_drParentRow["QName"].ToString();
                            callaza_l_sQString = callaza_l_drParentRow["QString"].ToString();
                            // Unlike the formatted-search branch, this replaces the progress text
                            // with the query name and code alone.
                            callaza_l_sProcessMessage = callaza_l_sQName + " (" + callaza_l_sQCode + ")";

                            // As with formatted searches, an empty query text means removal, and
                            // any other text means create or update.
                            if (callaza_l_sQString == "")
                            {
                                CALLAZA_m_RemoveQuery(callaza_l_sQCode, callaza_l_sQCatName, callaza_l_sQName, callaza_l_sQString);
                            }
                            else
                            {
                                CALLAZA_m_SetQuery(callaza_l_sQCode, callaza_l_sQCatName, callaza_l_sQName, callaza_l_sQString);
                            }
                        }
                        else    // VALID VALUES
                        {
                            // The remaining rows refill the field's valid values. The field is
                            // loaded by its original table name and field id, and values are
                            // appended to the list emptied in the first pass.
                            callaza_l_sboUserFieldsMD = (TorneVoCOM.UserFieldsMD)callaza_i_clsBusiness.CALLAZA_p_SboCompany.GetBusinessObject(TorneVoCOM.BoObjectTypes.oUserFields);

                            // When the field cannot be loaded, nothing is changed, but the row is
                            // still counted and announced as processed.
                            if (callaza_l_sboUserFieldsMD.GetByKey(callaza_l_sTableName, callaza_l_iFieldID) == true)
                            {
                                // The ValidValues sub-object is held in its own variable so that
                                // it can be released as a COM object after the row.
                                callaza_l_sboValidValuesMD = callaza_l_sboUserFieldsMD.ValidValues;

                                // VALIDVALUES
                                if (callaza_l_bValidValues_Exists)
                                {
                                    DataRow[] callaza_l_drChildRows_Vv = callaza_l_drParentRow.GetChildRows(callaza_l_sTable_Udf + "_" + callaza_l_sTable_Vv);
                                    if (callaza_l_drChildRows_Vv.Length > 0)
                                    {
                                        foreach (DataRow callaza_l_drChildRow_Vv in callaza_l_drChildRows_Vv)
                                        {
                                            callaza_l_sValue = callaza_l_drChildRow_Vv["value"].ToString();
                                            callaza_l_sDesc = callaza_l_drChildRow_Vv["dsc"].ToString();
                                            // A line that lacks either a value or a description is
                                            // skipped rather than added half filled.
                                            if ((callaza_l_sValue != "") && (callaza_l_sDesc != ""))
                                            {
                                                CALLAZA_m_SetValidValuesMD(callaza_l_sboValidValuesMD, callaza_l_sValue, callaza_l_sDesc);
                                            }
                                        }
                                    }
                                }


                                // VALIDVALUESDB
                                if (callaza_l_bValidValuesDB_Exists)
                                {
                                    DataRow[] callaza_l_drChildRows_Vvdb = callaza_l_drParentRow.GetChildRows(callaza_l_sTable_Udf + "_" + callaza_l_sTable_Vvdb);
                                    if (callaza_l_drChildRows_Vvdb.Length > 0)
                                    {
                                        foreach (DataRow callaza_l_drChildRow_Vvdb in callaza_l_drChildRows_Vvdb)
                                        {
                                            // Each ValidValuesDB child holds a SELECT text. Every
                                            // row of its result adds one valid value, read from
                                            // the columns named Kod and Popis.
                                            callaza_l_sVs = callaza_l_drChildRow_Vvdb["select"].ToString();
                                            if (callaza_l_sVs != "")
                                            {
                                                CALLAZA_DataSupply callaza_l_clsDataSupply = callaza_i_clsBusiness.CALLAZA_m_GetDataSupply(callaza_l_sVs);

                                                foreach (CALLAZA_Row callaza_l_rRow in callaza_l_clsDataSupply.CALLAZA_p_Rows)
                                                {
                                                    CALLAZA_m_SetValidValuesMD(callaza_l_sboValidValuesMD, callaza_l_rRow.CALLAZA_p_Columns["Kod"].CALLAZA_p_Value, callaza_l_rRow.CALLAZA_p_Columns["Popis"].CALLAZA_p_Value);
                                                }

                                                if (callaza_l_clsDataSupply != null)
                                                {
                                                    // The data supply is disposed once its rows have
                                                    // been copied into the field's list.
                                                    callaza_l_clsDataSupply.Dispose();
                                                    callaza_l_clsDataSupply = null;
                                                }
                                            }
                                        }
                                    }
                                }

                                // Values from both the static and the SELECT sources are saved
                                // with one Update per field.
                                CALLAZA_m_UpdateUserFieldsMD(callaza_l_sboUserFieldsMD);
                            }
                        }

                        // Rows whose processing throws before this point are neither counted nor
                        // announced, so after a failure the counter can stay below the maximum.
                        callaza_a_iIncrementCount += 1;
                        callaza_l_lIncrementCount = callaza_a_iIncrementCount;

                        // The event carries the message aligned for the previous row. For the
                        // first row that message is empty, and callaza_l_sMessage is reassigned
                        // just below.
                        CALLAZA_InsertingEventArgs callaza_l_eaInserting = new CALLAZA_InsertingEventArgs(callaza_l_lMaxCounter, callaza_l_lIncrementCount, callaza_l_sProcessMessage, callaza_l_sMessage);
                        CALLAZA_m_OnInserting(callaza_l_eaInserting);

                        // CALLAZA_m_AlignMessage receives the row text joined to the distance and
                        // OK strings. Its result lives only until the next row's event carries it.
                        callaza_l_sMessage = CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(callaza_i_swLog, callaza_i_clsAddOn, callaza_i_iProcessMessageWidth, callaza_l_sProcessMessage + callaza_i_sDistance + callaza_i_sGenOK, callaza_i_sDistance);
                    }
                    catch
                    {
                        // On failure the same line is built with the error string, and the failure
                        // is logged under ProcessCodeListUdf. The exception is not passed on, so
                        // the loop continues with the next row.
                        callaza_l_sMessage = CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(callaza_i_swLog, callaza_i_clsAddOn, callaza_i_iProcessMessageWidth, callaza_l_sProcessMessage + callaza_i_sDistance + callaza_i_sGenChyba, callaza_i_sDistance);
                        CALLAZA_UpgradeLog.CALLAZA_m_ErrorWriteLog(callaza_i_swLog, callaza_i_clsAddOn, "ProcessCodeListUdf");
                    }


                    // The COM objects are released and set to null after every row. The next row
                    // then gets fresh objects, and the finally block below does not release these
                    // a second time.
                    if (callaza_l_sboValidValuesMD != null)
                    {
                        if (Marshal.IsComObject(callaza_l_sboValidValuesMD)) Marshal.ReleaseComObject(callaza_l_sboValidValuesMD);
                        callaza_l_sboValidValuesMD = null;
                    }
                    if (callaza_l_sboUserFieldsMD != null)
                    {
                        if (Marshal.IsComObject(callaza_l_sboUserFieldsMD)) Marshal.ReleaseComObject(callaza_l_sboUserFieldsMD);
                        callaza_l_sboUserFieldsMD = null;
                    }
                }

                // Reached both when the loop ends normally and when it breaks on storno.
                callaza_l_bResult = true;
            }
            catch (Exception e)
            {
                // Errors from outside the per-row try, such as a failed field lookup or a failed
                // clearing pass, go on to CALLAZA_m_StartUdfProcessing, which reports them.
                throw e;
            }
            finally
            {
                // Covers an exception that leaves the loop while a row's COM objects are still
                // held.
                if (callaza_l_sboValidValuesMD != null)
                {
                    if (Marshal.IsComObject(callaza_l_sboValidValuesMD)) Marshal.ReleaseComObject(callaza_l_sboValidValuesMD);
                    callaza_l_sboValidValuesMD = null;
                }
                if (callaza_l_sboUserFieldsMD != null)
                {
                    if (Marshal.IsComObject(callaza_l_sboUserFieldsMD)) Marshal.ReleaseComObject(callaza_l_sboUserFieldsMD);
                    callaza_l_sboUserFieldsMD = null;
                }
            }
            return callaza_l_bResult;
        }


        /// <summary>
        /// Vymaže zadané Validné hodnoty zo zadanej SBO UserTablesMD tabuľky.
        /// </summary>
        /// <param name="callaza_a_sTableID">Názov DB tabuľky, v ktorej sa menia Validné hodnoty USR poľa.</param>
        /// <param name="callaza_a_iFieldID">Id DB poľa v tabuľke, v ktorej zmeníme Validné hodnoty.</param>
        void CALLAZA_m_RemoveValidValues(string callaza_a_sTableID, int callaza_a_iFieldID)
        {
            // Loads the field's metadata, deletes all of its valid values and saves once. It is
            // called only from the first pass of CALLAZA_m_ProcessCodeListUdf, before any new
            // values are added.
            TorneVoCOM.UserFieldsMD callaza_l_sboUserFieldsMD = null;

            try
            {
                callaza_l_sboUserFieldsMD = (TorneVoCOM.UserFieldsMD)callaza_i_clsBusiness.CALLAZA_p_SboCompany.GetBusinessObject(TorneVoCOM.BoObjectTypes.oUserFields);

                // GetByKey runs first, so Count is read only for a field that loaded. A field that
                // has no values is left alone without an Update.
                if ((callaza_l_sboUserFieldsMD.GetByKey(callaza_a_sTableID, callaza_a_iFieldID)) && (callaza_l_sboUserFieldsMD.ValidValues.Count > 0))
                {
                    for (int i = callaza_l_sboUserFieldsMD.ValidValues.Count - 1; i >= 0; i--)
                    {
                        callaza_l_sboUserFieldsMD.ValidValues.SetCurrentLine(i);
                        callaza_l_sboUserFieldsMD.ValidValues.Delete();
                    }
                    // One Update saves all the deletions together.
                    callaza_l_sboUserFieldsMD.Update();
                }

                if (callaza_l_sboUserFieldsMD != null)
                {
                    if (Marshal.IsComObject(callaza_l_sboUserFieldsMD)) Marshal.ReleaseComObject(callaza_l_sboUserFieldsMD);
                }
            }
            catch (Exception e)
            {
                // An exception here reaches the first pass of CALLAZA_m_ProcessCodeListUdf, which
                // is not inside the per-row try, so it ends the whole run.
                throw e;
            }
        }


        /// <summary>
        /// Aktualizuje Validné hodnoty v SBO UserTablesMD tabuľke v TorneVoCOM.Company pre podnikovú databázu.
        /// </summary>
        /// <param name="callaza_a_sboUserFieldsMD">
        /// Zadaný objekt typu TorneVoCOM.UserFieldsMD obsahujúci 
        /// zoznam Validných hodnôt JE používateľského poľa v tabuľke pre uloženie do podnikovej databázy.
        /// </param>
        void CALLAZA_m_UpdateUserFieldsMD(TorneVoCOM.UserFieldsMD callaza_a_sboUserFieldsMD)
        {
            // A return of 0 or -5002 from Update is accepted. Any other value throws with the
            // company's last error message.
            int callaza_l_iReturn_Code_Integer = 0;

            try
            {
                callaza_l_iReturn_Code_Integer = callaza_a_sboUserFieldsMD.Update();
                if ((callaza_l_iReturn_Code_Integer != 0) && (callaza_l_iReturn_Code_Integer != -5002))
                {
                    // This exception is caught by the per-row catch in
                    // CALLAZA_m_ProcessCodeListUdf, so the row is reported as an error and the
                    // next row still runs.
                    throw new Exception(callaza_i_clsBusiness.CALLAZA_m_CompanyGetLastErrorMessage());
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// Nastaví Validné hodnoty v SBO UserTablesMD tabuľke.
        /// </summary>
        /// <param name="callaza_a_sboValidValuesMD">
        /// Zadaný objekt typu TorneVoCOM.ValidValuesMD zoznam Validných hodnôt JE používateľského poľa v tabuľke.
        /// </param>
        /// <param name="callaza_a_sValue">Value (reťazec).</param>
        /// <param name="callaza_a_sDesc">Popis Value (reťazec).</param>
        void CALLAZA_m_SetValidValuesMD(TorneVoCOM.ValidValuesMD callaza_a_sboValidValuesMD, String callaza_a_sValue, String callaza_a_sDesc)
        {
            try
            {
                // Value and Description are written before Add is called. Callers make one call
                // per pair, so every pair gets its own Add.
                callaza_a_sboValidValuesMD.Value = callaza_a_sValue;
                callaza_a_sboValidValuesMD.Description = callaza_a_sDesc;
                callaza_a_sboValidValuesMD.Add();
            }
            catch (Exception e)
            {
                throw e;
            }
        }



        // Nastavenie parametrov formattedsearches
        void CALLAZA_m_SetFormattedSearches(string callaza_a_sFieldName, Hashtable callaza_a_htParams, string callaza_a_sFormId)
        {
            // Creates or updates, in one company transaction, a query category, a user query in
            // it, and a formatted search that binds the query to one form item. Each of the three
            // is looked up first, then updated if found and added otherwise. The stages run in
            // order, and each runs only while the previous result is 0, because it needs the id
            // that the earlier stage produced.
            int callaza_l_iQCode_Length = 7;
            int callaza_l_iResult = 0;
            bool callaza_l_bExist = false;

            string callaza_l_sSelect = "";
            string callaza_l_sSelectCount = "";
            string callaza_l_sRecord = "";

            int callaza_l_iCatId = 0;
            int callaza_l_iQId = 0;
            int callaza_l_iIntrnalKey = 0;

            TorneVoCOM.QueryCategories callaza_l_sboQueryCategories= null;
            TorneVoCOM.UserQueries callaza_l_sboUserQueries = null;
            TorneVoCOM.FormattedSearches callaza_l_sboFormattedSearches = null;

            TorneVoCOM.UserFields callaza_l_sboUserFieldsQC = null;
            TorneVoCOM.UserFields callaza_l_sboUserFieldsQ = null;

            try
            {
                // All parameters come as strings from the hashtable filled by the caller. The Y
                // flags are compared exactly, so any other text, including y or an empty value,
                // counts as no.
                string callaza_l_sQCode = callaza_a_htParams["QCode"].ToString();
                string callaza_l_sCatName = callaza_a_htParams["CatName"].ToString();
                string callaza_l_sQName = callaza_a_htParams["QName"].ToString();
                string callaza_l_sQString = callaza_a_htParams["QString"].ToString();
                string callaza_l_sItem = callaza_a_htParams["Item"].ToString();
                string callaza_l_sAction = callaza_a_htParams["Action"].ToString();
                string callaza_l_sRefresh = callaza_a_htParams["Refresh"].ToString();
                string callaza_l_sByField = callaza_a_htParams["ByField"].ToString();
                string callaza_l_sFieldId = callaza_a_htParams["FieldId"].ToString();
                string callaza_l_sForceRefresh = callaza_a_htParams["ForceRefresh"].ToString();

                // The transaction is opened before any business object is changed. Each exit path
                // below either commits it or, if it is still open, rolls it back.
                callaza_i_clsBusiness.CALLAZA_p_AddOn.CALLAZA_p_SboCompany.StartTransaction();

                // QueryCategory
                if (callaza_l_iResult == 0)
                {
                    callaza_l_sboQueryCategories = (TorneVoCOM.QueryCategories)callaza_i_clsBusiness.CALLAZA_p_SboCompany.GetBusinessObject(TorneVoCOM.BoObjectTypes.oQueryCategories);

                    callaza_l_bExist = false;
                    // The category code is the first 7 characters of QCode, so QCode ABC1234001
                    // gives ABC1234. A QCode shorter than 7 characters makes Substring throw, and
                    // the catch below rolls back.
                    callaza_l_sSelect = "SELECT \"CategoryId\" FROM \"OQCN\" WHERE \"U_CALLAZA_CODE\"='" + CALLAZA_m_SqlText(callaza_l_sQCode.Substring(0, callaza_l_iQCode_Length)) + "'";
                    callaza_l_sRecord = callaza_i_clsBusiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSelect);

                    // An empty result means no category carries the code yet. An id that GetByKey
                    // cannot load is also treated as missing, and a new category is added.
                    if (callaza_l_sRecord != "")
                    {
                        callaza_l_iCatId = callaza_i_clsBusiness.CALLAZA_m_ParseInt(callaza_l_sRecord);
                        callaza_l_bExist = callaza_l_sboQueryCategories.GetByKey(callaza_l_iCatId);
                    }

                    // The permission string of twenty Y characters is assigned before the branch,
                    // so new and updated categories both receive it.
                    callaza_l_sboQueryCategories.Permissions = "YYYYYYYYYYYYYYYYYYYY";
                    callaza_l_sboUserFieldsQC = callaza_l_sboQueryCategories.UserFields;
                    if (!callaza_l_bExist)
                    {
                        callaza_l_sboQueryCategories.Name = callaza_l_sCatName;
                        callaza_l_sboUserFieldsQC.Fields.Item("U_CALLAZA_CODE").Value = callaza_l_sQCode.Substring(0, callaza_l_iQCode_Length);
                        // After an Add, the category's new id is not read from the object. The
                        // same lookup is run again just below to get the CategoryId for the query
                        // stage.
                        callaza_l_iResult = callaza_l_sboQueryCategories.Add();
                    }
                    else
                    {
                        callaza_l_sboQueryCategories.Name = callaza_l_sCatName;
                        callaza_l_iResult = callaza_l_sboQueryCategories.Update();
                    }
                    if ((callaza_l_iResult == 0) && (!callaza_l_bExist))
                    {
                        callaza_l_sRecord = callaza_i_clsBusiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSelect);
                        callaza_l_iCatId = callaza_i_clsBusiness.CALLAZA_m_ParseInt(callaza_l_sRecord);
                    }
                }

                // Query
                if (callaza_l_iResult == 0)
                {
                    callaza_l_sboUserQueries = (TorneVoCOM.UserQueries)callaza_i_clsBusiness.CALLAZA_p_SboCompany.GetBusinessObject(TorneVoCOM.BoObjectTypes.oUserQueries);

                    callaza_l_bExist = false;
                    // The query is matched by category and full QCode, so one category can hold
                    // several queries whose codes share the same first 7 characters.
                    callaza_l_sSelect = "SELECT \"IntrnalKey\" FROM \"OUQR\" WHERE \"QCategory\"=" + callaza_l_iCatId.ToString() + " AND \"U_CALLAZA_CODE\"='" + CALLAZA_m_SqlText(callaza_l_sQCode) + "'";
                    callaza_l_sRecord = callaza_i_clsBusiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSelect);

                    if (callaza_l_sRecord != "")
                    {
                        callaza_l_iQId = callaza_i_clsBusiness.CALLAZA_m_ParseInt(callaza_l_sRecord);
                        callaza_l_bExist = callaza_l_sboUserQueries.GetByKey(callaza_l_iQId, callaza_l_iCatId);
                    }

                    // The query text is set before the branch, so an existing query has its SQL
                    // replaced along with its description.
                    callaza_l_sboUserQueries.Query = callaza_l_sQString;
                    callaza_l_sboUserFieldsQ = callaza_l_sboUserQueries.UserFields;
                    if (!callaza_l_bExist)
                    {
                        // If another query in the same category already has this name, the add-on
                        // name is appended in parentheses; for example Totals becomes Totals
                        // (Sales) for an add-on named Sales.
                        callaza_l_sSelectCount = "SELECT COUNT(*) FROM \"OUQR\" WHERE \"QCategory\"=" + callaza_l_iCatId.ToString() + " AND \"QName\"=N'" + CALLAZA_m_SqlText(callaza_l_sQName) + "'";

                        if (callaza_i_clsBusiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSelectCount) != "0")
                            callaza_l_sQName = callaza_l_sQName + " (" + callaza_i_clsAddOn.CALLAZA_p_MainAddOn.CALLAZA_p_AddOnName + ")";
                        callaza_l_sboUserQueries.QueryCategory = callaza_l_iCatId;
                        callaza_l_sboUserQueries.QueryDescription = callaza_l_sQName;
                        callaza_l_sboUserFieldsQ.Fields.Item("U_CALLAZA_CODE").Value = callaza_l_sQCode;
                        callaza_l_iResult = callaza_l_sboUserQueries.Add();
                    }
                    else
                    {
                        // For an update, the query's own record is excluded by IntrnalKey, so
                        // keeping its current name does not trigger the suffix.
                        callaza_l_sSelectCount = "SELECT COUNT(*) FROM \"OUQR\" WHERE \"QCategory\"=" + callaza_l_iCatId.ToString() + " AND \"QName\"=N'" + CALLAZA_m_SqlText(callaza_l_sQName) + "' AND \"IntrnalKey\"!=" + callaza_l_iQId.ToString();

                        if (callaza_i_clsBusiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSelectCount) != "0")
                            callaza_l_sQName = callaza_l_sQName + " (" + callaza_i_clsAddOn.CALLAZA_p_MainAddOn.CALLAZA_p_AddOnName + ")";
                        callaza_l_sboUserQueries.QueryDescription = callaza_l_sQName;
                        callaza_l_iResult = callaza_l_sboUserQueries.Update();
                    }
                    if ((callaza_l_iResult == 0) && (!callaza_l_bExist))
                    {
                        // Running the lookup again gives the IntrnalKey of the new query, which
                        // the formatted search stores as its QueryID.
                        callaza_l_sRecord = callaza_i_clsBusiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSelect);
                        callaza_l_iQId = callaza_i_clsBusiness.CALLAZA_m_ParseInt(callaza_l_sRecord);
                    }
                }

                // Formatted Search
                if (callaza_l_iResult == 0)
                {
                    string callaza_l_sFsFieldName = "";
                    string callaza_l_sFsColId = "";
                    // A non-empty Item means the field is a column inside that item: the item id
                    // is Item and the column id is the field name. Otherwise the field itself is
                    // the item, and the column id is -1.
                    if (callaza_l_sItem != "")
                    {
                        callaza_l_sFsFieldName = callaza_l_sItem;
                        callaza_l_sFsColId = callaza_a_sFieldName;
                    }
                    else
                    {
                        callaza_l_sFsFieldName = callaza_a_sFieldName;
                        callaza_l_sFsColId = "-1";
                    }


                    callaza_l_sboFormattedSearches = (TorneVoCOM.FormattedSearches)callaza_i_clsBusiness.CALLAZA_p_SboCompany.GetBusinessObject(TorneVoCOM.BoObjectTypes.oFormattedSearches);

                    callaza_l_bExist = false;
                    // An existing formatted search is matched on form, item and column. These
                    // three are written only on Add, because an update keeps the record found by
                    // them.
                    callaza_l_sSelect = "SELECT \"IndexID\" FROM \"CSHS\" WHERE \"FormID\"='" + CALLAZA_m_SqlText(callaza_a_sFormId) + "' AND \"ItemID\"='" + CALLAZA_m_SqlText(callaza_l_sFsFieldName) + "' AND \"ColID\"='" + CALLAZA_m_SqlText(callaza_l_sFsColId) + "'";
                    callaza_l_sRecord = callaza_i_clsBusiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSelect);

                    if (callaza_l_sRecord != "")
                    {
                        callaza_l_iIntrnalKey = callaza_i_clsBusiness.CALLAZA_m_ParseInt(callaza_l_sRecord);
                        callaza_l_bExist = callaza_l_sboFormattedSearches.GetByKey(callaza_l_iIntrnalKey);
                    }

                    // Action text other than Query or ValidValues, including an empty value, sets
                    // no action.
                    switch (callaza_l_sAction)
                    {
                        case "Query":
                            callaza_l_sboFormattedSearches.Action = TorneVoCOM.BoFormattedSearchActionEnum.bofsaQuery;
                            callaza_l_sboFormattedSearches.QueryID = callaza_l_iQId;
                            // With Refresh Y, ByField and ForceRefresh follow their own Y flags;
                            // otherwise both are set to no. FieldID is copied in both cases.
                            if (callaza_l_sRefresh == "Y")
                            {
                                callaza_l_sboFormattedSearches.Refresh = TorneVoCOM.BoYesNoEnum.tYES;
                                callaza_l_sboFormattedSearches.FieldID = callaza_l_sFieldId;
                                if (callaza_l_sByField == "Y")
                                    callaza_l_sboFormattedSearches.ByField = TorneVoCOM.BoYesNoEnum.tYES;
                                else
                                    callaza_l_sboFormattedSearches.ByField = TorneVoCOM.BoYesNoEnum.tNO;
                                if (callaza_l_sForceRefresh == "Y")
                                    callaza_l_sboFormattedSearches.ForceRefresh = TorneVoCOM.BoYesNoEnum.tYES;
                                else
                                    callaza_l_sboFormattedSearches.ForceRefresh = TorneVoCOM.BoYesNoEnum.tNO;
                            }
                            else
                            {
                                callaza_l_sboFormattedSearches.Refresh = TorneVoCOM.BoYesNoEnum.tNO;
                                callaza_l_sboFormattedSearches.FieldID = callaza_l_sFieldId;
                                callaza_l_sboFormattedSearches.ByField = TorneVoCOM.BoYesNoEnum.tNO;
                                callaza_l_sboFormattedSearches.ForceRefresh = TorneVoCOM.BoYesNoEnum.tNO;
                            }
                            break;

                        // For ValidValues, no QueryID or refresh settings are written.
                        case "ValidValues":
                            callaza_l_sboFormattedSearches.Action = TorneVoCOM.BoFormattedSearchActionEnum.bofsaValidValues;
                            break;
                        default:
                            callaza_l_sboFormattedSearches.Action = TorneVoCOM.BoFormattedSearchActionEnum.bofsaNone;
                            break;
                    }

                    if (!callaza_l_bExist)
                    {
                        callaza_l_sboFormattedSearches.FormID = callaza_a_sFormId;
                        callaza_l_sboFormattedSearches.ItemID = callaza_l_sFsFieldName;
                        callaza_l_sboFormattedSearches.ColumnID = callaza_l_sFsColId;
                        callaza_l_iResult = callaza_l_sboFormattedSearches.Add();
                    }
                    else
                    {
                        callaza_l_iResult = callaza_l_sboFormattedSearches.Update();
                    }
                }



                // Only a fully successful sequence is committed. A non-zero result from any stage
                // rolls back every stage, including a category or query already added, and throws
                // with the company's last error message.
                if (callaza_l_iResult == 0)
                {
                    callaza_i_clsBusiness.CALLAZA_p_AddOn.CALLAZA_p_SboCompany.EndTransaction(TorneVoCOM.BoWfTransOpt.wf_Commit);
                }
                else
                {
                    if (callaza_i_clsBusiness.CALLAZA_p_AddOn.CALLAZA_p_SboCompany.InTransaction)
                        callaza_i_clsBusiness.CALLAZA_p_AddOn.CALLAZA_p_SboCompany.EndTransaction(TorneVoCOM.BoWfTransOpt.wf_RollBack);
                    throw new Exception(callaza_i_clsBusiness.CALLAZA_m_CompanyGetLastErrorMessage());
                }
                return;
            }
            catch (Exception e)
            {
                // An exception from above, including the one built in the else branch just before,
                // rolls back only if the transaction is still open, so a transaction already ended
                // is not ended twice.
                if (callaza_i_clsBusiness.CALLAZA_p_AddOn.CALLAZA_p_SboCompany.InTransaction)
                    callaza_i_clsBusiness.CALLAZA_p_AddOn.CALLAZA_p_SboCompany.EndTransaction(TorneVoCOM.BoWfTransOpt.wf_RollBack);
                throw e;
            }
            finally
            {
                // Every COM object obtained here is released whether the method committed, rolled
                // back or threw. The UserFields objects are released before the objects they came
                // from.
                if (callaza_l_sboUserFieldsQC != null)
                {
                    if (Marshal.IsComObject(callaza_l_sboUserFieldsQC)) Marshal.ReleaseComObject(callaza_l_sboUserFieldsQC);
                    callaza_l_sboUserFieldsQC = null;
                }
                if (callaza_l_sboUserFieldsQ != null)
                {
                    if (Marshal.IsComObject(callaza_l_sboUserFieldsQ)) Marshal.ReleaseComObject(callaza_l_sboUserFieldsQ);
                    callaza_l_sboUserFieldsQ = null;
                }
                if (callaza_l_sboQueryCategories != null)
                {
                    if (Marshal.IsComObject(callaza_l_sboQueryCategories)) Marshal.ReleaseComObject(callaza_l_sboQueryCategories);
                    callaza_l_sboQueryCategories = null;
                }
                if (callaza_l_sboUserQueries != null)
                {
                    if (Marshal.IsComObject(callaza_l_sboUserQueries)) Marshal.ReleaseComObject(callaza_l_sboUserQueries);
                    callaza_l_sboUserQueries = null;
                }
                if (callaza_l_sboFormattedSearches != null)
                {
                    if (Marshal.IsComObject(callaza_l_sboFormattedSearches)) Marshal.ReleaseComObject(callaza_l_sboFormattedSearches);
                    callaza_l_sboFormattedSearches = null;
                }
            }
        }


        // Zrusenie parametrov formattedsearches
        void CALLAZA_m_RemoveFormattedSearches(string callaza_a_sFieldName, Hashtable callaza_a_htParams, ArrayList callaza_a_alFormId)
        {
            // Removes, in one transaction, the formatted searches this field has on the given
            // forms and the user queries with the row's QCode in the category matched by its first
            // 7 characters. If no category matches, nothing is removed and the empty transaction
            // is committed. The category itself is kept.
            int callaza_l_iQCode_Length = 7;
            int callaza_l_iResult = 0;
            bool callaza_l_bExist = false;

            string callaza_l_sSelect = "";
            string callaza_l_sRecord = "";

            int callaza_l_iQId = 0;
            int callaza_l_iFsId = 0;
            int callaza_l_iCatId = 0;

            TorneVoCOM.QueryCategories callaza_l_sboQueryCategories = null;
            TorneVoCOM.UserQueries callaza_l_sboUserQueries = null;
            TorneVoCOM.FormattedSearches callaza_l_sboFormattedSearches = null;

            System.Data.DataTable callaza_l_dtResultRecords;

            try
            {
                // Only QCode and Item are read from the parameters. As in the set path, a QCode
                // shorter than 7 characters throws at the Substring below and rolls back.
                string callaza_l_sQCode = callaza_a_htParams["QCode"].ToString();
                string callaza_l_sItem = callaza_a_htParams["Item"].ToString();

                callaza_i_clsBusiness.CALLAZA_p_AddOn.CALLAZA_p_SboCompany.StartTransaction();

                // QueryCategory
                callaza_l_sboQueryCategories = (TorneVoCOM.QueryCategories)callaza_i_clsBusiness.CALLAZA_p_SboCompany.GetBusinessObject(TorneVoCOM.BoObjectTypes.oQueryCategories);

                callaza_l_sSelect = "SELECT \"CategoryId\" FROM \"OQCN\" WHERE \"U_CALLAZA_CODE\"='" + CALLAZA_m_SqlText(callaza_l_sQCode.Substring(0, callaza_l_iQCode_Length)) + "'";
                callaza_l_sRecord = callaza_i_clsBusiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSelect);

                if (callaza_l_sRecord != "")
                {
                    callaza_l_iCatId = callaza_i_clsBusiness.CALLAZA_m_ParseInt(callaza_l_sRecord);
                    // The category is loaded only for its id, and the result of GetByKey is not
                    // tested. A zero id from the lookup skips all removals.
                    callaza_l_sboQueryCategories.GetByKey(callaza_l_iCatId);
                }
                if (callaza_l_iCatId != 0)
                {
                    // Query
                    callaza_l_sboUserQueries = (TorneVoCOM.UserQueries)callaza_i_clsBusiness.CALLAZA_p_SboCompany.GetBusinessObject(TorneVoCOM.BoObjectTypes.oUserQueries);

                    // Every query with the code is listed regardless of category. The two-key
                    // GetByKey below loads only those that lie in the matched category.
                    callaza_l_sSelect = "SELECT \"IntrnalKey\" FROM \"OUQR\" WHERE \"U_CALLAZA_CODE\"=N'" + CALLAZA_m_SqlText(callaza_l_sQCode) + "'";
                    callaza_l_dtResultRecords = callaza_i_clsBusiness.CALLAZA_m_GetDataTable(callaza_l_sSelect);

                    if (callaza_l_dtResultRecords.Rows.Count > 0)
                    {
                        callaza_l_sboFormattedSearches = (TorneVoCOM.FormattedSearches)callaza_i_clsBusiness.CALLAZA_p_SboCompany.GetBusinessObject(TorneVoCOM.BoObjectTypes.oFormattedSearches);


                        string callaza_l_sFsFieldName = "";
                        string callaza_l_sFsColId = "";
                        // Item and column are chosen exactly as in CALLAZA_m_SetFormattedSearches,
                        // so the lookup below finds the record that method created.
                        if (callaza_l_sItem != "")
                        {
                            callaza_l_sFsFieldName = callaza_l_sItem;
                            callaza_l_sFsColId = callaza_a_sFieldName;
                        }
                        else
                        {
                            callaza_l_sFsFieldName = callaza_a_sFieldName;
                            callaza_l_sFsColId = "-1";
                        }


                        // For each matching query, the searches on every listed form are removed
                        // before the query itself.
                        foreach (DataRow callaza_l_drResultRecord in callaza_l_dtResultRecords.Rows)
                        {
                            callaza_l_sRecord = callaza_l_drResultRecord["IntrnalKey"].ToString();
                            callaza_l_iQId = callaza_i_clsBusiness.CALLAZA_m_ParseInt(callaza_l_sRecord);

                            if (callaza_l_sboUserQueries.GetByKey(callaza_l_iQId, callaza_l_iCatId))
                            {
                                foreach (string callaza_l_sFsFormId in callaza_a_alFormId)
                                {
                                    // The search is found by form, item and column only, not by
                                    // the query it points to.
                                    callaza_l_sSelect = "SELECT \"IndexID\" FROM \"CSHS\" WHERE \"FormID\"=N'" + CALLAZA_m_SqlText(callaza_l_sFsFormId) + "' AND \"ItemID\"=N'" + CALLAZA_m_SqlText(callaza_l_sFsFieldName) + "' AND \"ColID\"=N'" + CALLAZA_m_SqlText(callaza_l_sFsColId) + "'";
                                    callaza_l_sRecord = callaza_i_clsBusiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSelect);

                                    if (callaza_l_sRecord != "")
                                    {
                                        callaza_l_iFsId = callaza_i_clsBusiness.CALLAZA_m_ParseInt(callaza_l_sRecord);
                                        if (callaza_l_sboFormattedSearches.GetByKey(callaza_l_iFsId))
                                        {
                                            callaza_l_iResult = callaza_l_sboFormattedSearches.Remove();
                                            // In this method callaza_l_bExist collects failures,
                                            // not existence. Once any Remove returns non-zero it
                                            // stays true, and the whole transaction is rolled back
                                            // at the end.
                                            callaza_l_bExist = callaza_l_bExist || (callaza_l_iResult != 0);
                                        }
                                    }
                                }

                                // The query is removed even when removing one of its searches
                                // failed; that failure still stays recorded and leads to the
                                // rollback.
                                callaza_l_iResult = callaza_l_sboUserQueries.Remove();
                                callaza_l_bExist = callaza_l_bExist || (callaza_l_iResult != 0);
                            }
                        }
                    }
                }



                // With no failures, this commit also covers the case where nothing was found to
                // remove.
                if (!callaza_l_bExist)
                {
                    callaza_i_clsBusiness.CALLAZA_p_AddOn.CALLAZA_p_SboCompany.EndTransaction(TorneVoCOM.BoWfTransOpt.wf_Commit);
                }
                else
                {
                    if (callaza_i_clsBusiness.CALLAZA_p_AddOn.CALLAZA_p_SboCompany.InTransaction)
                        callaza_i_clsBusiness.CALLAZA_p_AddOn.CALLAZA_p_SboCompany.EndTransaction(TorneVoCOM.BoWfTransOpt.wf_RollBack);
                    throw new Exception(callaza_i_clsBusiness.CALLAZA_m_CompanyGetLastErrorMessage());
                }
                return;
            }
            catch (Exception e)
            {
                // Rolls back only an open transaction, then passes the exception on to the per-row
                // catch of the caller.
                if (callaza_i_clsBusiness.CALLAZA_p_AddOn.CALLAZA_p_SboCompany.InTransaction)
                    callaza_i_clsBusiness.CALLAZA_p_AddOn.CALLAZA_p_SboCompany.EndTransaction(TorneVoCOM.BoWfTransOpt.wf_RollBack);
                throw e;
            }
            finally
            {
                // Each COM object obtained here is released on every exit path.
                if (callaza_l_sboQueryCategories != null)
                {
                    if (Marshal.IsComObject(callaza_l_sboQueryCategories)) Marshal.ReleaseComObject(callaza_l_sboQueryCategories);
                    callaza_l_sboQueryCategories = null;
                }
                if (callaza_l_sboUserQueries != null)
                {
                    if (Marshal.IsComObject(callaza_l_sboUserQueries)) Marshal.ReleaseComObject(callaza_l_sboUserQueries);
                    callaza_l_sboUserQueries = null;
                }
                if (callaza_l_sboFormattedSearches != null)
                {
                    if (Marshal.IsComObject(callaza_l_sboFormattedSearches)) Marshal.ReleaseComObject(callaza_l_sboFormattedSearches);
                    callaza_l_sboFormattedSearches = null;
                }
            }
        }


        /// <summary>
        /// Creates or updates a query category and a user query in one transaction. It follows the
        /// same lookup, add-or-update and name-suffix rules as the first two stages of
        /// CALLAZA_m_SetFormattedSearches, with no formatted search, and is used for query rows
        /// with a non-empty query text.
        /// </summary>
        void CALLAZA_m_SetQuery(string callaza_a_sQCode, string callaza_a_sCatName, string callaza_a_sQName, string callaza_a_sQString)
        {
            int callaza_l_iQCode_Length = 7;
            int callaza_l_iResult = 0;
            bool callaza_l_bExist = false;

            string callaza_l_sSelect = "";
            string callaza_l_sSelectCount = "";
            string callaza_l_sRecord = "";

            int callaza_l_iQId = 0;
            int callaza_l_iCatId = 0;

            TorneVoCOM.QueryCategories callaza_l_sboQueryCategories = null;
            TorneVoCOM.UserQueries callaza_l_sboUserQueries = null;
            TorneVoCOM.UserFields callaza_l_sboUserFieldsQC = null;
            TorneVoCOM.UserFields callaza_l_sboUserFieldsQ = null;

            try
            {
                callaza_i_clsBusiness.CALLAZA_p_AddOn.CALLAZA_p_SboCompany.StartTransaction();

                // QueryCategory
                if (callaza_l_iResult == 0)
                {
                    callaza_l_sboQueryCategories = (TorneVoCOM.QueryCategories)callaza_i_clsBusiness.CALLAZA_p_SboCompany.GetBusinessObject(TorneVoCOM.BoObjectTypes.oQueryCategories);

                    callaza_l_bExist = false;
                    // This uses the same 7-character category code, so query rows and
                    // formatted-search rows whose codes share that prefix end up in one category.
                    callaza_l_sSelect = "SELECT \"CategoryId\" FROM \"OQCN\" WHERE \"U_CALLAZA_CODE\"='" + CALLAZA_m_SqlText(callaza_a_sQCode.Substring(0, callaza_l_iQCode_Length)) + "'";
                    callaza_l_sRecord = callaza_i_clsBusiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSelect);

                    if (callaza_l_sRecord != "")
                    {
                        callaza_l_iCatId = callaza_i_clsBusiness.CALLAZA_m_ParseInt(callaza_l_sRecord);
                        callaza_l_bExist = callaza_l_sboQueryCategories.GetByKey(callaza_l_iCatId);
                    }

                    callaza_l_sboQueryCategories.Permissions = "YYYYYYYYYYYYYYYYYYYY";
                    callaza_l_sboUserFieldsQC = callaza_l_sboQueryCategories.UserFields;
                    if (!callaza_l_bExist)
                    {
                        callaza_l_sboQueryCategories.Name = callaza_a_sCatName;
                        callaza_l_sboUserFieldsQC.Fields.Item("U_CALLAZA_CODE").Value = callaza_a_sQCode.Substring(0, callaza_l_iQCode_Length);
                        callaza_l_iResult = callaza_l_sboQueryCategories.Add();
                    }
                    else
                    {
                        callaza_l_sboQueryCategories.Name = callaza_a_sCatName;
                        callaza_l_iResult = callaza_l_sboQueryCategories.Update();
                    }
                    if ((callaza_l_iResult == 0) && (!callaza_l_bExist))
                    {
                        callaza_l_sRecord = callaza_i_clsBusiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSelect);
                        callaza_l_iCatId = callaza_i_clsBusiness.CALLAZA_m_ParseInt(callaza_l_sRecord);
                    }
                }

                // Query
                if (callaza_l_iResult == 0)
                {
                    callaza_l_sboUserQueries = (TorneVoCOM.UserQueries)callaza_i_clsBusiness.CALLAZA_p_SboCompany.GetBusinessObject(TorneVoCOM.BoObjectTypes.oUserQueries);

                    callaza_l_bExist = false;
                    callaza_l_sSelect = "SELECT \"IntrnalKey\" FROM \"OUQR\" WHERE \"QCategory\"=" + callaza_l_iCatId.ToString() + " AND U_CALLAZA_CODE='" + CALLAZA_m_SqlText(callaza_a_sQCode) + "'";
                    callaza_l_sRecord = callaza_i_clsBusiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSelect);

                    if (callaza_l_sRecord != "")
                    {
                        callaza_l_iQId = callaza_i_clsBusiness.CALLAZA_m_ParseInt(callaza_l_sRecord);
                        callaza_l_bExist = callaza_l_sboUserQueries.GetByKey(callaza_l_iQId, callaza_l_iCatId);
                    }

                    callaza_l_sboUserQueries.Query = callaza_a_sQString;
                    callaza_l_sboUserFieldsQ = callaza_l_sboUserQueries.UserFields;
                    if (!callaza_l_bExist)
                    {
                        callaza_l_sSelectCount = "SELECT COUNT(*) FROM \"OUQR\" WHERE \"QCategory\"=" + callaza_l_iCatId.ToString() + " AND \"QName\"=N'" + CALLAZA_m_SqlText(callaza_a_sQName) + "'";

                        // The name parameter itself is changed, so the suffixed name is what gets
                        // stored as the description.
                        if (callaza_i_clsBusiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSelectCount) != "0")
                            callaza_a_sQName = callaza_a_sQName + " (" + callaza_i_clsAddOn.CALLAZA_p_MainAddOn.CALLAZA_p_AddOnName + ")";
                        callaza_l_sboUserQueries.QueryCategory = callaza_l_iCatId;
                        callaza_l_sboUserQueries.QueryDescription = callaza_a_sQName;
                        callaza_l_sboUserFieldsQ.Fields.Item("U_CALLAZA_CODE").Value = callaza_a_sQCode;
                        callaza_l_iResult = callaza_l_sboUserQueries.Add();
                    }
                    else
                    {
                        callaza_l_sSelectCount = "SELECT COUNT(*) FROM \"OUQR\" WHERE \"QCategory\"=" + callaza_l_iCatId.ToString() + " AND \"QName\"=N'" + CALLAZA_m_SqlText(callaza_a_sQName) + "' AND \"IntrnalKey\"!=" + callaza_l_iQId.ToString();

                        if (callaza_i_clsBusiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSelectCount) != "0")
                            callaza_a_sQName = callaza_a_sQName + " (" + callaza_i_clsAddOn.CALLAZA_p_MainAddOn.CALLAZA_p_AddOnName + ")";
                        callaza_l_sboUserQueries.QueryDescription = callaza_a_sQName;
                        callaza_l_iResult = callaza_l_sboUserQueries.Update();
                    }
                    if ((callaza_l_iResult == 0) && (!callaza_l_bExist))
                    {
                        callaza_l_sRecord = callaza_i_clsBusiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSelect);
                        callaza_l_iQId = callaza_i_clsBusiness.CALLAZA_m_ParseInt(callaza_l_sRecord);
                    }
                }



                // Commits only when both stages returned 0; otherwise it rolls back and throws
                // with the company's last error message.
                if (callaza_l_iResult == 0)
                {
                    callaza_i_clsBusiness.CALLAZA_p_AddOn.CALLAZA_p_SboCompany.EndTransaction(TorneVoCOM.BoWfTransOpt.wf_Commit);
                }
                else
                {
                    if (callaza_i_clsBusiness.CALLAZA_p_AddOn.CALLAZA_p_SboCompany.InTransaction)
                        callaza_i_clsBusiness.CALLAZA_p_AddOn.CALLAZA_p_SboCompany.EndTransaction(TorneVoCOM.BoWfTransOpt.wf_RollBack);
                    throw new Exception(callaza_i_clsBusiness.CALLAZA_m_CompanyGetLastErrorMessage());
                }
                return;
            }
            catch (Exception e)
            {
                // Rolls back only an open transaction, then passes the exception on to the per-row
                // catch of the caller.
                if (callaza_i_clsBusiness.CALLAZA_p_AddOn.CALLAZA_p_SboCompany.InTransaction)
                    callaza_i_clsBusiness.CALLAZA_p_AddOn.CALLAZA_p_SboCompany.EndTransaction(TorneVoCOM.BoWfTransOpt.wf_RollBack);
                throw e;
            }
            finally
            {
                // Each COM object is released whether the method committed, rolled back or threw.
                if (callaza_l_sboUserFieldsQC != null)
                {
                    if (Marshal.IsComObject(callaza_l_sboUserFieldsQC)) Marshal.ReleaseComObject(callaza_l_sboUserFieldsQC);
                    callaza_l_sboUserFieldsQC = null;
                }
                if (callaza_l_sboUserFieldsQ != null)
                {
                    if (Marshal.IsComObject(callaza_l_sboUserFieldsQ)) Marshal.ReleaseComObject(callaza_l_sboUserFieldsQ);
                    callaza_l_sboUserFieldsQ = null;
                }
                if (callaza_l_sboQueryCategories != null)
                {
                    if (Marshal.IsComObject(callaza_l_sboQueryCategories)) Marshal.ReleaseComObject(callaza_l_sboQueryCategories);
                    callaza_l_sboQueryCategories = null;
                }
                if (callaza_l_sboUserQueries != null)
                {
                    if (Marshal.IsComObject(callaza_l_sboUserQueries)) Marshal.ReleaseComObject(callaza_l_sboUserQueries);
                    callaza_l_sboUserQueries = null;
                }
            }
        }


        // Zrusenie dotazu
        void CALLAZA_m_RemoveQuery(string callaza_a_sQCode, string callaza_a_sCatName, string callaza_a_sQName, string callaza_a_sQString)
        {
            // Removes every user query that carries the given code and lies in the category
            // matched by the code's first 7 characters, all in one transaction. The category
            // itself is kept, and if no category matches, nothing is removed and the commit still
            // runs.
            int callaza_l_iQCode_Length = 7;
            int callaza_l_iResult = 0;
            bool callaza_l_bExist = false;

            string callaza_l_sSelect = "";
            string callaza_l_sRecord = "";

            int callaza_l_iQId = 0;
            int callaza_l_iIntrnalKey = 0;

            TorneVoCOM.QueryCategories callaza_l_sboQueryCategories = null;
            TorneVoCOM.UserQueries callaza_l_sboUserQueries = null;

            System.Data.DataTable callaza_l_dtResultRecords;

            try
            {
                callaza_i_clsBusiness.CALLAZA_p_AddOn.CALLAZA_p_SboCompany.StartTransaction();

                // QueryCategory
                callaza_l_sboQueryCategories = (TorneVoCOM.QueryCategories)callaza_i_clsBusiness.CALLAZA_p_SboCompany.GetBusinessObject(TorneVoCOM.BoObjectTypes.oQueryCategories);

                callaza_l_sSelect = "SELECT \"CategoryId\" FROM \"OQCN\" WHERE \"U_CALLAZA_CODE\"='" + CALLAZA_m_SqlText(callaza_a_sQCode.Substring(0, callaza_l_iQCode_Length)) + "'";
                callaza_l_sRecord = callaza_i_clsBusiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSelect);

                if (callaza_l_sRecord != "")
                {
                    // Here the category id is held in callaza_l_iQId. It is passed as the second
                    // key of UserQueries.GetByKey below, so only queries in that category are
                    // removed.
                    callaza_l_iQId = callaza_i_clsBusiness.CALLAZA_m_ParseInt(callaza_l_sRecord);
                    callaza_l_sboQueryCategories.GetByKey(callaza_l_iQId);
                }
                if (callaza_l_iQId != 0)
                {
                    // Query
                    callaza_l_sboUserQueries = (TorneVoCOM.UserQueries)callaza_i_clsBusiness.CALLAZA_p_SboCompany.GetBusinessObject(TorneVoCOM.BoObjectTypes.oUserQueries);

                    // Every query with the code is listed. GetByKey, with the category id as its
                    // second key, loads only those inside that category.
                    callaza_l_sSelect = "SELECT \"IntrnalKey\" FROM \"OUQR\" WHERE \"U_CALLAZA_CODE\"=N'" + CALLAZA_m_SqlText(callaza_a_sQCode) + "'";
                    callaza_l_dtResultRecords = callaza_i_clsBusiness.CALLAZA_m_GetDataTable(callaza_l_sSelect);

                    if (callaza_l_dtResultRecords.Rows.Count > 0)
                    {
                        foreach (DataRow callaza_l_drResultRecord in callaza_l_dtResultRecords.Rows)
                        {
                            callaza_l_sRecord = callaza_l_drResultRecord["IntrnalKey"].ToString();
                            callaza_l_iIntrnalKey = callaza_i_clsBusiness.CALLAZA_m_ParseInt(callaza_l_sRecord);

                            if (callaza_l_sboUserQueries.GetByKey(callaza_l_iIntrnalKey, callaza_l_iQId))
                            {
                                callaza_l_iResult = callaza_l_sboUserQueries.Remove();
                                // A failed Remove marks the run for rollback, but the loop still
                                // tries the remaining queries before the rollback happens.
                                callaza_l_bExist = callaza_l_bExist || (callaza_l_iResult != 0);
                            }
                        }
                    }
                }



                // Commits when no Remove failed, and the exception in the else branch carries the
                // company's last error message.
                if (!callaza_l_bExist)
                {
                    callaza_i_clsBusiness.CALLAZA_p_AddOn.CALLAZA_p_SboCompany.EndTransaction(TorneVoCOM.BoWfTransOpt.wf_Commit);
                }
                else
                {
                    if (callaza_i_clsBusiness.CALLAZA_p_AddOn.CALLAZA_p_SboCompany.InTransaction)
                        callaza_i_clsBusiness.CALLAZA_p_AddOn.CALLAZA_p_SboCompany.EndTransaction(TorneVoCOM.BoWfTransOpt.wf_RollBack);
                    throw new Exception(callaza_i_clsBusiness.CALLAZA_m_CompanyGetLastErrorMessage());
                }
                return;
            }
            catch (Exception e)
            {
                // Rolls back only an open transaction before passing the exception on.
                if (callaza_i_clsBusiness.CALLAZA_p_AddOn.CALLAZA_p_SboCompany.InTransaction)
                    callaza_i_clsBusiness.CALLAZA_p_AddOn.CALLAZA_p_SboCompany.EndTransaction(TorneVoCOM.BoWfTransOpt.wf_RollBack);
                throw e;
            }
            finally
            {
                // Both COM objects are released on every exit path.
                if (callaza_l_sboQueryCategories != null)
                {
                    if (Marshal.IsComObject(callaza_l_sboQueryCategories)) Marshal.ReleaseComObject(callaza_l_sboQueryCategories);
                    callaza_l_sboQueryCategories = null;
                }
                if (callaza_l_sboUserQueries != null)
                {
                    if (Marshal.IsComObject(callaza_l_sboUserQueries)) Marshal.ReleaseComObject(callaza_l_sboUserQueries);
                    callaza_l_sboUserQueries = null;
                }
            }
        }



        /// <summary>
        /// Zabezpečuje volanie metód na signalizáciu pridania každého DB objektu na každom vstupe datového prúdu pre definičnú databázovú štruktúru
        /// a zabezpečuje udalosť: callaza_Inserting(...) na tomto objekte.
        /// </summary>
        /// <param name="callaza_EventArgs">Informácie vlastných vstupných parametrov do metódy.</param>
        void CALLAZA_m_OnInserting(CALLAZA_InsertingEventArgs callaza_EventArgs)
        {
            // The event is raised only when a handler is attached. Handlers run on the processing
            // thread before the next row starts, so a handler that sets CALLAZA_p_Storno stops the
            // loop at the following row.
            if (callaza_Inserting != null)
            {
                callaza_Inserting(this, callaza_EventArgs);
            }
        }


        /// <summary>
        /// Zdvojí apostrofy v hodnote vkladanej do SQL reťazca.
        /// </summary>
        /// <param name="callaza_a_sValue">Vkladaná hodnota.</param>
        /// <returns>Hodnota bezpečná pre SQL reťazcový literál.</returns>
        static string CALLAZA_m_SqlText(string callaza_a_sValue)
        {
            // Null becomes an empty string, so the SQL text built around it never contains null.
            // Each apostrophe is doubled for use inside a quoted SQL literal; for example it's
            // becomes it''s.
            if (callaza_a_sValue == null)
                return "";
            return callaza_a_sValue.Replace("'", "''");
        }

    }
}

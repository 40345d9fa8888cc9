/*
 * Reads a code list from an XML file, using its XSD schema, into a DataSet, then empties and
 * refills the matching user tables in the company database with SQL sent through a TorneVoCOM
 * Recordset. The delete pass picks every table whose name contains one of the namespace prefixes.
 * Unless the hashtable's MAIN entry is true, it skips tables whose stored version equals the
 * list's version, and it saves the chosen names in the hashtable under CL_VCLSAL. The insert pass
 * reads that saved list back, so it needs the same hashtable after the delete pass has run. Both
 * passes report progress through the Deleting and Inserting events, share the Storno flag and the
 * result texts, and write through the same log writer.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Data;
using CALLAZA.Base.DataSupply;
using CALLAZA.Base.AddOn;
using CALLAZA.Base.UpgradeLog;

namespace CALLAZA.Base.CodeListSql
{
    /// <summary>
    /// One instance holds the add-on, company and log writer for both passes. The flag and the
    /// result texts set through the properties are shared by every later call, so a flag left true
    /// also stops the next run until it is set back to false.
    /// </summary>
    public class CALLAZA_CodeListSQL
    {

        #region Eventos publicos

        /// <summary>
        /// Raised once for each row actually inserted. XML rows skipped because they already exist
        /// raise no event and add nothing to the counter.
        /// </summary>
        public event callaza_InsertingEventHandler callaza_Inserting;
        /// <summary>
        /// Raised once for each selected table after its DELETE has been tried, whether the
        /// statement succeeded or failed.
        /// </summary>
        public event callaza_DeletingEventHandler callaza_Deleting;

        #endregion

        #region Variables privadas

        //Clase ValbeZa
        private CALLAZA_AddOn callaza_i_clsAddOn;

        //Compañia para ejecutar las sentencias SQL
        private TorneVoCOM.Company callaza_i_sboCompany;

        //Cancelación de la importación/eliminación
        private bool callaza_i_bStorno;

        //Prefijos de los namespace
        private string callaza_i_sPrefixNamespace = "";
        /// <summary>
        /// Optional second prefix; the table filters in the delete pass and in
        /// CALLAZA_m_GetProgressMaxValue check it only when it is not empty.
        /// </summary>
        private string callaza_i_sPrefixNamespace2 = "";

        //Mensaje de error
        private string callaza_i_sErrMsg = String.Empty;

        //Ancho de progress
        private int callaza_i_iProcessMessageWidth;

        //Distancia en el resultado para el log
        private string callaza_i_sDistance = "\t..... ";

        //Log
        private System.IO.StreamWriter callaza_i_swLog;

        //Mensaje de resultado OK
        private string callaza_i_sGenOK = "";

        //Mensaje de resultado incorrecto
        private string callaza_i_sGenChyba = "";

        //Mensaje de resultado Storno
        private string callaza_i_sGenStorno = "";
        
        #endregion

        #region Enumeradores privados

        /// <summary>
        /// Selects how CALLAZA_m_GetProgressMaxValue counts the steps.
        /// </summary>
        private enum callaza_EnumSqlOperation
        {
            Insert,
            Delete
        }

        #endregion

        #region Constructores

        /// <summary>
        /// The two prefixes are copied here once, so the add-on's prefix values at construction
        /// time decide which tables and columns this instance handles. The log writer reference is
        /// stored, so reassigning the caller's variable later does not reach this instance.
        /// </summary>
        public CALLAZA_CodeListSQL(CALLAZA_AddOn callaza_a_clsAddOn, TorneVoCOM.Company callaza_a_sboCompany, ref System.IO.StreamWriter callaza_a_swLog)
        {
            callaza_i_clsAddOn = callaza_a_clsAddOn;
            callaza_i_sboCompany = callaza_a_sboCompany;
            callaza_i_swLog = callaza_a_swLog;

            callaza_i_sPrefixNamespace = callaza_i_clsAddOn.CALLAZA_p_PrefixNamespace;
            callaza_i_sPrefixNamespace2 = callaza_i_clsAddOn.CALLAZA_p_PrefixNamespace2;
        }

        #endregion

        #region Metodos publicos

        /// <summary>
        /// Write-only. When set true, the loops stop at their next table or row check and both
        /// public methods return false.
        /// </summary>
        public bool CALLAZA_p_Storno
        {
            set { callaza_i_bStorno = value; }
        }

        /// <summary>
        /// Width handed to CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage for every per-table result
        /// line.
        /// </summary>
        public int CALLAZA_p_ProcessMessageWidth
        {
            set { callaza_i_iProcessMessageWidth = value; }
        }

        /// <summary>
        /// Text appended to a table's result line after a successful delete or insert; it stays
        /// empty until set.
        /// </summary>
        public string CALLAZA_p_GenOK
        {
            set { callaza_i_sGenOK = value; }
        }
        

        /// <summary>
        /// Text appended to a table's result line when its statement throws, or when the insert of
        /// its rows is stopped by the flag.
        /// </summary>
        public string CALLAZA_p_GenChyba
        {
            set { callaza_i_sGenChyba = value; }
        }
        
        /// <summary>
        /// Text written to the log and shown in a message box when a public method finishes with
        /// the flag set.
        /// </summary>
        public string CALLAZA_p_GenStorno
        {
            set { callaza_i_sGenStorno = value; }
        }

        /// <summary>
        /// The hashtable must hold CL_XSD and CL_XML paths and a boolean MAIN, plus the CL_VCLSDT
        /// version table when MAIN is false. The user field name and flag limit each DELETE to rows
        /// carrying that value, but only in tables that have that column. The max counter is passed
        /// unchanged to every event, while the increment count is advanced by the ref parameter.
        /// The method returns true even when single tables failed; it returns false only on
        /// cancellation or an exception before or around the loop.
        /// </summary>
        public bool CALLAZA_m_DeleteCodeListFromSQL(Hashtable callaza_a_htTemp, string callaza_a_sUserFieldName, string callaza_a_sOnlyWithFlag, int callaza_a_iMaxCounter, ref int callaza_a_iIncrementCount)
        {
            bool callaza_l_bRet = false;
            System.Data.DataSet callaza_l_dsCodeList = null;
            
            try
            {
                CALLAZA_UpgradeLog.CALLAZA_m_StartLog(callaza_i_swLog, callaza_i_clsAddOn, callaza_a_htTemp, "CODE LIST - DELETE");

                // Both entries hold file paths, and ToString throws if a key is missing; the catch
                // below then logs the message and returns false.
                string callaza_l_sXmlSchemaFile = callaza_a_htTemp["CL_XSD"].ToString();

                string callaza_l_sXmlFile = callaza_a_htTemp["CL_XML"].ToString();

                callaza_l_dsCodeList = new System.Data.DataSet();

                // The schema is loaded before the data so that the columns get the schema's types
                // instead of types inferred from the XML.
                callaza_l_dsCodeList.ReadXmlSchema(callaza_l_sXmlSchemaFile);

                callaza_l_dsCodeList.ReadXml(callaza_l_sXmlFile);
                
                ArrayList callaza_l_alTablesToDelete = new ArrayList();

                DataTable callaza_l_dtVCLSDataTable = null;

                // Unboxing a missing MAIN entry throws, which the catch below reports like any
                // other failure.
                if (!(bool)callaza_a_htTemp["MAIN"])
                {
                    // The version table is used only for lists that are not MAIN; for a MAIN list
                    // every prefixed table is deleted without a version check.
                    callaza_l_dtVCLSDataTable = (DataTable)callaza_a_htTemp["CL_VCLSDT"];
                }

                DataRow[] callaza_l_drTablesSql = null;

                DataTable callaza_l_dtSubCodeListDataTable = callaza_l_dsCodeList.Tables["SubCodeList"];

                DataRow[] callaza_l_drSubCodeList = null;

                bool callaza_l_bAdd = false;

                // Tables are visited in DataSet order, so the saved list and the later insert
                // follow the order of the XML.
                foreach (DataTable callaza_l_dtTemp in callaza_l_dsCodeList.Tables)
                {
                    // A table is skipped only when its name contains neither prefix. With prefixes
                    // "AB" and "CD", "CD_SIZES" is kept, while "SubCodeList" is skipped unless it
                    // happens to contain one of them.
                    if ((callaza_l_dtTemp.TableName.IndexOf(callaza_i_sPrefixNamespace) == -1) && !(callaza_i_sPrefixNamespace2 != "" ? (callaza_l_dtTemp.TableName.IndexOf(callaza_i_sPrefixNamespace2) != -1) : false))
                        continue;

                    callaza_l_bAdd = true;

                    // With no stored versions at all, every prefixed table is deleted. The
                    // SubCodeList table must exist whenever stored versions exist, since Select is
                    // called on it here.
                    if (callaza_l_dtVCLSDataTable != null && callaza_l_dtVCLSDataTable.Rows.Count > 0)
                    {
                        // Finds the stored version row for this table by name and the list's own
                        // entry for it, so the two versions can be compared.
                        callaza_l_drTablesSql = callaza_l_dtVCLSDataTable.Select("U_CALLAZA_TABCL='" + callaza_l_dtTemp.TableName + "'");
                        callaza_l_drSubCodeList = callaza_l_dtSubCodeListDataTable.Select("SboTable='" + callaza_l_dtTemp.TableName + "'");

                        // The table is left alone only when both sides have an entry and the
                        // version strings are equal as text. A missing entry on either side means
                        // the table is deleted and reloaded.
                        if (
                            ((callaza_l_drSubCodeList != null) && (callaza_l_drSubCodeList.Length != 0) && (callaza_l_drTablesSql.Length != 0))
                            &&
                            (callaza_l_drTablesSql[0]["U_CALLAZA_VCL"].ToString() == callaza_l_drSubCodeList[0]["Version"].ToString())
                           )
                        {
                            callaza_l_bAdd = false;

                            // A skipped table still advances the counter by as many steps as
                            // processing it would have taken: one for its delete and one per
                            // record for its inserts. For example, Records "25" adds 26.
                            callaza_a_iIncrementCount = callaza_a_iIncrementCount + (callaza_i_clsAddOn.CALLAZA_m_ParseInt(callaza_l_drSubCodeList[0]["Records"].ToString()) + 1);
                        }
                    }

                    if (callaza_l_bAdd)
                    {
                        callaza_l_alTablesToDelete.Add(callaza_l_dtTemp.TableName);
                    }
                }

                // Hands the chosen table names to CALLAZA_m_InsertCodeListToSQL through the same
                // hashtable; an empty list makes the insert pass do nothing.
                callaza_a_htTemp["CL_VCLSAL"] = callaza_l_alTablesToDelete;

                // The private overload runs the DELETE statements and raises one Deleting event
                // per table.
                callaza_l_bRet = CALLAZA_m_DeleteCodeListFromSQL(callaza_l_dsCodeList, callaza_l_alTablesToDelete, callaza_a_sUserFieldName, callaza_a_sOnlyWithFlag, callaza_a_iMaxCounter, ref callaza_a_iIncrementCount);

                //cancelación
                if (callaza_i_bStorno)
                {
                    // The flag can be set before the call or during it, for example from a
                    // Deleting handler. The result is then forced to false even when every table
                    // was already processed.
                    callaza_l_bRet = false;
                    CALLAZA_UpgradeLog.CALLAZA_m_WriteLog(callaza_i_swLog, callaza_i_clsAddOn, callaza_i_sGenStorno);
                    callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sGenStorno, 1, "", "", "");
                }
            }
            catch (System.Exception callaza_l_exc)
            {
                // Any exception from reading the files or rethrown by the private overload ends
                // here, so callers only ever see a false result, never an exception.
                callaza_l_bRet = false;

                //Registrar el error en el Log de Upgrade
                CALLAZA_UpgradeLog.CALLAZA_m_WriteLog(callaza_i_swLog, callaza_i_clsAddOn, callaza_l_exc.Message);

                //Visualizar el error
                callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(callaza_l_exc.Message, 1, "", "", "");
            }
            finally
            {
                // The DataSet is released on every path, including failures and cancellation.
                if (callaza_l_dsCodeList != null)
                {
                    callaza_l_dsCodeList.Dispose();
                    callaza_l_dsCodeList = null;
                }

                GC.Collect();
            }

            return callaza_l_bRet;
        }

        /// <summary>
        /// Must run after CALLAZA_m_DeleteCodeListFromSQL on the same hashtable, because the tables
        /// to fill come from its CL_VCLSAL entry. Only the schema is loaded here; the private
        /// overload reads the XML itself.
        /// </summary>
        public bool CALLAZA_m_InsertCodeListToSQL(Hashtable callaza_a_htTemp, int callaza_a_iMaxCounter, ref int callaza_a_iIncrementCount)
        {
            bool callaza_l_bRet = false;
            System.Data.DataSet callaza_l_dsCodeList = null;
            
            try
            {
                CALLAZA_UpgradeLog.CALLAZA_m_StartLog(callaza_i_swLog, callaza_i_clsAddOn, callaza_a_htTemp, "CODE LIST - IMPORT");

                string callaza_l_sXmlSchemaFile = callaza_a_htTemp["CL_XSD"].ToString();

                callaza_l_dsCodeList = new System.Data.DataSet();

                // Reading the schema first gives the columns the Int32, Decimal and DateTime types
                // that CALLAZA_m_GetValueFromColumn relies on to choose how each value is quoted.
                callaza_l_dsCodeList.ReadXmlSchema(callaza_l_sXmlSchemaFile);

                ArrayList callaza_l_alTablesToInsert = new ArrayList();

                // Replaces the empty list created above. A missing entry leaves null, and the
                // later Contains call then throws into the catch below.
                callaza_l_alTablesToInsert = (ArrayList)callaza_a_htTemp["CL_VCLSAL"];

                // Only tables named in the list are filled, and the MAIN entry decides whether
                // their stored versions are updated afterwards.
                callaza_l_bRet = CALLAZA_m_InsertCodeListToSQL(callaza_l_dsCodeList, callaza_a_htTemp, callaza_l_alTablesToInsert, callaza_a_iMaxCounter, ref callaza_a_iIncrementCount);

                //cancelación
                if (callaza_i_bStorno)
                {
                    // A cancelled run reports false and shows the cancellation text, even if some
                    // tables were already filled.
                    callaza_l_bRet = false;
                    CALLAZA_UpgradeLog.CALLAZA_m_WriteLog(callaza_i_swLog, callaza_i_clsAddOn, callaza_i_sGenStorno);
                    callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sGenStorno, 1, "", "", "");
                }
            }
            catch (System.Exception callaza_l_exc)
            {
                // Failures rethrown by the private overload are logged and shown here, and the
                // method returns false.
                callaza_l_bRet = false;

                //Registrar el error en el Log de Upgrade
                CALLAZA_UpgradeLog.CALLAZA_m_WriteLog(callaza_i_swLog, callaza_i_clsAddOn, callaza_l_exc.Message);

                //Visualizar el error
                callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(callaza_l_exc.Message, 1, "", "", "");
            }
            finally
            {
                if (callaza_l_dsCodeList != null)
                {
                    callaza_l_dsCodeList.Dispose();
                    callaza_l_dsCodeList = null;
                }

                GC.Collect();
            }

            return callaza_l_bRet;
        }

        #endregion

        #region Metodos privados

        /// <summary>
        /// Deletes the rows of each table in the list, one statement per table, and raises a
        /// Deleting event after each attempt. A failing table is logged and the loop goes on with
        /// the next one.
        /// </summary>
        private bool CALLAZA_m_DeleteCodeListFromSQL(System.Data.DataSet callaza_a_dsCodeList, ArrayList callaza_a_alTablesToDelete, string callaza_a_sUserFieldName, string callaza_a_sOnlyWithFlag, int callaza_a_iMaxCounter, ref int callaza_a_iIncrementCount)
        {
            bool callaza_l_bRet = false;

            //Contador máximo y contador incremental del proceso
            long callaza_l_lProcessCounter = callaza_a_iMaxCounter;
            // Seeded from the caller's count so that progress continues from earlier passes
            // instead of restarting at zero.
            long callaza_l_lIncrementCounter = callaza_a_iIncrementCount;

            string callaza_l_sTableName = "";
            string callaza_l_sProcessMessage = "";


            try
            {
                string callaza_l_sSqlCommand = "";

                //Obtener un Recordset
                TorneVoCOM.Recordset callaza_l_rsCodeList = (TorneVoCOM.Recordset)callaza_i_sboCompany.GetBusinessObject(TorneVoCOM.BoObjectTypes.BoRecordset);

                //Obtener la estructura del primer level
                foreach (System.Data.DataTable callaza_l_dtTemp in callaza_a_dsCodeList.Tables)
                {
                    // Tables not in the list, including version-matched ones and non-prefixed
                    // ones, are passed over without an event.
                    if (callaza_a_alTablesToDelete.Contains(callaza_l_dtTemp.TableName))
                    {
                        // Checked before each table, so a cancellation lets the current statement
                        // finish and stops before the next one.
                        if (callaza_i_bStorno)
                        {
                            callaza_l_bRet = false;

                            //Cancelación
                            break;
                        }

                        callaza_l_sTableName = callaza_l_dtTemp.TableName;

                        try
                        {
                            // The statement text depends on whether this table has the user field
                            // column; see CALLAZA_m_GetSqlDeleteCommand.
                            callaza_l_sSqlCommand = CALLAZA_m_GetSqlDeleteCommand(callaza_l_dtTemp, callaza_a_sUserFieldName, callaza_a_sOnlyWithFlag);
                            callaza_l_rsCodeList.DoQuery(callaza_l_sSqlCommand);
                            // The result line holds the table name, the separator and the OK text,
                            // and is carried in the event arguments.
                            callaza_l_sProcessMessage = CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(callaza_i_swLog, callaza_i_clsAddOn, callaza_i_iProcessMessageWidth, callaza_l_sTableName + callaza_i_sDistance + callaza_i_sGenOK, callaza_i_sDistance);
                        }
                        catch
                        {
                            // A failing statement does not stop the pass: it gets the failure text
                            // and an error log entry, and the loop moves on.
                            callaza_l_sProcessMessage = CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(callaza_i_swLog, callaza_i_clsAddOn, callaza_i_iProcessMessageWidth, callaza_l_sTableName + callaza_i_sDistance + callaza_i_sGenChyba, callaza_i_sDistance);
                            CALLAZA_UpgradeLog.CALLAZA_m_ErrorWriteLog(callaza_i_swLog, callaza_i_clsAddOn, "DeleteCodeListFromSQL");
                        }

                        // Counted after either outcome, so each selected table adds exactly one
                        // step.
                        callaza_a_iIncrementCount = callaza_a_iIncrementCount + 1;
                        callaza_l_lIncrementCounter = callaza_a_iIncrementCount;

                        // The event carries the fixed maximum, the running count, the table name
                        // and this table's result line.
                        CALLAZA_DeletingEventArgs callaza_l_DeletingEventArgs = new CALLAZA_DeletingEventArgs(callaza_l_lProcessCounter, callaza_l_lIncrementCounter, callaza_l_sTableName, callaza_l_sProcessMessage);

                        CALLAZA_m_OnDeleting(callaza_l_DeletingEventArgs);
                    }
                }

                // Reached after the loop ends or breaks; true only when the flag was never set.
                if (!callaza_i_bStorno) //si no se ha producido la cancelación
                {
                    callaza_l_bRet = true;
                }
            }
            catch (System.Exception callaza_l_exc)
            {
                // Sends the exception on to the public caller, whose catch logs and shows it.
                throw callaza_l_exc;
            }

            return callaza_l_bRet;
        }

        /// <summary>
        /// Reads the XML into the already schema-typed DataSet and inserts the rows of each listed
        /// table one statement at a time. Where the table has a U_&lt;prefix&gt;CALLAZA column, it
        /// first skips rows already stored.
        /// </summary>
        private bool CALLAZA_m_InsertCodeListToSQL(System.Data.DataSet callaza_a_dsCodeList, Hashtable callaza_a_htTemp, ArrayList callaza_a_alTablesToInsert, int callaza_a_iMaxCounter, ref int callaza_a_iIncrementCount)
        {
            bool callaza_l_bRet = false;

            //Contador máximo y contador incremental del proceso
            long callaza_l_lProcessCounter = callaza_a_iMaxCounter;
            long callaza_l_lIncrementCounter = callaza_a_iIncrementCount;

            string callaza_l_sTableName = "";
            string callaza_l_sProcessMessage = "";
            long callaza_l_lProcessMax = 0;
            long callaza_l_lProcessActual = 0;

            string callaza_l_sSqlInsertValues = "";
            string callaza_l_sSqlInsertComplete = "";
            string callaza_l_sSqlSelectCommand = "";

            DataSupply.CALLAZA_DataSupply callaza_l_clsDataSupply = null;
            Boolean callaza_l_bExistsCALLAZA=false;


            String callaza_l_sSqlInsertHeader = "";

            try
            {
                string callaza_l_sXmlFile = callaza_a_htTemp["CL_XML"].ToString();
                // The public caller has already loaded the schema into this DataSet, so the rows
                // get typed columns.
                callaza_a_dsCodeList.ReadXml(callaza_l_sXmlFile);

                //Obtener un Recordset
                TorneVoCOM.Recordset callaza_l_rsIRecordSet = (TorneVoCOM.Recordset)callaza_i_sboCompany.GetBusinessObject(TorneVoCOM.BoObjectTypes.BoRecordset);

                //Tabla con los datos de la lista de tablas por versión
                DataTable callaza_l_dtSubCodeListDataTable = callaza_a_dsCodeList.Tables["SubCodeList"];

                //Filas de la tabla con los datos de la lista de tablas por versión
                DataRow[] callaza_l_drSubCodeList = null;

                //Obtener la estructura del primer level
                foreach (System.Data.DataTable callaza_l_dtTemp in callaza_a_dsCodeList.Tables)
                {
                    // Only names saved by the delete pass are filled; other tables in the XML are
                    // ignored.
                    if (callaza_a_alTablesToInsert.Contains(callaza_l_dtTemp.TableName))
                    {
                        // Stops before starting the next table. It also ends the table loop after
                        // the row loop below breaks, because the flag stays set.
                        if (callaza_i_bStorno)
                        {
                            callaza_l_bRet = false;

                            //Cancelación
                            break;
                        }

                        //Obtener el formato para la insercion
                        callaza_l_sSqlInsertHeader = CALLAZA_m_GetSqlInsertHeader(callaza_l_dtTemp);

                        // Reset for each table, so the per-table count and maximum in the events
                        // start again at zero.
                        callaza_l_sTableName = callaza_l_dtTemp.TableName;
                        // The maximum counts every XML row of the table, including rows that may
                        // later be skipped as already existing.
                        callaza_l_lProcessMax = callaza_l_dtTemp.Rows.Count;
                        callaza_l_lProcessActual = 0;
                        try
                        {
                            // A table with the U_<prefix>CALLAZA column gets an existence check:
                            // the principal column values of database rows whose marker equals
                            // "DFD" are loaded once per table.
                            if (callaza_l_dtTemp.Columns.IndexOf("U_" + callaza_i_sPrefixNamespace + "CALLAZA") != -1)
                            {
                                callaza_l_bExistsCALLAZA = true;
                                // Builds SELECT <principal column> FROM "@<table>" WHERE the
                                // marker column equals "DFD".
                                callaza_l_sSqlSelectCommand = CALLAZA_m_GetSqlSelectCommand(callaza_l_dtTemp,
                                    "U_" + callaza_i_sPrefixNamespace + "CALLAZA", "DFD");

                                // Loaded once per table, then searched for every XML row by
                                // CALLAZA_m_ExistRecord.
                                callaza_l_clsDataSupply =
                                    callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetDataSupply(callaza_l_sSqlSelectCommand);
                                
                            }
                            else if (callaza_i_sPrefixNamespace2 != "" && callaza_l_dtTemp.Columns.IndexOf("U_" + callaza_i_sPrefixNamespace2 + "CALLAZA") != -1)
                            {
                                // The same check as above, but using the second prefix when the
                                // first prefix's marker column is absent.
                                callaza_l_bExistsCALLAZA = true;

                                callaza_l_sSqlSelectCommand = CALLAZA_m_GetSqlSelectCommand(callaza_l_dtTemp,
                                   "U_" + callaza_i_sPrefixNamespace2 + "CALLAZA", "DFD");

                                callaza_l_clsDataSupply =
                                    callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetDataSupply(callaza_l_sSqlSelectCommand);
                            }
                            else
                            {
                                // Without a marker column every XML row is inserted, and the
                                // previous table's data is not reused.
                                callaza_l_bExistsCALLAZA = false;
                                callaza_l_sSqlSelectCommand = "";
                                callaza_l_clsDataSupply = null;
                            }

                            // Rows are inserted in the order they appear in the XML.
                            foreach (System.Data.DataRow callaza_l_drTemp in callaza_l_dtTemp.Rows)
                            {
                                // This break leaves only the row loop; the rows inserted so far
                                // stay in the database, and the table gets the failure text below.
                                if (callaza_i_bStorno)
                                {
                                    callaza_l_bRet = false;

                                    //Cancelación
                                    break;
                                }

                                // An XML row is skipped only when the table has a marker column
                                // and its principal value matches a loaded database row.
                                if (!(callaza_l_bExistsCALLAZA) || (callaza_l_bExistsCALLAZA && !CALLAZA_m_ExistRecord(ref callaza_l_clsDataSupply, callaza_l_dtTemp, callaza_l_drTemp)))
                                {

                                    //Cabecera + Valores
                                    callaza_l_sSqlInsertValues = CALLAZA_m_GetSqlInsertValues(callaza_l_drTemp);

                                    // The header and the values walk the same column list in the
                                    // same order, so each value lines up with its column name.
                                    callaza_l_sSqlInsertComplete = callaza_l_sSqlInsertHeader + callaza_l_sSqlInsertValues;

                                    // A failing insert throws to the catch below, which abandons
                                    // the rest of this table's rows.
                                    callaza_l_rsIRecordSet.DoQuery(callaza_l_sSqlInsertComplete);

                                    // Both the per-table count and the overall count grow only for
                                    // rows actually inserted.
                                    callaza_l_lProcessActual++;
                                    callaza_a_iIncrementCount = callaza_a_iIncrementCount + 1;
                                    callaza_l_lIncrementCounter = callaza_a_iIncrementCount;

                                    // The result line passed here is the one last assigned, since
                                    // this table's own line is built only after its rows.
                                    CALLAZA_InsertingEventArgs callaza_l_InsertingEventArgs = new CALLAZA_InsertingEventArgs(callaza_l_lProcessCounter, callaza_l_lIncrementCounter, callaza_l_sTableName, callaza_l_sProcessMessage, callaza_l_lProcessMax, callaza_l_lProcessActual);

                                    CALLAZA_m_OnInserting(callaza_l_InsertingEventArgs);
                                }
                            }


                            // On normal completion the result line shows the inserted row count,
                            // for example "AB_COLORS : 12" followed by the separator and the OK
                            // text.
                            if (!callaza_i_bStorno)
                            {
                                callaza_l_sProcessMessage = CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(callaza_i_swLog, callaza_i_clsAddOn, callaza_i_iProcessMessageWidth, callaza_l_sTableName + " : " + callaza_l_lProcessActual.ToString() + callaza_i_sDistance + callaza_i_sGenOK, callaza_i_sDistance);

                                //Actualizar la versión
                                if (!(bool)callaza_a_htTemp["MAIN"])
                                {
                                    // For lists that are not MAIN, records the list's version for
                                    // this table so that the next delete pass can skip it while
                                    // the versions match.
                                    callaza_l_drSubCodeList = callaza_l_dtSubCodeListDataTable.Select("SboTable='" + callaza_l_dtTemp.TableName + "'");

                                    if (callaza_l_drSubCodeList != null && callaza_l_drSubCodeList.Length != 0)
                                    {
                                        // Runs only when SubCodeList has an entry for this table;
                                        // without one, no version is stored.
                                        callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_UpdateVCLS(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_l_dtTemp.TableName, callaza_l_drSubCodeList[0]["Version"].ToString());
                                    }
                                }
                            }
                            else callaza_l_sProcessMessage = CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(callaza_i_swLog, callaza_i_clsAddOn, callaza_i_iProcessMessageWidth, callaza_l_sTableName + " : " + callaza_l_lProcessActual.ToString() + callaza_i_sDistance + callaza_i_sGenChyba, callaza_i_sDistance);

                        }
                        catch
                        {
                            // Any failure while loading the check data or inserting ends this
                            // table with the failure text and leaves its version unchanged. The
                            // loop then continues with the next table.
                            callaza_l_sProcessMessage = CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(callaza_i_swLog, callaza_i_clsAddOn, callaza_i_iProcessMessageWidth, callaza_l_sTableName + " : " + callaza_l_lProcessActual.ToString() + callaza_i_sDistance + callaza_i_sGenChyba, callaza_i_sDistance);
                        }
                    }
                }

                // True only when no cancellation happened; tables that failed individually do not
                // change the result.
                if (!callaza_i_bStorno) //si no se ha producido la cancelación
                {
                    callaza_l_bRet = true;
                }
            }
            catch (System.Exception callaza_l_exc)
            {
                // Passes the exception to the public caller, which logs it, shows it and returns
                // false.
                throw callaza_l_exc;
            }
            finally
            {
                // Only the supply object still held at the end is disposed here.
                if (callaza_l_clsDataSupply != null)
                { callaza_l_clsDataSupply.Dispose(); }
            }

            return callaza_l_bRet;
        }

        /// <summary>
        /// Método que lanza el evento OnInserting
        /// </summary>
        private void CALLAZA_m_OnInserting(CALLAZA_InsertingEventArgs callaza_EventArgs)
        {
            // An event with no subscribers is null, so the check avoids calling through a null
            // delegate.
            if (callaza_Inserting != null)
            {
                callaza_Inserting(this, callaza_EventArgs);
            }
        }

        /// <summary>
        /// Método que lanza el evento OnDeleting
        /// </summary>
        private void CALLAZA_m_OnDeleting(CALLAZA_DeletingEventArgs callaza_EventArgs)
        {
            // The same null guard as for Inserting, since no handler may be attached.
            if (callaza_Deleting != null)
            {
                callaza_Deleting(this, callaza_EventArgs);
            }
        }

        //Convertir una fecha de la BD a String formato DATETIME de SQL. Ej: 2/10/2006 10:11:00 -> CONVERT(DATETIME,'2006-10-02 10:11:00',120)
        private string CALLAZA_m_ConvertToSqlDateTime(System.DateTime callaza_a_dtDateTime)
        {
            // Style 120 tells SQL Server to read the text as yyyy-mm-dd hh:mi:ss, with a 24-hour
            // clock.
            string callaza_l_sRet = callaza_a_dtDateTime.ToString("yyyy-MM-dd HH:mm:ss");
            callaza_l_sRet = "CONVERT(DATETIME,'" + callaza_l_sRet + "',120)";

            return callaza_l_sRet;
        }

        //Convertir una fecha de la BD a String formato DATETIME de SQL. Ej: 2/10/2006 10:11:00 -> CONVERT(DATETIME,'20061002',112)
        private string CALLAZA_m_ConvertToSqlDate(System.DateTime callaza_a_dtDateTime)
        {
            // Only the date part is kept, so a value like 2/10/2006 10:11:00 is stored at
            // midnight. Style 112 reads the unseparated yyyymmdd text.
            string callaza_l_sRet = callaza_a_dtDateTime.ToString("yyyyMMdd");
            callaza_l_sRet = "CONVERT(DATETIME,'" + callaza_l_sRet + "',112)";

            return callaza_l_sRet;
        }

        /// <summary>
        /// Obtener la sentencia SQL completa (HEADER) para generar la inserción
        /// </summary>
        private string CALLAZA_m_GetSqlInsertHeader(System.Data.DataTable callaza_a_dtCodeList)
        {
            // The result ends with the closing parenthesis so that CALLAZA_m_GetSqlInsertValues
            // can be appended directly.
            string callaza_l_sSqlInsertHeader = "";

            try
            {
                string callaza_l_sTableName = callaza_a_dtCodeList.TableName;

                // Removes a trailing "_suffix" from XML table names, for example "AB_COLORS_1" to
                // "AB_COLORS", before quoting the name as "@AB_COLORS".
                CALLAZA_m_GetValidTableName(ref callaza_l_sTableName);

                //Cabecera
                callaza_l_sSqlInsertHeader = "INSERT INTO \"@" + callaza_l_sTableName + "\" (";

                //Campos
                foreach (System.Data.DataColumn callaza_l_dcColumn in callaza_a_dtCodeList.Columns)
                {
                    // The last column closes the column list. With columns Code and Name the
                    // header reads INSERT INTO "@AB_COLORS" ( "Code", "Name").
                    if (callaza_a_dtCodeList.Columns.IndexOf(callaza_l_dcColumn.ColumnName) < callaza_a_dtCodeList.Columns.Count - 1)
                    {
                        callaza_l_sSqlInsertHeader += " \"" + callaza_l_dcColumn.ColumnName + "\",";
                    }
                    else
                    {
                        callaza_l_sSqlInsertHeader += " \"" + callaza_l_dcColumn.ColumnName + "\")";
                    }
                }
            }
            catch (System.Exception callaza_l_exc)
            {
                throw callaza_l_exc;
            }

            return callaza_l_sSqlInsertHeader;
        }

        /// <summary>
        /// Obtener la parte de valores (VALUES) de la sentencia SQL de inserción
        /// </summary>
        private string CALLAZA_m_GetSqlInsertValues(System.Data.DataRow callaza_a_drCodeList)
        {
            // Each column fragment carries its own trailing comma or closing parenthesis, giving
            // for example " VALUES ( N'A1', 5)".
            string callaza_l_sSqlInsertValues = " VALUES (";

            try
            {
                foreach (System.Data.DataColumn callaza_l_dcColumn in callaza_a_drCodeList.Table.Columns)
                {
                    // Columns are walked in the same order as in CALLAZA_m_GetSqlInsertHeader, so
                    // each value matches its column name.
                    callaza_l_sSqlInsertValues += CALLAZA_m_GetValueFromColumn(callaza_a_drCodeList, callaza_l_dcColumn);
                }
            }
            catch (System.Exception callaza_l_exc)
            {
                throw callaza_l_exc;
            }

            return callaza_l_sSqlInsertValues;
        }

        /// <summary>
        /// Turns one cell into its SQL text together with its separator: a comma, or the closing
        /// parenthesis for the last column.
        /// </summary>
        private string CALLAZA_m_GetValueFromColumn(System.Data.DataRow callaza_a_drCodeList, System.Data.DataColumn callaza_a_dcCodeList)
        {
            string callaza_l_sSqlValue = "";

            try
            {
                // Called before any value is converted to text, because the Decimal and DateTime
                // conversions below use the current culture.
                callaza_i_clsAddOn.CALLAZA_m_SetCultureInfoUS();
                // DBNull becomes the keyword null whatever the column type.
                if (callaza_a_drCodeList[callaza_a_dcCodeList.ColumnName] != DBNull.Value)
                {
                    // Types are decided by the schema; a column read without one would be a string
                    // and always be quoted.
                    if (callaza_a_dcCodeList.DataType == System.Type.GetType("System.String"))
                    {
                        callaza_l_sSqlValue = callaza_a_drCodeList[callaza_a_dcCodeList.ColumnName].ToString();

                        //Caracteres especiales: comillas simples
                        if (callaza_l_sSqlValue.IndexOf("'") != -1)
                        {
                            // Doubling single quotes keeps the text inside the literal: "it's"
                            // becomes "it''s".
                            callaza_l_sSqlValue = callaza_l_sSqlValue.Replace("'", "''");
                        }
                    }
                    else if (callaza_a_dcCodeList.DataType == System.Type.GetType("System.Int32") || callaza_a_dcCodeList.DataType == System.Type.GetType("System.Decimal"))
                    {
                        // Numbers are written unquoted, exactly as ToString gives them.
                        callaza_l_sSqlValue = callaza_a_drCodeList[callaza_a_dcCodeList.ColumnName].ToString();
                    }
                    else if (callaza_a_dcCodeList.DataType == System.Type.GetType("System.DateTime"))
                    {
                        System.DateTime callaza_l_dtValue = (System.DateTime)callaza_a_drCodeList[callaza_a_dcCodeList.ColumnName];
                        // Dates lose their time of day here; see CALLAZA_m_ConvertToSqlDate.
                        callaza_l_sSqlValue = CALLAZA_m_ConvertToSqlDate(callaza_l_dtValue);
                    }

                    // The column's position decides whether a comma or the closing parenthesis
                    // follows the value.
                    if (callaza_a_drCodeList.Table.Columns.IndexOf(callaza_a_dcCodeList.ColumnName) < callaza_a_drCodeList.Table.Columns.Count - 1)
                    {
                        if (callaza_a_dcCodeList.DataType == System.Type.GetType("System.String"))
                        {
                            // Strings use an N'...' literal, so non-ASCII text goes in as Unicode:
                            // " N'it''s',".
                            callaza_l_sSqlValue = " N'" + callaza_l_sSqlValue + "',";
                        }
                        else if (callaza_a_dcCodeList.DataType == System.Type.GetType("System.Int32") || callaza_a_dcCodeList.DataType == System.Type.GetType("System.Decimal"))
                        {
                            callaza_l_sSqlValue = " " + callaza_l_sSqlValue + ",";
                        }
                        else if (callaza_a_dcCodeList.DataType == System.Type.GetType("System.DateTime"))
                        {
                            callaza_l_sSqlValue = " " + callaza_l_sSqlValue + ",";
                        }
                    }
                    else
                    {
                        if (callaza_a_dcCodeList.DataType == System.Type.GetType("System.String"))
                        {
                            callaza_l_sSqlValue = " N'" + callaza_l_sSqlValue + "')";
                        }
                        else if (callaza_a_dcCodeList.DataType == System.Type.GetType("System.Int32") || callaza_a_dcCodeList.DataType == System.Type.GetType("System.Decimal"))
                        {
                            callaza_l_sSqlValue = " " + callaza_l_sSqlValue + ")";
                        }
                        else if (callaza_a_dcCodeList.DataType == System.Type.GetType("System.DateTime"))
                        {
                            callaza_l_sSqlValue = " " + callaza_l_sSqlValue + ")";
                        }
                    }
                }
                else
                {
                    // A null in the last column still closes the list, giving " null)".
                    if (callaza_a_drCodeList.Table.Columns.IndexOf(callaza_a_dcCodeList.ColumnName) < callaza_a_drCodeList.Table.Columns.Count - 1)
                    {
                        callaza_l_sSqlValue = " null,";
                    }
                    else
                    {
                        callaza_l_sSqlValue = " null)";
                    }
                }
            }
            catch (System.Exception callaza_l_exc)
            {
                throw callaza_l_exc;
            }

            return callaza_l_sSqlValue;
        }

        /// <summary>
        /// Obtener la sentencia SQL completa de borrado
        /// </summary>
        private string CALLAZA_m_GetSqlDeleteCommand(System.Data.DataTable callaza_a_dtCodeList)
        {
            // Deletes every row of the table, with no condition.
            string callaza_l_sSqlDeleteCommand = "";

            try
            {
                string callaza_l_sTableName = callaza_a_dtCodeList.TableName;

                // The same name trimming as for inserts, so both statements address the same
                // "@<table>".
                CALLAZA_m_GetValidTableName(ref callaza_l_sTableName);

                //Cabecera
                callaza_l_sSqlDeleteCommand = "DELETE FROM \"@" + callaza_l_sTableName + "\" ";
            }
            catch (System.Exception callaza_l_exc)
            {
                throw callaza_l_exc;
            }

            return callaza_l_sSqlDeleteCommand;
        }

        /// <summary>
        /// Obtener la sentencia SQL completa de borrado
        /// </summary>
        private string CALLAZA_m_GetSqlDeleteCommand(System.Data.DataTable callaza_a_dtCodeList, string callaza_a_sUserFieldName, string callaza_a_sOnlyWithFlag)
        {
            string callaza_l_sSqlDeleteCommand = "";

            try
            {
                string callaza_l_sTableName = callaza_a_dtCodeList.TableName;

                CALLAZA_m_GetValidTableName(ref callaza_l_sTableName);

                //Cabecera
                if (callaza_a_dtCodeList.Columns.IndexOf(callaza_a_sUserFieldName) != -1)
                {
                    // Only rows whose user field equals the flag are removed, for example DELETE
                    // FROM "@AB_COLORS" WHERE  "U_X" = N'Y'. A null flag is treated as an empty
                    // string, and single quotes are doubled.
                    callaza_l_sSqlDeleteCommand = "DELETE FROM \"@" + callaza_l_sTableName + "\" WHERE  \"" + callaza_a_sUserFieldName + "\" = N'" + (callaza_a_sOnlyWithFlag ?? "").Replace("'", "''") + "'";
                }
                else
                {
                    // A table without the user field column is emptied completely.
                    callaza_l_sSqlDeleteCommand = "DELETE FROM \"@" + callaza_l_sTableName + "\"";
                }
            }
            catch (System.Exception callaza_l_exc)
            {
                throw callaza_l_exc;
            }

            return callaza_l_sSqlDeleteCommand;
        }

        /// <summary>
        /// Obtener la sentencia SQL completa de selección
        /// </summary>
        private string CALLAZA_m_GetSqlSelectCommand(System.Data.DataTable callaza_a_dtCodeList, string callaza_a_sUserFieldName, string callaza_a_sOnlyWithFlag)
        {
            // Used only for the existence check, with the marker column as the user field.
            string callaza_l_sSqlSelectCommand = "";

            try
            {
                string callaza_l_sTableName = callaza_a_dtCodeList.TableName;

                // The principal column name is derived from the trimmed table name, so
                // "AB_COLORS_1" yields "U_ABCOLORS" when the prefix is "AB".
                CALLAZA_m_GetValidTableName(ref callaza_l_sTableName);

                //Obtener el nombre del campo principal
                string callaza_l_sFieldName = CALLAZA_m_GetValidColumnName(callaza_l_sTableName);

                //Cabecera
                callaza_l_sSqlSelectCommand = "SELECT \"" + callaza_l_sFieldName + "\" FROM \"@" + callaza_l_sTableName +
                                          "\" WHERE \"" + callaza_a_sUserFieldName + "\"='" + (callaza_a_sOnlyWithFlag ?? "").Replace("'", "''") + "'";
            }
            catch (System.Exception callaza_l_exc)
            {
                throw callaza_l_exc;
            }

            return callaza_l_sSqlSelectCommand;
        }

        //Obtener el máximo valor de barra de progreso
        private long CALLAZA_m_GetProgressMaxValue(System.Data.DataSet callaza_a_dsCodeList, ArrayList callaza_a_alTablesToProcessing, callaza_EnumSqlOperation callaza_a_SqlOperation)
        {
            // Counts the work units of one pass: rows for Insert and tables for Delete. For two
            // listed tables with 10 and 5 rows this gives 15 for Insert and 2 for Delete.
            long callaza_l_lRet = 0;

            foreach (System.Data.DataTable callaza_l_dtTemp in callaza_a_dsCodeList.Tables)
            {
                // Uses the same prefix filter as the delete pass's table selection.
                if ((callaza_l_dtTemp.TableName.IndexOf(callaza_i_sPrefixNamespace) == -1) && !(callaza_i_sPrefixNamespace2 != "" ? (callaza_l_dtTemp.TableName.IndexOf(callaza_i_sPrefixNamespace2) != -1) : false))
                    continue;

                if (callaza_a_alTablesToProcessing.Contains(callaza_l_dtTemp.TableName))
                {
                    if (callaza_a_SqlOperation == callaza_EnumSqlOperation.Insert)
                    {
                        // Counts every XML row, including rows that may later be skipped as
                        // already existing.
                        callaza_l_lRet = callaza_l_lRet + callaza_l_dtTemp.Rows.Count;
                    }
                    else if (callaza_a_SqlOperation == callaza_EnumSqlOperation.Delete)
                    {
                        // A delete is a single statement per table, so each table adds one.
                        callaza_l_lRet++;
                    }
                }
            }

            return callaza_l_lRet;
        }

        /// <summary>
        /// Comprueba si un CALLAZA_DataRow existe en una CALLAZA_DataTable
        /// </summary>
        private bool CALLAZA_m_ExistRecord(ref DataSupply.CALLAZA_DataSupply callaza_a_clsDataSupply, System.Data.DataTable callaza_a_dtCodeList, System.Data.DataRow callaza_a_drCodeList)
        {
            // Returns true as soon as one loaded row matches; an empty supply never matches.
            bool callaza_l_bRet = false;

            if (callaza_a_clsDataSupply.CALLAZA_p_Rows.Count > 0)
            {
                // Here the column name comes from the untrimmed DataTable name, not from the
                // trimmed name used to build the SELECT.
                string callaza_l_sColumnName = CALLAZA_m_GetValidColumnName(callaza_a_dtCodeList.TableName);

                //Recorrer los callaza_rows y comparar
                foreach (DataSupply.CALLAZA_Row callaza_l_clsRow in callaza_a_clsDataSupply.CALLAZA_p_Rows)
                {
                    //De momento solo vamos a comparar si el campo principal es igual
                    string callaza_l_sStoredValue = callaza_l_clsRow.CALLAZA_p_Columns[callaza_l_sColumnName].CALLAZA_p_Value;

                    // The XML value is read through the same column name, and ToString turns a
                    // DBNull into an empty string.
                    System.Data.DataColumn callaza_l_dcTemp = callaza_a_drCodeList.Table.Columns[callaza_l_sColumnName];
                    string callaza_l_sXmlValue = callaza_a_drCodeList[callaza_l_dcTemp.ColumnName].ToString();

                    // Plain string equality, so the comparison is case-sensitive, and values must
                    // match in their exact text form.
                    if (callaza_l_sStoredValue == callaza_l_sXmlValue)
                    {
                        callaza_l_bRet = true;
                        return callaza_l_bRet;
                    }
                }
            }

            return callaza_l_bRet;
        }

        /// <summary>
        /// Cuts the name at its last underscore when that underscore comes after the position of
        /// the prefix length. With prefix "AB", "AB_COLORS_1" becomes "AB_COLORS". A name with no
        /// underscore gives -1 and stays unchanged. Names containing neither prefix are also left
        /// as they are.
        /// </summary>
        private void CALLAZA_m_GetValidTableName(ref string callaza_a_sTableName)
        {
            try
            {
                int callaza_lPosUnderscore = callaza_a_sTableName.LastIndexOf("_");

                // The first prefix is tried first, so a name containing both prefixes is handled
                // with the first one's length.
                if (callaza_a_sTableName.IndexOf(callaza_i_sPrefixNamespace) != -1)
                {
                    if (callaza_lPosUnderscore > callaza_i_sPrefixNamespace.Length - 1)
                    {
                        callaza_a_sTableName = callaza_a_sTableName.Substring(0, callaza_lPosUnderscore);
                    }
                }
                else if (callaza_a_sTableName.IndexOf(callaza_i_sPrefixNamespace2) != -1)
                {
                    if (callaza_lPosUnderscore > callaza_i_sPrefixNamespace2.Length - 1)
                    {
                        callaza_a_sTableName = callaza_a_sTableName.Substring(0, callaza_lPosUnderscore);
                    }
                }
            }
            catch (System.Exception callaza_l_exc)
            {
                throw callaza_l_exc;
            }
        }

        //Obtener el campo principal de la tabla. CALLAZA_VBS
        private string CALLAZA_m_GetValidColumnName(string callaza_a_sTableName)
        {
            // Returns an empty string when the name contains neither prefix.
            string callaza_l_sRetColumnName = "";
            try
            {
                if (callaza_a_sTableName.IndexOf(callaza_i_sPrefixNamespace) != -1)
                {
                    // Skips the prefix and the one character after it, then puts "U_" and the
                    // prefix in front. With prefix "AB", "AB_COLORS" gives "U_AB" plus "COLORS",
                    // which is "U_ABCOLORS".
                    callaza_l_sRetColumnName = "U_" + callaza_i_sPrefixNamespace + callaza_a_sTableName.Substring(callaza_i_sPrefixNamespace.Length + 1);
                }
                else if (callaza_a_sTableName.IndexOf(callaza_i_sPrefixNamespace2) != -1)
                {
                    // The same rule as above, applied with the second prefix and its length.
                    callaza_l_sRetColumnName = "U_" + callaza_i_sPrefixNamespace2 + callaza_a_sTableName.Substring(callaza_i_sPrefixNamespace2.Length + 1);
                }
            }
            catch (System.Exception callaza_l_exc)
            {
                throw callaza_l_exc;
            }

            return callaza_l_sRetColumnName;
        }

        #endregion

    }
}

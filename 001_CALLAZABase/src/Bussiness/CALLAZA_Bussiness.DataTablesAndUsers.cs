/*
 * Moves data between the company database behind the TorneVoCOM company object and ADO.NET
 * DataTables, and also handles SAPbouiCOM matrices and user lookups. The query overloads run SQL
 * through a recordset and copy every field into string columns. Some of them can instead load the
 * recordset's XML export into a DataSet. All query overloads share the add-on's company object and
 * its transaction state: they start and commit or roll back a transaction only when none is
 * already open. The write method uses CALLAZA_m_GetDataSupply to find the next free key and
 * CALLAZA_m_DoplnNaPocetZnakov to pad it. Other helpers set matrix selection modes, look up users
 * and employees, read SQL text from an XML file, and test whether business objects can be created.
 * COM objects obtained here are released in finally blocks.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using TorneVoCOM;

using CALLAZA.Base.Record;
using CALLAZA.Base.DataSupply;

namespace CALLAZA.Base.Bussiness
{
    /// <summary>
    /// Základný objekt pre prácu s Business objektami v SAP B1.
    /// </summary>
    public partial class CALLAZA_Bussiness
    {
        /// <summary>
        /// Naplní data do tabuľky reprezentujúce v CALLAZA_MatrixCompanyMapping nastavenú spoločnosť.
        /// </summary>
        /// <param name="callaza_a_sCompanyUserTable">Meno používateľskej tabuľky objektu v B1</param>
        /// <param name="callaza_a_dtDataTable">Naplnená DataTable s dátami</param>
        /// <param name="callaza_a_clsMatrixCompanyMapping">Mapovanie pre Matrix naplnenie objektu (nastavené dáta sa použijú pre naplnenie callaza_a_dtDataTable)</param>
        /// <param name="callaza_a_Enum">Metóda legácie na vplyv na DI objekt</param>
        public void CALLAZA_m_FillDataTableToCompany(String callaza_a_sCompanyUserTable, DataTable callaza_a_dtDataTable, CALLAZA_MatrixCompanyMapping callaza_a_clsMatrixCompanyMapping, callaza_enum_MatrixOperation callaza_a_Enum)
        {
            // Writes each row of the table to the user table as one add, update or remove, picked
            // by the operation. Only columns named in the mapping's matrix column names are
            // written; others are skipped. The mapping is read from the
            // CALLAZA_p_MatrixCompanyMapping property, not from the mapping parameter.
            CALLAZA_Record oRecord = null;
            // Holds the result of the add, update or remove for the current row, and is checked
            // right after that operation.
            CALLAZA_RecordResult lReturn = null;
            try
            {
                // A single record object is created for the whole call and reused for every row.
                // Each row's field values are set on this same instance just before that row's
                // operation runs.
                oRecord = new CALLAZA_Record(CALLAZA_p_AddOn.CALLAZA_p_SboCompany, callaza_a_sCompanyUserTable);
                String callaza_l_sQueryTmp;
                // The table placeholder is replaced once, before the loop. The column placeholder
                // stays in the text and is filled in later with the key field name each time a key
                // is generated.
                String callaza_l_sUid = callaza_i_sSelectMaxColumnFromTable.Replace("callaza_parameter(Table)", callaza_a_sCompanyUserTable);
                // Rows are written in table order, one operation per row. An empty table writes
                // nothing and raises no error.
                foreach (DataRow callaza_l_Row in callaza_a_dtDataTable.Rows)
                {
                    foreach (DataColumn callaza_l_Col in callaza_l_Row.Table.Columns)
                    {
                        // Only columns whose name appears in the mapping's matrix column list are
                        // written. The position found there links the column to the company field
                        // name and to the additive value at the same index in the parallel lists.
                        if (CALLAZA_p_MatrixCompanyMapping.CALLAZA_p_MatrixColumnNames.Contains(callaza_l_Col.ColumnName))
                        {
                            int callaza_l_iColumnIndex = CALLAZA_p_MatrixCompanyMapping.CALLAZA_p_MatrixColumnNames.IndexOf(callaza_l_Col.ColumnName);
                            String callaza_l_sFieldName = CALLAZA_p_MatrixCompanyMapping.CALLAZA_p_CompanyFieldsNames[callaza_l_iColumnIndex].ToString();
                            // The primary-key column is handled apart from the others, because its
                            // value also becomes the record's Code and Name.
                            if (callaza_l_Col.ColumnName == CALLAZA_p_MatrixCompanyMapping.CALLAZA_p_PrimaryKey)
                            {
                                String callaza_l_sUidValue = "";
                                // On Add, the key is the current maximum plus one, found by query.
                                // On Update and Remove, the key is taken from the row's own cell.
                                // Example: with a maximum of 41 in the key field, the new key is
                                // 42.
                                if (callaza_a_Enum == callaza_enum_MatrixOperation.Add)
                                {
                                    callaza_l_sQueryTmp = callaza_l_sUid.Replace("callaza_parameter(Column)", callaza_l_sFieldName);
                                    DataSupply.CALLAZA_DataSupply callaza_l_clsDataSupply = CALLAZA_m_GetDataSupply(callaza_l_sQueryTmp);
                                    // Reads the first column of the first result row, parses it
                                    // with CALLAZA_m_ParseInt and adds one.
                                    int callaza_l_iMax = CALLAZA_m_ParseInt(callaza_l_clsDataSupply.CALLAZA_p_Rows[0].CALLAZA_p_Columns[0].CALLAZA_p_Value) + 1;
                                    callaza_l_sUidValue = callaza_l_iMax.ToString();
                                }
                                else
                                {
                                    callaza_l_sUidValue = callaza_l_Row[callaza_l_Col].ToString();
                                }
                                // The user field gets the unpadded key. Code and Name get the key
                                // padded with leading zeros to eight characters, so key 42 is
                                // stored as "00000042" in both.
                                oRecord.CALLAZA_m_SetUserFieldAndValue(callaza_l_sFieldName, callaza_l_sUidValue);
                                callaza_l_sUidValue = CALLAZA_m_DoplnNaPocetZnakov(callaza_l_sUidValue, 8);
                                oRecord.CALLAZA_p_Code = callaza_l_sUidValue;
                                oRecord.CALLAZA_p_Name = callaza_l_sUidValue;
                            }
                            else
                            {
                                // A non-empty additive value at the same mapping index replaces
                                // the row's cell. Example: additive value "Y" writes "Y" whatever
                                // the row holds. An empty additive value writes the cell's text.
                                String callaza_l_sValueTmp = CALLAZA_p_MatrixCompanyMapping.CALLAZA_p_AdditiveValues[callaza_l_iColumnIndex].ToString();
                                if (callaza_l_sValueTmp != "")
                                {
                                    oRecord.CALLAZA_m_SetUserFieldAndValue(callaza_l_sFieldName, callaza_l_sValueTmp);
                                }
                                else
                                {
                                    String callaza_l_sValue = callaza_l_Row[callaza_l_Col].ToString();
                                    oRecord.CALLAZA_m_SetUserFieldAndValue(callaza_l_sFieldName, callaza_l_sValue);
                                }
                            }
                        }
                    }
                    // Runs once per row, only after all mapped columns of that row have been set
                    // on the record.
                    switch (callaza_a_Enum)
                    {
                        case callaza_enum_MatrixOperation.Add: lReturn = oRecord.CALLAZA_m_Add(); break;
                        case callaza_enum_MatrixOperation.Update: lReturn = oRecord.CALLAZA_m_Update(); break;
                        case callaza_enum_MatrixOperation.Remove: lReturn = oRecord.CALLAZA_m_Remove(); break;
                    }
                    // On an error in transactional mode, throws "code: message", which stops the
                    // remaining rows. Otherwise it shows the same text in a message box and
                    // continues with the next row.
                    if (lReturn.CALLAZA_p_IsError)
                    {
                        if (CALLAZA_p_AddOn.CALLAZA_p_Transactional)
                        {
                            throw new Exception(lReturn.CALLAZA_p_ErrorCode + ": " + lReturn.CALLAZA_p_ErrorMsg);
                        }
                        CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(lReturn.CALLAZA_p_ErrorCode + ": " + lReturn.CALLAZA_p_ErrorMsg);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the loop, including the transactional error above, goes back
                // to the caller.
                throw ex;
            }
        }


        /// <summary>
        /// Vyčistí matrix riadky.
        /// </summary>
        /// <param name="callaza_a_sboForm">Parent objekt formuláru na Matrix.</param>
        /// <param name="callaza_a_sItemUID">Unikátne ID, resp. identifikátor Matrix-u na Parent požadovanom formulári.</param>
        public void CALLAZA_m_SetMatrixClear(SAPbouiCOM.Form callaza_a_sboForm, String callaza_a_sItemUID)
        {
            try
            {
                // Finds the form item by its UID and casts its Specific object to a Matrix. A UID
                // that is not a matrix fails at this cast, and the error is rethrown.
                SAPbouiCOM.Matrix callaza_l_sboMatrix = (SAPbouiCOM.Matrix)callaza_a_sboForm.Items.Item(callaza_a_sItemUID).Specific;

                // Removes the matrix rows shown on the form.
                callaza_l_sboMatrix.Clear();

                return;
            }
            catch (Exception callaza_cException)
            {
                throw callaza_cException;
            }
        }

        /// <summary>
        /// Vráti názov stĺpca pre Select, resp. priradzuje k SAP alias column ADMIN::CORE::USER TABLE
        /// </summary>
        /// <param name="callaza_a_sItemUID">ID columnu na Matrix.</param>
        /// <param name="callaza_a_sUserTableName">Meno používateľskej tabuľky objektu v B1</param>
        private String CALLAZA_m_ConvertMatrixColumnUDS_ToFieldName(String callaza_a_sItemUID, String callaza_a_sUserTableName)
        {
            // Both positions come from the last underscore. Example: item "mtx_Name" with table
            // "@ABC_LINES" gives "U_" + "@ABC" + "Name"; the '@' is then removed, giving
            // "U_ABCName". An item UID without an underscore gives -1, so the whole UID is
            // appended. A table name without an underscore makes Substring(0, -1) throw
            // ArgumentOutOfRangeException.
            int callaza_l_iItemUnderscorePos = callaza_a_sItemUID.LastIndexOf("_"), callaza_l_iTableUnderscorePos = callaza_a_sUserTableName.LastIndexOf("_");
            return ((("U_" + callaza_a_sUserTableName.Substring(0, callaza_l_iTableUnderscorePos)) + callaza_a_sItemUID.Substring(callaza_l_iItemUnderscorePos + 1))).Replace("@", "");
        }

        /// <summary>
        /// Nastaví Matrix Selection mode na Auto.
        /// </summary>
        /// <param name="callaza_a_sboForm">Parent objekt formuláru na Matrix.</param>
        /// <param name="callaza_a_MatrixUID">Unikátne ID, resp. identifikátor Matrix-u na Parent požadovanom formulári.</param>
        public void CALLAZA_m_MatrixSelectionModeAuto(SAPbouiCOM.Form callaza_a_sboForm, String callaza_a_MatrixUID)
        {
            SAPbouiCOM.Matrix callaza_l_sboMatrix = (SAPbouiCOM.Matrix)callaza_a_sboForm.Items.Item(callaza_a_MatrixUID).Specific;
            // Looks up the matrix by UID and sets ms_Auto, so selection follows SAPbouiCOM's
            // automatic behaviour.
            callaza_l_sboMatrix.SelectionMode = SAPbouiCOM.BoMatrixSelect.ms_Auto;
        }

        /// <summary>
        /// Nastaví Matrix Selection mode na None.
        /// </summary>
        /// <param name="callaza_a_sboForm">Parent objekt formuláru na Matrix.</param>
        /// <param name="callaza_a_MatrixUID">Unikátne ID, resp. identifikátor Matrix-u na Parent požadovanom formulári.</param>
        public void CALLAZA_m_MatrixSelectionModeNone(SAPbouiCOM.Form callaza_a_sboForm, String callaza_a_MatrixUID)
        {
            SAPbouiCOM.Matrix callaza_l_sboMatrix = (SAPbouiCOM.Matrix)callaza_a_sboForm.Items.Item(callaza_a_MatrixUID).Specific;
            // Same lookup as the other selection helpers; ms_None turns row selection off.
            callaza_l_sboMatrix.SelectionMode = SAPbouiCOM.BoMatrixSelect.ms_None;
        }

        /// <summary>
        /// Nastaví Matrix Selection mode na Single.
        /// </summary>
        /// <param name="callaza_a_sboForm">Parent objekt formuláru na Matrix.</param>
        /// <param name="callaza_a_MatrixUID">Unikátne ID, resp. identifikátor Matrix-u na Parent požadovanom formulári.</param>
        public void CALLAZA_m_MatrixSelectionModeSingle(SAPbouiCOM.Form callaza_a_sboForm, String callaza_a_MatrixUID)
        {
            SAPbouiCOM.Matrix callaza_l_sboMatrix = (SAPbouiCOM.Matrix)callaza_a_sboForm.Items.Item(callaza_a_MatrixUID).Specific;
            // Same lookup; ms_Single allows one selected row at a time.
            callaza_l_sboMatrix.SelectionMode = SAPbouiCOM.BoMatrixSelect.ms_Single;
        }

        /// <summary>
        /// Vráti DataTable na základe SQL-ového SELECT-u.
        /// </summary>
        /// <param name="callaza_a_sSQLCommand">SQL-ový Select</param>
        public DataTable CALLAZA_m_GetDataTable(String callaza_a_sSQLCommand)
        {
            DataTable callaza_output = null;

            try
            {
                // The add-on's CALLAZA_p_GetDataTableAsXML setting picks the XML or the
                // field-by-field overload. Both calls run in transaction mode.
                if (callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_p_GetDataTableAsXML)
                {
                    CALLAZA_m_GetDataTable(callaza_a_sSQLCommand, out callaza_output, true, true);
                }
                else
                {
                    CALLAZA_m_GetDataTable(callaza_a_sSQLCommand, out callaza_output, true);
                }
            }
            catch (Exception callaza_cException)
            {
                throw callaza_cException;
            }

            return callaza_output;
        }


        /// <summary>
        /// Lets the caller choose the XML path directly; the query always runs in transaction mode.
        /// </summary>
        public DataTable CALLAZA_m_GetDataTable(String callaza_a_sSQLCommand, Boolean a_bGetAsXML)
        {
            DataTable callaza_output = null;

            try
            {
                CALLAZA_m_GetDataTable(callaza_a_sSQLCommand, out callaza_output, true, a_bGetAsXML);
            }
            catch (Exception callaza_cException)
            {
                throw callaza_cException;
            }

            return callaza_output;
        }


        /// <summary>
        /// Vráti DataTable na základe SQL-ového SELECT-u.
        /// </summary>
        /// <param name="callaza_a_sSQLCommand">SQL-ový Select</param>
        /// <param name="callaza_a_dtOut">Výstupný DataTable</param>
        public void CALLAZA_m_GetDataTable(String callaza_a_sSQLCommand, out DataTable callaza_a_dtOut, Boolean callaza_a_bInTransaction)
        {
            // Set to true when a transaction was already open before this call. In that case this
            // method neither commits nor rolls back, and leaves the transaction to whoever opened
            // it.
            Boolean callaza_l_bTransStarted = false;

            // The output is assigned first, so it is a new empty table even when the query returns
            // no rows.
            callaza_a_dtOut = new DataTable();

            DataRow callaza_l_DataRow;
            TorneVoCOM.Recordset callaza_SboRecordSet = null;
            TorneVoCOM.Fields callaza_l_sboFields = null;

            try
            {
                // Called before any field value is turned into text by ToString below.
                CALLAZA_p_AddOn.CALLAZA_m_SetCultureInfoUS();

                // With transaction mode off, the query runs without touching transaction state at
                // all.
                if (callaza_a_bInTransaction)
                {
                    if (CALLAZA_p_AddOn.CALLAZA_p_SboCompany.InTransaction)
                    {
                        callaza_l_bTransStarted = true;
                    }
                    else
                    {
                        CALLAZA_p_AddOn.CALLAZA_p_SboCompany.StartTransaction();
                    }
                }

                // A fresh recordset is created for each call and released in finally.
                callaza_SboRecordSet = ((TorneVoCOM.Recordset)(CALLAZA_p_AddOn.CALLAZA_p_SboCompany.GetBusinessObject(BoObjectTypes.BoRecordset)));
                callaza_SboRecordSet.DoQuery(callaza_a_sSQLCommand);
                callaza_l_sboFields = callaza_SboRecordSet.Fields;

                // Columns are added by name only, so every column is a string column and all
                // values are stored as text.
                foreach (Field callaza_field in callaza_l_sboFields)
                    callaza_a_dtOut.Columns.Add(callaza_field.Name);

                // The count is read once and drives the loop. Zero rows leave a table that has
                // columns but no rows.
                int callaza_iRecordsCount = callaza_SboRecordSet.RecordCount;
                if (callaza_iRecordsCount > 0)
                {
                    // Moves the cursor to the first record so that copying starts there.
                    if (!callaza_SboRecordSet.BoF)
                    {
                        callaza_SboRecordSet.MoveFirst();
                    }

                    for (int i = 0; i < callaza_iRecordsCount; i++)
                    {
                        callaza_l_DataRow = callaza_a_dtOut.NewRow();

                        foreach (Field callaza_field in callaza_l_sboFields)
                        {
                            String skuska;
                            // Float values go through decimal before ToString. This avoids the
                            // exponent form double uses: 1E-05 as a double becomes "0.00001"
                            // through decimal.
                            if (callaza_field.Type == BoFieldTypes.db_Float)
                            {
                                skuska = (Convert.ToDecimal(callaza_field.Value)).ToString();
                            }
                            else
                            {
                                skuska = (callaza_field.Value).ToString();
                            }

                            callaza_l_DataRow[callaza_field.Name] = skuska;
                        }

                        callaza_a_dtOut.Rows.Add(callaza_l_DataRow);
                        // MoveNext runs only between records, so the cursor stops on the last
                        // record rather than past it.
                        if (i < callaza_iRecordsCount - 1)
                        {
                            callaza_SboRecordSet.MoveNext();
                        }
                    }
                }

                // Commits only a transaction this call started. Both operands are plain booleans,
                // so & gives the same result as &&.
                if (!callaza_l_bTransStarted & callaza_a_bInTransaction)
                {
                    CALLAZA_p_AddOn.CALLAZA_p_SboCompany.EndTransaction(BoWfTransOpt.wf_Commit);
                }

                return;
            }
            catch (Exception callaza_cException)
            {
                // Rolls back only a transaction this call started. An outer transaction is left
                // open for its owner to end.
                if (!callaza_l_bTransStarted && callaza_a_bInTransaction)
                {
                    CALLAZA_p_AddOn.CALLAZA_p_SboCompany.EndTransaction(BoWfTransOpt.wf_RollBack);
                }
                // Only the message text of the original exception is kept, with the prefix
                // "GetDataTable :: ".
                throw new Exception("GetDataTable :: " + callaza_cException.Message);
            }
            finally
            {
                if (callaza_l_sboFields != null)
                {
                    // Fields and Recordset are COM objects; they are released explicitly instead
                    // of waiting for garbage collection.
                    if (System.Runtime.InteropServices.Marshal.IsComObject(callaza_l_sboFields)) System.Runtime.InteropServices.Marshal.ReleaseComObject(callaza_l_sboFields);
                }

                if (callaza_SboRecordSet != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(callaza_SboRecordSet)) System.Runtime.InteropServices.Marshal.ReleaseComObject(callaza_SboRecordSet);
                }

                callaza_l_sboFields = null;
                callaza_SboRecordSet = null;
                callaza_l_DataRow = null;
            }
        }

        /// <summary>
        /// Vráti DataTable na základe SQL-ového SELECT-u.
        /// </summary>
        /// <param name="callaza_a_sSQLCommand">SQL-ový Select</param>
        /// <param name="callaza_a_dtOut">Výstupný DataTable</param>
        public void CALLAZA_m_GetDataTable(String callaza_a_sSQLCommand, out DataTable callaza_a_dtOut, Boolean callaza_a_bInTransaction, Boolean a_bGetAsXML)
        {
            // Same transaction rule as the three-argument overload: true means an outer
            // transaction exists and must not be ended here.
            Boolean callaza_l_bTransStarted = false;

            callaza_a_dtOut = new DataTable();

            TorneVoCOM.Recordset callaza_SboRecordSet = null;
            TorneVoCOM.Fields callaza_l_sboFields = null;

            try
            {
                CALLAZA_p_AddOn.CALLAZA_m_SetCultureInfoUS();

                if (callaza_a_bInTransaction)
                {
                    if (CALLAZA_p_AddOn.CALLAZA_p_SboCompany.InTransaction)
                    {
                        callaza_l_bTransStarted = true;
                    }
                    else
                    {
                        CALLAZA_p_AddOn.CALLAZA_p_SboCompany.StartTransaction();
                    }
                }

                callaza_SboRecordSet = ((TorneVoCOM.Recordset)(CALLAZA_p_AddOn.CALLAZA_p_SboCompany.GetBusinessObject(BoObjectTypes.BoRecordset)));

                callaza_SboRecordSet.DoQuery(callaza_a_sSQLCommand);

                // Becomes true only when the XML export throws. That failure sends the method to
                // the field-by-field copy.
                Boolean callaza_bGetXML = false;

                try
                {
                    if (a_bGetAsXML)
                    {
                        // A trial call whose result is discarded. It only checks that the XML
                        // export works for this recordset, and the export is called again below if
                        // it does.
                        callaza_SboRecordSet.GetAsXML();
                    }
                }
                catch
                {
                    callaza_bGetXML = true;
                }

                // The field path is used when XML was not asked for, or when the trial export
                // failed.
                if (callaza_bGetXML || !a_bGetAsXML)
                {
                    callaza_l_sboFields = callaza_SboRecordSet.Fields;

                    foreach (Field callaza_field in callaza_l_sboFields)
                        callaza_a_dtOut.Columns.Add(callaza_field.Name);

                    int callaza_iRecordsCount = callaza_SboRecordSet.RecordCount;
                    if (callaza_iRecordsCount > 0)
                    {
                        if (!callaza_SboRecordSet.BoF)
                        {
                            callaza_SboRecordSet.MoveFirst();
                        }

                        for (int i = 0; i < callaza_iRecordsCount; i++)
                        {
                            // Values are built the same way as in the three-argument overload:
                            // floats through decimal, everything else through ToString.
                            DataRow callaza_l_DataRow = callaza_a_dtOut.NewRow();

                            foreach (Field callaza_field in callaza_l_sboFields)
                            {
                                String skuska;
                                if (callaza_field.Type == BoFieldTypes.db_Float)
                                {
                                    skuska = (Convert.ToDecimal(callaza_field.Value)).ToString();
                                }
                                else
                                {
                                    skuska = (callaza_field.Value).ToString();
                                }

                                callaza_l_DataRow[callaza_field.Name] = skuska;
                            }

                            callaza_a_dtOut.Rows.Add(callaza_l_DataRow);
                            if (i < callaza_iRecordsCount - 1)
                            {
                                callaza_SboRecordSet.MoveNext();
                            }
                        }
                    }
                }
                else
                {
                    // With at least one record, the XML is loaded into a DataSet. With none, only
                    // the column headers are built from the fields, so the caller still gets the
                    // columns.
                    if (callaza_SboRecordSet.RecordCount > 0)
                    {
                        String callaza_sXMLValue = callaza_SboRecordSet.GetAsXML();

                        StringReader callaza_strReader = new StringReader(callaza_sXMLValue);

                        DataSet callaza_l_dsTable = null;
                        callaza_l_dsTable = new DataSet();
                        // XmlReadMode.Auto works out the table layout from the XML itself.
                        callaza_l_dsTable.ReadXml(callaza_strReader, XmlReadMode.Auto);

                        // The result is the DataSet table named "row". If the XML has no such
                        // table, the indexer returns null and the out value is null.
                        callaza_a_dtOut = callaza_l_dsTable.Tables["row"];
                    }
                    else
                    {
                        callaza_l_sboFields = callaza_SboRecordSet.Fields;

                        foreach (Field callaza_field in callaza_l_sboFields)
                            callaza_a_dtOut.Columns.Add(callaza_field.Name);
                    }
                }

                // Commits only when this call opened the transaction, as in the other overload.
                if (!callaza_l_bTransStarted & callaza_a_bInTransaction)
                {
                    CALLAZA_p_AddOn.CALLAZA_p_SboCompany.EndTransaction(BoWfTransOpt.wf_Commit);
                }

                return;
            }
            catch (Exception callaza_cException)
            {
                // Rolls back only a transaction begun here; an outer transaction stays open.
                if (!callaza_l_bTransStarted && callaza_a_bInTransaction)
                {
                    CALLAZA_p_AddOn.CALLAZA_p_SboCompany.EndTransaction(BoWfTransOpt.wf_RollBack);
                }

                throw new Exception("GetDataTable :: " + callaza_cException.Message);
            }
            finally
            {
                if (callaza_l_sboFields != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(callaza_l_sboFields)) System.Runtime.InteropServices.Marshal.ReleaseComObject(callaza_l_sboFields);
                }

                if (callaza_SboRecordSet != null)
                {
                    // Releases the recordset this call created. Fields are released too if the
                    // field path or the empty-XML path read them.
                    if (System.Runtime.InteropServices.Marshal.IsComObject(callaza_SboRecordSet)) System.Runtime.InteropServices.Marshal.ReleaseComObject(callaza_SboRecordSet);
                }

                callaza_l_sboFields = null;
                callaza_SboRecordSet = null;
            }
        }


        /// <summary>
        /// Vráti DataTable na základe Recordsetu.
        /// </summary>
        /// <param name="callaza_SboRecordSet">Recordset</param>
        public DataTable CALLAZA_m_GetDataTable(TorneVoCOM.Recordset callaza_SboRecordSet)
        {
            // Works on a recordset the caller already queried. It does not touch transactions and
            // does not release the recordset, which stays with the caller; only the Fields object
            // is released here.
            DataTable callaza_l_DataTable = new DataTable();
            TorneVoCOM.Fields callaza_l_sboFields = null;

            try
            {
                CALLAZA_p_AddOn.CALLAZA_m_SetCultureInfoUS();

                callaza_l_sboFields = callaza_SboRecordSet.Fields;

                foreach (Field callaza_field in callaza_l_sboFields)
                    callaza_l_DataTable.Columns.Add(callaza_field.Name);

                if (callaza_SboRecordSet.RecordCount > 0)
                {
                    // Moves to the first record every time, so the rows are copied from the start
                    // whatever the cursor position was on entry.
                    callaza_SboRecordSet.MoveFirst();

                    // RecordCount is read again on each pass. MoveNext runs after every row,
                    // including the last, so the cursor ends past the final record.
                    for (int i = 0; i < callaza_SboRecordSet.RecordCount; i++)
                    {
                        DataRow callaza_l_DataRow = callaza_l_DataTable.NewRow();

                        foreach (Field callaza_field in callaza_l_sboFields)
                        {
                            String skuska;

                            if (callaza_field.Type == BoFieldTypes.db_Float)
                            {
                                // The decimal step keeps float values out of exponent notation, as
                                // in the query overloads.
                                skuska = (Convert.ToDecimal(callaza_field.Value)).ToString();
                            }
                            else
                            {
                                skuska = (callaza_field.Value).ToString();
                            }

                            callaza_l_DataRow[callaza_field.Name] = skuska;
                        }

                        callaza_l_DataTable.Rows.Add(callaza_l_DataRow);
                        callaza_SboRecordSet.MoveNext();
                    }
                }
            }
            catch (Exception callaza_cException)
            {
                throw callaza_cException;
            }
            finally
            {
                if (callaza_l_sboFields != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(callaza_l_sboFields)) System.Runtime.InteropServices.Marshal.ReleaseComObject(callaza_l_sboFields);
                }

                callaza_l_sboFields = null;
            }

            return callaza_l_DataTable;
        }

        /// <summary>
        /// Vráti DataTable na základe Recordsetu.
        /// </summary>
        /// <param name="callaza_SboRecordSet">Recordset</param>
        public DataTable CALLAZA_m_GetDataTable(TorneVoCOM.Recordset callaza_SboRecordSet, Boolean a_bGetAsXML)
        {
            // Recordset-based version with the optional XML path. As in the overload above, the
            // caller keeps ownership of the recordset.
            DataTable callaza_l_DataTable = new DataTable();
            TorneVoCOM.Fields callaza_l_sboFields = null;

            try
            {
                CALLAZA_p_AddOn.CALLAZA_m_SetCultureInfoUS();

                Boolean callaza_bGetXML = false;
                try
                {
                    if (a_bGetAsXML)
                    {
                        // A trial export whose result is discarded. An exception here switches the
                        // method to copying field by field.
                        callaza_SboRecordSet.GetAsXML();
                    }
                }

                catch
                {
                    callaza_bGetXML = true;
                }

                // The field path runs when XML was not requested or the trial export failed.
                if (callaza_bGetXML || !a_bGetAsXML)
                {
                    callaza_l_sboFields = callaza_SboRecordSet.Fields;

                    foreach (Field callaza_field in callaza_l_sboFields)
                        callaza_l_DataTable.Columns.Add(callaza_field.Name);

                    if (callaza_SboRecordSet.RecordCount > 0)
                    {
                        callaza_SboRecordSet.MoveFirst();

                        for (int i = 0; i < callaza_SboRecordSet.RecordCount; i++)
                        {
                            DataRow callaza_l_DataRow = callaza_l_DataTable.NewRow();

                            foreach (Field callaza_field in callaza_l_sboFields)
                            {
                                String skuska;

                                if (callaza_field.Type == BoFieldTypes.db_Float)
                                {
                                    skuska = (Convert.ToDecimal(callaza_field.Value)).ToString();
                                }
                                else
                                {
                                    skuska = (callaza_field.Value).ToString();
                                }

                                callaza_l_DataRow[callaza_field.Name] = skuska;
                            }

                            callaza_l_DataTable.Rows.Add(callaza_l_DataRow);
                            callaza_SboRecordSet.MoveNext();
                        }
                    }
                }
                else
                {
                    if (callaza_SboRecordSet.RecordCount > 0)
                    {
                        // The XML is fetched a second time, now to be parsed.
                        String callaza_sXMLValue = callaza_SboRecordSet.GetAsXML();

                        StringReader callaza_strReader = new StringReader(callaza_sXMLValue);

                        DataSet callaza_l_dsTable = new DataSet();
                        callaza_l_dsTable.ReadXml(callaza_strReader, XmlReadMode.Auto);

                        // Returns the "row" table of the parsed XML. This is null if the XML
                        // defines no table by that name.
                        callaza_l_DataTable = callaza_l_dsTable.Tables["row"];
                    }
                    else
                    {
                        // With zero records, only the column names are built, so an empty result
                        // still has its columns.
                        callaza_l_sboFields = callaza_SboRecordSet.Fields;

                        foreach (Field callaza_field in callaza_l_sboFields)
                            callaza_l_DataTable.Columns.Add(callaza_field.Name);
                    }
                }
            }
            catch (Exception callaza_cException)
            {
                throw callaza_cException;
            }
            finally
            {
                if (callaza_l_sboFields != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(callaza_l_sboFields)) System.Runtime.InteropServices.Marshal.ReleaseComObject(callaza_l_sboFields);
                }

                callaza_l_sboFields = null;
            }

            return callaza_l_DataTable;
        }

        /// <summary>
        /// Vytvorí objekt DataSupply, ktorý obsahuje data zadané vo vstupnom SQL Selecte.
        /// </summary>
        public DataSupply.CALLAZA_DataSupply CALLAZA_m_GetDataSupply(String callaza_a_sSQLCommand)
        {
            DataSupply.CALLAZA_DataSupply callaza_output = null;

            try
            {
                CALLAZA_p_AddOn.CALLAZA_m_SetCultureInfoUS();
                // Builds the DataSupply from the add-on's company object and runs the given SQL.
                // CALLAZA_m_FillDataTableToCompany uses this to read the current maximum key.
                callaza_output = new DataSupply.CALLAZA_DataSupply(CALLAZA_p_SboCompany, callaza_a_sSQLCommand);
            }
            catch (Exception callaza_cException)
            {
                throw callaza_cException;
            }

            return callaza_output;
        }

        /// <summary>
        /// Vytvorí objekt DataSupply,  z objektu TorneVoCOM.Recordset (je potrebné vyvolať metódu DoQuery s consteton SELECT ... a predať referenciu).
        /// </summary>
        public DataSupply.CALLAZA_DataSupply CALLAZA_m_GetDataSupply(TorneVoCOM.Recordset callaza_a_sboRecordset)
        {
            DataSupply.CALLAZA_DataSupply callaza_output = null;

            try
            {
                CALLAZA_p_AddOn.CALLAZA_m_SetCultureInfoUS();
                // Builds the DataSupply from a recordset on which the caller has already run
                // DoQuery.
                callaza_output = new DataSupply.CALLAZA_DataSupply(callaza_a_sboRecordset);
            }
            catch (Exception callaza_cException)
            {
                throw callaza_cException;
            }

            return callaza_output;
        }

        /// <summary>
        /// Doplní na počet znakov dx_a_iPocetZnakov vstupný String na vnútornú hodnotu Integer callaza_a_iInputValue, napr.: (1, 3) -> 001.
        /// </summary>
        /// <param name="callaza_a_iInputValue"> Hodnota Int, ktorá má byť doplnená ...</param>
        /// <param name="callaza_a_iPocetZnakov"> ... na tento počet znakov</param>
        public String CALLAZA_m_DoplnNaPocetZnakov(int callaza_a_iInputValue, int callaza_a_iPocetZnakov)
        {
            // Converts the number to its decimal text, then uses the string overload's padding
            // rule.
            return CALLAZA_m_DoplnNaPocetZnakov(callaza_a_iInputValue.ToString(), callaza_a_iPocetZnakov);
        }

        /// <summary>
        /// Doplní na počet znakov dx_a_iPocetZnakov vstupný String na vnútornú hodnotu String callaza_a_sInputString, napr.: ('1', 3) -> 001.
        /// </summary>
        /// <param name="callaza_a_sInputString">Hodnota String, ktorá má byť doplnená ...</param>
        /// <param name="callaza_a_iPocetZnakov">... na tento počet znakov</param>
        /// <returns>the var callaza_output.</returns>
        public String CALLAZA_m_DoplnNaPocetZnakov(String callaza_a_sInputString, int callaza_a_iPocetZnakov)
        {
            String callaza_output = "";
            try
            {
                // The width is measured on the trimmed text, but the untrimmed input is what gets
                // padded. ("1", 3) gives "001". (" 1", 3) gives "00 1". Input longer than the
                // width, such as ("12345", 3), is returned unchanged. Null input throws on Trim,
                // and that exception is rethrown.
                int callaza_l_iLenInputStr = callaza_a_sInputString.Trim().Length;
                int callaza_l_iRestLen = callaza_a_iPocetZnakov - callaza_l_iLenInputStr;
                String callaza_l_sNullString = "";
                if (callaza_l_iRestLen > 0)
                {
                    for (int callaza_l_i = 1; callaza_l_i <= callaza_l_iRestLen; callaza_l_i++)
                    {
                        // One "0" is added per missing character. A width of zero or less never
                        // enters this loop.
                        callaza_l_sNullString = callaza_l_sNullString + "0";
                    }
                    callaza_output = callaza_l_sNullString + callaza_a_sInputString;
                }
                else
                {
                    callaza_output = callaza_a_sInputString;
                }
            }
            catch (Exception callaza_cException)
            {
                throw callaza_cException;
            }

            return callaza_output;
        }

        /// <summary>
        /// Získa SELECT z kmeňových nastavení add-on-u (séria číslo).
        /// </summary>
        /// <param name="callaza_a_sXmlFilePath">Cesta k XML súboru.</param>
        /// <param name="callaza_a_iIndex">Identifikátor v rámci XML.</param>
        /// <returns>SQL select</returns>
        public String CALLAZA_m_GetSelectFromXml(string callaza_a_sXmlFilePath, int callaza_a_iIndex)
        {
            String callaza_output = "";

            DataSet callaza_l_DataSetSelect = null;

            try
            {
                callaza_l_DataSetSelect = new DataSet();
                try
                {
                    // When CALLAZA_p_Sec is set, the file is decrypted before parsing. Otherwise
                    // it is read as plain XML.
                    if (CALLAZA_p_AddOn.CALLAZA_p_Sec)
                    {
                        // The encrypted file is opened read-only, and the decrypted text is then
                        // parsed as XML from memory.
                        FileStream callaza_l_FsXmlSql = new FileStream(callaza_a_sXmlFilePath, FileMode.Open, FileAccess.Read);
                        String callaza_l_sXML = CALLAZA_p_GlobalCrypting.CALLAZA_m_DecryptDataG("A", callaza_l_FsXmlSql);
                        callaza_l_FsXmlSql.Close();

                        StringReader callaza_l_Sr = new StringReader(callaza_l_sXML);

                        callaza_l_DataSetSelect.ReadXml(callaza_l_Sr, XmlReadMode.Auto);
                        callaza_l_Sr.Close();
                    }
                    else
                    {
                        // Without the CALLAZA_p_Sec setting, the file at this path is read
                        // directly as XML.
                        callaza_l_DataSetSelect.ReadXml(callaza_a_sXmlFilePath);
                    }
                }
                catch
                {
                    // A load failure only shows a message box, and the method goes on to the
                    // lookup. If no "select" table was loaded, Tables["select"] is null, the
                    // Select call throws, and that exception is rethrown.
                    CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox("Invalid " + callaza_a_sXmlFilePath + " {.xml} file !");
                }

                // Example: index 3 gives the filter "uid='3'", which matches rows of the "select"
                // table whose uid column equals 3.
                String callaza_l_sFilter = "uid='" + callaza_a_iIndex + "'";
                var callaza_l_DataRows = callaza_l_DataSetSelect.Tables["select"].Select(callaza_l_sFilter);
                if (callaza_l_DataRows.Length > 0)
                {
                    // Only the first match is used, so duplicate uid entries after it are ignored.
                    // Its "content" column is the SQL text returned.
                    callaza_output = callaza_l_DataRows[0]["content"].ToString();
                }
                else
                {
                    // When no row matches, a message box is shown and the method returns an empty
                    // string.
                    CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox("Invalid SELECT index [" + callaza_a_iIndex + "] !");
                }
            }
            catch (Exception callaza_cException)
            {
                throw callaza_cException;
            }
            finally
            {
                if (callaza_l_DataSetSelect != null)
                {
                    // Runs on both success and failure.
                    callaza_l_DataSetSelect.Dispose();
                }
            }

            return callaza_output;
        }

        /// <summary>
        /// Vráti Item value z linknutého tlačidla.
        /// </summary>
        /// <param name="callaza_a_sboForm"> Formulár</param>
        /// <param name="callaza_a_sLinkedButtonUID"> Unikátny identifikátor tlačidla na formulári</param>
        public String CALLAZA_m_GetItemValueOfLinkedButton(SAPbouiCOM.Form callaza_a_sboForm, String callaza_a_sLinkedButtonUID)
        {
            // The button's LinkTo property holds the UID of the item it points to. That item's
            // value is read through CALLAZA_m_GetItemValue and returned as text.
            String callaza_l_sItemID = callaza_a_sboForm.Items.Item(callaza_a_sLinkedButtonUID).LinkTo;

            return (CALLAZA_m_GetItemValue(callaza_a_sboForm, callaza_l_sItemID).ToString());
        }

        /// <summary>
        /// Vráti aktuálne prihláseného užívateľa v SAP B1.
        /// </summary>
        /// <returns>Aktuálne prihlásený užívateľ.</returns>
        public String CALLAZA_m_GetUserName()
        {
            // Reads the login name straight from the company object, without querying the Users
            // object.
            return CALLAZA_p_AddOn.CALLAZA_p_SboCompany.UserName;
        }

        /// <summary>
        /// Získa užívateľské meno užívateľa v SAP podľa jeho id
        /// </summary>
        public Boolean CALLAZA_m_GetUserName(Int32 callaza_a_iUserKey, out String callaza_a_sUserName)
        {
            // Stays false when GetByKey finds no user with that key; the name is then left as
            // String.Empty.
            Boolean callaza_l_bUserFound = false;

            callaza_a_sUserName = String.Empty;

            TorneVoCOM.Users callaza_l_sboUsers = null;

            try
            {
                callaza_l_sboUsers = (TorneVoCOM.Users)CALLAZA_p_SboCompany.GetBusinessObject(TorneVoCOM.BoObjectTypes.oUsers);
                if (callaza_l_sboUsers.GetByKey(callaza_a_iUserKey))
                {
                    callaza_a_sUserName = callaza_l_sboUsers.UserName;
                    callaza_l_bUserFound = true;
                }
            }
            catch (Exception callaza_cException)
            {
                // COM failures are rethrown with only the message text kept, prefixed with the
                // class and method name.
                throw new Exception("CALLAZA_Bussiness :: GetUserName :: " + callaza_cException.Message);
            }
            finally
            {
                if (callaza_l_sboUsers != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(callaza_l_sboUsers)) System.Runtime.InteropServices.Marshal.ReleaseComObject(callaza_l_sboUsers);
                    callaza_l_sboUsers = null;
                }
            }

            return callaza_l_bUserFound;
        }

        /// <summary>
        /// Získa užívateľské meno aktuálne prihláseného užívateľa v SAP.
        /// </summary>
        public String CALLAZA_m_GetCurrentUserName()
        {
            String callaza_output = String.Empty;

            TorneVoCOM.Users callaza_l_sboUsers = null;

            try
            {
                callaza_l_sboUsers = (TorneVoCOM.Users)CALLAZA_p_SboCompany.GetBusinessObject(TorneVoCOM.BoObjectTypes.oUsers);

                // Looks up the user record whose key is the company's UserSignature, then reads
                // its UserName.
                callaza_l_sboUsers.GetByKey(CALLAZA_p_SboCompany.UserSignature);
                callaza_output = callaza_l_sboUsers.UserName;
            }
            catch (Exception callaza_cException)
            {
                throw new Exception("CALLAZA_Bussiness :: GetCurrentUserName :: " + callaza_cException.Message);
            }
            finally
            {
                if (callaza_l_sboUsers != null)
                {
                    // The Users object is released on every path, including when an exception is
                    // rethrown.
                    if (System.Runtime.InteropServices.Marshal.IsComObject(callaza_l_sboUsers)) System.Runtime.InteropServices.Marshal.ReleaseComObject(callaza_l_sboUsers);
                    callaza_l_sboUsers = null;
                }
            }

            return callaza_output;
        }

        /// <summary>
        /// Získa email a telefónne číslo používateľa v SAP B1.
        /// </summary>
        public Hashtable CALLAZA_m_GetUserContact(int callaza_a_iUserSignature)
        {
            // Both keys are added first, so "eMail" and "MobilePhoneNumber" are always present in
            // the returned table. They are then overwritten with the values read from the user
            // record.
            Hashtable callaza_output = new Hashtable();

            callaza_output.Add("eMail", "");
            callaza_output.Add("MobilePhoneNumber", "");

            try
            {
                TorneVoCOM.Users callaza_l_sboUsers = (TorneVoCOM.Users)CALLAZA_p_SboCompany.GetBusinessObject(TorneVoCOM.BoObjectTypes.oUsers);

                callaza_l_sboUsers.GetByKey(callaza_a_iUserSignature);
                callaza_output["eMail"] = callaza_l_sboUsers.eMail;
                callaza_output["MobilePhoneNumber"] = callaza_l_sboUsers.MobilePhoneNumber;
            }
            catch (Exception callaza_cException)
            {
                // On failure nothing is returned; the exception is rethrown with the prefix
                // "CALLAZA_Bussiness :: GetUserContact :: ".
                throw new Exception("CALLAZA_Bussiness :: GetUserContact :: " + callaza_cException.Message);
            }

            return callaza_output;
        }

        /// <summary>
        /// Získa mzdové informácie používateľa v kmeňových dátach zamestnanca v SAP B1.
        /// </summary>
        public void CALLAZA_m_GetEmployeeInfo(int callaza_a_iUserSignature, ref Hashtable callaza_a_htInfo)
        {
            try
            {
                // The signature replaces every occurrence of the placeholder in the employee
                // query.
                String callaza_l_sQuery = callaza_i_sSelectEmployee.Replace("callaza_parameter", Convert.ToString(callaza_a_iUserSignature));
                // Uses the overload that follows the add-on's XML setting, so the query runs in
                // transaction mode.
                DataTable callaza_l_dtTable = CALLAZA_m_GetDataTable(callaza_l_sQuery);

                // No result row leaves the hashtable untouched.
                if (callaza_l_dtTable.Rows.Count > 0)
                {
                    foreach (DataColumn callaza_l_Column in callaza_l_dtTable.Columns)
                    {
                        // Only keys the caller already placed in the hashtable, in upper case, are
                        // filled, and only from the first row. Example: a column "firstName"
                        // updates key "FIRSTNAME" if that key exists. Columns with no matching key
                        // are ignored.
                        if (callaza_a_htInfo.ContainsKey(callaza_l_Column.ColumnName.ToUpper()))
                        {
                            callaza_a_htInfo[callaza_l_Column.ColumnName.ToUpper()] = callaza_l_dtTable.Rows[0][callaza_l_Column];
                        }
                    }
                }
            }
            catch (Exception callaza_cException)
            {
                throw callaza_cException;
            }
        }

        /// <summary>
        /// Skontroluje, či je možné získať objekt typu callaza_a_sDIObject.
        /// </summary>
        /// <returns>Returning callaza_output.</returns>
        public virtual Boolean CALLAZA_m_ObjectPermission(String callaza_a_sDIObject, Boolean callaza_a_bMsg)
        {
            // Stays false for any object name not listed below, and also when creating the listed
            // object throws. In both cases the caller gets false.
            Boolean callaza_output = false;
            String callaza_l_sErrMsg = "";

            TorneVoCOM.Documents callaza_boDocObject = null;
            TorneVoCOM.Payments callaza_boPaymntObject = null;
            TorneVoCOM.JournalEntries callaza_boDiaryObject = null;
            TorneVoCOM.Users callaza_boUsrTableObject = null;
            TorneVoCOM.ChartOfAccounts callaza_boChartOfAccount = null;

            try
            {
                switch (callaza_a_sDIObject)
                {
                    case "oIncomingPayments":
                        // The error key is set before the object is created, so the catch block
                        // can show the message for this object type.
                        callaza_l_sErrMsg = "CALLAZA_m_ObjectPermission_01";
                        callaza_boPaymntObject = (TorneVoCOM.Payments)CALLAZA_p_SboCompany.GetBusinessObject(TorneVoCOM.BoObjectTypes.oIncomingPayments);
                        callaza_output = true;
                        break;
                    case "oVendorPayments":
                        callaza_l_sErrMsg = "CALLAZA_m_ObjectPermission_02";
                        callaza_boPaymntObject = (TorneVoCOM.Payments)CALLAZA_p_SboCompany.GetBusinessObject(TorneVoCOM.BoObjectTypes.oVendorPayments);
                        callaza_output = true;
                        break;
                    case "oJournalEntries":
                        callaza_l_sErrMsg = "CALLAZA_m_ObjectPermission_03";
                        callaza_boDiaryObject = (TorneVoCOM.JournalEntries)CALLAZA_p_SboCompany.GetBusinessObject(TorneVoCOM.BoObjectTypes.oJournalEntries);
                        callaza_output = true;
                        break;
                    case "oDownPayments":
                        callaza_l_sErrMsg = "CALLAZA_m_ObjectPermission_04";
                        callaza_boDocObject = (TorneVoCOM.Documents)CALLAZA_p_SboCompany.GetBusinessObject(TorneVoCOM.BoObjectTypes.oDownPayments);
                        callaza_output = true;
                        break;
                    case "oInvoices":
                        callaza_l_sErrMsg = "CALLAZA_m_ObjectPermission_05";
                        callaza_boDocObject = (TorneVoCOM.Documents)CALLAZA_p_SboCompany.GetBusinessObject(TorneVoCOM.BoObjectTypes.oInvoices);
                        callaza_output = true;
                        break;
                    case "oCreditNotes":
                        callaza_l_sErrMsg = "CALLAZA_m_ObjectPermission_06";
                        callaza_boDocObject = (TorneVoCOM.Documents)CALLAZA_p_SboCompany.GetBusinessObject(TorneVoCOM.BoObjectTypes.oCreditNotes);
                        callaza_output = true;
                        break;
                    case "oDeliveryNotes":
                        callaza_l_sErrMsg = "CALLAZA_m_ObjectPermission_07";
                        callaza_boDocObject = (TorneVoCOM.Documents)CALLAZA_p_SboCompany.GetBusinessObject(TorneVoCOM.BoObjectTypes.oDeliveryNotes);
                        callaza_output = true;
                        break;
                    case "oReturns":
                        callaza_l_sErrMsg = "CALLAZA_m_ObjectPermission_08";
                        callaza_boDocObject = (TorneVoCOM.Documents)CALLAZA_p_SboCompany.GetBusinessObject(TorneVoCOM.BoObjectTypes.oReturns);
                        callaza_output = true;
                        break;
                    case "oUsers":
                        callaza_l_sErrMsg = "CALLAZA_m_ObjectPermission_09";
                        callaza_boUsrTableObject = (TorneVoCOM.Users)CALLAZA_p_SboCompany.GetBusinessObject(TorneVoCOM.BoObjectTypes.oUsers);
                        callaza_output = true;
                        break;
                    case "oChartOfAccounts":
                        callaza_l_sErrMsg = "CALLAZA_m_ObjectPermission_10";
                        callaza_boChartOfAccount = (TorneVoCOM.ChartOfAccounts)CALLAZA_p_SboCompany.GetBusinessObject(TorneVoCOM.BoObjectTypes.oChartOfAccounts);
                        callaza_output = true;
                        break;
                }
            }
            catch
            {
                // With messages enabled, the error text is looked up through CALLAZA_Lang from the
                // base form name and the error key. The exception itself is swallowed and the
                // method returns false.
                if (callaza_a_bMsg)
                {
                    CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, callaza_l_sErrMsg));
                }
            }
            finally
            {
                // At most one of these variables is set per call, so this else-if chain releases
                // whichever object was created.
                if (callaza_boDocObject != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(callaza_boDocObject)) System.Runtime.InteropServices.Marshal.ReleaseComObject(callaza_boDocObject);
                    callaza_boDocObject = null;
                }
                else if (callaza_boPaymntObject != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(callaza_boPaymntObject)) System.Runtime.InteropServices.Marshal.ReleaseComObject(callaza_boPaymntObject);
                    callaza_boPaymntObject = null;
                }
                else if (callaza_boDiaryObject != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(callaza_boDiaryObject)) System.Runtime.InteropServices.Marshal.ReleaseComObject(callaza_boDiaryObject);
                    callaza_boDiaryObject = null;
                }
                else if (callaza_boUsrTableObject != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(callaza_boUsrTableObject)) System.Runtime.InteropServices.Marshal.ReleaseComObject(callaza_boUsrTableObject);
                    callaza_boUsrTableObject = null;
                }
                else if (callaza_boChartOfAccount != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(callaza_boChartOfAccount)) System.Runtime.InteropServices.Marshal.ReleaseComObject(callaza_boChartOfAccount);
                    callaza_boChartOfAccount = null;
                }
            }

            return callaza_output;
        }
    }
}

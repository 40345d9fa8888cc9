/*
 * Reads definition DataSets from a Hashtable and applies them to a company database: user tables
 * and their fields; functions, stored procedures, indexes and views; and user-defined objects.
 * Each public CALLAZA_m_DBGener* method writes a log section header, runs its private create steps
 * in a fixed order, and turns any failure or a set Storno flag into a false result plus a message
 * box. The steps share a progress counter passed by reference and raise callaza_Inserting once per
 * handled item, carrying the running count and an aligned status line. Metadata objects come from
 * the Company's GetBusinessObject and are released with Marshal.ReleaseComObject. SQL objects are
 * dropped and recreated through EXEC strings run by the add-on's CALLAZA_p_Bussiness helper.
 */
namespace CALLAZA.Base.DBGenerSql
{
    using CALLAZA.Base.AddOn;
    using CALLAZA.Base.DataSupply;
    using CALLAZA.Base.UpgradeLog;
    using TorneVoCOM;
    using System;
    using System.Collections;
    using System.Data;
    using System.IO;
    using System.Runtime.InteropServices;

    /// <summary>
    /// One instance holds one company connection, one log writer and the status texts for a whole
    /// upgrade run. Set the message properties and CALLAZA_p_ProcessMessageWidth before calling the
    /// DBGener methods, because every status line is built from them and they start as empty
    /// strings or zero. The Storno flag is shared by all phases of the instance and is read again
    /// at every loop iteration.
    /// </summary>
    public class CALLAZA_DBGenerSQL
    {
        //---------------------------
        // class private variables
        //...........................
        //---------------------------
        // CALLAZA_DBGenerSQL_DOMDocument
        //. . . . . . . . . . . . . .
        private string callaza_i_sPrefixNamespace = "";
        /// <summary>
        /// Optional second prefix. While it is empty, the conditional in each name test yields
        /// false, so only the first prefix decides whether a name is handled.
        /// </summary>
        private string callaza_i_sPrefixNamespace2 = "";
        //---------------------------
        // Errors and Messages
        //. . . . . . . . . . . . . .
        private string callaza_i_sDistance = "\t..... ";
        /// <summary>
        /// Status text for items left as they are. These are items that already exist with nothing
        /// to change, or names that match neither prefix. It stays empty until CALLAZA_p_Exist is
        /// set.
        /// </summary>
        private string callaza_i_sExist = "";
        // CALLAZA_DBGenerSQL_CreateUserTables
        //. . . . . . . . . . . . . .
        private string callaza_i_sGenOK = "";
        // CALLAZA_DBGenerSQL_ModifyUserTables
        //. . . . . . . . . . . . . .
        private string callaza_i_sModOK = "";
        // CALLAZA_DBGenerSQL_ModifyUserTables
        //. . . . . . . . . . . . . .
        private string callaza_i_sNotModOK = "";
        //---------------------------
        // class private variables
        // received by constructor
        //...........................
        private CALLAZA_AddOn callaza_i_clsAddOn;
        /// <summary>
        /// Status text appended when an Add, Update or SQL create fails for an item. The catch
        /// blocks of the SQL object steps also use it for the item that was being processed when
        /// the exception occurred.
        /// </summary>
        private string callaza_i_sGenChyba = "";
        /// <summary>
        /// Written to the log and shown in a message box by each DBGener method whenever the Storno
        /// flag is true after its steps have run.
        /// </summary>
        private string callaza_i_sGenStorno = "";
        /// <summary>
        /// Company connection used for every GetBusinessObject call, for the UserTables collection
        /// and for the CALLAZA_DataSupply queries.
        /// </summary>
        private Company callaza_i_sboCompany;
        /// <summary>
        /// Read at the top of every loop iteration in the create steps; once it is true, the
        /// current loop breaks and its step returns false. Only the CALLAZA_p_Storno setter writes
        /// it, so it stays true for every later DBGener call on this instance, and each such call
        /// then stops at its first iteration.
        /// </summary>
        private bool callaza_i_bStorno;
        /// <summary>
        /// Width handed to every CALLAZA_m_AlignMessage call. It is zero until
        /// CALLAZA_p_ProcessMessageWidth is set.
        /// </summary>
        private int callaza_i_iProcessMessageWidth;
        /// <summary>
        /// Log writer passed to every CALLAZA_UpgradeLog call, so all phases write into the same
        /// stream.
        /// </summary>
        private StreamWriter callaza_i_swLog;

        //---------------------------
        // constructor
        //...........................
        public CALLAZA_DBGenerSQL(CALLAZA_AddOn callaza_a_clsAddOn, Company callaza_a_sboCompany, ref StreamWriter callaza_a_swLog)
        {
            this.callaza_i_clsAddOn = callaza_a_clsAddOn;
            this.callaza_i_sboCompany = callaza_a_sboCompany;
            // The ref parameter is only read. The writer reference held by the caller at this
            // moment is stored, so a later reassignment of the caller's variable is not seen by
            // this instance.
            this.callaza_i_swLog = callaza_a_swLog;
            // Both prefixes are read once here. Changing the add-on's prefix properties after
            // construction does not affect this instance.
            this.callaza_i_sPrefixNamespace = this.callaza_i_clsAddOn.CALLAZA_p_PrefixNamespace;
            this.callaza_i_sPrefixNamespace2 = this.callaza_i_clsAddOn.CALLAZA_p_PrefixNamespace2;
        }

        //---------------------------
        // event Inserting
        //...........................
        public event callaza_InsertingEventHandler callaza_Inserting;

        //---------------------------
        // property Storno {set;}
        //...........................
        public bool CALLAZA_p_Storno
        {
            // Write-only. It can be set while a run is in progress, for example from a
            // callaza_Inserting handler, because the loops read the field again at every
            // iteration.
            set
            {
                this.callaza_i_bStorno = value;
            }
        }

        //---------------------------
        // property ProcessMessageWidth {set;}
        //...........................
        public int CALLAZA_p_ProcessMessageWidth
        {
            // Write-only. The value reaches CALLAZA_m_AlignMessage with every status line built by
            // this class.
            set
            {
                this.callaza_i_iProcessMessageWidth = value;
            }
        }

        //---------------------------
        // property Exist {set;}
        //...........................
        public string CALLAZA_p_Exist
        {
            // Write-only. This text is used for unchanged items, for names outside both prefixes,
            // and, in the user-object step, after successful form updates.
            set
            {
                callaza_i_sExist = value;
            }
        }

        //---------------------------
        // property GenOK {set;}
        //...........................
        public string CALLAZA_p_GenOK
        {
            // Write-only. This text is appended after a successful Add of a table, field or user
            // object, and after each SQL object is created.
            set
            {
                this.callaza_i_sGenOK = value;
            }
        }

        //---------------------------
        // property ModOK {set;}
        //...........................
        public string CALLAZA_p_ModOK
        {
            // Write-only. This text is appended after a successful Update of an existing table or
            // field whose settings differed.
            set
            {
                this.callaza_i_sModOK = value;
            }
        }

        //---------------------------
        // property NotModOK {set;}
        //...........................
        public string CALLAZA_p_NotModOK
        {
            // Write-only. This text marks a field whose requested size is smaller than its stored
            // size. Nothing is saved for such a field.
            set
            {
                this.callaza_i_sNotModOK = value;
            }
        }

        //---------------------------
        // property GenChyba {set;}
        //...........................
        public string CALLAZA_p_GenChyba
        {
            // Write-only. This is the failure text appended to an item's name whenever its
            // metadata call or SQL create fails.
            set
            {
                this.callaza_i_sGenChyba = value;
            }
        }

        //---------------------------
        // property GenStorno {set;}
        //...........................
        public string CALLAZA_p_GenStorno
        {
            // Write-only. This is the message each DBGener method logs and shows when it ends with
            // the Storno flag set.
            set
            {
                this.callaza_i_sGenStorno = value;
            }
        }

        //---------------------------
        // method CALLAZA_m_DBGenerCompany
        //...........................
        public bool CALLAZA_m_DBGenerCompany(Hashtable callaza_a_htTemp, int callaza_a_iMaxCounter, ref int callaza_a_iIncrementCount)
        {
            // Starts true and is only ever lowered. A false result means at least one Add or
            // Update failed, the Storno flag stopped the run, or an exception was caught below.
            bool bRelease = true;

            try
            {
                // The COMPANY_DS entry must be a DataSet with a 'Table' table and a 'Table_Column'
                // relation for the field step. A value of another type throws here. A missing
                // entry gives null, and the table step then throws. Either exception ends in the
                // catch below.
                DataSet dsClassDataset = (DataSet)callaza_a_htTemp["COMPANY_DS"];

                // Writes the section header for this phase before any work is done, passing the
                // whole Hashtable to the log helper.
                CALLAZA_UpgradeLog.CALLAZA_m_StartLog(this.callaza_i_swLog, callaza_i_clsAddOn, callaza_a_htTemp, "DATABASE");
                // Forces a collection and then waits for pending finalizers, so finalizers of
                // wrappers dropped earlier run before new metadata objects are requested.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();

                // Fields are only attempted when the table step returned true, because a field
                // needs its table to exist. A failed table Add or Update, or a Storno stop,
                // therefore leaves all fields untouched for this run.
                if (this.CALLAZA_m_CreateUserTables(dsClassDataset, callaza_a_iMaxCounter, ref callaza_a_iIncrementCount))
                {
                    if (!this.CALLAZA_m_CreateUserFields(dsClassDataset, callaza_a_iMaxCounter, ref callaza_a_iIncrementCount))
                    {
                        bRelease = false;
                    }
                }
                else
                {
                    bRelease = false;
                }
                // Checked after the steps rather than inside them, so the Storno text is logged
                // and shown once for the phase, whichever step stopped.
                if (this.callaza_i_bStorno)
                {
                    bRelease = false;
                    CALLAZA_UpgradeLog.CALLAZA_m_WriteLog(this.callaza_i_swLog, callaza_i_clsAddOn, this.callaza_i_sGenStorno);
                    callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sGenStorno);
                }
            }

            catch (Exception ex)
            {
                // Exceptions from the private steps arrive already prefixed with the step name,
                // such as 'CreateUserTables :: ...'. They are logged and shown here but not
                // rethrown, so the caller only sees false.
                bRelease = false;
                CALLAZA_UpgradeLog.CALLAZA_m_WriteLog(this.callaza_i_swLog, callaza_i_clsAddOn, ex.Message);
                callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(ex.Message);
            }

            return bRelease;
        }

        //---------------------------
        // method CALLAZA_m_DBGenerStoredProcedures
        //...........................
        public bool CALLAZA_m_DBGenerStoredProcedures(Hashtable callaza_a_htTemp, int callaza_a_iMaxCounter, ref int callaza_a_iIncrementCount, out string callaza_a_sErrorMessage)
        {
            // Each step overwrites this through its out parameter. The returned text therefore
            // belongs to the last step that ran, and a later step that succeeds sets it back to
            // empty.
            string sErrorMessage = "";
            bool bRelease = true;

            try
            {
                // SP_DS may hold any subset of the 'function', 'procedure', 'index' and 'view'
                // tables. A missing table skips its step without lowering the result.
                DataSet dsClassDataset = (DataSet)callaza_a_htTemp["SP_DS"];

                // Writes the section header before the SQL objects are processed; the GC calls
                // below do the same as in the company phase.
                CALLAZA_UpgradeLog.CALLAZA_m_StartLog(this.callaza_i_swLog, callaza_i_clsAddOn, callaza_a_htTemp, "STORED PROCEDURES");
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();

                // Steps run in this fixed order: functions, procedures, indexes, views. Each step
                // catches its own SQL errors, shows them, and returns false, so a failure in one
                // step does not stop the later steps.
                if (dsClassDataset.Tables.Contains("function"))
                {
                    if (!this.CALLAZA_m_CreateFunctions(dsClassDataset, callaza_a_iMaxCounter, ref callaza_a_iIncrementCount, out sErrorMessage))
                    {
                        bRelease = false;
                    }
                }

                if (dsClassDataset.Tables.Contains("procedure"))
                {
                    if (!this.CALLAZA_m_CreateStoredProcedures(dsClassDataset, callaza_a_iMaxCounter, ref callaza_a_iIncrementCount, out sErrorMessage))
                    {
                        bRelease = false;
                    }
                }

                if (dsClassDataset.Tables.Contains("index"))
                {
                    if (!this.CALLAZA_m_CreateIndexes(dsClassDataset, callaza_a_iMaxCounter, ref callaza_a_iIncrementCount, out sErrorMessage))
                    {
                        bRelease = false;
                    }
                }

                if (dsClassDataset.Tables.Contains("view"))
                {
                    if (!this.CALLAZA_m_CreateViews(dsClassDataset, callaza_a_iMaxCounter, ref callaza_a_iIncrementCount, out sErrorMessage))
                    {
                        bRelease = false;
                    }
                }

                // If the Storno flag was set during any of the four steps, the result is false
                // even when every step that ran succeeded.
                if (this.callaza_i_bStorno)
                {
                    bRelease = false;
                    CALLAZA_UpgradeLog.CALLAZA_m_WriteLog(this.callaza_i_swLog, callaza_i_clsAddOn, this.callaza_i_sGenStorno);
                    callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sGenStorno);
                }

            }

            catch (Exception ex)
            {
                // Reached for errors outside the steps' own catch blocks, such as a missing or
                // wrongly typed SP_DS entry. sErrorMessage then keeps whatever the last finished
                // step left in it.
                bRelease = false;
                CALLAZA_UpgradeLog.CALLAZA_m_WriteLog(this.callaza_i_swLog, callaza_i_clsAddOn, ex.Message);
                callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(ex.Message);
            }

            // The out parameter is assigned on every path, including after the catch, so callers
            // can always read it.
            callaza_a_sErrorMessage = sErrorMessage;
            return bRelease;
        }

        //---------------------------
        // method CALLAZA_m_DBGenerObjects
        //...........................
        public bool CALLAZA_m_DBGenerObjects(Hashtable callaza_a_htTemp, int callaza_a_iMaxCounter, ref int callaza_a_iIncrementCount)
        {
            bool bRelease = true;

            try
            {
                // OB_DS must contain an 'Object' table and the four Object_* relations used by
                // CALLAZA_m_CreateUserObjects.
                DataSet dsClassDataset = (DataSet)callaza_a_htTemp["OB_DS"];

                CALLAZA_UpgradeLog.CALLAZA_m_StartLog(this.callaza_i_swLog, callaza_i_clsAddOn, callaza_a_htTemp, "USER-DEFINED OBJECTS");
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();

                // The user-object step throws on unexpected errors; those errors reach the catch
                // below, and only Add or Update failures and Storno return false normally.
                if (!this.CALLAZA_m_CreateUserObjects(dsClassDataset, callaza_a_iMaxCounter, ref callaza_a_iIncrementCount))
                {
                    bRelease = false;
                }

                if (this.callaza_i_bStorno)
                {
                    bRelease = false;
                    CALLAZA_UpgradeLog.CALLAZA_m_WriteLog(this.callaza_i_swLog, callaza_i_clsAddOn, this.callaza_i_sGenStorno);
                    callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sGenStorno);
                }

            }

            catch (Exception ex)
            {
                bRelease = false;
                CALLAZA_UpgradeLog.CALLAZA_m_WriteLog(this.callaza_i_swLog, callaza_i_clsAddOn, ex.Message);
                callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(ex.Message);
            }

            return bRelease;
        }

        //---------------------------
        // method CALLAZA_m_CreateUserTables
        //...........................
        private bool CALLAZA_m_CreateUserTables(DataSet callaza_a_dsClassDataset, int callaza_a_iMaxCounter, ref int callaza_a_iIncrementCount)
        {
            // Adds or updates one user table for each row of the 'Table' table. It returns false
            // if any Add or Update failed or if Storno stopped the loop. Exceptions are logged and
            // rethrown with the step name.
            bool bRelease = true;
            string lsTableName = string.Empty;
            string lsDescription = string.Empty;
            // The language column is chosen from add-on settings. With CALLAZA_p_MessagesLng 'EN',
            // the description comes from 'DescriptionEN' when that column exists, and otherwise
            // from 'Description'.
            string sMessageCol = "Description" + this.callaza_i_clsAddOn.CALLAZA_p_MessagesLng;
            // A row whose CLCreate column (that name plus CALLAZA_p_CLCReq) holds 'no' in any
            // letter case is skipped completely. There is no metadata call, no counter step and no
            // event for it.
            string sCLCCol = "CLCreate" + this.callaza_i_clsAddOn.CALLAZA_p_CLCReq;
            bool bCreateUserTable = true;
            string ls_bott_NoObject = "bott_NoObject";
            string lsBoUTBTableType = string.Empty;
            UserTablesMD oUserTablesMD = null;
            // Widened copies of the counters for CALLAZA_InsertingEventArgs. The incremented count
            // is still written back through the ref parameter.
            long lProgressBarmaxCounter = callaza_a_iMaxCounter;
            long lProgressBarincrementCount = callaza_a_iIncrementCount;

            try
            {
                // This first object is replaced before every use: each prefixed row releases the
                // held object and fetches a new one, so GetByKey always runs on a fresh object.
                oUserTablesMD = (UserTablesMD)this.callaza_i_sboCompany.GetBusinessObject(BoObjectTypes.oUserTables);
                foreach (DataRow dr in callaza_a_dsClassDataset.Tables["Table"].Rows)
                {
                    // Tested before anything else in the row, so a Storno set by the previous
                    // row's event handler stops the loop before the next table is touched.
                    if (this.callaza_i_bStorno)
                    {
                        bRelease = false;
                        break;
                    }

                    bCreateUserTable = true;
                    if (dr.Table.Columns.Contains(sCLCCol))
                    {
                        // Only the exact text 'NO' after upper-casing disables creation. Values
                        // such as 'N', 'false' or an empty cell still create the table.
                        if (dr[sCLCCol].ToString().ToUpper() == "NO")
                        {
                            bCreateUserTable = false;
                        }
                    }
                    if (bCreateUserTable)
                    {
                        // 'Name' and 'Description' are required columns. A missing one throws and
                        // aborts the whole step through the catch.
                        lsTableName = dr["Name"].ToString();
                        if (dr.Table.Columns.Contains(sMessageCol))
                        {
                            lsDescription = dr[sMessageCol].ToString();
                        }
                        else
                        {
                            lsDescription = dr["Description"].ToString();
                        }
                        // Rows without a BoUTBTableType column default to bott_NoObject. An
                        // unrecognized value in that column leaves TableType as the fresh object
                        // has it.
                        lsBoUTBTableType = ls_bott_NoObject;
                        if (dr.Table.Columns.Contains("BoUTBTableType")) { lsBoUTBTableType = dr["BoUTBTableType"].ToString(); };

                        string lsAux1 = lsTableName;
                        string lsMessage = string.Empty;
                        // Only names containing one of the prefixes are created or updated. Any
                        // other name is reported with the Exist text and is never read or changed
                        // in the database.
                        if (lsTableName.IndexOf(callaza_i_sPrefixNamespace) != -1 || (callaza_i_sPrefixNamespace2 != "" ? lsTableName.IndexOf(callaza_i_sPrefixNamespace2) != -1 : false))
                        {

                            if (oUserTablesMD != null)
                            {
                                // The previous row's object is released before a new one is
                                // fetched, so at most one UserTablesMD wrapper is held at a time.
                                if (Marshal.IsComObject(oUserTablesMD)) Marshal.ReleaseComObject(oUserTablesMD);
                                oUserTablesMD = null;
                            }
                            oUserTablesMD = (UserTablesMD)this.callaza_i_sboCompany.GetBusinessObject(BoObjectTypes.oUserTables);
                            // If GetByKey returns false, the table is absent and is added with its
                            // name, description and type. For a table that is found, only the
                            // description is compared; its type is not changed here.
                            if (!oUserTablesMD.GetByKey(lsTableName))
                            {
                                oUserTablesMD.TableName = lsTableName;
                                oUserTablesMD.TableDescription = lsDescription;
                                this.CALLAZA_m_SetBoUTBTableType(oUserTablesMD, lsBoUTBTableType);
                                // Add returns 0 on success. Any other code marks the run failed,
                                // builds the GenChyba line, and calls CALLAZA_m_ErrorWriteLog with
                                // the step name.
                                if (oUserTablesMD.Add() == 0)
                                {
                                    lsMessage = CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(this.callaza_i_swLog, callaza_i_clsAddOn, this.callaza_i_iProcessMessageWidth, lsTableName + this.callaza_i_sDistance + this.callaza_i_sGenOK, this.callaza_i_sDistance);
                                }
                                else
                                {
                                    bRelease = false;
                                    lsMessage = CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(this.callaza_i_swLog, callaza_i_clsAddOn, this.callaza_i_iProcessMessageWidth, lsTableName + this.callaza_i_sDistance + this.callaza_i_sGenChyba, this.callaza_i_sDistance);
                                    CALLAZA_UpgradeLog.CALLAZA_m_ErrorWriteLog(this.callaza_i_swLog, callaza_i_clsAddOn, "CreateUserTables");
                                }
                            }
                            else
                            {
                                // The comparison is exact, so a difference only in letter case or
                                // trailing spaces also triggers an Update.
                                if (lsDescription != oUserTablesMD.TableDescription)
                                {
                                    oUserTablesMD.TableDescription = lsDescription;
                                    // As with Add, a non-zero Update result lowers bRelease. The
                                    // loop still goes on with the next table.
                                    if (oUserTablesMD.Update() == 0)
                                    {
                                        lsMessage = CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(this.callaza_i_swLog, callaza_i_clsAddOn, this.callaza_i_iProcessMessageWidth, lsTableName + this.callaza_i_sDistance + this.callaza_i_sModOK, this.callaza_i_sDistance);
                                    }
                                    else
                                    {
                                        bRelease = false;
                                        lsMessage = CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(this.callaza_i_swLog, callaza_i_clsAddOn, this.callaza_i_iProcessMessageWidth, lsTableName + this.callaza_i_sDistance + this.callaza_i_sGenChyba, this.callaza_i_sDistance);
                                        CALLAZA_UpgradeLog.CALLAZA_m_ErrorWriteLog(this.callaza_i_swLog, callaza_i_clsAddOn, "ModifyUserTables");
                                    }
                                }
                                else
                                {
                                    // Existing table whose description already matches. Nothing is
                                    // sent to the database for it.
                                    lsMessage = CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(this.callaza_i_swLog, callaza_i_clsAddOn, this.callaza_i_iProcessMessageWidth, lsTableName + this.callaza_i_sDistance + this.callaza_i_sExist, this.callaza_i_sDistance);
                                }
                            }
                        }
                        else
                        {
                            lsMessage = CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(this.callaza_i_swLog, callaza_i_clsAddOn, this.callaza_i_iProcessMessageWidth, lsTableName + this.callaza_i_sDistance + this.callaza_i_sExist, this.callaza_i_sDistance);
                        }

                        // The counter advances once for every row that is not skipped, prefixed or
                        // not. For example, 4 rows with one CLCreate 'NO' and an incoming count of
                        // 10 end at 13.
                        callaza_a_iIncrementCount = callaza_a_iIncrementCount + 1;
                        lProgressBarincrementCount = callaza_a_iIncrementCount;
                        // The event carries the overall maximum, the new count, the table name and
                        // the aligned status line, so one handler can drive a progress bar across
                        // all phases.
                        CALLAZA_InsertingEventArgs myArgs = new CALLAZA_InsertingEventArgs(lProgressBarmaxCounter, lProgressBarincrementCount, lsAux1, lsMessage);
                        this.CALLAZA_m_OnInserting(myArgs);
                    }
                }

            }

            catch (Exception ex)
            {

                // Only sets the local variable, because the rethrow means no value is returned.
                // The DBGener caller's catch then logs and shows the prefixed message.
                bRelease = false;
                CALLAZA_UpgradeLog.CALLAZA_m_ErrorWriteLog(this.callaza_i_swLog, callaza_i_clsAddOn, "CreateUserTables");
                throw new Exception("CreateUserTables :: " + ex.Message);
            }

            finally
            {
                // Runs after normal completion, after a Storno break and after an exception,
                // releasing whichever UserTablesMD is still held.
                if (oUserTablesMD != null)
                {
                    if (Marshal.IsComObject(oUserTablesMD)) Marshal.ReleaseComObject(oUserTablesMD);
                    oUserTablesMD = null;
                }
            }

            return bRelease;
        }

        //---------------------------
        // method CALLAZA_m_SetBoUTBTableType
        //...........................
        private void CALLAZA_m_SetBoUTBTableType(UserTablesMD callaza_a_sboUserTablesMD, string callaza_a_sBoUTBTableType)
        {
            // Matching ignores case and surrounding spaces, so ' bott_document ' selects
            // bott_Document. Any other text leaves TableType unchanged.
            string lsBoUTBTableType = callaza_a_sBoUTBTableType.ToUpper().Trim();

            switch (lsBoUTBTableType)
            {
                case "BOTT_NOOBJECT":
                    callaza_a_sboUserTablesMD.TableType = BoUTBTableType.bott_NoObject;
                    break;
                case "BOTT_DOCUMENT":
                    callaza_a_sboUserTablesMD.TableType = BoUTBTableType.bott_Document;
                    break;
                case "BOTT_DOCUMENTLINES":
                    callaza_a_sboUserTablesMD.TableType = BoUTBTableType.bott_DocumentLines;
                    break;
                case "BOTT_MASTERDATA":
                    callaza_a_sboUserTablesMD.TableType = BoUTBTableType.bott_MasterData;
                    break;
                case "BOTT_MASTERDATALINES":
                    callaza_a_sboUserTablesMD.TableType = BoUTBTableType.bott_MasterDataLines;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// For each table row that is not skipped, the fields already on that table are listed
        /// once. The table's child rows are then walked through the 'Table_Column' relation, and
        /// each field is created if absent or modified if present.
        /// </summary>
        private bool CALLAZA_m_CreateUserFields(DataSet callaza_a_dsClassDataset, int callaza_a_iMaxCounter, ref int callaza_a_iIncrementCount)
        {
            bool bRelease = true;
            ArrayList alUserFields = null;
            UserFieldsMD oUserFieldsMD = null;
            bool bFirstIndicator;
            string lsRelationColumn = "Table_Column";
            string lsTableName = string.Empty;
            string lsName = string.Empty;
            string lsColumnName = string.Empty;
            string lsDescription = string.Empty;
            string lsMessageCol = "Description" + this.callaza_i_clsAddOn.CALLAZA_p_MessagesLng;
            string lsCLCCol = "CLCreate" + this.callaza_i_clsAddOn.CALLAZA_p_CLCReq;
            bool bCreateUserFields = true;
            long lProgressBarmaxCounter = callaza_a_iMaxCounter;
            long lProgressBarincrementCount = callaza_a_iIncrementCount;

            try
            {
                foreach (DataRow drClass in callaza_a_dsClassDataset.Tables["Table"].Rows)
                {
                    // Reset per table, so the first field line of each table gets a leading line
                    // break that separates tables in the progress output.
                    bFirstIndicator = true;

                    // Checked per table and again per field. Either check ends the step with
                    // false.
                    if (this.callaza_i_bStorno)
                    {
                        bRelease = false;
                        break;
                    }

                    bCreateUserFields = true;
                    if (drClass.Table.Columns.Contains(lsCLCCol))
                    {
                        if (drClass[lsCLCCol].ToString().ToUpper() == "NO")
                        {
                            bCreateUserFields = false;
                        }
                    }
                    // A table row marked 'NO' skips all its fields, even fields whose own CLCreate
                    // column would allow creation.
                    if (bCreateUserFields)
                    {
                        lsTableName = drClass["Name"].ToString();
                        // The list is fetched once per table, before its field loop. Fields added
                        // during the loop are not put into the list, so two child rows with the
                        // same name both go to CALLAZA_m_CreateUserField.
                        alUserFields = this.CALLAZA_m_GetUserFields(lsTableName);
                        // GetChildRows throws an ArgumentException if the DataSet has no relation
                        // with this name. A table without child rows simply contributes no fields.
                        DataRow[] drRowsArray = drClass.GetChildRows(lsRelationColumn);
                        // cycle of UserFields
                        foreach (DataRow dr in drRowsArray)
                        {
                            if (this.callaza_i_bStorno)
                            {
                                bRelease = false;
                                // This break leaves only the field loop. The outer loop then sees
                                // the flag at its next iteration and stops as well.
                                break;
                            }

                            // The flag from the table test is reused for the field test. The table
                            // test runs again at the top of each outer iteration, so a field-level
                            // 'NO' does not carry over to the next table.
                            bCreateUserFields = true;
                            if (dr.Table.Columns.Contains(lsCLCCol))
                            {
                                if (dr[lsCLCCol].ToString().ToUpper() == "NO")
                                {
                                    bCreateUserFields = false;
                                }
                            }
                            if (bCreateUserFields)
                            {
                                if (oUserFieldsMD != null)
                                {
                                    // Each field gets a freshly fetched UserFieldsMD, because the
                                    // create and modify calls fill or load the object in place.
                                    if (Marshal.IsComObject(oUserFieldsMD)) Marshal.ReleaseComObject(oUserFieldsMD);
                                    oUserFieldsMD = null;
                                }
                                oUserFieldsMD = (UserFieldsMD)this.callaza_i_sboCompany.GetBusinessObject(BoObjectTypes.oUserFields);
                                lsName = dr["Name"].ToString();
                                // Existence is tested against 'U_' plus the trimmed name, the form
                                // held in the list from CALLAZA_m_GetUserFields. For example, '
                                // Qty ' is looked up as 'U_Qty'.
                                lsColumnName = "U_" + lsName.Trim();
                                string lsAux1 = lsName;
                                string lsMessage = string.Empty;

                                if (dr.Table.Columns.Contains(lsMessageCol))
                                {
                                    lsDescription = dr[lsMessageCol].ToString();
                                }
                                else
                                {
                                    lsDescription = dr["Description"].ToString();
                                }
                                // BoFldSubType and BoFieldType are required columns. A missing one
                                // throws, and the whole step is aborted through the catch.
                                string lsBoFldSubTypes = dr["BoFldSubType"].ToString();
                                string lsBoFieldTypes = dr["BoFieldType"].ToString();
                                string lsSize = "0";
                                // Size defaults to '0' when the column is missing or DBNull. An
                                // empty but non-null cell is passed on as an empty string, and in
                                // the create path CALLAZA_m_SetSize then throws on it.
                                if (dr.Table.Columns.Contains("Size") && dr["Size"] != System.DBNull.Value) { lsSize = dr["Size"].ToString(); };
                                string lsDefaultValue = string.Empty;
                                if (dr.Table.Columns.Contains("DefaultValue")) { lsDefaultValue = dr["DefaultValue"].ToString(); };
                                string lsLinkedSystemObject = string.Empty;
                                // ArrayList.Contains compares with string equality, so 'U_qty' and
                                // 'U_Qty' are treated as different fields.
                                if (!alUserFields.Contains(lsColumnName))
                                {
                                    // A false result from either call lowers bRelease but does not
                                    // stop the loop. Exceptions thrown by them reach the catch
                                    // below.
                                    if(!this.CALLAZA_m_CreateUserField(oUserFieldsMD, lsTableName, lsName, lsDescription, lsBoFieldTypes, lsBoFldSubTypes, lsSize, lsDefaultValue, lsLinkedSystemObject, ref lsMessage))
                                    {
                                        bRelease = false;
                                    }
                                }
                                else
                                {
                                    if(!this.CALLAZA_m_ModifyUserField(oUserFieldsMD, lsTableName, lsName, lsDescription, lsBoFieldTypes, lsBoFldSubTypes, lsSize, lsDefaultValue, lsLinkedSystemObject, ref lsMessage))
                                    {
                                        bRelease = false;
                                    }
                                }
                                // The first field of a table is aligned with a leading line break,
                                // and later fields are aligned without one. Both forms go through
                                // CALLAZA_m_AlignMessage with the same width.
                                if (bFirstIndicator)
                                {
                                    lsMessage = CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(this.callaza_i_swLog, callaza_i_clsAddOn, this.callaza_i_iProcessMessageWidth, "\r\n" + lsMessage, this.callaza_i_sDistance);
                                    bFirstIndicator = false;
                                }
                                else
                                {
                                    lsMessage = CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(this.callaza_i_swLog, callaza_i_clsAddOn, this.callaza_i_iProcessMessageWidth, lsMessage, this.callaza_i_sDistance);
                                }

                                // The counter advances once per field that is not skipped, whether
                                // it was created, modified or left as it was.
                                callaza_a_iIncrementCount = callaza_a_iIncrementCount + 1;
                                lProgressBarincrementCount = callaza_a_iIncrementCount;
                                    CALLAZA_InsertingEventArgs myArgs = new CALLAZA_InsertingEventArgs(lProgressBarmaxCounter, lProgressBarincrementCount, lsAux1, lsMessage);
                                    this.CALLAZA_m_OnInserting(myArgs);
                            }
                        }
                    }
                }

            }

            catch (Exception ex)
            {

                // The exception text already names the table and field when it comes from the
                // create or modify helper. It is logged here and rethrown with the step name.
                bRelease = false;
                CALLAZA_UpgradeLog.CALLAZA_m_ErrorWriteLog(this.callaza_i_swLog, callaza_i_clsAddOn, "CreateUserFields");
                throw new Exception("CreateUserFields :: " + ex.Message);
            }

            finally
            {
                // Releases the last UserFieldsMD held, on every exit path.
                if (oUserFieldsMD != null)
                {
                    if (Marshal.IsComObject(oUserFieldsMD)) Marshal.ReleaseComObject(oUserFieldsMD);
                    oUserFieldsMD = null;
                }
            }

            return bRelease;
        }

        //---------------------------
        // method CALLAZA_m_CreateUserField
        //...........................
        private bool CALLAZA_m_CreateUserField(UserFieldsMD callaza_a_sboUserFieldsMD, string callaza_a_sTableName, string callaza_a_sUserFieldName, string callaza_a_sDescription, string callaza_a_sBoFieldTypes, string callaza_a_sBoFldSubTypes, string callaza_a_sSize, string callaza_a_sDefaultValue, string a_sLinkedSystemObject, ref string callaza_a_sInsertingCurrentMessage)
        {
            // Fills the passed metadata object and adds one field. It returns false with the
            // GenChyba line when Add does not return 0, and it throws with the table and field
            // names on any exception.
            bool bRelease = true;
            try
            {
                // Names containing a prefix are user tables and are addressed with a leading '@',
                // so 'XYZ_ORD' becomes '@XYZ_ORD'. Any other name is passed as given, which lets
                // fields be added to tables outside the namespace.
                if (callaza_a_sTableName.IndexOf(callaza_i_sPrefixNamespace) != -1 || (callaza_i_sPrefixNamespace2 != "" ? callaza_a_sTableName.IndexOf(callaza_i_sPrefixNamespace2) != -1 : false))
                {
                    string lsTableNamePrefix = "@" + callaza_a_sTableName;
                    callaza_a_sboUserFieldsMD.TableName = lsTableNamePrefix;
                }
                else
                {
                    callaza_a_sboUserFieldsMD.TableName = callaza_a_sTableName;
                }

                callaza_a_sboUserFieldsMD.Name = callaza_a_sUserFieldName;
                callaza_a_sboUserFieldsMD.Description = callaza_a_sDescription;
                callaza_a_sboUserFieldsMD.DefaultValue = callaza_a_sDefaultValue;
                // Type and subtype must be set before the size, because CALLAZA_m_SetSize reads
                // both to decide whether EditSize applies. Setting the size first would skip it
                // for alpha fields.
                this.CALLAZA_m_SetBoFieldTypes(callaza_a_sboUserFieldsMD, callaza_a_sBoFieldTypes);
                this.CALLAZA_m_SetBoFldSubTypes(callaza_a_sboUserFieldsMD, callaza_a_sBoFldSubTypes);
                // A size text that is not an integer throws inside CALLAZA_m_SetSize, before Add
                // is called, so nothing is created for that field.
                this.CALLAZA_m_SetSize(callaza_a_sboUserFieldsMD, callaza_a_sSize);

                if (callaza_a_sboUserFieldsMD.Add() == 0)
                {
                    // The message uses the table name without '@', for example 'XYZ_ORD.U_Qty'
                    // followed by the separator and GenOK.
                    callaza_a_sInsertingCurrentMessage = callaza_a_sTableName + ".U_" + callaza_a_sUserFieldName + this.callaza_i_sDistance + this.callaza_i_sGenOK;
                }
                else
                {
                    bRelease = false;
                    callaza_a_sInsertingCurrentMessage = callaza_a_sTableName + ".U_" + callaza_a_sUserFieldName + this.callaza_i_sDistance + this.callaza_i_sGenChyba;
                    CALLAZA_UpgradeLog.CALLAZA_m_ErrorWriteLog(this.callaza_i_swLog, callaza_i_clsAddOn, "CreateUserField");
                }

            }

            catch (Exception ex)
            {

                bRelease = false;
                CALLAZA_UpgradeLog.CALLAZA_m_ErrorWriteLog(this.callaza_i_swLog, callaza_i_clsAddOn, "CreateUserField");
                // The braces in the message show exactly which table and field failed, for example
                // '{XYZ_ORD.U_Qty}'.
                throw new Exception("CreateUserField :: {" + callaza_a_sTableName + ".U_" + callaza_a_sUserFieldName + "} " + ex.Message);
            }

            return bRelease;
        }
        
        //---------------------------
        // method CALLAZA_m_ModifyUserField
        //...........................
        private bool CALLAZA_m_ModifyUserField(UserFieldsMD callaza_a_sboUserFieldsMD, string callaza_a_sTableName, string callaza_a_sUserFieldName, string callaza_a_sDescription, string callaza_a_sBoFieldTypes, string callaza_a_sBoFldSubTypes, string callaza_a_sSize, string callaza_a_sDefaultValue, string a_sLinkedSystemObject, ref string callaza_a_sInsertingCurrentMessage)
        {
            bool bRelease = true;
            // The table id is filled in later by replacing the placeholder text, because it
            // depends on the '@' decision below. Single quotes in both values are doubled for the
            // N'' literals.
            string lsSQLQuery = "SELECT \"FieldID\" FROM \"CUFD\" WHERE \"TableID\"=N'callaza_parameter' AND \"AliasID\"=N'" + callaza_a_sUserFieldName.Replace("'", "''") + "'";
            string lsTableName = "";
            string lsFieldID = "";
            bool bDescriptionUpdatedIndicator = false;
            bool bNotModifyIndicator = false;

            try
            {
                if (callaza_a_sTableName.IndexOf(callaza_i_sPrefixNamespace) != -1 || (callaza_i_sPrefixNamespace2 != "" ? callaza_a_sTableName.IndexOf(callaza_i_sPrefixNamespace2) != -1 : false))
                {
                    lsTableName = "@" + callaza_a_sTableName;
                }
                else
                {
                    lsTableName = callaza_a_sTableName;
                }
                // The table name after the '@' decision goes into TableID, for example
                // TableID=N'@XYZ_ORD'.
                lsSQLQuery = lsSQLQuery.Replace("callaza_parameter", lsTableName.Replace("'", "''"));
                lsFieldID = this.callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(lsSQLQuery);
                // An empty result means no CUFD row matched. The field is then reported with the
                // Exist text and nothing is changed.
                if (lsFieldID != "")
                {
                    // The field is loaded by table name and numeric FieldID. If GetByKey fails,
                    // the field is reported as existing and left alone.
                    if (callaza_a_sboUserFieldsMD.GetByKey(lsTableName, this.callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_ParseInt(lsFieldID)))
                    {
                        // Description and default value are compared exactly. Any difference is
                        // written into the loaded object and marks an Update as needed.
                        if (callaza_a_sDescription != callaza_a_sboUserFieldsMD.Description)
                        {
                            callaza_a_sboUserFieldsMD.Description = callaza_a_sDescription;
                            bDescriptionUpdatedIndicator = true;
                        }
                        if (callaza_a_sDefaultValue != callaza_a_sboUserFieldsMD.DefaultValue)
                        {
                            callaza_a_sboUserFieldsMD.DefaultValue = callaza_a_sDefaultValue;
                            bDescriptionUpdatedIndicator = true;
                        }
                        // Sizes are compared only for alpha and numeric fields without a subtype.
                        // For other types, a differing Size in the data is ignored.
                        if (callaza_a_sboUserFieldsMD.Type == BoFieldTypes.db_Alpha || callaza_a_sboUserFieldsMD.Type == BoFieldTypes.db_Numeric)
                        {
                            if (callaza_a_sboUserFieldsMD.SubType == BoFldSubTypes.st_None)
                            {
                                int iSize = this.callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_ParseInt(callaza_a_sSize);
                                if (iSize != callaza_a_sboUserFieldsMD.EditSize)
                                {
                                    // A smaller size is never applied. With EditSize 50, a data
                                    // size of 30 marks the field as not modifiable, while a data
                                    // size of 100 calls CALLAZA_m_SetSize and leads to an Update.
                                    if (iSize < callaza_a_sboUserFieldsMD.EditSize)
                                    {
                                        bNotModifyIndicator = true;
                                    }
                                    else
                                    {
                                        this.CALLAZA_m_SetSize(callaza_a_sboUserFieldsMD, callaza_a_sSize);
                                        bDescriptionUpdatedIndicator = true;
                                    }
                                }
                            }
                        }
                        // The not-modifiable case takes precedence. If the size would shrink, a
                        // changed description or default is not saved either, and the NotModOK
                        // line is reported without an Update.
                        if (bNotModifyIndicator)
                        {
                            callaza_a_sInsertingCurrentMessage = callaza_a_sTableName + ".U_" + callaza_a_sUserFieldName + this.callaza_i_sDistance + this.callaza_i_sNotModOK;
                        }
                        else if (bDescriptionUpdatedIndicator)
                        {
                            // Update returns 0 on success. Any other result lowers the return
                            // value and logs under 'ModifyUserField'.
                            if (callaza_a_sboUserFieldsMD.Update() == 0)
                            {
                                callaza_a_sInsertingCurrentMessage = callaza_a_sTableName + ".U_" + callaza_a_sUserFieldName + this.callaza_i_sDistance + this.callaza_i_sModOK;
                            }
                            else
                            {
                                bRelease = false;
                                callaza_a_sInsertingCurrentMessage = callaza_a_sTableName + ".U_" + callaza_a_sUserFieldName + this.callaza_i_sDistance + this.callaza_i_sGenChyba;
                                CALLAZA_UpgradeLog.CALLAZA_m_ErrorWriteLog(this.callaza_i_swLog, callaza_i_clsAddOn, "ModifyUserField");
                            }
                        }
                        else
                        {
                            // Loaded field with nothing to change. No Update is sent.
                            callaza_a_sInsertingCurrentMessage = callaza_a_sTableName + ".U_" + callaza_a_sUserFieldName + this.callaza_i_sDistance + this.callaza_i_sExist;
                        }
                    }
                    else
                    {
                        callaza_a_sInsertingCurrentMessage = callaza_a_sTableName + ".U_" + callaza_a_sUserFieldName + this.callaza_i_sDistance + this.callaza_i_sExist;
                    }
                }
                else
                {
                    callaza_a_sInsertingCurrentMessage = callaza_a_sTableName + ".U_" + callaza_a_sUserFieldName + this.callaza_i_sDistance + this.callaza_i_sExist;
                }
            }

            catch (Exception ex)
            {

                bRelease = false;
                CALLAZA_UpgradeLog.CALLAZA_m_ErrorWriteLog(this.callaza_i_swLog, callaza_i_clsAddOn, "ModifyUserField");
                // Like the create helper, the message names the field in braces so the log shows
                // which one failed.
                throw new Exception("ModifyUserField :: {" + callaza_a_sTableName + ".U_" + callaza_a_sUserFieldName + "} " + ex.Message);
            }

            return bRelease;
        }
        //---------------------------
        // method CALLAZA_m_GetUserFields
        //...........................
        private ArrayList CALLAZA_m_GetUserFields(string callaza_a_sTableName)
        {
            // Returns the names of fields already on a table. Both branches produce 'U_'-prefixed
            // text, matching how CALLAZA_m_CreateUserFields builds its lookup key.
            ArrayList alRelease = null;
            CALLAZA_DataSupply callaza_DataSupply = null;
            Fields oFields = null;
            UserFields oUserFields = null;
            UserTable oUserTable = null;
            UserTables oUserTables = null;

            try
            {
                alRelease = new ArrayList();
                if (callaza_a_sTableName.IndexOf(callaza_i_sPrefixNamespace) != -1 || (callaza_i_sPrefixNamespace2 != "" ? callaza_a_sTableName.IndexOf(callaza_i_sPrefixNamespace2) != -1 : false))
                {
                    // For prefixed tables, the list comes from the company's UserTables
                    // collection, walked through UserTable, UserFields and Fields. Each Field's
                    // Name is added as returned.
                    oUserTables = this.callaza_i_sboCompany.UserTables;
                    oUserTable = oUserTables.Item(callaza_a_sTableName);
                    oUserFields = oUserTable.UserFields;
                    oFields = oUserFields.Fields;
                    foreach (Field oField in oFields)
                    {
                        alRelease.Add(oField.Name);
                    }
                }
                else
                {
                    // For other tables, the CUFD rows of the table are read by TableID, and each
                    // AliasID gets 'U_' in front. For example, AliasID 'Qty' becomes 'U_Qty'.
                    string lsSQLQuery = "SELECT \"TableID\",\"FieldID\",\"AliasID\" FROM \"CUFD\" WHERE \"TableID\"=N'" + callaza_a_sTableName.Replace("'", "''") + "'";
                    callaza_DataSupply = new CALLAZA_DataSupply(this.callaza_i_sboCompany, lsSQLQuery);
                    // With no rows, the returned list stays empty, so every field of the table
                    // goes to the create path.
                    if (callaza_DataSupply.CALLAZA_p_Rows.Count > 0)
                    {
                        foreach (CALLAZA_Row oRow in callaza_DataSupply.CALLAZA_p_Rows)
                        {
                            alRelease.Add("U_" + oRow.CALLAZA_p_Columns["AliasID"].CALLAZA_p_Value);
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                throw ex;
            }

            finally
            {
                // The COM wrappers are released from the innermost (Fields) to the outermost
                // (UserTables), and the query helper is disposed. This runs after success and
                // after an exception alike.
                if (oFields != null)
                {
                    if (Marshal.IsComObject(oFields)) Marshal.ReleaseComObject(oFields);
                    oFields = null;
                }
                if (oUserFields != null)
                {
                    if (Marshal.IsComObject(oUserFields)) Marshal.ReleaseComObject(oUserFields);
                    oUserFields = null;
                }
                if (oUserTable != null)
                {
                    if (Marshal.IsComObject(oUserTable)) Marshal.ReleaseComObject(oUserTable);
                    oUserTable = null;
                }
                if (oUserTables != null)
                {
                    if (Marshal.IsComObject(oUserTables)) Marshal.ReleaseComObject(oUserTables);
                    oUserTables = null;
                }
                if (callaza_DataSupply != null)
                {
                    callaza_DataSupply.Dispose();
                    callaza_DataSupply = null;
                }
            }
            return alRelease;
        }
        
        //---------------------------
        // method CALLAZA_m_SetBoFieldTypes
        //...........................
        private void CALLAZA_m_SetBoFieldTypes(UserFieldsMD callaza_a_sboUserFieldsMD, string callaza_a_sBoFieldTypes)
        {
            // Matching ignores case and surrounding spaces, so 'db_numeric' selects db_Numeric. An
            // unrecognized text leaves Type as the object had it.
            string lsBoFieldTypes = callaza_a_sBoFieldTypes.ToUpper().Trim();

            switch (lsBoFieldTypes)
            {
                case "DB_ALPHA":
                    callaza_a_sboUserFieldsMD.Type = BoFieldTypes.db_Alpha;
                    break;
                case "DB_MEMO":
                    callaza_a_sboUserFieldsMD.Type = BoFieldTypes.db_Memo;
                    break;
                case "DB_NUMERIC":
                    callaza_a_sboUserFieldsMD.Type = BoFieldTypes.db_Numeric;
                    break;
                case "DB_DATE":
                    callaza_a_sboUserFieldsMD.Type = BoFieldTypes.db_Date;
                    break;
                case "DB_FLOAT":
                    callaza_a_sboUserFieldsMD.Type = BoFieldTypes.db_Float;
                    break;
                default:
                    break;
            }
        }

        //---------------------------
        // method CALLAZA_m_SetBoFldSubTypes
        //...........................
        private void CALLAZA_m_SetBoFldSubTypes(UserFieldsMD callaza_a_sboUserFieldsMD, string callaza_a_sBoFldSubTypes)
        {
            // Same matching rules as the type switch. Any subtype text not listed leaves SubType
            // unchanged.
            string lsBoFldSubTypes = callaza_a_sBoFldSubTypes.ToUpper().Trim();

            switch (lsBoFldSubTypes)
            {
                case "ST_NONE":
                    callaza_a_sboUserFieldsMD.SubType = BoFldSubTypes.st_None;
                    break;
                case "ST_ADDRESS":
                    callaza_a_sboUserFieldsMD.SubType = BoFldSubTypes.st_Address;
                    break;
                case "ST_PHONE":
                    callaza_a_sboUserFieldsMD.SubType = BoFldSubTypes.st_Phone;
                    break;
                case "ST_TIME":
                    callaza_a_sboUserFieldsMD.SubType = BoFldSubTypes.st_Time;
                    break;
                case "ST_RATE":
                    callaza_a_sboUserFieldsMD.SubType = BoFldSubTypes.st_Rate;
                    break;
                case "ST_SUM":
                    callaza_a_sboUserFieldsMD.SubType = BoFldSubTypes.st_Sum;
                    break;
                case "ST_PRICE":
                    callaza_a_sboUserFieldsMD.SubType = BoFldSubTypes.st_Price;
                    break;
                case "ST_QUANTITY":
                    callaza_a_sboUserFieldsMD.SubType = BoFldSubTypes.st_Quantity;
                    break;
                case "ST_PERCENTAGE":
                    callaza_a_sboUserFieldsMD.SubType = BoFldSubTypes.st_Percentage;
                    break;
                case "ST_MEASUREMENT":
                    callaza_a_sboUserFieldsMD.SubType = BoFldSubTypes.st_Measurement;
                    break;
                case "ST_LINK":
                    callaza_a_sboUserFieldsMD.SubType = BoFldSubTypes.st_Link;
                    break;
                case "ST_IMAGE":
                    callaza_a_sboUserFieldsMD.SubType = BoFldSubTypes.st_Image;
                    break;
                default:
                    break;
            }
        }

        //---------------------------
        // method CALLAZA_m_SetSize
        //...........................
        private void CALLAZA_m_SetSize(UserFieldsMD callaza_a_sboUserFieldsMD, string callaza_a_sSize)
        {
            // Sets EditSize from the size text, depending on the Type and SubType already on the
            // object.
            int liSize = 0;

            try
            {
                // int.Parse accepts only integer text such as '100'. Texts such as '', 'abc' or
                // '10.5' throw and are reported with the offending text in braces.
                liSize = int.Parse(callaza_a_sSize);
            }

            catch (Exception)
            {
                throw new Exception("CALLAZA_DBStructureGenerator :: CreateColumn :: SetSize :: Invalid UserField size: {" + callaza_a_sSize + "}");
            }

            // EditSize is set for numeric fields of any subtype, but for alpha fields only when
            // there is no subtype. Memo, date and float fields ignore the size.
            switch (callaza_a_sboUserFieldsMD.Type)
            {
                case BoFieldTypes.db_Alpha:
                    if (callaza_a_sboUserFieldsMD.SubType == BoFldSubTypes.st_None)
                    {
                        callaza_a_sboUserFieldsMD.EditSize = liSize;
                    }
                    break;
                case BoFieldTypes.db_Numeric:
                    callaza_a_sboUserFieldsMD.EditSize = liSize;
                    break;
                default:
                    break;
            }
        }

        //---------------------------
        // method CALLAZA_m_CreateStoredProcedures
        //...........................
        private bool CALLAZA_m_CreateStoredProcedures(DataSet callaza_a_dsClassDataset, int callaza_a_iMaxCounter, ref int callaza_a_iIncrementCount, out string callaza_a_sErrorMessage)
        {
            // Drops and recreates each procedure listed in the 'procedure' table. On the first SQL
            // error it stops, reports the failed item, shows the trimmed error text, and returns
            // false instead of throwing.
            bool bRelease = true;
            string lsErrorMessage = string.Empty;
            string lsFilter = string.Empty;
            string lsName = string.Empty;
            string lsContent = string.Empty;
            string sCLCCol = "CLCreate"+this.callaza_i_clsAddOn.CALLAZA_p_CLCReq;
            bool bCreate = true;
            long lProgressBarmaxCounter = callaza_a_iMaxCounter;
            long lProgressBarincrementCount = callaza_a_iIncrementCount;

            try
            {
                // Rows are processed by their uid value from 1 up to the row count, not by
                // position. With 3 rows the filters are uid='1', uid='2' and uid='3', so the uids
                // must run 1..n.
                int iCnt = callaza_a_dsClassDataset.Tables["procedure"].Rows.Count;
                for (int i = 1; i <= iCnt; i++)
                {
                    if (this.callaza_i_bStorno)
                    {
                        bRelease = false;
                        break;
                    }

                    lsFilter = "uid='" + i + "'";
                    DataRow[] drRowsArray = callaza_a_dsClassDataset.Tables["procedure"].Select(lsFilter);
                    // Only the first matching row is used. 'name' and 'content' must be present.
                    lsName = drRowsArray[0]["name"].ToString();
                    lsContent = drRowsArray[0]["content"].ToString();
                    string lsAux1 = lsName;
                    string lsMessage = string.Empty;
                    bCreate = true;
                    // The CLCreate column is looked up on the procedure table itself. A skipped
                    // procedure gets no drop, no create, no counter step and no event.
                    if (callaza_a_dsClassDataset.Tables["procedure"].Columns.Contains(sCLCCol))
                    {
                        if (drRowsArray[0][sCLCCol].ToString().ToUpper() == "NO")
                        {
                            bCreate = false;
                        }
                    }
                    if (bCreate)
                    {
                        if (drRowsArray.Length > 0)
                        {
                            // Each procedure is dropped if it exists and recreated from its
                            // content. Any SQL error is thrown out of CALLAZA_m_CreateDBObject and
                            // ends the loop in the catch below, leaving later procedures
                            // unprocessed.
                            this.CALLAZA_m_CreateDBObject("P", lsName, lsContent, "");
                            lsMessage = CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(this.callaza_i_swLog, callaza_i_clsAddOn, this.callaza_i_iProcessMessageWidth, lsName + this.callaza_i_sDistance + this.callaza_i_sGenOK, this.callaza_i_sDistance);
                        }

                        // One counter step per procedure that is not skipped, with the name and
                        // the GenOK line.
                        callaza_a_iIncrementCount = callaza_a_iIncrementCount + 1;
                        lProgressBarincrementCount = callaza_a_iIncrementCount;
                        CALLAZA_InsertingEventArgs myArgs = new CALLAZA_InsertingEventArgs(lProgressBarmaxCounter, lProgressBarincrementCount, lsAux1, lsMessage);
                        this.CALLAZA_m_OnInserting(myArgs);
                    }
                }
            }

            catch (Exception ex)
            {
                // The catch ends the step, so the procedures after the failing one are neither
                // created nor counted.
                bRelease = false;

                // lsName still holds the item whose read or creation failed, so one extra progress
                // step is spent on it with the GenChyba line. It stays empty only if the failure
                // happened before the first name was read.
                if (lsName != string.Empty)
                {
                    // this section is for when it has a StoredProcedure error and the message into the column is on the process bar
                    string lsMessage = CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(this.callaza_i_swLog, callaza_i_clsAddOn, this.callaza_i_iProcessMessageWidth, lsName + this.callaza_i_sDistance + this.callaza_i_sGenChyba, this.callaza_i_sDistance);
                    callaza_a_iIncrementCount = callaza_a_iIncrementCount + 1;
                    lProgressBarincrementCount = callaza_a_iIncrementCount;
                    CALLAZA_InsertingEventArgs myArgs = new CALLAZA_InsertingEventArgs(lProgressBarmaxCounter, lProgressBarincrementCount, lsName, lsMessage);
                    this.CALLAZA_m_OnInserting(myArgs);
                }

                // Only the text after the last ']' is kept: '[a][b]Invalid object name' becomes
                // 'Invalid object name'. With no ']', LastIndexOf gives -1 and Substring(0) keeps
                // the whole message.
                lsErrorMessage = ex.Message;
                int liPos = lsErrorMessage.LastIndexOf("]");
                lsErrorMessage = lsErrorMessage.Substring(liPos + 1);
                CALLAZA_UpgradeLog.CALLAZA_m_WriteLog(this.callaza_i_swLog, callaza_i_clsAddOn, lsErrorMessage);
                callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(lsErrorMessage);
            }

            // Returns the trimmed SQL error text, or an empty string when every procedure was
            // handled.
            callaza_a_sErrorMessage = lsErrorMessage;
            return bRelease;
        }

        //---------------------------
        // method CALLAZA_m_CreateFunctions
        //...........................
        private bool CALLAZA_m_CreateFunctions(DataSet callaza_a_dsClassDataset, int callaza_a_iMaxCounter, ref int callaza_a_iIncrementCount, out string callaza_a_sErrorMessage)
        {
            // Same flow as the procedure step, for the 'function' table with type 'F'. It stops at
            // the first error, reports it, and returns false.
            bool bRelease = true;
            string lsErrorMessage = string.Empty;
            string lsFilter = string.Empty;
            string lsName = string.Empty;
            string lsContent = string.Empty;
            string sCLCCol = "CLCreate" + this.callaza_i_clsAddOn.CALLAZA_p_CLCReq;
            bool bCreate = true;
            long lProgressBarmaxCounter = callaza_a_iMaxCounter;
            long lProgressBarincrementCount = callaza_a_iIncrementCount;

            try
            {
                int iCnt = callaza_a_dsClassDataset.Tables["function"].Rows.Count;
                for (int i = 1; i <= iCnt; i++)
                {
                    if (this.callaza_i_bStorno)
                    {
                        bRelease = false;
                        break;
                    }

                    // The uid filter requires uids 1..n, as in the procedure step. The row with
                    // uid='1' is handled first.
                    lsFilter = "uid='" + i + "'";
                    DataRow[] drRowsArray = callaza_a_dsClassDataset.Tables["function"].Select(lsFilter);
                    lsName = drRowsArray[0]["name"].ToString();
                    lsContent = drRowsArray[0]["content"].ToString();
                    string lsAux1 = lsName;
                    string lsMessage = string.Empty;
                    bCreate = true;
                    if (callaza_a_dsClassDataset.Tables["function"].Columns.Contains(sCLCCol))
                    {
                        if (drRowsArray[0][sCLCCol].ToString().ToUpper() == "NO")
                        {
                            bCreate = false;
                        }
                    }
                    if (bCreate)
                    {
                        if (drRowsArray.Length > 0)
                        {
                            // An existing scalar or table-valued function with this name is
                            // dropped before the create runs.
                            this.CALLAZA_m_CreateDBObject("F", lsName, lsContent, "");
                            lsMessage = CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(this.callaza_i_swLog, callaza_i_clsAddOn, this.callaza_i_iProcessMessageWidth, lsName + this.callaza_i_sDistance + this.callaza_i_sGenOK, this.callaza_i_sDistance);
                        }

                        callaza_a_iIncrementCount = callaza_a_iIncrementCount + 1;
                        lProgressBarincrementCount = callaza_a_iIncrementCount;
                        CALLAZA_InsertingEventArgs myArgs = new CALLAZA_InsertingEventArgs(lProgressBarmaxCounter, lProgressBarincrementCount, lsAux1, lsMessage);
                        this.CALLAZA_m_OnInserting(myArgs);
                    }
                }
            }

            catch (Exception ex)
            {
                bRelease = false;

                if (lsName != string.Empty)
                {
                    // this section is for when it has a StoredProcedure error and the message into the column is on the process bar
                    string lsMessage = CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(this.callaza_i_swLog, callaza_i_clsAddOn, this.callaza_i_iProcessMessageWidth, lsName + this.callaza_i_sDistance + this.callaza_i_sGenChyba, this.callaza_i_sDistance);
                    callaza_a_iIncrementCount = callaza_a_iIncrementCount + 1;
                    lProgressBarincrementCount = callaza_a_iIncrementCount;
                    CALLAZA_InsertingEventArgs myArgs = new CALLAZA_InsertingEventArgs(lProgressBarmaxCounter, lProgressBarincrementCount, lsName, lsMessage);
                    this.CALLAZA_m_OnInserting(myArgs);
                }

                // Same trimming as for procedures: the text after the last ']' is logged, shown
                // and returned.
                lsErrorMessage = ex.Message;
                int liPos = lsErrorMessage.LastIndexOf("]");
                lsErrorMessage = lsErrorMessage.Substring(liPos + 1);
                CALLAZA_UpgradeLog.CALLAZA_m_WriteLog(this.callaza_i_swLog, callaza_i_clsAddOn, lsErrorMessage);
                callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(lsErrorMessage);
            }

            callaza_a_sErrorMessage = lsErrorMessage;
            return bRelease;
        }

        //---------------------------
        // method CALLAZA_m_CreateIndexes
        //...........................
        private bool CALLAZA_m_CreateIndexes(DataSet callaza_a_dsClassDataset, int callaza_a_iMaxCounter, ref int callaza_a_iIncrementCount, out string callaza_a_sErrorMessage)
        {
            // Same flow for the 'index' table with type 'I'. Index rows have no CLCreate test, so
            // every row is processed and counted.
            bool bRelease = true;
            string lsErrorMessage = string.Empty;
            string lsFilter = string.Empty;
            string lsTableName = string.Empty;
            string lsName = string.Empty;
            string lsContent = string.Empty;
            long lProgressBarmaxCounter = callaza_a_iMaxCounter;
            long lProgressBarincrementCount = callaza_a_iIncrementCount;

            try
            {
                int iCnt = callaza_a_dsClassDataset.Tables["index"].Rows.Count;
                for (int i = 1; i <= iCnt; i++)
                {
                    if (this.callaza_i_bStorno)
                    {
                        bRelease = false;
                        break;
                    }

                    lsFilter = "uid='" + i + "'";
                    DataRow[] drRowsArray = callaza_a_dsClassDataset.Tables["index"].Select(lsFilter);
                    // The 'tablename' column is used only to build the table-qualified DROP INDEX
                    // statement for an existing index.
                    lsTableName = drRowsArray[0]["tablename"].ToString();
                    lsName = drRowsArray[0]["name"].ToString();
                    lsContent = drRowsArray[0]["content"].ToString();
                    string lsAux1 = lsName;
                    string lsMessage = string.Empty;
                    if (drRowsArray.Length > 0)
                    {
                        // The content must be the full index statement. It is run as given after
                        // the drop.
                        this.CALLAZA_m_CreateDBObject("I", lsName, lsContent, lsTableName);
                        lsMessage = CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(this.callaza_i_swLog, callaza_i_clsAddOn, this.callaza_i_iProcessMessageWidth, lsName + this.callaza_i_sDistance + this.callaza_i_sGenOK, this.callaza_i_sDistance);
                    }

                    // Because there is no skip, the counter advances once for every index row.
                    callaza_a_iIncrementCount = callaza_a_iIncrementCount + 1;
                    lProgressBarincrementCount = callaza_a_iIncrementCount;
                    CALLAZA_InsertingEventArgs myArgs = new CALLAZA_InsertingEventArgs(lProgressBarmaxCounter, lProgressBarincrementCount, lsAux1, lsMessage);
                    this.CALLAZA_m_OnInserting(myArgs);
                }
            }

            catch (Exception ex)
            {
                bRelease = false;

                if (lsName != string.Empty)
                {
                    // this section is for when it has a StoredProcedure error and the message into the column is on the process bar
                    string lsMessage = CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(this.callaza_i_swLog, callaza_i_clsAddOn, this.callaza_i_iProcessMessageWidth, lsName + this.callaza_i_sDistance + this.callaza_i_sGenChyba, this.callaza_i_sDistance);
                    callaza_a_iIncrementCount = callaza_a_iIncrementCount + 1;
                    lProgressBarincrementCount = callaza_a_iIncrementCount;
                    CALLAZA_InsertingEventArgs myArgs = new CALLAZA_InsertingEventArgs(lProgressBarmaxCounter, lProgressBarincrementCount, lsName, lsMessage);
                    this.CALLAZA_m_OnInserting(myArgs);
                }

                // Same trimming of the SQL error text as in the other SQL object steps.
                lsErrorMessage = ex.Message;
                int liPos = lsErrorMessage.LastIndexOf("]");
                lsErrorMessage = lsErrorMessage.Substring(liPos + 1);
                CALLAZA_UpgradeLog.CALLAZA_m_WriteLog(this.callaza_i_swLog, callaza_i_clsAddOn, lsErrorMessage);
                callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(lsErrorMessage);
            }

            callaza_a_sErrorMessage = lsErrorMessage;
            return bRelease;
        }

        //---------------------------
        // method CALLAZA_m_VerifyDBObject
        //...........................
        /// <summary>
        /// Verify a Stored Procedure, Function, Index or View
        /// </summary>
        /// <param name="callaza_a_sType">Accept P - Procedure, F - Function, I - Index, V - View</param>
        /// <param name="callaza_a_sName">Name of the object to check</param>
        private bool CALLAZA_m_VerifyDBObject(string callaza_a_sType, string callaza_a_sName)
        {
            // Returns true when the count query yields anything other than the text '0'.
            bool bRelease = false;
            // Procedures, functions and views are found through OBJECT_ID on the [dbo] name plus
            // an OBJECTPROPERTY test for the matching kind. A view with a procedure's name is
            // therefore not counted as that procedure.
            string lsSQLQuery = "SELECT COUNT(*) AS cnt FROM dbo.sysobjects WHERE id=OBJECT_ID(N'[dbo].[callaza_parameter]') AND OBJECTPROPERTY(id, N'IsProcedure')=1";
            string lsSQLQueryF = "SELECT COUNT(*) AS cnt FROM dbo.sysobjects WHERE id=OBJECT_ID(N'[dbo].[callaza_parameter]') AND (OBJECTPROPERTY(id, N'IsScalarFunction')=1 OR OBJECTPROPERTY(id, N'IsTableFunction')=1)";
            // Indexes are matched by name alone, case-insensitively, on any table. The DROP that
            // follows names the index through its table.
            string lsSQLQueryI = "SELECT COUNT(*) AS cnt FROM dbo.sysindexes WHERE UPPER(name)=UPPER(N'callaza_parameter')";
            string lsSQLQueryV = "SELECT COUNT(*) AS cnt FROM dbo.sysobjects WHERE id=OBJECT_ID(N'[dbo].[callaza_parameter]') AND OBJECTPROPERTY(id, N'IsView')=1";

            try
            {
                string lsSQLQueryAux = "";
                switch (callaza_a_sType)
                {
                    case "P":
                        // Quotes in the name are doubled for the N'' literal. For example, O'X
                        // becomes O''X inside the query.
                        lsSQLQueryAux = lsSQLQuery.Replace("callaza_parameter", callaza_a_sName.Replace("'", "''"));
                        break;
                    case "F":
                        lsSQLQueryAux = lsSQLQueryF.Replace("callaza_parameter", callaza_a_sName.Replace("'", "''"));
                        break;
                    case "I":
                        lsSQLQueryAux = lsSQLQueryI.Replace("callaza_parameter", callaza_a_sName.Replace("'", "''"));
                        break;
                    case "V":
                        lsSQLQueryAux = lsSQLQueryV.Replace("callaza_parameter", callaza_a_sName.Replace("'", "''"));
                        break;
                    default:
                        break;
                }
                // The first value of the first record is compared as text. A count of 1 or more
                // counts as found.
                if (this.callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(lsSQLQueryAux) != "0")
                {
                    bRelease = true;
                }
            }

            catch (Exception ex)
            {
                // The type letter in parentheses shows which kind of check failed.
                throw new Exception("VerifyDBObject ::(" + callaza_a_sType + ") " + ex.Message);
            }
            return bRelease;
        }

        //---------------------------
        // method CALLAZA_m_CreateDBObject
        //...........................
        /// <summary>
        /// Create or update a Stored Procedure, Function, View or Index
        /// </summary>
        /// <param name="callaza_a_sType">Accept P - Procedure, F - Function, I - Index, V - View</param>
        /// <param name="callaza_a_sName">Name of the object</param>
        /// <param name="callaza_a_sContent">The SQL syntax </param>
        /// <param name="callaza_a_sTableName">The Table where the index is applied</param>
        private void CALLAZA_m_CreateDBObject(string callaza_a_sType,string callaza_a_sName, string callaza_a_sContent, string callaza_a_sTableName)
        {
            // Creates or recreates one SQL object: it drops the object if CALLAZA_m_VerifyDBObject
            // finds it, then runs the content. Every command goes through CALLAZA_m_ExecSQLCommand
            // wrapped in EXEC ('...').
            string lsName = string.Empty;
            string lsCmd = string.Empty;
            string lsContent = string.Empty;
            string lsAux = string.Empty;
            string lsQuestionMark = string.Empty; // aux var to use ' in commands
            
            try
            {

                string lsSQLQueryAux = "";
                switch (callaza_a_sType)
                {
                    case "P":
                        // Each template keeps the placeholder text until the name is known.
                        // Procedures, functions and views are addressed in the [dbo] schema.
                        lsSQLQueryAux = "DROP PROCEDURE [dbo].[callaza_parameter]";
                        break;
                    case "F":
                        lsSQLQueryAux = "DROP FUNCTION [dbo].[callaza_parameter]";
                        break;
                    case "I":
                        // Indexes are dropped in the table.index form, for example 'DROP INDEX
                        // ORDERS.IX_ORD', using the trimmed table name.
                        lsSQLQueryAux = "DROP INDEX "+ callaza_a_sTableName.Trim() +".callaza_parameter";
                        break;
                    case "V":
                        lsSQLQueryAux = "DROP VIEW [dbo].[callaza_parameter]";
                        break;
                    default:
                        break;
                }

                lsQuestionMark = "'";
                // SQL Server records the ANSI_NULLS setting in effect when a procedure, function
                // or view is created, so the setting is run before the create and once more
                // afterwards.
                lsAux = "EXEC ('SET ANSI_NULLS ON')";
                lsContent = callaza_a_sContent.Trim();
                lsName = callaza_a_sName.Trim();
                // The drop runs only when the object is found. When it is missing, only the create
                // commands are executed.
                if (CALLAZA_m_VerifyDBObject(callaza_a_sType, lsName))
                {
                    // The name is inserted as given, and the DROP is wrapped as EXEC ('DROP
                    // PROCEDURE [dbo].[P1]'), so it runs as its own dynamic batch.
                    lsSQLQueryAux = lsSQLQueryAux.Replace("callaza_parameter", lsName);
                    lsSQLQueryAux = lsQuestionMark + lsSQLQueryAux + lsQuestionMark;
                    lsSQLQueryAux = "(" + lsSQLQueryAux + ")";

                    lsCmd = "EXEC " + lsSQLQueryAux;
                    this.callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(lsCmd);
                }
                this.callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(lsAux);

                // Quotes in the script are doubled before wrapping: SELECT 'a' becomes EXEC
                // ('SELECT ''a'''). Running it through EXEC gives the CREATE its own batch, as
                // CREATE PROCEDURE, FUNCTION and VIEW require.
                lsContent = lsContent.Replace("'", "''");
                lsContent = lsQuestionMark + lsContent + lsQuestionMark;
                lsContent = "(" + lsContent + ")";
                lsCmd = "EXEC " + lsContent;
                this.callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(lsCmd);

                this.callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(lsAux);
            }

            catch (Exception ex)
            {
                // An exception from any of these commands, including the drop, reaches the calling
                // loop as 'CreateDBObject ::(P) ...' with the type letter.
                throw new Exception("CreateDBObject ::(" + callaza_a_sType + ") " + ex.Message);
            }
        }

        //---------------------------
        // method CALLAZA_m_CreateViews
        //...........................
        private bool CALLAZA_m_CreateViews(DataSet callaza_a_dsClassDataset, int callaza_a_iMaxCounter, ref int callaza_a_iIncrementCount, out string callaza_a_sErrorMessage)
        {
            // Same flow as the procedure step, for the 'view' table with type 'V'. It stops at the
            // first error, reports it, and returns false.
            bool bRelease = true;
            string lsErrorMessage = string.Empty;
            string lsFilter = string.Empty;
            string lsName = string.Empty;
            string lsContent = string.Empty;
            string sCLCCol = "CLCreate" + this.callaza_i_clsAddOn.CALLAZA_p_CLCReq;
            bool bCreate = true;
            long lProgressBarmaxCounter = callaza_a_iMaxCounter;
            long lProgressBarincrementCount = callaza_a_iIncrementCount;

            try
            {
                int iCnt = callaza_a_dsClassDataset.Tables["view"].Rows.Count;
                for (int i = 1; i <= iCnt; i++)
                {
                    if (this.callaza_i_bStorno)
                    {
                        bRelease = false;
                        break;
                    }

                    lsFilter = "uid='" + i + "'";
                    DataRow[] drRowsArray = callaza_a_dsClassDataset.Tables["view"].Select(lsFilter);
                    lsName = drRowsArray[0]["name"].ToString();
                    lsContent = drRowsArray[0]["content"].ToString();
                    string lsAux1 = lsName;
                    string lsMessage = string.Empty;
                    bCreate = true;
                    if (callaza_a_dsClassDataset.Tables["view"].Columns.Contains(sCLCCol))
                    {
                        if (drRowsArray[0][sCLCCol].ToString().ToUpper() == "NO")
                        {
                            bCreate = false;
                        }
                    }
                    if (bCreate)
                    {
                        if (drRowsArray.Length > 0)
                        {
                            // An existing view with this name is dropped first, and then the view
                            // text from 'content' is executed.
                            this.CALLAZA_m_CreateDBObject("V", lsName, lsContent, "");
                            lsMessage = CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(this.callaza_i_swLog, callaza_i_clsAddOn, this.callaza_i_iProcessMessageWidth, lsName + this.callaza_i_sDistance + this.callaza_i_sGenOK, this.callaza_i_sDistance);
                        }

                        callaza_a_iIncrementCount = callaza_a_iIncrementCount + 1;
                        lProgressBarincrementCount = callaza_a_iIncrementCount;
                        CALLAZA_InsertingEventArgs myArgs = new CALLAZA_InsertingEventArgs(lProgressBarmaxCounter, lProgressBarincrementCount, lsAux1, lsMessage);
                        this.CALLAZA_m_OnInserting(myArgs);
                    }
                }
            }

            catch (Exception ex)
            {
                bRelease = false;

                if (lsName != string.Empty)
                {
                    // this section is for when it has a StoredProcedure error and the message into the column is on the process bar
                    string lsMessage = CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(this.callaza_i_swLog, callaza_i_clsAddOn, this.callaza_i_iProcessMessageWidth, lsName + this.callaza_i_sDistance + this.callaza_i_sGenChyba, this.callaza_i_sDistance);
                    callaza_a_iIncrementCount = callaza_a_iIncrementCount + 1;
                    lProgressBarincrementCount = callaza_a_iIncrementCount;
                    CALLAZA_InsertingEventArgs myArgs = new CALLAZA_InsertingEventArgs(lProgressBarmaxCounter, lProgressBarincrementCount, lsName, lsMessage);
                    this.CALLAZA_m_OnInserting(myArgs);
                }

                // Same trimming of the SQL error text as in the other SQL object steps.
                lsErrorMessage = ex.Message;
                int liPos = lsErrorMessage.LastIndexOf("]");
                lsErrorMessage = lsErrorMessage.Substring(liPos + 1);
                CALLAZA_UpgradeLog.CALLAZA_m_WriteLog(this.callaza_i_swLog, callaza_i_clsAddOn, lsErrorMessage);
                callaza_i_clsAddOn.CALLAZA_p_SboApplication.MessageBox(lsErrorMessage);
            }

            callaza_a_sErrorMessage = lsErrorMessage;
            return bRelease;
        }
        //---------------------------
        // method CALLAZA_m_CreateUserObjects
        //...........................
        private bool CALLAZA_m_CreateUserObjects(DataSet callaza_a_dsClassDataset, int callaza_a_iMaxCounter, ref int callaza_a_iIncrementCount)
        {
            // Adds or updates one user-defined object for each row of the 'Object' table, together
            // with its child tables, find columns, form columns and, when supported, enhanced form
            // columns. Only codes containing a prefix are touched.
            bool bRelease = true;
            bool bEnhancedFormIndicator = false;
            string lsQuickSQL = "";
            lsQuickSQL = "SELECT COUNT(*) FROM sysobjects WHERE name='UDO4' AND type='U'";
            // Enhanced-form settings are written only if a user table UDO4 exists. This is checked
            // once, before the loop, by comparing the sysobjects count with the text '1'.
            bool bEnhancedFormTable = (this.callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(lsQuickSQL) == "1" ? true : false);
            DataRow[] drChildTablesArray = null;
            DataRow[] drFindColumnsArray = null;
            DataRow[] drFormColumnsArray = null;
            DataRow[] drEnhancedFormColumnsArray = null;
            // These relations must exist in the DataSet. GetChildRows throws for an unknown
            // relation name, which aborts the step.
            string lsRelationChildTables = "Object_ChildTables";
            string lsRelationFindColumns = "Object_FindColumns";
            string lsRelationFormColumns = "Object_FormColumns";
            string lsRelationEnhancedFormColumns = "Object_EnhancedFormColumns";
            // Language-specific columns are used when present. With CALLAZA_p_MessagesLng 'EN',
            // 'NameEN' is read instead of 'Name'.
            string lsMessageCol_Name = "Name" + this.callaza_i_clsAddOn.CALLAZA_p_MessagesLng;
            string lsMessageCol_MenuCaption = "MenuCaption" + this.callaza_i_clsAddOn.CALLAZA_p_MessagesLng;
            string lsMessageCol_ColumnDescription = "ColumnDescription" + this.callaza_i_clsAddOn.CALLAZA_p_MessagesLng;
            string lsCode = "";
            string lsName = "";
            string lsObjectType = "";
            string lsTableName = "";
            string lsLogTableName = "";
            // The 'N' defaults are overwritten from every row before use. They only give the
            // variables a defined starting value.
            string lsCanCancel = "N";
            string lsCanClose = "N";
            string lsCanCreateDF = "N";
            string lsCanDelete = "N";
            string lsCanFind = "N";
            string lsCanLog = "N";
            string lsCanYearTransfer = "N";
            string lsManageSeries = "N";
            string lsExtensionName = "";
            string lsOverwriteDllfile = "N";
            string lsCanArchive = "N";
            string lsEnableEnhancedForm = "N";
            string lsRebuildEnhancedForm = "N";
            string lsUseUniqueFormType = "N";
            string lsFormSRF = "";
            string lsMenuItem = "N";
            string lsMenuUID = "";
            string lsMenuCaption = "";
            string lsFatherMenuID = "";
            string lsPosition = "";
            UserObjectsMD oUserObjectsMD = null;
            UserObjectMD_ChildTables oUserObjectMD_ChildTables = null;
            UserObjectMD_FindColumns oUserObjectMD_FindColumns = null;
            UserObjectMD_FormColumns oUserObjectMD_FormColumns = null;
            UserObjectMD_EnhancedFormColumns oUserObjectMD_EnhancedFormColumns = null;
            int liCount;
            long lProgressBarmaxCounter = callaza_a_iMaxCounter;
            long lProgressBarincrementCount = callaza_a_iIncrementCount;
            string lsAux1 = "";
            string lsMessage = "";
            try
            {
                foreach (DataRow drObject in callaza_a_dsClassDataset.Tables["Object"].Rows)
                {
                    // Reset per object, so a form SRF pending on one object is not written for the
                    // next.
                    bEnhancedFormIndicator = false;

                    if (this.callaza_i_bStorno)
                    {
                        bRelease = false;
                        break;
                    }

                    //---------------------------
                    // first part
                    // object count
                    //...........................
                    lsCode = drObject["Code"].ToString();
                    if (drObject.Table.Columns.Contains(lsMessageCol_Name))
                    {
                        lsName = drObject[lsMessageCol_Name].ToString();
                    }
                    else
                    {
                        lsName = drObject["Name"].ToString();
                    }
                    // These columns are read unconditionally, so every object row must carry all
                    // of them. A missing column throws before any metadata call and aborts the
                    // step through the catch.
                    lsObjectType = drObject["ObjectType"].ToString();
                    lsTableName = drObject["TableName"].ToString();
                    lsLogTableName = drObject["LogTableName"].ToString();
                    // Flags are upper-cased once here, so 'y' and 'Y' both mean yes below. Any
                    // other text, including an empty cell, means no.
                    lsCanCancel = drObject["CanCancel"].ToString().ToUpper();
                    lsCanClose = drObject["CanClose"].ToString().ToUpper();
                    lsCanCreateDF = drObject["CanCreateDefaultForm"].ToString().ToUpper();
                    lsCanDelete = drObject["CanDelete"].ToString().ToUpper();
                    lsCanFind = drObject["CanFind"].ToString().ToUpper();
                    lsCanLog = drObject["CanLog"].ToString().ToUpper();
                    lsCanYearTransfer = drObject["CanYearTransfer"].ToString().ToUpper();
                    lsManageSeries = drObject["ManageSeries"].ToString().ToUpper();
                    lsExtensionName = drObject["ExtensionName"].ToString();
                    lsOverwriteDllfile = drObject["OverwriteDllfile"].ToString().ToUpper();
                    lsCanArchive = drObject["CanArchive"].ToString().ToUpper();
                    lsEnableEnhancedForm = drObject["EnableEnhancedForm"].ToString().ToUpper();
                    lsRebuildEnhancedForm = drObject["RebuildEnhancedForm"].ToString().ToUpper();
                    lsUseUniqueFormType = drObject["UseUniqueFormType"].ToString().ToUpper();
                    // The SRF text comes from the dataset with &lt; and &gt; still entity-encoded.
                    // Only those two entities are decoded, so an &amp; stays as written.
                    lsFormSRF = drObject["FormSRF"].ToString().Replace("&lt;", "<").Replace("&gt;", ">");
                    lsMenuItem = drObject["MenuItem"].ToString().ToUpper();
                    lsMenuUID = drObject["MenuUID"].ToString();
                    if (drObject.Table.Columns.Contains(lsMessageCol_MenuCaption))
                    {
                        lsMenuCaption = drObject[lsMessageCol_MenuCaption].ToString();
                    }
                    else
                    {
                        lsMenuCaption = drObject["MenuCaption"].ToString();
                    }
                    lsFatherMenuID = drObject["FatherMenuID"].ToString();
                    lsPosition = drObject["Position"].ToString();
                    //---------------------------
                    // second part
                    // setting the values
                    //...........................
                    lsAux1 = lsCode;
                    // Codes without either prefix are only reported with the Exist text, and their
                    // rows are neither read from nor written to the database.
                    if (lsCode.IndexOf(callaza_i_sPrefixNamespace) != -1 || (callaza_i_sPrefixNamespace2 != "" ? lsCode.IndexOf(callaza_i_sPrefixNamespace2) != -1 : false))
                    {
                        if (oUserObjectsMD != null)
                        {
                            // The previous object's wrapper is released before a fresh
                            // UserObjectsMD is fetched for this code.
                            if (Marshal.IsComObject(oUserObjectsMD)) Marshal.ReleaseComObject(oUserObjectsMD);
                            oUserObjectsMD = null;
                        }

                        oUserObjectsMD = (UserObjectsMD)callaza_i_sboCompany.GetBusinessObject(BoObjectTypes.oUserObjectsMD);
                        // If GetByKey returns false, the object is new and every property is set
                        // from the row. If it returns true, the else branch clears stored lines
                        // and updates the object.
                        if (!oUserObjectsMD.GetByKey(lsCode))
                        {
                            oUserObjectsMD.Code = lsCode;
                            oUserObjectsMD.Name = lsName;
                            CALLAZA_m_SetUserObjectType(oUserObjectsMD, lsObjectType);
                            oUserObjectsMD.TableName = lsTableName;
                            // LogTableName is assigned only when the row gives a non-empty value.
                            if (lsLogTableName != null && lsLogTableName != "")
                            {
                                oUserObjectsMD.LogTableName = lsLogTableName;
                            }
                            oUserObjectsMD.CanCancel = (lsCanCancel == "Y" ? BoYesNoEnum.tYES : BoYesNoEnum.tNO);
                            oUserObjectsMD.CanClose = (lsCanClose == "Y" ? BoYesNoEnum.tYES : BoYesNoEnum.tNO);
                            oUserObjectsMD.CanCreateDefaultForm = (lsCanCreateDF == "Y" ? BoYesNoEnum.tYES : BoYesNoEnum.tNO);
                            oUserObjectsMD.CanDelete = (lsCanDelete == "Y" ? BoYesNoEnum.tYES : BoYesNoEnum.tNO);
                            oUserObjectsMD.CanFind = (lsCanFind == "Y" ? BoYesNoEnum.tYES : BoYesNoEnum.tNO);
                            oUserObjectsMD.CanLog = (lsCanLog == "Y" ? BoYesNoEnum.tYES : BoYesNoEnum.tNO);
                            oUserObjectsMD.CanYearTransfer = (lsCanYearTransfer == "Y" ? BoYesNoEnum.tYES : BoYesNoEnum.tNO);
                            oUserObjectsMD.ManageSeries = (lsManageSeries == "Y" ? BoYesNoEnum.tYES : BoYesNoEnum.tNO);
                            oUserObjectsMD.OverwriteDllfile = (lsOverwriteDllfile == "Y" ? BoYesNoEnum.tYES : BoYesNoEnum.tNO);
                            // ExtensionName is set only when given. CanArchive is set only
                            // together with it, and only when the UDO4 table exists.
                            if (!String.IsNullOrEmpty(lsExtensionName))
                            {
                                oUserObjectsMD.ExtensionName = lsExtensionName;
                                // lsCanArchive must nulled... does not exist without lsExtensionName
                                if (bEnhancedFormTable)
                                {
                                    oUserObjectsMD.CanArchive = (lsCanArchive == "Y" ? BoYesNoEnum.tYES : BoYesNoEnum.tNO);
                                }
                            }
                            // Enhanced-form flags, menu settings and the SRF handling all depend
                            // on UDO4 being present. Without it they are not set at all.
                            if (bEnhancedFormTable)
                            {
                                oUserObjectsMD.EnableEnhancedForm = (lsEnableEnhancedForm == "Y" ? BoYesNoEnum.tYES : BoYesNoEnum.tNO);
                                oUserObjectsMD.RebuildEnhancedForm = (lsRebuildEnhancedForm == "Y" ? BoYesNoEnum.tYES : BoYesNoEnum.tNO);
                                oUserObjectsMD.UseUniqueFormType = (lsUseUniqueFormType == "Y" ? BoYesNoEnum.tYES : BoYesNoEnum.tNO);
                                // The SRF is written after Add only when enhanced forms are
                                // enabled and the decoded SRF text is not empty.
                                if (lsEnableEnhancedForm == "Y" && lsFormSRF != "")
                                {
                                    bEnhancedFormIndicator = true;
                                }
                                oUserObjectsMD.MenuItem = (lsMenuItem == "Y" ? BoYesNoEnum.tYES : BoYesNoEnum.tNO);
                                if (lsMenuItem == "Y")
                                {
                                    oUserObjectsMD.MenuUID = lsMenuUID;
                                    oUserObjectsMD.MenuCaption = lsMenuCaption;
                                    // When MenuItem is 'Y', int.Parse of FatherMenuID and Position
                                    // throws on empty or non-numeric text, and the whole step is
                                    // aborted.
                                    oUserObjectsMD.FatherMenuID = int.Parse(lsFatherMenuID);
                                    oUserObjectsMD.Position = int.Parse(lsPosition);
                                }
                            }
                            //---------------------------
                            // third part
                            // ChildTables
                            //...........................
                            drChildTablesArray = drObject.GetChildRows(lsRelationChildTables);
                            // With no child rows, the ChildTables collection is not touched.
                            if (drChildTablesArray.Length != 0)
                            {
                                oUserObjectMD_ChildTables = null;
                                oUserObjectMD_ChildTables = oUserObjectsMD.ChildTables;
                                liCount = 0;
                                string lsChildTableName = "";
                                string lsChildLogTableName = "";
                                foreach (DataRow drChildTables in drChildTablesArray)
                                {
                                    if (liCount > 0)
                                    {
                                        oUserObjectMD_ChildTables.Add();
                                    }
                                    oUserObjectMD_ChildTables.SetCurrentLine(liCount);
                                    lsChildTableName = drChildTables["TableName"].ToString();
                                    lsChildLogTableName = drChildTables["LogTableName"].ToString();
                                    oUserObjectMD_ChildTables.TableName = lsChildTableName;
                                    oUserObjectMD_ChildTables.LogTableName = lsChildLogTableName;
                                    liCount++;
                                }
                            }
                            //---------------------------
                            // fourth part
                            // FindColumns
                            //...........................
                            drFindColumnsArray = drObject.GetChildRows(lsRelationFindColumns);
                            if (drFindColumnsArray.Length != 0)
                            {
                                oUserObjectMD_FindColumns = null;
                                oUserObjectMD_FindColumns = oUserObjectsMD.FindColumns;
                                liCount = 0;
                                string lsColumnAlias = "";
                                string lsColumnDescription = "";
                                foreach (DataRow drFindColumns in drFindColumnsArray)
                                {
                                    if (liCount > 0)
                                    {
                                        oUserObjectMD_FindColumns.Add();
                                    }
                                    oUserObjectMD_FindColumns.SetCurrentLine(liCount);
                                    lsColumnAlias = drFindColumns["ColumnAlias"].ToString();
                                    if (drFindColumns.Table.Columns.Contains(lsMessageCol_ColumnDescription))
                                    {
                                        lsColumnDescription = drFindColumns[lsMessageCol_ColumnDescription].ToString();
                                    }
                                    else
                                    {
                                        lsColumnDescription = drFindColumns["ColumnDescription"].ToString();
                                    }
                                    oUserObjectMD_FindColumns.ColumnAlias = lsColumnAlias;
                                    oUserObjectMD_FindColumns.ColumnDescription = lsColumnDescription;
                                    liCount++;
                                }
                            }
                            //---------------------------
                            // fifth part
                            // FormColumns
                            //...........................
                            drFormColumnsArray = drObject.GetChildRows(lsRelationFormColumns);
                            if (drFormColumnsArray.Length != 0)
                            {
                                oUserObjectMD_FormColumns = oUserObjectsMD.FormColumns;
                                liCount = 0;
                                string lsFormColumnDescription = "";
                                foreach (DataRow drFormColumns in drFormColumnsArray)
                                {
                                    if (liCount > 0)
                                    {
                                        oUserObjectMD_FormColumns.Add();
                                    }
                                    oUserObjectMD_FormColumns.SetCurrentLine(liCount);
                                    // SonNumber must be integer text. int.Parse throws otherwise
                                    // and aborts the step.
                                    oUserObjectMD_FormColumns.SonNumber = int.Parse(drFormColumns["SonNumber"].ToString());
                                    oUserObjectMD_FormColumns.FormColumnAlias = drFormColumns["FormColumnAlias"].ToString();
                                    // The language column name is 'Form' plus the
                                    // ColumnDescription column name, such as
                                    // 'FormColumnDescriptionEN'. When it is absent,
                                    // 'FormColumnDescription' is used.
                                    if (drFormColumns.Table.Columns.Contains("Form" + lsMessageCol_ColumnDescription))
                                    {
                                        lsFormColumnDescription = drFormColumns["Form" + lsMessageCol_ColumnDescription].ToString();
                                    }
                                    else
                                    {
                                        lsFormColumnDescription = drFormColumns["FormColumnDescription"].ToString();
                                    }
                                    oUserObjectMD_FormColumns.FormColumnDescription = lsFormColumnDescription;
                                    // Editable is read from the form-column row only when UDO4
                                    // exists. Otherwise the column need not be present.
                                    if (bEnhancedFormTable)
                                    {
                                        oUserObjectMD_FormColumns.Editable = (drFormColumns["Editable"].ToString() == "Y" ? BoYesNoEnum.tYES : BoYesNoEnum.tNO);
                                    }
                                    liCount++;
                                }
                            }
                            if (bEnhancedFormTable)
                            {
                                //---------------------------
                                // sixth part
                                // EnhancedFormColumns
                                //...........................
                                drEnhancedFormColumnsArray = drObject.GetChildRows(lsRelationEnhancedFormColumns);
                                // Enhanced form columns are filled only when UDO4 exists and the
                                // object has such child rows.
                                if (drEnhancedFormColumnsArray.Length != 0)
                                {
                                    oUserObjectMD_EnhancedFormColumns = oUserObjectsMD.EnhancedFormColumns;
                                    liCount = 0;
                                    string lsColumnDescription = "";
                                    foreach (DataRow drEnhancedFormColumns in drEnhancedFormColumnsArray)
                                    {
                                        if (liCount > 0)
                                        {
                                            oUserObjectMD_EnhancedFormColumns.Add();
                                        }
                                        oUserObjectMD_EnhancedFormColumns.SetCurrentLine(liCount);
                                        oUserObjectMD_EnhancedFormColumns.ChildNumber = int.Parse(drEnhancedFormColumns["ChildNumber"].ToString());
                                        oUserObjectMD_EnhancedFormColumns.ColumnAlias = drEnhancedFormColumns["ColumnAlias"].ToString();
                                        if (drEnhancedFormColumns.Table.Columns.Contains(lsMessageCol_ColumnDescription))
                                        {
                                            lsColumnDescription = drEnhancedFormColumns[lsMessageCol_ColumnDescription].ToString();
                                        }
                                        else
                                        {
                                            lsColumnDescription = drEnhancedFormColumns["ColumnDescription"].ToString();
                                        }
                                        oUserObjectMD_EnhancedFormColumns.ColumnDescription = lsColumnDescription;
                                        oUserObjectMD_EnhancedFormColumns.Editable = (drEnhancedFormColumns["Editable"].ToString() == "Y" ? BoYesNoEnum.tYES : BoYesNoEnum.tNO);
                                        oUserObjectMD_EnhancedFormColumns.ColumnIsUsed = (drEnhancedFormColumns["ColumnIsUsed"].ToString() == "Y" ? BoYesNoEnum.tYES : BoYesNoEnum.tNO);
                                        // ColumnNumber is optional: an empty text leaves the
                                        // property as the line has it, and any other text must be
                                        // an integer.
                                        if (drEnhancedFormColumns["ColumnNumber"].ToString() != "")
                                        {
                                            oUserObjectMD_EnhancedFormColumns.ColumnNumber = int.Parse(drEnhancedFormColumns["ColumnNumber"].ToString());
                                        }
                                        liCount++;
                                    }
                                }
                            }
                            //---------------------------
                            // end 
                            // "Add"
                            //...........................
                            if (oUserObjectsMD.Add() == 0)
                            {
                                if (bEnhancedFormIndicator)
                                {
                                    // The SRF is written only after a successful Add, by a direct
                                    // UPDATE of OUDO keyed by the code. A non-empty return means
                                    // that UPDATE failed.
                                    string lsErrMessage = this.CALLAZA_m_UpdateFormSrf(lsCode, lsFormSRF);
                                    if (lsErrMessage != "")
                                    {
                                        bRelease = false;
                                        // Both lines go through CALLAZA_m_AlignMessage. The event
                                        // carries the second one, the error text from the UPDATE.
                                        lsMessage = CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(this.callaza_i_swLog, callaza_i_clsAddOn, this.callaza_i_iProcessMessageWidth, lsCode + this.callaza_i_sDistance + this.callaza_i_sGenChyba, this.callaza_i_sDistance);
                                        lsMessage = CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(this.callaza_i_swLog, callaza_i_clsAddOn, this.callaza_i_iProcessMessageWidth, lsErrMessage, this.callaza_i_sDistance);
                                    }
                                    else
                                    {
                                        // After a successful Add with a form update the line
                                        // carries the Exist text, while a plain Add carries GenOK.
                                        lsMessage = CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(this.callaza_i_swLog, callaza_i_clsAddOn, this.callaza_i_iProcessMessageWidth, lsCode + this.callaza_i_sDistance + this.callaza_i_sExist, this.callaza_i_sDistance);
                                    }
                                }
                                else
                                {
                                    lsMessage = CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(this.callaza_i_swLog, callaza_i_clsAddOn, this.callaza_i_iProcessMessageWidth, lsCode + this.callaza_i_sDistance + this.callaza_i_sGenOK, this.callaza_i_sDistance);
                                }
                            }
                            else
                            {
                                // A non-zero Add result marks the run failed and logs under
                                // 'CreateUserObjects'. The loop then goes on with the next object.
                                bRelease = false;
                                lsMessage = CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(this.callaza_i_swLog, callaza_i_clsAddOn, this.callaza_i_iProcessMessageWidth, lsCode + this.callaza_i_sDistance + this.callaza_i_sGenChyba, this.callaza_i_sDistance);
                                CALLAZA_UpgradeLog.CALLAZA_m_ErrorWriteLog(this.callaza_i_swLog, callaza_i_clsAddOn, "CreateUserObjects");
                            }
                        }
                        else
                        {
                            // clean tables....
                            if (Marshal.IsComObject(oUserObjectsMD)) Marshal.ReleaseComObject(oUserObjectsMD);
                            // The loaded object is released before the deletes. A fresh one is
                            // fetched after them, so the metadata is read only after the stored
                            // rows are gone.
                            oUserObjectsMD = null;

                            // Rows keyed by this code are removed from UDO2 and UDO3, and from
                            // UDO4 when that table exists, before the object is fetched again.
                            // Quotes in the code are doubled for the literals.
                            string lsqueryUDO2 = "DELETE FROM \"UDO2\" WHERE \"Code\"='" + lsCode.Replace("'", "''") + "'";
                            CALLAZA_DataSupply callaza_DataSupply = new CALLAZA_DataSupply(callaza_i_sboCompany, lsqueryUDO2);
                            callaza_DataSupply.Dispose();
                            string lsSQL = "DELETE FROM \"UDO3\" WHERE \"Code\"=N'" + lsCode.Replace("'", "''") + "'";
                            this.callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(lsSQL);
                            if (bEnhancedFormTable)
                            {
                                lsSQL = "DELETE FROM \"UDO4\" WHERE \"Code\"=N'" + lsCode.Replace("'", "''") + "'";
                                this.callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(lsSQL);
                            }
                            oUserObjectsMD = (UserObjectsMD)callaza_i_sboCompany.GetBusinessObject(BoObjectTypes.oUserObjectsMD);
                            // and update
                            if (oUserObjectsMD.GetByKey(lsCode))
                            {
                                // Properties are assigned only when the stored value differs from
                                // the row, so an unchanged object gets fewer writes before Update.
                                if (oUserObjectsMD.Name != lsName)
                                {
                                    oUserObjectsMD.Name = lsName;
                                }
                                // Each flag is written only when the stored and wanted values
                                // differ: stored tYES with data other than 'Y', or stored tNO with
                                // data 'Y'. The value written is the same as in the new-object
                                // path.
                                if ((oUserObjectsMD.CanCancel == BoYesNoEnum.tYES && lsCanCancel != "Y") || (oUserObjectsMD.CanCancel == BoYesNoEnum.tNO && lsCanCancel == "Y"))
                                {
                                    oUserObjectsMD.CanCancel = (lsCanCancel == "Y" ? BoYesNoEnum.tYES : BoYesNoEnum.tNO);
                                }
                                if ((oUserObjectsMD.CanClose == BoYesNoEnum.tYES && lsCanClose != "Y") || (oUserObjectsMD.CanClose == BoYesNoEnum.tNO && lsCanClose == "Y"))
                                {
                                    oUserObjectsMD.CanClose = (lsCanClose == "Y" ? BoYesNoEnum.tYES : BoYesNoEnum.tNO);
                                }
                                if ((oUserObjectsMD.CanCreateDefaultForm == BoYesNoEnum.tYES && lsCanCreateDF != "Y") || (oUserObjectsMD.CanCreateDefaultForm == BoYesNoEnum.tNO && lsCanCreateDF == "Y"))
                                {
                                    oUserObjectsMD.CanCreateDefaultForm = (lsCanCreateDF == "Y" ? BoYesNoEnum.tYES : BoYesNoEnum.tNO);
                                }
                                if ((oUserObjectsMD.CanDelete == BoYesNoEnum.tYES && lsCanDelete != "Y") || (oUserObjectsMD.CanDelete == BoYesNoEnum.tNO && lsCanDelete == "Y"))
                                {
                                    oUserObjectsMD.CanDelete = (lsCanDelete == "Y" ? BoYesNoEnum.tYES : BoYesNoEnum.tNO);
                                }
                                if ((oUserObjectsMD.CanFind == BoYesNoEnum.tYES && lsCanFind != "Y") || (oUserObjectsMD.CanFind == BoYesNoEnum.tNO && lsCanFind == "Y"))
                                {
                                    oUserObjectsMD.CanFind = (lsCanFind == "Y" ? BoYesNoEnum.tYES : BoYesNoEnum.tNO);
                                }
                                if ((oUserObjectsMD.CanLog == BoYesNoEnum.tYES && lsCanLog != "Y") || (oUserObjectsMD.CanLog == BoYesNoEnum.tNO && lsCanLog == "Y"))
                                {
                                    oUserObjectsMD.CanLog = (lsCanLog == "Y" ? BoYesNoEnum.tYES : BoYesNoEnum.tNO);
                                }
                                if ((oUserObjectsMD.CanYearTransfer == BoYesNoEnum.tYES && lsCanYearTransfer != "Y") || (oUserObjectsMD.CanYearTransfer == BoYesNoEnum.tNO && lsCanYearTransfer == "Y"))
                                {
                                    oUserObjectsMD.CanYearTransfer = (lsCanYearTransfer == "Y" ? BoYesNoEnum.tYES : BoYesNoEnum.tNO);
                                }
                                if ((oUserObjectsMD.OverwriteDllfile == BoYesNoEnum.tYES && lsOverwriteDllfile != "Y") || (oUserObjectsMD.OverwriteDllfile == BoYesNoEnum.tNO && lsOverwriteDllfile == "Y"))
                                {
                                    oUserObjectsMD.OverwriteDllfile = (lsOverwriteDllfile == "Y" ? BoYesNoEnum.tYES : BoYesNoEnum.tNO);
                                }
                                // CanArchive is written only when the extension name changed, and
                                // only when UDO4 exists. An unchanged extension name leaves
                                // CanArchive as stored.
                                if (oUserObjectsMD.ExtensionName != lsExtensionName)
                                {
                                    oUserObjectsMD.ExtensionName = lsExtensionName;
                                    // lsCanArchive must nulled... does not exist without lsExtensionName
                                    if (bEnhancedFormTable)
                                    {
                                        oUserObjectsMD.CanArchive = (lsCanArchive == "Y" ? BoYesNoEnum.tYES : BoYesNoEnum.tNO);
                                    }
                                }
                                // In this path the enhanced-form flags and menu settings are
                                // written every time, not compared first. The same int.Parse rules
                                // for FatherMenuID and Position apply.
                                if (bEnhancedFormTable)
                                {
                                    oUserObjectsMD.EnableEnhancedForm = (lsEnableEnhancedForm == "Y" ? BoYesNoEnum.tYES : BoYesNoEnum.tNO);
                                    oUserObjectsMD.RebuildEnhancedForm = (lsRebuildEnhancedForm == "Y" ? BoYesNoEnum.tYES : BoYesNoEnum.tNO);
                                    oUserObjectsMD.UseUniqueFormType = (lsUseUniqueFormType == "Y" ? BoYesNoEnum.tYES : BoYesNoEnum.tNO);
                                    if (lsEnableEnhancedForm == "Y" && lsFormSRF != "")
                                    {
                                        bEnhancedFormIndicator = true;
                                    }
                                    oUserObjectsMD.MenuItem = (lsMenuItem == "Y" ? BoYesNoEnum.tYES : BoYesNoEnum.tNO);
                                    if (lsMenuItem == "Y")
                                    {
                                        oUserObjectsMD.MenuUID = lsMenuUID;
                                        oUserObjectsMD.MenuCaption = lsMenuCaption;
                                        oUserObjectsMD.FatherMenuID = int.Parse(lsFatherMenuID);
                                        oUserObjectsMD.Position = int.Parse(lsPosition);
                                    }
                                }
                                //---------------------------
                                // third part
                                // ChildTables
                                //...........................
                                drChildTablesArray = drObject.GetChildRows(lsRelationChildTables);
                                // Child tables are rebuilt with the same first-line pattern as for
                                // a new object.
                                if (drChildTablesArray.Length != 0)
                                {
                                    oUserObjectMD_ChildTables = null;
                                    oUserObjectMD_ChildTables = oUserObjectsMD.ChildTables;
                                    liCount = 0;
                                    string lsChildTableName = "";
                                    string lsChildLogTableName = "";
                                    foreach (DataRow drChildTables in drChildTablesArray)
                                    {
                                        if (liCount > 0)
                                        {
                                            oUserObjectMD_ChildTables.Add();
                                        }
                                        oUserObjectMD_ChildTables.SetCurrentLine(liCount);
                                        lsChildTableName = drChildTables["TableName"].ToString();
                                        lsChildLogTableName = drChildTables["LogTableName"].ToString();
                                        oUserObjectMD_ChildTables.TableName = lsChildTableName;
                                        oUserObjectMD_ChildTables.LogTableName = lsChildLogTableName;
                                        liCount++;
                                    }
                                }
                                //---------------------------
                                // fourth part
                                // FindColumns
                                //...........................
                                drFindColumnsArray = drObject.GetChildRows(lsRelationFindColumns);
                                // Find columns are rebuilt the same way, with the language column
                                // preferred when present.
                                if (drFindColumnsArray.Length != 0)
                                {
                                    oUserObjectMD_FindColumns = null;
                                    oUserObjectMD_FindColumns = oUserObjectsMD.FindColumns;
                                    liCount = 0;
                                    string lsColumnAlias = "";
                                    string lsColumnDescription = "";
                                    foreach (DataRow drFindColumns in drFindColumnsArray)
                                    {
                                        if (liCount > 0)
                                        {
                                            oUserObjectMD_FindColumns.Add();
                                        }
                                        oUserObjectMD_FindColumns.SetCurrentLine(liCount);
                                        lsColumnAlias = drFindColumns["ColumnAlias"].ToString();
                                        if (drFindColumns.Table.Columns.Contains(lsMessageCol_ColumnDescription))
                                        {
                                            lsColumnDescription = drFindColumns[lsMessageCol_ColumnDescription].ToString();
                                        }
                                        else
                                        {
                                            lsColumnDescription = drFindColumns["ColumnDescription"].ToString();
                                        }
                                        oUserObjectMD_FindColumns.ColumnAlias = lsColumnAlias;
                                        oUserObjectMD_FindColumns.ColumnDescription = lsColumnDescription;
                                        liCount++;
                                    }
                                }
                                //---------------------------
                                // fifth part
                                // FormColumns
                                //...........................
                                drFormColumnsArray = drObject.GetChildRows(lsRelationFormColumns);
                                // Form columns are rebuilt. SonNumber must again be integer text.
                                if (drFormColumnsArray.Length != 0)
                                {
                                    oUserObjectMD_FormColumns = oUserObjectsMD.FormColumns;
                                    liCount = 0;
                                    string lsFormColumnDescription = "";
                                    foreach (DataRow drFormColumns in drFormColumnsArray)
                                    {
                                        if (liCount > 0)
                                        {
                                            oUserObjectMD_FormColumns.Add();
                                        }
                                        oUserObjectMD_FormColumns.SetCurrentLine(liCount);
                                        oUserObjectMD_FormColumns.SonNumber = int.Parse(drFormColumns["SonNumber"].ToString());
                                        oUserObjectMD_FormColumns.FormColumnAlias = drFormColumns["FormColumnAlias"].ToString();
                                        if (drFormColumns.Table.Columns.Contains("Form"+lsMessageCol_ColumnDescription))
                                        {
                                            lsFormColumnDescription = drFormColumns["Form" + lsMessageCol_ColumnDescription].ToString();
                                        }
                                        else
                                        {
                                            lsFormColumnDescription = drFormColumns["FormColumnDescription"].ToString();
                                        }
                                        oUserObjectMD_FormColumns.FormColumnDescription = lsFormColumnDescription;
                                        if (bEnhancedFormTable)
                                        {
                                            oUserObjectMD_FormColumns.Editable = (drFormColumns["Editable"].ToString() == "Y" ? BoYesNoEnum.tYES : BoYesNoEnum.tNO);
                                        }
                                        liCount++;
                                    }
                                }
                                if (bEnhancedFormTable)
                                {
                                    //---------------------------
                                    // sixth part
                                    // EnhancedFormColumns
                                    //...........................
                                    drEnhancedFormColumnsArray = drObject.GetChildRows(lsRelationEnhancedFormColumns);
                                    // Enhanced form columns are rebuilt only when UDO4 exists.
                                    if (drEnhancedFormColumnsArray.Length != 0)
                                    {
                                        oUserObjectMD_EnhancedFormColumns = oUserObjectsMD.EnhancedFormColumns;
                                        liCount = 0;
                                        string lsColumnDescription = "";
                                        foreach (DataRow drEnhancedFormColumns in drEnhancedFormColumnsArray)
                                        {
                                            if (liCount > 0)
                                            {
                                                oUserObjectMD_EnhancedFormColumns.Add();
                                            }
                                            oUserObjectMD_EnhancedFormColumns.SetCurrentLine(liCount);
                                            oUserObjectMD_EnhancedFormColumns.ChildNumber = int.Parse(drEnhancedFormColumns["ChildNumber"].ToString());
                                            oUserObjectMD_EnhancedFormColumns.ColumnAlias = drEnhancedFormColumns["ColumnAlias"].ToString();
                                            if (drEnhancedFormColumns.Table.Columns.Contains(lsMessageCol_ColumnDescription))
                                            {
                                                lsColumnDescription = drEnhancedFormColumns[lsMessageCol_ColumnDescription].ToString();
                                            }
                                            else
                                            {
                                                lsColumnDescription = drEnhancedFormColumns["ColumnDescription"].ToString();
                                            }
                                            oUserObjectMD_EnhancedFormColumns.ColumnDescription = lsColumnDescription;
                                            oUserObjectMD_EnhancedFormColumns.Editable = (drEnhancedFormColumns["Editable"].ToString() == "Y" ? BoYesNoEnum.tYES : BoYesNoEnum.tNO);
                                            oUserObjectMD_EnhancedFormColumns.ColumnIsUsed = (drEnhancedFormColumns["ColumnIsUsed"].ToString() == "Y" ? BoYesNoEnum.tYES : BoYesNoEnum.tNO);
                                            if (drEnhancedFormColumns["ColumnNumber"].ToString() != "")
                                            {
                                                oUserObjectMD_EnhancedFormColumns.ColumnNumber = int.Parse(drEnhancedFormColumns["ColumnNumber"].ToString());
                                            }
                                            liCount++;
                                        }
                                    }
                                }
                                //---------------------------
                                // end 
                                // "Update"
                                //...........................
                                if (oUserObjectsMD.Update() == 0)
                                {
                                    if (bEnhancedFormIndicator)
                                    {
                                        string lsErrMessage = this.CALLAZA_m_UpdateFormSrf(lsCode, lsFormSRF);
                                        if (lsErrMessage != "")
                                        {
                                            bRelease = false;
                                            lsMessage = CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(this.callaza_i_swLog, callaza_i_clsAddOn, this.callaza_i_iProcessMessageWidth, lsCode + this.callaza_i_sDistance + this.callaza_i_sGenChyba, this.callaza_i_sDistance);
                                            lsMessage = CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(this.callaza_i_swLog, callaza_i_clsAddOn, this.callaza_i_iProcessMessageWidth, lsErrMessage, this.callaza_i_sDistance);
                                        }
                                        else
                                        {
                                            // Updated objects are reported with the Exist text,
                                            // whether or not a form SRF was written.
                                            lsMessage = CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(this.callaza_i_swLog, callaza_i_clsAddOn, this.callaza_i_iProcessMessageWidth, lsCode + this.callaza_i_sDistance + this.callaza_i_sExist, this.callaza_i_sDistance);
                                        }
                                    }
                                    else
                                    {
                                        lsMessage = CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(this.callaza_i_swLog, callaza_i_clsAddOn, this.callaza_i_iProcessMessageWidth, lsCode + this.callaza_i_sDistance + this.callaza_i_sExist, this.callaza_i_sDistance);
                                    }
                                }
                                else
                                {
                                    // A non-zero Update result marks the run failed and logs under
                                    // 'CreateUserObjects'.
                                    bRelease = false;
                                    lsMessage = CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(this.callaza_i_swLog, callaza_i_clsAddOn, this.callaza_i_iProcessMessageWidth, lsCode + this.callaza_i_sDistance + this.callaza_i_sGenChyba, this.callaza_i_sDistance);
                                    CALLAZA_UpgradeLog.CALLAZA_m_ErrorWriteLog(this.callaza_i_swLog, callaza_i_clsAddOn, "CreateUserObjects");
                                }
                            }
                        }
                    }
                    else
                    {
                        // Codes matching neither prefix are reported with the Exist text and
                        // counted like the others.
                        lsMessage = CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(this.callaza_i_swLog, callaza_i_clsAddOn, this.callaza_i_iProcessMessageWidth, lsCode + this.callaza_i_sDistance + this.callaza_i_sExist, this.callaza_i_sDistance);
                    }
                    // Every object row advances the counter by one, because this step has no
                    // CLCreate skip.
                    callaza_a_iIncrementCount = callaza_a_iIncrementCount + 1;
                    lProgressBarincrementCount = callaza_a_iIncrementCount;
                    CALLAZA_InsertingEventArgs myArgs = new CALLAZA_InsertingEventArgs(lProgressBarmaxCounter, lProgressBarincrementCount, lsAux1, lsMessage);
                    this.CALLAZA_m_OnInserting(myArgs);
                }
            }

            catch (Exception ex)
            {
                // Errors from int.Parse, missing columns or SQL deletes all end here. They are
                // logged and rethrown with the step name to CALLAZA_m_DBGenerObjects.
                bRelease = false;
                CALLAZA_UpgradeLog.CALLAZA_m_ErrorWriteLog(this.callaza_i_swLog, callaza_i_clsAddOn, "CreateUserObjects");
                throw new Exception("CreateUserObjects :: " + ex.Message);
            }

            finally
            {
                // Releases the UserObjectsMD held for the last object, on every exit path.
                if (oUserObjectsMD != null)
                {
                    if (Marshal.IsComObject(oUserObjectsMD)) Marshal.ReleaseComObject(oUserObjectsMD);
                    oUserObjectsMD = null;
                }
            }
            return bRelease;
        }

        //---------------------------
        // method CALLAZA_m_SetUserObjectType
        //...........................
        private void CALLAZA_m_SetUserObjectType(UserObjectsMD callaza_a_sboUserObjectsMD, string callaza_a_sObjectType)
        {
            // Matching ignores case and surrounding spaces. Any text other than the two listed
            // leaves ObjectType unchanged.
            string lsObjectType = callaza_a_sObjectType.ToUpper().Trim();

            switch (lsObjectType)
            {
                case "BOUD_MASTERDATA":
                    callaza_a_sboUserObjectsMD.ObjectType = BoUDOObjType.boud_MasterData;
                    break;
                case "BOUD_DOCUMENT":
                    callaza_a_sboUserObjectsMD.ObjectType = BoUDOObjType.boud_Document;
                    break;
                default:
                    break;
            }
        }

        //---------------------------
        // method CALLAZA_m_UpdateFormSrf
        //...........................
        private string CALLAZA_m_UpdateFormSrf(string callaza_a_sCode, string callaza_a_sFormSRF)
        {
            // Returns an empty string on success. Otherwise it returns the text
            // CALLAZA_m_ExecSQLCommand gives back through its out parameter, or an exception
            // message; the callers treat any non-empty result as failure.
            string sRelease = "";
            try
            {
                // Quotes in both the SRF and the code are doubled, so a value like it's is written
                // as N'it''s'.
                string lsSQLQuery = "UPDATE \"OUDO\" SET \"NewFormSrf\"=N'" + callaza_a_sFormSRF.Replace("'", "''") + "' WHERE \"Code\"=N'" + callaza_a_sCode.Replace("'", "''") + "'";
                this.callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(lsSQLQuery, out sRelease);
            }

            catch (Exception ex)
            {
                // An exception is turned into its message and returned instead of thrown, so the
                // caller handles it like any other SQL error text.
                sRelease = ex.Message;
            }

            return sRelease;
        }
        
        //---------------------------
        // method CALLAZA_m_OnInserting
        //...........................
        private void CALLAZA_m_OnInserting(CALLAZA_InsertingEventArgs callaza_EventArgs)
        {
            // The event is raised synchronously, so a handler can set CALLAZA_p_Storno and the
            // next loop iteration will stop.
            if (callaza_Inserting != null) callaza_Inserting(this, callaza_EventArgs);
        }
    }
}

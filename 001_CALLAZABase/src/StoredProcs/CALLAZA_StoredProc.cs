/*
 * Executes a named stored procedure and reports its outcome as a CALLAZA_ResultSP. The public run
 * methods share one path. First, CALLAZA_m_VerifySP checks that the procedure exists. Then one
 * escaped literal per argument is appended to an EXEC text, which runs on a fresh recordset. The
 * rows are copied into a DataTable, and CALLAZA_m_GenerateResultSP classifies the first row.
 * Around this, each method joins the caller's transaction or opens its own, unless the flag
 * overload turns that off. The overloads differ in how argument types are chosen, whether
 * transactions are handled, and whether exceptions are returned or rethrown. The recordset field
 * and the XML flag are instance state used by every call.
 */
using System;
using System.Data;
using System.Globalization;

using TorneVoCOM;

namespace CALLAZA.Base.StoredProcs
{
    /// <summary>
    /// Runs a stored procedure through the DI API Company and wraps its rows, error code and
    /// message in a CALLAZA_ResultSP. The recordset field is shared by every call, so one instance
    /// must not run two procedures at the same time.
    /// </summary>
    public class CALLAZA_StoredProc
    {
        #region Atributes

        /// <summary>
        /// Used only to call CALLAZA_m_SetCultureInfoUS before the query runs and before cell
        /// values are turned into text.
        /// </summary>
        private CALLAZA.Base.AddOn.CALLAZA_AddOn callaza_i_clsAddOn = null;
        private TorneVoCOM.Company       callaza_i_sboCompany = null;
        /// <summary>
        /// Set to a new recordset inside a run method, then released and nulled in that method's
        /// finally block, so it holds a live object only during one call.
        /// </summary>
        private TorneVoCOM.Recordset     callaza_i_sboRecordset = null;

        /// <summary>
        /// Form key passed to CALLAZA_Lang together with a message id such as CALLAZA_m_RunSP_01 to
        /// fetch the error texts.
        /// </summary>
        private string callaza_i_sBaseFormName = "CALLAZA_StoredProc";
        /// <summary>
        /// False selects the field-by-field table builder; true selects the builder that tries the
        /// recordset's XML form first.
        /// </summary>
        private bool   callaza_i_bGetDataTableAsXML = false;
        
        #endregion

        #region Constructors

        public CALLAZA_StoredProc(CALLAZA.Base.AddOn.CALLAZA_AddOn callaza_a_clsAddOn, TorneVoCOM.Company callaza_a_sboCompany)
        {
            callaza_i_clsAddOn = callaza_a_clsAddOn;
            callaza_i_sboCompany = callaza_a_sboCompany;
        }

        #endregion

        #region Properties

        public TorneVoCOM.Company CALLAZA_p_SboCompany
        {
            get
            {
                return callaza_i_sboCompany;
            }
        }

        /// <summary>
        /// Write-only; the value stays in force for every later run on this instance until it is
        /// set again.
        /// </summary>
        public bool CALLAZA_p_GetDataTableAsXML
        {
            set
            {
                callaza_i_bGetDataTableAsXML = value;
            }
        }

        #endregion
        
        #region Public Methods

        /// <summary>
        /// Every failure is folded into the returned result instead of thrown: a missing procedure
        /// or any exception yields ErrorCode "CALLAZA_ERROR !!! " and an empty table.
        /// </summary>
        public CALLAZA_ResultSP CALLAZA_m_RunSP(string callaza_a_sNameSP, System.Collections.ArrayList callaza_a_alParams)
		{			
			// True when the caller already had a transaction open; in that case this method leaves
			// both commit and rollback to that caller.
			bool       _boIsInSboTransaction = false;
			CALLAZA_ResultSP callaza_l_fxrSPResult = null;
			System.Type callaza_l_typeType = null;
			System.Data.DataTable callaza_l_dtResult = null;			
			// Starts with a space so the appended arguments stay apart from the procedure name:
			// for arguments "a" and 5 this becomes " 'a', 5", and later "EXEC MySP 'a', 5".
			string callaza_l_sSQLCommand = " ";
			string callaza_l_sSpecChar = String.Empty;
			string callaza_l_sErrorMsg = String.Empty;

			try
			{
                #region Transaction

                // Is a SBO Transaction ?
                if (callaza_i_sboCompany.InTransaction)
                {
                    _boIsInSboTransaction = true;
                }
                else
                {
                    // Opens a transaction owned by this call; it is committed after the main block
                    // or rolled back in the catch.
                    callaza_i_sboCompany.StartTransaction();
                }

                #endregion

                #region Main
                // Checked first, so an unknown name never reaches DoQuery; if the existence query
                // itself fails, VerifySP throws, and the catch below turns that into an error
                // result.
                if (CALLAZA_m_VerifySP(callaza_a_sNameSP))
                {
                    // Create the recordset
                    callaza_i_sboRecordset = (TorneVoCOM.Recordset)callaza_i_sboCompany.GetBusinessObject(BoObjectTypes.BoRecordset);

                    // Parameters of any type other than String, Int32, Decimal, Double or DateTime
                    // are silently left out, but the comma is still decided by position. A trailing
                    // unsupported value therefore leaves a dangling ", " and the query fails.
                    int iCount = 0, iCountTotal = callaza_a_alParams.Count;
                    // A null element makes GetType throw; the catch then rolls back an owned
                    // transaction and returns an error result instead of running the query.
                    foreach (object callaza_c_CurrentParam in callaza_a_alParams)
                    {
                        iCount++;
                        callaza_l_typeType = callaza_c_CurrentParam.GetType();

                        // Find the type object
                        if (iCount == iCountTotal)
                        {
                            // The separator is chosen by position only: every value but the last
                            // is followed by a comma and a space.
                            callaza_l_sSpecChar = "";
                        }
                        else
                        {
                            callaza_l_sSpecChar = ", ";
                        }

                        switch (callaza_l_typeType.Name)
                        {
                            case "String":
                                // Single quotes are doubled so they stay inside the literal, so
                                // it's becomes 'it''s'.
                                callaza_l_sSQLCommand = callaza_l_sSQLCommand + "'" + callaza_c_CurrentParam.ToString().Replace("'", "''") + "'" + callaza_l_sSpecChar;
                                break;

                            case "Int32":
                                // Integers are written as bare digits without quotes.
                                callaza_l_sSQLCommand = callaza_l_sSQLCommand + callaza_c_CurrentParam.ToString() + callaza_l_sSpecChar;
                                break;

                            case "Decimal":
                            case "Double":
                                // Both numeric types are written with a dot as decimal separator
                                // and no grouping, so 1234.5 becomes 1234.5 whatever the thread
                                // culture.
                                callaza_l_sSQLCommand = callaza_l_sSQLCommand + CALLAZA_m_FormatNumericParam(callaza_c_CurrentParam) + callaza_l_sSpecChar;
                                break;

                            case "DateTime":
                                // Written as an eight-digit date without separators followed by a
                                // 24-hour time, a form SQL Server reads the same way under any
                                // language or date format setting; fractions of a second are
                                // dropped.
                                callaza_l_sSQLCommand = callaza_l_sSQLCommand + "'" + ((DateTime)callaza_c_CurrentParam).ToString("yyyyMMdd HH:mm:ss", CultureInfo.InvariantCulture) + "'" + callaza_l_sSpecChar;
                                break;
                        }
                    }

                    // Called before the query and again inside both table builders, ahead of the
                    // culture-dependent ToString calls that turn cell values into text.
                    callaza_i_clsAddOn.CALLAZA_m_SetCultureInfoUS();
                    
                    // Run SP
                    callaza_l_sSQLCommand = "EXEC " + callaza_a_sNameSP + callaza_l_sSQLCommand;
                    // With an empty argument list the text is just "EXEC MySP " and the procedure
                    // is called without arguments.
                    callaza_i_sboRecordset.DoQuery(callaza_l_sSQLCommand);

                    // Generate a DataTable for return
                    callaza_l_dtResult = null;
                    // The resulting table then goes through CALLAZA_m_GenerateResultSP, which
                    // reads the procedure's first row as error code and message.
                    if (callaza_i_bGetDataTableAsXML)
                    {
                        callaza_l_dtResult = CALLAZA_m_GetDataTableFromRecordSet(callaza_i_sboRecordset, true);
                    }
                    else
                    {
                        callaza_l_dtResult = CALLAZA_m_GetDataTableFromRecordSet(callaza_i_sboRecordset);
                    }

                    // Return data
                    callaza_l_fxrSPResult = CALLAZA_m_GenerateResultSP("0", callaza_l_dtResult);
                }
                else
                {
                    // No query runs on this path, yet an owned transaction is still committed
                    // below; the error code is this fixed text, not a value from the procedure.
                    callaza_l_fxrSPResult = new CALLAZA_ResultSP();
                    callaza_l_fxrSPResult.CALLAZA_p_ErrorCode = "CALLAZA_ERROR !!! ";
                    // The template's %par1% placeholder is replaced with the procedure name.
                    callaza_l_sErrorMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_RunSP_01");
                    callaza_l_sErrorMsg = callaza_l_sErrorMsg.Replace("%par1%", callaza_a_sNameSP);

                    callaza_l_fxrSPResult.CALLAZA_p_ErrorMsg = callaza_l_sErrorMsg;
                    callaza_l_fxrSPResult.CALLAZA_p_ResultTable = new System.Data.DataTable();
                }
                #endregion
                
                #region End of Transaction

                if(!_boIsInSboTransaction)
                {
                    // The commit happens whatever code the procedure's first row returned; only an
                    // exception leads to rollback.
                    callaza_i_sboCompany.EndTransaction(BoWfTransOpt.wf_Commit);
				}

                #endregion
			}
			catch(System.Exception ex)
			{
				if(!_boIsInSboTransaction)
				{
					// Skipped when the caller owns the transaction, so the caller decides whether
					// the rest of its work is undone.
					callaza_i_sboCompany.EndTransaction(BoWfTransOpt.wf_RollBack);
				}

				// Failure results bypass CALLAZA_m_GenerateResultSP, so SboReturnCode stays empty,
				// IsError keeps its default of true and IsResultTableNullRows stays true.
				callaza_l_fxrSPResult = new CALLAZA_ResultSP();
				callaza_l_fxrSPResult.CALLAZA_p_ErrorCode = "CALLAZA_ERROR !!! ";
                callaza_l_sErrorMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_RunSP_02");
                // The message is the localized text, the procedure name in braces, a line break
                // and the exception message.
                callaza_l_fxrSPResult.CALLAZA_p_ErrorMsg = callaza_l_sErrorMsg + " {" + callaza_a_sNameSP + "} : \r\n" + ex.Message;
                callaza_l_fxrSPResult.CALLAZA_p_ResultTable = new System.Data.DataTable();
			}
			finally
			{	            
				if(callaza_i_sboRecordset != null)
				{
					// Released on every path; nulling the field keeps a later call from touching a
					// released object.
					if (System.Runtime.InteropServices.Marshal.IsComObject(callaza_i_sboRecordset)) System.Runtime.InteropServices.Marshal.ReleaseComObject(callaza_i_sboRecordset);
					callaza_i_sboRecordset = null;
				}
			}

			return callaza_l_fxrSPResult;
		}

        /// <summary>
        /// Same as CALLAZA_m_RunSP, except that an exception is rethrown after rollback instead of
        /// being returned as a result. The iteration arguments are not read here.
        /// </summary>
        public CALLAZA_ResultSP CALLAZA_m_RunBatchSP(string callaza_a_sNameSP, System.Collections.ArrayList callaza_a_alParams, int callaza_a_iCurrentIteration, int callaza_a_iCountOfIterations)
        {
            bool _boIsInSboTransaction = false;
            CALLAZA_ResultSP callaza_l_fxrSPResult = null;
            System.Type callaza_l_typeType = null;
            System.Data.DataTable callaza_l_dtResult = null;
            string callaza_l_sSQLCommand = " ";
            string callaza_l_sSpecChar = String.Empty;
            string callaza_l_sErrorMsg = String.Empty;

            try
            {
                #region Transaction

                // Is a SBO Transaction ?
                if (callaza_i_sboCompany.InTransaction)
                {
                    _boIsInSboTransaction = true;
                }
                else
                {
                    callaza_i_sboCompany.StartTransaction();
                }

                #endregion

                #region Main

                // Validation, argument building, query and table building match the two-argument
                // CALLAZA_m_RunSP; only the message ids and the catch block differ.
                if (CALLAZA_m_VerifySP(callaza_a_sNameSP))
                {
                    // Create the recordset
                    callaza_i_sboRecordset = (TorneVoCOM.Recordset)callaza_i_sboCompany.GetBusinessObject(BoObjectTypes.BoRecordset);

                    int iCount = 0, iCountTotal = callaza_a_alParams.Count;
                    foreach (object callaza_c_CurrentParam in callaza_a_alParams)
                    {
                        iCount++;
                        callaza_l_typeType = callaza_c_CurrentParam.GetType();

                        // Find the type object
                        if (iCount == iCountTotal)
                        {
                            callaza_l_sSpecChar = "";
                        }
                        else
                        {
                            callaza_l_sSpecChar = ", ";
                        }

                        switch (callaza_l_typeType.Name)
                        {
                            case "String":
                                callaza_l_sSQLCommand = callaza_l_sSQLCommand + "'" + callaza_c_CurrentParam.ToString().Replace("'", "''") + "'" + callaza_l_sSpecChar;
                                break;

                            case "Int32":
                                callaza_l_sSQLCommand = callaza_l_sSQLCommand + callaza_c_CurrentParam.ToString() + callaza_l_sSpecChar;
                                break;

                            case "Decimal":
                            case "Double":
                                callaza_l_sSQLCommand = callaza_l_sSQLCommand + CALLAZA_m_FormatNumericParam(callaza_c_CurrentParam) + callaza_l_sSpecChar;
                                break;

                            case "DateTime":
                                callaza_l_sSQLCommand = callaza_l_sSQLCommand + "'" + ((DateTime)callaza_c_CurrentParam).ToString("yyyyMMdd HH:mm:ss", CultureInfo.InvariantCulture) + "'" + callaza_l_sSpecChar;
                                break;
                        }
                    }

                    callaza_i_clsAddOn.CALLAZA_m_SetCultureInfoUS();

                    // Run SP
                    callaza_l_sSQLCommand = "EXEC " + callaza_a_sNameSP + callaza_l_sSQLCommand;
                    callaza_i_sboRecordset.DoQuery(callaza_l_sSQLCommand);

                    // Generate a DataTable for return
                    callaza_l_dtResult = null;
                    if (callaza_i_bGetDataTableAsXML)
                    {
                        callaza_l_dtResult = CALLAZA_m_GetDataTableFromRecordSet(callaza_i_sboRecordset, true);
                    }
                    else
                    {
                        callaza_l_dtResult = CALLAZA_m_GetDataTableFromRecordSet(callaza_i_sboRecordset);
                    }

                    // Return data
                    callaza_l_fxrSPResult = CALLAZA_m_GenerateResultSP("0", callaza_l_dtResult);
                }
                else
                {
                    callaza_l_fxrSPResult = new CALLAZA_ResultSP();
                    callaza_l_fxrSPResult.CALLAZA_p_ErrorCode = "CALLAZA_ERROR !!! ";
                    
                    // Uses its own message ids, CALLAZA_m_RunBatchSP_01 and _02, with the same
                    // %par1% placeholder.
                    callaza_l_sErrorMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_RunBatchSP_01");
                    callaza_l_sErrorMsg = callaza_l_sErrorMsg.Replace("%par1%", callaza_a_sNameSP);

                    callaza_l_fxrSPResult.CALLAZA_p_ErrorMsg = callaza_l_sErrorMsg;
                    callaza_l_fxrSPResult.CALLAZA_p_ResultTable = new System.Data.DataTable();
                }

                #endregion

                #region End of Transaction

                if (!_boIsInSboTransaction)
                {
                    callaza_i_sboCompany.EndTransaction(BoWfTransOpt.wf_Commit);
                }

                #endregion
            }
            catch (System.Exception ex)
            {
                if (!_boIsInSboTransaction)
                {
                    // An owned transaction is rolled back before the exception leaves this method.
                    callaza_i_sboCompany.EndTransaction(BoWfTransOpt.wf_RollBack);
                }

                callaza_l_fxrSPResult = new CALLAZA_ResultSP();
                callaza_l_fxrSPResult.CALLAZA_p_ErrorCode = "CALLAZA_ERROR !!! ";

                callaza_l_sErrorMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_RunBatchSP_02");
                callaza_l_fxrSPResult.CALLAZA_p_ErrorMsg = callaza_l_sErrorMsg + " {" + callaza_a_sNameSP + "} : \r\n" + ex.Message;
                callaza_l_fxrSPResult.CALLAZA_p_ResultTable = new System.Data.DataTable();
                // The new exception carries only the original message after a fixed prefix; on
                // this path the caller receives the exception, not a result object.
                throw new System.Exception("CALLAZA_StroredProc :: RunSP :: " + ex.Message);
            }
            finally
            {
                if (callaza_i_sboRecordset != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(callaza_i_sboRecordset)) System.Runtime.InteropServices.Marshal.ReleaseComObject(callaza_i_sboRecordset);
                    callaza_i_sboRecordset = null;
                }
            }

            return callaza_l_fxrSPResult;
        }

        /// <summary>
        /// When callaza_a_bInTransaction is false, no transaction is started, committed or rolled
        /// back, whatever the Company state. Error texts here are fixed English rather than read
        /// from CALLAZA_Lang.
        /// </summary>
        public CALLAZA_ResultSP CALLAZA_m_RunSP(string callaza_a_sNameSP, System.Collections.ArrayList callaza_a_alParams, bool callaza_a_bInTransaction)
		{			
			// Stays false when callaza_a_bInTransaction is false; the end-of-transaction checks
			// also test that flag directly.
			bool       _boIsInSboTransaction = false;
			CALLAZA_ResultSP callaza_l_fxrSPResult = null;
			System.Type callaza_l_typeType = null;
			System.Data.DataTable callaza_l_dtResult = null;			
			string callaza_l_sSQLCommand = " ";
			string callaza_l_sSpecChar = String.Empty;

			try
			{
                #region Transaction

                // With the flag set, behaviour matches the two-argument overload: join the
                // caller's transaction or open one of its own.
                if (callaza_a_bInTransaction)
				{
					// Is a SBO Transaction ?
					if (callaza_i_sboCompany.InTransaction)
					{
						_boIsInSboTransaction = true;
					}
					else
					{
						callaza_i_sboCompany.StartTransaction();
					}
				}

                #endregion

                #region Main
                if (CALLAZA_m_VerifySP(callaza_a_sNameSP))
				{								
					// Create the recordset
					callaza_i_sboRecordset = (TorneVoCOM.Recordset)callaza_i_sboCompany.GetBusinessObject(BoObjectTypes.BoRecordset);

					int iCount = 0, iCountTotal = callaza_a_alParams.Count;
					foreach (object callaza_c_CurrentParam in callaza_a_alParams)
					{
						iCount ++;
						callaza_l_typeType = callaza_c_CurrentParam.GetType();

						// Find the type object
						if(iCount == iCountTotal)
						{
							callaza_l_sSpecChar = "";
						}
						else
						{
							callaza_l_sSpecChar = ", ";
						}

						switch(callaza_l_typeType.Name)
						{
							case "String":
								callaza_l_sSQLCommand = callaza_l_sSQLCommand + "'" + callaza_c_CurrentParam.ToString().Replace("'", "''") + "'" + callaza_l_sSpecChar;
								break;

							case "Int32":
								callaza_l_sSQLCommand = callaza_l_sSQLCommand + callaza_c_CurrentParam.ToString() + callaza_l_sSpecChar;
								break;

							case "Decimal":
							case "Double":
								callaza_l_sSQLCommand = callaza_l_sSQLCommand + CALLAZA_m_FormatNumericParam(callaza_c_CurrentParam) + callaza_l_sSpecChar;
								break;

							case "DateTime":
								callaza_l_sSQLCommand = callaza_l_sSQLCommand + "'" + ((DateTime)callaza_c_CurrentParam).ToString("yyyyMMdd HH:mm:ss", CultureInfo.InvariantCulture) + "'" + callaza_l_sSpecChar;
								break;
						}
					}

					callaza_i_clsAddOn.CALLAZA_m_SetCultureInfoUS();

					// Running SP
					callaza_l_sSQLCommand = "EXEC " + callaza_a_sNameSP + callaza_l_sSQLCommand;					
					callaza_i_sboRecordset.DoQuery(callaza_l_sSQLCommand);

					// Creating a DataTable for return
					callaza_l_dtResult = null;
                    if( callaza_i_bGetDataTableAsXML) 
                    { 
                        callaza_l_dtResult = CALLAZA_m_GetDataTableFromRecordSet(callaza_i_sboRecordset, true);
                    }
                    else 
                    { 
                        callaza_l_dtResult = CALLAZA_m_GetDataTableFromRecordSet(callaza_i_sboRecordset); 
                    }	
					
					// Return data
					callaza_l_fxrSPResult = CALLAZA_m_GenerateResultSP("0", callaza_l_dtResult);					
				}
				else
				{
					callaza_l_fxrSPResult = new CALLAZA_ResultSP();
					callaza_l_fxrSPResult.CALLAZA_p_ErrorCode = "CALLAZA_ERROR !!! ";					
					callaza_l_fxrSPResult.CALLAZA_p_ErrorMsg = "Stored procedure {" + callaza_a_sNameSP + "} not exist !";
					callaza_l_fxrSPResult.CALLAZA_p_ResultTable = new System.Data.DataTable();
				}
                #endregion

                #region End of Transaction

                // Both operands are plain bools, so the non-short-circuit & acts as a logical and:
                // commit only when the flag is set and this call opened the transaction.
                if (!_boIsInSboTransaction & callaza_a_bInTransaction)
				{
                    callaza_i_sboCompany.EndTransaction(BoWfTransOpt.wf_Commit);
				}

                #endregion
			}
			catch(System.Exception ex)
			{
                // Same test as the commit, so nothing is rolled back here when the flag is unset
                // or the caller owns the transaction.
                if (!_boIsInSboTransaction & callaza_a_bInTransaction)
				{
                    callaza_i_sboCompany.EndTransaction(BoWfTransOpt.wf_RollBack);
				}
				
				callaza_l_fxrSPResult = new CALLAZA_ResultSP();
				callaza_l_fxrSPResult.CALLAZA_p_ErrorCode = "CALLAZA_ERROR !!! ";				
				callaza_l_fxrSPResult.CALLAZA_p_ErrorMsg = "Stored procedure {" + callaza_a_sNameSP + "} : \r\n" + ex.Message;
				callaza_l_fxrSPResult.CALLAZA_p_ResultTable = new System.Data.DataTable();
			}
			finally
			{	            
				if(callaza_i_sboRecordset != null)
				{
					if (System.Runtime.InteropServices.Marshal.IsComObject(callaza_i_sboRecordset)) System.Runtime.InteropServices.Marshal.ReleaseComObject(callaza_i_sboRecordset);
					callaza_i_sboRecordset = null;
				}
			}

			return callaza_l_fxrSPResult;
		}

		public CALLAZA_ResultSP CALLAZA_m_RunSP(string callaza_a_sNameSP, System.Collections.ArrayList callaza_a_alParams, System.Collections.ArrayList callaza_a_alParamsType)
		{			
			bool       _boIsInSboTransaction = false;
			CALLAZA_ResultSP callaza_l_fxrSPResult = null;
			string     callaza_l_sCurrentParamType = "";
			System.Data.DataTable callaza_l_dtResult = null;
			int        iParamCount = 0;
			string     callaza_l_sSQLCommand = " ";
			string     callaza_l_sSpecChar = String.Empty;
			string     callaza_l_sErrorMsg = String.Empty;

			try
			{
                #region Transaction

                // Is a SBO Transaction ?
                if (callaza_i_sboCompany.InTransaction)
                {
                    _boIsInSboTransaction = true;
                }
                else
                {
                    callaza_i_sboCompany.StartTransaction();
                }

                #endregion

                #region Main
                if (CALLAZA_m_VerifySP(callaza_a_sNameSP))
				{
					// A length mismatch skips the query but still reaches the commit below.
					if(callaza_a_alParamsType.Count == callaza_a_alParams.Count)
					{					
						// Create the recordset
						callaza_i_sboRecordset = (TorneVoCOM.Recordset)callaza_i_sboCompany.GetBusinessObject(BoObjectTypes.BoRecordset);

						iParamCount = callaza_a_alParams.Count;
						for(int iCount = 0; iCount < iParamCount; iCount++)
						{
							// Upper-casing lets v and nv match too; a null type code makes
							// ToString throw, which ends in the catch as an error result.
							callaza_l_sCurrentParamType = callaza_a_alParamsType[iCount].ToString().ToUpper();
							if(iCount == iParamCount-1)
							{
								callaza_l_sSpecChar = "";
							}
							else
							{
								callaza_l_sSpecChar = ", ";
							}
							
							switch (callaza_l_sCurrentParamType)
							{
								case "V":									
									// Any value is turned into text with ToString and quoted, so
									// an integer 12 becomes '12'.
									callaza_l_sSQLCommand = callaza_l_sSQLCommand + "'" + callaza_a_alParams[iCount].ToString().Replace("'", "''") + "'" + callaza_l_sSpecChar;
									break;

                                case "NV":
                                    // Same escaping as V with an N prefix, so it's becomes
                                    // N'it''s' and is passed as a unicode literal.
                                    callaza_l_sSQLCommand = callaza_l_sSQLCommand + "N'" + callaza_a_alParams[iCount].ToString().Replace("'", "''") + "'" + callaza_l_sSpecChar;
                                    break;

                                case "I":
									callaza_l_sSQLCommand = callaza_l_sSQLCommand + CALLAZA_m_FormatNumericParam(callaza_a_alParams[iCount]) + callaza_l_sSpecChar;
									break;

							    case "D":									
									// A value that cannot be converted to decimal throws here and
									// becomes an error result through the catch.
									callaza_l_sSQLCommand = callaza_l_sSQLCommand + CALLAZA_m_FormatNumericParam(callaza_a_alParams[iCount]) + callaza_l_sSpecChar;
									break;
							}
						}

						callaza_i_clsAddOn.CALLAZA_m_SetCultureInfoUS();

						// Running SP
						callaza_l_sSQLCommand = "EXEC " + callaza_a_sNameSP + callaza_l_sSQLCommand;					
						callaza_i_sboRecordset.DoQuery(callaza_l_sSQLCommand);

						// Creating a DataTable for return
						callaza_l_dtResult = null;
                        if (callaza_i_bGetDataTableAsXML)
                        {
                            callaza_l_dtResult = CALLAZA_m_GetDataTableFromRecordSet(callaza_i_sboRecordset, true);
                        }
                        else
                        {
                            callaza_l_dtResult = CALLAZA_m_GetDataTableFromRecordSet(callaza_i_sboRecordset);
                        }						
				
						// Return data
						callaza_l_fxrSPResult = CALLAZA_m_GenerateResultSP("0", callaza_l_dtResult);	
					}
					else
					{
						callaza_l_fxrSPResult = new CALLAZA_ResultSP();
						callaza_l_fxrSPResult.CALLAZA_p_ErrorCode = "CALLAZA_ERROR !!! ";
                        // Message id CALLAZA_m_RunSP_03 is used only for the length mismatch.
                        callaza_l_sErrorMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_RunSP_03");
                        callaza_l_sErrorMsg = callaza_l_sErrorMsg.Replace("%par1%", callaza_a_sNameSP);
						callaza_l_fxrSPResult.CALLAZA_p_ErrorMsg = callaza_l_sErrorMsg;
						callaza_l_fxrSPResult.CALLAZA_p_ResultTable = new System.Data.DataTable();
					}
				}
				else
				{
					callaza_l_fxrSPResult = new CALLAZA_ResultSP();
					callaza_l_fxrSPResult.CALLAZA_p_ErrorCode = "CALLAZA_ERROR !!! ";
                    callaza_l_sErrorMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_RunSP_01");
                    callaza_l_sErrorMsg = callaza_l_sErrorMsg.Replace("%par1%", callaza_a_sNameSP);
					callaza_l_fxrSPResult.CALLAZA_p_ErrorMsg = callaza_l_sErrorMsg;
					callaza_l_fxrSPResult.CALLAZA_p_ResultTable = new System.Data.DataTable();
				}
                #endregion

                #region End of Transaction

                if(!_boIsInSboTransaction)
				{
                    callaza_i_sboCompany.EndTransaction(BoWfTransOpt.wf_Commit);
                }

                #endregion
            }
            catch(System.Exception ex)
			{
				if(!_boIsInSboTransaction)
				{
					callaza_i_sboCompany.EndTransaction(BoWfTransOpt.wf_RollBack);
				}
				
				callaza_l_fxrSPResult = new CALLAZA_ResultSP();
				callaza_l_fxrSPResult.CALLAZA_p_ErrorCode = "CALLAZA_ERROR !!! ";
                callaza_l_sErrorMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_RunSP_02");
                callaza_l_fxrSPResult.CALLAZA_p_ErrorMsg = callaza_l_sErrorMsg + " {" + callaza_a_sNameSP + "} : \r\n" + ex.Message;
                callaza_l_fxrSPResult.CALLAZA_p_ResultTable = new System.Data.DataTable();
			}
			finally
			{	            
				if(callaza_i_sboRecordset != null)
				{
					if (System.Runtime.InteropServices.Marshal.IsComObject(callaza_i_sboRecordset)) System.Runtime.InteropServices.Marshal.ReleaseComObject(callaza_i_sboRecordset);
					callaza_i_sboRecordset = null;
				}
			}

			return callaza_l_fxrSPResult;
		} 
        
        #endregion

        #region Private Methods

		/// <summary>
		/// Converts a number or numeric string to decimal with invariant rules and prints it with a
		/// dot separator. 2.50m stays 2.50 because decimal keeps its scale, and a double 0.1 gives
		/// 0.1. Doubles outside the decimal range, NaN and infinity throw OverflowException.
		/// </summary>
		private static string CALLAZA_m_FormatNumericParam(object callaza_a_oValue)
		{
			decimal callaza_l_dValue = Convert.ToDecimal(callaza_a_oValue, CultureInfo.InvariantCulture);
			return callaza_l_dValue.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Classifies a query result: with return code "0" and at least one row, column 0 of the
		/// first row holds the error code and column 1 the message. A first row ("0", ...) gives
		/// IsError false; ("15", "Bad item") gives IsError true, ErrorCode 15 and ErrorMsg Bad
		/// item. The shown callers always pass "0".
		/// </summary>
		private CALLAZA_ResultSP CALLAZA_m_GenerateResultSP(string callaza_a_sSboReturnCode, System.Data.DataTable callaza_a_dtResult)
		{
			CALLAZA_ResultSP callaza_l_fxrResult = new CALLAZA_ResultSP();
			callaza_l_fxrResult.CALLAZA_p_SboReturnCode = callaza_a_sSboReturnCode;
              
			// Return code = 0 -> OK for SBO_COM !
			if(callaza_a_sSboReturnCode == "0")
			{
				
				// DataTable have rows ?
				if(callaza_a_dtResult.Rows.Count != 0)
				{					
					// Error ?
					callaza_l_fxrResult.CALLAZA_p_ErrorCode = callaza_a_dtResult.Rows[0][0].ToString();

					// Only the exact text 0 counts as success; by string comparison "00" or " 0"
					// are errors.
					if (callaza_l_fxrResult.CALLAZA_p_ErrorCode == "0")
					{
						callaza_l_fxrResult.CALLAZA_p_IsError = false;
					}
					else
					{
						callaza_l_fxrResult.CALLAZA_p_IsError = true;
						// A second column is read whenever the code is not 0; with a single column
						// the index throws, and the run methods fold that into an error result.
						callaza_l_fxrResult.CALLAZA_p_ErrorMsg = callaza_a_dtResult.Rows[0][1].ToString();
					}
					
					// Cleared only when rows exist, so an empty result keeps the default true.
					callaza_l_fxrResult.CALLAZA_p_IsResultTableNullRows = false;
				}
				else
				{
					// An empty table counts as success with an empty error code.
					callaza_l_fxrResult.CALLAZA_p_IsError =  false;
				}
			}
			
			// The table is attached in every branch, an empty one included.
			callaza_l_fxrResult.CALLAZA_p_ResultTable = callaza_a_dtResult;

			return callaza_l_fxrResult;
		}

		/// <summary>
		/// Copies a recordset into a DataTable whose columns all hold text: one column per field
		/// name, then one row per record, stepping with MoveFirst and MoveNext.
		/// </summary>
		private System.Data.DataTable CALLAZA_m_GetDataTableFromRecordSet(TorneVoCOM.Recordset callaza_a_SboRecordSet)
		{
			System.Data.DataTable callaza_l_dtResult = new System.Data.DataTable();
			TorneVoCOM.Fields     oFields        = null;

			try
			{
				callaza_i_clsAddOn.CALLAZA_m_SetCultureInfoUS();

				// Creating Columns
				oFields = callaza_a_SboRecordSet.Fields;
				foreach(TorneVoCOM.Field oField in oFields)
				{
					// Columns.Add with only a name creates a string column; two fields with the
					// same name make it throw DuplicateNameException, which surfaces wrapped.
					callaza_l_dtResult.Columns.Add(oField.Name);
				}

				// Populating Data
				if(callaza_a_SboRecordSet.RecordCount > 0)
				{					
					// The count is read once and drives the loop, so MoveNext is called exactly
					// RecordCount times.
					int callaza_l_iRecordCount = callaza_a_SboRecordSet.RecordCount;
					string callaza_l_sCellValue;

					callaza_a_SboRecordSet.MoveFirst();

					for(int i = 0 ; i < callaza_l_iRecordCount; i ++)
					{
						DataRow oDataRow = callaza_l_dtResult.NewRow();
						
						foreach(TorneVoCOM.Field oField in oFields)
						{
							if (oField.Type == BoFieldTypes.db_Numeric)
							{
								// Numeric fields pass through decimal before the text conversion,
								// which uses the current thread culture.
								callaza_l_sCellValue = Convert.ToDecimal(oField.Value).ToString();
							}
							else
							{
								// A null Value would throw here and surface as the wrapped
								// exception below.
								callaza_l_sCellValue = oField.Value.ToString();
							}

							oDataRow[oField.Name] = callaza_l_sCellValue;
						}

						callaza_l_dtResult.Rows.Add(oDataRow);

                        // Step to next row
						callaza_a_SboRecordSet.MoveNext();
					}
				}
			}
			catch(System.Exception ex)
			{
				// Only the original message is carried, after a fixed prefix.
				throw new System.Exception("CALLAZA_StroredProc :: GetDataTableFromRecordSet :: " + ex.Message);
            }
            finally
			{
                if (oFields != null)
                {
                    // Each field object is released before the collection itself, on success and
                    // on failure.
                    foreach (Field callaza_l_oField in oFields)
                    {
                        if (System.Runtime.InteropServices.Marshal.IsComObject(callaza_l_oField)) System.Runtime.InteropServices.Marshal.ReleaseComObject(callaza_l_oField);
                    }

                    if (System.Runtime.InteropServices.Marshal.IsComObject(oFields)) System.Runtime.InteropServices.Marshal.ReleaseComObject(oFields);
                    oFields = null;
                }
			}

			return callaza_l_dtResult;
		}

        /// <summary>
        /// Tries to read the recordset through GetAsXML and falls back to the field-by-field copy
        /// when that call throws.
        /// </summary>
        private System.Data.DataTable CALLAZA_m_GetDataTableFromRecordSet(TorneVoCOM.Recordset callaza_a_SboRecordSet, bool a_bGetAsXML)
        {
            System.Data.DataTable callaza_l_dtResult = new System.Data.DataTable();
            TorneVoCOM.Fields oFields = null;

            try
            {
                callaza_i_clsAddOn.CALLAZA_m_SetCultureInfoUS();

                bool bDoQuery = false;
                try 
                { 
                   // Probe only: the output is discarded, and the XML is fetched again below when
                   // the probe succeeds.
                   callaza_a_SboRecordSet.GetAsXML();
                }
                catch 
                { 
                    bDoQuery = true; 
                }

                // The fallback repeats the copy done by the other overload, string columns and
                // numeric normalisation included.
                if (bDoQuery)
                {
                    // Cria as colunas
                    oFields = callaza_a_SboRecordSet.Fields;
                    foreach (TorneVoCOM.Field oField in oFields)
                    {
                        callaza_l_dtResult.Columns.Add(oField.Name);
                    }

                    // Preenche as linhas
                    if (callaza_a_SboRecordSet.RecordCount > 0)
                    {
                        int callaza_l_iRecordCount = callaza_a_SboRecordSet.RecordCount;
                        string callaza_l_sCellValue;

                        callaza_a_SboRecordSet.MoveFirst();

                        for (int i = 0; i < callaza_l_iRecordCount; i++)
                        {
                            DataRow oDataRow = callaza_l_dtResult.NewRow();

                            foreach (TorneVoCOM.Field oField in oFields)
                            {
                                if (oField.Type == BoFieldTypes.db_Numeric)
                                {
                                    callaza_l_sCellValue = Convert.ToDecimal(oField.Value).ToString();
                                }
                                else
                                {
                                    callaza_l_sCellValue = oField.Value.ToString();
                                }

                                oDataRow[oField.Name] = callaza_l_sCellValue;
                            }

                            callaza_l_dtResult.Rows.Add(oDataRow);

                            // Step to next row
                            callaza_a_SboRecordSet.MoveNext();
                        }
                    }

                }
                else
                {
                    // Only non-empty recordsets are parsed; an empty one gets its columns from
                    // Fields, so callers still see the column names.
                    if (callaza_a_SboRecordSet.RecordCount > 0)
                    {
                        System.IO.StringReader stringReader = new System.IO.StringReader(callaza_a_SboRecordSet.GetAsXML());

                        System.Data.DataSet ds = new System.Data.DataSet();
                        // Auto mode infers the schema from the XML itself, so the inferred columns
                        // are string-typed and named after the elements.
                        ds.ReadXml(stringReader, System.Data.XmlReadMode.Auto);

                        // Only the table for elements named row is kept; the DataTableCollection
                        // indexer returns null when no table has that name.
                        callaza_l_dtResult = ds.Tables["row"];
                    }
                    else
                    {
                        oFields = callaza_a_SboRecordSet.Fields;
                        foreach (TorneVoCOM.Field oField in oFields)
                        {
                            callaza_l_dtResult.Columns.Add(oField.Name);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("CALLAZA_StroredProc :: GetDataTableFromRecordSet :: " + ex.Message);
            }
            finally
            {
                if (oFields != null)
                {
                    foreach (Field callaza_l_oField in oFields)
                    {
                        if (System.Runtime.InteropServices.Marshal.IsComObject(callaza_l_oField)) System.Runtime.InteropServices.Marshal.ReleaseComObject(callaza_l_oField);
                    }

                    if (System.Runtime.InteropServices.Marshal.IsComObject(oFields)) System.Runtime.InteropServices.Marshal.ReleaseComObject(oFields);
                    oFields = null;
                }
            }

            return callaza_l_dtResult;
        }

        /// <summary>
        /// Returns true only when a procedure of this name exists in the dbo schema. The name is
        /// placed inside [dbo].[...], so it must be given without a schema prefix: MySP matches,
        /// dbo.MySP does not. A null name becomes empty and matches nothing.
        /// </summary>
        private bool CALLAZA_m_VerifySP(string callaza_a_sNameSP)
		{
			bool                       callaza_l_bResult    = false;
			CALLAZA.Base.DataSupply.CALLAZA_DataSupply callaza_l_clsDataSupply = null;
		
			// The callaza_parameter token is a placeholder, replaced next with the quote-doubled
			// procedure name.
			string callaza_l_sSQLCommand = @"select * from dbo.sysobjects where id = object_id(N'[dbo].[callaza_parameter]') and OBJECTPROPERTY(id, N'IsProcedure') = 1";
			try
			{				
				// SQL Command for get one SP
				callaza_l_sSQLCommand = callaza_l_sSQLCommand.Replace(@"callaza_parameter", (callaza_a_sNameSP ?? String.Empty).Replace("'", "''"));
				
				// Getting a Data-Supply for check SP
				callaza_l_clsDataSupply = CALLAZA_m_GetDataSupply(callaza_l_sSQLCommand);

				// Check if SP Exist
				if (callaza_l_clsDataSupply.CALLAZA_p_Rows.Count > 0)
				{
					// Any returned row counts as a match; the row content is not read.
					callaza_l_bResult = true;
				}
			}
			catch(System.Exception ex)
			{
				throw new System.Exception("CALLAZA_StroredProc :: VerifySP :: " + ex.Message);
			}
			finally
			{									
				if(callaza_l_clsDataSupply != null)
				{
					// Disposed on every path, including after a query failure.
					callaza_l_clsDataSupply.Dispose();
				}					
			}

			return callaza_l_bResult;
		}

		/// <summary>
		/// Runs the given SQL through a new CALLAZA_DataSupply on the shared Company, wrapping any
		/// failure with a fixed prefix.
		/// </summary>
		private CALLAZA.Base.DataSupply.CALLAZA_DataSupply CALLAZA_m_GetDataSupply(string callaza_a_sSQLCommand)
		{
			CALLAZA.Base.DataSupply.CALLAZA_DataSupply callaza_l_clsResult = null;
			try
			{
				callaza_l_clsResult = new CALLAZA.Base.DataSupply.CALLAZA_DataSupply(callaza_i_sboCompany, callaza_a_sSQLCommand);
			}
			catch(System.Exception ex)
			{
				throw new System.Exception("CALLAZA_StroredProc :: GetDataSupply :: " + ex.Message);
			}

			return callaza_l_clsResult;
		}

		/// <summary>
		/// Same wrapping for a CALLAZA_DataSupply built from an existing recordset.
		/// </summary>
		private CALLAZA.Base.DataSupply.CALLAZA_DataSupply CALLAZA_m_GetDataSupply(TorneVoCOM.Recordset callaza_a_sboRecordset)
		{
			CALLAZA.Base.DataSupply.CALLAZA_DataSupply callaza_l_clsResult = null;
			try
			{
				callaza_l_clsResult = new CALLAZA.Base.DataSupply.CALLAZA_DataSupply(callaza_a_sboRecordset);
			}
			catch(System.Exception ex)
			{
				throw new System.Exception("CALLAZA_StroredProc :: GetDataSupply :: " + ex.Message);
			}

			return callaza_l_clsResult;
		}

		#endregion
	}
}

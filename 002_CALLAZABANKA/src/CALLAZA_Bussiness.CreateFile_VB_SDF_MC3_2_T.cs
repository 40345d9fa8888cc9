/*
 * Builds bank payment-order files for one payment series in four layouts. Two are fixed-width
 * layouts with one line per payment, the second adding partner address, partner bank and IBAN. The
 * other two are tagged multi-line layouts with a forced extension and count/sum trailer lines.
 * Every method follows the same path: fill a query template with the series and a grouped flag,
 * fetch the rows, and stop with a localized message if the stored procedure returned an ERR table.
 * It then reserves the next file name from the database, writes the rows and marks the file
 * read-only and archive. On any exception the partial file is deleted, the series' delete
 * statement is run and the exception text is shown; the methods share only instance members such
 * as query templates, the error-message field and the SAP application object.
 */
using System;
using TorneVoCOM;
using SAPbouiCOM;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.IO;

namespace CALLAZA.BANKA
{
	public partial class CALLAZA_Bussiness : Base.Bussiness.CALLAZA_Bussiness
	{

        /// <summary>
        /// Writes the batch in the fixed-width VB-SDF-T layout, one line per payment row. Returns
        /// true only when the file is complete and set read-only. callaza_a_sOutputFile stays empty
        /// on every early return before the writer is opened.
        /// </summary>
        private bool CALLAZA_m_CreateFile_VB_SDF_T(string callaza_a_sStrOut,
												string callaza_a_sPathOut,
												string callaza_a_sFileName,
												string callaza_a_sExt,
												int callaza_a_iLength,
												string callaza_a_sPayMethCod,
												bool callaza_a_bGroupPayments,
												string callaza_a_sSeries,
												out string callaza_a_sOutputFile)
		{

			// Stays false on every early return and in the catch; only the last statement of the
			// try sets it to true.
			bool						bRes							= false;

			// Assigned first because an out parameter must be set on every path, including the
			// early returns.
			callaza_a_sOutputFile	= "";

			// Declared outside the try so the catch can tell whether the file was opened
			// (non-null) and must be closed and deleted.
			System.IO.StreamWriter		sw								= null;
			string						callaza_l_sQuery						= "";

			try
			{
				int						i								= 0;

				string					sRow;
				string					sColumn;

				// This empty table is replaced by whichever query branch runs below.
				System.Data.DataTable	callaza_l_dtPayments				= new System.Data.DataTable();

				//*** GROUPED
				if ( callaza_a_bGroupPayments )
				{
					// MSSQL DB query 

					callaza_l_sQuery	= callaza_i_sSelectPLPR_01.Replace("callaza_parameter(Series)", callaza_a_sSeries);
				    // The two branches differ only in the value put into the Grouped placeholder:
				    // 1 for grouped payments, 0 for single ones. The series text is substituted
				    // into the template as it stands.
				    callaza_l_sQuery = callaza_l_sQuery.Replace("callaza_parameter(Grouped)", "1");
					callaza_l_dtPayments	= CALLAZA_m_GetDataTable(callaza_l_sQuery);
				}
				else
				{
					// MSSQL DB query 

					callaza_l_sQuery	= callaza_i_sSelectPLPR_01.Replace("callaza_parameter(Series)", callaza_a_sSeries);
					callaza_l_sQuery = callaza_l_sQuery.Replace("callaza_parameter(Grouped)", "0");

                    callaza_l_dtPayments = CALLAZA_m_GetDataTable(callaza_l_sQuery);
				}

				//***

				// Error in stored procedure 

                if (   callaza_l_dtPayments != null
                    && callaza_l_dtPayments.Rows.Count			== 1
                    && callaza_l_dtPayments.Columns.Count			== 1
                    && callaza_l_dtPayments.Columns[0].ColumnName == "ERR")
                {
					// The stored procedure reports failure as one row with one column named ERR;
					// that single value is the code used to look up a localized message.
					string callaza_l_sErrCode = callaza_l_dtPayments.Rows[0][0].ToString();

					callaza_i_sErrMsg	= Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_SP", callaza_l_sErrCode);
					// The placeholder %par1% in the looked-up text becomes a CRLF line break for
					// the message box.
					callaza_i_sErrMsg	= callaza_i_sErrMsg.Replace("%par1%",
															"\r\n");

					CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg,
													1,
													"OK",
													"",
													"");

					// Returns false before any file name is reserved or file opened.
					return bRes;
				}

				//*** 

				// 04/2018: Get next file name from DB
				if (CALLAZA_m_GetNextFileNameDB(callaza_a_sStrOut, 
					callaza_a_sPathOut,
					callaza_a_sFileName,
					callaza_a_sExt,
					callaza_a_iLength, 
					callaza_a_sSeries, 
					out callaza_a_sFileName) == false)
				{
					// The reserved name comes back through the same parameter as out, replacing
					// the value the caller passed; on failure false is returned and no file is
					// created.
					return bRes;
				}

				callaza_a_sFileName.Substring(callaza_a_sFileName.Length - callaza_a_iLength);

				//***

				sw	= new System.IO.StreamWriter(callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt,
												false,
												System.Text.Encoding.Default);

				// The out path is set only after the writer opened, so an exception while opening
				// leaves it empty.
				callaza_a_sOutputFile	= callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt;

				// Own bank data for the payment method; its account entry fills the debit-account
				// column of every row.
				Hashtable		callaza_l_htMyBank		= CALLAZA_m_GetMyBankInfo(callaza_a_sPayMethCod,
																			false);

				foreach (DataRow callaza_l_drPayment in callaza_l_dtPayments.Rows )
				{

					i++;

					// Each column is forced to an exact width: PadRight or PadLeft fills short
					// values and Substring(0, n) cuts long ones from the right. For example,
					// currency "EU" becomes "EU " and a four-letter value keeps only its first
					// three letters.
					sColumn	= callaza_l_drPayment["DocCur"].ToString().PadRight(3, ' ').Substring(0,3);
					sRow	= sColumn;

					// The amount text is parsed to decimal and formatted with two decimals, then
					// left-filled with zeros to at least 12 characters; no Substring follows, so
					// this field is never cut.
					sColumn	= CALLAZA_m_TransformNumberToString(CALLAZA_m_ParseDecimal(callaza_l_drPayment["Amount"].ToString()),
															2,
															false);
					sColumn	= sColumn.PadLeft(12, '0');
					sRow	+= sColumn;

					// Own account number without its prefix, zero-filled and cut to 10 characters,
					// so 123456 becomes 0000123456.
					sColumn	= CALLAZA_m_GetAccountOnlyFromAccount(callaza_l_htMyBank["account"].ToString()).PadLeft(10, '0').Substring(0, 10);
					sRow	+= sColumn;

					// The current date from the helper, not a value from the row; its width is
					// whatever the helper returns.
					sColumn	= CALLAZA_m_GetCurrentDateForSQL(false);
					sRow	+= sColumn;

					// DueDate goes in exactly as the query returns it, so its format and width
					// come from the query.
					sColumn	= callaza_l_drPayment["DueDate"].ToString();
					sRow	+= sColumn;

					sColumn	= CALLAZA_m_GetAccountOnlyFromAccount(callaza_l_drPayment["Account"].ToString()).PadLeft(10, '0').Substring(0, 10);
					sRow	+= sColumn;

					// Counterpart account prefix, zero-filled to 6; a prefix the helper returns as
					// empty becomes 000000.
					sColumn	= CALLAZA_m_GetPrefixOnlyFromAccount(callaza_l_drPayment["Account"].ToString()).PadLeft(6, '0').Substring(0, 6);
					sRow	+= sColumn;

					// Bank code cleaned by the helper, then space-filled on the right to 4
					// characters.
					sColumn	= CALLAZA_m_GetPureBankCode(callaza_l_drPayment["BankCode"].ToString()).PadRight(4, ' ').Substring(0, 4);
					sRow	+= sColumn;

					sColumn	= callaza_l_drPayment["CardName"].ToString().PadRight(20, ' ').Substring(0, 20);
					sRow	+= sColumn;

					// 04/2018: zmena z explicit regex na ConstantSymbol zo SAP
					sColumn = callaza_l_drPayment["ConsSym"].ToString().PadLeft(4, '0').Substring(0, 4);
					sRow	+= sColumn;

					//****************************************************
					// This file format requires Avizo number primary
					// 15/03/2018: priorita Avizo (Assign) pred VarSym, len ak je prazdny
					if ( callaza_l_drPayment["Avizo"].ToString() != "" )
					{
						// Avizo is used whenever it is non-empty and VarSym only when Avizo is
						// empty; either value is zero-filled and cut to 10 digits.
						sColumn	= callaza_l_drPayment["Avizo"].ToString().PadLeft(10, '0').Substring(0,10);
					}
					else
					{
						sColumn	= callaza_l_drPayment["VarSym"].ToString().PadLeft(10, '0').Substring(0,10);
					}

					sRow	+= sColumn;
					//****************************************************

					sColumn	= callaza_l_drPayment["SpecSym"].ToString().PadLeft(10, '0').Substring(0, 10);
					sRow	+= sColumn;

					// Literal 1 written in every row between the specific symbol and the document
					// number.
					sRow	+= "1";

					// DocNum and the note fill 35-character text fields; two blank 35-character
					// fields then close the row.
					sColumn	= callaza_l_drPayment["DocNum"].ToString().PadRight(35, ' ').Substring(0,35);
					sRow	+= sColumn;

					sColumn	= callaza_l_drPayment["Pozn"].ToString().PadRight(35, ' ').Substring(0,35);
					sRow	+= sColumn;

					sColumn	= "".PadRight(35, ' ').Substring(0,35);
					sRow	+= sColumn;

					sColumn	= "".PadRight(35, ' ').Substring(0,35);
					sRow	+= sColumn;

					// One line per payment row; an empty result table produces an empty file that
					// still counts as success.
					sw.WriteLine(sRow);
				}
				
				// Closing before SetAttributes flushes the data and releases the handle before the
				// file is marked read-only.
				sw.Flush();
				sw.Close();

				// Read-only plus archive; success is reported only once this call has succeeded.
				System.IO.File.SetAttributes(callaza_a_sOutputFile, FileAttributes.ReadOnly | FileAttributes.Archive);

				bRes	= true;
			}
			catch (Exception e)
			{
				// Any exception lands here, including ones thrown before the writer existed; then
				// sw is null and no file is touched.
				if ( sw != null )
				{
					try
					{
						sw.Close();
						// The assignment inside the argument puts the full path back into the out
						// parameter, so the caller receives the path of the deleted file. Failures
						// to close or delete are ignored.
						System.IO.File.Delete(callaza_a_sOutputFile	= callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt);
					}
					catch
					{
					}
				}

				try
				{
					// With a non-empty series its delete statement is run; any error here is
					// swallowed so the message box below always appears.
					if ( callaza_a_sSeries != "" )
					{
						callaza_l_sQuery			= callaza_i_sSelectDeleteBABO1.Replace("callaza_parameter", callaza_a_sSeries);
						CALLAZA_m_ExecSQLCommand(callaza_l_sQuery);
					}
				}
				catch
				{
				}

				// The exception text is shown, and control falls through to return false.
				CALLAZA_p_SboApplication.MessageBox(e.Message,
				                                1,
				                                "",
				                                "",
				                                "");
			}

			return bRes;
		}

		/// <summary>
		/// Writes the batch in a wider fixed-width layout with one line per payment row. It adds
		/// the partner name in two halves, partner address, partner bank details and IBAN, and
		/// passes the whole row through CALLAZA_m_PrekodujRetazec before writing. It returns true
		/// only when the file is complete and marked read-only; early returns leave the out path
		/// empty.
		/// </summary>
		private bool CALLAZA_m_CreateFile_VB_SDF_Z(string callaza_a_sStrOut,
			string callaza_a_sPathOut,
			string callaza_a_sFileName,
			string callaza_a_sExt,
			int callaza_a_iLength,
			string callaza_a_sPayMethCod,
			bool callaza_a_bGroupPayments,
			string callaza_a_sSeries,
			out string callaza_a_sOutputFile)
		{

			bool						bRes							= false;

			// The out parameter must be set on every path, including the early returns below.
			callaza_a_sOutputFile	= "";

			// Non-null only after the file was opened; the catch relies on this to decide whether
			// to close and delete.
			System.IO.StreamWriter		sw								= null;
			string						callaza_l_sQuery						= "";

			try
			{
				int						i								= 0;

				string					sRow;
				string					sColumn;

				System.Data.DataTable	callaza_l_dtPayments				= new System.Data.DataTable();

				//*** GROUPED
				if ( callaza_a_bGroupPayments )
				{
					// MSSQL DB query 

					callaza_l_sQuery	= callaza_i_sSelectPLPR_01.Replace("callaza_parameter(Series)", callaza_a_sSeries);
					// Grouped payments put 1 into the Grouped placeholder and single payments put
					// 0; otherwise both branches run the same template.
					callaza_l_sQuery = callaza_l_sQuery.Replace("callaza_parameter(Grouped)", "1");
					callaza_l_dtPayments	= CALLAZA_m_GetDataTable(callaza_l_sQuery);
				}
				else
				{
					// MSSQL DB query 

					callaza_l_sQuery	= callaza_i_sSelectPLPR_01.Replace("callaza_parameter(Series)", callaza_a_sSeries);
					callaza_l_sQuery = callaza_l_sQuery.Replace("callaza_parameter(Grouped)", "0");

                    callaza_l_dtPayments	= CALLAZA_m_GetDataTable(callaza_l_sQuery);
				}

				//***

				// Error in stored procedure 

				if (   callaza_l_dtPayments != null
					&& callaza_l_dtPayments.Rows.Count			== 1
					&& callaza_l_dtPayments.Columns.Count			== 1
					&& callaza_l_dtPayments.Columns[0].ColumnName == "ERR" )
				{
					// A one-row, one-column ERR table carries the stored procedure's error code,
					// which is looked up as a localized message.
					string callaza_l_sErrCode = callaza_l_dtPayments.Rows[0][0].ToString();

					callaza_i_sErrMsg	= Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_SP", callaza_l_sErrCode);
					callaza_i_sErrMsg	= callaza_i_sErrMsg.Replace("%par1%",
						"\r\n");

					CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg,
						1,
						"OK",
						"",
						"");

					// Returns false before a file name is reserved.
					return bRes;
				}

				//*** 

				// 04/2018: Get next file name from DB
				if (CALLAZA_m_GetNextFileNameDB(callaza_a_sStrOut, 
					callaza_a_sPathOut,
					callaza_a_sFileName,
					callaza_a_sExt,
					callaza_a_iLength, 
					callaza_a_sSeries, 
					out callaza_a_sFileName) == false)
				{
					// No file is created when no next name can be reserved; otherwise the new name
					// replaces the parameter value.
					return bRes;
				}

				callaza_a_sFileName.Substring(callaza_a_sFileName.Length - callaza_a_iLength);

				//***

				sw	= new System.IO.StreamWriter(callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt,
					false,
					System.Text.Encoding.Default);

				// The full path is recorded only after the writer opened successfully.
				callaza_a_sOutputFile	= callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt;

				// Own bank data; its account fills the third column of every row.
				Hashtable		callaza_l_htMyBank		= CALLAZA_m_GetMyBankInfo(callaza_a_sPayMethCod,
					false);

				foreach (DataRow callaza_l_drPayment in callaza_l_dtPayments.Rows )
				{
					// For every row, partner master data and partner bank data are looked up
					// before the columns are built; the bank lookup receives the whole row.
					i++;

					//*** Bussiness partner info
					Hashtable callaza_l_htBP  = CALLAZA_m_GetBPInfo(callaza_l_drPayment["CardCode"].ToString());

					//*** Bussiness partner bank info
					Hashtable callaza_l_htBPBank  = CALLAZA_m_GetBPBankInfo(callaza_l_drPayment);

					// Currency, amount and own account are written as in the T layout, but there
					// is no current-date column: DueDate follows straight after the own account.
					sColumn	= callaza_l_drPayment["DocCur"].ToString().PadRight(3, ' ').Substring(0,3);
					sRow	= sColumn;

					sColumn	= CALLAZA_m_TransformNumberToString(CALLAZA_m_ParseDecimal(callaza_l_drPayment["Amount"].ToString()),
						2,
						false);
					sColumn	= sColumn.PadLeft(12, '0');
					sRow	+= sColumn;

					sColumn	= CALLAZA_m_GetAccountOnlyFromAccount(callaza_l_htMyBank["account"].ToString()).PadLeft(10, '0').Substring(0, 10);
					sRow	+= sColumn;

					// Appended unchanged, so its width comes from the query.
					sColumn	= callaza_l_drPayment["DueDate"].ToString();
					sRow	+= sColumn;

					sColumn	= callaza_l_drPayment["DocNum"].ToString().PadRight(35, ' ').Substring(0,35);
					sRow	+= sColumn;

					//****************************************************
					// 03/2018: Only if BA_FormatCode is 'VB-SDF-Z' Avizo have priority over VarSym
					// 15/03/2018: priorita Avizo (Assign) pred VarSym, len ak je prazdny
					if ( callaza_l_drPayment["Avizo"].ToString() != "" )
					{
						// Here the reference is a 35-character text field filled with spaces on
						// the right, not a zero-filled 10-digit number as in the T layout.
						sColumn	= callaza_l_drPayment["Avizo"].ToString().PadRight(35, ' ').Substring(0,35);
					}
					else
					{
						sColumn	= callaza_l_drPayment["VarSym"].ToString().PadRight(35, ' ').Substring(0,35);
					}

					sRow	+= sColumn;
					//****************************************************

					sColumn	= callaza_l_drPayment["Pozn"].ToString().PadRight(35, ' ').Substring(0,35);
					sRow	+= sColumn;

					sColumn	= "".PadRight(35, ' ').Substring(0,35);
					sRow	+= sColumn;

                    // Charges must hold at least two characters; the first and the second become
                    // two one-character columns. A shorter value throws, and the catch deletes the
                    // file.
                    sColumn = callaza_l_drPayment["Charges"].ToString().Substring(0, 1);
					sRow	+= sColumn;

					sColumn	= callaza_l_drPayment["Charges"].ToString().Substring(1, 1);
                    sRow    += sColumn;
                    //********************************************************************

                    sRow += "1";

					// A non-empty constant symbol is zero-filled to 4 and loses its first
					// character, so 308 gives 0308 and then 308, and 12 gives 0012 and then 012.
					// An empty value writes 120.
					if (callaza_l_drPayment["ConsSym"].ToString() != "")
						sRow += callaza_l_drPayment["ConsSym"].ToString().PadLeft(4, '0').Substring(1, 3);
					else
						sRow += "120";

                    //03/2018: Fixed length of these strins: 35+35+35+35
                    sColumn = callaza_l_drPayment["CardName"].ToString().PadRight(35, ' ').Substring(0, 35);
                    //********************************************

                    sRow += sColumn;

					// The second half of the name comes from padding to 70 and taking characters
					// 35 to 69. A 50-character name gives its last 15 characters plus 20 spaces,
					// and anything past 70 characters is dropped.
					sColumn	= callaza_l_drPayment["CardName"].ToString().PadRight(70, ' ').Substring(35,35);
					sRow	+= sColumn;

					// Street, city and country come from the partner lookup, each space-filled and
					// cut to 35.
					sColumn	= callaza_l_htBP["street"].ToString().PadRight(35, ' ').Substring(0, 35);
                    sRow	+= sColumn;

					sColumn	= callaza_l_htBP["city"].ToString().PadRight(35, ' ').Substring(0,35);
					sRow	+= sColumn;

					sColumn	= callaza_l_htBP["country"].ToString().PadRight(35, ' ').Substring(0,35);
					sRow	+= sColumn;

					sColumn	= "".PadRight(35, ' ').Substring(0,35);
					sRow	+= sColumn;

					//SWIFT
					sColumn	= callaza_l_htBPBank["swift"].ToString().PadRight(11, ' ').Substring(0,11);
					sRow	+= sColumn;

					// The 11-character SWIFT field is followed by 12 blanks.
					sColumn	= "".PadRight(12, ' ').Substring(0,12);
					sRow	+= sColumn;

					//Bank - first 35 characters 
					sColumn	= callaza_l_htBPBank["name"].ToString().PadRight(35, ' ').Substring(0,35);
					sRow	+= sColumn;

					//Bank - second 35 characters
					sColumn	= callaza_l_htBPBank["name"].ToString().PadRight(70, ' ').Substring(35,35);
					// The bank name is split into two 35-character halves with the same slicing as
					// the partner name.
					sRow	+= sColumn;

					sColumn	= callaza_l_htBPBank["street"].ToString().PadRight(35, ' ').Substring(0,35);
					sRow	+= sColumn;

					// 03/2018: Correction for this: aj ked je prazne, vrati sa prazdne pole a je nutne pouzit branch.
					// Problem bol v property city v collection Banks. Potrebovali sme teda dat MID Branch ako City.
					sColumn = callaza_l_htBPBank["city"].ToString().Trim();
					// When the trimmed bank city is empty, the branch value is used instead,
					// untrimmed; both go into the same 35-character field.
					sColumn = sColumn == "" ? callaza_l_htBPBank["branch"].ToString() : sColumn;

					sColumn = sColumn.PadRight(35, ' ').Substring(0, 35);
                    //************************************************

                    sRow	+= sColumn;

					// Four blank 35-character fields follow the bank city.
					sColumn	= "".PadRight(35, ' ').Substring(0,35);
					sRow	+= sColumn;

					sColumn	= "".PadRight(35, ' ').Substring(0,35);
					sRow	+= sColumn;

					sColumn	= "".PadRight(35, ' ').Substring(0,35);
					sRow	+= sColumn;

					sColumn	= "".PadRight(35, ' ').Substring(0,35);
					sRow	+= sColumn;

					//Bank, Country Code
					sColumn	= callaza_l_htBPBank["countrycode"].ToString().PadRight(3, ' ').Substring(0,3);
					// Bank country code, space-filled or cut to 3.
					sRow	+= sColumn;

					//IBAN
					sColumn	= callaza_l_drPayment["IBAN"].ToString().Replace(" ", "").PadRight(34, ' ').Substring(0,34);
					// All spaces are removed from the IBAN before it is space-filled to 34, so a
					// value typed in groups of four is written as one run.
					sRow	+= sColumn;

					// 03/2018: Diakritika prec
					sRow = CALLAZA_m_PrekodujRetazec(sRow, "", false);
					//***********************

					sw.WriteLine(sRow);
				}
				
				// Closing before SetAttributes so the file is fully written and unlocked before it
				// is made read-only.
				sw.Flush();
				sw.Close();

				System.IO.File.SetAttributes(callaza_a_sOutputFile, FileAttributes.ReadOnly | FileAttributes.Archive);

				bRes	= true;
			}
			catch (Exception e)
			{
				// Reached for any exception; when sw is still null no file exists yet.
				if ( sw != null )
				{
					try
					{
						sw.Close();
						// Puts the full path back into the out parameter while deleting the
						// partial file; errors are ignored.
						System.IO.File.Delete(callaza_a_sOutputFile	= callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt);
					}
					catch
					{
					}
				}

				try
				{
					// The delete statement for the series runs only when a series was given; its
					// errors are swallowed.
					if ( callaza_a_sSeries != "" )
					{
						callaza_l_sQuery			= callaza_i_sSelectDeleteBABO1.Replace("callaza_parameter", callaza_a_sSeries);
						CALLAZA_m_ExecSQLCommand(callaza_l_sQuery);
					}
				}
				catch
				{
				}

				// Shows the exception text; the method then returns false.
				CALLAZA_p_SboApplication.MessageBox(e.Message,
					1,
					"",
					"",
					"");
			}

			return bRes;
		}
		//*****************************************************************



		/// <summary>
		/// 03/2018: PRIDANA METODA
		/// Format s priponou CFD pre CZ
		/// </summary>
		private bool CALLAZA_m_CreateFile_MC3_2CZ_T(string callaza_a_sStrOut,
												string callaza_a_sPathOut,
												string callaza_a_sFileName,
												string callaza_a_sExt,
												int callaza_a_iLength,
												string callaza_a_sPayMethCod,
												bool callaza_a_bGroupPayments,
												string callaza_a_sSeries,
												out string callaza_a_sOutputFile)
		{

			bool						bRes							= false;

			callaza_a_sOutputFile	= "";

			System.IO.StreamWriter		sw								= null;

			// The extension parameter is overwritten with .CFD before the file name is reserved,
			// so the numbering call, the created file and the out path all use .CFD, whatever the
			// caller passed.
			callaza_a_sExt			= ".CFD";

			string						callaza_l_sQuery						= "";

			try
			{
			    int						i								= 0;

				string					sRow;
				string					sColumn;

				System.Data.DataTable	callaza_l_dtPayments				= new System.Data.DataTable();

				//*** GROUPED
				if ( callaza_a_bGroupPayments )
				{
					// MSSQL DB query 

					callaza_l_sQuery	= callaza_i_sSelectPLPR_01.Replace("callaza_parameter(Series)", callaza_a_sSeries);
					// The grouped flag chooses 1 or 0 for the Grouped placeholder; the rest of the
					// query is identical.
					callaza_l_sQuery = callaza_l_sQuery.Replace("callaza_parameter(Grouped)", "1");
					callaza_l_dtPayments	= CALLAZA_m_GetDataTable(callaza_l_sQuery);
				}
				else
				{
					// MSSQL DB query 

					callaza_l_sQuery	= callaza_i_sSelectPLPR_01.Replace("callaza_parameter(Series)", callaza_a_sSeries);
					callaza_l_sQuery = callaza_l_sQuery.Replace("callaza_parameter(Grouped)", "0");

                    callaza_l_dtPayments	= CALLAZA_m_GetDataTable(callaza_l_sQuery);
				}

				//***

				// Error in stored procedure 

				if (   callaza_l_dtPayments != null
					&& callaza_l_dtPayments.Rows.Count			== 1
					&& callaza_l_dtPayments.Columns.Count			== 1
					&& callaza_l_dtPayments.Columns[0].ColumnName == "ERR" )
				{
					// A single ERR cell is the stored procedure's error code, turned into a
					// localized message with CRLF for %par1%.
					string callaza_l_sErrCode = callaza_l_dtPayments.Rows[0][0].ToString();

					callaza_i_sErrMsg	= Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_SP", callaza_l_sErrCode);
					callaza_i_sErrMsg	= callaza_i_sErrMsg.Replace("%par1%",
															"\r\n");

					CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg,
													1,
													"OK",
													"",
													"");

					// Returns false with no file reserved or written.
					return bRes;
				}

				//*** 

				// 04/2018: Get next file name from DB
				if (CALLAZA_m_GetNextFileNameDB(callaza_a_sStrOut, 
					callaza_a_sPathOut,
					callaza_a_sFileName,
					callaza_a_sExt,
					callaza_a_iLength, 
					callaza_a_sSeries, 
					out callaza_a_sFileName) == false)
				{
					// Without a reserved name nothing is written; the out argument otherwise
					// replaces the caller's file name.
					return bRes;
				}

				callaza_a_sFileName.Substring(callaza_a_sFileName.Length - callaza_a_iLength);

				//***

				// 03/2018: Kodovanie WIN852 (CE) - diakritika
				sw	= new System.IO.StreamWriter(callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt,
					false,
					System.Text.Encoding.GetEncoding(852));
				//**************************************************

				callaza_a_sOutputFile	= callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt;

				//***	

				Hashtable		callaza_l_htMyBank		= CALLAZA_m_GetMyBankInfo(callaza_a_sPayMethCod,
																			false);

				// Running total of row amounts for the S1 trailer; each row's amount is added
				// before its lines are written.
				decimal			callaza_l_dSum			= 0;

				// 03/2018: Detaily spolocnosti
				string callaza_l_sStreet		= "";
				string callaza_l_sCityState	= "";
				// Filled by the address helper below and reused for every payment's DI block.
				string callaza_l_sZipCountry	= "";

				// The company address is read once before the loop, not per payment.
				CALLAZA_m_GetCompanyAddresses(out callaza_l_sStreet,
										out callaza_l_sCityState,
										out callaza_l_sZipCountry,
										false);

				//*** Vsetko velke a len 35 max
				callaza_l_sStreet		= callaza_l_sStreet.ToUpper().PadRight(35, ' ').Substring(0, 35).Trim();
				// Each part is uppercased, cut to 35 and trimmed, so a part that came back empty
				// stays empty and its DI continuation line is skipped.
				callaza_l_sCityState	= callaza_l_sCityState.ToUpper().PadRight(35, ' ').Substring(0, 35).Trim();
				callaza_l_sZipCountry	= callaza_l_sZipCountry.ToUpper().PadRight(35, ' ').Substring(0, 35).Trim();
				//***
				//**********************************

				foreach (DataRow callaza_l_drPayment in callaza_l_dtPayments.Rows )
				{
					// i is the 1-based sequence number written into each HD line and, after the
					// loop, the record count in S1.
					i++;
					callaza_l_dSum	+= CALLAZA_m_ParseDecimal(callaza_l_drPayment["Amount"].ToString());

					// HD:
					sRow	= "HD:";
					// HD line: the literal 11, the due date without its first two characters, own
					// bank code zero-filled to 4, the sequence number, then the counterpart bank
					// code zero-filled to 4. Fields are separated by single spaces.
					sRow	+= "11 ";

					// Substring(2) drops the first two characters; a DueDate shorter than two
					// characters throws, and the catch removes the file.
					sColumn	= callaza_l_drPayment["DueDate"].ToString().Substring(2);
					sRow	+= sColumn + " ";

					// Own bank code zero-filled on the left to 4 and cut to 4.
					sColumn	= callaza_l_htMyBank["bankcode"].ToString().PadLeft(4, '0').Substring(0, 4);
					sRow	+= sColumn + " ";

					sColumn	= i.ToString();
					sRow	+= sColumn + " ";

					sColumn = CALLAZA_m_GetPureBankCode(callaza_l_drPayment["BankCode"].ToString()).PadLeft(4, '0').Substring(0, 4);
					sRow	+= sColumn;

					// Every tagged line passes through CALLAZA_m_PrekodujRetazec right before it
					// is written; the writer then encodes it with code page 852.
					sw.WriteLine(CALLAZA_m_PrekodujRetazec(sRow, "", false));
					//***********************************

					//KC:
					sRow	= "KC:";

					// The two-decimal amount text loses its dot, so the value appears in
					// hundredths with no separator.
					sColumn	= CALLAZA_m_TransformNumberToString(CALLAZA_m_ParseDecimal(callaza_l_drPayment["Amount"].ToString()),
															2,
															false).Replace(".", "");

					sRow	+= sColumn + " ";
					// Fixed literal between the amount and the currency.
					sRow	+= "000000 ";

					// Currency is cut to 3 characters and then uppercased.
					sColumn	= callaza_l_drPayment["DocCur"].ToString().PadRight(3, ' ').Substring(0,3).ToUpper();
					sRow	+= sColumn;

					sw.WriteLine(CALLAZA_m_PrekodujRetazec(sRow, "", false));
					//*******************************************************

					//UD:
					sRow	= "UD:";
					// UD carries the own account prefix and number unpadded, each followed by a
					// space.
					sColumn	= CALLAZA_m_GetPrefixOnlyFromAccount(callaza_l_htMyBank["account"].ToString());
					sRow	+= sColumn + " ";

					sColumn	= CALLAZA_m_GetAccountOnlyFromAccount(callaza_l_htMyBank["account"].ToString());
					sRow	+= sColumn + " ";

					sw.WriteLine(CALLAZA_m_PrekodujRetazec(sRow, "", false));
					//*******************************************

					// 03/2018: Nazov, adresa spolocnosti
					//-DI:
					sRow = "DI:";
					// The company name is re-read for every payment and comes back in sColumn
					// through the ref argument.
					CALLAZA_m_GetAdminInfo("CompanyName", ref sColumn);
					// Uppercased, cut to 35 and trimmed of trailing spaces.
					sColumn	= sColumn.ToUpper().PadRight(35, ' ').Substring(0, 35).Trim();
					sRow    += sColumn;

					sw.WriteLine(CALLAZA_m_PrekodujRetazec(sRow, "", false));

					//-DI: pokracovanie. Ziadny tag nie je nutny, ani nie je potrebne dodrzanie poradia.
					if ( callaza_l_sStreet != "" )
					{
						// Continuation lines start with three spaces instead of a tag.
						sRow = "   " + callaza_l_sStreet;
						sw.WriteLine(CALLAZA_m_PrekodujRetazec(sRow, "", false));
					}

					if (callaza_l_sCityState != "" )
					{
						sRow = "   " + callaza_l_sCityState;
						sw.WriteLine(CALLAZA_m_PrekodujRetazec(sRow, "", false));
					}

					if ( callaza_l_sZipCountry != "" )
					{
						sRow = "   " + callaza_l_sZipCountry;
						sw.WriteLine(CALLAZA_m_PrekodujRetazec(sRow, "", false));
					}
					//***************************************************************

					// UK:
					sRow	= "UK:";
					// UK carries the counterpart prefix and account number unpadded, each followed
					// by a space.
					sColumn	= CALLAZA_m_GetPrefixOnlyFromAccount(callaza_l_drPayment["Account"].ToString());
					sRow	+= sColumn + " ";

					sColumn	= CALLAZA_m_GetAccountOnlyFromAccount(callaza_l_drPayment["Account"].ToString());

					sRow	+= sColumn + " ";

					sw.WriteLine(CALLAZA_m_PrekodujRetazec(sRow, "", false));
					//*************************************

					//AK:
					sRow	= "AK:";

					sColumn	= callaza_l_drPayment["SpecSym"].ToString();
				    // A specific symbol of ten zeros is written as a single 0; any other value
				    // goes in unchanged.
				    sColumn = sColumn == "0000000000" ? "0" : sColumn;
				    sRow	+= sColumn;

					sw.WriteLine(CALLAZA_m_PrekodujRetazec(sRow, "", false));
					//*************************************

				//KI:
				sRow	= "KI:";

					//03/2018: Fixed length of these strins: 35
					sColumn = callaza_l_drPayment["CardName"].ToString().ToUpper().PadRight(35, ' ').Substring(0, 35).Trim();
				    //*******************************************

				    sRow	+= sColumn;

					// KI holds the uppercased partner name, at most 35 characters, with trailing
					// spaces trimmed.
					sw.WriteLine(CALLAZA_m_PrekodujRetazec(sRow, "", false));
					//*************************************

					//EC:0 //Konštantný symbol
					sRow	= "EC:";

					// The constant symbol goes in unpadded here, unlike the SK layout.
					sColumn = callaza_l_drPayment["ConsSym"].ToString();
					sRow	+= sColumn;
					sw.WriteLine(CALLAZA_m_PrekodujRetazec(sRow, "", false));
					//************************

					//ZK:
					sRow	= "ZK:";

					//****************************************************
					// 03/2018: Only if BA_FormatCode is 'MC3_2CZ-T' Avizo have priority over VarSym
					// 15/03/2018: priorita Avizo (Assign) pred VarSym, len ak je prazdny
					if ( callaza_l_drPayment["Avizo"].ToString() != "" )
					{
					    // Avizo wins when non-empty, otherwise VarSym; neither is padded in this
					    // layout.
					    sColumn = callaza_l_drPayment["Avizo"].ToString();
					}
					else
					{
						sColumn	= callaza_l_drPayment["VarSym"].ToString();
					}
					sRow	+= sColumn;
					//****************************************************

					sw.WriteLine(CALLAZA_m_PrekodujRetazec(sRow, "", false));

					//AV:
					sRow	= "AV:";

					// The note goes in with no padding and no cut.
					sColumn	= callaza_l_drPayment["Pozn"].ToString();
					sRow	+= sColumn;
					sw.WriteLine(CALLAZA_m_PrekodujRetazec(sRow, "", false));
				}

				//****************************
				// ***Kontrolne sumy
				sRow 	= "S1:";
				// S1 trailer: the row count zero-filled to 9 digits, a space, then the summed
				// amount without its dot. With no rows the count is 000000000.
				sColumn = i.ToString().PadLeft(9, '0').Substring(0, 9);
				sRow += sColumn + " ";

				// 03/2018
				sColumn	= CALLAZA_m_TransformNumberToString(callaza_l_dSum,
															2,
															false).Replace(".", "");

				sRow	+= sColumn;

				sw.WriteLine(CALLAZA_m_PrekodujRetazec(sRow, "", false));

				// 03/2018: Netting
				sRow = "S3:";
				// The S3 line is constant: nine zeros, a space and 000.
				sColumn = "0".PadLeft(9, '0').Substring(0, 9);

				sRow += sColumn + " ";

				sColumn = "000";
				sRow += sColumn;

				sw.WriteLine(CALLAZA_m_PrekodujRetazec(sRow, "", false));
				//*******************

				sw.Flush();
				sw.Close();

				// Marked read-only and archive only after the writer is closed; success is set
				// right after.
				System.IO.File.SetAttributes(callaza_a_sOutputFile, FileAttributes.ReadOnly | FileAttributes.Archive);

				bRes	= true;
			}
			catch (Exception e)
			{
				// When the writer exists, the partial .CFD file is closed and deleted; failures
				// are ignored.
				if ( sw != null )
				{
					try
					{
						sw.Close();

						System.IO.File.Delete(callaza_a_sOutputFile	= callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt);
					}
					catch
					{
					}
				}

				try
				{
					// The series delete statement runs on any failure when a series was given; its
					// own errors are swallowed.
					if ( callaza_a_sSeries != "" )
					{
						callaza_l_sQuery			= callaza_i_sSelectDeleteBABO1.Replace("callaza_parameter", callaza_a_sSeries);
						CALLAZA_m_ExecSQLCommand(callaza_l_sQuery);
					}
				}
				catch
				{
				}

				// Shows the exception text; the method returns false.
				CALLAZA_p_SboApplication.MessageBox(e.Message,
				                                1,
				                                "",
				                                "",
				                                "");
			}

			return bRes;
		}
		//*********************************************************************



		/// <summary>
		/// 03/2018: PRIDANA METODA
		/// Format pre SK s priponou SKI pre SK
		/// </summary>
		private bool CALLAZA_m_CreateFile_MC3_2SK_T(string callaza_a_sStrOut,
												string callaza_a_sPathOut,
												string callaza_a_sFileName,
												string callaza_a_sExt,
												int callaza_a_iLength,
												string callaza_a_sPayMethCod,
												bool callaza_a_bGroupPayments,
												string callaza_a_sSeries,
												out string callaza_a_sOutputFile)
		{

			bool						bRes							= false;

			callaza_a_sOutputFile	= "";

			System.IO.StreamWriter		sw								= null;

		    // Forced to .SKI before the name is reserved, so the caller's extension is never used.
		    callaza_a_sExt = ".SKI";

            string						callaza_l_sQuery						= "";

			try
			{
			    int						i								= 0;

				string					sRow;
				string					sColumn;

				System.Data.DataTable	callaza_l_dtPayments				= new System.Data.DataTable();

				//*** GROUPED
				if ( callaza_a_bGroupPayments )
				{
					// MSSQL DB query 

					callaza_l_sQuery	= callaza_i_sSelectPLPR_01.Replace("callaza_parameter(Series)", callaza_a_sSeries);
					// The grouped flag only changes the Grouped placeholder between 1 and 0.
					callaza_l_sQuery = callaza_l_sQuery.Replace("callaza_parameter(Grouped)", "1");
					callaza_l_dtPayments	= CALLAZA_m_GetDataTable(callaza_l_sQuery);
				}
				else
				{
					// MSSQL DB query 

					callaza_l_sQuery	= callaza_i_sSelectPLPR_01.Replace("callaza_parameter(Series)", callaza_a_sSeries);
					callaza_l_sQuery = callaza_l_sQuery.Replace("callaza_parameter(Grouped)", "0");

                    callaza_l_dtPayments	= CALLAZA_m_GetDataTable(callaza_l_sQuery);
				}

				//***

				// Error in stored procedure 

				if (   callaza_l_dtPayments != null
					&& callaza_l_dtPayments.Rows.Count			== 1
					&& callaza_l_dtPayments.Columns.Count			== 1
					&& callaza_l_dtPayments.Columns[0].ColumnName == "ERR" )
				{
					// The ERR cell's code selects the localized message shown in the box.
					string callaza_l_sErrCode = callaza_l_dtPayments.Rows[0][0].ToString();

					callaza_i_sErrMsg	= Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_SP", callaza_l_sErrCode);
					callaza_i_sErrMsg	= callaza_i_sErrMsg.Replace("%par1%",
															"\r\n");

					CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg,
													1,
													"OK",
													"",
													"");

					// Returns false before any file name is reserved.
					return bRes;
				}

				//*** 

				// 04/2018: Get next file name from DB
				if (CALLAZA_m_GetNextFileNameDB(callaza_a_sStrOut, 
					callaza_a_sPathOut,
					callaza_a_sFileName,
					callaza_a_sExt,
					callaza_a_iLength, 
					callaza_a_sSeries, 
					out callaza_a_sFileName) == false)
				{
					// Without a reserved name nothing is written; on success the reserved name
					// replaces the caller's value.
					return bRes;
				}

				callaza_a_sFileName.Substring(callaza_a_sFileName.Length - callaza_a_iLength);

				//***

				// 03/2018: Kodovanie WIN852 (CE) - diakritika
				sw	= new System.IO.StreamWriter(callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt,
					false,
					System.Text.Encoding.GetEncoding(852));
				//**************************************************

				callaza_a_sOutputFile	= callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt;

				//***

				Hashtable		callaza_l_htMyBank		= CALLAZA_m_GetMyBankInfo(callaza_a_sPayMethCod,
																			false);

				// Running sum for the S1 trailer.
				decimal			callaza_l_dSum			= 0;

				// 03/2018: Detaily spolocnosti
				string callaza_l_sStreet		= "";
				string callaza_l_sCityState	= "";
				string callaza_l_sZipCountry	= "";

				// The company address is read once and reused for every payment.
				CALLAZA_m_GetCompanyAddresses(out callaza_l_sStreet,
										out callaza_l_sCityState,
										out callaza_l_sZipCountry,
										false);

				//*** Vsetko velke a len 35 max
				callaza_l_sStreet		= callaza_l_sStreet.ToUpper().PadRight(35, ' ').Substring(0, 35);
				// Unlike the CZ layout these parts are not trimmed, so each is exactly 35
				// characters and the non-empty tests below always pass: all three continuation
				// lines are written, space-filled.
				callaza_l_sCityState	= callaza_l_sCityState.ToUpper().PadRight(35, ' ').Substring(0, 35);
				callaza_l_sZipCountry	= callaza_l_sZipCountry.ToUpper().PadRight(35, ' ').Substring(0, 35);
				//***
				//**********************************

				foreach (DataRow callaza_l_drPayment in callaza_l_dtPayments.Rows )
				{
					// 1-based sequence number for HD and the record count for S1.
					i++;
					callaza_l_dSum	+= CALLAZA_m_ParseDecimal(callaza_l_drPayment["Amount"].ToString());

					// HD:
					sRow	= "HD:";
					sRow	+= "11 ";

					// Drops the first two characters of DueDate; a shorter value throws into the
					// catch.
					sColumn	= callaza_l_drPayment["DueDate"].ToString().Substring(2);
					sRow	+= sColumn + " ";

					sColumn	= callaza_l_htMyBank["bankcode"].ToString().PadLeft(4, '0').Substring(0, 4);
					sRow	+= sColumn + " ";

					sColumn	= i.ToString();
					sRow	+= sColumn + " ";

					sColumn = CALLAZA_m_GetPureBankCode(callaza_l_drPayment["BankCode"].ToString()).PadLeft(4, '0').Substring(0, 4);
					sRow	+= sColumn;

					sw.WriteLine(CALLAZA_m_PrekodujRetazec(sRow, "", false));
					//***********************************

					//KC:
					sRow	= "KC:";

					// The amount is written in hundredths by removing the dot from its two-decimal
					// text.
					sColumn	= CALLAZA_m_TransformNumberToString(CALLAZA_m_ParseDecimal(callaza_l_drPayment["Amount"].ToString()),
															2,
															false).Replace(".", "");

					sRow	+= sColumn + " ";
					sRow	+= "000000 ";

					sColumn	= callaza_l_drPayment["DocCur"].ToString().PadRight(3, ' ').Substring(0,3).ToUpper();
					sRow	+= sColumn;

					sw.WriteLine(CALLAZA_m_PrekodujRetazec(sRow, "", false));
					//*******************************************************

					//UD:
					sRow	= "UD:";
					sColumn	= CALLAZA_m_GetPrefixOnlyFromAccount(callaza_l_htMyBank["account"].ToString());
					sRow	+= sColumn + " ";

					// In this layout the own account number is zero-filled to 10, while the prefix
					// stays unpadded.
					sColumn	= CALLAZA_m_GetAccountOnlyFromAccount(callaza_l_htMyBank["account"].ToString()).PadLeft(10, '0').Substring(0, 10);
					sRow	+= sColumn + " ";

					// 03/2018: Skratena verzia nazvu spolocnosti iba na 20 char
					CALLAZA_m_GetAdminInfo("CompanyName", ref sColumn);
					// The company name is appended to the UD line, space-filled or cut to 20
					// characters, without uppercasing.
					sRow    += sColumn.PadRight(20, ' ').Substring(0, 20);
					//********************************************************

					sw.WriteLine(CALLAZA_m_PrekodujRetazec(sRow, "", false));
					//*******************************************

					//AD:
					sRow = "AD:";

					// AD carries the specific symbol with the same rule as AK below: ten zeros
					// become 0.
					sColumn = callaza_l_drPayment["SpecSym"].ToString();
					sColumn = sColumn == "0000000000" ? "0" : sColumn;
					sRow += sColumn;

					sw.WriteLine(CALLAZA_m_PrekodujRetazec(sRow, "", false));
					//******************************************

					// 03/2018: Nazov, adresa spolocnosti
					//-DI: Pokial je nutne, mozene iba razy
					sRow = "DI:";
					CALLAZA_m_GetAdminInfo("CompanyName", ref sColumn);
					// Uppercased and cut to 35 but not trimmed, so the DI line always has 35
					// characters after its tag.
					sColumn	= sColumn.ToUpper().PadRight(35, ' ').Substring(0, 35);
					sRow    += sColumn;

					sw.WriteLine(CALLAZA_m_PrekodujRetazec(sRow, "", false));

					//-DI: pokracovanie. Ziadny tag nie je nutny, ani nie je potrebne dodrzanie poradia.
					if ( callaza_l_sStreet != "" )
					{
						// Continuation lines have three leading spaces and no tag.
						sRow = "   " + callaza_l_sStreet;
						sw.WriteLine(CALLAZA_m_PrekodujRetazec(sRow, "", false));
					}

					if (callaza_l_sCityState != "" )
					{
						sRow = "   " + callaza_l_sCityState;
						sw.WriteLine(CALLAZA_m_PrekodujRetazec(sRow, "", false));
					}

					if ( callaza_l_sZipCountry != "" )
					{
						sRow = "   " + callaza_l_sZipCountry;
						sw.WriteLine(CALLAZA_m_PrekodujRetazec(sRow, "", false));
					}
					//***************************************************************

					// UK:
					sRow	= "UK:";
					sColumn	= CALLAZA_m_GetPrefixOnlyFromAccount(callaza_l_drPayment["Account"].ToString());
					sRow	+= sColumn + " ";

					sColumn	= CALLAZA_m_GetAccountOnlyFromAccount(callaza_l_drPayment["Account"].ToString());

					sRow	+= sColumn + " ";

					// Twenty blanks close the UK line after the counterpart prefix and account.
					sColumn	= "".PadRight(20, ' ');
					sRow	+= sColumn;

					sw.WriteLine(CALLAZA_m_PrekodujRetazec(sRow, "", false));
					//*************************************

					//AK:
					sRow	= "AK:";

					sColumn	= callaza_l_drPayment["SpecSym"].ToString();
				    // Ten zeros collapse to a single 0.
				    sColumn = sColumn == "0000000000" ? "0" : sColumn;

				    sRow	+= sColumn;

					sw.WriteLine(CALLAZA_m_PrekodujRetazec(sRow, "", false));
					//*************************************

					//KI:
					sRow	= "KI:";

					//03/2018: Fixed length of these strins: 35
					sColumn = callaza_l_drPayment["CardName"].ToString().ToUpper().PadRight(35, ' ').Substring(0, 35);
					//*******************************************

					sRow	+= sColumn;

					// KI holds the uppercased partner name, padded or cut to exactly 35
					// characters.
					sw.WriteLine(CALLAZA_m_PrekodujRetazec(sRow, "", false));
					//*************************************

					//EC:0 //Konštantný symbol
					sRow	= "EC:";

					// The constant symbol is zero-filled to 4 here, so 308 becomes 0308.
					sColumn = callaza_l_drPayment["ConsSym"].ToString().PadLeft(4, '0').Substring(0, 4);

					sRow	+= sColumn;
					sw.WriteLine(CALLAZA_m_PrekodujRetazec(sRow, "", false));
					//************************

					//ZD:
					sRow	= "ZD:";

					//****************************************************
					// 03/2018: Only if BA_FormatCode is 'SKI' Avizo have priority over VarSym
					// 15/03/2018: priorita Avizo (Assign) pred VarSym, len ak je prazdny
					if ( callaza_l_drPayment["Avizo"].ToString() != "" )
					{
						// ZD and ZK carry the same value: Avizo if non-empty, otherwise VarSym,
						// zero-filled and cut to 10 digits.
						sColumn	= callaza_l_drPayment["Avizo"].ToString().PadLeft(10, '0').Substring(0,10);
					}
					else
					{
						sColumn	= callaza_l_drPayment["VarSym"].ToString().PadLeft(10, '0').Substring(0,10);
					}

					sRow	+= sColumn;
					//****************************************************

					sw.WriteLine(CALLAZA_m_PrekodujRetazec(sRow, "", false));
					//************************

					//ZK:
					sRow	= "ZK:";

					//****************************************************
					// 03/2018: Only if BA_FormatCode is 'SKI' Avizo have priority over VarSym
					// 15/03/2018: priorita Avizo (Assign) pred VarSym, len ak je prazdny
					if ( callaza_l_drPayment["Avizo"].ToString() != "" )
					{
						sColumn	= callaza_l_drPayment["Avizo"].ToString().PadLeft(10, '0').Substring(0,10);
					}
					else
					{
						sColumn	= callaza_l_drPayment["VarSym"].ToString().PadLeft(10, '0').Substring(0,10);
					}

					sRow	+= sColumn;
					//****************************************************

					sw.WriteLine(CALLAZA_m_PrekodujRetazec(sRow, "", false));

					//AV:
					sRow	= "AV:";

					// The note is padded or cut to exactly 35 characters.
					sColumn	= callaza_l_drPayment["Pozn"].ToString().PadRight(35, ' ').Substring(0,35);
					sRow	+= sColumn;
					sw.WriteLine(CALLAZA_m_PrekodujRetazec(sRow, "", false));
				}

				//****************************
				// ***Kontrolne sumy
				sRow 	= "S1:";
				// S1 trailer: the row count zero-filled to 9, a space, then the summed amount
				// without its dot.
				sColumn = i.ToString().PadLeft(9, '0').Substring(0, 9);
				sRow += sColumn + " ";

				// 03/2018
				sColumn	= CALLAZA_m_TransformNumberToString(callaza_l_dSum,
															2,
															false).Replace(".", "");

				sRow	+= sColumn;

				sw.WriteLine(CALLAZA_m_PrekodujRetazec(sRow, "", false));

				// 03/2018: Netting
				sRow = "S3:";
				sColumn = "0".PadLeft(9, '0').Substring(0, 9);

				sRow += sColumn + " ";

				// PadLeft and Substring leave 000 unchanged; the S3 line is constant.
				sColumn = "000".PadLeft(3, '0').Substring(0, 3);
				sRow += sColumn;

				sw.WriteLine(CALLAZA_m_PrekodujRetazec(sRow, "", false));
				//*******************


				sw.Flush();
				sw.Close();

				// Set read-only and archive after closing; only then is success reported.
				System.IO.File.SetAttributes(callaza_a_sOutputFile, FileAttributes.ReadOnly | FileAttributes.Archive);

				bRes	= true;
			}
			catch (Exception e)
			{
				// A non-null writer means the .SKI file exists and is closed and deleted; errors
				// are ignored.
				if ( sw != null )
				{
					try
					{
						sw.Close();

						System.IO.File.Delete(callaza_a_sOutputFile	= callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt);
					}
					catch
					{
					}
				}

				try
				{
					// Runs the series delete statement when a series was given, swallowing its
					// errors.
					if ( callaza_a_sSeries != "" )
					{
						callaza_l_sQuery			= callaza_i_sSelectDeleteBABO1.Replace("callaza_parameter", callaza_a_sSeries);
						CALLAZA_m_ExecSQLCommand(callaza_l_sQuery);
					}
				}
				catch
				{
				}

				// Shows the exception text and falls through to return false.
				CALLAZA_p_SboApplication.MessageBox(e.Message,
				                                1,
				                                "",
				                                "",
				                                "");
			}

			return bRes;
		}
		//************************************
	}
}

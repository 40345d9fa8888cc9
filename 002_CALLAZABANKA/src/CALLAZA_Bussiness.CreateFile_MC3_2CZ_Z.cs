/*
 * Exports one payment series to a text file in code page 852 (Central European DOS). The file has
 * a header section followed by one block per payment row, and each block opens with headers shaped
 * like SWIFT FIN ({1:F01…}{2:I100…}{4:). The method first queries the series' payments, grouped or
 * not, and stops with a message box if the query returns an ERR row. It then reserves the next
 * file name in the database and writes the header: batch total, row count, own bank SWIFT, company
 * name and address, and the file name. Each payment row then gets its tagged fields. On success
 * the file is made read-only; on any exception the partial file is deleted and a cleanup command
 * runs for the series.
 */
using System;
using System.Collections;
using System.Resources;
using System.IO;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

using SAPbouiCOM;
using DataTable = System.Data.DataTable;
namespace CALLAZA.BANKA
{
	#region Trieda obchodnej logiky
    /// <summary>
	/// Trieda obchodnej logiky
	/// </summary>
	public partial class CALLAZA_Bussiness : CALLAZA.Base.Bussiness.CALLAZA_Bussiness
	{

		#region Sprava payment suborov
		
			
		/// <summary>
		/// Procedura vytvoria navratovy retazec pre MC3_2CZ_Z
		/// </summary>        
		/// <param name="callaza_a_sStrOut"> navratova hodnota retazca z procedury pre vystupny suborFormat value</param>                
		/// <param name="callaza_a_sPathOut"> cesta k platbam</param>        
		/// <param name="callaza_a_sFileName"> nazov suboru</param>        
		/// <param name="callaza_a_sExt"> pripona suboru bez bodky</param>        
		/// <param name="callaza_a_iLength">pocet disatocnych cifier</param>        
		/// <param name="callaza_a_sPayMethCod">kod banky z ktorej sa posiela avied</param>        
		/// <param name="callaza_a_bGroupPayments"> flag pre grupovanie plateb</param>      
		/// <param name="callaza_a_sSeries"> cislo skupiny plateb z ktorej sa spracovava zahlavie</param>           
		/// <param name="callaza_a_sOutputFile">navratova hodnota - nazov vytvoreneho suboru</param>
        private bool CALLAZA_m_CreateFile_MC3_2CZ_Z(string callaza_a_sStrOut,
										string callaza_a_sPathOut, string callaza_a_sFileName,
										string callaza_a_sExt, int callaza_a_iLength,
                                        string callaza_a_sPayMethCod, bool callaza_a_bGroupPayments, 
										string callaza_a_sSeries, out string callaza_a_sOutputFile)
		{
            // Stays false until every line has been written and the file closed, so every early
            // return and the catch path report failure.
            bool callaza_l_bReturnValue = false;
			
			// Set before anything else so an early return, such as the ERR result or a failed name
			// reservation, hands back an empty name rather than a stale one.
			callaza_a_sOutputFile = "";
			       
			// Kept null until the file is opened, so the catch block can tell whether a file
			// exists on disk that must be closed and deleted.
			StreamWriter callaza_l_swFile = null; 

			// Whatever extension the caller passed is replaced by ".CFA". This value is then used
			// for the name reservation, the full output path and the :07: header field.
			callaza_a_sExt = ".CFA";

			string callaza_l_sSql;
			// Holds the 1-based position of the current payment row. It decides whether a block
			// starts with the "-}$" separator, and when it equals the row count the closing "-}"
			// is written.
			int callaza_l_iLineCount = 0;
			string callaza_l_sValue;
			string callaza_l_sTemp;
		    DataTable callaza_l_oTable;
		    DataTable callaza_l_oTable_tmp;
			Hashtable callaza_l_oMyBankInfo;
			Hashtable callaza_l_oBPInfo;
		    Hashtable callaza_l_oBPBankInfo;
			string callaza_l_sCompanyStreet;
			string callaza_l_sCompanyCity;
			string callaza_l_sCompanyCountry;
			string callaza_l_sStr;
			DataTable callaza_l_dtVarSyms;
			
			string callaza_l_sVarSym;

			try
			{
				callaza_l_iLineCount = 0;
			    callaza_l_oTable_tmp = new DataTable();
				callaza_l_oTable = new DataTable();
                if (callaza_a_bGroupPayments)
                {
                    // The series number and a Grouped flag of "1" are substituted into the same
                    // query template the ungrouped branch uses. The only difference between the
                    // branches is the "1" versus "0".
                    callaza_l_sSql = callaza_i_sSelectPLPR_01.Replace("callaza_parameter(Series)", callaza_a_sSeries);
                    callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter(Grouped)", "1");
                    callaza_l_oTable = CALLAZA_m_GetDataTable(callaza_l_sSql);
                }
                else
                {
                    callaza_l_sSql = callaza_i_sSelectPLPR_01.Replace("callaza_parameter(Series)", callaza_a_sSeries);
                    callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter(Grouped)", "0");
                    callaza_l_oTable = CALLAZA_m_GetDataTable(callaza_l_sSql);
                }

				// A result with exactly one row and one column named ERR is read as an error code
				// from the query rather than as payment data. Any other shape, including zero
				// rows, goes on to file creation.
				if ((callaza_l_oTable != null) && 
					(callaza_l_oTable.Rows.Count == 1) &&
					(callaza_l_oTable.Columns.Count == 1) && 
					(callaza_l_oTable.Columns[0].ColumnName == "ERR"))
				{
				    callaza_l_sValue = callaza_l_oTable.Rows[0][0].ToString();

					// The error code is looked up as a business message for this add-on, and its
					// %par1% placeholder becomes a line break before it is shown in a message box.
					callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(
                                                              callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_SP", callaza_l_sValue);
					callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", "\r\n");
					base.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");
                    // Returns false before a file name is reserved or a file is created.
                    return callaza_l_bReturnValue;
				}

				// The file name is only reserved once the query has succeeded, so a failed query
				// does not use up a number in the series. On success callaza_a_sFileName holds the
				// new name without its extension.
				if (!CALLAZA_m_GetNextFileNameDB(callaza_a_sStrOut, callaza_a_sPathOut, 
							callaza_a_sFileName, callaza_a_sExt, 
							callaza_a_iLength, callaza_a_sSeries, out callaza_a_sFileName))
				{
					// The method ends with false and no file. callaza_a_sOutputFile is still empty
					// at this point.
					return callaza_l_bReturnValue;
				}

				   
				// Only the last callaza_a_iLength characters of the generated file name are kept
				// here, and the next step overwrites that value with the batch total, so the
				// suffix is never written to the file.
				callaza_l_sStr = callaza_a_sFileName.Substring(callaza_a_sFileName.Length - callaza_a_iLength);
                   
				// Opened with append set to false, so an existing file at this path is
				// overwritten. Code page 852 decides how non-ASCII characters in names and
				// addresses are encoded.
				callaza_l_swFile = new StreamWriter(callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt,
                                                        false, System.Text.Encoding.GetEncoding(852));
                
				callaza_a_sOutputFile = callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt;


				// The returned table is read through its "swift", "bankcode" and "account" keys
				// for the header and for each block.
				callaza_l_oMyBankInfo = CALLAZA_m_GetMyBankInfo(callaza_a_sPayMethCod, false);
				   
				CALLAZA_m_GetCompanyAddresses(out callaza_l_sCompanyStreet, out callaza_l_sCompanyCity, out callaza_l_sCompanyCountry, 
										false);

				// Each address part is uppercased and cut to at most 35 characters by padding and
				// taking the first 35, then trimmed. For example, a 40-character street keeps its
				// first 35 characters, and an empty part stays empty so its line is skipped below.
				callaza_l_sCompanyStreet = callaza_l_sCompanyStreet.ToUpper().PadRight(35, ' ').Substring(0, 35).Trim();
				callaza_l_sCompanyCity = callaza_l_sCompanyCity.ToUpper().PadRight(35, ' ').Substring(0, 35).Trim();
				callaza_l_sCompanyCountry = callaza_l_sCompanyCountry.ToUpper().PadRight(35, ' ').Substring(0, 35).Trim();

				
				callaza_l_sSql = callaza_i_sSelectMC3_2_03.Replace("callaza_parameter(Series)", callaza_a_sSeries);
                
				// The first value of the MC3_2_03 query for the series is read as a decimal and
				// printed in :02: as the batch total.
				callaza_l_sStr = CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSql);
				callaza_l_sTemp = "";
				
				// The file starts with an empty line, and :01: is written with no value.
				callaza_l_swFile.WriteLine("");				
				callaza_l_sValue = ":01:";
				callaza_l_swFile.WriteLine(CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
				
				callaza_l_sValue = ":02:";
				// The total is formatted with two decimals, its decimal point is turned into a
				// comma, and it is right-padded with spaces to 17 characters.
				callaza_l_sTemp = CALLAZA_m_TransformNumberToString(CALLAZA_m_ParseDecimal(callaza_l_sStr), 2, false).Replace(".", ",").PadRight(17, ' ');
				callaza_l_sValue = callaza_l_sValue + callaza_l_sTemp;
				callaza_l_swFile.WriteLine(CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
				
				callaza_l_sValue = ":03:";
				// The row count is left-padded with zeros to five digits, so 7 payment rows give
				// "00007". With zero rows the header is still written as "00000" and no blocks
				// follow.
				callaza_l_sTemp = callaza_l_oTable.Rows.Count.ToString().PadLeft(5, '0');
				callaza_l_sValue = callaza_l_sValue + callaza_l_sTemp;
				callaza_l_swFile.WriteLine(CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
				
				callaza_l_sValue = ":04:";
				// In the header the own bank's SWIFT code is space-padded to 8 characters if it is
				// 8 or shorter, otherwise to 11. Codes longer than 11 are not cut.
				callaza_l_sTemp = callaza_l_oMyBankInfo["swift"].ToString().ToUpper();

				if (callaza_l_sTemp.Length <= 8)
				{
					callaza_l_sTemp = callaza_l_sTemp.PadRight(8, ' ');
				}
				else
				{
					callaza_l_sTemp = callaza_l_sTemp.PadRight(11, ' ');
				}
				
				callaza_l_sValue = callaza_l_sValue + callaza_l_sTemp;
				callaza_l_swFile.WriteLine(CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
                
				callaza_l_sValue = ":05:";				
				// The company name is fetched through a ref argument into callaza_l_sTemp and is
				// cut to 35 characters the same way as the address parts.
				CALLAZA_m_GetAdminInfo("CompanyName", ref callaza_l_sTemp);
				callaza_l_sTemp = callaza_l_sTemp.ToUpper().PadRight(35, ' ').Substring(0, 35).Trim();
				callaza_l_sValue = callaza_l_sValue + callaza_l_sTemp;
				callaza_l_swFile.WriteLine(CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
                
                // Only non-empty address parts get a line, so the header has between zero and
                // three address lines under :05:.
                if (callaza_l_sCompanyStreet != "")
                {
                    callaza_l_sValue = callaza_l_sCompanyStreet;
                    callaza_l_swFile.WriteLine(CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
                }
                
                if (callaza_l_sCompanyCity != "")
                {
                    callaza_l_sValue = callaza_l_sCompanyCity;
                    callaza_l_swFile.WriteLine(CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
                }
                
                if (callaza_l_sCompanyCountry != "")
                {
                    callaza_l_sValue = callaza_l_sCompanyCountry;
                    callaza_l_swFile.WriteLine(CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
                }
                
				callaza_l_sValue = ":07:";
				// The reserved file name, with the ".CFA" extension, is written into the header.
				callaza_l_sTemp = callaza_a_sFileName + callaza_a_sExt;
				callaza_l_sValue = callaza_l_sValue + callaza_l_sTemp;
				callaza_l_swFile.WriteLine(CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
                                
				// Each payment row becomes one block. The rows must provide the columns CardCode,
				// Avizo, DueDate, DocCur, Amount, Charges, ConsSym, IBAN, VarSym, Pozn, and in
				// grouped mode also Account, BankCode and CardName.
				foreach (DataRow callaza_l_drPayment in callaza_l_oTable.Rows)
                {	
					callaza_l_iLineCount++;
                    
					// The partner table is read through its "name", "street", "city" and
					// "countrycode" keys. The partner bank table is read through "swift", "name",
					// "street", "city" and "countrycode".
					callaza_l_oBPInfo = CALLAZA_m_GetBPInfo(callaza_l_drPayment["CardCode"].ToString());
					callaza_l_oBPBankInfo = CALLAZA_m_GetBPBankInfo(callaza_l_drPayment);

					// Every block after the first begins with "-}$", which closes the previous
					// block on the same line as the next block's header.
					if (callaza_l_iLineCount == 1)
					{
						callaza_l_sValue = "";
					}
					else
					{
						callaza_l_sValue = "-}$";
					}

					callaza_l_sValue = callaza_l_sValue + "{1:F01";				
					// The own bank code is zero-padded on the left to 4 characters and cut to the
					// first 4, so "75" becomes "0075" and "12345" becomes "1234".
					callaza_l_sTemp = callaza_l_oMyBankInfo["bankcode"].ToString().PadLeft(4, '0').Substring(0, 4);
					callaza_l_sValue = callaza_l_sValue + callaza_l_sTemp;
					callaza_l_sValue = callaza_l_sValue + "XXXXAXXX";
					callaza_l_sValue = callaza_l_sValue + "0001";
					callaza_l_sValue = callaza_l_sValue + "000001}";
                    
					callaza_l_sValue = callaza_l_sValue + "{2:I100";
					// In block 2 the partner bank's SWIFT is padded with 'X' and an "A" is
					// inserted as the ninth character. For example, "ABCDEFGH" becomes
					// "ABCDEFGHAXXX", "ABCD" becomes "ABCDXXXXAXXX", and "ABCDEFGH123" becomes
					// "ABCDEFGHA123". Characters past the eleventh are dropped by the Substring
					// calls.
					callaza_l_sTemp = callaza_l_oBPBankInfo["swift"].ToString().ToUpper();

					if (callaza_l_sTemp.Length <= 8)
					{
						callaza_l_sTemp = callaza_l_sTemp.PadRight(8, 'X') + "AXXX";
					}
					else
					{
						callaza_l_sTemp = callaza_l_sTemp.PadRight(11, 'X');
						callaza_l_sTemp = callaza_l_sTemp.Substring(0, 8) + "A" + callaza_l_sTemp.Substring(8, 3);
					}
					
					callaza_l_sValue = callaza_l_sValue + callaza_l_sTemp;
					callaza_l_sValue = callaza_l_sValue + "N";
					callaza_l_sValue = callaza_l_sValue + "1}";
                    
					callaza_l_sValue = callaza_l_sValue + "{4:";
					// Blocks 1, 2 and the "{4:" opener go out as one line. The tagged fields
					// follow on separate lines.
					callaza_l_swFile.WriteLine( CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
					
					               
					callaza_l_sValue = ":20:";				
					// The Avizo value is space-padded and cut to exactly 16 characters.
					callaza_l_sTemp = callaza_l_drPayment["Avizo"].ToString().PadRight(16, ' ').Substring(0, 16);					
					callaza_l_sValue = callaza_l_sValue + callaza_l_sTemp;
					callaza_l_swFile.WriteLine(CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
					
					               
					callaza_l_sValue = ":32A:";				
					callaza_l_sTemp = callaza_l_drPayment["DueDate"].ToString();
					// Expects DueDate's text to hold year, month and day as digits in that order,
					// starting at the first character, and takes characters 3 to 8. A yyyyMMdd
					// value therefore becomes yyMMdd. Text shorter than 8 characters throws, which
					// sends the method to the catch block.
					callaza_l_sTemp = callaza_l_sTemp.Substring(2, 2) + callaza_l_sTemp.Substring(4, 2) + callaza_l_sTemp.Substring(6, 2);
					callaza_l_sValue = callaza_l_sValue + callaza_l_sTemp;
					callaza_l_sTemp = callaza_l_drPayment["DocCur"].ToString().PadRight(3, ' ').Substring(0, 3).ToUpper();
					callaza_l_sValue = callaza_l_sValue + callaza_l_sTemp;
					// The amount gets two decimals, and the decimal point is replaced with a
					// comma. Unlike the header total, it is not padded.
					callaza_l_sTemp = CALLAZA_m_TransformNumberToString(CALLAZA_m_ParseDecimal(callaza_l_drPayment["Amount"].ToString()), 2, false).Replace(".", ",");
					callaza_l_sValue = callaza_l_sValue + callaza_l_sTemp;
					callaza_l_swFile.WriteLine(CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
                    
					               
					callaza_l_sValue = ":50:";				
					// The ordering party (:50:) repeats the company name and non-empty address
					// lines already written in the header.
					CALLAZA_m_GetAdminInfo("CompanyName", ref callaza_l_sTemp);
					callaza_l_sTemp = callaza_l_sTemp.ToUpper().PadRight(35, ' ').Substring(0, 35).Trim();
					callaza_l_sValue = callaza_l_sValue + callaza_l_sTemp;
					callaza_l_swFile.WriteLine(CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
                    
                    if (callaza_l_sCompanyStreet != "")
                    {
                        callaza_l_sValue = callaza_l_sCompanyStreet;
                        callaza_l_swFile.WriteLine(CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
                    }
                    
                    if (callaza_l_sCompanyCity != "")
                    {
                        callaza_l_sValue = callaza_l_sCompanyCity;
                        callaza_l_swFile.WriteLine(CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
                    }
                    
                    if (callaza_l_sCompanyCountry != "")
                    {
                        callaza_l_sValue = callaza_l_sCompanyCountry;
                        callaza_l_swFile.WriteLine(CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
                    }
                    
					               
					callaza_l_sValue = ":52D:";				
					// The own account is written as a 6-digit prefix and a 10-digit number, both
					// zero-padded on the left and cut. A prefix "19" and account "123456789" give
					// "0000190123456789".
					callaza_l_sTemp = CALLAZA_m_GetPrefixOnlyFromAccount(callaza_l_oMyBankInfo["account"].ToString()).PadLeft(6, '0').Substring(0, 6);
					callaza_l_sValue = callaza_l_sValue + callaza_l_sTemp;
					callaza_l_sTemp = CALLAZA_m_GetAccountOnlyFromAccount(callaza_l_oMyBankInfo["account"].ToString()).PadLeft(10, '0').Substring(0, 10);
					callaza_l_sValue = callaza_l_sValue + callaza_l_sTemp;
					callaza_l_swFile.WriteLine(CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
					
					               					
					// When Charges is "BN2" this line is sixteen zeros. Otherwise it repeats the
					// 16-digit own account built the same way as in :52D:.
					if (callaza_l_drPayment["Charges"].ToString() == "BN2")
					{
						callaza_l_sValue = "0000000000000000";
					}
					else
					{
						callaza_l_sTemp = CALLAZA_m_GetPrefixOnlyFromAccount(callaza_l_oMyBankInfo["account"].ToString()).PadLeft(6, '0').Substring(0, 6);
						callaza_l_sValue = callaza_l_sTemp;
						callaza_l_sTemp = CALLAZA_m_GetAccountOnlyFromAccount(callaza_l_oMyBankInfo["account"].ToString()).PadLeft(10, '0').Substring(0, 10);
						callaza_l_sValue = callaza_l_sValue + callaza_l_sTemp;
					}
					callaza_l_swFile.WriteLine(CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
					
					               
					// The line holds the document currency twice, separated by a space, for
					// example "EUR EUR".
					callaza_l_sTemp = callaza_l_drPayment["DocCur"].ToString().PadRight(3, ' ').Substring(0, 3).ToUpper();
					callaza_l_sValue = callaza_l_sTemp + " ";
					callaza_l_sTemp = callaza_l_drPayment["DocCur"].ToString().PadRight(3, ' ').Substring(0, 3).ToUpper();
					callaza_l_sValue = callaza_l_sValue + callaza_l_sTemp;
					callaza_l_swFile.WriteLine(CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
                    
					               
					// ConsSym is zero-padded to 4 and characters 2 to 4 are kept, so "38" becomes
					// "038" and "1234" becomes "234". An empty value falls back to "120".
					if (callaza_l_drPayment["ConsSym"].ToString() != "")
					{
						callaza_l_sValue = callaza_l_drPayment["ConsSym"].ToString().PadLeft(4, '0').Substring(1, 3) + " ";
					}
					else
					{
						callaza_l_sValue = "120" + " ";
					}
					
					// The partner's and the partner bank's country codes follow, each uppercased
					// and padded or cut to exactly 2 characters.
					callaza_l_sTemp = callaza_l_oBPInfo["countrycode"].ToString().PadRight(2, ' ').Substring(0, 2).ToUpper();
					callaza_l_sValue = callaza_l_sValue + callaza_l_sTemp + " ";
					callaza_l_sTemp = callaza_l_oBPBankInfo["countrycode"].ToString().PadRight(2, ' ').Substring(0, 2).ToUpper();
					callaza_l_sValue = callaza_l_sValue + callaza_l_sTemp;
					callaza_l_swFile.WriteLine(CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
					      		
					               
					callaza_l_sValue = ":57A:";				
					callaza_l_sTemp = callaza_l_oBPBankInfo["swift"].ToString().ToUpper();

					// For :57A: the partner bank's SWIFT is space-padded like the header's own
					// SWIFT, not X-padded as in block 2.
					if (callaza_l_sTemp.Length <= 8)
					{
						callaza_l_sTemp = callaza_l_sTemp.PadRight(8, ' ');
					}
					else
					{
						callaza_l_sTemp = callaza_l_sTemp.PadRight(11, ' ');
					}
					
					callaza_l_sValue = callaza_l_sValue + callaza_l_sTemp;
					callaza_l_swFile.WriteLine(CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
					
					               
					callaza_l_sValue = ":57D:";				
					callaza_l_sTemp = callaza_l_oBPBankInfo["name"].ToString().ToUpper();

					// A bank name longer than 35 characters is split. The first 35 go on the :57D:
					// line and the rest goes uncut on its own line. A shorter name stays on the
					// :57D: line.
					if (callaza_l_sTemp.Length > 35)
					{
						callaza_l_sValue = callaza_l_sValue + callaza_l_sTemp.Substring(0, 35);
						callaza_l_swFile.WriteLine(CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
						callaza_l_sValue = callaza_l_sTemp.Substring(35);
					}
					else
					{
						callaza_l_sValue = callaza_l_sValue + callaza_l_sTemp;
					}
					callaza_l_swFile.WriteLine(CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
					
				    // Bank street and city are each cut to 35 characters and trimmed. An empty
				    // result writes no line.
				    callaza_l_sTemp =  callaza_l_oBPBankInfo["street"].ToString().PadRight(35, ' ').Substring(0, 35).Trim().ToUpper();

                    if (callaza_l_sTemp.Length > 0)
                    {
                        callaza_l_sValue = callaza_l_sTemp;
                        callaza_l_swFile.WriteLine(CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
                    }

					callaza_l_sTemp = callaza_l_oBPBankInfo["city"].ToString().PadRight(35, ' ').Substring(0, 35).Trim().ToUpper();

                    if (callaza_l_sTemp.Length > 0)
                    {
                        callaza_l_sValue = callaza_l_sTemp;
                        callaza_l_swFile.WriteLine(CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
                    }
						
					               
					callaza_l_sValue = ":59:";
					
					callaza_l_sValue = callaza_l_sValue + "/";
					// The IBAN is written after a slash with all spaces removed and letters
					// uppercased.
					callaza_l_sTemp = callaza_l_drPayment["IBAN"].ToString().Replace(" ", "").ToUpper();
					callaza_l_sValue = callaza_l_sValue + callaza_l_sTemp;
					callaza_l_swFile.WriteLine(CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
					
					// The partner name is split at 35 characters in the same way as the bank name.
					// Here the first part has no tag because :59: already stands on the IBAN line.
					callaza_l_sTemp = callaza_l_oBPInfo["name"].ToString().ToUpper();

					if (callaza_l_sTemp.Length > 35)
					{
						callaza_l_sValue =  callaza_l_sTemp.Substring(0, 35);
						callaza_l_swFile.WriteLine(CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
						callaza_l_sValue = callaza_l_sTemp.Substring(35);
					}
					else
					{
						callaza_l_sValue = callaza_l_sTemp;
					}
					callaza_l_swFile.WriteLine(CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
					
				    callaza_l_sTemp =  callaza_l_oBPInfo["street"].ToString().PadRight(35, ' ').Substring(0, 35).Trim().ToUpper();

                    if (callaza_l_sTemp.Length > 0)
                    {
                        callaza_l_sValue = callaza_l_sTemp;
                        callaza_l_swFile.WriteLine(CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
                    }

					callaza_l_sTemp = callaza_l_oBPInfo["city"].ToString().PadRight(35, ' ').Substring(0, 35).Trim().ToUpper();

                    if (callaza_l_sTemp.Length > 0)
                    {
                        callaza_l_sValue = callaza_l_sTemp;
                        callaza_l_swFile.WriteLine(CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
                    }

					               
					callaza_l_sValue = ":70:";				
					
					// In grouped mode :70: lists the variable symbols of every payment folded into
					// this row. Otherwise it carries only the row's own VarSym.
					if (callaza_a_bGroupPayments)
                    {				
					        int count = 0;                                                    
						    callaza_l_sStr = "";

                           /*** upravene de oct 31, 2010 kvoli formatovaniu VS       ****/
                           /*** lebo v suboroch boli niekedy 2 spravy VS na jednom riadku **/
                  
						    callaza_l_sSql = callaza_i_sSelectMC3_2_04.Replace("callaza_parameter(Series)", callaza_a_sSeries);
						    // Each row value has its single quotes doubled before it goes into the
						    // MC3_2_04 query, so an apostrophe in a name or account keeps the SQL
						    // literal intact.
						    callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter(DueDate)", callaza_l_drPayment["DueDate"].ToString().Replace("'", "''"));
						    callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter(IBAN)", callaza_l_drPayment["IBAN"].ToString().Replace("'", "''"));
						    callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter(Account)", callaza_l_drPayment["Account"].ToString().Replace("'", "''"));
						    callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter(BankCode)", callaza_l_drPayment["BankCode"].ToString().Replace("'", "''"));
						    callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter(CardName)", callaza_l_drPayment["CardName"].ToString().Replace("'", "''"));
							callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter(CardCode)", callaza_l_drPayment["CardCode"].ToString().Replace("'", "''"));
						    callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter(DocCur)", callaza_l_drPayment["DocCur"].ToString().Replace("'", "''"));
						    callaza_l_sSql = callaza_l_sSql.Replace("callaza_parameter(Charges)", callaza_l_drPayment["Charges"].ToString().Replace("'", "''"));
							
					callaza_l_dtVarSyms = CALLAZA_m_GetDataTable(callaza_l_sSql);

                    // With one or zero matching rows, the else branch writes the row's own VarSym
                    // instead of the list.
                    if (callaza_l_dtVarSyms.Rows.Count > 1)
                    {
                        foreach (DataRow drVarSym in callaza_l_dtVarSyms.Rows)
                        {
                            // Symbols are packed into lines of at most 35 characters, each
                            // followed by ";", unless it exactly fills the line. Lines are written
                            // only while fewer than four have been written, so symbols that do not
                            // fit in four lines are left out.
                            if (count < 4)
                            {
                                callaza_l_sVarSym = drVarSym["VarSym"].ToString().Trim();

                                // With 10-character symbols, the lengths run 0, 11, 22 and 33. At
                                // 33, the next symbol does not fit (33 > 25), so the line is
                                // written and a new one starts with that symbol and ";". Only the
                                // first line carries the ":70:" prefix.
                                if (callaza_l_sStr.Length < (35 - callaza_l_sVarSym.Length))
                                {
                        	        callaza_l_sStr = callaza_l_sStr + callaza_l_sVarSym + ";";
                                }
                                else if(callaza_l_sStr.Length == (35 - callaza_l_sVarSym.Length))
			                    {
                                    callaza_l_sStr = callaza_l_sStr + callaza_l_sVarSym;
                                }
                    	        else
                	            {
                                    callaza_l_sValue = callaza_l_sValue + callaza_l_sStr;                                                       
                                    callaza_l_swFile.WriteLine(CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
                                    count = count + 1;
                                    callaza_l_sValue = "";

                                    callaza_l_sStr = callaza_l_sVarSym + ";";
                                }
                            }
                        }

                        // Writes the last, partly filled line unless the four-line limit has
                        // already been reached.
                        if ((count < 4) && (callaza_l_sStr != ""))
                        {
                        	callaza_l_sValue = callaza_l_sValue + callaza_l_sStr;
                            callaza_l_swFile.WriteLine(CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
                        }
                    }
                    else
                    {
                        callaza_l_sStr = callaza_l_drPayment["VarSym"].ToString().Trim();
                        callaza_l_sValue = callaza_l_sValue + callaza_l_sStr;

                        callaza_l_swFile.WriteLine(CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
                    }
                }
				else
                {
                    callaza_l_sStr = callaza_l_drPayment["VarSym"].ToString().Trim();
                    callaza_l_sValue = callaza_l_sValue + callaza_l_sStr;
                    
                    callaza_l_swFile.WriteLine(CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
                }
                    
					               
					callaza_l_sValue = ":71A:";				
					// The charges code is uppercased and padded or cut to exactly 3 characters.
					callaza_l_sTemp = callaza_l_drPayment["Charges"].ToString().PadRight(3, ' ').Substring(0, 3).ToUpper();
					callaza_l_sValue = callaza_l_sValue + callaza_l_sTemp;
					callaza_l_swFile.WriteLine(CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
					
					               
					callaza_l_sValue = ":72:";				
					// :72: always carries this fixed value and is followed by a line of 35 spaces.
					callaza_l_sTemp = "01 00 00 00";
					callaza_l_sValue = callaza_l_sValue + callaza_l_sTemp;
					callaza_l_swFile.WriteLine(CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
					
					               
					callaza_l_sValue = "".PadRight(35, ' ').Substring(0, 35).ToUpper();
					callaza_l_swFile.WriteLine(CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
					
					               
					// Pozn is written if it is present, otherwise VarSym, right-padded with spaces
					// to 35 characters but not cut.
					if (callaza_l_drPayment["Pozn"].ToString() != "")
					{
						callaza_l_sTemp = callaza_l_drPayment["Pozn"].ToString().PadRight(35, ' ');
					}
					else
					{
						callaza_l_sTemp = callaza_l_drPayment["VarSym"].ToString().PadRight(35, ' ');
					}
					
					callaza_l_sValue = callaza_l_sTemp;
					callaza_l_swFile.WriteLine(CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
					
					// After the last row the final block is closed with "-}". Earlier blocks are
					// closed by the "-}$" prefix of the next one.
					if (callaza_l_iLineCount == callaza_l_oTable.Rows.Count)
					{
						callaza_l_sValue = "-}";
						callaza_l_swFile.WriteLine(CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false));
					}
				}

				// The writer is flushed and closed before the attribute change, since the file
				// must be complete and released first.
				callaza_l_swFile.Flush();
                callaza_l_swFile.Close();

				// The finished file is marked read-only and archive. Writing to the same path
				// again will fail until the read-only attribute is cleared.
				File.SetAttributes(callaza_a_sOutputFile, FileAttributes.ReadOnly | FileAttributes.Archive);

				callaza_l_bReturnValue = true;
            }
			catch (Exception callaza_l_oException)
			{
				// Only runs if the file was opened. An exception before that skips the delete, and
				// callaza_a_sOutputFile stays as it was.
				if (callaza_l_swFile != null)
				{
					try
					{
						callaza_l_swFile.Close();
						// The partly written file is deleted, so a failed export leaves no file
						// behind. callaza_a_sOutputFile still names the deleted path when the
						// method returns false.
						File.Delete(callaza_a_sOutputFile = (callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt));
					}
					catch
					{
						// Errors while closing or deleting are swallowed so that the series
						// cleanup and the message box below still run.
						;
					}
				}

				try
				{
					// For a non-empty series, the command from callaza_i_sSelectDeleteBABO1 runs
					// with the series substituted for its placeholder, whatever step failed.
					if (callaza_a_sSeries != "")
					{
						callaza_l_sSql = callaza_i_sSelectDeleteBABO1.Replace("callaza_parameter", callaza_a_sSeries);
						CALLAZA_m_ExecSQLCommand(callaza_l_sSql);
					}
				}
				catch
				{
					;
				}

				// The exception text is shown to the user, and the method then returns false.
				base.CALLAZA_p_SboApplication.MessageBox(callaza_l_oException.Message, 1, "", "", "");
			}			
			return(callaza_l_bReturnValue);
		}
		

		#endregion				               

	}
	#endregion
}

/*
 * Three private methods read one payment series from the database and write it as a bank import
 * file, each in its own layout. The first writes each value on its own line after a line holding
 * its tag. The second writes one fixed-width line per payment between a header and a trailer that
 * carries the record count and total. The third writes "NN:" labelled lines, with each payment
 * framed by "###" and "$$$". All three run the same sequence: fill the callaza_i_sSelectPLPR_01
 * template with the series and the grouping flag, stop with a localized message if the query
 * returns an ERR table, take the next file name from CALLAZA_m_GetNextFileNameDB, write through an
 * ASCII StreamWriter, then close the file and mark it read-only and archive. On an exception each
 * method deletes the partial file, runs callaza_i_sSelectDeleteBABO1 for the series, shows the
 * exception text and returns false.
 */
using CALLAZA.Base;
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;

namespace CALLAZA.BANKA
{
	public partial class CALLAZA_Bussiness : CALLAZA.Base.Bussiness.CALLAZA_Bussiness
	{
		/// <summary>
		/// Writes one block per payment. Each field is a tag line followed by a value line, and the
		/// block ends with "-1". Returns true only after the file is closed and its attributes are
		/// set. The out path stays empty if the method stops before the writer is opened.
		/// </summary>
		private bool CALLAZA_m_CreateFile_CitiDirect_Z(string callaza_a_sStrOut, string callaza_a_sPathOut, string callaza_a_sFileName, string callaza_a_sExt, int callaza_a_iLength, string callaza_a_sPayMethCod, bool callaza_a_bGroupPayments, string callaza_a_sSeries, out string callaza_a_sOutputFile)
		{
			bool result = false;
			callaza_a_sOutputFile = "";
			StreamWriter callaza_l_swFile = null;
			// The caller's extension is overwritten here, so both the file-name lookup and the
			// written file always use ".IMP" whatever was passed in.
			callaza_a_sExt = ".IMP";
			string callaza_l_sText;
			try
			{
				int callaza_l_iRecordCountTotal = 0;
				string callaza_l_sValue;
				string callaza_l_sTag;
				DataTable callaza_l_dtPayments = new DataTable();
				// The two branches differ only in the "1" or "0" put into the Grouped placeholder,
				// so one query template serves both grouped and ungrouped payments.
				if (callaza_a_bGroupPayments)
				{
					callaza_l_sText = this.callaza_i_sSelectPLPR_01.Replace("callaza_parameter(Series)", callaza_a_sSeries);
					callaza_l_sText = callaza_l_sText.Replace("callaza_parameter(Grouped)", "1");
					callaza_l_dtPayments = this.CALLAZA_m_GetDataTable(callaza_l_sText);
				}
				else
				{
					callaza_l_sText = this.callaza_i_sSelectPLPR_01.Replace("callaza_parameter(Series)", callaza_a_sSeries);
					callaza_l_sText = callaza_l_sText.Replace("callaza_parameter(Grouped)", "0");
					callaza_l_dtPayments = this.CALLAZA_m_GetDataTable(callaza_l_sText);
				}
				// The query signals an error by returning exactly one row with one column named
				// ERR. Its value is an error code that is turned into a localized message, with
				// "%par1%" replaced by a line break. The method then returns false before any file
				// name is reserved or any file is opened.
				if (callaza_l_dtPayments != null && callaza_l_dtPayments.Rows.Count == 1 && callaza_l_dtPayments.Columns.Count == 1 && callaza_l_dtPayments.Columns[0].ColumnName == "ERR")
				{
					string callaza_l_sErrCode = callaza_l_dtPayments.Rows[0][0].ToString();
					this.callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_SP", callaza_l_sErrCode);
					this.callaza_i_sErrMsg = this.callaza_i_sErrMsg.Replace("%par1%", "\r\n");
					this.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg, 1, "OK", "", "");
					result = false;
					return result;
				}
				// callaza_a_sFileName is replaced by the name returned from the lookup. If the
				// lookup fails, the method returns false with no file created, so the catch-block
				// cleanup does not run.
				if (!this.CALLAZA_m_GetNextFileNameDB(callaza_a_sStrOut, callaza_a_sPathOut, callaza_a_sFileName, callaza_a_sExt, callaza_a_iLength, callaza_a_sSeries, out callaza_a_sFileName))
				{
					return result;
				}
				string callaza_l_sFileNumber = callaza_a_sFileName.Substring(callaza_a_sFileName.Length - callaza_a_iLength);
				// The file is written as ASCII, so any character outside that range is replaced by
				// the encoder; text fields pass through CALLAZA_m_PrekodujRetazec before writing.
				callaza_l_swFile = new StreamWriter(callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt, false, Encoding.ASCII);
				// The out path is set only after the StreamWriter constructor succeeds. If opening
				// the file throws, the caller still sees an empty path.
				callaza_a_sOutputFile = callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt;
				// The own-bank data for the payment method is read once and reused for every
				// payment. Only its "account" entry is used below.
				Hashtable callaza_l_htMyBank = this.CALLAZA_m_GetMyBankInfo(callaza_a_sPayMethCod, false);
				foreach (DataRow callaza_l_drPayment in callaza_l_dtPayments.Rows)
				{
					callaza_l_iRecordCountTotal++;
					// Each payment needs two more lookups: the partner's address data by CardCode,
					// and the partner's bank data built from the payment row.
					Hashtable callaza_l_htCardInfo = this.CALLAZA_m_GetBPInfo(callaza_l_drPayment["CardCode"].ToString());
					Hashtable callaza_l_htBPBank = this.CALLAZA_m_GetBPBankInfo(callaza_l_drPayment);
					callaza_l_sTag = "0";
					callaza_l_swFile.WriteLine(callaza_l_sTag);
					callaza_l_sText = "CITIBANK BRATISLAVA";
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "1";
					callaza_l_swFile.WriteLine(callaza_l_sTag);
					callaza_l_sText = "TT";
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "3";
					callaza_l_swFile.WriteLine(callaza_l_sTag);
					// PadRight(n).Substring(0, n).Trim() caps a value at n characters and then
					// strips the padding. For example, a 20-character code keeps its first 16
					// characters, while "C001" comes back as "C001". Trim also removes leading
					// spaces.
					callaza_l_sText = callaza_l_drPayment["CardCode"].ToString().PadRight(16, ' ').Substring(0, 16).Trim();
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "4";
					callaza_l_swFile.WriteLine(callaza_l_sTag);
					// The currency is forced to exactly three characters and is not trimmed, so a
					// shorter code keeps its trailing spaces.
					callaza_l_sText = callaza_l_drPayment["DocCur"].ToString().PadRight(3, ' ').Substring(0, 3);
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "5";
					callaza_l_swFile.WriteLine(callaza_l_sTag);
					// Zero decimal places are requested when the currency is JPY and two for any
					// other currency. The exact text comes from CALLAZA_m_TransformNumberToString.
					callaza_l_sText = base.CALLAZA_m_TransformNumberToString(this.CALLAZA_m_ParseDecimal(callaza_l_drPayment["Amount"].ToString()), (!(callaza_l_drPayment["DocCur"].ToString() == "JPY")) ? 2 : 0, false);
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "6";
					callaza_l_swFile.WriteLine(callaza_l_sTag);
					callaza_l_sValue = callaza_l_drPayment["DueDate"].ToString();
					// DueDate is read by character position: 6–7 first, then 4–5, then 2–3, joined
					// with "/". For example, "12345678" becomes "78/56/34". A value shorter than
					// eight characters makes Substring throw, and the outer catch then handles it.
					callaza_l_sText = callaza_l_sValue.Substring(6, 2) + "/" + callaza_l_sValue.Substring(4, 2) + "/" + callaza_l_sValue.Substring(2, 2);
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "7";
					callaza_l_swFile.WriteLine(callaza_l_sTag);
					// Only the account-number part of the own account is used. It is zero-padded
					// on the left to ten digits, so "12345" becomes "0000012345", and a longer
					// value keeps its first ten characters.
					callaza_l_sText = this.CALLAZA_m_GetAccountOnlyFromAccount(callaza_l_htMyBank["account"].ToString()).PadLeft(10, '0').Substring(0, 10);
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "8";
					callaza_l_swFile.WriteLine(callaza_l_sTag);
					// Spaces are removed before the 34-character cut, so an IBAN written in groups
					// of four counts only its real characters.
					callaza_l_sText = callaza_l_drPayment["IBAN"].ToString().Replace(" ", "").PadRight(34, ' ').Substring(0, 34).Trim();
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "9";
					callaza_l_swFile.WriteLine(callaza_l_sTag);
					callaza_l_sValue = callaza_l_drPayment["CardName"].ToString().PadRight(35, ' ').Substring(0, 35).Trim();
					callaza_l_sText = base.CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false);
					callaza_l_swFile.WriteLine(callaza_l_sText);
					// The counter starts at 1 because the name line is always written, even when
					// the name is empty. Street, city and country code each add one only when they
					// are non-empty after trimming.
					int callaza_l_iNameLines = 1;
					callaza_l_sValue = callaza_l_htCardInfo["street"].ToString().PadRight(35, ' ').Substring(0, 35).Trim();
					if (callaza_l_sValue != "")
					{
						callaza_l_sText = base.CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false);
						callaza_l_swFile.WriteLine(callaza_l_sText);
						callaza_l_iNameLines++;
					}
					callaza_l_sValue = callaza_l_htCardInfo["city"].ToString().PadRight(35, ' ').Substring(0, 35).Trim();
					if (callaza_l_sValue != "")
					{
						callaza_l_sText = base.CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false);
						callaza_l_swFile.WriteLine(callaza_l_sText);
						callaza_l_iNameLines++;
					}
					callaza_l_sValue = callaza_l_htCardInfo["countrycode"].ToString().PadRight(35, ' ').Substring(0, 35).Trim();
					if (callaza_l_sValue != "")
					{
						callaza_l_sText = base.CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false);
						callaza_l_swFile.WriteLine(callaza_l_sText);
						callaza_l_iNameLines++;
					}
					// Pads with empty lines up to four so the next tag stays in a fixed place;
					// with callaza_l_iNameLines at 2 the loop writes lines 3 and 4.
					if (callaza_l_iNameLines < 4)
					{
						for (int callaza_l_iLine = callaza_l_iNameLines + 1; callaza_l_iLine <= 4; callaza_l_iLine++)
						{
							callaza_l_swFile.WriteLine("");
						}
					}
					callaza_l_sTag = "10";
					callaza_l_swFile.WriteLine(callaza_l_sTag);
					// The counter is reset to 0 here because no bank line is written
					// unconditionally. If all four bank fields are empty, four blank lines follow
					// tag 10.
					callaza_l_iNameLines = 0;
					callaza_l_sValue = callaza_l_htBPBank["name"].ToString().PadRight(35, ' ').Substring(0, 35).Trim();
					if (callaza_l_sValue != "")
					{
						callaza_l_sText = base.CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false);
						callaza_l_swFile.WriteLine(callaza_l_sText);
						callaza_l_iNameLines++;
					}
					callaza_l_sValue = callaza_l_htBPBank["street"].ToString().PadRight(35, ' ').Substring(0, 35).Trim();
					if (callaza_l_sValue != "")
					{
						callaza_l_sText = base.CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false);
						callaza_l_swFile.WriteLine(callaza_l_sText);
						callaza_l_iNameLines++;
					}
					callaza_l_sValue = callaza_l_htBPBank["city"].ToString().PadRight(35, ' ').Substring(0, 35).Trim();
					if (callaza_l_sValue != "")
					{
						callaza_l_sText = base.CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false);
						callaza_l_swFile.WriteLine(callaza_l_sText);
						callaza_l_iNameLines++;
					}
					callaza_l_sValue = callaza_l_htBPBank["countrycode"].ToString().PadRight(35, ' ').Substring(0, 35).Trim();
					if (callaza_l_sValue != "")
					{
						callaza_l_sText = base.CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false);
						callaza_l_swFile.WriteLine(callaza_l_sText);
						callaza_l_iNameLines++;
					}
					// This padding works like the partner block. If only the bank name is present,
					// the counter is 1 and three empty lines are written, so tag 11 still follows
					// exactly four lines after tag 10.
					if (callaza_l_iNameLines < 4)
					{
						for (int callaza_l_iLine = callaza_l_iNameLines + 1; callaza_l_iLine <= 4; callaza_l_iLine++)
						{
							callaza_l_swFile.WriteLine("");
						}
					}
					callaza_l_sTag = "11";
					callaza_l_swFile.WriteLine(callaza_l_sTag);
					callaza_l_sText = "N";
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "13";
					callaza_l_swFile.WriteLine(callaza_l_sTag);
					// The charges code is forced to three characters without trimming, the same
					// way as the currency.
					callaza_l_sText = callaza_l_drPayment["Charges"].ToString().PadRight(3, ' ').Substring(0, 3);
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "15";
					callaza_l_swFile.WriteLine(callaza_l_sTag);
					callaza_l_sText = "4";
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "16";
					callaza_l_swFile.WriteLine(callaza_l_sTag);
					callaza_l_sText = callaza_l_drPayment["DocNum"].ToString().PadRight(35, ' ').Substring(0, 35).Trim();
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "17";
					callaza_l_swFile.WriteLine(callaza_l_sTag);
					// A non-empty Avizo takes priority over VarSym for this field. Either value is
					// capped at 35 characters.
					if (callaza_l_drPayment["Avizo"].ToString() != "")
					{
						callaza_l_sText = callaza_l_drPayment["Avizo"].ToString().PadRight(35, ' ').Substring(0, 35).Trim();
					}
					else
					{
						callaza_l_sText = callaza_l_drPayment["VarSym"].ToString().PadRight(35, ' ').Substring(0, 35).Trim();
					}
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "18";
					callaza_l_swFile.WriteLine(callaza_l_sTag);
					callaza_l_sValue = callaza_l_drPayment["Pozn"].ToString().PadRight(35, ' ').Substring(0, 35).Trim();
					callaza_l_sText = base.CALLAZA_m_PrekodujRetazec(callaza_l_sValue, "", false);
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "19";
					callaza_l_swFile.WriteLine(callaza_l_sTag);
					// Tag 19 is always followed by an empty value line, which keeps the tag/value
					// pairing intact.
					callaza_l_sText = "";
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "20";
					callaza_l_swFile.WriteLine(callaza_l_sTag);
					if (callaza_l_drPayment["ConsSym"].ToString() != "")
					{
						// ConsSym is zero-padded to four characters and then characters 1–3 are
						// taken. So "308" becomes "0308" and then "308", and "12345" becomes
						// "234". An empty ConsSym is written as the fixed "120".
						callaza_l_sText = callaza_l_drPayment["ConsSym"].ToString().PadLeft(4, '0').Substring(1, 3);
					}
					else
					{
						callaza_l_sText = "120";
					}
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "21";
					callaza_l_swFile.WriteLine(callaza_l_sTag);
					callaza_l_sText = "IS";
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "22";
					callaza_l_swFile.WriteLine(callaza_l_sTag);
					// The partner bank's swift value is capped at 11 characters and trimmed.
					callaza_l_sText = callaza_l_htBPBank["swift"].ToString().PadRight(11, ' ').Substring(0, 11).Trim();
					callaza_l_swFile.WriteLine(callaza_l_sText);
					// "-1" closes every payment block, including the last one. If the table has no
					// rows, an empty file is still created, marked read-only, and the method
					// returns true.
					callaza_l_swFile.WriteLine("-1");
				}
				callaza_l_swFile.Flush();
				callaza_l_swFile.Close();
				// The attributes are set only after Close. While the read-only flag stays set, a
				// later attempt to open the same path for writing would fail.
				File.SetAttributes(callaza_a_sOutputFile, FileAttributes.ReadOnly | FileAttributes.Archive);
				result = true;
			}
			catch (Exception ex)
			{
				// Only when the writer exists is there a partial file to delete; the path is
				// rebuilt because the exception may occur before callaza_a_sOutputFile is set.
				if (callaza_l_swFile != null)
				{
					try
					{
						callaza_l_swFile.Close();
						// The assignment inside the Delete call also writes the rebuilt path into
						// the out parameter. So after a failure that happens once the writer
						// exists, the caller receives the path of the removed file rather than an
						// empty string.
						File.Delete(callaza_a_sOutputFile = callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt);
					}
					catch
					{
					}
				}
				try
				{
					// The series cleanup runs only for a non-empty series. The single
					// "callaza_parameter" placeholder in callaza_i_sSelectDeleteBABO1 is replaced
					// with it. Any error here is swallowed so the original exception message is
					// still shown.
					if (callaza_a_sSeries != "")
					{
						callaza_l_sText = this.callaza_i_sSelectDeleteBABO1.Replace("callaza_parameter", callaza_a_sSeries);
						base.CALLAZA_m_ExecSQLCommand(callaza_l_sText);
					}
				}
				catch
				{
				}
				// result stays false on this path, so the caller gets false after the user has
				// seen the exception text.
				this.CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");
			}
			return result;
		}

		/// <summary>
		/// Writes one header line starting "00", one fixed-width line starting "11" per payment,
		/// and one trailer line starting "51" with the record count and the total in cents. Unlike
		/// the tag-per-line writer, it keeps the extension passed in.
		/// </summary>
		private bool CALLAZA_m_CreateFile_Derby_T(string callaza_a_sStrOut, string callaza_a_sPathOut, string callaza_a_sFileName, string callaza_a_sExt, int callaza_a_iLength, string callaza_a_sPayMethCod, bool callaza_a_bGroupPayments, string callaza_a_sSeries, out string callaza_a_sOutputFile)
		{
			bool result = false;
			callaza_a_sOutputFile = "";
			StreamWriter callaza_l_swFile = null;
			string callaza_l_sText;
			try
			{
				int callaza_l_iRecord = 0;
				int callaza_l_iAmountCents;
				int callaza_l_iTotalCents = 0;
				DataTable callaza_l_dtPayments = new DataTable();
				if (callaza_a_bGroupPayments)
				{
					callaza_l_sText = this.callaza_i_sSelectPLPR_01.Replace("callaza_parameter(Series)", callaza_a_sSeries);
					callaza_l_sText = callaza_l_sText.Replace("callaza_parameter(Grouped)", "1");
					callaza_l_dtPayments = base.CALLAZA_m_GetDataTable(callaza_l_sText);
				}
				else
				{
					callaza_l_sText = this.callaza_i_sSelectPLPR_01.Replace("callaza_parameter(Series)", callaza_a_sSeries);
					callaza_l_sText = callaza_l_sText.Replace("callaza_parameter(Grouped)", "0");
					callaza_l_dtPayments = base.CALLAZA_m_GetDataTable(callaza_l_sText);
				}
				if (callaza_l_dtPayments != null && callaza_l_dtPayments.Rows.Count == 1 && callaza_l_dtPayments.Columns.Count == 1 && callaza_l_dtPayments.Columns[0].ColumnName == "ERR")
				{
					string callaza_l_sErrCode = callaza_l_dtPayments.Rows[0][0].ToString();
					this.callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_SP", callaza_l_sErrCode);
					this.callaza_i_sErrMsg = this.callaza_i_sErrMsg.Replace("%par1%", "\r\n");
					this.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg, 1, "OK", "", "");
					result = false;
					return result;
				}
				if (!this.CALLAZA_m_GetNextFileNameDB(callaza_a_sStrOut, callaza_a_sPathOut, callaza_a_sFileName, callaza_a_sExt, callaza_a_iLength, callaza_a_sSeries, out callaza_a_sFileName))
				{
					return result;
				}
				string callaza_l_sFileNumber = callaza_a_sFileName.Substring(callaza_a_sFileName.Length - callaza_a_iLength);
				callaza_l_swFile = new StreamWriter(callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt, false, Encoding.ASCII);
				callaza_a_sOutputFile = callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt;
				Hashtable callaza_l_htMyBank = this.CALLAZA_m_GetMyBankInfo(callaza_a_sPayMethCod, false);
				// The header is "00" and "000001", then the current date formatted by
				// CALLAZA_m_Date1To2 with no separator, then the company name padded or cut to
				// exactly 20 characters.
				callaza_l_sText = "00";
				callaza_l_sText += "000001";
				callaza_l_sText += this.CALLAZA_m_Date1To2(base.CALLAZA_m_GetCurrentDateForSQL(false), "", false);
				callaza_l_sText += this.CALLAZA_p_SboCompany.CompanyName.PadRight(20, ' ').Substring(0, 20);
				callaza_l_swFile.WriteLine(callaza_l_sText);
				foreach (DataRow callaza_l_drPayment in callaza_l_dtPayments.Rows)
				{
					callaza_l_iRecord++;
					// The amount becomes whole cents: the decimal is multiplied by 100, formatted
					// with zero decimals and parsed back to int. For example, 1234.56 becomes
					// 123456. The same value is added to the running total that the trailer
					// writes.
					callaza_l_iAmountCents = base.CALLAZA_m_ParseInt(base.CALLAZA_m_TransformNumberToString(base.CALLAZA_m_ParseDecimal(callaza_l_drPayment["Amount"].ToString()) * 100, 0));
					callaza_l_iTotalCents += callaza_l_iAmountCents;
					callaza_l_sText = "11";
					// The due date, again with no separator, is followed by a 1-based record
					// number zero-padded to eight digits, so the third payment gives "00000003".
					callaza_l_sText += this.CALLAZA_m_Date1To2(callaza_l_drPayment["DueDate"].ToString(), "", false) + callaza_l_iRecord.ToString().PadLeft(8, '0');
					// Each account field is 16 characters: a six-digit prefix plus a ten-digit
					// number, both zero-padded on the left. For example, prefix "19" and number
					// "123456" give "0000190000123456". The counterparty account from the row's
					// Account column is built the same way.
					string callaza_l_sAccount = this.CALLAZA_m_GetPrefixOnlyFromAccount(callaza_l_htMyBank["account"].ToString()).PadLeft(6, '0').Substring(0, 6);
					callaza_l_sAccount += this.CALLAZA_m_GetAccountOnlyFromAccount(callaza_l_htMyBank["account"].ToString()).PadLeft(10, '0').Substring(0, 10);
					callaza_l_sText += callaza_l_sAccount;
					callaza_l_sAccount = this.CALLAZA_m_GetPrefixOnlyFromAccount(callaza_l_drPayment["Account"].ToString()).PadLeft(6, '0').Substring(0, 6);
					callaza_l_sAccount += this.CALLAZA_m_GetAccountOnlyFromAccount(callaza_l_drPayment["Account"].ToString()).PadLeft(10, '0').Substring(0, 10);
					callaza_l_sText += callaza_l_sAccount;
					// The bank code is cleaned by CALLAZA_m_GetPureBankCode, zero-padded to four
					// digits and placed after a fixed "000".
					callaza_l_sText = callaza_l_sText + "000" + this.CALLAZA_m_GetPureBankCode(callaza_l_drPayment["BankCode"].ToString()).PadLeft(4, '0').Substring(0, 4);
					// The cents are zero-padded to 15 digits, so 123456 becomes "000000000123456".
					// PadLeft does not shorten, so a longer value would widen the line.
					callaza_l_sText += callaza_l_iAmountCents.ToString().PadLeft(15, '0');
					callaza_l_sText += callaza_l_drPayment["DocCur"].ToString().PadRight(3, ' ').Substring(0, 3);
					// The same SpecSym value fills two consecutive 10-character fields. Each is
					// zero-padded on the left, and a longer value keeps its leftmost ten
					// characters.
					callaza_l_sText += callaza_l_drPayment["SpecSym"].ToString().PadLeft(10, '0').Substring(0, 10);
					callaza_l_sText += callaza_l_drPayment["SpecSym"].ToString().PadLeft(10, '0').Substring(0, 10);
					// As in the first method, a non-empty Avizo replaces VarSym. Here the value is
					// zero-padded on the left to ten digits instead of being trimmed.
					if (callaza_l_drPayment["Avizo"].ToString() != "")
					{
						callaza_l_sText += callaza_l_drPayment["Avizo"].ToString().PadLeft(10, '0').Substring(0, 10);
					}
					else
					{
						callaza_l_sText += callaza_l_drPayment["VarSym"].ToString().PadLeft(10, '0').Substring(0, 10);
					}
					callaza_l_sText += callaza_l_drPayment["ConsSym"].ToString().PadLeft(10, '0').Substring(0, 10);
					// The note field is the 20-character Pozn, space-padded on the right. When
					// Pozn is empty, DocNum is used instead.
					if (callaza_l_drPayment["Pozn"].ToString() != "")
					{
						callaza_l_sText += callaza_l_drPayment["Pozn"].ToString().PadRight(20, ' ').Substring(0, 20);
					}
					else
					{
						callaza_l_sText += callaza_l_drPayment["DocNum"].ToString().PadRight(20, ' ').Substring(0, 20);
					}
					callaza_l_swFile.WriteLine(callaza_l_sText);
				}
				// The trailer is "51", the record count padded to five digits, and the cent total
				// padded to 20. For example, two payments of 100.00 and 50.25 give "51", then
				// "00002", then "00000000000000015025". With no rows it carries two zero-filled
				// counts.
				callaza_l_sText = "51";
				callaza_l_sText += callaza_l_iRecord.ToString().PadLeft(5, '0');
				callaza_l_sText += callaza_l_iTotalCents.ToString().PadLeft(20, '0');
				callaza_l_swFile.WriteLine(callaza_l_sText);
				callaza_l_swFile.Flush();
				callaza_l_swFile.Close();
				File.SetAttributes(callaza_a_sOutputFile, FileAttributes.ReadOnly | FileAttributes.Archive);
				result = true;
			}
			catch (Exception ex)
			{
				if (callaza_l_swFile != null)
				{
					try
					{
						callaza_l_swFile.Close();
						File.Delete(callaza_a_sOutputFile = callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt);
					}
					catch
					{
					}
				}
				try
				{
					if (callaza_a_sSeries != "")
					{
						callaza_l_sText = this.callaza_i_sSelectDeleteBABO1.Replace("callaza_parameter", callaza_a_sSeries);
						base.CALLAZA_m_ExecSQLCommand(callaza_l_sText);
					}
				}
				catch
				{
				}
				this.CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");
			}
			return result;
		}

		/// <summary>
		/// Writes labelled "NN:value" lines from 01 to 47 for each payment, framed by "###" and
		/// "$$$", with no file-level header or trailer. Text is not passed through
		/// CALLAZA_m_PrekodujRetazec here, so the ASCII encoder replaces any non-ASCII character
		/// with '?'.
		/// </summary>
		private bool CALLAZA_m_CreateFile_Derby_Z(string callaza_a_sStrOut, string callaza_a_sPathOut, string callaza_a_sFileName, string callaza_a_sExt, int callaza_a_iLength, string callaza_a_sPayMethCod, bool callaza_a_bGroupPayments, string callaza_a_sSeries, out string callaza_a_sOutputFile)
		{
			bool result = false;
			callaza_a_sOutputFile = "";
			StreamWriter callaza_l_swFile = null;
			string callaza_l_sText;
			try
			{
				int callaza_l_iRecord = 0;
				string callaza_l_sTag;
				string callaza_l_sValue;
				DataTable callaza_l_dtPayments = new DataTable();
				if (callaza_a_bGroupPayments)
				{
					callaza_l_sText = this.callaza_i_sSelectPLPR_01.Replace("callaza_parameter(Series)", callaza_a_sSeries);
					callaza_l_sText = callaza_l_sText.Replace("callaza_parameter(Grouped)", "1");
					callaza_l_dtPayments = base.CALLAZA_m_GetDataTable(callaza_l_sText);
				}
				else
				{
					callaza_l_sText = this.callaza_i_sSelectPLPR_01.Replace("callaza_parameter(Series)", callaza_a_sSeries);
					callaza_l_sText = callaza_l_sText.Replace("callaza_parameter(Grouped)", "0");
					callaza_l_dtPayments = base.CALLAZA_m_GetDataTable(callaza_l_sText);
				}
				if (callaza_l_dtPayments != null && callaza_l_dtPayments.Rows.Count == 1 && callaza_l_dtPayments.Columns.Count == 1 && callaza_l_dtPayments.Columns[0].ColumnName == "ERR")
				{
					callaza_l_sValue = callaza_l_dtPayments.Rows[0][0].ToString();
					this.callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_SP", callaza_l_sValue);
					this.callaza_i_sErrMsg = this.callaza_i_sErrMsg.Replace("%par1%", "\r\n");
					this.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg, 1, "OK", "", "");
					result = false;
					return result;
				}
				if (!this.CALLAZA_m_GetNextFileNameDB(callaza_a_sStrOut, callaza_a_sPathOut, callaza_a_sFileName, callaza_a_sExt, callaza_a_iLength, callaza_a_sSeries, out callaza_a_sFileName))
				{
					return result;
				}
				string callaza_l_sFileNumber = callaza_a_sFileName.Substring(callaza_a_sFileName.Length - callaza_a_iLength);
				callaza_l_swFile = new StreamWriter(callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt, false, Encoding.ASCII);
				callaza_a_sOutputFile = callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt;
				Hashtable callaza_l_htMyBank = this.CALLAZA_m_GetMyBankInfo(callaza_a_sPayMethCod, false);
				foreach (DataRow callaza_l_drPayment in callaza_l_dtPayments.Rows)
				{
					callaza_l_iRecord++;
					Hashtable callaza_l_htCardInfo = this.CALLAZA_m_GetBPInfo(callaza_l_drPayment["CardCode"].ToString());
					Hashtable callaza_l_htBPBank = this.CALLAZA_m_GetBPBankInfo(callaza_l_drPayment);
					callaza_l_sText = "###";
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sText = "01:" + "356";
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sText = "02:" + "www";
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "03:";
					// The reference is the current date string with its first two characters
					// dropped, followed by the record number padded to four digits. Record 12 ends
					// in "0012", and a record past 9999 makes the value one character longer.
					callaza_l_sValue = base.CALLAZA_m_GetCurrentDateForSQL(false).Substring(2) + callaza_l_iRecord.ToString().PadLeft(4, '0');
					callaza_l_sText = callaza_l_sTag + callaza_l_sValue;
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "04:";
					callaza_l_sValue = this.CALLAZA_m_GetPrefixOnlyFromAccount(callaza_l_htMyBank["account"].ToString()).PadLeft(6, '0').Substring(0, 6);
					callaza_l_sText = callaza_l_sTag + callaza_l_sValue;
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "05:";
					callaza_l_sValue = this.CALLAZA_m_GetAccountOnlyFromAccount(callaza_l_htMyBank["account"].ToString()).PadLeft(10, '0').Substring(0, 10);
					callaza_l_sText = callaza_l_sTag + callaza_l_sValue;
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "06:";
					// The amount is in whole cents without padding, so 99.9 is written as "9990".
					callaza_l_sValue = base.CALLAZA_m_ParseInt(base.CALLAZA_m_TransformNumberToString(base.CALLAZA_m_ParseDecimal(callaza_l_drPayment["Amount"].ToString()) * 100, 0)).ToString();
					callaza_l_sText = callaza_l_sTag + callaza_l_sValue;
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "07:";
					// The currency and charges are written exactly as stored. Unlike the other two
					// methods, they are neither padded nor cut.
					callaza_l_sValue = callaza_l_drPayment["DocCur"].ToString();
					callaza_l_sText = callaza_l_sTag + callaza_l_sValue;
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "08:";
					callaza_l_sValue = callaza_l_drPayment["Charges"].ToString();
					callaza_l_sText = callaza_l_sTag + callaza_l_sValue;
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "09:";
					callaza_l_sValue = "";
					callaza_l_sText = callaza_l_sTag + callaza_l_sValue;
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sText = "10:" + "1";
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "11:";
					// Tags 11 to 15 carry the partner bank's name, swift, country code, city, and
					// the country code again, each capped at 35 characters.
					callaza_l_sValue = callaza_l_htBPBank["name"].ToString().PadRight(35, ' ').Substring(0, 35).Trim();
					callaza_l_sText = callaza_l_sTag + callaza_l_sValue;
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "12:";
					callaza_l_sValue = callaza_l_htBPBank["swift"].ToString().PadRight(35, ' ').Substring(0, 35).Trim();
					callaza_l_sText = callaza_l_sTag + callaza_l_sValue;
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "13:";
					callaza_l_sValue = callaza_l_htBPBank["countrycode"].ToString().PadRight(35, ' ').Substring(0, 35).Trim();
					callaza_l_sText = callaza_l_sTag + callaza_l_sValue;
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "14:";
					callaza_l_sValue = callaza_l_htBPBank["city"].ToString().PadRight(35, ' ').Substring(0, 35).Trim();
					callaza_l_sText = callaza_l_sTag + callaza_l_sValue;
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "15:";
					// This second country field is forced to exactly two characters and not
					// trimmed, so an empty country gives two spaces after the tag.
					callaza_l_sValue = callaza_l_htBPBank["countrycode"].ToString().PadRight(2, ' ').Substring(0, 2);
					callaza_l_sText = callaza_l_sTag + callaza_l_sValue;
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sText = "16:";
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "17:";
					// The partner name and address appear twice: under tags 17 to 20 here and
					// again under tags 41 to 44, with the same truncation.
					callaza_l_sValue = callaza_l_drPayment["CardName"].ToString().PadRight(35, ' ').Substring(0, 35).Trim();
					callaza_l_sText = callaza_l_sTag + callaza_l_sValue;
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "18:";
					callaza_l_sValue = callaza_l_htCardInfo["street"].ToString().PadRight(35, ' ').Substring(0, 35).Trim();
					callaza_l_sText = callaza_l_sTag + callaza_l_sValue;
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "19:";
					callaza_l_sValue = callaza_l_htCardInfo["city"].ToString().PadRight(35, ' ').Substring(0, 35).Trim();
					callaza_l_sText = callaza_l_sTag + callaza_l_sValue;
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "20:";
					callaza_l_sValue = callaza_l_htCardInfo["countrycode"].ToString().PadRight(35, ' ').Substring(0, 35).Trim();
					callaza_l_sText = callaza_l_sTag + callaza_l_sValue;
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "21:";
					callaza_l_sValue = callaza_l_drPayment["IBAN"].ToString().Replace(" ", "").PadRight(34, ' ').Substring(0, 34).Trim();
					callaza_l_sText = callaza_l_sTag + callaza_l_sValue;
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "22:";
					callaza_l_sValue = ((!(callaza_l_drPayment["ConsSym"].ToString() != "")) ? "120" : callaza_l_drPayment["ConsSym"].ToString().PadLeft(4, '0').Substring(1, 3));
					callaza_l_sText = callaza_l_sTag + callaza_l_sValue;
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "23:";
					// callaza_l_sValue is passed by ref and starts as the value left from field 22; whether
					// the call replaces it is decided inside CALLAZA_m_GetAdminInfo.
					this.CALLAZA_m_GetAdminInfo("PhoneNumber1", ref callaza_l_sValue);
					callaza_l_sValue = callaza_l_sValue.PadRight(30, ' ').Substring(0, 30).Trim();
					callaza_l_sText = callaza_l_sTag + callaza_l_sValue;
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sText = "24:";
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "25:";
					// The "ID/" prefix counts toward the 35-character cap, so at most 32
					// characters of the partner id are kept.
					callaza_l_sValue = ("ID/" + callaza_l_htCardInfo["id"].ToString()).PadRight(35, ' ').Substring(0, 35).Trim();
					callaza_l_sText = callaza_l_sTag + callaza_l_sValue;
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "26:";
					// Avizo takes priority over VarSym, and either value gets a "VS/" prefix
					// inside the 35-character limit.
					callaza_l_sValue = ((!(callaza_l_drPayment["Avizo"].ToString() != "")) ? ("VS/" + callaza_l_drPayment["VarSym"].ToString()).PadRight(35, ' ').Substring(0, 35).Trim() : ("VS/" + callaza_l_drPayment["Avizo"].ToString()).PadRight(35, ' ').Substring(0, 35).Trim());
					callaza_l_sText = callaza_l_sTag + callaza_l_sValue;
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "27:";
					callaza_l_sValue = ("SS/" + callaza_l_drPayment["SpecSym"].ToString()).PadRight(35, ' ').Substring(0, 35).Trim();
					callaza_l_sText = callaza_l_sTag + callaza_l_sValue;
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "28:";
					callaza_l_sValue = callaza_l_drPayment["Pozn"].ToString().PadRight(35, ' ').Substring(0, 35).Trim();
					callaza_l_sText = callaza_l_sTag + callaza_l_sValue;
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "29:";
					// The due date is formatted by CALLAZA_m_Date1To2 with "." as the separator,
					// unlike the fixed-width writer, which passes an empty separator.
					callaza_l_sValue = this.CALLAZA_m_Date1To2(callaza_l_drPayment["DueDate"].ToString(), ".", false);
					callaza_l_sText = callaza_l_sTag + callaza_l_sValue;
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "30:";
					callaza_l_sValue = "0";
					callaza_l_sText = callaza_l_sTag + callaza_l_sValue;
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "31:";
					callaza_l_sValue = "0";
					callaza_l_sText = callaza_l_sTag + callaza_l_sValue;
					callaza_l_swFile.WriteLine(callaza_l_sText);
					// Tags that have no value are still written as the bare label, so every block
					// contains all tags from 01 to 47 in the same order.
					callaza_l_sText = "32:";
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sText = "33:" + "0";
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sText = "34:";
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sText = "35:";
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sText = "36:";
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sText = "37:";
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sText = "38:" + "0";
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sText = "39:" + "4";
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sText = "40:" + "0";
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "41:";
					callaza_l_sValue = callaza_l_drPayment["CardName"].ToString().PadRight(35, ' ').Substring(0, 35).Trim();
					callaza_l_sText = callaza_l_sTag + callaza_l_sValue;
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "42:";
					callaza_l_sValue = callaza_l_htCardInfo["street"].ToString().PadRight(35, ' ').Substring(0, 35).Trim();
					callaza_l_sText = callaza_l_sTag + callaza_l_sValue;
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "43:";
					callaza_l_sValue = callaza_l_htCardInfo["city"].ToString().PadRight(35, ' ').Substring(0, 35).Trim();
					callaza_l_sText = callaza_l_sTag + callaza_l_sValue;
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "44:";
					callaza_l_sValue = callaza_l_htCardInfo["countrycode"].ToString().PadRight(35, ' ').Substring(0, 35).Trim();
					callaza_l_sText = callaza_l_sTag + callaza_l_sValue;
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sText = "45:" + "1";
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "46:";
					callaza_l_sValue = "0";
					callaza_l_sText = callaza_l_sTag + callaza_l_sValue;
					callaza_l_swFile.WriteLine(callaza_l_sText);
					callaza_l_sTag = "47:";
					callaza_l_sValue = "0";
					callaza_l_sText = callaza_l_sTag + callaza_l_sValue;
					callaza_l_swFile.WriteLine(callaza_l_sText);
					// "$$$" closes the block for each payment. If the table has no rows, the file
					// ends up empty but the method still returns true.
					callaza_l_sText = "$$$";
					callaza_l_swFile.WriteLine(callaza_l_sText);
				}
				callaza_l_swFile.Flush();
				callaza_l_swFile.Close();
				File.SetAttributes(callaza_a_sOutputFile, FileAttributes.ReadOnly | FileAttributes.Archive);
				result = true;
			}
			catch (Exception ex)
			{
				// The failure cleanup matches the other two methods: it closes and deletes the
				// partial file, rewrites the out path, runs the series delete, and shows the
				// exception text.
				if (callaza_l_swFile != null)
				{
					try
					{
						callaza_l_swFile.Close();
						File.Delete(callaza_a_sOutputFile = callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt);
					}
					catch
					{
					}
				}
				try
				{
					if (callaza_a_sSeries != "")
					{
						callaza_l_sText = this.callaza_i_sSelectDeleteBABO1.Replace("callaza_parameter", callaza_a_sSeries);
						base.CALLAZA_m_ExecSQLCommand(callaza_l_sText);
					}
				}
				catch
				{
				}
				this.CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");
			}
			return result;
		}
	}
}

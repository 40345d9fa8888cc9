/*
 * Writes one bank payment-order file for a series of payments in one of three layouts: MC3 2, ABO
 * T or Citi Direct. Each method follows the same path. It fills the Series and Grouped
 * placeholders of callaza_i_sSelectPLPR_01 and stops with a message box if the result is a single
 * ERR column. It then gets a numbered file name from CALLAZA_m_GetNextFileNameDB, writes the
 * lines, closes the file and marks it read-only and archive. On any exception it closes and
 * deletes the partly written file, runs callaza_i_sSelectDeleteBABO1 for the series, shows the
 * exception text and returns false. MC3 2 writes tagged block lines in code page 852, ABO T writes
 * records grouped by due date, and Citi Direct writes pairs of layout-number and value lines in
 * ASCII.
 */
using System;
using System.Linq;
using System.Text;
using TorneVoCOM;
using System.Windows;
using System.Collections;
using SAPbouiCOM;
using System.Data;
using CALLAZA.Base;

namespace CALLAZA.BANKA
{
    /// Trieda Business, obsahujuca funkcie a procedury pre pracu s datami a prevadzkovu logiku
    public partial class CALLAZA_Bussiness : CALLAZA.Base.Bussiness.CALLAZA_Bussiness
    {
        // for 'MC3 2' banking format
        private bool CALLAZA_m_CreateFile_MC3_2SK_Z(string callaza_a_sStrOut,
                                                                          string callaza_a_sPathOut,
                                                                          string callaza_a_sFileName,
                                                                          string callaza_a_sExt,
                                                                          int callaza_a_iLength,
                                                                          string callaza_a_sPayMethCod,
                                                                          bool callaza_a_bGroupPayments,
                                                                          string callaza_a_sSeries,
                                                                          out string callaza_a_sOutputFile)
        {
            // Builds the MC3 2 file for one series. It writes a header with the batch total, the
            // payment count, the sender SWIFT code, the company name and address and the file
            // name. It then writes one message per payment row. The result is true only after the
            // file has been written, closed and given its attributes. It is false after a
            // stored-procedure error, after a failed file-name lookup, or after any exception.
            bool ret = false;

            callaza_a_sOutputFile = "";

            System.IO.StreamWriter sw = null;

            // The extension argument is overwritten here, so both the file-name lookup and the
            // created file use .SKA whatever the caller passed.
            callaza_a_sExt = ".SKA";

            try
            {
                // tc counts the payments processed so far and is 1 for the first row inside the
                // loop. It decides whether a message starts with the -}$ separator and when the
                // closing -} line is written.
                int tc = 0;

                string sSelect, str;

                System.Data.DataTable dt = new System.Data.DataTable();

                System.Data.DataTable dt_linked_updatedocs = new System.Data.DataTable();


                // The two branches differ only in the value put into the Grouped placeholder, 1 or
                // 0. Each returned row later becomes one message block and adds one to the :03:
                // count.
                if (callaza_a_bGroupPayments)
                {
                    sSelect = callaza_i_sSelectPLPR_01.Replace("callaza_parameter(Series)", callaza_a_sSeries);
                    sSelect = sSelect.Replace("callaza_parameter(Grouped)", "1");
                    dt_linked_updatedocs = CALLAZA_m_GetDataTable(sSelect);
                }
                else
                {
                    sSelect = callaza_i_sSelectPLPR_01.Replace("callaza_parameter(Series)", callaza_a_sSeries);
                    sSelect = sSelect.Replace("callaza_parameter(Grouped)", "0");
                    dt_linked_updatedocs = CALLAZA_m_GetDataTable(sSelect);
                }

                // A result of exactly one row with a single column named ERR is read as an error
                // code, not payment data. The code is turned into a message through
                // CALLAZA_m_GetErrMsgBusiness, and every %par1% marker becomes a line break. The
                // message is shown, and the method returns false before any file is opened.
                if (dt_linked_updatedocs != null && dt_linked_updatedocs.Rows.Count == 1 && dt_linked_updatedocs.Columns.Count == 1 && dt_linked_updatedocs.Columns[0].ColumnName == "ERR")
                {
                    string err = dt_linked_updatedocs.Rows[0][0].ToString();
                    callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_SP", err);
                    callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", "\r\n");
                    CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");
                    return ret;   // Error
                }

                // On success the out argument replaces callaza_a_sFileName with the new numbered
                // name. The file path, snumber, the :07: line and the delete in the catch block
                // all use that new value. On false the method returns false from here without
                // opening a file.
                if (CALLAZA_m_GetNextFileNameDB(callaza_a_sStrOut, callaza_a_sPathOut, callaza_a_sFileName, callaza_a_sExt, callaza_a_iLength, callaza_a_sSeries, out callaza_a_sFileName) == false)
                {
                    return ret;// Error
                }

                // Takes the last callaza_a_iLength characters of the new name. For example, a name
                // ending in 0042 with length 4 gives 0042. A length greater than the name length
                // throws and ends in the catch block.
                string snumber = callaza_a_sFileName.Substring(callaza_a_sFileName.Length - callaza_a_iLength);

                // Code page 852 is used for this format. Every written line first passes through
                // CALLAZA_m_PrekodujRetazec.
                sw = new System.IO.StreamWriter(callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt, false, Encoding.GetEncoding(852));
                // The path is built by plain concatenation, so callaza_a_sPathOut must already end
                // with a directory separator. The writer above opens with append set to false, so
                // it replaces an existing file. If an existing file of the same name is still
                // read-only from an earlier run, the constructor throws and the catch block runs
                // with sw still null.
                callaza_a_sOutputFile = callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt;

                // The keys read from this Hashtable below are swift, bankcode and account. A
                // missing key gives null from the indexer, so the ToString call throws and the
                // catch block runs.
                System.Collections.Hashtable callaza_l_htMyBank = CALLAZA_m_GetMyBankInfo(callaza_a_sPayMethCod, true);

                // mena bankoveho uctu
                string callaza_l_sAccountCurrency = CALLAZA_m_GetFirstValueFromRecord(callaza_i_sSelectBankAccountCurr.Replace("callaza_parameter", callaza_a_sPayMethCod));

                string companyaddress_1, companyaddress_2, companyaddress_3;
                // The three address lines are upper-cased, cut to 35 characters and trimmed once
                // here. They are then reused in the header and in every payment's :50: block. A
                // line that ends up empty is left out in both places.
                CALLAZA_m_GetCompanyAddresses(out companyaddress_1, out companyaddress_2, out companyaddress_3, false);
                companyaddress_1 = companyaddress_1.ToUpper().PadRight(35, ' ').Substring(0, 35).Trim();
                companyaddress_2 = companyaddress_2.ToUpper().PadRight(35, ' ').Substring(0, 35).Trim();
                companyaddress_3 = companyaddress_3.ToUpper().PadRight(35, ' ').Substring(0, 35).Trim();

                sSelect = callaza_i_sSelectMC3_2_03.Replace("callaza_parameter(Series)", callaza_a_sSeries);


                // The total comes from a separate query, callaza_i_sSelectMC3_2_03, and is not
                // summed from the payment rows written below. The :02: value therefore equals
                // their sum only when both queries agree.
                String callaza_l_sBatchTotal = CALLAZA_m_GetFirstValueFromRecord(sSelect);

                string callaza_l_sVarSym = "";


                // Hlavicka suboru

                // 1.riadok

                sw.WriteLine("");

                // Prvý záznam ( Hlavný záznam )

                // :01: Prvý blok ponechaný ako „Rezerva“ pre host to host
                str = ":01:";
                // Every tagged line goes through CALLAZA_m_PrekodujRetazec with the same extra
                // arguments. Only the blank first line of the file is written directly.
                sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));

                // :02: Celková suma zoznamu platieb
                str = ":02:";
                // For example, if the formatter returns 1234.50, the :02: value becomes 1234,50
                // followed by spaces up to 17 characters. PadRight never truncates, so a longer
                // value is written whole.
                string callaza_l_sValue = CALLAZA_m_TransformNumberToString((CALLAZA_m_ParseDecimal(callaza_l_sBatchTotal)), 2, false).Replace(".", ",").PadRight(17, ' ');
                str += callaza_l_sValue;
                sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));

                // :03: Počet platieb v zozname
                str = ":03:";
                int callaza_l_iPaymentCount = (dt_linked_updatedocs.Rows.Count);
                // For example, 7 rows give 00007. PadLeft does not cut, so a count above 99999 is
                // written with more digits.
                callaza_l_sValue = callaza_l_iPaymentCount.ToString().PadLeft(5, '0');
                str += callaza_l_sValue;
                sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));

                // :04: SWIFT adresa banky príkazcu platby
                str = ":04:";
                callaza_l_sValue = callaza_l_htMyBank["swift"].ToString().ToUpper();
                // A SWIFT code of up to 8 characters is space-padded to 8, and a longer one to 11.
                // A 6-character code ends with two spaces, and a code longer than 11 is kept
                // whole.
                if (callaza_l_sValue.Length <= 8)
                {
                    callaza_l_sValue = callaza_l_sValue.PadRight(8, ' ');
                }
                else
                {
                    callaza_l_sValue = callaza_l_sValue.PadRight(11, ' ');
                }
                str += callaza_l_sValue;
                sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));

                // :05: Meno príkazcu platby ( max 35 a-zA-Z0-9 +-(),.:'? )
                str = ":05:";
                // The company name is upper-cased, cut to 35 characters and trimmed. Trailing
                // spaces inside the first 35 characters are therefore dropped, and the line can be
                // shorter than 35.
                CALLAZA_m_GetAdminInfo("CompanyName", ref callaza_l_sValue);
                callaza_l_sValue = callaza_l_sValue.ToUpper().PadRight(35, ' ').Substring(0, 35).Trim();
                str += callaza_l_sValue;
                sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));

                // COMPANY ADDRESS - LINES 2,3,4
                if (companyaddress_1 != "")
                {
                    str = companyaddress_1;
                    sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));
                }
                if (companyaddress_2 != "")
                {
                    str = companyaddress_2;
                    sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));
                }
                if (companyaddress_3 != "")
                {
                    str = companyaddress_3;
                    sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));
                }

                // :07: Menný priestor súboru
                str = ":07:";
                // Only the file name and its .SKA extension go into :07:, not the output
                // directory.
                callaza_l_sValue = callaza_a_sFileName + callaza_a_sExt;
                str += callaza_l_sValue;
                sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));



                /// Zaciatok

                foreach (System.Data.DataRow callaza_l_drPayment in dt_linked_updatedocs.Rows)
                {
                    // Each payment row produces one message. It has the block header line, :20:,
                    // :32A:, :50: with the address, :52D: with the fee-account and currency lines,
                    // a code line, :57A:, :57D:, :59:, :70:, :71A: and :72: with two further
                    // lines.
                    tc = tc + 1;

                    // The partner details come from CardCode and supply countrycode, name, street
                    // and city. The partner bank details come from the whole row and supply swift,
                    // countrycode, name, street and city. Any missing key throws on ToString.
                    System.Collections.Hashtable bpInfo = CALLAZA_m_GetBPInfo(callaza_l_drPayment["CardCode"].ToString());

                    System.Collections.Hashtable callaza_l_htBPBank = CALLAZA_m_GetBPBankInfo(callaza_l_drPayment);

                    // The first message starts directly with {1:. Every later one starts with -}$,
                    // which closes the previous message's {4: block on the same line. The last
                    // message is closed separately when tc reaches the row count.
                    if (tc == 1)
                        str = "";
                    else
                        str = "-}$";

                    str += "{1:F01";

                    // Druhý záznam ( úhrady tuzemské a zahraničné)

                    callaza_l_sValue = callaza_l_htMyBank["bankcode"].ToString().PadLeft(4, '0').Substring(0, 4);
                    // The own bank code was left-padded with zeros and cut to its first 4
                    // characters. For example, 75 becomes 0075 and 12345 becomes 1234. It is
                    // followed by fixed literal segments.
                    str += callaza_l_sValue;
                    str += "XXXXAXXX";
                    str += "0001";
                    str += "000001}";

                    str += "{2:I100";

                    callaza_l_sValue = callaza_l_htBPBank["swift"].ToString().ToUpper();

                    // The receiver BIC always becomes 12 characters here. A code of 8 or fewer
                    // characters is padded with X to 8 and gets AXXX, so ABCDEF becomes
                    // ABCDEFXXAXXX. A longer code is padded with X to 11 and gets an A after the
                    // eighth character, so ABCDEFGH12 becomes ABCDEFGHA12X. Characters past the
                    // eleventh are dropped.
                    if (callaza_l_sValue.Length <= 8)
                    {
                        callaza_l_sValue = callaza_l_sValue.PadRight(8, 'X') + "AXXX";
                    }
                    else
                    {
                        callaza_l_sValue = callaza_l_sValue.PadRight(11, 'X');
                        callaza_l_sValue = callaza_l_sValue.Substring(0, 8) + "A" + callaza_l_sValue.Substring(8, 3);

                    }

                    str += callaza_l_sValue;
                    str += "N";
                    str += "1}";

                    str += "{4:";

                    // The {1:, {2: and opening {4: parts, plus any -}$ prefix, are written as a
                    // single line.
                    sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));

                    // :20: Prvý blok poše_aný bankou, použitý pri potvrdzovacej SELECT zostave     XXXXXX
                    str = ":20:";
                    // Avizo is forced to exactly 16 characters: shorter values keep trailing
                    // spaces and longer ones are cut.
                    callaza_l_sValue = callaza_l_drPayment["Avizo"].ToString().PadRight(16, ' ').Substring(0, 16);
                    str += callaza_l_sValue;
                    sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));

                    // :32A:    Dátum valuty platobného príkazu = NNNNNNN
                    //          Suma platobného príkazu = NNNNNNNNNNNNN,NN
                    //          Mena platobného príkazu = NNN
                    str = ":32A:";
                    callaza_l_sValue = callaza_l_drPayment["DueDate"].ToString();
                    // DueDate text must have at least 8 characters, or Substring throws and the
                    // catch block deletes the file. The code takes the characters at positions 2
                    // to 7. For text in yyyyMMdd order this gives yyMMdd.
                    callaza_l_sValue = callaza_l_sValue.Substring(2, 2) + callaza_l_sValue.Substring(4, 2) + callaza_l_sValue.Substring(6, 2);
                    str += callaza_l_sValue;
                    // The :32A: value is the 6-character date, then the upper-cased 3-character
                    // currency, then the amount with a comma as decimal separator. No separators
                    // are placed between them, and the amount is not padded.
                    callaza_l_sValue = callaza_l_drPayment["DocCur"].ToString().PadRight(3, ' ').Substring(0, 3).ToUpper();
                    str += callaza_l_sValue;
                    callaza_l_sValue = CALLAZA_m_TransformNumberToString((CALLAZA_m_ParseDecimal(callaza_l_drPayment["Amount"].ToString())), 2, false).Replace(".", ",");
                    str += callaza_l_sValue;
                    sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));

                    // :50:     Meno príkazcu platby
                    //          Názov
                    //          NNNNNNNNNNNNNNNNNNNNNNNN
                    //          NNNNNNNNNNNNNNNNNNNNNNNN
                    //          NNNNNNNNNNNNNNNNNNNNNNNN
                    //          NNNNNNNNNNNNNNNNNNNNNNNN
                    str = ":50:";
                    // The same company name and address lines as in the header are repeated under
                    // :50: in every message.
                    CALLAZA_m_GetAdminInfo("CompanyName", ref callaza_l_sValue);
                    callaza_l_sValue = callaza_l_sValue.ToUpper().PadRight(35, ' ').Substring(0, 35).Trim(); //--- may contain chars which are not allowed by norm
                    str += callaza_l_sValue;
                    sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));

                    // COMPANY ADDRESS - LINES 2,3,4
                    if (companyaddress_1 != "")
                    {
                        str = companyaddress_1;
                        sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));
                    }
                    if (companyaddress_2 != "")
                    {
                        str = companyaddress_2;
                        sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));
                    }
                    if (companyaddress_3 != "")
                    {
                        str = companyaddress_3;
                        sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));
                    }

                    // :52D:    Číslo účtu príkazcu platby
                    str = ":52D:";
                    // The own account is split into a prefix part, zero-padded to 6, and a number
                    // part, zero-padded to 10. Both are cut to their leftmost characters. For
                    // example, prefix 19 and number 1234567 give 0000190001234567.
                    callaza_l_sValue = CALLAZA_m_GetPrefixOnlyFromAccount(callaza_l_htMyBank["account"].ToString()).PadLeft(6, '0').Substring(0, 6);
                    str += callaza_l_sValue;
                    callaza_l_sValue = CALLAZA_m_GetAccountOnlyFromAccount(callaza_l_htMyBank["account"].ToString()).PadLeft(10, '0').Substring(0, 10);
                    str += callaza_l_sValue;
                    sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));

                    // Účet pre poplatky
                    if (callaza_l_drPayment["Charges"].ToString() == "BN2")
                    {
                        // When Charges is exactly BN2 (compared case-sensitively and untrimmed),
                        // the fee-account line is sixteen zeros. Otherwise it repeats the 16-digit
                        // own account built as for :52D:.
                        str = "0000000000000000";
                    }
                    else
                    {
                        callaza_l_sValue = CALLAZA_m_GetPrefixOnlyFromAccount(callaza_l_htMyBank["account"].ToString()).PadLeft(6, '0').Substring(0, 6);
                        str = callaza_l_sValue;
                        callaza_l_sValue = CALLAZA_m_GetAccountOnlyFromAccount(callaza_l_htMyBank["account"].ToString()).PadLeft(10, '0').Substring(0, 10);
                        str += callaza_l_sValue;
                    }
                    sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));

                    // Mena účtu a mena poplatkov
                    if (callaza_l_sAccountCurrency != "" && callaza_l_sAccountCurrency != "##")
                        callaza_l_sValue = callaza_l_sAccountCurrency.PadRight(3, ' ').Substring(0, 3).ToUpper();
                    else
                        callaza_l_sValue = callaza_l_drPayment["DocCur"].ToString().PadRight(3, ' ').Substring(0, 3).ToUpper();
                    // This line holds two 3-character currencies separated by a space. The first
                    // is the bank account currency unless that is empty or ##, otherwise the
                    // payment's DocCur. The second is three spaces for BN2, otherwise chosen by
                    // the same rule. For example, EUR EUR or EUR followed by four spaces.
                    str = callaza_l_sValue + " ";

                    if (callaza_l_drPayment["Charges"].ToString() == "BN2")
                    {
                        callaza_l_sValue = "   ";
                    }
                    else if (callaza_l_sAccountCurrency != "" && callaza_l_sAccountCurrency != "##")
                    {
                        callaza_l_sValue = callaza_l_sAccountCurrency.PadRight(3, ' ').Substring(0, 3).ToUpper();
                    }
                    else
                    {
                        callaza_l_sValue = callaza_l_drPayment["DocCur"].ToString().PadRight(3, ' ').Substring(0, 3).ToUpper();
                    }
                    str += callaza_l_sValue;
                    sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));

                    // Konštantný symbol a kódy krajín
                    if (callaza_l_drPayment["ConsSym"].ToString() != "")
                        str = callaza_l_drPayment["ConsSym"].ToString().PadLeft(4, '0').Substring(1, 3) + " ";
                    else
                        str = "120 ";

                    // The constant symbol is zero-padded to 4 and its last three characters are
                    // kept. So 308 stays 308, 8 becomes 008 and 1234 becomes 234, while an empty
                    // symbol gives 120. The partner's and the partner bank's 2-character country
                    // codes follow, separated by spaces, as in 308 AA BB.
                    callaza_l_sValue = bpInfo["countrycode"].ToString().PadRight(2, ' ').Substring(0, 2).ToUpper();
                    str = str + callaza_l_sValue + " ";
                    callaza_l_sValue = callaza_l_htBPBank["countrycode"].ToString().PadRight(2, ' ').Substring(0, 2).ToUpper();
                    str += callaza_l_sValue;
                    sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));

                    // :57A:    SWIFT BIC adresa banky prijímateľa
                    str = ":57A:";
                    callaza_l_sValue = callaza_l_htBPBank["swift"].ToString().ToUpper();
                    // This pads the receiver SWIFT code with spaces, as :04: does, not with X as
                    // in the {2: block.
                    if (callaza_l_sValue.Length <= 8)
                    {
                        callaza_l_sValue = callaza_l_sValue.PadRight(8, ' ');
                    }
                    else
                    {
                        callaza_l_sValue = callaza_l_sValue.PadRight(11, ' ');
                    }
                    str += callaza_l_sValue;
                    sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));

                    // :57D:    Názov prijímateľa, Ulica a číslo prijímateľa, PSC a obec prijímateľa
                    str = "";
                    str += ":57D:";
                    callaza_l_sValue = callaza_l_htBPBank["name"].ToString().ToUpper();

                    // A bank name longer than 35 characters is split. The tag line gets the first
                    // 35 characters and the rest goes on the next line with no length limit. For
                    // example, an 80-character name gives lines of 40 and 45 characters. The name
                    // is not trimmed.
                    if (callaza_l_sValue.Length > 35)
                    {
                        str += callaza_l_sValue.Substring(0, 35);
                        sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));

                        str = "";
                        str += callaza_l_sValue.Substring(35);
                    }
                    else
                        str += callaza_l_sValue;

                    sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));

                    // Street and city are each cut to 35 characters, trimmed and upper-cased, and
                    // their line is left out when the result is empty.
                    callaza_l_sValue = callaza_l_htBPBank["street"].ToString().PadRight(35, ' ').Substring(0, 35).Trim().ToUpper();
                    if (callaza_l_sValue.Length > 0)
                    {
                        str = "";
                        str += callaza_l_sValue;
                        sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));
                    }

                    callaza_l_sValue = callaza_l_htBPBank["city"].ToString().PadRight(35, ' ').Substring(0, 35).Trim().ToUpper();
                    if (callaza_l_sValue.Length > 0)
                    {
                        str = "";
                        str += callaza_l_sValue;
                        sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));
                    }

                    // :59:     Číslo účtu prijímateľa
                    str = "";
                    str += ":59:";
                    str += "/";
                    // The IBAN follows a slash, with all spaces removed and letters upper-cased.
                    // Its length is not checked.
                    callaza_l_sValue = callaza_l_drPayment["IBAN"].ToString().Replace(" ", "").ToUpper();
                    str += callaza_l_sValue;
                    sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));

                    // :59:     Názov prijímateľa, Ulica a číslo prijímateľa, PSC a obec prijímateľa

                    callaza_l_sValue = bpInfo["name"].ToString().ToUpper();

                    // The partner name is split the same way as the bank name under :57D:. Here
                    // neither line carries a tag, because the :59: tag line above already holds
                    // the IBAN.
                    if (callaza_l_sValue.Length > 35)
                    {
                        str = callaza_l_sValue.Substring(0, 35);
                        sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));

                        str = callaza_l_sValue.Substring(35);
                    }
                    else
                        str = callaza_l_sValue;
                    sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));

                    callaza_l_sValue = bpInfo["street"].ToString().PadRight(35, ' ').Substring(0, 35).Trim().ToUpper();
                    if (callaza_l_sValue.Length > 0)
                    {
                        str = callaza_l_sValue;
                        sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));
                    }

                    callaza_l_sValue = bpInfo["city"].ToString().PadRight(35, ' ').Substring(0, 35).Trim().ToUpper();
                    if (callaza_l_sValue.Length > 0)
                    {
                        str = callaza_l_sValue;
                        sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));
                    }

                    // :70:     Platobné inštrukcie
                    str = ":70:";
                    // With grouping on, the variable symbols behind this payment row are fetched
                    // with callaza_i_sSelectMC3_2_04. The query is keyed by the row's due date,
                    // IBAN, account, bank code, card name and code, currency and charges.
                    if (callaza_a_bGroupPayments)
                    {
                        int callaza_l_iLineCount = 0;
                        callaza_l_sValue = "";

                        sSelect = callaza_i_sSelectMC3_2_04.Replace("callaza_parameter(Series)", callaza_a_sSeries);
                        // Single quotes in each substituted value are doubled, the usual escaping
                        // for text inside an SQL string literal.
                        sSelect = sSelect.Replace("callaza_parameter(DueDate)", callaza_l_drPayment["DueDate"].ToString().Replace("'", "''"));
                        sSelect = sSelect.Replace("callaza_parameter(IBAN)", callaza_l_drPayment["IBAN"].ToString().Replace("'", "''"));
                        sSelect = sSelect.Replace("callaza_parameter(Account)", callaza_l_drPayment["Account"].ToString().Replace("'", "''"));
                        sSelect = sSelect.Replace("callaza_parameter(BankCode)", callaza_l_drPayment["BankCode"].ToString().Replace("'", "''"));
                        sSelect = sSelect.Replace("callaza_parameter(CardName)", callaza_l_drPayment["CardName"].ToString().Replace("'", "''"));
                        sSelect = sSelect.Replace("callaza_parameter(CardCode)", callaza_l_drPayment["CardCode"].ToString().Replace("'", "''"));
                        sSelect = sSelect.Replace("callaza_parameter(DocCur)", callaza_l_drPayment["DocCur"].ToString().Replace("'", "''"));
                        sSelect = sSelect.Replace("callaza_parameter(Charges)", callaza_l_drPayment["Charges"].ToString().Replace("'", "''"));

                        dt = CALLAZA_m_GetDataTable(sSelect);

                        // Symbols are packed only when more than one row comes back. With zero or
                        // one row, the payment's own VarSym is written as in ungrouped mode.
                        if (dt.Rows.Count > 1)
                        {
                            foreach (System.Data.DataRow callaza_l_drVarSym in dt.Rows)
                            {
                                // Symbols are packed into lines of at most 35 characters after the
                                // tag, and the loop stops once 4 lines have been written. Only the
                                // first line carries the :70: prefix, because str is reset to
                                // empty after each write.
                                if (callaza_l_iLineCount >= 4)
                                {
                                    break;
                                }

                                callaza_l_sVarSym = callaza_l_drVarSym["VarSym"].ToString().Trim();

                                // A symbol that fits with room left is appended with a semicolon.
                                // One that fills exactly 35 characters is appended without one.
                                // Otherwise the current line is written and a new one starts. With
                                // 10-character symbols the line lengths go 0, 11, 22, 33, and the
                                // fourth symbol opens a new line.
                                if (callaza_l_sValue.Length < 35 - callaza_l_sVarSym.Length)
                                {
                                    callaza_l_sValue = callaza_l_sValue + callaza_l_sVarSym + ";";
                                }
                                else if (callaza_l_sValue.Length == 35 - callaza_l_sVarSym.Length)
                                {
                                    callaza_l_sValue = callaza_l_sValue + callaza_l_sVarSym;
                                }
                                else
                                {
                                    str += callaza_l_sValue;
                                    sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));
                                    callaza_l_iLineCount++;
                                    str = "";
                                    callaza_l_sValue = callaza_l_sVarSym + ";";
                                }
                            }

                            // The unfinished remainder is written only when fewer than 4 lines
                            // were written. Once the limit has been reached, any remaining symbols
                            // are dropped.
                            if (callaza_l_iLineCount < 4 && callaza_l_sValue != "")
                            {
                                str += callaza_l_sValue;
                                sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));
                            }
                        }
                        else
                        {
                            callaza_l_sValue = callaza_l_drPayment["VarSym"].ToString().Trim();
                            str += callaza_l_sValue;
                            sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));
                        }
                    }
                    else
                    {
                        callaza_l_sValue = callaza_l_drPayment["VarSym"].ToString().Trim();
                        str += callaza_l_sValue;
                        sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));
                    }

                    // :71A:    Poplatky za úhradu
                    //          BEN – Všetky poplatky hradí príjemca
                    //          SHA – Poplatky v zozname zdieľa                           jú odosielateľ a prijímateľ
                    //          OUR – Všetky poplatky hradí príkazca
                    str = ":71A:";
                    // Charges is written as exactly three upper-cased characters, space-padded or
                    // cut.
                    callaza_l_sValue = callaza_l_drPayment["Charges"].ToString().PadRight(3, ' ').Substring(0, 3).ToUpper();
                    str += callaza_l_sValue;
                    sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));

                    // :72: platobné inštrukcie
                    str = ":72:";
                    // A fixed code text is followed by one line of 35 spaces.
                    callaza_l_sValue = "01 00 00 00";
                    str += callaza_l_sValue;
                    sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));

                    callaza_l_sValue = "".PadRight(35, ' ').Substring(0, 35).ToUpper();

                    str = callaza_l_sValue;
                    sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));

                    // Pozn is used when it is not empty, otherwise VarSym. The value is padded to
                    // 35 characters but neither cut nor trimmed, so longer text is written whole.
                    if (callaza_l_drPayment["Pozn"].ToString() != "")
                        callaza_l_sValue = callaza_l_drPayment["Pozn"].ToString().PadRight(35, ' ');
                    else
                        callaza_l_sValue = callaza_l_drPayment["VarSym"].ToString().PadRight(35, ' ');


                    str = callaza_l_sValue;
                    sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));

                    // Only after the last row is -} written to close the final {4: block. With no
                    // payment rows the file holds just the header lines and no closing line.
                    if (tc == dt_linked_updatedocs.Rows.Count)
                    {
                        str = "-}";
                        sw.WriteLine(CALLAZA_m_PrekodujRetazec(str, "", false));
                    }
                }

                
                // The writer is closed before the attributes are set. Because the file becomes
                // read-only, a later attempt to write the same name fails at the writer
                // constructor.
                sw.Flush();
                sw.Close();
                System.IO.File.SetAttributes(callaza_a_sOutputFile, System.IO.FileAttributes.ReadOnly | System.IO.FileAttributes.Archive);

                ret = true;

            }
            catch (Exception ex)
            {
                // ak subor existuje, tak ho vymaz
                if (sw != null)
                {
                    try
                    {
                        // Errors while closing or deleting are swallowed so that the series
                        // cleanup and the message below still run.
                        sw.Close();
                        // The assignment inside the call rebuilds the path, so the out parameter
                        // still holds the path of the deleted file when the method returns false.
                        System.IO.File.Delete(callaza_a_sOutputFile = callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt);
                    }
                    catch
                    {
                    }
                }
                // vymaz z CALLAZA_BANKA_BO_1 vsetko
                try
                {
                    // The cleanup statement runs only for a non-empty series, with the series
                    // placed straight into the placeholder. Its own failures are ignored.
                    if (callaza_a_sSeries != "")
                    {
                        string sSelect = callaza_i_sSelectDeleteBABO1.Replace("callaza_parameter", callaza_a_sSeries);
                        CALLAZA_m_ExecSQLCommand(sSelect);
                    }
                }
                catch
                {
                }

                // The exception text is shown to the user, and the method then falls through to
                // return false.
                CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");

            }

            return ret;
        }




        // for 'ABO T' banking format
        private bool CALLAZA_m_CreateFile_ABO_T(string callaza_a_sStrOut,
                                                                          string callaza_a_sPathOut,
                                                                          string callaza_a_sFileName,
                                                                          string callaza_a_sExt,
                                                                          int callaza_a_iLength,
                                                                          string callaza_a_sPayMethCod,
                                                                          bool callaza_a_bGroupPayments,
                                                                          string callaza_a_sSeries,
                                                                          out string callaza_a_sOutputFile)
        {
            // Builds the ABO T file. It writes a UHL1 header and a line starting with 1. Then, for
            // each due-date group, it writes a line starting with 2, the matching payment lines
            // and a closing 3 + line, and finally a 5 + line. Unlike the other two formats it
            // keeps the caller's extension, writes with the system default ANSI code page, and
            // passes no line through CALLAZA_m_PrekodujRetazec.
            bool ret = false;

            callaza_a_sOutputFile = "";

            System.IO.StreamWriter sw = null;

            try
            {
                string sSelect;
                string sZaznam, sZaznam3, sZaznam4, sZaznamX;
                string sDDateVar1, sDDateVar2;
                bool test;

                System.Data.DataTable dt = new System.Data.DataTable();

                System.Data.DataTable dt_linked_updatedocs = new System.Data.DataTable();


                // Both branches also load callaza_i_sSelectABO_03 for the series. Its DueDate and
                // Amount columns drive the group records, and its query text does not depend on
                // the grouping flag.
                if (callaza_a_bGroupPayments)
                {
                    sSelect = callaza_i_sSelectPLPR_01.Replace("callaza_parameter(Series)", callaza_a_sSeries);
                    sSelect = sSelect.Replace("callaza_parameter(Grouped)", "1");
                    dt_linked_updatedocs = CALLAZA_m_GetDataTable(sSelect);

                    sSelect = callaza_i_sSelectABO_03.Replace("callaza_parameter(Series)", callaza_a_sSeries);
                    dt = CALLAZA_m_GetDataTable(sSelect);
                }
                else
                {
                    sSelect = callaza_i_sSelectPLPR_01.Replace("callaza_parameter(Series)", callaza_a_sSeries);
                    sSelect = sSelect.Replace("callaza_parameter(Grouped)", "0");
                    dt_linked_updatedocs = CALLAZA_m_GetDataTable(sSelect);

                    sSelect = callaza_i_sSelectABO_03.Replace("callaza_parameter(Series)", callaza_a_sSeries);
                    dt = CALLAZA_m_GetDataTable(sSelect);
                }

                if (dt_linked_updatedocs != null && dt_linked_updatedocs.Rows.Count == 1 && dt_linked_updatedocs.Columns.Count == 1 && dt_linked_updatedocs.Columns[0].ColumnName == "ERR")
                {
                    string err = dt_linked_updatedocs.Rows[0][0].ToString();
                    callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_SP", err);
                    callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", "\r\n");
                    CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");
                    return ret;   // Error
                }

                if (CALLAZA_m_GetNextFileNameDB(callaza_a_sStrOut, callaza_a_sPathOut, callaza_a_sFileName, callaza_a_sExt, callaza_a_iLength, callaza_a_sSeries, out callaza_a_sFileName) == false)
                {
                    return ret;  // Error
                }

                // snumber is later written into the second header line, followed by 000.
                string snumber = callaza_a_sFileName.Substring(callaza_a_sFileName.Length - callaza_a_iLength);

                sw = new System.IO.StreamWriter(callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt, false, System.Text.Encoding.Default);
                callaza_a_sOutputFile = callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt;

                // The second argument is false here, whereas the MC3 2 method passes true. Only
                // bankcode and account are read from the result.
                System.Collections.Hashtable callaza_l_htMyBank = CALLAZA_m_GetMyBankInfo(callaza_a_sPayMethCod, false);

                /// Hlavicka suboru
                //
                // zac_uhl1

                sZaznam = "UHL1";

                // The current date text is reordered from positions 6-7, 4-5 and 2-3. For text in
                // yyyyMMdd order this gives ddMMyy.
                sZaznam3 = CALLAZA_m_GetCurrentDateForSQL(false);
                sZaznam3 = sZaznam3.Substring(6, 2) + sZaznam3.Substring(4, 2) + sZaznam3.Substring(2, 2);

                sZaznam = sZaznam + sZaznam3;

                CALLAZA_m_GetAdminInfo("CompanyName", ref sZaznam3);

                // The name is padded or cut to 20 characters and then upper-cased. At signs are
                // removed after the cut, so each one shortens the field: a name with one @ becomes
                // 19 characters.
                sZaznam3 = sZaznam3.PadRight(20, ' ').Substring(0, 20).ToUpper().Replace("@", "");

                sZaznam = sZaznam + sZaznam3;

                CALLAZA_m_GetAdminInfo("AdditionalIdNumber", ref sZaznam3);

                // AdditionalIdNumber is trimmed, zero-padded on the left to 10 characters and cut
                // to its first 10.
                sZaznam3 = sZaznam3.Trim().PadLeft(10, '0').Substring(0, 10);

                sZaznam = sZaznam + sZaznam3;

                // The header ends with fixed numeric segments and contains no separators.
                sZaznam = sZaznam + "001" + "999" + "000000" + "000000";

                // koniec UHL1

                sZaznam = sZaznam ?? "";

                sw.WriteLine(sZaznam);

                // zac_uhl2

                sZaznam = "1";

                // The second header line is 1, a space, 1501, a space, snumber plus 000, a space
                // and the zero-padded 4-character bank code. For example, snumber 0042 and bank
                // code 75 give 1 1501 0042000 0075.
                sZaznam = sZaznam + " "; // sp1

                sZaznam = sZaznam + "1501";

                sZaznam = sZaznam + " "; // sp2

                sZaznam = sZaznam + snumber + "000";

                sZaznam = sZaznam + " "; // sp3

                sZaznam3 = callaza_l_htMyBank["bankcode"].ToString().PadLeft(4, '0').Substring(0, 4);

                sZaznam = sZaznam + sZaznam3;

                sZaznam = sZaznam ?? "";

                // koniec UHL2

                sw.WriteLine(sZaznam);

                // Each row of the group query writes one group line, then the matching payment
                // lines, then 3 +.
                foreach (System.Data.DataRow callaza_l_drGroup in dt.Rows)
                {
                    sDDateVar1 = callaza_l_drGroup["DueDate"].ToString();
                    sDDateVar2 = sDDateVar1.Substring(6, 2) + sDDateVar1.Substring(4, 2) + sDDateVar1.Substring(2, 2);

                    // The dot is removed from the 2-decimal amount, so 1234.50 becomes 123450. The
                    // value is not padded.
                    sZaznam4 = CALLAZA_m_TransformNumberToString((CALLAZA_m_ParseDecimal(callaza_l_drGroup["Amount"].ToString())), 2, false).Replace(".", "");

                    sZaznam = "2";

                    sZaznam = sZaznam + " "; // sp1

                    // The own account is written exactly as stored, with no splitting or padding.
                    sZaznam3 = callaza_l_htMyBank["account"].ToString();

                    sZaznam = sZaznam + sZaznam3;

                    sZaznam = sZaznam + " "; // sp2

                    sZaznam = sZaznam + sZaznam4;

                    sZaznam = sZaznam + " "; // sp3

                    sZaznam = sZaznam + sDDateVar2;

                    sZaznam = sZaznam ?? "";

                    sw.WriteLine(sZaznam);

                    // Every payment row is scanned for each group, and a row matches when its
                    // DueDate text equals the group's. This happens whichever grouping mode is
                    // set. A payment whose due date has no group is never written, and a due date
                    // that appears twice in the group query writes its payments twice.
                    foreach (System.Data.DataRow callaza_l_drPayment in dt_linked_updatedocs.Rows)
                    {
                        if (callaza_a_bGroupPayments)
                        {
                            test = (callaza_l_drPayment["DueDate"].ToString() == callaza_l_drGroup["DueDate"].ToString());
                        }
                        else
                        {
                            test = (callaza_l_drPayment["DueDate"].ToString() == callaza_l_drGroup["DueDate"].ToString());
                        }

                        if (test)
                        {
                            // zac_uhl3

                            sZaznamX = "";

                            // Payment lines have no record-type prefix and start with the payee
                            // account as stored.
                            sZaznam3 = callaza_l_drPayment["Account"].ToString();

                            sZaznamX = sZaznamX + sZaznam3;

                            sZaznamX = sZaznamX + " "; // sp2

                            sZaznam4 = CALLAZA_m_TransformNumberToString((CALLAZA_m_ParseDecimal(callaza_l_drPayment["Amount"].ToString())), 2, false).Replace(".", "");

                            sZaznamX = sZaznamX + sZaznam4;

                            sZaznamX = sZaznamX + " "; // sp3

                            // Avizo is used when it is not empty, otherwise VarSym. Either is
                            // zero-padded on the left to 10 characters and cut to the first 10, so
                            // 123 becomes 0000000123.
                            if (callaza_l_drPayment["Avizo"].ToString() != "")
                            {
                                sZaznam3 = callaza_l_drPayment["Avizo"].ToString().PadLeft(10, '0').Substring(0, 10);
                            }
                            else
                            {
                                sZaznam3 = callaza_l_drPayment["VarSym"].ToString().PadLeft(10, '0').Substring(0, 10);
                            }

                            sZaznamX = sZaznamX + sZaznam3;

                            sZaznamX = sZaznamX + " "; // sp4

                            sZaznam3 = "00";
                            // This field is 00, then the payee bank code zero-padded to 4, then
                            // ConsSym zero-padded to 4. For example, bank code 1100 and symbol 308
                            // give 0011000308.
                            sZaznam3 = sZaznam3 + CALLAZA_m_GetPureBankCode(callaza_l_drPayment["BankCode"].ToString()).PadLeft(4, '0').Substring(0, 4);
                            sZaznam3 = sZaznam3 + callaza_l_drPayment["ConsSym"].ToString().PadLeft(4, '0').Substring(0, 4);

                            sZaznamX = sZaznamX + sZaznam3;

                            sZaznamX = sZaznamX + " "; // sp5

                            // SpecSym is zero-padded on the left to 10 characters and cut to the
                            // first 10.
                            sZaznam3 = callaza_l_drPayment["SpecSym"].ToString().PadLeft(10, '0').Substring(0, 10);

                            sZaznamX = sZaznamX + sZaznam3;

                            sZaznamX = sZaznamX + " "; // sp6

                            // Pozn is used when it is not empty, otherwise CardName. Either is cut
                            // to 35 characters and trimmed.
                            if (callaza_l_drPayment["Pozn"].ToString() != "")
                            {
                                sZaznam3 = callaza_l_drPayment["Pozn"].ToString().PadRight(35, ' ').Substring(0, 35).Trim();
                            }
                            else
                            {
                                sZaznam3 = callaza_l_drPayment["CardName"].ToString().PadRight(35, ' ').Substring(0, 35).Trim();
                            }

                            sZaznamX = sZaznamX + sZaznam3;

                            sZaznamX = sZaznamX ?? "";

                            // koniec UHL3

                            sw.WriteLine(sZaznamX);
                        }
                    }

                    // zac_uhl4
                    sZaznam = "3";

                    // The 3 + line closes each group and is written even when no payment matched
                    // it.
                    sZaznam = sZaznam + " "; // sp1

                    sZaznam = sZaznam + "+";

                    sZaznam = sZaznam ?? "";

                    // koniec UHL4

                    sw.WriteLine(sZaznam);
                }

                //---
                // zac_uhl5

                sZaznam = "5";

                // The 5 + line is written once, after all groups, even when the group query
                // returned no rows.
                sZaznam = sZaznam + " "; // sp1

                sZaznam = sZaznam + "+";

                sZaznam = sZaznam ?? "";

                // koniec UHL5

                sw.WriteLine(sZaznam);

                // The file is closed before being made read-only, so rerunning with the same file
                // name fails at the writer constructor and ends in the catch block.
                sw.Flush();
                sw.Close();
                System.IO.File.SetAttributes(callaza_a_sOutputFile, System.IO.FileAttributes.ReadOnly | System.IO.FileAttributes.Archive);

                ret = true;

            }
            catch (Exception ex)
            {
                // ak subor existuje, tak ho vymaz
                if (sw != null)
                {
                    try
                    {
                        sw.Close();
                        // The assignment inside the call leaves the out parameter holding the path
                        // of the deleted file.
                        System.IO.File.Delete(callaza_a_sOutputFile = callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt);
                    }
                    catch
                    {
                    }
                }
                // vymaz z CALLAZA_BANKA_BO_1 vsetko
                try
                {
                    // The series rows are removed only for a non-empty series, and any error from
                    // that statement is ignored.
                    if (callaza_a_sSeries != "")
                    {
                        string sSelect = callaza_i_sSelectDeleteBABO1.Replace("callaza_parameter", callaza_a_sSeries);
                        CALLAZA_m_ExecSQLCommand(sSelect);
                    }
                }
                catch
                {
                }

                CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");
            }

            return ret;
        }



        // for 'Citi Direct' banking format
        private bool CALLAZA_m_CreateFile_CitiDirect_T(string callaza_a_sStrOut,
                                                                          string callaza_a_sPathOut,
                                                                          string callaza_a_sFileName,
                                                                          string callaza_a_sExt,
                                                                          int callaza_a_iLength,
                                                                          string callaza_a_sPayMethCod,
                                                                          bool callaza_a_bGroupPayments,
                                                                          string callaza_a_sSeries,
                                                                          out string callaza_a_sOutputFile)
        {
            // Builds the Citi Direct file. Each payment row becomes a run of line pairs, a layout
            // number followed by its value, ending with a -1 line. There is no file header or
            // trailer.
            bool ret = false;

            callaza_a_sOutputFile = "";

            System.IO.StreamWriter sw = null;

            // The extension argument is overwritten, so the file-name lookup and the created file
            // always use .IMP.
            callaza_a_sExt = ".IMP";

            try
            {
                int tc = 0;

                string sSelect;
                string sLayout;
                string sValue;

                System.Data.DataTable dt = new System.Data.DataTable();

                if (callaza_a_bGroupPayments)
                {
                    sSelect = callaza_i_sSelectPLPR_01.Replace("callaza_parameter(Series)", callaza_a_sSeries);
                    sSelect = sSelect.Replace("callaza_parameter(Grouped)", "1");
                    dt = CALLAZA_m_GetDataTable(sSelect);
                }
                else
                {
                    sSelect = callaza_i_sSelectPLPR_01.Replace("callaza_parameter(Series)", callaza_a_sSeries);
                    sSelect = sSelect.Replace("callaza_parameter(Grouped)", "0");
                    dt = CALLAZA_m_GetDataTable(sSelect);
                }

                // This is the same ERR check as in the other formats: a single-row, single-column
                // ERR result shows a localized message and returns false before any file exists.
                if (dt != null && dt.Rows.Count == 1 && dt.Columns.Count == 1 && dt.Columns[0].ColumnName == "ERR")
                {
                    string err = dt.Rows[0][0].ToString();
                    callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_SP", err);
                    callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", "\r\n");
                    CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");
                    return ret;   // Error
                }

                if (CALLAZA_m_GetNextFileNameDB(callaza_a_sStrOut, callaza_a_sPathOut, callaza_a_sFileName, callaza_a_sExt, callaza_a_iLength, callaza_a_sSeries, out callaza_a_sFileName) == false)
                {
                    return ret;  // Error
                }

                string snumber = callaza_a_sFileName.Substring(callaza_a_sFileName.Length - callaza_a_iLength);
                
                // Encoding.ASCII writes any character outside ASCII as a question mark. Only
                // CardName and Pozn pass through CALLAZA_m_PrekodujRetazec before being written.
                sw = new System.IO.StreamWriter(callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt, false, Encoding.ASCII);
                callaza_a_sOutputFile = callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt;

                System.Collections.Hashtable callaza_l_htMyBank = CALLAZA_m_GetMyBankInfo(callaza_a_sPayMethCod, false);

                // tc numbers the records from 1 and is written as layout 3.
                foreach (System.Data.DataRow drPayment in dt.Rows)
                {
                    tc = tc + 1;

                    //
                    sLayout = "0";

                    // The currency is space-padded or cut to 3 characters but, unlike in MC3 2,
                    // not upper-cased.
                    sValue = drPayment["DocCur"].ToString();
                    sValue = sValue.PadRight(3, ' ').Substring(0, 3);

                    sw.WriteLine(sLayout);
                    sw.WriteLine(sValue);
                    //---

                    sLayout = "1";

                    // The amount keeps its dot as decimal separator here, unlike in the other two
                    // formats.
                    sValue = CALLAZA_m_TransformNumberToString((CALLAZA_m_ParseDecimal(drPayment["Amount"].ToString())), 2, false);

                    sw.WriteLine(sLayout);
                    sw.WriteLine(sValue);
                    //---

                    sLayout = "2";
                    string sText = drPayment["DueDate"].ToString();
                    // DueDate text needs at least 8 characters. For yyyyMMdd text this gives
                    // dd/MM/yy.
                    sValue = sText.Substring(6,2) + "/" + sText.Substring(4,2) + "/" + sText.Substring(2,2);

                    sw.WriteLine(sLayout);
                    sw.WriteLine(sValue);
                    //---

                    // RECORD
                    sLayout = "3";

                    sValue = tc.ToString();
                    sw.WriteLine(sLayout);
                    sw.WriteLine(sValue);
                    //---


                    // CUSTOMER (FROM)
                    sLayout = "4";

                    // Only the 10-digit number part of the own account is written. The prefix part
                    // is not written at all.
                    sValue = CALLAZA_m_GetAccountOnlyFromAccount(callaza_l_htMyBank["account"].ToString()).PadLeft(10, '0').Substring(0, 10);

                    sw.WriteLine(sLayout);
                    sw.WriteLine(sValue);

                    // Layouts 6 and 7 are always written with empty value lines.
                    sLayout = "6";
                    sValue = "";
                    sw.WriteLine(sLayout);
                    sw.WriteLine(sValue);

                    sLayout = "7";
                    sValue = "";
                    sw.WriteLine(sLayout);
                    sw.WriteLine(sValue);

                    // BENEFICIARY (TO)

                    sLayout = "10";
                    // The payee bank code is zero-padded on the left to 4 characters and cut to
                    // the first 4.
                    sValue = CALLAZA_m_GetPureBankCode(drPayment["BankCode"].ToString()).PadLeft(4, '0').Substring(0, 4);


                    sw.WriteLine(sLayout);
                    sw.WriteLine(sValue);


                    sLayout = "11";
                    // The number and prefix parts of the payee account are written trimmed and
                    // without padding. Either can be an empty line.
                    sValue = CALLAZA_m_GetAccountOnlyFromAccount(drPayment["Account"].ToString()).Trim();


                    sw.WriteLine(sLayout);
                    sw.WriteLine(sValue);

                    sLayout = "12";
                    sValue = CALLAZA_m_GetPrefixOnlyFromAccount(drPayment["Account"].ToString()).Trim();


                    sw.WriteLine(sLayout);
                    sw.WriteLine(sValue);

                    sLayout = "13";
                    // A run of ten zeros is replaced by spaces and the result trimmed. So
                    // 0000000000 becomes an empty value and 0000000000123 becomes 123, while
                    // shorter values pass unchanged.
                    sValue = drPayment["SpecSym"].ToString().Replace("0000000000", "          ").Trim();


                    sw.WriteLine(sLayout);
                    sw.WriteLine(sValue);

                    sLayout = "14";
                    // A trimmed Avizo is used when it is not empty, otherwise the trimmed VarSym.
                    if (drPayment["Avizo"].ToString().Trim() != "")
                    {
                        sValue = drPayment["Avizo"].ToString().Trim();
                    }
                    else
                    {
                        sValue = drPayment["VarSym"].ToString().Trim();
                    }

                    sw.WriteLine(sLayout);
                    sw.WriteLine(sValue);

                    sLayout = "15";
                    // CardName is cut to 20 characters and trimmed before being passed to
                    // CALLAZA_m_PrekodujRetazec.
                    sText = drPayment["CardName"].ToString().PadRight(20, ' ').Substring(0, 20).Trim();
                    sValue = CALLAZA_m_PrekodujRetazec(sText, "", false);

                    sw.WriteLine(sLayout);
                    sw.WriteLine(sValue);

                    sLayout = "16";
                    // Layout 16 always has the fixed value 11.
                    sValue = "11";

                    sw.WriteLine(sLayout);
                    sw.WriteLine(sValue);

                    sLayout = "17";
                    // ConsSym is zero-padded on the left to 4 characters and cut to the first 4,
                    // so 308 becomes 0308.
                    sValue = drPayment["ConsSym"].ToString().PadLeft(4, '0').Substring(0, 4);

                    sw.WriteLine(sLayout);
                    sw.WriteLine(sValue);

                    if (drPayment["Pozn"].ToString() != "")
                    {
                        // Layout 20 is written only when Pozn is not empty. Its text is cut to 35
                        // characters and trimmed, and three empty lines follow it.
                        sLayout = "20";
                        sText = drPayment["Pozn"].ToString().PadRight(35, ' ').Substring(0, 35).Trim();
                        sValue = CALLAZA_m_PrekodujRetazec(sText, "", false);

                        sw.WriteLine(sLayout);
                        sw.WriteLine(sValue);
                        sw.WriteLine("");
                        sw.WriteLine("");
                        sw.WriteLine("");
                    }

                    // end of record
                    sw.WriteLine("-1");
                }

                // Closing before SetAttributes makes sure all buffered lines are in the file
                // before it becomes read-only.
                sw.Flush();
                sw.Close();
                System.IO.File.SetAttributes(callaza_a_sOutputFile, System.IO.FileAttributes.ReadOnly | System.IO.FileAttributes.Archive);

                ret = true;

            }
            catch (Exception ex)
            {
                // ak subor existuje, tak ho vymaz
                if (sw != null)
                {
                    try
                    {
                        sw.Close();
                        // The path is rebuilt in the call, so the out parameter names the deleted
                        // file when false is returned.
                        System.IO.File.Delete(callaza_a_sOutputFile = callaza_a_sPathOut + callaza_a_sFileName + callaza_a_sExt);
                    }
                    catch
                    {
                    }
                }
                // vymaz z CALLAZA_BANKA_BO_1 vsetko
                try
                {
                    // Cleanup runs only for a non-empty series, and its failures are swallowed so
                    // that the message box is still shown.
                    if (callaza_a_sSeries != "")
                    {
                        string sSelect = callaza_i_sSelectDeleteBABO1.Replace("callaza_parameter", callaza_a_sSeries);
                        CALLAZA_m_ExecSQLCommand(sSelect);
                    }
                }
                catch
                {
                }

                CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "", "", "");

            }

            return ret;
        }



    } // CALLAZA_Bussiness

} // CALLAZA.BANKA

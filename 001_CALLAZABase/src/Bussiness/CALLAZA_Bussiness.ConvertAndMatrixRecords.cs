/*
 * Converts dates, times and numbers between the text the SAP Business One client shows, which
 * follows the add-on's date format, date separator, time format and number separators, and compact
 * SQL-style strings: YYYYMMDD dates, HHMM times and numbers with a "." decimal point. Most date
 * conversions go through the eight-digit YYYYMMDD form. Client text is split into day, month and
 * year and rejoined, DateTime values are formatted into that form, and that form is sliced by
 * position into client text or a DateTime. Matrix readers load a row with GetLineData into the
 * form's user data sources and then read each column's bound alias back from those sources, so
 * they change the sources' current values. Overloads taking a matrix item id resolve the item on
 * the form and delegate to the overload taking the Matrix, and matrix row numbers are 1-based
 * throughout.
 */
namespace CALLAZA.Base.Bussiness
{
    using CALLAZA.Base.AddOn;
    using SAPbouiCOM;
    using System;
    using System.Collections;
    using System.Data;
    using System.Globalization;

    public partial class CALLAZA_Bussiness
    {
        /// <summary>
        /// Splits a date shown in the client format into day, month and year and rejoins them year
        /// first with the given output separator. Example: format "dt_DDMMYY", separator ".", input
        /// "05.03.24" and output separator "-" give "2024-03-05". An empty output separator gives
        /// "20240305". Empty input returns "", and input with too few parts makes the array index
        /// throw.
        /// </summary>
        public string CALLAZA_m_ConvertDateSapToSql(string callaza_a_sDate, string callaza_a_sOutputDateSeparator, TorneVoCOM.Company callaza_a_sboCompany)
        {
            string callaza_l_sResult = "";
            string callaza_l_sDay = "";
            string callaza_l_sMonth = "";
            string callaza_l_sYear = "";
            try
            {
                if (callaza_a_sDate != "")
                {
                    string[] callaza_l_asMonthNames;
                    string callaza_l_sCulture;
                    int callaza_l_iMonth;
                    string callaza_l_sDateFormat = this.CALLAZA_p_AddOn.CALLAZA_p_DateFormat;
                    // char.Parse requires the add-on's date separator to be exactly one character.
                    // A date typed with any other separator stays in one part, and reading the
                    // later parts then throws.
                    char[] callaza_l_acSeparator = new char[] { char.Parse(this.CALLAZA_p_AddOn.CALLAZA_p_DateSeparator) };
                    string[] callaza_l_asParts = callaza_a_sDate.Split(callaza_l_acSeparator);
                    // Each format is matched by its enum name or its numeric code. A format not
                    // listed leaves all three parts empty, so the result is only the two output
                    // separators.
                    switch (callaza_l_sDateFormat)
                    {
                        case "dt_DDMMYY":
                        case "0":
                            callaza_l_sDay = callaza_l_asParts[0];
                            callaza_l_sMonth = callaza_l_asParts[1];
                            // Two-digit years are read as 2000 to 2099, so "24" becomes "2024" and
                            // "99" becomes "2099".
                            callaza_l_sYear = "20" + callaza_l_asParts[2];
                            break;

                        case "dt_DDMMCCYY":
                        case "1":
                            callaza_l_sDay = callaza_l_asParts[0];
                            callaza_l_sMonth = callaza_l_asParts[1];
                            callaza_l_sYear = callaza_l_asParts[2];
                            break;

                        case "dt_MMDDYY":
                        case "2":
                            callaza_l_sDay = callaza_l_asParts[1];
                            callaza_l_sMonth = callaza_l_asParts[0];
                            callaza_l_sYear = "20" + callaza_l_asParts[2];
                            break;

                        case "dt_MMDDCCYY":
                        case "3":
                            callaza_l_sDay = callaza_l_asParts[1];
                            callaza_l_sMonth = callaza_l_asParts[0];
                            callaza_l_sYear = callaza_l_asParts[2];
                            break;

                        case "dt_CCYYMMDD":
                        case "4":
                            // Year-first input such as "2024.03.05" keeps its order in the output.
                            callaza_l_sDay = callaza_l_asParts[2];
                            callaza_l_sMonth = callaza_l_asParts[1];
                            callaza_l_sYear = callaza_l_asParts[0];
                            break;

                        case "dt_DDMonthYYYY":
                        case "5":
                            callaza_l_sDay = callaza_l_asParts[0];
                            // Picks the same culture for the client language as
                            // CALLAZA_m_ConvertDateSqlToSap does. A month name written in one
                            // language would not be found in another language's list.
                            switch (this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.Language)
                            {
                                case BoLanguages.ln_English:
                                case BoLanguages.ln_English_Sg:
                                case BoLanguages.ln_English_Gb:
                                case BoLanguages.ln_English_Cy:
                                    callaza_l_sCulture = "en-US";
                                    break;

                                case BoLanguages.ln_Czech:
                                    callaza_l_sCulture = "cs-CZ";
                                    break;

                                case BoLanguages.ln_Slovak:
                                    callaza_l_sCulture = "sk-SK";
                                    break;

                                default:
                                    callaza_l_sCulture = "sk-SK";
                                    break;
                            }
                            // The culture is built with user overrides off, so the month names are
                            // the culture's defaults. MonthNames has 13 entries, and the last one
                            // is empty for 12-month calendars.
                            callaza_l_asMonthNames = new CultureInfo(callaza_l_sCulture, false).DateTimeFormat.MonthNames;
                            // The search is exact and case-sensitive. Adding 1 turns the 0-based
                            // position into a month number, and a miss (-1) becomes 0, which
                            // starts the case-insensitive retry below.
                            callaza_l_iMonth = Array.IndexOf<string>(callaza_l_asMonthNames, callaza_l_asParts[1]) + 1;
                            if (callaza_l_iMonth < 1)
                            {
                                // Upper-cases every month name in place so it can be compared with
                                // the upper-cased input part. ToUpper without arguments uses the
                                // current culture.
                                for (int i = 0; i < callaza_l_asMonthNames.Length; i++)
                                {
                                    callaza_l_asMonthNames.SetValue(callaza_l_asMonthNames.GetValue(i).ToString().ToUpper(), i);
                                }
                                callaza_l_iMonth = Array.IndexOf<string>(callaza_l_asMonthNames, callaza_l_asParts[1].ToUpper()) + 1;
                            }
                            // If neither lookup matched, the month number stays 0 and the month becomes "00",
                            // which is passed on unchanged.
                            callaza_l_sMonth = callaza_l_iMonth.ToString();
                            // Pads single-digit months to two digits, so 3 becomes "03". The day
                            // part is passed on as typed, without padding.
                            if (callaza_l_sMonth.Length == 1)
                            {
                                callaza_l_sMonth = "0" + callaza_l_sMonth;
                            }
                            callaza_l_sYear = callaza_l_asParts[2];
                            break;
                    }
                    // With an empty output separator this yields the YYYYMMDD form that the other
                    // methods slice by position.
                    callaza_l_sResult = callaza_l_sYear + callaza_a_sOutputDateSeparator + callaza_l_sMonth + callaza_a_sOutputDateSeparator + callaza_l_sDay;
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
            return callaza_l_sResult;
        }

        /// <summary>
        /// Rewrites an eight-digit YYYYMMDD string as month/day/year with "/", so "20240305"
        /// becomes "03/05/2024". Empty input leaves all parts empty but still joins the separators,
        /// which returns "//". Shorter non-empty input makes Substring throw.
        /// </summary>
        public string CALLAZA_m_ConvertDateSqlToDateTime_orig(string callaza_a_sDateYYYYMMDD)
        {
            string callaza_l_sResult = "";
            string callaza_l_sSeparator = "";
            string callaza_l_sMonth = "";
            string callaza_l_sDay = "";
            string callaza_l_sYear = "";
            try
            {
                if (callaza_a_sDateYYYYMMDD != "")
                {
                    callaza_l_sSeparator = "/";
                    callaza_l_sYear = callaza_a_sDateYYYYMMDD.Substring(0, 4);
                    callaza_l_sMonth = callaza_a_sDateYYYYMMDD.Substring(4, 2);
                    callaza_l_sDay = callaza_a_sDateYYYYMMDD.Substring(6, 2);
                }
                callaza_l_sResult = callaza_l_sMonth + callaza_l_sSeparator + callaza_l_sDay + callaza_l_sSeparator + callaza_l_sYear;
            }
            catch (Exception exception)
            {
                throw exception;
            }
            return callaza_l_sResult;
        }

        /// <summary>
        /// Turns an eight-digit YYYYMMDD string into the client's display format using the add-on's
        /// date format and separator. Example: "20240305" with "dt_DDMMCCYY" and "." gives
        /// "05.03.2024", and with "dt_DDMMYY" it gives "05.03.24". Empty input returns "" because
        /// the separator is only read for non-empty input and so stays empty. A format not listed
        /// returns only the two separators.
        /// </summary>
        public string CALLAZA_m_ConvertDateSqlToSap(string callaza_a_sDateYYYYMMDD)
        {
            string callaza_l_sResult = "";
            string callaza_l_sDateFormat = "";
            string callaza_l_sDateSeparator = "";
            string callaza_l_sFirst = "";
            string callaza_l_sSecond = "";
            string callaza_l_sThird = "";
            string callaza_l_sDay = "";
            string callaza_l_sMonth = "";
            string callaza_l_sYear = "";
            try
            {
                if (callaza_a_sDateYYYYMMDD != "")
                {
                    callaza_l_sDateFormat = this.CALLAZA_p_AddOn.CALLAZA_p_DateFormat;
                    callaza_l_sDateSeparator = this.CALLAZA_p_AddOn.CALLAZA_p_DateSeparator;
                    callaza_l_sYear = callaza_a_sDateYYYYMMDD.Substring(0, 4);
                    callaza_l_sMonth = callaza_a_sDateYYYYMMDD.Substring(4, 2);
                    callaza_l_sDay = callaza_a_sDateYYYYMMDD.Substring(6, 2);
                    switch (callaza_l_sDateFormat)
                    {
                        case "dt_DDMMYY":
                        case "0":
                            callaza_l_sFirst = callaza_l_sDay;
                            callaza_l_sSecond = callaza_l_sMonth;
                            // Keeps only the last two year digits, so 2024 becomes "24". This
                            // matches the "20" prefix that the parse adds back.
                            callaza_l_sThird = callaza_l_sYear.Substring(2, 2);
                            break;

                        case "dt_DDMMCCYY":
                        case "1":
                            callaza_l_sFirst = callaza_l_sDay;
                            callaza_l_sSecond = callaza_l_sMonth;
                            callaza_l_sThird = callaza_l_sYear;
                            break;

                        case "dt_MMDDYY":
                        case "2":
                            callaza_l_sFirst = callaza_l_sMonth;
                            callaza_l_sSecond = callaza_l_sDay;
                            callaza_l_sThird = callaza_l_sYear.Substring(2, 2);
                            break;

                        case "dt_MMDDCCYY":
                        case "3":
                            callaza_l_sFirst = callaza_l_sMonth;
                            callaza_l_sSecond = callaza_l_sDay;
                            callaza_l_sThird = callaza_l_sYear;
                            break;

                        case "dt_CCYYMMDD":
                        case "4":
                            callaza_l_sFirst = callaza_l_sYear;
                            callaza_l_sSecond = callaza_l_sMonth;
                            callaza_l_sThird = callaza_l_sDay;
                            break;

                        case "dt_DDMonthYYYY":
                        // The month is written as its name in the client language's culture, as
                        // the matching parse expects.
                        case "5":
                        {
                            BoLanguages sboLanguage = this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.Language;
                            string sCulture = ((sboLanguage == BoLanguages.ln_English) || (sboLanguage == BoLanguages.ln_English_Sg) || (sboLanguage == BoLanguages.ln_English_Gb) || (sboLanguage == BoLanguages.ln_English_Cy)) ? "en-US" : ((sboLanguage == BoLanguages.ln_Czech) ? "cs-CZ" : "sk-SK");
                            callaza_l_sFirst = callaza_l_sDay;
                            // Month "03" is parsed to 3 and looked up at index 2 of the 0-based
                            // month names, which is "March" for en-US. With "." as separator that
                            // gives "05.March.2024". Month "00" makes the index negative and
                            // throws.
                            callaza_l_sSecond = new CultureInfo(sCulture, false).DateTimeFormat.MonthNames[int.Parse(callaza_l_sMonth) - 1];
                            callaza_l_sThird = callaza_l_sYear;
                            break;
                        }
                    }
                }
                callaza_l_sResult = callaza_l_sFirst + callaza_l_sDateSeparator + callaza_l_sSecond + callaza_l_sDateSeparator + callaza_l_sThird;
            }
            catch (Exception exception)
            {
                throw exception;
            }
            return callaza_l_sResult;
        }

        /// <summary>
        /// Inserts "-" into an eight-digit YYYYMMDD string, so "20240305" becomes "2024-03-05".
        /// Empty input returns "", and shorter input makes Substring throw.
        /// </summary>
        public string CALLAZA_m_ConvertDateSqlToSqlSeparated(string callaza_a_sDateYYYYMMDD)
        {
            string callaza_l_sResult = "";
            string callaza_l_sSeparator = "-";
            if (callaza_a_sDateYYYYMMDD != "")
            {
                callaza_l_sResult = callaza_a_sDateYYYYMMDD.Substring(0, 4) + callaza_l_sSeparator + callaza_a_sDateYYYYMMDD.Substring(4, 2) + callaza_l_sSeparator + callaza_a_sDateYYYYMMDD.Substring(6, 2);
            }
            return callaza_l_sResult;
        }

        /// <summary>
        /// Parses client-format text in two steps: the SAP-to-SQL conversion, then
        /// CALLAZA_m_ConvertDateSqlToDateTime. That second step needs the intermediate string in
        /// the eight-digit YYYYMMDD form because it slices it by position.
        /// </summary>
        public System.DateTime CALLAZA_m_ConvertDateSapToDateTime(string callaza_a_sDate)
        {
            try
            {
                return this.CALLAZA_m_ConvertDateSqlToDateTime(this.CALLAZA_m_ConvertDateSapToSql(callaza_a_sDate, false, this.CALLAZA_p_SboCompany));
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Slices YYYY, MM and DD by position and builds midnight of that day with the invariant
        /// culture's Gregorian calendar. Rebuilding from Ticks gives a DateTime of Unspecified
        /// kind. Example: "20240305" gives 5 March 2024 00:00. Non-digit text makes int.Parse
        /// throw, and an impossible date such as "20240230" makes ToDateTime throw.
        /// </summary>
        public System.DateTime CALLAZA_m_ConvertDateSqlToDateTime(string callaza_a_sYYYYMMDD)
        {
            try
            {
                Calendar calendar = CultureInfo.InvariantCulture.Calendar;
                System.DateTime time = new System.DateTime(calendar.ToDateTime(int.Parse(callaza_a_sYYYYMMDD.Substring(0, 4)), int.Parse(callaza_a_sYYYYMMDD.Substring(4, 2)), int.Parse(callaza_a_sYYYYMMDD.Substring(6, 2)), 0, 0, 0, 0).Ticks);
                return time;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Formats with the invariant culture, so month names and the "/" and ":" placeholders come
        /// out the same on any machine; "dd.MM.yyyy" gives "05.03.2024". An invalid format string
        /// makes ToString throw FormatException.
        /// </summary>
        public string CALLAZA_m_ConvertDateTimeToFormat(System.DateTime callaza_a_dtDateTime, string callaza_a_sFormat)
        {
            string callaza_l_sResult = "";
            try
            {
                callaza_l_sResult = callaza_a_dtDateTime.ToString(callaza_a_sFormat, DateTimeFormatInfo.InvariantInfo);
            }
            catch (Exception exception)
            {
                throw exception;
            }
            return callaza_l_sResult;
        }

        /// <summary>
        /// Goes through the YYYYMMDD form and then the add-on's display format, so the time of day
        /// is dropped.
        /// </summary>
        public string CALLAZA_m_ConvertDateTimeToSap(System.DateTime callaza_a_dtDateTime)
        {
            string callaza_l_sResult = "";
            try
            {
                callaza_l_sResult = this.CALLAZA_m_ConvertDateSqlToSap(this.CALLAZA_m_ConvertDateTimeToSql(callaza_a_dtDateTime));
            }
            catch (Exception exception)
            {
                throw exception;
            }
            return callaza_l_sResult;
        }

        public string CALLAZA_m_ConvertDateTimeToSql(System.DateTime callaza_a_dtDateTime)
        {
            string callaza_l_sResult = "";
            try
            {
                // With the invariant culture "yyyyMMdd" gives eight digits for any DateTime, for
                // example 5 March 2024 gives "20240305". This is the form all the slicing methods
                // here expect.
                callaza_l_sResult = callaza_a_dtDateTime.ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);
            }
            catch (Exception exception)
            {
                throw exception;
            }
            return callaza_l_sResult;
        }

        /// <summary>
        /// Returns the values of the listed columns for one row, in the order the column indexes
        /// are given. Each value is read back from the user data source named by the column's bound
        /// alias, so every listed column must be bound to a user data source. The index objects go
        /// straight to Columns.Item, which accepts a position or a unique id.
        /// </summary>
        public ArrayList CALLAZA_m_GetMatrixCellsValues(Form callaza_a_sboForm, Matrix callaza_a_sboMatrix, ArrayList callaza_a_alColumnIndexes, int callaza_a_iRow)
        {
            ArrayList list = new ArrayList();
            try
            {
                // Must run before the reads below; without it the sources would hold whatever row
                // was loaded last.
                callaza_a_sboMatrix.GetLineData(callaza_a_iRow);
                foreach (object callaza_l_oColumnIndex in callaza_a_alColumnIndexes)
                {
                    string alias = ((Column) callaza_a_sboMatrix.Columns.Item(callaza_l_oColumnIndex)).DataBind.Alias;
                    string callaza_l_sValue = callaza_a_sboForm.DataSources.UserDataSources.Item(alias).ValueEx;
                    list.Add(callaza_l_sValue);
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
            return list;
        }

        /// <summary>
        /// Resolves the matrix by item id on the form and delegates; if the item is not a matrix,
        /// the cast throws.
        /// </summary>
        public ArrayList CALLAZA_m_GetMatrixCellsValues(Form callaza_a_sboForm, string callaza_a_sMatrix, ArrayList callaza_a_alColumnIndexes, int callaza_a_iRow)
        {
            try
            {
                Matrix callaza_l_sboMatrix = (Matrix) callaza_a_sboForm.Items.Item(callaza_a_sMatrix).Specific;
                return this.CALLAZA_m_GetMatrixCellsValues(callaza_a_sboForm, callaza_l_sboMatrix, callaza_a_alColumnIndexes, callaza_a_iRow);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Works like the listed-column version but covers every column in the matrix's own column
        /// order, so the list holds one value per column.
        /// </summary>
        public ArrayList CALLAZA_m_GetMatrixRecordValues(Form callaza_a_sboForm, Matrix callaza_a_sboMatrix, int callaza_a_iRow)
        {
            ArrayList list = new ArrayList();
            try
            {
                callaza_a_sboMatrix.GetLineData(callaza_a_iRow);
                foreach (Column column in callaza_a_sboMatrix.Columns)
                {
                    string alias = ((Column) callaza_a_sboMatrix.Columns.Item(column.UniqueID)).DataBind.Alias;
                    string callaza_l_sValue = callaza_a_sboForm.DataSources.UserDataSources.Item(alias).ValueEx;
                    list.Add(callaza_l_sValue);
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
            return list;
        }

        public ArrayList CALLAZA_m_GetMatrixRecordValues(Form callaza_a_sboForm, string callaza_a_sMatrix, int callaza_a_iRow)
        {
            try
            {
                Matrix callaza_l_sboMatrix = (Matrix) callaza_a_sboForm.Items.Item(callaza_a_sMatrix).Specific;
                return this.CALLAZA_m_GetMatrixRecordValues(callaza_a_sboForm, callaza_l_sboMatrix, callaza_a_iRow);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Returns a one-row DataTable for the given row, with a string column for each matrix
        /// column, named by its unique id and captioned with its bound alias. Unlike
        /// CALLAZA_m_GetMatrixRecords, it reads every value from a user data source, so all columns
        /// must be bound to user data sources.
        /// </summary>
        public System.Data.DataTable CALLAZA_m_GetMatrixRecord(Form callaza_a_sboForm, Matrix callaza_a_sboMatrix, int callaza_a_iRow)
        {
            Columns columns;
            UserDataSources userDataSources;
            System.Data.DataTable table = new System.Data.DataTable();
            try
            {
                columns = callaza_a_sboMatrix.Columns;
                userDataSources = callaza_a_sboForm.DataSources.UserDataSources;
                foreach (Column column in columns)
                {
                    // Columns are created before any row so that each row can be filled by unique
                    // id. The caption keeps the alias for callers that need the binding name.
                    table.Columns.Add(column.UniqueID).Caption = ((Column) columns.Item(column.UniqueID)).DataBind.Alias;
                }
                // The row is loaded only after the schema is built. The DataRow is added to the
                // table empty and filled afterwards.
                callaza_a_sboMatrix.GetLineData(callaza_a_iRow);
                DataRow row = table.NewRow();
                table.Rows.Add(row);
                foreach (Column column in columns)
                {
                    string alias = ((Column) columns.Item(column.UniqueID)).DataBind.Alias;
                    string callaza_l_sValue = userDataSources.Item(alias).ValueEx;
                    row[column.UniqueID] = callaza_l_sValue;
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
            return table;
        }

        public System.Data.DataTable CALLAZA_m_GetMatrixRecord(Form callaza_a_sboForm, string callaza_a_sMatrix, int callaza_a_iRow)
        {
            try
            {
                Matrix callaza_l_sboMatrix = (Matrix) callaza_a_sboForm.Items.Item(callaza_a_sMatrix).Specific;
                return this.CALLAZA_m_GetMatrixRecord(callaza_a_sboForm, callaza_l_sboMatrix, callaza_a_iRow);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Scans rows 1 to RowCount and returns, in ascending order, the row numbers whose value in
        /// the given column equals the search text exactly, compared as case-sensitive strings.
        /// Example: column values "A", "B", "A" searched for "A" give [1, 3]. An empty matrix or no
        /// match gives an empty list.
        /// </summary>
        public ArrayList CALLAZA_m_GetMatrixRowsIndexes(Form callaza_a_sboForm, Matrix callaza_a_sboMatrix, object callaza_a_oColumnIndex, string callaza_a_sValue)
        {
            ArrayList list = new ArrayList();
            try
            {
                UserDataSources userDataSources = callaza_a_sboForm.DataSources.UserDataSources;
                Columns columns = callaza_a_sboMatrix.Columns;
                int rowCount = callaza_a_sboMatrix.RowCount;
                for (int i = 1; i <= rowCount; i++)
                {
                    // Each row must be loaded into the user data sources before its value can be
                    // read. The scan therefore costs one GetLineData per row and leaves the last
                    // row loaded.
                    callaza_a_sboMatrix.GetLineData(i);
                    string callaza_l_sAlias = ((Column) columns.Item(callaza_a_oColumnIndex)).DataBind.Alias;
                    string callaza_l_sValue = userDataSources.Item(callaza_l_sAlias).ValueEx;
                    if (callaza_a_sValue == callaza_l_sValue)
                    {
                        list.Add(i);
                    }
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
            return list;
        }

        public ArrayList CALLAZA_m_GetMatrixRowsIndexes(Form callaza_a_sboForm, string callaza_a_sMatrix, object callaza_a_oColumnIndex, string callaza_a_sValue)
        {
            ArrayList list;
            try
            {
                Matrix callaza_l_sboMatrix = (Matrix) callaza_a_sboForm.Items.Item(callaza_a_sMatrix).Specific;
                list = this.CALLAZA_m_GetMatrixRowsIndexes(callaza_a_sboForm, callaza_l_sboMatrix, callaza_a_oColumnIndex, callaza_a_sValue);
            }
            catch (Exception exception)
            {
                throw exception;
            }
            return list;
        }

        /// <summary>
        /// Collects the numbers of the selected rows in row order by walking GetNextSelectedRow,
        /// which returns -1 once no selected row is left. The loop relies on each call returning a
        /// row after the one passed in. Example: with rows 2 and 5 of 6 selected, calls with 0, 2
        /// and 5 return 2, 5 and -1, giving [2, 5]. The loop also stops once the last found row is
        /// the matrix's last row, and no selection gives an empty list.
        /// </summary>
        public ArrayList CALLAZA_m_GetMatrixSelectedRows(Form callaza_a_sboForm, Matrix callaza_a_sboMatrix)
        {
            ArrayList list = new ArrayList();
            try
            {
                int rowCount = callaza_a_sboMatrix.RowCount;
                int i = 0;
                while (i < rowCount)
                {
                    int callaza_l_iSelectedRow = callaza_a_sboMatrix.GetNextSelectedRow(i, BoOrderType.ot_RowOrder);
                    if (callaza_l_iSelectedRow == -1)
                    {
                        break;
                    }
                    i = callaza_l_iSelectedRow;
                    list.Add(callaza_l_iSelectedRow);
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
            return list;
        }

        public ArrayList CALLAZA_m_GetMatrixSelectedRows(Form callaza_a_sboForm, string callaza_a_sMatrix)
        {
            try
            {
                Matrix callaza_l_sboMatrix = (Matrix) callaza_a_sboForm.Items.Item(callaza_a_sMatrix).Specific;
                return this.CALLAZA_m_GetMatrixSelectedRows(callaza_a_sboForm, callaza_l_sboMatrix);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Copies every matrix row into a DataTable, one DataRow per row in row order, with columns
        /// named by unique id and captioned with the bound alias. An empty matrix gives a table
        /// with columns but no rows.
        /// </summary>
        public System.Data.DataTable CALLAZA_m_GetMatrixRecords(Form callaza_a_sboForm, Matrix callaza_a_sboMatrix)
        {
            Columns columns;
            UserDataSources userDataSources;
            System.Data.DataTable table = new System.Data.DataTable();
            try
            {
                columns = callaza_a_sboMatrix.Columns;
                userDataSources = callaza_a_sboForm.DataSources.UserDataSources;
                foreach (Column column in columns)
                {
                    table.Columns.Add(column.UniqueID).Caption = ((Column) columns.Item(column.UniqueID)).DataBind.Alias;
                }
                int rowCount = callaza_a_sboMatrix.RowCount;
                for (int i = 1; i <= rowCount; i++)
                {
                    callaza_a_sboMatrix.GetLineData(i);
                    DataRow row = table.NewRow();
                    table.Rows.Add(row);
                    foreach (Column column in columns)
                    {
                        string callaza_l_sValue = "";
                        // A column with a non-null DataBind.TableName is read through
                        // CALLAZA_m_GetMatrixCellValue with its column id and row number. Other
                        // columns are read from the user data source named by their alias, after
                        // GetLineData has loaded the row.
                        if (((Column) columns.Item(column.UniqueID)).DataBind.TableName != null)
                        {
                            callaza_l_sValue = this.CALLAZA_m_GetMatrixCellValue(callaza_a_sboForm, callaza_a_sboMatrix, column.UniqueID, i);
                        }
                        else
                        {
                            string alias = ((Column) columns.Item(column.UniqueID)).DataBind.Alias;
                            callaza_l_sValue = userDataSources.Item(alias).ValueEx;
                        }
                        row[column.UniqueID] = callaza_l_sValue;
                    }
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
            return table;
        }

        public System.Data.DataTable CALLAZA_m_GetMatrixRecords(Form callaza_a_sboForm, string callaza_a_sMatrix)
        {
            try
            {
                Matrix callaza_l_sboMatrix = (Matrix) callaza_a_sboForm.Items.Item(callaza_a_sMatrix).Specific;
                return this.CALLAZA_m_GetMatrixRecords(callaza_a_sboForm, callaza_l_sboMatrix);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Works like the all-rows version, but copies only the row numbers in the list, in list
        /// order. Entries must be boxed ints, or the foreach cast throws, and a row listed twice
        /// yields two DataRows. The list returned by CALLAZA_m_GetMatrixSelectedRows fits this
        /// input.
        /// </summary>
        public System.Data.DataTable CALLAZA_m_GetMatrixRecords(Form callaza_a_sboForm, Matrix callaza_a_sboMatrix, ArrayList callaza_a_alSelectedRecords)
        {
            Columns columns;
            UserDataSources userDataSources;
            System.Data.DataTable table = new System.Data.DataTable();
            try
            {
                columns = callaza_a_sboMatrix.Columns;
                userDataSources = callaza_a_sboForm.DataSources.UserDataSources;
                foreach (Column column in columns)
                {
                    table.Columns.Add(column.UniqueID).Caption = ((Column) columns.Item(column.UniqueID)).DataBind.Alias;
                }
                foreach (int callaza_l_iRow in callaza_a_alSelectedRecords)
                {
                    callaza_a_sboMatrix.GetLineData(callaza_l_iRow);
                    DataRow row = table.NewRow();
                    table.Rows.Add(row);
                    foreach (Column column in columns)
                    {
                        string callaza_l_sValue = "";
                        if (((Column) columns.Item(column.UniqueID)).DataBind.TableName != null)
                        {
                            callaza_l_sValue = this.CALLAZA_m_GetMatrixCellValue(callaza_a_sboForm, callaza_a_sboMatrix, column.UniqueID, callaza_l_iRow);
                        }
                        else
                        {
                            string alias = ((Column) columns.Item(column.UniqueID)).DataBind.Alias;
                            callaza_l_sValue = userDataSources.Item(alias).ValueEx;
                        }
                        row[column.UniqueID] = callaza_l_sValue;
                    }
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
            return table;
        }

        public System.Data.DataTable CALLAZA_m_GetMatrixRecords(Form callaza_a_sboForm, string callaza_a_sMatrix, ArrayList callaza_a_alSelectedRecords)
        {
            try
            {
                Matrix callaza_l_sboMatrix = (Matrix) callaza_a_sboForm.Items.Item(callaza_a_sMatrix).Specific;
                return this.CALLAZA_m_GetMatrixRecords(callaza_a_sboForm, callaza_l_sboMatrix, callaza_a_alSelectedRecords);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Turns a number typed in the client format into a string with "." as the decimal point
        /// and no grouping. Example: with " " as thousand separator and "," as decimal separator,
        /// "1 234,50" becomes "1234.50". Empty input, or input made only of thousand separators,
        /// returns "0".
        /// </summary>
        public string CALLAZA_m_ConvertNumberSapToSql(string callaza_a_sValue)
        {
            string callaza_l_sResult = "";
            // String.Replace throws on an empty search string, so an empty thousand separator is
            // skipped. For the same reason the decimal separator must be non-empty.
            if (this.callaza_i_clsAddOn.CALLAZA_p_ThousandSeparator != "")
            {
                callaza_l_sResult = callaza_a_sValue.Replace(this.callaza_i_clsAddOn.CALLAZA_p_ThousandSeparator, "");
            }
            else
            {
                callaza_l_sResult = callaza_a_sValue;
            }
            // Runs after the thousand separator is removed. If "." were the thousand separator and
            // this step ran first, the new decimal point would be removed too.
            callaza_l_sResult = callaza_l_sResult.Replace(this.callaza_i_clsAddOn.CALLAZA_p_DecimalSeparator, ".");
            if (callaza_l_sResult == "")
            {
                callaza_l_sResult = "0";
            }
            return callaza_l_sResult;
        }

        /// <summary>
        /// Swaps "." for the add-on's decimal separator, so with "," the string "1234.50" becomes
        /// "1234,50". No thousand separators are added.
        /// </summary>
        public string CALLAZA_m_ConvertNumberSqlToSap(string callaza_a_sValue)
        {
            return callaza_a_sValue.Replace(".", this.callaza_i_clsAddOn.CALLAZA_p_DecimalSeparator);
        }

        /// <summary>
        /// Selects each listed row. The third SelectRow argument keeps rows that are already
        /// selected, so the list adds to the current selection rather than replacing it. Entries
        /// must be boxed ints.
        /// </summary>
        public void CALLAZA_m_SelectMatrixRows(Matrix callaza_a_sboMatrix, ArrayList callaza_a_alRowsToSelect)
        {
            try
            {
                foreach (int callaza_l_iRow in callaza_a_alRowsToSelect)
                {
                    callaza_a_sboMatrix.SelectRow(callaza_l_iRow, true, true);
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        public void CALLAZA_m_SelectMatrixRows(Form callaza_a_sboForm, string callaza_a_sMatrix, ArrayList callaza_a_alRowsToSelect)
        {
            try
            {
                Matrix callaza_l_sboMatrix = (Matrix) callaza_a_sboForm.Items.Item(callaza_a_sMatrix).Specific;
                this.CALLAZA_m_SelectMatrixRows(callaza_l_sboMatrix, callaza_a_alRowsToSelect);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Finds the rows whose column equals the value with CALLAZA_m_GetMatrixRowsIndexes and
        /// selects them. If nothing matches, nothing is selected and the selection stays as it was.
        /// </summary>
        public void CALLAZA_m_SelectMatrixRows(Form callaza_a_sboForm, string callaza_a_sMatrix, object callaza_a_oColumnIndex, string callaza_a_sValue)
        {
            try
            {
                Matrix callaza_l_sboMatrix = (Matrix) callaza_a_sboForm.Items.Item(callaza_a_sMatrix).Specific;
                ArrayList callaza_l_alRowsToSelect = this.CALLAZA_m_GetMatrixRowsIndexes(callaza_a_sboForm, callaza_l_sboMatrix, callaza_a_oColumnIndex, callaza_a_sValue);
                this.CALLAZA_m_SelectMatrixRows(callaza_l_sboMatrix, callaza_l_alRowsToSelect);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Collects the row numbers 1 to RowCount, then adds each one to the current selection. An
        /// empty matrix does nothing.
        /// </summary>
        public void CALLAZA_m_SelectMatrixRowsAll(Form callaza_a_sboForm, string callaza_a_sMatrix)
        {
            Matrix matrix;
            ArrayList list = new ArrayList();
            try
            {
                matrix = (Matrix) callaza_a_sboForm.Items.Item(callaza_a_sMatrix).Specific;
                int rowCount = matrix.RowCount;
                for (int i = 1; i <= rowCount; i++)
                {
                    list.Add(i);
                }
                foreach (int row in list)
                {
                    matrix.SelectRow(row, true, true);
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Keeps "." as the decimal point, since the SAP flag is false.
        /// </summary>
        public string CALLAZA_m_TransformNumberToString(decimal callaza_a_dValue, int callaza_a_iDecimals)
        {
            return this.CALLAZA_m_TransformNumberToString(callaza_a_dValue, callaza_a_iDecimals, false);
        }

        /// <summary>
        /// Rounds with CALLAZA_m_ZaokruhliMatematicky, then pads the fraction with zeros up to the
        /// requested count of decimals. Example: if rounding 2.5 to 2 decimals yields 2.5, the text
        /// "2.5" becomes "2.50". Longer fractions are not cut. When callaza_a_bSAP is true, "." is
        /// replaced by the add-on's decimal separator, giving for example "2,50".
        /// </summary>
        public string CALLAZA_m_TransformNumberToString(decimal callaza_a_dValue, int callaza_a_iDecimals, bool callaza_a_bSAP)
        {
            // The rounded value is written with the invariant culture, so the "." search below
            // always finds "." as the decimal point.
            string callaza_l_sResult = this.CALLAZA_m_ZaokruhliMatematicky(callaza_a_dValue, callaza_a_iDecimals).ToString(CultureInfo.InvariantCulture);
            // With zero decimals the rounded text is returned as written, with no padding and no
            // separator swap.
            if (callaza_a_iDecimals != 0)
            {
                if (callaza_l_sResult.IndexOf(".") == -1)
                {
                    // A whole number gets a trailing "." so that the fraction has a position to
                    // pad, and 3 becomes "3." and then "3.00".
                    callaza_l_sResult = callaza_l_sResult + ".";
                }
                int callaza_l_iLength = callaza_l_sResult.Length;
                int callaza_l_iFractionStart = callaza_l_sResult.IndexOf(".") + 1;
                // For "2.5" the length is 3 and the fraction starts at 2, so there is 1 digit,
                // fewer than 2. PadRight then fills to 2 + 2 = 4 characters.
                if ((callaza_l_iLength - callaza_l_iFractionStart) < callaza_a_iDecimals)
                {
                    callaza_l_sResult = callaza_l_sResult.PadRight(callaza_a_iDecimals + callaza_l_iFractionStart, '0');
                }
                if (callaza_a_bSAP)
                {
                    callaza_l_sResult = callaza_l_sResult.Replace(".", this.CALLAZA_p_AddOn.CALLAZA_p_DecimalSeparator);
                }
            }
            return callaza_l_sResult;
        }

        /// <summary>
        /// Converts a time typed in the client format to a four-digit HHMM string after removing
        /// ":". In 24-hour format "9:05" becomes "905" and is padded to "0905". In 12-hour format
        /// "9:05 PM" gives hour 21 and minutes "05", so "2105". Empty input returns "", and an
        /// unlisted time format returns the input with colons removed.
        /// </summary>
        public string CALLAZA_m_ConvertTimeSapToSql(string callaza_a_sTime)
        {
            string callaza_l_sTime = "";
            string callaza_l_sTimeFormat = "";
            string callaza_l_sMinutes = "";
            try
            {
                if (callaza_a_sTime != "")
                {
                    callaza_l_sTimeFormat = this.CALLAZA_p_AddOn.CALLAZA_p_TimeFormat;
                    callaza_l_sTime = callaza_a_sTime.Replace(":", "");
                    switch (callaza_l_sTimeFormat)
                    {
                        case "tt_24H":
                        case "0":
                            callaza_l_sTime = callaza_l_sTime.PadLeft(4, '0');
                            break;

                        case "tt_12H":
                        case "1":
                        {
                            int index = 0;
                            int callaza_l_iHours = 0;
                            // Only the first letter of the suffix is checked, so "AM" and "A" both
                            // match. A lowercase "am" is not found, and then the hour stays 0 and the
                            // result is "00".
                            index = callaza_l_sTime.IndexOf("A");
                            if (index > -1)
                            {
                                // Keeps only the digits before the suffix. For "12:30 AM" that is
                                // "1230", which gives hour 12, reset to 0 below, and minutes "30".
                                callaza_l_sTime = callaza_l_sTime.Substring(0, index).Trim();
                                callaza_l_sTime = callaza_l_sTime.PadLeft(4, '0');
                                callaza_l_iHours = int.Parse(callaza_l_sTime.Substring(0, 2));
                                callaza_l_sMinutes = callaza_l_sTime.Substring(2, 2);
                                if (callaza_l_iHours == 12)
                                {
                                    callaza_l_iHours = 0;
                                }
                            }
                            // After an AM match the suffix is already cut off, so this search
                            // finds nothing then. For PM, hours below 12 gain 12 and 12 PM stays
                            // 12.
                            index = callaza_l_sTime.IndexOf("P");
                            if (index > -1)
                            {
                                callaza_l_sTime = callaza_l_sTime.Substring(0, index).Trim();
                                callaza_l_sTime = callaza_l_sTime.PadLeft(4, '0');
                                callaza_l_iHours = int.Parse(callaza_l_sTime.Substring(0, 2));
                                callaza_l_sMinutes = callaza_l_sTime.Substring(2, 2);
                                if (callaza_l_iHours < 12)
                                {
                                    callaza_l_iHours += 12;
                                }
                            }
                            // The hour is written without padding, so the final PadLeft restores
                            // four digits: 0 and "30" give "030" and then "0030".
                            callaza_l_sTime = callaza_l_iHours.ToString() + callaza_l_sMinutes;
                            callaza_l_sTime = callaza_l_sTime.PadLeft(4, '0');
                            break;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
            return callaza_l_sTime;
        }

        /// <summary>
        /// Converts a four-digit HHMM string to the client format. In 24-hour format "0905" becomes
        /// "09:05". In 12-hour format the hour loses its leading zero and gets a suffix with no
        /// space, so "0905" gives "9:05AM" and "1730" gives "5:30PM". Empty input or an unlisted
        /// format returns "", and input shorter than four characters makes Substring throw.
        /// </summary>
        public string CALLAZA_m_ConvertTimeSqlToSap(string callaza_a_sTimeHHMM)
        {
            string callaza_l_sResult = "";
            string callaza_l_sTimeFormat = "";
            string callaza_l_sHours = "";
            string callaza_l_sMinutes = "";
            string callaza_l_sSeparator = ":";
            string callaza_l_sSuffix = "";
            try
            {
                if (callaza_a_sTimeHHMM != "")
                {
                    callaza_l_sTimeFormat = this.CALLAZA_p_AddOn.CALLAZA_p_TimeFormat;
                    callaza_l_sHours = callaza_a_sTimeHHMM.Substring(0, 2);
                    callaza_l_sMinutes = callaza_a_sTimeHHMM.Substring(2, 2);
                    switch (callaza_l_sTimeFormat)
                    {
                        case "tt_24H":
                        case "0":
                            callaza_l_sResult = callaza_l_sHours + callaza_l_sSeparator + callaza_l_sMinutes;
                            break;

                        case "tt_12H":
                        case "1":
                        {
                            int callaza_l_iHours = int.Parse(callaza_l_sHours);
                            // Hour 24 is excluded here so that it falls to the AM branch and is
                            // shown as 12 AM, the same as hour 0. Hour 12 stays 12 with "PM".
                            if ((callaza_l_iHours >= 12) && (callaza_l_iHours != 24))
                            {
                                if (callaza_l_iHours > 12)
                                {
                                    callaza_l_iHours -= 12;
                                }
                                callaza_l_sSuffix = "PM";
                            }
                            else
                            {
                                if ((callaza_l_iHours == 0) || (callaza_l_iHours == 24))
                                {
                                    callaza_l_iHours = 12;
                                }
                                callaza_l_sSuffix = "AM";
                            }
                            callaza_l_sHours = callaza_l_iHours.ToString();
                            callaza_l_sResult = callaza_l_sHours + callaza_l_sSeparator + callaza_l_sMinutes + callaza_l_sSuffix;
                            break;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
            return callaza_l_sResult;
        }
    }
}

/*
 * Data-access helpers shared by the business class. They build SQL from template fields, read SQL
 * scripts from XML files, check whether database objects exist, and read or write the add-on's
 * licence, settings, parameter and version tables. Templates are string fields named
 * callaza_i_s..., which CALLAZA_m_GetSelect can also reach by name through reflection. Each method
 * fills their callaza_parameter(...) placeholders, mostly with CALLAZA_m_SqlIdentifier for table
 * and field names and CALLAZA_m_EscapeSqlValue for values. Many methods first call
 * CALLAZA_m_VerifyDBObject with an '@'-prefixed name and skip the query when the table is missing.
 * Version lookups all end in CALLAZA_m_FillVersionInfo, so callers see the same eight keys every
 * time.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Reflection;

namespace CALLAZA.Base.Bussiness
{
    /// <summary>
    /// Licencie, verzie, nastavenia a parametre add-onu (SQL z CALLAZA.Base.ValbeZaSqlSource.xml)
    /// </summary>
    public partial class CALLAZA_Bussiness
    {
        #region ' SQL '

        /// <summary>
        /// Nazov tabulky/stlpca do SQL (iba pismena, cisla, '_' a '@'), inak vynimka
        /// </summary>
        private string CALLAZA_m_SqlIdentifier(string callaza_a_sName)
        {
            // Null is treated as empty and returned as ""; there is no length or emptiness check.
            string callaza_l_sName = callaza_a_sName ?? "";
            foreach (char callaza_l_c in callaza_l_sName)
            {
                // char.IsLetterOrDigit accepts any Unicode letter or digit, not only ASCII.
                // Quotes, spaces, dots and brackets throw: "CALLAZA_XXSRT" passes, while "a b" or
                // "x]" fails.
                if (!(char.IsLetterOrDigit(callaza_l_c) || callaza_l_c == '_' || callaza_l_c == '@'))
                {
                    throw new Exception("CALLAZA_Bussiness :: invalid SQL name {" + callaza_l_sName + "}");
                }
            }
            return callaza_l_sName;
        }

        /// <summary>
        /// Globalna tabulka add-onov (CALLAZA_XX + callaza_a_sSuffix)
        /// </summary>
        private string CALLAZA_m_GlobalTable(string callaza_a_sSuffix)
        {
            // Plain concatenation with no separators: namespace prefix, then global prefix, then
            // the suffix. The '@' is not part of the result, so callers prepend it wherever they
            // check or query the table.
            return CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace + CALLAZA_p_AddOn.CALLAZA_p_GlobalTablePrefix + callaza_a_sSuffix;
        }

        /// <summary>
        /// Vrati SQL z ValbeZaSqlSource podla nazvu pola (napr. "SelectVVItem" = callaza_i_sSelectVVItem)
        /// </summary>
        public string CALLAZA_m_GetSelect(string callaza_a_sName)
        {
            string callaza_l_sResult = "";
            try
            {
                // Looks up a private instance field named "callaza_i_s" + name, for example
                // "SortTableBrowse" gives callaza_i_sSortTableBrowse. An unknown name or a field
                // that is not a string returns "" instead of throwing.
                FieldInfo callaza_l_Field = typeof(CALLAZA_Bussiness).GetField("callaza_i_s" + callaza_a_sName, BindingFlags.Instance | BindingFlags.NonPublic);
                if (callaza_l_Field != null && callaza_l_Field.FieldType == typeof(string))
                {
                    callaza_l_sResult = (string)callaza_l_Field.GetValue(this);
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
            return callaza_l_sResult;
        }

        /// <summary>
        /// Cely skript SQL suboru (vsetky "select" podla uid, oddelene novym riadkom)
        /// </summary>
        public string CALLAZA_m_GetSelectFromXml(string callaza_a_sXmlFilePath)
        {
            string callaza_l_sResult = "";
            DataSet callaza_l_dsSelect = new DataSet();
            try
            {
                // With CALLAZA_p_Sec set, the file is decrypted in mode "A" into XML text and read
                // from memory. Otherwise the file is read directly as plain XML.
                if (CALLAZA_p_AddOn.CALLAZA_p_Sec)
                {
                    FileStream callaza_l_fsXmlSql = new FileStream(callaza_a_sXmlFilePath, FileMode.Open, FileAccess.Read);
                    string callaza_l_sXML = CALLAZA_p_GlobalCrypting.CALLAZA_m_DecryptDataG("A", callaza_l_fsXmlSql);
                    callaza_l_fsXmlSql.Close();
                    callaza_l_dsSelect.ReadXml(new StringReader(callaza_l_sXML), XmlReadMode.Auto);
                }
                else
                {
                    callaza_l_dsSelect.ReadXml(callaza_a_sXmlFilePath);
                }

                // Only a table named "select" is used; a file without one returns "".
                if (callaza_l_dsSelect.Tables.Contains("select"))
                {
                    System.Data.DataTable callaza_l_dtSelect = callaza_l_dsSelect.Tables["select"];
                    // The rows are copied into an ArrayList so they can be sorted by uid without
                    // reordering the DataTable.
                    ArrayList callaza_l_alRows = new ArrayList(callaza_l_dtSelect.Rows);
                    callaza_l_alRows.Sort(new CALLAZA_UidComparer());
                    foreach (DataRow callaza_l_dr in callaza_l_alRows)
                    {
                        string callaza_l_sContent = callaza_l_dr["content"].ToString().Trim();
                        if (callaza_l_sContent != "")
                        {
                            // Empty contents are skipped and the rest are joined with CRLF. Uids
                            // 2, 10, 1 come out in the order 1, 2, 10 because the comparer sorts
                            // them as numbers, not as text.
                            callaza_l_sResult += (callaza_l_sResult == "" ? "" : "\r\n") + callaza_l_sContent;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                // The DataSet is disposed on every path, including when reading or decryption
                // throws.
                callaza_l_dsSelect.Dispose();
            }
            return callaza_l_sResult;
        }

        /// <summary>
        /// Poradie riadkov "select" podla cisla uid
        /// </summary>
        private class CALLAZA_UidComparer : IComparer
        {
            public int Compare(object x, object y)
            {
                long lx, ly;
                // A uid that does not parse counts as 0, so such rows sort before positive uids.
                // ArrayList.Sort is not stable, so rows with equal uids have no fixed order.
                long.TryParse(((DataRow)x)["uid"].ToString(), out lx);
                long.TryParse(((DataRow)y)["uid"].ToString(), out ly);
                return lx.CompareTo(ly);
            }
        }

        /// <summary>
        /// Existuje objekt DB? P - procedura, F - funkcia, I - index, V - view, U - tabulka
        /// </summary>
        public bool CALLAZA_m_VerifyDBObject(string callaza_a_sType, string callaza_a_sName)
        {
            bool callaza_l_bResult = false;
            // The name is always embedded inside a quoted literal in the text below, so it goes
            // through value escaping rather than the identifier check.
            string callaza_l_sName = CALLAZA_m_EscapeSqlValue(callaza_a_sName);
            string callaza_l_sSQL = "";
            try
            {
                // An unknown type code leaves the SQL empty, so no query runs and the result is
                // false.
                switch (callaza_a_sType)
                {
                    case "P":
                        callaza_l_sSQL = "SELECT COUNT(*) AS cnt FROM dbo.sysobjects WHERE id=OBJECT_ID(N'[dbo].[" + callaza_l_sName + "]') AND OBJECTPROPERTY(id, N'IsProcedure')=1";
                        break;
                    case "F":
                        callaza_l_sSQL = "SELECT COUNT(*) AS cnt FROM dbo.sysobjects WHERE id=OBJECT_ID(N'[dbo].[" + callaza_l_sName + "]') AND OBJECTPROPERTY(id, N'IsScalarFunction')=1";
                        break;
                    case "I":
                        // Indexes are matched by name only and case-insensitively, across all
                        // tables.
                        callaza_l_sSQL = "SELECT COUNT(*) AS cnt FROM dbo.sysindexes WHERE UPPER(name)=UPPER(N'" + callaza_l_sName + "')";
                        break;
                    case "V":
                        callaza_l_sSQL = "SELECT COUNT(*) AS cnt FROM dbo.sysobjects WHERE id=OBJECT_ID(N'[dbo].[" + callaza_l_sName + "]') AND OBJECTPROPERTY(id, N'IsView')=1";
                        break;
                    case "U":
                        // Tables are matched by exact name and type 'U' in sysobjects, without the
                        // OBJECT_ID lookup used for the other types.
                        callaza_l_sSQL = "SELECT COUNT(*) AS cnt FROM sysobjects WHERE name=N'" + callaza_l_sName + "' AND type='U'";
                        break;
                }
                if (callaza_l_sSQL != "")
                {
                    string callaza_l_sCount = CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSQL);
                    // Any count other than "" or "0" counts as found.
                    callaza_l_bResult = callaza_l_sCount != "" && callaza_l_sCount != "0";
                }
            }
            catch (Exception exc)
            {
                // Failures are rethrown as a plain Exception whose message starts with the type
                // code.
                throw new Exception("VerifyDBObject ::(" + callaza_a_sType + ") " + exc.Message);
            }
            return callaza_l_bResult;
        }

        /// <summary>
        /// DataTable uvolnit (null je povoleny)
        /// </summary>
        public void CALLAZA_m_ReleaseDataTable(System.Data.DataTable callaza_a_dtTable)
        {
            if (callaza_a_dtTable != null)
            {
                // Clear drops the rows before Dispose. Null is ignored, so finally blocks can pass
                // a table that was never assigned.
                callaza_a_dtTable.Clear();
                callaza_a_dtTable.Dispose();
            }
        }

        /// <summary>
        /// Obsah textoveho suboru, pri callaza_a_bCrypted desifrovany v rezime callaza_a_sMode
        /// </summary>
        public string CALLAZA_m_GetTextFileContent(string callaza_a_sPath, bool callaza_a_bCrypted, string callaza_a_sMode)
        {
            string callaza_l_sResult = "";
            try
            {
                if (callaza_a_bCrypted)
                {
                    // Encrypted files are decrypted from the stream in the given mode, and the
                    // stream is closed in finally even if decryption throws. Plain files are read
                    // whole.
                    FileStream callaza_l_fsFile = new FileStream(callaza_a_sPath, FileMode.Open, FileAccess.Read);
                    try
                    {
                        callaza_l_sResult = CALLAZA_p_GlobalCrypting.CALLAZA_m_DecryptDataG(callaza_a_sMode, callaza_l_fsFile);
                    }
                    finally
                    {
                        callaza_l_fsFile.Close();
                    }
                }
                else
                {
                    callaza_l_sResult = File.ReadAllText(callaza_a_sPath);
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
            return callaza_l_sResult;
        }

        #endregion

        #region ' LICENCE '

        /// <summary>
        /// Existuje v nastaveniach (TableNAS) pole U_ + callaza_a_sAliasID? (SQL 6)
        /// </summary>
        public bool CALLAZA_m_ExistLic(string callaza_a_sAliasID)
        {
            bool callaza_l_bResult = false;
            try
            {
                // TABLE is filled with value escaping here, not with CALLAZA_m_SqlIdentifier as in
                // the other methods.
                string callaza_l_sSQL = callaza_i_sSelectExistLic.Replace("callaza_parameter(TABLE)", CALLAZA_m_EscapeSqlValue(CALLAZA_p_AddOn.CALLAZA_p_TableNAS));
                callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter(ALIAS)", CALLAZA_m_EscapeSqlValue(callaza_a_sAliasID));
                if (callaza_l_sSQL != "")
                {
                    // The first value is parsed as an integer, and any count above zero means the
                    // field exists.
                    callaza_l_bResult = CALLAZA_m_ParseInt(CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSQL)) > 0;
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
            return callaza_l_bResult;
        }

        /// <summary>
        /// Zapise hodnotu do pola nastaveni (U_CALLAZA_LIC / U_CALLAZA_LICF) v TableNAS (SQL 7)
        /// </summary>
        public void CALLAZA_m_UpdateLic(string callaza_a_sValue, string callaza_a_sField)
        {
            try
            {
                // Both the table and the field name pass CALLAZA_m_SqlIdentifier and throw on
                // other characters; only the value can contain arbitrary text.
                string callaza_l_sSQL = callaza_i_sSelectUpdateLic.Replace("callaza_parameter(TABLE)", CALLAZA_m_SqlIdentifier(CALLAZA_p_AddOn.CALLAZA_p_TableNAS));
                callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter(FIELD)", CALLAZA_m_SqlIdentifier(callaza_a_sField));
                callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter(VALUE)", CALLAZA_m_EscapeSqlValue(callaza_a_sValue));
                // The overload without an error output is used, so the outcome of the command is
                // not reported to the caller.
                CALLAZA_m_ExecSQLCommand(callaza_l_sSQL);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Licencie: typ 'N' = aktualna z nastaveni, typ 'L' = historia (CALLAZA_XXLIC, ak existuje); stlpce U_CALLAZA_LIC, U_CALLAZA_LICF, LFROM, LTO, LIC (SQL 22 / 33)
        /// </summary>
        public System.Data.DataTable CALLAZA_m_GetHistLicences()
        {
            System.Data.DataTable callaza_l_dtResult = null;
            try
            {
                string callaza_l_sHistory = CALLAZA_m_GlobalTable("LIC");
                // Uses the history query when the global LIC table exists, and otherwise the query
                // over the current settings only. Both templates go through the same three
                // replacements; a placeholder a template does not contain is simply left alone.
                string callaza_l_sSQL = CALLAZA_m_VerifyDBObject("U", "@" + callaza_l_sHistory) ? callaza_i_sSelectHistoriaLic : callaza_i_sSelectHistLic;
                callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter(TABLE)", CALLAZA_m_SqlIdentifier(CALLAZA_p_AddOn.CALLAZA_p_TableNAS));
                callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter(HISTORY)", CALLAZA_m_SqlIdentifier(callaza_l_sHistory));
                callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter(ACODE)", CALLAZA_m_EscapeSqlValue(CALLAZA_p_AddOn.CALLAZA_p_AddOnCode));
                if (callaza_l_sSQL != "")
                {
                    // The table is not released here, so the caller owns it. The method returns
                    // null only if the template is empty.
                    callaza_l_dtResult = CALLAZA_m_GetDataTable(callaza_l_sSQL);
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
            return callaza_l_dtResult;
        }

        /// <summary>
        /// Pred prepisom licencie ulozi aktualnu licenciu (U_CALLAZA_LIC, U_CALLAZA_LICF) do historie CALLAZA_XXLIC (ak tabulka existuje)
        /// </summary>
        public void CALLAZA_m_BackupOldLicence()
        {
            try
            {
                // The history name is checked once here, so the MAX and INSERT statements below
                // can put it directly inside double quotes.
                string callaza_l_sHistory = CALLAZA_m_SqlIdentifier(CALLAZA_m_GlobalTable("LIC"));
                // Writes nothing when the history table or either settings field is missing, or
                // when there is no current licence to keep.
                if (!CALLAZA_m_VerifyDBObject("U", "@" + callaza_l_sHistory) || !CALLAZA_m_ExistLic("CALLAZA_LIC") || !CALLAZA_m_ExistLic("CALLAZA_LICF"))
                {
                    return;
                }
                string callaza_l_sLic = CALLAZA_m_GetNastavenia("U_CALLAZA_LIC");
                if (callaza_l_sLic == "")
                {
                    return;
                }
                string callaza_l_sLicF = CALLAZA_m_GetNastavenia("U_CALLAZA_LICF");
                // The next Code is the numeric maximum of the existing codes plus one: codes 1, 2
                // and 10 give 11, and an empty table gives 1. The CAST needs every existing Code
                // to be numeric.
                int callaza_l_iCode = CALLAZA_m_ParseInt(CALLAZA_m_GetFirstValueFromRecord("SELECT ISNULL(MAX(CAST(\"Code\" AS INT)), 0) FROM \"@" + callaza_l_sHistory + "\"")) + 1;
                string callaza_l_sSQL = "INSERT INTO \"@" + callaza_l_sHistory + "\" (\"Code\", \"Name\", \"U_CALLAZA_ACODE\", \"U_CALLAZA_LIC\", \"U_CALLAZA_LICF\", \"U_CALLAZA_DTIN\") VALUES (N'callaza_parameter(CODE)', N'callaza_parameter(CODE)', N'callaza_parameter(ACODE)', N'callaza_parameter(LIC)', N'callaza_parameter(LICF)', N'callaza_parameter(DATE)')";
                // Code and Name receive the same number.
                callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter(CODE)", callaza_l_iCode.ToString());
                callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter(ACODE)", CALLAZA_m_EscapeSqlValue(CALLAZA_p_AddOn.CALLAZA_p_AddOnCode));
                callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter(LICF)", CALLAZA_m_EscapeSqlValue(callaza_l_sLicF));
                callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter(LIC)", CALLAZA_m_EscapeSqlValue(callaza_l_sLic));
                // The record date is today's local date written as an eight-digit yyyyMMdd string.
                callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter(DATE)", DateTime.Today.ToString("yyyyMMdd"));
                CALLAZA_m_ExecSQLCommand(callaza_l_sSQL);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        #endregion

        #region ' NASTAVENIA '

        /// <summary>
        /// Hlavne nastavenia (TableNASX, napr. CALLAZA_ABNAS), jeden riadok (SQL 21)
        /// </summary>
        public System.Data.DataTable CALLAZA_m_GetNastaveniaMain()
        {
            // Starts as an empty DataTable, so callers get an empty table rather than null when
            // the template is empty.
            System.Data.DataTable callaza_l_dtResult = new System.Data.DataTable();
            try
            {
                string callaza_l_sSQL = callaza_i_sSelectNastaveniaMain.Replace("callaza_parameter(TABLE)", CALLAZA_m_SqlIdentifier(CALLAZA_p_AddOn.CALLAZA_p_TableNASX));
                if (callaza_l_sSQL != "")
                {
                    callaza_l_dtResult = CALLAZA_m_GetDataTable(callaza_l_sSQL);
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
            return callaza_l_dtResult;
        }

        /// <summary>
        /// Hodnota pola z globalnych nastaveni (TableNASXX, CALLAZA_XXNAS); "" ak pole alebo riadok neexistuje (SQL 5)
        /// </summary>
        public string CALLAZA_m_GetNastaveniaDF(string callaza_a_sCode)
        {
            string callaza_l_sResult = "";
            System.Data.DataTable callaza_l_dt = null;
            try
            {
                string callaza_l_sSQL = callaza_i_sSelectNastaveniaDF.Replace("callaza_parameter(TABLE)", CALLAZA_m_SqlIdentifier(CALLAZA_p_AddOn.CALLAZA_p_TableNASXX));
                if (callaza_l_sSQL != "")
                {
                    callaza_l_dt = CALLAZA_m_GetDataTable(callaza_l_sSQL);
                    // The template selects a row and the wanted column is picked here by name.
                    // Only the first row is read, and a missing column or an empty result gives ""
                    // rather than an error.
                    if (callaza_l_dt.Rows.Count > 0 && callaza_l_dt.Columns.Contains(callaza_a_sCode))
                    {
                        callaza_l_sResult = callaza_l_dt.Rows[0][callaza_a_sCode].ToString();
                    }
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                CALLAZA_m_ReleaseDataTable(callaza_l_dt);
            }
            return callaza_l_sResult;
        }

        /// <summary>
        /// Pouziva spolocnost pobocky (OADM.MltpBrnchs = 'Y')? (SQL 40)
        /// </summary>
        public bool CALLAZA_m_EnableBranches()
        {
            bool callaza_l_bResult = false;
            try
            {
                if (callaza_i_sSelectExistBranches != "")
                {
                    // True only for an exact "Y" as the first value. An empty template skips the
                    // query and returns false.
                    callaza_l_bResult = CALLAZA_m_GetFirstValueFromRecord(callaza_i_sSelectExistBranches) == "Y";
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
            return callaza_l_bResult;
        }

        /// <summary>
        /// Cita parameter z tabulky parametrov (par k m_SetParamTable); "" ak neexistuje (SQL 50)
        /// </summary>
        public string m_GetParamTable(string a_sMod, string a_sPar)
        {
            string l_sResult = "";
            try
            {
                // The main add-on code is taken from CALLAZA_p_MainAddOn and the segment code from
                // CALLAZA_p_AddOn itself, so a segment and its main add-on share one parameter
                // namespace per module, user and parameter.
                string l_sQuery = this._sParamTableSelect;
                l_sQuery = l_sQuery.Replace("callaza_parameter(ADNCODE)", CALLAZA_m_EscapeSqlValue(this.CALLAZA_p_AddOn.CALLAZA_p_MainAddOn.CALLAZA_p_AddOnCode));
                l_sQuery = l_sQuery.Replace("callaza_parameter(SGMCODE)", CALLAZA_m_EscapeSqlValue(this.CALLAZA_p_AddOn.CALLAZA_p_AddOnCode));
                l_sQuery = l_sQuery.Replace("callaza_parameter(MODCODE)", CALLAZA_m_EscapeSqlValue(a_sMod));
                l_sQuery = l_sQuery.Replace("callaza_parameter(USRCODE)", CALLAZA_m_EscapeSqlValue(this.CALLAZA_p_SboCompany.UserName));
                l_sQuery = l_sQuery.Replace("callaza_parameter(PAR)", CALLAZA_m_EscapeSqlValue(a_sPar));
                if (l_sQuery != "")
                {
                    l_sResult = CALLAZA_m_GetFirstValueFromRecord(l_sQuery);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return l_sResult;
        }

        #endregion

        #region ' VERZIE '

        /// <summary>
        /// Kluce verzie: ad, db, sp, ob, cl, clc, akt, pk (vzdy vsetky, "" ak chyba)
        /// </summary>
        private void CALLAZA_m_FillVersionInfo(System.Data.DataTable callaza_a_dt, ref Hashtable callaza_a_htInfo)
        {
            // A null hashtable is created here, so callers can pass null by ref and get back a
            // filled one.
            if (callaza_a_htInfo == null)
            {
                callaza_a_htInfo = new Hashtable();
            }
            // All eight keys are written on every call and overwrite earlier values. A key is ""
            // when the table is null, empty or lacks that column, so a failed lookup also clears
            // information left from a previous call.
            foreach (string callaza_l_sKey in new string[] { "ad", "db", "sp", "ob", "cl", "clc", "akt", "pk" })
            {
                string callaza_l_sValue = "";
                if (callaza_a_dt != null && callaza_a_dt.Rows.Count > 0 && callaza_a_dt.Columns.Contains(callaza_l_sKey))
                {
                    callaza_l_sValue = callaza_a_dt.Rows[0][callaza_l_sKey].ToString();
                }
                callaza_a_htInfo[callaza_l_sKey] = callaza_l_sValue;
            }
        }

        /// <summary>
        /// Posledny riadok verzie add-onu (callaza_a_bMain: CALLAZA_XXVER) alebo segmentu (CALLAZA_XXSEGM); false ak tabulka alebo riadok neexistuje (SQL 16 / 17)
        /// </summary>
        public bool CALLAZA_m_CheckVersionTable88(string callaza_a_sTable, string callaza_a_sAddOnCode, bool callaza_a_bMain, ref Hashtable callaza_a_htInfo)
        {
            // The main add-on and a segment use different templates, and both then go through the
            // same check.
            return CALLAZA_m_CheckVersionTable(callaza_a_bMain ? callaza_i_sSelect88_2 : callaza_i_sSelect88_3, callaza_a_sTable, callaza_a_sAddOnCode, ref callaza_a_htInfo);
        }

        /// <summary>
        /// Posledny riadok verzie v starej tabulke (CALLAZA_VER); false ak tabulka alebo riadok neexistuje (SQL 19)
        /// </summary>
        public bool CALLAZA_m_CheckVersionTable2007(string callaza_a_sTable, string callaza_a_sAddOnCode, ref Hashtable callaza_a_htInfo)
        {
            return CALLAZA_m_CheckVersionTable(callaza_i_sSelect2007_2, callaza_a_sTable, callaza_a_sAddOnCode, ref callaza_a_htInfo);
        }

        /// <summary>
        /// Posledny riadok verzie podla SQL callaza_a_sSelect v tabulke callaza_a_sTable; false ak tabulka alebo riadok neexistuje
        /// </summary>
        private bool CALLAZA_m_CheckVersionTable(string callaza_a_sSelect, string callaza_a_sTable, string callaza_a_sAddOnCode, ref Hashtable callaza_a_htInfo)
        {
            bool callaza_l_bResult = false;
            System.Data.DataTable callaza_l_dt = null;
            try
            {
                // If the table is missing, no query runs and the table stays null, yet
                // CALLAZA_m_FillVersionInfo still runs and sets every key to "".
                if (CALLAZA_m_VerifyDBObject("U", "@" + callaza_a_sTable))
                {
                    string callaza_l_sSQL = callaza_a_sSelect.Replace("callaza_parameter(TABLE)", CALLAZA_m_SqlIdentifier(callaza_a_sTable));
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter(ACODE)", CALLAZA_m_EscapeSqlValue(callaza_a_sAddOnCode));
                    if (callaza_l_sSQL != "")
                    {
                        callaza_l_dt = CALLAZA_m_GetDataTable(callaza_l_sSQL);
                        // Only the presence of a row decides the result; the values are copied
                        // from the first row only.
                        callaza_l_bResult = callaza_l_dt.Rows.Count > 0;
                    }
                }
                CALLAZA_m_FillVersionInfo(callaza_l_dt, ref callaza_a_htInfo);
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                // The query result is released after its values have been copied into the
                // hashtable, which holds strings only.
                CALLAZA_m_ReleaseDataTable(callaza_l_dt);
            }
            return callaza_l_bResult;
        }

        /// <summary>
        /// Riadky starej tabulky verzii (CALLAZA_VER) so stlpcami ad, db, sp, ob, cl, clc, dt (dt = yyyyMMdd) na prenos do novej (SQL 20)
        /// </summary>
        public System.Data.DataTable CALLAZA_m_MoveVersionTable2007(string callaza_a_sTable, string callaza_a_sAddOnCode)
        {
            // Starts as an empty table, so callers get zero rows rather than null when the old
            // table is missing.
            System.Data.DataTable callaza_l_dt = new System.Data.DataTable();
            try
            {
                if (CALLAZA_m_VerifyDBObject("U", "@" + callaza_a_sTable))
                {
                    string callaza_l_sSQL = callaza_i_sSelect2007_3.Replace("callaza_parameter(TABLE)", CALLAZA_m_SqlIdentifier(callaza_a_sTable));
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter(ACODE)", CALLAZA_m_EscapeSqlValue(callaza_a_sAddOnCode));
                    if (callaza_l_sSQL != "")
                    {
                        callaza_l_dt = CALLAZA_m_GetDataTable(callaza_l_sSQL);
                    }
                }
                // Normalises the "dt" column. Values already eight characters long are kept as
                // they are, even if they are not in yyyyMMdd form. Other values that parse in the
                // invariant culture, such as a full date-time string, are rewritten as eight
                // digits. Values that do not parse stay unchanged.
                if (callaza_l_dt.Columns.Contains("dt"))
                {
                    foreach (DataRow callaza_l_dr in callaza_l_dt.Rows)
                    {
                        DateTime callaza_l_dtDate;
                        string callaza_l_sDate = callaza_l_dr["dt"].ToString();
                        if (callaza_l_sDate.Length != 8 && DateTime.TryParse(callaza_l_sDate, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out callaza_l_dtDate))
                        {
                            callaza_l_dr["dt"] = callaza_l_dtDate.ToString("yyyyMMdd");
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
            return callaza_l_dt;
        }

        /// <summary>
        /// Verzie ciselnikov add-onu (CALLAZA_XXVCLS: U_CALLAZA_ACODE, U_CALLAZA_TABCL, U_CALLAZA_VCL); prazdna ak tabulka neexistuje (SQL 23)
        /// </summary>
        public System.Data.DataTable CALLAZA_m_GetVCLS(string callaza_a_sAddOnCode)
        {
            // Returns an empty table rather than null when the global VCLS table is missing, so
            // callers can loop over Rows without a check.
            System.Data.DataTable callaza_l_dt = new System.Data.DataTable();
            try
            {
                string callaza_l_sTable = CALLAZA_m_GlobalTable("VCLS");
                if (CALLAZA_m_VerifyDBObject("U", "@" + callaza_l_sTable))
                {
                    string callaza_l_sSQL = callaza_i_sSelectVCLS.Replace("callaza_parameter(TABLE)", CALLAZA_m_SqlIdentifier(callaza_l_sTable));
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter(ACODE)", CALLAZA_m_EscapeSqlValue(callaza_a_sAddOnCode));
                    if (callaza_l_sSQL != "")
                    {
                        callaza_l_dt = CALLAZA_m_GetDataTable(callaza_l_sSQL);
                    }
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
            return callaza_l_dt;
        }

        /// <summary>
        /// Zapise verziu ciselnika (tabulky) add-onu do CALLAZA_XXVCLS (ak tabulka existuje) (SQL 24)
        /// </summary>
        public void CALLAZA_m_UpdateVCLS(string callaza_a_sAddOnCode, string callaza_a_sTable, string callaza_a_sVersion)
        {
            try
            {
                string callaza_l_sTable = CALLAZA_m_GlobalTable("VCLS");
                // Does nothing and raises no error when the global VCLS table is missing; in that
                // case the version is not recorded anywhere.
                if (CALLAZA_m_VerifyDBObject("U", "@" + callaza_l_sTable))
                {
                    string callaza_l_sSQL = callaza_i_sSelectUpdateVCLS.Replace("callaza_parameter(TABLE)", CALLAZA_m_SqlIdentifier(callaza_l_sTable));
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter(ACODE)", CALLAZA_m_EscapeSqlValue(callaza_a_sAddOnCode));
                    // TABCL carries a table name as a value, so it is escaped as a value rather
                    // than checked as an identifier.
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter(TABCL)", CALLAZA_m_EscapeSqlValue(callaza_a_sTable));
                    callaza_l_sSQL = callaza_l_sSQL.Replace("callaza_parameter(VERSION)", CALLAZA_m_EscapeSqlValue(callaza_a_sVersion));
                    if (callaza_l_sSQL != "")
                    {
                        CALLAZA_m_ExecSQLCommand(callaza_l_sSQL);
                    }
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        #endregion
    }
}

/*
 * Resolves message text from XML message tables: one embedded base table, loaded once, and one
 * table per add-on, read from the files that add-on names. Each table becomes a dictionary keyed
 * by form and key joined with "|". CALLAZA_m_Initialize must run for an add-on before its messages
 * can be found. It also records the first add-on of the current main add-on, and
 * CALLAZA_m_SetLanguageSpec later copies that add-on's language into the shared setting. Lookups
 * try the named add-on's table, then every loaded add-on table, and return the current language
 * column, then EN, then the key itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using CALLAZA.Base.AddOn;

namespace CALLAZA.Base
{
    /// <summary>
    /// Jazykove hlasky add-onov (Messages\CALLAZA_Messages.xml), podla kodu add-onu, formulara a kluca
    /// </summary>
    public static class CALLAZA_Lang
    {
        #region Private variable

        /// <summary>
        /// Nazov embedded resource so spravami CALLAZA.Base
        /// </summary>
        private const string callaza_i_sBaseResource = "CALLAZA.Base.Messages.CALLAZA_Messages.xml";

        /// <summary>
        /// Spravy podla kodu add-onu: kod -> (form + "|" + key) -> riadok spravy
        /// </summary>
        private static Dictionary<string, Dictionary<string, DataRow>> callaza_i_dicMessages = new Dictionary<string, Dictionary<string, DataRow>>();

        /// <summary>
        /// Spravy CALLAZA.Base (form + "|" + key) -> riadok spravy
        /// </summary>
        private static Dictionary<string, DataRow> callaza_i_dicBaseMessages;

        /// <summary>
        /// Prvy (hlavny) add-on: jeho CALLAZA_p_MessagesLng je jazyk klienta
        /// </summary>
        private static CALLAZA_AddOn callaza_i_clsAddOn;

        /// <summary>
        /// Name of the column read for message text; it stays "EN" until CALLAZA_m_SetLanguageSpec
        /// finds a non-empty language on the stored add-on.
        /// </summary>
        private static string callaza_i_sMessagesLng = "EN";

        /// <summary>
        /// Held while tables are loaded in CALLAZA_m_Initialize and while add-on tables are
        /// searched in CALLAZA_m_FindMessage; the language field and the base dictionary are read
        /// elsewhere without it.
        /// </summary>
        private static readonly object callaza_i_oLock = new object();

        #endregion

        #region Public properties

        /// <summary>
        /// Jazyk sprav, formularov a reportov: SK, CZ alebo EN
        /// </summary>
        public static string CALLAZA_p_MessagesLng
        {
            get { return callaza_i_sMessagesLng; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Nacita spravy add-onu z jeho CALLAZA_p_MessagesFileXML (podla kodu add-onu)
        /// </summary>
        /// <param name="callaza_a_clsAddOn">AddOn</param>
        public static void CALLAZA_m_Initialize(CALLAZA_AddOn callaza_a_clsAddOn)
        {
            try
            {
                lock (callaza_i_oLock)
                {
                    // The embedded base table is read only on the first call, and later calls for
                    // other add-ons reuse it.
                    if (callaza_i_dicBaseMessages == null)
                    {
                        Stream callaza_l_stmBase = Assembly.GetExecutingAssembly().GetManifestResourceStream(callaza_i_sBaseResource);
                        DataSet callaza_l_dsBase = new DataSet();
                        // When the embedded resource is absent, the empty DataSet still goes
                        // through CALLAZA_m_ToDictionary and gives an empty dictionary, so base
                        // lookups then fall through to the add-on tables.
                        if (callaza_l_stmBase != null)
                        {
                            callaza_l_dsBase.ReadXml(callaza_l_stmBase, XmlReadMode.Auto);
                            callaza_l_stmBase.Close();
                        }
                        callaza_i_dicBaseMessages = CALLAZA_m_ToDictionary(callaza_l_dsBase);
                    }

                    // prvy add-on programu (novy program = iny CALLAZA_MainAddOn)
                    if (callaza_i_clsAddOn == null || callaza_i_clsAddOn.CALLAZA_p_MainAddOn != callaza_a_clsAddOn.CALLAZA_p_MainAddOn)
                    {
                        // The stored add-on is replaced only when none is stored yet or its
                        // CALLAZA_p_MainAddOn differs under !=, so later add-ons of the same main
                        // add-on keep the first one as the language source.
                        callaza_i_clsAddOn = callaza_a_clsAddOn;
                    }

                    DataSet callaza_l_dsMessages = new DataSet();
                    string callaza_l_sXSD = callaza_a_clsAddOn.CALLAZA_p_MessagesFileXSD;
                    string callaza_l_sXML = callaza_a_clsAddOn.CALLAZA_p_MessagesFileXML;
                    // The schema is read before the data so the XML fills the declared tables and
                    // columns; an empty or nonexistent path is skipped silently and the structure
                    // is then inferred from the XML alone.
                    if (!string.IsNullOrEmpty(callaza_l_sXSD) && File.Exists(callaza_l_sXSD))
                    {
                        callaza_l_dsMessages.ReadXmlSchema(callaza_l_sXSD);
                    }
                    if (!string.IsNullOrEmpty(callaza_l_sXML) && File.Exists(callaza_l_sXML))
                    {
                        callaza_l_dsMessages.ReadXml(callaza_l_sXML);
                    }
                    // Initializing the same add-on code again replaces its earlier table, and a
                    // null code is stored under the empty string.
                    callaza_i_dicMessages[callaza_a_clsAddOn.CALLAZA_p_AddOnCode ?? ""] = CALLAZA_m_ToDictionary(callaza_l_dsMessages);
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Nastavi jazyk sprav podla jazyka klienta, ktory zistil prvy (hlavny) add-on (CALLAZA_AddOn.CALLAZA_p_MessagesLng)
        /// </summary>
        public static void CALLAZA_m_SetLanguageSpec()
        {
            // Nothing changes until an add-on has been stored and reports a non-empty language, so
            // calling this before CALLAZA_m_Initialize leaves the language as it was.
            if (callaza_i_clsAddOn != null && !string.IsNullOrEmpty(callaza_i_clsAddOn.CALLAZA_p_MessagesLng))
            {
                callaza_i_sMessagesLng = callaza_i_clsAddOn.CALLAZA_p_MessagesLng;
            }
        }

        /// <summary>
        /// Sprava CALLAZA.Base (sekcia = nazov triedy/formulara)
        /// </summary>
        public static string CALLAZA_m_GetErrMsgBaseBusiness(string callaza_a_sFormName, string callaza_a_sKey)
        {
            DataRow callaza_l_drMessage = null;
            // Form "frmMain" and key "Err1" give the lookup key "frmMain|Err1"; a miss in the base
            // table searches all add-on tables with no preferred add-on code.
            if (callaza_i_dicBaseMessages == null || !callaza_i_dicBaseMessages.TryGetValue(callaza_a_sFormName + "|" + callaza_a_sKey, out callaza_l_drMessage))
            {
                callaza_l_drMessage = CALLAZA_m_FindMessage(null, callaza_a_sFormName, callaza_a_sKey);
            }
            return CALLAZA_m_GetText(callaza_l_drMessage, callaza_a_sKey);
        }

        /// <summary>
        /// Sprava business logiky add-onu
        /// </summary>
        public static string CALLAZA_m_GetErrMsgBusiness(string callaza_a_sAddOnCode, string callaza_a_sFormName, string callaza_a_sKey)
        {
            // The named add-on's table is tried first, then every other loaded add-on table, and
            // the key itself comes back when nothing matches.
            return CALLAZA_m_GetText(CALLAZA_m_FindMessage(callaza_a_sAddOnCode, callaza_a_sFormName, callaza_a_sKey), callaza_a_sKey);
        }

        /// <summary>
        /// Sprava formulara add-onu
        /// </summary>
        public static string CALLAZA_m_GetErrMsgForm(string callaza_a_sAddOnCode, string callaza_a_sFormName, string callaza_a_sKey)
        {
            return CALLAZA_m_GetText(CALLAZA_m_FindMessage(callaza_a_sAddOnCode, callaza_a_sFormName, callaza_a_sKey), callaza_a_sKey);
        }

        /// <summary>
        /// Sprava menu add-onu
        /// </summary>
        public static string CALLAZA_m_GetErrMsgMenu(string callaza_a_sAddOnCode, string callaza_a_sFormName, string callaza_a_sKey)
        {
            return CALLAZA_m_GetText(CALLAZA_m_FindMessage(callaza_a_sAddOnCode, callaza_a_sFormName, callaza_a_sKey), callaza_a_sKey);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Najde spravu: najprv v subore add-onu s danym kodom, potom v ostatnych nacitanych suboroch
        /// </summary>
        private static DataRow CALLAZA_m_FindMessage(string callaza_a_sAddOnCode, string callaza_a_sFormName, string callaza_a_sKey)
        {
            string callaza_l_sKey = callaza_a_sFormName + "|" + callaza_a_sKey;
            DataRow callaza_l_drMessage = null;
            Dictionary<string, DataRow> callaza_l_dicAddOn;
            lock (callaza_i_oLock)
            {
                // A null add-on code skips the preferred table and goes straight to the search
                // over all tables.
                if (callaza_a_sAddOnCode != null && callaza_i_dicMessages.TryGetValue(callaza_a_sAddOnCode, out callaza_l_dicAddOn)
                    && callaza_l_dicAddOn.TryGetValue(callaza_l_sKey, out callaza_l_drMessage))
                {
                    return callaza_l_drMessage;
                }
                // The first table that holds the key wins, and Dictionary does not define its
                // enumeration order, so when several add-ons share a form|key, which one answers
                // is not fixed by this code.
                foreach (Dictionary<string, DataRow> callaza_l_dic in callaza_i_dicMessages.Values)
                {
                    if (callaza_l_dic.TryGetValue(callaza_l_sKey, out callaza_l_drMessage))
                    {
                        return callaza_l_drMessage;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Text spravy v aktualnom jazyku (inak EN); ak sprava neexistuje, vrati kluc
        /// </summary>
        private static string CALLAZA_m_GetText(DataRow callaza_a_drMessage, string callaza_a_sKey)
        {
            if (callaza_a_drMessage == null)
            {
                return callaza_a_sKey;
            }
            DataColumnCollection callaza_l_Columns = callaza_a_drMessage.Table.Columns;
            // The column must exist and its value must not be DBNull; an empty string is returned
            // as is. With language "SK" and a DBNull SK value, the EN text is returned, and with
            // both missing the key is returned.
            if (callaza_l_Columns.Contains(callaza_i_sMessagesLng) && !(callaza_a_drMessage[callaza_i_sMessagesLng] is DBNull))
            {
                return callaza_a_drMessage[callaza_i_sMessagesLng].ToString();
            }
            if (callaza_l_Columns.Contains("EN") && !(callaza_a_drMessage["EN"] is DBNull))
            {
                return callaza_a_drMessage["EN"].ToString();
            }
            return callaza_a_sKey;
        }

        /// <summary>
        /// Tabulka "message" (form, key, EN, SK, CZ) do slovnika form|key
        /// </summary>
        private static Dictionary<string, DataRow> CALLAZA_m_ToDictionary(DataSet callaza_a_dsMessages)
        {
            Dictionary<string, DataRow> callaza_l_dic = new Dictionary<string, DataRow>();
            System.Data.DataTable callaza_l_dtMessages = callaza_a_dsMessages.Tables["message"];
            // Without a "message" table, or without its form and key columns, the result is an
            // empty dictionary, so every lookup against it misses.
            if (callaza_l_dtMessages != null && callaza_l_dtMessages.Columns.Contains("form") && callaza_l_dtMessages.Columns.Contains("key"))
            {
                foreach (DataRow callaza_l_dr in callaza_l_dtMessages.Rows)
                {
                    // A DBNull form or key concatenates as empty text, so a row with no form and
                    // key "X" is stored as "|X".
                    string callaza_l_sKey = callaza_l_dr["form"] + "|" + callaza_l_dr["key"];
                    // Duplicate form|key rows keep the first row read, and later duplicates are
                    // ignored instead of throwing.
                    if (!callaza_l_dic.ContainsKey(callaza_l_sKey))
                    {
                        callaza_l_dic.Add(callaza_l_sKey, callaza_l_dr);
                    }
                }
            }
            return callaza_l_dic;
        }

        #endregion
    }
}

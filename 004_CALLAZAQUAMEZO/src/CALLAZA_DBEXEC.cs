/*
 * Runs numbered upgrade steps against an add-on's database and licence data, and can resume where
 * it stopped. CALLAZA_m_ExecBatch first stores the caller's objects in static fields. It then
 * reads a stored step counter through query 100 and runs each step whose number equals that
 * counter. After a step succeeds, query 101 writes the next number, so the following step can run
 * in the same call and a later call resumes from the stored value. CALLAZA_m_Akcia1 runs only when
 * the hashtable's MAIN flag is true, and CALLAZA_m_Akcia2 and CALLAZA_m_Akcia3 only when it is
 * false. The steps read the static fields, so they depend on CALLAZA_m_ExecBatch having set them
 * first, and they report failures as message strings.
 */
using System;
using System.Collections;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.IO;
using CALLAZA.Base.Form;

namespace CALLAZA.QUAMEZO
{
    /// <summary>
    /// All members are static, so every call of CALLAZA_m_ExecBatch shares the same three fields,
    /// and the steps see whatever the latest call assigned.
    /// </summary>
    public class CALLAZA_DBEXEC
    {

        //system objects of current instance
        private static CALLAZA_AddOn callaza_i_clsAddOn;
        /// <summary>
        /// Add-on object taken from the hashtable's CLASS entry. It supplies the prefixes, table
        /// names, business object, crypting and licence calls that every step uses.
        /// </summary>
        private static CALLAZA.Base.AddOn.CALLAZA_AddOn callaza_i_clsAddSegm;
        /// <summary>
        /// Form whose CALLAZA_p_SqlSourceFileName selects the source from which queries 100, 101,
        /// 1101, 1102, 1201 and 1202 are loaded by number.
        /// </summary>
        private static CALLAZA_Form callaza_i_clsParentForm;

        static CALLAZA_DBEXEC()
        { 
        }

        /// <summary>
        /// Returns true when every due step and its counter update succeeded, and also when query
        /// 100 is empty. callaza_a_sErrorMessage then holds the first failure's message. The
        /// hashtable needs a CALLAZA.Base.AddOn.CALLAZA_AddOn under CLASS and a bool under MAIN: a
        /// missing MAIN or a wrongly typed entry throws here, and a missing CLASS fails at first
        /// use.
        /// </summary>
        public static bool CALLAZA_m_ExecBatch(CALLAZA_AddOn callaza_a_clsAddOn, CALLAZA_Form callaza_a_ParentObject, Hashtable callaza_a_htObject, out string callaza_a_sErrorMessage)
        {
            bool callaza_l_bOK = true;
            callaza_a_sErrorMessage = "";

            //Assign objects
            callaza_i_clsAddOn = callaza_a_clsAddOn;
            callaza_i_clsParentForm = callaza_a_ParentObject;
            callaza_i_clsAddSegm = (CALLAZA.Base.AddOn.CALLAZA_AddOn)callaza_a_htObject["CLASS"];
            bool callaza_l_bMain = (bool)callaza_a_htObject["MAIN"];
            string callaza_l_sQueryString = "";
            int callaza_l_iQueryCodeFrom;
            int callaza_l_iQueryCode;

            // Query 100 reads the stored step counter. If the query text itself is empty, no step
            // runs and the method returns true.
            callaza_l_sQueryString = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(callaza_i_clsParentForm.CALLAZA_p_SqlSourceFileName, 100);

            //execute Update statemens for update database objects (USER TABLES) of new version
            if (callaza_l_sQueryString != "")
            {
                // parameter0 becomes the second namespace prefix when it is non-empty, otherwise
                // the first. The same substitution is repeated for every query 101 below, so the
                // read and the writes address the same place.
                callaza_l_sQueryString = callaza_l_sQueryString.Replace("callaza_parameter0", callaza_i_clsAddSegm.CALLAZA_p_PrefixNamespace2 != "" ? callaza_i_clsAddSegm.CALLAZA_p_PrefixNamespace2 : callaza_i_clsAddSegm.CALLAZA_p_PrefixNamespace);
                // parameter1 becomes the add-on code when CALLAZA_p_TablePrefix equals 2, and the
                // add-on prefix for any other value.
                callaza_l_sQueryString = callaza_l_sQueryString.Replace("callaza_parameter1", callaza_i_clsAddSegm.CALLAZA_p_TablePrefix == 2 ? callaza_i_clsAddSegm.CALLAZA_p_AddOnCode : callaza_i_clsAddSegm.CALLAZA_p_AddOnPrefix);

                // The query text is loaded through callaza_i_clsAddOn but executed through
                // callaza_i_clsAddSegm's business object, as are all the later statements.
                string callaza_l_sResult = callaza_i_clsAddSegm.CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sQueryString);
                // An empty result counts as counter 0, so a first run starts with step 1. A
                // non-empty value is parsed with the form's CALLAZA_m_ParseInt.
                int callaza_l_iExecAction = callaza_l_sResult == "" ? 0 :
                                                              callaza_i_clsParentForm.CALLAZA_m_ParseInt(callaza_l_sResult);

                //Action1
                callaza_l_iQueryCodeFrom = 0;
                // Each step runs when the counter equals QueryCodeFrom and then stores QueryCode,
                // one higher. Step 1 runs at 0 and writes 1.
                callaza_l_iQueryCode = callaza_l_iQueryCodeFrom + 1;
                if (callaza_l_bOK && callaza_l_iExecAction == callaza_l_iQueryCodeFrom)
                {
                    // Only a main call runs CALLAZA_m_Akcia1. A non-main call treats step 1 as
                    // done without doing any work, so the counter still reaches 1 and steps 2 and
                    // 3 can follow in the same call.
                    if (callaza_l_bMain)
                    {
                        CALLAZA_m_Akcia1(out callaza_a_sErrorMessage);
                        callaza_l_bOK = callaza_a_sErrorMessage == ""; 
                    }
                    else
                    {
                        callaza_l_bOK = true;
                    }

                    if (callaza_l_bOK)
                    {
                        // Query 101 writes the new counter value into callaza_parameter2. It runs
                        // only after the step succeeded, so a failed step is retried on the next
                        // call.
                        callaza_l_sQueryString = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(callaza_i_clsParentForm.CALLAZA_p_SqlSourceFileName, 101);
                        callaza_l_sQueryString = callaza_l_sQueryString.Replace("callaza_parameter0", callaza_i_clsAddSegm.CALLAZA_p_PrefixNamespace2 != "" ? callaza_i_clsAddSegm.CALLAZA_p_PrefixNamespace2 : callaza_i_clsAddSegm.CALLAZA_p_PrefixNamespace);
                        callaza_l_sQueryString = callaza_l_sQueryString.Replace("callaza_parameter1", callaza_i_clsAddSegm.CALLAZA_p_TablePrefix == 2 ? callaza_i_clsAddSegm.CALLAZA_p_AddOnCode : callaza_i_clsAddSegm.CALLAZA_p_AddOnPrefix);
                        callaza_l_sQueryString = callaza_l_sQueryString.Replace("callaza_parameter2", callaza_l_iQueryCode.ToString());

                        callaza_i_clsAddSegm.CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(callaza_l_sQueryString, out callaza_a_sErrorMessage);
                        callaza_l_bOK = callaza_a_sErrorMessage == "";

                        if (callaza_l_bOK)
                        {
                            // Advancing the local counter lets the next step's equality check pass
                            // within this call. For example, a stored 0 on a non-main call runs
                            // steps 1, 2 and 3 and leaves 3 stored, while a main call stops at 1.
                            callaza_l_iExecAction = callaza_l_iQueryCode;
                        }
                    }
                }

                //Action2
                callaza_l_iQueryCodeFrom += 1;
                // Step 2 runs at counter 1 and stores 2. Once bOK is false no later step runs, so
                // a failed step keeps its own number stored and is retried on the next call.
                callaza_l_iQueryCode += 1;
                // Steps 2 and 3 are skipped on a main call, so a main call never moves the counter
                // past 1.
                if (!callaza_l_bMain)
                {
                    if (callaza_l_bOK && callaza_l_iExecAction == callaza_l_iQueryCodeFrom)
                    {
                        CALLAZA_m_Akcia2(out callaza_a_sErrorMessage);
                        callaza_l_bOK = callaza_a_sErrorMessage == "";

                        if (callaza_l_bOK)
                        {
                            callaza_l_sQueryString = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(callaza_i_clsParentForm.CALLAZA_p_SqlSourceFileName, 101);
                            callaza_l_sQueryString = callaza_l_sQueryString.Replace("callaza_parameter0", callaza_i_clsAddSegm.CALLAZA_p_PrefixNamespace2 != "" ? callaza_i_clsAddSegm.CALLAZA_p_PrefixNamespace2 : callaza_i_clsAddSegm.CALLAZA_p_PrefixNamespace);
                            callaza_l_sQueryString = callaza_l_sQueryString.Replace("callaza_parameter1", callaza_i_clsAddSegm.CALLAZA_p_TablePrefix == 2 ? callaza_i_clsAddSegm.CALLAZA_p_AddOnCode : callaza_i_clsAddSegm.CALLAZA_p_AddOnPrefix);
                            callaza_l_sQueryString = callaza_l_sQueryString.Replace("callaza_parameter2", callaza_l_iQueryCode.ToString());

                            callaza_i_clsAddSegm.CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(callaza_l_sQueryString, out callaza_a_sErrorMessage);
                            callaza_l_bOK = callaza_a_sErrorMessage == "";

                            if (callaza_l_bOK)
                            {
                                callaza_l_iExecAction = callaza_l_iQueryCode;
                            }
                        }
                    }
                }

                //Action3
                callaza_l_iQueryCodeFrom += 1;
                // Step 3 runs at counter 2 and stores 3. After that no step matches, and later
                // calls only read query 100.
                callaza_l_iQueryCode += 1;
                if (!callaza_l_bMain)
                {
                    if (callaza_l_bOK && callaza_l_iExecAction == callaza_l_iQueryCodeFrom)
                    {
                        CALLAZA_m_Akcia3(out callaza_a_sErrorMessage);
                        callaza_l_bOK = callaza_a_sErrorMessage == "";

                        if (callaza_l_bOK)
                        {
                            callaza_l_sQueryString = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(callaza_i_clsParentForm.CALLAZA_p_SqlSourceFileName, 101);
                            callaza_l_sQueryString = callaza_l_sQueryString.Replace("callaza_parameter0", callaza_i_clsAddSegm.CALLAZA_p_PrefixNamespace2 != "" ? callaza_i_clsAddSegm.CALLAZA_p_PrefixNamespace2 : callaza_i_clsAddSegm.CALLAZA_p_PrefixNamespace);
                            callaza_l_sQueryString = callaza_l_sQueryString.Replace("callaza_parameter1", callaza_i_clsAddSegm.CALLAZA_p_TablePrefix == 2 ? callaza_i_clsAddSegm.CALLAZA_p_AddOnCode : callaza_i_clsAddSegm.CALLAZA_p_AddOnPrefix);
                            callaza_l_sQueryString = callaza_l_sQueryString.Replace("callaza_parameter2", callaza_l_iQueryCode.ToString());

                            callaza_i_clsAddSegm.CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(callaza_l_sQueryString, out callaza_a_sErrorMessage);
                            callaza_l_bOK = callaza_a_sErrorMessage == "";

                            if (callaza_l_bOK)
                            {
                                callaza_l_iExecAction = callaza_l_iQueryCode;
                            }
                        }
                    }
                }
            }
            // False only when a step or a counter update left a non-empty error message.
            return callaza_l_bOK;
        }

        /// <summary>
        /// aktualizacia dopasovanie k verzii "8.80.01.03" 
        /// </summary>
        private static void CALLAZA_m_Akcia1(out string callaza_a_sErrorMessage)
        {
            callaza_a_sErrorMessage = "";

            try
            {
                // bOK starts true and is cleared only by a matching version. Here false means an
                // update is due, not that something failed.
                bool callaza_l_bOK = true;
                string callaza_l_sRptp = "";
                string callaza_l_sStandardVersion = "8.80.01.03";

                // Query 1101 must return the columns ver and rptp. Only the first row is read.
                string callaza_l_sQueryString = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(callaza_i_clsParentForm.CALLAZA_p_SqlSourceFileName, 1101);
                DataTable callaza_l_dt = callaza_i_clsAddSegm.CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(callaza_l_sQueryString);

                if (callaza_l_dt.Rows.Count > 0)
                {
                    string callaza_l_sVerCurr = callaza_l_dt.Rows[0]["ver"].ToString();
                    string callaza_l_sRptpCurr = callaza_l_dt.Rows[0]["rptp"].ToString();
                    string callaza_l_sRptpDecrupted = "";

                    switch (callaza_l_sVerCurr)
                    {
                        case "8.80.01.00":
                        case "8.80.01.01":
                            callaza_l_bOK = false;

                            // An empty rptp is written back empty, and the version is still
                            // updated.
                            if (callaza_l_sRptpCurr != "")
                            {
                                try
                                {
                                    // CALLAZA_m_DecryptDataG is called with "G" and the current
                                    // version, then CALLAZA_m_EncryptDataG with "G" only, so the
                                    // stored value no longer takes the version as an argument.
                                    callaza_l_sRptpDecrupted = callaza_i_clsAddSegm.CALLAZA_p_Bussiness.CALLAZA_p_GlobalCrypting.CALLAZA_m_DecryptDataG("G", callaza_l_sRptpCurr, callaza_l_sVerCurr);
                                    callaza_l_sRptp = callaza_i_clsAddSegm.CALLAZA_p_Bussiness.CALLAZA_p_GlobalCrypting.CALLAZA_m_EncryptDataG("G", callaza_l_sRptpDecrupted);
                                }
                                catch 
                                {
                                    // A value that fails to decrypt or encrypt is cleared, and the
                                    // update below still runs, storing an empty rptp with the new
                                    // version.
                                    callaza_l_sRptp = "";
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }

                if (!callaza_l_bOK)
                {
                    callaza_l_sQueryString = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(callaza_i_clsParentForm.CALLAZA_p_SqlSourceFileName, 1102);
                    // Single quotes are doubled because the value is pasted into SQL text. This
                    // command's error message becomes the step's result.
                    callaza_l_sQueryString = callaza_l_sQueryString.Replace("callaza_parameter1", callaza_l_sRptp.Replace("'", "''"));
                    callaza_l_sQueryString = callaza_l_sQueryString.Replace("callaza_parameter2", callaza_l_sStandardVersion);
                    callaza_i_clsAddSegm.CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(callaza_l_sQueryString, out callaza_a_sErrorMessage);                    
                }
            }
            catch (Exception Ex)
            {
                // Any exception, including one from loading or running query 1101, becomes the
                // returned message.
                callaza_a_sErrorMessage = Ex.Message;
            }
        }

        /// <summary>
        /// Moves licence data from an older add-on name to the current one. It finds the first old
        /// folder that exists and has a different name, then re-encrypts the U_CALLAZA_LIC setting
        /// and each module's U_CALLAZA_REG from the old name to "A". It also hashes the fields of
        /// the decrypted licence string into a key to register. All writes happen only at the end,
        /// and only if nothing failed first.
        /// </summary>
        private static void CALLAZA_m_Akcia2(out string callaza_a_sErrorMessage)
        {
            callaza_a_sErrorMessage = "";

            try
            {
                bool callaza_l_bOK = false;
                // Dir1 is the main add-on's start-up path with the segment oldpath\name\ removed,
                // and old folders are looked up under it. For example, start-up path C:\X\Old\App\
                // with old path Old and name App gives C:\X\.
                string callaza_l_sDir1 = callaza_i_clsAddSegm.CALLAZA_p_MainAddOn.CALLAZA_p_AddOnStartUpPath.Replace(callaza_i_clsAddOn.CALLAZA_p_AddOnOldPath + "\\" + callaza_i_clsAddOn.CALLAZA_p_AddOnName + "\\", "");
                string callaza_l_sDir2 = "";
                string callaza_l_sDir3 = "";
                string callaza_l_sDir4 = "";

                // Old names and old paths are parallel semicolon-separated lists read by the same
                // index.
                string[] callaza_l_asOldName = callaza_i_clsAddSegm.CALLAZA_p_AddOnOldName.Split(';');
                string[] callaza_l_asOldPath = callaza_i_clsAddSegm.CALLAZA_p_AddOnOldPath.Split(';');

                if (callaza_l_asOldName.Length > 0)
                {
                    for (int idx = 0; idx < callaza_l_asOldName.Length; idx++)
                    {
                        callaza_l_sDir2 = callaza_l_asOldName[idx];
                        callaza_l_sDir3 = callaza_l_asOldPath[idx];
                        // Dir4 is Dir1 + old path + \ + old name + \. For example, C:\X\ with Old
                        // and App gives C:\X\Old\App\.
                        callaza_l_sDir4 = callaza_l_sDir1 + callaza_l_sDir3 + "\\" + callaza_l_sDir2 + "\\";
                        // The loop stops at the first existing folder whose name differs from the
                        // current add-on name. Dir2 and Dir4 keep that entry's values for the
                        // decryption argument and the .lic search. If no entry matches, nothing
                        // more happens and the message stays empty.
                        if (Directory.Exists(callaza_l_sDir4) && callaza_l_asOldName[idx] != callaza_i_clsAddSegm.CALLAZA_p_AddOnName)
                        {
                            callaza_l_bOK = true;
                            break;
                        }
                    }
                }

                //Zistenie a otvorenie suboru s licenciou zo zalohy
                if (callaza_l_bOK)
                {
                    // bContinue records that the settings licence string was re-encrypted and must
                    // be written back.
                    bool callaza_l_bContinue = false;
                    // An empty U_CALLAZA_LIC setting skips the re-encryption. LicString2 then
                    // stays empty, so no key is derived either.
                    string callaza_l_sLicString1 = callaza_i_clsAddSegm.CALLAZA_p_Bussiness.CALLAZA_m_GetNastavenia("U_CALLAZA_LIC");
                    string callaza_l_sLicString2 = "";
                    string callaza_l_sLicString3 = "";

                    //Decrypt license string
                    if (callaza_l_bOK && callaza_l_sLicString1 != "")
                    {
                        try
                        {
                            // The string is decrypted with the old add-on name as the argument and
                            // encrypted again with "A". A failure clears bOK, which blocks every
                            // write in this method.
                            callaza_l_sLicString2 = callaza_i_clsAddSegm.CALLAZA_p_Bussiness.CALLAZA_p_GlobalCrypting.CALLAZA_m_DecryptDataG(callaza_l_sDir2, callaza_l_sLicString1);
                            callaza_l_sLicString3 = callaza_i_clsAddSegm.CALLAZA_p_Bussiness.CALLAZA_p_GlobalCrypting.CALLAZA_m_EncryptDataG("A", callaza_l_sLicString2);
                            callaza_l_bContinue = true;
                        }
                        catch (Exception Ex)
                        {
                            callaza_l_bOK = false;
                            callaza_a_sErrorMessage = Ex.Message;
                        }
                    }

                    //string from file
                    bool callaza_l_bLicenceKeyDB1 = false;
                    string callaza_l_sLicenceKey1 = "";
                    // The .lic file is searched only when CALLAZA_p_CompanyICO is non-empty. The
                    // search uses the pattern oldname_CompanyICO.lic inside the matched old
                    // folder.
                    if (callaza_l_bOK && callaza_i_clsAddSegm.CALLAZA_p_CompanyICO != "")
                    {
                        string[] fileEntries = System.IO.Directory.GetFiles(callaza_l_sDir4, callaza_l_sDir2 + "_" + callaza_i_clsAddSegm.CALLAZA_p_CompanyICO + ".lic");
                        if (fileEntries.Length > 0)
                        {
                            // Only the first line of the first matching file is read. A missing or
                            // empty line skips key derivation.
                            StreamReader sr = new StreamReader(fileEntries[0]);

                            string testLine = sr.ReadLine();
                            callaza_l_sLicenceKey1 = testLine == null ? "" : testLine;
                            // The file's line only gates the derivation. The key registered later
                            // is the hash computed below, not the file's text.
                            if (callaza_l_sLicenceKey1 != "")
                            {
                                try
                                {
                                    if (callaza_l_sLicString2 != "")
                                    {
                                        // The decrypted string is a chain of seven fields, each a
                                        // three-digit decimal length followed by that many
                                        // characters. For example, "003abc002de..." gives s1 = abc
                                        // and s2 = de. A string that is too short or a length that
                                        // is not a number throws and is reported.
                                        int callaza_l_iLenSize = 3;
                                        int callaza_l_iLenVal = 0;
                                        string callaza_l_s1 = "";
                                        string callaza_l_s2 = "";
                                        string callaza_l_s3 = "";
                                        string callaza_l_s4 = "";
                                        string callaza_l_s5 = "";
                                        string callaza_l_s6 = "";
                                        string callaza_l_s7 = "";

                                        callaza_l_iLenVal = Int32.Parse(callaza_l_sLicString2.Substring(0, callaza_l_iLenSize));
                                        callaza_l_s1 = callaza_l_sLicString2.Substring(callaza_l_iLenSize, callaza_l_iLenVal);
                                        callaza_l_sLicString2 = callaza_l_sLicString2.Substring(callaza_l_iLenSize + callaza_l_iLenVal);

                                        callaza_l_iLenVal = Int32.Parse(callaza_l_sLicString2.Substring(0, callaza_l_iLenSize));
                                        callaza_l_s2 = callaza_l_sLicString2.Substring(callaza_l_iLenSize, callaza_l_iLenVal);
                                        callaza_l_sLicString2 = callaza_l_sLicString2.Substring(callaza_l_iLenSize + callaza_l_iLenVal);

                                        callaza_l_iLenVal = Int32.Parse(callaza_l_sLicString2.Substring(0, callaza_l_iLenSize));
                                        callaza_l_s3 = callaza_l_sLicString2.Substring(callaza_l_iLenSize, callaza_l_iLenVal);
                                        callaza_l_sLicString2 = callaza_l_sLicString2.Substring(callaza_l_iLenSize + callaza_l_iLenVal);

                                        callaza_l_iLenVal = Int32.Parse(callaza_l_sLicString2.Substring(0, callaza_l_iLenSize));
                                        callaza_l_s4 = callaza_l_sLicString2.Substring(callaza_l_iLenSize, callaza_l_iLenVal);
                                        callaza_l_sLicString2 = callaza_l_sLicString2.Substring(callaza_l_iLenSize + callaza_l_iLenVal);

                                        callaza_l_iLenVal = Int32.Parse(callaza_l_sLicString2.Substring(0, callaza_l_iLenSize));
                                        callaza_l_s5 = callaza_l_sLicString2.Substring(callaza_l_iLenSize, callaza_l_iLenVal);
                                        callaza_l_sLicString2 = callaza_l_sLicString2.Substring(callaza_l_iLenSize + callaza_l_iLenVal);

                                        callaza_l_iLenVal = Int32.Parse(callaza_l_sLicString2.Substring(0, callaza_l_iLenSize));
                                        callaza_l_s6 = callaza_l_sLicString2.Substring(callaza_l_iLenSize, callaza_l_iLenVal);
                                        callaza_l_sLicString2 = callaza_l_sLicString2.Substring(callaza_l_iLenSize + callaza_l_iLenVal);

                                        callaza_l_iLenVal = Int32.Parse(callaza_l_sLicString2.Substring(0, callaza_l_iLenSize));
                                        callaza_l_s7 = callaza_l_sLicString2.Substring(callaza_l_iLenSize, callaza_l_iLenVal);
                                        callaza_l_sLicString2 = callaza_l_sLicString2.Substring(callaza_l_iLenSize + callaza_l_iLenVal);

                                        // The hashing key is the first character of the add-on
                                        // code, then the add-on name, then the second character of
                                        // the code, in ASCII. For example, code QZ and name App
                                        // give QAppZ. A code shorter than two characters throws.
                                        byte[] callaza_l_bytes_1 = ASCIIEncoding.ASCII.GetBytes(callaza_i_clsAddSegm.CALLAZA_p_AddOnCode.Substring(0, 1) + callaza_i_clsAddSegm.CALLAZA_p_AddOnName + callaza_i_clsAddSegm.CALLAZA_p_AddOnCode.Substring(1, 1));
                                        string callaza_l_sOut2 = callaza_l_s1 + callaza_l_s2 + callaza_l_s3 + callaza_l_s4 + callaza_l_s5 + callaza_l_s6 + callaza_l_s7;

                                        // Create a new Hashing Engine
                                        CALLAZA.Base.Hash.CALLAZA_Hashing MyHashing = new CALLAZA.Base.Hash.CALLAZA_Hashing(callaza_l_bytes_1, ASCIIEncoding.ASCII);
                                        // The seven fields, joined without separators, are hashed.
                                        // The flag set next makes the write block register this
                                        // hash as the licence key.
                                        callaza_l_sLicenceKey1 = MyHashing.CALLAZA_m_ComputeHash(callaza_l_sOut2);
                                        callaza_l_bLicenceKeyDB1 = true;
                                    }
                                }
                                catch (Exception Ex)
                                {
                                    callaza_l_bOK = false;
                                    callaza_a_sErrorMessage = Ex.Message;
                                }
                            }
                        }
                    }


                    //Zistenie a otvorenie suboru s licenciou zo zalohy pre modul DLL
                    var callaza_l_asLicenceKey2 = new ArrayList();
                    // Module update statements are collected first and run only after every row
                    // has re-encrypted. One failing row therefore clears bOK and leaves all module
                    // rows unchanged.
                    bool callaza_l_bLicenceKeyDB = false;

                    // Module rows are processed only when the add-on lists at least one module.
                    // Query 1201 reads the rows from the table named by CALLAZA_p_TableMODUL, and
                    // query 1202 is the update template for each row.
                    if (callaza_i_clsAddSegm.CALLAZA_p_Moduls.Count > 0)
                    {
                        string l_queryString = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(callaza_i_clsParentForm.CALLAZA_p_SqlSourceFileName, 1201);
                        l_queryString = l_queryString.Replace("callaza_parameter0", callaza_i_clsAddSegm.CALLAZA_p_TableMODUL);
                        DataTable callaza_l_dtTab = callaza_i_clsAddSegm.CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(l_queryString);
                        string callaza_l_sLic5 = "";
                        string callaza_l_sLic6 = "";
                        string callaza_l_sUpdateLicenceStringDB2 = "";

                        //Licencovane moduly s kodom z tabulky U_CALLAZA_MODUL
                        l_queryString = callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(callaza_i_clsParentForm.CALLAZA_p_SqlSourceFileName, 1202);
                        l_queryString = l_queryString.Replace("callaza_parameter0", callaza_i_clsAddSegm.CALLAZA_p_TableMODUL);
                        if (callaza_l_dtTab.Rows.Count > 0)
                        {
                            // Any returned row enables the module writes. Rows with an empty
                            // U_CALLAZA_REG just add no statement.
                            callaza_l_bLicenceKeyDB = true;
                            string callaza_l_sIN5 = "";

                            foreach (DataRow callaza_l_row in callaza_l_dtTab.Rows)
                            {
                                callaza_l_sIN5 = callaza_l_row["U_CALLAZA_REG"].ToString();

                                if (!String.IsNullOrEmpty(callaza_l_sIN5))
                                {
                                    try
                                    {
                                        callaza_l_sLic5 = callaza_i_clsAddSegm.CALLAZA_p_Bussiness.CALLAZA_p_GlobalCrypting.CALLAZA_m_DecryptDataG(callaza_l_sDir2, callaza_l_sIN5);
                                        callaza_l_sLic6 = callaza_i_clsAddSegm.CALLAZA_p_Bussiness.CALLAZA_p_GlobalCrypting.CALLAZA_m_EncryptDataG("A", callaza_l_sLic5);
                                        // parameter1 gets the re-encrypted registration, and
                                        // parameters 2 and 3 get the row's U_CALLAZA_CODE and
                                        // U_CALLAZA_SCODE. Each value has its single quotes
                                        // doubled for the SQL text.
                                        callaza_l_sUpdateLicenceStringDB2 = l_queryString.Replace("callaza_parameter1", callaza_l_sLic6.Replace("'", "''"));
                                        callaza_l_sUpdateLicenceStringDB2 = callaza_l_sUpdateLicenceStringDB2.Replace("callaza_parameter2", callaza_l_row["U_CALLAZA_CODE"].ToString().Replace("'", "''"));
                                        callaza_l_sUpdateLicenceStringDB2 = callaza_l_sUpdateLicenceStringDB2.Replace("callaza_parameter3", callaza_l_row["U_CALLAZA_SCODE"].ToString().Replace("'", "''"));
                                        callaza_l_asLicenceKey2.Add(callaza_l_sUpdateLicenceStringDB2);
                                    }
                                    catch (Exception Ex)
                                    {
                                        callaza_l_bLicenceKeyDB = false;
                                        callaza_l_bOK = false;
                                        callaza_a_sErrorMessage = Ex.Message;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    //zapis stringu s datami pre licenciu pre QUAMEZO
                    if (callaza_l_bOK)
                    {
                        // Writes run in this order: the settings licence string, then the derived
                        // key followed by CALLAZA_m_GetSboLicence and CALLAZA_m_UseDemoSetting,
                        // then the module statements. An exception stops the remaining writes, but
                        // earlier ones stay.
                        try
                        {
                            if (callaza_l_bContinue)
                            {
                                callaza_i_clsAddSegm.CALLAZA_p_Bussiness.CALLAZA_m_UpdateLic(callaza_l_sLicString3, "U_CALLAZA_LIC");
                            }

                            if (callaza_l_bLicenceKeyDB1)
                            {
                                callaza_i_clsAddSegm.CALLAZA_m_RegistryLicenceKeyDB2(callaza_l_sLicenceKey1);
                                callaza_i_clsAddSegm.CALLAZA_m_GetSboLicence(false, false);
                                callaza_i_clsAddSegm.CALLAZA_m_UseDemoSetting();
                            }

                            //kvoli modulom
                            if (callaza_l_bLicenceKeyDB)
                            {
                                foreach (string callaza_l_sFirma in callaza_l_asLicenceKey2)
                                {
                                    callaza_i_clsAddSegm.CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(callaza_l_sFirma);
                                }
                            }
                        }
                        catch (Exception Ex)
                        {
                            callaza_a_sErrorMessage = Ex.Message;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                // Catches everything outside the inner handlers, including file-system errors from
                // the folder and file search.
                callaza_a_sErrorMessage = Ex.Message;
            }
        }

        /// <summary>
        /// When the U_CALLAZA_LICF setting is empty, looks for the .lic file in the old folder
        /// named like the current add-on. It recomputes the key from the U_CALLAZA_LIC string the
        /// same way CALLAZA_m_Akcia2 does, and registers the file's key only when the two match.
        /// </summary>
        private static void CALLAZA_m_Akcia3(out string callaza_a_sErrorMessage)
        {
            callaza_a_sErrorMessage = "";
           
            try
            {
                bool callaza_l_bOK = true;
                string callaza_l_sDir2 = callaza_i_clsAddSegm.CALLAZA_p_AddOnName;

                string callaza_l_sLicString1 = callaza_i_clsAddSegm.CALLAZA_p_Bussiness.CALLAZA_m_GetNastavenia("U_CALLAZA_LIC");
                string callaza_l_sLicString2 = "";                

                //Decrypt license string
                if (callaza_l_bOK && callaza_l_sLicString1 != "")
                {
                    try
                    {
                        // Here the setting is decrypted with "A", the form that CALLAZA_m_Akcia2
                        // writes back.
                        callaza_l_sLicString2 = callaza_i_clsAddSegm.CALLAZA_p_Bussiness.CALLAZA_p_GlobalCrypting.CALLAZA_m_DecryptDataG("A", callaza_l_sLicString1);
                    }
                    catch (Exception Ex)
                    {
                        callaza_l_bOK = false;
                        callaza_a_sErrorMessage = Ex.Message;
                    }
                }

                //Registry free version - Only for free version - Check Company License at the END
                string callaza_l_sLicenceKeyF = "";
                string callaza_l_sLicenceKeyA = "";
                string callaza_l_sLicenceKeyF0 = "";
                bool callaza_l_bLicenceKeyOK = false;

                // A non-empty U_CALLAZA_LICF setting skips the whole file check, so nothing is
                // registered.
                callaza_l_sLicenceKeyF0 = callaza_i_clsAddSegm.CALLAZA_p_Bussiness.CALLAZA_m_GetNastavenia("U_CALLAZA_LICF");
                if (callaza_l_sLicenceKeyF0 == "")
                {

                    //string from file
                    if (callaza_l_bOK && callaza_i_clsAddSegm.CALLAZA_p_CompanyICO != "")
                    {
                        string callaza_l_sDir1 = callaza_i_clsAddSegm.CALLAZA_p_MainAddOn.CALLAZA_p_AddOnStartUpPath.Replace(callaza_i_clsAddOn.CALLAZA_p_AddOnOldPath + "\\" + callaza_i_clsAddOn.CALLAZA_p_AddOnName + "\\", "");
                        string callaza_l_sDirName = "";
                        string callaza_l_sDir3 = "";
                        string callaza_l_sDir4 = "";

                        string[] callaza_l_asOldName = callaza_i_clsAddSegm.CALLAZA_p_AddOnOldName.Split(';');
                        string[] callaza_l_asOldPath = callaza_i_clsAddSegm.CALLAZA_p_AddOnOldPath.Split(';');
                        string[] fileEntriesFile = null;

                        if (callaza_l_asOldName.Length > 0)
                        {
                            for (int idx = 0; idx < callaza_l_asOldName.Length; idx++)
                            {
                                callaza_l_sDirName = callaza_l_asOldName[idx];
                                callaza_l_sDir3 = callaza_l_asOldPath[idx];
                                callaza_l_sDir4 = callaza_l_sDir1 + callaza_l_sDir3 + "\\" + callaza_l_sDirName + "\\";
                                // Unlike CALLAZA_m_Akcia2, this matches the folder whose name
                                // equals the current add-on name, and the file pattern also uses
                                // the current name.
                                if (Directory.Exists(callaza_l_sDir4) && callaza_l_asOldName[idx] == callaza_i_clsAddSegm.CALLAZA_p_AddOnName)
                                {
                                    fileEntriesFile = System.IO.Directory.GetFiles(callaza_l_sDir4, callaza_l_sDir2 + "_" + callaza_i_clsAddSegm.CALLAZA_p_CompanyICO + ".lic");
                                    break;
                                }
                            }
                        }

                        // fileEntriesFile stays null when no folder matched, which skips the
                        // comparison.
                        if (fileEntriesFile != null && fileEntriesFile.Length > 0)
                        {
                            StreamReader sr = new StreamReader(fileEntriesFile[0]);

                            string testLine = sr.ReadLine();
                            callaza_l_sLicenceKeyF = testLine == null ? "" : testLine;
                            if (!String.IsNullOrEmpty(callaza_l_sLicenceKeyF))
                            {
                                try
                                {
                                    if (callaza_l_sLicString2 != "")
                                    {
                                        // Uses the same seven length-prefixed fields and the same
                                        // hashing key as CALLAZA_m_Akcia2. A malformed string
                                        // throws and is reported.
                                        int callaza_l_iLenSize = 3;
                                        int callaza_l_iLenVal = 0;
                                        string callaza_l_s1 = "";
                                        string callaza_l_s2 = "";
                                        string callaza_l_s3 = "";
                                        string callaza_l_s4 = "";
                                        string callaza_l_s5 = "";
                                        string callaza_l_s6 = "";
                                        string callaza_l_s7 = "";

                                        callaza_l_iLenVal = Int32.Parse(callaza_l_sLicString2.Substring(0, callaza_l_iLenSize));
                                        callaza_l_s1 = callaza_l_sLicString2.Substring(callaza_l_iLenSize, callaza_l_iLenVal);
                                        callaza_l_sLicString2 = callaza_l_sLicString2.Substring(callaza_l_iLenSize + callaza_l_iLenVal);

                                        callaza_l_iLenVal = Int32.Parse(callaza_l_sLicString2.Substring(0, callaza_l_iLenSize));
                                        callaza_l_s2 = callaza_l_sLicString2.Substring(callaza_l_iLenSize, callaza_l_iLenVal);
                                        callaza_l_sLicString2 = callaza_l_sLicString2.Substring(callaza_l_iLenSize + callaza_l_iLenVal);

                                        callaza_l_iLenVal = Int32.Parse(callaza_l_sLicString2.Substring(0, callaza_l_iLenSize));
                                        callaza_l_s3 = callaza_l_sLicString2.Substring(callaza_l_iLenSize, callaza_l_iLenVal);
                                        callaza_l_sLicString2 = callaza_l_sLicString2.Substring(callaza_l_iLenSize + callaza_l_iLenVal);

                                        callaza_l_iLenVal = Int32.Parse(callaza_l_sLicString2.Substring(0, callaza_l_iLenSize));
                                        callaza_l_s4 = callaza_l_sLicString2.Substring(callaza_l_iLenSize, callaza_l_iLenVal);
                                        callaza_l_sLicString2 = callaza_l_sLicString2.Substring(callaza_l_iLenSize + callaza_l_iLenVal);

                                        callaza_l_iLenVal = Int32.Parse(callaza_l_sLicString2.Substring(0, callaza_l_iLenSize));
                                        callaza_l_s5 = callaza_l_sLicString2.Substring(callaza_l_iLenSize, callaza_l_iLenVal);
                                        callaza_l_sLicString2 = callaza_l_sLicString2.Substring(callaza_l_iLenSize + callaza_l_iLenVal);

                                        callaza_l_iLenVal = Int32.Parse(callaza_l_sLicString2.Substring(0, callaza_l_iLenSize));
                                        callaza_l_s6 = callaza_l_sLicString2.Substring(callaza_l_iLenSize, callaza_l_iLenVal);
                                        callaza_l_sLicString2 = callaza_l_sLicString2.Substring(callaza_l_iLenSize + callaza_l_iLenVal);

                                        callaza_l_iLenVal = Int32.Parse(callaza_l_sLicString2.Substring(0, callaza_l_iLenSize));
                                        callaza_l_s7 = callaza_l_sLicString2.Substring(callaza_l_iLenSize, callaza_l_iLenVal);
                                        callaza_l_sLicString2 = callaza_l_sLicString2.Substring(callaza_l_iLenSize + callaza_l_iLenVal);

                                        byte[] callaza_l_bytes_1 = ASCIIEncoding.ASCII.GetBytes(callaza_i_clsAddSegm.CALLAZA_p_AddOnCode.Substring(0, 1) + callaza_i_clsAddSegm.CALLAZA_p_AddOnName + callaza_i_clsAddSegm.CALLAZA_p_AddOnCode.Substring(1, 1));
                                        string callaza_l_sOut2 = callaza_l_s1 + callaza_l_s2 + callaza_l_s3 + callaza_l_s4 + callaza_l_s5 + callaza_l_s6 + callaza_l_s7;

                                        // Create a new Hashing Engine
                                        CALLAZA.Base.Hash.CALLAZA_Hashing MyHashing = new CALLAZA.Base.Hash.CALLAZA_Hashing(callaza_l_bytes_1, ASCIIEncoding.ASCII);
                                        callaza_l_sLicenceKeyA = MyHashing.CALLAZA_m_ComputeHash(callaza_l_sOut2);

                                        // Only an exact match between the computed hash and the
                                        // file's first line allows registration. A mismatch ends
                                        // the step with an empty message, so the counter still
                                        // advances.
                                        if (callaza_l_sLicenceKeyA == callaza_l_sLicenceKeyF)
                                        {
                                            callaza_l_bLicenceKeyOK = true;
                                        }
                                    }
                                }
                                catch (Exception Ex)
                                {
                                    callaza_l_bOK = false;
                                    callaza_a_sErrorMessage = Ex.Message;
                                }
                            }
                        }
                    }
                }

                //zapis stringu s datami pre licenciu pre QUAMEZO
                if (callaza_l_bOK)
                {
                    try
                    {
                        if (callaza_l_bLicenceKeyOK)
                        {
                            // Registers the file's text, which equals the computed hash at this
                            // point, then refreshes the licence and demo settings in the same
                            // order as CALLAZA_m_Akcia2.
                            callaza_i_clsAddSegm.CALLAZA_m_RegistryLicenceKeyDB2(callaza_l_sLicenceKeyF);
                            callaza_i_clsAddSegm.CALLAZA_m_GetSboLicence(false, false);
                            callaza_i_clsAddSegm.CALLAZA_m_UseDemoSetting();
                        }
                    }
                    catch (Exception Ex)
                    {
                        callaza_a_sErrorMessage = Ex.Message;
                    }
                }

            }
            catch (Exception Ex)
            {
                callaza_a_sErrorMessage = Ex.Message;
            }          
        }
    }
}

/*
 * Writes a plain-text upgrade log through a StreamWriter supplied by the caller. StartLog writes a
 * header once per shared Hashtable, comparing old and new version values from its "VERSIONS" list.
 * It then clears "START", so later calls write only a dashed section line. WriteLog writes a
 * single line and does nothing when the writer is null. ErrorWriteLog and AlignMessage both build
 * a line and pass it to WriteLog. A failure while writing is shown in a message box through the
 * add-on's application.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using CALLAZA.Base.AddOn;

namespace CALLAZA.Base.UpgradeLog
{
    public static class CALLAZA_UpgradeLog
    {
        /// <summary>
        /// Key used to look up this class's localized error texts.
        /// </summary>
        static string callaza_i_sBaseFormName = "CALLAZA_UpgradeLog";

        public static void CALLAZA_m_StartLog(
            StreamWriter callaza_a_swLog,
            CALLAZA_AddOn callaza_a_clsAddOn,
            Hashtable callaza_a_htTemp,
            string callaza_a_sMessage)
        {
            try
            {
                // The first half of the list holds old values and the second half new ones, each
                // in the order add-on/segment, DB structure, stored procedures, user-defined
                // objects, code list. For example, 10 entries give a count of 5, so the old DB
                // value is at index 1 and the new one at 6. With fewer than 10 entries the
                // indexing throws, and the catch block reports the error.
                ArrayList callaza_l_alVersions = (ArrayList)callaza_a_htTemp["VERSIONS"];
                // Column width: each label is padded to 21 characters and followed by "= ", which
                // makes 23, the same as the fixed labels below. Old values are then padded to 23
                // so new values line up under "New Version".
                int callaza_l_iWidth = 23;
                int callaza_l_iCount = callaza_l_alVersions.Count / 2;
                string callaza_l_sTitle = "";
                string callaza_l_sCallazaData = "";

                // A blank line precedes the output of every call, whether or not a header is
                // written.
                callaza_a_swLog.WriteLine("");

                // "START" is a one-shot flag kept in the caller's table. Clearing it here means
                // the header is written once for each table, and the cast throws if the key is
                // missing.
                if ((bool)callaza_a_htTemp["START"])
                {
                    callaza_a_htTemp["START"] = false;

                    // "MAIN" chooses between the add-on and segment wording for the title and the
                    // first data row.
                    if ((bool)callaza_a_htTemp["MAIN"])
                    {
                        callaza_l_sTitle = "== Add-on Name: ";
                        callaza_l_sCallazaData = "Add-on".PadRight(callaza_l_iWidth - 2) + "= ";
                    }
                    else
                    {
                        callaza_l_sTitle = "== Segment Name: ";
                        callaza_l_sCallazaData = "Segment".PadRight(callaza_l_iWidth - 2) + "= ";
                    }
                    // The title plus name is padded with '=' to 60 characters to form a rule line.
                    callaza_a_swLog.WriteLine((callaza_l_sTitle + callaza_a_clsAddOn.CALLAZA_p_AddOnName + " ")
                        .PadRight(60, '='));

                    callaza_a_swLog.WriteLine("                       " + "Old Version".PadRight(callaza_l_iWidth, ' ') + "New Version");

                    callaza_a_swLog.WriteLine(callaza_l_sCallazaData + callaza_l_alVersions[0].ToString()
                        .PadRight(callaza_l_iWidth, ' ') + callaza_l_alVersions[callaza_l_iCount].ToString());

                    callaza_a_swLog.WriteLine("DB Structure         = " + callaza_l_alVersions[1].ToString()
                        .PadRight(callaza_l_iWidth, ' ') + callaza_l_alVersions[1 + callaza_l_iCount].ToString());

                    callaza_a_swLog.WriteLine("Stored Procedures    = " + callaza_l_alVersions[2].ToString()
                        .PadRight(callaza_l_iWidth, ' ') + callaza_l_alVersions[2 + callaza_l_iCount].ToString());

                    callaza_a_swLog.WriteLine("User-Defined Objects = " + callaza_l_alVersions[3].ToString()
                        .PadRight(callaza_l_iWidth, ' ') + callaza_l_alVersions[3 + callaza_l_iCount].ToString());

                    callaza_a_swLog.WriteLine("Code List            = " + callaza_l_alVersions[4].ToString()
                        .PadRight(callaza_l_iWidth, ' ') + callaza_l_alVersions[4 + callaza_l_iCount].ToString());

                    callaza_a_swLog.WriteLine("");
                }
                // Every call ends with the message as a dashed rule padded to 60 characters.
                callaza_a_swLog.WriteLine(("-- " + callaza_a_sMessage + " ").PadRight(60, '-'));
            }
            catch (Exception ex)
            {
                string callaza_l_sErrDesc = CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_StartLog_01");
                callaza_a_clsAddOn.CALLAZA_p_SboApplication.MessageBox(callaza_l_sErrDesc + "\r\n" + ex.Message, 1, "", "", "");
                callaza_a_swLog = null;
            }
        }

        public static void CALLAZA_m_WriteLog(
            StreamWriter callaza_a_swLog, 
            CALLAZA_AddOn callaza_a_clsAddOn, 
            string callaza_a_sMessage)
        {
            try
            {
                // A null writer turns logging into a no-op.
                if (callaza_a_swLog != null)
                {
                    callaza_a_swLog.WriteLine(callaza_a_sMessage);
                }
            }
            catch (Exception ex)
            {
                string callaza_l_sErrDesc = CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_WriteLog_01");
                callaza_a_clsAddOn.CALLAZA_p_SboApplication.MessageBox(callaza_l_sErrDesc + "\r\n" + ex.Message, 1, "", "", "");
                callaza_a_swLog = null;
            }
        }

        public static void CALLAZA_m_ErrorWriteLog(
            StreamWriter callaza_a_swLog,
            CALLAZA_AddOn callaza_a_clsAddOn,
            string callaza_a_sSource)
        {
            string callaza_l_sErrDesc;
            int callaza_l_lErrCode;
            // Reads the company object's most recent error and logs it as "source :: ErrorCode=n
            // Description=text".
            callaza_a_clsAddOn.CALLAZA_p_SboCompany.GetLastError(out callaza_l_lErrCode, out callaza_l_sErrDesc);
            CALLAZA_UpgradeLog.CALLAZA_m_WriteLog(callaza_a_swLog, callaza_a_clsAddOn,
                callaza_a_sSource + " :: ErrorCode=" + callaza_l_lErrCode +
                " Description=" + callaza_l_sErrDesc);
        }

        public static string CALLAZA_m_AlignMessage(
            StreamWriter callaza_a_swLog, 
            CALLAZA_AddOn callaza_a_clsAddOn, 
            int callaza_a_iProcessMessageWidth, 
            string callaza_a_sMessage, 
            string callaza_a_sAlignString
            )
        {
            string callaza_l_sAlignMsg = "";

            int callaza_l_iMsgLen = callaza_a_sMessage.Length;

            // Only a message shorter than the width that also contains the marker is changed; any
            // other message is logged and returned unchanged.
            if (callaza_l_iMsgLen < callaza_a_iProcessMessageWidth)
            {
                int callaza_l_iAlignStgIndex = callaza_a_sMessage.IndexOf(callaza_a_sAlignString, 0);
                
                if (callaza_l_iAlignStgIndex > -1)
                {
                    callaza_l_sAlignMsg = callaza_a_sMessage.Substring(0, callaza_l_iAlignStgIndex);
                    // The text before the marker is padded so the whole message ends exactly at
                    // the width. For example, with width 30 and "Create table X: OK" (length 18,
                    // marker ":" at index 14), the prefix is padded to 14+30-18=26, and appending
                    // ": OK" gives 30 characters.
                    callaza_l_sAlignMsg = callaza_l_sAlignMsg.PadRight(callaza_l_iAlignStgIndex + callaza_a_iProcessMessageWidth - callaza_l_iMsgLen);
                    callaza_l_sAlignMsg += callaza_a_sMessage.Substring(callaza_l_iAlignStgIndex);
                }
                else
                {
                    callaza_l_sAlignMsg = callaza_a_sMessage;
                }
            }
            else
            {
                callaza_l_sAlignMsg = callaza_a_sMessage;
            }

            // The aligned text is both logged and returned, so the caller can reuse it.
            CALLAZA_UpgradeLog.CALLAZA_m_WriteLog(callaza_a_swLog, callaza_a_clsAddOn, callaza_l_sAlignMsg);

            return callaza_l_sAlignMsg;
        }
    }

}

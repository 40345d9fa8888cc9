/*
 * Installs add-on report layouts and their menu entries, checks module permissions, reads company
 * settings and offers shared SQL helpers for the partial CALLAZA_Bussiness class. Most database
 * work fills "callaza_parameter…" placeholders in SQL template strings held in fields, then runs
 * the result through CALLAZA_m_ExecSQLCommand, CALLAZA_m_GetDataTable or
 * CALLAZA_m_GetFirstValueFromRecord. For each language, report installation runs
 * CALLAZA_m_DeleteRpt and then CALLAZA_m_AddRpt, and both depend on the "rpt|lng|version" key
 * stored in U_CALLAZA_CODE of the layout row. Menu setup through CALLAZA_m_ChangeRptSAPMenu finds
 * layouts by that same key, so a layout has to be installed before its menu row can point to it.
 * Shared state is reached through CALLAZA_p_AddOn and the company object.
 */
using System;
using System.IO;
using System.Reflection;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Runtime.InteropServices;

using CALLAZA.Base.AddOn;

using TorneVoCOM;

namespace CALLAZA.Base.Bussiness
{
    public partial class CALLAZA_Bussiness
    {
        #region ' PERMISIONS '

        /// <summary>
        /// With an empty sub-module, the check falls back to the module-only overload. In demo mode
        /// the sub-module flag is read from the cached CALLAZA_p_SubModuls entry keyed
        /// "modul;submodul", whose value is a ';'-separated string with "Y" in the second field. A
        /// missing key makes the indexer return null, and ToString then throws. Outside demo mode
        /// the registration check decides.
        /// </summary>
        public bool CALLAZA_m_IsPermittedModul(string callaza_a_sModulCode, string callaza_a_sSubModulCode, bool callaza_a_bDemo, bool callaza_a_bMsg)
        {
            bool bResult = false;

            try
            {
                if (string.IsNullOrEmpty(callaza_a_sSubModulCode))
                {
                    bResult = CALLAZA_m_IsPermittedModul(callaza_a_sModulCode, callaza_a_bDemo, callaza_a_bMsg);
                }
                else
                {
                    if (callaza_a_bDemo)
                    {
                        // Example: module "A" with sub-module "B" reads key "A;B"; a cached value
                        // "x;Y" gives true and "x;N" gives false.
                        bResult = CALLAZA_p_AddOn.CALLAZA_p_SubModuls[callaza_a_sModulCode + ";" + callaza_a_sSubModulCode].ToString().Split(';')[1] == "Y";
                    }
                    else
                    {
                        bResult = CALLAZA_m_IsRegisteredModul(callaza_a_sModulCode, callaza_a_sSubModulCode);
                    }
                }
            }
            catch (Exception exc)
            {                
                throw exc;
            }

            // The message box appears only for a denied check with callaza_a_bMsg set; when the
            // check throws, the exception is rethrown before this point and no message is shown.
            if (!bResult && callaza_a_bMsg)
            {
                // The text comes from the language helper, keyed by this form name and the message
                // id.
                string sMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_IsPermittedModul_01");
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(sMsg, 1, "", "", "");
            }

            return bResult;
        }

        /// <summary>
        /// Fills six placeholders: the module table name, the first four items of
        /// callaza_a_alParams, and a namespace prefix. At least four items are therefore required,
        /// and they go into the SQL text unquoted. This overload of CALLAZA_m_ExecSQLCommand
        /// rethrows when the query fails.
        /// </summary>
        public void CALLAZA_m_SetModuls(ArrayList callaza_a_alParams)
        {
            try
            {
                string sSQL = callaza_i_sSelectSetModuls.Replace("callaza_parameter1", CALLAZA_p_AddOn.CALLAZA_p_TableMODUL);
                sSQL = sSQL.Replace("callaza_parameter2", callaza_a_alParams[0].ToString());
                sSQL = sSQL.Replace("callaza_parameter3", callaza_a_alParams[1].ToString());
                sSQL = sSQL.Replace("callaza_parameter4", callaza_a_alParams[2].ToString());
                sSQL = sSQL.Replace("callaza_parameter5", callaza_a_alParams[3].ToString());

                // PrefixNamespace2 wins whenever it is not empty; otherwise PrefixNamespace is
                // used.
                sSQL = sSQL.Replace("callaza_parameter6", CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace2 != "" ? CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace2 : CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace);

                CALLAZA_m_ExecSQLCommand(sSQL);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        /// <summary>
        /// Needs at least three items in callaza_a_alParams. The values are put into the SQL text
        /// unquoted.
        /// </summary>
        public void CALLAZA_m_ActiveModuls(ArrayList callaza_a_alParams)
        {
            try
            {
                // Placeholder 1 always receives the module table, and placeholders 2 to 4 receive
                // the items in list order.
                string sSQL = callaza_i_sSelectActiveModuls.Replace("callaza_parameter1", CALLAZA_p_AddOn.CALLAZA_p_TableMODUL);
                sSQL = sSQL.Replace("callaza_parameter2", callaza_a_alParams[0].ToString());
                sSQL = sSQL.Replace("callaza_parameter3", callaza_a_alParams[1].ToString());
                sSQL = sSQL.Replace("callaza_parameter4", callaza_a_alParams[2].ToString());

                CALLAZA_m_ExecSQLCommand(sSQL);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        /// <summary>
        /// Needs at least three items in callaza_a_alParams. The values are put into the SQL text
        /// unquoted.
        /// </summary>
        public void CALLAZA_m_RegistryModuls(ArrayList callaza_a_alParams)
        {
            try
            {
                // Same filling order as the activation query, but with the registration template.
                string sSQL = callaza_i_sSelectRegistryModuls.Replace("callaza_parameter1", CALLAZA_p_AddOn.CALLAZA_p_TableMODUL);
                sSQL = sSQL.Replace("callaza_parameter2", callaza_a_alParams[0].ToString());
                sSQL = sSQL.Replace("callaza_parameter3", callaza_a_alParams[1].ToString());
                sSQL = sSQL.Replace("callaza_parameter4", callaza_a_alParams[2].ToString());

                CALLAZA_m_ExecSQLCommand(sSQL);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        #endregion

        #region ' REPORTS '

        /// <summary>
        /// Expects callaza_a_alParams to hold: [0] type code, [1] report file name, [2..4] the
        /// SK/CZ/EN layout names, and [5] the version. callaza_a_alReturn always receives three
        /// entries in the order SK, CZ, EN, each being "name...T" or "name...F". The result is true
        /// only if all three languages succeed.
        /// </summary>
        public bool CALLAZA_m_SetRpts(ArrayList callaza_a_alParams, ref ArrayList callaza_a_alReturn)
        {
            bool bResult = true;

            // The return list is cleared first, so its earlier contents are lost even when this
            // call later throws.
            callaza_a_alReturn.Clear();

            try
            {
                // Drops the last three characters of the configured directory; e.g. "C:\Rpt\EN\"
                // becomes "C:\Rpt\", and each language section below appends its own code and a
                // backslash.
                string sRptDirectoryPath = CALLAZA_p_AddOn.CALLAZA_p_RptDirectoryPath.Substring(0, CALLAZA_p_AddOn.CALLAZA_p_RptDirectoryPath.Length - 3);

                bool bAdd;

                // Item [0] reaches the callees as their callaza_a_sRpt argument (file name and key
                // prefix), and item [1] reaches them as callaza_a_sTypeCode (the layout type
                // code).
                string sTypeCode = callaza_a_alParams[0].ToString();
                string sFormName = callaza_a_alParams[1].ToString();
                string sDocVersion = callaza_a_alParams[5].ToString();

                string sLng;
                int iLng;
                string sFullPath;
                string sName;
                bool rrAdd;

                #region ' SLOVAK '

                sLng = "SK";
                // The numeric language id is stored on the new layout by CALLAZA_m_AddRpt.
                iLng = 27;

                sName = callaza_a_alParams[2].ToString();
                sFullPath = sRptDirectoryPath + sLng + "\\";

                // Reset for each language so that, when CALLAZA_m_DeleteRpt reports the current
                // version already installed (bAdd false), the language counts as a success without
                // an add.
                rrAdd = true;

                // The delete runs first: it removes stored layouts of other versions and decides
                // through bAdd whether a new layout is needed.
                bool bDeleteSK = CALLAZA_m_DeleteRpt(sTypeCode, sFormName, sName, sLng, sDocVersion, out bAdd);

                if (bDeleteSK)
                {
                    if (bAdd)
                    {
                        rrAdd = CALLAZA_m_AddRpt(sFullPath, sTypeCode, sFormName, sName, sLng, iLng, sDocVersion);
                    }
                }

                // A language succeeds only when the delete step succeeded and any add returned
                // true. Otherwise "...F" is recorded and the overall result turns false, but the
                // remaining languages still run. An exception from either step is rethrown and
                // stops the remaining languages.
                if (bDeleteSK && rrAdd)
                {
                    callaza_a_alReturn.Add(sName + "...T");
                }
                else
                {
                    callaza_a_alReturn.Add(sName + "...F");
                    bResult = false;
                }

                #endregion

                #region ' CZECH '

                // Same steps as for Slovak, using name item [3] and the CZ folder.
                sLng = "CZ";
                iLng = 26;

                sName = callaza_a_alParams[3].ToString();
                sFullPath = sRptDirectoryPath + sLng + "\\";

                rrAdd = true;

                bool bDeleteCZ = CALLAZA_m_DeleteRpt(sTypeCode, sFormName, sName, sLng, sDocVersion, out bAdd);

                if (bDeleteCZ)
                {
                    if (bAdd)
                    {
                        rrAdd = CALLAZA_m_AddRpt(sFullPath, sTypeCode, sFormName, sName, sLng, iLng, sDocVersion);
                    }
                }

                if (bDeleteCZ && rrAdd)
                {
                    callaza_a_alReturn.Add(sName + "...T");
                }
                else
                {
                    callaza_a_alReturn.Add(sName + "...F");
                    bResult = false;
                }

                #endregion

                #region ' ENGLISH '

                // Same steps again, using name item [4] and the EN folder; this is always the
                // third and last entry added to callaza_a_alReturn.
                sLng = "EN";
                iLng = 3;

                sName = callaza_a_alParams[4].ToString();
                sFullPath = sRptDirectoryPath + sLng + "\\";

                rrAdd = true;

                bool bDeleteEN = CALLAZA_m_DeleteRpt(sTypeCode, sFormName, sName, sLng, sDocVersion, out bAdd);

                if (bDeleteEN)
                {
                    if (bAdd)
                    {
                        rrAdd = CALLAZA_m_AddRpt(sFullPath, sTypeCode, sFormName, sName, sLng, iLng, sDocVersion);
                    }
                }

                if (bDeleteEN && rrAdd)
                {
                    callaza_a_alReturn.Add(sName + "...T");
                }
                else
                {
                    callaza_a_alReturn.Add(sName + "...F");
                    bResult = false;
                }

                #endregion
            }
            catch (Exception exc)
            {
                throw exc;
            }

            return bResult;
        }

        /// <summary>
        /// Creates the layout record, uploads the .rpt file into the RDOC Template blob for the new
        /// DocCode, then writes the "rpt|lng|version" key into the U_CALLAZA_CODE field. The key
        /// must be written last, because CALLAZA_m_DeleteRpt and CALLAZA_m_ExistRptSAPMenu find
        /// layouts only by that key; a layout that fails before this step is not found again and is
        /// not replaced on the next run.
        /// </summary>
        private bool CALLAZA_m_AddRpt(string callaza_a_sPath, string callaza_a_sRpt, string callaza_a_sTypeCode, string callaza_a_sName, string callaza_a_sLng, int callaza_a_iLng, string callaza_a_sVersion)
        {
            bool bResult = false;

            try
            {
                // Counts existing layouts with this name; single quotes are doubled so the name
                // fits inside an SQL string literal.
                string sSQL = callaza_i_sSelectDocNameCount.Replace("callaza_parameter(DocName)", callaza_a_sName.Replace("'", "''"));
                // On a clash the add-on name is appended once, e.g. "Invoice" becomes "Invoice
                // (MyAddOn)"; the extended name is not checked again.
                if (CALLAZA_m_GetFirstValueFromRecord(sSQL) != "0")
                {
                    // ak uz taky nazov existuje, tak sa prida jeste za nazov nazov doplnku
                    callaza_a_sName += " (" + CALLAZA_p_AddOn.CALLAZA_p_MainAddOn.CALLAZA_p_AddOnName + ")";
                }

                // define a new Report object
                ReportLayoutsService oReportLayoutsService = (ReportLayoutsService)CALLAZA_p_SboCompany.GetCompanyService().GetBusinessService(ServiceTypes.ReportLayoutsService);
                ReportLayout oReportLayout = (ReportLayout)oReportLayoutsService.GetDataInterface(ReportLayoutsServiceDataInterfaces.rlsdiReportLayout);

                // set parameters
                oReportLayout.Name = callaza_a_sName;
                // Remarks receives the add-on name, while the author is the current user.
                oReportLayout.Remarks = CALLAZA_p_AddOn.CALLAZA_p_MainAddOn.CALLAZA_p_AddOnName;
                oReportLayout.language = callaza_a_iLng;
                oReportLayout.TypeCode = callaza_a_sTypeCode;
                oReportLayout.Author = CALLAZA_m_GetCurrentUserName();
                oReportLayout.Category = ReportLayoutCategoryEnum.rlcCrystal;

                // The service returns the new layout code, which keys both the blob upload and the
                // final key update.
                string sLayoutCode = ((ReportLayoutParams)oReportLayoutsService.AddReportLayout(oReportLayout)).LayoutCode;
                // The file path is the language folder, then the report name, then the configured
                // extension; e.g. "C:\Rpt\SK\" + "INV" + extension.
                string sRptPath = callaza_a_sPath + callaza_a_sRpt + CALLAZA_p_AddOn.CALLAZA_p_RptExtension;

                // Create blob object 
                CompanyService oCompanyService = CALLAZA_p_SboCompany.GetCompanyService();
                BlobParams oBlobParams = (BlobParams)oCompanyService.GetDataInterface(CompanyServiceDataInterfaces.csdiBlobParams);
                // The blob target is the Template column of the RDOC row whose DocCode equals the
                // new layout code.
                oBlobParams.Table = "RDOC";
                oBlobParams.Field = "Template";

                // provide index of the record
                BlobTableKeySegment oKeySegment = oBlobParams.BlobTableKeySegments.Add();
                oKeySegment.Name = "DocCode";
                oKeySegment.Value = sLayoutCode;

                // read file content
                FileStream reportFile = new FileStream(sRptPath, FileMode.Open, FileAccess.Read);
                int fileLen = (int)reportFile.Length;
                byte[] fileContent = new byte[fileLen];
                reportFile.Read(fileContent, 0, fileLen);
                reportFile.Close();

                // Set the 'big file' part
                Blob oBlob = (Blob)oCompanyService.GetDataInterface(CompanyServiceDataInterfaces.csdiBlob);
                oBlob.Content = Convert.ToBase64String(fileContent, 0, fileLen);

                // Save blob to the database 
                oCompanyService.SetBlob(oBlobParams, oBlob);

                // Key example: report "INV", language "SK" and version "2" give "INV|SK|2".
                sSQL = callaza_i_sSelectUpdateRDOC.Replace("callaza_parameter1", sLayoutCode);
                sSQL = sSQL.Replace("callaza_parameter2", callaza_a_sRpt + "|" + callaza_a_sLng + "|" + callaza_a_sVersion);

                string sErrMsg = "";

                // This overload does not throw, so a failed update is turned into an exception
                // that carries the layout name.
                bResult = CALLAZA_m_ExecSQLCommand(sSQL, out sErrMsg);
                if (!bResult)
                {
                    throw new Exception(callaza_a_sName + ": " + sErrMsg);
                }
            }
            catch (Exception exc)
            {
                // Errors leave this method prefixed with the layout name only once: a message that
                // already contains the name is rethrown as it is.
                if (exc.Message.IndexOf(callaza_a_sName) == -1)
                {
                    throw new Exception(callaza_a_sName + ": " + exc.Message);
                }
                else
                {
                    throw exc;
                }
            }

            return bResult;
        }

        /// <summary>
        /// Removes installed layouts of the same report and language whose version differs from
        /// callaza_a_sVersion. The match uses "rpt|lng|%", so every version is returned.
        /// callaza_a_bAdd comes back false when the current version is already present, so the
        /// caller skips the add. Returns false only when the fallback SQL delete fails.
        /// </summary>
        private bool CALLAZA_m_DeleteRpt(string callaza_a_sRpt, string callaza_a_sTypeCode, string callaza_a_sName, string callaza_a_sLng, string callaza_a_sVersion, out bool callaza_a_bAdd)
        {
            bool bResult = true;

            callaza_a_bAdd = true;

            try
            {
                string sSQL = callaza_i_sSelectRDOC.Replace("callaza_parameter2", callaza_a_sRpt + "|" + callaza_a_sLng + "|%");

                DataTable dtReportLayouts = CALLAZA_m_GetDataTable(sSQL);

                if (dtReportLayouts.Rows.Count > 0)
                {
                    ReportLayoutsService oReportLayoutsService = (ReportLayoutsService)CALLAZA_p_SboCompany.GetCompanyService().GetBusinessService(ServiceTypes.ReportLayoutsService);
                    ReportLayoutParams oReportLayoutParams = (ReportLayoutParams)oReportLayoutsService.GetDataInterface(ReportLayoutsServiceDataInterfaces.rlsdiReportLayoutParams);

                    string sLayoutCode;

                    foreach (DataRow drReportLayout in dtReportLayouts.Rows)
                    {
                        // Stripping the "rpt|lng|" prefix leaves the stored version. With version
                        // "2", "INV|SK|2" is kept and marks the add as unneeded, while "INV|SK|1"
                        // is deleted.
                        if (drReportLayout["U_CALLAZA_CODE"].ToString().Replace(callaza_a_sRpt + "|" + callaza_a_sLng + "|", "") == callaza_a_sVersion)
                        {
                            callaza_a_bAdd = false;     // ak uz taky report existuje v aktualnej verzii, netreba ho pridat ani vymazat
                            continue;
                        }

                        sLayoutCode = drReportLayout["DocCode"].ToString();

                        oReportLayoutParams.LayoutCode = sLayoutCode;

                        try
                        {
                            // The layout service removes the layout; if that throws, the row is
                            // deleted directly with SQL instead.
                            oReportLayoutsService.DeleteReportLayout(oReportLayoutParams);
                        }
                        catch
                        {
                            string sErrMsg = "";

                            sSQL = callaza_i_sSelectDeleteRDOC.Replace("callaza_parameter1", sLayoutCode);
                            if (!CALLAZA_m_ExecSQLCommand(sSQL, out sErrMsg))
                            {
                                bResult = false;
                            }

                            // After the first fallback the loop stops, whether or not the SQL
                            // delete succeeded, so any further rows in this result stay until a
                            // later run.
                            break;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                bResult = false;
                
                // Same naming rule as in CALLAZA_m_AddRpt: the report name is added to the message
                // only when it is not already there.
                if (exc.Message.IndexOf(callaza_a_sName) == -1)
                {
                    throw new Exception(callaza_a_sName + ": " + exc.Message);
                }
                else
                {
                    throw exc;
                }
            }

            return bResult;
        }

        /// <summary>
        /// Expects callaza_a_alParams to hold: [0] menu GUID, [1] report, [2] parent menu, [3..5]
        /// the SK/CZ/EN names, [6] version, and [7] sort position. The name follows the current
        /// message language; for any other language it stays empty. Only one entry is added to
        /// callaza_a_alReturn.
        /// </summary>
        public bool CALLAZA_m_SetRptSAPMenus(ArrayList callaza_a_alParams, ref ArrayList callaza_a_alReturn)
        {
            bool bResult = true;

            callaza_a_alReturn.Clear();

            try
            {
                string sMenuItemGUID = callaza_a_alParams[0].ToString();
                string sFather = callaza_a_alParams[2].ToString();
                string sRpt = callaza_a_alParams[1].ToString();
                string sVersion = callaza_a_alParams[6].ToString();
                // Item [7] is passed on as the menu sort position.
                string sDocType = callaza_a_alParams[7].ToString();

                string sName = "";
                // Only the current message language is handled, so each call installs one menu
                // entry, linked to the layout installed for that language.
                string sLng = CALLAZA_Lang.CALLAZA_p_MessagesLng;

                switch (sLng)
                {
                    case "SK":
                        sName = callaza_a_alParams[3].ToString();
                        break;
                    case "CZ":
                        sName = callaza_a_alParams[4].ToString();
                        break;
                    case "EN":
                        sName = callaza_a_alParams[5].ToString();
                        break;
                }

                bool rrResult = true;
                string sLayoutCode;

                // CALLAZA_m_ExistRptSAPMenu returns false, and a menu row is inserted, in two
                // cases. The first is when the menu has no layout link yet. The second is when no
                // layout exists for this report, language and version; then sLayoutCode is empty
                // and the new row gets an empty object key.
                if (!CALLAZA_m_ExistRptSAPMenu(sMenuItemGUID, sLng, sName, sRpt, sVersion, out sLayoutCode))
                {
                    rrResult = CALLAZA_m_AddRptSAPMenu(sMenuItemGUID, sFather, sName, sLng, sRpt, sVersion, sDocType, sLayoutCode);
                }

                if (rrResult)
                {
                    callaza_a_alReturn.Add(sName + "...T");
                }
                else
                {
                    callaza_a_alReturn.Add(sName + "...F");
                    bResult = false;
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }

            return bResult;
        }

        /// <summary>
        /// Inserts the OCMN menu row. The GUID is used as both the row key and the menu UID, and
        /// the sort order comes from callaza_a_sPos.
        /// </summary>
        private bool CALLAZA_m_AddRptSAPMenu(string callaza_a_sMenuItem, string callaza_a_sFather, string callaza_a_sName, string callaza_a_sLng, string callaza_a_sRpt, string callaza_a_sVersion, string callaza_a_sPos, string callaza_a_sLayoutCode)
        {
            bool bResult = false;

            try
            {
                string sErrMsg = "";

                string sSQL = callaza_i_sSelectInsertOCMN;
                // The GUID fills both the row key and the MenuUID. Only the name has its quotes
                // doubled; the other values go in unquoted.
                sSQL = sSQL.Replace("callaza_parameter(GUID)", callaza_a_sMenuItem);
                sSQL = sSQL.Replace("callaza_parameter(Name)", callaza_a_sName.Replace("'", "''"));
                sSQL = sSQL.Replace("callaza_parameter(Father)", callaza_a_sFather);
                sSQL = sSQL.Replace("callaza_parameter(MenuUID)", callaza_a_sMenuItem);
                sSQL = sSQL.Replace("callaza_parameter(ObjectKey)", callaza_a_sLayoutCode);
                sSQL = sSQL.Replace("callaza_parameter(SortOrder)", callaza_a_sPos);

                bResult = CALLAZA_m_ExecSQLCommand(sSQL, out sErrMsg);
                if (!bResult)
                {
                    throw new Exception(callaza_a_sName + ": " + sErrMsg);
                }
            }
            catch (Exception exc)
            {
                if (exc.Message.IndexOf(callaza_a_sName) == -1)
                {
                    throw new Exception(callaza_a_sName + ": " + exc.Message);
                }
                else
                {
                    throw exc;
                }
            }

            return bResult;
        }

        /// <summary>
        /// Looks up the layout for the exact "rpt|lng|version" key and compares it with the DocCode
        /// the menu row points to. No layout gives false with an empty code. A menu already
        /// pointing to that layout gives true. A menu pointing to another code is repointed and
        /// renamed, then gives true. An empty DocCode gives false with the layout code, so the
        /// caller inserts a row.
        /// </summary>
        private bool CALLAZA_m_ExistRptSAPMenu(string callaza_a_sMenuItem, string callaza_a_sLng, string callaza_a_sName, string callaza_a_sRpt, string callaza_a_sVersion, out string callaza_a_sLayoutCode)
        {
            bool bResult = false;
            callaza_a_sLayoutCode = "";

            try
            {
                string sSQL = callaza_i_sSelectRDOC.Replace("callaza_parameter2", callaza_a_sRpt + "|" + callaza_a_sLng + "|" + callaza_a_sVersion);

                DataTable dtReportLayouts = CALLAZA_m_GetDataTable(sSQL);

                if (dtReportLayouts.Rows.Count > 0)
                {
                    // When several layouts match, only the first row's DocCode is used.
                    callaza_a_sLayoutCode = dtReportLayouts.Rows[0]["DocCode"].ToString();

                    sSQL = callaza_i_sSelectOCMN.Replace("callaza_parameter1", callaza_a_sMenuItem);
                    string sLayoutCode = CALLAZA_m_GetFirstValueFromRecord(sSQL);      // DocCode

                    if (sLayoutCode == callaza_a_sLayoutCode)
                    {
                        bResult = true;
                    }
                    else 
                    {
                        // A non-empty code that differs means the menu still points to an older
                        // layout.
                        if (sLayoutCode != "")
                        {
                            string sErrMsg = "";

                            sSQL = callaza_i_sSelectUpdateOCMN.Replace("callaza_parameter1", callaza_a_sMenuItem);
                            sSQL = sSQL.Replace("callaza_parameter2", callaza_a_sLayoutCode);
                            sSQL = sSQL.Replace("callaza_parameter3", callaza_a_sName.Replace("'", "''"));

                            bResult = CALLAZA_m_ExecSQLCommand(sSQL, out sErrMsg);
                            if (!bResult)
                            {
                                throw new Exception(callaza_a_sName + ": " + sErrMsg);
                            }
                        }
                    }                      
                }
            }
            catch (Exception exc)
            {
                if (exc.Message.IndexOf(callaza_a_sName) == -1)
                {
                    throw new Exception(callaza_a_sName + ": " + exc.Message);
                }
                else
                {
                    throw exc;
                }
            }
           
            return bResult;
        }

        /// <summary>
        /// Each CALLAZA_p_RptSAPMenus value must hold at least seven '|'-separated fields;
        /// otherwise indexing values[6] throws. Every entry is processed even after a failure, and
        /// the result is the AND of all results. When the feature is off or the map is empty, the
        /// result is true.
        /// </summary>
        public bool CALLAZA_m_ChangeRptSAPMenu()
        {
            bool bResult = true;

            try
            {
                // With the feature flag off, nothing runs and the result stays true.
                if (CALLAZA_p_AddOn.CALLAZA_p_RptSAPMenu)
                {
                    if (CALLAZA_p_AddOn.CALLAZA_p_RptSAPMenus.Count > 0)
                    {
                        bResult = false;
                        
                        ArrayList alParams = new ArrayList();

                        string docTypeGUID;
                        string[] values;

                        ArrayList alReturn = new ArrayList();

                        bool rbResult = true;
                        bool rrResult;

                        foreach (DictionaryEntry dictionaryEntry in CALLAZA_p_AddOn.CALLAZA_p_RptSAPMenus)
                        {
                            docTypeGUID = dictionaryEntry.Key.ToString();
                            // The key becomes item [0], and value fields 0 to 6 become items [1]
                            // to [7]: report, parent menu, SK, CZ and EN names, version and sort
                            // position.
                            values = dictionaryEntry.Value.ToString().Split('|');

                            // The same lists are reused for every entry. CALLAZA_m_SetRptSAPMenus
                            // clears callaza_a_alReturn, so after the loop it holds only the last
                            // entry's line, and that line is not read here.
                            alParams.Clear();
                            alParams.Add(docTypeGUID);
                            alParams.Add(values[0]);
                            alParams.Add(values[1]);
                            alParams.Add(values[2]);
                            alParams.Add(values[3]);
                            alParams.Add(values[4]);
                            alParams.Add(values[5]);
                            alParams.Add(values[6]);
                            
                            // An exception from any entry stops the loop and is rethrown; a false
                            // result only clears the combined flag.
                            rrResult = CALLAZA_m_SetRptSAPMenus(alParams, ref alReturn);

                            rbResult &= rrResult;
                        }

                        bResult = rbResult;
                    }
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }

            return bResult;
        }

        #endregion
                
        #region ' COMPANY INFO '
        
        /// <summary>
        /// Empty virtual hook that a derived class may override.
        /// </summary>
        public virtual void CALLAZA_m_ReadStandardMessages()
        {

        }

        /// <summary>
        /// Returns the administration setting named by callaza_a_sCode as text; an unknown code
        /// gives "" and false. Each call fetches a fresh AdminInfo from the company service.
        /// </summary>
        public virtual bool CALLAZA_m_GetAdminInfo(string callaza_a_sCode, ref string callaza_a_sValue)
        {
            bool bResult = true;
            
            try
            {
                AdminInfo adminInfo = CALLAZA_p_SboCompany.GetCompanyService().GetAdminInfo();

                switch (callaza_a_sCode)
                {
                    case "ThousandsSeparator":
                        callaza_a_sValue = adminInfo.ThousandsSeparator;
                        break;
                    case "DecimalSeparator":
                        callaza_a_sValue = adminInfo.DecimalSeparator;
                        break;
                    case "DateTemplate":
                        // Numeric and enum settings are returned through ToString, so enum values
                        // come back as member names.
                        callaza_a_sValue = adminInfo.DateTemplate.ToString();
                        break;
                    case "DateSeparator":
                        callaza_a_sValue = adminInfo.DateSeparator;
                        break;
                    case "TimeTemplate":
                        callaza_a_sValue = adminInfo.TimeTemplate.ToString();
                        break;
                    case "LocalCurrency":
                        callaza_a_sValue = adminInfo.LocalCurrency;
                        break;
                    case "SystemCurrency":
                        callaza_a_sValue = adminInfo.SystemCurrency;
                        break;
                    case "DirectIndirectRate":
                        callaza_a_sValue = adminInfo.DirectIndirectRate.ToString();
                        break;
                    case "AccuracyofQuantities":
                        callaza_a_sValue = adminInfo.AccuracyofQuantities.ToString();
                        break;
                    case "PriceAccuracy":
                        callaza_a_sValue = adminInfo.PriceAccuracy.ToString();
                        break;
                    case "DisplayCurrencyontheRight":
                        // The Yes/No value becomes "True" or "False" by comparing it with tYES.
                        callaza_a_sValue = (adminInfo.DisplayCurrencyontheRight == BoYesNoEnum.tYES).ToString();
                        break;
                    case "TotalsAccuracy":
                        callaza_a_sValue = adminInfo.TotalsAccuracy.ToString();
                        break;
                    case "RateAccuracy":
                        callaza_a_sValue = adminInfo.RateAccuracy.ToString();
                        break;
                    case "PercentageAccuracy":
                        callaza_a_sValue = adminInfo.PercentageAccuracy.ToString();
                        break;
                    case "MeasuringAccuracy":
                        callaza_a_sValue = adminInfo.MeasuringAccuracy.ToString();
                        break;
                    case "CompanyName":
                        callaza_a_sValue = adminInfo.CompanyName;
                        break;
                    case "Country":
                        callaza_a_sValue = adminInfo.Country;
                        break;
                    case "PrintingHeader":
                        callaza_a_sValue = adminInfo.PrintingHeader;
                        break;
                    case "FederalTaxID":
                        callaza_a_sValue = adminInfo.FederalTaxID;
                        break;
                    case "FederalTaxID2":
                        callaza_a_sValue = adminInfo.FederalTaxID2;
                        break;
                    case "AdditionalIdNumber":
                        callaza_a_sValue = adminInfo.AdditionalIdNumber;
                        break;
                    case "PhoneNumber1":
                        callaza_a_sValue = adminInfo.PhoneNumber1;
                        break;
                    default:
                        callaza_a_sValue = "";
                        bResult = false;
                        break;
                }
            }
            catch (Exception exc)
            {
                // Because the value is passed by ref, the caller's variable is already "" when the
                // exception reaches it.
                callaza_a_sValue = "";
                bResult = false;

                throw exc;
            }

            return bResult;
        }
        /// <summary>
        /// Supports only "EnableAccountSegmentation", returned as bool.TrueString or
        /// bool.FalseString; any other code gives "" and false.
        /// </summary>
        public virtual bool CALLAZA_m_GetCompanyInfo(string callaza_a_sCode, ref string callaza_a_sValue)
        {
            bool bResult = true;

            try
            {
                CompanyInfo companyInfo = CALLAZA_p_SboCompany.GetCompanyService().GetCompanyInfo();

                if (callaza_a_sCode == "EnableAccountSegmentation")
                {
                    BoYesNoEnum bVal = companyInfo.EnableAccountSegmentation;

                    if (bVal == BoYesNoEnum.tYES)
                    {
                        callaza_a_sValue = bool.TrueString;
                    }
                    else
                    {
                        callaza_a_sValue = bool.FalseString;
                    }
                }
                else
                {
                    callaza_a_sValue = "";
                    bResult = false;
                }
            }
            catch (Exception exc)
            {
                callaza_a_sValue = "";
                bResult = false;

                throw exc;
            }

            return bResult;
        }

        /// <summary>
        /// The base version never finds a value; a derived class can override it.
        /// </summary>
        public virtual bool CALLAZA_m_GetPeriodCategoryInfo(string callaza_a_sCode, int callaza_a_iYear, ref string callaza_a_sValue)
        {
            callaza_a_sValue = "";

            return false;
        }

        #endregion

        #region ' GLOBAL '

        /// <summary>
        /// Runs a single statement and rethrows on failure. A new recordset is created per call and
        /// released in finally on both paths.
        /// </summary>
        public void CALLAZA_m_ExecSQLCommand(string callaza_a_sSQLCommand)
        {
            Recordset oRec = null;

            try
            {
                // Each of the three SQL helpers sets the US culture before running its query.
                CALLAZA_p_AddOn.CALLAZA_m_SetCultureInfoUS();
                
                oRec = (Recordset)CALLAZA_p_SboCompany.GetBusinessObject(BoObjectTypes.BoRecordset);
                oRec.DoQuery(callaza_a_sSQLCommand);

                return;
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                if (oRec != null)
                {
                    // Releasing the COM object frees the recordset at once instead of waiting for
                    // garbage collection.
                    if (Marshal.IsComObject(oRec)) Marshal.ReleaseComObject(oRec);
                    oRec = null;
                }
            }
        }
        /// <summary>
        /// Reports failure through the return value and callaza_a_sErrMsg instead of throwing.
        /// </summary>
        public bool CALLAZA_m_ExecSQLCommand(string callaza_a_sSQLCommand, out string callaza_a_sErrMsg)
        {
            bool bResult = false;

            callaza_a_sErrMsg = "";

            Recordset oRec = null;

            try
            {
                CALLAZA_p_AddOn.CALLAZA_m_SetCultureInfoUS();
                
                oRec = (Recordset)CALLAZA_p_SboCompany.GetBusinessObject(BoObjectTypes.BoRecordset);
                oRec.DoQuery(callaza_a_sSQLCommand);

                bResult = true;
            }
            catch (Exception exc)
            {
                // Only the exception message is kept, and the result stays false.
                callaza_a_sErrMsg = exc.Message;
            }
            finally
            {
                if (oRec != null)
                {
                    if (Marshal.IsComObject(oRec)) Marshal.ReleaseComObject(oRec);
                    oRec = null;
                }
            }

            return bResult;
        }
        /// <summary>
        /// Runs several statements, split on _sSelectDelim with empty pieces dropped, as one unit.
        /// If the company is already in a transaction, the statements join it and the caller keeps
        /// control of commit and rollback. Otherwise a transaction is started here, committed after
        /// the last statement, or rolled back on the first error.
        /// </summary>
        public bool CALLAZA_m_ExecSQLCommandH(string callaza_a_sSQLCommand, out string callaza_a_sErrMsg)
        {
            bool bResult = false;

            callaza_a_sErrMsg = "";

            Recordset oRec = null;

            bool bInTransaction = false;

            try
            {
                CALLAZA_p_AddOn.CALLAZA_m_SetCultureInfoUS();
                
                string[] asSQLCommands = callaza_a_sSQLCommand.Split(_sSelectDelim, StringSplitOptions.RemoveEmptyEntries);

                // An empty or delimiter-only command runs nothing and returns false with an empty
                // error message.
                if (asSQLCommands.Length > 0)
                {
                    if (CALLAZA_p_SboCompany.InTransaction)
                    {
                        bInTransaction = true;
                    }
                    else
                    {
                        CALLAZA_p_SboCompany.StartTransaction();
                    }

                    int iCount = 0;

                    for (int i = 0; i < asSQLCommands.Length; i++)
                    {
                        oRec = (Recordset)CALLAZA_p_SboCompany.GetBusinessObject(BoObjectTypes.BoRecordset);
                        oRec.DoQuery(asSQLCommands[i]);

                        iCount++;
                    }

                    // Each iteration either completes or jumps to the catch, so reaching this line
                    // means all statements ran.
                    bResult = (iCount == asSQLCommands.Length);

                    if (!bInTransaction)
                    {
                        CALLAZA_p_SboCompany.EndTransaction(BoWfTransOpt.wf_Commit);
                    }
                }
            }
            catch (Exception exc)
            {
                callaza_a_sErrMsg = exc.Message;

                if (!bInTransaction)
                {
                    try
                    {
                        // A failing rollback is ignored so that callaza_a_sErrMsg keeps the
                        // original query error.
                        CALLAZA_p_SboCompany.EndTransaction(BoWfTransOpt.wf_RollBack);
                    }
                    catch { }
                }
            }
            finally
            {
                if (oRec != null)
                {
                    if (Marshal.IsComObject(oRec)) Marshal.ReleaseComObject(oRec);
                    oRec = null;
                }
            }

            return bResult;
        }

        /// <summary>
        /// Converts text according to kodovanie: "852" re-encodes to code page 852, "" strips
        /// accents, and any other value returns "". An empty input is returned unchanged. With
        /// EscSeqDoSuboru set, any non-empty kodovanie also returns the input unchanged.
        /// </summary>
        public string CALLAZA_m_PrekodujRetazec(string originString, string kodovanie, bool EscSeqDoSuboru)
        {
            string retVal = "";

            if (originString == "")
            {
                return originString;
            }

            if (EscSeqDoSuboru && kodovanie != "")
            {
                return originString;
            }

            switch (kodovanie)
            {
                #region ' ASCII '

                case "852":
                    // Each resulting byte becomes a char with the same numeric value, so the
                    // string carries one code page 852 byte per char; b starts zeroed, so += acts
                    // as plain assignment.
                    byte[] a = System.Text.Encoding.GetEncoding(852).GetBytes(originString);
                    char[] b = new char[a.Length];
                    for (int i = 0; i < a.Length; i++)
                    {
                        b[i] += (char)a[i];
                        retVal += b[i].ToString();
                    }
                    break;

                #endregion

                #region ' WINDOWS '

                case "":
                    // The two strings have the same length and are matched by index. Each letter
                    // found in the first is replaced by the letter at the same position in the
                    // second, e.g. "Žilina" becomes "Zilina"; all other characters are copied.
                    string bb = "ľščťžýáíéňäôúďĽŠČŤŽÝÁÍÉŇÄÔÚĎüÜâÂůŮćĆëËőŐîÎźŹĺĹśŚöÖóÓěĚăĂżŻńŃŕŔűŰřŘ";
                    string cc = "lsctzyaienaoudLSCTZYAIENAOUDuUaAuUcCeEoOiIzZlLsSoOoOeEaAzZnNrRuUrR";
                    char[] aa = originString.ToCharArray();
                    int x;
                    for (int i = 0; i < aa.Length; i++)
                    {
                        if ((x = bb.IndexOf(aa[i])) > -1) { aa[i] = cc.ToCharArray()[x]; }
                        retVal += aa[i].ToString();
                    }
                    break;

                #endregion

                #region ' DEFAULT '

                // Any other encoding leaves retVal empty.
                default:
                    break;

                #endregion
            }

            return retVal;
        }

        /// <summary>
        /// Splits at the first "." only: "12.50" gives "12" and "50", "12." gives "12" and "", ".5"
        /// gives "" and "5", and "12" gives "12" and "". A comma is not treated as a separator, and
        /// a null input throws.
        /// </summary>
        public void CALLAZA_m_RozdelCisloDecimal(string callaza_a_sCislo, out string callaza_a_sCelaCast, out string callaza_a_sDesatinnaCast)
        {
            callaza_a_sCelaCast = "";
            callaza_a_sDesatinnaCast = "";

            try
            {
                int iIndex = callaza_a_sCislo.IndexOf(".");

                if (iIndex > -1)
                {
                    callaza_a_sCelaCast = callaza_a_sCislo.Substring(0, iIndex);
                    if (iIndex < callaza_a_sCislo.Length - 1)
                    {
                        callaza_a_sDesatinnaCast = callaza_a_sCislo.Substring(iIndex + 1);
                    }
                }
                else
                {
                    callaza_a_sCelaCast = callaza_a_sCislo;
                    callaza_a_sDesatinnaCast = "";
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
               
        /// <summary>
        /// Returns the first value of the fixed user query, as text.
        /// </summary>
        public string CALLAZA_m_GetUserRef()
        {
            string sResult = "";

            try
            {
                sResult = CALLAZA_m_GetFirstValueFromRecord(callaza_i_sSelectUserRef);
            }
            catch (Exception exc)
            {
                throw exc;
            }

            return sResult;
        }

        /// <summary>
        /// Uses the assembly of the method that called this one, so the answer depends on the
        /// caller. "Company" returns the first AssemblyCompanyAttribute, and "AssemblyName" returns
        /// the simple name. Any other key, or any error, gives ""; one such error is an assembly
        /// without a company attribute, where indexing the empty array throws.
        /// </summary>
        public string CALLAZA_m_GetAssemblyAttribute(string callaza_a_sKey)
        {
            string sResult = "";

            try
            {
                Assembly oAssembly = Assembly.GetCallingAssembly();

                if (oAssembly != null)
                {
                    switch (callaza_a_sKey)
                    {
                        case "Company":
                            object[] companyAttributes = oAssembly.GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                            if (companyAttributes != null)
                            {
                                sResult = ((AssemblyCompanyAttribute)companyAttributes[0]).Company;
                            }
                            break;
                        case "AssemblyName":
                            sResult = oAssembly.GetName().Name;
                            break;
                    }
                }
            }
            catch { }

            return sResult;
        }

        /// <summary>
        /// Mode "2007" or "2004" picks the query template. For any other mode the SQL stays empty,
        /// the replacements change nothing, and an empty command is passed on. Placeholders 1 to 3
        /// receive the version table, the add-on code and the key.
        /// </summary>
        public string CALLAZA_m_GetVerAttribute(string callaza_a_sMode, string callaza_a_sVersionTable, string callaza_a_sKey)
        {
            string sResult = "";

            try
            {
                string sSQL = "";

                switch (callaza_a_sMode)
                {
                    case "2007":
                        sSQL = callaza_i_sSelectVER_2007;
                        break;
                    case "2004":
                        sSQL = callaza_i_sSelectVER_2004;
                        break;
                }

                sSQL = sSQL.Replace("callaza_parameter1", callaza_a_sVersionTable);
                sSQL = sSQL.Replace("callaza_parameter2", CALLAZA_p_AddOn.CALLAZA_p_AddOnCode);
                sSQL = sSQL.Replace("callaza_parameter3", callaza_a_sKey);

                sResult = CALLAZA_m_GetFirstValueFromRecord(sSQL);
            }
            catch (Exception exc)
            {
                throw exc;
            }

            return sResult;
        }

        public bool CALLAZA_m_ExistAddonSP()
        {
            bool bResult = false;

            try
            {
                string sSQL = callaza_i_sSelectExistAddonSP.Replace("callaza_parameter", CALLAZA_p_AddOn.CALLAZA_p_AddOnCode);
                // True only when the count query for the add-on code parses to a number above
                // zero.
                bResult = CALLAZA_m_ParseInt(CALLAZA_m_GetFirstValueFromRecord(sSQL)) > 0;
            }
            catch (Exception exc)
            {
                throw exc;
            }

            return bResult;
        }

        #endregion

        #region ' PARAMETERS '

        /// <summary>
        /// Loads the whole settings table on every call and returns the named column of its first
        /// row; no rows or an unknown column gives "".
        /// </summary>
        public string CALLAZA_m_GetNastavenia(string callaza_a_sCode)
        {
            string sResult = "";

            try
            {
                DataTable dt = CALLAZA_m_GetNastavenia();

                if (dt.Rows.Count > 0 && dt.Columns.Contains(callaza_a_sCode))
                {
                    sResult = dt.Rows[0][callaza_a_sCode].ToString();
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }

            return sResult;
        }

        #endregion

        #region ' DBDATA '

        /// <summary>
        /// Works in two steps. The template, filled with the settings table name, returns the text
        /// of another query as its first value. That second query is then run, and its table is
        /// returned. An empty template skips both steps and returns an empty table.
        /// </summary>
        public DataTable CALLAZA_m_GetNastavenia()
        {
            DataTable dtResult = new DataTable();

            try
            {
                string sSQL = callaza_i_sSelectNastavenia.Replace("callaza_parameter", CALLAZA_p_AddOn.CALLAZA_p_TableNAS);

                if (sSQL != "")
                {
                    sSQL = CALLAZA_m_GetFirstValueFromRecord(sSQL);

                    dtResult = CALLAZA_m_GetDataTable(sSQL);
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }

            return dtResult;
        }

        /// <summary>
        /// Same lookup as CALLAZA_m_GetNastavenia(string), but reading from the table returned by
        /// the parameterless CALLAZA_m_GetNastaveniaMain.
        /// </summary>
        public string CALLAZA_m_GetNastaveniaMain(string callaza_a_sCode)
        {
            string sResult = "";

            try
            {
                DataTable dt = CALLAZA_m_GetNastaveniaMain();

                if (dt.Rows.Count > 0 && dt.Columns.Contains(callaza_a_sCode))
                {
                    sResult = dt.Rows[0][callaza_a_sCode].ToString();
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }

            return sResult;
        }

        #endregion
    }
}

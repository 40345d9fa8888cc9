/*
 * Sets up the banking segment of the add-on on top of a shared base class. The constructor first
 * reads version data from embedded XML resources and compares it with the versions stored in the
 * company database. It then checks licences and loads module, submodule and report tables, and
 * only if both the main add-on and this segment pass does it build the menu, create
 * CALLAZA_SAPFORM and register UI events. Every embedded resource is read through one helper,
 * which finds it by namespace-prefixed name and decrypts it when the caller and the security flag
 * both ask. Results go to base-class properties and a few read-only properties used later by
 * forms, which a name-based factory override creates.
 */
using System;
using System.IO;
using System.Data;
using System.Reflection;

using System.Resources;

using CALLAZA.Base;
using CALLAZA.Base.MainAddOn;

namespace CALLAZA.BANKA
{
    public class CALLAZA_AddOn : CALLAZA.Base.AddOn.CALLAZA_AddOn
    {
        /// <summary>
        /// Prefix joined to each resource name below to form the manifest resource name, e.g.
        /// "CALLAZA.BANKA." + "Resources.CALLAZA_Company.xml".
        /// </summary>
        private string callaza_i_sProjectNamespace = "CALLAZA.BANKA.";

        private string callaza_i_sErrMsg = string.Empty;

        /// <summary>
        /// Names of the embedded XML resources, relative to the project namespace; the SP, OB,
        /// Modul and Rpt resources are read with decryption requested, Company and Addon without.
        /// </summary>
        private string callaza_i_sResourceCompany = "Resources.CALLAZA_Company.xml";
        private string callaza_i_sResourceSP = "Resources.CALLAZA_SP.xml";
        private string callaza_i_sResourceOB = "Resources.CALLAZA_OB.xml";
        private string callaza_i_sResourceAddOn = "Resources.CALLAZA_Addon.xml";
        private string callaza_i_sResourceModul = "Resources.CALLAZA_Modul.xml";
        private string callaza_i_sResourceRpt = "Resources.CALLAZA_Rpt.xml";

        /// <summary>
        /// Records which version table held this segment's row: the first flag for the table named
        /// by CALLAZA_p_TableSEGMXX, the second for the fallback prefix + "VER" table; both are
        /// reset at the start of CALLAZA_m_GetDBInfo.
        /// </summary>
        private bool callaza_i_bExist88MainAddOn;
        private bool callaza_i_bExist2007;

        private string callaza_i_sCurrentFormName = string.Empty;

        /// <summary>
        /// Name of the version table probed last in CALLAZA_m_GetDBInfo; it ends as the fallback
        /// table whenever the first lookup fails.
        /// </summary>
        private string callaza_i_sAddOnVersionTable = string.Empty;

        /// <summary>
        /// When true, a failed overall check also clears CALLAZA_p_CompanyTestOK even if the
        /// company test itself passed; nothing in this class changes it from true.
        /// </summary>
        private bool callaza_i_bCompanyForceGen = true;

        /// <summary>
        /// Copied from the main add-on in CALLAZA_m_GeneralCompanyInfo, so these stay at their
        /// defaults until the constructor reaches that call.
        /// </summary>
        private string callaza_i_sLocalCurrency = "";
        private string callaza_i_sHomeCountry = "";
        private bool callaza_i_bDirectRate;
        private bool callaza_i_bFunctionality88;


        private CALLAZA_Bussiness callaza_i_clsBussiness;

        #region Ostatne

        /// <summary>
        /// Filled by CALLAZA_m_AddOnSpecific from company and admin settings at the end of
        /// construction.
        /// </summary>
        private bool callaza_i_bEnableAccountSegmentation;
        private string callaza_i_sAccountSegmentsSeparator = "";


        #endregion

        #region procedúry
        /// <summary>
        /// The order of steps matters: security must be set before any encrypted resource is read,
        /// the business object must exist before CALLAZA_m_GetDBInfo and later calls use it, and
        /// the version checks must finish before the activity test that gates menu and event setup.
        /// </summary>
        public CALLAZA_AddOn(
            string callaza_a_sMainCode,
            CALLAZA.Base.MainAddOn.CALLAZA_MainAddOn callaza_a_clsMainAddOn,
            string callaza_a_sAddOnName,
            string callaza_a_sAddOnPrefix,
            string callaza_a_sConnectMode,
            string callaza_a_sApplicationStartUpPath,
            string callaza_a_sFormsDirectory,
            string callaza_a_sMenuDirectory,
            string callaza_a_sCodeListDirectory,
            string callaza_a_sHelpDirectory,
            string callaza_a_sMessagesDirectory,
            string callaza_a_sReportsDirectory,
            string callaza_a_sRptDirectory,
            string callaza_a_sSchemaDirectory,
            string callaza_a_sSqlSourceDirectory,
            string callaza_a_sImagesDirectory,
            string callaza_a_sTemplatesDirectory,
            string callaza_a_sPrefixNamespace2,
            string callaza_a_sAddOnCode,
            int callaza_a_iTablePrefix) :
            base(
            callaza_a_sMainCode,
            callaza_a_clsMainAddOn,
            callaza_a_sAddOnName,
            callaza_a_sAddOnPrefix,
            callaza_a_sConnectMode,
            callaza_a_sApplicationStartUpPath,
            callaza_a_sFormsDirectory,
            callaza_a_sMenuDirectory,
            callaza_a_sCodeListDirectory,
            callaza_a_sHelpDirectory,
            callaza_a_sMessagesDirectory,
            callaza_a_sReportsDirectory,
            callaza_a_sRptDirectory,
            callaza_a_sSchemaDirectory,
            callaza_a_sSqlSourceDirectory,
            callaza_a_sImagesDirectory,
            callaza_a_sTemplatesDirectory,
            callaza_a_sPrefixNamespace2,
            callaza_a_sAddOnCode,
            callaza_a_iTablePrefix
            )
        {
            // The base class gets the same namespace prefix the resource helper here reads from
            // the private field.
            CALLAZA_p_ProjectNamespace = callaza_i_sProjectNamespace;

            // Reads only the unencrypted Addon resource, so it can run before the business object
            // and its crypting helper exist.
            CALLAZA_m_GetAddOnInfo();
            // Passing true means CALLAZA_p_Sec is always set, so later reads that ask for
            // decryption take the decrypt path.
            CALLAZA_m_SetSecurity(true);

            CALLAZA_m_HandleUserForms(true);

            // Created here because standard messages, the version-table checks and the decryption
            // in later resource reads all go through this object.
            callaza_i_clsBussiness = new CALLAZA_Bussiness(this);
            CALLAZA_p_Bussiness.CALLAZA_m_ReadStandardMessages();

            // Fills the test flags and CALLAZA_p_AddOnActive that the check below depends on.
            CALLAZA_m_GetDBInfo();

            // Set before CALLAZA_m_UseDemoSetting so that licences are actually verified there
            // instead of the check being short-circuited.
            CALLAZA_p_VerifyLicence = true;
            CALLAZA_m_UseDemoSetting();
            CALLAZA_m_GeneralCompanyInfo();

            // These flags are set even when the segment stays inactive; they only take effect
            // through the registration calls inside the check below.
            CALLAZA_p_RegisteredAppEvent = true;
            CALLAZA_p_RegisteredMenuEvent = true;
            CALLAZA_p_RegisteredItemEvent = true;
            CALLAZA_p_RegisteredFormDataEvent = true;
            CALLAZA_p_RegisteredRightClickEvent = true;
            CALLAZA_p_RegisteredToolBarEventForSAPFORM = true;

            // Menu, form and event setup happen only when the main add-on reports success and this
            // segment was active in the database and passed every version test.
            if (callaza_a_clsMainAddOn.CALLAZA_p_AddOnAllOK && CALLAZA_p_AddOnActive)
            {
                CALLAZA_m_RefreshMenu();
                CALLAZA_m_CreateForm("CALLAZA_SAPFORM", this);

                CALLAZA_m_RegistryEvents(
                    CALLAZA_p_RegisteredAppEvent,
                    CALLAZA_p_RegisteredMenuEvent,
                    CALLAZA_p_RegisteredItemEvent,
                    CALLAZA_p_RegisteredFormDataEvent,
                    CALLAZA_p_RegisteredRightClickEvent);

                CALLAZA_m_RegistryEvents_StatusBarEvent(true);
            }
        }

        /// <summary>
        /// Business helper created in the constructor; null until that point, so base-class code
        /// called earlier must not reach it.
        /// </summary>
        public CALLAZA_Bussiness CALLAZA_p_Bussiness { get { return callaza_i_clsBussiness; } }

        public string CALLAZA_p_CurrentFormName
        {
            get { return callaza_i_sCurrentFormName; }
            set { callaza_i_sCurrentFormName = value; }
        }

        public string CALLAZA_p_LocalCurrency { get { return callaza_i_sLocalCurrency; } }

        public string CALLAZA_p_HomeCountry { get { return callaza_i_sHomeCountry; } }

        public bool CALLAZA_p_DirectRate { get { return callaza_i_bDirectRate; } }

        public bool CALLAZA_p_Functionality88 { get { return callaza_i_bFunctionality88; } }

        public bool CALLAZA_p_EnableAccountSegmentation { get { return callaza_i_bEnableAccountSegmentation; } }

        /// <summary>
        /// Unlike the other values here this one is settable from outside, so later code can
        /// replace the separator chosen in CALLAZA_m_AddOnSpecific.
        /// </summary>
        public string CALLAZA_p_AccountSegmentsSeparator
        {
            get { return callaza_i_sAccountSegmentsSeparator; }
            set { callaza_i_sAccountSegmentsSeparator = value; }
        }

        /// <summary>
        /// Keeps the created menu in CALLAZA_p_Menu so CALLAZA_m_LanguageChangedSegment can reload
        /// the same instance.
        /// </summary>
        protected override CALLAZA.Base.Menu.CALLAZA_Menu CALLAZA_m_LoaderCallazaMenu(string callaza_a_sMenuName)
        {
            CALLAZA_p_Menu = new CALLAZA_SAPMENU(this, callaza_a_sMenuName);
            return CALLAZA_p_Menu;
        }

        /// <summary>
        /// Reloads the menu only if one was built, which happens only when the segment passed its
        /// checks, then rereads the standard messages in the new language.
        /// </summary>
        public override void CALLAZA_m_LanguageChangedSegment()
        {
            CALLAZA_m_LanguageChanged();

            if (CALLAZA_p_Menu != null)
                CALLAZA_p_Menu.CALLAZA_m_LoadCallazaMenu();

            CALLAZA_p_Bussiness.CALLAZA_m_ReadStandardMessages();
        }

        /// <summary>
        /// Takes the application mode from the main add-on; in DEBUGDF mode it shares the main
        /// add-on's log writer and writes a start line with a timestamp, the add-on code and a
        /// padded marker.
        /// </summary>
        private void CALLAZA_m_SetSecurity(bool callaza_a_bSecurity)
        {
            CALLAZA_p_ApplicationMode = CALLAZA_p_MainAddOn.CALLAZA_p_ApplicationMode;

            if (CALLAZA_p_ApplicationMode == "DEBUGDF")
            {
                CALLAZA_p_LogDEBUGDF = CALLAZA_p_MainAddOn.CALLAZA_p_LogDEBUGDF;
                CALLAZA_p_LogDEBUGDF.WriteLine(System.DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss", System.Globalization.DateTimeFormatInfo.InvariantInfo)
                    + "\t" + CALLAZA_p_AddOnCode + "\t" + "Start segment".PadRight(16) + "\t" + "".PadRight(20, '='));
                // Flushed at once so the start marker is on disk even if later steps fail.
                CALLAZA_p_LogDEBUGDF.Flush();
            }

            // Either the argument or RELEASE mode turns security on; nothing here turns it off, so
            // a value set earlier on the object would stay.
            if (callaza_a_bSecurity || CALLAZA_p_ApplicationMode == "RELEASE")
            {
                CALLAZA_p_Sec = true;
            }
        }

        /// <summary>
        /// Returns null when no manifest resource has the prefixed name, and callers check for
        /// that; otherwise it returns a DataSet filled from the resource.
        /// </summary>
        private DataSet CALLAZA_m_GetResourceDataset(string callaza_a_sResourceName, string callaza_a_sSchemaName, bool callaza_a_bCrypted)
        {
            string sResname = string.Empty;
            DataSet d = null;

            System.IO.Stream stmRes = null;

            try
            {
                Assembly objAssembly;
                objAssembly = Assembly.GetExecutingAssembly();

                sResname = callaza_i_sProjectNamespace + callaza_a_sResourceName;
                stmRes = objAssembly.GetManifestResourceStream(sResname);

                if (stmRes != null)
                {
                    // Decrypts only when the caller asks and security is on; in every other case
                    // the stream is read as plain XML, even for a resource requested as encrypted.
                    if (callaza_a_bCrypted && CALLAZA_p_Sec)
                    {
                        // The whole stream is decrypted to a string and then parsed through a
                        // StringReader, so the DataSet never reads the encrypted stream itself.
                        string sData = CALLAZA_p_Bussiness.CALLAZA_p_GlobalCrypting.CALLAZA_m_DecryptDataG("A", stmRes);
                        stmRes.Close();
                        StringReader sr = new StringReader(sData);

                        //Dataset plnime zo vstupného súboru
                        d = new DataSet();

                        // A schema is applied only when a name is given and the file exists in the
                        // schema directory; otherwise ReadXml infers the structure from the data.
                        if (!string.IsNullOrEmpty(callaza_a_sSchemaName) && File.Exists(CALLAZA_p_SchemaDirectoryPath + callaza_a_sSchemaName))
                        {
                            d.ReadXmlSchema(CALLAZA_p_SchemaDirectoryPath + callaza_a_sSchemaName);
                        }

                        d.ReadXml(sr, System.Data.XmlReadMode.Auto);
                        sr.Close();
                    }
                    else
                    {
                        d = new DataSet();

                        if (!string.IsNullOrEmpty(callaza_a_sSchemaName) && File.Exists(CALLAZA_p_SchemaDirectoryPath + callaza_a_sSchemaName))
                        {
                            d.ReadXmlSchema(CALLAZA_p_SchemaDirectoryPath + callaza_a_sSchemaName);
                        }

                        d.ReadXml(stmRes);
                        stmRes.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
            return d;
        }

        /// <summary>
        /// Copies version and owner fields from the first row of the Addon table; the resource must
        /// have that table with at least one row, or the lookup throws and the constructor stops.
        /// </summary>
        private void CALLAZA_m_GetAddOnInfo()
        {
            try
            {
                DataSet dataSet = CALLAZA_m_GetResourceDataset(callaza_i_sResourceAddOn, "", false);

                if (dataSet != null)
                {
                    CALLAZA_p_AddOnDataset = dataSet;

                    DataRow row = dataSet.Tables["Addon"].Rows[0];

                    CALLAZA_p_AddOnOwner = row["owner"].ToString();
                    CALLAZA_p_AddOnOldPath = row["oldpath"].ToString();
                    CALLAZA_p_AddOnOldName = row["oldname"].ToString();
                    CALLAZA_p_AddOnVersion = row["addonversion"].ToString();
                    // These embedded file versions are what CALLAZA_m_GetDBInfo compares with the
                    // versions stored in the database.
                    CALLAZA_p_CompanyFileVersion = row["cmpversion"].ToString();
                    CALLAZA_p_CompanySPFileVersion = row["spversion"].ToString();
                    CALLAZA_p_CompanyOBFileVersion = row["obversion"].ToString();

                    dataSet.Dispose();
                }
            }
            catch (Exception uex)
            {
                throw uex;
            }
        }

        /// <summary>
        /// Resets every test and activity flag to false or empty first, so if any step throws, the
        /// segment is left unverified and inactive.
        /// </summary>
        private void CALLAZA_m_GetDBInfo()
        {

            callaza_i_bExist88MainAddOn = false;
            callaza_i_bExist2007 = false;

            CALLAZA_p_AddonVersionChanged = false;

            CALLAZA_p_CompanyTestOK = false;
            CALLAZA_p_CompanySPTestOK = false;
            CALLAZA_p_CompanyOBTestOK = false;

            CALLAZA_p_CompanyCLTestOK = false;
            CALLAZA_p_CompanyCLVersionEx = "";
            CALLAZA_p_CompanyCLVersionReq = "";

            CALLAZA_p_CLCTestOK = false;
            CALLAZA_p_CLCEx = "";
            // The required localization code is taken from the main add-on, so every segment is
            // checked against the same value.
            CALLAZA_p_CLCReq = CALLAZA_p_MainAddOn.CALLAZA_p_CLCReq;

            CALLAZA_p_AddOnWasAllOK = false;
            CALLAZA_p_AddOnWasActive = false;

            CALLAZA_p_AddOnAllOK = false;
            CALLAZA_p_AddOnActive = false;

            try
            {
                string AddOnVersion = "";
                string SPVersion = "";
                string OBVersion = "";

                var dataSet = default(DataSet);
                var hData = new System.Collections.Hashtable();

                callaza_i_sAddOnVersionTable = CALLAZA_p_TableSEGMXX;
                // Looks first in the version table named by CALLAZA_p_TableSEGMXX; the hashtable
                // comes back filled with the stored versions under the keys ad, sp, ob, cl, clc
                // and akt.
                callaza_i_bExist88MainAddOn = CALLAZA_p_Bussiness.CALLAZA_m_CheckVersionTable88(callaza_i_sAddOnVersionTable, CALLAZA_p_AddOnCode, false, ref hData);

                if (callaza_i_bExist88MainAddOn)
                {
                    AddOnVersion = hData["ad"].ToString();
                    SPVersion = hData["sp"].ToString();
                    OBVersion = hData["ob"].ToString();

                    CALLAZA_p_CompanyCLVersionEx = hData["cl"].ToString();
                    CALLAZA_p_CLCEx = hData["clc"].ToString();

                    // The segment counts as previously active only if the stored flag is exactly
                    // "Y".
                    CALLAZA_p_AddOnWasActive = hData["akt"].ToString().Equals("Y");
                }
                else
                {
                    // Fallback lookup in the prefix + "VER" table when the first table has no row
                    // for this add-on code.
                    callaza_i_sAddOnVersionTable = CALLAZA_p_PrefixNamespace + "VER";
                    callaza_i_bExist2007 = CALLAZA_p_Bussiness.CALLAZA_m_CheckVersionTable2007(callaza_i_sAddOnVersionTable, CALLAZA_p_AddOnCode, ref hData);

                    if (callaza_i_bExist2007)
                    {
                        AddOnVersion = hData["ad"].ToString();
                        SPVersion = hData["sp"].ToString();
                        OBVersion = hData["ob"].ToString();

                        CALLAZA_p_CompanyCLVersionEx = hData["cl"].ToString();
                        CALLAZA_p_CLCEx = hData["clc"].ToString();

                        CALLAZA_p_AddOnWasActive = hData["akt"].ToString().Equals("Y");
                    }
                }

                // If neither table has a row, the stored version stays empty, so any non-empty
                // embedded version counts as a change. Example: stored "1.2" and embedded "1.3"
                // give true.
                CALLAZA_p_AddonVersionChanged = !string.Equals(AddOnVersion, CALLAZA_p_AddOnVersion);

                dataSet = CALLAZA_m_GetResourceDataset(callaza_i_sResourceCompany, "", false);
                if (dataSet != null)
                {
                    CALLAZA_p_CompanyDataset = dataSet;

                    // The company structure is tested only after a version change; with unchanged
                    // versions the test is taken as passed without reading the database.
                    if (!CALLAZA_p_AddonVersionChanged)
                    {
                        CALLAZA_p_CompanyTestOK = true;
                    }
                    else
                    {
                        CALLAZA_p_CompanyTestOK = CALLAZA_m_TestCompany(dataSet);
                    }
                }

                // An empty SP file version means no requirement. Example: file version "" passes
                // at once, while "5" passes only if the database also stores "5".
                CALLAZA_p_CompanySPTestOK = string.IsNullOrEmpty(CALLAZA_p_CompanySPFileVersion) ||
                                          string.Equals(SPVersion, CALLAZA_p_CompanySPFileVersion);

                // The embedded SP and OB data are loaded whether or not their version tests pass,
                // so later upgrade steps can use them.
                dataSet = CALLAZA_m_GetResourceDataset(callaza_i_sResourceSP, "", true);
                if (dataSet != null)
                {
                    CALLAZA_p_SPDataset = dataSet;
                }

                CALLAZA_p_CompanyOBTestOK = string.IsNullOrEmpty(CALLAZA_p_CompanyOBFileVersion) ||
                                          string.Equals(OBVersion, CALLAZA_p_CompanyOBFileVersion);

                dataSet = CALLAZA_m_GetResourceDataset(callaza_i_sResourceOB, "CALLAZA_OB.xsd", true);
                if (dataSet != null)
                {
                    CALLAZA_p_OBDataset = dataSet;
                }

                // The Addon resource is read again only for its optional clversion table; the
                // first row whose clspec equals the required localization code gives the required
                // version.
                dataSet = CALLAZA_m_GetResourceDataset(callaza_i_sResourceAddOn, "", false);
                if (dataSet != null && dataSet.Tables.Contains("clversion"))
                {
                    foreach (DataRow row in dataSet.Tables["clversion"].Rows)
                    {
                        if (row["clspec"].ToString().Equals(CALLAZA_p_MainAddOn.CALLAZA_p_CLCReq))
                        {
                            CALLAZA_p_CompanyCLVersionReq = row["version"].ToString();
                            break;
                        }
                    }
                }

                // Like the SP and OB tests, an empty required version or an empty stored code
                // counts as a pass.
                CALLAZA_p_CompanyCLTestOK = string.IsNullOrEmpty(CALLAZA_p_CompanyCLVersionReq) ||
                                          string.Equals(CALLAZA_p_CompanyCLVersionEx, CALLAZA_p_CompanyCLVersionReq);

                CALLAZA_p_CLCTestOK = string.IsNullOrEmpty(CALLAZA_p_CLCEx) ||
                    string.Equals(CALLAZA_p_CLCEx, CALLAZA_p_CLCReq);

                if (dataSet != null)
                {
                    dataSet.Dispose();
                }

                // A version change alone makes the overall result false, even when every other
                // test passes.
                CALLAZA_p_AddOnAllOK = CALLAZA_p_CompanyTestOK
                    && CALLAZA_p_CompanySPTestOK
                    && CALLAZA_p_CompanyOBTestOK
                    && CALLAZA_p_CompanyCLTestOK
                    && CALLAZA_p_CLCTestOK
                    && !CALLAZA_p_AddonVersionChanged;

                // With force generation on, this clears the company test whenever the overall
                // check fails, so afterwards the company test can stay true only when everything
                // passed.
                if (!CALLAZA_p_AddOnAllOK && CALLAZA_p_CompanyTestOK && callaza_i_bCompanyForceGen)
                {
                    CALLAZA_p_CompanyTestOK = false;
                }

                CALLAZA_p_AddOnWasAllOK = CALLAZA_p_AddOnAllOK;

                // Active means previously marked active and fully up to date; the constructor uses
                // this to decide on menu and event setup.
                CALLAZA_p_AddOnActive = CALLAZA_p_AddOnWasActive && CALLAZA_p_AddOnAllOK;

                // These accumulate over all segments: one failing segment clears
                // AllSegmentsUpgraded, and one that was active but now fails sets
                // UpgradeNotCompleted.
                CALLAZA_p_MainAddOn.CALLAZA_p_AllSegmentsUpgraded &= CALLAZA_p_AddOnAllOK;
                CALLAZA_p_MainAddOn.CALLAZA_p_UpgradeNotCompleted |= CALLAZA_p_AddOnWasActive && !CALLAZA_p_AddOnAllOK;
            }
            catch (Exception uex)
            {
                throw uex;
            }
        }

        /// <summary>
        /// Builds module and submodule lookups for the current message language and a report lookup
        /// for the required localization code, then copies currency and country settings from the
        /// main add-on.
        /// </summary>
        private void CALLAZA_m_GeneralCompanyInfo()
        {
            var hModuls = new System.Collections.Hashtable();
            var hSubModuls = new System.Collections.Hashtable();

            DataSet dataSet = CALLAZA_m_GetResourceDataset(callaza_i_sResourceModul, "", true);

            if (dataSet != null)
            {
                if (dataSet.Tables.Contains("modul"))
                {
                    DataRow[] rows;
                    // Rows are filtered by language and sorted by id; each module code maps to
                    // "free;demo;description". A duplicate code in the same language makes
                    // Hashtable.Add throw.
                    foreach (DataRow row in dataSet.Tables["modul"].Select("lng='" + CALLAZA_Lang.CALLAZA_p_MessagesLng + "'", "id"))
                    {
                        hModuls.Add(row["code"].ToString(), row["free"].ToString() + ";"
                                                         + row["demo"].ToString() + ";"
                                                         + row["description"].ToString());

                        if (dataSet.Tables.Contains("submodul"))
                        {
                            // Submodule keys are "code;subcode"; a module with no submodule rows,
                            // or no submodule table at all, gets a single entry keyed "code;" with
                            // the value "free;demo;".
                            rows = dataSet.Tables["submodul"].Select("code='" + row["code"].ToString() + "' AND lng='" + CALLAZA_Lang.CALLAZA_p_MessagesLng + "'", "id");
                            if (rows.Length > 0)
                            {
                                foreach (DataRow subrow in rows)
                                {
                                    hSubModuls.Add(subrow["code"].ToString() + ";" + subrow["subcode"].ToString(), subrow["free"].ToString() + ";"
                                                                                 + subrow["demo"].ToString() + ";"
                                                                                 + subrow["description"].ToString());
                                }
                            }
                            else
                            {
                                hSubModuls.Add(row["code"].ToString() + ";" ?? "",
                                    row["free"].ToString() + ";" + row["demo"].ToString() + ";" ?? "");
                            }
                        }
                        else
                        {
                            hSubModuls.Add(row["code"].ToString() + ";" ?? "",
                                row["free"].ToString() + ";" + row["demo"].ToString() + ";" ?? "");
                        }
                    }
                }
                dataSet.Dispose();
            }

            CALLAZA_p_Moduls = hModuls;
            CALLAZA_p_SubModuls = hSubModuls;

            var hReports = new System.Collections.Hashtable();

            DataSet dsReports = CALLAZA_m_GetResourceDataset(callaza_i_sResourceRpt, "", true);

            if (dsReports != null)
            {
                if (dsReports.Tables.Contains("rpt"))
                {
                    // Only reports whose clc matches the required localization code are kept; each
                    // code maps to its type code, the three description columns and the version,
                    // joined with semicolons.
                    foreach (DataRow row in dsReports.Tables["rpt"].Select("clc='" + CALLAZA_p_CLCReq + "'"))
                    {
                        hReports.Add(row["code"].ToString(), row["typecode"].ToString() + ";"
                                                         + row["descriptionSK"].ToString() + ";"
                                                         + row["descriptionCZ"].ToString() + ";"
                                                         + row["descriptionEN"].ToString() + ";"
                                                         + row["version"].ToString());
                    }
                }
                dsReports.Dispose();
            }

            CALLAZA_p_Rpts = hReports;

            // Copied here rather than read live, so later changes on the main add-on are not seen
            // by this segment.
            callaza_i_bDirectRate = CALLAZA_p_MainAddOn.CALLAZA_p_DirectRate;
            callaza_i_sLocalCurrency = CALLAZA_p_MainAddOn.CALLAZA_p_LocalCurrency;
            callaza_i_sHomeCountry = CALLAZA_p_MainAddOn.CALLAZA_p_HomeCountry;
            callaza_i_bFunctionality88 = CALLAZA_p_MainAddOn.CALLAZA_p_Functionality88;

            // Runs last because it uses the business helper and sets the account segmentation
            // values.
            CALLAZA_m_AddOnSpecific();
        }

        /// <summary>
        /// Demo mode is off when licence checking is disabled or the licences verify; because of
        /// short-circuiting, CALLAZA_m_VerifyLicences is not called when checking is disabled.
        /// </summary>
        public override void CALLAZA_m_UseDemoSetting()
        {
            if (!CALLAZA_p_VerifyLicence || CALLAZA_m_VerifyLicences())
            {
                CALLAZA_DEMO.CALLAZA_p_UseDemo = false;
            }
            else
            {
                CALLAZA_DEMO.CALLAZA_p_UseDemo = true;
            }
        }

        /// <summary>
        /// Demo mode simply follows the licence-check flag here, with no licence verification.
        /// </summary>
        public override void CALLAZA_m_UseDemoSettingT()
        {
            CALLAZA_DEMO.CALLAZA_p_UseDemo = CALLAZA_p_VerifyLicence;
        }

        public override void CALLAZA_m_UseDemoSettingF()
        {
            CALLAZA_DEMO.CALLAZA_p_UseDemo = false;
        }


        /// <summary>
        /// The form name is stored before the click, so it is already updated even if the click on
        /// the item throws.
        /// </summary>
        public void CALLAZA_m_SetFormFocus(string callaza_a_sFormName, CALLAZA.Base.Form.CALLAZA_Item callaza_a_clsItem)
        {
            CALLAZA_p_CurrentFormName = callaza_a_sFormName;
            try
            {
                callaza_a_clsItem.CALLAZA_p_SboItem.Click(SAPbouiCOM.BoCellClickType.ct_Regular);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Matches the form name without regard to case; for an unknown name no case applies, and
        /// the method returns whatever CALLAZA_p_Form already held.
        /// </summary>
        protected override CALLAZA.Base.Form.CALLAZA_Form CALLAZA_m_LoaderCallazaForms(string callaza_a_sFormName, object callaza_a_ParentObject)
        {
            try
            {
                switch (callaza_a_sFormName.ToUpper())
                {
                    case "CALLAZA_SAPFORM":
                        CALLAZA_p_Form = new CALLAZA_SAPFORM(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;

                    case "CALLAZA_FDSPPL":
                        CALLAZA_p_Form = new CALLAZA_FDSPPL(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;

                    case "CALLAZA_FVPLN":
                        CALLAZA_p_Form = new CALLAZA_FVPLN(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;

                    case "CALLAZA_FZPP":
                        CALLAZA_p_Form = new CALLAZA_FZPP(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;

                    case "CALLAZA_FDPLN":
                        CALLAZA_p_Form = new CALLAZA_FDPLN(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;

                    case "CALLAZA_FVPZP":
                        CALLAZA_p_Form = new CALLAZA_FVPZP(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;

                    case "CALLAZA_FDPZP":
                        CALLAZA_p_Form = new CALLAZA_FDPZP(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;

                    case "CALLAZA_FVPPLN":
                        CALLAZA_p_Form = new CALLAZA_FVPPLN(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;

                    case "CALLAZA_FZPPLN":
                        CALLAZA_p_Form = new CALLAZA_FZPPLN(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;

                    case "CALLAZA_FDPPLN":
                        CALLAZA_p_Form = new CALLAZA_FDPPLN(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;

                    case "CALLAZA_FVPPL":
                        CALLAZA_p_Form = new CALLAZA_FVPPL(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;

                    case "CALLAZA_FDPPL":
                        CALLAZA_p_Form = new CALLAZA_FDPPL(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;

                    case "CALLAZA_FVPOKL":
                        CALLAZA_p_Form = new CALLAZA_FVPOKL(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;

                    case "CALLAZA_FDPOKL":
                        CALLAZA_p_Form = new CALLAZA_FDPOKL(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;

                    case "CALLAZA_FDZAP":
                        CALLAZA_p_Form = new CALLAZA_FDZAP(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;

                    case "CALLAZA_FDGET":
                        CALLAZA_p_Form = new CALLAZA_FDGET(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;

                    case "CALLAZA_FDPREC":
                        CALLAZA_p_Form = new CALLAZA_FDPREC(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;

                    case "CALLAZA_FDCENS":
                        CALLAZA_p_Form = new CALLAZA_FDCENS(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;

                    case "CALLAZA_FDFAKT":
                        CALLAZA_p_Form = new CALLAZA_FDFAKT(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;

                    case "CALLAZA_FVFAKT":
                        CALLAZA_p_Form = new CALLAZA_FVFAKT(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;

                    case "CALLAZA_FDCIS":
                        CALLAZA_p_Form = new CALLAZA_FDCIS(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;

                    case "CALLAZA_FZCIS":
                        CALLAZA_p_Form = new CALLAZA_FZCIS(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;

                    case "CALLAZA_FDNAS":
                        CALLAZA_p_Form = new CALLAZA_FDNAS(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;

                    case "CALLAZA_FINDR":
                        CALLAZA_p_Form = new CALLAZA_FINDR(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;

                    case "CALLAZA_FTLAC":
                        CALLAZA_p_Form = new CALLAZA_FTLAC(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;

                    case "CALLAZA_FD996":
                        CALLAZA_p_Form = new CALLAZA_FD996(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;

                    case "CALLAZA_FDBGND":
                        CALLAZA_p_Form = new CALLAZA_FDBGND(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;

                    case "CALLAZA_FZCB":
                        CALLAZA_p_Form = new CALLAZA_FZCB(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;

                    case "CALLAZA_FZPOB":
                        CALLAZA_p_Form = new CALLAZA_FZPOB(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;

                    case "CALLAZA_FDSRTT":
                        CALLAZA_p_Form = new CALLAZA_FDSRTT(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;

                    case "CALLAZA_FZOBU":
                        CALLAZA_p_Form = new CALLAZA_FZOBU(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return CALLAZA_p_Form;
        }

        /// <summary>
        /// Replaces every "€€€" placeholder in the form definition with the local currency; before
        /// CALLAZA_m_GeneralCompanyInfo runs, that currency is empty and the placeholder is simply
        /// removed.
        /// </summary>
        protected override string CALLAZA_m_AssignSboFormEvent(string callaza_a_sFormSRF)
        {
            return callaza_a_sFormSRF.Replace("€€€", callaza_i_sLocalCurrency);
        }

        private void CALLAZA_m_AddOnSpecific()
        {
            string sValues = "";

            CALLAZA_p_Bussiness.CALLAZA_m_GetAdminInfo("AccountSegmentsSeparator", ref callaza_i_sAccountSegmentsSeparator);
            // An empty or missing separator setting falls back to a single space.
            callaza_i_sAccountSegmentsSeparator = string.IsNullOrEmpty(callaza_i_sAccountSegmentsSeparator) ? " " : callaza_i_sAccountSegmentsSeparator;

            CALLAZA_p_Bussiness.CALLAZA_m_GetCompanyInfo("EnableAccountSegmentation", ref sValues);
            // bool.Parse accepts only "True" or "False" in any case, with surrounding spaces
            // allowed; other text or an empty value makes it throw, and that stops the
            // constructor.
            callaza_i_bEnableAccountSegmentation = bool.Parse(sValues);
        }

        #endregion

    }
}

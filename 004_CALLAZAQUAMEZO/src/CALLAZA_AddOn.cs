/*
 * Boots one add-on inside the main add-on framework and decides whether it may run. The
 * constructor links this object to the main add-on, reads version data from an embedded XML
 * resource, and sets the application mode and security flag. It then builds the business object,
 * reads company settings and runs the licence and CLC checks in CALLAZA_m_GeneralCompanyInfo. When
 * those checks pass, CALLAZA_m_GetDBInfo compares the versions stored in the database with the
 * resource versions, and the module table and menu are loaded. The main add-on's Action, upgrade
 * flags and debug log writer are the state shared between the two objects. The remaining overrides
 * supply the form and menu factories, language reload, and a common shutdown path that
 * disconnects, closes the log and exits.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SAPbouiCOM;
using System.IO;
using System.Data;
using CALLAZA.Base;
using CALLAZA.Base.AddOn;
using CALLAZA.Base.MainAddOn;
using CALLAZA.Base.Form;
using CALLAZA.Base.Menu;
using System.Globalization;
using System.Reflection;

namespace CALLAZA.QUAMEZO
{
    /// <summary>
    /// Specialises the base add-on: the base constructor receives every directory, prefix and
    /// naming setting unchanged, while this class adds the resource-driven checks, the factories
    /// and the shutdown handling.
    /// </summary>
    public class CALLAZA_AddOn : CALLAZA.Base.AddOn.CALLAZA_AddOn
    {
        /// <summary>
        /// The main add-on that owns this add-on; it carries shared state both ways: Action,
        /// segment info, upgrade flags, application mode and the debug log writer.
        /// </summary>
        private CALLAZA.Base.MainAddOn.CALLAZA_MainAddOn                             callaza_i_clsMainAddOn                 = null;
        //
        private bool                    callaza_i_bExist88MainAddOn      = false;
        /// <summary>
        /// When true and the overall check fails, CALLAZA_m_GetDBInfo also clears CompanyTestOK
        /// even though the company test itself passed.
        /// </summary>
        private bool                    callaza_i_bCompanyForceGen       = false;
        /// <summary>
        /// True only when the DirectIndirectRate admin setting equals the enum name produced by
        /// tYES.ToString().
        /// </summary>
        private bool                    callaza_i_bDirectRate            = false;
        /// <summary>
        /// Set in the constructor from the company's reported version and exposed read-only.
        /// </summary>
        private bool                    callaza_i_bFunctionality88       = false;
        //
        private CALLAZA_Bussiness           callaza_i_clsBussiness           = null;
        //
        private Hashtable               callaza_i_htSegmentsInfo         = new Hashtable();

        /// <summary>
        /// Prefix joined to every resource name, e.g. "CALLAZA.QUAMEZO." +
        /// "Resources.CALLAZA_SP.xml" gives the manifest name looked up; it is also handed to the
        /// base class as the project namespace.
        /// </summary>
        private string                  callaza_i_sProjectNamespace      = "CALLAZA.QUAMEZO.";
        /// <summary>
        /// Used only as the form key when looking up the business error message text.
        /// </summary>
        private string                  callaza_i_sFormName              = "CALLAZA_AddOn";
        private string                  callaza_i_sErrMsg                = string.Empty;

        /// <summary>
        /// Company and MainAddon resources are always read as plain XML; SP, OB and MainModul are
        /// requested encrypted and are decrypted only while the security flag is set.
        /// </summary>
        private string callaza_i_sResourceCompany = "Resources.CALLAZA_Company.xml";
        private string callaza_i_sResourceSP = "Resources.CALLAZA_SP.xml";
        private string callaza_i_sResourceOB = "Resources.CALLAZA_OB.xml";
        private string callaza_i_sResourceAddOn = "Resources.CALLAZA_MainAddon.xml";
        private string callaza_i_sResourceModul = "Resources.CALLAZA_MainModul.xml";
        /// <summary>
        /// Filled from base.CALLAZA_p_TableVERXX each time CALLAZA_m_GetDBInfo runs.
        /// </summary>
        private string callaza_i_sAddOnVersionTable = string.Empty;

        /// <summary>
        /// These stay empty until the constructor's admin reads fill them; the local currency also
        /// replaces the placeholder in form definitions.
        /// </summary>
        private string callaza_i_sLocalCurrency = "";
        private string callaza_i_sHomeCountry = "";
        private string callaza_i_sSystemCurrency = "";

        //
        public CALLAZA_AddOn(string callaza_a_sMainCode, CALLAZA_MainAddOn callaza_a_clsMainAddOn, string callaza_a_sAddOnName, string callaza_a_sAddOnPrefix, string callaza_a_sConnectMode, string callaza_a_sApplicationStartUpPath, string callaza_a_sFormsDirectory, string callaza_a_sMenuDirectory, string callaza_a_sCodeListDirectory, string callaza_a_sHelpDirectory, string callaza_a_sMessagesDirectory, string callaza_a_sReportsDirectory, string callaza_a_sRptDirectory, string callaza_a_sSchemaDirectory, string callaza_a_sSqlSourceDirectory, string callaza_a_sImagesDirectory, string callaza_a_sTemplatesDirectory, string callaza_a_sPrefixNamespace2, string callaza_a_sAddOnCode, int callaza_a_iTablePrefix)
            : base(callaza_a_sMainCode, callaza_a_clsMainAddOn, callaza_a_sAddOnName, callaza_a_sAddOnPrefix, callaza_a_sConnectMode, callaza_a_sApplicationStartUpPath, callaza_a_sFormsDirectory, callaza_a_sMenuDirectory, callaza_a_sCodeListDirectory, callaza_a_sHelpDirectory, callaza_a_sMessagesDirectory, callaza_a_sReportsDirectory, callaza_a_sRptDirectory, callaza_a_sSchemaDirectory, callaza_a_sSqlSourceDirectory, callaza_a_sImagesDirectory, callaza_a_sTemplatesDirectory, callaza_a_sPrefixNamespace2, callaza_a_sAddOnCode, callaza_a_iTablePrefix)
        {
            // The main add-on receives code, name and start path first; Action starts as START, so
            // it becomes CONTINUE only if the later checks pass.
            callaza_i_clsMainAddOn = callaza_a_clsMainAddOn;
            callaza_i_clsMainAddOn.CALLAZA_p_AddOnCode = callaza_a_sAddOnCode;
            callaza_i_clsMainAddOn.CALLAZA_p_AddOnName = callaza_a_sAddOnName;
            callaza_i_clsMainAddOn.CALLAZA_p_Action = "START";
            callaza_i_clsMainAddOn.CALLAZA_p_AddOnStartUpPath = base.CALLAZA_p_AddOnStartUpPath;
            // base
            base.CALLAZA_p_ProjectNamespace = callaza_i_sProjectNamespace;

            // Segment info comes from the main add-on and must be in place before
            // CALLAZA_m_GeneralCompanyInfo, which passes it to both the licence check and the CLC
            // check.
            callaza_i_htSegmentsInfo = callaza_i_clsMainAddOn.CALLAZA_p_SegmentsInfo;
            // info from XML
            CALLAZA_m_GetAddOnInfo();
            // set SECURITY
            CALLAZA_m_SetSecurity(true);
            // logo on loader
            base.CALLAZA_m_HandleUserForms(true);
            //
            callaza_i_clsBussiness = new CALLAZA_Bussiness(this);
            // read standard messages
            CALLAZA_p_Bussiness.CALLAZA_m_ReadStandardMessages();

            // The business object created just above is needed for these admin reads and for every
            // decrypted resource read. It must therefore exist before CALLAZA_m_GeneralCompanyInfo
            // runs; CALLAZA_m_GetAddOnInfo can run earlier only because its resource is read
            // unencrypted.
            CALLAZA_p_Bussiness.CALLAZA_m_GetAdminInfo("LocalCurrency", ref callaza_i_sLocalCurrency);
            CALLAZA_p_Bussiness.CALLAZA_m_GetAdminInfo("Country", ref callaza_i_sHomeCountry);

            // direct indirect rate
            CALLAZA_m_DirectIndirectRate();

            // True only when the company object's Version is strictly greater than 880000; exactly
            // 880000 gives false.
            callaza_i_bFunctionality88 = base.CALLAZA_p_SboCompany.Version > 880000;

            CALLAZA_p_Bussiness.CALLAZA_m_GetAdminInfo("SystemCurrency", ref callaza_i_sSystemCurrency);

            // 
            CALLAZA_m_GeneralCompanyInfo();
            
            // Only CALLAZA_m_GeneralCompanyInfo sets "CONTINUE", after both the licence check and
            // the CLC check pass; on "EXIT" no main form is created and no events are registered,
            // so the add-on stays idle.
            if (callaza_i_clsMainAddOn.CALLAZA_p_Action == "CONTINUE")
            {
                // The name passed here is one of the names CALLAZA_m_LoaderCallazaForms maps to a
                // form class, with this add-on as the parent object.
                CALLAZA_m_CreateForm("CALLAZA_SAPFORM", this);
                // Events are registered only after the main form exists and only on the CONTINUE
                // path.
                CALLAZA_m_RegistryEvents(true, true, true, false, false);
            }
        }

        //
        // properties

        public CALLAZA.Base.MainAddOn.CALLAZA_MainAddOn CALLAZA_p_MainAddOn
        {
            get { return callaza_i_clsMainAddOn; }
        }

        public CALLAZA_Bussiness CALLAZA_p_Bussiness
        {
            get { return callaza_i_clsBussiness; }
        }

        /// <summary>
        /// Currency and country values are empty strings until the constructor's admin reads have
        /// run.
        /// </summary>
        public string CALLAZA_p_LocalCurrency
        {
            get { return callaza_i_sLocalCurrency; }
        }

        public string CALLAZA_p_HomeCountry
        {
            get { return callaza_i_sHomeCountry; }
        }

        public bool CALLAZA_p_DirectRate
        {
            get { return callaza_i_bDirectRate; }
        }

        public bool CALLAZA_p_Functionality88
        {
            get { return callaza_i_bFunctionality88; }
        }

        public string CALLAZA_p_SystemCurrency
        {
            get { return callaza_i_sSystemCurrency; }
        }
        
        //
        //
        protected override CALLAZA.Base.Menu.CALLAZA_Menu CALLAZA_m_LoaderCallazaMenu(string callaza_a_sMenuName)
        {

            // The menu is kept in base.CALLAZA_p_Menu because CALLAZA_m_LanguageChanged later
            // reloads the menu bar through that same object.
            base.CALLAZA_p_Menu = new CALLAZA_SAPMENUX(this, callaza_a_sMenuName);
            return base.CALLAZA_p_Menu;
        }
        //
        protected override void CALLAZA_m_CompanyChanged()
        {
            // Company change, server termination and shutdown all end the same way: disconnect,
            // write a Stop line and close the debug log if one was opened, then end the Windows
            // Forms message loop.
            base.CALLAZA_m_CompanyDisconnect();
            if (base.CALLAZA_p_LogDEBUGDF != null)
            {
                // Line layout matches the Start line: invariant "yyyy.MM.dd HH:mm:ss" timestamp,
                // tab, add-on code, "Stop Add-on" padded to 16 characters, tab, then 20 dashes
                // instead of the start line's equals signs.
                base.CALLAZA_p_LogDEBUGDF.WriteLine(
                DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss", DateTimeFormatInfo.InvariantInfo) + "\t"
                + base.CALLAZA_p_AddOnCode + "\t"
                + "Stop Add-on".PadRight(16) + "\t"
                + "".PadRight(20, '-'));
                // The writer is shared with the main add-on, so after this Close neither object
                // can write to it.
                base.CALLAZA_p_LogDEBUGDF.Close();
            }
            System.Windows.Forms.Application.Exit();
        }
        //
        protected override void CALLAZA_m_ServerTerminition()
        {
            // Same sequence as on company change; the log exists only when the mode was DEBUGDF at
            // startup.
            base.CALLAZA_m_CompanyDisconnect();
            if (base.CALLAZA_p_LogDEBUGDF != null)
            {
                base.CALLAZA_p_LogDEBUGDF.WriteLine(DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss", DateTimeFormatInfo.InvariantInfo) + "\t"
                + base.CALLAZA_p_AddOnCode + "\t"
                + "Stop Add-on".PadRight(16) + "\t"
                + "".PadRight(20, '-'));
                base.CALLAZA_p_LogDEBUGDF.Close();
            }
            System.Windows.Forms.Application.Exit();
        }
        //
        protected override void CALLAZA_m_ShutDown()
        {
            // Same sequence again; Application.Exit runs even when no log was opened.
            base.CALLAZA_m_CompanyDisconnect();
            if (base.CALLAZA_p_LogDEBUGDF != null)
            {
                base.CALLAZA_p_LogDEBUGDF.WriteLine(DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss", DateTimeFormatInfo.InvariantInfo) + "\t"
                + base.CALLAZA_p_AddOnCode + "\t"
                + "Stop Add-on".PadRight(16) + "\t"
                + "".PadRight(20, '-'));
                base.CALLAZA_p_LogDEBUGDF.Close();
            }
            System.Windows.Forms.Application.Exit();
        }
        //
        protected override void CALLAZA_m_LanguageChanged()
        {
            // The base handler runs first, then the menu bar is rebuilt for the new language.
            base.CALLAZA_m_LanguageChanged();
            // to load menu bar !!!
            base.CALLAZA_p_Menu.CALLAZA_m_LoadCallazaMenu();

            // After a full upgrade, the menu items named in the semicolon-separated list, each
            // prefixed with namespace, add-on code and "_", are deleted again because the menu
            // reload above restores them.
            if (callaza_i_clsMainAddOn.CALLAZA_p_AllSegmentsUpgraded)
            {
                CALLAZA_p_Bussiness.CALLAZA_m_DeleteMenuItem(base.CALLAZA_p_PrefixNamespace + base.CALLAZA_p_AddOnCode + "_", "3328;43523;AddOnA;Aktualizacia;UpgradeN");
            }
            // read standard messages
            CALLAZA_p_Bussiness.CALLAZA_m_ReadStandardMessages();

            int iX = 0;
            // Only the first CALLAZA_Segment of each key's list is notified, so each list is
            // expected to hold at least one entry.
            if (callaza_i_clsMainAddOn.CALLAZA_p_Segments.Count > 0)
            {
                foreach (KeyValuePair<string, System.Collections.Generic.List<CALLAZA_Segment>> k in callaza_i_clsMainAddOn.CALLAZA_p_Segments)
                {
                    iX++;
                    k.Value[0].CALLAZA_p_Class.CALLAZA_m_LanguageChangedSegment();
                }
            }
        }
        //
        // local methods - change add-on behavior - property settings
        //
        private void CALLAZA_m_SetSecurity(bool callaza_a_bSecurity)
        {
            // A start-up path containing "\DEBUG\" in any letter case, e.g. "C:\App\bin\Debug\",
            // forces DEBUG mode. This also overrides a DEBUGDF setting, so no log file is opened
            // then.
            if (base.CALLAZA_p_AddOnStartUpPath.ToUpper().IndexOf(@"\DEBUG\") > -1)
            {
                base.CALLAZA_p_ApplicationMode = "DEBUG";
            }
            // The resolved mode is copied to the main add-on so that both objects agree.
            callaza_i_clsMainAddOn.CALLAZA_p_ApplicationMode = base.CALLAZA_p_ApplicationMode;
            //
            //
            if (base.CALLAZA_p_ApplicationMode == "DEBUGDF")
            {
                // Opens in append mode, so every start adds to the same file; the reports path is
                // expected to end with a separator.
                base.CALLAZA_p_LogDEBUGDF = new StreamWriter(base.CALLAZA_p_ReportsDirectoryPath + "DEBUGDF.LOG", true);

                callaza_i_clsMainAddOn.CALLAZA_p_LogDEBUGDF = base.CALLAZA_p_LogDEBUGDF;


                base.CALLAZA_p_LogDEBUGDF.WriteLine(
                DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss", DateTimeFormatInfo.InvariantInfo) + "\t"
                + base.CALLAZA_p_AddOnCode + "\t"
                + "Start Add-on".PadRight(16) + "\t"
                + "".PadRight(20, '='));
                // Flushing makes the start line reach the file at once rather than when the writer
                // is closed.
                base.CALLAZA_p_LogDEBUGDF.Flush();
            }
            // Ak je to tru tak SEC = true
            if (callaza_a_bSecurity || base.CALLAZA_p_ApplicationMode == "RELEASE")
            {
                // The constructor passes true, so the flag is always set from there. It is never
                // cleared here and it decides whether encrypted resources are decrypted.
                base.CALLAZA_p_Sec = true;
            }
        }
        //
        private DataSet CALLAZA_m_GetResourceDataset(string callaza_a_sResourceName, bool callaza_a_bCrypted)
        {
            // Returns null when no manifest resource matches the built name; callers treat null as
            // "resource absent" and skip their step.
            string              sResourceName      = string.Empty;
            DataSet             dsDataset          = null;
            Stream              stResfile          = null;

            try
            {
                Assembly        asmXAssembly    = Assembly.GetExecutingAssembly();
                sResourceName = this.callaza_i_sProjectNamespace + callaza_a_sResourceName;
                // Manifest resource names are matched exactly, so the namespace prefix and
                // resource path must match the embedded name character for character.
                stResfile = asmXAssembly.GetManifestResourceStream(sResourceName);

                if (stResfile != null)
                {
                    // Decryption needs both the caller's encrypted flag and the security flag;
                    // otherwise the stream is parsed as plain XML.
                    if (callaza_a_bCrypted && base.CALLAZA_p_Sec)
                    {
                        // The whole stream is decrypted to one XML string by the business object's
                        // crypting helper, so CALLAZA_p_Bussiness must already exist.
                        string sXmlCrypted = CALLAZA_p_Bussiness.CALLAZA_p_GlobalCrypting.CALLAZA_m_DecryptDataG("A", stResfile);
                        stResfile.Close();

                        StringReader sgReader = new StringReader(sXmlCrypted);
                        dsDataset = new DataSet();
                        // XmlReadMode.Auto uses an inline schema if present and otherwise infers
                        // tables and columns from the XML itself.
                        dsDataset.ReadXml(sgReader, XmlReadMode.Auto);
                        sgReader.Close();
                    }
                    else
                    {
                        dsDataset = new DataSet();
                        dsDataset.ReadXml(stResfile, XmlReadMode.Auto);
                        stResfile.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors propagate to the caller, which in turn lets them reach the constructor.
                throw ex;
            }
            finally
            {
            }
            return dsDataset;
        }
        //
        private void CALLAZA_m_GetAddOnInfo()
        {
            try
            {
                // Read unencrypted, which lets this run before the business object exists.
                DataSet dsDataset = CALLAZA_m_GetResourceDataset(callaza_i_sResourceAddOn, false);

                if (dsDataset != null)
                {
                    base.CALLAZA_p_AddOnDataset = dsDataset;
                    // Only the first row of the MainAddon table is used; a missing table or an
                    // empty table throws.
                    DataRow drRow = dsDataset.Tables["MainAddon"].Rows[0];
                    // add-on
                    base.CALLAZA_p_AddOnOwner = drRow["mainowner"].ToString();
                    base.CALLAZA_p_AddOnOldPath = drRow["mainpath"].ToString();
                    // The old name is set to the current add-on name, not read from the resource.
                    base.CALLAZA_p_AddOnOldName = CALLAZA_p_AddOnName;
                    base.CALLAZA_p_AddOnVersion = drRow["mainaddonversion"].ToString();
                    base.CALLAZA_p_CompanyFileVersion = drRow["maincmpversion"].ToString();
                    // The company, SP and OB file versions set here are what CALLAZA_m_GetDBInfo
                    // compares with the values stored in the database.
                    base.CALLAZA_p_CompanySPFileVersion = drRow["mainspversion"].ToString();
                    //
                    base.CALLAZA_p_CompanyOBFileVersion = drRow["mainobversion"].ToString();
                    //
                    dsDataset.Dispose();
                    
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //
        private void CALLAZA_m_GetDBInfo()
        {
            // Every flag is reset first, so an exception part-way through leaves the add-on marked
            // not OK and the main add-on marked as upgrade not completed.
            callaza_i_bExist88MainAddOn = false;
            base.CALLAZA_p_AddonVersionChanged = false;

            base.CALLAZA_p_CompanyTestOK = false;
            base.CALLAZA_p_CompanySPTestOK = false;
            base.CALLAZA_p_CompanyOBTestOK = false;
            base.CALLAZA_p_CompanyCLTestOK = false;
            base.CALLAZA_p_CompanyCLVersionEx = "";
            base.CALLAZA_p_CompanyCLVersionReq = "";
            base.CALLAZA_p_AddOnWasAllOK = false;
            base.CALLAZA_p_AddOnWasActive = false;

            base.CALLAZA_p_AddOnAllOK = false;
            base.CALLAZA_p_AddOnActive = false;

            callaza_i_clsMainAddOn.CALLAZA_p_AllSegmentsUpgraded = false;
            callaza_i_clsMainAddOn.CALLAZA_p_UpgradeNotCompleted = true;
            callaza_i_clsMainAddOn.CALLAZA_p_AddOnAllOK = base.CALLAZA_p_AddOnAllOK;
            try
            {
                //
                string sWasVersion = "";
                string sWasFileVersionSP = "";
                string sWasFileVersionOB = "";

                DataSet dsDataset;
                Hashtable hsInfo = new Hashtable();

                callaza_i_sAddOnVersionTable = base.CALLAZA_p_TableVERXX;

                // Fills hsInfo with the stored values under the keys "ad", "sp", "ob", "cl" and
                // "akt" when the version table holds this add-on's entry.
                callaza_i_bExist88MainAddOn = CALLAZA_p_Bussiness.CALLAZA_m_CheckVersionTable88(callaza_i_sAddOnVersionTable, base.CALLAZA_p_AddOnCode, true, ref hsInfo);

                //
                if (callaza_i_bExist88MainAddOn)
                {
                    sWasVersion = hsInfo["ad"].ToString();
                    sWasFileVersionSP = hsInfo["sp"].ToString();
                    sWasFileVersionOB = hsInfo["ob"].ToString();
                    base.CALLAZA_p_CompanyCLVersionEx = hsInfo["cl"].ToString();
                    // The add-on was active only when the stored flag is exactly "Y".
                    base.CALLAZA_p_AddOnWasActive = hsInfo["akt"].ToString() == "Y";
                }

                // add-on was changed ?
                base.CALLAZA_p_AddonVersionChanged = (sWasVersion != base.CALLAZA_p_AddOnVersion);
                // CMP
                dsDataset = CALLAZA_m_GetResourceDataset(this.callaza_i_sResourceCompany, false);
                // If the add-on version is unchanged the company structure is taken as valid
                // without testing; only a changed version runs CALLAZA_m_TestCompany.
                if (dsDataset != null)
                {
                    base.CALLAZA_p_CompanyDataset = dsDataset;

                    if (!base.CALLAZA_p_AddonVersionChanged)
                    {
                        base.CALLAZA_p_CompanyTestOK = true;
                    }
                    else
                    {
                        base.CALLAZA_p_CompanyTestOK = base.CALLAZA_m_TestCompany(dsDataset);
                    }

                }
                // Passes when the resource declares no SP version or the stored one matches, e.g.
                // file "" gives true, stored "3" against file "4" gives false.
                base.CALLAZA_p_CompanySPTestOK = (base.CALLAZA_p_CompanySPFileVersion == "" || sWasFileVersionSP == base.CALLAZA_p_CompanySPFileVersion);
                // SP
                dsDataset = CALLAZA_m_GetResourceDataset(this.callaza_i_sResourceSP, true);
                if (dsDataset != null)
                {
                    base.CALLAZA_p_SPDataset = dsDataset;
                }
                // Same rule for OB: an empty resource version or an exact match passes.
                base.CALLAZA_p_CompanyOBTestOK = (base.CALLAZA_p_CompanyOBFileVersion == "" || sWasFileVersionOB == base.CALLAZA_p_CompanyOBFileVersion);
                // OB
                dsDataset = CALLAZA_m_GetResourceDataset(this.callaza_i_sResourceOB, true);
                if (dsDataset != null)
                    base.CALLAZA_p_OBDataset = dsDataset;
                // CL
                dsDataset = CALLAZA_m_GetResourceDataset(this.callaza_i_sResourceAddOn, false);
                // The MainAddon resource is read again to find the CL version row whose mainclspec
                // equals CLCReq; the first match wins and no match leaves the requirement empty.
                if (dsDataset != null)
                {
                    if (dsDataset.Tables.Contains("clversion"))
                    {
                        foreach (DataRow drX in dsDataset.Tables["clversion"].Rows)
                        {
                            if (drX["mainclspec"].ToString() == base.CALLAZA_p_CLCReq)
                            {
                                base.CALLAZA_p_CompanyCLVersionReq = drX["version"].ToString();
                                break;
                            }
                        }
                    }
                }
                // An empty requirement passes; otherwise the version stored in the database must
                // equal it exactly. CLCReq is set by CALLAZA_m_GeneralCompanyInfo before this
                // method is called.
                base.CALLAZA_p_CompanyCLTestOK = (base.CALLAZA_p_CompanyCLVersionReq == "" || base.CALLAZA_p_CompanyCLVersionEx == base.CALLAZA_p_CompanyCLVersionReq);

                if (dsDataset != null)
                {
                    dsDataset.Dispose();
                }
                // general test
                base.CALLAZA_p_AddOnAllOK = (
                        base.CALLAZA_p_CompanyTestOK &&
                        base.CALLAZA_p_CompanySPTestOK &&
                        base.CALLAZA_p_CompanyOBTestOK
                        && base.CALLAZA_p_CompanyCLTestOK
                        && base.CALLAZA_p_CLCTestOK
                        && !base.CALLAZA_p_AddonVersionChanged
                        );
                //
                if (!base.CALLAZA_p_AddOnAllOK && base.CALLAZA_p_CompanyTestOK && callaza_i_bCompanyForceGen) base.CALLAZA_p_CompanyTestOK = false;

                //
                base.CALLAZA_p_AddOnWasAllOK = base.CALLAZA_p_AddOnAllOK;
                // AllOK above needs all five tests plus an unchanged version, so a version change
                // alone makes it false even when the company test passed. The add-on is marked
                // active whatever that result is.
                base.CALLAZA_p_AddOnActive = true;
                //

                callaza_i_clsMainAddOn.CALLAZA_p_AllSegmentsUpgraded = base.CALLAZA_p_AddOnAllOK;
                // The main add-on's upgrade flags follow AllOK, and AllSegmentsUpgraded later
                // controls the menu cleanup in CALLAZA_m_LanguageChanged.
                callaza_i_clsMainAddOn.CALLAZA_p_UpgradeNotCompleted = !base.CALLAZA_p_AddOnAllOK;
                callaza_i_clsMainAddOn.CALLAZA_p_AddOnAllOK = base.CALLAZA_p_AddOnAllOK;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //
        private void CALLAZA_m_DirectIndirectRate()
        {
            //
            string sTemp = "";
            // An empty or missing setting leaves sTemp empty, which makes the rate flag false.
            CALLAZA_p_Bussiness.CALLAZA_m_GetAdminInfo("DirectIndirectRate", ref sTemp)
            ;
            // Enum ToString yields the member name, so the stored value must be exactly "tYES" for
            // the flag to be true.
            callaza_i_bDirectRate = (sTemp == TorneVoCOM.BoYesNoEnum.tYES.ToString());
        }
        //
        //
        private void CALLAZA_m_GeneralCompanyInfo()
        {
            // Both SARI checks must pass unless test mode applies; the segment table and the
            // add-on owner read from the resource are their inputs.
            bool sarien = CALLAZA_p_Bussiness.CALLAZA_m_CheckSARI(callaza_i_htSegmentsInfo);
            bool sariens = CALLAZA_p_Bussiness.CALLAZA_m_CheckSARI_NS(base.CALLAZA_p_AddOnOwner);
            // Outside RELEASE mode the test-mode file is never read because of short-circuiting;
            // in RELEASE mode only CALLAZA_m_CheckTestMode can bypass the SARI checks.
            bool bTest = (base.CALLAZA_p_ApplicationMode != "RELEASE") || CALLAZA_m_CheckTestMode();
            //
            //test verzii
            if (((sarien && sariens)) || bTest)
            {
                string sCLCEx = "";
                string sCLCReq = "";
                // On success sCLCEx and sCLCReq hold the existing and the required CLC values.
                if (CALLAZA_p_Bussiness.CALLAZA_m_CheckCLC(callaza_i_htSegmentsInfo, ref sCLCEx, ref sCLCReq))
                {
                    // The CLC values are stored before CALLAZA_m_GetDBInfo because that method
                    // matches CLCReq against resource rows and includes CLCTestOK in its overall
                    // result.
                    callaza_i_clsMainAddOn.CALLAZA_p_Action = "CONTINUE";

                    base.CALLAZA_p_CLCReq = sCLCReq;
                    base.CALLAZA_p_CLCEx = sCLCEx;
                    base.CALLAZA_p_CLCTestOK = true;

                    CALLAZA_m_GetDBInfo();

                    Hashtable htModuls = new Hashtable();
                    // moduly
                    DataSet dsData = CALLAZA_m_GetResourceDataset(callaza_i_sResourceModul, true);
                    // The module table is requested encrypted; with no resource the module table
                    // stays empty but is still stored.
                    if (dsData != null)
                    {
                        string sFree = "";
                        if (dsData.Tables.Contains("modul"))
                        {
                            // Only rows whose lng equals the messages language are taken, ordered
                            // by id; the language value is placed directly inside the filter's
                            // quotes.
                            foreach (DataRow drX in dsData.Tables["modul"].Select("lng='" + base.CALLAZA_p_MessagesLng + "'", "id"))
                            {

                                // With a clfree column: clfree equal to CLCEx gives "Y", an empty
                                // clfree falls back to the free column, and any other value gives
                                // "N". Without that column the free column is used directly.
                                if (dsData.Tables["modul"].Columns.Contains("clfree"))
                                {
                                    if (drX["clfree"].ToString() == base.CALLAZA_p_CLCEx)
                                    {
                                        sFree = "Y";
                                    }
                                    else if (drX["clfree"].ToString() == "")
                                    {
                                        sFree = drX["free"].ToString();
                                    }
                                    else sFree = "N";
                                }
                                else
                                {
                                    sFree = drX["free"].ToString();
                                }

                                //
                                //
                                htModuls.Add(drX["code"].ToString(), sFree + ";" + drX["demo"].ToString() + ";" + drX["description"].ToString() + ";" + drX["atab"].ToString() + ";" + drX["acod"].ToString() + ";" + drX["apref"].ToString());
                            }
                        }
                        dsData.Dispose();
                    }
                    // Each entry is keyed by module code and holds
                    // "free;demo;description;atab;acod;apref"; a repeated code in one language
                    // makes Hashtable.Add throw.
                    base.CALLAZA_p_Moduls = htModuls;
                    CALLAZA_m_AddOnSpecific();
                    // The menu is refreshed only after the module table is in place.
                    base.CALLAZA_m_RefreshMenu();
                }
                else
                {
                    // A failed CLC check reuses the licence-failure message, with %par1% replaced
                    // by the add-on name, then sets EXIT.
                    callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(base.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_GeneralCompanyInfo_01");
                    callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", base.CALLAZA_p_AddOnName);
                    base.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                    callaza_i_clsMainAddOn.CALLAZA_p_Action = "EXIT";
                }
            }
            //test ci nie je verzia
            else
            {
                // Same message and EXIT when the SARI checks fail and test mode does not apply.
                callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(base.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_GeneralCompanyInfo_01");
                callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", base.CALLAZA_p_AddOnName);
                base.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                callaza_i_clsMainAddOn.CALLAZA_p_Action = "EXIT";
            }
        }
        //
        //
        private bool CALLAZA_m_CheckTestMode()
        {
            // Returns true only when the start-up folder holds CALLAZA_TestMode.txt with a
            // matching DEBUG line; a missing file gives false.
            bool blRet = false;
            //
            // obsluha TEST MODE
            string sFile = base.CALLAZA_p_AddOnStartUpPath + "CALLAZA_TestMode.txt";
            //
            if (File.Exists(sFile))
            {
                // Any exception while reading or parsing is swallowed by the empty catch, and the
                // method then returns false.
                try
                {
                    string sLine;
                    string sPar1;
                    string sVal1;
                    string sPar2;
                    string[] sVal2X;
                    string sVal2Y;

                    string[] arParam;
                    //
                    using (StreamReader sr = new StreamReader(sFile))
                    {
                        //
                        while ((sLine = sr.ReadLine().Trim().ToUpper()).Length > 0)
                        {
                            // Lines arrive trimmed and upper-cased, and reading stops at the first
                            // blank line.
                            if (sLine != "")
                            {
                                // format RO=1 ; DB=pokus1,pokus2,pokus3 

                                arParam = sLine.Split(';');
                                // A line needs exactly two ';' parts, e.g. "DEBUG=1 ;
                                // DB=TEST1,TEST2" gives DEBUG, 1, DB and the list TEST1, TEST2. A
                                // part without '=' throws on index 1.
                                if (arParam.Length == 2)
                                {

                                    string[] arParam1 = arParam[0].Split('=');
                                    sPar1 = arParam1[0].Trim();
                                    sVal1 = arParam1[1].Trim();
                                    //
                                    string[] arParam2 = arParam[1].Split('=');
                                    sPar2 = arParam2[0].Trim();
                                    sVal2Y = arParam2[1];
                                    sVal2X = sVal2Y.Split(',');
                                }
                                else
                                {
                                    sPar1 = "";
                                    sPar2 = "";
                                    sVal1 = "";
                                    sVal2X = null;
                                }

                                // Only DEBUG=1 together with DB enables test mode; other keys,
                                // such as RO, are read but ignored.
                                if (sPar1 == "DEBUG" && sVal1 == "1" && sPar2 == "DB")
                                {
                                    // The list entries were upper-cased but the company database
                                    // name is not, so a name containing lower-case letters matches
                                    // only through "*".
                                    string sCompanyDB = ((TorneVoCOM.ICompany)base.CALLAZA_p_SboCompany).CompanyDB;

                                    for (int iX = 0; iX < sVal2X.Length; iX++)
                                    {

                                        // "*" matches any company database.
                                        if (sVal2X[iX].Trim() == "*")
                                        {
                                            blRet = true;
                                            break;
                                        }
                                        else if (sVal2X[iX].Trim() == sCompanyDB)
                                        {
                                            blRet = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            // The first matching line ends the search.
                            if (blRet) break;
                        }
                    }
                }
                catch
                {
                }
            }

            return blRet;
        }

        #region "Factories..."
        //==============================================================
        //==============================================================
        //==============================================================
        #region "Form Factory..."
        //==============================================================
        //
        protected override CALLAZA.Base.Form.CALLAZA_Form CALLAZA_m_LoaderCallazaForms(string callaza_a_sFormName, object callaza_a_ParentObject)
        {
            // The name is upper-cased first, so the match is case-insensitive.
            try
            {
                // An unknown name leaves base.CALLAZA_p_Form unchanged, so the previously created
                // form, or null, is returned.
                switch (callaza_a_sFormName.ToUpper())
                {
                    case "CALLAZA_SAPFORM":
                        base.CALLAZA_p_Form = new CALLAZA_SAPFORM(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;
                    case "CALLAZA_FDNASX":
                        base.CALLAZA_p_Form = new CALLAZA_FDNASX(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;
                    case "CALLAZA_FDNASXX":
                        base.CALLAZA_p_Form = new CALLAZA_FDNASXX(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;
                    case "CALLAZA_FDLICX":
                        base.CALLAZA_p_Form = new CALLAZA_FDLICX(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;
                    case "CALLAZA_FDLICRX":
                        base.CALLAZA_p_Form = new CALLAZA_FDLICRX(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;
                    case "CALLAZA_FDLICPX":
                        base.CALLAZA_p_Form = new CALLAZA_FDLICPX(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;
                    case "CALLAZA_FDLICMX":
                        base.CALLAZA_p_Form = new CALLAZA_FDLICMX(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;
                    case "CALLAZA_DBGENERX":
                        base.CALLAZA_p_Form = new CALLAZA_DBGENERX(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;
                    case "CALLAZA_DBGENERXM":
                        base.CALLAZA_p_Form = new CALLAZA_DBGENERXM(this, callaza_a_sFormName, callaza_a_ParentObject);
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return base.CALLAZA_p_Form;
        }
        //
        //==============================================================
        #endregion
        //==============================================================

        //==============================================================
        //==============================================================
        //==============================================================
        #region "others..."
        //
        protected override string CALLAZA_m_AssignSboFormEvent(string callaza_a_sFormSRF)
        {
            // The "€€€" placeholder in the form definition becomes the local currency, e.g.
            // "Amount €€€" with EUR gives "Amount EUR"; an empty currency removes it.
            callaza_a_sFormSRF = callaza_a_sFormSRF.Replace("€€€", callaza_i_sLocalCurrency);
            return callaza_a_sFormSRF;
        }
        //
        #endregion
        //==============================================================
        #endregion
        //==============================================================
        private void CALLAZA_m_AddOnSpecific()
        {
        }
    }
}

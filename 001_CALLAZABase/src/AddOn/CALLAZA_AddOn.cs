// ReSharper disable All
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Globalization;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using System.Threading;
using System.Runtime.InteropServices;
using SAPbouiCOM;
using TorneVoCOM;
using CALLAZA.Base;
using CALLAZA.Base.Bussiness;
using CALLAZA.Base.BaseForm;
using CALLAZA.Base.Form;
using CALLAZA.Base.Menu;
using CALLAZA.Base.Hash;
using CALLAZA.Base.MainAddOn;

namespace CALLAZA.Base.AddOn
{ 
    /// <summary>
    /// SAP Business One Addon framework
    /// </summary>
    public class CALLAZA_AddOn
    {
        /// <summary>
        /// Host object shared by every add-on instance. The main add-on (code "M") publishes the
        /// SAP application, the DI company, the schema, image and report paths and the SBO numbers
        /// into it. Secondary add-ons read those values back instead of connecting again, so the
        /// main instance must be constructed first.
        /// </summary>
        private CALLAZA_MainAddOn callaza_i_clsMainAddOn;

        /// <summary>
        /// Nothing in this class reads these four datasets. They are only stored and handed out
        /// through the CALLAZA_p_AddOnDataset, CompanyDataset, SPDataset and OBDataset properties,
        /// so whoever fills them owns their contents.
        /// </summary>
        private DataSet callaza_i_dsAddOn;
        private DataSet callaza_i_dsCompany;
        private DataSet callaza_i_dsSP;
        private DataSet callaza_i_dsOB;
        /// <summary>
        /// Created non-null at construction so callers can add entries without a null check. The
        /// property setter can replace it, including with null.
        /// </summary>
        private System.Collections.Hashtable callaza_i_htSegmentsInfo = new System.Collections.Hashtable();

        /// <summary>
        /// Only CALLAZA_m_VerifyLicences sets this field, and it only ever sets it to true. It
        /// therefore keeps the best result seen since construction unless it is changed through the
        /// property.
        /// </summary>
        private bool callaza_i_bLicenceValid;
        /// <summary>
        /// Internationalization 
        /// </summary>
        private CultureInfo callaza_i_ciCultureInfo;

        private string callaza_i_sUserName;
        private string callaza_i_sAddOnName;
        private string callaza_i_sAddOnOwner;
        private string callaza_i_sAddOnOldPath;
        private string callaza_i_sAddOnOldName;
        private string callaza_i_sAddOnVersion;
        private string callaza_i_sAddOnStartUpPath;
        /// <summary>
        /// Last message type seen by the status bar event handler. It stays at the enum default
        /// until that handler has been attached and has fired.
        /// </summary>
        private BoStatusBarMessageType callaza_i_sboStatusBarMessageType;
        /// <summary>
        /// Debug mode file StreamWriter 
        /// </summary>
        private StreamWriter callaza_i_swLogDEBUGDF;

        /// <summary>
        /// Passed to CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness as the group for looking up
        /// localized error texts. It is also the prefix of the diagnostic message boxes, for
        /// example "CALLAZA_AddOn :: GetLicenceKeyFile :: ...".
        /// </summary>
        private string callaza_i_sBaseFormName = "CALLAZA_AddOn";

        /// <summary>
        /// Forms counter 
        /// </summary>
        private long callaza_i_lFormCounter;
        /// <summary>
        /// Menu counter 
        /// </summary>
        private long callaza_i_lMenuCounter;
        /// <summary>
        /// Shared message buffer. The CALLAZA_p_Message setter appends to it and the status bar
        /// event handler overwrites it. CALLAZA_m_SetStatusBarMessage and CALLAZA_m_WinMessage show
        /// it and then reset it to null.
        /// </summary>
        private string callaza_i_sMessage = "";
        /// <summary>
        /// Two-letter code chosen from the SAP client language: "CZ" or "SK", and "EN" for any
        /// other language.
        /// </summary>
        private string callaza_i_sMessagesLng = "";
        private string callaza_i_sProjectNamespace = "";
        private string callaza_i_sAddOnCode;
        private string callaza_i_sAddOnPrefix;
        private string callaza_i_sMainCode = "";
        private string callaza_i_sCLCEx;
        private string callaza_i_sCLCReq;
        /// <summary>
        /// Checked in two places. Any value other than "RELEASE" makes
        /// CALLAZA_m_HandleUserForms(true) delete the per-user form copies and copy them again.
        /// "DEBUGDF", in any letter case, turns on menu event logging to CALLAZA_p_LogDEBUGDF.
        /// </summary>
        private string callaza_i_sApplicationMode = "RELEASE";
        private bool callaza_i_bSecurity;

        /// <summary>
        /// Open forms keyed by SAP form UID. The item, form data and right click handlers route an
        /// event to a form only when its UID is a key here. The item handler removes the entry once
        /// the form has closed.
        /// </summary>
        private Hashtable callaza_i_htFormsCollection;
        /// <summary>
        /// Menus keyed by their CALLAZA_p_MenuUID. Hashtable.Add throws on a duplicate key, so
        /// creating a second menu with the same UID fails inside CALLAZA_m_CreateMenu, which
        /// reports the error there.
        /// </summary>
        private Hashtable callaza_i_htMenuCollection;

        /// <summary>
        /// Folder the form files are read from, and the copy that the placement logic rewrites. It
        /// is set only by CALLAZA_m_HandleUserForms(true), so it stays null until that call has
        /// run.
        /// </summary>
        private string callaza_i_sFormsDirectoryPath;
        private string callaza_i_sFormsDirectorySrc;
        private string callaza_i_sFormsDirectorySrcPath;
        private string callaza_i_sFormSrfExtension = ".srf";
        /// <summary>
        /// A form other than the loading form needs both its ".srf" file and its "_ds.xml" file in
        /// the forms directory. If either is absent, the source files are copied again before the
        /// form is positioned.
        /// </summary>
        private string callaza_i_sFormDataSourceExtension = "_ds.xml";
        private string callaza_i_sMenuDirectory;
        private string callaza_i_sMenuDirectoryPath;
        private string callaza_i_sMenuExtension = ".xml";
        private string callaza_i_sCodeListDirectory;
        private string callaza_i_sCodeListDirectoryPath;
        /// <summary>
        /// Starts as an empty string, not null. It becomes the code list path plus "Udf\" only when
        /// a code list directory name is given.
        /// </summary>
        private string callaza_i_sCodeListUdfDirectoryPath = "";
        private string callaza_i_sCodeListExtension = ".xml";
        private string callaza_i_sHelpDirectory;
        private string callaza_i_sHelpDirectoryPath;
        private string callaza_i_sHelpExtension = ".xml";
        private string callaza_i_sMessagesDirectory;
        private string callaza_i_sMessagesDirectoryPath;
        private string callaza_i_sMessagesExtension = ".xml";
        private string callaza_i_sMessagesFile = "CALLAZA_Messages";
        private string callaza_i_sMessagesFileXML;
        private string callaza_i_sMessagesFileXSD;
        private string callaza_i_sReportsDirectoryPath;
        private string callaza_i_sReportsDirectorySrc;
        private string callaza_i_sReportsDirectorySrcPath;
        private string callaza_i_sRptDirectory;
        private string callaza_i_sRptDirectoryPath;
        private string callaza_i_sRptExtension = ".rpt";
        private bool callaza_i_bRptSAPMenu;
        private string callaza_i_sSchemaDirectory;
        private string callaza_i_sSchemaDirectoryPath;
        private string callaza_i_sSchemaExtension = ".xsd";
        private string callaza_i_sSqlSourceDirectory;
        private string callaza_i_sSqlSourceDirectoryPath;
        private string callaza_i_sSqlSourceExtension = ".xml";
        private string callaza_i_sImagesDirectory;
        private string callaza_i_sImagesDirectoryPath;
        private string callaza_i_sTemplatesDirectory;
        private string callaza_i_sTemplatesDirectoryPath;

        /// <summary>
        /// Table with the global prefix. Use this table to store sttings per database, which are global to all the addons
        /// </summary>
        private string callaza_i_sGlobalTablePrefix = "XX";
        private string callaza_i_sTableVERXX = "";
        private string callaza_i_sTableNASXX = "";
        private string callaza_i_sTableSEGMXX = "";
        private string callaza_i_sTableNASX = "";
        /// <summary>
        /// Defaults to true. This class only stores the value for callers.
        /// </summary>
        private bool callaza_i_bVerifyLicence = true;

        /// <summary>
        /// Fixed table and namespace prefix. Its underscore is removed when it is used as a folder
        /// name under the user profile, giving "CALLAZA".
        /// </summary>
        private string callaza_i_sPrefixNamespace = "CALLAZA_";
        /// <summary>
        /// Optional second prefix. When it is not empty it replaces CALLAZA_ in the add-on's own
        /// NAS, MODUL and VV table names. CALLAZA_m_TestCompany also accepts it when it picks which
        /// tables to check.
        /// </summary>
        private string callaza_i_sPrefixNamespace2 = "";
        /// <summary>
        /// Table naming mode. The value 2 builds the add-on's table names from the add-on code; any
        /// other value uses the add-on prefix.
        /// </summary>
        private int callaza_i_iTablePrefix = 1;
        private string callaza_i_sTableNAS = "";
        private string callaza_i_sTableMODUL = "";
        private string callaza_i_sTableVV = "";
        private Hashtable callaza_i_htModuls = new Hashtable();
        private Hashtable callaza_i_htSubModuls = new Hashtable();
        private Hashtable callaza_i_htRpts = new Hashtable();
        private Hashtable callaza_i_htRptSAPMenus = new Hashtable();
        /// <summary>
        /// Passed to CALLAZA_m_CompanyConnect. "B" takes the DI company from the running SAP
        /// client; any other value creates a new company object and logs it in.
        /// </summary>
        private string callaza_i_sConnectMode = "";
        /// <summary>
        /// User profile folder, or an empty string when it is unknown. When it is empty, forms and
        /// reports are used straight from the start-up folder instead of from a per-user copy.
        /// </summary>
        private string callaza_i_sUserProfileTemp = "";
        /// <summary>
        /// The licence fields below are filled from the stored database key or from the SAP About
        /// form, and CALLAZA_m_Verify1Licence compares them. From and To pass through
        /// CALLAZA_m_ParseInt there, so they must hold whole numbers whose numeric order matches
        /// their date order.
        /// </summary>
        private string callaza_i_sDFLicenceFrom = "";
        private string callaza_i_sDFLicenceTo = "";
        private string callaza_i_sSBOInstallationNumber = "";
        private string callaza_i_sSBOSystemNumber = "";
        private string callaza_i_sSBOHardwareKeyNumber = "";
        private string callaza_i_sDFLicenceACOD = "";
        private string callaza_i_sDFLicenceICO = "";
        private string callaza_i_sCompanyICO = "";

        /// <summary>
        /// These fields carry arguments into the dialog methods that run on a separate STA thread,
        /// and carry the results back out. Both threads work on the same instance state, so one
        /// dialog must finish before the next one starts.
        /// </summary>
        private string callaza_i_sOpenFileName = "";
        private string callaza_i_sOpenFileDialogInitialDirectory = "";
        private string callaza_i_sOpenFileDialogFilter = "";
        private string callaza_i_sSaveFileName = "";
        private string callaza_i_sSaveFileDialogInitialDirectory = "";
        private string callaza_i_sSaveFileDialogFilter = "";
        private string callaza_i_sStringToSave = "";
        private string callaza_i_sSelectedPath = "";
        private string callaza_i_sDescription = "";
        private string callaza_i_sPrinterName = "";

        /// <summary>
        /// Regional formats read from the company once, by CALLAZA_m_HandleVseobecneNastavenia at
        /// the end of construction. They are exposed read-only.
        /// </summary>
        private string callaza_i_sDateFormat = "";
        private string callaza_i_sDateSeparator = "";
        private string callaza_i_sTimeFormat = "";
        private string callaza_i_sThousandSeparator = "";
        private string callaza_i_sDecimalSeparator = "";

        private string callaza_i_sCompanyFileVersion;
        private bool callaza_i_bTransactional;

        private bool callaza_i_sAddonVersionChanged;
        private string callaza_i_sCompanySPFileVersion;
        private string callaza_i_sCompanyOBFileVersion;

        /// <summary>
        /// Test and state flags that this class only stores. Callers set and read them through the
        /// matching properties.
        /// </summary>
        private bool callaza_i_bCompanyTestOK;
        private bool callaza_i_bCompanySPTestOK;
        private bool callaza_i_bCompanyOBTestOK;
        private bool callaza_i_bCompanyCLTestOK;
        private bool callaza_i_bAddOnAllOK;
        private bool callaza_i_bAddOnWasAllOK;
        private bool callaza_i_bAddOnActive;
        private bool callaza_i_bAddOnWasActive;
        private bool callaza_i_bCLCTestOK;

        private string callaza_i_sCompanyCLVersionReq = "";
        private string callaza_i_sCompanyCLVersionEx = "";
        private string callaza_i_sCompanyName = "";

        /// <summary>
        /// When this is null, the save dialog writes with the StreamWriter default encoding.
        /// </summary>
        private System.Text.Encoding callaza_i_Encoding;
        private Environment.SpecialFolder callaza_i_enumFolderBrowserDialogRootFolder;

        /// <summary>
        /// Step in pixels used both to cascade new forms and as the distance under which two forms
        /// count as overlapping. It is halved to 16 when a form is placed relative to its parent.
        /// </summary>
        private int callaza_i_iOffsetPosX = 32;
        private int callaza_i_iOffsetPosY = 32;

        /// <summary>
        /// Stored only for callers. The handlers actually attached are tracked by the
        /// callaza_i_bAttached* fields further down.
        /// </summary>
        private bool callaza_i_bRegisteredAppEvent = false;
        private bool callaza_i_bRegisteredMenuEvent = false;
        private bool callaza_i_bRegisteredItemEvent = false;
        private bool callaza_i_bRegisteredFormDataEvent = false;
        private bool callaza_i_bRegisteredRightClickEvent = false;
        private bool callaza_i_bRegisteredToolBarEventForSAPFORM = false;

        private CALLAZA_Form callaza_i_clsForm;
        /// <summary>
        /// Form that last received a routed event or a toolbar or menu action.
        /// CALLAZA_m_GetFormSelected and the event handlers overwrite it.
        /// </summary>
        private CALLAZA_Form callaza_i_clsCurrentForm;
        /// <summary>
        /// Last CALLAZA form that was created or received a routed event. It is kept apart from the
        /// single shared wrapper for SAP system forms below.
        /// </summary>
        private CALLAZA_Form callaza_i_clsCurrentFormCALLAZA;
        /// <summary>
        /// Wrapper created under the name "CALLAZA_SAPFORM". Item and form data events for forms
        /// outside the forms collection whose UID contains "F_" are routed to it, and so are right
        /// clicks on any form outside the collection.
        /// </summary>
        private CALLAZA_Form callaza_i_clsCurrentFormSAP;
        private CALLAZA_Form callaza_i_FormTemporary;
        private CALLAZA_Menu callaza_i_clsMenu;
        private CALLAZA_Menu callaza_i_clsCurrentMenu;
        private CALLAZA_Bussiness callaza_i_clsBussiness;
        private SAPbouiCOM.Application callaza_i_sboApplication;
        private TorneVoCOM.Company callaza_i_sboCompany;
        private SAPbouiCOM.Form callaza_i_sboFormTemporary;

        public CALLAZA_AddOn(string callaza_a_sMainCode, CALLAZA_MainAddOn callaza_a_clsMainAddOn, string callaza_a_sAddOnName, string callaza_a_sAddOnPrefix, string callaza_a_sConnectMode, string callaza_a_sApplicationStartUpPath, string callaza_a_sFormsDirectory, string callaza_a_sMenuDirectory, string callaza_a_sCodeListDirectory, string callaza_a_sHelpDirectory, string callaza_a_sMessagesDirectory, string callaza_a_sReportsDirectory, string callaza_a_sRptDirectory, string callaza_a_sSchemaDirectory, string callaza_a_sSqlSourceDirectory, string callaza_a_sImagesDirectory, string callaza_a_sTemplatesDirectory, string callaza_a_sPrefixNamespace2, string callaza_a_sAddOnCode, int callaza_a_iTablePrefix)
        {
            callaza_i_sMainCode = callaza_a_sMainCode;
            callaza_i_clsMainAddOn = callaza_a_clsMainAddOn;
            callaza_i_sConnectMode = callaza_a_sConnectMode;
            if (callaza_i_sMainCode == "M")
            {
                callaza_i_sAddOnPrefix = callaza_a_sAddOnPrefix;
            }
            callaza_i_sAddOnName = callaza_a_sAddOnName;

            callaza_i_sAddOnCode = callaza_a_sAddOnCode;
            callaza_i_sAddOnPrefix = callaza_a_sAddOnPrefix;
            // The trailing backslash is added once here so every folder path below is a plain
            // concatenation. For example, start-up path "C:\App" and menu directory "Menu" give
            // "C:\App\Menu\".
            callaza_i_sAddOnStartUpPath = callaza_a_sApplicationStartUpPath + "\\";

            //Forms
            callaza_i_sFormsDirectorySrc = callaza_a_sFormsDirectory;

            //Menu
            callaza_i_sMenuDirectory = callaza_a_sMenuDirectory;

            //CodeList
            callaza_i_sCodeListDirectory = callaza_a_sCodeListDirectory;

            //Help
            callaza_i_sHelpDirectory = callaza_a_sHelpDirectory;

            //Messages
            callaza_i_sMessagesDirectory = callaza_a_sMessagesDirectory;

            //Reports
            callaza_i_sReportsDirectorySrc = callaza_a_sReportsDirectory;

            //Rpt
            callaza_i_sRptDirectory = callaza_a_sRptDirectory;

            //Schema
            callaza_i_sSchemaDirectory = callaza_a_sSchemaDirectory;

            //SqlSource
            callaza_i_sSqlSourceDirectory = callaza_a_sSqlSourceDirectory;

            //Images
            callaza_i_sImagesDirectory = callaza_a_sImagesDirectory;

            //Templates
            callaza_i_sTemplatesDirectory = callaza_a_sTemplatesDirectory;

            //Based on namespace
            callaza_i_sPrefixNamespace2 = callaza_a_sPrefixNamespace2;
            callaza_i_iTablePrefix = callaza_a_iTablePrefix;

            // An empty directory name leaves the matching path field null rather than empty.
            // String concatenation treats null as empty, so a path built from it later, such as
            // the messages XML path, becomes just the file name.
            if (callaza_i_sMenuDirectory != "")
            {
                callaza_i_sMenuDirectoryPath = callaza_i_sAddOnStartUpPath + callaza_i_sMenuDirectory + "\\";
            }

            if (callaza_i_sCodeListDirectory != "")
            {
                callaza_i_sCodeListDirectoryPath = callaza_i_sAddOnStartUpPath + callaza_i_sCodeListDirectory + "\\";
                callaza_i_sCodeListUdfDirectoryPath = callaza_i_sCodeListDirectoryPath + "Udf\\";
            }

            if (callaza_i_sHelpDirectory != "")
            {
                callaza_i_sHelpDirectoryPath = callaza_i_sAddOnStartUpPath + callaza_i_sHelpDirectory + "\\";
            }

            if (callaza_i_sMessagesDirectory != "")
            {
                callaza_i_sMessagesDirectoryPath = callaza_i_sAddOnStartUpPath + callaza_i_sMessagesDirectory + "\\";
            }

            if (callaza_i_sRptDirectory != "")
            {
                callaza_i_sRptDirectoryPath = callaza_i_sAddOnStartUpPath + callaza_i_sRptDirectory + "\\";
            }

            if (callaza_i_sSchemaDirectory != "")
            {
                callaza_i_sSchemaDirectoryPath = callaza_i_sAddOnStartUpPath + callaza_i_sSchemaDirectory + "\\";
            }

            if (callaza_i_sSqlSourceDirectory != "")
            {
                callaza_i_sSqlSourceDirectoryPath = callaza_i_sAddOnStartUpPath + callaza_i_sSqlSourceDirectory + "\\";
            }

            if (callaza_i_sImagesDirectory != "")
            {
                callaza_i_sImagesDirectoryPath = callaza_i_sAddOnStartUpPath + callaza_i_sImagesDirectory + "\\";
            }

            if (callaza_i_sTemplatesDirectory != "")
            {
                callaza_i_sTemplatesDirectoryPath = callaza_i_sAddOnStartUpPath + callaza_i_sTemplatesDirectory + "\\";
            }

            // Any failure below deletes the menu if one exists and releases the SAP application
            // COM object. It then shows the message and rethrows, so the caller still receives the
            // exception and no half-built application reference is kept.
            try
            {
                // en-US culture that CALLAZA_m_SetCultureInfoUS applies before every parse.
                // Numbers are therefore read with a dot as the decimal separator whatever the
                // client settings are.
                callaza_i_ciCultureInfo = new CultureInfo("en-US");
                callaza_i_htFormsCollection = new Hashtable();
                callaza_i_htMenuCollection = new Hashtable();
                callaza_i_lFormCounter = 0;
                callaza_i_lMenuCounter = 0;

                //Table with the global prefix. Use this table to store sttings per database, which are global to all the addons
                callaza_i_sTableVERXX = callaza_i_sPrefixNamespace + callaza_i_sGlobalTablePrefix + "VER";
                // The global tables share one prefix for all add-ons, giving for example
                // CALLAZA_XXVER, CALLAZA_XXSEGM and CALLAZA_XXNAS.
                callaza_i_sTableSEGMXX = callaza_i_sPrefixNamespace + callaza_i_sGlobalTablePrefix + "SEGM";
                callaza_i_sTableNASXX = callaza_i_sPrefixNamespace + callaza_i_sGlobalTablePrefix + "NAS";
                // Built from the main add-on's code, not this instance's, so every secondary
                // add-on resolves to the same table as the main one. For example, main code "AB"
                // gives CALLAZA_ABNAS.
                callaza_i_sTableNASX = callaza_i_sPrefixNamespace + callaza_i_clsMainAddOn.CALLAZA_p_AddOnCode + "NAS";

                //Based on namespace
                if (callaza_i_sPrefixNamespace2 != "")
                {
                    // Table prefix mode 2 uses the add-on code, and any other value uses the
                    // add-on prefix. For example, prefix "CALLAZA_" and add-on prefix "AB" give
                    // CALLAZA_ABNAS.
                    callaza_i_sTableNAS = callaza_i_sPrefixNamespace2 + (callaza_i_iTablePrefix == 2 ? callaza_i_sAddOnCode : callaza_i_sAddOnPrefix) + "NAS";
                    callaza_i_sTableMODUL = callaza_i_sPrefixNamespace2 + (callaza_i_iTablePrefix == 2 ? callaza_i_sAddOnCode : callaza_i_sAddOnPrefix) + "MODUL";
                    callaza_i_sTableVV = callaza_i_sPrefixNamespace2 + (callaza_i_iTablePrefix == 2 ? callaza_i_sAddOnCode : callaza_i_sAddOnPrefix) + "VV";
                }
                else
                {
                    // Without a second prefix the fixed CALLAZA_ prefix is used. For example, mode
                    // 2 with add-on code "XY" gives CALLAZA_XYNAS, CALLAZA_XYMODUL and
                    // CALLAZA_XYVV.
                    callaza_i_sTableNAS = callaza_i_sPrefixNamespace + (callaza_i_iTablePrefix == 2 ? callaza_i_sAddOnCode : callaza_i_sAddOnPrefix) + "NAS";
                    callaza_i_sTableMODUL = callaza_i_sPrefixNamespace + (callaza_i_iTablePrefix == 2 ? callaza_i_sAddOnCode : callaza_i_sAddOnPrefix) + "MODUL";
                    callaza_i_sTableVV = callaza_i_sPrefixNamespace + (callaza_i_iTablePrefix == 2 ? callaza_i_sAddOnCode : callaza_i_sAddOnPrefix) + "VV";
                }

                //Get Sap Application
                if (callaza_i_sMainCode == "M")
                {
                    // Only the main add-on connects to the SAP client, using the connection string
                    // from the command line. It then publishes the application so secondary
                    // add-ons take it from the host object.
                    CALLAZA_m_GetSapApplication(out callaza_i_sboApplication);
                    callaza_i_clsMainAddOn.CALLAZA_p_Application = callaza_i_sboApplication;
                }
                else
                {
                    callaza_i_sboApplication = callaza_i_clsMainAddOn.CALLAZA_p_Application;
                }

                //Company name for Licence testing based in main or secondary
                callaza_i_sCompanyName = callaza_i_sboApplication.Company.Name;

                //Messages lng
                CALLAZA_m_SetMessagesLng();

                //CALLAZA_p_BussinessStruct EmbeddedClass
                callaza_i_clsBussiness = new CALLAZA_Bussiness(this);

                //Messages file XML path
                callaza_i_sMessagesFileXML = callaza_i_sMessagesDirectoryPath + callaza_i_sMessagesFile + callaza_i_sMessagesExtension;
                // The XML file comes from the messages directory and the XSD from the schema
                // directory, and both are named CALLAZA_Messages. For example, messages directory
                // "Msg" gives "<start-up>\Msg\CALLAZA_Messages.xml".
                callaza_i_sMessagesFileXSD = callaza_i_sSchemaDirectoryPath + callaza_i_sMessagesFile + callaza_i_sSchemaExtension;

                //Language
                CALLAZA_Lang.CALLAZA_m_Initialize(this);
                // Must follow CALLAZA_m_Initialize. The language code it sets decides the language
                // subfolder for reports and forms below.
                CALLAZA_Lang.CALLAZA_m_SetLanguageSpec();

                //Rpt
                callaza_i_sRptDirectory = callaza_i_sRptDirectory + "\\" + CALLAZA_Lang.CALLAZA_p_MessagesLng;
                // The report directory gets the language code as its last segment, for example
                // "Rpt" becomes "Rpt\SK". CALLAZA_m_LanguageChanged later replaces only that last
                // segment.
                callaza_i_sRptDirectoryPath = callaza_i_sAddOnStartUpPath + callaza_i_sRptDirectory + "\\";

                //Test Company
                if (callaza_i_sMainCode == "M")
                {
                    // Only the main add-on opens the DI company, retrying for a while. It then
                    // publishes the company together with the schema and image paths for the
                    // secondary add-ons.
                    CALLAZA_m_CompanyTestConnectivity();
                    callaza_i_clsMainAddOn.CALLAZA_p_SboCompany = callaza_i_sboCompany;

                    //URL for Schema
                    callaza_i_clsMainAddOn.CALLAZA_p_SchemaDirectoryPath = callaza_i_sSchemaDirectoryPath;
                    //URL for Images
                    callaza_i_clsMainAddOn.CALLAZA_p_ImagesDirectoryPath = callaza_i_sImagesDirectoryPath;
                }
                else
                {
                    // Secondary add-ons share the main add-on's company connection instead of
                    // opening their own.
                    callaza_i_sboCompany = callaza_i_clsMainAddOn.CALLAZA_p_SboCompany;
                }

                //Temp directory for User forms
                callaza_i_sUserProfileTemp = CALLAZA_m_GetTempVariable();

                //Forms path
                callaza_i_sFormsDirectorySrc = callaza_i_sFormsDirectorySrc + "\\" + CALLAZA_Lang.CALLAZA_p_MessagesLng;
                // Forms get the same language suffix as reports, for example "Forms" becomes
                // "Forms\EN". CALLAZA_m_HandleUserForms makes the per-user copy of these files
                // later.
                callaza_i_sFormsDirectorySrcPath = callaza_i_sAddOnStartUpPath + callaza_i_sFormsDirectorySrc + "\\";

                //Reports path
                callaza_i_sReportsDirectorySrcPath = callaza_i_sAddOnStartUpPath + callaza_i_sReportsDirectorySrc + "\\";
                // Needs the business helper, for the U_CALLAZA_OUT setting, and the user profile
                // path, so this call must stay after both are set.
                CALLAZA_m_HandleUserReports();
                if (callaza_i_sMainCode == "M")
                {
                    //URL for reports
                    callaza_i_clsMainAddOn.CALLAZA_p_ReportsDirectoryPath = callaza_i_sReportsDirectoryPath;
                }

                //License
                CALLAZA_m_GetSboLicence(callaza_i_sMainCode == "M", false);

                //Vseobecne nastavenia ulozenie formatov a separatorov
                CALLAZA_m_HandleVseobecneNastavenia();
            }
            catch (Exception exc)
            {
                // Cleanup also runs when construction failed before the application was obtained;
                // the null check below covers that case.
                CALLAZA_m_DeleteMenu();
                if (callaza_i_sboApplication != null)
                {
                    if (Marshal.IsComObject(callaza_i_sboApplication)) Marshal.ReleaseComObject(callaza_i_sboApplication);
                    callaza_i_sboApplication = null;
                }
                MessageBox.Show(exc.Message);
                // Rethrows after the message box so the caller also sees the failure.
                throw exc;
            }
        }

        /// <summary>
        /// Messages language
        /// </summary>
        private void CALLAZA_m_SetMessagesLng()
        {
            // Reads the client language. CALLAZA_m_LanguageChanged calls this method again when
            // the user switches language.
            SAPbouiCOM.BoLanguages boLanguages = callaza_i_sboApplication.Language;

            switch (boLanguages)
            {
                case SAPbouiCOM.BoLanguages.ln_Czech_Cz:
                    callaza_i_sMessagesLng = "CZ";
                    break;
                case SAPbouiCOM.BoLanguages.ln_Slovak_Sk:
                    callaza_i_sMessagesLng = "SK";
                    break;
                // Every language other than Czech and Slovak falls back to English, so this field
                // never holds any other code.
                default:
                    callaza_i_sMessagesLng = "EN";
                    break;
            }
        }

        #region ValbeZaServices

        public Hashtable CALLAZA_p_SegmentsInfo
        {
            get { return callaza_i_htSegmentsInfo; }
            set { callaza_i_htSegmentsInfo = value; }
        }
        public DataSet CALLAZA_p_AddOnDataset
        {
            get { return callaza_i_dsAddOn; }
            set { callaza_i_dsAddOn = value; }
        }
        public DataSet CALLAZA_p_CompanyDataset
        {
            get { return callaza_i_dsCompany; }
            set { callaza_i_dsCompany = value; }
        }
        public DataSet CALLAZA_p_SPDataset
        {
            get { return callaza_i_dsSP; }
            set { callaza_i_dsSP = value; }
        }
        public DataSet CALLAZA_p_OBDataset
        {
            get { return callaza_i_dsOB; }
            set { callaza_i_dsOB = value; }
        }
        public string CALLAZA_p_MessagesLng
        {
            get { return callaza_i_sMessagesLng; }
        }
        public string CALLAZA_p_GlobalTablePrefix
        {
            get { return callaza_i_sGlobalTablePrefix; }
        }
        public string CALLAZA_p_TableVERXX
        {
            get { return callaza_i_sTableVERXX; }
        }
        public string CALLAZA_p_TableSEGMXX
        {
            get { return callaza_i_sTableSEGMXX; }
        }
        public string CALLAZA_p_TableNASXX
        {
            get { return callaza_i_sTableNASXX; }
        }
        public string CALLAZA_p_TableNASX
        {
            get { return callaza_i_sTableNASX; }
        }
        public string CALLAZA_p_ProjectNamespace
        {
            get { return (callaza_i_sProjectNamespace); }
            set { callaza_i_sProjectNamespace = value; }
        }
        public CALLAZA_MainAddOn CALLAZA_p_MainAddOn
        {
            get { return callaza_i_clsMainAddOn; }
        }
        public string CALLAZA_p_AddOnOwner
        {
            get { return (callaza_i_sAddOnOwner); }
            set { callaza_i_sAddOnOwner = value; }
        }
        public string CALLAZA_p_AddOnOldPath
        {
            get { return (callaza_i_sAddOnOldPath); }
            set { callaza_i_sAddOnOldPath = value; }
        }
        public string CALLAZA_p_AddOnOldName
        {
            get { return (callaza_i_sAddOnOldName); }
            set { callaza_i_sAddOnOldName = value; }
        }
        public string CALLAZA_p_AddOnVersion
        {
            get { return (callaza_i_sAddOnVersion); }
            set { callaza_i_sAddOnVersion = value; }
        }
        public string CALLAZA_p_UserName
        {
            get { return (callaza_i_sUserName); }
            set { callaza_i_sUserName = value; }
        }
        public string CALLAZA_p_AddOnName
        {
            get { return (callaza_i_sAddOnName); }
        }
        public string CALLAZA_p_AddOnStartUpPath
        {
            get { return (callaza_i_sAddOnStartUpPath); }
        }
        public string CALLAZA_p_AddOnCode
        {
            get { return (callaza_i_sAddOnCode); }
            set { callaza_i_sAddOnCode = value; }
        }
        public string CALLAZA_p_AddOnPrefix
        {
            get { return (callaza_i_sAddOnPrefix); }
            set { callaza_i_sAddOnPrefix = value; }
        }
        public string CALLAZA_p_CLCEx
        {
            get { return (callaza_i_sCLCEx); }
            set { callaza_i_sCLCEx = value; }
        }
        public string CALLAZA_p_CLCReq
        {
            get { return (callaza_i_sCLCReq); }
            set { callaza_i_sCLCReq = value; }
        }
        #endregion ValbeZaServices

        #region ValbeZaTable

        /// <summary>
        /// Prefix CALLAZA_
        /// </summary>
        public string CALLAZA_p_PrefixNamespace
        {
            get { return (callaza_i_sPrefixNamespace); }
        }
        public string CALLAZA_p_PrefixNamespace2
        {
            get { return (callaza_i_sPrefixNamespace2); }
        }
        public int CALLAZA_p_TablePrefix
        {
            get { return (callaza_i_iTablePrefix); }
        }
        public string CALLAZA_p_TableNAS
        {
            get { return (callaza_i_sTableNAS); }
        }
        public string CALLAZA_p_TableMODUL
        {
            get { return (callaza_i_sTableMODUL); }
        }
        public string CALLAZA_p_TableVV
        {
            get { return (callaza_i_sTableVV); }
        }
        public Hashtable CALLAZA_p_Moduls
        {
            get { return (callaza_i_htModuls); }
            set { callaza_i_htModuls = value; }
        }
        public Hashtable CALLAZA_p_SubModuls
        {
            get { return (callaza_i_htSubModuls); }
            set { callaza_i_htSubModuls = value; }
        }
        public Hashtable CALLAZA_p_Rpts
        {
            get { return (callaza_i_htRpts); }
            set { callaza_i_htRpts = value; }
        }
        public Hashtable CALLAZA_p_RptSAPMenus
        {
            get { return (callaza_i_htRptSAPMenus); }
            set { callaza_i_htRptSAPMenus = value; }
        }
        public bool CALLAZA_p_LicenceValid
        {
            get { return callaza_i_bLicenceValid; }
            set { callaza_i_bLicenceValid = value; }
        }
        public bool CALLAZA_p_VerifyLicence
        {
            get { return callaza_i_bVerifyLicence; }
            set { callaza_i_bVerifyLicence = value; }

        }
        /// <summary>
        /// The setter appends instead of replacing: "A" and then "B" leave "AB" in the buffer.
        /// Assigning null clears it, and the next append starts from null, which concatenation
        /// treats as empty, so "C" then gives "C".
        /// </summary>
        public string CALLAZA_p_Message
        {
            get
            {
                return (callaza_i_sMessage);
            }
            set
            {
                if (value == null)
                {
                    callaza_i_sMessage = value;
                }
                else
                {
                    callaza_i_sMessage = callaza_i_sMessage + value;
                }
            }
        }
        public BoStatusBarMessageType CALLAZA_p_StatusBarMessageType
        {
            get { return callaza_i_sboStatusBarMessageType; }
        }
        public string CALLAZA_p_ApplicationMode
        {
            get { return (callaza_i_sApplicationMode); }
            set { callaza_i_sApplicationMode = value; }
        }
        public StreamWriter CALLAZA_p_LogDEBUGDF
        {
            get { return (callaza_i_swLogDEBUGDF); }
            set { callaza_i_swLogDEBUGDF = value; }
        }
        public bool CALLAZA_p_Sec
        {
            get { return callaza_i_bSecurity; }
            set { callaza_i_bSecurity = value; }
        }
        #endregion ValbeZaTable

        #region ValbeZaService

        public string CALLAZA_p_FormsDirectoryPath
        {
            get { return callaza_i_sFormsDirectoryPath; }
        }
        public string CALLAZA_p_FormSrfExtension
        {
            get { return callaza_i_sFormSrfExtension; }
        }
        public string CALLAZA_p_FormDataSourceExtension
        {
            get { return callaza_i_sFormDataSourceExtension; }
        }
        public Hashtable CALLAZA_p_FormsCollection
        {
            get { return (callaza_i_htFormsCollection); }
        }
        public long CALLAZA_p_FormCounter
        {
            get { return (callaza_i_lFormCounter); }
        }
        public CALLAZA_Form CALLAZA_p_Form
        {
            get { return (callaza_i_clsForm); }
            set { callaza_i_clsForm = value; }
        }
        public CALLAZA_Form CALLAZA_p_CurrentForm
        {
            get { return (callaza_i_clsCurrentForm); }
            set { callaza_i_clsCurrentForm = value; }
        }
        public CALLAZA_Form CALLAZA_p_FormTemporary
        {
            get { return (callaza_i_FormTemporary); }
            set { callaza_i_FormTemporary = value; }
        }
        public string CALLAZA_p_MenuDirectory
        {
            get { return callaza_i_sMenuDirectory; }
        }
        public string CALLAZA_p_MenuDirectoryPath
        {
            get { return callaza_i_sMenuDirectoryPath; }
        }
        public string CALLAZA_p_MenuExtension
        {
            get { return callaza_i_sMenuExtension; }
        }
        public Hashtable CALLAZA_p_MenuCollection
        {
            get { return (callaza_i_htMenuCollection); }
        }
        public long CALLAZA_p_MenuCounter
        {
            get { return (callaza_i_lMenuCounter); }
        }
        public CALLAZA_Menu CALLAZA_p_Menu
        {
            get { return (callaza_i_clsMenu); }
            set { callaza_i_clsMenu = value; }
        }
        public CALLAZA_Menu CALLAZA_p_CurrentMenu
        {
            get { return (callaza_i_clsCurrentMenu); }
        }
        public CALLAZA_Bussiness CALLAZA_p_Bussiness
        {
            get { return (callaza_i_clsBussiness); }
        }
        public bool CALLAZA_p_AddonVersionChanged
        {
            get { return (callaza_i_sAddonVersionChanged); }
            set { callaza_i_sAddonVersionChanged = value; }
        }
        public string CALLAZA_p_CompanyFileVersion
        {
            get { return (callaza_i_sCompanyFileVersion); }
            set { callaza_i_sCompanyFileVersion = value; }
        }
        public string CALLAZA_p_CompanySPFileVersion
        {
            get { return (callaza_i_sCompanySPFileVersion); }
            set { callaza_i_sCompanySPFileVersion = value; }
        }
        public string CALLAZA_p_CompanyOBFileVersion
        {
            get { return (callaza_i_sCompanyOBFileVersion); }
            set { callaza_i_sCompanyOBFileVersion = value; }
        }
        public string CALLAZA_p_CompanyCLVersionReq
        {
            get { return (callaza_i_sCompanyCLVersionReq); }
            set { callaza_i_sCompanyCLVersionReq = value; }
        }
        public string CALLAZA_p_CompanyCLVersionEx
        {
            get { return (callaza_i_sCompanyCLVersionEx); }
            set { callaza_i_sCompanyCLVersionEx = value; }
        }
        public string CALLAZA_p_CompanyName
        {
            get { return callaza_i_sCompanyName; }
            set { callaza_i_sCompanyName = value; }
        }
        public bool CALLAZA_p_CompanyTestOK
        {
            get { return callaza_i_bCompanyTestOK; }
            set { callaza_i_bCompanyTestOK = value; }
        }
        public bool CALLAZA_p_CompanySPTestOK
        {
            get { return callaza_i_bCompanySPTestOK; }
            set { callaza_i_bCompanySPTestOK = value; }
        }
        public bool CALLAZA_p_CompanyOBTestOK
        {
            get { return callaza_i_bCompanyOBTestOK; }
            set { callaza_i_bCompanyOBTestOK = value; }
        }
        public bool CALLAZA_p_CompanyCLTestOK
        {
            get { return callaza_i_bCompanyCLTestOK; }
            set { callaza_i_bCompanyCLTestOK = value; }
        }
        public bool CALLAZA_p_AddOnAllOK
        {
            get { return callaza_i_bAddOnAllOK; }
            set { callaza_i_bAddOnAllOK = value; }
        }
        public bool CALLAZA_p_AddOnWasAllOK
        {
            get { return callaza_i_bAddOnWasAllOK; }
            set { callaza_i_bAddOnWasAllOK = value; }
        }
        public bool CALLAZA_p_AddOnActive
        {
            get { return callaza_i_bAddOnActive; }
            set { callaza_i_bAddOnActive = value; }
        }
        public bool CALLAZA_p_AddOnWasActive
        {
            get { return callaza_i_bAddOnWasActive; }
            set { callaza_i_bAddOnWasActive = value; }
        }
        public bool CALLAZA_p_Transactional
        {
            get { return (callaza_i_bTransactional); }
        }
        public string CALLAZA_p_SchemaDirectory
        {
            get { return callaza_i_sSchemaDirectory; }
        }
        public string CALLAZA_p_SchemaDirectoryPath
        {
            get { return callaza_i_sSchemaDirectoryPath; }
        }
        public string CALLAZA_p_SchemaExtension
        {
            get { return callaza_i_sSchemaExtension; }
        }
        public string CALLAZA_p_CodeListDirectory
        {
            get { return callaza_i_sCodeListDirectory; }
        }
        public string CALLAZA_p_CodeListDirectoryPath
        {
            get { return callaza_i_sCodeListDirectoryPath; }
        }
        public string CALLAZA_p_CodeListUdfDirectoryPath
        {
            get { return callaza_i_sCodeListUdfDirectoryPath; }
        }
        public string CALLAZA_p_CodeListExtension
        {
            get { return callaza_i_sCodeListExtension; }
        }
        public string CALLAZA_p_ReportsDirectoryPath
        {
            get { return callaza_i_sReportsDirectoryPath; }
        }
        public string CALLAZA_p_RptDirectory
        {
            get { return (callaza_i_sRptDirectory); }
        }
        public string CALLAZA_p_RptDirectoryPath
        {
            get { return (callaza_i_sRptDirectoryPath); }
        }
        public string CALLAZA_p_RptExtension
        {
            get { return callaza_i_sRptExtension; }
        }
        public bool CALLAZA_p_RptSAPMenu
        {
            get { return callaza_i_bRptSAPMenu; }
            set { callaza_i_bRptSAPMenu = value; }
        }
        public string CALLAZA_p_SqlSourceDirectory
        {
            get { return callaza_i_sSqlSourceDirectory; }
        }
        public string CALLAZA_p_SqlSourceDirectoryPath
        {
            get { return callaza_i_sSqlSourceDirectoryPath; }
        }
        public string CALLAZA_p_SqlSourceExtension
        {
            get { return callaza_i_sSqlSourceExtension; }
        }
        public string CALLAZA_p_HelpDirectory
        {
            get { return callaza_i_sHelpDirectory; }
        }
        public string CALLAZA_p_HelpDirectoryPath
        {
            get { return callaza_i_sHelpDirectoryPath; }
        }
        public string CALLAZA_p_HelpExtension
        {
            get { return callaza_i_sHelpExtension; }
        }
        public string CALLAZA_p_ImagesDirectory
        {
            get { return callaza_i_sImagesDirectory; }
        }
        public string CALLAZA_p_ImagesDirectoryPath
        {
            get { return callaza_i_sImagesDirectoryPath; }
        }
        public string CALLAZA_p_MessagesFileXML
        {
            get { return callaza_i_sMessagesFileXML; }
        }
        public string CALLAZA_p_MessagesFileXSD
        {
            get { return callaza_i_sMessagesFileXSD; }
        }
        public string CALLAZA_p_TemplatesDirectory
        {
            get { return callaza_i_sTemplatesDirectory; }
        }
        public string CALLAZA_p_TemplatesDirectoryPath
        {
            get { return callaza_i_sTemplatesDirectoryPath; }
        }
        #endregion ValbeZaService

        #region ValbeZaControl

        public string CALLAZA_p_OpenFileName
        {
            get { return (callaza_i_sOpenFileName); }
        }
        public string CALLAZA_p_FolderBrowserSelectedPath
        {
            get { return (callaza_i_sSelectedPath); }
        }
        public SAPbouiCOM.Application CALLAZA_p_SboApplication
        {
            get { return callaza_i_sboApplication; }
        }
        public TorneVoCOM.Company CALLAZA_p_SboCompany
        {
            get { return callaza_i_sboCompany; }
        }
        public SAPbouiCOM.Form CALLAZA_p_SboFormTemporary
        {
            get { return (callaza_i_sboFormTemporary); }
            set { callaza_i_sboFormTemporary = value; }
        }
        public bool CALLAZA_p_RegisteredAppEvent
        {
            get { return callaza_i_bRegisteredAppEvent; }
            set { callaza_i_bRegisteredAppEvent = value; }
        }
        public bool CALLAZA_p_RegisteredMenuEvent
        {
            get { return callaza_i_bRegisteredMenuEvent; }
            set { callaza_i_bRegisteredMenuEvent = value; }
        }
        public bool CALLAZA_p_RegisteredItemEvent
        {
            get { return callaza_i_bRegisteredItemEvent; }
            set { callaza_i_bRegisteredItemEvent = value; }
        }
        public bool CALLAZA_p_RegisteredFormDataEvent
        {
            get { return callaza_i_bRegisteredFormDataEvent; }
            set { callaza_i_bRegisteredFormDataEvent = value; }
        }
        public bool CALLAZA_p_RegisteredRightClickEvent
        {
            get { return callaza_i_bRegisteredRightClickEvent; }
            set { callaza_i_bRegisteredRightClickEvent = value; }
        }
        public bool CALLAZA_p_RegisteredToolBarEventForSAPFORM
        {
            get { return callaza_i_bRegisteredToolBarEventForSAPFORM; }
            set { callaza_i_bRegisteredToolBarEventForSAPFORM = value; }
        }
        public string CALLAZA_p_DateFormat
        {
            get { return (callaza_i_sDateFormat); }
        }

        public string CALLAZA_p_DateSeparator
        {
            get { return (callaza_i_sDateSeparator); }
        }

        public string CALLAZA_p_TimeFormat
        {
            get { return (callaza_i_sTimeFormat); }
        }

        public string CALLAZA_p_ThousandSeparator
        {
            get { return (callaza_i_sThousandSeparator); }
        }

        public string CALLAZA_p_DecimalSeparator
        {
            get { return (callaza_i_sDecimalSeparator); }
        }
        public string CALLAZA_p_DFLicenceFrom
        {
            get { return (callaza_i_sDFLicenceFrom); }
            set { callaza_i_sDFLicenceFrom = value; }
        }
        public string CALLAZA_p_DFLicenceTo
        {
            get { return (callaza_i_sDFLicenceTo); }
            set { callaza_i_sDFLicenceTo = value; }
        }
        public string CALLAZA_p_SBOInstallationNumber
        {
            get { return (callaza_i_sSBOInstallationNumber); }
        }
        public string CALLAZA_p_SBOSystemNumber
        {
            get { return (callaza_i_sSBOSystemNumber); }
        }
        public string CALLAZA_p_SBOHardwareKeyNumber
        {
            get { return (callaza_i_sSBOHardwareKeyNumber); }
        }
        public string CALLAZA_p_DFLicenceACOD
        {
            get { return (callaza_i_sDFLicenceACOD); }
            set { callaza_i_sDFLicenceACOD = value; }
        }
        public string CALLAZA_p_DFLicenceICO
        {
            get { return (callaza_i_sDFLicenceICO); }
            set { callaza_i_sDFLicenceICO = value; }
        }
        public string CALLAZA_p_CompanyICO
        {
            get { return (callaza_i_sCompanyICO); }
            set { callaza_i_sCompanyICO = value; }
        }
        public bool CALLAZA_p_CLCTestOK
        {
            get { return callaza_i_bCLCTestOK; }
            set { callaza_i_bCLCTestOK = value; }
        }
        #endregion ValbeZaControl

        #region ValbeZaHandlers

        /// <summary>
        /// Creates the built-in loading form and sets its text. Creation must succeed, because a
        /// null result from CALLAZA_m_CreateForm makes the message assignment throw.
        /// </summary>
        public CALLAZA_LOAD CALLAZA_m_CreateLoadingForm(string callaza_a_sMessage, object callaza_a_ParentObject) {
            CALLAZA_LOAD m_clsLOADING = (CALLAZA_LOAD)CALLAZA_m_CreateForm("CALLAZA_LOAD", callaza_a_ParentObject);
            m_clsLOADING.CALLAZA_p_sMessage = callaza_a_sMessage;
            return (m_clsLOADING);
        }
        #endregion ValbeZaHandlers

        #region Private_ValbeZaFormsHandlers
        /// <summary>
        /// The desktop size is read from the client on every call, so placement follows the current
        /// window size.
        /// </summary>
        private int CALLAZA_p_DeskWidth
        {
            get { return (callaza_i_sboApplication.Desktop.Width); }
        }
        private int CALLAZA_p_DeskHeight
        {
            get { return (callaza_i_sboApplication.Desktop.Height); }
        }
        /// <summary>
        /// Both start coordinates are computed on every read from the first instance of form type
        /// "169": 8 pixels right of its right edge and 16 pixels below its top.
        /// </summary>
        private int CALLAZA_p_StartX
        {
            get { return (callaza_i_sboApplication.Forms.GetForm("169", 0).Left + callaza_i_sboApplication.Forms.GetForm("169", 0).Width + 8); }
        }
        private int CALLAZA_p_StartY
        {
            get { return (callaza_i_sboApplication.Forms.GetForm("169", 0).Top + 16); }
        }
        /// <summary>
        /// Returns the top-left corner of the form at the given index in the forms collection. A
        /// fresh enumerator is advanced index plus one times. Hashtable order is arbitrary but
        /// stays fixed while the table is unchanged, so indexes 0 to Count-1 visit every form once.
        /// An index out of range returns (0, 0).
        /// </summary>
        private Point CALLAZA_m_FormPosition(int callaza_a_iIndex)
        {
            Point callaza_r_clsReturn = new Point(0, 0);
            try
            {
                if ((callaza_a_iIndex >= 0) && (callaza_a_iIndex < CALLAZA_p_FormsCollection.Count))
                {
                    IDictionaryEnumerator callaza_l_enum = CALLAZA_p_FormsCollection.GetEnumerator();
                    CALLAZA_Form callaza_l_clsForm;
                    for (int callaza_l_i = 0; callaza_l_i <= callaza_a_iIndex; callaza_l_i++)
                    {
                        callaza_l_enum.MoveNext();
                    }
                    callaza_l_clsForm = (CALLAZA_Form)callaza_l_enum.Value;
                    callaza_r_clsReturn.X = callaza_l_clsForm.CALLAZA_p_SboForm.Left;
                    callaza_r_clsReturn.Y = callaza_l_clsForm.CALLAZA_p_SboForm.Top;
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
            return (callaza_r_clsReturn);
        }
        /// <summary>
        /// A candidate position is accepted only if it is at least 32 pixels from every open form
        /// on at least one axis. With a form at (100, 100), the point (120, 90) is rejected because
        /// 20 and 10 are both under 32, while (132, 100) is accepted. Each check enumerates the
        /// collection again, so the cost grows with the square of the number of open forms.
        /// </summary>
        private bool CALLAZA_m_FormPositionFree(Point callaza_a_clsPos)
        {
            for (int callaza_l_i = 0; callaza_l_i < CALLAZA_p_FormsCollection.Count; callaza_l_i++)
            {
                Point callaza_l_clsPos = CALLAZA_m_FormPosition(callaza_l_i);
                if ((Math.Abs(callaza_l_clsPos.X - callaza_a_clsPos.X) < callaza_i_iOffsetPosX) && (Math.Abs(callaza_l_clsPos.Y - callaza_a_clsPos.Y) < callaza_i_iOffsetPosY))
                {
                    return (false);
                }
            }
            return (true);
        }
        /// <summary>
        /// Checks that the form plus a 32 pixel margin fits on the desktop. X 600 with width 500
        /// needs 1132 pixels, so it fails on a desktop 1100 pixels wide. The ref flag reports
        /// whether the size fits, and the caller uses it to start a new row instead of stepping
        /// diagonally.
        /// </summary>
        private bool CALLAZA_m_FormPositionValid(ref bool callaza_a_bSize, Point callaza_a_clsPos, int callaza_a_iWidth, int callaza_a_iHeight)
        {
            if ((callaza_a_clsPos.X + callaza_a_iWidth + callaza_i_iOffsetPosX) > CALLAZA_p_DeskWidth)
            {
                callaza_a_bSize = false;
                return (false);
            }
            if ((callaza_a_clsPos.Y + callaza_a_iHeight + callaza_i_iOffsetPosY) > CALLAZA_p_DeskHeight)
            {
                callaza_a_bSize = false;
                return (false);
            }
            callaza_a_bSize = true;
            return (true);
        }
        /// <summary>
        /// Writes the next screen position into the form's .srf file before SAP loads it, so the
        /// form opens already placed. Every error is swallowed, so a placement problem never stops
        /// a form from being created; the form then opens at whatever position the file holds.
        /// </summary>
        private void CALLAZA_m_SetNextFormPositionInFile(string callaza_a_sFormName, object callaza_a_clsParent)
        {
            try
            {
                //Check form files exist
                switch (callaza_a_sFormName.ToUpper())
                {
                    // The shared SAP form wrapper has no .srf file of its own, so nothing is
                    // positioned for it.
                    case "CALLAZA_SAPFORM":
                        return;
                    case "CALLAZA_LOAD":
                        if (!File.Exists(CALLAZA_p_FormsDirectoryPath + callaza_a_sFormName + callaza_i_sFormSrfExtension))
                        {
                            // A missing file triggers a copy without init. That keeps the current
                            // forms path and only adds the files that are not there yet.
                            CALLAZA_m_HandleUserForms(false);
                        }
                        break;
                    default:
                        if (!File.Exists(CALLAZA_p_FormsDirectoryPath + callaza_a_sFormName + callaza_i_sFormSrfExtension) || !File.Exists(CALLAZA_p_FormsDirectoryPath + callaza_a_sFormName + callaza_i_sFormDataSourceExtension))
                        {
                            CALLAZA_m_HandleUserForms(false);
                        }
                        break;
                }

                CALLAZA_FormFileSrf callaza_l_FormSrf;
                // The .srf file is loaded, changed in memory and written back with Save. The copy
                // in the forms directory therefore carries the new position, not the source file.
                callaza_l_FormSrf = new CALLAZA_FormFileSrf(CALLAZA_p_FormsDirectoryPath + callaza_a_sFormName + callaza_i_sFormSrfExtension);

                switch (callaza_a_sFormName.ToUpper())
                {
                    case "CALLAZA_LOAD":
                        // Centres the loading form. Shifting right by one halves the free space:
                        // desktop width 1200 and form width 400 give Left 400.
                        callaza_l_FormSrf.Left = (CALLAZA_p_SboApplication.Desktop.Width - callaza_l_FormSrf.Width) >> 1;
                        callaza_l_FormSrf.Top = (CALLAZA_p_SboApplication.Desktop.Height - callaza_l_FormSrf.Height) >> 1;
                        callaza_l_FormSrf.Save();
                        break;

                    case "CALLAZA_FDHLP":
                        // Places the help form in the top-right corner of the desktop.
                        callaza_l_FormSrf.Left = CALLAZA_p_DeskWidth - callaza_l_FormSrf.Width;
                        callaza_l_FormSrf.Top = 0;
                        callaza_l_FormSrf.Save();
                        break;

                    default:
                        //Parent form x,y position
                        if (callaza_a_clsParent != null)
                        {
                            // A child form opens 16 pixels right of and below its parent, half the
                            // cascade step, so it never covers the parent exactly. The parent must
                            // be a CALLAZA_Form; any other object makes this cast fail, and the
                            // outer catch then skips placement.
                            callaza_l_FormSrf.Left = ((CALLAZA_Form)callaza_a_clsParent).CALLAZA_p_SboForm.Left + (callaza_i_iOffsetPosX / 2);
                            callaza_l_FormSrf.Top = ((CALLAZA_Form)callaza_a_clsParent).CALLAZA_p_SboForm.Top + (callaza_i_iOffsetPosY / 2);

                            //x pozicia
                            int callaza_l_i = callaza_l_FormSrf.Left + callaza_l_FormSrf.Width + 64 - CALLAZA_p_DeskWidth;
                            // Keeps a 64 pixel margin to the right edge. With parent Left 900,
                            // form width 400 and desktop width 1300, the excess is 916 + 400 + 64
                            // - 1300 = 80, so Left moves back from 916 to 836. The height gets the
                            // same rule below.
                            if (callaza_l_i > 0)
                            {
                                callaza_l_FormSrf.Left = callaza_l_FormSrf.Left - callaza_l_i;
                            }

                            //y pozicia
                            callaza_l_i = callaza_l_FormSrf.Top + callaza_l_FormSrf.Height + 64 - CALLAZA_p_DeskHeight;
                            if (callaza_l_i > 0)
                            {
                                callaza_l_FormSrf.Top = callaza_l_FormSrf.Top - callaza_l_i;
                            }
                            // The form is saved invisible, so it appears only when the form's own
                            // code makes it visible after loading.
                            callaza_l_FormSrf.Visible = false;
                            callaza_l_FormSrf.Save();
                        }
                        else
                        {
                            // A form without a parent cascades from the start point. Each failed
                            // try moves 32 pixels down and right while the form still fits; when
                            // it does not fit, the next try starts a new row 32 pixels lower at
                            // the start X.
                            Point callaza_l_clsPos = new Point(CALLAZA_p_StartX, CALLAZA_p_StartY);
                            int callaza_l_iCycleCounter = 0;
                            int callaza_l_iMaxCycles = 128;
                            bool callaza_l_bSizeFits = false;
                            int callaza_l_iCycleVertical = 0;
                            // A position is accepted only when the form both fits on the desktop
                            // and keeps clear of every open form.
                            while (!(CALLAZA_m_FormPositionValid(ref callaza_l_bSizeFits, callaza_l_clsPos, callaza_l_FormSrf.Width, callaza_l_FormSrf.Height) && CALLAZA_m_FormPositionFree(callaza_l_clsPos)))
                            {
                                callaza_l_iCycleCounter++;
                                // After 128 tries the search gives up and uses the start point, so
                                // a crowded desktop stacks forms instead of looping forever.
                                if (callaza_l_iCycleCounter >= callaza_l_iMaxCycles)
                                {
                                    callaza_l_clsPos.X = CALLAZA_p_StartX;
                                    callaza_l_clsPos.Y = CALLAZA_p_StartY;
                                    break;
                                }
                                else
                                {
                                    if (callaza_l_bSizeFits)
                                    {
                                        callaza_l_clsPos.X += callaza_i_iOffsetPosX;
                                        callaza_l_clsPos.Y += callaza_i_iOffsetPosY;
                                    }
                                    else
                                    {
                                        // The row counter grows only when the size does not fit.
                                        // After two such failures, the next try is at the start X
                                        // and the start Y plus 64.
                                        callaza_l_iCycleVertical++;
                                        callaza_l_clsPos.X = CALLAZA_p_StartX;
                                        callaza_l_clsPos.Y = CALLAZA_p_StartY + (callaza_i_iOffsetPosY * callaza_l_iCycleVertical);
                                    }
                                }
                            }
                            callaza_l_FormSrf.Left = callaza_l_clsPos.X;
                            callaza_l_FormSrf.Top = callaza_l_clsPos.Y;
                            callaza_l_FormSrf.Visible = false;
                            callaza_l_FormSrf.Save();
                        }
                        break;
                }
            }
            catch (Exception)
            {
            }

        }
        #endregion Private_ValbeZaFormsHandlers

        #region Private_ValbeZaHandlers

        /// <summary>
        /// Changes the culture of the calling thread and leaves it changed after the parse methods
        /// return. Later formatting on that thread therefore also uses en-US.
        /// </summary>
        public void CALLAZA_m_SetCultureInfoUS()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = callaza_i_ciCultureInfo;
        }
        /// <summary>
        /// An empty string makes CALLAZA_m_ParseValue return null, and unboxing null to DateTime
        /// throws, so callers must pass a non-empty value. The numeric wrappers return zero for
        /// empty input instead.
        /// </summary>
        public DateTime CALLAZA_m_ParseDateTime(string callaza_a_sValue)
        {
            return (DateTime)CALLAZA_m_ParseValue(callaza_a_sValue, callaza_enum_Parse.DateTime);
        }
        public decimal CALLAZA_m_ParseDecimal(string callaza_a_sValue)
        {
            return (decimal)CALLAZA_m_ParseValue(callaza_a_sValue, callaza_enum_Parse.Decimal);
        }
        public double CALLAZA_m_ParseDouble(string callaza_a_sValue)
        {
            return (double)CALLAZA_m_ParseValue(callaza_a_sValue, callaza_enum_Parse.Double);
        }
        public float CALLAZA_m_ParseFloat(string callaza_a_sValue)
        {
            return (float)CALLAZA_m_ParseValue(callaza_a_sValue, callaza_enum_Parse.Float);
        }
        public int CALLAZA_m_ParseInt(string callaza_a_sValue)
        {
            return (int)CALLAZA_m_ParseValue(callaza_a_sValue, callaza_enum_Parse.Int);
        }
        /// <summary>
        /// Parses with the en-US culture into the requested type. An empty string gives 0 for the
        /// number types and null for DateTime. Null is not treated as empty, so it reaches Parse,
        /// which throws. Any parse failure is rethrown as one exception: the localized message with
        /// %par1% set to the input and %par2% to the type name, followed by the inner message. For
        /// example, "1,234.5" parsed as Decimal gives 1234.5.
        /// </summary>
        public object CALLAZA_m_ParseValue(string callaza_a_sValue, callaza_enum_Parse callaza_a_enumParse)
        {
            System.Object callaza_l_oReturn = null;
            string callaza_l_sDataType = "";
            string callaza_l_sErrorMessage = string.Empty;
            try
            {
                CALLAZA_m_SetCultureInfoUS();
                switch (callaza_a_enumParse)
                {
                    case callaza_enum_Parse.DateTime:
                        // The type name is captured before parsing so the error message can name
                        // it; for this case it is "DateTime".
                        callaza_l_sDataType = callaza_enum_Parse.DateTime.ToString();
                        if (callaza_a_sValue != string.Empty)
                        {
                            callaza_l_oReturn = DateTime.Parse(callaza_a_sValue);
                        }
                        else
                        {
                            callaza_l_oReturn = null;
                        }
                        break;
                    case callaza_enum_Parse.Decimal:
                        callaza_l_sDataType = callaza_enum_Parse.Decimal.ToString();
                        if (callaza_a_sValue != string.Empty)
                        {
                            callaza_l_oReturn = Decimal.Parse(callaza_a_sValue);
                        }
                        else
                        {
                            callaza_l_oReturn = 0m;
                        }
                        break;
                    case callaza_enum_Parse.Double:
                        callaza_l_sDataType = callaza_enum_Parse.Double.ToString();
                        if (callaza_a_sValue != string.Empty)
                        {
                            callaza_l_oReturn = double.Parse(callaza_a_sValue);
                        }
                        else
                        {
                            callaza_l_oReturn = 0d;
                        }
                        break;
                    case callaza_enum_Parse.Float:
                        callaza_l_sDataType = callaza_enum_Parse.Float.ToString();
                        if (callaza_a_sValue != string.Empty)
                        {
                            callaza_l_oReturn = float.Parse(callaza_a_sValue);
                        }
                        else
                        {
                            callaza_l_oReturn = 0f;
                        }
                        break;
                    case callaza_enum_Parse.Int:
                        callaza_l_sDataType = callaza_enum_Parse.Int.ToString();
                        if (callaza_a_sValue != string.Empty)
                        {
                            // int.Parse rejects decimal points and thousand separators. "1,234"
                            // therefore ends in the error path here, even though the Decimal case
                            // would accept it.
                            callaza_l_oReturn = int.Parse(callaza_a_sValue);
                        }
                        else
                        {
                            callaza_l_oReturn = 0;
                        }
                        break;
                }
            }
            catch (Exception exc)
            {
                callaza_l_sErrorMessage = CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_ParseValue_01");
                callaza_l_sErrorMessage = callaza_l_sErrorMessage.Replace("%par1%", callaza_a_sValue);
                callaza_l_sErrorMessage = callaza_l_sErrorMessage.Replace("%par2%", callaza_l_sDataType);
                throw (new Exception(callaza_l_sErrorMessage + exc.Message));
            }
            return (callaza_l_oReturn);
        }
        /// <summary>
        /// With modal false this simply calls the two-argument overload. The modal path passes the
        /// parent to placement, so the form opens offset from its parent, and it marks the form
        /// modal. The counter is raised first and lowered on any failure, so it counts only forms
        /// that were created. Errors are shown in a message box, not thrown.
        /// </summary>
        public CALLAZA_Form CALLAZA_m_CreateForm(string callaza_a_sFormName, object callaza_a_ParentObject, bool callaza_a_bModal)
        {
            if (!callaza_a_bModal)
            {
                return CALLAZA_m_CreateForm(callaza_a_sFormName, callaza_a_ParentObject);
            }
            try
            {
                callaza_i_lFormCounter++;
                // Unlike the non-modal overload, this path uses the parent for placement.
                CALLAZA_m_SetNextFormPositionInFile(callaza_a_sFormName, callaza_a_ParentObject);
                callaza_i_clsForm = CALLAZA_m_GetCallazaForm(callaza_a_sFormName, callaza_a_ParentObject);
                //Only CALLAZA forms
                callaza_i_clsForm.CALLAZA_m_ModalSet();

                if (callaza_i_clsForm == null)
                {
                    if (callaza_a_sFormName.ToUpper() == "CALLAZA_SAPFORM")
                    {
                        // A null result is accepted only for the shared SAP form wrapper. The
                        // counter is undone and no error is shown.
                        callaza_i_lFormCounter--;
                    }
                    else
                    {
                        // For any other form name, a null result from the loaders is an error. The
                        // catch below reports it with the form name in braces.
                        throw new Exception(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_CreateForm_01") + " {" + callaza_a_sFormName + "}");
                    }
                }
                else if (callaza_a_sFormName.ToUpper() == "CALLAZA_SAPFORM")
                {
                    // The shared SAP wrapper and the CALLAZA forms are tracked in separate fields,
                    // because the event handlers fall back to the SAP wrapper for forms that are
                    // not in the collection.
                    callaza_i_clsCurrentFormSAP = callaza_i_clsForm;
                }
                else
                {
                    callaza_i_clsCurrentFormCALLAZA = callaza_i_clsForm;
                }
            }
            catch (Exception callaza_l_exc)
            {
                callaza_i_lFormCounter--;
                // Errors are shown and not rethrown. The caller gets the last value of
                // callaza_i_clsForm, which GetCallazaForm sets to null at the start of each
                // attempt.
                System.Windows.Forms.MessageBox.Show("Form {" + callaza_a_sFormName + "} " + callaza_l_exc.Message);
            }
            return (callaza_i_clsForm);
        }
        /// <summary>
        /// Same creation steps as the modal overload, but placement always uses the cascade search.
        /// The parent object goes only to the form loader.
        /// </summary>
        public CALLAZA_Form CALLAZA_m_CreateForm(string callaza_a_sFormName, object callaza_a_ParentObject)
        {
            try
            {
                callaza_i_lFormCounter++;
                CALLAZA_m_SetNextFormPositionInFile(callaza_a_sFormName, null);
                callaza_i_clsForm = CALLAZA_m_GetCallazaForm(callaza_a_sFormName, callaza_a_ParentObject);

                if (callaza_i_clsForm == null)
                {
                    if (callaza_a_sFormName.ToUpper() == "CALLAZA_SAPFORM")
                    {
                        callaza_i_lFormCounter--;
                    }
                    else
                    {
                        throw new Exception(CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_CreateForm_01") + " {" + callaza_a_sFormName + "}");
                    }
                }
                else if (callaza_a_sFormName.ToUpper() == "CALLAZA_SAPFORM")
                {
                    callaza_i_clsCurrentFormSAP = callaza_i_clsForm;
                }
                else
                {
                    callaza_i_clsCurrentFormCALLAZA = callaza_i_clsForm;
                }
            }
            catch (Exception callaza_l_exc)
            {
                callaza_i_lFormCounter--;
                System.Windows.Forms.MessageBox.Show("Form {" + callaza_a_sFormName + "} " + callaza_l_exc.Message);
            }
            return (callaza_i_clsForm);
        }

        /// <summary>
        /// Passes the .srf XML through the overridable event-assignment hook. The base version
        /// returns it unchanged.
        /// </summary>
        public string CALLAZA_m_AssignSboFormEvents(string callaza_a_sFormSRF)
        {
            callaza_a_sFormSRF = CALLAZA_m_AssignSboFormEvent(callaza_a_sFormSRF);
            return (callaza_a_sFormSRF);
        }
        /// <summary>
        /// Raises the menu counter, loads the menu through the overridable loader and registers it
        /// by its UID. A null result is accepted only for "CALLAZA_SAPMENU", in any letter case.
        /// For other names, and for a duplicate UID, the error is shown in a message box and not
        /// rethrown. The counter is raised even when no menu is added.
        /// </summary>
        public void CALLAZA_m_CreateMenu(string callaza_a_sMenuName)
        {
            try
            {
                callaza_i_lMenuCounter++;
                callaza_i_clsMenu = CALLAZA_m_LoadCallazaMenu(callaza_a_sMenuName);
                if (CALLAZA_p_Menu != null)
                {
                    callaza_i_htMenuCollection.Add(CALLAZA_p_Menu.CALLAZA_p_MenuUID, CALLAZA_p_Menu);
                }
                else
                {
                    if (callaza_a_sMenuName.ToUpper() != "CALLAZA_SAPMENU")
                    {
                        throw new Exception("Missing class {" + callaza_a_sMenuName + "}");
                    }
                }
            }
            catch (Exception callaza_l_exc)
            {
                System.Windows.Forms.MessageBox.Show(callaza_l_exc.Message);
            }
        }
        /// <summary>
        /// These three helpers act on the current CALLAZA_p_Menu, so a menu must have been created
        /// before they are called.
        /// </summary>
        public void CALLAZA_m_LoadCallazaExtendedMenu()
        {
            CALLAZA_p_Menu.CALLAZA_m_LoadCallazaExtendedMenu();
        }
        public void CALLAZA_m_UnLoadCallazaMenu()
        {
            CALLAZA_p_Menu.CALLAZA_m_UnLoadCallazaMenu();
        }
        public void CALLAZA_m_UnLoadCallazaExtendedMenu()
        {
            CALLAZA_p_Menu.CALLAZA_m_UnLoadCallazaExtendedMenu();
        }
        /// <summary>
        /// Stores the loader's result as the current menu even when it is null, which drops any
        /// earlier menu reference.
        /// </summary>
        public CALLAZA_Menu CALLAZA_m_LoadCallazaMenu(string callaza_a_sMenuName)
        {
            CALLAZA_p_Menu = CALLAZA_m_LoaderCallazaMenu(callaza_a_sMenuName);
            return (CALLAZA_p_Menu);
        }
        /// <summary>
        /// Unloads the current menu, removes it from the collection by its UID and clears the
        /// reference. If any step throws, the error is shown in a message box and the reference
        /// stays set.
        /// </summary>
        public void CALLAZA_m_DeleteMenu()
        {
            try
            {
                if (CALLAZA_p_Menu != null)
                {
                    CALLAZA_m_UnLoadCallazaMenu();
                    callaza_i_htMenuCollection.Remove(CALLAZA_p_Menu.CALLAZA_p_MenuUID);
                    callaza_i_clsMenu = null;
                }
            }
            catch (Exception callaza_l_exc)
            {
                System.Windows.Forms.MessageBox.Show(callaza_l_exc.Message);
            }
        }
        /// <summary>
        /// The menu event handler looks up the key "CALLAZA_SAPMENU", so the menu created here must
        /// report that UID for its menu events to be routed.
        /// </summary>
        public void CALLAZA_m_RefreshMenu()
        {
            CALLAZA_m_DeleteMenu();
            CALLAZA_m_CreateMenu("CALLAZA_SAPMENU");
        }
        #endregion Private_ValbeZaHandlers

        #region Public_ValbeZaHandlers

        /// <summary>
        /// Copies the company's date format and separator, time format and number separators into
        /// fields, so later reads need no database call.
        /// </summary>
        public void CALLAZA_m_HandleVseobecneNastavenia()
        {
            CALLAZA_p_Bussiness.CALLAZA_m_GetDateFormat(ref callaza_i_sDateFormat, ref callaza_i_sDateSeparator);
            callaza_i_sTimeFormat = CALLAZA_p_Bussiness.CALLAZA_m_GetTimeFormat();
            callaza_i_sThousandSeparator = CALLAZA_p_Bussiness.CALLAZA_m_GetThousandSeparator();
            callaza_i_sDecimalSeparator = CALLAZA_p_Bussiness.CALLAZA_m_GetDecimalSeparator();
        }
        /// <summary>
        /// Windows Forms common dialogs need a single-threaded apartment, so the dialog runs on a
        /// new STA thread while the caller waits in Join. Arguments and the result pass through the
        /// shared dialog fields. The parent SAP form is updated afterwards so it redraws once the
        /// dialog has closed.
        /// </summary>
        public string CALLAZA_m_OpenFileDialog(string callaza_a_sInitialDirectory, string callaza_a_sFilterDescription, string callaza_a_sFilterExtension, SAPbouiCOM.Form callaza_a_sboParentForm)
        {
            callaza_i_sOpenFileDialogInitialDirectory = callaza_a_sInitialDirectory;
            // The filter is built as description, a bar, "*." and the extension: "Text" and "txt"
            // give "Text|*.txt".
            callaza_i_sOpenFileDialogFilter = callaza_a_sFilterDescription + "|*." + callaza_a_sFilterExtension;

            Thread main = new Thread(CALLAZA_m_FileDialog);
            main.SetApartmentState(ApartmentState.STA);
            main.Start();
            main.Join();

            if (callaza_a_sboParentForm != null)
            {
                callaza_a_sboParentForm.Update();
            }
            main.Abort();
            return (callaza_i_sOpenFileName);
        }
        /// <summary>
        /// Runs the dialog on the calling thread, so the caller must itself be on an STA thread.
        /// </summary>
        public string CALLAZA_m_OpenFileDialog(string callaza_a_sInitialDirectory, string callaza_a_sFilterDescription, string callaza_a_sFilterExtension)
        {
            callaza_i_sOpenFileDialogInitialDirectory = callaza_a_sInitialDirectory;
            callaza_i_sOpenFileDialogFilter = callaza_a_sFilterDescription + "|*." + callaza_a_sFilterExtension;
            CALLAZA_m_FileDialog();
            return (callaza_i_sOpenFileName);
        }
        /// <summary>
        /// The text and the encoding are stored in fields before the STA thread starts, because the
        /// worker reads them from there. Nothing is returned, and a cancelled dialog writes
        /// nothing.
        /// </summary>
        public void CALLAZA_m_SaveFileDialog(string callaza_a_sStringToSave, string callaza_a_sInitialDirectory, string callaza_a_sFileName, string callaza_a_sFilterDescription, string callaza_a_sFilterExtension, SAPbouiCOM.Form callaza_a_sboParentForm, System.Text.Encoding callaza_a_Encoding)
        {
            callaza_i_Encoding = callaza_a_Encoding;
            callaza_i_sSaveFileDialogInitialDirectory = callaza_a_sInitialDirectory;
            callaza_i_sSaveFileName = callaza_a_sFileName;
            callaza_i_sSaveFileDialogFilter = callaza_a_sFilterDescription + "|*." + callaza_a_sFilterExtension;
            callaza_i_sStringToSave = callaza_a_sStringToSave;

            Thread main = new Thread(CALLAZA_m_SaveDialog);
            main.SetApartmentState(ApartmentState.STA);
            main.Start();
            main.Join();

            if (callaza_a_sboParentForm != null)
            {
                callaza_a_sboParentForm.Update();
            }
            main.Abort();
        }
        /// <summary>
        /// Same as the threaded overload, but runs on the calling thread, which must be an STA
        /// thread.
        /// </summary>
        public void CALLAZA_m_SaveFileDialog(string callaza_a_sStringToSave, string callaza_a_sInitialDirectory, string callaza_a_sFileName, string callaza_a_sFilterDescription, string callaza_a_sFilterExtension, System.Text.Encoding callaza_a_Encoding)
        {
            callaza_i_Encoding = callaza_a_Encoding;
            callaza_i_sSaveFileDialogInitialDirectory = callaza_a_sInitialDirectory;
            callaza_i_sSaveFileName = callaza_a_sFileName;
            callaza_i_sSaveFileDialogFilter = callaza_a_sFilterDescription + "|*." + callaza_a_sFilterExtension;
            callaza_i_sStringToSave = callaza_a_sStringToSave;
            CALLAZA_m_SaveDialog();
        }
        /// <summary>
        /// Returns the full path the user chose, or an empty string when the dialog is cancelled.
        /// Getting the path means opening the file through the save dialog, which creates it or
        /// empties an existing one.
        /// </summary>
        public string CALLAZA_m_SetFileDialog(string callaza_a_sInitialDirectory, string callaza_a_sFileName, string callaza_a_sFilterDescription, string callaza_a_sFilterExtension, SAPbouiCOM.Form callaza_a_sboParentForm)
        {
            callaza_i_sSaveFileDialogInitialDirectory = callaza_a_sInitialDirectory;
            callaza_i_sSaveFileName = callaza_a_sFileName;
            callaza_i_sSaveFileDialogFilter = callaza_a_sFilterDescription + "|*." + callaza_a_sFilterExtension;

            Thread main = new Thread(CALLAZA_m_SetFDialog);
            main.SetApartmentState(ApartmentState.STA);
            main.Start();
            main.Join();

            if (callaza_a_sboParentForm != null)
            {
                callaza_a_sboParentForm.Update();
            }
            main.Abort();
            return (callaza_i_sSaveFileName);
        }
        /// <summary>
        /// Same as the threaded overload, but runs on the calling thread, which must be an STA
        /// thread.
        /// </summary>
        public string CALLAZA_m_SetFileDialog(string callaza_a_sInitialDirectory, string callaza_a_sFileName, string callaza_a_sFilterDescription, string callaza_a_sFilterExtension)
        {
            callaza_i_sSaveFileDialogInitialDirectory = callaza_a_sInitialDirectory;
            callaza_i_sSaveFileName = callaza_a_sFileName;
            callaza_i_sSaveFileDialogFilter = callaza_a_sFilterDescription + "|*." + callaza_a_sFilterExtension;
            CALLAZA_m_SetFDialog();
            return (callaza_i_sSaveFileName);
        }
        /// <summary>
        /// Returns the folder selected when the dialog closes. The root folder limits where
        /// browsing starts.
        /// </summary>
        public string CALLAZA_m_FolderBrowserDialog(Environment.SpecialFolder callaza_a_eRootFolder, string callaza_a_sDescription, SAPbouiCOM.Form callaza_a_sboParentForm)
        {
            callaza_i_enumFolderBrowserDialogRootFolder = callaza_a_eRootFolder;
            callaza_i_sDescription = callaza_a_sDescription;

            Thread main = new Thread(CALLAZA_m_FolderDialog);
            main.SetApartmentState(ApartmentState.STA);
            main.Start();
            main.Join();

            if (callaza_a_sboParentForm != null)
            {
                callaza_a_sboParentForm.Update();
            }
            main.Abort();
            return (callaza_i_sSelectedPath);
        }
        public string CALLAZA_m_FolderBrowserDialog(Environment.SpecialFolder callaza_a_eRootFolder, string callaza_a_sDescription)
        {
            callaza_i_enumFolderBrowserDialogRootFolder = callaza_a_eRootFolder;
            callaza_i_sDescription = callaza_a_sDescription;
            CALLAZA_m_FolderDialog();
            return (callaza_i_sSelectedPath);
        }
        /// <summary>
        /// Returns the chosen printer name, or an empty string when the dialog is cancelled.
        /// </summary>
        public string CALLAZA_m_PrintBrowserDialog(SAPbouiCOM.Form callaza_a_sboParentForm)
        {
            Thread main = new Thread(CALLAZA_m_PrintDialog);
            main.SetApartmentState(ApartmentState.STA);
            main.Start();
            main.Join();

            if (callaza_a_sboParentForm != null)
            {
                callaza_a_sboParentForm.Update();
            }
            main.Abort();
            return (callaza_i_sPrinterName);
        }
        /// <summary>
        /// Same as the threaded overload, but runs on the calling thread, which must be an STA
        /// thread.
        /// </summary>
        public string CALLAZA_m_PrintBrowserDialog()
        {
            CALLAZA_m_PrintDialog();
            return (callaza_i_sPrinterName);
        }

        /// <summary>
        /// This shows the message collected through CALLAZA_p_Message, then resets it to null so
        /// the next append starts fresh.
        /// </summary>
        public void CALLAZA_m_SetStatusBarMessage(BoMessageTime callaza_a_sboBoMessageTime, bool bIsError)
        {
            callaza_i_sboApplication.StatusBar.SetText(callaza_i_sMessage, callaza_a_sboBoMessageTime, bIsError ? BoStatusBarMessageType.smt_Error : BoStatusBarMessageType.smt_Warning);
            callaza_i_sMessage = null;
        }
        /// <summary>
        /// Shows the given text directly and leaves the shared message buffer untouched.
        /// </summary>
        public void CALLAZA_m_SetStatusBarMessage(string callaza_a_sMessage, BoMessageTime callaza_a_sboMessageTime, BoStatusBarMessageType callaza_a_sboStatusBarMessageType)
        {
            callaza_i_sboApplication.StatusBar.SetText(callaza_a_sMessage, callaza_a_sboMessageTime, callaza_a_sboStatusBarMessageType);
        }
        /// <summary>
        /// Shows the shared buffer in a Windows message box and then clears it, like the status bar
        /// variant.
        /// </summary>
        public void CALLAZA_m_WinMessage()
        {
            MessageBox.Show(callaza_i_sMessage);
            callaza_i_sMessage = null;
        }

        #endregion Public_ValbeZaHandlers

        #region Events

        /// <summary>
        /// Licenses
        /// </summary>
        public string CALLAZA_m_GetLicenceKeyFile(out bool callaza_a_bExistLSB, out bool callaza_a_bExistLICold)
        {
            // Looks in the start-up folder first for "<AddOnName>_<ICO>.lic", when the company ID
            // is known, then for "<AddOnName>.lic", and reads only the first line of the file it
            // uses. The plain file is read only when the ID-named file was not found, but its
            // existence is always reported. The .lsb flag only reports whether such a file exists.
            // For example, add-on "ABC" with ID "123" tries ABC_123.lic, then ABC.lic.
            string callaza_l_sLicenceKey = "";
            callaza_a_bExistLSB = false;
            callaza_a_bExistLICold = false;
            StreamReader callaza_l_SR = null;
            try
            {
                bool callaza_l_bExistLIC = false;
                string[] callaza_l_sFiles;
                if (callaza_i_sCompanyICO != "")
                {
                    callaza_l_sFiles = Directory.GetFiles(callaza_i_sAddOnStartUpPath, callaza_i_sAddOnName + "_" + callaza_i_sCompanyICO + ".lic");
                    if (callaza_l_sFiles.Length > 0)
                    {
                        callaza_l_bExistLIC = true;
                        callaza_l_SR = new StreamReader(callaza_l_sFiles[0]);
                        callaza_l_sLicenceKey = callaza_l_SR.ReadLine();
                        // For an empty file ReadLine returns null, which becomes an empty key
                        // here.
                        if (callaza_l_sLicenceKey == null)
                        {
                            callaza_l_sLicenceKey = "";
                        }
                    }
                }
                callaza_l_sFiles = Directory.GetFiles(callaza_i_sAddOnStartUpPath, callaza_i_sAddOnName + ".lic");
                if (callaza_l_sFiles.Length > 0)
                {
                    callaza_a_bExistLICold = true;
                    if (!callaza_l_bExistLIC)
                    {
                        callaza_l_SR = new StreamReader(callaza_l_sFiles[0]);
                        callaza_l_sLicenceKey = callaza_l_SR.ReadLine();
                        if (callaza_l_sLicenceKey == null)
                        {
                            callaza_l_sLicenceKey = "";
                        }
                    }
                }
                callaza_l_sFiles = Directory.GetFiles(callaza_i_sAddOnStartUpPath, callaza_i_sAddOnName + ".lsb");
                if (callaza_l_sFiles.Length > 0)
                {
                    callaza_a_bExistLSB = true;
                }
            }
            catch (Exception callaza_l_exc)
            {
                // Errors are shown in an SAP message box, and the key read so far, or an empty
                // one, is returned instead of an exception.
                CALLAZA_p_SboApplication.MessageBox(callaza_i_sBaseFormName + " :: GetLicenceKeyFile :: " + callaza_l_exc.Message, 1, "OK", "", "");
            }
            finally
            {
                // At most one reader is opened, because the plain file is read only when the
                // ID-named file was not, so closing this one reader is enough.
                if (callaza_l_SR != null)
                {
                    callaza_l_SR.Close();
                }
            }
            return (callaza_l_sLicenceKey);
        }
        /// <summary>
        /// Writes the key to "&lt;AddOnName&gt;_&lt;ICO&gt;.lic", replacing its contents. It then
        /// deletes the .lsb file and the plain .lic file, so later reads find only the ID-named
        /// file. With an empty company ID the file name becomes "&lt;AddOnName&gt;_.lic".
        /// </summary>
        public void CALLAZA_m_RegistryLicenceKeyFile(string callaza_a_sLicenceKey)
        {
            StreamWriter callaza_l_SW = null;
            try
            {
                string[] sFiles = Directory.GetFiles(callaza_i_sAddOnStartUpPath, callaza_i_sAddOnName + "_" + callaza_i_sCompanyICO + ".lic");
                if (sFiles.Length > 0)
                {
                    callaza_l_SW = new StreamWriter(sFiles[0], false);
                }
                else
                {
                    callaza_l_SW = new StreamWriter(callaza_i_sAddOnStartUpPath + callaza_i_sAddOnName + "_" + callaza_i_sCompanyICO + ".lic", false);
                }
                // The write is buffered; the text reaches the file when the writer is closed in
                // finally, after the deletes.
                callaza_l_SW.Write(callaza_a_sLicenceKey);

                sFiles = Directory.GetFiles(callaza_i_sAddOnStartUpPath, callaza_i_sAddOnName + ".lsb");
                if (sFiles.Length > 0)
                {
                    File.Delete(sFiles[0]);
                }

                sFiles = Directory.GetFiles(callaza_i_sAddOnStartUpPath, callaza_i_sAddOnName + ".lic");
                if (sFiles.Length > 0)
                {
                    File.Delete(sFiles[0]);
                }

            }
            catch (Exception callaza_l_exc)
            {
                CALLAZA_p_SboApplication.MessageBox(callaza_i_sBaseFormName + " :: RegistryLicenceKeyFile :: " + callaza_l_exc.Message, 1, "OK", "", "");
            }
            finally
            {
                if (callaza_l_SW != null)
                {
                    callaza_l_SW.Close();
                }
            }
        }
        /// <summary>
        /// Reads the U_CALLAZA_LIC setting when that field exists and decrypts it with key selector
        /// "A". A decryption failure is ignored and gives an empty key.
        /// </summary>
        private string CALLAZA_m_GetLicenceKeyDB()
        {
            string callaza_l_sLicenceKey = "";
            try
            {
                string callaza_l_sAutL;
                if (CALLAZA_p_Bussiness.CALLAZA_m_ExistLic("CALLAZA_LIC"))
                {
                    callaza_l_sAutL = CALLAZA_p_Bussiness.CALLAZA_m_GetNastavenia("U_CALLAZA_LIC");
                    try
                    {
                        if (callaza_l_sAutL != "")
                        {
                            callaza_l_sLicenceKey = CALLAZA_p_Bussiness.CALLAZA_p_GlobalCrypting.CALLAZA_m_DecryptDataG("A", callaza_l_sAutL);
                        }
                    }
                    catch
                    { }
                }
            }
            catch (Exception callaza_l_exc)
            {
                CALLAZA_p_SboApplication.MessageBox(callaza_i_sBaseFormName + " :: GetLicenceKeyDB :: " + callaza_l_exc.Message, 1, "OK", "", "");
            }
            return (callaza_l_sLicenceKey);
        }
        /// <summary>
        /// Stores the current licence fields as one record, each field preceded by its length
        /// padded to three digits. The record is encrypted with key selector "A" and written to
        /// U_CALLAZA_LIC. For example, From "ab" and To "xyz" start the record with "002ab003xyz".
        /// CALLAZA_m_GetSboLicence and CALLAZA_m_VerifyLicences read the fields back in this same
        /// order, so the order must not change. Three digits hold lengths up to 999.
        /// </summary>
        public void CALLAZA_m_RegistryLicenceKeyDB()
        {
            try
            {
                int callaza_l_iDefDL = 3;
                string callaza_l_sUDFKey = "";
                string callaza_l_sAutR = "";
                if (CALLAZA_p_Bussiness.CALLAZA_m_ExistLic("CALLAZA_LIC"))
                {
                    callaza_l_sUDFKey = callaza_l_sUDFKey + callaza_i_sDFLicenceFrom.Length.ToString().PadLeft(callaza_l_iDefDL, '0') + callaza_i_sDFLicenceFrom;
                    callaza_l_sUDFKey = callaza_l_sUDFKey + callaza_i_sDFLicenceTo.Length.ToString().PadLeft(callaza_l_iDefDL, '0') + callaza_i_sDFLicenceTo;
                    callaza_l_sUDFKey = callaza_l_sUDFKey + callaza_i_sSBOInstallationNumber.Length.ToString().PadLeft(callaza_l_iDefDL, '0') + callaza_i_sSBOInstallationNumber;
                    callaza_l_sUDFKey = callaza_l_sUDFKey + callaza_i_sSBOSystemNumber.Length.ToString().PadLeft(callaza_l_iDefDL, '0') + callaza_i_sSBOSystemNumber;
                    callaza_l_sUDFKey = callaza_l_sUDFKey + callaza_i_sSBOHardwareKeyNumber.Length.ToString().PadLeft(callaza_l_iDefDL, '0') + callaza_i_sSBOHardwareKeyNumber;
                    callaza_l_sUDFKey = callaza_l_sUDFKey + callaza_i_sDFLicenceACOD.Length.ToString().PadLeft(callaza_l_iDefDL, '0') + callaza_i_sDFLicenceACOD;
                    callaza_l_sUDFKey = callaza_l_sUDFKey + callaza_i_sDFLicenceICO.Length.ToString().PadLeft(callaza_l_iDefDL, '0') + callaza_i_sDFLicenceICO;
                    callaza_l_sAutR = CALLAZA_p_Bussiness.CALLAZA_p_GlobalCrypting.CALLAZA_m_EncryptDataG("A", callaza_l_sUDFKey);
                    CALLAZA_p_Bussiness.CALLAZA_m_UpdateLic(callaza_l_sAutR, "U_CALLAZA_LIC");
                }
            }
            catch (Exception callaza_l_exc)
            {
                CALLAZA_p_SboApplication.MessageBox(callaza_i_sBaseFormName + " :: RegistryLicenceKeyDB :: " + callaza_l_exc.Message, 1, "OK", "", "");
            }
        }
        /// <summary>
        /// Returns U_CALLAZA_LICF exactly as stored, without decryption.
        /// </summary>
        private string CALLAZA_m_GetLicenceKeyDB2()
        {
            string callaza_l_sLicenceKey = "";
            try
            {
                string callaza_l_sAutL;
                if (CALLAZA_p_Bussiness.CALLAZA_m_ExistLic("CALLAZA_LICF"))
                {
                    callaza_l_sAutL = CALLAZA_p_Bussiness.CALLAZA_m_GetNastavenia("U_CALLAZA_LICF");
                    try
                    {
                        if (callaza_l_sAutL != "")
                        {
                            callaza_l_sLicenceKey = callaza_l_sAutL;
                        }
                    }
                    catch
                    { }
                }
            }
            catch (Exception callaza_l_exc)
            {
                CALLAZA_p_SboApplication.MessageBox(callaza_i_sBaseFormName + " :: GetLicenceKeyDB :: " + callaza_l_exc.Message, 1, "OK", "", "");
            }
            return (callaza_l_sLicenceKey);
        }
        /// <summary>
        /// Writes an already hashed value to U_CALLAZA_LICF when that field exists; otherwise
        /// nothing is stored.
        /// </summary>
        public void CALLAZA_m_RegistryLicenceKeyDB2(string callaza_a_sLicenceKeyHashed)
        {
            try
            {
                if (CALLAZA_p_Bussiness.CALLAZA_m_ExistLic("CALLAZA_LICF"))
                {
                    CALLAZA_p_Bussiness.CALLAZA_m_UpdateLic(callaza_a_sLicenceKeyHashed, "U_CALLAZA_LICF");
                }
            }
            catch (Exception callaza_l_exc)
            {
                CALLAZA_p_SboApplication.MessageBox(callaza_i_sBaseFormName + " :: RegistryLicenceKeyDB :: " + callaza_l_exc.Message, 1, "OK", "", "");
            }
        }
        /// <summary>
        /// Decides whether the add-on is licensed, using the licence history table. The row of type
        /// 'N' is checked first: its stored U_CALLAZA_LICF must equal a salted hash of the current
        /// licence fields, and then the add-on code, company ID and date range must pass. A hard
        /// error there ends the check. Otherwise each row of type 'L' is decrypted and checked the
        /// same way, and the first valid one wins. Messages are shown only while the add-on is
        /// active.
        /// </summary>
        public bool CALLAZA_m_VerifyLicences()
        {
            bool callaza_l_bReturn = false;
            System.Data.DataTable callaza_l_clsDataTable = null;
            try
            {
                int callaza_l_iDefDL = 3;
                // Grace period in days after the licence end date. Within it the licence still
                // passes, but a warning is shown.
                int callaza_l_iDefWarningAdd = 15;

                callaza_l_clsDataTable = CALLAZA_p_Bussiness.CALLAZA_m_GetHistLicences();
                if (callaza_l_clsDataTable != null && callaza_l_clsDataTable.Rows.Count > 0)
                {
                    string callaza_l_sErrMsg = "";
                    string callaza_l_sErrMsgS = "";
                    bool callaza_l_bMessagePlus = false;
                    bool callaza_l_bHardError = false;
                    // Today's date in the same SQL form as the licence dates, so the two can be
                    // compared as integers.
                    string callaza_l_sToday = CALLAZA_p_Bussiness.CALLAZA_m_GetCurrentDateForSQL(false);
                    string callaza_l_sTo = "";
                    DataRow[] callaza_l_clsDataRow;

                    //User licence test-------------------------------
                    callaza_l_clsDataRow = callaza_l_clsDataTable.Select("typ='N'");
                    if (callaza_l_clsDataRow.Length > 0)
                    {
                        //verify AddOn Defintion with Licence Key************************
                        string callaza_l_sDFLicenceKeyV = callaza_l_clsDataRow[0]["U_CALLAZA_LICF"].ToString();
                        // The salt is the first character of the add-on code, then the add-on
                        // name, then the second character of the code: code "AB" and name "Tool"
                        // give "AToolB". The code needs at least two characters, or Substring
                        // throws and the outer catch reports the error.
                        byte[] callaza_l_byteSaltValueV1 = System.Text.Encoding.ASCII.GetBytes(callaza_i_sAddOnCode.Substring(0, 1) + callaza_i_sAddOnName + callaza_i_sAddOnCode.Substring(1, 1));

                        string callaza_l_sDFLicenceKeyCV1;
                        string callaza_l_sbCheckHash;

                        // The fields are joined without separators, and the hash of this string
                        // must equal the stored value exactly.
                        callaza_l_sDFLicenceKeyCV1 = callaza_i_sDFLicenceFrom + callaza_i_sDFLicenceTo + callaza_i_sSBOInstallationNumber + callaza_i_sSBOSystemNumber + callaza_i_sSBOHardwareKeyNumber + callaza_i_sDFLicenceACOD + callaza_i_sDFLicenceICO;

                        CALLAZA_Hashing callaza_l_clsHashingC = new CALLAZA_Hashing(callaza_l_byteSaltValueV1, System.Text.Encoding.ASCII);

                        callaza_l_sbCheckHash = callaza_l_clsHashingC.CALLAZA_m_ComputeHash(callaza_l_sDFLicenceKeyCV1);
                        if (callaza_l_sDFLicenceKeyV == callaza_l_sbCheckHash)
                        {
                            // The grace limit is the end date plus 15 days, converted back to the
                            // SQL form for integer comparison.
                            callaza_l_sTo = CALLAZA_p_Bussiness.CALLAZA_m_ConvertDateTimeToSql(CALLAZA_p_Bussiness.CALLAZA_m_ConvertDateSqlToDateTime(callaza_i_sDFLicenceTo).AddDays(callaza_l_iDefWarningAdd));

                            callaza_l_bReturn = CALLAZA_m_Verify1Licence(callaza_l_sToday, callaza_i_sDFLicenceACOD, callaza_i_sDFLicenceICO, callaza_i_sDFLicenceFrom, callaza_i_sDFLicenceTo, callaza_l_sTo, out callaza_l_bHardError, out callaza_l_bMessagePlus, out callaza_l_sErrMsg);
                            callaza_l_sErrMsgS = callaza_l_sErrMsg;

                        }
                        else
                        {
                            // When the hash does not match, the licence fields are cleared, so
                            // later code sees no licence data for this add-on.
                            callaza_i_sDFLicenceACOD = "";
                            callaza_i_sDFLicenceICO = "";
                            callaza_i_sDFLicenceFrom = "";
                            callaza_i_sDFLicenceTo = "";
                        }
                    }

                    // A wrong add-on code or company ID on the 'N' row ends the check at once, and
                    // the 'L' rows are not tried.
                    if (!callaza_l_bReturn && callaza_l_bHardError)
                    {
                        if (callaza_i_bAddOnActive)
                        {
                            CALLAZA_p_SboApplication.MessageBox(callaza_l_sErrMsgS, 1, "OK", "", "");
                        }
                        return (callaza_l_bReturn);
                    }
                    //******************* user licence test ENDs

                    //User Modules test - Check all LIC and get a valid one ------------------
                    if (!callaza_l_bReturn && !callaza_l_bHardError)
                    {
                        // The 'L' rows are tried only when the 'N' row did not pass and had no
                        // hard error.
                        callaza_l_clsDataRow = callaza_l_clsDataTable.Select("typ='L'");
                        if (callaza_l_clsDataRow.Length > 0)
                        {
                            string callaza_l_sLicenceKeyLF, callaza_l_sLicenceKeyLT, callaza_l_sLicenceKeyLINS, callaza_l_sLicenceKeyLSYS, callaza_l_sLicenceKeyLHW, callaza_l_sLicenceKeyLACOD, callaza_l_sLicenceKeyLICO;

                            //Extract LIC data                         
                            foreach (DataRow callaza_l_DRow in callaza_l_clsDataRow)
                            {
                                // Each encrypted record is decrypted once, and its From and To are
                                // copied into LFROM and LTO so the rows can be sorted by end date.
                                string callaza_l_sAutL = callaza_l_DRow["U_CALLAZA_LIC"].ToString();
                                string callaza_l_sA = "";
                                if (callaza_l_sAutL != "")
                                {
                                    callaza_l_sA = CALLAZA_p_Bussiness.CALLAZA_p_GlobalCrypting.CALLAZA_m_DecryptDataG("A", callaza_l_sAutL);
                                    // LFROM and LTO are cut at fixed positions, which assumes From
                                    // is exactly eight characters long. From is read at offset 3,
                                    // and To at offset 14, after its own three-digit length. The
                                    // full parse below reads the real lengths instead.
                                    callaza_l_DRow["LFROM"] = callaza_l_sA.Substring(callaza_l_iDefDL, 8);
                                    callaza_l_DRow["LTO"] = callaza_l_sA.Substring(callaza_l_iDefDL + 8 + callaza_l_iDefDL, 8);
                                    callaza_l_DRow["LIC"] = callaza_l_sA;
                                }
                            }

                            // sorting by LTO
                            callaza_l_clsDataRow = callaza_l_clsDataTable.Select("typ='L'", "LTO");
                            // Rows are sorted by ascending end date, so the licence that ends
                            // first is tried first and the earliest-ending valid licence is the
                            // one accepted.
                            foreach (DataRow callaza_l_DRow in callaza_l_clsDataRow)
                            {
                                bool callaza_l_bValidLIC = false;

                                string callaza_l_sA = callaza_l_DRow["LIC"].ToString();
                                // The loop stops at the first row without a decrypted record, and
                                // the rows after it are not tried.
                                if (callaza_l_sA == "")
                                {
                                    break;
                                }

                                int callaza_l_iL;

                                // Each field is read as a three-digit length followed by that many
                                // characters, and is then cut off. For example, "003abc002xy"
                                // gives "abc" and leaves "002xy" for the next field. The field
                                // order is the same as in CALLAZA_m_RegistryLicenceKeyDB.
                                callaza_l_iL = Int32.Parse(callaza_l_sA.Substring(0, callaza_l_iDefDL));
                                callaza_l_sLicenceKeyLF = callaza_l_sA.Substring(callaza_l_iDefDL, callaza_l_iL);
                                callaza_l_sA = callaza_l_sA.Substring(callaza_l_iDefDL + callaza_l_iL);

                                callaza_l_iL = Int32.Parse(callaza_l_sA.Substring(0, callaza_l_iDefDL));
                                callaza_l_sLicenceKeyLT = callaza_l_sA.Substring(callaza_l_iDefDL, callaza_l_iL);
                                callaza_l_sA = callaza_l_sA.Substring(callaza_l_iDefDL + callaza_l_iL);

                                callaza_l_iL = Int32.Parse(callaza_l_sA.Substring(0, callaza_l_iDefDL));
                                callaza_l_sLicenceKeyLINS = callaza_l_sA.Substring(callaza_l_iDefDL, callaza_l_iL);
                                callaza_l_sA = callaza_l_sA.Substring(callaza_l_iDefDL + callaza_l_iL);

                                callaza_l_iL = Int32.Parse(callaza_l_sA.Substring(0, callaza_l_iDefDL));
                                callaza_l_sLicenceKeyLSYS = callaza_l_sA.Substring(callaza_l_iDefDL, callaza_l_iL);
                                callaza_l_sA = callaza_l_sA.Substring(callaza_l_iDefDL + callaza_l_iL);

                                callaza_l_iL = Int32.Parse(callaza_l_sA.Substring(0, callaza_l_iDefDL));
                                callaza_l_sLicenceKeyLHW = callaza_l_sA.Substring(callaza_l_iDefDL, callaza_l_iL);
                                callaza_l_sA = callaza_l_sA.Substring(callaza_l_iDefDL + callaza_l_iL);

                                callaza_l_iL = Int32.Parse(callaza_l_sA.Substring(0, callaza_l_iDefDL));
                                callaza_l_sLicenceKeyLACOD = callaza_l_sA.Substring(callaza_l_iDefDL, callaza_l_iL);
                                callaza_l_sA = callaza_l_sA.Substring(callaza_l_iDefDL + callaza_l_iL);

                                callaza_l_iL = Int32.Parse(callaza_l_sA.Substring(0, callaza_l_iDefDL));
                                callaza_l_sLicenceKeyLICO = callaza_l_sA.Substring(callaza_l_iDefDL, callaza_l_iL);
                                callaza_l_sA = callaza_l_sA.Substring(callaza_l_iDefDL + callaza_l_iL);

                                string callaza_l_sDFLicenceKeyCL;

                                //VERIFY CHECKSUM
                                string callaza_l_sDFLicenceKeyV = callaza_l_DRow["U_CALLAZA_LICF"].ToString();
                                byte[] callaza_l_byteSaltValueV1 = System.Text.Encoding.ASCII.GetBytes(callaza_i_sAddOnCode.Substring(0, 1) + callaza_i_sAddOnName + callaza_i_sAddOnCode.Substring(1, 1));

                                string callaza_l_sbCheckHash;

                                callaza_l_sDFLicenceKeyCL = callaza_l_sLicenceKeyLF + callaza_l_sLicenceKeyLT + callaza_l_sLicenceKeyLINS + callaza_l_sLicenceKeyLSYS + callaza_l_sLicenceKeyLHW + callaza_l_sLicenceKeyLACOD + callaza_l_sLicenceKeyLICO;

                                CALLAZA_Hashing callaza_l_clsHashingC = new CALLAZA_Hashing(callaza_l_byteSaltValueV1, System.Text.Encoding.ASCII);

                                callaza_l_sbCheckHash = callaza_l_clsHashingC.CALLAZA_m_ComputeHash(callaza_l_sDFLicenceKeyCL);
                                // A row whose hash does not match is skipped without any message.
                                if (callaza_l_sDFLicenceKeyV == callaza_l_sbCheckHash)
                                {
                                    callaza_l_sTo = CALLAZA_p_Bussiness.CALLAZA_m_ConvertDateTimeToSql(CALLAZA_p_Bussiness.CALLAZA_m_ConvertDateSqlToDateTime(callaza_l_sLicenceKeyLT).AddDays(callaza_l_iDefWarningAdd));

                                    callaza_l_bValidLIC = CALLAZA_m_Verify1Licence(callaza_l_sToday, callaza_l_sLicenceKeyLACOD, callaza_l_sLicenceKeyLICO, callaza_l_sLicenceKeyLF, callaza_l_sLicenceKeyLT, callaza_l_sTo, out callaza_l_bHardError, out callaza_l_bMessagePlus, out callaza_l_sErrMsg);
                                }

                                // The first valid row ends the search.
                                if (callaza_l_bValidLIC)
                                {
                                    callaza_l_bReturn = true;
                                    break;
                                }
                            }
                        }
                    }


                    // The valid flag is only ever set to true here. A failed check leaves the
                    // earlier value of callaza_i_bLicenceValid unchanged.
                    if (callaza_l_bReturn)
                    {
                        callaza_i_bLicenceValid = callaza_l_bReturn;
                        if (callaza_i_bAddOnActive)
                        {
                            DateTime callaza_l_dTToday = CALLAZA_p_Bussiness.CALLAZA_m_ConvertDateSqlToDateTime(callaza_l_sToday);
                            DateTime callaza_l_dTTo = CALLAZA_p_Bussiness.CALLAZA_m_ConvertDateSqlToDateTime(callaza_l_sTo);
                            // The days are counted to the grace limit, not to the licence end
                            // date. The warning therefore starts when fewer than U_CALLAZA_WLIC
                            // days remain before the grace period runs out, and it is always shown
                            // while inside the grace period.
                            int callaza_l_iDaysTodayFromTo = callaza_l_dTTo.Subtract(callaza_l_dTToday).Days;
                            // The warning threshold comes from the main add-on's U_CALLAZA_WLIC
                            // setting and must be a whole number; otherwise int.Parse throws and
                            // the outer catch reports it. For example, 10 days before the grace
                            // limit with a threshold of 30 shows the warning.
                            int callaza_l_iWLICDefValue = int.Parse(CALLAZA_p_Bussiness.CALLAZA_m_GetNastaveniaMain("U_CALLAZA_WLIC"));

                            if (callaza_l_iDaysTodayFromTo < callaza_l_iWLICDefValue || callaza_l_bMessagePlus)
                            {
                                callaza_l_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_VerifyLicences_05");
                                callaza_l_sErrMsg = callaza_l_sErrMsg.Replace("%par1%", callaza_i_sAddOnName);
                                // The date shown in the warning is the grace limit, not the
                                // licence end date.
                                callaza_l_sErrMsg = callaza_l_sErrMsg.Replace("%par2%", CALLAZA_p_Bussiness.CALLAZA_m_ConvertDateSqlToSap(callaza_l_sTo));
                                CALLAZA_p_SboApplication.MessageBox(callaza_l_sErrMsg, 1, "OK", "", "");
                            }
                        }
                    }
                    else
                    {
                        // When no licence passed, the message from the 'N' row is shown in
                        // preference to the one from the last 'L' row tried.
                        if (callaza_l_sErrMsg != "" || callaza_l_sErrMsgS != "")
                        {
                            if (callaza_l_sErrMsgS != "")
                            {
                                callaza_l_sErrMsg = callaza_l_sErrMsgS;
                            }
                            if (callaza_i_bAddOnActive)
                            {
                                CALLAZA_p_SboApplication.MessageBox(callaza_l_sErrMsg, 1, "OK", "", "");
                            }
                        }
                    }
                }
                else
                {
                    //Nieje ziadna Licence
                    callaza_i_sDFLicenceACOD = "";
                    // With no licence rows at all, the fields are cleared and the method returns
                    // false without a message.
                    callaza_i_sDFLicenceICO = "";
                    callaza_i_sDFLicenceFrom = "";
                    callaza_i_sDFLicenceTo = "";
                }
            }
            catch (Exception callaza_l_exc)
            {
                CALLAZA_p_SboApplication.MessageBox(callaza_i_sBaseFormName + " :: VerifyLicences :: " + callaza_l_exc.Message, 1, "OK", "", "");
            }
            finally
            {
                // The table is released in every case, including after an early return.
                CALLAZA_p_Bussiness.CALLAZA_m_ReleaseDataTable(callaza_l_clsDataTable);
            }
            return (callaza_l_bReturn);
        }
        /// <summary>
        /// Checks one licence. A wrong add-on code or company ID is a hard error. A start date
        /// after today is an ordinary error. An end date before today is an error only beyond the
        /// grace limit; inside it the licence passes with the warning flag set. Each error adds a
        /// line that starts with a newline, and the licence is valid only when no error text was
        /// collected. An exception is shown and counts as invalid.
        /// </summary>
        public bool CALLAZA_m_Verify1Licence(string a_sDate, string a_sDFLicenceACOD, string a_sDFLicenceICO, string a_sDFLicenceFrom, string a_sDFLicenceTo, string a_sDFLicenceToPlus, out bool a_bHardError, out bool a_bMessagePlus, out string a_sErrMsg)
        {
            bool callaza_l_bValidLIC = false;
            a_bHardError = false;
            a_bMessagePlus = false;
            a_sErrMsg = "";
            try
            {
                int callaza_l_iCounterErrs = 0;

                //Licence Addos
                if (a_sDFLicenceACOD != callaza_i_sAddOnCode)
                {
                    a_bHardError = true;
                    callaza_l_iCounterErrs++;
                    a_sErrMsg = a_sErrMsg + "\r\n" + CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_Verify1Licence_01");
                }

                //Licence ICO
                if (a_sDFLicenceICO != callaza_i_sCompanyICO)
                {
                    a_bHardError = true;
                    callaza_l_iCounterErrs++;
                    a_sErrMsg = a_sErrMsg + "\r\n" + CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_Verify1Licence_02");
                }

                //Licence pred platnostou
                if (CALLAZA_m_ParseInt(a_sDate) < CALLAZA_m_ParseInt(a_sDFLicenceFrom))
                {
                    // The dates are compared as integers through CALLAZA_m_ParseInt, so all three
                    // values must be numbers in the same layout; an empty value parses as 0.
                    callaza_l_iCounterErrs++;
                    a_sErrMsg = a_sErrMsg + "\r\n" + CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_Verify1Licence_03");
                }

                //Licence po platnosti
                if (CALLAZA_m_ParseInt(a_sDate) > CALLAZA_m_ParseInt(a_sDFLicenceTo))
                {
                    // Between the end date and the grace limit the licence still passes, and only
                    // the warning flag is set.
                    if (CALLAZA_m_ParseInt(a_sDate) > CALLAZA_m_ParseInt(a_sDFLicenceToPlus))
                    {
                        callaza_l_iCounterErrs++;
                        a_sErrMsg = a_sErrMsg + "\r\n" + CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_Verify1Licence_04");
                    }
                    else
                    {
                        a_bMessagePlus = true;
                    }
                }

                //Complet
                if (a_sErrMsg != "")
                {
                    if (callaza_l_iCounterErrs > 1)
                    {
                        a_sErrMsg = callaza_i_sAddOnName + ": " + a_sErrMsg;
                    }
                    else
                    {
                        // One error loses its leading newline here. Several errors keep it, so the
                        // list begins on a new line after "<AddOnName>: ". Substring(2) removes
                        // exactly the two characters of "\r\n".
                        a_sErrMsg = callaza_i_sAddOnName + ": " + a_sErrMsg.Substring(2);
                    }
                }
                else
                {
                    callaza_l_bValidLIC = true;
                }
            }
            catch (Exception callaza_l_exc)
            {
                CALLAZA_p_SboApplication.MessageBox(callaza_i_sBaseFormName + " :: Verify1Licence :: " + callaza_l_exc.Message, 1, "OK", "", "");
            }
            return (callaza_l_bValidLIC);
        }
        /// <summary>
        /// Fills in the company ID and the SAP installation, system and hardware key numbers. The
        /// main add-on, or any call with refresh set, reads the numbers from the client and
        /// publishes them to the host object. Otherwise the numbers are copied from the host, so
        /// the main add-on must have run this first, and then the licence key stored in the
        /// database is loaded and unpacked.
        /// </summary>
        public void CALLAZA_m_GetSboLicence(bool callaza_a_bMain, bool callaza_a_bRefreshSBO)
        {
            try
            {
                int callaza_l_iDefDL = 3;
                string callaza_l_sLicenceDBKey = "";
                // The company ID comes from the company's AdditionalIdNumber field. It names
                // licence files and must match the ID inside a licence.
                CALLAZA_p_Bussiness.CALLAZA_m_GetAdminInfo("AdditionalIdNumber", ref callaza_i_sCompanyICO);
                if (callaza_a_bMain || callaza_a_bRefreshSBO)
                {
                    bool callaza_l_bLicenceSBO = false;
                    // Looks for an open modal form of type "1320000702". When one is present, a
                    // failure to read the numbers below is not shown to the user.
                    foreach (SAPbouiCOM.Form callaza_l_clsForm in CALLAZA_p_SboApplication.Forms)
                    {
                        if (callaza_l_clsForm.TypeEx == "1320000702" && callaza_l_clsForm.Modal)
                        {
                            callaza_l_bLicenceSBO = true;
                            break;
                        }
                    }
                    try
                    {
                        // Activates menu "257", takes the first form of type 999999 and hides it.
                        // The values of its items "69", "77" and "79" become the installation,
                        // system and hardware key numbers, and the form is closed again.
                        CALLAZA_p_SboApplication.ActivateMenuItem("257");
                        SAPbouiCOM.Form callaza_l_clsAboutForm = null;
                        callaza_l_clsAboutForm = CALLAZA_p_SboApplication.Forms.GetFormByTypeAndCount(999999, 0);
                        callaza_l_clsAboutForm.Visible = false;
                        callaza_i_sSBOInstallationNumber = CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(callaza_l_clsAboutForm, "69").ToString();
                        callaza_i_sSBOSystemNumber = CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(callaza_l_clsAboutForm, "77").ToString();
                        callaza_i_sSBOHardwareKeyNumber = CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(callaza_l_clsAboutForm, "79").ToString();
                        callaza_l_clsAboutForm.Close();
                        // Published so secondary add-ons can copy the same numbers without opening
                        // the form themselves.
                        callaza_i_clsMainAddOn.CALLAZA_p_SBOInstallationNumber = callaza_i_sSBOInstallationNumber;
                        callaza_i_clsMainAddOn.CALLAZA_p_SBOSystemNumber = callaza_i_sSBOSystemNumber;
                        callaza_i_clsMainAddOn.CALLAZA_p_SBOHardwareKeyNumber = callaza_i_sSBOHardwareKeyNumber;
                    }
                    catch (Exception callaza_l_exc)
                    {
                        if (!callaza_l_bLicenceSBO)
                        {
                            CALLAZA_p_SboApplication.MessageBox(callaza_i_sBaseFormName + " :: GetSboLicence :: " + callaza_l_exc.Message, 1, "OK", "", "");
                        }
                    }
                }
                else
                {
                    if (!callaza_a_bMain)
                    {
                        callaza_i_sSBOInstallationNumber = callaza_i_clsMainAddOn.CALLAZA_p_SBOInstallationNumber;
                        callaza_i_sSBOSystemNumber = callaza_i_clsMainAddOn.CALLAZA_p_SBOSystemNumber;
                        callaza_i_sSBOHardwareKeyNumber = callaza_i_clsMainAddOn.CALLAZA_p_SBOHardwareKeyNumber;
                        // Only this branch loads a database key. For the main add-on or a refresh
                        // the key stays empty, and the unpacking below is skipped.
                        callaza_l_sLicenceDBKey = CALLAZA_m_GetLicenceKeyDB();
                    }
                }

                // Unpacks the record written by CALLAZA_m_RegistryLicenceKeyDB in the same field
                // order, each field being a three-digit length followed by that many characters.
                // The SBO numbers copied from the host above are replaced by the ones in the key.
                if (callaza_l_sLicenceDBKey != "")
                {
                    try
                    {
                        //extract data
                        int callaza_l_iL;
                        callaza_l_iL = Int32.Parse(callaza_l_sLicenceDBKey.Substring(0, callaza_l_iDefDL));
                        callaza_i_sDFLicenceFrom = callaza_l_sLicenceDBKey.Substring(callaza_l_iDefDL, callaza_l_iL);
                        callaza_l_sLicenceDBKey = callaza_l_sLicenceDBKey.Substring(callaza_l_iDefDL + callaza_l_iL);
                        callaza_l_iL = Int32.Parse(callaza_l_sLicenceDBKey.Substring(0, callaza_l_iDefDL));
                        callaza_i_sDFLicenceTo = callaza_l_sLicenceDBKey.Substring(callaza_l_iDefDL, callaza_l_iL);
                        callaza_l_sLicenceDBKey = callaza_l_sLicenceDBKey.Substring(callaza_l_iDefDL + callaza_l_iL);
                        callaza_l_iL = Int32.Parse(callaza_l_sLicenceDBKey.Substring(0, callaza_l_iDefDL));
                        callaza_i_sSBOInstallationNumber = callaza_l_sLicenceDBKey.Substring(callaza_l_iDefDL, callaza_l_iL);
                        callaza_l_sLicenceDBKey = callaza_l_sLicenceDBKey.Substring(callaza_l_iDefDL + callaza_l_iL);
                        callaza_l_iL = Int32.Parse(callaza_l_sLicenceDBKey.Substring(0, callaza_l_iDefDL));
                        callaza_i_sSBOSystemNumber = callaza_l_sLicenceDBKey.Substring(callaza_l_iDefDL, callaza_l_iL);
                        callaza_l_sLicenceDBKey = callaza_l_sLicenceDBKey.Substring(callaza_l_iDefDL + callaza_l_iL);
                        callaza_l_iL = Int32.Parse(callaza_l_sLicenceDBKey.Substring(0, callaza_l_iDefDL));
                        callaza_i_sSBOHardwareKeyNumber = callaza_l_sLicenceDBKey.Substring(callaza_l_iDefDL, callaza_l_iL);
                        callaza_l_sLicenceDBKey = callaza_l_sLicenceDBKey.Substring(callaza_l_iDefDL + callaza_l_iL);
                        callaza_l_iL = Int32.Parse(callaza_l_sLicenceDBKey.Substring(0, callaza_l_iDefDL));
                        callaza_i_sDFLicenceACOD = callaza_l_sLicenceDBKey.Substring(callaza_l_iDefDL, callaza_l_iL);
                        callaza_l_sLicenceDBKey = callaza_l_sLicenceDBKey.Substring(callaza_l_iDefDL + callaza_l_iL);
                        callaza_l_iL = Int32.Parse(callaza_l_sLicenceDBKey.Substring(0, callaza_l_iDefDL));
                        callaza_i_sDFLicenceICO = callaza_l_sLicenceDBKey.Substring(callaza_l_iDefDL, callaza_l_iL);
                        callaza_l_sLicenceDBKey = callaza_l_sLicenceDBKey.Substring(callaza_l_iDefDL + callaza_l_iL);
                    }
                    catch
                    {
                        // A malformed key clears the licence dates, code and company ID. Any SBO
                        // numbers already replaced keep their new values.
                        callaza_i_sDFLicenceFrom = "";
                        callaza_i_sDFLicenceTo = "";
                        callaza_i_sDFLicenceACOD = "";
                        callaza_i_sDFLicenceICO = "";
                    }
                }
            }
            catch (Exception callaza_l_exc)
            {
                CALLAZA_p_SboApplication.MessageBox(callaza_i_sBaseFormName + " :: GetSboLicence :: " + callaza_l_exc.Message, 1, "OK", "", "");
            }
        }
        /// <summary>
        /// Reads a licence XML file with a "row" header table, a "segment" table and an optional
        /// "modul" table. The header must name this add-on. Each segment is matched to the
        /// work-list entry whose CLASS add-on name equals the segment name. That entry's table
        /// receives Parsed, ClientID, LStart, LStop, LKey, ErrMsg and Valid, plus the matching
        /// modul rows. The file version is returned through the out parameter; when the header has
        /// no FileVersion column it keeps the value set at the start.
        /// </summary>
        public bool CALLAZA_m_ParseLicenceDFL(string callaza_a_sPathFile, SAPbouiCOM.Form callaza_a_sboParenForm, out string callaza_a_sDFLVer, ref ArrayList callaza_a_alWork)
        {
            bool callaza_l_bReturn = false;
            callaza_a_sDFLVer = "8.80.05.01";
            DataSet callaza_l_ds = new DataSet();
            try
            {
                string callaza_l_sMessage = "";
                callaza_l_ds.ReadXml(callaza_a_sPathFile);

                System.Data.DataTable callaza_l_dtB = callaza_l_ds.Tables["row"];
                // Only the first header row is used.
                DataRow callaza_l_drF = callaza_l_dtB.Rows[0];
                if (callaza_l_dtB.Columns.Contains("FileVersion"))
                {
                    callaza_a_sDFLVer = callaza_l_drF["FileVersion"].ToString().Trim();
                }
                if (callaza_l_ds.Tables.Contains("segment"))
                {
                    string callaza_l_sFAddOn = callaza_l_drF["AddOnName"].ToString();
                    string callaza_l_sFID = callaza_l_drF["ClientID"].ToString();
                    string callaza_l_sFInstNr = callaza_l_drF["InstNr"].ToString();
                    string callaza_l_sFSystemNr = callaza_l_drF["SystemNr"].ToString();
                    string callaza_l_sFHwKey = callaza_l_drF["HWKey"].ToString();

                    // A file for another add-on is rejected with a message and returns false
                    // before any segment is read.
                    if (callaza_l_sFAddOn != callaza_i_sAddOnName)
                    {
                        callaza_l_sMessage = CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_ParseLicenceDFL_02");
                        CALLAZA_p_SboApplication.MessageBox(callaza_l_sMessage, 1, "OK", "", "");
                        return callaza_l_bReturn;
                    }

                    bool callaza_l_bExistSeg = false;
                    string callaza_l_sCounter = "";
                    string callaza_l_sFSegmentName = "";
                    string callaza_l_sFLStart = "";
                    string callaza_l_sFLStop = "";
                    string callaza_l_sFLKey = "";
                    Hashtable callaza_l_htValues;
                    CALLAZA_AddOn callaza_l_clsObject = null;
                    foreach (DataRow callaza_l_drFR in callaza_l_ds.Tables["segment"].Rows)
                    {
                        callaza_l_bExistSeg = false;
                        callaza_l_sMessage = "";
                        callaza_l_sFSegmentName = callaza_l_drFR["SegmentName"].ToString();
                        callaza_l_sFLStart = callaza_l_drFR["LStart"].ToString();
                        callaza_l_sFLStop = callaza_l_drFR["LStop"].ToString();
                        callaza_l_sFLKey = callaza_l_drFR["LKey"].ToString();
                        callaza_l_htValues = new Hashtable();

                        // The segment fields and the header's ID, installation, system and
                        // hardware key values must all be non-empty; otherwise the segment gets
                        // the missing-data message.
                        if (callaza_l_sFSegmentName != "" && callaza_l_sFID != "" && callaza_l_sFInstNr != "" && callaza_l_sFSystemNr != "" && callaza_l_sFHwKey != "" && callaza_l_sFLStart != "" && callaza_l_sFLStop != "" && callaza_l_sFLKey != "")
                        {
                            //segment names
                            foreach (Hashtable callaza_l_htX in callaza_a_alWork)
                            {
                                callaza_l_clsObject = (CALLAZA_AddOn)callaza_l_htX["CLASS"];
                                if (callaza_l_clsObject.CALLAZA_p_AddOnName == callaza_l_sFSegmentName)
                                {
                                    // INDEX is the number used to build the item IDs on the parent
                                    // form below.
                                    callaza_l_sCounter = callaza_l_htX["INDEX"].ToString();
                                    callaza_l_htValues = callaza_l_htX;
                                    callaza_l_bExistSeg = true;
                                    break;
                                }
                            }

                            if (callaza_l_bExistSeg)
                            {
                                callaza_l_htValues["Parsed"] = true;
                                callaza_l_htValues["ClientID"] = callaza_l_sFID;
                                callaza_l_htValues["LStart"] = callaza_l_sFID;
                                callaza_l_htValues["LStart"] = callaza_l_sFLStart;
                                callaza_l_htValues["LStop"] = callaza_l_sFLStop;
                                callaza_l_htValues["LKey"] = callaza_l_sFLKey;
                                string callaza_l_sToday = CALLAZA_p_Bussiness.CALLAZA_m_GetCurrentDateForSQL(false);

                                // The header values must match this company's ID and this client's
                                // installation, system and hardware key numbers, so
                                // CALLAZA_m_GetSboLicence must have run before this parse.
                                if (callaza_l_sFID != callaza_i_sCompanyICO)
                                {
                                    callaza_l_sMessage = callaza_l_sMessage + "\r\n" + CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_ParseLicenceDFL_03");
                                }
                                if (callaza_l_sFInstNr != callaza_i_sSBOInstallationNumber)
                                {
                                    callaza_l_sMessage = callaza_l_sMessage + "\r\n" + CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_ParseLicenceDFL_04");
                                }
                                if (callaza_l_sFSystemNr != callaza_i_sSBOSystemNumber)
                                {
                                    callaza_l_sMessage = callaza_l_sMessage + "\r\n" + CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_ParseLicenceDFL_05");
                                }
                                if (callaza_l_sFHwKey != callaza_i_sSBOHardwareKeyNumber)
                                {
                                    callaza_l_sMessage = callaza_l_sMessage + "\r\n" + CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_ParseLicenceDFL_06");
                                }
                                // Only the stop date is compared with today here, so this parse
                                // does not reject a start date in the future.
                                if (CALLAZA_m_ParseInt(callaza_l_sToday) > CALLAZA_m_ParseInt(callaza_l_sFLStop))
                                {
                                    callaza_l_sMessage = callaza_l_sMessage + "\r\n" + CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_ParseLicenceDFL_08");
                                }
                            }
                            else
                            {
                                callaza_l_sMessage = callaza_l_sMessage + "\r\n" + CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_ParseLicenceDFL_09");
                            }
                        }
                        else
                        {
                            callaza_l_sMessage = callaza_l_sMessage + "\r\n" + CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_ParseLicenceDFL_01");
                        }

                        if (callaza_l_sMessage != "")
                        {
                            callaza_l_bExistSeg = false;
                            // Drops the leading "\r\n" of the first message, as
                            // CALLAZA_m_Verify1Licence does.
                            callaza_l_sMessage = callaza_l_sMessage.Substring(2);
                            callaza_l_htValues["ErrMsg"] = callaza_l_sMessage;
                            callaza_l_htValues["Valid"] = false;
                        }
                        else
                        {
                            // The item IDs are built from the segment index, for example index 3
                            // gives CALLAZA_ES3L21 and CALLAZA_ES3L22. The parent form must
                            // contain those items.
                            CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(callaza_a_sboParenForm, "CALLAZA_ES" + callaza_l_sCounter + "L21", CALLAZA_p_Bussiness.CALLAZA_m_ConvertDateSqlToSap(callaza_l_sFLStart));
                            CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(callaza_a_sboParenForm, "CALLAZA_ES" + callaza_l_sCounter + "L22", CALLAZA_p_Bussiness.CALLAZA_m_ConvertDateSqlToSap(callaza_l_sFLStop));

                            callaza_l_htValues["ErrMsg"] = "";
                            callaza_l_htValues["Valid"] = true;
                            // Module rows are picked by the matched add-on's code in the sgcode
                            // column and stored under "Modul" as a DataRow array.
                            if (callaza_l_ds.Tables.Contains("modul"))
                            {
                                DataRow[] callaza_l_drM = callaza_l_ds.Tables["modul"].Select("sgcode='" + callaza_l_clsObject.CALLAZA_p_AddOnCode + "'");
                                callaza_l_htValues["Modul"] = callaza_l_drM;
                            }                            
                        }
                    }
                    // True means the file was read and had a segment table. Whether each segment
                    // is usable is recorded in its Valid and ErrMsg entries.
                    callaza_l_bReturn = true;
                }
                else
                {
                    // A file without a segment table is reported as missing data and returns
                    // false.
                    callaza_l_sMessage = callaza_l_sMessage + CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_ParseLicenceDFL_01");
                    CALLAZA_p_SboApplication.MessageBox(callaza_l_sMessage, 1, "OK", "", "");
                }
            }
            catch (Exception callaza_l_exc)
            {
                CALLAZA_p_SboApplication.MessageBox(callaza_i_sBaseFormName + " :: ParseLicenceDFL :: " + callaza_l_exc.Message, 1, "OK", "", "");
            }
            finally
            {
                if (callaza_l_ds != null)
                {
                    callaza_l_ds.Dispose();
                }
            }
            return (callaza_l_bReturn);
        }
        #endregion Events

        #region Protected_Handlers

        /// <summary>
        /// Hook called by the application event handler when the user switches company. The base
        /// class does nothing.
        /// </summary>
        protected virtual void CALLAZA_m_CompanyChanged()
        {
        }

        /// <summary>
        /// Reacts to a client language change. It recomputes the language code, replaces the last
        /// segment of the forms and report directories with the new code, and copies that
        /// language's forms into the per-user folder. For example, "Forms\EN" becomes "Forms\SK",
        /// because everything after the last backslash is replaced.
        /// </summary>
        protected virtual void CALLAZA_m_LanguageChanged()
        {
            CALLAZA_m_SetMessagesLng();
            CALLAZA_Lang.CALLAZA_m_SetLanguageSpec();

            //Forms
            int callaza_l_iLastSlashPos = callaza_i_sFormsDirectorySrc.LastIndexOf("\\");
            callaza_i_sFormsDirectorySrc = callaza_i_sFormsDirectorySrc.Substring(0, callaza_l_iLastSlashPos + 1) + CALLAZA_Lang.CALLAZA_p_MessagesLng;
            callaza_i_sFormsDirectorySrcPath = callaza_i_sAddOnStartUpPath + callaza_i_sFormsDirectorySrc + "\\";
            // Init mode recomputes the per-user forms path, which contains the language folder,
            // before copying, so the new language gets its own copy.
            CALLAZA_m_HandleUserForms(true);

            //Rpt
            callaza_l_iLastSlashPos = callaza_i_sRptDirectory.LastIndexOf("\\");
            callaza_i_sRptDirectory = callaza_i_sRptDirectory.Substring(0, callaza_l_iLastSlashPos + 1) + CALLAZA_Lang.CALLAZA_p_MessagesLng;
            callaza_i_sRptDirectoryPath = callaza_i_sAddOnStartUpPath + callaza_i_sRptDirectory + "\\";
        }

        /// <summary>
        /// Hook for segments to react to a language change. The base class does nothing, and the
        /// application event handler here does not call it.
        /// </summary>
        public virtual void CALLAZA_m_LanguageChangedSegment()
        {
        }

        /// <summary>
        /// Hook called on the server termination event. The base class does nothing.
        /// </summary>
        protected virtual void CALLAZA_m_ServerTerminition()
        {
        }

        /// <summary>
        /// Default shuting down
        /// </summary>
        protected virtual void CALLAZA_m_ShutDown()
        {
        }
        #endregion Protected_Handlers

        #region Virtual_Handlers 
        /// <summary>
        /// Empty hooks that subclasses can override.
        /// </summary>
        public virtual void CALLAZA_m_UseDemoSetting()
        {
        }
        public virtual void CALLAZA_m_UseDemoSettingT()
        {
        }
        public virtual void CALLAZA_m_UseDemoSettingF()
        {
        }
        #endregion Virtual_Handlers


        #region Protected_Handlers
        /// <summary>
        /// Return ErrorCode and ErrorDescription made by Company
        /// </summary>
        public string CALLAZA_m_CompanyGetLastErrorMessage()
        {
            // Builds a text such as "ErrorCode: -10; Description: ..." from the company's last
            // error. A failure to read the error is rethrown with the class and method name as a
            // prefix.
            string callaza_l_sErrMsg = "";

            try
            {
                int callaza_l_ErrorCode;
                string callaza_l_sErrorDescription;
                callaza_i_sboCompany.GetLastError(out callaza_l_ErrorCode, out callaza_l_sErrorDescription);
                callaza_l_sErrMsg = "ErrorCode: " + callaza_l_ErrorCode.ToString() + "; Description: " + callaza_l_sErrorDescription;
            }
            catch (Exception callaza_l_exc)
            {
                throw new Exception(callaza_i_sBaseFormName + " :: CompanyGetLastErrorMessage :: " + callaza_l_exc.Message);
            }
            return (callaza_l_sErrMsg);
        }
        #region Attempt to connect
        /// <summary>
        /// Mode "B" asks the running client for its DI company; any other mode creates a new
        /// company object. If it is not yet connected, a context cookie is exchanged for the
        /// client's connection context, which is applied as the login context before connecting.
        /// Each nonzero result throws with the company's last error, and every error is rethrown
        /// with the database name prefixed, so the method either returns 0 or throws.
        /// </summary>
        public int CALLAZA_m_CompanyConnect(string callaza_a_sMode)
        {
            int callaza_l_iReturn;
            string callaza_l_sDatabaseName = callaza_i_sboApplication.Company.DatabaseName;
            try
            {
                if (callaza_a_sMode == "B")
                {
                    callaza_i_sboCompany = (TorneVoCOM.Company)callaza_i_sboApplication.Company.GetDICompany();
                }
                else
                {
                    callaza_i_sboCompany = new TorneVoCOM.CompanyClass();
                }
                // A company that is already connected is reused as it is and counts as success.
                if (!callaza_i_sboCompany.Connected)
                {
                    // The cookie is traded for the client session's connection context, which the
                    // company then uses to log in.
                    string callaza_l_sConnectionContext = callaza_i_sboCompany.GetContextCookie();
                    string callaza_l_sConnecStr = callaza_i_sboApplication.Company.GetConnectionContext(callaza_l_sConnectionContext);
                    callaza_l_iReturn = callaza_i_sboCompany.SetSboLoginContext(callaza_l_sConnecStr);
                    if (callaza_l_iReturn != 0)
                    {
                        throw (new Exception(CALLAZA_m_CompanyGetLastErrorMessage()));
                    }
                    callaza_l_iReturn = callaza_i_sboCompany.Connect();
                    if (callaza_l_iReturn != 0)
                    {
                        throw (new Exception(CALLAZA_m_CompanyGetLastErrorMessage()));
                    }
                }
                else
                {
                    callaza_l_iReturn = 0;
                }
            }
            catch (Exception callaza_l_exc)
            {
                throw (new Exception("Database: " + callaza_l_sDatabaseName + "; " + callaza_l_exc.Message));
            }
            return (callaza_l_iReturn);
        }
        #endregion Attempt to connect
        /// <summary>
        /// Disconnects if needed, releases the COM object and forces a garbage collection so the DI
        /// connection is freed right away. The field is null afterwards, so the company must be
        /// connected again before any further use.
        /// </summary>
        public void CALLAZA_m_CompanyDisconnect()
        {
            if (callaza_i_sboCompany.Connected)
            {
                callaza_i_sboCompany.Disconnect();
            }
            if (Marshal.IsComObject(callaza_i_sboCompany)) Marshal.ReleaseComObject(callaza_i_sboCompany);
            callaza_i_sboCompany = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
        #region Toto testovanie connectivity
        /// <summary>
        /// Tries to connect up to 10 times, one second apart, for as long as less than three
        /// minutes have passed since the first try. The last failure is rethrown.
        /// CALLAZA_m_CompanyConnect either returns 0 or throws, so this method returns true or
        /// throws.
        /// </summary>
        protected bool CALLAZA_m_CompanyTestConnectivity()
        {
            bool callaza_l_bReturn = false;
            int callaza_l_iTrials = 10;

            try
            {
                DateTime callaza_l_dateStart = System.DateTime.Now;
                for (int i = 1; i <= callaza_l_iTrials; i++)
                {
                    try
                    {
                        if (CALLAZA_m_CompanyConnect(callaza_i_sConnectMode) == 0)
                        {
                            callaza_l_bReturn = true;
                            break;
                        }
                    }
                    catch (Exception callaza_l_exc)
                    {
                        // On the tenth failure, or on any failure after three minutes, the
                        // exception goes to the caller instead of waiting again.
                        if ((i < callaza_l_iTrials) && (System.DateTime.Now <= callaza_l_dateStart.AddMinutes(3)))
                        {
                            System.Threading.Thread.Sleep(1000);
                        }
                        else
                        {
                            throw (callaza_l_exc);
                        }
                    }
                }
            }
            catch (Exception callaza_l_exc)
            {
                throw (callaza_l_exc);
            }
            return (callaza_l_bReturn);
        }
        #endregion Toto testovanie connectivity
        /// <summary>
        /// Checks that the user tables and fields described in the dataset exist in the company.
        /// Each row of the "Table" table names a table, and the rows of its first child relation
        /// name its fields. Rows whose "CLCreate&lt;CLCReq&gt;" column says NO are skipped. The
        /// result becomes false when an expected field is missing or a table check throws, but
        /// every table is still checked.
        /// </summary>
        public bool CALLAZA_m_TestCompany(DataSet callaza_a_dsCompanyDataSet)
        {
            bool callaza_l_bReturn = true;
            TorneVoCOM.UserTable callaza_l_clsUserTable = null;
            TorneVoCOM.Field callaza_l_clsField = null;
            ArrayList callaza_l_alAvailableFields = null;
            string callaza_l_sTableName = "";
            string callaza_l_sFieldName = "";

            // For example, CLCReq "2" gives the column "CLCreate2". When the dataset has no such
            // column, every table and field is checked.
            string callaza_l_sTestField = "CLCreate" + CALLAZA_p_CLCReq;
            bool callaza_l_bTest = true;
            string callaza_l_sMessage = string.Empty;

            try
            {
                callaza_i_sCompanyName = callaza_i_sboApplication.Company.Name;
                if (callaza_i_sMainCode == "M")
                {
                    callaza_l_sMessage = CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sBaseFormName, "CALLAZA_m_TestCompany_01");
                    callaza_l_sMessage = callaza_l_sMessage.Replace("%par1%", callaza_i_sAddOnName);
                    callaza_l_sMessage = callaza_l_sMessage.Replace("%par2%", callaza_i_sCompanyName);
                    CALLAZA_p_SboApplication.SetStatusBarMessage(callaza_l_sMessage, BoMessageTime.bmt_Medium, false);
                }

                //otestovanie tabuliek a poli
                foreach (DataRow callaza_l_drTable in callaza_a_dsCompanyDataSet.Tables["Table"].Rows)
                {
                    try
                    {
                        // Table names are trimmed and upper-cased before use.
                        callaza_l_sTableName = callaza_l_drTable["Name"].ToString().ToUpper().Trim();
                        callaza_l_bTest = true;
                        //tabulka
                        if (callaza_l_drTable.Table.Columns.Contains(callaza_l_sTestField))
                        {
                            if (callaza_l_drTable[callaza_l_sTestField].ToString().ToUpper() == "NO")
                            {
                                callaza_l_bTest = false;
                            }
                        }
                        if (callaza_l_bTest)
                        {
                            if ((callaza_l_sTableName.IndexOf(callaza_i_sPrefixNamespace) != -1) || ((callaza_i_sPrefixNamespace2 != "") && (callaza_l_sTableName.IndexOf(callaza_i_sPrefixNamespace2) != -1)))
                            {
                                callaza_l_clsUserTable = callaza_i_sboCompany.UserTables.Item(callaza_l_sTableName);
                            }

                            DataRelationCollection callaza_l_clsRelationCollection = callaza_l_drTable.Table.ChildRelations;
                            if (callaza_l_clsRelationCollection.Count > 0)
                            {
                                // Only the first child relation is read, so each table's fields
                                // must hang off that relation.
                                DataRow[] callaza_l_drFields = callaza_l_drTable.GetChildRows(callaza_l_clsRelationCollection[0]);
                                //vsetky polia v tabulke
                                callaza_l_alAvailableFields = CALLAZA_p_Bussiness.CALLAZA_m_GetUserFields(callaza_i_sboCompany, callaza_l_sTableName, callaza_i_sPrefixNamespace, callaza_i_sPrefixNamespace2);
                                //pole
                                foreach (DataRow callaza_l_drField in callaza_l_drFields)
                                {
                                    // Expected fields are "U_" plus the trimmed name, in the
                                    // letter case the dataset gives, and are looked up in the list
                                    // returned for the table.
                                    callaza_l_sFieldName = "U_" + callaza_l_drField["Name"].ToString().Trim();

                                    callaza_l_bTest = true;
                                    //polia
                                    if (callaza_l_drField.Table.Columns.Contains(callaza_l_sTestField))
                                    {
                                        if (callaza_l_drField[callaza_l_sTestField].ToString().ToUpper() == "NO")
                                        {
                                            callaza_l_bTest = false;
                                        }
                                    }

                                    if (callaza_l_bTest)
                                    {
                                        if (!callaza_l_alAvailableFields.Contains(callaza_l_sFieldName))
                                        {
                                            callaza_l_bReturn = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                        // A failing table makes the result false, and the loop goes on with the
                        // next table.
                        callaza_l_bReturn = false;
                    }
                }
            }
            catch (Exception callaza_l_exc)
            {
                callaza_l_bReturn = false;
                throw (callaza_l_exc);
            }
            finally
            {
                if (callaza_l_clsField != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(callaza_l_clsField)) System.Runtime.InteropServices.Marshal.ReleaseComObject(callaza_l_clsField);
                    callaza_l_clsField = null;
                }
                if (callaza_l_clsUserTable != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(callaza_l_clsUserTable)) System.Runtime.InteropServices.Marshal.ReleaseComObject(callaza_l_clsUserTable);
                    callaza_l_clsUserTable = null;
                }
            }
            return (callaza_l_bReturn);
        }
        /// <summary>
        /// Subclasses must return their own form for each name. The base returns null, which
        /// CALLAZA_m_CreateForm reports as an error for every name other than the SAP form wrapper.
        /// </summary>
        protected virtual CALLAZA_Form CALLAZA_m_LoaderCallazaForms(string callaza_a_sFormName, object callaza_a_ParentObject)
        {
            return (null);
        }
        /// <summary>
        /// Lets a subclass add event settings to the form XML. The base returns it unchanged.
        /// </summary>
        protected virtual string CALLAZA_m_AssignSboFormEvent(string callaza_a_sFormSRF)
        {
            return (callaza_a_sFormSRF);
        }
        /// <summary>
        /// Subclasses supply their menus here. The base returns null, which CALLAZA_m_CreateMenu
        /// accepts only for "CALLAZA_SAPMENU".
        /// </summary>
        protected virtual CALLAZA_Menu CALLAZA_m_LoaderCallazaMenu(string callaza_a_sMenuName)
        {
            return (null);
        }
        #endregion Protected_Handlers

        #region Events_Registration

        /// <summary>
        /// Handlers of this add-on currently attached to the SAP application (the CALLAZA_p_Registered* flags only say which events the add-on wants)
        /// </summary>
        private bool callaza_i_bAttachedAppEvent = false;
        private bool callaza_i_bAttachedMenuEvent = false;
        private bool callaza_i_bAttachedItemEvent = false;
        private bool callaza_i_bAttachedFormDataEvent = false;
        private bool callaza_i_bAttachedRightClickEvent = false;
        private bool callaza_i_bAttachedStatusBarEvent = false;

        /// <summary>
        /// Registers the handlers of this add-on to the events of the SAP application (true = register)
        /// </summary>
        public void CALLAZA_m_RegistryEvents(bool callaza_a_bAppEvent, bool callaza_a_bMenuEvent, bool callaza_a_bItemEvent, bool callaza_a_bFormDataEvent, bool callaza_a_bRightClickEvent)
        {
            try
            {
                // The attached flag prevents a second subscription, which would run the handler
                // twice for each event. A false argument leaves an attached handler in place.
                if (callaza_a_bAppEvent && !callaza_i_bAttachedAppEvent)
                {
                    callaza_i_sboApplication.AppEvent += CALLAZA_m_Application_AppEvent;
                    callaza_i_bAttachedAppEvent = true;
                }
                // The menu handler has its own overload so it can also be attached on its own.
                CALLAZA_m_RegistryEvents(callaza_a_bMenuEvent);
                if (callaza_a_bItemEvent && !callaza_i_bAttachedItemEvent)
                {
                    callaza_i_sboApplication.ItemEvent += CALLAZA_m_Application_ItemEvent;
                    callaza_i_bAttachedItemEvent = true;
                }
                if (callaza_a_bFormDataEvent && !callaza_i_bAttachedFormDataEvent)
                {
                    callaza_i_sboApplication.FormDataEvent += CALLAZA_m_Application_FormDataEvent;
                    callaza_i_bAttachedFormDataEvent = true;
                }
                if (callaza_a_bRightClickEvent && !callaza_i_bAttachedRightClickEvent)
                {
                    callaza_i_sboApplication.RightClickEvent += CALLAZA_m_Application_RightClickEvent;
                    callaza_i_bAttachedRightClickEvent = true;
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Registers the menu event handler of this add-on (true = register)
        /// </summary>
        public void CALLAZA_m_RegistryEvents(bool callaza_a_bMenuEvent)
        {
            try
            {
                if (callaza_a_bMenuEvent && !callaza_i_bAttachedMenuEvent)
                {
                    callaza_i_sboApplication.MenuEvent += CALLAZA_m_Application_MenuEvent;
                    callaza_i_bAttachedMenuEvent = true;
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Unregisters the handlers of this add-on from the events of the SAP application (true = unregister)
        /// </summary>
        public void CALLAZA_m_UnRegistryEvents(bool callaza_a_bAppEvent, bool callaza_a_bMenuEvent, bool callaza_a_bItemEvent, bool callaza_a_bFormDataEvent, bool callaza_a_bRightClickEvent)
        {
            try
            {
                // Only a handler that is currently attached is removed, so repeated calls change
                // nothing further.
                if (callaza_a_bAppEvent && callaza_i_bAttachedAppEvent)
                {
                    callaza_i_sboApplication.AppEvent -= CALLAZA_m_Application_AppEvent;
                    callaza_i_bAttachedAppEvent = false;
                }
                CALLAZA_m_UnRegistryEvents(callaza_a_bMenuEvent);
                if (callaza_a_bItemEvent && callaza_i_bAttachedItemEvent)
                {
                    callaza_i_sboApplication.ItemEvent -= CALLAZA_m_Application_ItemEvent;
                    callaza_i_bAttachedItemEvent = false;
                }
                if (callaza_a_bFormDataEvent && callaza_i_bAttachedFormDataEvent)
                {
                    callaza_i_sboApplication.FormDataEvent -= CALLAZA_m_Application_FormDataEvent;
                    callaza_i_bAttachedFormDataEvent = false;
                }
                if (callaza_a_bRightClickEvent && callaza_i_bAttachedRightClickEvent)
                {
                    callaza_i_sboApplication.RightClickEvent -= CALLAZA_m_Application_RightClickEvent;
                    callaza_i_bAttachedRightClickEvent = false;
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Unregisters the menu event handler of this add-on (true = unregister)
        /// </summary>
        public void CALLAZA_m_UnRegistryEvents(bool callaza_a_bMenuEvent)
        {
            try
            {
                if (callaza_a_bMenuEvent && callaza_i_bAttachedMenuEvent)
                {
                    callaza_i_sboApplication.MenuEvent -= CALLAZA_m_Application_MenuEvent;
                    callaza_i_bAttachedMenuEvent = false;
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Registers (true) or unregisters (false) the status bar event handler of this add-on
        /// </summary>
        public void CALLAZA_m_RegistryEvents_StatusBarEvent(bool callaza_a_bStatusBarEvent)
        {
            try
            {
                // Unlike the other registration methods, false here detaches the handler.
                if (callaza_a_bStatusBarEvent && !callaza_i_bAttachedStatusBarEvent)
                {
                    callaza_i_sboApplication.StatusBarEvent += CALLAZA_m_Application_StatusBarEvent;
                    callaza_i_bAttachedStatusBarEvent = true;
                }
                else if (!callaza_a_bStatusBarEvent && callaza_i_bAttachedStatusBarEvent)
                {
                    callaza_i_sboApplication.StatusBarEvent -= CALLAZA_m_Application_StatusBarEvent;
                    callaza_i_bAttachedStatusBarEvent = false;
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        #endregion Events_Registration

        #region Private_Handlers

        /// <summary>
        /// Forwards company change, language change, server termination and shutdown to the
        /// overridable hooks and ignores all other application events. Exceptions are shown with
        /// their stack trace and then rethrown.
        /// </summary>
        private void CALLAZA_m_Application_AppEvent(SAPbouiCOM.BoAppEventTypes pVal)
        {
            try
            {
                switch (pVal)
                {
                    case SAPbouiCOM.BoAppEventTypes.aet_CompanyChanged:
                        CALLAZA_m_CompanyChanged();
                        break;
                    case SAPbouiCOM.BoAppEventTypes.aet_LanguageChanged:
                        CALLAZA_m_LanguageChanged();
                        break;
                    case SAPbouiCOM.BoAppEventTypes.aet_ServerTerminition:
                        CALLAZA_m_ServerTerminition();
                        break;
                    case SAPbouiCOM.BoAppEventTypes.aet_ShutDown:
                        CALLAZA_m_ShutDown();
                        break;
                }
            }
            catch (Exception callaza_l_exc)
            {
                System.Windows.Forms.MessageBox.Show(callaza_l_exc.Message + " :: TRACE_CALLAZA :: " + callaza_l_exc.StackTrace);
                throw (callaza_l_exc);
            }
        }

        /// <summary>
        /// In DEBUGDF mode the click is logged first, then routed by menu UID. The first group of
        /// UIDs goes to the active form's toolbar handler, and the second group to its system menu
        /// handler together with the selected SAP form. Every other UID goes to the menu registered
        /// as "CALLAZA_SAPMENU". Setting BubbleEvent to true lets the client carry on with its own
        /// handling.
        /// </summary>
        private void CALLAZA_m_Application_MenuEvent(ref MenuEvent pVal, out bool BubbleEvent)
        {
            try
            {
                // The mode test ignores letter case, so "debugdf" also enables logging.
                if (CALLAZA_p_ApplicationMode.ToUpper() == "DEBUGDF")
                {
                    // Goes through the appending setter and is cleared by
                    // CALLAZA_m_SetStatusBarMessage, so the status bar shows this UID plus
                    // anything appended since the last reset.
                    CALLAZA_p_Message = "MenuUID {" + pVal.MenuUID + "}";
                    CALLAZA_m_SetStatusBarMessage(BoMessageTime.bmt_Medium, false);
                    // Menu "523" additionally writes a start marker line before the normal log
                    // row.
                    if (pVal.MenuUID == "523")
                    {
                        CALLAZA_p_LogDEBUGDF.WriteLine(DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss", System.Globalization.DateTimeFormatInfo.InvariantInfo) + "\t" + CALLAZA_p_AddOnCode + "\t" + "Start Action".PadRight(16) + "\t" + "".PadRight(20, '.'));
                    }
                    // Each row is tab-separated, with padded columns for the timestamp, add-on
                    // code, event group, event name and before-action flag, several empty columns,
                    // and the menu UID. The log writer must be set in this mode, and each row is
                    // flushed at once.
                    string callaza_l_sRow = DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss", System.Globalization.DateTimeFormatInfo.InvariantInfo) + "\t" + CALLAZA_p_AddOnCode + "\t";
                    callaza_l_sRow = callaza_l_sRow + ("Menu Event").PadRight(16) + "\t";
                    callaza_l_sRow = callaza_l_sRow + ("<et_MENU_CLICK>").PadRight(20) + "\t";
                    callaza_l_sRow = callaza_l_sRow + pVal.BeforeAction.ToString().PadRight(5) + "\t";
                    callaza_l_sRow = callaza_l_sRow + "".PadRight(5) + "\t";
                    callaza_l_sRow = callaza_l_sRow + "".PadRight(20) + "\t";
                    callaza_l_sRow = callaza_l_sRow + "".PadRight(2) + "\t";
                    callaza_l_sRow = callaza_l_sRow + "".PadRight(10) + "\t";
                    callaza_l_sRow = callaza_l_sRow + "".PadRight(10) + "\t";
                    callaza_l_sRow = callaza_l_sRow + "".PadRight(3) + "\t";
                    callaza_l_sRow = callaza_l_sRow + pVal.MenuUID;
                    CALLAZA_p_LogDEBUGDF.WriteLine(callaza_l_sRow);
                    CALLAZA_p_LogDEBUGDF.Flush();
                }

                switch (pVal.MenuUID)
                {
                    case "1281":
                    case "1282":
                    case "1288":
                    case "1289":
                    case "1290":
                    case "1291":
                    case "1304":
                        callaza_i_clsCurrentForm = CALLAZA_m_GetFormSelected();
                        if (callaza_i_clsCurrentForm != null)
                        {
                            callaza_i_clsCurrentForm.CALLAZA_m_HandleToolBarEvent(ref pVal, out BubbleEvent);
                        }
                        else
                        {
                            BubbleEvent = true;
                        }
                        break;
                    case "1287":
                    case "1292":
                    case "1293":
                    case "1294":
                    case "CALLAZA_1287":
                    case "CALLAZA_1292":
                    case "CALLAZA_1293":
                    case "CALLAZA_1294":
                    case "1283":
                    case "1284":
                    case "1285":
                    case "1286":
                    case "1295":
                    case "1296":
                    case "1299":
                    case "4869":
                    case "4870":
                        // This group needs both the CALLAZA wrapper of the active form and the
                        // selected SAP form. When either is missing, the event passes through
                        // untouched.
                        callaza_i_clsCurrentForm = CALLAZA_m_GetFormSelected();
                        SAPbouiCOM.Form callaza_l_clsCurrentFormSbo = CALLAZA_m_GetSboFormSelected();
                        if (callaza_i_clsCurrentForm != null && callaza_l_clsCurrentFormSbo != null)
                        {
                            callaza_i_clsCurrentForm.CALLAZA_m_HandleSysMenuEvent(ref callaza_l_clsCurrentFormSbo, ref pVal, out BubbleEvent);
                        }
                        else
                        {
                            BubbleEvent = true;
                        }
                        break;
                    default:
                        // All other UIDs go only to a menu stored under the key "CALLAZA_SAPMENU".
                        if (callaza_i_htMenuCollection.ContainsKey("CALLAZA_SAPMENU"))
                        {
                            callaza_i_clsCurrentMenu = (CALLAZA_Menu)callaza_i_htMenuCollection["CALLAZA_SAPMENU"];
                            callaza_i_clsCurrentMenu.CALLAZA_m_HandleMenuEvent(ref pVal, out BubbleEvent);
                        }
                        else
                        {
                            BubbleEvent = true;
                        }
                        break;
                }
            }
            catch (Exception callaza_l_exc)
            {
                // On an error the event is blocked, shown with its stack trace and rethrown.
                BubbleEvent = false;
                System.Windows.Forms.MessageBox.Show(callaza_l_exc.Message + " :: TRACE_CALLAZA :: " + callaza_l_exc.StackTrace);
                throw (callaza_l_exc);
            }
        }

        /// <summary>
        /// Routes an item event to the CALLAZA form with that UID, or to the shared SAP wrapper
        /// when the UID contains "F_" in any letter case. A modal form can take the event first.
        /// After a form has closed, its modal state is ended and it is removed from the collection
        /// before its own handler runs. Errors block the event and are shown, but not rethrown.
        /// </summary>
        private void CALLAZA_m_Application_ItemEvent(string sFormUID, ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                //If a main/secundary formular is open, handle it first
                if (callaza_i_htFormsCollection.ContainsKey(pVal.FormUID))
                {
                    callaza_i_clsCurrentFormCALLAZA = (CALLAZA_Form)callaza_i_htFormsCollection[pVal.FormUID];
                    callaza_i_clsCurrentForm = callaza_i_clsCurrentFormCALLAZA;

                    // When the modal check returns true, the event is blocked and the form's own
                    // handler is not called.
                    if (callaza_i_clsCurrentFormCALLAZA.CALLAZA_m_ModalEvent(ref pVal) == true)
                    {
                        BubbleEvent = false;
                        return;
                    }
                    // The close is handled after the client has closed the form. Removal happens
                    // before the form's handler runs, and the handler is still reached through
                    // callaza_i_clsCurrentFormCALLAZA.
                    if (pVal.EventType == SAPbouiCOM.BoEventTypes.et_FORM_CLOSE && pVal.Before_Action == false && sFormUID.ToUpper() != "CALLAZA_SAPFORM")
                    {
                        callaza_i_clsCurrentFormCALLAZA.CALLAZA_m_ModalClose();
                        CALLAZA_p_FormsCollection.Remove(sFormUID);
                    }
                    callaza_i_clsCurrentFormCALLAZA.CALLAZA_m_HandleFormEvent(ref pVal, out BubbleEvent);
                }
                else if (pVal.FormUID.ToUpper().IndexOf("F_") != -1 && callaza_i_clsCurrentFormSAP != null)
                {
                    // The UID is upper-cased first, so "myf_1" also reaches the SAP wrapper, but
                    // only when that wrapper exists.
                    callaza_i_clsCurrentFormSAP.CALLAZA_m_HandleFormEvent(ref pVal, out BubbleEvent);
                    callaza_i_clsCurrentForm = callaza_i_clsCurrentFormSAP;
                }
                else
                {
                    BubbleEvent = true;
                }
            }
            catch (Exception callaza_l_exc)
            {
                BubbleEvent = false;
                System.Windows.Forms.MessageBox.Show(callaza_l_exc.Message + " :: TRACE_CALLAZA :: " + callaza_l_exc.StackTrace);
            }
        }
        /// <summary>
        /// Same routing as item events, but without the modal check and without removing closed
        /// forms.
        /// </summary>
        private void CALLAZA_m_Application_FormDataEvent(ref BusinessObjectInfo BusinessObjectInfo, out bool BubbleEvent)
        {
            try
            {
                if (callaza_i_htFormsCollection.ContainsKey(BusinessObjectInfo.FormUID))
                {
                    callaza_i_clsCurrentFormCALLAZA = (CALLAZA_Form)callaza_i_htFormsCollection[BusinessObjectInfo.FormUID];
                    callaza_i_clsCurrentFormCALLAZA.CALLAZA_m_HandleFormDataEvent(ref BusinessObjectInfo, out BubbleEvent);
                }
                else if (BusinessObjectInfo.FormUID.ToUpper().IndexOf("F_") != -1 && callaza_i_clsCurrentFormSAP != null)
                {
                    callaza_i_clsCurrentFormSAP.CALLAZA_m_HandleFormDataEvent(ref BusinessObjectInfo, out BubbleEvent);
                }
                else
                {
                    BubbleEvent = true;
                }
            }
            catch (Exception callaza_l_exc)
            {
                BubbleEvent = false;
                System.Windows.Forms.MessageBox.Show(callaza_l_exc.Message + " :: TRACE_CALLAZA :: " + callaza_l_exc.StackTrace);
            }
        }
        /// <summary>
        /// Unlike the item and form data handlers, any form outside the collection goes to the SAP
        /// wrapper, whatever its UID.
        /// </summary>
        private void CALLAZA_m_Application_RightClickEvent(ref ContextMenuInfo ContextMenuInfo, out bool BubbleEvent)
        {
            try
            {
                if (callaza_i_htFormsCollection.ContainsKey(ContextMenuInfo.FormUID))
                {
                    callaza_i_clsCurrentFormCALLAZA = (CALLAZA_Form)callaza_i_htFormsCollection[ContextMenuInfo.FormUID];
                    callaza_i_clsCurrentFormCALLAZA.CALLAZA_m_HandleRightClickEvent(ref ContextMenuInfo, out BubbleEvent);
                }
                else if (callaza_i_clsCurrentFormSAP != null)
                {
                    callaza_i_clsCurrentFormSAP.CALLAZA_m_HandleRightClickEvent(ref ContextMenuInfo, out BubbleEvent);
                }
                else
                {
                    BubbleEvent = true;
                }
            }
            catch (Exception callaza_l_exc)
            {
                BubbleEvent = false;
                System.Windows.Forms.MessageBox.Show(callaza_l_exc.Message + " :: TRACE_CALLAZA :: " + callaza_l_exc.StackTrace);
            }
        }
        /// <summary>
        /// Replaces the shared message buffer instead of appending to it, and records the message
        /// type that CALLAZA_p_StatusBarMessageType returns.
        /// </summary>
        private void CALLAZA_m_Application_StatusBarEvent(string callaza_a_sMessage, BoStatusBarMessageType callaza_a_sboStatusBarMessageType)
        {
            try
            {
                callaza_i_sMessage = callaza_a_sMessage;
                callaza_i_sboStatusBarMessageType = callaza_a_sboStatusBarMessageType;
            }
            catch (Exception callaza_l_exc)
            {
                System.Windows.Forms.MessageBox.Show(callaza_l_exc.Message + " :: TRACE_CALLAZA :: " + callaza_l_exc.StackTrace);
                throw (callaza_l_exc);
            }
        }
        /// <summary>
        /// Shows and selects a host form first so the dialog has a visible owner window. The chosen
        /// file name is stored in the shared field for the caller, and the dialog and host form are
        /// disposed before returning.
        /// </summary>
        private void CALLAZA_m_FileDialog()
        {
            ValbeZaForm callaza_l_BaseForm = new ValbeZaForm();

            callaza_l_BaseForm.Show();
            callaza_l_BaseForm.CALLAZA_p_OpenFileDialog.InitialDirectory = callaza_i_sOpenFileDialogInitialDirectory;
            callaza_l_BaseForm.CALLAZA_p_OpenFileDialog.Filter = callaza_i_sOpenFileDialogFilter;
            callaza_l_BaseForm.ShowInTaskbar = true;
            callaza_l_BaseForm.Name = CALLAZA_p_AddOnName;
            callaza_l_BaseForm.Text = CALLAZA_p_AddOnName;
            callaza_l_BaseForm.Select();
            callaza_l_BaseForm.CALLAZA_p_OpenFileDialog.ShowDialog();
            callaza_i_sOpenFileName = callaza_l_BaseForm.CALLAZA_p_OpenFileDialog.FileName;
            callaza_l_BaseForm.CALLAZA_p_OpenFileDialog.Dispose();
            callaza_l_BaseForm.Close();
            callaza_l_BaseForm.Dispose();
            callaza_l_BaseForm = null;
            GC.Collect();
        }
        /// <summary>
        /// The save dialog does not ask before overwriting, and opening the chosen file replaces
        /// its contents with the stored text in the requested encoding. Errors are rethrown. The
        /// stream and host form are closed in finally either way.
        /// </summary>
        private void CALLAZA_m_SaveDialog()
        {
            ValbeZaForm callaza_l_BaseForm = null;
            Stream callaza_l_SaveFileStream = null;
            try
            {
                callaza_l_BaseForm = new ValbeZaForm();
                callaza_l_BaseForm.CALLAZA_p_SaveFileDialog.InitialDirectory = callaza_i_sSaveFileDialogInitialDirectory;
                callaza_l_BaseForm.CALLAZA_p_SaveFileDialog.FileName = callaza_i_sSaveFileName;
                callaza_l_BaseForm.CALLAZA_p_SaveFileDialog.Filter = callaza_i_sSaveFileDialogFilter;
                callaza_l_BaseForm.CALLAZA_p_SaveFileDialog.RestoreDirectory = true;
                callaza_l_BaseForm.CALLAZA_p_SaveFileDialog.OverwritePrompt = false;
                callaza_l_BaseForm.CALLAZA_p_StringToSave = callaza_i_sStringToSave;
                callaza_l_BaseForm.Show();
                callaza_l_BaseForm.ShowInTaskbar = true;
                callaza_l_BaseForm.Name = CALLAZA_p_AddOnName;
                callaza_l_BaseForm.Text = CALLAZA_p_AddOnName;
                callaza_l_BaseForm.Select();
                if (callaza_l_BaseForm.CALLAZA_p_SaveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    if ((callaza_l_SaveFileStream = callaza_l_BaseForm.CALLAZA_p_SaveFileDialog.OpenFile()) != null)
                    {
                        StreamWriter callaza_l_SW;
                        // A null encoding falls back to the StreamWriter default, UTF-8 without a
                        // byte order mark.
                        if (callaza_i_Encoding != null)
                        {
                            callaza_l_SW = new StreamWriter(callaza_l_SaveFileStream, callaza_i_Encoding);
                        }
                        else
                        {
                            callaza_l_SW = new StreamWriter(callaza_l_SaveFileStream);
                        }
                        callaza_l_SW.Write(callaza_l_BaseForm.CALLAZA_p_StringToSave);
                        callaza_l_SW.Close();
                    }
                }
            }
            catch (Exception callaza_l_exc)
            {
                throw (callaza_l_exc);
            }
            finally
            {
                if (callaza_l_SaveFileStream != null)
                {
                    callaza_l_SaveFileStream.Close();
                }
                if (callaza_l_BaseForm != null)
                {
                    callaza_l_BaseForm.CALLAZA_p_SaveFileDialog.Dispose();
                    callaza_l_BaseForm.Close();
                    callaza_l_BaseForm.Dispose();
                    callaza_l_BaseForm = null;
                }
                System.GC.Collect();
            }
        }
        /// <summary>
        /// Lets the user pick a target file without writing any content. The full path comes from
        /// the FileStream that OpenFile returns. A cancelled dialog sets the file name to an empty
        /// string.
        /// </summary>
        private void CALLAZA_m_SetFDialog()
        {
            ValbeZaForm callaza_l_BaseForm = null;
            Stream callaza_l_SaveFileStream = null;
            try
            {
                callaza_l_BaseForm = new ValbeZaForm();
                callaza_l_BaseForm.CALLAZA_p_SaveFileDialog.InitialDirectory = callaza_i_sSaveFileDialogInitialDirectory;
                callaza_l_BaseForm.CALLAZA_p_SaveFileDialog.FileName = callaza_i_sSaveFileName;
                callaza_l_BaseForm.CALLAZA_p_SaveFileDialog.Filter = callaza_i_sSaveFileDialogFilter;
                callaza_l_BaseForm.CALLAZA_p_SaveFileDialog.RestoreDirectory = true;
                callaza_l_BaseForm.CALLAZA_p_SaveFileDialog.OverwritePrompt = false;
                callaza_l_BaseForm.Show();
                callaza_l_BaseForm.ShowInTaskbar = true;
                callaza_l_BaseForm.Name = CALLAZA_p_AddOnName;
                callaza_l_BaseForm.Text = CALLAZA_p_AddOnName;
                callaza_l_BaseForm.Select();
                if (callaza_l_BaseForm.CALLAZA_p_SaveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    if ((callaza_l_SaveFileStream = callaza_l_BaseForm.CALLAZA_p_SaveFileDialog.OpenFile()) != null)
                    {
                        // The cast relies on OpenFile returning a FileStream, which is where the
                        // chosen path is read from.
                        callaza_i_sSaveFileName = ((FileStream)callaza_l_SaveFileStream).Name;
                    }
                }
                else
                {
                    callaza_i_sSaveFileName = "";
                }
            }
            catch (Exception callaza_l_exc)
            {
                throw (callaza_l_exc);
            }
            finally
            {
                if (callaza_l_SaveFileStream != null)
                {
                    callaza_l_SaveFileStream.Close();
                }
                if (callaza_l_BaseForm != null)
                {
                    callaza_l_BaseForm.CALLAZA_p_SaveFileDialog.Dispose();
                    callaza_l_BaseForm.Close();
                    callaza_l_BaseForm.Dispose();
                    callaza_l_BaseForm = null;
                }
                System.GC.Collect();
            }
        }
        /// <summary>
        /// Works like the file dialog, but stores the selected folder path.
        /// </summary>
        private void CALLAZA_m_FolderDialog()
        {
            ValbeZaForm callaza_l_BaseForm = new ValbeZaForm();

            callaza_l_BaseForm.Show();
            callaza_l_BaseForm.CALLAZA_p_FolderBrowserDialog.Description = callaza_i_sDescription;
            callaza_l_BaseForm.CALLAZA_p_FolderBrowserDialog.RootFolder = callaza_i_enumFolderBrowserDialogRootFolder;
            callaza_l_BaseForm.ShowInTaskbar = true;
            callaza_l_BaseForm.Name = CALLAZA_p_AddOnName;
            callaza_l_BaseForm.Text = CALLAZA_p_AddOnName;
            callaza_l_BaseForm.Select();
            callaza_l_BaseForm.CALLAZA_p_FolderBrowserDialog.ShowDialog();
            callaza_i_sSelectedPath = callaza_l_BaseForm.CALLAZA_p_FolderBrowserDialog.SelectedPath;
            callaza_l_BaseForm.CALLAZA_p_FolderBrowserDialog.Dispose();
            callaza_l_BaseForm.Close();
            callaza_l_BaseForm.Dispose();
            callaza_l_BaseForm = null;
            GC.Collect();
        }
        /// <summary>
        /// A fresh PrinterSettings starts the dialog on the system default printer. OK stores the
        /// chosen printer name; any other result stores an empty string.
        /// </summary>
        private void CALLAZA_m_PrintDialog()
        {
            ValbeZaForm callaza_l_BaseForm = new ValbeZaForm();

            callaza_l_BaseForm.Show();
            callaza_l_BaseForm.CALLAZA_p_PrintDialog.PrinterSettings = new PrinterSettings();
            callaza_l_BaseForm.ShowInTaskbar = true;
            callaza_l_BaseForm.Name = CALLAZA_p_AddOnName;
            callaza_l_BaseForm.Text = CALLAZA_p_AddOnName;
            callaza_l_BaseForm.Select();
            if (callaza_l_BaseForm.CALLAZA_p_PrintDialog.ShowDialog() == DialogResult.OK)
            {
                callaza_i_sPrinterName = callaza_l_BaseForm.CALLAZA_p_PrintDialog.PrinterSettings.PrinterName;
            }
            else
            {
                callaza_i_sPrinterName = "";
            }
            callaza_l_BaseForm.CALLAZA_p_PrintDialog.Dispose();
            callaza_l_BaseForm.Close();
            callaza_l_BaseForm.Dispose();
            callaza_l_BaseForm = null;
            GC.Collect();
        }

        /// <summary>
        /// Connects to the running SAP client with the connection string given as the second
        /// command-line argument and takes its application object. The GUI API object is released
        /// in finally either way, while the application object stays in use. On failure the out
        /// value is null and the exception is rethrown.
        /// </summary>
        private void CALLAZA_m_GetSapApplication(out SAPbouiCOM.Application callaza_a_sboApplication)
        {
            SboGuiApi callaza_l_sboGuiApi = new SboGuiApiClass();
            try
            {
                // Index 1 is the first argument after the program path, so the add-on must be
                // started with that argument.
                callaza_l_sboGuiApi.Connect(Environment.GetCommandLineArgs()[1]);
                callaza_a_sboApplication = callaza_l_sboGuiApi.GetApplication(-1);
            }
            catch (System.Exception callaza_l_exc)
            {
                callaza_a_sboApplication = null;
                throw callaza_l_exc;
            }
            finally
            {
                if (System.Runtime.InteropServices.Marshal.IsComObject(callaza_l_sboGuiApi)) System.Runtime.InteropServices.Marshal.ReleaseComObject(callaza_l_sboGuiApi);
                callaza_l_sboGuiApi = null;
            }
        }

        /// <summary>
        /// Clears the shared form field, then builds the built-in loading form directly or asks the
        /// overridable loader for any other name. It binds the SAP form unless the UID is
        /// "CALLAZA_SAPFORM". The loading-end call in finally runs whenever a form object exists,
        /// even if binding failed.
        /// </summary>
        private CALLAZA_Form CALLAZA_m_GetCallazaForm(string callaza_a_sFormName, object callaza_a_ParentObject)
        {
            try
            {
                //Sets Global Form
                callaza_i_clsForm = null;
                //Internal main CALLAZA forms
                if (callaza_a_sFormName == "CALLAZA_LOAD")
                {
                    callaza_i_clsForm = new CALLAZA_LOAD(this, callaza_a_sFormName, callaza_a_ParentObject);
                }
                else
                {
                    callaza_i_clsForm = CALLAZA_m_LoaderCallazaForms(callaza_a_sFormName, callaza_a_ParentObject);
                }
                if (callaza_i_clsForm != null && callaza_i_clsForm.CALLAZA_p_FormUID != "CALLAZA_SAPFORM")
                {
                    callaza_i_clsForm.CALLAZA_m_AssignSboForm();
                }
            }
            catch (Exception callaza_l_exc)
            {
                //Passes the error to the previous handler
                throw callaza_l_exc;
            }
            finally
            {
                if (callaza_i_clsForm != null)
                {
                    callaza_i_clsForm.CALLAZA_m_LoadingEnd();
                }
            }
            return (callaza_i_clsForm);
        }
        /// <summary>
        /// Returns the active form
        /// </summary>
        public CALLAZA_Form CALLAZA_m_GetFormSelected()
        {
            // Finds the wrapper for the client's active form. A form in the collection is found by
            // its UID; otherwise the shared SAP wrapper is returned when the UID contains "F_" in
            // exactly that upper case; otherwise the result is null. A failure to read the active
            // form counts as having no active form.
            CALLAZA_Form callaza_l_clsFormReturn = null;
            try
            {
                string callaza_l_sFormUID = "";
                try
                {
                    callaza_l_sFormUID = CALLAZA_p_SboApplication.Forms.ActiveForm.UniqueID;
                }
                catch
                {
                    callaza_l_sFormUID = "";
                }

                if (callaza_l_sFormUID != null && callaza_l_sFormUID != "")
                {
                    if (callaza_i_htFormsCollection.ContainsKey(callaza_l_sFormUID))
                    {
                        callaza_i_clsCurrentFormCALLAZA = (CALLAZA_Form)callaza_i_htFormsCollection[callaza_l_sFormUID];
                        callaza_l_clsFormReturn = callaza_i_clsCurrentFormCALLAZA;
                    }
                    else if (callaza_l_sFormUID.IndexOf("F_", 0) != -1)
                    {
                        callaza_l_clsFormReturn = callaza_i_clsCurrentFormSAP;
                    }
                }
            }
            catch (Exception callaza_l_exc)
            {
                throw callaza_l_exc;
            }
            return (callaza_l_clsFormReturn);
        }
        /// <summary>
        /// Return selected SAP form
        /// </summary>
        private SAPbouiCOM.Form CALLAZA_m_GetSboFormSelected()
        {
            // Returns the first client form whose Selected flag is set, or null when none is.
            SAPbouiCOM.Form callaza_l_clsFormReturn = null;
            try
            {
                foreach (SAPbouiCOM.Form callaza_l_clsForm in CALLAZA_p_SboApplication.Forms)
                {
                    if (callaza_l_clsForm.Selected)
                    {
                        callaza_l_clsFormReturn = callaza_l_clsForm;
                        break;
                    }
                }
            }
            catch (Exception callaza_l_exc)
            {
                throw callaza_l_exc;
            }
            return (callaza_l_clsFormReturn);
        }

        /// <summary>
        /// Returns USERPROFILE, or an empty string when the variable is not set; the empty string
        /// makes forms and reports use the start-up folder.
        /// </summary>
        public string CALLAZA_m_GetTempVariable()
        {
            string callaza_l_sReturnValue = "";
            try
            {
                callaza_l_sReturnValue = Environment.GetEnvironmentVariable("USERPROFILE");
                if (callaza_l_sReturnValue == null)
                {
                    callaza_l_sReturnValue = "";
                }
            }
            catch (System.Exception callaza_l_exc)
            {
                throw callaza_l_exc;
            }
            return (callaza_l_sReturnValue);
        }
        /// <summary>
        /// With init true, this chooses the forms folder: a per-user copy under the user profile
        /// when that path is known, otherwise the source folder. When a user profile exists, it
        /// then makes sure the per-user folder exists and copies every source file that is not
        /// already there. Existing copies are kept, so positions written into them survive
        /// restarts. The add-on version must be set first, because its dots are replaced in the
        /// path and a null version throws.
        /// </summary>
        public void CALLAZA_m_HandleUserForms(bool callaza_a_bInit)
        {
            try
            {
                if (callaza_a_bInit)
                {
                    //Path in user profile directory
                    if (!string.IsNullOrEmpty(callaza_i_sUserProfileTemp))
                    {
                        // The forms are copied per user and per add-on version, for example
                        // USERPROFILE\CALLAZA\Name\1_2_3\Forms\EN\. This is the copy that
                        // placement rewrites, so the source files are never changed.
                        callaza_i_sFormsDirectoryPath = callaza_i_sUserProfileTemp + "\\" + callaza_i_sPrefixNamespace.Replace("_", "") + "\\" + callaza_i_sAddOnName + "\\" + callaza_i_sAddOnVersion.Replace(".", "_") + "\\" + callaza_i_sFormsDirectorySrc + "\\";
                    }
                    else
                    {
                        callaza_i_sFormsDirectoryPath = callaza_i_sFormsDirectorySrcPath;
                    }
                }
                //Copy def forms (src) to path in user profile directory
                if (!string.IsNullOrEmpty(callaza_i_sUserProfileTemp))
                {
                    //delete directory if exist, modul test
                    if (callaza_a_bInit && callaza_i_sApplicationMode != "RELEASE" && Directory.Exists(callaza_i_sFormsDirectoryPath))
                    {
                        // Outside RELEASE mode the per-user copy is deleted on init, so every
                        // start begins from fresh source files.
                        Directory.Delete(callaza_i_sFormsDirectoryPath, true);
                    }
                    //create if not
                    if (!Directory.Exists(callaza_i_sFormsDirectoryPath))
                    {
                        Directory.CreateDirectory(callaza_i_sFormsDirectoryPath);
                    }
                    foreach (string callaza_l_sPath in Directory.GetFiles(callaza_i_sFormsDirectorySrcPath))
                    {
                        // Removing the source folder prefix leaves just the file name, so
                        // "<src>\Main.srf" becomes "<dest>\Main.srf".
                        string callaza_l_sPathDestin = callaza_i_sFormsDirectoryPath + callaza_l_sPath.Replace(callaza_i_sFormsDirectorySrcPath, "");
                        if (!File.Exists(callaza_l_sPathDestin))
                        {
                            File.Copy(callaza_l_sPath, callaza_l_sPathDestin);
                        }
                    }

                }
            }
            catch (Exception callaza_l_exc)
            {
                throw callaza_l_exc;
            }
        }
        /// <summary>
        /// Deletes every folder under the add-on's user-profile folder except the reports folder
        /// and the folder for the current version. With version 1.2, for example, "1_1" is removed
        /// and "1_2" is kept. Errors are ignored.
        /// </summary>
        public void CALLAZA_m_DeleteUserForms()
        {
            try
            {
                if (!string.IsNullOrEmpty(callaza_i_sUserProfileTemp))
                {
                    string callaza_l_sPath = callaza_i_sUserProfileTemp + "\\" + callaza_i_sPrefixNamespace.Replace("_", "") + "\\" + callaza_i_sAddOnName;
                    ArrayList callaza_l_alDirs = new ArrayList();
                    foreach (string callaza_l_sDir in Directory.GetDirectories(callaza_l_sPath))
                    {
                        if (callaza_l_sDir != callaza_l_sPath + "\\" + callaza_i_sReportsDirectorySrc && callaza_l_sDir != callaza_l_sPath + "\\" + callaza_i_sAddOnVersion.Replace(".", "_"))
                        {
                            callaza_l_alDirs.Add(callaza_l_sDir);
                        }
                    }
                    if (callaza_l_alDirs.Count > 0)
                    {
                        foreach (string callaza_l_sDir in callaza_l_alDirs)
                        {
                            Directory.Delete(callaza_l_sDir, true);
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Chooses the report output folder. The U_CALLAZA_OUT setting is used when it is set.
        /// Otherwise the reports folder under the user profile is used and created if missing;
        /// failing that, the source reports folder. A failure to read the setting counts as not
        /// set.
        /// </summary>
        public void CALLAZA_m_HandleUserReports()
        {
            string callaza_l_sPathDestination = "";
            try
            {
                callaza_l_sPathDestination = CALLAZA_p_Bussiness.CALLAZA_m_GetNastavenia("U_CALLAZA_OUT");
            }
            catch
            { }
            try
            {
                //Path to user Reports directory
                if (!string.IsNullOrEmpty(callaza_l_sPathDestination))
                {
                    // A backslash is added only when the setting lacks one, so "Out" becomes
                    // "Out\" and "Out\" stays as it is.
                    callaza_i_sReportsDirectoryPath = callaza_l_sPathDestination + (callaza_l_sPathDestination.Substring(callaza_l_sPathDestination.Length - 1, 1) == "\\" ? "" : "\\");
                }
                else if (!string.IsNullOrEmpty(callaza_i_sUserProfileTemp))
                {
                    callaza_i_sReportsDirectoryPath = callaza_i_sUserProfileTemp + "\\" + callaza_i_sPrefixNamespace.Replace("_", "") + "\\" + callaza_i_sAddOnName + "\\" + callaza_i_sReportsDirectorySrc + "\\";
                    if (!Directory.Exists(callaza_i_sReportsDirectoryPath))
                    {
                        Directory.CreateDirectory(callaza_i_sReportsDirectoryPath);
                    }
                }
                else
                {
                    callaza_i_sReportsDirectoryPath = callaza_i_sReportsDirectorySrcPath;
                }
            }
            catch (Exception callaza_l_exc)
            {
                throw callaza_l_exc;
            }
        }
        #endregion ValbeZa_Private_Handlers

        #region Private_Handlers_Enums

        /// <summary>
        /// Target types for CALLAZA_m_ParseValue. Each member's name also appears in the parse
        /// error message.
        /// </summary>
        public enum callaza_enum_Parse
        {
            Int,
            DateTime,
            Decimal,
            Double,
            Float
        }  

        #endregion Private_Handlers_Enums
    }
}

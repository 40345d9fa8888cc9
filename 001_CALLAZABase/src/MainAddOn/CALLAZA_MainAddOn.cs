using System.Collections;
using System.Collections.Generic;
using System.IO;
using TorneVoCOM;
using SAPbouiCOM;

namespace CALLAZA.Base.MainAddOn
{
    /// <summary>
    /// Holds the extension's settings, paths, connection objects and segment registry shared across
    /// the add-on; it performs no work of its own.
    /// </summary>
    public class CALLAZA_MainAddOn
    {
        #region Variables

        /// <summary>
        /// Variable to hold the Application name
        /// </summary>
        private string callaza_i_sAddOnName;

        /// <summary>
        /// Variable to hold the Application classcode
        /// </summary>
        private string callaza_i_sAddOnCode;

        /// <summary>
        ///     Property to return the start up path of the executable
        /// </summary>
        private string callaza_i_sAddOnStartUpPath;

        /// <summary>
        /// Variable to hold XML-Schema files path
        /// </summary>
        private string callaza_i_sSchemaDirectoryPath;

        /// <summary>
        /// Variable to hold address where is staying images
        /// </summary>
        private string callaza_i_sImagesDirectoryPath;

        /// <summary>
        /// Variable to hold Reports folder files path
        /// </summary>
        private string callaza_i_sReportsDirectoryPath;

        /// <summary>
        /// Variable to hold Country localization extension
        /// </summary>
        private string callaza_i_sCLCEx;

        /// <summary>
        /// Variable to hold Country localization require
        /// </summary>
        private string callaza_i_sCLCReq;

        /// <summary>
        /// Variable to hold indicator if add-on updates all its segments to the new update
        /// </summary>
        private bool callaza_i_bAllSegmentsUpgraded;

        /// <summary>
        /// Variable to hold indicator if restart of Business One is required
        /// </summary>
        private bool callaza_i_bRestartRequired;

        /// <summary>
        /// Variable to hold action to do on start
        /// </summary>
        private string callaza_i_sAction = "";

        /// <summary>
        /// Variable to hold indicator if AddOn is all time active
        /// </summary>
        private bool callaza_i_bAddOnAllOK;

        /// <summary>
        /// Hashtable to hold segment infos
        /// </summary>
        private Hashtable callaza_i_htSegmentInfo = new Hashtable();

        /// <summary>
        ///     Dictionary variable to hold classes of Segments
        /// </summary>
        private Dictionary<string, List<CALLAZA_Segment>> callaza_i_dctSegments = new Dictionary<string, List<CALLAZA_Segment>>();

        /// <summary>
        ///     Variable to SBO Application object
        /// </summary>
        private SAPbouiCOM.Application callaza_i_sboApplication;

        /// <summary>
        ///     Variable to SBO Company object
        /// </summary>
        private TorneVoCOM.Company callaza_i_sboCompany;

        /// <summary>
        ///     Variable to SBO Installation Number
        /// </summary>
        private string callaza_i_sSBOInstallationNumber = "";

        /// <summary>
        ///     Variable to SBO System Number
        /// </summary>
        private string callaza_i_sSBOSystemNumber = "";

        /// <summary>
        ///     Variable to SBO Hardware Key Number
        /// </summary>
        private string callaza_i_sSBOHardwareKeyNumber = "";

        /// <summary>
        /// Variable to determine state of start of Add-On. Debug or Release.
        /// </summary>
        private string callaza_i_sApplicationMode = "RELEASE";

        /// <summary>
        /// Variable to determine state of upgrade of AddOn
        /// </summary>
        private bool callaza_i_bUpgradeNotCompleted = true;

        /// <summary>
        /// Stream Writer object
        /// </summary>
        private StreamWriter callaza_i_swLogDEBUGDF;

        private string callaza_i_sLocalCurrency = "";
        private string callaza_i_sHomeCountry = "";
        private bool callaza_i_bDirectRate = false;
        private bool callaza_i_bFunctionality88 = false;
        private string callaza_i_sSystemCurrency = "";
        #endregion

        #region Properties

        /// <summary>
        ///     Property to Get/Set Application name
        /// </summary>
        public string CALLAZA_p_AddOnName
        {
            get { return callaza_i_sAddOnName; }
            set { callaza_i_sAddOnName = value; }
        }

        /// <summary>
        ///     Property to Get/Set Application classcode
        /// </summary>
        public string CALLAZA_p_AddOnCode
        {
            get { return callaza_i_sAddOnCode; }
            set { callaza_i_sAddOnCode = value; }
        }

        /// <summary>
        ///     Property to Get/Set the start up path of the executable
        /// </summary>
        public string CALLAZA_p_AddOnStartUpPath
        {
            get { return callaza_i_sAddOnStartUpPath; }
            set { callaza_i_sAddOnStartUpPath = value; }
        }

        /// <summary>
        ///     Property to Get/Set schema XML-filename
        /// </summary>
        public string CALLAZA_p_SchemaDirectoryPath
        {
            get { return callaza_i_sSchemaDirectoryPath; }
            set { callaza_i_sSchemaDirectoryPath = value; }
        }

        /// <summary>
        ///     Property to Get/Set Images files path
        /// </summary>
        public string CALLAZA_p_ImagesDirectoryPath
        {
            get { return callaza_i_sImagesDirectoryPath; }
            set { callaza_i_sImagesDirectoryPath = value; }
        }

        /// <summary>
        ///     Property to Get/Set Report files path
        /// </summary>
        public string CALLAZA_p_ReportsDirectoryPath
        {
            get { return callaza_i_sReportsDirectoryPath; }
            set { callaza_i_sReportsDirectoryPath = value; }
        }

        /// <summary>
        ///     Property to Get/Set Country localization extension
        /// </summary>
        public string CALLAZA_p_CLCEx
        {
            get { return callaza_i_sCLCEx; }
            set { callaza_i_sCLCEx = value; }
        }

        /// <summary>
        ///     Property to Get/Set Country localization require
        /// </summary>
        public string CALLAZA_p_CLCReq
        {
            get { return callaza_i_sCLCReq; }
            set { callaza_i_sCLCReq = value; }
        }

        /// <summary>
        /// Property to Get/Set indicator if Add-On completes its upgrades
        /// </summary>
        public bool CALLAZA_p_UpgradeNotCompleted
        {
            get { return callaza_i_bUpgradeNotCompleted; }
            set { callaza_i_bUpgradeNotCompleted = value; }
        }

        /// <summary>
        /// Property to Get/Set indicator if all segments of Add-On have upgraded 
        /// </summary>
        public bool CALLAZA_p_AllSegmentsUpgraded
        {
            get { return callaza_i_bAllSegmentsUpgraded; }
            set { callaza_i_bAllSegmentsUpgraded = value; }
        }

        /// <summary>
        ///     Property to Get/Set indicator if restart of Business One is required
        /// </summary>
        public bool CALLAZA_p_RestartRequired
        {
            get { return callaza_i_bRestartRequired; }
            set { callaza_i_bRestartRequired = value; }
        }

        /// <summary>
        ///     Property to Get/Set indicator if AddOn is all time active
        /// </summary>
        public bool CALLAZA_p_AddOnAllOK
        {
            get { return callaza_i_bAddOnAllOK; }
            set { callaza_i_bAddOnAllOK = value; }
        }

        /// <summary>
        /// Property to Get/Set action to do on start
        /// </summary>
        public string CALLAZA_p_Action
        {
            get { return callaza_i_sAction; }
            set { callaza_i_sAction = value; }
        }

        /// <summary>
        /// Property to Get set information of CALLAZA-Segments Data
        /// </summary>
        public Hashtable CALLAZA_p_SegmentsInfo
        {
            get { return callaza_i_htSegmentInfo; }
            set { callaza_i_htSegmentInfo = value; }
        }

        /// <summary>
        /// Property to Get/Set classes of Segments
        /// </summary>
        public Dictionary<string, List<CALLAZA_Segment>> CALLAZA_p_Segments
        {
            // Maps a key to a list of segments; the setter replaces the whole dictionary, so
            // references taken earlier go stale.
            get { return callaza_i_dctSegments; }
            set { callaza_i_dctSegments = value; }
        }


        /// <summary>
        ///     Property to Get/Set SBO Application object
        /// </summary>
        public SAPbouiCOM.Application CALLAZA_p_Application
        {
            get { return callaza_i_sboApplication; }
            set { callaza_i_sboApplication = value; }
        }

        /// <summary>
        ///     Property to Get/Set SBO Company object
        /// </summary>
        public TorneVoCOM.Company CALLAZA_p_SboCompany
        {
            get { return callaza_i_sboCompany; }
            set { callaza_i_sboCompany = value; }
        }

        /// <summary>
        ///     Property to Get/Set SBO Installation Number
        /// </summary>
        public string CALLAZA_p_SBOInstallationNumber
        {
            get { return callaza_i_sSBOInstallationNumber; }
            set { callaza_i_sSBOInstallationNumber = value; }
        }

        /// <summary>
        ///     Property to Get/Set SBO System Number
        /// </summary>
        public string CALLAZA_p_SBOSystemNumber
        {
            get { return callaza_i_sSBOSystemNumber; }
            set { callaza_i_sSBOSystemNumber = value; }
        }

        /// <summary>
        ///     Property to Get/Set SBO Hardware Key Number
        /// </summary>
        public string CALLAZA_p_SBOHardwareKeyNumber
        {
            get { return callaza_i_sSBOHardwareKeyNumber; }
            set { callaza_i_sSBOHardwareKeyNumber = value; }
        }

        /// <summary>
        /// Property to Get/Set Application mode, which determines state of start of Add-On. Debug or Release.
        /// </summary>
        public string CALLAZA_p_ApplicationMode
        {
            get { return callaza_i_sApplicationMode; }
            set { callaza_i_sApplicationMode = value; }
        }

        /// <summary>
        /// Property to Get/Set Stream Writter object
        /// </summary>
        public StreamWriter CALLAZA_p_LogDEBUGDF
        {
            get { return callaza_i_swLogDEBUGDF; }
            set { callaza_i_swLogDEBUGDF = value; }
        }

        public string CALLAZA_p_LocalCurrency
        {
            get { return callaza_i_sLocalCurrency; }
            set { callaza_i_sLocalCurrency = value; }
        }
        public string CALLAZA_p_HomeCountry
        {
            get { return callaza_i_sHomeCountry; }
            set { callaza_i_sHomeCountry = value; }
        }
        public bool CALLAZA_p_DirectRate
        {
            get { return callaza_i_bDirectRate; }
            set { callaza_i_bDirectRate = value; }
        }
        public bool CALLAZA_p_Functionality88
        {
            get { return callaza_i_bFunctionality88; }
            set { callaza_i_bFunctionality88 = value; }
        }
        public string CALLAZA_p_SystemCurrency
        {
            get { return callaza_i_sSystemCurrency; }
            set { callaza_i_sSystemCurrency = value; }
        }

        #endregion
    }
}

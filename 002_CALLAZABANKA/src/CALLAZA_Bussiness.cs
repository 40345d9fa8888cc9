/*
 * Serves as the add-on's banking business layer, built on a shared base business class. The
 * constructor stores the add-on instance, loads about fifty SQL statements by numeric id from one
 * XML source file, and then reads the add-on settings. That constructor must run first, since the
 * other methods execute those stored statements or read the add-on's application and company
 * objects. The standard message strings stay empty until CALLAZA_m_ReadStandardMessages fills
 * them. Other methods cover admin info lookups, splitting the company address into three lines,
 * running one loaded statement per payment type, opening a document form and searching it by
 * number, and looking up a series' currency type.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;

using CALLAZA.Base;

namespace CALLAZA.BANKA
{
	/// <summary>
	/// Trieda pre aplikacne servisy CALLAZA_YYYYY
	/// </summary>
	public partial class CALLAZA_Bussiness : CALLAZA.Base.Bussiness.CALLAZA_Bussiness
	{
		#region "Constants and Variables"
		/// <summary>
		/// Does two jobs: it is the stem of the SQL source file name built in the constructor and
		/// the form key for every message lookup, so changing it changes both which XML file is
		/// read and which message texts are found.
		/// </summary>
		private string callaza_i_sFormName			= "CALLAZA_Bussiness";
		private string callaza_i_sErrMsg			= string.Empty;
		/// <summary>
		/// Set once in the constructor and returned unchanged by CALLAZA_p_AddOn; the other members
		/// reach the application and company objects through it.
		/// </summary>
		private CALLAZA_AddOn callaza_i_clsAddOn;

		/// <summary>
		/// Holds the add-on version with its dots removed, so "7.1.2" becomes "712".
		/// </summary>
		private string _sAddonVersionNum		= "";									//CALLAZA_BUSS_010

		// Standard messages:
		private string callaza_i_sMessageBOF		= "";
		/// <summary>
		/// These message fields stay empty strings until CALLAZA_m_ReadStandardMessages assigns
		/// them, so reading the message properties before that call yields "".
		/// </summary>
		private string callaza_i_sMessageEOF		= "";
		private string callaza_i_sMessageYes		= "";
		private string callaza_i_sMessageNo			= "";
		private string callaza_i_sMessageOK			= "";
		private string callaza_i_sMessageCancel		= "";
		private string callaza_i_sMessageContinue	= "";

		// Arrays - begin:
		private ArrayList		callaza_i_alFDLOG		= new ArrayList();
		/// <summary>
		/// The property exposes this table without a setter, so callers cannot replace it, but they
		/// can add and remove its entries.
		/// </summary>
		private Hashtable		callaza_i_htFHIVParams	= new Hashtable();
		// Arrays - end.

		//CALLAZA_NEW_FOR_V7X
		private DataRow _drNastavenia;

		private string _sAKTD					= "Y";

		// SQL - begin:
		private string callaza_i_sSelectUpdateBAmP				= "";
		/// <summary>
		/// Each SQL field starts empty and gets its text in the constructor from the XML source,
		/// keyed by a numeric id. A field keeps the text it got there, so an id missing from the
		/// file leaves whatever CALLAZA_m_GetSelectFromXml returns for it.
		/// </summary>
		private string callaza_i_sSelectCurrType				= "";
		private string callaza_i_sSelectMyBankInfo				= "";
		private string callaza_i_sSelectAccountNumber			= "";
		private string callaza_i_sSelectGetSubmodulPLPR			= "";
		private string callaza_i_sSelectAccountNumber239		= "";
		private string callaza_i_sSelectOutputDir				= "";
		private string callaza_i_sSelectBankAccountCurr			= "";
		private string callaza_i_sSelectDeleteBABO1				= "";
		private string callaza_i_sSelectInitPPL					= "";
		private string callaza_i_sSelectMyBankInfo239			= "";
		private string callaza_i_sSelectUpdateDoc				= "";
		private string callaza_i_sSelectUpdateBABO1				= "";
		private string callaza_i_sSelectBPBankInfo				= "";
		private string callaza_i_sSelectBPInfo					= "";
		private string callaza_i_sSelectUpdateJDT1				= "";
		private string callaza_i_sSelectUpdatePayment			= "";
		private string callaza_i_sSelecISOCurrCod				= "";
		private string callaza_i_sSelectUpdateDoc6				= "";
		private string callaza_i_sSelectUpdatePPL				= "";
		/// <summary>
		/// Unlike its neighbours, this field and the next one use the underscore naming style; both
		/// are loaded the same way, with ids 24 and 25.
		/// </summary>
		private string _sSelectDatumIBAN					= "";
		private string _sSelectValidIBAN					= "";
		private string callaza_i_sSelectPLPR_01					= "";
		private string callaza_i_sSelectSepa_01					= "";
		private string callaza_i_sSelectSepa_02					= "";
		private string callaza_i_sSelectPLPR_01X					= "";
		private string callaza_i_sSelectKM_03					= "";
		private string callaza_i_sSelectCiti_01					= "";
		private string callaza_i_sSelectMC3_2_03				= "";
		private string callaza_i_sSelectMC3_2_04				= "";
		private string callaza_i_sSelectABO_03					= "";
		private string callaza_i_sSelectOption					= "";
		private string callaza_i_sSelectColumnDescr				= "";
        private string callaza_i_sSelectMultiDim                = "";
		private string callaza_i_sSelectActiveDim				= "";
		private string callaza_i_sSelectTableDescr				= "";
		private string callaza_i_sSelectDuplOSCN				= "";
		private string callaza_i_sSelectExistOCRN				= "";
		private string callaza_i_sSelectUpdateBLK				= "";
		private string callaza_i_sSelectBLK						= "";
		private string callaza_i_sSelectDodavatelia				= "";
		private string callaza_i_sUpdateOVBU					= "";
		private string callaza_i_sDeleteIBAN					= "";
		private string callaza_i_sDeleteOUD						= "";
		private string callaza_i_sInsertIBAN					= "";
		private string callaza_i_sInsertOUD						= "";
		private string callaza_i_sSelectOCRB					= "";
		private string callaza_i_sUpdateOCRB					= "";
		private string callaza_i_sSelectDodavateliaBUNeoverene	= "";
		private string callaza_i_sSelectXXFSOUD					= "";
		// SQL - end.

		private System.Threading.Thread callaza_i_tFHIVThread;
		private int callaza_i_iFHIVCount = 0;
		private int callaza_i_iFHIVCounter = 0;
		private bool callaza_i_bFHIVCanceled = false;
		/// <summary>
		/// Has only a setter, CALLAZA_p_FDBGND, so the instance comes from outside the class and
		/// cannot be read back through a property.
		/// </summary>
		CALLAZA_FDBGND callaza_i_clsFDBGND;

		#endregion "Constants and Variables"

		#region "Methods and Functions"

		/// <summary>
		/// Konstruktor
		/// </summary>
		public CALLAZA_Bussiness(CALLAZA_AddOn callaza_a_clsAddOn) : base (callaza_a_clsAddOn)
		{
			// Must come before the version line and the SQL loading, because both reach the add-on
			// through this field or through CALLAZA_p_AddOn, which returns it.
			callaza_i_clsAddOn			= callaza_a_clsAddOn;

			// Reads CALLAZA_p_AddOnVersion straight away, so a null add-on passed in fails here.
			_sAddonVersionNum		= callaza_i_clsAddOn.CALLAZA_p_AddOnVersion.Replace(".", "");		//CALLAZA_BUSS_010

			// SQL (vybrane zo suboru CALLAZA_Bussiness):
			callaza_i_sSelectUpdateBAmP				= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 01);
			// Every statement comes from the same path: the SQL source directory, then the form
			// name, then the source extension. The number picks the entry, so the id matters and
			// the field order does not.
			callaza_i_sSelectCurrType				= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 02);
			callaza_i_sSelectMyBankInfo				= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 03);
			callaza_i_sSelectAccountNumber			= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 04);
			callaza_i_sSelectGetSubmodulPLPR		= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 05);
			callaza_i_sSelectAccountNumber239		= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 06);
			callaza_i_sSelectOutputDir				= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 07);
			callaza_i_sSelectBankAccountCurr		= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 08);
			callaza_i_sSelectDeleteBABO1			= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 09);
			callaza_i_sSelectInitPPL				= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 10);
			callaza_i_sSelectMyBankInfo239			= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 11);
			callaza_i_sSelectUpdateDoc				= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 12);
			callaza_i_sSelectUpdateBABO1			= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 13);
			callaza_i_sSelectBPBankInfo				= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 14);
			callaza_i_sSelectBPInfo					= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 15);
			callaza_i_sSelectUpdateJDT1				= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 16);
			// The ids skip from 16 to 20 here; 17 to 19 are never requested by this constructor.
			callaza_i_sSelectUpdatePayment			= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 20);
			callaza_i_sSelecISOCurrCod				= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 21);
			callaza_i_sSelectUpdateDoc6				= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 22);
			callaza_i_sSelectUpdatePPL				= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 23);
			_sSelectDatumIBAN					= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 24);
			_sSelectValidIBAN					= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 25);	//CALLAZA_NEW_FOR_V7X    //[VKIBAN]
			// From here the ids jump into the hundreds (100 to 153), and then the list falls back
			// to 41 to 99. Only the number passed decides which entry each field receives.
			callaza_i_sSelectPLPR_01				= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 100);
			callaza_i_sSelectSepa_01				= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 101);
			callaza_i_sSelectSepa_02				= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 102);
			callaza_i_sSelectPLPR_01X				= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 103);
			callaza_i_sSelectKM_03					= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 113);
			callaza_i_sSelectCiti_01				= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 121);
			callaza_i_sSelectMC3_2_03				= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 143);
			callaza_i_sSelectMC3_2_04				= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 144);
			callaza_i_sSelectABO_03					= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 153);
			// Ids 41 to 44, 51, 61, 71, 81 and 82 are loaded into the option, column, dimension,
			// table, duplicate and block statements below.
			callaza_i_sSelectOption					= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 41);
			callaza_i_sSelectColumnDescr			= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 42);
			callaza_i_sSelectMultiDim				= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 43);
			callaza_i_sSelectActiveDim				= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 44);
			callaza_i_sSelectTableDescr				= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 51);
			callaza_i_sSelectDuplOSCN				= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 61);
			callaza_i_sSelectExistOCRN				= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 71);
			callaza_i_sSelectUpdateBLK				= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 81);
			callaza_i_sSelectBLK					= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 82);
			callaza_i_sSelectDodavatelia			= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 90);
			callaza_i_sUpdateOVBU					= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 91);
			callaza_i_sDeleteIBAN					= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 92);
			callaza_i_sDeleteOUD					= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 93);
			callaza_i_sInsertIBAN					= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 94);
			callaza_i_sInsertOUD					= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 95);
			callaza_i_sSelectOCRB					= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 96);
			callaza_i_sUpdateOCRB					= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 97);
			callaza_i_sSelectDodavateliaBUNeoverene	= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 98);
			callaza_i_sSelectXXFSOUD				= CALLAZA_m_GetSelectFromXml(CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath + callaza_i_sFormName + CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension, 99);
			// SQL.

			//CALLAZA_NEW_FOR_V7X
			m_GetAddOnSettings();
		}

		/// <summary>
		/// Vrati instanciu add-onu
		/// </summary>
		public CALLAZA_AddOn CALLAZA_p_AddOn
		{
			// Returns the instance stored in the constructor, so it is already non-null while the
			// constructor is still loading the SQL.
			get
			{
				return callaza_i_clsAddOn;
			}
		}

		//CALLAZA_NEW_FOR_V7X
		public DataRow p_Nastavenia
		{
			// Read-only; nothing outside the class can replace the settings row through this
			// property.
			get { return  _drNastavenia; }
		}
		/// <summary>
		/// Like the other message getters below, this returns the cached string without loading it,
		/// so the value depends on CALLAZA_m_ReadStandardMessages having run.
		/// </summary>
		public string CALLAZA_p_MessageBOF
		{
			get
			{
				return callaza_i_sMessageBOF;
			}
		}
		public string CALLAZA_p_MessageEOF
		{
			get
			{
				return callaza_i_sMessageEOF;
			}
		}
		public string CALLAZA_p_MessageYes
		{
			get
			{
				return callaza_i_sMessageYes;
			}
		}
		public string CALLAZA_p_MessageNo
		{
			get
			{
				return callaza_i_sMessageNo;
			}
		}
		public string CALLAZA_p_MessageOK
		{
			get
			{
				return callaza_i_sMessageOK;
			}
		}
		public string CALLAZA_p_MessageCancel
		{
			get
			{
				return callaza_i_sMessageCancel;
			}
		}
		public string CALLAZA_p_MessageContinue
		{
			get
			{
				return callaza_i_sMessageContinue;
			}
		}
		/// <summary>
		/// The only message or collection property with a setter: a caller can swap in a whole new
		/// list, and it becomes the list every later reader sees.
		/// </summary>
		public ArrayList CALLAZA_p_FDLOG
		{
			get
			{
				return callaza_i_alFDLOG;
			}
			set
			{
				callaza_i_alFDLOG = value;
			}
		}
		/// <summary>
		/// Returns the live table, so callers share and change the same instance.
		/// </summary>
		public Hashtable CALLAZA_p_FHIVParams
		{
			get
			{
				return callaza_i_htFHIVParams;
			}
		}
		/// <summary>
		/// Stores the caller's object; no getter exists, so only members of this class read it.
		/// </summary>
		public CALLAZA_FDBGND CALLAZA_p_FDBGND
		{
			set
			{
				callaza_i_clsFDBGND = value;
			}
		}
		/// <summary>
		/// Vrati hodnotu zakladnych parametrov admina
		/// </summary>
		public override bool CALLAZA_m_GetAdminInfo(string callaza_a_sCode, ref string callaza_a_sValue)
		{
			// Starts true so that a code the base class resolves returns true without any further
			// lookup.
			bool callaza_l_bVsetkoOK = true;

			// nacitaj aktualnu udaje o inak s pomocou 'callaza_a_sCode'
			if (!base.CALLAZA_m_GetAdminInfo(callaza_a_sCode, ref callaza_a_sValue))
			{
				// Reached only when the base class did not resolve the code; the company service
				// is then queried for the admin info.
				try
				{
					// Fetches the whole admin info object on every call, before the code is
					// checked, so even an unknown code costs one service call.
					TorneVoCOM.AdminInfo        callaza_l_clsAdminInfo		 = this.CALLAZA_p_SboCompany.GetCompanyService().GetAdminInfo();
					TorneVoCOM.BoYesNoEnum      callaza_l_iDisplayCurrencyontheRight;

					switch(callaza_a_sCode)
					{
						case "Address":
							callaza_a_sValue		= callaza_l_clsAdminInfo.Address;
							break;
						case "AccountSegmentsSeparator":
							callaza_a_sValue		= callaza_l_clsAdminInfo.AccountSegmentsSeparator;
							break;
						// The yes/no enum becomes bool.TrueString or bool.FalseString
						// ("True"/"False"), so callers compare against those strings and not
						// against "Y"/"N".
						case "DisplayCurrencyontheRight":
							callaza_l_iDisplayCurrencyontheRight			 = callaza_l_clsAdminInfo.DisplayCurrencyontheRight;
							if(callaza_l_iDisplayCurrencyontheRight == TorneVoCOM.BoYesNoEnum.tYES)
							{
								callaza_a_sValue = bool.TrueString;
							}
							else
							{
								callaza_a_sValue = bool.FalseString;
							}
							break;
						// Any code not listed here, and not known to the base class, clears the
						// value and makes the method return false; it does not throw.
						default:
							callaza_a_sValue		= "";
							callaza_l_bVsetkoOK = false;
							break;
					}
				}
				catch(Exception callaza_l_oExc)
				{
					// Clears the output and rethrows, so the caller gets the exception and the
					// return statement is never reached.
					callaza_a_sValue = "";
					callaza_l_bVsetkoOK = false;
					throw callaza_l_oExc;
				}
			}

			// True when the base class or one of the three cases supplied the value, and false for
			// an unknown code.
			return callaza_l_bVsetkoOK;
		}
		/// <summary>
		/// Nacita standardne spravy
		/// </summary>
		public override void CALLAZA_m_ReadStandardMessages()
		{
			// Each message comes from the language resources under key suffixes _02 to _07, in the
			// order EOF, Yes, No, OK, Cancel, Continue, looked up by add-on code and form name.
			callaza_i_sMessageEOF		= CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ReadStandardMessages_02");
			callaza_i_sMessageYes		= CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ReadStandardMessages_03");
			callaza_i_sMessageNo		= CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ReadStandardMessages_04");
			callaza_i_sMessageOK		= CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ReadStandardMessages_05");
			callaza_i_sMessageCancel	= CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ReadStandardMessages_06");
			callaza_i_sMessageContinue	= CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ReadStandardMessages_07");
		}

		/// <summary>
		/// Vrati meno rucnej rady
		/// </summary>
		public string CALLAZA_m_ManualSeriesName()
		{
			// Reads the name from the message resources on every call rather than from the
			// database, so it follows the active language texts.
			return CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ManualSeriesName_01");
		}

		/// <summary>
		/// Vrati zlozene hodnoty company addresses
		/// 'callaza_a_sAddress2' moze obsahovat 'callaza_a_sAddress3' pokial v POR_Header chyba 'callaza_a_sAddress2'
		/// 'callaza_a_sAddress1' moze obsahovat 'callaza_a_sAddress2' pokial v POR_Header chyba 'callaza_a_sAddress1'
		/// </summary>
		public string CALLAZA_m_GetCompanyAddresses(out string callaza_a_sAddress1, out string callaza_a_sAddress2, out string callaza_a_sAddress3, bool a_bCountry)
		{
			// The three out parameters and the country are set to empty strings first, so any line
			// that parsing does not reach stays "".
			string		callaza_l_sAdminInfoCountry;
			int			callaza_l_iPosNewLine;

			callaza_l_sAdminInfoCountry 	= "";
			callaza_a_sAddress1				= "";
			callaza_a_sAddress2				= "";
			callaza_a_sAddress3				= "";

			try
			{
				// Receives the raw admin address, which can hold several lines separated by
				// carriage returns.
				string		callaza_l_sValue = "";

				// The return value is ignored, so an unknown code leaves the value empty.
				// "Country" is not handled in the switch of CALLAZA_m_GetAdminInfo, so it depends
				// on the base class providing it; otherwise the country stays empty.
				CALLAZA_m_GetAdminInfo("Address", ref callaza_l_sValue);					// nacitam obsah INFO o inak z adminu-general settings-init(new setup)
				CALLAZA_m_GetAdminInfo("Country", ref callaza_l_sAdminInfoCountry);

				// parsing jednotlivych riadkov - begin:
				callaza_l_iPosNewLine = callaza_l_sValue.IndexOf("\r");						// hladam znak 'nowej linie'
				// The split looks only for "\r". For "Main 1\rCity\rSK" it gives Address1 "Main
				// 1", then Address2 "City", then Address3 "SK". With "\r\n" breaks, the "\n" stays
				// at the front of the next line.
				if(callaza_l_iPosNewLine > -1)
				{
					// najdeny znak 'nowej linie'
					if(callaza_l_iPosNewLine > 0)
					{
						callaza_a_sAddress1 = callaza_l_sValue.Substring(0, callaza_l_iPosNewLine);
						// The rest after the "\r" becomes the text the next line is parsed from.
						if(callaza_l_sValue.Length > callaza_l_iPosNewLine)
							callaza_l_sValue = callaza_l_sValue.Substring(callaza_l_iPosNewLine+1);
						else
							callaza_l_sValue = "";
					}
					else
					{
						// A leading "\r" means an empty first line; the text after it still moves
						// on to the next step.
						callaza_a_sAddress1 = "";
						callaza_l_sValue = callaza_l_sValue.Substring(callaza_l_iPosNewLine+1);
					}
				}
				else
				{
					// Without any "\r" the whole value is the first line, and clearing the rest
					// leaves lines two and three empty.
					callaza_a_sAddress1 = callaza_l_sValue;
					callaza_l_sValue = "";
				}
				// The same split, applied to what is left, gives the second line.
				callaza_l_iPosNewLine = callaza_l_sValue.IndexOf("\r");						// hladam znak 'nowej linie'
				if(callaza_l_iPosNewLine > -1)
				{
					// najdeny znak 'nowej linie'
					if(callaza_l_iPosNewLine > 0)
					{
						callaza_a_sAddress2 = callaza_l_sValue.Substring(0, callaza_l_iPosNewLine);
						if(callaza_l_sValue.Length > callaza_l_iPosNewLine)
							callaza_l_sValue = callaza_l_sValue.Substring(callaza_l_iPosNewLine+1);
						else
							callaza_l_sValue = "";
					}
					else
					{
						callaza_a_sAddress2 = "";
						callaza_l_sValue = callaza_l_sValue.Substring(callaza_l_iPosNewLine+1);
					}
				}
				else
				{
					callaza_a_sAddress2 = callaza_l_sValue;
					callaza_l_sValue = "";
				}
				// The third split; any text after a third "\r" is dropped, because nothing reads
				// the rest afterwards.
				callaza_l_iPosNewLine = callaza_l_sValue.IndexOf("\r");						// hladam znak 'nowej linie'
				if(callaza_l_iPosNewLine > -1)
				{
					// najdeny znak 'nowej linie'
					if(callaza_l_iPosNewLine > 0)
					{
						callaza_a_sAddress3 = callaza_l_sValue.Substring(0, callaza_l_iPosNewLine);
						if(callaza_l_sValue.Length > callaza_l_iPosNewLine)
							callaza_l_sValue = callaza_l_sValue.Substring(callaza_l_iPosNewLine+1);
						else
							callaza_l_sValue = "";
					}
					else
					{
						callaza_a_sAddress3 = "";
						callaza_l_sValue = callaza_l_sValue.Substring(callaza_l_iPosNewLine+1);
					}
				}
				else
				{
					callaza_a_sAddress3 = callaza_l_sValue;
					callaza_l_sValue = "";
				}
				// parsing jednotlivych riadkov - end.

				if(a_bCountry)
				{
					// Turns the admin country code into its name through OCRY, doubling single
					// quotes so the code cannot end the SQL literal.
					string		callaza_l_sXSQLCountryName = "SELECT \"Name\" FROM \"OCRY\" WHERE \"Code\"='" + callaza_l_sAdminInfoCountry.Replace("'", "''") + "'";
					string		callaza_l_sValueB = CALLAZA_m_GetFirstValueFromRecord(callaza_l_sXSQLCountryName);

					// v pripade ze najdem v riadku nazov krajiny tak prazdny riadok stava v tom poradi ako najde prazdne
					if(callaza_a_sAddress3.ToUpper() == callaza_l_sValueB.ToUpper())
					{
						callaza_a_sAddress3 = "";
					}
					else if(callaza_a_sAddress2.ToUpper() == callaza_l_sValueB.ToUpper())
					{
						callaza_a_sAddress2 = "";
					}
					else if(callaza_a_sAddress1.ToUpper() == callaza_l_sValueB.ToUpper())
					{
						callaza_a_sAddress1 = "";
					}
			
				}

				//ked bola zadana zle adresa to tiez nema dobre naplnene tabulky
				// tato oprava povodu chyby v reportoch
				if(callaza_a_sAddress1 == "")
				{
					// Moves the lines up when the first is empty. For example, "", "X", "" becomes
					// "X", "", "", and the next step then leaves it unchanged.
					callaza_a_sAddress1 = callaza_a_sAddress2;
					callaza_a_sAddress2 = callaza_a_sAddress3;
				}
				// Fills an empty second line from the third. For example, "X", "", "Z" becomes
				// "X", "Z", "".
				if(callaza_a_sAddress2 == "")
				{
					callaza_a_sAddress2 = callaza_a_sAddress3;
					callaza_a_sAddress3 = "";
				}

			}
			catch(Exception callaza_l_oExc)
			{
				throw callaza_l_oExc;
			}
			// Returns the country code taken from admin info, not the name looked up from OCRY. It
			// is "" when no admin info code supplied it.
			return callaza_l_sAdminInfoCountry;
		}

		/// <summary>
		/// Runs the loaded statement with id 01 for "PLN" and the one with id 10 for "PPL". Any
		/// other value, including null, runs nothing and returns quietly.
		/// </summary>
		public void CALLAZA_m_CorrectNegativeValues_BAmP(string a_sTypPlatby)
		{
			try
			{

				string	callaza_l_sXSQL = "";
				// The comparison is exact and case-sensitive, so "pln" matches neither branch.
				if(a_sTypPlatby == "PLN")
				{
					callaza_l_sXSQL = callaza_i_sSelectUpdateBAmP;
					CALLAZA_m_ExecSQLCommand(callaza_l_sXSQL);
				}
				else if(a_sTypPlatby == "PPL")
				{
					callaza_l_sXSQL = callaza_i_sSelectInitPPL;
					CALLAZA_m_ExecSQLCommand(callaza_l_sXSQL);
				}
			}
			catch(Exception callaza_l_oExc)
			{
				throw callaza_l_oExc;
			}
		}

		/// <summary>
		/// Linkovanie na doklady ABO a predvolby
		/// </summary>
		public void CALLAZA_m_LinkToDocumentsSpec(string callaza_a_sTypeAndDocNum)
		{
			// Both stay empty unless the type prefix is recognised below.
			string callaza_l_sAcionCommand  = "";
			string callaza_l_sMenuItem		= "";
			
			try
			{
				// Expects two type characters, one separator, and then the document number.
				// "ZP-123" gives type "ZP" and number "123". Input shorter than three characters
				// makes Substring throw, and the catch below rethrows it.
				string  callaza_l_stype		= callaza_a_sTypeAndDocNum.Substring(0, 2);
				string  callaza_l_sdocNum	= callaza_a_sTypeAndDocNum.Substring(3);

				// Only "ZP" sets a menu item and a form type. For any other prefix both stay
				// empty, ActivateMenuItem is called with an empty id and CALLAZA_m_ParseInt gets
				// an empty string, so callers must pass only ZP references.
				if (callaza_l_stype == "ZP")
				{
					// The same string serves as the form type matched against TypeEx and, parsed
					// to an int, as the type passed to GetFormByTypeAndCount; menu item 2330 opens
					// that form.
					callaza_l_sAcionCommand = "65309"; 
					callaza_l_sMenuItem	 = "2330";
				}
			
				// The order matters: the target form is opened first, so that activating menu item
				// 1281 next acts on that newly active form.
				CALLAZA_p_AddOn.CALLAZA_p_SboApplication.ActivateMenuItem(callaza_l_sMenuItem);
				CALLAZA_p_AddOn.CALLAZA_p_SboApplication.ActivateMenuItem("1281");

				// v cykle sa najde "najvacsie" okno mnou zvoleneho mportu
			
				int  callaza_l_iMaxFormCount					= 0;
				// Parsed once and reused for both the item value call and the form lookup below.
				int  callaza_l_iActionCommandBasic				= CALLAZA_m_ParseInt(callaza_l_sAcionCommand);
				foreach(SAPbouiCOM.Form callaza_l_oItemWork in this.CALLAZA_p_SboApplication.Forms)
				{
					// Keeps the highest TypeCount among open forms of this type, so with several
					// instances open the one with the largest count is filled and searched. If
					// none match, the count stays 0.
					if(callaza_l_oItemWork.TypeEx == callaza_l_sAcionCommand && callaza_l_oItemWork.TypeCount > callaza_l_iMaxFormCount)
						callaza_l_iMaxFormCount = callaza_l_oItemWork.TypeCount;
				}
	
				//8 = cislo dokladu pre doklad ZP
				this.CALLAZA_p_AddOn.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(callaza_l_iActionCommandBasic, callaza_l_iMaxFormCount, "8", callaza_l_sdocNum);

				//klinutie na tlacidlo find
				CALLAZA_p_AddOn.CALLAZA_p_SboApplication.Forms.GetFormByTypeAndCount(callaza_l_iActionCommandBasic, callaza_l_iMaxFormCount).Items.Item("1").Click(SAPbouiCOM.BoCellClickType.ct_Regular);
				
			}
			catch(Exception callaza_l_oExc)
			{
				// Any failure from parsing, menu activation or the form lookup reaches the caller
				// unchanged.
				throw callaza_l_oExc;
			}
		}

		/// <summary>
		/// Looks up the currency type of a document series through the loaded statement with id 02.
		/// </summary>
		public string CALLAZA_m_GetCurrType(string callaza_a_sSeries)
		{
			// Stays "" only until the lookup assigns it, because a failure is rethrown instead of
			// returning this default.
			string result = "";
			try
			{
				// The series value has single quotes doubled before it replaces the placeholder
				// "callaza_parameter" in the loaded statement. A null series is treated as an
				// empty string. Every occurrence of the placeholder in the statement is replaced.
				string callaza_l_sSqlQuery = callaza_i_sSelectCurrType.Replace("callaza_parameter", (callaza_a_sSeries ?? "").Replace("'", "''"));
				// Returns the first value of the first record; what it yields when the series has
				// no row depends on CALLAZA_m_GetFirstValueFromRecord.
				result = CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSqlQuery);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			// Returns the first field of the first record that the series query yields.
			return result;
		}
		#endregion "Methods and Functions"
	}
}

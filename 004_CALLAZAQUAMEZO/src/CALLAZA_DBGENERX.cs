/*
 * Drives a form that brings the company database up to date for the main add-on and its segments,
 * or switches segments and their modules on and off, depending on the mode chosen in the
 * constructor. On load, one Hashtable per part is built into callaza_i_alWork: entry 0 for the
 * main add-on, then one entry per segment. Each entry holds file versions, stored versions,
 * progress unit counts and the chosen action, and the row items are filled from it. In mode "U"
 * the OK button starts a worker thread that runs a fixed chain of steps for each selected entry,
 * each step only if all earlier ones succeeded, logs to a file and writes a version row. In modes
 * "A" and "M" the selected changes are written inside one company transaction. Closing the form
 * aborts a running worker, closes the log and, if any step ran, flags a restart and removes menus.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.IO;
using System.Data;
using System.Runtime.InteropServices;
using SAPbouiCOM;
using TorneVoCOM;
using CALLAZA.Base;
using CALLAZA.Base.AddOn;
using CALLAZA.Base.Bussiness;
using CALLAZA.Base.Form;
using CALLAZA.Base.Menu;
using CALLAZA.Base.StoredProcs;
using CALLAZA.Base.MainAddOn;
using CALLAZA.Base.DataSupply;
using CALLAZA.Base.Record;
using CALLAZA.Base.DBGenerSql;
using CALLAZA.Base.CodeListSql;
using CALLAZA.Base.UdfProcessor;
using CALLAZA.Base.ProgressBar;
using CALLAZA.Base.UpgradeLog;
using DataTable = System.Data.DataTable;


namespace CALLAZA.QUAMEZO
{
	/// <summary>
	/// Form that upgrades the main add-on and its segments (mode "U"), switches segments on and off
	/// (mode "A"), or sets segment modules (mode "M"). It keeps one work entry per add-on part in
	/// callaza_i_alWork.
	/// </summary>
	public class CALLAZA_DBGENERX : CALLAZA.Base.Form.CALLAZA_Form
	{
		/// <summary>
		/// Set in the constructor from the parent object. Its segment dictionary drives
		/// CALLAZA_m_InitializeResourcesS, and its localization, restart and upgrade-state flags
		/// are read and written by this form.
		/// </summary>
		private CALLAZA_MainAddOn callaza_i_clsMainAddOn;
		/// <summary>
		/// The add-on passed to the constructor. It supplies the message lookup code, the version
		/// table names, the business object and the data for work entry 0.
		/// </summary>
		private CALLAZA_AddOn callaza_i_clsAddOn;
		/// <summary>
		/// False until the first resize event has stored the base geometry in callaza_i_htResize.
		/// From then on, each resize moves items using those stored values.
		/// </summary>
		private bool callaza_i_bResize;
		
		private string callaza_i_sFormName = "CALLAZA_DBGENERX";
		private string callaza_i_sErrMsg = string.Empty;
		
		/// <summary>
		/// Base geometry captured once, on the first resize: the height of CALLAZA_R01, the
		/// distances of CALLAZA_EPS and CALLAZA_EPB from the bottom edge, and the tops of the three
		/// slot 5 label rows.
		/// </summary>
		private Hashtable callaza_i_htResize = new Hashtable();
		/// <summary>
		/// Decides which action the OK button runs: "A" activation, "U" upgrade, "M" modules. It
		/// comes from the parent menu's code when the parent is CALLAZA_SAPMENUX, and is "U" for
		/// any other non-null parent.
		/// </summary>
		private string callaza_i_sMode = "";
		/// <summary>
		/// Ordered work entries, one Hashtable per part. A list position equals the entry's "INDEX"
		/// value, so a slot number can index the list directly. Later code only reads or reassigns
		/// the keys added when an entry is built.
		/// </summary>
		private ArrayList callaza_i_alWork = new ArrayList();
		
		/// <summary>
		/// The generator or processor running the current step is kept in a field so the cancel
		/// button, handled on the form's event thread, can set its CALLAZA_p_Storno flag. Each step
		/// method sets its field back to null in finally, so between steps the button reaches none
		/// of them.
		/// </summary>
		private CALLAZA_DBGenerSQL callaza_i_clsDBGenerSQL;
		private CALLAZA_CodeListSQL callaza_i_clsCodeListSQL;
		private CALLAZA_UdfProcessor callaza_i_clsUdfProcessor;
		/// <summary>
		/// Progress bar bound to the item CALLAZA_EPB. It is created in CALLAZA_m_LoadForm and
		/// updated by the four progress event handlers.
		/// </summary>
		private CALLAZA_ProgressBar callaza_i_clsProgressBar;
		/// <summary>
		/// Width used to align step names and results in the log. It is set to 50 when an upgrade
		/// run starts and passed to every generator.
		/// </summary>
		private int callaza_i_iProcessMessageWidth;
		
		/// <summary>
		/// Path of the open log file. Empty means the next run creates a new file with a header.
		/// CALLAZA_m_CloseLog empties it again, so each run gets its own file.
		/// </summary>
		private string callaza_i_sLogFile = "";
		/// <summary>
		/// Prefix "&lt;part name&gt; :: " for progress texts. It is set per work entry so each step
		/// message names the part being processed.
		/// </summary>
		private string callaza_i_sMessageIdent = "";
		/// <summary>
		/// Placed between a step name and its result text in aligned log lines.
		/// </summary>
		private string callaza_i_sDistance = "\t..... ";
		/// <summary>
		/// Localized texts filled in the constructor. They are handed to the generators and used
		/// for row labels and checkbox captions, so they must be set before the form loads.
		/// </summary>
		private string callaza_i_sExist = "";
		private string callaza_i_sGenOK = "";
		private string callaza_i_sGenChyba = "";
		private string callaza_i_sStorno = "";
		private string callaza_i_sModOK = "";
		private string callaza_i_sNotModOK = "";
		private string callaza_i_sAktivny = "";
		private string callaza_i_sNeaktivny = "";
		private string callaza_i_sAktualny = "";
		private string callaza_i_sNeaktualny = "";
		private string callaza_i_sAktivovat = "";
		private string callaza_i_sDeaktivovat = "";
		private string callaza_i_sAktualizovat = "";
		
		/// <summary>
		/// Status text box CALLAZA_EPS, assigned in CALLAZA_m_InitItems.
		/// </summary>
		private EditText callaza_DBGENER_sboEPS;
		/// <summary>
		/// Worker thread that runs CALLAZA_m_AktualizaciaFirmy, so the upgrade does not run inside
		/// the button handler.
		/// </summary>
		private Thread callaza_i_WorkThread;
		/// <summary>
		/// Cleared when the main add-on's code list file is missing or does not match. While it is
		/// false, the OK and module buttons show a message instead of acting, and every segment
		/// entry is stored as not enabled.
		/// </summary>
		private bool callaza_i_bEnabled;
		/// <summary>
		/// Set by the cancel button. The upgrade loop checks it after each entry and stops.
		/// </summary>
		private bool callaza_i_bStorno;
		/// <summary>
		/// True once any upgrade step has started. On close it makes the main add-on require a
		/// restart, turns every segment off and deletes the menus.
		/// </summary>
		private bool callaza_i_bAction;
		/// <summary>
		/// Log writer opened by CALLAZA_m_CreateLog. It is passed by ref to every generator, so all
		/// steps write into the same file.
		/// </summary>
		private StreamWriter callaza_i_swLog;
		
		/// <summary>
		/// Handshake with the module form CALLAZA_DBGENERXM. CALLAZA_m_ModulActivator sets
		/// Activated, clears the other two flags and stores the chosen work entry in Params. The
		/// properties below let other code read Params and set the flags.
		/// </summary>
		private bool callaza_i_bActivatedDBGENERXM = false;
		private bool callaza_i_bSelectedDBGENERXM = false;
		private bool callaza_i_bCanceledDBGENERXM = false;
		private Hashtable callaza_i_htParamsDBGENERXM;
		
		#region PROPERTIES
		public CALLAZA_MainAddOn CALLAZA_p_MainAddOn
		{
			get
			{
				return callaza_i_clsMainAddOn;
			}
		}
		
		public CALLAZA_AddOn CALLAZA_p_AddOn
		{
			get
			{
				return callaza_i_clsAddOn;
			}
		}
		
		/// <summary>
		/// Comes from the add-on passed to the constructor, not from the main add-on, so SQL
		/// helpers called through it use that add-on's business object.
		/// </summary>
		public CALLAZA_Bussiness CALLAZA_p_Bussiness
		{
			get
			{
				return callaza_i_clsAddOn.CALLAZA_p_Bussiness;
			}
		}
		
		/// <summary>
		/// The activate handler reacts to Selected or Canceled only after this has been set back to
		/// false from outside.
		/// </summary>
		public bool CALLAZA_p_ActivatedDBGENERXM
		{
			set
			{
				callaza_i_bActivatedDBGENERXM = value;
			}
			get
			{
				return callaza_i_bActivatedDBGENERXM;
			}
		}
		
		public bool CALLAZA_p_SelectedDBGENERXM
		{
			set
			{
				callaza_i_bSelectedDBGENERXM = value;
			}
		}
		
		public bool CALLAZA_p_CanceledDBGENERXM
		{
			set
			{
				callaza_i_bCanceledDBGENERXM = value;
			}
		}
		
		public Hashtable CALLAZA_p_ParamsDBGENERXM
		{
			get
			{
				return callaza_i_htParamsDBGENERXM;
			}
		}
		#endregion
		
		/// <summary>
		/// Picks the main add-on and the mode from the parent and loads the localized texts. A null
		/// parent leaves both the main add-on and the mode unset.
		/// </summary>
		public CALLAZA_DBGENERX(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, object callaza_a_ParentObject)
			: base(callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject)
		{
			callaza_i_clsAddOn = callaza_a_clsAddOn;
			if (callaza_a_ParentObject != null)
			{
				// The check compares full type names, built from the add-on's project namespace.
				// Any other non-null parent is cast to CALLAZA_MainAddOn, which throws
				// InvalidCastException when it is not one.
				if (callaza_a_ParentObject.GetType().FullName == callaza_i_clsAddOn.CALLAZA_p_ProjectNamespace + "CALLAZA_SAPMENUX")
				{
					CALLAZA_SAPMENUX callaza_clsSapMenu = (CALLAZA_SAPMENUX)callaza_a_ParentObject;
					callaza_i_clsMainAddOn = (CALLAZA_MainAddOn)callaza_clsSapMenu.CALLAZA_p_AddOn.CALLAZA_p_MainAddOn;
					// The menu's code becomes the mode, so it must be "A", "U" or "M" for the OK
					// button to do anything.
					callaza_i_sMode = callaza_clsSapMenu.CALLAZA_p_KodCiselnika;
				}
				else
				{
					callaza_i_clsMainAddOn = (CALLAZA_MainAddOn)callaza_a_ParentObject;
					callaza_i_sMode = "U";
				}
			}
			
			// Each text is looked up by this form's name plus a two-digit suffix. The suffixes do
			// not follow the field order; for example, _13 fills callaza_i_sNotModOK.
			callaza_i_sExist = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, callaza_i_sFormName + "_01");
			callaza_i_sGenOK = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, callaza_i_sFormName + "_02");
			callaza_i_sModOK = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, callaza_i_sFormName + "_03");
			callaza_i_sNotModOK = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, callaza_i_sFormName + "_13");
			callaza_i_sGenChyba = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, callaza_i_sFormName + "_04");
			callaza_i_sStorno = "\r\n" + CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, callaza_i_sFormName + "_05");
			callaza_i_sAktivny = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, callaza_i_sFormName + "_06");
			callaza_i_sNeaktivny = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, callaza_i_sFormName + "_07");
			callaza_i_sAktualny = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, callaza_i_sFormName + "_08");
			callaza_i_sNeaktualny = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, callaza_i_sFormName + "_09");
			callaza_i_sAktivovat = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, callaza_i_sFormName + "_10");
			callaza_i_sDeaktivovat = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, callaza_i_sFormName + "_11");
			callaza_i_sAktualizovat = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, callaza_i_sFormName + "_12");
			
			// In upgrade mode the state column shows CALLAZA_p_AddOnWasActive rather than the
			// current state, and the text is wrapped in parentheses: a text T becomes "(T)".
			if (callaza_i_sMode == "U")
			{
				callaza_i_sAktivny = "(" + callaza_i_sAktivny + ")";
				callaza_i_sNeaktivny = "(" + callaza_i_sNeaktivny + ")";
			}
		}

		/// <summary>
		/// Fills the form before the base handler runs, so base processing sees the loaded values
		/// and the chosen form mode.
		/// </summary>
		protected override void CALLAZA_m_FormLoadEvent()
		{
			CALLAZA_m_LoadForm();
			
			base.CALLAZA_m_FormLoadEvent();
		}
		
		/// <summary>
		/// Prepares the form in this order: no toolbar icons, a progress bar on CALLAZA_EPB, row
		/// controls for slots 1 to 6, a mode-specific title, the work entries, and finally the form
		/// mode.
		/// </summary>
		private void CALLAZA_m_LoadForm()
		{
			try
			{
				CALLAZA_m_SwitchToolBarIcons(false, false, false, false, false, false);
				
				callaza_i_clsProgressBar = new CALLAZA_ProgressBar(CALLAZA_p_SboForm, "CALLAZA_EPB");
				
				// All six slots first show their activation checkbox and hide their module button.
				// Mode "M" swaps this below.
				for (int i = 1; i <= 6; i++)
				{
					CALLAZA_p_Items["CALLAZA_OS" + i.ToString() + "A"].CALLAZA_p_SboItem.Visible = true;
					CALLAZA_p_Items["CALLAZA_BS" + i.ToString() + "A"].CALLAZA_p_SboItem.Visible = false;
				}
				
				// Mode "U" keeps the title the form was created with.
				if (callaza_i_sMode == "A")
				{
					CALLAZA_p_SboForm.Title = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_LoadForm_01");
				}
				else if (callaza_i_sMode == "M")
				{
					CALLAZA_p_SboForm.Title = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_LoadForm_02");
					
					for (int i = 1; i <= 6; i++)
					{
						CALLAZA_p_Items["CALLAZA_OS" + i.ToString() + "A"].CALLAZA_p_SboItem.Visible = false;
						CALLAZA_p_Items["CALLAZA_BS" + i.ToString() + "A"].CALLAZA_p_SboItem.Visible = true;
					}
				}
				
				// Starts enabled. The resource loaders clear it when the code list files cannot be
				// used.
				callaza_i_bEnabled = true;
				// The main entry must be added first so it sits at index 0. The segments then take
				// indexes from 1 up, matching their slot numbers.
				CALLAZA_m_InitializeResources();
				CALLAZA_m_InitializeResourcesS();
				
				// A changed add-on version opens the form in update mode. That is the only mode in
				// which the OK button starts an action; otherwise the form opens in OK mode.
				if (CALLAZA_p_AddOn.CALLAZA_p_AddonVersionChanged)
				{
					CALLAZA_m_ModeUpdate();
				}
				else
				{
					CALLAZA_m_ModeOk();
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// The first resize only stores base values; later ones lay the form out again. Example:
		/// client height 400 with CALLAZA_EPS at top 370 stores 30, so at height 500 the box moves
		/// to top 470. Any error, such as a missing item, is swallowed and the layout is left as it
		/// is.
		/// </summary>
		protected override void CALLAZA_m_FORM_RESIZE_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
		{
			try
			{
				if (callaza_i_bResize)
				{
					// Centers CALLAZA_R02 horizontally and stretches it down to one unit below the
					// bottom of CALLAZA_LS62, the last label row of slot 6.
					CALLAZA_p_SboForm.Items.Item("CALLAZA_R02").Left = CALLAZA_p_SboForm.ClientWidth / 2 - CALLAZA_p_SboForm.Items.Item("CALLAZA_R02").Width / 2;
					CALLAZA_p_SboForm.Items.Item("CALLAZA_R02").Height = CALLAZA_p_SboForm.Items.Item("CALLAZA_LS62").Top + CALLAZA_p_SboForm.Items.Item("CALLAZA_LS62").Height + 1 - CALLAZA_p_SboForm.Items.Item("CALLAZA_R02").Top;
					// Full width minus 10, with the height stored at the first resize.
					CALLAZA_p_SboForm.Items.Item("CALLAZA_R01").Width = CALLAZA_p_SboForm.ClientWidth - 10;
					CALLAZA_p_SboForm.Items.Item("CALLAZA_R01").Height = (int)callaza_i_htResize["CALLAZA_R01_H"];
					// CALLAZA_EPS and CALLAZA_EPB keep their stored distance from the bottom edge
					// and take the full width minus 10.
					CALLAZA_p_SboForm.Items.Item("CALLAZA_EPS").Top = CALLAZA_p_SboForm.ClientHeight - (int)callaza_i_htResize["CALLAZA_EPS_T"];
					CALLAZA_p_SboForm.Items.Item("CALLAZA_EPS").Width = CALLAZA_p_SboForm.ClientWidth - 10;
					CALLAZA_p_SboForm.Items.Item("CALLAZA_EPB").Top = CALLAZA_p_SboForm.ClientHeight - (int)callaza_i_htResize["CALLAZA_EPB_T"];
					CALLAZA_p_SboForm.Items.Item("CALLAZA_EPB").Width = CALLAZA_p_SboForm.ClientWidth - 10;
					// The rows of slots 5 and 6 are pinned to the stored tops of slot 5's three
					// rows, so both slots use the same three tops.
					CALLAZA_p_SboForm.Items.Item("CALLAZA_LS5N").Top = (int)callaza_i_htResize["CALLAZA_LS5N_T"];
					CALLAZA_p_SboForm.Items.Item("CALLAZA_ES5N").Top = (int)callaza_i_htResize["CALLAZA_LS5N_T"];
					CALLAZA_p_SboForm.Items.Item("CALLAZA_ES5A").Top = (int)callaza_i_htResize["CALLAZA_LS5N_T"];
					CALLAZA_p_SboForm.Items.Item("CALLAZA_LS51").Top = (int)callaza_i_htResize["CALLAZA_LS51_T"];
					CALLAZA_p_SboForm.Items.Item("CALLAZA_ES5V1").Top = (int)callaza_i_htResize["CALLAZA_LS51_T"];
					CALLAZA_p_SboForm.Items.Item("CALLAZA_ES5O").Top = (int)callaza_i_htResize["CALLAZA_LS51_T"];
					CALLAZA_p_SboForm.Items.Item("CALLAZA_LS52").Top = (int)callaza_i_htResize["CALLAZA_LS52_T"];
					CALLAZA_p_SboForm.Items.Item("CALLAZA_ES5V2").Top = (int)callaza_i_htResize["CALLAZA_LS52_T"];
					CALLAZA_p_SboForm.Items.Item("CALLAZA_OS5A").Top = (int)callaza_i_htResize["CALLAZA_LS52_T"];
					CALLAZA_p_SboForm.Items.Item("CALLAZA_BS5A").Top = (int)callaza_i_htResize["CALLAZA_LS52_T"];
					CALLAZA_p_SboForm.Items.Item("CALLAZA_LS6N").Top = (int)callaza_i_htResize["CALLAZA_LS5N_T"];
					CALLAZA_p_SboForm.Items.Item("CALLAZA_ES6N").Top = (int)callaza_i_htResize["CALLAZA_LS5N_T"];
					CALLAZA_p_SboForm.Items.Item("CALLAZA_ES6A").Top = (int)callaza_i_htResize["CALLAZA_LS5N_T"];
					CALLAZA_p_SboForm.Items.Item("CALLAZA_LS61").Top = (int)callaza_i_htResize["CALLAZA_LS51_T"];
					CALLAZA_p_SboForm.Items.Item("CALLAZA_ES6V1").Top = (int)callaza_i_htResize["CALLAZA_LS51_T"];
					CALLAZA_p_SboForm.Items.Item("CALLAZA_ES6O").Top = (int)callaza_i_htResize["CALLAZA_LS51_T"];
					CALLAZA_p_SboForm.Items.Item("CALLAZA_LS62").Top = (int)callaza_i_htResize["CALLAZA_LS52_T"];
					CALLAZA_p_SboForm.Items.Item("CALLAZA_ES6V2").Top = (int)callaza_i_htResize["CALLAZA_LS52_T"];
					CALLAZA_p_SboForm.Items.Item("CALLAZA_OS6A").Top = (int)callaza_i_htResize["CALLAZA_LS52_T"];
					CALLAZA_p_SboForm.Items.Item("CALLAZA_BS6A").Top = (int)callaza_i_htResize["CALLAZA_LS52_T"];
				}
				else
				{
					// Hashtable.Add throws on a duplicate key, so this branch must run only once.
					// The flag is set only after all six values are stored.
					callaza_i_htResize.Add("CALLAZA_R01_H", CALLAZA_p_SboForm.Items.Item("CALLAZA_R01").Height);
					callaza_i_htResize.Add("CALLAZA_EPS_T", CALLAZA_p_SboForm.ClientHeight - CALLAZA_p_SboForm.Items.Item("CALLAZA_EPS").Top);
					callaza_i_htResize.Add("CALLAZA_EPB_T", CALLAZA_p_SboForm.ClientHeight - CALLAZA_p_SboForm.Items.Item("CALLAZA_EPB").Top);
					callaza_i_htResize.Add("CALLAZA_LS5N_T", CALLAZA_p_SboForm.Items.Item("CALLAZA_LS5N").Top);
					callaza_i_htResize.Add("CALLAZA_LS51_T", CALLAZA_p_SboForm.Items.Item("CALLAZA_LS51").Top);
					callaza_i_htResize.Add("CALLAZA_LS52_T", CALLAZA_p_SboForm.Items.Item("CALLAZA_LS52").Top);
					callaza_i_bResize = true;
				}
			}
			catch
			{
			}
			
			base.CALLAZA_m_FORM_RESIZE_BeforeActionFALSE(ref pVal, out BubbleEvent);
		}
		
		/// <summary>
		/// Base handling runs first. When a module selection is reported and the activated flag has
		/// been cleared, the form switches to update mode once so the OK button can write the
		/// modules. A cancel only clears its flag.
		/// </summary>
		protected override void CALLAZA_m_FORM_ACTIVATE_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
		{
			base.CALLAZA_m_FORM_ACTIVATE_BeforeActionFALSE(ref pVal, out BubbleEvent);

			try
			{
				if (callaza_i_bSelectedDBGENERXM && !callaza_i_bActivatedDBGENERXM)
				{
					callaza_i_bSelectedDBGENERXM = false;
					// Avoids setting the mode again when the form is already in update mode.
					if (CALLAZA_p_SboForm.Mode != BoFormMode.fm_UPDATE_MODE)
					{
						CALLAZA_m_ModeUpdate();
					}
				}
				else if (callaza_i_bCanceledDBGENERXM && !callaza_i_bActivatedDBGENERXM)
				{
					callaza_i_bCanceledDBGENERXM = false;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Handles the OK button, the six module buttons and the cancel button. Errors are
		/// swallowed, and the base handler runs only while the event is still allowed to bubble.
		/// </summary>
		protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
		{
			BubbleEvent = true;

			try
			{
				switch (pVal.ItemUID)
				{
					// OK acts only in update mode. In other modes the press is passed on to the
					// base handler unchanged.
					case "1":
						if (pVal.FormMode == (int)BoFormMode.fm_UPDATE_MODE)
						{
							if (callaza_i_bEnabled)
							{
								if (callaza_i_sMode == "A")
								{
									CALLAZA_m_DBActivator();
								}
								else if (callaza_i_sMode == "U")
								{
									CALLAZA_m_DBGenerator();
								}
								else if (callaza_i_sMode == "M")
								{
									CALLAZA_m_DBModulActivator();
								}
							}
							else
							{
								// Setting BubbleEvent to false stops the press here and keeps the
								// base handler from running.
								BubbleEvent = false;
								callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(CALLAZA_p_AddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE_01");
								CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");
							}
						}
						break;
						
					// The button for slot n maps to work entry n because entry 0 is the main
					// add-on. For example, CALLAZA_BS3A opens entry 3.
					case "CALLAZA_BS1A":
					case "CALLAZA_BS2A":
					case "CALLAZA_BS3A":
					case "CALLAZA_BS4A":
					case "CALLAZA_BS5A":
					case "CALLAZA_BS6A":
						// Module buttons act only in OK mode, while the OK button acts only in
						// update mode.
						if (pVal.FormMode == (int)BoFormMode.fm_OK_MODE)
						{
							if (callaza_i_bEnabled)
							{
								// The character at position 10 of the pressed button's id is passed
								// as the row index into the work list.
								CALLAZA_m_ModulActivator(pVal.ItemUID.Substring(10, 1));
							}
							else
							{
								BubbleEvent = false;
								callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(CALLAZA_p_AddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE_01");
								CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");
							}
						}
						break;

					// Can be pressed while the worker runs. It marks whichever objects are running
					// a step, if any, and sets the loop flag that stops the run after the current
					// entry.
					case "CALLAZA_BST":
						callaza_i_bStorno = true;
						if (callaza_i_clsDBGenerSQL != null)
						{
							callaza_i_clsDBGenerSQL.CALLAZA_p_Storno = true;
						}
						if (callaza_i_clsCodeListSQL != null)
						{
							callaza_i_clsCodeListSQL.CALLAZA_p_Storno = true;
						}
						if (callaza_i_clsUdfProcessor != null)
						{
							callaza_i_clsUdfProcessor.CALLAZA_p_Storno = true;
						}
						break;
				}
			}
			catch
			{
			}
			
			if (BubbleEvent)
			{
				base.CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref pVal, out BubbleEvent);
			}
		}

		/// <summary>
		/// Ends the upgrade and passes restart duties to the main add-on. Any error is swallowed so
		/// the base close still runs.
		/// </summary>
		protected override void CALLAZA_m_FORM_CLOSE_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
		{
			try
			{
				// Restores the refresh switched off in CALLAZA_m_AktualizaciaFirmy, even when the
				// run was aborted.
				CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MetadataAutoRefresh = true;

				// Stops a worker that may still be running a step. A thread that is already
				// aborted is left alone.
				if (callaza_i_WorkThread != null && callaza_i_WorkThread.ThreadState != ThreadState.Aborted)
				{
					callaza_i_WorkThread.Abort();
				}
				// Closes the log before the menu work, so the file is complete even if later calls
				// fail.
				CALLAZA_m_CloseLog();

				// After a complete upgrade, the upgrade menu entries are removed. Their ids are
				// built from the namespace prefix, the add-on code and the listed codes.
				if (callaza_i_sMode == "U" && CALLAZA_p_MainAddOn.CALLAZA_p_AllSegmentsUpgraded)
				{
					CALLAZA_p_Bussiness.CALLAZA_m_DeleteMenuItem(callaza_i_clsAddOn.CALLAZA_p_PrefixNamespace + callaza_i_clsAddOn.CALLAZA_p_AddOnCode + "_", "3328;43523;AddOnA;Aktualizacia;UpgradeN");
				}
				// If any step started, a restart is marked as required and the message names the
				// add-on through %par1%. Then every segment is marked inactive and loses its menu,
				// and the main add-on's menu is deleted last.
				if (callaza_i_bAction)
				{
					callaza_i_clsMainAddOn.CALLAZA_p_RestartRequired = true;

					callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_FORM_CLOSE_BeforeActionFALSE_01");
					callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", callaza_i_clsAddOn.CALLAZA_p_AddOnName);
					CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");
					foreach (Hashtable callaza_htTemp in callaza_i_alWork)
					{
						CALLAZA.Base.AddOn.CALLAZA_AddOn callaza_clsAddOnTemp = (CALLAZA.Base.AddOn.CALLAZA_AddOn)callaza_htTemp["CLASS"];
						if (!(bool)callaza_htTemp["MAIN"])
						{
							callaza_clsAddOnTemp.CALLAZA_p_AddOnActive = false;
							callaza_clsAddOnTemp.CALLAZA_m_DeleteMenu();
						}
					}
					callaza_i_clsAddOn.CALLAZA_m_DeleteMenu();
				}
			}
			catch
			{
			}
			
			base.CALLAZA_m_FORM_CLOSE_BeforeActionFALSE(ref pVal, out BubbleEvent);
		}
		
		/// <summary>
		/// Builds work entry 0 for the main add-on from its XML datasets and its row in the version
		/// table. It also counts the units each part will report, so the progress bar can be
		/// scaled. Each dataset is optional, but when one is present its version table must have a
		/// first row or this throws.
		/// </summary>
		private void CALLAZA_m_InitializeResources()
		{
			string callaza_sAddOnCode = "";
			string callaza_sAddOnName = "";
			string callaza_sAddOnVersion = "";
			
			DataSet callaza_dsCompanyDataSet = null;
			DataSet callaza_dsSPDataSet = null;
			DataSet callaza_dsOBDataSet = null;
			DataSet callaza_dsCodeListDataSet = null;
			
			string callaza_sCompanyVersion = "";
			string callaza_sSPVersion = "";
			string callaza_sOBVersion = "";
			string callaza_sCLVersion = "";
			
			int callaza_iCompanyCount = 0;
			int callaza_iSPCount = 0;
			int callaza_iOBCount = 0;
			int callaza_iCLCount = 0;
			int callaza_iUDFCount = 0;
			
			if (callaza_i_clsAddOn.CALLAZA_p_AddOnDataset != null)
			{
				DataSet callaza_dsAddonDataSet = callaza_i_clsAddOn.CALLAZA_p_AddOnDataset;
				callaza_sAddOnName = callaza_i_clsAddOn.CALLAZA_p_AddOnName;
				callaza_sAddOnCode = callaza_i_clsAddOn.CALLAZA_p_AddOnCode;
				// The main add-on keeps its version in MainAddon.mainaddonversion; segments use
				// Addon.addonversion.
				callaza_sAddOnVersion = callaza_dsAddonDataSet.Tables["MainAddon"].Rows[0]["mainaddonversion"].ToString();
			}
			
			if (callaza_i_clsAddOn.CALLAZA_p_CompanyDataset != null)
			{
				callaza_dsCompanyDataSet = callaza_i_clsAddOn.CALLAZA_p_CompanyDataset;
				// Counts tables plus columns; see CALLAZA_m_GetPocetPoloziekDB.
				callaza_iCompanyCount = CALLAZA_m_GetPocetPoloziekDB(callaza_dsCompanyDataSet);
				callaza_sCompanyVersion = callaza_dsCompanyDataSet.Tables["Company"].Rows[0]["version"].ToString();
			}
			
			if (callaza_i_clsAddOn.CALLAZA_p_SPDataset != null)
			{
				callaza_dsSPDataSet = callaza_i_clsAddOn.CALLAZA_p_SPDataset;
				if (callaza_dsSPDataSet.Tables.Contains("procedure"))
				{
					// Procedures, functions and indexes are each optional tables. For example, 3
					// procedures, 2 functions and no index table give 5.
					callaza_iSPCount = callaza_iSPCount + callaza_dsSPDataSet.Tables["procedure"].Rows.Count;
				}
				if (callaza_dsSPDataSet.Tables.Contains("function"))
				{
					callaza_iSPCount = callaza_iSPCount + callaza_dsSPDataSet.Tables["function"].Rows.Count;
				}
				if (callaza_dsSPDataSet.Tables.Contains("index"))
				{
					callaza_iSPCount = callaza_iSPCount + callaza_dsSPDataSet.Tables["index"].Rows.Count;
				}
				callaza_sSPVersion = callaza_dsSPDataSet.Tables["SP"].Rows[0]["version"].ToString();
			}
			
			if (callaza_i_clsAddOn.CALLAZA_p_OBDataset != null)
			{
				callaza_dsOBDataSet = callaza_i_clsAddOn.CALLAZA_p_OBDataset;
				callaza_iOBCount = callaza_dsOBDataSet.Tables["Object"].Rows.Count;
				callaza_sOBVersion = callaza_dsOBDataSet.Tables["OB"].Rows[0]["version"].ToString();
			}
			
    		#region AKTUALIZAČNÝ BLOK
			
			ArrayList callaza_alHelp = new ArrayList();
			
			Hashtable callaza_htVersionTable = new Hashtable();
			string callaza_sVersionTable = callaza_i_clsAddOn.CALLAZA_p_TableVERXX;
			// Fills callaza_htVersionTable with the versions stored for this add-on. Every key
			// read below must be present and non-null, or ToString throws.
			bool callaza_bSpecificVersionTable = CALLAZA_p_Bussiness.CALLAZA_m_CheckVersionTable88(callaza_sVersionTable, callaza_sAddOnCode, true, ref callaza_htVersionTable);
			string callaza_sADExistVersion = callaza_htVersionTable["ad"].ToString();
			string callaza_sDBExistVersion = callaza_htVersionTable["db"].ToString();
			string callaza_sSPExistVersion = callaza_htVersionTable["sp"].ToString();
			string callaza_sOBExistVersion = callaza_htVersionTable["ob"].ToString();
			string callaza_sCLExistVersion = callaza_htVersionTable["cl"].ToString();
			string callaza_sCLCExistVersion = callaza_htVersionTable["clc"].ToString();
			string callaza_sActiveExist = callaza_htVersionTable["akt"].ToString();
			
			#region FORM
			
			CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(CALLAZA_p_SboForm, "CALLAZA_EAN", callaza_sAddOnName);
			CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(CALLAZA_p_SboForm, "CALLAZA_EAD2", callaza_sAddOnVersion);
			CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(CALLAZA_p_SboForm, "CALLAZA_ECLC", callaza_i_clsAddOn.CALLAZA_p_CLCReq);
			
			// Stored versions are shown and listed only when the version table check returns true.
			// Otherwise five empty strings keep the list layout.
			if (callaza_bSpecificVersionTable)
			{
				CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(CALLAZA_p_SboForm, "CALLAZA_EAD1", callaza_sADExistVersion);
				callaza_alHelp.Add(callaza_sADExistVersion);
				callaza_alHelp.Add(callaza_sDBExistVersion);
				callaza_alHelp.Add(callaza_sSPExistVersion);
				callaza_alHelp.Add(callaza_sOBExistVersion);
				callaza_alHelp.Add(callaza_sCLExistVersion);
			}
			else
			{
				callaza_alHelp.Add("");
				callaza_alHelp.Add("");
				callaza_alHelp.Add("");
				callaza_alHelp.Add("");
				callaza_alHelp.Add("");
			}
			
			// VERSIONS always has ten items: five stored versions (add-on, structure, procedures,
			// objects, code list), then the five versions required now, in the same order.
			callaza_alHelp.Add(callaza_sAddOnVersion);
			callaza_alHelp.Add(callaza_sCompanyVersion);
			callaza_alHelp.Add(callaza_sSPVersion);
			callaza_alHelp.Add(callaza_sOBVersion);
			callaza_alHelp.Add(callaza_i_clsAddOn.CALLAZA_p_CompanyCLVersionReq);
			
			#endregion

			#region CODE LIST
			
			string callaza_sCodeListXml = "";
			string callaza_sCodeListXsd = "";
			string callaza_sCodeListUdfXml = "";
			string callaza_sCodeListUdfXsd = "";
			
			// The code list is checked only when the company has not passed its code list test and
			// a version is required. The files are named "CodeList_" plus the required
			// localization code.
			if (callaza_i_clsAddOn.CALLAZA_p_CompanyCLTestOK == false && callaza_i_clsAddOn.CALLAZA_p_CompanyCLVersionReq != "")
			{
				callaza_sCodeListXml = CALLAZA_p_AddOn.CALLAZA_p_CodeListDirectoryPath + "CodeList_" + CALLAZA_p_MainAddOn.CALLAZA_p_CLCReq + CALLAZA_p_AddOn.CALLAZA_p_CodeListExtension;
				callaza_sCodeListXsd = CALLAZA_p_AddOn.CALLAZA_p_SchemaDirectoryPath + "CodeList_" + CALLAZA_p_MainAddOn.CALLAZA_p_CLCReq + CALLAZA_p_AddOn.CALLAZA_p_SchemaExtension;
				if (File.Exists(callaza_sCodeListXml))
				{
					callaza_dsCodeListDataSet = new DataSet();
					callaza_dsCodeListDataSet.ReadXmlSchema(callaza_sCodeListXsd);
					callaza_dsCodeListDataSet.ReadXml(callaza_sCodeListXml);
					
					// A file with the wrong shape is neither counted nor reported, and it does not
					// disable the form.
					if (callaza_dsCodeListDataSet.Tables.Contains("CodeList") && callaza_dsCodeListDataSet.Tables.Contains("SubCodeList") && callaza_dsCodeListDataSet.Tables["CodeList"].Columns.Contains("CLC") && callaza_dsCodeListDataSet.Tables["CodeList"].Columns.Contains("Version") && callaza_dsCodeListDataSet.Tables["CodeList"].Rows.Count > 0)
					{
						string callaza_sCLC = callaza_dsCodeListDataSet.Tables["CodeList"].Rows[0]["CLC"].ToString();
						callaza_sCLVersion = callaza_dsCodeListDataSet.Tables["CodeList"].Rows[0]["Version"].ToString();
						// Both the localization code and the version in the file must match what
						// the add-on requires.
						if (callaza_sCLC == CALLAZA_p_MainAddOn.CALLAZA_p_CLCReq)
						{
							if (callaza_sCLVersion == callaza_i_clsAddOn.CALLAZA_p_CompanyCLVersionReq)
							{
								foreach (DataTable dt in callaza_dsCodeListDataSet.Tables)
								{
									if (dt.TableName == "SubCodeList")
									{
										foreach (DataRow row in dt.Rows)
										{
											string callaza_sTablename = row["SboTable"].ToString();
											// Only sub-lists whose target table contains the
											// add-on's prefix, or its second prefix if one is set,
											// are counted. Each adds its record count plus one;
											// for example, Records "120" adds 121.
											if (callaza_sTablename.IndexOf(callaza_i_clsAddOn.CALLAZA_p_PrefixNamespace) != -1 || (callaza_i_clsAddOn.CALLAZA_p_PrefixNamespace2 != "" ? callaza_sTablename.IndexOf(callaza_i_clsAddOn.CALLAZA_p_PrefixNamespace2) != -1 : false))
											{
												callaza_iCLCount += CALLAZA_m_ParseInt(row["Records"].ToString()) + 1;
											}
										}
									}
								}
							}
							else
							{
								// A wrong version or localization clears callaza_i_bEnabled. That
								// blocks the OK button and is copied into this entry and every
								// segment entry.
								callaza_i_bEnabled = false;
								callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_InitializeResources_03");
								CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg + "\r\n" + callaza_sCodeListXml, 1, "", "", "");
							}
						}
						else
						{
							callaza_i_bEnabled = false;
							callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_InitializeResources_02");
							CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg + "\r\n" + callaza_sCodeListXml, 1, "", "", "");
						}
					}
					
					// Only the counts are kept from the dataset. The file paths are stored in the
					// entry for the import step.
					callaza_dsCodeListDataSet.Dispose();
					callaza_dsCodeListDataSet = null;
				}
				else
				{
					callaza_i_bEnabled = false;
					callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_InitializeResources_01");
					CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg + "\r\n" + callaza_sCodeListXml, 1, "", "", "");
				}
				
				// The combo UDF file is optional. When it is absent, CL_UDFCNT stays 0 and the UDF
				// pass in CALLAZA_m_FillCodeList is skipped.
				callaza_sCodeListUdfXml = CALLAZA_p_AddOn.CALLAZA_p_CodeListUdfDirectoryPath + "ComboUdf_" + CALLAZA_p_MainAddOn.CALLAZA_p_CLCReq + CALLAZA_p_AddOn.CALLAZA_p_CodeListExtension;
				callaza_sCodeListUdfXsd = CALLAZA_p_AddOn.CALLAZA_p_SchemaDirectoryPath + "ComboUdf_" + CALLAZA_p_MainAddOn.CALLAZA_p_CLCReq + CALLAZA_p_AddOn.CALLAZA_p_SchemaExtension;
				if (File.Exists(callaza_sCodeListUdfXml))
				{
					callaza_dsCodeListDataSet = new DataSet();
					callaza_dsCodeListDataSet.ReadXmlSchema(callaza_sCodeListUdfXsd);
					callaza_dsCodeListDataSet.ReadXml(callaza_sCodeListUdfXml);
					
					if (callaza_dsCodeListDataSet.Tables.Contains("UDF"))
					{
						callaza_iUDFCount = callaza_iUDFCount + callaza_dsCodeListDataSet.Tables["UDF"].Rows.Count;
					}
					
					callaza_dsCodeListDataSet.Dispose();
					callaza_dsCodeListDataSet = null;
				}
			}
			
			#endregion
			
			// In entry 0, "ACTION" "N" and "AKT" "Y" are fixed, and the main entry is always
			// processed by a run. "OK" and "START" begin false and change during a run.
			// "CL_VCLSDT" is filled only for segments during import, and "MODULES" stays null.
			Hashtable callaza_htTemp = new Hashtable();
			
			callaza_htTemp.Add("INDEX", "0");
			callaza_htTemp.Add("MAIN", true);
			// Key of the stored version row. An empty key, or a file version that differs from
			// "AVEREX", makes CALLAZA_m_WriteResultToCompany add a new row.
			callaza_htTemp.Add("PK", callaza_htVersionTable["pk"].ToString());
			callaza_htTemp.Add("ACOD", callaza_sAddOnCode);
			callaza_htTemp.Add("ANAM", callaza_sAddOnName);
			callaza_htTemp.Add("AVER", callaza_sAddOnVersion);
			callaza_htTemp.Add("AVEREX", callaza_sADExistVersion);
			callaza_htTemp.Add("TABLE", callaza_sVersionTable);
			callaza_htTemp.Add("BEFORESQL", "");
			callaza_htTemp.Add("COMPANY_DS", callaza_dsCompanyDataSet);
			callaza_htTemp.Add("COMPANY_CNT", callaza_iCompanyCount);
			callaza_htTemp.Add("COMPANY_OK", callaza_i_clsAddOn.CALLAZA_p_CompanyTestOK);
			callaza_htTemp.Add("COMPANY_FV", callaza_sCompanyVersion);
			callaza_htTemp.Add("SP_DS", callaza_dsSPDataSet);
			callaza_htTemp.Add("SP_CNT", callaza_iSPCount);
			callaza_htTemp.Add("SP_OK", callaza_i_clsAddOn.CALLAZA_p_CompanySPTestOK);
			callaza_htTemp.Add("SP_FV", callaza_sSPVersion);
			callaza_htTemp.Add("OB_DS", callaza_dsOBDataSet);
			callaza_htTemp.Add("OB_CNT", callaza_iOBCount);
			callaza_htTemp.Add("OB_OK", callaza_i_clsAddOn.CALLAZA_p_CompanyOBTestOK);
			callaza_htTemp.Add("OB_FV", callaza_sOBVersion);
			callaza_htTemp.Add("CL_XML", callaza_sCodeListXml);
			callaza_htTemp.Add("CL_XSD", callaza_sCodeListXsd);
			callaza_htTemp.Add("CL_CNT", callaza_iCLCount);
			callaza_htTemp.Add("CL_OK", callaza_i_clsAddOn.CALLAZA_p_CompanyCLTestOK);
			callaza_htTemp.Add("CL_FV", callaza_i_clsAddOn.CALLAZA_p_CompanyCLVersionReq);
			callaza_htTemp.Add("CL_VCLSDT", null);
			callaza_htTemp.Add("CL_VCLSAL", null);
			callaza_htTemp.Add("CL_UDFXML", callaza_sCodeListUdfXml);
			callaza_htTemp.Add("CL_UDFXSD", callaza_sCodeListUdfXsd);
			callaza_htTemp.Add("CL_UDFCNT", callaza_iUDFCount);
			callaza_htTemp.Add("ACTION", "N");
			callaza_htTemp.Add("AKT", "Y");
			callaza_htTemp.Add("OK", false);
			callaza_htTemp.Add("VERSIONS", callaza_alHelp);
			callaza_htTemp.Add("VER2007", null);
			callaza_htTemp.Add("CLASS", callaza_i_clsAddOn);
			callaza_htTemp.Add("START", false);
			// Copies the form-wide flag as it stands at this point. Segment entries later combine
			// it with their own check.
			callaza_htTemp.Add("ENABLED", callaza_i_bEnabled);
			callaza_htTemp.Add("MODULES", null);
			callaza_htTemp.Add("SPECIFIC", null);
			callaza_i_alWork.Add(callaza_htTemp);
			
			// Warns once that the form cannot run.
			if (!callaza_i_bEnabled)
			{
				callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_InitializeResources_04");
				CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
			}
			
			#endregion
		}
		
		/// <summary>
		/// Builds one work entry per segment in the same way as the main entry. It also falls back
		/// to the older version table when the segment table has no row, works out the action for
		/// the current mode, and fills the segment's row items.
		/// </summary>
		private void CALLAZA_m_InitializeResourcesS()
		{
			string callaza_sAddOnCode = "";
			string callaza_sAddOnName = "";
			string callaza_sAddOnVersion = "";
			
			DataSet callaza_dsCompanyDataSet = null;
			DataSet callaza_dsSPDataSet = null;
			DataSet callaza_dsOBDataSet = null;
			DataSet callaza_dsCodeListDataSet = null;
			
			string callaza_sCompanyVersion = "";
			string callaza_sSPVersion = "";
			string callaza_sOBVersion = "";
			string callaza_sCLVersion = "";
			
			int callaza_iCompanyCount = 0;
			int callaza_iSPCount = 0;
			int callaza_iOBCount = 0;
			int callaza_iCLCount = 0;
			int callaza_iUDFCount = 0;
			
			bool callaza_bMandatory = true;
			int callaza_index = 0;
			
			// Segments fill slots 1 to 6 in dictionary order. Only the first segment class of each
			// list is used, and slot numbers must match the CALLAZA_OS/BS/ES item ids.
			if (CALLAZA_p_MainAddOn.CALLAZA_p_Segments.Count > 0)
			{
				foreach (KeyValuePair<string, List<CALLAZA_Segment>> callaza_item in CALLAZA_p_MainAddOn.CALLAZA_p_Segments)
				{
					// Reset for each segment, so only this segment's own code list problems clear
					// it.
					callaza_bMandatory = true;
					callaza_index++;
					CALLAZA.Base.AddOn.CALLAZA_AddOn callaza_clsAddSegm = callaza_item.Value[0].CALLAZA_p_Class;
					
					// Datasets, versions and counts are reset so a segment without a dataset does
					// not inherit the previous segment's values for them.
					callaza_dsCompanyDataSet = null;
					callaza_dsSPDataSet = null;
					callaza_dsOBDataSet = null;
					callaza_dsCodeListDataSet = null;
					
					callaza_sCompanyVersion = "";
					callaza_sSPVersion = "";
					callaza_sOBVersion = "";
					callaza_sCLVersion = "";
					
					callaza_iCompanyCount = 0;
					callaza_iSPCount = 0;
					callaza_iOBCount = 0;
					callaza_iCLCount = 0;
					callaza_iUDFCount = 0;

					if (callaza_clsAddSegm.CALLAZA_p_AddOnDataset != null)
					{
						DataSet callaza_dsAddonDataSet = callaza_clsAddSegm.CALLAZA_p_AddOnDataset;
						callaza_sAddOnName = callaza_clsAddSegm.CALLAZA_p_AddOnName;
						callaza_sAddOnCode = callaza_clsAddSegm.CALLAZA_p_AddOnCode;
						callaza_sAddOnVersion = callaza_clsAddSegm.CALLAZA_p_AddOnDataset.Tables["Addon"].Rows[0]["addonversion"].ToString();
					}
					
					if (callaza_clsAddSegm.CALLAZA_p_CompanyDataset != null)
					{
						callaza_dsCompanyDataSet = callaza_clsAddSegm.CALLAZA_p_CompanyDataset;
						callaza_iCompanyCount = CALLAZA_m_GetPocetPoloziekDB(callaza_dsCompanyDataSet);
						callaza_sCompanyVersion = callaza_dsCompanyDataSet.Tables["Company"].Rows[0]["version"].ToString();
					}
					
					if (callaza_clsAddSegm.CALLAZA_p_SPDataset != null)
					{
						callaza_dsSPDataSet = callaza_clsAddSegm.CALLAZA_p_SPDataset;
						if (callaza_dsSPDataSet.Tables.Contains("procedure"))
						{
							callaza_iSPCount = callaza_iSPCount + callaza_dsSPDataSet.Tables["procedure"].Rows.Count;
						}
						if (callaza_dsSPDataSet.Tables.Contains("function"))
						{
							callaza_iSPCount = callaza_iSPCount + callaza_dsSPDataSet.Tables["function"].Rows.Count;
						}
						if (callaza_dsSPDataSet.Tables.Contains("index"))
						{
							callaza_iSPCount = callaza_iSPCount + callaza_dsSPDataSet.Tables["index"].Rows.Count;
						}
						callaza_sSPVersion = callaza_dsSPDataSet.Tables["SP"].Rows[0]["version"].ToString();
					}
					
					if (callaza_clsAddSegm.CALLAZA_p_OBDataset != null)
					{
						callaza_dsOBDataSet = callaza_clsAddSegm.CALLAZA_p_OBDataset;
						callaza_iOBCount = callaza_dsOBDataSet.Tables["Object"].Rows.Count;
						callaza_sOBVersion = callaza_dsOBDataSet.Tables["OB"].Rows[0]["version"].ToString();
					}
					
    				#region AKTUALIZAČNÝ BLOK
					
					ArrayList callaza_alHelp = new ArrayList();
					
					Hashtable callaza_htVersionTable = new Hashtable();
					// The segment version table is tried first.
					string callaza_sVersionTable = callaza_i_clsAddOn.CALLAZA_p_TableSEGMXX;
					bool callaza_bSpecificVersionTable = CALLAZA_p_Bussiness.CALLAZA_m_CheckVersionTable88(callaza_sVersionTable, callaza_sAddOnCode, false, ref callaza_htVersionTable);
					
					string callaza_sADExistVersion = callaza_htVersionTable["ad"].ToString();
					string callaza_sDBExistVersion = callaza_htVersionTable["db"].ToString();
					string callaza_sSPExistVersion = callaza_htVersionTable["sp"].ToString();
					string callaza_sOBExistVersion = callaza_htVersionTable["ob"].ToString();
					string callaza_sCLExistVersion = callaza_htVersionTable["cl"].ToString();
					string callaza_sCLCExistVersion = callaza_htVersionTable["clc"].ToString();
					string callaza_sActiveExist = callaza_htVersionTable["akt"].ToString();
					
					string callaza_sActionSP = "";
					string callaza_sActionSPLabel = "";
					string callaza_sActiveData = "";
					string callaza_sActionData = "";
					string callaza_sAktivovatData = "";
					string callaza_sSpecific = "";
					DataTable callaza_VER2007dt = null;
					bool callaza_bSpecific2007VersionTable = false;
					
					// If the segment table has no row, the older table (prefix plus "VER") is
					// tried, and its values replace the ones just read.
					if (!callaza_bSpecificVersionTable)
					{
						callaza_sVersionTable = callaza_i_clsAddOn.CALLAZA_p_PrefixNamespace + "VER";
						callaza_bSpecific2007VersionTable = CALLAZA_p_Bussiness.CALLAZA_m_CheckVersionTable2007(callaza_sVersionTable, callaza_sAddOnCode, ref callaza_htVersionTable);
						
						callaza_sADExistVersion = callaza_htVersionTable["ad"].ToString();
						callaza_sDBExistVersion = callaza_htVersionTable["db"].ToString();
						callaza_sSPExistVersion = callaza_htVersionTable["sp"].ToString();
						callaza_sOBExistVersion = callaza_htVersionTable["ob"].ToString();
						callaza_sCLExistVersion = callaza_htVersionTable["cl"].ToString();
						callaza_sCLCExistVersion = callaza_htVersionTable["clc"].ToString();
						callaza_sActiveExist = callaza_htVersionTable["akt"].ToString();
					}
					
					if (!callaza_bSpecificVersionTable)
					{
						if (callaza_bSpecific2007VersionTable)
						{
							// The older rows are kept in VER2007 and copied into the current table
							// by CALLAZA_m_WriteResultToCompany, before the new row.
							callaza_VER2007dt = CALLAZA_p_Bussiness.CALLAZA_m_MoveVersionTable2007(callaza_sVersionTable, callaza_sAddOnCode);
						}
						// The new row always goes to the segment table, whichever table the values
						// came from.
						callaza_sVersionTable = callaza_i_clsAddOn.CALLAZA_p_TableSEGMXX;
					}
					
					// Activation mode picks one action. A segment that was active, has a row in
					// the segment table and is not up to date gets "D" with "SPECIFIC" "Y". Any
					// other segment that is not up to date gets "-". An up-to-date active segment
					// gets "D", and an up-to-date inactive one gets "A" with "AKT" "Y".
					if (callaza_i_sMode == "A")
					{
						callaza_sActiveData = callaza_clsAddSegm.CALLAZA_p_AddOnActive ? callaza_i_sAktivny : callaza_i_sNeaktivny;
						callaza_sActionData = callaza_clsAddSegm.CALLAZA_p_AddOnAllOK ? callaza_i_sAktualny : callaza_i_sNeaktualny;
						
						if (callaza_clsAddSegm.CALLAZA_p_AddOnWasActive & callaza_bSpecificVersionTable & !callaza_clsAddSegm.CALLAZA_p_AddOnAllOK)
						{
							callaza_sActionSP = "D";
							callaza_sActionSPLabel = callaza_i_sDeaktivovat;
							callaza_sAktivovatData = "N";
							callaza_sSpecific = "Y";
						}
						else if (!callaza_clsAddSegm.CALLAZA_p_AddOnAllOK)
						{
							callaza_sActionSP = "-";
							callaza_sActionSPLabel = "-";
						}
						else if (callaza_clsAddSegm.CALLAZA_p_AddOnActive)
						{
							callaza_sActionSP = "D";
							callaza_sActionSPLabel = callaza_i_sDeaktivovat;
							callaza_sAktivovatData = "N";
						}
						else
						{
							callaza_sActionSP = "A";
							callaza_sActionSPLabel = callaza_i_sAktivovat;
							callaza_sAktivovatData = "Y";
						}
					}
					else if (callaza_i_sMode == "M")
					{
						callaza_sActiveData = callaza_clsAddSegm.CALLAZA_p_AddOnActive ? callaza_i_sAktivny : callaza_i_sNeaktivny;
						callaza_sActionData = callaza_clsAddSegm.CALLAZA_p_AddOnAllOK ? callaza_i_sAktualny : callaza_i_sNeaktualny;
						
						if (callaza_clsAddSegm.CALLAZA_p_AddOnAllOK && callaza_clsAddSegm.CALLAZA_p_AddOnActive)
						{
							if (callaza_clsAddSegm.CALLAZA_p_Moduls.Count > 0)
							{
								CALLAZA_p_Items["CALLAZA_BS" + callaza_index.ToString() + "A"].CALLAZA_p_SboItem.Enabled = true;
							}
							else
							{
								CALLAZA_p_Items["CALLAZA_BS" + callaza_index.ToString() + "A"].CALLAZA_p_SboItem.Enabled = false;
							}
						}
						else
						{
							CALLAZA_p_Items["CALLAZA_BS" + callaza_index.ToString() + "A"].CALLAZA_p_SboItem.Enabled = false;
						}
					}
					else if (callaza_i_sMode == "U")
					{
						callaza_sActiveData = callaza_clsAddSegm.CALLAZA_p_AddOnWasActive ? callaza_i_sAktivny : callaza_i_sNeaktivny;
						callaza_sActionData = callaza_clsAddSegm.CALLAZA_p_AddOnAllOK ? callaza_i_sAktualny : callaza_i_sNeaktualny;
						
						if (callaza_clsAddSegm.CALLAZA_p_AddOnAllOK)
						{
							callaza_sActionSP = "-";
							callaza_sActionSPLabel = "-";
						}
						else
						{
							callaza_sActionSP = "U";
							callaza_sActionSPLabel = callaza_i_sAktualizovat;
							callaza_sAktivovatData = callaza_sActiveExist == "Y" ? "Y" : "N";
						}
					}
					
					// Row items follow the pattern CALLAZA_ES<slot><suffix>: N for the name, V2
					// for the file version, A for the state, O for the up-to-date text and V1 for
					// the stored version.
					CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(CALLAZA_p_SboForm, "CALLAZA_ES" + callaza_index.ToString() + "N", callaza_sAddOnName);
					CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(CALLAZA_p_SboForm, "CALLAZA_ES" + callaza_index.ToString() + "V2", callaza_sAddOnVersion);
					CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(CALLAZA_p_SboForm, "CALLAZA_ES" + callaza_index.ToString() + "A", callaza_sActiveData);
					CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(CALLAZA_p_SboForm, "CALLAZA_ES" + callaza_index.ToString() + "O", callaza_sActionData);
					
					// In modes "A" and "U", the checkbox caption names the action, and the box is
					// enabled only when there is an action.
					if (callaza_i_sMode != "M")
					{
						CALLAZA_p_Items["CALLAZA_OS" + callaza_index.ToString() + "A"].CALLAZA_p_SboCheckBox.Caption = callaza_sActionSPLabel;
						
						if (callaza_sActionSP != "-")
						{
							CALLAZA_p_Items["CALLAZA_OS" + callaza_index.ToString() + "A"].CALLAZA_p_SboItem.Enabled = true;
						}
					}
					
					// Stored versions come from whichever table supplied them. With neither table,
					// five empty strings keep VERSIONS at ten items.
					if (callaza_bSpecificVersionTable | callaza_bSpecific2007VersionTable)
					{
						CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(CALLAZA_p_SboForm, "CALLAZA_ES" + callaza_index.ToString() + "V1", callaza_sADExistVersion);
						callaza_alHelp.Add(callaza_sADExistVersion);
						callaza_alHelp.Add(callaza_sDBExistVersion);
						callaza_alHelp.Add(callaza_sSPExistVersion);
						callaza_alHelp.Add(callaza_sOBExistVersion);
						callaza_alHelp.Add(callaza_sCLExistVersion);
					}
					else
					{
						callaza_alHelp.Add("");
						callaza_alHelp.Add("");
						callaza_alHelp.Add("");
						callaza_alHelp.Add("");
						callaza_alHelp.Add("");
					}
					
					callaza_alHelp.Add(callaza_sAddOnVersion);
					callaza_alHelp.Add(callaza_sCompanyVersion);
					callaza_alHelp.Add(callaza_sSPVersion);
					callaza_alHelp.Add(callaza_sOBVersion);
					callaza_alHelp.Add(callaza_clsAddSegm.CALLAZA_p_CompanyCLVersionReq);
					
					#endregion
					
					#region CODE LIST
					
					callaza_iCLCount = 0;
					callaza_iUDFCount = 0;
					string callaza_sCodeListXml = "";
					string callaza_sCodeListXsd = "";
					string callaza_sCodeListUdfXml = "";
					string callaza_sCodeListUdfXsd = "";
					
					if (callaza_clsAddSegm.CALLAZA_p_CompanyCLTestOK == false && callaza_clsAddSegm.CALLAZA_p_CompanyCLVersionReq != "")
					{
						callaza_sCodeListXml = callaza_clsAddSegm.CALLAZA_p_CodeListDirectoryPath + "CodeList_" + CALLAZA_p_MainAddOn.CALLAZA_p_CLCReq + callaza_clsAddSegm.CALLAZA_p_CodeListExtension;
						callaza_sCodeListXsd = callaza_clsAddSegm.CALLAZA_p_SchemaDirectoryPath + "CodeList_" + CALLAZA_p_MainAddOn.CALLAZA_p_CLCReq + callaza_clsAddSegm.CALLAZA_p_SchemaExtension;
						if (File.Exists(callaza_sCodeListXml))
						{
							callaza_dsCodeListDataSet = new DataSet();
							callaza_dsCodeListDataSet.ReadXmlSchema(callaza_sCodeListXsd);
							callaza_dsCodeListDataSet.ReadXml(callaza_sCodeListXml);
							
							if (callaza_dsCodeListDataSet.Tables.Contains("CodeList") && callaza_dsCodeListDataSet.Tables.Contains("SubCodeList") && callaza_dsCodeListDataSet.Tables["CodeList"].Columns.Contains("CLC") && callaza_dsCodeListDataSet.Tables["CodeList"].Columns.Contains("Version") && callaza_dsCodeListDataSet.Tables["CodeList"].Rows.Count > 0)
							{
								string callaza_sCLC = callaza_dsCodeListDataSet.Tables["CodeList"].Rows[0]["CLC"].ToString();
								callaza_sCLVersion = callaza_dsCodeListDataSet.Tables["CodeList"].Rows[0]["Version"].ToString();
								if (callaza_sCLC == CALLAZA_p_MainAddOn.CALLAZA_p_CLCReq)
								{
									if (callaza_sCLVersion == callaza_clsAddSegm.CALLAZA_p_CompanyCLVersionReq)
									{
										foreach (DataTable dt in callaza_dsCodeListDataSet.Tables)
										{
											if (dt.TableName == "SubCodeList")
											{
												foreach (DataRow row in dt.Rows)
												{
													string callaza_sTablename = row["SboTable"].ToString();
													if (callaza_sTablename.IndexOf(callaza_clsAddSegm.CALLAZA_p_PrefixNamespace) != -1 || (callaza_clsAddSegm.CALLAZA_p_PrefixNamespace2 != "" ? callaza_sTablename.IndexOf(callaza_clsAddSegm.CALLAZA_p_PrefixNamespace2) != -1 : false))
													{
														callaza_iCLCount += CALLAZA_m_ParseInt(row["Records"].ToString()) + 1;
													}
												}
											}
										}
									}
									else
									{
										callaza_bMandatory = false;
										callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_InitializeResourcesS_03");
										CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg + "\r\n" + callaza_sCodeListXml, 1, "", "", "");
									}
								}
								else
								{
									callaza_bMandatory = false;
									callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_InitializeResourcesS_02");
									CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg + "\r\n" + callaza_sCodeListXml, 1, "", "", "");
								}
							}
							
							callaza_dsCodeListDataSet.Dispose();
							callaza_dsCodeListDataSet = null;
						}
						else
						{
							callaza_bMandatory = false;
							callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_InitializeResourcesS_01");
							CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg + "\r\n" + callaza_sCodeListXml, 1, "", "", "");
						}
						
						callaza_sCodeListUdfXml = callaza_clsAddSegm.CALLAZA_p_CodeListUdfDirectoryPath + "ComboUdf_" + CALLAZA_p_MainAddOn.CALLAZA_p_CLCReq + callaza_clsAddSegm.CALLAZA_p_CodeListExtension;
						callaza_sCodeListUdfXsd = callaza_clsAddSegm.CALLAZA_p_SchemaDirectoryPath + "ComboUdf_" + CALLAZA_p_MainAddOn.CALLAZA_p_CLCReq + callaza_clsAddSegm.CALLAZA_p_SchemaExtension;
						if (File.Exists(callaza_sCodeListUdfXml))
						{
							callaza_dsCodeListDataSet = new DataSet();
							callaza_dsCodeListDataSet.ReadXmlSchema(callaza_sCodeListUdfXsd);
							callaza_dsCodeListDataSet.ReadXml(callaza_sCodeListUdfXml);
							
							if (callaza_dsCodeListDataSet.Tables.Contains("UDF"))
							{
								callaza_iUDFCount = callaza_iUDFCount + callaza_dsCodeListDataSet.Tables["UDF"].Rows.Count;
							}
							
							callaza_dsCodeListDataSet.Dispose();
							callaza_dsCodeListDataSet = null;
						}
					}
					
					#endregion
					
					#region BeforeSQL
					
					// An optional SQL script per segment, read from the file named after this
					// form. A missing file or a read error leaves the script empty, and the
					// before-SQL step is then skipped.
					string callaza_sBeforeSQLFile = callaza_clsAddSegm.CALLAZA_p_SqlSourceDirectoryPath + "CALLAZA_DBGENERX" + callaza_clsAddSegm.CALLAZA_p_SqlSourceExtension;			
					string callaza_sBeforeSQL = "";
						
					if (File.Exists(callaza_sBeforeSQLFile))
					{
						try
						{
							callaza_sBeforeSQL = callaza_clsAddSegm.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(callaza_sBeforeSQLFile);
						}
						catch
						{
						}
					}
					
					#endregion

					Hashtable callaza_htTemp = new Hashtable();
	
					callaza_htTemp.Add("INDEX", callaza_index.ToString());
					callaza_htTemp.Add("MAIN", false);
					// Only a row in the segment table gives a key. With values from the older
					// table the key is empty, so the first successful run adds a new row.
					callaza_htTemp.Add("PK", callaza_bSpecificVersionTable ? callaza_htVersionTable["pk"].ToString() : "");
					callaza_htTemp.Add("ACOD", callaza_sAddOnCode);
					callaza_htTemp.Add("ANAM", callaza_sAddOnName);
					callaza_htTemp.Add("AVER", callaza_sAddOnVersion);
					callaza_htTemp.Add("AVEREX", callaza_sADExistVersion);
					callaza_htTemp.Add("TABLE", callaza_sVersionTable);
					callaza_htTemp.Add("BEFORESQL", callaza_sBeforeSQL);
					callaza_htTemp.Add("COMPANY_DS", callaza_dsCompanyDataSet);
					callaza_htTemp.Add("COMPANY_CNT", callaza_iCompanyCount);
					callaza_htTemp.Add("COMPANY_OK", callaza_clsAddSegm.CALLAZA_p_CompanyTestOK);
					callaza_htTemp.Add("COMPANY_FV", callaza_sCompanyVersion);
					callaza_htTemp.Add("SP_DS", callaza_dsSPDataSet);
					callaza_htTemp.Add("SP_CNT", callaza_iSPCount);
					callaza_htTemp.Add("SP_OK", callaza_clsAddSegm.CALLAZA_p_CompanySPTestOK);
					callaza_htTemp.Add("SP_FV", callaza_sSPVersion);
					callaza_htTemp.Add("OB_DS", callaza_dsOBDataSet);
					callaza_htTemp.Add("OB_CNT", callaza_iOBCount);
					callaza_htTemp.Add("OB_OK", callaza_clsAddSegm.CALLAZA_p_CompanyOBTestOK);
					callaza_htTemp.Add("OB_FV", callaza_sOBVersion);
					callaza_htTemp.Add("CL_XML", callaza_sCodeListXml);
					callaza_htTemp.Add("CL_XSD", callaza_sCodeListXsd);
					callaza_htTemp.Add("CL_CNT", callaza_iCLCount);
					callaza_htTemp.Add("CL_OK", callaza_clsAddSegm.CALLAZA_p_CompanyCLTestOK);
					callaza_htTemp.Add("CL_FV", callaza_clsAddSegm.CALLAZA_p_CompanyCLVersionReq);
					callaza_htTemp.Add("CL_VCLSDT", null);
					callaza_htTemp.Add("CL_VCLSAL", null);
					callaza_htTemp.Add("CL_UDFXML", callaza_sCodeListUdfXml);
					callaza_htTemp.Add("CL_UDFXSD", callaza_sCodeListUdfXsd);
					callaza_htTemp.Add("CL_UDFCNT", callaza_iUDFCount);
					callaza_htTemp.Add("ACTION", callaza_sActionSP);
					callaza_htTemp.Add("AKT", callaza_sAktivovatData);
					callaza_htTemp.Add("OK", false);
					callaza_htTemp.Add("VERSIONS", callaza_alHelp);
					callaza_htTemp.Add("VER2007", callaza_VER2007dt);
					callaza_htTemp.Add("CLASS", callaza_clsAddSegm);
					callaza_htTemp.Add("START", false);
					// A segment entry is enabled only if the form is enabled and the segment's own
					// code list check passed.
					callaza_htTemp.Add("ENABLED", callaza_i_bEnabled && callaza_bMandatory);
					callaza_htTemp.Add("MODULES", null);
					callaza_htTemp.Add("SPECIFIC", callaza_sSpecific);
					callaza_i_alWork.Add(callaza_htTemp);
					
					// The caption and checkbox are changed after the entry was added. The stored
					// "ACTION" keeps the value chosen above, while in modes "A" and "U" the slot
					// shows "-" and its checkbox is disabled.
					if (!callaza_bMandatory)
					{
						callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_InitializeResourcesS_04");
						callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", callaza_clsAddSegm.CALLAZA_p_AddOnName);
						CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
						callaza_sActionSP = "-";
						if (callaza_i_sMode != "M")
						{
							CALLAZA_p_Items["CALLAZA_OS" + callaza_index.ToString() + "A"].CALLAZA_p_SboItem.Enabled = false;
							CALLAZA_p_Items["CALLAZA_OS" + callaza_index.ToString() + "A"].CALLAZA_p_SboCheckBox.Caption = callaza_sActionSP;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Counts one unit per row of "Table" plus one per child row reached through the
		/// "Table_Column" relation. Example: two tables with 5 and 3 columns give 5 + 1 + 3 + 1 =
		/// 10. The dataset must contain that table and relation, or this throws.
		/// </summary>
		private int CALLAZA_m_GetPocetPoloziekDB(DataSet callaza_a_dsCompanyDataSet)
		{
			int callaza_iPocetPoloziek = 0;
			
			string callaza_sRelation = "Table_Column";
			foreach (DataRow dataRowTable in callaza_a_dsCompanyDataSet.Tables["Table"].Rows)
			{
				DataRow[] callaza_agrdrColumn = dataRowTable.GetChildRows(callaza_sRelation);
				
				for (int i = 0; i < callaza_agrdrColumn.Length; i++)
				{
					callaza_iPocetPoloziek = callaza_iPocetPoloziek + 1;
				}
				callaza_iPocetPoloziek = callaza_iPocetPoloziek + 1;
			}
			
			return callaza_iPocetPoloziek;
		}


		/// <summary>
		/// Starts an upgrade run on a worker thread. The form goes to OK mode in
		/// CALLAZA_m_InitItems and back to update mode here; the worker returns it to OK mode when
		/// it ends.
		/// </summary>
		private void CALLAZA_m_DBGenerator()
		{
			try
			{
				CALLAZA_m_InitItems();
				// The worker shares the form, the work list and the generator fields with event
				// handlers such as the cancel button.
				callaza_i_WorkThread = new System.Threading.Thread(CALLAZA_m_AktualizaciaFirmy);
				callaza_i_WorkThread.Start();
				CALLAZA_m_ModeUpdate();
			}
			catch (System.Exception e)
			{
				throw e;
			}
		}
		
		/// <summary>
		/// Clears the status box, the progress bar and the CALLAZA_EPB value, and puts the form in
		/// OK mode.
		/// </summary>
		private void CALLAZA_m_InitItems()
		{
			try
			{
				callaza_DBGENER_sboEPS = (EditText)CALLAZA_p_SboForm.Items.Item("CALLAZA_EPS").Specific;
				callaza_DBGENER_sboEPS.String = "";
				callaza_i_clsProgressBar.CALLAZA_m_Restore();
				CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(CALLAZA_p_SboForm, "CALLAZA_EPB", "");
				
				CALLAZA_m_ModeOk();
			}
			catch (System.Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// Worker body of an upgrade run. It totals the progress units and opens the log, then runs
		/// the step chain and writes a version row for the main entry and each ticked segment,
		/// stopping early on cancel. On success it updates the row items and the main add-on's
		/// completion flags; on failure it locks the remaining checkboxes.
		/// </summary>
		private void CALLAZA_m_AktualizaciaFirmy()
		{
			try
			{
				// OK and Cancel stay disabled for the whole run.
				CALLAZA_m_SwitchItemEnable("1", false);
				CALLAZA_m_SwitchItemEnable("2", false);

				// No step runs unless the add-on's localization check passed.
				if (CALLAZA_p_AddOn.CALLAZA_p_CLCTestOK)
				{
					callaza_i_iProcessMessageWidth = 50;
					
					// Switched off before metadata is created and not switched on again by this
					// method, so it stays off until the form closes.
					CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MetadataAutoRefresh = false;
					string callaza_sIndex = "";
					
					int callaza_iStart;
					bool callaza_bIsFirstStep; bool callaza_bBeforeSqlOK; bool callaza_bStructureOK; bool callaza_bStoredProcsOK; bool callaza_bObjectsOK; bool callaza_bBatchOK; bool callaza_bCodeListOK; bool callaza_bAfterActionsOK; bool callaza_bModulsOK; bool callaza_bRptsOK; bool callaza_bRptMenusOK;
					
					int callaza_iCompanyCount = 0;
					// Running progress position. It is passed by ref through all steps and
					// entries, so the bar keeps rising across parts.
					int callaza_iSPObCount = 0;

					// Totals the progress units of the parts that still need work. Example: the
					// main entry with COMPANY_CNT 40 and SP_CNT 12 and its objects already OK
					// gives 52. A ticked segment that needs only its code list, with CL_CNT 121
					// and CL_UDFCNT 4, adds 125, making 177. Every step reports against this
					// total.
					foreach (Hashtable callaza_htTemp in callaza_i_alWork)
					{
						callaza_sIndex = callaza_htTemp["INDEX"].ToString();
						if ((bool)callaza_htTemp["MAIN"] || (CALLAZA_p_Items["CALLAZA_OS" + callaza_sIndex + "A"].CALLAZA_p_SboCheckBox.Checked && callaza_htTemp["ACTION"].ToString() != "-"))
						{
							if ((bool)callaza_htTemp["ENABLED"])
							{
								if (!(bool)callaza_htTemp["COMPANY_OK"])
								{
									callaza_iCompanyCount = callaza_iCompanyCount + (int)callaza_htTemp["COMPANY_CNT"];
								}
								if (!(bool)callaza_htTemp["SP_OK"])
								{
									callaza_iCompanyCount = callaza_iCompanyCount + (int)callaza_htTemp["SP_CNT"];
								}
								if (!(bool)callaza_htTemp["OB_OK"])
								{
									callaza_iCompanyCount = callaza_iCompanyCount + (int)callaza_htTemp["OB_CNT"];
								}
								if (!(bool)callaza_htTemp["CL_OK"])
								{
									callaza_iCompanyCount = callaza_iCompanyCount + (int)callaza_htTemp["CL_CNT"] + (int)callaza_htTemp["CL_UDFCNT"];
								}
							}
						}
					}

					// The first run creates a new log. The argument is false only when a path is
					// still set, in which case the log is appended. If the file cannot be opened,
					// no step runs.
					if (CALLAZA_m_CreateLog(callaza_i_sLogFile == ""))
					{
						bool callaza_bAllSucceeded = true;
						CALLAZA.Base.AddOn.CALLAZA_AddOn callaza_clsTempAddSeg = null;
						string      callaza_sAttachments = "";
						foreach (Hashtable callaza_htTemp in callaza_i_alWork)
						{
							callaza_sIndex = callaza_htTemp["INDEX"].ToString();
							// The main entry is always processed; a segment is processed only when
							// its checkbox is ticked and it has an action.
							if ((bool)callaza_htTemp["MAIN"] || (CALLAZA_p_Items["CALLAZA_OS" + callaza_sIndex + "A"].CALLAZA_p_SboCheckBox.Checked && callaza_htTemp["ACTION"].ToString() != "-"))
							{
								if (!(bool)callaza_htTemp["MAIN"])
								{
									// Only segments enable the cancel button.
									CALLAZA_m_SwitchItemEnable("CALLAZA_BST", true);
								}
								
								// Per-entry state: callaza_iStart counts the steps started, so
								// "START" is true only for the first step that actually runs for
								// this entry. Every step flag starts true, so a skipped step does
								// not block later ones.
								callaza_iStart = 0;
								callaza_bIsFirstStep = true; callaza_bBeforeSqlOK = true; callaza_bStructureOK = true; callaza_bStoredProcsOK = true; callaza_bObjectsOK = true; callaza_bBatchOK = true; callaza_bCodeListOK = true; callaza_bAfterActionsOK = true; callaza_bModulsOK = true; callaza_bRptsOK = true; callaza_bRptMenusOK = true;
								
								callaza_clsTempAddSeg = (CALLAZA.Base.AddOn.CALLAZA_AddOn)callaza_htTemp["CLASS"];
								
								callaza_i_sMessageIdent = (string)callaza_htTemp["ANAM"] + " :: ";
								CALLAZA_m_ProgressMessage(callaza_i_sMessageIdent);
								
								#region BEFORE SQL SCRIPT
								
								// Steps run in a fixed order: before-SQL, structure, procedures,
								// objects, batch actions, code list, after-actions, modules,
								// reports, report menus. Each runs only if every earlier flag is
								// true. A failed step stops the rest of this entry but not the
								// following entries.
								if ((string)callaza_htTemp["BEFORESQL"] != "")
								{
									callaza_i_bAction = true;
									callaza_bBeforeSqlOK = false;
									callaza_bIsFirstStep = callaza_iStart == 0;
									callaza_iStart++;
									callaza_htTemp["START"] = callaza_bIsFirstStep;
									callaza_bBeforeSqlOK = CALLAZA_m_BeforeSQLActions(callaza_clsTempAddSeg, callaza_htTemp);
								}
								
								#endregion
								
								#region ZALOZENIE STRUKTURY
								
								// The structure is built only when the company structure test did
								// not pass.
								if (callaza_bBeforeSqlOK && !(bool)callaza_htTemp["COMPANY_OK"])
								{
									callaza_i_bAction = true;
									callaza_bStructureOK = false;
									callaza_bIsFirstStep = callaza_iStart == 0;
									callaza_iStart++;
									callaza_htTemp["START"] = callaza_bIsFirstStep;
									callaza_bStructureOK = CALLAZA_m_GenerateStructureDB(callaza_clsTempAddSeg, callaza_htTemp, callaza_iCompanyCount, ref callaza_iSPObCount);
								}
								
								#endregion
								
								#region ZALOZENIE ULOZENYCH PROCEDUR
								
								// Procedures run only when the file has a version and the
								// procedure test did not pass.
								if (callaza_bBeforeSqlOK && callaza_bStructureOK && (string)callaza_htTemp["SP_FV"] != string.Empty && !(bool)callaza_htTemp["SP_OK"])
								{
									callaza_i_bAction = true;
									callaza_bStoredProcsOK = false;
									callaza_bIsFirstStep = callaza_iStart == 0;
									callaza_iStart++;
									callaza_htTemp["START"] = callaza_bIsFirstStep;
									callaza_bStoredProcsOK = CALLAZA_m_GenerateStoredProcedures(callaza_clsTempAddSeg, callaza_htTemp, callaza_iCompanyCount, ref callaza_iSPObCount);
								}
								
								#endregion
								
								#region ZALOZENIE OBJEKTOV
								
								if (callaza_bBeforeSqlOK && callaza_bStructureOK && callaza_bStoredProcsOK && (string)callaza_htTemp["OB_FV"] != string.Empty && !(bool)callaza_htTemp["OB_OK"])
								{
									callaza_i_bAction = true;
									callaza_bObjectsOK = false;
									callaza_bIsFirstStep = callaza_iStart == 0;
									callaza_iStart++;
									callaza_htTemp["START"] = callaza_bIsFirstStep;
									callaza_bObjectsOK = CALLAZA_m_GenerateObjects(callaza_clsTempAddSeg, callaza_htTemp, callaza_iCompanyCount, ref callaza_iSPObCount);
								}
								
								#endregion
								
								#region AKCIE A TRANSAKCIE SQL SCRIPT
								
								// Batch actions, after-actions, modules, reports and report menus
								// have no test of their own. They run whenever all earlier steps
								// succeeded and decide inside whether there is work.
								if (callaza_bBeforeSqlOK && callaza_bStructureOK && callaza_bStoredProcsOK && callaza_bObjectsOK)
								{
									callaza_i_bAction = true;
									callaza_bBatchOK = false;
									callaza_bIsFirstStep = callaza_iStart == 0;
									callaza_iStart++;
									callaza_htTemp["START"] = callaza_bIsFirstStep;
									callaza_bBatchOK = CALLAZA_m_BatchActions(callaza_clsTempAddSeg, callaza_htTemp);
								}
								
								#endregion
								
								#region ULOZENIE VALUE ZOZNAMU
								
								// The code list is imported only when a version is required and
								// the company code list test did not pass.
								if (callaza_bBeforeSqlOK && callaza_bStructureOK && callaza_bStoredProcsOK && callaza_bObjectsOK && callaza_bBatchOK && (string)callaza_htTemp["CL_FV"] != string.Empty && !(bool)callaza_htTemp["CL_OK"])
								{
									callaza_i_bAction = true;
									callaza_bCodeListOK = false;
									callaza_bIsFirstStep = callaza_iStart == 0;
									callaza_iStart++;
									callaza_htTemp["START"] = callaza_bIsFirstStep;
									callaza_bCodeListOK = CALLAZA_m_ImportCodeList(callaza_clsTempAddSeg, callaza_htTemp, callaza_iCompanyCount, ref callaza_iSPObCount);
								}
								
								#endregion
								
								#region PO SQL SCRIPT
								
								if (callaza_bBeforeSqlOK && callaza_bStructureOK && callaza_bStoredProcsOK && callaza_bObjectsOK && callaza_bBatchOK && callaza_bCodeListOK)
								{
									callaza_i_bAction = true;
									callaza_bAfterActionsOK = false;
									callaza_bIsFirstStep = callaza_iStart == 0;
									callaza_iStart++;
									callaza_htTemp["START"] = callaza_bIsFirstStep;
									callaza_bAfterActionsOK = CALLAZA_m_AfterActions(callaza_clsTempAddSeg, callaza_htTemp);
								}
								
								#endregion
								
								#region NASTAVENIE MODULOV
								
								if (callaza_bBeforeSqlOK && callaza_bStructureOK && callaza_bStoredProcsOK && callaza_bObjectsOK && callaza_bBatchOK && callaza_bCodeListOK && callaza_bAfterActionsOK)
								{
									callaza_i_bAction = true;
									callaza_bModulsOK = false;
									callaza_bIsFirstStep = callaza_iStart == 0;
									callaza_iStart++;
									callaza_htTemp["START"] = callaza_bIsFirstStep;
									callaza_bModulsOK = CALLAZA_m_SetModuls(callaza_clsTempAddSeg, callaza_htTemp);
								}
								
								#endregion
								
								#region NASTAVENIE REPORTOV
								
								if (callaza_bBeforeSqlOK && callaza_bStructureOK && callaza_bStoredProcsOK && callaza_bObjectsOK && callaza_bBatchOK && callaza_bCodeListOK && callaza_bAfterActionsOK && callaza_bModulsOK)
								{
									callaza_i_bAction = true;
									callaza_bRptsOK = false;
									callaza_bIsFirstStep = callaza_iStart == 0;
									callaza_iStart++;
									callaza_htTemp["START"] = callaza_bIsFirstStep;
									callaza_bRptsOK = CALLAZA_m_SetRpts(callaza_clsTempAddSeg, callaza_htTemp);
								}
								
								#endregion
								
								#region NASTAVENIE REPORTOV SAP MENU
								
								if (callaza_bBeforeSqlOK && callaza_bStructureOK && callaza_bStoredProcsOK && callaza_bObjectsOK && callaza_bBatchOK && callaza_bCodeListOK && callaza_bAfterActionsOK && callaza_bModulsOK && callaza_bRptsOK)
								{
									callaza_i_bAction = true;
									callaza_bRptMenusOK = false;
									callaza_bIsFirstStep = callaza_iStart == 0;
									callaza_iStart++;
									callaza_htTemp["START"] = callaza_bIsFirstStep;
									callaza_bRptMenusOK = CALLAZA_m_SetRptSAPMenus(callaza_clsTempAddSeg, callaza_htTemp);
								}
								
								#endregion
								
								// A version row is written only after every step succeeded, and a
								// failed write also clears callaza_bAllSucceeded. The attachments
								// string is then passed by ref to the mail preparation for this
								// part.
								if (callaza_bBeforeSqlOK && callaza_bStructureOK && callaza_bStoredProcsOK && callaza_bObjectsOK && callaza_bBatchOK && callaza_bCodeListOK && callaza_bAfterActionsOK && callaza_bModulsOK && callaza_bRptsOK && callaza_bRptMenusOK)
								{
									callaza_bAllSucceeded &= CALLAZA_m_WriteResultToCompany(callaza_clsTempAddSeg, callaza_htTemp);
									
									CALLAZA_p_Bussiness.m_PrepareUpgradeMail((bool)callaza_htTemp["MAIN"], ref callaza_clsTempAddSeg, ref callaza_sAttachments);
								}
								else
								{
									callaza_bAllSucceeded = false;
								}
							}
							else if (!(bool)callaza_htTemp["MAIN"])
							{
								CALLAZA_p_Items["CALLAZA_OS" + callaza_sIndex + "A"].CALLAZA_p_SboItem.Enabled = false;
							}
							// Cancel is checked after each entry, so the current entry finishes
							// its chain first.
							if (callaza_i_bStorno)
							{
								break;
							}
						}

						// On success, every entry is marked fully up to date in memory, and the
						// upgrade mail is sent if attachments were collected.
						if (callaza_bAllSucceeded)
						{
							if (callaza_sAttachments != "")
							{
								CALLAZA_p_Bussiness.m_SendUpgradeMail(callaza_sAttachments);
							}

							// The main entry sets both flags from its own state; each segment then
							// ANDs into the first and ORs into the second. Example: main up to
							// date, segment 1 up to date, segment 2 was active but is not up to
							// date. This gives all upgraded false and not completed true.
							bool callaza_bAllSegmentsUpgraded = false;
							bool callaza_bUpgradeNotCompleted = true;
							foreach (Hashtable callaza_htTemp in callaza_i_alWork)
							{
								callaza_clsTempAddSeg = (CALLAZA.Base.AddOn.CALLAZA_AddOn)callaza_htTemp["CLASS"];
								
								callaza_htTemp["START"] = false;
								
								// Every entry, ticked or not, is marked as passing all tests, so a
								// further run in this form counts no progress units for it.
								callaza_htTemp["COMPANY_OK"] = true;
								callaza_htTemp["SP_OK"] = true;
								callaza_htTemp["OB_OK"] = true;
								callaza_htTemp["CL_OK"] = true;
								
								if ((bool)callaza_htTemp["MAIN"])
								{
									callaza_bAllSegmentsUpgraded = callaza_clsTempAddSeg.CALLAZA_p_AddOnAllOK;
									callaza_bUpgradeNotCompleted = !callaza_clsTempAddSeg.CALLAZA_p_AddOnAllOK;
									CALLAZA_p_Items["CALLAZA_EAD1"].CALLAZA_p_ValueConverted = (string)callaza_htTemp["AVER"];
									// "AVEREX" follows "AVER", so a later run in this form finds
									// no version change to write for the main add-on.
									callaza_htTemp["AVEREX"] = callaza_htTemp["AVER"];
								}
								else
								{
									callaza_bAllSegmentsUpgraded &= callaza_clsTempAddSeg.CALLAZA_p_AddOnAllOK;
									callaza_bUpgradeNotCompleted |= callaza_clsTempAddSeg.CALLAZA_p_AddOnWasActive && !callaza_clsTempAddSeg.CALLAZA_p_AddOnAllOK;
									if (callaza_htTemp["ACTION"].ToString() != "-")
									{
										callaza_sIndex = callaza_htTemp["INDEX"].ToString();
										// Ticked segments show the new version and are marked up
										// to date, and their checkbox is cleared, emptied of its
										// caption and disabled.
										if (CALLAZA_p_Items["CALLAZA_OS" + callaza_sIndex + "A"].CALLAZA_p_SboCheckBox.Checked)
										{
											callaza_htTemp["AVEREX"] = callaza_htTemp["AVER"];
											CALLAZA_p_Items["CALLAZA_ES" + callaza_sIndex + "V1"].CALLAZA_p_ValueConverted = (string)callaza_htTemp["AVER"];
											CALLAZA_p_Items["CALLAZA_OS" + callaza_sIndex + "A"].CALLAZA_p_ValueConverted = "N";
											CALLAZA_p_Items["CALLAZA_OS" + callaza_sIndex + "A"].CALLAZA_p_SboCheckBox.Caption = "";
											CALLAZA_p_Items["CALLAZA_ES" + callaza_sIndex + "O"].CALLAZA_p_ValueConverted = callaza_i_sAktualny;
											CALLAZA_p_Items["CALLAZA_OS" + callaza_sIndex + "A"].CALLAZA_p_SboItem.Enabled = false;
										}
									}
								}
							}
							// CALLAZA_p_AllSegmentsUpgraded decides on close whether the upgrade
							// menu entries are removed.
							CALLAZA_p_MainAddOn.CALLAZA_p_AllSegmentsUpgraded = callaza_bAllSegmentsUpgraded;
							CALLAZA_p_MainAddOn.CALLAZA_p_UpgradeNotCompleted = callaza_bUpgradeNotCompleted;

							callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_AktualizaciaFirmy_01");

							CALLAZA_UpgradeLog.CALLAZA_m_WriteLog(callaza_i_swLog, callaza_i_clsAddOn, "\r\n" + callaza_i_sErrMsg);
							
							CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
							CALLAZA_m_ModeOk();
						}
						else
						{
                            // After a failure, every segment checkbox that is still enabled is
                            // cleared, emptied of its caption and disabled, so nothing further can
                            // be chosen in this form.
                            foreach (Hashtable callaza_htTemp in callaza_i_alWork)
							{
								if (!(bool)callaza_htTemp["MAIN"] && callaza_htTemp["ACTION"].ToString() != "-")
								{
									callaza_sIndex = callaza_htTemp["INDEX"].ToString();
									if (CALLAZA_p_Items["CALLAZA_OS" + callaza_sIndex + "A"].CALLAZA_p_SboItem.Enabled)
									{
										CALLAZA_p_Items["CALLAZA_OS" + callaza_sIndex + "A"].CALLAZA_p_ValueConverted = "N";
										CALLAZA_p_Items["CALLAZA_OS" + callaza_sIndex + "A"].CALLAZA_p_SboCheckBox.Caption = "";
										CALLAZA_p_Items["CALLAZA_OS" + callaza_sIndex + "A"].CALLAZA_p_SboItem.Enabled = false;
									}
								}
							}
								
							callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_AktualizaciaFirmy_02");

							CALLAZA_UpgradeLog.CALLAZA_m_WriteLog(callaza_i_swLog, callaza_i_clsAddOn, "\r\n" + callaza_i_sErrMsg);
								
							// The message ends with the log path, read before CALLAZA_m_CloseLog
							// empties it.
							callaza_i_sErrMsg = callaza_i_sErrMsg + "\r\n" + CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_AktualizaciaFirmy_03");
							callaza_i_sErrMsg = callaza_i_sErrMsg + callaza_i_sLogFile;
							CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
						}

						CALLAZA_m_CloseLog();
					}
				}

				// Buttons are re-enabled and the progress fields cleared whether or not the
				// codebase branch ran, including when CALLAZA_p_CLCTestOK was false.
				CALLAZA_m_SwitchItemEnable("1", true);
				CALLAZA_m_SwitchItemEnable("2", true);
				CALLAZA_m_SwitchItemEnable("CALLAZA_BST", false);
				CALLAZA_m_InitItems();
			}
			catch (System.Exception e)
			{
				CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(e.Message, 1, "", "", "");
			}
		}

		/// <summary>
		/// Runs the segment's before-SQL text through the segment's business object, in a "PRIMARY
		/// UPDATE" log section, and returns whether it succeeded. A failure is logged and shown; an
		/// exception is rethrown to the worker's catch.
		/// </summary>
		private bool CALLAZA_m_BeforeSQLActions(CALLAZA.Base.AddOn.CALLAZA_AddOn callaza_a_clsAddSegm, Hashtable callaza_a_htTemp)
		{
			bool callaza_bReturn = false;

			try
			{
				CALLAZA_UpgradeLog.CALLAZA_m_StartLog(callaza_i_swLog, callaza_a_clsAddSegm, callaza_a_htTemp, "PRIMARY UPDATE");

				callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_BeforeSQLActions_01");
				CALLAZA_m_ProgressMessage(callaza_i_sMessageIdent + callaza_i_sErrMsg);

				string callaza_sErrorMessage = "";
				callaza_bReturn = callaza_a_clsAddSegm.CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand((string)callaza_a_htTemp["BEFORESQL"], out callaza_sErrorMessage);
				
				if (callaza_bReturn)
				{
					CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(callaza_i_swLog, callaza_i_clsAddOn, callaza_i_iProcessMessageWidth, "BeforeSQLActions" + callaza_i_sDistance + callaza_i_sGenOK, callaza_i_sDistance);
				}
				else
				{
					CALLAZA_UpgradeLog.CALLAZA_m_ErrorWriteLog(callaza_i_swLog, callaza_i_clsAddOn, callaza_sErrorMessage);
					CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_sErrorMessage, 1, "", "", "");
				}
			}
			catch (System.Exception e)
			{
				throw e;
			}

			return callaza_bReturn;
		}
		
		/// <summary>
		/// Creates the structure for one part with a fresh generator that writes into the shared
		/// log. The generator gets the localized result texts, reports progress through
		/// CALLAZA_m_OnInsertingDB, and receives the run total and the running position by ref. In
		/// finally the handler is removed and the field cleared, so the cancel button no longer
		/// reaches it; exceptions are rethrown.
		/// </summary>
		private bool CALLAZA_m_GenerateStructureDB(CALLAZA.Base.AddOn.CALLAZA_AddOn callaza_a_clsAddSegm, Hashtable callaza_a_htTemp, int callaza_a_iMaxCounter, ref int callaza_a_iIncrementCount)
		{
			bool callaza_bReturn = false;
			callaza_i_clsDBGenerSQL = null;

			try
			{
				callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_GenerateStructureDB_01");
				CALLAZA_m_ProgressMessage(callaza_i_sMessageIdent + callaza_i_sErrMsg);

				callaza_i_clsDBGenerSQL = new CALLAZA_DBGenerSQL(callaza_a_clsAddSegm, CALLAZA_p_SboCompany, ref callaza_i_swLog);
				// Each new generator starts uncanceled, even after a cancel in an earlier step.
				// Only callaza_i_bStorno carries a cancel across steps.
				callaza_i_clsDBGenerSQL.CALLAZA_p_Storno = false;
				callaza_i_clsDBGenerSQL.CALLAZA_p_ProcessMessageWidth = callaza_i_iProcessMessageWidth;
				callaza_i_clsDBGenerSQL.CALLAZA_p_Exist = callaza_i_sExist;
				callaza_i_clsDBGenerSQL.CALLAZA_p_GenOK = callaza_i_sGenOK;
				callaza_i_clsDBGenerSQL.CALLAZA_p_ModOK = callaza_i_sModOK;
				callaza_i_clsDBGenerSQL.CALLAZA_p_NotModOK = callaza_i_sNotModOK;
				callaza_i_clsDBGenerSQL.CALLAZA_p_GenChyba = callaza_i_sGenChyba;
				callaza_i_clsDBGenerSQL.CALLAZA_p_GenStorno = callaza_i_sStorno;

				callaza_i_clsDBGenerSQL.callaza_Inserting += new CALLAZA.Base.DBGenerSql.callaza_InsertingEventHandler(CALLAZA_m_OnInsertingDB);
				callaza_bReturn = callaza_i_clsDBGenerSQL.CALLAZA_m_DBGenerCompany(callaza_a_htTemp, callaza_a_iMaxCounter, ref callaza_a_iIncrementCount);
			}
			catch (System.Exception e)
			{
				callaza_bReturn = false;
				throw e;
			}
			finally
			{
				if (callaza_i_clsDBGenerSQL != null)
				{
					callaza_i_clsDBGenerSQL.callaza_Inserting -= new CALLAZA.Base.DBGenerSql.callaza_InsertingEventHandler(CALLAZA_m_OnInsertingDB);
					callaza_i_clsDBGenerSQL = null;
				}
				GC.Collect();
			}

			return callaza_bReturn;
		}

		/// <summary>
		/// Follows the same pattern as the structure step, calling the procedures generator. The
		/// out argument receives a message prefix from the generator.
		/// </summary>
		private bool CALLAZA_m_GenerateStoredProcedures(CALLAZA.Base.AddOn.CALLAZA_AddOn callaza_a_clsAddSegm, Hashtable callaza_a_htTemp, int callaza_a_iMaxCounter, ref int callaza_a_iIncrementCount)
		{
			bool callaza_bReturn = false;
			string callaza_sMessageIdent = string.Empty;
			callaza_i_clsDBGenerSQL = null;

			try
			{	
				callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_GenerateStoredProcedures_01");
				CALLAZA_m_ProgressMessage(callaza_i_sMessageIdent + callaza_i_sErrMsg);

				callaza_i_clsDBGenerSQL = new CALLAZA_DBGenerSQL(callaza_a_clsAddSegm, CALLAZA_p_SboCompany, ref callaza_i_swLog);
				callaza_i_clsDBGenerSQL.CALLAZA_p_Storno = false;
				callaza_i_clsDBGenerSQL.CALLAZA_p_ProcessMessageWidth = callaza_i_iProcessMessageWidth;
				callaza_i_clsDBGenerSQL.CALLAZA_p_Exist = callaza_i_sExist;
				callaza_i_clsDBGenerSQL.CALLAZA_p_GenOK = callaza_i_sGenOK;
				callaza_i_clsDBGenerSQL.CALLAZA_p_ModOK = callaza_i_sModOK;
				callaza_i_clsDBGenerSQL.CALLAZA_p_NotModOK = callaza_i_sNotModOK;
				callaza_i_clsDBGenerSQL.CALLAZA_p_GenChyba = callaza_i_sGenChyba;
				callaza_i_clsDBGenerSQL.CALLAZA_p_GenStorno = callaza_i_sStorno;

				callaza_i_clsDBGenerSQL.callaza_Inserting += new CALLAZA.Base.DBGenerSql.callaza_InsertingEventHandler(CALLAZA_m_OnInsertingDB);
				callaza_bReturn = callaza_i_clsDBGenerSQL.CALLAZA_m_DBGenerStoredProcedures(callaza_a_htTemp, callaza_a_iMaxCounter, ref callaza_a_iIncrementCount, out callaza_sMessageIdent);
			}
			catch (System.Exception e)
			{
				callaza_bReturn = false;
				throw e;
			}
			finally
			{
				if (callaza_i_clsDBGenerSQL != null)
				{
					callaza_i_clsDBGenerSQL.callaza_Inserting -= new CALLAZA.Base.DBGenerSql.callaza_InsertingEventHandler(CALLAZA_m_OnInsertingDB);
					callaza_i_clsDBGenerSQL = null;
				}
				GC.Collect();
			}

			return callaza_bReturn;
		}

		/// <summary>
		/// Follows the same pattern again, for objects.
		/// </summary>
		private bool CALLAZA_m_GenerateObjects(CALLAZA.Base.AddOn.CALLAZA_AddOn callaza_a_clsAddSegm, Hashtable callaza_a_htTemp, int callaza_a_iMaxCounter, ref int callaza_a_iIncrementCount)
		{
			bool callaza_bReturn = false;
			callaza_i_clsDBGenerSQL = null;

			try
			{
				callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_GenerateObjects_01");
				CALLAZA_m_ProgressMessage(callaza_i_sMessageIdent + callaza_i_sErrMsg);

				callaza_i_clsDBGenerSQL = new CALLAZA_DBGenerSQL(callaza_a_clsAddSegm, CALLAZA_p_SboCompany, ref callaza_i_swLog);
				callaza_i_clsDBGenerSQL.CALLAZA_p_Storno = false;
				callaza_i_clsDBGenerSQL.CALLAZA_p_ProcessMessageWidth = callaza_i_iProcessMessageWidth;
				callaza_i_clsDBGenerSQL.CALLAZA_p_Exist = callaza_i_sExist;
				callaza_i_clsDBGenerSQL.CALLAZA_p_GenOK = callaza_i_sGenOK;
				callaza_i_clsDBGenerSQL.CALLAZA_p_ModOK = callaza_i_sModOK;
				callaza_i_clsDBGenerSQL.CALLAZA_p_NotModOK = callaza_i_sNotModOK;
				callaza_i_clsDBGenerSQL.CALLAZA_p_GenChyba = callaza_i_sGenChyba;
				callaza_i_clsDBGenerSQL.CALLAZA_p_GenStorno = callaza_i_sStorno;

				callaza_i_clsDBGenerSQL.callaza_Inserting += new CALLAZA.Base.DBGenerSql.callaza_InsertingEventHandler(CALLAZA_m_OnInsertingDB);
				callaza_bReturn = callaza_i_clsDBGenerSQL.CALLAZA_m_DBGenerObjects(callaza_a_htTemp, callaza_a_iMaxCounter, ref callaza_a_iIncrementCount);
			}
			catch (System.Exception e)
			{
				callaza_bReturn = false;
				throw e;
			}
			finally
			{
				if (callaza_i_clsDBGenerSQL != null)
				{
					callaza_i_clsDBGenerSQL.callaza_Inserting -= new CALLAZA.Base.DBGenerSql.callaza_InsertingEventHandler(CALLAZA_m_OnInsertingDB);
					callaza_i_clsDBGenerSQL = null;
				}
				GC.Collect();
			}

			return callaza_bReturn;
		}
		
		/// <summary>
		/// Runs the optional batch procedure of one part. The name is "sp_", this add-on's
		/// namespace prefix, the part code and "_BatchActions", with "X" added for the main add-on;
		/// for example, prefix "AB" and code "SEG" give sp_ABSEG_BatchActions. A procedure that
		/// does not exist counts as success. Exceptions are logged and shown, and return false.
		/// </summary>
		private bool CALLAZA_m_BatchActions(CALLAZA.Base.AddOn.CALLAZA_AddOn callaza_a_clsAddSegm, Hashtable callaza_a_htTemp)
		{
			bool callaza_bReturn = false;
			bool callaza_bProcedureFound = false;

			string callaza_sProcedure;
			CALLAZA_StoredProc callaza_clsStoredProc = null;
			CALLAZA_ResultSP callaza_clsResultSP = null;
			ArrayList callaza_alParams = null;
			
			callaza_sProcedure = "sp_" + CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace + callaza_a_htTemp["ACOD"].ToString() + "_BatchActions";
			if ((bool)callaza_a_htTemp["MAIN"])
			{
				callaza_sProcedure = callaza_sProcedure + "X";
			}
			
			try
			{
				if (CALLAZA_m_VerifySP(callaza_sProcedure))
				{
					CALLAZA_UpgradeLog.CALLAZA_m_StartLog(callaza_i_swLog, callaza_a_clsAddSegm, callaza_a_htTemp, "DATA UPDATE");
					callaza_bProcedureFound = true;

					callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_BatchActions_01");
					CALLAZA_m_ProgressMessage(callaza_i_sMessageIdent + callaza_i_sErrMsg);

					callaza_clsStoredProc = new CALLAZA_StoredProc(CALLAZA_p_AddOn, CALLAZA_p_SboCompany);
					callaza_alParams = new ArrayList();

					// The main add-on gets three parameters: prefix, code and global table prefix.
					// A segment gets four: its second prefix if set, else its prefix; its code;
					// its add-on prefix; and either the code or the add-on prefix, depending on
					// CALLAZA_p_TablePrefix.
					if ((bool)callaza_a_htTemp["MAIN"])
					{
						callaza_alParams.Add(callaza_a_clsAddSegm.CALLAZA_p_PrefixNamespace);
                        callaza_alParams.Add(callaza_a_clsAddSegm.CALLAZA_p_AddOnCode);
						callaza_alParams.Add(callaza_a_clsAddSegm.CALLAZA_p_GlobalTablePrefix);
					}
					else
					{
                        callaza_alParams.Add(callaza_a_clsAddSegm.CALLAZA_p_PrefixNamespace2 != "" ? callaza_a_clsAddSegm.CALLAZA_p_PrefixNamespace2 : callaza_a_clsAddSegm.CALLAZA_p_PrefixNamespace);
						callaza_alParams.Add(callaza_a_clsAddSegm.CALLAZA_p_AddOnCode);
						callaza_alParams.Add(callaza_a_clsAddSegm.CALLAZA_p_AddOnPrefix);
						callaza_alParams.Add(callaza_a_clsAddSegm.CALLAZA_p_TablePrefix == ((int)PREFIXYPOUZIVANIA.AddOnCode) ? callaza_a_clsAddSegm.CALLAZA_p_AddOnCode : callaza_a_clsAddSegm.CALLAZA_p_AddOnPrefix);
					}

					callaza_clsResultSP = callaza_clsStoredProc.CALLAZA_m_RunSP(callaza_sProcedure, callaza_alParams);
						
					// When the result table's first row has CALLAZA_LogErrCode, it is shown as
					// "Step=<code>" on its own line before the error description.
					if (callaza_clsResultSP.CALLAZA_p_IsError)
					{
						callaza_bReturn = false;
						string callaza_sErr = "";
						if (callaza_clsResultSP.CALLAZA_p_ResultTable.Rows.Count > 0)
						{
							if (callaza_clsResultSP.CALLAZA_p_ResultTable.Columns.Contains("CALLAZA_LogErrCode"))
							{
								callaza_sErr = callaza_clsResultSP.CALLAZA_p_ResultTable.Rows[0]["CALLAZA_LogErrCode"].ToString();
							}
							if (callaza_sErr != "")
							{
								callaza_sErr = "Step=" + callaza_sErr + "\r\n";
							}
						}
						CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(callaza_i_swLog, callaza_i_clsAddOn, callaza_i_iProcessMessageWidth, callaza_sProcedure + callaza_i_sDistance + callaza_i_sGenChyba, callaza_i_sDistance);
						CALLAZA_UpgradeLog.CALLAZA_m_ErrorWriteLog(callaza_i_swLog, callaza_i_clsAddOn, callaza_sErr + callaza_clsResultSP.CALLAZA_p_ErrorDescription);
						CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_sErr + callaza_clsResultSP.CALLAZA_p_ErrorDescription, 1, "", "", "");
					}
					else
					{
						CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(callaza_i_swLog, callaza_i_clsAddOn, callaza_i_iProcessMessageWidth, callaza_sProcedure + callaza_i_sDistance + callaza_i_sGenOK, callaza_i_sDistance);
						callaza_bReturn = true;
					}
				}
				else
				{
					callaza_bReturn = true;
				}
			}
			catch (System.Exception e)
			{
				callaza_bReturn = false;
				CALLAZA_UpgradeLog.CALLAZA_m_WriteLog(callaza_i_swLog, callaza_i_clsAddOn, e.Message);
				CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(e.Message, 1, "", "", "");
			}
			finally
			{
				// The follow-up batch runs only when the procedure existed and succeeded; an
				// exception makes callaza_bReturn false.
				if (callaza_bProcedureFound)
				{
					if (callaza_bReturn)
					{
						string callaza_finalizeMessageError;
						CALLAZA_DBEXEC.CALLAZA_m_ExecBatch(CALLAZA_p_AddOn, this, callaza_a_htTemp, out callaza_finalizeMessageError);
					}
				}
			}

			return callaza_bReturn;
		}
		
		/// <summary>
		/// Tells whether a stored procedure with this name exists in dbo, by querying sysobjects.
		/// The name replaces the placeholder in the query with single quotes doubled, so O'X
		/// becomes O''X. Errors are rethrown with a fixed prefix.
		/// </summary>
		private bool CALLAZA_m_VerifySP(string callaza_a_sNameSP)
		{
			bool callaza_bReturn = false;
			CALLAZA_DataSupply callaza_clsDataSupply = null;

			string callaza_sQuery = "select * from dbo.sysobjects where id = object_id(N'[dbo].[callaza_parameter]') and OBJECTPROPERTY(id, N'IsProcedure') = 1";
			try
			{
				callaza_sQuery = callaza_sQuery.Replace("callaza_parameter", callaza_a_sNameSP.Replace("'", "''"));
				callaza_clsDataSupply = CALLAZA_p_Bussiness.CALLAZA_m_GetDataSupply(callaza_sQuery);

				if (callaza_clsDataSupply.CALLAZA_p_Rows.Count > 0)
				{
					callaza_bReturn = true;
				}
			}
			catch (System.Exception e)
			{
				throw new System.Exception("CALLAZA_StroredProc :: VerifySP :: " + e.Message);
			}
			finally
			{
				if (callaza_clsDataSupply != null)
				{
					callaza_clsDataSupply.Dispose();
				}
			}
	
			return callaza_bReturn;
		}
		
		/// <summary>
		/// Replaces a part's code list. For segments it first keeps the current table from
		/// CALLAZA_m_GetVCLS in "CL_VCLSDT". It then deletes the old rows and fills new ones only
		/// if the delete succeeded. Any exception is shown and returns false.
		/// </summary>
		private bool CALLAZA_m_ImportCodeList(CALLAZA.Base.AddOn.CALLAZA_AddOn callaza_a_clsAddSegm, Hashtable callaza_a_htTemp, int callaza_a_iMaxCounter, ref int callaza_a_iIncrementCount)
		{
			bool callaza_bReturn = true;
			
			try
			{
				callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ImportCodeList_01");
				CALLAZA_m_ProgressMessage(callaza_i_sMessageIdent + callaza_i_sErrMsg);

				if (!(bool)callaza_a_htTemp["MAIN"])
				{
					DataTable callaza_dt = callaza_a_clsAddSegm.CALLAZA_p_Bussiness.CALLAZA_m_GetVCLS(callaza_a_clsAddSegm.CALLAZA_p_AddOnCode);
					callaza_a_htTemp["CL_VCLSDT"] = callaza_dt;
				}
				
				callaza_bReturn &= CALLAZA_m_DeleteCodeList(callaza_a_clsAddSegm, callaza_a_htTemp, callaza_a_iMaxCounter, ref callaza_a_iIncrementCount);
				
				if (callaza_bReturn)
				{
					callaza_bReturn &= CALLAZA_m_FillCodeList(callaza_a_clsAddSegm, callaza_a_htTemp, callaza_a_iMaxCounter, ref callaza_a_iIncrementCount);
				}
			}
			catch (System.Exception e)
			{
				callaza_bReturn = false;
				CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(e.Message, 1, "", "", "");
			}

			return callaza_bReturn;
		}

		/// <summary>
		/// Deletes the part's existing code list rows with a fresh CALLAZA_CodeListSQL that reports
		/// progress through CALLAZA_m_OnDeletingCL. The handler is removed and the field cleared in
		/// finally.
		/// </summary>
		private bool CALLAZA_m_DeleteCodeList(CALLAZA.Base.AddOn.CALLAZA_AddOn callaza_a_clsAddSegm, Hashtable callaza_a_htTemp, int callaza_a_iMaxCounter, ref int callaza_a_iIncrementCount)
		{
			bool callaza_bReturn = false;
			callaza_i_clsCodeListSQL = null;

			try
			{
				callaza_i_clsCodeListSQL = new CALLAZA_CodeListSQL(callaza_a_clsAddSegm, CALLAZA_p_SboCompany, ref callaza_i_swLog);
				callaza_i_clsCodeListSQL.CALLAZA_p_Storno = false;
				callaza_i_clsCodeListSQL.CALLAZA_p_ProcessMessageWidth = callaza_i_iProcessMessageWidth;
				callaza_i_clsCodeListSQL.CALLAZA_p_GenOK = callaza_i_sGenOK;
				callaza_i_clsCodeListSQL.CALLAZA_p_GenChyba = callaza_i_sGenChyba;
				callaza_i_clsCodeListSQL.CALLAZA_p_GenStorno = callaza_i_sStorno;

				// Code list rows are identified by field prefix "U_" plus the segment prefix plus
				// "CALLAZA".
				string callaza_sTemp = "U_" + (callaza_a_clsAddSegm.CALLAZA_p_PrefixNamespace2 != "" ? callaza_a_clsAddSegm.CALLAZA_p_PrefixNamespace2 : callaza_a_clsAddSegm.CALLAZA_p_PrefixNamespace) + "CALLAZA";

				callaza_i_clsCodeListSQL.callaza_Deleting += new CALLAZA.Base.CodeListSql.callaza_DeletingEventHandler(CALLAZA_m_OnDeletingCL);
				callaza_bReturn = callaza_i_clsCodeListSQL.CALLAZA_m_DeleteCodeListFromSQL(callaza_a_htTemp, callaza_sTemp, "CALLAZA", callaza_a_iMaxCounter, ref callaza_a_iIncrementCount);
			}
			catch (System.Exception e)
			{
				throw e;
			}
			finally
			{
				if (callaza_i_clsCodeListSQL != null)
				{
					callaza_i_clsCodeListSQL.callaza_Deleting -= new CALLAZA.Base.CodeListSql.callaza_DeletingEventHandler(CALLAZA_m_OnDeletingCL);
					callaza_i_clsCodeListSQL = null;
				}
				GC.Collect();
			}

			return callaza_bReturn;
		}

		/// <summary>
		/// Inserts the new code list, then processes the combo UDFs, then runs the optional default
		/// setup procedure. Each stage runs only if the previous one succeeded. Both processors are
		/// unhooked and cleared in finally.
		/// </summary>
		private bool CALLAZA_m_FillCodeList(CALLAZA.Base.AddOn.CALLAZA_AddOn callaza_a_clsAddSegm, Hashtable callaza_a_htTemp, int callaza_a_iMaxCounter, ref int callaza_a_iIncrementCount)
		{
			bool callaza_bReturn = true;
			callaza_i_clsCodeListSQL = null;
			callaza_i_clsUdfProcessor = null;

			try
			{
				callaza_i_clsCodeListSQL = new CALLAZA_CodeListSQL(callaza_a_clsAddSegm, CALLAZA_p_SboCompany, ref callaza_i_swLog);
				callaza_i_clsCodeListSQL.CALLAZA_p_Storno = false;
				callaza_i_clsCodeListSQL.CALLAZA_p_ProcessMessageWidth = callaza_i_iProcessMessageWidth;
				callaza_i_clsCodeListSQL.CALLAZA_p_GenOK = callaza_i_sGenOK;
				callaza_i_clsCodeListSQL.CALLAZA_p_GenChyba = callaza_i_sGenChyba;
				callaza_i_clsCodeListSQL.CALLAZA_p_GenStorno = callaza_i_sStorno;

				callaza_i_clsCodeListSQL.callaza_Inserting += new CALLAZA.Base.CodeListSql.callaza_InsertingEventHandler(CALLAZA_m_OnInsertingCL);
				callaza_bReturn = callaza_i_clsCodeListSQL.CALLAZA_m_InsertCodeListToSQL(callaza_a_htTemp, callaza_a_iMaxCounter, ref callaza_a_iIncrementCount);

				if (callaza_bReturn)
				{
					// Skipped when the entry counted no UDF rows.
					if ((int)callaza_a_htTemp["CL_UDFCNT"] > 0)
					{
						callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_FillCodeList_01");
						CALLAZA_m_ProgressMessage(callaza_i_sMessageIdent + callaza_i_sErrMsg);
						callaza_i_clsUdfProcessor = new CALLAZA_UdfProcessor(callaza_a_clsAddSegm.CALLAZA_p_Bussiness, ref callaza_i_swLog);
						callaza_i_clsUdfProcessor.CALLAZA_p_Storno = false;
						callaza_i_clsUdfProcessor.CALLAZA_p_ProcessMessageWidth = callaza_i_iProcessMessageWidth;
						callaza_i_clsUdfProcessor.CALLAZA_p_GenOK = callaza_i_sGenOK;
						callaza_i_clsUdfProcessor.CALLAZA_p_GenChyba = callaza_i_sGenChyba;
						callaza_i_clsUdfProcessor.CALLAZA_p_GenStorno = callaza_i_sStorno;

						callaza_i_clsUdfProcessor.callaza_Inserting += new CALLAZA.Base.UdfProcessor.callaza_InsertingEventHandler(CALLAZA_m_OnInsertingUDF);
						callaza_bReturn = callaza_i_clsUdfProcessor.CALLAZA_m_StartUdfProcessing(callaza_a_htTemp, callaza_a_iMaxCounter, ref callaza_a_iIncrementCount);
					}
					
					if (callaza_bReturn)
					{
						callaza_bReturn = CALLAZA_m_DefaultSetup(callaza_a_clsAddSegm, callaza_a_htTemp);
					}
				}
			}
			catch (System.Exception e)
			{
				throw e;
			}
			finally
			{
				if (callaza_i_clsUdfProcessor != null)
				{
					callaza_i_clsUdfProcessor.callaza_Inserting -= new CALLAZA.Base.UdfProcessor.callaza_InsertingEventHandler(CALLAZA_m_OnInsertingUDF);
					callaza_i_clsUdfProcessor = null;
				}

				if (callaza_i_clsCodeListSQL != null)
				{
					callaza_i_clsCodeListSQL.callaza_Inserting -= new CALLAZA.Base.CodeListSql.callaza_InsertingEventHandler(CALLAZA_m_OnInsertingCL);
					callaza_i_clsCodeListSQL = null;
				}
				GC.Collect();
			}

			return callaza_bReturn;
		}
		
		/// <summary>
		/// Runs the optional after-actions procedure, named like the batch procedure but with
		/// "_AfterActions", and "X" added for the main add-on. Both branches pass one parameter,
		/// the part's add-on version. A procedure that does not exist counts as success; errors are
		/// logged and shown.
		/// </summary>
		private bool CALLAZA_m_AfterActions(CALLAZA.Base.AddOn.CALLAZA_AddOn callaza_a_clsAddSegm, Hashtable callaza_a_htTemp)
		{
			bool callaza_bReturn = false;
			
			string callaza_sProcedure;
			CALLAZA_StoredProc callaza_clsStoredProc = null;
			CALLAZA_ResultSP callaza_clsResultSP = null;
			ArrayList callaza_alParams = null;
			
			callaza_sProcedure = "sp_" + CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace + callaza_a_htTemp["ACOD"].ToString() + "_AfterActions";
			if ((bool)callaza_a_htTemp["MAIN"])
			{
				callaza_sProcedure = callaza_sProcedure + "X";
			}
			
			try
			{
				if (CALLAZA_m_VerifySP(callaza_sProcedure))
				{
					CALLAZA_UpgradeLog.CALLAZA_m_StartLog(callaza_i_swLog, callaza_a_clsAddSegm, callaza_a_htTemp, "AFTER UPDATE");

					callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_AfterActions_01");
					CALLAZA_m_ProgressMessage(callaza_i_sMessageIdent + callaza_i_sErrMsg);
	
					callaza_clsStoredProc = new CALLAZA_StoredProc(CALLAZA_p_AddOn, CALLAZA_p_SboCompany);
					callaza_alParams = new ArrayList();

					if ((bool)callaza_a_htTemp["MAIN"])
					{
						callaza_alParams.Add(callaza_a_clsAddSegm.CALLAZA_p_AddOnVersion);
					}
					else
					{
						callaza_alParams.Add(callaza_a_clsAddSegm.CALLAZA_p_AddOnVersion);
					}

					callaza_clsResultSP = callaza_clsStoredProc.CALLAZA_m_RunSP(callaza_sProcedure, callaza_alParams);
					
					if (callaza_clsResultSP.CALLAZA_p_IsError)
					{
						callaza_bReturn = false;
						string callaza_sErr = "";
						if (callaza_clsResultSP.CALLAZA_p_ResultTable.Rows.Count > 0)
						{
							if (callaza_clsResultSP.CALLAZA_p_ResultTable.Columns.Contains("CALLAZA_LogErrCode"))
							{
								callaza_sErr = callaza_clsResultSP.CALLAZA_p_ResultTable.Rows[0]["CALLAZA_LogErrCode"].ToString();
							}
							if (callaza_sErr != "")
							{
								callaza_sErr = "Step=" + callaza_sErr + "\r\n";
							}
						}
						CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(callaza_i_swLog, callaza_i_clsAddOn, callaza_i_iProcessMessageWidth, callaza_sProcedure + callaza_i_sDistance + callaza_i_sGenChyba, callaza_i_sDistance);
						CALLAZA_UpgradeLog.CALLAZA_m_ErrorWriteLog(callaza_i_swLog, callaza_i_clsAddOn, callaza_sErr + callaza_clsResultSP.CALLAZA_p_ErrorDescription);
						CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_sErr + callaza_clsResultSP.CALLAZA_p_ErrorDescription, 1, "", "", "");
					}
					else
					{
						CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(callaza_i_swLog, callaza_i_clsAddOn, callaza_i_iProcessMessageWidth, callaza_sProcedure + callaza_i_sDistance + callaza_i_sGenOK, callaza_i_sDistance);
						callaza_bReturn = true;
					}
				}
				else
				{
					callaza_bReturn = true;
				}
			}
			catch (System.Exception e)
			{
				callaza_bReturn = false;
				CALLAZA_UpgradeLog.CALLAZA_m_WriteLog(callaza_i_swLog, callaza_i_clsAddOn, e.Message);
				CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(e.Message, 1, "", "", "");
			}
			
			return callaza_bReturn;
		}
		
		/// <summary>
		/// Activation mode: writes the activation flag of each ticked segment that has an action,
		/// all in one company transaction. The first failure stops the loop and rolls back. With
		/// nothing ticked, the empty transaction is committed and the form goes to OK mode.
		/// </summary>
		private void CALLAZA_m_DBActivator()
		{
			try
			{
				bool callaza_bSuccess = true;
				string callaza_sIndex = "";
				
				CALLAZA_p_SboCompany.StartTransaction();
				
				foreach (Hashtable callaza_htTemp in callaza_i_alWork)
				{
					if (!(bool)callaza_htTemp["MAIN"] && callaza_htTemp["ACTION"].ToString() != "-")
					{
						callaza_sIndex = callaza_htTemp["INDEX"].ToString();
						if (CALLAZA_p_Items["CALLAZA_OS" + callaza_sIndex + "A"].CALLAZA_p_SboCheckBox.Checked)
						{
							callaza_bSuccess &= CALLAZA_m_WriteActivationToCompany(callaza_htTemp);
						}
						if (!callaza_bSuccess)
						{
							break;
						}
					}
				}
				
				if (callaza_bSuccess)
				{
					// The in-memory flags, menus and event registrations set by
					// CALLAZA_m_WriteActivationToCompany are not undone by a rollback.
					CALLAZA_p_SboCompany.EndTransaction(BoWfTransOpt.wf_Commit);
					CALLAZA_m_ModeOk();
				}
				else if (CALLAZA_p_SboCompany.InTransaction)
				{
					CALLAZA_p_SboCompany.EndTransaction(BoWfTransOpt.wf_RollBack);
				}
			}
			catch (System.Exception e)
			{
				if (CALLAZA_p_SboCompany.InTransaction)
				{
					CALLAZA_p_SboCompany.EndTransaction(BoWfTransOpt.wf_RollBack);
				}
				CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(e.Message, 1, "", "", "");
			}
		}
		
		/// <summary>
		/// Sets U_CALLAZA_SGACT to the entry's "AKT" value in the version row keyed by "PK". It
		/// then updates the segment in memory: its active flag, its menu, and either its main form
		/// plus registered events, or the removal of those events. Errors are shown and return
		/// false.
		/// </summary>
		private bool CALLAZA_m_WriteActivationToCompany(Hashtable callaza_a_htTemp)
		{
			bool callaza_bSuccess = false;
			
			try
			{
				CALLAZA_p_AdditiveValues.Clear();
				CALLAZA_p_AdditiveValues.CALLAZA_m_Add("S_CALLAZA_SGACT", callaza_a_htTemp["TABLE"].ToString(), "U_CALLAZA_SGACT", callaza_a_htTemp["AKT"].ToString());
				CALLAZA_RecordResult callaza_recordResult = CALLAZA_p_FormDataProcess.CALLAZA_m_RecordUpdate(callaza_a_htTemp["TABLE"].ToString(), callaza_a_htTemp["PK"].ToString(), null, CALLAZA_p_AdditiveValues);
				callaza_bSuccess = !callaza_recordResult.CALLAZA_p_IsError;
				
				if (callaza_bSuccess)
				{
					CALLAZA.Base.AddOn.CALLAZA_AddOn callaza_clsAddOnTemp = (CALLAZA.Base.AddOn.CALLAZA_AddOn)callaza_a_htTemp["CLASS"];
					
					callaza_clsAddOnTemp.CALLAZA_p_AddOnActive = callaza_a_htTemp["AKT"].ToString() == "Y";
					// For a deactivation chosen on an outdated segment ("SPECIFIC" "Y"), the
					// was-active flag is cleared too, so the segment no longer counts toward
					// CALLAZA_p_UpgradeNotCompleted.
					if (callaza_a_htTemp["SPECIFIC"].ToString() == "Y" && callaza_a_htTemp["AKT"].ToString() == "N")
					{
						callaza_clsAddOnTemp.CALLAZA_p_AddOnWasActive = callaza_clsAddOnTemp.CALLAZA_p_AddOnActive;
					}
					
					callaza_clsAddOnTemp.CALLAZA_m_RefreshMenu();
					if (callaza_clsAddOnTemp.CALLAZA_p_AddOnActive)
					{
						callaza_clsAddOnTemp.CALLAZA_m_CreateForm("CALLAZA_SAPFORM", this);
						callaza_clsAddOnTemp.CALLAZA_m_RegistryEvents(callaza_clsAddOnTemp.CALLAZA_p_RegisteredAppEvent, callaza_clsAddOnTemp.CALLAZA_p_RegisteredMenuEvent, callaza_clsAddOnTemp.CALLAZA_p_RegisteredItemEvent, callaza_clsAddOnTemp.CALLAZA_p_RegisteredFormDataEvent, callaza_clsAddOnTemp.CALLAZA_p_RegisteredRightClickEvent);
					}
					else
					{
						callaza_clsAddOnTemp.CALLAZA_m_UnRegistryEvents(callaza_clsAddOnTemp.CALLAZA_p_RegisteredAppEvent, callaza_clsAddOnTemp.CALLAZA_p_RegisteredMenuEvent, callaza_clsAddOnTemp.CALLAZA_p_RegisteredItemEvent, callaza_clsAddOnTemp.CALLAZA_p_RegisteredFormDataEvent, callaza_clsAddOnTemp.CALLAZA_p_RegisteredRightClickEvent);
					}
				}
				else
				{
					CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_recordResult.CALLAZA_p_ErrorDescription, 1, "", "", "");
				}
			}
			catch (System.Exception e)
			{
				CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(e.Message, 1, "", "", "");
			}
			
			return callaza_bSuccess;
		}

		/// <summary>
		/// Opens the module form for one slot. The index string comes from the pressed button id
		/// and selects the work entry handed over in callaza_i_htParamsDBGENERXM.
		/// </summary>
		private void CALLAZA_m_ModulActivator(string callaza_a_sIndex)
		{
			try
			{
				callaza_i_bActivatedDBGENERXM = true;
				callaza_i_bSelectedDBGENERXM = false;
				callaza_i_bCanceledDBGENERXM = false;
				// An index beyond the list throws; the exception is rethrown, and the press
				// handler swallows it.
				callaza_i_htParamsDBGENERXM = (Hashtable)callaza_i_alWork[CALLAZA_m_ParseInt(callaza_a_sIndex)];
				CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_DBGENERXM", this, true);
			}
			catch (System.Exception e)
			{
				throw e;
			}
		}
		
		/// <summary>
		/// Module mode: in one company transaction, writes the modules of every segment entry whose
		/// "MODULES" list has been set. The first failure rolls back.
		/// </summary>
		private void CALLAZA_m_DBModulActivator()
		{
			try
			{
				bool callaza_bSuccess = true;
				
				CALLAZA_p_SboCompany.StartTransaction();
				
				foreach (Hashtable callaza_htTemp in callaza_i_alWork)
				{
					if (!(bool)callaza_htTemp["MAIN"] && callaza_htTemp["MODULES"] != null)
					{
						callaza_bSuccess &= CALLAZA_m_ModulActivationToCompany(callaza_htTemp);
						if (!callaza_bSuccess)
						{
							break;
						}
					}
				}
				
				if (callaza_bSuccess)
				{
					CALLAZA_p_SboCompany.EndTransaction(BoWfTransOpt.wf_Commit);
					CALLAZA_m_ModeOk();
				}
				else if (CALLAZA_p_SboCompany.InTransaction)
				{
					CALLAZA_p_SboCompany.EndTransaction(BoWfTransOpt.wf_RollBack);
				}
			}
			catch (System.Exception e)
			{
				if (CALLAZA_p_SboCompany.InTransaction)
				{
					CALLAZA_p_SboCompany.EndTransaction(BoWfTransOpt.wf_RollBack);
				}
				CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(e.Message, 1, "", "", "");
			}
		}
		
		/// <summary>
		/// Each "MODULES" item is text in the form table;code;value, split on ';' and passed as
		/// three parameters. An item with fewer parts throws, which is shown and returns false. The
		/// menu is refreshed only when all items were written.
		/// </summary>
		private bool CALLAZA_m_ModulActivationToCompany(Hashtable callaza_a_htTemp)
		{
			bool callaza_bSuccess = false;
			
			try
			{
				CALLAZA.Base.AddOn.CALLAZA_AddOn callaza_clsAddOnTemp = (CALLAZA.Base.AddOn.CALLAZA_AddOn)callaza_a_htTemp["CLASS"];
				ArrayList callaza_alParams = new ArrayList();
				foreach (string callaza_sTemp in (ArrayList)callaza_a_htTemp["MODULES"])
				{
					string[] callaza_asModulParts = callaza_sTemp.Split(';');
					string callaza_sTable = callaza_asModulParts[0];
					string callaza_sCode = callaza_asModulParts[1];
					string callaza_sValue = callaza_asModulParts[2];
					callaza_alParams.Clear();
                    callaza_alParams.Add(callaza_sTable);
					callaza_alParams.Add(callaza_sCode);
					callaza_alParams.Add(callaza_sValue);
					callaza_clsAddOnTemp.CALLAZA_p_Bussiness.CALLAZA_m_ActiveModuls(callaza_alParams);
				}
				callaza_bSuccess = true;
				callaza_clsAddOnTemp.CALLAZA_m_RefreshMenu();
			}
			catch (System.Exception e)
			{
				CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(e.Message, 1, "", "", "");
			}
			
			return callaza_bSuccess;
		}

		/// <summary>
		/// Adds a version row when the part has no row yet ("PK" empty) or its file version differs
		/// from the stored one; otherwise it returns true without writing. Older rows kept in
		/// "VER2007" are added first. On success the part is marked fully up to date and active as
		/// chosen, and its menu and user forms are refreshed. Any exception returns false.
		/// </summary>
		private bool CALLAZA_m_WriteResultToCompany(CALLAZA.Base.AddOn.CALLAZA_AddOn callaza_a_clsAddSegm, Hashtable callaza_a_htTemp)
		{
			bool callaza_bReturn = false;
			CALLAZA_Record callaza_clsRecord = null;
			try
			{
				if (callaza_a_htTemp["PK"].ToString() == "" || (string)callaza_a_htTemp["AVER"] != (string)callaza_a_htTemp["AVEREX"])
				{
					string callaza_sLast = "";
					if (callaza_a_htTemp["VER2007"] != null)
					{
						// Each copied older row is marked active and takes its versions and date
						// from that row.
						foreach (DataRow dr in ((DataTable)callaza_a_htTemp["VER2007"]).Rows)
						{
							callaza_clsRecord = new CALLAZA_Record(CALLAZA_p_SboCompany, (string)callaza_a_htTemp["TABLE"]);
							callaza_sLast = CALLAZA_m_GetVersionTableNewPrimaryKey((string)callaza_a_htTemp["TABLE"]);
							CALLAZA_m_SetVersionTablePrimaryKey((string)callaza_a_htTemp["TABLE"], callaza_sLast, callaza_clsRecord);
							callaza_clsRecord.CALLAZA_p_Code = CALLAZA_m_DoplnNaPocetZnakov(callaza_sLast, 8);
							callaza_clsRecord.CALLAZA_p_Name = callaza_clsRecord.CALLAZA_p_Code;
							callaza_clsRecord.CALLAZA_m_SetUserFieldAndValue("U_CALLAZA_SGCODE", callaza_a_clsAddSegm.CALLAZA_p_AddOnCode);
							callaza_clsRecord.CALLAZA_m_SetUserFieldAndValue("U_CALLAZA_SGACT", "Y");
							callaza_clsRecord.CALLAZA_m_SetUserFieldAndValue("U_CALLAZA_VSG", dr["ad"].ToString());
							callaza_clsRecord.CALLAZA_m_SetUserFieldAndValue("U_CALLAZA_VDB", dr["db"].ToString());
							callaza_clsRecord.CALLAZA_m_SetUserFieldAndValue("U_CALLAZA_VSP", dr["sp"].ToString());
							callaza_clsRecord.CALLAZA_m_SetUserFieldAndValue("U_CALLAZA_VOB", dr["ob"].ToString());
							callaza_clsRecord.CALLAZA_m_SetUserFieldAndValue("U_CALLAZA_VCL", dr["cl"].ToString());
							callaza_clsRecord.CALLAZA_m_SetUserFieldAndValue("U_CALLAZA_CLC", dr["clc"].ToString());
							callaza_clsRecord.CALLAZA_m_SetUserFieldAndValue("U_CALLAZA_DTIN", CALLAZA_p_Bussiness.CALLAZA_m_ConvertDateSqlToSqlSeparated(dr["dt"].ToString()));
							callaza_clsRecord.CALLAZA_m_SetUserFieldAndValue("U_CALLAZA_ACODE", "");
							callaza_clsRecord.CALLAZA_m_SetUserFieldAndValue("U_CALLAZA_AVER", dr["ad"].ToString());
							callaza_clsRecord.CALLAZA_m_Add();
						}
					}

					callaza_clsRecord = new CALLAZA_Record(CALLAZA_p_SboCompany, (string)callaza_a_htTemp["TABLE"]);
					// The new key is the current maximum plus one. Code and Name are that key
					// left-padded to 8 digits; for example, a maximum of 41 gives "00000042".
					callaza_sLast = CALLAZA_m_GetVersionTableNewPrimaryKey((string)callaza_a_htTemp["TABLE"]);
					CALLAZA_m_SetVersionTablePrimaryKey((string)callaza_a_htTemp["TABLE"], callaza_sLast, callaza_clsRecord);
					callaza_clsRecord.CALLAZA_p_Code = CALLAZA_m_DoplnNaPocetZnakov(callaza_sLast, 8);
					callaza_clsRecord.CALLAZA_p_Name = callaza_clsRecord.CALLAZA_p_Code;
					
					if ((bool)callaza_a_htTemp["MAIN"])
					{
						// The main entry keeps its new key, so a later run in this form compares
						// against the row just written.
						callaza_a_htTemp["PK"] = callaza_sLast;
					
						callaza_clsRecord.CALLAZA_m_SetUserFieldAndValue("U_CALLAZA_ACODE", (string)callaza_a_htTemp["ACOD"]);
						callaza_clsRecord.CALLAZA_m_SetUserFieldAndValue("U_CALLAZA_VAD", (string)callaza_a_htTemp["AVER"]);
						callaza_clsRecord.CALLAZA_m_SetUserFieldAndValue("U_CALLAZA_VDB", (string)callaza_a_htTemp["COMPANY_FV"]);
						callaza_clsRecord.CALLAZA_m_SetUserFieldAndValue("U_CALLAZA_VSP", (string)callaza_a_htTemp["SP_FV"]);
						callaza_clsRecord.CALLAZA_m_SetUserFieldAndValue("U_CALLAZA_VOB", (string)callaza_a_htTemp["OB_FV"]);
						callaza_clsRecord.CALLAZA_m_SetUserFieldAndValue("U_CALLAZA_VCL", (string)callaza_a_htTemp["CL_FV"]);
						callaza_clsRecord.CALLAZA_m_SetUserFieldAndValue("U_CALLAZA_CLC", CALLAZA_p_MainAddOn.CALLAZA_p_CLCReq);
						callaza_clsRecord.CALLAZA_m_SetUserFieldAndValue("U_CALLAZA_DTIN", CALLAZA_p_Bussiness.CALLAZA_m_GetCurrentDateForSQL("-"));
					}
					else
					{
						// Segment rows also record the segment's activation and the main add-on's
						// code and version.
						callaza_clsRecord.CALLAZA_m_SetUserFieldAndValue("U_CALLAZA_SGCODE", (string)callaza_a_htTemp["ACOD"]);
						callaza_clsRecord.CALLAZA_m_SetUserFieldAndValue("U_CALLAZA_SGACT", (string)callaza_a_htTemp["AKT"]);
						callaza_clsRecord.CALLAZA_m_SetUserFieldAndValue("U_CALLAZA_VSG", (string)callaza_a_htTemp["AVER"]);
						callaza_clsRecord.CALLAZA_m_SetUserFieldAndValue("U_CALLAZA_VDB", (string)callaza_a_htTemp["COMPANY_FV"]);
						callaza_clsRecord.CALLAZA_m_SetUserFieldAndValue("U_CALLAZA_VSP", (string)callaza_a_htTemp["SP_FV"]);
						callaza_clsRecord.CALLAZA_m_SetUserFieldAndValue("U_CALLAZA_VOB", (string)callaza_a_htTemp["OB_FV"]);
						callaza_clsRecord.CALLAZA_m_SetUserFieldAndValue("U_CALLAZA_VCL", (string)callaza_a_htTemp["CL_FV"]);
						callaza_clsRecord.CALLAZA_m_SetUserFieldAndValue("U_CALLAZA_CLC", CALLAZA_p_MainAddOn.CALLAZA_p_CLCReq);
						callaza_clsRecord.CALLAZA_m_SetUserFieldAndValue("U_CALLAZA_DTIN", CALLAZA_p_Bussiness.CALLAZA_m_GetCurrentDateForSQL("-"));
						callaza_clsRecord.CALLAZA_m_SetUserFieldAndValue("U_CALLAZA_ACODE", callaza_i_clsAddOn.CALLAZA_p_AddOnCode);
						callaza_clsRecord.CALLAZA_m_SetUserFieldAndValue("U_CALLAZA_AVER", callaza_i_clsAddOn.CALLAZA_p_AddOnVersion);
					}
					
					if (!callaza_clsRecord.CALLAZA_m_Add().CALLAZA_p_IsError)
					{
						callaza_bReturn = true;
						
						callaza_a_htTemp["OK"] = true;
						
						callaza_a_clsAddSegm.CALLAZA_p_CompanyTestOK = true;
						callaza_a_clsAddSegm.CALLAZA_p_CompanySPTestOK = true;
						callaza_a_clsAddSegm.CALLAZA_p_CompanyOBTestOK = true;
						callaza_a_clsAddSegm.CALLAZA_p_CompanyCLTestOK = true;
						
						callaza_a_clsAddSegm.CALLAZA_p_AddonVersionChanged = false;
						callaza_a_clsAddSegm.CALLAZA_p_AddOnAllOK = true;
						
						// The main add-on is always left active; a segment follows its "AKT"
						// value.
						if ((bool)callaza_a_htTemp["MAIN"])
						{
							callaza_a_clsAddSegm.CALLAZA_p_AddOnActive = true;
						}
						else
						{
							callaza_a_clsAddSegm.CALLAZA_p_AddOnActive = callaza_a_htTemp["AKT"].ToString() == "Y";
						}
						
						callaza_a_clsAddSegm.CALLAZA_m_RefreshMenu();
						callaza_a_clsAddSegm.CALLAZA_m_DeleteUserForms();
					}
				}
				else
				{
					callaza_bReturn = true;
				}
				return callaza_bReturn;
			}
			catch
			{
				return callaza_bReturn;
			}
			finally
			{
				if (callaza_clsRecord != null)
				{
					callaza_clsRecord.Dispose();
				}
			}
		}
		
		/// <summary>
		/// Returns the next free key of a version table as text: the maximum of the key column plus
		/// one, or 0 if the query returns no row. Identifiers are quoted with any double quote
		/// doubled, and the table is addressed with the "@" prefix of user tables.
		/// </summary>
		private string CALLAZA_m_GetVersionTableNewPrimaryKey(string callaza_a_sUserTableName)
		{
			int callaza_iReturn = 0;
			CALLAZA_DataSupply callaza_clsDataSupply = null;
			
			try
			{
				int callaza_iSeparator = callaza_a_sUserTableName.LastIndexOf("_");
				// The key column name comes from the table name: the text after the last
				// underscore, minus its first two characters, prefixed with "U_CALLAZA_". For
				// example, "X_SGVR" gives "U_CALLAZA_VR". The same rule is repeated in
				// CALLAZA_m_SetVersionTablePrimaryKey, so the two must change together.
				string callaza_sPKFieldName = "U_CALLAZA_" + callaza_a_sUserTableName.Substring(callaza_iSeparator + 1 + 2);
				string callaza_sQuery = "SELECT MAX(\"" + callaza_sPKFieldName.Replace("\"", "\"\"") + "\") FROM \"@" + callaza_a_sUserTableName.Replace("\"", "\"\"") + "\"";
				callaza_clsDataSupply = CALLAZA_p_Bussiness.CALLAZA_m_GetDataSupply(callaza_sQuery);
				
				if (callaza_clsDataSupply.CALLAZA_p_Rows.Count > 0)
				{
					callaza_iReturn = CALLAZA_m_ParseInt(callaza_clsDataSupply.CALLAZA_p_Rows[0].CALLAZA_p_Columns[0].CALLAZA_p_Value);
					callaza_iReturn = callaza_iReturn + 1;
				}
			}
			catch (System.Exception e)
			{
				throw e;
			}
			finally
			{
				if (callaza_clsDataSupply != null)
				{
					callaza_clsDataSupply.Dispose();
				}
			}
			
			return callaza_iReturn.ToString();
		}
		
		private void CALLAZA_m_SetVersionTablePrimaryKey(string callaza_a_sUserTableName, string callaza_a_sValuePrimaryKey, CALLAZA_Record callaza_a_clsRecord)
		{
			try
			{
				int callaza_iSeparator = callaza_a_sUserTableName.LastIndexOf("_");
				// This must build the same column name as CALLAZA_m_GetVersionTableNewPrimaryKey,
				// or the key value lands in a different field from the one read back.
				string callaza_sPKFieldName = "U_CALLAZA_" + callaza_a_sUserTableName.Substring(callaza_iSeparator + 1 + 2);
				callaza_a_clsRecord.CALLAZA_m_SetUserFieldAndValue(callaza_sPKFieldName, callaza_a_sValuePrimaryKey);
			}
			catch (System.Exception e)
			{
				throw e;
			}
		}
		
		/// <summary>
		/// Copies the generator's progress into the shared progress bar while a structure,
		/// procedure or object step runs.
		/// </summary>
		private void CALLAZA_m_OnInsertingDB(object sender, CALLAZA.Base.DBGenerSql.CALLAZA_InsertingEventArgs callaza_EventArgs)
		{
			try
			{
				callaza_i_clsProgressBar.CALLAZA_p_ProgressMaxValue = callaza_EventArgs.CALLAZA_p_InsertingProgressMaxValue;
				callaza_i_clsProgressBar.CALLAZA_p_ProgressCurrentValue = callaza_EventArgs.CALLAZA_p_InsertingProgressCurrentValue;
				callaza_i_clsProgressBar.CALLAZA_m_Refresh();

				string callaza_sCurObj = callaza_EventArgs.CALLAZA_p_InsertingCurrentObject;
				string callaza_sCurMsg = callaza_EventArgs.CALLAZA_p_InsertingCurrentMessage;
			}
			catch (System.Exception e)
			{
				throw e;
			}
			finally
			{
				callaza_EventArgs = null;
				sender = null;
				System.GC.Collect();
			}
		}
		
		/// <summary>
		/// Copies progress into the shared progress bar during code list deletion.
		/// </summary>
		private void CALLAZA_m_OnDeletingCL(object sender, CALLAZA.Base.CodeListSql.CALLAZA_DeletingEventArgs callaza_EventArgs)
		{
			try
			{
				callaza_i_clsProgressBar.CALLAZA_p_ProgressMaxValue = callaza_EventArgs.CALLAZA_p_DeletingProgressMaxValue;
				callaza_i_clsProgressBar.CALLAZA_p_ProgressCurrentValue = callaza_EventArgs.CALLAZA_p_DeletingProgressCurrentValue;
				callaza_i_clsProgressBar.CALLAZA_m_Refresh();

				string callaza_sCurObj = callaza_EventArgs.CALLAZA_p_DeletingCurrentObject;
				string callaza_sCurMsg = callaza_EventArgs.CALLAZA_p_DeletingCurrentMessage;
			}
			catch (System.Exception e)
			{
				throw e;
			}
			finally
			{
				callaza_EventArgs = null;
				sender = null;
				System.GC.Collect();
			}
		}
		
		/// <summary>
		/// Copies progress into the shared progress bar during code list inserts.
		/// </summary>
		private void CALLAZA_m_OnInsertingCL(object sender, CALLAZA.Base.CodeListSql.CALLAZA_InsertingEventArgs callaza_EventArgs)
		{
			try
			{
				callaza_i_clsProgressBar.CALLAZA_p_ProgressMaxValue = callaza_EventArgs.CALLAZA_p_InsertingProgressMaxValue;
				callaza_i_clsProgressBar.CALLAZA_p_ProgressCurrentValue = callaza_EventArgs.CALLAZA_p_InsertingProgressCurrentValue;
				callaza_i_clsProgressBar.CALLAZA_m_Refresh();

				string callaza_sCurObj = callaza_EventArgs.CALLAZA_p_InsertingCurrentObject;
				string callaza_sCurMsg = callaza_EventArgs.CALLAZA_p_InsertingCurrentMessage;
				string callaza_sRowsCount = callaza_EventArgs.CALLAZA_p_InsertingTableRowsCount.ToString();
				string callaza_sCurRow = callaza_EventArgs.CALLAZA_p_InsertingTableCurrentRow.ToString();
			}
			catch (System.Exception e)
			{
				throw e;
			}
			finally
			{
				callaza_EventArgs = null;
				sender = null;
				System.GC.Collect();
			}
		}

		/// <summary>
		/// Copies progress into the shared progress bar during combo UDF processing.
		/// </summary>
		private void CALLAZA_m_OnInsertingUDF(object sender, CALLAZA.Base.UdfProcessor.CALLAZA_InsertingEventArgs callaza_EventArgs)
		{
			try
			{
				callaza_i_clsProgressBar.CALLAZA_p_ProgressMaxValue = callaza_EventArgs.CALLAZA_p_InsertingProgressMaxValue;
				callaza_i_clsProgressBar.CALLAZA_p_ProgressCurrentValue = callaza_EventArgs.CALLAZA_p_InsertingProgressCurrentValue;
				callaza_i_clsProgressBar.CALLAZA_m_Refresh();

				string callaza_sCurObj = callaza_EventArgs.CALLAZA_p_InsertingCurrentObject;
				string callaza_sCurMsg = callaza_EventArgs.CALLAZA_p_InsertingCurrentMessage;
			}
			catch (System.Exception e)
			{
				throw e;
			}
			finally
			{
				callaza_EventArgs = null;
				sender = null;
				System.GC.Collect();
			}
		}
		
		private void CALLAZA_m_ProgressMessage(string callaza_a_sMessage)
		{
			// Writes to the status item fetched in CALLAZA_m_InitItems. The item must be fetched
			// before any step reports progress.
			callaza_DBGENER_sboEPS.String = callaza_a_sMessage;
		}
		
		/// <summary>
		/// Formats the company's last error as "ErrorCode: &lt;n&gt;; Description: &lt;text&gt;".
		/// </summary>
		private string CALLAZA_m_CompanyGetLastErrorMessage()
		{
			int callaza_iErrCode;
			string callaza_sErrMsg;
			CALLAZA_p_SboCompany.GetLastError(out callaza_iErrCode, out callaza_sErrMsg);
			return "ErrorCode: " + callaza_iErrCode.ToString() + "; Description: " + callaza_sErrMsg;
		}
		
		/// <summary>
		/// Integer overload: pads the decimal text of the value.
		/// </summary>
		private string CALLAZA_m_DoplnNaPocetZnakov(int callaza_a_iInputValue, int callaza_a_iPocetZnakov)
		{
			return CALLAZA_m_DoplnNaPocetZnakov(callaza_a_iInputValue.ToString(), callaza_a_iPocetZnakov);
		}

		/// <summary>
		/// Left-pads with zeros to the given width. The length is measured on the trimmed text, but
		/// the untrimmed text is returned. Input already at or over the width comes back unchanged.
		/// Example: "42" with width 8 gives "00000042".
		/// </summary>
		private string CALLAZA_m_DoplnNaPocetZnakov(string callaza_a_sInputString, int callaza_a_iPocetZnakov)
		{
			string callaza_sReturn = "";
			
			try
			{
				int callaza_iInputLenght = callaza_a_sInputString.Trim().Length;
				int callaza_iPocetDoplnenychZnakov = callaza_a_iPocetZnakov - callaza_iInputLenght;
				
				string callaza_sDoplnene = "";
				if (callaza_iPocetDoplnenychZnakov > 0)
				{
					for (int i = 1; i <= callaza_iPocetDoplnenychZnakov; i++)
					{
						callaza_sDoplnene = callaza_sDoplnene + "0";
					}
					callaza_sReturn = callaza_sDoplnene + callaza_a_sInputString;
				}
				else
				{
					callaza_sReturn = callaza_a_sInputString;
				}
			}
			catch (System.Exception e)
			{
				throw e;
			}
			
			return callaza_sReturn;
		}

		/// <summary>
		/// With true, creates a new UTF-8 log in the reports folder named
		/// DBGENERX_&lt;date&gt;_&lt;time&gt;.log, replacing any file of that name, and writes a
		/// header about the company and user. With false, reopens the existing path for appending.
		/// AutoFlush is set only for a new file. On failure the path and writer are cleared and
		/// false is returned.
		/// </summary>
		private bool CALLAZA_m_CreateLog(bool callaza_a_bCreate)
		{
			bool callaza_bReturn = false;

			try
			{
				if (callaza_a_bCreate)
				{
					callaza_i_sLogFile = callaza_i_clsAddOn.CALLAZA_p_ReportsDirectoryPath;
					callaza_i_sLogFile = callaza_i_sLogFile + "DBGENERX";
					callaza_i_sLogFile = callaza_i_sLogFile + "_" + callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetCurrentDateForSQL(false);
					callaza_i_sLogFile = callaza_i_sLogFile + "_" + callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_GetCurrentTimeForSQL();
					callaza_i_sLogFile = callaza_i_sLogFile + ".log";
					callaza_i_swLog = new StreamWriter(callaza_i_sLogFile, false, Encoding.UTF8);
					callaza_i_swLog.AutoFlush = true;
	
					callaza_i_swLog.WriteLine("This Log File        = " + callaza_i_sLogFile);
					callaza_i_swLog.WriteLine("Add-on Name          = " + callaza_i_clsAddOn.CALLAZA_p_AddOnName);
					callaza_i_swLog.WriteLine("Localization         = " + CALLAZA_p_MainAddOn.CALLAZA_p_CLCReq);
					callaza_i_swLog.WriteLine("Company Name         = " + CALLAZA_p_SboCompany.CompanyName);
					callaza_i_swLog.WriteLine("Server Type          = " + CALLAZA_p_SboCompany.DbServerType);
					callaza_i_swLog.WriteLine("Server Name          = " + CALLAZA_p_SboCompany.Server);
					callaza_i_swLog.WriteLine("User DB              = " + CALLAZA_p_SboCompany.DbUserName);
					callaza_i_swLog.WriteLine("UseTrusted           = " + CALLAZA_p_SboCompany.UseTrusted);
					callaza_i_swLog.WriteLine("Database             = " + CALLAZA_p_SboCompany.CompanyDB);
					callaza_i_swLog.WriteLine("Company Version      = " + CALLAZA_p_SboCompany.Version);
					callaza_i_swLog.WriteLine("User SAP             = " + CALLAZA_p_SboCompany.UserName);
				}
				else
				{
					callaza_i_swLog = new StreamWriter(callaza_i_sLogFile, true, Encoding.UTF8);
				}

				callaza_bReturn = true;
			}
			catch (System.Exception e)
			{
				callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_CreateLog_01");
				CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg + callaza_i_sLogFile + "\r\n" + e.Message, 1, "", "", "");

				callaza_i_sLogFile = "";
				callaza_i_swLog = null;
			}

			return callaza_bReturn;
		}

		/// <summary>
		/// Closes the log and clears its path, so the next run starts a new file. A close error is
		/// shown and the writer is dropped.
		/// </summary>
		private void CALLAZA_m_CloseLog()
		{
			try
			{
				if (callaza_i_swLog != null)
				{
					callaza_i_swLog.Close();
					callaza_i_swLog.Dispose();
					callaza_i_swLog = null;
					callaza_i_sLogFile = "";
				}
			}
			catch (System.Exception e)
			{
				callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBaseBusiness(callaza_i_sFormName, "CALLAZA_m_CloseLog_01");
				CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg + "\r\n" + e.Message, 1, "", "", "");
				callaza_i_swLog = null;
			}
		}

		
		#region FUNCTIONALITY 2007
		
		/// <summary>
		/// Runs the optional default setup procedure after the code list import, named like the
		/// batch procedure but with "_DefaultSetup". The main add-on passes prefix, code and global
		/// table prefix. A segment passes its second prefix or its prefix, its code or its add-on
		/// prefix, and the global table prefix. The error code is shown without "Step=". A
		/// procedure that does not exist counts as success.
		/// </summary>
		private bool CALLAZA_m_DefaultSetup(CALLAZA.Base.AddOn.CALLAZA_AddOn callaza_a_clsAddSegm, Hashtable callaza_a_htTemp)
		{
			bool callaza_bReturn = false;
			
			string callaza_sProcedure;
			CALLAZA_StoredProc callaza_clsStoredProc = null;
			CALLAZA_ResultSP callaza_clsResultSP = null;
			ArrayList callaza_alParams = null;

			callaza_sProcedure = "sp_" + CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace + callaza_a_htTemp["ACOD"].ToString() + "_DefaultSetup";
			if ((bool)callaza_a_htTemp["MAIN"])
			{
				callaza_sProcedure = callaza_sProcedure + "X";
			}
			
			try
			{
				if (CALLAZA_m_VerifySP(callaza_sProcedure))
				{
					CALLAZA_UpgradeLog.CALLAZA_m_StartLog(callaza_i_swLog, callaza_a_clsAddSegm, callaza_a_htTemp, "DEFAULT SETUP");

					callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_DefaultSetup_01");
					CALLAZA_m_ProgressMessage(callaza_i_sMessageIdent + callaza_i_sErrMsg);
	
					callaza_clsStoredProc = new CALLAZA_StoredProc(CALLAZA_p_AddOn, CALLAZA_p_SboCompany);
					callaza_alParams = new ArrayList();

					if ((bool)callaza_a_htTemp["MAIN"])
					{
						callaza_alParams.Add(callaza_a_clsAddSegm.CALLAZA_p_PrefixNamespace);
					    callaza_alParams.Add(callaza_a_clsAddSegm.CALLAZA_p_AddOnCode);
						callaza_alParams.Add(callaza_a_clsAddSegm.CALLAZA_p_GlobalTablePrefix);
					}
					else
					{

					    callaza_alParams.Add(callaza_a_clsAddSegm.CALLAZA_p_PrefixNamespace2 != "" ? callaza_a_clsAddSegm.CALLAZA_p_PrefixNamespace2 : callaza_a_clsAddSegm.CALLAZA_p_PrefixNamespace);
					    callaza_alParams.Add(callaza_a_clsAddSegm.CALLAZA_p_TablePrefix == ((int)PREFIXYPOUZIVANIA.AddOnCode) ? callaza_a_clsAddSegm.CALLAZA_p_AddOnCode : callaza_a_clsAddSegm.CALLAZA_p_AddOnPrefix);
					    callaza_alParams.Add(callaza_a_clsAddSegm.CALLAZA_p_GlobalTablePrefix);
					}
					
					callaza_clsResultSP = callaza_clsStoredProc.CALLAZA_m_RunSP(callaza_sProcedure, callaza_alParams);
					if (callaza_clsResultSP.CALLAZA_p_IsError)
					{
						callaza_bReturn = false;
						string callaza_sErr = "";
						if (callaza_clsResultSP.CALLAZA_p_ResultTable.Rows.Count > 0)
						{
							if (callaza_clsResultSP.CALLAZA_p_ResultTable.Columns.Contains("CALLAZA_LogErrCode"))
							{
								callaza_sErr = callaza_clsResultSP.CALLAZA_p_ResultTable.Rows[0]["CALLAZA_LogErrCode"].ToString();
							}
							if (callaza_sErr != "")
							{
								callaza_sErr = callaza_sErr + "\r\n";
							}
						}
						CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(callaza_i_swLog, callaza_i_clsAddOn, callaza_i_iProcessMessageWidth, callaza_sProcedure + callaza_i_sDistance + callaza_i_sGenChyba, callaza_i_sDistance);
						CALLAZA_UpgradeLog.CALLAZA_m_ErrorWriteLog(callaza_i_swLog, callaza_i_clsAddOn, callaza_sErr + callaza_clsResultSP.CALLAZA_p_ErrorDescription);
						CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_sErr + callaza_clsResultSP.CALLAZA_p_ErrorDescription, 1, "", "", "");
					}
					else
					{
						CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(callaza_i_swLog, callaza_i_clsAddOn, callaza_i_iProcessMessageWidth, callaza_sProcedure + callaza_i_sDistance + callaza_i_sGenOK, callaza_i_sDistance);
						callaza_bReturn = true;
					}
				}
				else
				{
					callaza_bReturn = true;
				}
			}
			catch (System.Exception e)
			{
				callaza_bReturn = false;
				CALLAZA_UpgradeLog.CALLAZA_m_WriteLog(callaza_i_swLog, callaza_i_clsAddOn, e.Message);
				CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(e.Message, 1, "", "", "");
			}
			
			return callaza_bReturn;
		}

		/// <summary>
		/// For a segment that has modules, writes each submodule setting. Each CALLAZA_p_SubModuls
		/// key has the form "module;submodule". The parameters are those two parts plus the third
		/// ';'-part of the module's value and the third of the submodule's value. With nothing to
		/// do it returns true; any exception returns false.
		/// </summary>
		private bool CALLAZA_m_SetModuls(CALLAZA.Base.AddOn.CALLAZA_AddOn callaza_a_clsAddSegm, Hashtable callaza_a_htTemp)
		{
			bool callaza_bReturn = true;
			
			try
			{
				if ((bool)callaza_a_htTemp["MAIN"] == false && callaza_a_clsAddSegm.CALLAZA_p_Moduls.Count > 0)
				{
					CALLAZA_UpgradeLog.CALLAZA_m_StartLog(callaza_i_swLog, callaza_a_clsAddSegm, callaza_a_htTemp, "SET MODULS");

					callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_SetModuls_01");
					CALLAZA_m_ProgressMessage(callaza_i_sMessageIdent + callaza_i_sErrMsg);
					callaza_bReturn = false;
					ArrayList callaza_alParams = new ArrayList();
					foreach (DictionaryEntry callaza_item in callaza_a_clsAddSegm.CALLAZA_p_SubModuls)
					{
						string[] callaza_asKeyParts = callaza_item.Key.ToString().Split(';');
						string[] callaza_asModulParts = callaza_a_clsAddSegm.CALLAZA_p_Moduls[callaza_asKeyParts[0]].ToString().Split(';');
						string[] callaza_asSubModulParts = callaza_item.Value.ToString().Split(';');
						callaza_alParams.Clear();
						callaza_alParams.Add(callaza_asKeyParts[0]);
						callaza_alParams.Add(callaza_asKeyParts[1]);
						callaza_alParams.Add(callaza_asModulParts[2]);
						callaza_alParams.Add(callaza_asSubModulParts[2]);
						callaza_a_clsAddSegm.CALLAZA_p_Bussiness.CALLAZA_m_SetModuls(callaza_alParams);
					}
					CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(callaza_i_swLog, callaza_i_clsAddOn, callaza_i_iProcessMessageWidth, "SetModuls" + callaza_i_sDistance + callaza_i_sGenOK, callaza_i_sDistance);
					callaza_bReturn = true;
				}
			}
			catch (System.Exception e)
			{
				callaza_bReturn = false;
				CALLAZA_UpgradeLog.CALLAZA_m_WriteLog(callaza_i_swLog, callaza_i_clsAddOn, e.Message);
				CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(e.Message, 1, "", "", "");
			}
			
			return callaza_bReturn;
		}
		
		/// <summary>
		/// Writes each report definition of a segment as the key plus the first five ';'-parts of
		/// its value. A log line containing "...T" is written as a success and any other as an
		/// error, with the marker removed. The step succeeds only if every report call did.
		/// </summary>
		private bool CALLAZA_m_SetRpts(CALLAZA.Base.AddOn.CALLAZA_AddOn callaza_a_clsAddSegm, Hashtable callaza_a_htTemp)
		{
			bool callaza_bReturn = true;
			
			try
			{
				// Reports are set only for segments when the main add-on enables
				// CALLAZA_p_Functionality88.
				if ((bool)callaza_a_htTemp["MAIN"] == false && callaza_a_clsAddSegm.CALLAZA_p_Rpts.Count > 0 && CALLAZA_p_MainAddOn.CALLAZA_p_Functionality88)
				{
					CALLAZA_UpgradeLog.CALLAZA_m_StartLog(callaza_i_swLog, callaza_a_clsAddSegm, callaza_a_htTemp, "SET RPTS");

					callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_SetRpts_01");
					CALLAZA_m_ProgressMessage(callaza_i_sMessageIdent + callaza_i_sErrMsg);
					callaza_bReturn = false;
					
					ArrayList callaza_alParams = new ArrayList();
					string callaza_sKey;
					string[] callaza_asRptParts;
					
					ArrayList callaza_alLog = new ArrayList();
					bool callaza_allSuccess = true;
					bool callaza_oneSuccess;
					foreach (DictionaryEntry callaza_item in callaza_a_clsAddSegm.CALLAZA_p_Rpts)
					{
						callaza_sKey = callaza_item.Key.ToString();
						callaza_asRptParts = callaza_item.Value.ToString().Split(';');
						callaza_alParams.Clear();
						callaza_alParams.Add(callaza_sKey);
						callaza_alParams.Add(callaza_asRptParts[0]);
						callaza_alParams.Add(callaza_asRptParts[1]);
						callaza_alParams.Add(callaza_asRptParts[2]);
						callaza_alParams.Add(callaza_asRptParts[3]);
						callaza_alParams.Add(callaza_asRptParts[4]);
						callaza_oneSuccess = callaza_a_clsAddSegm.CALLAZA_p_Bussiness.CALLAZA_m_SetRpts(callaza_alParams, ref callaza_alLog);
						callaza_allSuccess = callaza_allSuccess && callaza_oneSuccess;
						foreach (string callaza_sLog in callaza_alLog)
						{
							if (callaza_sLog.IndexOf("...T") > -1)
							{
								CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(callaza_i_swLog, callaza_i_clsAddOn, callaza_i_iProcessMessageWidth, callaza_sLog.Replace("...T", "") + callaza_i_sDistance + callaza_i_sGenOK, callaza_i_sDistance);
							}
							else
							{
								CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(callaza_i_swLog, callaza_i_clsAddOn, callaza_i_iProcessMessageWidth, callaza_sLog.Replace("...F", "") + callaza_i_sDistance + callaza_i_sGenChyba, callaza_i_sDistance);
							}
						}
					}
					callaza_bReturn = callaza_allSuccess;
				}
			}
			catch (System.Exception e)
			{
				callaza_bReturn = false;
				CALLAZA_UpgradeLog.CALLAZA_m_WriteLog(callaza_i_swLog, callaza_i_clsAddOn, e.Message);
				CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(e.Message, 1, "", "", "");
			}
			
			return callaza_bReturn;
		}
		
		/// <summary>
		/// Writes the segment's report menu entries when CALLAZA_p_RptSAPMenu is set, each as the
		/// key plus seven '|'-parts of its value. The log lines are handled as in
		/// CALLAZA_m_SetRpts.
		/// </summary>
		private bool CALLAZA_m_SetRptSAPMenus(CALLAZA.Base.AddOn.CALLAZA_AddOn callaza_a_clsAddSegm, Hashtable callaza_a_htTemp)
		{
			bool callaza_bReturn = true;
			
			try
			{
				if ((bool)callaza_a_htTemp["MAIN"] == false && callaza_a_clsAddSegm.CALLAZA_p_RptSAPMenu && callaza_a_clsAddSegm.CALLAZA_p_RptSAPMenus.Count > 0)
				{
					CALLAZA_UpgradeLog.CALLAZA_m_StartLog(callaza_i_swLog, callaza_a_clsAddSegm, callaza_a_htTemp, "SET RPTSAPMENUS");

					callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_SetRptSAPMenus_01");
					CALLAZA_m_ProgressMessage(callaza_i_sMessageIdent + callaza_i_sErrMsg);
					callaza_bReturn = false;
					ArrayList callaza_alParams = new ArrayList();
					string callaza_sKey;
					string[] callaza_asMenuParts;
					
					ArrayList callaza_alLog = new ArrayList();
					bool callaza_allSuccess = true;
					bool callaza_oneSuccess;
					foreach (DictionaryEntry callaza_item in callaza_a_clsAddSegm.CALLAZA_p_RptSAPMenus)
					{
						callaza_sKey = callaza_item.Key.ToString();
						callaza_asMenuParts = callaza_item.Value.ToString().Split('|');
						callaza_alParams.Clear();
						callaza_alParams.Add(callaza_sKey);
						callaza_alParams.Add(callaza_asMenuParts[0]);
						callaza_alParams.Add(callaza_asMenuParts[1]);
						callaza_alParams.Add(callaza_asMenuParts[2]);
						callaza_alParams.Add(callaza_asMenuParts[3]);
						callaza_alParams.Add(callaza_asMenuParts[4]);
						callaza_alParams.Add(callaza_asMenuParts[5]);
						callaza_alParams.Add(callaza_asMenuParts[6]);
						callaza_oneSuccess = callaza_a_clsAddSegm.CALLAZA_p_Bussiness.CALLAZA_m_SetRptSAPMenus(callaza_alParams, ref callaza_alLog);
						callaza_allSuccess = callaza_allSuccess && callaza_oneSuccess;
						foreach (string callaza_sLog in callaza_alLog)
						{
							if (callaza_sLog.IndexOf("...T") > -1)
							{
								CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(callaza_i_swLog, callaza_i_clsAddOn, callaza_i_iProcessMessageWidth, callaza_sLog.Replace("...T", "") + callaza_i_sDistance + callaza_i_sGenOK, callaza_i_sDistance);
							}
							else
							{
								CALLAZA_UpgradeLog.CALLAZA_m_AlignMessage(callaza_i_swLog, callaza_i_clsAddOn, callaza_i_iProcessMessageWidth, callaza_sLog.Replace("...F", "") + callaza_i_sDistance + callaza_i_sGenChyba, callaza_i_sDistance);
							}
						}
					}
					callaza_bReturn = callaza_allSuccess;
				}
			}
			catch (System.Exception e)
			{
				callaza_bReturn = false;
				CALLAZA_UpgradeLog.CALLAZA_m_WriteLog(callaza_i_swLog, callaza_i_clsAddOn, e.Message);
				CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(e.Message, 1, "", "", "");
			}
			
			return callaza_bReturn;
		}
		
		#endregion
	}
}

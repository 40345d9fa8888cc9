/*
 * Drives a licence-request form that is opened from a CALLAZA_FDLICX parent and works on that
 * parent's work table, which holds one Hashtable per add-on segment. On load it fills the segment
 * rows, the company and contact data and the SMTP settings. These come either from values saved in
 * the first work row on an earlier close, or from employee, user and admin data. Buttons open the
 * EULA PDF, open child forms for a segment's modules or for the order, and start a background
 * thread once acceptance is ticked. That thread picks an output folder, writes a .dflr XML request
 * file and, when SMTP is on, mails it. Closing the form writes the entered values back into the
 * first work row so that the next load restores them.
 */
using System;
using System.Collections;
using System.Data;

using System.IO;

using CALLAZA.Base;
using CALLAZA.Base.AddOn;
using CALLAZA.Base.Form;

using TorneVoCOM;
using SAPbouiCOM;
using CALLAZA.Base.MainAddOn;
using DataTable = System.Data.DataTable;

namespace CALLAZA.QUAMEZO
{
	/// <summary>
	/// Summary description for CALLAZA_FDLICRX.
	/// </summary>
	public class CALLAZA_FDLICRX : CALLAZA_Form
	{
		// variables for AddOn

		private CALLAZA_MainAddOn   callaza_i_clsMainAddOn;
		private CALLAZA_AddOn		callaza_i_clsAddOn;
		/// <summary>
		/// Used as the form key when localized messages are looked up through CALLAZA_Lang.
		/// </summary>
		private string          callaza_i_sFormName = "CALLAZA_FDLICRX";
        /// <summary>
        /// Holds the text of the last message shown, and also receives the SMTP error text through
        /// the out parameter of the mail call.
        /// </summary>
        private string	        callaza_i_sErrMsg = string.Empty;

		/// <summary>
		/// Form part
		/// </summary>
		private bool          callaza_i_bResize;
		/// <summary>
		/// Written as the FileVersion column of the request file.
		/// </summary>
		private string        callaza_i_sDFLRVer = "9.01.01X";
		/// <summary>
		/// Copy of the SMTP password field taken when CALLAZA_BDFLR is pressed. It is used for the
		/// mail credentials and saved under the ESMPA key when the form closes.
		/// </summary>
		private string        callaza_i_sPassword = "";
		/// <summary>
		/// Baseline heights and offsets, recorded on the first resize event and applied again on
		/// every later one.
		/// </summary>
		private Hashtable     callaza_i_htResize = new Hashtable();
		/// <summary>
		/// Each row is read with the keys INDEX, ANAM, DATE1, DATE2 and TESTOK. Tested rows also
		/// need CLASS, AVER, ACOD, LIC and MODULS.
		/// </summary>
		private ArrayList     callaza_i_alWork;                // the pointer on the work table of data compiled from the responsible classes (in FDLICX form)
		/// <summary>
		/// First row of the work table. It also carries the form's saved field values and the
		/// FDLICX flag that tells the next load to restore them.
		/// </summary>
		private Hashtable     callaza_i_htWork0;
		/// <summary>
		/// %par% is replaced once on load with CZ or SK, so the template file that is used depends
		/// on the message language.
		/// </summary>
		private string        callaza_i_sFileLP = "LicencnaZmluva-EULA%par%.pdf";
		private string        callaza_i_sFileOBJ = "Objednavka%par%.txt";
		/// <summary>
		/// Scratch reference, set inside each segment loop to that row's CLASS object. No method
		/// reads a value left in it by another method.
		/// </summary>
		private CALLAZA.Base.AddOn.CALLAZA_AddOn callaza_i_clsSegment;
        /// <summary>
        /// Handed to the module form. Its SGWORK entry holds the chosen segment's work row.
        /// </summary>
        private Hashtable     callaza_i_htParamsForFDLICMX = new Hashtable();
		/// <summary>
		/// Mirrors the acceptance checkbox and can also be set from outside through
		/// CALLAZA_p_Accept.
		/// </summary>
		private bool          callaza_i_bAccept;
        /// <summary>
        /// Handed to the order form. It is filled with contact fields, segment summaries, the
        /// licence flag and the order template path.
        /// </summary>
        private Hashtable     callaza_i_htParamsForFDLICPX = new Hashtable();

		/// <summary>
		/// Inner data part
		/// </summary>
		private string        callaza_i_sStartDate = "";           // the installation date of the product manifested by saving the pick up from the database
		/// <summary>
		/// True while CALLAZA_m_ThreadSetFolder runs. The close handler reads it.
		/// </summary>
		private bool          callaza_i_bThread;
		/// <summary>
		/// Order text set through CALLAZA_p_TextOBJ. It becomes the TextOBJ column of the request
		/// file and the body of the mail.
		/// </summary>
		private string        callaza_i_sTextOBJ = "";
        /// <summary>
        /// Label UIDs that are currently highlighted, kept so that a later call in normal mode can
        /// reset exactly those labels.
        /// </summary>
        private ArrayList     callaza_i_alHighLight = new ArrayList();

		/// <summary>
		/// Select part
		/// </summary>
		private string        callaza_i_sSelectParamA = "";
		/// <summary>
		/// Select 2. Its callaza_parameter(SGCODE) and callaza_parameter(NAS) placeholders are
		/// replaced for each segment to read LicCnt.
		/// </summary>
		private string        callaza_i_sSelectParamS = "";
		/// <summary>
		/// Selects 11 to 16 are optional extra-information queries for each segment. An empty one
		/// is skipped.
		/// </summary>
		private string        callaza_i_sSelectSpecificInfo1 = "";
		private string        callaza_i_sSelectSpecificInfo2 = "";
		private string        callaza_i_sSelectSpecificInfo3 = "";
		private string        callaza_i_sSelectSpecificInfo4 = "";
		private string        callaza_i_sSelectSpecificInfo5 = "";
		private string        callaza_i_sSelectSpecificInfo6 = "";

		/// <summary>
		/// Set only when the parent object is a CALLAZA_FDLICX. CALLAZA_m_LoadForm reads the work
		/// table through it.
		/// </summary>
		private CALLAZA_FDLICX callaza_i_clsFDLICX;

		/// <summary>
		/// The parent check compares full type names. Only a CALLAZA_FDLICX from the project
		/// namespace gives this form its work table and main add-on; any other parent leaves both
		/// fields null.
		/// </summary>
		public CALLAZA_FDLICRX(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, Object callaza_a_ParentObject)
			: base(callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject)
		{
			callaza_i_clsAddOn = callaza_a_clsAddOn;

			if (callaza_a_ParentObject != null && callaza_a_ParentObject.GetType().FullName == callaza_i_clsAddOn.CALLAZA_p_ProjectNamespace + "CALLAZA_FDLICX")
			{
				callaza_i_clsFDLICX = (CALLAZA_FDLICX)callaza_a_ParentObject;
                callaza_i_clsMainAddOn = (CALLAZA_MainAddOn)callaza_i_clsFDLICX.CALLAZA_p_AddOn.CALLAZA_p_MainAddOn;
			}

			// Statements are looked up by number in the form's SQL source XML: 1 gives the start
			// date, 2 gives the licence count, and 11 to 16 give the segment-specific queries.
			callaza_i_sSelectParamA = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 1);
			callaza_i_sSelectParamS = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 2);
			callaza_i_sSelectSpecificInfo1 = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 11);
			callaza_i_sSelectSpecificInfo2 = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 12);
			callaza_i_sSelectSpecificInfo3 = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 13);
			callaza_i_sSelectSpecificInfo4 = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 14);
			callaza_i_sSelectSpecificInfo5 = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 15);
			callaza_i_sSelectSpecificInfo6 = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 16);
		}

		public CALLAZA_MainAddOn CALLAZA_p_MainAddOn
		{
			get {return callaza_i_clsMainAddOn;}
		}

		public CALLAZA_AddOn CALLAZA_p_AddOn
		{
			get {return callaza_i_clsAddOn;}
		}

		public CALLAZA_Bussiness CALLAZA_p_Bussiness
		{
			// Resolved through CALLAZA_p_AddOn on each access rather than stored in a field.
			get {return CALLAZA_p_AddOn.CALLAZA_p_Bussiness;}
		}

        /// <summary>
        /// Returns the Hashtable instance that CALLAZA_m_LoadForm creates anew on each load, so a
        /// caller gets the table that is current at the time of the call.
        /// </summary>
        public Hashtable CALLAZA_p_ParamsForFDLICMX
        {
            get {return callaza_i_htParamsForFDLICMX;}
        }

        public Hashtable CALLAZA_p_ParamsForFDLICPX
        {
            get {return callaza_i_htParamsForFDLICPX;}
        }

		/// <summary>
		/// Write-only. It sets the flag without changing the checkbox or the CALLAZA_BDFLR button.
		/// </summary>
		public bool CALLAZA_p_Accept
		{
			set {callaza_i_bAccept = value;}
		}

        /// <summary>
        /// Write-only. The value set here is later sent as TextOBJ and as the mail body.
        /// </summary>
        public string CALLAZA_p_TextOBJ
        {
            set {callaza_i_sTextOBJ = value;}
        }

		#region Form event functions

		#region OnLoad event
		protected override void CALLAZA_m_FormLoadEvent()
		{
			// The form is filled before the base load handler runs.
			CALLAZA_m_LoadForm();
			
			base.CALLAZA_m_FormLoadEvent();
		}
		#endregion

		#region ResizeEvent

		/// <summary>
		/// The first resize event only records baselines, and every later event lays the groups out
		/// from them. Example: with ClientHeight 500 and CALLAZA_R5 at Top 440, CALLAZA_R5_T is 60.
		/// After the client area grows to 600, the group moves to Top 540, and CALLAZA_L5 keeps its
		/// recorded offset from it.
		/// </summary>
		protected override void CALLAZA_m_FORM_RESIZE_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
		{
			try
			{
				if (callaza_i_bResize) 
				{
					// Left position of static and statistic seg groups centered on form
					CALLAZA_p_SboForm.Items.Item("CALLAZA_R2").Left = CALLAZA_p_SboForm.ClientWidth / 2 - CALLAZA_p_SboForm.Items.Item("CALLAZA_R2").Width / 2;

					// Height of static segments group
					CALLAZA_p_SboForm.Items.Item("CALLAZA_R2").Height = CALLAZA_p_SboForm.Items.Item("CALLAZA_ES6N").Top + CALLAZA_p_SboForm.Items.Item("CALLAZA_ES6N").Height + 1 - CALLAZA_p_SboForm.Items.Item("CALLAZA_R2").Top;
			
					// Width, Height for Subject group box
					CALLAZA_p_SboForm.Items.Item("CALLAZA_R1").Width =  CALLAZA_p_SboForm.ClientWidth - 10;
					// Group heights stay at their first recorded values. Only the widths follow
					// the form, each 10 less than ClientWidth.
					CALLAZA_p_SboForm.Items.Item("CALLAZA_R1").Height = (int)callaza_i_htResize["CALLAZA_R1_H"];

					// Width, Height for Body group box
					CALLAZA_p_SboForm.Items.Item("CALLAZA_R3").Width =  CALLAZA_p_SboForm.ClientWidth - 10;
					CALLAZA_p_SboForm.Items.Item("CALLAZA_R3").Height = (int)callaza_i_htResize["CALLAZA_R3_H"];

					// Width, Height for Issuer group box
					CALLAZA_p_SboForm.Items.Item("CALLAZA_R4").Width =  CALLAZA_p_SboForm.ClientWidth - 10;
					CALLAZA_p_SboForm.Items.Item("CALLAZA_R4").Height = (int)callaza_i_htResize["CALLAZA_R4_H"];

					// Top, Width, Height for final actions group box
					CALLAZA_p_SboForm.Items.Item("CALLAZA_R5").Top =    CALLAZA_p_SboForm.ClientHeight - (int)callaza_i_htResize["CALLAZA_R5_T"];
					CALLAZA_p_SboForm.Items.Item("CALLAZA_R5").Width =  CALLAZA_p_SboForm.ClientWidth - 10;
					CALLAZA_p_SboForm.Items.Item("CALLAZA_R5").Height = (int)callaza_i_htResize["CALLAZA_R5_H"];

					// location of directory select edit item
					CALLAZA_p_SboForm.Items.Item("CALLAZA_EOD").Top =   CALLAZA_p_SboForm.Items.Item("CALLAZA_LOD").Top;
					CALLAZA_p_SboForm.Items.Item("CALLAZA_EOD").Left =  CALLAZA_p_SboForm.Items.Item("CALLAZA_LOD").Left + CALLAZA_p_SboForm.Items.Item("CALLAZA_LOD").Width;
					// The edit box fills the rest of the row after its label, which leaves a
					// margin of 10.
					CALLAZA_p_SboForm.Items.Item("CALLAZA_EOD").Width = CALLAZA_p_SboForm.ClientWidth - CALLAZA_p_SboForm.Items.Item("CALLAZA_LOD").Width - 10;

					// location of final action items
					CALLAZA_p_SboForm.Items.Item("CALLAZA_L5").Top = CALLAZA_p_SboForm.Items.Item("CALLAZA_R5").Top + (int)callaza_i_htResize["CALLAZA_L5_T"];
					// The second final-action label is aligned with the first, so both move
					// together.
					CALLAZA_p_SboForm.Items.Item("CALLAZA_L51").Top = CALLAZA_p_SboForm.Items.Item("CALLAZA_L5").Top;
				}
				else 
				{
					// Hashtable.Add throws on a duplicate key. The flag set below keeps this
					// branch from running a second time.
					callaza_i_htResize.Add("CALLAZA_R1_H", CALLAZA_p_SboForm.Items.Item("CALLAZA_R1").Height);
					callaza_i_htResize.Add("CALLAZA_R3_H", CALLAZA_p_SboForm.Items.Item("CALLAZA_R3").Height);
					callaza_i_htResize.Add("CALLAZA_R4_H", CALLAZA_p_SboForm.Items.Item("CALLAZA_R4").Height);
					callaza_i_htResize.Add("CALLAZA_R5_T", CALLAZA_p_SboForm.ClientHeight - CALLAZA_p_SboForm.Items.Item("CALLAZA_R5").Top);
					callaza_i_htResize.Add("CALLAZA_R5_H", CALLAZA_p_SboForm.Items.Item("CALLAZA_R5").Height);
					callaza_i_htResize.Add("CALLAZA_L5_T", CALLAZA_p_SboForm.Items.Item("CALLAZA_L5").Top - CALLAZA_p_SboForm.Items.Item("CALLAZA_R5").Top);

					callaza_i_bResize = true;
				}
			}
			catch
			{}

			// Exceptions above are swallowed, so the base handler runs even when the layout step
			// failed.
			base.CALLAZA_m_FORM_RESIZE_BeforeActionFALSE(ref pVal, out BubbleEvent);
		}

		#endregion

		#region Form got focus event

		/// <summary>
		/// Items whose UID contains CALLAZA_M are not recorded as focused. Any failure here is
		/// ignored so that the base handler still runs.
		/// </summary>
		protected override void CALLAZA_m_GOT_FOCUS_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
		{
			try
			{
				// remember focused item

				if (CALLAZA_p_Items.Count > 0 && pVal.ItemUID.IndexOf("CALLAZA_M") < 0)
				{
					// Only recorded when the form has items at all.
					CALLAZA_p_FocusedItem = CALLAZA_p_Items[pVal.ItemUID];
				}
			}
			catch
			{}

			base.CALLAZA_m_GOT_FOCUS_BeforeActionFALSE(ref pVal, out BubbleEvent);
		}

		#endregion

		#region Form item pressed event

		/// <summary>
		/// Dispatches on the pressed item's UID. Exceptions from every branch are swallowed, and
		/// the base handler runs afterwards.
		/// </summary>
		protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
		{
			try
			{
				bool     bEnabled;
				ArrayList alItems = new ArrayList();

				switch (pVal.ItemUID)
				{
					case "CALLAZA_HSMYN" :

						// With SMTP on, host, port, SSL and the credentials checkbox are enabled,
						// while user, password and domain follow the credentials checkbox. With
						// SMTP off, all seven items are disabled.
						if ((bool)CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(CALLAZA_p_SboForm, "CALLAZA_HSMYN"))
						{
							alItems.Clear();
							alItems.Add("CALLAZA_ESMHO");
							alItems.Add("CALLAZA_ESMPO");
							alItems.Add("CALLAZA_HSMSS");
							alItems.Add("CALLAZA_HSMDC");
							CALLAZA_m_SwitchItemsEnable(alItems, true);

							bEnabled = (bool)CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(CALLAZA_p_SboForm, "CALLAZA_HSMDC");

							alItems.Clear();
							alItems.Add("CALLAZA_ESMUS");
							alItems.Add("CALLAZA_ESMPA");
							alItems.Add("CALLAZA_ESMDO");
							CALLAZA_m_SwitchItemsEnable(alItems, bEnabled);
						}
						else
						{
							alItems.Clear();
							alItems.Add("CALLAZA_ESMHO");
							alItems.Add("CALLAZA_ESMPO");
							alItems.Add("CALLAZA_HSMSS");
							alItems.Add("CALLAZA_HSMDC");
							alItems.Add("CALLAZA_ESMUS");
							alItems.Add("CALLAZA_ESMPA");
							alItems.Add("CALLAZA_ESMDO");
							CALLAZA_m_SwitchItemsEnable(alItems, false);
						}
						break;

					case "CALLAZA_HSMDC" :

						// The user, password and domain fields follow the credentials checkbox
						// alone.
						bEnabled = (bool)CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(CALLAZA_p_SboForm, "CALLAZA_HSMDC");

						alItems.Clear();
						alItems.Add("CALLAZA_ESMUS");
                        alItems.Add("CALLAZA_ESMPA");
						alItems.Add("CALLAZA_ESMDO");
						CALLAZA_m_SwitchItemsEnable(alItems, bEnabled);
						break;
					
					case "CALLAZA_BS1M" :
					case "CALLAZA_BS2M" :
					case "CALLAZA_BS3M" :
					case "CALLAZA_BS4M" :
					case "CALLAZA_BS5M" :
					case "CALLAZA_BS6M" :

						// Clears any error highlight left from an earlier validation.
						CALLAZA_m_HighlightItems(ref callaza_i_alHighLight, "normal");

						// Character 6 is the digit in "CALLAZA_BS<n>M", so for example
						// "CALLAZA_BS3M" gives "3". This relies on the index being a single digit
						// and matching a work row's INDEX.
						string sIndex = pVal.ItemUID.Substring(10, 1);

						// Opens the module form for the first work row whose INDEX text matches.
						// If no row matches, nothing opens.
						foreach (Hashtable ht in callaza_i_alWork)
						{
							if (ht["INDEX"].ToString() == sIndex)
							{
                                // The segment's work row is handed to the module form through this
                                // shared table, which that form reads through
                                // CALLAZA_p_ParamsForFDLICMX.
                                callaza_i_htParamsForFDLICMX["SGWORK"] = ht;
								// This form is passed as the parent of the module form.
								CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FDLICMX", this, true);
								break;
							}
						}
						break;

					case "CALLAZA_BLP" :

						CALLAZA_m_HighlightItems(ref callaza_i_alHighLight, "normal");
						// The PDF file name already carries the language suffix chosen on load.
						CALLAZA_m_ShowPDF(CALLAZA_p_AddOn.CALLAZA_p_TemplatesDirectoryPath + callaza_i_sFileLP);
						break;

					case "CALLAZA_BOBJ" :

						CALLAZA_m_HighlightItems(ref callaza_i_alHighLight, "normal");

						// The order form opens only when company name, partner, sender name,
						// sender e-mail and sender phone are all filled.
						if (CALLAZA_p_Items["CALLAZA_EICON"].CALLAZA_p_ValueConverted != "" &&
							CALLAZA_p_Items["CALLAZA_EPARN"].CALLAZA_p_ValueConverted != "" &&
							CALLAZA_p_Items["CALLAZA_EODO"].CALLAZA_p_ValueConverted != "" &&
							CALLAZA_p_Items["CALLAZA_EEMO"].CALLAZA_p_ValueConverted != "" && 
							CALLAZA_p_Items["CALLAZA_ETELO"].CALLAZA_p_ValueConverted != "")
						{
							bool bReq = true;

							// A non-empty result lists the segments whose required-module count is
							// zero. The user must pick the first button, which returns 1, to
							// continue.
							string sModules = (string)CALLAZA_m_ModulCount("REQ");
							if (sModules != "")
							{
								callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE_02");
								// %par1% in the localized text is replaced by that list plus a
								// line break.
								callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", sModules + "\r\n");
								bReq = (CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 2, CALLAZA_p_Bussiness.CALLAZA_p_MessageYes, CALLAZA_p_Bussiness.CALLAZA_p_MessageNo, "") == 1);
							}

							if (bReq)
							{
								callaza_i_htParamsForFDLICPX["ClientName"] = CALLAZA_p_Items["CALLAZA_EICON"].CALLAZA_p_ValueConverted;
								callaza_i_htParamsForFDLICPX["PartnerN"]   = CALLAZA_p_Items["CALLAZA_EPARN"].CALLAZA_p_ValueConverted;
								callaza_i_htParamsForFDLICPX["SenderN"]    = CALLAZA_p_Items["CALLAZA_EODO"].CALLAZA_p_ValueConverted;
								callaza_i_htParamsForFDLICPX["SenderE"]    = CALLAZA_p_Items["CALLAZA_EEMO"].CALLAZA_p_ValueConverted;
								callaza_i_htParamsForFDLICPX["SenderT"]    = CALLAZA_p_Items["CALLAZA_ETELO"].CALLAZA_p_ValueConverted;
								// Building the summaries also recomputes the licence flags and
								// writes LIC back into each tested work row.
								callaza_i_htParamsForFDLICPX["SGWORK"]     = CALLAZA_m_GetSegmentsInfo();
								CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FDLICPX", this, true);
							}
						}
						else
						{
							// The list is cleared first so that stale UIDs are not recoloured.
							// Only the labels of empty fields are then marked.
							callaza_i_alHighLight.Clear();
							if (CALLAZA_p_Items["CALLAZA_EICON"].CALLAZA_p_ValueConverted == "")
								callaza_i_alHighLight.Add("CALLAZA_LICON");
							if (CALLAZA_p_Items["CALLAZA_EPARN"].CALLAZA_p_ValueConverted == "")
								callaza_i_alHighLight.Add("CALLAZA_LPARN");
							if (CALLAZA_p_Items["CALLAZA_EODO"].CALLAZA_p_ValueConverted == "")
								callaza_i_alHighLight.Add("CALLAZA_LODO");
							if (CALLAZA_p_Items["CALLAZA_EEMO"].CALLAZA_p_ValueConverted == "")
								callaza_i_alHighLight.Add("CALLAZA_LEMO");
							if (CALLAZA_p_Items["CALLAZA_ETELO"].CALLAZA_p_ValueConverted == "")
								callaza_i_alHighLight.Add("CALLAZA_LTELO");
							CALLAZA_m_HighlightItems(ref callaza_i_alHighLight, "error");

							callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE_01");
							// Only the labels for the five order fields are checked here, not
							// partner phone or recipient.
							CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
						}
						break;

					case "CALLAZA_HYES" :

						// In this handler, ticking acceptance is the only way to enable the
						// request button.
						callaza_i_bAccept = (bool)CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(CALLAZA_p_SboForm, "CALLAZA_HYES");
						CALLAZA_p_Items["CALLAZA_BDFLR"].CALLAZA_p_SboItem.Enabled = callaza_i_bAccept;
						break;

					case "CALLAZA_BDFLR" :

						// The password is copied before the thread starts, and later steps read
						// only this copy.
						callaza_i_sPassword = CALLAZA_p_Items["CALLAZA_ESMPA"].CALLAZA_p_ValueConverted;

						CALLAZA_m_HighlightItems(ref callaza_i_alHighLight, "normal");
						// Starts the folder thread and returns. The request is built while this
						// handler has already finished.
						CALLAZA_m_SetFolder();
						break;
				}
			}
			catch
			{}
		
			base.CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref pVal, out BubbleEvent);
		}

		#endregion

		#region Closing FDLICPR form event

		/// <summary>
		/// Copies every field into the first work row and sets FDLICX to true there, so that
		/// CALLAZA_m_LoadForm restores these values next time.
		/// </summary>
		protected override void CALLAZA_m_FORM_CLOSE_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
		{
			BubbleEvent = true;
			
			try
			{
				// BubbleEvent is set to false while the request thread is running, before the base
				// handler is called.
				if (callaza_i_bThread)
					BubbleEvent = false;

                // A Tab key press is sent before the values are read, so that focus leaves the
                // field currently being edited.
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.SendKeys("{TAB}");

				// preparation for saving data

				callaza_i_htWork0["FDLICX"] = true;
				callaza_i_htWork0["CALLAZA_EPARN"] = CALLAZA_p_Items["CALLAZA_EPARN"].CALLAZA_p_ValueConverted;
				callaza_i_htWork0["CALLAZA_ETELF"]	= CALLAZA_p_Items["CALLAZA_ETELF"].CALLAZA_p_ValueConverted;
				callaza_i_htWork0["CALLAZA_EODO"]	= CALLAZA_p_Items["CALLAZA_EODO"].CALLAZA_p_ValueConverted;
				callaza_i_htWork0["CALLAZA_ETELO"]	= CALLAZA_p_Items["CALLAZA_ETELO"].CALLAZA_p_ValueConverted;
				callaza_i_htWork0["CALLAZA_EEMO"]	= CALLAZA_p_Items["CALLAZA_EEMO"].CALLAZA_p_ValueConverted;
				callaza_i_htWork0["CALLAZA_EEMP"]	= CALLAZA_p_Items["CALLAZA_EEMP"].CALLAZA_p_ValueConverted;
				callaza_i_htWork0["CALLAZA_HSMYN"]	= CALLAZA_p_Items["CALLAZA_HSMYN"].CALLAZA_p_ValueConverted;
				callaza_i_htWork0["CALLAZA_ESMHO"]	= CALLAZA_p_Items["CALLAZA_ESMHO"].CALLAZA_p_ValueConverted;
				// An empty port is saved as 25, the same default that is put in on load.
				if (CALLAZA_p_Items["CALLAZA_ESMPO"].CALLAZA_p_ValueConverted == "")
					callaza_i_htWork0["CALLAZA_ESMPO"] = "25";
				else
					callaza_i_htWork0["CALLAZA_ESMPO"] = CALLAZA_p_Items["CALLAZA_ESMPO"].CALLAZA_p_ValueConverted;
				callaza_i_htWork0["CALLAZA_HSMSS"]	= CALLAZA_p_Items["CALLAZA_HSMSS"].CALLAZA_p_ValueConverted;
				callaza_i_htWork0["CALLAZA_HSMDC"]	= CALLAZA_p_Items["CALLAZA_HSMDC"].CALLAZA_p_ValueConverted;
				callaza_i_htWork0["CALLAZA_ESMUS"]	= CALLAZA_p_Items["CALLAZA_ESMUS"].CALLAZA_p_ValueConverted;
                callaza_i_htWork0["CALLAZA_ESMPA"]	= CALLAZA_p_Items["CALLAZA_ESMPA"].CALLAZA_p_ValueConverted;
				callaza_i_htWork0["CALLAZA_ESMDO"]	= CALLAZA_p_Items["CALLAZA_ESMDO"].CALLAZA_p_ValueConverted;
				callaza_i_htWork0["CALLAZA_EOD"]	= CALLAZA_p_Items["CALLAZA_EOD"].CALLAZA_p_ValueConverted;
				// The password copy goes under a key without the CALLAZA_ prefix, so the restore
				// loop on load skips it and reads it separately.
				callaza_i_htWork0["ESMPA"]		= callaza_i_sPassword;
			}
			catch
			{}

			base.CALLAZA_m_FORM_CLOSE_BeforeActionTRUE(ref pVal, out BubbleEvent);
		}

		#endregion

		#endregion

		#region Form functions

		#region CALLAZA_m_LoadForm function

		/// <summary>
		/// Needs the CALLAZA_FDLICX parent set in the constructor and a work table with at least
		/// one row. Exceptions are rethrown to the caller.
		/// </summary>
		private void CALLAZA_m_LoadForm()
		{
			try
			{
				// disable all toolbar icons

				CALLAZA_m_SwitchToolBarIcons(false, false, false, false, false, false);

				// get data to fill the form

				callaza_i_alWork = (ArrayList)callaza_i_clsFDLICX.CALLAZA_p_ParamsForFDLICRX["WORK"];

                // Both parameter tables are created anew on every load, with the keys this form
                // fills later preset to neutral values.
                callaza_i_htParamsForFDLICPX = new Hashtable();
                callaza_i_htParamsForFDLICPX.Add("File", "");
                callaza_i_htParamsForFDLICPX.Add("ClientName", "");
                callaza_i_htParamsForFDLICPX.Add("PartnerN", "");
                callaza_i_htParamsForFDLICPX.Add("SenderN", "");
                callaza_i_htParamsForFDLICPX.Add("SenderE", "");
                callaza_i_htParamsForFDLICPX.Add("SenderT", "");
                callaza_i_htParamsForFDLICPX.Add("SGWORK", "");
                callaza_i_htParamsForFDLICPX.Add("LicenciaG", false);
                callaza_i_htParamsForFDLICPX.Add("ModulsG", false);

                callaza_i_htParamsForFDLICMX = new Hashtable();
                callaza_i_htParamsForFDLICMX.Add("SGWORK", null);

				// add Add-On information

                CALLAZA_p_Items["CALLAZA_EAD"].CALLAZA_p_ValueConverted = CALLAZA_p_AddOn.CALLAZA_p_AddOnName;
				// Add-on name and version are shown for information and are also written into the
				// request file.
				CALLAZA_p_Items["CALLAZA_EVAD"].CALLAZA_p_ValueConverted = CALLAZA_p_AddOn.CALLAZA_p_AddOnVersion;

				// compilation of data on segments to the view

                string sIndex = "";
                foreach (Hashtable ht in callaza_i_alWork)
                {
                    sIndex = ht["INDEX"].ToString();

                    // The field UIDs are built from INDEX, so every work row must have a matching
                    // set of CALLAZA_ES<n>N/L1/L2 and CALLAZA_BS<n>M items on the form.
                    CALLAZA_p_Items["CALLAZA_ES" + sIndex + "N"].CALLAZA_p_ValueConverted  = ht["ANAM"].ToString();
                    CALLAZA_p_Items["CALLAZA_ES" + sIndex + "L1"].CALLAZA_p_ValueConverted = ht["DATE1"].ToString();
                    CALLAZA_p_Items["CALLAZA_ES" + sIndex + "L2"].CALLAZA_p_ValueConverted = ht["DATE2"].ToString();

                    // The module button is enabled only for tested segments whose add-on object
                    // has modules. The state of buttons for untested rows is not changed here.
                    if ((bool)ht["TESTOK"])
                    {
                        // CLASS is cast to the base add-on type so that its module list can be
                        // counted.
                        callaza_i_clsSegment = (CALLAZA.Base.AddOn.CALLAZA_AddOn) ht["CLASS"];
                        CALLAZA_p_Items["CALLAZA_BS" + sIndex + "M"].CALLAZA_p_SboItem.Enabled = (callaza_i_clsSegment.CALLAZA_p_Moduls.Count > 0);
                    }
                }

				// contact data

                string sCompanyName = "";
				// The printing header is preferred. The company name is used only when the header
				// is empty.
				CALLAZA_p_Bussiness.CALLAZA_m_GetAdminInfo("PrintingHeader", ref sCompanyName);
				if (sCompanyName == "")
                    CALLAZA_p_Bussiness.CALLAZA_m_GetAdminInfo("CompanyName", ref sCompanyName);
				CALLAZA_p_Items["CALLAZA_EICO"].CALLAZA_p_ValueConverted = CALLAZA_p_AddOn.CALLAZA_p_CompanyICO;
                CALLAZA_p_Items["CALLAZA_EICON"].CALLAZA_p_ValueConverted = sCompanyName;

                // The first row decides where the contact fields come from: restored values when
                // FDLICX is true, fresh lookups otherwise.
                callaza_i_htWork0 = (Hashtable) callaza_i_alWork[0];
                if ((bool)callaza_i_htWork0["FDLICX"])
                {
                    // load data from file (already filled parameters)

                    foreach (DictionaryEntry de in callaza_i_htWork0)
                    {
                        // Only keys starting with "CALLAZA_" are item UIDs. Other keys such as
                        // FDLICX, ESMPA and the segment data are skipped.
                        if (de.Key.ToString().StartsWith("CALLAZA_"))
                            CALLAZA_p_Items[de.Key.ToString()].CALLAZA_p_ValueConverted = de.Value.ToString();
                    }

                    // Restores the password copy saved on the last close.
                    callaza_i_sPassword = callaza_i_htWork0["ESMPA"].ToString();
                }
                else
                {
                    // load data from contact data

                    callaza_i_clsSegment = (CALLAZA.Base.AddOn.CALLAZA_AddOn)callaza_i_htWork0["CLASS"];
                    callaza_i_clsSegment.CALLAZA_m_GetSboLicence(false, true);

                    Hashtable htAdminInfo = new Hashtable();
                    htAdminInfo.Add("FIRSTNAME", "");
                    htAdminInfo.Add("LASTNAME", "");
                    htAdminInfo.Add("OFFICETEL", "");
                    htAdminInfo.Add("MOBILE", "");
                    htAdminInfo.Add("EMAIL", "");

                    // The employee record linked to the current user signature is tried first. It
                    // counts as found only when its last name is not empty.
                    CALLAZA_p_Bussiness.CALLAZA_m_GetEmployeeInfo(CALLAZA_p_SboCompany.UserSignature, ref htAdminInfo);
                    bool bEmployeeInfo = (htAdminInfo["LASTNAME"].ToString()) != "";

                    // The user's contact data is the fallback for phone and e-mail.
                    Hashtable htUserContact = CALLAZA_p_Bussiness.CALLAZA_m_GetUserContact(CALLAZA_p_SboCompany.UserSignature);

                    string sItem = "";
                    if (bEmployeeInfo)
                    {
                        // Name: first and last name joined by a space, or the last name alone.
                        // When no employee data is found, the user's name is used.
                        if (htAdminInfo["FIRSTNAME"].ToString().Trim() == "")
                            sItem = htAdminInfo["LASTNAME"].ToString().Trim();
                        else
                            sItem = htAdminInfo["FIRSTNAME"].ToString().Trim() + " " + htAdminInfo["LASTNAME"].ToString().Trim();
                    }
                    if (sItem == "")
                    {
                        CALLAZA_p_Bussiness.CALLAZA_m_GetUserName(CALLAZA_p_SboCompany.UserSignature, out sItem);
                    }
                    CALLAZA_p_Items["CALLAZA_EODO"].CALLAZA_p_ValueConverted = sItem;

                    sItem = "";
                    // The company phone comes from admin info, whether or not employee data was
                    // found.
                    CALLAZA_p_Bussiness.CALLAZA_m_GetAdminInfo("PhoneNumber1", ref sItem);
                    CALLAZA_p_Items["CALLAZA_ETELF"].CALLAZA_p_ValueConverted = sItem;
            
                    sItem = "";
                    if (bEmployeeInfo)
                    {
                        // Phone: office phone, else mobile, else the user contact's mobile number.
                        if (htAdminInfo["OFFICETEL"].ToString() != "")
                            sItem = htAdminInfo["OFFICETEL"].ToString();
                        else
                            sItem = htAdminInfo["MOBILE"].ToString();
                    }
                    if (sItem == "")
                        sItem = htUserContact["MobilePhoneNumber"].ToString();
                    CALLAZA_p_Items["CALLAZA_ETELO"].CALLAZA_p_ValueConverted = sItem;

                    sItem = "";
                    // E-mail: the employee's e-mail, else the user contact's e-mail.
                    if (bEmployeeInfo)
                        sItem = htAdminInfo["EMAIL"].ToString();
                    if (sItem == "")
                        sItem = htUserContact["eMail"].ToString();
                    CALLAZA_p_Items["CALLAZA_EEMO"].CALLAZA_p_ValueConverted = sItem;

                    // The recipient address for requests comes from the U_CALLAZA_SUPE setting.
                    CALLAZA_p_Items["CALLAZA_EEMP"].CALLAZA_p_ValueConverted = CALLAZA_p_Bussiness.CALLAZA_m_GetNastaveniaMain("U_CALLAZA_SUPE");

                    // With SMTP already on, the port is reset to 25, and SSL and credentials are
                    // unticked. The credentials box is unticked just before it is read below.
                    if ((bool)CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(CALLAZA_p_SboForm, "CALLAZA_HSMYN"))
                    {
                        CALLAZA_p_Items["CALLAZA_ESMHO"].CALLAZA_p_SboItem.Enabled = true;
                        CALLAZA_p_Items["CALLAZA_ESMPO"].CALLAZA_p_SboItem.Enabled = true;
                        CALLAZA_p_Items["CALLAZA_HSMSS"].CALLAZA_p_SboItem.Enabled = true;
                        CALLAZA_p_Items["CALLAZA_ESMPO"].CALLAZA_p_ValueConverted = "25";
                        ((CheckBox)CALLAZA_p_Items["CALLAZA_HSMSS"].CALLAZA_p_SboCheckBox).Checked = false;

                        CALLAZA_p_Items["CALLAZA_HSMDC"].CALLAZA_p_SboItem.Enabled = true;
                        ((CheckBox)CALLAZA_p_Items["CALLAZA_HSMDC"].CALLAZA_p_SboCheckBox).Checked = false;

                        if ((bool)CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(CALLAZA_p_SboForm, "CALLAZA_HSMDC"))
                        {
                            CALLAZA_p_Items["CALLAZA_ESMUS"].CALLAZA_p_SboItem.Enabled = true;
                            CALLAZA_p_Items["CALLAZA_ESMPA"].CALLAZA_p_SboItem.Enabled = true;
                            CALLAZA_p_Items["CALLAZA_ESMDO"].CALLAZA_p_SboItem.Enabled = true;
                        }
                        else
                        {
                            CALLAZA_p_Items["CALLAZA_ESMUS"].CALLAZA_p_SboItem.Enabled = false;
                            CALLAZA_p_Items["CALLAZA_ESMPA"].CALLAZA_p_SboItem.Enabled = false;
                            CALLAZA_p_Items["CALLAZA_ESMDO"].CALLAZA_p_SboItem.Enabled = false;
                        }
                    }
                    else
                    {
                        CALLAZA_p_Items["CALLAZA_ESMHO"].CALLAZA_p_SboItem.Enabled = false;
                        CALLAZA_p_Items["CALLAZA_ESMPO"].CALLAZA_p_SboItem.Enabled = false;
                        CALLAZA_p_Items["CALLAZA_HSMSS"].CALLAZA_p_SboItem.Enabled = false;
                        CALLAZA_p_Items["CALLAZA_HSMDC"].CALLAZA_p_SboItem.Enabled = false;
                        CALLAZA_p_Items["CALLAZA_ESMUS"].CALLAZA_p_SboItem.Enabled = false;
                        CALLAZA_p_Items["CALLAZA_ESMPA"].CALLAZA_p_SboItem.Enabled = false;
                        CALLAZA_p_Items["CALLAZA_ESMDO"].CALLAZA_p_SboItem.Enabled = false;
                        ((CheckBox)CALLAZA_p_Items["CALLAZA_HSMDC"].CALLAZA_p_SboCheckBox).Checked = false;
                    }

                    // The output folder starts empty, so the first request asks for a folder
                    // through the dialog.
                    CALLAZA_p_Items["CALLAZA_EOD"].CALLAZA_p_ValueConverted = "";
				}

				// the PDF file a background file select
				
				if (CALLAZA_p_AddOn.CALLAZA_p_MessagesLng == "CZ")
				{
					callaza_i_sFileOBJ = callaza_i_sFileOBJ.Replace("%par%", "CZ");
					callaza_i_sFileLP = callaza_i_sFileLP.Replace("%par%", "CZ");
				}
				else
				{
					callaza_i_sFileOBJ = callaza_i_sFileOBJ.Replace("%par%", "SK");
					callaza_i_sFileLP = callaza_i_sFileLP.Replace("%par%", "SK");
				}

				// Each button is enabled only when its template file exists. CALLAZA_m_EnableOBJ
				// also records the order template path.
				CALLAZA_p_Items["CALLAZA_BLP"].CALLAZA_p_SboItem.Enabled = CALLAZA_m_EnableLP();
				CALLAZA_p_Items["CALLAZA_BOBJ"].CALLAZA_p_SboItem.Enabled = CALLAZA_m_EnableOBJ();
				// The request button starts enabled only when there is no order template.
				// Otherwise, acceptance must be ticked to enable it.
				CALLAZA_p_Items["CALLAZA_BDFLR"].CALLAZA_p_SboItem.Enabled = !CALLAZA_p_Items["CALLAZA_BOBJ"].CALLAZA_p_SboItem.Enabled;

				// start of testing date manifested by saving the pick up from the database

				callaza_i_sStartDate = CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_i_sSelectParamA);
			}
			catch(Exception Exc)
			{
				throw Exc;
			}
		}

		#endregion

		#region CALLAZA_m_SendLicenceRequest function

		/// <summary>
		/// Validates in stages and, at each failing stage, highlights the labels of what is missing
		/// and shows a message. The stages are: the six contact fields; the SMTP host when SMTP is
		/// on; user and password copy when credentials are on; then a confirmation when a segment
		/// has no requested module. After that it writes the request file and, with SMTP on, mails
		/// it. Exceptions are shown in a message box, not thrown.
		/// </summary>
		private void CALLAZA_m_SendLicenceRequest(SAPbouiCOM.Form callaza_a_sParentForm)
		{
			try
			{
				bool bReq = true;

				if (CALLAZA_p_Items["CALLAZA_EPARN"].CALLAZA_p_ValueConverted != "" &&
					CALLAZA_p_Items["CALLAZA_ETELF"].CALLAZA_p_ValueConverted != "" &&
					CALLAZA_p_Items["CALLAZA_EODO"].CALLAZA_p_ValueConverted != "" &&
					CALLAZA_p_Items["CALLAZA_EEMO"].CALLAZA_p_ValueConverted != "" && 
					CALLAZA_p_Items["CALLAZA_ETELO"].CALLAZA_p_ValueConverted != "" &&
					CALLAZA_p_Items["CALLAZA_EEMP"].CALLAZA_p_ValueConverted != "")
				{
					// use SMTP yes / no

					bool bHostUse = (bool)CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(CALLAZA_p_SboForm, "CALLAZA_HSMYN");
					if (bHostUse)
					{
						// With SMTP off, the host is not checked and bReq stays true.
						bReq = (CALLAZA_p_Items["CALLAZA_ESMHO"].CALLAZA_p_ValueConverted != "");
					}

					if (bReq)
					{
						// use SMTP credentials yes / no

						bool bCredsUse = (bool)CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(CALLAZA_p_SboForm, "CALLAZA_HSMDC");
						if (bCredsUse)
						{
                            // The password comes from the copy taken when CALLAZA_BDFLR was
                            // pressed, not from the field itself. The field is read again only at
                            // that press.
                            bReq = (CALLAZA_p_Items["CALLAZA_ESMUS"].CALLAZA_p_ValueConverted != "" && callaza_i_sPassword != "");
						}

						if (bReq)
						{
							// is all corresponding modules requested ?

							string sModules = (string)CALLAZA_m_ModulCount("REQ");
							if (sModules != "")
							{
								callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_SendLicenceRequest_09");
								callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", sModules + "\r\n");
								bReq = (CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 2, CALLAZA_p_Bussiness.CALLAZA_p_MessageYes, CALLAZA_p_Bussiness.CALLAZA_p_MessageNo, "") == 1);
							}

							if (bReq)
							{
								// The path comes from the folder field that the thread has just
								// set. The file name is the add-on name, an underscore and the
								// CALLAZA_EICO value, so ABC and 123 give ABC_123.dflr.
								string sPath = CALLAZA_p_Items["CALLAZA_EOD"].CALLAZA_p_ValueConverted;

								// create file

								string sFile = CALLAZA_p_AddOn.CALLAZA_p_AddOnName + "_" + CALLAZA_p_Items["CALLAZA_EICO"].CALLAZA_p_ValueConverted + ".dflr";

								// sPath always ends with a backslash, because
								// CALLAZA_m_ThreadSetFolder adds one before calling this method.
								// Plain concatenation relies on that.
								if (CALLAZA_m_CreateLR_File(sPath, sFile, CALLAZA_p_Items["CALLAZA_EODO"].CALLAZA_p_ValueConverted))
								{
									// The file is reported as written before any mail attempt.
									callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_SendLicenceRequest_03");
									CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg + "\r\n" + sPath + sFile, 1, "", "", "");

									// The mail is only attempted when the SMTP checkbox is ticked.
									if (bHostUse)
									{
										// send mail

										string sSubject = "SAP-" + CALLAZA_p_AddOn.CALLAZA_p_AddOnOwner + "_Licence Request: " + CALLAZA_p_AddOn.CALLAZA_p_AddOnName;
										string sBody = callaza_i_sTextOBJ;

										// The mail goes from the sender e-mail to the recipient
										// field, with the request file attached and the order text
										// as body.
										CALLAZA_EmailViaSMTP callaza_l_clsEmailViaSmtp = new CALLAZA_EmailViaSMTP();
										callaza_l_clsEmailViaSmtp.CALLAZA_p_From = CALLAZA_p_Items["CALLAZA_EEMO"].CALLAZA_p_ValueConverted;
										callaza_l_clsEmailViaSmtp.CALLAZA_p_To = CALLAZA_p_Items["CALLAZA_EEMP"].CALLAZA_p_ValueConverted;
										callaza_l_clsEmailViaSmtp.CALLAZA_p_Subject = sSubject;
										callaza_l_clsEmailViaSmtp.CALLAZA_p_Body = sBody;
										callaza_l_clsEmailViaSmtp.CALLAZA_p_AttachmentFile = sPath + sFile;

										callaza_l_clsEmailViaSmtp.CALLAZA_p_Host = CALLAZA_p_Items["CALLAZA_ESMHO"].CALLAZA_p_ValueConverted;
										// When the port field is empty at this point, the value
										// passed depends on CALLAZA_m_ParseInt. The default of 25
										// is only put in on load and when the form closes.
										callaza_l_clsEmailViaSmtp.CALLAZA_p_Port = CALLAZA_m_ParseInt(CALLAZA_p_Items["CALLAZA_ESMPO"].CALLAZA_p_ValueConverted);
										// SSL follows its checkbox directly.
										callaza_l_clsEmailViaSmtp.CALLAZA_p_EnableSsl = (bool)CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(CALLAZA_p_SboForm, "CALLAZA_HSMSS");
										// Default credentials are used only when the credentials
										// box is unticked. In that case user, password and domain
										// are not set.
										callaza_l_clsEmailViaSmtp.CALLAZA_p_UseDefaultCredentials = !bCredsUse;
										if (bCredsUse)
										{
											callaza_l_clsEmailViaSmtp.CALLAZA_p_User =     CALLAZA_p_Items["CALLAZA_ESMUS"].CALLAZA_p_ValueConverted;
                                            callaza_l_clsEmailViaSmtp.CALLAZA_p_Password = callaza_i_sPassword;
											callaza_l_clsEmailViaSmtp.CALLAZA_p_Domain =   CALLAZA_p_Items["CALLAZA_ESMDO"].CALLAZA_p_ValueConverted;
										}
                                        // An empty message coming back means the mail was sent.
                                        callaza_l_clsEmailViaSmtp.CALLAZA_m_SendEmail(out callaza_i_sErrMsg);

										if (callaza_i_sErrMsg == "")
										{
											callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_SendLicenceRequest_04");
											CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg + "\r\n" + CALLAZA_p_Items["CALLAZA_EEMP"].CALLAZA_p_ValueConverted, 1, "", "", "");
										}
										else
										{
                                            // On failure, the SMTP error text is shown first, then
                                            // message _06 with the recipient address. Message _06
                                            // is also what is shown when SMTP is off.
                                            CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
											callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_SendLicenceRequest_06");
											CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg + "\r\n" + CALLAZA_p_Items["CALLAZA_EEMP"].CALLAZA_p_ValueConverted, 1, "", "", "");
										}
									}
									else
									{
										callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_SendLicenceRequest_06");
										CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg + "\r\n" + CALLAZA_p_Items["CALLAZA_EEMP"].CALLAZA_p_ValueConverted, 1, "", "", "");
									}

									// The form closes once the file exists, whatever the result of
									// the mail.
									CALLAZA_p_SboForm.Close();
								}
							}

						}
						else
						{
							// Only the user and password labels are marked here, because the host
							// was checked in the previous stage.
							callaza_i_alHighLight.Clear();
							if (CALLAZA_p_Items["CALLAZA_ESMUS"].CALLAZA_p_ValueConverted == "")
								callaza_i_alHighLight.Add("CALLAZA_LSMUS");
							if (callaza_i_sPassword == "")
								callaza_i_alHighLight.Add("CALLAZA_LSMPA");
							CALLAZA_m_HighlightItems(ref callaza_i_alHighLight, "error");

							callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_SendLicenceRequest_08");
							CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
						}
					}
					else
					{
						// highlight server component items

						callaza_i_alHighLight.Clear();
						// Only the host label is marked when SMTP is on and the host is empty.
						callaza_i_alHighLight.Add("CALLAZA_LSMHO");
						CALLAZA_m_HighlightItems(ref callaza_i_alHighLight, "error");

						callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_SendLicenceRequest_07");
						CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
					}
				}
				else
				{
					// high light kont. udaje

					callaza_i_alHighLight.Clear();
					// All six contact labels are checked, including partner phone and recipient,
					// which the order button does not check.
					if (CALLAZA_p_Items["CALLAZA_EPARN"].CALLAZA_p_ValueConverted == "")
						callaza_i_alHighLight.Add("CALLAZA_LPARN");
					if (CALLAZA_p_Items["CALLAZA_ETELF"].CALLAZA_p_ValueConverted == "")
						callaza_i_alHighLight.Add("CALLAZA_LTELF");
					if (CALLAZA_p_Items["CALLAZA_EODO"].CALLAZA_p_ValueConverted == "")
						callaza_i_alHighLight.Add("CALLAZA_LODO");
					if (CALLAZA_p_Items["CALLAZA_EEMO"].CALLAZA_p_ValueConverted == "")
						callaza_i_alHighLight.Add("CALLAZA_LEMO");
					if (CALLAZA_p_Items["CALLAZA_ETELO"].CALLAZA_p_ValueConverted == "")
						callaza_i_alHighLight.Add("CALLAZA_LTELO");
					if (CALLAZA_p_Items["CALLAZA_EEMP"].CALLAZA_p_ValueConverted == "")
						callaza_i_alHighLight.Add("CALLAZA_LEMP");
					CALLAZA_m_HighlightItems(ref callaza_i_alHighLight, "error");

					callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_SendLicenceRequest_01");
					CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
				}
			}
			catch(Exception Exc)
			{
				// Every exception ends in a message box, so the worker thread that called this
				// method does not receive it.
				CALLAZA_p_SboApplication.MessageBox(Exc.Message, 1, "", "", "");
			}
		}
		#endregion

		#region CALLAZA_m_CreateLR_File function

		/// <summary>
		/// Builds a DataSet named LicenceRequest with a header row table, a segment table, a module
		/// table and one specificinfo table for each segment that has extra data. It then writes
		/// the DataSet as indented UTF-8 XML to path plus file name. Returns true only when writing
		/// finished; on any exception it shows the message and returns false.
		/// </summary>
		private bool CALLAZA_m_CreateLR_File(string callaza_a_sPath, string callaza_a_sFile, string callaza_a_sUserName)
		{
			bool bSuccess = false;

			try
			{
				// create CB_LR (CardBuilder Licence Request) dataset

				DataSet callaza_i_dsCB_LR = new DataSet("LicenceRequest");

				// create CB_LRReqArray (CardBuilder Licence Request Array) data table

				DataTable callaza_i_dtCB_LRReqArray = new DataTable("row");
				// All columns are strings, so the XML holds every value as text.
				callaza_i_dtCB_LRReqArray.Columns.Add("FileVersion", typeof(string));
				callaza_i_dtCB_LRReqArray.Columns.Add("File", typeof(string));
				callaza_i_dtCB_LRReqArray.Columns.Add("Date", typeof(string));
				callaza_i_dtCB_LRReqArray.Columns.Add("StartDate", typeof(string));
				callaza_i_dtCB_LRReqArray.Columns.Add("AddOnOwner", typeof(string));
				callaza_i_dtCB_LRReqArray.Columns.Add("AddOnName", typeof(string));
				callaza_i_dtCB_LRReqArray.Columns.Add("AddOnVersion", typeof(string));
				callaza_i_dtCB_LRReqArray.Columns.Add("CLC", typeof(string));
				callaza_i_dtCB_LRReqArray.Columns.Add("LngSpec", typeof(string));
				callaza_i_dtCB_LRReqArray.Columns.Add("ClientID", typeof(string));
				callaza_i_dtCB_LRReqArray.Columns.Add("ClientName", typeof(string));
				callaza_i_dtCB_LRReqArray.Columns.Add("ClientTel", typeof(string));
				callaza_i_dtCB_LRReqArray.Columns.Add("ClientAddress", typeof(string));
				callaza_i_dtCB_LRReqArray.Columns.Add("InstNr", typeof(string));
				callaza_i_dtCB_LRReqArray.Columns.Add("SystemNr", typeof(string));
				callaza_i_dtCB_LRReqArray.Columns.Add("HWKey", typeof(string));
				callaza_i_dtCB_LRReqArray.Columns.Add("DBVersion", typeof(string));
				callaza_i_dtCB_LRReqArray.Columns.Add("DBPlatform", typeof(string));
				callaza_i_dtCB_LRReqArray.Columns.Add("PartnerN", typeof(string));
				callaza_i_dtCB_LRReqArray.Columns.Add("SenderN", typeof(string));
				callaza_i_dtCB_LRReqArray.Columns.Add("SenderE", typeof(string));
				callaza_i_dtCB_LRReqArray.Columns.Add("SenderT", typeof(string));
				callaza_i_dtCB_LRReqArray.Columns.Add("TextOBJ", typeof(string));

				callaza_i_dsCB_LR.Tables.Add(callaza_i_dtCB_LRReqArray);

				// create Modul data table

				DataTable callaza_i_dtCB_Segment = new DataTable("segment");
				callaza_i_dtCB_Segment.Columns.Add("SegmentName", typeof(string));
				callaza_i_dtCB_Segment.Columns.Add("SegmentVersion", typeof(string));
				callaza_i_dtCB_Segment.Columns.Add("LStart", typeof(string));
				callaza_i_dtCB_Segment.Columns.Add("LStop", typeof(string));
				callaza_i_dtCB_Segment.Columns.Add("Lic", typeof(string));

				callaza_i_dsCB_LR.Tables.Add(callaza_i_dtCB_Segment);

				// Module rows link to their segment through sgcode, which holds the segment's
				// ACOD.
				DataTable callaza_i_dtCB_Modul = new DataTable("modul");
				callaza_i_dtCB_Modul.Columns.Add("sgcode", typeof(string));
				callaza_i_dtCB_Modul.Columns.Add("code", typeof(string));
				callaza_i_dtCB_Modul.Columns.Add("subcode", typeof(string));
				callaza_i_dtCB_Modul.Columns.Add("free", typeof(string));

				callaza_i_dsCB_LR.Tables.Add(callaza_i_dtCB_Modul);

				// create data row array

				DataRow callaza_i_drCB_LR;
				// Exactly one header row is written.
				callaza_i_drCB_LR = callaza_i_dtCB_LRReqArray.NewRow();
				callaza_i_drCB_LR["FileVersion"] = callaza_i_sDFLRVer;
				callaza_i_drCB_LR["File"] = callaza_a_sFile;
				// Today's date in the form the business layer uses for SQL, not a formatted
				// display date.
				callaza_i_drCB_LR["Date"] = CALLAZA_p_Bussiness.CALLAZA_m_GetCurrentDateForSQL(false);
				callaza_i_drCB_LR["StartDate"] = callaza_i_sStartDate;
				callaza_i_drCB_LR["AddOnOwner"] = CALLAZA_p_AddOn.CALLAZA_p_AddOnOwner;
				callaza_i_drCB_LR["AddOnName"] = CALLAZA_p_AddOn.CALLAZA_p_AddOnName;
				callaza_i_drCB_LR["AddOnVersion"] = CALLAZA_p_AddOn.CALLAZA_p_AddOnVersion;
				callaza_i_drCB_LR["CLC"] = CALLAZA_p_AddOn.CALLAZA_p_CLCReq;
				callaza_i_drCB_LR["LngSpec"] = CALLAZA_p_AddOn.CALLAZA_p_MessagesLng;
				callaza_i_drCB_LR["ClientID"] = CALLAZA_p_Items["CALLAZA_EICO"].CALLAZA_p_ValueConverted;
				callaza_i_drCB_LR["ClientName"] = CALLAZA_p_Items["CALLAZA_EICON"].CALLAZA_p_ValueConverted;
				callaza_i_drCB_LR["ClientTel"] = CALLAZA_p_Items["CALLAZA_ETELF"].CALLAZA_p_ValueConverted;
				string callaza_i_sTempValue = "";
				// The client address is read from admin info and is not shown on the form.
				CALLAZA_p_Bussiness.CALLAZA_m_GetAdminInfo("Address", ref callaza_i_sTempValue);
				callaza_i_drCB_LR["ClientAddress"] = callaza_i_sTempValue;
				callaza_i_drCB_LR["InstNr"] = CALLAZA_p_AddOn.CALLAZA_p_SBOInstallationNumber;
				callaza_i_drCB_LR["SystemNr"] = CALLAZA_p_AddOn.CALLAZA_p_SBOSystemNumber;
				callaza_i_drCB_LR["HWKey"] = CALLAZA_p_AddOn.CALLAZA_p_SBOHardwareKeyNumber;
				callaza_i_drCB_LR["DBVersion"] = CALLAZA_p_AddOn.CALLAZA_p_SboCompany.Version.ToString();
				callaza_i_drCB_LR["DBPlatform"] = "SQL";
				callaza_i_drCB_LR["PartnerN"] = CALLAZA_p_Items["CALLAZA_EPARN"].CALLAZA_p_ValueConverted;
				// SenderN comes from the argument, which the caller passes from CALLAZA_EODO.
				callaza_i_drCB_LR["SenderN"] = callaza_a_sUserName;
				callaza_i_drCB_LR["SenderE"] = CALLAZA_p_Items["CALLAZA_EEMO"].CALLAZA_p_ValueConverted;
				callaza_i_drCB_LR["SenderT"] = CALLAZA_p_Items["CALLAZA_ETELO"].CALLAZA_p_ValueConverted;
				callaza_i_drCB_LR["TextOBJ"] = callaza_i_sTextOBJ;

				callaza_i_dtCB_LRReqArray.Rows.Add(callaza_i_drCB_LR);

				// Only tested segments produce segment rows, module rows and extra-information
				// tables.
				foreach (Hashtable ht in callaza_i_alWork)
				{
					if ((bool)ht["TESTOK"])
					{
						DataRow callaza_l_drCB_Segment = callaza_i_dtCB_Segment.NewRow();
						callaza_l_drCB_Segment["SegmentName"] = ht["ANAM"];
						callaza_l_drCB_Segment["SegmentVersion"] = ht["AVER"];
						callaza_l_drCB_Segment["LStart"] = ht["DATE1"];
						callaza_l_drCB_Segment["LStop"] = ht["DATE2"];
						callaza_l_drCB_Segment["Lic"] = ht["LIC"];
						callaza_i_dtCB_Segment.Rows.Add(callaza_l_drCB_Segment);

						// modules which are present in POZD file

						DataTable callaza_i_dtCALLAZA_Module = (DataTable)ht["MODULS"];
						// A missing or empty MODULS table adds no module rows for that segment.
						if (callaza_i_dtCALLAZA_Module != null && callaza_i_dtCALLAZA_Module.Rows.Count > 0)
						{
							DataRow callaza_i_drCB_Modul = null;

							// Only modules with CALLAZA_REQ='Y' are listed.
							DataRow[] callaza_l_arrDR = callaza_i_dtCALLAZA_Module.Select("CALLAZA_REQ='Y'");
							if (callaza_l_arrDR.Length > 0)
							{
								foreach (DataRow dr in callaza_l_arrDR)
								{
									callaza_i_drCB_Modul = callaza_i_dtCB_Modul.NewRow();
									callaza_i_drCB_Modul["sgcode"] = ht["ACOD"];
									callaza_i_drCB_Modul["code"] = dr["CALLAZA_CODE"];
									callaza_i_drCB_Modul["subcode"] = dr["CALLAZA_SCODE"];
									callaza_i_drCB_Modul["free"] = dr["CALLAZA_FREE"];

									callaza_i_dtCB_Modul.Rows.Add(callaza_i_drCB_Modul);
								}
							}
						}

						// segment's specific information

						// find the right parameter

						DataTable callaza_i_dtSpecificInfo = null;
						// A statement is used for a segment only if it contains callaza_parameter
						// followed by that segment's ACOD, and that placeholder is replaced by the
						// ACOD itself. When several statements match, the last one wins, because
						// each match overwrites the table. Example: for ACOD AB,
						// callaza_parameterAB becomes AB.
						if (callaza_i_sSelectSpecificInfo1 != "" && callaza_i_sSelectSpecificInfo1.IndexOf("callaza_parameter" + ht["ACOD"].ToString()) > -1)
							callaza_i_dtSpecificInfo = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(callaza_i_sSelectSpecificInfo1.Replace("callaza_parameter" + ht["ACOD"].ToString(), ht["ACOD"].ToString()));
						if (callaza_i_sSelectSpecificInfo2 != "" && callaza_i_sSelectSpecificInfo2.IndexOf("callaza_parameter" + ht["ACOD"].ToString()) > -1)
							callaza_i_dtSpecificInfo = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(callaza_i_sSelectSpecificInfo2.Replace("callaza_parameter" + ht["ACOD"].ToString(), ht["ACOD"].ToString()));
						if (callaza_i_sSelectSpecificInfo3 != "" && callaza_i_sSelectSpecificInfo3.IndexOf("callaza_parameter" + ht["ACOD"].ToString()) > -1)
							callaza_i_dtSpecificInfo = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(callaza_i_sSelectSpecificInfo3.Replace("callaza_parameter" + ht["ACOD"].ToString(), ht["ACOD"].ToString()));
						if (callaza_i_sSelectSpecificInfo4 != "" && callaza_i_sSelectSpecificInfo4.IndexOf("callaza_parameter" + ht["ACOD"].ToString()) > -1)
							callaza_i_dtSpecificInfo = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(callaza_i_sSelectSpecificInfo4.Replace("callaza_parameter" + ht["ACOD"].ToString(), ht["ACOD"].ToString()));
						if (callaza_i_sSelectSpecificInfo5 != "" && callaza_i_sSelectSpecificInfo5.IndexOf("callaza_parameter" + ht["ACOD"].ToString()) > -1)
							callaza_i_dtSpecificInfo = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(callaza_i_sSelectSpecificInfo5.Replace("callaza_parameter" + ht["ACOD"].ToString(), ht["ACOD"].ToString()));
						if (callaza_i_sSelectSpecificInfo6 != "" && callaza_i_sSelectSpecificInfo6.IndexOf("callaza_parameter" + ht["ACOD"].ToString()) > -1)
							callaza_i_dtSpecificInfo = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(callaza_i_sSelectSpecificInfo6.Replace("callaza_parameter" + ht["ACOD"].ToString(), ht["ACOD"].ToString()));

						// An empty result adds no table. SGCODE is dropped, and the table is
						// renamed for each segment so that each gets its own XML element name.
						if (callaza_i_dtSpecificInfo != null && callaza_i_dtSpecificInfo.Rows.Count > 0)
						{
							if (callaza_i_dtSpecificInfo.Columns.Contains("SGCODE"))
								callaza_i_dtSpecificInfo.Columns.Remove("SGCODE");
							callaza_i_dtSpecificInfo.TableName = "specificinfo" + ht["ACOD"].ToString();

							callaza_i_dsCB_LR.Tables.Add(callaza_i_dtSpecificInfo);
						}
					}
				}

				// XmlWriter.Create with a path creates or overwrites the file. The using block
				// closes it before success is set.
				System.Xml.XmlWriterSettings l_clsXmlWrtSet = new System.Xml.XmlWriterSettings();
				l_clsXmlWrtSet.Indent = true;
				l_clsXmlWrtSet.Encoding = System.Text.Encoding.UTF8;

				using (System.Xml.XmlWriter l_clsXmlWrt = System.Xml.XmlWriter.Create(callaza_a_sPath + callaza_a_sFile, l_clsXmlWrtSet))
				{
					callaza_i_dsCB_LR.WriteXml(l_clsXmlWrt);
				}
				bSuccess = true;
			}
			catch(Exception Exc)
			{
				CALLAZA_p_SboApplication.MessageBox(Exc.Message, 1, "", "", "");
			}

			return bSuccess;
		}

		#endregion

		#region CALLAZA_m_EnableLP function
		/// <summary>
		/// True when the EULA PDF for the chosen language is in the templates directory.
		/// </summary>
		private bool CALLAZA_m_EnableLP()
		{
			return File.Exists(CALLAZA_p_AddOn.CALLAZA_p_TemplatesDirectoryPath + callaza_i_sFileLP);
		}
		#endregion

		#region CALLAZA_m_EnableOBJ function
		/// <summary>
		/// Besides the check, stores the full template path under File for the order form.
		/// </summary>
		private bool CALLAZA_m_EnableOBJ()
		{
			bool bEnable = false;
			string sFile = CALLAZA_p_AddOn.CALLAZA_p_TemplatesDirectoryPath + callaza_i_sFileOBJ;

			if (File.Exists(sFile))
			{
                callaza_i_htParamsForFDLICPX["File"] = sFile;
				bEnable = true;
			}
			return bEnable;
		}
		#endregion

		#region CALLAZA_m_ShowPDF function
		/// <summary>
		/// Does nothing when the file is missing. Acrobat Reader is tried first; if starting it
		/// throws, Acrobat is tried, and only the failure of that second attempt is shown.
		/// </summary>
		private void CALLAZA_m_ShowPDF(string callaza_a_sFilePath)
		{
			if (File.Exists(callaza_a_sFilePath))
			{
				// Acrobat Reader

				try
				{
					System.Diagnostics.Process.Start("AcroRd32.exe", "\"" + callaza_a_sFilePath + "\"");
				}
				catch
				{
					// Acrobat Pro

					try
					{
						System.Diagnostics.Process.Start("Acrobat.exe", "\"" + callaza_a_sFilePath + "\"");
					}
					catch(Exception Exc)
					{
                        CALLAZA_p_SboApplication.MessageBox(Exc.Message, 1, "", "", "");
					}
				}
			}
		}
		#endregion

		#region CALLAZA_m_HighlightItems function
		/// <summary>
		/// -9 marks an unknown mode, which leaves the colours untouched. Normal mode sets -1, and
		/// error mode sets a fixed colour value. An empty list does nothing. The list itself is not
		/// cleared, so callers pass the same list again in normal mode to undo an error highlight.
		/// </summary>
		private void CALLAZA_m_HighlightItems(ref ArrayList callaza_a_alItems, string callaza_a_sMode)
		{
			if (callaza_a_alItems.Count > 0)
			{
				int iBackColor = -9;
				switch (callaza_a_sMode)
				{
					case "normal" :
						iBackColor = -1;
						break;
					case "error" :
						iBackColor = 8421631;
						break;
				}

				if (iBackColor > -9)
				{
					foreach (string sUID in callaza_a_alItems)
					{
						// Every UID in the list must be an item of this form.
						CALLAZA_p_Items[sUID].CALLAZA_p_SboItem.BackColor = iBackColor;
					}
				}
			}
		}

		#endregion

		#region CALLAZA_m_GetSegmentsInfo function

		/// <summary>
		/// Builds one summary for each tested segment for the order form. Each summary holds the
		/// segment name, LStop as dd.MM.yyyy taken from DATE2 read as yyyyMMdd, and a Licencia
		/// flag. Sets LicenciaG when any segment's flag is true. Exceptions are rethrown.
		/// </summary>
		private ArrayList CALLAZA_m_GetSegmentsInfo()
		{
			ArrayList alSGWORK = new ArrayList();

			try
			{
				// preparation of variables for the creation of string values

				string callaza_l_sDate;
				string sSelect1 = "";
				bool callaza_l_bLicencne;
				bool callaza_l_bLicencneG = false;

				// find out DateTo for license

				DataTable callaza_l_dtSgm;
				string callaza_l_sLicCnt;

				foreach (Hashtable ht in callaza_i_alWork)
				{
					if ((bool)ht["TESTOK"])
					{
						callaza_i_clsSegment = (CALLAZA.Base.AddOn.CALLAZA_AddOn)ht["CLASS"];

						Hashtable htSGWORK = new Hashtable();
						htSGWORK.Add("SegmentName", ht["ANAM"].ToString());

						callaza_l_sDate = ht["DATE2"].ToString();
						// The Substring positions need DATE2 to have at least eight characters in
						// yyyyMMdd order; shorter text throws.
						htSGWORK.Add("LStop", callaza_l_sDate.Substring(6, 2) + "." + callaza_l_sDate.Substring(4, 2) + "." + callaza_l_sDate.Substring(0, 4));

						// is there a license on the segment

						callaza_l_bLicencne = false;
						callaza_l_sLicCnt = "0";

						// Select 2 is specialised for each segment by its add-on code and its NAS
						// table name.
						sSelect1 = callaza_i_sSelectParamS;
						sSelect1 = sSelect1.Replace("callaza_parameter(SGCODE)", callaza_i_clsSegment.CALLAZA_p_AddOnCode);
						sSelect1 = sSelect1.Replace("callaza_parameter(NAS)", callaza_i_clsSegment.CALLAZA_p_TableNAS);
						callaza_l_dtSgm = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(sSelect1);
						// When no row is returned, the count stays at 0.
						if (callaza_l_dtSgm.Rows.Count > 0)
						{
							callaza_l_sLicCnt = callaza_l_dtSgm.Rows[0]["LicCnt"].ToString();
						}

						// The flag is true when LicCnt is 0. A non-numeric value makes int.Parse
						// throw.
						callaza_l_bLicencne = (int.Parse(callaza_l_sLicCnt) == 0);
						htSGWORK.Add("Licencia", callaza_l_bLicencne);
						// This writes back into the shared work row. CALLAZA_m_CreateLR_File later
						// copies ht["LIC"] into the segment's Lic column, so the request file only
						// carries Y or N after this method has run.
						ht["LIC"] = (callaza_l_bLicencne ? "Y" : "N");

						// LicenciaG is true if any segment's flag is true.
						callaza_l_bLicencneG |= callaza_l_bLicencne;

						alSGWORK.Add(htSGWORK);
					}
				}
				// Written into the order form's parameters even when no segment was tested, in
				// which case it is false.
				callaza_i_htParamsForFDLICPX["LicenciaG"] = callaza_l_bLicencneG;
			}
			catch(Exception Exc)
			{
				throw Exc;
			}

			return alSGWORK;
		}

		#endregion

		#region CALLAZA_m_SetFolder function

		/// <summary>
		/// The apartment state must be set before Start, because it cannot be changed once the
		/// thread runs. The item-pressed handler returns while the thread is still running.
		/// </summary>
		private void CALLAZA_m_SetFolder()
		{
			try
			{
				System.Threading.Thread callaza_l_clsTH = new System.Threading.Thread(new System.Threading.ThreadStart(CALLAZA_m_ThreadSetFolder));
				callaza_l_clsTH.SetApartmentState(System.Threading.ApartmentState.STA);
				callaza_l_clsTH.Start();
			}
			catch(Exception Exc)
			{
				throw Exc;
			}
		}

		#endregion 


		#region CALLAZA_m_ThreadSetFolder function

		/// <summary>
		/// Runs on the worker thread. It uses the folder field if filled, otherwise asks with a
		/// folder dialog starting at the desktop; an empty answer ends the run without a request.
		/// The path is made to end with a backslash, written back to the field, and then the
		/// request is sent. callaza_i_bThread is true for the whole run and is reset in finally.
		/// </summary>
		private void CALLAZA_m_ThreadSetFolder()
		{
			try
			{
				callaza_i_bThread = true;

				callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ThreadSetFolder_01");

				string sPath = CALLAZA_p_Items["CALLAZA_EOD"].CALLAZA_p_ValueConverted;
				if (sPath == "")
				{
					sPath = CALLAZA_p_Bussiness.CALLAZA_p_AddOn.CALLAZA_m_FolderBrowserDialog(Environment.SpecialFolder.Desktop, callaza_i_sErrMsg);
				}

				if (sPath != "")
				{
					// Example: C:\out becomes C:\out\ so that plain concatenation with the file
					// name works.
					if (!sPath.EndsWith("\\"))
						sPath += "\\";
					// Writing the folder back means the next request skips the dialog.
					CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(CALLAZA_p_SboForm, "CALLAZA_EOD", sPath);
					CALLAZA_m_ModeUpdate();

					// cretion of the request

					CALLAZA_m_SendLicenceRequest(CALLAZA_p_SboForm);
				}
			}
			catch(Exception Exc)
			{
				// Exceptions from this thread are shown here rather than being left unhandled.
				CALLAZA_p_SboApplication.MessageBox(Exc.Message, 1, "", "", "");
			}
			finally
			{
				callaza_i_bThread = false;
			}
		}



		#endregion

		#region CALLAZA_m_ModulCount function

		/// <summary>
		/// For each tested segment, computes a count. It is -1 when the segment object has no
		/// modules, and 0 when its MODULS table is missing or empty. In REQ mode it is -1 when no
		/// module has CALLAZA_REG='N', else the number with CALLAZA_REQ='Y'. In REQ_NOT_FREE mode
		/// it is the number with CALLAZA_REQ='Y' and CALLAZA_FREE='N'.
		/// </summary>
		public object CALLAZA_m_ModulCount(string callaza_a_sMode)
		{
			object oReturn = null;

			try
			{
				string sReturn = "";

				ArrayList alModuls = new ArrayList();

				DataTable callaza_l_dtCALLAZA_Moduls = null;
				int iCnt = 0;

				bool bReq = false;
				foreach (Hashtable ht in callaza_i_alWork)
				{
					if ((bool)ht["TESTOK"])
					{
						callaza_i_clsSegment = (CALLAZA.Base.AddOn.CALLAZA_AddOn)ht["CLASS"];

						if (callaza_i_clsSegment.CALLAZA_p_Moduls.Count > 0)
						{
							callaza_l_dtCALLAZA_Moduls = (DataTable)ht["MODULS"];
							if (callaza_l_dtCALLAZA_Moduls != null && callaza_l_dtCALLAZA_Moduls.Rows.Count > 0)
							{
								switch (callaza_a_sMode)
								{
									case "REQ" :
										iCnt = callaza_l_dtCALLAZA_Moduls.Select("CALLAZA_REG='N'").Length;
										if (iCnt > 0)
										{
											iCnt = callaza_l_dtCALLAZA_Moduls.Select("CALLAZA_REQ='Y'").Length;
										}
										else
										{
											iCnt = -1;
										}
										break;

									case "REQ_NOT_FREE" :
										iCnt = callaza_l_dtCALLAZA_Moduls.Select("CALLAZA_REQ='Y' AND CALLAZA_FREE='N'").Length;
										break;							
								}
							}
							else
							{
								iCnt = 0;
							}
						}
						else
						{
							iCnt = -1;
						}

						// bReq becomes true as soon as any segment has a count above zero.
						bReq |= (iCnt > 0) ;

						// Entries are stored as name;count and split again below.
						alModuls.Add(callaza_i_clsSegment.CALLAZA_p_AddOnName + ";" + iCnt.ToString());
					}
				}

				// REQ mode returns a string that lists, each after a line break, the names whose
				// count is exactly 0. Example: A;2, B;0 and C;-1 give a line break followed by B.
				// The string is empty when nothing needs confirming.
				if (callaza_a_sMode == "REQ")
				{
					foreach (string sModul in alModuls)
					{
						string[] arrModul = sModul.Split(';');
						if (arrModul[1] == "0")
						{
							sReturn += "\r\n" + arrModul[0];
						}
					}

					oReturn = sReturn;
				}
				else
				{
					// Other modes return the name;count list with a final bool that tells whether
					// any count was above 0.
					alModuls.Add(bReq);
					oReturn = alModuls; 
				}
			}
			catch(Exception Exc)
			{
				throw Exc;
			}

			return oReturn;
		}

		#endregion

		#endregion
	}
}

/*
 * Shows a license text built from a template file and records on the CALLAZA_FDLICRX parent
 * whether the user accepts it. Loading reads the file named in the parent's parameters, fills the
 * %par(...)% placeholders from those parameters and from each segment work hashtable, then keeps
 * or cuts marked sections through CALLAZA_m_Replace. The finished text goes into the text item and
 * into the parent's CALLAZA_p_TextOBJ. The Yes and No buttons store the answer on the parent,
 * update its acceptance controls and close this form.
 */
using System;
using System.Collections;
using CALLAZA.Base;
using CALLAZA.Base.MainAddOn;

namespace CALLAZA.QUAMEZO
	{
	public class CALLAZA_FDLICPX:CALLAZA.Base.Form.CALLAZA_Form
		{
		private CALLAZA_MainAddOn callaza_i_clsMainAddOn;
		private CALLAZA_AddOn callaza_i_clsAddOn;
		/// <summary>
		/// Used to look up this form's error message text.
		/// </summary>
		private string callaza_i_sFormName = "CALLAZA_FDLICPX";
		private CALLAZA_FDLICRX callaza_i_clsFDLICRX;

		private string callaza_i_sErrMsg = string.Empty;

		public CALLAZA_FDLICPX (CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, object callaza_a_ParentObject):
		base(callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject)
			{
			callaza_i_clsAddOn = callaza_a_clsAddOn;
			if(callaza_a_ParentObject != null && callaza_a_ParentObject.GetType().FullName == 
			   callaza_i_clsAddOn.CALLAZA_p_ProjectNamespace + "CALLAZA_FDLICRX")
				{
				callaza_i_clsFDLICRX = (CALLAZA_FDLICRX) callaza_a_ParentObject;
				callaza_i_clsMainAddOn = (CALLAZA_MainAddOn) callaza_i_clsFDLICRX.CALLAZA_p_AddOn.CALLAZA_p_MainAddOn;
				}
			}

		#region Properties
		public CALLAZA_MainAddOn CALLAZA_p_MainAddOn
			{
			get{return this.callaza_i_clsMainAddOn;}
			}

		public CALLAZA_AddOn CALLAZA_p_AddOn
			{
			get{return this.callaza_i_clsAddOn;}
			}

		public CALLAZA_Bussiness CALLAZA_p_Bussiness
			{
			get{return CALLAZA_p_AddOn.CALLAZA_p_Bussiness;}
			}
		#endregion

		#region Basic handlers
		protected override void CALLAZA_m_FormLoadEvent()
			{
			CALLAZA_m_LoadForm();
			base.CALLAZA_m_FormLoadEvent();
			}
		protected override void CALLAZA_m_FORM_RESIZE_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
			{ 
			// Keeps the text item filling the form, leaving 10 units of width and 40 of height.
			try{CALLAZA_p_Items["CALLAZA_TTXT"].CALLAZA_p_SboItem.Width = CALLAZA_p_SboForm.ClientWidth - 10;
				CALLAZA_p_Items["CALLAZA_TTXT"].CALLAZA_p_SboItem.Height = CALLAZA_p_SboForm.ClientHeight - 40;}
			catch{}
			
			base.CALLAZA_m_FORM_RESIZE_BeforeActionFALSE(ref pVal, out BubbleEvent);
			}

		protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
			{
			try
				{
				switch(pVal.ItemUID)
					{
					case "CALLAZA_BYES":
						
						CALLAZA_YN_Licenca("Y");
					break;
					case "CALLAZA_BNO":
						
						CALLAZA_YN_Licenca("N");
						break;
					}

				}
			catch{}
			base.CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref pVal, out BubbleEvent);
			}
		#endregion
		private void CALLAZA_YN_Licenca(string param)
		{
			bool bACCEPT = (param == "Y");
			callaza_i_clsFDLICRX.CALLAZA_p_Accept = bACCEPT;
			
			// The parent's acceptance field is enabled and set for either answer, while
			// CALLAZA_BDFLR is enabled only after acceptance.
			callaza_i_clsFDLICRX.CALLAZA_p_Items["CALLAZA_HYES"].CALLAZA_p_SboItem.Enabled = true;

			callaza_i_clsFDLICRX.CALLAZA_p_Items["CALLAZA_HYES"].CALLAZA_p_ValueConverted = (bACCEPT ? "Y" : "N");

			callaza_i_clsFDLICRX.CALLAZA_p_Items["CALLAZA_BDFLR"].CALLAZA_p_SboItem.Enabled = bACCEPT;
			callaza_i_clsFDLICRX.CALLAZA_p_SboForm.Update();
			
			
			CALLAZA_p_SboForm.Close();
		}
		#region CALLAZA_m_LoadForm
		private void CALLAZA_m_LoadForm()
			{
			try
				{
				CALLAZA_m_SwitchToolBarIcons(false, false, false, false, false, false);
				string sFILE = callaza_i_clsFDLICRX.CALLAZA_p_ParamsForFDLICPX["File"].ToString();
				string sTXT = "";
				try
					{
					sTXT = CALLAZA_p_Bussiness.CALLAZA_m_GetTextFileContent(sFILE, true, "G");
					sTXT = sTXT.Replace("%par(AddOnName)%", CALLAZA_p_AddOn.CALLAZA_p_AddOnName);
					
					sTXT = sTXT.Replace("%par(ClientName)%", callaza_i_clsFDLICRX.CALLAZA_p_ParamsForFDLICPX["ClientName"].ToString());
					sTXT = sTXT.Replace("%par(PartnerN)%", callaza_i_clsFDLICRX.CALLAZA_p_ParamsForFDLICPX["PartnerN"].ToString());
					
					sTXT = sTXT.Replace("%par(SenderN)%", callaza_i_clsFDLICRX.CALLAZA_p_ParamsForFDLICPX["SenderN"].ToString());
					
					sTXT = sTXT.Replace("%par(SenderE)%", callaza_i_clsFDLICRX.CALLAZA_p_ParamsForFDLICPX["SenderE"].ToString());
					
					sTXT = sTXT.Replace("%par(SenderT)%", callaza_i_clsFDLICRX.CALLAZA_p_ParamsForFDLICPX["SenderT"].ToString());
					bool bWhole = (bool)callaza_i_clsFDLICRX.CALLAZA_p_ParamsForFDLICPX["LicenciaG"];
					// The list holds "segment;count" strings for requested paid modules followed
					// by a final bool, which is taken off first so the loop below sees only
					// strings.
					ArrayList ar = (ArrayList)callaza_i_clsFDLICRX.CALLAZA_m_ModulCount("REQ_NOT_FREE");
					bool bM365 = (bool)ar[ar.Count - 1];
					ar.RemoveAt(ar.Count - 1);
					ArrayList sgWorkArray = (ArrayList)callaza_i_clsFDLICRX.CALLAZA_p_ParamsForFDLICPX["SGWORK"];
					int idx = 0;
					// Template slots run from 1 to 6; slots past the number of segments are cut
					// after the loop.
					int allSEG = 6;
					string sX;
					string sSegmentName;
					Hashtable htSGWrk;
					string[] sVar;
					int iModCount;
					// Segments are numbered from 1 in list order, and that number picks the
					// placeholders, e.g. "%par(SegmentName2)%" and the delL2, delM2, delU2 and
					// delX2 marker pairs for the second segment.
					foreach(Hashtable sgWork in sgWorkArray)
						{
						htSGWrk = sgWork;
						++idx;
						sX = idx.ToString();
						sSegmentName = htSGWrk["SegmentName"].ToString();
						sTXT = sTXT.Replace("%par(SegmentName" + sX + ")%", sSegmentName);
						sTXT = sTXT.Replace("%par(LStop" + sX + ")%", htSGWrk["LStop"].ToString());
						CALLAZA_m_Replace(ref sTXT, "%delL" + sX + "S%", 
							"%delL" + sX + "E%", 
							(bool)htSGWrk["Licencia"]);
						iModCount = 0;
						foreach(object o in ar)
							{
							sVar = ((string)o).Split(';');
							// The first matching name gives the count; a segment without an entry
							// counts 0 and loses its delM section.
							if(sVar[0] == sSegmentName)
								{
								iModCount = CALLAZA_m_ParseInt(sVar[1]);
								break;
								}
							}
						CALLAZA_m_Replace(ref sTXT, "%delM" + sX + "S%", 
							"%delM" + sX + "E%", 
							(iModCount > 0));
						CALLAZA_m_Replace(ref sTXT, "%delU" + sX + "S%", 
							"%delU" + sX + "E%",
							true);
						// Kept for every segment but the last: with 3 segments delX1 and delX2
						// stay and delX3 is cut.
						CALLAZA_m_Replace(ref sTXT, "%delX" + sX + "S%", 
							"%delX" + sX + "E%",
							(idx < sgWorkArray.Count));
						}
					// With 2 segments, all four sections of slots 3 to 6 are removed.
					if(idx < allSEG)
						{
						for(int i = idx + 1; i <= allSEG; ++i)
							{
							sX = i.ToString();
							CALLAZA_m_Replace(ref sTXT, "%delL" + sX + "S%", 
								"%delL" + sX + "E%", 
								false);
							CALLAZA_m_Replace(ref sTXT, "%delM" + sX + "S%", 
								"%delM" + sX + "E%", 
								false);
							CALLAZA_m_Replace(ref sTXT, "%delU" + sX + "S%", 
								"%delU" + sX + "E%",
								false);
							CALLAZA_m_Replace(ref sTXT, "%delX" + sX + "S%", 
								"%delX" + sX + "E%",
								false);
							}
						}
					CALLAZA_m_Replace(ref sTXT, "%delLS%", 
						"%delLE%", bWhole);
					CALLAZA_m_Replace(ref sTXT, "%delMS%", 
						"%delME%", bM365);
				

					CALLAZA_p_Items["CALLAZA_TTXT"].CALLAZA_p_ValueConverted = sTXT;
					callaza_i_clsFDLICRX.CALLAZA_p_TextOBJ = sTXT;

					}
				catch
					{
					// Any failure while building the text shows the message with the file name in
					// %par1% and disables Yes and No, so no answer can be given without the text.
					callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, 
						"CALLAZA_m_LoadForm_01");
					callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", sFILE);
					CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
					CALLAZA_p_Items["CALLAZA_BYES"].CALLAZA_p_SboItem.Enabled = false;
					CALLAZA_p_Items["CALLAZA_BNO"].CALLAZA_p_SboItem.Enabled = false;
					}
				}
			catch(Exception e){throw e;}
			}
		#endregion

		#region CALLAZA_m_Replace
		/// <summary>
		/// When the condition holds only the markers are removed; otherwise the span from a start
		/// marker through its end marker is cut, repeated until neither marker is left. Example:
		/// "a%delL1S%b%delL1E%c" gives "abc" when true and "ac" when false.
		/// </summary>
		private void CALLAZA_m_Replace(ref string callaza_a_sTxt, string callaza_a_sDeleteStart, string callaza_a_sDeleteEnd,
			bool callaza_a_bCondition)
			{
			try
				{
				if(callaza_a_bCondition)
					{
					callaza_a_sTxt = callaza_a_sTxt.Replace(callaza_a_sDeleteStart, "");
					callaza_a_sTxt = callaza_a_sTxt.Replace(callaza_a_sDeleteEnd, "");
					return;
					}
				while(true)
					{
					int iLeftPart = callaza_a_sTxt.IndexOf(callaza_a_sDeleteStart);
					int iRightPart = callaza_a_sTxt.IndexOf(callaza_a_sDeleteEnd);
					if(iLeftPart < 0 && iRightPart < 0)
						break;
					// The suffix is taken only if text follows the end marker; when that marker
					// closes the string, nothing is appended.
					callaza_a_sTxt = callaza_a_sTxt.Substring(0, iLeftPart) + 
						(callaza_a_sTxt.Length > iRightPart + callaza_a_sDeleteEnd.Length ? 
						callaza_a_sTxt.Substring(iRightPart + callaza_a_sDeleteEnd.Length) : "");
					}
				}
			catch(Exception e){throw e;}
			}
		#endregion
		}
	}

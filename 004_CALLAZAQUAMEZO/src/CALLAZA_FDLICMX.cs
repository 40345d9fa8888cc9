/*
 * Lets the user pick which modules of one segment to request, in a matrix filled either from the
 * database or from a table kept from an earlier visit. The segment's work hashtable comes from the
 * CALLAZA_FDLICRX parent under the "SGWORK" key and carries the "CLASS" segment object and the
 * "MODULS" table. Clicks on the request column or the select-all buttons change request flags
 * under rules set by the free and registered columns. The register button writes the matrix
 * records back into "MODULS" and closes the form, which is how the parent sees the result.
 */
using System;
using System.Data;
using System.Collections;
using CALLAZA.Base.MainAddOn;

namespace CALLAZA.QUAMEZO
	{
	public class CALLAZA_FDLICMX:CALLAZA.Base.Form.CALLAZA_Form
		{
		private CALLAZA_MainAddOn callaza_i_clsMainAddOn;
		private CALLAZA_AddOn callaza_i_clsAddOn;
		private CALLAZA.Base.Form.CALLAZA_Matrix callaza_i_clsMatrix;
		private CALLAZA.Base.AddOn.CALLAZA_AddOn callaza_i_clsSegment;
		private Hashtable callaza_i_htWork;
		/// <summary>
		/// Set only by the constructor's type check, yet CALLAZA_m_LoadForm dereferences it, so
		/// loading needs a CALLAZA_FDLICRX parent.
		/// </summary>
		private CALLAZA_FDLICRX callaza_i_clsFDLICRX;
		private string callaza_i_sSelectModuls = "";

		private string callaza_i_sErrMsg = string.Empty;

		public CALLAZA_FDLICMX (CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, object callaza_a_ParentObject):
		base(callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject)
			{
			callaza_i_clsAddOn = callaza_a_clsAddOn;
			if(callaza_a_ParentObject != null && callaza_a_ParentObject.GetType().FullName == 
			   callaza_i_clsAddOn.CALLAZA_p_ProjectNamespace + "CALLAZA_FDLICRX")
				{
				// The main add-on is reached through the CALLAZA_FDLICRX parent, so it is set only
				// when that parent type matches.
				callaza_i_clsFDLICRX = (CALLAZA_FDLICRX) callaza_a_ParentObject;
				callaza_i_clsMainAddOn = (CALLAZA_MainAddOn) callaza_i_clsFDLICRX.CALLAZA_p_AddOn.CALLAZA_p_MainAddOn;
				}
			callaza_i_sSelectModuls = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 1);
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
			//This subroutine is needed because of the following bug: SAP B1 is dumping an UN-CATCHABLE error, if
			//matrix columns width is too small and user try to resize the form. So there is need to resize columns
			//after form have been resized.
			try{callaza_i_clsMatrix.CALLAZA_p_SboMatrix.AutoResizeColumns();}catch{}
			base.CALLAZA_m_FORM_RESIZE_BeforeActionFALSE(ref pVal, out BubbleEvent);
			}

		protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
			{
			// Exceptions from the cases below are swallowed so the base handler still runs and
			// sets BubbleEvent.
			try{
			switch(pVal.ItemUID)
				{
				case "CALLAZA_MMOD":
					// Only a press on the request column within the bound rows reaches
					// CALLAZA_m_SelectOne.
					if(pVal.Row <= callaza_i_clsMatrix.CALLAZA_m_RowsCount() && pVal.ColUID == "CALLAZA_REQ")
						CALLAZA_m_SelectOne(pVal.Row);
					break;
				case "CALLAZA_BT":
					CALLAZA_m_SelectAll("Y");
					break;
				case "CALLAZA_BF":
					CALLAZA_m_SelectAll("N");

					break;
				case "CALLAZA_BREG":
					// The records go into the hashtable shared with the parent, so the next load
					// of this form finds a non-empty "MODULS" table and shows it instead of
					// querying again.
					callaza_i_htWork["MODULS"] = callaza_i_clsMatrix.CALLAZA_m_GetRecords();
					CALLAZA_p_SboForm.Close();
					break;

				}
			}catch{}
			base.CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref pVal, out BubbleEvent);
			}
		#endregion

		#region CALLAZA_m_LoadForm
		private void CALLAZA_m_LoadForm()
			{
			try
				{
				CALLAZA_m_SwitchToolBarIcons(false, false, false, false, false, false);
				callaza_i_htWork = (Hashtable)callaza_i_clsFDLICRX.CALLAZA_p_ParamsForFDLICMX["SGWORK"];
				callaza_i_clsSegment = (CALLAZA.Base.AddOn.CALLAZA_AddOn)callaza_i_htWork["CLASS"];
				callaza_i_clsMatrix = CALLAZA_p_Matrixes["CALLAZA_MMOD"];
				// A missing or empty "MODULS" table means nothing was kept, so rows come from the
				// database; otherwise the kept table with the user's earlier flags is shown.
				if(callaza_i_htWork["MODULS"] == null || ((DataTable)callaza_i_htWork["MODULS"]).Rows.Count == 0)
					CALLAZA_m_GetModulsFromDB();
				else
					CALLAZA_m_ReviewModuls();
				callaza_i_clsMatrix.CALLAZA_p_SboMatrix.AutoResizeColumns();


				}
			catch(Exception e){throw e;}
			}

		private void CALLAZA_m_GetModulsFromDB()
			{
			try
				{
				// A segment with no modules leaves the matrix unbound and empty.
				if(callaza_i_clsSegment.CALLAZA_p_Moduls.Count > 0)
					{
					string sSQL = callaza_i_sSelectModuls.Replace("callaza_parameter", callaza_i_clsSegment.CALLAZA_p_TableMODUL);
					DataTable dt = CALLAZA_p_Bussiness.CALLAZA_m_GetDataTable(sSQL);
					string sCODE, sSCODE;
					string[] sVALS;
					foreach(DataRow dr in dt.Rows)
						{
						sCODE = dr["S_CALLAZA_CODE"].ToString();
						sSCODE = dr["S_CALLAZA_SCOD"].ToString();
						// Sub-module entries are keyed "code;subcode" and hold ';'-separated
						// values whose first part becomes the free flag; rows without an entry
						// keep what the query returned.
						if(callaza_i_clsSegment.CALLAZA_p_SubModuls.ContainsKey(sCODE + ";" + sSCODE))
							{
							sVALS = callaza_i_clsSegment.CALLAZA_p_SubModuls[sCODE + ";" + sSCODE].ToString().Split(';');
							dr["S_CALLAZA_FREE"] = sVALS[0];
							// In both branches the request flag becomes the opposite of the
							// registered flag: REG "N" gives REQ "Y", REG "Y" gives REQ "N".
							if(sVALS[0] == "Y")
								{
								if(dr["S_CALLAZA_REG"].ToString() == "N")
									dr["S_CALLAZA_REQ"] = "Y";
								else
									dr["S_CALLAZA_REQ"] = "N";
								}
							else
								{
								if(dr["S_CALLAZA_REG"].ToString() == "N")
									dr["S_CALLAZA_REQ"] = "Y";
								else
									dr["S_CALLAZA_REQ"] = "N";
								}
							}
						}
					callaza_i_clsMatrix.CALLAZA_m_SetMatrixFromDataTable(dt, true);
					}
				}
			catch(Exception e){throw e;}
			}
		private void CALLAZA_m_ReviewModuls()
			{
			try
				{
				if(callaza_i_clsSegment.CALLAZA_p_Moduls.Count > 0)
					{
					DataTable dt = (DataTable)callaza_i_htWork["MODULS"];
					callaza_i_clsMatrix = CALLAZA_p_Matrixes["CALLAZA_MMOD"];
					callaza_i_clsMatrix.CALLAZA_m_SetMatrixFromDataTable(dt, true);
					}
				}
			catch(Exception e){throw e;}
			}
		#endregion

		#region CALLAZA_m_SelectOne
		private void CALLAZA_m_SelectOne(int callaza_a_iRow)
			{
			CALLAZA_p_SboForm.Freeze(true);
			try
				{
				string sFREE = callaza_i_clsMatrix.CALLAZA_m_GetCellValue("CALLAZA_FREE", callaza_a_iRow);
				string sREG = callaza_i_clsMatrix.CALLAZA_m_GetCellValue("CALLAZA_REG", callaza_a_iRow);
				string sCURR = callaza_i_clsMatrix.CALLAZA_m_GetCellValue("CALLAZA_REQ", callaza_a_iRow);
				string sNEW = (sCURR == "Y" ? "N" : "Y");
				// Free modules toggle without restriction.
				if(sFREE == "Y")
					{
					callaza_i_clsMatrix.CALLAZA_m_SetCellValue("CALLAZA_REQ", callaza_a_iRow, sNEW);
					return;
					}
				// A paid module that is requested and registered may be switched off: REG "Y", REQ
				// "Y" becomes "N".
				if(sCURR == sREG && sREG == "Y")
					{
					callaza_i_clsMatrix.CALLAZA_m_SetCellValue("CALLAZA_REQ", callaza_a_iRow, sNEW);
					return;
					}
				// Every other paid case writes the current value back, so the cell keeps it.
				callaza_i_clsMatrix.CALLAZA_m_SetCellValue("CALLAZA_REQ", callaza_a_iRow, sCURR);
				}
			finally{CALLAZA_p_SboForm.Freeze(false);}
			}
		#endregion

		#region CALLAZA_m_SelectAll
		/// <summary>
		/// Rows whose free column is anything but "N" are skipped; with "Y", registered rows are
		/// skipped too, so select-all requests only unregistered paid modules while clear-all sets
		/// "N" on every paid row.
		/// </summary>
		private void CALLAZA_m_SelectAll(string callaza_a_sSelect)
			{
			CALLAZA_p_SboForm.Freeze(true);
			try
				{
				int iCOUNT = callaza_i_clsMatrix.CALLAZA_m_RowsCount();
				string sFREE, sREG, sREQ;
				for(int i = 1; i <= iCOUNT; ++i)
					{
					sFREE = callaza_i_clsMatrix.CALLAZA_m_GetCellValue("CALLAZA_FREE", i);
					sREG = callaza_i_clsMatrix.CALLAZA_m_GetCellValue("CALLAZA_REG", i);
					sREQ = callaza_i_clsMatrix.CALLAZA_m_GetCellValue("CALLAZA_REQ", i);
					if(sFREE != "N")
						continue;
					if(callaza_a_sSelect == sREG && sREG == "Y")
						continue;
					callaza_i_clsMatrix.CALLAZA_m_SetCellValue("CALLAZA_REQ", i, callaza_a_sSelect);
					}
				}
			finally{CALLAZA_p_SboForm.Freeze(false);}
			}
		#endregion
		}
	}

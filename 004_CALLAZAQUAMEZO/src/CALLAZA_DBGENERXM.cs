using System;
using System.Collections;

namespace CALLAZA.QUAMEZO
	{
	public class CALLAZA_DBGENERXM:CALLAZA.Base.Form.CALLAZA_Form
		{
		private CALLAZA_AddOn callaza_i_clsAddOn;
		private CALLAZA.Base.Form.CALLAZA_Matrix callaza_i_clsMatrix;
		private Hashtable callaza_i_htParams;
		private CALLAZA_DBGENERX callaza_i_clsDBGENERX;
		private string callaza_i_sSelectModuls = "";

		private string callaza_i_sErrMsg = string.Empty;

		public CALLAZA_DBGENERXM (CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, object callaza_a_ParentObject):
		base(callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject)
			{
			callaza_i_clsAddOn = callaza_a_clsAddOn;
			// The parent is taken as the module-list owner only when its full type name is the
			// project namespace plus CALLAZA_DBGENERX; any other parent leaves
			// callaza_i_clsDBGENERX null, and the load and close handlers depend on it.
			if(callaza_a_ParentObject != null && callaza_a_ParentObject.GetType().FullName == 
			    callaza_i_clsAddOn.CALLAZA_p_ProjectNamespace + "CALLAZA_DBGENERX")
				callaza_i_clsDBGENERX = (CALLAZA_DBGENERX) callaza_a_ParentObject;
			// Query number 1 from the form's SQL source file; its "callaza_parameter" placeholder
			// is swapped for the module table name at load time.
			callaza_i_sSelectModuls = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 1);
			}

		#region Properties
		public CALLAZA_AddOn CALLAZA_p_AddOn
			{
			get{return this.callaza_i_clsAddOn;}
			}

		public CALLAZA_Bussiness CALLAZA_p_Bussiness
			{
			get{return callaza_i_clsAddOn.CALLAZA_p_Bussiness;}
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
			try{
			switch(pVal.ItemUID)
				{
				case "1":
					// Module selection is returned only when button "1" is pressed in form mode 2;
					// presses in other modes leave the result unset.
					if(pVal.FormMode == (int)SAPbouiCOM.BoFormMode.fm_UPDATE_MODE)
						CALLAZA_m_SetActiveModuls();
					break;
				case "CALLAZA_MMOD":
					// Only clicks in the enable column on an existing row toggle a module; header
					// or out-of-range rows are ignored.
					if(pVal.Row <= callaza_i_clsMatrix.CALLAZA_m_RowsCount() && pVal.ColUID == "CALLAZA_ENBL")
						CALLAZA_m_SelectOne(pVal.Row);
					break;
				}
			}catch{}
			base.CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref pVal, out BubbleEvent);
			}

		protected override void CALLAZA_m_FORM_CLOSE_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
		{
			try{
				// Closing without confirming marks the choice as cancelled and clears MODULES. The
				// flag is checked so a close that follows a confirmed selection does not overwrite
				// it.
				if(callaza_i_clsDBGENERX.CALLAZA_p_ActivatedDBGENERXM)
				{
					callaza_i_clsDBGENERX.CALLAZA_p_ActivatedDBGENERXM = false;
					callaza_i_clsDBGENERX.CALLAZA_p_CanceledDBGENERXM = true;
					callaza_i_htParams["MODULES"] = null;

				}
			}catch{}
			base.CALLAZA_m_FORM_CLOSE_BeforeActionFALSE(ref pVal, out BubbleEvent);
			}
		#endregion

		#region CALLAZA_m_LoadForm
		private void CALLAZA_m_LoadForm()
			{
			try
				{
				CALLAZA_m_SwitchToolBarIcons(false, false, false, false, false, false);
				callaza_i_htParams = callaza_i_clsDBGENERX.CALLAZA_p_ParamsDBGENERXM;
				CALLAZA.Base.AddOn.CALLAZA_AddOn clsADD = (CALLAZA.Base.AddOn.CALLAZA_AddOn)callaza_i_htParams["CLASS"];
				CALLAZA_p_Items["CALLAZA_ES"].CALLAZA_p_ValueConverted = clsADD.CALLAZA_p_AddOnName;
				// Without any modules the matrix is never bound, so callaza_i_clsMatrix stays null
				// and the other handlers fall into their empty catch blocks.
				if(clsADD.CALLAZA_p_Moduls.Count > 0)
					{
					callaza_i_clsMatrix = CALLAZA_p_Matrixes["CALLAZA_MMOD"];
					string sSQL = callaza_i_sSelectModuls.Replace("callaza_parameter", clsADD.CALLAZA_p_TableMODUL);
					CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixFromDataSupply(CALLAZA_p_SboForm, "CALLAZA_MMOD", sSQL);
					callaza_i_clsMatrix.CALLAZA_p_SboMatrix.AutoResizeColumns();
					}
				}
			catch(Exception e){throw e;}
			}
		#endregion

		#region CALLAZA_m_SelectOne
		/// <summary>
		/// Toggles Y/N in the enable cell of one row. Rows already registered (REG = "Y") keep
		/// their current value, so registered modules cannot be switched here.
		/// </summary>
		private void CALLAZA_m_SelectOne(int callaza_a_iRow)
			{
			CALLAZA_p_SboForm.Freeze(true);
			try
				{
				string sREG = callaza_i_clsMatrix.CALLAZA_m_GetCellValue("CALLAZA_REG", callaza_a_iRow);
				string sCURR = callaza_i_clsMatrix.CALLAZA_m_GetCellValue("CALLAZA_ENBL", callaza_a_iRow);
				string sNEW = (sCURR == "Y" ? "N" : "Y");
				if(sREG == "Y")
					{
					callaza_i_clsMatrix.CALLAZA_m_SetCellValue("CALLAZA_ENBL", callaza_a_iRow, sCURR);
					return;
					}

				callaza_i_clsMatrix.CALLAZA_m_SetCellValue("CALLAZA_ENBL", callaza_a_iRow, sNEW);

				}
			finally{CALLAZA_p_SboForm.Freeze(false);}
			}
		#endregion

		#region CALLAZA_m_SetActiveModuls
		/// <summary>
		/// Builds one "CODE;SCODE;ENBL" string per matrix row, for example "A;01;Y", with rows
		/// counted from 1.
		/// </summary>
		private void CALLAZA_m_SetActiveModuls()
			{
			try
				{
				ArrayList ar = new ArrayList();
				int iCOUNT = callaza_i_clsMatrix.CALLAZA_m_RowsCount();
				string sCODE, sSCODE, sENBL;
				for(int i = 1; i <= iCOUNT; ++i)
					{
					sCODE = callaza_i_clsMatrix.CALLAZA_m_GetCellValue("CALLAZA_CODE", i);
					sSCODE = callaza_i_clsMatrix.CALLAZA_m_GetCellValue("CALLAZA_SCODE", i);
					sENBL = callaza_i_clsMatrix.CALLAZA_m_GetCellValue("CALLAZA_ENBL", i);
					ar.Add(sCODE + ";" + sSCODE + ";" + sENBL);
					}
				// The Activated flag is cleared before Close so the close handler sees it as false
				// and does not mark this confirmed selection as cancelled.
				if(callaza_i_clsDBGENERX.CALLAZA_p_ActivatedDBGENERXM)
					{
					callaza_i_clsDBGENERX.CALLAZA_p_ActivatedDBGENERXM = false;
					callaza_i_clsDBGENERX.CALLAZA_p_SelectedDBGENERXM = true;
					callaza_i_htParams["MODULES"] = ar;
					CALLAZA_p_SboForm.Close();
					}
				}
			catch(Exception e){throw e;}
			}
		#endregion
		}
	}

/*
 * Lists the sort entries stored for the type of the parent CALLAZA_FDPLN form in the matrix
 * CALLAZA_MSort, and lets the user make an entry the default, rename it or delete it. Each action
 * works on the first selected row. Default and delete run at once. Rename only makes the name cell
 * editable, and the two VALIDATE handlers finish it, sharing _iRow, _sCodeOld and _sNameOld. Each
 * successful change increments _iOper and reloads the matrix, and on close that count tells the
 * parent whether something changed.
 */
using System;
using SAPbouiCOM;
using CALLAZA.Base;
using CALLAZA.Base.Form;

namespace CALLAZA.BANKA
{
	public class CALLAZA_FDSRTT : CALLAZA_Form
	{
		#region Variables

		private CALLAZA_AddOn _clsAddOn;
		private string _sFormName = "CALLAZA_FDSRTT";
		private string _sErrMsg = string.Empty;
		private Matrix _sboMatrix;
		/// <summary>
		/// TypeEx of the parent form; every sort-table call is keyed by it, and it stays empty when
		/// the parent is not a CALLAZA_FDPLN.
		/// </summary>
		private string _sSrcFormType = "";
		/// <summary>
		/// Counts the successful default, rename and delete operations; only zero versus non-zero
		/// is used, on close.
		/// </summary>
		private int _iOper;

		private CALLAZA_FDPLN _clsFDPLN;
		private string _sCodeOld = "";
		private string _sNameOld = "";
		/// <summary>
		/// Row being renamed, with -1 meaning no rename is in progress; both VALIDATE handlers act
		/// only while it is above 0.
		/// </summary>
		private int _iRow = -1;

		#endregion

		#region Constructor

		public CALLAZA_FDSRTT(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, object callaza_a_ParentObject)
			: base(callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject)
		{
			_clsAddOn = callaza_a_clsAddOn;

			if(this.CALLAZA_p_ParentObject != null)
			{
				if(this.CALLAZA_p_ParentObject.GetType().FullName == "CALLAZA.BANKA.CALLAZA_FDPLN")
				{
					_clsFDPLN = (CALLAZA_FDPLN)this.CALLAZA_p_ParentObject;
					_sSrcFormType = _clsFDPLN.CALLAZA_p_SboForm.TypeEx;
				}
			}
		}
		#endregion

		#region Properties

		public CALLAZA_AddOn CALLAZA_p_AddOn
		{
			get
			{
				return _clsAddOn;
			}
		}

		public CALLAZA_Bussiness CALLAZA_p_Bussiness
		{
			get
			{
				return CALLAZA_p_AddOn.CALLAZA_p_Bussiness;
			}
		}

		#endregion

		#region Form events
		protected override void CALLAZA_m_FormLoadEvent()
		{
			CALLAZA_m_LoadForm();

			base.CALLAZA_m_FormLoadEvent();
		}
		#endregion

		#region Item events

		protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
		{
			try
			{
				switch(pVal.ItemUID)
				{
					case "CALLAZA_BDflt":
					case "CALLAZA_BRen":
					case "CALLAZA_BDel":

						bool l_bDo = false;
						bool l_bDone = false;
						string l_sCode = "";

						if(_sboMatrix.RowCount > 0)
						{
							// Only the first selected row is used; -1 means no row is selected,
							// and then none of the three buttons does anything.
							int l_iRow = _sboMatrix.GetNextSelectedRow(0, BoOrderType.ot_RowOrder);

							if(l_iRow > -1)
							{
								l_sCode = this.CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(_sboMatrix, "Col1", l_iRow);

								switch(pVal.ItemUID)
								{
									case "CALLAZA_BDflt":
										// l_bDo marks an action that was attempted, so a declined
										// delete or a rename that has only started shows no
										// message and causes no refresh.
										l_bDo = true;

										l_bDone = this.CALLAZA_p_Bussiness.m_SortTableSetDflt(_sSrcFormType, l_sCode, ref _sErrMsg);
										break;

									case "CALLAZA_BRen":
										// The row, code and old name are kept for the VALIDATE
										// handlers, and the three buttons stay disabled until the
										// edit ends.
										_iRow = l_iRow;
										_sCodeOld = l_sCode;
										_sNameOld = this.CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(_sboMatrix, "Col2", l_iRow);

										this._sboMatrix.CommonSetting.SetCellEditable(l_iRow, 2, true);
										this._sboMatrix.Columns.Item(2).Cells.Item(l_iRow).Click(BoCellClickType.ct_Regular);

										this.CALLAZA_p_SboForm.Items.Item("CALLAZA_BDflt").Enabled = false;
										this.CALLAZA_p_SboForm.Items.Item("CALLAZA_BDel").Enabled = false;
										this.CALLAZA_p_SboForm.Items.Item("CALLAZA_BRen").Enabled = false;
										break;

									case "CALLAZA_BDel":
										_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(_clsAddOn.CALLAZA_p_AddOnCode, _sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE_01");

										// Button 2 (No) is the default; only Yes, returned as 1,
										// deletes the entry.
										if(this.CALLAZA_p_SboApplication.MessageBox(_sErrMsg, 2, this.CALLAZA_p_Bussiness.CALLAZA_p_MessageYes, this.CALLAZA_p_Bussiness.CALLAZA_p_MessageNo, "") == 1)
										{
											l_bDo = true;

											l_bDone = this.CALLAZA_p_Bussiness.m_SortTableDelete(l_sCode, ref _sErrMsg);
										}
										break;
								}

								if(l_bDo)
								{
									if(l_bDone)
									{
										_iOper++;
										m_RefreshMatrix(true);
									}
									else
									{
										this.CALLAZA_p_SboApplication.MessageBox(_sErrMsg, 1, "", "", "");
									}
								}
							}
						}
						break;
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}

			base.CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref pVal, out BubbleEvent);
		}

		protected override void CALLAZA_m_VALIDATE_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
		{
			// Runs before an edited name is accepted. A name refused by m_SortTableTestName is put
			// back to the old name. A refused name or a failed save sets BubbleEvent to false, so
			// the base handler is skipped, and the buttons are enabled again.
			BubbleEvent = true;

			try
			{
				switch(pVal.ItemUID)
				{
					case "CALLAZA_MSort":
						if(pVal.ColUID == "Col2")
						{
							if(_iRow > 0)
							{
								int l_iRow = _iRow;
								// The code saved when the rename started is used, not a value read
								// again from the row.
								string l_sCode = _sCodeOld;
								string l_sName = this.CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(_sboMatrix, "Col2", _iRow);
								string l_sFrom = "";
								string l_sWhere = "";
								bool l_bValid = this.CALLAZA_p_Bussiness.m_SortTableTestName(_sSrcFormType, l_sName, "rename", out l_sFrom, out l_sWhere);

								if(l_bValid)
								{
									// Col3 is wrapped in double quotes before it is passed on;
									// Col5 becomes the flag only when its text is true in any
									// letter case.
									string l_sColV = "\"" + this.CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(_sboMatrix, "Col3", l_iRow) + "\"";
									string l_sColI = this.CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(_sboMatrix, "Col4", l_iRow);
									string l_sColD = this.CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(_sboMatrix, "Col5", l_iRow).ToLower();

									l_bValid = this.CALLAZA_p_Bussiness.m_SortTableUpSert(_sSrcFormType, l_sName, l_sColV, l_sColI, l_sColD == "true", true, l_sCode, out _sErrMsg);
								}
								else
								{
									this.CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(_sboMatrix, "Col2", l_iRow, _sNameOld);
								}

								if(l_bValid)
								{
									// Cleared once the save worked; a refused rename stays
									// active with its code and old name.
									_sCodeOld = "";
									_sNameOld = "";
									_iOper++;
									m_RefreshMatrix(true);
								}
								else
								{
									BubbleEvent = false;

									this.CALLAZA_p_SboForm.Items.Item("CALLAZA_BDflt").Enabled = true;
									this.CALLAZA_p_SboForm.Items.Item("CALLAZA_BDel").Enabled = true;
									this.CALLAZA_p_SboForm.Items.Item("CALLAZA_BRen").Enabled = true;

									this.CALLAZA_p_SboApplication.MessageBox(_sErrMsg, 1, "", "", "");
								}
							}
						}
						break;
				}
			}
			catch(Exception ex)
			{
				BubbleEvent = false;
				throw ex;
			}

			if(BubbleEvent){
				base.CALLAZA_m_VALIDATE_BeforeActionTRUE(ref pVal, out BubbleEvent);
			}
		}

		protected override void CALLAZA_m_VALIDATE_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
		{
			try
			{
				switch(pVal.ItemUID)
				{
					case "CALLAZA_MSort":
						if(pVal.ColUID == "Col2")
						{
							if(_iRow > 0)
							{
								// Ends the rename that the before-action accepted: clears _iRow,
								// moves focus to CALLAZA_ELink, locks column 2 again and
								// re-enables the buttons.
								_iRow = -1;
								this.CALLAZA_p_SboForm.ActiveItem = "CALLAZA_ELink";

								this._sboMatrix.Columns.Item(2).Editable = false;

								this.CALLAZA_p_SboForm.Items.Item("CALLAZA_BDflt").Enabled = true;
								this.CALLAZA_p_SboForm.Items.Item("CALLAZA_BDel").Enabled = true;
								this.CALLAZA_p_SboForm.Items.Item("CALLAZA_BRen").Enabled = true;
							}
						}
						break;
				}
			}
			catch(Exception ex)
			{
				BubbleEvent = false;
				throw ex;
			}

			base.CALLAZA_m_VALIDATE_BeforeActionFALSE(ref pVal, out BubbleEvent);
		}

		protected override void CALLAZA_m_FORM_CLOSE_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
		{
			// The base close handling runs first. The parent is told the result only if it
			// activated this dialog, and its flag is cleared so the result is reported once.
			base.CALLAZA_m_FORM_CLOSE_BeforeActionFALSE(ref pVal, out BubbleEvent);

			try
			{
				if(_clsFDPLN != null)
				{
					//Reprogramación activada
					if(_clsFDPLN.CALLAZA_p_ActivatedSRTT)
					{
						_clsFDPLN.CALLAZA_p_ActivatedSRTT = false;

						// Two successful operations, for example, set CALLAZA_p_SelectedSRTT; none
						// sets CALLAZA_p_CanceledSRTT instead.
						if(_iOper > 0)
						{
							_clsFDPLN.CALLAZA_p_SelectedSRTT = true;
						}
						else
						{
							_clsFDPLN.CALLAZA_p_CanceledSRTT = true;
						}
					}
				}
			}
			catch
			{
			}
		}
		#endregion

		#region Métodos

		private void CALLAZA_m_LoadForm()
		{
			try
			{
				CALLAZA_m_SwitchToolBarIcons(false, false, false, false, false, false);

				// The matrix is stored before any button or validate handler reads it.
				_sboMatrix = (Matrix)this.CALLAZA_p_SboForm.Items.Item("CALLAZA_MSort").Specific;

				m_RefreshMatrix(false);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		private void m_RefreshMatrix(bool callaza_a_bClear)
		{
			// l_bFrozen makes Freeze(false) run only if Freeze(true) succeeded, and the finally
			// unfreezes the form even when the browse throws.
			bool l_bFrozen = false;

			try
			{
				this.CALLAZA_p_SboForm.Freeze(true);
				l_bFrozen = true;

				// Reloads after a change clear the old rows first; the first load passes false.
				if(callaza_a_bClear)
				{
					_sboMatrix.Clear();
				}

				this.CALLAZA_p_Bussiness.m_SortTableBrowse(this.CALLAZA_p_SboForm, _sSrcFormType);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{
				if(l_bFrozen)
				{
					this.CALLAZA_p_SboForm.Freeze(false);
				}
			}
		}
		#endregion
	}
}

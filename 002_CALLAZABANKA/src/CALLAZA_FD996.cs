/*
 * Lets the user choose, row by row, which of a caller form's matrix columns to sort by, then hands
 * that choice back to the caller to sort or save. The constructor keeps a typed reference to the
 * caller when it is CALLAZA_FDPLN or CALLAZA_FDPPL. Load fills the Col1 dropdown with a blank
 * entry plus each visible, sortable column of the caller's matrix, adding one row per such column
 * with only row 1 editable. Picking a column in a row unlocks the next row, and picking the blank
 * entry locks it again. Button 4 resets every row, button 5 sorts or closes, and button 6 saves.
 */
using CALLAZA.Base.AddOn;
using System.Data.SqlClient;
using SAPbouiCOM;
using TorneVoCOM;
using System;
using ValidValue = SAPbouiCOM.ValidValue;

namespace CALLAZA.BANKA
{
	/// <summary>
	/// Dialog that lists the caller's sortable columns one per row, lets the user pick sort columns
	/// in order, then sorts the caller's matrix or saves the choice. Only callers named
	/// CALLAZA_FDPLN or CALLAZA_FDPPL are wired in.
	/// </summary>
	public class CALLAZA_FD996 : CALLAZA.Base.Form.CALLAZA_Form
	{
		private CALLAZA_AddOn								callaza_i_clsAddOn;
		private string									callaza_i_sFormName					= "CALLAZA_FD996";
		private SAPbouiCOM.Matrix						callaza_i_sboMatrix;
		private SAPbouiCOM.CommonSetting				callaza_i_sboCommonSetting;
		/// <summary>
		/// Bound in load to the form's "#", "S_Col1", "S_Col2" and "S_Col3" user data sources;
		/// GetLineData and SetLineData move a single matrix row through them.
		/// </summary>
		private SAPbouiCOM.UserDataSource				callaza_i_sboUDS0;
		private SAPbouiCOM.UserDataSource				callaza_i_sboUDS1;
		private SAPbouiCOM.UserDataSource				callaza_i_sboUDS2;
		private SAPbouiCOM.UserDataSource				callaza_i_sboUDS3;
		/// <summary>
		/// The caller's form and its matrix, used only in load to read the caller's columns.
		/// </summary>
		private SAPbouiCOM.Form							callaza_i_sboFormSRC;
		private SAPbouiCOM.Matrix						callaza_i_sboMatrixSRC;
		/// <summary>
		/// At most one of these is set, so the sort and save calls further down go to whichever
		/// caller opened the dialog.
		/// </summary>
		private CALLAZA_FDPLN								_clsFDPLN;
		private CALLAZA_FDPPL								_clsFDPPL;
		private string									callaza_i_sErrMsg					= string.Empty;

		public CALLAZA_FD996(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, object callaza_a_ParentObject) : base(callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject)
		{
			this.callaza_i_clsAddOn = callaza_a_clsAddOn;

			// With any other caller, or none, both references stay null and load leaves the matrix
			// with no rows.
			if (base.CALLAZA_p_CallerForm!=null)
			{
				switch (base.CALLAZA_p_CallerForm.CALLAZA_p_FormName)
				{
					case "CALLAZA_FDPLN":
						this._clsFDPLN							= (CALLAZA_FDPLN)base.CALLAZA_p_CallerForm;
						break;
					case "CALLAZA_FDPPL":
						this._clsFDPPL							= (CALLAZA_FDPPL)base.CALLAZA_p_CallerForm;
						break;
				}
			}
		}

		#region Get Properties Functions
		public CALLAZA_AddOn CALLAZA_p_AddOn
		{
			get
			{
				return this.callaza_i_clsAddOn;
			}
		}

		public CALLAZA_Bussiness CALLAZA_p_Bussiness
		{
			get
			{
				return this.CALLAZA_p_AddOn.CALLAZA_p_Bussiness;
			}
		}
		#endregion

		protected override void CALLAZA_m_FormLoadEvent()
		{
			this.CALLAZA_m_LoadForm();
			base.CALLAZA_m_FormLoadEvent();
		}

		protected override void CALLAZA_m_COMBO_SELECT_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
		{					
			try
			{
				switch (pVal.ItemUID)
				{
					case "CALLAZA_M3":
						switch (pVal.ColUID)
						{
							case "Col1":
								this.callaza_i_sboMatrix.GetLineData(pVal.Row);
								// The first valid value of column index 1 is the blank "-1" entry
								// added in load, so this test means a real column was picked in
								// this row.
								if (this.callaza_i_sboUDS1.ValueEx!=((ValidValue)((IColumns)this.callaza_i_sboMatrix.Columns).Item(1).ValidValues.Item(0)).Value)
								{
									// The check against RowCount keeps the last row from trying to
									// unlock a row that does not exist.
									if (pVal.Row<this.callaza_i_sboMatrix.RowCount)
										this.callaza_i_sboCommonSetting.SetRowEditable(pVal.Row+1, true);
								}
								else
								{
									// Clearing a row resets its Col2 and Col3 to their first valid
									// values and writes them back before the following row is
									// locked.
									this.callaza_i_sboUDS2.ValueEx = ((ValidValue)((IColumns)this.callaza_i_sboMatrix.Columns).Item(2).ValidValues.Item(0)).Value;
									this.callaza_i_sboUDS3.ValueEx = ((ValidValue)((IColumns)this.callaza_i_sboMatrix.Columns).Item(3).ValidValues.Item(0)).Value;
									this.callaza_i_sboMatrix.SetLineData(pVal.Row);
									if (pVal.Row<this.callaza_i_sboMatrix.RowCount)
										this.callaza_i_sboCommonSetting.SetRowEditable(pVal.Row+1, false);
								}

								break;
						}

						// The button's caption changes from the "OK" set at load to the form's
						// title once a Col1 choice has been handled.
						this.CALLAZA_p_Items["5"].CALLAZA_p_SboButton.Caption = this.CALLAZA_p_SboForm.Title;
						break;
				}
			}
			catch
			{}

			// Any exception above is discarded, so the base handler still runs and sets
			// BubbleEvent.
			base.CALLAZA_m_COMBO_SELECT_BeforeActionFALSE(ref pVal, out BubbleEvent);
		}

		protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
		{
			try
			{
				switch (pVal.ItemUID)
				{
					case "4":
						// Reset gives every row the first valid value in columns 1 to 3 and locks
						// every row except row 1, which matches the state right after load.
						for (int callaza_l_iRow = 1; callaza_l_iRow<=this.callaza_i_sboMatrix.RowCount; callaza_l_iRow++)
						{
							this.callaza_i_sboMatrix.GetLineData(callaza_l_iRow);
							this.callaza_i_sboUDS1.ValueEx = ((ValidValue)((IColumns)this.callaza_i_sboMatrix.Columns).Item(1).ValidValues.Item(0)).Value;
							this.callaza_i_sboUDS2.ValueEx = ((ValidValue)((IColumns)this.callaza_i_sboMatrix.Columns).Item(2).ValidValues.Item(0)).Value;
							this.callaza_i_sboUDS3.ValueEx = ((ValidValue)((IColumns)this.callaza_i_sboMatrix.Columns).Item(3).ValidValues.Item(0)).Value;
							this.callaza_i_sboMatrix.SetLineData(callaza_l_iRow);
							if (callaza_l_iRow>1)
								this.callaza_i_sboCommonSetting.SetRowEditable(callaza_l_iRow, false);
						}

						// Returning to OK mode makes a later press of button 5 close the form
						// rather than sort.
						this.CALLAZA_m_ModeOk();
						this.CALLAZA_p_Items["5"].CALLAZA_p_SboButton.Caption = "OK";
						break;
					case "5":
						// Sorting is attempted only in update mode, and any other mode closes the
						// dialog.
						if (this.CALLAZA_p_SboForm.Mode==SAPbouiCOM.BoFormMode.fm_UPDATE_MODE)
						{
							bool callaza_l_bIsSortingChanged									= false;

							// A single row with a real Col1 choice is enough to sort; if no row
							// has one, a status-bar error message is shown instead.
							for (int callaza_l_iRow = 1; callaza_l_iRow<=this.callaza_i_sboMatrix.RowCount; callaza_l_iRow++)
							{
								this.callaza_i_sboMatrix.GetLineData(callaza_l_iRow);
								if (this.callaza_i_sboUDS1.ValueEx!=((ValidValue)((IColumns)this.callaza_i_sboMatrix.Columns).Item(1).ValidValues.Item(0)).Value)
								{
									callaza_l_bIsSortingChanged								= true;
									break;
								}
							}

							if (callaza_l_bIsSortingChanged==true)
							{
								if (_clsFDPLN!=null)
									this._clsFDPLN.CALLAZA_m_SortTable996(callaza_i_sboMatrix, callaza_i_sboUDS1, callaza_i_sboUDS2);
								else if (_clsFDPPL!=null)
									this._clsFDPPL.CALLAZA_m_SortTable996(callaza_i_sboMatrix, callaza_i_sboUDS1, callaza_i_sboUDS2);
							}
							else
							{
								this.callaza_i_sErrMsg										= CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE_01");
								this.CALLAZA_p_SboApplication.SetStatusBarMessage(this.callaza_i_sErrMsg, SAPbouiCOM.BoMessageTime.bmt_Short, true);
							}
						}
						else
						{
							this.CALLAZA_p_SboForm.Close();
						}
						break;
					case "6":
						bool callaza_l_bSortingValid										= false;
						for (int callaza_l_iRow = 1; callaza_l_iRow<=this.callaza_i_sboMatrix.RowCount; callaza_l_iRow++)
						{
							this.callaza_i_sboMatrix.GetLineData(callaza_l_iRow);
							// Unlike button 5, a row also counts as invalid here when Col1 is an
							// empty string, so an unset dropdown cannot enable saving.
							if (this.callaza_i_sboUDS1.ValueEx!=((ValidValue)((IColumns)this.callaza_i_sboMatrix.Columns).Item(1).ValidValues.Item(0)).Value && this.callaza_i_sboUDS1.ValueEx!="")
							{
								callaza_l_bSortingValid										= true;
								break;
							}
						}

						if (callaza_l_bSortingValid==true)
						{
							// Saving is only wired for CALLAZA_FDPLN; with CALLAZA_FDPPL as caller
							// a valid choice does nothing.
							if (_clsFDPLN!=null)
								this._clsFDPLN.CALLAZA_m_SaveSortingBefore(this.CALLAZA_p_SboForm.UniqueID, callaza_i_sboMatrix, callaza_i_sboUDS1, callaza_i_sboUDS2);
						}
						else
						{
							this.callaza_i_sErrMsg											= CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE_01");
							this.CALLAZA_p_SboApplication.SetStatusBarMessage(this.callaza_i_sErrMsg, SAPbouiCOM.BoMessageTime.bmt_Short, true);
						}
						break;
				}
			}
			catch
			{}

			base.CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref pVal, out BubbleEvent);
		}

		#region Private Functions
		private void CALLAZA_m_LoadForm()
		{
			try
			{
				this.CALLAZA_m_SwitchToolBarIcons(false, false, false, false, false, false);

				// Col2 and Col3 get their dropdown entries from the database before any rows are
				// added.
				this.callaza_i_sboMatrix = ((SAPbouiCOM.Matrix)((IItem)this.CALLAZA_p_SboForm.Items.Item("CALLAZA_M3")).Specific);

				base.CALLAZA_m_SetColumnValidValuesDB(callaza_i_sboMatrix, "Col2", callaza_i_sFormName, "CALLAZA_M3", false);
				base.CALLAZA_m_SetColumnValidValuesDB(callaza_i_sboMatrix, "Col3", callaza_i_sFormName, "CALLAZA_M3", false);

				this.callaza_i_sboCommonSetting													= this.callaza_i_sboMatrix.CommonSetting;
				this.callaza_i_sboUDS0															= this.CALLAZA_p_SboForm.DataSources.UserDataSources.Item("#");
				this.callaza_i_sboUDS1															= this.CALLAZA_p_SboForm.DataSources.UserDataSources.Item("S_Col1");
				this.callaza_i_sboUDS2															= this.CALLAZA_p_SboForm.DataSources.UserDataSources.Item("S_Col2");
				this.callaza_i_sboUDS3															= this.CALLAZA_p_SboForm.DataSources.UserDataSources.Item("S_Col3");

				bool callaza_l_bShowData															= true;

				if (_clsFDPLN!=null)
				{
					this.callaza_i_sboFormSRC													= this._clsFDPLN.CALLAZA_p_SboForm;
				}
				else if (_clsFDPPL!=null)
				{
					this.callaza_i_sboFormSRC													= this._clsFDPPL.CALLAZA_p_SboForm;
				}
				else
				{
					callaza_l_bShowData															= false;
				}

				if (callaza_l_bShowData==true)
				{
					// The caller's matrix is the item named by the caller form's
					// Settings.MatrixUID.
					this.callaza_i_sboMatrixSRC													= ((SAPbouiCOM.Matrix)((IItem)this.callaza_i_sboFormSRC.Items.Item(this.callaza_i_sboFormSRC.Settings.MatrixUID)).Specific);

					SAPbouiCOM.ValidValues callaza_l_sboMatrixColVV								= ((IColumn)this.callaza_i_sboMatrix.Columns.Item("Col1")).ValidValues;

					((IColumn)this.callaza_i_sboMatrix.Columns.Item("Col1")).ExpandType			= BoExpandType.et_ValueOnly;
					((IColumn)this.callaza_i_sboMatrix.Columns.Item("Col2")).ExpandType			= BoExpandType.et_ValueOnly;

					// This blank entry is added first so it becomes item 0, the "no column" value
					// that every comparison in the handlers tests against.
					callaza_l_sboMatrixColVV.Add("-1", "");

					int callaza_l_iCount														= 0;

					for (int callaza_l_iCol = 0; callaza_l_iCol<this.callaza_i_sboMatrixSRC.Columns.Count; callaza_l_iCol++)
						if (((IColumn)this.callaza_i_sboMatrixSRC.Columns.Item(callaza_l_iCol)).Visible==true)
							if (((IColumnTitle)((IColumn)this.callaza_i_sboMatrixSRC.Columns.Item(callaza_l_iCol)).TitleObject).Sortable==true)
							{
								callaza_l_iCount++;
								callaza_l_sboMatrixColVV.Add(((IColumn)this.callaza_i_sboMatrixSRC.Columns.Item(callaza_l_iCol)).UniqueID, ((IColumnTitle)((IColumn)this.callaza_i_sboMatrixSRC.Columns.Item(callaza_l_iCol)).TitleObject).Caption);
								// The row number goes into the "#" source before AddRow so the new
								// row takes it. For example, with three visible sortable columns,
								// the loop adds rows 1 to 3, and Col1 offers the blank entry plus
								// those three captions.
								this.callaza_i_sboUDS0.ValueEx									= callaza_l_iCount.ToString();

								this.callaza_i_sboMatrix.AddRow();

								// The new row's index equals the count, so every row after the
								// first starts locked until the row above it gets a choice.
								if (callaza_l_iCount>1)
									this.callaza_i_sboCommonSetting.SetRowEditable(callaza_l_iCount, false);
							}
				}

				// OK mode applies even when no caller was wired and the matrix is empty.
				this.CALLAZA_m_ModeOk();
				this.CALLAZA_p_Items["5"].CALLAZA_p_SboButton.Caption = "OK";
			}
			catch (Exception e)
			{
				throw e;
			}
		}
		#endregion
	}
}

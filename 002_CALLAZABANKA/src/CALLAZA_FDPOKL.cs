/*
 * Drives a form that edits one header record in WELRILIO_BCISPOKL and its line records in
 * WELRILIO_BOPERPOKL, which are shown in the matrix CALLAZA_MOPER. The parent CALLAZA_FVPOKL
 * decides what happens: its PressedADD or PressedMODIFY flag chooses between starting a new header
 * and loading an existing one, and its CALLAZA_p_KodPokladny selects the data. On load, the matrix
 * columns, combo boxes and account choose-from-lists are configured, and in modify mode the header
 * and matrix are filled from SQL selects. Matrix event handlers keep one blank row at the bottom,
 * reload CALLAZA_KDPH choices from the row's CALLAZA_TPO and reject duplicate
 * CALLAZA_KPO/CALLAZA_TPO pairs. Pressing OK either inserts only the header, or in one transaction
 * deletes the loaded lines, updates the header and re-creates every filled row.
 */
using System;
using System.Collections;
using System.Data;
using SAPbouiCOM;
using CALLAZA.Base;
using CALLAZA.Base.AddOn;
using CALLAZA.Base.DataSupply;
using CALLAZA.Base.Form;
using CALLAZA.Base.Record;


namespace CALLAZA.BANKA
{
	/// <summary>
	/// Each event override does its own work first and then passes the event to the CALLAZA_Form
	/// base. Several call the base only while BubbleEvent is still true, so setting it false also
	/// stops the base behaviour.
	/// </summary>
	public class CALLAZA_FDPOKL : CALLAZA_Form
	{
		// Třídní proměnné
		private CALLAZA_AddOn callaza_i_clsAddOn = null;
		/// <summary>
		/// Supplies the PressedADD and PressedMODIFY flags that choose the load and save path. It
		/// also supplies the CALLAZA_p_KodPokladny value written into CALLAZA_KP of each new matrix
		/// row, and it is refreshed when this form closes.
		/// </summary>
		private CALLAZA_FVPOKL callaza_i_clsFVPOKL; // nadřazený formulář

		/// <summary>
		/// Used as the form key when language texts and combo valid values are looked up.
		/// </summary>
		private string callaza_i_sFormName = "CALLAZA_FDPOKL";
		private string callaza_i_sErrMsg = string.Empty;
		/// <summary>
		/// Header table: records are inserted or updated here, and deleted by the form's primary
		/// key when the form closes.
		/// </summary>
		private string callaza_i_sUserTableName = "WELRILIO_BCISPOKL";
		/// <summary>
		/// Line table: in modify mode, the rows loaded earlier are deleted by ID and one new row is
		/// established for each filled matrix row.
		/// </summary>
		private string callaza_i_sUserTableNameLines = "WELRILIO_BOPERPOKL";

		// Kontrola povinnosti polí a sloupců
		private ArrayList callaza_i_alHighLight = new ArrayList();
		/// <summary>
		/// Hold the label UIDs and column UIDs marked by the last failed mandatory check, so the
		/// next OK press can reset their colour before checking again.
		/// </summary>
		private ArrayList callaza_i_alHighLightCol = new ArrayList();

		// Matice
		private const string callaza_i_sMatrix = "CALLAZA_MOPER";
		private Item callaza_i_sboItemMatrix;
		private Matrix callaza_i_sboMatrix;
		/// <summary>
		/// Wrapper over the same matrix item, used for cell reads, line data and appending rows;
		/// callaza_i_sboMatrix is the raw SBO object of that item.
		/// </summary>
		private CALLAZA_Matrix callaza_i_clsMatrix; // UDT zástupce
		/// <summary>
		/// Row last clicked in column Col0. The row delete handler acts on it and then resets it to
		/// 0, so every delete needs a fresh Col0 click.
		/// </summary>
		private int callaza_i_iMatrixRow;
		/// <summary>
		/// Comma-separated Col1 values of the rows loaded in modify mode, e.g. "5,7,9". When it is
		/// empty, no line delete is run on save.
		/// </summary>
		private string callaza_i_sMatrixID = "";

		// LFV
		private ChooseFromList callaza_i_sboCFL_UCT;
		/// <summary>
		/// Choose-from-lists for the three header account fields and for the matrix column
		/// CALLAZA_UPO, all created in CALLAZA_m_LoadForm with the same conditions.
		/// </summary>
		private ChooseFromList callaza_i_sboCFL_UZP;
		private ChooseFromList callaza_i_sboCFL_UZV;
		private ChooseFromList callaza_i_sboCFL_MUPO;

		// Menu
		private string callaza_i_sMenuCALLAZA_1292 = "";
		/// <summary>
		/// Captions of the two matrix context menus, read from the language source; they stay empty
		/// when there is no CALLAZA_FVPOKL parent.
		/// </summary>
		private string callaza_i_sMenuCALLAZA_1293 = "";

		// SELECT ze zdrojového XML souboru
		private string callaza_i_sSelectPokl = "";
		/// <summary>
		/// SQL texts loaded once by index from the XML source file. Callers replace placeholders
		/// such as callaza_parameter1 with values before running them.
		/// </summary>
		private string callaza_i_sSelectPocet = "";
		private string callaza_i_sSelectExist = "";
		private string callaza_i_sSelectPoklOper = "";
		private string callaza_i_sSelectDeletePoklOper = "";
		/// <summary>
		/// Loaded only when account segmentation is on; it turns a chosen FormatCode into the
		/// account value returned in its first column.
		/// </summary>
		private string callaza_i_sSelectFormatAccount = "";
		private string callaza_i_sSelectVV_KodPokl = "";
		private string callaza_i_sSelectVV_OOCR = "";
		private string callaza_i_sSelectVV_OPRJ = "";
		private string callaza_i_sSelectVV_OVTG = "";


		// Konstruktory
		// OBECNÝ KONSTRUKTOR
		public CALLAZA_FDPOKL(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, object callaza_a_ParentObject) : base(callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject)
		{
			// Stored first because CALLAZA_p_Bussiness reaches the add-on through this field, and
			// all the select loading below goes through CALLAZA_p_Bussiness.
			callaza_i_clsAddOn = callaza_a_clsAddOn;

			// dynamické přiřazení třídy od nadřazeného formuláře
			if(CALLAZA_p_ParentObject != null)
			{
				string callaza_t_sFullClassName = CALLAZA_p_ParentObject.GetType().FullName; // celé jméno třídy
				// The parent is used only when it is exactly CALLAZA_FVPOKL. Otherwise the field stays
				// null and CALLAZA_m_LoadForm sets nothing up.
				if(callaza_t_sFullClassName == "CALLAZA.BANKA.CALLAZA_FVPOKL")
				{
					callaza_i_clsFVPOKL = (CALLAZA_FVPOKL)CALLAZA_p_ParentObject;
				}
			}

			// SELECT výpisy
			if(callaza_i_clsAddOn.CALLAZA_p_EnableAccountSegmentation)
			{
				// With account segmentation, the header select is index 2 and the FormatCode
				// lookup index 7 is loaded too. Without it, the header select is index 1 and index
				// 7 stays empty.
				callaza_i_sSelectPokl = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 2);
				callaza_i_sSelectFormatAccount = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 7);
			}
			else
			{
				callaza_i_sSelectPokl = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 1);
			}
			// The remaining selects are the same in both modes; indexes 91 to 94 feed the valid
			// values of matrix columns.
			callaza_i_sSelectPocet = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 3);
			callaza_i_sSelectExist = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 4);
			callaza_i_sSelectPoklOper = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 5);
			callaza_i_sSelectDeletePoklOper = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 6);
			callaza_i_sSelectVV_KodPokl = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 91);
			callaza_i_sSelectVV_OOCR = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 92);
			callaza_i_sSelectVV_OPRJ = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 93);
			callaza_i_sSelectVV_OVTG = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 94);
		}



		// Vlastnosti
		// společný AddOn
		public CALLAZA_AddOn CALLAZA_p_AddOn
		{
			get
			{
				return callaza_i_clsAddOn;
			}
		}

		// Podnikové metody
		public CALLAZA_Bussiness CALLAZA_p_Bussiness
		{
			get
			{
				// Resolves through the add-on field set in the constructor, so it cannot be used
				// before that assignment.
				return this.CALLAZA_p_AddOn.CALLAZA_p_Bussiness;
			}
		}
		
		// Metody

		// 1)  --------------------------------------------- SBO UDÁLOSTI -------------------------------

		protected override void CALLAZA_m_FormLoadEvent()
		{
			// naplnění dat do formuláře
			CALLAZA_m_LoadForm();

			// volání funkce od předka
			base.CALLAZA_m_FormLoadEvent();
		}

		// RClickBeforeActionTRUE
		protected override void CALLAZA_m_RIGHT_CLICK_BeforeActionTRUE(ref ContextMenuInfo ContextMenuInfo, out bool BubbleEvent)
		{
			// Context menus are offered only outside find mode, and only for right clicks on the
			// row number column Col0 of the matrix.
			if(CALLAZA_p_SboForm.Mode != SAPbouiCOM.BoFormMode.fm_FIND_MODE)
			{
				if(ContextMenuInfo.ColUID == "Col0")
				{
					switch (ContextMenuInfo.ItemUID)
					{
						case callaza_i_sMatrix:
							// The first menu is added only for an existing row whose CALLAZA_KPO
							// is filled. With 4 rows, for example, a click on row 2 holding a code
							// qualifies, while a click on a blank row 4 does not.
							if(callaza_i_sboMatrix.RowCount > 0 && ContextMenuInfo.Row <= callaza_i_sboMatrix.RowCount && CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_i_sboMatrix, "CALLAZA_KPO", ContextMenuInfo.Row) != "")
							{
								base.CALLAZA_m_CreateContextMenu("CALLAZA_1293", callaza_i_sMenuCALLAZA_1293, true);
							}

							// The second menu is added only when there is no blank bottom row,
							// that is when the matrix has no rows or its last row already carries
							// a CALLAZA_KPO value.
							if(callaza_i_sboMatrix.RowCount == 0 || CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_i_sboMatrix, "CALLAZA_KPO", callaza_i_sboMatrix.RowCount) != "")
							{
								base.CALLAZA_m_CreateContextMenu("CALLAZA_1292", callaza_i_sMenuCALLAZA_1292, true);
							}

							break;
					}
				}
			}

			// volání funkce od předka
			base.CALLAZA_m_RIGHT_CLICK_BeforeActionTRUE(ref ContextMenuInfo, out BubbleEvent);
		}
		
		// RClickBeforeActionFALSE
		protected override void CALLAZA_m_RIGHT_CLICK_BeforeActionFALSE(ref ContextMenuInfo ContextMenuInfo, out bool BubbleEvent)
		{
			// Both menus are removed in the after-event of each right click on the matrix, so the
			// before-action handler builds them anew each time.
			switch (ContextMenuInfo.ItemUID)
			{
				case callaza_i_sMatrix:
					base.CALLAZA_m_RemoveContextMenu("CALLAZA_1292");
					base.CALLAZA_m_RemoveContextMenu("CALLAZA_1293");
					break;
			}

			// volání funkce od předka
			base.CALLAZA_m_RIGHT_CLICK_BeforeActionFALSE(ref ContextMenuInfo, out BubbleEvent);
		}
		
		// RowDeleteBeforeActionTRUE
		protected override void CALLAZA_m_RowDelete_BeforeActionTRUE(ref Form callaza_a_sboForm, ref MenuEvent pVal, out bool BubbleEvent)
		{
			// The row to delete is taken from callaza_i_iMatrixRow, not from this menu event, so
			// the user's earlier Col0 click decides which row goes. BubbleEvent is left for the
			// base handler to set.
			switch (callaza_a_sboForm.Settings.MatrixUID)
			{
				case callaza_i_sMatrix:
					CALLAZA_m_DeleteUserMatrixRow();
					break;
			}

			// volání funkce od předka
			base.CALLAZA_m_RowDelete_BeforeActionTRUE(ref callaza_a_sboForm, ref pVal, out BubbleEvent);
		}
		
		// RowAddBeforeActionTRUE
		protected override void CALLAZA_m_RowAdd_BeforeActionTRUE(ref Form callaza_a_sboForm, ref MenuEvent pVal, out bool BubbleEvent)
		{
			// Starts true so the base handler runs after the row has been appended here.
			BubbleEvent = true;

			switch (callaza_a_sboForm.Settings.MatrixUID)
			{
				case callaza_i_sMatrix:
					CALLAZA_m_AddEmptyUserMatrixRow();
					break;
			}

			// volání funkce od předka
			if (BubbleEvent)
			{
				base.CALLAZA_m_RowAdd_BeforeActionTRUE(ref callaza_a_sboForm, ref pVal, out BubbleEvent);
			}
		}
		
		// P_COMBO_SELECT_BeforeActionFALSE
		protected override void CALLAZA_m_COMBO_SELECT_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
		{
			// Exceptions in this handler are swallowed, so the base combo handler is always
			// reached.
			try
			{
				// značka hodnoty položky
				if(pVal.ItemChanged && !pVal.ItemUID.StartsWith("CALLAZA_M"))
				{
					// Only the changed flag of header items is set; item UIDs starting with
					// CALLAZA_M, which includes the matrix CALLAZA_MOPER, are skipped.
					base.CALLAZA_p_Items[pVal.ItemUID].CALLAZA_p_ValueChanged = true;
				}

				switch (pVal.ItemUID)
				{
					case callaza_i_sMatrix:
						// When a row's CALLAZA_TPO combo changes, the valid values of the
						// CALLAZA_KDPH column are reloaded from select 94 with a filter chosen
						// from the new value.
						if(pVal.Row > 0 && pVal.ColUID == "CALLAZA_TPO")
						{
							// Freezing hides the reload; the finally block unfreezes the form even
							// if the reload throws.
							CALLAZA_p_SboForm.Freeze(true);
							try
							{
								string callaza_l_sValue = callaza_i_clsMatrix.CALLAZA_m_GetCellValue(pVal.ColUID, pVal.Row);
								// PokladnaPohyb.P gives the filter "O", PokladnaPohyb.V gives "I",
								// and anything else gives an empty filter. Because the list is set
								// on the whole column, the click handler repeats this mapping for
								// whichever row is clicked.
								if(callaza_l_sValue == PokladnaPohyb.P.ToString())
								{
									base.CALLAZA_m_SetColumnValidValuesDB(callaza_i_sboMatrix, "CALLAZA_KDPH", callaza_i_sSelectVV_OVTG.Replace("callaza_parameter1", "O"), true);
								}
								else if(callaza_l_sValue == PokladnaPohyb.V.ToString())
								{
									base.CALLAZA_m_SetColumnValidValuesDB(callaza_i_sboMatrix, "CALLAZA_KDPH", callaza_i_sSelectVV_OVTG.Replace("callaza_parameter1", "I"), true);
								}
								else
								{
									base.CALLAZA_m_SetColumnValidValuesDB(callaza_i_sboMatrix, "CALLAZA_KDPH", callaza_i_sSelectVV_OVTG.Replace("callaza_parameter1", ""), true);
								}
							}
							finally
							{
								CALLAZA_p_SboForm.Freeze(false);
							}
						}
						break;
				}
			}
			catch
			{
			}

			// volání funkce od předka
			base.CALLAZA_m_COMBO_SELECT_BeforeActionFALSE(ref pVal, out BubbleEvent);
		}

		// CFL_BeforeActionFALSE
		protected override void CALLAZA_m_CHOOSE_FROM_LIST_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
		{
			// The item event is cast to its choose-from-list interface to reach the list UID and
			// the selected rows. Only row 0 of SelectedObjects is read, since the lists are
			// created without multi-selection.
			IChooseFromListEvent callaza_l_sboCFLEvent = (IChooseFromListEvent)pVal;
			string callaza_t_sCFLUID = callaza_l_sboCFLEvent.ChooseFromListUID;
			ChooseFromList callaza_t_sboCFL = CALLAZA_p_SboForm.ChooseFromLists.Item(callaza_t_sCFLUID);
			SAPbouiCOM.DataTable callaza_l_sboDataTable = callaza_l_sboCFLEvent.SelectedObjects;

			try
			{
				string callaza_l_sAccount;

				switch (callaza_t_sCFLUID)
				{
					// Header account fields: the user data source written below has the same UID
					// as the list.
					case "S_CALLAZA_EUCT":
					case "S_CALLAZA_EUZP":
					case "S_CALLAZA_EUZV":
						// The flag is set before the selection is checked, so a choice with no
						// selected objects still marks the item as changed.
						base.CALLAZA_p_Items[pVal.ItemUID].CALLAZA_p_ValueChanged = true;
						if(callaza_l_sboDataTable != null)
						{
							// With segmentation, the list returns a FormatCode, which select 7
							// turns into the account value that is stored. Without segmentation,
							// AcctCode is stored directly.
							if(CALLAZA_p_AddOn.CALLAZA_p_EnableAccountSegmentation)
							{
								string callaza_l_sFormatCode = callaza_l_sboDataTable.GetValue("FormatCode", 0).ToString();
								string callaza_l_sSelectFormatAccount = callaza_i_sSelectFormatAccount.Replace("callaza_parameter1", callaza_l_sFormatCode);
								callaza_l_sAccount = CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSelectFormatAccount);
							}
							else
							{
								callaza_l_sAccount = callaza_l_sboDataTable.GetValue("AcctCode", 0).ToString();
							}

							try
							{
								// Writing the user data source fills the bound field. A form in OK
								// mode is switched to update mode, because the OK button saves
								// changes only in update mode.
								CALLAZA_p_SboForm.DataSources.UserDataSources.Item(callaza_t_sCFLUID).ValueEx = callaza_l_sAccount;
								if(pVal.FormMode == Convert.ToInt32(BoFormMode.fm_OK_MODE))
								{
									CALLAZA_m_ModeUpdate();
								}
							}
							catch
							{
							}
						}
						break;
					// Matrix column CALLAZA_UPO: only real rows (Row > 0) are handled.
					case "S_CALLAZA_UPO":
						// matice
						if(pVal.Row > 0 && callaza_l_sboDataTable != null)
						{
							if(CALLAZA_p_AddOn.CALLAZA_p_EnableAccountSegmentation)
							{
								string callaza_l_sFormatCode = callaza_l_sboDataTable.GetValue("FormatCode", 0).ToString();
								string callaza_l_sSelectFormatAccount = callaza_i_sSelectFormatAccount.Replace("callaza_parameter1", callaza_l_sFormatCode);
								callaza_l_sAccount = CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSelectFormatAccount);
							}
							else
							{
								callaza_l_sAccount = callaza_l_sboDataTable.GetValue("AcctCode", 0).ToString();
							}

							try
							{
								// GetLineData copies the row into the column data sources, the
								// value is set on the source named after the list, and SetLineData
								// writes the row back. Without this pairing, the value would not
								// reach the right row.
								callaza_i_sboMatrix.GetLineData(Convert.ToInt32(pVal.Row));
								CALLAZA_p_SboForm.DataSources.UserDataSources.Item(callaza_t_sCFLUID).ValueEx = callaza_l_sAccount;
								callaza_i_sboMatrix.SetLineData(Convert.ToInt32(pVal.Row));
								if(pVal.FormMode == Convert.ToInt32(BoFormMode.fm_OK_MODE))
								{
									CALLAZA_m_ModeUpdate();
								}
							}
							catch
							{
							}
						}
						break;
				}
			}
			catch
			{
			}

			// volání funkce od předka
			base.CALLAZA_m_CHOOSE_FROM_LIST_BeforeActionFALSE(ref pVal, out BubbleEvent);
		}

		// LostFocusBeforeActionFALSE
		protected override void CALLAZA_m_LOST_FOCUS_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
		{
			try
			{
				// matice
				if(pVal.Row > 0 && pVal.ItemUID == callaza_i_sMatrix)
				{
					switch (pVal.ColUID)
					{
						case "CALLAZA_KPO":
							// Leaving a filled CALLAZA_KPO cell on the last row appends a new
							// empty row, so the matrix keeps one blank row at the bottom for
							// input.
							if(pVal.Row == callaza_i_sboMatrix.RowCount && callaza_i_clsMatrix.CALLAZA_m_GetCellValue("CALLAZA_KPO", pVal.Row) != "")
							{
								callaza_i_clsMatrix.CALLAZA_m_AddRow();
								callaza_i_sboMatrix.GetLineData(callaza_i_sboMatrix.RowCount);
								// The new row's CALLAZA_KP is preset to the parent's code, as in
								// CALLAZA_m_AddEmptyUserMatrixRow and CALLAZA_m_InitMatrix.
								callaza_i_clsMatrix.CALLAZA_p_ColumnsMtx["CALLAZA_KP"].CALLAZA_p_ValueConverted = callaza_i_clsFVPOKL.CALLAZA_p_KodPokladny;
								callaza_i_sboMatrix.SetLineData(callaza_i_sboMatrix.RowCount);
								// After the append, RowCount - 1 is the row just left, so focus
								// moves to its CALLAZA_NPO cell. For example, leaving row 3 of 3
								// adds row 4 and clicks row 3.
								callaza_i_sboMatrix.Columns.Item("CALLAZA_NPO").Cells.Item(callaza_i_sboMatrix.RowCount - 1).Click(BoCellClickType.ct_Regular, 0);
							}
							break;
					}
				}
			}
			catch
			{
			}

			// volání funkce od předka
			base.CALLAZA_m_LOST_FOCUS_BeforeActionFALSE(ref pVal, out BubbleEvent);
		}

		// ClickBeforeActionTRUE
		protected override void CALLAZA_m_CLICK_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
		{
			try
			{
				// matice
				switch (pVal.ItemUID)
				{
					case callaza_i_sMatrix:
						if(pVal.Row > 0)
						{
							if(pVal.ColUID == "Col0")
							{
								// Remembered for the row delete handler; clicks on other columns
								// leave the stored row unchanged.
								callaza_i_iMatrixRow = pVal.Row;
							}
							else if(pVal.ColUID == "CALLAZA_KDPH")
							{
								// Before the CALLAZA_KDPH dropdown is used, the column list is
								// reloaded for this row's CALLAZA_TPO with the same P-to-"O",
								// V-to-"I" mapping as the combo handler.
								CALLAZA_p_SboForm.Freeze(true);
								try
								{
									string callaza_l_sValue = callaza_i_clsMatrix.CALLAZA_m_GetCellValue("CALLAZA_TPO", pVal.Row);
									if(callaza_l_sValue == PokladnaPohyb.P.ToString())
									{
										base.CALLAZA_m_SetColumnValidValuesDB(callaza_i_sboMatrix, "CALLAZA_KDPH", callaza_i_sSelectVV_OVTG.Replace("callaza_parameter1", "O"), true);
									}
									else if(callaza_l_sValue == PokladnaPohyb.V.ToString())
									{
										base.CALLAZA_m_SetColumnValidValuesDB(callaza_i_sboMatrix, "CALLAZA_KDPH", callaza_i_sSelectVV_OVTG.Replace("callaza_parameter1", "I"), true);
									}
									else
									{
										base.CALLAZA_m_SetColumnValidValuesDB(callaza_i_sboMatrix, "CALLAZA_KDPH", callaza_i_sSelectVV_OVTG.Replace("callaza_parameter1", ""), true);
									}
								}
								finally
								{
									CALLAZA_p_SboForm.Freeze(false);
								}
							}
						}
						break;
				}
			}
			catch
			{
			}

			// volání funkce od předka
			base.CALLAZA_m_CLICK_BeforeActionTRUE(ref pVal, out BubbleEvent);
		}

		// VALIDATE_BeforeActionTRUE
		protected override void CALLAZA_m_VALIDATE_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
		{
			// Starts true, so validation passes unless a duplicate is found or the check is
			// skipped.
			BubbleEvent = true;
			try
			{
				// matice
				if(pVal.ItemUID == callaza_i_sMatrix && pVal.Row > 0)
				{
					// The check runs only when both CALLAZA_KPO and CALLAZA_TPO of the row are
					// filled. For example, row 4 with code A and type V fails if row 2 also holds
					// A and V, but passes if row 2 holds A and P.
					if(pVal.ColUID == "CALLAZA_KPO" || pVal.ColUID == "CALLAZA_TPO")
					{
						string callaza_l_sKPO = callaza_i_clsMatrix.CALLAZA_m_GetCellValue("CALLAZA_KPO", pVal.Row);
						string callaza_l_sTPO = callaza_i_clsMatrix.CALLAZA_m_GetCellValue("CALLAZA_TPO", pVal.Row);
						if(callaza_l_sTPO != "" && callaza_l_sKPO != "")
						{
							// A false BubbleEvent keeps the edit from being accepted and also
							// skips the base validate handler; an exception leaves it true.
							BubbleEvent = !CALLAZA_m_ExistKPO(callaza_l_sKPO, callaza_l_sTPO, pVal.Row);
						}
					}
				}
			}
			catch
			{
			}

			// volání funkce od předka
			if (BubbleEvent)
			{
				base.CALLAZA_m_VALIDATE_BeforeActionTRUE(ref pVal, out BubbleEvent);
			}
		}

		// VALIDATE_BeforeActionFALSE
		protected override void CALLAZA_m_VALIDATE_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
		{
			try
			{
				// značka hodnoty položky
				if(pVal.ItemChanged && !pVal.ItemUID.StartsWith("CALLAZA_M"))
				{
					base.CALLAZA_p_Items[pVal.ItemUID].CALLAZA_p_ValueChanged = true;
				}
			}
			catch
			{
			}

			// volání funkce od předka
			base.CALLAZA_m_VALIDATE_BeforeActionFALSE(ref pVal, out BubbleEvent);
		}

		// CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE
		protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
		{
			BubbleEvent = true;

			try
			{
				switch (pVal.ItemUID)
				{
					// Only the button with UID "1" is handled here.
					case "1": // tlačítko OK
						// příznak zvýraznění v případě nevyplnění povinných polí
						CALLAZA_m_HighlightItems(ref callaza_i_alHighLight, "normal");
						// Colours left by a previous failed attempt are reset from the lists in
						// the fields before the checks rebuild those lists.
						CALLAZA_m_HighlightColumns(callaza_i_sMatrix, ref callaza_i_alHighLightCol, "normal");

						if (callaza_i_clsFVPOKL != null) // nadřazený formulář existuje
						{
							// The path needs both the parent's flag and the matching mode: adding
							// needs PressedADD and add mode, saving changes needs PressedMODIFY
							// and update mode. In OK mode neither runs and the base handler
							// proceeds.
							if (callaza_i_clsFVPOKL.CALLAZA_p_PressedADD && pVal.FormMode == Convert.ToInt32(BoFormMode.fm_ADD_MODE))
							{
								BubbleEvent = CALLAZA_m_ADD_Pokladna();
							}
							else if (callaza_i_clsFVPOKL.CALLAZA_p_PressedMODIFY && pVal.FormMode == Convert.ToInt32(BoFormMode.fm_UPDATE_MODE))
							{
								BubbleEvent = CALLAZA_m_MODIFY_Pokladna();
							}
						}
						break;
				}
			}
			catch(Exception e)
			{
				// Exceptions rethrown from the add or modify path end here: the message is shown
				// and the press is cancelled, which also skips the base handler.
				BubbleEvent = false;
				CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(e.Message, 1, "OK", "", "");
			}

			// volání funkce od předka
			if (BubbleEvent)
			{
				base.CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref pVal, out BubbleEvent);
			}
		}

		// CALLAZA_m_FORM_CLOSE_BeforeActionFALSE
		protected override void CALLAZA_m_FORM_CLOSE_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
		{
			try
			{
				// When the header record was only established and not completed, it is deleted
				// from the header table by the form's primary key before the form goes away.
				if (CALLAZA_p_FormDataProcess.CALLAZA_p_RecordOnlyEstablished)
				{
					CALLAZA_p_FormDataProcess.CALLAZA_m_RecordDelete(callaza_i_sUserTableName, CALLAZA_p_PrimaryKeyItem.CALLAZA_p_Value);
				}

				// The parent is refreshed and set to OK mode after each close; any exception is
				// swallowed so the base close handler still runs.
				callaza_i_clsFVPOKL.CALLAZA_m_Refresh();
				callaza_i_clsFVPOKL.CALLAZA_m_ModeOk();
			}
			catch
			{
			}

			// volání funkce od předka
			base.CALLAZA_m_FORM_CLOSE_BeforeActionFALSE(ref pVal, out BubbleEvent);
		}

		// 2)  ----------------------------------- REŽIM APLIKACE -------------------------------------

		// Načtení formuláře v režimu normál
		private void CALLAZA_m_LoadForm()
		{
			try
			{
				// důležité vypnout standardní ikony
				base.CALLAZA_m_SwitchToolBarIcons(false, false, false, false, false, false);

				// All setup depends on the parent; without it, the toolbar icons are switched off
				// and nothing else is configured.
				if (callaza_i_clsFVPOKL != null) // nadřazený formulář existuje
				{
					// The two context menu captions are read from the language source under this
					// form's name.
					callaza_i_sMenuCALLAZA_1292 = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_LoadForm_01");
					callaza_i_sMenuCALLAZA_1293 = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_LoadForm_02");

					// editbox Počáteční zůstatek = read-only
					CALLAZA_p_Items["CALLAZA_EZOS"].CALLAZA_p_SboItem.Enabled = false;
					CALLAZA_p_Items["CALLAZA_EMEU"].CALLAZA_p_SboItem.Enabled = false;

					/////////////////////////////////////////////////////////////////////////////
					// nastavení matice
					callaza_i_sboItemMatrix = CALLAZA_p_SboForm.Items.Item(callaza_i_sMatrix);
					// The matrix item, its Matrix object and the CALLAZA_Matrix wrapper are cached
					// in fields for the later handlers, and the row tracking and loaded ID list
					// are reset.
					callaza_i_sboMatrix = (Matrix)callaza_i_sboItemMatrix.Specific;
					callaza_i_clsMatrix = CALLAZA_p_Matrixes[callaza_i_sMatrix];
					callaza_i_iMatrixRow = 0;
					callaza_i_sMatrixID = "";

					// multidimenze
					string callaza_l_sInsDimEnabled, callaza_l_sInsDimUse;
					// The returned table is keyed by dimension number with caption texts; a
					// dimension column is shown only when its key is present, and
					// callaza_l_sInsDimEnabled decides the first column's caption.
					Hashtable callaza_l_alDimInfo = CALLAZA_p_Bussiness.CALLAZA_m_GetMultiDimInfo(out callaza_l_sInsDimEnabled, out callaza_l_sInsDimUse);

					// kód pokladny
					string callaza_l_sSelectKodPokl = callaza_i_sSelectVV_KodPokl.Replace("callaza_parameter1", CALLAZA_m_SqlText(callaza_i_clsFVPOKL.CALLAZA_p_KodPokladny));
					// CALLAZA_KP choices are limited to the parent's code, whose quotes
					// CALLAZA_m_SqlText doubles so that a code containing an apostrophe stays one
					// SQL literal.
					base.CALLAZA_m_SetColumnValidValuesDB(callaza_i_sboMatrix, "CALLAZA_KP", callaza_l_sSelectKodPokl, false);
					// The select for CALLAZA_KPC uses the placeholder callaza_parameter(DimCode)
					// instead of callaza_parameter1; here it is set to 1, and to 2 through 5 for
					// the columns below.
					base.CALLAZA_m_SetColumnValidValuesDB(callaza_i_sboMatrix, "CALLAZA_KPC", callaza_i_sSelectVV_OOCR.Replace("callaza_parameter(DimCode)", "1"), false);

					if(callaza_l_sInsDimEnabled == "Y")
					{
						// The first dimension column's caption is replaced only when the flag is
						// "Y"; its choices are loaded either way.
						callaza_i_sboMatrix.Columns.Item("CALLAZA_KPC").TitleObject.Caption = callaza_l_alDimInfo["1"].ToString();
					}

					// střediska 2, 3, 4, 5
					if(callaza_l_alDimInfo.ContainsKey("2")) // Střediska 2
					{
						callaza_i_sboMatrix.Columns.Item("CALLAZA_KPC2").TitleObject.Caption = callaza_l_alDimInfo["2"].ToString();
						base.CALLAZA_m_SetColumnValidValuesDB(callaza_i_sboMatrix, "CALLAZA_KPC2", callaza_i_sSelectVV_OOCR.Replace("callaza_parameter(DimCode)", "2"), false);
					}
					else
					{
						// A dimension column without a key is disabled and hidden rather than
						// removed, so it still exists when CALLAZA_m_MODIFY_Pokladna reads it from
						// each matrix record.
						callaza_i_sboMatrix.Columns.Item("CALLAZA_KPC2").Editable = false;
						callaza_i_sboMatrix.Columns.Item("CALLAZA_KPC2").Visible = false;
					}

					if(callaza_l_alDimInfo.ContainsKey("3")) // Střediska 3
					{
						callaza_i_sboMatrix.Columns.Item("CALLAZA_KPC3").TitleObject.Caption = callaza_l_alDimInfo["3"].ToString();
						base.CALLAZA_m_SetColumnValidValuesDB(callaza_i_sboMatrix, "CALLAZA_KPC3", callaza_i_sSelectVV_OOCR.Replace("callaza_parameter(DimCode)", "3"), false);
					}
					else
					{
						callaza_i_sboMatrix.Columns.Item("CALLAZA_KPC3").Editable = false;
						callaza_i_sboMatrix.Columns.Item("CALLAZA_KPC3").Visible = false;
					}

					if(callaza_l_alDimInfo.ContainsKey("4")) // Střediska 4
					{
						callaza_i_sboMatrix.Columns.Item("CALLAZA_KPC4").TitleObject.Caption = callaza_l_alDimInfo["4"].ToString();
						base.CALLAZA_m_SetColumnValidValuesDB(callaza_i_sboMatrix, "CALLAZA_KPC4", callaza_i_sSelectVV_OOCR.Replace("callaza_parameter(DimCode)", "4"), false);
					}
					else
					{
						callaza_i_sboMatrix.Columns.Item("CALLAZA_KPC4").Editable = false;
						callaza_i_sboMatrix.Columns.Item("CALLAZA_KPC4").Visible = false;
					}

					if(callaza_l_alDimInfo.ContainsKey("5")) // Střediska 5
					{
						callaza_i_sboMatrix.Columns.Item("CALLAZA_KPC5").TitleObject.Caption = callaza_l_alDimInfo["5"].ToString();
						base.CALLAZA_m_SetColumnValidValuesDB(callaza_i_sboMatrix, "CALLAZA_KPC5", callaza_i_sSelectVV_OOCR.Replace("callaza_parameter(DimCode)", "5"), false);
					}
					else
					{
						callaza_i_sboMatrix.Columns.Item("CALLAZA_KPC5").Editable = false;
						callaza_i_sboMatrix.Columns.Item("CALLAZA_KPC5").Visible = false;
					}
					/////////////////////////////////////////////////////////////////////////////

					callaza_i_sboItemMatrix.Update();

					// projekty
					base.CALLAZA_m_SetColumnValidValuesDB(callaza_i_sboMatrix, "CALLAZA_KPR", callaza_i_sSelectVV_OPRJ, false);

					// One variable holds each combo in turn. The finally releases only the COM
					// object it holds at the end, and combo setup errors are ignored so loading
					// goes on.
					ComboBox callaza_l_sItem = null;
					try
					{
						callaza_l_sItem = (ComboBox)CALLAZA_p_SboForm.Items.Item("CALLAZA_CSPZ").Specific;
						base.CALLAZA_m_SetItemValidValuesDB(callaza_l_sItem, callaza_i_sFormName, "CALLAZA_CSPZ", false);
						callaza_l_sItem.ExpandType = SAPbouiCOM.BoExpandType.et_DescriptionOnly;

						callaza_l_sItem = (ComboBox)CALLAZA_p_SboForm.Items.Item("CALLAZA_CZAO").Specific;
						base.CALLAZA_m_SetItemValidValuesDB(callaza_l_sItem, callaza_i_sFormName, "CALLAZA_CZAO", false);
						callaza_l_sItem.ExpandType = SAPbouiCOM.BoExpandType.et_DescriptionOnly;

						callaza_l_sItem = (ComboBox)CALLAZA_p_SboForm.Items.Item("CALLAZA_CDD").Specific;
						base.CALLAZA_m_SetItemValidValuesDB(callaza_l_sItem, callaza_i_sFormName, "CALLAZA_CDD", false);
						callaza_l_sItem.ExpandType = SAPbouiCOM.BoExpandType.et_DescriptionOnly;

						// CALLAZA_TPO choices come from the form's own valid value source for this
						// matrix and are shown by description only.
						base.CALLAZA_m_SetColumnValidValuesDB(callaza_i_sboMatrix, "CALLAZA_TPO", callaza_i_sFormName, callaza_i_sMatrix, false);
						callaza_i_sboMatrix.Columns.Item("CALLAZA_TPO").ExpandType = SAPbouiCOM.BoExpandType.et_DescriptionOnly;
					}
					catch
					{
					}
					finally
					{
						if (callaza_l_sItem != null)
						{
							if (System.Runtime.InteropServices.Marshal.IsComObject(callaza_l_sItem)) System.Runtime.InteropServices.Marshal.ReleaseComObject(callaza_l_sItem);
							callaza_l_sItem = null;
						}
					}

					// Modify takes priority when both parent flags are set.
					if(callaza_i_clsFVPOKL.CALLAZA_p_PressedMODIFY) // načtení formuláře v režimu změna
					{
						// SELECT
						string callaza_l_sGetInfoDocEntry = callaza_i_sSelectPokl.Replace("callaza_parameter1", CALLAZA_m_SqlText(callaza_i_clsFVPOKL.CALLAZA_p_KodPokladny));
						// Parameter 2 receives the local currency and parameter 3 the account
						// segment separator, both from the add-on.
						callaza_l_sGetInfoDocEntry = callaza_l_sGetInfoDocEntry.Replace("callaza_parameter2", CALLAZA_p_AddOn.CALLAZA_p_LocalCurrency);
						callaza_l_sGetInfoDocEntry = callaza_l_sGetInfoDocEntry.Replace("callaza_parameter3", CALLAZA_p_AddOn.CALLAZA_p_AccountSegmentsSeparator);

						// naplnění hodnot do formuláře
						base.CALLAZA_p_FormDataSupply.CALLAZA_m_SetItemsValuesFromRecord(callaza_l_sGetInfoDocEntry);

						// naplnit matici
						CALLAZA_m_InitMatrix();

						// při návratu focus na CALLAZA_ENAZ
						CALLAZA_p_Items["CALLAZA_ENAZ"].CALLAZA_p_SboItem.Click(BoCellClickType.ct_Regular);

						// režim OK
						base.CALLAZA_m_ModeOk();
					}
					else if(callaza_i_clsFVPOKL.CALLAZA_p_PressedADD) // načtení formuláře v režimu přidání
					{
						// In add mode only the code field is enabled and the matrix is disabled;
						// lines are written only by the modify path, which needs an existing
						// header.
						CALLAZA_p_Items["CALLAZA_EKOD"].CALLAZA_p_SboItem.Enabled = true;
						callaza_i_sboItemMatrix.Enabled = false;
						CALLAZA_p_Items["CALLAZA_EKOD"].CALLAZA_p_SboItem.Click(BoCellClickType.ct_Regular);
						base.CALLAZA_m_ModeAdd();
					}

					/////////////////////////////////////////////////////////////////////////////
					// vyhledávání (CFL) z účtového rozvrhu nad danou účetní jednotkou
					string callaza_l_sAlias;
					// Conditions are flat triples of alias, operation and value; these two triples
					// select accounts with Postable "Y" and LocManTran "N", which the CFL setters
					// join with AND.
					ArrayList callaza_l_alConditions = new ArrayList();
					callaza_l_alConditions.Add("Postable");
					callaza_l_alConditions.Add(BoConditionOperation.co_EQUAL);
					callaza_l_alConditions.Add("Y");
					callaza_l_alConditions.Add("LocManTran");
					callaza_l_alConditions.Add(BoConditionOperation.co_EQUAL);
					callaza_l_alConditions.Add("N");

					// The alias has to match the column read from SelectedObjects in the
					// choose-from-list handler: FormatCode with segmentation, AcctCode without.
					if (CALLAZA_p_AddOn.CALLAZA_p_EnableAccountSegmentation)
					{
						callaza_l_sAlias = "FormatCode";
					}
					else
					{
						callaza_l_sAlias = "AcctCode";
					}

					// If a list with the same UID already exists on the form, each setter returns
					// it unchanged, so repeated loads add no duplicates.
					callaza_i_sboCFL_UCT = CALLAZA_m_SetCFL_Item(base.CALLAZA_p_SboForm, "CALLAZA_EUCT", "S_CALLAZA_EUCT", "1", callaza_l_sAlias, callaza_l_alConditions);
					callaza_i_sboCFL_UZP = CALLAZA_m_SetCFL_Item(base.CALLAZA_p_SboForm, "CALLAZA_EUZP", "S_CALLAZA_EUZP", "1", callaza_l_sAlias, callaza_l_alConditions);
					callaza_i_sboCFL_UZV = CALLAZA_m_SetCFL_Item(base.CALLAZA_p_SboForm, "CALLAZA_EUZV", "S_CALLAZA_EUZV", "1", callaza_l_sAlias, callaza_l_alConditions);
					callaza_i_sboCFL_MUPO = CALLAZA_m_SetCFL_Column(base.CALLAZA_p_SboForm, callaza_i_sMatrix, "CALLAZA_UPO", "S_CALLAZA_UPO", "1", callaza_l_sAlias, callaza_l_alConditions);
					/////////////////////////////////////////////////////////////////////////////
				}
			}
			catch(Exception e)
			{
				// Setup errors are only shown in a message box; the form stays open with whatever
				// was configured before the error.
				CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(e.Message, 1, "OK", "", "");
			}
		}

		// 3)  ----------------------------------- FUNKČNÍ METODY ------------------------------------

		// hodnota pro vložení do textového literálu SQL
		private static string CALLAZA_m_SqlText(string callaza_a_sValue)
		{
			// Doubles single quotes for use inside SQL string literals, e.g. O'Neil becomes
			// O''Neil; null is returned as null.
			return callaza_a_sValue == null ? null : callaza_a_sValue.Replace("'", "''");
		}

		// přidání pokladny
		private bool CALLAZA_m_ADD_Pokladna()
		{
			// Returns the BubbleEvent for the OK press; only missing mandatory fields make it
			// false.
			bool bubbleEvent = true;

			if (CALLAZA_m_TestMandatoryItems(ref callaza_i_alHighLight))
			{
				try
				{
					// An empty code skips everything, and the press continues with true.
					string callaza_l_sKodPokladny = CALLAZA_p_Items["CALLAZA_EKOD"].CALLAZA_p_ValueConverted;

					if (callaza_l_sKodPokladny != "")
					{
						// test existence kódu UDT pokladny
						string callaza_l_sInfo = callaza_i_sSelectPocet.Replace("callaza_parameter1", CALLAZA_m_SqlText(callaza_l_sKodPokladny));
						string callaza_l_sPocet = CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(callaza_l_sInfo);

						// Select 3 counts header records with this code; the insert runs only when
						// the result is exactly the text "0".
						if (callaza_l_sPocet == "0") // kód UDT pokladny neexistuje - pokladna nebyla doposud založena
						{
							string callaza_l_sPrimaryKeyItem = "";
							// The insert writes the items marked as changed; on success, the new
							// key is copied into the primary key item.
							CALLAZA_RecordResult callaza_l_sRecordResInsert = CALLAZA_p_FormDataProcess.CALLAZA_m_RecordInsert(callaza_i_sUserTableName, out callaza_l_sPrimaryKeyItem, CALLAZA_p_ItemsChanged, null);
							if(callaza_l_sRecordResInsert.CALLAZA_p_IsError)
							{
								CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_l_sRecordResInsert.CALLAZA_p_ErrorDescription, 1, "", "", "");
							}
							else
							{
								CALLAZA_p_PrimaryKeyItem.CALLAZA_p_ValueConverted = callaza_l_sPrimaryKeyItem;
							}
							// The parent flag is cleared and the form closed after the insert
							// attempt, whether or not it reported an error, so the message box is
							// the only sign of a failure.
							callaza_i_clsFVPOKL.CALLAZA_p_PressedADD = false;
							CALLAZA_p_SboForm.Close();
						}
						else
						{
							// When the code already exists, the message is shown and the form
							// stays open in add mode.
							callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ADD_Pokladna_01");
							CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
						}
					}
				}
				catch (Exception e)
				{
					// Rethrown to the OK button handler, which shows the message and cancels the
					// press.
					throw e;
				}
			}
			else
			{
				bubbleEvent = false;
				// The collected label UIDs are coloured with the error colour.
				CALLAZA_m_HighlightItems(ref callaza_i_alHighLight, "error");
			}

			return bubbleEvent;
		}

		// upravit pokladnu
		private bool CALLAZA_m_MODIFY_Pokladna()
		{
			// The primary key item is loaded from CALLAZA_EID@ first, because both the existence
			// test and the header update below depend on it.
			bool bubbleEvent = true;

			// klíčová hodnota
			CALLAZA_p_PrimaryKeyItem.CALLAZA_p_ValueConverted = CALLAZA_p_Items["CALLAZA_EID@"].CALLAZA_p_ValueConverted;

			if (CALLAZA_m_TestMandatoryItems(ref callaza_i_alHighLight))
			{
				bool callaza_t_bEmptyBottomRow;

				// True when the matrix has no rows or its last row has no CALLAZA_KPO, so the
				// mandatory column check leaves that blank row out.
				callaza_t_bEmptyBottomRow = callaza_i_sboMatrix.RowCount == 0 || CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_i_sboMatrix, "CALLAZA_KPO", callaza_i_sboMatrix.RowCount) == "";

				if (CALLAZA_m_TestMandatoryColumns(callaza_i_sMatrix, callaza_t_bEmptyBottomRow, ref callaza_i_alHighLightCol))
				{
					try
					{
						bool callaza_t_bContinue = true;

						string callaza_t_sKodUct = CALLAZA_p_Items["CALLAZA_EKOD"].CALLAZA_p_ValueConverted;
						if(callaza_t_sKodUct != "")
						{
							// kontrola na existenci UDT podle klíče
							string callaza_t_sSelectExist = callaza_i_sSelectExist.Replace("callaza_parameter1", CALLAZA_m_SqlText(callaza_t_sKodUct));
							
							CALLAZA_DataSupply callaza_t_sDataSupplyExistUDT = CALLAZA_p_Bussiness.CALLAZA_m_GetDataSupply(callaza_t_sSelectExist);
							// Select 4 returns keys of header records that use the same code. Only
							// a first row whose first column differs from the current key blocks
							// the save, e.g. editing key 12 with a code that key 7 already holds.
							if(callaza_t_sDataSupplyExistUDT.CALLAZA_p_Rows.Count > 0 && callaza_t_sDataSupplyExistUDT.CALLAZA_p_Rows[0].CALLAZA_p_Columns[0].CALLAZA_p_Value != CALLAZA_p_PrimaryKeyItem.CALLAZA_p_ValueConverted)
							{
								callaza_t_bContinue = false;

								// definice chybového hlášení
								callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_MODIFY_Pokladna_01");
								CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
							}

							if(callaza_t_bContinue)
							{
								// test minimálně jednoho vyplněného řádku
								bool callaza_l_bEmptyBottomRow = callaza_i_sboMatrix.RowCount == 0 || CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_i_sboMatrix, "CALLAZA_KPO", callaza_i_sboMatrix.RowCount) == ""; // kontrolovaný sloupec
								// At least one filled row is required: with a blank bottom row the
								// matrix needs 2 rows, without one it needs 1. A matrix with only
								// one blank row gives RowCount 1 with a blank bottom row, so the
								// save is refused.
								if(callaza_l_bEmptyBottomRow && callaza_i_sboMatrix.RowCount < 2 || !callaza_l_bEmptyBottomRow && callaza_i_sboMatrix.RowCount < 1)
								{
									callaza_t_bContinue = false;

									// definice chybového hlášení
									callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_MODIFY_Pokladna_02");
									CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
								}

								if(callaza_t_bContinue)
								{
									// odstranění prázdného spodního řádku matice
									if(CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_i_sboMatrix, "CALLAZA_KPO", callaza_i_sboMatrix.RowCount) == "")
									{
										callaza_i_sboMatrix.DeleteRow(callaza_i_sboMatrix.RowCount);
									}
									// Everything up to the commit runs in one company transaction:
									// the loaded lines are deleted, the header updated and the
									// lines re-created, or all of it is rolled back.
									CALLAZA_p_SboCompany.StartTransaction();

									bool callaza_t_bTransactionCommit = true;

									// smazání původních řádků operací pokladny
									if(callaza_i_sMatrixID != "")
									{
										// The IDs gathered in CALLAZA_m_InitMatrix, e.g. "5,7,9",
										// fill select 6. Rows added in this session have no ID
										// there, and every current filled row is inserted anew
										// below.
										callaza_t_sSelectExist = callaza_i_sSelectDeletePoklOper.Replace("callaza_parameter1", callaza_i_sMatrixID);
										if(!CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(callaza_t_sSelectExist, out callaza_i_sErrMsg))
										{
											callaza_t_bTransactionCommit = false;
											CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
										}
									}

									if(callaza_t_bTransactionCommit)
									{
										// aktualizace řádku v UDT pokladny
										CALLAZA_RecordResult callaza_l_sRecordResUpdate = CALLAZA_p_FormDataProcess.CALLAZA_m_RecordUpdate(callaza_i_sUserTableName, CALLAZA_p_PrimaryKeyItem.CALLAZA_p_ValueConverted, CALLAZA_p_ItemsChanged, null);
										if(callaza_l_sRecordResUpdate.CALLAZA_p_IsError)
										{
											callaza_t_bTransactionCommit = false;
											CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_l_sRecordResUpdate.CALLAZA_p_ErrorDescription, 1, "", "", "");
										}
										else
										{
											// zápis matice 
											System.Data.DataTable callaza_l_dtRecords = CALLAZA_p_Matrixes[callaza_i_sMatrix].CALLAZA_m_GetRecords();
											if(callaza_l_dtRecords.Rows.Count > 0)
											{
												string callaza_t_sUDT;

												foreach (DataRow callaza_l_drRecord in callaza_l_dtRecords.Rows)
												{
													// zapisují se pouze vyplněné řádky
													if(callaza_l_drRecord["CALLAZA_KPO"].ToString() != "")
													{
														// Cleared for each row so that values from the
														// previous row never reach the next insert.
														CALLAZA_p_AdditiveValues.Clear();

														// Each row first gets a new line record, whose key
														// comes back in callaza_t_sUDT, and is then filled
														// by an update with the mapped values.
														callaza_l_sRecordResUpdate = CALLAZA_p_FormDataProcess.CALLAZA_m_RecordEstablish(callaza_i_sUserTableNameLines, out callaza_t_sUDT, null, null);
														if(!callaza_l_sRecordResUpdate.CALLAZA_p_IsError)
														{
															// Each entry maps a matrix column to a field of the
															// line table, e.g. CALLAZA_KPO to U_KodPoklOper; a
															// new matrix column is saved only if it is added
															// here.
															CALLAZA_p_AdditiveValues.CALLAZA_m_Add("U_CALLAZA_KP", callaza_i_sUserTableNameLines, "U_KodPokl", callaza_l_drRecord["CALLAZA_KP"].ToString());
															CALLAZA_p_AdditiveValues.CALLAZA_m_Add("U_CALLAZA_TPO", callaza_i_sUserTableNameLines, "U_TypPokl", callaza_l_drRecord["CALLAZA_TPO"].ToString());
															CALLAZA_p_AdditiveValues.CALLAZA_m_Add("U_CALLAZA_KPO", callaza_i_sUserTableNameLines, "U_KodPoklOper", callaza_l_drRecord["CALLAZA_KPO"].ToString());
															CALLAZA_p_AdditiveValues.CALLAZA_m_Add("U_CALLAZA_NPO", callaza_i_sUserTableNameLines, "U_NazPoklO", callaza_l_drRecord["CALLAZA_NPO"].ToString());
															CALLAZA_p_AdditiveValues.CALLAZA_m_Add("U_CALLAZA_UPO", callaza_i_sUserTableNameLines, "U_UcetPO", callaza_l_drRecord["CALLAZA_UPO"].ToString());
															CALLAZA_p_AdditiveValues.CALLAZA_m_Add("U_CALLAZA_KDPH", callaza_i_sUserTableNameLines, "U_KodDPH", callaza_l_drRecord["CALLAZA_KDPH"].ToString());
															CALLAZA_p_AdditiveValues.CALLAZA_m_Add("U_CALLAZA_KPC", callaza_i_sUserTableNameLines, "U_ProfitCntr", callaza_l_drRecord["CALLAZA_KPC"].ToString());
															CALLAZA_p_AdditiveValues.CALLAZA_m_Add("U_CALLAZA_KPC2", callaza_i_sUserTableNameLines, "U_ProfitCnt2", callaza_l_drRecord["CALLAZA_KPC2"].ToString());
															CALLAZA_p_AdditiveValues.CALLAZA_m_Add("U_CALLAZA_KPC3", callaza_i_sUserTableNameLines, "U_ProfitCnt3", callaza_l_drRecord["CALLAZA_KPC3"].ToString());
															CALLAZA_p_AdditiveValues.CALLAZA_m_Add("U_CALLAZA_KPC4", callaza_i_sUserTableNameLines, "U_ProfitCnt4", callaza_l_drRecord["CALLAZA_KPC4"].ToString());
															CALLAZA_p_AdditiveValues.CALLAZA_m_Add("U_CALLAZA_KPC5", callaza_i_sUserTableNameLines, "U_ProfitCnt5", callaza_l_drRecord["CALLAZA_KPC5"].ToString());
															CALLAZA_p_AdditiveValues.CALLAZA_m_Add("U_CALLAZA_KPR", callaza_i_sUserTableNameLines, "U_Projekt", callaza_l_drRecord["CALLAZA_KPR"].ToString());

															callaza_l_sRecordResUpdate = CALLAZA_p_FormDataProcess.CALLAZA_m_RecordUpdate(callaza_i_sUserTableNameLines, callaza_t_sUDT, null, CALLAZA_p_AdditiveValues);
															// The first failing row shows its error and stops
															// the loop, which leads to a rollback below.
															callaza_t_bTransactionCommit &= !callaza_l_sRecordResUpdate.CALLAZA_p_IsError;
															if(!callaza_t_bTransactionCommit)
															{
																CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_l_sRecordResUpdate.CALLAZA_p_ErrorDescription, 1, "", "", "");
																break;
															}
														}
														else
														{
															callaza_t_bTransactionCommit = false;
															CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_l_sRecordResUpdate.CALLAZA_p_ErrorDescription, 1, "", "", "");
															break;
														}
													}
												}
											}
										}
									}

									if(callaza_t_bTransactionCommit)
									{
										CALLAZA_p_SboCompany.EndTransaction(TorneVoCOM.BoWfTransOpt.wf_Commit);
									}
									else if(CALLAZA_p_SboCompany.InTransaction)
									{
										// A rollback is attempted only while a transaction is
										// still open.
										CALLAZA_p_SboCompany.EndTransaction(TorneVoCOM.BoWfTransOpt.wf_RollBack);
									}

									// The flag is cleared and the form closed after a commit and
									// after a rollback alike.
									callaza_i_clsFVPOKL.CALLAZA_p_PressedMODIFY = false;
									CALLAZA_p_SboForm.Close();
								}
							}
						}
					}
					catch(Exception e)
					{
						// Any exception inside the save rolls back an open transaction and is then
						// rethrown to the OK button handler.
						if(CALLAZA_p_SboCompany.InTransaction)
						{
							CALLAZA_p_SboCompany.EndTransaction(TorneVoCOM.BoWfTransOpt.wf_RollBack);
						}
						throw e;
					}
				}
				else
				{
					bubbleEvent = false;
					CALLAZA_m_HighlightColumns(callaza_i_sMatrix, ref callaza_i_alHighLightCol, "error");
				}
			}
			else
			{
				bubbleEvent = false;
				CALLAZA_m_HighlightItems(ref callaza_i_alHighLight, "error");
			}

			return bubbleEvent;
		}

		// vyplnění matice pokladny
		private void CALLAZA_m_InitMatrix()
		{
			try
			{
				// načtení matice SELECTem
				string callaza_l_sSelect = callaza_i_sSelectPoklOper.Replace("callaza_parameter1", CALLAZA_m_SqlText(callaza_i_clsFVPOKL.CALLAZA_p_KodPokladny));
				// Fills the matrix from select 5 for the parent's code.
				callaza_i_clsMatrix.CALLAZA_m_SetMatrixFromDataSupply(callaza_l_sSelect);

				// UDD matice
				if(callaza_i_sboMatrix.RowCount > 0)
				{
					for (int i = 1; i <= callaza_i_sboMatrix.RowCount; i++)
					{
						// Col1 of each loaded row holds the line's ID. The field was reset in
						// CALLAZA_m_LoadForm, so rows holding 5 and 7 build "5,7," here.
						callaza_i_sMatrixID += callaza_i_clsMatrix.CALLAZA_m_GetCellValue("Col1", i) + ",";
					}
					// Reached only with at least one row, so there is always a trailing comma to
					// cut, e.g. "5,7," becomes "5,7".
					callaza_i_sMatrixID = callaza_i_sMatrixID.Substring(0, callaza_i_sMatrixID.Length - 1);
				}

				// přidání řádku
				callaza_i_clsMatrix.CALLAZA_m_AddRow();
				// A blank row is appended after the loaded ones, and its CALLAZA_KP is set through
				// the column data source between GetLineData and SetLineData.
				callaza_i_sboMatrix.GetLineData(callaza_i_sboMatrix.RowCount);
				callaza_i_clsMatrix.CALLAZA_p_ColumnsMtx["CALLAZA_KP"].CALLAZA_p_ValueConverted = callaza_i_clsFVPOKL.CALLAZA_p_KodPokladny;
				callaza_i_sboMatrix.SetLineData(callaza_i_sboMatrix.RowCount);
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		// přidání řádku v matici
		private void CALLAZA_m_AddEmptyUserMatrixRow()
		{
			try
			{
				// Appends a row with CALLAZA_KP preset to the parent's code, then moves focus to
				// that cell of the new row.
				callaza_i_clsMatrix.CALLAZA_m_AddRow();
				callaza_i_sboMatrix.GetLineData(callaza_i_sboMatrix.RowCount);
				callaza_i_clsMatrix.CALLAZA_p_ColumnsMtx["CALLAZA_KP"].CALLAZA_p_ValueConverted = callaza_i_clsFVPOKL.CALLAZA_p_KodPokladny;
				callaza_i_sboMatrix.SetLineData(callaza_i_sboMatrix.RowCount);
				callaza_i_sboMatrix.Columns.Item("CALLAZA_KP").Cells.Item(callaza_i_sboMatrix.RowCount).Click(BoCellClickType.ct_Regular, 0);
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		// smazaní řádku v matici
		private void CALLAZA_m_DeleteUserMatrixRow()
		{
			// The row comes from the last Col0 click; 0 means no row was chosen and gives message
			// 02.
			int callaza_l_iRow = callaza_i_iMatrixRow;
			if (callaza_l_iRow > 0)
			{
				try
				{
					// Only a filled row can be deleted, and only after the user confirms with the
					// first button, for which MessageBox returns 1; a blank row gives message 02.
					if(CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(callaza_i_sboMatrix, "CALLAZA_KPO", callaza_l_iRow) != "")
					{
						callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_DeleteUserMatrixRow_01");
						if(CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 2, CALLAZA_p_Bussiness.CALLAZA_p_MessageOK, CALLAZA_p_Bussiness.CALLAZA_p_MessageCancel, "") == 1)
						{
							callaza_i_sboMatrix.DeleteRow(callaza_l_iRow);

							// přečíslování řádků
							for (int i = callaza_l_iRow; i <= callaza_i_sboMatrix.RowCount; i++)
							{
								// The Col0 numbers from the deleted position down are rewritten.
								// Deleting row 3 of 5, for example, leaves four rows, and rows 3
								// and 4 get "3" and "4".
								CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixCellValue(callaza_i_sboMatrix, "Col0", i, Convert.ToString(i));
							}

							callaza_i_sboItemMatrix.Update();

							// aktualizace režimu
							if(CALLAZA_p_SboForm.Mode != BoFormMode.fm_ADD_MODE)
							{
								// Outside add mode, the form goes to update mode, so the OK
								// button's save path runs for the deletion.
								CALLAZA_m_ModeUpdate();
							}
						}
					}
					else
					{
						callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_DeleteUserMatrixRow_02");
						CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
					}
				}
				catch(Exception e)
				{
					throw e;
				}
			}
			else
			{
				callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_DeleteUserMatrixRow_02");
				CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
			}

			// Selections and the stored row are cleared in every case, so the next delete needs a
			// new Col0 click.
			callaza_i_sboMatrix.ClearSelections();
			callaza_i_iMatrixRow = 0;
		}

		// existence kombinace kódu a typu operace v jiném řádku matice
		private bool CALLAZA_m_ExistKPO(string callaza_a_sKPO, string callaza_a_sTPO, int callaza_a_iRow)
		{
			bool result = false;

			try
			{
				// Linear scan over all rows looking for another row with the same CALLAZA_KPO and
				// CALLAZA_TPO.
				for (int i = 1; i <= callaza_i_sboMatrix.RowCount; i++)
				{
					// The row under validation is skipped so that it never counts as its own
					// duplicate.
					if(i != callaza_a_iRow && callaza_i_clsMatrix.CALLAZA_m_GetCellValue("CALLAZA_KPO", i) == callaza_a_sKPO && callaza_i_clsMatrix.CALLAZA_m_GetCellValue("CALLAZA_TPO", i) == callaza_a_sTPO)
					{
						result = true;
						break;
					}
				}

				if(result)
				{
					callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ExistKPO_01");
					CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
				}
			}
			catch
			{
			}

			// An exception during the scan leaves the result false, which lets validation pass.
			return result;
		}

		// nastavení CFL položky
		public ChooseFromList CALLAZA_m_SetCFL_Item(Form callaza_a_sboForm, string callaza_a_sItemUID, string callaza_a_sCFLUID, string callaza_a_sObjectType, string callaza_a_sAlias, ArrayList callaza_a_alConditions)
		{
			// CFL
			ChooseFromList callaza_t_sboCFL = null;

			// parametry CFL
			ChooseFromListCreationParams callaza_l_sboCFLCreationParams = (ChooseFromListCreationParams)CALLAZA_p_SboApplication.CreateObject(BoCreatableObjectType.cot_ChooseFromListCreationParams);
			// Single selection, so handlers read only row 0; these parameters are created even
			// when an existing list is returned.
			callaza_l_sboCFLCreationParams.MultiSelection = false;
			ChooseFromListCollection callaza_l_sboCFLCollection = callaza_a_sboForm.ChooseFromLists;

			// podmínky
			SAPbouiCOM.Conditions callaza_l_sboCFLConditions;

			try
			{
				// zjistíme, jestli kolekce není prázdná
				if (callaza_l_sboCFLCollection.Count > 0)
				{
					// pokud není prázdná, vyhledáme požadovaný CFL podle callaza_a_sCFLUID
					foreach (ChooseFromList callaza_l_sboCFL in callaza_l_sboCFLCollection)
					{
						if(callaza_l_sboCFL.UniqueID == callaza_a_sCFLUID)
						{
							// An existing list is returned as it is, so the edit field binding
							// below is not applied again.
							return callaza_l_sboCFL;
						}
					}
				}

				callaza_l_sboCFLCreationParams.ObjectType = callaza_a_sObjectType; // Kód objektu, který vyhledáváme
				callaza_l_sboCFLCreationParams.UniqueID = callaza_a_sCFLUID; // UID CFL
				callaza_t_sboCFL = callaza_l_sboCFLCollection.Add(callaza_l_sboCFLCreationParams);
				callaza_l_sboCFLConditions = callaza_t_sboCFL.GetConditions();

				// With a null condition list, the only condition is that the alias is not null.
				if(callaza_a_alConditions != null)
				{
					// podmínky v arraylistu: 1. alias, 2. conditions operation, 3. konstanta
					for (int i = 0; i + 2 < callaza_a_alConditions.Count; i += 3)
					{
						// předchozí podmínka se s novou spojí přes AND
						if (callaza_l_sboCFLConditions.Count > 0)
						{
							// Before each new condition, the previous last one gets an AND
							// relationship. Six entries give Postable = Y AND LocManTran = N, and
							// the i + 2 bound ignores a trailing incomplete triple.
							callaza_l_sboCFLConditions.Item(callaza_l_sboCFLConditions.Count - 1).Relationship = BoConditionRelationship.cr_AND;
						}
						SAPbouiCOM.Condition callaza_l_sboCFLCondition = callaza_l_sboCFLConditions.Add();
						callaza_l_sboCFLCondition.Alias = callaza_a_alConditions[i].ToString();
						callaza_l_sboCFLCondition.Operation = (BoConditionOperation)callaza_a_alConditions[i + 1];
						callaza_l_sboCFLCondition.CondVal = callaza_a_alConditions[i + 2].ToString();
						// SetConditions runs after each added condition, so after the last pass
						// the list holds all of them.
						callaza_t_sboCFL.SetConditions(callaza_l_sboCFLConditions);
					}
				}
				else
				{
					SAPbouiCOM.Condition callaza_l_sboCFLCondition = callaza_l_sboCFLConditions.Add();
					callaza_l_sboCFLCondition.Alias = callaza_a_sAlias;
					callaza_l_sboCFLCondition.Operation = BoConditionOperation.co_NOT_NULL;
					callaza_t_sboCFL.SetConditions(callaza_l_sboCFLConditions);
				}

				// The item must be an EditText; it is bound to the list UID and to the alias whose
				// value the list returns.
				EditText callaza_l_sboTextBox = (EditText)callaza_a_sboForm.Items.Item(callaza_a_sItemUID).Specific;

				callaza_l_sboTextBox.ChooseFromListUID = callaza_a_sCFLUID;
				callaza_l_sboTextBox.ChooseFromListAlias = callaza_a_sAlias;
			}
			catch(Exception e)
			{
				throw e;
			}

			// Default return value
			return callaza_t_sboCFL;
		}

		// nastavení CFL sloupce matice
		public ChooseFromList CALLAZA_m_SetCFL_Column(Form callaza_a_sboForm, string callaza_a_sMatrix, string callaza_a_sColumnUID, string callaza_a_sCFLUID, string callaza_a_sObjectType, string callaza_a_sAlias, ArrayList callaza_a_alConditions)
		{
			// CFL
			ChooseFromList callaza_t_sboCFL = null;

			// parametry CFL
			ChooseFromListCreationParams callaza_l_sboCFLCreationParams = (ChooseFromListCreationParams)CALLAZA_p_SboApplication.CreateObject(BoCreatableObjectType.cot_ChooseFromListCreationParams);
			callaza_l_sboCFLCreationParams.MultiSelection = false;
			ChooseFromListCollection callaza_l_sboCFLCollection = callaza_a_sboForm.ChooseFromLists;

			// podmínky
			SAPbouiCOM.Conditions callaza_l_sboCFLConditions;

			try
			{
				// zjistíme, jestli kolekce není prázdná
				if (callaza_l_sboCFLCollection.Count > 0)
				{
					// pokud není prázdná, vyhledáme požadovaný CFL podle callaza_a_sCFLUID
					foreach (ChooseFromList callaza_l_sboCFL in callaza_l_sboCFLCollection)
					{
						if(callaza_l_sboCFL.UniqueID == callaza_a_sCFLUID)
						{
							// As in CALLAZA_m_SetCFL_Item, an existing list is returned without
							// binding the column again.
							return callaza_l_sboCFL;
						}
					}
				}

				callaza_l_sboCFLCreationParams.ObjectType = callaza_a_sObjectType; // Kód objektu, který vyhledáváme
				callaza_l_sboCFLCreationParams.UniqueID = callaza_a_sCFLUID; // UID CFL
				callaza_t_sboCFL = callaza_l_sboCFLCollection.Add(callaza_l_sboCFLCreationParams);
				callaza_l_sboCFLConditions = callaza_t_sboCFL.GetConditions();

				if(callaza_a_alConditions != null)
				{
					// podmínky v arraylistu: 1. alias, 2. conditions operation, 3. konstanta
					for (int i = 0; i + 2 < callaza_a_alConditions.Count; i += 3)
					{
						// předchozí podmínka se s novou spojí přes AND
						if (callaza_l_sboCFLConditions.Count > 0)
						{
							callaza_l_sboCFLConditions.Item(callaza_l_sboCFLConditions.Count - 1).Relationship = BoConditionRelationship.cr_AND;
						}
						SAPbouiCOM.Condition callaza_l_sboCFLCondition = callaza_l_sboCFLConditions.Add();
						callaza_l_sboCFLCondition.Alias = callaza_a_alConditions[i].ToString();
						callaza_l_sboCFLCondition.Operation = (BoConditionOperation)callaza_a_alConditions[i + 1];
						callaza_l_sboCFLCondition.CondVal = callaza_a_alConditions[i + 2].ToString();
						callaza_t_sboCFL.SetConditions(callaza_l_sboCFLConditions);
					}
				}
				else
				{
					SAPbouiCOM.Condition callaza_l_sboCFLCondition = callaza_l_sboCFLConditions.Add();
					callaza_l_sboCFLCondition.Alias = callaza_a_sAlias;
					callaza_l_sboCFLCondition.Operation = BoConditionOperation.co_NOT_NULL;
					callaza_t_sboCFL.SetConditions(callaza_l_sboCFLConditions);
				}

				// The same steps as CALLAZA_m_SetCFL_Item, except that the binding goes to a
				// matrix column instead of an edit field.
				Column callaza_l_sColumn = ((Matrix)callaza_a_sboForm.Items.Item(callaza_a_sMatrix).Specific).Columns.Item(callaza_a_sColumnUID);

				callaza_l_sColumn.ChooseFromListUID = callaza_a_sCFLUID;
				callaza_l_sColumn.ChooseFromListAlias = callaza_a_sAlias;
			}
			catch(Exception e)
			{
				throw e;
			}

			// Default return value
			return callaza_t_sboCFL;
		}

		// kontrola povinnosti vyplnění polí
		public bool CALLAZA_m_TestMandatoryItems(ref ArrayList callaza_a_alHighLight)
		{
			bool result = true;

			try
			{
				// The caller's list is cleared first, so it holds only the failures from this
				// check.
				callaza_a_alHighLight.Clear();

				// Checked only in add or update mode; in any other mode the result is true with an
				// empty list.
				if(CALLAZA_p_SboForm.Mode == BoFormMode.fm_ADD_MODE || CALLAZA_p_SboForm.Mode == BoFormMode.fm_UPDATE_MODE)
				{
					string callaza_l_ItemUID = "";

					foreach (CALLAZA_Item callaza_l_clsItem in CALLAZA_p_Items.CALLAZA_p_MandatoryItems)
					{
						// The raw CALLAZA_p_Value is tested, not the converted value.
						if(callaza_l_clsItem.CALLAZA_p_Value == "")
						{
							result = false;
							callaza_l_ItemUID = callaza_l_clsItem.CALLAZA_p_ItemUID;
							// The label UID is the item UID with its ninth character changed to
							// "L", e.g. "CALLAZA_EKOD" becomes "CALLAZA_LKOD". Replace swaps every
							// occurrence of that character, not only the fifth.
							callaza_l_ItemUID = callaza_l_ItemUID.Replace(callaza_l_ItemUID.Substring(8, 1), "L");
							// The collected UIDs name labels, which CALLAZA_m_HighlightItems later
							// colours.
							callaza_a_alHighLight.Add(callaza_l_ItemUID);
						}
					}
				}
			}
			catch(Exception e)
			{
				throw e;
			}

			return result;
		}

		// kontrola povinnosti vyplnění sloupců matice
		public bool CALLAZA_m_TestMandatoryColumns(string callaza_a_sMatrixUID, bool callaza_a_bEmptyBottomRow, ref ArrayList callaza_a_alHighLightCol)
		{
			bool result = true;

			// A Hashtable keyed by column UID records each failing column once, however many rows
			// miss it.
			Hashtable callaza_l_alHighLightCol = new Hashtable();

			try
			{
				callaza_a_alHighLightCol.Clear();

				if(CALLAZA_p_SboForm.Mode == BoFormMode.fm_ADD_MODE || CALLAZA_p_SboForm.Mode == BoFormMode.fm_UPDATE_MODE)
				{
					CALLAZA_Matrix callaza_l_clsMatrix = CALLAZA_p_Matrixes[callaza_a_sMatrixUID];

					// Nahrál jsem do matice prázdný řádek a tento nesmí jít do kontroly, pokud je prázdný, proto je ho nutno o tento řádek upravit.
					int callaza_l_iMatrixRow = callaza_l_clsMatrix.CALLAZA_m_RowsCount();

					// odečtení spodní prázdný řádek
					if(callaza_a_bEmptyBottomRow)
					{
						// For example, 4 rows with a blank last row means only rows 1 to 3 are
						// checked.
						callaza_l_iMatrixRow -= 1;
					}

					// existují řádky ke kontrole
					if(callaza_l_iMatrixRow > 0)
					{
						// typ, datové proměnné
						BoDataType callaza_l_iDataType;
						string callaza_l_sDataValue = "";

						// seznam vyplnění hodnot per řádek
						for (int i = 1; i <= callaza_l_iMatrixRow; i++)
						{
							// GetLineData loads row i into the column data sources, from which
							// CALLAZA_p_ValueConverted is then read.
							callaza_l_clsMatrix.CALLAZA_m_GetLineData(i);

							foreach (CALLAZA_ColumnMtx callaza_l_sColumnMtx in callaza_l_clsMatrix.CALLAZA_p_ColumnsMtx.CALLAZA_p_MandatoryColumns)
							{
								callaza_l_iDataType = callaza_l_sColumnMtx.CALLAZA_p_SboUserDataSource.DataType;
								callaza_l_sDataValue = callaza_l_sColumnMtx.CALLAZA_p_ValueConverted;

								// textové a datumové typy
								if(callaza_l_iDataType == BoDataType.dt_DATE || callaza_l_iDataType == BoDataType.dt_SHORT_TEXT || callaza_l_iDataType == BoDataType.dt_LONG_TEXT)
								{
									// Date and text columns fail when empty.
									if(callaza_l_sDataValue == "")
									{
										result = false;
										if(!callaza_l_alHighLightCol.ContainsKey(callaza_l_sColumnMtx.CALLAZA_p_ColumnUID))
										{
											callaza_l_alHighLightCol.Add(callaza_l_sColumnMtx.CALLAZA_p_ColumnUID, "");
										}
									}
								}
								else
								{
									// Other data types fail when the parsed decimal is zero, so an
									// amount of 0 counts as missing.
									if(CALLAZA_p_Bussiness.CALLAZA_m_ParseDecimal(callaza_l_sDataValue) == 0.0M)
									{
										result = false;
										if(!callaza_l_alHighLightCol.ContainsKey(callaza_l_sColumnMtx.CALLAZA_p_ColumnUID))
										{
											callaza_l_alHighLightCol.Add(callaza_l_sColumnMtx.CALLAZA_p_ColumnUID, "");
										}
									}
								}
							}
						}
					}
				}
			}
			catch(Exception e)
			{
				throw e;
			}

			if(!result)
			{
				// Failing column UIDs reach the caller's list only when the check failed, in the
				// Hashtable's order.
				foreach (DictionaryEntry callaza_l_deHighLight in callaza_l_alHighLightCol)
				{
					callaza_a_alHighLightCol.Add(callaza_l_deHighLight.Key);
				}
			}

			return result;
		}

		// zvýraznění položek ve formuláři
		public void CALLAZA_m_HighlightItems(ref ArrayList callaza_a_alItems, string callaza_a_sMode)
		{
			try
			{
				if (callaza_a_alItems.Count > 0)
				{
					// -9 marks an unknown mode, for which nothing changes; "normal" gives -1 and
					// "error" gives 8421631.
					int callaza_l_iColor = -9;
					switch (callaza_a_sMode)
					{
						case "normal":
							callaza_l_iColor = -1;
							break;
						case "error":
							callaza_l_iColor = 8421631;
							break;
					}

					if (callaza_l_iColor > -9)
					{
						foreach (string callaza_l_sItem in callaza_a_alItems)
						{
							// Each UID must be a key of CALLAZA_p_Items; an error on one item
							// stops the loop and is ignored.
							CALLAZA_p_Items[callaza_l_sItem].CALLAZA_p_SboItem.BackColor = callaza_l_iColor;
						}
					}
				}
			}
			catch
			{
			}
		}

		// zvýraznění sloupců v matici
		public void CALLAZA_m_HighlightColumns(string callaza_a_sMatrixUID, ref ArrayList callaza_a_alColumns, string callaza_a_sMode)
		{
			try
			{
				if (callaza_a_alColumns.Count > 0)
				{
					int callaza_l_iColor = -9;
					switch (callaza_a_sMode)
					{
						case "normal":
							callaza_l_iColor = -1;
							break;
						case "error":
							callaza_l_iColor = 8421631;
							break;
					}

					if (callaza_l_iColor > -9)
					{
						// The colour goes onto the columns of the wrapper's SBO matrix; an error
						// stops the loop and is ignored.
						Columns callaza_l_sboColumns = CALLAZA_p_Matrixes[callaza_a_sMatrixUID].CALLAZA_p_SboMatrix.Columns;

						foreach (string callaza_l_sColumn in callaza_a_alColumns)
						{
							callaza_l_sboColumns.Item(callaza_l_sColumn).BackColor = callaza_l_iColor;
						}
					}
				}
			}
			catch
			{
			}
		}
	}
}

/*
 * Handles SAP Business One item events for several forms in this partial class. The Form9999
 * handlers end a find session opened by the form stored in CALLAZA_p_CallerForm: they set that
 * form's selected or canceled flag and clear the link, and for the PPL callers they trim the
 * buttons on load. m_HandleFormBPPL adds a row of find and sort controls when its form loads, then
 * uses them on later presses to search or sort matrix "3". The ABODef methods add a button, check
 * the form's fields when it is used, fill callaza_i_htFormParamsPLPR and open CALLAZA_FDSPPL with
 * this form as caller. The load branch must run before any find press, because the press writes to
 * _sboFindCaption, which only that branch sets.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using TorneVoCOM;
using SAPbouiCOM;

using CALLAZA.Base;
using CALLAZA.Base.Form;
using BAN = CALLAZA.BANKA;

namespace CALLAZA.BANKA {
	public partial class CALLAZA_SAPFORM : CALLAZA_Form {

		#region === Private Methods ===

		#region === CALLAZA_m_HandleForm9999 ===

		/// <summary>
		/// Runs only while a caller form is linked, and each caller type acts only if its module is
		/// permitted. For PREC and FAKTOR callers with an active find, an event on item "1" or a
		/// double click on a row of item "7" marks the find as selected. It also turns the find off
		/// and drops the link. If the module is not permitted, the link stays set.
		/// </summary>
		private void CALLAZA_m_HandleForm9999(SAPbouiCOM.ItemEvent pVal) {

			if (CALLAZA_p_CallerForm != null) {
				switch (CALLAZA_p_CallerForm.CALLAZA_p_FormName) {
					case "CALLAZA_FDPREC":
						if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("PREC", CALLAZA_DEMO.CALLAZA_p_UseDemo, false)) {
							CALLAZA_FDPREC CALLAZA_clsDPREC = (CALLAZA_FDPREC) CALLAZA_p_CallerForm;
							switch (pVal.ItemUID) {
								case "1":
									if (CALLAZA_clsDPREC.CALLAZA_p_FindActivated) {
										CALLAZA_clsDPREC.CALLAZA_p_FindSelected = true;
										CALLAZA_clsDPREC.CALLAZA_p_FindActivated = false;
										// With the link cleared, later events from this form skip
										// the whole switch until a caller is set again.
										CALLAZA_p_CallerForm = null;
									}
									break;
								case "7":
									// Unlike item "1", item "7" also needs the double-click event
									// type and a row above 0. A single click, or a double click
									// outside the rows, leaves the find active.
									if (CALLAZA_clsDPREC.CALLAZA_p_FindActivated && (pVal.Row > 0) && (pVal.EventType == SAPbouiCOM.BoEventTypes.et_DOUBLE_CLICK)) {
										CALLAZA_clsDPREC.CALLAZA_p_FindSelected = true;
										CALLAZA_clsDPREC.CALLAZA_p_FindActivated = false;
										CALLAZA_p_CallerForm = null;
									}
									break;
							}
						}
						break;
					case "CALLAZA_FDFAKT":
						// Same steps as the PREC case, gated on the FAKTOR module.
						if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("FAKTOR", CALLAZA_DEMO.CALLAZA_p_UseDemo, false)) {
							CALLAZA_FDFAKT CALLAZA_clsDFAKT = (CALLAZA_FDFAKT) CALLAZA_p_CallerForm;
							switch (pVal.ItemUID) {
								case "1":
									if (CALLAZA_clsDFAKT.CALLAZA_p_FindActivated) {
										CALLAZA_clsDFAKT.CALLAZA_p_FindSelected = true;
										CALLAZA_clsDFAKT.CALLAZA_p_FindActivated = false;
										CALLAZA_p_CallerForm = null;
									}
									break;
								case "7":
									if (CALLAZA_clsDFAKT.CALLAZA_p_FindActivated && (pVal.Row > 0) && (pVal.EventType == SAPbouiCOM.BoEventTypes.et_DOUBLE_CLICK)) {
										CALLAZA_clsDFAKT.CALLAZA_p_FindSelected = true;
										CALLAZA_clsDFAKT.CALLAZA_p_FindActivated = false;
										CALLAZA_p_CallerForm = null;
									}
									break;
							}
						}
						break;
					case "CALLAZA_FDPPL":
					// Both PPL form names share one branch. It acts only on form load and does not
					// look at any find flags.
					case "CALLAZA_FDPPLN":
						if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("PRIPRPL", CALLAZA_DEMO.CALLAZA_p_UseDemo, false)) {
							if (pVal.EventType == SAPbouiCOM.BoEventTypes.et_FORM_LOAD) {
								SAPbouiCOM.Form sboForm = null;
								try {
									sboForm = CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);
									sboForm.Items.Item("5").Visible = false;
									sboForm.Items.Item("1").Visible = false;
									// Item "1" is hidden first but keeps its Left, so item "2"
									// moves into its slot and becomes the default button.
									sboForm.Items.Item("2").Left = sboForm.Items.Item("1").Left;
									sboForm.DefButton = "2";
									sboForm.Items.Item("6").Visible = false;
									sboForm.Items.Item("8").Visible = false;
								}
								catch(Exception ex) {
									String sEX = ex.Message;
								}
								finally {
									if (sboForm != null) {
										if (Marshal.IsComObject(sboForm)) Marshal.ReleaseComObject(sboForm);
										sboForm = null;
									}
									// The link is cleared in finally, so it is dropped even if an
									// item lookup failed. On events other than form load, the link
									// stays set.
									CALLAZA_p_CallerForm = null;
								}
							}
						}
						break;
				}
			}
		}

		#endregion

		#region === CALLAZA_m_HandleForm9999C ===

		/// <summary>
		/// Counterpart for closing a find without a choice: it sets FindCanceled instead of
		/// FindSelected. There is no PPL case here, so PPL callers keep their link.
		/// </summary>
		private void CALLAZA_m_HandleForm9999C(SAPbouiCOM.ItemEvent pVal) {
			if (CALLAZA_p_CallerForm != null) {
				switch (CALLAZA_p_CallerForm.CALLAZA_p_FormName) {
					case "CALLAZA_FDPREC":
						if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("PREC", CALLAZA_DEMO.CALLAZA_p_UseDemo, false)) {
							CALLAZA_FDPREC CALLAZA_clsDPREC = (CALLAZA_FDPREC) CALLAZA_p_CallerForm;
							if (CALLAZA_clsDPREC.CALLAZA_p_FindActivated) {
								CALLAZA_clsDPREC.CALLAZA_p_FindCanceled = true;
								CALLAZA_clsDPREC.CALLAZA_p_FindActivated = false;
								CALLAZA_p_CallerForm = null;
							}
						}
						break;
					case "CALLAZA_FDFAKT":
						if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("FAKTOR", CALLAZA_DEMO.CALLAZA_p_UseDemo, false)) {
							CALLAZA_FDFAKT CALLAZA_clsDFAKT = (CALLAZA_FDFAKT) CALLAZA_p_CallerForm;
							if (CALLAZA_clsDFAKT.CALLAZA_p_FindActivated) {
								CALLAZA_clsDFAKT.CALLAZA_p_FindCanceled = true;
								CALLAZA_clsDFAKT.CALLAZA_p_FindActivated = false;
								CALLAZA_p_CallerForm = null;
							}
						}
						break;
				}
			}
		}

		#endregion

		#region === m_HandleFormBPPL ===

		/// <summary>
		/// On form load it builds the find and sort controls. Pressing them searches or sorts
		/// matrix "3" from the focused cell. An outer catch shows any exception in a message box.
		/// </summary>
		private void m_HandleFormBPPL(SAPbouiCOM.ItemEvent pVal) {
			try {
				int i;
				if (CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("PLPR", CALLAZA_DEMO.CALLAZA_p_UseDemo, false)) {
					if (pVal.EventType == SAPbouiCOM.BoEventTypes.et_FORM_LOAD) {
						SAPbouiCOM.Form sboForm = null;
						SAPbouiCOM.Item sboItem = null;
						SAPbouiCOM.Item sboItemL = null;
						SAPbouiCOM.Item sboItemB = null;

						SAPbouiCOM.StaticText sboStaticText = null;
						SAPbouiCOM.Button sboButton = null;

						try {
							sboForm = CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);

							sboItemB = sboForm.Items.Item("2");

							// Cleared so that it holds only the offsets from this load.
							_htResize.Clear();

							sboItemL = sboItemB;
							// Each new item takes the previous item's Top and Height and sits to
							// its right. The gap is 10 after item "2" and then 0, 5, 5, 5 and 5.
							sboItem = sboForm.Items.Add("CALLAZA_LFind", SAPbouiCOM.BoFormItemTypes.it_STATIC);
							sboItem.Top = sboItemL.Top;
							sboItem.Left = sboItemL.Left + sboItemL.Width + 10;
							// Each offset is measured from item "2". Example: with item "2" at
							// Left 100 and Width 65, the Left values are LFind 175, EFind 245,
							// BFind 450, LFindX 535, BSortA 570 and BSortD 655, so the offsets are
							// 75, 145, 350, 435, 470 and 555.
							_htResize.Add("CALLAZA_LFind", sboItem.Left - sboItemB.Left);
							sboItem.Height = sboItemL.Height;
							sboItem.Width = 70;
							// Typing in or pressing these items leaves the form mode unchanged.
							// This matters because find and sort only run in OK mode.
							sboItem.AffectsFormMode = false;
							sboStaticText = (SAPbouiCOM.StaticText) sboItem.Specific;
							sboStaticText.Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "m_HandleFormBPPL_01");

							sboItemL = sboForm.Items.Item("CALLAZA_LFind");
							sboItem = sboForm.Items.Add("CALLAZA_EFind", SAPbouiCOM.BoFormItemTypes.it_EDIT);
							sboItem.Top = sboItemL.Top;
							sboItem.Left = sboItemL.Left + sboItemL.Width;
							_htResize.Add("CALLAZA_EFind", sboItem.Left - sboItemB.Left);
							sboItem.Height = sboItemL.Height;
							sboItem.Width = 200;
							sboItem.AffectsFormMode = false;

							sboItemL = sboForm.Items.Item("CALLAZA_EFind");
							sboItem = sboForm.Items.Add("CALLAZA_BFind", SAPbouiCOM.BoFormItemTypes.it_BUTTON);
							sboItem.Top = sboItemL.Top;
							sboItem.Left = sboItemL.Left + sboItemL.Width + 5;
							_htResize.Add("CALLAZA_BFind", sboItem.Left - sboItemB.Left);
							sboItem.Height = sboItemL.Height;
							sboItem.Width = 80;
							sboItem.AffectsFormMode = false;
							sboButton = (SAPbouiCOM.Button) sboItem.Specific;
							sboButton.Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "m_HandleFormBPPL_02");

							sboItemL = sboForm.Items.Item("CALLAZA_BFind");
							sboItem = sboForm.Items.Add("CALLAZA_LFindX", SAPbouiCOM.BoFormItemTypes.it_STATIC);
							sboItem.Top = sboItemL.Top;
							sboItem.Left = sboItemL.Left + sboItemL.Width + 5;
							_htResize.Add("CALLAZA_LFindX", sboItem.Left - sboItemB.Left);
							sboItem.Height = sboItemL.Height;
							sboItem.Width = 30;
							sboItem.AffectsFormMode = false;
							// Kept in a field so the find press can show "..." while it searches
							// and clear the caption afterwards.
							_sboFindCaption = (SAPbouiCOM.StaticText) sboItem.Specific;
							_sboFindCaption.Caption = "";

							// Links the added items in order: LFind, EFind, BFind, LFindX, then
							// BSortA and BSortD below.
							sboForm.Items.Item("CALLAZA_LFind").LinkTo = "CALLAZA_EFind";
							sboForm.Items.Item("CALLAZA_EFind").LinkTo = "CALLAZA_BFind";
							sboForm.Items.Item("CALLAZA_BFind").LinkTo = "CALLAZA_LFindX";

							sboItemL = sboForm.Items.Item("CALLAZA_LFindX");
							sboItem = sboForm.Items.Add("CALLAZA_BSortA", SAPbouiCOM.BoFormItemTypes.it_BUTTON);
							sboItem.Top = sboItemL.Top;
							sboItem.Left = sboItemL.Left + sboItemL.Width + 5;
							_htResize.Add("CALLAZA_BSortA", sboItem.Left - sboItemB.Left);
							sboItem.Height = sboItemL.Height;
							sboItem.Width = 80;
							sboItem.AffectsFormMode = false;
							sboButton = (SAPbouiCOM.Button) sboItem.Specific;
							// BSortA gets " ▼" and BSortD gets "▲", both after the same text. This
							// matches the sort directions chosen on press.
							sboButton.Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "m_HandleFormBPPL_05") + " ▼";

							sboItemL = sboForm.Items.Item("CALLAZA_BSortA");
							sboItem = sboForm.Items.Add("CALLAZA_BSortD", SAPbouiCOM.BoFormItemTypes.it_BUTTON);
							sboItem.Top = sboItemL.Top;
							sboItem.Left = sboItemL.Left + sboItemL.Width + 5;
							_htResize.Add("CALLAZA_BSortD", sboItem.Left - sboItemB.Left);
							sboItem.Height = sboItemL.Height;
							sboItem.Width = 80;
							sboItem.AffectsFormMode = false;
							sboButton = (SAPbouiCOM.Button) sboItem.Specific;
							sboButton.Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "m_HandleFormBPPL_05") + "▲";

							sboForm.Items.Item("CALLAZA_LFindX").LinkTo = "CALLAZA_BSortA";
							sboForm.Items.Item("CALLAZA_BSortA").LinkTo = "CALLAZA_BSortD";


						}
						catch (Exception ex) {
							CALLAZA_p_SboApplication.MessageBox(ex.Message);
						}
						finally {
							// The COM wrappers are released in finally, specific objects first,
							// then items, then the form, whether the load failed or not.
							if (sboButton != null) {
								if (Marshal.IsComObject(sboButton)) Marshal.ReleaseComObject(sboButton);
								sboButton = null;
							}
							if (sboStaticText != null) {
								if (Marshal.IsComObject(sboStaticText)) Marshal.ReleaseComObject(sboStaticText);
								sboStaticText = null;
							}
							if (sboItem != null) {
								if (Marshal.IsComObject(sboItem)) Marshal.ReleaseComObject(sboItem);
								sboItem = null;
							}
							if (sboItemL != null) {
								if (Marshal.IsComObject(sboItemL)) Marshal.ReleaseComObject(sboItemL);
								sboItemL = null;
							}
							if (sboItemB != null) {
								if (Marshal.IsComObject(sboItemB)) Marshal.ReleaseComObject(sboItemB);
								sboItemB = null;
							}
							if (sboForm != null) {
								if (Marshal.IsComObject(sboForm)) Marshal.ReleaseComObject(sboForm);
								sboForm = null;
							}
						}

					}
					else if (pVal.EventType == SAPbouiCOM.BoEventTypes.et_ITEM_PRESSED) {
						if (pVal.ItemUID == "CALLAZA_BFind") {
							// Find and sort run only when the form is in OK mode. In any other
							// mode a press does nothing.
							if (pVal.FormMode == (int)SAPbouiCOM.BoFormMode.fm_OK_MODE) {
								SAPbouiCOM.Form sboForm = null;
								SAPbouiCOM.Matrix sboMatrix = null;
								SAPbouiCOM.Column sboColumn = null;

								try {
									sboForm = CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);
									sboMatrix = (SAPbouiCOM.Matrix) sboForm.Items.Item("3").Specific;
									if (sboMatrix.RowCount > 0) {
										// An empty search text does nothing and shows no message.
										string sFindText = CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(sboForm, "CALLAZA_EFind").ToString();
										if (sFindText != "") {

											SAPbouiCOM.CellPosition sboCellPos = sboMatrix.GetCellFocus();
											if (sboCellPos != null) {
												_sboFindCaption.Caption = "...";
												int iColumn = sboCellPos.ColumnIndex;
												// The search starts on the row below the focused
												// cell and does not wrap. Example: with focus on row
												// 3 of 10, rows 4 to 10 are checked and rows 1 to 3
												// are not.
												int iRow = sboCellPos.rowIndex;

												// Stays "ft_NotDefined" unless the column is bound
												// to a field of @WELRILIO_BPPL. In that case,
												// full-value matching applies.
												string sColumnType = "ft_NotDefined";

												sboColumn = sboMatrix.Columns.Item(iColumn);
												if (sboColumn.DataBind != null) {
													if (((SAPbouiCOM.DataBind)sboColumn.DataBind).TableName == "@WELRILIO_BPPL") {
														// The field's type enum is turned into its name and
														// compared as a string below.
														sColumnType = sboForm.DataSources.DBDataSources.Item("@WELRILIO_BPPL").Fields.Item(((SAPbouiCOM.DataBind)sboColumn.DataBind).Alias).Type.ToString();
													}
												}

												int iFindLength = sFindText.Length;
												bool bIsAlphaNumeric = false;
												if (sColumnType == "ft_AlphaNumeric" || sColumnType == "ft_Text") {
													bIsAlphaNumeric = true;
												}
												string sText;
												string sCellText;
												bool bSucess = false;
												for (i = iRow + 1; i <= sboMatrix.RowCount; i++) {
													sText = CALLAZA_p_Bussiness.CALLAZA_m_GetMatrixCellValue(sboMatrix, iColumn, i);
													// Text columns match on a prefix: the cell is cut to
													// the length of the search text first. For a search
													// of "ab", a cell holding "abcd" matches. Other
													// column types, and columns not bound to
													// @WELRILIO_BPPL, must match the whole value.
													if (bIsAlphaNumeric) {
														if (sText.Length > iFindLength) {
															sCellText = sText.Substring(0, iFindLength);
														}
														else {
															sCellText = sText;
														}
													}
													else {
														sCellText = sText;
													}
													// Both sides are lower-cased, so "AB" matches a cell
													// starting with "ab" in a text column.
													if (sFindText.ToLower() == sCellText.ToLower()) {

														// Focus moves to the match, so pressing again
														// continues the search from that row.
														sboMatrix.SetCellFocus(i, iColumn);
														bSucess = true;
														break;
													}
												}
												if (!bSucess) {
													// Shown when no row below the focused one matches.
													callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "m_HandleFormBPPL_04");	
													CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);
												}
											}
											else {
												// Shown when the matrix has rows and a search text
												// is given but no cell has focus.
												callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "m_HandleFormBPPL_03");	
												CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);
											}

										}
									}
								}
								catch (Exception ex) {
									CALLAZA_p_SboApplication.MessageBox(ex.Message);
								}
								finally {
									if (sboColumn != null) {
										if (Marshal.IsComObject(sboColumn)) Marshal.ReleaseComObject(sboColumn);
										sboColumn = null;
									}
									if (sboMatrix != null) {
										if (Marshal.IsComObject(sboMatrix)) Marshal.ReleaseComObject(sboMatrix);
										sboMatrix = null;
									}
									if (sboForm != null) {
										if (Marshal.IsComObject(sboForm)) Marshal.ReleaseComObject(sboForm);
										sboForm = null;
									}
									// The caption is cleared in finally, so "..." disappears after
									// a match, a miss or an exception.
									_sboFindCaption.Caption = "";
								}

							}
						}
						else if (pVal.ItemUID == "CALLAZA_BSortA" || pVal.ItemUID == "CALLAZA_BSortD") {
							// Sorting also needs OK mode. An empty matrix does nothing and shows
							// no message.
							if (pVal.FormMode == (int)SAPbouiCOM.BoFormMode.fm_OK_MODE) {
								SAPbouiCOM.Form sboForm = null;
								SAPbouiCOM.Matrix sboMatrix = null;

								try {
									sboForm = CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);
									sboMatrix = (SAPbouiCOM.Matrix) sboForm.Items.Item("3").Specific;
									if (sboMatrix.RowCount > 0) {
										SAPbouiCOM.CellPosition sboCellPos = sboMatrix.GetCellFocus();
										if (sboCellPos != null) {
											int iColumn = sboCellPos.ColumnIndex;
											// Columns whose title is not sortable are skipped
											// silently.
											if (sboMatrix.Columns.Item(iColumn).TitleObject.Sortable) {
												// BSortD sorts ascending and BSortA descending,
												// matching their ▲ and ▼ captions.
												if (pVal.ItemUID == "CALLAZA_BSortD") {
													sboMatrix.Columns.Item(iColumn).TitleObject.Sort(SAPbouiCOM.BoGridSortType.gst_Ascending);
												}
												else {
													sboMatrix.Columns.Item(iColumn).TitleObject.Sort(SAPbouiCOM.BoGridSortType.gst_Descending);
												}
												// Focus goes to row 1 of the sorted column, so a
												// find pressed next starts checking at row 2.
												sboMatrix.SetCellFocus(1, iColumn);
											}
										}
										else {
											// Shown when a sort is pressed with rows present but
											// no focused cell.
											callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "m_HandleFormBPPL_06");	
											CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);
										}
									}
								}
								catch (Exception ex) {
									CALLAZA_p_SboApplication.MessageBox(ex.Message);
								}
								finally {
									if (sboMatrix != null) {
										if (Marshal.IsComObject(sboMatrix)) Marshal.ReleaseComObject(sboMatrix);
										sboMatrix = null;
									}
									if (sboForm != null) {
										if (Marshal.IsComObject(sboForm)) Marshal.ReleaseComObject(sboForm);
										sboForm = null;
									}
								}

							}
						}
					}
				}
			}
			catch (Exception ex) {
				CALLAZA_p_SboApplication.MessageBox(ex.Message);
			}

		}

		#endregion

		#region === CALLAZA_m_CreateABODefButton ===

		/// <summary>
		/// Adds CALLAZA_BABO to the right of items "1" and "2", with the same Top and Height as
		/// "1". The form is frozen during the change. The form lookup is outside the try, so a
		/// failure there reaches the caller.
		/// </summary>
		private void CALLAZA_m_CreateABODefButton(ref SAPbouiCOM.ItemEvent pVal) {
			SAPbouiCOM.Form sboForm = CALLAZA_p_AddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);
			try {
				sboForm.Freeze(true);
                SAPbouiCOM.Item sboItem_Button = sboForm.Items.Add("CALLAZA_BABO", SAPbouiCOM.BoFormItemTypes.it_BUTTON);
				sboItem_Button.Width = 100;
				sboItem_Button.Height =sboForm.Items.Item("1").Height;
				sboItem_Button.Top = sboForm.Items.Item("1").Top;
				// Uses the spacing from item "1" to item "2" once more past item "2". Example:
				// with "1" at Left 5 and "2" at Left 75, the button's Left is 145.
				sboItem_Button.Left = sboForm.Items.Item("2").Left + sboForm.Items.Item("2").Left - sboForm.Items.Item("1").Left;
				((SAPbouiCOM.Button)sboItem_Button.Specific).Caption = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_CreateABODefButton_01");	
				// Clicking items 9 and then 12 moves focus after the button is added. Any
				// exception is swallowed here, and the form is unfrozen in the finally block.
				sboForm.Items.Item("9").Click(BoCellClickType.ct_Regular);
				sboForm.Items.Item("12").Click(BoCellClickType.ct_Regular);
			}
			catch {
			}
			finally {
				sboForm.Freeze(false);
			}
		}

		#endregion

		#region === CALLAZA_m_HandleForm505_ABODef ===

		/// <summary>
		/// Runs three checks in order and shows the first failure: item "5" empty gives _01, a mode
		/// other than OK gives _02, and item "31" or "34" empty gives _03. Only when all pass does
		/// it open CALLAZA_FDSPPL. Any exception after the form lookup is swallowed.
		/// </summary>
		private void CALLAZA_m_HandleForm505_ABODef(ref SAPbouiCOM.ItemEvent pVal) {
			SAPbouiCOM.Form sboForm = CALLAZA_p_AddOn.CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);
			try {
				string s_1_PayMethCod = CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(sboForm, "5").ToString();
				if (s_1_PayMethCod == "") {
					callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleForm505_ABODef_01");	
					CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);
				}  
				else if (sboForm.Mode != SAPbouiCOM.BoFormMode.fm_OK_MODE) {
					callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleForm505_ABODef_02");	
					CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);
				}
				else {
					string s_PayAccFPart = CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(sboForm, "31").ToString();
					string s_PayAccSPart = CALLAZA_p_Bussiness.CALLAZA_m_GetItemValue(sboForm, "34").ToString();
					if (s_PayAccSPart == "" || s_PayAccFPart == "") {
						callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_HandleForm505_ABODef_03");	
						CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);
					} 
					else {
						// The description of the entry selected in combo box "31" becomes
						// BankName, while item "31"'s value goes into BankCode.
						string sBankName = ((SAPbouiCOM.ComboBox)sboForm.Items.Item("31").Specific).Selected.Description;
						// Cleared first so that only these three keys reach the new form.
						callaza_i_htFormParamsPLPR.Clear();
						callaza_i_htFormParamsPLPR.Add("PayMethCod", s_1_PayMethCod);
						// The two parts are joined with "|". Example: values "A" and "B" give
						// "A|B".
						callaza_i_htFormParamsPLPR.Add("BankCode", s_PayAccFPart + "|" + s_PayAccSPart);
						callaza_i_htFormParamsPLPR.Add("BankName", sBankName);
						// The caller link is set before the form is created. The Form9999 handlers
						// above read and clear this same property.
						CALLAZA_p_CallerForm = this;
						CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FDSPPL", this, true);
					}
					
					
				}
			}
			catch {
			}
		}
		#endregion


		#endregion

	}
}

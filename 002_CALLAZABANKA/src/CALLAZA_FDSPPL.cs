/*
 * Edits the output settings of one payment method: the output folder, the output file extension
 * and the output format code. The constructor takes the payment method, bank code and bank name
 * from a CALLAZA_SAPFORM parent, and it loads three SQL texts from the form's SQL source file.
 * CALLAZA_m_LoadForm fills the form and the format combo from two of these texts, and
 * CALLAZA_m_UpdateOPYM fills in the third when button 1 is pressed in update mode. The folder is
 * chosen on a separate thread. callaza_i_bThread is set before that thread starts and cleared when
 * it ends, and while it is set the form refuses to close.
 */
using System;
using System.Threading;
using System.IO;
using CALLAZA.Base;
using CALLAZA.Base.AddOn;
using CALLAZA.Base.Form;

namespace CALLAZA.BANKA
{
	public class CALLAZA_FDSPPL : CALLAZA_Form
	{
		#region Variables

		private CALLAZA_AddOn callaza_i_clsAddOn;
		/// <summary>
		/// False until the first resize event has stored the layout offsets in callaza_i_htResize;
		/// every later resize applies those offsets again.
		/// </summary>
		private bool callaza_i_bResize;
		/// <summary>
		/// True while the folder-picker thread runs; CALLAZA_m_FORM_CLOSE_BeforeActionTRUE refuses
		/// to close the form while it is set.
		/// </summary>
		private bool callaza_i_bThread;
		private CALLAZA_SAPFORM callaza_i_clsSAPFORM;

		private string callaza_i_sFormName = "CALLAZA_FDSPPL";
		private string callaza_i_sErrMsg = string.Empty;
		private System.Collections.Hashtable callaza_i_htResize = new System.Collections.Hashtable();
		/// <summary>
		/// These three are filled only when the parent is a CALLAZA_SAPFORM; otherwise they stay
		/// empty, the queries get an empty code and the bank combo is not loaded.
		/// </summary>
		private string callaza_i_sPayMethCod = "";
		private string callaza_i_sBankCode = "";
		private string callaza_i_sBankName = "";
		/// <summary>
		/// Loaded once in the constructor; each use replaces placeholders in a new copy returned by
		/// Replace, so the stored text keeps its placeholders for the next call.
		/// </summary>
		private string callaza_i_sSelectOPYM = "";
		private string callaza_i_sSelectUpdateOPYM = "";
		private string callaza_i_sSelectVV_FormCodeO = "";

		#endregion

		#region Constructor

		public CALLAZA_FDSPPL(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, object callaza_a_ParentObject)
			: base(callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject)
		{
			this.callaza_i_clsAddOn = callaza_a_clsAddOn;

			if(callaza_a_ParentObject != null)
			{
				// The parent is recognised by its full type name string, so an object of a
				// subclass or any other type is not treated as a CALLAZA_SAPFORM.
				string l_sObject = this.CALLAZA_p_ParentObject.GetType().FullName;

				if(l_sObject == "CALLAZA.BANKA.CALLAZA_SAPFORM")
				{
					this.callaza_i_clsSAPFORM = (CALLAZA_SAPFORM)this.CALLAZA_p_ParentObject;
					callaza_i_sPayMethCod = callaza_i_clsSAPFORM.CALLAZA_p_FormParamsPLPR["PayMethCod"].ToString();
					callaza_i_sBankCode = callaza_i_clsSAPFORM.CALLAZA_p_FormParamsPLPR["BankCode"].ToString();
					callaza_i_sBankName = callaza_i_clsSAPFORM.CALLAZA_p_FormParamsPLPR["BankName"].ToString();
				}
			}

			// Index 1 is used as the load query, 2 as the update statement and 91 as the query
			// that fills the output-format combo.
			callaza_i_sSelectOPYM = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 1);
			callaza_i_sSelectUpdateOPYM = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 2);
			callaza_i_sSelectVV_FormCodeO = CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(CALLAZA_p_SqlSourceFileName, 91);
		}
		#endregion

		#region Properties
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
				return callaza_i_clsAddOn.CALLAZA_p_Bussiness;
			}
		}

		#endregion
		#region Form events

		protected override void CALLAZA_m_FormLoadEvent()
		{
			CALLAZA_m_LoadForm();

			base.CALLAZA_m_FormLoadEvent();
		}

		/// <summary>
		/// The first resize only records where the output row sits; later resizes move it. The
		/// label, button and edit box stay a fixed distance from the bottom edge, and the button
		/// also stays a fixed distance from the right edge.
		/// </summary>
		protected override void CALLAZA_m_FORM_RESIZE_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
		{
			try
			{
				if(callaza_i_bResize)
				{
					// Top is measured up from the bottom: a stored offset of 30 and a new client
					// height of 500 put the label at 470.
					this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LOut").Top = this.CALLAZA_p_SboForm.ClientHeight - (int)callaza_i_htResize["CALLAZA_LOut_T"];
					this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LOut").Left = (int)callaza_i_htResize["CALLAZA_LOut_L"];
					this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LOut").Width = (int)callaza_i_htResize["CALLAZA_LOut_W"];

					this.CALLAZA_p_SboForm.Items.Item("CALLAZA_BOut").Top = this.CALLAZA_p_SboForm.ClientHeight - (int)callaza_i_htResize["CALLAZA_BOut_T"];
					// The button keeps its distance from the right edge, so it moves right as the
					// form widens.
					this.CALLAZA_p_SboForm.Items.Item("CALLAZA_BOut").Left = this.CALLAZA_p_SboForm.ClientWidth - (int)callaza_i_htResize["CALLAZA_BOut_L"];
					this.CALLAZA_p_SboForm.Items.Item("CALLAZA_BOut").Width = (int)callaza_i_htResize["CALLAZA_BOut_W"];

					this.CALLAZA_p_SboForm.Items.Item("CALLAZA_EOut").Top = this.CALLAZA_p_SboForm.ClientHeight - (int)callaza_i_htResize["CALLAZA_EOut_T"];
					// The edit box starts where the label ends and stretches up to the button's
					// left edge, so it takes up all the horizontal growth; it has to be placed
					// after both of them.
					this.CALLAZA_p_SboForm.Items.Item("CALLAZA_EOut").Left = this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LOut").Left + this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LOut").Width;
					this.CALLAZA_p_SboForm.Items.Item("CALLAZA_EOut").Width = this.CALLAZA_p_SboForm.Items.Item("CALLAZA_BOut").Left - this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LOut").Left - this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LOut").Width;
 				}
				else
				{
					// Each item's distance from the bottom edge is stored, and for the button also
					// its distance from the right edge; the flag is set only after all adds have
					// run.
					callaza_i_htResize.Add("CALLAZA_LOut_T", this.CALLAZA_p_SboForm.ClientHeight - this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LOut").Top);
					callaza_i_htResize.Add("CALLAZA_LOut_L", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LOut").Left);
					callaza_i_htResize.Add("CALLAZA_LOut_W", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LOut").Width);

					callaza_i_htResize.Add("CALLAZA_EOut_T", this.CALLAZA_p_SboForm.ClientHeight - this.CALLAZA_p_SboForm.Items.Item("CALLAZA_EOut").Top);

					callaza_i_htResize.Add("CALLAZA_BOut_T", this.CALLAZA_p_SboForm.ClientHeight - this.CALLAZA_p_SboForm.Items.Item("CALLAZA_BOut").Top);
					callaza_i_htResize.Add("CALLAZA_BOut_L", this.CALLAZA_p_SboForm.ClientWidth - this.CALLAZA_p_SboForm.Items.Item("CALLAZA_BOut").Left);
					callaza_i_htResize.Add("CALLAZA_BOut_W", this.CALLAZA_p_SboForm.Items.Item("CALLAZA_BOut").Width);

					this.callaza_i_bResize = true;
				}
			}
			catch
			{
			}

			base.CALLAZA_m_FORM_RESIZE_BeforeActionFALSE(ref pVal, out BubbleEvent);
		}
		#endregion

		#region Item events

		protected override void CALLAZA_m_CLICK_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
		{
			try
			{
				switch(pVal.ItemUID)
				{
					case "CALLAZA_BOut":
						CALLAZA_m_GetFolder();
						break;
					
					case "1":
						// Changes are saved only in update mode; in other modes button 1 does
						// nothing here before the base handler runs.
						if(pVal.FormMode == (int)SAPbouiCOM.BoFormMode.fm_UPDATE_MODE)
						{
							if(!CALLAZA_m_UpdateOPYM())
							{
								// The update returns false without a message of its own when a
								// field is empty or the command fails, so the generic error text
								// is shown here.
								this.callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, this.callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE_01");
								this.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg, 1, "", "", "");
							}
						}
					break;

					case "2":
						if(pVal.FormMode == (int)SAPbouiCOM.BoFormMode.fm_UPDATE_MODE)
						{
							// MessageBox returns the 1-based number of the pressed button, so 1 is
							// the OK caption; in other modes button 2 is left to the base handler.
							if(CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(CALLAZA_p_Bussiness.CALLAZA_p_MessageContinue, 1, CALLAZA_p_Bussiness.CALLAZA_p_MessageOK, CALLAZA_p_Bussiness.CALLAZA_p_MessageCancel, "") == 1)
							{
								this.CALLAZA_p_SboForm.Close();
							}
						}
						break;
				}
			}
			catch
			{
			}

			base.CALLAZA_m_CLICK_BeforeActionFALSE(ref pVal, out BubbleEvent);
		}

		protected override void CALLAZA_m_FORM_CLOSE_BeforeActionTRUE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
		{
			BubbleEvent = true;

			try
			{
				if(this.callaza_i_bThread)
				{
					// Closing is refused while the folder thread runs, and the base close handling
					// is skipped as well.
					BubbleEvent = false;
				}
			}
			catch
			{
			}

			if(BubbleEvent)
			{
				base.CALLAZA_m_FORM_CLOSE_BeforeActionTRUE(ref pVal, out BubbleEvent);
			}
		}
		#endregion

		#region Métodos
		private void CALLAZA_m_LoadForm()
		{
			try
			{
				CALLAZA_m_SwitchToolBarIcons(false, false, false, false, false, false);

				// The payment method code is escaped before it replaces the placeholder in the
				// load query.
				string l_sConsulta = callaza_i_sSelectOPYM.Replace("callaza_parameter", CALLAZA_m_EscapeSql(callaza_i_sPayMethCod));
				this.CALLAZA_p_FormDataSupply.CALLAZA_m_GetDataSupply(l_sConsulta);
				this.CALLAZA_p_FormDataSupply.CALLAZA_m_MoveFirst();

				// The format combo's valid values come from the query for the parent's bank code;
				// with no bank code neither the combo list nor the bank name is set here.
				if(callaza_i_sBankCode != "")
				{
					string l_sConsultaVV = callaza_i_sSelectVV_FormCodeO.Replace("callaza_parameter", CALLAZA_m_EscapeSql(callaza_i_sBankCode));
					this.CALLAZA_m_SetItemValidValuesDB((SAPbouiCOM.ComboBox)this.CALLAZA_p_SboForm.Items.Item("CALLAZA_CFrmOu").Specific, l_sConsultaVV, false);
					this.CALLAZA_p_Items["CALLAZA_EBank"].CALLAZA_p_ValueConverted = callaza_i_sBankName;
				}

				if(this.CALLAZA_p_FormDataSupply.CALLAZA_p_RecordCount > 0)
				{
					// With at least one record, the saved format code read from CALLAZA_EStr is
					// copied into the combo; an empty code leaves the combo as it is.
					string l_sFormCodeO = this.CALLAZA_p_Items["CALLAZA_EStr"].CALLAZA_p_ValueConverted;

					if(l_sFormCodeO != "")
					{
						this.CALLAZA_p_Items["CALLAZA_CFrmOu"].CALLAZA_p_ValueConverted = l_sFormCodeO;
					}
				}

				if(!this.CALLAZA_p_SboForm.Selected)
				{
					this.CALLAZA_p_SboForm.Select();
				}

				CALLAZA_m_ModeOk();
			}
			catch(Exception l_Exception)
			{
				this.CALLAZA_p_SboApplication.MessageBox(l_Exception.Message, 1, "", "", "");
			}
		}

		private void CALLAZA_m_GetFolder()
		{
			try
			{
				Thread l_clsThread = new Thread(new ThreadStart(this.CALLAZA_m_ThreadGetFolder));

				// SetApartmentState has to be called before Start; the flag is also set before
				// Start, so the form cannot close between the thread starting and the flag being
				// set.
				l_clsThread.SetApartmentState(ApartmentState.STA);
				callaza_i_bThread = true;
				l_clsThread.Start();
			}
			catch(Exception l_Exception)
			{
				throw l_Exception;
			}
		}

		private void CALLAZA_m_ThreadGetFolder()
		{
			string l_sFolder = "";

			try
			{
				callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ThreadGetFolder_01");
				// The localized text loaded into callaza_i_sErrMsg is passed to the folder dialog
				// here, not shown as an error.
				l_sFolder = CALLAZA_p_AddOn.CALLAZA_m_FolderBrowserDialog(System.Environment.SpecialFolder.Desktop, callaza_i_sErrMsg, this.CALLAZA_p_SboForm);

				// Directory.Exists returns false for an empty or non-existent path, so such a
				// result shows the second message and leaves CALLAZA_EOut unchanged.
				if(!Directory.Exists(l_sFolder))
				{
					callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ThreadGetFolder_02");
					this.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
				}
				else
				{
					this.CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(this.CALLAZA_p_SboForm, "CALLAZA_EOut", l_sFolder);
				}
			}
			catch(Exception l_Exception)
			{
				this.CALLAZA_p_SboApplication.MessageBox(this.CALLAZA_p_FormName + ".CALLAZA_m_ThreadGetFolder :: " + l_Exception.Message, 1, CALLAZA_p_Bussiness.CALLAZA_p_MessageCancel, "", "");
			}
			finally
			{
				// Cleared in finally, so the form can be closed again even after the dialog or the
				// message has thrown.
				callaza_i_bThread = false;
			}
		}

		private bool CALLAZA_m_UpdateOPYM()
		{
			bool l_bRespuesta = true;

			try
			{
				string l_sFormCodeO = "";
				string l_sConsulta = "";
				string l_sParametro;

				// Every later step runs only if all earlier checks passed, so the first empty
				// field ends the method with false and no SQL is executed.
				l_sConsulta = callaza_i_sSelectUpdateOPYM.Replace("callaza_parameter1", CALLAZA_m_EscapeSql(callaza_i_sPayMethCod));

				if(l_bRespuesta)
				{
					//Código formato de salida
					l_sFormCodeO = this.CALLAZA_p_Items["CALLAZA_CFrmOu"].CALLAZA_p_ValueConverted;
					if(l_sFormCodeO == "")
					{
						l_bRespuesta = false;
					}
				}

				if(l_bRespuesta)
				{
					//Carpeta de salida
					l_sParametro = this.CALLAZA_p_Items["CALLAZA_EOut"].CALLAZA_p_ValueConverted;
					if(l_sParametro != "")
					{
						// Only this exact placeholder text is replaced, so a statement that spells
						// it differently keeps the placeholder.
						l_sConsulta = l_sConsulta.Replace("callaza_parameter(U_WELRILIO_BOut)", CALLAZA_m_EscapeSql(l_sParametro));
					}
					else
					{
						l_bRespuesta = false;
					}
				}

				if(l_bRespuesta)
				{
					//Extensión archivo de salida
					l_sParametro = this.CALLAZA_p_Items["CALLAZA_EExt"].CALLAZA_p_ValueConverted;
					if(l_sParametro != "")
					{
						l_sConsulta = l_sConsulta.Replace("callaza_parameter(U_WELRILIO_BExt)", CALLAZA_m_EscapeSql(l_sParametro));
					}
					else
					{
						l_bRespuesta = false;
					}
				}

				if(l_bRespuesta)
				{
					// The format code is checked first but put into the statement last, once the
					// folder and extension are in place.
					l_sConsulta = l_sConsulta.Replace("callaza_parameter(U_WELRILIO_BStr)", CALLAZA_m_EscapeSql(l_sFormCodeO));
					// The command's own error text goes into callaza_i_sErrMsg, but on false the
					// caller shows its generic message instead.
					l_bRespuesta = this.CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(l_sConsulta, out this.callaza_i_sErrMsg);
				}
			}
			catch(Exception l_Exception)
			{
				// On an exception the message is shown here, and the caller then shows its generic
				// message as well.
				l_bRespuesta = false;
				this.CALLAZA_p_SboApplication.MessageBox(l_Exception.Message, 1, "", "", "");
			}

			return l_bRespuesta;
		}

		/// <summary>
		/// Doubles each single quote so the value can stand inside a single-quoted SQL literal:
		/// ab'c becomes ab''c. Null is returned unchanged, and a Replace with a null new value
		/// removes the placeholder.
		/// </summary>
		private string CALLAZA_m_EscapeSql(string callaza_a_sValue)
		{
			if(callaza_a_sValue == null)
			{
				return callaza_a_sValue;
			}

			return callaza_a_sValue.Replace("'", "''");
		}
		#endregion
	}
}

/*
 * Acts as a form that, on load, registers itself on the shared business object so other code can
 * reach it, and holds four flags that that other code sets through its properties. This class
 * never sets a flag to true. On form activation it clears all four flags together, but only when
 * the 0805 Selected flag is set.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

using SAPbouiCOM;

using CALLAZA.Base.AddOn;
using TorneVoCOM;
using System.Security.Policy;

namespace CALLAZA.BANKA
{
	public class CALLAZA_FDBGND : CALLAZA.Base.Form.CALLAZA_Form
	{
		private CALLAZA_AddOn							callaza_i_clsAddOn;								// 애드온 클래스

		private string								callaza_i_sErrMsg					= string.Empty;

		/// <summary>
		/// Only the activation handler writes these fields directly, and it only ever resets them
		/// to false.
		/// </summary>
		private bool								callaza_i_bF120060803Activated;
		private bool								callaza_i_bF120060803Selected;
		private bool								callaza_i_bF120060805Activated;
		private bool								callaza_i_bF120060805Selected;

		public CALLAZA_FDBGND(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, object callaza_a_ParentObject) : base(callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject)
		{
			this.callaza_i_clsAddOn = callaza_a_clsAddOn;
		}

		#region 속성 function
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
				return	this.CALLAZA_p_AddOn.CALLAZA_p_Bussiness;
			}
		}

		public bool CALLAZA_p_F120060803Activated
		{
			get
			{
				return this.callaza_i_bF120060803Activated;
			}
			set
			{
				this.callaza_i_bF120060803Activated						= value;
			}
		}

		public bool CALLAZA_p_F120060803Selected
		{
			get
			{
				return this.callaza_i_bF120060803Selected;
			}
			set
			{
				this.callaza_i_bF120060803Selected						= value;
			}
		}

		public bool CALLAZA_p_F120060805Activated
		{
			get
			{
				return this.callaza_i_bF120060805Activated;
			}
			set
			{
				this.callaza_i_bF120060805Activated						= value;
			}
		}

		/// <summary>
		/// Setter only: the value is read solely inside the activation handler.
		/// </summary>
		public bool CALLAZA_p_F120060805Selected
		{
			set
			{
				this.callaza_i_bF120060805Selected						= value;
			}
		}
		#endregion

		protected override void CALLAZA_m_FormLoadEvent()
		{
			this.CALLAZA_m_LoadForm();

			base.CALLAZA_m_FormLoadEvent();
		}

		protected override void CALLAZA_m_FORM_ACTIVATE_BeforeActionFALSE(ref ItemEvent pVal, out bool BubbleEvent)
		{
			// The base handler runs first, so the flags still hold their values while it runs.
			base.CALLAZA_m_FORM_ACTIVATE_BeforeActionFALSE(ref pVal, out BubbleEvent);

			/*
			FDBGND자금일보 마감 내용 Sub Form에 삭제 버튼 및 데이터 테이블 지우는 부분 하드코딩 된 부분이 삭제
			
			1. 자금이체 Form 일때 CALLAZA_p_F120060803Selected
			2. 자금이체 Form Activate 일때 CALLAZA_p_F120060803Activate
			3. 은행별수불부 Form 일때 CALLAZA_p_F120060805Selected
			4. 은행별수불부 Form Activate 일때 CALLAZA_p_F120060805Activate
			*/
			try
			{
				// A set 0805 Selected flag also clears both 0803 flags, whatever their state.
				if (this.callaza_i_bF120060805Selected == true)
				{
					this.callaza_i_bF120060805Selected = false;
					this.callaza_i_bF120060805Activated = false;
					this.callaza_i_bF120060803Selected = false;
					this.callaza_i_bF120060803Activated = false;
				}
			}
			catch 
			{
			}
		}

		#region private function
		private void CALLAZA_m_LoadForm()
		{
			try
			{
				this.CALLAZA_m_SwitchToolBarIcons(false, false, false, false, false, false);
				// Publishes this instance on the business object, which is how other code finds
				// this form and sets its flags.
				this.CALLAZA_p_Bussiness.CALLAZA_p_FDBGND																	= this;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		#endregion
	}
}

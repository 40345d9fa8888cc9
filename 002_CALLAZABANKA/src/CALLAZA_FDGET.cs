/*
 * Dialog form that takes a parameter string from whichever of three parent forms opened it, shows
 * one of three panes for it, and writes the user's choice back to that parent. The constructor
 * picks the parent by its runtime type name and copies its CALLAZA_p_ParamGET, and the form load
 * event fills the chosen pane from that string. Pressing CALLAZA_BDO while the parent is still
 * activated clears its activated flag, sets its selected flag and new parameter, then closes the
 * form. Closing any other way, or an error in the press handler, sets canceled and an empty
 * parameter instead. Clearing the activated flag before Close is what keeps the close handler from
 * also marking a confirmed result as canceled.
 */
using System;
using CALLAZA.Base;

namespace CALLAZA.BANKA
{
    public class CALLAZA_FDGET : Base.Form.CALLAZA_Form
    {

        #region Declaration...
        private CALLAZA_AddOn callaza_i_clsAddOn;
        private CALLAZA_SAPFORM callaza_i_clsSAPFORM;
        private CALLAZA_FDFAKT callaza_i_clsFDFAKT;
        private CALLAZA_FDPLN callaza_i_clsFDPLN;
        private string callaza_i_sErrMsg = string.Empty;
        /// <summary>
        /// Parameter string copied from the parent in the constructor; CALLAZA_m_LoadForm parses it
        /// differently for each parent kind.
        /// </summary>
        private string callaza_i_sParam = "";
        /// <summary>
        /// Used only for a CALLAZA_FDPLN parent: every part after the first, each prefixed with
        /// ';', so on confirm only the first part is replaced and the rest go back unchanged.
        /// </summary>
        private string _sNextParams = "";
        /// <summary>
        /// Seventh part of the CALLAZA_FDPLN parameter, used as the UID of an application form to
        /// close on confirm.
        /// </summary>
        private string _sFormUID996 = "";
        #endregion

        #region Constructor...
        public CALLAZA_FDGET(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, object callaza_a_ParentObject)
        : base(callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject)
        {
            this.callaza_i_clsAddOn = callaza_a_clsAddOn;
            // At most one of the three parent fields is set. The match is on the exact full type
            // name, so any other parent type leaves all three null; then no pane is chosen on load
            // and the confirm button changes nothing.
            if (CALLAZA_p_ParentObject != null)
            {
                if (CALLAZA_p_ParentObject.GetType().FullName == "CALLAZA.BANKA.CALLAZA_SAPFORM")
                {
                    this.callaza_i_clsSAPFORM = (CALLAZA_SAPFORM)CALLAZA_p_ParentObject;
                    this.callaza_i_sParam = this.callaza_i_clsSAPFORM.CALLAZA_p_ParamGET;
                }
                else if (CALLAZA_p_ParentObject.GetType().FullName == "CALLAZA.BANKA.CALLAZA_FDFAKT")
                {
                    this.callaza_i_clsFDFAKT = (CALLAZA_FDFAKT)CALLAZA_p_ParentObject;
                    this.callaza_i_sParam = this.callaza_i_clsFDFAKT.CALLAZA_p_ParamGET;
                }
                else if (CALLAZA_p_ParentObject.GetType().FullName == "CALLAZA.BANKA.CALLAZA_FDPLN")
                {
                    this.callaza_i_clsFDPLN = (CALLAZA_FDPLN)CALLAZA_p_ParentObject;
                    this.callaza_i_sParam = this.callaza_i_clsFDPLN.CALLAZA_p_ParamGET;
                }
            }
        }
        #endregion

        #region Properties...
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
                // Pass-through to the add-on's business object; returns whatever the add-on holds.
                return this.CALLAZA_p_AddOn.CALLAZA_p_Bussiness;
            }
        }
        #endregion

        #region Methods...
        protected override void CALLAZA_m_FormLoadEvent()
        {
            // The pane and its fields are filled before the base load handler runs, so an
            // exception from here skips the base handler.
            this.CALLAZA_m_LoadForm();
            base.CALLAZA_m_FormLoadEvent();
        }

        protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                switch (pVal.ItemUID)
                {
                    case "CALLAZA_BDO":
                        if (this.callaza_i_clsSAPFORM != null)
                        {
                            if (this.callaza_i_clsSAPFORM.CALLAZA_p_ActivatedGET)
                            {
                                this.callaza_i_clsSAPFORM.CALLAZA_p_ActivatedGET = false;
                                this.callaza_i_clsSAPFORM.CALLAZA_p_SelectedGET = true;
                                this.callaza_i_clsSAPFORM.CALLAZA_p_ParamGET = "AD";
                                // The result is "AD" unless option CALLAZA_OPD is selected, in
                                // which case it is "PD". Load preselects CALLAZA_OAD, so
                                // confirming without a change gives "AD".
                                if (this.CALLAZA_p_Items["CALLAZA_OPD"].CALLAZA_p_SboOptionButton.Selected == true)
                                {
                                    this.callaza_i_clsSAPFORM.CALLAZA_p_ParamGET = "PD";
                                }
                                this.CALLAZA_p_SboForm.Close();
                            }
                        }
                        else if (this.callaza_i_clsFDFAKT != null)
                        {
                            if (this.callaza_i_clsFDFAKT.CALLAZA_p_ActivatedGET)
                            {
                                this.callaza_i_clsFDFAKT.CALLAZA_p_ActivatedGET = false;
                                this.callaza_i_clsFDFAKT.CALLAZA_p_SelectedGET = true;
                                // Rebuilds the two-part ';' string that load split, e.g. fields
                                // "X" and "Y" give "X;Y".
                                this.callaza_i_clsFDFAKT.CALLAZA_p_ParamGET = this.CALLAZA_p_Items["CALLAZA_EDVYR"].CALLAZA_p_ValueConverted + ";" + this.CALLAZA_p_Items["CALLAZA_EPOZN"].CALLAZA_p_ValueConverted;
                                this.CALLAZA_p_SboForm.Close();
                            }
                        }
                        else if (this.callaza_i_clsFDPLN != null)
                        {
                            if (this.callaza_i_clsFDPLN.CALLAZA_p_ActivatedGET)
                            {
                                try
                                {
                                    // Any exception from finding or closing this form is ignored,
                                    // so the result is still returned to the parent.
                                    base.CALLAZA_p_SboApplication.Forms.Item(_sFormUID996).Close();
                                }
                                catch { }
                                this.callaza_i_clsFDPLN.CALLAZA_p_ActivatedGET = false;
                                this.callaza_i_clsFDPLN.CALLAZA_p_SelectedGET = true;
                                // Example: loaded from "A;b;c;d;e;f;F1" with the sort field
                                // changed to "X", the parent receives "X;b;c;d;e;f;F1".
                                this.callaza_i_clsFDPLN.CALLAZA_p_ParamGET = this.CALLAZA_p_Items["CALLAZA_ESort"].CALLAZA_p_ValueConverted + _sNextParams;
                                this.CALLAZA_p_SboForm.Close();
                            }
                        }
                        break;
                }
            }
            catch
            {
                // Any exception above reports a cancel to whichever parent is set, even one no
                // longer activated, and clears its parameter.
                if (this.callaza_i_clsSAPFORM != null)
                {
                    this.callaza_i_clsSAPFORM.CALLAZA_p_ActivatedGET = false;
                    this.callaza_i_clsSAPFORM.CALLAZA_p_CanceledGET = true;
                    this.callaza_i_clsSAPFORM.CALLAZA_p_ParamGET = "";
                }
                else if (this.callaza_i_clsFDFAKT != null)
                {
                    this.callaza_i_clsFDFAKT.CALLAZA_p_ActivatedGET = false;
                    this.callaza_i_clsFDFAKT.CALLAZA_p_CanceledGET = true;
                    this.callaza_i_clsFDFAKT.CALLAZA_p_ParamGET = "";
                }
                else if (this.callaza_i_clsFDPLN != null)
                {
                    this.callaza_i_clsFDPLN.CALLAZA_p_ActivatedGET = false;
                    this.callaza_i_clsFDPLN.CALLAZA_p_CanceledGET = true;
                    this.callaza_i_clsFDPLN.CALLAZA_p_ParamGET = "";
                }
            }
            // The base handler runs in both the normal and the error path and is what assigns
            // BubbleEvent.
            base.CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref pVal, out BubbleEvent);
        }

        protected override void CALLAZA_m_FORM_CLOSE_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                if (this.callaza_i_clsSAPFORM != null)
                {
                    // Acts only while the parent is still activated, so a close that follows a
                    // confirm, which already cleared the flag, leaves the selected result intact.
                    if (this.callaza_i_clsSAPFORM.CALLAZA_p_ActivatedGET)
                    {
                        this.callaza_i_clsSAPFORM.CALLAZA_p_ActivatedGET = false;
                        this.callaza_i_clsSAPFORM.CALLAZA_p_CanceledGET = true;
                        this.callaza_i_clsSAPFORM.CALLAZA_p_ParamGET = "";
                    }
                }
                else if (this.callaza_i_clsFDFAKT != null)
                {
                    if (this.callaza_i_clsFDFAKT.CALLAZA_p_ActivatedGET)
                    {
                        this.callaza_i_clsFDFAKT.CALLAZA_p_ActivatedGET = false;
                        this.callaza_i_clsFDFAKT.CALLAZA_p_CanceledGET = true;
                        this.callaza_i_clsFDFAKT.CALLAZA_p_ParamGET = "";
                    }
                }
                else if (this.callaza_i_clsFDPLN != null)
                {
                    if (this.callaza_i_clsFDPLN.CALLAZA_p_ActivatedGET)
                    {
                        this.callaza_i_clsFDPLN.CALLAZA_p_ActivatedGET = false;
                        this.callaza_i_clsFDPLN.CALLAZA_p_CanceledGET = true;
                        this.callaza_i_clsFDPLN.CALLAZA_p_ParamGET = "";
                    }
                }
            }
            catch { }
            base.CALLAZA_m_FORM_CLOSE_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        private void CALLAZA_m_LoadForm()
        {
            try
            {
                // Passes false for all six toolbar icon flags before the pane is filled.
                base.CALLAZA_m_SwitchToolBarIcons(false, false, false, false, false, false);
                if (this.callaza_i_clsSAPFORM != null)
                {
                    this.CALLAZA_p_SboForm.PaneLevel = 1;
                    SAPbouiCOM.StaticText callaza_l_clsSBOStaticText = (SAPbouiCOM.StaticText)CALLAZA_p_SboForm.Items.Item("CALLAZA_LGET").Specific;
                    // The caption's "%par1%" placeholder is replaced with the raw parameter
                    // string.
                    callaza_l_clsSBOStaticText.Caption = callaza_l_clsSBOStaticText.Caption.Replace("%par1%", this.callaza_i_sParam);
                    this.CALLAZA_p_Items["CALLAZA_OAD"].CALLAZA_p_SboOptionButton.Selected = true;
                }
                else if (this.callaza_i_clsFDFAKT != null)
                {
                    this.CALLAZA_p_SboForm.PaneLevel = 2;
                    // Needs at least two ';'-separated parts. Fewer throw
                    // IndexOutOfRangeException, which propagates out through the catch below.
                    string[] callaza_l_sParams = this.callaza_i_sParam.Split(';');
                    this.CALLAZA_p_Items["CALLAZA_EDVYR"].CALLAZA_p_ValueConverted = callaza_l_sParams[0];
                    this.CALLAZA_p_Items["CALLAZA_EPOZN"].CALLAZA_p_ValueConverted = callaza_l_sParams[1];
                }
                else if (this.callaza_i_clsFDPLN != null)
                {
                    this.CALLAZA_p_SboForm.PaneLevel = 3;
                    string[] callaza_l_sParams = this.callaza_i_sParam.Split(';');
                    this.CALLAZA_p_Items["CALLAZA_ESort"].CALLAZA_p_ValueConverted = callaza_l_sParams[0];
                    // E.g. "A;b;c" yields ESort "A" and _sNextParams ";b;c". Because this appends
                    // to the field, _sNextParams must still be empty when load starts.
                    for (int i = 1; i < callaza_l_sParams.Length; i++)
                    {
                        _sNextParams = _sNextParams + ";" + callaza_l_sParams[i];
                    }
                    // Needs at least seven parts; with fewer this index throws and the load fails.
                    _sFormUID996 = callaza_l_sParams[6];

                }
            }
            catch (Exception callaza_l_e)
            {
                // Every exception, including one from too few parameter parts, propagates out of
                // the form load event.
                throw callaza_l_e;
            }
        }
        #endregion
    }
}

/*
 * Lets the user tick codes in a matrix and hands the result to the CALLAZA_FVPLN parent through
 * its CALLAZA_p_FParamsFZPOB table. In that table, the "SELECT" entry is the query text and the
 * "DATA" entry is a Hashtable of codes. The constructor takes the table from the parent, and the
 * load event fills the matrix and ticks it. The before-action handler for the two buttons reads
 * the ticks, sets the parent's CALLAZA_p_ActiveFZPOB flag and closes the form.
 */
using System;
using System.Collections;
using CALLAZA.Base;
using CALLAZA.Base.AddOn;
using CALLAZA.Base.Form;
using SAPbouiCOM;

namespace CALLAZA.BANKA
{
    /// <summary>
    /// Pick-list form opened from CALLAZA_FVPLN. It shows the codes from the parent's SELECT and
    /// ticks the ones already in the parent's DATA table. On confirm, it writes the ticked codes
    /// back into that same Hashtable object.
    /// </summary>
    public class CALLAZA_FZPOB : CALLAZA_Form
    {
        private CALLAZA_AddOn callaza_i_clsAddOn;
        private string callaza_i_sErrMsg = string.Empty;

        private Matrix _sboMatrix;
        private CheckBox _sboCheckBox;
        private EditText _sboEditKod;
        /// <summary>
        /// Keys of _htData are codes from matrix column Col1; the values are empty strings, so only
        /// the keys carry meaning.
        /// </summary>
        private Hashtable _htFVPLN_FZPOB;
        private Hashtable _htData;
        private CALLAZA_FVPLN _clsFVPLN;

        public CALLAZA_FZPOB(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, object callaza_a_ParentObject)
            : base(callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject)
        {
            callaza_i_clsAddOn = callaza_a_clsAddOn;

            // With no parent or a parent of another type, _clsFVPLN and the parameter table stay
            // null. Loading then fails into the message box, and button presses fail into the
            // empty catch.
            if (callaza_a_ParentObject != null)
            {
                string l_sParentObject = CALLAZA_p_ParentObject.GetType().FullName;
                if (l_sParentObject == "CALLAZA.BANKA.CALLAZA_FVPLN")
                {
                    _clsFVPLN = (CALLAZA_FVPLN)CALLAZA_p_ParentObject;
                    _htFVPLN_FZPOB = _clsFVPLN.CALLAZA_p_FParamsFZPOB;
                }
            }
        }

        public CALLAZA_AddOn CALLAZA_p_AddOn
        {
            get
            {
                return callaza_i_clsAddOn;
            }
        }

        public CALLAZA_Bussiness CALLAZA_p_Bussiness
        {
            get
            {
                return callaza_i_clsAddOn.CALLAZA_p_Bussiness;
            }
        }

        protected override void CALLAZA_m_FormLoadEvent()
        {
            CALLAZA_m_LoadForm();
            base.CALLAZA_m_FormLoadEvent();
        }

        protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref ItemEvent pVal, out bool BubbleEvent)
        {
            try
            {
                switch (pVal.ItemUID)
                {
                    // CALLAZA_B1 saves the ticks and marks the selection active. CALLAZA_B2 only
                    // marks it inactive and leaves DATA unchanged.
                    case "CALLAZA_B1":
                        // The ticks are read from the open form before it closes.
                        m_GetMatrix();
                        _clsFVPLN.CALLAZA_p_ActiveFZPOB = true;
                        CALLAZA_p_SboForm.Close();
                        break;
                    case "CALLAZA_B2":
                        _clsFVPLN.CALLAZA_p_ActiveFZPOB = false;
                        CALLAZA_p_SboForm.Close();
                        break;
                }
            }
            catch
            { }
            // The base handler runs after either button and after any swallowed error.
            base.CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref pVal, out BubbleEvent);
        }

        #region Pomocne funk.
        private void CALLAZA_m_LoadForm()
        {
            try
            {
                CALLAZA_m_SwitchToolBarIcons(false, false, false, false, false, false);
                string l_sSelect = _htFVPLN_FZPOB["SELECT"].ToString();
                _htData = (Hashtable)_htFVPLN_FZPOB["DATA"];

                _sboMatrix = (Matrix)CALLAZA_p_SboForm.Items.Item("CALLAZA_M").Specific;

                // The matrix is filled first, because ticking looks codes up in its rows.
                CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixFromDataSupply(CALLAZA_p_SboForm, "CALLAZA_M", l_sSelect);
                m_SetMatrix();
                
                _sboMatrix.AutoResizeColumns();
                if (!CALLAZA_p_SboForm.Selected)
                {
                    CALLAZA_p_SboForm.Select();
                }
                CALLAZA_m_ModeOk();
            }
            catch (Exception exc)
            {
                CALLAZA_p_SboApplication.MessageBox(exc.Message, 1, "", "", "");
            }
        }

        private void m_SetMatrix()
        {
            try
            {
                // An empty DATA table skips the loop, so nothing is ticked.
                if (_htData.Count > 0)
                {
                    string l_sKod = "";

                    // Matrix rows are numbered from 1, hence 1 to RowCount; Col1 holds the code
                    // and Col7 the tick box.
                    for (int i = 1; i <= _sboMatrix.RowCount; i++)
                    {
                        _sboEditKod = (EditText)_sboMatrix.Columns.Item("Col1").Cells.Item(i).Specific;
                        l_sKod = _sboEditKod.Value;
                        if (_htData.ContainsKey(l_sKod))
                        {
                            _sboCheckBox = (CheckBox)_sboMatrix.Columns.Item("Col7").Cells.Item(i).Specific;
                            _sboCheckBox.Checked = true;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Rethrown to CALLAZA_m_LoadForm, which shows the message.
                throw exc;
            }
        }

        private void m_GetMatrix()
        {
            try
            {
                // Clearing first makes DATA exactly the ticked set: DATA {A, B}, with A unticked
                // and C ticked, becomes {B, C}.
                _htData.Clear();

                string l_sKod = "";

                for (int i = 1; i <= _sboMatrix.RowCount; i++)
                {
                    _sboCheckBox = (CheckBox)_sboMatrix.Columns.Item("Col7").Cells.Item(i).Specific;
                    if (_sboCheckBox.Checked)
                    {
                        _sboEditKod = (EditText)_sboMatrix.Columns.Item("Col1").Cells.Item(i).Specific;
                        l_sKod = _sboEditKod.Value;
                        // A code ticked in two rows makes Add throw. The error reaches the button
                        // handler's empty catch, so the form stays open, the flag is not set, and
                        // DATA holds only the codes added before the error.
                        _htData.Add(l_sKod, "");
                    }
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        #endregion
    }
}

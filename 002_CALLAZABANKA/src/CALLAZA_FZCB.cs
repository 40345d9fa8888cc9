/*
 * Shows the rows of a query handed over by a CALLAZA_FVPLN parent in matrix CALLAZA_M, lets the
 * user tick codes, and writes the ticked codes back to that parent. The parent's parameter table
 * supplies three entries: SELECT (the query), DATA (the codes already chosen) and TITLE. Loading
 * fills the matrix first and then ticks the rows whose code is in DATA. Buttons CALLAZA_BALL and
 * CALLAZA_BNON tick or clear every row. Button "1" rebuilds DATA from the ticks, while button "2"
 * only clears the parent's flag. The loaded matrix and DATA table are kept in fields, so the
 * button handlers depend on a successful load.
 */
using System;
using System.Collections;
using CALLAZA.Base.Form;
using TorneVoCOM;
using SAPbouiCOM;

namespace CALLAZA.BANKA
{
    /// <summary>
    /// Pick-list form: shows the rows returned by the caller's query in matrix CALLAZA_M with a
    /// checkbox column, pre-ticks the codes already chosen, and on confirm writes the ticked codes
    /// back into the caller's DATA table.
    /// </summary>
    public class CALLAZA_FZCB : CALLAZA_Form
    {
        private CALLAZA_AddOn callaza_i_clsAddOn;
        private SAPbouiCOM.Matrix _sboMatrix;
        private SAPbouiCOM.CheckBox _sboCheckBox;
        private SAPbouiCOM.EditText _sboEditKod;
        /// <summary>
        /// Parameter table taken from the parent, read by key in CALLAZA_m_LoadForm: "SELECT",
        /// "DATA" and "TITLE".
        /// </summary>
        private Hashtable _htFVPLN_FZCB;
        /// <summary>
        /// Set by a cast, not a copy, so it is the same Hashtable object that sits under the
        /// parent's "DATA" key. Only keys (codes) are used; values are always "".
        /// </summary>
        private Hashtable _htData;
        /// <summary>
        /// Parent form; its CALLAZA_p_ActiveFZCB flag is set by buttons "1" and "2".
        /// </summary>
        private CALLAZA_FVPLN _clsFVPLN;
        private string callaza_i_sErrMsg = string.Empty;

        public CALLAZA_FZCB(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, object callaza_a_ParentObject)
            : base(callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject)
        {
            callaza_i_clsAddOn = callaza_a_clsAddOn;
            // Only a CALLAZA_FVPLN parent supplies the parameter table; with any other parent or
            // none, _htFVPLN_FZCB and _clsFVPLN stay null and loading the form fails.
            if (callaza_a_ParentObject != null)
            {
                // Matching on the exact full type name means a class derived from CALLAZA_FVPLN
                // would not be recognised.
                var _sFName = CALLAZA_p_ParentObject.GetType().FullName;
                switch (_sFName)
                {
                    case "CALLAZA.BANKA.CALLAZA_FVPLN":
                        _clsFVPLN = (CALLAZA_FVPLN)CALLAZA_p_ParentObject;
                        _htFVPLN_FZCB = _clsFVPLN.CALLAZA_p_FParamsFZCB;
                        break;
                }
            }
        }

        /// <summary>
        /// Doplněk
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public CALLAZA_AddOn CALLAZA_p_AddOn
        {
            get { return callaza_i_clsAddOn; }
        }

        /// <summary>
        /// Obchodní logika Doplňku
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public CALLAZA_Bussiness CALLAZA_p_Bussiness
        {
            get { return callaza_i_clsAddOn.CALLAZA_p_Bussiness; }
        }

        /// <summary>
        /// Událost načtení formuláře 
        /// </summary>
        protected override void CALLAZA_m_FormLoadEvent()
        {
            CALLAZA_m_LoadForm();
            base.CALLAZA_m_FormLoadEvent();
        }

        /// <summary>
        /// Událost kliknutí lefšího tlačítkem myši před provedením SAPické akce
        /// </summary>
        /// <param name="pVal"></param>
        /// <param name="BubbleEvent"></param>
        protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            // Any exception from the handlers below is discarded, so execution always reaches the
            // base call.
            try
            {
                switch (pVal.ItemUID)
                {
                    // Button "1" collects the ticks and then closes the form itself;
                    // the flag tells the caller that a selection was confirmed.
                    case "1":
                        // Ticks are read before the form is closed, while the matrix still exists.
                        // If this call throws, the flag is not set and the form stays open.
                        m_GetMatrix();
                        _clsFVPLN.CALLAZA_p_ActiveFZCB = true;

                        CALLAZA_p_SboForm.Close();
                        break;
                    // Only the flag is cleared here; this code does not close the form.
                    case "2":
                        _clsFVPLN.CALLAZA_p_ActiveFZCB = false;
                        break;
                }
            }
            catch { }

            // BubbleEvent is an out parameter that only the base method assigns, so this call must
            // stay on every path.
            base.CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// Událost kliknutí lefšího tlačítkem myši po provedení SAPické akce
        /// </summary>
        /// <param name="pVal"></param>
        /// <param name="BubbleEvent"></param>
        protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            // Records whether Freeze(true) was reached, so the finally block unfreezes only a form
            // that was actually frozen.
            bool bFreeze = false;
            try
            {
                switch (pVal.ItemUID)
                {
                    case "CALLAZA_BALL":
                    case "CALLAZA_BNON":
                        // On an empty matrix the form is neither frozen nor updated.
                        if (_sboMatrix.RowCount > 0)
                        {
                            CALLAZA_p_SboForm.Freeze(true);
                            bFreeze = true;
                            foreach (SAPbouiCOM.Cell _ceCell in _sboMatrix.Columns.Item("Col3").Cells)
                            {
                                _sboCheckBox = (SAPbouiCOM.CheckBox)_ceCell.Specific;
                                if (pVal.ItemUID == "CALLAZA_BALL")
                                {
                                    // A checkbox is written only when its state has to change;
                                    // boxes already in the wanted state are left alone.
                                    if (!_sboCheckBox.Checked)
                                        _sboCheckBox.Checked = true;
                                }
                                else
                                {
                                    if (_sboCheckBox.Checked)
                                        _sboCheckBox.Checked = false;
                                }
                            }
                        }
                        break;
                }
            }
            catch { }
            finally
            {
                // Runs even after a swallowed exception, so the form is always unfrozen and
                // redrawn once it has been frozen.
                if (bFreeze)
                {
                    CALLAZA_p_SboForm.Freeze(false);
                    CALLAZA_p_SboForm.Update();
                }
            }

            base.CALLAZA_m_ITEM_PRESSED_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        #region metody

        /// <summary>
        /// Volá se při načítání formuláře jako další metoda uvnitř metody 
        /// CALLAZA_m_FormLoadEvent
        /// </summary>
        private void CALLAZA_m_LoadForm()
        {
            try
            {
                base.CALLAZA_m_SwitchToolBarIcons(false, false, false, false, false, false);

                // If the parent table is null or lacks a key, this throws a
                // NullReferenceException. The catch below shows it in a message box, and _htData
                // and _sboMatrix stay unset.
                string _sSelect = _htFVPLN_FZCB["SELECT"].ToString();
                _htData = (Hashtable)_htFVPLN_FZCB["DATA"];

                CALLAZA_p_SboForm.Title = _htFVPLN_FZCB["TITLE"].ToString();

                //Matrix
                _sboMatrix = (SAPbouiCOM.Matrix)CALLAZA_p_SboForm.Items.Item("CALLAZA_M").Specific;

                // The matrix has to be filled before m_SetMatrix runs, because the ticks are
                // matched against the filled rows.
                CALLAZA_p_Bussiness.CALLAZA_m_SetMatrixFromDataSupply(CALLAZA_p_SboForm, "CALLAZA_M", _sSelect);
                m_SetMatrix();

                if (CALLAZA_p_SboForm.Selected == false)
                    CALLAZA_p_SboForm.Select();

                base.CALLAZA_m_ModeOk();
            }
            catch (Exception ex)
            {
                CALLAZA_p_SboApplication.MessageBox(ex.Message, 1, "Ok", "", "");
            }
        }

        private void m_SetMatrix()
        {
            try
            {
                if (_htData.Count > 0)
                {
                    string _sKodZC = "";
                    // Matrix rows are numbered from 1 to RowCount.
                    for (int i = 1; i <= _sboMatrix.RowCount; i++)
                    {
                        _sboEditKod = (SAPbouiCOM.EditText)_sboMatrix.Columns.Item("Col1").Cells.Item(i).Specific;
                        _sKodZC = _sboEditKod.Value;
                        // Keys are compared with the Hashtable's default string equality, which is
                        // case-sensitive: a row with code "A01" is ticked only when DATA has the
                        // key "A01", not "a01".
                        if (_htData.ContainsKey(_sKodZC))
                        {
                            _sboCheckBox = (SAPbouiCOM.CheckBox)_sboMatrix.Columns.Item("Col3").Cells.Item(i).Specific;
                            _sboCheckBox.Checked = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception reaches the catch in CALLAZA_m_LoadForm, which shows it in a
                // message box.
                throw ex;
            }
        }

        private void m_GetMatrix()
        {
            try
            {
                // Clearing first means that codes unticked by the user drop out, so afterwards
                // DATA holds only the ticked codes.
                _htData.Clear();

                string _sKodZC = "";
                for (int i = 1; i <= _sboMatrix.RowCount; i++)
                {
                    _sboCheckBox = (SAPbouiCOM.CheckBox)_sboMatrix.Columns.Item("Col3").Cells.Item(i).Specific;
                    if (_sboCheckBox.Checked)
                    {
                        _sboEditKod = (SAPbouiCOM.EditText)_sboMatrix.Columns.Item("Col1").Cells.Item(i).Specific;
                        _sKodZC = _sboEditKod.Value;
                        // Add throws on a duplicate key. For example, two ticked rows with the
                        // same Col1 code make the second Add fail after DATA has already been
                        // cleared and partly refilled; the button "1" handler then discards the
                        // error and leaves the form open.
                        _htData.Add(_sKodZC, "");
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}

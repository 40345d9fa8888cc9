using System;
using System.Runtime.InteropServices;
using SAPbouiCOM;

namespace CALLAZA.Base.ProgressBar
{
    /// <summary>
    /// Progress bar drawn into an Edit Text element
    /// </summary>
    public class CALLAZA_ProgressBar
    {
        private long callaza_i_lProgressCurrentValue;
        private long callaza_i_lProgressMaxValue;
        private long callaza_i_lCountOfLastDrawingSigns;
        private long callaza_i_lCountOfDrawingSigns;
        private long callaza_i_lCountOfSignsPerProgressBar;
        private EditText callaza_i_sboEditText;
        private string callaza_i_sSignValue = "|";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="callaza_a_sboForm">Form element where is placed Edit Text element for progress bar</param>
        /// <param name="callaza_a_sboEditTextUid">Unique identificator of Edit Text element for progress bar from Form element</param>
        public CALLAZA_ProgressBar(SAPbouiCOM.Form callaza_a_sboForm, string callaza_a_sboEditTextUid)
        {
            long lRemainder = 0;
            long lEditTextWidth = 0;
            // Item throws if the UID is not on the form, so the null check below never guards
            // against a missing item.
            Item callaza_l_sboItem = callaza_a_sboForm.Items.Item(callaza_a_sboEditTextUid);

            callaza_i_sboEditText = (EditText)callaza_l_sboItem.Specific;
            lEditTextWidth = callaza_l_sboItem.Width;

            if (callaza_l_sboItem != null)
            {
                if (Marshal.IsComObject(callaza_l_sboItem)) Marshal.ReleaseComObject(callaza_l_sboItem);
                callaza_l_sboItem = null;
            }

            // One sign is allowed per 4 units of field width; a width of 130 gives 32 signs and
            // the remainder is ignored.
            callaza_i_lCountOfSignsPerProgressBar = Math.DivRem(lEditTextWidth, 4, out lRemainder);
        }

        #region Public properties

        /// <summary>
        /// Current value's property
        /// </summary>
        public long CALLAZA_p_ProgressCurrentValue
        {
            get { return callaza_i_lProgressCurrentValue; }
            set { callaza_i_lProgressCurrentValue = value; }
        }

        /// <summary>
        /// Max value's property
        /// </summary>
        public long CALLAZA_p_ProgressMaxValue
        {
            get { return callaza_i_lProgressMaxValue; }
            set { callaza_i_lProgressMaxValue = value; }
        }

        /// <summary>
        /// Count of drawing signs property
        /// </summary>
        public long CALLAZA_p_CountOfDrawingSigns
        {
            get { return callaza_i_lCountOfDrawingSigns; }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Refresh drawing of progress bar
        /// </summary>
        public void CALLAZA_m_Refresh()
        {
            float fCountOfDrawingSigns;

            // For example, 50 of 200 on a 32-sign bar gives 8 signs. A max value of zero gives
            // infinity or NaN in float, so set the max value before refreshing.
            fCountOfDrawingSigns = ((float)callaza_i_lProgressCurrentValue / (float)callaza_i_lProgressMaxValue * (float)callaza_i_lCountOfSignsPerProgressBar);
            callaza_i_lCountOfDrawingSigns = (long)Math.Floor(fCountOfDrawingSigns);

            // refresh drawing only if count of drawing signs is bigger than actual count of drawing signs          
            if (callaza_i_lCountOfDrawingSigns > callaza_i_lCountOfLastDrawingSigns)
            {
                callaza_i_lCountOfLastDrawingSigns = callaza_i_lCountOfDrawingSigns;
                string callaza_l_sValue = "";

                // The whole string is rebuilt each time rather than appended, because the field's
                // String is replaced.
                for (long i = 0; i < callaza_i_lCountOfDrawingSigns; i++)
                {
                    callaza_l_sValue += callaza_i_sSignValue;
                }

                callaza_i_sboEditText.String = callaza_l_sValue;
            }
        }

        /// <summary>
        /// Restore internal attributes of class
        /// </summary>
        public void CALLAZA_m_Restore()
        {
            callaza_i_lProgressCurrentValue = 0;
            callaza_i_lProgressMaxValue = 0;
            callaza_i_lCountOfLastDrawingSigns = 0;
            callaza_i_lCountOfDrawingSigns = 0;
        }

        #endregion
    }
}

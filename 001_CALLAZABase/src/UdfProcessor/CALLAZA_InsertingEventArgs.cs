/*
 * Holds one progress snapshot for an insert operation: a maximum count, a current count, the
 * object being inserted and a status message. All four values are fixed in the constructor and
 * exposed only through read-only getters, so a receiver cannot alter the snapshot it was handed.
 */
using System;

namespace CALLAZA.Base.UdfProcessor
{
    public class CALLAZA_InsertingEventArgs : EventArgs
    {
        private long callaza_i_lInsertingProgressMaxValue;
        private long callaza_i_lInsertingProgressCurrentValue;
        /// <summary>
        /// These "" initial values are always replaced in the constructor, so a null argument is
        /// stored as null.
        /// </summary>
        private String callaza_i_sInsertingCurrentObject = "";
        private String callaza_i_sInsertingCurrentMessage = "";

        /// <summary>
        /// Nothing relates current to max or checks their range, so a max of 0 passes through
        /// unchanged and any ratio computed from these two values must handle it.
        /// </summary>
        public CALLAZA_InsertingEventArgs(
            long callaza_a_lInsertingProgressMaxValue, 
            long callaza_a_lInsertingProgressCurrentValue, 
            String callaza_a_sInsertingCurrentObject, 
            String callaza_a_sInsertingCurrentMessage)
        {
            callaza_i_lInsertingProgressMaxValue = callaza_a_lInsertingProgressMaxValue;
            callaza_i_lInsertingProgressCurrentValue = callaza_a_lInsertingProgressCurrentValue;
            callaza_i_sInsertingCurrentObject = callaza_a_sInsertingCurrentObject;
            callaza_i_sInsertingCurrentMessage = callaza_a_sInsertingCurrentMessage;
        }

        public long CALLAZA_p_InsertingProgressMaxValue
        {
            get { return callaza_i_lInsertingProgressMaxValue; }
        }

        public long CALLAZA_p_InsertingProgressCurrentValue
        {
            get { return callaza_i_lInsertingProgressCurrentValue; }
        }

        public String CALLAZA_p_InsertingCurrentObject
        {
            get { return callaza_i_sInsertingCurrentObject; }
        }

        public String CALLAZA_p_InsertingCurrentMessage
        {
            get { return callaza_i_sInsertingCurrentMessage; }
        }
    }
}

/*
 * Carries progress data for a deleting and an inserting operation as event arguments. Each object
 * is filled once through its constructor and then only read back through get-only properties, so a
 * handler sees fixed values for that one notification. The deleting variant holds a maximum and a
 * current progress value, the current object and a message. The inserting variant adds a table row
 * count and a current row. Neither class checks its values, so a current value above the maximum,
 * or zero in either, is passed on as given.
 */
using System;

namespace CALLAZA.Base.CodeListSql
{
    public class CALLAZA_DeletingEventArgs : EventArgs
    {
        private Int64 callaza_i_lDeletingProgressMaxValue = 0;
        private Int64 callaza_i_lDeletingProgressCurrentValue = 0;
        private string callaza_i_sDeletingCurrentObject = "";
        private string callaza_i_sDeletingCurrentMessage = "";

        /// <summary>
        /// Arguments are stored as given, with no checks; a null string replaces the empty-string
        /// default and is returned as null by the property.
        /// </summary>
        public CALLAZA_DeletingEventArgs(Int64 callaza_a_lDeletingProgressMaxValue, Int64 callaza_a_lDeletingProgressCurrentValue, string callaza_a_sDeletingCurrentObject, string callaza_a_sDeletingCurrentMessage)
        {
            callaza_i_lDeletingProgressMaxValue = callaza_a_lDeletingProgressMaxValue;
            callaza_i_lDeletingProgressCurrentValue = callaza_a_lDeletingProgressCurrentValue;
            callaza_i_sDeletingCurrentObject = callaza_a_sDeletingCurrentObject;
            callaza_i_sDeletingCurrentMessage = callaza_a_sDeletingCurrentMessage;
        }

        public Int64 CALLAZA_p_DeletingProgressMaxValue
        {
            get
            {
                return callaza_i_lDeletingProgressMaxValue;
            }
        }

        public Int64 CALLAZA_p_DeletingProgressCurrentValue
        {
            get
            {
                return callaza_i_lDeletingProgressCurrentValue;
            }
        }

        public string CALLAZA_p_DeletingCurrentObject
        {
            get
            {
                return callaza_i_sDeletingCurrentObject;
            }
        }

        public string CALLAZA_p_DeletingCurrentMessage
        {
            get
            {
                return callaza_i_sDeletingCurrentMessage;
            }
        }
    }

    public class CALLAZA_InsertingEventArgs : EventArgs
    {
        private Int64 callaza_i_lInsertingProgressMaxValue = 0;
        private Int64 callaza_i_lInsertingProgressCurrentValue = 0;
        /// <summary>
        /// A second counter pair, kept apart from the overall progress pair above. Nothing here
        /// relates the two, so a handler can report both, for example overall 2 of 5 and row 3 of
        /// 10.
        /// </summary>
        private Int64 callaza_i_lInsertingTableRowsCount = 0;
        private Int64 callaza_i_lInsertingTableCurrentRow = 0;
        private string callaza_i_sInsertingCurrentObject = "";
        private string callaza_i_sInsertingCurrentMessage = "";

        /// <summary>
        /// The parameter order differs from the field order: both strings come before the table row
        /// count and current row. Callers passing positional arguments must follow this signature,
        /// not the property list.
        /// </summary>
        public CALLAZA_InsertingEventArgs(Int64 callaza_a_lInsertingProgressMaxValue, Int64 callaza_a_lInsertingProgressCurrentValue, string callaza_a_sInsertingCurrentObject, string callaza_a_sInsertingCurrentMessage, Int64 callaza_a_lInsertingTableRowsCount, Int64 callaza_a_lInsertingTableCurrentRow)
        {
            callaza_i_lInsertingProgressMaxValue = callaza_a_lInsertingProgressMaxValue;
            callaza_i_lInsertingProgressCurrentValue = callaza_a_lInsertingProgressCurrentValue;
            callaza_i_sInsertingCurrentObject = callaza_a_sInsertingCurrentObject;
            callaza_i_sInsertingCurrentMessage = callaza_a_sInsertingCurrentMessage;
            callaza_i_lInsertingTableRowsCount = callaza_a_lInsertingTableRowsCount;
            callaza_i_lInsertingTableCurrentRow = callaza_a_lInsertingTableCurrentRow;
        }

        public Int64 CALLAZA_p_InsertingProgressMaxValue
        {
            get
            {
                return callaza_i_lInsertingProgressMaxValue;
            }
        }

        public Int64 CALLAZA_p_InsertingProgressCurrentValue
        {
            get
            {
                return callaza_i_lInsertingProgressCurrentValue;
            }
        }

        public string CALLAZA_p_InsertingCurrentObject
        {
            get
            {
                return callaza_i_sInsertingCurrentObject;
            }
        }

        public string CALLAZA_p_InsertingCurrentMessage
        {
            get
            {
                return callaza_i_sInsertingCurrentMessage;
            }
        }

        public Int64 CALLAZA_p_InsertingTableRowsCount
        {
            get
            {
                return callaza_i_lInsertingTableRowsCount;
            }
        }

        public Int64 CALLAZA_p_InsertingTableCurrentRow
        {
            get
            {
                return callaza_i_lInsertingTableCurrentRow;
            }
        }
    }
}

namespace CALLAZA.Base.Record
{
    /// <summary>
    /// Result of a Record's operation
    /// </summary>
    public class CALLAZA_RecordResult
    {
        private bool callaza_i_bIsError;
        private string callaza_i_sErrorCode = "";
        private string callaza_i_sErrorMsg = "";

        /// <summary>
        /// Constructor
        /// </summary>
        public CALLAZA_RecordResult()
        {
        }

        /// <summary>
        /// Error indicator property
        /// </summary>
        public bool CALLAZA_p_IsError
        {
            get { return callaza_i_bIsError; }
            set { callaza_i_bIsError = value; }
        }

        /// <summary>
        /// Error code property
        /// </summary>
        public string CALLAZA_p_ErrorCode
        {
            get { return callaza_i_sErrorCode; }
            set { callaza_i_sErrorCode = value; }
        }

        /// <summary>
        /// Error message property
        /// </summary>
        public string CALLAZA_p_ErrorMsg
        {
            get { return callaza_i_sErrorMsg; }
            set { callaza_i_sErrorMsg = value; }
        }

        /// <summary>
        /// Error description property
        /// </summary>
        public string CALLAZA_p_ErrorDescription
        {
            // For example, code "CALLAZA" and message "x" give "ERROR {CALLAZA}: x".
            get { return "ERROR {" + callaza_i_sErrorCode + "}: " + callaza_i_sErrorMsg; }
        }
    }
}

using CALLAZA.Base.AddOn;

namespace CALLAZA.Base.MainAddOn
{
    /// <summary>
    /// Pairs a segment code with the add-on object that handles it, as stored in the MainAddOn
    /// segment lists.
    /// </summary>
    public class CALLAZA_Segment
    {
        #region Attributes

        /// <summary>
        /// Variable to hold Segment code
        /// </summary>
        private string callaza_i_sCode = "";

        /// <summary>
        /// Variable to hold AddOn class
        /// </summary>
        private CALLAZA_AddOn callaza_i_clsAddOn;

        #endregion

        #region Properties

        /// <summary>
        /// Property to Get/Set Segment's code
        /// </summary>
        public string CALLAZA_p_Code
        {
            get { return callaza_i_sCode; }
            set { callaza_i_sCode = value; }
        }

        /// <summary>
        /// Property to Get/Set AddOn class
        /// </summary>
        public CALLAZA_AddOn CALLAZA_p_Class
        {
            get { return callaza_i_clsAddOn; }
            set { callaza_i_clsAddOn = value; }
        }
        #endregion
    }
}

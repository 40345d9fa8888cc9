/*
 * Wraps a loading-message form built by the CALLAZA_Form base. The message property reads and
 * writes the caption on the live SBO form, and closing acts on that form directly.
 */
using SAPbouiCOM;
using TorneVoCOM;

using System;

using CALLAZA.Base.Form;

namespace CALLAZA.Base.AddOn {
    /// <summary>
    /// Loading-message form whose text lives in the static text item CALLAZA_LINFO.
    /// </summary>
    public class CALLAZA_LOAD : CALLAZA_Form  {
        public CALLAZA_LOAD(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, Object callaza_a_ParentObject)
            : base(callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject) 
        { }
 

        public String CALLAZA_p_sMessage {
            get {
                // The item is looked up on every get and set rather than cached, so the form must
                // still be open when this is called.
                return ((StaticText)this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LINFO").Specific).Caption;
            }
            set {
                 ((StaticText)this.CALLAZA_p_SboForm.Items.Item("CALLAZA_LINFO").Specific).Caption = value;
            }
        }

        /// <summary>
        /// Closes the SBO form itself.
        /// </summary>
        public void CALLAZA_m_Close() {
            this.CALLAZA_p_SboForm.Close();
        }
    }
}

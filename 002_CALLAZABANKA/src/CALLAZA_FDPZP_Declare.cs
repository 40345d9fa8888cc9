/*
 * Declares the remaining fields of the same form: the single payment matrix and its wrapper, the
 * mode flags set during load, the print thread, the pending choose-from-list action code, the SQL
 * templates read in the constructor, and the parent form reference.
 */
using System.Data;

using TorneVoCOM;
using SAPbouiCOM;

using CALLAZA.Base;
using CALLAZA.Base.Bussiness;
using CALLAZA.Base.StoredProcs;
using CALLAZA.Base.Form;
using ChooseFromList = SAPbouiCOM.ChooseFromList;

namespace CALLAZA.BANKA
{
    public partial class CALLAZA_FDPZP : CALLAZA_Form
    {
        // ------------------------------------------------------------------------------------
        #region Declarations

        private CALLAZA_Matrix callaza_i_clsMatrixFakt;
        private Matrix callaza_i_sboMatrixFakt;
        /// <summary>
        /// The item UID of the only matrix handled; each handler compares event item UIDs against
        /// it.
        /// </summary>
        private const string callaza_i_sMatrixFakt = "CALLAZA_MFAKT";
        /// <summary>
        /// Set by clicks in Col0 and reset to 0 after each delete attempt.
        /// </summary>
        private int callaza_i_iMatrixRowFakt;
        private bool callaza_i_bZahrMet;
        private bool callaza_i_bVseobMet;
        private bool callaza_i_bPrPap;
        private bool callaza_i_bPA;
        private bool _bPAS;
        private int _iPoznMaxLength;
        private System.Data.DataTable _dtRptExport;
        private System.Threading.Thread callaza_i_tPrintThread;
        private bool _bVerifyIBAN;

        private ChooseFromList callaza_i_sboCFL_KOD;

        //---
        private string callaza_i_sEndCFL = "";
        // ------------------------------------------------------------------------------------

        //selects
        private string callaza_i_sSelectForm = "";
        private string callaza_i_sSelectValidMe2 = "";
        private string callaza_i_sSelectValidPartner = "";
        private string callaza_i_sSelectDeleteBABO1 = "";
        private string callaza_i_sSelectInsertBABO1 = "";
        private string callaza_i_sSelectCurrType = "";
        private string callaza_i_sSelectVV_Charges = "";
        private string callaza_i_sSelectVV_Charges_Dflt = "";
        private string callaza_i_sSelectVV_BankyT = "";
        private string callaza_i_sSelectVV_Banky = "";

        #endregion
        #region Data

        //-------
        private CALLAZA_FVPZP callaza_i_clsFVPZP;

        #endregion
    }
}

/*
 * Declares nested holder types for journal import: per-column import settings, the values of one
 * imported row with separate debit and credit accounts, and the account kind of each.
 */
using System.Windows.Forms;
using CALLAZA.Base;


namespace CALLAZA.BANKA
{
    public partial class CALLAZA_SAPFORM : CALLAZA.Base.Form.CALLAZA_Form
    {
        /// <summary>
        /// Each instance describes one importable column; datatype defaults to "string" and both
        /// verify fields start as empty strings rather than null.
        /// </summary>
        private class CALLAZA_IMPDOptions
        {
            public int position;
            public string item;
            public string column;
            public string caption;
            public string datatype = "string";
            public string verify = "";
            public string verify2 = "";
            public bool mandatory;
        }

        private class CALLAZA_IMPDValues
        {
            public int ItemCount = 8;

            public string Date;
            public string AccountDB;
            public CALLAZA_e_IMPDAccountType AccountTypeDB;
            public string AccountCR;
            public CALLAZA_e_IMPDAccountType AccountTypeCR;
            public string Debit;
            public string Credit;
            public string ProfitCode;
            public string Project;
            public string LineMemo;
        }

        /// <summary>
        /// Hesap tipi, HK veya BP
        /// </summary>
        private enum CALLAZA_e_IMPDAccountType
        {
            /// <summary>
            /// None is the zero value, so an unassigned AccountTypeDB or AccountTypeCR field reads
            /// as None.
            /// </summary>
            None = 0,
            HK = 1,
            BP = 2
        }
    }
}

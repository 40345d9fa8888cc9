using System;
using System.Runtime.InteropServices;

namespace CALLAZA.BANKA
{
    /// <summary>
    /// Pohyb pokladne: P = prijem (prijmovy doklad, SAP 170), V = vydaj (vydavkovy doklad, SAP 426).
    /// ToString() sa porovnava s kodmi "P"/"V" v databaze.
    /// </summary>
    public enum PokladnaPohyb
    {
        P,
        V
    }

    /// <summary>
    /// Sposob zaokruhlenia sumy pokladne: nahor, nadol, matematicky
    /// </summary>
    public enum ZaokruhlitAko
    {
        Hore,
        Dole,
        Normal
    }

    /// <summary>
    /// Krok zaokruhlenia sumy pokladne: na 0.10, na 0.50, na cele, standard (pocet desatinnych miest)
    /// </summary>
    public enum ZaokruhlitNa
    {
        Desiatniky,
        Patdesiatniky,
        Cele,
        Standard
    }

    /// <summary>
    /// Info polozky menu (prvy znak stlpca "info" v Menu\CALLAZA_SAPMENU_CLC.xml)
    /// </summary>
    public enum CALLAZA_e_MenuInfo
    {
        Normal = 'N',
        Licence = 'L',
        Extended = 'E',
        LicenceExtended = 'X',
        Upgrade = 'U'
    }

    /// <summary>
    /// Riadok faktoringu pre hromadne interne zuctovanie (CALLAZA_FDFAKT -> CALLAZA_Bussiness.CALLAZA_m_BulkInternalReconciliations)
    /// </summary>
    public struct CALLAZA_s_FHIV
    {
        public string OdberCC;
        public string BaseType;
        public string Typ;
        public string BaseRef;
        public string BaseEntr;
        public decimal Celkom;
        public string Mena;
        public string TransId;
        public string Date;
    }

    /// <summary>
    /// Stav klavesnice pocitaca: zrusenie dlhej akcie klavesou Esc
    /// </summary>
    public class CALLAZA_Computer
    {
        private const int callaza_i_iVK_ESCAPE = 0x1B;

        [DllImport("user32.dll")]
        private static extern short GetAsyncKeyState(int vKey);

        /// <summary>
        /// Stlacil pouzivatel Esc (od posledneho volania)? Bez klavesnice Windows (user32) vracia false.
        /// </summary>
        public bool CALLAZA_m_Keyboard()
        {
            try
            {
                return (GetAsyncKeyState(callaza_i_iVK_ESCAPE) & 0x8001) != 0;
            }
            catch (DllNotFoundException)
            {
                return false;
            }
            catch (EntryPointNotFoundException)
            {
                return false;
            }
        }
    }
}

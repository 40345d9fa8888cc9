/*
 * Builds the add-on objects and starts the Windows Forms message loop only when the build
 * succeeds. CALLAZA_m_Build creates the shared CALLAZA_MainAddOn M first and then the main add-on
 * Q. It copies Q's settings onto M and only after that creates the BANKA segment B, registering it
 * under "KB".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CALLAZA.Base.MainAddOn;

namespace CALLAZA.QUAMEZO
{
    /// <summary>
    /// Start programu: prvy argument (pripojovaci retazec klienta) cita zakladna trieda CALLAZA_AddOn sama.
    /// </summary>
    public static class Program
    {
        public static CALLAZA_MainAddOn M;
        public static CALLAZA_AddOn Q;
        public static CALLAZA.BANKA.CALLAZA_AddOn B;

        [STAThread]
        public static void Main()
        {
            // Application.Run() with no form keeps a message loop running on this thread; when the
            // build returns false, Main ends at once.
            if (CALLAZA_m_Build(System.Windows.Forms.Application.StartupPath)) System.Windows.Forms.Application.Run();
        }

        /// <summary>
        /// Vytvori hlavny add-on a jeho segment v poradi, ktore potrebuju konstruktory; false = add-on nepokracuje (licencia, CLC).
        /// </summary>
        public static bool CALLAZA_m_Build(string callaza_a_sDir)
        {
            // Reset first, so a failed build leaves Q and B null rather than holding objects from
            // an earlier call.
            Q = null; B = null;
            M = new CALLAZA_MainAddOn { CALLAZA_p_AddOnCode = "AB", CALLAZA_p_SegmentsInfo = new Hashtable { { "1", "KB;BANKA" } } };
            Q = new CALLAZA_AddOn("M", M, "QUAMEZO", "AB", "B", callaza_a_sDir,
                "Forms", "Menu", "CodeList", "Help", "Messages", "Reports", "Rpt", "Schema", "SqlSource", "Images", "Templates", "", "AB", 1);
            // Any value other than "CONTINUE" stops the build before the segment is created, so B
            // stays null.
            if (M.CALLAZA_p_Action != "CONTINUE") return false;

            // These settings are copied onto M before B is constructed, and B receives M.
            M.CALLAZA_p_CLCReq = Q.CALLAZA_p_CLCReq; M.CALLAZA_p_CLCEx = Q.CALLAZA_p_CLCEx;
            M.CALLAZA_p_LocalCurrency = Q.CALLAZA_p_LocalCurrency; M.CALLAZA_p_HomeCountry = Q.CALLAZA_p_HomeCountry;
            M.CALLAZA_p_DirectRate = Q.CALLAZA_p_DirectRate; M.CALLAZA_p_Functionality88 = Q.CALLAZA_p_Functionality88;
            M.CALLAZA_p_SystemCurrency = Q.CALLAZA_p_SystemCurrency;

            // The segment's code "KB" matches the "KB;BANKA" entry registered in
            // CALLAZA_p_SegmentsInfo above.
            B = new CALLAZA.BANKA.CALLAZA_AddOn("S", M, "BANKA", "B", "B", callaza_a_sDir + "\\BANKA",
                "Forms", "Menu", "CodeList", "Help", "Messages", "Reports", "Rpt", "Schema", "SqlSource", "Images", "Templates", "WELRILIO_", "KB", 1);
            // This replaces any earlier list under "KB" with one holding only this segment.
            M.CALLAZA_p_Segments["KB"] = new List<CALLAZA_Segment> { new CALLAZA_Segment { CALLAZA_p_Code = "KB", CALLAZA_p_Class = B } };
            return true;
        }
    }
}

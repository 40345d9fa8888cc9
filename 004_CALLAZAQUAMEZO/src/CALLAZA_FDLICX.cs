/*
 * Drives a licence form for the add-on and its segments. On load it fills the header fields with
 * the add-on name, version, company ID and the SBO installation, system and hardware identifiers.
 * It then builds one Hashtable per segment of the main add-on in callaza_i_alWork and writes each
 * segment's name, period, activity and validity into the numbered form row. The item-pressed
 * handler routes the clicks: per-row check boxes gate manual date entry; the file button starts an
 * STA thread that picks a licence file, clears the manual fields and parses the file into the same
 * row tables; and the per-row register buttons compute and store a key from the parsed data. The
 * request button checks the dates typed into the checked rows and, only if all of them pass, opens
 * CALLAZA_FDLICRX with the shared row list. callaza_i_bThread cancels form close while the file
 * thread runs, and the resize handler records item geometry once and restores it on every later
 * resize.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CALLAZA.Base.MainAddOn;

namespace CALLAZA.QUAMEZO
{
    /// <summary>
    /// Licence screen for the add-on: shows installation, system and hardware identifiers and, per
    /// segment, licence period, activity and validity. Row n of the form (items ending in 1..6)
    /// maps to the n-th entry of callaza_i_alWork, so at most six segments can be shown.
    /// </summary>
    public class CALLAZA_FDLICX : CALLAZA.Base.Form.CALLAZA_Form
    {
        /// <summary>
        /// Set only when the form is opened from CALLAZA_SAPMENUX; otherwise it stays null and
        /// CALLAZA_m_InitializeFormS throws on load.
        /// </summary>
        private CALLAZA_MainAddOn callaza_i_clsMainAddOn = null;
        /// <summary>
        /// Add-on passed to the constructor. It supplies the add-on code used for every localized
        /// message lookup, the SBO application used for message boxes, and the business object used
        /// to write item values.
        /// </summary>
        private CALLAZA_AddOn callaza_i_clsAddOn = null;

        /// <summary>
        /// False until the first resize has captured the original layout into callaza_i_htResize;
        /// after that each resize restores from those values.
        /// </summary>
        private bool callaza_i_bResize = false;

        /// <summary>
        /// True while CALLAZA_m_ThreadSetFile runs. The close handler cancels closing while it is
        /// set, and the thread's finally block clears it on every exit path, including exceptions.
        /// </summary>
        private bool callaza_i_bThread = false;

        //název formuláře - sjednocení všech názvů
        private string callaza_i_sFormName = "CALLAZA_FDLICX";

        //zpráva chyby funkce aktuální třídy
        private string callaza_i_sErrMsg = string.Empty;

        /// <summary>
        /// Original Left/Width of the header items and Top of the row-3 and row-5 items, keyed as
        /// item UID plus "_L", "_W" or "_T". It is filled on the first resize and read by every
        /// later one. Values are stored boxed and read back with (int) casts.
        /// </summary>
        private Hashtable callaza_i_htResize = new Hashtable();

        /// <summary>
        /// Parameters handed to CALLAZA_FDLICRX; key "WORK" holds callaza_i_alWork itself, not a
        /// copy, so that form sees and changes the same row tables.
        /// </summary>
        private Hashtable callaza_i_htParamsForFDLICRX = new Hashtable();

        /// <summary>
        /// Receives the version read from the licence file by CALLAZA_m_ParseLicenceDFL.
        /// </summary>
        private string callaza_i_sDFLVer = "";

        /// <summary>
        /// One Hashtable per segment, added in the enumeration order of CALLAZA_p_Segments. "INDEX"
        /// holds the 1-based row number as a string, so list position is INDEX minus one as built,
        /// and CALLAZA_m_RegistryLicenceKey depends on that.
        /// </summary>
        private ArrayList callaza_i_alWork = new ArrayList();

        /// <summary>
        /// Localized labels for the activity and validity columns, loaded once in the constructor.
        /// The valid label is reused when a row is registered successfully.
        /// </summary>
        private string callaza_i_sAktivny = "";
        private string callaza_i_sNeaktivny = "";
        private string callaza_i_sPlatny = "";
        private string callaza_i_sNeplatny = "";



        /// <summary>
        /// The main add-on is taken from the parent only when the parent's full type name is the
        /// project namespace plus "CALLAZA_SAPMENUX"; any other parent leaves it null.
        /// </summary>
        public CALLAZA_FDLICX(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, object callaza_a_ParentObject)
            : base(callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject)
        {
            // Stored before the parent check, which reads the project namespace from this add-on.
            callaza_i_clsAddOn = callaza_a_clsAddOn;

            // Compares the exact full type name rather than testing the type, so a null parent or
            // a subclass of CALLAZA_SAPMENUX leaves the main add-on unset.
            if (callaza_a_ParentObject != null && callaza_a_ParentObject.GetType().FullName == callaza_i_clsAddOn.CALLAZA_p_ProjectNamespace + "CALLAZA_SAPMENUX")
            {
                CALLAZA_SAPMENUX callaza_l_clsForm = (CALLAZA_SAPMENUX)callaza_a_ParentObject;

                // The main add-on is reached through the menu form's own add-on. It owns the
                // segment dictionary that CALLAZA_m_InitializeFormS walks.
                callaza_i_clsMainAddOn = (CALLAZA_MainAddOn)callaza_l_clsForm.CALLAZA_p_AddOn.CALLAZA_p_MainAddOn;
            }


            // Each label is looked up by form name plus a suffix, e.g. "CALLAZA_FDLICX_01" for the
            // active label and "CALLAZA_FDLICX_04" for the invalid one.
            callaza_i_sAktivny = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(
                callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, callaza_i_sFormName + "_01");

            callaza_i_sNeaktivny = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(
                callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, callaza_i_sFormName + "_02");

            callaza_i_sPlatny = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(
                callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, callaza_i_sFormName + "_03");

            callaza_i_sNeplatny = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(
                callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, callaza_i_sFormName + "_04");
        }

        /// <summary>
        /// Null unless the form was opened from CALLAZA_SAPMENUX. Loading reads CALLAZA_p_Segments
        /// through this property.
        /// </summary>
        public CALLAZA_MainAddOn CALLAZA_p_MainAddOn
        {
            get
            {
                return callaza_i_clsMainAddOn;
            }
        }

        public CALLAZA_AddOn CALLAZA_p_AddOn
        {
            get
            {
                return callaza_i_clsAddOn;
            }
        }

        /// <summary>
        /// Shortcut to the add-on's business object, used here to write item values on the SBO
        /// form.
        /// </summary>
        public CALLAZA_Bussiness CALLAZA_p_Bussiness
        {
            get
            {
                return callaza_i_clsAddOn.CALLAZA_p_Bussiness;
            }
        }

        /// <summary>
        /// Exposes the parameters that CALLAZA_m_LicenceRequest prepares just before it creates
        /// CALLAZA_FDLICRX with this form as parent.
        /// </summary>
        public Hashtable CALLAZA_p_ParamsForFDLICRX
        {
            get
            {
                return callaza_i_htParamsForFDLICRX;
            }
        }




        protected override void CALLAZA_m_FormLoadEvent()
        {
            // Local loading runs first. If it throws, the exception leaves this method and the
            // base load step is skipped.
            CALLAZA_m_LoadForm();

            base.CALLAZA_m_FormLoadEvent();
        }

        private void CALLAZA_m_LoadForm()
        {
            try
            {
                // Passes false to all six toolbar switches before any values are written.
                base.CALLAZA_m_SwitchToolBarIcons(false, false, false, false, false, false);



                // The name and company ID go through the converting setter, while the CLC, version
                // and the three SBO identifiers are assigned raw.
                base.CALLAZA_p_Items["CALLAZA_EAN"].CALLAZA_p_ValueConverted = CALLAZA_p_AddOn.CALLAZA_p_AddOnName;

                base.CALLAZA_p_Items["CALLAZA_ECLC"].CALLAZA_p_Value = CALLAZA_p_AddOn.CALLAZA_p_CLCReq;

                base.CALLAZA_p_Items["CALLAZA_EVAD"].CALLAZA_p_Value = CALLAZA_p_AddOn.CALLAZA_p_AddOnVersion;

                base.CALLAZA_p_Items["CALLAZA_EICO"].CALLAZA_p_ValueConverted = CALLAZA_p_AddOn.CALLAZA_p_CompanyICO;

                base.CALLAZA_p_Items["CALLAZA_ECI"].CALLAZA_p_Value = CALLAZA_p_AddOn.CALLAZA_p_SBOInstallationNumber;
                base.CALLAZA_p_Items["CALLAZA_ECS"].CALLAZA_p_Value = CALLAZA_p_AddOn.CALLAZA_p_SBOSystemNumber;

                base.CALLAZA_p_Items["CALLAZA_EHWK"].CALLAZA_p_Value = CALLAZA_p_AddOn.CALLAZA_p_SBOHardwareKeyNumber;



                // Must run before PaneLevel is set and before any event that reads
                // callaza_i_alWork, which is empty until here.
                CALLAZA_m_InitializeFormS();




                //defaultní pane level...?
                base.CALLAZA_p_SboForm.PaneLevel = 1;

                // Switches to OK mode only after header values, segment rows and the pane level
                // are all set.
                base.CALLAZA_m_ModeOk();
            }
            catch (Exception callaza_e_GeneralError)
            {
                // Any failure in loading is passed up to CALLAZA_m_FormLoadEvent unchanged.
                throw callaza_e_GeneralError;
            }
        }

        //Povolení zrovnání stránek
        protected override void CALLAZA_m_FORM_RESIZE_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            // The first call records geometry and later calls restore it. Any failure, such as a
            // missing item UID or key, is swallowed so the base resize handler still runs.
            try
            {
                // Restore path, taken from the second resize onward.
                if (callaza_i_bResize)
                {
                    // Centres R03 using integer division. With a ClientWidth of 800 and a width of
                    // 300, Left becomes 400 - 150 = 250.
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_R03").Left = base.CALLAZA_p_SboForm.ClientWidth / 2 - base.CALLAZA_p_SboForm.Items.Item("CALLAZA_R03").Width / 2;
                    // Height reaches one pixel past the bottom edge of CALLAZA_LS6L2, the lowest
                    // item of the last row.
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_R03").Height = base.CALLAZA_p_SboForm.Items.Item("CALLAZA_LS6L2").Top +
                        base.CALLAZA_p_SboForm.Items.Item("CALLAZA_LS6L2").Height + 1 - base.CALLAZA_p_SboForm.Items.Item("CALLAZA_R03").Top;

                    //////////////////////////////////////////////////////////////////////////////////////////////////
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_R02").Left = (int)callaza_i_htResize["CALLAZA_R02_L"];
                    // The header labels and fields go back to the Left and Width recorded on the
                    // first resize, undoing whatever change the resize made to them.
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_R02").Width = (int)callaza_i_htResize["CALLAZA_R02_W"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_L2").Left = (int)callaza_i_htResize["CALLAZA_L2_L"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_L2").Width = (int)callaza_i_htResize["CALLAZA_L2_W"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_LCI").Left = (int)callaza_i_htResize["CALLAZA_LCI_L"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_LCI").Width = (int)callaza_i_htResize["CALLAZA_LCI_W"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ECI").Left = (int)callaza_i_htResize["CALLAZA_ECI_L"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ECI").Width = (int)callaza_i_htResize["CALLAZA_ECI_W"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_LCS").Left = (int)callaza_i_htResize["CALLAZA_LCS_L"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_LCS").Width = (int)callaza_i_htResize["CALLAZA_LCS_W"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ECS").Left = (int)callaza_i_htResize["CALLAZA_ECS_L"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ECS").Width = (int)callaza_i_htResize["CALLAZA_ECS_W"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_LHWK").Left = (int)callaza_i_htResize["CALLAZA_LHWK_L"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_LHWK").Width = (int)callaza_i_htResize["CALLAZA_LHWK_W"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_EHWK").Left = (int)callaza_i_htResize["CALLAZA_EHWK_L"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_EHWK").Width = (int)callaza_i_htResize["CALLAZA_EHWK_W"];
                    ////////////////////////////////////////////////////////////////////////////////////////////////
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ELF").Width = base.CALLAZA_p_SboForm.Items.Item("CALLAZA_BLF").Left - base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ELF").Left;
                    ////////////////////////////////////////////////////////////////////////////////////////////////

                    ////////////////////////////////////////////////////////////////////////////////////////////////
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_LS3N").Top = (int)callaza_i_htResize["CALLAZA_LS3N_T"];
                    // A row's label, name field and activity field share one Top: the row's
                    // recorded name-line height.
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ES3N").Top = (int)callaza_i_htResize["CALLAZA_LS3N_T"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ES3A").Top = (int)callaza_i_htResize["CALLAZA_LS3N_T"];
                    ////////////////////////////////////////////////////////////////////////////////////////////////
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_LS3L1").Top = (int)callaza_i_htResize["CALLAZA_LS3L1_T"];
                    // The current licence-from, licence-to and validity fields follow the row's
                    // first period line.
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ES3L11").Top = (int)callaza_i_htResize["CALLAZA_LS3L1_T"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ES3L12").Top = (int)callaza_i_htResize["CALLAZA_LS3L1_T"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ES3P").Top = (int)callaza_i_htResize["CALLAZA_LS3L1_T"];
                    ////////////////////////////////////////////////////////////////////////////////////////////////
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_LS3L2").Top = (int)callaza_i_htResize["CALLAZA_LS3L2_T"];
                    // The manual date fields, the check box and the register button sit on the
                    // row's second period line.
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ES3L21").Top = (int)callaza_i_htResize["CALLAZA_LS3L2_T"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ES3L22").Top = (int)callaza_i_htResize["CALLAZA_LS3L2_T"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_OS3R").Top = (int)callaza_i_htResize["CALLAZA_LS3L2_T"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_BS3I").Top = (int)callaza_i_htResize["CALLAZA_LS3L2_T"];



                    ////////////////////////////////////////////////////////////////////////////////////////////////
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_LS4N").Top = (int)callaza_i_htResize["CALLAZA_LS3N_T"];
                    // Row 4 reuses row 3's recorded tops, so both rows stay level with each other
                    // whatever the form height.
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ES4N").Top = (int)callaza_i_htResize["CALLAZA_LS3N_T"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ES4A").Top = (int)callaza_i_htResize["CALLAZA_LS3N_T"];
                    ////////////////////////////////////////////////////////////////////////////////////////////////
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_LS4L1").Top = (int)callaza_i_htResize["CALLAZA_LS3L1_T"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ES4L11").Top = (int)callaza_i_htResize["CALLAZA_LS3L1_T"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ES4L12").Top = (int)callaza_i_htResize["CALLAZA_LS3L1_T"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ES4P").Top = (int)callaza_i_htResize["CALLAZA_LS3L1_T"];
                    ////////////////////////////////////////////////////////////////////////////////////////////////
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_LS4L2").Top = (int)callaza_i_htResize["CALLAZA_LS3L2_T"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ES4L21").Top = (int)callaza_i_htResize["CALLAZA_LS3L2_T"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ES4L22").Top = (int)callaza_i_htResize["CALLAZA_LS3L2_T"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_OS4R").Top = (int)callaza_i_htResize["CALLAZA_LS3L2_T"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_BS4I").Top = (int)callaza_i_htResize["CALLAZA_LS3L2_T"];



                    ////////////////////////////////////////////////////////////////////////////////////////////////
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_LS5N").Top = (int)callaza_i_htResize["CALLAZA_LS5N_T"];
                    // Row 5 has its own recorded tops. Rows 1 and 2 are not repositioned here at
                    // all.
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ES5N").Top = (int)callaza_i_htResize["CALLAZA_LS5N_T"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ES5A").Top = (int)callaza_i_htResize["CALLAZA_LS5N_T"];
                    ////////////////////////////////////////////////////////////////////////////////////////////////
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_LS5L1").Top = (int)callaza_i_htResize["CALLAZA_LS5L1_T"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ES5L11").Top = (int)callaza_i_htResize["CALLAZA_LS5L1_T"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ES5L12").Top = (int)callaza_i_htResize["CALLAZA_LS5L1_T"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ES5P").Top = (int)callaza_i_htResize["CALLAZA_LS5L1_T"];
                    ////////////////////////////////////////////////////////////////////////////////////////////////
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_LS5L2").Top = (int)callaza_i_htResize["CALLAZA_LS5L2_T"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ES5L21").Top = (int)callaza_i_htResize["CALLAZA_LS5L2_T"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ES5L22").Top = (int)callaza_i_htResize["CALLAZA_LS5L2_T"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_OS5R").Top = (int)callaza_i_htResize["CALLAZA_LS5L2_T"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_BS5I").Top = (int)callaza_i_htResize["CALLAZA_LS5L2_T"];



                    ////////////////////////////////////////////////////////////////////////////////////////////////
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_LS6N").Top = (int)callaza_i_htResize["CALLAZA_LS5N_T"];
                    // Row 6 reuses row 5's recorded tops and stays level with it.
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ES6N").Top = (int)callaza_i_htResize["CALLAZA_LS5N_T"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ES6A").Top = (int)callaza_i_htResize["CALLAZA_LS5N_T"];
                    ////////////////////////////////////////////////////////////////////////////////////////////////
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_LS6L1").Top = (int)callaza_i_htResize["CALLAZA_LS5L1_T"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ES6L11").Top = (int)callaza_i_htResize["CALLAZA_LS5L1_T"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ES6L12").Top = (int)callaza_i_htResize["CALLAZA_LS5L1_T"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ES6P").Top = (int)callaza_i_htResize["CALLAZA_LS5L1_T"];
                    ////////////////////////////////////////////////////////////////////////////////////////////////
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_LS6L2").Top = (int)callaza_i_htResize["CALLAZA_LS5L2_T"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ES6L21").Top = (int)callaza_i_htResize["CALLAZA_LS5L2_T"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ES6L22").Top = (int)callaza_i_htResize["CALLAZA_LS5L2_T"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_OS6R").Top = (int)callaza_i_htResize["CALLAZA_LS5L2_T"];
                    base.CALLAZA_p_SboForm.Items.Item("CALLAZA_BS6I").Top = (int)callaza_i_htResize["CALLAZA_LS5L2_T"];
                }
                else
                {
                    // Capture path. Hashtable.Add throws on a duplicate key, so this branch must
                    // run once; the flag set at the end keeps later resizes on the restore path.
                    callaza_i_htResize.Add("CALLAZA_R02_L", base.CALLAZA_p_SboForm.Items.Item("CALLAZA_R02").Left);
                    callaza_i_htResize.Add("CALLAZA_R02_W", base.CALLAZA_p_SboForm.Items.Item("CALLAZA_R02").Width);
                    callaza_i_htResize.Add("CALLAZA_L2_L", base.CALLAZA_p_SboForm.Items.Item("CALLAZA_L2").Left);
                    callaza_i_htResize.Add("CALLAZA_L2_W", base.CALLAZA_p_SboForm.Items.Item("CALLAZA_L2").Width);
                    callaza_i_htResize.Add("CALLAZA_LCI_L", base.CALLAZA_p_SboForm.Items.Item("CALLAZA_LCI").Left);
                    callaza_i_htResize.Add("CALLAZA_LCI_W", base.CALLAZA_p_SboForm.Items.Item("CALLAZA_LCI").Width);
                    callaza_i_htResize.Add("CALLAZA_ECI_L", base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ECI").Left);
                    callaza_i_htResize.Add("CALLAZA_ECI_W", base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ECI").Width);
                    callaza_i_htResize.Add("CALLAZA_LCS_L", base.CALLAZA_p_SboForm.Items.Item("CALLAZA_LCS").Left);
                    callaza_i_htResize.Add("CALLAZA_LCS_W", base.CALLAZA_p_SboForm.Items.Item("CALLAZA_LCS").Width);
                    callaza_i_htResize.Add("CALLAZA_ECS_L", base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ECS").Left);
                    callaza_i_htResize.Add("CALLAZA_ECS_W", base.CALLAZA_p_SboForm.Items.Item("CALLAZA_ECS").Width);
                    callaza_i_htResize.Add("CALLAZA_LHWK_L", base.CALLAZA_p_SboForm.Items.Item("CALLAZA_LHWK").Left);
                    callaza_i_htResize.Add("CALLAZA_LHWK_W", base.CALLAZA_p_SboForm.Items.Item("CALLAZA_LHWK").Width);
                    callaza_i_htResize.Add("CALLAZA_EHWK_L", base.CALLAZA_p_SboForm.Items.Item("CALLAZA_EHWK").Left);
                    callaza_i_htResize.Add("CALLAZA_EHWK_W", base.CALLAZA_p_SboForm.Items.Item("CALLAZA_EHWK").Width);
                    ////////////////////////////////////////////////////////////////////////////////////////////////
                    callaza_i_htResize.Add("CALLAZA_LS3N_T", base.CALLAZA_p_SboForm.Items.Item("CALLAZA_LS3N").Top);
                    ////////////////////////////////////////////////////////////////////////////////////////////////
                    callaza_i_htResize.Add("CALLAZA_LS3L1_T", base.CALLAZA_p_SboForm.Items.Item("CALLAZA_LS3L1").Top);
                    ////////////////////////////////////////////////////////////////////////////////////////////////
                    callaza_i_htResize.Add("CALLAZA_LS3L2_T", base.CALLAZA_p_SboForm.Items.Item("CALLAZA_LS3L2").Top);
                    ////////////////////////////////////////////////////////////////////////////////////////////////
                    ////////////////////////////////////////////////////////////////////////////////////////////////
                    callaza_i_htResize.Add("CALLAZA_LS5N_T", base.CALLAZA_p_SboForm.Items.Item("CALLAZA_LS5N").Top);
                    ////////////////////////////////////////////////////////////////////////////////////////////////
                    callaza_i_htResize.Add("CALLAZA_LS5L1_T", base.CALLAZA_p_SboForm.Items.Item("CALLAZA_LS5L1").Top);
                    ////////////////////////////////////////////////////////////////////////////////////////////////
                    callaza_i_htResize.Add("CALLAZA_LS5L2_T", base.CALLAZA_p_SboForm.Items.Item("CALLAZA_LS5L2").Top);

                    // Set only after every value above is recorded, because the restore path reads
                    // each of these keys.
                    callaza_i_bResize = true;
                }
            }
            catch
            {
            }


            // The base handler runs on both paths, after the local layout work.
            base.CALLAZA_m_FORM_RESIZE_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        //načítání event focusu
        protected override void CALLAZA_m_GOT_FOCUS_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            // Remembers the focused item in the base class. Nothing is stored before the item
            // collection is filled, or for UIDs containing "CALLAZA_M". Any failure is swallowed
            // so the base handler still runs.
            try
            {
                //nastavovat pouze v případě, že perzistence formuláře zachovává objekt visible itemů pro dodatečné provádění
                //akcí na kolekci nebo pro pozdější práci s ní. nastavovat jen v případě, že se jedná o itemy tohoto formuláře
                if (base.CALLAZA_p_Items.Count > 0 && pVal.ItemUID.IndexOf("CALLAZA_M") < 0)
                {
                    base.CALLAZA_p_FocusedItem = base.CALLAZA_p_Items[pVal.ItemUID];
                }
            }
            catch
            {
            }


            base.CALLAZA_m_GOT_FOCUS_BeforeActionFALSE(ref pVal, out BubbleEvent);
        }

        protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            // True by default. A branch sets it false to cancel the click, which also skips the
            // base handler at the end.
            BubbleEvent = true;


            try
            {
                // Row number taken from the pressed item's UID and used to build the matching item
                // UIDs and to find the row table.
                string callaza_l_sIndex = "";

                switch (pVal.ItemUID)
                {

                    #region ZAZNAMENAT LICENCI

                    // The row digit sits at position 10 of the UID, e.g. "CALLAZA_OS3R" gives "3".
                    // Rows above 9 would not fit this scheme.
                    case "CALLAZA_OS1R":
                    case "CALLAZA_OS2R":
                    case "CALLAZA_OS3R":
                    case "CALLAZA_OS4R":
                    case "CALLAZA_OS5R":
                    case "CALLAZA_OS6R":

                        callaza_l_sIndex = pVal.ItemUID.Substring(10, 1);

                        // Branches on the box's Checked value as read in this before-action event.
                        // When it reads as checked, a row whose segment is not OK gets message _02
                        // and the click is cancelled, while an OK row breaks out and lets the
                        // click through.
                        if (((SAPbouiCOM.CheckBox)base.CALLAZA_p_Items[pVal.ItemUID].CALLAZA_p_SboCheckBox).Checked)
                        {
                            //pokud k datu existuje licence k načtení
                            foreach (Hashtable callaza_l_htWork in callaza_i_alWork)
                            {
                                // INDEX is compared as a string, e.g. "3" cut from the UID against
                                // the "3" stored when the row was built.
                                if (callaza_l_htWork["INDEX"].ToString() == callaza_l_sIndex)
                                {
                                    if ((bool)callaza_l_htWork["OK"])
                                    {
                                        break;
                                    }
                                    BubbleEvent = false;
                                    callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(
                                        callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE_02");
                                    CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // When the box reads as unchecked, the row's two manual date fields
                            // are emptied.
                            base.CALLAZA_p_Items["CALLAZA_ES" + callaza_l_sIndex + "L21"].CALLAZA_p_ValueConverted = "";
                            base.CALLAZA_p_Items["CALLAZA_ES" + callaza_l_sIndex + "L22"].CALLAZA_p_ValueConverted = "";
                        }
                        break;
                    #endregion


                    #region ZAPLATIT LICENCI

                    case "CALLAZA_BS1I":
                    case "CALLAZA_BS2I":
                    case "CALLAZA_BS3I":
                    case "CALLAZA_BS4I":
                    case "CALLAZA_BS5I":
                    case "CALLAZA_BS6I":

                        // Same position-10 digit as the check boxes, e.g. "CALLAZA_BS5I" gives
                        // "5".
                        callaza_l_sIndex = pVal.ItemUID.Substring(10, 1);

                        foreach (Hashtable callaza_l_htWork in callaza_i_alWork)
                        {
                            if (callaza_l_htWork["INDEX"].ToString() == callaza_l_sIndex)
                            {
                                // Only a row the file parser marked Valid is registered, and that
                                // is the one outcome that does not cancel the click.
                                if ((bool)callaza_l_htWork["Valid"])
                                {
                                    // The index is 1-based and is turned into a list position
                                    // inside CALLAZA_m_RegistryLicenceKey.
                                    CALLAZA_m_RegistryLicenceKey(base.CALLAZA_m_ParseInt(callaza_l_sIndex));
                                    break;
                                }

                                // A row that was parsed but is not valid shows the parser's own
                                // ErrMsg for that row.
                                if ((bool)callaza_l_htWork["Parsed"])
                                {
                                    BubbleEvent = false;
                                    callaza_i_sErrMsg = callaza_l_htWork["ErrMsg"].ToString();
                                    CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");
                                    break;
                                }

                                // A row the parser never reached shows the generic message _03.
                                BubbleEvent = false;
                                callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(
                                    callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE_03");
                                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");
                                break;
                            }
                        }
                        break;
                    #endregion


                    #region LICENCE FILE

                    case "CALLAZA_BLF":

                        // Starts the file pick on a separate thread and returns at once, so this
                        // click completes before the dialog is closed.
                        CALLAZA_m_SetFile();
                        break;
                    #endregion


                    #region ZADAT LICENCI

                    case "CALLAZA_BLR":
                        // A licence request needs a company ID. An empty one cancels the click
                        // with message _01 and the request step never runs.
                        if (callaza_i_clsAddOn.CALLAZA_p_CompanyICO != "")
                        {
                            CALLAZA_m_LicenceRequest();
                        }
                        else
                        {
                            BubbleEvent = false;
                            callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(
                                callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE_01");
                            CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");
                        }
                        break;
                        #endregion
                }
            }
            catch
            {
            }


            //spusť event
            if (BubbleEvent)
            {
                // The base handler runs only when no branch cancelled the click.
                base.CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref pVal, out BubbleEvent);
            }
        }

        //event zavření formuláře
        protected override void CALLAZA_m_FORM_CLOSE_BeforeActionTRUE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
        {
            // Closing is allowed by default.
            BubbleEvent = true;


            try
            {
                // While the file thread runs, closing is cancelled. The flag is cleared in that
                // thread's finally block, after which closing works again.
                if (callaza_i_bThread)
                {
                    BubbleEvent = false;
                }
            }
            catch
            {
            }



            //spusť event
            if (BubbleEvent)
            {
                base.CALLAZA_m_FORM_CLOSE_BeforeActionTRUE(ref pVal, out BubbleEvent);
            }
        }

        //"delegate" InitializeForm

        private void CALLAZA_m_InitializeFormS()
        {
            // Holds the segment name for the current row.
            string callaza_l_sNaz = "";

            CALLAZA.Base.AddOn.CALLAZA_AddOn callaza_l_clsSegment = null;

            // Row counter, incremented before use, so the first segment fills row 1.
            int callaza_l_i = 0;

            // With no segments the list stays empty and no row fields are enabled. Rows are
            // numbered by dictionary enumeration order, not by key.
            if (CALLAZA_p_MainAddOn.CALLAZA_p_Segments.Count > 0)
            {
                foreach (KeyValuePair<string, List<CALLAZA.Base.MainAddOn.CALLAZA_Segment>> callaza_l_kvp in CALLAZA_p_MainAddOn.CALLAZA_p_Segments)
                {
                    callaza_l_i++;

                    // Only the first entry in each key's list is shown and stored, and later
                    // entries under the same key are ignored.
                    callaza_l_clsSegment = callaza_l_kvp.Value[0].CALLAZA_p_Class;

                    //název segmentu
                    callaza_l_sNaz = callaza_l_clsSegment.CALLAZA_p_AddOnName;

                    string callaza_l_sLicAktivita = "";
                    string callaza_l_sLicPlatnost = "";

                    // The segment's active and valid flags pick one of the labels preloaded in the
                    // constructor.
                    callaza_l_sLicAktivita = callaza_l_clsSegment.CALLAZA_p_AddOnActive ? callaza_i_sAktivny : callaza_i_sNeaktivny;
                    callaza_l_sLicPlatnost = callaza_l_clsSegment.CALLAZA_p_LicenceValid ? callaza_i_sPlatny : callaza_i_sNeplatny;


                    // Row UIDs are built as prefix + row number + suffix. For example, row 2's
                    // name field is "CALLAZA_ES2N" and its licence-from field is "CALLAZA_ES2L11".
                    CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_ES" + callaza_l_i.ToString() + "N", callaza_l_sNaz);

                    CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_ES" + callaza_l_i.ToString() + "L11",
                        callaza_l_clsSegment.CALLAZA_p_DFLicenceFrom);

                    CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_ES" + callaza_l_i.ToString() + "L12",
                        callaza_l_clsSegment.CALLAZA_p_DFLicenceTo);

                    CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_ES" + callaza_l_i.ToString() + "A", callaza_l_sLicAktivita);

                    CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_ES" + callaza_l_i.ToString() + "P", callaza_l_sLicPlatnost);


                    //zpřístupnění polí pro zadávání licence
                    base.CALLAZA_p_Items["CALLAZA_ES" + callaza_l_i.ToString() + "L21"].CALLAZA_p_SboItem.Enabled = true;
                    // The manual date fields and the check box become editable only for rows that
                    // have a segment. Register buttons are enabled separately, after a successful
                    // file parse.
                    base.CALLAZA_p_Items["CALLAZA_ES" + callaza_l_i.ToString() + "L22"].CALLAZA_p_SboItem.Enabled = true;
                    base.CALLAZA_p_Items["CALLAZA_OS" + callaza_l_i.ToString() + "R"].CALLAZA_p_SboItem.Enabled = true;


                    // Row state shared with CALLAZA_FDLICRX and the licence parser. Keys are
                    // case-sensitive, so "VALID" (from the segment) and "Valid" (from the file)
                    // are separate values.
                    Hashtable callaza_l_htWork = new Hashtable();

                    // Stored as a string because the event handlers compare it with a single
                    // character cut from an item UID.
                    callaza_l_htWork.Add("INDEX", callaza_l_i.ToString());
                    callaza_l_htWork.Add("ACOD", callaza_l_clsSegment.CALLAZA_p_AddOnCode);

                    callaza_l_htWork.Add("ANAM", callaza_l_clsSegment.CALLAZA_p_AddOnName);
                    callaza_l_htWork.Add("AVER", callaza_l_clsSegment.CALLAZA_p_AddOnVersion);

                    // OK gates the check box and the licence request. VALID is the segment's
                    // licence state at load time and is separate from the parser's "Valid".
                    callaza_l_htWork.Add("OK", callaza_l_clsSegment.CALLAZA_p_AddOnAllOK);
                    callaza_l_htWork.Add("VALID", callaza_l_clsSegment.CALLAZA_p_LicenceValid);

                    // The segment object itself. CALLAZA_m_RegistryLicenceKey casts it back to
                    // store the computed key and the licence period on it.
                    callaza_l_htWork.Add("CLASS", callaza_l_clsSegment);

                    callaza_l_htWork.Add("MODULS", null);

                    // "TESTOK", "DATE1" and "DATE2" are filled by CALLAZA_m_LicenceRequest when
                    // the row passes the date check.
                    callaza_l_htWork.Add("TESTOK", false);

                    callaza_l_htWork.Add("DATE1", "");
                    callaza_l_htWork.Add("DATE2", "");

                    callaza_l_htWork.Add("LIC", "N");


                    callaza_l_htWork.Add("FDLICX", false);


                    callaza_l_htWork.Add("CALLAZA_EPARN", "");

                    callaza_l_htWork.Add("CALLAZA_ETELF", "");

                    callaza_l_htWork.Add("CALLAZA_EODO", "");

                    callaza_l_htWork.Add("CALLAZA_ETELO", "");

                    callaza_l_htWork.Add("CALLAZA_EEMO", "");
                    callaza_l_htWork.Add("CALLAZA_EEMP", "");


                    callaza_l_htWork.Add("CALLAZA_HSMYN", "");


                    callaza_l_htWork.Add("CALLAZA_ESMHO", "");

                    callaza_l_htWork.Add("CALLAZA_ESMPO", "");

                    callaza_l_htWork.Add("CALLAZA_HSMSS", "");

                    callaza_l_htWork.Add("CALLAZA_HSMDC", "");

                    callaza_l_htWork.Add("CALLAZA_ESMUS", "");

                    callaza_l_htWork.Add("CALLAZA_ESMPA", "");

                    callaza_l_htWork.Add("CALLAZA_ESMDO", "");

                    callaza_l_htWork.Add("CALLAZA_EOD", "");

                    callaza_l_htWork.Add("ESMPA", "");

                    //v parse licence se doplní dále
                    callaza_l_htWork.Add("Parsed", false);
                    // The parser fields are reset to these defaults at the start of every
                    // CALLAZA_m_ProcessLicenceFile run.
                    callaza_l_htWork.Add("ClientID", "");
                    callaza_l_htWork.Add("LStart", "");
                    callaza_l_htWork.Add("LStop", "");
                    callaza_l_htWork.Add("LKey", "");
                    // Read back as a DataRow[] of modules when the row's key is registered. Null
                    // means no modules.
                    callaza_l_htWork.Add("Modul", null);
                    callaza_l_htWork.Add("ErrMsg", "");
                    // Set by the parser. It decides whether the row's register button registers or
                    // shows an error.
                    callaza_l_htWork.Add("Valid", false);

                    // Appended in row order, so the list position matches INDEX minus one.
                    callaza_i_alWork.Add(callaza_l_htWork);
                }
            }
        }

        //nastavení souboru s licencí - načtení licence ze souboru
        private void CALLAZA_m_SetFile()
        {
            try
            {
                // The worker runs CALLAZA_m_ThreadSetFile. The apartment state has to be set
                // before Start, and Windows Forms file dialogs need an STA thread.
                Thread callaza_l_stsThread = new Thread(CALLAZA_m_ThreadSetFile);

                callaza_l_stsThread.SetApartmentState(ApartmentState.STA);

                // No Join follows, so the click handler returns while the dialog is still open.
                callaza_l_stsThread.Start();
            }
            catch (Exception callaza_e_GeneralError)
            {
                throw callaza_e_GeneralError;
            }
        }

        private void CALLAZA_m_ThreadSetFile()
        {
            try
            {
                // Set first, so a close attempt while the dialog is open is cancelled.
                callaza_i_bThread = true;

                // The localized text is passed to the dialog together with the add-on's start-up
                // folder and the "DFL" argument.
                callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(
                    callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ThreadSetFile_01");

                string callaza_l_sPath = CALLAZA_p_AddOn.CALLAZA_m_OpenFileDialog(CALLAZA_p_AddOn.CALLAZA_p_AddOnStartUpPath, callaza_i_sErrMsg, "DFL");


                // An empty path, e.g. from a cancelled dialog, does nothing except clear the flag
                // in finally.
                if (callaza_l_sPath != "")
                {
                    CALLAZA_p_AddOn.CALLAZA_p_SboApplication.SendKeys("{END}");



                    // A returned path that does not exist is ignored without a message.
                    if (File.Exists(callaza_l_sPath))
                    {
                        // Switches to pane 2 before writing the path and clearing the rows.
                        base.CALLAZA_p_SboForm.PaneLevel = 2;

                        CALLAZA_p_Bussiness.CALLAZA_m_SetItemValue(base.CALLAZA_p_SboForm, "CALLAZA_ELF", callaza_l_sPath);


                        // Manual entry is emptied and disabled for every built row, so typed dates
                        // and file data do not mix. With three segments, for example, rows 1 to 3
                        // are reset.
                        for (int i = 1; i <= callaza_i_alWork.Count; i++)
                        {
                            base.CALLAZA_p_Items["CALLAZA_ES" + i.ToString() + "L21"].CALLAZA_p_ValueConverted = "";
                            base.CALLAZA_p_Items["CALLAZA_ES" + i.ToString() + "L22"].CALLAZA_p_ValueConverted = "";

                            base.CALLAZA_m_SwitchItemEnable("CALLAZA_ES" + i.ToString() + "L21", false);
                            base.CALLAZA_m_SwitchItemEnable("CALLAZA_ES" + i.ToString() + "L22", false);
                        }


                        //znepřístupnění pole k zadání licence bez zmocnění
                        base.CALLAZA_p_Items["CALLAZA_BLR"].CALLAZA_p_SboItem.Enabled = false;

                        // Parsing runs last, after the path is written into CALLAZA_ELF, which is
                        // where it reads the path from.
                        CALLAZA_m_ProcessLicenceFile();
                    }
                }
            }
            catch (Exception callaza_e_GN)
            {
                // Any error is shown in a message box from the worker thread, and the flag is
                // still cleared in finally.
                base.CALLAZA_p_SboApplication.MessageBox(callaza_e_GN.Message, 1, "", "", "");
            }
            finally
            {
                callaza_i_bThread = false;
            }
        }

        //načtení licence ze souboru
        private void CALLAZA_m_ProcessLicenceFile()
        {
            try
            {
                //nastavení hodnot pro úplný begin
                foreach (Hashtable callaza_l_htWork in callaza_i_alWork)
                {
                    // Every row's parser fields go back to their defaults first, so loading a
                    // second file does not keep results from the first.
                    callaza_l_htWork["Parsed"] = false;
                    callaza_l_htWork["ClientID"] = "";
                    callaza_l_htWork["LStart"] = "";
                    callaza_l_htWork["LStop"] = "";
                    callaza_l_htWork["LKey"] = "";
                    callaza_l_htWork["Modul"] = null;
                    callaza_l_htWork["ErrMsg"] = "";
                    callaza_l_htWork["Valid"] = false;
                }


                //pokud je nastaveno, musí zvítězit licence ze souboru nad get_date
                CALLAZA_p_AddOn.CALLAZA_m_GetSboLicence(false, true);

                // The parser reads the path from CALLAZA_ELF, gets the form, returns the file
                // version through callaza_i_sDFLVer and updates the rows in callaza_i_alWork by
                // reference.
                if (CALLAZA_p_AddOn.CALLAZA_m_ParseLicenceDFL(base.CALLAZA_p_Items["CALLAZA_ELF"].CALLAZA_p_Value, base.CALLAZA_p_SboForm, out callaza_i_sDFLVer, ref callaza_i_alWork))
                {
                    // On success, every row's register button is enabled whatever that row's Valid
                    // flag is. The click handler checks Valid afterwards.
                    for (int callaza_l_i = 1; callaza_l_i <= callaza_i_alWork.Count; callaza_l_i++)
                    {
                        base.CALLAZA_p_Items["CALLAZA_BS" + callaza_l_i.ToString() + "I"].CALLAZA_p_SboItem.Enabled = true;
                    }
                }
            }
            catch (Exception callaza_e_GN)
            {
                // Errors from reading the licence or parsing the file are shown in a box rather
                // than passed to the caller.
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_e_GN.Message, 1, "OK", "", "");
            }
        }

        //uložení registrace ke klíči
        private void CALLAZA_m_RegistryLicenceKey(int callaza_a_iIndex)
        {
            try
            {
                // callaza_a_iIndex is the 1-based row number, so row 1 is list position 0.
                Hashtable callaza_l_htFind = (Hashtable)callaza_i_alWork[callaza_a_iIndex - 1];

                // CLASS holds the segment add-on stored in CALLAZA_m_InitializeFormS.
                CALLAZA.Base.AddOn.CALLAZA_AddOn callaza_l_clsSegment = (CALLAZA.Base.AddOn.CALLAZA_AddOn)callaza_l_htFind["CLASS"];

                // The segment's current licence is backed up before its period, code and client ID
                // are overwritten below.
                callaza_l_clsSegment.CALLAZA_p_Bussiness.CALLAZA_m_BackupOldLicence();

                // The period comes from the parsed file fields LStart and LStop, not from the form
                // items.
                callaza_l_clsSegment.CALLAZA_p_DFLicenceFrom = callaza_l_htFind["LStart"].ToString();
                callaza_l_clsSegment.CALLAZA_p_DFLicenceTo = callaza_l_htFind["LStop"].ToString();

                //nesouhlasí-li číslo segmentu pak se segment (SegmentRegisterDB()) nezaregistruje
                callaza_l_clsSegment.CALLAZA_p_DFLicenceACOD = callaza_l_clsSegment.CALLAZA_p_AddOnCode;

                // The client ID parsed from the file becomes the segment's licence company ID and
                // is part of the hashed text.
                callaza_l_clsSegment.CALLAZA_p_DFLicenceICO = callaza_l_htFind["ClientID"].ToString();


                // Key bytes are the first character of the add-on code, then the add-on name, then
                // the code's second character; code "AB" with name "X" gives "AXB". A code shorter
                // than two characters makes Substring throw, and the catch below shows that as a
                // message.
                byte[] callaza_l_baAddOn = System.Text.Encoding.ASCII.GetBytes(callaza_l_clsSegment.CALLAZA_p_AddOnCode.Substring(0, 1) +
                    callaza_l_clsSegment.CALLAZA_p_AddOnName + callaza_l_clsSegment.CALLAZA_p_AddOnCode.Substring(1, 1));

                // The hashed text joins the period, the three SBO identifiers, the add-on code and
                // the client ID with no separators, so any change in one part changes the key.
                string callaza_l_sText = callaza_l_clsSegment.CALLAZA_p_DFLicenceFrom + callaza_l_clsSegment.CALLAZA_p_DFLicenceTo +
                    callaza_l_clsSegment.CALLAZA_p_SBOInstallationNumber + callaza_l_clsSegment.CALLAZA_p_SBOSystemNumber +
                    callaza_l_clsSegment.CALLAZA_p_SBOHardwareKeyNumber + callaza_l_clsSegment.CALLAZA_p_DFLicenceACOD +
                    callaza_l_clsSegment.CALLAZA_p_DFLicenceICO;

                // The resulting hash string is the licence key stored on the segment.
                string callaza_l_sPwd = new CALLAZA.Base.Hash.CALLAZA_Hashing(callaza_l_baAddOn, System.Text.Encoding.ASCII).CALLAZA_m_ComputeHash(callaza_l_sText);

                // The computed key is stored before verification, because CALLAZA_m_VerifyLicences
                // checks the stored state.
                callaza_l_clsSegment.CALLAZA_m_RegistryLicenceKeyDB2(callaza_l_sPwd);

                // On success the key is stored a second time, modules are written and
                // CALLAZA_m_UseDemoSettingF is called. On failure CALLAZA_m_UseDemoSettingT is
                // called and message _02 is shown.
                if (callaza_l_clsSegment.CALLAZA_m_VerifyLicences())
                {
                    callaza_l_clsSegment.CALLAZA_m_RegistryLicenceKeyDB();

                    // Modul is cast to DataRow[]. A null value passes the cast and yields an empty
                    // message, so no second box appears.
                    string callaza_l_sMsg = CALLAZA_m_RegistryModuls(
                        callaza_l_clsSegment, (DataRow[])callaza_l_htFind["Modul"]);

                    callaza_l_clsSegment.CALLAZA_m_UseDemoSettingF();

                    // The row's current-period fields take the values of its manual date fields,
                    // which are then emptied.
                    base.CALLAZA_p_Items["CALLAZA_ES" + callaza_a_iIndex.ToString() + "L11"].CALLAZA_p_ValueConverted =
                        base.CALLAZA_p_Items["CALLAZA_ES" + callaza_a_iIndex.ToString() + "L21"].CALLAZA_p_ValueConverted;
                    base.CALLAZA_p_Items["CALLAZA_ES" + callaza_a_iIndex.ToString() + "L12"].CALLAZA_p_ValueConverted =
                        base.CALLAZA_p_Items["CALLAZA_ES" + callaza_a_iIndex.ToString() + "L22"].CALLAZA_p_ValueConverted;
                    base.CALLAZA_p_Items["CALLAZA_ES" + callaza_a_iIndex.ToString() + "L21"].CALLAZA_p_ValueConverted = "";
                    base.CALLAZA_p_Items["CALLAZA_ES" + callaza_a_iIndex.ToString() + "L22"].CALLAZA_p_ValueConverted = "";
                    // The row now shows the valid label and its register button is disabled, so
                    // this form cannot register the same row twice.
                    base.CALLAZA_p_Items["CALLAZA_ES" + callaza_a_iIndex.ToString() + "P"].CALLAZA_p_ValueConverted = callaza_i_sPlatny;
                    base.CALLAZA_p_Items["CALLAZA_BS" + callaza_a_iIndex.ToString() + "I"].CALLAZA_p_SboItem.Enabled = false;

                    callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(
                        callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_RegistryLicenceKey_01");
                    base.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");

                    // The module message appears as a second box only when modules were written.
                    if (callaza_l_sMsg != "")
                    {
                        base.CALLAZA_p_SboApplication.MessageBox(callaza_l_sMsg, 1, "", "", "");
                    }
                }
                else
                {
                    callaza_l_clsSegment.CALLAZA_m_UseDemoSettingT();

                    callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(
                        callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_RegistryLicenceKey_02");
                    base.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                }

                // The menu is refreshed after both outcomes.
                callaza_l_clsSegment.CALLAZA_m_RefreshMenu();
            }
            catch (Exception callaza_e_GN)
            {
                // Any error, including one rethrown from module registration, ends here as a
                // message box.
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_e_GN.Message, 1, "OK", "", "");
            }
        }

        //zápis modulů licence
        private string CALLAZA_m_RegistryModuls(CALLAZA.Base.AddOn.CALLAZA_AddOn callaza_a_clsSegment, DataRow[] callaza_a_drcLicM)
        {
            // An empty return tells the caller that no modules were written and no message should
            // be shown.
            string callaza_l_sMsg = "";

            try
            {
                // A null or empty array skips both the writes and the message.
                if (callaza_a_drcLicM != null && callaza_a_drcLicM.Length > 0)
                {
                    // One list is reused for every row: it is cleared, refilled with code, subcode
                    // and reg in that order, and then passed to the business object.
                    ArrayList callaza_l_alMR = new ArrayList();

                    foreach (DataRow callaza_l_drMR in callaza_a_drcLicM)
                    {
                        callaza_l_alMR.Clear();

                        callaza_l_alMR.Add(callaza_l_drMR["code"]);
                        callaza_l_alMR.Add(callaza_l_drMR["subcode"]);
                        callaza_l_alMR.Add(callaza_l_drMR["reg"]);

                        callaza_a_clsSegment.CALLAZA_p_Bussiness.CALLAZA_m_RegistryModuls(callaza_l_alMR);
                    }

                    callaza_l_sMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(
                        callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_RegistryModuls_01");
                    // The %par1% placeholder in the localized text becomes a line break.
                    callaza_l_sMsg = callaza_l_sMsg.Replace("%par1%", "\r\n");
                }
            }
            catch (Exception callaza_e_GN)
            {
                // Rethrown to CALLAZA_m_RegistryLicenceKey, which shows it as a message box.
                throw callaza_e_GN;
            }
            return callaza_l_sMsg;
        }


        //žádost o licenci bez zmocnění
        private void CALLAZA_m_LicenceRequest()
        {
            try
            {
                // Per-row result, reset to false for each checked row before its dates are tested.
                bool callaza_l_bOK = false;
                // callaza_l_iOK counts checked rows of OK segments, and callaza_l_iOKTEST counts
                // those whose dates pass the check.
                int callaza_l_iOK = 0;
                int callaza_l_iOKTEST = 0;

                string callaza_l_sIndex = "";
                // Today's date in the form's SQL text format, compared as an integer with the
                // typed dates.
                string callaza_l_sDate1 = CALLAZA_p_Bussiness.CALLAZA_m_GetCurrentDateForSQL(false);
                string callaza_l_sDATE1 = "";
                string callaza_l_sDATE2 = "";


                // Rows whose segment is not OK are skipped entirely, so their TESTOK, DATE1 and
                // DATE2 keep their previous values.
                foreach (Hashtable callaza_l_htWork in callaza_i_alWork)
                {
                    if ((bool)callaza_l_htWork["OK"])
                    {
                        callaza_l_sIndex = callaza_l_htWork["INDEX"].ToString();

                        if (((SAPbouiCOM.CheckBox)base.CALLAZA_p_Items["CALLAZA_OS" + callaza_l_sIndex + "R"].CALLAZA_p_SboCheckBox).Checked)
                        {
                            callaza_l_iOK++;

                            callaza_l_bOK = false;
                            callaza_l_sDATE1 = base.CALLAZA_p_Items["CALLAZA_ES" + callaza_l_sIndex + "L21"].CALLAZA_p_ValueConverted;
                            callaza_l_sDATE2 = base.CALLAZA_p_Items["CALLAZA_ES" + callaza_l_sIndex + "L22"].CALLAZA_p_ValueConverted;
                            // A row passes when both dates are filled, the end is not before the
                            // start and the end is after today. With today as 100, start 90 and
                            // end 150 pass; end 80 fails as before the start, and end 95 fails as
                            // not after today.
                            if (callaza_l_sDATE1 != "" && callaza_l_sDATE2 != "")
                            {
                                if (base.CALLAZA_m_ParseInt(callaza_l_sDATE2) >= base.CALLAZA_m_ParseInt(callaza_l_sDATE1))
                                {
                                    if (base.CALLAZA_m_ParseInt(callaza_l_sDATE2) > base.CALLAZA_m_ParseInt(callaza_l_sDate1))
                                    {
                                        callaza_l_bOK = true;
                                    }
                                }
                            }

                            if (callaza_l_bOK)
                            {
                                // The passing dates are kept in the row table, which
                                // CALLAZA_FDLICRX receives through the shared list.
                                callaza_l_htWork["TESTOK"] = true;
                                callaza_l_htWork["DATE1"] = callaza_l_sDATE1;
                                callaza_l_htWork["DATE2"] = callaza_l_sDATE2;
                                callaza_l_iOKTEST++;
                            }
                            else
                            {
                                // A failed row has its earlier dates cleared, so stale values from
                                // a previous request do not remain.
                                callaza_l_htWork["TESTOK"] = false;
                                callaza_l_htWork["DATE1"] = "";
                                callaza_l_htWork["DATE2"] = "";
                            }
                        }
                        else
                        {
                            callaza_l_htWork["TESTOK"] = false;
                            callaza_l_htWork["DATE1"] = "";
                            callaza_l_htWork["DATE2"] = "";
                        }
                    }
                }

                // The next form opens only when at least one row is checked and every checked row
                // passed. For example, three checked rows with two passing gives message _02.
                if (callaza_l_iOK > 0 && callaza_l_iOKTEST == callaza_l_iOK)
                {
                    // Cleared first, so only the current "WORK" entry is present and Add does not
                    // meet a duplicate key.
                    callaza_i_htParamsForFDLICRX.Clear();

                    callaza_i_htParamsForFDLICRX.Add("WORK", callaza_i_alWork);

                    // Created with this form as parent, after the parameters are in place.
                    CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FDLICRX", this, true);
                }
                else if (callaza_l_iOK == 0)
                {
                    // No row of an OK segment was checked.
                    callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(
                        callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_LicenceRequest_01");
                    CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");
                }
                else
                {
                    // At least one checked row failed the date check.
                    callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(
                        callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_LicenceRequest_02");
                    CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");
                }
            }
            catch (Exception callaza_e_GN)
            {
                // Errors during the check or while creating the form are shown in a box and do not
                // leave this method.
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_e_GN.Message, 1, "", "", "");
            }
        }
    }
}

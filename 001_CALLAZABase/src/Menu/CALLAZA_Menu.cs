using System;
using CALLAZA.Base.AddOn;
using SAPbouiCOM;

namespace CALLAZA.Base.Menu
{
    /// <summary>
    /// Base class of a Menu
    /// </summary>
    public class CALLAZA_Menu
    {
        #region Attributes

        /// <summary>
        /// Variable to hold name of menu
        /// </summary>
        private string callaza_i_sMenuUID;

        /// <summary>
        /// Variable to hold filename of menu xml file
        /// </summary>
        private string callaza_i_sMenuFileName = "";

        /// <summary>
        /// Variable to hold schema XML-filename
        /// </summary>
        private string callaza_i_sMenuSchema = "";

        /// <summary>
        /// Variable to hold AddOn object
        /// </summary>
        private CALLAZA_AddOn callaza_i_clsAddOn;

        #endregion

        #region Methods

        #region Public methods

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="callaza_a_clsAddOn">AddOn object</param>
        /// <param name="callaza_a_sMenuName">Menu file</param>
        public CALLAZA_Menu(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sMenuName)
        {
            callaza_i_clsAddOn = callaza_a_clsAddOn;
            callaza_i_sMenuUID = callaza_a_sMenuName;
            // Runs the virtual hooks from the constructor, so overrides execute before a derived
            // constructor's body.
            CALLAZA_m_Initialize();
        }

        /// <summary>
        /// Initialize the Menu
        /// </summary>
        private void CALLAZA_m_Initialize()
        {
            // For example, directory "M\", UID "Main", CLCReq "SK" and extension ".xml" give
            // "M\Main_SK.xml"; the schema name has no CLCReq part.
            callaza_i_sMenuFileName = callaza_i_clsAddOn.CALLAZA_p_MenuDirectoryPath + callaza_i_sMenuUID + "_" + callaza_i_clsAddOn.CALLAZA_p_CLCReq + callaza_i_clsAddOn.CALLAZA_p_MenuExtension;
            callaza_i_sMenuSchema = callaza_i_clsAddOn.CALLAZA_p_SchemaDirectoryPath + callaza_i_sMenuUID + callaza_i_clsAddOn.CALLAZA_p_SchemaExtension;
            CALLAZA_m_SetMenuInfoGroups();
            CALLAZA_m_LoadCallazaMenu();
        }

        public string CALLAZA_p_MenuUID => callaza_i_sMenuUID;

        public string CALLAZA_p_MenuFileName => callaza_i_sMenuFileName;

        public string CALLAZA_p_MenuSchema => callaza_i_sMenuSchema;

        /// <summary>
        /// AddOn object's property
        /// </summary>
        public virtual CALLAZA_AddOn CALLAZA_p_AddOn => callaza_i_clsAddOn;

        /// <summary>
        /// Bussiness class's property
        /// </summary>
        public virtual object CALLAZA_p_Bussiness => null;

        /// <summary>
        /// Handle Menu SBO Event
        /// </summary>
        /// <param name="pVal">Values attach to Menu SBO Event</param>
        /// <param name="BubbleEvent"></param>
        public void CALLAZA_m_HandleMenuEvent(ref MenuEvent pVal, out bool BubbleEvent)
        {
            try
            {
                // The SBO event fires twice, before and after the action; each phase goes to its
                // own overridable handler.
                if (pVal.BeforeAction)
                {
                    CALLAZA_m_MenuEvent_BeforeActionTRUE(ref pVal, out BubbleEvent);
                }
                else
                {
                    CALLAZA_m_MenuEvent_BeforeActionFALSE(ref pVal, out BubbleEvent);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are rethrown with a prefix, so BubbleEvent is never left as set by a
                // handler that failed.
                throw new Exception("CALLAZA_Menu :: HandleMenuEvent :: " + ex.Message);
            }
        }


        public virtual void CALLAZA_m_SetMenuInfoGroups()
        {
        }

        /// <summary>
        /// Add Menu
        /// </summary>
        public virtual void CALLAZA_m_LoadCallazaMenu()
        {
        }

        /// <summary>
        /// Add Extended Menu
        /// </summary>
        public virtual void CALLAZA_m_LoadCallazaExtendedMenu()
        {
        }

        /// <summary>
        /// Remove Menu
        /// </summary>
        public virtual void CALLAZA_m_UnLoadCallazaMenu()
        {
        }

        /// <summary>
        /// Remove Extended Menu
        /// </summary>
        public virtual void CALLAZA_m_UnLoadCallazaExtendedMenu()
        {
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Handle Menu SBO Event - BeforeAction = TRUE
        /// </summary>
        /// <param name="pVal">Values attach to Menu SBO Event</param>
        /// <param name="BubbleEvent"></param>
        protected virtual void CALLAZA_m_MenuEvent_BeforeActionTRUE(ref MenuEvent pVal, out bool BubbleEvent)
        {
            // Default lets the event continue; overrides set false to cancel the menu action.
            BubbleEvent = true;
        }

        /// <summary>
        /// Handle Menu SBO Event - BeforeAction = FALSE
        /// </summary>
        /// <param name="pVal">Values attach to Menu SBO Event</param>
        /// <param name="BubbleEvent"></param>
        protected virtual void CALLAZA_m_MenuEvent_BeforeActionFALSE(ref MenuEvent pVal, out bool BubbleEvent)
        {
            BubbleEvent = true;
        }

        /// <summary>
        /// Freeze Menu
        /// </summary>
        /// <param name="bFreeze">True if it happens freeze</param>
        protected void CALLAZA_m_FreezeMenu(bool bFreeze)
        {
            // Gets the first instance of form type 169, which the freeze is applied to while menus
            // are changed.
            var callaza_l_sboForm = callaza_i_clsAddOn.CALLAZA_p_SboApplication.Forms.GetFormByTypeAndCount(169, 1);
            if (bFreeze)
                callaza_l_sboForm.Freeze(bFreeze);
            else
            {
                callaza_l_sboForm.Freeze(bFreeze);
                // Update after unfreezing makes the form redraw with the changes made while
                // frozen.
                callaza_l_sboForm.Update();
            }
        }

        /// <summary>
        /// Get Sap Business One's Module menu settings
        /// </summary>
        /// <returns>Menu object</returns>
        protected MenuItem CALLAZA_m_GetModuleMenu()
        {
            // "43520" is the UID of the main module menu, the usual parent for add-on menus.
            return callaza_i_clsAddOn.CALLAZA_p_SboApplication.Menus.Item("43520");
        }

        #endregion

        #endregion
    }
}

/*
 * Wraps each record navigation menu action (find, add, first, previous, next, last) so that
 * segment add-ons have their menu events unregistered before the base handler runs. The events are
 * then registered again on a background thread after a five-second delay. The waiting-thread field
 * is the only state shared between navigations. A new navigation aborts a still-sleeping thread,
 * so only the latest delay leads to re-registration.
 */
using System.Collections.Generic;
using CALLAZA.Base;
using CALLAZA.Base.AddOn;
using CALLAZA.Base.MainAddOn;
using System.Threading;

namespace CALLAZA.QUAMEZO
{
    public class CALLAZA_SAPFORM : Base.Form.CALLAZA_Form
    {
        private CALLAZA_MainAddOn callaza_i_clsMainAddOn = null;
        private CALLAZA_AddOn callaza_i_clsAddOn = null;
        /// <summary>
        /// Holds the pending re-registration thread. It is replaced by a new thread on every
        /// navigation.
        /// </summary>
        private System.Threading.Thread callaza_i_tWaitingThread = null;
        private string callaza_i_sErrMsg = string.Empty;

        public CALLAZA_SAPFORM(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, object callaza_a_ParentObject)
            : base(callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject)
        {
            callaza_i_clsAddOn = callaza_a_clsAddOn;
            // The owning add-on's main add-on is expected to be a CALLAZA_MainAddOn; any other
            // type throws here.
            callaza_i_clsMainAddOn = ((CALLAZA_MainAddOn)callaza_a_clsAddOn.CALLAZA_p_MainAddOn);
        }

        #region "Properties"
        public CALLAZA_AddOn CALLAZA_p_AddOn
        {
            get { return callaza_i_clsAddOn; }
        }

        public CALLAZA_Bussiness CALLAZA_p_Bussiness
        {
            get { return callaza_i_clsAddOn.CALLAZA_p_Bussiness; }
        }
        #endregion

        /// <summary>
        /// Each navigation override unregisters first and then calls the base. The base handling
        /// therefore runs while the segment add-ons' menu events are off.
        /// </summary>
        protected override void CALLAZA_m_RecordFind_BeforeActionTRUE(ref SAPbouiCOM.MenuEvent pVal, out bool BubbleEvent)
        {
            CALLAZA_m_UnregistryMenuEventForSAPFORM();
            base.CALLAZA_m_RecordFind_BeforeActionTRUE(ref pVal, out BubbleEvent);
        }

        protected override void CALLAZA_m_RecordAdd_BeforeActionTRUE(ref SAPbouiCOM.MenuEvent pVal, out bool BubbleEvent)
        {
            CALLAZA_m_UnregistryMenuEventForSAPFORM();
            base.CALLAZA_m_RecordAdd_BeforeActionTRUE(ref pVal, out BubbleEvent);
        }

        protected override void CALLAZA_m_RecordFirst_BeforeActionTRUE(ref SAPbouiCOM.MenuEvent pVal, out bool BubbleEvent)
        {
            CALLAZA_m_UnregistryMenuEventForSAPFORM();
            base.CALLAZA_m_RecordFirst_BeforeActionTRUE(ref pVal, out BubbleEvent);
        }

        protected override void CALLAZA_m_RecordPrevious_BeforeActionTRUE(ref SAPbouiCOM.MenuEvent pVal, out bool BubbleEvent)
        {
            CALLAZA_m_UnregistryMenuEventForSAPFORM();
            base.CALLAZA_m_RecordPrevious_BeforeActionTRUE(ref pVal, out BubbleEvent);
        }

        protected override void CALLAZA_m_RecordNext_BeforeActionTRUE(ref SAPbouiCOM.MenuEvent pVal, out bool BubbleEvent)
        {
            CALLAZA_m_UnregistryMenuEventForSAPFORM();
            base.CALLAZA_m_RecordNext_BeforeActionTRUE(ref pVal, out BubbleEvent);
        }

        protected override void CALLAZA_m_RecordLast_BeforeActionTRUE(ref SAPbouiCOM.MenuEvent pVal, out bool BubbleEvent)
        {
            CALLAZA_m_UnregistryMenuEventForSAPFORM();
            base.CALLAZA_m_RecordLast_BeforeActionTRUE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// Unregisters the segment add-ons' menu events synchronously. It then starts the delayed
        /// thread that registers them again.
        /// </summary>
        private void CALLAZA_m_UnregistryMenuEventForSAPFORM()
        {
            // Aborts a thread still sleeping from an earlier navigation, so its re-registration
            // cannot fire after events are removed again. Rapid repeated navigation keeps pushing
            // the re-registration later.
            if (callaza_i_tWaitingThread != null && callaza_i_tWaitingThread.IsAlive)
            {
                callaza_i_tWaitingThread.Abort();
            }

            if (callaza_i_clsMainAddOn.CALLAZA_p_Segments.Count > 0)
            {
                Base.AddOn.CALLAZA_AddOn callaza_l_clsAddOn;

                foreach (KeyValuePair<string, List<CALLAZA_Segment>> callaza_l_Segment in callaza_i_clsMainAddOn.CALLAZA_p_Segments)
                {
                    // Only the first segment of each list supplies the add-on, so each list must
                    // hold at least one entry; an empty list throws here.
                    callaza_l_clsAddOn = callaza_l_Segment.Value[0].CALLAZA_p_Class;

                    // Uses the same test as the re-registration loop. If these flags do not change
                    // during the delay, the add-ons unregistered here are the ones registered
                    // again later.
                    if (callaza_i_clsMainAddOn.CALLAZA_p_AddOnAllOK && callaza_l_clsAddOn.CALLAZA_p_AddOnActive && !callaza_l_clsAddOn.CALLAZA_p_RegisteredToolBarEventForSAPFORM)
                    {
                        callaza_l_clsAddOn.CALLAZA_m_UnRegistryEvents(callaza_l_clsAddOn.CALLAZA_p_RegisteredMenuEvent);
                    }
                }
            }

            callaza_i_tWaitingThread = new System.Threading.Thread(CALLAZA_m_RegistryMenuEventForSAPFORM);

            // The apartment state must be set before Start. STA is the apartment used for the
            // COM-based SAPbouiCOM calls made from the new thread.
            callaza_i_tWaitingThread.SetApartmentState(System.Threading.ApartmentState.STA);

            callaza_i_tWaitingThread.Start();
        }

        /// <summary>
        /// Runs on the background thread and reads the main add-on's segment collection without any
        /// locking.
        /// </summary>
        private void CALLAZA_m_RegistryMenuEventForSAPFORM()
        {
            // Delays for 5000 ms, so events come back no sooner than five seconds after the
            // navigation started.
            System.Threading.Thread.Sleep(5000);

            if (callaza_i_clsMainAddOn.CALLAZA_p_Segments.Count > 0)
            {
                Base.AddOn.CALLAZA_AddOn callaza_l_clsAddOn;

                foreach (KeyValuePair<string, List<CALLAZA_Segment>> callaza_l_Segment in callaza_i_clsMainAddOn.CALLAZA_p_Segments)
                {
                    callaza_l_clsAddOn = callaza_l_Segment.Value[0].CALLAZA_p_Class;

                    if (callaza_i_clsMainAddOn.CALLAZA_p_AddOnAllOK && callaza_l_clsAddOn.CALLAZA_p_AddOnActive && !callaza_l_clsAddOn.CALLAZA_p_RegisteredToolBarEventForSAPFORM)
                    {
                        callaza_l_clsAddOn.CALLAZA_m_RegistryEvents(callaza_l_clsAddOn.CALLAZA_p_RegisteredMenuEvent);
                    }
                }
            }
        }
    }
}

/*
 * Builds the add-on's menu tree in the client from an XML file and routes clicks on its items to
 * forms. Load reads the menu file, decrypting it in mode "A" when CALLAZA_p_Sec is set, and parses
 * it into a DataSet. It then recursively creates items for the level1 rows in the message
 * language, reusing items that already exist. Items carrying the add-on prefix that are created
 * under a parent without it are recorded, so Unload can remove those subtrees in reverse order.
 * Three menu commands set a code, exposed through CALLAZA_p_KodCiselnika, before opening
 * CALLAZA_DBGENERX.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using CALLAZA.Base.Menu;

namespace CALLAZA.QUAMEZO
{
    /// <summary>
    /// Menu hlavneho add-onu: polozky zo suboru Menu\CALLAZA_SAPMENU_&lt;CLC&gt;.xml (tabulky level1..level6,
    /// stlpce id, lng, item, txt) pod modulovym menu 43520; otvara formulare licencii, nastaveni a databazy.
    /// </summary>
    public class CALLAZA_SAPMENUX : CALLAZA_Menu
    {
        #region Premenne triedy

        /// <summary>
        /// Kod, ktory menu nastavi pred otvorenim CALLAZA_DBGENERX: "A" aktivacia segmentov, "M" moduly, "U" upgrade.
        /// </summary>
        private string callaza_i_sKodCiselnika = "";

        /// <summary>
        /// Vlastne polozky (UID s prefixom add-onu) vytvorene priamo pod cudzou polozkou: parent a polozka.
        /// </summary>
        private ArrayList callaza_i_alMenus = new ArrayList();

        #endregion

        #region Konstruktory triedy

        public CALLAZA_SAPMENUX(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sMenuName) : base(callaza_a_clsAddOn, callaza_a_sMenuName)
        {
        }

        #endregion

        #region Properties

        // Zakladny konstruktor nacita menu skor ako telo tohto konstruktora, preto add-on berie zo zakladnej triedy.
        public new CALLAZA_AddOn CALLAZA_p_AddOn
        {
            // The cast holds when the object is built through this class's constructor, which
            // accepts only a CALLAZA_AddOn.
            get { return (CALLAZA_AddOn)base.CALLAZA_p_AddOn; }
        }

        public string CALLAZA_p_KodCiselnika
        {
            // This stays "" until one of the three code-setting menu items is clicked, and
            // afterwards keeps the last code set.
            get { return callaza_i_sKodCiselnika; }
        }

        #endregion

        #region Metody

        public override void CALLAZA_m_LoadCallazaMenu()
        {
            DataSet callaza_l_dsMenu = new DataSet();
            try
            {
                // The menu stays frozen during the bulk changes, and the finally block unfreezes
                // it even on error.
                CALLAZA_m_FreezeMenu(true);

                // subor menu je sifrovany (rezim "A"), ked je zapnuta bezpecnost
                FileStream callaza_l_fsSource = new FileStream(CALLAZA_p_MenuFileName, FileMode.Open, FileAccess.Read);
                // With security on, the stream is decrypted in mode "A"; otherwise it is read as
                // plain text.
                string callaza_l_sXml = CALLAZA_p_AddOn.CALLAZA_p_Sec ? CALLAZA_p_AddOn.CALLAZA_p_Bussiness.CALLAZA_p_GlobalCrypting.CALLAZA_m_DecryptDataG("A", callaza_l_fsSource) : new StreamReader(callaza_l_fsSource).ReadToEnd();
                callaza_l_fsSource.Close();
                // Schema inference turns nested elements into relations named parent_child, such
                // as "level1_level2", which CALLAZA_m_CreateMenu looks up.
                callaza_l_dsMenu.ReadXml(new StringReader(callaza_l_sXml), XmlReadMode.Auto);

                // Only top-level rows whose lng equals the message language are built, in order of
                // id.
                foreach (DataRow callaza_l_dr in callaza_l_dsMenu.Tables["level1"].Select("lng='" + CALLAZA_p_AddOn.CALLAZA_p_MessagesLng + "'", "id"))
                {
                    CALLAZA_m_CreateMenu(CALLAZA_m_GetModuleMenu(), callaza_l_dr, 1);
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                callaza_l_dsMenu.Dispose();
                CALLAZA_m_FreezeMenu(false);
            }
        }

        public override void CALLAZA_m_UnLoadCallazaMenu()
        {
            try
            {
                CALLAZA_m_FreezeMenu(true);
                // Recorded items are removed from the last to the first, the reverse of their
                // creation order.
                for (int i = callaza_i_alMenus.Count - 1; i > -1; i--)
                {
                    object[] callaza_l_aMenu = (object[])callaza_i_alMenus[i];
                    CALLAZA_m_DeleteMenuTree((SAPbouiCOM.MenuItem)callaza_l_aMenu[0], (SAPbouiCOM.MenuItem)callaza_l_aMenu[1]);
                }
                // The list is emptied so a later load starts recording from scratch.
                callaza_i_alMenus.Clear();
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                CALLAZA_m_FreezeMenu(false);
            }
        }

        /// <summary>
        /// Vytvori polozku a jej podpolozky (relacia levelN_levelN+1); existujuca polozka klienta sa pouzije ako parent.
        /// </summary>
        private void CALLAZA_m_CreateMenu(SAPbouiCOM.MenuItem callaza_a_sboParent, DataRow callaza_a_dr, int callaza_a_iLevel)
        {
            // For example, level 2 gives "level2_level3".
            string callaza_l_sRelation = "level" + callaza_a_iLevel + "_level" + (callaza_a_iLevel + 1);
            // The deepest level has no outgoing relation, so it gets an empty array and is treated
            // as a leaf.
            DataRow[] callaza_l_drChilds = callaza_a_dr.Table.DataSet.Relations.Contains(callaza_l_sRelation) ? callaza_a_dr.GetChildRows(callaza_l_sRelation) : new DataRow[0];
            string callaza_l_sUID = callaza_a_dr["item"].ToString();
            SAPbouiCOM.MenuItem callaza_l_sboMenuItem;

            // An existing item with this UID is reused as it is. It is not recorded, so Unload
            // never removes it, but children are still added beneath it.
            if (callaza_a_sboParent.SubMenus.Exists(callaza_l_sUID))
            {
                callaza_l_sboMenuItem = callaza_a_sboParent.SubMenus.Item(callaza_l_sUID);
            }
            else
            {
                // An item becomes a popup when it has child rows and a plain string item
                // otherwise. Passing the current count as the position appends it at the end.
                callaza_l_sboMenuItem = callaza_a_sboParent.SubMenus.Add(callaza_l_sUID, callaza_a_dr["txt"].ToString(), callaza_l_drChilds.Length > 0 ? SAPbouiCOM.BoMenuType.mt_POPUP : SAPbouiCOM.BoMenuType.mt_STRING, callaza_a_sboParent.SubMenus.Count);
                // Only boundary items are recorded, meaning items with the add-on prefix placed
                // under a parent without it. Items below them are removed as part of their
                // subtree.
                if (callaza_l_sUID.StartsWith(CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace + CALLAZA_p_AddOn.CALLAZA_p_AddOnCode) && !callaza_a_sboParent.UID.StartsWith(CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace + CALLAZA_p_AddOn.CALLAZA_p_AddOnCode))
                {
                    callaza_i_alMenus.Add(new object[] { callaza_a_sboParent, callaza_l_sboMenuItem });
                }
            }

            foreach (DataRow callaza_l_dr in callaza_l_drChilds)
            {
                CALLAZA_m_CreateMenu(callaza_l_sboMenuItem, callaza_l_dr, callaza_a_iLevel + 1);
            }
        }

        private void CALLAZA_m_DeleteMenuTree(SAPbouiCOM.MenuItem callaza_a_sboParent, SAPbouiCOM.MenuItem callaza_a_sboMenuItem)
        {
            SAPbouiCOM.Menus callaza_l_boChildMenus = null;
            try
            {
                // Reading SubMenus may throw for an item with no children; the list then stays
                // null.
                callaza_l_boChildMenus = callaza_a_sboMenuItem.SubMenus;
            }
            catch
            {
                //menuitem neobsahuje ziadne sub Items
            }
            if (callaza_l_boChildMenus != null)
            {
                // Children are deleted depth-first and backwards, because each removal shifts the
                // indexes of the items after it.
                for (int i = callaza_l_boChildMenus.Count - 1; i > -1; i--)
                {
                    CALLAZA_m_DeleteMenuTree(callaza_a_sboMenuItem, callaza_l_boChildMenus.Item(i));
                }
            }
            // The Exists check skips an item that is already gone from its parent.
            if (callaza_a_sboParent.SubMenus.Exists(callaza_a_sboMenuItem.UID))
            {
                callaza_a_sboParent.SubMenus.RemoveEx(callaza_a_sboMenuItem.UID);
            }
        }

        protected override void CALLAZA_m_MenuEvent_BeforeActionTRUE(ref SAPbouiCOM.MenuEvent pVal, out bool BubbleEvent)
        {
            try
            {
                // Menu UIDs not listed here fall through untouched, and the base handler runs for
                // them too.
                switch (pVal.MenuUID)
                {
                    case "CALLAZA_AB_Licencie":
                        CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FDLICX", this);
                        break;
                    case "CALLAZA_AB_NastaveniaX":
                        CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FDNASX", this);
                        break;
                    case "CALLAZA_AB_NastaveniaXX":
                        CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FDNASXX", this);
                        break;
                    case "CALLAZA_AB_AktivaciaA":
                        // The code is set before the form is created, so it can be read while
                        // CALLAZA_DBGENERX is being built.
                        callaza_i_sKodCiselnika = "A";
                        CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_DBGENERX", this);
                        break;
                    case "CALLAZA_AB_ModulyM":
                        callaza_i_sKodCiselnika = "M";
                        CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_DBGENERX", this);
                        break;
                    case "CALLAZA_AB_UpgradeN":
                        callaza_i_sKodCiselnika = "U";
                        CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_DBGENERX", this);
                        break;
                }
            }
            catch (Exception)
            {
                //nic
            }

            // Exceptions above are swallowed, so this base call is always reached.
            base.CALLAZA_m_MenuEvent_BeforeActionTRUE(ref pVal, out BubbleEvent);
        }

        #endregion
    }
}

/*
 * Builds, checks and removes the add-on's entries in the SAPbouiCOM menu tree, and opens the
 * add-on's forms when those entries are clicked. CALLAZA_m_GetMenusDescription reads a menu XML
 * file, decrypted first when CALLAZA_p_Sec is set, into a Hashtable. Each entry maps a group's
 * main UID to a flat ArrayList with ten slots per menu item, stored depth-first. The load, unload
 * and extended load/unload overrides share that Hashtable and the module menu item, freeze the
 * menu around their work, and pick records by the info groups that CALLAZA_m_SetMenuInfoGroups
 * fills. CALLAZA_m_CreateMenus adds Normal and Licence items when the add-on is active, and
 * otherwise only Upgrade items with the ancestors that hold them; CALLAZA_m_CreateMenusExtended
 * later adds Extended items below the built menu. Clicks reach
 * CALLAZA_m_MenuEvent_BeforeActionTRUE, which checks the add-on state, sets shared fields such as
 * the code exposed by CALLAZA_p_KodCiselnika, and opens a form or starts a report thread.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CALLAZA.Base;
using CALLAZA.Base.AddOn;
using CALLAZA.Base.Menu;
using SAPbouiCOM;
using IsolationLevel = System.Data.IsolationLevel;

namespace CALLAZA.BANKA
{
    /// <summary>
    /// Trieda definujúca menu addonu
    /// </summary>
    public class CALLAZA_SAPMENU : CALLAZA_Menu
    {
        /// <summary>
        /// Add-on set in the constructor body. CALLAZA_m_EnabledMenuItem reads this field directly.
        /// Every other member reaches the add-on through CALLAZA_p_AddOn, which also works while
        /// the field is still null.
        /// </summary>
        private CALLAZA_AddOn callaza_i_clsAddOn;
        /// <summary>
        /// Parent item under which every group is created, searched and deleted. Each public load
        /// and unload method fetches it again through CALLAZA_m_GetModuleMenu before doing anything
        /// else. The private helpers read this field instead of taking a parameter, so they depend
        /// on the value set by the public method that called them.
        /// </summary>
        private SAPbouiCOM.MenuItem callaza_i_sboModuleMenuItem;
        /// <summary>
        /// Passed to CALLAZA_Lang.CALLAZA_m_GetErrMsgMenu as the form part of the message lookup,
        /// and used as the prefix of the messages shown when the report thread fails.
        /// </summary>
        private string callaza_i_sFormName = "CALLAZA_SAPMENU";
        /// <summary>
        /// Written only by CALLAZA_m_EnabledMenuItem, which builds the localized refusal message
        /// here and shows it at once.
        /// </summary>
        private string callaza_i_sErrMsg = string.Empty;

        /// <summary>
        /// Menu description read from the file. The key is the main UID returned by
        /// CALLAZA_m_GetMenuDescription and the value is an ArrayList of ten-slot records: slot 0
        /// level "1" to "6", slot 1 "STRING" or "POPUP", slot 2 UID, 3 caption, 4
        /// CALLAZA_e_MenuInfo, 5 image file name, 6 beforeitem UID, 7 modul, 8 submodul, 9 demo
        /// flag. Every loop in this class steps by 10 and reads these offsets from the record
        /// start. The table is replaced on each load and cleared on unload.
        /// </summary>
        private System.Collections.Hashtable callaza_i_htMenus = new System.Collections.Hashtable();
        /// <summary>
        /// Filter lists compared with slot 4 through ArrayList.Contains. All three stay empty until
        /// CALLAZA_m_SetMenuInfoGroups runs, and until then no record passes any group test, so
        /// nothing below level 1 would be built. Records in this list are the ones
        /// CALLAZA_m_CreateMenus builds while the add-on is active.
        /// </summary>
        private System.Collections.ArrayList callaza_i_alInfoNormal = new System.Collections.ArrayList();
        /// <summary>
        /// Records in this list are built only by CALLAZA_m_CreateMenusExtended and removed only by
        /// CALLAZA_m_DeleteMenusExtended.
        /// </summary>
        private System.Collections.ArrayList callaza_i_alInfoExtended = new System.Collections.ArrayList();
        /// <summary>
        /// When the add-on is not active, records in this list are the only ones built below level
        /// 1. CALLAZA_m_CreateMenusExtended leaves its level variables unchanged when it meets one
        /// of them.
        /// </summary>
        private System.Collections.ArrayList callaza_i_alInfoUpgrade = new System.Collections.ArrayList();

        /// <summary>
        /// Becomes true once CALLAZA_m_CreateMenusExtended meets a permitted Extended record.
        /// CALLAZA_m_LoadCallazaExtendedMenu skips creation while it is true. Both unload paths set
        /// it back to false, so the next extended load builds again.
        /// </summary>
        private bool callaza_i_bMenuUserExtended;
        /// <summary>
        /// Set by the click handler right before it opens a form that several menu entries share,
        /// for example "M", "P" or "D" for CALLAZA_FDPREC. It is never reset, so it keeps the value
        /// of the last such entry clicked.
        /// </summary>
        private string callaza_i_sKodCiselnika = "";
        /// <summary>
        /// Report name and location handed to the print thread. The click handler assigns them,
        /// together with the parameter table below, before starting the thread, and
        /// CALLAZA_m_ThreadTlac reads them only when the thread runs.
        /// </summary>
        private string callaza_i_sRptName = "";
        private string callaza_i_sRptLocation = "";

        /// <summary>
        /// Replaced by a new, empty Hashtable on each report click, so the report is started
        /// without parameters.
        /// </summary>
        private System.Collections.Hashtable callaza_i_htRptParams = new System.Collections.Hashtable();

        /// <summary>
        /// Konštruktor pre CALLAZA_Menu
        /// </summary>
        /// <param name="callaza_a_clsAddOn">CALLAZA_AddOn</param>
        /// <param name="callaza_a_sMenuName">Názov menu</param>
        public CALLAZA_SAPMENU(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sMenuName) : base(callaza_a_clsAddOn, callaza_a_sMenuName)
        {
            // Before this line CALLAZA_p_AddOn returns the base value cast to CALLAZA_AddOn. From
            // here on it returns this field.
            callaza_i_clsAddOn = callaza_a_clsAddOn;
        }

        /// <summary>
        /// The cast in the getter throws InvalidCastException if the base property holds an add-on
        /// of another type.
        /// </summary>
        public CALLAZA_AddOn CALLAZA_p_AddOn
        {
            // the base constructor loads the menu before this constructor's body sets the field
            get { return callaza_i_clsAddOn ?? (CALLAZA_AddOn)base.CALLAZA_p_AddOn; }
        }

        /// <summary>
        /// Shortcut to the add-on's business object. Only the CALLAZA_KB_HOBU click uses it; other
        /// members go through CALLAZA_p_AddOn.CALLAZA_p_Bussiness.
        /// </summary>
        public CALLAZA_Bussiness CALLAZA_p_Bussiness
        {
            get { return CALLAZA_p_AddOn.CALLAZA_p_Bussiness; }
        }

        /// <summary>
        /// Read by CALLAZA_m_ExistMenusExtended and written by the extended create and delete
        /// methods and by the unload. The setter is public, so code outside this class can also
        /// change whether the next extended load runs.
        /// </summary>
        public bool CALLAZA_p_MenuUserExtended
        {
            get { return callaza_i_bMenuUserExtended; }
            set { callaza_i_bMenuUserExtended = value; }
        }

        /// <summary>
        /// Read-only access to the code chosen by the last clicked entry. Forms are created with
        /// this menu object as argument, and this getter is the only way this class exposes the
        /// code.
        /// </summary>
        public string CALLAZA_p_KodCiselnika
        {
            get { return callaza_i_sKodCiselnika; }
        }

        /// <summary>
        /// Fills the three filter lists used by every create and delete method. Each call appends
        /// again, so a second call only adds duplicates, which do not change any Contains test. Any
        /// exception is passed on to the caller.
        /// </summary>
        public override void CALLAZA_m_SetMenuInfoGroups()
        {
            try
            {
                // Normal and Licence records are treated alike; both are built by
                // CALLAZA_m_CreateMenus while the add-on is active.
                callaza_i_alInfoNormal.Add(CALLAZA_e_MenuInfo.Normal);
                callaza_i_alInfoNormal.Add(CALLAZA_e_MenuInfo.Licence);

                callaza_i_alInfoExtended.Add(CALLAZA_e_MenuInfo.Extended);
                callaza_i_alInfoExtended.Add(CALLAZA_e_MenuInfo.LicenceExtended);

                callaza_i_alInfoUpgrade.Add(CALLAZA_e_MenuInfo.Upgrade);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Reads the menu file into callaza_i_htMenus and creates the menus only when none of the
        /// groups is found under the module menu. A second call therefore adds nothing, since every
        /// prefixed item from the first call is still present.
        /// </summary>
        public override void CALLAZA_m_LoadCallazaMenu()
        {
            try
            {
                // Frozen before any change. The finally block unfreezes again even when reading
                // the file or adding an item throws.
                CALLAZA_m_FreezeMenu(true);

                // Fetched on each call, because the helpers that follow use the field rather than
                // a parameter.
                callaza_i_sboModuleMenuItem = CALLAZA_m_GetModuleMenu();

                // The previous Hashtable is replaced, not merged, so groups from an earlier load
                // are forgotten from here on, including for later deletes.
                callaza_i_htMenus = CALLAZA_m_GetMenusDescription(CALLAZA_p_MenuFileName, CALLAZA_p_MenuSchema, CALLAZA_Lang.CALLAZA_p_MessagesLng);

                // CALLAZA_m_ExistMenus returns true if any one group is already in the menu; then
                // no group is created, not even those that are missing.
                if (!CALLAZA_m_ExistMenus())
                {
                    CALLAZA_m_CreateMenus();
                }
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
        /// Removes each group's items from the menu, clears the extended flag and empties
        /// callaza_i_htMenus. After this the extended load and unload find no groups until the file
        /// is loaded again.
        /// </summary>
        public override void CALLAZA_m_UnLoadCallazaMenu()
        {
            try
            {
                // Frozen for the whole removal; the finally block unfreezes even when a delete
                // throws.
                CALLAZA_m_FreezeMenu(true);

                callaza_i_sboModuleMenuItem = CALLAZA_m_GetModuleMenu();

                // Must run before the Clear below, because CALLAZA_m_DeleteMenus walks
                // callaza_i_htMenus to learn which UIDs to delete.
                CALLAZA_m_DeleteMenus();

                // The extended items go with their groups, so the flag is reset here to let the
                // next extended load run.
                CALLAZA_p_MenuUserExtended = false;

                callaza_i_htMenus.Clear();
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
        /// Metóda LoadCallazaExtendedMenu
        /// </summary>
        public override void CALLAZA_m_LoadCallazaExtendedMenu()
        {
            try
            {
                CALLAZA_m_FreezeMenu(true);

                // Refreshed for the same reason as in CALLAZA_m_LoadCallazaMenu: the helpers read
                // the field.
                callaza_i_sboModuleMenuItem = CALLAZA_m_GetModuleMenu();

                // Extended items hang below the base items, so they are only created when the base
                // menus exist. The flag stops another pass once an Extended record has been met.
                // When the file has no permitted Extended record the flag stays false, so each
                // call runs CALLAZA_m_CreateMenusExtended again; that method adds only items that
                // are missing.
                if (CALLAZA_m_ExistMenus() && !CALLAZA_m_ExistMenusExtended())
                {
                    CALLAZA_m_CreateMenusExtended();
                }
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
        /// Metóda UnLoadCallazaExtendedMenu
        /// </summary>
        public override void CALLAZA_m_UnLoadCallazaExtendedMenu()
        {
            try
            {
                CALLAZA_m_FreezeMenu(true);

                callaza_i_sboModuleMenuItem = CALLAZA_m_GetModuleMenu();

                // Removes the Extended and LicenceExtended records' items from every group;
                // CALLAZA_m_DeleteMenusExtended also resets the flag.
                CALLAZA_m_DeleteMenusExtended();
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
        /// Metóda vráti všetky menu ako hascable so zoznamom polí. 
        /// </summary>
        /// <param name="callaza_a_sXmlFilePath">Cesta k XML súboru s menu</param>
        /// <param name="callaza_a_sXmlSchemaPath">Cesta ku XML Schemme menu</param>
        /// <param name="callaza_a_sLng">Jazyk</param>
        /// <returns>Všetky menu načitané zo súboru ako hashtable</returns>
        private System.Collections.Hashtable CALLAZA_m_GetMenusDescription(string callaza_a_sXmlFilePath, string callaza_a_sXmlSchemaPath, string callaza_a_sLng)
        {
            // One entry per level1 row of the chosen language. It stays empty when the file has no
            // level1 table or no row for that language, and the empty table is returned rather
            // than an exception.
            System.Collections.Hashtable callaza_sh_htMenus = new System.Collections.Hashtable();

            // Name of the top table. The schema has to define tables level1 to level6 and
            // relations named level1_level2 through level5_level6, because
            // CALLAZA_m_GetMenuDescription follows those names.
            string callaza_sl_sLevel = "level1";
            System.Collections.ArrayList callaza_l_alMenu = new System.Collections.ArrayList();

            System.Data.DataSet callaza_l_dsMenuInfo = null;

            try
            {
                // Created before the inner try so that the finally block below can dispose it
                // whatever fails.
                callaza_l_dsMenuInfo = new System.Data.DataSet();

                try
                {
                    // When CALLAZA_p_Sec is set, the file is decrypted into a string first and parsed
                    // from memory. Otherwise it is read straight from disk. In both cases the
                    // schema is loaded before the data, so the columns and the level relations
                    // exist before the rows are read.
                    if (CALLAZA_p_AddOn.CALLAZA_p_Sec)
                    {
                        System.IO.FileStream callaza_l_fsSource = new System.IO.FileStream(callaza_a_sXmlFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);

                        string callaza_l_sDestination = CALLAZA_p_AddOn.CALLAZA_p_Bussiness.CALLAZA_p_GlobalCrypting.CALLAZA_m_DecryptDataG("A", callaza_l_fsSource);
                        // The decrypted text comes back as a whole string, and the file stream is
                        // closed before any parsing starts.
                        callaza_l_fsSource.Close();

                        callaza_l_dsMenuInfo.ReadXmlSchema(callaza_a_sXmlSchemaPath);

                        System.IO.StringReader strReaderXML = new System.IO.StringReader(callaza_l_sDestination);

                        // The DataSet already has a schema at this point, so Auto mode keeps the
                        // loaded tables and relations and does not infer new ones from the data.
                        callaza_l_dsMenuInfo.ReadXml(strReaderXML, XmlReadMode.Auto);
                        strReaderXML.Close();
                    }
                    else
                    {
                        callaza_l_dsMenuInfo.ReadXmlSchema(callaza_a_sXmlSchemaPath);
                        // Same order without decryption: schema first, then the data file read
                        // directly by path.
                        callaza_l_dsMenuInfo.ReadXml(callaza_a_sXmlFilePath);
                    }
                }
                catch
                {
                    // Any failure while reading, including a decrypt or schema error, reaches the
                    // caller only as this message naming both paths, whatever its real cause was.
                    throw new Exception("Menu File or Schema not found: " + callaza_a_sXmlFilePath + " / " + callaza_a_sXmlSchemaPath);
                }

                // Without a level1 table the file is reported as invalid in a message box, and the
                // method returns normally with an empty table.
                if (callaza_l_dsMenuInfo.Tables.Contains(callaza_sl_sLevel))
                {
                    string callaza_l_sMainMenuUID = "";
                    // Rows are filtered on the lng column and sorted by id. Each row becomes one
                    // group in the result.
                    System.Data.DataRow[] drs = callaza_l_dsMenuInfo.Tables[callaza_sl_sLevel].Select("lng='" + callaza_a_sLng + "'", "id");
                    if (drs.Length > 0)
                    {
                        foreach (System.Data.DataRow dr1 in drs)
                        {
                            // Flattens the row and all its descendants into one ArrayList. The out
                            // value is the first UID in that subtree that starts with prefix plus
                            // add-on code, or an empty string when none does.
                            callaza_l_alMenu = CALLAZA_m_GetMenuDescription(dr1, callaza_a_sLng, out callaza_l_sMainMenuUID);

                            // Hashtable.Add throws ArgumentException on a duplicate key. Two
                            // groups with the same main UID, or two groups with no prefixed UID
                            // (both keyed by an empty string), stop the whole load. Later loops
                            // enumerate the Hashtable, and that order need not follow the id order
                            // used above.
                            callaza_sh_htMenus.Add(callaza_l_sMainMenuUID, callaza_l_alMenu);
                        }
                    }
                    else
                    {
                        // The user is told the language is missing, and the empty table returned
                        // leads the load to create nothing.
                        CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox("Selected Language not found in Menu File!", 1, "", "", "");
                    }
                }
                else
                {
                    CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox("Invalid Menu File!", 1, "", "", "");
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                // The result holds values read through ItemArray, not DataRow references, so it
                // stays usable after the DataSet is disposed.
                if (callaza_l_dsMenuInfo != null)
                {
                    callaza_l_dsMenuInfo.Dispose();
                }
            }

            return callaza_sh_htMenus;
        }

        /// <summary>
        /// Metóda, ktorá zoradí a uloží načítané menu do arraylistu.
        /// </summary>
        /// <param name="callaza_a_drMenu">Menu načítané zo súboru</param>
        /// <param name="callaza_a_sLng">Jazyk</param>
        /// <param name="callaza_a_sMainMenu">UID prvej položky menu</param>
        /// <returns>Arraylist s menu</returns>
        private System.Collections.ArrayList CALLAZA_m_GetMenuDescription(System.Data.DataRow callaza_a_drMenu, string callaza_a_sLng, out string callaza_a_sMainMenu)
        {
            // Records are appended depth-first: a row, then each child row with its own subtree,
            // then the next child. The parent of any record is therefore the nearest earlier
            // record one level higher, which is what the level variables in the create methods
            // depend on.
            System.Collections.ArrayList callaza_l_alMenu = new System.Collections.ArrayList();
            callaza_a_sMainMenu = "";
            // Holds the level number written into slot 0. It goes up by one before each child loop
            // and down by one after it, so it always equals the depth of the rows being added.
            int i_level2;

            string callaza_sl_sLevel1 = "level1";
            string callaza_sl_sLevel2 = "level2";
            string callaza_sl_sLevel3 = "level3";
            string callaza_sl_sLevel4 = "level4";
            string callaza_sl_sLevel5 = "level5";
            string callaza_sl_sLevel6 = "level6";

            string callaza_l_sItem = "";

            try
            {
                i_level2 = 1;
                // The type slot gets the placeholder "par"; it is settled below, once it is known
                // whether the row has children.
                callaza_l_alMenu.Add(i_level2.ToString());
                callaza_l_alMenu.Add("par");
                // Columns are found by name. If the schema lacks one of item, txt, info, img,
                // beforeitem, modul, submodul or demo, Columns[...] gives null and the Ordinal
                // access throws.
                callaza_l_sItem = callaza_a_drMenu.ItemArray.GetValue(callaza_a_drMenu.Table.Columns["item"].Ordinal).ToString();
                // Keeps the first UID met that starts with prefix plus add-on code; once set,
                // later matches leave it unchanged. Example, writing P for prefix plus code: UIDs
                // visited as M1, P10, P20 give P10. The same test is repeated for every deeper
                // row.
                callaza_a_sMainMenu = (callaza_a_sMainMenu == "" && callaza_l_sItem.StartsWith(CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace + CALLAZA_p_AddOn.CALLAZA_p_AddOnCode))?callaza_l_sItem:callaza_a_sMainMenu;
                callaza_l_alMenu.Add(callaza_l_sItem);
                callaza_l_alMenu.Add(callaza_a_drMenu.ItemArray.GetValue(callaza_a_drMenu.Table.Columns["txt"].Ordinal));
                // Only the first character of info is used. An empty info value makes
                // CALLAZA_m_ConvertStringToMenuInfo throw, which ends the whole load.
                callaza_l_alMenu.Add(CALLAZA_m_ConvertStringToMenuInfo(callaza_a_drMenu.ItemArray.GetValue(callaza_a_drMenu.Table.Columns["info"].Ordinal).ToString()));
                callaza_l_alMenu.Add(callaza_a_drMenu.ItemArray.GetValue(callaza_a_drMenu.Table.Columns["img"].Ordinal));
                callaza_l_alMenu.Add(callaza_a_drMenu.ItemArray.GetValue(callaza_a_drMenu.Table.Columns["beforeitem"].Ordinal));
                callaza_l_alMenu.Add(callaza_a_drMenu.ItemArray.GetValue(callaza_a_drMenu.Table.Columns["modul"].Ordinal));
                callaza_l_alMenu.Add(callaza_a_drMenu.ItemArray.GetValue(callaza_a_drMenu.Table.Columns["submodul"].Ordinal));
                // The demo value is later compared with "Y", both for the caption suffix and for
                // the demo-mode permission.
                callaza_l_alMenu.Add(callaza_a_drMenu.ItemArray.GetValue(callaza_a_drMenu.Table.Columns["demo"].Ordinal));

                // Child rows of this row, found through the schema relation named level1_level2.
                System.Data.DataRow[] childRows = callaza_a_drMenu.GetChildRows(callaza_sl_sLevel1 + "_" + callaza_sl_sLevel2);
                // No children: the record just added becomes STRING. The scan checks slot 0 of
                // every record and rewrites any record at this level still marked "par". Only the
                // record just added can still carry "par", since each earlier record was settled
                // right after it was added.
                if (childRows.Length == 0)
                {
                    for (int i_count = 0; i_count < callaza_l_alMenu.Count; i_count += 10)
                    {
                        // The non-short-circuit & evaluates both comparisons; the result is the
                        // same as with &&.
                        if (callaza_l_alMenu[i_count].ToString()==i_level2.ToString() & callaza_l_alMenu[i_count+1].ToString()=="par")
                        {
                            callaza_l_alMenu[i_count + 1] = "STRING";
                        }
                    }
                }
                else
                {
                    // Has children: the record becomes POPUP, so that items can be added under it
                    // when the menu is built.
                    for (int i_count = 0; i_count < callaza_l_alMenu.Count; i_count += 10)
                    {
                        if (callaza_l_alMenu[i_count].ToString() == i_level2.ToString() & callaza_l_alMenu[i_count + 1].ToString() == "par")
                        {
                            callaza_l_alMenu[i_count + 1] = "POPUP";
                        }
                    }
                }

                // The children are one level deeper.
                i_level2 += 1;
                foreach (System.Data.DataRow dr2 in childRows)
                {
                    callaza_l_alMenu.Add(i_level2.ToString());
                    callaza_l_alMenu.Add("par");
                    callaza_l_sItem = dr2.ItemArray.GetValue(dr2.Table.Columns["item"].Ordinal).ToString();
                    callaza_a_sMainMenu = (callaza_a_sMainMenu == "" && callaza_l_sItem.StartsWith(CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace + CALLAZA_p_AddOn.CALLAZA_p_AddOnCode)) ? callaza_l_sItem : callaza_a_sMainMenu;
                    callaza_l_alMenu.Add(callaza_l_sItem);
                    callaza_l_alMenu.Add(dr2.ItemArray.GetValue(dr2.Table.Columns["txt"].Ordinal));
                    callaza_l_alMenu.Add(CALLAZA_m_ConvertStringToMenuInfo(dr2.ItemArray.GetValue(dr2.Table.Columns["info"].Ordinal).ToString()));
                    callaza_l_alMenu.Add(dr2.ItemArray.GetValue(dr2.Table.Columns["img"].Ordinal));
                    callaza_l_alMenu.Add(dr2.ItemArray.GetValue(dr2.Table.Columns["beforeitem"].Ordinal));
                    callaza_l_alMenu.Add(dr2.ItemArray.GetValue(dr2.Table.Columns["modul"].Ordinal));
                    callaza_l_alMenu.Add(dr2.ItemArray.GetValue(dr2.Table.Columns["submodul"].Ordinal));
                    callaza_l_alMenu.Add(dr2.ItemArray.GetValue(dr2.Table.Columns["demo"].Ordinal));

                    // The same steps one level down, following the level2_level3 relation. The
                    // pattern repeats down to level 6.
                    System.Data.DataRow[] childRowsLevel3 = dr2.GetChildRows(callaza_sl_sLevel2 + "_" + callaza_sl_sLevel3);
                    if (childRowsLevel3.Length == 0)
                    {
                        for (int i_count = 0; i_count < callaza_l_alMenu.Count; i_count += 10)
                        {
                            if (callaza_l_alMenu[i_count].ToString() == i_level2.ToString() & callaza_l_alMenu[i_count + 1].ToString() == "par")
                            {
                                callaza_l_alMenu[i_count + 1] = "STRING";
                            }
                        }
                    }
                    else
                    {
                        for (int i_count = 0; i_count < callaza_l_alMenu.Count; i_count += 10)
                        {
                            if (callaza_l_alMenu[i_count].ToString() == i_level2.ToString() & callaza_l_alMenu[i_count + 1].ToString() == "par")
                            {
                                callaza_l_alMenu[i_count + 1] = "POPUP";
                            }
                        }
                    }

                    // Level 3 rows of this level 2 row.
                    i_level2 += 1;
                    foreach (System.Data.DataRow dr3 in childRowsLevel3)
                    {
                        callaza_l_alMenu.Add(i_level2.ToString());
                        callaza_l_alMenu.Add("par");
                        callaza_l_sItem = dr3.ItemArray.GetValue(dr3.Table.Columns["item"].Ordinal).ToString();
                        callaza_a_sMainMenu = (callaza_a_sMainMenu == "" && callaza_l_sItem.StartsWith(CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace + CALLAZA_p_AddOn.CALLAZA_p_AddOnCode)) ? callaza_l_sItem : callaza_a_sMainMenu;
                        callaza_l_alMenu.Add(callaza_l_sItem);
                        callaza_l_alMenu.Add(dr3.ItemArray.GetValue(dr3.Table.Columns["txt"].Ordinal));
                        callaza_l_alMenu.Add(CALLAZA_m_ConvertStringToMenuInfo(dr3.ItemArray.GetValue(dr3.Table.Columns["info"].Ordinal).ToString()));
                        callaza_l_alMenu.Add(dr3.ItemArray.GetValue(dr3.Table.Columns["img"].Ordinal));
                        callaza_l_alMenu.Add(dr3.ItemArray.GetValue(dr3.Table.Columns["beforeitem"].Ordinal));
                        callaza_l_alMenu.Add(dr3.ItemArray.GetValue(dr3.Table.Columns["modul"].Ordinal));
                        callaza_l_alMenu.Add(dr3.ItemArray.GetValue(dr3.Table.Columns["submodul"].Ordinal));
                        callaza_l_alMenu.Add(dr3.ItemArray.GetValue(dr3.Table.Columns["demo"].Ordinal));

                        System.Data.DataRow[] childRowsLevel4 = dr3.GetChildRows(callaza_sl_sLevel3 + "_" + callaza_sl_sLevel4);
                        if (childRowsLevel4.Length == 0)
                        {
                            for (int i_count = 0; i_count < callaza_l_alMenu.Count; i_count += 10)
                            {
                                if (callaza_l_alMenu[i_count].ToString() == i_level2.ToString() & callaza_l_alMenu[i_count + 1].ToString() == "par")
                                {
                                    callaza_l_alMenu[i_count + 1] = "STRING";
                                }
                            }
                        }
                        else
                        {
                            for (int i_count = 0; i_count < callaza_l_alMenu.Count; i_count += 10)
                            {
                                if (callaza_l_alMenu[i_count].ToString() == i_level2.ToString() & callaza_l_alMenu[i_count + 1].ToString() == "par")
                                {
                                    callaza_l_alMenu[i_count + 1] = "POPUP";
                                }
                            }
                        }
 
                        // Level 4 rows of this level 3 row.
                        i_level2 += 1;
                        foreach (System.Data.DataRow dr4 in childRowsLevel4)
                        {
                            callaza_l_alMenu.Add(i_level2.ToString());
                            callaza_l_alMenu.Add("par");
                            callaza_l_sItem = dr4.ItemArray.GetValue(dr4.Table.Columns["item"].Ordinal).ToString();
                            callaza_a_sMainMenu = (callaza_a_sMainMenu == "" && callaza_l_sItem.StartsWith(CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace + CALLAZA_p_AddOn.CALLAZA_p_AddOnCode)) ? callaza_l_sItem : callaza_a_sMainMenu;
                            callaza_l_alMenu.Add(callaza_l_sItem);
                            callaza_l_alMenu.Add(dr4.ItemArray.GetValue(dr4.Table.Columns["txt"].Ordinal));
                            callaza_l_alMenu.Add(CALLAZA_m_ConvertStringToMenuInfo(dr4.ItemArray.GetValue(dr4.Table.Columns["info"].Ordinal).ToString()));
                            callaza_l_alMenu.Add(dr4.ItemArray.GetValue(dr4.Table.Columns["img"].Ordinal));
                            callaza_l_alMenu.Add(dr4.ItemArray.GetValue(dr4.Table.Columns["beforeitem"].Ordinal));
                            callaza_l_alMenu.Add(dr4.ItemArray.GetValue(dr4.Table.Columns["modul"].Ordinal));
                            callaza_l_alMenu.Add(dr4.ItemArray.GetValue(dr4.Table.Columns["submodul"].Ordinal));
                            callaza_l_alMenu.Add(dr4.ItemArray.GetValue(dr4.Table.Columns["demo"].Ordinal));

                            System.Data.DataRow[] childRowsLevel5 = dr4.GetChildRows(callaza_sl_sLevel4 + "_" + callaza_sl_sLevel5);
                            if (childRowsLevel5.Length == 0)
                            {
                                for (int i_count = 0; i_count < callaza_l_alMenu.Count; i_count += 10)
                                {
                                    if (callaza_l_alMenu[i_count].ToString() == i_level2.ToString() & callaza_l_alMenu[i_count + 1].ToString() == "par")
                                    {
                                        callaza_l_alMenu[i_count + 1] = "STRING";
                                    }
                                }
                            }
                            else
                            {
                                for (int i_count = 0; i_count < callaza_l_alMenu.Count; i_count += 10)
                                {
                                    if (callaza_l_alMenu[i_count].ToString() == i_level2.ToString() & callaza_l_alMenu[i_count + 1].ToString() == "par")
                                    {
                                        callaza_l_alMenu[i_count + 1] = "POPUP";
                                    }
                                }
                            }

                            // Level 5 rows of this level 4 row.
                            i_level2 += 1;
                            foreach (System.Data.DataRow dr5 in childRowsLevel5)
                            {
                                callaza_l_alMenu.Add(i_level2.ToString());
                                callaza_l_alMenu.Add("par");
                                callaza_l_sItem = dr5.ItemArray.GetValue(dr5.Table.Columns["item"].Ordinal).ToString();
                                callaza_a_sMainMenu = (callaza_a_sMainMenu == "" && callaza_l_sItem.StartsWith(CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace + CALLAZA_p_AddOn.CALLAZA_p_AddOnCode)) ? callaza_l_sItem : callaza_a_sMainMenu;
                                callaza_l_alMenu.Add(callaza_l_sItem);
                                callaza_l_alMenu.Add(dr5.ItemArray.GetValue(dr5.Table.Columns["txt"].Ordinal));
                                callaza_l_alMenu.Add(CALLAZA_m_ConvertStringToMenuInfo(dr5.ItemArray.GetValue(dr5.Table.Columns["info"].Ordinal).ToString()));
                                callaza_l_alMenu.Add(dr5.ItemArray.GetValue(dr5.Table.Columns["img"].Ordinal));
                                callaza_l_alMenu.Add(dr5.ItemArray.GetValue(dr5.Table.Columns["beforeitem"].Ordinal));
                                callaza_l_alMenu.Add(dr5.ItemArray.GetValue(dr5.Table.Columns["modul"].Ordinal));
                                callaza_l_alMenu.Add(dr5.ItemArray.GetValue(dr5.Table.Columns["submodul"].Ordinal));
                                callaza_l_alMenu.Add(dr5.ItemArray.GetValue(dr5.Table.Columns["demo"].Ordinal));

                                System.Data.DataRow[] childRowsLevel6 = dr5.GetChildRows(callaza_sl_sLevel5 + "_" + callaza_sl_sLevel6);
                                if (childRowsLevel6.Length == 0)
                                {
                                    for (int i_count = 0; i_count < callaza_l_alMenu.Count; i_count += 10)
                                    {
                                        if (callaza_l_alMenu[i_count].ToString() == i_level2.ToString() & callaza_l_alMenu[i_count + 1].ToString() == "par")
                                        {
                                            callaza_l_alMenu[i_count + 1] = "STRING";
                                        }
                                    }
                                }
                                else
                                {
                                    for (int i_count = 0; i_count < callaza_l_alMenu.Count; i_count += 10)
                                    {
                                        if (callaza_l_alMenu[i_count].ToString() == i_level2.ToString() & callaza_l_alMenu[i_count + 1].ToString() == "par")
                                        {
                                            callaza_l_alMenu[i_count + 1] = "POPUP";
                                        }
                                    }
                                }

                                i_level2 += 1;
                                // Level 6 is the deepest level read. No relation below it is
                                // followed, and its records are written directly as STRING with no
                                // placeholder.
                                foreach (System.Data.DataRow dr6 in childRowsLevel6)
                                {
                                    callaza_l_alMenu.Add(i_level2.ToString());
                                    callaza_l_alMenu.Add("STRING");
                                    callaza_l_sItem = dr6.ItemArray.GetValue(dr6.Table.Columns["item"].Ordinal).ToString();
                                    callaza_a_sMainMenu = (callaza_a_sMainMenu == "" && callaza_l_sItem.StartsWith(CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace + CALLAZA_p_AddOn.CALLAZA_p_AddOnCode)) ? callaza_l_sItem : callaza_a_sMainMenu;
                                    callaza_l_alMenu.Add(callaza_l_sItem);
                                    callaza_l_alMenu.Add(dr6.ItemArray.GetValue(dr6.Table.Columns["txt"].Ordinal));
                                    callaza_l_alMenu.Add(CALLAZA_m_ConvertStringToMenuInfo(dr6.ItemArray.GetValue(dr6.Table.Columns["info"].Ordinal).ToString()));
                                    callaza_l_alMenu.Add(dr6.ItemArray.GetValue(dr6.Table.Columns["img"].Ordinal));
                                    callaza_l_alMenu.Add(dr6.ItemArray.GetValue(dr6.Table.Columns["beforeitem"].Ordinal));
                                    callaza_l_alMenu.Add(dr6.ItemArray.GetValue(dr6.Table.Columns["modul"].Ordinal));
                                    callaza_l_alMenu.Add(dr6.ItemArray.GetValue(dr6.Table.Columns["submodul"].Ordinal));
                                    callaza_l_alMenu.Add(dr6.ItemArray.GetValue(dr6.Table.Columns["demo"].Ordinal));
                                }

                                // Each decrement undoes the increment made before the matching
                                // child loop, so i_level2 is back at the parent depth before the
                                // next sibling is added.
                                i_level2 -= 1;
                            }

                            i_level2 -= 1;
                        }

                        i_level2 -= 1;
                    }

                    i_level2 -= 1;
                }

                i_level2 -= 1;
            }
            catch (Exception exc)
            {
                throw exc;
            }

            // Example: a level1 row with two level2 children, where the first child has one level3
            // child, gives four records in 40 slots. Slot 0 reads "1", "2", "3", "2" and slot 1
            // reads "POPUP", "POPUP", "STRING", "STRING".
            return callaza_l_alMenu;
        }

        /// <summary>
        /// Metóda, ktorá mení znaky menu infa na CALLAZA_e_MenuInfo
        /// </summary>
        /// <param name="callaza_a_sString">String info menu</param>
        /// <returns>CALLAZA_e_MenuInfo (Normal, Licence, Extended, LicenceExtended, Upgrade)</returns>
        private CALLAZA_e_MenuInfo CALLAZA_m_ConvertStringToMenuInfo(string callaza_a_sString)
        {
            // A char converts to its UTF-16 code, so the enum values have to be declared as
            // character codes. For example "Ab" yields the value 65 taken from 'A'; any further
            // characters are ignored. An empty string throws IndexOutOfRangeException.
            return (CALLAZA_e_MenuInfo)callaza_a_sString.ToCharArray()[0];
        }

        /// <summary>
        /// True when at least one group is found under the module menu by
        /// CALLAZA_m_ExistSelectedChilds. A group counts as found when an item whose UID starts
        /// with the group key is reached.
        /// </summary>
        private bool CALLAZA_m_ExistMenus()
        {
            bool b_isExist = false;

            int i_exists = 0;
            try
            {
                foreach (DictionaryEntry callaza_l_deMenu in callaza_i_htMenus)
                {
                    b_isExist = CALLAZA_m_ExistSelectedChilds(callaza_i_sboModuleMenuItem, callaza_l_deMenu);
                    i_exists += (b_isExist?1:0);
                }
            }
            catch
            {
                //nič
            }

            // Any exception in the loop ends the search and is ignored. Groups counted before it
            // still make the result true; otherwise the result is false, and the load then tries
            // to create the menus.
            b_isExist = i_exists > 0;

            return b_isExist;
        }

        /// <summary>
        /// Reports only the flag; no menu item is inspected.
        /// </summary>
        private bool CALLAZA_m_ExistMenusExtended()
        {
            return CALLAZA_p_MenuUserExtended;
        }

        /// <summary>
        /// Searches the tree below the given parent for an item whose UID starts with the group
        /// key. Only children whose UID also appears in the group's ArrayList are looked at. Listed
        /// popups that do not match are collected and searched after the whole level has been
        /// scanned, so the walk goes down one level at a time and follows listed popups only.
        /// </summary>
        private bool CALLAZA_m_ExistSelectedChilds(SAPbouiCOM.MenuItem callaza_a_sboParentMenuItem, System.Collections.DictionaryEntry callaza_a_deMenu)
        {
            bool b_is_exist = false;

            // An empty key matches every UID, since IndexOf of an empty string returns 0.
            string dsMenuInfo_menuUID = callaza_a_deMenu.Key.ToString();
            System.Collections.ArrayList dsMenuInfo_menus = (System.Collections.ArrayList)callaza_a_deMenu.Value;

            string s_UID = callaza_a_sboParentMenuItem.UID;
            System.Collections.ArrayList callaza_l_alSubMenus = new System.Collections.ArrayList();

            foreach (SAPbouiCOM.MenuItem callaza_l_boMenuItem in callaza_a_sboParentMenuItem.SubMenus)
            {
                string uid = callaza_l_boMenuItem.UID;
                
                // ArrayList.Contains compares the UID with every slot of every record, so a UID
                // equal to some caption or file name in the group also passes this test.
                if (dsMenuInfo_menus.Contains(uid))
                {
                    // IndexOf(key, 0) == 0 is a prefix test: key P10 matches P10 and also P10A.
                    if (callaza_l_boMenuItem.UID.IndexOf(dsMenuInfo_menuUID, 0) == 0)
                    {
                        return true;
                    }
                    else
                    {
                        if (callaza_l_boMenuItem.Type == SAPbouiCOM.BoMenuType.mt_POPUP)
                        {
                            callaza_l_alSubMenus.Add(callaza_l_boMenuItem);
                        }
                    }
                }
            }

            // Descends into each collected popup; the first match found anywhere ends the whole
            // search.
            foreach (SAPbouiCOM.MenuItem callaza_l_boMenuItem in callaza_l_alSubMenus)
            {
                if (CALLAZA_m_ExistSelectedChilds(callaza_l_boMenuItem, callaza_a_deMenu))
                {
                    return true;
                }
            }

            // False when no match was found at this level or under any listed popup.
            return b_is_exist;
        }

        /// <summary>
        /// For each group, deletes every item under the module menu, or under listed popups, whose
        /// UID starts with the group key, together with its subtree.
        /// </summary>
        private void CALLAZA_m_DeleteMenus()
        {
            try
            {
                foreach (DictionaryEntry callaza_l_deMenu in callaza_i_htMenus)
                {
                    // Uses the same walk and matching rules as CALLAZA_m_ExistSelectedChilds.
                    CALLAZA_m_DeleteSelectedChilds(callaza_i_sboModuleMenuItem, callaza_l_deMenu);
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Removes the items of Extended and LicenceExtended records from every group, then clears
        /// the flag so that the next extended load builds them again.
        /// </summary>
        private void CALLAZA_m_DeleteMenusExtended()
        {
            try
            {
                foreach (DictionaryEntry callaza_l_deMenu in callaza_i_htMenus)
                {
                    CALLAZA_m_DeleteSelectedMenu(callaza_i_sboModuleMenuItem, callaza_l_deMenu, callaza_i_alInfoExtended);
                }

                // Set only after every group has been handled; if a delete throws, the flag keeps
                // its old value.
                CALLAZA_p_MenuUserExtended = false;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Removes an item and all its descendants from its parent, deepest items first.
        /// </summary>
        private void CALLAZA_m_DeleteMenuTree(SAPbouiCOM.MenuItem callaza_a_sboParentMenuItem, SAPbouiCOM.MenuItem callaza_a_sboMenuItem)
        {
            Menus callaza_l_boChildMenus = null;

            // Reading SubMenus is guarded. When it throws, the item is handled as one without
            // children and only the item itself is removed.
            try
            {
                callaza_l_boChildMenus = callaza_a_sboMenuItem.SubMenus;
            }
            catch
            {
                //menuitem neobsahuje žiadne sub Items
            }

            if (callaza_l_boChildMenus != null)
            {
                // Children are visited from the last index down, so removing one does not shift
                // the indexes still to be visited. With three children the order is 2, 1, 0.
                for(int i=callaza_l_boChildMenus.Count-1;i>-1;i--)
                {
                    SAPbouiCOM.MenuItem callaza_l_boMenu = callaza_l_boChildMenus.Item(i);

                    CALLAZA_m_DeleteMenuTree(callaza_a_sboMenuItem, callaza_l_boMenu);
                }

                // Removed from its parent only after all its children are gone.
                callaza_a_sboParentMenuItem.SubMenus.Remove(callaza_a_sboMenuItem);
            }
            else
            {
                callaza_a_sboParentMenuItem.SubMenus.Remove(callaza_a_sboMenuItem);
            }
        }

        /// <summary>
        /// Deletes the items of those records in one group whose info is in the given list. It
        /// searches the group's main item, which must be a direct child of the given parent, plus
        /// that item's children and grandchildren.
        /// </summary>
        private void CALLAZA_m_DeleteSelectedMenu(SAPbouiCOM.MenuItem callaza_a_sboParentMenuItem, System.Collections.DictionaryEntry callaza_a_deMenu, System.Collections.ArrayList callaza_a_alInfo)
        {
            System.Collections.ArrayList callaza_l_alMenu = new System.Collections.ArrayList();
            System.Collections.ArrayList callaza_l_alMenuSelected = new System.Collections.ArrayList();

            string callaza_l_sMenuUID = callaza_a_deMenu.Key.ToString();
            callaza_l_alMenu = (System.Collections.ArrayList)callaza_a_deMenu.Value;
            
            CALLAZA_e_MenuInfo callaza_l_eMenuInfo;
            // Collects the slot 2 UIDs of matching records. Example: a group whose third record is
            // its only Extended one gives a single UID, read from slot 22.
            for (int i = 0; i < callaza_l_alMenu.Count; i += 10)
            {
                callaza_l_eMenuInfo = (CALLAZA_e_MenuInfo)callaza_l_alMenu[i + 4];
                if (callaza_a_alInfo.Contains(callaza_l_eMenuInfo))
                {
                    callaza_l_alMenuSelected.Add(callaza_l_alMenu[i + 2]);
                }
            }

            // Nothing is looked up in the menu when the group has no matching record.
            if (callaza_l_alMenuSelected.Count > 0)
            {
                // The group key must name a direct child of the parent; the item is looked up by
                // that UID.
                SAPbouiCOM.MenuItem sboMenuItem = callaza_a_sboParentMenuItem.SubMenus.Item(callaza_l_sMenuUID);
                Menus callaza_l_boChildMenus = sboMenuItem.SubMenus;

                if (callaza_l_boChildMenus != null)
                {
                    // Reverse order, for the same reason as in CALLAZA_m_DeleteMenuTree.
                    for (int i = callaza_l_boChildMenus.Count - 1; i > -1; i--)
                    {
                        SAPbouiCOM.MenuItem callaza_l_boMenu = callaza_l_boChildMenus.Item(i);

                        if (callaza_l_alMenuSelected.Contains(callaza_l_boMenu.UID))
                        {
                            if (callaza_l_boMenu.Type == SAPbouiCOM.BoMenuType.mt_POPUP)
                            {
                                // A selected popup is removed together with its whole subtree.
                                CALLAZA_m_DeleteMenuTree(sboMenuItem, callaza_l_boMenu);
                            }
                            else
                            {
                                // A selected string item is removed by its UID.
                                sboMenuItem.SubMenus.RemoveEx(callaza_l_boMenu.UID);
                            }
                        }
                        else
                        {
                            // An unselected child is searched one more level down;
                            // CALLAZA_m_DeleteSelectedSubmenu goes no deeper than that.
                            CALLAZA_m_DeleteSelectedSubmenu(sboMenuItem, callaza_l_boMenu, callaza_l_alMenuSelected);
                        }
                    }
                }
                else
                {
                    // When the group item has no submenu collection, the item itself is removed if
                    // its own UID was selected.
                    if(callaza_l_alMenuSelected.Contains(sboMenuItem.UID))
                    {
                        callaza_a_sboParentMenuItem.SubMenus.Remove(sboMenuItem);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the selected children of one unselected item. Grandchildren of this item are not
        /// examined.
        /// </summary>
        private void CALLAZA_m_DeleteSelectedSubmenu(SAPbouiCOM.MenuItem callaza_a_sboParentMenuItem, SAPbouiCOM.MenuItem callaza_a_sboMenuItem, System.Collections.ArrayList callaza_a_alMenuSelected)
        {
            Menus callaza_l_boChildMenus = callaza_a_sboMenuItem.SubMenus;

            if (callaza_l_boChildMenus != null)
            {
                // Reverse order, so removals do not shift the indexes still to be read.
                for (int i = callaza_l_boChildMenus.Count - 1; i > -1; i--)
                {
                    SAPbouiCOM.MenuItem callaza_l_boMenu = callaza_l_boChildMenus.Item(i);

                    if (callaza_a_alMenuSelected.Contains(callaza_l_boMenu.UID))
                    {
                        if (callaza_l_boMenu.Type == SAPbouiCOM.BoMenuType.mt_POPUP)
                        {
                            CALLAZA_m_DeleteMenuTree(callaza_a_sboMenuItem, callaza_l_boMenu);
                        }
                        else
                        {
                            callaza_a_sboMenuItem.SubMenus.RemoveEx(callaza_l_boMenu.UID);
                        }
                    }
                }
            }
            else
            {
                // Without a submenu collection, the item is removed from its parent if its own UID
                // is selected.
                if (callaza_a_alMenuSelected.Contains(callaza_a_sboMenuItem.UID))
                {
                    callaza_a_sboParentMenuItem.SubMenus.Remove(callaza_a_sboMenuItem);
                }
            }
        }

        /// <summary>
        /// Same walk as CALLAZA_m_ExistSelectedChilds, but a matching child is removed with its
        /// subtree instead of ending the search, so every match at a level is deleted. Listed
        /// popups that do not match are searched afterwards.
        /// </summary>
        private void CALLAZA_m_DeleteSelectedChilds(SAPbouiCOM.MenuItem callaza_a_sboParentMenuItem, System.Collections.DictionaryEntry callaza_a_deMenu)
        {
            string callaza_l_sMenuUID = callaza_a_deMenu.Key.ToString();
            System.Collections.ArrayList callaza_l_alMenus = (System.Collections.ArrayList)callaza_a_deMenu.Value;

            System.Collections.ArrayList callaza_l_alchildItems = new System.Collections.ArrayList();

            string sParentUID = callaza_a_sboParentMenuItem.UID;

            // When the parent has no children the list below stays empty and no recursion happens.
            if (callaza_a_sboParentMenuItem.SubMenus.Count > 0)
            {
                foreach (SAPbouiCOM.MenuItem callaza_l_boChildMenu in callaza_a_sboParentMenuItem.SubMenus)
                {
                    string callaza_l_sChildUID = callaza_l_boChildMenu.UID;

                    if (callaza_l_alMenus.Contains(callaza_l_sChildUID))
                    {
                        if (callaza_l_boChildMenu.UID.IndexOf(callaza_l_sMenuUID, 0) == 0)
                        {
                            CALLAZA_m_DeleteMenuTree(callaza_a_sboParentMenuItem, callaza_l_boChildMenu);
                        }
                        else
                        {
                            if (callaza_l_boChildMenu.Type == SAPbouiCOM.BoMenuType.mt_POPUP)
                            {
                                callaza_l_alchildItems.Add(callaza_l_boChildMenu);
                            }
                        }
                    }
                }
            }

            // Popups are searched only after this level's loop has finished, using the list built
            // above.
            foreach (SAPbouiCOM.MenuItem callaza_l_boMenuItem in callaza_l_alchildItems)
            {
                CALLAZA_m_DeleteSelectedChilds(callaza_l_boMenuItem, callaza_a_deMenu);
            }
        }

        /// <summary>
        /// Builds the menu from callaza_i_htMenus, one group after another. Records are read in
        /// order, ten slots at a time. Each level keeps the last item created or found in its own
        /// variable, which becomes the parent of the next deeper record. With the add-on active
        /// every permitted Normal or Licence record is built; otherwise only Upgrade records are
        /// built, together with the ancestors they need.
        /// </summary>
        private void CALLAZA_m_CreateMenus()
        {
            try
            {
                // Parents by level in this method: level 1 is stored in sboMoveMenuItem, level 2
                // in sboLastMenu_0, level 3 in _1, level 4 in _2, level 5 in _3 and level 6 in _4.
                // The variables persist across groups, so a group starting below level 1 would
                // attach to the previous group's items.
                SAPbouiCOM.MenuItem sboLastMenu_0 = null;
                SAPbouiCOM.MenuItem sboLastMenu_1 = null;
                SAPbouiCOM.MenuItem sboLastMenu_2 = null;
                SAPbouiCOM.MenuItem sboLastMenu_3 = null;
                SAPbouiCOM.MenuItem sboLastMenu_4 = null;
                SAPbouiCOM.MenuItem sboMoveMenuItem = null;
                System.Collections.ArrayList dsMenuInfo_menu = new System.Collections.ArrayList();
                int i_MenuPosition = 0;
                string s_MenuCap = "";
                // Set for each record by CALLAZA_m_IsPermittedMenuItem; it starts as true.
                bool isRegister = true;
                CALLAZA_e_MenuInfo callaza_l_eMenuInfo;
                foreach (DictionaryEntry callaza_l_deMenu in callaza_i_htMenus)
                {
                    dsMenuInfo_menu = (System.Collections.ArrayList)callaza_l_deMenu.Value;

                    // The active state is read once per group. Inside this branch only records in
                    // the Normal list are handled.
                    if (CALLAZA_p_AddOn.CALLAZA_p_AddOnActive)
                    {
                        for (int i = 0; i < dsMenuInfo_menu.Count; i += 10)
                        {
                            callaza_l_eMenuInfo = (CALLAZA_e_MenuInfo)dsMenuInfo_menu[i+4];
                            // Extended and Upgrade records are passed over here. Their level
                            // variable keeps the last item set, so deeper records that are handled
                            // attach to that item.
                            if (callaza_i_alInfoNormal.Contains(callaza_l_eMenuInfo))
                            {
                                // Permission depends on module registration, or on the demo flag
                                // in demo mode.
                                isRegister = CALLAZA_m_IsPermittedMenuItem(ref dsMenuInfo_menu, i);

                                // Slot 0 holds the level as a string. A level other than "1" to
                                // "6" matches no case, and the record is neither created nor
                                // looked up.
                                switch (dsMenuInfo_menu[i].ToString())
                                {
                                    case "1": 
                                        // continue inside the switch moves the for loop to the
                                        // next record, so a refused item is neither created nor
                                        // looked up, and the level variable keeps its previous
                                        // item.
                                        if (!isRegister) continue;
                                        
                                        // Prefixed UIDs are always added, which relies on the
                                        // caller having found through CALLAZA_m_ExistMenus that
                                        // the group is absent. A UID without the prefix is added
                                        // only when the module menu has no child with that UID;
                                        // otherwise the existing item is reused as parent for the
                                        // level 2 records that follow.
                                        if (dsMenuInfo_menu[i + 2].ToString().StartsWith(CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace + CALLAZA_p_AddOn.CALLAZA_p_AddOnCode)
                                            || !callaza_i_sboModuleMenuItem.SubMenus.Exists(dsMenuInfo_menu[i + 2].ToString()))
                                        {
                                            // An empty beforeitem appends the new item at the end.
                                            // Otherwise CALLAZA_m_GetMenuItemPosition gives the
                                            // position right after the named item. Example:
                                            // children A, B, C and beforeitem B give position 2,
                                            // so the item lands between B and C.
                                            if (dsMenuInfo_menu[i + 6].ToString() == "")
                                            {
                                                i_MenuPosition = callaza_i_sboModuleMenuItem.SubMenus.Count;
                                            }
                                            else
                                            {
                                                i_MenuPosition = CALLAZA_m_GetMenuItemPosition(callaza_i_sboModuleMenuItem, dsMenuInfo_menu[i + 6].ToString());
                                                // A negative result means the named item was not
                                                // found, and the new item is appended at the end
                                                // instead.
                                                i_MenuPosition = (i_MenuPosition < 0) ? callaza_i_sboModuleMenuItem.SubMenus.Count : i_MenuPosition;
                                            }

                                            // Caption from slot 3, with the demo suffix decided by
                                            // slot 9.
                                            s_MenuCap = CALLAZA_m_SetMenuItemTxt(dsMenuInfo_menu[i + 2].ToString(), dsMenuInfo_menu[i + 3].ToString(), dsMenuInfo_menu[i + 9].ToString());
                                            // The type settled in CALLAZA_m_GetMenuDescription
                                            // decides whether the new item can hold children.
                                            if (dsMenuInfo_menu[i + 1].ToString() == "POPUP")
                                            {
                                                sboMoveMenuItem = callaza_i_sboModuleMenuItem.SubMenus.Add(dsMenuInfo_menu[i + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_POPUP, i_MenuPosition);
                                            }
                                            else
                                            {
                                                sboMoveMenuItem = callaza_i_sboModuleMenuItem.SubMenus.Add(dsMenuInfo_menu[i + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_STRING, i_MenuPosition);
                                            }

                                            // An image is set from slot 5 only when the file
                                            // exists.
                                            CALLAZA_m_SetMenuItemImage(sboMoveMenuItem, dsMenuInfo_menu, i);
                                        }
                                        else
                                        {
                                            // The existing item becomes the parent for the level 2
                                            // records that follow.
                                            sboMoveMenuItem = callaza_i_sboModuleMenuItem.SubMenus.Item(dsMenuInfo_menu[i + 2].ToString());
                                        }
                                        break;
                                    // Level 2 repeats the same steps with sboMoveMenuItem as
                                    // parent and sboLastMenu_0 as result. Levels 3 to 5 each move
                                    // one variable further down.
                                    case "2": 
                                        if (!isRegister) continue;

                                        if (dsMenuInfo_menu[i + 2].ToString().StartsWith(CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace + CALLAZA_p_AddOn.CALLAZA_p_AddOnCode)
                                            || !sboMoveMenuItem.SubMenus.Exists(dsMenuInfo_menu[i + 2].ToString()))
                                        {
                                            if (dsMenuInfo_menu[i + 6].ToString() == "")
                                            {
                                                i_MenuPosition = sboMoveMenuItem.SubMenus.Count;
                                            }
                                            else
                                            {
                                                i_MenuPosition = CALLAZA_m_GetMenuItemPosition(sboMoveMenuItem, dsMenuInfo_menu[i + 6].ToString());
                                                i_MenuPosition = (i_MenuPosition < 0) ? sboMoveMenuItem.SubMenus.Count : i_MenuPosition;
                                            }

                                            s_MenuCap = CALLAZA_m_SetMenuItemTxt(dsMenuInfo_menu[i + 2].ToString(), dsMenuInfo_menu[i + 3].ToString(), dsMenuInfo_menu[i + 9].ToString());
                                            if (dsMenuInfo_menu[i + 1].ToString() == "POPUP")
                                            {
                                                sboLastMenu_0 = sboMoveMenuItem.SubMenus.Add(dsMenuInfo_menu[i + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_POPUP, i_MenuPosition);
                                            }
                                            else
                                            {
                                                sboLastMenu_0 = sboMoveMenuItem.SubMenus.Add(dsMenuInfo_menu[i + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_STRING, i_MenuPosition);
                                            }

                                            CALLAZA_m_SetMenuItemImage(sboLastMenu_0, dsMenuInfo_menu, i);
                                        }
                                        else
                                        {
                                            sboLastMenu_0 = (sboMoveMenuItem.SubMenus).Item(dsMenuInfo_menu[i + 2].ToString());
                                        }
                                        break;
                                    // Level 3: parent sboLastMenu_0, result sboLastMenu_1.
                                    case "3": 
                                        if (!isRegister) continue;

                                        if (dsMenuInfo_menu[i + 2].ToString().StartsWith(CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace + CALLAZA_p_AddOn.CALLAZA_p_AddOnCode)
                                            || !sboLastMenu_0.SubMenus.Exists(dsMenuInfo_menu[i + 2].ToString()))
                                        {
                                            if (dsMenuInfo_menu[i + 6].ToString() == "")
                                            {
                                                i_MenuPosition = sboLastMenu_0.SubMenus.Count;
                                            }
                                            else
                                            {
                                                i_MenuPosition = CALLAZA_m_GetMenuItemPosition(sboLastMenu_0, dsMenuInfo_menu[i + 6].ToString());
                                                i_MenuPosition = (i_MenuPosition < 0) ? sboLastMenu_0.SubMenus.Count : i_MenuPosition;
                                            }

                                            s_MenuCap = CALLAZA_m_SetMenuItemTxt(dsMenuInfo_menu[i + 2].ToString(), dsMenuInfo_menu[i + 3].ToString(), dsMenuInfo_menu[i + 9].ToString());
                                            if (dsMenuInfo_menu[i + 1].ToString() == "POPUP")
                                            {
                                                sboLastMenu_1 = sboLastMenu_0.SubMenus.Add(dsMenuInfo_menu[i + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_POPUP, i_MenuPosition);
                                            }
                                            else
                                            {
                                                sboLastMenu_1 = sboLastMenu_0.SubMenus.Add(dsMenuInfo_menu[i + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_STRING, i_MenuPosition);
                                            }

                                            CALLAZA_m_SetMenuItemImage(sboLastMenu_1, dsMenuInfo_menu, i);
                                        }
                                        else
                                        {
                                            sboLastMenu_1 = sboLastMenu_0.SubMenus.Item(dsMenuInfo_menu[i + 2].ToString());
                                        }
                                        break;
                                    // Level 4: parent sboLastMenu_1, result sboLastMenu_2.
                                    case "4": 
                                        if (!isRegister) continue;

                                        if (dsMenuInfo_menu[i + 2].ToString().StartsWith(CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace + CALLAZA_p_AddOn.CALLAZA_p_AddOnCode)
                                            || !sboLastMenu_1.SubMenus.Exists(dsMenuInfo_menu[i + 2].ToString()))
                                        {
                                            if (dsMenuInfo_menu[i + 6].ToString() == "")
                                            {
                                                i_MenuPosition = sboLastMenu_1.SubMenus.Count;
                                            }
                                            else
                                            {
                                                i_MenuPosition = CALLAZA_m_GetMenuItemPosition(sboLastMenu_1, dsMenuInfo_menu[i + 6].ToString());
                                                i_MenuPosition = (i_MenuPosition < 0) ? sboLastMenu_1.SubMenus.Count : i_MenuPosition;
                                            }
                                            s_MenuCap = CALLAZA_m_SetMenuItemTxt(dsMenuInfo_menu[i + 2].ToString(), dsMenuInfo_menu[i + 3].ToString(), dsMenuInfo_menu[i + 9].ToString());
                                            if (dsMenuInfo_menu[i + 1].ToString() == "POPUP")
                                            {
                                                sboLastMenu_2 = sboLastMenu_1.SubMenus.Add(dsMenuInfo_menu[i + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_POPUP, i_MenuPosition);
                                            }
                                            else
                                            {
                                                sboLastMenu_2 = sboLastMenu_1.SubMenus.Add(dsMenuInfo_menu[i + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_STRING, i_MenuPosition);
                                            }

                                            CALLAZA_m_SetMenuItemImage(sboLastMenu_2, dsMenuInfo_menu, i);
                                        }
                                        else
                                        {
                                            sboLastMenu_2 = sboLastMenu_1.SubMenus.Item(dsMenuInfo_menu[i + 2].ToString());
                                        }
                                        break;
                                    // Level 5: parent sboLastMenu_2, result sboLastMenu_3.
                                    case "5": 
                                        if (!isRegister) continue;

                                        if (dsMenuInfo_menu[i + 2].ToString().StartsWith(CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace + CALLAZA_p_AddOn.CALLAZA_p_AddOnCode)
                                            || !sboLastMenu_2.SubMenus.Exists(dsMenuInfo_menu[i + 2].ToString()))
                                        {
                                            if (dsMenuInfo_menu[i + 6].ToString() == "")
                                            {
                                                i_MenuPosition = sboLastMenu_2.SubMenus.Count;
                                            }
                                            else
                                            {
                                                i_MenuPosition = CALLAZA_m_GetMenuItemPosition(sboLastMenu_2, dsMenuInfo_menu[i + 6].ToString());
                                                i_MenuPosition = (i_MenuPosition < 0) ? sboLastMenu_2.SubMenus.Count : i_MenuPosition;
                                            }

                                            s_MenuCap = CALLAZA_m_SetMenuItemTxt(dsMenuInfo_menu[i + 2].ToString(), dsMenuInfo_menu[i + 3].ToString(), dsMenuInfo_menu[i + 9].ToString());
                                            if (dsMenuInfo_menu[i + 1].ToString() == "POPUP")
                                            {
                                                sboLastMenu_3 = sboLastMenu_2.SubMenus.Add(dsMenuInfo_menu[i + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_POPUP, i_MenuPosition);
                                            }
                                            else
                                            {
                                                sboLastMenu_3 = sboLastMenu_2.SubMenus.Add(dsMenuInfo_menu[i + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_STRING, i_MenuPosition);
                                            }

                                            CALLAZA_m_SetMenuItemImage(sboLastMenu_3, dsMenuInfo_menu, i);
                                        }
                                        else
                                        {
                                            sboLastMenu_3 = sboLastMenu_2.SubMenus.Item(dsMenuInfo_menu[i + 2].ToString());
                                        }
                                        break;
                                    // Level 6 has no prefix or existence check; the item is always
                                    // added under sboLastMenu_3.
                                    case "6": 
                                        if (!isRegister) continue;

                                        if (dsMenuInfo_menu[i + 6].ToString() == "")
                                        {
                                            i_MenuPosition = sboLastMenu_3.SubMenus.Count;
                                        }
                                        else
                                        {
                                            i_MenuPosition = CALLAZA_m_GetMenuItemPosition(sboLastMenu_3, dsMenuInfo_menu[i + 6].ToString());
                                            i_MenuPosition = (i_MenuPosition < 0) ? sboLastMenu_3.SubMenus.Count : i_MenuPosition;
                                        }

                                        s_MenuCap = CALLAZA_m_SetMenuItemTxt(dsMenuInfo_menu[i + 2].ToString(), dsMenuInfo_menu[i + 3].ToString(), dsMenuInfo_menu[i + 9].ToString());
                                        if (dsMenuInfo_menu[i + 1].ToString() == "POPUP")
                                        {
                                            sboLastMenu_4 = sboLastMenu_3.SubMenus.Add(dsMenuInfo_menu[i + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_POPUP, i_MenuPosition);
                                        }
                                        else
                                        {
                                            sboLastMenu_4 = sboLastMenu_3.SubMenus.Add(dsMenuInfo_menu[i + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_STRING, i_MenuPosition);
                                        }

                                        CALLAZA_m_SetMenuItemImage(sboLastMenu_4, dsMenuInfo_menu, i);
                                        break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Inactive add-on. i_MenuLength is the width passed to
                        // CALLAZA_m_DoplnNaPocetZnakov for both number parts of each key that
                        // CALLAZA_m_GetMenuStructure builds. The two tables map a key to a slot
                        // index and a slot index back to its key.
                        int i_MenuLength = 3;
                        System.Collections.Hashtable callaza_l_htKeyToPos = new System.Collections.Hashtable();
                        System.Collections.Hashtable callaza_l_htPosToKey = new System.Collections.Hashtable();

                        // A group with no Upgrade record builds nothing, not even its level 1
                        // item.
                        if (CALLAZA_m_GetMenuStructure(ref callaza_l_htKeyToPos, ref callaza_l_htPosToKey, dsMenuInfo_menu, 10, i_MenuLength, callaza_i_alInfoUpgrade))
                        {
                            string callaza_l_sIdx;
                            int idx_p, idx_d, idx_dd, idx_ddd;

                            // Same level variables as in the active branch. A non-Upgrade record
                            // clears its own level's variable and every deeper one, so the next
                            // Upgrade record below it finds a null parent and rebuilds its
                            // ancestors from the key tables.
                            for (int i = 0; i < dsMenuInfo_menu.Count; i += 10)
                            {
                                callaza_l_eMenuInfo = (CALLAZA_e_MenuInfo)dsMenuInfo_menu[i + 4];
                                switch (dsMenuInfo_menu[i].ToString())
                                {
                                    case "1":
                                        // Level 1 is handled for every record in this branch,
                                        // Upgrade or not. A prefixed UID is added without an
                                        // existence check; any other UID must already exist and is
                                        // reused.
                                        if (dsMenuInfo_menu[i + 2].ToString().StartsWith(CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace + CALLAZA_p_AddOn.CALLAZA_p_AddOnCode))
                                        {
                                            if (dsMenuInfo_menu[i + 6].ToString() == "")
                                            {
                                                i_MenuPosition = callaza_i_sboModuleMenuItem.SubMenus.Count;
                                            }
                                            else
                                            {
                                                i_MenuPosition = CALLAZA_m_GetMenuItemPosition(callaza_i_sboModuleMenuItem, dsMenuInfo_menu[i + 6].ToString());
                                                i_MenuPosition = (i_MenuPosition < 0) ? callaza_i_sboModuleMenuItem.SubMenus.Count : i_MenuPosition;
                                            }

                                            s_MenuCap = CALLAZA_m_SetMenuItemTxt(dsMenuInfo_menu[i + 2].ToString(), dsMenuInfo_menu[i + 3].ToString(), dsMenuInfo_menu[i + 9].ToString());
                                            if (dsMenuInfo_menu[i + 1].ToString() == "POPUP")
                                            {
                                                sboMoveMenuItem = callaza_i_sboModuleMenuItem.SubMenus.Add(dsMenuInfo_menu[i + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_POPUP, i_MenuPosition);
                                            }
                                            else
                                            {
                                                sboMoveMenuItem = callaza_i_sboModuleMenuItem.SubMenus.Add(dsMenuInfo_menu[i + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_STRING, i_MenuPosition);
                                            }

                                            CALLAZA_m_SetMenuItemImage(sboMoveMenuItem, dsMenuInfo_menu, i);
                                        }
                                        else
                                        {
                                            sboMoveMenuItem = callaza_i_sboModuleMenuItem.SubMenus.Item(dsMenuInfo_menu[i + 2].ToString());
                                        }
                                        break;
                                    case "2":
                                        // Level 2 is created only for Upgrade records, with the
                                        // same prefix rule as level 1.
                                        if (callaza_i_alInfoUpgrade.Contains(callaza_l_eMenuInfo))
                                        {
                                            if (dsMenuInfo_menu[i + 2].ToString().StartsWith(CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace + CALLAZA_p_AddOn.CALLAZA_p_AddOnCode))
                                            {
                                                if (dsMenuInfo_menu[i + 6].ToString() == "")
                                                {
                                                    i_MenuPosition = sboMoveMenuItem.SubMenus.Count;
                                                }
                                                else
                                                {
                                                    i_MenuPosition = CALLAZA_m_GetMenuItemPosition(sboMoveMenuItem, dsMenuInfo_menu[i + 6].ToString());
                                                    i_MenuPosition = (i_MenuPosition < 0) ? sboMoveMenuItem.SubMenus.Count : i_MenuPosition;
                                                }


                                                s_MenuCap = CALLAZA_m_SetMenuItemTxt(dsMenuInfo_menu[i + 2].ToString(), dsMenuInfo_menu[i + 3].ToString(), dsMenuInfo_menu[i + 9].ToString());
                                                if (dsMenuInfo_menu[i + 1].ToString() == "POPUP")
                                                {
                                                    sboLastMenu_0 = sboMoveMenuItem.SubMenus.Add(dsMenuInfo_menu[i + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_POPUP, i_MenuPosition);
                                                }
                                                else
                                                {
                                                    sboLastMenu_0 = sboMoveMenuItem.SubMenus.Add(dsMenuInfo_menu[i + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_STRING, i_MenuPosition);
                                                }

                                                CALLAZA_m_SetMenuItemImage(sboLastMenu_0, dsMenuInfo_menu, i);
                                            }
                                            else
                                            {
                                                sboLastMenu_0 = sboMoveMenuItem.SubMenus.Item(dsMenuInfo_menu[i + 2].ToString());
                                            }
                                        }
                                        else
                                        {
                                            // A non-Upgrade level 2 record clears all parents from
                                            // its own level down, so deeper Upgrade records must
                                            // rebuild this item.
                                            sboLastMenu_0 = null;
                                            sboLastMenu_1 = null;
                                            sboLastMenu_2 = null;
                                            sboLastMenu_3 = null;
                                            sboLastMenu_4 = null;
                                        }
                                        break;
                                    case "3":
                                        if (callaza_i_alInfoUpgrade.Contains(callaza_l_eMenuInfo))
                                        {
                                            if (dsMenuInfo_menu[i + 2].ToString().StartsWith(CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace + CALLAZA_p_AddOn.CALLAZA_p_AddOnCode))
                                            {
                                                // The level 2 parent is missing because a
                                                // non-Upgrade record cleared it. This record's key
                                                // is read back, and its parent-position part is
                                                // taken: the i_MenuLength characters after the level
                                                // digit, when each helper result is that long. The
                                                // parent key is composed from that part, "2", and
                                                // the helper result for 1, which is the trailing
                                                // part every level 2 key carries.
                                                if (sboLastMenu_0 == null && callaza_l_htPosToKey.ContainsKey(i))
                                                {
                                                    callaza_l_sIdx = callaza_l_htPosToKey[i].ToString();
                                                    callaza_l_sIdx = callaza_l_sIdx.Substring(i_MenuLength + 1, i_MenuLength) + "2" + CALLAZA_p_AddOn.CALLAZA_p_Bussiness.CALLAZA_m_DoplnNaPocetZnakov(1, i_MenuLength);
                                                    // The composed key must be in the table; a missing
                                                    // key gives null, and the ToString call throws.
                                                    // Example: records L1 at slot 0, L2a (not Upgrade)
                                                    // at 10 and L3a (Upgrade) at 20. L3a's key has
                                                    // parent part helper(1), which rebuilds L2a's key
                                                    // helper(1)+"2"+helper(1), so idx_p is 10.
                                                    idx_p = int.Parse(callaza_l_htKeyToPos[callaza_l_sIdx].ToString());

                                                    // For ancestors the test is the namespace prefix
                                                    // alone, without the add-on code. A matching
                                                    // ancestor is added; any other must already exist
                                                    // and is looked up.
                                                    if (dsMenuInfo_menu[idx_p + 2].ToString().StartsWith(CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace))
                                                    {
                                                        if (dsMenuInfo_menu[idx_p + 6].ToString() == "")
                                                        {
                                                            i_MenuPosition = sboMoveMenuItem.SubMenus.Count;
                                                        }
                                                        else
                                                        {
                                                            i_MenuPosition = CALLAZA_m_GetMenuItemPosition(sboMoveMenuItem, dsMenuInfo_menu[idx_p + 6].ToString());
                                                            i_MenuPosition = (i_MenuPosition < 0) ? sboMoveMenuItem.SubMenus.Count : i_MenuPosition;
                                                        }


                                                        s_MenuCap = CALLAZA_m_SetMenuItemTxt(dsMenuInfo_menu[idx_p + 2].ToString(), dsMenuInfo_menu[idx_p + 3].ToString(), dsMenuInfo_menu[idx_p + 9].ToString());
                                                        if (dsMenuInfo_menu[idx_p + 1].ToString() == "POPUP")
                                                        {
                                                            sboLastMenu_0 = sboMoveMenuItem.SubMenus.Add(dsMenuInfo_menu[idx_p + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_POPUP, i_MenuPosition);
                                                        }
                                                        else
                                                        {
                                                            sboLastMenu_0 = sboMoveMenuItem.SubMenus.Add(dsMenuInfo_menu[idx_p + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_STRING, i_MenuPosition);
                                                        }

                                                        CALLAZA_m_SetMenuItemImage(sboLastMenu_0, dsMenuInfo_menu, idx_p);
                                                    }
                                                    else
                                                    {
                                                        sboLastMenu_0 = sboMoveMenuItem.SubMenus.Item(dsMenuInfo_menu[idx_p + 2].ToString());
                                                    }
                                                }

                                                // Then the record itself is added under the ancestor
                                                // now held in sboLastMenu_0. In the example above
                                                // the result is L1, then L2a, then L3a, even though
                                                // L2a is not an Upgrade record.
                                                if (dsMenuInfo_menu[i + 6].ToString() == "")
                                                {
                                                    i_MenuPosition = sboLastMenu_0.SubMenus.Count;
                                                }
                                                else
                                                {
                                                    i_MenuPosition = CALLAZA_m_GetMenuItemPosition(sboLastMenu_0, dsMenuInfo_menu[i + 6].ToString());
                                                    i_MenuPosition = (i_MenuPosition < 0) ? sboLastMenu_0.SubMenus.Count : i_MenuPosition;
                                                }


                                                s_MenuCap = CALLAZA_m_SetMenuItemTxt(dsMenuInfo_menu[i + 2].ToString(), dsMenuInfo_menu[i + 3].ToString(), dsMenuInfo_menu[i + 9].ToString());
                                                if (dsMenuInfo_menu[i + 1].ToString() == "POPUP")
                                                {
                                                    sboLastMenu_1 = sboLastMenu_0.SubMenus.Add(dsMenuInfo_menu[i + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_POPUP, i_MenuPosition);
                                                }
                                                else
                                                {
                                                    sboLastMenu_1 = sboLastMenu_0.SubMenus.Add(dsMenuInfo_menu[i + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_STRING, i_MenuPosition);
                                                }

                                                CALLAZA_m_SetMenuItemImage(sboLastMenu_1, dsMenuInfo_menu, i);
                                            }
                                            else
                                            {
                                                sboLastMenu_1 = sboLastMenu_0.SubMenus.Item(dsMenuInfo_menu[i + 2].ToString());
                                            }
                                        }
                                        else
                                        {
                                            // A non-Upgrade level 3 record clears levels 3 to 6.
                                            sboLastMenu_1 = null;
                                            sboLastMenu_2 = null;
                                            sboLastMenu_3 = null;
                                            sboLastMenu_4 = null;
                                        }
                                        break;
                                    case "4":
                                        if (callaza_i_alInfoUpgrade.Contains(callaza_l_eMenuInfo))
                                        {
                                            if (dsMenuInfo_menu[i + 2].ToString().StartsWith(CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace + CALLAZA_p_AddOn.CALLAZA_p_AddOnCode))
                                            {
                                                // Level 4 can rebuild two ancestors. First the level
                                                // 3 key is composed from this record's key with "3"
                                                // and the helper result for 1; if level 2 is missing
                                                // too, its key is composed from that level 3
                                                // record's key. The items are then created top-down,
                                                // level 2 before level 3.
                                                if (sboLastMenu_1 == null && callaza_l_htPosToKey.ContainsKey(i))
                                                {
                                                    callaza_l_sIdx = callaza_l_htPosToKey[i].ToString();
                                                    callaza_l_sIdx = callaza_l_sIdx.Substring(i_MenuLength + 1, i_MenuLength) + "3" + CALLAZA_p_AddOn.CALLAZA_p_Bussiness.CALLAZA_m_DoplnNaPocetZnakov(1, i_MenuLength);
                                                    idx_d = int.Parse(callaza_l_htKeyToPos[callaza_l_sIdx].ToString());

                                                    if (sboLastMenu_0 == null && callaza_l_htPosToKey.ContainsKey(idx_d))
                                                    {
                                                        callaza_l_sIdx = callaza_l_htPosToKey[idx_d].ToString();
                                                        callaza_l_sIdx = callaza_l_sIdx.Substring(i_MenuLength + 1, i_MenuLength) + "2" + CALLAZA_p_AddOn.CALLAZA_p_Bussiness.CALLAZA_m_DoplnNaPocetZnakov(1, i_MenuLength);
                                                        idx_p = int.Parse(callaza_l_htKeyToPos[callaza_l_sIdx].ToString());
                                                        if (dsMenuInfo_menu[idx_p + 2].ToString().StartsWith(CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace))
                                                        {
                                                            if (dsMenuInfo_menu[idx_p + 6].ToString() == "")
                                                            {
                                                                i_MenuPosition = sboMoveMenuItem.SubMenus.Count;
                                                            }
                                                            else
                                                            {
                                                                i_MenuPosition = CALLAZA_m_GetMenuItemPosition(sboMoveMenuItem, dsMenuInfo_menu[idx_p + 6].ToString());
                                                                i_MenuPosition = (i_MenuPosition < 0) ? sboMoveMenuItem.SubMenus.Count : i_MenuPosition;
                                                            }


                                                            s_MenuCap = CALLAZA_m_SetMenuItemTxt(dsMenuInfo_menu[idx_p + 2].ToString(), dsMenuInfo_menu[idx_p + 3].ToString(), dsMenuInfo_menu[idx_p + 9].ToString());
                                                            if (dsMenuInfo_menu[idx_p + 1].ToString() == "POPUP")
                                                            {
                                                                sboLastMenu_0 = sboMoveMenuItem.SubMenus.Add(dsMenuInfo_menu[idx_p + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_POPUP, i_MenuPosition);
                                                            }
                                                            else
                                                            {
                                                                sboLastMenu_0 = sboMoveMenuItem.SubMenus.Add(dsMenuInfo_menu[idx_p + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_STRING, i_MenuPosition);
                                                            }

                                                            CALLAZA_m_SetMenuItemImage(sboLastMenu_0, dsMenuInfo_menu, idx_p);
                                                        }
                                                        else
                                                        {
                                                            sboLastMenu_0 = sboMoveMenuItem.SubMenus.Item(dsMenuInfo_menu[idx_p + 2].ToString());
                                                        }
                                                    }

                                                    // The level 3 ancestor is added under sboLastMenu_0,
                                                    // or looked up there, by the same namespace-prefix
                                                    // rule.
                                                    if (dsMenuInfo_menu[idx_d + 2].ToString().StartsWith(CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace))
                                                    {
                                                        if (dsMenuInfo_menu[idx_d + 6].ToString() == "")
                                                        {
                                                            i_MenuPosition = sboLastMenu_0.SubMenus.Count;
                                                        }
                                                        else
                                                        {
                                                            i_MenuPosition = CALLAZA_m_GetMenuItemPosition(sboLastMenu_0, dsMenuInfo_menu[idx_d + 6].ToString());
                                                            i_MenuPosition = (i_MenuPosition < 0) ? sboLastMenu_0.SubMenus.Count : i_MenuPosition;
                                                        }


                                                        s_MenuCap = CALLAZA_m_SetMenuItemTxt(dsMenuInfo_menu[idx_d + 2].ToString(), dsMenuInfo_menu[idx_d + 3].ToString(), dsMenuInfo_menu[idx_d + 9].ToString());
                                                        if (dsMenuInfo_menu[idx_d + 1].ToString() == "POPUP")
                                                        {
                                                            sboLastMenu_1 = sboLastMenu_0.SubMenus.Add(dsMenuInfo_menu[idx_d + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_POPUP, i_MenuPosition);
                                                        }
                                                        else
                                                        {
                                                            sboLastMenu_1 = sboLastMenu_0.SubMenus.Add(dsMenuInfo_menu[idx_d + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_STRING, i_MenuPosition);
                                                        }

                                                        CALLAZA_m_SetMenuItemImage(sboLastMenu_1, dsMenuInfo_menu, idx_d);
                                                    }
                                                    else
                                                    {
                                                        sboLastMenu_1 = sboLastMenu_0.SubMenus.Item(dsMenuInfo_menu[idx_d + 2].ToString());
                                                    }
                                                }

                                                // Finally the record itself goes under
                                                // sboLastMenu_1.
                                                if (dsMenuInfo_menu[i + 6].ToString() == "")
                                                {
                                                    i_MenuPosition = sboLastMenu_1.SubMenus.Count;
                                                }
                                                else
                                                {
                                                    i_MenuPosition = CALLAZA_m_GetMenuItemPosition(sboLastMenu_1, dsMenuInfo_menu[i + 6].ToString());
                                                    i_MenuPosition = (i_MenuPosition < 0) ? sboLastMenu_1.SubMenus.Count : i_MenuPosition;
                                                }


                                                s_MenuCap = CALLAZA_m_SetMenuItemTxt(dsMenuInfo_menu[i + 2].ToString(), dsMenuInfo_menu[i + 3].ToString(), dsMenuInfo_menu[i + 9].ToString());
                                                if (dsMenuInfo_menu[i + 1].ToString() == "POPUP")
                                                {
                                                    sboLastMenu_2 = sboLastMenu_1.SubMenus.Add(dsMenuInfo_menu[i + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_POPUP, i_MenuPosition);
                                                }
                                                else
                                                {
                                                    sboLastMenu_2 = sboLastMenu_1.SubMenus.Add(dsMenuInfo_menu[i + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_STRING, i_MenuPosition);
                                                }

                                                CALLAZA_m_SetMenuItemImage(sboLastMenu_2, dsMenuInfo_menu, i);
                                            }
                                            else
                                            {
                                                sboLastMenu_2 = sboLastMenu_1.SubMenus.Item(dsMenuInfo_menu[i + 2].ToString());
                                            }
                                        }
                                        else
                                        {
                                            // A non-Upgrade level 4 record clears levels 4 to 6.
                                            sboLastMenu_2 = null;
                                            sboLastMenu_3 = null;
                                            sboLastMenu_4 = null;
                                        }
                                        break;
                                    case "5":
                                        if (callaza_i_alInfoUpgrade.Contains(callaza_l_eMenuInfo))
                                        {
                                            if (dsMenuInfo_menu[i + 2].ToString().StartsWith(CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace + CALLAZA_p_AddOn.CALLAZA_p_AddOnCode))
                                            {
                                                // Level 5 walks up to three ancestors in the same
                                                // way, level 4, then 3, then 2, going one step
                                                // further only while that level's variable is null.
                                                // Creation then runs from level 2 down to level 4
                                                // before the record itself is added.
                                                if (sboLastMenu_2 == null && callaza_l_htPosToKey.ContainsKey(i))
                                                {
                                                    callaza_l_sIdx = callaza_l_htPosToKey[i].ToString();
                                                    callaza_l_sIdx = callaza_l_sIdx.Substring(i_MenuLength + 1, i_MenuLength) + "4" + CALLAZA_p_AddOn.CALLAZA_p_Bussiness.CALLAZA_m_DoplnNaPocetZnakov(1, i_MenuLength);
                                                    idx_dd = int.Parse(callaza_l_htKeyToPos[callaza_l_sIdx].ToString());

                                                    if (sboLastMenu_1 == null && callaza_l_htPosToKey.ContainsKey(idx_dd))
                                                    {
                                                        callaza_l_sIdx = callaza_l_htPosToKey[idx_dd].ToString();
                                                        callaza_l_sIdx = callaza_l_sIdx.Substring(i_MenuLength + 1, i_MenuLength) + "3" + CALLAZA_p_AddOn.CALLAZA_p_Bussiness.CALLAZA_m_DoplnNaPocetZnakov(1, i_MenuLength);
                                                        idx_d = int.Parse(callaza_l_htKeyToPos[callaza_l_sIdx].ToString());

                                                        if (sboLastMenu_0 == null && callaza_l_htPosToKey.ContainsKey(idx_d))
                                                        {
                                                            callaza_l_sIdx = callaza_l_htPosToKey[idx_d].ToString();
                                                            callaza_l_sIdx = callaza_l_sIdx.Substring(i_MenuLength + 1, i_MenuLength) + "2" + CALLAZA_p_AddOn.CALLAZA_p_Bussiness.CALLAZA_m_DoplnNaPocetZnakov(1, i_MenuLength);
                                                            idx_p = int.Parse(callaza_l_htKeyToPos[callaza_l_sIdx].ToString());
                                                            if (dsMenuInfo_menu[idx_p + 2].ToString().StartsWith(CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace))
                                                            {
                                                                if (dsMenuInfo_menu[idx_p + 6].ToString() == "")
                                                                {
                                                                    i_MenuPosition = sboMoveMenuItem.SubMenus.Count;
                                                                }
                                                                else
                                                                {
                                                                    i_MenuPosition = CALLAZA_m_GetMenuItemPosition(sboMoveMenuItem, dsMenuInfo_menu[idx_p + 6].ToString());
                                                                    i_MenuPosition = (i_MenuPosition < 0) ? sboMoveMenuItem.SubMenus.Count : i_MenuPosition;
                                                                }


                                                                s_MenuCap = CALLAZA_m_SetMenuItemTxt(dsMenuInfo_menu[idx_p + 2].ToString(), dsMenuInfo_menu[idx_p + 3].ToString(), dsMenuInfo_menu[idx_p + 9].ToString());
                                                                if (dsMenuInfo_menu[idx_p + 1].ToString() == "POPUP")
                                                                {
                                                                    sboLastMenu_0 = sboMoveMenuItem.SubMenus.Add(dsMenuInfo_menu[idx_p + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_POPUP, i_MenuPosition);
                                                                }
                                                                else
                                                                {
                                                                    sboLastMenu_0 = sboMoveMenuItem.SubMenus.Add(dsMenuInfo_menu[idx_p + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_STRING, i_MenuPosition);
                                                                }

                                                                CALLAZA_m_SetMenuItemImage(sboLastMenu_0, dsMenuInfo_menu, idx_p);
                                                            }
                                                            else
                                                            {
                                                                sboLastMenu_0 = sboMoveMenuItem.SubMenus.Item(dsMenuInfo_menu[idx_p + 2].ToString());
                                                            }
                                                        }

                                                        if (dsMenuInfo_menu[idx_d + 2].ToString().StartsWith(CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace))
                                                        {
                                                            if (dsMenuInfo_menu[idx_d + 6].ToString() == "")
                                                            {
                                                                i_MenuPosition = sboLastMenu_0.SubMenus.Count;
                                                            }
                                                            else
                                                            {
                                                                i_MenuPosition = CALLAZA_m_GetMenuItemPosition(sboLastMenu_0, dsMenuInfo_menu[idx_d + 6].ToString());
                                                                i_MenuPosition = (i_MenuPosition < 0) ? sboLastMenu_0.SubMenus.Count : i_MenuPosition;
                                                            }


                                                            s_MenuCap = CALLAZA_m_SetMenuItemTxt(dsMenuInfo_menu[idx_d + 2].ToString(), dsMenuInfo_menu[idx_d + 3].ToString(), dsMenuInfo_menu[idx_d + 9].ToString());
                                                            if (dsMenuInfo_menu[idx_d + 1].ToString() == "POPUP")
                                                            {
                                                                sboLastMenu_1 = sboLastMenu_0.SubMenus.Add(dsMenuInfo_menu[idx_d + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_POPUP, i_MenuPosition);
                                                            }
                                                            else
                                                            {
                                                                sboLastMenu_1 = sboLastMenu_0.SubMenus.Add(dsMenuInfo_menu[idx_d + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_STRING, i_MenuPosition);
                                                            }

                                                            CALLAZA_m_SetMenuItemImage(sboLastMenu_1, dsMenuInfo_menu, idx_d);
                                                        }
                                                        else
                                                        {
                                                            sboLastMenu_1 = sboLastMenu_0.SubMenus.Item(dsMenuInfo_menu[idx_d + 2].ToString());
                                                        }
                                                    }

                                                    if (dsMenuInfo_menu[idx_dd + 2].ToString().StartsWith(CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace))
                                                    {
                                                        if (dsMenuInfo_menu[idx_dd + 6].ToString() == "")
                                                        {
                                                            i_MenuPosition = sboLastMenu_1.SubMenus.Count;
                                                        }
                                                        else
                                                        {
                                                            i_MenuPosition = CALLAZA_m_GetMenuItemPosition(sboLastMenu_1, dsMenuInfo_menu[idx_dd + 6].ToString());
                                                            i_MenuPosition = (i_MenuPosition < 0) ? sboLastMenu_1.SubMenus.Count : i_MenuPosition;
                                                        }


                                                        s_MenuCap = CALLAZA_m_SetMenuItemTxt(dsMenuInfo_menu[idx_dd + 2].ToString(), dsMenuInfo_menu[idx_dd + 3].ToString(), dsMenuInfo_menu[idx_dd + 9].ToString());
                                                        if (dsMenuInfo_menu[idx_dd + 1].ToString() == "POPUP")
                                                        {
                                                            sboLastMenu_2 = sboLastMenu_1.SubMenus.Add(dsMenuInfo_menu[idx_dd + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_POPUP, i_MenuPosition);
                                                        }
                                                        else
                                                        {
                                                            sboLastMenu_2 = sboLastMenu_1.SubMenus.Add(dsMenuInfo_menu[idx_dd + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_STRING, i_MenuPosition);
                                                        }

                                                        CALLAZA_m_SetMenuItemImage(sboLastMenu_2, dsMenuInfo_menu, idx_dd);
                                                    }
                                                    else
                                                    {
                                                        sboLastMenu_2 = sboLastMenu_1.SubMenus.Item(dsMenuInfo_menu[idx_dd + 2].ToString());
                                                    }
                                                }

                                                if (dsMenuInfo_menu[i + 6].ToString() == "")
                                                {
                                                    i_MenuPosition = sboLastMenu_2.SubMenus.Count;
                                                }
                                                else
                                                {
                                                    i_MenuPosition = CALLAZA_m_GetMenuItemPosition(sboLastMenu_2, dsMenuInfo_menu[i + 6].ToString());
                                                    i_MenuPosition = (i_MenuPosition < 0) ? sboLastMenu_2.SubMenus.Count : i_MenuPosition;
                                                }


                                                s_MenuCap = CALLAZA_m_SetMenuItemTxt(dsMenuInfo_menu[i + 2].ToString(), dsMenuInfo_menu[i + 3].ToString(), dsMenuInfo_menu[i + 9].ToString());
                                                if (dsMenuInfo_menu[i + 1].ToString() == "POPUP")
                                                {
                                                    sboLastMenu_3 = sboLastMenu_2.SubMenus.Add(dsMenuInfo_menu[i + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_POPUP, i_MenuPosition);
                                                }
                                                else
                                                {
                                                    sboLastMenu_3 = sboLastMenu_2.SubMenus.Add(dsMenuInfo_menu[i + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_STRING, i_MenuPosition);
                                                }

                                                CALLAZA_m_SetMenuItemImage(sboLastMenu_3, dsMenuInfo_menu, i);
                                            }
                                            else
                                            {
                                                sboLastMenu_3 = sboLastMenu_2.SubMenus.Item(dsMenuInfo_menu[i + 2].ToString());
                                            }
                                        }
                                        else
                                        {
                                            // A non-Upgrade level 5 record clears levels 5 and 6.
                                            sboLastMenu_3 = null;
                                            sboLastMenu_4 = null;
                                        }
                                        break;
                                    case "6":
                                        if (callaza_i_alInfoUpgrade.Contains(callaza_l_eMenuInfo))
                                        {
                                            // Level 6 walks up to four ancestors. Unlike the lower
                                            // levels, it does not test the record's own prefix, so
                                            // every Upgrade level 6 record is added.
                                            if (sboLastMenu_3 == null && callaza_l_htPosToKey.ContainsKey(i))
                                            {
                                                callaza_l_sIdx = callaza_l_htPosToKey[i].ToString();
                                                callaza_l_sIdx = callaza_l_sIdx.Substring(i_MenuLength + 1, i_MenuLength) + "5" + CALLAZA_p_AddOn.CALLAZA_p_Bussiness.CALLAZA_m_DoplnNaPocetZnakov(1, i_MenuLength);
                                                idx_ddd = int.Parse(callaza_l_htKeyToPos[callaza_l_sIdx].ToString());

                                                if (sboLastMenu_2 == null && callaza_l_htPosToKey.ContainsKey(idx_ddd))
                                                {
                                                    callaza_l_sIdx = callaza_l_htPosToKey[idx_ddd].ToString();
                                                    callaza_l_sIdx = callaza_l_sIdx.Substring(i_MenuLength + 1, i_MenuLength) + "4" + CALLAZA_p_AddOn.CALLAZA_p_Bussiness.CALLAZA_m_DoplnNaPocetZnakov(1, i_MenuLength);
                                                    idx_dd = int.Parse(callaza_l_htKeyToPos[callaza_l_sIdx].ToString());

                                                    if (sboLastMenu_1 == null && callaza_l_htPosToKey.ContainsKey(idx_dd))
                                                    {
                                                        callaza_l_sIdx = callaza_l_htPosToKey[idx_dd].ToString();
                                                        callaza_l_sIdx = callaza_l_sIdx.Substring(i_MenuLength + 1, i_MenuLength) + "3" + CALLAZA_p_AddOn.CALLAZA_p_Bussiness.CALLAZA_m_DoplnNaPocetZnakov(1, i_MenuLength);
                                                        idx_d = int.Parse(callaza_l_htKeyToPos[callaza_l_sIdx].ToString());

                                                        if (sboLastMenu_0 == null && callaza_l_htPosToKey.ContainsKey(idx_d))
                                                        {
                                                            callaza_l_sIdx = callaza_l_htPosToKey[idx_d].ToString();
                                                            callaza_l_sIdx = callaza_l_sIdx.Substring(i_MenuLength + 1, i_MenuLength) + "2" + CALLAZA_p_AddOn.CALLAZA_p_Bussiness.CALLAZA_m_DoplnNaPocetZnakov(1, i_MenuLength);
                                                            idx_p = int.Parse(callaza_l_htKeyToPos[callaza_l_sIdx].ToString());
                                                            if (dsMenuInfo_menu[idx_p + 2].ToString().StartsWith(CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace))
                                                            {
                                                                if (dsMenuInfo_menu[idx_p + 6].ToString() == "")
                                                                {
                                                                    i_MenuPosition = sboMoveMenuItem.SubMenus.Count;
                                                                }
                                                                else
                                                                {
                                                                    i_MenuPosition = CALLAZA_m_GetMenuItemPosition(sboMoveMenuItem, dsMenuInfo_menu[idx_p + 6].ToString());
                                                                    i_MenuPosition = (i_MenuPosition < 0) ? sboMoveMenuItem.SubMenus.Count : i_MenuPosition;
                                                                }


                                                                s_MenuCap = CALLAZA_m_SetMenuItemTxt(dsMenuInfo_menu[idx_p + 2].ToString(), dsMenuInfo_menu[idx_p + 3].ToString(), dsMenuInfo_menu[idx_p + 9].ToString());
                                                                if (dsMenuInfo_menu[idx_p + 1].ToString() == "POPUP")
                                                                {
                                                                    sboLastMenu_0 = sboMoveMenuItem.SubMenus.Add(dsMenuInfo_menu[idx_p + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_POPUP, i_MenuPosition);
                                                                }
                                                                else
                                                                {
                                                                    sboLastMenu_0 = sboMoveMenuItem.SubMenus.Add(dsMenuInfo_menu[idx_p + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_STRING, i_MenuPosition);
                                                                }

                                                                CALLAZA_m_SetMenuItemImage(sboLastMenu_0, dsMenuInfo_menu, idx_p);
                                                            }
                                                            else
                                                            {
                                                                sboLastMenu_0 = sboMoveMenuItem.SubMenus.Item(dsMenuInfo_menu[idx_p + 2].ToString());
                                                            }
                                                        }

                                                        if (dsMenuInfo_menu[idx_d + 2].ToString().StartsWith(CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace))
                                                        {
                                                            if (dsMenuInfo_menu[idx_d + 6].ToString() == "")
                                                            {
                                                                i_MenuPosition = sboLastMenu_0.SubMenus.Count;
                                                            }
                                                            else
                                                            {
                                                                i_MenuPosition = CALLAZA_m_GetMenuItemPosition(sboLastMenu_0, dsMenuInfo_menu[idx_d + 6].ToString());
                                                                i_MenuPosition = (i_MenuPosition < 0) ? sboLastMenu_0.SubMenus.Count : i_MenuPosition;
                                                            }


                                                            s_MenuCap = CALLAZA_m_SetMenuItemTxt(dsMenuInfo_menu[idx_d + 2].ToString(), dsMenuInfo_menu[idx_d + 3].ToString(), dsMenuInfo_menu[idx_d + 9].ToString());
                                                            if (dsMenuInfo_menu[idx_d + 1].ToString() == "POPUP")
                                                            {
                                                                sboLastMenu_1 = sboLastMenu_0.SubMenus.Add(dsMenuInfo_menu[idx_d + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_POPUP, i_MenuPosition);
                                                            }
                                                            else
                                                            {
                                                                sboLastMenu_1 = sboLastMenu_0.SubMenus.Add(dsMenuInfo_menu[idx_d + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_STRING, i_MenuPosition);
                                                            }

                                                            CALLAZA_m_SetMenuItemImage(sboLastMenu_1, dsMenuInfo_menu, idx_d);
                                                        }
                                                        else
                                                        {
                                                            sboLastMenu_1 = sboLastMenu_0.SubMenus.Item(dsMenuInfo_menu[idx_d + 2].ToString());
                                                        }
                                                    }

                                                    if (dsMenuInfo_menu[idx_dd + 2].ToString().StartsWith(CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace))
                                                    {
                                                        if (dsMenuInfo_menu[idx_dd + 6].ToString() == "")
                                                        {
                                                            i_MenuPosition = sboLastMenu_1.SubMenus.Count;
                                                        }
                                                        else
                                                        {
                                                            i_MenuPosition = CALLAZA_m_GetMenuItemPosition(sboLastMenu_1, dsMenuInfo_menu[idx_dd + 6].ToString());
                                                            i_MenuPosition = (i_MenuPosition < 0) ? sboLastMenu_1.SubMenus.Count : i_MenuPosition;
                                                        }


                                                        s_MenuCap = CALLAZA_m_SetMenuItemTxt(dsMenuInfo_menu[idx_dd + 2].ToString(), dsMenuInfo_menu[idx_dd + 3].ToString(), dsMenuInfo_menu[idx_dd + 9].ToString());
                                                        if (dsMenuInfo_menu[idx_dd + 1].ToString() == "POPUP")
                                                        {
                                                            sboLastMenu_2 = sboLastMenu_1.SubMenus.Add(dsMenuInfo_menu[idx_dd + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_POPUP, i_MenuPosition);
                                                        }
                                                        else
                                                        {
                                                            sboLastMenu_2 = sboLastMenu_1.SubMenus.Add(dsMenuInfo_menu[idx_dd + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_STRING, i_MenuPosition);
                                                        }

                                                        CALLAZA_m_SetMenuItemImage(sboLastMenu_2, dsMenuInfo_menu, idx_dd);
                                                    }
                                                    else
                                                    {
                                                        sboLastMenu_2 = sboLastMenu_1.SubMenus.Item(dsMenuInfo_menu[idx_dd + 2].ToString());
                                                    }
                                                }

                                                if (dsMenuInfo_menu[idx_ddd + 2].ToString().StartsWith(CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace))
                                                {
                                                    if (dsMenuInfo_menu[idx_ddd + 6].ToString() == "")
                                                    {
                                                        i_MenuPosition = sboLastMenu_2.SubMenus.Count;
                                                    }
                                                    else
                                                    {
                                                        i_MenuPosition = CALLAZA_m_GetMenuItemPosition(sboLastMenu_2, dsMenuInfo_menu[idx_ddd + 6].ToString());
                                                        i_MenuPosition = (i_MenuPosition < 0) ? sboLastMenu_2.SubMenus.Count : i_MenuPosition;
                                                    }


                                                    s_MenuCap = CALLAZA_m_SetMenuItemTxt(dsMenuInfo_menu[idx_ddd + 2].ToString(), dsMenuInfo_menu[idx_ddd + 3].ToString(), dsMenuInfo_menu[idx_ddd + 9].ToString());
                                                    if (dsMenuInfo_menu[idx_ddd + 1].ToString() == "POPUP")
                                                    {
                                                        sboLastMenu_3 = sboLastMenu_2.SubMenus.Add(dsMenuInfo_menu[idx_ddd + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_POPUP, i_MenuPosition);
                                                    }
                                                    else
                                                    {
                                                        sboLastMenu_3 = sboLastMenu_2.SubMenus.Add(dsMenuInfo_menu[idx_ddd + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_STRING, i_MenuPosition);
                                                    }

                                                    CALLAZA_m_SetMenuItemImage(sboLastMenu_3, dsMenuInfo_menu, idx_ddd);
                                                }
                                                else
                                                {
                                                    sboLastMenu_3 = sboLastMenu_2.SubMenus.Item(dsMenuInfo_menu[idx_ddd + 2].ToString());
                                                }
                                            }

                                            if (dsMenuInfo_menu[i + 6].ToString() == "")
                                            {
                                                i_MenuPosition = sboLastMenu_3.SubMenus.Count;
                                            }
                                            else
                                            {
                                                i_MenuPosition = CALLAZA_m_GetMenuItemPosition(sboLastMenu_3, dsMenuInfo_menu[i + 6].ToString());
                                                i_MenuPosition = (i_MenuPosition < 0) ? sboLastMenu_3.SubMenus.Count : i_MenuPosition;
                                            }


                                            s_MenuCap = CALLAZA_m_SetMenuItemTxt(dsMenuInfo_menu[i + 2].ToString(), dsMenuInfo_menu[i + 3].ToString(), dsMenuInfo_menu[i + 9].ToString());
                                            if (dsMenuInfo_menu[i + 1].ToString() == "POPUP")
                                            {
                                                sboLastMenu_4 = sboLastMenu_3.SubMenus.Add(dsMenuInfo_menu[i + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_POPUP, i_MenuPosition);
                                            }
                                            else
                                            {
                                                sboLastMenu_4 = sboLastMenu_3.SubMenus.Add(dsMenuInfo_menu[i + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_STRING, i_MenuPosition);
                                            }

                                            CALLAZA_m_SetMenuItemImage(sboLastMenu_4, dsMenuInfo_menu, i);
                                        }
                                        else
                                        {
                                            // A non-Upgrade level 6 record only clears
                                            // sboLastMenu_4.
                                            sboLastMenu_4 = null;
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Adds the Extended and LicenceExtended items to menus that CALLAZA_m_CreateMenus has
        /// already built, and does nothing while the add-on is not active. Other records are looked
        /// up by UID, so that each level variable points at the right parent before an Extended
        /// child is added. Upgrade records are left alone.
        /// </summary>
        private void CALLAZA_m_CreateMenusExtended()
        {
            try
            {
                // The level mapping differs from CALLAZA_m_CreateMenus: level 1 goes to
                // sboLastMenu_0, level 2 to _1, and so on, with level 6 in _5.
                SAPbouiCOM.MenuItem sboLastMenu_0 = null;
                SAPbouiCOM.MenuItem sboLastMenu_1 = null;
                SAPbouiCOM.MenuItem sboLastMenu_2 = null;
                SAPbouiCOM.MenuItem sboLastMenu_3 = null;
                SAPbouiCOM.MenuItem sboLastMenu_4 = null;
                SAPbouiCOM.MenuItem sboLastMenu_5 = null;

                System.Collections.ArrayList dsMenuInfo_menu = new System.Collections.ArrayList();
                int i_MenuPosition = 0;
                string s_MenuCap = "";
                bool isRegister = true;

                CALLAZA_e_MenuInfo callaza_l_eMenuInfo;
                foreach (DictionaryEntry callaza_l_deMenu in callaza_i_htMenus)
                {
                    dsMenuInfo_menu = (System.Collections.ArrayList)callaza_l_deMenu.Value;

                    if (CALLAZA_p_AddOn.CALLAZA_p_AddOnActive)
                    {
                        for (int i = 0; i < dsMenuInfo_menu.Count; i += 10)
                        {
                            callaza_l_eMenuInfo = (CALLAZA_e_MenuInfo)dsMenuInfo_menu[i + 4];
                            // Permission is tested for every record, whatever its group, with the
                            // same rule as in CALLAZA_m_CreateMenus. Records refused there are
                            // therefore skipped here as well, instead of being looked up.
                            isRegister = CALLAZA_m_IsPermittedMenuItem(ref dsMenuInfo_menu, i);

                            switch (dsMenuInfo_menu[i].ToString())
                            {
                                case "1":
                                    if (!isRegister) continue;
                                    
                                    // A prefixed level 1 item is added only if it is missing; any
                                    // other level 1 item must already exist.
                                    if (dsMenuInfo_menu[i + 2].ToString().StartsWith(CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace + CALLAZA_p_AddOn.CALLAZA_p_AddOnCode))
                                    {
                                        if (!callaza_i_sboModuleMenuItem.SubMenus.Exists(dsMenuInfo_menu[i + 2].ToString()))
                                        {
                                            if (dsMenuInfo_menu[i + 6].ToString() == "")
                                            {
                                                i_MenuPosition = callaza_i_sboModuleMenuItem.SubMenus.Count;
                                            }
                                            else
                                            {
                                                i_MenuPosition = CALLAZA_m_GetMenuItemPosition(callaza_i_sboModuleMenuItem, dsMenuInfo_menu[i + 6].ToString());
                                                i_MenuPosition = (i_MenuPosition < 0) ? callaza_i_sboModuleMenuItem.SubMenus.Count : i_MenuPosition;
                                            }

                                            s_MenuCap = CALLAZA_m_SetMenuItemTxt(dsMenuInfo_menu[i + 2].ToString(), dsMenuInfo_menu[i + 3].ToString(), dsMenuInfo_menu[i + 9].ToString());
                                            if (dsMenuInfo_menu[i + 1].ToString() == "POPUP")
                                            {
                                                sboLastMenu_0 = callaza_i_sboModuleMenuItem.SubMenus.Add(dsMenuInfo_menu[i + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_POPUP, i_MenuPosition);
                                            }
                                            else
                                            {
                                                sboLastMenu_0 = callaza_i_sboModuleMenuItem.SubMenus.Add(dsMenuInfo_menu[i + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_STRING, i_MenuPosition);
                                            }

                                            CALLAZA_m_SetMenuItemImage(sboLastMenu_0, dsMenuInfo_menu, i);
                                        }
                                        else
                                        {
                                            sboLastMenu_0 = callaza_i_sboModuleMenuItem.SubMenus.Item(dsMenuInfo_menu[i + 2].ToString());
                                        }
                                    }
                                    else
                                    {
                                        sboLastMenu_0 = callaza_i_sboModuleMenuItem.SubMenus.Item(dsMenuInfo_menu[i + 2].ToString());
                                    }
                                    break;
                                case "2":
                                    if (!isRegister) continue;

                                    // Extended record: the flag is set even when the item already
                                    // exists, and the item is added only when it is missing.
                                    if (callaza_i_alInfoExtended.Contains(callaza_l_eMenuInfo))
                                    {
                                        CALLAZA_p_MenuUserExtended = true;
                                        if (!sboLastMenu_0.SubMenus.Exists(dsMenuInfo_menu[i + 2].ToString()))
                                        {
                                            if (dsMenuInfo_menu[i + 6].ToString() == "")
                                            {
                                                i_MenuPosition = sboLastMenu_0.SubMenus.Count;
                                            }
                                            else
                                            {
                                                i_MenuPosition = CALLAZA_m_GetMenuItemPosition(sboLastMenu_0, dsMenuInfo_menu[i + 6].ToString());
                                                i_MenuPosition = (i_MenuPosition < 0) ? sboLastMenu_0.SubMenus.Count : i_MenuPosition;
                                            }

                                            s_MenuCap = CALLAZA_m_SetMenuItemTxt(dsMenuInfo_menu[i + 2].ToString(), dsMenuInfo_menu[i + 3].ToString(), dsMenuInfo_menu[i + 9].ToString());
                                            if (dsMenuInfo_menu[i + 1].ToString() == "POPUP")
                                            {
                                                sboLastMenu_1 = sboLastMenu_0.SubMenus.Add(dsMenuInfo_menu[i + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_POPUP, i_MenuPosition);
                                            }
                                            else
                                            {
                                                sboLastMenu_1 = sboLastMenu_0.SubMenus.Add(dsMenuInfo_menu[i + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_STRING, i_MenuPosition); ;
                                            }

                                            CALLAZA_m_SetMenuItemImage(sboLastMenu_1, dsMenuInfo_menu, i);
                                        }
                                        else
                                        {
                                            sboLastMenu_1 = sboLastMenu_0.SubMenus.Item(dsMenuInfo_menu[i + 2].ToString());
                                        }
                                    }
                                    else
                                    {
                                        // Normal or Licence record: looked up by UID under the
                                        // current parent, which requires it to have been built
                                        // before. An Upgrade record leaves the level variable as
                                        // it was.
                                        if (!callaza_i_alInfoUpgrade.Contains(callaza_l_eMenuInfo))
                                        {
                                            sboLastMenu_1 = sboLastMenu_0.SubMenus.Item(dsMenuInfo_menu[i + 2].ToString());
                                        }
                                    }
                                    break;
                                // Levels 3 to 6 repeat the same three cases, each one variable
                                // further down.
                                case "3":
                                    if (!isRegister) continue;

                                    if (callaza_i_alInfoExtended.Contains(callaza_l_eMenuInfo))
                                    {
                                        CALLAZA_p_MenuUserExtended = true;
                                        if (!sboLastMenu_1.SubMenus.Exists(dsMenuInfo_menu[i + 2].ToString()))
                                        {
                                            if (dsMenuInfo_menu[i + 6].ToString() == "")
                                            {
                                                i_MenuPosition = sboLastMenu_1.SubMenus.Count;
                                            }
                                            else
                                            {
                                                i_MenuPosition = CALLAZA_m_GetMenuItemPosition(sboLastMenu_1, dsMenuInfo_menu[i + 6].ToString());
                                                i_MenuPosition = (i_MenuPosition < 0) ? sboLastMenu_1.SubMenus.Count : i_MenuPosition;
                                            }

                                            s_MenuCap = CALLAZA_m_SetMenuItemTxt(dsMenuInfo_menu[i + 2].ToString(), dsMenuInfo_menu[i + 3].ToString(), dsMenuInfo_menu[i + 9].ToString());
                                            if (dsMenuInfo_menu[i + 1].ToString() == "POPUP")
                                            {
                                                sboLastMenu_2 = sboLastMenu_1.SubMenus.Add(dsMenuInfo_menu[i + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_POPUP, i_MenuPosition);
                                            }
                                            else
                                            {
                                                sboLastMenu_2 = sboLastMenu_1.SubMenus.Add(dsMenuInfo_menu[i + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_STRING, i_MenuPosition);
                                            }

                                            CALLAZA_m_SetMenuItemImage(sboLastMenu_2, dsMenuInfo_menu, i);
                                        }
                                        else
                                        {
                                            sboLastMenu_2 = sboLastMenu_1.SubMenus.Item(dsMenuInfo_menu[i + 2].ToString());
                                        }
                                    }
                                    else
                                    {
                                        if (!callaza_i_alInfoUpgrade.Contains(callaza_l_eMenuInfo))
                                        {
                                            sboLastMenu_2 = sboLastMenu_1.SubMenus.Item(dsMenuInfo_menu[i + 2].ToString());
                                        }
                                    }
                                    break;
                                case "4":
                                    if (!isRegister) continue;

                                    if (callaza_i_alInfoExtended.Contains(callaza_l_eMenuInfo))
                                    {
                                        CALLAZA_p_MenuUserExtended = true;
                                        if (!sboLastMenu_2.SubMenus.Exists(dsMenuInfo_menu[i + 2].ToString()))
                                        {
                                            if (dsMenuInfo_menu[i + 6].ToString() == "")
                                            {
                                                i_MenuPosition = sboLastMenu_2.SubMenus.Count;
                                            }
                                            else
                                            {
                                                i_MenuPosition = CALLAZA_m_GetMenuItemPosition(sboLastMenu_2, dsMenuInfo_menu[i + 6].ToString());
                                                i_MenuPosition = (i_MenuPosition < 0) ? sboLastMenu_2.SubMenus.Count : i_MenuPosition;
                                            }

                                            s_MenuCap = CALLAZA_m_SetMenuItemTxt(dsMenuInfo_menu[i + 2].ToString(), dsMenuInfo_menu[i + 3].ToString(), dsMenuInfo_menu[i + 9].ToString());
                                            if (dsMenuInfo_menu[i + 1].ToString() == "POPUP")
                                            {
                                                sboLastMenu_3 = sboLastMenu_2.SubMenus.Add(dsMenuInfo_menu[i + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_POPUP, i_MenuPosition);
                                            }
                                            else
                                            {
                                                sboLastMenu_3 = sboLastMenu_2.SubMenus.Add(dsMenuInfo_menu[i + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_STRING, i_MenuPosition);
                                            }

                                            CALLAZA_m_SetMenuItemImage(sboLastMenu_3, dsMenuInfo_menu, i);
                                        }
                                        else
                                        {
                                            sboLastMenu_3 = sboLastMenu_2.SubMenus.Item(dsMenuInfo_menu[i + 2].ToString());
                                        }
                                    }
                                    else
                                    {
                                        if (!callaza_i_alInfoUpgrade.Contains(callaza_l_eMenuInfo))
                                        {
                                            sboLastMenu_3 = sboLastMenu_2.SubMenus.Item(dsMenuInfo_menu[i + 2].ToString());
                                        }
                                    }
                                    break;
                                case "5":
                                    if (!isRegister) continue;

                                    if (callaza_i_alInfoExtended.Contains(callaza_l_eMenuInfo))
                                    {
                                        CALLAZA_p_MenuUserExtended = true;
                                        if (!sboLastMenu_3.SubMenus.Exists(dsMenuInfo_menu[i + 2].ToString()))
                                        {
                                            if (dsMenuInfo_menu[i + 6].ToString() == "")
                                            {
                                                i_MenuPosition = sboLastMenu_3.SubMenus.Count;
                                            }
                                            else
                                            {
                                                i_MenuPosition = CALLAZA_m_GetMenuItemPosition(sboLastMenu_3, dsMenuInfo_menu[i + 6].ToString());
                                                i_MenuPosition = (i_MenuPosition < 0) ? sboLastMenu_3.SubMenus.Count : i_MenuPosition;
                                            }

                                            s_MenuCap = CALLAZA_m_SetMenuItemTxt(dsMenuInfo_menu[i + 2].ToString(), dsMenuInfo_menu[i + 3].ToString(), dsMenuInfo_menu[i + 9].ToString());
                                            if (dsMenuInfo_menu[i + 1].ToString() == "POPUP")
                                            {
                                                sboLastMenu_4 = sboLastMenu_3.SubMenus.Add(dsMenuInfo_menu[i + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_POPUP, i_MenuPosition);
                                            }
                                            else
                                            {
                                                sboLastMenu_4 = sboLastMenu_3.SubMenus.Add(dsMenuInfo_menu[i + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_STRING, i_MenuPosition);
                                            }

                                            CALLAZA_m_SetMenuItemImage(sboLastMenu_4, dsMenuInfo_menu, i);
                                        }
                                        else
                                        {
                                            sboLastMenu_4 = sboLastMenu_3.SubMenus.Item(dsMenuInfo_menu[i + 2].ToString());
                                        }
                                    }
                                    else
                                    {
                                        if (!callaza_i_alInfoUpgrade.Contains(callaza_l_eMenuInfo))
                                        {
                                            sboLastMenu_4 = sboLastMenu_3.SubMenus.Item(dsMenuInfo_menu[i + 2].ToString());
                                        }
                                    }
                                    break;
                                case "6":
                                    if (!isRegister) continue;

                                    if (callaza_i_alInfoExtended.Contains(callaza_l_eMenuInfo))
                                    {
                                        CALLAZA_p_MenuUserExtended = true;
                                        if (!sboLastMenu_4.SubMenus.Exists(dsMenuInfo_menu[i + 2].ToString()))
                                        {
                                            if (dsMenuInfo_menu[i + 6].ToString() == "")
                                            {
                                                i_MenuPosition = sboLastMenu_4.SubMenus.Count;
                                            }
                                            else
                                            {
                                                i_MenuPosition = CALLAZA_m_GetMenuItemPosition(sboLastMenu_4, dsMenuInfo_menu[i + 6].ToString());
                                                i_MenuPosition = (i_MenuPosition < 0) ? sboLastMenu_4.SubMenus.Count : i_MenuPosition;
                                            }

                                            s_MenuCap = CALLAZA_m_SetMenuItemTxt(dsMenuInfo_menu[i + 2].ToString(), dsMenuInfo_menu[i + 3].ToString(), dsMenuInfo_menu[i + 9].ToString());
                                            if (dsMenuInfo_menu[i + 1].ToString() == "POPUP")
                                            {
                                                sboLastMenu_5 = sboLastMenu_4.SubMenus.Add(dsMenuInfo_menu[i + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_POPUP, i_MenuPosition);
                                            }
                                            else
                                            {
                                                sboLastMenu_5 = sboLastMenu_4.SubMenus.Add(dsMenuInfo_menu[i + 2].ToString(), s_MenuCap, SAPbouiCOM.BoMenuType.mt_STRING, i_MenuPosition);
                                            }

                                            CALLAZA_m_SetMenuItemImage(sboLastMenu_5, dsMenuInfo_menu, i);
                                        }
                                        else
                                        {
                                            sboLastMenu_5 = sboLastMenu_4.SubMenus.Item(dsMenuInfo_menu[i + 2].ToString());
                                        }
                                    }
                                    else
                                    {
                                        if (!callaza_i_alInfoUpgrade.Contains(callaza_l_eMenuInfo))
                                        {
                                            sboLastMenu_5 = sboLastMenu_4.SubMenus.Item(dsMenuInfo_menu[i + 2].ToString());
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Gives each record a key made of three parts: the result of CALLAZA_m_DoplnNaPocetZnakov
        /// for a running count at the record's level, the level digit, and the same helper for a
        /// parent position. It fills a key-to-slot-index table and its inverse, and returns true
        /// when any record's info is in the given list.
        /// </summary>
        private bool CALLAZA_m_GetMenuStructure(ref System.Collections.Hashtable callaza_a_htKeyToPos, ref System.Collections.Hashtable callaza_a_htPosToKey, System.Collections.ArrayList callaza_a_alMenu, int callaza_a_iItems, int callaza_a_iMenuLength, System.Collections.ArrayList callaza_a_alInfo)
        {
            bool callaza_sl_bIsUpgrade = false;

            // Cleared first, so only this group's keys are present.
            callaza_a_htKeyToPos.Clear();
            callaza_a_htPosToKey.Clear();

            string callaza_sl_sIdx;
            int callaza_sl_iPosition;
            CALLAZA_e_MenuInfo callaza_l_eMenuInfo;

            // One running count per level, never reset within a call: i_p_1 for level 1, i_d_2 for
            // 2, i_d_1 for 3, i_dd_2 for 4, i_dd_1 for 5 and i_ddd_1 for 6.
            int i_p_1 = 0;
            int i_d_1 = 0;
            int i_d_2 = 0;
            int i_dd_1 = 0;
            int i_dd_2 = 0;
            int i_ddd_1 = 0;

            // Parent positions written into the keys: d_i_pos, which stays 1, for level 2;
            // dd_l_pos for level 3; dd_p_pos for 4; ddd_l_pos for 5; ddd_p_pos for 6.
            int d_i_pos = 1;
            int dd_l_pos = 0;
            int dd_p_pos = 0;
            int ddd_l_pos = 0;
            int ddd_p_pos = 0;

            int i_level = 0;
            // Starting values depend on the first record's level. Lists from
            // CALLAZA_m_GetMenuDescription always start at level "1", which leaves every position
            // at 0 and i_level at 0.
            string s_level = callaza_a_alMenu[0].ToString();
            switch (s_level)
            {
                case "1":
                    i_level = 0; break;
                case "2":
                    i_level = 1; break;
                case "3":
                    dd_l_pos = 1;
                    i_level = 2; break;
                case "4":
                    dd_l_pos = 1;
                    dd_p_pos = 1;
                    i_level = 3; break;
                case "5":
                    dd_l_pos = 1;
                    dd_p_pos = 1;
                    ddd_l_pos = 1;
                    i_level = 4; break;
                case "6":
                    dd_l_pos = 1;
                    dd_p_pos = 1;
                    ddd_l_pos = 1;
                    ddd_p_pos = 1;
                    i_level = 5; break;
            }

            for (int i = 0; i < callaza_a_alMenu.Count; i += callaza_a_iItems)
            {
                callaza_l_eMenuInfo = (CALLAZA_e_MenuInfo)callaza_a_alMenu[i + 4];
                // The OR keeps the result true once any record has matched.
                callaza_sl_bIsUpgrade = callaza_sl_bIsUpgrade || callaza_a_alInfo.Contains(callaza_l_eMenuInfo);

                s_level = callaza_a_alMenu[i].ToString();
                switch (s_level)
                {
                    case "1": 
                        i_level = 1;
                        i_p_1++;
                        // Key = result of CALLAZA_m_DoplnNaPocetZnakov for the running count at this
                        // level, then the level digit, then the same helper for the parent
                        // position. The level 1 key is built with 1 as its parent position, and
                        // that is also the value the ancestor walk uses when it rebuilds a level 2
                        // parent key.
                        callaza_sl_sIdx = CALLAZA_p_AddOn.CALLAZA_p_Bussiness.CALLAZA_m_DoplnNaPocetZnakov(i_p_1, callaza_a_iMenuLength) + "1" + CALLAZA_p_AddOn.CALLAZA_p_Bussiness.CALLAZA_m_DoplnNaPocetZnakov(1, callaza_a_iMenuLength);
                        callaza_a_htKeyToPos.Add(callaza_sl_sIdx, i);
                        break;
                    case "2":
                        // Level 2: after a level 1 or level 2 record, dd_l_pos is reset to 1;
                        // after a deeper record it is incremented.
                        if (i_level <= 2)
                        {
                            dd_l_pos = d_i_pos;
                        }
                        else
                        {
                            dd_l_pos++;
                        }
                        i_level = 2; 
                        i_d_2++;
                        callaza_sl_sIdx = CALLAZA_p_AddOn.CALLAZA_p_Bussiness.CALLAZA_m_DoplnNaPocetZnakov(i_d_2, callaza_a_iMenuLength) + "2" + CALLAZA_p_AddOn.CALLAZA_p_Bussiness.CALLAZA_m_DoplnNaPocetZnakov(d_i_pos, callaza_a_iMenuLength);
                        // Hashtable.Add throws ArgumentException when two records get the same
                        // key.
                        callaza_a_htKeyToPos.Add(callaza_sl_sIdx, i);
                        break;
                    case "3":
                        // Level 3: dd_p_pos, the parent position for level 4 keys, is reset to
                        // dd_l_pos after a record of level 1 to 3, and incremented after a deeper
                        // one.
                        if (i_level <= 3)
                        {
                            dd_p_pos = dd_l_pos;
                        }
                        else
                        {
                            dd_p_pos++;
                        }
                        i_level = 3; 
                        i_d_1++;
                        // Example with records L1, L2a, L3a, L3b, L2b, L3c. L2a sets dd_l_pos to
                        // 1, and L3a and L3b are keyed with parent position 1. L2b follows a level
                        // 3 record and raises dd_l_pos to 2, and L3c gets count 3 and parent
                        // position 2. Its parent key is then composed as helper(2)+"2"+helper(1),
                        // the key of L2b, whose count is 2.
                        callaza_sl_sIdx = CALLAZA_p_AddOn.CALLAZA_p_Bussiness.CALLAZA_m_DoplnNaPocetZnakov(i_d_1, callaza_a_iMenuLength) + "3" + CALLAZA_p_AddOn.CALLAZA_p_Bussiness.CALLAZA_m_DoplnNaPocetZnakov(dd_l_pos, callaza_a_iMenuLength);
                        callaza_a_htKeyToPos.Add(callaza_sl_sIdx, i);
                        break;
                    case "4":
                        // Level 4: ddd_l_pos is taken from dd_p_pos after a record of level 1 to
                        // 4, and incremented after a deeper one.
                        if (i_level <= 4)
                        {
                            ddd_l_pos = dd_p_pos;
                        }
                        else
                        {
                            ddd_l_pos++;
                        }
                        i_level = 4; 
                        i_dd_2++;
                        callaza_sl_sIdx = CALLAZA_p_AddOn.CALLAZA_p_Bussiness.CALLAZA_m_DoplnNaPocetZnakov(i_dd_2, callaza_a_iMenuLength) + "4" + CALLAZA_p_AddOn.CALLAZA_p_Bussiness.CALLAZA_m_DoplnNaPocetZnakov(dd_p_pos, callaza_a_iMenuLength);
                        callaza_a_htKeyToPos.Add(callaza_sl_sIdx, i);
                        break;
                    case "5": 
                        // Level 5: ddd_p_pos is taken from ddd_l_pos after a record of level 1 to
                        // 5, and incremented after a level 6 record.
                        if (i_level <= 5)
                        {
                            ddd_p_pos = ddd_l_pos;
                        }
                        else
                        {
                            ddd_p_pos++;
                        }
                        i_level = 5; 
                        i_dd_1++;
                        callaza_sl_sIdx = CALLAZA_p_AddOn.CALLAZA_p_Bussiness.CALLAZA_m_DoplnNaPocetZnakov(i_dd_1, callaza_a_iMenuLength)+"5"+CALLAZA_p_AddOn.CALLAZA_p_Bussiness.CALLAZA_m_DoplnNaPocetZnakov(ddd_l_pos, callaza_a_iMenuLength);
                        callaza_a_htKeyToPos.Add(callaza_sl_sIdx, i);
                        break;
                    case "6": 
                        // Level 6 changes no position; its key carries ddd_p_pos.
                        i_level = 6; 
                        i_ddd_1++;
                        callaza_sl_sIdx = CALLAZA_p_AddOn.CALLAZA_p_Bussiness.CALLAZA_m_DoplnNaPocetZnakov(i_ddd_1, callaza_a_iMenuLength) + "6" + CALLAZA_p_AddOn.CALLAZA_p_Bussiness.CALLAZA_m_DoplnNaPocetZnakov(ddd_p_pos, callaza_a_iMenuLength);
                        callaza_a_htKeyToPos.Add(callaza_sl_sIdx, i);
                        break;
                }
            }

            // The inverse table lets a record find its own key from its slot index. Each index was
            // added once, so this Add meets no duplicates.
            foreach (object callaza_l_item in callaza_a_htKeyToPos.Keys)
            {
                callaza_sl_sIdx = callaza_l_item.ToString();
                callaza_sl_iPosition = int.Parse(callaza_a_htKeyToPos[callaza_sl_sIdx].ToString());

                callaza_a_htPosToKey.Add(callaza_sl_iPosition, callaza_sl_sIdx);
            }

            return callaza_sl_bIsUpgrade;
        }

        /// <summary>
        /// Returns one past the index of the child whose UID matches, which is the position right
        /// after it, or -1 when no child matches. The loop does not stop at the first match, so
        /// with duplicate UIDs the last one wins.
        /// </summary>
        private int CALLAZA_m_GetMenuItemPosition(SAPbouiCOM.MenuItem callaza_a_sboMenuItem, string callaza_a_sMenuUID)
        {
            int i_MenuPosition = -1;
            Menus callaza_l_boMenus = callaza_a_sboMenuItem.SubMenus;

            for (int i = 0; i < callaza_l_boMenus.Count; i++)
            {
                if (callaza_l_boMenus.Item(i).UID == callaza_a_sMenuUID)
                {
                    i_MenuPosition = i + 1;
                }
            }

            return i_MenuPosition;
        }

        /// <summary>
        /// Appends " (demo)" when demo mode is on and the record's demo flag is exactly "Y". A
        /// caption Payments with flag Y gives "Payments (demo)"; with flag y or N it stays
        /// "Payments".
        /// </summary>
        private string CALLAZA_m_SetMenuItemTxt(string callaza_a_sMenuItem, string callaza_a_sMenuTxt, string callaza_a_sDemo)
        {
            string callaza_l_sNewMenuTxt = callaza_a_sMenuTxt;

            if (CALLAZA_DEMO.CALLAZA_p_UseDemo && callaza_a_sDemo == "Y")
            {
                callaza_l_sNewMenuTxt += " (demo)";
            }

            return callaza_l_sNewMenuTxt;
        }

        /// <summary>
        /// Sets an image from slot 5. Directory and file name are joined by plain concatenation, so
        /// the directory value must end with a separator for the path to point inside it. An empty
        /// name or a missing file leaves the item without an image and raises nothing.
        /// </summary>
        private void CALLAZA_m_SetMenuItemImage(SAPbouiCOM.MenuItem callaza_a_sboMenuItem, System.Collections.ArrayList callaza_a_alMenu, int callaza_a_iPoc)
        {
            if (callaza_a_alMenu[callaza_a_iPoc + 5].ToString() != "")
            {
                string callaza_l_sFotka = CALLAZA_p_AddOn.CALLAZA_p_MainAddOn.CALLAZA_p_ImagesDirectoryPath + callaza_a_alMenu[callaza_a_iPoc + 5].ToString();
                if (File.Exists(callaza_l_sFotka))
                {
                    callaza_a_sboMenuItem.Image = callaza_l_sFotka;
                }
            }
        }

        /// <summary>
        /// Metóda, ktorá zistí či spustenie menu nevolá false licenciu
        /// </summary>
        /// <returns>Ak je false licencia tak vracia false</returns>
        private bool CALLAZA_m_EnabledMenuItem()
        {
            // The result is the add-on's all-OK flag. When it is false the user is shown a
            // localized message, and the click handler opens nothing.
            bool callaza_l_bEnabled = false;
            try
            {
                callaza_l_bEnabled = CALLAZA_p_AddOn.CALLAZA_p_AddOnWasAllOK;
                if (!callaza_l_bEnabled)
                {
                    // The message is looked up by add-on code, this menu's form name and a fixed
                    // key; then %par1% is replaced with the main add-on's name. The add-on code is
                    // read from the field, not through CALLAZA_p_AddOn.
                    callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgMenu(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_EnabledMenuItem_01");
                    callaza_i_sErrMsg = callaza_i_sErrMsg.Replace("%par1%", CALLAZA_p_AddOn.CALLAZA_p_MainAddOn.CALLAZA_p_AddOnName);

                    CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }

            return callaza_l_bEnabled;
        }

        /// <summary>
        /// Decides whether a record may be shown. In demo mode a record passes when slot 7 is empty
        /// or its demo flag is "Y". Outside demo mode an empty slot 7 passes, and otherwise
        /// CALLAZA_m_IsRegisteredModul decides with slots 7 and 8. Examples: demo on, slot 7 X,
        /// flag N gives false; demo off, slot 7 empty gives true.
        /// </summary>
        private bool CALLAZA_m_IsPermittedMenuItem(ref System.Collections.ArrayList callaza_a_alMenu, int callaza_a_iPoc)
        {
            bool callaza_l_bIsActive = true;

            try
            {
                // Slot 7 holds the file's modul column and slot 8 the submodul column; the
                // ArrayList passed by ref is only read.
                string callaza_l_sSubmodul = callaza_a_alMenu[callaza_a_iPoc + 7].ToString();

                if (CALLAZA_DEMO.CALLAZA_p_UseDemo)
                {
                    callaza_l_bIsActive = callaza_l_sSubmodul == "" || callaza_a_alMenu[callaza_a_iPoc + 9].ToString() == "Y";
                }
                else
                {
                    if (callaza_l_sSubmodul != "")
                    {
                        callaza_l_bIsActive = CALLAZA_p_AddOn.CALLAZA_p_Bussiness.CALLAZA_m_IsRegisteredModul(callaza_l_sSubmodul, callaza_a_alMenu[callaza_a_iPoc + 8].ToString());
                    }
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }

            return callaza_l_bIsActive;
        }

        /// <summary>
        /// Handles clicks before the host acts on them. Each listed UID first passes
        /// CALLAZA_m_EnabledMenuItem. On success the handler opens a form with this menu object as
        /// argument, loads bank accounts, or starts the report thread. UIDs not listed fall through
        /// to the base call unchanged.
        /// </summary>
        protected override void CALLAZA_m_MenuEvent_BeforeActionTRUE(ref SAPbouiCOM.MenuEvent pVal, out bool BubbleEvent)
        {
			try
			{
				switch (pVal.MenuUID)
				{
					case "CALLAZA_KB_NastaveniaS":
						// break leaves the switch, so a refused click still reaches the base call
						// at the end.
						if (!CALLAZA_m_EnabledMenuItem()) break;
						CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FDNAS", this);
						break;
					case "CALLAZA_KB_PlatNavrh":
						if (!CALLAZA_m_EnabledMenuItem()) break;
						CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FVPLN", this);
						break;
					case "CALLAZA_KB_PriamaPlatba":
						if (!CALLAZA_m_EnabledMenuItem()) break;
						CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FVPZP", this);
						break;
					case "CALLAZA_KB_PriprPlatby":
						if (!CALLAZA_m_EnabledMenuItem()) break;
						CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FVPPL", this);
						break;
					case "CALLAZA_KB_PrehlPlatNavrh":
						if (!CALLAZA_m_EnabledMenuItem()) break;
						CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FVPPLN", this);
						break;
					case "CALLAZA_KB_Pokladna":
						if (!CALLAZA_m_EnabledMenuItem()) break;
						CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FVPOKL", this);
						break;
					case "CALLAZA_KB_Zapocty":
						if (!CALLAZA_m_EnabledMenuItem()) break;
						CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FDZAP", this);
						break;
					case "CALLAZA_KB_PrecMan":
						if (!CALLAZA_m_EnabledMenuItem()) break;
						// The same form opens for three entries. The code set here is the only
						// value that differs between them, and it is assigned before
						// CALLAZA_m_CreateForm runs.
						callaza_i_sKodCiselnika = "M";
						CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FDPREC", this);
						break;
					case "CALLAZA_KB_PrecDok":
						if (!CALLAZA_m_EnabledMenuItem()) break;
						callaza_i_sKodCiselnika = "P";
						CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FDPREC", this);
						break;
					case "CALLAZA_KB_PrecDop":
						if (!CALLAZA_m_EnabledMenuItem()) break;
						callaza_i_sKodCiselnika = "D";
						CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FDPREC", this);
						break;
					case "CALLAZA_KB_Faktor":
						if (!CALLAZA_m_EnabledMenuItem()) break;
						CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FDFAKT", this);
						break;
					case "CALLAZA_KB_HOBU":
						if (!CALLAZA_m_EnabledMenuItem()) break;
                        // This entry opens no form; it calls the business object directly.
                        CALLAZA_p_Bussiness.CALLAZA_m_LoadBankAccounts();
						break;
					case "CALLAZA_KB_OBUIban":
						if (!CALLAZA_m_EnabledMenuItem()) break;
						// CALLAZA_FZOBU is shared by three entries with the codes I, O and P.
						callaza_i_sKodCiselnika = "I";
						CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FZOBU", this);
						break;
					case "CALLAZA_KB_OBUOud":
						if (!CALLAZA_m_EnabledMenuItem()) break;
						callaza_i_sKodCiselnika = "O";
						CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FZOBU", this);
						break;
					case "CALLAZA_KB_OBUPrehlad":
						if (!CALLAZA_m_EnabledMenuItem()) break;
						callaza_i_sKodCiselnika = "P";
						CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FZOBU", this);
						break;
					case "CALLAZA_KB_BankVypis":
						if (!CALLAZA_m_EnabledMenuItem()) break;
						// CALLAZA_FTLAC is shared by two entries, which set word codes instead of
						// single letters.
						callaza_i_sKodCiselnika = "BankVypis";
						CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FTLAC", this);
						break;
					case "CALLAZA_KB_PoklKniha":
						if (!CALLAZA_m_EnabledMenuItem()) break;
						callaza_i_sKodCiselnika = "PoklKniha";
						CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FTLAC", this);
						break;
					case "CALLAZA_KB_FaktVratDokl":
						if (!CALLAZA_m_EnabledMenuItem()) break;
						try {
							// The three report fields are assigned before the thread starts,
							// because the thread reads them when it runs.
							callaza_i_sRptName = "FaktVrat";
							callaza_i_sRptLocation = "";
							callaza_i_htRptParams = new Hashtable();

							// The report runs on its own thread, so this handler returns without
							// waiting for it.
							Thread callaza_l_tTlac = new Thread(new ThreadStart(CALLAZA_m_ThreadTlac));
							// SetApartmentState has to be called before Start; the thread runs in
							// a single-threaded apartment.
							callaza_l_tTlac.SetApartmentState(ApartmentState.STA);
							callaza_l_tTlac.Start();
						}
						catch (Exception exc) {
                            // Catches failures in creating or starting the thread. Errors inside
                            // the report are handled in CALLAZA_m_ThreadTlac.
                            CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sFormName + ".CALLAZA_m_ThreadTlac: " + exc.Message, 1, "", "", "");
						}
						break;
                    case "CALLAZA_KB_DefABO":
						if (!CALLAZA_m_EnabledMenuItem()) break;
						// CALLAZA_FZCIS opens with the code PYM.
						callaza_i_sKodCiselnika = "PYM";
						CALLAZA_p_AddOn.CALLAZA_m_CreateForm("CALLAZA_FZCIS", this);
						break;
				}
			}
			catch (Exception)
			{
				//nic
			}
			
			// Reached for every UID, after a handled click or after an exception, which the catch
			// above discards. The base method assigns BubbleEvent, as the out parameter requires.
			base.CALLAZA_m_MenuEvent_BeforeActionTRUE(ref pVal, out BubbleEvent);
        }

        /// <summary>
        /// Runs on the report thread. It creates a report view for the add-on and shows the report
        /// named in the shared fields. Any exception is caught and shown in a message box prefixed
        /// with the form and method names, so it is not left unhandled on the thread.
        /// </summary>
        private void CALLAZA_m_ThreadTlac() {
            try {
                CALLAZA_ReportView callaza_l_clsReportView = new CALLAZA_ReportView(CALLAZA_p_AddOn);

                callaza_l_clsReportView.CALLAZA_m_ShowReport(callaza_i_sRptName, callaza_i_sRptLocation, callaza_i_htRptParams);
            }
            catch (Exception exc) {
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sFormName + ".CALLAZA_m_ThreadTlac: " + exc.Message, 1, "", "", "");
            }
        }
    }
}

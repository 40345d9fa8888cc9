/*
 * Drives a SAP Business One add-on form that adds or edits one entry of a code list for a parent
 * CALLAZA_FZCIS object. The constructor captures that parent and loads numbered SQL templates from
 * the form's XML source. The load event then picks item UIDs, mandatory rules and combo values by
 * the parent's list code, and fills the items from the database when editing. Item events track
 * changes and focus, and fill description fields after combo choices. Pressing item "1" runs the
 * add or modify path, which fills the templates by text replacement, checks for duplicates, writes
 * the user table, refreshes the parent, resets its flags and closes the form.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using TorneVoCOM;

#region CALLAZA

using CALLAZA.Base.Record;
using CALLAZA.Base.AddOn;
using CALLAZA.Base.DataSupply;


#endregion

namespace CALLAZA.BANKA
{
/// <summary>
/// Only the list code PYM is configured; for any other code the UID fields stay empty and no
/// templates are loaded.
/// </summary>
public class CALLAZA_FDCIS : CALLAZA.Base.Form.CALLAZA_Form
 {
  #region CALLAZA Properties

  #region Public

  /// <summary>
  /// Property:     CALLAZA_p_CALLAZAAddOn
  /// Description: Strong Property for Base CALLAZA_p_AddOn from CALLAZA Base.
  /// </summary>
  public CALLAZA_AddOn CALLAZA_p_AddOn
  {
   get {
        return callaza_i_clsAddOn; 
       }
  }

  /// <summary>
  /// Property:     CALLAZA_p_Bussiness
  /// Description: Well-Arranged Property for [CALLAZA_AddOn].CALLAZA_p_Bussiness class.
  ///                           
  /// </summary>
  public CALLAZA_Bussiness CALLAZA_p_Bussiness
  {
   get {

        // Read through the add-on on each call, so it returns whatever business object the add-on
        // holds at that moment.
        return callaza_i_clsAddOn.CALLAZA_p_Bussiness;
       }
  }

  #endregion  //Public

  #endregion

  #region Column

  #endregion

  #region Var

  #region CALLAZA_Private

  private CALLAZA_AddOn callaza_i_clsAddOn; //Like a strong property for callaza_i_clsAddOn, because its is allways CALLAZA_AddOn

  /// <summary>
  /// Set true only when the list code is PYM; it lets an add with an existing match go on when the
  /// select 4 count is above zero, and lets modify pick its second error message.
  /// </summary>
  private Boolean callaza_i_bPriznakCALLAZA;

  /// <summary>
  /// Parent list form, set only when the parent object's runtime type is exactly
  /// CALLAZA.BANKA.CALLAZA_FZCIS and null otherwise; add and modify are reached only when it is
  /// set.
  /// </summary>
  private CALLAZA_FZCIS callaza_i_clsFZCIS;

  /// <summary>
  /// Key under which error texts and stored valid values are looked up for this form.
  /// </summary>
  private String callaza_i_sFormName = "CALLAZA_FDCIS";

  private String callaza_i_sErrMsg = String.Empty;

  /// <summary>
  /// Built in CALLAZA_m_LoadForm from the namespace, the add-on prefix and the list code; e.g.
  /// prefix "AB" and code "PYM" give "WELRILIO_ABPYM", the table that inserts and updates write to.
  /// </summary>
  private String callaza_i_sUserTableName = "";
  private String callaza_i_sNameSpace = "WELRILIO_";

  /// <summary>
  /// UIDs of the key item and up to three data items; an empty UID means that value goes into the
  /// queries as an empty string. Nothing here assigns callaza_i_sKodUID4, so its value is always
  /// empty.
  /// </summary>
  private String callaza_i_sKodUID   = "";
  private String callaza_i_sKodUID2 = "";
  private String callaza_i_sKodUID3 = "";
  private String callaza_i_sKodUID4 = "";

  /// <summary>
  /// SQL templates with callaza_parameterN tokens that String.Replace fills before each query; they
  /// stay empty unless the list code is PYM.
  /// </summary>
  private string callaza_i_sSelectPocet = "";
  private string callaza_i_sSelectPolozky = "";
  private string callaza_i_sSelectExistPolozka = "";
  private string callaza_i_sSelectPocetDFD = "";
  private string callaza_i_sSelectCurrType = "";
  private string callaza_i_sSelectVV_ODSC = "";

  #endregion	//Private

  #endregion

  #region Constants

  #endregion

  //Constructors
  public CALLAZA_FDCIS(CALLAZA_AddOn callaza_a_clsAddOn, string callaza_a_sFormName, object callaza_a_ParentObject)
         : base(callaza_a_clsAddOn, callaza_a_sFormName, callaza_a_ParentObject)
   {
    // Must be stored before the two setup calls, because CALLAZA_p_Bussiness reads through this
    // field.
    callaza_i_clsAddOn = callaza_a_clsAddOn;

    // Order matters: the selects depend on the parent found here, so swapping the calls would
    // leave every template empty.
    CALLAZA_m_SettingParentObjects();
    CALLAZA_m_SettingFormSelects();
   }

  private void CALLAZA_m_SettingParentObjects()
   {
    if(CALLAZA_p_ParentObject != null)
    {
        // Matched by full type name, so an object of a type derived from CALLAZA_FZCIS is not
        // taken as the parent.
        String sTypeParentObject = CALLAZA_p_ParentObject.GetType().FullName ; 
 
     switch (sTypeParentObject) 
      { 
       case "CALLAZA.BANKA.CALLAZA_FZCIS":
         callaza_i_clsFZCIS = (CALLAZA_FZCIS)CALLAZA_p_ParentObject;
         break; 
      } 
    }
   }

  private void CALLAZA_m_SettingFormSelects() 
   {
    if (callaza_i_clsFZCIS != null)
    {
     switch (callaza_i_clsFZCIS.CALLAZA_p_KodCiselnika) 
      { 
       case "PYM":
        // Each call reads one numbered select from the form's SQL source: 1 and 4 return numbers
        // compared with zero, 2 fills the items for editing, 3 returns an entry's key, 5 gives the
        // value for CALLAZA_CCT1, and 91 supplies the CALLAZA_CBC1 valid values.
        callaza_i_sSelectPocet      = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(this.CALLAZA_p_SqlSourceFileName,  1); 
        callaza_i_sSelectPolozky    = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(this.CALLAZA_p_SqlSourceFileName,  2);
        callaza_i_sSelectExistPolozka = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(this.CALLAZA_p_SqlSourceFileName, 3);
        callaza_i_sSelectPocetDFD   = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(this.CALLAZA_p_SqlSourceFileName,  4);
        callaza_i_sSelectCurrType   = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(this.CALLAZA_p_SqlSourceFileName,  5);
        callaza_i_sSelectVV_ODSC    = this.CALLAZA_p_Bussiness.CALLAZA_m_GetSelectFromXml(this.CALLAZA_p_SqlSourceFileName, 91);

        break; 
      } 
    }

  }



  #region FORM EVENTS

  protected override void CALLAZA_m_FormLoadEvent()
  {
    // Form-specific item setup runs first, then the base load handler.
    CALLAZA_m_LoadForm();

    base.CALLAZA_m_FormLoadEvent();
  }

















  #region ITEM EVENTS

  /// <summary>
  /// COMBO_SELECT - CALLAZA_m_COMBO_SELECT_Before....
  /// </summary>
  /// <param name="pVal"></param>
  /// <param name="BubbleEvent"></param>
  protected override void CALLAZA_m_COMBO_SELECT_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
  {
    // Any failure in the custom handling is swallowed, so the base handler below always runs and
    // assigns BubbleEvent.
    try
     {
      #region OnlyMy
      // Flags the item as changed; the insert below passes only CALLAZA_p_ItemsChanged.
      if (pVal.ItemChanged == true)
       {
        base.CALLAZA_p_Items[pVal.ItemUID].CALLAZA_p_ValueChanged = true;
       }




      String sQueryGetValue = "";

      switch (pVal.ItemUID)
       {
        // Currency combo: copies the chosen entry's description to CALLAZA_EFD1, then fills
        // CALLAZA_CCT1 from select 5, using the key item value as parameter 1 and the new currency
        // as parameter 2.
        case "CALLAZA_CFC1":                //Měna
         if (pVal.ItemChanged)
          {
          //Popis měny
           base.CALLAZA_p_Items["CALLAZA_EFD1"].CALLAZA_p_ValueConverted = ((SAPbouiCOM.ValidValue)((SAPbouiCOM.ComboBox)base.CALLAZA_p_Items[pVal.ItemUID].CALLAZA_p_SboComboBox).Selected).Description;

          //Měna systémová
           sQueryGetValue = callaza_i_sSelectCurrType.Replace("callaza_parameter1", base.CALLAZA_p_Items[callaza_i_sKodUID].CALLAZA_p_ValueConverted);//DIR
           sQueryGetValue = sQueryGetValue.Replace("callaza_parameter2", base.CALLAZA_p_Items[pVal.ItemUID].CALLAZA_p_ValueConverted);       //Currency
           base.CALLAZA_p_Items["CALLAZA_CCT1"].CALLAZA_p_ValueConverted = CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(sQueryGetValue);
          }
         break;

        // Only the description is copied here; no lookup follows.
        case "CALLAZA_CBC1":                //Stát BIC
         if (pVal.ItemChanged)
          {
          //Popis státu
           base.CALLAZA_p_Items["CALLAZA_EBN1"].CALLAZA_p_ValueConverted = ((SAPbouiCOM.ValidValue)((SAPbouiCOM.ComboBox)base.CALLAZA_p_Items[pVal.ItemUID].CALLAZA_p_SboComboBox).Selected).Description;
          }
         break;       
        default:
         break;
       }

      #endregion
     }
    catch {}



    base.CALLAZA_m_COMBO_SELECT_BeforeActionFALSE(ref pVal, out BubbleEvent);
  }

  /// <summary>
  /// GOT_FOCUS - CALLAZA_m_GOT_FOCUS_Before....
  /// </summary>
  /// <param name="pVal"></param>
  /// <param name="BubbleEvent"></param>
  protected override void CALLAZA_m_GOT_FOCUS_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
  {
    try
     {
      #region OnlyMy
      // Skipped while the item collection is empty, so the collection is not indexed by UID before
      // it has items.
      if (base.CALLAZA_p_Items.Count > 0)
       {
        // Any UID containing "CALLAZA_M" anywhere, not just as a prefix, is left out of focus
        // tracking.
        if (pVal.ItemUID.IndexOf("CALLAZA_M") == -1)
         {
          base.CALLAZA_p_FocusedItem = base.CALLAZA_p_Items[pVal.ItemUID];
         }
       }
      #endregion
     }
    catch{}



    base.CALLAZA_m_GOT_FOCUS_BeforeActionFALSE(ref pVal, out BubbleEvent);
  }

  /// <summary>
  /// VALIDATE - CALLAZA_m_VALIDATE_BeforeH....
  /// </summary>
  /// <param name="pVal"></param>
  /// <param name="BubbleEvent"></param>
  protected override void CALLAZA_m_VALIDATE_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
  {
    try
     {
      #region OnlyMy
      // Same change flag as in combo select, so both typed and selected changes are tracked.
      if (pVal.ItemChanged == true)
       {
        base.CALLAZA_p_Items[pVal.ItemUID].CALLAZA_p_ValueChanged = true;
       }


      #endregion
     }
    catch{}



    base.CALLAZA_m_VALIDATE_BeforeActionFALSE(ref pVal, out BubbleEvent);
  }

  /// <summary>
  /// ITEM_PRESSED - CALLAZA_m_ITEM_PRESSED_Before....
  /// </summary>
  /// <param name="pVal"></param>
  /// <param name="BubbleEvent"></param>
  protected override void CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
  {
    try
     {
      #region OnlyMy

      // Item "1" runs add or modify only when the parent's flag matches the current form mode;
      // e.g. PressedADD with the form in update mode does nothing here.
      switch (pVal.ItemUID)
       {
        case "1":
         if (callaza_i_clsFZCIS != null)
          {
           if ( (callaza_i_clsFZCIS.CALLAZA_p_PressedADD) && (pVal.FormMode ==  (int)SAPbouiCOM.BoFormMode.fm_ADD_MODE))
            {
              CALLAZA_m_ADDCiselnik();
            }
           else if ((callaza_i_clsFZCIS.CALLAZA_p_PressedMODIFY) && (pVal.FormMode == (int)SAPbouiCOM.BoFormMode.fm_UPDATE_MODE))
            {
              CALLAZA_m_MODIFYCiselnik();
            }
          }
         break;
       }
      #endregion
     }
    catch{}



    // Reached even if add or modify threw, because the catch above swallows the exception.
    base.CALLAZA_m_ITEM_PRESSED_BeforeActionTRUE(ref pVal, out BubbleEvent);
  }

  #endregion ITEM EVENTS

  #region FORM ACTION EVENTS
  protected override void CALLAZA_m_FORM_CLOSE_BeforeActionFALSE(ref SAPbouiCOM.ItemEvent pVal, out bool BubbleEvent)
  {
    // Drops the caller form reference before the base close handling.
    base.CALLAZA_p_CallerForm = null;

    base.CALLAZA_m_FORM_CLOSE_BeforeActionFALSE(ref pVal, out BubbleEvent);
  }
  #endregion

  #endregion



  #region Methods

  /// <summary>
  /// callaza_m_LoadForm
  /// </summary>
  private void CALLAZA_m_LoadForm()
   {
    try
      {
      CALLAZA_m_SwitchToolBarIcons( false , false, false, false, false, false );




      // Reset before the switch, so any code other than PYM keeps the strict duplicate rule where
      // an add is allowed only when the select 1 result is 0.
      callaza_i_bPriznakCALLAZA = false;

      if (callaza_i_clsFZCIS != null)
       {

        switch (this.callaza_i_clsFZCIS.CALLAZA_p_KodCiselnika) 
         { 
          case "PYM":
           // The key item's error text is set here, but its mandatory flag is set after the
           // switch.
           callaza_i_sKodUID = "CALLAZA_CDIR1";
           base.CALLAZA_p_Items[callaza_i_sKodUID].CALLAZA_p_MandatoryErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_LoadForm_101");

           callaza_i_sKodUID2 = "CALLAZA_CFC1";
           base.CALLAZA_p_Items[callaza_i_sKodUID2].CALLAZA_p_MandatoryErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_LoadForm_102");
           base.CALLAZA_p_Items[callaza_i_sKodUID2].CALLAZA_p_Mandatory = true;

           callaza_i_sKodUID3 = "CALLAZA_CBC1";
           base.CALLAZA_p_Items[callaza_i_sKodUID3].CALLAZA_p_MandatoryErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_LoadForm_103");
           base.CALLAZA_p_Items[callaza_i_sKodUID3].CALLAZA_p_Mandatory = true;

           this.CALLAZA_p_SboForm.PaneLevel = 1;
           callaza_i_bPriznakCALLAZA = true;

           //Načtení validních hodnot
           base.CALLAZA_m_SetItemValidValuesDB(base.CALLAZA_p_Items["CALLAZA_CDIR1"].CALLAZA_p_SboComboBox,  callaza_i_sFormName, "CALLAZA_CDIR1",  false);
           base.CALLAZA_m_SetItemValidValuesDB(base.CALLAZA_p_Items["CALLAZA_CCT1"].CALLAZA_p_SboComboBox,   callaza_i_sFormName, "CALLAZA_CCT1",  false);
           base.CALLAZA_m_SetItemValidValuesDB(base.CALLAZA_p_Items["CALLAZA_CBC1"].CALLAZA_p_SboComboBox,   callaza_i_sSelectVV_ODSC,  false);
           
           break; 
         } 

           // Built after the switch, so it is set for any list code.
           callaza_i_sUserTableName = callaza_i_sNameSpace + this.CALLAZA_p_AddOn.CALLAZA_p_AddOnPrefix  + callaza_i_clsFZCIS.CALLAZA_p_KodCiselnika;
           base.CALLAZA_p_Items[callaza_i_sKodUID].CALLAZA_p_Mandatory = true;

           ArrayList aUIDList = new ArrayList();

           // Edit locks the two data combos, loads the entry with select 2 using the parent's ID
           // and switches to update mode. Add presets the key to "O", enables both combos and
           // switches to add mode.
           if (callaza_i_clsFZCIS.CALLAZA_p_PressedMODIFY == true)
            {
             switch (callaza_i_clsFZCIS.CALLAZA_p_KodCiselnika) 
               { 
                 case "PYM":
                   aUIDList.Add(callaza_i_sKodUID2);
                   aUIDList.Add(callaza_i_sKodUID3);

                   base.CALLAZA_m_SwitchItemsEnable(aUIDList, false);
                   break;
               } 

             String sSelect = callaza_i_sSelectPolozky.Replace("callaza_parameter", callaza_i_clsFZCIS.CALLAZA_p_IDCiselnik);
             this.CALLAZA_p_FormDataSupply.CALLAZA_m_SetItemsValuesFromRecord(sSelect);
             base.CALLAZA_m_ModeUpdate();
            }
           else if (callaza_i_clsFZCIS.CALLAZA_p_PressedADD == true)
            {
             switch (callaza_i_clsFZCIS.CALLAZA_p_KodCiselnika) 
               { 
                 case "PYM":
                   base.CALLAZA_p_Items[callaza_i_sKodUID].CALLAZA_p_ValueConverted = "O";
                   base.CALLAZA_p_Items[callaza_i_sKodUID2].CALLAZA_p_SboItem.Enabled = true;
                   base.CALLAZA_p_Items[callaza_i_sKodUID3].CALLAZA_p_SboItem.Enabled = true;
                   break;
               } 
           
             base.CALLAZA_m_ModeAdd();
            }
       }

      }
    catch      
     {
      throw;
     }
   }

  /// <summary>
  /// CALLAZA_m_ADDCiselnik
  /// </summary>
  private void CALLAZA_m_ADDCiselnik()
   {
    String sErrMsgLocal = "";

	// Nothing is read or written unless every mandatory item is filled; otherwise the message from
	// the test is shown.
	if (base.CALLAZA_p_FormDataProcess.CALLAZA_m_TestMandatoryItems(out sErrMsgLocal))
	 {

       try 
        {
         String sValueKod = base.CALLAZA_p_Items[callaza_i_sKodUID].CALLAZA_p_ValueConverted;

         String sValueData2 = "";
         String sValueData3 = "";
         String sValueData4 = "";

         // Values of unused UIDs stay empty, so every query still gets all four tokens replaced.
         if (callaza_i_sKodUID2 != "")
           {
            sValueData2 = base.CALLAZA_p_Items[callaza_i_sKodUID2].CALLAZA_p_ValueConverted;
           }

         if (callaza_i_sKodUID3 != "")
           {
            sValueData3 = base.CALLAZA_p_Items[callaza_i_sKodUID3].CALLAZA_p_ValueConverted;
           }

         if (callaza_i_sKodUID4 != "")
           {
            sValueData4 = base.CALLAZA_p_Items[callaza_i_sKodUID4].CALLAZA_p_ValueConverted;
           }


         // An empty key skips everything that follows, without any message.
         if (sValueKod != "")
          {
           bool bPermission = false;
           String sSelect;
           String sValueReturn;
           Int32 iPocet = 0;

           sSelect = callaza_i_sSelectPocet.Replace("callaza_parameter1", sValueKod);
           sSelect = sSelect.Replace("callaza_parameter2", sValueData2);
           sSelect = sSelect.Replace("callaza_parameter3", sValueData3);
           sSelect = sSelect.Replace("callaza_parameter4", sValueData4);
           sValueReturn = CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(sSelect);
           Int32 iValueReturn = base.CALLAZA_m_ParseInt(sValueReturn);

           // With the PYM flag, a select 1 result of 0 allows an insert. A result above 0 is
           // allowed only when select 4 is also above 0, which sets iPocet and routes to updating
           // the existing entry: e.g. 2 and 1 give an update, while 2 and 0 give the error
           // message. Without the flag, only a result of 0 is allowed.
           if (callaza_i_clsFZCIS != null) 
            {
             if (callaza_i_bPriznakCALLAZA)
              {
               if (iValueReturn > 0)
                {
                 sSelect = callaza_i_sSelectPocetDFD.Replace("callaza_parameter1", sValueKod);
                 sSelect = sSelect.Replace("callaza_parameter2", sValueData2);
                 sSelect = sSelect.Replace("callaza_parameter3", sValueData3);
                 sSelect = sSelect.Replace("callaza_parameter4", sValueData4);
                 sValueReturn = CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(sSelect);
                 iPocet = base.CALLAZA_m_ParseInt(sValueReturn);

                 if (iPocet > 0)
                  {
                   bPermission = true;
                  }
                }
               else
                {
                 bPermission = true;
                }

              }
             else
              {
               if (iValueReturn == 0)
                {
                 bPermission = true;
                }
              }
           }

           if (bPermission)
             {
              if (callaza_i_clsFZCIS != null)
               {
                switch (callaza_i_clsFZCIS.CALLAZA_p_KodCiselnika) 
                 { 
                  case "PYM":
                   // For PYM the module check PLPR with the currency value can still refuse, and a
                   // refusal then ends the method with no message.
                   bPermission = CALLAZA_p_Bussiness.CALLAZA_m_IsPermittedModul("PLPR", sValueData2, CALLAZA_DEMO.CALLAZA_p_UseDemo, true);
                   break; 
                 }
               }

              if (bPermission)
               {
              // iPocet stays 0 whenever select 4 was not run, so the plain allowed case inserts.
              if (iPocet == 0)
               {
                String sPrimaryKeyValue = "";



                // Only changed items are written; the new key comes back through sPrimaryKeyValue
                // and is stored in the primary key item on success.
                CALLAZA_RecordResult clsCALLAZAResult = base.CALLAZA_p_FormDataProcess.CALLAZA_m_RecordInsert(callaza_i_sUserTableName, out sPrimaryKeyValue, base.CALLAZA_p_ItemsChanged, null);

                if (clsCALLAZAResult.CALLAZA_p_IsError)
                  {
                   CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(clsCALLAZAResult.CALLAZA_p_ErrorDescription);
                  }
                else
                  {
                   //Close
                   base.CALLAZA_p_PrimaryKeyItem.CALLAZA_p_ValueConverted = sPrimaryKeyValue;

                   if (callaza_i_clsFZCIS != null) 
                     {
                      callaza_i_clsFZCIS.CALLAZA_m_Refresh();
                      callaza_i_clsFZCIS.CALLAZA_m_ModeOk();
                     }
                  }

                // Parent flags are reset and the form closes whether or not the write failed; any
                // error message is shown first.
                if (callaza_i_clsFZCIS != null)
                  {
                   callaza_i_clsFZCIS.CALLAZA_p_PressedADD = false;
                   callaza_i_clsFZCIS.CALLAZA_p_IDCiselnik = "";
                  }

                this.CALLAZA_p_SboForm.Close();
               }
              else
               {
                String sQueryGetPrimaryKeyValue;
                String sValueReturn2;

                // Select 3 finds the key of the existing entry; only tokens 1 to 4 are filled
                // here, while modify also fills callaza_parameter0.
                sQueryGetPrimaryKeyValue = callaza_i_sSelectExistPolozka.Replace("callaza_parameter1", sValueKod);
                sQueryGetPrimaryKeyValue = sQueryGetPrimaryKeyValue.Replace("callaza_parameter2", sValueData2);
                sQueryGetPrimaryKeyValue = sQueryGetPrimaryKeyValue.Replace("callaza_parameter3", sValueData3);
                sQueryGetPrimaryKeyValue = sQueryGetPrimaryKeyValue.Replace("callaza_parameter4", sValueData4);
                sValueReturn2 = CALLAZA_p_Bussiness.CALLAZA_m_GetFirstValueFromRecord(sQueryGetPrimaryKeyValue);
                base.CALLAZA_p_PrimaryKeyItem.CALLAZA_p_ValueConverted = sValueReturn2;

                // Cleared before the single additive value is added, so only that value is passed
                // to the update.
                base.CALLAZA_p_AdditiveValues.Clear();

                base.CALLAZA_p_AdditiveValues.CALLAZA_m_Add("CALLAZA_CALLAZA", callaza_i_sUserTableName, "U_" + callaza_i_sNameSpace + "CALLAZA", "CALLAZA"); //+Virtual Enable -> Old Version!

                // Updates the found entry with the changed items and the additive value.
                CALLAZA_RecordResult clsCALLAZAResult = CALLAZA_p_FormDataProcess.CALLAZA_m_RecordUpdate(callaza_i_sUserTableName, this.CALLAZA_p_PrimaryKeyItem.CALLAZA_p_ValueConverted, this.CALLAZA_p_ItemsChanged, this.CALLAZA_p_AdditiveValues);

                if (clsCALLAZAResult.CALLAZA_p_IsError)
                 {
                  CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(clsCALLAZAResult.CALLAZA_p_ErrorDescription);
                 }
                else
                 {
                  //Close
                  if (callaza_i_clsFZCIS != null) 
                    {
                     callaza_i_clsFZCIS.CALLAZA_m_Refresh();
                     callaza_i_clsFZCIS.CALLAZA_m_ModeOk();
                    }
                 }

                if (callaza_i_clsFZCIS != null)
                 {
                  callaza_i_clsFZCIS.CALLAZA_p_PressedMODIFY = false;
                  callaza_i_clsFZCIS.CALLAZA_p_IDCiselnik = "";
                 }

                this.CALLAZA_p_SboForm.Close();
               }
               }
             }
           else
             {
              // Shown when the counts refuse the entry.
              callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ADDCiselnik_01");
              CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);
             }
      
          }
         }
        catch
         {
          throw;
         }
	   }
      else
	   {
		CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(sErrMsgLocal);
       }
   }

  /// <summary>
  /// CALLAZA_m_MODIFYCiselnik
  /// </summary>
  private void CALLAZA_m_MODIFYCiselnik()
   {
    String sErrMsgLocal = "";

    // The key comes from the parent's ID, so the edit targets the entry the parent chose, whatever
    // the form shows.
    base.CALLAZA_p_PrimaryKeyItem.CALLAZA_p_ValueConverted = callaza_i_clsFZCIS.CALLAZA_p_IDCiselnik;


	if (base.CALLAZA_p_FormDataProcess.CALLAZA_m_TestMandatoryItems(out sErrMsgLocal))
	 {

       try 
        {
         Boolean bPermission = true;

         String sValueKod = base.CALLAZA_p_Items[callaza_i_sKodUID].CALLAZA_p_ValueConverted;

         String sValueData2 = "";
         String sValueData3 = "";
         String sValueData4 = "";

         if (callaza_i_sKodUID2 != "")
           {
            sValueData2 = base.CALLAZA_p_Items[callaza_i_sKodUID2].CALLAZA_p_ValueConverted;
           }

         if (callaza_i_sKodUID3 != "")
           {
            sValueData3 = base.CALLAZA_p_Items[callaza_i_sKodUID3].CALLAZA_p_ValueConverted;
           }

         if (callaza_i_sKodUID4 != "")
           {
            sValueData4 = base.CALLAZA_p_Items[callaza_i_sKodUID4].CALLAZA_p_ValueConverted;
           }

         if (sValueKod != "")
          {
           String sSelect;

           // Select 3 gets the current key as callaza_parameter0 as well as the four values.
           sSelect = callaza_i_sSelectExistPolozka.Replace("callaza_parameter0", base.CALLAZA_p_PrimaryKeyItem.CALLAZA_p_ValueConverted);
           sSelect = sSelect.Replace("callaza_parameter1", sValueKod);
           sSelect = sSelect.Replace("callaza_parameter2", sValueData2);
           sSelect = sSelect.Replace("callaza_parameter3", sValueData3);
           sSelect = sSelect.Replace("callaza_parameter4", sValueData4);

           CALLAZA_DataSupply clsDataSupply = CALLAZA_p_Bussiness.CALLAZA_m_GetDataSupply(sSelect);

           // A row whose first column differs from the current key means another entry already
           // holds these values. The update is then refused, and the select 4 result only chooses
           // message 01 or 02. E.g. with key 10, a found 12 blocks, while a found 10 or no row
           // lets the update go on.
           if (clsDataSupply.CALLAZA_p_Rows.Count > 0)
            {
             if (clsDataSupply.CALLAZA_p_Rows[0].CALLAZA_p_Columns[0].CALLAZA_p_Value != base.CALLAZA_p_PrimaryKeyItem.CALLAZA_p_ValueConverted)
              {
               bPermission = false;      //pres zmnu je duplicita

               bool bPermission2 = false;

               if (callaza_i_bPriznakCALLAZA)
                {
                 sSelect = callaza_i_sSelectPocetDFD.Replace("callaza_parameter1", sValueKod);
                 sSelect = sSelect.Replace("callaza_parameter2", sValueData2);
                 sSelect = sSelect.Replace("callaza_parameter3", sValueData3);
                 sSelect = sSelect.Replace("callaza_parameter4", sValueData4);
                 clsDataSupply = CALLAZA_p_Bussiness.CALLAZA_m_GetDataSupply(sSelect);

                 // Compared as text with "0", so any other string, including an empty one, picks
                 // message 02.
                 if (clsDataSupply.CALLAZA_p_Rows[0].CALLAZA_p_Columns[0].CALLAZA_p_Value != "0")
                  {
                   bPermission2 = true;
                  }
                }

               if (bPermission2 == false)
                {
                  callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_MODIFYCiselnik_01"); 
                }
               else
                {
                  callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_MODIFYCiselnik_02"); 
                }

               CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);
              }
            }




          // Sits inside the key check, so an empty key skips the update as well.
          if (bPermission == true)
           {
            base.CALLAZA_p_AdditiveValues.Clear();

            // The additive value's names come from the list code, e.g. CALLAZA_PYM and
            // U_WELRILIO_PYM, with the current key as its value.
            base.CALLAZA_p_AdditiveValues.CALLAZA_m_Add("CALLAZA_" + callaza_i_clsFZCIS.CALLAZA_p_KodCiselnika, callaza_i_sUserTableName, "U_" + callaza_i_sNameSpace + callaza_i_clsFZCIS.CALLAZA_p_KodCiselnika, base.CALLAZA_p_PrimaryKeyItem.CALLAZA_p_ValueConverted); //+Virtual Enable i Checkbox

            // Unlike the add path, all items are passed, not only the changed ones.
            CALLAZA_RecordResult clsCALLAZAResult = CALLAZA_p_FormDataProcess.CALLAZA_m_RecordUpdate(callaza_i_sUserTableName, this.CALLAZA_p_PrimaryKeyItem.CALLAZA_p_ValueConverted, this.CALLAZA_p_Items, this.CALLAZA_p_AdditiveValues);

            if (clsCALLAZAResult.CALLAZA_p_IsError)
             {
              CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(clsCALLAZAResult.CALLAZA_p_ErrorDescription);
             }
            else
             {
              //Close
              if (callaza_i_clsFZCIS != null) 
                {
                 callaza_i_clsFZCIS.CALLAZA_m_Refresh();
                 callaza_i_clsFZCIS.CALLAZA_m_ModeOk();
                }
             }

            // Flags are reset and the form closes even after a failed update, once its message is
            // shown.
            if (callaza_i_clsFZCIS != null)
             {
              callaza_i_clsFZCIS.CALLAZA_p_PressedMODIFY = false;
              callaza_i_clsFZCIS.CALLAZA_p_IDCiselnik = "";
             }

            this.CALLAZA_p_SboForm.Close();
           }

          }
         }
        catch
         {
          throw;
         }
	   }
      else
	   {
		CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(sErrMsgLocal);
       }
   }

  #endregion

 }
}

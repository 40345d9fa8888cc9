/*
 * Extends the shared business layer with checks an add-on runs against the company database, plus
 * a few helpers for menus, admin data and upgrade notifications. The constructor loads three SQL
 * texts from one source file, and the check methods hand them to CALLAZA_m_CreateDBObject so each
 * stored procedure exists before it is run. The checks run the procedures through the base class
 * and read a result table. They turn its rows or error codes into localized messages shown in an
 * SAP Business One message box. CALLAZA_m_ReadStandardMessages fills the standard button and
 * boundary texts that the properties expose. The two upgrade-mail methods are meant to be called
 * in order: the body is built first, then sent.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using SAPbouiCOM;
using TorneVoCOM;
using CALLAZA.Base;
using CALLAZA.Base.AddOn;
using CALLAZA.Base.Bussiness;
using CALLAZA.Base.StoredProcs;

namespace CALLAZA.QUAMEZO
{
  /// <summary>
  /// Adds no state beyond the add-on reference, the cached SQL texts and the message strings, so
  /// one instance can serve every check for its add-on.
  /// </summary>
  public class CALLAZA_Bussiness : CALLAZA.Base.Bussiness.CALLAZA_Bussiness
  {
    #region Atributes

    /// <summary>
    /// Kept alongside the base class copy so this class can reach members of the add-on type it was
    /// built with, such as CALLAZA_p_AddOnCode, CALLAZA_p_HomeCountry and CALLAZA_p_Bussiness.
    /// </summary>
    private CALLAZA_AddOn callaza_i_clsAddOn;
    /// <summary>
    /// Used for two lookups: it names the SQL source file read in the constructor, and it is the
    /// form key under which CALLAZA_Lang stores this class's messages.
    /// </summary>
    private string callaza_i_sFormName = "CALLAZA_Bussiness";
    /// <summary>
    /// Shared scratch buffer: it takes the out message from CALLAZA_m_CreateDBObject, holds
    /// secondary message texts during the checks, and receives the result of the mail send. Each
    /// method overwrites it, so its value only describes the last call.
    /// </summary>
    private string callaza_i_sErrMsg = string.Empty;
    /// <summary>
    /// These seven texts stay empty until CALLAZA_m_ReadStandardMessages runs; any code that reads
    /// the properties earlier gets empty strings.
    /// </summary>
    private string callaza_i_sMessageBOF = "";
    private string callaza_i_sMessageEOF = "";
    private string callaza_i_sMessageYes = "";
    private string callaza_i_sMessageNo = "";
    private string callaza_i_sMessageOK = "";
    private string callaza_i_sMessageCancel = "";
    private string callaza_i_sMessageContinue = "";
    /// <summary>
    /// Bodies of the stored procedures, read once in the constructor and used only when the
    /// procedure is not found in the database yet.
    /// </summary>
    private string callaza_i_sSelectSARI_SP = "";
    private string callaza_i_sSelectSARI_NS_SP = "";
    private string callaza_i_sSelectCLC_SP = "";

    #endregion

    #region Constructors

    /// <summary>
    /// The SQL file path is built as CALLAZA_p_SqlSourceDirectoryPath + form name +
    /// CALLAZA_p_SqlSourceExtension. The same file supplies all three procedures by index.
    /// </summary>
    public CALLAZA_Bussiness(CALLAZA_AddOn callaza_a_clsAddOn)
      : base(callaza_a_clsAddOn)
    {
      this.callaza_i_clsAddOn = callaza_a_clsAddOn;

      // Index 1 supplies the CheckSARI body, index 3 the CheckSARI_NS body and index 2 the
      // CheckCLC body. Keep these indexes in step with the entries in the SQL file.
      this.callaza_i_sSelectSARI_SP = base.CALLAZA_m_GetSelectFromXml(this.CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath +
        this.callaza_i_sFormName +
        this.CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension,
        1);
      this.callaza_i_sSelectSARI_NS_SP = base.CALLAZA_m_GetSelectFromXml(this.CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath +
        this.callaza_i_sFormName +
        this.CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension,
        3);

      this.callaza_i_sSelectCLC_SP = base.CALLAZA_m_GetSelectFromXml(this.CALLAZA_p_AddOn.CALLAZA_p_SqlSourceDirectoryPath +
        this.callaza_i_sFormName +
        this.CALLAZA_p_AddOn.CALLAZA_p_SqlSourceExtension,
        2);
    }

    #endregion

    #region Properties

    /// <summary>
    /// Returns the add-on passed to the constructor. The check methods use it for the naming
    /// prefixes, the application handle and the message keys.
    /// </summary>
    public CALLAZA_AddOn CALLAZA_p_AddOn
    {
      get
      {
        return this.callaza_i_clsAddOn;
      }
    }

    public string CALLAZA_p_MessageBOF
    {
      get
      {
        return this.callaza_i_sMessageBOF;
      }
    }

    public string CALLAZA_p_MessageEOF
    {
      get
      {
        return this.callaza_i_sMessageEOF;
      }
    }

    public string CALLAZA_p_MessageYes
    {
      get
      {
        return this.callaza_i_sMessageYes;
      }
    }

    public string CALLAZA_p_MessageNo
    {
      get
      {
        return this.callaza_i_sMessageNo;
      }
    }

    public string CALLAZA_p_MessageOK
    {
      get
      {
        return this.callaza_i_sMessageOK;
      }
    }

    public string CALLAZA_p_MessageCancel
    {
      get
      {
        return this.callaza_i_sMessageCancel;
      }
    }

    public string CALLAZA_p_MessageContinue
    {
      get
      {
        return this.callaza_i_sMessageContinue;
      }
    }

    #endregion

    #region Methods

    // Method to get administration information
    // Params:  callaza_a_sCode...Administration code
    // Return:  true if execution was OK
    public override bool CALLAZA_m_GetAdminInfo(string callaza_a_sCode, ref string callaza_a_sValue)
    {
      // The fallback below is tried only when the base implementation reports failure, so codes it
      // already handles never reach the company service.
      bool bResult = true;

      if (base.CALLAZA_m_GetAdminInfo(callaza_a_sCode, ref callaza_a_sValue) == false)
      {
        try
        {
          // Reads the company administration data through the DI API company service. A call or
          // connection failure ends in the catch block below.
          TorneVoCOM.CompanyService oCompanyService = this.CALLAZA_p_SboCompany.GetCompanyService();
          TorneVoCOM.AdminInfo oAdminInfo = oCompanyService.GetAdminInfo();
          switch (callaza_a_sCode)
          {
            case "Address":
              callaza_a_sValue = oAdminInfo.Address;
              break;
            case "AccountSegmentsSeparator":
              callaza_a_sValue = oAdminInfo.AccountSegmentsSeparator;
              break;
            case "DisplayCurrencyontheRight":
              // The yes/no enum becomes bool.TrueString or bool.FalseString, so callers get "True"
              // or "False" and can parse it with bool.Parse.
              TorneVoCOM.BoYesNoEnum eAux = oAdminInfo.DisplayCurrencyontheRight;
              if (eAux == TorneVoCOM.BoYesNoEnum.tYES)
                callaza_a_sValue = bool.TrueString;
              else
                callaza_a_sValue = bool.FalseString;
              break;
            // Any code other than the three listed returns an empty value and false.
            default:
              callaza_a_sValue = "";
              bResult = false;
              break;
          }
        }
        catch (Exception e)
        {
          // The value is cleared and the exception is rethrown, so the false set here never
          // reaches a caller.
          callaza_a_sValue = "";
          bResult = false;
          throw e;
        }
      }

      return bResult;
    }

    // Method to read standard messagges
    // Return:  nothing
    public override void CALLAZA_m_ReadStandardMessages()
    {
      // Each text is looked up by add-on code, this form's name and a key suffixed _01 to _07, in
      // the same order as the properties.
      this.callaza_i_sMessageBOF = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode,
        this.callaza_i_sFormName,
        "CALLAZA_m_ReadStandardMessages_01");
      this.callaza_i_sMessageEOF = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode,
        this.callaza_i_sFormName,
        "CALLAZA_m_ReadStandardMessages_02");
      this.callaza_i_sMessageYes = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode,
        this.callaza_i_sFormName,
        "CALLAZA_m_ReadStandardMessages_03");
      this.callaza_i_sMessageNo = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode,
        this.callaza_i_sFormName,
        "CALLAZA_m_ReadStandardMessages_04");
      this.callaza_i_sMessageOK = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode,
        this.callaza_i_sFormName,
        "CALLAZA_m_ReadStandardMessages_05");
      this.callaza_i_sMessageCancel = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode,
        this.callaza_i_sFormName,
        "CALLAZA_m_ReadStandardMessages_06");
      this.callaza_i_sMessageContinue = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode,
        this.callaza_i_sFormName,
        "CALLAZA_m_ReadStandardMessages_07");
    }

    // Method to create database user
    // Params:  callaza_a_sUser...user name
    //          callaza_a_sPassword...user password
    // Return:  error code returned by db, -1 if none was returned
    public Int32 CALLAZA_m_CreateDbUser(string callaza_a_sUser,
                                    string callaza_a_sPassword,
                                    out string callaza_a_sErrorMessage)
    {
      // -1 stays the result on every path except a successful call that returns at least one row.
      int iResult = -1;
      callaza_a_sErrorMessage = "";

      try
      {
        ArrayList alParameters = new ArrayList();

        alParameters.Add(callaza_a_sUser);
        alParameters.Add(callaza_a_sPassword);
        alParameters.Add("");

        // The empty third parameter is an output slot for the procedure. On success the first
        // row's CALLAZA_LogErrCode is returned; -1 means no row came back or an exception
        // occurred.
        CALLAZA_ResultSP resultSP = base.CALLAZA_m_RunStoredProcedure("sp_" +
          this.CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace +
          this.CALLAZA_p_AddOn.CALLAZA_p_GlobalTablePrefix +
          "_VerifyDbUser", alParameters, false);

        // On a procedure error the message comes from the first row's CALLAZA_LogErrMsg, which is
        // used as a key into the "CALLAZA_SP" messages. Only when no row came back is the raw
        // error description used.
        if (resultSP.CALLAZA_p_IsError)
        {
          if (resultSP.CALLAZA_p_ResultTable != null &&
            resultSP.CALLAZA_p_ResultTable.Rows.Count > 0)
          {
            callaza_a_sErrorMessage = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode,
              "CALLAZA_SP",
              resultSP.CALLAZA_p_ResultTable.Rows[0]["CALLAZA_LogErrMsg"].ToString());
            // In the localized text the %par1% placeholder becomes a line break rather than a
            // value.
            callaza_a_sErrorMessage = callaza_a_sErrorMessage.Replace("%par1%", "\r\n");
          }
          else
          {
            callaza_a_sErrorMessage = resultSP.CALLAZA_p_ErrorDescription;
          }
        }
        else
        {
          if (resultSP.CALLAZA_p_ResultTable != null &&
            resultSP.CALLAZA_p_ResultTable.Rows.Count > 0)
            iResult = base.CALLAZA_m_ParseInt(resultSP.CALLAZA_p_ResultTable.Rows[0]["CALLAZA_LogErrCode"].ToString());
        }
      }
      catch (Exception e)
      {
        callaza_a_sErrorMessage = e.Message;
      }

      return iResult;
    }

    // Method to check SARI entries
    public bool CALLAZA_m_CheckSARI(Hashtable callaza_a_htSegmentsInfo)
    {
      // False unless the procedure ran without error and returned an empty table. Every other
      // outcome either shows a message box or, when no table came back, returns false silently.
      bool callaza_a_bResult = false;

      string sErrorMsg = "";

      try
      {
        // Makes sure the procedure exists before it is called. If creation fails, the user sees
        // the creation error and the check fails.
        if (!this.CALLAZA_m_CreateDBObject("P",
         "sp_" + this.CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace + this.CALLAZA_p_AddOn.CALLAZA_p_GlobalTablePrefix + "_CheckSARI",
         this.callaza_i_sSelectSARI_SP,
         "",
         out callaza_i_sErrMsg))
        {
          this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");
          return callaza_a_bResult;
        }

        string sCodes = "";
        string sNames = "";

        // The hashtable is read by string keys "1" to Count, and each value is "code;name". For
        // example, {"1":"A1;Cost"} adds "A1" to sCodes and "Cost" padded to 20 characters to
        // sNames.
        for (int i = 1; i <= callaza_a_htSegmentsInfo.Count; i++)
        {
          string[] sSegmentInfo = callaza_a_htSegmentsInfo[i.ToString()].ToString().Split(';');
          sCodes += sSegmentInfo[0] + ";";
          sNames += sSegmentInfo[1].PadRight(20) + ";";
        }

        // Drops the trailing ';' left by the loop.
        sCodes = sCodes.Substring(0, sCodes.Length - 1);
        sNames = sNames.Substring(0, sNames.Length - 1);

        ArrayList alParameters = new ArrayList();
        alParameters.Add(sNames);

        // Only the padded names are passed to the procedure.
        CALLAZA_ResultSP resultSP = base.CALLAZA_m_RunStoredProcedure("sp_"
          + this.CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace
          + this.CALLAZA_p_AddOn.CALLAZA_p_GlobalTablePrefix
          + "_CheckSARI",
          alParameters, false);

        if (resultSP.CALLAZA_p_IsError)
        {
          if (resultSP.CALLAZA_p_ResultTable != null && resultSP.CALLAZA_p_ResultTable.Rows.Count > 0)
          {
            sErrorMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_SP", resultSP.CALLAZA_p_ResultTable.Rows[0]["CALLAZA_LogErrMsg"].ToString());
            int iField = base.CALLAZA_m_ParseInt(resultSP.CALLAZA_p_ResultTable.Rows[0]["CALLAZA_LogErrCode"].ToString());
            string[] sAux = sNames.Split(';');
            // The procedure returns a 1-based field number in CALLAZA_LogErrCode; subtracting one
            // picks the matching segment name, e.g. code 2 selects the second entry of sNames.
            sErrorMsg = sErrorMsg.Replace("%par1%", sAux[iField - 1].Trim());
          }
          else
          {
            sErrorMsg = resultSP.CALLAZA_p_ErrorDescription;
          }
          this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(sErrorMsg, 1, "OK", "", "");
        }
        else
        {
          // A non-empty table lists conflicting entries, each shown as "AName (PName)" on its own
          // line between two localized texts.
          if (resultSP.CALLAZA_p_ResultTable != null)
          {
            if (resultSP.CALLAZA_p_ResultTable.Rows.Count > 0)
            {
              sErrorMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode,
                this.callaza_i_sFormName,
                "CALLAZA_m_CheckSARI_01");
              sErrorMsg = sErrorMsg.Replace("%par1%", this.callaza_i_clsAddOn.CALLAZA_p_AddOnName) + "\n\r";
              foreach (DataRow oRow in resultSP.CALLAZA_p_ResultTable.Rows)
              {
                sErrorMsg += oRow["AName"].ToString() + " (" + oRow["PName"].ToString() + ")\n\r";
              }
              this.callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode,
                this.callaza_i_sFormName,
                "CALLAZA_m_CheckSARI_02");
              sErrorMsg += this.callaza_i_sErrMsg.Replace("%par1%", this.callaza_i_clsAddOn.CALLAZA_p_AddOnName);
              this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(sErrorMsg, 1, "OK", "", "");
            }
            else
            {
              // An empty result table is the only success case.
              callaza_a_bResult = true;
            }
          }
        }
      }
      catch (Exception e)
      {
        throw e;
      }

      return callaza_a_bResult;
    }

    /// <summary>
    /// Metoda DBO_SP kontroluje obsadenie a existenciu SARI.
    /// </summary>
    public bool CALLAZA_m_CheckSARI_NS(string a_sAddOnOwner)
    {
      // Follows the same pattern as CALLAZA_m_CheckSARI. The single parameter is the add-on name
      // and the owner, each padded to 20 characters and joined by ';'.
      bool callaza_a_bResult = false;

      string sErrorMsg = "";

      try
      {
        // Creates the CheckSARI_NS procedure from its cached body when missing, and stops with a
        // message box if that fails.
        if (!this.CALLAZA_m_CreateDBObject("P",
         "sp_" + this.CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace + this.CALLAZA_p_AddOn.CALLAZA_p_GlobalTablePrefix + "_CheckSARI_NS",
         this.callaza_i_sSelectSARI_NS_SP,
         "",
         out callaza_i_sErrMsg))
        {
          this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");
          return callaza_a_bResult;
        }

        string sCodes = "";
        sCodes += this.callaza_i_clsAddOn.CALLAZA_p_AddOnName.PadRight(20) + ";";
        sCodes += a_sAddOnOwner.PadRight(20);

        ArrayList alParameters = new ArrayList();
        alParameters.Add(sCodes);

        CALLAZA_ResultSP resultSP = base.CALLAZA_m_RunStoredProcedure("sp_"
          + this.CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace
          + this.CALLAZA_p_AddOn.CALLAZA_p_GlobalTablePrefix
          + "_CheckSARI_NS",
          alParameters, false);

        if (resultSP.CALLAZA_p_IsError)
        {
          // Unlike CALLAZA_m_CheckSARI, no %par1% substitution is made in this error text.
          if (resultSP.CALLAZA_p_ResultTable != null && resultSP.CALLAZA_p_ResultTable.Rows.Count > 0)
            sErrorMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_SP", resultSP.CALLAZA_p_ResultTable.Rows[0]["CALLAZA_LogErrMsg"].ToString());
          else
            sErrorMsg = resultSP.CALLAZA_p_ErrorDescription;
          this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(sErrorMsg, 1, "OK", "", "");
        }
        else
        {
          if (resultSP.CALLAZA_p_ResultTable != null)
          {
            // Only the first row is reported. Its PName fills %par2% and the add-on name fills
            // %par1%.
            if (resultSP.CALLAZA_p_ResultTable.Rows.Count > 0)
            {
              sErrorMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode,
                this.callaza_i_sFormName,
                "CALLAZA_m_CheckSARI_NS_01");
              sErrorMsg = sErrorMsg.Replace("%par1%", this.callaza_i_clsAddOn.CALLAZA_p_AddOnName);
              sErrorMsg = sErrorMsg.Replace("%par2%", resultSP.CALLAZA_p_ResultTable.Rows[0]["PName"].ToString()) + "\n\r";
              this.callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode,
                this.callaza_i_sFormName,
                "CALLAZA_m_CheckSARI_NS_02");
              sErrorMsg += this.callaza_i_sErrMsg.Replace("%par1%", this.callaza_i_clsAddOn.CALLAZA_p_AddOnName);
              this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(sErrorMsg, 1, "OK", "", "");
            }
            else
            {
              // Succeeds only when the procedure returns an empty table; a missing table without
              // an error returns false with no message.
              callaza_a_bResult = true;
            }
          }
        }
      }
      catch (Exception e)
      {
        throw e;
      }

      return callaza_a_bResult;
    }

    /// <summary>
    /// Metoda DBO_SP kontroluje CLC kody.
    /// Hodnota 10 = niektorý z CLC kódov je iný v SK a CZ kópii daného artiklu.
    /// </summary>
    public bool CALLAZA_m_CheckCLC(Hashtable callaza_a_htSegmentsInfo, ref string callaza_a_sCLCEx, ref string callaza_a_sCLCReq)
    {
      // The two ref outputs are cleared first and set only on success. sCLCEx receives the CLCOK
      // value and sCLCReq the chosen or returned code.
      bool callaza_l_bResult = false;
      callaza_a_sCLCEx = "";
      callaza_a_sCLCReq = "";

      string sErrorMsg = "";

      try
      {
        // Creates the CheckCLC procedure from its cached body when missing, and fails with a
        // message box if that is not possible.
        if (!this.CALLAZA_m_CreateDBObject("P",
         "sp_" + this.CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace + this.CALLAZA_p_AddOn.CALLAZA_p_GlobalTablePrefix + "_CheckCLC",
         this.callaza_i_sSelectCLC_SP,
         "",
         out callaza_i_sErrMsg))
        {
          this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "OK", "", "");
          return callaza_l_bResult;
        }

        bool aux = false;
        string acode = "";
        string dna = "";
        string pego = "";
        string[] info;
        // idProg starts with the add-on code and then lists segment codes, e.g. "QUAMEZO;S1;S2" for
        // two segments; only this string is sent to the procedure.
        string idProg = this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode + ";";
        // cdDnv holds the add-on name at position 0 and the segment names after it. It is built
        // only to name a segment in error messages.
        string cdDnv = this.callaza_i_clsAddOn.CALLAZA_p_AddOnName.PadRight(20) + ";";
        for (int i = 1; i <= callaza_a_htSegmentsInfo.Count; i++)
        {
          info = callaza_a_htSegmentsInfo[i.ToString()].ToString().Split(';');
          idProg += info[0] + ";";
          cdDnv += info[1].PadRight(20) + ";";
        }

        // Both strings lose the trailing ';' added by the loop.
        idProg = idProg.Substring(0, idProg.Length - 1);
        cdDnv = cdDnv.Substring(0, cdDnv.Length - 1);

        ArrayList alParameters = new ArrayList();
        alParameters.Add(idProg);

        CALLAZA_ResultSP resultSP = base.CALLAZA_m_RunStoredProcedure(
          "sp_" + 
          this.CALLAZA_p_AddOn.CALLAZA_p_PrefixNamespace + 
          this.CALLAZA_p_AddOn.CALLAZA_p_GlobalTablePrefix + 
          "_CheckCLC", alParameters, false);

        if (resultSP.CALLAZA_p_IsError)
        {
          if (resultSP.CALLAZA_p_ResultTable != null && resultSP.CALLAZA_p_ResultTable.Rows.Count > 0)
          {
            sErrorMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode, "CALLAZA_SP", resultSP.CALLAZA_p_ResultTable.Rows[0]["CALLAZA_LogErrMsg"].ToString());
            int iField = base.CALLAZA_m_ParseInt(resultSP.CALLAZA_p_ResultTable.Rows[0]["CALLAZA_LogErrCode"].ToString());
            // Because position 0 of cdDnv is the add-on name, the error code indexes it directly
            // without subtracting one. For example, code 2 selects the second segment's name.
            // Codes outside 1 to 6 leave %par1% unreplaced.
            if (iField >= 1 && iField <= 6)
            {
              string[] sAux = cdDnv.Split(';');
              sErrorMsg = sErrorMsg.Replace("%par1%", sAux[iField].Trim());
            }
          }
          else
          {
            sErrorMsg = resultSP.CALLAZA_p_ErrorDescription;
          }
          this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(sErrorMsg, 1, "OK", "", "");
        }
        else
        {
          if (resultSP.CALLAZA_p_ResultTable != null)
          {
            if (resultSP.CALLAZA_p_ResultTable.Rows.Count > 0)
            {
              // Code 10 in the first row asks the user to choose SK or CZ.
              if (base.CALLAZA_m_ParseInt(resultSP.CALLAZA_p_ResultTable.Rows[0]["CALLAZA_LogErrCode"].ToString()) == 10)
              {
                sErrorMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode,
                  this.callaza_i_sFormName,
                  "CALLAZA_m_CheckCLC_01");
                sErrorMsg = sErrorMsg.Replace("%par1%", this.callaza_i_clsAddOn.CALLAZA_p_AddOnName) + "\n\r";
                // Code 10 means the SK and CZ copies of an item disagree; CALLAZA_LogErrMsg then
                // carries groups split by '|', each a 3-character code followed by ';'-separated
                // values, and every value is listed on its own line after that code.
                string[] aCodeGroups = resultSP.CALLAZA_p_ResultTable.Rows[0]["CALLAZA_LogErrMsg"].ToString().Split('|');
                foreach (string s in aCodeGroups)
                {
                  acode = s.Substring(0, 3);
                  string[] vals = s.Substring(3).Split(';');
                  foreach (string val in vals)
                  {
                    sErrorMsg += acode + val + "\r\n";
                  }
                }
                this.callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode,
                  this.callaza_i_sFormName,
                  "CALLAZA_m_CheckCLC_02");
                this.callaza_i_sErrMsg = this.callaza_i_sErrMsg.Replace("%par1%", this.callaza_i_clsAddOn.CALLAZA_p_AddOnName);
                sErrorMsg += this.callaza_i_sErrMsg;
                // The dialog offers SK, CZ and the standard cancel text. Its default button is CZ
                // when the home country is "CZ" and SK otherwise.
                int iButton = this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(sErrorMsg,
                  this.CALLAZA_p_AddOn.CALLAZA_p_HomeCountry == "CZ" ? 2 : 1,
                  "SK", "CZ", this.CALLAZA_p_MessageCancel);
                // Cancel, or any other button, leaves aux false, so the method returns false and
                // the ref outputs stay empty.
                switch (iButton)
                {
                  case 1:
                    pego = "SK";
                    aux = true;
                    break;
                  case 2:
                    pego = "CZ";
                    aux = true;
                    break;
                }
              }
              else
              {
                // Any other first row counts as a valid answer. The CLCOK column, if present,
                // becomes both the existing code and the requested code.
                aux = true;
                if (resultSP.CALLAZA_p_ResultTable.Columns.Contains("CLCOK"))
                {
                  dna = resultSP.CALLAZA_p_ResultTable.Rows[0]["CLCOK"].ToString();
                }
                else
                {
                  dna = "";
                }
                pego = dna;
              }
            }
            else
            {
              // An empty table also continues, but with no code, so the user is asked below.
              aux = true;
              dna = "";
              pego = dna;
            }
          }

          // aux is false only when no table came back or the code-10 dialog was cancelled.
          if (aux)
          {
            if (pego != "")
            {
              callaza_l_bResult = true;
            }
            else
            {
              // When no code is known yet, the user chooses SK or CZ with the second localized
              // text alone. Cancelling leaves the result false.
              this.callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(this.callaza_i_clsAddOn.CALLAZA_p_AddOnCode,
                this.callaza_i_sFormName,
                "CALLAZA_m_CheckCLC_02");
              this.callaza_i_sErrMsg = this.callaza_i_sErrMsg.Replace("%par1%", this.callaza_i_clsAddOn.CALLAZA_p_AddOnName);
              int iButton = this.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(this.callaza_i_sErrMsg,
                this.CALLAZA_p_AddOn.CALLAZA_p_HomeCountry == "CZ" ? 2 : 1,
                "SK", "CZ", this.CALLAZA_p_MessageCancel);
              switch (iButton)
              {
                case 1:
                  pego = "SK";
                  callaza_l_bResult = true;
                  break;
                case 2:
                  pego = "CZ";
                  callaza_l_bResult = true;
                  break;
              }
            }
            // After a dialog choice dna stays empty, so sCLCEx is empty and only sCLCReq carries
            // the choice.
            if (callaza_l_bResult)
            {
              callaza_a_sCLCEx = dna;
              callaza_a_sCLCReq = pego;
            }
          }
        }
      }
      catch (Exception e)
      {
        throw e;
      }

      return callaza_l_bResult;
    }
 
    /// <summary>
    /// Method that deletes Menu Items
    /// </summary>
    public void CALLAZA_m_DeleteMenuItem(string callaza_a_sPrefix, string callaza_a_sMenuUIDs)
    {
      try
      {
        // Walks down the menu tree one level per ID, starting from the menu with UID 43520. Once a
        // level is not found, continueSearch stays false and later IDs are skipped, so nothing is
        // removed.
        bool continueSearch = true;
        SAPbouiCOM.MenuItem oMenuItem = this.callaza_i_clsAddOn.CALLAZA_p_SboApplication.Menus.Item("43520");
        SAPbouiCOM.Menus oMenus = null;
        string[] aIDs = callaza_a_sMenuUIDs.Split(';');

        // Split always returns at least one element, so an empty argument becomes a single empty
        // ID, which is then looked up.
        if (aIDs != null && aIDs.Length > 0)
        {
          for (int i = 0; i < aIDs.Length; i++)
          {
            if (continueSearch)
            {
              continueSearch = false;
              string realID = aIDs[i];
              // Each ID is tried first as given, then with the prefix. For example, with prefix
              // "X_", "A;B" matches "A" or "X_A" under 43520, then "B" or "X_B" under that.
              bool bFound = oMenuItem.SubMenus.Exists(realID);
              if (!bFound)
              {
                realID = callaza_a_sPrefix + aIDs[i];
                bFound = oMenuItem.SubMenus.Exists(realID);
              } 
              if (bFound)
              {
                // oMenus keeps the parent collection of the current level, which is what Remove
                // needs for the last matched item.
                oMenus = oMenuItem.SubMenus;
                foreach (SAPbouiCOM.MenuItem item in oMenus)
                {
                  if (item.UID == realID)
                  {
                    oMenuItem = item;
                    continueSearch = true;
                    break;
                  }
                }
              }
            }
          }
        }
        else
        {
          continueSearch = false;
        }

        // Only a fully matched path is removed, and only its last item, from its parent's
        // submenus.
        if (continueSearch)
        {
          oMenus.Remove(oMenuItem);
        }
      }
      catch (Exception e)
      {
        throw e;
      }
    }


    /// <summary>
    /// Returns true if the object already exists or was created; on failure the message goes to
    /// callaza_a_sErrMsg and no exception propagates.
    /// </summary>
    private bool CALLAZA_m_CreateDBObject(string callaza_a_sType, string callaza_a_sName, string callaza_a_sContent, string callaza_a_sTableName, out string callaza_a_sErrMsg)
    {
      // callaza_a_sTableName is accepted but not read.
      bool callaza_l_bResult = false;
      callaza_a_sErrMsg = "";

      try
      {
        string sName = callaza_a_sName.Trim();
        string sContent = callaza_a_sContent.Trim();
        string sExecute = "";

        // If the base check finds an object of this type and name, nothing is executed and true is
        // returned, even if the stored body differs from the cached one.
        if (base.CALLAZA_m_VerifyDBObject(callaza_a_sType, sName))
        {
          callaza_l_bResult = true;
          return callaza_l_bResult;
        }

        // The setting is sent before and after creation through the add-on's business object, not
        // through this instance.
        string sAnsiNullsOn = "EXEC ('SET ANSI_NULLS ON')";
        this.callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(sAnsiNullsOn);

        // Single quotes are doubled so the body can sit inside the string literal of EXEC ('...').
        // For example, WHERE x = 'A' becomes WHERE x = ''A''.
        sContent = sContent.Replace("'", "''");
        sContent = "('" + sContent + "')";

        sExecute = "EXEC " + sContent;

        this.callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(sExecute);
        this.callaza_i_clsAddOn.CALLAZA_p_Bussiness.CALLAZA_m_ExecSQLCommand(sAnsiNullsOn);

        callaza_l_bResult = true;
      }
      catch (Exception e)
      {
        // Any failure in creation or in the surrounding commands ends here and returns false with
        // the exception message.
        callaza_a_sErrMsg = e.Message;
      }

      return callaza_l_bResult;
    }

    //METHOD for upgrade mail
    public void m_PrepareUpgradeMail(bool a_bAddon, ref CALLAZA.Base.AddOn.CALLAZA_AddOn a_clsAddSegm, ref string a_sBody)
    {
      // Text is built in sRet and appended only at the end, so a failure inside leaves a_sBody
      // unchanged. All exceptions are swallowed.
      try
      {
        string sRet = "";

        // The add-on block describes the add-on, company, version, platform and local time. Call
        // it once before the segment blocks.
        if (a_bAddon)
        {
          sRet += "addon=" + a_clsAddSegm.CALLAZA_p_AddOnName + "\r\n";
          sRet += "version=" + a_clsAddSegm.CALLAZA_p_AddOnVersion + "\r\n";
          sRet += "companyid=" + a_clsAddSegm.CALLAZA_p_CompanyICO + "\r\n";
          sRet += "companyname=" + this.CALLAZA_p_SboCompany.CompanyName + "\r\n";
          sRet += "sapversion=" + this.CALLAZA_p_SboCompany.Version + "\r\n";
          sRet += "sapplatform=SQL\r\n";
          sRet += "specific=\r\n";
          sRet += "date=" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n";
        }
        else
        {
          // A segment block starts with an empty line, which separates it from the block before
          // it.
          sRet += "\r\n";
          sRet += "segment=" + a_clsAddSegm.CALLAZA_p_AddOnName + "\r\n";
          sRet += "sversion=" + a_clsAddSegm.CALLAZA_p_AddOnVersion + "\r\n";
          sRet += "sspecific=\r\n";
        }

        // Appends to the caller's string, so repeated calls add one block after another.
        a_sBody += sRet;
        return;
      }
      catch
      {
        return;
      }
    }

    /// <summary>
    /// Metoda posiela mail s upgradom pomocou SMTP.
    /// </summary>
    /// <param name="a_sBody">Telo mailu, naplnene v m_PrepareUpgradeMail</param>
    public void m_SendUpgradeMail(string a_sBody)
    {
      try
      {
        // Only one trailing CRLF is removed, the one left by the last block of
        // m_PrepareUpgradeMail.
        if (a_sBody.EndsWith("\r\n"))
        {
          a_sBody = a_sBody.Substring(0, a_sBody.Length - 2);
        }
        // Builds an SMTP message with fixed sender, recipient, server, port 25, SSL and explicit
        // credentials. The password is decrypted at send time through the global crypting helper.
        CALLAZA_EmailViaSMTP oEmail = new CALLAZA_EmailViaSMTP();
        oEmail.CALLAZA_p_From = "addonupgrader@vendor.example";
        oEmail.CALLAZA_p_To = "upgrades@vendor.example";
        // The subject is the add-on name, "_upgrade_" and the company name.
        oEmail.CALLAZA_p_Subject = this.CALLAZA_p_AddOn.CALLAZA_p_AddOnName + "_upgrade_" + this.CALLAZA_p_AddOn.CALLAZA_p_CompanyName;
        oEmail.CALLAZA_p_Body = a_sBody;
        oEmail.CALLAZA_p_Host = "mail.vendor.example";
        oEmail.CALLAZA_p_Port = 25;
        oEmail.CALLAZA_p_EnableSsl = true;
        oEmail.CALLAZA_p_UseDefaultCredentials = false;
        oEmail.CALLAZA_p_User = "upgradeuser";
        oEmail.CALLAZA_p_Password = CALLAZA_p_GlobalCrypting.CALLAZA_m_DecryptDataG("G", "<ENCRYPTED_SMTP_PASSWORD>");
        oEmail.CALLAZA_p_Domain = "";

        // Send failures are stored in callaza_i_sErrMsg and never reported to the caller.
        oEmail.CALLAZA_m_SendEmail(out this.callaza_i_sErrMsg);
        return;
      }
      catch
      {
        return;
      }
    }

    #endregion
  }
}

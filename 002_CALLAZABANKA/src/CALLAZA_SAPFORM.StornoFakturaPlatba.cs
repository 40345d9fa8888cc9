/*
 * Reverses an invoice and the incoming payment linked to it, using parameters that an earlier step
 * left in callaza_i_htParamsHOTP and callaza_i_sParamGET for this form.
 * CALLAZA_m_StornoFakturaPlatba exports the source invoice to XML and runs it through an XSLT with
 * CALLAZA_m_Transform. It then strips empty fields with CALLAZA_m_RemoveEmptyValuesFromObject and
 * imports the result as a new invoice. In the same transaction it creates an outgoing payment that
 * mirrors the source payment against that new invoice. It runs three SQL updates through
 * CALLAZA_m_ExecSQLCommand, reads a number with CALLAZA_m_GetFirstValueFromRecord and commits only
 * if every step succeeded. It uses the current connection or opens one with the supplied
 * credentials.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using System.Text;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Collections;
using SAPbouiCOM;
using TorneVoCOM;
using CALLAZA.Base.Form;
using CALLAZA.Base;

namespace CALLAZA.BANKA
{
	public partial class CALLAZA_SAPFORM : CALLAZA_Form		// CALLAZA_Form class extension
	{
		/// <summary>
		/// Must be called for the form whose UID was stored both in callaza_i_sboFormSAPGET and
		/// under the "FormUID" key. The hashtable must also hold DocEntry, DocNum and ReceiptNum as
		/// boxed int and DocTotal as boxed decimal, because the casts are unboxing casts. A missing
		/// key or another boxed type throws, and the first catch only shows the exception text.
		/// </summary>
		private void CALLAZA_m_StornoFakturaPlatba(ref ItemEvent pVal)
		{
			int callaza_l_iDocEntryVPM = 0, callaza_l_iDocEntryOINV=0, callaza_l_iDocNumOINV=0, callaza_l_iDocEntryNew=0, callaza_l_iDocEntryOVPMNew=0;
			int callaza_l_iSeriesOINV=0, callaza_l_iSeriesOVPM=0, callaza_l_iErrCode=0;
			decimal callaza_l_dcDocTotalOINV = 0.000000m;
			int callaza_l_iUserID = CALLAZA_p_SboCompany.UserSignature;
			string callaza_l_sParamGETTemp = "";
			string callaza_l_sSQLU = "", callaza_l_sSQLP = "", callaza_l_sSAPU = "", callaza_l_sSAPP = "";
			bool callaza_l_bRun = true;
			bool callaza_l_bFormFreezed = false;
			SAPbouiCOM.Form callaza_l_sboForm=null;
			TorneVoCOM.Documents callaza_l_sboDocumentSrc = null;
			TorneVoCOM.Documents callaza_l_sboDocumentDst = null;
			TorneVoCOM.Payments callaza_l_sboPaymentSrc = null;
			TorneVoCOM.Payments callaza_l_sboPaymentDst = null;
			string callaza_l_sSourceXml;
			string callaza_l_sTransformedXml;
			string callaza_l_sModifiedXml;
			TorneVoCOM.Company callaza_l_sboCompany=null;
			bool callaza_l_bSwitchedToTempCompany = false;
			try
			{
				// Both checks are needed: the event must come from the form that requested the
				// reversal, and the hashtable must still carry that same form UID.
				if (pVal.FormUID == callaza_i_sboFormSAPGET.UniqueID && callaza_i_htParamsHOTP.ContainsKey("FormUID") && callaza_i_htParamsHOTP["FormUID"].ToString() == pVal.FormUID)
				{
					// The parameter string is copied before the shared field is cleared. The value
					// "AD" later makes the new documents use the current date.
					callaza_l_sParamGETTemp = callaza_i_sParamGET;
					callaza_l_iDocEntryOINV = (int)callaza_i_htParamsHOTP["DocEntry"];
					callaza_l_iDocNumOINV = (int)callaza_i_htParamsHOTP["DocNum"];
					callaza_l_iDocEntryVPM = (int)callaza_i_htParamsHOTP["ReceiptNum"];
					callaza_l_dcDocTotalOINV = (decimal)callaza_i_htParamsHOTP["DocTotal"];
					callaza_l_sSQLU = callaza_i_htParamsHOTP["SQLU"].ToString();
					callaza_l_sSQLP = callaza_i_htParamsHOTP["SQLP"].ToString();
					callaza_l_sSAPU = callaza_i_htParamsHOTP["SAPU"].ToString();
					callaza_l_sSAPP = callaza_i_htParamsHOTP["SAPP"].ToString();

					// The shared request state is cleared before any work starts, so one request
					// is used up once even if a later step fails.
					callaza_i_sboFormSAPGET = null;
					callaza_i_sParamGET = "";
					callaza_i_htParamsHOTP.Clear();

					callaza_l_sboForm = CALLAZA_p_SboApplication.Forms.Item(pVal.FormUID);
				}
				else
				{
					// The shared state is cleared here as well, so a stale request cannot be
					// picked up by a later event.
					callaza_i_sboFormSAPGET = null;
					callaza_i_sParamGET = "";
					callaza_i_htParamsHOTP.Clear();

					callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_StornoFakturaPlatba_01");	// #CALLAZA_m_StornoFakturaPlatba_Lng01# CALLAZA Error! Program not error safety. Invalid operation made!
					CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);
					return;
				}
			}
			catch (Exception ex)
			{
				CALLAZA_p_SboApplication.MessageBox(ex.Message);
				return;
			}

			// callaza_i_sErrMsg is emptied so the outer catch can tell whether a step already set
			// its own message.
			callaza_i_sErrMsg = "";
			callaza_l_sboDocumentSrc = null;
			callaza_l_sboDocumentDst = null;
			callaza_l_sboPaymentSrc = null;
			callaza_l_sboPaymentDst = null;
			callaza_l_sSourceXml = "";
			callaza_l_sTransformedXml = "";
			callaza_l_sModifiedXml = "";
			callaza_l_sboCompany = null;
			callaza_l_bSwitchedToTempCompany = false;

			try
			{
				
				bool callaza_l_bEnableBusinessObjects = false;
				string callaza_l_sErrorMsg;
				// This text is followed by the source DocNum in the comments, journal memo and
				// remarks of both new documents. For example, DocNum 1045 gives the text followed
				// by "1045".
				string callaza_l_sErrMessageForm = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_StornoFakturaPlatba_02");	// #CALLAZA_m_StornoFakturaPlatba_Lng02# Generated corrective invoice number:
				// The file name is appended by plain concatenation, so the schema directory path
				// must end with its separator.
				string callaza_l_sPathXSLT = CALLAZA_p_AddOn.CALLAZA_p_SchemaDirectoryPath + "13-OINV.xslt";
				int callaza_l_iErrCodeConnect = 0;
				int callaza_l_iErrCodeTransaction = 0;
				// The flag is set only after Freeze succeeds.
				callaza_l_sboForm.Freeze(true);
				callaza_l_bFormFreezed = true;
				TorneVoCOM.Series callaza_l_sboSeries=null;


				// Set Series OINV and OVPM
				if (callaza_l_bRun)
				{
					// Each step clears callaza_l_bRun and sets it again only on success, so the
					// first failure skips every later step. Its final value also decides the
					// commit message and whether the finally block deletes the temporary XML
					// files.
					callaza_l_bRun = false;
					// A single parameter list is reused. Its first element is "13" for the invoice
					// series and is then replaced by "46" for the payment series.
					ArrayList callaza_l_alArrayListParameters = new ArrayList();
					callaza_l_alArrayListParameters.Add("13");
					callaza_l_sboSeries = (TorneVoCOM.Series)CALLAZA_p_Bussiness.CALLAZA_m_SeriesObjects("GetDefaultSeries", callaza_l_alArrayListParameters, false);
					if (callaza_l_sboSeries != null)
					{
						callaza_l_iSeriesOINV = callaza_l_sboSeries.Series;
					}
					callaza_l_alArrayListParameters[0] = "46";
					callaza_l_sboSeries = (TorneVoCOM.Series)CALLAZA_p_Bussiness.CALLAZA_m_SeriesObjects("GetDefaultSeries", callaza_l_alArrayListParameters, false);
					if (callaza_l_sboSeries != null)
					{
						callaza_l_iSeriesOVPM = callaza_l_sboSeries.Series;
					}
					// Both default series are required. The branches pick the message: _03 when
					// both are missing, _04 when only the invoice series is missing, and _05 when
					// only the payment series is missing.
					if (callaza_l_iSeriesOINV != 0 && callaza_l_iSeriesOVPM != 0)
					{
						callaza_l_bRun = true;
					}
					else if (callaza_l_iSeriesOINV == 0 && callaza_l_iSeriesOVPM == 0)
					{
						callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_StornoFakturaPlatba_03");
					}
					else if (callaza_l_iSeriesOINV == 0)
					{
						callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_StornoFakturaPlatba_04");
					} else
					{
						callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_StornoFakturaPlatba_05");
					}
				}


				// Set varibles for create A/R invoice on new company
				if (callaza_l_bRun)
				{
					// If the supplied SAP user is the logged-in user, the current connection is
					// reused without checking permissions.
					if (callaza_l_sSAPU == CALLAZA_p_SboCompany.UserName)
					{
						callaza_l_bEnableBusinessObjects = true;
					}
					else
					{
						// The &= chain means all three object permissions must be granted before
						// the current connection is reused.
						callaza_l_bEnableBusinessObjects = CALLAZA_p_Bussiness.CALLAZA_m_ObjectPermission("oVendorPayments", false);
						callaza_l_bEnableBusinessObjects &= CALLAZA_p_Bussiness.CALLAZA_m_ObjectPermission("oIncomingPayments", false);
						callaza_l_bEnableBusinessObjects &= CALLAZA_p_Bussiness.CALLAZA_m_ObjectPermission("oInvoices", false);
					}
				}
				if (callaza_l_bRun)
				{
					callaza_l_bRun = false;
					if(callaza_l_bEnableBusinessObjects)
					{
						// The current connection is shared here, and
						// callaza_l_bSwitchedToTempCompany stays false, so the finally block never
						// disconnects it.
						callaza_l_sboCompany = CALLAZA_p_SboCompany;
						callaza_l_bRun = true;
					} else
					{
						// The separate connection copies the server, database and trust mode from
						// the current one and changes only the credentials.
						// callaza_l_bSwitchedToTempCompany is set only after Connect returns 0, so
						// the finally block disconnects only this connection.
						callaza_l_sboCompany = new CompanyClass();

						// Set company connention
						callaza_l_sboCompany.DbServerType = CALLAZA_p_SboCompany.DbServerType;
						callaza_l_sboCompany.Server = CALLAZA_p_SboCompany.Server;
						callaza_l_sboCompany.CompanyDB = CALLAZA_p_SboCompany.CompanyDB;
						callaza_l_sboCompany.UseTrusted = CALLAZA_p_SboCompany.UseTrusted;
						callaza_l_sboCompany.DbUserName = callaza_l_sSQLU;		// new DB username
						callaza_l_sboCompany.DbPassword = callaza_l_sSQLP;		// new DB password
						callaza_l_sboCompany.UserName = callaza_l_sSAPU;		// new SAP username
						callaza_l_sboCompany.Password = callaza_l_sSAPP;		// new SAP password
						callaza_l_iErrCodeConnect = callaza_l_sboCompany.Connect();
						if (callaza_l_iErrCodeConnect == 0)
						{
							callaza_l_bRun = true;
							callaza_l_bSwitchedToTempCompany = true;
						} else
						{
							// GetLastError replaces the connect return code with the detailed code
							// and fills the message that is appended to text _06.
							callaza_l_sboCompany.GetLastError(out callaza_l_iErrCodeConnect, out callaza_l_sErrorMsg);
							callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_StornoFakturaPlatba_06") + "\r\n" + callaza_l_sErrorMsg;		// #CALLAZA_m_StornoFakturaPlatba_Lng06# Problem with connect to company:
						}
					}
				}


				// Preview of Source Incoming Payment
				if (callaza_l_bRun)
				{
					callaza_l_bRun = false;
					// The export mode is set on the connection in use before any SaveXML call
					// below.
					callaza_l_sboCompany.XmlExportType = BoXmlExportTypes.xet_ExportImportMode;
					callaza_l_sboPaymentSrc = (Payments)callaza_l_sboCompany.GetBusinessObject(BoObjectTypes.oIncomingPayments);
					// The source payment is read by the ReceiptNum parameter and kept open until
					// the payment step copies its header and lines.
					if (callaza_l_sboPaymentSrc.GetByKey(callaza_l_iDocEntryVPM))
					{
						callaza_l_bRun = true;
					} else
					{
						callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_StornoFakturaPlatba_07");
					}
				}


				// Prepared Source XML file, Traform to Destination XML file and Modified Destination XML file 
				if (callaza_l_bRun)
				{
					callaza_l_bRun = false;
					// The file names are fixed per invoice key. For DocEntry 517 they are
					// OINV517A.xml, OINV517B.xml and OINV517C.xml in the reports directory, so a
					// file left by an earlier run is deleted before it is written again.
					callaza_l_sSourceXml = CALLAZA_p_AddOn.CALLAZA_p_ReportsDirectoryPath + "OINV" + callaza_l_iDocEntryOINV.ToString() + "A.xml";
					callaza_l_sTransformedXml = CALLAZA_p_AddOn.CALLAZA_p_ReportsDirectoryPath + "OINV" + callaza_l_iDocEntryOINV.ToString() + "B.xml";
					callaza_l_sModifiedXml = CALLAZA_p_AddOn.CALLAZA_p_ReportsDirectoryPath + "OINV" + callaza_l_iDocEntryOINV.ToString() + "C.xml";
					callaza_l_sboDocumentSrc = (Documents)callaza_l_sboCompany.GetBusinessObject(BoObjectTypes.oInvoices);
					if (callaza_l_sboDocumentSrc.GetByKey(callaza_l_iDocEntryOINV))
					{
						try
						{
							if (File.Exists(callaza_l_sSourceXml))
							{
								File.Delete(callaza_l_sSourceXml);
							}
							callaza_l_sboDocumentSrc.SaveXML(ref callaza_l_sSourceXml);
							callaza_l_bRun = true;
						}
						catch (Exception ex)
						{
							callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_StornoFakturaPlatba_08") + "\r\n" + ex.Message;		// #CALLAZA_m_StornoFakturaPlatba_Lng08# Problem with save XML file.
						}
					} else
					{
						callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_StornoFakturaPlatba_09");		// #CALLAZA_m_StornoFakturaPlatba_Lng09# Problem with read source data.
					}
				}
				if (callaza_l_bRun)
				{
					callaza_l_bRun = false;
					// The field itself is passed as the out argument. The helper's first line
					// clears it, and its error branches write the field directly, so their message
					// stays in callaza_i_sErrMsg.
					if(CALLAZA_m_Transform(callaza_l_sSourceXml, callaza_l_sPathXSLT, ref callaza_l_sTransformedXml, out callaza_i_sErrMsg))
					{
						callaza_l_bRun = true;
					}
				}
				if (callaza_l_bRun)
				{
					callaza_l_bRun = false;
					// With XmlResolver set to null, Load does not resolve external resources that
					// the transformed file refers to.
					XmlDocument callaza_l_xmlDocumentDst = new XmlDocument();
					callaza_l_xmlDocumentDst.XmlResolver = null;
					callaza_l_xmlDocumentDst.Load(callaza_l_sTransformedXml);
					// Only the path BOM, then BO, then these four section names is pruned. Any
					// other section in the transformed XML keeps its empty fields.
					foreach (XmlNode callaza_l_nodeBOM in callaza_l_xmlDocumentDst.ChildNodes)
					{
						if (callaza_l_nodeBOM.Name == "BOM")
						{
							foreach (XmlNode callaza_l_nodeBO in callaza_l_nodeBOM.ChildNodes)
							{
								if (callaza_l_nodeBO.Name == "BO")
								{
									foreach (XmlNode callaza_l_nodeCurrent in callaza_l_nodeBO.ChildNodes)
									{
										string callaza_l_sName;
										callaza_l_sName = callaza_l_nodeCurrent.Name;

										if (callaza_l_sName == "Documents" ||
											callaza_l_sName == "Document_Lines" ||
											callaza_l_sName == "Document_LinesAdditionalExpenses" ||
											callaza_l_sName == "DocumentsAdditionalExpenses")
										{
											CALLAZA_m_RemoveEmptyValuesFromObject(ref callaza_l_xmlDocumentDst, callaza_l_nodeCurrent);
										}
									}
								}
							}
						}
					}
					try
					{
						if (File.Exists(callaza_l_sModifiedXml))
						{
							File.Delete(callaza_l_sModifiedXml);
						}
						callaza_l_xmlDocumentDst.Save(callaza_l_sModifiedXml);
						callaza_l_bRun = true;
					}
					catch (Exception ex)
					{
						callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_StornoFakturaPlatba_10") + "\r\n" + ex.Message;		// #CALLAZA_m_StornoFakturaPlatba_Lng10# Problem with modify and insert XML file.
					}
				}


				// Send Destination Invoice return to SAP
				if (callaza_l_bRun)
				{
					callaza_l_bRun = false;
					// Index 0 takes the first business object in the modified file.
					callaza_l_sboDocumentDst = (Documents)callaza_l_sboCompany.GetBusinessObjectFromXML(callaza_l_sModifiedXml, 0);
					callaza_l_sboDocumentDst.Comments = callaza_l_sErrMessageForm + callaza_l_iDocNumOINV.ToString();
					callaza_l_sboDocumentDst.JournalMemo = callaza_l_sErrMessageForm + callaza_l_iDocNumOINV.ToString(); ;
					// With "AD", all four dates become the current moment. Otherwise the dates
					// stay as the transform wrote them.
					if (callaza_l_sParamGETTemp == "AD")
					{
						callaza_l_sboDocumentDst.DocDate = DateTime.Now;
						callaza_l_sboDocumentDst.DocDueDate = callaza_l_sboDocumentDst.DocDate;
						callaza_l_sboDocumentDst.TaxDate = callaza_l_sboDocumentDst.DocDate;
						callaza_l_sboDocumentDst.VatDate = callaza_l_sboDocumentDst.DocDate;
					}
					// The series is set after the XML import, so it overrides any series in the
					// file.
					callaza_l_sboDocumentDst.Series = callaza_l_iSeriesOINV;
					// The transaction opens just before the first Add. The new invoice, the new
					// payment and the SQL updates are then committed or rolled back together on
					// this connection.
					callaza_l_sboCompany.StartTransaction();

					callaza_l_iErrCodeTransaction = callaza_l_sboDocumentDst.Add();
					if (callaza_l_iErrCodeTransaction == 0)
					{
						// GetNewObjectCode returns the new key as text. Once parsed, it links the
						// payment line and fills parameter1 of the first update.
						callaza_l_sboCompany.GetNewObjectCode(out callaza_l_sErrorMsg);
						callaza_l_iDocEntryNew = CALLAZA_m_ParseInt(callaza_l_sErrorMsg);
						callaza_l_bRun = true;
					}
					else
					{
						callaza_l_sboCompany.GetLastError(out callaza_l_iErrCodeTransaction, out callaza_l_sErrorMsg);
						callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_StornoFakturaPlatba_11") + "\r\n" + callaza_l_sErrorMsg;		// #CALLAZA_m_StornoFakturaPlatba_Lng11# Problem created new destination invoice.
					}
				}


				// Send Destination outgoing payment to SAP
				if (callaza_l_bRun)
				{
					callaza_l_bRun = false;
					// The new document is a vendor payments object with customer type. Its header
					// fields are taken one by one from the source incoming payment, not from XML.
					callaza_l_sboPaymentDst = (Payments)callaza_l_sboCompany.GetBusinessObject(BoObjectTypes.oVendorPayments);

					callaza_l_sboPaymentDst.DocType = BoRcptTypes.rCustomer;
					callaza_l_sboPaymentDst.CardCode = callaza_l_sboPaymentSrc.CardCode;
					callaza_l_sboPaymentDst.CardName = callaza_l_sboPaymentSrc.CardName;
					callaza_l_sboPaymentDst.DocCurrency = callaza_l_sboPaymentSrc.DocCurrency;
					callaza_l_sboPaymentDst.DocRate = callaza_l_sboPaymentSrc.DocRate;
					// "AD" gives the current date, as for the invoice. Otherwise the four dates
					// are copied from the source payment.
					if (callaza_l_sParamGETTemp == "AD")
					{
						callaza_l_sboPaymentDst.DocDate = DateTime.Now;
						callaza_l_sboPaymentDst.DueDate = callaza_l_sboPaymentDst.DocDate;
						callaza_l_sboPaymentDst.TaxDate = callaza_l_sboPaymentDst.DocDate;
						callaza_l_sboPaymentDst.VatDate = callaza_l_sboPaymentDst.DocDate;
					}
					else
					{
						callaza_l_sboPaymentDst.DocDate = callaza_l_sboPaymentSrc.DocDate;
						callaza_l_sboPaymentDst.DueDate = callaza_l_sboPaymentSrc.DueDate;
						callaza_l_sboPaymentDst.TaxDate = callaza_l_sboPaymentSrc.TaxDate;
						callaza_l_sboPaymentDst.VatDate = callaza_l_sboPaymentSrc.VatDate;
					}
					callaza_l_sboPaymentDst.Series = callaza_l_iSeriesOVPM;
					callaza_l_sboPaymentDst.JournalRemarks = callaza_l_sErrMessageForm + callaza_l_iDocNumOINV.ToString();
					callaza_l_sboPaymentDst.Remarks = callaza_l_sErrMessageForm + callaza_l_iDocNumOINV.ToString();
					// The cash, transfer and check accounts and sums are copied, so the new
					// payment moves the same amounts through the same accounts.
					callaza_l_sboPaymentDst.CashAccount = callaza_l_sboPaymentSrc.CashAccount;
					callaza_l_sboPaymentDst.CashSum = callaza_l_sboPaymentSrc.CashSum;
					callaza_l_sboPaymentDst.TransferAccount = callaza_l_sboPaymentSrc.TransferAccount;
					callaza_l_sboPaymentDst.TransferSum = callaza_l_sboPaymentSrc.TransferSum;
					callaza_l_sboPaymentDst.CheckAccount = callaza_l_sboPaymentSrc.CheckAccount;
					// Line 0 already exists on a new object, so Add is called only from the second
					// line on. A payment without checks or cards still has that empty line 0 (sum 0),
					// which is not copied. Source and destination are positioned on the same index
					// before copying.
					if (callaza_l_sboPaymentSrc.Checks != null && (callaza_l_sboPaymentSrc.Checks.Count > 1 || callaza_l_sboPaymentSrc.Checks.CheckSum != 0))
					{
						for (int callaza_l_iLine = 0; callaza_l_iLine < callaza_l_sboPaymentSrc.Checks.Count; callaza_l_iLine++)
						{
							if (callaza_l_iLine > 0) { callaza_l_sboPaymentDst.Checks.Add(); }
							callaza_l_sboPaymentSrc.Checks.SetCurrentLine(callaza_l_iLine);
							callaza_l_sboPaymentDst.Checks.SetCurrentLine(callaza_l_iLine);
							callaza_l_sboPaymentDst.Checks.BankCode = callaza_l_sboPaymentSrc.Checks.BankCode;
							callaza_l_sboPaymentDst.Checks.CountryCode = callaza_l_sboPaymentSrc.Checks.CountryCode;
							callaza_l_sboPaymentDst.Checks.CheckSum = callaza_l_sboPaymentSrc.Checks.CheckSum;
						}
					}
					// Credit card lines follow the same rule as checks: copy only when there is
					// more than one line or the first line has a nonzero sum.
					if (callaza_l_sboPaymentSrc.CreditCards != null && (callaza_l_sboPaymentSrc.CreditCards.Count > 1 || callaza_l_sboPaymentSrc.CreditCards.CreditSum != 0))
					{
						for (int callaza_l_iLine = 0; callaza_l_iLine < callaza_l_sboPaymentSrc.CreditCards.Count; callaza_l_iLine++)
						{
							if (callaza_l_iLine > 0) { callaza_l_sboPaymentDst.CreditCards.Add(); }
							callaza_l_sboPaymentSrc.CreditCards.SetCurrentLine(callaza_l_iLine);
							callaza_l_sboPaymentDst.CreditCards.SetCurrentLine(callaza_l_iLine);
							callaza_l_sboPaymentDst.CreditCards.CreditCard = callaza_l_sboPaymentSrc.CreditCards.CreditCard;
							callaza_l_sboPaymentDst.CreditCards.CreditCardNumber = callaza_l_sboPaymentSrc.CreditCards.CreditCardNumber;
							callaza_l_sboPaymentDst.CreditCards.CardValidUntil = callaza_l_sboPaymentSrc.CreditCards.CardValidUntil;
							callaza_l_sboPaymentDst.CreditCards.CreditSum = callaza_l_sboPaymentSrc.CreditCards.CreditSum;
						}
					}
					callaza_l_sboPaymentDst.Invoices.SetCurrentLine(0);
					callaza_l_sboPaymentDst.Invoices.DocEntry = callaza_l_iDocEntryNew;
					callaza_l_sboPaymentDst.Invoices.InvoiceType = BoRcptInvTypes.it_Invoice;

					callaza_l_iErrCodeTransaction = callaza_l_sboPaymentDst.Add();

					if (callaza_l_iErrCodeTransaction == 0)
					{
						// The new payment key is parsed here and fills parameter1 of the second
						// update.
						callaza_l_sboCompany.GetNewObjectCode(out callaza_l_sErrorMsg);
						callaza_l_iDocEntryOVPMNew = CALLAZA_m_ParseInt(callaza_l_sErrorMsg);
						callaza_l_bRun = true;
					}
					else
					{
						callaza_l_sboCompany.GetLastError(out callaza_l_iErrCodeTransaction, out callaza_l_sErrorMsg);
						callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_StornoFakturaPlatba_12") + "\r\n" + callaza_l_sErrorMsg;	// #CALLAZA_m_StornoFakturaPlatba_Lng12# Problem created new destination payment.
					}

				}


				// Update destination invoice and destination outgoing payment
				if (callaza_l_bRun)
				{
					callaza_l_bRun = false;
					string callaza_l_sSQLCommand = "";
					// The placeholders are replaced as plain text. callaza_parameter1 is the
					// document key and callaza_parameter2 the user who started the reversal.
					callaza_l_sSQLCommand = callaza_i_sSelectUpdateOINVdst.Replace("callaza_parameter1", callaza_l_iDocEntryNew.ToString());
					callaza_l_sSQLCommand = callaza_l_sSQLCommand.Replace("callaza_parameter2", callaza_l_iUserID.ToString());
					// The three updates run in this order on the same connection, inside the open
					// transaction. The first failure stops the chain and leaves its message in
					// callaza_i_sErrMsg.
					if (CALLAZA_m_ExecSQLCommand(callaza_l_sSQLCommand, out callaza_i_sErrMsg, callaza_l_sboCompany))
					{
						// The second update targets the new payment and also records the user.
						callaza_l_sSQLCommand = callaza_i_sSelectUpdateOVPMdst.Replace("callaza_parameter1", callaza_l_iDocEntryOVPMNew.ToString());
						callaza_l_sSQLCommand = callaza_l_sSQLCommand.Replace("callaza_parameter2", callaza_l_iUserID.ToString());
						if (CALLAZA_m_ExecSQLCommand(callaza_l_sSQLCommand, out callaza_i_sErrMsg, callaza_l_sboCompany))
						{
							// The third update marks the source invoice. Only parameter1 is
							// replaced, with the source invoice key.
							callaza_l_sSQLCommand = callaza_i_sSelectUpdateOINVsrc.Replace("callaza_parameter1", callaza_l_iDocEntryOINV.ToString());
							if (CALLAZA_m_ExecSQLCommand(callaza_l_sSQLCommand, out callaza_i_sErrMsg, callaza_l_sboCompany))
							{
								// The query takes the new invoice key. A non-empty first value is
								// parsed into callaza_l_iErrCode, shown in the success message,
								// and is the only path that commits. An empty value leaves
								// callaza_l_bRun false, so the transaction is rolled back.
								callaza_l_sSQLCommand = callaza_i_sSelectOINVdst.Replace("callaza_parameter1", callaza_l_iDocEntryNew.ToString());
								callaza_l_sErrorMsg = CALLAZA_m_GetFirstValueFromRecord(callaza_l_sSQLCommand, out callaza_i_sErrMsg, callaza_l_sboCompany);

								if (callaza_l_sErrorMsg != "")
								{
									callaza_l_iErrCode = CALLAZA_m_ParseInt(callaza_l_sErrorMsg);
									if (callaza_l_sboCompany.InTransaction)
									{
										callaza_l_sboCompany.EndTransaction(BoWfTransOpt.wf_Commit);
									}
									callaza_l_bRun = true;
								}
							}
						}
					}
				}
				if (callaza_l_bRun)
				{
					// On success, message _13 is shown with the number read after the updates.
					callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_StornoFakturaPlatba_13") + callaza_l_iErrCode.ToString();      //#CALLAZA_m_StornoFakturaPlatba_Lng13# Create and approve outgoing payment as corrective invoice number:
					CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);
				} else
				{
					// Every failure after StartTransaction rolls back here. A failure that left no
					// message, such as an empty query result, rolls back without showing anything.
					if (callaza_l_sboCompany != null && callaza_l_sboCompany.InTransaction)
					{
						callaza_l_sboCompany.EndTransaction(BoWfTransOpt.wf_RollBack);
					}
					if (callaza_i_sErrMsg != "")
					{
						CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);
					}
				}



				return;
			}
			catch (Exception ex)
			{
				// If no step set a message, the last error of the connection in use is taken.
				// Error code 0 means the connection reported nothing, so the exception text is
				// shown instead.
				if (callaza_i_sErrMsg == "")
				{
					callaza_l_iErrCode = 0;
					if (callaza_l_sboCompany != null)
					{
						callaza_l_sboCompany.GetLastError(out callaza_l_iErrCode, out callaza_i_sErrMsg);
					} else
					{
						CALLAZA_p_SboCompany.GetLastError(out callaza_l_iErrCode, out callaza_i_sErrMsg);
					}
					if (callaza_l_iErrCode == 0)
					{
						callaza_i_sErrMsg = "";
					}
				}
				if (callaza_i_sErrMsg == "")
				{
					callaza_i_sErrMsg = ex.Message;
				}
				CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg);

				// Rollback comes after the message box, on the connection that opened the
				// transaction.
				if (callaza_l_sboCompany != null && callaza_l_sboCompany.InTransaction)
				{
					callaza_l_sboCompany.EndTransaction(BoWfTransOpt.wf_RollBack);
				}
				return;
			}
			finally
			{
				// callaza_l_bFormFreezed is set only after Freeze(true) succeeds, so the form is
				// never unfrozen without having been frozen.
				if (callaza_l_bFormFreezed)
				{
					callaza_l_sboForm.Freeze(false);
				}
				// The three temporary XML files are deleted only when every step succeeded. After
				// a failure they stay in the reports directory.
				if (callaza_l_bRun)
				{
					if (File.Exists(callaza_l_sSourceXml))
					{
						File.Delete(callaza_l_sSourceXml);
					}
					if (File.Exists(callaza_l_sTransformedXml))
					{
						File.Delete(callaza_l_sTransformedXml);
					}
					if (File.Exists(callaza_l_sModifiedXml))
					{
						File.Delete(callaza_l_sModifiedXml);
					}
				}
				// Each COM wrapper that was created is released here, whichever path led to
				// finally.
				if (callaza_l_sboDocumentSrc != null)
				{
					if (Marshal.IsComObject(callaza_l_sboDocumentSrc)) Marshal.ReleaseComObject(callaza_l_sboDocumentSrc);
				}
				if (callaza_l_sboDocumentDst != null)
				{
					if (Marshal.IsComObject(callaza_l_sboDocumentDst)) Marshal.ReleaseComObject(callaza_l_sboDocumentDst);
				}
				if (callaza_l_sboPaymentSrc != null)
				{
					if (Marshal.IsComObject(callaza_l_sboPaymentSrc)) Marshal.ReleaseComObject(callaza_l_sboPaymentSrc);
				}
				if (callaza_l_sboPaymentDst != null)
				{
					if (Marshal.IsComObject(callaza_l_sboPaymentDst)) Marshal.ReleaseComObject(callaza_l_sboPaymentDst);
				}
				// Only a connection this method opened itself is disconnected. The add-on's main
				// connection stays open.
				if (callaza_l_sboCompany != null)
				{
					if (callaza_l_bSwitchedToTempCompany)
					{
						callaza_l_sboCompany.Disconnect();
					}
				}
				callaza_l_sboDocumentSrc = null;
				callaza_l_sboDocumentDst = null;
				callaza_l_sboPaymentSrc = null;
				callaza_l_sboPaymentDst = null;
				callaza_l_sboCompany = null;
			}
		}

		/// <summary>
		/// For each "row" child of the given section, removes fields whose text is empty or exactly
		/// "0.000000". Other zero forms such as "0" or "0.00" are kept. Matching fields are
		/// collected first and removed afterwards, so the ChildNodes list is not changed while it
		/// is being walked. The document argument is not reassigned.
		/// </summary>
		private void CALLAZA_m_RemoveEmptyValuesFromObject(ref XmlDocument callaza_a_xmlDocumentDst, XmlNode callaza_a_nodeSection)
		{
			try
			{
				foreach (XmlNode callaza_l_nodeRow in callaza_a_nodeSection.ChildNodes)
				{
					if (callaza_l_nodeRow.Name == "row")
					{
						ArrayList callaza_l_alEmpty = new ArrayList();
						foreach (XmlNode callaza_l_nodeField in callaza_l_nodeRow.ChildNodes)
						{
							if (callaza_l_nodeField.InnerText == "" || callaza_l_nodeField.InnerText == "0.000000")
							{
								callaza_l_alEmpty.Add(callaza_l_nodeField);
							}
						}
						if (callaza_l_alEmpty.Count > 0)
						{
							foreach (XmlNode callaza_l_nodeEmpty in callaza_l_alEmpty)
							{
								callaza_l_nodeRow.RemoveChild(callaza_l_nodeEmpty);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Applies the XSLT file to the input XML and writes the result to the output path as
		/// UTF-16 (Encoding.Unicode), replacing any existing file. It returns true only when that
		/// write completes. For an empty XSLT path it sets the output path to the input path and
		/// returns false. For a missing XSLT file it writes message _01 with the path into
		/// callaza_i_sErrMsg and returns false.
		/// </summary>
		private bool CALLAZA_m_Transform(string callaza_a_sFileInput, string callaza_a_sFileXSLT, ref string callaza_a_sFileOutput, out string callaza_a_sErrMsg)
		{
			bool callaza_l_bTransformCorrect = false;
			callaza_a_sErrMsg = "";
			if (!string.IsNullOrEmpty(callaza_a_sFileXSLT))
			{
				if (!File.Exists(callaza_a_sFileXSLT))
				{
					callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_Transform_01") + callaza_a_sFileXSLT;	// #CALLAZA_m_Transform_Lng01# File not exist:
				}
				else
				{
					try
					{
						using (MemoryStream callaza_l_msTransformed = new MemoryStream())
						{
							XslCompiledTransform callaza_l_xslTransformation = new XslCompiledTransform();
							callaza_l_xslTransformation.Load(callaza_a_sFileXSLT);

							XPathDocument callaza_l_xmlNodeSrc = new XPathDocument(callaza_a_sFileInput);
							XsltArgumentList callaza_l_xmlArgumentList = new XsltArgumentList();
							callaza_l_xslTransformation.Transform(callaza_l_xmlNodeSrc, callaza_l_xmlArgumentList, callaza_l_msTransformed);

							// The stream is rewound after the transform so the reader starts at
							// the first byte.
							callaza_l_msTransformed.Position = 0;

							using (StreamReader callaza_l_sr = new StreamReader(callaza_l_msTransformed))
							{
								using (StreamWriter callaza_l_sw = new StreamWriter(callaza_a_sFileOutput, false, Encoding.Unicode))
								{
									callaza_l_sw.Write(callaza_l_sr.ReadToEnd());
									callaza_l_sw.Flush();
								}
							}

							callaza_l_bTransformCorrect = true;
						}
					}
					catch
					{
						// Any load, transform or write error ends here with a fixed message, and
						// the exception text is dropped.
						callaza_i_sErrMsg = CALLAZA_Lang.CALLAZA_m_GetErrMsgForm(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_Transform_02");	// #CALLAZA_m_Transform_Lng02# Problem with data transform - incorrect data in source xml!
					}
				}
			} else
			{
				callaza_a_sFileOutput = callaza_a_sFileInput;
			}

			return callaza_l_bTransformCorrect;
		}

		/// <summary>
		/// Runs one statement through a recordset of the given connection, so it joins any
		/// transaction open on that connection. It returns true when DoQuery does not throw.
		/// Otherwise it returns false with the exception text in the out argument. The recordset is
		/// released in every case.
		/// </summary>
		private bool CALLAZA_m_ExecSQLCommand(string callaza_a_sSQLCommand, out string callaza_a_sErrMsg, TorneVoCOM.Company callaza_a_sboCompany)
		{
			bool callaza_l_bExecSQLCommand = false;
			callaza_a_sErrMsg = "";
			TorneVoCOM.Recordset callaza_l_sboRecordset = null;
			try
			{
				CALLAZA_p_AddOn.CALLAZA_m_SetCultureInfoUS();
				callaza_l_sboRecordset = (TorneVoCOM.Recordset)callaza_a_sboCompany.GetBusinessObject(BoObjectTypes.BoRecordset);
				callaza_l_sboRecordset.DoQuery(callaza_a_sSQLCommand);
				callaza_l_bExecSQLCommand = true;
			}
			catch (Exception ex)
			{
				callaza_a_sErrMsg = ex.Message;
			}
			finally
			{
				if (callaza_l_sboRecordset != null)
				{
					if (Marshal.IsComObject(callaza_l_sboRecordset)) Marshal.ReleaseComObject(callaza_l_sboRecordset);
					callaza_l_sboRecordset = null;
				}
			}
			return callaza_l_bExecSQLCommand;
		}

		/// <summary>
		/// Runs a query on the given connection and returns the first field of the first row as
		/// text. It returns "" when the result has no columns or when the query throws, and in the
		/// second case the exception text goes to the out argument. The check counts columns, not
		/// rows.
		/// </summary>
		private string CALLAZA_m_GetFirstValueFromRecord(string callaza_a_sSQLCommand, out string callaza_a_sErrMsg, TorneVoCOM.Company callaza_a_sboCompany)
		{
			string callaza_l_sFirstValueFormRecord = "";
			callaza_a_sErrMsg = "";
			TorneVoCOM.Recordset callaza_l_sboRecordset = null;
			try
			{
				CALLAZA_p_AddOn.CALLAZA_m_SetCultureInfoUS();
				callaza_l_sboRecordset = (TorneVoCOM.Recordset)callaza_a_sboCompany.GetBusinessObject(BoObjectTypes.BoRecordset);
				callaza_l_sboRecordset.DoQuery(callaza_a_sSQLCommand);
				if (callaza_l_sboRecordset.Fields.Count > 0)
				{
					callaza_l_sboRecordset.MoveFirst();
					callaza_l_sFirstValueFormRecord = callaza_l_sboRecordset.Fields.Item(0).Value.ToString();
				}
			}
			catch (Exception ex)
			{
				callaza_a_sErrMsg = ex.Message;
			}
			finally
			{
				if (callaza_l_sboRecordset != null)
				{
					if (Marshal.IsComObject(callaza_l_sboRecordset)) Marshal.ReleaseComObject(callaza_l_sboRecordset);
					callaza_l_sboRecordset = null;
				}
			}
			return callaza_l_sFirstValueFormRecord;
		}
	}
}

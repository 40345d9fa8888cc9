/*
 * Loads a Crystal Reports file, points every table in it and in its subreports at the current SAP
 * Business One company database, and fills report parameters from a hashtable. It then either
 * exports the result as a PDF file on disk or shows it in a maximized modal window. The
 * constructor reads the report login, the decrypted password and the integrated-security flag from
 * add-on settings once. Every ShowReport overload funnels into the eight-argument version, which
 * builds a ConnectionInfo through CALLAZA_m_SetConnectionInfo before loading the file. The viewer
 * field is shared by ShowReport, the hosting window and the viewer error handler, and it is
 * cleared in ShowReport's finally block after each call.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using TorneVoCOM;
using SAPbouiCOM;

using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using CALLAZA.Base;
using Section = CrystalDecisions.CrystalReports.Engine.Section;

namespace CALLAZA.BANKA 
{
	/// <summary>
	/// Credentials are read only in the constructor, so changes to the settings take effect only in
	/// a new instance.
	/// </summary>
	public class CALLAZA_ReportView
	{
		private CALLAZA_AddOn callaza_i_clsAddOn;

		/// <summary>
		/// Set only while a report is being prepared for on-screen display or shown; the error
		/// handler reaches the hosting window through it.
		/// </summary>
		private CrystalReportViewer callaza_i_crCrystalReportViewer;

		private string callaza_i_sFormName = "CALLAZA_ReportView";
		private string callaza_i_sErrMsg = String.Empty;

		private string callaza_i_sUserRpt = "";
		private string callaza_i_sPassword = "";
		/// <summary>
		/// The constructor overwrites this default, keeping true only when the setting value is
		/// exactly "Y".
		/// </summary>
		private bool callaza_i_bIntegratedSecurity = true;
		//================================================================
		public CALLAZA_ReportView(CALLAZA_AddOn callaza_a_clsAddOn)
		{
			callaza_i_clsAddOn = callaza_a_clsAddOn;

			// Report login name from the add-on settings; an empty value makes ShowReport refuse
			// to load unless integrated security is on or connection info is turned off.
			callaza_i_sUserRpt = CALLAZA_p_Bussiness.CALLAZA_m_GetNastaveniaDF("U_CALLAZA_RPTN");
			callaza_i_sPassword = CALLAZA_p_Bussiness.CALLAZA_m_GetNastaveniaDF("U_CALLAZA_RPTP");
			// The stored setting is passed through the add-on's decryption with the "G" argument,
			// so the field holds the decrypted value.
			callaza_i_sPassword = CALLAZA_p_Bussiness.CALLAZA_p_GlobalCrypting.CALLAZA_m_DecryptDataG("G", callaza_i_sPassword);
			// Any value other than "Y", including an empty setting, gives false.
			callaza_i_bIntegratedSecurity = CALLAZA_p_Bussiness.CALLAZA_m_GetNastaveniaDF("U_CALLAZA_RPTIS") == "Y" ? true : false;
		}

		//================================================================
		public CALLAZA_AddOn CALLAZA_p_AddOn { get { return callaza_i_clsAddOn; } }
		//================================================================
		public CALLAZA_Bussiness CALLAZA_p_Bussiness { get { return callaza_i_clsAddOn.CALLAZA_p_Bussiness; } }
		//================================================================
		#region ReportView
		public void CALLAZA_m_ShowReport(string callaza_a_sNameRpt, string callaza_a_sLocation, Hashtable callaza_a_htParams)
		{
			// No DataSet, connection info applied, and no export name, so the report comes from
			// the report directory and is shown on screen.
			CALLAZA_m_ShowReport(callaza_a_sNameRpt, callaza_a_sLocation, callaza_a_htParams, null, true);
		}

		public void CALLAZA_m_ShowReport(string callaza_a_sNameRpt, string callaza_a_sLocation, Hashtable callaza_a_htParams, DataSet callaza_a_dsInputData, bool callaza_a_bSetConnectionInfo)
		{
			// Passes true for callaza_a_bSetDataSourceDataSet, so a given DataSet becomes the data
			// source of the whole report.
			CALLAZA_m_ShowReport(callaza_a_sNameRpt, callaza_a_sLocation, callaza_a_htParams, callaza_a_dsInputData, callaza_a_bSetConnectionInfo, true);
		}

        public void CALLAZA_m_ShowReport(string callaza_a_sNameRpt, string callaza_a_sLocation, Hashtable callaza_a_htParams, string a_sExportFile)
		{
            // Export variant: no DataSet, report directory, and a PDF written to a_sExportFile
            // instead of a window.
            CALLAZA_m_ShowReport(callaza_a_sNameRpt, callaza_a_sLocation, callaza_a_htParams, null, true,  true, "", a_sExportFile);
		}

		public void CALLAZA_m_ShowReport(string callaza_a_sNameRpt, string callaza_a_sLocation, Hashtable callaza_a_htParams, DataSet callaza_a_dsInputData, bool callaza_a_bSetConnectionInfo, bool callaza_a_bSetDataSourceDataSet)
		{
			// An empty file path and an empty export name mean the report directory and on-screen
			// display.
			CALLAZA_m_ShowReport(callaza_a_sNameRpt, callaza_a_sLocation, callaza_a_htParams, callaza_a_dsInputData, callaza_a_bSetConnectionInfo, callaza_a_bSetDataSourceDataSet, "", "");
		}

        /// <summary>
        /// callaza_a_sLocation is only tested for being non-empty, and callaza_a_bSetConnectionInfo
        /// is used only in the gate below; connection info is applied to every table either way.
        /// Failures are shown in a message box and never reach the caller.
        /// </summary>
        public void CALLAZA_m_ShowReport(string callaza_a_sNameRpt, string callaza_a_sLocation, Hashtable callaza_a_htParams, DataSet callaza_a_dsInputData, bool callaza_a_bSetConnectionInfo, bool callaza_a_bSetDataSourceDataSet, string callaza_a_sFilePath, string a_sExportFile)
        {
            try
            {
                // Report loading goes ahead only when a report user is configured, integrated
                // security is on, or the caller passes false for callaza_a_bSetConnectionInfo.
                // Otherwise the user gets the localized message from the else branch and nothing
                // is loaded.
                if (callaza_i_sUserRpt != "" || callaza_i_bIntegratedSecurity || callaza_a_bSetConnectionInfo == false)
                {
                    ConnectionInfo crConnectionInfo = new ConnectionInfo();
                    // The connection uses the server and database of the company the add-on is
                    // connected to.
                    CALLAZA_m_SetConnectionInfo(ref crConnectionInfo, ref callaza_i_sUserRpt, ref callaza_i_sPassword, ref callaza_i_bIntegratedSecurity);

                    string sReportPath = "";
                    if (!(string.IsNullOrEmpty(callaza_a_sFilePath)))
                    {
                        // No separator is inserted, so callaza_a_sFilePath must end with one:
                        // "D:\Reports" and "Stmt" give "D:\ReportsStmt" followed by the extension.
                        sReportPath = callaza_a_sFilePath + callaza_a_sNameRpt + CALLAZA_p_AddOn.CALLAZA_p_RptExtension;
                    }
                    else
                    {
                        // An empty callaza_a_sFilePath falls back to the add-on's report
                        // directory.
                        sReportPath = CALLAZA_p_AddOn.CALLAZA_p_RptDirectoryPath + callaza_a_sNameRpt + CALLAZA_p_AddOn.CALLAZA_p_RptExtension;
                    }

                    ReportDocument cryRpt = new ReportDocument();
                    // A missing or unreadable file throws here, and the outer catch shows the
                    // message.
                    cryRpt.Load(sReportPath);

                    TableLogOnInfos TablelogInfos = new TableLogOnInfos();
                    TableLogOnInfo TablelogInfo;

                    Tables Tables = cryRpt.Database.Tables;
                    try
                    {
                        foreach (CrystalDecisions.CrystalReports.Engine.Table Table in Tables)
                        {
                            TablelogInfo = Table.LogOnInfo;
                            TablelogInfo.ConnectionInfo = crConnectionInfo;
                            Table.ApplyLogOnInfo(TablelogInfo);
                            TablelogInfos.Add(TablelogInfo);

                            // Only tables named with the "sp_" prefix are relocated, for example
                            // "sp_Bank" in database "DB1" becomes "[DB1].dbo.[sp_Bank]".
                            if (callaza_a_sLocation != "" && Table.Name.StartsWith("sp_"))
                            {
                                Table.Location = "[" + crConnectionInfo.DatabaseName + "].dbo.[" + Table.Name + "]";
                            }
                        }

                        // With the flag true, the whole DataSet replaces the report's data; with
                        // false, each DataTable feeds only the report table of the same name.
                        if (callaza_a_dsInputData != null && callaza_a_bSetDataSourceDataSet == true)
                        {
                            cryRpt.SetDataSource(callaza_a_dsInputData);
                        }
                        else if (callaza_a_dsInputData != null && callaza_a_bSetDataSourceDataSet == false)
                        {
                            foreach (System.Data.DataTable dtTable in callaza_a_dsInputData.Tables)
                            {
                                foreach (CrystalDecisions.CrystalReports.Engine.Table reTable in Tables)
                                {
                                    // The name match is exact and case-sensitive; report tables
                                    // without a matching DataTable keep their database connection,
                                    // and unmatched DataTables are ignored.
                                    if (reTable.Name == dtTable.TableName)
                                    {
                                        reTable.SetDataSource(dtTable);
                                    }
                                }
                            }
                        }

                        // Subreports in every section are opened by name, and their tables get the
                        // same log-on and "sp_" location rule; the DataSet is not applied to them.
                        foreach (Section crSection in cryRpt.ReportDefinition.Sections)
                        {
                            foreach (ReportObject crReportObject in crSection.ReportObjects)
                            {
                                if (crReportObject.Kind == ReportObjectKind.SubreportObject)
                                {
                                    SubreportObject crSubreportObject = (SubreportObject)crReportObject;

                                    foreach (CrystalDecisions.CrystalReports.Engine.Table crTable in crSubreportObject.OpenSubreport(crSubreportObject.SubreportName).Database.Tables)
                                    {
                                        TablelogInfo = crTable.LogOnInfo;
                                        TablelogInfo.ConnectionInfo = crConnectionInfo;
                                        crTable.ApplyLogOnInfo(TablelogInfo);
                                        TablelogInfos.Add(TablelogInfo);

                                        if (callaza_a_sLocation != "" && crTable.Name.StartsWith("sp_"))
                                        {
                                            crTable.Location = "[" + crConnectionInfo.DatabaseName + "].dbo.[" + crTable.Name + "]";
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        // Passed on to the outer catch, which shows the message box.
                        throw exc;
                    }

                    // The viewer is created only for on-screen display, so on the export path the
                    // field stays null and the finally block skips it.
                    if (a_sExportFile == "")
                    {
                        callaza_i_crCrystalReportViewer = new CrystalReportViewer();
                    }

                    ParameterFields paramFields = cryRpt.ParameterFields;

                    if (callaza_a_htParams != null)
                    {
                        foreach (DictionaryEntry dEntry in callaza_a_htParams)
                        {
                            ParameterValues paramValues = new ParameterValues();
                            // Each hashtable key, as text, must name a report parameter, and each
                            // parameter gets exactly one discrete value.
                            ParameterField paramField = paramFields[dEntry.Key.ToString()];

                            ParameterDiscreteValue paramDiValue = new ParameterDiscreteValue();
                            // The value is converted by the name of the parameter's value type;
                            // for example a "NumberParameter" goes through CALLAZA_m_ParseInt,
                            // while any type without a case, such as a string parameter, receives
                            // the text unchanged.
                            switch (paramField.ParameterValueType.ToString())
                            {
                                case "DateParameter":
                                    paramDiValue.Value = CALLAZA_p_Bussiness.CALLAZA_m_ParseDateTime(dEntry.Value.ToString());
                                    break;
                                case "NumberParameter":
                                    paramDiValue.Value = CALLAZA_p_Bussiness.CALLAZA_m_ParseInt(dEntry.Value.ToString());
                                    break;
                                case "CurrencyParameter":
                                    paramDiValue.Value = CALLAZA_p_Bussiness.CALLAZA_m_ParseDecimal(dEntry.Value.ToString());
                                    break;
                                default:
                                    paramDiValue.Value = dEntry.Value.ToString();
                                    break;
                            }

                            paramValues.Add(paramDiValue);

                            paramField.CurrentValues = paramValues;
                        }

                        // With supplied values the refresh button is hidden; with no hashtable it
                        // is shown only when the report defines parameters, and otherwise keeps
                        // the viewer's default.
                        if (a_sExportFile == "")
                        {
                            callaza_i_crCrystalReportViewer.ShowRefreshButton = false;
                        }
                    }
                    else if (paramFields.Count > 0)
                    {
                        if (a_sExportFile == "")
                        {
                            callaza_i_crCrystalReportViewer.ShowRefreshButton = true;
                        }
                    }

					// The export is always PDF, whatever extension the target file name has.
					if (a_sExportFile != "")
					{
						ExportOptions objExportOptions = new ExportOptions();
						PdfRtfWordFormatOptions objPdfFormatOptions = new PdfRtfWordFormatOptions();
						objExportOptions.FormatOptions = objPdfFormatOptions;
						objExportOptions.ExportFormatType = ExportFormatType.PortableDocFormat;
						DiskFileDestinationOptions objDFOptions = ExportOptions.CreateDiskFileDestinationOptions();
						objDFOptions.DiskFileName = a_sExportFile;
						objExportOptions.ExportDestinationOptions = objDFOptions;
						objExportOptions.ExportDestinationType = ExportDestinationType.DiskFile;
						cryRpt.Export(objExportOptions);

						// After export the report is released at once and no window is shown.
						cryRpt.Dispose();
						cryRpt.Close();
						GC.Collect();
					}
					else
					{
						callaza_i_crCrystalReportViewer.ActiveViewIndex = 0;
						callaza_i_crCrystalReportViewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						callaza_i_crCrystalReportViewer.Dock = DockStyle.Fill;
						callaza_i_crCrystalReportViewer.Location = new System.Drawing.Point(0, 0);
						callaza_i_crCrystalReportViewer.Name = "CALLAZA_CrystalReportViewer";
						callaza_i_crCrystalReportViewer.Size = new System.Drawing.Size(545, 379);
						callaza_i_crCrystalReportViewer.TabIndex = 0;
						// The report stays attached while the window is open and is detached only
						// after CALLAZA_m_CrystalReportViewer returns.
						callaza_i_crCrystalReportViewer.ReportSource = cryRpt;
						callaza_i_crCrystalReportViewer.ToolPanelView = ToolPanelViewType.None;

						// Blocks until the user closes the modal window or the error handler
						// closes it.
						CALLAZA_m_CrystalReportViewer(callaza_a_sNameRpt);

						callaza_i_crCrystalReportViewer.ReportSource = null;
						cryRpt.Close();
						cryRpt.Dispose();
					}
				}
                else
                {
                    // The localized text is looked up by add-on code, form name and the key
                    // "CALLAZA_m_ShowReport_01".
                    callaza_i_sErrMsg = CALLAZA.Base.CALLAZA_Lang.CALLAZA_m_GetErrMsgBusiness(callaza_i_clsAddOn.CALLAZA_p_AddOnCode, callaza_i_sFormName, "CALLAZA_m_ShowReport_01");
                    CALLAZA_p_Bussiness.CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(callaza_i_sErrMsg, 1, "", "", "");
                }
            }
            catch (Exception exc)
            {
                // The caller gets neither an exception nor a result, so success cannot be detected
                // from outside.
                CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(exc.Message, 1, "", "", "");
            }
            finally
            {
                // Runs after export, display or failure, so the next call always begins without a
                // viewer.
                if (callaza_i_crCrystalReportViewer != null)
                {
                    callaza_i_crCrystalReportViewer.Dispose();
                    callaza_i_crCrystalReportViewer = null;
                }
            }
        }

		/// <summary>
		/// Hosts the shared viewer in a new base form and shows it modally, named and titled after
		/// the report.
		/// </summary>
		private void CALLAZA_m_CrystalReportViewer(string callaza_a_sNameRpt)
		{
            try
            {
                CALLAZA.Base.BaseForm.ValbeZaForm fReport = new CALLAZA.Base.BaseForm.ValbeZaForm();
				fReport.Controls.Add(callaza_i_crCrystalReportViewer);
				// Subscribed before the window opens, so viewer errors during display close this
				// form through CALLAZA_m_CrystalReportViewer_Error.
				callaza_i_crCrystalReportViewer.Error += new ExceptionEventHandler(CALLAZA_m_CrystalReportViewer_Error);

				fReport.SuspendLayout();
				fReport.Name = callaza_a_sNameRpt;
				fReport.Text = callaza_a_sNameRpt;

				if (fReport.CanSelect)
				{
					fReport.Select();
				}

				fReport.ShowInTaskbar = true;
				fReport.ControlBox = true;
				fReport.MaximizeBox = true;
				fReport.MinimizeBox = true;
				fReport.Opacity = 1;
				fReport.WindowState = FormWindowState.Maximized;

				// If "Report.ico" cannot be loaded, this throws before the window appears, and
				// ShowReport's catch shows the message instead of the report.
				Icon iWindow = new Icon(CALLAZA_p_AddOn.CALLAZA_p_ImagesDirectoryPath + "Report.ico");
				fReport.Icon = iWindow;

				fReport.ResumeLayout(false);
				
				// ShowDialog returns once the window is closed; the form is then closed and
				// disposed here.
				fReport.ShowDialog();
				fReport.Select();
				fReport.Close();
				
				fReport.Dispose();
                fReport = null;
				GC.Collect();
			}
			catch (Exception exc)
			{
				throw exc;
			}
		}

		private void CALLAZA_m_CrystalReportViewer_Error(object source, ExceptionEventArgs e)
		{
			// Marking the error handled stops the viewer's own error display; the message goes to
			// a SAP Business One message box instead, and closing the parent form ends ShowDialog.
			e.Handled = true;
			CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(e.Exception.Message, 1, "", "", "");

			callaza_i_crCrystalReportViewer.ParentForm.Close();
		}

		/// <summary>
		/// Fills the ConnectionInfo from the current company connection; the credential parameters
		/// are only read. Any failure is shown in a message box and swallowed, so ShowReport goes
		/// on with whatever fields were already set.
		/// </summary>
		private void CALLAZA_m_SetConnectionInfo(ref ConnectionInfo callaza_a_crConnectionInfo, ref string callaza_a_sRptUser, ref string callaza_a_sPassword, ref bool callaza_a_bIntegratedSecurity)
		{
			try
			{
				callaza_a_crConnectionInfo.ServerName = CALLAZA_p_AddOn.CALLAZA_p_SboCompany.Server;
				callaza_a_crConnectionInfo.DatabaseName = CALLAZA_p_AddOn.CALLAZA_p_SboCompany.CompanyDB;

				if (callaza_a_bIntegratedSecurity == true)
				{
					callaza_a_crConnectionInfo.IntegratedSecurity = true;
				}
				else
				{
					callaza_a_crConnectionInfo.UserID = callaza_a_sRptUser;
					callaza_a_crConnectionInfo.Password = callaza_a_sPassword;
					// Explicit user and password are used only when integrated security is off.
					callaza_a_crConnectionInfo.AllowCustomConnection = true;
				}
			}
			catch (Exception exc)
			{
			    CALLAZA_p_AddOn.CALLAZA_p_SboApplication.MessageBox(exc.Message, 1, "", "", "");
			}
		}
		#endregion
	}
}

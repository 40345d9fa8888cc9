/*
 * Drives the main add-on's licence, module, settings, upgrade and language jobs through the
 * simulated client in ProgramHost, checking the results in form items, database queries and the
 * text the program writes to ProgramHost.Output. Every form action runs inside ProgramHost.Within,
 * through the small helpers V, Set and Click. Before any action whose message is checked, a test
 * records the current length of Output, then searches only the text written after that offset,
 * directly or through WaitFor. The one WinForms file dialog the program opens is answered from the
 * test thread by AnswerFileDialog.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace CALLAZA.Tests
{
    /// <summary>The main add-on's licence, settings, database and language jobs, each from its menu.</summary>
    [Collection("program")]
    public class MainAddOnTests
    {
        /// <summary>
        /// Reads an item as text. A checkbox gives "Y" or "N" and any other item is cast to
        /// EditText, so only these two kinds of item can be read here.
        /// </summary>
        private static string V(SAPbouiCOM.Form f, string uid)
        {
            object s = f.Items.Item(uid).Specific;
            return s is SAPbouiCOM.CheckBox ? (((SAPbouiCOM.CheckBox)s).Checked ? "Y" : "N") : ((SAPbouiCOM.EditText)s).Value;
        }

        /// <summary>
        /// Each argument is "uid|value", split at the bar. Only the piece after the first bar is
        /// written, so a value must not contain '|'.
        /// </summary>
        private static void Set(SAPbouiCOM.Form f, params string[] uidValues)
        {
            // All the writes run in one Within call, in the order given.
            ProgramHost.Within(() =>
            {
                foreach (string kv in uidValues)
                    ((SAPbouiCOM.EditText)f.Items.Item(kv.Split('|')[0]).Specific).Value = kv.Split('|')[1];
            });
        }

        private static void Click(SAPbouiCOM.Form f, string uid) { ProgramHost.Within(() => f.Items.Item(uid).Click()); }

        /// <summary>
        /// Polls Output from offset from up to 300 times at 100 ms, about 30 seconds. It returns
        /// the new text once it contains the expected words, otherwise it throws with that text,
        /// which shows what the program wrote instead.
        /// </summary>
        private static string WaitFor(string text, int from)
        {
            for (int i = 0; i < 300; i++)
            {
                string o = ProgramHost.Output.ToString().Substring(from);
                if (o.Contains(text)) return o;
                Thread.Sleep(100);
            }
            throw new TimeoutException("'" + text + "' did not show; output:\n" + ProgramHost.Output.ToString().Substring(from));
        }

        /// <summary>Answers the program's own WinForms file dialog as a user does: the path typed into its file name box, then Open.</summary>
        private static void AnswerFileDialog(string path)
        {
            // Up to 300 tries, 100 ms apart, because the dialog opens on another thread some time
            // after the click.
            for (int n = 0; n < 300; n++)
            {
                try
                {
                    // ToArray takes a copy, so forms opening or closing during the loop do not
                    // change the collection being enumerated.
                    foreach (System.Windows.Forms.Form f in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToArray())
                    {
                        var all = Controls(f).ToList();
                        // The file name box is taken as the first combo box that accepts typed
                        // text, since a DropDownList combo cannot take a path.
                        var name = all.OfType<System.Windows.Forms.ComboBox>().FirstOrDefault(c => c.DropDownStyle != System.Windows.Forms.ComboBoxStyle.DropDownList);
                        // The '&' is removed because it only marks the keyboard shortcut in the
                        // button text.
                        var open = all.OfType<System.Windows.Forms.Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Open");
                        // Any open form without both controls is not the file dialog and is
                        // skipped.
                        if (name == null || open == null) continue;
                        // Invoke runs the typing and the press on the dialog's own UI thread,
                        // which WinForms requires for touching its controls.
                        f.Invoke((Action)(() => { name.Text = path; open.PerformClick(); }));
                        return;
                    }
                }
                catch (InvalidOperationException) { }   // the dialog's thread is still building its window
                Thread.Sleep(100);
            }
            throw new TimeoutException("the program's file dialog did not open");
        }

        /// <summary>
        /// Walks the control tree depth first, giving each child before its own descendants, so
        /// controls nested in panels are found too.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<System.Windows.Forms.Control> Controls(System.Windows.Forms.Control c)
        {
            foreach (System.Windows.Forms.Control x in c.Controls) { yield return x; foreach (var y in Controls(x)) yield return y; }
        }

        [Fact]
        public void Licence_overview_shows_the_segment_unticking_its_row_clears_the_dates_and_a_licence_file_of_another_company_is_refused()
        {
            using (ProgramHost h = ProgramHost.Activated())
            {
                ProgramHost.Within(() => h.App.ActivateMenuItem("CALLAZA_AB_Licencie"));
                SAPbouiCOM.Form f = h.Form("CALLAZA_FDLICX");
                // The five overview fields are joined with '|' so one comparison checks the add-on
                // name, the company number, the segment and its two states.
                Assert.Equal("QUAMEZO|12345678|BANKA|Active|Not valid", string.Join("|", new[] { "CALLAZA_EAN", "CALLAZA_EICO", "CALLAZA_ES1N", "CALLAZA_ES1A", "CALLAZA_ES1P" }.Select(u => V(f, u))));
                // the handler reads the box's new value before the client's press: a tick keeps the dates, an untick clears them
                Set(f, "CALLAZA_ES1L21|20270101", "CALLAZA_ES1L22|20271231");
                Click(f, "CALLAZA_OS1R");
                Assert.Equal("Y|20271231", V(f, "CALLAZA_OS1R") + "|" + V(f, "CALLAZA_ES1L22"));
                Click(f, "CALLAZA_OS1R");
                Assert.Equal("N|", V(f, "CALLAZA_OS1R") + "|" + V(f, "CALLAZA_ES1L22"));

                // a licence file of another company, expired: the row's register button shows why and nothing is stored
                string dfl = Path.Combine(h.Dir, "refused.DFL");
                File.WriteAllText(dfl, "<?xml version=\"1.0\"?><Licence><row><FileVersion>8.80.05.01</FileVersion><AddOnName>QUAMEZO</AddOnName><ClientID>99999999</ClientID>"
                    + "<InstNr>0000000000</InstNr><SystemNr>000000000000000</SystemNr><HWKey>STANDIN-HW-0000</HWKey></row>"
                    + "<segment><SegmentName>BANKA</SegmentName><LStart>20200101</LStart><LStop>20201231</LStop><LKey>X</LKey></segment></Licence>");
                // Messages from the file load and the register button are searched only after this
                // offset.
                int from = ProgramHost.Output.ToString().Length;
                Click(f, "CALLAZA_BLF");
                AnswerFileDialog(dfl);
                // Waits up to about 10 seconds for the row's register button to be enabled once
                // the chosen file has been read.
                for (int i = 0; i < 100 && !f.Items.Item("CALLAZA_BS1I").Enabled; i++) Thread.Sleep(100);
                Click(f, "CALLAZA_BS1I");
                string o = WaitFor("The licence belongs to another company", from);
                Assert.Contains("The licence has expired.", o);
                // ISNULL over MAX gives an empty string both when the table has no row and when
                // the column is null, so either case means no licence was stored.
                Assert.Equal("", h.Query("SELECT ISNULL(MAX(\"U_CALLAZA_LIC\"), '') FROM \"@WELRILIO_BNAS\"").Rows[0][0].ToString());
                Assert.False(h.B.CALLAZA_p_LicenceValid);
            }
        }

        /// <summary>The licence overview with the segment's row ticked and dated, and its request (CALLAZA_BLR) opened; <paramref name="dir"/> is the folder for the request.</summary>
        private static SAPbouiCOM.Form OpenRequest(ProgramHost h, out string dir)
        {
            // CreateDirectory returns the existing folder when it is already there, so the helper
            // does not fail on an existing folder.
            dir = Directory.CreateDirectory(Path.Combine(h.Dir, "request")).FullName;
            ProgramHost.Within(() => h.App.ActivateMenuItem("CALLAZA_AB_Licencie"));
            SAPbouiCOM.Form f = h.Form("CALLAZA_FDLICX");
            // The row is ticked and the tick is checked before the dates are set, because an
            // untick would clear them again.
            Click(f, "CALLAZA_OS1R");
            Assert.Equal("Y", V(f, "CALLAZA_OS1R"));
            Set(f, "CALLAZA_ES1L21|20270101", "CALLAZA_ES1L22|20271231");
            Click(f, "CALLAZA_BLR");
            return h.Form("CALLAZA_FDLICRX");
        }

        [Fact]
        public void Licence_request_file_holds_the_segment_and_its_modules_once_the_order_is_accepted()
        {
            using (ProgramHost h = ProgramHost.Activated())
            {
                string dir;
                SAPbouiCOM.Form r = OpenRequest(h, out dir);

                // the modules of the segment, as offered (all requested)
                Click(r, "CALLAZA_BS1M");
                SAPbouiCOM.Form m = h.Form("CALLAZA_FDLICMX");
                // The number of offered modules is kept for comparison with the modules written to
                // the request file.
                int rows = ((SAPbouiCOM.Matrix)m.Items.Item("CALLAZA_MMOD").Specific).RowCount;
                Click(m, "CALLAZA_BREG");

                Set(r, "CALLAZA_EPARN|Partner s.r.o.", "CALLAZA_ETELF|+421 2 1234", "CALLAZA_EODO|Jan Novak", "CALLAZA_EEMO|jan@example.test",
                    "CALLAZA_ETELO|+421 900 1", "CALLAZA_EEMP|partner@example.test", "CALLAZA_EOD|" + dir);
                // Until the order is accepted, the request cannot be written, though the licence
                // agreement can already be opened.
                Assert.False(r.Items.Item("CALLAZA_BDFLR").Enabled);
                Assert.True(r.Items.Item("CALLAZA_BLP").Enabled);   // the licence agreement can be shown
                // the order: its acceptance enables the request, the agreement box takes it back and gives it again
                Click(r, "CALLAZA_BOBJ");
                Click(h.Form("CALLAZA_FDLICPX"), "CALLAZA_BYES");
                Assert.True(r.Items.Item("CALLAZA_BDFLR").Enabled);
                Click(r, "CALLAZA_HYES");
                Assert.False(r.Items.Item("CALLAZA_BDFLR").Enabled);
                Click(r, "CALLAZA_HYES");
                Assert.True(r.Items.Item("CALLAZA_BDFLR").Enabled);

                // Only output after this point is searched for the message that the request was
                // written.
                int from = ProgramHost.Output.ToString().Length;
                Click(r, "CALLAZA_BDFLR");
                WaitFor("The licence request was written to", from);
                // The file name joins the add-on name and the company number that the licence
                // overview shows.
                string xml = File.ReadAllText(Path.Combine(dir, "QUAMEZO_12345678.dflr"));
                Assert.Contains("<SegmentName>BANKA</SegmentName>", xml);
                Assert.Contains("<LStop>20271231</LStop>", xml);
                // ReadXml infers tables from the element names, so each modul element becomes a
                // row of table "modul" with its code child as a column.
                var ds = new System.Data.DataSet();
                ds.ReadXml(new StringReader(xml));
                string[] codes = ds.Tables["modul"].Rows.Cast<System.Data.DataRow>().Select(x => x["code"].ToString()).ToArray();
                Assert.Contains("PLPR", codes);
                // Equal counts show that every module offered in the modules form was written,
                // with none dropped or repeated.
                Assert.Equal(rows, codes.Length);
            }
        }

        [Fact]
        public void Module_switched_off_in_the_segment_modules_form_is_written_by_the_upgrade_form()
        {
            using (ProgramHost h = ProgramHost.Activated())
            {
                ProgramHost.Within(() => h.App.ActivateMenuItem("CALLAZA_AB_ModulyM"));
                SAPbouiCOM.Form f = h.Form("CALLAZA_DBGENERX");
                Click(f, "CALLAZA_BS1A");
                SAPbouiCOM.Form m = h.Form("CALLAZA_DBGENERXM");
                // a click in the read-only "Enabled" cell of row 1 toggles that module
                ProgramHost.Within(() => ((SAPbouiCOM.Matrix)m.Items.Item("CALLAZA_MMOD").Specific).Columns.Item("CALLAZA_ENBL").Cells.Item(1).Click());
                Click(m, "1");
                // Confirming the modules form puts the segment form into update mode, which makes
                // its own "1" button save the change.
                Assert.Equal(SAPbouiCOM.BoFormMode.fm_UPDATE_MODE, f.Mode);
                Click(f, "1");
                // the first module row (by its key, as the form lists them) is switched off, the others stay on
                string[] enabled = h.Query("SELECT \"U_CALLAZA_ENBL\" FROM \"@WELRILIO_BMODUL\" ORDER BY \"Code\"").Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()).ToArray();
                Assert.Equal("N", enabled[0]);
                Assert.All(enabled.Skip(1), e => Assert.Equal("Y", e));
            }
        }

        [Fact]
        public void Both_settings_forms_save_their_fields_and_show_them_again_on_reopening()
        {
            using (ProgramHost h = ProgramHost.Activated())
            {
                ProgramHost.Within(() => h.App.ActivateMenuItem("CALLAZA_AB_NastaveniaX"));
                SAPbouiCOM.Form f = h.Form("CALLAZA_FDNASX");
                Set(f, "CALLAZA_ESUPE|support@example.test");
                Click(f, "1");
                // The form is closed and opened again from its menu, so the field must come from
                // the saved data and not from the open form.
                Click(f, "2");
                ProgramHost.Within(() => h.App.ActivateMenuItem("CALLAZA_AB_NastaveniaX"));
                Assert.Equal("support@example.test", V(h.Form("CALLAZA_FDNASX"), "CALLAZA_ESUPE"));

                ProgramHost.Within(() => h.App.ActivateMenuItem("CALLAZA_AB_NastaveniaXX"));
                SAPbouiCOM.Form x = h.Form("CALLAZA_FDNASXX");
                Set(x, "CALLAZA_ERPTN|rptuser", "CALLAZA_ERPTP|s3cret");
                Click(x, "CALLAZA_HRPTIS");
                Click(x, "1");
                // The second save starts from this offset and must not raise any message box.
                int from = ProgramHost.Output.ToString().Length;
                Set(x, "CALLAZA_ERPTP|s3cret2");   // a second change saved in the same form
                Click(x, "1");
                Assert.DoesNotContain("[MessageBox]", ProgramHost.Output.ToString().Substring(from));
                // After the save the form still shows the plain value, while the table holds it
                // encoded.
                Assert.Equal("s3cret2", V(x, "CALLAZA_ERPTP"));
                Click(x, "2");
                System.Data.DataRow r = h.Query("SELECT \"U_CALLAZA_RPTN\", \"U_CALLAZA_RPTP\", \"U_CALLAZA_RPTIS\" FROM \"@CALLAZA_XXNAS\"").Rows[0];
                Assert.Equal("rptuser|Y", r[0] + "|" + r[2]);
                Assert.NotEqual("s3cret2", r[1].ToString());   // stored encrypted, as the report viewer reads it
                ProgramHost.Within(() => h.App.ActivateMenuItem("CALLAZA_AB_NastaveniaXX"));
                x = h.Form("CALLAZA_FDNASXX");
                Assert.Equal("rptuser|s3cret2|Y", V(x, "CALLAZA_ERPTN") + "|" + V(x, "CALLAZA_ERPTP") + "|" + V(x, "CALLAZA_HRPTIS"));
            }
        }

        [Fact]
        public void Upgrade_runs_the_batch_actions_of_each_part_and_then_the_post_upgrade_steps_with_their_counter()
        {
            using (ProgramHost h = ProgramHost.Activated())
            {
                // In SQL Server, sysobjects rows of type 'P' are stored procedures, so both parts
                // must have created their batch-action procedures.
                string[] procs = h.Query("SELECT name FROM sysobjects WHERE type = 'P'").Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()).ToArray();
                Assert.Contains("sp_CALLAZA_AB_BatchActionsX", procs);
                Assert.Contains("sp_CALLAZA_KB_BatchActions", procs);
                // the main add-on has one step, the segment three (CALLAZA_DBEXEC)
                Assert.Equal("CALLAZA_AB=1|WELRILIO_B=3", string.Join("|", h.Query("SELECT \"U_CALLAZA_ADNCODE\", \"U_CALLAZA_VAL\" FROM \"@CALLAZA_XXPAR\" WHERE \"U_CALLAZA_PAR\" = 'DBEXEC' ORDER BY \"U_CALLAZA_ADNCODE\"").Rows.Cast<System.Data.DataRow>().Select(r => r[0] + "=" + r[1])));
            }
        }

        [Fact]
        public void After_the_client_language_changes_to_Slovak_the_forms_and_menu_of_both_parts_come_from_the_Slovak_files()
        {
            using (ProgramHost h = ProgramHost.Activated())
            {
                int from = ProgramHost.Output.ToString().Length;
                // the client rebuilds its menu in the new language without the add-on's entries; the add-on loads them again
                h.App.Menus.Item("43523").SubMenus.RemoveEx("CALLAZA_AB_AddOnA");
                h.App.Menus.Item("43520").SubMenus.RemoveEx("CALLAZA_KB_Banka");
                h.App.Language = SAPbouiCOM.BoLanguages.ln_Slovak_Sk;
                ProgramHost.Within(() => h.App.PlayAppEvent(SAPbouiCOM.BoAppEventTypes.aet_LanguageChanged));
                // Both the message language and the forms folder must switch to the Slovak files.
                Assert.Equal("SK", h.Q.CALLAZA_p_MessagesLng);
                Assert.EndsWith("SK", h.Q.CALLAZA_p_FormsDirectoryPath.TrimEnd('\\', '/'));
                Assert.True(h.App.Menus.Exists("CALLAZA_AB_NastaveniaX"));
                Assert.True(h.App.Menus.Exists("CALLAZA_KB_NastaveniaS"));
                ProgramHost.Within(() => h.App.ActivateMenuItem("CALLAZA_AB_NastaveniaX"));
                Assert.Equal("", V(h.Form("CALLAZA_FDNASX"), "CALLAZA_ESUPE"));
                // Opening a form from the reloaded Slovak menu must raise no message box.
                Assert.DoesNotContain("[MessageBox]", ProgramHost.Output.ToString().Substring(from));
            }
        }

        [Fact]
        public void Ticking_a_segment_whose_database_is_not_upgraded_is_refused_and_the_box_stays_empty()
        {
            // Unlike the other tests, this host is made with the plain constructor instead of
            // through Activated.
            using (ProgramHost h = new ProgramHost())
            {
                ProgramHost.Within(() => h.App.ActivateMenuItem("CALLAZA_AB_Licencie"));
                SAPbouiCOM.Form f = h.Form("CALLAZA_FDLICX");
                int from = ProgramHost.Output.ToString().Length;
                Click(f, "CALLAZA_OS1R");
                Assert.Contains("The database of this segment is not up to date.", ProgramHost.Output.ToString().Substring(from));
                // The refused tick is taken back, so the box stays unticked.
                Assert.Equal("N", V(f, "CALLAZA_OS1R"));
            }
        }

        [Fact]
        public void Licence_request_by_mail_enables_the_server_fields_with_their_boxes_and_asks_for_missing_credentials()
        {
            using (ProgramHost h = ProgramHost.Activated())
            {
                string dir;
                SAPbouiCOM.Form r = OpenRequest(h, out dir);
                Click(r, "CALLAZA_BS1M");
                Click(h.Form("CALLAZA_FDLICMX"), "CALLAZA_BREG");
                // Sending by mail enables the server host field, but the user field stays disabled
                // until the credentials box is ticked as well.
                Click(r, "CALLAZA_HSMYN");
                Assert.True(r.Items.Item("CALLAZA_ESMHO").Enabled);
                Assert.False(r.Items.Item("CALLAZA_ESMUS").Enabled);
                Click(r, "CALLAZA_HSMDC");
                Assert.True(r.Items.Item("CALLAZA_ESMUS").Enabled);
                Set(r, "CALLAZA_EPARN|Partner s.r.o.", "CALLAZA_ETELF|+421 2 1234", "CALLAZA_EODO|Jan Novak", "CALLAZA_EEMO|jan@example.test",
                    "CALLAZA_ETELO|+421 900 1", "CALLAZA_EEMP|partner@example.test", "CALLAZA_EOD|" + dir, "CALLAZA_ESMHO|127.0.0.1", "CALLAZA_ESMUS|jan");
                Click(r, "CALLAZA_BOBJ");
                Click(h.Form("CALLAZA_FDLICPX"), "CALLAZA_BYES");
                int from = ProgramHost.Output.ToString().Length;
                Click(r, "CALLAZA_BDFLR");
                WaitFor("Fill in the user name and the password of the mail server.", from);
                // The refused request writes no file to the output folder.
                Assert.Empty(Directory.GetFiles(dir));
            }
        }
    }
}

/*
 * Drives the program's SAPbouiCOM forms end to end on a freshly activated database, and compares
 * each user step with the stored rows and in-memory values it should leave. Each test holds its
 * ProgramHost in a using block. UI steps run inside ProgramHost.Within, while folder picking is
 * finished outside it by PickFolder, which works on the WinForms dialog directly. Messages are
 * checked by noting the length of ProgramHost.Output before a step and reading only what follows,
 * so text from earlier steps cannot satisfy an assertion. Bank, PaymentMethod, Definition and
 * Since come from the statically imported PaymentTestData.
 */
using System.Linq;
using Xunit;
using static CALLAZA.Tests.PaymentTestData;

namespace CALLAZA.Tests
{
    /// <summary>The segment's settings (CALLAZA_FDNAS), the bank file of a payment method (client form 505, CALLAZA_FDSPPL)
    /// and the payment definitions code list PYM (CALLAZA_FZCIS / CALLAZA_FDCIS), each from its start on an activated database.</summary>
    [Collection("program")]
    public class BankSettingsTests
    {
        /// <summary>
        /// Returns the first column of the first row as text, or null when the query gives no rows;
        /// a NULL cell becomes an empty string because DBNull's ToString returns one, so a
        /// comparison with "" cannot tell NULL from empty.
        /// </summary>
        private static string Scalar(ProgramHost h, string sql)
        {
            System.Data.DataTable t = h.Query(sql);
            return t.Rows.Count > 0 ? t.Rows[0][0].ToString() : null;
        }

        /// <summary>The user picks a folder in the program's own folder dialog (CALLAZA_m_FolderDialog: a WinForms FolderBrowserDialog
        /// over the base's ValbeZaForm) and presses OK; then waits until the program has shown the folder in the form's edit.</summary>
        private static void PickFolder(SAPbouiCOM.Form f, string edit, string path)
        {
            // Polls for up to 300 rounds of 100 ms, about 30 seconds, until the owning ValbeZaForm
            // and a visible dialog titled "Browse For Folder" are open at the same time.
            for (int i = 0; i < 300; i++)
            {
                System.Windows.Forms.Form[] open;
                // OpenForms is copied to an array because it can change while the dialog opens;
                // enumeration then throws InvalidOperationException and the round is retried at
                // once, without the sleep.
                try { open = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToArray(); } catch (System.InvalidOperationException) { continue; }
                CALLAZA.Base.BaseForm.ValbeZaForm owner = open.OfType<CALLAZA.Base.BaseForm.ValbeZaForm>().FirstOrDefault();
                System.Windows.Forms.Form dialog = open.FirstOrDefault(x => x.Text == "Browse For Folder" && x.Visible);
                if (owner != null && dialog != null)
                {
                    // Invoke runs the selection on the dialog's UI thread. SelectedPath is set on
                    // the owner's dialog property, and OK is found by its button text, so the
                    // program reads the path as if the user had chosen it.
                    dialog.Invoke((System.Action)(() =>
                    {
                        owner.CALLAZA_p_FolderBrowserDialog.SelectedPath = path;
                        dialog.Controls.OfType<System.Windows.Forms.Button>().First(b => b.Text == "OK").PerformClick();
                    }));
                    // The program may fill the edit after the click returns, so this waits up to
                    // 100 × 100 ms before asserting; Text is the helper defined further down.
                    for (int k = 0; k < 100 && Text(f, edit) != path; k++) System.Threading.Thread.Sleep(100);
                    Assert.Equal(path, Text(f, edit));
                    return;
                }
                System.Threading.Thread.Sleep(100);
            }
            // Reached only when all 300 rounds pass without both forms being present.
            Assert.True(false, "the program's folder dialog did not open");
        }

        [Fact]
        public void Payment_method_bank_file_is_set_from_the_client_form_505_and_read_back_from_OPYM()
        {
            using (ProgramHost h = ProgramHost.Activated())
            {
                h.PermitModul("PLPR");
                Bank(h, "1100", "Tatra banka", "SK", 1);
                PaymentMethod(h, "PRIKAZ", "Bank order", "1100", "2620000001");
                // Two definitions for different banks; only the one whose bank matches the
                // method's house bank 1100 is expected in the format combo below.
                Definition(h, 1, "S01", "format S01", "1100");
                Definition(h, 2, "K01", "format K01", "0900");
                string dir = System.IO.Path.Combine(h.Dir, "bankfiles");
                System.IO.Directory.CreateDirectory(dir);

                SAPbouiCOM.Form f505 = null;
                // Opens client form 505 and activates menu 1290; the next assertion shows that
                // item 5 then holds the PRIKAZ record.
                ProgramHost.Within(() => { f505 = h.App.OpenClientForm("505"); h.App.ActivateMenuItem("1290"); });
                Assert.Equal("PRIKAZ", ((SAPbouiCOM.EditText)f505.Items.Item("5").Specific).Value);
                // Clicking CALLAZA_BABO on form 505 opens CALLAZA_FDSPPL for the shown method,
                // with the bank's name in CALLAZA_EBank.
                ProgramHost.Within(() => f505.Items.Item("CALLAZA_BABO").Click());
                SAPbouiCOM.Form f = h.Form("CALLAZA_FDSPPL");
                Assert.Equal("Tatra banka", ((SAPbouiCOM.EditText)f.Items.Item("CALLAZA_EBank").Specific).Value);
                SAPbouiCOM.ComboBox format = (SAPbouiCOM.ComboBox)f.Items.Item("CALLAZA_CFrmOu").Specific;
                // Combo values are built as format;bank, so S01 for bank 1100 appears as
                // "S01;1100", while K01 for bank 0900 is left out.
                Assert.Equal(new[] { "S01;1100" }, format.ValidValues.Cast<SAPbouiCOM.ValidValue>().Select(v => v.Value).ToArray());
                ProgramHost.Within(() => f.Items.Item("CALLAZA_BOut").Click());
                // CALLAZA_BOut opens the folder dialog inside Within; PickFolder then completes it
                // and waits until CALLAZA_EOut shows the folder.
                PickFolder(f, "CALLAZA_EOut", dir);
                ProgramHost.Within(() =>
                {
                    ((SAPbouiCOM.EditText)f.Items.Item("CALLAZA_EExt").Specific).Value = "xml";
                    format.Select("S01;1100", SAPbouiCOM.BoSearchKey.psk_ByValue);
                    f.Items.Item("1").Click();
                });
                // Folder, extension and the unchanged combo value land in the method's OPYM user
                // fields BOut, BExt and BStr.
                System.Data.DataTable t = h.Query("SELECT U_WELRILIO_BOut, U_WELRILIO_BExt, U_WELRILIO_BStr FROM OPYM WHERE PayMethCod = 'PRIKAZ'");
                Assert.Equal(new object[] { dir, "xml", "S01;1100" }, t.Rows[0].ItemArray);
            }
        }

        private static SAPbouiCOM.Matrix Matrix(SAPbouiCOM.Form f, string uid) { return (SAPbouiCOM.Matrix)f.Items.Item(uid).Specific; }

        /// <summary>
        /// Reads the values, not the descriptions, in their stored order, so the assertions also
        /// check that order.
        /// </summary>
        private static string[] Values(SAPbouiCOM.ValidValues vv) { return vv.Cast<SAPbouiCOM.ValidValue>().Select(v => v.Value).ToArray(); }

        /// <summary>FDCIS opened by "6" of the list: a format and a bank picked in its combos, then OK.</summary>
        private static void AddDefinition(ProgramHost h, SAPbouiCOM.Form list, string format, string bank, string currencyType = null)
        {
            // Item 6 opens a new CALLAZA_FDCIS. CFC1 takes the format and CBC1 the bank code; CCT1
            // is skipped when currencyType is null, so the form keeps whatever value it sets
            // itself. Item 1 then saves.
            ProgramHost.Within(() =>
            {
                list.Items.Item("6").Click();
                SAPbouiCOM.Form d = h.Form("CALLAZA_FDCIS");
                ((SAPbouiCOM.ComboBox)d.Items.Item("CALLAZA_CFC1").Specific).Select(format, SAPbouiCOM.BoSearchKey.psk_ByValue);
                ((SAPbouiCOM.ComboBox)d.Items.Item("CALLAZA_CBC1").Specific).Select(bank, SAPbouiCOM.BoSearchKey.psk_ByValue);
                if (currencyType != null) ((SAPbouiCOM.ComboBox)d.Items.Item("CALLAZA_CCT1").Specific).Select(currencyType, SAPbouiCOM.BoSearchKey.psk_ByValue);
                d.Items.Item("1").Click();
            });
        }

        /// <summary>A row of the list clicked (then, when given, a cell of another row), "5" (delete) and its question confirmed.</summary>
        private static void Delete(SAPbouiCOM.Form list, SAPbouiCOM.Matrix m, int row, int cellRow = 0)
        {
            // Matrix rows count from 1, so a cellRow of 0 means no second click. The Col1 click on
            // another row lets a test check that the earlier row selection, not the focused cell,
            // decides what is deleted.
            ProgramHost.Within(() =>
            {
                m.Columns.Item("Col0").Cells.Item(row).Click();
                if (cellRow > 0) m.Columns.Item("Col1").Cells.Item(cellRow).Click();
                // The answer is queued before item 5 is clicked so that it is ready when the
                // confirmation question appears; 1 confirms.
                SAPbouiCOM.Application.QueueMessageBoxAnswer(1);
                list.Items.Item("5").Click();
            });
        }

        [Fact]
        public void Payment_definitions_PYM_are_added_changed_and_deleted_from_the_menu_and_listed()
        {
            using (ProgramHost h = ProgramHost.Activated())
            {
                h.PermitModul("PLPR");
                Bank(h, "1100", "Tatra banka", "SK", 1);
                Bank(h, "0900", "Slovenska sporitelna", "SK", 2);
                h.OpenMenu("CALLAZA_KB_DefABO");
                SAPbouiCOM.Form list = h.Form("CALLAZA_FZCIS");
                // the code lists of direction and currency type, imported by the upgrade
                Assert.Equal(new[] { "T", "Z", "G" }, Values(Matrix(list, "CALLAZA_MPYM").Columns.Item("Col7").ValidValues));
                ProgramHost.Within(() => list.Items.Item("6").Click());
                SAPbouiCOM.Form d = h.Form("CALLAZA_FDCIS");
                // The direction combo offers only O, while the currency type combo offers the same
                // T, Z, G as the list column.
                Assert.Equal(new[] { "O" }, Values(((SAPbouiCOM.ComboBox)d.Items.Item("CALLAZA_CDIR1").Specific).ValidValues));
                Assert.Equal(new[] { "T", "Z", "G" }, Values(((SAPbouiCOM.ComboBox)d.Items.Item("CALLAZA_CCT1").Specific).ValidValues));
                ProgramHost.Within(() => d.Close());
                // Bank 1100 with type G becomes definition 1 and bank 0900 becomes definition 2,
                // as the ordered query below shows.
                AddDefinition(h, list, "S01", "1100", "G");
                // a second definition of the same format takes its currency type from the first
                AddDefinition(h, list, "S01", "0900");
                System.Data.DataTable t = h.Query("SELECT U_WELRILIO_PYM, U_WELRILIO_DIR, U_WELRILIO_FC, U_WELRILIO_FD, U_WELRILIO_BC, U_WELRILIO_BN, U_WELRILIO_CT FROM \"@WELRILIO_BPYM\" ORDER BY U_WELRILIO_PYM");
                Assert.Equal(2, t.Rows.Count);
                // Row 0 is definition 1: direction O, the only one offered. Its format description
                // SEPA pain.001 is stored although AddDefinition types none, and the bank name is
                // taken from the bank record.
                Assert.Equal(new object[] { 1, "O", "S01", "SEPA pain.001", "1100", "Tatra banka", "G" }, t.Rows[0].ItemArray);
                Assert.Equal("G", t.Rows[1]["U_WELRILIO_CT"]);
                SAPbouiCOM.Matrix m = Matrix(list, "CALLAZA_MPYM");
                Assert.Equal(2, m.RowCount);
                // The list shows bank 0900, definition 2, in row 1, so row 2 is definition 1; the
                // change and delete steps below rely on this order.
                Assert.Equal("0900", ((SAPbouiCOM.EditText)m.Columns.Item("Col5").Cells.Item(1).Specific).Value);

                // change: double-click the row of bank 1100, a new format description, OK
                ProgramHost.Within(() =>
                {
                    // Double-clicking a row opens CALLAZA_FDCIS on the existing definition with
                    // its format preset; saving updates definition 1 in place and adds no row.
                    m.Columns.Item("Col0").Cells.Item(2).Click(SAPbouiCOM.BoCellClickType.ct_Double);
                    SAPbouiCOM.Form d = h.Form("CALLAZA_FDCIS");
                    Assert.Equal("S01", ((SAPbouiCOM.ComboBox)d.Items.Item("CALLAZA_CFC1").Specific).Value);
                    ((SAPbouiCOM.EditText)d.Items.Item("CALLAZA_EFD1").Specific).Value = "SEPA Tatra";
                    d.Items.Item("1").Click();
                });
                Assert.Equal("SEPA Tatra", Scalar(h, "SELECT U_WELRILIO_FD FROM \"@WELRILIO_BPYM\" WHERE U_WELRILIO_PYM = 1"));
                // The list reflects the change at once: row 2 shows the new description in Col4.
                Assert.Equal("SEPA Tatra", ((SAPbouiCOM.EditText)m.Columns.Item("Col4").Cells.Item(2).Specific).Value);

                // delete: click the row, "5", confirm
                Delete(list, m, 1);
                // Row 1, bank 0900, is gone; one table row and one matrix row remain.
                Assert.Equal("1", Scalar(h, "SELECT COUNT(*) FROM \"@WELRILIO_BPYM\""));
                Assert.Equal(1, m.RowCount);
            }
        }

        /// <summary>
        /// Type and Text set and read an edit's Value; they cast the item to EditText and throw if
        /// it is anything else.
        /// </summary>
        private static void Type(SAPbouiCOM.Form f, string item, string value) { ((SAPbouiCOM.EditText)f.Items.Item(item).Specific).Value = value; }
        private static string Text(SAPbouiCOM.Form f, string item) { return ((SAPbouiCOM.EditText)f.Items.Item(item).Specific).Value; }

        [Fact]
        public void Settings_are_saved_from_the_menu_read_back_on_reopening_and_an_empty_mandatory_field_is_refused()
        {
            using (ProgramHost h = ProgramHost.Activated())
            {
                // Three modules are permitted, and the folder checks below expect exactly their
                // folders to be visible.
                foreach (string modul in new[] { "PLPR", "HOTP", "FAKTOR" }) h.PermitModul(modul);
                // A method without a bank or account is enough here, since it only has to appear
                // in the CALLAZA_CPPDPM combo.
                PaymentMethod(h, "PRIKAZ", "Bank order", null, null);
                // A postable account 315000 gives the choose-from-list on CALLAZA_EFPPAC a row to
                // pick.
                h.Query("INSERT INTO OACT (AcctCode, AcctName, Postable) VALUES ('315000', 'Factoring receivables', 'Y')");
                string dir = System.IO.Path.Combine(h.Dir, "reports");
                System.IO.Directory.CreateDirectory(dir);

                h.OpenMenu("CALLAZA_KB_NastaveniaS");
                SAPbouiCOM.Form f = h.Form("CALLAZA_FDNAS");
                // the folders of the permitted modules only
                foreach (string folder in new[] { "CALLAZA_FPLPR", "CALLAZA_FHOTP", "CALLAZA_FFAKT" }) Assert.True(f.Items.Item(folder).Visible, folder);
                foreach (string folder in new[] { "CALLAZA_FIMPD", "CALLAZA_FZAP", "CALLAZA_FPREC" }) Assert.False(f.Items.Item(folder).Visible, folder);
                ProgramHost.Within(() =>
                {
                    ((SAPbouiCOM.ComboBox)f.Items.Item("CALLAZA_CPPDPM").Specific).Select("PRIKAZ", SAPbouiCOM.BoSearchKey.psk_ByValue);
                    // Each password is typed twice, the confirmation going into the edit ending in
                    // 1, so the equality checks of the save pass.
                    Type(f, "CALLAZA_EZDS", "3");
                    f.Items.Item("CALLAZA_FHOTP").Click();
                    Type(f, "CALLAZA_ESQLU", "sa");
                    Type(f, "CALLAZA_ESQLP", "sql-secret");
                    Type(f, "CALLAZA_ESQLP1", "sql-secret");
                    Type(f, "CALLAZA_ESAPU", "manager");
                    Type(f, "CALLAZA_ESAPP", "sap-secret");
                    Type(f, "CALLAZA_ESAPP1", "sap-secret");
                    f.Items.Item("CALLAZA_FFAKT").Click();
                    // Plays the choose-from-list of CALLAZA_EFPPAC returning account 315000, as a
                    // user's pick would.
                    h.App.PlayChooseFromList(f.UniqueID, "CALLAZA_EFPPAC", "", -1, new[] { "315000" });
                    // Opens the folder dialog, which PickFolder completes after this block ends.
                    f.Items.Item("CALLAZA_BOUT").Click();
                });
                PickFolder(f, "CALLAZA_EOUT", dir);
                ProgramHost.Within(() => f.Items.Item("1").Click());
                // Seven columns are read. The first six compare as plain values, while the
                // seventh, the SQL password, is checked separately because it is stored encrypted.
                System.Data.DataTable t = h.Query("SELECT U_WELRILIO_PPDPM, U_WELRILIO_ZDS, U_WELRILIO_SQLU, U_WELRILIO_SAPU, U_WELRILIO_FPPAC, U_CALLAZA_OUT, U_WELRILIO_SQLP FROM \"@WELRILIO_BNAS\"");
                Assert.Equal(1, t.Rows.Count);
                Assert.Equal(new object[] { "PRIKAZ", "3", "sa", "manager", "315000", dir }, t.Rows[0].ItemArray.Take(6).ToArray());
                // the passwords are kept encrypted; the reports folder follows the output folder
                Assert.NotEqual("sql-secret", t.Rows[0][6].ToString());
                // Decrypting the stored value with key "A" through the program's own
                // GlobalCrypting must give back the typed text.
                Assert.Equal("sql-secret", h.B.CALLAZA_p_Bussiness.CALLAZA_p_GlobalCrypting.CALLAZA_m_DecryptDataG("A", t.Rows[0][6].ToString()));
                // The in-memory reports path is the output folder with a trailing backslash added.
                Assert.Equal(dir + "\\", h.B.CALLAZA_p_ReportsDirectoryPath);
                // p_Nastavenia already holds the saved row in memory, without the form being
                // reopened.
                Assert.Equal("PRIKAZ", h.B.CALLAZA_p_Bussiness.p_Nastavenia["U_WELRILIO_PPDPM"].ToString());
                // A second change saved in the same form on a new database is not refused; the passwords still decrypt to what was typed
                int from = ProgramHost.Output.ToString().Length;
                // Only CALLAZA_EZDS changes and the password edits keep their contents; the row
                // read below shows that both passwords still decrypt to the typed text after this
                // second save.
                ProgramHost.Within(() => { Type(f, "CALLAZA_EZDS", "4"); f.Items.Item("1").Click(); });
                // Any message box written since from would mean that the second save was refused.
                Assert.DoesNotContain("[MessageBox]", Since(from));
                System.Data.DataRow r = h.Query("SELECT U_WELRILIO_ZDS, U_WELRILIO_SQLP, U_WELRILIO_SAPP FROM \"@WELRILIO_BNAS\"").Rows[0];
                CALLAZA.Base.GlobalCrypting.CALLAZA_GlobalCrypting c = h.B.CALLAZA_p_Bussiness.CALLAZA_p_GlobalCrypting;
                Assert.Equal("4|sql-secret|sap-secret", r[0] + "|" + c.CALLAZA_m_DecryptDataG("A", r[1].ToString()) + "|" + c.CALLAZA_m_DecryptDataG("A", r[2].ToString()));

                // re-opened, the form shows the saved values; an emptied mandatory field is refused with the code's message
                ProgramHost.Within(() => { f.Close(); h.App.ActivateMenuItem("CALLAZA_KB_NastaveniaS"); });
                f = h.Form("CALLAZA_FDNAS");
                Assert.Equal("4", Text(f, "CALLAZA_EZDS"));
                // The password edit shows the decrypted text, not the stored value.
                Assert.Equal("sql-secret", Text(f, "CALLAZA_ESQLP"));
                Assert.Equal("315000", Text(f, "CALLAZA_EFPPAC"));
                Assert.Equal(dir, Text(f, "CALLAZA_EOUT"));
                from = ProgramHost.Output.ToString().Length;
                // Empties the mandatory output folder and saves; the next two assertions check
                // that the save is refused and that the stored folder stays dir.
                ProgramHost.Within(() => { Type(f, "CALLAZA_EOUT", ""); f.Items.Item("1").Click(); });
                // The message is matched exactly, including its double space after the colon.
                Assert.Contains("Fill in the mandatory fields:  Output folder", ProgramHost.Output.ToString().Substring(from));
                Assert.Equal(dir, Scalar(h, "SELECT U_CALLAZA_OUT FROM \"@WELRILIO_BNAS\""));
            }
        }

        /// <summary>Each folder's switches (check boxes CALLAZA_H...) and values (edits), with the column the segment reads.</summary>
        private static readonly (string folder, string[] switches, string[] values)[] Settings =
        {
            ("CALLAZA_FPLPR", new[] { "TAS", "PNAK", "PPDTA", "PPDTP", "PPDVF", "PPDZP", "PPDS", "PZD", "PD", "DP", "JE", "JEX", "ZPPD" }, new[] { "AVI1", "AVI2", "AVI", "OBUDL", "OBUWS" }),
            ("CALLAZA_FZAP", new[] { "JTZ" }, new string[0]),
            ("CALLAZA_FFAKT", new[] { "FHIV", "FDAT", "FOZD" }, new[] { "FPPR", "FOPR" }),
        };
        /// <summary>
        /// Maps a setting to the column read for it. FOZD and PPDS use the U_KELAR_ prefix and
        /// every other setting uses U_WELRILIO_; for example TAS gives U_WELRILIO_TAS and PPDS
        /// gives U_KELAR_PPDS.
        /// </summary>
        private static string Column(string setting) { return (setting == "FOZD" || setting == "PPDS" ? "U_KELAR_" : "U_WELRILIO_") + setting; }
        /// <summary>
        /// Gives each edit a distinct value. AVI settings get the length of their name: AVI1 and
        /// AVI2 both get "4" and AVI gets "3", so the last advice is not below the first. The rest
        /// get "v-" plus the name, for example FPPR gives "v-FPPR".
        /// </summary>
        private static string Value(string setting) { return setting.StartsWith("AVI") ? setting.Length.ToString() : "v-" + setting; }

        [Fact]
        public void Settings_switches_and_values_set_on_the_form_are_kept_read_by_the_segment_and_open_the_factoring_bulk_reconciliation()
        {
            using (ProgramHost h = ProgramHost.Activated())
            {
                // The three modules whose folders Settings walks through are permitted, so each of
                // those folders can be clicked.
                foreach (string modul in new[] { "PLPR", "ZAP", "FAKTOR" }) h.PermitModul(modul);
                h.OpenMenu("CALLAZA_KB_NastaveniaS");
                SAPbouiCOM.Form f = h.Form("CALLAZA_FDNAS");
                ProgramHost.Within(() =>
                {
                    // The output folder is mandatory, so it is filled first; otherwise the save
                    // would be refused.
                    Type(f, "CALLAZA_EOUT", h.Dir);
                    foreach (var s in Settings)
                    {
                        f.Items.Item(s.folder).Click();
                        // Each check box is clicked exactly once, so it must start unchecked for
                        // the assertions below to expect it checked and "Y".
                        foreach (string c in s.switches) f.Items.Item("CALLAZA_H" + c).Click();
                        foreach (string v in s.values) Type(f, "CALLAZA_E" + v, Value(v));
                    }
                    // Saving, closing and reopening in one block makes the checks below read what
                    // was stored, not what the old form still held.
                    f.Items.Item("1").Click();
                    f.Close();
                    h.App.ActivateMenuItem("CALLAZA_KB_NastaveniaS");
                });
                f = h.Form("CALLAZA_FDNAS");
                // p_Nastavenia is read after the save; checked boxes are expected there as "Y" and
                // edits as the typed text.
                System.Data.DataRow read = h.B.CALLAZA_p_Bussiness.p_Nastavenia;
                foreach (var s in Settings)
                {
                    foreach (string c in s.switches)
                    {
                        Assert.True(((SAPbouiCOM.CheckBox)f.Items.Item("CALLAZA_H" + c).Specific).Checked, c);
                        Assert.Equal("Y", read[Column(c)].ToString());
                    }
                    foreach (string v in s.values)
                    {
                        Assert.Equal(Value(v), Text(f, "CALLAZA_E" + v));
                        Assert.Equal(Value(v), read[Column(v)].ToString());
                    }
                }
                // With the FHIV switch on, the factoring form CALLAZA_FDFAKT is expected to show
                // its CALLAZA_BHIV button.
                h.OpenMenu("CALLAZA_KB_Faktor");
                Assert.True(h.Form("CALLAZA_FDFAKT").Items.Item("CALLAZA_BHIV").Visible);
            }
        }

        [Fact]
        public void Payment_definition_checks_refuse_duplicates_missing_banks_and_unlicensed_formats_and_deletion_keeps_payment_methods_consistent()
        {
            using (ProgramHost h = ProgramHost.Activated())
            {
                h.PermitModul("PLPR");
                Bank(h, "1100", "Tatra banka", "SK", 1);
                // The method's BStr already holds "S01;1100", so the method refers to the S01
                // definition added below.
                PaymentMethod(h, "PRIKAZ", "Bank order", "1100", "2620000001", false, null, "S01;1100");
                // a definition delivered with the add-on (mark CALLAZA)
                h.Query("INSERT INTO \"@WELRILIO_BPYM\" (Code, Name, U_WELRILIO_PYM, U_WELRILIO_DIR, U_WELRILIO_FC, U_WELRILIO_FD, U_WELRILIO_BC, U_WELRILIO_CALLAZA) VALUES ('00000001', '00000001', 1, 'O', 'C06', 'Citibank', '1100', 'CALLAZA')");
                h.OpenMenu("CALLAZA_KB_DefABO");
                SAPbouiCOM.Form list = h.Form("CALLAZA_FZCIS");
                SAPbouiCOM.Matrix m = Matrix(list, "CALLAZA_MPYM");
                AddDefinition(h, list, "S01", "1100");
                Assert.Equal(2, m.RowCount);

                // the same direction, format and bank again
                int from = ProgramHost.Output.ToString().Length;
                // The repeated add is refused and its dialog stays open, hence the explicit close
                // that follows.
                AddDefinition(h, list, "S01", "1100");
                Assert.Contains("A definition with this direction, format and bank already exists.", Since(from));
                ProgramHost.Within(() => h.Form("CALLAZA_FDCIS").Close());
                // no bank
                from = ProgramHost.Output.ToString().Length;
                ProgramHost.Within(() =>
                {
                    // Only a format is chosen and the bank combo is left empty; the refused dialog
                    // is closed within the same block.
                    list.Items.Item("6").Click();
                    SAPbouiCOM.Form d = h.Form("CALLAZA_FDCIS");
                    ((SAPbouiCOM.ComboBox)d.Items.Item("CALLAZA_CFC1").Specific).Select("K01", SAPbouiCOM.BoSearchKey.psk_ByValue);
                    d.Items.Item("1").Click();
                    d.Close();
                });
                Assert.Contains("Fill in the mandatory fields:  Bank", Since(from));
                // a format whose submodule of PLPR is not licensed
                h.B.CALLAZA_p_SubModuls["PLPR;K01"] = "N;N;KONEKTOR text";
                from = ProgramHost.Output.ToString().Length;
                AddDefinition(h, list, "K01", "1100");
                Assert.Contains("This module is not registered for the add-on.", Since(from));
                ProgramHost.Within(() => h.Form("CALLAZA_FDCIS").Close());
                // None of the three refused adds reached the table; it still holds only the
                // delivered row and the S01 row.
                Assert.Equal("2", Scalar(h, "SELECT COUNT(*) FROM \"@WELRILIO_BPYM\""));

                // delete without a selected row
                from = ProgramHost.Output.ToString().Length;
                // Clicking item 5 with no row chosen only shows a message.
                ProgramHost.Within(() => list.Items.Item("5").Click());
                Assert.Contains("Select the definition to delete first.", Since(from));
                // a definition that a payment method uses: the user is warned; deleted, the method loses its format
                // (its row is chosen in the row selector; a later click into the delivered row's cell does not change what is deleted)
                from = ProgramHost.Output.ToString().Length;
                // Row 2 is the S01 definition and row 1 is the delivered one, which the Col1 click
                // touches afterwards.
                Delete(list, m, 2, 1);
                Assert.Contains("The definition is used by a payment method. Delete it anyway?", Since(from));
                Assert.Equal("0", Scalar(h, "SELECT COUNT(*) FROM \"@WELRILIO_BPYM\" WHERE U_WELRILIO_FC = 'S01'"));
                // The method's BStr is expected to read "", whether it is now empty or NULL, since
                // Scalar turns NULL into an empty string.
                Assert.Equal("", Scalar(h, "SELECT U_WELRILIO_BStr FROM OPYM WHERE PayMethCod = 'PRIKAZ'"));
                // a delivered definition is only marked deleted and leaves the list; added again, the same row comes back
                Delete(list, m, 1);
                // The delivered row stays in the table with its mark changed to DFD and is dropped
                // from the list.
                Assert.Equal("DFD", Scalar(h, "SELECT U_WELRILIO_CALLAZA FROM \"@WELRILIO_BPYM\" WHERE U_WELRILIO_PYM = 1"));
                Assert.Equal(0, m.RowCount);
                AddDefinition(h, list, "C06", "1100");
                // The || operator joins the row count and the highest mark into one value, so a
                // single query checks both, for example "1|CALLAZA".
                Assert.Equal("1|CALLAZA", Scalar(h, "SELECT COUNT(*) || '|' || MAX(U_WELRILIO_CALLAZA) FROM \"@WELRILIO_BPYM\""));
                Assert.Equal(1, m.RowCount);
            }
        }

        [Fact]
        public void Payment_method_bank_file_needs_a_saved_method_with_a_house_bank_and_all_three_values()
        {
            using (ProgramHost h = ProgramHost.Activated())
            {
                h.PermitModul("PLPR");
                Bank(h, "1100", "Tatra banka", "SK", 1);
                // A-NOBANK has an empty bank and account; the message below shows that it is the
                // record form 505 holds after menu 1290.
                PaymentMethod(h, "A-NOBANK", "No bank", "", "", false);
                PaymentMethod(h, "B-PRIKAZ", "Bank order", "1100", "2620000001", false);
                Definition(h, 1, "S01", "format S01", "1100");
                SAPbouiCOM.Form f505 = null;
                int from = ProgramHost.Output.ToString().Length;
                ProgramHost.Within(() => { f505 = h.App.OpenClientForm("505"); h.App.ActivateMenuItem("1290"); f505.Items.Item("CALLAZA_BABO").Click(); });
                Assert.Contains("The payment method has no house bank and account.", Since(from));
                from = ProgramHost.Output.ToString().Length;
                // After menu 1288, typing into item 34 leaves the record unsaved, so the button
                // asks for a save and does not open CALLAZA_FDSPPL.
                ProgramHost.Within(() => { h.App.ActivateMenuItem("1288"); Type(f505, "34", "2620000002"); f505.Items.Item("CALLAZA_BABO").Click(); });
                Assert.Contains("Save the payment method first.", Since(from));
                Assert.DoesNotContain(h.App.Forms.Cast<SAPbouiCOM.Form>(), x => x.TypeEx == "CALLAZA_FDSPPL");

                // without a file extension nothing is written
                from = ProgramHost.Output.ToString().Length;
                ProgramHost.Within(() =>
                {
                    // After menu 1304 the button opens CALLAZA_FDSPPL; the folder and format are
                    // set, but the extension edit is left empty.
                    h.App.ActivateMenuItem("1304");
                    f505.Items.Item("CALLAZA_BABO").Click();
                    SAPbouiCOM.Form f = h.Form("CALLAZA_FDSPPL");
                    Type(f, "CALLAZA_EOut", h.Dir);
                    ((SAPbouiCOM.ComboBox)f.Items.Item("CALLAZA_CFrmOu").Specific).Select("S01;1100", SAPbouiCOM.BoSearchKey.psk_ByValue);
                    f.Items.Item("1").Click();
                });
                Assert.Contains("The bank file settings were not saved", Since(from));
                // IFNULL maps NULL to '', so the joined value is '' only when neither a folder nor
                // a format was written for B-PRIKAZ.
                Assert.Equal("", Scalar(h, "SELECT IFNULL(U_WELRILIO_BOut, '') || IFNULL(U_WELRILIO_BStr, '') FROM OPYM WHERE PayMethCod = 'B-PRIKAZ'"));
            }
        }

        [Fact]
        public void Settings_refuse_differing_passwords_and_a_last_payment_advice_below_the_first()
        {
            using (ProgramHost h = ProgramHost.Activated())
            {
                // HOTP is permitted so that its password edits take part in the checks.
                foreach (string modul in new[] { "PLPR", "HOTP" }) h.PermitModul(modul);
                h.OpenMenu("CALLAZA_KB_NastaveniaS");
                SAPbouiCOM.Form f = h.Form("CALLAZA_FDNAS");
                int from = ProgramHost.Output.ToString().Length;
                ProgramHost.Within(() =>
                {
                    // A valid output folder keeps the mandatory-field check out of the way,
                    // leaving only the password and advice errors.
                    Type(f, "CALLAZA_EOUT", h.Dir);
                    Type(f, "CALLAZA_ESQLU", "sa");
                    // The SQL pair differs while the SAP pair matches; the assertions show this
                    // yields both a general and an SQL-specific message.
                    Type(f, "CALLAZA_ESQLP", "one");
                    Type(f, "CALLAZA_ESQLP1", "two");
                    Type(f, "CALLAZA_ESAPU", "manager");
                    Type(f, "CALLAZA_ESAPP", "sap");
                    Type(f, "CALLAZA_ESAPP1", "sap");
                    // First advice 5 and last advice 2: a last advice below the first is refused.
                    Type(f, "CALLAZA_EAVI1", "5");
                    Type(f, "CALLAZA_EAVI2", "2");
                    f.Items.Item("1").Click();
                });
                string shown = Since(from);
                Assert.Contains("The password and its confirmation differ.", shown);
                Assert.Contains("The last payment advice must not be lower than the first.", shown);
                Assert.Contains("The two SQL passwords differ.", shown);
                // Scalar returns null when no row exists, so an empty result means the settings
                // row exists but the refused save wrote neither the folder nor the SQL user.
                Assert.Equal("", Scalar(h, "SELECT IFNULL(U_CALLAZA_OUT, '') || IFNULL(U_WELRILIO_SQLU, '') FROM \"@WELRILIO_BNAS\""));
            }
        }
    }
}

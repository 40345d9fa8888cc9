/*
 * Integration tests that drive the hosted program through its client forms and then check what it
 * printed and what it wrote to the database. The three classes share the "program" collection, so
 * xUnit never runs them in parallel with each other. JournalImportTests also holds helpers the
 * other classes call: Out snapshots the program's output, and WaitFor polls that output from a
 * given offset. AnswerFileDialog and CancelFileDialogs drive the program's WinForms file dialog
 * from the test thread. Before each action a test records Out().Length and then inspects only the
 * text that appears after it. Input comes from CSV files in a fresh temporary folder, or from
 * register zips and a JSON answer served by a local HttpListener.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace CALLAZA.Tests
{
    /// <summary>Journal-entry import on the client's form 392 (module IMPD).</summary>
    [Collection("program")]
    public class JournalImportTests
    {
        /// <summary>Answers the program's own file dialog as a user does: types the path into its file name box and presses Open.</summary>
        internal static void AnswerFileDialog(string path)
        {
            // Polls for up to 60 seconds, every 100 ms, because the dialog is shown by the
            // program's own thread and may not exist yet when the button click returns.
            DateTime end = DateTime.Now.AddSeconds(60);
            while (DateTime.Now < end)
            {
                // the newest shown dialog (an earlier dialog's form may stay in the list, hidden, its thread ended)
                foreach (System.Windows.Forms.Form f in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Reverse().OrderBy(x => x.Visible ? 0 : 1).ToArray())
                {
                    if (f.IsDisposed) continue;
                    var all = Controls(f).ToList();
                    // the file name box: the combo box beside the label "File name:"
                    var label = all.OfType<System.Windows.Forms.Label>().FirstOrDefault(l => l.Text.Replace("&", "").StartsWith("File name"));
                    // Takes the combo box whose Top is closest to the label's Top. For example,
                    // with the label at 300 and combo boxes at 298 and 40, the one at 298 is
                    // chosen.
                    var name = label == null ? null : all.OfType<System.Windows.Forms.ComboBox>().OrderBy(c => Math.Abs(c.Top - label.Top)).FirstOrDefault();
                    var open = all.OfType<System.Windows.Forms.Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Open");
                    // A form without both controls is not the file dialog, so the next form is
                    // tried.
                    if (name == null || open == null) continue;
                    // The typing and the click are marshalled to the form's own UI thread, which
                    // owns these controls.
                    IAsyncResult typed = f.BeginInvoke((Action)(() => { name.Text = path; open.PerformClick(); }));
                    // Returns only if the delegate finished within one second; otherwise the next
                    // form is tried and the outer loop polls again.
                    if (typed.AsyncWaitHandle.WaitOne(1000)) return;
                }
                Thread.Sleep(100);
            }
            // The program's output so far is put into the message, so a timeout shows what the
            // program printed instead of opening the dialog.
            throw new TimeoutException("the program's file dialog did not open; output:\n" + Out());
        }

        /// <summary>Cancels a file dialog the program left open (a failed test), so that its thread lets the test run end.</summary>
        internal static void CancelFileDialogs()
        {
            // Checks every open form, not only file dialogs; a form without a Cancel button is
            // left alone.
            foreach (System.Windows.Forms.Form f in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToArray())
            {
                var cancel = Controls(f).OfType<System.Windows.Forms.Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Cancel");
                // Any exception from the invoke or the wait is swallowed, so this cleanup, run
                // from finally blocks, never throws on its own.
                if (cancel != null && !f.IsDisposed) try { f.BeginInvoke((Action)cancel.PerformClick).AsyncWaitHandle.WaitOne(1000); } catch (Exception) { }
            }
        }

        /// <summary>
        /// Yields every descendant control lazily, depth first, each parent before its children.
        /// </summary>
        static IEnumerable<System.Windows.Forms.Control> Controls(System.Windows.Forms.Control c)
        {
            foreach (System.Windows.Forms.Control x in c.Controls) { yield return x; foreach (var y in Controls(x)) yield return y; }
        }

        /// <summary>What the program printed so far, read under the lock its writers take (the program writes from its own threads).</summary>
        internal static string Out()
        {
            // Returns a string snapshot, so later Substring calls work on fixed text while the
            // program keeps writing.
            lock (ProgramHost.Output) return ProgramHost.Output.ToString();
        }

        /// <summary>
        /// Polls every 100 ms until text appears in the output after offset from, and throws a
        /// TimeoutException after the given number of seconds (30 by default). Callers pass an
        /// earlier Out().Length, so text printed before their action is not matched.
        /// </summary>
        internal static void WaitFor(string text, int from, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!JournalImportTests.Out().Substring(from).Contains(text))
            {
                // The message carries only the output written since from, which is the part the
                // caller was waiting in.
                if (DateTime.Now > end) throw new TimeoutException("'" + text + "' did not show; output:\n" + JournalImportTests.Out().Substring(from));
                Thread.Sleep(100);
            }
        }

        /// <summary>A new journal entry form (client menu 1540) with the add-on's import button, the CSV chosen in the program's dialog.</summary>
        static SAPbouiCOM.Form Import(ProgramHost h, string csv)
        {
            // Menu 1540 opens a new entry form; h.Form("392") then fetches it by its type.
            ProgramHost.Within(() => h.App.ActivateMenuItem("1540"));
            SAPbouiCOM.Form f = h.Form("392");
            ProgramHost.Within(() => f.Items.Item("CALLAZA_BIMPD").Click());
            // Runs after the click has returned, so the program must show the dialog on its own
            // thread; AnswerFileDialog polls until that dialog appears.
            AnswerFileDialog(csv);
            return f;
        }

        static ProgramHost Host(string folder)
        {
            // Builds a host with module IMPD permitted, the three accounts and project P1 that the
            // CSV lines refer to, and a settings row pointing at the import folder.
            ProgramHost h = ProgramHost.Activated();
            h.PermitModul("IMPD");
            h.Query("INSERT INTO OACT (AcctCode, AcctName, FormatCode, Postable) VALUES ('501000', 'Material', '501000', 'Y'), ('321000', 'Suppliers', '321000', 'Y'), ('211000', 'Cash', '211000', 'Y')");
            h.Query("INSERT INTO OPRJ (PrjCode, PrjName, Active) VALUES ('P1', 'Project 1', 'Y')");
            // the import folder setting, as the settings form stores it, read again by the segment
            h.Query("INSERT INTO \"@WELRILIO_BNAS\" (Code, Name, U_WELRILIO_IMPDP) VALUES ('1', '1', '" + folder + "')");
            // Settings are reloaded after the insert so the program picks up the folder row.
            ProgramHost.Within(() => h.B.CALLAZA_p_Bussiness.m_GetAddOnSettings());
            return h;
        }

        [Fact]
        public void Import_of_a_two_line_file_fills_the_entry_which_the_user_adds()
        {
            // Each test gets its own folder; the GUID in "N" format is 32 hex digits with no
            // dashes.
            string folder = Path.Combine(Path.GetTempPath(), "callaza_impd_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string csv = Path.Combine(folder, "je_dec.csv");
            // Each line has eight semicolon-separated fields. The assertions below read them as: a
            // day.month.year date, the debit account, the credit account, amounts with a decimal
            // comma, an empty field, the project, and the line memo.
            File.WriteAllText(csv, "05.12.2026;501000;321000;100,50;100,50;;P1;Material A\r\n06.12.2026;211000;321000;20;20;;;Cash\r\n");
            // The finally block runs before the host is disposed, so a dialog left open is
            // cancelled while the program still runs.
            using (ProgramHost h = Host(folder))
            try
            {
                int from = JournalImportTests.Out().Length;
                SAPbouiCOM.Form f = Import(h, csv);
                WaitFor("written into the journal entry", from);
                var m = (SAPbouiCOM.Matrix)f.Items.Item("76").Specific;
                Assert.Equal(5, m.RowCount);   // two lines of the file, each a debit and a credit line, and the client's empty row
                // The memo holds the file name without its extension, in upper case, after the "1.
                // " prefix, which is checked as it stands.
                Assert.Equal("1. import of JE_DEC", ((SAPbouiCOM.EditText)f.Items.Item("10").Specific).Value);
                // The header date comes from the first file line: 05.12.2026 read as
                // day.month.year gives 20261205.
                Assert.Equal("20261205", ((SAPbouiCOM.EditText)f.Items.Item("6").Specific).Value);

                // Clicking item 1 adds the entry, so exactly one OJDT row must follow.
                ProgramHost.Within(() => f.Items.Item("1").Click());
                DataTable je = h.Query("SELECT TransId, Memo, RefDate FROM OJDT");
                Assert.Equal(1, je.Rows.Count);
                Assert.Equal("1. import of JE_DEC", je.Rows[0]["Memo"].ToString());
                DataTable lines = h.Query("SELECT Account, Debit, Credit, Project, LineMemo FROM JDT1 ORDER BY Line_ID");
                // Each file line becomes a debit line and then a credit line, in file order.
                Assert.Equal(new[] { "501000", "321000", "211000", "321000" }, lines.Rows.Cast<DataRow>().Select(r => r["Account"].ToString()).ToArray());
                // "100,50" from the file is parsed with a decimal comma to 100.5, on both the
                // debit side and the credit side.
                Assert.Equal(100.5, Convert.ToDouble(lines.Rows[0]["Debit"]));
                Assert.Equal(100.5, Convert.ToDouble(lines.Rows[1]["Credit"]));
                // The project of the first file line sits on its credit line, the second JDT1 row.
                Assert.Equal("P1", lines.Rows[1]["Project"].ToString());
                Assert.Equal("Cash", lines.Rows[2]["LineMemo"].ToString());
            }
            finally { CancelFileDialogs(); }
        }

        [Fact]
        public void A_line_with_a_bad_date_or_amount_is_refused_and_nothing_is_written()
        {
            string folder = Path.Combine(Path.GetTempPath(), "callaza_impd_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string date = Path.Combine(folder, "bad_date.csv"), amount = Path.Combine(folder, "bad_amount.csv");
            // Month 13 cannot form a valid date.
            File.WriteAllText(date, "31.13.2026;501000;321000;10;10;;;X\r\n");
            // The first line is valid and only the second has the non-numeric amount "12x", so a
            // later bad line must stop the whole file.
            File.WriteAllText(amount, "05.12.2026;501000;321000;10;10;;;X\r\n06.12.2026;501000;321000;12x;12x;;;Y\r\n");
            using (ProgramHost h = Host(folder))
            try
            {
                int from = JournalImportTests.Out().Length;
                SAPbouiCOM.Form f = Import(h, date);
                // the date of the first line goes to the header: the program shows why it cannot take it and writes nothing
                WaitFor("[MessageBox] Year, Month, and Day", from);
                var m = (SAPbouiCOM.Matrix)f.Items.Item("76").Specific;
                // The only row left is the client's empty row.
                Assert.Equal(1, m.RowCount);
                Assert.Equal("", ((SAPbouiCOM.EditText)f.Items.Item("10").Specific).Value);
                Assert.DoesNotContain("written into the journal entry", JournalImportTests.Out().Substring(from));

                // the form is still empty: the next file goes into it; its second line's amount is no number
                from = JournalImportTests.Out().Length;
                // The same empty form is reused for the second file.
                ProgramHost.Within(() => f.Items.Item("CALLAZA_BIMPD").Click());
                AnswerFileDialog(amount);
                // Waits for the bad value to be printed.
                WaitFor("12x", from);
                // The wait ends as soon as "12x" shows, so a half-second pause lets any later
                // output appear before the negative checks.
                Thread.Sleep(500);
                Assert.Equal(1, m.RowCount);
                Assert.DoesNotContain("written into the journal entry", JournalImportTests.Out().Substring(from));
            }
            finally { CancelFileDialogs(); }
        }

        [Fact]
        public void A_line_with_a_wrong_number_of_fields_is_refused_and_nothing_is_written()
        {
            string folder = Path.Combine(Path.GetTempPath(), "callaza_impd_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string csv = Path.Combine(folder, "short.csv");
            // The second line has only five fields, against eight in the first.
            File.WriteAllText(csv, "05.12.2026;501000;321000;10;10;;;X\r\n06.12.2026;211000;321000;20;20\r\n");
            using (ProgramHost h = Host(folder))
            try
            {
                int from = JournalImportTests.Out().Length;
                SAPbouiCOM.Form f = Import(h, csv);
                WaitFor("The file was not imported: a line of it was refused.", from);
                // The line-level reason must also be printed, besides the file-level refusal
                // awaited above.
                Assert.Contains("wrong number of fields", JournalImportTests.Out().Substring(from));
                // Only the client's empty row remains.
                Assert.Equal(1, ((SAPbouiCOM.Matrix)f.Items.Item("76").Specific).RowCount);
                Assert.DoesNotContain("written into the journal entry", JournalImportTests.Out().Substring(from));
            }
            finally { CancelFileDialogs(); }
        }
    }
    /// <summary>Reversal of a cash invoice with its payment on the client's form 60090 (module HOTP).</summary>
    [Collection("program")]
    public class CashInvoiceReversalTests
    {
        [Fact]
        public void Reversal_adds_the_corrective_invoice_and_the_outgoing_payment_through_a_second_connection_and_then_refuses_a_second_one()
        {
            using (ProgramHost h = ProgramHost.Activated())
            {
                h.PermitModul("HOTP");
                h.Query("INSERT INTO OCRD (CardCode, CardName, CardType) VALUES ('C001', 'Customer One', 'C')");
                // Invoice 1 totals 120 and is fully paid (PaidToDate 120); ReceiptNum 1 links it
                // to the incoming payment inserted next.
                h.Query("INSERT INTO OINV (DocEntry, DocNum, Series, ObjType, CardCode, CardName, DocDate, DocDueDate, TaxDate, DocCur, DocTotal, PaidToDate, DocStatus, ReceiptNum, LastPmnTyp) "
                    + "VALUES (1, 1, 1, '13', 'C001', 'Customer One', '20261201', '20261201', '20261201', 'EUR', 120, 120, 'C', 1, 'R')");
                h.Query("INSERT INTO INV1 (DocEntry, LineNum, Dscription, Quantity, Price, LineTotal, AcctCode) VALUES (1, 0, 'Service', 2, 60, 120, '604000')");
                // Incoming payment 1 is taken entirely in cash on account 211000, the account the
                // outgoing payment must use again.
                h.Query("INSERT INTO ORCT (DocEntry, DocNum, Series, DocType, CardCode, CardName, DocDate, DocDueDate, TaxDate, DocCurr, CashAcct, CashSum, DocTotal, Canceled) "
                    + "VALUES (1, 1, 7, 'C', 'C001', 'Customer One', '20261201', '20261201', '20261201', 'EUR', '211000', 120, 120, 'N')");
                // Applies the 120 of payment 1 to invoice DocEntry 1 of type 13.
                h.Query("INSERT INTO RCT2 (DocNum, InvoiceId, DocEntry, InvType, SumApplied) VALUES (1, 0, 1, '13', 120)");
                // Series 1 and 7, used by the invoice and the payment, continue at number 2; the
                // message below expects corrective invoice number 2.
                h.Query("UPDATE NNM1 SET NextNumber = 2 WHERE Series IN (1, 7)");
                // the user of the client may not add invoices: the reversal connects as the user stored in the settings
                h.Query("INSERT INTO OUSR (USERID, USER_CODE, U_NAME, SUPERUSER) VALUES (2, 'storno', 'storno', 'Y')");
                h.Query("INSERT INTO USR3 (UserLink, PermId, Permission) VALUES (1, 'oInvoices', 'N')");
                // With the SQL user empty, the first button click must stop with the "not set"
                // message.
                h.Query("INSERT INTO \"@WELRILIO_BNAS\" (Code, Name, U_WELRILIO_SQLU) VALUES ('1', '1', '')");
                ProgramHost.Within(() => h.B.CALLAZA_p_Bussiness.m_GetAddOnSettings());

                SAPbouiCOM.Form f = null;
                ProgramHost.Within(() => f = h.App.OpenClientForm("60090"));
                int from = JournalImportTests.Out().Length;
                ProgramHost.Within(() => f.Items.Item("CALLAZA_BSTF").Click());
                Assert.Contains("users and passwords for the reversal are not set", JournalImportTests.Out().Substring(from));

                // the settings form stores the users and the encrypted passwords under U_WELRILIO_SQLU/SQLP/SAPU/SAPP
                var crypt = h.B.CALLAZA_p_Bussiness.CALLAZA_p_GlobalCrypting;
                // Passwords are encrypted with the program's own crypting object and key "A", so
                // the stored values are in the form the program reads back.
                h.Query("UPDATE \"@WELRILIO_BNAS\" SET U_WELRILIO_SQLU = 'sa', U_WELRILIO_SQLP = '" + crypt.CALLAZA_m_EncryptDataG("A", "sql-secret")
                    + "', U_WELRILIO_SAPU = 'storno', U_WELRILIO_SAPP = '" + crypt.CALLAZA_m_EncryptDataG("A", "sap-secret") + "'");
                ProgramHost.Within(() => h.B.CALLAZA_p_Bussiness.m_GetAddOnSettings());
                from = JournalImportTests.Out().Length;
                ProgramHost.Within(() => f.Items.Item("CALLAZA_BSTF").Click());
                // The button now opens form CALLAZA_FDGET, expected on pane level 1.
                SAPbouiCOM.Form get = h.Form("CALLAZA_FDGET");
                Assert.Equal(1, get.PaneLevel);
                ProgramHost.Within(() => get.Items.Item("CALLAZA_OPD").Click());   // the dates of the invoice and its payment
                // This click performs the reversal.
                ProgramHost.Within(() => get.Items.Item("CALLAZA_BDO").Click());
                Assert.Contains("Outgoing payment created for the corrective invoice number: 2", JournalImportTests.Out().Substring(from));

                DataTable inv = h.Query("SELECT DocEntry, DocNum, CardCode, DocTotal, DocDate, CANCELED, Comments, UserSign FROM OINV ORDER BY DocEntry");
                Assert.Equal(2, inv.Rows.Count);
                // The original invoice is marked cancelled.
                Assert.Equal("Y", inv.Rows[0]["CANCELED"].ToString());
                DataRow corr = inv.Rows[1];
                Assert.Equal("C001", corr["CardCode"].ToString());
                // The corrective invoice carries the original total negated: 120 becomes -120.
                Assert.Equal(-120.0, Convert.ToDouble(corr["DocTotal"]));
                Assert.Equal("C", corr["CANCELED"].ToString());
                Assert.Equal("Reversal of invoice no. 1", corr["Comments"].ToString());
                // Its date is the invoice's date, 20261201, as chosen by the option clicked above.
                Assert.Equal(new DateTime(2026, 12, 1), Convert.ToDateTime(corr["DocDate"]));
                Assert.Equal(1, Convert.ToInt32(corr["UserSign"]));   // the user who started the reversal
                // VPM2 lines are joined to their payment on DocNum = DocEntry; the line's DocEntry
                // names the document it pays.
                DataTable pay = h.Query("SELECT p.CardCode, p.CashAcct, p.CashSum, p.DocDate, l.DocEntry FROM OVPM p JOIN VPM2 l ON l.DocNum = p.DocEntry");
                Assert.Equal(1, pay.Rows.Count);
                Assert.Equal("C001", pay.Rows[0]["CardCode"].ToString());
                Assert.Equal("211000", pay.Rows[0]["CashAcct"].ToString());
                Assert.Equal(120.0, Convert.ToDouble(pay.Rows[0]["CashSum"]));
                // The payment is applied to DocEntry 2, the corrective invoice.
                Assert.Equal(2, Convert.ToInt32(pay.Rows[0]["DocEntry"]));

                // the reversed invoice, shown again, cannot be reversed twice
                ProgramHost.Within(() => h.App.ActivateMenuItem("1304"));
                from = JournalImportTests.Out().Length;
                ProgramHost.Within(() => f.Items.Item("CALLAZA_BSTF").Click());
                // The second attempt is refused with a message instead of a new invoice.
                Assert.Contains("The invoice is already cancelled.", JournalImportTests.Out().Substring(from));
            }
        }

        [Fact]
        public void Reversal_of_an_invoice_paid_with_one_check_pays_the_check_back()
        {
            using (ProgramHost h = ProgramHost.Activated())
            {
                h.PermitModul("HOTP");
                h.Query("INSERT INTO OCRD (CardCode, CardName, CardType) VALUES ('C001', 'Customer One', 'C')");
                h.Query("INSERT INTO OINV (DocEntry, DocNum, Series, ObjType, CardCode, CardName, DocDate, DocDueDate, TaxDate, DocCur, DocTotal, PaidToDate, DocStatus, ReceiptNum, LastPmnTyp) "
                    + "VALUES (1, 1, 1, '13', 'C001', 'Customer One', '20261201', '20261201', '20261201', 'EUR', 120, 120, 'C', 1, 'R')");
                h.Query("INSERT INTO INV1 (DocEntry, LineNum, Dscription, Quantity, Price, LineTotal, AcctCode) VALUES (1, 0, 'Service', 2, 60, 120, '604000')");
                // The payment uses CheckAcct and CheckSum instead of cash fields.
                h.Query("INSERT INTO ORCT (DocEntry, DocNum, Series, DocType, CardCode, CardName, DocDate, DocDueDate, TaxDate, DocCurr, CheckAcct, CheckSum, DocTotal, Canceled) "
                    + "VALUES (1, 1, 7, 'C', 'C001', 'Customer One', '20261201', '20261201', '20261201', 'EUR', '213000', 120, 120, 'N')");
                // One check line for the full 120, with bank code 1100 and country SK.
                h.Query("INSERT INTO RCT1 (DocNum, LineID, CheckNum, BankCode, CountryCod, CheckSum) VALUES (1, 0, 77, '1100', 'SK', 120)");
                h.Query("INSERT INTO RCT2 (DocNum, InvoiceId, DocEntry, InvType, SumApplied) VALUES (1, 0, 1, '13', 120)");
                h.Query("UPDATE NNM1 SET NextNumber = 2 WHERE Series IN (1, 7)");
                var crypt = h.B.CALLAZA_p_Bussiness.CALLAZA_p_GlobalCrypting;
                // Unlike the first test, users and passwords are set from the start, so the first
                // click goes straight to CALLAZA_FDGET.
                h.Query("INSERT INTO \"@WELRILIO_BNAS\" (Code, Name, U_WELRILIO_SQLU, U_WELRILIO_SQLP, U_WELRILIO_SAPU, U_WELRILIO_SAPP) VALUES ('1', '1', 'sa', '"
                    + crypt.CALLAZA_m_EncryptDataG("A", "sql-secret") + "', 'manager', '" + crypt.CALLAZA_m_EncryptDataG("A", "sap-secret") + "')");
                ProgramHost.Within(() => h.B.CALLAZA_p_Bussiness.m_GetAddOnSettings());

                SAPbouiCOM.Form f = null;
                ProgramHost.Within(() => f = h.App.OpenClientForm("60090"));
                int from = JournalImportTests.Out().Length;
                ProgramHost.Within(() => f.Items.Item("CALLAZA_BSTF").Click());
                SAPbouiCOM.Form get = h.Form("CALLAZA_FDGET");
                ProgramHost.Within(() => get.Items.Item("CALLAZA_OPD").Click());
                ProgramHost.Within(() => get.Items.Item("CALLAZA_BDO").Click());
                Assert.Contains("Outgoing payment created for the corrective invoice number: 2", JournalImportTests.Out().Substring(from));

                // the outgoing payment pays the check back: its one check line, no empty check or card line
                Assert.Equal(120.0, Convert.ToDouble(h.Query("SELECT DocTotal FROM OVPM").Rows[0][0]));
                DataTable checks = h.Query("SELECT BankCode, CountryCod, CheckSum FROM VPM1");
                Assert.Equal(1, checks.Rows.Count);
                Assert.Equal("1100", checks.Rows[0]["BankCode"].ToString());
                Assert.Equal(120.0, Convert.ToDouble(checks.Rows[0]["CheckSum"]));
                // No VPM3 rows may be written for this check payment.
                Assert.Equal(0, h.Query("SELECT * FROM VPM3").Rows.Count);
            }
        }
    }
    /// <summary>Bank-account verification (module OBU) against registers and a register web service served on this machine.</summary>
    [Collection("program")]
    public class BankAccountVerificationTests
    {
        /// <summary>
        /// Ok is listed in the downloaded IBAN register, NotOk is returned only by the web search,
        /// and Oud appears only in the second register.
        /// </summary>
        const string Ok = "SK3111000000002611111111", NotOk = "SK6909000000005022222222", Oud = "SK8181800000007000333333";

        /// <summary>A register as the financial administration publishes it: a zip with the XML and its schema.</summary>
        static byte[] Register(string name, string root, params string[][] items)
        {
            // The schema declares the root element with any number of ITEM elements, each with
            // four optional string children, plus one attribute on the root.
            string xsd = "<?xml version=\"1.0\" encoding=\"utf-8\"?><xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\"><xs:element name=\"" + root + "\"><xs:complexType>"
                + "<xs:sequence><xs:element name=\"ITEM\" minOccurs=\"0\" maxOccurs=\"unbounded\"><xs:complexType><xs:sequence>"
                + string.Concat(new[] { "IC_DPH", "ICO", "NAZOV_SUBJEKTU", "IBAN" }.Select(c => "<xs:element name=\"" + c + "\" type=\"xs:string\" minOccurs=\"0\" />"))
                + "</xs:sequence></xs:complexType></xs:element></xs:sequence><xs:attribute name=\"DatumAktualizacieZoznamu\" type=\"xs:string\" /></xs:complexType></xs:element></xs:schema>";
            // Item fields map by position: [0] to IC_DPH, [1] to ICO, [2] to NAZOV_SUBJEKTU and
            // [3] to IBAN. The values go into the XML unescaped.
            string xml = "<?xml version=\"1.0\" encoding=\"utf-8\"?><" + root + " DatumAktualizacieZoznamu=\"12122026\">"
                + string.Concat(items.Select(i => "<ITEM><IC_DPH>" + i[0] + "</IC_DPH><ICO>" + i[1] + "</ICO><NAZOV_SUBJEKTU>" + i[2] + "</NAZOV_SUBJEKTU><IBAN>" + i[3] + "</IBAN></ITEM>")) + "</" + root + ">";
            using (var ms = new MemoryStream())
            {
                // leaveOpen is true, so the memory stream survives the archive's disposal. The
                // archive must be disposed before ToArray, because ZipArchive writes the zip's
                // central directory when it is disposed.
                using (var zip = new System.IO.Compression.ZipArchive(ms, System.IO.Compression.ZipArchiveMode.Create, true))
                    foreach (var f in new[] { new[] { name + ".xsd", xsd }, new[] { name + ".xml", xml } })
                        using (var w = new StreamWriter(zip.CreateEntry(f[0]).Open())) w.Write(f[1]);
                return ms.ToArray();
            }
        }

        /// <summary>A small HTTP server on 127.0.0.1: path -> content; every request is noted.</summary>
        sealed class Server : IDisposable
        {
            readonly System.Net.HttpListener _l = new System.Net.HttpListener();
            public readonly string Url;
            public readonly List<string> Asked = new List<string>();
            public Server(Dictionary<string, byte[]> files)
            {
                // Random.Next excludes its upper bound, so the port falls between 20000 and 39999.
                int port = new Random().Next(20000, 40000);
                Url = "http://127.0.0.1:" + port + "/";
                // HttpListener requires a prefix that ends with a slash.
                _l.Prefixes.Add(Url);
                _l.Start();
                // A background thread does not keep the test process alive after the run.
                new Thread(() =>
                {
                    while (_l.IsListening)
                    {
                        System.Net.HttpListenerContext c;
                        // GetContext throws once the listener is stopped, and that ends the
                        // thread.
                        try { c = _l.GetContext(); } catch (Exception) { return; }
                        // The leading slash is removed so paths match the dictionary keys, for
                        // example "api/ds_dph_iban/search".
                        string path = c.Request.Url.AbsolutePath.TrimStart('/');
                        // The query string is kept in the record, so tests can check the exact
                        // search parameters; the list is locked while it is added to.
                        lock (Asked) Asked.Add(path + c.Request.Url.Query);
                        byte[] b;
                        // An unknown path gets a 404 status with an empty body.
                        if (files.TryGetValue(path, out b)) c.Response.OutputStream.Write(b, 0, b.Length); else c.Response.StatusCode = 404;
                        c.Response.Close();
                    }
                }) { IsBackground = true }.Start();
            }
            /// <summary>
            /// Stopping the listener unblocks the serving thread; errors on disposal are ignored.
            /// </summary>
            public void Dispose() { try { _l.Stop(); _l.Close(); } catch (Exception) { } }
        }

        /// <summary>
        /// Gives one "IBAN:OVER:TYPU:BankCode" item per account of S001, in AbsEntry order, joined
        /// by spaces. For example, Ok + ":Y::1100" means flag Y with an empty type.
        /// </summary>
        static string Flags(ProgramHost h)
        {
            return string.Join(" ", h.Query("SELECT IBAN, U_CALLAZA_OVER, U_CALLAZA_TYPU, BankCode FROM OCRB WHERE CardCode = 'S001' ORDER BY AbsEntry").Rows.Cast<DataRow>()
                .Select(r => r[0] + ":" + r[1] + ":" + r[2] + ":" + r[3]));
        }

        [Fact]
        public void Registers_downloaded_here_verify_the_suppliers_accounts_which_the_grids_and_the_partner_form_show_and_check_again()
        {
            // Both registers list subject SK2020000099 (the second also lists another subject);
            // the search endpoint answers with NotOk for that same number.
            var files = new Dictionary<string, byte[]>
            {
                { "ds_dph_iban.zip", Register("ds_dph_iban", "ZoznamPlatitDPHIBAN", new[] { "SK2020000099", "20000099", "Supplier One", Ok }, new[] { "SK2020000555", "20000555", "Someone Else", "SK0000000000000000000001" }) },
                { "ds_dph_oud.zip", Register("ds_dph_oud", "ZoznamPlatitDPHsOUD", new[] { "SK2020000099", "20000099", "Supplier One", Oud }) },
                { "api/ds_dph_iban/search", System.Text.Encoding.UTF8.GetBytes("{\"data\":[{\"ic_dph\":\"SK2020000099\",\"iban\":\"" + NotOk + "\"}]}") },
            };
            using (var web = new Server(files))
            using (ProgramHost h = ProgramHost.Activated())
            {
                h.PermitModul("OBU");
                // The supplier's LicTradNum equals the registers' IC_DPH value, which ties the
                // register entries to S001.
                h.Query("INSERT INTO OCRD (CardCode, CardName, CardType, LicTradNum, validFor) VALUES ('S001', 'Supplier One', 'S', 'SK2020000099', 'Y')");
                // Two accounts exist beforehand; the third, Oud, is added by the program during
                // verification.
                h.Query("INSERT INTO OCRB (AbsEntry, CardCode, Country, BankCode, Account, IBAN) VALUES (1, 'S001', 'SK', '1100', '2611111111', '" + Ok + "'), (2, 'S001', 'SK', '0900', '5022222222', '" + NotOk + "')");
                // Bank 8180 is known in ODSC; the added account ends up with this bank code in the
                // flags below.
                h.Query("INSERT INTO ODSC (AbsEntry, BankCode, BankName, CountryCod, SwiftNum) VALUES (1, '8180', 'Statna pokladnica', 'SK', 'SPSRSKBA')");
                // no address of the registers in the settings: nothing is downloaded
                h.Query("INSERT INTO \"@WELRILIO_BNAS\" (Code, Name, U_WELRILIO_OBUDL, U_WELRILIO_OBUWS) VALUES ('1', '1', '', '" + web.Url + "api/')");
                ProgramHost.Within(() => h.B.CALLAZA_p_Bussiness.m_GetAddOnSettings());
                int from = JournalImportTests.Out().Length;
                h.OpenMenu("CALLAZA_KB_HOBU");
                JournalImportTests.WaitFor("CALLAZA_m_LoadBankAccountsFilesThread ::", from);
                // With no download address set, the local server must not have received any
                // request.
                Assert.Empty(web.Asked);

                // the addresses of the registers and of the register web service, as the settings form stores them
                h.Query("UPDATE \"@WELRILIO_BNAS\" SET U_WELRILIO_OBUDL = '" + web.Url + "'");
                ProgramHost.Within(() => h.B.CALLAZA_p_Bussiness.m_GetAddOnSettings());

                from = JournalImportTests.Out().Length;
                // Answers are queued before the menu opens, so the message boxes it shows are
                // answered in this order without a user.
                SAPbouiCOM.Application.QueueMessageBoxAnswer(1);   // download and verify
                SAPbouiCOM.Application.QueueMessageBoxAnswer(1);   // write the log
                h.OpenMenu("CALLAZA_KB_HOBU");
                // Download and verification can take longer, so the wait is raised to 60 seconds.
                JournalImportTests.WaitFor("Special accounts added: 1", from, 60);
                // After the download, Ok is flagged Y and NotOk N, and Oud is added with type OUD
                // and bank code 8180.
                Assert.Equal(Ok + ":Y::1100 " + NotOk + ":N::0900 " + Oud + ":Y:OUD:8180", Flags(h));
                Assert.Contains("ds_dph_iban.zip", web.Asked);
                // the log the user asked for (written once the box is answered)
                string log = Path.Combine(h.Dir, "BANKA", "Reports", "HOBU_000.txt");
                DateTime end = DateTime.Now.AddSeconds(20);
                while (!(File.Exists(log) && File.ReadAllText(log).Contains(NotOk)) && DateTime.Now < end) Thread.Sleep(100);
                Assert.Contains(NotOk, File.ReadAllText(log));

                // the grids: the IBAN register of the suppliers, the overview of their accounts
                h.OpenMenu("CALLAZA_KB_OBUIban");
                var iban = (SAPbouiCOM.Grid)h.Form("CALLAZA_FZOBU").Items.Item("CALLAZA_GIBAN").Specific;
                // Only Ok shows in this grid; the register's other subject is not among the
                // suppliers.
                Assert.Equal(1, iban.RowCount);
                Assert.Equal(Ok, iban.DataTable.GetValue("IBAN", 0).ToString());
                h.OpenMenu("CALLAZA_KB_OBUPrehlad");
                // The overview lists all three accounts of S001, including the added one.
                Assert.Equal(3, ((SAPbouiCOM.Grid)h.Form("CALLAZA_FZOBU").Items.Item("CALLAZA_GOCRB").Specific).RowCount);

                // the partner's form: verified today already, then (a day later) checked against the web service
                SAPbouiCOM.Form bp = null;
                // The partner form is filled with S001 and item 1 is clicked before the check
                // button is used.
                ProgramHost.Within(() => { h.App.ActivateMenuItem("2561"); bp = h.Form("134"); ((SAPbouiCOM.EditText)bp.Items.Item("5").Specific).Value = "S001"; bp.Items.Item("1").Click(); });
                from = JournalImportTests.Out().Length;
                ProgramHost.Within(() => bp.Items.Item("CALLAZA_BOBUKB").Click());
                Assert.Contains("already verified today", JournalImportTests.Out().Substring(from));
                // Moving the verification date back on every account lets the button check again
                // instead of refusing.
                h.Query("UPDATE OCRB SET U_CALLAZA_DOV = '20261201'");
                from = JournalImportTests.Out().Length;
                ProgramHost.Within(() => bp.Items.Item("CALLAZA_BOBUKB").Click());
                // Only the two accounts that existed beforehand are counted. Because the web
                // answer lists only NotOk, the flags turn around, while Oud keeps Y and its type.
                Assert.Contains("Accounts checked: 2, registered: 1, not registered: 1.", JournalImportTests.Out().Substring(from));
                Assert.Equal(Ok + ":N::1100 " + NotOk + ":Y::0900 " + Oud + ":Y:OUD:8180", Flags(h));
                // The server's record shows the search by page, column and the supplier's tax
                // number.
                Assert.Contains("api/ds_dph_iban/search?page=1&column=ic_dph&search=SK2020000099", web.Asked);
            }
        }
    }
}

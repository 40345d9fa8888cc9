/*
 * Drives the add-on in a host program through its forms and checks the resulting database rows and
 * report parameters. It covers offsets made from a reconciliation of two partners, factoring
 * documents with their journal entries, reconciliation and its cancellation, and the report of
 * returned documents. Private helpers seed partners, invoices, postings and settings with SQL and
 * the DI, and replay client forms such as internal reconciliation. UI steps run inside
 * ProgramHost.Within, and the add-on settings are reloaded with m_GetAddOnSettings after the
 * settings rows change. Viewer waits for a report window and closes it after reading. Each test
 * builds its own data in a fresh ProgramHost.
 */
using System;
using DataTable = System.Data.DataTable;
using System.Linq;
using SAPbouiCOM;
using Xunit;

namespace CALLAZA.Tests
{
    /// <summary>Offsets (module ZAP), factoring (module FAKTOR) and the report of returned factoring documents.</summary>
    [Collection("program")]
    public class OffsetFactoringTests
    {
        /// <summary>Two partners (a customer and a supplier) with one open journal line each, of opposite sign.</summary>
        private static void TwoPartnersWithOpenLines(ProgramHost h)
        {
            // C1 is a customer and S1 a supplier. C1's address fields (Address, Block, ZipCode,
            // City) are the ones the first offset test expects to see joined in the stored offset.
            h.Query("INSERT INTO OCRD (CardCode, CardName, CardType, Address, Block, ZipCode, City, DebPayAcct) VALUES "
                + "('C1', 'Customer One', 'C', 'Main 1', 'Block A', '81101', 'Bratislava', '311000'), ('S1', 'Supplier One', 'S', 'Side 2', '', '01001', 'Zilina', '321000')");
            // C1 is debited 120 against 604000, so C1 holds an open debit of 120.
            Journal(h, new[] { "C1", "604000" }, 120);
            // S1 is credited 120, so S1 holds an open credit of 120 that exactly balances C1's
            // debit. A reconciliation of the two can then close both lines.
            Journal(h, new[] { "504000", "S1" }, 120);
        }

        /// <summary>A journal entry through the DI: the first line debits, the second credits (a card code or an account).</summary>
        private static void Journal(ProgramHost h, string[] lines, double amount)
        {
            // Each entry opens its own DI connection, and the finally block disconnects it even
            // when the Add assertion fails.
            var c = h.Connect();
            try
            {
                var je = (TorneVoCOM.JournalEntries)c.GetBusinessObject(TorneVoCOM.BoObjectTypes.oJournalEntries);
                // The first line is filled in on the current line. Lines.Add then moves to a new
                // line for the credit side, so both lines carry the same amount and the entry
                // balances.
                je.Lines.ShortName = lines[0]; je.Lines.Debit = amount;
                je.Lines.Add();
                je.Lines.ShortName = lines[1]; je.Lines.Credit = amount;
                // A return code of 0 from Add means the entry was posted; any other code fails the
                // test at this point.
                Assert.Equal(0, je.Add());
            }
            finally { c.Disconnect(); }
        }

        /// <summary>The client's internal reconciliation of C1 and S1: their open lines, both ticked and reconciled.</summary>
        private static Form Reconcile(ProgramHost h)
        {
            // Opens the client's reconciliation selection form, which the helper then fills with
            // C1 and S1.
            h.App.ActivateMenuItem("9459");
            Form sel = h.Form("120060803");
            ((EditText)sel.Items.Item("120000008").Specific).Value = "C1";
            ((EditText)sel.Items.Item("10000085").Specific).Value = "S1";
            // Confirming the selection opens the reconciliation form with the open lines of both
            // partners.
            sel.Items.Item("120000001").Click();
            Form rec = h.Form("120060805");
            var m = (Matrix)rec.Items.Item("120000039").Specific;
            // Exactly two rows are expected: the 120 debit of C1 and the 120 credit of S1 from
            // TwoPartnersWithOpenLines.
            Assert.Equal(2, m.RowCount);
            // Both rows are ticked so that the reconciliation covers the whole 120 on each side.
            m.Columns.Item("120000002").Cells.Item(1).Click();
            m.Columns.Item("120000002").Cells.Item(2).Click();
            rec.Items.Item("120000001").Click();
            // OK mode after the click shows that the reconciliation was accepted. The form is
            // returned open so the caller can use the add-on's button on it or close it.
            Assert.Equal(BoFormMode.fm_OK_MODE, rec.Mode);
            return rec;
        }

        /// <summary>Reports log on with integrated security (global settings of the program).</summary>
        private static void ReportSettings(ProgramHost h)
        {
            // The settings row is inserted only when the table is empty. This ensures the
            // following UPDATE always has exactly one row to change.
            if (h.Query("SELECT COUNT(*) FROM \"@CALLAZA_XXNAS\"").Rows[0][0].ToString() == "0")
                h.Query("INSERT INTO \"@CALLAZA_XXNAS\" (Code, Name) VALUES ('1', '1')");
            h.Query("UPDATE \"@CALLAZA_XXNAS\" SET U_CALLAZA_RPTIS = 'Y'");
        }

        /// <summary>The report window the program opened on its own thread (named after the report): what is read of its report while it is shown; the window
        /// is closed then (and the program closes the report).</summary>
        private static T Viewer<T>(string report, Func<CrystalDecisions.CrystalReports.Engine.ReportDocument, T> read)
        {
            // The report window is opened on another thread, so it may not exist yet. The loop
            // polls OpenForms every 100 ms up to 100 times, about ten seconds, until a form named
            // after the report appears.
            System.Windows.Forms.Form viewer = null;
            for (int i = 0; i < 100 && viewer == null; i++)
            {
                System.Threading.Thread.Sleep(100);
                viewer = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().FirstOrDefault(f => f.Name == report);
            }
            // A null viewer here means no window with that report name appeared within the wait.
            Assert.NotNull(viewer);
            // Single requires exactly one CrystalReportViewer on the window.
            var crv = viewer.Controls.OfType<CrystalDecisions.Windows.Forms.CrystalReportViewer>().Single();
            // The report source must be a ReportDocument. The caller's read runs while the window
            // is still open, so parameters and tables can be inspected.
            T shown = read(Assert.IsType<CrystalDecisions.CrystalReports.Engine.ReportDocument>(crv.ReportSource));
            // The window belongs to another thread, so Close is posted to it with BeginInvoke
            // rather than called directly. The value read before closing is what the helper
            // returns.
            viewer.BeginInvoke((Action)viewer.Close);
            return shown;
        }

        /// <summary>
        /// Returns the single current discrete value of a report parameter as a string. Single
        /// throws when the parameter has no value or more than one.
        /// </summary>
        private static string Parameter(CrystalDecisions.CrystalReports.Engine.ReportDocument r, string name)
        {
            return Convert.ToString(r.ParameterFields[name].CurrentValues.Cast<CrystalDecisions.Shared.ParameterDiscreteValue>().Single().Value);
        }

        /// <summary>
        /// After reconciling C1 and S1, the offset is created from the reconciliation form's add-on
        /// button and checked in the stored row and in the draft print's parameters.
        /// </summary>
        [Fact]
        public void Offset_from_the_reconciliation_of_two_partners_is_added_and_read_back()
        {
            using (ProgramHost h = ProgramHost.Activated())
            {
                TwoPartnersWithOpenLines(h);
                ReportSettings(h);
                // The settings row has U_WELRILIO_JTZ set to N. The final-print test sets it to Y
                // and its comment says the settings then ask for the language; with N the draft
                // below is printed in EN.
                h.Query("INSERT INTO \"@WELRILIO_BNAS\" (Code, Name, U_WELRILIO_JTZ) VALUES ('1', '1', 'N')");
                // The add-on reads its settings only when m_GetAddOnSettings is called, so it runs
                // after the settings rows are written.
                ProgramHost.Within(() => h.B.CALLAZA_p_Bussiness.m_GetAddOnSettings());
                h.PermitModul("ZAP");
                ProgramHost.Within(() =>
                {
                    Form rec = Reconcile(h);
                    // The offset button must be present on the client's reconciliation form once
                    // module ZAP is permitted.
                    Assert.True(rec.Items.Cast<Item>().Any(i => i.UniqueID == "CALLAZA_BZAP"), "the add-on's offset button on the reconciliation form");
                    // the offset of that reconciliation, prefilled from it, added with "1"
                    rec.Items.Item("CALLAZA_BZAP").Click();
                    // The offset form opens in Add mode, prefilled from the reconciliation with
                    // C1, the partner of its first line.
                    Form zap = h.Form("CALLAZA_FDZAP");
                    Assert.Equal(BoFormMode.fm_ADD_MODE, zap.Mode);
                    Assert.Equal("C1", ((EditText)zap.Items.Item("CALLAZA_ECC").Specific).Value);
                    ((EditText)zap.Items.Item("CALLAZA_THRDT").Specific).Value = "Offset of receivable and payable";
                    zap.Items.Item("1").Click();
                    Assert.Equal(BoFormMode.fm_OK_MODE, zap.Mode);
                    // CALLAZA_BTNAV triggers the draft print, which Viewer picks up outside the
                    // Within block.
                    zap.Items.Item("CALLAZA_BTNAV").Click();
                });
                // the draft print of the offset: Zapocet88 (no report set in the settings) for the reconciliation
                var draft = Viewer("Zapocet88", r => new[] { Parameter(r, "DocKey@"), Parameter(r, "Draft"), Parameter(r, "Lng") });
                DataTable recon = h.Query("SELECT ReconNum FROM OITR");
                // Exactly one reconciliation exists, so its number can be compared directly with
                // the offset and the draft.
                Assert.Equal(1, recon.Rows.Count);
                DataTable doc = h.Query("SELECT DocNum, U_NumOsdh, U_CardCode, U_CardName, U_Address, U_HrdTxt FROM \"@WELRILIO_BZAPOCTY\"");
                Assert.Equal(1, doc.Rows.Count);
                // U_NumOsdh stores the reconciliation number, and the draft's DocKey@ carries the
                // same number.
                Assert.Equal(recon.Rows[0][0].ToString(), doc.Rows[0]["U_NumOsdh"].ToString());
                Assert.Equal(recon.Rows[0][0].ToString(), draft[0]);
                // Draft is compared with the string form of true, since Parameter converts the
                // value with Convert.ToString.
                Assert.Equal(true.ToString(), draft[1]);
                Assert.Equal("EN", draft[2]);
                Assert.Equal("C1", doc.Rows[0]["U_CardCode"]);
                Assert.Equal("Customer One", doc.Rows[0]["U_CardName"]);
                // Address and Block are joined with a space, then a CR LF, then ZipCode and City
                // joined with a space, giving "Main 1 Block A\r\n81101 Bratislava".
                Assert.Equal("Main 1 Block A\r\n81101 Bratislava", doc.Rows[0]["U_Address"]);
                Assert.Equal("Offset of receivable and payable", doc.Rows[0]["U_HrdTxt"]);
                // After the reconciliation, the open balances of both partners' lines sum to 0.
                // The 120 debit and the 120 credit are both closed.
                Assert.Equal(0.0, Convert.ToDouble(h.Query("SELECT SUM(BalDueDeb + BalDueCred) FROM JDT1 WHERE ShortName IN ('C1', 'S1')").Rows[0][0]));
            }
        }

        /// <summary>A factor, two customers with one open A/R invoice each, and the factoring settings (accounts, references).</summary>
        private static void FactoringData(ProgramHost h)
        {
            // F1 is the factor with receivable account 378100. C1 and C2 are its customers on
            // 311000, which becomes the credit account of each factoring entry.
            h.Query("INSERT INTO OCRD (CardCode, CardName, CardType, DebPayAcct) VALUES ('F1', 'Factor Bank', 'C', '378100'), "
                + "('C1', 'Customer One', 'C', '311000'), ('C2', 'Customer Two', 'C', '311000')");
            // Invoice 101 is fully open at 100. Invoice 102 has a total of 250 with 50 already
            // paid, so it is open at 200, the amount its factoring entry later carries.
            h.Query("INSERT INTO OINV (DocEntry, DocNum, ObjType, DocDate, DocDueDate, TaxDate, VatDate, CardCode, CardName, DocCur, DocTotal, PaidToDate, DocStatus, CANCELED) VALUES "
                + "(1, 101, '13', '20261201', '20261231', '20261201', '20261201', 'C1', 'Customer One', 'EUR', 100, 0, 'O', 'N'), "
                + "(2, 102, '13', '20261202', '20270101', '20261202', '20261202', 'C2', 'Customer Two', 'EUR', 250, 50, 'O', 'N')");
            // The two account settings give 379100 and 546100, which appear as the second and
            // third lines of each factoring entry. FHIV is N, so bulk reconciliation is off until
            // ReconcileInBulk turns it on.
            h.Query("INSERT INTO \"@WELRILIO_BNAS\" (Code, Name, U_WELRILIO_FPPAC, U_WELRILIO_FOPAC, U_WELRILIO_FHIV, U_WELRILIO_FDAT, U_WELRILIO_FPPR, U_WELRILIO_FOPR, U_KELAR_FOZD) "
                + "VALUES ('1', '1', '379100', '546100', 'N', 'N', 'ASSIGNED', 'WRITTEN-OFF', 'N')");
            ProgramHost.Within(() => h.B.CALLAZA_p_Bussiness.m_GetAddOnSettings());
            // the posting of the first invoice: the customer's receivable
            Journal(h, new[] { "C1", "604000" }, 100);
            // The journal entry from Journal is marked as a posting of type 13 with base reference
            // 101, so that it passes as the posting of invoice 101.
            h.Query("UPDATE OJDT SET TransType = '13', BaseRef = '101', CreatedBy = 1 WHERE TransId = 1");
            // The lines get the same type and Ref1 101 as the header.
            h.Query("UPDATE JDT1 SET TransType = '13', Ref1 = '101' WHERE TransId = 1");
            // Linking the invoice to TransId 1 completes the tie between invoice 101 and its
            // posting. Invoice 102 has no posting unless a test adds one.
            h.Query("UPDATE OINV SET TransId = 1 WHERE DocEntry = 1");
        }

        /// <summary>The factoring document of the factor F1 over both open invoices, added with "1".</summary>
        private static Form AddFactoring(ProgramHost h)
        {
            // Module FAKTOR is permitted before the menu is opened.
            h.PermitModul("FAKTOR");
            h.OpenMenu("CALLAZA_KB_Faktor");
            Form fakt = h.Form("CALLAZA_FDFAKT");
            ProgramHost.Within(() =>
            {
                Assert.Equal(BoFormMode.fm_ADD_MODE, fakt.Mode);
                // Choosing F1 through the choose-from-list sets the factor of the new document.
                h.App.PlayChooseFromList(fakt.UniqueID, "CALLAZA_ECC", "", -1, new[] { "F1" });
                fakt.Items.Item("CALLAZA_BADD").Click();
                // CALLAZA_BADD opens the invoice selection form. CALLAZA_BFIL fills its matrix
                // with the open invoices.
                Form sel = h.Form("CALLAZA_FVFAKT");
                sel.Items.Item("CALLAZA_BFIL").Click();
                var m = (Matrix)sel.Items.Item("CALLAZA_MDOC").Specific;
                // Both invoices 101 and 102 are expected as candidates.
                Assert.Equal(2, m.RowCount);
                m.Columns.Item("Col2").Cells.Item(1).Click();
                m.Columns.Item("Col2").Cells.Item(2).Click();
                // Both rows are ticked in column Col2, and CALLAZA_BNEXT carries them to the
                // factoring document as two lines.
                sel.Items.Item("CALLAZA_BNEXT").Click();
                Assert.Equal(2, ((Matrix)fakt.Items.Item("CALLAZA_MRIAD").Specific).RowCount);
                // Adding with "1" creates the document and its journal entries. The form is
                // returned so callers can continue with the same document.
                fakt.Items.Item("1").Click();
            });
            return fakt;
        }

        /// <summary>
        /// Factoring both invoices creates one header, two lines and a four-line journal entry per
        /// line. The document is then found through the find dialog and its invoices printed.
        /// </summary>
        [Fact]
        public void Factoring_of_two_invoices_is_added_with_a_journal_entry_for_each()
        {
            using (ProgramHost h = ProgramHost.Activated())
            {
                FactoringData(h);
                Form fakt = AddFactoring(h);
                // One document header exists, and its factor is F1.
                DataTable head = h.Query("SELECT DocEntry, U_CardCode FROM \"@WELRILIO_BFAKT\"");
                Assert.Equal(1, head.Rows.Count);
                Assert.Equal("F1", head.Rows[0]["U_CardCode"]);
                DataTable lines = h.Query("SELECT U_BaseRef, U_BaseType, U_BaseEntr, U_FPPAcct, U_FOPAcct, U_TransId FROM \"@WELRILIO_BFAKT1\" ORDER BY LineId");
                // The lines follow the invoices in order: 101, then 102.
                Assert.Equal(new[] { "101", "102" }, lines.Rows.Cast<System.Data.DataRow>().Select(r => r["U_BaseRef"].ToString()));
                // Each tuple gives the line row, the customer and the open amount: 100 for C1, and
                // 250 less 50 paid = 200 for C2.
                foreach (var (row, customer, amount) in new[] { (0, "C1", 100.0), (1, "C2", 200.0) })
                {
                    Assert.Equal("379100", lines.Rows[row]["U_FPPAcct"]);
                    // The entry of each line is read through the line's U_TransId, with its lines
                    // ordered by Line_ID.
                    DataTable je = h.Query("SELECT Account, ShortName, Debit, Credit, Ref1 FROM JDT1 WHERE TransId = " + lines.Rows[row]["U_TransId"] + " ORDER BY Line_ID");
                    // Each entry line is written as Account|ShortName|Debit|Credit. For C2 the
                    // expected lines are 378100|F1|200|0, 379100|379100|0|200, 546100|546100|200|0
                    // and 311000|C2|0|200. Debit and credit are converted to double so that 200
                    // and 0 print without decimals.
                    Assert.Equal(new[] { "378100|F1|" + amount + "|0", "379100|379100|0|" + amount, "546100|546100|" + amount + "|0", "311000|" + customer + "|0|" + amount },
                        je.Rows.Cast<System.Data.DataRow>().Select(r => r["Account"] + "|" + r["ShortName"] + "|" + Convert.ToDouble(r["Debit"]) + "|" + Convert.ToDouble(r["Credit"])));
                    // Ref1 of the fourth line, the customer credit, carries the invoice number
                    // that the line is based on.
                    Assert.Equal(lines.Rows[row]["U_BaseRef"].ToString(), je.Rows[3]["Ref1"].ToString());
                }
                // the document found again through the find dialog by the customer of a line
                ProgramHost.Within(() =>
                {
                    // Menu 1291 is activated before the find button, with the form staying in OK
                    // mode.
                    h.App.ActivateMenuItem("1291");
                    fakt.Items.Item("CALLAZA_BFINDR").Click();
                    Form find = h.Form("CALLAZA_FINDR");
                    ((EditText)find.Items.Item("CALLAZA_EF1").Specific).Value = "C2";
                    find.Items.Item("CALLAZA_BFIND").Click();
                    var m = (Matrix)find.Items.Item("CALLAZA_MFIND").Specific;
                    Assert.Equal(1, m.RowCount);
                    // Double-clicking the DocNum cell loads the found document into the factoring
                    // form. Its DocEntry and two lines are then checked.
                    m.Columns.Item("DocNum").Cells.Item(1).Click(BoCellClickType.ct_Double);
                    Assert.Equal(BoFormMode.fm_OK_MODE, fakt.Mode);
                    Assert.Equal(head.Rows[0]["DocEntry"].ToString(), ((EditText)fakt.Items.Item("CALLAZA_EDE").Specific).Value);
                    Assert.Equal(2, ((Matrix)fakt.Items.Item("CALLAZA_MRIAD").Specific).RowCount);
                    // its invoices printed through the client's document printing: both ticked there, printed with OK
                    fakt.Items.Item("CALLAZA_BTL").Click();
                    // CALLAZA_BTL opens form 191 with both invoices listed there.
                    Form docs = h.Form("191");
                    var dm = (Matrix)docs.Items.Item("3").Specific;
                    Assert.Equal(2, dm.RowCount);
                    // The output length is recorded first, so the Contains checks only look at
                    // text written after this point.
                    int from = ProgramHost.Output.ToString().Length;
                    docs.Items.Item("1").Click();
                    // Print output names object type 13 and the document number, one line for each
                    // invoice.
                    Assert.Contains("[Print] 13 101", ProgramHost.Output.ToString().Substring(from));
                    Assert.Contains("[Print] 13 102", ProgramHost.Output.ToString().Substring(from));
                });
            }
        }

        /// <summary>
        /// One factoring line is reconciled with its invoice, and that reconciliation is then
        /// cancelled. The cancellation must reverse the line's journal entry.
        /// </summary>
        [Fact]
        public void Factoring_line_is_reconciled_with_the_invoice_and_the_reconciliation_cancelled()
        {
            using (ProgramHost h = ProgramHost.Activated())
            {
                FactoringData(h);
                ReportSettings(h);
                Form fakt = AddFactoring(h);
                string transId = h.Query("SELECT U_TransId FROM \"@WELRILIO_BFAKT1\" WHERE LineId = 1").Rows[0][0].ToString();
                ProgramHost.Within(() =>
                {
                    // the document just added, its first line (invoice 101 of C1) reconciled through the client's internal reconciliation
                    h.App.ActivateMenuItem("1291");
                    Assert.Equal(BoFormMode.fm_OK_MODE, fakt.Mode);
                    var m = (Matrix)fakt.Items.Item("CALLAZA_MRIAD").Specific;
                    Assert.Equal(2, m.RowCount);
                    // CALLAZA_BZOZ prints the list. Viewer below opens the report Faktor and reads
                    // its DocNum parameter.
                    fakt.Items.Item("CALLAZA_BZOZ").Click();
                    // the list printed with the report Faktor (the factor has no layout of its own)
                    Assert.Equal(h.Query("SELECT DocNum FROM \"@WELRILIO_BFAKT\"").Rows[0][0].ToString(), Viewer("Faktor", r => Parameter(r, "DocNum")));
                    m.Columns.Item("Col0").Cells.Item(1).Click();
                    // The right-click menu entry CALLAZA_1294 on row 1 reconciles the first line.
                    h.App.PlayRightClick(fakt.UniqueID, "CALLAZA_MRIAD", "Col0", 1, "CALLAZA_1294");
                    fakt.Select();
                });
                // Each reconciliation is grouped with its count of ITR1 lines.
                DataTable recon = h.Query("SELECT T0.ReconNum, T0.Canceled, COUNT(*) FROM OITR T0 INNER JOIN ITR1 T1 ON T1.ReconNum = T0.ReconNum GROUP BY T0.ReconNum, T0.Canceled");
                Assert.Equal(1, recon.Rows.Count);
                Assert.Equal("N", recon.Rows[0][1]);
                // The single reconciliation is not cancelled and has two lines: the invoice
                // posting and the customer line of the factoring entry.
                Assert.Equal(2L, Convert.ToInt64(recon.Rows[0][2]));
                string reconNum = recon.Rows[0][0].ToString();
                Assert.Equal(reconNum, h.Query("SELECT U_ReconNum FROM \"@WELRILIO_BFAKT1\" WHERE LineId = 1").Rows[0][0].ToString());
                // C1's balances sum to 0: the 100 debit of the invoice and the 100 credit of the
                // factoring entry are both closed.
                Assert.Equal(0.0, Convert.ToDouble(h.Query("SELECT SUM(BalDueDeb + BalDueCred) FROM JDT1 WHERE ShortName = 'C1'").Rows[0][0]));
                ProgramHost.Within(() =>
                {
                    // the line's reconciliation cancelled: removal date and comment, the reconciliation cancelled, the entry reversed
                    ((Matrix)fakt.Items.Item("CALLAZA_MRIAD").Specific).Columns.Item("Col0").Cells.Item(1).Click();
                    // The right-click menu entry CALLAZA_1293 opens a form for the removal date
                    // and comment. CALLAZA_BDO then carries out the cancellation.
                    h.App.PlayRightClick(fakt.UniqueID, "CALLAZA_MRIAD", "Col0", 1, "CALLAZA_1293");
                    Form get = h.Form("CALLAZA_FDGET");
                    ((EditText)get.Items.Item("CALLAZA_EDVYR").Specific).Value = "20261215";
                    ((EditText)get.Items.Item("CALLAZA_EPOZN").Specific).Value = "Returned by the factor";
                    get.Items.Item("CALLAZA_BDO").Click();
                });
                // The reconciliation remembered above is now marked as cancelled.
                Assert.Equal("Y", h.Query("SELECT Canceled FROM OITR WHERE ReconNum = " + reconNum).Rows[0][0]);
                DataTable line = h.Query("SELECT U_CTransId, U_CDate, U_Comment FROM \"@WELRILIO_BFAKT1\" WHERE LineId = 1");
                Assert.Equal("Returned by the factor", line.Rows[0]["U_Comment"]);
                string reversal = line.Rows[0]["U_CTransId"].ToString();
                // U_CTransId must hold the reversing entry, and that entry's StornoToTr points
                // back to the line's original entry.
                Assert.NotEqual("", reversal);
                Assert.Equal(transId, h.Query("SELECT StornoToTr FROM OJDT WHERE TransId = " + reversal).Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Opening the menu shows the report FaktVrat. Its database tables must be the factoring
        /// header table and the factoring lines table, in that order.
        /// </summary>
        [Fact]
        public void Returned_documents_report_opens_in_the_report_viewer()
        {
            using (ProgramHost h = ProgramHost.Activated())
            {
                ReportSettings(h);
                h.PermitModul("FAKTOR");
                h.OpenMenu("CALLAZA_KB_FaktVratDokl");
                Assert.Equal(new[] { "@WELRILIO_BFAKT", "@WELRILIO_BFAKT1" },
                    Viewer("FaktVrat", r => r.Database.Tables.Cast<CrystalDecisions.CrystalReports.Engine.Table>().Select(t => t.Name).ToArray()));
            }
        }

        /// <summary>
        /// Here the offset comes from the menu for a reconciliation number typed by hand. The test
        /// also covers an unknown number, changes through the choose-from-lists, the final print in
        /// CZ, and refusal of a second offset of the same reconciliation.
        /// </summary>
        [Fact]
        public void Offset_from_the_menu_checks_the_reconciliation_uses_the_lists_and_prints_the_final_in_the_chosen_language()
        {
            using (ProgramHost h = ProgramHost.Activated())
            {
                TwoPartnersWithOpenLines(h);
                // T1 is a text in OPDT that the header text choose-from-list can offer.
                h.Query("INSERT INTO OPDT (TextCode, Text) VALUES ('T1', 'Mutual offset of claims')");
                ReportSettings(h);
                // JTZ is Y here, so the final print asks for a language.
                h.Query("INSERT INTO \"@WELRILIO_BNAS\" (Code, Name, U_WELRILIO_JTZ) VALUES ('1', '1', 'Y')");
                ProgramHost.Within(() => h.B.CALLAZA_p_Bussiness.m_GetAddOnSettings());
                h.PermitModul("ZAP");
                // The reconciliation is made and its form closed. The offset is then started from
                // the menu instead of from that form.
                ProgramHost.Within(() => Reconcile(h).Close());
                h.OpenMenu("CALLAZA_KB_Zapocty");
                Form zap = h.Form("CALLAZA_FDZAP");
                ProgramHost.Within(() =>
                {
                    Assert.Equal(BoFormMode.fm_ADD_MODE, zap.Mode);
                    int from = ProgramHost.Output.ToString().Length;
                    ((EditText)zap.Items.Item("CALLAZA_ENUMO").Specific).Value = "99";
                    // Typing a reconciliation number that does not exist only writes a message,
                    // and the form stays in Add mode for the next number.
                    Assert.Contains("The reconciliation 99 does not exist.", ProgramHost.Output.ToString().Substring(from));
                    ((EditText)zap.Items.Item("CALLAZA_ENUMO").Specific).Value = "1";
                    // Reconciliation 1 fills in C1, the partner of its first line.
                    Assert.Equal("C1", ((EditText)zap.Items.Item("CALLAZA_ECC").Specific).Value);
                    zap.Items.Item("1").Click();
                    Assert.Equal(BoFormMode.fm_OK_MODE, zap.Mode);
                    // the stored offset: the partner and the header text chosen from their lists (the same text twice is taken once)
                    h.App.PlayChooseFromList(zap.UniqueID, "CALLAZA_ECC", "", -1, new[] { "S1" });
                    // Changing the partner of a stored offset puts the form into Update mode.
                    Assert.Equal(BoFormMode.fm_UPDATE_MODE, zap.Mode);
                    h.App.PlayChooseFromList(zap.UniqueID, "CALLAZA_EHRDT", "", -1, new[] { "T1" }, "OPDT");
                    // The same text is chosen twice. The stored header text must contain it only
                    // once.
                    h.App.PlayChooseFromList(zap.UniqueID, "CALLAZA_EHRDT", "", -1, new[] { "T1" }, "OPDT");
                    zap.Items.Item("1").Click();
                    Assert.Equal(BoFormMode.fm_OK_MODE, zap.Mode);
                    // the final print in the language the user picks (the settings ask for it): CZ
                    SAPbouiCOM.Application.QueueMessageBoxAnswer(2);
                    zap.Items.Item("CALLAZA_BTZAP").Click();
                    var final = Viewer("Zapocet88", r => new[] { Parameter(r, "Draft"), Parameter(r, "Lng") });
                    // A final print has Draft set to False, unlike the True of the draft print.
                    Assert.Equal(false.ToString(), final[0]);
                    Assert.Equal("CZ", final[1]);
                    // a second offset of the same reconciliation is refused
                    h.App.ActivateMenuItem("1282");
                    Assert.Equal(BoFormMode.fm_ADD_MODE, zap.Mode);
                    from = ProgramHost.Output.ToString().Length;
                    ((EditText)zap.Items.Item("CALLAZA_ENUMO").Specific).Value = "1";
                    zap.Items.Item("1").Click();
                    Assert.Contains("An offset already exists for the reconciliation 1.", ProgramHost.Output.ToString().Substring(from));
                    // The refused add keeps the form in Add mode, and only one offset row exists
                    // afterwards.
                    Assert.Equal(BoFormMode.fm_ADD_MODE, zap.Mode);
                });
                DataTable doc = h.Query("SELECT U_NumOsdh, U_CardCode, U_CardName, U_HrdTxt FROM \"@WELRILIO_BZAPOCTY\"");
                Assert.Equal(1, doc.Rows.Count);
                Assert.Equal("1", doc.Rows[0]["U_NumOsdh"]);
                // The stored row has S1 and S1's name, the partner chosen after adding, not the
                // prefilled C1.
                Assert.Equal("S1", doc.Rows[0]["U_CardCode"]);
                Assert.Equal("Supplier One", doc.Rows[0]["U_CardName"]);
                Assert.Equal("Mutual offset of claims", doc.Rows[0]["U_HrdTxt"]);
            }
        }

        /// <summary>
        /// With the offset stored and then changed to S1, Add Record is answered with Cancel. The
        /// form must stay in Update mode, so that saving updates the existing row and does not
        /// create another.
        /// </summary>
        [Fact]
        public void Add_record_cancelled_on_a_changed_offset_keeps_the_offsets_number()
        {
            using (ProgramHost h = ProgramHost.Activated())
            {
                TwoPartnersWithOpenLines(h);
                h.Query("INSERT INTO \"@WELRILIO_BNAS\" (Code, Name, U_WELRILIO_JTZ) VALUES ('1', '1', 'N')");
                ProgramHost.Within(() => h.B.CALLAZA_p_Bussiness.m_GetAddOnSettings());
                h.PermitModul("ZAP");
                ProgramHost.Within(() => Reconcile(h).Close());
                h.OpenMenu("CALLAZA_KB_Zapocty");
                Form zap = h.Form("CALLAZA_FDZAP");
                string number = null;
                ProgramHost.Within(() =>
                {
                    ((EditText)zap.Items.Item("CALLAZA_ENUMO").Specific).Value = "1";
                    zap.Items.Item("1").Click();
                    // The number given when the offset is added is saved, so it can be compared
                    // after the change is saved.
                    number = h.Query("SELECT DocNum FROM \"@WELRILIO_BZAPOCTY\"").Rows[0][0].ToString();
                    h.App.PlayChooseFromList(zap.UniqueID, "CALLAZA_ECC", "", -1, new[] { "S1" });
                    // Add Record on the changed offset, its question answered with Cancel; the change is then saved
                    SAPbouiCOM.Application.QueueMessageBoxAnswer(2);
                    h.App.ActivateMenuItem("1282");
                    // Update mode after Cancel shows that the pending change to S1 was kept.
                    Assert.Equal(BoFormMode.fm_UPDATE_MODE, zap.Mode);
                    zap.Items.Item("1").Click();
                });
                DataTable doc = h.Query("SELECT DocNum, U_CardCode FROM \"@WELRILIO_BZAPOCTY\"");
                // DocNum is unchanged and the partner is S1, joined as "number|S1".
                Assert.Equal(number + "|S1", doc.Rows[0][0] + "|" + doc.Rows[0][1]);
            }
        }

        /// <summary>
        /// Three refusals are checked in order: missing factoring accounts, an empty list of
        /// invoices, and a factor without a receivable account. None of them may post a journal
        /// entry or add a document.
        /// </summary>
        [Fact]
        public void Factoring_refuses_missing_accounts_and_an_empty_list_and_rolls_back_when_the_factor_has_no_account()
        {
            using (ProgramHost h = ProgramHost.Activated())
            {
                FactoringData(h);
                // F2 has no DebPayAcct, which is the receivable account the factoring entry
                // debits.
                h.Query("INSERT INTO OCRD (CardCode, CardName, CardType) VALUES ('F2', 'Factor Without Account', 'C')");
                // Clearing FPPAC makes the factoring accounts incomplete, and the settings are
                // reloaded so the add-on sees it.
                h.Query("UPDATE \"@WELRILIO_BNAS\" SET U_WELRILIO_FPPAC = NULL");
                ProgramHost.Within(() => h.B.CALLAZA_p_Bussiness.m_GetAddOnSettings());
                h.PermitModul("FAKTOR");
                h.OpenMenu("CALLAZA_KB_Faktor");
                Form fakt = h.Form("CALLAZA_FDFAKT");
                // The number of journal entries before the attempts is saved, so it can be
                // compared at the end.
                int entries = h.Query("SELECT TransId FROM OJDT").Rows.Count;
                ProgramHost.Within(() =>
                {
                    int from = ProgramHost.Output.ToString().Length;
                    fakt.Items.Item("CALLAZA_BADD").Click();
                    Assert.Contains("The factoring accounts are not set in the settings.", ProgramHost.Output.ToString().Substring(from));
                    // With the accounts missing, the selection form CALLAZA_FVFAKT must not open
                    // at all.
                    Assert.DoesNotContain(h.App.Forms.Cast<Form>(), f => f.TypeEx == "CALLAZA_FVFAKT");
                    h.Query("UPDATE \"@WELRILIO_BNAS\" SET U_WELRILIO_FPPAC = '379100'");
                    // The settings are reloaded directly, without Within, since this line already
                    // runs inside a Within block.
                    h.B.CALLAZA_p_Bussiness.m_GetAddOnSettings();
                    from = ProgramHost.Output.ToString().Length;
                    fakt.Items.Item("1").Click();
                    // Adding with no lines is refused with a message.
                    Assert.Contains("No invoice is selected for factoring!", ProgramHost.Output.ToString().Substring(from));
                    // a factor without a receivable account: no journal entry, the document is not added
                    h.App.PlayChooseFromList(fakt.UniqueID, "CALLAZA_ECC", "", -1, new[] { "F2" });
                    fakt.Items.Item("CALLAZA_BADD").Click();
                    Form sel = h.Form("CALLAZA_FVFAKT");
                    sel.Items.Item("CALLAZA_BFIL").Click();
                    ((Matrix)sel.Items.Item("CALLAZA_MDOC").Specific).Columns.Item("Col2").Cells.Item(1).Click();
                    sel.Items.Item("CALLAZA_BNEXT").Click();
                    from = ProgramHost.Output.ToString().Length;
                    fakt.Items.Item("1").Click();
                    Assert.Contains("The factor has no receivable account.", ProgramHost.Output.ToString().Substring(from));
                    // The document stays in Add mode after the refusal.
                    Assert.Equal(BoFormMode.fm_ADD_MODE, fakt.Mode);
                });
                // The unchanged count of journal entries shows that no entry was left behind, and
                // no document header was stored.
                Assert.Equal(entries, h.Query("SELECT TransId FROM OJDT").Rows.Count);
                Assert.Equal(0, h.Query("SELECT DocEntry FROM \"@WELRILIO_BFAKT\"").Rows.Count);
            }
        }

        /// <summary>Bulk reconciliation set in the settings (FHIV), the factoring document added, both its lines ticked and reconciled in bulk (BHIV).</summary>
        private static void ReconcileInBulk(ProgramHost h)
        {
            // Setting FHIV to Y and reloading the settings turns bulk reconciliation on for the
            // factoring form.
            h.Query("UPDATE \"@WELRILIO_BNAS\" SET U_WELRILIO_FHIV = 'Y'");
            ProgramHost.Within(() => h.B.CALLAZA_p_Bussiness.m_GetAddOnSettings());
            Form fakt = AddFactoring(h);
            ProgramHost.Within(() =>
            {
                h.App.ActivateMenuItem("1291");
                var m = (Matrix)fakt.Items.Item("CALLAZA_MRIAD").Specific;
                // Column Col9 is ticked on both lines before the bulk reconciliation is run with
                // CALLAZA_BHIV.
                m.Columns.Item("Col9").Cells.Item(1).Click();
                m.Columns.Item("Col9").Cells.Item(2).Click();
                int from = ProgramHost.Output.ToString().Length;
                fakt.Items.Item("CALLAZA_BHIV").Click();
                // The message confirms the reconciliation. The 120 passed to Within with this
                // block is the only call that passes that argument.
                Assert.Contains("The selected lines were reconciled.", ProgramHost.Output.ToString().Substring(from));
            }, 120);
        }

        /// <summary>
        /// Only invoice 101 has a posting in FactoringData, so the checks cover the first line. Its
        /// U_ReconNum must be the reconciliation that is not cancelled.
        /// </summary>
        [Fact]
        public void Factoring_lines_are_reconciled_in_bulk_through_the_progress_form()
        {
            using (ProgramHost h = ProgramHost.Activated())
            {
                FactoringData(h);
                ReconcileInBulk(h);
                string reconNum = h.Query("SELECT ReconNum FROM OITR WHERE Canceled = 'N'").Rows[0][0].ToString();
                DataTable lines = h.Query("SELECT U_ReconNum FROM \"@WELRILIO_BFAKT1\" ORDER BY LineId");
                Assert.Equal(reconNum, lines.Rows[0][0].ToString());
                // U_Blk of the header is N after the bulk run.
                Assert.Equal("N", h.Query("SELECT U_Blk FROM \"@WELRILIO_BFAKT\"").Rows[0][0]);
            }
        }

        /// <summary>
        /// With a posting added for invoice 102, the bulk run must create one reconciliation per
        /// line. Each line must store its own number.
        /// </summary>
        [Fact]
        public void Factoring_document_of_two_lines_reconciled_in_bulk_has_both_lines_reconciled()
        {
            using (ProgramHost h = ProgramHost.Activated())
            {
                FactoringData(h);
                // the posting of the second invoice: its open 200 (250 less 50 paid)
                Journal(h, new[] { "C2", "604000" }, 200);
                h.Query("UPDATE OJDT SET TransType = '13', BaseRef = '102', CreatedBy = 2 WHERE TransId = 2");
                h.Query("UPDATE JDT1 SET TransType = '13', Ref1 = '102' WHERE TransId = 2");
                h.Query("UPDATE OINV SET TransId = 2 WHERE DocEntry = 2");
                ReconcileInBulk(h);
                // The reconciliations that are not cancelled, ordered by ReconNum, must equal the
                // lines' U_ReconNum values ordered by LineId. This requires exactly two
                // reconciliations, assigned in line order.
                var recons = h.Query("SELECT ReconNum FROM OITR WHERE Canceled = 'N' ORDER BY ReconNum").Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString());
                Assert.Equal(2, recons.Count());
                Assert.Equal(recons, h.Query("SELECT U_ReconNum FROM \"@WELRILIO_BFAKT1\" ORDER BY LineId").Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()));
            }
        }
    }
}

/*
 * Drives the payment proposal through the add-on's forms and, in places, through its business
 * method CALLAZA_m_CreateFileToBank, each test on a fresh ProposalCompany host whose two A/P
 * invoices are S001's 150.50 and S002's 99.90. Each test makes its own output directory, where the
 * bank files are written, and removes it at the end. Results are read back from three places: the
 * written file, the rows of @WELRILIO_BABO1, and the U_WELRILIO_BAmP amounts on OPCH. Messages are
 * checked only in the part of ProgramHost.Output written after an offset taken before the action.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;
using static CALLAZA.Tests.PaymentTestData;

namespace CALLAZA.Tests
{
    /// <summary>The payment proposal (menu CALLAZA_KB_PlatNavrh, forms CALLAZA_FVPLN and CALLAZA_FDPLN) to the bank file.</summary>
    [Collection("program")]
    public class PaymentProposalTests
    {
        private static int Count(ProgramHost h, string where) { return PaymentTestData.Count(h, "@WELRILIO_BABO1", where); }

        [Fact]
        public void Proposal_from_its_menu_writes_the_bank_file_stores_the_batch_and_marks_the_documents()
        {
            string outDir = NewDir("proposal");
            using (ProgramHost h = ProposalCompany(outDir))
            {
                // Tomorrow is used as the payment date because a date before today is refused by
                // the selection form, as the branch test shows.
                OpenProposal(h, Tomorrow);
                SAPbouiCOM.Form d = h.Form("CALLAZA_FDPLN");
                SAPbouiCOM.Matrix m = (SAPbouiCOM.Matrix)d.Items.Item("CALLAZA_MFakt").Specific;
                Assert.Equal(2, m.RowCount);
                // Ticking every row and confirming pays the whole list, which writes the bank file
                // and stores batch 1 at once.
                TickAllAndConfirm(d);
                // the ABO file (format A01 of the payment method): one payment per document with the partner's account and the amount in cents
                string text = File.ReadAllText(Directory.GetFiles(outDir).Single());
                // 150.50 is written as 15050 cents. 2026101 is the invoice's NumAtCard, padded to
                // ten digits. The other test shows that NumAtCard is the value checked as the
                // variable symbol.
                Assert.Contains("1000000005 15050 0002026101 000100", text);
                // The second invoice's 99.90 is written as 9990, against S002's account.
                Assert.Contains("1000000013 9990 0002026102 000300", text);
                // the batch rows, finished with the file's name, and the documents' amount in payment orders
                DataTable rows = h.Query("SELECT \"U_WELRILIO_Series\", \"U_WELRILIO_Finished\", \"U_WELRILIO_OutFile\", \"U_WELRILIO_Amount\" FROM \"@WELRILIO_BABO1\" ORDER BY \"U_WELRILIO_DocEntry\"");
                Assert.Equal(2, rows.Rows.Count);
                // Every row of the paid batch has Finished 1. Preliminary batches carry 8 instead,
                // and cancelled ones 9.
                Assert.All(rows.Rows.Cast<DataRow>(), r => Assert.Equal("1", r[1].ToString()));
                Assert.EndsWith(".txt", rows.Rows[0][2].ToString());
                // Rows are ordered by U_WELRILIO_DocEntry, so row 0 is the first invoice, 150.50.
                Assert.Equal(150.5, Convert.ToDouble(rows.Rows[0][3]), 2);
                DataTable docs = h.Query("SELECT \"U_WELRILIO_BAmP\" FROM \"OPCH\" ORDER BY \"DocEntry\"");
                // After payment, each invoice carries the amount put into payment orders, and the
                // documents are ordered by DocEntry.
                Assert.Equal(150.5, Convert.ToDouble(docs.Rows[0][0]), 2);
                Assert.Equal(99.9, Convert.ToDouble(docs.Rows[1][0]), 2);
                // the next proposal no longer offers them
                Assert.Equal(0, ProposedDocuments(h).RowCount);
            }
            DeleteDir(outDir);
        }

        [Fact]
        public void No_to_the_unpayable_documents_creates_no_bank_order()
        {
            string outDir = NewDir("proposal");
            using (ProgramHost h = ProposalCompany(outDir))
            {
                // the first document's variable symbol is corrected (cut at the slash), the second one cannot be paid
                h.Query("UPDATE \"OPCH\" SET \"NumAtCard\" = CASE \"DocEntry\" WHEN 1 THEN '2026101/A' ELSE 'X2026102' END");
                OpenProposal(h, Tomorrow);
                SAPbouiCOM.Form d = h.Form("CALLAZA_FDPLN");
                int from = ProgramHost.Output.ToString().Length;
                // The queued answers are cleared in finally, so answers not used by this click do
                // not stay queued for later message boxes of the shared host.
                try
                {
                    ProgramHost.Within(() =>
                    {
                        // Item "5" ticks the rows before "3" confirms the list.
                        d.Items.Item("5").Click();
                        // No to go on without the unpayable row; the Yes answers are not asked for
                        foreach (int answer in new[] { 2, 1, 1 }) SAPbouiCOM.Application.QueueMessageBoxAnswer(answer);
                        d.Items.Item("3").Click();
                    });
                }
                finally { SAPbouiCOM.Application.ClearMessageBoxAnswers(); }
                Assert.Contains("These rows cannot be paid", Since(from));
                // Declining stops the run before the variable symbol correction is reported.
                Assert.DoesNotContain("was corrected", Since(from));
                // Neither a file nor a batch row may exist after the refusal.
                Assert.Empty(Directory.GetFiles(outDir));
                Assert.Equal(0, Count(h, "1 = 1"));
            }
            DeleteDir(outDir);
        }

        [Fact]
        public void Foreign_CDF_file_writes_no_charge_code_for_a_payment_without_one()
        {
            string outDir = NewDir("proposal");
            using (ProgramHost h = ProposalCompany(outDir))
            {
                // Adds a bank with country CZ and a SWIFT code for the partner's bank code 0100,
                // which the foreign format needs for its country field.
                Bank(h, "0100", "Komercni banka", "CZ", 2, "KOMBCZPP");
                // One unfinished row of batch 1 is written directly by SQL, with empty Charges and
                // ConsSym '0008', so the format is tested without the forms.
                h.Query("INSERT INTO \"@WELRILIO_BABO1\" (\"Code\", \"Name\", \"U_WELRILIO_Series\", \"U_WELRILIO_CardCode\", \"U_WELRILIO_CardName\", \"U_WELRILIO_VarSym\", \"U_WELRILIO_ConsSym\", \"U_WELRILIO_SpecSym\", \"U_WELRILIO_BankCode\", \"U_WELRILIO_Account\", \"U_WELRILIO_IBAN\", \"U_WELRILIO_DocCur\", \"U_WELRILIO_DocNum\", \"U_WELRILIO_Amount\", \"U_WELRILIO_AmountS\", \"U_WELRILIO_InvType\", \"U_WELRILIO_Grouped\", \"U_WELRILIO_AccountF\", \"U_WELRILIO_DueDate\", \"U_WELRILIO_DocEntry\", \"U_WELRILIO_LineNum\", \"U_WELRILIO_PayMethCod\", \"U_WELRILIO_Charges\", \"U_WELRILIO_Finished\") " +
                        "VALUES ('1', '1', 1, 'S001', 'Supplier One', '2026101', '0008', '0000000000', '0100|CZ', '1000000005', 'CZ6501000000001000000005', 'EUR', '101', 150.5, 150.5, 'FA', 0, '2000145399/0800', '" + Tomorrow + "', 1, 1, 'PRIKAZ', '', 0)");
                // done starts as false, so the assert fails if the call inside Within never sets
                // it.
                bool done = false, soft;
                // The out value soft is not checked here. Only the returned success matters.
                ProgramHost.Within(() => done = h.B.CALLAZA_p_Bussiness.CALLAZA_m_CreateFileToBank("PRIKAZ", false, "PLN", "C03O", "1", "", out soft));
                Assert.True(done);
                // constant symbol, country of the partner's bank, charge code (empty), transfer type
                Assert.Contains(",008,CZ,,1,", File.ReadAllText(Directory.GetFiles(outDir).Single()));
            }
            DeleteDir(outDir);
        }

        [Fact]
        public void Two_documents_ticked_in_the_list_show_their_sum()
        {
            string outDir = NewDir("proposal");
            using (ProgramHost h = ProposalCompany(outDir))
            {
                // ProposedDocuments opens the proposal list, with both invoices as its two rows.
                SAPbouiCOM.Matrix m = ProposedDocuments(h);
                ProgramHost.Within(() =>
                {
                    // Clicking Col12 in rows 1 and 2 ticks both documents, and the ticked amounts
                    // are summed in CALLAZA_ESumar.
                    m.Columns.Item("Col12").Cells.Item(1).Click();
                    m.Columns.Item("Col12").Cells.Item(2).Click();
                });
                // 150.50 + 99.90 = 250.40. The value is parsed with InvariantCulture so the
                // decimal point does not depend on the machine's culture.
                Assert.Equal(250.4, double.Parse(((SAPbouiCOM.EditText)h.Form("CALLAZA_FDPLN").Items.Item("CALLAZA_ESumar").Specific).Value, System.Globalization.CultureInfo.InvariantCulture), 2);
            }
            DeleteDir(outDir);
        }

        [Fact]
        public void Proposal_filtered_by_one_supplier_group_offers_only_that_groups_documents()
        {
            string outDir = NewDir("proposal");
            using (ProgramHost h = ProposalCompany(outDir))
            {
                // the second supplier in a group of its own
                h.Query("INSERT INTO \"OCRG\" (\"GroupCode\", \"GroupName\", \"GroupType\") VALUES (102, 'Foreign', 'S')");
                h.Query("UPDATE \"OCRD\" SET \"GroupCode\" = 102 WHERE \"CardCode\" = 'S002'");
                // the group chosen in CALLAZA_FZCB (CALLAZA_BSkup) and confirmed
                OpenProposal(h, Tomorrow, f =>
                {
                    ProgramHost.Within(() => f.Items.Item("CALLAZA_BSkup").Click());
                    SAPbouiCOM.Form g = h.Form("CALLAZA_FZCB");
                    SAPbouiCOM.Matrix gm = (SAPbouiCOM.Matrix)g.Items.Item("CALLAZA_M").Specific;
                    // The group chooser lists two groups, and row 2 is expected to be the new
                    // group 102.
                    Assert.Equal(2, gm.RowCount);
                    ProgramHost.Within(() =>
                    {
                        // Ticking Col3 of row 2 and confirming with item "1" writes the chosen
                        // group's code into CALLAZA_ESkup.
                        gm.Columns.Item("Col3").Cells.Item(2).Click();
                        g.Items.Item("1").Click();
                    });
                    Assert.Equal("102", ((SAPbouiCOM.EditText)f.Items.Item("CALLAZA_ESkup").Specific).Value);
                });
                SAPbouiCOM.Form d = h.Form("CALLAZA_FDPLN");
                // With group 102 chosen, only S002's invoice is offered.
                Assert.Equal(1, ((SAPbouiCOM.Matrix)d.Items.Item("CALLAZA_MFakt").Specific).RowCount);
                Assert.Equal("S002", FirstPartner(d));
            }
            DeleteDir(outDir);
        }

        /// <summary>In the document list: all rows ticked and saved as a preliminary batch (confirmed).</summary>
        private static void SavePreliminary(ProgramHost h, SAPbouiCOM.Form f)
        {
            // Only the form h.Form finds open as CALLAZA_FDPLN is used. Saving through
            // CALLAZA_BPDS must close the document list, which the assert checks.
            SAPbouiCOM.Form d = h.Form("CALLAZA_FDPLN");
            TickAllAndConfirm(d, "CALLAZA_BPDS");
            Assert.DoesNotContain(h.App.Forms.Cast<SAPbouiCOM.Form>(), x => x.TypeEx == "CALLAZA_FDPLN");
        }

        /// <summary>The preliminary batch of the first row of CALLAZA_FZPP ticked and returned to the selection, which then opens the document list.</summary>
        private static SAPbouiCOM.Form Reload(ProgramHost h, SAPbouiCOM.Form f)
        {
            // CALLAZA_BPD on the selection form opens the list of preliminary batches. Exactly one
            // is expected, since each test starts a fresh company.
            ProgramHost.Within(() => f.Items.Item("CALLAZA_BPD").Click());
            SAPbouiCOM.Form z = h.Form("CALLAZA_FZPP");
            SAPbouiCOM.Matrix pm = (SAPbouiCOM.Matrix)z.Items.Item("CALLAZA_MPP").Specific;
            Assert.Equal(1, pm.RowCount);
            ProgramHost.Within(() =>
            {
                // Ticking Col2 of the batch and confirming with "1" loads its series into
                // CALLAZA_EPD and its date into CALLAZA_EDSpl.
                pm.Columns.Item("Col2").Cells.Item(1).Click();
                z.Items.Item("1").Click();
            });
            // the selection takes the batch's method, currency and date
            Assert.Equal("1", ((SAPbouiCOM.EditText)f.Items.Item("CALLAZA_EPD").Specific).Value);
            Assert.Equal(Tomorrow, ((SAPbouiCOM.EditText)f.Items.Item("CALLAZA_EDSpl").Specific).Value);
            // The list opened for a reloaded batch holds both of its documents. Saving it as
            // preliminary again is disabled, because the batch already is one.
            ProgramHost.Within(() => f.Items.Item("3").Click());
            SAPbouiCOM.Form d = h.Form("CALLAZA_FDPLN");
            Assert.Equal(2, ((SAPbouiCOM.Matrix)d.Items.Item("CALLAZA_MFakt").Specific).RowCount);
            Assert.False(d.Items.Item("CALLAZA_BPDS").Enabled);
            return d;
        }

        [Fact]
        public void Preliminary_batch_is_saved_reloaded_from_its_list_deleted_or_paid()
        {
            string outDir = NewDir("proposal");
            using (ProgramHost h = ProposalCompany(outDir))
            {
                // saved as preliminary (status 8): no file, no document marked
                SAPbouiCOM.Form f = OpenProposal(h, Tomorrow);
                // Saving as preliminary stores status 8 rows only. No file is written and no
                // invoice gets a BAmP amount.
                SavePreliminary(h, f);
                Assert.Equal(2, Count(h, "\"U_WELRILIO_Series\" = 1 AND \"U_WELRILIO_Finished\" = 8"));
                Assert.Empty(Directory.GetFiles(outDir));
                Assert.Equal(0, PaymentTestData.Count(h, "OPCH", "\"U_WELRILIO_BAmP\" > 0"));

                // its detail opens from the list by double-click, and a row's link arrow opens the client's A/P invoice
                ProgramHost.Within(() => f.Items.Item("CALLAZA_BPD").Click());
                SAPbouiCOM.Form z = h.Form("CALLAZA_FZPP");
                // Double-clicking Col1 of the preliminary batch opens the same detail form
                // CALLAZA_FDPPLN that the batch overview uses.
                ProgramHost.Within(() => ((SAPbouiCOM.Matrix)z.Items.Item("CALLAZA_MPP").Specific).Columns.Item("Col1").Cells.Item(1).Click(SAPbouiCOM.BoCellClickType.ct_Double));
                SAPbouiCOM.Form dd = h.Form("CALLAZA_FDPPLN");
                SAPbouiCOM.Matrix dm = (SAPbouiCOM.Matrix)dd.Items.Item("CALLAZA_MPLN1").Specific;
                Assert.Equal(2, dm.RowCount);
                // The link cell's value combines the document's type and number, so ct_Linked
                // opens A/P invoice 101 in the client's form 141.
                Assert.Equal("FA-101|1", ((SAPbouiCOM.EditText)dm.Columns.Item("Col6").Cells.Item(1).Specific).Value);
                ProgramHost.Within(() => dm.Columns.Item("Col6").Cells.Item(1).Click(SAPbouiCOM.BoCellClickType.ct_Linked));
                SAPbouiCOM.Form inv = h.Form("141");
                Assert.Equal("101", ((SAPbouiCOM.EditText)inv.Items.Item("8").Specific).Value);
                // The invoice, the detail and the batch list are closed before the reload, which
                // opens the batch list again.
                ProgramHost.Within(() => { inv.Close(); dd.Close(); z.Close(); });

                // reloaded and deleted
                SAPbouiCOM.Form d = Reload(h, f);
                ProgramHost.Within(() =>
                {
                    // The delete through CALLAZA_BPDC asks for confirmation. Answer 1 accepts it,
                    // and every row of the batch is removed.
                    SAPbouiCOM.Application.QueueMessageBoxAnswer(1);
                    d.Items.Item("CALLAZA_BPDC").Click();
                });
                Assert.Equal(0, Count(h, "1 = 1"));

                // saved again, reloaded and paid: its rows become the finished batch and the file holds both payments
                ProgramHost.Within(() =>
                {
                    ((SAPbouiCOM.EditText)f.Items.Item("CALLAZA_EDSpl").Specific).Value = Tomorrow;
                    // The selection is run again with the date so that the document list is open
                    // for SavePreliminary, which looks it up by form type.
                    f.Items.Item("3").Click();
                });
                SavePreliminary(h, f);
                d = Reload(h, f);
                ProgramHost.Within(() =>
                {
                    SAPbouiCOM.Application.QueueMessageBoxAnswer(1);
                    // Confirming a reloaded batch with "3" pays it. After the delete, series 1 is
                    // free and used again, and the status 8 rows become status 1 rows.
                    d.Items.Item("3").Click();
                });
                Assert.Equal(2, Count(h, "\"U_WELRILIO_Series\" = 1 AND \"U_WELRILIO_Finished\" = 1"));
                Assert.Equal(0, Count(h, "\"U_WELRILIO_Finished\" = 8"));
                string text = File.ReadAllText(Directory.GetFiles(outDir).Single());
                // The file holds both payments in cents, as in the first test.
                Assert.Contains("1000000005 15050 ", text);
                Assert.Contains("1000000013 9990 ", text);
            }
            DeleteDir(outDir);
        }

        [Fact]
        public void Payment_date_in_the_past_is_refused_grouped_payments_are_one_per_partner_in_every_format()
        {
            string outDir = NewDir("proposal");
            using (ProgramHost h = ProposalCompany(outDir))
            {
                // a company with branches; the third invoice (of the first supplier) is of the first branch, the others of the second
                h.Query("UPDATE \"OADM\" SET \"MltpBrnchs\" = 'Y'");
                h.Query("INSERT INTO \"OBPL\" (\"BPLId\", \"BPLName\", \"Disabled\", \"MainBPL\") VALUES (1, 'Main', 'N', 'Y'), (2, 'East', 'N', 'N')");
                // Invoice 3 of S001, 20.00, is put in branch 1, and invoices 1 and 2 are moved to
                // branch 2.
                Invoice(h, 3, "S001", 20, 1);
                h.Query("UPDATE \"OPCH\" SET \"BPLId\" = 2 WHERE \"DocEntry\" < 3");
                // a payment date before today: the selection refuses it and no document list opens
                int from = ProgramHost.Output.ToString().Length;
                // A payment date of yesterday is refused. Substring(from) below keeps only the
                // messages of this attempt.
                OpenProposal(h, DateTime.Today.AddDays(-1).ToString("yyyyMMdd"));
                Assert.Contains("The payment date is before the current date.", ProgramHost.Output.ToString().Substring(from));
                Assert.DoesNotContain(h.App.Forms.Cast<SAPbouiCOM.Form>(), x => x.TypeEx == "CALLAZA_FDPLN");

                // branches chosen in CALLAZA_FZPOB (CALLAZA_BPob): only the documents of the first branch are offered
                SAPbouiCOM.Form f = h.Form("CALLAZA_FVPLN");
                ProgramHost.Within(() => f.Items.Item("CALLAZA_BPob").Click());
                SAPbouiCOM.Form b = h.Form("CALLAZA_FZPOB");
                SAPbouiCOM.Matrix bm = (SAPbouiCOM.Matrix)b.Items.Item("CALLAZA_M").Specific;
                // The branch chooser lists both branches. Ticking Col7 of row 1 and confirming
                // with CALLAZA_B1 writes branch 1 into CALLAZA_EPob.
                Assert.Equal(2, bm.RowCount);
                ProgramHost.Within(() =>
                {
                    bm.Columns.Item("Col7").Cells.Item(1).Click();
                    b.Items.Item("CALLAZA_B1").Click();
                });
                Assert.Equal("1", ((SAPbouiCOM.EditText)f.Items.Item("CALLAZA_EPob").Specific).Value);
                ProgramHost.Within(() =>
                {
                    ((SAPbouiCOM.EditText)f.Items.Item("CALLAZA_EDSpl").Specific).Value = Tomorrow;
                    f.Items.Item("3").Click();
                });
                SAPbouiCOM.Form d = h.Form("CALLAZA_FDPLN");
                // With branch 1 chosen, only invoice 3 is offered.
                Assert.Equal(1, ((SAPbouiCOM.Matrix)d.Items.Item("CALLAZA_MFakt").Specific).RowCount);
                // Item "4" closes the document list. After the CALLAZA_HPob click, the next run
                // covers all three invoices, as the count of three batch rows below shows.
                ProgramHost.Within(() => { d.Items.Item("4").Click(); f.Items.Item("CALLAZA_HPob").Click(); });

                // grouped per partner: the second invoice of the first supplier joins its payment in one ABO payment with the batch's advice number
                ProgramHost.Within(() =>
                {
                    // CALLAZA_HGrp groups the payments per partner and CALLAZA_HPA turns on
                    // payment advices. The date is set again before the list is opened.
                    f.Items.Item("CALLAZA_HGrp").Click();
                    f.Items.Item("CALLAZA_HPA").Click();
                    ((SAPbouiCOM.EditText)f.Items.Item("CALLAZA_EDSpl").Specific).Value = Tomorrow;
                    f.Items.Item("3").Click();
                });
                d = h.Form("CALLAZA_FDPLN");
                TickAllAndConfirm(d);
                string abo = File.ReadAllText(Directory.GetFiles(outDir).Single());
                // S001's two invoices, 150.50 + 20.00 = 170.50, become one payment of 17050. The
                // batch's advice number 0000000001 stands where the variable symbol was.
                Assert.Contains("1000000005 17050 0000000001 000100", abo);
                Assert.Contains("1000000013 9990 0000000001 000300", abo);
                // All three documents stay separate batch rows of series 1, each marked Grouped
                // and Finished.
                Assert.Equal(3, Count(h, "\"U_WELRILIO_Series\" = 1 AND \"U_WELRILIO_Grouped\" = 1 AND \"U_WELRILIO_Finished\" = 1"));
                // with payment advices chosen, one advice per partner of the batch is exported by the report viewer
                AssertAdvices(h);

                // the same grouped batch written by each format of CALLAZA_m_CreateFileToBank: one payment of the first supplier per file
                int series = 1;
                // 24 formats are each run on their own copy of the batch, so series runs from 2 to
                // 25.
                foreach (string format in new[] { "A01O", "K01O", "G01O", "V01O", "M01O", "M03O", "C01O", "D01O", "G02O", "G03O", "G04O", "V02O", "C02O", "D02O", "C03O", "S01O", "S02O", "C06O", "C07O", "S03O", "M02O", "M04O", "C04O", "C05O" })
                {
                    series++;
                    // Every OPCH row is copied as an unfinished, grouped batch row of this series.
                    // Code is series * 10 + DocEntry, for example 21, 22 and 23 for series 2, so
                    // codes stay unique while DocEntry is below 10.
                    h.Query("INSERT INTO \"@WELRILIO_BABO1\" (\"Code\", \"Name\", \"U_WELRILIO_Series\", \"U_WELRILIO_CardCode\", \"U_WELRILIO_CardName\", \"U_WELRILIO_VarSym\", \"U_WELRILIO_ConsSym\", \"U_WELRILIO_SpecSym\", \"U_WELRILIO_BankCode\", \"U_WELRILIO_Account\", \"U_WELRILIO_IBAN\", \"U_WELRILIO_DocCur\", \"U_WELRILIO_DocNum\", \"U_WELRILIO_Amount\", \"U_WELRILIO_AmountS\", \"U_WELRILIO_InvType\", \"U_WELRILIO_Grouped\", \"U_WELRILIO_AccountF\", \"U_WELRILIO_DueDate\", \"U_WELRILIO_DocEntry\", \"U_WELRILIO_LineNum\", \"U_WELRILIO_PayMethCod\", \"U_WELRILIO_Charges\", \"U_WELRILIO_Finished\") " +
                            "SELECT CAST(" + (series * 10) + " + \"DocEntry\" AS VARCHAR(20)), CAST(" + (series * 10) + " + \"DocEntry\" AS VARCHAR(20)), " + series + ", \"CardCode\", \"CardName\", \"NumAtCard\", '0008', '0000000000', " +
                            "CASE \"CardCode\" WHEN 'S001' THEN '0100|CZ' ELSE '0300|CZ' END, CASE \"CardCode\" WHEN 'S001' THEN '1000000005' ELSE '1000000013' END, CASE \"CardCode\" WHEN 'S001' THEN 'CZ6501000000001000000005' ELSE 'CZ3803000000001000000013' END, 'EUR', CAST(\"DocNum\" AS VARCHAR(20)), \"DocTotal\", \"DocTotal\", 'FA', 1, '2000145399/0800', '" + Tomorrow + "', \"DocEntry\", 1, 'PRIKAZ', 'SHA', 0 FROM \"OPCH\"");
                    int before = Directory.GetFiles(outDir).Length;
                    bool done = false, soft;
                    // The call runs directly on the business object with the format and series as
                    // strings. The second argument is true here and false in the single-payment
                    // CDF test.
                    ProgramHost.Within(() => done = h.B.CALLAZA_p_Bussiness.CALLAZA_m_CreateFileToBank("PRIKAZ", true, "PLN", format, series.ToString(), "", out soft));
                    // On failure, the message shows the format and the last 800 characters of the
                    // output, or all of it when shorter.
                    Assert.True(done, format + ProgramHost.Output.ToString().Substring(Math.Max(0, ProgramHost.Output.ToString().Length - 800)));
                    // The newest file by write time is the one just written, and the count check
                    // below requires exactly one new file per format.
                    string file = Directory.GetFiles(outDir).OrderBy(File.GetLastWriteTimeUtc).Last();
                    Assert.Equal(before + 1, Directory.GetFiles(outDir).Length);
                    string text = File.ReadAllText(file);
                    // Splitting on S001's account gives 2 parts only when the account appears
                    // exactly once, which means S001's two invoices were written as one payment.
                    Assert.True(text.Split(new[] { "1000000005" }, StringSplitOptions.None).Length == 2, format + ": " + text);
                    Assert.Contains("1000000013", text);
                }
                // an unknown format writes nothing
                bool unknown = true, soft2;
                // unknown starts as true, so a false result can only come from the call itself.
                ProgramHost.Within(() => unknown = h.B.CALLAZA_p_Bussiness.CALLAZA_m_CreateFileToBank("PRIKAZ", true, "PLN", "X99O", "1", "", out soft2));
                Assert.False(unknown);
                // The whole output is searched, since the message is unique to an unknown format.
                Assert.Contains("Unknown bank file format.", ProgramHost.Output.ToString());
            }
            DeleteDir(outDir);
        }

        /// <summary>
        /// Returns the partner code in Col2 of the first row of the document list, which the tests
        /// use to see the current order.
        /// </summary>
        private static string FirstPartner(SAPbouiCOM.Form d)
        {
            SAPbouiCOM.Matrix m = (SAPbouiCOM.Matrix)d.Items.Item("CALLAZA_MFakt").Specific;
            return ((SAPbouiCOM.EditText)m.Columns.Item("Col2").Cells.Item(1).Specific).Value;
        }

        [Fact]
        public void Documents_are_sorted_in_the_sort_dialog_the_sorting_is_saved_by_name_and_chosen_again()
        {
            string outDir = NewDir("proposal");
            using (ProgramHost h = ProposalCompany(outDir))
            {
                OpenProposal(h, Tomorrow);
                SAPbouiCOM.Form d = h.Form("CALLAZA_FDPLN");
                // The list opens sorted by partner code, so S001 comes first.
                Assert.Equal("S001", FirstPartner(d));
                // a document's link arrow opens it in the client's form
                ProgramHost.Within(() => ((SAPbouiCOM.Matrix)d.Items.Item("CALLAZA_MFakt").Specific).Columns.Item("Col6").Cells.Item(1).Click(SAPbouiCOM.BoCellClickType.ct_Linked));
                SAPbouiCOM.Form inv = h.Form("141");
                Assert.Equal("101", ((SAPbouiCOM.EditText)inv.Items.Item("8").Specific).Value);
                ProgramHost.Within(() => inv.Close());
                // the client's sort menu opens the add-on's sort dialog: partner name descending
                ProgramHost.Within(() => h.App.ActivateMenuItem("4869"));
                SAPbouiCOM.Form s = h.Form("CALLAZA_FD996");
                SAPbouiCOM.Matrix sm = (SAPbouiCOM.Matrix)s.Items.Item("CALLAZA_M3").Specific;
                ProgramHost.Within(() =>
                {
                    ((SAPbouiCOM.ComboBox)sm.Columns.Item("Col1").Cells.Item(1).Specific).Select("Col3", SAPbouiCOM.BoSearchKey.psk_ByValue);
                    ((SAPbouiCOM.ComboBox)sm.Columns.Item("Col2").Cells.Item(1).Specific).Select("2", SAPbouiCOM.BoSearchKey.psk_ByValue);
                    s.Items.Item("5").Click();
                });
                Assert.Equal("S002", FirstPartner(d));
                // saved under a name given in CALLAZA_FDGET (pane 3), offered in the document list's sorting combo
                ProgramHost.Within(() => s.Items.Item("6").Click());
                SAPbouiCOM.Form g = h.Form("CALLAZA_FDGET");
                Assert.Equal(3, g.PaneLevel);
                ProgramHost.Within(() =>
                {
                    ((SAPbouiCOM.EditText)g.Items.Item("CALLAZA_ESort").Specific).Value = "By name";
                    g.Items.Item("CALLAZA_BDO").Click();
                });
                DataTable srt = h.Query("SELECT \"U_CALLAZA_NAME\", \"U_CALLAZA_COLS\", \"U_CALLAZA_FORM\" FROM \"@CALLAZA_XXSRT\"");
                Assert.Equal(1, srt.Rows.Count);
                Assert.Equal("By name", srt.Rows[0][0].ToString());
                // The dialog's Col3 is saved as the query column "S_Nazov" with DESC. The same SQL
                // text is the combo's value for the sorting.
                Assert.Equal("\"S_Nazov\" DESC", srt.Rows[0][1].ToString());
                SAPbouiCOM.ComboBox srtCombo = (SAPbouiCOM.ComboBox)d.Items.Item("CALLAZA_CSrt").Specific;
                Assert.Contains(srtCombo.ValidValues.Cast<SAPbouiCOM.ValidValue>(), v => v.Description == "By name");
                // the default sorting chosen again in the combo, then the saved one
                ProgramHost.Within(() => srtCombo.Select("\"S_Kod\" ASC", SAPbouiCOM.BoSearchKey.psk_ByValue));
                Assert.Equal("S001", FirstPartner(d));
                ProgramHost.Within(() => srtCombo.Select("By name", SAPbouiCOM.BoSearchKey.psk_ByDescription));
                Assert.Equal("S002", FirstPartner(d));
                // the saved sortings (CALLAZA_BSrt, CALLAZA_FDSRTT): made the default, then deleted
                ProgramHost.Within(() => d.Items.Item("CALLAZA_BSrt").Click());
                SAPbouiCOM.Form t = h.Form("CALLAZA_FDSRTT");
                SAPbouiCOM.Matrix tm = (SAPbouiCOM.Matrix)t.Items.Item("CALLAZA_MSort").Specific;
                Assert.Equal(1, tm.RowCount);
                ProgramHost.Within(() =>
                {
                    // The management list CALLAZA_FDSRTT acts on the selected row. Selecting row 1
                    // and pressing CALLAZA_BDflt sets U_CALLAZA_DFLT to 'Y'.
                    tm.SelectRow(1, true, false);
                    t.Items.Item("CALLAZA_BDflt").Click();
                });
                Assert.Equal("Y", h.Query("SELECT \"U_CALLAZA_DFLT\" FROM \"@CALLAZA_XXSRT\"").Rows[0][0].ToString());
                ProgramHost.Within(() =>
                {
                    tm.SelectRow(1, true, false);
                    // The delete asks for confirmation. Answer 1 removes the row and its entry in
                    // the document list's combo.
                    SAPbouiCOM.Application.QueueMessageBoxAnswer(1);
                    t.Items.Item("CALLAZA_BDel").Click();
                    t.Close();
                });
                Assert.Equal(0, h.Query("SELECT * FROM \"@CALLAZA_XXSRT\"").Rows.Count);
                Assert.DoesNotContain(srtCombo.ValidValues.Cast<SAPbouiCOM.ValidValue>(), v => v.Description == "By name");
                // a rename refused by the name of another sorting, typed again in the same cell, renames the same sorting
                h.Query("INSERT INTO \"@CALLAZA_XXSRT\" (\"Code\", \"Name\", \"U_CALLAZA_FORM\", \"U_CALLAZA_NAME\", \"U_CALLAZA_COLS\", \"U_CALLAZA_DESC\", \"U_CALLAZA_USER\", \"U_CALLAZA_ALL\", \"U_CALLAZA_DFLT\") "
                    + "VALUES ('1', '1', '" + srt.Rows[0][2] + "', 'By name', '\"S_Nazov\" DESC', '', '', 'Y', 'N'), ('2', '2', '" + srt.Rows[0][2] + "', 'Other', '\"S_Kod\" DESC', '', '', 'Y', 'N')");
                ProgramHost.Within(() => d.Items.Item("CALLAZA_BSrt").Click());
                t = h.Form("CALLAZA_FDSRTT");
                tm = (SAPbouiCOM.Matrix)t.Items.Item("CALLAZA_MSort").Specific;
                ProgramHost.Within(() =>
                {
                    tm.SelectRow(1, true, false);
                    // CALLAZA_BRen makes the name cell editable. Typing 'Other', which is the name
                    // of sorting 2, is refused with a message.
                    t.Items.Item("CALLAZA_BRen").Click();
                    ((SAPbouiCOM.EditText)tm.Columns.Item("Col2").Cells.Item(1).Specific).Value = "Other";
                });
                Assert.Contains("A sorting named 'Other' already exists.", ProgramHost.Output.ToString());
                ProgramHost.Within(() => ((SAPbouiCOM.EditText)tm.Columns.Item("Col2").Cells.Item(1).Specific).Value = "Renamed");
                // Typing 'Renamed' in the same cell renames sorting 1. Sorting 2 keeps its name.
                Assert.Equal(new[] { "1 Renamed", "2 Other" }, h.Query("SELECT \"Code\", \"U_CALLAZA_NAME\" FROM \"@CALLAZA_XXSRT\" ORDER BY \"Code\"").Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1]));
            }
            DeleteDir(outDir);
        }
    }
}

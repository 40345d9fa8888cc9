using System;
using System.Linq;
using Xunit;
using static CALLAZA.Tests.PaymentTestData;

namespace CALLAZA.Tests
{
    /// <summary>The payment batch overview (menu CALLAZA_KB_PrehlPlatNavrh: CALLAZA_FVPPLN, CALLAZA_FZPPLN, CALLAZA_FDPPLN)
    /// and the payment-order history of a document (right-click menu 1296 on U_WELRILIO_BAmP of a client document form).</summary>
    [Collection("program")]
    public class PaymentBatchTests
    {
        /// <summary>
        /// The company of the payment proposal tests (<see cref="PaymentTestData.ProposalCompany"/>) and one batch paid through the proposal
        /// (menu CALLAZA_KB_PlatNavrh, all documents, OK): batch 1 with both invoices.
        /// </summary>
        private static ProgramHost PaidBatch(string outDir)
        {
            ProgramHost h = ProposalCompany(outDir);
            Assert.Equal(2, ProposedDocuments(h).RowCount);
            TickAllAndConfirm(h.Form("CALLAZA_FDPLN"));
            Assert.Equal("1", h.Query("SELECT MIN(\"U_WELRILIO_Finished\") FROM \"@WELRILIO_BABO1\"").Rows[0][0].ToString());
            return h;
        }

        /// <summary>The overview from its menu for the payment method, with one of its options (CALLAZA_O, CALLAZA_OP, CALLAZA_OS): the batch list.</summary>
        private static SAPbouiCOM.Form Overview(ProgramHost h, string option)
        {
            h.OpenMenu("CALLAZA_KB_PrehlPlatNavrh");
            SAPbouiCOM.Form f = h.Form("CALLAZA_FVPPLN");
            ProgramHost.Within(() =>
            {
                ((SAPbouiCOM.ComboBox)f.Items.Item("CALLAZA_CMET").Specific).Select("PRIKAZ", SAPbouiCOM.BoSearchKey.psk_ByValue);
                f.Items.Item(option).Click();
                f.Items.Item("3").Click();
            });
            return h.Form("CALLAZA_FZPPLN");
        }

        private static string Cell(SAPbouiCOM.Matrix m, string col, int row) { return ((SAPbouiCOM.EditText)m.Columns.Item(col).Cells.Item(row).Specific).Value; }

        [Fact]
        public void Overview_lists_the_batch_shows_its_lines_and_its_storno_offers_the_documents_again()
        {
            string outDir = NewDir("batch");
            using (ProgramHost h = PaidBatch(outDir))
            {
                // the batches sent to the bank: batch 1, two rows, its total
                SAPbouiCOM.Form z = Overview(h, "CALLAZA_O");
                SAPbouiCOM.Matrix m = (SAPbouiCOM.Matrix)z.Items.Item("CALLAZA_MPLN").Specific;
                Assert.Equal(1, m.RowCount);
                Assert.Equal("1", Cell(m, "Col3", 1));
                Assert.Equal("2", Cell(m, "Col5", 1));
                Assert.Equal(250.4, double.Parse(Cell(m, "Col6", 1), System.Globalization.CultureInfo.InvariantCulture), 2);

                // double-click: the batch's lines with the documents they pay
                ProgramHost.Within(() => m.Columns.Item("Col3").Cells.Item(1).Click(SAPbouiCOM.BoCellClickType.ct_Double));
                SAPbouiCOM.Matrix l = (SAPbouiCOM.Matrix)h.Form("CALLAZA_FDPPLN").Items.Item("CALLAZA_MPLN1").Specific;
                Assert.Equal(2, l.RowCount);
                Assert.Equal("S001", Cell(l, "Col2", 1));
                Assert.Equal("FA", Cell(l, "Col6", 1).Substring(0, 2));
                Assert.Equal("1", Cell(l, "Col6_1", 1));
                // its document link opens the A/P invoice it pays
                ProgramHost.Within(() => l.Columns.Item("Col6").Cells.Item(1).Click(SAPbouiCOM.BoCellClickType.ct_Linked));
                Assert.Equal("101", ((SAPbouiCOM.EditText)h.Form("141").Items.Item("8").Specific).Value);

                // storno of the chosen batch (confirmed): the marks are cleared, the batch is cancelled and listed as such
                int from = ProgramHost.Output.ToString().Length;
                ProgramHost.Within(() =>
                {
                    m.Columns.Item("Col0").Cells.Item(1).Click();
                    SAPbouiCOM.Application.QueueMessageBoxAnswer(1);
                    z.Items.Item("CALLAZA_BS").Click();
                });
                Assert.True(Since(from).Contains("The batch was cancelled."), Since(from));
                Assert.Equal(0, m.RowCount);
                Assert.Equal(2, Count(h, "@WELRILIO_BABO1", "\"U_WELRILIO_Series\" = 1 AND \"U_WELRILIO_Finished\" = 9"));
                Assert.Equal(0, Count(h, "OPCH", "\"U_WELRILIO_BAmP\" <> 0"));
                z = Overview(h, "CALLAZA_OS");
                Assert.Equal(1, ((SAPbouiCOM.Matrix)z.Items.Item("CALLAZA_MPLN").Specific).RowCount);
                Assert.False(z.Items.Item("CALLAZA_BS").Enabled);

                // the next proposal offers both documents again
                Assert.Equal(2, ProposedDocuments(h).RowCount);
            }
            DeleteDir(outDir);
        }

        [Fact]
        public void Overview_needs_a_criterion_and_a_chosen_batch_storno_can_be_declined_order_reprinted_advices_only_of_a_grouped_batch()
        {
            string outDir = NewDir("batch");
            using (ProgramHost h = PaidBatch(outDir))
            {
                // no criterion at all: refused, no list
                h.OpenMenu("CALLAZA_KB_PrehlPlatNavrh");
                int from = ProgramHost.Output.ToString().Length;
                ProgramHost.Within(() => h.Form("CALLAZA_FVPPLN").Items.Item("3").Click());
                Assert.Contains("Fill in at least one of", Since(from));
                Assert.DoesNotContain(h.App.Forms.Cast<SAPbouiCOM.Form>(), x => x.TypeEx == "CALLAZA_FZPPLN");

                // the criteria date of creation, batch and bank file narrow the list
                foreach (var c in new[] { Tuple.Create("CALLAZA_EDAT", DateTime.Today.ToString("yyyyMMdd"), 1), Tuple.Create("CALLAZA_EDAT", Tomorrow, 0),
                    Tuple.Create("CALLAZA_ESER", "1", 1), Tuple.Create("CALLAZA_ESER", "2", 0), Tuple.Create("CALLAZA_EOUTF", "x.txt", 0) })
                {
                    h.OpenMenu("CALLAZA_KB_PrehlPlatNavrh");
                    SAPbouiCOM.Form v = h.Form("CALLAZA_FVPPLN");
                    ProgramHost.Within(() =>
                    {
                        ((SAPbouiCOM.EditText)v.Items.Item(c.Item1).Specific).Value = c.Item2;
                        v.Items.Item("3").Click();
                    });
                    Assert.True(c.Item3 == ((SAPbouiCOM.Matrix)h.Form("CALLAZA_FZPPLN").Items.Item("CALLAZA_MPLN").Specific).RowCount, c.Item1 + " " + c.Item2);
                }

                // the buttons of the list without a chosen batch
                SAPbouiCOM.Form z = Overview(h, "CALLAZA_O");
                SAPbouiCOM.Matrix m = (SAPbouiCOM.Matrix)z.Items.Item("CALLAZA_MPLN").Specific;
                foreach (string b in new[] { "CALLAZA_BT", "CALLAZA_BTA", "CALLAZA_BS" })
                {
                    from = ProgramHost.Output.ToString().Length;
                    ProgramHost.Within(() => z.Items.Item(b).Click());
                    Assert.Contains("Choose a batch first", Since(from));
                }

                // the batch chosen: storno declined changes nothing; advices of a batch not grouped per partner are refused
                from = ProgramHost.Output.ToString().Length;
                ProgramHost.Within(() =>
                {
                    m.Columns.Item("Col0").Cells.Item(1).Click();
                    SAPbouiCOM.Application.QueueMessageBoxAnswer(2);
                    z.Items.Item("CALLAZA_BS").Click();
                    z.Items.Item("CALLAZA_BTA").Click();
                });
                Assert.DoesNotContain("The batch was cancelled.", Since(from));
                Assert.Contains("Payment advices exist only for a batch grouped per partner.", Since(from));
                Assert.Equal(2, Count(h, "@WELRILIO_BABO1", "\"U_WELRILIO_Finished\" = 1"));
                Assert.Equal(2, Count(h, "OPCH", "\"U_WELRILIO_BAmP\" > 0"));

                // the payment order printed again: the report viewer shows PrikazT (payment type T of the method) for the batch
                ProgramHost.Within(() => z.Items.Item("CALLAZA_BT").Click());
                System.Windows.Forms.Form viewer = null;
                for (int i = 0; i < 100 && viewer == null; i++)
                {
                    System.Threading.Thread.Sleep(100);
                    try { viewer = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().FirstOrDefault(f => f.Name == "PrikazT"); } catch (InvalidOperationException) { }
                }
                Assert.NotNull(viewer);
                var rpt = (CrystalDecisions.CrystalReports.Engine.ReportDocument)viewer.Controls.OfType<CrystalDecisions.Windows.Forms.CrystalReportViewer>().Single().ReportSource;
                Assert.Equal("1", ((CrystalDecisions.Shared.ParameterDiscreteValue)rpt.ParameterFields["Series"].CurrentValues.Cast<object>().Single()).Value.ToString());
                viewer.BeginInvoke((Action)viewer.Close);

                // a grouped batch: its advices exported again, one per partner
                h.Query("UPDATE \"@WELRILIO_BABO1\" SET \"U_WELRILIO_Grouped\" = 1");
                z = Overview(h, "CALLAZA_O");
                m = (SAPbouiCOM.Matrix)z.Items.Item("CALLAZA_MPLN").Specific;
                Assert.Equal("Y", Cell(m, "Col9", 1));
                ProgramHost.Within(() =>
                {
                    m.Columns.Item("Col0").Cells.Item(1).Click();
                    z.Items.Item("CALLAZA_BTA").Click();
                });
                AssertAdvices(h);
            }
            DeleteDir(outDir);
        }

        /// <summary>The user right-clicks the field U_WELRILIO_BAmP of the A/P invoice's UDF side form and picks menu 1296: what the program printed.</summary>
        private static string History(ProgramHost h, SAPbouiCOM.Form udf)
        {
            int from = ProgramHost.Output.ToString().Length;
            ProgramHost.Within(() =>
            {
                udf.Select();
                h.App.PlayRightClick(udf.UniqueID, "U_WELRILIO_BAmP", "", -1, "1296");
            });
            return Since(from);
        }

        [Fact]
        public void History_of_a_paid_invoice_names_its_batch_an_unpaid_one_shows_nothing_a_cancelled_batch_is_named_so()
        {
            string outDir = NewDir("batch");
            using (ProgramHost h = PaidBatch(outDir))
            {
                Invoice(h, 3, "S001", 20);
                // the A/P invoice from the client's menu shows the first invoice; its UDF side form shows the same record
                ProgramHost.Within(() => h.App.ActivateMenuItem("2308"));
                SAPbouiCOM.Form inv = h.Form("141");
                SAPbouiCOM.Form udf = h.Form("-141");
                Assert.Equal("101", ((SAPbouiCOM.EditText)inv.Items.Item("8").Specific).Value);

                string paid = History(h, udf);
                Assert.Contains("[MessageBox] ", paid);
                Assert.Contains("Payment order 1", paid);
                Assert.Matches("150[.,]50", paid);

                // the unpaid third invoice: no batch, no message
                ProgramHost.Within(() => { inv.Select(); h.App.ActivateMenuItem("1291"); });
                Assert.Equal("103", ((SAPbouiCOM.EditText)inv.Items.Item("8").Specific).Value);
                Assert.DoesNotContain("[MessageBox]", History(h, udf));

                // the batch cancelled in the overview: the first invoice's history names it as cancelled
                SAPbouiCOM.Form z = Overview(h, "CALLAZA_O");
                ProgramHost.Within(() =>
                {
                    ((SAPbouiCOM.Matrix)z.Items.Item("CALLAZA_MPLN").Specific).Columns.Item("Col0").Cells.Item(1).Click();
                    SAPbouiCOM.Application.QueueMessageBoxAnswer(1);
                    z.Items.Item("CALLAZA_BS").Click();
                    inv.Select();
                    h.App.ActivateMenuItem("1290");
                });
                Assert.Equal("101", ((SAPbouiCOM.EditText)inv.Items.Item("8").Specific).Value);
                Assert.Contains("Cancelled payment order 1", History(h, udf));
            }
            DeleteDir(outDir);
        }
    }
}

using System;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;
using static CALLAZA.Tests.PaymentTestData;

namespace CALLAZA.Tests
{
    /// <summary>The direct payment order (CALLAZA_FVPZP, CALLAZA_FDPZP) and payment orders from prepared payments (CALLAZA_FVPPL, CALLAZA_FDPPL) to the bank file.</summary>
    [Collection("program")]
    public class DirectAndPreparedPaymentTests
    {
        /// <summary>
        /// A company with settings of the segment (no payment advices), the banks, the payment method PRIKAZ with its bank-file settings
        /// and two suppliers with bank accounts; the program started again on it, module PLPR (and <paramref name="modul"/>) opened in memory.
        /// </summary>
        private static ProgramHost Company(string outDir, string modul = null)
        {
            ProgramHost h = ProgramHost.Activated();
            Settings(h, outDir, false);
            BankOrder(h, outDir);
            Bank(h, "0100", "Komercni banka", "CZ", 2, "KOMBCZPP");
            Bank(h, "0300", "CSOB", "CZ", 3, "CEKOCZPP");
            return modul == null ? Start(h) : Start(h, modul);
        }

        /// <summary>Opens the direct payment from its menu, chooses the method and the date and goes on to the payment lines.</summary>
        private static SAPbouiCOM.Form OpenDirectPayment(ProgramHost h)
        {
            h.OpenMenu("CALLAZA_KB_PriamaPlatba");
            SAPbouiCOM.Form f = h.Form("CALLAZA_FVPZP");
            ProgramHost.Within(() =>
            {
                ((SAPbouiCOM.ComboBox)f.Items.Item("CALLAZA_CMET").Specific).Select("PRIKAZ", SAPbouiCOM.BoSearchKey.psk_ByValue);
                ((SAPbouiCOM.EditText)f.Items.Item("CALLAZA_EDSPL").Specific).Value = Tomorrow;
                ((SAPbouiCOM.CheckBox)f.Items.Item("CALLAZA_HPRP").Specific).Checked = false;
                f.Items.Item("3").Click();
            });
            return h.Form("CALLAZA_FDPZP");
        }

        /// <summary>Fills one payment line: the partner chosen from the list (with his bank and account), the variable symbol and the amount.</summary>
        private static void Line(ProgramHost h, SAPbouiCOM.Form d, int row, string cardCode, string varSym, string amount, string listForm = null)
        {
            SAPbouiCOM.Matrix m = (SAPbouiCOM.Matrix)d.Items.Item("CALLAZA_MFAKT").Specific;
            ProgramHost.Within(() =>
            {
                h.App.PlayChooseFromList(d.UniqueID, "CALLAZA_MFAKT", "Col2", row, new[] { cardCode }, null, listForm);
                ((SAPbouiCOM.EditText)m.Columns.Item("Col5").Cells.Item(row).Specific).Value = varSym;
                ((SAPbouiCOM.EditText)m.Columns.Item("Col8").Cells.Item(row).Specific).Value = amount;
            });
        }

        [Fact]
        public void Direct_payment_from_its_menu_writes_the_bank_file_of_the_entered_lines()
        {
            string outDir = NewDir("payment");
            using (ProgramHost h = Company(outDir))
            {
                SAPbouiCOM.Form d = OpenDirectPayment(h);
                SAPbouiCOM.Matrix m = (SAPbouiCOM.Matrix)d.Items.Item("CALLAZA_MFAKT").Specific;
                Assert.Equal(1, m.RowCount);
                // the partner chosen in the client's list of partners (form 10001): its closing gives the next, empty line
                Line(h, d, 1, "S001", "2026101", "150.5", "10001");
                Assert.Equal("1000000005", ((SAPbouiCOM.EditText)m.Columns.Item("Col4").Cells.Item(1).Specific).Value);
                Assert.Equal(2, m.RowCount);
                Line(h, d, 2, "S002", "2026102", "99.9");
                // a line added through the right-click menu of the matrix, filled and deleted again through it
                ProgramHost.Within(() => h.App.PlayRightClick(d.UniqueID, "CALLAZA_MFAKT", "Col0", 2, "CALLAZA_1292"));
                Assert.Equal(3, m.RowCount);
                Line(h, d, 3, "S001", "2026109", "10");
                ProgramHost.Within(() =>
                {
                    m.Columns.Item("Col0").Cells.Item(3).Click();
                    SAPbouiCOM.Application.QueueMessageBoxAnswer(1);
                    h.App.PlayRightClick(d.UniqueID, "CALLAZA_MFAKT", "Col0", 3, "CALLAZA_1293");
                });
                Assert.Equal(2, m.RowCount);
                ProgramHost.Within(() =>
                {
                    SAPbouiCOM.Application.QueueMessageBoxAnswer(1);
                    d.Items.Item("3").Click();
                });
                // the ABO file (format A01 of the payment method): one payment per line with the partner's account and the amount in cents
                string text = File.ReadAllText(Directory.GetFiles(outDir).Single());
                Assert.Contains("1000000005 15050 0002026101 000100", text);
                Assert.Contains("1000000013 9990 0002026102 000300", text);
                Assert.DoesNotContain("0002026109", text);
                DataTable rows = h.Query("SELECT \"U_WELRILIO_Finished\", \"U_WELRILIO_InvType\", \"U_WELRILIO_Amount\" FROM \"@WELRILIO_BABO1\" ORDER BY \"Code\"");
                Assert.Equal(2, rows.Rows.Count);
                Assert.All(rows.Rows.Cast<DataRow>(), r => { Assert.Equal("1", r[0].ToString()); Assert.Equal("XX", r[1].ToString()); });
                Assert.DoesNotContain(h.App.Forms.Cast<SAPbouiCOM.Form>(), x => x.TypeEx == "CALLAZA_FDPZP");
            }
            DeleteDir(outDir);
        }

        [Fact]
        public void Prepared_payments_from_their_menu_go_to_the_bank_file_and_are_marked_done()
        {
            string outDir = NewDir("payment");
            using (ProgramHost h = Company(outDir, "PRIPRPL"))
            {
                Assert.Equal(1, Count(h, "OUDO", "\"Code\" = 'WELRILIO_BPPL' AND \"TableName\" = 'WELRILIO_BPPL'"));
                // two prepared payments as the client's form of the user object WELRILIO_BPPL saves them; one with a negative amount in orders that the selection corrects
                h.Query("INSERT INTO \"@WELRILIO_BPPL\" (\"Code\", \"Name\", \"U_WELRILIO_CardCode\", \"U_WELRILIO_CardName\", \"U_WELRILIO_BankCode\", \"U_WELRILIO_Account\", \"U_WELRILIO_VarSym\", \"U_WELRILIO_ConsSym\", \"U_WELRILIO_DocCur\", \"U_WELRILIO_DueDate\", \"U_WELRILIO_Amount\", \"U_WELRILIO_BAmP\") VALUES " +
                        "('1', '1', 'S001', 'Supplier One', '0100|CZ', '1000000005', '3001', '0308', 'EUR', '" + Tomorrow + "', 120.25, -5), " +
                        "('2', '2', 'S002', 'Supplier Two', '0300|CZ', '1000000013', '3002', '0308', 'EUR', '" + Tomorrow + "', 80, 0)");
                // the client's form of the prepared payments with the add-on's find and sort controls: the next row whose partner starts with the text
                SAPbouiCOM.Form u = null;
                ProgramHost.Within(() => u = h.App.OpenClientForm("WELRILIO_BPPL"));
                Assert.All(new[] { "CALLAZA_LFind", "CALLAZA_EFind", "CALLAZA_BFind", "CALLAZA_LFindX", "CALLAZA_BSortA", "CALLAZA_BSortD" }, x => Assert.True(u.Items.Item(x).Visible));
                SAPbouiCOM.Matrix um = (SAPbouiCOM.Matrix)u.Items.Item("3").Specific;
                ProgramHost.Within(() =>
                {
                    ((SAPbouiCOM.EditText)u.Items.Item("CALLAZA_EFind").Specific).Value = "s002";
                    um.SetCellFocus(1, 2);
                    u.Items.Item("CALLAZA_BFind").Click();
                });
                Assert.Equal(2, um.GetCellFocus().rowIndex);
                // sorted by the partner, descending ("Sort ▼"): the first row is the second partner's
                ProgramHost.Within(() => u.Items.Item("CALLAZA_BSortA").Click());
                Assert.Equal("S002", ((SAPbouiCOM.EditText)um.Columns.Item(2).Cells.Item(1).Specific).Value);
                ProgramHost.Within(() => u.Close());
                h.OpenMenu("CALLAZA_KB_PriprPlatby");
                SAPbouiCOM.Form f = h.Form("CALLAZA_FVPPL");
                Assert.Equal(0.0, Convert.ToDouble(h.Query("SELECT \"U_WELRILIO_BAmP\" FROM \"@WELRILIO_BPPL\" WHERE \"Code\" = '1'").Rows[0][0]));
                ProgramHost.Within(() =>
                {
                    ((SAPbouiCOM.ComboBox)f.Items.Item("CALLAZA_CMET").Specific).Select("PRIKAZ", SAPbouiCOM.BoSearchKey.psk_ByValue);
                    ((SAPbouiCOM.EditText)f.Items.Item("CALLAZA_EDSPL").Specific).Value = Tomorrow;
                    ((SAPbouiCOM.EditText)f.Items.Item("CALLAZA_EDSDO").Specific).Value = Tomorrow;
                    ((SAPbouiCOM.CheckBox)f.Items.Item("CALLAZA_HPRP").Specific).Checked = false;
                    ((SAPbouiCOM.CheckBox)f.Items.Item("CALLAZA_HPA").Specific).Checked = false;
                    f.Items.Item("3").Click();
                });
                SAPbouiCOM.Form d = h.Form("CALLAZA_FDPPL");
                SAPbouiCOM.Matrix m = (SAPbouiCOM.Matrix)d.Items.Item("CALLAZA_MFAKT").Specific;
                Assert.Equal(2, m.RowCount);
                TickAllAndConfirm(d);
                string text = File.ReadAllText(Directory.GetFiles(outDir).Single());
                Assert.Contains("1000000005 12025 0000003001 000100", text);
                Assert.Contains("1000000013 8000 0000003002 000300", text);
                // the prepared payments are marked done: their whole amount is in payment orders
                DataTable pp = h.Query("SELECT \"U_WELRILIO_BAmP\" FROM \"@WELRILIO_BPPL\" ORDER BY \"Code\"");
                Assert.Equal(120.25, Convert.ToDouble(pp.Rows[0][0]), 2);
                Assert.Equal(80.0, Convert.ToDouble(pp.Rows[1][0]), 2);
                Assert.Equal(2, Count(h, "@WELRILIO_BABO1", "\"U_WELRILIO_Finished\" = 1 AND \"U_WELRILIO_InvType\" = 'YY'"));
            }
            DeleteDir(outDir);
        }

        [Fact]
        public void Direct_payment_line_with_an_IBAN_not_in_the_register_is_reported_and_not_paid_when_refused()
        {
            string outDir = NewDir("payment");
            using (ProgramHost h = Company(outDir))
            {
                // a foreign-payment method (format G02, currency type Z); the partner's IBAN differs from the one the register of published accounts holds for his VAT number
                PaymentMethod(h, "ZAHR", "Foreign order", "0800", "2000145399", true, outDir, "G02;0800");
                Definition(h, 2, "G02", "Gemini", "0800", "Z");
                h.Query("UPDATE \"OCRD\" SET \"DflIBAN\" = 'CZ6501000000001000000005', \"LicTradNum\" = 'CZ12345678' WHERE \"CardCode\" = 'S001'");
                h.Query("INSERT INTO \"@CALLAZA_XXFSIBAN\" (\"Code\", \"Name\", \"U_CALLAZA_ICDPH\", \"U_CALLAZA_IBAN\", \"U_CALLAZA_DTA\") VALUES ('1', '1', 'CZ12345678', 'CZ5501000000002000000009', '" + DateTime.Today.ToString("yyyyMMdd") + "')");
                h.OpenMenu("CALLAZA_KB_PriamaPlatba");
                SAPbouiCOM.Form f = h.Form("CALLAZA_FVPZP");
                ProgramHost.Within(() =>
                {
                    ((SAPbouiCOM.ComboBox)f.Items.Item("CALLAZA_CMET").Specific).Select("ZAHR", SAPbouiCOM.BoSearchKey.psk_ByValue);
                    ((SAPbouiCOM.ComboBox)f.Items.Item("CALLAZA_CMEN").Specific).Select("USD", SAPbouiCOM.BoSearchKey.psk_ByValue);
                    ((SAPbouiCOM.EditText)f.Items.Item("CALLAZA_EDSPL").Specific).Value = Tomorrow;
                    f.Items.Item("3").Click();
                });
                SAPbouiCOM.Form d = h.Form("CALLAZA_FDPZP");
                SAPbouiCOM.Matrix m = (SAPbouiCOM.Matrix)d.Items.Item("CALLAZA_MFAKT").Specific;
                Line(h, d, 1, "S001", "2026101", "40");
                Assert.Equal("CZ6501000000001000000005", ((SAPbouiCOM.EditText)m.Columns.Item("Col4_1").Cells.Item(1).Specific).Value);
                int from = ProgramHost.Output.ToString().Length;
                ProgramHost.Within(() =>
                {
                    ((SAPbouiCOM.ComboBox)m.Columns.Item("Col9").Cells.Item(1).Specific).Select("SHA", SAPbouiCOM.BoSearchKey.psk_ByValue);
                    SAPbouiCOM.Application.QueueMessageBoxAnswer(2);
                    d.Items.Item("3").Click();
                });
                // the code's message names the register's date, the IBAN is marked red; the user refuses the orders: no batch, no file
                Assert.Contains("Some IBANs are not in the register of " + DateTime.Today.ToString("dd.MM.yyyy") + ".", Since(from));
                Assert.NotEqual(0, m.CommonSetting.GetCellFontColor(1, 6));
                Assert.Equal(0, Count(h, "@WELRILIO_BABO1", "1 = 1"));
                Assert.Empty(Directory.GetFiles(outDir));
            }
            DeleteDir(outDir);
        }
    }
}

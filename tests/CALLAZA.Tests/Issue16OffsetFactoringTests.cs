using System;
using DataTable = System.Data.DataTable;
using System.Linq;
using SAPbouiCOM;
using Xunit;

namespace CALLAZA.Tests
{
    /// <summary>Issue 16: offsets (module ZAP), factoring (module FAKTOR) and the report of returned factoring documents.</summary>
    [Collection("program")]
    public class Issue16OffsetFactoringTests
    {
        /// <summary>Two partners (a customer and a supplier) with one open journal line each, of opposite sign.</summary>
        private static void TwoPartnersWithOpenLines(ProgramHost h)
        {
            h.Query("INSERT INTO OCRD (CardCode, CardName, CardType, Address, Block, ZipCode, City, DebPayAcct) VALUES "
                + "('C1', 'Customer One', 'C', 'Main 1', 'Block A', '81101', 'Bratislava', '311000'), ('S1', 'Supplier One', 'S', 'Side 2', '', '01001', 'Zilina', '321000')");
            Journal(h, new[] { "C1", "604000" }, 120);
            Journal(h, new[] { "504000", "S1" }, 120);
        }

        /// <summary>A journal entry through the DI: the first line debits, the second credits (a card code or an account).</summary>
        private static void Journal(ProgramHost h, string[] lines, double amount)
        {
            var c = new TorneVoCOM.CompanyClass();
            c.SetSboLoginContext(h.Db);
            c.Connect();
            try
            {
                var je = (TorneVoCOM.JournalEntries)c.GetBusinessObject(TorneVoCOM.BoObjectTypes.oJournalEntries);
                je.Lines.ShortName = lines[0]; je.Lines.Debit = amount;
                je.Lines.Add();
                je.Lines.ShortName = lines[1]; je.Lines.Credit = amount;
                Assert.Equal(0, je.Add());
            }
            finally { c.Disconnect(); }
        }

        [Fact]
        public void Offset_from_the_reconciliation_of_two_partners_is_added_and_read_back()
        {
            using (ProgramHost h = ProgramHost.Activated())
            {
                TwoPartnersWithOpenLines(h);
                h.PermitModul("ZAP");
                ProgramHost.Within(() =>
                {
                    // the client's internal reconciliation: the partners, their open lines, both ticked and reconciled
                    h.App.ActivateMenuItem("9459");
                    Form sel = h.Form("120060803");
                    ((EditText)sel.Items.Item("120000008").Specific).Value = "C1";
                    ((EditText)sel.Items.Item("10000085").Specific).Value = "S1";
                    sel.Items.Item("120000001").Click();
                    Form rec = h.Form("120060805");
                    Assert.True(rec.Items.Cast<Item>().Any(i => i.UniqueID == "CALLAZA_BZAP"), "the add-on's offset button on the reconciliation form");
                    var m = (Matrix)rec.Items.Item("120000039").Specific;
                    Assert.Equal(2, m.RowCount);
                    m.Columns.Item("120000002").Cells.Item(1).Click();
                    m.Columns.Item("120000002").Cells.Item(2).Click();
                    rec.Items.Item("120000001").Click();
                    Assert.Equal(BoFormMode.fm_OK_MODE, rec.Mode);
                    // the offset of that reconciliation, prefilled from it, added with "1"
                    rec.Items.Item("CALLAZA_BZAP").Click();
                    Form zap = h.Form("CALLAZA_FDZAP");
                    Assert.Equal(BoFormMode.fm_ADD_MODE, zap.Mode);
                    Assert.Equal("C1", ((EditText)zap.Items.Item("CALLAZA_ECC").Specific).Value);
                    ((EditText)zap.Items.Item("CALLAZA_THRDT").Specific).Value = "Offset of receivable and payable";
                    zap.Items.Item("1").Click();
                    Assert.Equal(BoFormMode.fm_OK_MODE, zap.Mode);
                });
                DataTable recon = h.Query("SELECT ReconNum FROM OITR");
                Assert.Equal(1, recon.Rows.Count);
                DataTable doc = h.Query("SELECT DocNum, U_NumOsdh, U_CardCode, U_CardName, U_Address, U_HrdTxt FROM \"@WELRILIO_BZAPOCTY\"");
                Assert.Equal(1, doc.Rows.Count);
                Assert.Equal(recon.Rows[0][0].ToString(), doc.Rows[0]["U_NumOsdh"].ToString());
                Assert.Equal("C1", doc.Rows[0]["U_CardCode"]);
                Assert.Equal("Customer One", doc.Rows[0]["U_CardName"]);
                Assert.Equal("Main 1 Block A\r\n81101 Bratislava", doc.Rows[0]["U_Address"]);
                Assert.Equal("Offset of receivable and payable", doc.Rows[0]["U_HrdTxt"]);
                Assert.Equal(0.0, Convert.ToDouble(h.Query("SELECT SUM(BalDueDeb + BalDueCred) FROM JDT1 WHERE ShortName IN ('C1', 'S1')").Rows[0][0]));
            }
        }
    }
}

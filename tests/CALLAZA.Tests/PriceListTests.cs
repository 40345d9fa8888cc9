/*
 * Tests of the price-list editing form, each on its own activated host: rows go into OITM and ITM1
 * (and OPLN) by direct SQL, OpenPriceList permits CENSPEC in memory and walks from the price lists
 * form 155 through selection criteria 608 to CALLAZA_FDCENS, the form is driven inside
 * ProgramHost.Within, and ITM1 is then read back by a separate query. Belonging to collection
 * "program", these tests do not run in parallel with the collection's other tests.
 */
using System;
using System.Data;
using System.Linq;
using SAPbouiCOM;
using Xunit;

namespace CALLAZA.Tests
{
    /// <summary>Price-list editing (module CENSPEC) from the client's price lists (155) and selection criteria (608).</summary>
    [Collection("program")]
    public class PriceListTests
    {
        private static SAPbouiCOM.Matrix M(SAPbouiCOM.Form f, string uid) { return (SAPbouiCOM.Matrix)f.Items.Item(uid).Specific; }

        /// <summary>
        /// Scans the matrix rows 1 to RowCount and returns the first whose cell in column col
        /// equals value, or -1 when none does.
        /// </summary>
        private static int Row(SAPbouiCOM.Matrix m, string col, string value)
        {
            for (int r = 1; r <= m.RowCount; r++)
                if (((SAPbouiCOM.EditText)m.Columns.Item(col).Cells.Item(r).Specific).Value == value) return r;
            return -1;
        }

        /// <summary>Three items with their prices on the first price list.</summary>
        private static ProgramHost ThreeItems(ProgramHost h)
        {
            // The foreign names put the rows in the order A1, B2, C3, and the distinct prices 10,
            // 20, 30 give the sort and search test its expected order and hit.
            h.Query("INSERT INTO OITM (ItemCode, ItemName, FrgnName) VALUES ('A1', 'Apple', 'Apfel'), ('B2', 'Pear', 'Birne'), ('C3', 'Plum', 'Pflaume')");
            h.Query("INSERT INTO ITM1 (ItemCode, PriceList, Price, Currency) VALUES ('A1', 1, 10, 'EUR'), ('B2', 1, 20, 'EUR'), ('C3', 1, 30, 'EUR')");
            return h;
        }

        /// <summary>The module permitted, from the client's price lists: a double click on the list, the add-on's button on 608, FDCENS with the list's prices.</summary>
        private static SAPbouiCOM.Form OpenPriceList(ProgramHost h, int row = 1)
        {
            // Sets the demo flag of CENSPEC and its submodules to "Y" in this host's in-memory
            // tables only, so nothing is written to the database.
            h.PermitModul("CENSPEC");
            // Declared outside the lambda because it is assigned on the worker thread that Within
            // starts.
            SAPbouiCOM.Form f155 = null;
            ProgramHost.Within(() =>
            {
                h.App.ActivateMenuItem("15872");
                f155 = h.Form("155");
                f155.Items.Item("9").Click();
                // The row argument picks which price list is opened: the second test passes 2 to
                // edit its second list.
                M(f155, "3").Columns.Item("1").Cells.Item(row).Click(BoCellClickType.ct_Double);
                h.Form("608").Items.Item("CALLAZA_BOK").Click();
            });
            // Read after Within has returned, as the newest open form of that type.
            return h.Form("CALLAZA_FDCENS");
        }

        [Fact]
        public void Price_list_edit_of_two_items_writes_their_prices_through_the_DI_in_one_transaction()
        {
            // Disposing the host ends its message loop and deletes its start-up folder and
            // database.
            using (ProgramHost h = ProgramHost.Activated())
            {
                SAPbouiCOM.Form f = OpenPriceList(ThreeItems(h));
                SAPbouiCOM.Matrix m = M(f, "CALLAZA_M3");
                Assert.Equal(3, m.RowCount);
                // The title is the edited list's name, as the second test's "Wholesale" shows.
                Assert.Equal("Zakladny cennik", f.Title);

                ProgramHost.Within(() =>
                {
                    ((SAPbouiCOM.EditText)m.Columns.Item("Col5").Cells.Item(Row(m, "Col1", "A1")).Specific).Value = "12,5 usd";
                    ((SAPbouiCOM.EditText)m.Columns.Item("Col5").Cells.Item(Row(m, "Col1", "B2")).Specific).Value = "21";
                    // Typing a price puts the form into update mode before anything is written.
                    Assert.Equal(BoFormMode.fm_UPDATE_MODE, f.Mode);
                    f.Items.Item("1").Click();
                });
                System.Data.DataTable t = h.Query("SELECT ItemCode, Price, Currency FROM ITM1 WHERE PriceList = 1 ORDER BY ItemCode");
                // "12,5 usd" is stored as 12.5 with currency USD, a bare "21" keeps EUR, and the
                // untouched C3 stays at 30.
                Assert.Equal(new[] { "A1 12.5 USD", "B2 21 EUR", "C3 30 EUR" }, t.Rows.Cast<DataRow>().Select(r => r[0] + " " + Convert.ToDouble(r[1]) + " " + r[2]).ToArray());
                // A successful write returns the form to OK mode.
                Assert.Equal(BoFormMode.fm_OK_MODE, f.Mode);
            }
        }
        [Fact]
        public void With_two_price_lists_the_double_clicked_second_list_is_edited()
        {
            using (ProgramHost h = ProgramHost.Activated())
            {
                h.Query("INSERT INTO OPLN VALUES (2, 'Wholesale', 1, 1, 'N', 'EUR', 'Y')");
                h.Query("INSERT INTO OITM (ItemCode, ItemName, FrgnName) VALUES ('A1', 'Apple', 'Apfel')");
                h.Query("INSERT INTO ITM1 (ItemCode, PriceList, Price, Currency) VALUES ('A1', 1, 10, 'EUR'), ('A1', 2, 8, 'EUR')");
                // Row 2 of form 155's list, so the Wholesale list is opened.
                SAPbouiCOM.Form f = OpenPriceList(h, 2);
                Assert.Equal("Wholesale", f.Title);
                ProgramHost.Within(() =>
                {
                    ((SAPbouiCOM.EditText)M(f, "CALLAZA_M3").Columns.Item("Col5").Cells.Item(1).Specific).Value = "7";
                    f.Items.Item("1").Click();
                });
                // Only list 2 changes, from 8 to 7, while list 1 keeps 10.
                Assert.Equal(new[] { "1 10", "2 7" }, h.Query("SELECT PriceList, Price FROM ITM1 ORDER BY PriceList").Rows.Cast<DataRow>().Select(r => r[0] + " " + Convert.ToDouble(r[1])).ToArray());
            }
        }

        /// <summary>An event the user causes without a stand-in action of its own (a header double click, a key press), before and after.</summary>
        private static void Play(ProgramHost h, SAPbouiCOM.Form f, BoEventTypes type, string item, string col, int row, int key = 0)
        {
            // Each event is played twice, first as the before event with ActionSuccess false and
            // then as the after event with ActionSuccess true.
            foreach (bool before in new[] { true, false })
                h.App.PlayItemEvent(new ItemEvent { FormUID = f.UniqueID, FormTypeEx = f.TypeEx, FormMode = (int)f.Mode, ItemUID = item, ColUID = col, Row = row, EventType = type, BeforeAction = before, ActionSuccess = !before, CharPressed = key });
        }

        [Fact]
        public void Price_list_sorts_by_a_header_searches_refuses_an_unknown_currency_and_clears_all_prices()
        {
            using (ProgramHost h = ProgramHost.Activated())
            {
                SAPbouiCOM.Form f = OpenPriceList(ThreeItems(h));
                SAPbouiCOM.Matrix m = M(f, "CALLAZA_M3");
                ProgramHost.Within(() =>
                {
                    // rows come by foreign name; a double click on the price header sorts by the price, the highest first
                    Assert.Equal("A1", ((EditText)m.Columns.Item("Col1").Cells.Item(1).Specific).Value);
                    // Row 0 addresses the column header.
                    Play(h, f, BoEventTypes.et_DOUBLE_CLICK, "CALLAZA_M3", "Col5", 0);
                    Assert.Equal(new[] { "C3", "B2", "A1" }, Enumerable.Range(1, 3).Select(r => ((EditText)m.Columns.Item("Col1").Cells.Item(r).Specific).Value).ToArray());
                    // the search selects the first row at or below the typed price
                    ((EditText)f.Items.Item("CALLAZA_E5").Specific).Value = "25";
                    Play(h, f, BoEventTypes.et_KEY_DOWN, "CALLAZA_E5", "", -1, 53);
                    // Sorted by price, highest first, the prices are 30, 20, 10, so 20 is the
                    // first at or below 25 and B2 is selected.
                    Assert.True(m.IsRowSelected(Row(m, "Col1", "B2")));
                    // an unknown currency is refused with its reason and nothing is written
                    ((EditText)m.Columns.Item("Col5").Cells.Item(Row(m, "Col1", "A1")).Specific).Value = "5 XYZ";
                    // The refusal reaches the captured standard output, not a blocking box.
                    Assert.Contains("Enter a price and a known currency", ProgramHost.Output.ToString());
                    f.Items.Item("1").Click();
                    // The form stays in update mode because the refused value left nothing to
                    // write.
                    Assert.Equal(BoFormMode.fm_UPDATE_MODE, f.Mode);
                    // "8" shows the selection criteria again, for looking only
                    f.Items.Item("8").Click();
                    Assert.True(h.Form("608").Visible);
                    // The selection criteria form opens again with its button "1" disabled.
                    Assert.False(h.Form("608").Items.Item("1").Enabled);
                    // "9" clears every price; "1" writes them
                    f.Items.Item("9").Click();
                    f.Items.Item("1").Click();
                });
                // After "9" cleared the prices and "1" wrote them, every item on list 1 has price
                // 0.
                Assert.Equal(new[] { "A1 0", "B2 0", "C3 0" }, h.Query("SELECT ItemCode, Price FROM ITM1 WHERE PriceList = 1 ORDER BY ItemCode").Rows.Cast<System.Data.DataRow>().Select(r => r[0] + " " + Convert.ToDouble(r[1])).ToArray());
            }
        }
    }
}

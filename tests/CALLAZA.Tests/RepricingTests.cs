/*
 * Tests for the repricing form, opened through its menus, each building an activated host whose
 * four items have prices 10, 20, 30 and 40 on price list 1 and supplier catalogue numbers for
 * partner S1, then driving the form's items, matrix and choose-from-list forms. Helpers read and
 * write matrix cells by column and 1-based row, and Rows flattens query results into space-joined
 * text so expected arrays compare as strings. A1 and B2 have bar codes of their own while C3 and
 * D4 share 8589999, which is what the shared-code prompts rely on. Saved documents are checked in
 * the header table @WELRILIO_BPREC and the line table @WELRILIO_BPREC1.
 */
using System;
using System.Linq;
using SAPbouiCOM;
using Xunit;

namespace CALLAZA.Tests
{
    /// <summary>Repricing (module PREC), form CALLAZA_FDPREC on the user object WELRILIO_BPREC/BPREC1, from its menus.</summary>
    [Collection("program")]
    public class RepricingTests
    {
        /// <summary>
        /// Defaults to the repricing form's line matrix; the choose-from-list forms hold their rows
        /// in the matrix "7", passed explicitly.
        /// </summary>
        private static SAPbouiCOM.Matrix M(SAPbouiCOM.Form f, string uid = "CALLAZA_MRIAD") { return (SAPbouiCOM.Matrix)f.Items.Item(uid).Specific; }
        /// <summary>
        /// The cell's Specific is cast to EditText, so the column must be an edit text column or
        /// the cast throws InvalidCastException.
        /// </summary>
        private static string Cell(SAPbouiCOM.Matrix m, string col, int row) { return ((SAPbouiCOM.EditText)m.Columns.Item(col).Cells.Item(row).Specific).Value; }
        /// <summary>The lines the form shows: each row's item and the given columns, separated by spaces.</summary>
        private static string[] Lines(SAPbouiCOM.Form f, params string[] cols) { return Enumerable.Range(1, M(f).RowCount).Select(r => string.Join(" ", new[] { "U_WELRILIO_IC" }.Concat(cols).Select(c => Cell(M(f), c, r)))).ToArray(); }
        /// <summary>
        /// Writing Value directly is how the tests enter prices and bar codes in place of typing.
        /// </summary>
        private static void SetCell(SAPbouiCOM.Matrix m, string col, int row, string v) { ((SAPbouiCOM.EditText)m.Columns.Item(col).Cells.Item(row).Specific).Value = v; }

        /// <summary>
        /// Doubles are formatted with the invariant culture so a price reads 12.5 whatever the
        /// machine's culture; any other value uses its own ToString, e.g. the row A1, 12.5, EUR
        /// becomes "A1 12.5 EUR".
        /// </summary>
        private static string[] Rows(ProgramHost h, string sql)
        {
            return h.Query(sql).Rows.Cast<System.Data.DataRow>().Select(r => string.Join(" ", r.ItemArray.Select(v => v is double d ? d.ToString(System.Globalization.CultureInfo.InvariantCulture) : v.ToString()))).ToArray();
        }

        /// <summary>
        /// The items, prices and catalogue numbers are inserted before the module is permitted and
        /// the menu opened, so they already exist when the form comes up; the caller owns the
        /// returned host and disposes of it with using.
        /// </summary>
        private static ProgramHost Host(string menu)
        {
            ProgramHost h = ProgramHost.Activated();
            h.Query("INSERT INTO OITM (ItemCode, ItemName) VALUES ('A1', 'Apple'), ('B2', 'Pear'), ('C3', 'Plum'), ('D4', 'Quince')");
            h.Query("INSERT INTO ITM1 (ItemCode, PriceList, Price, Currency) VALUES ('A1', 1, 10, 'EUR'), ('B2', 1, 20, 'EUR'), ('C3', 1, 30, 'EUR'), ('D4', 1, 40, 'EUR')");
            // 8589999 belongs to both C3 and D4, the shared code the prompts test; 1234, used
            // later, matches no item.
            h.Query("INSERT INTO OSCN (ItemCode, CardCode, Substitute) VALUES ('A1', 'S1', '8580001'), ('B2', 'S1', '8580002'), ('C3', 'S1', '8589999'), ('D4', 'S1', '8589999')");
            // Without this permit the segment runs in demo mode, where only its entries without a
            // module are created, so the PREC menus would be missing.
            h.PermitModul("PREC");
            h.OpenMenu(menu);
            return h;
        }

        [Fact]
        public void Manual_repricing_of_two_items_picked_from_the_client_list_changes_their_price_list_prices()
        {
            using (ProgramHost h = Host("CALLAZA_KB_PrecMan"))
            {
                SAPbouiCOM.Form f = h.Form("CALLAZA_FDPREC");
                // The manual repricing menu opens the form ready for a new document.
                Assert.Equal(BoFormMode.fm_ADD_MODE, f.Mode);
                ProgramHost.Within(() =>
                {
                    ((ComboBox)f.Items.Item("CALLAZA_CCEN").Specific).Select("1", BoSearchKey.psk_ByValue);
                    // line 1: the client's list of catalogue numbers (10072); a bar code of two items is warned about, refused, then A1 is chosen
                    f.Items.Item("6").Click();
                    // Opens the client list of catalogue numbers for the bar code cell of row 1.
                    SAPbouiCOM.Form list = h.App.OpenChooseFromList(f.UniqueID, "CALLAZA_MRIAD", "U_WELRILIO_EA", 1);
                    SAPbouiCOM.Matrix lm = M(list, "7");
                    // The answer is queued before the double-click that raises the prompt; answer
                    // 2 refuses, as the empty item cell then shows.
                    Application.QueueMessageBoxAnswer(2);
                    lm.Columns.Item("Substitute").Cells.Item(Enumerable.Range(1, lm.RowCount).First(r => Cell(lm, "ItemCode", r) == "C3")).Click(BoCellClickType.ct_Double);
                    Assert.Contains("Several items have this bar code. Use it anyway?", ProgramHost.Output.ToString());
                    Assert.Equal("", Cell(M(f), "U_WELRILIO_IC", 1));
                    // A1's code is unique, so no prompt is shown and the line takes the item at
                    // once.
                    lm.Columns.Item("Substitute").Cells.Item(Enumerable.Range(1, lm.RowCount).First(r => Cell(lm, "ItemCode", r) == "A1")).Click(BoCellClickType.ct_Double);
                    Assert.Equal("A1", Cell(M(f), "U_WELRILIO_IC", 1));
                    SetCell(M(f), "U_WELRILIO_AC", 1, "12.5");
                    // line 2: a row selected in the list and "Choose"
                    f.Items.Item("6").Click();
                    list = h.App.OpenChooseFromList(f.UniqueID, "CALLAZA_MRIAD", "U_WELRILIO_EA", 2);
                    lm = M(list, "7");
                    // A click in column "0" selects the row; button "1" of the list then chooses
                    // it.
                    lm.Columns.Item("0").Cells.Item(Enumerable.Range(1, lm.RowCount).First(r => Cell(lm, "ItemCode", r) == "B2")).Click();
                    list.Items.Item("1").Click();
                    Assert.Equal("Pear", Cell(M(f), "U_WELRILIO_IN", 2));
                    SetCell(M(f), "U_WELRILIO_AC", 2, "19");
                    // Col2 is the new price minus the old one: 19 - 20 = -1.
                    Assert.Equal("-1", Cell(M(f), "Col2", 2));
                    // Button "1" adds the document with its two lines.
                    f.Items.Item("1").Click();
                });
                // Only A1 and B2 change; C3 and D4 had no line and keep 30 and 40.
                Assert.Equal(new[] { "A1 12.5 EUR", "B2 19 EUR", "C3 30 EUR", "D4 40 EUR" }, Rows(h, "SELECT ItemCode, Price, Currency FROM ITM1 WHERE PriceList = 1 ORDER BY ItemCode"));
                // One header: DocNum 1, type M for manual, price list 1.
                Assert.Equal(new[] { "1 M 1" }, Rows(h, "SELECT DocNum, U_WELRILIO_TYP, U_WELRILIO_PL FROM \"@WELRILIO_BPREC\""));
                // Each line keeps the old price (PC) beside the new one (AC).
                Assert.Equal(new[] { "A1 10 12.5", "B2 20 19" }, Rows(h, "SELECT U_WELRILIO_IC, U_WELRILIO_PC, U_WELRILIO_AC FROM \"@WELRILIO_BPREC1\" ORDER BY LineId"));
                // the added document is shown in OK mode
                Assert.Equal(BoFormMode.fm_OK_MODE, f.Mode);
            }
        }

        [Fact]
        public void A_shared_bar_code_chosen_from_the_client_list_is_asked_about_each_time()
        {
            using (ProgramHost h = Host("CALLAZA_KB_PrecMan"))
            {
                SAPbouiCOM.Form f = h.Form("CALLAZA_FDPREC");
                ProgramHost.Within(() =>
                {
                    ((ComboBox)f.Items.Item("CALLAZA_CCEN").Specific).Select("1", BoSearchKey.psk_ByValue);
                    f.Items.Item("6").Click();
                    SAPbouiCOM.Form list = h.App.OpenChooseFromList(f.UniqueID, "CALLAZA_MRIAD", "U_WELRILIO_EA", 1);
                    SAPbouiCOM.Matrix lm = M(list, "7");
                    // C3 selected in the list and "Choose": its bar code is shared with D4, the user refuses it
                    int from = ProgramHost.Output.ToString().Length;
                    lm.Columns.Item("0").Cells.Item(Enumerable.Range(1, lm.RowCount).First(r => Cell(lm, "ItemCode", r) == "C3")).Click();
                    // Queued before "Choose": answer 2 refuses C3, so the line stays empty.
                    Application.QueueMessageBoxAnswer(2);
                    list.Items.Item("1").Click();
                    Assert.Contains("Several items have this bar code. Use it anyway?", ProgramHost.Output.ToString().Substring(from));
                    Assert.Equal("", Cell(M(f), "U_WELRILIO_IC", 1));
                    // D4 of the same bar code double-clicked: asked again, the user accepts it
                    from = ProgramHost.Output.ToString().Length;
                    // Answer 1 accepts, so D4 fills the line despite the shared code.
                    Application.QueueMessageBoxAnswer(1);
                    lm.Columns.Item("Substitute").Cells.Item(Enumerable.Range(1, lm.RowCount).First(r => Cell(lm, "ItemCode", r) == "D4")).Click(BoCellClickType.ct_Double);
                    Assert.Contains("Several items have this bar code. Use it anyway?", ProgramHost.Output.ToString().Substring(from));
                    Assert.Equal("D4", Cell(M(f), "U_WELRILIO_IC", 1));
                });
            }
        }

        [Fact]
        public void Repricing_from_the_lines_of_an_AP_invoice_changes_the_prices_of_its_items()
        {
            using (ProgramHost h = Host("CALLAZA_KB_PrecDok"))
            {
                // An AP invoice (object type 18) whose lines buy C3 at 22 and D4 at 31.
                h.Query("INSERT INTO OPCH (DocEntry, DocNum, Series, ObjType, DocDate, CardCode, DocCur) VALUES (7, 107, 3, '18', '20260110', 'S1', 'EUR')");
                h.Query("INSERT INTO PCH1 (DocEntry, LineNum, ItemCode, Dscription, Quantity, Price, Currency) VALUES (7, 0, 'C3', 'Plum', 5, 22, 'EUR'), (7, 1, 'D4', 'Quince', 2, 31, 'EUR')");
                SAPbouiCOM.Form f = h.Form("CALLAZA_FDPREC");
                ProgramHost.Within(() =>
                {
                    ((ComboBox)f.Items.Item("CALLAZA_CCEN").Specific).Select("1", BoSearchKey.psk_ByValue);
                    ((ComboBox)f.Items.Item("CALLAZA_CTD").Specific).Select("18", BoSearchKey.psk_ByValue);
                    // Choosing DocEntry 7 in the document-number field loads its lines and shows
                    // its DocNum 107.
                    h.App.PlayChooseFromList(f.UniqueID, "CALLAZA_ECDNX", "", -1, new[] { "7" });
                    SAPbouiCOM.Matrix m = M(f);
                    Assert.Equal(2, m.RowCount);
                    Assert.Equal("107", ((EditText)f.Items.Item("CALLAZA_ECDN").Specific).Value);
                    // PC shows the invoice price and AC starts at the current list price, e.g. C3
                    // 22 and 30.
                    Assert.Equal(new[] { "C3 22 30", "D4 31 40" }, Enumerable.Range(1, 2).Select(r => Cell(m, "U_WELRILIO_IC", r) + " " + double.Parse(Cell(m, "U_WELRILIO_PC", r), System.Globalization.CultureInfo.InvariantCulture) + " " + double.Parse(Cell(m, "U_WELRILIO_AC", r), System.Globalization.CultureInfo.InvariantCulture)).ToArray());
                    // Only C3's new price is changed; D4 keeps 40, equal to its list price.
                    SetCell(m, "U_WELRILIO_AC", 1, "33");
                    f.Items.Item("1").Click();
                });
                Assert.Equal(new[] { "A1 10", "B2 20", "C3 33", "D4 40" }, Rows(h, "SELECT ItemCode, Price FROM ITM1 WHERE PriceList = 1 ORDER BY ItemCode"));
                // Header type P, source document type 18, its number 107 and entry 7.
                Assert.Equal(new[] { "P 18 107 7" }, Rows(h, "SELECT U_WELRILIO_TYP, U_WELRILIO_TD, U_WELRILIO_DN, U_WELRILIO_DE FROM \"@WELRILIO_BPREC\""));
            }
        }
        [Fact]
        public void Repricing_of_the_items_bought_in_a_period_is_shown_after_Add_with_their_period_price()
        {
            using (ProgramHost h = Host("CALLAZA_KB_PrecDop"))
            {
                h.Query("INSERT INTO OPCH (DocEntry, DocNum, Series, ObjType, DocDate, CardCode, DocCur) VALUES (7, 107, 3, '18', '20260110', 'S1', 'EUR')");
                // Invoice lines dated inside the period: A1 bought at 11.8, B2 at 16.
                h.Query("INSERT INTO PCH1 (DocEntry, LineNum, ItemCode, Dscription, Quantity, Price, Currency) VALUES (7, 0, 'A1', 'Apple', 5, 11.8, 'EUR'), (7, 1, 'B2', 'Pear', 2, 16, 'EUR')");
                SAPbouiCOM.Form f = h.Form("CALLAZA_FDPREC");
                ProgramHost.Within(() =>
                {
                    ((ComboBox)f.Items.Item("CALLAZA_CCEN").Specific).Select("1", BoSearchKey.psk_ByValue);
                    ((EditText)f.Items.Item("CALLAZA_EDOD").Specific).Value = "20260101";
                    ((EditText)f.Items.Item("CALLAZA_EDDO").Specific).Value = "20260131";
                    // A1's new price becomes 15; B2 keeps its list price 20.
                    SetCell(M(f), "U_WELRILIO_AC", 1, "15");
                    M(f).Columns.Item("Col1").Cells.Item(1).Click();
                    // Col4 is the period price, Col2 new minus period price and Col3 that
                    // difference as a percentage of the new price: A1 15 - 11.8 = 3.2 and 3.2 / 15
                    // = 21.33 %, B2 20 - 16 = 4 and 4 / 20 = 20 %; before Add the form shows
                    // commas as decimal separators.
                    Assert.Equal(new[] { "A1 11.8 3,2 21,33", "B2 16 4 20" }, Lines(f, "Col4", "Col2", "Col3"));
                    f.Items.Item("1").Click();
                });
                // Only A1's line is stored, with the period price in DC; B2, whose price did not
                // change, is not.
                Assert.Equal(new[] { "A1 10 11.8 15" }, Rows(h, "SELECT U_WELRILIO_IC, U_WELRILIO_PC, U_WELRILIO_DC, U_WELRILIO_AC FROM \"@WELRILIO_BPREC1\""));
                // the added document shows the line's price in the period, and its difference and margin from it, as the entry form did
                Assert.Equal(new[] { "A1 11.8 3.2 21.33" }, Lines(f, "Col4", "Col2", "Col3"));
            }
        }
        [Fact]
        public void A_repricing_document_is_found_through_the_client_list_of_matches_and_shown_with_its_lines_and_previous_shows_the_one_before()
        {
            using (ProgramHost h = Host("CALLAZA_KB_PrecMan"))
            {
                // The documents are inserted in the object's default series, whose name the form
                // later shows as Primary.
                string series = Rows(h, "SELECT DfltSeries FROM ONNM WHERE ObjectCode = 'WELRILIO_BPREC'")[0];
                h.Query("INSERT INTO \"@WELRILIO_BPREC\" (DocEntry, DocNum, Series, Object, UserSign, U_WELRILIO_TYP, U_WELRILIO_PL, U_WELRILIO_DAT) VALUES (1, 1, " + series + ", 'WELRILIO_BPREC', 1, 'M', '1', '20260105'), (2, 2, " + series + ", 'WELRILIO_BPREC', 1, 'M', '1', '20260106')");
                // Document 2 has two lines, B2 20 to 25 and C3 30 to 27; document 1 has A1 10 to
                // 11.
                h.Query("INSERT INTO \"@WELRILIO_BPREC1\" (DocEntry, LineId, VisOrder, U_WELRILIO_IC, U_WELRILIO_IN, U_WELRILIO_PC, U_WELRILIO_PM, U_WELRILIO_AC, U_WELRILIO_AM) VALUES (1, 1, 0, 'A1', 'Apple', 10, 'EUR', 11, 'EUR'), (2, 1, 0, 'B2', 'Pear', 20, 'EUR', 25, 'EUR'), (2, 2, 1, 'C3', 'Plum', 30, 'EUR', 27, 'EUR')");
                SAPbouiCOM.Form f = h.Form("CALLAZA_FDPREC");
                ProgramHost.Within(() =>
                {
                    // Menu 1281 switches the form to find mode; button "1" then opens the list of
                    // matches, form "9999", holding both documents.
                    h.App.ActivateMenuItem("1281");
                    Assert.Equal(BoFormMode.fm_FIND_MODE, f.Mode);
                    f.Items.Item("1").Click();
                    SAPbouiCOM.Form list = h.Form("9999");
                    SAPbouiCOM.Matrix lm = M(list, "7");
                    Assert.Equal(2, lm.RowCount);
                    lm.Columns.Item("DocNum").Cells.Item(Enumerable.Range(1, 2).First(r => Cell(lm, "DocNum", r) == "2")).Click(BoCellClickType.ct_Double);
                    Assert.Equal(BoFormMode.fm_OK_MODE, f.Mode);
                    Assert.Equal("2", ((EditText)f.Items.Item("CALLAZA_EDN").Specific).Value);
                    Assert.Equal("Primary", ((EditText)f.Items.Item("CALLAZA_ESERN").Specific).Value);
                    // Margins are on the new price: B2 5 / 25 = 20 %, C3 -3 / 27 = -11.11 %.
                    Assert.Equal(new[] { "B2 5 20", "C3 -3 -11.11" }, Lines(f, "Col2", "Col3"));
                    // "previous" shows the first document with its lines
                    h.App.ActivateMenuItem("1289");
                    Assert.Equal(BoFormMode.fm_OK_MODE, f.Mode);
                    Assert.Equal("1", ((EditText)f.Items.Item("CALLAZA_EDN").Specific).Value);
                    // A1: 11 - 10 = 1 and 1 / 11 = 9.09 %.
                    Assert.Equal(new[] { "A1 1 9.09" }, Lines(f, "Col2", "Col3"));
                });
            }
        }
        [Fact]
        public void A_search_cancelled_from_a_shown_repricing_document_shows_that_document_again()
        {
            using (ProgramHost h = Host("CALLAZA_KB_PrecMan"))
            {
                string series = Rows(h, "SELECT DfltSeries FROM ONNM WHERE ObjectCode = 'WELRILIO_BPREC'")[0];
                h.Query("INSERT INTO \"@WELRILIO_BPREC\" (DocEntry, DocNum, Series, Object, UserSign, U_WELRILIO_TYP, U_WELRILIO_PL, U_WELRILIO_DAT) VALUES (1, 1, " + series + ", 'WELRILIO_BPREC', 1, 'M', '1', '20260105'), (2, 2, " + series + ", 'WELRILIO_BPREC', 1, 'M', '1', '20260106')");
                SAPbouiCOM.Form f = h.Form("CALLAZA_FDPREC");
                ProgramHost.Within(() =>
                {
                    h.App.ActivateMenuItem("1281");
                    f.Items.Item("1").Click();
                    SAPbouiCOM.Matrix lm = M(h.Form("9999"), "7");
                    lm.Columns.Item("DocNum").Cells.Item(Enumerable.Range(1, 2).First(r => Cell(lm, "DocNum", r) == "2")).Click(BoCellClickType.ct_Double);
                    Assert.Equal("2", ((EditText)f.Items.Item("CALLAZA_EDN").Specific).Value);
                    // a new search, its list of matches cancelled: the document shown before comes back, not a new one
                    h.App.ActivateMenuItem("1281");
                    f.Items.Item("1").Click();
                    // Button "2" of the list of matches cancels it.
                    h.Form("9999").Items.Item("2").Click();
                    Assert.Equal(BoFormMode.fm_OK_MODE, f.Mode);
                    Assert.Equal("2", ((EditText)f.Items.Item("CALLAZA_EDN").Specific).Value);
                });
            }
        }
        [Fact]
        public void A_typed_bar_code_fills_its_line_and_an_unknown_or_shared_one_is_refused()
        {
            using (ProgramHost h = Host("CALLAZA_KB_PrecMan"))
            {
                SAPbouiCOM.Form f = h.Form("CALLAZA_FDPREC");
                ProgramHost.Within(() =>
                {
                    ((ComboBox)f.Items.Item("CALLAZA_CCEN").Specific).Select("1", BoSearchKey.psk_ByValue);
                    f.Items.Item("6").Click();
                    // In turn: a code no item has, the code C3 and D4 share, and B2's own code.
                    foreach (string code in new[] { "1234", "8589999", "8580002" })
                    {
                        SetCell(M(f), "U_WELRILIO_EA", 1, code);
                        // Each Enter is played as a before-action event and then an after-action
                        // event of the key-down, character 13 being Enter.
                        foreach (bool before in new[] { true, false })
                            h.App.PlayItemEvent(new ItemEvent { FormUID = f.UniqueID, FormTypeEx = f.TypeEx, FormMode = (int)f.Mode, ItemUID = "CALLAZA_MRIAD", ColUID = "U_WELRILIO_EA", Row = 1, EventType = BoEventTypes.et_KEY_DOWN, BeforeAction = before, ActionSuccess = !before, CharPressed = 13 });
                        // The unknown and the shared code leave the line's item empty.
                        if (code != "8580002") Assert.Equal("", Cell(M(f), "U_WELRILIO_IC", 1));
                    }
                    Assert.Contains("No item has this bar code.", ProgramHost.Output.ToString());
                    Assert.Contains("Several items have this bar code; choose the item from the list.", ProgramHost.Output.ToString());
                    // B2's code fills item, name and its list price 20 on the line.
                    Assert.Equal("B2 Pear 20", Cell(M(f), "U_WELRILIO_IC", 1) + " " + Cell(M(f), "U_WELRILIO_IN", 1) + " " + double.Parse(Cell(M(f), "U_WELRILIO_PC", 1), System.Globalization.CultureInfo.InvariantCulture));
                });
            }
        }
    }
}

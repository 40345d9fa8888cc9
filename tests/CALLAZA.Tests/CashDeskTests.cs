/*
 * Runs the cash-desk feature end to end through a program host: the desk list and definition
 * forms, the client's payment forms 426 and 170 opened by a desk, the cash book and bank statement
 * reports, and the rewriting of stored accounts when the account-segment separator changes. Each
 * test starts its own activated host, seeds the client's tables with SQL, permits the module it
 * needs, then plays UI actions inside ProgramHost.Within and checks database rows and the shared
 * output log. Before each action a test takes Mark and reads only the text after it, so earlier
 * messages cannot satisfy a check.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;

namespace CALLAZA.Tests
{
    /// <summary>Cash desks (FVPOKL/FDPOKL), cash vouchers on the client's payment forms 170/426, cash book and bank statement print, account-separator sync.</summary>
    [Collection("program")]
    public class CashDeskTests
    {
        /// <summary>
        /// Casts an item's Specific to the control type the caller expects; the wrong type fails
        /// with an invalid cast.
        /// </summary>
        private static T Spec<T>(SAPbouiCOM.Form f, string uid) { return (T)f.Items.Item(uid).Specific; }

        private static void Set(SAPbouiCOM.Form f, string uid, string value) { Spec<SAPbouiCOM.EditText>(f, uid).Value = value; }

        /// <summary>
        /// Selects by value, so the value must be one of the combo's valid values.
        /// </summary>
        private static void Pick(SAPbouiCOM.Form f, string uid, string value) { Spec<SAPbouiCOM.ComboBox>(f, uid).Select(value, SAPbouiCOM.BoSearchKey.psk_ByValue); }

        private static SAPbouiCOM.Column Col(SAPbouiCOM.Form f, string matrix, string col) { return Spec<SAPbouiCOM.Matrix>(f, matrix).Columns.Item(col); }

        /// <summary>
        /// Takes the lock on the shared log while reading it; from is a length taken earlier by
        /// Mark, so the result is only what was written since then.
        /// </summary>
        private static string Out(int from) { lock (ProgramHost.Output) return ProgramHost.Output.ToString().Substring(from); }

        /// <summary>
        /// Returns the current log length, to be used as the start point for Out.
        /// </summary>
        private static int Mark() { lock (ProgramHost.Output) return ProgramHost.Output.ToString().Length; }

        /// <summary>The client's chart of accounts the cash desk needs: a cash account and an account of a cash operation.</summary>
        private static void Accounts(ProgramHost h)
        {
            // All three accounts are postable with LocManTran 'N'; the chooser test shows that
            // such accounts are offered, while one with 'Y' is not.
            h.Query("INSERT INTO OACT (AcctCode, AcctName, FormatCode, Segment_0, Postable, ActCurr, CurrTotal, LocManTran) VALUES " +
                "('211000', 'Pokladna', '211000', '211000', 'Y', '##', 0, 'N'), ('604000', 'Trzby', '604000', '604000', 'Y', '##', 0, 'N'), " +
                "('518000', 'Sluzby', '518000', '518000', 'Y', '##', 0, 'N')");
        }

        /// <summary>A cash desk added from the list (CALLAZA_BADD) with the definition form's OK.</summary>
        private static void AddDesk(ProgramHost h, string code, string name, string account)
        {
            // The desk list must already be open, since the Add button is pressed on it.
            SAPbouiCOM.Form list = h.Form("CALLAZA_FVPOKL");
            ProgramHost.Within(() => list.Items.Item("CALLAZA_BADD").Click());
            SAPbouiCOM.Form d = h.Form("CALLAZA_FDPOKL");
            // The Add button opens the definition form in add mode.
            Assert.Equal(SAPbouiCOM.BoFormMode.fm_ADD_MODE, d.Mode);
            ProgramHost.Within(() =>
            {
                Set(d, "CALLAZA_EKOD", code);
                Set(d, "CALLAZA_ENAZ", name);
                // The account is picked through the form's chooser, so the chooser's account
                // conditions apply.
                h.App.PlayChooseFromList(d.UniqueID, "CALLAZA_EUCT", "", -1, new[] { account });
                Pick(d, "CALLAZA_CDD", "PD");
                Pick(d, "CALLAZA_CSPZ", "UP");
                Pick(d, "CALLAZA_CZAO", "10");
                // OK stores the desk, or shows a message instead when the code already exists, as
                // the second AddDesk call shows.
                d.Items.Item("1").Click();
            });
        }

        [Fact]
        public void Cash_desk_is_added_changed_with_its_cash_operations_and_deleted_from_its_menu()
        {
            using (ProgramHost h = ProgramHost.Activated())
            {
                Accounts(h);
                h.PermitModul("POKL");
                h.OpenMenu("CALLAZA_KB_Pokladna");
                SAPbouiCOM.Form list = h.Form("CALLAZA_FVPOKL");
                // A fresh host starts with no desks.
                Assert.Equal(0, Spec<SAPbouiCOM.Matrix>(list, "CALLAZA_MPOKL").RowCount);

                AddDesk(h, "P01", "Main cash desk", "211000");
                DataTable t = h.Query("SELECT \"U_KodPokl\", \"U_NazPokl\", \"U_UcetPokl\", \"U_DruhDokl\", \"U_SposZaokr\", \"U_ZaokrNa\" FROM \"@WELRILIO_BCISPOKL\"");
                Assert.Equal(1, t.Rows.Count);
                // Every stored column matches what was entered, including the combo values PD, UP
                // and 10.
                Assert.Equal(new object[] { "P01", "Main cash desk", "211000", "PD", "UP", "10" }, t.Rows[0].ItemArray.Select(Convert.ToString).ToArray());
                Assert.Equal(1, Spec<SAPbouiCOM.Matrix>(list, "CALLAZA_MPOKL").RowCount);
                Assert.Equal("P01", Col(list, "CALLAZA_MPOKL", "CALLAZA_KOD").Cells.Item(1).Specific is SAPbouiCOM.EditText e ? e.Value : "");

                // the same code a second time is refused
                int from = Mark();
                // Adding the same code again is refused, but the definition form stays open, so
                // the test closes it below.
                AddDesk(h, "P01", "Second", "211000");
                Assert.Contains("A cash desk with this code already exists.", Out(from));
                ProgramHost.Within(() => h.Form("CALLAZA_FDPOKL").Close());
                // Still only one desk row is stored.
                Assert.Equal(1, Convert.ToInt32(h.Query("SELECT COUNT(*) FROM \"@WELRILIO_BCISPOKL\"").Rows[0][0]));

                // the link on the code opens the definition: its name changed and two cash operations entered
                ProgramHost.Within(() => Col(list, "CALLAZA_MPOKL", "CALLAZA_KOD").Cells.Item(1).Click(SAPbouiCOM.BoCellClickType.ct_Linked));
                SAPbouiCOM.Form d = h.Form("CALLAZA_FDPOKL");
                Assert.Equal("Main cash desk", Spec<SAPbouiCOM.EditText>(d, "CALLAZA_ENAZ").Value);
                // The currency field reads EUR even though nothing in this test entered it.
                Assert.Equal("EUR", Spec<SAPbouiCOM.EditText>(d, "CALLAZA_EMEU").Value);
                ProgramHost.Within(() =>
                {
                    Set(d, "CALLAZA_ENAZ", "Cash desk Bratislava");
                    SAPbouiCOM.Matrix m = Spec<SAPbouiCOM.Matrix>(d, "CALLAZA_MOPER");
                    // The operations matrix starts with one empty row for entry.
                    Assert.Equal(1, m.RowCount);
                    // a cash desk needs at least one cash operation
                    from = Mark();
                    d.Items.Item("1").Click();
                    // The save is refused, so the stored name is still the old one.
                    Assert.Contains("[MessageBox] Enter at least one cash operation.", Out(from));
                    Assert.Equal("Main cash desk", h.Query("SELECT \"U_NazPokl\" FROM \"@WELRILIO_BCISPOKL\"").Rows[0][0]);
                    foreach (var op in new[] { new[] { "P", "TRZ", "Sales in cash", "604000" }, new[] { "V", "SLU", "Services", "518000" } })
                    {
                        // RowCount is read on each pass because every filled last row is followed
                        // by a new empty one: two operations leave three rows.
                        int r = m.RowCount;
                        ((SAPbouiCOM.ComboBox)m.Columns.Item("CALLAZA_TPO").Cells.Item(r).Specific).Select(op[0], SAPbouiCOM.BoSearchKey.psk_ByValue);
                        ((SAPbouiCOM.EditText)m.Columns.Item("CALLAZA_NPO").Cells.Item(r).Specific).Value = op[2];
                        ((SAPbouiCOM.EditText)m.Columns.Item("CALLAZA_UPO").Cells.Item(r).Specific).Value = op[3];
                        ((SAPbouiCOM.EditText)m.Columns.Item("CALLAZA_KPO").Cells.Item(r).Specific).Value = op[1];
                    }
                    Assert.Equal(3, m.RowCount);
                    d.Items.Item("1").Click();
                });
                Assert.Equal("Cash desk Bratislava", h.Query("SELECT \"U_NazPokl\" FROM \"@WELRILIO_BCISPOKL\"").Rows[0][0]);
                t = h.Query("SELECT \"U_KodPokl\", \"U_TypPokl\", \"U_KodPoklOper\", \"U_NazPoklO\", \"U_UcetPO\" FROM \"@WELRILIO_BOPERPOKL\" ORDER BY \"U_TypPokl\"");
                Assert.Equal(2, t.Rows.Count);
                // The query orders rows by type, so operation P comes before V.
                Assert.Equal("P01|P|TRZ|Sales in cash|604000", string.Join("|", t.Rows[0].ItemArray));
                Assert.Equal("P01|V|SLU|Services|518000", string.Join("|", t.Rows[1].ItemArray));

                // the chosen row deleted with its operations after the user confirms
                ProgramHost.Within(() =>
                {
                    // Clicking the row-number column selects the desk that the Delete button acts
                    // on.
                    Col(list, "CALLAZA_MPOKL", "Col0").Cells.Item(1).Click();
                    // The answer is queued before the click, so the confirmation message box that
                    // Delete raises is answered with button 1.
                    SAPbouiCOM.Application.QueueMessageBoxAnswer(1);
                    list.Items.Item("CALLAZA_BDEL").Click();
                });
                // Deleting the desk also removes its operations, and the list matrix is refreshed
                // to no rows.
                Assert.Equal(0, Convert.ToInt32(h.Query("SELECT COUNT(*) FROM \"@WELRILIO_BCISPOKL\"").Rows[0][0]));
                Assert.Equal(0, Convert.ToInt32(h.Query("SELECT COUNT(*) FROM \"@WELRILIO_BOPERPOKL\"").Rows[0][0]));
                Assert.Equal(0, Spec<SAPbouiCOM.Matrix>(list, "CALLAZA_MPOKL").RowCount);
            }
        }

        [Fact]
        public void Cash_desk_account_is_chosen_only_from_postable_accounts_open_to_manual_entries()
        {
            using (ProgramHost h = ProgramHost.Activated())
            {
                Accounts(h);
                // Account 221000 differs from the seeded ones only by LocManTran 'Y'.
                h.Query("INSERT INTO OACT (AcctCode, AcctName, FormatCode, Postable, ActCurr, LocManTran) VALUES ('221000', 'Bank', '221000', 'Y', '##', 'Y')");
                h.PermitModul("POKL");
                h.OpenMenu("CALLAZA_KB_Pokladna");
                ProgramHost.Within(() => h.Form("CALLAZA_FVPOKL").Items.Item("CALLAZA_BADD").Click());
                SAPbouiCOM.Form d = h.Form("CALLAZA_FDPOKL");
                // an account closed to manual entries is not offered, a postable open one is
                ProgramHost.Within(() => h.App.PlayChooseFromList(d.UniqueID, "CALLAZA_EUCT", "", -1, new[] { "221000" }));
                Assert.Equal("", Spec<SAPbouiCOM.EditText>(d, "CALLAZA_EUCT").Value);
                ProgramHost.Within(() => h.App.PlayChooseFromList(d.UniqueID, "CALLAZA_EUCT", "", -1, new[] { "211000" }));
                Assert.Equal("211000", Spec<SAPbouiCOM.EditText>(d, "CALLAZA_EUCT").Value);
            }
        }

        /// <summary>A cash voucher entered on the client's payment form that the cash desk opened: default cash operation, a line on account, the
        /// payment means (the add-on fills them) and Add.</summary>
        private static void Voucher(ProgramHost h, SAPbouiCOM.Form f, string amount, bool round = false)
        {
            ProgramHost.Within(() =>
            {
                Pick(f, "74", "EUR");
                f.Items.Item("58").Click();
                h.App.ActivateMenuItem("1292");
                SAPbouiCOM.Matrix m = Spec<SAPbouiCOM.Matrix>(f, "71");
                m.Columns.Item("8").Cells.Item(1).Click();
                ((SAPbouiCOM.EditText)m.Columns.Item("5").Cells.Item(1).Specific).Value = amount;
                // With rounding on, a second 1292 adds a new last line before btZaokr is pressed,
                // so the rounding amount lands there as LineId 1.
                if (round)
                {
                    // the rounding goes into the last (new) line
                    h.App.ActivateMenuItem("1292");
                    f.Items.Item("btZaokr").Click();
                }
                f.Items.Item("1").Click();
            });
        }

        /// <summary>
        /// Joins the first row's values with "|"; a database null becomes an empty field, as in
        /// "|12".
        /// </summary>
        private static string Row(ProgramHost h, string sql) { return string.Join("|", h.Query(sql).Rows[0].ItemArray.Select(Convert.ToString)); }

        /// <summary>Cash desk P01 (rounding to tenths, voucher series PDP1/PDV1 numbered from 501/801) with a disbursement and a receipt operation.</summary>
        private static void CashDesk(ProgramHost h)
        {
            Accounts(h);
            // This is the rounding account that the desk row below stores as U_UcetZaokrV and that
            // the disbursement rounding line posts to.
            h.Query("INSERT INTO OACT (AcctCode, AcctName, FormatCode, Postable, ActCurr, LocManTran) VALUES ('668000', 'Rounding', '668000', 'Y', '##', 'N')");
            h.Query("INSERT INTO OVTG (Code, Name, Rate, Category) VALUES ('V20', 'Input VAT 20', 20, 'I'), ('O20', 'Output VAT 20', 20, 'O')");
            // Object 24 takes series 30 (next number 501) and object 46 takes series 31 (next
            // number 801); these numbers come back as the receipt's and disbursement's DocNum.
            h.Query("INSERT INTO NNM1 (ObjectCode, Series, SeriesName, InitialNum, NextNumber, Locked, Indicator) VALUES ('24', 30, 'PDP1', 1, 501, 'N', 'Default'), ('46', 31, 'PDV1', 1, 801, 'N', 'Default')");
            h.Query("INSERT INTO \"@WELRILIO_BCISPOKL\" (\"Code\", \"Name\", \"U_WELRILIO_CISPOKL\", \"U_KodPokl\", \"U_NazPokl\", \"U_UcetPokl\", \"U_DruhDokl\", \"U_SposZaokr\", \"U_ZaokrNa\", \"U_UcetZaokrV\") " +
                "VALUES ('00000001', '00000001', 1, 'P01', 'Main cash desk', '211000', 'PD', 'UP', '10', '668000')");
            // The receipt operation has desk code "*", and the receipt test shows that it is still
            // offered for desk P01.
            h.Query("INSERT INTO \"@WELRILIO_BOPERPOKL\" (\"Code\", \"Name\", \"U_WELRILIO_OPERPOKL\", \"U_KodPokl\", \"U_TypPokl\", \"U_KodPoklOper\", \"U_NazPoklO\", \"U_UcetPO\", \"U_KodDPH\") " +
                "VALUES ('00000001', '00000001', 1, 'P01', 'V', 'SLU', 'Services', '518000', 'V20'), ('00000002', '00000002', 2, '*', 'P', 'TRZ', 'Sales in cash', '604000', 'O20')");
            h.PermitModul("POKL");
        }

        [Fact]
        public void Cash_disbursement_and_cash_receipt_are_added_through_the_clients_payment_forms_with_the_cash_desks_fields()
        {
            using (ProgramHost h = ProgramHost.Activated())
            {
                CashDesk(h);
                h.OpenMenu("CALLAZA_KB_Pokladna");
                SAPbouiCOM.Form list = h.Form("CALLAZA_FVPOKL");
                // without a chosen cash desk no payment form opens
                int from = Mark();
                ProgramHost.Within(() => list.Items.Item("CALLAZA_BOP").Click());
                Assert.Contains("[MessageBox] Select a cash desk first (click its row number).", Out(from));
                // No form of type 426 has been opened.
                Assert.DoesNotContain(h.App.Forms.Cast<SAPbouiCOM.Form>(), x => x.TypeEx == "426");
                from = Mark();
                ProgramHost.Within(() =>
                {
                    Col(list, "CALLAZA_MPOKL", "Col0").Cells.Item(1).Click();
                    list.Items.Item("CALLAZA_BOP").Click();
                });
                // the cash desk's button opens the client's outgoing payment as its cash disbursement
                SAPbouiCOM.Form f = h.Form("426");
                Assert.Equal("Cash disbursement - cash desk P01", f.Title);
                Assert.Equal("P01", Spec<SAPbouiCOM.EditText>(f, "ePokl").Value);
                // Combo 87 is preset to series 31, the desk's disbursement series.
                Assert.Equal("31", Spec<SAPbouiCOM.ComboBox>(f, "87").Value);
                // 25.53 rounded up to tenths by the cash desk's rounding (a line on its rounding account)
                Voucher(h, f, "25.53", true);
                Assert.DoesNotContain("[MessageBox]", Out(from));
                // DocNum 801 is the series' next number, and the cash account is the desk's
                // account 211000.
                Assert.Equal("1|801|A|P01|211000|25.6", Row(h, "SELECT DocEntry, DocNum, DocType, U_WELRILIO_Pokl, CashAcct, CashSum FROM OVPM"));
                Assert.Equal("518000|Services|V20|25.53|SLU", Row(h, "SELECT AcctCode, Descrip, VatGroup, SumApplied, U_WELRILIO_PoklOp FROM VPM4 WHERE LineId = 0"));
                Assert.Equal("668000|Rounding|0.07", Row(h, "SELECT AcctCode, Descrip, ROUND(SumApplied, 2) FROM VPM4 WHERE LineId = 1"));
                // the balance of the cash desk after the add
                Assert.Equal("-25.6", h.Form("426").DataSources.UserDataSources.Item("UDZusPkl").ValueEx);

                // its receipt button: the cash desk opens the client's incoming payment for it next
                ProgramHost.Within(() =>
                {
                    f.Items.Item("KL_Prijem").Click();
                    // the cash desks' list becomes the active form again (the client raises its activation)
                    h.App.PlayItemEvent(new SAPbouiCOM.ItemEvent { FormUID = list.UniqueID, FormTypeEx = list.TypeEx, EventType = SAPbouiCOM.BoEventTypes.et_FORM_ACTIVATE, ItemUID = "", ColUID = "", Row = -1 });
                });
                f = h.Form("170");
                Assert.Equal("Cash receipt - cash desk P01", f.Title);
                // a voucher number of another cash desk is refused
                h.Query("INSERT INTO ORCT (DocEntry, DocNum, DocType, U_WELRILIO_Pokl) VALUES (99, 499, 'A', 'P02')");
                from = Mark();
                ProgramHost.Within(() =>
                {
                    Set(f, "3", "499");
                    f.Items.Item("1").Click();
                    // The number is cleared after the refusal, so the voucher below takes the
                    // series number 501.
                    Set(f, "3", "");
                });
                Assert.Contains("[MessageBox] The document number does not belong to the cash desk P01", Out(from));
                // The P02 receipt is removed so that it does not show up in the row checks below.
                h.Query("DELETE FROM ORCT");
                Voucher(h, f, "100");
                Assert.Equal("1|501|A|P01|211000|100", Row(h, "SELECT DocEntry, DocNum, DocType, U_WELRILIO_Pokl, CashAcct, CashSum FROM ORCT"));
                Assert.Equal("604000|Sales in cash|O20|100|TRZ", Row(h, "SELECT AcctCode, Descrip, VatGroup, SumApplied, U_WELRILIO_PoklOp FROM RCT4"));
                // -25.6 + 100 = 74.4, which matches the journal's debit minus credit on the cash
                // account.
                Assert.Equal("74.4", f.DataSources.UserDataSources.Item("UDZusPkl").ValueEx);
                Assert.Equal("74.4", Row(h, "SELECT ROUND(SUM(Debit - Credit), 2) FROM JDT1 WHERE Account = '211000'"));
            }
        }

        [Fact]
        public void Cash_voucher_is_printed_after_it_is_added_with_the_layout_of_its_type_and_a_payment_not_of_a_cash_desk_is_not()
        {
            using (ProgramHost h = ProgramHost.Activated())
            {
                CashDesk(h);
                // the client's outgoing-payment report type, no default layout yet, and its layout
                h.Query("INSERT INTO RTYP (CODE, NAME) VALUES ('VPM2', 'Outgoing Payments'), ('RCT2', 'Incoming Payments')");
                // Layout VPM20002 belongs to report type VPM2, which has no default layout yet.
                h.Query("INSERT INTO RDOC (DocCode, DocName, TypeCode) VALUES ('VPM20002', 'Cash disbursement', 'VPM2'), ('RCT20001', 'Cash receipt', 'RCT2')");
                SAPbouiCOM.Form f = Disbursement(h);
                int from = Mark();
                Voucher(h, f, "37.42");
                Assert.Equal("801|37.42", Row(h, "SELECT DocNum, CashSum FROM OVPM"));
                // The print log line shows object 46, DocNum 801 and the layout of the voucher's
                // type.
                Assert.Contains("[Print] 46 801 VPM20002", Out(from));
                // After printing, the layout used is stored as the default of its report type.
                Assert.Equal("VPM20002", Row(h, "SELECT DEFLT_REP FROM RTYP WHERE CODE = 'VPM2'"));
                // the form is back on a new voucher
                Assert.Equal(SAPbouiCOM.BoFormMode.fm_ADD_MODE, f.Mode);

                // an outgoing payment on the client's own form (not a cash desk's): added, printed by nobody
                from = Mark();
                // The own payment is on a different form instance, and adding it prints nothing.
                Assert.NotEqual(f.UniqueID, OwnPayment(h).UniqueID);
                Assert.Equal(2, Convert.ToInt32(h.Query("SELECT COUNT(*) FROM OVPM").Rows[0][0]));
                Assert.DoesNotContain("[Print]", Out(from));
            }
        }

        /// <summary>The cash desks' list opened and its first cash desk's disbursement button pressed: the client's 426 of that cash desk.</summary>
        private static SAPbouiCOM.Form Disbursement(ProgramHost h)
        {
            h.OpenMenu("CALLAZA_KB_Pokladna");
            SAPbouiCOM.Form list = h.Form("CALLAZA_FVPOKL");
            ProgramHost.Within(() =>
            {
                Col(list, "CALLAZA_MPOKL", "Col0").Cells.Item(1).Click();
                list.Items.Item("CALLAZA_BOP").Click();
            });
            return h.Form("426");
        }

        /// <summary>An outgoing payment of 12 on account added on the client's own 426 (menu 2818), its cash entered on the payment means (196).</summary>
        private static SAPbouiCOM.Form OwnPayment(ProgramHost h)
        {
            // The form is assigned inside the lambda and returned after Within has run it.
            SAPbouiCOM.Form p = null;
            ProgramHost.Within(() =>
            {
                h.App.ActivateMenuItem("2818");
                p = h.Form("426");
                p.Items.Item("58").Click();
                h.App.ActivateMenuItem("1292");
                SAPbouiCOM.Matrix m = Spec<SAPbouiCOM.Matrix>(p, "71");
                ((SAPbouiCOM.EditText)m.Columns.Item("1").Cells.Item(1).Specific).Value = "518000";
                ((SAPbouiCOM.EditText)m.Columns.Item("5").Cells.Item(1).Specific).Value = "12";
                // This button opens the payment-means form 196, where the cash account and amount
                // are entered before the payment is added.
                p.Items.Item("234000001").Click();
                SAPbouiCOM.Form means = h.Form("196");
                Set(means, "32", "211000");
                Set(means, "12", "12");
                means.Items.Item("1").Click();
                p.Items.Item("1").Click();
            });
            return p;
        }

        [Fact]
        public void Payment_on_the_clients_own_form_after_a_cash_voucher_is_stored_without_a_cash_desk()
        {
            using (ProgramHost h = ProgramHost.Activated())
            {
                CashDesk(h);
                Voucher(h, Disbursement(h), "37.42");
                OwnPayment(h);
                // The second payment's desk field is empty, so the desk of the earlier voucher did
                // not carry over to the client's own form.
                Assert.Equal("|12", Row(h, "SELECT U_WELRILIO_Pokl, CashSum FROM OVPM WHERE DocEntry = 2"));
            }
        }

        [Fact]
        public void Cash_desk_rounding_down_to_whole_units_keeps_the_whole_part_of_the_total()
        {
            using (ProgramHost h = ProgramHost.Activated())
            {
                CashDesk(h);
                // DOWN with '00' means rounding down to whole units.
                h.Query("UPDATE \"@WELRILIO_BCISPOKL\" SET \"U_SposZaokr\" = 'DOWN', \"U_ZaokrNa\" = '00'");
                Voucher(h, Disbursement(h), "25.99", true);
                // 25.99 rounded down gives 25, so the rounding line carries 25 - 25.99 = -0.99.
                Assert.Equal("25", Row(h, "SELECT CashSum FROM OVPM"));
                Assert.Equal("668000|-0.99", Row(h, "SELECT AcctCode, ROUND(SumApplied, 2) FROM VPM4 WHERE LineId = 1"));
            }
        }

        /// <summary>The client's General Settings (menu 8199): the account-segment separator changed and OK pressed.</summary>
        private static void ChangeSeparator(ProgramHost h, string separator)
        {
            ProgramHost.Within(() =>
            {
                h.App.ActivateMenuItem("8199");
                SAPbouiCOM.Form f = h.Form("138");
                Set(f, "SegmntSep", separator);
                f.Items.Item("1").Click();
            });
        }

        [Fact]
        public void Changed_account_segment_separator_rewrites_the_accounts_of_the_cash_desks_only_with_segmentation()
        {
            using (ProgramHost h = ProgramHost.Activated())
            {
                // The stored accounts use "-" as the segment separator.
                h.Query("INSERT INTO \"@WELRILIO_BCISPOKL\" (\"Code\", \"Name\", \"U_WELRILIO_CISPOKL\", \"U_KodPokl\", \"U_NazPokl\", \"U_UcetPokl\", \"U_UcetZaokrP\") " +
                    "VALUES ('00000001', '00000001', 1, 'P01', 'Main cash desk', '211-000', '668-100')");
                h.Query("INSERT INTO \"@WELRILIO_BOPERPOKL\" (\"Code\", \"Name\", \"U_WELRILIO_OPERPOKL\", \"U_KodPokl\", \"U_TypPokl\", \"U_KodPoklOper\", \"U_UcetPO\") " +
                    "VALUES ('00000001', '00000001', 1, 'P01', 'P', 'TRZ', '604-000')");
                // With one desk row and one operation row, the cross join returns exactly one row.
                Func<string> accounts = () => string.Join("|", h.Query("SELECT P.\"U_UcetPokl\", P.\"U_UcetZaokrP\", O.\"U_UcetPO\" FROM \"@WELRILIO_BCISPOKL\" P, \"@WELRILIO_BOPERPOKL\" O").Rows[0].ItemArray);
                h.PermitModul("POKL");

                // without account segmentation the add-on keeps its accounts
                ChangeSeparator(h, "/");
                // The company separator changes even while the desk accounts stay as they are.
                Assert.Equal("/", Convert.ToString(h.Query("SELECT SegmntSep FROM OADM").Rows[0][0]));
                Assert.Equal("211-000|668-100|604-000", accounts());

                // with segmentation (a company set up so) the accounts follow the client's new separator, once
                h.Query("UPDATE OADM SET SegmntSep = '-'");
                h.Query("UPDATE CINF SET EnbSgmnAct = 'Y'");
                // A restart makes the program read the enabled segmentation and the "-" separator;
                // the module permission is granted again after the restart.
                h.Start();
                h.PermitModul("POKL");
                Assert.True(h.B.CALLAZA_p_EnableAccountSegmentation);
                // All three accounts are rewritten from "-" to ".".
                ChangeSeparator(h, ".");
                Assert.Equal("211.000|668.100|604.000", accounts());
                Assert.Equal(".", h.B.CALLAZA_p_AccountSegmentsSeparator);
                // Applying the same separator again changes nothing in the accounts, which already
                // use ".".
                ChangeSeparator(h, ".");
                Assert.Equal("211.000|668.100|604.000", accounts());
            }
        }

        /// <summary>Waits until the report viewer has shown the report (its listing on standard output), then closes its window.</summary>
        private static string ShownReport(int from, string rpt)
        {
            string shown = "";
            ProgramHost.Within(() =>
            {
                while (!Out(from).Contains("[ReportViewer] Report: " + rpt)) System.Threading.Thread.Sleep(100);
                System.Threading.Thread.Sleep(300);
                shown = Out(from);
            });
            // The list is copied with ToArray because closing a window changes OpenForms;
            // BeginInvoke closes each window on its own thread.
            foreach (System.Windows.Forms.Form w in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToArray())
                if (w.Name == rpt) w.BeginInvoke((Action)w.Close);
            return shown;
        }

        [Fact]
        public void Cash_book_and_bank_statement_print_show_their_report_with_the_dates_and_account_chosen()
        {
            using (ProgramHost h = ProgramHost.Activated())
            {
                Accounts(h);
                // The house bank account is linked to GL account 221000, the account later picked
                // for the bank statement.
                h.Query("INSERT INTO DSC1 (AbsEntry, BankCode, Country, Account, GLAccount, AcctName) VALUES (1, '1100', 'SK', '1234567890', '221000', 'Current account')");
                // the reports log on with integrated security (the main add-on's global setting)
                h.Query("INSERT INTO \"@CALLAZA_XXNAS\" (\"Code\", \"Name\", \"U_CALLAZA_XNAS\", \"U_CALLAZA_RPTIS\") VALUES ('00000001', '00000001', 1, 'Y')");
                h.PermitModul("POKL");
                h.OpenMenu("CALLAZA_KB_Pokladna");
                AddDesk(h, "P01", "Main cash desk", "211000");

                h.OpenMenu("CALLAZA_KB_PoklKniha");
                SAPbouiCOM.Form f = h.Form("CALLAZA_FTLAC");
                // The cash book menu opens pane 1; the bank statement menu uses the same form type
                // on pane 2.
                Assert.Equal(1, f.PaneLevel);
                // an end date before the start date is refused
                int from = Mark();
                ProgramHost.Within(() =>
                {
                    Set(f, "CALLAZA_EDOD1", "20261201");
                    Set(f, "CALLAZA_EDDO1", "20261130");
                    Pick(f, "CALLAZA_CUC1", "211000");
                    // Button 3 prints, but with the dates reversed it shows a message and opens no
                    // report.
                    f.Items.Item("3").Click();
                });
                Assert.Contains("[MessageBox] Check the value: Date from: ", Out(from));
                Assert.DoesNotContain("[ReportViewer]", Out(from));

                from = Mark();
                ProgramHost.Within(() =>
                {
                    // Only the end date is corrected; the start date and account are kept from the
                    // refused attempt.
                    Set(f, "CALLAZA_EDDO1", "20261231");
                    f.Items.Item("3").Click();
                });
                string shown = ShownReport(from, "PokladniKniha88");
                Assert.Contains("[ReportViewer] Report: PokladniKniha88.rpt", shown);
                Assert.Contains("[ReportViewer]   DatumOd = 20261201", shown);
                Assert.Contains("[ReportViewer]   DatumDo = 20261231", shown);
                Assert.Contains("[ReportViewer]   Ucet = 211000", shown);

                // The bank statement menu also needs the PLPR module.
                h.PermitModul("PLPR");
                h.OpenMenu("CALLAZA_KB_BankVypis");
                f = h.Form("CALLAZA_FTLAC");
                Assert.Equal(2, f.PaneLevel);
                from = Mark();
                ProgramHost.Within(() =>
                {
                    Set(f, "CALLAZA_EDOD2", "20261101");
                    Set(f, "CALLAZA_EDDO2", "20261130");
                    Pick(f, "CALLAZA_CUC2", "221000");
                    f.Items.Item("3").Click();
                });
                shown = ShownReport(from, "CALLAZA_BankovyVypis");
                Assert.Contains("[ReportViewer] Report: CALLAZA_BankovyVypis.rpt", shown);
                // The bank statement's parameters have @-prefixed names and include a language
                // parameter, Lng = EN.
                Assert.Contains("[ReportViewer]   @DenOd = 20261101", shown);
                Assert.Contains("[ReportViewer]   @DenDo = 20261130", shown);
                Assert.Contains("[ReportViewer]   @BankUct = 221000", shown);
                Assert.Contains("[ReportViewer]   Lng = EN", shown);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Xunit;

namespace CALLAZA.Tests
{
    /// <summary>
    /// The company data and steps the payment tests share: banks, payment methods with their bank-file settings
    /// (OPYM fields, set by SQL), PYM definitions, suppliers with bank accounts, open A/P invoices, the proposal.
    /// </summary>
    internal static class PaymentTestData
    {
        internal static string Tomorrow { get { return DateTime.Today.AddDays(1).ToString("yyyyMMdd"); } }

        /// <summary>A new empty folder for the bank files (<see cref="DeleteDir"/> removes it).</summary>
        internal static string NewDir(string prefix)
        {
            string outDir = Path.Combine(Path.GetTempPath(), "callaza_" + prefix + "_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(outDir);
            return outDir;
        }

        internal static void DeleteDir(string outDir)
        {
            try { Directory.Delete(outDir, true); } catch (Exception) { }
        }

        /// <summary>
        /// The segment's settings row. With <paramref name="advices"/>: payment advices per partner (U_WELRILIO_TAS), exported into the
        /// folder "reports" below <paramref name="outDir"/>, and the reports log on with integrated security (global settings of the main add-on).
        /// </summary>
        internal static void Settings(ProgramHost h, string outDir, bool advices)
        {
            string reports = advices ? "'" + Directory.CreateDirectory(Path.Combine(outDir, "reports")).FullName + "'" : "NULL";
            h.Query("INSERT INTO \"@WELRILIO_BNAS\" (\"Code\", \"Name\", \"U_WELRILIO_NAS\", \"U_WELRILIO_ZDS\", \"U_WELRILIO_PD\", \"U_WELRILIO_DP\", \"U_WELRILIO_JE\", \"U_WELRILIO_JEX\", \"U_WELRILIO_PPDZP\", \"U_WELRILIO_PPDVF\", \"U_WELRILIO_PPDTP\", \"U_WELRILIO_PPDTA\", \"U_WELRILIO_PNAK\", \"U_WELRILIO_TAS\", \"U_WELRILIO_ZPPD\", \"U_CALLAZA_OUT\") " +
                    "VALUES ('1', '1', 1, '0', 'N', 'N', 'N', 'N', 'N', 'N', 'N', 'N', 'Y', '" + (advices ? "Y" : "N") + "', 'N', " + reports + ")");
            if (!advices) return;
            if (h.Query("SELECT COUNT(*) FROM \"@CALLAZA_XXNAS\"").Rows[0][0].ToString() == "0")
                h.Query("INSERT INTO \"@CALLAZA_XXNAS\" (\"Code\", \"Name\") VALUES ('1', '1')");
            h.Query("UPDATE \"@CALLAZA_XXNAS\" SET \"U_CALLAZA_RPTIS\" = 'Y'");
        }

        /// <summary>A row of the given columns and values: a string quoted, a number as it is, a null left out.</summary>
        private static void Insert(ProgramHost h, string table, params object[] columnsAndValues)
        {
            List<string> cols = new List<string>(), vals = new List<string>();
            for (int i = 0; i < columnsAndValues.Length; i += 2)
            {
                object v = columnsAndValues[i + 1];
                if (v == null) continue;
                cols.Add("\"" + columnsAndValues[i] + "\"");
                vals.Add(v is string ? "'" + v + "'" : Convert.ToString(v, CultureInfo.InvariantCulture));
            }
            h.Query("INSERT INTO \"" + table + "\" (" + string.Join(", ", cols) + ") VALUES (" + string.Join(", ", vals) + ")");
        }

        internal static void Bank(ProgramHost h, string code, string name, string country, int absEntry, string swift = null)
        {
            Insert(h, "ODSC", "BankCode", code, "BankName", name, "CountryCod", country, "SwiftNum", swift, "AbsEntry", absEntry);
        }

        /// <summary>An outgoing payment method; with <paramref name="folder"/> its bank files (extension txt) go there; <paramref name="format"/>: "format;bank".</summary>
        internal static void PaymentMethod(ProgramHost h, string code, string description, string bank, string account, bool active = true, string folder = null, string format = null)
        {
            Insert(h, "OPYM", "PayMethCod", code, "Descript", description, "Type", "O", "BnkDflt", bank, "DflAccount", account, "Active", active ? "Y" : null,
                "U_WELRILIO_BOut", folder, "U_WELRILIO_BExt", folder == null ? null : "txt", "U_WELRILIO_BStr", format);
        }

        /// <summary>A payment definition of the code list PYM (outgoing) as a row of its user table.</summary>
        internal static void Definition(ProgramHost h, int key, string format, string description, string bank, string currencyType = "T")
        {
            Insert(h, "@WELRILIO_BPYM", "Code", key.ToString("D8"), "Name", key.ToString("D8"), "U_WELRILIO_PYM", key, "U_WELRILIO_DIR", "O",
                "U_WELRILIO_FC", format, "U_WELRILIO_FD", description, "U_WELRILIO_BC", bank, "U_WELRILIO_CT", currencyType);
        }

        /// <summary>
        /// House bank 0800, payment method PRIKAZ (ABO, format A01) writing into <paramref name="outDir"/> with its PYM definition 1,
        /// and the suppliers S001 (account 1000000005 at bank 0100) and S002 (1000000013 at 0300).
        /// </summary>
        internal static void BankOrder(ProgramHost h, string outDir)
        {
            Bank(h, "0800", "Ceska sporitelna", "CZ", 1, "GIBACZPX");
            PaymentMethod(h, "PRIKAZ", "Bank order", "0800", "2000145399", true, outDir, "A01;0800");
            Definition(h, 1, "A01", "ABO", "0800");
            h.Query("INSERT INTO \"OCRD\" (\"CardCode\", \"CardName\", \"CardType\", \"GroupCode\", \"BankCode\", \"BankCountr\", \"DflAccount\", \"DebPayAcct\") VALUES " +
                    "('S001', 'Supplier One', 'S', 101, '0100', 'CZ', '1000000005', '321000'), ('S002', 'Supplier Two', 'S', 101, '0300', 'CZ', '1000000013', '321000')");
        }

        /// <summary>An open A/P invoice in EUR of 1.12.2026 due tomorrow: number 100 + <paramref name="entry"/>, reference 2026100 + entry.</summary>
        internal static void Invoice(ProgramHost h, int entry, string card, double total, int? branch = null)
        {
            Insert(h, "OPCH", "DocEntry", entry, "DocNum", 100 + entry, "ObjType", "18", "DocType", "I", "DocDate", "20261201", "DocDueDate", Tomorrow,
                "CardCode", card, "CardName", card == "S001" ? "Supplier One" : "Supplier Two", "NumAtCard", (2026100 + entry).ToString(), "DocCur", "EUR", "DocRate", 1,
                "DocTotal", total, "DocTotalFC", 0, "PaidToDate", 0, "PaidFC", 0, "BPLId", branch);
        }

        /// <summary><see cref="Settings"/> with advices, <see cref="BankOrder"/> and one open A/P invoice of each supplier (150.5 and 99.9);
        /// the program started again on it, module PLPR opened in memory.</summary>
        internal static ProgramHost ProposalCompany(string outDir)
        {
            ProgramHost h = ProgramHost.Activated();
            Settings(h, outDir, true);
            BankOrder(h, outDir);
            Invoice(h, 1, "S001", 150.5);
            Invoice(h, 2, "S002", 99.9);
            return Start(h);
        }

        /// <summary>The program started again on the company's data, module PLPR (and <paramref name="moduls"/>) opened in memory.</summary>
        internal static ProgramHost Start(ProgramHost h, params string[] moduls)
        {
            h.Start();
            h.PermitModul("PLPR");
            foreach (string modul in moduls) h.PermitModul(modul);
            return h;
        }

        /// <summary>The proposal from its menu for method PRIKAZ and the payment date, after the steps <paramref name="choose"/> on the selection
        /// form: its selection form (the document list opens on success).</summary>
        internal static SAPbouiCOM.Form OpenProposal(ProgramHost h, string date, Action<SAPbouiCOM.Form> choose = null)
        {
            h.OpenMenu("CALLAZA_KB_PlatNavrh");
            SAPbouiCOM.Form f = h.Form("CALLAZA_FVPLN");
            choose?.Invoke(f);
            ProgramHost.Within(() =>
            {
                ((SAPbouiCOM.ComboBox)f.Items.Item("CALLAZA_CMet").Specific).Select("PRIKAZ", SAPbouiCOM.BoSearchKey.psk_ByValue);
                ((SAPbouiCOM.EditText)f.Items.Item("CALLAZA_EDSpl").Specific).Value = date;
                f.Items.Item("3").Click();
            });
            return f;
        }

        /// <summary>The proposal for PRIKAZ due tomorrow from its menu: the documents it offers.</summary>
        internal static SAPbouiCOM.Matrix ProposedDocuments(ProgramHost h)
        {
            OpenProposal(h, Tomorrow);
            return (SAPbouiCOM.Matrix)h.Form("CALLAZA_FDPLN").Items.Item("CALLAZA_MFakt").Specific;
        }

        /// <summary>In a document list: all rows ticked ("5"), then <paramref name="button"/> pressed and its question confirmed.</summary>
        internal static void TickAllAndConfirm(SAPbouiCOM.Form d, string button = "3")
        {
            ProgramHost.Within(() =>
            {
                d.Items.Item("5").Click();
                SAPbouiCOM.Application.QueueMessageBoxAnswer(1);
                d.Items.Item(button).Click();
            });
        }

        internal static int Count(ProgramHost h, string table, string where)
        {
            return Convert.ToInt32(h.Query("SELECT COUNT(*) FROM \"" + table + "\" WHERE " + where).Rows[0][0]);
        }

        /// <summary>The payment advices of batch 1 exported by the report viewer, one per supplier.</summary>
        internal static void AssertAdvices(ProgramHost h)
        {
            foreach (string card in new[] { "S001", "S002" })
            {
                string pdf = h.B.CALLAZA_p_ReportsDirectoryPath + "PlatAvizo_1_" + card + ".pdf";
                for (int i = 0; i < 100 && !File.Exists(pdf); i++) System.Threading.Thread.Sleep(100);
                Assert.Contains("CardCode", File.ReadAllText(pdf));
            }
        }

        internal static string Since(int from) { return ProgramHost.Output.ToString().Substring(from); }
    }
}

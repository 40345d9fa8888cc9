using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace CALLAZA.Tests
{
    /// <summary>Issue 18: journal-entry import on the client's form 392 (module IMPD).</summary>
    [Collection("program")]
    public class Issue18JournalImportTests
    {
        /// <summary>Answers the program's own file dialog as a user does: types the path into its file name box and presses Open.</summary>
        internal static void AnswerFileDialog(string path)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (DateTime.Now < end)
            {
                foreach (System.Windows.Forms.Form f in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToArray())
                {
                    var all = Controls(f).ToList();
                    // the file name box: the combo box beside the label "File name:"
                    var label = all.OfType<System.Windows.Forms.Label>().FirstOrDefault(l => l.Text.Replace("&", "").StartsWith("File name"));
                    var name = label == null ? null : all.OfType<System.Windows.Forms.ComboBox>().OrderBy(c => Math.Abs(c.Top - label.Top)).FirstOrDefault();
                    var open = all.OfType<System.Windows.Forms.Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Open");
                    if (name == null || open == null) continue;
                    f.Invoke((Action)(() => { name.Text = path; open.PerformClick(); }));
                    return;
                }
                Thread.Sleep(100);
            }
            throw new TimeoutException("the program's file dialog did not open; output:\n" + ProgramHost.Output);
        }

        /// <summary>Cancels a file dialog the program left open (a failed test), so that its thread lets the test run end.</summary>
        internal static void CancelFileDialogs()
        {
            foreach (System.Windows.Forms.Form f in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToArray())
            {
                var cancel = Controls(f).OfType<System.Windows.Forms.Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Cancel");
                if (cancel != null) try { f.Invoke((Action)cancel.PerformClick); } catch (Exception) { }
            }
        }

        static IEnumerable<System.Windows.Forms.Control> Controls(System.Windows.Forms.Control c)
        {
            foreach (System.Windows.Forms.Control x in c.Controls) { yield return x; foreach (var y in Controls(x)) yield return y; }
        }

        internal static void WaitFor(string text, int from, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!ProgramHost.Output.ToString().Substring(from).Contains(text))
            {
                if (DateTime.Now > end) throw new TimeoutException("'" + text + "' did not show; output:\n" + ProgramHost.Output.ToString().Substring(from));
                Thread.Sleep(100);
            }
        }

        /// <summary>A new journal entry form (client menu 1540) with the add-on's import button, the CSV chosen in the program's dialog.</summary>
        static SAPbouiCOM.Form Import(ProgramHost h, string csv)
        {
            ProgramHost.Within(() => h.App.ActivateMenuItem("1540"));
            SAPbouiCOM.Form f = h.Form("392");
            ProgramHost.Within(() => f.Items.Item("CALLAZA_BIMPD").Click());
            AnswerFileDialog(csv);
            return f;
        }

        static ProgramHost Host(string folder)
        {
            ProgramHost h = ProgramHost.Activated();
            h.PermitModul("IMPD");
            h.Query("INSERT INTO OACT (AcctCode, AcctName, FormatCode, Postable) VALUES ('501000', 'Material', '501000', 'Y'), ('321000', 'Suppliers', '321000', 'Y'), ('211000', 'Cash', '211000', 'Y')");
            h.Query("INSERT INTO OPRJ (PrjCode, PrjName, Active) VALUES ('P1', 'Project 1', 'Y')");
            // the import folder setting, as the settings form stores it, read again by the segment
            h.Query("INSERT INTO \"@WELRILIO_BNAS\" (Code, Name, U_WELRILIO_IMPDP) VALUES ('1', '1', '" + folder + "')");
            ProgramHost.Within(() => h.B.CALLAZA_p_Bussiness.m_GetAddOnSettings());
            return h;
        }

        [Fact]
        public void Import_of_a_two_line_file_fills_the_entry_the_user_adds_and_a_second_import_finds_it_by_its_memo()
        {
            string folder = Path.Combine(Path.GetTempPath(), "callaza_impd_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string csv = Path.Combine(folder, "je_dec.csv");
            File.WriteAllText(csv, "05.12.2026;501000;321000;100,50;100,50;;P1;Material A\r\n06.12.2026;211000;321000;20;20;;;Cash\r\n");
            using (ProgramHost h = Host(folder))
            try
            {
                int from = ProgramHost.Output.ToString().Length;
                SAPbouiCOM.Form f = Import(h, csv);
                WaitFor("written into the journal entry", from);
                var m = (SAPbouiCOM.Matrix)f.Items.Item("76").Specific;
                Assert.Equal(5, m.RowCount);   // two lines of the file, each a debit and a credit line, and the client's empty row
                Assert.Equal("1. import of JE_DEC", ((SAPbouiCOM.EditText)f.Items.Item("10").Specific).Value);
                Assert.Equal("20261205", ((SAPbouiCOM.EditText)f.Items.Item("6").Specific).Value);

                ProgramHost.Within(() => f.Items.Item("1").Click());
                DataTable je = h.Query("SELECT TransId, Memo, RefDate FROM OJDT");
                Assert.Equal(1, je.Rows.Count);
                Assert.Equal("1. import of JE_DEC", je.Rows[0]["Memo"].ToString());
                DataTable lines = h.Query("SELECT Account, Debit, Credit, Project, LineMemo FROM JDT1 ORDER BY Line_ID");
                Assert.Equal(new[] { "501000", "321000", "211000", "321000" }, lines.Rows.Cast<DataRow>().Select(r => r["Account"].ToString()).ToArray());
                Assert.Equal(100.5, Convert.ToDouble(lines.Rows[0]["Debit"]));
                Assert.Equal(100.5, Convert.ToDouble(lines.Rows[1]["Credit"]));
                Assert.Equal("P1", lines.Rows[1]["Project"].ToString());
                Assert.Equal("Cash", lines.Rows[2]["LineMemo"].ToString());

                // the same file again: the program finds the entry by its memo and, asked to show it, opens it in the client
                from = ProgramHost.Output.ToString().Length;
                SAPbouiCOM.Application.QueueMessageBoxAnswer(1);
                Import(h, csv);
                WaitFor("was already imported", from);
                DateTime end = DateTime.Now.AddSeconds(20);
                Func<SAPbouiCOM.Form> shown = () => h.App.Forms.Cast<SAPbouiCOM.Form>().Where(x => x.TypeEx == "392").Skip(2).FirstOrDefault();
                while ((shown() == null || shown().Mode != SAPbouiCOM.BoFormMode.fm_OK_MODE) && DateTime.Now < end) Thread.Sleep(100);
                Assert.Equal(SAPbouiCOM.BoFormMode.fm_OK_MODE, shown().Mode);
                Assert.Equal(je.Rows[0]["TransId"].ToString(), ((SAPbouiCOM.EditText)shown().Items.Item("5").Specific).Value);
            }
            finally { CancelFileDialogs(); }
        }
            [Fact]
        public void A_line_with_a_bad_date_or_amount_is_refused_and_nothing_is_written()
        {
            string folder = Path.Combine(Path.GetTempPath(), "callaza_impd_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string date = Path.Combine(folder, "bad_date.csv"), amount = Path.Combine(folder, "bad_amount.csv");
            File.WriteAllText(date, "31.13.2026;501000;321000;10;10;;;X\r\n");
            File.WriteAllText(amount, "05.12.2026;501000;321000;10;10;;;X\r\n06.12.2026;501000;321000;12x;12x;;;Y\r\n");
            using (ProgramHost h = Host(folder))
            try
            {
                int from = ProgramHost.Output.ToString().Length;
                SAPbouiCOM.Form f = Import(h, date);
                // the date of the first line goes to the header: the program shows why it cannot take it and writes nothing
                WaitFor("[MessageBox] Year, Month, and Day", from);
                var m = (SAPbouiCOM.Matrix)f.Items.Item("76").Specific;
                Assert.Equal(1, m.RowCount);
                Assert.Equal("", ((SAPbouiCOM.EditText)f.Items.Item("10").Specific).Value);
                Assert.DoesNotContain("written into the journal entry", ProgramHost.Output.ToString().Substring(from));

                // the form is still empty: the next file goes into it; its second line's amount is no number
                from = ProgramHost.Output.ToString().Length;
                ProgramHost.Within(() => f.Items.Item("CALLAZA_BIMPD").Click());
                AnswerFileDialog(amount);
                WaitFor("12x", from);
                Thread.Sleep(500);
                Assert.Equal(1, m.RowCount);
                Assert.DoesNotContain("written into the journal entry", ProgramHost.Output.ToString().Substring(from));
            }
            finally { CancelFileDialogs(); }
        }
    }
}

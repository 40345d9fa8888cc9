using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace CALLAZA.Tests
{
    /// <summary>The program's own start, as the README starts it, on a new company database.</summary>
    public class ProgramStartTests
    {
        [Fact]
        public void Start_on_a_new_database_creates_the_gate_procedures_then_refuses_at_the_licence_gate_and_ends()
        {
            string dir = ProgramHost.NewStartUpFolder(false);
            string db = Path.Combine(dir, "NEWCOMPANY.db");
            try
            {
                int exitCode;
                string output = ProgramHost.RunProgram(dir, db, out exitCode);
                Assert.Contains("The add-on QUAMEZO cannot be started for this company", output);

                TorneVoCOM.CompanyClass company = new TorneVoCOM.CompanyClass();
                company.SetSboLoginContext(db);
                Assert.Equal(0, company.Connect());
                // before the gate the start makes the gate's own procedures (the user tables come behind the gate)
                DataTable procs = company.ExecuteTable("SELECT name FROM sysobjects WHERE type = 'P'");
                string[] made = procs.Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
                Assert.Contains("sp_CALLAZA_XX_CheckSARI", made);
                Assert.Contains("sp_CALLAZA_XX_CheckSARI_NS", made);
                Assert.Equal(0, exitCode);
                company.Disconnect();
            }
            finally { try { Directory.Delete(dir, true); } catch (IOException) { } }
        }
    }

    /// <summary>The main add-on built as Main does, behind the gate (test mode of the test's own start-up folder).</summary>
    [Collection("program")]
    public class ProgramBehindGateTests
    {
        private readonly ProgramHost _p;
        public ProgramBehindGateTests(ProgramHost p) { _p = p; }

        private bool FormOpen(string type)
        {
            return _p.App.Forms.Cast<SAPbouiCOM.Form>().Any(f => f.TypeEx == type);
        }

        [Fact]
        public void Main_add_on_continues_loads_its_modules_and_menu_and_answers_its_menu()
        {
            Assert.Equal("CONTINUE", _p.M.CALLAZA_p_Action);
            Assert.True(_p.Q.CALLAZA_p_Moduls.ContainsKey("AB"));
            foreach (string uid in new[] { "CALLAZA_AB_AddOnA", "CALLAZA_AB_Licencie", "CALLAZA_AB_NastaveniaX", "CALLAZA_AB_AktivaciaA" })
                Assert.True(_p.App.Menus.Exists(uid), uid);
            // its menu event handler is attached: the database upgrade entry opens the upgrade form (the one form a new database can show)
            ProgramHost.Within(() => _p.App.ActivateMenuItem("CALLAZA_AB_UpgradeN"));
            Assert.True(FormOpen("CALLAZA_DBGENERX"));
            Assert.True(_p.Attached("AppEvent", _p.Q) && _p.Attached("ItemEvent", _p.Q));
        }
    }

    /// <summary>The segment BANKA built as Main does, behind the gate, on a database where the program's own upgrade and activation ran.</summary>
    [Collection("program")]
    public class SegmentTests
    {
        [Fact]
        public void Segment_on_an_activated_database_loads_its_menu_and_registers_its_events()
        {
            using (ProgramHost h = ProgramHost.Activated())
            {
                Assert.True(h.M.CALLAZA_p_AddOnAllOK);
                Assert.True(h.B.CALLAZA_p_AddOnActive);
                // the licence server refuses, so the segment runs in demo mode: only its entries without a module are created
                Assert.True(h.App.Menus.Exists("CALLAZA_KB_Banka"));
                Assert.True(h.App.Menus.Exists("CALLAZA_KB_NastaveniaS"));
                Assert.False(h.App.Menus.Exists("CALLAZA_KB_PlatNavrh"));
                foreach (string evt in new[] { "AppEvent", "MenuEvent", "ItemEvent", "FormDataEvent", "RightClickEvent" })
                    Assert.True(h.Attached(evt, h.B), evt);
            }
        }
    }
}

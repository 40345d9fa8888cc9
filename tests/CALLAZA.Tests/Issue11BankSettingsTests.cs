using System.Linq;
using Xunit;

namespace CALLAZA.Tests
{
    /// <summary>Issue 11: the segment's settings (CALLAZA_FDNAS), the bank file of a payment method (client form 505, CALLAZA_FDSPPL)
    /// and the payment definitions code list PYM (CALLAZA_FZCIS / CALLAZA_FDCIS), each from its start on an activated database.</summary>
    [Collection("program")]
    public class Issue11BankSettingsTests
    {
        private static string Scalar(ProgramHost h, string sql)
        {
            System.Data.DataTable t = h.Query(sql);
            return t.Rows.Count > 0 ? t.Rows[0][0].ToString() : null;
        }

        /// <summary>A payment definition of the code list PYM as rows of its user table (input of the payment-method job).</summary>
        private static void Definition(ProgramHost h, int key, string format, string bank)
        {
            h.Query("INSERT INTO \"@WELRILIO_BPYM\" (\"Code\", \"Name\", \"U_WELRILIO_PYM\", \"U_WELRILIO_DIR\", \"U_WELRILIO_FC\", \"U_WELRILIO_FD\", \"U_WELRILIO_BC\", \"U_WELRILIO_CT\") "
                + "VALUES ('" + key + "', '" + key + "', " + key + ", 'O', '" + format + "', 'format " + format + "', '" + bank + "', 'T')");
        }

        [Fact]
        public void Payment_method_bank_file_is_set_from_the_client_form_505_and_read_back_from_OPYM()
        {
            using (ProgramHost h = ProgramHost.Activated())
            {
                h.PermitModul("PLPR");
                h.Query("INSERT INTO ODSC (BankCode, BankName, CountryCod, AbsEntry) VALUES ('1100', 'Tatra banka', 'SK', 1)");
                h.Query("INSERT INTO OPYM (PayMethCod, Descript, Type, BnkDflt, DflAccount, Active) VALUES ('PRIKAZ', 'Bank order', 'O', '1100', '2620000001', 'Y')");
                Definition(h, 1, "S01", "1100");
                Definition(h, 2, "K01", "0900");
                string dir = System.IO.Path.Combine(h.Dir, "bankfiles");
                System.IO.Directory.CreateDirectory(dir);

                SAPbouiCOM.Form f505 = null;
                ProgramHost.Within(() => { f505 = h.App.OpenClientForm("505"); h.App.ActivateMenuItem("1290"); });
                Assert.Equal("PRIKAZ", ((SAPbouiCOM.EditText)f505.Items.Item("5").Specific).Value);
                ProgramHost.Within(() => f505.Items.Item("CALLAZA_BABO").Click());
                SAPbouiCOM.Form f = h.Form("CALLAZA_FDSPPL");
                Assert.Equal("Tatra banka", ((SAPbouiCOM.EditText)f.Items.Item("CALLAZA_EBank").Specific).Value);
                SAPbouiCOM.ComboBox format = (SAPbouiCOM.ComboBox)f.Items.Item("CALLAZA_CFrmOu").Specific;
                Assert.Equal(new[] { "S01;1100" }, format.ValidValues.Cast<SAPbouiCOM.ValidValue>().Select(v => v.Value).ToArray());
                ProgramHost.Within(() =>
                {
                    ((SAPbouiCOM.EditText)f.Items.Item("CALLAZA_EOut").Specific).Value = dir;
                    ((SAPbouiCOM.EditText)f.Items.Item("CALLAZA_EExt").Specific).Value = "xml";
                    format.Select("S01;1100", SAPbouiCOM.BoSearchKey.psk_ByValue);
                    f.Items.Item("1").Click();
                });
                System.Data.DataTable t = h.Query("SELECT U_WELRILIO_BOut, U_WELRILIO_BExt, U_WELRILIO_BStr FROM OPYM WHERE PayMethCod = 'PRIKAZ'");
                Assert.Equal(new object[] { dir, "xml", "S01;1100" }, t.Rows[0].ItemArray);
            }
        }
    }
}

/*
 * Checks base rules that other code depends on: the form-file wrapper that reads and rewrites the
 * first form of an .srf XML file, the embedded encrypted SQL resource, and the business object's
 * date, time, number and SQL-source conversions, which take the company formats of a running
 * program. The business tests share one program host through the "program" collection, so they see
 * the formats that host started with. The month-name test starts its own host after changing the
 * date format. The SQL-source test turns the host's security flag off and restores it in a finally
 * block.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using CALLAZA.Base.AddOn;
using CALLAZA.Base.Bussiness;
using CALLAZA.Base.GlobalCrypting;
using Xunit;

namespace CALLAZA.Tests
{
    /// <summary>Rules of 001 that the jobs rest on.</summary>
    public class BaseRulesTests
    {
        [Fact]
        public void FormFileSrf_moves_the_first_form_and_saves_it_back()
        {
            // A unique temp name keeps runs from sharing the file, which is deleted at the end of
            // the test.
            string sFile = Path.Combine(Path.GetTempPath(), "callaza_srf_" + System.Guid.NewGuid().ToString("N") + ".srf");
            // Only form A, the first, is read and changed; form B lets the test check that Save
            // leaves the rest of the document as it was.
            File.WriteAllText(sFile, "<Application><forms><action type=\"add\"><form uid=\"A\" left=\"10\" top=\"20\" width=\"300\" height=\"200\" visible=\"0\"/>"
                + "<form uid=\"B\" left=\"1\" top=\"2\" width=\"3\" height=\"4\" visible=\"1\"/></action></forms></Application>");
            CALLAZA_FormFileSrf srf = new CALLAZA_FormFileSrf(sFile);
            // Form A has visible="0", so Visible reads false before any change.
            Assert.False(srf.Visible);
            // Left starts at 10, so adding 5 gives the 15 checked after the reload.
            srf.Left = srf.Left + 5;
            srf.Top = 7;
            srf.Visible = true;
            srf.Save();

            // Reading the file again proves that Save wrote the values to disk.
            CALLAZA_FormFileSrf reloaded = new CALLAZA_FormFileSrf(sFile);
            Assert.Equal(15, reloaded.Left);
            Assert.Equal(7, reloaded.Top);
            // Width was never set, so it must still be 300 after the save.
            Assert.Equal(300, reloaded.Width);
            Assert.True(reloaded.Visible);
            // Form B's left="1" is still in the file, so the save changed only the first form.
            Assert.Contains("left=\"1\"", File.ReadAllText(sFile));
            File.Delete(sFile);
        }

        [Fact]
        public void Base_sql_source_decrypts_and_holds_every_uid_the_business_constructor_reads()
        {
            // CALLAZA_Bussiness reads uid 1..51 of this build-encrypted resource by number; a missing uid leaves its statement empty.
            DataSet ds = new DataSet();
            // A null stream here means no resource with this manifest name is embedded in the base
            // assembly.
            using (Stream stm = typeof(CALLAZA_AddOn).Assembly.GetManifestResourceStream("CALLAZA.Base.ValbeZaSqlSource.xml"))
            {
                Assert.NotNull(stm);
                // The decrypted text is XML whose "select" elements become rows of a DataSet table
                // of that name.
                ds.ReadXml(new StringReader(new CALLAZA_GlobalCrypting("", "").CALLAZA_m_DecryptDataG("G", stm)), XmlReadMode.Auto);
            }
            for (int i = 1; i <= 51; i++)
            {
                // Length must be exactly 1, so a duplicate uid fails just like a missing one.
                DataRow[] rows = ds.Tables["select"].Select("uid='" + i + "'");
                Assert.True(rows.Length == 1 && rows[0]["content"].ToString().Trim() != "", "uid " + i);
            }
        }
    }

    /// <summary>Rules of 001's CALLAZA_Bussiness that need the running program (its company's formats and its crypting).</summary>
    [Collection("program")]
    public class BussinessRulesTests
    {
        /// <summary>
        /// xUnit injects the collection's shared host, so anything one test changes on it is seen
        /// by the tests that run after it.
        /// </summary>
        private readonly ProgramHost _p;
        public BussinessRulesTests(ProgramHost p) { _p = p; }

        /// <summary>
        /// This is read through the host each time, so it always returns the business object of the
        /// program currently running.
        /// </summary>
        private CALLAZA_Bussiness Buss { get { return _p.Q.CALLAZA_p_Bussiness; } }

        [Fact]
        public void Dates_convert_between_the_company_format_and_sql()
        {
            // company (DI stand-in OADM): DateFormat 1 = dd.MM.yyyy, separator "."
            Assert.Equal("05.03.2024", Buss.CALLAZA_m_ConvertDateSqlToSap("20240305"));
            // Converting back also takes the host's company object.
            Assert.Equal("20240305", Buss.CALLAZA_m_ConvertDateSapToSql("05.03.2024", "", _p.Q.CALLAZA_p_SboCompany));
            Assert.Equal(new DateTime(2024, 3, 5), Buss.CALLAZA_m_ConvertDateSapToDateTime("05.03.2024"));
            Assert.Equal(new DateTime(2024, 3, 5), Buss.CALLAZA_m_ParseDateTime("20240305"));
            // A one-digit hour is zero-padded: "9:05" becomes "0905", and "0905" converts back to
            // "09:05".
            Assert.Equal("0905", Buss.CALLAZA_m_ConvertTimeSapToSql("9:05"));
            Assert.Equal("09:05", Buss.CALLAZA_m_ConvertTimeSqlToSap("0905"));
        }

        [Fact]
        public void Numbers_convert_with_the_company_separators_and_parse_culture_independently()
        {
            // company: decimal ",", thousands " "
            Assert.Equal("1234.5", Buss.CALLAZA_m_ConvertNumberSapToSql("1 234,5"));
            // The dot becomes the company's comma, and no thousands separator is added.
            Assert.Equal("1234,5", Buss.CALLAZA_m_ConvertNumberSqlToSap("1234.5"));
            // the currency code is stripped, and a value without a listed code stays as it is
            Assert.Equal("1 234,5", Buss.CALLAZA_m_OdstranKodMeny("1 234,5 EUR", new System.Collections.ArrayList { "USD", "EUR" }));
            Assert.Equal("1 234,5", Buss.CALLAZA_m_OdstranKodMeny("1 234,5", new System.Collections.ArrayList { "EUR" }));
            // The culture is set to use a comma, yet "1234.5" still parses as 1234.5, so parsing
            // does not follow the thread culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("sk-SK");
            Assert.Equal(1234.5m, Buss.CALLAZA_m_ParseDecimal("1234.5"));
            Assert.Equal(42, Buss.CALLAZA_m_ParseInt("42"));
            // Bad input throws, and the message is prefixed with the class and method names.
            Exception e = Assert.ThrowsAny<Exception>(() => Buss.CALLAZA_m_ParseDecimal("12x"));
            Assert.StartsWith("CALLAZA_Bussiness :: ParseDecimal :: ", e.Message);
        }

        [Fact]
        public void Numbers_are_written_with_a_dot_under_a_comma_culture()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("sk-SK");
            // The result always has two decimals and a dot whatever the culture; passing true as
            // the third argument switches to a comma.
            Assert.Equal("1234.50", Buss.CALLAZA_m_TransformNumberToString(1234.5m, 2));
            Assert.Equal("1234,50", Buss.CALLAZA_m_TransformNumberToString(1234.5m, 2, true));
        }

        [Fact]
        public void Dates_of_a_company_showing_month_names_convert_back_to_the_same_date()
        {
            // A separate host keeps the changed date format away from the shared one, and it is
            // disposed at the end.
            using (ProgramHost h = new ProgramHost())
            {
                // The format is changed before Start, because the business object reads the
                // company formats when the program starts.
                h.Query("UPDATE OADM SET DateFormat = '5'");
                h.Start();
                CALLAZA_Bussiness b = h.Q.CALLAZA_p_Bussiness;
                Assert.Equal("05.March.2024", b.CALLAZA_m_ConvertDateSqlToSap("20240305"));
                // Round trip: the month-name text made from 20240305 converts back to the same SQL
                // date.
                Assert.Equal("20240305", b.CALLAZA_m_ConvertDateSapToSql(b.CALLAZA_m_ConvertDateSqlToSap("20240305"), "", h.Q.CALLAZA_p_SboCompany));
            }
        }

        [Fact]
        public void Sql_source_is_found_by_uid_in_plain_and_encrypted_files()
        {
            // The uids are written as 10, 9, 1 so the test can check that lookup goes by uid and
            // that the full listing sorts numerically (1, 9, 10), not as text (1, 10, 9).
            string xml = "<?xml version=\"1.0\" encoding=\"utf-8\"?><CALLAZA_Bussiness>"
                + "<select><uid>10</uid><content>SELECT 10</content></select><select><uid>9</uid><content>SELECT 9</content></select>"
                + "<select><uid>1</uid><content>SELECT 1</content></select></CALLAZA_Bussiness>";
            string plain = Path.Combine(_p.Dir, "test_plain.xml"), crypted = Path.Combine(_p.Dir, "test_crypted.xml");
            File.WriteAllText(plain, xml);
            // The encrypted file holds the raw bytes of the Base64 result of encrypting with "A".
            File.WriteAllBytes(crypted, Convert.FromBase64String(Buss.CALLAZA_p_GlobalCrypting.CALLAZA_m_EncryptDataG("A", xml)));

            Assert.True(_p.Q.CALLAZA_p_Sec);
            Assert.Equal("SELECT 9", Buss.CALLAZA_m_GetSelectFromXml(crypted, 9));
            // With no uid given, every statement is returned, joined by CRLF in uid order.
            Assert.Equal("SELECT 1\r\nSELECT 9\r\nSELECT 10", Buss.CALLAZA_m_GetSelectFromXml(crypted));
            // A uid that is not in the file gives an empty string, not an exception.
            Assert.Equal("", Buss.CALLAZA_m_GetSelectFromXml(crypted, 2));
            // With the flag off the plain file is read; the finally block turns it back on for
            // later tests that use the shared host.
            _p.Q.CALLAZA_p_Sec = false;
            try { Assert.Equal("SELECT 10", Buss.CALLAZA_m_GetSelectFromXml(plain, 10)); }
            finally { _p.Q.CALLAZA_p_Sec = true; }
        }
    }
}

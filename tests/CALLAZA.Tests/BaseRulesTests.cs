using System.IO;
using CALLAZA.Base.AddOn;
using Xunit;

namespace CALLAZA.Tests
{
    /// <summary>Rules of 001 that the jobs rest on.</summary>
    public class BaseRulesTests
    {
        [Fact]
        public void FormFileSrf_moves_the_first_form_and_saves_it_back()
        {
            string sFile = Path.Combine(Path.GetTempPath(), "callaza_srf_" + System.Guid.NewGuid().ToString("N") + ".srf");
            File.WriteAllText(sFile, "<Application><forms><action type=\"add\"><form uid=\"A\" left=\"10\" top=\"20\" width=\"300\" height=\"200\" visible=\"0\"/>"
                + "<form uid=\"B\" left=\"1\" top=\"2\" width=\"3\" height=\"4\" visible=\"1\"/></action></forms></Application>");
            CALLAZA_FormFileSrf srf = new CALLAZA_FormFileSrf(sFile);
            Assert.False(srf.Visible);
            srf.Left = srf.Left + 5;
            srf.Top = 7;
            srf.Visible = true;
            srf.Save();

            CALLAZA_FormFileSrf reloaded = new CALLAZA_FormFileSrf(sFile);
            Assert.Equal(15, reloaded.Left);
            Assert.Equal(7, reloaded.Top);
            Assert.Equal(300, reloaded.Width);
            Assert.True(reloaded.Visible);
            Assert.Contains("left=\"1\"", File.ReadAllText(sFile));
            File.Delete(sFile);
        }
    }
}

/*
 * Verifies that switching back to English restores the message texts in both the TeeConst and
 * TeeProCo units and resets the language list and its two flags.
 */
using Borland.Vcl;
using TeeConstUnit = TeeConst.Units.TeeConst;
using TeeProCoUnit = TeeProCo.Units.TeeProCo;
using Xunit;

namespace TeEngine.Tests
{
    /// <summary>The library's texts start in English, and TeeSetEnglish puts them back after a language pack.</summary>
    public class EnglishTextsTests
    {
        [Fact]
        public void TeeSetEnglish_PutsTheEnglishTextsBackInBothUnits()
        {
            // These lines put both units into the state a language pack leaves behind, with
            // translated texts, a lookup list and non-default flags.
            TeeConstUnit.TeeMsg_LegendFirstValue = "Valor da primeira legenda deve ser > 0";
            TeeConstUnit.TeeMsg_WrongTeeFileFormat = "Formato de arquivo *.tee incorreto";
            TeeProCoUnit.TeeMsg_SeriesBandTool = "Faixa de Séries";
            TeeConstUnit.TeeLanguage = new TStringList { Text = "SERIES BAND=Faixa de série" };
            TeeConstUnit.TeeLanguageHotKeyAtEnd = true;
            TeeConstUnit.TeeLanguageCanUpper = false;

            TeeProCoUnit.TeeSetEnglish();

            Assert.Equal("First Legend Value must be > 0", TeeConstUnit.TeeMsg_LegendFirstValue);
            Assert.Equal("Wrong *.tee file format", TeeConstUnit.TeeMsg_WrongTeeFileFormat);
            Assert.Equal("Series Band", TeeProCoUnit.TeeMsg_SeriesBandTool);
            // After the reset no lookup list is active and both flags are back at their defaults.
            Assert.Null(TeeConstUnit.TeeLanguage);
            Assert.False(TeeConstUnit.TeeLanguageHotKeyAtEnd);
            Assert.True(TeeConstUnit.TeeLanguageCanUpper);
        }
    }
}

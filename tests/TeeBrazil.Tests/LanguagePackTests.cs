/*
 * Exercises the language pack switches, which write translated texts into static fields of
 * TeeConst and TeeProCo and install the pack's own list as TeeLanguage. The Brazilian pack builds
 * its list once and reuses it on later switches. Finalization drops that list, so the next switch
 * rebuilds an equal one. Because the tests change shared static state, each test first calls the
 * switch whose results it checks.
 */
using System.Linq;
using TeeBrazilUnit = TeeBrazil.Units.TeeBrazil;
using TeeConstUnit = TeeConst.Units.TeeConst;
using TeeFrenchUnit = TeeFrench.Units.TeeFrench;
using TeeGermanUnit = TeeGerman.Units.TeeGerman;
using TeePortugueseUnit = TeePortuguese.Units.TeePortuguese;
using TeeProCoUnit = TeeProCo.Units.TeeProCo;
using Xunit;

namespace TeeBrazil.Tests
{
    /// <summary>The language packs switch the charting library's texts and lookup list to their language.</summary>
    public class LanguagePackTests
    {
        [Fact]
        public void TeeSetBrazil_PutsBrazilianTextsIntoBothUnitsAndMakesItsListTheLanguage()
        {
            TeeBrazilUnit.TeeSetBrazil();

            Assert.Equal("Valor da primeira legenda deve ser > 0", TeeConstUnit.TeeMsg_LegendFirstValue);
            Assert.Equal("Formato de arquivo *.tee incorreto", TeeConstUnit.TeeMsg_WrongTeeFileFormat);
            Assert.Equal("Faixa de Séries", TeeProCoUnit.TeeMsg_SeriesBandTool);
            // The list is installed by reference, and its first line pairs an upper-case key with
            // its caption.
            Assert.Same(TeeBrazilUnit.TeeBrazilLanguage, TeeConstUnit.TeeLanguage);
            Assert.Equal("GRADIENT EDITOR=Editor Gradiente", TeeConstUnit.TeeLanguage.get_Strings(0));
            Assert.False(TeeConstUnit.TeeLanguageHotKeyAtEnd);
            Assert.True(TeeConstUnit.TeeLanguageCanUpper);
        }

        [Fact]
        public void TeeSetBrazil_AgainKeepsTheListItBuiltFirst()
        {
            TeeBrazilUnit.TeeSetBrazil();
            var list = TeeBrazilUnit.TeeBrazilLanguage;
            int count = list.Count;

            // A second switch must neither rebuild the list nor append its lines again, so the
            // count stays the same.
            TeeBrazilUnit.TeeSetBrazil();

            Assert.Same(list, TeeBrazilUnit.TeeBrazilLanguage);
            Assert.Equal(count, list.Count);
        }

        [Fact]
        public void Finalization_DropsTheList_AndTheNextSwitchBuildsItAnew()
        {
            TeeBrazilUnit.TeeSetBrazil();
            var list = TeeBrazilUnit.TeeBrazilLanguage;

            TeeBrazilUnit.Finalization();
            Assert.Null(TeeBrazilUnit.TeeBrazilLanguage);
            // Calling Finalization again when there is no list is harmless.
            TeeBrazilUnit.Finalization();
            Assert.Null(TeeBrazilUnit.TeeBrazilLanguage);

            TeeBrazilUnit.TeeSetBrazil();
            Assert.NotSame(list, TeeBrazilUnit.TeeBrazilLanguage);
            // The rebuilt list is a new object with as many lines as the first.
            Assert.Equal(list.Count, TeeBrazilUnit.TeeBrazilLanguage.Count);
        }

        [Fact]
        public void PortugueseAndBrazilianLists_NameEachPenStyleFunctionAndToolByItsOwnCaption()
        {
            // Both packs run in turn, and each list is then read through TeeConst.TeeLanguage, so
            // the same checks cover both lists.
            foreach (var setLanguage in new System.Action[] { TeePortugueseUnit.TeeSetPortuguese, TeeBrazilUnit.TeeSetBrazil })
            {
                setLanguage();
                var list = TeeConstUnit.TeeLanguage;
                var lines = Enumerable.Range(0, list.Count).Select(list.get_Strings).ToList();
                // First takes the earliest line with the key, so an earlier duplicate of that key
                // with another caption would fail here.
                Assert.Equal("DASH=Traço", lines.First(l => l.StartsWith("DASH=")));
                Assert.Equal("AVERAGE=Média", lines.First(l => l.StartsWith("AVERAGE=")));
                Assert.Equal("ROTATE=Gira", lines.First(l => l.StartsWith("ROTATE=")));
            }
        }

        [Fact]
        public void TeeSetFrench_KeepsFrenchExportCaptionsAndLabels()
        {
            TeeFrenchUnit.TeeSetFrench();

            Assert.Equal("comme &JPEG", TeeConstUnit.TeeMsg_AsJPEG);
            Assert.Equal("Fichiers PNG (*.png)|*.png", TeeConstUnit.TeeMsg_PNGFilter);
            Assert.Equal("Origine", TeeProCoUnit.TeeMsg_Origin);
        }

        [Fact]
        public void TeeSetGerman_ListHoldsOneCaptionALine()
        {
            TeeGermanUnit.TeeSetGerman();

            Assert.Equal("Erster Legenden Wert muß > 0 sein", TeeConstUnit.TeeMsg_LegendFirstValue);
            Assert.Same(TeeGermanUnit.TeeGermanLanguage, TeeConstUnit.TeeLanguage);
            // The first two lines each hold one caption, in order.
            Assert.Equal("GRADIENT EDITOR=Verlaufseditor", TeeConstUnit.TeeLanguage.get_Strings(0));
            Assert.Equal("GRADIENT=Verlauf", TeeConstUnit.TeeLanguage.get_Strings(1));
        }
    }
}

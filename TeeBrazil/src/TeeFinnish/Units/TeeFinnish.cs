/*
 * Supplies Finnish texts for the charting component in two ways: TeeFinnishConstants overwrites
 * static message strings in TeeConst and TeeProCo, and TeeCreateFinnish fills a Name=Value list
 * that pairs English captions with Finnish ones. TeeSetFinnish is the entry point. It builds the
 * list if the shared TeeFinnishLanguage field is null, hands that same instance to
 * TeeConst.TeeLanguage, rewrites the message strings and then clears TeeLanguageHotKeyAtEnd.
 * Before any of this the static constructor runs: it passes Finalization, wrapped in a
 * _FinalizeHandler, to a method of Borland.Delphi.Units.System and then calls the empty
 * Initialization. Finalization frees the list and sets the field back to null, so a later
 * TeeCreateFinnish builds a new one.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using TeeConst.Units;
using TeeProCo.Units;

namespace TeeFinnish.Units
{
    /// <summary>
    /// Holds the Finnish localisation. One part writes Finnish texts into the component's static
    /// message fields. The other part lazily builds an English-to-Finnish caption table that the
    /// component can use as its active language.
    /// </summary>
    public sealed class TeeFinnish
    {
		/// <summary>
		/// The caption table is null until TeeCreateFinnish builds it and null again after
		/// Finalization. It is shared with TeeConst.TeeLanguage once TeeSetFinnish runs.
		/// </summary>
		public static TStringList TeeFinnishLanguage;
        
        /// <summary>
        /// C# runs a static constructor once, before the first access to any static member of the
        /// class. The first call to TeeSetFinnish, TeeCreateFinnish or Finalization, or the first
        /// read of TeeFinnishLanguage, therefore runs this body before the requested code. That
        /// includes an outside read of the field, which then finds it null.
        /// </summary>
        static TeeFinnish()
        {
			// Registers Finalization with the runtime before anything else runs, so the Finnish
			// list is freed when the module unloads. Registration comes before the field is reset
			// and before Initialization, so even a list built early in start-up is covered.
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
			// A static field with no initializer is already null when the constructor starts, so
			// on a first load this assignment changes nothing. It leaves the field in the state
			// that TeeCreateFinnish tests, so the first TeeCreateFinnish after start-up creates
			// and fills a new list.
			TeeFinnishLanguage = null;
			// This runs last, after the handler is passed on and the field is cleared. Any code
			// placed in Initialization therefore sees a null table and may call TeeCreateFinnish
			// or TeeSetFinnish itself. As written, the call returns at once and leaves every
			// message field untouched.
			Initialization();
        }
		
		/// <summary>
		/// Overwrites the static message fields in TeeConst and TeeProCo with Finnish texts. It is
		/// safe to call repeatedly, because each call just writes the same values again.
		/// </summary>
		internal static void TeeFinnishConstants()
		{
			// Each statement below overwrites one static string. Only the three file-format
			// messages read another field (TeeMsg_TeeExtension). Order therefore matters only for
			// reading that extension and for the two fields that are written twice. Assignments to
			// TeeConst and TeeProCo are interleaved, and the class prefix on each line decides
			// which class's field changes, so a line can be moved as long as its prefix stays with
			// it.
			TeeConst.Units.TeeConst.TeeMsg_Copyright = "© 1995-2009 by Sample Author";
			TeeConst.Units.TeeConst.TeeMsg_Test = "Testaus...";
			// The bound "> 0" is literal text inside the message, not a placeholder. The message
			// states the rule without taking any value from the caller, so it has no arguments to
			// keep in step.
			TeeConst.Units.TeeConst.TeeMsg_LegendFirstValue = "Ensimmäisen muuttujan arvon tulee olla > 0";
			TeeConst.Units.TeeConst.TeeMsg_LegendColorWidth = "Muuttujan värin leveyden tulee olla > 0%";
			TeeConst.Units.TeeConst.TeeMsg_SeriesSetDataSource = "Ei rinnakkaiskaaviota alkutietoja varten";
			// One %s takes one string argument. For example, the argument "Table1" gives
			// "Alkutietoja ei ole valittu: Table1".
			TeeConst.Units.TeeConst.TeeMsg_SeriesInvDataSource = "Alkutietoja ei ole valittu: %s";
			// FillSampleValues stays in English inside the Finnish sentence. The caption table
			// below has a matching FILLSAMPLEVALUES entry whose Finnish value uses the same
			// wording, ending with a full stop.
			TeeConst.Units.TeeConst.TeeMsg_FillSample = "FillSampleValues tulee olla > 0";
			TeeConst.Units.TeeConst.TeeMsg_AxisLogDateTime = "Päiväys-aika-akeli ei voi olla logaritminen";
			TeeConst.Units.TeeConst.TeeMsg_AxisLogNotPositive = "Logaritmisen akselin minimi ja maksimiarvojen tulee olla >= 0";
			TeeConst.Units.TeeConst.TeeMsg_AxisLabelSep = "Nimiön erottimen % tulee olla suurempi kuin 0";
			TeeConst.Units.TeeConst.TeeMsg_AxisIncrementNeg = "Akselin askeleen tulee olla >= 0";
			TeeConst.Units.TeeConst.TeeMsg_AxisMinMax = "Akselin minimiarvon tulee olla <= maksimiarvo";
			TeeConst.Units.TeeConst.TeeMsg_AxisMaxMin = "Akselin maksimiarvon tulee olla >= minimiarvo";
			TeeConst.Units.TeeConst.TeeMsg_AxisLogBase = "Logaritmisen akselin kannan tulee olla >= 2";
			TeeConst.Units.TeeConst.TeeMsg_MaxPointsPerPage = "Maksimipistemäärän sivulla tulee olla >= 0";
			// Two %d arguments fill the lower and the upper bound, in that order. With 0 and 100
			// the tail of the text reads "välillä 0 - 100", so swapping the placeholders' meaning
			// would show a reversed range.
			TeeConst.Units.TeeConst.TeeMsg_3dPercent = "3D:ssä efektin prosenttiosuuden tulee olla välillä %d - %d";
			TeeConst.Units.TeeConst.TeeMsg_CircularSeries = "Sarja ei saa viitata itseensä";
			TeeConst.Units.TeeConst.TeeMsg_WarningHiColor = "16k tai suurempi värien määrä tarpeen, jotta saataisiin parempi kuva";
			// Format placeholders must stay in the same number and order as in the other
			// languages, since callers pass arguments by position. For example, "%s\r%sta" expects
			// two string arguments.
			TeeConst.Units.TeeConst.TeeMsg_DefaultPercentOf = "%s %sta";
			TeeConst.Units.TeeConst.TeeMsg_DefaultPercentOf2 = "%s\r%sta";
			// This line and the next two are number format patterns, not prose. '#' and '0' are
			// digit placeholders, and the quoted "x10" in the log format is printed as literal
			// text. They must stay valid patterns rather than being translated.
			TeeConst.Units.TeeConst.TeeMsg_DefPercentFormat = "##0.## %";
			TeeConst.Units.TeeConst.TeeMsg_DefValueFormat = "#,##0.###";
			TeeConst.Units.TeeConst.TeeMsg_DefLogValueFormat = "#.0 \"x10\" E+0";
			TeeConst.Units.TeeConst.TeeMsg_AxisTitle = "Akselin otsikko";
			TeeConst.Units.TeeConst.TeeMsg_AxisLabels = "Akselin nimiöt";
			// Unlike the 3D percentage message, the range 0 - 60 is written as literal digits. It
			// doesn't follow any value passed in, so the text has to be edited by hand if the
			// accepted range is meant to read differently.
			TeeConst.Units.TeeConst.TeeMsg_RefreshInterval = "Virkistysvälin tulee olla välillä 0 - 60";
			TeeConst.Units.TeeConst.TeeMsg_SeriesParentNoSelf = "Sarjat.Rinnakkaiskaavio ei ole minä itse!";
			TeeConst.Units.TeeConst.TeeMsg_GalleryLine = "Viiva";
			TeeConst.Units.TeeConst.TeeMsg_GalleryPoint = "Piste";
			TeeConst.Units.TeeConst.TeeMsg_GalleryArea = "Pinta-ala";
			TeeConst.Units.TeeConst.TeeMsg_GalleryBar = "Pylväs";
			TeeConst.Units.TeeConst.TeeMsg_GalleryHorizBar = "Vaakapylväs";
			TeeConst.Units.TeeConst.TeeMsg_Stack = "Pino";
			TeeConst.Units.TeeConst.TeeMsg_GalleryPie = "Piirakka";
			TeeConst.Units.TeeConst.TeeMsg_GalleryCircled = "Ympyröity";
			TeeConst.Units.TeeConst.TeeMsg_GalleryFastLine = "Pikaviiva";
			TeeConst.Units.TeeConst.TeeMsg_GalleryHorizLine = "Vaakaviiva";
			// The eight pie sample names are plain words with no placeholders. The suffixes 1 to 8
			// each get exactly one assignment here.
			TeeConst.Units.TeeConst.TeeMsg_PieSample1 = "Autot";
			TeeConst.Units.TeeConst.TeeMsg_PieSample2 = "Puhelimet";
			TeeConst.Units.TeeConst.TeeMsg_PieSample3 = "Pöydät";
			TeeConst.Units.TeeConst.TeeMsg_PieSample4 = "Monitorit";
			TeeConst.Units.TeeConst.TeeMsg_PieSample5 = "Lamput";
			TeeConst.Units.TeeConst.TeeMsg_PieSample6 = "Näppäimistöt";
			TeeConst.Units.TeeConst.TeeMsg_PieSample7 = "Pyörät";
			TeeConst.Units.TeeConst.TeeMsg_PieSample8 = "Tuolit";
			// Font names must name fonts installed on the system, so they are left untranslated.
			TeeConst.Units.TeeConst.TeeMsg_GalleryLogoFont = "Courier New";
			// One %s is filled with the name of what is being edited. For example, "Series1" gives
			// "Editoi Series1".
			TeeConst.Units.TeeConst.TeeMsg_Editing = "Editoi %s";
			TeeConst.Units.TeeConst.TeeMsg_GalleryStandard = "Standardi";
			TeeConst.Units.TeeConst.TeeMsg_GalleryExtended = "Laajennettu";
			TeeConst.Units.TeeConst.TeeMsg_GalleryFunctions = "Functiot";
			// In VCL captions, '&' marks the next character as the accelerator, and "&&" would be
			// needed for a literal ampersand. Here the '&' sits before the d of "ditoi", so the d
			// is underlined rather than the first letter.
			TeeConst.Units.TeeConst.TeeMsg_EditChart = "E&ditoi kaaviota...";
			TeeConst.Units.TeeConst.TeeMsg_PrintPreview = "&Esikatselu...";
			TeeConst.Units.TeeConst.TeeMsg_ExportChart = "&Vie kaavio...";
			TeeConst.Units.TeeConst.TeeMsg_CustomAxes = "Muokkaa akselia...";
			// Two %s arguments appear in order. The first is prefixed to the message, followed by
			// a colon, and the second names the editor class at the end.
			TeeConst.Units.TeeConst.TeeMsg_InvalidEditorClass = "%s: Epäkelpo editoriluokka: %s";
			// The placeholder is followed directly by the Finnish case ending ":llä", so the
			// substituted name carries the suffix. For example, "TForm1" gives "TForm1:llä ei ole
			// editorin viestiä".
			TeeConst.Units.TeeConst.TeeMsg_MissingEditorClass = "%s:llä ei ole editorin viestiä";
			TeeConst.Units.TeeConst.TeeMsg_GalleryArrow = "Nuoli";
			// Both wizard-style captions put the accelerator on their first letter, L for "Loppu"
			// and S for "Seuraava". The " >" after "Seuraava" is literal text.
			TeeConst.Units.TeeConst.TeeMsg_ExpFinish = "&Loppu";
			TeeConst.Units.TeeConst.TeeMsg_ExpNext = "&Seuraava >";
			TeeConst.Units.TeeConst.TeeMsg_GalleryGantt = "Gantt";
			// The Gantt sample texts are numbered 1 to 10. Like the pie samples, they are plain
			// words with no format codes.
			TeeConst.Units.TeeConst.TeeMsg_GanttSample1 = "Muokkaus";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample2 = "Prototypin teko";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample3 = "Kehittäminen";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample4 = "Myynti";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample5 = "Markkinointi";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample6 = "Testaus";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample7 = "Valmistus";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample8 = "Virheiden etsintä";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample9 = "Uusi versio";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample10 = "Pankkitoiminta";
			TeeConst.Units.TeeConst.TeeMsg_ChangeSeriesTitle = "Muuta sarjan otsikkoa";
			TeeConst.Units.TeeConst.TeeMsg_NewSeriesTitle = "Uusi sarjan otsikko:";
			TeeConst.Units.TeeConst.TeeMsg_DateTime = "Pvm/aika";
			TeeConst.Units.TeeConst.TeeMsg_TopAxis = "Yläakseli";
			TeeConst.Units.TeeConst.TeeMsg_BottomAxis = "Ala-akseli";
			TeeConst.Units.TeeConst.TeeMsg_LeftAxis = "Vasen akseli";
			TeeConst.Units.TeeConst.TeeMsg_RightAxis = "Oikea akseli";
			// One %s is the name of the item to delete, placed before the question mark. For
			// example, "Series1" gives "Poistatko Series1?".
			TeeConst.Units.TeeConst.TeeMsg_SureToDelete = "Poistatko %s?";
			// The '&' falls inside "formaatti", so m is the accelerator. The trailing colon is
			// part of the label text and must not be taken for a separator.
			TeeConst.Units.TeeConst.TeeMsg_DateTimeFormat = "Pvm/aika-for&maatti:";
			TeeConst.Units.TeeConst.TeeMsg_Default = "Oletus";
			TeeConst.Units.TeeConst.TeeMsg_ValuesFormat = "Arvojen for&maatti:";
			TeeConst.Units.TeeConst.TeeMsg_Maximum = "Maksimi";
			TeeConst.Units.TeeConst.TeeMsg_Minimum = "Minimi";
			// One %s sits in the middle of the phrase. Its position differs from the English word
			// order, which is allowed because only the count and order of placeholders matter.
			TeeConst.Units.TeeConst.TeeMsg_DesiredIncrement = "Haluttu %s askellisäys";
			// The single %s receives the reason text and is placed after "Syy: ". For example,
			// "too big" gives "Väärä arvo. Syy: too big".
			TeeConst.Units.TeeConst.TeeMsg_IncorrectMaxMinValue = "Väärä arvo. Syy: %s";
			// The square brackets are literal prompt text, not format codes. In "hh:nn:ss", nn
			// stands for minutes, as in Delphi's time-format letters.
			TeeConst.Units.TeeConst.TeeMsg_EnterDateTime = "Anna [päivien lukumäärä] [hh:nn:ss]";
			TeeConst.Units.TeeConst.TeeMsg_SureToApply = "Käytätkö muutoksia?";
			TeeConst.Units.TeeConst.TeeMsg_SelectedSeries = "(Valittu sarja)";
			TeeConst.Units.TeeConst.TeeMsg_RefreshData = "&Päivitä Data";
			// Sizes are kept as strings like the other messages, so "8" and "414" must remain text
			// that parses as whole numbers.
			TeeConst.Units.TeeConst.TeeMsg_DefaultFontSize = "8";
			TeeConst.Units.TeeConst.TeeMsg_DefaultEditorSize = "414";
			// "Lisää" is also the value of TeeMsg_Insert. The two are separate fields that happen
			// to hold equal text, so changing one leaves the other as it is.
			TeeConst.Units.TeeConst.TeeMsg_FunctionAdd = "Lisää";
			TeeConst.Units.TeeConst.TeeMsg_FunctionSubtract = "Vähennä";
			TeeConst.Units.TeeConst.TeeMsg_FunctionMultiply = "Kerro";
			TeeConst.Units.TeeConst.TeeMsg_FunctionDivide = "Jaa";
			TeeConst.Units.TeeConst.TeeMsg_FunctionHigh = "Yläarvo";
			TeeConst.Units.TeeConst.TeeMsg_FunctionLow = "Ala-arvo";
			TeeConst.Units.TeeConst.TeeMsg_FunctionAverage = "Keskiarvo";
			TeeConst.Units.TeeConst.TeeMsg_GalleryShape = "Muoto";
			TeeConst.Units.TeeConst.TeeMsg_GalleryBubble = "Kupla";
			// The text for the "none" function is "Kopioi", the same word used for the copy
			// command and the copy action. Each field is assigned on its own, so editing this one
			// affects only the function caption.
			TeeConst.Units.TeeConst.TeeMsg_FunctionNone = "Kopioi";
			TeeConst.Units.TeeConst.TeeMsg_None = "(ei mitään)";
			// The braces and their inner spaces are part of the stored value and are kept around
			// the Finnish words in both this declaration text and the next.
			TeeConst.Units.TeeConst.TeeMsg_PrivateDeclarations = "{ Henkilökohtaiset esittelyt }";
			TeeConst.Units.TeeConst.TeeMsg_PublicDeclarations = "{ Julkiset esittelyt }";
			// Like the logo font, this is a font family name rather than prose. The value is used
			// exactly as written, so it is left in its original form.
			TeeConst.Units.TeeConst.TeeMsg_DefaultFontName = "Arial";
			TeeConst.Units.TeeConst.TeeMsg_CheckPointerSize = "Osoittimen koon tulee olla nollaa suurempi";
			TeeConst.Units.TeeConst.TeeMsg_About = "TeeChart'ista...";
			// These three are names for component palette pages rather than chart messages.
			TeeConst.Units.TeeConst.tcAdditional = "Lisä";
			TeeConst.Units.TeeConst.tcDControls = "Datan ohjaimet";
			TeeConst.Units.TeeConst.tcQReport = "QRaportti";
			// The plain "Dataset" and the "&Dataset:" label differ only in the accelerator on D
			// and the trailing colon.
			TeeConst.Units.TeeConst.TeeMsg_DataSet = "Dataset";
			TeeConst.Units.TeeConst.TeeMsg_AskDataSet = "&Dataset:";
			TeeConst.Units.TeeConst.TeeMsg_SingleRecord = "Yksittäinen tietue";
			TeeConst.Units.TeeConst.TeeMsg_AskDataSource = "&Datan alkuperä:";
			TeeConst.Units.TeeConst.TeeMsg_Summary = "Yhteenveto";
			TeeConst.Units.TeeConst.TeeMsg_FunctionPeriod = "Funktion ajanjakson tulee olla >= 0";
			TeeConst.Units.TeeConst.TeeMsg_WizardTab = "Liikeala";
			TeeConst.Units.TeeConst.TeeMsg_TeeChartWizard = "TeeChart apuri";
			TeeConst.Units.TeeConst.TeeMsg_ClearImage = "Tyhjennä";
			TeeConst.Units.TeeConst.TeeMsg_BrowseImage = "Selaa...";
			TeeConst.Units.TeeConst.TeeMsg_WizardSureToClose = "Oletko varma että haluat sulkea TeeChart apurin?";
			// One %s is the missing field's name, placed between "Kenttää" and "ei ole". For
			// example, "Sales" gives "Kenttää Sales ei ole".
			TeeConst.Units.TeeConst.TeeMsg_FieldNotFound = "Kenttää %s ei ole";
			TeeConst.Units.TeeConst.TeeMsg_DepthAxis = "Syvyysakseli";
			TeeConst.Units.TeeConst.TeeMsg_PieOther = "Muu";
			// "abc" and "123" are sample texts with no language content, so they keep the same
			// value as in other languages.
			TeeConst.Units.TeeConst.TeeMsg_ShapeGallery1 = "abc";
			TeeConst.Units.TeeConst.TeeMsg_ShapeGallery2 = "123";
			TeeConst.Units.TeeConst.TeeMsg_ValuesX = "X";
			TeeConst.Units.TeeConst.TeeMsg_ValuesY = "Y";
			TeeConst.Units.TeeConst.TeeMsg_ValuesPie = "Piirakka";
			TeeConst.Units.TeeConst.TeeMsg_ValuesBar = "Pylväs";
			TeeConst.Units.TeeConst.TeeMsg_ValuesAngle = "Kulma";
			TeeConst.Units.TeeConst.TeeMsg_ValuesGanttStart = "Alku";
			TeeConst.Units.TeeConst.TeeMsg_ValuesGanttEnd = "Loppu";
			TeeConst.Units.TeeConst.TeeMsg_ValuesGanttNextTask = "Seuraava tehtävä";
			TeeConst.Units.TeeConst.TeeMsg_ValuesBubbleRadius = "Säde";
			TeeConst.Units.TeeConst.TeeMsg_ValuesArrowEndX = "Loppu X";
			TeeConst.Units.TeeConst.TeeMsg_ValuesArrowEndY = "Loppu Y";
			TeeConst.Units.TeeConst.TeeMsg_Legend = "Selite";
			TeeConst.Units.TeeConst.TeeMsg_Title = "Otsikko";
			TeeConst.Units.TeeConst.TeeMsg_Foot = "Alatunniste";
			TeeConst.Units.TeeConst.TeeMsg_Period = "Jakso";
			// TeeMsg_PeriodRange is assigned again further down. Since the statements run in
			// order, that later text is the one that stays in effect.
			TeeProCo.Units.TeeProCo.TeeMsg_PeriodRange = "Jaksoalue";
			// One %s is inserted before "jokainen:". The trailing colon marks this text as a
			// label.
			TeeConst.Units.TeeConst.TeeMsg_CalcPeriod = "Laske %s jokainen:";
			TeeConst.Units.TeeConst.TeeMsg_SmallDotsPen = "Pienet täplät";
			// The extension is read at the moment this runs. If TeeMsg_TeeExtension is changed
			// later, these three messages keep the old extension until TeeFinnishConstants runs
			// again.
			TeeConst.Units.TeeConst.TeeMsg_InvalidTeeFile = "Epäkelpo kaavio *." + TeeConst.Units.TeeConst.TeeMsg_TeeExtension + " tiedostossa";
			// The "*." comes from the literal, so an extension value of "abc" produces "Väärä
			// *.abc tiedostomuoto". If the field held ".abc", the result would read "*..abc".
			TeeConst.Units.TeeConst.TeeMsg_WrongTeeFileFormat = "Väärä *." + TeeConst.Units.TeeConst.TeeMsg_TeeExtension + " tiedostomuoto";
			TeeConst.Units.TeeConst.TeeMsg_EmptyTeeFile = "Tyhjä *." + TeeConst.Units.TeeConst.TeeMsg_TeeExtension + " tiedosto";
			TeeConst.Units.TeeConst.TeeMsg_ChartAxesCategoryName = "Kaavion akselit";
			TeeConst.Units.TeeConst.TeeMsg_ChartAxesCategoryDesc = "Kaavion akselin ominaisuudet ja tapahtumat";
			TeeConst.Units.TeeConst.TeeMsg_ChartWallsCategoryName = "Kaavion seinät";
			TeeConst.Units.TeeConst.TeeMsg_ChartWallsCategoryDesc = "Kaavion seinien ominaisuudet ja tapahtumat";
			TeeConst.Units.TeeConst.TeeMsg_ChartTitlesCategoryName = "Kaavion otsikot";
			TeeConst.Units.TeeConst.TeeMsg_ChartTitlesCategoryDesc = "Kaavion otsikkojen ominaisuudet ja tapahtumat";
			TeeConst.Units.TeeConst.TeeMsg_Chart3DCategoryName = "3D-kaavio";
			TeeConst.Units.TeeConst.TeeMsg_Chart3DCategoryDesc = "3D-kaavion ominaisuudet ja tapahtumat";
			// The trailing space is part of the value. Any text placed straight after this string
			// relies on it to stay a separate word.
			TeeConst.Units.TeeConst.TeeMsg_CustomAxesEditor = "Muokkaa ";
			TeeConst.Units.TeeConst.TeeMsg_Series = "Sarjaa";
			TeeConst.Units.TeeConst.TeeMsg_SeriesList = "Sarjaa...";
			TeeConst.Units.TeeConst.TeeMsg_PageOfPages = "Sivu %d of %d";
			// One %d is the byte count. For example, 2048 gives "2048 tavua".
			TeeConst.Units.TeeConst.TeeMsg_FileSize = "%d tavua";
			TeeConst.Units.TeeConst.TeeMsg_First = "Ensimmäinen";
			TeeConst.Units.TeeConst.TeeMsg_Prior = "Edellinen";
			TeeConst.Units.TeeConst.TeeMsg_Next = "Seuraava";
			TeeConst.Units.TeeConst.TeeMsg_Last = "Viimeinen";
			TeeConst.Units.TeeConst.TeeMsg_Insert = "Lisää";
			TeeConst.Units.TeeConst.TeeMsg_Delete = "Poista";
			// TeeMsg_Edit is assigned again further down, and that later value is the one left in
			// place.
			TeeProCo.Units.TeeProCo.TeeMsg_Edit = "Muokkaa";
			TeeConst.Units.TeeConst.TeeMsg_Post = "Merkitse";
			TeeConst.Units.TeeConst.TeeMsg_Cancel = "Peruuta";
			TeeConst.Units.TeeConst.TeeMsg_All = "(kaikki)";
			TeeConst.Units.TeeConst.TeeMsg_Index = "Indeksi";
			TeeConst.Units.TeeConst.TeeMsg_Text = "Teksti";
			// The accelerator is B, the first letter of "Bittikarttana". The export captions below
			// also each carry one '&'.
			TeeConst.Units.TeeConst.TeeMsg_AsBMP = "&Bittikarttana";
			// The value is one description|mask pair: "Bittikartat (*.bmp)" is the text shown, and
			// "*.bmp" after the '|' is the pattern. Only the part before the '|' is Finnish.
			TeeConst.Units.TeeConst.TeeMsg_BMPFilter = "Bittikartat (*.bmp)|*.bmp";
			TeeConst.Units.TeeConst.TeeMsg_AsEMF = "&Metatiedosto";
			// This filter holds two pairs, so splitting at '|' gives four parts: "Laajennetut
			// metatiedostot (*.emf)", "*.emf", "Metatiedostot (*.wmf)" and "*.wmf". Adding or
			// removing a '|' would shift descriptions into mask positions.
			TeeConst.Units.TeeConst.TeeMsg_EMFFilter = "Laajennetut metatiedostot (*.emf)|*.emf|Metatiedostot (*.wmf)|*.wmf";
			TeeConst.Units.TeeConst.TeeMsg_ExportPanelNotSet = "Taulun arvoa ei ole asetettu vientimuotoon";
			TeeConst.Units.TeeConst.TeeMsg_Normal = "Normaali";
			TeeConst.Units.TeeConst.TeeMsg_NoBorder = "Ei kehystä";
			TeeConst.Units.TeeConst.TeeMsg_Dotted = "Pisteviiva";
			TeeConst.Units.TeeConst.TeeMsg_Colors = "Värit";
			TeeConst.Units.TeeConst.TeeMsg_Filled = "Täytetty";
			TeeConst.Units.TeeConst.TeeMsg_Marks = "Merkit";
			TeeConst.Units.TeeConst.TeeMsg_Stairs = "Portaat";
			TeeConst.Units.TeeConst.TeeMsg_Points = "Pisteet";
			TeeConst.Units.TeeConst.TeeMsg_Height = "Korkeus";
			TeeConst.Units.TeeConst.TeeMsg_Hollow = "Ontto";
			TeeConst.Units.TeeConst.TeeMsg_Point2D = "2D piste";
			TeeConst.Units.TeeConst.TeeMsg_Triangle = "Kolmio";
			TeeConst.Units.TeeConst.TeeMsg_Star = "Tähti";
			TeeConst.Units.TeeConst.TeeMsg_Circle = "Ympyrä";
			TeeConst.Units.TeeConst.TeeMsg_DownTri = "Kolmio kärjellä";
			TeeConst.Units.TeeConst.TeeMsg_Cross = "Risti";
			TeeConst.Units.TeeConst.TeeMsg_Diamond = "Timantti";
			TeeConst.Units.TeeConst.TeeMsg_NoLines = "Ei viivoja";
			TeeConst.Units.TeeConst.TeeMsg_Stack100 = "Pino 100%";
			TeeConst.Units.TeeConst.TeeMsg_Pyramid = "Pyramidi";
			TeeConst.Units.TeeConst.TeeMsg_Ellipse = "Ellipsi";
			TeeConst.Units.TeeConst.TeeMsg_InvPyramid = "Käänt. pyramidi";
			TeeConst.Units.TeeConst.TeeMsg_Sides = "Reunat";
			TeeConst.Units.TeeConst.TeeMsg_SideAll = "Reunat joka puolelle";
			TeeConst.Units.TeeConst.TeeMsg_Patterns = "Kuviot";
			TeeConst.Units.TeeConst.TeeMsg_Exploded = "Levitetty";
			TeeConst.Units.TeeConst.TeeMsg_Shadow = "Varjo";
			TeeConst.Units.TeeConst.TeeMsg_SemiPie = "Piirakan puolikas";
			TeeConst.Units.TeeConst.TeeMsg_Rectangle = "Suorakulmio";
			TeeConst.Units.TeeConst.TeeMsg_VertLine = "Pystyviiva";
			TeeConst.Units.TeeConst.TeeMsg_HorizLine = "Vaakaviiva";
			TeeConst.Units.TeeConst.TeeMsg_Line = "Viiva";
			TeeConst.Units.TeeConst.TeeMsg_Cube = "Kuutio";
			TeeConst.Units.TeeConst.TeeMsg_DiagCross = "Vinoristi";
			TeeConst.Units.TeeConst.TeeMsg_CanNotFindTempPath = "Temp-hakemistoa ei löydy";
			TeeConst.Units.TeeConst.TeeMsg_CanNotCreateTempChart = "Ei voi luoda Temp-tiedostoa";
			// One %d carries the numeric error code at the end of the sentence. For example, 2
			// gives "...Mapi Virhe: 2".
			TeeConst.Units.TeeConst.TeeMsg_CanNotEmailChart = "Ei voi lähettää TeeChart'ia sähköpostissa. Mapi Virhe: %d";
			// The first %d is the bad index and the second is the upper bound inside the
			// parentheses. The lower bound 0 is literal text.
			TeeConst.Units.TeeConst.TeeMsg_SeriesDelete = "Sarjan poisto: Indexin %d arvo rajojen (0 to %d)ulkopuolella.";
			TeeConst.Units.TeeConst.TeeMsg_AsJPEG = "&JPEG:inä";
			TeeConst.Units.TeeConst.TeeMsg_JPEGFilter = "JPEG-tiedostot (*.jpg)|*.jpg";
			TeeConst.Units.TeeConst.TeeMsg_AsGIF = "&GIF:inä";
			TeeConst.Units.TeeConst.TeeMsg_GIFFilter = "GIF-tiedostot (*.gif)|*.gif";
			TeeConst.Units.TeeConst.TeeMsg_AsPNG = "&PNG:nä";
			TeeConst.Units.TeeConst.TeeMsg_PNGFilter = "PNG-tiedostot (*.png)|*.png";
			// The '&' sits before X, so X is the accelerator rather than the first letter P.
			TeeConst.Units.TeeConst.TeeMsg_AsPCX = "PC&X:nä";
			TeeConst.Units.TeeConst.TeeMsg_PCXFilter = "PCX tiedostot (*.pcx)|*.pcx";
			TeeConst.Units.TeeConst.TeeMsg_AsVML = "&VML:nä (HTM)";
			// The mask is *.htm while the caption speaks of VML, because the description and the
			// mask are independent parts of the filter text.
			TeeConst.Units.TeeConst.TeeMsg_VMLFilter = "VML-tiedostot (*.htm)|*.htm";
			TeeConst.Units.TeeConst.TeeMsg_AskLanguage = "&Kieli...";
			TeeConst.Units.TeeConst.TeeMsg_Gradient = "Gradientti";
			// One %s names what would be saved. For example, "Chart1" gives "Haluatko tallentaa
			// Chart1?".
			TeeConst.Units.TeeConst.TeeMsg_WantToSave = "Haluatko tallentaa %s?";
			// Unlike the *Filter texts above, this value holds only a description, with no '|' and
			// no mask.
			TeeConst.Units.TeeConst.TeeMsg_NativeFilter = "TeeChart-tiedostot";
			TeeConst.Units.TeeConst.TeeMsg_Property = "Ominaisuus";
			TeeConst.Units.TeeConst.TeeMsg_Value = "Arvo";
			TeeConst.Units.TeeConst.TeeMsg_Yes = "Kyllä";
			TeeConst.Units.TeeConst.TeeMsg_No = "Ei";
			TeeConst.Units.TeeConst.TeeMsg_Image = "(kuva)";
			// From here most assignments target TeeProCo. A few TeeConst lines, such as the URL
			// and text-file messages, are mixed in, and each still writes to the class named in
			// its prefix.
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryPolar = "Polaarinen";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryCandle = "Kynttilä";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryVolume = "Tilavuus";
			TeeProCo.Units.TeeProCo.TeeMsg_GallerySurface = "Pinta";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryContour = "Ääriviiva";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryBezier = "Bezier";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryPoint3D = "3D piste";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryRadar = "Tutka";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryDonut = "Donut";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryCursor = "Kursori";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryBar3D = "3D pylväs";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryBigCandle = "Suuri kynttilä";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryLinePoint = "Viiva piste";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryHistogram = "Histogrammi";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryWaterFall = "Vesiputous";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryWindRose = "Tuuliruusu";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryClock = "Kello";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryColorGrid = "VäriGrid";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryBoxPlot = "BoxPlot";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryHorizBoxPlot = "Horiz.BoxPlot";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryBarJoin = "Bar Join";
			TeeProCo.Units.TeeProCo.TeeMsg_GallerySmith = "Smith";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryPyramid = "Pyramidi";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryMap = "Kartta";
			// The range 1 - 20 is literal text with no placeholders, the same as the 0 - 1 range
			// in the exponential average message below.
			TeeProCo.Units.TeeProCo.TeeMsg_PolyDegreeRange = "Polynomin asteen tulee olla välillä 1 - 20";
			// One %d is the upper bound of the index range. The lower bound 1 is literal.
			TeeProCo.Units.TeeProCo.TeeMsg_AnswerVectorIndex = "Vastausvektorin indeksin tulee olla välillä 1 - %d";
			TeeProCo.Units.TeeProCo.TeeMsg_FittingError = "Ei voi jatkaa korjausta";
			TeeProCo.Units.TeeProCo.TeeMsg_PeriodRange = "Jakson tulee olla >= 0";
			TeeProCo.Units.TeeProCo.TeeMsg_ExpAverageWeight = "ExpAverage-arvon tulee olla välillä 0 - 1";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryErrorBar = "Virhepylväs";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryError = "Virhe";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryHighLow = "Suuri-Pieni";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionMomentum = "Momentum";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionMomentumDiv = "Momentum jako";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpAverage = "Exp. keskiarvo";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionMovingAverage = "Liukuva keskiarvo";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpMovAve = "Exp.liuk.keskia.";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionRSI = "R.S.I.";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionCurveFitting = "Käyrän sovitus";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionTrend = "Trendi";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpTrend = "Exp.trendi";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionLogTrend = "Log.trendi";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionCumulative = "Kertymä";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionStdDeviation = "Std.poikkeama";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionBollinger = "Bollinger";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionRMS = "Root Mean Sq.";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionMACD = "MACD";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionStochastic = "Stokastinen";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionADX = "ADX";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionCount = "Lasku";
			// The trailing "..." is part of the caption. The load and save texts have no '&',
			// unlike the action captions further down.
			TeeProCo.Units.TeeProCo.TeeMsg_LoadChart = "Avaa TeeChart...";
			TeeProCo.Units.TeeProCo.TeeMsg_SaveChart = "Tallenna TeeChart...";
			TeeProCo.Units.TeeProCo.TeeMsg_TeeFiles = "TeeChart Pro-tiedostot";
			TeeProCo.Units.TeeProCo.TeeMsg_GallerySamples = "Muut";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryStats = "Statistiikka";
			// One %s is the name of the series editor that couldn't be found, placed after the
			// colon.
			TeeProCo.Units.TeeProCo.TeeMsg_CannotFindEditor = "Sarjaeditori-ikkunaa: %s ei löydy";
			// The error code %d comes before the address %s, and both URL messages keep that
			// order. With 404 and an address A, this line gives "Virhekoodi: 404 kaaviota
			// ladatessa URLstä: A".
			TeeConst.Units.TeeConst.TeeMsg_CannotLoadChartFromURL = "Virhekoodi: %d kaaviota ladatessa URLstä: %s";
			TeeConst.Units.TeeConst.TeeMsg_CannotLoadSeriesDataFromURL = "Virhekoodi: %d sarjan dataa ladatessa URLstä: %s";
			TeeProCo.Units.TeeProCo.TeeMsg_ValuesDate = "Päiväys";
			TeeProCo.Units.TeeProCo.TeeMsg_ValuesOpen = "Avaa";
			TeeProCo.Units.TeeProCo.TeeMsg_ValuesHigh = "Korkea";
			TeeProCo.Units.TeeProCo.TeeMsg_ValuesLow = "Matala";
			TeeProCo.Units.TeeProCo.TeeMsg_ValuesClose = "Sulje";
			TeeProCo.Units.TeeProCo.TeeMsg_ValuesOffset = "Offset";
			TeeProCo.Units.TeeProCo.TeeMsg_ValuesStdError = "StdVirhe";
			TeeProCo.Units.TeeProCo.TeeMsg_Grid3D = "3D hila";
			TeeProCo.Units.TeeProCo.TeeMsg_LowBezierPoints = "Bezier-pisteiden määrän tulee olla > 1";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Normal = "Normaali";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Edit = "Editointi";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Print = "Tulosta";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Copy = "Kopioi";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Save = "Tallenna";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_3D = "3D";
			// Two %d values, followed by a literal degree sign, give the rotation and then the
			// elevation. With 30 and 15, the text is "Pyöritys: 30° Nousu: 15°".
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Rotating = "Pyöritys: %d° Nousu: %d°";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Rotate = "Pyöritä";
			// The first %d is the horizontal offset and the second the vertical one. With 10 and
			// -5, the text is "Vaakasuuntainen.Offset: 10 Pystysuuntainen.Offset: -5".
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Moving = "Vaakasuuntainen.Offset: %d Pystysuuntainen.Offset: %d";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Move = "Siirrä";
			// In a Format string "%%" prints a single percent sign, so a zoom of 150 shows as
			// "Zoomaa: 150 %".
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Zooming = "Zoomaa: %d %%";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Zoom = "Zoomaa";
			// One %d is followed by "%%", which prints a single percent sign. A depth of 40
			// therefore shows as "3D: 40 %".
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Depthing = "3D: %d %%";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Depth = "Syvyys";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Chart = "Kaavio";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Panel = "Taulu";
			// This text and the next three each take one %s, placed after "Vedä". For example,
			// "Left" gives "Vedä Left pyörittääksesi".
			TeeProCo.Units.TeeProCo.TeeCommanMsg_RotateLabel = "Vedä %s pyörittääksesi";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_MoveLabel = "Vedä %s liikuttaaksesi";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_ZoomLabel = "Vedä %s zoomataksesi";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_DepthLabel = "Vedä %s muuttaaksesi 3D kokoa";
			// Unlike the four drag labels above, this one has no placeholder and is shown exactly
			// as written.
			TeeProCo.Units.TeeProCo.TeeCommanMsg_NormalLabel = "Vedä vasemmalla painikkeella zoomataksesi, oikealla vierittääksesi";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_NormalPieLabel = "Vedä piirakan viipaletta irroittaaksesisen";
			// Two %d values give the slice number and the explode amount, and "%%" then prints a
			// percent sign. With 2 and 25, the text is "Viipale: 2 irrotettu: 25 %".
			TeeProCo.Units.TeeProCo.TeeCommanMsg_PieExploding = "Viipale: %d irrotettu: %d %%";
			// The minimum ">= 4" is literal in the message. No caller value is substituted.
			TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceLess = "Pisteiden määrän tulee olla >= 4";
			TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceAllColinear = "Kaikki datapisteet kolineaarisia";
			TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceSimilar = "Samanlaiset pisteet - ei voi suorittaa";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryTriSurface = "Kolmiopinta";
			TeeProCo.Units.TeeProCo.TeeMsg_AllSeries = "Kaikki sarjat";
			TeeProCo.Units.TeeProCo.TeeMsg_Edit = "Editoi";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryFinancial = "Finanssinen";
			TeeProCo.Units.TeeProCo.TeeMsg_CursorTool = "Kursori";
			TeeProCo.Units.TeeProCo.TeeMsg_DragMarksTool = "Vedä merkit";
			TeeProCo.Units.TeeProCo.TeeMsg_AxisArrowTool = "Akselinuolet";
			TeeProCo.Units.TeeProCo.TeeMsg_DrawLineTool = "Piirrä viiva";
			TeeProCo.Units.TeeProCo.TeeMsg_NearestTool = "Lähin piste";
			TeeProCo.Units.TeeProCo.TeeMsg_ColorBandTool = "Värinauha";
			TeeProCo.Units.TeeProCo.TeeMsg_ColorLineTool = "Color Line";
			TeeProCo.Units.TeeProCo.TeeMsg_RotateTool = "Pyöritä";
			TeeProCo.Units.TeeProCo.TeeMsg_ImageTool = "Kuva";
			TeeProCo.Units.TeeProCo.TeeMsg_MarksTipTool = "Merkkivihjeet";
			TeeProCo.Units.TeeProCo.TeeMsg_AnnotationTool = "Selitys";
			TeeProCo.Units.TeeProCo.TeeMsg_CantDeleteAncestor = "Ei voi poistaa lähdettään";
			TeeProCo.Units.TeeProCo.TeeMsg_Load = "Lataa...";
			TeeConst.Units.TeeConst.TeeMsg_NoSeriesSelected = "Sarjaa ei valittu";
			TeeProCo.Units.TeeProCo.TeeMsg_CategoryChartActions = "Kaavio";
			TeeProCo.Units.TeeProCo.TeeMsg_CategorySeriesActions = "Kaavion sarja";
			// Here the accelerator is the digit 3, the first character of "3D".
			TeeProCo.Units.TeeProCo.TeeMsg_Action3D = "&3D";
			// Each chart action below has a caption with one '&' and a hint without any. The hints
			// are plain phrases, so an '&' added to a hint would show as a literal character or an
			// underline.
			TeeProCo.Units.TeeProCo.TeeMsg_Action3DHint = "Vaihda 2D / 3D";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesActive = "&Aktiivinen";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesActiveHint = "Näytä / piilota sarja";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionEditHint = "Editoi kaaviota";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionEdit = "&Editoi...";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionCopyHint = "Kopioi leikepöydälle";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionCopy = "&Kopioi";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionPrintHint = "Tulosta esikatselukaavio";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionPrint = "&Tulostaa...";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionAxesHint = "Näytä / piilota akselit";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionAxes = "&Akselit";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionGridsHint = "Näytä / piilota ruudukko";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionGrids = "&Ruudukko";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionLegendHint = "Näytä / piilota selite";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionLegend = "&Selite";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesEditHint = "Editoi sarjaa";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesMarksHint = "Näytä / piilota sarjan merkit";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesMarks = "&Merkit";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionSaveHint = "Tallenna kaavio";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionSave = "&Tallentaa...";
			TeeProCo.Units.TeeProCo.TeeMsg_CandleBar = "Pylväs";
			TeeProCo.Units.TeeProCo.TeeMsg_CandleNoOpen = "Ei auki";
			TeeProCo.Units.TeeProCo.TeeMsg_CandleNoClose = "Ei suljettu";
			TeeProCo.Units.TeeProCo.TeeMsg_NoHigh = "Ei yläarvoa";
			TeeProCo.Units.TeeProCo.TeeMsg_NoLow = "Ei ala-arvoa";
			TeeProCo.Units.TeeProCo.TeeMsg_ColorRange = "Värialue";
			TeeProCo.Units.TeeProCo.TeeMsg_WireFrame = "Lankamalli";
			TeeProCo.Units.TeeProCo.TeeMsg_DotFrame = "Pistemalli";
			TeeProCo.Units.TeeProCo.TeeMsg_Positions = "Paikat";
			TeeProCo.Units.TeeProCo.TeeMsg_NoGrid = "Ei ruudukkoa";
			TeeProCo.Units.TeeProCo.TeeMsg_NoPoint = "Ei pistettä";
			TeeProCo.Units.TeeProCo.TeeMsg_NoLine = "Ei viivaa";
			TeeProCo.Units.TeeProCo.TeeMsg_Labels = "Nimiöt";
			TeeProCo.Units.TeeProCo.TeeMsg_NoCircle = "Ei ympyrää";
			TeeProCo.Units.TeeProCo.TeeMsg_Lines = "Viivat";
			TeeProCo.Units.TeeProCo.TeeMsg_Border = "Raja";
			TeeProCo.Units.TeeProCo.TeeMsg_SmithResistance = "Vastus";
			TeeProCo.Units.TeeProCo.TeeMsg_SmithReactance = "Reaktanssi";
			TeeProCo.Units.TeeProCo.TeeMsg_Column = "Sarake";
			TeeProCo.Units.TeeProCo.TeeMsg_Separator = "Erotin";
			// The trailing space is part of the value. Text joined directly after "Segmentti"
			// depends on it for spacing.
			TeeProCo.Units.TeeProCo.TeeMsg_FunnelSegment = "Segmentti ";
			TeeProCo.Units.TeeProCo.TeeMsg_FunnelSeries = "Suppilo";
			// This value contains no words to translate. It is the same kind of digit pattern as
			// the default value formats, with two fixed decimals after "0.", and is kept as given.
			TeeProCo.Units.TeeProCo.TeeMsg_FunnelPercent = "0.00 %";
			TeeProCo.Units.TeeProCo.TeeMsg_FunnelExceed = "Ylittää osuuden";
			// The leading space in this text and in the next one is part of the value. It keeps
			// these phrases apart from whatever text comes in front of them.
			TeeProCo.Units.TeeProCo.TeeMsg_FunnelWithin = " osuuden sisällä";
			TeeProCo.Units.TeeProCo.TeeMsg_FunnelBelow = " tai enemmän alle osuuden";
			TeeProCo.Units.TeeProCo.TeeMsg_CalendarSeries = "Kalenteri";
			TeeProCo.Units.TeeProCo.TeeMsg_DeltaPointSeries = "Deltapiste";
			TeeProCo.Units.TeeProCo.TeeMsg_ImagePointSeries = "Kuvapiste";
			TeeProCo.Units.TeeProCo.TeeMsg_ImageBarSeries = "Kuvapylväs";
			TeeProCo.Units.TeeProCo.TeeMsg_SeriesTextFieldZero = "Sarjan teksti: Kenttäindeksin tulee olla nollaa suurempi.";
			TeeProCo.Units.TeeProCo.TeeMsg_Origin = "Alkuperä";
			TeeProCo.Units.TeeProCo.TeeMsg_Transparency = "Läpinäkyvyys";
			TeeProCo.Units.TeeProCo.TeeMsg_Box = "Laatikko";
			TeeProCo.Units.TeeProCo.TeeMsg_ExtrOut = "ExtrOut";
			TeeProCo.Units.TeeProCo.TeeMsg_MildOut = "MildOut";
			TeeProCo.Units.TeeProCo.TeeMsg_PageNumber = "Sivunumero";
			TeeConst.Units.TeeConst.TeeMsg_TextFile = "Tekstitiedosto";
			TeeProCo.Units.TeeProCo.TeeMsg_DragPoint = "Vedä piste";
			// These last two values equal the English suffixes of their own field names and are
			// left as given, so the Finnish pass writes them unchanged.
			TeeProCo.Units.TeeProCo.TeeMsg_OpportunityValues = "OpportunityValues";
			TeeProCo.Units.TeeProCo.TeeMsg_QuoteValues = "QuoteValues";
		}

        /// <summary>
        /// Builds the caption table if it doesn't exist yet. It doesn't make it the active
        /// language; TeeSetFinnish does that.
        /// </summary>
        public static void TeeCreateFinnish()
        {
            // The list is built lazily and at most once while the field is non-null. Repeated
            // TeeSetFinnish calls reuse the same instance and its contents.
            if ((TeeFinnishLanguage == null))
            {
                // The list is stored in the field before its Text is set. If filling the list were
                // to raise an exception, the field would already be non-null, and later calls
                // would skip the build and keep that list. Each '\r' in the text ends one entry:
                // "LABELS=Tunnisteet\rDATASET=Tiedostos" becomes two entries named LABELS and
                // DATASET, and "HOLE %=reikä %" gets the name "HOLE %" and the value "reikä %".
                // "ONE HOUR" appears twice with the same value "Tunti", so either entry yields the
                // same caption.
                TeeFinnishLanguage = new TStringList();
                // Assigning Text replaces the whole content and splits it into one entry per line
                // break. Each entry is a Name=Value pair: the English caption, mostly upper case,
                // on the left and the Finnish caption on the right. The split is at the first '=',
                // so a key can't contain '=' but a value can. Keys that appear more than once are
                // stored as separate entries. A line with no '=' would become a name-less entry,
                // so every added line must keep the KEY=Text shape.
                TeeFinnishLanguage.Text = "LABELS=Tunnisteet\rDATASET=Tiedostos\rALL RIGHTS RESERVED.=Kai" +
                    "kki oikeudet pidätetään.\rAPPLY=Käytä\rCLOSE=Sulje\rOK=OK\rABOUT TEECHART PRO V7.0=TeeChart" +
                    " Pro v7.0 ohjelmasta\rOPTIONS=Vaihtoehdot\rFORMAT=Muoto\rTEXT=Teksti\rGRADIENT=Gradientti\r" +
                    "SHADOW=Varjo\rPOSITION=Paikka\rLEFT=Vasen\rTOP=Ylä\rCUSTOM=Räätälöi.\rPEN=Kynä\rPATTERN=Kuvio\r" +
                    "SIZE=Koko\rBEVEL=Vino\rINVERTED=Käänteinen\rINVERTED SCROLL=Käänteinen vieritys\rBORDER=Reun" +
                    "a\rORIGIN=Alkuperä\rUSE ORIGIN=Käytä alkuperäistä\rAREA LINES=Pintaviivat\rAREA=Pinta\rCOLOR=" +
                    "Väri\rSERIES=Sarjat\rSUM=Summa\rDAY=Päivä\rQUARTER=Neljännes\r(MAX)=(maks)\r(MIN)=(min)\rVISIBL" +
                    "E=Näkyvä\rCURSOR=kursori\rGLOBAL=Yleis\rX=X\rY=Y\rZ=Z\r3D=3D\rHORIZ. LINE=Vaakaviiva\rLABEL AND" +
                    " PERCENT=Nimiö ja prosentti\rLABEL AND VALUE=Nimiö ja arvo\rLABEL AND PERCENT TOTAL=Nimiö j" +
                    "a kokonaisprosentti\rPERCENT TOTAL=Kokonaisprosentti\rMSEC.=msec.\rSUBTRACT=Vähennä\rMULTIPL" +
                    "Y=Kerro\rDIVIDE=Jaa\rSTAIRS=Portaat\rMOMENTUM=Voima\rAVERAGE=Keskiarvo\rXML=XML\rHTML TABLE=HTM" +
                    "L taulukko\rEXCEL=Excel\rNONE=Ei mitään\r(NONE)=Ei mitään\rWIDTH=Leveys\rHEIGHT=Korkeus\rCOLO" +
                    "R EACH=Väritä jokainen\rSTACK=Pino\rSTACKED=Pinottu\rSTACKED 100%=Pinottu 100%\rAXIS=Akseli" +
                    "\rLENGTH=Pituus\rCANCEL=Peruuta\rSCROLL=Vieritä\rINCREMENT=Askellisäys\rVALUE=Arvo\rSTYLE=Tyy" +
                    "li\rJOIN=Liitä\rAXIS INCREMENT=Akselin askellisäys\rAXIS MAXIMUM AND MINIMUM=Akselin maksim" +
                    "i ja minimi\r% BAR WIDTH=Pylvään leveys %\r% BAR OFFSET=Pylvään offset %\rBAR SIDE MARGINS=" +
                    "Pylvään sivumarginaalit\rAUTO MARK POSITION=Automaattinen paikan merkintä.\rDARK BAR 3D SIDE" +
                    "S=Tummat 3D sivut\rMONOCHROME=Yksivärinen\rCOLORS=Värit\rDEFAULT=Oletus\rMEDIAN=Mediaani\rIM" +
                    "AGE=Kuva\rDAYS=Päivät\rWEEKDAYS=Viikonpäivät\rTODAY=Tänään\rSUNDAY=Sunnuntai\rMONTHS=Kuukaudet" +
                    "\rLINES=Viivat\rUPPERCASE=Yläindeksi\rSTICK=Keppi\rCANDLE WIDTH=Kynttilän leveys\rBAR=Pylväs" +
                    "\rOPEN CLOSE=Avaa Sulje\rDRAW 3D=Piirrä 3D\rDARK 3D=Tumma 3D\rSHOW OPEN=Näytä Avaa\rSHOW CLO" +
                    "SE=Näytä Sulje\rUP CLOSE=Ulös Sulje\rDOWN CLOSE=Alas sulje\rCIRCLED=Ympyröity\rCIRCLE=Ympyrä" +
                    "\r3 DIMENSIONS=3 dimensiot\rROTATION=Pyöritys\rRADIUS=Säde\rHOURS=Tunnit\rHOUR=Tunti\rMINUTES" +
                    "=Minuutit\rSECONDS=Sekunnit\rFONT=Fontti\rINSIDE=Sisäosa\rROTATED=Pyöritetty\rROMAN=Roman\rTRA" +
                    "NSPARENCY=Läpinäkyvyys\rDRAW BEHIND=Piirrä taakse\rRANGE=Alue\rPALETTE=Paletti\rSTEPS=Askeleet" +
                    "\rGRID=Ruudukko\rGRID SIZE=Ruudukon koko\rALLOW DRAG=Salli vetäminen\rAUTOMATIC=Automattinen" +
                    "\rLEVEL=Taso\rLEVELS POSITION=Tasojen paikka\rSNAP=Snap\rFOLLOW MOUSE=Seuraa hiirtä\rTRANSPARE" +
                    "NT=Läpinäkyvä\rROUND FRAME=Pyöristetty kehys\rFRAME=Kehys\rSTART=Alku\rEND=Loppu\rMIDDLE=Kesk" +
                    "i\rNO MIDDLE=Ei keskustaa\rDIRECTION=Suunta\rDATASOURCE=Tietolähde\rAVAILABLE=Käytettävissä\rS" +
                    "ELECTED=Valittu\rCALC=Laske\rGROUP BY=Ryhmittele\rOF=sta\rHOLE %=reikä %\rRESET POSITIONS=Pala" +
                    "uta paikat\rMOUSE BUTTON=Hiiripainike\rENABLE DRAWING=Salli piirtäminen\rENABLE SELECT=Salli " +
                    "valinta\rORTHOGONAL=Ortogonaalinen\rANGLE=Kulma\rZOOM TEXT=Zoomaa tekstiä\rPERSPECTIVE=Perspe" +
                    "ktiivi\rZOOM=Zoomaa\rELEVATION=Korkeus\rBEHIND=Takana\rAXES=Akselit\rSCALES=Skaalat\rTITLE=Ots" +
                    "ikko\rTICKS=Merkit\rMINOR=Pinemmät\rCENTERED=Keskitetty\rCENTER=Keskus\rPATTERN COLOR EDITOR=K" +
                    "uvion värin editori\rSTART VALUE=Lähtöarvo\rEND VALUE=Loppuarvo\rCOLOR MODE=Värityyppi\rLINE M" +
                    "ODE=Viivatyyppi\rHEIGHT 3D=Korkeus 3D\rOUTLINE=Ympärysviiva\rPRINT PREVIEW=Tulostuksen esikat" +
                    "selu\rANIMATED=Animoitu\rALLOW=Salli\rDASH=Viiva\rDOT=Piste\rDASH DOT DOT=Viiva-piste-piste\rPALE" +
                    "=Kelmeä\rSTRONG=Vahva\rWIDTH UNITS=Leveysyksiköt\rFOOT=Tunniste\rSUBFOOT=Alatunniste\rSUBTITLE=" +
                    "Alaotsikko\rLEGEND=Selite\rCOLON=Kaksoispiste\rAXIS ORIGIN=Akselin alkuperä\rUNITS=Yksiköt\rPYRA" +
                    "MID=Pyramidi\rDIAMOND=Timantti\rCUBE=Kuutio\rTRIANGLE=Kolmio\rSTAR=Tähti\rSQUARE=Neliö\rDOWN TRI" +
                    "ANGLE=Kolmio kärjellä\rSMALL DOT=Pieni piste\rLOAD=Lataa\rFILE=Tiedosto\rRECTANGLE=Suorakulmio" +
                    "\rHEADER=Otsikko\rCLEAR=Tyhjennä\rONE HOUR=Tunti\rONE YEAR=Vuosi\rELLIPSE=Ellipsi\rCONE=Kartio" +
                    "\rARROW=Nuoli\rCYLLINDER=Sylinteri\rTIME=Tunti\rBRUSH=Sivellin\rLINE=Viiva\rVERTICAL LINE=Vaak" +
                    "aviiva\rAXIS ARROWS=Akselinuolet\rMARK TIPS=Merkkivihjeet\rDASH DOT=Viiva-piste\rCOLOR BAND=V" +
                    "ärinauha\rCOLOR LINE=Väriviiva\rINVERT. TRIANGLE=Käänteinen kolmio\rINVERT. PYRAMID=Käänteinen" +
                    " pyramidi\rINVERTED PYRAMID=Käänteinen pyramidi\rSERIES DATASOURCE TEXT EDITOR=Sarjan datalähte" +
                    "en tekstieditori\rSOLID=Ehyt\rWIREFRAME=Lankamalli\rDOTFRAME=Pistemalli\rSIDE BRUSH=Reunasivelli" +
                    "n\rSIDE=Reuna\rSIDE ALL=Kaikki reunat\rROTATE=Pyöritä\rSMOOTH PALETTE=Liukupaletti\rCHART TOOLS" +
                    " GALLERY=Kaaviotyökalujen valikoima\rADD=Lisää\rBORDER EDITOR=Reunaeditori\rDRAWING MODE=Piirto" +
                    "tapa\rCLOSE CIRCLE=Sulje ympyrä\rPICTURE=Kuva\rNATIVE=Alkuperäinen\rDATA=Data\rKEEP ASPECT RATIO" +
                    "=Säilytä muoto\rCOPY=Kopioi\rSAVE=Tallenna\rSEND=Lähetä\rINCLUDE SERIES DATA=Sisällytä datatied" +
                    "ot\rFILE SIZE=Tiedoston koko\rINCLUDE=Sisällytä\rPOINT INDEX=Pisteindeksi\rPOINT LABELS=Pistenim" +
                    "iöt\rDELIMITER=Erotin\rDEPTH=Syvyys\rCOMPRESSION LEVEL=Pakkausaste\rCOMPRESSION=Pakkaus\rPATTERNS" +
                    "=Kuviot\rLABEL=Nimiö\rGROUP SLICES=Palaryhmät\rEXPLODE BIGGEST=Irrota suurin\rTOTAL ANGLE=Kokona" +
                    "iskulma\rHORIZ. SIZE=Vaakas. koko\rVERT. SIZE=Pystys. koko\rSHAPES=Muodot\rINFLATE MARGINS=Sovit" +
                    "a marginaalit\rQUALITY=Laatu\rSPEED=Nopeus\r% QUALITY=% laatu\rGRAY SCALE=Harmaa-asteikko\rPERFORM" +
                    "ANCE=Suorityskyky\rBROWSE=Selaa\rTILED=Mosaiikki\rHIGH=Korkea\rLOW=Matala\rDATABASE CHART=Tietok" +
                    "antakaavio\rNON DATABASE CHART=Ei tietokantakaavio\rHELP=Apua\rNEXT >=Seuraava >\r< BACK=< Takais" +
                    "in\rTEECHART WIZARD=TeeChartin apuri\rPERCENT=Prosenttinen\rPIXELS=Pikselit\rERROR WIDTH=Virheen " +
                    "leveys\rENHANCED=Laajennettu\rVISIBLE WALLS=Näkyvät seinät\rACTIVE=Aktiivinen\rDELETE=Poista\rAL" +
                    "IGNMENT=Tasaus\rADJUST FRAME=Säädä reunus\rHORIZONTAL=Vaaka\rVERTICAL=Pysty\rVERTICAL POSITION=P" +
                    "ystysijainti\rNUMBER=Numero\rLEVELS=Tasot\rOVERLAP=Päällekkäisyys\rSTACK 100%=Pino 100%\rMOVE=S" +
                    "iirrä\rCLICK=Napsaus\rDELAY=Viive\rDRAW LINE=Piirrä viiva\rFUNCTIONS=Funktiot\rSOURCE SERIES=S" +
                    "arjan alkuperä\rABOVE=Yläpuolella\rBELOW=Alapuolella\rDif. Limit=Eroraja\rWITHIN=sisällä\rEXTEN" +
                    "DED=laajennettu\rSTANDARD=Standardi\rSTATS=Tilastot\rFINANCIAL=raha\rOTHER=muu\rTEECHART GALLERY" +
                    "=TeeChart'in valikoima\rCONNECTING LINES=Viivojen yhdistäminen\rREDUCTION=Vähentäm.\rLIGHT=Valo" +
                    "\rINTENSITY=Intensiteetti\rFONT OUTLINES=Fontin ääriviivat\rSMOOTH SHADING=Liukuvarjostus\rAMBIEN" +
                    "T LIGHT=Ympäröivä valo\rMOUSE ACTION=Hiiren toiminto\rCLOCKWISE=Myötäpäivään\rANGLE INCREMENT=" +
                    "Kulman askellisäys\rRADIUS INCREMENT=Säteen askellisäys\rPRINTER=Kirjoitin\rSETUP=Asennus\rORIEN" +
                    "TATION=Suunta\rPORTRAIT=Pysty\rLANDSCAPE=Vaaka\rMARGINS (%)=Marginaalit (%)\rMARGINS=Marginaalit" +
                    "\rDETAIL=Yksityiskohta\rMORE=Lisää\rPROPORTIONAL=Suhteellinen\rVIEW MARGINS=Näytä marginaalit\r" +
                    "RESET MARGINS=Palauta marginaalit\rPRINT=Tulosta\rTEEPREVIEW EDITOR=Esikatselun editori\rALLOW " +
                    "MOVE=Salli siirtäminen\rALLOW RESIZE=Salli koon muuttaminen\rSHOW IMAGE=Näytä kuva\rDRAG IMAG" +
                    "E=Vedä kuvaa\rAS BITMAP=Bittikarttana\rSIZE %=Koko %\rFIELDS=Kentät\rSOURCE=Alkuperä\rSEPARATO" +
                    "R=Erotin\rNUMBER OF HEADER LINES=Otsikkorivien määrä\rCOMMA=Pilkku\rEDITING=Editointi\rTAB=Tabu" +
                    "laattori\rSPACE=Välilyönti\rROUND RECTANGLE=Pyöristetty suorakulmio\rBOTTOM=Ala\rRIGHT=Oikea" +
                    "\rC PEN=Kynä C\rR PEN=Kynä R\rC LABELS=Tunniste C\rR LABELS=Tunniste R\rMULTIPLE BAR=Useat pylv" +
                    "äitä\rMULTIPLE AREAS=Useat alat\rSTACK GROUP=Pinoryhmä\rBOTH=Molemmat\rBACK DIAGONAL= Käänteisd" +
                    "iagonaali\rB.DIAGONAL=Käänteisdiagonaali\rDIAG.CROSS=Diagonaaliristi\rWHISKER=Parta\rCROSS=Ri" +
                    "sti\rDIAGONAL CROSS=Diagonaaliristi\rLEFT RIGHT=Vasemmalta oikealle\rRIGHT LEFT=Oikealta vasem" +
                    "malle\rFROM CENTER=Keskeltä\rFROM TOP LEFT=Ylhäältä vasemmalle\rFROM BOTTOM LEFT=Alhaalta vasem" +
                    "malle\rSHOW WEEKDAYS=Näytä viikonpäivät\rSHOW MONTHS=Näytä kuukaudet\rSHOW PREVIOUS BUTTON=Nä" +
                    "ytä edellinen painike\rSHOW NEXT BUTTON=Näytä seuraava painike\rTRAILING DAYS=Loput päivät\rSHOW" +
                    " TODAY=Näytä tämä päivä\rTRAILING=Loput\rLOWERED=Alaindeksi\rRAISED=Yläindeksi\rHORIZ. OFFSET=V" +
                    "aakasuuntainen offset\rVERT. OFFSET=Pystysuuntainen offset\rINNER=Sisäinen\rLEN=Pituus\rAT LAB" +
                    "ELS ONLY=Vain nimiöille\rMAXIMUM=Maksimi\rMINIMUM=Minimi\rCHANGE=Muutos\rLOGARITHMIC=Logaritmi" +
                    "nen\rLOG BASE=Log. kantaluku\rDESIRED INCREMENT=Askellisäys\r(INCREMENT)=(askellisäys)\rMULTI-L" +
                    "INE=Moniviivainen\rMULTI LINE=Monta viivaa\rRESIZE CHART=Muuta kaavion kokoa\rX AND PERCENT=X:n" +
                    " ja Y:n prosentit\rX AND VALUE=X:n ja Y:n arvot\rRIGHT PERCENT=Oikean prosentti\rLEFT PERCENT=V" +
                    "asemman prosentti\rLEFT VALUE=Vasemman arvo\rRIGHT VALUE=Oikean arvo\rPLAIN=Tavallinen\rLAST VA" +
                    "LUES=Viimeinen arvo\rSERIES VALUES=sarjojen arvot\rSERIES NAMES=Sarjojen nimet\rNEW=Uusi\rEDIT=" +
                    "Editoi\rPANEL COLOR=Taulun väri\rTOP BOTTOM=Ylhäältä alas\rBOTTOM TOP=Alhaalta ylös\rDEFAULT AL" +
                    "IGNMENT=Oletustasaus\rEXPONENTIAL=Exponentiaalinen\rLABELS FORMAT=Nimiöiden muoto\rMIN. SEPARATI" +
                    "ON %=Min. erotin %\rYEAR=Vuosi\rMONTH=Kuukausi\rWEEK=Viikko\rWEEKDAY=Viikonpäivä\rMARK=Markitse\r" +
                    "ROUND FIRST=Pyöristä ensin\rLABEL ON AXIS=Nimi akselissa\rCOUNT=Lukema\rPOSITION %=Paikka %\rST" +
                    "ART %=Alku %\rEND %=Loppu %\rOTHER SIDE=Toinen puoli\rINTER-CHAR SPACING=Sisäisen merkin väli\rVE" +
                    "RT. SPACING=Pystysuuntainen väli\rPOSITION OFFSET %=Paikan offset %\rGENERAL=Yleinen\rMANUAL=Ma" +
                    "nuaalinen\rPERSISTENT=Pysyvä\rPANEL=Taulu\rALIAS=Alias\r2D=2D\rADX=ADX\rBOLLINGER=Bollinger\rTEEOP" +
                    "ENGL EDITOR=TeeOpenGL:n editori\rFONT 3D DEPTH=Fontin 3D syvyys\rNORMAL=Normaali\rTEEFONT ED" +
                    "ITOR=TeeFontin editori\rCLIP POINTS=Leikkauspisteet\rCLIPPED=Leikattu\r3D %=3D %\rQUANTIZE=Kva" +
                    "ntitoi\rQUANTIZE 256=Kvantitoi 256\rDITHER=Pehmennä\rVERTICAL SMALL=Pieni pystysuuntainen\rHORI" +
                    "Z. SMALL=Pieni vaakasuuntainen\rDIAG. SMALL=Pieni diagonaali\rBACK DIAG. SMALL=Pieni käänteinen di" +
                    "agonaali\rDIAG. CROSS SMALL=Cruz Pieni diagonaalinen risti\rMINIMUM PIXELS=Pikselien minimimär" +
                    "ä\rALLOW SCROLL=Salli vieritys\rSWAP=Vaihda\rGRADIENT EDITOR=Gradientin editori\rTEXT STYLE=Tek" +
                    "stityyli\rDIVIDING LINES=Jakavat viivat\rSYMBOLS=Symbolit\rCHECK BOXES=Asetusnapit\rFONT SERIES" +
                    " COLOR=Sarjan väri\rLEGEND STYLE=Selitteen tyyli\rPOINTS PER PAGE=Pisteitä sivulla\rSCALE LAST P" +
                    "AGE=Skaalaa viimeinen sivu\rCURRENT PAGE LEGEND=Nykyisen sivun selite\rBACKGROUND=Tausta\rBACK" +
                    " IMAGE=Taustakuva\rSTRETCH=Venytä\rTILE=Kaakeli\rBORDERS=Rajat\rCALCULATE EVERY=Laske jokainen" +
                    "\rNUMBER OF POINTS=Pisteiden lukumäärä\rRANGE OF VALUES=Arvojen alue\rFIRST=Ensimmäinen\rLAST=" +
                    "Viimeinen\rALL POINTS=Kaikki pisteet\rDATA SOURCE=Datan alkuperä\rWALLS=Seinät\rPAGING=Sivutus" +
                    "\rCLONE=Kopio\rTITLES=Otsikot\rTOOLS=Työkalut\rEXPORT=Vie\rCHART=Kaavio\rBACK=Tausta\rLEFT AND RI" +
                    "GHT=Vasen ja oikea\rSELECT A CHART STYLE=Valitse kaavion tyyli\rSELECT A DATABASE TABLE=Valitse" +
                    " tietokannan taulu\rTABLE=Taulu\rSELECT THE DESIRED FIELDS TO CHART=Valitse haluamasi kentät kaa" +
                    "vioon\rSELECT A TEXT LABELS FIELD=Valitse tekstinimiöiden kenttä\rCHOOSE THE DESIRED CHART TYPE" +
                    "=Valitse kaaviotyyppi\rCHART PREVIEW=Kaavion esikatselu\rSHOW LEGEND=Näytä selite\rSHOW MARKS=Nä" +
                    "ytä merkit\rFINISH=Lopeta\rRANDOM=Satunnainen\rDRAW EVERY=Piirrä kaikki\rARROWS=Nuolet\rASCENDING" +
                    "=Nouseva\rDESCENDING=Laskeva\rVERTICAL AXIS=Pystyakselit\rDATETIME=Päiväys/aika\rTOP AND BOTTOM" +
                    "=Ylä ja ala\rHORIZONTAL AXIS=Vaaka-akseli\rPERCENTS=Prosentit\rVALUES=Arvot\rFORMATS=Muodot\rSHO" +
                    "W IN LEGEND=Näytä selitteessä\rSORT=Lajittele\rMARKS=Merkit\rBEVEL INNER=Viisto reuna sisään\r" +
                    "BEVEL OUTER=Viisto reuna ulos\rPANEL EDITOR=Taulun editori\rCONTINUOUS=Jatkuva\rHORIZ. ALIGNMEN" +
                    "T=Vaakasuuntainen sovitus\rEXPORT CHART=Tallenna kaavio\rBELOW %=Alapuolella %\rBELOW VALUE=Ala" +
                    "-arvo\rNEAREST POINT=Lähin piste\rDRAG MARKS=Siirrä merkkejä\rTEECHART PRINT PREVIEW=Tulostuksen" +
                    " esikatselu\rX VALUE=X:n arvo\rX AND Y VALUES=X:n ja Y:n arvot\rSHININESS=Kirkkaus\rALL SERIES " +
                    "VISIBLE=Kaikki sarjat näkyviä\rMARGIN=Marginaalit\rDIAGONAL=Diagonaalinen\rLEFT TOP=Vasemmalta " +
                    "oikealle\rLEFT BOTTOM=Vasemmalta pohjalle\rRIGHT TOP=Oikealta ylös\rRIGHT BOTTOM=Oikealta pohj" +
                    "alle\rEXACT DATE TIME=Tarkka päivä ja tunti\rRECT. GRADIENT=Gradientti\rCROSS SMALL=Pieni risti" +
                    "\rAVG=Keskiarvo\rFUNCTION=Funktio\rAUTO=Automaattinen\rONE MILLISECOND=Millisekuntti\rONE SECOND=" +
                    "Sekuntti\rFIVE SECONDS=Viisi sekunttia\rTEN SECONDS=Kymmenen sekunttia\rFIFTEEN SECONDS=Viisito" +
                    "ista sekunttia\rTHIRTY SECONDS=Kolmekymmentä sekunttia\rONE MINUTE=Minuutti\rFIVE MINUTES=Viisi " +
                    "minuuttia\rTEN MINUTES=Kymmenen minuuttia\rFIFTEEN MINUTES=Viisitoista minuuttia\rTHIRTY MINUTES" +
                    "=Kolmekymmentä minuuttia\rONE HOUR=Tunti\rTWO HOURS=Kaksi tuntia\rSIX HOURS=Kuusi tuntia\rTWELVE " +
                    "HOURS=Kaksitoista tuntia\rONE DAY=Yksi päivä\rTWO DAYS=Kaksi päivää\rTHREE DAYS=Kolme päivää\rO" +
                    "NE WEEK=Viikko\rHALF MONTH=Puoli kuukautta\rONE MONTH=Kuukausi\rTWO MONTHS=Kaksi kuukautta\rTHREE" +
                    " MONTHS=Kolme kuukautta\rFOUR MONTHS=Neljä kuukautta\rSIX MONTHS=Kuusi kuukautta\rIRREGULAR=Epä" +
                    "säännöllinen\rCLICKABLE=Klikattava\rROUND=Pyöreä\rFLAT=Taso\rPIE=Piirakka\rHORIZ. BAR=Vaakapylvä" +
                    "s\rBUBBLE=Kupla\rSHAPE=Muoto\rPOINT=Piste\rFAST LINE=Pikaviiva\rCANDLE=Kynttilä\rVOLUME=Määrä\r" +
                    "HORIZ LINE=Vaakaviiva\rSURFACE=Pinta\rLEFT AXIS=Vasen akseli\rRIGHT AXIS=Oikea akseli\rTOP AXI" +
                    "S=Yläakseli\rBOTTOM AXIS=Ala-akseli\rCHANGE SERIES TITLE=Muuta sarjan otsikkoa\rDELETE %S ?=Poi" +
                    "sta %s ?\rDESIRED %S INCREMENT=Haluttu % askellisäys\rINCORRECT VALUE. REASON: %S=Väärä arvo. Sy" +
                    "y: %s\rFILLSAMPLEVALUES NUMVALUES MUST BE > 0=FillSampleValues tulee olla > 0.\rVISIT OUR WEB SI" +
                    "TE !=Vieraile web-sivuillamme!\rSHOW PAGE NUMBER=Näytä sivunumero\rPAGE NUMBER=Sivunumero\rPAGE " +
                    "%D OF %D=Sivu %d %d:stä\rTEECHART LANGUAGES=TeeChartin kielet\rCHOOSE A LANGUAGE=Valitse kieli" +
                    "\rSELECT ALL=Valitse kaikki\rMOVE UP=Siirry ylös\rMOVE DOWN=Siirry alas\rDRAW ALL=Piirrä kaikki\r" +
                    "TEXT FILE=Tekstitiedosto\rIMAG. SYMBOL=Kuvasymboli\rDRAG REPAINT=Vedä Uudelleenmaalaus\rNO LIMI" +
                    "T DRAG=Vetämiselle ei raja-arvoa";
            }
        }

		/// <summary>
		/// Makes Finnish the active language: it ensures the table exists, installs it, sets the
		/// message texts and then the hotkey flag.
		/// </summary>
		public static void TeeSetFinnish()
		{
			// TeeSetFinnish has no guard of its own, so each call repeats all three steps. The
			// table is built only while the field is null, but the message fields and the hotkey
			// flag are rewritten on every call. Calling it again therefore puts the Finnish texts
			// back even if another language has replaced them in between.
			TeeCreateFinnish();
			// The component's active language refers to this same list instance, not a copy.
			// Changes to TeeFinnishLanguage after this point are therefore seen by the component.
			// The list must exist before this line, which is why TeeCreateFinnish runs first.
			TeeConst.Units.TeeConst.TeeLanguage = TeeFinnishLanguage;
			// The message texts are set separately from the caption table because they are
			// assigned straight into static fields. They don't read the list, so the two steps
			// only need to both finish before the component shows any text.
			TeeFinnish.TeeFinnishConstants();
			// The Finnish texts use '&' for menu hotkeys in ordinary positions within the word,
			// e.g. "E&ditoi kaaviota...". This flag is set together with the Finnish texts so
			// hotkey handling matches them.
			TeeConst.Units.TeeConst.TeeLanguageHotKeyAtEnd = false;
		}
		
		/// <summary>
		/// Frees the caption table on module unload and leaves the field null. If the table was
		/// never built, the field is already null and stays that way.
		/// </summary>
		public static void Finalization()
		{
			// FreeAndNil takes its argument by ref as object, so the typed field can't be passed
			// directly. It is copied into a local, freed there and nilled, then written back.
			object o = TeeFinnish.TeeFinnishLanguage;
			// FreeAndNil sets the local to null and frees the list. Until the next line runs, the
			// field still refers to the freed list. This method resets only the field in this
			// class and doesn't touch TeeConst.TeeLanguage.
			SysUtils.FreeAndNil(ref o);
			// After FreeAndNil the local is null, so the "as" cast stores null back into the
			// field. A later TeeCreateFinnish call then builds a fresh list rather than reusing a
			// freed one.
			TeeFinnish.TeeFinnishLanguage = o as TStringList;
		}
		
        /// <summary>
        /// Called once from the static constructor after the finalizer is registered. It currently
        /// does no work, so nothing is localised until TeeSetFinnish is called.
        /// </summary>
        public static void Initialization()
        {
        }
    }
}

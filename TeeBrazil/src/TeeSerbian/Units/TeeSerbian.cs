/*
 * Switches the charting component to Serbian. TeeSetSerbian first calls TeeCreateSerbian, which
 * builds the English-to-Serbian caption table once from a single text of Name=Value lines. It then
 * publishes that table as TeeConst.TeeLanguage, calls TeeSerbianConstants to overwrite the message
 * fields of TeeConst and TeeProCo, and clears TeeLanguageHotKeyAtEnd. The only state this class
 * owns is the table field. The static constructor registers Finalization with the runtime before
 * anything can use the class, and Finalization frees the table and sets the field back to null.
 * The message fields belong to the other units, so they keep whatever this class last wrote until
 * other code assigns them.
 */
using TeeSerbian.Units;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Vcl.Types;

namespace TeeSerbian.Units {
/// <summary>
/// Holds the Serbian caption pack for the charting component: message texts written into shared
/// static fields, plus a table that maps English captions to Serbian ones.
/// </summary>
public sealed class TeeSerbian {
/// <summary>
/// Null until TeeCreateSerbian builds it, and null again after Finalization frees it. TeeSetSerbian
/// hands this same instance to TeeConst.TeeLanguage, so the pack and the component share it.
/// </summary>
static public TStringList TeeSerbianLanguage;
/// <summary>
/// The runtime calls the static constructor once, before the first access to any member of this
/// class.
/// </summary>
static TeeSerbian()
{
	// The field starts out null, so the first call to TeeCreateSerbian builds the table.
	TeeSerbianLanguage = null;
	// Wraps Finalization in a _FinalizeHandler and hands it to the runtime unit so the table can
	// be freed at shutdown. It is registered before anything is built, so the handler exists
	// however the class is first used.
	Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
	// Initialization has an empty body, so this call has no effect.
	Initialization();
}
	
/// <summary>
/// Overwrites the component's shared message fields in TeeConst and TeeProCo with Serbian texts.
/// The values stay in force until something else assigns these fields, so whichever language pack
/// runs last wins.
/// </summary>
static internal void TeeSerbianConstants()
{
		// Texts used as format strings must keep the same number, order and kind of %s and %d
		// placeholders as the English ones. Delphi's Format raises an error when an argument does
		// not match its placeholder.
		TeeConst.Units.TeeConst.TeeMsg_Copyright = "© 1995-2009 by Jovan Markovic";
		// Plain text with no placeholders. Any field that this method does not assign keeps
		// whatever text it held before the call, so leaving a line out keeps the previous language
		// for that message.
		TeeConst.Units.TeeConst.TeeMsg_Test = "Test...";
		// The > and 0 here are shown to the user as written. The limit itself is not read from
		// this text, so editing the number changes only what the message says.
		TeeConst.Units.TeeConst.TeeMsg_LegendFirstValue = "Prva vrednost legende mora biti > 0";
		TeeConst.Units.TeeConst.TeeMsg_LegendColorWidth = "Obojena širina legende mora biti > 0%";
		TeeConst.Units.TeeConst.TeeMsg_SeriesSetDataSource = "Ne postoji grafik za validaciju izvora podataka";
		// One %s, so the call that formats this text must pass exactly one string argument. Adding
		// a second placeholder without a second argument makes Format raise at the moment the
		// message is built.
		TeeConst.Units.TeeConst.TeeMsg_SeriesInvDataSource = "Ne postoji validni izvor podataka: %s";
		TeeConst.Units.TeeConst.TeeMsg_FillSample = "Vrednosti moraju biti > 0";
		// This uses the same word as TeeMsg_DateTime further down and the DATETIME entry in the
		// lookup table. Keeping the three spelled alike keeps the editor's wording consistent.
		TeeConst.Units.TeeConst.TeeMsg_AxisLogDateTime = "DatumÈas osa ne može biti logaritamska";
		// The bounds in this and the following axis messages are typed into the text rather than
		// passed as arguments. None of these strings contain placeholders, so they can be edited
		// freely as long as no % sign is added.
		TeeConst.Units.TeeConst.TeeMsg_AxisLogNotPositive = "Min i Max vrednost logaritamske ose trebaju biti >= 0";
		TeeConst.Units.TeeConst.TeeMsg_AxisLabelSep = "Procenat odvajanja labela mora biti veæi od 0";
		TeeConst.Units.TeeConst.TeeMsg_AxisIncrementNeg = "Prirast ose mora biti >= 0";
		// This message and the next one state the same rule from either end, Minimum <= Maximum
		// and Maximum >= Minimum. Edit them as a pair so the two texts do not contradict each
		// other.
		TeeConst.Units.TeeConst.TeeMsg_AxisMinMax = "Minimalna vrednost ose mora biti <= Maksimalne vrednosti";
		TeeConst.Units.TeeConst.TeeMsg_AxisMaxMin = "Maksimalna vrednost ose mora biti >= Minimalne vrednosti";
		// The base limit of 2 is part of the wording only. Nothing in this method checks axis
		// values.
		TeeConst.Units.TeeConst.TeeMsg_AxisLogBase = "Baza logaritamske ose treba biti >= 2";
		TeeConst.Units.TeeConst.TeeMsg_MaxPointsPerPage = "Maksimalni broj taèaka po strani mora biti >= 0";
		// The two %d placeholders get the lower and upper bound in that order, e.g. "izmedju 0 i
		// 100".
		TeeConst.Units.TeeConst.TeeMsg_3dPercent = "Procenat 3D efekta mora biti izmedju %d i %d";
		// A fixed sentence with no arguments. It is assigned like every other message, so a later
		// language pack that sets this field replaces it.
		TeeConst.Units.TeeConst.TeeMsg_CircularSeries = "Cirkularne zavisnosti izmedju serija nisu dozvoljene";
		TeeConst.Units.TeeConst.TeeMsg_WarningHiColor = "16k ili veæa kolor paleta je neophodna za bolji izgled";
		// The two %s arguments are filled in order. For example, with "25" and "100" the text
		// becomes "25 od 100". Swapping the placeholders does not swap the arguments.
		TeeConst.Units.TeeConst.TeeMsg_DefaultPercentOf = "%s od %s";
		// The \r puts the second part on its own line when the text is drawn.
		TeeConst.Units.TeeConst.TeeMsg_DefaultPercentOf2 = "%s\rod %s";
		// These are number format patterns, not display words. Changing them changes how values
		// are printed: with "#,##0.###", 1234.5 shows as "1,234.5", with the separators taken from
		// the locale.
		TeeConst.Units.TeeConst.TeeMsg_DefPercentFormat = "##0.## %";
		TeeConst.Units.TeeConst.TeeMsg_DefValueFormat = "#,##0.###";
		// The C# \" escapes put plain double quotes into the stored pattern. In a Delphi-style
		// float format, text inside double quotes is printed literally, so x10 appears as written
		// between the mantissa and the E+0 exponent part.
		TeeConst.Units.TeeConst.TeeMsg_DefLogValueFormat = "#.0 \"x10\" E+0";
		// This default text for an axis title has no placeholders. TeeMsg_AxisLabels on the next
		// line follows the same rule.
		TeeConst.Units.TeeConst.TeeMsg_AxisTitle = "Naslov ose";
		TeeConst.Units.TeeConst.TeeMsg_AxisLabels = "Oznake ose";
		// The range 0 to 60 is written out in the words and is not passed in as arguments. If the
		// allowed interval changes elsewhere, this text has to be edited by hand to match.
		TeeConst.Units.TeeConst.TeeMsg_RefreshInterval = "Interval osvežavanja mora biti izmedju 0 i 60";
		TeeConst.Units.TeeConst.TeeMsg_SeriesParentNoSelf = "Series.ParentChart nije myself!";
		// Gallery captions are single words or short labels with no placeholders or accelerators.
		// They can be retranslated without affecting any format call.
		TeeConst.Units.TeeConst.TeeMsg_GalleryLine = "Linija";
		TeeConst.Units.TeeConst.TeeMsg_GalleryPoint = "Taèka";
		TeeConst.Units.TeeConst.TeeMsg_GalleryArea = "Podruèje";
		TeeConst.Units.TeeConst.TeeMsg_GalleryBar = "Stub";
		TeeConst.Units.TeeConst.TeeMsg_GalleryHorizBar = "Horiz. Stub";
		// TeeMsg_Stack100 further down repeats this word followed by 100%. If this word changes,
		// edit that one as well or the two captions will differ.
		TeeConst.Units.TeeConst.TeeMsg_Stack = "Red";
		TeeConst.Units.TeeConst.TeeMsg_GalleryPie = "Kolaè";
		TeeConst.Units.TeeConst.TeeMsg_GalleryCircled = "Kružno";
		TeeConst.Units.TeeConst.TeeMsg_GalleryFastLine = "Brza linija";
		TeeConst.Units.TeeConst.TeeMsg_GalleryHorizLine = "Horiz. linija";
		// PieSample1 through PieSample8 are eight separate fields. Each one is assigned on its
		// own, so a sample name that is removed here keeps its previous text rather than becoming
		// empty.
		TeeConst.Units.TeeConst.TeeMsg_PieSample1 = "Automobili";
		TeeConst.Units.TeeConst.TeeMsg_PieSample2 = "Telefoni";
		TeeConst.Units.TeeConst.TeeMsg_PieSample3 = "Tabele";
		TeeConst.Units.TeeConst.TeeMsg_PieSample4 = "Monitori";
		TeeConst.Units.TeeConst.TeeMsg_PieSample5 = "Lampe";
		TeeConst.Units.TeeConst.TeeMsg_PieSample6 = "Tastature";
		TeeConst.Units.TeeConst.TeeMsg_PieSample7 = "Bicikli";
		TeeConst.Units.TeeConst.TeeMsg_PieSample8 = "Stolice";
		// Font names must stay valid font family names rather than translations.
		TeeConst.Units.TeeConst.TeeMsg_GalleryLogoFont = "Courier New";
		// Exactly one %s. The argument is inserted between "Editovanje" and the end of the text,
		// so a translation that reorders the words must still keep a single %s.
		TeeConst.Units.TeeConst.TeeMsg_Editing = "Editovanje %s";
		// This caption and the next two name gallery tabs. They hold no placeholders or & markers.
		TeeConst.Units.TeeConst.TeeMsg_GalleryStandard = "Klasièno";
		TeeConst.Units.TeeConst.TeeMsg_GalleryExtended = "Prošireno";
		TeeConst.Units.TeeConst.TeeMsg_GalleryFunctions = "Funkcije";
		// The & marks the next letter as the keyboard accelerator. Duplicate accelerators in one
		// menu make the keys ambiguous.
		TeeConst.Units.TeeConst.TeeMsg_EditChart = "E&ditovanje grafika...";
		// & comes before P here, so Alt+P picks this entry. In the line above, the & sits after
		// the first letter, which makes d the key rather than E.
		TeeConst.Units.TeeConst.TeeMsg_PrintPreview = "&Pregled štampe...";
		// The & before k makes k the accelerator, even though the word starts with E like the
		// entry two lines up.
		TeeConst.Units.TeeConst.TeeMsg_ExportChart = "E&ksportuj grafik...";
		// This caption has no &, so it gets no keyboard accelerator.
		TeeConst.Units.TeeConst.TeeMsg_CustomAxes = "Korisnièke ose...";
		// Two %s placeholders, filled in argument order. The first appears before the colon and
		// the second at the end of the text.
		TeeConst.Units.TeeConst.TeeMsg_InvalidEditorClass = "%s: Nepostojeæa Editor klasa: %s";
		// A single %s at the start, followed by fixed text. The argument count must stay at one.
		TeeConst.Units.TeeConst.TeeMsg_MissingEditorClass = "%s: nema Editor dijaloga";
		TeeConst.Units.TeeConst.TeeMsg_GalleryArrow = "Strelica";
		// The & marks Z in this button caption and N in the next one. The ">" in the next caption
		// is literal text.
		TeeConst.Units.TeeConst.TeeMsg_ExpFinish = "&Završi";
		TeeConst.Units.TeeConst.TeeMsg_ExpNext = "&Napred >";
		TeeConst.Units.TeeConst.TeeMsg_GalleryGantt = "Gantt";
		// GanttSample1 through GanttSample10 are ten independent fields that are assigned in
		// sequence. A field missing from this list keeps its earlier text.
		TeeConst.Units.TeeConst.TeeMsg_GanttSample1 = "Dizajn";
		TeeConst.Units.TeeConst.TeeMsg_GanttSample2 = "Prototip";
		TeeConst.Units.TeeConst.TeeMsg_GanttSample3 = "Razvoj";
		TeeConst.Units.TeeConst.TeeMsg_GanttSample4 = "Prodaja";
		TeeConst.Units.TeeConst.TeeMsg_GanttSample5 = "Marketing";
		TeeConst.Units.TeeConst.TeeMsg_GanttSample6 = "Testiranje";
		TeeConst.Units.TeeConst.TeeMsg_GanttSample7 = "Proizvodnja";
		TeeConst.Units.TeeConst.TeeMsg_GanttSample8 = "Debagovanje";
		TeeConst.Units.TeeConst.TeeMsg_GanttSample9 = "Nova verzija";
		TeeConst.Units.TeeConst.TeeMsg_GanttSample10 = "Bankarstvo";
		// This dialog caption and the prompt on the next line belong together. The prompt ends in
		// a colon and neither holds a placeholder.
		TeeConst.Units.TeeConst.TeeMsg_ChangeSeriesTitle = "Promeni naslov serije";
		TeeConst.Units.TeeConst.TeeMsg_NewSeriesTitle = "Novi naslov serije:";
		TeeConst.Units.TeeConst.TeeMsg_DateTime = "DatumÈas";
		TeeConst.Units.TeeConst.TeeMsg_TopAxis = "Gornja osa";
		TeeConst.Units.TeeConst.TeeMsg_BottomAxis = "Donja osa";
		TeeConst.Units.TeeConst.TeeMsg_LeftAxis = "Leva osa";
		TeeConst.Units.TeeConst.TeeMsg_RightAxis = "Desna osa";
		// One %s, then a space and a question mark. The lookup table entry "DELETE %S ?" maps to
		// the same Serbian text, so both paths show matching wording.
		TeeConst.Units.TeeConst.TeeMsg_SureToDelete = "Briši %s ?";
		// The & sits inside the word, so m becomes the accelerator. The same letter is marked in
		// TeeMsg_ValuesFormat two lines below.
		TeeConst.Units.TeeConst.TeeMsg_DateTimeFormat = "DatumÈas for&mat:";
		TeeConst.Units.TeeConst.TeeMsg_Default = "Podrazumevano";
		TeeConst.Units.TeeConst.TeeMsg_ValuesFormat = "For&mat vrednosti:";
		TeeConst.Units.TeeConst.TeeMsg_Maximum = "Maksimum";
		TeeConst.Units.TeeConst.TeeMsg_Minimum = "Minimum";
		// A %s in the middle of the sentence. The table holds a similar entry keyed "DESIRED %S
		// INCREMENT" with its own Serbian value, and changing one does not change the other.
		TeeConst.Units.TeeConst.TeeMsg_DesiredIncrement = "Željeni %s prirast";
		// The single %s is placed after the colon.
		TeeConst.Units.TeeConst.TeeMsg_IncorrectMaxMinValue = "Nekorektna vrednost. Razlog: %s";
		// The bracketed parts are shown to the user as input hints. In Delphi time-format letters,
		// nn is minutes and mm is months, so hh:nn:ss reads as hours, minutes and seconds.
		TeeConst.Units.TeeConst.TeeMsg_EnterDateTime = "Unesi [Broj dana] [hh:nn:ss]";
		// A question with no arguments. The space before the question mark is part of the text.
		TeeConst.Units.TeeConst.TeeMsg_SureToApply = "Primeni promene ?";
		TeeConst.Units.TeeConst.TeeMsg_SelectedSeries = "(Selektovane serije)";
		TeeConst.Units.TeeConst.TeeMsg_RefreshData = "&Osveži podatke";
		// Numeric settings kept as text: the component reads them back as numbers, so they must
		// stay plain digits.
		TeeConst.Units.TeeConst.TeeMsg_DefaultFontSize = "8";
		TeeConst.Units.TeeConst.TeeMsg_DefaultEditorSize = "414";
		// These function names and the ones that follow are plain captions with no placeholders,
		// so they can be retranslated freely.
		TeeConst.Units.TeeConst.TeeMsg_FunctionAdd = "Dodaj";
		TeeConst.Units.TeeConst.TeeMsg_FunctionSubtract = "Oduzmi";
		TeeConst.Units.TeeConst.TeeMsg_FunctionMultiply = "Pomnoži";
		TeeConst.Units.TeeConst.TeeMsg_FunctionDivide = "Podeli";
		TeeConst.Units.TeeConst.TeeMsg_FunctionHigh = "Gornje";
		TeeConst.Units.TeeConst.TeeMsg_FunctionLow = "Donje";
		TeeConst.Units.TeeConst.TeeMsg_FunctionAverage = "Prosek";
		TeeConst.Units.TeeConst.TeeMsg_GalleryShape = "Oblik";
		TeeConst.Units.TeeConst.TeeMsg_GalleryBubble = "Balon";
		TeeConst.Units.TeeConst.TeeMsg_FunctionNone = "Kopiraj";
		// The parentheses are part of the text that is shown. TeeMsg_All and TeeMsg_Image below
		// are written in the same style.
		TeeConst.Units.TeeConst.TeeMsg_None = "(ništa)";
		// The braces are stored as part of the value. This line and the next keep the same {  }
		// shape.
		TeeConst.Units.TeeConst.TeeMsg_PrivateDeclarations = "{ Privatne deklaracije }";
		TeeConst.Units.TeeConst.TeeMsg_PublicDeclarations = "{ Javne deklaracije }";
		// Like TeeMsg_GalleryLogoFont above, this has to name an installed font family and is not
		// translated.
		TeeConst.Units.TeeConst.TeeMsg_DefaultFontName = "Arial";
		TeeConst.Units.TeeConst.TeeMsg_CheckPointerSize = "Velièina pokazivaèa mora biti veæa od nule";
		// The & marks O as the accelerator. The rest of the caption, including the ellipsis, is
		// literal.
		TeeConst.Units.TeeConst.TeeMsg_About = "&O TeeChart...";
		TeeConst.Units.TeeConst.tcAdditional = "Dodatno";
		TeeConst.Units.TeeConst.tcDControls = "Kontrole podataka";
		TeeConst.Units.TeeConst.tcQReport = "QReport";
		// TeeMsg_DataSet is a label, while the two ask texts on the following lines are prompts
		// that end in a colon and carry an & marker.
		TeeConst.Units.TeeConst.TeeMsg_DataSet = "Skup podataka";
		TeeConst.Units.TeeConst.TeeMsg_AskDataSet = "Skup po&dataka:";
		TeeConst.Units.TeeConst.TeeMsg_SingleRecord = "Jedan slog";
		TeeConst.Units.TeeConst.TeeMsg_AskDataSource = "Izvor po&dataka:";
		TeeConst.Units.TeeConst.TeeMsg_Summary = "Sumiranje";
		// ">= 0" is literal text. There are no placeholders here.
		TeeConst.Units.TeeConst.TeeMsg_FunctionPeriod = "Period funkcije treba biti >= 0";
		TeeConst.Units.TeeConst.TeeMsg_WizardTab = "Posao";
		TeeConst.Units.TeeConst.TeeMsg_TeeChartWizard = "TeeChart Èarobljak";
		TeeConst.Units.TeeConst.TeeMsg_ClearImage = "Isp&razni";
		TeeConst.Units.TeeConst.TeeMsg_BrowseImage = "P&regled...";
		// A yes/no question without arguments. The question mark is preceded by a space, as in
		// TeeMsg_SureToApply.
		TeeConst.Units.TeeConst.TeeMsg_WizardSureToClose = "Da li ste sigurni da želite da zatvorite TeeChart èarobnjaka ?";
		// One %s, placed between "Polje" and the rest of the sentence.
		TeeConst.Units.TeeConst.TeeMsg_FieldNotFound = "Polje %s ne postoji";
		TeeConst.Units.TeeConst.TeeMsg_DepthAxis = "Dubina ose";
		// TeeProCo.TeeMsg_GallerySamples further down is set to the same word. The two fields are
		// separate, so editing one leaves the other unchanged.
		TeeConst.Units.TeeConst.TeeMsg_PieOther = "Ostalo";
		// Sample labels that need no translation.
		TeeConst.Units.TeeConst.TeeMsg_ShapeGallery1 = "abc";
		// Along with the line above, these are sample texts that are used as they stand.
		TeeConst.Units.TeeConst.TeeMsg_ShapeGallery2 = "123";
		// X and Y are kept as single letters, and the following value names are single words with
		// no spaces or placeholders.
		TeeConst.Units.TeeConst.TeeMsg_ValuesX = "X";
		TeeConst.Units.TeeConst.TeeMsg_ValuesY = "Y";
		TeeConst.Units.TeeConst.TeeMsg_ValuesPie = "Kolaè";
		TeeConst.Units.TeeConst.TeeMsg_ValuesBar = "Traka";
		TeeConst.Units.TeeConst.TeeMsg_ValuesAngle = "Ugao";
		TeeConst.Units.TeeConst.TeeMsg_ValuesGanttStart = "Start";
		TeeConst.Units.TeeConst.TeeMsg_ValuesGanttEnd = "Kraj";
		// The name is written as one word with no space. The arrow end names below are built the
		// same way.
		TeeConst.Units.TeeConst.TeeMsg_ValuesGanttNextTask = "SledeæiZadatak";
		TeeConst.Units.TeeConst.TeeMsg_ValuesBubbleRadius = "Radijus";
		TeeConst.Units.TeeConst.TeeMsg_ValuesArrowEndX = "KrajnjeX";
		TeeConst.Units.TeeConst.TeeMsg_ValuesArrowEndY = "KrajnjeY";
		// Legend, title and foot captions follow. Each is a single word.
		TeeConst.Units.TeeConst.TeeMsg_Legend = "Legenda";
		TeeConst.Units.TeeConst.TeeMsg_Title = "Naslov";
		TeeConst.Units.TeeConst.TeeMsg_Foot = "Podnožje";
		TeeConst.Units.TeeConst.TeeMsg_Period = "Period";
		// TeeProCo.TeeMsg_PeriodRange is assigned again further down in this method. The later
		// assignment runs last, so its text is the one that stays in force after the call.
		TeeProCo.Units.TeeProCo.TeeMsg_PeriodRange = "Opseg perioda";
		// One %s followed by a colon. The argument is placed after the first word.
		TeeConst.Units.TeeConst.TeeMsg_CalcPeriod = "Izraèunaj %s svaki:";
		TeeConst.Units.TeeConst.TeeMsg_SmallDotsPen = "Male taèke";
		// The file extension is read from TeeMsg_TeeExtension at the moment this runs. A later
		// change to the extension is not reflected until this method runs again.
		TeeConst.Units.TeeConst.TeeMsg_InvalidTeeFile = "Nepostojeæi grafik u *." + 
		TeeConst.Units.TeeConst.TeeMsg_TeeExtension + " datoteci";
		// Built like the line above. For example, if TeeMsg_TeeExtension held tee, the text would
		// read "Pogrešan *.tee format datoteke".
		TeeConst.Units.TeeConst.TeeMsg_WrongTeeFileFormat = "Pogrešan *." + 
		TeeConst.Units.TeeConst.TeeMsg_TeeExtension + " format datoteke";
		// The same concatenation pattern, so this text also depends on the extension value at the
		// moment the method runs.
		TeeConst.Units.TeeConst.TeeMsg_EmptyTeeFile = "Prazna *." + 
		TeeConst.Units.TeeConst.TeeMsg_TeeExtension + " datoteka";
		// Four category Name/Desc pairs follow: axes, walls, titles and 3D. Each description
		// repeats the noun from its name.
		TeeConst.Units.TeeConst.TeeMsg_ChartAxesCategoryName = "Ose grafika";
		TeeConst.Units.TeeConst.TeeMsg_ChartAxesCategoryDesc = "Osobine i dogadjaji osa grafika";
		TeeConst.Units.TeeConst.TeeMsg_ChartWallsCategoryName = "Zidovi grafika";
		TeeConst.Units.TeeConst.TeeMsg_ChartWallsCategoryDesc = "Osobine i dogadjaji zidova grafika";
		TeeConst.Units.TeeConst.TeeMsg_ChartTitlesCategoryName = "Naslovi grafika";
		TeeConst.Units.TeeConst.TeeMsg_ChartTitlesCategoryDesc = "Osobine i dogadjaji naslova grafika";
		TeeConst.Units.TeeConst.TeeMsg_Chart3DCategoryName = "3D grafik";
		TeeConst.Units.TeeConst.TeeMsg_Chart3DCategoryDesc = "Osobine i dogadjaji 3D grafika";
		// The value ends with a space. Trimming it would change the text wherever this value is
		// joined to other words.
		TeeConst.Units.TeeConst.TeeMsg_CustomAxesEditor = "Korisnièki ";
		// TeeMsg_SeriesList on the next line is the same word with a trailing ellipsis, which
		// marks a command that opens a dialog.
		TeeConst.Units.TeeConst.TeeMsg_Series = "Serije";
		TeeConst.Units.TeeConst.TeeMsg_SeriesList = "Serije...";
		// Both %d values are filled in order. Page 2 of 5 gives "Strana 2 od 5", which matches the
		// table entry keyed "PAGE %D OF %D".
		TeeConst.Units.TeeConst.TeeMsg_PageOfPages = "Strana %d od %d";
		// For example, 2048 gives "2048 bajtova". The number comes from the %d argument.
		TeeConst.Units.TeeConst.TeeMsg_FileSize = "%d bajtova";
		// First, prior, next and last are the four navigation captions. Insert, delete, edit, post
		// and cancel follow.
		TeeConst.Units.TeeConst.TeeMsg_First = "Prvi";
		TeeConst.Units.TeeConst.TeeMsg_Prior = "Prethodni";
		TeeConst.Units.TeeConst.TeeMsg_Next = "Sledeæi";
		TeeConst.Units.TeeConst.TeeMsg_Last = "Poslednji";
		TeeConst.Units.TeeConst.TeeMsg_Insert = "Insertuj";
		TeeConst.Units.TeeConst.TeeMsg_Delete = "Obriši";
		// TeeProCo.TeeMsg_Edit is assigned again further down with the same text, so the value
		// stays "Edituj" after the call either way.
		TeeProCo.Units.TeeProCo.TeeMsg_Edit = "Edituj";
		TeeConst.Units.TeeConst.TeeMsg_Post = "Snimi";
		TeeConst.Units.TeeConst.TeeMsg_Cancel = "Prekini";
		TeeConst.Units.TeeConst.TeeMsg_All = "(sve)";
		TeeConst.Units.TeeConst.TeeMsg_Index = "Indeks";
		TeeConst.Units.TeeConst.TeeMsg_Text = "Tekst";
		// "kao &Bitmapa" makes B the accelerator. The export captions that follow each mark one
		// letter of the format name.
		TeeConst.Units.TeeConst.TeeMsg_AsBMP = "kao &Bitmapa";
		// The file dialog filter format alternates description and pattern separated by |. This
		// filter has one pair, and the pattern half must keep the literal *.bmp.
		TeeConst.Units.TeeConst.TeeMsg_BMPFilter = "Bitmape (*.bmp)|*.bmp";
		TeeConst.Units.TeeConst.TeeMsg_AsEMF = "kao &Metafile";
		// Two filter pairs, which makes four |-separated parts: description, *.emf, description,
		// *.wmf. Dropping one part shifts every part after it into the wrong role.
		TeeConst.Units.TeeConst.TeeMsg_EMFFilter = "proširene Meta datoteke (*.emf)|*.emf|Meta datoteke (*.wmf)|*.wmf";
		// A plain sentence without placeholders.
		TeeConst.Units.TeeConst.TeeMsg_ExportPanelNotSet = "Osobina panela nije podešena u eksport formatu";
		// The border and style names from here to TeeMsg_DiagCross are single captions with no &
		// or %.
		TeeConst.Units.TeeConst.TeeMsg_Normal = "Normalno";
		TeeConst.Units.TeeConst.TeeMsg_NoBorder = "Bez okvira";
		TeeConst.Units.TeeConst.TeeMsg_Dotted = "Taèkasto";
		TeeConst.Units.TeeConst.TeeMsg_Colors = "Boje";
		TeeConst.Units.TeeConst.TeeMsg_Filled = "Popunjeno";
		TeeConst.Units.TeeConst.TeeMsg_Marks = "Oznake";
		TeeConst.Units.TeeConst.TeeMsg_Stairs = "Zvezde";
		TeeConst.Units.TeeConst.TeeMsg_Points = "Taèke";
		TeeConst.Units.TeeConst.TeeMsg_Height = "Visina";
		TeeConst.Units.TeeConst.TeeMsg_Hollow = "Prazno";
		TeeConst.Units.TeeConst.TeeMsg_Point2D = "2D taèka";
		TeeConst.Units.TeeConst.TeeMsg_Triangle = "Trougao";
		TeeConst.Units.TeeConst.TeeMsg_Star = "Zvezda";
		TeeConst.Units.TeeConst.TeeMsg_Circle = "Krug";
		TeeConst.Units.TeeConst.TeeMsg_DownTri = "Trougao dole";
		TeeConst.Units.TeeConst.TeeMsg_Cross = "Krst";
		TeeConst.Units.TeeConst.TeeMsg_Diamond = "Dijamant";
		TeeConst.Units.TeeConst.TeeMsg_NoLines = "Bez linija";
		// The word matches TeeMsg_Stack, followed by 100%.
		TeeConst.Units.TeeConst.TeeMsg_Stack100 = "Red 100%";
		TeeConst.Units.TeeConst.TeeMsg_Pyramid = "Piramida";
		TeeConst.Units.TeeConst.TeeMsg_Ellipse = "Elipsa";
		TeeConst.Units.TeeConst.TeeMsg_InvPyramid = "Inv. piramida";
		TeeConst.Units.TeeConst.TeeMsg_Sides = "Strane";
		TeeConst.Units.TeeConst.TeeMsg_SideAll = "Sve strane";
		TeeConst.Units.TeeConst.TeeMsg_Patterns = "Uzorci";
		TeeConst.Units.TeeConst.TeeMsg_Exploded = "Rastureno";
		TeeConst.Units.TeeConst.TeeMsg_Shadow = "Senka";
		TeeConst.Units.TeeConst.TeeMsg_SemiPie = "Polu torta";
		TeeConst.Units.TeeConst.TeeMsg_Rectangle = "Pravougaonik";
		TeeConst.Units.TeeConst.TeeMsg_VertLine = "Vert.linija";
		TeeConst.Units.TeeConst.TeeMsg_HorizLine = "Horiz.linija";
		TeeConst.Units.TeeConst.TeeMsg_Line = "Linija";
		TeeConst.Units.TeeConst.TeeMsg_Cube = "Kocka";
		TeeConst.Units.TeeConst.TeeMsg_DiagCross = "Diag.Krst";
		// These temporary-path and temporary-file errors carry no arguments.
		TeeConst.Units.TeeConst.TeeMsg_CanNotFindTempPath = "Ne mogu da nadjem privremeni direktorijum";
		TeeConst.Units.TeeConst.TeeMsg_CanNotCreateTempChart = "Ne mogu da kreiram privremenu datoteku";
		// The %d receives a numeric error code. "Mapi" refers to the Windows MAPI mail interface.
		TeeConst.Units.TeeConst.TeeMsg_CanNotEmailChart = "Ne mogu da pošaljem TeeChart poruku. Mapi greška: %d";
		// The first %d is the bad index and the second is the top valid index, e.g. index 5 in a
		// 3-item list reads "(0 do 2)".
		TeeConst.Units.TeeConst.TeeMsg_SeriesDelete = "Brisanje serije: Vrednost indeksa %d izvan opsega (0 do %d).";
		// Each As caption below pairs with the Filter on the following line. Every As caption
		// marks one accelerator letter, and every filter holds one description|pattern pair.
		TeeConst.Units.TeeConst.TeeMsg_AsJPEG = "kao &JPEG";
		TeeConst.Units.TeeConst.TeeMsg_JPEGFilter = "JPEG datoteke (*.jpg)|*.jpg";
		TeeConst.Units.TeeConst.TeeMsg_AsGIF = "kao &GIF";
		TeeConst.Units.TeeConst.TeeMsg_GIFFilter = "GIF datoteke (*.gif)|*.gif";
		TeeConst.Units.TeeConst.TeeMsg_AsPNG = "kao &PNG";
		TeeConst.Units.TeeConst.TeeMsg_PNGFilter = "PNG datoteke (*.png)|*.png";
		// Here the & comes before X, not before P, so X is the accelerator.
		TeeConst.Units.TeeConst.TeeMsg_AsPCX = "kao PC&X";
		TeeConst.Units.TeeConst.TeeMsg_PCXFilter = "PCX datoteke (*.pcx)|*.pcx";
		// "(HTM)" is literal text in the caption. The matching filter uses the *.htm pattern.
		TeeConst.Units.TeeConst.TeeMsg_AsVML = "kao &VML (HTM)";
		TeeConst.Units.TeeConst.TeeMsg_VMLFilter = "VML datoteke (*.htm)|*.htm";
		// The & makes J the accelerator, and the ellipsis means the command opens a dialog.
		TeeConst.Units.TeeConst.TeeMsg_AskLanguage = "&Jezik...";
		TeeConst.Units.TeeConst.TeeMsg_Gradient = "Preliv";
		// A single %s, followed by a question mark with no space before it.
		TeeConst.Units.TeeConst.TeeMsg_WantToSave = "Da li želite da snimite %s?";
		// TeeProCo.TeeMsg_TeeFiles further down is a separate field that holds a similar file-type
		// description.
		TeeConst.Units.TeeConst.TeeMsg_NativeFilter = "TeeChart datoteke";
		TeeConst.Units.TeeConst.TeeMsg_Property = "Osobina";
		TeeConst.Units.TeeConst.TeeMsg_Value = "Vrednost";
		// Yes and No captions with no placeholders.
		TeeConst.Units.TeeConst.TeeMsg_Yes = "Da";
		TeeConst.Units.TeeConst.TeeMsg_No = "Ne";
		TeeConst.Units.TeeConst.TeeMsg_Image = "(slika)";
		// From here the assignments mostly target TeeProCo rather than TeeConst. Both are shared
		// static fields and are overwritten in the same way.
		TeeProCo.Units.TeeProCo.TeeMsg_GalleryPolar = "Polarno";
		TeeProCo.Units.TeeProCo.TeeMsg_GalleryCandle = "Sveæa";
		TeeProCo.Units.TeeProCo.TeeMsg_GalleryVolume = "Volumen";
		TeeProCo.Units.TeeProCo.TeeMsg_GallerySurface = "Površina";
		TeeProCo.Units.TeeProCo.TeeMsg_GalleryContour = "Kontura";
		TeeProCo.Units.TeeProCo.TeeMsg_GalleryBezier = "Bezier";
		TeeProCo.Units.TeeProCo.TeeMsg_GalleryPoint3D = "3D taèka";
		TeeProCo.Units.TeeProCo.TeeMsg_GalleryRadar = "Radar";
		TeeProCo.Units.TeeProCo.TeeMsg_GalleryDonut = "Krofna";
		TeeProCo.Units.TeeProCo.TeeMsg_GalleryCursor = "Kursor";
		TeeProCo.Units.TeeProCo.TeeMsg_GalleryBar3D = "3D stub";
		TeeProCo.Units.TeeProCo.TeeMsg_GalleryBigCandle = "Velika sveæa";
		TeeProCo.Units.TeeProCo.TeeMsg_GalleryLinePoint = "Linijska taèka";
		TeeProCo.Units.TeeProCo.TeeMsg_GalleryHistogram = "Histogram";
		TeeProCo.Units.TeeProCo.TeeMsg_GalleryWaterFall = "Vodopad";
		TeeProCo.Units.TeeProCo.TeeMsg_GalleryWindRose = "Ruža vetrova";
		TeeProCo.Units.TeeProCo.TeeMsg_GalleryClock = "Sat";
		TeeProCo.Units.TeeProCo.TeeMsg_GalleryColorGrid = "KolorMreža";
		TeeProCo.Units.TeeProCo.TeeMsg_GalleryBoxPlot = "Boks Crtež";
		TeeProCo.Units.TeeProCo.TeeMsg_GalleryHorizBoxPlot = "Horiz.Boks Crtež";
		TeeProCo.Units.TeeProCo.TeeMsg_GalleryBarJoin = "Udruženi stupci";
		TeeProCo.Units.TeeProCo.TeeMsg_GallerySmith = "Potkovica";
		TeeProCo.Units.TeeProCo.TeeMsg_GalleryPyramid = "Piramida";
		TeeProCo.Units.TeeProCo.TeeMsg_GalleryMap = "Mapa";
		// The polynomial degree range 1 to 20 is written into the text as fixed numbers.
		TeeProCo.Units.TeeProCo.TeeMsg_PolyDegreeRange = "Stepen polinoma mora biti izmedju 1 i 20";
		// The lower bound 1 is fixed and the upper bound comes from %d. For example, 5 gives
		// "izmedju 1 i 5".
		TeeProCo.Units.TeeProCo.TeeMsg_AnswerVectorIndex = "Indeks rezultujuæeg vektora mora biti izmedju 1 i %d";
		TeeProCo.Units.TeeProCo.TeeMsg_FittingError = "Ne mogu da uradim podešavanje";
		// This second assignment to TeeMsg_PeriodRange runs after the one further up, so its text
		// is what the field holds when the method returns.
		TeeProCo.Units.TeeProCo.TeeMsg_PeriodRange = "Period mora biti >= 0";
		// Both bounds, 0 and 1, are part of the fixed text.
		TeeProCo.Units.TeeProCo.TeeMsg_ExpAverageWeight = "Eksp.Prosek težine mora biti izmedju 0 i 1";
		TeeProCo.Units.TeeProCo.TeeMsg_GalleryErrorBar = "Traka greške";
		TeeProCo.Units.TeeProCo.TeeMsg_GalleryError = "Greška";
		TeeProCo.Units.TeeProCo.TeeMsg_GalleryHighLow = "Visoko-Nisko";
		// The function names up to TeeMsg_FunctionCount are captions only. Those that are
		// abbreviations keep their dots as written.
		TeeProCo.Units.TeeProCo.TeeMsg_FunctionMomentum = "Moment";
		TeeProCo.Units.TeeProCo.TeeMsg_FunctionMomentumDiv = "Podela Momenta";
		TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpAverage = "Eksp. prosek";
		TeeProCo.Units.TeeProCo.TeeMsg_FunctionMovingAverage = "Pomeranje Pros.";
		TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpMovAve = "Eksp.Pom.Pros.";
		TeeProCo.Units.TeeProCo.TeeMsg_FunctionRSI = "R.S.I.";
		TeeProCo.Units.TeeProCo.TeeMsg_FunctionCurveFitting = "Ugaono podešavanje";
		TeeProCo.Units.TeeProCo.TeeMsg_FunctionTrend = "Trend";
		TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpTrend = "Eksp.Trend";
		TeeProCo.Units.TeeProCo.TeeMsg_FunctionLogTrend = "Log.Trend";
		TeeProCo.Units.TeeProCo.TeeMsg_FunctionCumulative = "Kumulativno";
		TeeProCo.Units.TeeProCo.TeeMsg_FunctionStdDeviation = "Std.Devijacija";
		TeeProCo.Units.TeeProCo.TeeMsg_FunctionBollinger = "Delitelj";
		TeeProCo.Units.TeeProCo.TeeMsg_FunctionRMS = "Root Mean Kv.";
		TeeProCo.Units.TeeProCo.TeeMsg_FunctionMACD = "MACD";
		TeeProCo.Units.TeeProCo.TeeMsg_FunctionStochastic = "Stohastik";
		TeeProCo.Units.TeeProCo.TeeMsg_FunctionADX = "ADX";
		TeeProCo.Units.TeeProCo.TeeMsg_FunctionCount = "Broj";
		// Load and save captions end in an ellipsis and, unlike the action captions further down,
		// carry no &.
		TeeProCo.Units.TeeProCo.TeeMsg_LoadChart = "Otvori TeeChart...";
		TeeProCo.Units.TeeProCo.TeeMsg_SaveChart = "Snimi TeeChart...";
		TeeProCo.Units.TeeProCo.TeeMsg_TeeFiles = "TeeChart Pro datoteke";
		TeeProCo.Units.TeeProCo.TeeMsg_GallerySamples = "Ostalo";
		TeeProCo.Units.TeeProCo.TeeMsg_GalleryStats = "Statistika";
		// One %s at the end of the sentence.
		TeeProCo.Units.TeeProCo.TeeMsg_CannotFindEditor = "Ne mogu da nadjem formular editora serije: %s";
		// The arguments go error code first, then URL. For example, 404 and a URL give "Kod
		// greške: 404 prilikom preuzimanja grafika sa URL: " followed by the URL. The next line
		// uses the same order.
		TeeConst.Units.TeeConst.TeeMsg_CannotLoadChartFromURL = "Kod greške: %d prilikom preuzimanja grafika sa URL: %s";
		TeeConst.Units.TeeConst.TeeMsg_CannotLoadSeriesDataFromURL = "Kod greške: %d prilikom preuzimanja podataka serija sa URL: %s";
		// The date, open, high, low and close value names follow in that order, then offset and
		// standard error.
		TeeProCo.Units.TeeProCo.TeeMsg_ValuesDate = "Datum";
		TeeProCo.Units.TeeProCo.TeeMsg_ValuesOpen = "Otvori";
		TeeProCo.Units.TeeProCo.TeeMsg_ValuesHigh = "Visoko";
		TeeProCo.Units.TeeProCo.TeeMsg_ValuesLow = "Nisko";
		TeeProCo.Units.TeeProCo.TeeMsg_ValuesClose = "Zatvori";
		TeeProCo.Units.TeeProCo.TeeMsg_ValuesOffset = "Ofset";
		TeeProCo.Units.TeeProCo.TeeMsg_ValuesStdError = "StdGreška";
		TeeProCo.Units.TeeProCo.TeeMsg_Grid3D = "3D tabela";
		// The "> 1" is literal. There is no placeholder.
		TeeProCo.Units.TeeProCo.TeeMsg_LowBezierPoints = "Broj Bezier taèaka treba biti > 1";
		// TeeCommanMsg_ fields form a separate group in TeeProCo. Some repeat words also used in
		// TeeMsg_ fields, but each one is assigned on its own.
		TeeProCo.Units.TeeProCo.TeeCommanMsg_Normal = "Normalno";
		TeeProCo.Units.TeeProCo.TeeCommanMsg_Edit = "Edituj";
		TeeProCo.Units.TeeProCo.TeeCommanMsg_Print = "Štampaj";
		TeeProCo.Units.TeeProCo.TeeCommanMsg_Copy = "Kopiraj";
		TeeProCo.Units.TeeProCo.TeeCommanMsg_Save = "Snimi";
		TeeProCo.Units.TeeProCo.TeeCommanMsg_3D = "3D";
		// The ° after each %d is literal text and is not part of the format specifier.
		TeeProCo.Units.TeeProCo.TeeCommanMsg_Rotating = "Rotacija: %d° Elevacija: %d°";
		// Each of the following short captions pairs with a status text that has placeholders,
		// such as Rotate with Rotating.
		TeeProCo.Units.TeeProCo.TeeCommanMsg_Rotate = "Rotiraj";
		// Horizontal first, then vertical. For example, 10 and -5 give "Horiz.Ofset: 10
		// Vert.Ofset: -5".
		TeeProCo.Units.TeeProCo.TeeCommanMsg_Moving = "Horiz.Ofset: %d Vert.Ofset: %d";
		TeeProCo.Units.TeeProCo.TeeCommanMsg_Move = "Pomeri";
		// %% is Format's escape for a literal percent sign, so 150 gives "Uveæanje: 150 %".
		TeeProCo.Units.TeeProCo.TeeCommanMsg_Zooming = "Uveæanje: %d %%";
		TeeProCo.Units.TeeProCo.TeeCommanMsg_Zoom = "Uveæaj";
		// With 15 the text becomes "3D: 15 %", because %% produces a single literal percent sign.
		TeeProCo.Units.TeeProCo.TeeCommanMsg_Depthing = "3D: %d %%";
		TeeProCo.Units.TeeProCo.TeeCommanMsg_Depth = "Dubina";
		TeeProCo.Units.TeeProCo.TeeCommanMsg_Chart = "Grafik";
		TeeProCo.Units.TeeProCo.TeeCommanMsg_Panel = "Panel";
		// One %s in each of these four drag prompts. The argument is placed right after "Pomeri".
		TeeProCo.Units.TeeProCo.TeeCommanMsg_RotateLabel = "Pomeri %s za rotiranje";
		TeeProCo.Units.TeeProCo.TeeCommanMsg_MoveLabel = "Pomeri %s za pomeranje";
		TeeProCo.Units.TeeProCo.TeeCommanMsg_ZoomLabel = "Pomeri %s za uveæanje";
		TeeProCo.Units.TeeProCo.TeeCommanMsg_DepthLabel = "Pomeri %s za 3D promenu";
		// A fixed instruction with no arguments.
		TeeProCo.Units.TeeProCo.TeeCommanMsg_NormalLabel = "Pomeri levo dugme za uveæanje, desno dugme za listanje";
		TeeProCo.Units.TeeProCo.TeeCommanMsg_NormalPieLabel = "Pomeri parèe pite da se rasturi";
		// Two %d values, then a literal percent sign. For example, 2 and 30 give "Komad: 2
		// Rastureno: 30 %".
		TeeProCo.Units.TeeProCo.TeeCommanMsg_PieExploding = "Komad: %d Rastureno: %d %%";
		// ">= 4" is literal text. The next two triangle-surface errors have no arguments.
		TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceLess = "Broj taèaka mora biti >= 4";
		TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceAllColinear = "Sve kolinearne taèke podataka";
		TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceSimilar = "Sliène taèke - ne mogu da izvršim";
		TeeProCo.Units.TeeProCo.TeeMsg_GalleryTriSurface = "Trougaona povr.";
		// TeeMsg_AllSeries and the tool names that follow are plain captions.
		TeeProCo.Units.TeeProCo.TeeMsg_AllSeries = "Sve serije";
		TeeProCo.Units.TeeProCo.TeeMsg_Edit = "Edituj";
		TeeProCo.Units.TeeProCo.TeeMsg_GalleryFinancial = "Finansijsko";
		TeeProCo.Units.TeeProCo.TeeMsg_CursorTool = "Kursor";
		TeeProCo.Units.TeeProCo.TeeMsg_DragMarksTool = "Pomeri oznake";
		TeeProCo.Units.TeeProCo.TeeMsg_AxisArrowTool = "Strelice ose";
		TeeProCo.Units.TeeProCo.TeeMsg_DrawLineTool = "Crtaj liniju";
		TeeProCo.Units.TeeProCo.TeeMsg_NearestTool = "Najbliža taèka";
		TeeProCo.Units.TeeProCo.TeeMsg_ColorBandTool = "Boja trake";
		TeeProCo.Units.TeeProCo.TeeMsg_ColorLineTool = "Boja linije";
		TeeProCo.Units.TeeProCo.TeeMsg_RotateTool = "Rotiraj";
		TeeProCo.Units.TeeProCo.TeeMsg_ImageTool = "Slika";
		TeeProCo.Units.TeeProCo.TeeMsg_MarksTipTool = "Oznaèi vrhove";
		TeeProCo.Units.TeeProCo.TeeMsg_AnnotationTool = "Napomena";
		TeeProCo.Units.TeeProCo.TeeMsg_CantDeleteAncestor = "Can not delete ancestor";
		TeeProCo.Units.TeeProCo.TeeMsg_Load = "Uèitaj...";
		// This one line in the run targets TeeConst rather than TeeProCo.
		TeeConst.Units.TeeConst.TeeMsg_NoSeriesSelected = "Nije selektovana serija";
		// The two action category names come first, followed by caption and hint pairs. Caption
		// fields carry an & accelerator, while hint fields are plain sentences without one.
		TeeProCo.Units.TeeProCo.TeeMsg_CategoryChartActions = "Grafik";
		TeeProCo.Units.TeeProCo.TeeMsg_CategorySeriesActions = "Serije grafika";
		// "&3D" makes 3 the accelerator. A digit can be marked like a letter.
		TeeProCo.Units.TeeProCo.TeeMsg_Action3D = "&3D";
		TeeProCo.Units.TeeProCo.TeeMsg_Action3DHint = "Prebaci 2D / 3D";
		TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesActive = "&Aktivno";
		TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesActiveHint = "Prikaži / Sakrij seriju";
		TeeProCo.Units.TeeProCo.TeeMsg_ActionEditHint = "Edituj grafik";
		TeeProCo.Units.TeeProCo.TeeMsg_ActionEdit = "&Edituj...";
		TeeProCo.Units.TeeProCo.TeeMsg_ActionCopyHint = "Kopiraj na Clipboard";
		TeeProCo.Units.TeeProCo.TeeMsg_ActionCopy = "&Kopiraj";
		TeeProCo.Units.TeeProCo.TeeMsg_ActionPrintHint = "Prikaži pregled grafika";
		// The & falls inside the word, so p is the key, not Š.
		TeeProCo.Units.TeeProCo.TeeMsg_ActionPrint = "Štam&paj...";
		TeeProCo.Units.TeeProCo.TeeMsg_ActionAxesHint = "Prikaži / Sakrij ose";
		TeeProCo.Units.TeeProCo.TeeMsg_ActionAxes = "&Ose";
		TeeProCo.Units.TeeProCo.TeeMsg_ActionGridsHint = "Prikaži / Sakrij linije";
		TeeProCo.Units.TeeProCo.TeeMsg_ActionGrids = "&Linije";
		TeeProCo.Units.TeeProCo.TeeMsg_ActionLegendHint = "Prikaži / Sakrij legendu";
		TeeProCo.Units.TeeProCo.TeeMsg_ActionLegend = "&Legenda";
		TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesEditHint = "Edituj Serije";
		TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesMarksHint = "Prikaži / Sakrij serijske oznake";
		TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesMarks = "Oz&nake";
		TeeProCo.Units.TeeProCo.TeeMsg_ActionSaveHint = "Snimi grafik";
		TeeProCo.Units.TeeProCo.TeeMsg_ActionSave = "&Snimi...";
		// The candle option names from here on are captions with no placeholders.
		TeeProCo.Units.TeeProCo.TeeMsg_CandleBar = "Traka";
		TeeProCo.Units.TeeProCo.TeeMsg_CandleNoOpen = "Nema otvaranja";
		TeeProCo.Units.TeeProCo.TeeMsg_CandleNoClose = "Nema zatvaranja";
		TeeProCo.Units.TeeProCo.TeeMsg_NoHigh = "Nema visokog";
		TeeProCo.Units.TeeProCo.TeeMsg_NoLow = "Nema niskog";
		TeeProCo.Units.TeeProCo.TeeMsg_ColorRange = "Kolor opseg";
		TeeProCo.Units.TeeProCo.TeeMsg_WireFrame = "Žièano";
		TeeProCo.Units.TeeProCo.TeeMsg_DotFrame = "Taèkasti okvir";
		TeeProCo.Units.TeeProCo.TeeMsg_Positions = "Pozicije";
		TeeProCo.Units.TeeProCo.TeeMsg_NoGrid = "Nema tabele";
		TeeProCo.Units.TeeProCo.TeeMsg_NoPoint = "Nema taèke";
		TeeProCo.Units.TeeProCo.TeeMsg_NoLine = "Nema linije";
		TeeProCo.Units.TeeProCo.TeeMsg_Labels = "Oznake";
		TeeProCo.Units.TeeProCo.TeeMsg_NoCircle = "Nema kruga";
		TeeProCo.Units.TeeProCo.TeeMsg_Lines = "Linije";
		TeeProCo.Units.TeeProCo.TeeMsg_Border = "Okvir";
		// The Smith chart axis captions for resistance and reactance.
		TeeProCo.Units.TeeProCo.TeeMsg_SmithResistance = "Otpor";
		TeeProCo.Units.TeeProCo.TeeMsg_SmithReactance = "Reaktansa";
		TeeProCo.Units.TeeProCo.TeeMsg_Column = "Kolona";
		TeeProCo.Units.TeeProCo.TeeMsg_Separator = "Separator";
		// The value ends with a space, so text appended after it stays separated.
		TeeProCo.Units.TeeProCo.TeeMsg_FunnelSegment = "Segment ";
		TeeProCo.Units.TeeProCo.TeeMsg_FunnelSeries = "Levak";
		// If this value is used as a number format, each 0 forces a digit, so 0.5 would print as
		// 0.50 followed by the literal text.
		TeeProCo.Units.TeeProCo.TeeMsg_FunnelPercent = "0.00 %";
		TeeProCo.Units.TeeProCo.TeeMsg_FunnelExceed = "Prevazilazi kvotu";
		// Both this text and the next begin with a space, which keeps them apart from whatever
		// precedes them when joined.
		TeeProCo.Units.TeeProCo.TeeMsg_FunnelWithin = " u kvoti";
		TeeProCo.Units.TeeProCo.TeeMsg_FunnelBelow = " ili ispod kvote";
		TeeProCo.Units.TeeProCo.TeeMsg_CalendarSeries = "Kalendar";
		TeeProCo.Units.TeeProCo.TeeMsg_DeltaPointSeries = "DeltaTaèka";
		TeeProCo.Units.TeeProCo.TeeMsg_ImagePointSeries = "SlikaTaèka";
		TeeProCo.Units.TeeProCo.TeeMsg_ImageBarSeries = "SlikaStub";
		// A complete sentence ending in a period, with no arguments.
		TeeProCo.Units.TeeProCo.TeeMsg_SeriesTextFieldZero = "Tekst serije: Indeks polja treba biti veæi od nule.";
		TeeProCo.Units.TeeProCo.TeeMsg_Origin = "Poèetak";
		TeeProCo.Units.TeeProCo.TeeMsg_Transparency = "Providnost";
		TeeProCo.Units.TeeProCo.TeeMsg_Box = "Kutija";
		TeeProCo.Units.TeeProCo.TeeMsg_ExtrOut = "EkstraIzlaz";
		TeeProCo.Units.TeeProCo.TeeMsg_MildOut = "BlagiIzlaz";
		TeeProCo.Units.TeeProCo.TeeMsg_PageNumber = "Broj strane";
		// This assignment targets TeeConst in the middle of the TeeProCo block.
		TeeConst.Units.TeeConst.TeeMsg_TextFile = "Tekst datoteka";
		TeeProCo.Units.TeeProCo.TeeMsg_DragPoint = "Pomeri taèku";
		TeeProCo.Units.TeeProCo.TeeMsg_OpportunityValues = "Vrednosti prilike";
		// Last assignment in the method. Nothing after it resets any of these fields.
		TeeProCo.Units.TeeProCo.TeeMsg_QuoteValues = "Vrednosti kvote";
}
	
/// <summary>
/// Builds the English-to-Serbian lookup table only once. Later calls leave the existing instance
/// untouched, so any changes made to it persist and the same instance stays shared with
/// TeeLanguage.
/// </summary>
static public void TeeCreateSerbian()
{
	// A non-null field means the table was already built, so repeated calls through TeeSetSerbian
	// cost only this check. After Finalization writes null back, the next call builds a new table.
	if (TeeSerbianLanguage == null)
	{
	    // This class owns the new list. TeeConst.TeeLanguage gets only a reference to it, and
	    // Finalization is the place where it is freed.
	    TeeSerbianLanguage = new TStringList();
		// TStringList splits Text at line breaks, and \r counts as one. Each line is a Name=Value
		// pair: the text before the first "=" is the English caption key and the rest is the
		// Serbian text. The last entry has no trailing \r and still becomes its own line. A key
		// containing "=" would be cut at the wrong place, and a line with nothing after "=" gives
		// an empty value. When a key appears more than once, a by-name lookup returns the first
		// match.
		TeeSerbianLanguage.Text = 
		"LABELS=Natpisi\r" +
		"DATASET=Skup podataka\r" +
		"ALL RIGHTS RESERVED.=Sva prava zadržana.\r" +
		"APPLY=Primeni\r" +
		"CLOSE=Zatvori\r" +
		"OK=OK\r" +
		"ABOUT TEECHART PRO V7.0=O TeeChart Pro v7.0\r" +
		"OPTIONS=Opcije\r" +
		"FORMAT=Format\r" +
		"TEXT=Tekst\r" +
		"GRADIENT=Preliv\r" +
		"SHADOW=Senka\r" +
		"POSITION=Pozicija\r" +
		"LEFT=Levo\r" +
		"TOP=Gore\r" +
		"CUSTOM=Korisnièki\r" +
		"PEN=Olovka\r" +
		"PATTERN=Uzorak\r" +
		"SIZE=Velièina\r" +
		"BEVEL=Nivo\r" +
		"INVERTED=Obrnuto\r" +
		"INVERTED SCROLL=Obrnuto pomeranje\r" +
		"BORDER=Okvir\r" +
		"ORIGIN=Poèetak\r" +
		"USE ORIGIN=Koristi poèetak\r" +
		"AREA LINES=Linije podruèja\r" +
		"AREA=Podruèje\r" +
		"COLOR=Boja\r" +
		"SERIES=Serija\r" +
		"SUM=Suma\r" +
		"DAY=Dan\r" +
		"QUARTER=Tromeseèje\r" +
		"(MAX)=(max)\r" +
		"(MIN)=(min)\r" +
		"VISIBLE=Vidljivo\r" +
		"CURSOR=Kursor\r" +
		"GLOBAL=Globalno\r" +
		"X=X\r" +
		"Y=Y\r" +
		"Z=Z\r" +
		"3D=3D\r" +
		"HORIZ. LINE=Horiz. Linija\r" +
		"LABEL AND PERCENT=Natpis i procenat\r" +
		"LABEL AND VALUE=Natpis i vrednost\r" +
		"LABEL AND PERCENT TOTAL=Natpis i ukupni procenat\r" +
		"PERCENT TOTAL=Ukupni procenat\r" +
		"MSEC.=msec.\r" +
		"SUBTRACT=Oduzni\r" +
		"MULTIPLY=Pomnoži\r" +
		"DIVIDE=Podeli\r" +
		"STAIRS=Zvezde\r" +
		"MOMENTUM=Moment\r" +
		"AVERAGE=Prosek\r" +
		"XML=XML\r" +
		"HTML TABLE=HTML Tabela\r" +
		"EXCEL=Excel\r" +
		"NONE=Ništa\r" +
		"(NONE)=Ništa\r" +
		"WIDTH=Širina\r" +
		"HEIGHT=Visina\r" +
		"COLOR EACH=Oboji svako\r" +
		"STACK=Niz\r" +
		"STACKED=Nanizano\r" +
		"STACKED 100%=Nanizano 100%\r" +
		"AXIS=Ose\r" +
		"LENGTH=Dužina\r" +
		"CANCEL=Prekini\r" +
		"SCROLL=Pomeranje\r" +
		"INCREMENT=Priraštaj\r" +
		"VALUE=Vrednost\r" +
		"STYLE=Stil\r" +
		"JOIN=Unija\r" +
		"AXIS INCREMENT=Priraštaj ose\r" +
		"AXIS MAXIMUM AND MINIMUM=Osni minimum i maksimum\r" +
		"% BAR WIDTH=% širine stuba\r" +
		"% BAR OFFSET=% pomeraja stuba\r" +
		"BAR SIDE MARGINS=Bocne strane stuba\r" +
		"AUTO MARK POSITION=Polozaj auto. oznaka\r" +
		"DARK BAR 3D SIDES=Tamne strane 3D stuba\r" +
		"MONOCHROME=Crno/belo\r" +
		"COLORS=Boje\r" +
		"DEFAULT=Podrazumevano\r" +
		"MEDIAN=Sredina\r" +
		"IMAGE=Slika\r" +
		"DAYS=Dani\r" +
		"WEEKDAYS=Radni dani\r" +
		"TODAY=Danas\r" +
		"SUNDAY=Nedelja\r" +
		"MONTHS=Meseci\r" +
		"LINES=Linije\r" +
		"UPPERCASE=Velika slova\r" +
		"STICK=Palica\r" +
		"CANDLE WIDTH=Širina palice\r" +
		"BAR=Stub\r" +
		"OPEN CLOSE=Otvoreno/zatvoreno\r" +
		"DRAW 3D=Crtaj 3D\r" +
		"DARK 3D=Tamno 3D\r" +
		"SHOW OPEN=Otvoren prikaz\r" +
		"SHOW CLOSE=Zatvoren prikaz\r" +
		"UP CLOSE=Zatvoreno gore\r" +
		"DOWN CLOSE=Zatvoreno dole\r" +
		"CIRCLED=Kružno\r" +
		"CIRCLE=Krug\r" +
		"3 DIMENSIONS=3 dimenzije\r" +
		"ROTATION=Rotacija\r" +
		"RADIUS=Radijus\r" +
		"HOURS=Sati\r" +
		"HOUR=Sat\r" +
		"MINUTES=Minuti\r" +
		"SECONDS=Sekunde\r" +
		"FONT=Pismo\r" +
		"INSIDE=Unutra\r" +
		"ROTATED=Rotirano\r" +
		"ROMAN=Rimski\r" +
		"TRANSPARENCY=Providnost\r" +
		"DRAW BEHIND=Crtaj pozadi\r" +
		"RANGE=Opseg\r" +
		"PALETTE=Paleta\r" +
		"STEPS=Koraci\r" +
		"GRID=Mreža\r" +
		"GRID SIZE=Velièina mreže\r" +
		"ALLOW DRAG=Dozvoli pomeranje\r" +
		"AUTOMATIC=Automatski\r" +
		"LEVEL=Nivo\r" +
		"LEVELS POSITION=Pozicija nivoa\r" +
		"SNAP=Prisloni\r" +
		"FOLLOW MOUSE=Sledi miša\r" +
		"TRANSPARENT=Providno\r" +
		"ROUND FRAME=Zaobljeni okvir\r" +
		"FRAME=Okvir\r" +
		"START=Start\r" +
		"END=Kraj\r" +
		"MIDDLE=Sredina\r" +
		"NO MIDDLE=Nema sredine\r" +
		"DIRECTION=Smer\r" +
		"DATASOURCE=Izvor podataka\r" +
		"AVAILABLE=Dostupno\r" +
		"SELECTED=Selektovano\r" +
		"CALC=Izraèunaj\r" +
		"GROUP BY=Grupiši po\r" +
		"OF=od\r" +
		"HOLE %=Rupa %\r" +
		"RESET POSITIONS=Resetuj poziciju\r" +
		"MOUSE BUTTON=Dugme miša\r" +
		"ENABLE DRAWING=Ukljuèi crtanje\r" +
		"ENABLE SELECT=Ukljuèi selektovanje\r" +
		"ORTHOGONAL=Ortogonalno\r" +
		"ANGLE=Ugao\r" +
		"ZOOM TEXT=Uveæanje teksta\r" +
		"PERSPECTIVE=Perspektiva\r" +
		"ZOOM=Uveæanje\r" +
		"ELEVATION=Elevacija\r" +
		"BEHIND=Iza\r" +
		"AXES=Ose\r" +
		"SCALES=Skale\r" +
		"TITLE=Naslov\r" +
		"TICKS=Otkucaji\r" +
		"MINOR=Najmanji\r" +
		"CENTERED=Centrirano\r" +
		"CENTER=Centar\r" +
		"PATTERN COLOR EDITOR=Editor uzoraka\r" +
		"START VALUE=Startna vrednost\r" +
		"END VALUE=Krajnja vrednost\r" +
		"COLOR MODE=Režim boje\r" +
		"LINE MODE=Režim linije\r" +
		"HEIGHT 3D=Visina 3D\r" +
		"OUTLINE=Ivica\r" +
		"PRINT PREVIEW=Predštampanje\r" +
		"ANIMATED=Animirano\r" +
		"ALLOW=Dozvoli\r" +
		"DASH=Crtica\r" +
		"DOT=Taèka\r" +
		"DASH DOT DOT=Crtica taèka taèka\r" +
		"PALE=Bledo\r" +
		"STRONG=Snažno\r" +
		"WIDTH UNITS=Jedinica širine\r" +
		"FOOT=Nožje\r" +
		"SUBFOOT=Podnožje\r" +
		"SUBTITLE=Podnaslov\r" +
		"LEGEND=Legenda\r" +
		"COLON=Kolona\r" +
		"AXIS ORIGIN=Poèetak ose\r" +
		"UNITS=Jedinice\r" +
		"PYRAMID=Piramida\r" +
		"DIAMOND=Dijamant\r" +
		"CUBE=Kocka\r" +
		"TRIANGLE=Trougao\r" +
		"STAR=Zvezda\r" +
		"SQUARE=Kvadrat\r" +
		"DOWN TRIANGLE=Trougao dole\r" +
		"SMALL DOT=Mala taèka\r" +
		"LOAD=Uèitaj\r" +
		"FILE=Datoteka\r" +
		"RECTANGLE=Pravougaonik\r" +
		"HEADER=Zaglavlje\r" +
		"CLEAR=Isprazni\r" +
		"ONE HOUR=Jedan sat\r" +
		"ONE YEAR=Jedna godina\r" +
		"ELLIPSE=Elipsa\r" +
		"CONE=Konus\r" +
		"ARROW=Strelica\r" +
		"CYLLINDER=Cilindar\r" +
		"TIME=Vreme\r" +
		"BRUSH=Èetka\r" +
		"LINE=Linija\r" +
		"VERTICAL LINE=Vertikalna linija\r" +
		"AXIS ARROWS=Osne strelice\r" +
		"MARK TIPS=Oznake vrhova\r" +
		"DASH DOT=Crtica taèka\r" +
		"COLOR BAND=Obojena traka\r" +
		"COLOR LINE=Obojena linija\r" +
		"INVERT. TRIANGLE=Obrn. trougao\r" +
		"INVERT. PYRAMID=Obrn. piramida\r" +
		"INVERTED PYRAMID=Obrnuta piramida\r" +
		"SERIES DATASOURCE TEXT EDITOR=Tekst editor izvora podataka serije\r" +
		"SOLID=Celo\r" +
		"WIREFRAME=Žièano\r" +
		"DOTFRAME=Taèkasto\r" +
		"SIDE BRUSH=Boèna èetka\r" +
		"SIDE=Strana\r" +
		"SIDE ALL=Sve strane\r" +
		"ROTATE=Rotiraj\r" +
		"SMOOTH PALETTE=Glatka paleta\r" +
		"CHART TOOLS GALLERY=Galerija alata grafika\r" +
		"ADD=Dodaj\r" +
		"BORDER EDITOR=Editor okvira\r" +
		"DRAWING MODE=Režim crtanja\r" +
		"CLOSE CIRCLE=Zatvoreni krug\r" +
		"PICTURE=Slika\r" +
		"NATIVE=Prirodno\r" +
		"DATA=Podaci\r" +
		"KEEP ASPECT RATIO=Saèuvaj proporciju\r" +
		"COPY=Kopiraj\r" +
		"SAVE=Snimi\r" +
		"SEND=Pošalji\r" +
		"INCLUDE SERIES DATA=Ukljuèi podatke serije\r" +
		"FILE SIZE=Velièina datoteke\r" +
		"INCLUDE=Ukljuèi\r" +
		"POINT INDEX=Indeks taèke\r" +
		"POINT LABELS=Natpis taèke\r" +
		"DELIMITER=Graniènik\r" +
		"DEPTH=Dubina\r" +
		"COMPRESSION LEVEL=Nivo kompresije\r" +
		"COMPRESSION=Kompresija\r" +
		"PATTERNS=Uzorak\r" +
		"LABEL=Natpis\r" +
		"GROUP SLICES=Grupa komada\r" +
		"EXPLODE BIGGEST=Rasturi najveæi\r" +
		"TOTAL ANGLE=Ukupan ugao\r" +
		"HORIZ. SIZE=Horiz. velièina\r" +
		"VERT. SIZE=Vert. velièina\r" +
		"SHAPES=Oblici\r" +
		"INFLATE MARGINS=Uveæaj margine\r" +
		"QUALITY=Kvalitet\r" +
		"SPEED=Brzina\r" +
		"% QUALITY=% Kvaliteta\r" +
		"GRAY SCALE=Siva skala\r" +
		"PERFORMANCE=Performansa\r" +
		"BROWSE=Selektuj\r" +
		"TILED=Mozaik\r" +
		"HIGH=Visoko\r" +
		"LOW=Nisko\r" +
		"DATABASE CHART=Grafik baze podataka\r" +
		"NON DATABASE CHART=Grafik bez baze podataka\r" +
		"HELP=Pomoæ\r" +
		"NEXT >=Napred >\r" +
		"< BACK=< Nazad\r" +
		"TEECHART WIZARD=TeeChart èarobnjak\r" +
		"PERCENT=Procenat\r" +
		"PIXELS=Taèke\r" +
		"ERROR WIDTH=Širina greške\r" +
		"ENHANCED=Napredno\r" +
		"VISIBLE WALLS=Vidljivi zidovi\r" +
		"ACTIVE=Aktivno\r" +
		"DELETE=Briši\r" +
		"ALIGNMENT=Poravnanje\r" +
		"ADJUST FRAME=Prilagodi okvir\r" +
		"HORIZONTAL=Horizontalno\r" +
		"VERTICAL=Vertikalno\r" +
		"VERTICAL POSITION=Vertikalna pozicija\r" +
		"NUMBER=Broj\r" +
		"LEVELS=Nivoi\r" +
		"OVERLAP=Prekrivanje\r" +
		"STACK 100%=Niz 100%\r" +
		"MOVE=Pomeri\r" +
		"CLICK=Klik\r" +
		"DELAY=Zakasni\r" +
		"DRAW LINE=Crtaj liniju\r" +
		"FUNCTIONS=Funkcije\r" +
		"SOURCE SERIES=Izvori serija\r" +
		"ABOVE=Iznad\r" +
		"BELOW=Ispod\r" +
		"Dif. Limit=Raz. limita\r" +
		"WITHIN=iz\r" +
		"EXTENDED=Prošireno\r" +
		"STANDARD=Standardno\r" +
		"STATS=Statistika\r" +
		"FINANCIAL=Finansijsko\r" +
		"OTHER=Ostalo\r" +
		"TEECHART GALLERY=TeeChart galerija\r" +
		"CONNECTING LINES=Linije veza\r" +
		"REDUCTION=Redukcija\r" +
		"LIGHT=Svetlo\r" +
		"INTENSITY=Intenzitet\r" +
		"FONT OUTLINES=Okvir pisma\r" +
		"SMOOTH SHADING=Glatko senèenje\r" +
		"AMBIENT LIGHT=Svetlo okoline\r" +
		"MOUSE ACTION=Akcija miša\r" +
		"CLOCKWISE=U smeru kazaljki\r" +
		"ANGLE INCREMENT=Priraštaj ugla\r" +
		"RADIUS INCREMENT=Priraštaj radijusa\r" +
		"PRINTER=Štampaè\r" +
		"SETUP=Podešavanje\r" +
		"ORIENTATION=Orijentacija\r" +
		"PORTRAIT=Vertikalno\r" +
		"LANDSCAPE=Horizontalno\r" +
		"MARGINS (%)=Margine (%)\r" +
		"MARGINS=Margine\r" +
		"DETAIL=Detalji\r" +
		"MORE=Više\r" +
		"PROPORTIONAL=Proporcionalno\r" +
		"VIEW MARGINS=Pogledaj Margine\r" +
		"RESET MARGINS=Resetuj Margine\r" +
		"PRINT=Štampaj\r" +
		"TEEPREVIEW EDITOR=Editor Tee predpregleda\r" +
		"ALLOW MOVE=Dozvoli pomeranje\r" +
		"ALLOW RESIZE=Dozvoli promenu velièine\r" +
		"SHOW IMAGE=Prikaži sliku\r" +
		"DRAG IMAGE=Pomeri sliku\r" +
		"AS BITMAP=kao Bitmap-a\r" +
		"SIZE %=Velièina %\r" +
		"FIELDS=Polja\r" +
		"SOURCE=Izvor\r" +
		"SEPARATOR=Separator\r" +
		"NUMBER OF HEADER LINES=Broj linija zaglavlja\r" +
		"COMMA=Zarez\r" +
		"EDITING=Editovanje\r" +
		"TAB=Tabulator\r" +
		"SPACE=Prazno\r" +
		"ROUND RECTANGLE=Zaobljeni pravougaonik\r" +
		"BOTTOM=Na dnu\r" +
		"RIGHT=Desno\r" +
		"C PEN=C olovka\r" +
		"R PEN=R olovka\r" +
		"C LABELS=C natpisi\r" +
		"R LABELS=R natpisi\r" +
		"MULTIPLE BAR=Višestruki stub\r" +
		"MULTIPLE AREAS=Višestruko podruèje\r" +
		"STACK GROUP=Grupa niza\r" +
		"BOTH=Oba\r" +
		"BACK DIAGONAL=Dijagonalno nazad\r" +
		"B.DIAGONAL=Dijagonalno nazad\r" +
		"DIAG.CROSS=Diagonalno ukršteno\r" +
		"WHISKER=Whisker\r" +
		"CROSS=Krst\r" +
		"DIAGONAL CROSS=Dijagonalni krst\r" +
		"LEFT RIGHT=Levo Desno\r" +
		"RIGHT LEFT=Desno Levo\r" +
		"FROM CENTER=Iz centra\r" +
		"FROM TOP LEFT=Iz godnjeg levog ugla\r" +
		"FROM BOTTOM LEFT=Iz donjeg levog ugla\r" +
		"SHOW WEEKDAYS=Prikaži radne dane\r" +
		"SHOW MONTHS=Prikaži mesece\r" +
		"SHOW PREVIOUS BUTTON=Prikaži prethodno dugme\r" +
		"SHOW NEXT BUTTON=Prikaži naredno dugme\r" +
		"TRAILING DAYS=Preostali dani\r" +
		"SHOW TODAY=Prikaži danas\r" +
		"TRAILING=Preostali\r" +
		"LOWERED=Sniženo\r" +
		"RAISED=Uveæano\r" +
		"HORIZ. OFFSET=Horiz. ofset\r" +
		"VERT. OFFSET=Vert. ofset\r" +
		"INNER=Unutra\r" +
		"LEN=Dužina\r" +
		"AT LABELS ONLY=Samo na naslovima\r" +
		"MAXIMUM=Maksimum\r" +
		"MINIMUM=Mínimum\r" +
		"CHANGE=Promeni\r" +
		"LOGARITHMIC=Logarítamsko\r" +
		"LOG BASE=Oslova Log.\r" +
		"DESIRED INCREMENT=Željeni priraštaj\r" +
		"(INCREMENT)=(Priraštaj)\r" +
		"MULTI-LINE=Višestruko-linijski\r" +
		"MULTI LINE=Višestruka linija\r" +
		"RESIZE CHART=Promeni velièinu grafika\r" +
		"X AND PERCENT=X i procenat\r" +
		"X AND VALUE=X i vrednost\r" +
		"RIGHT PERCENT=Desni procenat\r" +
		"LEFT PERCENT=Levi procenat\r" +
		"LEFT VALUE=Leva vrednost\r" +
		"RIGHT VALUE=Desna vrednost\r" +
		"PLAIN=Èist\r" +
		"LAST VALUES=Poslednja vrednost\r" +
		"SERIES VALUES=Vrednosti serija\r" +
		"SERIES NAMES=Imena serija\r" +
		"NEW=Novo\r" +
		"EDIT=Edituj\r" +
		"PANEL COLOR=Boja panela\r" +
		"TOP BOTTOM=Gore dole\r" +
		"BOTTOM TOP=Dole gore\r" +
		"DEFAULT ALIGNMENT=Osnovno poravnanje\r" +
		"EXPONENTIAL=Eksponencijal\r" +
		"LABELS FORMAT=Format natpisa\r" +
		"MIN. SEPARATION %=Min. separacija %\r" +
		"YEAR=Godina\r" +
		"MONTH=Mesec\r" +
		"WEEK=Nedelja\r" +
		"WEEKDAY=Radni dan\r" +
		"MARK=Oznaka\r" +
		"ROUND FIRST=Zaokruži prvi\r" +
		"LABEL ON AXIS=Natpisi na osi\r" +
		"COUNT=Broj\r" +
		"POSITION %=Pozicija %\r" +
		"START %=Start %\r" +
		"END %=Kraj %\r" +
		"OTHER SIDE=Druga strana\r" +
		"INTER-CHAR SPACING=Medju-karakterno rastojanje\r" +
		"VERT. SPACING=Vertikalno rastojanje\r" +
		"POSITION OFFSET %=Ofset pozicije %\r" +
		"GENERAL=Generalno\r" +
		"MANUAL=Ruèno\r" +
		"PERSISTENT=Stalno\r" +
		"PANEL=Panel\r" +
		"ALIAS=Alias\r" +
		"2D=2D\r" +
		"ADX=ADX\r" +
		"BOLLINGER=Delitelj\r" +
		"TEEOPENGL EDITOR=OpenGL Editor\r" +
		"FONT 3D DEPTH=Dubina 3D pisma\r" +
		"NORMAL=Normalno\r" +
		"TEEFONT EDITOR=Editor pisma\r" +
		"CLIP POINTS=Taèke spoja\r" +
		"CLIPPED=Spojeno\r" +
		"3D %=3D %\r" +
		"QUANTIZE=\r" +
		"QUANTIZE 256=Cuantifica 256\r" +
		"DITHER=Redukovati\r" +
		"VERTICAL SMALL=Vertikalno malo\r" +
		"HORIZ. SMALL=Horizontalno malo\r" +
		"DIAG. SMALL=Dijagonalno malo\r" +
		"BACK DIAG. SMALL=Dijagonalno obrnuto malo\r" +
		"DIAG. CROSS SMALL=Dijagonalno krstasto malo\r" +
		"MINIMUM PIXELS=Mínimalno taèaka\r" +
		"ALLOW SCROLL=Dozvoli pomeranje\r" +
		"SWAP=Zameni\r" +
		"GRADIENT EDITOR=Editor preliva\r" +
		"TEXT STYLE=Stil teksta\r" +
		"DIVIDING LINES=Deliti linije\r" +
		"SYMBOLS=Simboli\r" +
		"CHECK BOXES=Check boksovi\r" +
		"FONT SERIES COLOR=Boja pisma serije\r" +
		"LEGEND STYLE=Stil legende\r" +
		"POINTS PER PAGE=Taèaka po strani\r" +
		"SCALE LAST PAGE=Skaliraj zadnju stranu\r" +
		"CURRENT PAGE LEGEND=Trenutna strana legende\r" +
		"BACKGROUND=Pozadina\r" +
		"BACK IMAGE=Pozadinska slika\r" +
		"STRETCH=Razvuci\r" +
		"TILE=Mozaik\r" +
		"BORDERS=Okviri\r" +
		"CALCULATE EVERY=Izraèunaj svaki\r" +
		"NUMBER OF POINTS=Broj taèaka\r" +
		"RANGE OF VALUES=Opseg vrednosti\r" +
		"FIRST=Prvi\r" +
		"LAST=Poslednji\r" +
		"ALL POINTS=Sve taèke\r" +
		"DATA SOURCE=Izvor podataka\r" +
		"WALLS=Zidovi\r" +
		"PAGING=Stranièenje\r" +
		"CLONE=Duplikat\r" +
		"TITLES=Naslovi\r" +
		"TOOLS=Alati\r" +
		"EXPORT=Eksport\r" +
		"CHART=Grafik\r" +
		"BACK=Nazad\r" +
		"LEFT AND RIGHT=Levo i desno\r" +
		"SELECT A CHART STYLE=Izaberi stil grafika\r" +
		"SELECT A DATABASE TABLE=Izaberi tabelu baze\r" +
		"TABLE=Tabela\r" +
		"SELECT THE DESIRED FIELDS TO CHART=Izaberi željena polja za grafik\r" +
		"SELECT A TEXT LABELS FIELD=Izaberi polje tekstualnih natpisa\r" +
		"CHOOSE THE DESIRED CHART TYPE=Izaberi željeni tip grafika\r" +
		"CHART PREVIEW=Predpregled grafika\r" +
		"SHOW LEGEND=Prikaži legendu\r" +
		"SHOW MARKS=Prikaži oznake\r" +
		"FINISH=Završi\r" +
		"RANDOM=Sluèajno\r" +
		"DRAW EVERY=Crtaj svaki\r" +
		"ARROWS=Strelice\r" +
		"ASCENDING=Rastuæe\r" +
		"DESCENDING=Opadajuæe\r" +
		"VERTICAL AXIS=Vertikalne Ose\r" +
		"DATETIME=DatumÈas\r" +
		"TOP AND BOTTOM=Gornji i donji\r" +
		"HORIZONTAL AXIS=Horizontalna osa\r" +
		"PERCENTS=Procenti\r" +
		"VALUES=Vrednosti\r" +
		"FORMATS=Formati\r" +
		"SHOW IN LEGEND=Prikaži u legendi\r" +
		"SORT=Redosled\r" +
		"MARKS=Oznake\r" +
		"BEVEL INNER=Unutrašnji nivo\r" +
		"BEVEL OUTER=Spoljašnji nivo\r" +
		"PANEL EDITOR=Editor panela\r" +
		"CONTINUOUS=Nastavljeno\r" +
		"HORIZ. ALIGNMENT=Horiz. poravnanje\r" +
		"EXPORT CHART=Eksportuj Grafik \r" +
		"BELOW %=Ispod %\r" +
		"BELOW VALUE=Ispod vrednosti\r" +
		"NEAREST POINT=Najbliža taèka\r" +
		"DRAG MARKS=Pomeri naslove\r" +
		"TEECHART PRINT PREVIEW=Predpregled\r" +
		"X VALUE=Vrednost X\r" +
		"X AND Y VALUES=Vrednost X i Y\r" +
		"SHININESS=Svetlina\r" +
		"ALL SERIES VISIBLE=Sve serije vidljive\r" +
		"MARGIN=Margina\r" +
		"DIAGONAL=Dijagonala\r" +
		"LEFT TOP=Levo gore\r" +
		"LEFT BOTTOM=Levo dole\r" +
		"RIGHT TOP=Desno gore\r" +
		"RIGHT BOTTOM=Desno dole\r" +
		"EXACT DATE TIME=Taèan DatumÈas\r" +
		"RECT. GRADIENT=Gradijent\r" +
		"CROSS SMALL=Ukršteno malo\r" +
		"AVG=Prosek\r" +
		"FUNCTION=Funkcija\r" +
		"AUTO=Auto\r" +
		"ONE MILLISECOND=Jedna milisekunda\r" +
		"ONE SECOND=Jedna sekunda\r" +
		"FIVE SECONDS=Pet sekundi\r" +
		"TEN SECONDS=Deset sekundi\r" +
		"FIFTEEN SECONDS=Petnaest sekundi\r" +
		"THIRTY SECONDS=Trideset sekundi\r" +
		"ONE MINUTE=Jedan minut\r" +
		"FIVE MINUTES=pet minuta\r" +
		"TEN MINUTES=Deset minuta\r" +
		"FIFTEEN MINUTES=Petnaest minuta\r" +
		"THIRTY MINUTES=Trideset minuta\r" +
		"TWO HOURS=Dva èasa\r" +
		"TWO HOURS=Dva èasa\r" +
		"SIX HOURS=Šest èasova\r" +
		"TWELVE HOURS=Tuce èasova\r" +
		"ONE DAY=Jedan dan\r" +
		"TWO DAYS=Dva dana\r" +
		"THREE DAYS=Tri dana\r" +
		"ONE WEEK=Jedna nedelja\r" +
		"HALF MONTH=Pola meseca\r" +
		"ONE MONTH=Jedan mesec\r" +
		"TWO MONTHS=Dva meseca\r" +
		"THREE MONTHS=Tri meseca\r" +
		"FOUR MONTHS=Èetiri meseca\r" +
		"SIX MONTHS=Šest meseci\r" +
		"IRREGULAR=Neregularno\r" +
		"CLICKABLE=Dopustiti klik\r" +
		"ROUND=Zaoružiti\r" +
		"FLAT=Ravno\r" +
		"PIE=Torta\r" +
		"HORIZ. BAR=Horiz. Stub\r" +
		"BUBBLE=Balon\r" +
		"SHAPE=Forma\r" +
		"POINT=Taèka\r" +
		"FAST LINE=Brza línea\r" +
		"CANDLE=Sveæa\r" +
		"VOLUME=Volumen\r" +
		"HORIZ LINE=Horiz. linija\r" +
		"SURFACE=Površina\r" +
		"LEFT AXIS=Leva osa\r" +
		"RIGHT AXIS=Desna osa\r" +
		"TOP AXIS=Gornja osa\r" +
		"BOTTOM AXIS=Donja osa\r" +
		"CHANGE SERIES TITLE=Promeni natpise serija\r" +
		"DELETE %S ?=Briši %s ?\r" +
		"DESIRED %S INCREMENT=Željeni %s priraštaj\r" +
		"INCORRECT VALUE. REASON: %S=Nekorektna vrednost. Razlog: %s\r" +
		"FillSampleValues NumValues must be > 0=Popunjene sluèajne vrednosti treba da budu > 0.\r" +
		"VISIT OUR WEB SITE !=Posetite našu Web stranu!\r" +
		"SHOW PAGE NUMBER=Prikazi broj strane\r" +
		"PAGE NUMBER=Broj strane\r" +
		"PAGE %D OF %D=Strana %d od %d\r" +
		"TEECHART LANGUAGES=TeeChart jezici\r" +
		"CHOOSE A LANGUAGE=Izaberi jezik\r" +
		"SELECT ALL=Selektuj sve\r" +
		"MOVE UP=Pomeri gore\r" +
		"MOVE DOWN=Pomeri dole\r" +
		"DRAW ALL=Iscrtaj sve\r" +
		"TEXT FILE=Tekstualna datoteka\r" +
		"IMAG. SYMBOL=Imag. simbol\r" +
		"DRAG REPAINT=Pomeri osvežavanje\r" +
		"NO LIMIT DRAG=Pomeranje bez ogranièenja\r" +
		"PERIOD=Period\r" +
		"UP=Gore\r" +
		"DOWN=Dole\r" +
		"SHADOW EDITOR=Editor senke\r" +
		"CALLOUT=Kalota\r" +
		"TEXT ALIGNMENT=Poravnanje teksta\r" +
		"DISTANCE=Udaljenost\r" +
		"ARROW HEAD=Glava strelice\r" +
		"POINTER=Pokazivaè\r" +
		"AVAILABLE LANGUAGES=Dostupni jezici\r" +
		"CALCULATE USING=Izraèunaj koristeæi\r" +
		"EVERY NUMBER OF POINTS=Svaki broj taèaka\r" +
		"EVERY RANGE=Svaki opseg\r" +
		"INCLUDE NULL VALUES=Ukljuèujuæi Null vrednosti\r" +
		"DATE=Datum\r" +
		"ENTER DATE=Unesi datum\r" +
		"ENTER TIME=Unesi vreme\r" +
		"BEVEL SIZE=Velièina okvira\r" +
		"CYLINDER=Cilindar\r" +
		"DEVIATION=Odstupanje\r" +
		"UPPER=Gornji\r" +
		"LOWER=Donji\r" +
		"FILL 80%=Popuni 80%\r" +
		"FILL 60%=Popuni 60%\r" +
		"FILL 40%=Popuni 40%\r" +
		"FILL 20%=Popuni 20%\r" +
		"FILL 10%=Popuni 10%\r" +
		"ZIG ZAG=Cik-Cak\r" +
		"NOTHING=Ništa\r" +
		"LEFT TRIANGLE=Levi trougao\r" +
		"RIGHT TRIANGLE=Desni trougao\r" +
		"CONSTANT=Konstanta\r" +
		"SHOW LABELS=Prikaži natpise\r" +
		"SHOW COLORS=Prikaži boje\r" +
		"XYZ SERIES=XYZ serije\r" +
		"SHOW X VALUES=Prikaži X vrednosti\r" +
		"DELETE ROW=Obrissi red\r" +
		"VOLUME SERIES=Zapreminske serije\r" +
		"ACCUMULATE=Akumuliraj\r" +
		"SINGLE=Jednostruko\r" +
		"REMOVE CUSTOM COLORS=Ukloni korisnièke boje\r" +
		"STEP=Korak\r" +
		"USE PALETTE MINIMUM=Koristi minimum palete\r" +
		"AXIS MAXIMUM=Osni maximum\r" +
		"AXIS CENTER=Osni centar\r" +
		"AXIS MINIMUM=Osni minimum\r" +
		"DAILY (NONE)=Dnevno (ništa)\r" +
		"WEEKLY=Nedeljno\r" +
		"MONTHLY=Meseèno\r" +
		"BI-MONTHLY=Dvomeseèno\r" +
		"QUARTERLY=Tromeseèno\r" +
		"YEARLY=Godišnje\r" +
		"DATETIME PERIOD=DatumÈas period\r" +
		"SMOOTH=Glatko\r" +
		"INTERPOLATE=Interpoliraj\r" +
		"START X=Start X\r" +
		"NUM. POINTS=Broj taèaka\r" +
		"COLOR EACH LINE=Oboji svaku liniju\r" +
		"CASE SENSITIVE=Case sensitive\r" +
		"SORT BY=Sortiraj po\r" +
		"CALCULATION=Obraèun\r" +
		"GROUP=Grupiši\r" +
		"DRAG STYLE=Stil pomeranja\r" +
		"WEIGHT=Težina\r" +
		"EDIT LEGEND=Edituj legendu\r" +
		"IGNORE NULLS=Ignoriši Nulls\r" +
		"OFFSET=Ofset\r" +
		"LIGHT 0=Svetlo 0\r" +
		"LIGHT 1=Svetlo 1\r" +
		"LIGHT 2=Svetlo 2\r" +
		"DRAW STYLE=Stil crtanja\r" +
		"POINTS=Taèke\r" +
		"DEFAULT BORDER=Podrazumevani okvir\r" +
		"SQUARED=Kvadratno\r" +
		"SEPARATION=Separacija\r" +
		"ROUND BORDER=Zakrivljene ivice\r" +
		"NUMBER OF SAMPLE VALUES=Broj sluèajnih vrednosti\r" +
		"DIF. LIMIT=Dif. limit\r" +
		"RESIZE PIXELS TOLERANCE=Promeni toleranciju taèaka\r" +
		"FULL REPAINT=Puno iscrtavanje\r" +
		"END POINT=Krajnja taèka\r" +
		"BAND 1=Traka 1\r" +
		"BAND 2=Traka 2\r" +
		"GRID 3D SERIES=3D mrežne serije \r" +
		"TRANSPOSE NOW=Preuredi odmah\r" +
		"PERIOD 1=Period 1\r" +
		"PERIOD 2=Period 2\r" +
		"PERIOD 3=Period 3\r" +
		"HISTOGRAM=Histogram\r" +
		"EXP. LINE=Eksp. linija\r" +
		"MACD=MACD\r" +
		"WEIGHTED=Ponderisano\r" +
		"WEIGHTED BY INDEX=Ponderisano po indeksu\r" +
		"DARK BORDER=Tamna ivica\r" +
		"PIE SERIES=Kolaè serije\r" +
		"FOCUS=Fokus\r" +
		"EXPLODE=Rasturi\r" +
		"BOX SIZE=Velièina kutije\r" +
		"REVERSAL AMOUNT=Inverzna suma\r" +
		"PERCENTAGE=Procenat\r" +
		"COMPLETE R.M.S.=Kompletan R.M.S.\r" +
		"BUTTON=Dugme\r" +
		"ALL=Sve\r" +
		"START AT MIN. VALUE=Start od min. vrednosti\r" +
		"EXECUTE !=Izvrši !\r" +
		"WEB URL=Web URL\r" +
		"FACTOR=Faktor\r" +
		"SELF STACK=Naslaži se\r" +
		"SIDE LINES=Boène linije\r" +
		"CHART FROM TEMPLATE (*.TEE FILE)=Grafik po šablonu (*.TEE datoteka)\r" +
		"OPEN TEECHART TEMPLATE FILE FROM=Otvori TeeChart šablon datoteku iz\r" +
		"EXPORT DIALOG=Eksport dijalog\r" +
		"BINARY=Binarno\r" +
		"POINT COLORS=Taèke boja\r" +
		"OUTLINE GRADIENT=Okvirni preliv\r" +
		"CLOSE LOCATION VALUE=Vrednost najbliže lokacije\r" +
		"COMMODITY CHANNEL INDEX=Indeks robnog kanala\r" +
		"CROSS POINTS=Taèke ukrštanja\r" +
		"ON BALANCE VOLUME=Na izjednaèenje volumena\r" +
		"SMOOTHING=Ravnomernost\r" +
		"TREND=Trend\r" +
		"VOLUME OSCILLATOR=Oscilator volumena\r" +
		"BALANCE=Izjednaèi\r" +
		"RADIAL OFFSET=Radijalni ofset\r" +
		"RADIAL=Radijalno\r" +
		"COVER=Pokrij\r" +
		"ARROW WIDTH=Širija strelice\r" +
		"ARROW HEIGHT=Dužina strelice\r" +
		"DEFAULT COLOR=Podrazum. boja\r" +
		"VALUE SOURCE=Izvor vrednosti";
	}
}

/// <summary>
/// Makes Serbian the component's active language.
/// </summary>
static public void TeeSetSerbian()
{
	// The table must exist before it is published, so TeeLanguage is never set to a null table
	// from here.
	TeeCreateSerbian();
    // Assigns a reference rather than a copy: the component and this class then hold the same
    // list, and Finalization frees the list the component is still pointing at.
    global::TeeConst.Units.TeeConst.TeeLanguage = TeeSerbianLanguage;
	// The message fields are set after the table is in place, so both switch over in the same
	// call.
	TeeSerbianConstants();
	// Records that the pack does not keep hotkeys at the end of captions, since the Serbian texts
	// carry & markers inline.
	TeeConst.Units.TeeConst.TeeLanguageHotKeyAtEnd = false;
}
/// <summary>
/// Runs through the handler registered in the static constructor and frees the lookup table.
/// </summary>
public static void Finalization()// finalization
{
	// FreeAndNil takes its argument by ref as object, so the field goes through a local of that
	// type.
	object language = TeeSerbianLanguage;
	// Frees the list and sets the local to null.
	SysUtils.FreeAndNil(ref language);
	// Writing back the null clears the field, so a later TeeCreateSerbian builds a fresh table
	// instead of using a freed one. TeeConst.TeeLanguage is not cleared here and still points at
	// the freed list.
	TeeSerbianLanguage = language as TStringList;
}
/// <summary>
/// Empty method; calling it does nothing.
/// </summary>
public static void Initialization()
{
}
}
}

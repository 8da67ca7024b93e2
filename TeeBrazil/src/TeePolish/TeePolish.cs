/*
 * Switches the program's displayed texts to Polish through two kinds of shared static state. One
 * is a TStringList of KEY=Value caption pairs held in TeePolishLanguage. The other is hundreds of
 * global message fields in TeeConst and TeeProCo. TeeSetPolish calls TeeCreatePolish, which fills
 * the list only while the field is null. It then points TeeConst.TeeLanguage at that same list,
 * runs TeePolishConstants to overwrite the message fields and finally sets two language flags.
 * Finalization later frees the list and clears TeePolishLanguage, but it leaves the message fields
 * and TeeConst.TeeLanguage as they were.
 */
using Borland.Vcl;

namespace TeePolish
{
	namespace Units
	{
		/// <summary>
		/// Static holder for the Polish language: a caption lookup table, the message texts for
		/// TeeConst and TeeProCo, activation, and cleanup.
		/// </summary>
		public sealed class TeePolish
		{
			/// <summary>
			/// Null until TeeCreatePolish runs, and null again after Finalization. This class owns
			/// the list, and TeeSetPolish only lends the reference to TeeConst.TeeLanguage.
			/// </summary>
			public static TStringList TeePolishLanguage;
			/// <summary>
			/// Makes the initial null state explicit. TeeCreatePolish depends on that state to
			/// decide whether to build the list.
			/// </summary>
			static TeePolish()
			{
				// The runtime runs this static constructor once, before the first access to any
				// static member of TeePolish, so TeeCreatePolish sees null on its first call. A
				// static field of reference type already starts as null, so this assignment only
				// restates that default.
				TeePolishLanguage = null;
			}
			
			/// <summary>
			/// Overwrites global message fields in TeeConst and TeeProCo. Any text holding %s or %d
			/// is a format template, so its placeholders must stay in the same number, kind and
			/// order the callers pass. Some fields are assigned twice, and the later assignment is
			/// the one that remains.
			/// </summary>
			internal static void TeePolishConstants()
			{
				// Each statement in this method is an independent static field write with no
				// checks or branches. Reordering statements changes nothing except where a field
				// is written twice, or where a text reads another field, as the three
				// TeeMsg_TeeExtension joins further down do.
				TeeConst.Units.TeeConst.TeeMsg_Copyright = "© 1995-2009 by Chris Example";
				// Only sequences that start with '%' can act as placeholders. The '>' and the
				// digit here are plain text and print exactly as written.
				TeeConst.Units.TeeConst.TeeMsg_LegendFirstValue = "Pierwsza wartoœæ legendy musi byæ > 0";
				TeeConst.Units.TeeConst.TeeMsg_LegendColorWidth = "Szerokoœæ musi byæ pomiêdzy 0 i 100";
				TeeConst.Units.TeeConst.TeeMsg_SeriesSetDataSource = "Brak ParentChart ¿eby sprawdziæ Ÿród³o danych";
				// A single %s after the colon. Its position decides where the inserted text
				// appears, and the number of placeholders must stay at one.
				TeeConst.Units.TeeConst.TeeMsg_SeriesInvDataSource = "Brak poprawnego Ÿród³a danych: %s";
				TeeConst.Units.TeeConst.TeeMsg_FillSample = "Wartoœci liczbowe FillSampleValues musz¹ byæ > 0";
				TeeConst.Units.TeeConst.TeeMsg_AxisLogDateTime = "Oœ daty/czasu nie mo¿e byæ logarytmiczna";
				TeeConst.Units.TeeConst.TeeMsg_AxisLogNotPositive = "Min i Max wartoœci osi logarytmicznej powinny byæ >= 0";
				TeeConst.Units.TeeConst.TeeMsg_AxisLabelSep = "% odstêpu etykiet musi byæ wiêkszy ni¿ 0";
				TeeConst.Units.TeeConst.TeeMsg_AxisIncrementNeg = "Przyrost osi musi byæ >= 0";
				// TeeMsg_AxisMinMax and TeeMsg_AxisMaxMin state the two sides of one ordering
				// rule. The "<=" and ">=" are plain text, not operators or placeholders.
				TeeConst.Units.TeeConst.TeeMsg_AxisMinMax = "Wartoœæ minimum osi musi byæ <= maksimum";
				TeeConst.Units.TeeConst.TeeMsg_AxisMaxMin = "Wartoœæ maksimum osi musi byæ >= minimum";
				// The bound 2 is fixed text, and no %d is used for it, so the message does not
				// change with any value passed in.
				TeeConst.Units.TeeConst.TeeMsg_AxisLogBase = "Podstawa logarytmiczna osi powinna byæ >= 2";
				TeeConst.Units.TeeConst.TeeMsg_MaxPointsPerPage = "Max. iloœæ punktów na stronê musi byæ >= 0";
				// Two %d placeholders for the lower and upper bound. The bounds come from the
				// caller, not from this text.
				TeeConst.Units.TeeConst.TeeMsg_3dPercent = "Procent efektu 3D musi byæ pomiêdzy %d i %d";
				TeeConst.Units.TeeConst.TeeMsg_CircularSeries = "Cykliczne zale¿noœci miêdzy seriami s¹ niedozwolone";
				TeeConst.Units.TeeConst.TeeMsg_WarningHiColor = "Aby uzyskaæ lepszy wygl¹d wymagany jest kolor 16K";
				// Two %s placeholders.
				TeeConst.Units.TeeConst.TeeMsg_DefaultPercentOf = "%s z %s";
				// Same two placeholders as TeeMsg_DefaultPercentOf, but "\r" splits the text onto
				// two lines.
				TeeConst.Units.TeeConst.TeeMsg_DefaultPercentOf2 = "%s\rz %s";
				// This is a number-format pattern, not prose. Digit placeholders, separators and
				// the percent sign must stay as they are.
				TeeConst.Units.TeeConst.TeeMsg_DefPercentFormat = "##0.## %";
				// This is a number-format pattern: ',' marks grouping and '#' or '0' mark digits.
				// Translating these characters would change how values are printed.
				TeeConst.Units.TeeConst.TeeMsg_DefValueFormat = "#,##0.###";
				// A number-format pattern for log axes. The quoted part is literal text, and "E+0"
				// asks for an exponent.
				TeeConst.Units.TeeConst.TeeMsg_DefLogValueFormat = "#.0 \"x10\" E+0";
				// From here on, many texts are plain captions with no '%' at all, so only their
				// wording matters to whatever shows them.
				TeeConst.Units.TeeConst.TeeMsg_AxisTitle = "Tytu³ osi";
				TeeConst.Units.TeeConst.TeeMsg_AxisLabels = "Etykiety osi";
				// Unlike TeeMsg_3dPercent, this range is fixed in the text. If the checked range
				// ever changes, the message will not follow it.
				TeeConst.Units.TeeConst.TeeMsg_RefreshInterval = "Interwa³ odswie¿ania musi byæ zawarty miêdzy 0 i 60";
				TeeConst.Units.TeeConst.TeeMsg_SeriesParentNoSelf = "Sam nie jestem Series.ParentChart!";
				// Gallery captions stored in TeeConst. The gallery captions stored in TeeProCo
				// start at TeeMsg_GalleryPolar, so a given gallery caption lives in whichever
				// class its statement names.
				TeeConst.Units.TeeConst.TeeMsg_GalleryLine = "Liniowy";
				TeeConst.Units.TeeConst.TeeMsg_GalleryPoint = "Punkty";
				TeeConst.Units.TeeConst.TeeMsg_GalleryArea = "Warstwowy";
				TeeConst.Units.TeeConst.TeeMsg_GalleryBar = "Kolumnowy";
				TeeConst.Units.TeeConst.TeeMsg_GalleryHorizBar = "Kolumnowy horyz.";
				TeeConst.Units.TeeConst.TeeMsg_Stack = "Skumulowany";
				TeeConst.Units.TeeConst.TeeMsg_GalleryPie = "Ko³owy";
				TeeConst.Units.TeeConst.TeeMsg_GalleryCircled = "Zaokr¹glony";
				TeeConst.Units.TeeConst.TeeMsg_GalleryFastLine = "Liniowy szybki";
				TeeConst.Units.TeeConst.TeeMsg_GalleryHorizLine = "Liniowy horyz.";
				// The eight PieSample texts, numbered 1 to 8, are plain nouns with no
				// placeholders, and each of these fields is written exactly once in this method.
				TeeConst.Units.TeeConst.TeeMsg_PieSample1 = "Samochody";
				TeeConst.Units.TeeConst.TeeMsg_PieSample2 = "Telefony";
				TeeConst.Units.TeeConst.TeeMsg_PieSample3 = "Sto³y";
				TeeConst.Units.TeeConst.TeeMsg_PieSample4 = "Monitory";
				TeeConst.Units.TeeConst.TeeMsg_PieSample5 = "Lampy";
				TeeConst.Units.TeeConst.TeeMsg_PieSample6 = "Klawiatury";
				TeeConst.Units.TeeConst.TeeMsg_PieSample7 = "Rowery";
				TeeConst.Units.TeeConst.TeeMsg_PieSample8 = "Krzes³a";
				// Must name an installed font, so it is not translated.
				TeeConst.Units.TeeConst.TeeMsg_GalleryLogoFont = "Courier New";
				// One %s after the word, so the inserted text follows "Edycja". The template takes
				// one argument.
				TeeConst.Units.TeeConst.TeeMsg_Editing = "Edycja %s";
				TeeConst.Units.TeeConst.TeeMsg_GalleryStandard = "Standardowe";
				TeeConst.Units.TeeConst.TeeMsg_GalleryExtended = "Rozszerzone";
				TeeConst.Units.TeeConst.TeeMsg_GalleryFunctions = "Funkcje";
				// '&' marks the next character as the menu accelerator. Keep exactly one '&' per
				// caption.
				TeeConst.Units.TeeConst.TeeMsg_EditChart = "&Edycja wykresu...";
				// As in TeeMsg_EditChart, the '&' comes first, so 'P' is the accelerator for this
				// caption.
				TeeConst.Units.TeeConst.TeeMsg_PrintPreview = "&Podgl¹d wydruku...";
				// The '&' may sit mid-word. In "E&ksport" it marks 'k', and the 'E' before it is
				// plain text.
				TeeConst.Units.TeeConst.TeeMsg_ExportChart = "E&ksport wykresu...";
				// There is no '&' here, so this caption has no accelerator letter, unlike the
				// three captions before it.
				TeeConst.Units.TeeConst.TeeMsg_CustomAxes = "Osie u¿ytkownika...";
				// Two %s placeholders, in the order the caller supplies them.
				TeeConst.Units.TeeConst.TeeMsg_InvalidEditorClass = "%s: Nieprawid³owa klasa edytora: %s";
				// One %s at the start, before the colon. TeeMsg_InvalidEditorClass just above
				// takes two, so these two messages are formatted with different argument counts.
				TeeConst.Units.TeeConst.TeeMsg_MissingEditorClass = "%s: brak okna dialogowego edytora";
				TeeConst.Units.TeeConst.TeeMsg_GalleryArrow = "Strza³kowy";
				// Wizard button captions. The '&' marks 'K' here and 'D' in TeeMsg_ExpNext, whose
				// trailing '>' is plain text.
				TeeConst.Units.TeeConst.TeeMsg_ExpFinish = "&Koniec";
				TeeConst.Units.TeeConst.TeeMsg_ExpNext = "&Dalej >";
				TeeConst.Units.TeeConst.TeeMsg_GalleryGantt = "Gantt";
				// Ten Gantt sample labels, numbered 1 to 10, each a plain word or phrase with no
				// placeholders.
				TeeConst.Units.TeeConst.TeeMsg_GanttSample1 = "Projekt";
				TeeConst.Units.TeeConst.TeeMsg_GanttSample2 = "Prototyp";
				TeeConst.Units.TeeConst.TeeMsg_GanttSample3 = "Rozwój";
				TeeConst.Units.TeeConst.TeeMsg_GanttSample4 = "Sprzeda¿";
				TeeConst.Units.TeeConst.TeeMsg_GanttSample5 = "Marketing";
				TeeConst.Units.TeeConst.TeeMsg_GanttSample6 = "Testowanie";
				TeeConst.Units.TeeConst.TeeMsg_GanttSample7 = "Produkcja";
				TeeConst.Units.TeeConst.TeeMsg_GanttSample8 = "Ulepszanie";
				TeeConst.Units.TeeConst.TeeMsg_GanttSample9 = "Nowa wersja";
				TeeConst.Units.TeeConst.TeeMsg_GanttSample10 = "Bankowoœæ";
				// TeeMsg_ChangeSeriesTitle has the same text as the CHANGE SERIES TITLE value in
				// the caption table. The two are stored separately, so changing one leaves the
				// other as it is.
				TeeConst.Units.TeeConst.TeeMsg_ChangeSeriesTitle = "Zmieñ tytu³ serii";
				TeeConst.Units.TeeConst.TeeMsg_NewSeriesTitle = "Nowy tytu³ serii:";
				TeeConst.Units.TeeConst.TeeMsg_DateTime = "Data/czas";
				TeeConst.Units.TeeConst.TeeMsg_TopAxis = "Górna oœ";
				TeeConst.Units.TeeConst.TeeMsg_BottomAxis = "Dolna oœ";
				TeeConst.Units.TeeConst.TeeMsg_LeftAxis = "Lewa oœ";
				TeeConst.Units.TeeConst.TeeMsg_RightAxis = "Prawa oœ";
				// One %s followed by a space and '?'. The inserted text lands between the verb and
				// the question mark, for example "Usun¹æ Series1 ?".
				TeeConst.Units.TeeConst.TeeMsg_SureToDelete = "Usun¹æ %s ?";
				// In "For&mat" the accelerator is 'm'. TeeMsg_ValuesFormat below uses the same
				// position, so both captions mark 'm'.
				TeeConst.Units.TeeConst.TeeMsg_DateTimeFormat = "For&mat daty/czasu:";
				TeeConst.Units.TeeConst.TeeMsg_Default = "Domyœlnie";
				TeeConst.Units.TeeConst.TeeMsg_ValuesFormat = "For&mat wartoœci:";
				TeeConst.Units.TeeConst.TeeMsg_Maximum = "Maksimum";
				TeeConst.Units.TeeConst.TeeMsg_Minimum = "Minimum";
				// The %s sits in the middle of the phrase. Moving it changes where the inserted
				// word appears but not the argument count, which stays at one.
				TeeConst.Units.TeeConst.TeeMsg_DesiredIncrement = "Po¿adany %s przyrost";
				// The %s follows the colon and a space, so the reason text is appended at the end
				// of the message.
				TeeConst.Units.TeeConst.TeeMsg_IncorrectMaxMinValue = "Nieprawid³owa wartoœæ. Przyczyna: %s";
				// The brackets and "hh:nn:ss" contain no '%', so a format call prints them
				// unchanged. They are text, not a pattern applied to a date.
				TeeConst.Units.TeeConst.TeeMsg_EnterDateTime = "WprowadŸ [liczba dni] [hh:nn:ss]";
				TeeConst.Units.TeeConst.TeeMsg_SureToApply = "Zastosowaæ zmiany ?";
				TeeConst.Units.TeeConst.TeeMsg_SelectedSeries = "(Wybrane serie)";
				// The '&' marks 'O', and like the other menu texts this caption holds exactly one.
				TeeConst.Units.TeeConst.TeeMsg_RefreshData = "&Odœwie¿ dane";
				// This is a number stored as a string, so whoever reads it has to parse it. A
				// value that is not a number cannot be used as a font size.
				TeeConst.Units.TeeConst.TeeMsg_DefaultFontSize = "8";
				// Names of calculation functions. TeeMsg_FunctionHigh and TeeMsg_FunctionLow get
				// the same texts as TeeProCo's TeeMsg_ValuesHigh and TeeMsg_ValuesLow set later,
				// but they are separate fields.
				TeeConst.Units.TeeConst.TeeMsg_FunctionAdd = "Suma";
				TeeConst.Units.TeeConst.TeeMsg_FunctionSubtract = "Ró¿nica";
				TeeConst.Units.TeeConst.TeeMsg_FunctionMultiply = "Iloczyn";
				TeeConst.Units.TeeConst.TeeMsg_FunctionDivide = "Iloraz";
				TeeConst.Units.TeeConst.TeeMsg_FunctionHigh = "Wysoko";
				TeeConst.Units.TeeConst.TeeMsg_FunctionLow = "Nisko";
				TeeConst.Units.TeeConst.TeeMsg_FunctionAverage = "Œrednia";
				TeeConst.Units.TeeConst.TeeMsg_GalleryShape = "Kszta³ty";
				TeeConst.Units.TeeConst.TeeMsg_GalleryBubble = "B¹belkowy";
				// TeeMsg_FunctionNone gets "Kopiuj", the same text as TeeProCo.TeeCommanMsg_Copy.
				// The fields are separate, so each can be changed alone.
				TeeConst.Units.TeeConst.TeeMsg_FunctionNone = "Kopiuj";
				TeeConst.Units.TeeConst.TeeMsg_None = "(Brak)";
				// Kept verbatim with its braces. It is code text, not a UI caption.
				TeeConst.Units.TeeConst.TeeMsg_PrivateDeclarations = "{ Private declarations }";
				// Left in English with its braces, like TeeMsg_PrivateDeclarations just above, so
				// the pair keeps the same layout.
				TeeConst.Units.TeeConst.TeeMsg_PublicDeclarations = "{ Public declarations }";
				// A font name, kept untranslated so it can be found on the system.
				TeeConst.Units.TeeConst.TeeMsg_DefaultFontName = "Arial";
				TeeConst.Units.TeeConst.TeeMsg_CheckPointerSize = "Wielkoœæ wskaŸnika musi byæ wiêksza ni¿ zero";
				// The '&' marks 'O'. The rest of the caption, including the ellipsis, is plain
				// text.
				TeeConst.Units.TeeConst.TeeMsg_About = "&O TeeChart...";
				// The tc fields live in TeeConst next to the TeeMsg fields and are set the same
				// way.
				TeeConst.Units.TeeConst.tcAdditional = "Dodatkowe";
				// tcQReport keeps the same word rather than a translated one. tcDControls and
				// tcAdditional are translated.
				TeeConst.Units.TeeConst.tcDControls = "Kontrolki danych";
				TeeConst.Units.TeeConst.tcQReport = "QReport";
				TeeConst.Units.TeeConst.TeeMsg_DataSet = "Zbiór danych";
				TeeConst.Units.TeeConst.TeeMsg_AskDataSet = "&Zbiór danych:";
				TeeConst.Units.TeeConst.TeeMsg_SingleRecord = "Pojedynczy wiersz";
				TeeConst.Units.TeeConst.TeeMsg_AskDataSource = "&\u008Fród³o danych:";
				TeeConst.Units.TeeConst.TeeMsg_Summary = "Podsumowanie";
				// The ">= 0" is literal text, and the bound is not passed in.
				TeeConst.Units.TeeConst.TeeMsg_FunctionPeriod = "Okres funkcji powinien byæ >= 0";
				TeeConst.Units.TeeConst.TeeMsg_WizardTab = "Biznes";
				// Two browse-related captions, each with a single '&', on 'W' and 'S'.
				TeeConst.Units.TeeConst.TeeMsg_ClearImage = "&Wyczyœæ";
				TeeConst.Units.TeeConst.TeeMsg_BrowseImage = "&Szukaj w...";
				// The space before '?' is part of the text and is printed as is.
				TeeConst.Units.TeeConst.TeeMsg_WizardSureToClose = "Czy jesteœ pewien, ¿e chcesz zamkn¹æ kreatora TeeChart ?";
				// One %s in the middle of the sentence, and the words around it stay fixed.
				TeeConst.Units.TeeConst.TeeMsg_FieldNotFound = "Pole %s nie istnieje";
				TeeConst.Units.TeeConst.TeeMsg_DepthAxis = "Oœ g³êbokoœci";
				TeeConst.Units.TeeConst.TeeMsg_PieOther = "Inny";
				// Plain letters and digits. Neither holds a placeholder, so both print as written.
				TeeConst.Units.TeeConst.TeeMsg_ShapeGallery1 = "abc";
				TeeConst.Units.TeeConst.TeeMsg_ShapeGallery2 = "123";
				// One-letter captions that hold no placeholder or accelerator.
				TeeConst.Units.TeeConst.TeeMsg_ValuesX = "X";
				TeeConst.Units.TeeConst.TeeMsg_ValuesY = "Y";
				// TeeMsg_ValuesPie and TeeMsg_Circle both get "Ko³o", but they are separate
				// fields.
				TeeConst.Units.TeeConst.TeeMsg_ValuesPie = "Ko³o";
				TeeConst.Units.TeeConst.TeeMsg_ValuesBar = "Kolumna";
				TeeConst.Units.TeeConst.TeeMsg_ValuesAngle = "K¹t";
				TeeConst.Units.TeeConst.TeeMsg_ValuesGanttStart = "Pocz¹tek";
				TeeConst.Units.TeeConst.TeeMsg_ValuesGanttEnd = "Koniec";
				TeeConst.Units.TeeConst.TeeMsg_ValuesGanttNextTask = "Nastepne zadanie";
				TeeConst.Units.TeeConst.TeeMsg_ValuesBubbleRadius = "Promieñ";
				TeeConst.Units.TeeConst.TeeMsg_ValuesArrowEndX = "KoniecX";
				TeeConst.Units.TeeConst.TeeMsg_ValuesArrowEndY = "KoniecY";
				// The Legend, Title and Foot captions are single words with no accelerator.
				TeeConst.Units.TeeConst.TeeMsg_Legend = "Legenda";
				TeeConst.Units.TeeConst.TeeMsg_Title = "Tytu³";
				TeeConst.Units.TeeConst.TeeMsg_Foot = "Stopka";
				TeeConst.Units.TeeConst.TeeMsg_Period = "Okres";
				// TeeProCo.TeeMsg_PeriodRange is assigned again further down this method with a
				// different text. Only that later value survives the call.
				TeeProCo.Units.TeeProCo.TeeMsg_PeriodRange = "Zakres okresów";
				// One %s before the words "co:". The trailing colon is part of the fixed text.
				TeeConst.Units.TeeConst.TeeMsg_CalcPeriod = "Oblicz %s co:";
				TeeConst.Units.TeeConst.TeeMsg_SmallDotsPen = "Ma³e kropki";
				// The extension is read at the moment this runs and joined into the text. A later
				// change to TeeMsg_TeeExtension does not reach this message until the method runs
				// again. If it holds "tee", the text ends in "*.tee".
				TeeConst.Units.TeeConst.TeeMsg_InvalidTeeFile = "Nieprawid³owy wykres w pliku *." + TeeConst.Units.TeeConst.TeeMsg_TeeExtension;
				// This is the same one-time join as TeeMsg_InvalidTeeFile. If TeeMsg_TeeExtension
				// is null when this runs, C# concatenation adds nothing for it and the text ends
				// in "*.".
				TeeConst.Units.TeeConst.TeeMsg_WrongTeeFileFormat = "Nieprawid³owy format pliku *." + TeeConst.Units.TeeConst.TeeMsg_TeeExtension;
				// The third of the three joins. Each reads the same field once, so all three
				// messages carry the same extension text.
				TeeConst.Units.TeeConst.TeeMsg_EmptyTeeFile = "Pusty plik *." + TeeConst.Units.TeeConst.TeeMsg_TeeExtension;
				// Four category pairs follow, and each Desc repeats its Name and adds the same " -
				// w³aœciwoœci i zdarzenia" suffix.
				TeeConst.Units.TeeConst.TeeMsg_ChartAxesCategoryName = "Osie wykresu";
				TeeConst.Units.TeeConst.TeeMsg_ChartAxesCategoryDesc = "Osie wykresu - w³aœciwoœci i zdarzenia";
				TeeConst.Units.TeeConst.TeeMsg_ChartWallsCategoryName = "Œciany wykresu";
				TeeConst.Units.TeeConst.TeeMsg_ChartWallsCategoryDesc = "Œciany wykresu - w³aœciwoœci i zdarzenia";
				TeeConst.Units.TeeConst.TeeMsg_ChartTitlesCategoryName = "Tytu³y wykresu";
				TeeConst.Units.TeeConst.TeeMsg_ChartTitlesCategoryDesc = "Tytu³y wykresu - w³aœciwoœci i zdarzenia";
				TeeConst.Units.TeeConst.TeeMsg_Chart3DCategoryName = "Wykres 3D";
				TeeConst.Units.TeeConst.TeeMsg_Chart3DCategoryDesc = "Wykres 3D - w³aœciwoœci i zdarzenia";
				// The trailing space is part of the text, because this caption is joined to other
				// text.
				TeeConst.Units.TeeConst.TeeMsg_CustomAxesEditor = "U¿ytkownika ";
				// TeeMsg_Series and TeeMsg_SeriesList differ only by the ellipsis.
				TeeConst.Units.TeeConst.TeeMsg_Series = "Serie";
				TeeConst.Units.TeeConst.TeeMsg_SeriesList = "Serie...";
				// The first %d is the current page and the second is the page count.
				TeeConst.Units.TeeConst.TeeMsg_PageOfPages = "Strona %d z %d";
				// A single %d before the unit word, and the unit stays the same whatever number
				// fills it. For example, 2048 gives "2048 bajtów".
				TeeConst.Units.TeeConst.TeeMsg_FileSize = "%d bajtów";
				// Four navigation captions in first, prior, next, last order, with no
				// accelerators.
				TeeConst.Units.TeeConst.TeeMsg_First = "Pierwszy";
				TeeConst.Units.TeeConst.TeeMsg_Prior = "Poprzedni";
				TeeConst.Units.TeeConst.TeeMsg_Next = "Nastêpny";
				TeeConst.Units.TeeConst.TeeMsg_Last = "Ostatni";
				// Record-editing captions without '&'. TeeProCo.TeeMsg_Edit in this group belongs
				// to the other class.
				TeeConst.Units.TeeConst.TeeMsg_Insert = "Wstaw";
				TeeConst.Units.TeeConst.TeeMsg_Delete = "Usuñ";
				// TeeProCo.TeeMsg_Edit is assigned again below with the same text. Dropping either
				// assignment leaves the result unchanged.
				TeeProCo.Units.TeeProCo.TeeMsg_Edit = "Edytuj";
				TeeConst.Units.TeeConst.TeeMsg_Post = "Zastosuj";
				// The caption table's CANCEL entry holds the same text in a separate store.
				TeeConst.Units.TeeConst.TeeMsg_Cancel = "Anuluj";
				// The parentheses are part of the text.
				TeeConst.Units.TeeConst.TeeMsg_All = "(wszystkie)";
				TeeConst.Units.TeeConst.TeeMsg_Index = "Indeks";
				TeeConst.Units.TeeConst.TeeMsg_Text = "Tekst";
				// The '&' marks 'B'. Each "jako" export caption from here down pairs with a Filter
				// field set next to it.
				TeeConst.Units.TeeConst.TeeMsg_AsBMP = "jako &Bitmapa";
				// Filter strings alternate description and pattern, separated by '|'. Only the
				// description is translated, and the count of '|' must stay odd. Here there is one
				// pair and one bar.
				TeeConst.Units.TeeConst.TeeMsg_BMPFilter = "Bitmapy (*.bmp)|*.bmp";
				// The '&' marks 'M', and its filter below lists two formats.
				TeeConst.Units.TeeConst.TeeMsg_AsEMF = "jako &Metaplik";
				// Two filters give four parts and three bars. Adding or dropping a bar shifts
				// descriptions into pattern slots.
				TeeConst.Units.TeeConst.TeeMsg_EMFFilter = "Rozszerzone Metapliki (*.emf)|*.emf|Metapliki (*.wmf)|*.wmf";
				TeeConst.Units.TeeConst.TeeMsg_ExportPanelNotSet = "W formacie Eksportu nie jest ustawiona w³aœciwoœæ panelu";
				TeeConst.Units.TeeConst.TeeMsg_Normal = "Normalny";
				TeeConst.Units.TeeConst.TeeMsg_NoBorder = "Bez krawêdzi";
				TeeConst.Units.TeeConst.TeeMsg_Dotted = "Kropkowany";
				TeeConst.Units.TeeConst.TeeMsg_Colors = "Kolory";
				TeeConst.Units.TeeConst.TeeMsg_Filled = "Wype³niony";
				TeeConst.Units.TeeConst.TeeMsg_Marks = "Znaczniki";
				TeeConst.Units.TeeConst.TeeMsg_Stairs = "Schody";
				TeeConst.Units.TeeConst.TeeMsg_Points = "Punkty";
				TeeConst.Units.TeeConst.TeeMsg_Height = "Pogrubiony";
				TeeConst.Units.TeeConst.TeeMsg_Hollow = "Szkielet";
				TeeConst.Units.TeeConst.TeeMsg_Point2D = "Punkt 2D";
				TeeConst.Units.TeeConst.TeeMsg_Triangle = "Trójk¹t";
				TeeConst.Units.TeeConst.TeeMsg_Star = "Gwiazda";
				TeeConst.Units.TeeConst.TeeMsg_Circle = "Ko³o";
				TeeConst.Units.TeeConst.TeeMsg_DownTri = "Trójk¹t odwr.";
				TeeConst.Units.TeeConst.TeeMsg_Cross = "Krzy¿";
				TeeConst.Units.TeeConst.TeeMsg_Diamond = "Diament";
				// TeeConst.TeeMsg_NoLines is written again later with the same text, so the later
				// write decides the final value.
				TeeConst.Units.TeeConst.TeeMsg_NoLines = "Bez linii";
				TeeConst.Units.TeeConst.TeeMsg_Stack100 = "Skumul. 100%";
				TeeConst.Units.TeeConst.TeeMsg_Pyramid = "Piramida";
				TeeConst.Units.TeeConst.TeeMsg_Ellipse = "Elipsa";
				TeeConst.Units.TeeConst.TeeMsg_InvPyramid = "Piramida odwr.";
				TeeConst.Units.TeeConst.TeeMsg_Sides = "S¹siaduj¹co";
				// "\r" breaks this caption into two lines.
				TeeConst.Units.TeeConst.TeeMsg_SideAll = "S¹siaduj¹co\rwszystkie";
				TeeConst.Units.TeeConst.TeeMsg_Patterns = "Wzory";
				TeeConst.Units.TeeConst.TeeMsg_Exploded = "Rozsuniêty";
				TeeConst.Units.TeeConst.TeeMsg_Shadow = "Cieñ";
				TeeConst.Units.TeeConst.TeeMsg_SemiPie = "Pó³kole";
				TeeConst.Units.TeeConst.TeeMsg_Rectangle = "Prostok¹t";
				TeeConst.Units.TeeConst.TeeMsg_VertLine = "Linia pionowa";
				TeeConst.Units.TeeConst.TeeMsg_HorizLine = "Linia pozioma";
				TeeConst.Units.TeeConst.TeeMsg_Line = "Linia";
				TeeConst.Units.TeeConst.TeeMsg_Cube = "Szeœcian";
				TeeConst.Units.TeeConst.TeeMsg_DiagCross = "Diag.krzy¿";
				// Two temp-file messages with no placeholders, so neither inserts any path or
				// name.
				TeeConst.Units.TeeConst.TeeMsg_CanNotFindTempPath = "Nie mo¿na znaleŸæ folderu Temp";
				TeeConst.Units.TeeConst.TeeMsg_CanNotCreateTempChart = "Nie mo¿na utworzyæ pliku Temp";
				// One %d after "B³¹d MAPI:". A code of 5 prints as "B³¹d MAPI: 5".
				TeeConst.Units.TeeConst.TeeMsg_CanNotEmailChart = "Nie mo¿na wys³aæ wykresu TeeChart. B³¹d MAPI: %d";
				// The first %d is the index that was tried and the second is the highest valid
				// index.
				TeeConst.Units.TeeConst.TeeMsg_SeriesDelete = "Usuwanie serii: Indeks wartoœci %d poza przedzia³em (od 0 do %d).";
				// The '&' marks 'J', and the ellipsis is plain text.
				TeeConst.Units.TeeConst.TeeMsg_AskLanguage = "&Jêzyk...";
				// From here, TeeProCo fields are interleaved with TeeConst ones. Each statement's
				// class prefix decides which store it changes.
				TeeProCo.Units.TeeProCo.TeeMsg_GalleryPolar = "Biegunowy";
				TeeProCo.Units.TeeProCo.TeeMsg_GalleryCandle = "Gie³dowy";
				TeeProCo.Units.TeeProCo.TeeMsg_GalleryVolume = "Wolumen";
				TeeProCo.Units.TeeProCo.TeeMsg_GallerySurface = "Powierzchniowy";
				TeeProCo.Units.TeeProCo.TeeMsg_GalleryContour = "Konturowy";
				TeeProCo.Units.TeeProCo.TeeMsg_GalleryBezier = "Bezier";
				TeeProCo.Units.TeeProCo.TeeMsg_GalleryPoint3D = "Punktowy 3D";
				TeeProCo.Units.TeeProCo.TeeMsg_GalleryRadar = "Radarowy";
				TeeProCo.Units.TeeProCo.TeeMsg_GalleryDonut = "Pierœcieniowy";
				TeeProCo.Units.TeeProCo.TeeMsg_GalleryCursor = "Kursor";
				TeeProCo.Units.TeeProCo.TeeMsg_GalleryBar3D = "Kolumnowy 3D";
				// The hyphen is part of the text, and there is no placeholder.
				TeeProCo.Units.TeeProCo.TeeMsg_GalleryBigCandle = "Gie³dowy-wielki";
				// "\r" breaks this gallery caption onto two lines.
				TeeProCo.Units.TeeProCo.TeeMsg_GalleryLinePoint = "Punktowy\rz liniami";
				TeeProCo.Units.TeeProCo.TeeMsg_GalleryHistogram = "Histogram";
				TeeProCo.Units.TeeProCo.TeeMsg_GalleryWaterFall = "Wodospad";
				TeeProCo.Units.TeeProCo.TeeMsg_GalleryWindRose = "Ró¿a wiatrów";
				TeeProCo.Units.TeeProCo.TeeMsg_GalleryClock = "Zegarowy";
				TeeProCo.Units.TeeProCo.TeeMsg_GalleryColorGrid = "Siatka kolorów";
				TeeProCo.Units.TeeProCo.TeeMsg_GalleryBoxPlot = "Pude³kowy";
				TeeProCo.Units.TeeProCo.TeeMsg_GalleryHorizBoxPlot = "Pude³kowy poziomy";
				TeeProCo.Units.TeeProCo.TeeMsg_GalleryBarJoin = "Kolumnowy po³¹cz.";
				TeeProCo.Units.TeeProCo.TeeMsg_GallerySmith = "Smith";
				TeeProCo.Units.TeeProCo.TeeMsg_GalleryPyramid = "Piramida";
				TeeProCo.Units.TeeProCo.TeeMsg_GalleryMap = "Mapa";
				// The bounds 1 and 20 are literal text, not placeholders, so they do not track any
				// check elsewhere.
				TeeProCo.Units.TeeProCo.TeeMsg_PolyDegreeRange = "Stopieñ wielomianu musi byæ pomiêdzy 1 i 20";
				// One %d placeholder for the highest allowed index. The lower bound 1 is fixed
				// text.
				TeeProCo.Units.TeeProCo.TeeMsg_AnswerVectorIndex = "Indeks wektora odpowiedzi musi byæ pomiêdzy 1 i %d";
				TeeProCo.Units.TeeProCo.TeeMsg_FittingError = "Nie mo¿na przeprowadziæ dopasowania";
				// This second assignment replaces the one made earlier in this method, so this is
				// the text that remains.
				TeeProCo.Units.TeeProCo.TeeMsg_PeriodRange = "Okres musi byæ >= 0";
				// The bounds 0 and 1 are fixed text here, like the range in
				// TeeMsg_PolyDegreeRange.
				TeeProCo.Units.TeeProCo.TeeMsg_ExpAverageWeight = "Waga œredniej exp. musi byæ pomiêdzy 0 i 1";
				TeeProCo.Units.TeeProCo.TeeMsg_GalleryErrorBar = "S³upki b³êdu";
				TeeProCo.Units.TeeProCo.TeeMsg_GalleryError = "B³¹d";
				TeeProCo.Units.TeeProCo.TeeMsg_GalleryHighLow = "Wysoko-nisko";
				TeeProCo.Units.TeeProCo.TeeMsg_FunctionMomentum = "Pêd";
				TeeProCo.Units.TeeProCo.TeeMsg_FunctionMomentumDiv = "Pêd (div.)";
				// TeeMsg_FunctionExpAverage is the single-line form. TeeMsg_FunctionExpMovAve
				// below uses "\r" to split its text over two lines.
				TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpAverage = "Œrednia exp.";
				TeeProCo.Units.TeeProCo.TeeMsg_FunctionMovingAverage = "Œrednia ruchoma";
				// "\r" splits "Œrednia exp." from "ruchoma", so the caption has two lines.
				TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpMovAve = "Œrednia exp.\rruchoma";
				TeeProCo.Units.TeeProCo.TeeMsg_FunctionRSI = "R.S.I.";
				TeeProCo.Units.TeeProCo.TeeMsg_FunctionCurveFitting = "Krzywa dopasowana";
				TeeProCo.Units.TeeProCo.TeeMsg_FunctionTrend = "Trend";
				TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpTrend = "Trend exp.";
				TeeProCo.Units.TeeProCo.TeeMsg_FunctionLogTrend = "Trend log.";
				TeeProCo.Units.TeeProCo.TeeMsg_FunctionCumulative = "Kumulacja";
				TeeProCo.Units.TeeProCo.TeeMsg_FunctionStdDeviation = "Odchylenie std.";
				TeeProCo.Units.TeeProCo.TeeMsg_FunctionBollinger = "Bollinger";
				// "\r" breaks after "pierw.", which gives two lines. The abbreviation dots are
				// text.
				TeeProCo.Units.TeeProCo.TeeMsg_FunctionRMS = "Œredni pierw.\rkwadrat.";
				TeeProCo.Units.TeeProCo.TeeMsg_FunctionMACD = "MACD";
				TeeProCo.Units.TeeProCo.TeeMsg_FunctionStochastic = "Stochastyczny";
				TeeProCo.Units.TeeProCo.TeeMsg_FunctionADX = "ADX";
				TeeProCo.Units.TeeProCo.TeeMsg_FunctionCount = "Iloœæ";
				// Both captions end in "..." and have no '&'.
				TeeProCo.Units.TeeProCo.TeeMsg_LoadChart = "Otwórz TeeChart...";
				TeeProCo.Units.TeeProCo.TeeMsg_SaveChart = "Zapisz TeeChart...";
				TeeProCo.Units.TeeProCo.TeeMsg_TeeFiles = "Pliki TeeChart Pro";
				TeeProCo.Units.TeeProCo.TeeMsg_GallerySamples = "Inne";
				TeeProCo.Units.TeeProCo.TeeMsg_GalleryStats = "Stat.";
				// One %s at the end, after the colon.
				TeeProCo.Units.TeeProCo.TeeMsg_CannotFindEditor = "Nie mo¿na znaleŸæ formularza edytora serii: %s";
				// %d takes the error code and %s takes the URL, in that order.
				TeeConst.Units.TeeConst.TeeMsg_CannotLoadChartFromURL = "Kod b³êdu: %d ³adowanie wykresu z URL: %s";
				// This uses the same %d then %s order as TeeMsg_CannotLoadChartFromURL, so one
				// argument order fits both.
				TeeConst.Units.TeeConst.TeeMsg_CannotLoadSeriesDataFromURL = "Kod b³êdu: %d ³adowanie danych serii z URL: %s";
				TeeConst.Units.TeeConst.TeeMsg_Test = "Test...";
				TeeProCo.Units.TeeProCo.TeeMsg_ValuesDate = "Data";
				TeeProCo.Units.TeeProCo.TeeMsg_ValuesOpen = "Otwórz";
				TeeProCo.Units.TeeProCo.TeeMsg_ValuesHigh = "Wysoko";
				TeeProCo.Units.TeeProCo.TeeMsg_ValuesLow = "Nisko";
				TeeProCo.Units.TeeProCo.TeeMsg_ValuesClose = "Zamknij";
				TeeProCo.Units.TeeProCo.TeeMsg_ValuesOffset = "Przesuniêcie";
				TeeProCo.Units.TeeProCo.TeeMsg_ValuesStdError = "B³¹d std.";
				TeeProCo.Units.TeeProCo.TeeMsg_Grid3D = "Siatka 3D";
				TeeProCo.Units.TeeProCo.TeeMsg_LowBezierPoints = "Iloœæ punktów Beziera powinna byæ > 1";
				// These are the TeeCommanMsg fields of TeeProCo, which are separate from the
				// TeeMsg fields of the same name, such as TeeMsg_Edit.
				TeeProCo.Units.TeeProCo.TeeCommanMsg_Normal = "Normalny";
				TeeProCo.Units.TeeProCo.TeeCommanMsg_Edit = "Edytuj";
				TeeProCo.Units.TeeProCo.TeeCommanMsg_Print = "Drukuj";
				TeeProCo.Units.TeeProCo.TeeCommanMsg_Copy = "Kopiuj";
				TeeProCo.Units.TeeProCo.TeeCommanMsg_Save = "Zapisz";
				TeeProCo.Units.TeeProCo.TeeCommanMsg_3D = "3D";
				// Two %d placeholders, rotation first and elevation second. The degree signs are
				// literal.
				TeeProCo.Units.TeeProCo.TeeCommanMsg_Rotating = "Obrót: %d° Podniesienie: %d°";
				// Rotate, Move, Zoom and Depth each have a plain caption next to a status text
				// that carries %d placeholders.
				TeeProCo.Units.TeeProCo.TeeCommanMsg_Rotate = "Obróæ";
				// Two %d placeholders, for horizontal and vertical offset in that order.
				TeeProCo.Units.TeeProCo.TeeCommanMsg_Moving = "Przesun. poz.: %d Przesun. pion.: %d";
				TeeProCo.Units.TeeProCo.TeeCommanMsg_Move = "Przesuñ";
				// "%%" prints one literal percent sign after the number.
				TeeProCo.Units.TeeProCo.TeeCommanMsg_Zooming = "Powiêkszenie: %d %%";
				TeeProCo.Units.TeeProCo.TeeCommanMsg_Zoom = "Powiêkszenie";
				// One %d, then "%%". With 15 this prints "3D: 15 %", the same layout as
				// TeeCommanMsg_Zooming.
				TeeProCo.Units.TeeProCo.TeeCommanMsg_Depthing = "3D: %d %%";
				TeeProCo.Units.TeeProCo.TeeCommanMsg_Depth = "G³êbok.";
				TeeProCo.Units.TeeProCo.TeeCommanMsg_Chart = "Wykres";
				TeeProCo.Units.TeeProCo.TeeCommanMsg_Panel = "Panel";
				// The four Label texts share the "Ci¹gnij %s aby" frame, with one %s each, and
				// differ only in the ending.
				TeeProCo.Units.TeeProCo.TeeCommanMsg_RotateLabel = "Ci¹gnij %s aby obróciæ";
				TeeProCo.Units.TeeProCo.TeeCommanMsg_MoveLabel = "Ci¹gnij %s aby przesun¹æ";
				TeeProCo.Units.TeeProCo.TeeCommanMsg_ZoomLabel = "Ci¹gnij %s aby powiêkszyæ";
				TeeProCo.Units.TeeProCo.TeeCommanMsg_DepthLabel = "Ci¹gnij %s aby zmieniæ g³êbokoœæ 3D";
				// This text holds no placeholder, unlike the four Label texts above it.
				TeeProCo.Units.TeeProCo.TeeCommanMsg_NormalLabel = "Ci¹gnij lewym przyciskiem aby powiêkszyæ, prawym by przesun¹æ";
				TeeProCo.Units.TeeProCo.TeeCommanMsg_NormalPieLabel = "Ci¹gnij odpowiedni wycinek ko³a aby go wysun¹æ";
				// The first %d is the slice, and the second is the amount it is moved out. "%%"
				// prints a literal '%'.
				TeeProCo.Units.TeeProCo.TeeCommanMsg_PieExploding = "Wycinek: %d Wysuniêty: %d %%";
				// The bound 4 is fixed text.
				TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceLess = "Liczba punktów musi byæ >= 4";
				TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceAllColinear = "Wszystkie wspó³liniowe punkty danych";
				TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceSimilar = "Podobne punkty XYZ. Nie mo¿na wyliczyæ trójk¹tów.";
				// "\r" splits after the abbreviation "Powierzch.".
				TeeProCo.Units.TeeProCo.TeeMsg_GalleryTriSurface = "Powierzch.\rz trójk¹tów";
				TeeProCo.Units.TeeProCo.TeeMsg_AllSeries = "Wszystkie serie";
				// This write runs after the earlier one in this method. Changing only the earlier
				// text would therefore have no effect on the final value.
				TeeProCo.Units.TeeProCo.TeeMsg_Edit = "Edytuj";
				TeeProCo.Units.TeeProCo.TeeMsg_GalleryFinancial = "Finansowe";
				// Same text "Kursor" as TeeMsg_GalleryCursor, but the fields are separate.
				TeeProCo.Units.TeeProCo.TeeMsg_CursorTool = "Kursor";
				TeeProCo.Units.TeeProCo.TeeMsg_DragMarksTool = "Ci¹gnij znaczniki";
				TeeProCo.Units.TeeProCo.TeeMsg_AxisArrowTool = "Strza³ki osi";
				TeeProCo.Units.TeeProCo.TeeMsg_DrawLineTool = "Rysuj linie";
				TeeProCo.Units.TeeProCo.TeeMsg_NearestTool = "Najbli¿szy punkt";
				TeeProCo.Units.TeeProCo.TeeMsg_ColorBandTool = "Kolorowe pasmo";
				TeeProCo.Units.TeeProCo.TeeMsg_ColorLineTool = "Kolorowa linia";
				TeeProCo.Units.TeeProCo.TeeMsg_RotateTool = "Obrót";
				TeeProCo.Units.TeeProCo.TeeMsg_ImageTool = "Obraz";
				TeeProCo.Units.TeeProCo.TeeMsg_MarksTipTool = "Dymki ze znacznikiem";
				TeeProCo.Units.TeeProCo.TeeMsg_CantDeleteAncestor = "Nie mo¿na usun¹æ poprzednika";
				TeeProCo.Units.TeeProCo.TeeMsg_Load = "Wczytywanie...";
				// A TeeConst field written among TeeProCo ones. Its position in the method has no
				// effect on other fields.
				TeeConst.Units.TeeConst.TeeMsg_NoSeriesSelected = "Nie wybrano ¿adnej serii";
				// Action texts come in pairs: the caption carries one '&' and the Hint carries
				// none.
				TeeProCo.Units.TeeProCo.TeeMsg_CategoryChartActions = "Wykres";
				TeeProCo.Units.TeeProCo.TeeMsg_CategorySeriesActions = "Serie wykresu";
				// In "&3D" the accelerator is the digit '3'.
				TeeProCo.Units.TeeProCo.TeeMsg_Action3D = "&3D";
				TeeProCo.Units.TeeProCo.TeeMsg_Action3DHint = "Prze³¹cz 2D / 3D";
				TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesActive = "&Aktywne";
				TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesActiveHint = "Poka¿/Ukryj serie";
				TeeProCo.Units.TeeProCo.TeeMsg_ActionEditHint = "Edytuj wykres";
				// This caption ends in "...", as do TeeMsg_ActionPrint and TeeMsg_ActionSave. The
				// other action captions in this group do not.
				TeeProCo.Units.TeeProCo.TeeMsg_ActionEdit = "&Edytuj...";
				TeeProCo.Units.TeeProCo.TeeMsg_ActionCopyHint = "Kopiuj do schowka";
				TeeProCo.Units.TeeProCo.TeeMsg_ActionCopy = "&Kopiuj";
				TeeProCo.Units.TeeProCo.TeeMsg_ActionPrintHint = "Podgl¹d wydruku";
				TeeProCo.Units.TeeProCo.TeeMsg_ActionPrint = "&Drukuj...";
				TeeProCo.Units.TeeProCo.TeeMsg_ActionAxesHint = "Poka¿/Ukryj osie";
				TeeProCo.Units.TeeProCo.TeeMsg_ActionAxes = "&Osie";
				TeeProCo.Units.TeeProCo.TeeMsg_ActionGridsHint = "Poka¿/Ukryj siatkê";
				TeeProCo.Units.TeeProCo.TeeMsg_ActionGrids = "&Siatka";
				TeeProCo.Units.TeeProCo.TeeMsg_ActionLegendHint = "Poka¿/Ukryj legendê";
				TeeProCo.Units.TeeProCo.TeeMsg_ActionLegend = "&Legenda";
				TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesEditHint = "Edytuj serie";
				TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesMarksHint = "Poka¿/Ukryj znaczniki serii";
				TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesMarks = "&Znaczniki";
				TeeProCo.Units.TeeProCo.TeeMsg_ActionSaveHint = "Zapisz wykres";
				TeeProCo.Units.TeeProCo.TeeMsg_ActionSave = "&Zapisz...";
				TeeProCo.Units.TeeProCo.TeeMsg_CandleBar = "S³upek";
				TeeProCo.Units.TeeProCo.TeeMsg_CandleNoOpen = "Bez otwarcia";
				TeeProCo.Units.TeeProCo.TeeMsg_CandleNoClose = "Bez zamkniêcia";
				// This is the later of the two identical TeeMsg_NoLines writes, so its text is the
				// one left after the method returns.
				TeeConst.Units.TeeConst.TeeMsg_NoLines = "Bez linii";
				TeeProCo.Units.TeeProCo.TeeMsg_NoHigh = "Bez wysoko";
				TeeProCo.Units.TeeProCo.TeeMsg_NoLow = "Bez nisko";
				TeeProCo.Units.TeeProCo.TeeMsg_ColorRange = "Gama kolorów";
				TeeProCo.Units.TeeProCo.TeeMsg_WireFrame = "Szkielet druc.";
				TeeProCo.Units.TeeProCo.TeeMsg_DotFrame = "Szkielet punkt.";
				TeeProCo.Units.TeeProCo.TeeMsg_Positions = "Poziomy";
				TeeProCo.Units.TeeProCo.TeeMsg_NoGrid = "Bez siatki";
				TeeProCo.Units.TeeProCo.TeeMsg_NoPoint = "Bez punktu";
				// TeeProCo.TeeMsg_NoLine is a different field from TeeConst.TeeMsg_NoLines, though
				// both get "Bez linii".
				TeeProCo.Units.TeeProCo.TeeMsg_NoLine = "Bez linii";
				TeeProCo.Units.TeeProCo.TeeMsg_Labels = "Etykiety";
				TeeProCo.Units.TeeProCo.TeeMsg_NoCircle = "Bez obrysu";
				TeeProCo.Units.TeeProCo.TeeMsg_Lines = "Linie";
				TeeProCo.Units.TeeProCo.TeeMsg_Border = "KrawêdŸ";
				TeeProCo.Units.TeeProCo.TeeMsg_SmithResistance = "Opór(Smith)";
				TeeProCo.Units.TeeProCo.TeeMsg_SmithReactance = "Opór bierny";
				TeeProCo.Units.TeeProCo.TeeMsg_Column = "Kolumna";
				TeeProCo.Units.TeeProCo.TeeMsg_Separator = "Separator";
				// The trailing space separates this word from whatever follows it.
				TeeProCo.Units.TeeProCo.TeeMsg_FunnelSegment = "Segment ";
				TeeProCo.Units.TeeProCo.TeeMsg_FunnelSeries = "Lejkowy";
				// This is a format pattern and is kept unchanged for that reason.
				TeeProCo.Units.TeeProCo.TeeMsg_FunnelPercent = "0.00 %";
				TeeProCo.Units.TeeProCo.TeeMsg_FunnelExceed = "przekroczony limit";
				// The leading space separates this text from what precedes it, so it must be kept.
				TeeProCo.Units.TeeProCo.TeeMsg_FunnelWithin = " wewn¹trz limitu";
				// Same leading space as TeeMsg_FunnelWithin.
				TeeProCo.Units.TeeProCo.TeeMsg_FunnelBelow = " poni¿ej limitu";
				TeeProCo.Units.TeeProCo.TeeMsg_CalendarSeries = "Kalendarz";
				TeeProCo.Units.TeeProCo.TeeMsg_DeltaPointSeries = "Punkt delta";
				TeeProCo.Units.TeeProCo.TeeMsg_ImagePointSeries = "Punkt z obrazkiem";
				// "\r" puts "z obrazem" on a second line.
				TeeProCo.Units.TeeProCo.TeeMsg_ImageBarSeries = "Kolumnowy\rz obrazem";
				TeeProCo.Units.TeeProCo.TeeMsg_SeriesTextFieldZero = "Tekst serii: Indeks pola powinien byæ wiêkszy ni¿ zero.";
				TeeProCo.Units.TeeProCo.TeeMsg_Origin = "Pocz¹tek";
				TeeProCo.Units.TeeProCo.TeeMsg_Transparency = "Przezroczysty";
				TeeProCo.Units.TeeProCo.TeeMsg_Box = "Pude³ko";
				TeeProCo.Units.TeeProCo.TeeMsg_ExtrOut = "Ekstrema";
				TeeProCo.Units.TeeProCo.TeeMsg_MildOut = "Wart. odstaj.";
				TeeProCo.Units.TeeProCo.TeeMsg_PageNumber = "Numer strony";
				// Each export caption here has one '&'. Each Filter next to it is a single
				// description|pattern pair with one bar.
				TeeConst.Units.TeeConst.TeeMsg_AsJPEG = "jako &JPEG";
				TeeConst.Units.TeeConst.TeeMsg_JPEGFilter = "Pliki JPEG (*.jpg)|*.jpg";
				TeeConst.Units.TeeConst.TeeMsg_AsGIF = "jako &GIF";
				TeeConst.Units.TeeConst.TeeMsg_GIFFilter = "Pliki GIF (*.gif)|*.gif";
				TeeConst.Units.TeeConst.TeeMsg_AsPNG = "jako &PNG";
				TeeConst.Units.TeeConst.TeeMsg_PNGFilter = "Pliki PNG (*.png)|*.png";
				// The '&' marks 'X', after "PC".
				TeeConst.Units.TeeConst.TeeMsg_AsPCX = "jako PC&X";
				TeeConst.Units.TeeConst.TeeMsg_PCXFilter = "Pliki PCX (*.pcx)|*.pcx";
				TeeConst.Units.TeeConst.TeeMsg_Property = "W³aœciwoœci";
				TeeConst.Units.TeeConst.TeeMsg_Value = "Wartoœæ";
				TeeConst.Units.TeeConst.TeeMsg_Yes = "Tak";
				TeeConst.Units.TeeConst.TeeMsg_No = "Nie";
				TeeConst.Units.TeeConst.TeeMsg_Image = "(obrazek)";
				// Same text as the DRAG POINT value in the caption table, but the two stores are
				// set independently.
				TeeProCo.Units.TeeProCo.TeeMsg_DragPoint = "Ci¹gnij punkt";
				// Kept in English.
				TeeProCo.Units.TeeProCo.TeeMsg_OpportunityValues = "OpportunityValues";
				TeeProCo.Units.TeeProCo.TeeMsg_QuoteValues = "QuoteValues";
				// Contains no '%', so it prints as written. The parentheses and '=' are plain
				// text.
				TeeConst.Units.TeeConst.TeeMsg_FunctionCustom = "y = f(x)";
				TeeConst.Units.TeeConst.TeeMsg_AsPDF = "jako &PDF";
				TeeConst.Units.TeeConst.TeeMsg_PDFFilter = "Pliki PDF (*.pdf)|*.pdf";
				// There is no '&' here, unlike the other "jako" captions, so this one has no
				// accelerator.
				TeeConst.Units.TeeConst.TeeMsg_AsPS = "jako PostScript";
				// The pattern half is "*.eps". Only the description before the bar is translated.
				TeeConst.Units.TeeConst.TeeMsg_PSFilter = "Pliki PostScript (*.eps)|*.eps";
				// "\r" moves "horyzontalny" to a second line.
				TeeConst.Units.TeeConst.TeeMsg_GalleryHorizArea = "Warstwowy\rhoryzontalny";
				// Same text as the SELF STACK value in the caption table, kept in a separate
				// store.
				TeeConst.Units.TeeConst.TeeMsg_SelfStack = "Zsumowany";
				TeeConst.Units.TeeConst.TeeMsg_DarkPen = "Ciemna krawêdŸ";
				TeeConst.Units.TeeConst.TeeMsg_SelectFolder = "Wybierz folder bazy danych";
				// The '&' marks 'A' here and 'P' in TeeMsg_ADOConnection, and both captions end
				// with a colon.
				TeeConst.Units.TeeConst.TeeMsg_BDEAlias = "&Alias:";
				TeeConst.Units.TeeConst.TeeMsg_ADOConnection = "&Po³¹czenie:";
				TeeProCo.Units.TeeProCo.TeeMsg_FunctionSmooth = "Wyg³adzanie";
				TeeProCo.Units.TeeProCo.TeeMsg_FunctionCross = "Punkty krzy¿a";
				TeeProCo.Units.TeeProCo.TeeMsg_GridTranspose = "Transpozycja siatki 3D";
				TeeProCo.Units.TeeProCo.TeeMsg_FunctionCompress = "Kompresja";
				TeeProCo.Units.TeeProCo.TeeMsg_ExtraLegendTool = "Extra legenda";
				// Four function captions each use "\r" once, so each is shown on two lines, with
				// the parenthesized abbreviation on the second line.
				TeeProCo.Units.TeeProCo.TeeMsg_FunctionCLV = "Zamkniêcie miejsce\rwartoœæ (CLV)";
				TeeProCo.Units.TeeProCo.TeeMsg_FunctionOBV = "Balans\rwolumen (OBV)";
				TeeProCo.Units.TeeProCo.TeeMsg_FunctionCCI = "Towar\rindeks kana³u (CCI)";
				TeeProCo.Units.TeeProCo.TeeMsg_FunctionPVO = "Wolumen\roscylator (PVO)";
				TeeProCo.Units.TeeProCo.TeeMsg_SeriesAnimTool = "Animacja serii";
				TeeProCo.Units.TeeProCo.TeeMsg_GalleryPointFigure = "Punkty i liczby";
				TeeProCo.Units.TeeProCo.TeeMsg_Up = "Góra";
				TeeProCo.Units.TeeProCo.TeeMsg_Down = "Dó³";
				TeeProCo.Units.TeeProCo.TeeMsg_GanttTool = "Ci¹gnij Gantt";
				TeeProCo.Units.TeeProCo.TeeMsg_XMLFile = "Plik XML";
				TeeProCo.Units.TeeProCo.TeeMsg_GridBandTool = "Pasmo siatki";
				TeeProCo.Units.TeeProCo.TeeMsg_FunctionPerf = "Wykonanie";
				TeeProCo.Units.TeeProCo.TeeMsg_GalleryGauge = "WskaŸnik";
				TeeProCo.Units.TeeProCo.TeeMsg_GalleryGauges = "WskaŸniki";
				TeeProCo.Units.TeeProCo.TeeMsg_ValuesVectorEndZ = "KoniecZ";
				TeeProCo.Units.TeeProCo.TeeMsg_GalleryVector3D = "Wektor 3D";
				TeeProCo.Units.TeeProCo.TeeMsg_Gallery3D = "3D";
				TeeProCo.Units.TeeProCo.TeeMsg_GalleryTower = "Wie¿a";
				TeeProCo.Units.TeeProCo.TeeMsg_SingleColor = "Jeden kolor";
				TeeProCo.Units.TeeProCo.TeeMsg_Cover = "Pokrywa i dno";
				TeeProCo.Units.TeeProCo.TeeMsg_Cone = "Sto¿ek";
				TeeProCo.Units.TeeProCo.TeeMsg_PieTool = "Wycinki ko³a";
				TeeProCo.Units.TeeProCo.TeeMsg_Stop = "Stop";
				TeeProCo.Units.TeeProCo.TeeMsg_Execute = "Wykonaj !";
				// Same text as the THEMES caption value, held in a separate store.
				TeeProCo.Units.TeeProCo.TeeMsg_Themes = "Tematy";
				TeeProCo.Units.TeeProCo.TeeMsg_LightTool = "Oœwietlenie 2D";
				TeeProCo.Units.TeeProCo.TeeMsg_Current = "Aktualny";
				TeeProCo.Units.TeeProCo.TeeMsg_FunctionCorrelation = "Korelacja";
				TeeProCo.Units.TeeProCo.TeeMsg_FunctionVariance = "Wariancja";
				TeeProCo.Units.TeeProCo.TeeMsg_GalleryBubble3D = "B¹belki 3D";
				TeeProCo.Units.TeeProCo.TeeMsg_GalleryHorizHistogram = "Histogram\rhoryzontalny";
				TeeProCo.Units.TeeProCo.TeeMsg_FunctionPerimeter = "Obwód";
				TeeProCo.Units.TeeProCo.TeeMsg_SurfaceNearestTool = "Najbli¿szy na powierzchni";
				TeeProCo.Units.TeeProCo.TeeMsg_AxisScrollTool = "Przesuwanie osi";
				TeeProCo.Units.TeeProCo.TeeMsg_RectangleTool = "Prostok¹t";
				// The hyphen is kept before "\r", so the first line ends in "Biegunowo-".
				TeeProCo.Units.TeeProCo.TeeMsg_GalleryPolarBar = "Biegunowo-\rkolumnowy";
				TeeProCo.Units.TeeProCo.TeeMsg_AsWapBitmap = "Bitmapa WAP";
				// One description|pattern pair with one bar, for *.wbmp.
				TeeProCo.Units.TeeProCo.TeeMsg_WapBMPFilter = "Bitmapy WAP (*.wbmp)|*.wbmp";
				TeeProCo.Units.TeeProCo.TeeMsg_ClipSeries = "Obciêcie serii";
				TeeProCo.Units.TeeProCo.TeeMsg_SeriesBandTool = "Pasmo serii";
				TeeProCo.Units.TeeProCo.TeeMsg_ThemeFacts = "Fakty";
				TeeProCo.Units.TeeProCo.TeeMsg_FunctionDownSampling = "Kompresja próbkowania";
				// A TeeConst field set among TeeProCo ones. "Kontur" matches the OUTLINE value in
				// the caption table.
				TeeConst.Units.TeeConst.TeeMsg_Outline = "Kontur";
				TeeProCo.Units.TeeProCo.TeeMsg_AnnotationTool = "Adnotacja";
				// The '&' marks 'V', and the parentheses are text.
				TeeConst.Units.TeeConst.TeeMsg_AsVML = "jako &VML (HTM)";
				// One description|pattern pair, and the pattern is *.htm.
				TeeConst.Units.TeeConst.TeeMsg_VMLFilter = "Pliki VML (*.htm)|*.htm";
				// This is a size stored as a string, so it must stay numeric text.
				TeeConst.Units.TeeConst.TeeMsg_DefaultEditorSize = "410";
				// The word is kept as is, like the GRADIENT value in the caption table.
				TeeConst.Units.TeeConst.TeeMsg_Gradient = "Gradient";
				// The '&' marks 'O', and the ellipsis is text.
				TeeConst.Units.TeeConst.TeeMsg_Options = "&Opcje...";
				TeeConst.Units.TeeConst.TeeMsg_TeeChartWizard = "Kreator TeeChart";
				// Same text as the TEXT FILE value in the caption table.
				TeeConst.Units.TeeConst.TeeMsg_TextFile = "Plik tekstowy";
				// "2D" is also the value of the 2D entry in the caption table.
				TeeConst.Units.TeeConst.TeeMsg_View2D = "2D";
				// One %s before " ?". This is the last write in the method, so nothing here
				// overrides it.
				TeeConst.Units.TeeConst.TeeMsg_WantToSave = "Czy chcesz zapisaæ %s ?";
			}
			
			/// <summary>
			/// Builds the caption table only while the field is null. Later calls are no-ops until
			/// Finalization clears the field, after which a call builds a new list. The keys are
			/// upper-case English captions and the values are their Polish texts.
			/// </summary>
			public static void TeeCreatePolish()
			{
				// This null check is the only guard against building the table twice. Setting the
				// field to null from elsewhere without freeing the list leaves the old list
				// orphaned.
				if (TeePolishLanguage == null)
				{
					// The table is built in two assignments to Text. The second reads Text back
					// and appends to it. Every line read back ends in a line break, so the
					// appended block starts on its own line, but the first block is split into
					// lines a second time. Each line is a "KEY=Value" pair and splits at its first
					// '='. For example, "NEXT >= Dalej >" gets the key "NEXT >" and a value that
					// starts with a space. A new TStringList is unsorted, so entries stay in the
					// order written and repeated keys such as "DEFAULT" and "EDIT COLOR" are all
					// kept. Which of them a lookup returns depends on how the list is searched.
					TeePolishLanguage = new TStringList();
					// Setting Text replaces whatever the list held, and the list is new here, so
					// after this statement it holds exactly the entries of this first block. Keys
					// keep their punctuation and spacing as part of the key, for example "% BAR
					// WIDTH", "MARGINS (%)" and "< BACK". Some values equal their keys, such as
					// "OK=OK" and "X=X", and they are still entries of their own.
					TeePolishLanguage.Text = 
						"GRADIENT EDITOR=Edytor gradientu\r"+
						"GRADIENT=Gradient\r"+
						"DIRECTION=Kierunek\r"+
						"VISIBLE=Poka¿\r"+
						"TOP BOTTOM=Z góry na dó³\r"+
						"BOTTOM TOP=Z do³u do góry\r"+
						"LEFT RIGHT=Z lewiej na prawo\r"+
						"RIGHT LEFT=Z prawej na lewo\r"+
						"FROM CENTER=Od œrodka\r"+
						"FROM TOP LEFT=Z górnego-lewego rogu\r"+
						"FROM BOTTOM LEFT=Z dolnego-lewego rogu\r"+
						"OK=OK\r"+
						"CANCEL=Anuluj\r"+
						"COLORS=Kolory\r"+
						"START=Pocz¹tek\r"+
						"MIDDLE=Œrodek\r"+
						"END=Koniec\r"+
						"SWAP=Zamieñ\r"+
						"NO MIDDLE=Bez œrodka\r"+
						"TEEFONT EDITOR=Edytor czcionki\r"+
						"INTER-CHAR SPACING=Odstêp miêdzyznakowy\r"+
						"FONT=Czcionka\r"+
						"SHADOW=Cieñ\r"+
						"HORIZ. SIZE=Rozmiar poziomy\r"+
						"VERT. SIZE=Rozmiar pionowy\r"+
						"COLOR=Kolor\r"+
						"OUTLINE=Kontur\r"+
						"OPTIONS=Opcje\r"+
						"FORMAT=Format\r"+
						"TEXT=Tekst\r"+
						"POSITION=Pozycja\r"+
						"LEFT=Lewo\r"+
						"TOP=Góra\r"+
						"AUTO=Automatycz.\r"+
						"CUSTOM=U¿ytkownika\r"+
						"LEFT TOP=Lewy górny\r"+
						"LEFT BOTTOM=Lewy dolny\r"+
						"RIGHT TOP=Prawy górny\r"+
						"RIGHT BOTTOM=Prawy dolny\r"+
						"MULTIPLE AREAS=Wiele powierzchni\r"+
						"NONE=Brak\r"+
						"STACKED=Skumulowany\r"+
						"STACKED 100%=Skumulowany 100%\r"+
						"AREA=Powierzchnia\r"+
						"PATTERN=Wzór\r"+
						"STAIRS=Schody\r"+
						"SOLID=Pe³ny\r"+
						"CLEAR=Pusty\r"+
						"HORIZONTAL=W poziomie\r"+
						"VERTICAL=W pionie\r"+
						"DIAGONAL=Ukoœny\r"+
						"B.DIAGONAL=Ukoœny odw.\r"+
						"CROSS=Krzy¿\r"+
						"DIAG.CROSS=Ukoœny krzy¿\r"+
						"AREA LINES=Linie punktów\r"+
						"BORDER=KrawêdŸ\r"+
						"INVERTED=Odwrócony\r"+
						"COLOR EACH=Koloruj ka¿dy\r"+
						"ORIGIN=Pocz¹tek\r"+
						"USE ORIGIN=U¿yj pocz¹tku\r"+
						"WIDTH=Szerokoœæ\r"+
						"HEIGHT=Wysokoœæ\r"+
						"AXIS=Oœ\r"+
						"LENGTH=D³ugoœæ\r"+
						"SCROLL=Przesuwanie\r"+
						"BOTH=Oba\r"+
						"AXIS INCREMENT=Przyrost osi\r"+
						"INCREMENT=Przyrost\r"+
						"STANDARD=Standard\r"+
						"ONE MILLISECOND=Jedna milisekunda\r"+
						"ONE SECOND=Jedna sekunda\r"+
						"FIVE SECONDS=Piêæ sekund\r"+
						"TEN SECONDS=Dziesiêæ sekund\r"+
						"FIFTEEN SECONDS=Piêtnaœcie sekund\r"+
						"THIRTY SECONDS=Trzydzieœci sekund\r"+
						"ONE MINUTE=Jedna minuta\r"+
						"FIVE MINUTES=Piêæ minut\r"+
						"TEN MINUTES=Dziesêæ minut\r"+
						"FIFTEEN MINUTES=Piêtnaœcie minut\r"+
						"THIRTY MINUTES=Trzydzieœci minut\r"+
						"ONE HOUR=Jedna godzina\r"+
						"TWO HOURS=Dwie godziny\r"+
						"SIX HOURS=Szeœæ godzina\r"+
						"TWELVE HOURS=Dwanaœcie godzin\r"+
						"ONE DAY=Jeden dzieñ\r"+
						"TWO DAYS=Dwa dni\r"+
						"THREE DAYS=Trzy dni\r"+
						"ONE WEEK=Jeden tydzieñ\r"+
						"HALF MONTH=Pó³ miesi¹ca\r"+
						"ONE MONTH=Jeden miesi¹c\r"+
						"TWO MONTHS=Dwa miesi¹ce\r"+
						"THREE MONTHS=Trzy miesi¹ce\r"+
						"FOUR MONTHS=Cztery miesi¹ce\r"+
						"SIX MONTHS=Szeœæ miesiêcy\r"+
						"ONE YEAR=Jeden rok\r"+
						"EXACT DATE TIME=Dok³adna data/czas\r"+
						"AXIS MAXIMUM AND MINIMUM=Maksimum i minimum osi\r"+
						"VALUE=Wartoœæ\r"+
						"TIME=Czas\r"+
						"LEFT AXIS=Oœ lewa\r"+
						"RIGHT AXIS=Oœ prawa\r"+
						"TOP AXIS=Oœ górna\r"+
						"BOTTOM AXIS=Oœ dolna\r"+
						"% BAR WIDTH=Szerokoœæ %\r"+
						"STYLE=Styl\r"+
						"% BAR OFFSET=Przesuniêcie %\r"+
						"RECTANGLE=Prostok¹t\r"+
						"PYRAMID=Piramida\r"+
						"INVERT. PYRAMID=Odwrócona piramida\r"+
						"CYLINDER=Cylinder\r"+
						"ELLIPSE=Elipsa\r"+
						"ARROW=Strza³ka\r"+
						"RECT. GRADIENT=Prostok¹t z gradientem\r"+
						"CONE=Sto¿ek\r"+
						"DARK BAR 3D SIDES=Ciemne boki kolumny 3D\r"+
						"BAR SIDE MARGINS=Boczne marginesy kolumny\r"+
						"AUTO MARK POSITION=Autom. pozycja znacznika\r"+
						"JOIN=Po³¹cz\r"+
						"DATASET=Zbiór danych\r"+
						"APPLY=Zastosuj\r"+
						"SOURCE=\u008Fród³o\r"+
						"MONOCHROME=Monochromatyczny\r"+
						"DEFAULT=Domyœlnie\r"+
						"2 (1 BIT)=2 (1 bit)\r"+
						"16 (4 BIT)=16 (4 bit)\r"+
						"256 (8 BIT)=256 (8 bit)\r"+
						"32768 (15 BIT)=32768 (15 bit)\r"+
						"65536 (16 BIT)=65536 (16 bit)\r"+
						"16M (24 BIT)=16M (24 bit)\r"+
						"16M (32 BIT)=16M (32 bit)\r"+
						"MEDIAN=Mediana\r"+
						"WHISKER=W¹sy\r"+
						"PATTERN COLOR EDITOR=Edytor koloru wzoru\r"+
						"IMAGE=Obraz\r"+
						"BACK DIAGONAL=Ukoœny odwrotny\r"+
						"DIAGONAL CROSS=Siatka ukoœna\r"+
						"FILL 80%=Wype³nienie 80%\r"+
						"FILL 60%=Wype³nienie 60%\r"+
						"FILL 40%=Wype³nienie 40%\r"+
						"FILL 20%=Wype³nienie 20%\r"+
						"FILL 10%=Wype³nienie 10%\r"+
						"ZIG ZAG=Zygzak\r"+
						"VERTICAL SMALL=Pionowy drobny\r"+
						"HORIZ. SMALL=Poziomy drobny\r"+
						"DIAG. SMALL=Ukoœny drobny\r"+
						"BACK DIAG. SMALL=Ukoœny odwr. drobny\r"+
						"CROSS SMALL=Drobna siatka\r"+
						"DIAG. CROSS SMALL=Drobna siatka ukoœna\r"+
						"DAYS=Dni\r"+
						"WEEKDAYS=Dni tygodnia\r"+
						"TODAY=Dziœ\r"+
						"SUNDAY=Niedziela\r"+
						"TRAILING=Dni poœrednie\r"+
						"MONTHS=Miesi¹ce\r"+
						"LINES=Linie\r"+
						"SHOW WEEKDAYS=Dni tygodnia\r"+
						"UPPERCASE=Du¿e litery\r"+
						"TRAILING DAYS=Dni poœrednie\r"+
						"SHOW TODAY=Poka¿ dzisiaj\r"+
						"SHOW MONTHS=Poka¿ miesi¹ce\r"+
						"CANDLE WIDTH=Szerokoœæ s³upka\r"+
						"STICK=Sztyft\r"+
						"BAR=Kolumna\r"+
						"OPEN CLOSE=Otwar.-zamkn.\r"+
						"UP CLOSE=Góra zamkniêcia\r"+
						"DOWN CLOSE=Dó³ zamkniêcia\r"+
						"SHOW OPEN=Poka¿ otwarcie\r"+
						"SHOW CLOSE=Poka¿ zamkniêcie\r"+
						"DRAW 3D=3D\r"+
						"DARK 3D=Ciemny bok 3D\r"+
						"EDITING=Edycja\r"+
						"CHART=Wykres\r"+
						"SERIES=Serie\r"+
						"DATA=Dane\r"+
						"TOOLS=Narzêdzia\r"+
						"EXPORT=Eksport\r"+
						"PRINT=Drukowanie\r"+
						"GENERAL=Ogólne\r"+
						"TITLES=Tytu³\r"+
						"LEGEND=Legenda\r"+
						"PANEL=Panel\r"+
						"PAGING=Strona\r"+
						"WALLS=Œciana\r"+
						"3D=3D\r"+
						"ADD=Dodaj\r"+
						"DELETE=Usuñ\r"+
						"TITLE=Tytu³\r"+
						"CLONE=Powiel\r"+
						"CHANGE=Zmieñ\r"+
						"HELP=Pomoc\r"+
						"CLOSE=Zamknij\r"+
						"TEECHART PRINT PREVIEW=Podgl¹d wydruku TeeChart\r"+
						"PRINTER=Drukarka\r"+
						"SETUP=Ustawienia\r"+
						"ORIENTATION=Orientacja\r"+
						"PORTRAIT=Pionowo\r"+
						"LANDSCAPE=Poziomo\r"+
						"MARGINS (%)=Marginesy (%)\r"+
						"DETAIL=Szczegó³y\r"+
						"MORE=Wiêcej\r"+
						"NORMAL=Normalnie\r"+
						"RESET MARGINS=Resetuj marginesy\r"+
						"VIEW MARGINS=Poka¿ marginesy\r"+
						"PROPORTIONAL=Proporcjonalnie\r"+
						"CIRCLE=Ko³o\r"+
						"VERTICAL LINE=Linia pionowa\r"+
						"HORIZ. LINE=Linia pozioma\r"+
						"TRIANGLE=Trókat\r"+
						"INVERT. TRIANGLE=Odwrócony trók¹t\r"+
						"LINE=Linia\r"+
						"DIAMOND=Diament\r"+
						"CUBE=Szeœcian\r"+
						"STAR=Gwiazda\r"+
						"TRANSPARENT=Przezroczysty\r"+
						"HORIZ. ALIGNMENT=Po³o¿enie poziome\r"+
						"CENTER=Œrodek\r"+
						"RIGHT=Prawo\r"+
						"ROUND RECTANGLE=Zaokr¹glony prostok¹t\r"+
						"ALIGNMENT=P³o¿enie\r"+
						"BOTTOM=Dó³\r"+
						"UNITS=Jednostki\r"+
						"PIXELS=Piksele\r"+
						"AXIS ORIGIN=Pocz¹tek osi\r"+
						"ROTATION=Obrót\r"+
						"CIRCLED=Okr¹g³y\r"+
						"3 DIMENSIONS=3D\r"+
						"RADIUS=Promieñ\r"+
						"ANGLE INCREMENT=Przyrost k¹ta\r"+
						"RADIUS INCREMENT=Przyrost promienia\r"+
						"CLOSE CIRCLE=Zamknij ko³o\r"+
						"PEN=Piórko\r"+
						"LABELS=Etykiety\r"+
						"ROTATED=Obrócone\r"+
						"CLOCKWISE=Z ruchem wskaz.\r"+
						"INSIDE=Wewn¹trz\r"+
						"ROMAN=Rzymskie\r"+
						"HOURS=Godziny\r"+
						"MINUTES=Minuty\r"+
						"SECONDS=Sekundy\r"+
						"START VALUE=Wartoœæ pocz.\r"+
						"END VALUE=Wartoœæ koñc.\r"+
						"TRANSPARENCY=Przezroczystoœæ\r"+
						"DRAW BEHIND=Rysuj w tle\r"+
						"COLOR MODE=Tryb koloru\r"+
						"STEPS=Kroki\r"+
						"RANGE=Zakres\r"+
						"PALETTE=Paleta\r"+
						"PALE=Blado\r"+
						"STRONG=Mocno\r"+
						"GRID SIZE=Rozmiar siatki\r"+
						"X=X\r"+
						"Z=Z\r"+
						"DEPTH=G³êbok.\r"+
						"IRREGULAR=Nieregularny\r"+
						"GRID=Siatka\r"+
						"ALLOW DRAG=Pozwól przeci¹gaæ\r"+
						"VERTICAL POSITION=Pozycja pionowa\r"+
						"LEVELS POSITION=Podziel na poziomy\r"+
						"LEVELS=Poziomy\r"+
						"NUMBER=Liczba\r"+
						"LEVEL=Poziom\r"+
						"AUTOMATIC=Automatycz.\r"+
						"SNAP=Przyci¹gaj\r"+
						"FOLLOW MOUSE=Pod¹¿aj za mysz¹\r"+
						"STACK=Skumulowany\r"+
						"HEIGHT 3D=Wysokoœæ 3D\r"+
						"LINE MODE=Tryb linii\r"+
						"OVERLAP=Na³ó¿\r"+
						"STACK 100%=Skumulowany 100%\r"+
						"CLICKABLE=Mo¿na klikaæ\r"+
						"AVAILABLE=Dostêpne\r"+
						"SELECTED=Wybrane\r"+
						"DATASOURCE=\u008Fród³o danych\r"+
						"GROUP BY=Grupuj wg\r"+
						"CALC=Licz.\r"+
						"OF=z\r"+
						"SUM=Sumuj\r"+
						"COUNT=Iloœæ\r"+
						"HIGH=Wysoko\r"+
						"LOW=Nisko\r"+
						"AVG=Œrednio\r"+
						"HOUR=Godz.\r"+
						"DAY=Dzieñ\r"+
						"WEEK=Tydzieñ\r"+
						"WEEKDAY=Dzieñ tygodnia\r"+
						"MONTH=Miesi¹c\r"+
						"QUARTER=Kwarta³\r"+
						"YEAR=Rok\r"+
						"HOLE %=Otwór %\r"+
						"RESET POSITIONS=Resetuj pozycje\r"+
						"MOUSE BUTTON=Przycisk myszy\r"+
						"ENABLE DRAWING=Pozwól rysowaæ\r"+
						"ENABLE SELECT=Pozwól wybieraæ\r"+
						"ENHANCED=Rozszerzony\r"+
						"ERROR WIDTH=Szerokoœæ b³êdu\r"+
						"WIDTH UNITS=Jedn. szerokoœci\r"+
						"PERCENT=Procenty\r"+
						"LEFT AND RIGHT=Lewo i Prawo\r"+
						"TOP AND BOTTOM=Góra i Dó³\r"+
						"BORDER EDITOR=Edytor krawêdzi\r"+
						"DASH=Kreska\r"+
						"DOT=Kropka\r"+
						"DASH DOT=Kreska Kropka\r"+
						"DASH DOT DOT=Kreska Kropka Kropka\r"+
						"CALCULATE EVERY=Oblicz ka¿dy\r"+
						"ALL POINTS=Wszystkie punkty\r"+
						"NUMBER OF POINTS=Liczba punktów\r"+
						"RANGE OF VALUES=Zakres wartoœci\r"+
						"FIRST=Pierwszy\r"+
						"LAST=Ostatni\r"+
						"TEEPREVIEW EDITOR=Edytor Tee-podgl¹du\r"+
						"ALLOW MOVE=Pozwól przesuwaæ\r"+
						"ALLOW RESIZE=Pozwól zmieniaæ rozmiar\r"+
						"DRAG IMAGE=Ci¹gnij obraz\r"+
						"AS BITMAP=Jako bitmapa\r"+
						"SHOW IMAGE=Poka¿ obraz\r"+
						"MARGINS=Marginesy\r"+
						"SIZE=Rozmiar\r"+
						"3D %=3D %\r"+
						"ZOOM=Powiêksz.\r"+
						"ELEVATION=Wzniesienie\r"+
						"100%=100%\r"+
						"HORIZ. OFFSET=Przes. poziome\r"+
						"VERT. OFFSET=Przes. pionowe\r"+
						"PERSPECTIVE=Perspektywa\r"+
						"ANGLE=K¹t\r"+
						"ORTHOGONAL=Ortogonalny\r"+
						"ZOOM TEXT=Skala tekstu\r"+
						"SCALES=Skale\r"+
						"TICKS=Podzia³ka\r"+
						"MINOR=Drobna podzia³ka\r"+
						"MAXIMUM=Maksimum\r"+
						"MINIMUM=Minimum\r"+
						"(MAX)=(max)\r"+
						"(MIN)=(min)\r"+
						"DESIRED INCREMENT=Po¿¹dany przyrost\r"+
						"(INCREMENT)=(przyrost)\r"+
						"LOG BASE=Podstawa log\r"+
						"LOGARITHMIC=Logarytmiczny\r"+
						"MIN. SEPARATION %=Minimalny odstêp %\r"+
						"MULTI-LINE=Wieloliniowy\r"+
						"LABEL ON AXIS=Etykiety na osi\r"+
						"ROUND FIRST=Zaokr¹glij pierwsz¹\r"+
						"MARK=Znaczniki\r"+
						"LABELS FORMAT=Format etykiet\r"+
						"EXPONENTIAL=Wyk³adniczy\r"+
						"DEFAULT ALIGNMENT=Domyœlne po³o¿enie\r"+
						"LEN=D³ug.\r"+
						"INNER=Wewn¹trz\r"+
						"AT LABELS ONLY=Tylko przy etykietach\r"+
						"CENTERED=Wyœrodkowany\r"+
						"POSITION %=Pozycja %\r"+
						"START %=Pocz¹tek %\r"+
						"END %=Koniec %\r"+
						"OTHER SIDE=Druga strona\r"+
						"AXES=Osie\r"+
						"BEHIND=Z ty³u\r"+
						"CLIP POINTS=Obetnij wykres\r"+
						"PRINT PREVIEW=Podgl¹d wydruku\r"+
						"MINIMUM PIXELS=Minimum pikseli\r"+
						"ALLOW=Pozwól\r"+
						"ANIMATED=Animowany\r"+
						"ALLOW SCROLL=Pozwól przesuwaæ\r"+
						"TEEOPENGL EDITOR=Edytor TeeOpenGL\r"+
						"AMBIENT LIGHT=Oœwietlenie\r"+
						"SHININESS=Po³ysk\r"+
						"FONT 3D DEPTH=G³êbokoœæ czcionki 3D\r"+
						"ACTIVE=Aktywny\r"+
						"FONT OUTLINES=Kontur czcionki\r"+
						"SMOOTH SHADING=P³ynne cieniowanie\r"+
						"LIGHT=Œwiat³o\r"+
						"Y=Y\r"+
						"INTENSITY=Intensyw.\r"+
						"BEVEL=Skos\r"+
						"FRAME=Ramka\r"+
						"ROUND FRAME=Zaokr¹glona ramka\r"+
						"LOWERED=Obni¿ony\r"+
						"RAISED=Podniesiony\r"+
						"SYMBOLS=Symbole\r"+
						"TEXT STYLE=Styl tekstu\r"+
						"LEGEND STYLE=Styl legendy\r"+
						"VERT. SPACING=Odstêp pionowy\r"+
						"SERIES NAMES=Nazwy serii\r"+
						"SERIES VALUES=Wartoœci serii\r"+
						"LAST VALUES=Ostatnie wartoœci\r"+
						"PLAIN=Zwyk³y\r"+
						"LEFT VALUE=Lewo wartoœæ\r"+
						"RIGHT VALUE=Prawo wartoœæ\r"+
						"LEFT PERCENT=Lewo procent\r"+
						"RIGHT PERCENT=Prawo procent\r"+
						"X VALUE=X wartoœæ\r"+
						"X AND VALUE=X i wartoœæ\r"+
						"X AND PERCENT=X i procent\r"+
						"CHECK BOXES=Pola wielokrot. wyboru\r"+
						"DIVIDING LINES=Linie podzia³u\r"+
						"FONT SERIES COLOR=Koloruj kolorem serii\r"+
						"POSITION OFFSET %=Przesuniêcie %\r"+
						"MARGIN=Margines\r"+
						"RESIZE CHART=Przeskaluj wykres\r"+
						"CONTINUOUS=Ci¹g³y\r"+
						"POINTS PER PAGE=Punktów na stronê\r"+
						"SCALE LAST PAGE=Skaluj ostatni¹ stronê\r"+
						"CURRENT PAGE LEGEND=Legenda tylko dla bie¿acej str.\r"+
						"PANEL EDITOR=Edytor panelu\r"+
						"BACKGROUND=T³o\r"+
						"BORDERS=Krawêdzie\r"+
						"BACK IMAGE=Obraz w tle\r"+
						"STRETCH=Rozci¹gnij\r"+
						"TILE=Wype³nij\r"+
						"BEVEL INNER=Skos wewn.\r"+
						"BEVEL OUTER=Skos zewn.\r"+
						"MARKS=Znaczniki\r"+
						"DATA SOURCE=\u008Fród³o danych\r"+
						"SORT=Sortuj\r"+
						"CURSOR=Kursor\r"+
						"SHOW IN LEGEND=Poka¿ w legendzie\r"+
						"FORMATS=Formaty\r"+
						"VALUES=Wartoœci\r"+
						"PERCENTS=Procenty\r"+
						"HORIZONTAL AXIS=Oœ pozioma\r"+
						"DATETIME=Data/czas\r"+
						"VERTICAL AXIS=Oœ pionowa\r"+
						"ASCENDING=Rosn¹co\r"+
						"DESCENDING=Malej¹co\r"+
						"DRAW EVERY=Rysuj co\r"+
						"CLIPPED=Obciêty\r"+
						"ARROWS=Strza³ki\r"+
						"MULTI LINE=Wieloliniowy\r"+
						"ALL SERIES VISIBLE=Poka¿ dla wszystkich serii\r"+
						"LABEL=Etykieta\r"+
						"LABEL AND PERCENT=Etykieta i procent\r"+
						"LABEL AND VALUE=Etykieta i wartoœæ\r"+
						"PERCENT TOTAL=Procent ca³oœci\r"+
						"LABEL AND PERCENT TOTAL=Etykieta i procent ca³oœci\r"+
						"X AND Y VALUES=X i Y Wartoœæ\r"+
						"MANUAL=Rêcznie\r"+
						"RANDOM=Losowo\r"+
						"FUNCTION=Funkcja\r"+
						"NEW=Nowy\r"+
						"EDIT=Edytuj\r"+
						"PERSISTENT=Trwa³y\r"+
						"ADJUST FRAME=Dopasuj ramkê\r"+
						"SUBTITLE=Podtytu³\r"+
						"SUBFOOT=Stopka 2\r"+
						"FOOT=Stopka\r"+
						"VISIBLE WALLS=Œciany widoczne\r"+
						"BACK=Z ty³u\r"+
						"DIF. LIMIT=Limit\r"+
						"ABOVE=Powy¿ej\r"+
						"WITHIN=Wewn¹trz\r"+
						"BELOW=Poni¿ej\r"+
						"CONNECTING LINES=Linie ³¹cz¹ce\r"+
						"BROWSE=Szukaj w\r"+
						"TILED=Wype³niony\r"+
						"INFLATE MARGINS=Zwiêksz marginesy\r"+
						"SQUARE=Kwadrat\r"+
						"DOWN TRIANGLE=Odwrócony trójk¹t\r"+
						"SMALL DOT=Ma³e kropki\r"+
						"GLOBAL=Globalny\r"+
						"SHAPES=Kszta³ty\r"+
						"BRUSH=Pêdzel\r"+
						"DELAY=OpóŸnienie\r"+
						"MSEC.=msek.\r"+
						"MOUSE ACTION=Akcja myszy\r"+
						"MOVE=Przesuñ\r"+
						"CLICK=Klik\r"+
						"DRAW LINE=Rysuj linie\r"+
						"EXPLODE BIGGEST=Wysuñ najwiêkszy\r"+
						"TOTAL ANGLE=K¹t sumaryczny\r"+
						"GROUP SLICES=Grupuj wycinki\r"+
						"BELOW %=Poni¿ej %\r"+
						"BELOW VALUE=Poni¿ej wartoœci\r"+
						"OTHER=Inne\r"+
						"PATTERNS=Wzory\r"+
						"SIZE %=Rozmiar %\r"+
						"SERIES DATASOURCE TEXT EDITOR=Edytor tekstu zróde³ danych serii\r"+
						"FIELDS=Pola\r"+
						"NUMBER OF HEADER LINES=Iloœæ linii nag³ówka\r"+
						"SEPARATOR=Separator\r"+
						"COMMA=Przecinek\r"+
						"SPACE=Przestrzeñ\r"+
						"TAB=Tabulator\r"+
						"FILE=Plik\r"+
						"WEB URL=Web URL\r"+
						"LOAD=Za³aduj\r"+
						"C LABELS=C Etykiety\r"+
						"R LABELS=R Etykiety\r"+
						"C PEN=C Piórko\r"+
						"R PEN=R Piórko\r"+
						"STACK GROUP=Grupowanie\r"+
						"MULTIPLE BAR=Wiele kolumn\r"+
						"SIDE=S¹siaduj¹co\r"+
						"SIDE ALL=S¹siad. wszystkie\r"+
						"DRAWING MODE=Tryb rysowania\r"+
						"WIREFRAME=Siatka druciana\r"+
						"DOTFRAME=Siatka punktowa\r"+
						"SMOOTH PALETTE=Wyg³adŸ paletê\r"+
						"SIDE BRUSH=Pêdzel boczny\r"+
						"ABOUT TEECHART PRO V7.0=O TeeChart Pro v7.0...\r"+
						"ALL RIGHTS RESERVED.=Wczystkie Prawa Zastrze¿one.\r"+
						"VISIT OUR WEB SITE !=OdwiedŸ nasz¹ witrynê!\r"+
						"TEECHART WIZARD=TeeChart Kreator\r"+
						"SELECT A CHART STYLE=Wybierz styl wykresu\r"+
						"DATABASE CHART=Wykres bazodanowy\r"+
						"NON DATABASE CHART=Wykres nie bazodanowy\r"+
						"SELECT A DATABASE TABLE=Wybierz tabelê bazy danych\r"+
						"ALIAS=Alias\r"+
						"TABLE=Tabela\r"+
						"BORLAND DATABASE ENGINE=Borland Database Engine\r"+
						"MICROSOFT ADO=Microsoft ADO\r"+
						"SELECT THE DESIRED FIELDS TO CHART=Wybierz pola do wykresu\r"+
						"SELECT A TEXT LABELS FIELD=Wybierz pole z tekstem etykiet\r"+
						"CHOOSE THE DESIRED CHART TYPE=Wybierz typ wykresu\r"+
						"2D=2D\r"+
						"CHART PREVIEW=Podgl¹d wykresu\r"+
						"SHOW LEGEND=Poka¿ legendê\r"+
						"SHOW MARKS=Poka¿ znaczniki\r"+
						"< BACK=< Wstecz\r"+
						"EXPORT CHART=Eksportuj wykres\r"+
						"PICTURE=Obraz\r"+
						"NATIVE=TeeFile\r"+
						"KEEP ASPECT RATIO=Zachowaj proporcje\r"+
						"INCLUDE SERIES DATA=Do³¹cz dane serii\r"+
						"FILE SIZE=Rozmiar pliku\r"+
						"DELIMITER=Separator\r"+
						"XML=XML\r"+
						"HTML TABLE=Tabela HTML\r"+
						"EXCEL=Excel\r"+
						"COLON=Dwukropek\r"+
						"INCLUDE=Do³¹cz\r"+
						"POINT LABELS=Etykiety punktu\r"+
						"POINT INDEX=Indeks punktu\r"+
						"HEADER=Nag³ówek\r"+
						"COPY=Kopiuj\r"+
						"SAVE=Zapisz\r"+
						"SEND=Wyœlij\r"+
						"FUNCTIONS=Funkcje\r"+
						"ADX=ADX\r"+
						"AVERAGE=Œrednia\r"+
						"BOLLINGER=Bollinger\r"+
						"DIVIDE=Podziel\r"+
						"EXP. AVERAGE=Œrednia exp.\r"+
						"EXP.MOV.AVRG.=Œrednia exp. ruch.\r"+
						"MACD=MACD\r"+
						"MOMENTUM=Pêd\r"+
						"MOMENTUM DIV=Pêd (div.)\r"+
						"MOVING AVRG.=Œrednia ruchoma\r"+
						"MULTIPLY=Pomnó¿\r"+
						"R.S.I.=R.S.I\r"+
						"ROOT MEAN SQ.=Œred.pierw.kw.\r"+
						"STD.DEVIATION=Odchylenie stand.\r"+
						"STOCHASTIC=Stochastyczny\r"+
						"SUBTRACT=Odejmij\r"+
						"SOURCE SERIES=\u008Fród³o serii\r"+
						"TEECHART GALLERY=Galeria TeeChart\r"+
						"DITHER=Dithering\r"+
						"REDUCTION=Redukcja\r"+
						"COMPRESSION=Kompresja\r"+
						"LZW=LZW\r"+
						"RLE=RLE\r"+
						"NEAREST=Najbli¿szy\r"+
						"FLOYD STEINBERG=Floyd Steinberg\r"+
						"STUCKI=Stucki\r"+
						"SIERRA=Sierra\r"+
						"JAJUNI=JaJuNI\r"+
						"STEVE ARCHE=Steve Arche\r"+
						"BURKES=Burkes\r"+
						"WINDOWS 20=Windows 20\r"+
						"WINDOWS 256=Windows 256\r"+
						"WINDOWS GRAY=Windows Szary\r"+
						"GRAY SCALE=Skala szaroœci\r"+
						"NETSCAPE=Netscape\r"+
						"QUANTIZE=Kwantyzuj\r"+
						"QUANTIZE 256=Kwantyzuj 256\r"+
						"% QUALITY=% jakoœci\r"+
						"PERFORMANCE=Wydajnoœæ\r"+
						"QUALITY=Jakoœæ\r"+
						"SPEED=Prêdkoœæ\r"+
						"COMPRESSION LEVEL=Poziom kompresji\r"+
						"CHART TOOLS GALLERY=Galeria narzêdzi wykresu\r"+
						"ANNOTATION=Adnotacja\r"+
						"AXIS ARROWS=Strza³ki osi\r"+
						"COLOR BAND=Koloruj pasmo\r"+
						"COLOR LINE=Koloruj linie\r"+
						"DRAG MARKS=Ci¹gnij znaczniki\r"+
						"MARK TIPS=Dymki ze znacznikiem\r"+
						"NEAREST POINT=Najbli¿szy punkt\r"+
						"ROTATE=Obróæ\r"+
						"YES=Tak\r"+
						"BEVEL SIZE=Rozmiar skosu\r"+
						"DELETE ROW=Usuñ wiersz\r"+
						"VOLUME SERIES=Pasmowy\r"+
						"SINGLE=Pojedynczy\r"+
						"REMOVE CUSTOM COLORS=Usuñ kolory u¿ytkownika\r"+
						"USE PALETTE MINIMUM=U¿yj minimum dla palety\r"+
						"AXIS MAXIMUM=Maksimum osi\r"+
						"AXIS CENTER=Œrodek osi\r"+
						"AXIS MINIMUM=Minimum osi\r"+
						"DAILY (NONE)=Dziennie (brak)\r"+
						"WEEKLY=Tygodniowo\r"+
						"MONTHLY=Miesiêcznie\r"+
						"BI-MONTHLY=Dwumiesiêcznie\r"+
						"QUARTERLY=Kwartalnie\r"+
						"YEARLY=Rocznie\r"+
						"DATETIME PERIOD=Okres daty/czasu\r"+
						"CASE SENSITIVE=Rozró¿niaj wielkoœæ liter\r"+
						"DRAG STYLE=Kierunek przeci¹gania\r"+
						"SQUARED=Kwadratowy\r"+
						"GRID 3D SERIES=Siatka 3D\r"+
						"DARK BORDER=Ciemna krawêdŸ\r"+
						"PIE SERIES=Wycinek ko³a\r"+
						"FOCUS=Podœwietl\r"+
						"EXPLODE=Rozsuñ\r"+
						"FACTOR=Jasnoœæ\r"+
						"CHART FROM TEMPLATE (*.TEE FILE)=Wykres z szablonu (*.tee)\r"+
						"OPEN TEECHART TEMPLATE FILE FROM=Otwórz plik szablonu z\r"+
						"BINARY=Binarny\r"+
						"VOLUME OSCILLATOR=Oscylator wolumenu\r"+
						"PIE SLICES=Wycinki ko³a\r"+
						"ARROW WIDTH=Szerokoœæ strza³ki\r"+
						"ARROW HEIGHT=Wysokoœæ strza³ki\r"+
						"DEFAULT COLOR=Domyœlny kolor\r"+
						"PERIOD=Okres\r"+
						"UP=Góra\r"+
						"DOWN=Dó³\r"+
						"SHADOW EDITOR=Edytor cienia\r"+
						"CALLOUT=Strza³ka\r"+
						"TEXT ALIGNMENT=Wyrównanie tekstu\r"+
						"DISTANCE=Odleg³oœæ\r"+
						"ARROW HEAD=Koniec strza³ki\r"+
						"POINTER=WskaŸnik\r"+
						"AVAILABLE LANGUAGES=Dostêpne jêzyki\r"+
						"CHOOSE A LANGUAGE=Wybierz jêzyk\r"+
						"CALCULATE USING=Oblicz u¿ywaj¹c\r"+
						"EVERY NUMBER OF POINTS=Co zadan¹ liczbê punktów\r"+
						"EVERY RANGE=Ka¿dy zakres\r"+
						"INCLUDE NULL VALUES=Uwzglêdniaj puste wartoœci\r"+
						"INVERTED SCROLL=Odwrotne przesuwanie\r"+
						"ONE MICROSECOND=Jedna mikrosekunda\r"+
						"DATE=Data\r"+
						"ENTER DATE=WprowadŸ datê\r"+
						"ENTER TIME=WprowadŸ czas\r"+
						"SLANT CUBE=Ukoœny szeœcian\r"+
						"INVERT. ARROW=Odwrócona strza³ka\r"+
						"INVERT. CONE=Odwrócony sto¿ek\r"+
						"TICK LINES=Linie podzia³ki\r"+
						"% BAR DEPTH=G³êbokoœæ %\r"+
						"DEVIATION=Odchylenie\r"+
						"UPPER=Górny\r"+
						"LOWER=Dolny\r"+
						"METAL=Metal\r"+
						"WOOD=Drewno\r"+
						"STONE=Kamieñ\r"+
						"CLOUDS=Chmury\r"+
						"GRASS=Trawa\r"+
						"FIRE=Ogieñ\r"+
						"SNOW=Œnieg\r"+
						"NOTHING=Brak\r"+
						"LEFT TRIANGLE=Trójk¹t lewy\r"+
						"RIGHT TRIANGLE=Trójk¹t prawy\r"+
						"SHOW PREVIOUS BUTTON=Poka¿ poprzedni przycisk\r"+
						"SHOW NEXT BUTTON=Poka¿ nastêpny przycisk\r"+
						"HIGH-LOW=Wysoko-nisko\r"+
						"COLOR STYLE=Styl koloru\r"+
						"RELATIVE TO OPEN=Wzglêdem otwarcia\r"+
						"RELATIVE TO PREVIOUS CLOSE=Wzglêd. poprzed. zamkniêcia\r"+
						"CONSTANT=Sta³a\r"+
						"VIEW SERIES NAMES=Poka¿ nazwy serii\r"+
						"SHOW LABELS=Poka¿ etykiety\r"+
						"SHOW COLORS=Poka¿ kolory\r"+
						"XYZ SERIES=Serie XYZ\r"+
						"SHOW X VALUES=Poka¿ wartoœci X\r"+
						"EDIT COLOR=Edytuj kolor\r"+
						"MAKE NULL POINT=Utwórz pusty punkt\r"+
						"APPEND ROW=Do³¹cz wiersz\r"+
						"TEXT FONT=Czcionka tekstu\r"+
						"SMOOTH=Wyg³adŸ\r"+
						"CHART THEME SELECTOR=Wybór tematu wykresu\r"+
						"PREVIEW=Podgl¹d\r"+
						"THEMES=Tematy\r"+
						"COLOR PALETTE=Paleta kolorów\r"+
						"VIEW 3D=Widok 3D\r"+
						"SCALE=Skaluj\r"+
						"MARGIN %=% marginesu\r"+
						"ACCUMULATE=Akumuluj\r"+
						"DRAW BEHIND AXES=Rysuj przed osiami\r"+
						"GRID EVERY=Siatka co\r"+
						"DRAG REPAINT=Odœwie¿aj przy przeci¹ganiu\r"+
						"NO LIMIT DRAG=Nie ograniczaj przeci¹gania\r"+
						"DATE PERIOD=Okres daty\r"+
						"TIME PERIOD=Okres czasu\r"+
						"INTERPOLATE=Interpoluj\r"+
						"CLICK TOLERANCE=Obszar klikniêcia\r"+
						"USE SERIES Z=U¿yj serii Z\r"+
						"START X=Pocz¹tek X\r"+
						"STEP=Krok\r"+
						"NUM. POINTS=Iloœæ punktów\r"+
						"COLOR EACH LINE=Koloruj ka¿d¹ liniê\r"+
						"SORT BY=Sortuj wg\r"+
						"(NONE)=(brak)\r"+
						"CALCULATION=Obliczenia\r"+
						"GROUP=Grupa\r"+
						"SELECT NEW LINES=Zaznacz nowe linie\r"+
						"WEIGHT=Waga\r"+
						"EDIT LEGEND=Edytuj legendê\r"+
						"ROUND=Okr¹g³y\r"+
						"FLAT=P³aski\r"+
						"DRAW ALL=Rysuj wszystkie\r"+
						"IGNORE NULLS=Ignoruj puste wartoœci\r"+
						"NUMERIC FORMAT=Format dla tekstu\r"+
						"D.M.YYYY=dd.mm.yyyy\r"+
						"DATE TIME=Data/czas\r"+
						"GEOGRAPHIC=Geograficzny\r"+
						"DECIMALS=Dziesiêtne\r"+
						"FIXED=Sta³e\r"+
						"THOUSANDS=Tysi¹ce\r"+
						"CURRENCY=Waluta\r"+
						"VIEWS=Widoki\r"+
						"OFFSET=Przesuniêcie\r"+
						"ALTERNATE=Alternatywnie\r"+
						"ZOOM ON UP LEFT DRAG=Powiêksz przy ci¹gn. w lewy górny róg\r";
					// The last entry of this block has no trailing "\r", yet the end of the string
					// still closes it as its own line. Any "\r" inside a value ends that entry,
					// and the text after it becomes a separate line without '='. Keys that hold
					// placeholders, such as "DELETE %S ?" and "PAGE %D OF %D", are upper case down
					// to the placeholder letter. Their values keep the lower-case %s and %d.
					TeePolishLanguage.Text = 
						TeePolishLanguage.Text+
						"LIGHT 0=Œwiat³o 0\r"+
						"LIGHT 1=Œwiat³o 1\r"+
						"LIGHT 2=Œwiat³o 2\r"+
						"FIXED POSITION=Sta³a pozycja\r"+
						"DRAW STYLE=Styl rysowania\r"+
						"POINTS=Punkty\r"+
						"NO CHECK BOXES=Brak pól wyboru\r"+
						"RADIO BUTTONS=Pola pojedyñczego wyboru\r"+
						"DEFAULT BORDER=Domyœlna krawêdŸ\r"+
						"SHOW PAGE NUMBER=Poka¿ numer strony\r"+
						"SEPARATION=Odstêp\r"+
						"ROUND BORDER=Zaokr¹glona krawêdŸ\r"+
						"Z DATETIME=Oœ Z jako data/czas\r"+
						"NUMBER OF SAMPLE VALUES=Iloœæ losowych danych\r"+
						"AUTO HIDE=Auto-ukrywanie\r"+
						"RESIZE PIXELS TOLERANCE=Tolerancja przy przeci¹ganiu\r"+
						"FULL REPAINT=Wype³nij kolorem\r"+
						"END POINT=Punkt koñcowy\r"+
						"GALLERY=Galeria\r"+
						"INVERTED GRAY=Odwrócona szaroœæ\r"+
						"RAINBOW=Têcza\r"+
						"BAND 1=Pasmo 1\r"+
						"BAND 2=Pasmo 2\r"+
						"TRANSPOSE NOW=Transponuj teraz\r"+
						"TEECHART LIGHTING=Oœwietlenie TeeChart\r"+
						"LINEAR=Liniowe\r"+
						"SPOTLIGHT=Reflektor\r"+
						"PERIOD 1=Okres 1\r"+
						"PERIOD 2=Okres 2\r"+
						"PERIOD 3=Okres 3\r"+
						"HISTOGRAM=Histogram\r"+
						"EXP. LINE=Linia exp.\r"+
						"SHAPE INDEX=Indeks kszta³tu\r"+
						"CLOSED=Zamknij\r"+
						"WEIGHTED=Wa¿ona\r"+
						"WEIGHTED BY INDEX=Wa¿ona wg indeksu\r"+
						"DESIGN TIME OPTIONS=Opcje wyœwietlania\r"+
						"LANGUAGE=Jêzyk\r"+
						"CHART GALLERY=Galeria wykresów\r"+
						"MODE=Tryb      (Modalna)\r"+
						"CHART EDITOR=Edytor wykresu\r"+
						"REMEMBER SIZE=Zapamiêtaj rozmiar\r"+
						"REMEMBER POSITION=Zapamiêtaj pozycjê\r"+
						"TREE MODE=Tryb drzewiasty\r"+
						"NEW CHART=Nowy wykres\r"+
						"DEFAULT THEME=Domyœlny temat\r"+
						"TEECHART DEFAULT=Standardowy\r"+
						"CLASSIC=Klasyczny\r"+
						"BIZNES=Biznesowy\r"+
						"BLUES=Blues\r"+
						"FACTS=Fakty\r"+
						"MULTIPLE PIES=Kilka wykresów\r"+
						"3D GRADIENT=Gradient 3D\r"+
						"DISABLE=Wy³¹cz\r"+
						"COLOR EACH SLICE=Koloruj ka¿dy wycinek\r"+
						"BASE LINE=Linia odniesienia\r"+
						"BOX SIZE=Rozmiar pude³ka\r"+
						"REVERSAL AMOUNT=Odwrotny kierunek\r"+
						"PERCENTAGE=Procenty\r"+
						"COMPLETE R.M.S.=Ca³kowity R.M.S.\r"+
						"BUTTON=Przycisk\r"+
						"INITIAL DELAY=OpóŸnienie pocz¹tkowe\r"+
						"THUMB=Suwak\r"+
						"AUTO-REPEAT=Auto-powtarzanie\r"+
						"BACK COLOR=Kolor w tle\r"+
						"HANDLES=Uchwyty\r"+
						"ALLOW RESIZE CHART=Pozwól zmieniaæ rozmiar wykresu\r"+
						"LOOP=Pêtla\r"+
						"START AT MIN. VALUE=Zacznij od wartoœci min.\r"+
						"EXECUTE !=Wykonaj !\r"+
						"ONE WAY=Jeden kierunek\r"+
						"CIRCULAR=Okr¹g³y\r"+
						"DRAW BEHIND SERIES=Rysuj za seriami\r"+
						"IMAG. SYMBOL=Symbol urojon.\r"+
						"SELF STACK=Zsumowany\r"+
						"SURFACE=Powierzchnia\r"+
						"CELL=Komórka\r"+
						"ROW=Wiersz\r"+
						"COLUMN=Kolumna\r"+
						"SIDE LINES=Linie boczne\r"+
						"FAST BRUSH=Szybki pêdzel\r"+
						"SVG OPTIONS=Opcje SVG\r"+
						"TEXT ANTI-ALIAS=Wyg³adŸ tekst\r"+
						"THEME=Temat\r"+
						"EXPORT DIALOG=Okno eksportu\r"+
						"TEXT QUOTES=Znaczniki tekstu\r"+
						"POINT COLORS=Kolor punktu\r"+
						"OUTLINE GRADIENT=Kontur gradientowy\r"+
						"BALANS WOLUMEN=Wolumen zrównowa¿ony\r"+
						"STAT.=Statystyczne\r"+
						"ACE=As\r"+
						"BUSINESS=Biznes\r"+
						"CARIBE SUN=Tropikalne s³oñce\r"+
						"CLEAR DAY=Piêkny dzieñ\r"+
						"DESERT=Pustynia\r"+
						"FARM=Farma\r"+
						"FUNKY=Funky\r"+
						"GOLF=Golf\r"+
						"HOT=Upa³\r"+
						"NIGHT=Noc\r"+
						"PASTEL=Pastele\r"+
						"SEA=Morze\r"+
						"SEA 2=Morze 2\r"+
						"SUNSET=Zachód s³oñca\r"+
						"TROPICAL=Tropiki\r"+
						"BALANCE=Balans\r"+
						"RADIAL OFFSET=Przesuniêcie promienia\r"+
						"HORIZ=Poziom\r"+
						"VERT=Pion\r"+
						"RADIAL=Promienisty\r"+
						"DIAGONAL UP=Ukoœny do góry\r"+
						"DIAGONAL DOWN=Ukoœny na dó³\r"+
						"COVER=Przykrycie\r"+
						"HIDE TRIANGLES=Ukryj trójk¹ty\r"+
						"MIRRORED=Lustrzany\r"+
						"VALUE SOURCE=\u008Fród³o wartoœci\r"+
						"3D GRID TRANSPOSE=Transponuj siatkê 3D\r"+
						"ALL=Wszystko\r"+
						"ANNOTATION PROPERTIES=W³aœciwoœci adnotacji\r"+
						"AUTO SIZE=Rozmiar autom.\r"+
						"AXIS LINE=Linie osi\r"+
						"AXIS PROPERTIES=W³aœciwoœci osi\r"+
						"BAR DEPTH=G³êbokoœæ kolumny\r"+
						"BUBBLE=B¹belek\r"+
						"CANDLE=S³upek\r"+
						"CHANGE SERIES TITLE=Zmieñ tytu³ serii\r"+
						"COMMODITY CHANNEL INDEX=Indeks kszta³tu\rtowaru (CCI)\r"+
						"CROSS POINTS=Punkty krzy¿owe\r"+
						"CURRENT=Aktualny\r"+
						"CUSTOM POSITION=Pozycja u¿ytkownika\r"+
						"DEFAULT COLOR=Domyœlny kolor\r"+
						"DEFAULT=Domyœlny\r"+
						"DELETE %S ?=Usun¹æ %s ?\r"+
						"DEPTH TOP=G³êbokoœæ u góry\r"+
						"DESIRED %S INCREMENT=Po¿¹dany przyrost %s\r"+
						"DRAG POINT=Ci¹gnij punkt\r"+
						"DRAG=Przeci¹gaj\r"+
						"EDIT COLOR=Editar Color\r"+
						"EXP.TREND=Trend exp.\r"+
						"EXTENDED=Rozszerzony\r"+
						"EXTRA LEGEND=Dodatkowa legenda\r"+
						"FAST LINE=Liniowy szybki\r"+
						"FINANCIAL=Finansowe\r"+
						"FINISH=Koniec\r"+
						"GANTT DRAG=Ci¹gnij Gantt\r"+
						"GAUGES=WskaŸniki\r"+
						"GRAY SCALE VISUAL=Skala szar. ulepszona\r"+
						"GRID BAND TOOL=Pasmo siatki\r"+
						"HANDPOINT=Rêka\r"+
						"HORIZ. BAR=Kolumna pozioma\r"+
						"HOURGLASS=Klepsydra\r"+
						"INCORRECT VALUE. REASON: %S=nieprawid³owa wartoœæ. Powód: %s\r"+
						"INVERTED PYRAMID=Odwrócona piramida\r"+
						"LABEL PERCENT TOTAL=Etykieta procent ca³k.\r"+
						"LABEL PERCENT=Etykieta procent\r"+
						"LABEL VALUE=Etykieta wartoœæ\r"+
						"LEGEND PROPERTIES=W³aœciwoœci legendy\r"+
						"MARKS PROPERTIES=W³aœciwoœci znacznika\r"+
						"MINOR GRID=Drobna siatka\r"+
						"MODERN=Nowoczesny\r"+
						"MOVE DOWN=Przesuñ w dó³\r"+
						"MOVE UP=Przesuñ w górê\r"+
						"NEXT >= Dalej >\r"+
						"OFF=Wy³¹czony\r"+
						"ON BALANCE VOLUME=Balans wolumen\r"+
						"ON=W³¹czony\r"+
						"PAGE %D OF %D=Strona %d z %d\r"+
						"PAGE NUMBER=Numer strony\r"+
						"PANEL COLOR=Kolor panelu\r"+
						"PANEL PROPERTIES=W³aœciwoœci panelu\r"+
						"PERIMETER=Obwód\r"+
						"PIE=Ko³o\r"+
						"POINT=Punkt\r"+
						"RESET=Resetuj\r"+
						"SELECT ALL=Zaznacz wszystkie\r"+
						"SERIES ANIMATION=Animacja serii\r"+
						"SERIES COLOR=Kolor serii\r"+
						"SERIES PROPERTIES=W³aœciwoœci serii\r"+
						"SMOOTHING=Wyg³adzanie\r"+
						"STAIRS INVERTED=Odwrócone schody\r"+
						"STATS=Statystyki\r"+
						"TEECHART LANGUAGES=Jêzyki TeeChart\r"+
						"TEXT FILE=Plik tekstowy\r"+
						"TITLE PROPERTIES=W³aœciwoœci tytu³u\r"+
						"TREND=Trend\r"+
						"VICTORIAN=Wiktoriañski\r"+
						"VOLUME=Wolumen\r"+
						"WALL PROPERTIES=W³aœciwoœci œciany\r"+
						"WEB=Sieciowy\r"+
						"WINDOWS XP=Windows XP\r"+
						"VIEW=Widok\r"+
						"DATASOURCES=\u008Fród³a danych\r"+
						"X GRID EVERY=Siatka X co\r"+
						"Y GRID EVERY=Siatka Y co\r"+
						"XY=XY\r"+
						"Z GRID EVERY=Siatka Z co\r"+
						"Z %=Z %\r"+
						"3D FRONT=3D z przodu\r"+
						"FROM=Od\r"+
						"TO=Do\r"+
						"PERIOD RANGE=Zakres okresu\r"+
						"INVERTED GRAY SCALE=Odwrócona skala szar.\r"+
						"PASTELS=Pastele\r"+
						"BACK WALL=Tylna œciana\r"+
						"EXPRESSION=Wyra¿enie"
						;
				}
			}
			/// <summary>
			/// Activates Polish: it builds or reuses the table, hands it to TeeConst, then
			/// overwrites the message constants and sets the two language flags. Calling it more
			/// than once is harmless.
			/// </summary>
			public static void TeeSetPolish()
			{
				// The table must exist before the next line, or TeeLanguage would be set to null.
				// On repeated calls the list built first is reused.
				TeeCreatePolish();
				// This shares the reference and does not copy the list. TeeLanguage and
				// TeePolishLanguage point at the same TStringList, so freeing it in Finalization
				// affects both. Ownership stays with this class.
				TeeConst.Units.TeeConst.TeeLanguage = TeePolishLanguage;
				// The constants are written on every activation, not just the first. The values
				// are fixed, so repeating the call gives the same result.
				TeePolishConstants();
				// These two global flags are set on every activation, after the table and the
				// constants, instead of keeping whatever an earlier language left.
				TeeConst.Units.TeeConst.TeeLanguageHotKeyAtEnd = false;
				// After this statement, all three TeeConst settings made by this method are in
				// place. The two flags take these fixed boolean values on every call.
				TeeConst.Units.TeeConst.TeeLanguageCanUpper = true;
			}
			
			/// <summary>
			/// Frees the caption table at shutdown. It does nothing to the message constants, which
			/// keep their Polish values.
			/// </summary>
			public static void Finalization()
			{
				// FreeAndNil takes its argument by ref as object. C# only passes a ref of exactly
				// that type, so the field goes through an object local and is cast back
				// afterwards. If the list was never created, the local is null and the field stays
				// null.
				object tempRefParam = TeePolishLanguage;
				// FreeAndNil frees the object and leaves its ref argument null. Only the local and
				// then this class's field are cleared. TeeConst.TeeLanguage, set by TeeSetPolish,
				// is not touched here and keeps the reference it was given.
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempRefParam);
				// The local is null after FreeAndNil, so the field becomes null. A later
				// TeeCreatePolish therefore builds a fresh list instead of reusing the freed one.
				TeePolishLanguage = tempRefParam as TStringList;
			}
			
			/// <summary>
			/// Calling this builds nothing and sets nothing. The language becomes active only
			/// through TeeSetPolish, and TeeCreatePolish alone builds the table without handing it
			/// to TeeConst.
			/// </summary>
			public static void Initialization()
			{
			}
		}
	}
}

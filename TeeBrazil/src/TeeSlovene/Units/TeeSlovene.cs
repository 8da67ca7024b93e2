/*
 * Loads Slovene wording into the charting library's shared text. The static constructor forces the
 * units this code depends on to initialise and registers Finalization for shutdown, but changes no
 * text itself. TeeSetSlovene is the entry point. It calls TeeCreateSlovene to build the keyword
 * list once, points TeeConst.TeeLanguage at that same list, calls TeeSloveneConstants to overwrite
 * the message fields of TeeConst and TeeProCo, and then sets two language switches. Finalization
 * frees the list and nulls the field, so a later TeeCreateSlovene builds it again. The class's
 * only own state is the static list field; everything else it touches is a static field of another
 * unit.
 */
namespace TeeSlovene.Units {
    using System;
    using Borland.Delphi;
    using Borland.Vcl;

    /// <summary>
    /// Slovene language pack. Every member is static, so the pack is process-wide: switching to it
    /// replaces whatever captions and messages another language pack set before.
    /// </summary>
    public sealed class TeeSlovene
    {
        /// <summary>
        /// Stays null until TeeCreateSlovene builds it. After TeeSetSlovene runs,
        /// TeeConst.TeeLanguage refers to this same list instance rather than a copy. Finalization
        /// frees it and sets this field back to null, but it does not touch TeeConst.TeeLanguage.
        /// </summary>
        public static TStringList TeeSloveneLanguage;
        
        /// <summary>
        /// Runs once per AppDomain, before the first access to any member of this class. It
        /// prepares the units this pack writes into, registers the cleanup, and leaves the keyword
        /// table unbuilt. The language is not switched here; TeeSetSlovene has to be called for
        /// that.
        /// </summary>
        static TeeSlovene()
        {
            // Asks the runtime to run this same class constructor, which is already running on
            // this thread. The call returns without starting a second run, so the field and unit
            // setup below still happen exactly once per AppDomain.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeSlovene).TypeHandle);
            // The table starts empty so that TeeCreateSlovene builds it on first use rather than
            // here.
            TeeSloveneLanguage = null;
            // Forces the class constructors of the runtime, Classes, SysUtils,
            // TeeConst and TeeProCo units to run before this unit continues. TeeSloveneConstants
            // overwrites static fields of TeeConst and TeeProCo. If those units initialised later,
            // their own defaults could replace the Slovene text. A class constructor triggered
            // this way runs at most once, so forcing it here never makes a unit initialise twice.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            // Classes supplies TStringList, the type TeeCreateSlovene builds the keyword table
            // from. Forcing it here means that unit is ready before any member of this class can
            // create the list.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            // SysUtils supplies FreeAndNil, which Finalization calls to release the keyword table.
            // Readying it now means the cleanup registered below can rely on it when it eventually
            // runs.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            // TeeConst holds most of the message fields written by TeeSloveneConstants. It also
            // holds TeeLanguage, the two language switches set by TeeSetSlovene, and
            // TeeMsg_TeeExtension, which is read while three file messages are built.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
            // TeeProCo holds the remaining message fields, including every TeeCommanMsg_ field and
            // both writes of TeeMsg_PeriodRange and TeeMsg_Edit, so its defaults must be in place
            // before Slovene text replaces them.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
            // Hands Finalization over wrapped in a _FinalizeHandler, so the keyword table is
            // released when the program shuts down. This has to stay in the static constructor, so
            // it is registered exactly once no matter how often the language is switched.
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
            // Initialization has an empty body, so the class constructor ends here with every
            // message still at the value its own unit gave it. Reading TeeSloveneLanguage or
            // touching any other member therefore does not switch the language.
            Initialization();
        }
        
        /// <summary>
        /// Overwrites the shared message and caption fields of TeeConst and TeeProCo with Slovene
        /// text. Each assignment replaces the previous value outright, so calling this again is
        /// harmless and simply sets the same strings again. When a field is assigned twice in this
        /// method, the later line is the value that stays.
        /// </summary>
        internal static void TeeSloveneConstants()
        {
            // The fields written here are independent of one another. The order of these
            // assignments matters only where the same field is written twice, and those places are
            // marked further down.
            TeeConst.Units.TeeConst.TeeMsg_Copyright = "© 1995-2009 by Peter Example";
            // Messages without a % sign take no arguments. They read the same whether they are
            // shown directly or passed through Format with an empty argument list.
            TeeConst.Units.TeeConst.TeeMsg_LegendFirstValue = "Vrednost prve legende mora biti > 0";
            TeeConst.Units.TeeConst.TeeMsg_LegendColorWidth = "Barvna širina legende mora biti > 0%";
            // This one has no %s, so unlike the next message it cannot carry the name of a data
            // set.
            TeeConst.Units.TeeConst.TeeMsg_SeriesSetDataSource = "Ni Grafa, ki bi potrdil podatkovni set";
            // %s and %d are Delphi Format placeholders filled in by the code that raises or shows
            // the message. Their number, kind and order must match the arguments that code passes.
            // A %d meeting a string argument, or too few arguments, makes Format raise instead of
            // showing the text.
            TeeConst.Units.TeeConst.TeeMsg_SeriesInvDataSource = "Ni veljavnega podatkovnega seta: %s";
            // A fixed text. The limit > 0 written in it is only wording, so changing that number
            // here changes what users read but not any test of the value.
            TeeConst.Units.TeeConst.TeeMsg_FillSample = "Vrednosti morajo biti > 0";
            TeeConst.Units.TeeConst.TeeMsg_AxisLogDateTime = "DatumÈas os ne more biti logaritmièna";
            // States >= 0 for both limits of a logarithmic axis. Like the other limit messages,
            // the rule is only words here; the comparison belongs to whatever code raises the
            // message.
            TeeConst.Units.TeeConst.TeeMsg_AxisLogNotPositive = "Min in Max vrednosti logaritmiène osi morajo biti >= 0";
            TeeConst.Units.TeeConst.TeeMsg_AxisLabelSep = "Loèenost Napisov % mora biti veèji od 0";
            // Starts a run of axis messages with fixed text: increment >= 0, minimum <= maximum,
            // maximum >= minimum and log base >= 2. None of them takes arguments.
            TeeConst.Units.TeeConst.TeeMsg_AxisIncrementNeg = "Prirastek osi mora biti >= 0";
            // This message and the next describe the same relation from opposite sides, so a
            // wording change to one should keep the pair consistent.
            TeeConst.Units.TeeConst.TeeMsg_AxisMinMax = "Minimalna vrednost osi mora biti <= Maximalne vrednosti";
            TeeConst.Units.TeeConst.TeeMsg_AxisMaxMin = "Maksimalna vrednost osi mora biti >= Minimalne vrednosti";
            TeeConst.Units.TeeConst.TeeMsg_AxisLogBase = "Logaritmièna baza osi mora biti >= 2";
            // A fixed text with a >= 0 limit and no arguments, so the actual value that failed is
            // not shown.
            TeeConst.Units.TeeConst.TeeMsg_MaxPointsPerPage = "Maksimalno število pik na staran mora biti >= 0";
            // Takes two integer arguments, in the order the caller passes them.
            TeeConst.Units.TeeConst.TeeMsg_3dPercent = "Procent 3D efekta mora biti med %d in %d";
            // No placeholders, so the text cannot name the series that formed the loop.
            TeeConst.Units.TeeConst.TeeMsg_CircularSeries = "Krožne odvisnosti nizov niso dovoljene";
            TeeConst.Units.TeeConst.TeeMsg_WarningHiColor = "16k barv ali vec je zahtevanih za boljši izgled";
            // Two strings joined by the Slovene word "od". Format with "3" and "10" gives "3 od
            // 10".
            TeeConst.Units.TeeConst.TeeMsg_DefaultPercentOf = "%s od %s";
            // \r splits the text into two lines wherever it is drawn. With "A" and "B" as
            // arguments, it reads "A" on the first line and "od B" on the second.
            TeeConst.Units.TeeConst.TeeMsg_DefaultPercentOf2 = "%s\rod %s";
            // A number-format pattern, not a caption. Its digit placeholders # and 0 must survive
            // translation, or values are printed differently.
            TeeConst.Units.TeeConst.TeeMsg_DefPercentFormat = "##0.## %";
            // Value format with thousands grouping and up to three decimals. For example, 1234.5
            // is printed as 1,234.5, using the separators of the current locale.
            TeeConst.Units.TeeConst.TeeMsg_DefValueFormat = "#,##0.###";
            // The text inside the double quotes is copied into the output literally. E+0 formats
            // the exponent, and the plus sign keeps a sign on positive exponents.
            TeeConst.Units.TeeConst.TeeMsg_DefLogValueFormat = "#.0 \"x10\" E+0";
            // Plain captions with no & begin here. A caption without & gets no keyboard shortcut
            // letter.
            TeeConst.Units.TeeConst.TeeMsg_AxisTitle = "Ime osi";
            TeeConst.Units.TeeConst.TeeMsg_AxisLabels = "Labele osi";
            TeeConst.Units.TeeConst.TeeMsg_RefreshInterval = "Interval osveževanja mora biti med 0 in 60";
            // Mixes Slovene with a property path and an English word. It has no placeholders and
            // is shown exactly as written.
            TeeConst.Units.TeeConst.TeeMsg_SeriesParentNoSelf = "Series.ParentChart ni myself!";
            // The gallery names for the standard series types follow. None of them carries & or %,
            // so each is shown exactly as written.
            TeeConst.Units.TeeConst.TeeMsg_GalleryLine = "Èrta";
            TeeConst.Units.TeeConst.TeeMsg_GalleryPoint = "Pika";
            TeeConst.Units.TeeConst.TeeMsg_GalleryArea = "Podroèje";
            TeeConst.Units.TeeConst.TeeMsg_GalleryBar = "Stolpec";
            TeeConst.Units.TeeConst.TeeMsg_GalleryHorizBar = "Horiz. Stolpec";
            // Uses the same word as the keyword table entry STACK=Sklad. The two are set
            // separately, so editing one leaves the other unchanged.
            TeeConst.Units.TeeConst.TeeMsg_Stack = "Sklad";
            // Pita is set again later for TeeMsg_ValuesPie. The two are separate fields, so
            // changing this one leaves the other as it is.
            TeeConst.Units.TeeConst.TeeMsg_GalleryPie = "Pita";
            TeeConst.Units.TeeConst.TeeMsg_GalleryCircled = "Krožen";
            TeeConst.Units.TeeConst.TeeMsg_GalleryFastLine = "Hitra èrta";
            TeeConst.Units.TeeConst.TeeMsg_GalleryHorizLine = "Horiz èrta";
            // The first of eight sample labels, one field each, numbered 1 to 8 in their field
            // names.
            TeeConst.Units.TeeConst.TeeMsg_PieSample1 = "Avtomobili";
            TeeConst.Units.TeeConst.TeeMsg_PieSample2 = "Telefoni";
            TeeConst.Units.TeeConst.TeeMsg_PieSample3 = "Tabele";
            TeeConst.Units.TeeConst.TeeMsg_PieSample4 = "Monitorji";
            TeeConst.Units.TeeConst.TeeMsg_PieSample5 = "Svetilke";
            TeeConst.Units.TeeConst.TeeMsg_PieSample6 = "Tipkovnice";
            TeeConst.Units.TeeConst.TeeMsg_PieSample7 = "Kolesa";
            TeeConst.Units.TeeConst.TeeMsg_PieSample8 = "Stoli";
            // A font family name, not wording. It must name a font that exists on the machine, so
            // it stays untranslated.
            TeeConst.Units.TeeConst.TeeMsg_GalleryLogoFont = "Courier New";
            // One %s. Format with "Series1" gives "Urejam Series1".
            TeeConst.Units.TeeConst.TeeMsg_Editing = "Urejam %s";
            TeeConst.Units.TeeConst.TeeMsg_GalleryStandard = "Klasièen";
            TeeConst.Units.TeeConst.TeeMsg_GalleryExtended = "Razširjen";
            TeeConst.Units.TeeConst.TeeMsg_GalleryFunctions = "Funkcije";
            // In VCL captions, & marks the next letter as the keyboard accelerator and is not
            // drawn. Here Alt+U would activate the item. Moving or dropping the & changes the
            // hotkey.
            TeeConst.Units.TeeConst.TeeMsg_EditChart = "&Uredi Graf...";
            // & sits before P, so P becomes the underlined shortcut letter of this command.
            TeeConst.Units.TeeConst.TeeMsg_PrintPreview = "&Predogled tiskanja...";
            TeeConst.Units.TeeConst.TeeMsg_ExportChart = "&Izvozi Graf...";
            // No &, so this caption has no shortcut letter, unlike its neighbours.
            TeeConst.Units.TeeConst.TeeMsg_CustomAxes = "Osi Po meri...";
            // Two %s, filled in the order the strings are passed. Format with "A" and "B" gives
            // "A: Napaèen razred urejevalnika: B".
            TeeConst.Units.TeeConst.TeeMsg_InvalidEditorClass = "%s: Napaèen razred urejevalnika: %s";
            // One %s at the start, followed by the colon and the fixed text.
            TeeConst.Units.TeeConst.TeeMsg_MissingEditorClass = "%s: nima urejevalnika";
            TeeConst.Units.TeeConst.TeeMsg_GalleryArrow = "Pušèica";
            // & before K makes K the shortcut letter. The caption has no other markup.
            TeeConst.Units.TeeConst.TeeMsg_ExpFinish = "&Konèaj";
            // & before N. The > after the word is ordinary text and is drawn as shown.
            TeeConst.Units.TeeConst.TeeMsg_ExpNext = "&Naprej >";
            TeeConst.Units.TeeConst.TeeMsg_GalleryGantt = "Gantt";
            // Ten Gantt sample task names follow, one field each, numbered 1 to 10 in their field
            // names.
            TeeConst.Units.TeeConst.TeeMsg_GanttSample1 = "Naèrt";
            TeeConst.Units.TeeConst.TeeMsg_GanttSample2 = "Prototip";
            TeeConst.Units.TeeConst.TeeMsg_GanttSample3 = "Razvoj";
            TeeConst.Units.TeeConst.TeeMsg_GanttSample4 = "Prodaja";
            TeeConst.Units.TeeConst.TeeMsg_GanttSample5 = "Marketing";
            TeeConst.Units.TeeConst.TeeMsg_GanttSample6 = "Testiranje";
            TeeConst.Units.TeeConst.TeeMsg_GanttSample7 = "Proizvodnja";
            TeeConst.Units.TeeConst.TeeMsg_GanttSample8 = "Odstranjevanje napak";
            TeeConst.Units.TeeConst.TeeMsg_GanttSample9 = "Nova Razlièica";
            TeeConst.Units.TeeConst.TeeMsg_GanttSample10 = "Banèništvo";
            // Neither this text nor the next takes arguments. The second ends in a colon, which
            // becomes part of what is drawn.
            TeeConst.Units.TeeConst.TeeMsg_ChangeSeriesTitle = "Spremeni ime niza";
            TeeConst.Units.TeeConst.TeeMsg_NewSeriesTitle = "Ime nove serije:";
            TeeConst.Units.TeeConst.TeeMsg_DateTime = "DatumUra";
            // These four axis names are separate from the keyword table entries LEFT AXIS, RIGHT
            // AXIS, TOP AXIS and BOTTOM AXIS, which use lower case for "os". Editing one set
            // leaves the other unchanged.
            TeeConst.Units.TeeConst.TeeMsg_TopAxis = "Zgornja Os";
            TeeConst.Units.TeeConst.TeeMsg_BottomAxis = "Spodnja Os";
            TeeConst.Units.TeeConst.TeeMsg_LeftAxis = "Leva Os";
            TeeConst.Units.TeeConst.TeeMsg_RightAxis = "Desna Os";
            // One %s, with a space before the question mark. Format with "Series1" gives "Briši
            // Series1 ?".
            TeeConst.Units.TeeConst.TeeMsg_SureToDelete = "Briši %s ?";
            // & sits inside the word, before m, so m is the shortcut letter. The space before the
            // colon is part of the text.
            TeeConst.Units.TeeConst.TeeMsg_DateTimeFormat = "DatumUra For&mat :";
            TeeConst.Units.TeeConst.TeeMsg_Default = "Privzeto";
            // The & sits before m here too, inside "For&mat", in the same position as in the
            // date-time format caption.
            TeeConst.Units.TeeConst.TeeMsg_ValuesFormat = "Vrednosti For&mat:";
            TeeConst.Units.TeeConst.TeeMsg_Maximum = "Maksimum";
            TeeConst.Units.TeeConst.TeeMsg_Minimum = "Minimum";
            // One %s in the middle. Format with "X" gives "Željen X prirastek".
            TeeConst.Units.TeeConst.TeeMsg_DesiredIncrement = "Željen %s prirastek";
            // One %s after the colon, which holds the reason text passed by the caller.
            TeeConst.Units.TeeConst.TeeMsg_IncorrectMaxMinValue = "Napaèna vrednost. Vzrok: %s";
            // The square brackets are literal prompt text, not Format syntax. Format only treats %
            // specially.
            TeeConst.Units.TeeConst.TeeMsg_EnterDateTime = "Vnesi [Število Dni] [hh:nn:ss]";
            // Ends with " ?" like TeeMsg_SureToDelete, but takes no arguments.
            TeeConst.Units.TeeConst.TeeMsg_SureToApply = "Uporabi spremembe ?";
            TeeConst.Units.TeeConst.TeeMsg_SelectedSeries = "(Izbrani Nizi)";
            // & before O makes O the shortcut letter for this command.
            TeeConst.Units.TeeConst.TeeMsg_RefreshData = "&Osveži Podatke";
            // Kept as text because the field is a string. The number itself must not be
            // translated.
            TeeConst.Units.TeeConst.TeeMsg_DefaultFontSize = "8";
            // Like the font size before it, this is a number kept as text rather than wording to
            // translate.
            TeeConst.Units.TeeConst.TeeMsg_DefaultEditorSize = "421";
            // The arithmetic and statistic function names follow, one field each, with no
            // arguments.
            TeeConst.Units.TeeConst.TeeMsg_FunctionAdd = "Prištej";
            TeeConst.Units.TeeConst.TeeMsg_FunctionSubtract = "Odštej";
            TeeConst.Units.TeeConst.TeeMsg_FunctionMultiply = "Množi";
            TeeConst.Units.TeeConst.TeeMsg_FunctionDivide = "Deli";
            TeeConst.Units.TeeConst.TeeMsg_FunctionHigh = "Visoko";
            TeeConst.Units.TeeConst.TeeMsg_FunctionLow = "Nizko";
            // Povpreèje is also the value of the AVERAGE entry in the keyword table. The field and
            // the table entry are set independently.
            TeeConst.Units.TeeConst.TeeMsg_FunctionAverage = "Povpreèje";
            TeeConst.Units.TeeConst.TeeMsg_GalleryShape = "Lik";
            TeeConst.Units.TeeConst.TeeMsg_GalleryBubble = "Mehurèek";
            TeeConst.Units.TeeConst.TeeMsg_FunctionNone = "Kopiraj";
            // The parentheses are part of the text, as in TeeMsg_All and TeeMsg_SelectedSeries.
            TeeConst.Units.TeeConst.TeeMsg_None = "(nihèe)";
            // The braces are literal characters. Format gives { and } no meaning, so they are
            // shown as written.
            TeeConst.Units.TeeConst.TeeMsg_PrivateDeclarations = "{ Zasebne napovedi }";
            TeeConst.Units.TeeConst.TeeMsg_PublicDeclarations = "{ Javne napovedi }";
            // Another font family name. It has to name an installed font rather than be
            // translated.
            TeeConst.Units.TeeConst.TeeMsg_DefaultFontName = "Arial";
            TeeConst.Units.TeeConst.TeeMsg_CheckPointerSize = "Velikost kazalca mora biti veèja od niè";
            // & before O gives the shortcut letter O. The three dots are ordinary text.
            TeeConst.Units.TeeConst.TeeMsg_About = "&O TeeChart...";
            // Three fields whose names start with tc follow. Each holds a plain caption with no &
            // or %.
            TeeConst.Units.TeeConst.tcAdditional = "Dodatno";
            TeeConst.Units.TeeConst.tcDControls = "Nadzor podatkov";
            // Left as written and not translated.
            TeeConst.Units.TeeConst.tcQReport = "QReport";
            // Podatkovni set is also the value of the DATASET entry in the keyword table.
            TeeConst.Units.TeeConst.TeeMsg_DataSet = "Podatkovni set";
            // Same text and shortcut letter P as TeeMsg_AskDataSource. Both fields exist and are
            // set separately.
            TeeConst.Units.TeeConst.TeeMsg_AskDataSet = "&Podatkovni set:";
            TeeConst.Units.TeeConst.TeeMsg_SingleRecord = "Posamezen vnos";
            // Identical to TeeMsg_AskDataSet, but a separate field, so changing one does not
            // change the other.
            TeeConst.Units.TeeConst.TeeMsg_AskDataSource = "&Podatkovni set:";
            TeeConst.Units.TeeConst.TeeMsg_Summary = "Povzetek";
            // The >= 0 limit is written in the words. There are no placeholders.
            TeeConst.Units.TeeConst.TeeMsg_FunctionPeriod = "Perioda funkcije mora biti >= 0";
            TeeConst.Units.TeeConst.TeeMsg_WizardTab = "Poslovno";
            TeeConst.Units.TeeConst.TeeMsg_TeeChartWizard = "TeeChart Èarovnik";
            TeeConst.Units.TeeConst.TeeMsg_ClearImage = "&Oèisti";
            // & before P makes P the shortcut letter. The three dots are plain text.
            TeeConst.Units.TeeConst.TeeMsg_BrowseImage = "&Prebrskaj...";
            TeeConst.Units.TeeConst.TeeMsg_WizardSureToClose = "Ali ste preprièani da želite zepreti TeeChart arovnika ?";
            // One %s for the field name. Format with "Price" gives "Polje Price ne obstaja".
            TeeConst.Units.TeeConst.TeeMsg_FieldNotFound = "Polje %s ne obstaja";
            TeeConst.Units.TeeConst.TeeMsg_DepthAxis = "Globina Osi";
            // Same word as the keyword entry OTHER=Ostalo and as TeeMsg_GallerySamples. Each is
            // set on its own.
            TeeConst.Units.TeeConst.TeeMsg_PieOther = "Ostalo";
            // abc and 123 are sample content rather than words, so they are not translated.
            TeeConst.Units.TeeConst.TeeMsg_ShapeGallery1 = "abc";
            TeeConst.Units.TeeConst.TeeMsg_ShapeGallery2 = "123";
            // Single letters naming value lists. Like the X=X and Y=Y keyword entries, they read
            // the same in Slovene.
            TeeConst.Units.TeeConst.TeeMsg_ValuesX = "X";
            TeeConst.Units.TeeConst.TeeMsg_ValuesY = "Y";
            // Pita and Stolpec repeat the gallery names set earlier, but they are stored in
            // separate fields.
            TeeConst.Units.TeeConst.TeeMsg_ValuesPie = "Pita";
            TeeConst.Units.TeeConst.TeeMsg_ValuesBar = "Stolpec";
            TeeConst.Units.TeeConst.TeeMsg_ValuesAngle = "Kot";
            TeeConst.Units.TeeConst.TeeMsg_ValuesGanttStart = "Zaèetek";
            TeeConst.Units.TeeConst.TeeMsg_ValuesGanttEnd = "Konec";
            TeeConst.Units.TeeConst.TeeMsg_ValuesGanttNextTask = "Naslednje Opravilo";
            TeeConst.Units.TeeConst.TeeMsg_ValuesBubbleRadius = "Radij";
            // KonecX and KonecY are written as single tokens, with the axis letter attached.
            TeeConst.Units.TeeConst.TeeMsg_ValuesArrowEndX = "KonecX";
            TeeConst.Units.TeeConst.TeeMsg_ValuesArrowEndY = "KonecY";
            TeeConst.Units.TeeConst.TeeMsg_Legend = "Legenda";
            // Naslov is also the value of the TITLE entry in the keyword table.
            TeeConst.Units.TeeConst.TeeMsg_Title = "Naslov";
            TeeConst.Units.TeeConst.TeeMsg_Foot = "Noga";
            TeeConst.Units.TeeConst.TeeMsg_Period = "Perioda";
            // TeeMsg_PeriodRange is assigned again further down, and that later value is the one
            // that stays once this method returns. Editing this line alone changes nothing
            // visible.
            TeeProCo.Units.TeeProCo.TeeMsg_PeriodRange = "Obseg Periode";
            // One %s between the verb and the closing word. Format with "Series1" gives
            // "Preraèunaj Series1 vsake:".
            TeeConst.Units.TeeConst.TeeMsg_CalcPeriod = "Preraèunaj %s vsake:";
            TeeConst.Units.TeeConst.TeeMsg_SmallDotsPen = "Majhne Pike";
            // Built by concatenation when this method runs, so TeeMsg_TeeExtension must already
            // hold its value by then. That is one reason the TeeConst class constructor is forced
            // first. If the extension is "tee", this reads "Neveljaven graf v *.tee datoteki". A
            // later change to TeeMsg_TeeExtension does not reach these three messages until this
            // method runs again.
            TeeConst.Units.TeeConst.TeeMsg_InvalidTeeFile = "Neveljaven graf v *." + TeeConst.Units.TeeConst.TeeMsg_TeeExtension + " datoteki";
            // Reads TeeMsg_TeeExtension again, just as the line before does. All three file
            // messages therefore use the extension value current at this moment.
            TeeConst.Units.TeeConst.TeeMsg_WrongTeeFileFormat = "Napaèen *." + TeeConst.Units.TeeConst.TeeMsg_TeeExtension + " format datoteke";
            // With the extension "tee", this gives "Prazna *.tee datoteka".
            TeeConst.Units.TeeConst.TeeMsg_EmptyTeeFile = "Prazna *." + TeeConst.Units.TeeConst.TeeMsg_TeeExtension + " datoteka";
            // Category names and their descriptions come in pairs, each name followed by its
            // description, four pairs in all.
            TeeConst.Units.TeeConst.TeeMsg_ChartAxesCategoryName = "Graf Osi";
            TeeConst.Units.TeeConst.TeeMsg_ChartAxesCategoryDesc = "Graf Osi lastnosti in dogodki";
            TeeConst.Units.TeeConst.TeeMsg_ChartWallsCategoryName = "Graf zidovi";
            TeeConst.Units.TeeConst.TeeMsg_ChartWallsCategoryDesc = "Graf zidovi lastnosti in dogodki";
            TeeConst.Units.TeeConst.TeeMsg_ChartTitlesCategoryName = "Graf imena";
            TeeConst.Units.TeeConst.TeeMsg_ChartTitlesCategoryDesc = "Graf imena lastnosti in dogodki";
            TeeConst.Units.TeeConst.TeeMsg_Chart3DCategoryName = "Graf 3D";
            TeeConst.Units.TeeConst.TeeMsg_Chart3DCategoryDesc = "Graf 3D lastnosti in dogodki";
            // The trailing space is part of the value. Trimming it changes any text that is built
            // by appending to it.
            TeeConst.Units.TeeConst.TeeMsg_CustomAxesEditor = "Po meri ";
            // Nizi is also the value of the SERIES entry in the keyword table, and
            // TeeMsg_SeriesList is the same word followed by three dots.
            TeeConst.Units.TeeConst.TeeMsg_Series = "Nizi";
            TeeConst.Units.TeeConst.TeeMsg_SeriesList = "Nizi...";
            // Two integers, the current page and then the page count. Format with 2 and 5 gives
            // "Stran 2 od 5".
            TeeConst.Units.TeeConst.TeeMsg_PageOfPages = "Stran %d od %d";
            // One integer. Format with 2048 gives "2048 bajtov".
            TeeConst.Units.TeeConst.TeeMsg_FileSize = "%d bajtov";
            // Navigation captions follow, one word each and with no &. Dodaj and Zbriši match the
            // ADD and DELETE keyword entries.
            TeeConst.Units.TeeConst.TeeMsg_First = "Prvi";
            TeeConst.Units.TeeConst.TeeMsg_Prior = "Predhodnji";
            TeeConst.Units.TeeConst.TeeMsg_Next = "Naslednji";
            TeeConst.Units.TeeConst.TeeMsg_Last = "Zadnji";
            TeeConst.Units.TeeConst.TeeMsg_Insert = "Dodaj";
            TeeConst.Units.TeeConst.TeeMsg_Delete = "Zbriši";
            // TeeMsg_Edit gets the same text again further down. Both lines must be changed
            // together, or the later one silently wins.
            TeeProCo.Units.TeeProCo.TeeMsg_Edit = "Uredi";
            TeeConst.Units.TeeConst.TeeMsg_Post = "Objavi";
            // Preklièi is also the value of the CANCEL entry in the keyword table.
            TeeConst.Units.TeeConst.TeeMsg_Cancel = "Preklièi";
            TeeConst.Units.TeeConst.TeeMsg_All = "(vsi)";
            TeeConst.Units.TeeConst.TeeMsg_Index = "Indeks";
            TeeConst.Units.TeeConst.TeeMsg_Text = "Tekst";
            // & before B gives the shortcut letter. The same "kot &X" pattern repeats for most of
            // the export formats below, each with its own letter.
            TeeConst.Units.TeeConst.TeeMsg_AsBMP = "kot &Bitmap";
            // File-dialog filter: a description and a mask separated by |, in pairs. Every
            // description needs its mask, so the count of | stays odd.
            TeeConst.Units.TeeConst.TeeMsg_BMPFilter = "Bitmaps (*.bmp)|*.bmp";
            // & before M makes M this export choice's shortcut letter.
            TeeConst.Units.TeeConst.TeeMsg_AsEMF = "kot &Metafile";
            // Two filter pairs in one string, which gives three | separators. Adding a pair means
            // adding two more.
            TeeConst.Units.TeeConst.TeeMsg_EMFFilter = "Enhanced Metafiles (*.emf)|*.emf|Metafiles (*.wmf)|*.wmf";
            // No placeholders, so the text does not say which export format lacks the setting.
            TeeConst.Units.TeeConst.TeeMsg_ExportPanelNotSet = "Lastnost platna ni doloèena v formatu za izvoz";
            TeeConst.Units.TeeConst.TeeMsg_Normal = "Normalno";
            // Line-style and point-style captions follow, one per field, none with &.
            TeeConst.Units.TeeConst.TeeMsg_NoBorder = "Brez Robu";
            TeeConst.Units.TeeConst.TeeMsg_Dotted = "Pikèasto";
            TeeConst.Units.TeeConst.TeeMsg_Colors = "Barve";
            TeeConst.Units.TeeConst.TeeMsg_Filled = "Zapolnjeno";
            TeeConst.Units.TeeConst.TeeMsg_Marks = "Oznake";
            TeeConst.Units.TeeConst.TeeMsg_Stairs = "Zvezde";
            TeeConst.Units.TeeConst.TeeMsg_Points = "Pike";
            TeeConst.Units.TeeConst.TeeMsg_Height = "Višina";
            TeeConst.Units.TeeConst.TeeMsg_Hollow = "Votel";
            TeeConst.Units.TeeConst.TeeMsg_Point2D = "2D pika";
            TeeConst.Units.TeeConst.TeeMsg_Triangle = "Trikotnik";
            TeeConst.Units.TeeConst.TeeMsg_Star = "Zvezda";
            TeeConst.Units.TeeConst.TeeMsg_Circle = "Krog";
            TeeConst.Units.TeeConst.TeeMsg_DownTri = "Navzdol usmerjen trikotnik";
            TeeConst.Units.TeeConst.TeeMsg_Cross = "Križ";
            TeeConst.Units.TeeConst.TeeMsg_Diamond = "Karo";
            // TeeMsg_NoLines is assigned a second, different text further down. That later text is
            // what the program shows.
            TeeConst.Units.TeeConst.TeeMsg_NoLines = "Brez Èrt";
            TeeConst.Units.TeeConst.TeeMsg_Stack100 = "Sklad 100%";
            TeeConst.Units.TeeConst.TeeMsg_Pyramid = "Piramida";
            TeeConst.Units.TeeConst.TeeMsg_Ellipse = "Elipsa";
            TeeConst.Units.TeeConst.TeeMsg_InvPyramid = "Obrnjena Piramida";
            TeeConst.Units.TeeConst.TeeMsg_Sides = "Strani";
            TeeConst.Units.TeeConst.TeeMsg_SideAll = "Strani Vse";
            TeeConst.Units.TeeConst.TeeMsg_Patterns = "Vzorci";
            TeeConst.Units.TeeConst.TeeMsg_Exploded = "Razpoèeno";
            TeeConst.Units.TeeConst.TeeMsg_Shadow = "Senca";
            TeeConst.Units.TeeConst.TeeMsg_SemiPie = "Pol Pite";
            TeeConst.Units.TeeConst.TeeMsg_Rectangle = "Pravokotnik";
            // The "Vert." and "Horiz." abbreviations have no space after the dot, while the
            // keyword entries VERTICAL LINE and HORIZ. LINE put one there.
            TeeConst.Units.TeeConst.TeeMsg_VertLine = "Vert.Èrta";
            TeeConst.Units.TeeConst.TeeMsg_HorizLine = "Horiz.Èrta";
            TeeConst.Units.TeeConst.TeeMsg_Line = "Èrta";
            TeeConst.Units.TeeConst.TeeMsg_Cube = "Kocka";
            TeeConst.Units.TeeConst.TeeMsg_DiagCross = "Diag.Križ";
            // The two temp-file messages take no arguments, so neither can include the path
            // involved.
            TeeConst.Units.TeeConst.TeeMsg_CanNotFindTempPath = "Ne morem najti Temp mape";
            TeeConst.Units.TeeConst.TeeMsg_CanNotCreateTempChart = "Ne morem ustvariti Temp datoteke";
            // One integer at the end. Format with 2 ends the text with "Mapi Napaka: 2".
            TeeConst.Units.TeeConst.TeeMsg_CanNotEmailChart = "Ne morem postlati TeeChart. Mapi Napaka: %d";
            // First %d is the index that was asked for, and the second is the upper limit shown in
            // the range text.
            TeeConst.Units.TeeConst.TeeMsg_SeriesDelete = "Niz Briši: VrednostIndeksa %d izben omejitev (0 do %d).";
            // & before J. Its filter follows on the next line as a description and mask pair.
            TeeConst.Units.TeeConst.TeeMsg_AsJPEG = "kot &JPEG";
            TeeConst.Units.TeeConst.TeeMsg_JPEGFilter = "JPEG datoteke (*.jpg)|*.jpg";
            // & before G makes G the shortcut letter for the GIF choice.
            TeeConst.Units.TeeConst.TeeMsg_AsGIF = "kot &GIF";
            TeeConst.Units.TeeConst.TeeMsg_GIFFilter = "GIF datoteke (*.gif)|*.gif";
            TeeConst.Units.TeeConst.TeeMsg_AsPNG = "kot &PNG";
            TeeConst.Units.TeeConst.TeeMsg_PNGFilter = "PNG datoteke (*.png)|*.png";
            // Here & sits before X, the last letter, so X rather than P is this choice's shortcut.
            TeeConst.Units.TeeConst.TeeMsg_AsPCX = "kot PC&X";
            TeeConst.Units.TeeConst.TeeMsg_PCXFilter = "PCX datoteke (*.pcx)|*.pcx";
            // (HTM) is plain text, and & before V gives the shortcut letter.
            TeeConst.Units.TeeConst.TeeMsg_AsVML = "kot &VML (HTM)";
            // The mask is *.htm, so the filter lists files by that extension even though the
            // caption names VML.
            TeeConst.Units.TeeConst.TeeMsg_VMLFilter = "VML datoteke (*.htm)|*.htm";
            // & before J, followed by three dots of plain text.
            TeeConst.Units.TeeConst.TeeMsg_AskLanguage = "&Jezik...";
            // The TeeProCo gallery names start here. All of them are plain text without & or %.
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryPolar = "Polaren";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryCandle = "Sveèa";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryVolume = "Volumen";
            TeeProCo.Units.TeeProCo.TeeMsg_GallerySurface = "Površje";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryContour = "Obris";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryBezier = "Bezier";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryPoint3D = "Toèka 3D";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryRadar = "Radar";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryDonut = "Kolobar";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryCursor = "Kurzor";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryBar3D = "Stolpec 3D";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryBigCandle = "Velika Sveèa";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryLinePoint = "Èrta Toèka";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryHistogram = "Histogram";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryWaterFall = "Slap";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryWindRose = "Veterna Roža";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryClock = "Ura";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryColorGrid = "MrežaBarv";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryBoxPlot = "ZasnovaŠkatle";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryHorizBoxPlot = "Horiz.ZasnovaŠkatle";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryBarJoin = "Združeni Stolpci";
            TeeProCo.Units.TeeProCo.TeeMsg_GallerySmith = "Kovaè";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryPyramid = "Piramida";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryMap = "Zemljevid";
            // The range 1 to 20 is written in the words, and no placeholder fills it in.
            TeeProCo.Units.TeeProCo.TeeMsg_PolyDegreeRange = "Polinomske stopinje morajo biti med 1 in 20";
            // One integer for the upper bound. Format with 5 gives "...mora biti med 1 in 5".
            TeeProCo.Units.TeeProCo.TeeMsg_AnswerVectorIndex = "Indeks odzivnega vektorja mora biti med 1 in %d";
            TeeProCo.Units.TeeProCo.TeeMsg_FittingError = "Ne morem izvesti postopka prileganja";
            // This is the TeeMsg_PeriodRange text that remains. Unlike the earlier write, it
            // states a >= 0 rule.
            TeeProCo.Units.TeeProCo.TeeMsg_PeriodRange = "Obdobje mora biti >= 0";
            // States a range of 0 to 1 in words, with no placeholders.
            TeeProCo.Units.TeeProCo.TeeMsg_ExpAverageWeight = "Širina Eksp.Povpreèja mora biti med 0 in 1";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryErrorBar = "Stolpec Napak";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryError = "Napaka";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryHighLow = "Visoko-Nizko";
            // Function names follow. Several stay in English or as abbreviations, with their dots
            // kept as written.
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionMomentum = "Momentum";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionMomentumDiv = "Momentum Div";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpAverage = "Eksp. Povpreèje";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionMovingAverage = "Premikajoèe Povpreèje";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpMovAve = "Eksp.Premik.Povp.";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionRSI = "R.S.I.";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionCurveFitting = "Prilagajanje Krivine";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionTrend = "Trend";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpTrend = "Eksp.Trend";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionLogTrend = "Log.Trend";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionCumulative = "Kumulativen";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionStdDeviation = "Stand.Odklon";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionBollinger = "Delitelj";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionRMS = "Root Mean Sq.";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionMACD = "MACD";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionStochastic = "Stochastic";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionADX = "ADX";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionCount = "Štetje";
            // Neither this caption nor the next has &, so neither gets a shortcut letter.
            TeeProCo.Units.TeeProCo.TeeMsg_LoadChart = "Odpri TeeChart...";
            TeeProCo.Units.TeeProCo.TeeMsg_SaveChart = "Shrani TeeChart...";
            TeeProCo.Units.TeeProCo.TeeMsg_TeeFiles = "TeeChart Pro filtri";
            TeeProCo.Units.TeeProCo.TeeMsg_GallerySamples = "Ostalo";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryStats = "Statisike";
            // One %s at the end, after the colon.
            TeeProCo.Units.TeeProCo.TeeMsg_CannotFindEditor = "Ne morem najti obrazca urejevalnika nizov: %s";
            // %d comes before %s here. The caller's arguments must be an integer and then a
            // string, in that order.
            TeeConst.Units.TeeConst.TeeMsg_CannotLoadChartFromURL = "Koda napake: %d nalaganje Grafa iz URL: %s";
            // Same argument order as the chart message before it: an integer code first, then the
            // address string.
            TeeConst.Units.TeeConst.TeeMsg_CannotLoadSeriesDataFromURL = "Koda napake: %d nalaganje podatkov za Niza iz URL: %s";
            TeeConst.Units.TeeConst.TeeMsg_Test = "Test...";
            // Value-list captions follow, one plain word each.
            TeeProCo.Units.TeeProCo.TeeMsg_ValuesDate = "Datum";
            TeeProCo.Units.TeeProCo.TeeMsg_ValuesOpen = "Odpri";
            // Visoko and Nizko are the same words as TeeMsg_FunctionHigh, TeeMsg_FunctionLow and
            // the HIGH and LOW keyword entries, but each is set separately.
            TeeProCo.Units.TeeProCo.TeeMsg_ValuesHigh = "Visoko";
            TeeProCo.Units.TeeProCo.TeeMsg_ValuesLow = "Nizko";
            TeeProCo.Units.TeeProCo.TeeMsg_ValuesClose = "Zapri";
            TeeProCo.Units.TeeProCo.TeeMsg_ValuesOffset = "Ofset";
            TeeProCo.Units.TeeProCo.TeeMsg_ValuesStdError = "StandNapaka";
            TeeProCo.Units.TeeProCo.TeeMsg_Grid3D = "3D Mreža";
            TeeProCo.Units.TeeProCo.TeeMsg_LowBezierPoints = "Število Bezier-jevih toèk mora biti > 1";
            // Fields prefixed TeeCommanMsg_ start here, all in TeeProCo. The Rotating, Moving,
            // Zooming, Depthing and PieExploding texts take integers, and the Rotate, Move, Zoom
            // and Depth labels take one %s.
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Normal = "Normalen";
            // Same text as TeeMsg_Edit, but a separate field.
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Edit = "Uredi";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Print = "Natisni";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Copy = "Kopiraj";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Save = "Shrani";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_3D = "3D";
            // Two integers follow. The ° after each is plain text and is printed as is.
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Rotating = "Obraèanje: %d° Dviganje: %d°";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Rotate = "Obrni";
            // Two integers, horizontal first and then vertical. Format with 10 and -5 gives
            // "Horiz.Ofset: 10 Vert.Ofset: -5".
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Moving = "Horiz.Ofset: %d Vert.Ofset: %d";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Move = "Premakni";
            // %% prints a single percent sign, because a lone % would start a placeholder. Format
            // with 150 gives "Poveèava: 150 %".
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Zooming = "Poveèava: %d %%";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Zoom = "Poveèava";
            // One integer and then %%. Format with 60 gives "3D: 60 %".
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Depthing = "3D: %d %%";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Depth = "Globina";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Chart = "Graf";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Panel = "Platno";
            // One %s after Potegni. Format with "Desni gumb" gives "Potegni Desni gumb za
            // Obraèanje".
            TeeProCo.Units.TeeProCo.TeeCommanMsg_RotateLabel = "Potegni %s za Obraèanje";
            // Same shape as the rotate label: one %s right after Potegni.
            TeeProCo.Units.TeeProCo.TeeCommanMsg_MoveLabel = "Potegni %s za Premikanje";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_ZoomLabel = "Potegni %s za Poveèavo";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_DepthLabel = "Potegni %s za Spreminjenje velikosti 3D";
            // No %s here, unlike the four labels before it, so the button names are part of the
            // fixed text.
            TeeProCo.Units.TeeProCo.TeeCommanMsg_NormalLabel = "Potegni Levi gumb za Poveèavo, Desni gumb za pomikanje";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_NormalPieLabel = "Potegni kos Pite da se bo razpoèila";
            // Two integers, and then %% for a literal percent sign. Format with 3 and 20 gives
            // "Rezina: 3 Razpoèeno: 20 %".
            TeeProCo.Units.TeeProCo.TeeCommanMsg_PieExploding = "Rezina: %d Razpoèeno: %d %%";
            // The minimum of 4 points is written into the words, with no placeholder.
            TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceLess = "Število toèk mora biti >= 4";
            TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceAllColinear = "Vse kolinearne podatkovne toèke";
            TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceSimilar = "Podobne toèke - ne morem izvršiti";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryTriSurface = "Površina Trikotnika";
            TeeProCo.Units.TeeProCo.TeeMsg_AllSeries = "Vsi Nizi";
            TeeProCo.Units.TeeProCo.TeeMsg_Edit = "Uredi";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryFinancial = "Finanèno";
            // Kurzor is also TeeMsg_GalleryCursor's text. The gallery entry and the tool name are
            // separate fields.
            TeeProCo.Units.TeeProCo.TeeMsg_CursorTool = "Kurzor";
            TeeProCo.Units.TeeProCo.TeeMsg_DragMarksTool = "Znamenja za poteg";
            TeeProCo.Units.TeeProCo.TeeMsg_AxisArrowTool = "Pušèice Osi";
            TeeProCo.Units.TeeProCo.TeeMsg_DrawLineTool = "Nariši èrto";
            TeeProCo.Units.TeeProCo.TeeMsg_NearestTool = "Najbližja toèka";
            TeeProCo.Units.TeeProCo.TeeMsg_ColorBandTool = "Barvni pas";
            TeeProCo.Units.TeeProCo.TeeMsg_ColorLineTool = "Barvna Èrta";
            TeeProCo.Units.TeeProCo.TeeMsg_RotateTool = "Zavrti";
            TeeProCo.Units.TeeProCo.TeeMsg_ImageTool = "Slika";
            TeeProCo.Units.TeeProCo.TeeMsg_MarksTipTool = "Oznaèi Vrhove";
            TeeProCo.Units.TeeProCo.TeeMsg_CantDeleteAncestor = "Ne morem brisati prednika";
            TeeProCo.Units.TeeProCo.TeeMsg_Load = "Naloži...";
            TeeConst.Units.TeeConst.TeeMsg_NoSeriesSelected = "Nobenega Niza oznaèenega";
            // Action captions carry & for a shortcut letter, and their Hint fields carry none.
            TeeProCo.Units.TeeProCo.TeeMsg_CategoryChartActions = "Graf";
            TeeProCo.Units.TeeProCo.TeeMsg_CategorySeriesActions = "Nizi Grafa";
            // & before 3, so the digit itself is the shortcut.
            TeeProCo.Units.TeeProCo.TeeMsg_Action3D = "&3D";
            TeeProCo.Units.TeeProCo.TeeMsg_Action3DHint = "Preklopi 2D / 3D";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesActive = "&Aktiven";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesActiveHint = "Pokaži / Skrij Nize";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionEditHint = "Uredi Graf";
            // & before U, the same shortcut letter as in TeeMsg_EditChart's "&Uredi Graf...".
            TeeProCo.Units.TeeProCo.TeeMsg_ActionEdit = "&Uredi...";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionCopyHint = "Kopiraj v odložišèe";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionCopy = "&Kopiraj";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionPrintHint = "Predogled tiskanja Grafa";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionPrint = "&Tiskaj...";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionAxesHint = "Pokaži / Skrij Osi";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionAxes = "&Osi";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionGridsHint = "Pokaži / Skrij Mreže";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionGrids = "&Mreže";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionLegendHint = "Pokaži / Skrij Legendo";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionLegend = "&Legenda";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesEditHint = "Uredi Nize";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesMarksHint = "Pokaži / Skrij Znamenja Nizov";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesMarks = "&Znamenja";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionSaveHint = "Shrani Graf";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionSave = "&Shrani...";
            // Stolpec is the same word as TeeMsg_Column and TeeMsg_GalleryBar, and each is its own
            // field.
            TeeProCo.Units.TeeProCo.TeeMsg_CandleBar = "Stolpec";
            TeeProCo.Units.TeeProCo.TeeMsg_CandleNoOpen = "Ni Odpiranja";
            TeeProCo.Units.TeeProCo.TeeMsg_CandleNoClose = "Ni Zapiranja";
            // Overrides the value set earlier among the line-style captions. This is the line to
            // edit to change what is shown for TeeMsg_NoLines.
            TeeConst.Units.TeeConst.TeeMsg_NoLines = "Ni Èrt";
            // Ni is the negative used in these "No" captions, and it is also the text of
            // TeeMsg_No.
            TeeProCo.Units.TeeProCo.TeeMsg_NoHigh = "Ni Visokega";
            TeeProCo.Units.TeeProCo.TeeMsg_NoLow = "Ni Nizkega";
            TeeProCo.Units.TeeProCo.TeeMsg_ColorRange = "Barvna Lestvica";
            TeeProCo.Units.TeeProCo.TeeMsg_WireFrame = "Žièni okvir";
            TeeProCo.Units.TeeProCo.TeeMsg_DotFrame = "Pikèast Okvir";
            TeeProCo.Units.TeeProCo.TeeMsg_Positions = "Položaji";
            TeeProCo.Units.TeeProCo.TeeMsg_NoGrid = "Ni Mreže";
            TeeProCo.Units.TeeProCo.TeeMsg_NoPoint = "Ni Pike";
            TeeProCo.Units.TeeProCo.TeeMsg_NoLine = "Ni Èrte";
            TeeProCo.Units.TeeProCo.TeeMsg_Labels = "Napisi";
            TeeProCo.Units.TeeProCo.TeeMsg_NoCircle = "Ni Krogov";
            TeeProCo.Units.TeeProCo.TeeMsg_Lines = "Vrstice";
            TeeProCo.Units.TeeProCo.TeeMsg_Border = "Rob";
            TeeProCo.Units.TeeProCo.TeeMsg_SmithResistance = "Upornost";
            TeeProCo.Units.TeeProCo.TeeMsg_SmithReactance = "Reaktanca";
            TeeProCo.Units.TeeProCo.TeeMsg_Column = "Stolpec";
            TeeProCo.Units.TeeProCo.TeeMsg_Separator = "Loèilec";
            // The trailing space is kept, as with TeeMsg_CustomAxesEditor. Trimming it changes any
            // text built by appending to this value.
            TeeProCo.Units.TeeProCo.TeeMsg_FunnelSegment = "Segment ";
            TeeProCo.Units.TeeProCo.TeeMsg_FunnelSeries = "Lijak";
            // A number-format pattern, like the value formats above, not words to translate.
            TeeProCo.Units.TeeProCo.TeeMsg_FunnelPercent = "0.00 %";
            TeeProCo.Units.TeeProCo.TeeMsg_FunnelExceed = "Presega kvoto";
            TeeProCo.Units.TeeProCo.TeeMsg_FunnelWithin = "znotraj kvote";
            TeeProCo.Units.TeeProCo.TeeMsg_FunnelBelow = "ali veè pod kvoto";
            TeeProCo.Units.TeeProCo.TeeMsg_CalendarSeries = "Koledar";
            TeeProCo.Units.TeeProCo.TeeMsg_DeltaPointSeries = "DeltaToèka";
            TeeProCo.Units.TeeProCo.TeeMsg_ImagePointSeries = "SlikaToèka";
            TeeProCo.Units.TeeProCo.TeeMsg_ImageBarSeries = "SlikaStolpec";
            TeeProCo.Units.TeeProCo.TeeMsg_SeriesTextFieldZero = "BesediloNiza: Indeksi polj morajo biti veèji kot niè.";
            TeeProCo.Units.TeeProCo.TeeMsg_Origin = "Izvor";
            TeeProCo.Units.TeeProCo.TeeMsg_Transparency = "Transparentnost";
            TeeProCo.Units.TeeProCo.TeeMsg_Box = "Škatla";
            // ExtrOut and MildOut are left in English, exactly as written.
            TeeProCo.Units.TeeProCo.TeeMsg_ExtrOut = "ExtrOut";
            TeeProCo.Units.TeeProCo.TeeMsg_MildOut = "MildOut";
            TeeProCo.Units.TeeProCo.TeeMsg_PageNumber = "Številka Strani";
            TeeConst.Units.TeeConst.TeeMsg_TextFile = "Tekstovna Datoteka";
            TeeConst.Units.TeeConst.TeeMsg_Gradient = "Gradient";
            // One %s directly before the question mark, with no space. Format with "Chart1" gives
            // "Shrani Chart1?", unlike TeeMsg_SureToDelete, which keeps a space.
            TeeConst.Units.TeeConst.TeeMsg_WantToSave = "Shrani %s?";
            TeeConst.Units.TeeConst.TeeMsg_Property = "Property";
            TeeConst.Units.TeeConst.TeeMsg_Value = "Vrednost";
            // Da matches the keyword table entry YES=Da.
            TeeConst.Units.TeeConst.TeeMsg_Yes = "Da";
            TeeConst.Units.TeeConst.TeeMsg_No = "Ni";
            TeeConst.Units.TeeConst.TeeMsg_Image = "(Slika)";
            TeeProCo.Units.TeeProCo.TeeMsg_DragPoint = "Potegni Pik";
            // Two value-list names kept in English, one word each.
            TeeProCo.Units.TeeProCo.TeeMsg_OpportunityValues = "OpportunityValues";
            TeeProCo.Units.TeeProCo.TeeMsg_QuoteValues = "QuoteValues";
            // A formula shown as text. It holds no %, so it reads the same if passed through
            // Format.
            TeeConst.Units.TeeConst.TeeMsg_FunctionCustom = "y = f(x)";
            TeeConst.Units.TeeConst.TeeMsg_AsPDF = "kot &PDF";
            TeeConst.Units.TeeConst.TeeMsg_PDFFilter = "PDF datoteke (*.pdf)|*.pdf";
            // No &, so this export choice has no shortcut letter, unlike the other "kot" captions.
            TeeConst.Units.TeeConst.TeeMsg_AsPS = "kot PostScript";
            // The mask is *.eps, paired with its single description.
            TeeConst.Units.TeeConst.TeeMsg_PSFilter = "PostScript datoteke (*.eps)|*.eps";
            // \r breaks the caption over two lines, for example in the gallery button.
            TeeConst.Units.TeeConst.TeeMsg_GalleryHorizArea = "Vodoravno\rpodro?je";
            TeeConst.Units.TeeConst.TeeMsg_SelfStack = "Stolpci zloženi";
            TeeConst.Units.TeeConst.TeeMsg_DarkPen = "Temni rob";
            TeeConst.Units.TeeConst.TeeMsg_SelectFolder = "Izberi direktorij";
            // & before D makes D the shortcut letter. The colon ends the label.
            TeeConst.Units.TeeConst.TeeMsg_BDEAlias = "&Drugo ime:";
            // & before P makes P the shortcut letter, and the colon again ends the label.
            TeeConst.Units.TeeConst.TeeMsg_ADOConnection = "&Povezava:";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionSmooth = "Meh?anje";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionCross = "Prese?iš?e";
            // Apart from the four function names with \r, the remaining names here are one-line
            // texts.
            TeeProCo.Units.TeeProCo.TeeMsg_GridTranspose = "3D transponiraj mrežo";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionCompress = "Stiskanje";
            TeeProCo.Units.TeeProCo.TeeMsg_ExtraLegendTool = "Dodatna legenda";
            // These function names stay in English, and each \r puts the second part on its own
            // line.
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionCLV = "Close Location\rValue";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionOBV = "On Balance\rVolume";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionCCI = "Commodity\rChannel Index";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionPVO = "Volume\rOscillator";
            TeeProCo.Units.TeeProCo.TeeMsg_SeriesAnimTool = "Animacija serije";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryPointFigure = "Point & Figure";
            // Gor and Dol match the keyword entries UP=Gor and DOWN=Dol.
            TeeProCo.Units.TeeProCo.TeeMsg_Up = "Gor";
            TeeProCo.Units.TeeProCo.TeeMsg_Down = "Dol";
            TeeProCo.Units.TeeProCo.TeeMsg_GanttTool = "Poteg Gantt to?k";
            TeeProCo.Units.TeeProCo.TeeMsg_XMLFile = "XML datoteka";
            TeeProCo.Units.TeeProCo.TeeMsg_GridBandTool = "Pas mreže";
            // Left in English, like several function names above.
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionPerf = "Performance";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryGauge = "Števec";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryGauges = "Števci";
            // EndZ stays in English, while the arrow end values above use KonecX and KonecY.
            TeeProCo.Units.TeeProCo.TeeMsg_ValuesVectorEndZ = "EndZ";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryVector3D = "Vektorji 3D";
            // 3D is the same text as TeeCommanMsg_3D and the 3D=3D keyword entry.
            TeeProCo.Units.TeeProCo.TeeMsg_Gallery3D = "3D";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryTower = "Stolp";
            TeeProCo.Units.TeeProCo.TeeMsg_SingleColor = "Ena barva";
            TeeProCo.Units.TeeProCo.TeeMsg_Cover = "Pokrij";
            TeeProCo.Units.TeeProCo.TeeMsg_Cone = "Stožec";
            // The last assignment of the method. Nothing after it reads these fields, so a new
            // message can go anywhere in the list unless it writes a field already set, in which
            // case the later write wins.
            TeeProCo.Units.TeeProCo.TeeMsg_PieTool = "Kos pite";
        }
        
        /// <summary>
        /// Builds the keyword table used to translate the editor dialogs, but only once. While the
        /// list exists, further calls return at once and keep the existing instance, including any
        /// entries added to it at run time. After Finalization has set the field to null, the next
        /// call builds a fresh list.
        /// </summary>
        public static void TeeCreateSlovene()
        {
            // The null test is the only guard. Two threads calling this at the same moment could
            // both see null and each build a list, with the last assignment kept.
            if ((TeeSlovene.TeeSloveneLanguage == null))
            {
                // Owned by this class until Finalization frees it. Anyone given this reference,
                // such as TeeConst.TeeLanguage, only borrows it.
                TeeSloveneLanguage = new TStringList();
                // Setting Text splits the string at each \r into separate entries. Each entry is
                // NAME=Value, with the name before the first =, so "OK=Vredu" gives the name OK
                // and the value Vredu. Names are in upper case, and some, such as "% BAR WIDTH" or
                // "2 (1 BIT)", contain % and brackets as plain characters. The pieces are joined
                // with no separator, so a break inside a word, as in "Hor" + "iz. velikost",
                // leaves the text unchanged. A new entry needs its own \r.
                TeeSloveneLanguage.Text = "GRADIENT EDITOR=Urejevalnik Gradienta\rGRADIENT=Gradient\rDIRECTION=Smer\rVISIBLE=Vidno" +
                    "\rTOP BOTTOM=Vrh Dno\rBOTTOM TOP=Dno Vrh\rLEFT RIGHT=Levo Desno\rRIGHT LEFT=Desno" +
                    " Levo\rFROM CENTER=Od Sredine\rFROM TOP LEFT=Od Zgoraj Levo\rFROM BOTTOM LEFT=Od" +
                    " Dna Levo\rOK=Vredu\rCANCEL=Preklièi\rCOLORS=Barve\rSTART=Zaèetek\rMIDDLE=Stredina" +
                    "\rEND=Konec\rSWAP=Zamenjaj\rNO MIDDLE=Ni sredine\rTEEFONT EDITOR=Urejevalnik Pisav" +
                    "\rINTER-CHAR SPACING=Razmik med grafi\rFONT=Pisava\rSHADOW=Senca\rHORIZ. SIZE=Hor" +
                    "iz. velikost\rVERT. SIZE=Vert. velikost\rCOLOR=Barva\rOUTLINE=Obris\rOPTIONS=Možno" +
                    "sti\rFORMAT=Format\rTEXT=Tekst\rLEFT=Levo\rTOP=Zgoraj\rAUTO=Samod.\rCUSTOM=Po meri" +
                    "\rLEFT TOP=Levo zgoraj\rLEFT BOTTOM=Levo spodaj\rRIGHT TOP=Desno zgoraj\rRIGHT BO" +
                    "TTOM=Desno spodaj\rMULTIPLE AREAS=Veè površin\rNONE=Niè\rSTACKED=Sklad\rSTACKED 1" +
                    "00%=Skladno 100%\rAREA=Površina\rPATTERN=Vzorec\rSTAIRS=Zvezde\rSOLID=Cel\rCLEAR=" +
                    "Oèisti\rHORIZONTAL=Horizontalno\rVERTICAL=Verticalno\rDIAGONAL=Diagonalno\rB.DIAGO" +
                    "NAL=B.Diagonalno\rCROSS=Križ\rDIAG.CROSS=Diag.Križ\rAREA LINES=Ploskovne èrte\rB" +
                    "ORDER=Rob\rINVERTED=Obrnjeno\rINVERTED SCROLL=Obrnjeno Pomikanje\rCOLOR EACH=Obar" +
                    "vaj vsako\rORIGIN=Izvor\rUSE ORIGIN=Uporavi izvor\rWIDTH=Širina\rHEIGHT=Višina\rAX" +
                    "IS=Osi\rLENGTH=Dolžina\rSCROLL=Pomikanje\rBOTH=Oboje\rAXIS INCREMENT=Prirastek osi" +
                    "\rINCREMENT=Prirastek\rSTANDARD=Obièajno\rONE MILLISECOND=Ena milisekunda\rONE SEC" +
                    "OND=Ena sekunda\rFIVE SECONDS=Pet sekund\rTEN SECONDS=Deset sekund\rFIFTEEN SECONDS" +
                    "=Petnajst sekund\rTHIRTY SECONDS=Trideset sekund\rONE MINUTE=Ena minuta\rFIVE MINU" +
                    "TES=Pet minut\rTEN MINUTES=Deset minut\rFIFTEEN MINUTES=Petnajst minut\rTHIRTY MIN" +
                    "UTES=Trideset minut\rONE HOUR=Ena ura\rTWO HOURS=Dve uri\rSIX HOURS=Šest ur\rTWELV" +
                    "E HOURS=Dvanajst ur\rONE DAY=En dan\rTWO DAYS=Dva dni\rTHREE DAYS=Trije dnevi\rONE" +
                    " WEEK=En Teden\rHALF MONTH=Pol meseca\rONE MONTH=En mesec\rTWO MONTHS=Dva meseca" +
                    "\rTHREE MONTHS=Tri mesece\rFOUR MONTHS=Štiri mesece\rSIX MONTHS=Šest mesecev\rONE " +
                    "YEAR=Eno Leto\rEXACT DATE TIME=Natanèen datum èas\rAXIS MAXIMUM AND MINIMUM=Minimu" +
                    "m in maksimum osi\rVALUE=Vrednost\rTIME=Èas\rLEFT AXIS=Leva os\rRIGHT AXIS=Desna o" +
                    "s\rTOP AXIS=Zgornja os\rBOTTOM AXIS=Spodnja os\r% BAR WIDTH=% Širina stolpca\rSTYL" +
                    "E=Stil\r% BAR OFFSET=% ofset stolpca\rRECTANGLE=Pravokotnik\rPYRAMID=Piramida\rINV" +
                    "ERT. PYRAMID=Obrnjena Piramida\rCYLINDER=Cilinder\rELLIPSE=Elipsa\rARROW=Pušèica" +
                    "\rRECT. GRADIENT=Prav. Gradient\rCONE=Cona\rDARK BAR 3D SIDES=Dark bar 3D Sides" +
                    "\rBAR SIDE MARGINS=Bar Side Margins\rAUTO MARK POSITION=Avtomatièno oznaèi lego" +
                    "\rJOIN=Združi\rDATASET=Podatkovni set\rAPPLY=Uporabi\rSOURCE=Vir\rMONOCHROME=Monok" +
                    "romatsko\rDEFAULT=Privzeto\r2 (1 BIT)=2 (1 bit)\r16 (4 BIT)=16 (4 bit)\r256 (8 BIT)" +
                    "=256 (8 bit)\r32768 (15 BIT)=32768 (15 bit)\r65536 (16 BIT)=65536 (16 bit)\r16M (2" +
                    "4 BIT)=16M (24 bit)\r16M (32 BIT)=16M (32 bit)\rMEDIAN=Srednji\rWHISKER=Whisker" +
                    "\rPATTERN COLOR EDITOR=Urejevalnik vzorca barv\rIMAGE=Slika\rBACK DIAGONAL=Zadnja" +
                    " Diagonala\rDIAGONAL CROSS=Diagonalen Križ\rFILL 80%=Zapolni 80%\rFILL 60%=Zapolni" +
                    " 60%\rFILL 40%=Zapolni 40%\rFILL 20%=Zapolni 20%\rFILL 10%=Zapolni 10%\rZIG ZAG=Ci" +
                    "k Cak\rVERTICAL SMALL=Vertikalno majhen\rHORIZ. SMALL=Horizontalno majhen\rDIAG. S" +
                    "MALL=Diagonalno majhen\rBACK DIAG. SMALL=Zadnja Diag.\rCROSS SMALL=Križ majhen\rDIA" +
                    "G. CROSS SMALL=Diag. Križ\rDAYS=Dnevi\rWEEKDAYS=Dnevi v tednu\rTODAY=Danes\rSUNDAY" +
                    "=Nedelja\rTRAILING=Sledenje\rMONTHS=Meseci\rLINES=Èrte\rSHOW WEEKDAYS=Pokaži Dneve" +
                    " v tednu\rUPPERCASE=Z veliko zaèetnico\rTRAILING DAYS=Sledenje dnevom\rSHOW TODAY" +
                    "=Pokaži danes\rSHOW MONTHS=Pokaži mesece\rCANDLE WIDTH=Širina sveèe\rSTICK=Palica" +
                    "\rBAR=Stolpec\rOPEN CLOSE=Odpri Zapri\rUP CLOSE=Barvno narašèajoè\rDOWN CLOSE=Barv" +
                    "no Padajoè\rSHOW OPEN=Odpiri\rSHOW CLOSE=Zapri\rDRAW 3D=3D\rDARK 3D=3D Tekmno\rEDIT" +
                    "ING=Urejanje\rCHART=Graf\rSERIES=Nizi\rDATA=Podatki\rTOOLS=Nastavitve\rEXPORT=Pret" +
                    "vori\rPRINT=Tiskaj\rGENERAL=Splošen\rTITLES=Naslovi\rLEGEND=Legende\rPANEL=Platno" +
                    "\rPAGING=Stran\rWALLS=Zidovi\r3D=3D\rADD=Dodaj\rDELETE=Zbriši\rTITLE=Naslov\rCLONE" +
                    "=Podvoji\rCHANGE=Spremeni\rHELP=Pomoè\rCLOSE=Zapri\rPRINTER=Tiskalnik\rSETUP=Nasta" +
                    "vi\rORIENTATION=Usmerjenost\rPORTRAIT=Pokonèno\rLANDSCAPE=Ležeèe\rMARGINS (%)=Robo" +
                    "vi (%)\rDETAIL=Detajl\rMORE=Veè\rNORMAL=Normalno\rRESET MARGINS=Ponastavi robove" +
                    "\rVIEW MARGINS=Pokaži robove\rPROPORTIONAL=Proporcionalno\rTEECHART PRINT PREVIEW=" +
                    "TeeChart Predogled tiskanja\rCIRCLE=Krog\rVERTICAL LINE=Vert. Èrta\rHORIZ. LINE=H" +
                    "oriz. Èrta\rTRIANGLE=Trikotnik\rINVERT. TRIANGLE=Obrnjen Trikotnik\rLINE=Èrta\rDIA" +
                    "MOND=Diamant\rCUBE=Kocka\rSTAR=Zvezda\rTRANSPARENT=Transparentno\rHORIZ. ALIGNMENT=" +
                    "Horiz. Poravnava\rCENTER=Sredina\rRIGHT=Desno\rROUND RECTANGLE=Zaokrožen prav" +
                    "okotnik\rALIGNMENT=Poravnava\rBOTTOM=Spodaj\rUNITS=Enote\rPIXELS=Piksli\rAXIS ORIGI" +
                    "N=Izvor Osi\rROTATION=Vrtenje\rCIRCLED=Zaokrožen\r3 DIMENSIONS=3 Dimensionalen\rRAD" +
                    "IUS=Radij\rANGLE INCREMENT=Inkrement kota\rRADIUS INCREMENT=Inkrement radija\rCLOSE" +
                    " CIRCLE=Bližen križ\rPEN=Pisalo\rLABELS=Napisi\rROTATED=Zavrteno\rCLOCKWISE=V smer" +
                    "i urnega kazalca\rINSIDE=Znotraj\rROMAN=Roman\rHOURS=Ure\rMINUTES=Minute\rSECONDS=" +
                    "Sekunde\rSTART VALUE=Zaèetna vred\rEND VALUE=Konèna vred\rTRANSPARENCY=Trensparen" +
                    "tnost\rDRAW BEHIND=Riši zadaj\rCOLOR MODE=Barvni naèin\rSTEPS=Koraki\rRANGE=Obseg" +
                    "\rPALETTE=Paleta\rPALE=Bledo\rSTRONG=Moèno\rGRID SIZE=Velikost mreže\rX=X\rZ=Z\rDE" +
                    "PTH=Globina\rIRREGULAR=Nepravilno\rGRID=Mreža\rALLOW DRAG=Dopusti poteg\rVERTICAL P" +
                    "OSITION=Vertikalen položaj\rLEVELS POSITION=Položaj ravnine\rLEVELS=Ravnine\rNUMBE" +
                    "R=Številka\rLEVEL=Ravnina\rAUTOMATIC=Samodejno\rSNAP=Snap\rFOLLOW MOUSE=Sledi Miš" +
                    "ki\rSTACK=Sklad\rHEIGHT 3D=3D Višina\rLINE MODE=Naèin Èrte\rOVERLAP=Prekrivanje" +
                    "\rSTACK 100%=Sklad 100%\rCLICKABLE=Dopustiti klik\rAVAILABLE=Razpoložljiv\rSELECTE" +
                    "D=Oznaèen\rDATASOURCE=Podatkovni izvir\rGROUP BY=Grpiraj po\rCALC=Izraèunaj\rOF=od" +
                    "\rSUM=Vsota\rCOUNT=Štej\rHIGH=Visoko\rLOW=Nizko\rAVG=Povpreèno\rHOUR=Ura\rDAY=Dan\rWE" +
                    "EK=Teden\rWEEKDAY=Dan v tednu\rMONTH=Mesec\rQUARTER=Èetrt\rYEAR=Leto\rHOLE %=Luknj" +
                    "a %\rRESET POSITIONS=Ponastavi položaje\rMOUSE BUTTON=Miškin gumb\rENABLE DRAWING" +
                    "=Omogoèi risanje\rENABLE SELECT=Omogoèi oznaèevanje\rENHANCED=Poveèan\rERROR WIDTH=" +
                    "Napaèna širina\rWIDTH UNITS=Enote za širino\rPERCENT=Procent\rLEFT AND RIGHT=Levo" +
                    " in desno\rTOP AND BOTTOM=Zgoraj in spodaj\rBORDER EDITOR=Urejevalnik robu\rDASH=È" +
                    "rta\rDOT=Pika\rDASH DOT=Èrta pika\rDASH DOT DOT=Èrta pika pika\rCALCULATE EVERY=Izr" +
                    "aèunaj vsake\rALL POINTS=Vse toèke\rNUMBER OF POINTS=Število pik\rRANGE OF VALUES=" +
                    "Obseg vrednosti\rFIRST=Prvi\rLAST=Zadnji\rTEEPREVIEW EDITOR=TeePredpregled Urejeval" +
                    "nik\rALLOW MOVE=Omogoèi premik\rALLOW RESIZE=Omogoèi spremembo velikosti\rDRAG IMAGE" +
                    "=Potegni sliko\rAS BITMAP=Kot bitmap\rSHOW IMAGE=Pokaži sliko\rMARGINS=Robovi\rSIZE" +
                    "=Velikost\r3D %=3D %\rZOOM=Poveèava\rELEVATION=Elevacija\r100%=100%\rHORIZ. OFFSET=" +
                    "Horiz. Ofset\rVERT. OFFSET=Vert. Ofset\rPERSPECTIVE=Perspektiva\rANGLE=Kot\rORTHOGON" +
                    "AL=Ortaogonalen\rZOOM TEXT=Poveèaj Tekst\rSCALES=Lestvice\rTICKS=Ticks\rMINOR=Manjš" +
                    "ina\rMAXIMUM=Maksimum\rMINIMUM=Minimum\r(MAX)=(max)\r(MIN)=(min)\rDESIRED INCREMENT=" +
                    "Željen prirastek\r(INCREMENT)=(prirastek)\rLOG BASE=Log Basis\rLOGARITHMIC=Logarit" +
                    "mièen\rMIN. SEPARATION %=Min. loèitev %\rMULTI-LINE=Mnogo-Èrt\rLABEL ON AXIS=Napis" +
                    " na osi\rROUND FIRST=Zaokroži prvega\rMARK=Oznaka.\rLABELS FORMAT=Oblika napisa\rE" +
                    "XPONENTIAL=Exponenten\rDEFAULT ALIGNMENT=Privzeta poravnava\rLEN=Dolžina\rINNER=Not" +
                    "ranji\rAT LABELS ONLY=Samo pri napisih\rCENTERED=Centriran\rPOSITION %=Položaj %" +
                    "\rSTART %=Zaèetek %\rEND %=Konec %\rOTHER SIDE=Druga Stran\rAXES=Osi\rBEHIND=Zadaj" +
                    "\rCLIP POINTS=Clip Points\rPRINT PREVIEW=Predogled tiskanja\rMINIMUM PIXELS=Minimum" +
                    " Pikslov\rALLOW=Približuj/Oddaljuj\rANIMATED=Animiran\rALLOW SCROLL=Dovoli pomikan" +
                    "je\rTEEOPENGL EDITOR=TeeOpenGL Urejevalnik\rAMBIENT LIGHT=Okoliška svetloba\rSHINI" +
                    "NESS=Osvetlitev\rFONT 3D DEPTH=Pisava 3D globine\rACTIVE=Dejaven\rFONT OUTLINES=Pi" +
                    "sava Obrisa\rSMOOTH SHADING=Gladko Senèenje\rLIGHT=Svetloba\rY=Y\rINTENSITY=Jakost" +
                    "\rBEVEL=Poševno Platno\rFRAME=Okvir\rROUND FRAME=Okrogel okvir\rLOWERED=Znižan\rRA" +
                    "ISED=Zvišan\rPOSITION=Položaj\rSYMBOLS=Simboli\rTEXT STYLE=Slog Teksta\rLEGEND STYL" +
                    "E=Slog legende\rVERT. SPACING=Vert. Razmik\rSERIES NAMES=Imena Nizov\rSERIES VALUE" +
                    "S=Vrednosti Nizov\rLAST VALUES=Zadnje Vrednosti\rPLAIN=Ravnina\rLEFT VALUE=Leva Vr" +
                    "ednost\rRIGHT VALUE=Desna Vrednost\rLEFT PERCENT=Levi Procent\rRIGHT PERCENT=Desni" +
                    " Procent\rX VALUE=Vrednost X\rX AND VALUE=X in Vrednost\rX AND PERCENT=X in Procen" +
                    "t\rCHECK BOXES=Škatle s kljukico\rDIVIDING LINES=Delilna Èrta\rFONT SERIES COLOR=B" +
                    "arva pisave niza\rPOSITION OFFSET %=Položaj ofset %\rMARGIN=Rob\rRESIZE CHART=Spre" +
                    "meni velikost Grafa\rCONTINUOUS=Nadaljevano\rPOINTS PER PAGE=Pik na stran\rSCALE LA" +
                    "ST PAGE=Razèleni zadnjo stran\rCURRENT PAGE LEGEND=Legenda trenutne strani\rPANEL E" +
                    "DITOR=Urejevalnik platna\rBACKGROUND=Ozadje\rBORDERS=Robovi\rBACK IMAGE=Slika v oza" +
                    "dju\rSTRETCH=Raztegni\rTILE=Naslov\rBEVEL INNER=Notranjost\rBEVEL OUTER=Zunanjost" +
                    "\rMARKS=Oznake\rDATA SOURCE=Podatkovni vir\rSORT=Razvrsti\rCURSOR=Kurzor\rSHOW IN" +
                    " LEGEND=Pokaži v legendi\rFORMATS=Formati\rVALUES=Vrednosti\rPERCENTS=Procent\rHOR" +
                    "IZONTAL AXIS=Horizontalna Os\rDATETIME=Datum/Èas\rVERTICAL AXIS=Vertikalna Os\rASCE" +
                    "NDING=Narašèajoèe\rDESCENDING=Padajoèe\rDRAW EVERY=Riši vsakih\rCLIPPED=Izrezan" +
                    "\rARROWS=Pušèice\rMULTI LINE=Veè-èrtno\rALL SERIES VISIBLE=Vidni vsi nizi\rLABEL=N" +
                    "apis\rLABEL AND PERCENT=Napis in Procent\rLABEL AND VALUE=Napis in Vrednost\rPERCEN" +
                    "T TOTAL=Procent Skupaj\rLABEL AND PERCENT TOTAL=Napis in Procent Skupaj\rX AND Y V" +
                    "ALUES=Vrednosti X in Y\rMANUAL=Roèno\rRANDOM=Nakljuèno\rFUNCTION=Funkcija\rNEW=Nov" +
                    "\rEDIT=Uredi\rPERSISTENT=Stalen\rADJUST FRAME=Prilagodi okvir\rSUBTITLE=Podnaslov" +
                    "\rSUBFOOT=Pod Noga Strani\rFOOT=Noga strani\rVISIBLE WALLS=Vidni Zidovi\rBACK=Naza" +
                    "j\rDIF. LIMIT=Dif. Limit\rABOVE=Nad\rWITHIN=Znotraj\rBELOW=Spodaj\rCONNECTING LIN" +
                    "ES=Povezajoèe èrte\rBROWSE=Prebrskaj\rTILED=Uravnotežen\rINFLATE MARGINS=Odmik od" +
                    " roba\rSQUARE=Kvadrat\rDOWN TRIANGLE=Spodnji trikotnik\rSMALL DOT=Majhna pika\rGLO" +
                    "BAL=Globalen\rSHAPES=Oblike\rBRUSH=Èopiè\rDELAY=Zakasnitev\rMSEC.=msec.\rMOUSE ACTIO" +
                    "N=Akcija Miške\rMOVE=Premakni\rCLICK=Klikni\rDRAW LINE=Nariši èrto\rEXPLODE BIGGEST" +
                    "=Razpoèi najveèjega\rTOTAL ANGLE=Skupen kot\rGROUP SLICES=Kos skupine\rBELOW %=Spo" +
                    "daj %\rBELOW VALUE=Pod vrednostjo Value\rOTHER=Ostalo\rPATTERNS=Vzorci\rSIZE %=Vel" +
                    "ikost %\rSERIES DATASOURCE TEXT EDITOR=Tekstovni urejevalnik niz podatkovnih izvir" +
                    "ov\rFIELDS=Polja\rNUMBER OF HEADER LINES=Število vrstic glave\rSEPARATOR=Loèilec" +
                    "\rCOMMA=Vejica\rSPACE=Presledek\rTAB=Tabulator\rFILE=Datoteka\rWEB URL=Internet naslo" +
                    "v\rLOAD=Nalagam\rC LABELS=C Napisi\rR LABELS=R Napisi\rC PEN=C Pisalo\rR PEN=R Pisa" +
                    "lo\rSTACK GROUP=Sklad Skupina\rMULTIPLE BAR=Mnogodelen stolpec\rSIDE=Stran\rSIDE AL" +
                    "L=Drug poleg drugega\rDRAWING MODE=Naèin risanja\rWIREFRAME=Žièni okvir\rDOTFRAME=" +
                    "Pikèast okvir\rSMOOTH PALETTE=Gladka paleta\rSIDE BRUSH=Stranjski èopiè\rABOUT TEEC" +
                    "HART PRO V7.0=O TeeChart Pro v7.0\rALL RIGHTS RESERVED.=Vse pravice pridržane.\rVIS" +
                    "IT OUR WEB SITE !=Obišèite našo spletno stran !\rTEECHART WIZARD=TeeChart Èarovnik" +
                    "\rSELECT A CHART STYLE=Oznaèi Slog Grafa\rDATABASE CHART=Graf iz podatkovne baze\r" +
                    "NON DATABASE CHART=Graf brez podatkovne baze\rSELECT A DATABASE TABLE=Izberi Podat" +
                    "kovno tabelo\rALIAS=Drugo Ime\rTABLE=Tabela\rBORLAND DATABASE ENGINE=Borland Databa" +
                    "se Engine\rMICROSOFT ADO=Microsoft ADO\rSELECT THE DESIRED FIELDS TO CHART=Oznaèi ž" +
                    "elena polja za Graf\rSELECT A TEXT LABELS FIELD=Oznaèi tekstovna polja za Napise" +
                    "\rCHOOSE THE DESIRED CHART TYPE=Izberi željen tip Grafa\r2D=2D\rCHART PREVIEW=Pred" +
                    "ogled Grafa\rSHOW LEGEND=Pokaži Legendo\rSHOW MARKS=Pokaži Oznake\r< BACK=< Nazaj" +
                    "\rEXPORT CHART=Izvozi graf\rPICTURE=Slika\rNATIVE=TeeDatoteka\rKEEP ASPECT RATIO=O" +
                    "bdrži videz\rINCLUDE SERIES DATA=Vkljuèi Podatke za Nize\rFILE SIZE=Velikost datot" +
                    "eke\rDELIMITER=Omejitelj\rXML=XML\rHTML TABLE=HTML Tabela\rEXCEL=Excel\rCOLON=Dvopiè" +
                    "je\rINCLUDE=Vkljuèi\rPOINT LABELS=Pikèasti Napisi\rPOINT INDEX=Index Pik\rHEADER=Gl" +
                    "ava\rCOPY=Kopiraj\rSAVE=Shrani\rSEND=Pošlji\rFUNCTIONS=Funkcije\rADX=ADX\rAVERAGE=P" +
                    "ovpreèje\rBOLLINGER=Delitelj\rDIVIDE=Deli.\rEXP. AVERAGE=Exp.Povpreèje.\rEXP.MOV.A" +
                    "VRG.=Exp.Premikajoèe.Povpreèje\rMACD=MACD\rMOMENTUM=Momentum\rMOMENTUM DIV=Momentu" +
                    "m Div\rMOVING AVRG.=Premikajoèe povpreèje\rMULTIPLY=Množi\rR.S.I.=Standardno odstop" +
                    "anje\rROOT MEAN SQ.=Stochastik\rSTD.DEVIATION=Standarden odklon\rSTOCHASTIC=Tief" +
                    "\rSUBTRACT=Odštej\rSOURCE SERIES=Izvir Nizov\rTEECHART GALLERY=TeeChart Galerija" +
                    "\rDITHER=Natanènost\rREDUCTION=Redukcija\rCOMPRESSION=Kompresija\rLZW=LZW\rRLE=RLE" +
                    "\rNEAREST=Najbližji\rFLOYD STEINBERG=Floyd Steinberg\rSTUCKI=Stucki\rSIERRA=Sierra" +
                    "\rJAJUNI=JaJuNI\rSTEVE ARCHE=Steve Arche\rBURKES=Burkes\rWINDOWS 20=Windows 20\rWIND" +
                    "OWS 256=Windows 256\rWINDOWS GRAY=Windows Sive\rGRAY SCALE=Gray Scale\rNETSCAPE=Net" +
                    "scape\rQUANTIZE=Quantize\rQUANTIZE 256=Quantize 256\r% QUALITY=% Kvaliteta\rPERFORM" +
                    "ANCE=Uèinek\rQUALITY=Kvaliteta\rSPEED=Hirost\rCOMPRESSION LEVEL=Stopnja kompresije" +
                    "\rCHART TOOLS GALLERY=Galerija orodij grafa\rANNOTATION=Pripomba\rAXIS ARROWS=Pušè" +
                    "ice osi\rCOLOR BAND=Barvni trak\rCOLOR LINE=Barvna èrta\rDRAG MARKS=Oznake potega" +
                    "\rMARK TIPS=Oznaèi vrhove\rNEAREST POINT=Najbližja toèka\rROTATE=Zavrti\rYES=Da\rBEV" +
                    "EL SIZE=Bevel size\rDELETE ROW=Izbriši vrstico\rVOLUME SERIES=Volumen serija\rSING" +
                    "LE=Sam\rREMOVE CUSTOM COLORS=Odstrani barve po meri\rUSE PALETTE MINIMUM=Uporabi min" +
                    "imum palete\rAXIS MAXIMUM=Najve?ja vrednost osi\rAXIS CENTER=Srednja vrednosti osi" +
                    "\rAXIS MINIMUM=Najmanjša vrednost osi\rDAILY (NONE)=Dnevno\rWEEKLY=Tedensko\rMONTH" +
                    "LY=Mese?no\rBI-MONTHLY=Dvakrat na mesec\rQUARTERLY=?etrtletno\rYEARLY=Letno\rDATET" +
                    "IME PERIOD=?asovna perioda\rCASE SENSITIVE=\rDRAG STYLE=Stil potega\rSQUARED=Kvadr" +
                    "atno\rGRID 3D SERIES=\rDARK BORDER=Temni rob\rPIE SERIES=\rFOCUS=Fokus\rEXPLODE=\rFA" +
                    "CTOR=Faktor\rCHART FROM TEMPLATE (*.TEE FILE)=Graf iz predloge\rOPEN TEECHART TEMP" +
                    "LATE FILE FROM=Odpri TeeChart predlogo iz\rBINARY=Binarno\rVOLUME OSCILLATOR=\rPIE" +
                    " SLICES=Tortni kos\rARROW WIDTH=Dolžina puš?ice\rARROW HEIGHT=Višina puš?ice\rDEFAU" +
                    "LT COLOR=Privzeta barva\rPERIOD=Perioda\rUP=Gor\rDOWN=Dol\rSHADOW EDITOR=Urejevalni" +
                    "k sence\rCALLOUT=Callout\rTEXT ALIGNMENT=Poravnava besediila\rAVAILABLE LANGUAGES=J" +
                    "eziki\rCHOOSE A LANGUAGE=Izberi jezik\rCALCULATE USING=Izra?unaj\rEVERY NUMBER OF " +
                    "POINTS=vsakih to?k\rEVERY RANGE=vsako obmo?je\rINCLUDE NULL VALUES=vlju?i NULL vre" +
                    "dnosti\rINVERTED SCROLL=inverzno skroliranje\rDATE=Datum\rENTER DATE=Vnesi datum" +
                    "\rENTER TIME=Vnesi ?as\rDEVIATION=Deviacija\rUPPER=Zgornja\rLOWER=Spodnja\rNOTHING=N" +
                    "i?\rLEFT TRIANGLE=Spodnji trikotnik\rRIGHT TRIANGLE=Desni trikotnik\rCONSTANT=Kons" +
                    "tanta\rSHOW LABELS=Pokaži tekst\rSHOW COLORS=Pokaži barve\rXYZ SERIES=XYZ serija\rS" +
                    "HOW X VALUES=Pokaži X vrednost\rACCUMULATE=Accumulate\rSTEP=Korak\rDRAG REPAINT=Dra" +
                    "g repaint\rNO LIMIT DRAG=No limit drag\rSMOOTH=Meh?anje\rINTERPOLATE=Interpoliraj" +
                    "\rSTART X=ZAcetni X\rNUM. POINTS=Št. tock\rSORT BY=Razvrsti po\r(NONE)=(noben)\rCA" +
                    "LCULATION=Izracun\rGROUP=Združi\rWEIGHT=Utež\rEDIT LEGEND=Urejevalnik legende\rFLAT" +
                    "=Plosko\rDRAW ALL=Riši vse\rIGNORE NULLS=Izpusti NULL vrendnosti\rOFFSET=Zamik\rZ " +
                    "%=Z %\rLIGHT 0=Luc 0\rLIGHT 1=Luc 1\rLIGHT 2=Luc 2\rDRAW STYLE=Na?in risanja\rPOINTS" +
                    "=To?ke\rDEFAULT BORDER=Privzet rob\rSEPARATION=Medsebojna razdalja\rROUND BORDER=Z" +
                    "aokrožen rob\rRESIZE PIXELS TOLERANCE=Resize pixels tolerance\rFULL REPAINT=Full r" +
                    "epaint\rEND POINT=End point\rBAND 1=Pas 1\rBAND 2=Pas 2\rTRANSPOSE NOW=Transponiraj" +
                    " zdaj\rPERIOD 1=Perioda 1\rPERIOD 2=Perioda 2\rPERIOD 3=Perioda 3\rHISTOGRAM=Histog" +
                    "ram\rEXP. LINE=Ekp. crta\rWEIGHTED=Uteženo\rWEIGHTED BY INDEX=Uteži glede na indeks" +
                    "\rBOX SIZE=Velikost škatle\rREVERSAL AMOUNT=Reversal amount\rPERCENTAGE=Odstotek" +
                    "\rCOMPLETE R.M.S.=Polna R.M.S.\rBUTTON=Gumb\rALL=Vse\rSTART AT MIN. VALUE=Zacni pri" +
                    " min. vrednosti\rEXECUTE !=Poženi !\rIMAG. SYMBOL=Imag. symbol\rSELF STACK=Self st" +
                    "ack\rSIDE LINES=Side lines\rEXPORT DIALOG=Export dialog";
            }
        }
        
        /// <summary>
        /// Switches the library to Slovene. It can be called any number of times: the table is
        /// built at most once, and the message fields are rewritten on every call. Another language
        /// pack's setter called afterwards replaces everything set here.
        /// </summary>
        public static void TeeSetSlovene()
        {
            // Must come before the assignment below. On the first call TeeSloveneLanguage is still
            // null, and TeeConst.TeeLanguage would otherwise be given a null table.
            TeeCreateSlovene();
            // Shares the instance and does not copy it. Entries added through TeeConst.TeeLanguage
            // therefore also land in TeeSloveneLanguage, and freeing one frees the other.
            TeeConst.Units.TeeConst.TeeLanguage = TeeSloveneLanguage;
            // Order relative to the table assignment does not matter here. TeeSloveneConstants
            // reads neither TeeLanguage nor TeeSloveneLanguage; its only read is
            // TeeMsg_TeeExtension.
            TeeSloveneConstants();
            // These two switches are part of the language setting too, and they are set on every
            // switch. Another language pack may leave different values behind, so they are not
            // left to their defaults.
            TeeConst.Units.TeeConst.TeeLanguageHotKeyAtEnd = false;
            // Nothing in this method reads either switch, so setting them last rather than first
            // changes nothing here. Any effect comes from code that reads them after the switch.
            TeeConst.Units.TeeConst.TeeLanguageCanUpper = true;
        }
        
        /// <summary>
        /// Runs at shutdown through the handler registered in the static constructor. It can also
        /// be called directly, and a later TeeCreateSlovene then builds a new list.
        /// </summary>
        public static void Finalization()
        {
            // FreeAndNil takes its argument by reference as a System.Object. A TStringList field
            // cannot be passed as that ref argument, so the list goes through this local.
            System.Object _object = TeeSloveneLanguage;
            // Frees the list and sets the local to null.
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref _object);
            // Copies the now-null local back, so the field reads null again and TeeCreateSlovene's
            // null test will rebuild the list on its next call.
            TeeSloveneLanguage = ((TStringList)(_object));
        }
        
        /// <summary>
        /// Empty body, called once from the class constructor. Switching the language is done
        /// through TeeSetSlovene, not here.
        /// </summary>
        public static void Initialization()
        {
        }
    }
}
